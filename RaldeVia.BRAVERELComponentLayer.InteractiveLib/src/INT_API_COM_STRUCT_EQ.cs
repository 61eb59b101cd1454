/*
 * Defines fixed-layout message structs that pass between CTGUI and BRAVEREL, and converts their
 * multi-byte numeric fields between network (big-endian) byte order and host byte order so that a
 * marshaled buffer can be read or sent. Each method that has fields to convert first checks
 * ConstantVariables.InteractiveTwiddle and leaves the struct untouched when that flag is false.
 * Otherwise it converts any embedded header through the header's own Twiddle, then its own
 * numbers, then each nested record through that record's method. Character fields are left as they
 * are, because under the default ANSI marshaling each character is a single byte. Every swap
 * reverses bytes, so a struct must be converted exactly once, either after unmarshaling or before
 * marshaling; a second call puts the bytes back in their original order.
 */
using RaldeVia.BRAVERELComponentLayer.InteractiveLib.ConstantVariable;
using System;
using System.Net;
using System.Runtime.InteropServices;

namespace RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure
{
    //Parent Header:  INT_CONSOL_MBP_REQ
    //Parent Struct: NONE
    //Direction CTGUI To BRAVEREL
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    public struct INT_CONSOL_MBP_REQ//MBP REQUEST
    {
        //INT_REQUEST_HEADER struct;size is 36 bytes
        public INT_REQUEST_HEADER IntReqHeader;
        //SecId is 12 bytes, ExchId is 6 bytes, MktType is 5 bytes.
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 12)]
        public char[] SecurityId;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)]
        public char[] ExchId;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 5)]
        public char[] MktType;

        /// <summary>
        /// Converts in place and then returns a copy of the struct, so callers can write req =
        /// req.Twiddle(). Only the embedded request header holds multi-byte numbers here; the three
        /// character arrays need no swap.
        /// </summary>
        public INT_CONSOL_MBP_REQ Twiddle()
        {
            // With the flag off, the numeric fields stay in whatever byte order they had when they
            // were received or filled in.
            if(!ConstantVariables.InteractiveTwiddle)
            {
                return this;
            }
            // The call is made on the field itself, not on a copy, so whatever the header's
            // conversion changes stays in this struct.
            IntReqHeader.Twiddle();
            return this;
        }
    }

    //Direction BRAVEREL to CTGUI
    //Parent Header: INT_MBP_BS_RESP
    //Parent Struct: INT_SUB_MBP_BS_RESP
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    public struct INT_MBP_BS_RESP
    {
        //INT_RESP_HEADER struct
        public INT_RESP_HEADER IntRespHeader;
        /// <summary>
        /// These counts are sent in network order like every other number and are swapped in
        /// Twiddle; each side has room for at most 5 records.
        /// </summary>
        public short BuyRec;
        public short SellRec;

        /// <summary>
        /// Exactly 5 records are laid out inline for the buy side, followed by 5 for the sell side.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 5)]
        public INT_SUB_MBP_BS_RESP[] MBPBuyRecords;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 5)]
        public INT_SUB_MBP_BS_RESP[] MBPSellRecords;

        /// <summary>
        /// Converts the header, both counts, and every slot of both record arrays. Slots past
        /// BuyRec or SellRec are swapped as well, so only the counts show which levels hold real
        /// data.
        /// </summary>
        public INT_MBP_BS_RESP Twiddle()
        {
            if (!ConstantVariables.InteractiveTwiddle)
            {
                return this;
            }

            IntRespHeader.Twiddle();
            // Example with a short: the wire bytes 00 05 read on a little-endian host as 0x0500,
            // which is 1280, and NetworkToHostOrder turns that back into 5. On a big-endian host
            // the call returns its input unchanged.
            BuyRec = IPAddress.NetworkToHostOrder(BuyRec);
            SellRec = IPAddress.NetworkToHostOrder(SellRec);
            // The loop runs to the array Length (5 after unmarshaling), not to BuyRec. A null
            // array throws here, so the struct must come from marshaling or have both arrays
            // allocated.
            for (int i = 0; i < MBPBuyRecords.Length; i++)
            {
                // Calling Twiddle through the array index acts on the stored element itself, so
                // the conversion sticks even though the returned copy is discarded.
                MBPBuyRecords[i].Twiddle();
            }
            for (int i = 0; i < MBPSellRecords.Length; i++)
            {
                MBPSellRecords[i].Twiddle();
            }
            return this;
        }
    }

    //Parent Header: INT_MBP_BS_RESP
    //Parent Struct: None
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    public struct INT_SUB_MBP_BS_RESP
    {

        /// <summary>
        /// With Pack = 4, Price sits at offset 0, Qty at 8, NoOfOrd at 12, MbpBuyBackFlg at 16, and
        /// Exchid at 17 to 22, padded to 24 bytes. Five records therefore take 120 bytes per side.
        /// </summary>
        public double Price;
        public int Qty;
        public int NoOfOrd;
        /// <summary>
        /// A single ANSI character is one byte, so neither this flag nor Exchid is touched in
        /// Twiddle.
        /// </summary>
        public char MbpBuyBackFlg;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)]
        public char[] Exchid;
        /// <summary>
        /// Swaps the three numeric fields. They are independent of each other, so their order in
        /// the method does not matter.
        /// </summary>
        public INT_SUB_MBP_BS_RESP Twiddle()
        {
            if (!ConstantVariables.InteractiveTwiddle)
            {
                return this;
            }

            Qty = IPAddress.NetworkToHostOrder(Qty);
            // There is no byte-order overload for double. The value's bits are reinterpreted as a
            // long, reversed, and reinterpreted back, with no numeric conversion. Example: 1.0 has
            // the bits 0x3FF0000000000000; read from the wire on a little-endian host they appear
            // as 0x000000000000F03F, and the reversal restores them.
            Price = BitConverter.Int64BitsToDouble(IPAddress.NetworkToHostOrder(BitConverter.DoubleToInt64Bits(Price)));
            NoOfOrd = IPAddress.NetworkToHostOrder(NoOfOrd);
            return this;
        }
    }

    //Parent Header: INT_MBP_REQ
    //Parent Struct: None
    //Direction:CTGUI to BRAVEREL
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    public struct INT_MBP_REQ // not used in Query Layer
    {
        //INT_REQUEST_HEADER struct;size is 36 bytes
        public INT_REQUEST_HEADER IntReqHeader;
        //SecId is 30 bytes, MktType is 5 bytes
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 30)]
        public char[] SecurityId;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 5)]
        public char[] MktType;

        /// <summary>
        /// Only the header is converted; SecurityId and MktType are character data.
        /// </summary>
        public INT_MBP_REQ Twiddle()
        {
            if (!ConstantVariables.InteractiveTwiddle)
            {
                return this;
            }
            IntReqHeader.Twiddle();
            return this;
        }
    }

    //Parent Header: INT_MBO_REQ
    //Parent Struct: None
    //Direction:CTGUI to BRAVEREL
    //OBSELETE
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    public struct INT_MBO_REQ // not used in Query Layer
    {
        //INT_REQUEST_HEADER struct;size is 36 bytes
        public INT_REQUEST_HEADER IntReqHeader;
        //SecId is 30 bytes, MktType is 5 bytes
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 30)]
        public char[] SecurityId;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 5)]
        public char[] MktType;
        /// <summary>
        /// As with the other request structs, only the embedded header carries numbers that need
        /// swapping.
        /// </summary>
        public INT_MBO_REQ Twiddle()
        {
            if (!ConstantVariables.InteractiveTwiddle)
            {
                return this;
            }
            IntReqHeader.Twiddle();
            return this;
        }
    }

    //Parent Header: BASKET_LTP_REQ
    //Parent Struct: None
    //Direction:CTGUI to BRAVEREL
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    public struct BASKET_LTP_REQ
    {
        //REQUEST_HEADER struct;size is 36 bytes
        public INT_REQUEST_HEADER IntReqHeader;
        /// <summary>
        /// The basket identifier is carried as an 8-byte double and is swapped through its bits
        /// like a price.
        /// </summary>
        public double BasketId;

        public BASKET_LTP_REQ Twiddle()
        {

            if(!ConstantVariables.InteractiveTwiddle)
            {
                return this;
            }

            IntReqHeader.Twiddle();
            // HostToNetworkOrder is used because this request travels toward BRAVEREL. It reverses
            // bytes exactly as NetworkToHostOrder does, so the choice of name records direction
            // only.
            BasketId = BitConverter.Int64BitsToDouble(IPAddress.HostToNetworkOrder(BitConverter.DoubleToInt64Bits(BasketId)));

            return this;
        }
    }

    //Parent Header: BASKET_LTP_RESP_HDR
    //Parent Struct: SUB_BASKET_LTP_RESP
    //Direction:BRAVEREL to CTGUI
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    public struct SUB_BASKET_LTP_RESP
    {
        //size is 20 bytes
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 12)]
        public char[] SecurityId;
        /// <summary>
        /// With Pack = 4, the double follows the 12 characters at offset 12 with no padding, which
        /// gives the 20-byte total.
        /// </summary>
        public double LTP;

        public SUB_BASKET_LTP_RESP Twiddle()
        {
            if (!ConstantVariables.InteractiveTwiddle)
            {
                return this;
            }
            // LTP is the only multi-byte number in the record; SecurityId is single-byte
            // characters.
            LTP = BitConverter.Int64BitsToDouble(IPAddress.NetworkToHostOrder(BitConverter.DoubleToInt64Bits(LTP)));

            return this;
        }
    }

    //Parent Header: BASKET_LTP_RESP_HDR
    //Parent Struct: SUB_BASKET_LTP_RESP
    //Direction:BRAVEREL to CTGUI
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    public struct BASKET_LTP_RESP_HDR
    {
        public INT_RESP_HEADER IntRespHeader;
        // MAX_RECORDS constant is 20
        public int NoOfPackets;

        /// <summary>
        /// Converts the header and the packet count only. This header carries no records itself, so
        /// NoOfPackets is the only number to swap besides the header.
        /// </summary>
        public BASKET_LTP_RESP_HDR Twiddle()
        {
            if (!ConstantVariables.InteractiveTwiddle)
            {
                return this;
            }
            IntRespHeader.Twiddle();
            // NoOfPackets should not exceed 20, the number of slots in BASKET_LTP_RESP.
            NoOfPackets = IPAddress.NetworkToHostOrder(NoOfPackets);
            return this;
        }
    }

    //Parent Header: BASKET_LTP_RESP
    //Parent Struct: None
    //Direction: BRAVEREL to CTGUI
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    public struct BASKET_LTP_RESP
    {
        //INT_RESP_HEADER struct
        public INT_RESP_HEADER IntRespHeader;

        /// <summary>
        /// Twenty records of 20 bytes each are laid out inline, taking 400 bytes between the header
        /// and NoOfRecords. NoOfRecords therefore sits at a fixed offset of the header size plus
        /// 400.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 20)]
        public SUB_BASKET_LTP_RESP[] SubLtpResp;
        public int NoOfRecords;
        /// <summary>
        /// Converts the header, then all 20 record slots, then the record count.
        /// </summary>
        public BASKET_LTP_RESP Twiddle()
        {
            if (!ConstantVariables.InteractiveTwiddle)
            {
                return this;
            }

            IntRespHeader.Twiddle();
            // The short index is ample for 20 slots. Every slot is converted whatever NoOfRecords
            // says, and a null array throws.
            for (short i = 0; i <= SubLtpResp.Length - 1; i++)
            {
                SubLtpResp[i].Twiddle();
            }
            // This field is independent of the records, so swapping it last gives the same result
            // as swapping it first.
            NoOfRecords = IPAddress.NetworkToHostOrder(NoOfRecords);
            return this;
        }
    }

    //Parent Header: BHAV_COPY_SINGLE_SEC_QUERY_REQ
    //Parent Struct: None
    //Direction:CTGUI to BRAVEREL
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    public struct BHAV_COPY_SINGLE_SEC_QUERY_REQ
    {
        //REQUEST_HEADER struct;36 byte size
        public INT_REQUEST_HEADER IntReqHeader;
        //securityid is 12
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 12)]
        public char[] SecurityId;
        //date is 10
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 10)]
        public char[] Date;
        //marketttype is 5
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 5)]
        public char[] MarketType;

        /// <summary>
        /// Only the header is converted; the security id, date, and market type are single-byte
        /// character arrays.
        /// </summary>
        public BHAV_COPY_SINGLE_SEC_QUERY_REQ Twiddle()
        {

            if(!ConstantVariables.InteractiveTwiddle)
            {
                return this;
            }

            IntReqHeader.Twiddle();
            return this;

        }
    }

    //Parent Header: BHAV_COPY_SINGLE_SEC_QUERY_REQ_SIZE
    //Parent Struct: None
    //Direction:CTGUI to BRAVEREL
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    public struct BHAV_COPY_SINGLE_SEC_QUERY_REQ_SIZE
    {
        //SIZE_HEADER struct
        //dll receive string is 5
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 5)]
        public char[] DllRecvStr;
        /// <summary>
        /// There are no numeric fields, so the struct is returned unchanged without consulting the
        /// flag.
        /// </summary>
        public BHAV_COPY_SINGLE_SEC_QUERY_REQ_SIZE Twiddle()
        {
            return this;
        }
    }

    //Parent Header: BHAV_COPY_SINGLE_SEC_QUERY_RESP
    //Parent Struct: None
    //Direction:BRAVEREL to CTGUI
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    public struct BHAV_COPY_SINGLE_SEC_QUERY_RESP
    {
        //INT_RESP_HEADER struct
        public INT_RESP_HEADER intRespHeader;
        //SecurityId is 12
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 12)]
        public char[] SecurityId;
        //DateResp is 10
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 10)]
        public char[] DateResp;
        //MarketType is 5 bytes
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 5)]
        public char[] MarketType;
        public double OpenPrice;
        public double HighPrice;
        public double LowPrice;
        public double ClosingPrice;
        /// <summary>
        /// This is the only 4-byte integer among the doubles. With Pack = 4, TotalTradeValue starts
        /// right after it with no padding.
        /// </summary>
        public int TotalTradeQty;
        public double TotalTradeValue;
        public double PrevClose;
        public double Week52Low;
        public double Week52High;
        public double NetPriceChange;
        //CorpActionIndicator is 4
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
        public char[] CorpActionIndicator;
        //TradeInd is 1
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
        public char[] TradeInd;

        /// <summary>
        /// Converts the header and all ten numeric fields: nine doubles through their 64-bit
        /// patterns and TotalTradeQty as an int. The doubles use HostToNetworkOrder and
        /// NetworkToHostOrder interchangeably, because both reverse the bytes in the same way. The
        /// character arrays are left alone.
        /// </summary>
        public BHAV_COPY_SINGLE_SEC_QUERY_RESP Twiddle()
        {
            if (!ConstantVariables.InteractiveTwiddle)
            {
                return this;
            }
            intRespHeader.Twiddle();
            OpenPrice = BitConverter.Int64BitsToDouble(IPAddress.NetworkToHostOrder(BitConverter.DoubleToInt64Bits(OpenPrice)));
            HighPrice = BitConverter.Int64BitsToDouble(IPAddress.HostToNetworkOrder(BitConverter.DoubleToInt64Bits(HighPrice)));
            LowPrice = BitConverter.Int64BitsToDouble(IPAddress.HostToNetworkOrder(BitConverter.DoubleToInt64Bits(LowPrice)));
            ClosingPrice = BitConverter.Int64BitsToDouble(IPAddress.HostToNetworkOrder(BitConverter.DoubleToInt64Bits(ClosingPrice)));
            // An int swaps its four bytes. For example, 00 00 00 64 read as 0x64000000 on a
            // little-endian host becomes 100.
            TotalTradeQty = IPAddress.NetworkToHostOrder(TotalTradeQty);
            TotalTradeValue = BitConverter.Int64BitsToDouble(IPAddress.HostToNetworkOrder(BitConverter.DoubleToInt64Bits(TotalTradeValue)));
            PrevClose = BitConverter.Int64BitsToDouble(IPAddress.HostToNetworkOrder(BitConverter.DoubleToInt64Bits(PrevClose)));
            Week52Low = BitConverter.Int64BitsToDouble(IPAddress.HostToNetworkOrder(BitConverter.DoubleToInt64Bits(Week52Low)));
            Week52High = BitConverter.Int64BitsToDouble(IPAddress.HostToNetworkOrder(BitConverter.DoubleToInt64Bits(Week52High)));
            NetPriceChange = BitConverter.Int64BitsToDouble(IPAddress.HostToNetworkOrder(BitConverter.DoubleToInt64Bits(NetPriceChange)));

            return this;
        }
    }

    //Parent Header: BHAV_COPY_DRV_SINGLE_SEC_QUERY_RESP
    //Parent Struct: None
    //Direction:BRAVEREL to CTGUI
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    public struct BHAV_COPY_DRV_SINGLE_SEC_QUERY_RESP
    {
        //INT_RESP_HEADER struct
        public INT_RESP_HEADER intRespHeader;
        //SecurityId is 12
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 12)]
        public char[] SecurityId;
        //DateResp is 10
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 10)]
        public char[] DateResp;
        //MarketType is 5 bytes
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 5)]
        public char[] MarketType;
        public double OpenPrice;
        public double HighPrice;
        public double LowPrice;
        public double ClosingPrice;
        public int TotalTradeQty;
        public double TotalTradeValue;
        public double PrevClose;
        public double NetPriceChange;
        //CorpActionIndicator is 4
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
        public char[] CorpActionIndicator;
        //TradeInd is 1
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
        public char[] TradeInd;
        /// <summary>
        /// These two open-interest figures come after the character fields and are swapped like the
        /// prices.
        /// </summary>
        public double DrvOpenInterest;
        public double DrvChangeOpenInterest;

        /// <summary>
        /// Follows the same pattern as the single-security response. It handles the same header and
        /// price fields, minus the 52-week values, plus the two open-interest doubles: ten numeric
        /// fields in all.
        /// </summary>
        public BHAV_COPY_DRV_SINGLE_SEC_QUERY_RESP Twiddle()
        {
            if (!ConstantVariables.InteractiveTwiddle)
            {
                return this;
            }

            intRespHeader.Twiddle();

            OpenPrice = BitConverter.Int64BitsToDouble(IPAddress.NetworkToHostOrder(BitConverter.DoubleToInt64Bits(OpenPrice)));
            HighPrice = BitConverter.Int64BitsToDouble(IPAddress.HostToNetworkOrder(BitConverter.DoubleToInt64Bits(HighPrice)));
            LowPrice = BitConverter.Int64BitsToDouble(IPAddress.HostToNetworkOrder(BitConverter.DoubleToInt64Bits(LowPrice)));
            ClosingPrice = BitConverter.Int64BitsToDouble(IPAddress.HostToNetworkOrder(BitConverter.DoubleToInt64Bits(ClosingPrice)));
            TotalTradeQty = IPAddress.NetworkToHostOrder(TotalTradeQty);
            TotalTradeValue = BitConverter.Int64BitsToDouble(IPAddress.HostToNetworkOrder(BitConverter.DoubleToInt64Bits(TotalTradeValue)));
            PrevClose = BitConverter.Int64BitsToDouble(IPAddress.HostToNetworkOrder(BitConverter.DoubleToInt64Bits(PrevClose)));
            NetPriceChange = BitConverter.Int64BitsToDouble(IPAddress.HostToNetworkOrder(BitConverter.DoubleToInt64Bits(NetPriceChange)));
            DrvOpenInterest = BitConverter.Int64BitsToDouble(IPAddress.HostToNetworkOrder(BitConverter.DoubleToInt64Bits(DrvOpenInterest)));
            DrvChangeOpenInterest = BitConverter.Int64BitsToDouble(IPAddress.HostToNetworkOrder(BitConverter.DoubleToInt64Bits(DrvChangeOpenInterest)));
            return this;
        }
    }

    //Parent Header: QUERY_DETAILS_REQ
    //Parent Struct: none
    //Direction:CTGUI to BRAVEREL
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    public struct QUERY_DETAILS_REQ//IBACOMM_QUERY_DETAIL_REQUEST
    {
        public INT_REQUEST_HEADER IntReqHeader;
        //SecId is 30
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 30)]
        public char[] SecId;
        /// <summary>
        /// Only the header needs swapping; SecId is 30 single-byte characters.
        /// </summary>
        public QUERY_DETAILS_REQ Twiddle()
        {
            if (!ConstantVariables.InteractiveTwiddle)
            {
                return this;
            }

            IntReqHeader.Twiddle();
            return this;
        }
    }

    //Query Response for Equity Commodity Query Detail
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    public struct INT_EQU_QRY_NSM_NSE_RESP
    {
        //INT_RESP_HEADER struct
        public INT_RESP_HEADER intRespHeader;

        //Sector Lowr Band, Circuit Low Band, Lowr Band , Upr Band, Circuit Upr Band ,Txn from Script ,Txn to Script
        //Commodity specific Query detail Response
        public SUB_SEC_COMM_QRY_RESP SubSecEquNSMQryResp;

        //this will correspond to "_SEC_SETCAL_COMM_QRY_REQ
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
        public SUB_SEC_SETCAL_COMM_QRY_RESP[] SubSecSetcalNSMQryResp;
        //SERIES is 2 characters so to accept that much characters it is taken
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
        public char[] Series;
        /// <summary>
        /// This 4-byte float has no byte-order overload and is swapped through its bits in Twiddle.
        /// </summary>
        public float FreezePct;
        //SEcName is 25
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 25)]
        public char[] SecName;
        //ReadmissionDt is 11
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 11)]
        public char[] ReadmissionDt;
        //ExDate is 11
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 11)]
        public char[] ExDate;
        //GeneralMeeting is 1
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
        public char[] GeneralMeeting;
        //IsinCode is 12
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 12)]
        public char[] IsinCode;
        //status is 1
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
        public char[] status;
        //DematFlg is 1
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
        public char[] DematFlg;
        public short Settlement;

        /// <summary>
        /// Converts the header, the nested commodity response, all 3 settlement slots, FreezePct,
        /// and Settlement. The character fields between them are left as they are.
        /// </summary>
        public INT_EQU_QRY_NSM_NSE_RESP Twiddle()
        {
            if (!ConstantVariables.InteractiveTwiddle)
            {
                return this;
            }

            intRespHeader.Twiddle();
            // The nested struct's own Twiddle is called on the field, so whatever it changes stays
            // in this struct.
            SubSecEquNSMQryResp.Twiddle();

            // Runs over all 3 inline slots through the array index, so each element is converted
            // in place. A null array throws here.
            for (short i = 0; i < SubSecSetcalNSMQryResp.Length; i++)
            {
                SubSecSetcalNSMQryResp[i].Twiddle();
            }
            // GetBytes and ToInt32 reinterpret the float's four bytes as an int,
            // NetworkToHostOrder reverses them, and the outer GetBytes and ToSingle turn the
            // result back into a float. Example: 1.0f has the bits 0x3F800000, which arrive on a
            // little-endian host as 0x0000803F and are restored by the reversal.
            FreezePct = BitConverter.ToSingle(BitConverter.GetBytes(IPAddress.NetworkToHostOrder(BitConverter.ToInt32(BitConverter.GetBytes(FreezePct), 0))), 0);
            // The short Int16 overload swaps two bytes. For example, 00 02 read as 512 becomes 2.
            Settlement = IPAddress.NetworkToHostOrder(Settlement);

            return this;

        }
    }

    //Parent Header: ALGO_TRADE_RESPONSE
    //Parent Struct: none
    //Direction:BRAVEREL to CTGUI
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    public struct ALGO_TRADE_RESPONSE
    {
        //INT_RESP_HEADER struct
        public INT_RESP_HEADER IntRespHeader;
        /// <summary>
        /// Both identifiers are carried as 8-byte doubles and are swapped through their bits like
        /// prices.
        /// </summary>
        public double fOINum;
        public double fOrderNumber;
        //tradequantity
        [MarshalAs(UnmanagedType.I4)]
        public int dTradeQuantity;
        //tradeprice
        public double fTradePrice;

        /// <summary>
        /// Unlike Twiddle, this returns nothing and mutates in place. It must be called on a
        /// variable, array element, or field. Called on a value returned by a property or method,
        /// or on a readonly field, it converts a temporary copy and the change is lost.
        /// </summary>
        public void FormatToStructure()
        {
            if (!ConstantVariables.InteractiveTwiddle)
            {
                return;

            }

            // Runs before the body fields, though each field is swapped on its own, so the order
            // is free.
            IntRespHeader.Twiddle();

            //p_order_no
            this.fOINum = BitConverter.Int64BitsToDouble(IPAddress.NetworkToHostOrder(BitConverter.DoubleToInt64Bits(fOINum)));
            //n_ex_order_no
            this.fOrderNumber = BitConverter.Int64BitsToDouble(IPAddress.NetworkToHostOrder(BitConverter.DoubleToInt64Bits(fOrderNumber)));
            //t_trd_qty
            this.dTradeQuantity = IPAddress.NetworkToHostOrder(this.dTradeQuantity);
            //t_trd_price
            this.fTradePrice = BitConverter.Int64BitsToDouble(IPAddress.NetworkToHostOrder(BitConverter.DoubleToInt64Bits(fTradePrice)));

        }

    }

    //Parent Header: ALGO_ORDER_RESPONSE
    //Parent Struct: none
    //Direction:BRAVEREL to CTGUI
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    public struct ALGO_ORDER_RESPONSE
    {
        //INT_RESP_HEADER struct
        public INT_RESP_HEADER IntRespHeader;
        
        /// <summary>
        /// As in the trade response, both identifiers are doubles swapped through their 64-bit
        /// patterns.
        /// </summary>
        public double fOINum;
        public double fOrderNumber;
        //orderquantity

        [MarshalAs(UnmanagedType.I4)]
        public int dOrderQuantity;
        //orderprice
        public double fOrderPrice;
        //ordertype
        public char cOrderType;
        //B/Ss
        public char cOrderSide;
        //AccountNum is 13
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 13)]
        public char[] stAccountNum;
        //HLDID is 13
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 13)]
        public char[] stClientId;
        //entityid is 13
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 13)]
        public char[] stEntityId;
        //mkttype is 6
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)]
        public char[] stMKTType;
        //Settlor is 13
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 13)]
        public char[] stSettlor;
        /// <summary>
        /// The security id is held in 13 single-byte characters, the same width as the account,
        /// client, entity, and settlor fields.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 13)]
        public char[] stSecurityId;
        //sourceflag
        public char cSourceFlag;
        //p_uid
        [MarshalAs(UnmanagedType.I4)]
        public int dUserId;
        //productid

        public char cProductId;
        //remarks is 26
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 26)]
        public char[] stRemark;
        //firsttime
        [MarshalAs(UnmanagedType.I4)]
        public int dEntryTime;
        /// <summary>
        /// This is a 4-byte int swapped alongside dEntryTime in FormatToStructure.
        /// </summary>
        [MarshalAs(UnmanagedType.I4)]
        public int dlastModifiedTime;
        //proclient
        [MarshalAs(UnmanagedType.I2)]
        public short dproCli;
        //settlementtype
        [MarshalAs(UnmanagedType.U2)]
        public short dsettType;
        //reasoncode
        [MarshalAs(UnmanagedType.U2)]
        public short dReasonCode;

        //d2c1flag
        public char cD2C1Flag;
        //orderstatus
        public char cOrderStatus;
        //exchordenum is 26
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 26)]
        public char[] stExchOrdNumber;
        //remainingqty
        [MarshalAs(UnmanagedType.I4)]
        public int dRemainingQty;
        //disqty
        [MarshalAs(UnmanagedType.I4)]
        public int dDisQty;//there is no disqty field in OrderBook
        //discremianing
        [MarshalAs(UnmanagedType.I4)]
        public int dDiscRemaining;
        //ordserialno
        [MarshalAs(UnmanagedType.I4)]
        public int dOrdSerialNum;
        //tradenumber
        [MarshalAs(UnmanagedType.I4)]
        public int dTradeNumber;
        //tradequantity
        [MarshalAs(UnmanagedType.I4)]
        public int dTradeQuantity;
        //tradeprice
        //rate
        public double fTradePrice;
        //qtyfilledtoday
        [MarshalAs(UnmanagedType.I4)]
        public int dQtyFilledToday;
        //trd_serialum
        [MarshalAs(UnmanagedType.I4)]
        public int dTrdSerialnum;
        //avgprice
        public double fAverageTradedPrice;
        //p_trade_no
        [MarshalAs(UnmanagedType.I4)]
        public int dTrdTime;

        /// <summary>
        /// Converts the header and all 21 numeric fields: five doubles through their bits, thirteen
        /// ints, and three shorts. Every single character and every character array is skipped.
        /// </summary>
        public void FormatToStructure()
        {
            if (!ConstantVariables.InteractiveTwiddle)
            {
                return;
            }
            IntRespHeader.Twiddle();

            this.fOINum = BitConverter.Int64BitsToDouble(IPAddress.NetworkToHostOrder(BitConverter.DoubleToInt64Bits(fOINum)));
            this.fOrderNumber = BitConverter.Int64BitsToDouble(IPAddress.NetworkToHostOrder(BitConverter.DoubleToInt64Bits(fOrderNumber)));
            this.dOrderQuantity = IPAddress.NetworkToHostOrder(this.dOrderQuantity);
            this.fOrderPrice = BitConverter.Int64BitsToDouble(IPAddress.NetworkToHostOrder(BitConverter.DoubleToInt64Bits(fOrderPrice)));
            this.dUserId = IPAddress.NetworkToHostOrder(this.dUserId);
            this.dEntryTime = IPAddress.NetworkToHostOrder(this.dEntryTime);
            this.dlastModifiedTime = IPAddress.NetworkToHostOrder(this.dlastModifiedTime);
            // These three fields use the two-byte Int16 overload whatever their MarshalAs
            // attributes say. For example, 00 01 read as 256 on a little-endian host becomes 1.
            this.dproCli = IPAddress.NetworkToHostOrder(this.dproCli);
            this.dsettType = IPAddress.NetworkToHostOrder(this.dsettType);
            this.dReasonCode = IPAddress.NetworkToHostOrder(this.dReasonCode);

            // Each remaining field is swapped on its own, so adding or reordering lines here only
            // requires that every multi-byte field appears exactly once.
            this.dRemainingQty = IPAddress.NetworkToHostOrder(this.dRemainingQty);
            this.dDisQty = IPAddress.NetworkToHostOrder(this.dDisQty);
            this.dDiscRemaining = IPAddress.NetworkToHostOrder(this.dDiscRemaining);
            this.dOrdSerialNum = IPAddress.NetworkToHostOrder(this.dOrdSerialNum);
            this.dTradeNumber = IPAddress.NetworkToHostOrder(this.dTradeNumber);
            this.dTradeQuantity = IPAddress.NetworkToHostOrder(this.dTradeQuantity);
            this.fTradePrice = BitConverter.Int64BitsToDouble(IPAddress.NetworkToHostOrder(BitConverter.DoubleToInt64Bits(fTradePrice)));
            this.fAverageTradedPrice = BitConverter.Int64BitsToDouble(IPAddress.NetworkToHostOrder(BitConverter.DoubleToInt64Bits(fAverageTradedPrice)));
            this.dQtyFilledToday = IPAddress.NetworkToHostOrder(this.dQtyFilledToday);
            this.dTrdSerialnum = IPAddress.NetworkToHostOrder(this.dTrdSerialnum);
            this.dTrdTime = IPAddress.NetworkToHostOrder(this.dTrdTime);

        }

    }
}
