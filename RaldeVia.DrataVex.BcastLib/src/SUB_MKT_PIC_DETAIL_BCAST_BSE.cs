/*
 * Lays out one instrument's market picture in a fixed order for marshaling: token, the day's
 * prices, quantities, a one-character trend, volume, weighted average and five best-rate entries,
 * followed by two fields the wire does not fill.
 */
using System;
using System.Runtime.InteropServices;

namespace RaldeVia.DrataVex.BcastLib.BroadcastStructures
{
   [Serializable()]
   [StructLayout(LayoutKind.Sequential, Pack = 4)]
   public struct SUB_MKT_PIC_DETAIL_BCAST_BSE
   {
       [MarshalAs(UnmanagedType.I4)]
       public int Token_Id;
       [MarshalAs(UnmanagedType.R8)]
       public double HighPrice;
       [MarshalAs(UnmanagedType.R8)]
       public double LowPrice;
       [MarshalAs(UnmanagedType.R8)]
       public double OpenPrice;
       [MarshalAs(UnmanagedType.R8)]
       public double ClosePrice;
       [MarshalAs(UnmanagedType.R8)]
       public double LastTradedPrice;
       [MarshalAs(UnmanagedType.I4)]
       public int LastTradedQty;
       [MarshalAs(UnmanagedType.R8)]
       public double TotalBuyQty;
       [MarshalAs(UnmanagedType.R8)]
       public double TotalSellQty;
       /// <summary>
       /// Trend sits at offset 64 as one byte under the default ANSI character set, and Pack = 4
       /// adds three padding bytes so that VolTradedToday starts at 68.
       /// </summary>
       [MarshalAs(UnmanagedType.ByValArray , SizeConst =1)]
       public char[] Trend;
       [MarshalAs(UnmanagedType.I4)]
       public int VolTradedToday;
       [MarshalAs(UnmanagedType.R8)]
       public double WeightedAverage;
       [MarshalAs(UnmanagedType.ByValArray , SizeConst =5)]
       public SUB_BEST_RATE_DETAIL[] MBPRecords;
       /// <summary>
       /// Read by the market-by-price screens. The wire market picture carries neither, so both
       /// stay 0 after mapping.
       /// </summary>
       public int LastTradedTime;
       public double TotalTradedValue;
   }
}
