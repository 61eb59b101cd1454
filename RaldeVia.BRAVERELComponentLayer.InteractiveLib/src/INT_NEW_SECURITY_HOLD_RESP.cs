/*
 * Holds a security-holdings response: a header, a record count and a fixed block of ten holding
 * records. Each record has two 12-character identifiers, a settlement type and five double
 * quantities. Twiddle converts the header and the count to host order, then converts only the
 * first NoofRecs records and leaves the rest as received. Nothing changes when
 * ConstantVariables.InteractiveTwiddle is false.
 */
using System;
using System.Runtime.InteropServices;
using System.Net;
using RaldeVia.BRAVERELComponentLayer.InteractiveLib.ConstantVariable;

namespace RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure
{
    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    [Serializable]
    public struct INT_NEW_SECURITY_HOLD_RESP
    {
          public INT_RESP_HEADER IntRespHeader;
        
          public short NoofRecs;

          [MarshalAs(UnmanagedType.ByValArray, SizeConst = 10)]
          public SUB_NEW_SECURITY_HOLD_RESP[] SubSecurityHold;

        public INT_NEW_SECURITY_HOLD_RESP Twiddle()
        {
            if (!ConstantVariables.InteractiveTwiddle)
                return this;

            IntRespHeader.Twiddle();
            // This swap must run before the loop, because the loop uses the count as its bound. A
            // count of 2 still in wire order reads as 512 on a little-endian host and would run
            // past the ten slots.
            NoofRecs = IPAddress.NetworkToHostOrder(NoofRecs);

            // A count above 10 throws IndexOutOfRangeException, and a count of zero or below swaps
            // no records. Array indexing lets each record's Twiddle change that record in place.
            for (int index = 0; index < NoofRecs; ++index)
                SubSecurityHold[index].Twiddle();

            return this;
        }
    }

    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    [Serializable]
    public struct SUB_NEW_SECURITY_HOLD_RESP
    {        
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 12)]
        public char[] clientid;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 12)]
        public char[] SecurityId;
        public short SettType;
        public double RelCCQty;
        public double InterSettlementQty;
        public double PortfolioQty;
        public double NseIntraDay;
        public double BseIntraDay;


        public SUB_NEW_SECURITY_HOLD_RESP Twiddle()
        {
            if (!ConstantVariables.InteractiveTwiddle)
                return this;

            SettType = IPAddress.NetworkToHostOrder(SettType);
            RelCCQty = BitConverter.Int64BitsToDouble(
                IPAddress.NetworkToHostOrder(BitConverter.DoubleToInt64Bits(RelCCQty)));
            InterSettlementQty = BitConverter.Int64BitsToDouble(
                IPAddress.NetworkToHostOrder(BitConverter.DoubleToInt64Bits(InterSettlementQty)));
            PortfolioQty = BitConverter.Int64BitsToDouble(
                IPAddress.NetworkToHostOrder(BitConverter.DoubleToInt64Bits(PortfolioQty)));
            NseIntraDay = BitConverter.Int64BitsToDouble(
                IPAddress.NetworkToHostOrder(BitConverter.DoubleToInt64Bits(NseIntraDay)));
            BseIntraDay = BitConverter.Int64BitsToDouble(
                IPAddress.NetworkToHostOrder(BitConverter.DoubleToInt64Bits(BseIntraDay)));
            
            return this;
        }
    }
}
