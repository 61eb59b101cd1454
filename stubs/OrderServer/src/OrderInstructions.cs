// The stand-in's order instruction group (a part of the partial class Server), the dealer desk's: order instructions
// (OI) taken, modified, cancelled, reassigned, allocated, delegated; each confirmed to the sender (-1300 family, the
// OI with its number and status) and, when it names another dealer, pushed to that dealer as an incoming OI (-1000);
// a zero quantity or an unknown OI is refused (-20470 with the text). The dealer lists (-7054 active, -7050 rule
// engine) are the users file's users, active while logged on; a dealer's accept or reject of an OI is taken (-1157, the
// local ones -1310, with the outcome), answered to the dealer and to the OI's sales trader. Done for the day (-1012) is
// answered -1171 (Y for an OI it holds), a series change (-20171) -1318 with the OI's number and its new security.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure;
using static RaldeVia.MiraVex.clsConstantsEnums.EnumInternalTranscode;
using EnumInternalTranscode = RaldeVia.MiraVex.clsConstantsEnums.EnumInternalTranscode;

namespace OrderServer
{
    public partial class Server
    {
        static readonly Row[] OrderInstructionRows = new[]
        {
            Instructions(TC_INT_LOCAL_OI_REQ, TC_INT_LOCAL_OI_CONF_RESP, 'A'),
            Instructions(TC_INT_LOCAL_OI_MOD_REQ, TC_INT_LOCAL_OI_MOD_CONF_RESP, 'A'),
            Instructions(TC_INT_LOCAL_OI_CAN_REQ, TC_INT_LOCAL_OI_CAN_CONF_RESP, 'C'),
            Instructions(TC_INT_LOCAL_OI_REASSGN_REQ, TC_INT_LOCAL_OI_D1_REASSGN_CONF_RESP, 'A'),
            Instructions(TC_INT_LOCAL_OI_ST_REASSIGN_REQ, TC_INT_LOCAL_OI_D1_REASSGN_CONF_RESP, 'A'),
            Instructions(TC_INT_LOCAL_OI_ALLOCATE_REQ, TC_INT_LOCAL_OI_ALLOCATE_CONF_RESP, 'D'),
            Instructions(TC_INT_LOCAL_OI_DELEGATE_REQ, TC_INT_LOCAL_OI_ST1_DELEGATE_RESP, 'D'),
            Instructions(TC_INT_LOCAL_OI_REDELEGATE_REQ, TC_INT_LOCAL_OI_REDELEGATE_ST1_RESP, 'D'),
            Instructions(TC_INT_LOCAL_OI_ASSIGN_TO_ST_REQ, TC_INT_LOCAL_OI_ASSIGN_TO_ST_RESP, 'D'),
            Row.Of<INT_RE_DEALER_LIST_REQ, INT_MDI_ESMM_RESP_HDR>(TC_INT_ACTIVE_DEALER_LIST_REQ, TC_INT_ACTIVE_DEALER_LIST_RESP_HEADER, Dealers),
            Row.Of<INT_RE_DEALER_LIST_REQ, INT_MDI_ESMM_RESP_HDR>(TC_INT_RE_DEALER_LIST_REQ, TC_INT_RE_DEALER_LIST_RESP_HEADER, Dealers),
            Row.Of<FIX_OI_DONE_FOR_THE_DAY_REQ, FIX_OI_DONE_FOR_THE_DAY_RESP>(TC_INT_OI_DONE_FOR_DAY_REQ, TC_INT_OI_DONE_FOR_DAY_RESP, DoneForDay),
            Row.Of<FIX_SERIES_CHANGE_REQUEST, FIX_SERIES_CHANGE_RESP>(InteractiveSeriesChange, TC_INT_LOCAL_OI_SERIES_CHANGE_RESP),
        }.Concat(new[] { TC_INT_OI_CONF_RESP, TC_INT_OI_MOD_CONF_RESP, TC_INT_OI_CAN_CONF_RESP, TC_INT_OI_REASSGN_RESP,
            TC_INT_OI_REJ_RESP, TC_INT_OI_MOD_REJ_RESP, TC_INT_OI_CAN_REJ_RESP, TC_INT_LOCAL_OI_ACK_RESP, TC_INT_LOCAL_OI_REJ_RESP,
            TC_INT_LOCAL_OI_MOD_ACK_RESP, TC_INT_LOCAL_OI_MOD_REJ_RESP, TC_INT_LOCAL_OI_CAN_ACK_RESP, TC_INT_LOCAL_OI_CAN_REJ_RESP,
            TC_INT_LOCAL_OI_REASSGN_ACK_RESP, TC_INT_LOCAL_OI_REASSGN_REJ_RESP }
            .Select(code => Row.Of<FIX_OI_REQ_ACK_REJ, FIX_OI_RESP_ACK_REJ>(code, code, Acknowledge))).ToArray();

        /// <summary>The order instructions by number: their latest confirmation.</summary>
        readonly Dictionary<double, SUB_LOCAL_OI_RESP_DATA> mobjInstructions = new Dictionary<double, SUB_LOCAL_OI_RESP_DATA>();
        double mdblInstructionNo = 9000000;

        static Row Instructions(EnumInternalTranscode request, EnumInternalTranscode reply, char status)
        {
            return Row.Of<FIX_LOCAL_OI_REQ, FIX_LOCAL_OI_RESP>(request, reply, (c, q, r) => Instruction(c, q, r, request == TC_INT_LOCAL_OI_REQ, status));
        }

        /// <summary>An order instruction: numbered when new, kept with its serial number one more each step, confirmed
        /// with the status given (A assigned / amended, C cancelled, D dealing) and pushed to the dealer it names.</summary>
        static object Instruction(Connection c, FIX_LOCAL_OI_REQ request, FIX_LOCAL_OI_RESP reply, bool isNew, char status)
        {
            Server s = c.Server;
            SUB_OI_DATA oi = request.subOIRequest.SubOIData;
            SUB_LOCAL_OI_RESP_DATA data;
            lock (s.mobjInstructions)
            {
                string refusal = !isNew && !s.mobjInstructions.ContainsKey(oi.InternalOINumber) ? "Order instruction " + oi.InternalOINumber + " not found"
                    : status != 'C' && oi.OrderQuantity <= 0 ? "Quantity should be greater than zero" : null;
                if (refusal != null)
                {
                    INT_ERRORRESPONCESEND error = (INT_ERRORRESPONCESEND)s.Refuse(request, refusal);
                    error.IntRespHeader.MsgCode = (short)TC_INT_LOCAL_OI_ERROR_RESP_Received;
                    return error;
                }
                double number = isNew ? ++s.mdblInstructionNo : oi.InternalOINumber;
                data = isNew ? (SUB_LOCAL_OI_RESP_DATA)New(typeof(SUB_LOCAL_OI_RESP_DATA)) : s.mobjInstructions[number];
                SUB_LOCAL_OI_REQ_DATA asked = request.subOIRequest;
                data.dIntOINum = number;
                data.sOISerialNum = (short)(isNew ? 1 : data.sOISerialNum + 1);
                data.cStatus[0] = status;
                data.iTransCode = request.IntReqHeader.InternalTransCode;
                data.cSide = First(oi.Side);
                data.cOrdType = First(oi.OrderType);
                data.cTimeInForce = First(oi.TimeInForce);
                data.cHandlInst = First(oi.HandleInstruction);
                data.cExecInst = First(oi.ExecutionInstruction);
                data.cIDSource = ' ';
                Array.Copy(asked.Product, data.cProductId, 1);
                Array.Copy(asked.Vwap, data.cVwapType, 1);
                Array.Copy(asked.CarryForward, data.cCarryFwdFlag, 1);
                data.cIntSecId_a = Text(Text(oi.SecurityId), 12);
                data.cIntSecId_a1 = Text(Text(oi.SecurityID1), 12);
                string clOrdId = Text(oi.ClOrdId); // the OMS id: the sender's, else the instruction's number
                data.cCIOrdId_a = Text(clOrdId.Length > 0 ? clOrdId : number.ToString(), 68);
                data.cOrgCIOrdId_a = Text(Text(oi.OrgClOrdId), 68);
                data.cDealerId_a = Text(Text(oi.DealerId).Trim(), 12);
                data.cAccount_a = Text(Text(oi.AccountID), 30);
                data.c_aDealing_Instr = Text(Text(oi.Text), 255);
                data.cReassignDealerId_a = Text(Text(oi.ReassignedDealerId), 15);
                data.cCurrency = Text(Text(oi.Currency), 4);
                data.cSettler = Text(Text(oi.Settlor), 12);
                data.cExchId = Text(Text(asked.ExchangeId), 6);
                data.iOrdQty = data.iTotOIOutQty = oi.OrderQuantity;
                data.iDiscQty = oi.DisclosedQuantity;
                data.fPrice = oi.Price;
                data.fTriggerPrice = oi.TriggerPrice;
                data.SpreadInd = oi.SpreadIndicator;
                data.SalesTraderId = asked.SalesTraderId;
                data.iDelegSalesTraderId = asked.DelegatedSalesTraderId;
                data.iOrdRecptTime = isNew ? Seconds(DateTime.Now) : data.iOrdRecptTime;
                data.iIntTransTime = data.iGORSTransTime = Seconds(DateTime.Now);
                s.mobjInstructions[number] = data;
                s.mobjInstructionSegments[number] = First(request.IntReqHeader.Segment);
            }
            reply.subOIRespData = data;
            int dealer;
            if (int.TryParse(Text(data.cDealerId_a).Trim(), out dealer) && dealer != c.User)
            {
                FIX_OI_REQUEST push = (FIX_OI_REQUEST)s.Fill(request, typeof(FIX_OI_REQUEST), (short)(isNew ? TC_INT_OI_REQ : status == 'C' ? TC_INT_OI_CAN_REQ : TC_INT_OI_MOD_REQ));
                push.subOIRequest.SubOIData.InternalOINumber = data.dIntOINum;
                push.subOIRequest.SubOIData.SerialNumber = data.sOISerialNum;
                push.subOIRequest.SubOIData.ClOrdId = data.cCIOrdId_a; // the OMS id and times as confirmed to the sender
                push.subOIRequest.SubOIData.TranscationTime = data.iIntTransTime;
                push.subOIRequest.OrderReceiptTime = data.iOrdRecptTime;
                if (data.SpreadInd == 0) // a single leg's side as the OMS's FIX code (1 buy, 2 sell); a spread's B/S as it is
                    push.subOIRequest.SubOIData.Side[0] = data.cSide == 'B' ? '1' : data.cSide == 'S' ? '2' : data.cSide;
                s.Push(dealer, push);
            }
            return reply;
        }

        /// <summary>Done for the day on an OI: Y (done) for an OI it holds, else N (the blotter's "Done for the day failed").</summary>
        static object DoneForDay(Connection c, FIX_OI_DONE_FOR_THE_DAY_REQ request, FIX_OI_DONE_FOR_THE_DAY_RESP reply)
        {
            Server s = c.Server;
            lock (s.mobjInstructions)
            {
                reply.Status[0] = s.mobjInstructions.ContainsKey(request.OINumber) ? 'Y' : 'N';
            }
            reply.IntRespHeader.TimeStamp = Seconds(DateTime.Now);
            return reply;
        }

        /// <summary>Whether the user is logged on (has an order connection).</summary>
        bool LoggedOn(int user)
        {
            lock (mobjConnections)
            {
                return mobjConnections.Any(c => !c.LoginPort && c.User == user);
            }
        }

        static char First(char[] field)
        {
            return field != null && field.Length > 0 && field[0] != '\0' ? field[0] : ' ';
        }

        /// <summary>The users file's users as dealers: a header with their number, then one packet ('T') of up to 25,
        /// each active (A) in every segment while logged on, else inactive (I). The rule engine's list is the same
        /// dealers by id.</summary>
        static object Dealers(Connection c, INT_RE_DEALER_LIST_REQ request, INT_MDI_ESMM_RESP_HDR reply)
        {
            Server s = c.Server;
            int[] users = File.ReadAllLines(s.DataFile(s.Setting("Users"))).Select(l => l.Split('|')[0]).Where(u => u.Length > 0).Select(int.Parse).Take(25).ToArray();
            reply.NoOfPackets = (short)users.Length;
            c.Send(reply);
            if (request.IntReqHeader.InternalTransCode == (short)TC_INT_RE_DEALER_LIST_REQ)
            {
                INT_RE_DEALER_LIST_RESP list = (INT_RE_DEALER_LIST_RESP)s.Fill(request, typeof(INT_RE_DEALER_LIST_RESP), (short)TC_INT_RE_DEALER_LIST_RESP);
                list.MsgType = 'T';
                Array.Copy(users, list.DealerId, users.Length);
                return list;
            }
            INT_ACTIVE_DEALERS_LIST_RESP active = (INT_ACTIVE_DEALERS_LIST_RESP)s.Fill(request, typeof(INT_ACTIVE_DEALERS_LIST_RESP), (short)TC_INT_ACTIVE_DEALER_LIST_RESP);
            active.MsgType[0] = 'T';
            for (int i = 0; i < users.Length; i++)
            {
                string state = s.LoggedOn(users[i]) ? "A" : "I";
                active.SegmentStatus[i].DealerId = users[i];
                active.SegmentStatus[i].SegmentString = Text(string.Join("|", state, state, state, state), 8);
            }
            return active;
        }

        /// <summary>A dealer's accept or reject of an OI: taken, under the accept code with the outcome (the reject code
        /// would refuse the dealer's answer, its CTCode the answer's code), the OI's status then dealing (D) or rejected
        /// (R); the same pushed to the OI's sales trader, another user.</summary>
        static object Acknowledge(Connection c, FIX_OI_REQ_ACK_REJ request, FIX_OI_RESP_ACK_REJ reply)
        {
            EnumInternalTranscode code = (EnumInternalTranscode)request.IntReqHeader.InternalTransCode;
            bool local = code > TC_INT_OI_CONF_RESP, reject = new[] { TC_INT_OI_REJ_RESP, TC_INT_OI_MOD_REJ_RESP, TC_INT_OI_CAN_REJ_RESP,
                TC_INT_LOCAL_OI_REJ_RESP, TC_INT_LOCAL_OI_MOD_REJ_RESP, TC_INT_LOCAL_OI_CAN_REJ_RESP, TC_INT_LOCAL_OI_REASSGN_REJ_RESP }.Contains(code);
            reply.IntRespHeader.MsgCode = (short)(local ? TC_INT_LOCAL_OI_RESP_ACCEPT : TC_INT_OI_RESP_ACCEPT);
            // The outcome the blotter reads (CTCode): an amendment's, a cancellation's, else the OI's to the market.
            bool amend = new[] { TC_INT_OI_MOD_CONF_RESP, TC_INT_OI_MOD_REJ_RESP, TC_INT_LOCAL_OI_MOD_ACK_RESP, TC_INT_LOCAL_OI_MOD_REJ_RESP }.Contains(code),
                cancel = new[] { TC_INT_OI_CAN_CONF_RESP, TC_INT_OI_CAN_REJ_RESP, TC_INT_LOCAL_OI_CAN_ACK_RESP, TC_INT_LOCAL_OI_CAN_REJ_RESP }.Contains(code);
            reply.CTCode = (int)(cancel ? (reject ? OIRejectedCancel : OICancelled) : amend ? (reject ? OIRejectedAmend : OIAmendAccepted)
                : reject ? OIRejectedMarket : OIAcceptedToMarket);
            reply.IntRespHeader.TimeStamp = Seconds(DateTime.Now); // stamped: the blotter's audit trail shows its time
            reply.SecurityId = Text(Text(reply.SecurityId), 12); // NUL-padded: blank-padded, a sales trader's blotter read a series change
            Server s = c.Server;
            SUB_LOCAL_OI_RESP_DATA data;
            lock (s.mobjInstructions)
            {
                if (s.mobjInstructions.TryGetValue(request.InternalOINumber, out data))
                {
                    data.cStatus[0] = reject ? 'R' : 'D';
                    s.mobjInstructions[request.InternalOINumber] = data;
                }
            }
            if (data.SalesTraderId != 0 && data.SalesTraderId != c.User)
                s.Push(data.SalesTraderId, reply);
            return reply;
        }
    }
}
