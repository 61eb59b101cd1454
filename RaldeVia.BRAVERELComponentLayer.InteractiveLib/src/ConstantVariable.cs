/*
 * Defines fixed-layout message structures so the interop marshaller can map each one byte-for-byte
 * onto a binary wire record. The records cover order instruction logs, last-traded-price download,
 * connection status, index data, order-trade linking, trade aggregation, active dealers, manual
 * fills, VWAP interval data, security information and system messages. Each struct has a Twiddle
 * method that does nothing unless the shared ConstantVariables.InteractiveTwiddle flag is set.
 * When it is set, Twiddle reverses the byte order of the struct's numeric fields, calls Twiddle on
 * nested headers and record arrays, and returns a copy of itself. Twiddle assigns through this, so
 * it also changes the receiver when called on a variable, field or array element. Applying it
 * twice restores the original bytes, so a value should be twiddled once per direction.
 */
using System;
using System.Net;
using System.Runtime.InteropServices;
using RaldeVia.BRAVERELComponentLayer.InteractiveLib.ConstantVariable;

namespace RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure
{
    #region Order Management Request and Response Structure

    /// <summary>
    /// Fields are laid out in declaration order with at most 4-byte alignment. Under the default
    /// Ansi char set each char array element takes one byte: InstructionId fills bytes 0–7 and the
    /// char arrays run to byte 110. Qty therefore starts at 112 after one pad byte, and Price
    /// follows at 116.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 4), Serializable]
    public struct INT_ORDER_INST_LOG_RESP
    {
        /// <summary>
        /// Carried as a raw 8-byte IEEE value; Twiddle reverses all eight bytes rather than
        /// converting the number.
        /// </summary>
        public double InstructionId;

        /// <summary>
        /// When marshalled, this array must hold exactly 68 elements; an embedded array of another
        /// length makes the marshaller throw. The same rule holds for every ByValArray field below.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 68)]
        public char[] ClientOrderId;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 12)]
        public char[] ClientId;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 10)]
        public char[] Symbol;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 12)]
        public char[] SymbolSecID;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
        public char[] Side;

        public int Qty;

        public double Price;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 7)]
        public char[] OrderType;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)]
        public char[] Exchange;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
        public char[] HandleInstruction;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
        public char[] ExecutionInstruction;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 20)]
        public char[] SendTime;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 15)]
        public char[] Status;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 15)]
        public char[] DealerId;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 255)]
        public char[] DealingInstruction;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
        public char[] CarryForwardFlag;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
        public char[] VWAPType;

        /// <summary>
        /// With the flag off, this returns an unchanged copy. Otherwise only the three numeric
        /// fields are swapped and the char arrays are left as they are. A double is turned into its
        /// 64-bit pattern, reversed as a long and turned back. For example, 1.0 (bits
        /// 0x3FF0000000000000) becomes the pattern 0x000000000000F03F on a little-endian host. On a
        /// big-endian host HostToNetworkOrder leaves values unchanged.
        /// </summary>
        public INT_ORDER_INST_LOG_RESP Twiddle()
        {
            if (!ConstantVariables.InteractiveTwiddle)
                return this;

            InstructionId = BitConverter.Int64BitsToDouble(IPAddress.HostToNetworkOrder(BitConverter.DoubleToInt64Bits(InstructionId)));
            // On a little-endian host a Qty of 1 becomes 16777216 (0x01000000); swapping it again
            // gives 1 back.
            Qty = IPAddress.HostToNetworkOrder(Qty);
            Price = BitConverter.Int64BitsToDouble(IPAddress.HostToNetworkOrder(BitConverter.DoubleToInt64Bits(Price)));
            // Because the fields were assigned through this, a receiver that is a variable is
            // already swapped; the returned copy holds the same value.
            return this;
        }
    }

    /// <summary>
    /// A response header, a one-character message type and a packet count, followed by order
    /// instruction log records.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 4), Serializable]
    public struct INT_ORDER_INST_REPORT_RESP
    {
        public INT_RESP_HEADER RespHeader;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
        public char[] MsgType;

        public short TotPackets;

        /// <summary>
        /// SizeConst 1 means the marshalled form holds exactly one record, whatever TotPackets
        /// says.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
        public INT_ORDER_INST_LOG_RESP[] SubRepRespRecords;

        public INT_ORDER_INST_REPORT_RESP Twiddle()
        {
            if (!ConstantVariables.InteractiveTwiddle)
                return this;

            RespHeader.Twiddle();
            // A short is swapped as two bytes: a TotPackets of 1 becomes 256 on a little-endian
            // host.
            TotPackets = IPAddress.HostToNetworkOrder(TotPackets);

            // SubRepRespRecords must not be null here, or reading Length throws; a
            // default-constructed struct has a null array. Calling Twiddle on an array element
            // swaps that element in place, because array elements are variables, and the returned
            // copy is discarded.
            for (var i = 0; i < SubRepRespRecords.Length; i++)
                SubRepRespRecords[i].Twiddle();

            return this;
        }
    };

    #endregion

    #region Update LTP Structure

    /// <summary>
    /// The only field is text, so both branches return the struct unchanged; Twiddle exists to keep
    /// the same calling pattern as the other structs.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 4), Serializable]
    public struct SUB_MS_LTP_DLOAD_REQ
    {
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 12)]
        public char[] InternalSecID;

        public SUB_MS_LTP_DLOAD_REQ Twiddle()
        {
            if (!ConstantVariables.InteractiveTwiddle)
                return this;

            return this;
        }
    };

    /// <summary>
    /// A request header, a record count and a fixed block of 20 security-id entries.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 4), Serializable]
    public struct MS_LTP_DLOAD_REQ
    {
        public INT_REQUEST_HEADER Header;

        public short NoOfRecs;

        /// <summary>
        /// Twiddle below swaps only the header and NoOfRecs and leaves these entries alone; each
        /// entry holds only characters.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 20)]
        public SUB_MS_LTP_DLOAD_REQ[] SecIDOut;

        public MS_LTP_DLOAD_REQ Twiddle()
        {
            if (!ConstantVariables.InteractiveTwiddle)
                return this;

            Header.Twiddle();
            NoOfRecs = IPAddress.HostToNetworkOrder(NoOfRecs);
            return this;
        }
    };

    #endregion

    #region  Connect Status Request and Response Structure

    /// <summary>
    /// Pack = 1 here, unlike the other structs, so no padding is added around the header field.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1), Serializable]
    public struct CONNECT_STATUS_REQ
    {
        public INT_REQUEST_HEADER intReqHeader;

        public CONNECT_STATUS_REQ Twiddle()
        {
            if (!ConstantVariables.InteractiveTwiddle)
                return this;

            intReqHeader.Twiddle();
            return this;
        }
    };

    /// <summary>
    /// The response header is followed by exactly five connection status entries when marshalled.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 4), Serializable]
    public struct CONNECT_STATUS_RESP
    {
        public INT_RESP_HEADER IntRespHeader;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 5)]
        public CONNECT_STATUS_T[] CStatus;

        public CONNECT_STATUS_RESP Twiddle()
        {
            if (!ConstantVariables.InteractiveTwiddle)
                return this;

            // Only the header is converted; the CStatus entries are passed back as they are.
            IntRespHeader.Twiddle();
            return this;
        }
    };

    #endregion

    #region Index Data Request and Response Structure

    [StructLayout(LayoutKind.Sequential, Pack = 4), Serializable]
    public struct INT_INDEX_DATA_REQ
    {
        public INT_REQUEST_HEADER IntReqHeader;

        /// <summary>
        /// The index name is sent as 21 characters; the request carries no numeric field of its
        /// own.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 21)]
        public char[] IndexName;

        public INT_INDEX_DATA_REQ Twiddle()
        {
            if (!ConstantVariables.InteractiveTwiddle)
                return this;

            IntReqHeader.Twiddle();
            return this;
        }
    };

    [StructLayout(LayoutKind.Sequential, Pack = 4), Serializable]
    public struct INT_INDEX_DATA_RESP
    {
        public INT_RESP_HEADER IntRespHeader;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 21)]
        public char[] IndexName;

        public float IndexVal;

        public float ClosingDiff;

        /// <summary>
        /// Only the header and the two floats need swapping; IndexName is text.
        /// </summary>
        public INT_INDEX_DATA_RESP Twiddle()
        {
            if (!ConstantVariables.InteractiveTwiddle)
                return this;

            IntRespHeader.Twiddle();

            // The float is reinterpreted as a 32-bit int through GetBytes and ToInt32, swapped,
            // and reinterpreted back, so no numeric conversion happens. For example, 1.0f
            // (0x3F800000) becomes the pattern 0x0000803F. NetworkToHostOrder performs the same
            // swap as HostToNetworkOrder, so the direction in the name does not change the result.
            IndexVal = BitConverter.ToSingle(BitConverter.GetBytes(System.Net.IPAddress.NetworkToHostOrder(BitConverter.ToInt32(BitConverter.GetBytes(IndexVal), 0))), 0);

            ClosingDiff = BitConverter.ToSingle(BitConverter.GetBytes(System.Net.IPAddress.NetworkToHostOrder(BitConverter.ToInt32(BitConverter.GetBytes(ClosingDiff), 0))), 0);
            return this;
        }
    };

    #endregion

    #region LINKS ORDER WITH TRADE NUMBER

    /// <summary>
    /// With Pack = 4 and single-byte chars, OrderNumber takes 0–7, TradeNumber 8–11, SerialNum
    /// 12–13 and the two ids 14–37. InternalRefID is padded to offset 40, HandlInst sits at 48 and
    /// SalesTraderId is padded to 52.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 4), Serializable]
    public struct SUB_LINK_ORDER_TRADE
    {
        public double OrderNumber;

        public int TradeNumber;

        public short SerialNum;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 12)]
        public char[] ClientId;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 12)]
        public char[] SecurityId;

        public double InternalRefID;

        public char HandlInst;

        public int SalesTraderId;

        public char LinkOrderTradeFlag;

        public int TradedQty;

        public double Price;

        /// <summary>
        /// Seven numeric fields are swapped; the single-character fields HandlInst and
        /// LinkOrderTradeFlag and the id arrays are left untouched.
        /// </summary>
        public SUB_LINK_ORDER_TRADE Twiddle()
        {
            if (!ConstantVariables.InteractiveTwiddle)
                return this;

            OrderNumber = BitConverter.Int64BitsToDouble(IPAddress.HostToNetworkOrder(BitConverter.DoubleToInt64Bits(OrderNumber)));
            TradeNumber = IPAddress.HostToNetworkOrder(TradeNumber);
            SerialNum = IPAddress.HostToNetworkOrder(SerialNum);
            InternalRefID = BitConverter.Int64BitsToDouble(IPAddress.HostToNetworkOrder(BitConverter.DoubleToInt64Bits(InternalRefID)));
            SalesTraderId = IPAddress.HostToNetworkOrder(SalesTraderId);
            TradedQty = IPAddress.HostToNetworkOrder(TradedQty);
            Price = BitConverter.Int64BitsToDouble(IPAddress.HostToNetworkOrder(BitConverter.DoubleToInt64Bits(Price)));
            return this;
        }
    };

    [StructLayout(LayoutKind.Sequential, Pack = 4), Serializable]
    public struct LINK_ORDER_TRADE_REQ
    {
        public INT_REQUEST_HEADER IntReqHeader;
        public SUB_LINK_ORDER_TRADE LinkReq;

        /// <summary>
        /// The header and the link body are independent fields, so each is swapped in place and
        /// their order does not matter.
        /// </summary>
        public LINK_ORDER_TRADE_REQ Twiddle()
        {
            if (!ConstantVariables.InteractiveTwiddle)
                return this;

            IntReqHeader.Twiddle();
            LinkReq.Twiddle();
            return this;
        }
    };

    [StructLayout(LayoutKind.Sequential, Pack = 4), Serializable]
    public struct LINK_ORDER_TRADE_RESP
    {
        public INT_RESP_HEADER intRespHeader;
        public SUB_LINK_ORDER_TRADE LinkResp;

        /// <summary>
        /// This mirrors the request's Twiddle with a response header in place of the request
        /// header.
        /// </summary>
        public LINK_ORDER_TRADE_RESP Twiddle()
        {
            if (!ConstantVariables.InteractiveTwiddle)
                return this;

            intRespHeader.Twiddle();
            LinkResp.Twiddle();
            return this;
        }
    }
    #endregion

    #region BLOCK TRADE STRUCTURE

    /// <summary>
    /// A request header followed by a double reference id and an int; both numbers are byte-swapped
    /// by Twiddle.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 4), Serializable]
    public struct TRADE_AGGREGATION_REQ
    {
        public INT_REQUEST_HEADER IntReqHeader;
        public double InternalRefID;
        public int SchTime;

        public TRADE_AGGREGATION_REQ Twiddle()
        {
            if (!ConstantVariables.InteractiveTwiddle)
                return this;

            IntReqHeader.Twiddle();
            InternalRefID = BitConverter.Int64BitsToDouble(IPAddress.HostToNetworkOrder(BitConverter.DoubleToInt64Bits(InternalRefID)));
            SchTime = IPAddress.HostToNetworkOrder(SchTime);
            return this;
        }
    };

    /// <summary>
    /// The same layout as TRADE_AGGREGATION_REQ with a response header, and it is swapped field for
    /// field the same way.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 4), Serializable]
    public struct TRADE_AGGREGATION_TYPE_RESP
    {
        public INT_RESP_HEADER IntRespHeader;
        public double InternalRefID;
        public int SchTime;

        public TRADE_AGGREGATION_TYPE_RESP Twiddle()
        {
            if (!ConstantVariables.InteractiveTwiddle)
                return this;

            IntRespHeader.Twiddle();
            InternalRefID = BitConverter.Int64BitsToDouble(IPAddress.HostToNetworkOrder(BitConverter.DoubleToInt64Bits(InternalRefID)));
            SchTime = IPAddress.HostToNetworkOrder(SchTime);
            return this;
        }
    };

    #endregion

    #region  Active Dealers List Request and Response Structure

    /// <summary>
    /// Eight characters followed by an int; with single-byte chars DealerId lands at offset 8
    /// without padding.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 4), Serializable]
    public struct SEGMENT_STATUS
    {
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
        public char[] SegmentString;

        public int DealerId;

        public SEGMENT_STATUS Twiddle()
        {
            if (!ConstantVariables.InteractiveTwiddle)
                return this;

            DealerId = IPAddress.HostToNetworkOrder(DealerId);
            return this;
        }
    };

    [StructLayout(LayoutKind.Sequential, Pack = 4), Serializable]
    public struct INT_ACTIVE_DEALERS_LIST_RESP
    {
        public INT_RESP_HEADER IntRespHeader;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
        public char[] MsgType;

        /// <summary>
        /// Marshalled as exactly 25 entries; Twiddle swaps each one.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 25)]
        public SEGMENT_STATUS[] SegmentStatus;

        public INT_ACTIVE_DEALERS_LIST_RESP Twiddle()
        {
            if (!ConstantVariables.InteractiveTwiddle)
                return this;

            IntRespHeader.Twiddle();

            // Every array element is visited, so SegmentStatus must not be null; each element is
            // swapped in place.
            for (var i = 0; i < SegmentStatus.Length; i++)
                SegmentStatus[i].Twiddle();

            return this;
        }
    };

    #endregion

    #region MANUAL FILL STRUCTURE


    /// <summary>
    /// Quantities and prices come in pairs for two exchanges, followed by text ids and one double
    /// reference id.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 4), Serializable]
    public struct INT_MANUAL_FILL_REQ
    {
        public INT_REQUEST_HEADER IntReqHeader;

        public int BSE_QTY;

        public double BSE_PRICE;

        public int NSE_QTY;

        public double NSE_PRICE;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 12)]
        public char[] Security_Id;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 12)]
        public char[] Entity_Id;

        public double OI_Reference_Id;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 12)]
        public char[] Settler;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 12)]
        public char[] ClientId;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)]
        public char[] exchid;

        public INT_MANUAL_FILL_REQ Twiddle()
        {
            if (!ConstantVariables.InteractiveTwiddle)
                return this;

            IntReqHeader.Twiddle();
            BSE_QTY = IPAddress.HostToNetworkOrder(BSE_QTY);
            // The prices and reference id use NetworkToHostOrder while the quantities use
            // HostToNetworkOrder; both perform the same byte reversal, so all five numeric fields
            // are reversed alike.
            BSE_PRICE = BitConverter.Int64BitsToDouble(IPAddress.NetworkToHostOrder(BitConverter.DoubleToInt64Bits(BSE_PRICE)));
            NSE_QTY = IPAddress.HostToNetworkOrder(NSE_QTY);
            NSE_PRICE = BitConverter.Int64BitsToDouble(IPAddress.NetworkToHostOrder(BitConverter.DoubleToInt64Bits(NSE_PRICE)));
            OI_Reference_Id = BitConverter.Int64BitsToDouble(IPAddress.NetworkToHostOrder(BitConverter.DoubleToInt64Bits(OI_Reference_Id)));
            return this;
        }
    };

    #endregion

    #region VWAP GET INTERVAL DATA STRUCTURE

    /// <summary>
    /// A response header, a one-character type and a record count, followed by ten VWAP interval
    /// records.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 4), Serializable]
    public struct INT_VWAP_OIB_DLOAD_DATA_RESP
    {
        public INT_RESP_HEADER IntRespHeader;

        public char MsgType;

        public short NumOfRecords;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 10)]
        public SUB_VWAP_OI_RESP_DATA[] sOIResp;

        public INT_VWAP_OIB_DLOAD_DATA_RESP Twiddle()
        {
            if (!ConstantVariables.InteractiveTwiddle)
                return this;

            IntRespHeader.Twiddle();
            // The count is swapped as two bytes, but the loop below does not use it.
            NumOfRecords = IPAddress.NetworkToHostOrder(NumOfRecords);

            // The loop covers every array element (ten when marshalled), not just the first
            // NumOfRecords. The array must not be null.
            for (var i = 0; i < sOIResp.Length; i++)
                sOIResp[i].Twiddle();

            return this;
        }
    }

    /// <summary>
    /// All five values, including the two volume fields, are doubles on the wire and are swapped as
    /// 64-bit patterns.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 4), Serializable]
    public struct SUB_VWAP_OI_RESP_DATA
    {
        public double dIntOINum;

        public double iNseIncrVol;

        public double dNseIncrVWAvgPrice;

        public double iBseIncrVol;

        public double dBseIncrVWAvgPrice;

        public SUB_VWAP_OI_RESP_DATA Twiddle()
        {
            if (!ConstantVariables.InteractiveTwiddle)
                return this;

            dIntOINum = BitConverter.Int64BitsToDouble(IPAddress.NetworkToHostOrder(BitConverter.DoubleToInt64Bits(dIntOINum)));
            iNseIncrVol = BitConverter.Int64BitsToDouble(IPAddress.NetworkToHostOrder(BitConverter.DoubleToInt64Bits(iNseIncrVol)));
            dNseIncrVWAvgPrice = BitConverter.Int64BitsToDouble(IPAddress.NetworkToHostOrder(BitConverter.DoubleToInt64Bits(dNseIncrVWAvgPrice)));
            iBseIncrVol = BitConverter.Int64BitsToDouble(IPAddress.NetworkToHostOrder(BitConverter.DoubleToInt64Bits(iBseIncrVol)));
            dBseIncrVWAvgPrice = BitConverter.Int64BitsToDouble(IPAddress.NetworkToHostOrder(BitConverter.DoubleToInt64Bits(dBseIncrVWAvgPrice)));
            return this;
        }
    }

    #endregion

    #region GET SECURITY INFORMATION STRUCTURE

    /// <summary>
    /// Only the header has numbers; the security id, exchange id and market type are fixed-size
    /// text.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 4), Serializable]
    public struct INT_SECINFO_REQ
    {
        public INT_REQUEST_HEADER ReqHeader;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 30)]
        public char[] SecurityId;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
        public char[] exchid;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 5)]
        public char[] MktType;

        public INT_SECINFO_REQ Twiddle()
        {
            if (!ConstantVariables.InteractiveTwiddle)
                return this;

            ReqHeader.Twiddle();
            return this;
        }
    }

    /// <summary>
    /// Dates and descriptive fields are fixed-size text. TickSize is a 4-byte float and the four
    /// prices are 8-byte doubles.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 4), Serializable]
    public struct INT_SECINFO_RESP
    {
        public INT_RESP_HEADER IntRespHdr;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 30)]
        public char[] SecurityId;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 11)]
        public char[] ExpulsionDate;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 11)]
        public char[] NoDelvStartDate;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 11)]
        public char[] NoDelvEndDate;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 11)]
        public char[] BkClozStartDate;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 11)]
        public char[] BkClozEndDate;

        public float TickSize;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 11)]
        public char[] RecordDate;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 30)]
        public char[] CreditRating;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
        public char[] BseGroup;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 25)]
        public char[] Remarks;

        public double OpeningPrice;

        public double ClosingPrice;

        public double fiftyTwoHigh;

        public double FiftyTwoLow;

        public INT_SECINFO_RESP Twiddle()
        {
            if (!ConstantVariables.InteractiveTwiddle)
                return this;

            IntRespHdr.Twiddle();

            // TickSize is swapped as four bytes through the int reinterpretation; the doubles
            // below are swapped as eight bytes.
            TickSize = BitConverter.ToSingle(BitConverter.GetBytes(System.Net.IPAddress.NetworkToHostOrder(BitConverter.ToInt32(BitConverter.GetBytes(TickSize), 0))), 0);
            OpeningPrice = BitConverter.Int64BitsToDouble(System.Net.IPAddress.NetworkToHostOrder(BitConverter.DoubleToInt64Bits(OpeningPrice)));
            ClosingPrice = BitConverter.Int64BitsToDouble(System.Net.IPAddress.NetworkToHostOrder(BitConverter.DoubleToInt64Bits(ClosingPrice)));
            fiftyTwoHigh = BitConverter.Int64BitsToDouble(System.Net.IPAddress.NetworkToHostOrder(BitConverter.DoubleToInt64Bits(fiftyTwoHigh)));
            FiftyTwoLow = BitConverter.Int64BitsToDouble(System.Net.IPAddress.NetworkToHostOrder(BitConverter.DoubleToInt64Bits(FiftyTwoLow)));
            return this;
        }
    }

    #endregion

    #region System Message Update Response Structure

    /// <summary>
    /// There is no StructLayout attribute here, so the C# default sequential layout with default
    /// packing applies instead of Pack = 4, and the struct is not marked Serializable.
    /// </summary>
    public struct SUB_SYS_MSG_UPD_REC
    {

        public Int32 Transcode;

        /// <summary>
        /// The free-text message is sent as 400 characters.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 400)]
        public char[] GeneralMsg;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 30)]
        public char[] Custodian_Id;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 12)]
        public char[] Security_Id;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 12)]
        public char[] Client_Id;

        public SUB_SYS_MSG_UPD_REC Twiddle()
        {
            if (!ConstantVariables.InteractiveTwiddle)
                return this;

            // Transcode is the only numeric field, so it is the only one swapped.
            Transcode = IPAddress.HostToNetworkOrder(Transcode);

            return this;
        }
    }

    /// <summary>
    /// Like SUB_SYS_MSG_UPD_REC, this struct has no StructLayout or Serializable attribute and uses
    /// the default sequential layout.
    /// </summary>
    public struct INT_SYS_MSG_UPD_RESP
    {
        public INT_RESP_HEADER IntRespHeader;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
        public char[] MsgType;

        public SUB_SYS_MSG_UPD_REC SubSystemMsg;

        public INT_TIMESTAMP SysMsgTimeDate;

        public INT_SYS_MSG_UPD_RESP Twiddle()
        {
            if (!ConstantVariables.InteractiveTwiddle)
                return this;

            // The header and SubSystemMsg are fields of this struct, so each is swapped in place
            // here. SysMsgTimeDate holds only chars and needs no conversion.
            IntRespHeader.Twiddle();
            SubSystemMsg.Twiddle();

            return this;
        }
    }

    #endregion
}
