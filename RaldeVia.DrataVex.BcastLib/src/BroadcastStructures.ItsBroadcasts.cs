/*
 * Declares byte-packed structs that mirror broadcast message records, and gives each one a Twiddle
 * method that converts its multi-byte numeric fields between host and network byte order. Every
 * Twiddle first checks the shared flag BroadCastConstantVariables.BCastTwiddle and returns the
 * struct unchanged when it is false. Outer messages call their BCAST_HEADER_ITS header's Twiddle
 * first, then swap their own scalars, then walk fixed-size arrays of sub-structs so that each
 * element converts itself in place. Character arrays and the lone byte field are never swapped.
 * For integer fields, running the swaps twice gives back the original values.
 */
using System;
using System.Runtime.InteropServices;
using RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure;

namespace RaldeVia.DrataVex.BcastLib.BroadcastStructures
{
    // BSE_BCAST_GROUP_ITS
    [Serializable()]
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct INTERNAL_BCAST_GROUP_ITS
    {
        /// <summary>
        /// Wire header shared by the outer messages; its own Twiddle runs before any field of this
        /// struct is converted.
        /// </summary>
        public BCAST_HEADER_ITS bHeader;
        public int UserIdFrom;
        public short UserType;
        public short TargetUserType;
        /// <summary>
        /// Fixed 240-element text body marshaled inline; Twiddle copies it as it is and never
        /// byte-swaps it.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 240)]
        public char[] Message;

        /// <summary>
        /// Changes the fields of this value through this and returns a copy. When called on a
        /// local, field or array element, the caller's value is changed too. When called on a
        /// property result or other temporary, only the returned copy holds the converted fields.
        /// </summary>
        public INTERNAL_BCAST_GROUP_ITS Twiddle()
        {
            // When the shared flag is off, the value comes back untouched, so the numeric fields
            // stay in the order in which they were received.
            if (!BroadCastConstantVariables.BCastTwiddle) return this;

            this.bHeader.Twiddle();
            // On a little-endian host HostToNetworkOrder reverses the four bytes: 1 (stored as 01
            // 00 00 00) becomes 00 00 00 01, which reads back as 16777216. On a big-endian host it
            // returns the value unchanged.
            this.UserIdFrom = System.Net.IPAddress.HostToNetworkOrder(this.UserIdFrom);
            // The short overload reverses two bytes; for example, 1 becomes 256 on a little-endian
            // host.
            this.UserType = System.Net.IPAddress.HostToNetworkOrder(this.UserType);
            this.TargetUserType = System.Net.IPAddress.HostToNetworkOrder(this.TargetUserType);

            return this;
        }
    }

    // BSE_AUC_DATA_BCAST_ITS
    [Serializable()]
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct INT_AUCTION_DATA_BCAST_ITS
    {
        public BCAST_HEADER_ITS bHeader;
        public int Token_Id;
        public short AuctionNumber;
        public short AuctionStatus;
        public short InitiatorType;
        public int TotalBuyQty;
        public double BestBuyPrice;
        public int TotalSellQty;
        public double BestSellPrice;
        public double AuctionPrice;
        public int AuctionQty;
        public short SettlementPeriod;


        /// <summary>
        /// Converts every numeric field of the auction record. The doubles go through their 64-bit
        /// pattern because HostToNetworkOrder only has short, int and long overloads.
        /// </summary>
        public INT_AUCTION_DATA_BCAST_ITS Twiddle()
        {
            if (!BroadCastConstantVariables.BCastTwiddle) return this;

            this.bHeader.Twiddle();
            this.Token_Id = System.Net.IPAddress.HostToNetworkOrder(this.Token_Id);
            this.AuctionNumber = System.Net.IPAddress.HostToNetworkOrder(this.AuctionNumber);
            this.AuctionStatus = System.Net.IPAddress.HostToNetworkOrder(this.AuctionStatus);
            this.InitiatorType = System.Net.IPAddress.HostToNetworkOrder(this.InitiatorType);
            this.TotalBuyQty = System.Net.IPAddress.HostToNetworkOrder(this.TotalBuyQty);
            // DoubleToInt64Bits reads the price's bits as a long, the long's eight bytes are
            // reversed, and Int64BitsToDouble reads them back as a double. The bytes are only
            // reordered and never converted numerically, so nothing is rounded.
            this.BestBuyPrice = System.BitConverter.Int64BitsToDouble(System.Net.IPAddress.HostToNetworkOrder(System.BitConverter.DoubleToInt64Bits(this.BestBuyPrice)));
            this.TotalSellQty = System.Net.IPAddress.HostToNetworkOrder(this.TotalSellQty);
            this.BestSellPrice = System.BitConverter.Int64BitsToDouble(System.Net.IPAddress.HostToNetworkOrder(System.BitConverter.DoubleToInt64Bits(this.BestSellPrice)));
            this.AuctionPrice = System.BitConverter.Int64BitsToDouble(System.Net.IPAddress.HostToNetworkOrder(System.BitConverter.DoubleToInt64Bits(this.AuctionPrice)));
            this.AuctionQty = System.Net.IPAddress.HostToNetworkOrder(this.AuctionQty);
            this.SettlementPeriod = System.Net.IPAddress.HostToNetworkOrder(this.SettlementPeriod);

            return this;
        }
    }

    // BSE_SERVER_TIME_BCAST_STRC_ITS
    [Serializable()]
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct SERVER_TIME_BCAST_ITS
    {
        public BCAST_HEADER_ITS bHeader;
        /// <summary>
        /// Timestamp block that this struct's Twiddle passes through without converting it.
        /// </summary>
        public INT_TIMESTAMP ServerTime;

        /// <summary>
        /// Only the header is converted here; ServerTime is returned in the byte order in which it
        /// arrived.
        /// </summary>
        public SERVER_TIME_BCAST_ITS Twiddle()
        {
            if (!BroadCastConstantVariables.BCastTwiddle) return this;

            this.bHeader.Twiddle();

            return this;
        }
    }

    // MS_EQU_SOD_EOD_STATUS_CHANGE_STRC_ITS
    [Serializable()]
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct MS_EQU_SOD_EOD_STATUS_CHANGE_ITS
    {
        public BCAST_HEADER_ITS bHeader;
        /// <summary>
        /// One-element status flag, left unconverted by Twiddle.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
        public char[] Status;


        public MS_EQU_SOD_EOD_STATUS_CHANGE_ITS Twiddle()
        {
            if (!BroadCastConstantVariables.BCastTwiddle) return this;

            this.bHeader.Twiddle();

            return this;
        }
    }

    // BCS_BSE_INDEX_STRC_ITS
    [Serializable()]
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct INT_BSE_INDEX_BCAST_ITS
    {
        public BCAST_HEADER_ITS bHeader;
        /// <summary>
        /// Single-precision values; Twiddle swaps them through their 32-bit pattern.
        /// </summary>
        public float CurIndexVal;
        public float ClosingDiff;

        public INT_BSE_INDEX_BCAST_ITS Twiddle()
        {
            if (!BroadCastConstantVariables.BCastTwiddle) return this;

            this.bHeader.Twiddle();
            // The float's four bytes are read as an Int32, that int is reversed, and its bytes are
            // read back as a float. BitConverter uses host order on both ends, so only the
            // reversal changes the bytes.
            this.CurIndexVal = BitConverter.ToSingle(BitConverter.GetBytes(System.Net.IPAddress.HostToNetworkOrder(BitConverter.ToInt32(BitConverter.GetBytes(this.CurIndexVal), 0))), 0);
            this.ClosingDiff = BitConverter.ToSingle(BitConverter.GetBytes(System.Net.IPAddress.HostToNetworkOrder(BitConverter.ToInt32(BitConverter.GetBytes(this.ClosingDiff), 0))), 0);

            return this;
        }
    }

    // SUB_INDEX_DETAIL_BCAST_STRUCT_ITS
    [Serializable()]
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct SUB_DETAIL_INDEX_BCAST_ITS
    {
        /// <summary>
        /// This sub-record has no header of its own; only its two floats take part in Twiddle.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)]
        public char[] Exch;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 21)]
        public char[] IndexName;
        public float IndexValue;
        public float ClosingDiff;


        public SUB_DETAIL_INDEX_BCAST_ITS Twiddle()
        {
            if (!BroadCastConstantVariables.BCastTwiddle) return this;
            // NetworkToHostOrder performs the same byte reversal as HostToNetworkOrder, and
            // neither does anything on a big-endian host. The result therefore matches the float
            // swaps in the other structs.
            this.IndexValue = BitConverter.ToSingle(BitConverter.GetBytes(System.Net.IPAddress.NetworkToHostOrder(BitConverter.ToInt32(BitConverter.GetBytes(this.IndexValue), 0))), 0);
            this.ClosingDiff = BitConverter.ToSingle(BitConverter.GetBytes(System.Net.IPAddress.NetworkToHostOrder(BitConverter.ToInt32(BitConverter.GetBytes(this.ClosingDiff), 0))), 0);
            return this;
        }
    }


    // BCS_BSE_SESSION_STRUCT_ITS
    [Serializable()]
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct INT_BSE_SESSION_CHANGE_BCAST
    {
        public BCAST_HEADER_ITS bHeader;
        /// <summary>
        /// 239-element session text, which Twiddle does not byte-swap.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 239)]
        public char[] CurSession;

        public INT_BSE_SESSION_CHANGE_BCAST Twiddle()
        {
            if (!BroadCastConstantVariables.BCastTwiddle) return this;

            this.bHeader.Twiddle();

            return this;
        }
    }

    // BCS_BSE_NEWS_HEADLINE_STRC_ITS
    [Serializable()]
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct INT_BSE_NEWS_HEADLINE_BCAST_ITS
    {
        public BCAST_HEADER_ITS bHeader;
        /// <summary>
        /// 40-element headline text, left as it is by Twiddle.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 40)]
        public char[] NewsH1;

        public INT_BSE_NEWS_HEADLINE_BCAST_ITS Twiddle()
        {
            if (!BroadCastConstantVariables.BCastTwiddle) return this;

            this.bHeader.Twiddle();

            return this;
        }
    }

    // BSE_INCREMENTAL_DOWNLOAD_BCAST_STRC_ITS
    [Serializable()]
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct INCREMENTAL_DOWNLOAD_BCAST_ITS
    {
        /// <summary>
        /// Header-only message: Twiddle converts just this header.
        /// </summary>
        public BCAST_HEADER_ITS bHeader;

        public INCREMENTAL_DOWNLOAD_BCAST_ITS Twiddle()
        {
            if (!BroadCastConstantVariables.BCastTwiddle) return this;

            this.bHeader.Twiddle();

            return this;
        }
    }
    // SUB_EXCH_MKT_STATUS_BCAST_STRUCT_ITS
    [Serializable()]
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct EXCH_MKT_STATUS_BCAST_SUB_ITS
    {
        /// <summary>
        /// Only numeric member of the sub-record; the five-element market type beside it is not
        /// swapped.
        /// </summary>
        public short iMktStatus;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 5)]
        public char[] c_aMktType;

        public EXCH_MKT_STATUS_BCAST_SUB_ITS Twiddle()
        {
            if (!BroadCastConstantVariables.BCastTwiddle) return this;

            // Two-byte swap; a status of 1 reads as 256 afterwards on a little-endian host.
            this.iMktStatus = System.Net.IPAddress.HostToNetworkOrder(this.iMktStatus);

            return this;
        }
    }
    // BSE_EXCH_MKT_STATUS_BCAST_STRC_ITS
    [Serializable()]
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct EXCH_MKT_STATUS_BCAST_ITS
    {
        public BCAST_HEADER_ITS sBcastHeader;
        /// <summary>
        /// Six market-status sub-records marshaled inline. When the marshaler fills the array, it
        /// has exactly six entries, and that bounds the loop in Twiddle.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)]
        public EXCH_MKT_STATUS_BCAST_SUB_ITS[] sEmssBcastSub;

        /// <summary>
        /// The array is a reference shared between this value and any copy of it. Converting its
        /// elements therefore shows through every copy, including the one returned.
        /// </summary>
        public EXCH_MKT_STATUS_BCAST_ITS Twiddle()
        {
            if (!BroadCastConstantVariables.BCastTwiddle) return this;

            this.sBcastHeader.Twiddle();
            // Indexing an array element calls Twiddle on the element itself, so each sub-record is
            // converted in place and the returned copy is discarded. A null array throws
            // NullReferenceException here.
            for (int iLoop = 0; iLoop < this.sEmssBcastSub.Length; iLoop++) this.sEmssBcastSub[iLoop].Twiddle();

            return this;
        }
    }
    // SUB_MBO_DATA_ITS
    [Serializable()]
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct SUB_MBO_DATA_ITS
    {
        /// <summary>
        /// Quantity and price pair for one order level; ten of these follow each
        /// MS_MBO_MBP_BCAST_ITS.
        /// </summary>
        public int Qty;
        public double Price;

        public SUB_MBO_DATA_ITS Twiddle()
        {
            if (!BroadCastConstantVariables.BCastTwiddle) return this;

            this.Qty = System.Net.IPAddress.HostToNetworkOrder(this.Qty);
            // Same 64-bit reversal as the other double prices: the bits are reordered, and the
            // value is not converted numerically.
            this.Price = System.BitConverter.Int64BitsToDouble(System.Net.IPAddress.HostToNetworkOrder(System.BitConverter.DoubleToInt64Bits(this.Price)));

            return this;
        }
    }
    // SUB_MBP_DATA_ITS
    [Serializable()]
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct SUB_MBP_DATA
    {
        public int BuyQty;
        public double BuyPrice;
        public short BuyNoOfOrders;
        public int SellQty;
        public double SellPrice;
        public short SellNoOfOrders;
        /// <summary>
        /// Flag character after the sell side; Twiddle leaves it unchanged.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
        public char[] BbBuySellFlg;

        /// <summary>
        /// Converts the quantity, price and order count of both sides; the flag character is not
        /// touched.
        /// </summary>
        public SUB_MBP_DATA Twiddle()
        {
            if (!BroadCastConstantVariables.BCastTwiddle) return this;

            this.BuyQty = System.Net.IPAddress.HostToNetworkOrder(this.BuyQty);
            this.BuyPrice = System.BitConverter.Int64BitsToDouble(System.Net.IPAddress.HostToNetworkOrder(System.BitConverter.DoubleToInt64Bits(this.BuyPrice)));
            this.BuyNoOfOrders = System.Net.IPAddress.HostToNetworkOrder(this.BuyNoOfOrders);
            this.SellQty = System.Net.IPAddress.HostToNetworkOrder(this.SellQty);
            this.SellPrice = System.BitConverter.Int64BitsToDouble(System.Net.IPAddress.HostToNetworkOrder(System.BitConverter.DoubleToInt64Bits(this.SellPrice)));
            this.SellNoOfOrders = System.Net.IPAddress.HostToNetworkOrder(this.SellNoOfOrders);

            return this;
        }
    }
    // BSE_MBO_MBP_BCAST_SUB_STRC_ITS
    [Serializable()]
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct SUB_MBO_MBP_BCAST_ITS
    {
        /// <summary>
        /// Per-token block that ends with five inline SUB_MBP_DATA depth levels.
        /// </summary>
        public int Token_Id;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 5)]
        public char[] MarketType;
        public double HighPrice;
        public double LowPrice;
        public int LastTradeQty;
        public double LastTradePrice;
        public int LastTradedTime;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
        public char[] NetChangeIndicator;
        public double NetPriceChange;
        public double AverageTradePrice;
        /// <summary>
        /// Both totals are declared as doubles, so Twiddle swaps them as eight-byte patterns and
        /// not as ints.
        /// </summary>
        public double TotalBuyQty;
        public double TotalSellQty;
        public int VolTradedToday;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
        public char[] BbTotalBuyFlg;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
        public char[] BbTotalSellFlg;
        /// <summary>
        /// Five depth levels marshaled inline; Twiddle converts each one in place.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 5)]
        public SUB_MBP_DATA[] MBPRecords;

        public SUB_MBO_MBP_BCAST_ITS Twiddle()
        {
            if (!BroadCastConstantVariables.BCastTwiddle) return this;

            this.Token_Id = System.Net.IPAddress.HostToNetworkOrder(this.Token_Id);
            this.HighPrice = System.BitConverter.Int64BitsToDouble(System.Net.IPAddress.HostToNetworkOrder(System.BitConverter.DoubleToInt64Bits(this.HighPrice)));
            this.LowPrice = System.BitConverter.Int64BitsToDouble(System.Net.IPAddress.HostToNetworkOrder(System.BitConverter.DoubleToInt64Bits(this.LowPrice)));
            this.LastTradeQty = System.Net.IPAddress.HostToNetworkOrder(this.LastTradeQty);
            this.LastTradePrice = System.BitConverter.Int64BitsToDouble(System.Net.IPAddress.HostToNetworkOrder(System.BitConverter.DoubleToInt64Bits(this.LastTradePrice)));
            // The GetBytes/ToInt32 round trip returns the same int, so this is the same four-byte
            // reversal used for the other int fields.
            this.LastTradedTime = BitConverter.ToInt32(BitConverter.GetBytes(System.Net.IPAddress.HostToNetworkOrder(BitConverter.ToInt32(BitConverter.GetBytes(this.LastTradedTime), 0))), 0);
            this.NetPriceChange = System.BitConverter.Int64BitsToDouble(System.Net.IPAddress.HostToNetworkOrder(System.BitConverter.DoubleToInt64Bits(this.NetPriceChange)));
            this.AverageTradePrice = System.BitConverter.Int64BitsToDouble(System.Net.IPAddress.HostToNetworkOrder(System.BitConverter.DoubleToInt64Bits(this.AverageTradePrice)));
            this.TotalBuyQty = System.BitConverter.Int64BitsToDouble(System.Net.IPAddress.HostToNetworkOrder(System.BitConverter.DoubleToInt64Bits(this.TotalBuyQty)));
            this.TotalSellQty = System.BitConverter.Int64BitsToDouble(System.Net.IPAddress.HostToNetworkOrder(System.BitConverter.DoubleToInt64Bits(this.TotalSellQty)));
            this.VolTradedToday = System.Net.IPAddress.HostToNetworkOrder(this.VolTradedToday);
            // Each MBP level is converted through its array element, which changes the shared
            // array and not a copy. A null array throws NullReferenceException.
            for (int iLoop = 0; iLoop < this.MBPRecords.Length; iLoop++) this.MBPRecords[iLoop].Twiddle();

            return this;
        }
    }
    // MS_MBO_MBP_BCAST_STRC_ITS
    [Serializable()]
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct MS_MBO_MBP_BCAST_ITS
    {
        /// <summary>
        /// Header followed by the per-token MBP block and ten order-level records, in that
        /// marshaled order.
        /// </summary>
        public BCAST_HEADER_ITS bHeader;
        public SUB_MBO_MBP_BCAST_ITS MboMbpData;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 10)]
        public SUB_MBO_DATA_ITS[] MBORecords;

        public MS_MBO_MBP_BCAST_ITS Twiddle()
        {
            if (!BroadCastConstantVariables.BCastTwiddle) return this;

            this.bHeader.Twiddle();
            // MboMbpData is a field of this value, so calling Twiddle on it converts it in place,
            // including its five MBP levels.
            this.MboMbpData.Twiddle();
            // All ten order records are swapped, whatever the content of each slot.
            for (int iLoop = 0; iLoop < this.MBORecords.Length; iLoop++) this.MBORecords[iLoop].Twiddle();

            return this;
        }
    }
    // ST_MKTWATCH_DATA_ITS
    [Serializable()]
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct ST_MKTWATCH_DATA_ITS
    {
        /// <summary>
        /// Market type text at the head of one market's quote; it is not swapped.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 5)]
        public char[] MarketType;
        public int BuyVolume;
        public double BuyPrice;
        public int SellVolume;
        public double SellPrice;
        public double LastTradePrice;
        public int LastTradeTime;

        /// <summary>
        /// Converts the volumes, prices and last trade time of one market; the market type text is
        /// skipped.
        /// </summary>
        public ST_MKTWATCH_DATA_ITS Twiddle()
        {
            if (!BroadCastConstantVariables.BCastTwiddle) return this;

            this.BuyVolume = System.Net.IPAddress.HostToNetworkOrder(this.BuyVolume);
            this.BuyPrice = System.BitConverter.Int64BitsToDouble(System.Net.IPAddress.HostToNetworkOrder(System.BitConverter.DoubleToInt64Bits(this.BuyPrice)));
            this.SellVolume = System.Net.IPAddress.HostToNetworkOrder(this.SellVolume);
            this.SellPrice = System.BitConverter.Int64BitsToDouble(System.Net.IPAddress.HostToNetworkOrder(System.BitConverter.DoubleToInt64Bits(this.SellPrice)));
            this.LastTradePrice = System.BitConverter.Int64BitsToDouble(System.Net.IPAddress.HostToNetworkOrder(System.BitConverter.DoubleToInt64Bits(this.LastTradePrice)));
            this.LastTradeTime = System.Net.IPAddress.HostToNetworkOrder(this.LastTradeTime);

            return this;
        }
    }
    // SUB_MKTWATCH_DATA_ITS
    [Serializable()]
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct SUB_MKTWATCH_DATA_ITS
    {
        public int Token_Id;
        public int OpenInterest;
        /// <summary>
        /// Count of markets in use. Twiddle still converts all three MktWiseInfo slots, whatever
        /// this value is.
        /// </summary>
        public int iNoOfMkts;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
        public ST_MKTWATCH_DATA_ITS[] MktWiseInfo;

        /// <summary>
        /// Swaps the token, open interest and market count, then converts each MktWiseInfo element
        /// in place.
        /// </summary>
        public SUB_MKTWATCH_DATA_ITS Twiddle()
        {
            if (!BroadCastConstantVariables.BCastTwiddle) return this;

            this.Token_Id = System.Net.IPAddress.HostToNetworkOrder(this.Token_Id);
            this.OpenInterest = System.Net.IPAddress.HostToNetworkOrder(this.OpenInterest);
            this.iNoOfMkts = System.Net.IPAddress.HostToNetworkOrder(this.iNoOfMkts);
            for (int iLoop = 0; iLoop < this.MktWiseInfo.Length; iLoop++) this.MktWiseInfo[iLoop].Twiddle();

            return this;
        }
    }
    // MS_MKTWATCH_BCAST_STRC_ITS
    [Serializable()]
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct MS_MKTWATCH_BCAST_ITS
    {
        public BCAST_HEADER_ITS bHeader;
        /// <summary>
        /// Record count; its bytes stay in the order in which they were received until Twiddle runs
        /// with the flag set.
        /// </summary>
        public short NoOfRecords;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 5)]
        public SUB_MKTWATCH_DATA_ITS[] MktWatchBcast;

        /// <summary>
        /// Converts the header, then the count, then each market-watch sub-record, and each of
        /// those converts its own market entries.
        /// </summary>
        public MS_MKTWATCH_BCAST_ITS Twiddle()
        {
            if (!BroadCastConstantVariables.BCastTwiddle) return this;

            this.bHeader.Twiddle();
            this.NoOfRecords = System.Net.IPAddress.HostToNetworkOrder(this.NoOfRecords);
            // Every one of the five slots is converted, not only the first NoOfRecords of them.
            for (int iLoop = 0; iLoop < this.MktWatchBcast.Length; iLoop++) this.MktWatchBcast[iLoop].Twiddle();

            return this;
        }
    }
    // DRV_SUB_BEST_RATE_DETAIL_ITS
    [Serializable()]
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct DRV_SUB_BEST_RATE_DETAIL
    {
        /// <summary>
        /// Prices here are ints, unlike the double prices in the other records, so they take the
        /// four-byte swap.
        /// </summary>
        public int BestBuyPrice;
        public int BestBuyQty;
        public int BestSellPrice;
        public int BestSellQty;

        /// <summary>
        /// Four independent four-byte swaps, one for each price and quantity.
        /// </summary>
        public DRV_SUB_BEST_RATE_DETAIL Twiddle()
        {
            if (!BroadCastConstantVariables.BCastTwiddle) return this;

            this.BestBuyPrice = System.Net.IPAddress.HostToNetworkOrder(this.BestBuyPrice);
            this.BestBuyQty = System.Net.IPAddress.HostToNetworkOrder(this.BestBuyQty);
            this.BestSellPrice = System.Net.IPAddress.HostToNetworkOrder(this.BestSellPrice);
            this.BestSellQty = System.Net.IPAddress.HostToNetworkOrder(this.BestSellQty);

            return this;
        }
    }
    // DRV_SUB_MKT_DEPTH_DETAIL
    [Serializable()]
    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    public struct DRV_SUB_MKT_DEPTH_DETAIL
    {
        /// <summary>
        /// Pack = 4 adds no padding here because all four fields are four bytes wide, so the struct
        /// is 16 bytes under either packing.
        /// </summary>
        public int BuyDepth;
        public UInt32 BuyWeightedAvg;
        public int SellDepth;
        public UInt32 SellWeightedAvg;

        public DRV_SUB_MKT_DEPTH_DETAIL Twiddle()
        {
            if (!BroadCastConstantVariables.BCastTwiddle) return this;

            this.BuyDepth = System.Net.IPAddress.HostToNetworkOrder(this.BuyDepth);
            // HostToNetworkOrder has no unsigned overload, so the uint's bytes are read as an int,
            // swapped, and read back as a uint. For example, 0x00000001 becomes 0x01000000 on a
            // little-endian host.
            this.BuyWeightedAvg = BitConverter.ToUInt32(BitConverter.GetBytes(System.Net.IPAddress.HostToNetworkOrder(BitConverter.ToInt32(BitConverter.GetBytes(this.BuyWeightedAvg), 0))), 0);
            this.SellDepth = System.Net.IPAddress.HostToNetworkOrder(this.SellDepth);
            this.SellWeightedAvg = BitConverter.ToUInt32(BitConverter.GetBytes(System.Net.IPAddress.HostToNetworkOrder(BitConverter.ToInt32(BitConverter.GetBytes(this.SellWeightedAvg), 0))), 0);

            return this;
        }
    }
    // DRV_SUB_MKT_PIC_DETAIL_BCAST_ITS
    [Serializable()]
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct DRV_SUB_MKT_PIC_DETAIL_BCAST
    {
        /// <summary>
        /// Series identifier opening the market picture; it is swapped like the other int fields.
        /// </summary>
        public int SeriesId;
        public double LastTradePrice;
        public int LastTradeQuantity;
        public double HighPrice;
        public double LowPrice;
        public double OpenPrice;
        public double ClosePrice;
        public double ReferencePrice;
        public double BuyPrice;
        public int BuyQuantity;
        public double SellPrice;
        public int SellQuantity;
        public int NoOfTrade;

        /// <summary>
        /// Converts every numeric field of the picture: ints with the four-byte reversal and prices
        /// with the eight-byte reversal.
        /// </summary>
        public DRV_SUB_MKT_PIC_DETAIL_BCAST Twiddle()
        {
            if (!BroadCastConstantVariables.BCastTwiddle) return this;

            this.SeriesId = System.Net.IPAddress.HostToNetworkOrder(this.SeriesId);
            this.LastTradePrice = System.BitConverter.Int64BitsToDouble(System.Net.IPAddress.HostToNetworkOrder(System.BitConverter.DoubleToInt64Bits(this.LastTradePrice)));
            this.LastTradeQuantity = System.Net.IPAddress.HostToNetworkOrder(this.LastTradeQuantity);
            this.HighPrice = System.BitConverter.Int64BitsToDouble(System.Net.IPAddress.HostToNetworkOrder(System.BitConverter.DoubleToInt64Bits(this.HighPrice)));
            this.LowPrice = System.BitConverter.Int64BitsToDouble(System.Net.IPAddress.HostToNetworkOrder(System.BitConverter.DoubleToInt64Bits(this.LowPrice)));
            this.OpenPrice = System.BitConverter.Int64BitsToDouble(System.Net.IPAddress.HostToNetworkOrder(System.BitConverter.DoubleToInt64Bits(this.OpenPrice)));
            this.ClosePrice = System.BitConverter.Int64BitsToDouble(System.Net.IPAddress.HostToNetworkOrder(System.BitConverter.DoubleToInt64Bits(this.ClosePrice)));
            this.ReferencePrice = System.BitConverter.Int64BitsToDouble(System.Net.IPAddress.HostToNetworkOrder(System.BitConverter.DoubleToInt64Bits(this.ReferencePrice)));
            this.BuyPrice = System.BitConverter.Int64BitsToDouble(System.Net.IPAddress.HostToNetworkOrder(System.BitConverter.DoubleToInt64Bits(this.BuyPrice)));
            this.BuyQuantity = System.Net.IPAddress.HostToNetworkOrder(this.BuyQuantity);
            this.SellPrice = System.BitConverter.Int64BitsToDouble(System.Net.IPAddress.HostToNetworkOrder(System.BitConverter.DoubleToInt64Bits(this.SellPrice)));
            this.SellQuantity = System.Net.IPAddress.HostToNetworkOrder(this.SellQuantity);
            this.NoOfTrade = System.Net.IPAddress.HostToNetworkOrder(this.NoOfTrade);

            return this;
        }
    }
    // DRV_MKT_PIC_DETAIL_BCAST_ITS
    [Serializable()]
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct INT_DRV_MKT_PIC_DETAIL_BCAST_ITS
    {
        /// <summary>
        /// A single byte needs no swap, so Twiddle skips it. Unlike most messages here, this struct
        /// has no BCAST_HEADER_ITS.
        /// </summary>
        public byte structure_type;
        public DRV_SUB_MKT_PIC_DETAIL_BCAST mktpicture;
        public UInt32 TotalVolume;
        public double WeightedAverage;
        public int TradeCount;
        public short NoOfBBO;
        /// <summary>
        /// Five best-rate levels marshaled inline. NoOfBBO does not limit the loop over them, so
        /// all five are converted.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 5)]
        public DRV_SUB_BEST_RATE_DETAIL[] MktBest;
        public DRV_SUB_MKT_DEPTH_DETAIL MktDepth;

        /// <summary>
        /// Converts the nested picture first, then its own scalars, then each best-rate level, and
        /// finally the depth block.
        /// </summary>
        public INT_DRV_MKT_PIC_DETAIL_BCAST_ITS Twiddle()
        {
            if (!BroadCastConstantVariables.BCastTwiddle) return this;

            // mktpicture is a field of this value, so its Twiddle converts it in place, and the
            // same holds for MktDepth further down.
            this.mktpicture.Twiddle();
            // The unsigned total is swapped through an Int32 because HostToNetworkOrder has no
            // uint overload.
            this.TotalVolume = BitConverter.ToUInt32(BitConverter.GetBytes(System.Net.IPAddress.HostToNetworkOrder(BitConverter.ToInt32(BitConverter.GetBytes(this.TotalVolume), 0))), 0);
            this.WeightedAverage = System.BitConverter.Int64BitsToDouble(System.Net.IPAddress.HostToNetworkOrder(System.BitConverter.DoubleToInt64Bits(this.WeightedAverage)));
            this.TradeCount = System.Net.IPAddress.HostToNetworkOrder(this.TradeCount);
            this.NoOfBBO = System.Net.IPAddress.HostToNetworkOrder(this.NoOfBBO);
            for (int iLoop = 0; iLoop < this.MktBest.Length; iLoop++) this.MktBest[iLoop].Twiddle();
            this.MktDepth.Twiddle();

            return this;
        }
    }
    // SUB_SPD_MBP_DATA_BCAST_ITS
    [Serializable()]
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct SUB_SPREAD_MBP_DATA
    {
        /// <summary>
        /// The field order here differs from SUB_MBP_DATA (count before quantity), so the two
        /// layouts cannot be swapped for one another.
        /// </summary>
        public short BuyNoOfOrders;
        public int BuyQty;
        public double BuyPrice;
        public short SellNoOfOrders;
        public int SellQty;
        public double SellPrice;

        /// <summary>
        /// Converts the order count, quantity and price of both sides. Each field is swapped on its
        /// own, so the different field order matters only for the marshaled layout.
        /// </summary>
        public SUB_SPREAD_MBP_DATA Twiddle()
        {
            if (!BroadCastConstantVariables.BCastTwiddle) return this;

            this.BuyNoOfOrders = System.Net.IPAddress.HostToNetworkOrder(this.BuyNoOfOrders);
            this.BuyQty = System.Net.IPAddress.HostToNetworkOrder(this.BuyQty);
            this.BuyPrice = System.BitConverter.Int64BitsToDouble(System.Net.IPAddress.HostToNetworkOrder(System.BitConverter.DoubleToInt64Bits(this.BuyPrice)));
            this.SellNoOfOrders = System.Net.IPAddress.HostToNetworkOrder(this.SellNoOfOrders);
            this.SellQty = System.Net.IPAddress.HostToNetworkOrder(this.SellQty);
            this.SellPrice = System.BitConverter.Int64BitsToDouble(System.Net.IPAddress.HostToNetworkOrder(System.BitConverter.DoubleToInt64Bits(this.SellPrice)));

            return this;
        }
    }
}
