/*
 * Fixed-layout response giving an entity's name, status, phone and fax numbers, followed by eight
 * per-exchange limit blocks of turnover, margin, mark-to-market and net figures.
 * INT_LIMIT_DETAILS_RESP.Twiddle swaps the header and NoofRecs, then walks the EntityResp array
 * and has each LIMIT_DETAILS swap its seventeen doubles. All of this runs only when
 * ConstantVariables.InteractiveTwiddle is set.
 */
using Microsoft.VisualBasic;
using System;
using System.Runtime.InteropServices;
using System.Net;
using RaldeVia.BRAVERELComponentLayer.InteractiveLib.ConstantVariable;

namespace RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure
{
    [StructLayout(LayoutKind.Sequential, Pack = 4), Serializable()]
    public struct INT_LIMIT_DETAILS_RESP
    {
        public INT_RESP_HEADER IntRespHeader;
        public short NoofRecs;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 60)]
        public char[] EntityName;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
        public char[] EntityStatus;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 30)]
        public char[] EntityPhoneNo;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 30)]
        public char[] EntityPhoneNo2;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 30)]
        public char[] EntityFaxNo;
        /// <summary>
        /// Exactly eight LIMIT_DETAILS entries are always marshalled. The loop in Twiddle covers
        /// every entry the array holds rather than stopping at NoofRecs.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
        public LIMIT_DETAILS[] EntityResp;

        public INT_LIMIT_DETAILS_RESP Twiddle()
        {
            if (!ConstantVariables.InteractiveTwiddle)
                return this;
            IntRespHeader.Twiddle();
            // HostToNetworkOrder and NetworkToHostOrder reverse the same bytes, so this call turns
            // the received count into host order. For example, 00 03 read as 768 becomes 3.
            NoofRecs = IPAddress.HostToNetworkOrder(NoofRecs);
            // Each entry is accessed as an array element, so its Twiddle changes the stored entry
            // in place and the returned copy is discarded.
            for (int count = 0; count < EntityResp.Length; count++)
                this.EntityResp[count].Twiddle();
            return this;
        }

    }
    /// <summary>
    /// With Pack = 4 and one byte per character, exchange takes offsets 0 to 5 and segment takes 6.
    /// TurnOverLmtVal starts at 8 after one padding byte, and the other doubles follow in 8-byte
    /// steps up to NetAvl at 136, so each entry is 144 bytes.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 4), Serializable()]
    public struct LIMIT_DETAILS
    {
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)]
        public char[] exchange;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
        public char[] segment;
        public double TurnOverLmtVal;
        public double TurnOverExp;
        public double TurnOverUtilPer;
        public double TurnOverAvl;
        public double TotLmt;
        public double MarginUtil;
        public double CnCUtil;
        public double LmtUtilPer;
        public double LmtAvl;
        public double M2MLmtVal;
        public double M2MExp;
        public double M2MUtilPer;
        public double M2MAvl;
        public double NetLmt;
        public double NetExp;
        public double NetUtilPer;
        public double NetAvl;
        /// <summary>
        /// Every field except the two character arrays is a double, and each one is swapped through
        /// its 64-bit pattern.
        /// </summary>
        public LIMIT_DETAILS Twiddle()
        {
            if (!ConstantVariables.InteractiveTwiddle)
                return this;
            TurnOverLmtVal = BitConverter.Int64BitsToDouble(IPAddress.NetworkToHostOrder(BitConverter.DoubleToInt64Bits(TurnOverLmtVal)));
            TurnOverExp = BitConverter.Int64BitsToDouble(IPAddress.NetworkToHostOrder(BitConverter.DoubleToInt64Bits(TurnOverExp)));
            TurnOverUtilPer = BitConverter.Int64BitsToDouble(IPAddress.NetworkToHostOrder(BitConverter.DoubleToInt64Bits(TurnOverUtilPer)));
            TurnOverAvl = BitConverter.Int64BitsToDouble(IPAddress.NetworkToHostOrder(BitConverter.DoubleToInt64Bits(TurnOverAvl)));
            TotLmt = BitConverter.Int64BitsToDouble(IPAddress.NetworkToHostOrder(BitConverter.DoubleToInt64Bits(TotLmt)));
            MarginUtil = BitConverter.Int64BitsToDouble(IPAddress.NetworkToHostOrder(BitConverter.DoubleToInt64Bits(MarginUtil)));
            CnCUtil = BitConverter.Int64BitsToDouble(IPAddress.NetworkToHostOrder(BitConverter.DoubleToInt64Bits(CnCUtil)));
            LmtUtilPer = BitConverter.Int64BitsToDouble(IPAddress.NetworkToHostOrder(BitConverter.DoubleToInt64Bits(LmtUtilPer)));
            LmtAvl = BitConverter.Int64BitsToDouble(IPAddress.NetworkToHostOrder(BitConverter.DoubleToInt64Bits(LmtAvl)));
            M2MLmtVal = BitConverter.Int64BitsToDouble(IPAddress.NetworkToHostOrder(BitConverter.DoubleToInt64Bits(M2MLmtVal)));
            M2MExp = BitConverter.Int64BitsToDouble(IPAddress.NetworkToHostOrder(BitConverter.DoubleToInt64Bits(M2MExp)));
            M2MUtilPer = BitConverter.Int64BitsToDouble(IPAddress.NetworkToHostOrder(BitConverter.DoubleToInt64Bits(M2MUtilPer)));
            M2MAvl = BitConverter.Int64BitsToDouble(IPAddress.NetworkToHostOrder(BitConverter.DoubleToInt64Bits(M2MAvl)));
            NetLmt = BitConverter.Int64BitsToDouble(IPAddress.NetworkToHostOrder(BitConverter.DoubleToInt64Bits(NetLmt)));
            NetExp = BitConverter.Int64BitsToDouble(IPAddress.NetworkToHostOrder(BitConverter.DoubleToInt64Bits(NetExp)));
            NetUtilPer = BitConverter.Int64BitsToDouble(IPAddress.NetworkToHostOrder(BitConverter.DoubleToInt64Bits(NetUtilPer)));
            NetAvl = BitConverter.Int64BitsToDouble(IPAddress.NetworkToHostOrder(BitConverter.DoubleToInt64Bits(NetAvl)));
            return this;
        }
    }
}
