/*
 * Holds a reply made of a header, a message type, a record count and a fixed block of ten
 * start-date sub-records. Its Twiddle converts the header and the count to host byte order.
 */
using RaldeVia.BRAVERELComponentLayer.InteractiveLib.ConstantVariable;
using System;
using System.Net;
using System.Runtime.InteropServices;

namespace RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure
{
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    public struct INT_GET_SIP_START_DATE_RESP
    {
        public INT_RESP_HEADER IntRespHeader;
        public char MsgType;
        public short NoofRecs;
        /// <summary>
        /// Ten elements are always marshaled, whatever value NoofRecs holds.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 10)]
        public SUB_GET_SIP_START_DATE_RESP[] SubGetSipResp;
        public INT_GET_SIP_START_DATE_RESP Twiddle()
        {
            if (!ConstantVariables.InteractiveTwiddle)
            {
                return this;
            }
            IntRespHeader.Twiddle();
            NoofRecs = IPAddress.NetworkToHostOrder(NoofRecs);
            return this; ;
        }
    }
}
