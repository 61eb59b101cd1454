/*
 * Wraps only a response header, so converting it means converting that header when
 * InteractiveTwiddle is on; no Pack is given, so the default sequential alignment applies.
 */
using System.Runtime.InteropServices;

namespace RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure
{
    [StructLayout(LayoutKind.Sequential)]
    public struct INT_DOWNLOAD_ERROR_RESP
    {
        public INT_RESP_HEADER IntRespHeader;
        public INT_DOWNLOAD_ERROR_RESP Twiddle()
        {
            var twiddle = ConstantVariable.ConstantVariables.InteractiveTwiddle;
            if (!twiddle) return this;

            IntRespHeader.Twiddle();
            return this;

        }
    }
}
