/*
 * Holds a keep-alive reply made of the response header alone. Its Twiddle passes on to the
 * header's Twiddle when ConstantVariables.InteractiveTwiddle is set.
 */
using RaldeVia.BRAVERELComponentLayer.InteractiveLib.ConstantVariable;
using System;
using System.Runtime.InteropServices;

namespace RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure
{
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    public struct INT_KEEPALIVE_RESP
    {
        public INT_RESP_HEADER IntRespHeader;

        public INT_KEEPALIVE_RESP Twiddle()
        {
            if (!ConstantVariables.InteractiveTwiddle)
            {
                return this;
            }

            IntRespHeader.Twiddle();

            return this;
        }
    }
}
