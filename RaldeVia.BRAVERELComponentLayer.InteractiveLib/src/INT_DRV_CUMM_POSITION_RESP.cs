/*
 * Holds the marshalling layout of a derivatives cumulative-position response and converts its
 * numeric fields from network to host byte order. The outer struct carries a response header, a
 * record count, a one-character DataType and a one-element array of position records. Its Twiddle
 * swaps the header and the count, then calls Twiddle on every record in the array. Both Twiddle
 * methods return the struct unchanged when ConstantVariables.InteractiveTwiddle is false. Each
 * byte swap written here is its own inverse, so a second call undoes the first.
 */
using System;
using System.Runtime.InteropServices;
using System.Net;
using RaldeVia.BRAVERELComponentLayer.InteractiveLib.ConstantVariable;

namespace RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure
{    
    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    [Serializable]
    public struct INT_DRV_CUMM_POSITION_RESP
    {
        public INT_RESP_HEADER IntRespHeader;

        public short NoOfRecords;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
        public char[] DataType;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
        public SUB_DRV_CUMM_POSITION_RESP[] SubOPRespRecs;
         

        public INT_DRV_CUMM_POSITION_RESP Twiddle()
	  {
		if( !ConstantVariables.InteractiveTwiddle )
                return this;

            IntRespHeader.Twiddle();

            NoOfRecords = IPAddress.NetworkToHostOrder(NoOfRecords);

            // The loop walks the whole array, not NoOfRecords entries, so SubOPRespRecs must be
            // non-null. With SizeConst 1 the unmarshalled array holds exactly one record.
            for (int index = 0; index < SubOPRespRecs.Length; index++)
            {
            // Indexing an array gives the element itself rather than a copy, so the record's
            // Twiddle changes it in place and its returned copy can be dropped.
            SubOPRespRecs[index].Twiddle();
            }
            
            return this;
	  }       
        
        
    };

    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    [Serializable]
    public struct SUB_DRV_CUMM_POSITION_RESP
    {
        /// <summary>
        /// Twiddle leaves the text fields untouched. Under the default Ansi marshalling these seven
        /// arrays take 50 bytes, so Pack 4 places StrikePrice at offset 52 and makes the record 100
        /// bytes.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)]
        public char[] Exchange;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 12)]
        public char[] ClientId;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
        public char[] ProductID;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)]
        public char[] Instrument;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 12)]
        public char[] SecurityId;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
        public char[] OptionType;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 11)]
        public char[] ExpDate;
        public double StrikePrice;
        public short AccType;
        public Int32 CummBuyQuantity;
        public Int32 CummSellQuantity;
        public double CummBuyAmt;
        public double CummSellAmt;
        public Int32 NetQuantity;
        public double AvgTradePrice;


        public SUB_DRV_CUMM_POSITION_RESP Twiddle()
	  {
		if( !ConstantVariables.InteractiveTwiddle )
		    return this;
            // A double is swapped through its 64-bit pattern. For example, 1.0 is
            // 0x3FF0000000000000, a little-endian host reads the received bytes as
            // 0x000000000000F03F, and reversing the eight bytes restores the original value.
            StrikePrice = BitConverter.Int64BitsToDouble(IPAddress.NetworkToHostOrder(BitConverter.DoubleToInt64Bits(StrikePrice)));
            AccType = IPAddress.NetworkToHostOrder(AccType);
            CummBuyQuantity = IPAddress.NetworkToHostOrder(CummBuyQuantity);
            CummSellQuantity = IPAddress.NetworkToHostOrder(CummSellQuantity);
            NetQuantity = IPAddress.NetworkToHostOrder(NetQuantity);
            CummBuyAmt = BitConverter.Int64BitsToDouble(
                IPAddress.NetworkToHostOrder(BitConverter.DoubleToInt64Bits(CummBuyAmt)));
            CummSellAmt = BitConverter.Int64BitsToDouble(
                IPAddress.NetworkToHostOrder(BitConverter.DoubleToInt64Bits(CummSellAmt)));
            AvgTradePrice = BitConverter.Int64BitsToDouble(
                IPAddress.NetworkToHostOrder(BitConverter.DoubleToInt64Bits(AvgTradePrice)));
            return this;
	  }

    }
}
