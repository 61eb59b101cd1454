/*
 * Holds a consolidated limits-and-utilisation response: a response header, 42 doubles, two
 * one-character flags and a 200-character error message. Twiddle converts the header and every
 * double from network to host order and leaves the flags and the message as received. The swaps
 * are independent of each other, so a new double field needs its own matching line in Twiddle. A
 * double without one stays byte-reversed and reads as a meaningless amount. Nothing is swapped
 * when ConstantVariables.InteractiveTwiddle is false.
 */
using System;
using System.Runtime.InteropServices;
using System.Net;
using RaldeVia.BRAVERELComponentLayer.InteractiveLib.ConstantVariable;

namespace RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure
{
    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    [Serializable]
    public struct NEW_CDX_CONSOLIDATED_LIMITS_DETAILS_RESP
    {
        public INT_RESP_HEADER IntRespHeader;
        /// <summary>
        /// This starts 19 limit doubles ending at MFLmt, followed by 8 utilisation doubles ending
        /// at MFUtil. Twiddle swaps all 27 in this same order.
        /// </summary>
        public double TotalLmt;
        public double ReleasableLmt;
        public double IntradaySalesProceed;
        public double InterdaySalesProceed;
        public double LedgerBalance;
        public double CollateralLmt;
        public double OtherLmt;
        public double NonReleasableLmt;
        public double AvailableLmt;
        public double CnCLmt;
        public double EqMarginLmt;
        public double EqIntradayLmt;
        public double EqCoverLmt;
        public double EmarginLmt;
        public double FutNShortOptLmt;
        public double OptBuyLmt;
        public double CDXFutBuyLmt;
        public double CDXOptBuyLmt;
        public double MFLmt;
        public double TotalUtil;
        public double EqMarginUtil;
        public double FutNShortOptUtil;
        public double OptBuyUtil;
        public double CDXFutBuyUtil;
        public double CDXOptBuyUtil;
        public double CnCUtil;
        public double MFUtil;
        /// <summary>
        /// A one-character flag is a single byte under Ansi marshalling and needs no swap. Pack 4
        /// then adds up to three padding bytes so that M2MUtil starts on a 4-byte boundary.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
        public char[] M2MFlag;
        public double M2MUtil;
        /// <summary>
        /// This is a second one-byte flag, again followed by padding before TAV. Twiddle neither
        /// reads it nor skips the NLV doubles because of it.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
        public char[] NLVExistFlag;
        public double TAV;
        public double NLV;
        /// <summary>
        /// Percentage fields such as NLVPct are plain doubles and are swapped exactly like the
        /// amounts; no scaling is applied.
        /// </summary>
        public double NLVPct;
        public double ThresholdNLVPct;
        public double ShortFallAmt;
        public double BOS_NonReleasable_Limit;
        public double FOS_Limit;
        public double VM_Limit;
        public double EqCashReceivables;
        public double DrvCashReceivables;
        public double EquityIntradayUtil;
        public double EquityMarginUtil;
        public double EquityCoverUtil;
        public double EquityEmarginUtil;

        /// <summary>
        /// ErrorMsg is the last field and is never touched by Twiddle.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 200)]
        public char[] ErrorMsg;

        
        /// <summary>
        /// This method changes the struct in place and also returns a copy. Callers should either
        /// call it on a variable and keep using that variable, or assign the result. Calling it on
        /// a temporary copy loses the conversion.
        /// </summary>
        public NEW_CDX_CONSOLIDATED_LIMITS_DETAILS_RESP Twiddle()
        {
            // With the flag off, the numeric fields keep whatever byte order they arrived in.
            if (!ConstantVariables.InteractiveTwiddle)
                return this;

            // The header is converted by its own Twiddle, called directly on this struct's field,
            // so its return value is dropped.
            IntRespHeader.Twiddle();
            // For example, a TotalLmt of 100.0 has the bits 0x4059000000000000. A little-endian
            // host reads the received bytes as 0x0000000000005940 until this swap reverses them.
            TotalLmt = BitConverter.Int64BitsToDouble(IPAddress.NetworkToHostOrder(BitConverter.DoubleToInt64Bits(TotalLmt)));
            ReleasableLmt = BitConverter.Int64BitsToDouble(IPAddress.NetworkToHostOrder(BitConverter.DoubleToInt64Bits(ReleasableLmt)));
            IntradaySalesProceed = BitConverter.Int64BitsToDouble(IPAddress.NetworkToHostOrder(BitConverter.DoubleToInt64Bits(IntradaySalesProceed)));
            InterdaySalesProceed = BitConverter.Int64BitsToDouble(IPAddress.NetworkToHostOrder(BitConverter.DoubleToInt64Bits(InterdaySalesProceed)));
            LedgerBalance = BitConverter.Int64BitsToDouble(IPAddress.NetworkToHostOrder(BitConverter.DoubleToInt64Bits(LedgerBalance)));
            CollateralLmt = BitConverter.Int64BitsToDouble(IPAddress.NetworkToHostOrder(BitConverter.DoubleToInt64Bits(CollateralLmt)));
            OtherLmt = BitConverter.Int64BitsToDouble(IPAddress.NetworkToHostOrder(BitConverter.DoubleToInt64Bits(OtherLmt)));
            NonReleasableLmt = BitConverter.Int64BitsToDouble(IPAddress.NetworkToHostOrder(BitConverter.DoubleToInt64Bits(NonReleasableLmt)));
            AvailableLmt = BitConverter.Int64BitsToDouble(IPAddress.NetworkToHostOrder(BitConverter.DoubleToInt64Bits(AvailableLmt)));
            CnCLmt = BitConverter.Int64BitsToDouble(IPAddress.NetworkToHostOrder(BitConverter.DoubleToInt64Bits(CnCLmt)));
            EqMarginLmt = BitConverter.Int64BitsToDouble(IPAddress.NetworkToHostOrder(BitConverter.DoubleToInt64Bits(EqMarginLmt)));
            EqIntradayLmt = BitConverter.Int64BitsToDouble(IPAddress.NetworkToHostOrder(BitConverter.DoubleToInt64Bits(EqIntradayLmt)));
            EqCoverLmt = BitConverter.Int64BitsToDouble(IPAddress.NetworkToHostOrder(BitConverter.DoubleToInt64Bits(EqCoverLmt)));
            EmarginLmt = BitConverter.Int64BitsToDouble(IPAddress.NetworkToHostOrder(BitConverter.DoubleToInt64Bits(EmarginLmt)));
            FutNShortOptLmt = BitConverter.Int64BitsToDouble(IPAddress.NetworkToHostOrder(BitConverter.DoubleToInt64Bits(FutNShortOptLmt)));
            OptBuyLmt = BitConverter.Int64BitsToDouble(IPAddress.NetworkToHostOrder(BitConverter.DoubleToInt64Bits(OptBuyLmt)));
            CDXFutBuyLmt = BitConverter.Int64BitsToDouble(IPAddress.NetworkToHostOrder(BitConverter.DoubleToInt64Bits(CDXFutBuyLmt)));
            CDXOptBuyLmt = BitConverter.Int64BitsToDouble(IPAddress.NetworkToHostOrder(BitConverter.DoubleToInt64Bits(CDXOptBuyLmt)));
            MFLmt = BitConverter.Int64BitsToDouble(IPAddress.NetworkToHostOrder(BitConverter.DoubleToInt64Bits(MFLmt)));
            TotalUtil = BitConverter.Int64BitsToDouble(IPAddress.NetworkToHostOrder(BitConverter.DoubleToInt64Bits(TotalUtil)));
            EqMarginUtil = BitConverter.Int64BitsToDouble(IPAddress.NetworkToHostOrder(BitConverter.DoubleToInt64Bits(EqMarginUtil)));
            FutNShortOptUtil = BitConverter.Int64BitsToDouble(IPAddress.NetworkToHostOrder(BitConverter.DoubleToInt64Bits(FutNShortOptUtil)));
            OptBuyUtil = BitConverter.Int64BitsToDouble(IPAddress.NetworkToHostOrder(BitConverter.DoubleToInt64Bits(OptBuyUtil)));
            CDXFutBuyUtil = BitConverter.Int64BitsToDouble(IPAddress.NetworkToHostOrder(BitConverter.DoubleToInt64Bits(CDXFutBuyUtil)));
            CDXOptBuyUtil = BitConverter.Int64BitsToDouble(IPAddress.NetworkToHostOrder(BitConverter.DoubleToInt64Bits(CDXOptBuyUtil)));
            CnCUtil = BitConverter.Int64BitsToDouble(IPAddress.NetworkToHostOrder(BitConverter.DoubleToInt64Bits(CnCUtil)));
            MFUtil = BitConverter.Int64BitsToDouble(IPAddress.NetworkToHostOrder(BitConverter.DoubleToInt64Bits(MFUtil)));
            // M2MUtil follows MFUtil directly, since the single-byte M2MFlag between them needs no
            // swap.
            M2MUtil = BitConverter.Int64BitsToDouble(IPAddress.NetworkToHostOrder(BitConverter.DoubleToInt64Bits(M2MUtil)));
            TAV = BitConverter.Int64BitsToDouble(IPAddress.NetworkToHostOrder(BitConverter.DoubleToInt64Bits(TAV)));
            NLV = BitConverter.Int64BitsToDouble(IPAddress.NetworkToHostOrder(BitConverter.DoubleToInt64Bits(NLV)));
            NLVPct = BitConverter.Int64BitsToDouble(IPAddress.NetworkToHostOrder(BitConverter.DoubleToInt64Bits(NLVPct)));
            ThresholdNLVPct = BitConverter.Int64BitsToDouble(IPAddress.NetworkToHostOrder(BitConverter.DoubleToInt64Bits(ThresholdNLVPct)));
            ShortFallAmt = BitConverter.Int64BitsToDouble(IPAddress.NetworkToHostOrder(BitConverter.DoubleToInt64Bits(ShortFallAmt)));
            // The remaining limits and receivables follow declaration order through
            // EquityEmarginUtil, the last double before ErrorMsg.
            BOS_NonReleasable_Limit = BitConverter.Int64BitsToDouble(IPAddress.NetworkToHostOrder(BitConverter.DoubleToInt64Bits(BOS_NonReleasable_Limit)));
            FOS_Limit = BitConverter.Int64BitsToDouble(IPAddress.NetworkToHostOrder(BitConverter.DoubleToInt64Bits(FOS_Limit)));
            VM_Limit = BitConverter.Int64BitsToDouble(IPAddress.NetworkToHostOrder(BitConverter.DoubleToInt64Bits(VM_Limit)));
            EqCashReceivables = BitConverter.Int64BitsToDouble(IPAddress.NetworkToHostOrder(BitConverter.DoubleToInt64Bits(EqCashReceivables)));
            DrvCashReceivables = BitConverter.Int64BitsToDouble(IPAddress.NetworkToHostOrder(BitConverter.DoubleToInt64Bits(DrvCashReceivables)));
            EquityIntradayUtil = BitConverter.Int64BitsToDouble(IPAddress.NetworkToHostOrder(BitConverter.DoubleToInt64Bits(EquityIntradayUtil)));
            EquityMarginUtil = BitConverter.Int64BitsToDouble(IPAddress.NetworkToHostOrder(BitConverter.DoubleToInt64Bits(EquityMarginUtil)));
            EquityCoverUtil = BitConverter.Int64BitsToDouble(IPAddress.NetworkToHostOrder(BitConverter.DoubleToInt64Bits(EquityCoverUtil)));
            EquityEmarginUtil = BitConverter.Int64BitsToDouble(IPAddress.NetworkToHostOrder(BitConverter.DoubleToInt64Bits(EquityEmarginUtil)));

            // The returned copy carries all 42 swapped doubles, and a second call would reverse
            // them again.
            return this;
        }
    }
}
