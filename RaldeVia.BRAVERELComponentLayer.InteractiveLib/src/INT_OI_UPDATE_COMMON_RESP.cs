/*
 * Describes a response that pairs a header with a 16-bit error id and a 255-character filename,
 * and Twiddle reorders the header and the error id when InteractiveTwiddle is on.
 */
using System;
using System.Net;
using System.Runtime.InteropServices;

namespace RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure
{
    [Serializable, StructLayout(LayoutKind.Sequential, Pack = 4)]
    public struct INT_OI_UPDATE_COMMON_RESP
    {
        public INT_RESP_HEADER IntRespHeader;
        public short ErrorId;
        /// <summary>
        /// The filename is stored inline as 255 one-byte characters, so it has no byte order to
        /// adjust.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 255)]
        public char[] sFilename;
        public INT_OI_UPDATE_COMMON_RESP Twiddle()
        {
            var twiddle = ConstantVariable.ConstantVariables.InteractiveTwiddle;
            if (!twiddle) return this;
            IntRespHeader.Twiddle();
            ErrorId = IPAddress.HostToNetworkOrder(ErrorId);
            return this;

        }
    }
}
