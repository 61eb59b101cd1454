/*
 * Defines fixed-layout binary message records for query traffic: give-up confirmations, top
 * gainers and losers, open-interest details, system message downloads, exchange user details,
 * consolidated limits, security holdings and client payouts. Each struct maps field by field onto
 * a byte buffer via sequential marshalling, with character fields held as fixed-length arrays.
 * Each Twiddle method reverses the byte order of the numeric fields when
 * ConstantVariables.InteractiveTwiddle is set, and returns the struct unchanged otherwise.
 * Container messages convert their embedded header first, then their own numbers, then any nested
 * records. Twiddle has to run once per buffer: a second call reverses the bytes back.
 */
using RaldeVia.BRAVERELComponentLayer.InteractiveLib.ConstantVariable;
using System;
using System.Net;
using System.Runtime.InteropServices;

namespace RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure
{

    /// <summary>
    /// With Pack = 4, fields align to at most 4 bytes, so doubles can start on a 4-byte boundary.
    /// For example, BuyOrSell starts at a 4-aligned offset 4k, the two flags fill 4k+2 and 4k+3,
    /// MktType fills 4k+4 to 4k+8, and QtyTraded is padded to 4k+12. Inserting or resizing any
    /// field shifts every later offset.
    /// </summary>
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    public struct MS_GIVEUP_CONF_RESP
    {
        public INT_RESP_HEADER IntRespHeader;
        public double TradedOrdNumber;//8
        /// <summary>
        /// With the default Ansi character set each char marshals as one byte, which matches the
        /// byte counts noted beside the fields. When writing to unmanaged memory, each ByValArray
        /// must hold exactly SizeConst elements, or marshalling throws ArgumentException.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 5)]
        public char[] BrokerCode;//5
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 12)]
        public char[] AccountNumber;//12
        public Int32 TradeNumber;//4
        public Int16 BuyOrSell;//2
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
        public char[] D2C1Flag;//1
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
        public char[] RetailFIFlag;//1
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 5)]
        public char[] MktType;//5   
        public Int32 QtyTraded;//4
        public double TradePrice;//8
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 12)]
        public char[] SecurityId;//12    
        public Int16 BookType;//2
        public double OrderNumber;//8
        public Int16 OrderSerialNumber;//2
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 12)]
        public char[] clientid;//12    
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 12)]
        public char[] EntityId;//12    
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 12)]
        public char[] ParticipantId;//12
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
        public char[] SourceFlag;//1    
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
        public char[] OpenClose;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
        public char[] CoverUncoverv;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
        public char[] GiveUpFlag;
        public double InternalRefID;//8
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
        public char[] ProductId;//1
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
        public char[] OrderSessionType;
        public double BasketOrdNo;//8
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 25)]
        public char[] BseExchOrderno;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 10)]
        public char[] SubChannel;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 30)]
        public char[] UserIpAddr;//30
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 20)]
        public char[] ExtReferenceNo;//20
        /// <summary>
        /// Unlike the neighbouring flags, this is a single char rather than a one-element array, so
        /// it needs no allocation before marshalling.
        /// </summary>
        public char FEProvider;//1
        public Int32 HandShakingNo;//4
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 20)]
        public char[] Reserved;//20

        /// <summary>
        /// Mutates the variable it is called on and also returns a copy of the result. If it is
        /// called on a copy, such as a property value, the caller's original keeps its wire byte
        /// order. Character arrays are left as they are because single bytes have no byte order.
        /// </summary>
        public MS_GIVEUP_CONF_RESP Twiddle()
        {
            // When the flag is off, fields are assumed to already be in host order, and nothing is
            // touched, including the header.
            if (!ConstantVariables.InteractiveTwiddle)
                return this;

            // The embedded header is converted through its own Twiddle before this struct's
            // numbers.
            IntRespHeader.Twiddle();
            // Doubles are swapped through their 64-bit pattern. For example, 1.0 is
            // 0x3FF0000000000000 on the wire; a little-endian host reads it as 0x000000000000F03F,
            // and the reversal restores 1.0.
            TradedOrdNumber = BitConverter.Int64BitsToDouble(IPAddress.NetworkToHostOrder(BitConverter.DoubleToInt64Bits(TradedOrdNumber)));
            TradeNumber = IPAddress.NetworkToHostOrder(TradeNumber);
            BuyOrSell = IPAddress.NetworkToHostOrder(BuyOrSell);
            QtyTraded = IPAddress.NetworkToHostOrder(QtyTraded);
            TradePrice = BitConverter.Int64BitsToDouble(IPAddress.NetworkToHostOrder(BitConverter.DoubleToInt64Bits(TradePrice)));
            BookType = IPAddress.NetworkToHostOrder(BookType);
            OrderNumber = BitConverter.Int64BitsToDouble(IPAddress.NetworkToHostOrder(BitConverter.DoubleToInt64Bits(OrderNumber)));
            OrderSerialNumber = IPAddress.NetworkToHostOrder(OrderSerialNumber);
            InternalRefID = BitConverter.Int64BitsToDouble(IPAddress.NetworkToHostOrder(BitConverter.DoubleToInt64Bits(InternalRefID)));
            BasketOrdNo = BitConverter.Int64BitsToDouble(IPAddress.NetworkToHostOrder(BitConverter.DoubleToInt64Bits(BasketOrdNo)));
            // HostToNetworkOrder performs the same byte reversal as NetworkToHostOrder, so this
            // field ends up in host order like the others.
            HandShakingNo = IPAddress.HostToNetworkOrder(HandShakingNo);
            return this;
        }
    }

    /// <summary>
    /// A request carrying a header, two one-character selectors and a double base value. Only the
    /// header and BaseValue are byte-swapped.
    /// </summary>
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    public struct TOP_LOSERS_GAINERS_REQ
    {
        public INT_REQUEST_HEADER intReqHeader;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
        public char[] RequestType;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
        public char[] InstrumentType;
        public double BaseValue;

        public TOP_LOSERS_GAINERS_REQ Twiddle()
        {
            if (!ConstantVariables.InteractiveTwiddle)
                return this;


            intReqHeader.Twiddle();
            // The swap is symmetric, so HostToNetworkOrder is used to produce wire order from a
            // value set on this host.
            BaseValue = BitConverter.Int64BitsToDouble(IPAddress.HostToNetworkOrder(BitConverter.DoubleToInt64Bits(BaseValue)));
            return this;

        }
    }
    /// <summary>
    /// One entry of a gainers/losers list. It has no header of its own and is converted only
    /// through the containing response's loop.
    /// </summary>
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    public struct SUB_LOSERS_GAINERS
    {
        /// <summary>
        /// Twelve one-byte characters, padded to 12 so that the following double starts 4-aligned
        /// under Pack = 4.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 12)]
        public char[] SecurityId;
        public double LastTradedPrice;
        public double OpeningPrice;
        public double ClosingPrice;
        public double HighPrice;
        public double LowPrice;
        public double AvgTradePrice;
        public Int32 VolTradedToday;
        public Int32 VolTradedYesterday;
        public Int32 OPENINTEREST;
        public double TotalTradeValueYesterday;

        public SUB_LOSERS_GAINERS Twiddle()
        {
            if (!ConstantVariables.InteractiveTwiddle)
                return this;

            LastTradedPrice = BitConverter.Int64BitsToDouble(IPAddress.HostToNetworkOrder(BitConverter.DoubleToInt64Bits(LastTradedPrice)));
            OpeningPrice = BitConverter.Int64BitsToDouble(IPAddress.HostToNetworkOrder(BitConverter.DoubleToInt64Bits(OpeningPrice)));
            ClosingPrice = BitConverter.Int64BitsToDouble(IPAddress.HostToNetworkOrder(BitConverter.DoubleToInt64Bits(ClosingPrice)));
            HighPrice = BitConverter.Int64BitsToDouble(IPAddress.HostToNetworkOrder(BitConverter.DoubleToInt64Bits(HighPrice)));
            LowPrice = BitConverter.Int64BitsToDouble(IPAddress.HostToNetworkOrder(BitConverter.DoubleToInt64Bits(LowPrice)));
            AvgTradePrice = BitConverter.Int64BitsToDouble(IPAddress.HostToNetworkOrder(BitConverter.DoubleToInt64Bits(AvgTradePrice)));
            // For example, a volume of 100 arrives as 00 00 00 64. A little-endian host reads that
            // as 1677721600, and the swap gives back 100.
            VolTradedToday = IPAddress.NetworkToHostOrder(VolTradedToday);
            VolTradedYesterday = IPAddress.NetworkToHostOrder(VolTradedYesterday);
            OPENINTEREST = IPAddress.NetworkToHostOrder(OPENINTEREST);
            TotalTradeValueYesterday = BitConverter.Int64BitsToDouble(IPAddress.HostToNetworkOrder(BitConverter.DoubleToInt64Bits(TotalTradeValueYesterday)));
            return this;
        }
    }
    /// <summary>
    /// A response holding a header, a one-character message type and a fixed block of list entries
    /// that are converted together.
    /// </summary>
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    public struct TOP_LOSERS_GAINERS_RESP
    {
        public INT_RESP_HEADER IntRespHeader;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
        public char[] MsgType;
        /// <summary>
        /// Always 19 embedded entries, whatever the list's name suggests; unused slots still occupy
        /// space in the buffer.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 19)]
        public SUB_LOSERS_GAINERS[] TopTen;
        public TOP_LOSERS_GAINERS_RESP Twiddle()
        {
            if (!ConstantVariables.InteractiveTwiddle)
                return this;

            IntRespHeader.Twiddle();
            // The loop runs over the whole array rather than a received count. On a default
            // instance, TopTen is null and this throws NullReferenceException when the flag is on.
            for (int i = 0; i < TopTen.Length; i++)
            {
                // Calling Twiddle on an array element mutates that element in place, so discarding
                // the returned copy is harmless here.
                TopTen[i].Twiddle();
            }

            return this;

        }
    }
    /// <summary>
    /// Carries only a header and a 32-bit code, both converted by Twiddle.
    /// </summary>
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    public struct INT_QUERY_ERROR_RESP
    {
        public INT_RESP_HEADER IntRespHeader;
        public Int32 IntTcode;

        public INT_QUERY_ERROR_RESP Twiddle()
        {
            if (!ConstantVariables.InteractiveTwiddle)
                return this;

            IntRespHeader.Twiddle();
            IntTcode = IPAddress.NetworkToHostOrder(IntTcode);
            return this;

        }
    }
    /// <summary>
    /// Has no StructLayout or Serializable attribute, so marshalling uses the default sequential
    /// layout and default packing instead of the Pack = 4 used by the attributed structs.
    /// </summary>
    public struct OI_DETAILS_REQ
    {
        public INT_REQUEST_HEADER intReqHeader;
        public double OINum;

        public OI_DETAILS_REQ Twiddle()
        {
            if (!ConstantVariables.InteractiveTwiddle)
                return this;

            intReqHeader.Twiddle();
            // The double's 8 bytes are reversed through its bit pattern, the same way as the other
            // double fields.
            OINum = BitConverter.Int64BitsToDouble(IPAddress.HostToNetworkOrder(BitConverter.DoubleToInt64Bits(OINum)));

            return this;
        }

    }
    /// <summary>
    /// Also lacks layout attributes, so OINum's offset follows default packing after the header.
    /// </summary>
    public struct OI_DETAILS_RESP
    {
        public INT_RESP_HEADER IntRespHeader;
        public double OINum;
        /// <summary>
        /// 255 single-byte characters that pass through Twiddle untouched.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 255)]
        public char[] Param;

        /// <summary>
        /// The header and OINum are converted in this method.
        /// </summary>
        public OI_DETAILS_RESP Twiddle()
        {
            if (!ConstantVariables.InteractiveTwiddle)
                return this;
            IntRespHeader.Twiddle();
            OINum = BitConverter.Int64BitsToDouble(IPAddress.NetworkToHostOrder(BitConverter.DoubleToInt64Bits(OINum)));
            return this;
        }
    }
    /* SYS_MSGS structure *****************************************/
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    public struct INT_SYSMSG_DOWNLOAD_REQ
    {
        public INT_REQUEST_HEADER IntReqHeader;
        /// <summary>
        /// Two embedded timestamp records. This Twiddle converts only the header and leaves these
        /// elements as received.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
        public SubLastUpdTime[] laLastUpdTime;

        public INT_SYSMSG_DOWNLOAD_REQ Twiddle()
        {
            if (!ConstantVariables.InteractiveTwiddle)
                return this;

            IntReqHeader.Twiddle();
            return this;
        }
    }
    /********************************************************************
     *  Information about the clients Excange specific Info
     ********************************************************************/
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    public struct EXCH_USER_DETAILS
    {
        /// <summary>
        /// Six one-byte characters; with the one-byte Segment after them, ExchUserId lands on the
        /// next 4-byte boundary.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)]
        public char[] ExchId;
        public char Segment;/* e->Equity d->derivatives*/
        public Int32 ExchUserId;
        public Int16 ExchGroupId;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 30)]
        public char[] Settlor;
        public Int16 ExchOffset;
        public Int16 Reserved1;
        public Int32 Reserved2;

        /// <summary>
        /// This struct has no header, so only its own integers are swapped. That includes both
        /// reserved fields, so their wire values are read in host order.
        /// </summary>
        public EXCH_USER_DETAILS Twiddle()
        {
            if (!ConstantVariables.InteractiveTwiddle)
                return this;

            ExchUserId = IPAddress.NetworkToHostOrder(ExchUserId);
            ExchGroupId = IPAddress.NetworkToHostOrder(ExchGroupId);
            ExchOffset = IPAddress.NetworkToHostOrder(ExchOffset);
            Reserved1 = IPAddress.NetworkToHostOrder(Reserved1);
            Reserved2 = IPAddress.NetworkToHostOrder(Reserved2);
            return this;
        }
    }
    /// <summary>
    /// A limits response: a header, a 200-character message, then a long run of doubles interleaved
    /// with two one-character flags.
    /// </summary>
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    public struct CONSOLIDATED_LIMITS_DETAILS_RESP
    {
        public INT_RESP_HEADER IntRespHeader;
        /// <summary>
        /// Text is not byte-swapped, so ErrorMsg, M2MFlag and NLVExistFlag come out exactly as
        /// received.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 200)]
        public char[] ErrorMsg;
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
        public double MFLmt;
        public double TotalUtil;
        public double EqMarginUtil;
        public double FutNShortOptUtil;
        public double OptBuyUtil;
        public double CnCUtil;
        public double MFUtil;
        /// <summary>
        /// Under Pack = 4, each one-byte flag is followed by 3 padding bytes before the next
        /// double, because the flag starts at a 4-aligned offset.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
        public char[] M2MFlag;
        public double M2MUtil;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
        public char[] NLVExistFlag;
        public double TAV;
        public double NLV;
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
        /// Every double field is swapped one at a time in declaration order. A new double field
        /// needs its own line here, or it stays in wire order.
        /// </summary>
        public CONSOLIDATED_LIMITS_DETAILS_RESP Twiddle()
        {
            if (!ConstantVariables.InteractiveTwiddle)
                return this;
            IntRespHeader.Twiddle();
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
            MFLmt = BitConverter.Int64BitsToDouble(IPAddress.NetworkToHostOrder(BitConverter.DoubleToInt64Bits(MFLmt)));
            TotalUtil = BitConverter.Int64BitsToDouble(IPAddress.NetworkToHostOrder(BitConverter.DoubleToInt64Bits(TotalUtil)));
            EqMarginUtil = BitConverter.Int64BitsToDouble(IPAddress.NetworkToHostOrder(BitConverter.DoubleToInt64Bits(EqMarginUtil)));
            FutNShortOptUtil = BitConverter.Int64BitsToDouble(IPAddress.NetworkToHostOrder(BitConverter.DoubleToInt64Bits(FutNShortOptUtil)));
            OptBuyUtil = BitConverter.Int64BitsToDouble(IPAddress.NetworkToHostOrder(BitConverter.DoubleToInt64Bits(OptBuyUtil)));
            CnCUtil = BitConverter.Int64BitsToDouble(IPAddress.NetworkToHostOrder(BitConverter.DoubleToInt64Bits(CnCUtil)));
            MFUtil = BitConverter.Int64BitsToDouble(IPAddress.NetworkToHostOrder(BitConverter.DoubleToInt64Bits(MFUtil)));
            M2MUtil = BitConverter.Int64BitsToDouble(IPAddress.NetworkToHostOrder(BitConverter.DoubleToInt64Bits(M2MUtil)));
            TAV = BitConverter.Int64BitsToDouble(IPAddress.NetworkToHostOrder(BitConverter.DoubleToInt64Bits(TAV)));
            NLV = BitConverter.Int64BitsToDouble(IPAddress.NetworkToHostOrder(BitConverter.DoubleToInt64Bits(NLV)));
            NLVPct = BitConverter.Int64BitsToDouble(IPAddress.NetworkToHostOrder(BitConverter.DoubleToInt64Bits(NLVPct)));
            ThresholdNLVPct = BitConverter.Int64BitsToDouble(IPAddress.NetworkToHostOrder(BitConverter.DoubleToInt64Bits(ThresholdNLVPct)));
            ShortFallAmt = BitConverter.Int64BitsToDouble(IPAddress.NetworkToHostOrder(BitConverter.DoubleToInt64Bits(ShortFallAmt)));
            BOS_NonReleasable_Limit = BitConverter.Int64BitsToDouble(IPAddress.NetworkToHostOrder(BitConverter.DoubleToInt64Bits(BOS_NonReleasable_Limit)));
            FOS_Limit = BitConverter.Int64BitsToDouble(IPAddress.NetworkToHostOrder(BitConverter.DoubleToInt64Bits(FOS_Limit)));
            VM_Limit = BitConverter.Int64BitsToDouble(IPAddress.NetworkToHostOrder((BitConverter.DoubleToInt64Bits(VM_Limit))));
            EqCashReceivables = BitConverter.Int64BitsToDouble(IPAddress.NetworkToHostOrder(BitConverter.DoubleToInt64Bits(EqCashReceivables)));
            DrvCashReceivables = BitConverter.Int64BitsToDouble(IPAddress.NetworkToHostOrder(BitConverter.DoubleToInt64Bits(DrvCashReceivables)));
            EquityIntradayUtil = BitConverter.Int64BitsToDouble(IPAddress.NetworkToHostOrder(BitConverter.DoubleToInt64Bits(EquityIntradayUtil)));
            EquityMarginUtil = BitConverter.Int64BitsToDouble(IPAddress.NetworkToHostOrder(BitConverter.DoubleToInt64Bits(EquityMarginUtil)));
            EquityCoverUtil = BitConverter.Int64BitsToDouble(IPAddress.NetworkToHostOrder(BitConverter.DoubleToInt64Bits(EquityCoverUtil)));
            EquityEmarginUtil = BitConverter.Int64BitsToDouble(IPAddress.NetworkToHostOrder(BitConverter.DoubleToInt64Bits(EquityEmarginUtil)));
            return this;
        }
    }
    /// <summary>
    /// A request with a header and a 12-character client id; only the header has byte order to
    /// convert.
    /// </summary>
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    public struct INT_SECURITY_FUND_HOLD_REQ
    {
        public INT_REQUEST_HEADER IntReqHeader;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 12)]
        public char[] clientid;

        public INT_SECURITY_FUND_HOLD_REQ Twiddle()
        {
            if (!ConstantVariables.InteractiveTwiddle)
                return this;

            IntReqHeader.Twiddle();
            return this;
        }
    }

    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    public struct INT_SECURITY_HOLD_RESP
    {
        public INT_RESP_HEADER IntRespHeader;
        /// <summary>
        /// The count of valid entries in SubSecurityHold, which holds at most 10.
        /// </summary>
        public Int16 NoofRecs;//2  
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 10)]
        public SUB_SECURITY_HOLD_RESP[] SubSecurityHold;

        public INT_SECURITY_HOLD_RESP Twiddle()
        {
            if (!ConstantVariables.InteractiveTwiddle)
                return this;
            IntRespHeader.Twiddle();
            // The count must be swapped before the loop uses it. For example, the wire bytes 00 03
            // read as 768 on a little-endian host; after the swap the loop runs for i = 0, 1, 2.
            NoofRecs = IPAddress.NetworkToHostOrder(NoofRecs);
            // Only the first NoofRecs entries are converted; later slots stay in wire order. A
            // count above 10 makes the indexing throw IndexOutOfRangeException, and a negative
            // count runs no iterations.
            for (int i = 0; i < NoofRecs; i++)
            {
                SubSecurityHold[i].Twiddle();
            }
            return this;
        }
    }

    /// <summary>
    /// One holding record: two character ids followed by a short and five 32-bit quantities. Under
    /// Pack = 4 the short is followed by 2 padding bytes.
    /// </summary>
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    public struct SUB_SECURITY_HOLD_RESP
    {
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 12)]
        public char[] clientid;//12
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 12)]
        public char[] SecurityId;//12
        public Int16 SettType;//2
        public Int32 RelCCQty;//4
        public Int32 InterSettlementQty;//4
        public Int32 PortfolioQty;//4
        public Int32 NseIntraDay;//4
        public Int32 BseIntraDay;//4

        /// <summary>
        /// There is no header here; the container converts each valid record in place through its
        /// array element.
        /// </summary>
        public SUB_SECURITY_HOLD_RESP Twiddle()
        {
            if (!ConstantVariables.InteractiveTwiddle)
                return this;

            SettType = IPAddress.NetworkToHostOrder(SettType);
            RelCCQty = IPAddress.NetworkToHostOrder(RelCCQty);
            InterSettlementQty = IPAddress.NetworkToHostOrder(InterSettlementQty);
            PortfolioQty = IPAddress.NetworkToHostOrder(PortfolioQty);
            NseIntraDay = IPAddress.NetworkToHostOrder(NseIntraDay);
            BseIntraDay = IPAddress.NetworkToHostOrder(BseIntraDay);
            return this;
        }
    }
    /*
     * SYSTEMS UTILITY TRANSACTIONS
     *
     * Used for fetching Exchange/Settlement messages, limit detials info.
     */
    public struct INT_CLIENT_PAYOUT_AMT_DETAILS_REQ
    {
        /// <summary>
        /// Has no layout attributes, so default packing applies when this request is marshalled.
        /// </summary>
        public INT_REQUEST_HEADER IntReqHeader;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 12)]
        public char[] clientid;
        public Int16 iSettlementType;

        public INT_CLIENT_PAYOUT_AMT_DETAILS_REQ Twiddle()
        {
            if (!ConstantVariables.InteractiveTwiddle)
                return this;

            IntReqHeader.Twiddle();
            // A 16-bit swap reverses two bytes; for example, 00 01 read on a little-endian host as
            // 256 becomes 1.
            iSettlementType = IPAddress.NetworkToHostOrder(iSettlementType);
            return this;
        }

    }

    /// <summary>
    /// A payout request: a header, a client id, settlement type, a status character, an amount, an
    /// exchange id and a segment. Only the header, settlement type and amount are byte-swapped.
    /// </summary>
    public struct INT_PROCESS_CLIENT_PAYOUT_REQ
    {
        public INT_REQUEST_HEADER IntReqHeader;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 12)]
        public char[] clientid;
        public Int16 iSettlementType;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
        public char[] cClientReqStatus;
        public double fPayOutAmt;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)]
        public char[] ExcgId;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
        public char[] cSegment;
        public INT_PROCESS_CLIENT_PAYOUT_REQ Twiddle()
        {
            if (!ConstantVariables.InteractiveTwiddle)
                return this;
            IntReqHeader.Twiddle();
            iSettlementType = IPAddress.NetworkToHostOrder(iSettlementType);
            // The amount is converted through its 64-bit pattern like the other doubles; the
            // character fields after it are left alone.
            fPayOutAmt = BitConverter.Int64BitsToDouble(IPAddress.NetworkToHostOrder(BitConverter.DoubleToInt64Bits(fPayOutAmt)));
            return this;
        }
    }


}
