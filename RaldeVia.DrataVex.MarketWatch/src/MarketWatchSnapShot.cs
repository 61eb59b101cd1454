/*
 * Bundles one security's identifying text with its quote, depth and trade figures into a value
 * type, so assigning or passing a snapshot copies every field. Prices are doubles, quantities are
 * ints, and expiry and strike are stored as strings.
 */
namespace RaldeVia.DrataVex.MarketWatch
{
    public struct MarketWatchSnapShot
    {
        public string SecurityName;
        public string ScripName;
        public string InstrumentType;
        public string ExpiryDate;
        public string StrikePrice;
        public string OptionType;

        public double BuyPrice;
        public int BuyQuantity;
        public double SellPrice;
        public int SellQuantity;
        public double LTP;
        public double NetChange;
        public double ValueChange;
        public double ATP;
        public double HighPrice;
        public double LowPrice;
        public int LTQ;
        public int TotalBuy;
        public int TotalSell;
        public int VolumeTraded;
        public double PreviousClose;
        public string ExchID;
        public double OpenPrice;
        public string MktType;
        public string SecurityID;
        public double open_interest;
    }
}
