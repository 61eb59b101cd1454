/*
 * Provides the common leading part of a download response: a header, a one-character message type
 * and a record count. Twiddle converts the header and the count to host order when
 * InteractiveTwiddle is on.
 */
using System.Net;
using System.Runtime.InteropServices;

namespace RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure
{
    /// <summary>
    /// No Pack is set, so the default sequential alignment applies.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct INT_OWS_DOWNLOAD_COMMON_RESP_HDR
    {
        public INT_RESP_HEADER IntRespHeader;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)] 
        public char[] MsgType;
        public short NoOfRecord;
        public INT_OWS_DOWNLOAD_COMMON_RESP_HDR Twiddle()
        {
            var twiddle = ConstantVariable.ConstantVariables.InteractiveTwiddle;
            if (!twiddle) return this;

            IntRespHeader.Twiddle();
            NoOfRecord = IPAddress.NetworkToHostOrder(NoOfRecord);
            return this;
        }
    }
}
