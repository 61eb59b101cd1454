/*
 * Maps a spread market-by-price broadcast for two tokens in wire order with 4-byte packing, ending
 * in five depth records.
 */
using System;
using System.Runtime.InteropServices;

namespace RaldeVia.DrataVex.BcastLib.BroadcastStructures
{
    [Serializable()]
   [StructLayout(LayoutKind.Sequential, Pack = 4)]
   public struct SUB_SPREAD_MBP_BCAST 
   {
       [MarshalAs(UnmanagedType.I4)]
       public int  Token1;
       [MarshalAs(UnmanagedType.I4)]
       public int Token2;

       /// <summary>
       /// The two shorts share one 4-byte slot at offsets 8 and 10, so LastActiveTime starts at 12
       /// with no padding.
       /// </summary>
       [MarshalAs(UnmanagedType.I2)]
       public short  MbpBuy;
       [MarshalAs(UnmanagedType.I2)]
       public short MbpSell;
       [MarshalAs(UnmanagedType.I4)]
       public int  LastActiveTime;
       [MarshalAs(UnmanagedType.I4)]
       public int TradedVolume;
       /// <summary>
       /// Pack = 4 lets this double start at offset 20. With natural 8-byte alignment it would move
       /// to 24 and shift every later field.
       /// </summary>
       [MarshalAs(UnmanagedType.R8)]
       public double TotalTradedValue;
       [MarshalAs(UnmanagedType.R8)]
       public double TotalBuyVol;
       [MarshalAs(UnmanagedType.R8)]
       public double  TotalSellVol;
       [MarshalAs(UnmanagedType.R8)]
       public double  OpenPriceDiff;
       [MarshalAs(UnmanagedType.R8)]
       public double  DayHighPriceDiff;
       [MarshalAs(UnmanagedType.R8)]
       public double DayLowPriceDiff;
       [MarshalAs(UnmanagedType.R8)]
       public double  LastTradedPriceDiff;
       [MarshalAs(UnmanagedType.I4)]
       public int  LastUpdatedTime;
       [MarshalAs(UnmanagedType.ByValArray, SizeConst = 5)]
       public SUB_SPREAD_MBP_DATA[] SpreadMBPRecords;
   };
}
