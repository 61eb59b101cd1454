/*
 * Fixed binary layouts for compressed market-watch and market-by-price broadcast records, each
 * mapped byte for byte onto a received buffer by the interop marshaler with no padding. A caller
 * marshals a buffer into one of these structs and then calls its Twiddle method. Only while the
 * shared flag BroadCastConstantVariables.BCastTwiddle is true, Twiddle converts the multi-byte
 * integer fields from network (big-endian) order to host order in place and returns a copy. Each
 * of the three ITS_MBP_DATA types also holds a five-element array of level records and twiddles
 * every level as part of its own conversion. Single-byte fields and three-byte arrays are never
 * reordered, so they stay in wire order.
 */
using RaldeVia.DrataVex.BcastLib;
using System;
using System.Net;
using System.Runtime.InteropServices;

namespace RaldeVia.DrataVex.BcastLib.BroadcastStructures
{

    // MBP Book Record Structure 

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    //NSE
    [Serializable]
    public struct DRV_MKT_WATCH_ITS_1
    {
        /// <summary>
        /// Pack = 1 with sequential layout makes field order and sizes the exact wire layout:
        /// 1+4+2+2+2+3+1+2+1+1+1+1+1 gives a 22-byte record. Changing the type or position of any
        /// field shifts every later offset.
        /// </summary>
        public Byte Mkt_type;   // NSEFO- 1  , CDS - 2
        public Int32 Token_Id;
        public Int16 LTQ;
        public Int16 SellQty;
        public Int16 BuyQty;

        /// <summary>
        /// ByValArray with SizeConst 3 makes Volume an inline 3-byte field, and the marshaler fills
        /// an array of exactly three bytes. Twiddle leaves these bytes in wire order, so any reader
        /// must combine them itself.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
        public Byte[] Volume;
        public Byte PriceOffset;
        public Int16 LowPrice;
        /// <summary>
        /// BuyPrice through AveragePrice are single bytes here, so byte order does not apply to
        /// them and Twiddle swaps only the wider fields.
        /// </summary>
        public Byte BuyPrice;
        public Byte HighPrice;
        public Byte SellPrice;
        public Byte LastTradePrice;
        public Byte AveragePrice;

        /// <summary>
        /// Converts the receiver in place and returns a copy of it, so calling it twice on the same
        /// value swaps the fields back to wire order; call it once per marshaled record. On a
        /// little-endian host, Token_Id wire bytes 00 00 30 39 marshal as 0x39300000 and become
        /// 0x3039 (12345) after the swap. On a big-endian host NetworkToHostOrder leaves values
        /// unchanged.
        /// </summary>
        public DRV_MKT_WATCH_ITS_1 Twiddle()
        {
            // When the shared flag is false nothing is converted and the values are returned as
            // marshaled. The flag is read on every call, so changing it affects only later calls.
            if (BroadCastConstantVariables.BCastTwiddle == false)
            {
                return this;
            }

            Token_Id = IPAddress.NetworkToHostOrder(Token_Id);

            // The Int16 overload swaps two bytes: wire bytes 01 F4 read as 0xF401 on a
            // little-endian host and become 500.
            LTQ = IPAddress.NetworkToHostOrder(LTQ);

            SellQty = IPAddress.NetworkToHostOrder(SellQty);

            BuyQty = IPAddress.NetworkToHostOrder(BuyQty);

            LowPrice = IPAddress.NetworkToHostOrder(LowPrice);

            return this;
        }
    }


    /// <summary>
    /// Same leading fields as DRV_MKT_WATCH_ITS_1, but the last five prices are Int16, giving 27
    /// bytes, so Twiddle swaps those five as well.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    //NSEFO
    [Serializable]
    public struct DRV_MKT_WATCH_ITS_2
    {
        public Byte Mkt_type;   // NSEFO- 1  , CDS - 2
        public Int32 Token_Id;
        public Int16 LTQ;
        public Int16 SellQty;
        public Int16 BuyQty;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
        public Byte[] Volume;
        public Byte PriceOffset;
        public Int16 LowPrice;
        public Int16 BuyPrice;
        public Int16 HighPrice;
        public Int16 SellPrice;
        public Int16 LastTradePrice;
        public Int16 AveragePrice;

        /// <summary>
        /// Swaps every Int16 and Int32 field; Volume and the single bytes stay as received.
        /// </summary>
        public DRV_MKT_WATCH_ITS_2 Twiddle()
        {
            if (BroadCastConstantVariables.BCastTwiddle == false)
            {
                return this;
            }

            Token_Id = IPAddress.NetworkToHostOrder(Token_Id);

            LTQ = IPAddress.NetworkToHostOrder(LTQ);

            SellQty = IPAddress.NetworkToHostOrder(SellQty);

            BuyQty = IPAddress.NetworkToHostOrder(BuyQty);

            LowPrice = IPAddress.NetworkToHostOrder(LowPrice);

            BuyPrice = IPAddress.NetworkToHostOrder(BuyPrice);

            HighPrice = IPAddress.NetworkToHostOrder(HighPrice);

            SellPrice = IPAddress.NetworkToHostOrder(SellPrice);

            LastTradePrice = IPAddress.NetworkToHostOrder(LastTradePrice);

            AveragePrice = IPAddress.NetworkToHostOrder(AveragePrice);

            return this;
        }
    }

    /// <summary>
    /// Quantities shrink to single bytes and Volume becomes a plain Int16, for 23 bytes in all.
    /// Unlike the variants with a 3-byte Volume, this Volume is swapped.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    [Serializable]
    //NSE
    public struct DRV_MKT_WATCH_ITS_3
    {
        public Byte Mkt_type;   // NSEFO- 1  , CDS - 2
        public Int32 Token_Id;
        public Byte LTQ;
        public Byte SellQty;
        public Byte BuyQty;
        public Int16 Volume;
        public Byte PriceOffset;
        public Int16 LowPrice;
        public Int16 BuyPrice;
        public Int16 HighPrice;
        public Int16 SellPrice;
        public Int16 LastTradePrice;
        public Int16 AveragePrice;

        /// <summary>
        /// LTQ, SellQty and BuyQty are single bytes in this layout, so they are skipped, while
        /// Volume and all six prices are swapped.
        /// </summary>
        public DRV_MKT_WATCH_ITS_3 Twiddle()
        {
            if (BroadCastConstantVariables.BCastTwiddle == false)
            {
                return this;
            }

            Token_Id = IPAddress.NetworkToHostOrder(Token_Id);

            Volume = IPAddress.NetworkToHostOrder(Volume);

            LowPrice = IPAddress.NetworkToHostOrder(LowPrice);

            BuyPrice = IPAddress.NetworkToHostOrder(BuyPrice);

            HighPrice = IPAddress.NetworkToHostOrder(HighPrice);

            SellPrice = IPAddress.NetworkToHostOrder(SellPrice);

            LastTradePrice = IPAddress.NetworkToHostOrder(LastTradePrice);

            AveragePrice = IPAddress.NetworkToHostOrder(AveragePrice);

            return this;
        }
    }


    /// <summary>
    /// Same head as DRV_MKT_WATCH_ITS_3 (11 bytes through PriceOffset) but with all six prices as
    /// Int32, totalling 35 bytes.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    //NSCFO
    [Serializable]
    public struct DRV_MKT_WATCH_ITS_4
    {
        public Byte Mkt_type;   // NSEFO- 1  , CDS - 2
        public Int32 Token_Id;
        public byte LTQ;
        public byte SellQty;
        public byte BuyQty;
        public Int16 Volume;
        public byte PriceOffset;
        public Int32 LowPrice;
        public Int32 BuyPrice;
        public Int32 HighPrice;
        public Int32 SellPrice;
        public Int32 LastTradePrice;
        public Int32 AveragePrice;

        public DRV_MKT_WATCH_ITS_4 Twiddle()
        {
            if (BroadCastConstantVariables.BCastTwiddle == false)
            {
                return this;
            }

            Token_Id = IPAddress.NetworkToHostOrder(Token_Id);

            Volume = IPAddress.NetworkToHostOrder(Volume);

            LowPrice = IPAddress.NetworkToHostOrder(LowPrice);

            BuyPrice = IPAddress.NetworkToHostOrder(BuyPrice);

            HighPrice = IPAddress.NetworkToHostOrder(HighPrice);

            SellPrice = IPAddress.NetworkToHostOrder(SellPrice);

            LastTradePrice = IPAddress.NetworkToHostOrder(LastTradePrice);

            AveragePrice = IPAddress.NetworkToHostOrder(AveragePrice);

            return this;
        }
    }

    /// <summary>
    /// Single-byte quantities, a 3-byte Volume and Int16 prices make 24 bytes, so only Token_Id and
    /// the six prices need swapping.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    //NSEFO
    [Serializable]
    public struct DRV_MKT_WATCH_ITS_5
    {
        public byte Mkt_type;   // NSEFO- 1  , CDS - 2
        public Int32 Token_Id;
        public byte LTQ;
        public byte SellQty;
        public byte BuyQty;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
        public Byte[] Volume;
        public byte PriceOffset;
        public Int16 LowPrice;
        public Int16 BuyPrice;
        public Int16 HighPrice;
        public Int16 SellPrice;
        public Int16 LastTradePrice;
        public Int16 AveragePrice;

        public DRV_MKT_WATCH_ITS_5 Twiddle()
        {
            if (BroadCastConstantVariables.BCastTwiddle == false)
            {
                return this;
            }

            Token_Id = IPAddress.NetworkToHostOrder(Token_Id);

            LowPrice = IPAddress.NetworkToHostOrder(LowPrice);

            BuyPrice = IPAddress.NetworkToHostOrder(BuyPrice);

            HighPrice = IPAddress.NetworkToHostOrder(HighPrice);

            SellPrice = IPAddress.NetworkToHostOrder(SellPrice);

            LastTradePrice = IPAddress.NetworkToHostOrder(LastTradePrice);

            AveragePrice = IPAddress.NetworkToHostOrder(AveragePrice);

            return this;
        }
    }

    /// <summary>
    /// As DRV_MKT_WATCH_ITS_5 but with Int32 prices, 36 bytes. The Int32 overload of
    /// NetworkToHostOrder reverses all four bytes of each price.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    //NSEFO
    [Serializable]
    public struct DRV_MKT_WATCH_ITS_6
    {
        public byte Mkt_type;   // NSEFO- 1  , CDS - 2
        public Int32 Token_Id;
        public byte LTQ;
        public byte SellQty;
        public byte BuyQty;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
        public Byte[] Volume;
        public byte PriceOffset;
        public Int32 LowPrice;
        public Int32 BuyPrice;
        public Int32 HighPrice;
        public Int32 SellPrice;
        public Int32 LastTradePrice;
        public Int32 AveragePrice;

        public DRV_MKT_WATCH_ITS_6 Twiddle()
        {
            if (BroadCastConstantVariables.BCastTwiddle == false)
            {
                return this;
            }

            Token_Id = IPAddress.NetworkToHostOrder(Token_Id);

            LowPrice = IPAddress.NetworkToHostOrder(LowPrice);

            BuyPrice = IPAddress.NetworkToHostOrder(BuyPrice);

            HighPrice = IPAddress.NetworkToHostOrder(HighPrice);

            SellPrice = IPAddress.NetworkToHostOrder(SellPrice);

            LastTradePrice = IPAddress.NetworkToHostOrder(LastTradePrice);

            AveragePrice = IPAddress.NetworkToHostOrder(AveragePrice);

            return this;
        }
    }

    /// <summary>
    /// All quantities and Volume are Int32, LowPrice is Int32 and the other five prices are Int16:
    /// 22 bytes through PriceOffset, plus 4, plus 10, gives 36.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    //NSECFO
    [Serializable]
    public struct DRV_MKT_WATCH_ITS_7
    {
        public byte Mkt_type;   // NSEFO- 1  , CDS - 2
        public Int32 Token_Id;
        public Int32 LTQ;
        public Int32 SellQty;
        public Int32 BuyQty;

        public Int32 Volume;
        public byte PriceOffset;
        /// <summary>
        /// LowPrice is wider than the prices after it, so the compiler picks a different overload.
        /// The Int32 version reverses four bytes here, and the Int16 version reverses two bytes for
        /// the prices below.
        /// </summary>
        public Int32 LowPrice;
        public Int16 BuyPrice;
        public Int16 HighPrice;
        public Int16 SellPrice;
        public Int16 LastTradePrice;
        public Int16 AveragePrice;

        public DRV_MKT_WATCH_ITS_7 Twiddle()
        {
            if (BroadCastConstantVariables.BCastTwiddle == false)
            {
                return this;
            }

            Token_Id = IPAddress.NetworkToHostOrder(Token_Id);

            LTQ = IPAddress.NetworkToHostOrder(LTQ);

            SellQty = IPAddress.NetworkToHostOrder(SellQty);

            BuyQty = IPAddress.NetworkToHostOrder(BuyQty);

            Volume = IPAddress.NetworkToHostOrder(Volume);

            LowPrice = IPAddress.NetworkToHostOrder(LowPrice);

            BuyPrice = IPAddress.NetworkToHostOrder(BuyPrice);

            HighPrice = IPAddress.NetworkToHostOrder(HighPrice);

            SellPrice = IPAddress.NetworkToHostOrder(SellPrice);

            LastTradePrice = IPAddress.NetworkToHostOrder(LastTradePrice);

            AveragePrice = IPAddress.NetworkToHostOrder(AveragePrice);

            return this;
        }
    }

    /// <summary>
    /// Every quantity, Volume and price is Int32, for 46 bytes, and Twiddle swaps every field
    /// except Mkt_type and PriceOffset.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    //NSECFO
    [Serializable]
    public struct DRV_MKT_WATCH_ITS_8
    {
        public byte Mkt_type;   // NSEFO- 1  , CDS - 2
        public Int32 Token_Id;
        public Int32 LTQ;
        public Int32 SellQty;
        public Int32 BuyQty;

        public Int32 Volume;
        public byte PriceOffset;
        public Int32 LowPrice;
        public Int32 BuyPrice;
        public Int32 HighPrice;
        public Int32 SellPrice;
        public Int32 LastTradePrice;
        public Int32 AveragePrice;

        public DRV_MKT_WATCH_ITS_8 Twiddle()
        {
            if (BroadCastConstantVariables.BCastTwiddle == false)
            {
                return this;
            }

            Token_Id = IPAddress.NetworkToHostOrder(Token_Id);

            LTQ = IPAddress.NetworkToHostOrder(LTQ);

            SellQty = IPAddress.NetworkToHostOrder(SellQty);

            BuyQty = IPAddress.NetworkToHostOrder(BuyQty);

            Volume = IPAddress.NetworkToHostOrder(Volume);

            LowPrice = IPAddress.NetworkToHostOrder(LowPrice);

            BuyPrice = IPAddress.NetworkToHostOrder(BuyPrice);

            HighPrice = IPAddress.NetworkToHostOrder(HighPrice);

            SellPrice = IPAddress.NetworkToHostOrder(SellPrice);

            LastTradePrice = IPAddress.NetworkToHostOrder(LastTradePrice);

            AveragePrice = IPAddress.NetworkToHostOrder(AveragePrice);

            return this;
        }
    }

    /// <summary>
    /// These BSE layouts start with an indicator byte and a 3-byte Token_Id instead of a 4-byte
    /// one, and carry no PriceOffset; this one is 20 bytes.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    [Serializable]
    // BSE
    public struct BSE_MKT_WATCH_ITS_1
    {
        public byte ITS_INDICATOR_TL;    // TL for Touchline , MBP for MBP , MBO for MBO

        /// <summary>
        /// No Twiddle in the BSE types touches Token_Id, so its three bytes remain in wire order.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
        public Byte[] Token_Id;
        public Int16 LTQ;
        public Int16 SellQty;
        public Int16 BuyQty;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
        public Byte[] Volume;
        public Int16 LowPrice;
        public byte BuyPrice;
        public byte HighPrice;
        public byte SellPrice;
        public byte LastTradePrice;
        public byte AveragePrice;

        /// <summary>
        /// Token_Id and Volume are byte arrays and are left as received; only the four Int16 fields
        /// are swapped.
        /// </summary>
        public BSE_MKT_WATCH_ITS_1 Twiddle()
        {
            if (BroadCastConstantVariables.BCastTwiddle == false)
            {
                return this;
            }

            LTQ = IPAddress.NetworkToHostOrder(LTQ);

            SellQty = IPAddress.NetworkToHostOrder(SellQty);

            BuyQty = IPAddress.NetworkToHostOrder(BuyQty);

            LowPrice = IPAddress.NetworkToHostOrder(LowPrice);

            return this;
        }
    }

    /// <summary>
    /// Same as BSE_MKT_WATCH_ITS_1 with the five trailing prices widened to Int16, 25 bytes.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    [Serializable]
    // BSE
    public struct BSE_MKT_WATCH_ITS_2
    {
        public byte ITS_INDICATOR_TL;    // TL for Touchline , MBP for MBP , MBO for MBO

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
        public byte[] Token_Id;
        public Int16 LTQ;
        public Int16 SellQty;
        public Int16 BuyQty;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
        public Byte[] Volume;
        public Int16 LowPrice;
        public Int16 BuyPrice;
        public Int16 HighPrice;
        public Int16 SellPrice;
        public Int16 LastTradePrice;
        public Int16 AveragePrice;

        public BSE_MKT_WATCH_ITS_2 Twiddle()
        {
            if (BroadCastConstantVariables.BCastTwiddle == false)
            {
                return this;
            }

            LTQ = IPAddress.NetworkToHostOrder(LTQ);

            SellQty = IPAddress.NetworkToHostOrder(SellQty);

            BuyQty = IPAddress.NetworkToHostOrder(BuyQty);

            LowPrice = IPAddress.NetworkToHostOrder(LowPrice);

            BuyPrice = IPAddress.NetworkToHostOrder(BuyPrice);

            HighPrice = IPAddress.NetworkToHostOrder(HighPrice);

            SellPrice = IPAddress.NetworkToHostOrder(SellPrice);

            LastTradePrice = IPAddress.NetworkToHostOrder(LastTradePrice);

            AveragePrice = IPAddress.NetworkToHostOrder(AveragePrice);

            return this;
        }
    }

    /// <summary>
    /// LowPrice and the five other prices are each inline 3-byte arrays, 31 bytes in total. Twiddle
    /// can only swap the three Int16 quantities, so all prices reach the caller in wire order.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    [Serializable]
    // BSE
    public struct BSE_MKT_WATCH_ITS_3
    {
        public byte ITS_INDICATOR_TL;    // TL for Touchline , MBP for MBP , MBO for MBO

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
        public byte[] Token_Id;
        public Int16 LTQ;
        public Int16 SellQty;
        public Int16 BuyQty;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
        public Byte[] Volume;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
        public Byte[] LowPrice;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
        public Byte[] BuyPrice;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
        public Byte[] HighPrice;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
        public Byte[] SellPrice;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
        public Byte[] LastTradePrice;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
        public Byte[] AveragePrice;

        public BSE_MKT_WATCH_ITS_3 Twiddle()
        {
            if (BroadCastConstantVariables.BCastTwiddle == false)
            {
                return this;
            }

            LTQ = IPAddress.NetworkToHostOrder(LTQ);

            SellQty = IPAddress.NetworkToHostOrder(SellQty);

            BuyQty = IPAddress.NetworkToHostOrder(BuyQty);

            return this;
        }
    }

    /// <summary>
    /// Every field is a byte or a 3-byte array, 28 bytes in all.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    [Serializable]
    // BSE
    public struct BSE_MKT_WATCH_ITS_4
    {
        public byte ITS_INDICATOR_TL;    // TL for Touchline , MBP for MBP , MBO for MBO

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
        public byte[] Token_Id;
        public byte LTQ;
        public byte SellQty;
        public byte BuyQty;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
        public Byte[] Volume;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
        public Byte[] LowPrice;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
        public Byte[] BuyPrice;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
        public Byte[] HighPrice;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
        public Byte[] SellPrice;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
        public Byte[] LastTradePrice;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
        public Byte[] AveragePrice;

        /// <summary>
        /// Both branches return the record unchanged: no field is an Int16 or Int32, so there is
        /// nothing to swap whatever the flag says.
        /// </summary>
        public BSE_MKT_WATCH_ITS_4 Twiddle()
        {
            if (BroadCastConstantVariables.BCastTwiddle == false)
            {
                return this;
            }
            return this;
        }
    }

    /// <summary>
    /// Byte quantities and a 3-byte Volume are followed by six Int16 prices, 22 bytes.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    [Serializable]
    // BSE
    public struct BSE_MKT_WATCH_ITS_5
    {
        public byte ITS_INDICATOR_TL;    // TL for Touchline , MBP for MBP , MBO for MBO 

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
        public byte[] Token_Id;

        public byte LTQ;
        public byte SellQty;
        public byte BuyQty;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
        public Byte[] Volume;
        public Int16 LowPrice;
        public Int16 BuyPrice;
        public Int16 HighPrice;
        public Int16 SellPrice;
        public Int16 LastTradePrice;
        public Int16 AveragePrice;

        /// <summary>
        /// Only the six Int16 prices are swapped; the byte quantities have no byte order.
        /// </summary>
        public BSE_MKT_WATCH_ITS_5 Twiddle()
        {
            if (BroadCastConstantVariables.BCastTwiddle == false)
            {
                return this;
            }

            LowPrice = IPAddress.NetworkToHostOrder(LowPrice);

            BuyPrice = IPAddress.NetworkToHostOrder(BuyPrice);

            HighPrice = IPAddress.NetworkToHostOrder(HighPrice);

            SellPrice = IPAddress.NetworkToHostOrder(SellPrice);

            LastTradePrice = IPAddress.NetworkToHostOrder(LastTradePrice);

            AveragePrice = IPAddress.NetworkToHostOrder(AveragePrice);

            return this;
        }
    }


    ////////////////////////////////////////// ITS Structures Updated

    // MBP Book Record Structure
    // NSE-CM

    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    // NSE
    public struct ITS_MBP_DATA_9
    {

        /// <summary>
        /// A fixed 30-byte head (1+4+1+3+3+3+4+1+1+1+1+1+1+4+1) is followed by five inline level
        /// records. The head keeps Volume and both total quantities as 3-byte arrays and the five
        /// prices as single bytes.
        /// </summary>
        public byte mktType;   // NSEFO- 1  , CDS - 2 ,NSE-CASH - 3
        public Int32 Token_Id;
        public byte LTQ;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
        public byte[] Volume;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
        public byte[] TotalBuyQty;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
        public byte[] TotalSellQty;
        public Int32 Min_Price;
        public byte PRICE_INDICATOR;
        public byte HighPrice;
        public byte LowPrice;
        public byte ClosePrice;

        public byte LastTradePrice;
        public byte AveragePrice;

        public Int32 LastTradedTime;

        public byte FLAG_INDICATOR;

        /// <summary>
        /// ByValArray with SizeConst 5 embeds exactly five level records inline after
        /// FLAG_INDICATOR. The marshaler creates this array, so a struct built with new or default
        /// has a null array, and Twiddle throws when it reads MBPRecords.Length.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 5)]
        public SUB_ITS_MBP_DATA_9[] MBPRecords; // 5 records

        public ITS_MBP_DATA_9 Twiddle()
        {
            if (BroadCastConstantVariables.BCastTwiddle == false)
            {
                return this;
            }

            Token_Id = IPAddress.NetworkToHostOrder(Token_Id);

            // GetBytes and ToInt32 use the same host order, so the round trip leaves the value as
            // is, and the net effect equals NetworkToHostOrder on Min_Price.
            Min_Price = BitConverter.ToInt32(BitConverter.GetBytes(IPAddress.NetworkToHostOrder(BitConverter.ToInt32(BitConverter.GetBytes(Min_Price), 0))), 0);

            // Same conversion as Min_Price, so LastTradedTime ends up as NetworkToHostOrder of its
            // marshaled value.
            LastTradedTime = BitConverter.ToInt32(BitConverter.GetBytes(IPAddress.NetworkToHostOrder(BitConverter.ToInt32(BitConverter.GetBytes(LastTradedTime), 0))), 0);

            // Indexing a struct array yields the element itself, not a copy, so each level's
            // Twiddle converts it in place and its returned copy can be ignored.
            for (int cnt = 0; cnt < MBPRecords.Length; cnt++)
                MBPRecords[cnt].Twiddle();

            // The returned copy carries the same array reference, so the receiver and the copy
            // share one set of level records.
            return this;
        }

    }


    //NSEFO
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct SUB_ITS_MBP_DATA_10
    {
        /// <summary>
        /// One price level with buy and sell sides, 4+4+2+4+4+2 = 20 bytes, so the five levels of
        /// ITS_MBP_DATA_10 take 100 bytes.
        /// </summary>
        public Int32 BuyQty;
        public Int32 BuyPrice;
        public Int16 BuyNoOfOrders;
        public Int32 SellQty;
        public Int32 SellPrice;
        public Int16 SellNoOfOrders;


        /// <summary>
        /// Swaps all six fields, since each is Int16 or Int32; when the flag is false the level is
        /// returned as marshaled.
        /// </summary>
        public SUB_ITS_MBP_DATA_10 Twiddle()
        {
            if (BroadCastConstantVariables.BCastTwiddle == false)
            {
                return this;
            }

            BuyQty = IPAddress.NetworkToHostOrder(BuyQty);

            BuyPrice = IPAddress.NetworkToHostOrder(BuyPrice);

            BuyNoOfOrders = IPAddress.NetworkToHostOrder(BuyNoOfOrders);

            SellQty = IPAddress.NetworkToHostOrder(SellQty);

            SellPrice = IPAddress.NetworkToHostOrder(SellPrice);

            SellNoOfOrders = IPAddress.NetworkToHostOrder(SellNoOfOrders);

            return this;
        }

    }


    /// <summary>
    /// A 51-byte head with Int32 quantities and prices is followed by five 20-byte levels, for 151
    /// bytes. PRICE_INDICATOR and FLAG_INDICATOR are the only single bytes after mktType.
    /// </summary>
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    //NSE-FO
    public struct ITS_MBP_DATA_10
    {

        public byte mktType;   // NSEFO- 1  , CDS - 2 ,NSE-CASH - 3  
        public Int32 Token_Id;
        public Int32 LTQ;

        public Int32 Volume;
        public Int32 TotalBuyQty;
        public Int32 TotalSellQty;
        public Int32 Min_Price;
        public byte PRICE_INDICATOR;
        public Int32 HighPrice;
        public Int32 LowPrice;
        public Int32 ClosePrice;
        public Int32 LastTradePrice;
        public Int32 AveragePrice;

        public Int32 LastTradedTime;
        public byte FLAG_INDICATOR;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 5)]
        public SUB_ITS_MBP_DATA_10[] MBPRecords; // 5 records

        public ITS_MBP_DATA_10 Twiddle()
        {
            if (BroadCastConstantVariables.BCastTwiddle == false)
            {
                return this;
            }

            Token_Id = IPAddress.NetworkToHostOrder(Token_Id);

            LTQ = IPAddress.NetworkToHostOrder(LTQ);

            Volume = IPAddress.NetworkToHostOrder(Volume);

            TotalBuyQty = IPAddress.NetworkToHostOrder(TotalBuyQty);

            TotalSellQty = IPAddress.NetworkToHostOrder(TotalSellQty);

            // Same round trip as in ITS_MBP_DATA_9, equal in effect to NetworkToHostOrder on
            // Min_Price.
            Min_Price = BitConverter.ToInt32(BitConverter.GetBytes(IPAddress.NetworkToHostOrder(BitConverter.ToInt32(BitConverter.GetBytes(Min_Price), 0))), 0);

            HighPrice = IPAddress.NetworkToHostOrder(HighPrice);

            LowPrice = IPAddress.NetworkToHostOrder(LowPrice);

            ClosePrice = IPAddress.NetworkToHostOrder(ClosePrice);

            LastTradePrice = IPAddress.NetworkToHostOrder(LastTradePrice);

            AveragePrice = IPAddress.NetworkToHostOrder(AveragePrice);

            LastTradedTime = BitConverter.ToInt32(BitConverter.GetBytes(IPAddress.NetworkToHostOrder(BitConverter.ToInt32(BitConverter.GetBytes(LastTradedTime), 0))), 0);

            // Each level checks the same flag as this method, so the head and the levels are
            // converted together or not at all.
            for (int cnt = 0; cnt < MBPRecords.Length; cnt++)
                MBPRecords[cnt].Twiddle();

            return this;
        }

    }


    //NSEFO
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct SUB_ITS_MBP_DATA_11
    {
        /// <summary>
        /// A level with Int32 quantities and Int16 prices and order counts, 16 bytes; five of them
        /// make 80 bytes.
        /// </summary>
        public Int32 BuyQty;
        public Int16 BuyPrice;
        public Int16 BuyNoOfOrders;
        public Int32 SellQty;
        public Int16 SellPrice;
        public Int16 SellNoOfOrders;


        public SUB_ITS_MBP_DATA_11 Twiddle()
        {
            if (BroadCastConstantVariables.BCastTwiddle == false)
            {
                return this;
            }

            BuyQty = IPAddress.NetworkToHostOrder(BuyQty);

            BuyPrice = IPAddress.NetworkToHostOrder(BuyPrice);

            BuyNoOfOrders = IPAddress.NetworkToHostOrder(BuyNoOfOrders);

            SellQty = IPAddress.NetworkToHostOrder(SellQty);

            SellPrice = IPAddress.NetworkToHostOrder(SellPrice);

            SellNoOfOrders = IPAddress.NetworkToHostOrder(SellNoOfOrders);

            return this;
        }

    }


    /// <summary>
    /// Same as ITS_MBP_DATA_10 except the five prices from HighPrice on are Int16, giving a 41-byte
    /// head and 121 bytes with the levels.
    /// </summary>
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    //NSE-Ft
    public struct ITS_MBP_DATA_11
    {

        public byte mktType;   // NSEFO- 1  , CDS - 2 ,NSE-CASH - 3  

        public Int32 Token_Id;
        public Int32 LTQ;

        public Int32 Volume;
        public Int32 TotalBuyQty;
        public Int32 TotalSellQty;
        public Int32 Min_Price;
        public byte PRICE_INDICATOR;
        public Int16 HighPrice;
        public Int16 LowPrice;
        public Int16 ClosePrice;
        public Int16 LastTradePrice;
        public Int16 AveragePrice;

        public Int32 LastTradedTime;

        public byte FLAG_INDICATOR;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 5)]
        public SUB_ITS_MBP_DATA_11[] MBPRecords; // 5 records

        /// <summary>
        /// Converts the head fields, with the Int16 or Int32 overload picked by each field's type,
        /// and then every level record. A second call restores wire order in both the head and the
        /// levels.
        /// </summary>
        public ITS_MBP_DATA_11 Twiddle()
        {
            if (BroadCastConstantVariables.BCastTwiddle == false)
            {
                return this;
            }

            Token_Id = IPAddress.NetworkToHostOrder(Token_Id);

            LTQ = IPAddress.NetworkToHostOrder(LTQ);

            Volume = IPAddress.NetworkToHostOrder(Volume);

            TotalBuyQty = IPAddress.NetworkToHostOrder(TotalBuyQty);

            TotalSellQty = IPAddress.NetworkToHostOrder(TotalSellQty);

            Min_Price = BitConverter.ToInt32(BitConverter.GetBytes(IPAddress.NetworkToHostOrder(BitConverter.ToInt32(BitConverter.GetBytes(Min_Price), 0))), 0);

            HighPrice = IPAddress.NetworkToHostOrder(HighPrice);

            LowPrice = IPAddress.NetworkToHostOrder(LowPrice);

            ClosePrice = IPAddress.NetworkToHostOrder(ClosePrice);

            LastTradePrice = IPAddress.NetworkToHostOrder(LastTradePrice);

            AveragePrice = IPAddress.NetworkToHostOrder(AveragePrice);

            LastTradedTime = BitConverter.ToInt32(BitConverter.GetBytes(IPAddress.NetworkToHostOrder(BitConverter.ToInt32(BitConverter.GetBytes(LastTradedTime), 0))), 0);

            for (int cnt = 0; cnt < MBPRecords.Length; cnt++)
                MBPRecords[cnt].Twiddle();

            return this;
        }

    }

} // End of Namespace
