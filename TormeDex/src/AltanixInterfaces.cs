/*
 * Declares the callback signatures and plain data structs that OIHandler queues and passes to
 * subscribers. The structs hold no logic. ShowMessages_T carries its quantities and price as
 * strings, while BlotterData_T carries its quantities and prices as doubles.
 */
namespace TormeDex
{
    public delegate void OIFromOrders(BlotterData_T oiData);
    public delegate void MessageFromOrders(ShowMessages_T oiData);

    public struct ShowMessages_T
    {
        public int transcode;
        public string buySellIndicator;
        public string client;
        public string custId;
        public string exch;
        public string symbol;
        public string instrument;
        public string securitydetails;
        public string totalQty;
        public string originalQty;
        public string tradedQty;
        public string status;
        public string price;
        public string SystemMessage;
    }

    public struct BlotterData_T
    {
        public double OIB_ID;
        public double Quantity;
        public double PreQuantity;
        public double ChildOIBNumber;
        public double NseOutQuantity;
        public double BseOutQuantity;
        public double TotalExecutedQuantiy;
        public double AveragePrice;
    }
}
