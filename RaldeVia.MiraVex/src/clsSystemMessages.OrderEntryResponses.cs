/*
 * Turns a raw order-response payload into a ShowMessages record and passes it to the
 * system-message path. OERespMsgs chooses the old or new response layout from clsVariables.oldORS,
 * converts the bytes with clsBALCommon.ConvertByteTOStructure and calls Twiddle. It then copies
 * side, client, settlor, exchange, symbol and total quantity into the record and maps the
 * transcode to a status text. Next it sets the shared SysMsgForeColor from the side and drops the
 * message for an operator user whose client differs. Otherwise it calls CreateMessageOld or
 * CreateMessage, then ProcessMessage; the two branches differ only in structure type and create
 * method.
 */
using System;
using System.Windows.Forms;

namespace RaldeVia.MiraVex
{
    public partial class clsSystemMessages
    {
        /// <summary>
        /// dataReceived supplies the raw bytes in pbyteReceived and an internal transcode; the
        /// transcode decides only the status text, while the structure layout comes solely from
        /// clsVariables.oldORS.
        /// </summary>
        public void OERespMsgs(SysMsgEntry dataReceived)
        {
            // A fresh record is built on each call, so fields set only conditionally, such as
            // algo, start from ShowMessages' own defaults for every message.
            ShowMessages Var_record = new ShowMessages();
            // Only oldORS equal to 1 selects the OE_RESPONSE_OLD layout; any other value uses
            // OE_RESPONSE in the else branch.
            if (clsVariables.oldORS == 1)
            {
                RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure.OE_RESPONSE_OLD oeResp_old = new RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure.OE_RESPONSE_OLD();
                // The new instance only supplies its Type to the converter; the returned boxed
                // structure replaces it.
                oeResp_old = (RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure.OE_RESPONSE_OLD)clsBALCommon.ConvertByteTOStructure(dataReceived.pbyteReceived, oeResp_old.GetType());
                // Twiddle runs before any field is read, so every value copied below comes from
                // the structure as it stands after that call.
                oeResp_old.Twiddle();
                Var_record.transcode = (int)dataReceived.transcode;
                Var_record.buySellIndicator = clsBALCommon.gobjclsFunction.getString(oeResp_old.BuyOrSell);
                Var_record.client = clsBALCommon.gobjclsFunction.getString(oeResp_old.clientid);
                Var_record.custId = clsBALCommon.gobjclsFunction.getString(oeResp_old.Settlor);
                Var_record.exch = clsBALCommon.gobjclsFunction.getString(oeResp_old.IntRespHeader.ExcgId);
                // Segment "E" uses the security id itself as the symbol, fixes the instrument as
                // EQUITY and leaves secId empty; every other segment resolves the symbol through
                // GetSymbol.
                if (oeResp_old.IntRespHeader.Segment.ToString() == "E")
                {
                    Var_record.symbol = clsBALCommon.gobjclsFunction.getString(oeResp_old.SecurityId);
                    Var_record.instrument = "EQUITY";
                    Var_record.secId = string.Empty;
                }
                else
                {

                    // GetSymbol receives the exchange id and security id as strings and fills
                    // instrument and securitydetails through ref, while secId keeps the raw
                    // security id.
                    Var_record.symbol = GetSymbol(clsBALCommon.gobjclsFunction.getString(oeResp_old.IntRespHeader.ExcgId), clsBALCommon.gobjclsFunction.getString(oeResp_old.SecurityId), ref Var_record.instrument, ref Var_record.securitydetails);
                    Var_record.secId = clsBALCommon.gobjclsFunction.getString(oeResp_old.SecurityId);
                }
                Var_record.totalQty = oeResp_old.TotalQty.ToString();
                // This response supplies no original quantity, price or traded quantity, so these
                // columns are set to empty strings.
                Var_record.originalQty = string.Empty;
                Var_record.price = string.Empty;
                Var_record.tradedQty = string.Empty;
                // Only a Reserved value that trims to exactly "7" marks the order as algo; any
                // other value leaves the flag as the new record had it.
                if (clsBALCommon.gobjclsFunction.getString(oeResp_old.Reserved).Trim() == "7")
                {
                    Var_record.algo = true;
                }
                // Entry, modify and cancel responses for equity, commodity, NSE currency and
                // derivatives collapse to three texts; for example TC_INT_DRV_ORDER_MODIFY_RSP
                // yields "MODIFIED". A transcode not listed leaves status unassigned by this
                // method, and the record still goes on to the steps below.
                switch (dataReceived.transcode)
                {
                    case RaldeVia.MiraVex.clsConstantsEnums.EnumInternalTranscode.TC_INT_EQU_ORDER_ENTRY_RSP:
                        Var_record.status = "SENT TO EXCHANGE";
                        break;
                    case RaldeVia.MiraVex.clsConstantsEnums.EnumInternalTranscode.TC_INT_EQU_ORDER_MODIFY_RSP:
                        Var_record.status = "MODIFIED";
                        break;
                    case RaldeVia.MiraVex.clsConstantsEnums.EnumInternalTranscode.TC_INT_EQU_ORDER_CANCEL_RSP:
                        Var_record.status = "CANCELLED";
                        break;
                    case RaldeVia.MiraVex.clsConstantsEnums.EnumInternalTranscode.TC_INT_CMD_ORDER_ENTRY_RSP:
                        Var_record.status = "SENT TO EXCHANGE";
                        break;
                    case RaldeVia.MiraVex.clsConstantsEnums.EnumInternalTranscode.TC_INT_CMD_ORDER_MODIFY_RSP:
                        Var_record.status = "MODIFIED";
                        break;
                    case RaldeVia.MiraVex.clsConstantsEnums.EnumInternalTranscode.TC_INT_CMD_ORDER_CANCEL_RSP:
                        Var_record.status = "CANCELLED";
                        break;

                    case RaldeVia.MiraVex.clsConstantsEnums.EnumInternalTranscode.TC_INT_CURR_NSE_OE_RESP:
                        Var_record.status = "SENT TO EXCHANGE";
                        break;
                    case RaldeVia.MiraVex.clsConstantsEnums.EnumInternalTranscode.TC_INT_CURR_NSE_OM_RESP:
                        Var_record.status = "MODIFIED";
                        break;
                    case RaldeVia.MiraVex.clsConstantsEnums.EnumInternalTranscode.TC_INT_CURR_NSE_OC_RESP:
                        Var_record.status = "CANCELLED";
                        break;

                    case RaldeVia.MiraVex.clsConstantsEnums.EnumInternalTranscode.TC_INT_DRV_ORDER_ENTRY_RSP:
                        Var_record.status = "SENT TO EXCHANGE";
                        break;
                    case RaldeVia.MiraVex.clsConstantsEnums.EnumInternalTranscode.TC_INT_DRV_ORDER_MODIFY_RSP:
                        Var_record.status = "MODIFIED";
                        break;
                    case RaldeVia.MiraVex.clsConstantsEnums.EnumInternalTranscode.TC_INT_DRV_ORDER_CANCEL_RSP:
                        Var_record.status = "CANCELLED";
                        break;
                    // Only the equity modify-not-sent code gets this fourth text; no other segment
                    // has a matching case here.
                    case RaldeVia.MiraVex.clsConstantsEnums.EnumInternalTranscode.TC_INT_EQU_ORDER_MODIFY_NOT_SEND:
                        Var_record.status = "MODIFIED BUT NOT SENT";
                        break;

                }
                // Side codes "1" and "2" match on any exchange, while "B" and "S" also need the
                // exchange name. Example: side "S" from NSE fails this test and takes the sell
                // colour in the next. Because "1" and "2" are always caught by the first two
                // tests, the BSE branches below act only for "B" or "S" from BSE; any other
                // combination leaves SysMsgForeColor unchanged.
                if ((Var_record.buySellIndicator == "1") || ((Var_record.buySellIndicator == "B") && (Var_record.exch == "NSE")))
                {
                    clsBALCommon.gobjclsVariable.SysMsgForeColor = clsBALCommon.gobjclsVariable.UserBuyBackColor;
                }
                else if ((Var_record.buySellIndicator == "2") || ((Var_record.buySellIndicator == "S") && (Var_record.exch == "NSE")))
                {
                    clsBALCommon.gobjclsVariable.SysMsgForeColor = clsBALCommon.gobjclsVariable.UserSellBackColor;
                }
                else if ((Var_record.buySellIndicator == "1") || ((Var_record.buySellIndicator == "B") && (Var_record.exch == "BSE")))
                {
                    clsBALCommon.gobjclsVariable.SysMsgForeColor = clsBALCommon.gobjclsVariable.UserBuyBackColor;
                }
                else if ((Var_record.buySellIndicator == "2") || ((Var_record.buySellIndicator == "S") && (Var_record.exch == "BSE")))
                {
                    clsBALCommon.gobjclsVariable.SysMsgForeColor = clsBALCommon.gobjclsVariable.UserSellBackColor;
                }
                // The colour has already been written to the shared variable when this check runs;
                // a user of the OPERATOR_SPEEDEX_USER type only gets messages whose trimmed client
                // id equals clsVariables.gstrClientId, and any other message returns here without
                // being created or processed.
                if ((clsBALCommon.gobjclsLogin.UserType == clsBALCommon.gobjclsVariable.OPERATOR_SPEEDEX_USER) && Var_record.client.Trim() != clsVariables.gstrClientId) { return; }
                // The message text is built from the old-layout structure together with the status
                // chosen above, before the record itself is processed.
                CreateMessageOld(oeResp_old, Var_record.status);
                // The segment character is passed as a string, so ProcessMessage receives the
                // segment alongside the filled record.
                ProcessMessage(Var_record, oeResp_old.IntRespHeader.Segment.ToString());
            }
            else
            {
                // Same sequence as the old-layout branch, using OE_RESPONSE; a change to field
                // mapping, status texts or colours has to be made in both branches to keep them
                // matching.
                RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure.OE_RESPONSE oeResp = new RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure.OE_RESPONSE();
                oeResp = (RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure.OE_RESPONSE)clsBALCommon.ConvertByteTOStructure(dataReceived.pbyteReceived, oeResp.GetType());
                oeResp.Twiddle();
                Var_record.transcode = (int)dataReceived.transcode;
                Var_record.buySellIndicator = clsBALCommon.gobjclsFunction.getString(oeResp.BuyOrSell);
                Var_record.client = clsBALCommon.gobjclsFunction.getString(oeResp.clientid);
                Var_record.custId = clsBALCommon.gobjclsFunction.getString(oeResp.Settlor);
                Var_record.exch = clsBALCommon.gobjclsFunction.getString(oeResp.IntRespHeader.ExcgId);
                if (oeResp.IntRespHeader.Segment.ToString() == "E")
                {
                    Var_record.symbol = clsBALCommon.gobjclsFunction.getString(oeResp.SecurityId);
                    Var_record.instrument = "EQUITY";
                    Var_record.secId = string.Empty;
                }
                else
                {

                    // As in the old branch, a non-equity segment takes its symbol, instrument and
                    // security details from GetSymbol.
                    Var_record.symbol = GetSymbol(clsBALCommon.gobjclsFunction.getString(oeResp.IntRespHeader.ExcgId), clsBALCommon.gobjclsFunction.getString(oeResp.SecurityId), ref Var_record.instrument, ref Var_record.securitydetails);
                    Var_record.secId = clsBALCommon.gobjclsFunction.getString(oeResp.SecurityId);
                }
                Var_record.totalQty = oeResp.TotalQty.ToString();
                Var_record.originalQty = string.Empty;
                Var_record.price = string.Empty;
                Var_record.tradedQty = string.Empty;
                // The algo test reads Reserved from the new layout and behaves exactly as in the
                // old branch.
                if (clsBALCommon.gobjclsFunction.getString(oeResp.Reserved).Trim() == "7")
                {
                    Var_record.algo = true;
                }
                // The status mapping matches the old-layout switch case for case, including the
                // absence of a default.
                switch (dataReceived.transcode)
                {
                    case RaldeVia.MiraVex.clsConstantsEnums.EnumInternalTranscode.TC_INT_EQU_ORDER_ENTRY_RSP:
                        Var_record.status = "SENT TO EXCHANGE";
                        break;
                    case RaldeVia.MiraVex.clsConstantsEnums.EnumInternalTranscode.TC_INT_EQU_ORDER_MODIFY_RSP:
                        Var_record.status = "MODIFIED";
                        break;
                    case RaldeVia.MiraVex.clsConstantsEnums.EnumInternalTranscode.TC_INT_EQU_ORDER_CANCEL_RSP:
                        Var_record.status = "CANCELLED";
                        break;
                    case RaldeVia.MiraVex.clsConstantsEnums.EnumInternalTranscode.TC_INT_CMD_ORDER_ENTRY_RSP:
                        Var_record.status = "SENT TO EXCHANGE";
                        break;
                    case RaldeVia.MiraVex.clsConstantsEnums.EnumInternalTranscode.TC_INT_CMD_ORDER_MODIFY_RSP:
                        Var_record.status = "MODIFIED";
                        break;
                    case RaldeVia.MiraVex.clsConstantsEnums.EnumInternalTranscode.TC_INT_CMD_ORDER_CANCEL_RSP:
                        Var_record.status = "CANCELLED";
                        break;

                    case RaldeVia.MiraVex.clsConstantsEnums.EnumInternalTranscode.TC_INT_CURR_NSE_OE_RESP:
                        Var_record.status = "SENT TO EXCHANGE";
                        break;
                    case RaldeVia.MiraVex.clsConstantsEnums.EnumInternalTranscode.TC_INT_CURR_NSE_OM_RESP:
                        Var_record.status = "MODIFIED";
                        break;
                    case RaldeVia.MiraVex.clsConstantsEnums.EnumInternalTranscode.TC_INT_CURR_NSE_OC_RESP:
                        Var_record.status = "CANCELLED";
                        break;

                    case RaldeVia.MiraVex.clsConstantsEnums.EnumInternalTranscode.TC_INT_DRV_ORDER_ENTRY_RSP:
                        Var_record.status = "SENT TO EXCHANGE";
                        break;
                    case RaldeVia.MiraVex.clsConstantsEnums.EnumInternalTranscode.TC_INT_DRV_ORDER_MODIFY_RSP:
                        Var_record.status = "MODIFIED";
                        break;
                    case RaldeVia.MiraVex.clsConstantsEnums.EnumInternalTranscode.TC_INT_DRV_ORDER_CANCEL_RSP:
                        Var_record.status = "CANCELLED";
                        break;
                    case RaldeVia.MiraVex.clsConstantsEnums.EnumInternalTranscode.TC_INT_EQU_ORDER_MODIFY_NOT_SEND:
                        Var_record.status = "MODIFIED BUT NOT SENT";
                        break;

                }
                // The colour chain repeats the old branch, so a "1" or "2" side is resolved by the
                // first two tests whatever the exchange.
                if ((Var_record.buySellIndicator == "1") || ((Var_record.buySellIndicator == "B") && (Var_record.exch == "NSE")))
                {
                    clsBALCommon.gobjclsVariable.SysMsgForeColor = clsBALCommon.gobjclsVariable.UserBuyBackColor;
                }
                else if ((Var_record.buySellIndicator == "2") || ((Var_record.buySellIndicator == "S") && (Var_record.exch == "NSE")))
                {
                    clsBALCommon.gobjclsVariable.SysMsgForeColor = clsBALCommon.gobjclsVariable.UserSellBackColor;
                }
                else if ((Var_record.buySellIndicator == "1") || ((Var_record.buySellIndicator == "B") && (Var_record.exch == "BSE")))
                {
                    clsBALCommon.gobjclsVariable.SysMsgForeColor = clsBALCommon.gobjclsVariable.UserBuyBackColor;
                }
                else if ((Var_record.buySellIndicator == "2") || ((Var_record.buySellIndicator == "S") && (Var_record.exch == "BSE")))
                {
                    clsBALCommon.gobjclsVariable.SysMsgForeColor = clsBALCommon.gobjclsVariable.UserSellBackColor;
                }
                // The operator filter is applied after the colour is set and before any message is
                // created, as in the old branch.
                if ((clsBALCommon.gobjclsLogin.UserType == clsBALCommon.gobjclsVariable.OPERATOR_SPEEDEX_USER) && Var_record.client.Trim() != clsVariables.gstrClientId) { return; }
                // CreateMessage takes the new-layout structure; as in the old branch, message
                // creation comes before ProcessMessage.
                CreateMessage(oeResp, Var_record.status);
                ProcessMessage(Var_record, oeResp.IntRespHeader.Segment.ToString());

            }
        }
    }
}
