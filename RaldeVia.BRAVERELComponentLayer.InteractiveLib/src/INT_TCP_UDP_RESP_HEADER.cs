/*
 * Holds an eight-byte transport header made of a 4-byte sequence number and two 2-byte fields,
 * with no padding under Pack 4. Unless ConstantVariables.InteractiveTwiddle is false, Twiddle
 * converts all three fields from network to host order.
 */
using System;
using System.Runtime.InteropServices;
using System.Net;

namespace RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure
{
    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    [Serializable]
    public struct INT_TCP_UDP_RESP_HEADER
    {
        public Int32 SeqNo;
        public short MsgLength;
        public short MsgCode;
        

        public INT_TCP_UDP_RESP_HEADER Twiddle()
	  {
		    if( !ConstantVariable.ConstantVariables.InteractiveTwiddle )
		        return this;

            SeqNo = IPAddress.NetworkToHostOrder(SeqNo);
            MsgLength = IPAddress.NetworkToHostOrder(MsgLength);
            MsgCode = IPAddress.NetworkToHostOrder(MsgCode);
		    return this;
	  }
    }
}
