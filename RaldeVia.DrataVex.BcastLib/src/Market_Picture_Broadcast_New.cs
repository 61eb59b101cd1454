/*
 * Defines market-picture broadcast records in four layouts. Each layout holds a trend byte, a
 * 3-byte token, quantity and price fields, and five best-price entries, with field widths
 * differing between layouts. Each record's Twiddle swaps its 16- and 32-bit fields to host order
 * when BroadCastConstantVariables.BCastTwiddle is set, then calls Twiddle on every MBPRecords
 * element. Calling Twiddle on an array element works on that element in place, so the swapped
 * entries stay in the array even though the returned copy is dropped. Single bytes and 3-byte
 * arrays are not swapped.
 */
using System;
using System.Runtime.InteropServices;
using System.Net;

namespace RaldeVia.DrataVex.BcastLib.BroadcastStructures
{
    /// <summary>
    /// Uses SUB_BEST_PRICE_DETAIL_5 for its five entries; Min_Price is a 32-bit int while the other
    /// prices are shorts.
    /// </summary>
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct MARKET_PICTURE_BCAST_5
    {
        public byte Trend;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
        public byte[] Token_Id;
        public short LTQ;
        public short Volume;
        public short TotalBuyQty;
        public short TotalSellQty;
        public int Min_Price;
        public short LowPrice;
        public short HighPrice;
        public short ClosePrice;
        public short LastTradePrice;
        public short WeightedAverage;
        /// <summary>
        /// SizeConst 5 makes the marshaller read exactly five entries inline after WeightedAverage,
        /// so MBPRecords has five elements after marshalling.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 5)]
        public SUB_BEST_PRICE_DETAIL_5[] MBPRecords;

        public MARKET_PICTURE_BCAST_5 Twiddle()
        {
            if (!BroadCastConstantVariables.BCastTwiddle)
            {
                return this;
            }

            //network to host conversion

            this.LTQ = IPAddress.HostToNetworkOrder(this.LTQ);
            this.Volume = IPAddress.HostToNetworkOrder(this.Volume);
            this.TotalBuyQty = IPAddress.HostToNetworkOrder(this.TotalBuyQty);
            this.TotalSellQty = IPAddress.HostToNetworkOrder(this.TotalSellQty);
            this.Min_Price = IPAddress.HostToNetworkOrder(this.Min_Price);
            this.LowPrice = IPAddress.HostToNetworkOrder(this.LowPrice);
            this.HighPrice = IPAddress.HostToNetworkOrder(this.HighPrice);
            this.ClosePrice = IPAddress.HostToNetworkOrder(this.ClosePrice);
            this.LastTradePrice = IPAddress.HostToNetworkOrder(this.LastTradePrice);
            this.WeightedAverage = IPAddress.HostToNetworkOrder(this.WeightedAverage);

            // The loop reads MBPRecords.Length, so MBPRecords must be non-null when the flag is
            // on; a default-constructed struct throws a NullReferenceException here.
            for (int l = 0; l < this.MBPRecords.Length; l++)
                this.MBPRecords[l].Twiddle();

            return this;
        }
    }

    /// <summary>
    /// Six bytes per entry with Pack = 1: a byte quantity, a short price, a byte quantity and a
    /// short price; only the two prices need swapping.
    /// </summary>
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct SUB_BEST_PRICE_DETAIL_6
    {
        public byte BuyQty;
        public short BuyPrice;
        public byte SellQty;
        public short SellPrice;

        public SUB_BEST_PRICE_DETAIL_6 Twiddle()
        {
            if (!BroadCastConstantVariables.BCastTwiddle)
            {
                return this;
            }

            this.BuyPrice = IPAddress.HostToNetworkOrder(this.BuyPrice);
            this.SellPrice = IPAddress.HostToNetworkOrder(this.SellPrice);

            return this;
        }
        
    }

    /// <summary>
    /// Same as MARKET_PICTURE_BCAST_5 except that LTQ is one byte and the entries use
    /// SUB_BEST_PRICE_DETAIL_6.
    /// </summary>
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct MARKET_PICTURE_BCAST_6
    {
        public byte Trend;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
        public byte[] Token_Id;
        public byte LTQ;
        public short Volume;
        public short TotalBuyQty;
        public short TotalSellQty;
        public int Min_Price;
        public short LowPrice;
        public short HighPrice;
        public short ClosePrice;
        public short LastTradePrice;
        public short WeightedAverage;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 5)]
        public SUB_BEST_PRICE_DETAIL_6[] MBPRecords;

        public MARKET_PICTURE_BCAST_6 Twiddle()
        {
            if (!BroadCastConstantVariables.BCastTwiddle)
            {
                return this;
            }

            //network to host conversion

            //LTQ is unsigned, no twiddle is required 
            this.Volume = IPAddress.HostToNetworkOrder(this.Volume);
            this.TotalBuyQty = IPAddress.HostToNetworkOrder(this.TotalBuyQty);
            this.TotalSellQty = IPAddress.HostToNetworkOrder(this.TotalSellQty);
            this.Min_Price = IPAddress.HostToNetworkOrder(this.Min_Price);
            this.LowPrice = IPAddress.HostToNetworkOrder(this.LowPrice);
            this.HighPrice = IPAddress.HostToNetworkOrder(this.HighPrice);
            this.ClosePrice = IPAddress.HostToNetworkOrder(this.ClosePrice);
            this.LastTradePrice = IPAddress.HostToNetworkOrder(this.LastTradePrice);
            this.WeightedAverage = IPAddress.HostToNetworkOrder(this.WeightedAverage);

            for (int l = 0; l < this.MBPRecords.Length; l++)
                this.MBPRecords[l].Twiddle();


            return this;
        }
    }

    /// <summary>
    /// Eight bytes per entry: 3-byte quantities and one-byte prices.
    /// </summary>
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct SUB_BEST_PRICE_DETAIL_7
    {
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
        public byte[] BuyQty;
        public byte BuyPrice;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
        public byte[] SellQty;
        public byte SellPrice;

        /// <summary>
        /// Every field is a byte or a 3-byte array, so Twiddle returns the struct unchanged and
        /// does not check BCastTwiddle.
        /// </summary>
        public SUB_BEST_PRICE_DETAIL_7 Twiddle()
        {
            return this;
        }
    }

    /// <summary>
    /// LTQ, Volume and the two totals are 3-byte arrays that stay in received order; only Min_Price
    /// and the short prices are swapped.
    /// </summary>
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct MARKET_PICTURE_BCAST_7
    {
        public byte Trend;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
        public byte[] Token_Id;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
        public byte[] LTQ;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
        public byte[] Volume;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
        public byte[] TotalBuyQty;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
        public byte[] TotalSellQty;
        public int Min_Price;
        public short LowPrice;
        public short HighPrice;
        public short ClosePrice;
        public short LastTradePrice;
        public short WeightedAverage;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 5)]
        public SUB_BEST_PRICE_DETAIL_7[] MBPRecords;

        public MARKET_PICTURE_BCAST_7 Twiddle()
        {
            if (!BroadCastConstantVariables.BCastTwiddle)
            {
                return this;
            }

            //network to host conversion

            this.Min_Price = IPAddress.HostToNetworkOrder(this.Min_Price);
            this.LowPrice = IPAddress.HostToNetworkOrder(this.LowPrice);
            this.HighPrice = IPAddress.HostToNetworkOrder(this.HighPrice);
            this.ClosePrice = IPAddress.HostToNetworkOrder(this.ClosePrice);
            this.LastTradePrice = IPAddress.HostToNetworkOrder(this.LastTradePrice);
            this.WeightedAverage = IPAddress.HostToNetworkOrder(this.WeightedAverage);

            // Each SUB_BEST_PRICE_DETAIL_7.Twiddle returns its entry unchanged, so this loop
            // leaves the entries as they were.
            for (int l = 0; l < this.MBPRecords.Length; l++)
                this.MBPRecords[l].Twiddle();


            return this;
        }
    }


    /// <summary>
    /// 16 bytes per entry: four 32-bit ints, all swapped when the flag is on.
    /// </summary>
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct SUB_BEST_PRICE_DETAIL_8
    {
        public int BuyQty;
        public int BuyPrice;
        public int SellQty;
        public int SellPrice;

        public SUB_BEST_PRICE_DETAIL_8 Twiddle()
        {
            if (!BroadCastConstantVariables.BCastTwiddle)
            {
                return this;
            }

            //network to host conversion

            this.BuyQty = IPAddress.HostToNetworkOrder(this.BuyQty);
            this.BuyPrice = IPAddress.HostToNetworkOrder(this.BuyPrice);
            this.SellQty = IPAddress.HostToNetworkOrder(this.SellQty);
            this.SellPrice = IPAddress.HostToNetworkOrder(this.SellPrice);

            return this;
        }
    }

    /// <summary>
    /// All-int layout with no Min_Price field: nine ints from LTQ to WeightedAverage, then five
    /// 16-byte entries, 120 bytes in total.
    /// </summary>
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct MARKET_PICTURE_BCAST_8
    {
        public byte Trend;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
        public byte[] Token_Id;
        public int LTQ;
        public int Volume;
        public int TotalBuyQty;
        public int TotalSellQty;
        public int LowPrice;
        public int HighPrice;
        public int ClosePrice;
        public int LastTradePrice;
        public int WeightedAverage;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 5)]
        public SUB_BEST_PRICE_DETAIL_8[] MBPRecords;

        public MARKET_PICTURE_BCAST_8 Twiddle()
        {
            if (!BroadCastConstantVariables.BCastTwiddle)
            {
                return this;
            }

            //network to host conversion
            this.LTQ = IPAddress.HostToNetworkOrder(this.LTQ);
            this.Volume = IPAddress.HostToNetworkOrder(this.Volume);
            this.TotalBuyQty = IPAddress.HostToNetworkOrder(this.TotalBuyQty);
            this.TotalSellQty = IPAddress.HostToNetworkOrder(this.TotalSellQty);
            this.LowPrice = IPAddress.HostToNetworkOrder(this.LowPrice);
            this.HighPrice = IPAddress.HostToNetworkOrder(this.HighPrice);
            this.ClosePrice = IPAddress.HostToNetworkOrder(this.ClosePrice);
            this.LastTradePrice = IPAddress.HostToNetworkOrder(this.LastTradePrice);
            this.WeightedAverage = IPAddress.HostToNetworkOrder(this.WeightedAverage);

            // SUB_BEST_PRICE_DETAIL_8.Twiddle checks the same flag, so with the flag on every int
            // in the record ends up in host order.
            for (int l = 0; l < this.MBPRecords.Length; l++)
                this.MBPRecords[l].Twiddle();


            return this;
        }
    }
}
