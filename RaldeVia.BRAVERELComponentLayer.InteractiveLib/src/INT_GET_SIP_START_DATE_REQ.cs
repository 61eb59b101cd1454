/*
 * Holds the request layout for a SIP start-date lookup: a request header, fixed-width character
 * fields and a reserved double. When ConstantVariables.InteractiveTwiddle is set, Twiddle puts the
 * header and Reserved2 into network order. The character arrays and FreqType marshal as single
 * bytes under Ansi and keep their order.
 */
using System;
using System.Runtime.InteropServices;
using System.Net;
using RaldeVia.BRAVERELComponentLayer.InteractiveLib.ConstantVariable;

namespace RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure
{
    [StructLayout(LayoutKind.Sequential, Pack=4)]
    [Serializable]
    public struct INT_GET_SIP_START_DATE_REQ
    {
        public INT_REQUEST_HEADER IntReqHeader;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 30)]
        public char[] SecurityId;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
        public char[] SIPSWPInd;
        public char FreqType;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
        public char[] Reserved1;
        public double Reserved2;


        
        public INT_GET_SIP_START_DATE_REQ Twiddle()
	   {
		    if( !ConstantVariables.InteractiveTwiddle )
                return this;

            IntReqHeader.Twiddle();
            Reserved2 = BitConverter.Int64BitsToDouble(IPAddress.HostToNetworkOrder(BitConverter.DoubleToInt64Bits(Reserved2)));
	
	    return this;
	}
        
    }
}
