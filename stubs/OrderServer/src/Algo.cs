// The stand-in's algo group (a part of the partial class Server): algo orders on an order instruction (the algo order
// creators and the algo order book) taken, modified and cancelled. An algo order gets a child number, the first-level
// acknowledgement (-8100, status E; a modification's X) and its confirmation (-8081, status C; a modification -8083, a
// cancellation -8085); a zero quantity
// or an unknown child is refused (-20362 / -20356 / -20355 with the text). The stand-in runs no strategy: an algo
// order sends no child orders to the exchange.
using System.Collections.Generic;
using RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure;
using static RaldeVia.MiraVex.clsConstantsEnums.EnumInternalTranscode;

namespace OrderServer
{
    public partial class Server
    {
        static readonly Row[] AlgoRows =
        {
            Row.Of<ALGO_ORD_ENTRY, ALGO_ORD_ENTRY_RESP>(ALGO_ORD_ENTRY_RQ, TC_INT_ALGO_ORDER_ENTRY_RSP, (c, q, r) => Algo(c, q, r, Entry)),
            Row.Of<ALGO_ORD_ENTRY, ALGO_ORD_ENTRY_RESP>(ALGO_ORD_MOD_RQ, TC_INT_ALGO_ORDER_MOD_RSP, (c, q, r) => Algo(c, q, r, Modification)),
            Row.Of<ALGO_ORD_ENTRY, ALGO_ORD_ENTRY_RESP>(OIB_ALGO_MODFIY_REQUEST, TC_INT_ALGO_ORDER_MOD_RSP, (c, q, r) => Algo(c, q, r, Modification)),
            Row.Of<ALGO_ORD_CNCL_REQ, ALGO_ORD_CNCL_RESP>(OIB_ALGO_CANCEL_REQUEST, TC_INT_ALGO_ORDER_CAN_RSP, AlgoCancel),
            Row.Of<ALGO_ORD_CNCL_REQ, ALGO_ORD_CNCL_RESP>(OIB_COND_CANCEL_REQUEST, TC_INT_ALGO_ORDER_CAN_RSP, AlgoCancel),
        };

        /// <summary>The open algo orders by child number: their latest entry.</summary>
        readonly Dictionary<double, SUB_ALGO_ORD_ENTRY> mobjAlgos = new Dictionary<double, SUB_ALGO_ORD_ENTRY>();
        double mdblAlgoNo = 7000000;

        static object Algo(Connection c, ALGO_ORD_ENTRY request, ALGO_ORD_ENTRY_RESP reply, int kind)
        {
            Server s = c.Server;
            double child = request.SubAlgoOrdEntry.fChildOIBNum;
            lock (s.mobjAlgos)
            {
                string refusal = request.SubAlgoOrdEntry.dOrdQty <= 0 ? "Quantity should be greater than zero"
                    : kind != Entry && !s.mobjAlgos.ContainsKey(child) ? "Algo order " + child + " is not open" : null;
                if (refusal != null)
                {
                    reply.RespHeader.MsgCode = (short)(kind == Entry ? TC_INT_ALGO_REJECT : TC_INT_ALGO_MOD_REJECT);
                    reply.ErrorMessage = Text(refusal, reply.ErrorMessage.Length);
                    return reply;
                }
                if (kind == Entry && child == 0)
                {
                    child = ++s.mdblAlgoNo;
                }
                reply.SubAlgoOrdEntry.fChildOIBNum = child;
                // the version (serial) is the request's, echoed: the creator numbers them (1 new, the stored one's next modified)
                reply.SubAlgoOrdEntry.dOrderEntryTime = Seconds(System.DateTime.Now);
                s.mobjAlgos[child] = reply.SubAlgoOrdEntry;
            }
            reply.iLegNo = 1;
            // The acknowledgement's row stands in transit (E new, X modified) until the confirmation's C.
            short code = reply.RespHeader.MsgCode;
            reply.RespHeader.MsgCode = (short)TC_INT_ALGO_FIRST_LEVEL_ACK;
            reply.SubAlgoOrdEntry.cOrdStatus = Text(kind == Entry ? "E" : "X", 1);
            c.Send(reply);
            reply.RespHeader.MsgCode = code;
            reply.SubAlgoOrdEntry.cOrdStatus = Text("C", 1);
            return reply;
        }

        static object AlgoCancel(Connection c, ALGO_ORD_CNCL_REQ request, ALGO_ORD_CNCL_RESP reply)
        {
            Server s = c.Server;
            lock (s.mobjAlgos)
            {
                if (!s.mobjAlgos.Remove(request.fChildOIBNum))
                {
                    reply.RespHeader.MsgCode = (short)TC_INT_ALGO_CAN_REJECT;
                    reply.ErrorMessage = Text("Algo order " + request.fChildOIBNum + " is not open", reply.ErrorMessage.Length);
                }
            }
            reply.iLegNo = 1;
            return reply;
        }
    }
}
