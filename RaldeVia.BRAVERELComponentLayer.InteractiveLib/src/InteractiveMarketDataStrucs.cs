/*
 * Fixed-layout messages for a market-data streamer: a login, single, spread and bulk token
 * registration requests, bulk market-watch requests, and bulk last-traded-price replies for single
 * and spread instruments. Every Twiddle is gated by the shared
 * ConstantVariables.InteractiveTwiddle flag. Request types reorder integers with
 * HostToNetworkOrder and reply types with NetworkToHostOrder, which reverse bytes identically on a
 * little-endian host. Container messages reorder their header and count first, then call Twiddle
 * on each array element by index, which changes the element inside the shared array. Character
 * data and single char fields are never reordered.
 */
using System;
using System.Net;
using System.Runtime.InteropServices;
using RaldeVia.BRAVERELComponentLayer.InteractiveLib.ConstantVariable;

namespace RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure
{
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    public struct BROADCAST_STREAMER_LOGIN
    {
        public INT_REQUEST_HEADER IntReqHeader;
        public int UserId;
        public short usertype;

        /// <summary>
        /// Pwd, encryp_pwd and sessionKey are inline char buffers. Under the default ANSI character
        /// set each char marshals as one byte, so they reserve 16, 16 and 256 bytes.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
        public char[] Pwd;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
        public char[] encryp_pwd;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 256)]
        public char[] sessionKey;

        /// <summary>
        /// Only UserId and usertype are multi-byte numbers that need reordering. The password and
        /// key buffers are sent byte for byte.
        /// </summary>
        public BROADCAST_STREAMER_LOGIN Twiddle()
        {
            // When the flag is off, the struct comes back as it is, with its bytes in whatever
            // order they were marshaled.
            if (!ConstantVariables.InteractiveTwiddle)
                return this;

            IntReqHeader.Twiddle();
            UserId = IPAddress.HostToNetworkOrder(UserId);
            // A short swaps its two bytes, so usertype 1 (0x0001) is stored as 256 (0x0100) on a
            // little-endian host.
            usertype = IPAddress.HostToNetworkOrder(usertype);

            return this;
        }
    }

    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    public struct STREAMER_TOKEN_REG_UNREG
    {
        public INT_REQUEST_HEADER IntReqHeader;
        public Int32 TokenId;
        public short AllToken;

        public STREAMER_TOKEN_REG_UNREG Twiddle()
        {
            if (!ConstantVariables.InteractiveTwiddle)
                return this;

            IntReqHeader.Twiddle();
            // A 4-byte TokenId of 1 is stored as 16777216 (0x01000000) after the swap on a
            // little-endian host.
            TokenId = IPAddress.HostToNetworkOrder(TokenId);
            AllToken = IPAddress.HostToNetworkOrder(AllToken);

            return this;
        }
    }

    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    public struct STREAMER_SPREAD_TOKEN_REG_UNREG
    {
        public INT_REQUEST_HEADER IntReqHeader;
        public Int32 TokenId1;
        public Int32 TokenId2;
        public short AllToken;

        public STREAMER_SPREAD_TOKEN_REG_UNREG Twiddle()
        {
            if (!ConstantVariables.InteractiveTwiddle)
                return this;

            IntReqHeader.Twiddle();
            TokenId1 = IPAddress.HostToNetworkOrder(TokenId1);
            TokenId2 = IPAddress.HostToNetworkOrder(TokenId2);
            AllToken = IPAddress.HostToNetworkOrder(AllToken);

            return this;
        }
    }

    /// <summary>
    /// SUB_TOKEN and SUB_TOKEN_Single carry no header. They are array elements, and the two bulk
    /// registration requests below call their Twiddle.
    /// </summary>
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    public struct SUB_TOKEN
    {
        public Int32 TokenId1;
        public Int32 TokenId2;

        public SUB_TOKEN Twiddle()
        {
            if (!ConstantVariables.InteractiveTwiddle)
                return this;

            TokenId1 = IPAddress.HostToNetworkOrder(TokenId1);
            TokenId2 = IPAddress.HostToNetworkOrder(TokenId2);

            return this;
        }
    }
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    public struct SUB_TOKEN_Single
    {
        public Int32 TokenId1;

        public SUB_TOKEN_Single Twiddle()
        {
            if (!ConstantVariables.InteractiveTwiddle)
                return this;
            TokenId1 = IPAddress.HostToNetworkOrder(TokenId1);
            return this;
        }
    }
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    public struct STREAMER_BULK_TOKEN_REG_UNREG
    {
        public INT_REQUEST_HEADER IntReqHeader;
        /// <summary>
        /// Sub_Tokens always marshals 10 slots whatever NoOfToken holds. After Twiddle, NoOfToken
        /// is in wire order and no longer reads as a plain count.
        /// </summary>
        public short NoOfToken;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 10)]
        public SUB_TOKEN_Single[] Sub_Tokens;

        public STREAMER_BULK_TOKEN_REG_UNREG Twiddle()
        {
            if (!ConstantVariables.InteractiveTwiddle)
                return this;

            IntReqHeader.Twiddle();
            NoOfToken = IPAddress.HostToNetworkOrder(NoOfToken);
            // The loop runs to Sub_Tokens.Length rather than NoOfToken, so every slot is
            // reordered. If the array is null while the flag is on, this throws
            // NullReferenceException.
            for (int i = 0; i < Sub_Tokens.Length; i++)
            {
                // Indexing the array calls Twiddle on the stored element, not on a copy, so the
                // swap persists and the returned copy is discarded. Returning this copies only the
                // array reference, so the caller's struct and the returned one see the same
                // swapped elements.
                Sub_Tokens[i].Twiddle();
            }
            return this;
        }
    }
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    public struct STREAMER_BULK_SPREAD_TOKEN_REG_UNREG
    {
        public INT_REQUEST_HEADER IntReqHeader;
        public short NoOfToken;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 10)]
        public SUB_TOKEN[] Sub_Tokens;

        public STREAMER_BULK_SPREAD_TOKEN_REG_UNREG Twiddle()
        {
            if (!ConstantVariables.InteractiveTwiddle)
                return this;
            IntReqHeader.Twiddle();
            NoOfToken = IPAddress.HostToNetworkOrder(NoOfToken);
            for (int i = 0; i < Sub_Tokens.Length; i++)
            {
                Sub_Tokens[i].Twiddle();
            }
            return this;
        }
    }
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    public struct STREAMER_BULK_MKT_WATCH_TOKEN
    {
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 30)]
        public char[] SecurityId;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
        public char[] exchid;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 5)]
        public char[] MktType;
        /// <summary>
        /// The struct holds only char arrays, so there is nothing to reorder and Twiddle returns it
        /// unchanged whether or not the flag is set.
        /// </summary>
        public STREAMER_BULK_MKT_WATCH_TOKEN Twiddle()
        {
            if (!ConstantVariables.InteractiveTwiddle)
                return this;            
            return this;
        }
    }
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    public struct STREAMER_BULK_MKT_WATCH
    {
        /// <summary>
        /// These are plain strings with no MarshalAs size, unlike the fixed char arrays in
        /// STREAMER_BULK_MKT_WATCH_TOKEN. Twiddle has no numbers to reorder here either.
        /// </summary>
        public string Symbol;
        public string Exch;
        public string MktType;
        public STREAMER_BULK_MKT_WATCH Twiddle()
        {
            if (!ConstantVariables.InteractiveTwiddle)
                return this;
            return this;
        }
    }
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    public struct STREAMER_BULK_MKT_WATCH_UPD_REQ
    {
        public INT_REQUEST_HEADER IntReqHeader;
        public short NoOfToken;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 10)]
        public STREAMER_BULK_MKT_WATCH_TOKEN[] SubBulLTPDetails;
        /// <summary>
        /// Only the header and NoOfToken are reordered. Each SubBulLTPDetails entry's own Twiddle
        /// does nothing, so the loop is not needed.
        /// </summary>
        public STREAMER_BULK_MKT_WATCH_UPD_REQ Twiddle()
        {
            if (!ConstantVariables.InteractiveTwiddle)
                return this;

            IntReqHeader.Twiddle();
            NoOfToken = IPAddress.HostToNetworkOrder(NoOfToken);

            return this;
        }
    }
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    public struct SUB_STREAMER_BULK_SPREAD_MKT_WATCH_UPD_REQ
    {
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 30)]
        public char[] SecurityId1;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 30)]
        public char[] SecurityId2;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
        public char[] exchid;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 5)]
        public char[] MktType;
        public SUB_STREAMER_BULK_SPREAD_MKT_WATCH_UPD_REQ Twiddle()
        {
            if (!ConstantVariables.InteractiveTwiddle)
                return this;
            return this;
        }
    }
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    public struct STREAMER_BULK_SPREAD_MKT_WATCH_UPD_REQ
    {
        public INT_REQUEST_HEADER IntReqHeader;
        public short NoOfToken;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 10)]
        public SUB_STREAMER_BULK_SPREAD_MKT_WATCH_UPD_REQ[] SubBulLTPDetails1;
        /// <summary>
        /// As in the single-instrument request, the SubBulLTPDetails1 entries hold only char arrays
        /// and are left as they are.
        /// </summary>
        public STREAMER_BULK_SPREAD_MKT_WATCH_UPD_REQ Twiddle()
        {
            if (!ConstantVariables.InteractiveTwiddle)
                return this;

            IntReqHeader.Twiddle();
            NoOfToken = IPAddress.HostToNetworkOrder(NoOfToken);
            return this;
        }
    }
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    public struct SUB_STREAMER_BULK_MKT_WATCH_LTP
    {
        /// <summary>
        /// ByValTStr embeds the string inline in SizeConst characters including the terminating
        /// null. So SecurityId carries at most 29 characters when marshaled out, and MktType at
        /// most 4.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 30)]
        public string SecurityId;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 5)]
        public string MktType;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 4)]
        public string exchid;
        public int buyqty;
        public double BuyPrice;
        public int SellQty;
        public double SellPrice;
        public double LastTrdPrice;
        /// <summary>
        /// TrdInd and LtpInd are single chars with no byte order, so twiddle skips them. With Pack
        /// = 4, the int or float that follows each one starts at the next multiple of 4 bytes.
        /// </summary>
        public char TrdInd;
        public Int32 VolTrdToday;
        public double NetPriceChg;
        public int LastTrdQty;
        public double AvgTrdPrice;
        public double ClosingPrice;
        public double OpenPrice;
        public double HighPrice;
        public double LowPrice;
        public int TotBuyQty;
        public int TotSellQty;
        public char LtpInd;
        public float LtpTicker;
        public int open_intrest;

        /// <summary>
        /// twiddle is lower-case, and STREAMER_BULK_MKT_WATCH_UPD_RESP calls it by that name. It
        /// converts every numeric field from network to host order, and each field is swapped
        /// exactly once.
        /// </summary>
        public SUB_STREAMER_BULK_MKT_WATCH_LTP twiddle()
        {
            if (!ConstantVariables.InteractiveTwiddle)
                return this;

            buyqty = IPAddress.NetworkToHostOrder(buyqty);
            BuyPrice = BitConverter.Int64BitsToDouble(IPAddress.NetworkToHostOrder(BitConverter.DoubleToInt64Bits(BuyPrice)));
            SellQty = IPAddress.NetworkToHostOrder(SellQty);
            SellPrice = BitConverter.Int64BitsToDouble(IPAddress.NetworkToHostOrder(BitConverter.DoubleToInt64Bits(SellPrice)));
            LastTrdPrice = BitConverter.Int64BitsToDouble(IPAddress.NetworkToHostOrder(BitConverter.DoubleToInt64Bits(LastTrdPrice)));
            VolTrdToday = IPAddress.NetworkToHostOrder(VolTrdToday);
            NetPriceChg = BitConverter.Int64BitsToDouble(IPAddress.NetworkToHostOrder(BitConverter.DoubleToInt64Bits(NetPriceChg)));
            LastTrdQty = IPAddress.NetworkToHostOrder(LastTrdQty);
            AvgTrdPrice = BitConverter.Int64BitsToDouble(IPAddress.NetworkToHostOrder(BitConverter.DoubleToInt64Bits(AvgTrdPrice)));
            ClosingPrice = BitConverter.Int64BitsToDouble(IPAddress.NetworkToHostOrder(BitConverter.DoubleToInt64Bits(ClosingPrice)));
            OpenPrice = BitConverter.Int64BitsToDouble(IPAddress.NetworkToHostOrder(BitConverter.DoubleToInt64Bits(OpenPrice)));
            HighPrice = BitConverter.Int64BitsToDouble(IPAddress.NetworkToHostOrder(BitConverter.DoubleToInt64Bits(HighPrice)));
            LowPrice = BitConverter.Int64BitsToDouble(IPAddress.NetworkToHostOrder(BitConverter.DoubleToInt64Bits(LowPrice)));
            TotBuyQty = IPAddress.NetworkToHostOrder(TotBuyQty);
            TotSellQty = IPAddress.NetworkToHostOrder(TotSellQty);
            // A float has no IPAddress overload, so its 4 bytes are read as an Int32, reversed,
            // and turned back into a float. For example, 1.0f (bits 0x3F800000) becomes the value
            // with bits 0x0000803F on a little-endian host.
            LtpTicker = BitConverter.ToSingle(BitConverter.GetBytes(IPAddress.NetworkToHostOrder(BitConverter.ToInt32(BitConverter.GetBytes(LtpTicker), 0))), 0);
            open_intrest = IPAddress.NetworkToHostOrder(open_intrest);
            return this;
        }
    }
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    public struct SUB_STREAMER_SPREAD_BULK_MKT_WATCH_LTP
    {
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 30)]
        public string SecurityId1;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 30)]
        public string SecurityId2;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 4)]
        public string exchid;
        public int buyqty;
        public double BuyPriceDiff;
        public int SellQty;
        public double SellPriceDiff;
        public double LastTradedPriceDiff;
        public short MbpBuy;
        public short MbpSell;
        public int TradedVolume;
        public double TotalTradedValue;
        public double TotalBuyVol;
        public double TotalSellVol;
        public double OpenPriceDifference;
        public double DayHighPriceDiff;
        public double DayLowPriceDiff;
        /// <summary>
        /// Reorders every numeric field, including the two shorts MbpBuy and MbpSell. The three
        /// ByValTStr identifiers are left as text.
        /// </summary>
        public SUB_STREAMER_SPREAD_BULK_MKT_WATCH_LTP Twiddle()
        {
            if (!ConstantVariables.InteractiveTwiddle)
                return this;

            buyqty = IPAddress.NetworkToHostOrder(buyqty);
            BuyPriceDiff = BitConverter.Int64BitsToDouble(IPAddress.NetworkToHostOrder(BitConverter.DoubleToInt64Bits(BuyPriceDiff)));
            SellQty = IPAddress.NetworkToHostOrder(SellQty);
            SellPriceDiff = BitConverter.Int64BitsToDouble(IPAddress.NetworkToHostOrder(BitConverter.DoubleToInt64Bits(SellPriceDiff)));
            LastTradedPriceDiff = BitConverter.Int64BitsToDouble(IPAddress.NetworkToHostOrder(BitConverter.DoubleToInt64Bits(LastTradedPriceDiff)));
            MbpBuy = IPAddress.NetworkToHostOrder(MbpBuy);
            MbpSell = IPAddress.NetworkToHostOrder(MbpSell);
            TradedVolume = IPAddress.NetworkToHostOrder(TradedVolume);
            TotalTradedValue = BitConverter.Int64BitsToDouble(IPAddress.NetworkToHostOrder(BitConverter.DoubleToInt64Bits(TotalTradedValue)));
            TotalBuyVol = BitConverter.Int64BitsToDouble(IPAddress.NetworkToHostOrder(BitConverter.DoubleToInt64Bits(TotalBuyVol)));
            TotalSellVol = BitConverter.Int64BitsToDouble(IPAddress.NetworkToHostOrder(BitConverter.DoubleToInt64Bits(TotalSellVol)));
            OpenPriceDifference = BitConverter.Int64BitsToDouble(IPAddress.NetworkToHostOrder(BitConverter.DoubleToInt64Bits(OpenPriceDifference)));
            DayHighPriceDiff = BitConverter.Int64BitsToDouble(IPAddress.NetworkToHostOrder(BitConverter.DoubleToInt64Bits(DayHighPriceDiff)));
            DayLowPriceDiff = BitConverter.Int64BitsToDouble(IPAddress.NetworkToHostOrder(BitConverter.DoubleToInt64Bits(DayLowPriceDiff)));
            return this;
        }
    }

    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    public struct STREAMER_BULK_MKT_WATCH_UPD_RESP
    {
        public INT_RESP_HEADER IntRespHeader;
        public short NoOfRecords;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 10)]
        public SUB_STREAMER_BULK_MKT_WATCH_LTP[] SubLTPDetails;
        public STREAMER_BULK_MKT_WATCH_UPD_RESP Twiddle()
        {
            if (!ConstantVariables.InteractiveTwiddle)
                return this;
            IntRespHeader.Twiddle();
            NoOfRecords = IPAddress.NetworkToHostOrder(NoOfRecords);
            // The header and NoOfRecords are converted before the records. Every SubLTPDetails
            // slot is converted, including slots beyond NoOfRecords, and a null array throws here.
            for (int i = 0; i < SubLTPDetails.Length; i++)
            {
                SubLTPDetails[i].twiddle();
            }
            return this;
        }
    }
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    public struct STREAMER_SPREAD_BULK_MKT_WATCH_LTP
    {
        public INT_RESP_HEADER IntRespHeader;
        public short NoOfRecords;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 10)]
        public SUB_STREAMER_SPREAD_BULK_MKT_WATCH_LTP[] SubBulkSpreadLTPDetails;

        public STREAMER_SPREAD_BULK_MKT_WATCH_LTP Twiddle()
        {
            if (!ConstantVariables.InteractiveTwiddle)
                return this;
            IntRespHeader.Twiddle();            
            NoOfRecords = IPAddress.NetworkToHostOrder(NoOfRecords);
            // Works the same way as the single-instrument reply. Each spread record is twiddled in
            // place through its array index, so the array the returned copy refers to holds
            // host-order values.
            for (int i = 0; i < SubBulkSpreadLTPDetails.Length; i++)
            {
                SubBulkSpreadLTPDetails[i].Twiddle();
            }
            return this;
        }
    }
}
