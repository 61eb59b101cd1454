/*
 * Defines fixed-layout structs for overdraft view and update, client validation and order book
 * query messages, each mirroring a byte layout that is exchanged with the other side of a link
 * through the runtime marshaler. Char arrays and strings keep a fixed width so every field stays
 * at a known offset. Each struct's Twiddle method reverses the byte order of its numeric fields,
 * either directly or by calling Twiddle on nested headers and records, and does nothing when
 * ConstantVariables.InteractiveTwiddle is false. Twiddle changes the struct in place and also
 * returns the changed copy; because the swap undoes itself, a second call restores the original
 * values.
 */
using System;
using System.Runtime.InteropServices;
using RaldeVia.BRAVERELComponentLayer.InteractiveLib.ConstantVariable;

namespace RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure
{
    #region 801 OD_VIEW_RESP
    /// <summary>
    /// Sequential layout with Pack = 4 lets doubles sit on four-byte boundaries. The struct's
    /// default Ansi charset marshals each char as one byte, so the layout is: ClientId at 0–11,
    /// Exchange at 12–17, ClientSegment at 18, one pad byte at 19, f_DlrODUtilized at 20–27,
    /// f_DlrODLimit at 28–35, the int at 36–39, f_ClientMargin at 40–47, f_ClientM2M at 48–55 and
    /// i_DlrPctUtilized at 56–59, giving 60 bytes.
    /// </summary>
    [Serializable, StructLayout(LayoutKind.Sequential, Pack = 4)]
    public struct SUB_OD_VIEW_RESP
    {
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 12)]
        public char[] c_ClientId;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)]
        public char[] c_Exchange;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
        public char[] c_ClientSegment;
        public double f_DlrODUtilized;
        public double f_DlrODLimit;
        public int i_PctODUtilizzed;
        public double f_ClientMargin;
        public double f_ClientM2M;
        public int i_DlrPctUtilized;
        /// <summary>
        /// Only the numeric fields are swapped; the char arrays are single bytes and have no byte
        /// order.
        /// </summary>
        public SUB_OD_VIEW_RESP Twiddle()
        {
            // When the flag is off, the bytes are left as they came and the unchanged struct is
            // returned.
            if (!ConstantVariables.InteractiveTwiddle)
                return this;

            // IPAddress has no double overload, so the double's bits are read as a long, the eight
            // bytes are reversed, and the result is read back as a double. On a little-endian
            // host, 1.0 (bits 0x3FF0000000000000) arrives as 0x000000000000F03F and is turned back
            // into 0x3FF0000000000000.
            f_DlrODUtilized = BitConverter.Int64BitsToDouble(System.Net.IPAddress.NetworkToHostOrder(BitConverter.DoubleToInt64Bits(f_DlrODUtilized)));
            f_DlrODLimit = BitConverter.Int64BitsToDouble(System.Net.IPAddress.NetworkToHostOrder(BitConverter.DoubleToInt64Bits(f_DlrODLimit)));
            // On a little-endian host, the four bytes 00 00 00 01 read as 16777216 become 1; on a
            // big-endian host the call leaves the value unchanged.
            i_PctODUtilizzed = System.Net.IPAddress.NetworkToHostOrder(i_PctODUtilizzed);
            f_ClientMargin = BitConverter.Int64BitsToDouble(System.Net.IPAddress.NetworkToHostOrder(BitConverter.DoubleToInt64Bits(f_ClientMargin)));
            f_ClientM2M = BitConverter.Int64BitsToDouble(System.Net.IPAddress.NetworkToHostOrder(BitConverter.DoubleToInt64Bits(f_ClientM2M)));
            i_DlrPctUtilized = System.Net.IPAddress.NetworkToHostOrder(i_DlrPctUtilized);

            // Returns a copy of the swapped struct; the instance Twiddle was called on has been
            // changed as well.
            return this;
        }
    }
    #endregion

    /// <summary>
    /// Response that carries a header, a one-byte message type, a packet count and an inline block
    /// of exactly four overdraft records.
    /// </summary>
    [Serializable, StructLayout(LayoutKind.Sequential, Pack = 4)]
    public struct INT_OD_VIEW_RESP
    {
        public INT_RESP_HEADER IntRespHeader;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
        public char[] c_MsgType;
        public short i_NoOfPackets;
        /// <summary>
        /// ByValArray of structs puts four records inline in the layout; when marshaling to
        /// unmanaged memory, the managed array's length must match SizeConst.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
        public SUB_OD_VIEW_RESP[] SubODViewResp;
        public INT_OD_VIEW_RESP Twiddle()
        {
            if (!ConstantVariables.InteractiveTwiddle)
                return this;

            IntRespHeader.Twiddle();
            i_NoOfPackets = System.Net.IPAddress.NetworkToHostOrder(i_NoOfPackets);
            // The loop runs over the array's length rather than i_NoOfPackets, so every slot is
            // swapped, including slots beyond the packet count.
            for (int i = 0; i < SubODViewResp.Length; i++)
            {
                // Indexing an array element of struct type gives the element itself, so this call
                // changes the stored record, and the returned copy is not needed.
                SubODViewResp[i].Twiddle();
            }
            return this;
        }
    }

    #region 803 OD_UPDATE_REQ
    /// <summary>
    /// Request that carries a client, a segment, two short percentages, an overdraft amount and an
    /// exchange code after the request header. The marshaler inserts padding before the shorts and
    /// before the double to meet their alignment.
    /// </summary>
    [Serializable, StructLayout(LayoutKind.Sequential, Pack = 4)]
    public struct INT_OD_UPDATE_REQ
    {
        public INT_REQUEST_HEADER IntReqHeader;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 12)]
        public char[] c_ClientId;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
        public char[] c_ClientSegment;
        public short i_MarginPct;
        public short i_M2MPct;
        public double f_OverdraftValue;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)]
        public char[] c_Exchange;

        public INT_OD_UPDATE_REQ Twiddle()
        {
            if (!ConstantVariables.InteractiveTwiddle)
                return this;

            // HostToNetworkOrder and NetworkToHostOrder reverse the bytes in the same way, so
            // using both within this method gives the same result as using either one.
            i_MarginPct = System.Net.IPAddress.HostToNetworkOrder(i_MarginPct);
            i_M2MPct = System.Net.IPAddress.HostToNetworkOrder(i_M2MPct);
            f_OverdraftValue = BitConverter.Int64BitsToDouble(System.Net.IPAddress.NetworkToHostOrder(BitConverter.DoubleToInt64Bits(f_OverdraftValue)));
            // The fields are independent, so the header can be swapped after the body without
            // changing the result.
            IntReqHeader.Twiddle();

            return this;
        }
    }
    #endregion

    #region 804 OD_UPDATE_RESP
    /// <summary>
    /// Update result with a client id, a one-byte flag and a 100-byte message text. All are
    /// single-byte data, so only the header needs swapping.
    /// </summary>
    [Serializable, StructLayout(LayoutKind.Sequential, Pack = 4)]
    public struct INT_OD_UPDATE_RESP
    {
        public INT_RESP_HEADER IntRespHeader;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 12)]
        public char[] c_ClientId;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
        public char[] c_SucessFailFlag;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 100)]
        public char[] c_Message;

        public INT_OD_UPDATE_RESP Twiddle()
        {
            if (!ConstantVariables.InteractiveTwiddle)
                return this;

            IntRespHeader.Twiddle();

            return this;
        }
    }
    #endregion

    #region 1621 CLIENT_VALIDATE_REQ
    /// <summary>
    /// Validation request made of an entity header followed only by char arrays, so Twiddle only
    /// swaps the header.
    /// </summary>
    [Serializable, StructLayout(LayoutKind.Sequential, Pack = 4)]
    public struct CLIENT_VALIDATE_REQ
    {
        public ENTITY_HEADER_REQ EntryHeadreReq;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
        public char[] em_entity_type;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
        public char[] entity_status;
        /// <summary>
        /// This field is a char array marked ByValArray, like the other char array fields.
        /// The layout expects five bytes at this point.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 5)]
        public char[] ClientType;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 12)]
        public char[] GlobalEntityId;

        public CLIENT_VALIDATE_REQ Twiddle()
        {
            if (!ConstantVariables.InteractiveTwiddle)
                return this;

            EntryHeadreReq.Twiddle();

            return this;
        }
    }
    #endregion

    #region 1622 CLIENT_VALIDATE_RESP
    [Serializable, StructLayout(LayoutKind.Sequential, Pack = 4)]
    public struct CLIENT_VALIDATE_RESP
    {
        /// <summary>
        /// This field has no access modifier, so it is private, but the marshaler still lays it out
        /// and fills it, and Twiddle swaps it.
        /// </summary>
        INT_RESP_HEADER IntRespHeader;
        /// <summary>
        /// ByValTStr keeps a fixed 12-byte slot whose count includes the terminating null, so at
        /// most 11 characters are sent, and a received value is read up to its first null byte.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 12)]
        public string EntityId;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 40)]
        public string EntityName;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 30)]
        public string VerificationCode;

        public CLIENT_VALIDATE_RESP Twiddle()
        {
            if (!ConstantVariables.InteractiveTwiddle)
                return this;

            IntRespHeader.Twiddle();

            return this;
        }
    }
    #endregion

    #region 501 ORDER QUERY
    /// <summary>
    /// Order query request: a header, a four-byte segment code, twenty bytes of char filters, then
    /// the order number and a short filter. Counting from ExchSeg, the chars end at byte 24, so the
    /// double follows with no padding.
    /// </summary>
    [Serializable, StructLayout(LayoutKind.Sequential, Pack = 4)]
    public struct INT_D2C1_QUERY_REQ
    {
        public INT_REQUEST_HEADER IntReqHeader;
        public int ExchSeg;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
        public char[] BookType;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
        public char[] OrderStat;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 12)]
        public char[] ClientId;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
        public char[] OrderType;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
        public char[] c_SourceFlag;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
        public char[] c_ProductId;
        public double OrderNo;
        /// <summary>
        /// Trailing short that ends the layout; a struct without it is two bytes smaller before
        /// padding, so the two layouts cannot be swapped for each other.
        /// </summary>
        public short OrderTypeFilter;

        #region Twiddle Method 
        public INT_D2C1_QUERY_REQ Twiddle()
        {
            if (!ConstantVariables.InteractiveTwiddle)
                return this;

            IntReqHeader.Twiddle();
            ExchSeg = System.Net.IPAddress.HostToNetworkOrder(ExchSeg);
            OrderNo = BitConverter.Int64BitsToDouble(System.Net.IPAddress.HostToNetworkOrder(BitConverter.DoubleToInt64Bits(OrderNo)));
            OrderTypeFilter = System.Net.IPAddress.HostToNetworkOrder(OrderTypeFilter);
            return this;
        }
        #endregion
    }

    /// <summary>
    /// Same fields and swaps as INT_D2C1_QUERY_REQ, except that it ends at OrderNo and has no
    /// OrderTypeFilter.
    /// </summary>
    [Serializable, StructLayout(LayoutKind.Sequential, Pack = 4)]
    public struct INT_D2C1_QUERY_REQ_OLD
    {
        public INT_REQUEST_HEADER IntReqHeader;
        public int ExchSeg;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
        public char[] BookType;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
        public char[] OrderStat;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 12)]
        public char[] ClientId;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
        public char[] OrderType;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
        public char[] c_SourceFlag;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
        public char[] c_ProductId;
        public double OrderNo;

        #region Twiddle Method 
        public INT_D2C1_QUERY_REQ_OLD Twiddle()
        {
            if (!ConstantVariables.InteractiveTwiddle)
                return this;

            IntReqHeader.Twiddle();
            ExchSeg = System.Net.IPAddress.HostToNetworkOrder(ExchSeg);
            OrderNo = BitConverter.Int64BitsToDouble(System.Net.IPAddress.HostToNetworkOrder(BitConverter.DoubleToInt64Bits(OrderNo)));
            return this;
        }
        #endregion
    }

    /// <summary>
    /// One order book row. Twenty numeric fields (doubles, ints and shorts) are spread between
    /// fixed-width char fields, so the marshaler inserts padding before numbers that follow an odd
    /// run of chars, such as LegNo after the six-byte ExcgId.
    /// </summary>
    [Serializable, StructLayout(LayoutKind.Sequential, Pack = 4)]
    public struct SUB_ORD_MOD_CAN_QRY_RESP
    {
        public double IntOrderNo;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)]
        public char[] ExcgId;
        public short LegNo;
        public double Price;
        public int Qty;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
        public char[] BookType;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 5)]
        public char[] MktType;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 12)]
        public char[] ClientId;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 20)]
        public char[] OrdTrdDateTime;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 12)]
        public char[] SecurityId;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
        public char[] BuySellInd;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
        public char[] status;
        public int QtyRemaining;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
        public char[] OrderType;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 20)]
        public char[] GTDayDate;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 12)]
        public char[] Settlor;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
        public char[] OpenCloseFlg;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
        public char[] CoverUncoverFlg;
        public int MFQty;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 24)]
        public char[] Remarks;
        public double TriggerPrice;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
        public char[] AON_MF;
        public int DiscQty;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
        public char[] DQFlag;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
        public char[] MINFillFlg;
        public int QtyDiscRem;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 7)]
        public char[] CBrokerCode;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
        public char[] ProCLi;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 12)]
        public char[] Acccode;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 12)]
        public char[] EntityId;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
        public char[] ParticipantType;
        public int QtyFilledToday;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
        public char[] StopLossFlag;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
        public char[] MKTFlag;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
        public char[] MITFlag;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)]
        public char[] Instrument;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 12)]
        public char[] Symbol;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 20)]
        public char[] ExpiryDate;
        public double strikeprice;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
        public char[] OptionType;
        public short SerialNo;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 25)]
        public char[] ExchOrdTrdNo;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
        public char[] SourceFlg;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
        public char[] ProductID;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
        public char[] OrderSessionType;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
        public char[] SecSeriesInd;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 12)]
        public char[] ExchClientId;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)]
        public char[] CAClientType;
        public short ClientSettlemenType;
        public short MultiplierFactor;
        public double Leg2Price;
        public double TrailPrice;
        public double TrailAmt;
        public double BookProfit;
        public short ATOrderType;
        public double TrailingOrderRefID;
        /// <summary>
        /// A lone char with the default Ansi charset marshals as a single byte.
        /// </summary>
        public char TrlAtMktFlag;


        /// <summary>
        /// Every one of the twenty numeric fields is swapped. The order of the statements does not
        /// matter, because each line touches only its own field.
        /// </summary>
        public SUB_ORD_MOD_CAN_QRY_RESP Twiddle()
        {
            if (!ConstantVariables.InteractiveTwiddle)
                return this;

            IntOrderNo = BitConverter.Int64BitsToDouble(System.Net.IPAddress.NetworkToHostOrder(BitConverter.DoubleToInt64Bits(IntOrderNo)));
            Price = BitConverter.Int64BitsToDouble(System.Net.IPAddress.NetworkToHostOrder(BitConverter.DoubleToInt64Bits(Price)));
            TriggerPrice = BitConverter.Int64BitsToDouble(System.Net.IPAddress.NetworkToHostOrder(BitConverter.DoubleToInt64Bits(TriggerPrice)));
            strikeprice = BitConverter.Int64BitsToDouble(System.Net.IPAddress.NetworkToHostOrder(BitConverter.DoubleToInt64Bits(strikeprice)));

            LegNo = System.Net.IPAddress.NetworkToHostOrder(LegNo);
            Qty = System.Net.IPAddress.NetworkToHostOrder(Qty);
            QtyRemaining = System.Net.IPAddress.NetworkToHostOrder(QtyRemaining);
            MFQty = System.Net.IPAddress.NetworkToHostOrder(MFQty);
            DiscQty = System.Net.IPAddress.NetworkToHostOrder(DiscQty);
            QtyDiscRem = System.Net.IPAddress.NetworkToHostOrder(QtyDiscRem);
            QtyFilledToday = System.Net.IPAddress.NetworkToHostOrder(QtyFilledToday);
            SerialNo = System.Net.IPAddress.NetworkToHostOrder(SerialNo);
            ClientSettlemenType = System.Net.IPAddress.NetworkToHostOrder(ClientSettlemenType);
            MultiplierFactor = System.Net.IPAddress.NetworkToHostOrder(MultiplierFactor);
            Leg2Price = BitConverter.Int64BitsToDouble(System.Net.IPAddress.NetworkToHostOrder(BitConverter.DoubleToInt64Bits(Leg2Price)));
            TrailPrice = BitConverter.Int64BitsToDouble(System.Net.IPAddress.NetworkToHostOrder(BitConverter.DoubleToInt64Bits(TrailPrice)));
            TrailAmt = BitConverter.Int64BitsToDouble(System.Net.IPAddress.NetworkToHostOrder(BitConverter.DoubleToInt64Bits(TrailAmt)));
            BookProfit = BitConverter.Int64BitsToDouble(System.Net.IPAddress.NetworkToHostOrder(BitConverter.DoubleToInt64Bits(BookProfit)));
            ATOrderType = System.Net.IPAddress.NetworkToHostOrder(ATOrderType);
            TrailingOrderRefID = BitConverter.Int64BitsToDouble(System.Net.IPAddress.NetworkToHostOrder(BitConverter.DoubleToInt64Bits(TrailingOrderRefID)));

            return this;
        }
    }


    #endregion

    #region 502 ORDER BOOK RESPONSE

    /// <summary>
    /// Order book response that carries one inline row, not an array, along with a one-byte message
    /// type and a record count.
    /// </summary>
    [Serializable, StructLayout(LayoutKind.Sequential, Pack = 4)]
    public struct INT_ORD_MOD_CAN_QRY_RESP
    {
        public INT_RESP_HEADER IntRespHeader;
        public char MsgType;
        /// <summary>
        /// TotRecords is swapped, but only the single SubRespRecords row is present in this layout,
        /// whatever count it holds.
        /// </summary>
        public short TotRecords;
        public SUB_ORD_MOD_CAN_QRY_RESP SubRespRecords;

        public INT_ORD_MOD_CAN_QRY_RESP Twiddle()
        {
            if (!ConstantVariables.InteractiveTwiddle)
                return this;

            IntRespHeader.Twiddle();
            TotRecords = System.Net.IPAddress.NetworkToHostOrder(TotRecords);
            // Calling Twiddle on a struct field changes that field in place, so the row is swapped
            // inside this struct, which is then returned.
            SubRespRecords.Twiddle();
            return this;
        }
    }


    #endregion

}
