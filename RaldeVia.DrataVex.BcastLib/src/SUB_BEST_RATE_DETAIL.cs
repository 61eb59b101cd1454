using System;
using System.Runtime.InteropServices;

namespace RaldeVia.DrataVex.BcastLib.BroadcastStructures
{
    /// <summary>
    /// One best buy/sell level of a BSE market picture record, in host order (no Twiddle). The
    /// wire levels (SUB_BEST_PRICE_DETAIL_n) carry no order counts, so BestBuyOrders and
    /// BestSellOrders stay 0 when mapped from them.
    /// </summary>
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    public struct SUB_BEST_RATE_DETAIL
    {
        public int BuyQty;
        public double BuyPrice;
        public int BestBuyOrders;
        public int SellQty;
        public double SellPrice;
        public int BestSellOrders;
    }
}
