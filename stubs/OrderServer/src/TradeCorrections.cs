// The stand-in's trade corrections (a part of the partial class Server): Bulk Client Code Correction and Trade Modify
// move a trade of the day to another client. BSE trades: a client code (-20023 -> -20445) or client type (-20022 ->
// -20444) rectification, answered with a reply code (0 done, 1 and a text when the trade is not found) and the trade's new client and security; NSE trades:
// a trade modification (-20205/-20210/-20204/-20206 -> -20439), answered with the trade number as its text, or a
// trade error (-20551) with the reason. A client code correction changes the client of the trade that the stand-in
// holds, which its books and positions then show. Previous Trades' Convert (-20172 -> -20519) changes the product of the
// trade (its order's, which the stand-in keeps), answered with the trade and its new product; a trade it does not hold
// gets the reject -20461 with the reason.
using System.Linq;
using RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure;
using static RaldeVia.MiraVex.clsConstantsEnums.EnumInternalTranscode;

namespace OrderServer
{
    public partial class Server
    {
        static readonly Row[] TradeCorrectionRows =
        {
            Row.Of<INT_CLIENT_CODE_RECTIFY_REQ, INT_CLIENT_CODE_RECTIFY_RESP>(BSE_CLIENT_CODE_RECTIFY_REQ, TC_INT_EQU_CLIENT_CODE_RECTIFY_RESP_Recieved,
                (c, q, r) =>
                {
                    r.ReplyCode = c.Server.MoveTrade(c.User, q.ExchTradeNo, q.BuySell, Text(q.NewClientId)) ? (short)0 : (short)1;
                    r.ReplyText = Text(r.ReplyCode == 0 ? "" : "Trade not found", 40);
                    // its texts NUL-padded, as the workstation looks them up in its tables unpadded
                    r.NewClientId = Text(Text(q.NewClientId), 12);
                    r.SecurityId = Text(Text(q.SecurityId), 12);
                    return r;
                }),
            Row.Of<INT_CA_CLASS_RECTIFY_REQ, INT_CA_CLASS_RECTIFY_RESP>(BSE_CA_CLASS_RECTIFY_REQ, TC_INT_EQU_CA_CLASS_RECTIFY_RESP_Recieved,
                (c, q, r) => { r.ReplyCode = c.Server.MoveTrade(c.User, q.ExchTradeNo, q.buysell[0], null) ? (short)0 : (short)1; r.ReplyText = Text(r.ReplyCode == 0 ? "" : "Trade not found", 40); return r; }),
            Row.Of<T_REQUEST, INT_ERRORRESPONCESEND>(NSE_CM_Trd_Modify, TC_INT_DRV_TRADE_MODIFY_RSP_Recieved, TradeModification),
            Row.Of<T_REQUEST, INT_ERRORRESPONCESEND>(NSE_FO_Trd_Modify, TC_INT_DRV_TRADE_MODIFY_RSP_Recieved, TradeModification),
            Row.Of<T_REQUEST, INT_ERRORRESPONCESEND>(NSE_CD_Trd_Modify, TC_INT_DRV_TRADE_MODIFY_RSP_Recieved, TradeModification),
            Row.Of<T_REQUEST, INT_ERRORRESPONCESEND>(NSE_COMM_Trd_Modify, TC_INT_DRV_TRADE_MODIFY_RSP_Recieved, TradeModification),
            Row.Of<POSITION_TRANSFER_REQUEST, POSITION_TRANSFER_RESPONSE>(InternalClientCodeModTransferAndOrderConversionReq, TC_INT_PRODUCT_CONVERSION_RESP,
                (c, q, r) => c.Server.ConvertTrade(c.User, q.EXCH_TRADE_NO, q.BUY_SELL_IND[0], q.ToProductID[0]) ? r : c.Server.Refuse(q, "Trade " + q.EXCH_TRADE_NO + " not found")),
        };

        static object TradeModification(Connection c, T_REQUEST request, INT_ERRORRESPONCESEND reply)
        {
            if (c.Server.MoveTrade(c.User, request.EXCH_TRADE_NO, request.BUY_SELL_IND[0], Text(request.Client_Id)))
            {
                reply.ErrorMessage = request.EXCH_TRADE_NO.ToString();
            }
            else
            {
                reply.IntRespHeader.MsgCode = (short)TC_INT_TRADE_ERROR_RESP;
                reply.ErrorMessage = "Trade " + request.EXCH_TRADE_NO + " not found";
            }
            return reply;
        }

        /// <summary>Gives the user's trade of that number and side to the new client (none: the client stays, as for
        /// a client type); false when there is no such trade.</summary>
        bool MoveTrade(int user, long tradeNo, char side, string client)
        {
            lock (Trades)
            {
                Trade trade = Trades.FirstOrDefault(t => t.User == user && t.TradeNo == tradeNo && t.Side == side);
                if (trade != null && !string.IsNullOrEmpty(client))
                {
                    trade.Client = client;
                }
                return trade != null;
            }
        }

        /// <summary>Gives the user's trade of that number and side the new product (the product of its order, which the
        /// books and positions show for the order's trades); false when there is no such trade.</summary>
        bool ConvertTrade(int user, long tradeNo, char side, char product)
        {
            Trade trade;
            lock (Trades)
            {
                trade = Trades.FirstOrDefault(t => t.User == user && t.TradeNo == tradeNo && t.Side == side);
            }
            lock (Orders)
            {
                object request = Orders.FirstOrDefault(o => trade != null && o.OrderNo == trade.OrderNo)?.Request;
                char[] held = request?.GetType().GetField("ProductID")?.GetValue(request) as char[];
                if (held != null)
                {
                    held[0] = product;
                }
                return held != null;
            }
        }
    }
}
