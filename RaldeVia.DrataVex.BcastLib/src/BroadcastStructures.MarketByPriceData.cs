/*
 * Defines fixed-layout structs that mirror binary broadcast records, so each can be marshalled
 * straight from the raw bytes of one message. Every struct has a Twiddle method. When the shared
 * static flag BroadCastConstantVariables.BCastTwiddle is set, Twiddle reverses the byte order of
 * the struct's multi-byte integer fields in place and then returns a copy of the struct. Parent
 * structs call Twiddle on their header and on each element of their fixed sub-record array, so one
 * call on the outer struct converts the whole record. Byte and char fields, and the 3-byte arrays,
 * are never reordered. A byte swap undoes itself, so Twiddle must run exactly once per
 * unmarshalled record: a second call restores the order as it was received.
 */
using System;
using System.Runtime.InteropServices;

namespace RaldeVia.DrataVex.BcastLib.BroadcastStructures
{
    #region MS Broadcast
    //DRV_MS_MARKET_STATUS_CHANGE_BCAST
    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    [Serializable]
    public struct DRV_MS_MARKET_STATUS_CHANGE_BCAST
    {
        /// <summary>
        /// The header reorders itself through BCAST_HEADER.Twiddle. The message text that follows
        /// is marshalled inline, with a fixed length of BroadCastConstantVariables.BCAST_MSG_LEN.
        /// </summary>
        public BCAST_HEADER bHeader;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = BroadCastConstantVariables.BCAST_MSG_LEN)]
        public char[] BcastMsg;

        /// <summary>
        /// When the flag is off, this returns an unchanged copy. Otherwise only the header is
        /// converted, in place, before the copy is returned. The copy shares the same BcastMsg
        /// array instance as the original, because arrays are reference types.
        /// </summary>
        public DRV_MS_MARKET_STATUS_CHANGE_BCAST Twiddle()
        {
            // BCastTwiddle is shared static state for every struct in this file. Changing it
            // alters the behaviour of every Twiddle call, including those on nested sub-records.
            if (!BroadCastConstantVariables.BCastTwiddle)
                return this;

            bHeader.Twiddle();
            // No need to twiddle Msg, since it is a char array/byte stream

            return this;
        }
    }
    #endregion MS Broadcast

    ///Internal Bcast
    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    [Serializable]
    public struct INTERNAL_BCAST
    {
        /// <summary>
        /// With Pack = 4, fields are aligned to at most 4-byte boundaries, so padding can follow
        /// the short UserType before the int array starts. The marshalled size therefore depends on
        /// the packing as well as on the field sizes.
        /// </summary>
        public BCAST_HEADER bHeader;
        public int UserIdFrom;
        public short UserType;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 50)]
        public int[] UserId;	  // To be twiddled, 200
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 240)]
        public Char[] Message;	  // No need to twiddle, since it is a char array/byte stream

        /// <summary>
        /// UserId must be non-null before this runs. After marshalling it holds 50 ints, but on a
        /// default-constructed struct the loop throws NullReferenceException. Each element is
        /// converted in place within the shared array.
        /// </summary>
        public INTERNAL_BCAST Twiddle()
        {
            if (!BroadCastConstantVariables.BCastTwiddle)
                return this;

            bHeader.Twiddle();
            // NetworkToHostOrder performs the same byte reversal as HostToNetworkOrder: both swap
            // on a little-endian host and do nothing on a big-endian one. For example, 0x00000102
            // becomes 0x02010000 on a little-endian host.
            UserIdFrom = System.Net.IPAddress.NetworkToHostOrder(UserIdFrom);
            UserType = System.Net.IPAddress.NetworkToHostOrder(UserType);
            for (int i = 0; i < UserId.Length; i++)
            {
                // The array element is assigned back through its index, so the converted value
                // replaces the received one inside the array that the returned copy also points
                // to.
                UserId[i] = System.Net.IPAddress.NetworkToHostOrder(UserId[i]);

            }
            return this;
        }
    }

    ///Internal Bcast Group
    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    [Serializable]
    public struct INTERNAL_BCAST_GROUP
    {
        /// <summary>
        /// Unlike INTERNAL_BCAST, this record has no list of target user ids. It carries a second
        /// short, targetusertype, instead, and the Message still follows at the end of the layout.
        /// </summary>
        public BCAST_HEADER bHeader;
        public int UserIdFrom;
        public short UserType;
        public short targetusertype;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 240)]
        public Char[] Message;	  //No need to twiddle, since it is a char array/byte stream

        /// <summary>
        /// Converts the header, then the int and both shorts. Message is a char array, so Twiddle
        /// leaves it alone. With the flag off, the record is returned exactly as marshalled.
        /// </summary>
        public INTERNAL_BCAST_GROUP Twiddle()
        {
            if (!BroadCastConstantVariables.BCastTwiddle)
                return this;

            bHeader.Twiddle();
            UserIdFrom = System.Net.IPAddress.NetworkToHostOrder(UserIdFrom);
            UserType = System.Net.IPAddress.NetworkToHostOrder(UserType);
            targetusertype = System.Net.IPAddress.NetworkToHostOrder(targetusertype);
            return this;
        }
    }

    #region ITS Open Interest Broadcast
    /// <summary>
    /// Pack = 1 removes all padding, so this sub-record is exactly 8 bytes: two consecutive ints.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    [Serializable] // Sub Structure of INT_DRV_OPEN_INTERST_BCAST_ITS
    public struct SUB_DRV_OPEN_INTERST_BCAST_ITS // IIS New
    {
        public int Token;
        public int OpenInterst;

        /// <summary>
        /// Both ints are reversed in place. This uses HostToNetworkOrder, whereas INTERNAL_BCAST
        /// uses NetworkToHostOrder, but the byte swap is identical either way.
        /// </summary>
        public SUB_DRV_OPEN_INTERST_BCAST_ITS Twiddle()
        {
            if (!BroadCastConstantVariables.BCastTwiddle)
                return this;

            Token = System.Net.IPAddress.HostToNetworkOrder(Token);
            OpenInterst = System.Net.IPAddress.HostToNetworkOrder(OpenInterst);

            return this;
        }
    }

    /// <summary>
    /// The record always marshals five sub-record slots, whatever number NoOfRec reports.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)] // IIS New
    [Serializable] // Can be serialized using .Net Framework
    // Currently Maximum of Five Sub_Structures is possible
    public struct INT_DRV_OPEN_INTERST_BCAST_ITS
    {
        public BCAST_HEADER_ITS bHeader;
        public short NoOfRec;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 5)]
        public SUB_DRV_OPEN_INTERST_BCAST_ITS[] OpenInterstInInfo;

        /// <summary>
        /// Only NoOfRec and the sub-records are converted here. bHeader, a BCAST_HEADER_ITS, is not
        /// passed to any Twiddle call in this method.
        /// </summary>
        public INT_DRV_OPEN_INTERST_BCAST_ITS Twiddle()
        {
            if (!BroadCastConstantVariables.BCastTwiddle)
                return this;

            #region Convert to Network Order
            // NoOfRec is swapped independently of the loop below. The loop walks the array's full
            // Length rather than NoOfRec, so every slot, used or not, is converted, and the order
            // of these two steps does not matter.
            NoOfRec = System.Net.IPAddress.HostToNetworkOrder(NoOfRec);

            // Calling Twiddle on an array element of struct type operates on the element stored in
            // the array, so the returned copy can be ignored. Copying an element into a local
            // variable first would convert only that local copy. OpenInterstInInfo must be
            // non-null, otherwise the loop throws.
            for (int i = 0; i < OpenInterstInInfo.Length; i++)
                OpenInterstInInfo[i].Twiddle();
            #endregion // Convert to Network Order

            return this;
        }
    }
    #endregion // ITS Open Interest Broadcast

    #region ITS 20 Level

    #region ITS 20 Level Market Picture // Multiple Buy Sell Records
    #region ITS Multile Buy Sell Sub Mkt Type 1
    /// <summary>
    /// This sub-record is 8 bytes under Pack = 1. Only the two short quantities need swapping,
    /// because prices and order counts are single bytes.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    [Serializable]
    public struct SUB_ITS_MBP_DATA_1
    {
        public short BuyQty;
        public byte BuyPrice;
        public byte BuyNoOfOrders;
        public short SellQty;
        public byte SellPrice;
        public byte SellNoOfOrders;

        /// <summary>
        /// The four byte fields come through unchanged; only BuyQty and SellQty are reversed.
        /// </summary>
        public SUB_ITS_MBP_DATA_1 Twiddle()
        {
            if (!BroadCastConstantVariables.BCastTwiddle)
                return this;

            BuyQty = System.Net.IPAddress.HostToNetworkOrder(BuyQty);
            SellQty = System.Net.IPAddress.HostToNetworkOrder(SellQty);

            return this;
        }
    }
    #endregion

    /// <summary>
    /// Under Pack = 1 the offsets are: mktType at 0, Token_Id at 1, LTQ at 5, the three 3-byte
    /// arrays at 7, 10 and 13, Min_Price at 16, the indicator and five byte prices at 20 to 25,
    /// LastTradedTime at 26, FLAG_INDICATOR at 30, and the five 8-byte records from 31. That gives
    /// 71 bytes in total.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    [Serializable]
    public struct ITS_MBP_DATA_1
    {
        public byte mktType;
        public int Token_Id;
        public short LTQ;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
        public byte[] Volume;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
        public byte[] TotalBuyQty;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
        public byte[] TotalSellQty;
        public int Min_Price;
        public byte PRICE_INDICATOR;
        public byte HighPrice;
        public byte LowPrice;
        public byte ClosePrice;
        public byte LastTradePrice;
        public byte AveragePrice;
        public int LastTradedTime;
        public byte FLAG_INDICATOR;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 5)]
        public SUB_ITS_MBP_DATA_1[] MBPRecords;

        /// <summary>
        /// Converts Token_Id, LTQ, Min_Price and LastTradedTime, then each of the five sub-records.
        /// The single-byte prices and indicators are left as they are.
        /// </summary>
        public ITS_MBP_DATA_1 Twiddle()
        {
            if (!BroadCastConstantVariables.BCastTwiddle)
                return this;

            #region Convert to Network Order
            Token_Id = System.Net.IPAddress.HostToNetworkOrder(Token_Id);

            LTQ = System.Net.IPAddress.HostToNetworkOrder(LTQ);

            // GetBytes followed by ToInt32 at index 0 gives back the same int, so the whole
            // expression reduces to HostToNetworkOrder(Min_Price). For example, 0x01020304 becomes
            // 0x04030201 on a little-endian host.
            Min_Price = System.BitConverter.ToInt32
                                ( System.BitConverter.GetBytes
                                    (System.Net.IPAddress.HostToNetworkOrder
                                        (System.BitConverter.ToInt32( System.BitConverter.GetBytes(Min_Price) , 0) )) , 0);

            // This is the same round trip as Min_Price, so its net effect is a plain 4-byte swap
            // of LastTradedTime.
            LastTradedTime = System.BitConverter.ToInt32
                                ( System.BitConverter.GetBytes
                                    (System.Net.IPAddress.HostToNetworkOrder
                                        (System.BitConverter.ToInt32( System.BitConverter.GetBytes(LastTradedTime) , 0) )) , 0);

            // MBPRecords must be non-null; after marshalling it has 5 elements. Each Twiddle call
            // mutates the array slot itself.
            for (int i = 0; i < MBPRecords.Length; i++)
                MBPRecords[i].Twiddle();
            #endregion

            return this;
        }
    }

    #region ITS Multile Buy Sell Sub Mkt Type 2
    /// <summary>
    /// The field types and the 8-byte size are the same as in the type 1 sub-record, so only the
    /// two short quantities are swapped.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    [Serializable]
    public struct SUB_ITS_MBP_DATA_2
    {
        public short BuyQty;
        public byte BuyPrice;
        public byte BuyNoOfOrders;
        public short SellQty;
        public byte SellPrice;
        public byte SellNoOfOrders;

        public SUB_ITS_MBP_DATA_2 Twiddle()
        {
            if (!BroadCastConstantVariables.BCastTwiddle)
                return this;

            BuyQty = System.Net.IPAddress.HostToNetworkOrder(BuyQty);
            SellQty = System.Net.IPAddress.HostToNetworkOrder(SellQty);

            return this;
        }
    }
    #endregion

    /// <summary>
    /// Compared with type 1, Volume and the total quantities are shorts rather than 3-byte arrays,
    /// so these three are swapped here as well. The prices remain single bytes.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    [Serializable]
    public struct ITS_MBP_DATA_2
    {
        public byte mktType;
        public int Token_Id;
        public short LTQ;
        public short Volume;
        public short TotalBuyQty;
        public short TotalSellQty;
        public int Min_Price;
        public byte PRICE_INDICATOR;
        public byte HighPrice;
        public byte LowPrice;
        public byte ClosePrice;
        public byte LastTradePrice;
        public byte AveragePrice;
        public int LastTradedTime;
        public byte FLAG_INDICATOR;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 5)]
        public SUB_ITS_MBP_DATA_2[] MBPRecords;

        /// <summary>
        /// Converts Token_Id, LTQ, the three short quantities, Min_Price and LastTradedTime, then
        /// all five sub-records.
        /// </summary>
        public ITS_MBP_DATA_2 Twiddle()
        {
            if (!BroadCastConstantVariables.BCastTwiddle)
                return this;

            #region Convert to Network Order
            Token_Id = System.Net.IPAddress.HostToNetworkOrder(Token_Id);

            LTQ = System.Net.IPAddress.HostToNetworkOrder(LTQ);

            // Volume, TotalBuyQty and TotalSellQty are each 2-byte swaps. For example, 0x0102
            // becomes 0x0201 on a little-endian host.
            Volume = System.Net.IPAddress.HostToNetworkOrder(Volume);

            TotalBuyQty = System.Net.IPAddress.HostToNetworkOrder(TotalBuyQty);

            TotalSellQty = System.Net.IPAddress.HostToNetworkOrder(TotalSellQty);

            Min_Price = System.BitConverter.ToInt32
                                ( System.BitConverter.GetBytes
                                    (System.Net.IPAddress.HostToNetworkOrder
                                        (System.BitConverter.ToInt32( System.BitConverter.GetBytes(Min_Price) , 0) )) , 0);

            LastTradedTime = System.BitConverter.ToInt32
                                ( System.BitConverter.GetBytes
                                    (System.Net.IPAddress.HostToNetworkOrder
                                        (System.BitConverter.ToInt32( System.BitConverter.GetBytes(LastTradedTime) , 0) )) , 0);

            for (int i = 0; i < MBPRecords.Length; i++)
                MBPRecords[i].Twiddle();
            #endregion

            return this;
        }
    }

    #region ITS Multile Buy Sell Sub Mkt Type 3
    /// <summary>
    /// Prices are shorts here, so the sub-record is 10 bytes under Pack = 1, and all four short
    /// fields are reversed.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    [Serializable]
    public struct SUB_ITS_MBP_DATA_3
    {
        public short BuyQty;
        public short BuyPrice;
        public byte BuyNoOfOrders;
        public short SellQty;
        public short SellPrice;
        public byte SellNoOfOrders;

        /// <summary>
        /// Reverses both quantities and both prices; the two order counts are single bytes and stay
        /// as they are.
        /// </summary>
        public SUB_ITS_MBP_DATA_3 Twiddle()
        {
            if (!BroadCastConstantVariables.BCastTwiddle)
                return this;

            BuyQty = System.Net.IPAddress.HostToNetworkOrder(BuyQty);
            BuyPrice = System.Net.IPAddress.HostToNetworkOrder(BuyPrice);
            SellQty = System.Net.IPAddress.HostToNetworkOrder(SellQty);
            SellPrice = System.Net.IPAddress.HostToNetworkOrder(SellPrice);

            return this;
        }
    }
    #endregion

    /// <summary>
    /// The quantities keep the 3-byte array form, as in type 1, but every price is a short, so the
    /// five price fields join the swapped set while the arrays stay untouched.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    [Serializable]
    public struct ITS_MBP_DATA_3
    {
        public byte mktType;
        public int Token_Id;
        public short LTQ;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
        public byte[] Volume;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
        public byte[] TotalBuyQty;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
        public byte[] TotalSellQty;
        public int Min_Price;
        public byte PRICE_INDICATOR;
        public short HighPrice;
        public short LowPrice;
        public short ClosePrice;
        public short LastTradePrice;
        public short AveragePrice;
        public int LastTradedTime;
        public byte FLAG_INDICATOR;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 5)]
        public SUB_ITS_MBP_DATA_3[] MBPRecords;

        /// <summary>
        /// Converts Token_Id, LTQ, Min_Price, the five short prices and LastTradedTime, then the
        /// sub-records. Volume, TotalBuyQty and TotalSellQty are not touched.
        /// </summary>
        public ITS_MBP_DATA_3 Twiddle()
        {
            if (!BroadCastConstantVariables.BCastTwiddle)
                return this;

            #region Convert to Network Order
            Token_Id = System.Net.IPAddress.HostToNetworkOrder(Token_Id);

            LTQ = System.Net.IPAddress.HostToNetworkOrder(LTQ);

            Min_Price = System.BitConverter.ToInt32
                                ( System.BitConverter.GetBytes
                                    (System.Net.IPAddress.HostToNetworkOrder
                                        (System.BitConverter.ToInt32( System.BitConverter.GetBytes(Min_Price) , 0) )) , 0);
            // Each short price is reversed on its own. Their relative order inside this method
            // does not matter, because no conversion reads another field.
            HighPrice = System.Net.IPAddress.HostToNetworkOrder(HighPrice);

            LowPrice = System.Net.IPAddress.HostToNetworkOrder(LowPrice);

            ClosePrice = System.Net.IPAddress.HostToNetworkOrder(ClosePrice);

            LastTradePrice = System.Net.IPAddress.HostToNetworkOrder(LastTradePrice);

            AveragePrice = System.Net.IPAddress.HostToNetworkOrder(AveragePrice);

            LastTradedTime = System.BitConverter.ToInt32
                                ( System.BitConverter.GetBytes
                                    (System.Net.IPAddress.HostToNetworkOrder
                                        (System.BitConverter.ToInt32( System.BitConverter.GetBytes(LastTradedTime) , 0) )) , 0);

            for (int i = 0; i < MBPRecords.Length; i++)
                MBPRecords[i].Twiddle();
            #endregion

            return this;
        }
    }

    #region ITS Multile Buy Sell Sub Mkt Type 4
    /// <summary>
    /// Every field is a single byte, so this 6-byte sub-record has nothing to reorder. Twiddle
    /// returns an unchanged copy whether or not the flag is set.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    [Serializable]
    public struct SUB_ITS_MBP_DATA_4
    {
        public byte BuyQty;
        public byte BuyPrice;
        public byte BuyNoOfOrders;
        public byte SellQty;
        public byte SellPrice;
        public byte SellNoOfOrders;

        public SUB_ITS_MBP_DATA_4 Twiddle()
        {
            if (!BroadCastConstantVariables.BCastTwiddle)
                return this;

            // Single Byte, Single Byte Array, Not need to twiddle

            return this;
        }
    }
    #endregion

    /// <summary>
    /// LTQ is a single byte in this variant, so, unlike types 1 to 3, it is not swapped. Volume and
    /// the totals are shorts, and the prices are bytes.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    [Serializable]
    public struct ITS_MBP_DATA_4
    {
        public byte mktType;
        public int Token_Id;
        public byte LTQ;
        public short Volume;
        public short TotalBuyQty;
        public short TotalSellQty;
        public int Min_Price;
        public byte PRICE_INDICATOR;
        public byte HighPrice;
        public byte LowPrice;
        public byte ClosePrice;
        public byte LastTradePrice;
        public byte AveragePrice;
        public int LastTradedTime;
        public byte FLAG_INDICATOR;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 5)]
        public SUB_ITS_MBP_DATA_4[] MBPRecords;

        /// <summary>
        /// Converts Token_Id, the three short quantities, Min_Price and LastTradedTime. The
        /// sub-record Twiddle calls in the loop leave their contents unchanged.
        /// </summary>
        public ITS_MBP_DATA_4 Twiddle()
        {
            if (!BroadCastConstantVariables.BCastTwiddle)
                return this;

            #region Convert to Network Order
            Token_Id = System.Net.IPAddress.HostToNetworkOrder(Token_Id);

            Volume = System.Net.IPAddress.HostToNetworkOrder(Volume);

            TotalBuyQty = System.Net.IPAddress.HostToNetworkOrder(TotalBuyQty);

            TotalSellQty = System.Net.IPAddress.HostToNetworkOrder(TotalSellQty);

            Min_Price = System.BitConverter.ToInt32
                                ( System.BitConverter.GetBytes
                                    (System.Net.IPAddress.HostToNetworkOrder
                                        (System.BitConverter.ToInt32( System.BitConverter.GetBytes(Min_Price) , 0) )) , 0);

            LastTradedTime = System.BitConverter.ToInt32
                                ( System.BitConverter.GetBytes
                                    (System.Net.IPAddress.HostToNetworkOrder
                                        (System.BitConverter.ToInt32( System.BitConverter.GetBytes(LastTradedTime) , 0) )) , 0);

            for (int i = 0; i < MBPRecords.Length; i++)
                MBPRecords[i].Twiddle();
            #endregion

            return this;
        }
    }

    #region ITS Multile Buy Sell Sub Mkt Type 5
    /// <summary>
    /// Quantities are bytes and prices are shorts, making 8 bytes under Pack = 1. Only BuyPrice and
    /// SellPrice need swapping.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    [Serializable]
    public struct SUB_ITS_MBP_DATA_5
    {
        public byte BuyQty;
        public short BuyPrice;
        public byte BuyNoOfOrders;
        public byte SellQty;
        public short SellPrice;
        public byte SellNoOfOrders;

        /// <summary>
        /// Reverses just the two short prices; the quantities and order counts pass through
        /// unchanged.
        /// </summary>
        public SUB_ITS_MBP_DATA_5 Twiddle()
        {
            if (!BroadCastConstantVariables.BCastTwiddle)
                return this;

            BuyPrice = System.Net.IPAddress.HostToNetworkOrder(BuyPrice);
            SellPrice = System.Net.IPAddress.HostToNetworkOrder(SellPrice);

            return this;
        }
    }
    #endregion

    /// <summary>
    /// Has a byte LTQ, short quantities and short prices. Every multi-byte field except the
    /// sub-record array is swapped directly in Twiddle.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    [Serializable]
    public struct ITS_MBP_DATA_5
    {
        public byte mktType;
        public int Token_Id;
        public byte LTQ;
        public short Volume;
        public short TotalBuyQty;
        public short TotalSellQty;
        public int Min_Price;
        public byte PRICE_INDICATOR;
        public short HighPrice;
        public short LowPrice;
        public short ClosePrice;
        public short LastTradePrice;
        public short AveragePrice;
        public int LastTradedTime;
        public byte FLAG_INDICATOR;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 5)]
        public SUB_ITS_MBP_DATA_5[] MBPRecords;
        /// <summary>
        /// Converts Token_Id, Volume, the two totals, Min_Price, the five prices and
        /// LastTradedTime, then the five sub-records. LTQ is skipped because it is one byte.
        /// </summary>
        public ITS_MBP_DATA_5 Twiddle()
        {
            if (!BroadCastConstantVariables.BCastTwiddle)
                return this;

            #region Convert to Network Order
            Token_Id = System.Net.IPAddress.HostToNetworkOrder(Token_Id);

            Volume = System.Net.IPAddress.HostToNetworkOrder(Volume);

            TotalBuyQty = System.Net.IPAddress.HostToNetworkOrder(TotalBuyQty);

            TotalSellQty = System.Net.IPAddress.HostToNetworkOrder(TotalSellQty);

            Min_Price = System.BitConverter.ToInt32
                                ( System.BitConverter.GetBytes
                                    (System.Net.IPAddress.HostToNetworkOrder
                                        (System.BitConverter.ToInt32( System.BitConverter.GetBytes(Min_Price) , 0) )) , 0);

            HighPrice = System.Net.IPAddress.HostToNetworkOrder(HighPrice);

            LowPrice = System.Net.IPAddress.HostToNetworkOrder(LowPrice);

            ClosePrice = System.Net.IPAddress.HostToNetworkOrder(ClosePrice);

            LastTradePrice = System.Net.IPAddress.HostToNetworkOrder(LastTradePrice);

            AveragePrice = System.Net.IPAddress.HostToNetworkOrder(AveragePrice);

            LastTradedTime = System.BitConverter.ToInt32
                                ( System.BitConverter.GetBytes
                                    (System.Net.IPAddress.HostToNetworkOrder
                                        (System.BitConverter.ToInt32( System.BitConverter.GetBytes(LastTradedTime) , 0) )) , 0);

            for (int i = 0; i < MBPRecords.Length; i++)
                MBPRecords[i].Twiddle();
            #endregion

            return this;
        }
    }

    #region ITS Multile Buy Sell Sub Mkt Type 6
    /// <summary>
    /// This sub-record has the same layout as type 5: byte quantities and short prices, 8 bytes in
    /// all. Only the prices are swapped.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    [Serializable]
    public struct SUB_ITS_MBP_DATA_6
    {
        public byte BuyQty;
        public short BuyPrice;
        public byte BuyNoOfOrders;
        public byte SellQty;
        public short SellPrice;
        public byte SellNoOfOrders;

        public SUB_ITS_MBP_DATA_6 Twiddle()
        {
            if (!BroadCastConstantVariables.BCastTwiddle)
                return this;

            BuyPrice = System.Net.IPAddress.HostToNetworkOrder(BuyPrice);
            SellPrice = System.Net.IPAddress.HostToNetworkOrder(SellPrice);

            return this;
        }
    }
    #endregion

    /// <summary>
    /// Combines a byte LTQ, 3-byte quantity arrays and short prices. Only Token_Id, Min_Price, the
    /// five prices and LastTradedTime are swapped, and neither LTQ nor the arrays are touched.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    [Serializable]
    public struct ITS_MBP_DATA_6
    {
        public byte mktType;
        public int Token_Id;
        public byte LTQ;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
        public byte[] Volume;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
        public byte[] TotalBuyQty;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
        public byte[] TotalSellQty;
        public int Min_Price;
        public byte PRICE_INDICATOR;
        public short HighPrice;
        public short LowPrice;
        public short ClosePrice;
        public short LastTradePrice;
        public short AveragePrice;
        public int LastTradedTime;
        public byte FLAG_INDICATOR;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 5)]
        public SUB_ITS_MBP_DATA_6[] MBPRecords;

        /// <summary>
        /// No quantity field is converted in this variant: LTQ is a byte and Volume and the totals
        /// are byte arrays.
        /// </summary>
        public ITS_MBP_DATA_6 Twiddle()
        {
            if (!BroadCastConstantVariables.BCastTwiddle)
                return this;

            #region Convert to Network Order
            Token_Id = System.Net.IPAddress.HostToNetworkOrder(Token_Id);

            Min_Price = System.BitConverter.ToInt32
                                ( System.BitConverter.GetBytes
                                    (System.Net.IPAddress.HostToNetworkOrder
                                        (System.BitConverter.ToInt32( System.BitConverter.GetBytes(Min_Price) , 0) )) , 0);

            HighPrice = System.Net.IPAddress.HostToNetworkOrder(HighPrice);

            LowPrice = System.Net.IPAddress.HostToNetworkOrder(LowPrice);

            ClosePrice = System.Net.IPAddress.HostToNetworkOrder(ClosePrice);

            LastTradePrice = System.Net.IPAddress.HostToNetworkOrder(LastTradePrice);

            AveragePrice = System.Net.IPAddress.HostToNetworkOrder(AveragePrice);

            LastTradedTime = System.BitConverter.ToInt32
                                ( System.BitConverter.GetBytes
                                    (System.Net.IPAddress.HostToNetworkOrder
                                        (System.BitConverter.ToInt32( System.BitConverter.GetBytes(LastTradedTime) , 0) )) , 0);

            for (int i = 0; i < MBPRecords.Length; i++)
                MBPRecords[i].Twiddle();
            #endregion

            return this;
        }
    }

    #region ITS Multile Buy Sell Sub Mkt Type 7
    /// <summary>
    /// This sub-record has the same layout as type 3: short quantities and short prices, 10 bytes
    /// under Pack = 1, with all four shorts reversed.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    [Serializable]
    public struct SUB_ITS_MBP_DATA_7
    {
        public short BuyQty;
        public short BuyPrice;
        public byte BuyNoOfOrders;
        public short SellQty;
        public short SellPrice;
        public byte SellNoOfOrders;

        public SUB_ITS_MBP_DATA_7 Twiddle()
        {
            if (!BroadCastConstantVariables.BCastTwiddle)
                return this;

            BuyQty = System.Net.IPAddress.HostToNetworkOrder(BuyQty);
            BuyPrice = System.Net.IPAddress.HostToNetworkOrder(BuyPrice);
            SellQty = System.Net.IPAddress.HostToNetworkOrder(SellQty);
            SellPrice = System.Net.IPAddress.HostToNetworkOrder(SellPrice);

            return this;
        }
    }
    #endregion

    /// <summary>
    /// Every quantity and price here is a short, so this variant swaps the largest number of header
    /// fields: LTQ, Volume, the two totals and the five prices, along with Token_Id, Min_Price and
    /// LastTradedTime.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    [Serializable]
    public struct ITS_MBP_DATA_7
    {
        public byte mktType;
        public int Token_Id;
        public short LTQ;
        public short Volume;
        public short TotalBuyQty;
        public short TotalSellQty;
        public int Min_Price;
        public byte PRICE_INDICATOR;
        public short HighPrice;
        public short LowPrice;
        public short ClosePrice;
        public short LastTradePrice;
        public short AveragePrice;
        public int LastTradedTime;
        public byte FLAG_INDICATOR;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 5)]
        public SUB_ITS_MBP_DATA_7[] MBPRecords;
        /// <summary>
        /// Applies a 2-byte swap to each short and a 4-byte swap to each int. It then converts the
        /// five sub-records in place through the array slots.
        /// </summary>
        public ITS_MBP_DATA_7 Twiddle()
        {
            if (!BroadCastConstantVariables.BCastTwiddle)
                return this;

            #region Convert to Network Order
            Token_Id = System.Net.IPAddress.HostToNetworkOrder(Token_Id);

            LTQ = System.Net.IPAddress.HostToNetworkOrder(LTQ);

            Volume = System.Net.IPAddress.HostToNetworkOrder(Volume);

            TotalBuyQty = System.Net.IPAddress.HostToNetworkOrder(TotalBuyQty);

            TotalSellQty = System.Net.IPAddress.HostToNetworkOrder(TotalSellQty);

            Min_Price = System.BitConverter.ToInt32
                                ( System.BitConverter.GetBytes
                                    (System.Net.IPAddress.HostToNetworkOrder
                                        (System.BitConverter.ToInt32( System.BitConverter.GetBytes(Min_Price) , 0) )) , 0);

            HighPrice = System.Net.IPAddress.HostToNetworkOrder(HighPrice);

            LowPrice = System.Net.IPAddress.HostToNetworkOrder(LowPrice);

            ClosePrice = System.Net.IPAddress.HostToNetworkOrder(ClosePrice);

            LastTradePrice = System.Net.IPAddress.HostToNetworkOrder(LastTradePrice);

            AveragePrice = System.Net.IPAddress.HostToNetworkOrder(AveragePrice);

            LastTradedTime = System.BitConverter.ToInt32
                                ( System.BitConverter.GetBytes
                                    (System.Net.IPAddress.HostToNetworkOrder
                                        (System.BitConverter.ToInt32( System.BitConverter.GetBytes(LastTradedTime) , 0) )) , 0);

            for (int i = 0; i < MBPRecords.Length; i++)
                MBPRecords[i].Twiddle();
            #endregion

            return this;
        }
    }

    #region ITS Multile Buy Sell Sub Mkt Type 8
    /// <summary>
    /// Quantities are 4-byte Int32 values and the other fields are single bytes, giving a 12-byte
    /// sub-record under Pack = 1.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    [Serializable]
    public struct SUB_ITS_MBP_DATA_8
    {
        public Int32 BuyQty;
        public byte BuyPrice;
        public byte BuyNoOfOrders;
        public Int32 SellQty;
        public byte SellPrice;
        public byte SellNoOfOrders;

        public SUB_ITS_MBP_DATA_8 Twiddle()
        {
            if (!BroadCastConstantVariables.BCastTwiddle)
                return this;

            // Only the two Int32 quantities are reversed. For example, 0x00000100 becomes
            // 0x00010000 on a little-endian host.
            BuyQty = System.Net.IPAddress.HostToNetworkOrder(BuyQty);
            // BuyPrice - Twiddle not required
            // BuyNoOfOrders - Twiddle not required
            SellQty = System.Net.IPAddress.HostToNetworkOrder(SellQty);
            // SellPrice - Twiddle not required
            // SellNoOfOrders - Twiddle not required

            return this;
        }
    }
    #endregion

    /// <summary>
    /// LTQ is a 4-byte Int32 in this variant. The total quantities return to 3-byte arrays, and the
    /// prices are single bytes.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    [Serializable]
    public struct ITS_MBP_DATA_8
    {
        public byte mktType;
        public int Token_Id;
        public Int32 LTQ;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
        public byte[] Volume;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
        public byte[] TotalBuyQty;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
        public byte[] TotalSellQty;
        public int Min_Price;
        public byte PRICE_INDICATOR;
        public byte HighPrice;
        public byte LowPrice;
        public byte ClosePrice;
        public byte LastTradePrice;
        public byte AveragePrice;
        public int LastTradedTime;
        public byte FLAG_INDICATOR;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 5)]
        public SUB_ITS_MBP_DATA_8[] MBPRecords;

        /// <summary>
        /// Converts Token_Id, LTQ, Min_Price and LastTradedTime, then the five sub-records. The
        /// 3-byte arrays and the byte prices are left as received.
        /// </summary>
        public ITS_MBP_DATA_8 Twiddle()
        {
            if (!BroadCastConstantVariables.BCastTwiddle)
                return this;

            #region Convert to Network Order
            Token_Id = System.Net.IPAddress.HostToNetworkOrder(Token_Id);

            // LTQ is an Int32 here, so HostToNetworkOrder picks its 4-byte overload rather than
            // the 2-byte one used for the short LTQ in other variants.
            LTQ = System.Net.IPAddress.HostToNetworkOrder(LTQ);

            Min_Price = System.BitConverter.ToInt32
                               ( System.BitConverter.GetBytes(
                                   System.Net.IPAddress.HostToNetworkOrder(
                                       System.BitConverter.ToInt32( System.BitConverter.GetBytes(Min_Price) ,0) )) ,0);
            LastTradedTime = System.BitConverter.ToInt32
                                ( System.BitConverter.GetBytes(
                                    System.Net.IPAddress.HostToNetworkOrder(
                                        System.BitConverter.ToInt32( System.BitConverter.GetBytes(LastTradedTime) , 0) )) ,0);

            for (int i = 0; i < MBPRecords.Length; i++)
                MBPRecords[i].Twiddle();
            #endregion Convert to Network Order

            return this;
        }
    }

    #region ITS Multile Buy Sell Sub Mkt Type 9
    /// <summary>
    /// All six fields are bytes, so this sub-record is 6 bytes and has no byte order to change.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    [Serializable]
    public struct SUB_ITS_MBP_DATA_9
    {
        public Byte BuyQty;
        public Byte BuyPrice;
        public Byte BuyNoOfOrders;
        public Byte SellQty;
        public Byte SellPrice;
        public Byte SellNoOfOrders;

        /// <summary>
        /// Returns an unchanged copy whether BCastTwiddle is on or off, so calling it has no effect
        /// on the data.
        /// </summary>
        public SUB_ITS_MBP_DATA_9 Twiddle()
        {
            if (!BroadCastConstantVariables.BCastTwiddle)
                return this;

            // All are byte, so no need to twiddle
            return this;
        }
    }
    #endregion
    #endregion ITS 20 Level Market Picture
    #endregion ITS 20 Level
}
