/*
 * Defines fixed-layout, byte-packed value types that mirror broadcast records field for field, so
 * a received byte buffer can be marshaled straight into them and read by name. The record families
 * differ mainly in which fields are one, two, three or four bytes wide, and three-byte fields are
 * kept as raw byte arrays. After marshaling, a caller invokes Twiddle on the record. When
 * BroadCastConstantVariables.BCastTwiddle is set, Twiddle byte-swaps every multi-byte integer
 * field in place and returns the updated copy. The MARKET_PICTURE_BCAST records embed five nested
 * SUB_BEST_PRICE_DETAIL entries, and their Twiddle cascades into each entry.
 */
using System;
using System.Net;
using System.Runtime.InteropServices;

namespace RaldeVia.DrataVex.BcastLib.BroadcastStructures
{

    /*Market Watch Broadcast*/
    /*Detailed Information about the broadcast protocal can be found in the
     * Message Protocol Specification*/
    #region BCAST_MW_ITS_DATA
    #region Price Summary Broadcast (214)
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    [Serializable]
    public struct BSE_MKT_WATCH_ITS_6
    {
        /// <summary>
        /// Sequential layout with Pack = 1 puts the fields back to back with no padding, so this
        /// record marshals to 34 bytes: ITS_INDICATOR_TL at offset 0, Token_Id at 1–3, five ints at
        /// 4–23 and five shorts at 24–33. Reordering, retyping or inserting a field shifts every
        /// later offset and misreads the buffer.
        /// </summary>
        public byte ITS_INDICATOR_TL;
        /// <summary>
        /// ByValArray with SizeConst = 3 marshals these three bytes inline. Twiddle never touches
        /// them, so they stay in the order they were received, and any combining of them into a
        /// number is left to whoever reads the field.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
        public byte[] Token_Id;
        public int LTQ;
        public int SellQty;
        public int BuyQty;
        public int Volume;
        public int LowPrice; 
        public short BuyPrice;
        public short HighPrice;
        public short SellPrice;
        public short LastTradePrice;
        public short AveragePrice;
        /// <summary>
        /// HostToNetworkOrder reverses bytes only on a little-endian host, and a reversal is its
        /// own inverse, so this converts big-endian wire values into host values just as well.
        /// Calling it twice restores the original bytes, so it must run exactly once per received
        /// record.
        /// </summary>
        public BSE_MKT_WATCH_ITS_6 Twiddle()
        {
            // When BCastTwiddle is false, the record comes back unchanged, with every field
            // holding the raw bytes as marshaled.
            if (!BroadCastConstantVariables.BCastTwiddle) return this;

            // Example: wire bytes 00 00 00 64 are read on a little-endian host as 0x64000000
            // (1677721600), and the swap turns that back into 0x00000064, i.e. 100.
            LTQ = IPAddress.HostToNetworkOrder(this.LTQ);
            SellQty = IPAddress.HostToNetworkOrder(this.SellQty);
            BuyQty = IPAddress.HostToNetworkOrder(this.BuyQty);
            Volume = IPAddress.HostToNetworkOrder(this.Volume);
            LowPrice = IPAddress.HostToNetworkOrder(this.LowPrice);
            // The short overload swaps two bytes: wire bytes 01 2C read as 0x2C01 (11265) become
            // 0x012C, i.e. 300.
            BuyPrice = IPAddress.HostToNetworkOrder(this.BuyPrice);
            HighPrice = IPAddress.HostToNetworkOrder(this.HighPrice);
            SellPrice = IPAddress.HostToNetworkOrder(this.SellPrice);
            LastTradePrice = IPAddress.HostToNetworkOrder(this.LastTradePrice);
            AveragePrice = IPAddress.HostToNetworkOrder(this.AveragePrice);
            // The assignments above change this instance in place when Twiddle is called on a
            // variable. Returning this also covers calls made on a read-only defensive copy, so
            // callers should keep the returned value, as in record = record.Twiddle().
            return this;
        }
    }
    /// <summary>
    /// Same leading layout as BSE_MKT_WATCH_ITS_6, but all ten value fields are four-byte ints,
    /// giving 44 packed bytes. The first byte is named Mkt_type instead of ITS_INDICATOR_TL.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    [Serializable]
    public struct BSE_MKT_WATCH_ITS_7
    {
        public byte Mkt_type;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
        public byte[] Token_Id;
        public int LTQ;
        public int SellQty;
        public int BuyQty;
        public int Volume;
        public int LowPrice;
        public int BuyPrice;
        public int HighPrice;
        public int SellPrice;
        public int LastTradePrice;
        public int AveragePrice;
        /// <summary>
        /// Swaps all ten ints. Mkt_type is a single byte and Token_Id is a raw three-byte array, so
        /// neither needs a swap.
        /// </summary>
        public BSE_MKT_WATCH_ITS_7 Twiddle()
        {
            if (!BroadCastConstantVariables.BCastTwiddle) return this;

            LTQ = IPAddress.HostToNetworkOrder(this.LTQ);
            SellQty = IPAddress.HostToNetworkOrder(this.SellQty);
            BuyQty = IPAddress.HostToNetworkOrder(this.BuyQty);
            Volume = IPAddress.HostToNetworkOrder(this.Volume);
            LowPrice = IPAddress.HostToNetworkOrder(this.LowPrice);
            BuyPrice = IPAddress.HostToNetworkOrder(this.BuyPrice);
            HighPrice = IPAddress.HostToNetworkOrder(this.HighPrice);
            SellPrice = IPAddress.HostToNetworkOrder(this.SellPrice);
            LastTradePrice = IPAddress.HostToNetworkOrder(this.LastTradePrice);
            AveragePrice = IPAddress.HostToNetworkOrder(this.AveragePrice);
            return this;
        }
    }
    #endregion


    #region  BCAST_MW_ITS_DATA_0201
    /// <summary>
    /// Unlike the BSE_ records, Token_Id here is a full int at offset 1. It lines up with the
    /// buffer only because Pack = 1 suppresses the padding sequential layout would otherwise
    /// insert. Packed size is 23: LTQ/SellQty/BuyQty at 5–10, Volume at 11–13, LowPrice at 14–15,
    /// four one-byte prices at 16–19 and AveragePrice at 20–22.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    [Serializable]
    public struct MKT_WATCH_ITS_1
    {
        public byte Mkt_type;
        public int Token_Id;
        public short LTQ;
        public short SellQty;
        public short BuyQty;
        /// <summary>
        /// Volume is three raw bytes in this layout, so Twiddle leaves it alone, unlike the layouts
        /// where Volume is a short or an int.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
        public byte[] Volume;
        public short LowPrice;
        /// <summary>
        /// These four prices are single bytes, so byte order does not apply to them.
        /// </summary>
        public byte BuyPrice;
        public byte HighPrice;
        public byte SellPrice;
        public byte LastTradePrice;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
        public byte[] AveragePrice;
        /// <summary>
        /// Swaps only Token_Id and the four shorts LTQ, SellQty, BuyQty and LowPrice. The byte
        /// prices and the two three-byte arrays keep their received order.
        /// </summary>
        public MKT_WATCH_ITS_1 Twiddle()
        {
            if (!BroadCastConstantVariables.BCastTwiddle) return this;

            Token_Id = IPAddress.HostToNetworkOrder(this.Token_Id);
            LTQ = IPAddress.HostToNetworkOrder(this.LTQ);
            SellQty = IPAddress.HostToNetworkOrder(this.SellQty);
            BuyQty = IPAddress.HostToNetworkOrder(this.BuyQty);
            LowPrice = IPAddress.HostToNetworkOrder(this.LowPrice);
            return this;
        }
    }
    #endregion

    #region BCAST_MW_ITS_DATA_0202
    /// <summary>
    /// Here the three quantities are single bytes and Volume is a short, for 19 packed bytes:
    /// Token_Id 1–4, LTQ/SellQty/BuyQty 5–7, Volume 8–9, LowPrice 10–11, byte prices 12–15 and
    /// AveragePrice 16–18.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    [Serializable]
    public struct MKT_WATCH_ITS_2
    {
        public byte Mkt_type;
        public int Token_Id;
        public byte LTQ;
        public byte SellQty;
        public byte BuyQty;
        public short Volume;
        public short LowPrice;
        public byte BuyPrice;
        public byte HighPrice;
        public byte SellPrice;
        public byte LastTradePrice;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
        public byte[] AveragePrice;
        /// <summary>
        /// Token_Id, Volume and LowPrice are the only fields stored as multi-byte integers, so they
        /// are the only fields swapped.
        /// </summary>
        public MKT_WATCH_ITS_2 Twiddle()
        {
            if (!BroadCastConstantVariables.BCastTwiddle) return this;

            Token_Id = IPAddress.HostToNetworkOrder(this.Token_Id);
            Volume = IPAddress.HostToNetworkOrder(this.Volume);
            LowPrice = IPAddress.HostToNetworkOrder(this.LowPrice);
            return this;
        }
    }
    #endregion

    #region BCAST_MW_ITS_DATA_0203
    /// <summary>
    /// Like MKT_WATCH_ITS_1, but Volume is a two-byte short rather than three raw bytes. This
    /// brings the packed size to 22 and moves everything after Volume one byte earlier.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    [Serializable]
    public struct MKT_WATCH_ITS_3
    {
        public byte Mkt_type;
        public int Token_Id;
        public short LTQ;
        public short SellQty;
        public short BuyQty;
        public short Volume;
        public short LowPrice;
        public byte BuyPrice;
        public byte HighPrice;
        public byte SellPrice;
        public byte LastTradePrice;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
        public byte[] AveragePrice;
        /// <summary>
        /// Swaps Token_Id plus the five shorts LTQ, SellQty, BuyQty, Volume and LowPrice, leaving
        /// the byte prices and AveragePrice bytes as received.
        /// </summary>
        public MKT_WATCH_ITS_3 Twiddle()
        {
            if (!BroadCastConstantVariables.BCastTwiddle) return this;

            Token_Id = IPAddress.HostToNetworkOrder(this.Token_Id);
            LTQ = IPAddress.HostToNetworkOrder(this.LTQ);
            SellQty = IPAddress.HostToNetworkOrder(this.SellQty);
            BuyQty = IPAddress.HostToNetworkOrder(this.BuyQty);
            Volume = IPAddress.HostToNetworkOrder(this.Volume);
            LowPrice = IPAddress.HostToNetworkOrder(this.LowPrice);
            return this;
        }
    }
    #endregion

    #region BCAST_MW_ITS_DATA_0204
    /// <summary>
    /// Byte quantities with a three-byte Volume give 20 packed bytes, with Volume at 8–10, LowPrice
    /// at 11–12 and AveragePrice at 17–19.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    [Serializable]
    public struct MKT_WATCH_ITS_4
    {
        public byte Mkt_type;
        public int Token_Id;
        public byte LTQ;
        public byte SellQty;
        public byte BuyQty;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
        public byte[] Volume;
        public short LowPrice;
        public byte BuyPrice;
        public byte HighPrice;
        public byte SellPrice;
        public byte LastTradePrice;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
        public byte[] AveragePrice;
        /// <summary>
        /// Only Token_Id and LowPrice are multi-byte integers in this layout, so the swap touches
        /// just those two.
        /// </summary>
        public MKT_WATCH_ITS_4 Twiddle()
        {
            if (!BroadCastConstantVariables.BCastTwiddle) return this;

            Token_Id = IPAddress.HostToNetworkOrder(this.Token_Id);
            LowPrice = IPAddress.HostToNetworkOrder(this.LowPrice);
            return this;
        }
    }
    #endregion

    #region BCAST_MW_ITS_DATA_0205
    /// <summary>
    /// Byte quantities and a three-byte Volume as in MKT_WATCH_ITS_4, but the four prices after
    /// LowPrice widen to shorts, for 24 packed bytes.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    [Serializable]
    public struct MKT_WATCH_ITS_5
    {
        public byte Mkt_type;
        public int Token_Id;
        public byte LTQ;
        public byte SellQty;
        public byte BuyQty;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
        public byte[] Volume;
        public short LowPrice;
        public short BuyPrice;
        public short HighPrice;
        public short SellPrice;
        public short LastTradePrice;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
        public byte[] AveragePrice;
        /// <summary>
        /// Swaps Token_Id and the five short prices. LTQ, SellQty and BuyQty are single bytes, and
        /// Volume and AveragePrice are raw arrays, so those are skipped.
        /// </summary>
        public MKT_WATCH_ITS_5 Twiddle()
        {
            if (!BroadCastConstantVariables.BCastTwiddle) return this;

            Token_Id = IPAddress.HostToNetworkOrder(this.Token_Id);
            LowPrice = IPAddress.HostToNetworkOrder(this.LowPrice);
            BuyPrice = IPAddress.HostToNetworkOrder(this.BuyPrice);
            HighPrice = IPAddress.HostToNetworkOrder(this.HighPrice);
            SellPrice = IPAddress.HostToNetworkOrder(this.SellPrice);
            LastTradePrice = IPAddress.HostToNetworkOrder(this.LastTradePrice);
            return this;
        }
    }
    #endregion

    #region BCAST_MW_ITS_DATA_0206
    /// <summary>
    /// Byte quantities, a short Volume and short prices give 23 packed bytes: Volume at 8–9,
    /// LowPrice through LastTradePrice at 10–19 and AveragePrice at 20–22.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    [Serializable]
    public struct MKT_WATCH_ITS_6
    {
        public byte Mkt_type;
        public int Token_Id;
        public byte LTQ;
        public byte SellQty;
        public byte BuyQty;
        public short Volume;
        public short LowPrice;
        public short BuyPrice;
        public short HighPrice;
        public short SellPrice;
        public short LastTradePrice;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
        public byte[] AveragePrice;
        /// <summary>
        /// Swaps Token_Id and the six shorts from Volume through LastTradePrice.
        /// </summary>
        public MKT_WATCH_ITS_6 Twiddle()
        {
            if (!BroadCastConstantVariables.BCastTwiddle) return this;

            Token_Id = IPAddress.HostToNetworkOrder(this.Token_Id);
            Volume = IPAddress.HostToNetworkOrder(this.Volume);
            LowPrice = IPAddress.HostToNetworkOrder(this.LowPrice);
            BuyPrice = IPAddress.HostToNetworkOrder(this.BuyPrice);
            HighPrice = IPAddress.HostToNetworkOrder(this.HighPrice);
            SellPrice = IPAddress.HostToNetworkOrder(this.SellPrice);
            LastTradePrice = IPAddress.HostToNetworkOrder(this.LastTradePrice);
            return this;
        }
    }
    #endregion
    
    #region BCAST_MW_ITS_DATA_0207
    /// <summary>
    /// Short quantities, a three-byte Volume and short prices give 27 packed bytes, with Volume at
    /// 11–13 and AveragePrice at 24–26.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    [Serializable]
    public struct MKT_WATCH_ITS_7
    {
        public byte Mkt_type;
        public int Token_Id;
        public short LTQ;
        public short SellQty;
        public short BuyQty;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
        public byte[] Volume;
        public short LowPrice;
        public short BuyPrice;
        public short HighPrice;
        public short SellPrice;
        public short LastTradePrice;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
        public byte[] AveragePrice;
        /// <summary>
        /// Nine fields are swapped: Token_Id, the three short quantities and the five short prices.
        /// Volume stays raw because it is a byte array.
        /// </summary>
        public MKT_WATCH_ITS_7 Twiddle()
        {
            if (!BroadCastConstantVariables.BCastTwiddle) return this;

            Token_Id = IPAddress.HostToNetworkOrder(this.Token_Id);
            LTQ = IPAddress.HostToNetworkOrder(this.LTQ);
            SellQty = IPAddress.HostToNetworkOrder(this.SellQty);
            BuyQty = IPAddress.HostToNetworkOrder(this.BuyQty);
            LowPrice = IPAddress.HostToNetworkOrder(this.LowPrice);
            BuyPrice = IPAddress.HostToNetworkOrder(this.BuyPrice);
            HighPrice = IPAddress.HostToNetworkOrder(this.HighPrice);
            SellPrice = IPAddress.HostToNetworkOrder(this.SellPrice);
            LastTradePrice = IPAddress.HostToNetworkOrder(this.LastTradePrice);
            return this;
        }
    }
    #endregion

    #region BCAST_MW_ITS_DATA_0208
    /// <summary>
    /// Every value field except AveragePrice is a short, giving 26 packed bytes, with the nine
    /// shorts at 5–22 and AveragePrice at 23–25.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    [Serializable]
    public struct MKT_WATCH_ITS_8
    {
        public byte Mkt_type;
        public int Token_Id;
        public short LTQ;
        public short SellQty;
        public short BuyQty;
        public short Volume;
        public short LowPrice;
        public short BuyPrice;
        public short HighPrice;
        public short SellPrice;
        public short LastTradePrice;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
        public byte[] AveragePrice;
        /// <summary>
        /// Swaps Token_Id and all nine shorts, which is MKT_WATCH_ITS_3's swap plus the four prices
        /// that are shorts here.
        /// </summary>
        public MKT_WATCH_ITS_8 Twiddle()
        {
            if (!BroadCastConstantVariables.BCastTwiddle) return this;

            Token_Id = IPAddress.HostToNetworkOrder(this.Token_Id);
            LTQ = IPAddress.HostToNetworkOrder(this.LTQ);
            SellQty = IPAddress.HostToNetworkOrder(this.SellQty);
            BuyQty = IPAddress.HostToNetworkOrder(this.BuyQty);
            Volume = IPAddress.HostToNetworkOrder(this.Volume);
            LowPrice = IPAddress.HostToNetworkOrder(this.LowPrice);
            BuyPrice = IPAddress.HostToNetworkOrder(this.BuyPrice);
            HighPrice = IPAddress.HostToNetworkOrder(this.HighPrice);
            SellPrice = IPAddress.HostToNetworkOrder(this.SellPrice);
            LastTradePrice = IPAddress.HostToNetworkOrder(this.LastTradePrice);
            return this;
        }
    }
    #endregion

    #region BCAST_MW_ITS_DATA_0209
    /// <summary>
    /// Quantities, Volume and LowPrice are ints and the remaining prices are shorts, for 36 packed
    /// bytes, with BuyPrice at 25–26 and AveragePrice at 33–35.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    [Serializable]
    public struct MKT_WATCH_ITS_9
    {
        public byte Mkt_type;
        public int Token_Id;
        public int LTQ;
        public int SellQty;
        public int BuyQty;
        public int Volume;
        public int LowPrice;
        public short BuyPrice;
        public short HighPrice;
        public short SellPrice;
        public short LastTradePrice;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
        public byte[] AveragePrice;
        /// <summary>
        /// The compiler picks the HostToNetworkOrder overload from each field's declared type.
        /// Widening a field therefore needs no change here, but it shifts every later offset in the
        /// layout.
        /// </summary>
        public MKT_WATCH_ITS_9 Twiddle()
        {
            if (!BroadCastConstantVariables.BCastTwiddle) return this;

            Token_Id = IPAddress.HostToNetworkOrder(this.Token_Id);
            LTQ = IPAddress.HostToNetworkOrder(this.LTQ);
            SellQty = IPAddress.HostToNetworkOrder(this.SellQty);
            BuyQty = IPAddress.HostToNetworkOrder(this.BuyQty);
            Volume = IPAddress.HostToNetworkOrder(this.Volume);
            LowPrice = IPAddress.HostToNetworkOrder(this.LowPrice);
            BuyPrice = IPAddress.HostToNetworkOrder(this.BuyPrice);
            HighPrice = IPAddress.HostToNetworkOrder(this.HighPrice);
            SellPrice = IPAddress.HostToNetworkOrder(this.SellPrice);
            LastTradePrice = IPAddress.HostToNetworkOrder(this.LastTradePrice);
            return this;
        }
    }
    #endregion

    #region BCAST_MW_ITS_DATA_0210
    /// <summary>
    /// Token_Id and all ten value fields are ints, giving 45 packed bytes. AveragePrice is a real
    /// int rather than three raw bytes, so this is the one MKT_WATCH_ITS layout whose Twiddle swaps
    /// it.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    [Serializable]
    public struct MKT_WATCH_ITS_10
    {
        public byte Mkt_type;
        public int Token_Id;
        public int LTQ;
        public int SellQty;
        public int BuyQty;
        public int Volume;
        public int LowPrice;
        public int BuyPrice;
        public int HighPrice;
        public int SellPrice;
        public int LastTradePrice;
        public int AveragePrice;
        /// <summary>
        /// Swaps all eleven int fields, leaving only the single-byte Mkt_type untouched.
        /// </summary>
        public MKT_WATCH_ITS_10 Twiddle()
        {
            if (!BroadCastConstantVariables.BCastTwiddle) return this;

            Token_Id = IPAddress.HostToNetworkOrder(this.Token_Id);
            LTQ = IPAddress.HostToNetworkOrder(this.LTQ);
            SellQty = IPAddress.HostToNetworkOrder(this.SellQty);
            BuyQty = IPAddress.HostToNetworkOrder(this.BuyQty);
            Volume = IPAddress.HostToNetworkOrder(this.Volume);
            LowPrice = IPAddress.HostToNetworkOrder(this.LowPrice);
            BuyPrice = IPAddress.HostToNetworkOrder(this.BuyPrice);
            HighPrice = IPAddress.HostToNetworkOrder(this.HighPrice);
            SellPrice = IPAddress.HostToNetworkOrder(this.SellPrice);
            LastTradePrice = IPAddress.HostToNetworkOrder(this.LastTradePrice);
            AveragePrice = IPAddress.HostToNetworkOrder(this.AveragePrice);
            return this;
        }
    }
    #endregion

    #region BCAST_MW_ITS_DATA_0211
    /*Structure to hold mbp data*/
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    [Serializable]
    public struct SUB_BEST_PRICE_DETAIL_1
    {
        /// <summary>
        /// One packed six-byte entry: BuyQty 0–1, BuyPrice 2, SellQty 3–4, SellPrice 5. Five of
        /// these sit back to back at the end of MARKET_PICTURE_BCAST_1, so any size change alters
        /// the parent's marshaled length.
        /// </summary>
        public short BuyQty;
        public byte BuyPrice;
        public short SellQty;
        public byte SellPrice;
        /// <summary>
        /// Swaps just the two short quantities, since the prices are single bytes.
        /// </summary>
        public SUB_BEST_PRICE_DETAIL_1 Twiddle()
        {
            if (!BroadCastConstantVariables.BCastTwiddle) return this;

            BuyQty = IPAddress.HostToNetworkOrder(this.BuyQty);
            SellQty = IPAddress.HostToNetworkOrder(this.SellQty);
            return this;
        }
    }
    /// <summary>
    /// Packed to 57 bytes: Trend, three-byte Token_Id, short LTQ at 4–5, three three-byte totals at
    /// 6–14, six shorts at 15–26, and the five six-byte MBPRecords at 27–56.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    [Serializable]
    public struct MARKET_PICTURE_BCAST_1
    {
        public byte Trend;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
        public byte[] Token_Id;
        public short LTQ;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
        public byte[] Volume;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
        public byte[] TotalBuyQty;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
        public byte[] TotalSellQty;
        public short Min_Price;
        public short LowPrice;
        public short HighPrice;
        public short ClosePrice;
        public short LastTradePrice;
        public short WeightedAverage;

        /// <summary>
        /// SizeConst = 5 marshals exactly five nested entries inline. A record built in managed
        /// code rather than marshaled has a null array until one is assigned.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 5)]
        public SUB_BEST_PRICE_DETAIL_1[] MBPRecords;

        /// <summary>
        /// Swaps LTQ and the six short price fields, then each nested entry. Token_Id and the
        /// three-byte totals stay raw.
        /// </summary>
        public MARKET_PICTURE_BCAST_1 Twiddle()
        {
            if (!BroadCastConstantVariables.BCastTwiddle) return this;

            LTQ = IPAddress.HostToNetworkOrder(this.LTQ);
            Min_Price = IPAddress.HostToNetworkOrder(this.Min_Price);
            LowPrice = IPAddress.HostToNetworkOrder(this.LowPrice);
            HighPrice = IPAddress.HostToNetworkOrder(this.HighPrice);
            ClosePrice = IPAddress.HostToNetworkOrder(this.ClosePrice);
            LastTradePrice = IPAddress.HostToNetworkOrder(this.LastTradePrice);
            WeightedAverage = IPAddress.HostToNetworkOrder(this.WeightedAverage);
            // MBPRecords[j1] is an array element, so Twiddle mutates that entry in place and the
            // discarded return value is not needed. If MBPRecords became a List or a property
            // returning a copy, the swap would land on a temporary and be lost. The array must be
            // non-null whenever BCastTwiddle is set.
            for (int j1 = 0; j1 < MBPRecords.Length; j1++) MBPRecords[j1].Twiddle();
            return this;
        }
    }
    #endregion

    #region BCAST_MW_ITS_DATA_0212
    /*Structure to hold mbp data*/
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    [Serializable]
    public struct SUB_BEST_PRICE_DETAIL_2
    {
        /// <summary>
        /// Four shorts make an eight-byte entry, so the five entries in MARKET_PICTURE_BCAST_2 take
        /// 40 bytes.
        /// </summary>
        public short BuyQty;
        public short BuyPrice;
        public short SellQty;
        public short SellPrice;
        /// <summary>
        /// All four fields are shorts, so all four are swapped.
        /// </summary>
        public SUB_BEST_PRICE_DETAIL_2 Twiddle()
        {
            if (!BroadCastConstantVariables.BCastTwiddle) return this;

            BuyQty = IPAddress.HostToNetworkOrder(this.BuyQty);
            BuyPrice = IPAddress.HostToNetworkOrder(this.BuyPrice);
            SellQty = IPAddress.HostToNetworkOrder(this.SellQty);
            SellPrice = IPAddress.HostToNetworkOrder(this.SellPrice);
            return this;
        }
    }
    /// <summary>
    /// Same opening fields as MARKET_PICTURE_BCAST_1 but without Min_Price, so the five short
    /// prices sit at 15–24 and the 40-byte MBPRecords block at 25–64, 65 bytes in all.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    [Serializable]
    public struct MARKET_PICTURE_BCAST_2
    {
        public byte Trend;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
        public byte[] Token_Id;
        public short LTQ;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
        public byte[] Volume;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
        public byte[] TotalBuyQty;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
        public byte[] TotalSellQty;
        public short LowPrice;
        public short HighPrice;
        public short ClosePrice;
        public short LastTradePrice;
        public short WeightedAverage;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 5)]
        public SUB_BEST_PRICE_DETAIL_2[] MBPRecords;

        public MARKET_PICTURE_BCAST_2 Twiddle()
        {
            if (!BroadCastConstantVariables.BCastTwiddle) return this;

            LTQ = IPAddress.HostToNetworkOrder(this.LTQ);
            LowPrice = IPAddress.HostToNetworkOrder(this.LowPrice);
            HighPrice = IPAddress.HostToNetworkOrder(this.HighPrice);
            ClosePrice = IPAddress.HostToNetworkOrder(this.ClosePrice);
            LastTradePrice = IPAddress.HostToNetworkOrder(this.LastTradePrice);
            WeightedAverage = IPAddress.HostToNetworkOrder(this.WeightedAverage);
            // Same in-place loop as in MARKET_PICTURE_BCAST_1, here applying
            // SUB_BEST_PRICE_DETAIL_2's four-field swap to each entry.
            for (int j1 = 0; j1 < MBPRecords.Length; j1++) MBPRecords[j1].Twiddle();
            return this;
        }
    }
    #endregion

    #region BCAST_MW_ITS_DATA_0213
    /*Structure to hold mbp data*/
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    [Serializable]
    public struct SUB_BEST_PRICE_DETAIL_3
    {
        /// <summary>
        /// Byte quantities and short prices make a six-byte entry: BuyQty 0, BuyPrice 1–2, SellQty
        /// 3, SellPrice 4–5.
        /// </summary>
        public byte BuyQty;
        public short BuyPrice;
        public byte SellQty;
        public short SellPrice;
        /// <summary>
        /// Only the two short prices are swapped.
        /// </summary>
        public SUB_BEST_PRICE_DETAIL_3 Twiddle()
        {
            if (!BroadCastConstantVariables.BCastTwiddle) return this;

            BuyPrice = IPAddress.HostToNetworkOrder(this.BuyPrice);
            SellPrice = IPAddress.HostToNetworkOrder(this.SellPrice);
            return this;
        }
    }
    /// <summary>
    /// LTQ is a single byte here and Min_Price a four-byte int. That puts Min_Price at 14–17, the
    /// five short prices at 18–27 and the 30-byte MBPRecords at 28–57, 58 bytes in all.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    [Serializable]
    public struct MARKET_PICTURE_BCAST_3
    {
        public byte Trend;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
        public byte[] Token_Id;
        public byte LTQ;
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
        public SUB_BEST_PRICE_DETAIL_3[] MBPRecords;

        /// <summary>
        /// LTQ is absent from the swap because it is a single byte. Min_Price gets the int overload
        /// and the five prices the short one.
        /// </summary>
        public MARKET_PICTURE_BCAST_3 Twiddle()
        {
            if (!BroadCastConstantVariables.BCastTwiddle) return this;

            Min_Price = IPAddress.HostToNetworkOrder(this.Min_Price);
            LowPrice = IPAddress.HostToNetworkOrder(this.LowPrice);
            HighPrice = IPAddress.HostToNetworkOrder(this.HighPrice);
            ClosePrice = IPAddress.HostToNetworkOrder(this.ClosePrice);
            LastTradePrice = IPAddress.HostToNetworkOrder(this.LastTradePrice);
            WeightedAverage = IPAddress.HostToNetworkOrder(this.WeightedAverage);
            for (int j1 = 0; j1 < MBPRecords.Length; j1++) MBPRecords[j1].Twiddle();
            return this;
        }
    }
    #endregion

    #region BCAST_MW_ITS_DATA_0214
    /*Structure to hold mbp data*/
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    [Serializable]
    public struct SUB_BEST_PRICE_DETAIL_4
    {
        /// <summary>
        /// Same four-short, eight-byte shape as SUB_BEST_PRICE_DETAIL_2.
        /// </summary>
        public short BuyQty;
        public short BuyPrice;
        public short SellQty;
        public short SellPrice;
        public SUB_BEST_PRICE_DETAIL_4 Twiddle()
        {
            if (!BroadCastConstantVariables.BCastTwiddle) return this;

            BuyQty = IPAddress.HostToNetworkOrder(this.BuyQty);
            BuyPrice = IPAddress.HostToNetworkOrder(this.BuyPrice);
            SellQty = IPAddress.HostToNetworkOrder(this.SellQty);
            SellPrice = IPAddress.HostToNetworkOrder(this.SellPrice);
            return this;
        }
    }
    /// <summary>
    /// Like MARKET_PICTURE_BCAST_3, but LTQ is a short, which shifts everything after it by one
    /// byte: Min_Price at 15–18, prices at 19–28 and the 40-byte MBPRecords at 29–68, 69 bytes in
    /// all.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    [Serializable]
    public struct MARKET_PICTURE_BCAST_4
    {
        public byte Trend;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
        public byte[] Token_Id;
        public short LTQ;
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
        public SUB_BEST_PRICE_DETAIL_4[] MBPRecords;

        /// <summary>
        /// Swaps the short LTQ, the int Min_Price and the five short prices, then each nested entry
        /// in place.
        /// </summary>
        public MARKET_PICTURE_BCAST_4 Twiddle()
        {
            if (!BroadCastConstantVariables.BCastTwiddle) return this;

            LTQ = IPAddress.HostToNetworkOrder(this.LTQ);
            Min_Price = IPAddress.HostToNetworkOrder(this.Min_Price);
            LowPrice = IPAddress.HostToNetworkOrder(this.LowPrice);
            HighPrice = IPAddress.HostToNetworkOrder(this.HighPrice);
            ClosePrice = IPAddress.HostToNetworkOrder(this.ClosePrice);
            LastTradePrice = IPAddress.HostToNetworkOrder(this.LastTradePrice);
            WeightedAverage = IPAddress.HostToNetworkOrder(this.WeightedAverage);
            for (int j1 = 0; j1 < MBPRecords.Length; j1++) MBPRecords[j1].Twiddle();
            return this;
        }
    }
    #endregion


    #region BCAST_MW_ITS_DATA_0215
    /*Structure to hold mbp data*/
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    [Serializable]
    public struct SUB_BEST_PRICE_DETAIL_5
    {
        /// <summary>
        /// Another eight-byte entry of four shorts, laid out and swapped exactly like
        /// SUB_BEST_PRICE_DETAIL_2 and SUB_BEST_PRICE_DETAIL_4.
        /// </summary>
        public short BuyQty;
        public short BuyPrice;
        public short SellQty;
        public short SellPrice;
        /// <summary>
        /// Swaps all four shorts under the same BCastTwiddle guard that every Twiddle in this file
        /// checks first.
        /// </summary>
        public SUB_BEST_PRICE_DETAIL_5 Twiddle()
        {
            if (!BroadCastConstantVariables.BCastTwiddle) return this;

            BuyQty = IPAddress.HostToNetworkOrder(this.BuyQty);
            BuyPrice = IPAddress.HostToNetworkOrder(this.BuyPrice);
            SellQty = IPAddress.HostToNetworkOrder(this.SellQty);
            SellPrice = IPAddress.HostToNetworkOrder(this.SellPrice);
            return this;
        }
    }
    #endregion
    #endregion

}
