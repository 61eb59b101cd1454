/*
 * Describes a system message response with a header, a message type, a record count and one
 * embedded sub-record. When InteractiveTwiddle is on, Twiddle converts the header and the count,
 * and it does not process the sub-record array.
 */
using System;
using System.Net;
using System.Runtime.InteropServices; 

namespace RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure
{
    [Serializable, StructLayout(LayoutKind.Sequential, Pack = 4)]
    public struct INT_OWS_SYS_MESG_RESP
    {
        public INT_RESP_HEADER IntRespHeader;
        public char MsgType;
        public short NoofRecs;
        /// <summary>
        /// Only a single sub-record is embedded inline.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
        public INT_OWS_SYS_MESG_SUB[] SubOWSSysMsg;
        public INT_OWS_SYS_MESG_RESP Twiddle()
        {
            var twiddle = ConstantVariable.ConstantVariables.InteractiveTwiddle;
            if (!twiddle) return this;

            IntRespHeader.Twiddle();
            NoofRecs = IPAddress.NetworkToHostOrder(NoofRecs);
            return this;
        }
    }
}
