/*
 * Defines fixed-layout message structures that are converted to and from unmanaged memory for the
 * interactive request and response exchange, with several of them nesting smaller structs or
 * inline arrays of structs. Each struct's Twiddle reverses the byte order of its multi-byte
 * numbers in place, including those in nested structs and array elements, and returns the updated
 * value. All reordering is skipped when ConstantVariables.InteractiveTwiddle is false.
 * HostToNetworkOrder and NetworkToHostOrder both reverse bytes on little-endian hosts and do
 * nothing on big-endian ones, so the same Twiddle serves before sending and after receiving, and
 * calling it twice restores the original values.
 */
using RaldeVia.BRAVERELComponentLayer.InteractiveLib.ConstantVariable;
using System;
using System.Runtime.InteropServices;
using System.Net;
namespace RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure
{
    #region FIX_OI_REQ_ACK_REJ-INTERACTIVE
    // mito order response structure
    [Serializable,
    StructLayout(LayoutKind.Sequential, Pack = 4)]
    public struct FIX_OI_REQ_ACK_REJ
    {
        /// <summary>
        /// Fields are marshaled in declared order, and Pack = 4 caps alignment at 4 bytes, so a
        /// double may start at any multiple of 4. Inserting, removing or reordering fields shifts
        /// every later offset in the marshaled block.
        /// </summary>
        public INT_REQUEST_HEADER IntReqHeader;
        public double InternalOINumber;
        public short SerialNumber;
        /// <summary>
        /// With the struct's default Ansi character set, each char in a ByValArray marshals as one
        /// byte, so ClOrdId fills 68 bytes inline. Text fields have no byte order, and Twiddle
        /// leaves them untouched.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 68)]//68
        public char[] ClOrdId;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 30)]//30
        public char[] AccountID;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]//4
        public char[] Currency;
        public double Price;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
        public char[] TimeInForce;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 255)]//255
        public char[] Text;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 12)]//12
        public char[] SecurityId;
        public Int32 SchTime;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)]//6
        public char[] Exchange;
        public short SpreadIndicator;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 12)]//12
        public char[] SecurityId1;

        /// <summary>
        /// Changes this value's fields and returns a copy, so assign the result, as in msg =
        /// msg.Twiddle(). Calling it on a temporary copy leaves the original unchanged.
        /// </summary>
        public FIX_OI_REQ_ACK_REJ Twiddle()
        {
            // When the flag is false, nothing is reordered at any nesting level, and the value
            // comes back exactly as received.
            if (!ConstantVariables.InteractiveTwiddle)
                return this;
            // The header's return value is discarded, so only changes that the header's Twiddle
            // makes in place on this field take effect.
            IntReqHeader.Twiddle();
            // A double is reordered by taking its 64 raw bits, reversing them and reinterpreting
            // them. On a little-endian host, 1.0 (bits 3FF0000000000000) becomes bits
            // 000000000000F03F, and reversing again gives 1.0 back.
            InternalOINumber = BitConverter.Int64BitsToDouble(IPAddress.HostToNetworkOrder(BitConverter.DoubleToInt64Bits(InternalOINumber)));
            // NetworkToHostOrder and HostToNetworkOrder perform the same swap, so mixing them here
            // has the same effect. A short 1 (0x0001) becomes 256 (0x0100) on a little-endian
            // host.
            SerialNumber = System.Net.IPAddress.NetworkToHostOrder(SerialNumber);
            Price = BitConverter.Int64BitsToDouble(IPAddress.HostToNetworkOrder(BitConverter.DoubleToInt64Bits(Price)));
            // A 32-bit value of 1 becomes 16777216 after the four bytes are reversed on a
            // little-endian host.
            SchTime = IPAddress.NetworkToHostOrder(SchTime);
            SpreadIndicator = IPAddress.NetworkToHostOrder(SpreadIndicator);
            return this;
        }
    }
    #endregion
    #region INT_EXCH_SCA_MARKET_STATUS_REQ_RESP-INTERACTIVE
    // market status request
    [Serializable,
    StructLayout(LayoutKind.Sequential, Pack = 4)]
    public struct INT_EXCH_MARKET_STATUS_REQ
    {
        /// <summary>
        /// Apart from the header, this request holds only single-byte text, so the header is the
        /// only part Twiddle reorders.
        /// </summary>
        public INT_REQUEST_HEADER IntReqHeader;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)]//6
        public char[] Exchange;
        public char Segment;

        public INT_EXCH_MARKET_STATUS_REQ Twiddle()
        {
            if (!ConstantVariables.InteractiveTwiddle)
                return this;
            IntReqHeader.Twiddle();
            return this;
        }
    }
    #endregion
    #region SUB_SCA_MKT_TYPE-INTERACTIVE
    // market status response
    [Serializable,
    StructLayout(LayoutKind.Sequential, Pack = 4)]
    public struct SUB_SCA_MKT_TYPE
    {
        /// <summary>
        /// Marshaled layout is five text bytes at offsets 0 to 4, one padding byte, iMktStatus at 6
        /// and iScaMktStatus at 8, for a size of 10 bytes.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 5)]
        //5//cMktType
        public char[] c_aMktType;
        public Int16 iMktStatus;//2////iMktStatus
        public Int16 iScaMktStatus;//2////iStkStatus
        public SUB_SCA_MKT_TYPE Twiddle()
        {
            if (!ConstantVariables.InteractiveTwiddle)
                return this;
            // Both status codes are 16-bit, so each swap exchanges two bytes.
            iMktStatus = IPAddress.HostToNetworkOrder(iMktStatus);
            iScaMktStatus = IPAddress.HostToNetworkOrder(iScaMktStatus);
            return this;

        }
    }
    #endregion
    #region SUB_EXCH_SCA_MARKET_STATUS_RESP-INTERACTIVE
    // market status response
    [Serializable,
    StructLayout(LayoutKind.Sequential, Pack = 4)]
    public struct SUB_EXCH_SCA_MARKET_STATUS_RESP
    {
        /// <summary>
        /// Marshaled layout is six exchange bytes plus one segment byte, then the entry array
        /// aligned to 2 at offset 8. Six 10-byte entries give a total of 68 bytes.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)]
        //6//Exchange
        public char[] c_aExchid;
        public char c_Segment;
        /// <summary>
        /// The entries are stored inline, and marshaling from unmanaged memory yields an array of
        /// exactly six elements.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)]
        //6//iTotalMktType
        public SUB_SCA_MKT_TYPE[] sSUB_SCA_MKT_TYPE;

        public SUB_EXCH_SCA_MARKET_STATUS_RESP Twiddle()
        {
            if (!ConstantVariables.InteractiveTwiddle)
                return this;
            // The array must be allocated before Twiddle runs with the flag on, because reading
            // Length on a null array throws. Each array element is a variable, so its Twiddle
            // updates it in place, and the returned copy is discarded.
            for (int i = 0; i < sSUB_SCA_MKT_TYPE.Length; i++)
                sSUB_SCA_MKT_TYPE[i].Twiddle();
            return this;

        }
    }
    #endregion
    #region INT_EXCH_MARKET_STATUS_RESP-INTERACTIVE
    // market status response
    [Serializable,
    StructLayout(LayoutKind.Sequential, Pack = 4)]
    public struct INT_EXCH_MARKET_STATUS_RESP
    {
        /// <summary>
        /// Taking the header as 28 bytes, iNoOfPackets sits at 28 and c_MsgType at 30. The array,
        /// aligned to 2, starts at 32 and holds 11 entries of 68 bytes, so the struct is 780 bytes.
        /// </summary>
        public INT_RESP_HEADER intRespHeader;//28////sHeaders
        public Int16 iNoOfPackets;//2////iNoOfPackets
        public char c_MsgType;//1////c_MsgType
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 11)]
        public SUB_EXCH_SCA_MARKET_STATUS_RESP[] sSUB_EXCH_SCA_MARKET_STATUS_RESP;

        public INT_EXCH_MARKET_STATUS_RESP Twiddle()
        {
            if (!ConstantVariables.InteractiveTwiddle)
                return this;
            intRespHeader.Twiddle();
            // The packet count is swapped independently of the loop below, which does not read it.
            iNoOfPackets = IPAddress.HostToNetworkOrder(iNoOfPackets);
            // Every one of the 11 marshaled entries is reordered, whatever iNoOfPackets says.
            // Zero-filled entries stay zero after swapping.
            for (int i = 0; i < sSUB_EXCH_SCA_MARKET_STATUS_RESP.Length; i++)
                sSUB_EXCH_SCA_MARKET_STATUS_RESP[i].Twiddle();
            return this;

        }
    }
    #endregion
    #region INT_VWAP_UPDATE_REQ-INTERACTIVE
    // vwap request
    [Serializable,
    StructLayout(LayoutKind.Sequential, Pack = 4)]
    public struct INT_VWAP_UPDATE_REQ
    {
        /// <summary>
        /// The request carries an order number stored as a double and a 32-bit serial number, and
        /// both are reordered after the header.
        /// </summary>
        public INT_REQUEST_HEADER IntReqHeader;
        public double intOINumber;
        public int oiSerialNumber;

        public INT_VWAP_UPDATE_REQ Twiddle()
        {
            if (!ConstantVariables.InteractiveTwiddle)
                return this;
            IntReqHeader.Twiddle();
            intOINumber = BitConverter.Int64BitsToDouble(IPAddress.HostToNetworkOrder(BitConverter.DoubleToInt64Bits(intOINumber)));
            oiSerialNumber = IPAddress.HostToNetworkOrder(oiSerialNumber);
            return this;

        }
    }
    #endregion

    #region INT_VWAP_UPDATE_RESP-INTERACTIVE
    // freshvwap
    [Serializable,
    StructLayout(LayoutKind.Sequential, Pack = 4)]
    public struct INT_VWAP_UPDATE_RESP
    {
        /// <summary>
        /// Taking the header as 28 bytes, intOINum is at 28, serialNum at 36 and vwapType at 38.
        /// One padding byte follows, so nseBaseVol starts at 40, the next multiple of 4.
        /// </summary>
        public INT_RESP_HEADER intRespHeader;//28////sHeaders
        public double intOINum;//8////intOINum
        public Int16 serialNum;//2////serialnum
        public char vwapType;//1////vwapType
        public Int32 nseBaseVol;//4////NSEBaseVol
        public Int32 bseBaseVol;//4////BSEBaseVol
        public Int32 nseCurVol;//4////NSECurVol
        public Int32 bseCurVol;//4////BSECurVol

        public Int32 VwapStartTime;//4
        public Int32 VwapEndTime;//4
        public double BseBaseAvgPrice;//8
        public double NseBaseAvgPrice;//8
        public double BseVWAvgPrice;//8
        public double NseVWAvgPrice;//8
        public double AllVWAvgPrice;//8
        public double BseATP;//8
        public double NseATP;//8
        public double NseIncrVol;//8///////////
        public double BseIncrVol;//8///////////
        public double BseIncrATP;//8///////////
        public double NseIncrATP;//8///////////

        public INT_VWAP_UPDATE_RESP Twiddle()
        {
            if (!ConstantVariables.InteractiveTwiddle)
                return this;
            intRespHeader.Twiddle();
            intOINum = BitConverter.Int64BitsToDouble(IPAddress.HostToNetworkOrder(BitConverter.DoubleToInt64Bits(intOINum)));
            // The 16-bit and 32-bit fields below use NetworkToHostOrder while the doubles use
            // HostToNetworkOrder, and on either kind of host both apply the same reversal.
            serialNum = System.Net.IPAddress.NetworkToHostOrder(serialNum);
            nseBaseVol = IPAddress.NetworkToHostOrder(nseBaseVol);
            bseBaseVol = IPAddress.NetworkToHostOrder(bseBaseVol);
            nseCurVol = IPAddress.NetworkToHostOrder(nseCurVol);
            bseCurVol = IPAddress.NetworkToHostOrder(bseCurVol);

            VwapStartTime = IPAddress.NetworkToHostOrder(VwapStartTime);
            VwapEndTime = IPAddress.NetworkToHostOrder(VwapEndTime);
            // Each of the eleven doubles from here on goes through the same 64-bit round trip, so
            // any new double field needs its own line here.
            BseBaseAvgPrice = BitConverter.Int64BitsToDouble(IPAddress.HostToNetworkOrder(BitConverter.DoubleToInt64Bits(BseBaseAvgPrice)));
            NseBaseAvgPrice = BitConverter.Int64BitsToDouble(IPAddress.HostToNetworkOrder(BitConverter.DoubleToInt64Bits(NseBaseAvgPrice)));
            BseVWAvgPrice = BitConverter.Int64BitsToDouble(IPAddress.HostToNetworkOrder(BitConverter.DoubleToInt64Bits(BseVWAvgPrice)));
            NseVWAvgPrice = BitConverter.Int64BitsToDouble(IPAddress.HostToNetworkOrder(BitConverter.DoubleToInt64Bits(NseVWAvgPrice)));
            AllVWAvgPrice = BitConverter.Int64BitsToDouble(IPAddress.HostToNetworkOrder(BitConverter.DoubleToInt64Bits(AllVWAvgPrice)));
            BseATP = BitConverter.Int64BitsToDouble(IPAddress.HostToNetworkOrder(BitConverter.DoubleToInt64Bits(BseATP)));
            NseATP = BitConverter.Int64BitsToDouble(IPAddress.HostToNetworkOrder(BitConverter.DoubleToInt64Bits(NseATP)));
            NseIncrVol = BitConverter.Int64BitsToDouble(IPAddress.HostToNetworkOrder(BitConverter.DoubleToInt64Bits(NseIncrVol)));
            BseIncrVol = BitConverter.Int64BitsToDouble(IPAddress.HostToNetworkOrder(BitConverter.DoubleToInt64Bits(BseIncrVol)));
            BseIncrATP = BitConverter.Int64BitsToDouble(IPAddress.HostToNetworkOrder(BitConverter.DoubleToInt64Bits(BseIncrATP)));
            NseIncrATP = BitConverter.Int64BitsToDouble(IPAddress.HostToNetworkOrder(BitConverter.DoubleToInt64Bits(NseIncrATP)));
                
            return this;

        }
    }
    #endregion
    #region FIX_SERIES_CHANGE_REQUEST
    // mito series change request structure
    [Serializable,
    StructLayout(LayoutKind.Sequential, Pack = 4)]
    public struct FIX_SERIES_CHANGE_REQUEST
    {


        /// <summary>
        /// Two 68-byte identifiers precede the numeric fields, and intOrdNum and oiSerialNo are the
        /// only values outside the header that Twiddle reorders.
        /// </summary>
        public INT_REQUEST_HEADER IntReqHeader;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 68)]//68
        public char[] cClOrdId_a;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 68)]//68
        public char[] cOrgClOrdId_a;
        public double intOrdNum;
        public Int16 oiSerialNo;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 12)]//12
        public char[] cIntSecId_Old_a;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 12)]//12
        public char[] cIntSecId_a;

        public FIX_SERIES_CHANGE_REQUEST Twiddle()
        {
            if (!ConstantVariables.InteractiveTwiddle)
                return this;
            IntReqHeader.Twiddle();
            intOrdNum = BitConverter.Int64BitsToDouble(IPAddress.HostToNetworkOrder(BitConverter.DoubleToInt64Bits(intOrdNum)));
            oiSerialNo = IPAddress.HostToNetworkOrder(oiSerialNo);
            return this;

        }
    }
    #endregion
    #region FIX_SERIES_CHANGE_RESP
    // mito series change response structure
    [Serializable,
    StructLayout(LayoutKind.Sequential, Pack = 4)]
    public struct FIX_SERIES_CHANGE_RESP
    {
        /// <summary>
        /// Taking the header as 28 bytes, the two identifiers span 28 to 164, intOrdNum sits at
        /// 164, oiSerialNo at 172 and cIntSecId_a from 174 to 186. The size rounds up to 188, a
        /// multiple of 4.
        /// </summary>
        public INT_RESP_HEADER IntRespHeader;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 68)]//68
        public char[] cClOrdId_a;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 68)]//68
        public char[] cOrgClOrdId_a;
        public double intOrdNum;
        public Int16 oiSerialNo;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 12)]//12
        public char[] cIntSecId_a;

        public FIX_SERIES_CHANGE_RESP Twiddle()
        {
            if (!ConstantVariables.InteractiveTwiddle)
                return this;
            IntRespHeader.Twiddle();
            intOrdNum = BitConverter.Int64BitsToDouble(IPAddress.HostToNetworkOrder(BitConverter.DoubleToInt64Bits(intOrdNum)));
            oiSerialNo = IPAddress.HostToNetworkOrder(oiSerialNo);
            return this;

        }
    }
    #endregion
    #region SUB_ARBIT_REQ-INTERACTIVE
    // arbitragerequest
    [Serializable,
    StructLayout(LayoutKind.Sequential, Pack = 4)]
    public struct SUB_ARBIT_REQ
    {
        /// <summary>
        /// The request body is all single-byte text, so only the header is reordered.
        /// </summary>
        public INT_REQUEST_HEADER IntReqHeader;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 12)]
        public char[] securityID;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)]
        public char[] ExchId1;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 5)]
        public char[] MktType;
        public SUB_ARBIT_REQ Twiddle()
        {
            if (!ConstantVariables.InteractiveTwiddle)
                return this;
            IntReqHeader.Twiddle();
            return this;

        }
    }
    // arbitrage response
    [Serializable,
    StructLayout(LayoutKind.Sequential, Pack = 4)]
    public struct SUB_SEC_MVMT_RESP
    {
        /// <summary>
        /// This block has no header of its own and is embedded inline in MWC_SEC_MVMT_RESP and
        /// DSMM_SEC_MVMT_RESP. The three integers fill offsets 0 to 11, the four doubles start at
        /// 12 (allowed by Pack = 4), and OpenInt sits at 44, for a size of 48.
        /// </summary>
        public Int32 BuyQty;
        public Int32 SellQty;
        public Int32 LastTraded_VolTradeQty;
        public double HighPrice;
        public double LowPrice;
        public double AvgTradePrice;
        public double LastTradePrice;
        public Int32 OpenInt;
        public SUB_SEC_MVMT_RESP Twiddle()
        {
            if (!ConstantVariables.InteractiveTwiddle)
                return this;

            // These integers are 32-bit, so four bytes are reversed for each.
            BuyQty = IPAddress.NetworkToHostOrder(BuyQty);
            SellQty = IPAddress.NetworkToHostOrder(SellQty);
            LastTraded_VolTradeQty = IPAddress.NetworkToHostOrder(LastTraded_VolTradeQty);
            HighPrice = BitConverter.Int64BitsToDouble(IPAddress.HostToNetworkOrder(BitConverter.DoubleToInt64Bits(HighPrice)));
            LowPrice = BitConverter.Int64BitsToDouble(IPAddress.HostToNetworkOrder(BitConverter.DoubleToInt64Bits(LowPrice)));
            AvgTradePrice = BitConverter.Int64BitsToDouble(IPAddress.HostToNetworkOrder(BitConverter.DoubleToInt64Bits(AvgTradePrice)));
            LastTradePrice = BitConverter.Int64BitsToDouble(IPAddress.HostToNetworkOrder(BitConverter.DoubleToInt64Bits(LastTradePrice)));
            OpenInt = IPAddress.NetworkToHostOrder(OpenInt);
            return this;
        }
    }
    #endregion
    #region MWC_SEC_MVMT_RESP-INTERACTIVE
    // arbitraterequest
    [Serializable,
    StructLayout(LayoutKind.Sequential, Pack = 4)]
    public struct MWC_SEC_MVMT_RESP
    {
        /// <summary>
        /// The embedded movement block follows the header inline, and the four day-level doubles
        /// come after its 48 bytes.
        /// </summary>
        public INT_RESP_HEADER intRespHeader;//28
        public SUB_SEC_MVMT_RESP ObjMwc;//Object
        public double OpenPrice;//8
        public double ClosingPrice;//8
        public double DayHigh;//8
        public double DayLow;//8
        public MWC_SEC_MVMT_RESP Twiddle()
        {
            if (!ConstantVariables.InteractiveTwiddle)
                return this;
            intRespHeader.Twiddle();
            // ObjMwc is a field, so its Twiddle updates it in place. It checks the flag again,
            // which cannot differ from the check above.
            ObjMwc.Twiddle();
            OpenPrice = BitConverter.Int64BitsToDouble(IPAddress.HostToNetworkOrder(BitConverter.DoubleToInt64Bits(OpenPrice)));
            ClosingPrice = BitConverter.Int64BitsToDouble(IPAddress.HostToNetworkOrder(BitConverter.DoubleToInt64Bits(ClosingPrice)));
            DayHigh = BitConverter.Int64BitsToDouble(IPAddress.HostToNetworkOrder(BitConverter.DoubleToInt64Bits(DayHigh)));
            DayLow = BitConverter.Int64BitsToDouble(IPAddress.HostToNetworkOrder(BitConverter.DoubleToInt64Bits(DayLow)));
            return this;

        }
    }
    #endregion

    #region DSMM_HEADER_RESP-INTERACTIVE
    // dsmmrequesthdr
    [Serializable,
    StructLayout(LayoutKind.Sequential, Pack = 4)]
    public struct DSMM_HEADER_RESP
    {
        /// <summary>
        /// Holds only the response header and a 16-bit packet count.
        /// </summary>
        public INT_RESP_HEADER intRespHeader;
        public Int16 NoOfPackets;
        public DSMM_HEADER_RESP Twiddle()
        {

            if (!ConstantVariables.InteractiveTwiddle)
                return this;
            intRespHeader.Twiddle();
            NoOfPackets = IPAddress.HostToNetworkOrder(NoOfPackets);
            return this;

        }
    }
    // DSMMDATARESP:
    // dsmm request
    [Serializable,
    StructLayout(LayoutKind.Sequential, Pack = 4)]
    public struct DSMM_SEC_MVMT_RESP
    {
        /// <summary>
        /// The movement block is embedded inline and followed by a timestamp struct.
        /// </summary>
        public SUB_SEC_MVMT_RESP ObjSecMvmt;
        public INT_TIMESTAMP DSMMTime;//14

        public DSMM_SEC_MVMT_RESP Twiddle()
        {
            if (!ConstantVariables.InteractiveTwiddle)
                return this;
            // The embedded movement block is reordered in place through its own Twiddle, and the
            // returned copy is discarded.
            ObjSecMvmt.Twiddle();
            return this;


        }
    }
    // dsmmaskrequest
    [Serializable,
    StructLayout(LayoutKind.Sequential, Pack = 4)]
    public struct DSMM_DATA_RESP
    {
        /// <summary>
        /// Six data entries are stored inline, followed by a one-byte data type and a 16-bit record
        /// count.
        /// </summary>
        public INT_RESP_HEADER intRespHeader;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)]
        public DSMM_SEC_MVMT_RESP[] ObjData;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
        public char[] DataType;
        public Int16 NoOfRec;
        public DSMM_DATA_RESP Twiddle()
        {
            if (!ConstantVariables.InteractiveTwiddle)
                return this;
            intRespHeader.Twiddle();
            // All six entries are reordered regardless of NoOfRec. NoOfRec is swapped afterwards,
            // and because the loop never reads it, the order of these steps does not matter.
            for (int i = 0; i < ObjData.Length; i++)
                ObjData[i].Twiddle();
            NoOfRec = IPAddress.HostToNetworkOrder(NoOfRec);
            return this;

        }
    }
    #endregion

    #region MS_SECURITY_MVMT_RESP_HDR-INTERACTIVE
    //	securitymasktimestamprequest
    [Serializable,
    StructLayout(LayoutKind.Sequential, Pack = 4)]
    public struct MS_SECURITY_MVMT_RESP_HDR
    {
        /// <summary>
        /// Taking the header as 28 bytes, MsgType occupies offset 28 and three padding bytes
        /// follow, so LastTradedPrice starts at 32.
        /// </summary>
        public INT_RESP_HEADER intRespHeader;//28
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
        public char[] MsgType;//1
        public double LastTradedPrice;
        public Int32 VolTradedToday;
        public double AvgTradePrice;
        public double ClosingPrice;
        public double OpeningPrice;
        public double HighPrice;
        public double LowPrice;
        /// <summary>
        /// Buy and sell totals are doubles here, unlike the 32-bit quantities in SUB_SEC_MVMT_RESP,
        /// so they go through the 64-bit swap.
        /// </summary>
        public double TotalBuyQty;
        public double TotalSellQty;
        public Int32 OpenInterest;//4
        public Int32 OpenInterestHigh;//4
        public Int32 OpenInterestLow;//4
        public Int16 TotalNumOfRec;//2
        public MS_SECURITY_MVMT_RESP_HDR Twiddle()
        {
            if (!ConstantVariables.InteractiveTwiddle)
                return this;
            intRespHeader.Twiddle();
            LastTradedPrice = BitConverter.Int64BitsToDouble(IPAddress.HostToNetworkOrder(BitConverter.DoubleToInt64Bits(LastTradedPrice)));
            VolTradedToday = IPAddress.HostToNetworkOrder(VolTradedToday);
            AvgTradePrice = BitConverter.Int64BitsToDouble(IPAddress.HostToNetworkOrder(BitConverter.DoubleToInt64Bits(AvgTradePrice)));
            ClosingPrice = BitConverter.Int64BitsToDouble(IPAddress.HostToNetworkOrder(BitConverter.DoubleToInt64Bits(ClosingPrice)));
            OpeningPrice = BitConverter.Int64BitsToDouble(IPAddress.HostToNetworkOrder(BitConverter.DoubleToInt64Bits(OpeningPrice)));
            HighPrice = BitConverter.Int64BitsToDouble(IPAddress.HostToNetworkOrder(BitConverter.DoubleToInt64Bits(HighPrice)));
            LowPrice = BitConverter.Int64BitsToDouble(IPAddress.HostToNetworkOrder(BitConverter.DoubleToInt64Bits(LowPrice)));
            TotalBuyQty = BitConverter.Int64BitsToDouble(IPAddress.HostToNetworkOrder(BitConverter.DoubleToInt64Bits(TotalBuyQty)));
            TotalSellQty = BitConverter.Int64BitsToDouble(IPAddress.HostToNetworkOrder(BitConverter.DoubleToInt64Bits(TotalSellQty)));
            OpenInterest = IPAddress.HostToNetworkOrder(OpenInterest);
            OpenInterestHigh = IPAddress.HostToNetworkOrder(OpenInterestHigh);
            OpenInterestLow = IPAddress.HostToNetworkOrder(OpenInterestLow);
            // The record count is 16-bit, so only its two bytes are exchanged.
            TotalNumOfRec = IPAddress.HostToNetworkOrder(TotalNumOfRec);
            return this;
        }
    }
    #endregion

    #region SUB_SECURITY_MVMT-INTERACTIVE
    //	securitymask
    [Serializable,
    StructLayout(LayoutKind.Sequential, Pack = 4)]
    public struct SUB_SECURITY_MVMT
    {
        /// <summary>
        /// Marshaled offsets are 0, 8 and 16 for the first three doubles, 24 for LastTradedQty,
        /// then 28, 36 and 44 for the remaining doubles, and 52 to 61 for SecTime. OpenInterest is
        /// aligned to 64, so the struct is 68 bytes.
        /// </summary>
        public double TotalBuyQty;//8
        public double TotalSellQty;//8
        public double LastTradedPrice;//8
        public Int32 LastTradedQty;//4
        public double AvgTradePrice;//8
        public double HighPrice;//8
        public double LowPrice;//8
        /// <summary>
        /// The time is ten bytes of text and is not reordered.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 10)]
        public char[] SecTime;//10
        public Int32 OpenInterest;//4
        public SUB_SECURITY_MVMT Twiddle()
        {
            if (!ConstantVariables.InteractiveTwiddle)
                return this;
            TotalBuyQty = BitConverter.Int64BitsToDouble(IPAddress.HostToNetworkOrder(BitConverter.DoubleToInt64Bits(TotalBuyQty)));
            TotalSellQty = BitConverter.Int64BitsToDouble(IPAddress.HostToNetworkOrder(BitConverter.DoubleToInt64Bits(TotalSellQty)));
            LastTradedPrice = BitConverter.Int64BitsToDouble(IPAddress.HostToNetworkOrder(BitConverter.DoubleToInt64Bits(LastTradedPrice)));
            LastTradedQty = IPAddress.HostToNetworkOrder(LastTradedQty);
            AvgTradePrice = BitConverter.Int64BitsToDouble(IPAddress.HostToNetworkOrder(BitConverter.DoubleToInt64Bits(AvgTradePrice)));
            HighPrice = BitConverter.Int64BitsToDouble(IPAddress.HostToNetworkOrder(BitConverter.DoubleToInt64Bits(HighPrice)));
            LowPrice = BitConverter.Int64BitsToDouble(IPAddress.HostToNetworkOrder(BitConverter.DoubleToInt64Bits(LowPrice)));
            OpenInterest = IPAddress.HostToNetworkOrder(OpenInterest);
            return this;

        }
    }
    //securitytimestampreponse
    [Serializable,
    StructLayout(LayoutKind.Sequential, Pack = 4)]
    public struct MS_SECURITY_MVMT_RESP
    {
        /// <summary>
        /// Taking the header as 28 bytes, MsgType is at 28 and NumOfRecords at 30. The array,
        /// aligned to 4, starts at 32 and holds eight 68-byte records.
        /// </summary>
        public INT_RESP_HEADER intRespHeader;//28
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
        public Char[] MsgType;//1
        public Int16 NumOfRecords;//2
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
        public SUB_SECURITY_MVMT[] objSecMvmt;
        public MS_SECURITY_MVMT_RESP Twiddle()
        {
            if (!ConstantVariables.InteractiveTwiddle)
                return this;
            intRespHeader.Twiddle();
            NumOfRecords = IPAddress.HostToNetworkOrder(NumOfRecords);
            // All eight records are reordered whether or not NumOfRecords counts them as filled.
            for (int i = 0; i < objSecMvmt.Length; i++)
                objSecMvmt[i].Twiddle();
            return this;

        }
    }
    #endregion
    #region UTIL_INDEX_VAL_REQ-INTERACTIVE
    //	market index request
    [Serializable,
    StructLayout(LayoutKind.Sequential, Pack = 4)]
    public struct UTIL_INDEX_VAL_REQ
    {
        /// <summary>
        /// One flag byte and a 21-byte index name follow the header, so only the header has byte
        /// order to change.
        /// </summary>
        public INT_REQUEST_HEADER IntReqHeader;
        public char SentFlag;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 21)]
        public char[] IndexName;
        public UTIL_INDEX_VAL_REQ Twiddle()
        {
            if (!ConstantVariables.InteractiveTwiddle)
                return this;
            IntReqHeader.Twiddle();
            return this;
        }
    }
    //	markeindex
    [Serializable,
    StructLayout(LayoutKind.Sequential, Pack = 4)]
    public struct UTIL_INDEX_VAL_RESP
    {
        /// <summary>
        /// Taking the header as 28 bytes, SentFlag is at 28 and IndexVal aligned to 32, for a size
        /// of 36.
        /// </summary>
        public INT_RESP_HEADER IntRespHeader;// this structure is of 28
        public char SentFlag;
        public float IndexVal;
        public UTIL_INDEX_VAL_RESP Twiddle()
        {
            if (!ConstantVariables.InteractiveTwiddle)
                return this;
            IntRespHeader.Twiddle();
            // The float's four bytes are read as an Int32, reversed and turned back into a float.
            // On a little-endian host, 1.0f (bits 3F800000) becomes bits 0000803F.
            IndexVal = BitConverter.ToSingle(BitConverter.GetBytes(IPAddress.NetworkToHostOrder(BitConverter.ToInt32(BitConverter.GetBytes(IndexVal), 0))), 0);
            return this;
        }

    }
    #endregion
    #region ALGO_ORD_CNCL_REQ-INTERACTIVE
    //algo order cancel rq
    [Serializable,
    StructLayout(LayoutKind.Sequential, Pack = 4)]
    public struct ALGO_ORD_CNCL_REQ
    {
        /// <summary>
        /// Two consecutive Int16 fields share a single 4-byte slot, so no padding separates them
        /// from dHandleInstruction.
        /// </summary>
        public INT_REQUEST_HEADER ReqHeader;
        public double fIntOINum;
        public Int32 dOrdQty;
        public Int16 strategyRunning;
        public Int16 iAlgoIdentifier;
        public Int32 dHandleInstruction;
        public double fChildOIBNum;
        public double fMLOrderNum;

        public ALGO_ORD_CNCL_REQ Twiddle()
        {
            if (!ConstantVariables.InteractiveTwiddle)
                return this;
            // The header is reordered first, then every numeric field in declared order. The order
            // itself has no effect, since each swap touches only its own field.
            ReqHeader.Twiddle();
            fIntOINum = BitConverter.Int64BitsToDouble(IPAddress.HostToNetworkOrder(BitConverter.DoubleToInt64Bits(fIntOINum)));
            dOrdQty = IPAddress.HostToNetworkOrder(dOrdQty);
            strategyRunning = IPAddress.HostToNetworkOrder(strategyRunning);
            iAlgoIdentifier = IPAddress.HostToNetworkOrder(iAlgoIdentifier);
            dHandleInstruction = IPAddress.HostToNetworkOrder(dHandleInstruction);
            fChildOIBNum = BitConverter.Int64BitsToDouble(IPAddress.HostToNetworkOrder(BitConverter.DoubleToInt64Bits(fChildOIBNum)));
            fMLOrderNum = BitConverter.Int64BitsToDouble(IPAddress.HostToNetworkOrder(BitConverter.DoubleToInt64Bits(fMLOrderNum)));

            return this;

        }
    }

    #endregion ALGO_ORD_CNCL_REQ-INTERACTIVE
}
