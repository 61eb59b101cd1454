// The stand-in's trade allocation (a part of the partial class Server): the dealer's report of how an order's trades
// go to clients (Client-wise Allocation's Report), each record reported (R) while the order's allocated quantity stays
// within what it traded, else refused (C).
using System.Collections.Generic;
using System.Linq;
using RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure;
using EnumInternalTranscode = RaldeVia.MiraVex.clsConstantsEnums.EnumInternalTranscode;

namespace OrderServer
{
    public partial class Server
    {
        static readonly Row[] AllocationRows =
        {
            Row.Of<TRADE_ALLOCATION_REPORT_REQ, TRADE_ALLOCATION_REPORT_RESP>(EnumInternalTranscode.TRADE_ALLOCATION_REPORT_REQ, EnumInternalTranscode.TC_INT_TRADE_ALLOCATION_RESP, AllocationReport),
        };

        /// <summary>The quantity of each order allocated so far (lock it while reading it).</summary>
        readonly Dictionary<long, double> Allocated = new Dictionary<long, double>();

        static object AllocationReport(Connection c, TRADE_ALLOCATION_REPORT_REQ request, TRADE_ALLOCATION_REPORT_RESP reply)
        {
            Server s = c.Server;
            reply.noOfRec = request.noOfRec;
            reply.allocationResp = new SUB_TRADE_ALLOCATION_RESP[2];
            for (int i = 0; i < request.noOfRec && i < 2; i++)
            {
                SUB_TRADE_ALLOCATION_REQ record = request.allocation[i];
                long orderNo = (long)record.TRD_ALLOC_ORDER_NO;
                int traded;
                lock (s.Trades) traded = s.Trades.Where(t => t.OrderNo == orderNo && t.User == c.User).Sum(t => t.Quantity);
                lock (s.Allocated)
                {
                    s.Allocated.TryGetValue(orderNo, out double allocated);
                    bool within = record.TRD_ALLOC_QTY > 0 && allocated + record.TRD_ALLOC_QTY <= traded;
                    if (within) s.Allocated[orderNo] = allocated + record.TRD_ALLOC_QTY;
                    reply.allocationResp[i] = new SUB_TRADE_ALLOCATION_RESP { TRD_ALLOC_ORDER_NO = record.TRD_ALLOC_ORDER_NO, TRD_ALLOC_SERIAL_NO = record.TRD_ALLOC_SERIAL_NO, TRD_ALLOC_STATUS = within ? 'R' : 'C' };
                }
            }
            return reply;
        }
    }
}
