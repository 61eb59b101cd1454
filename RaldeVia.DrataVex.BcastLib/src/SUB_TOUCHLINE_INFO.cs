/*
 * Holds a token's touchline in marshaling order: best buy and sell price and quantity, trend, last
 * traded price and cumulative volume.
 */
using System;
using System.Runtime.InteropServices;

namespace RaldeVia.DrataVex.BcastLib.BroadcastStructures
{
    [Serializable()]
    [StructLayout(LayoutKind.Sequential, Pack = 4)]
   public struct SUB_TOUCHLINE_INFO
   {
       [MarshalAs(UnmanagedType.I4)]
       public int Token;
       [MarshalAs(UnmanagedType.R8)]
       public double BuyPrice;
       [MarshalAs(UnmanagedType.I4)]
       public int BuyQty;
       [MarshalAs(UnmanagedType.R8)]
       public double  SellPrice;
       [MarshalAs(UnmanagedType.I4)]
       public int  SellQty;
       /// <summary>
       /// This one ANSI byte at offset 28, plus three padding bytes, puts LastTradedPrice at 32,
       /// and the struct is 44 bytes.
       /// </summary>
       [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
       public char[] Trend;
       [MarshalAs(UnmanagedType.R8)]
       public double LastTradedPrice;
       [MarshalAs(UnmanagedType.I4)]
       public int CumTradeVol;
   }
}
