/*
 * Holds one market-watch row for a token in the sender's field order and packing, so that a
 * received block can be marshaled straight into it.
 */
using System;
using System.Runtime.InteropServices;

namespace RaldeVia.DrataVex.BcastLib.BroadcastStructures
{
   [Serializable()]
   [StructLayout(LayoutKind.Sequential, Pack = 4)]
   public struct SUB_MKT_WATCH_BCAST
   {
       /// <summary>
       /// The two ANSI bytes and two bytes of padding put Token_Id at offset 4, the five ints end
       /// at 24, and six doubles follow, for 72 bytes in all.
       /// </summary>
       [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
       public char[] mktType;
       [MarshalAs(UnmanagedType.I4)]
       public int Token_Id;
       [MarshalAs(UnmanagedType.I4)]
       public int LastTradedQty;
       [MarshalAs(UnmanagedType.I4)]
       public int BuyQty;
       [MarshalAs(UnmanagedType.I4)]
       public int SellQty;
       [MarshalAs(UnmanagedType.I4)]
       public int VolTradedToday;
       [MarshalAs(UnmanagedType.R8)]
       public double LowPrice;
       [MarshalAs(UnmanagedType.R8)]
       public double BuyPrice;
       [MarshalAs(UnmanagedType.R8)]
       public double HighPrice;
       [MarshalAs(UnmanagedType.R8)]
       public double SellPrice;
       [MarshalAs(UnmanagedType.R8)]
       public double LastTradedPrice;
       [MarshalAs(UnmanagedType.R8)]
       public double AverageTradePrice;
   }
}
