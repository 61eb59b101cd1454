/*
 * Holds an NRI maximum-holding request: a request header, client, DP account and security
 * identifiers, one-character product and segment fields, a settlement type and reserved space.
 * Twiddle is gated by ConstantVariables.InteractiveTwiddle and puts the header, iSettlementType
 * and Reserved2 into network order.
 */
using System;
using System.Runtime.InteropServices;
using System.Net;
using RaldeVia.BRAVERELComponentLayer.InteractiveLib.ConstantVariable;

namespace RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure
{
    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    [Serializable]
    public struct INT_NRI_MAX_HOLD_REQUEST
    {
        public INT_REQUEST_HEADER IntReqHeader;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 12)]
        public char[] ClientId;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 20)]
        public char[] DpAccNo;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 12)]
        public char[] SecurityId;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
        public char[] ProductId;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
        public char[] cSegment;
        public short iSettlementType;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 12)]
        public char[] Reserved1;
        public double Reserved2;

	  public INT_NRI_MAX_HOLD_REQUEST Twiddle()
	  {
		if( !ConstantVariables.InteractiveTwiddle )
		    return this;
		
                IntReqHeader.Twiddle();
                // This short is the only integer field in the body. A settlement type of 1 is
                // stored as the bytes 0x00 0x01 after the swap, which a little-endian host reads
                // as 256.
                iSettlementType = IPAddress.HostToNetworkOrder(iSettlementType);
                Reserved2 = BitConverter.Int64BitsToDouble(IPAddress.HostToNetworkOrder(BitConverter.DoubleToInt64Bits(Reserved2)));
		     
                return this;
	  }
    }
}
