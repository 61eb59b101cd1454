/*
 * Defines an update request made of a request header and a last-update timestamp, and Twiddle
 * converts only the header when InteractiveTwiddle is on.
 */
using System;
using System.Runtime.InteropServices;

namespace RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure
{
    [Serializable, StructLayout(LayoutKind.Sequential, Pack = 4)]
    public struct INT_UPDATE_COMMON_REQ
    {
        public INT_REQUEST_HEADER IntReqHeader;
        public INT_TIMESTAMP LastUpdTime;
        public INT_UPDATE_COMMON_REQ Twiddle()
        {
            var twiddle = ConstantVariable.ConstantVariables.InteractiveTwiddle;
            if (!twiddle) return this;

            IntReqHeader.Twiddle();

            return this;
        }   
    }
}
