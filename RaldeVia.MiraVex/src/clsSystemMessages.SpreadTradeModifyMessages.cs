/*
 * Turns decoded spread-order and trade-modification responses into system messages that are stored
 * and shown. Each handler converts the received bytes into a structure, calls Twiddle, fills a
 * ShowMessages record and hands it to ProcessMessage. ProcessMessage stores every message whose
 * segment is not "I", then raises ShowSysMsgs if the user's setting for that message category
 * allows it. The handlers and ProcessMessage share two values, SysMessage and Time on
 * clsBALCommon.gobjclsSystemMessages, so a caller must set them before calling: ProcessMessage
 * copies SysMessage into the message, and the insert reads Time. A spread rejection can produce
 * two messages, one with the status and one with the rejection reason read from an exchange reason
 * master table.
 */
using RaldeVia.BRAVERELComponentLayer.InteractiveLib;
using System;
using System.Data;
using InteractiveStructure = RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure;

namespace RaldeVia.MiraVex
{
    public partial class clsSystemMessages
    {
        /// <summary>
        /// Builds one INSERT into SYSTEM_MESSAGES by string concatenation. Each text value is
        /// trimmed and its single quotes are doubled, so A'B is written as 'A''B' inside the
        /// literal. The transcode goes in unquoted, as a number. SM_TIME is not taken from the
        /// message but from the shared Time property, so the caller must set Time first. A null
        /// segment or Time is written as an empty string, but a null exch, client, secId, custId or
        /// SystemMessage throws when ToString is called on it.
        /// </summary>
        public void InsertIntoSystemMessagesDrv(ShowMessages SysMessage, string segment)
        {
            string strInsSM = string.Empty;
            try
            {
                strInsSM = "Insert into SYSTEM_MESSAGES( SM_EXCH ,SM_CLIENT ,SM_SECID ,SM_CUSTID ,SM_SEGMENT ,SM_TRANS_CODE ,SM_TIME ,SM_GENERAL_MESG ) values('"
                    + SysMessage.exch.ToString().Trim().Replace("'", "''") + "', '"
                    + SysMessage.client.ToString().Trim().Replace("'", "''") + "', " + "'" + SysMessage.secId.ToString().Trim().Replace("'", "''") + "', "
                    + "'" + SysMessage.custId.ToString().Trim().Replace("'", "''") + "', '"
                    + (segment ?? string.Empty).Replace("'", "''") + "', "
                    + SysMessage.transcode.ToString() + ", '"
                    + (clsBALCommon.gobjclsSystemMessages.Time ?? string.Empty).Replace("'", "''") + "', '"
                    + SysMessage.SystemMessage.ToString().Trim().Replace("'", "''") + "')";

                // The history entry for "SYSTEM_MESGS" is updated with the login's current date
                // only after the insert succeeds. If the insert throws, the update is skipped.
                clsBALCommon.gobjSqlLiteDB.ExecuteNonQuerySysMsg(strInsSM);
                clsBALCommon.gobjclsFunction.UpdateHistoryTable("SYSTEM_MESGS", true, 0, clsBALCommon.gobjclsLogin.CurrentCmDate.ToString());
            }
            catch
            {
                // The exception goes back to the caller with its stack intact; ProcessMessage
                // catches and logs it.
                throw;
            }
        }

        /// <summary>
        /// Stores the message and shows it as the user's message settings allow.
        /// </summary>
        /// <param name="msg"></param>
        /// <param name="segment"></param>
        private static void ProcessMessage(ShowMessages msg, string segment)
        {
            // blnstatus is never changed, so the branch below always runs. Whatever the caller put
            // in SystemMessage is overwritten with the shared SysMessage value.
            bool blnstatus = true;
            try
            {
                {
                    if (blnstatus)
                        msg.SystemMessage = clsBALCommon.gobjclsSystemMessages.SysMessage;

                    // Messages for segment "I" are tagged but never stored, though they can still
                    // be shown. Messages for any other segment are stored first, and then their
                    // segment field is cleared.
                    if (segment != "I")
                    {
                        // A non-empty secId selects the Drv insert. Every handler in this file
                        // sets secId to empty, so their messages go to InsertIntoSystemMessages.
                        if (msg.secId != string.Empty && msg.secId != null)
                            clsBALCommon.gobjclsSystemMessages.InsertIntoSystemMessagesDrv(msg, segment);
                        else
                            clsBALCommon.gobjclsSystemMessages.InsertIntoSystemMessages(msg, segment);
                        msg.segment = "";
                    }
                    else
                        msg.segment = "I";

                    // Decides whether ShowSysMsgs is raised, based on the category flag for the
                    // transcode. A transcode value that is not listed, including one with no enum
                    // member, falls to the default case and is always shown.
                    switch ((clsConstantsEnums.EnumInternalTranscode)msg.transcode)
                    {
                        case clsConstantsEnums.EnumInternalTranscode.TC_INT_EQU_ORDER_CONFIRM:
                        case clsConstantsEnums.EnumInternalTranscode.TC_EQU_ORDER_CONFIRM:
                        case clsConstantsEnums.EnumInternalTranscode.TC_INT_ORDER_MODIFY_REQ_RSP:
                        case clsConstantsEnums.EnumInternalTranscode.TC_INT_ORDER_CANCEL_REQ_RESP:
                        case clsConstantsEnums.EnumInternalTranscode.TC_INT_EQU_ORDER_MODIFY_NOT_SEND:
                        case clsConstantsEnums.EnumInternalTranscode.TC_INT_DRV_ORDER_DIS_CONF:
                        case clsConstantsEnums.EnumInternalTranscode.TC_INT_CD_ORDER_CONFIRM:
                        case clsConstantsEnums.EnumInternalTranscode.TC_INT_CD_ORDER_CANCEL_REQ_RESP:
                        case clsConstantsEnums.EnumInternalTranscode.TC_BSE_OR_ERROR_RESP:
                            #region "Internal Transcode Messages"
                            // Internal order responses are shown only when the user's
                            // internal-message setting is on.
                            if (clsBALCommon.gobjclsVariable.UserInternalSysMsg)
                                ShowSysMsgs.Invoke(msg);
                            break;
                        #endregion

                        // Freeze, stop-loss trigger and market-price confirmation responses fall
                        // through to the exchange confirmation codes and share the
                        // exchange-message setting.
                        case clsConstantsEnums.EnumInternalTranscode.TC_INT_ORDER_FREEZE:
                        case clsConstantsEnums.EnumInternalTranscode.TC_EQU_NSE_STOP_LOSS_ORDER_TRIG_RESP:
                        case clsConstantsEnums.EnumInternalTranscode.TC_EQU_NSE_MARKET_ORDER_PRICE_CONF_RESP:
                        #region "Exchange Transcode Messages"
                        case clsConstantsEnums.EnumInternalTranscode.TC_NSE_FO_ORDER_CONFIRM:
                        case clsConstantsEnums.EnumInternalTranscode.TC_NSE_CD_ORDER_CONFIRM:
                        case clsConstantsEnums.EnumInternalTranscode.TC_EQU_ORDER_MODIFY_CONFIRM:
                        case clsConstantsEnums.EnumInternalTranscode.TC_CDX_ORDER_CONFIRM_RESPONSE:
                        case clsConstantsEnums.EnumInternalTranscode.TC_DRV_ORDER_MODIFY_CONFIRM:
                            if (clsBALCommon.gobjclsVariable.UserExchSysMsg)
                                ShowSysMsgs.Invoke(msg);
                            break;
                        #endregion

                        // Exchange error responses for order entry, modify and cancel depend on
                        // the rejection-message setting.
                        case clsConstantsEnums.EnumInternalTranscode.TC_EQU_NSE_OE_ERROR_RESP:
                        case clsConstantsEnums.EnumInternalTranscode.TC_OM_ERROR_RESP:
                        case clsConstantsEnums.EnumInternalTranscode.TC_OC_ERROR_RESP:
                        #region "Exchange Error Transcode Messages"
                            if (clsBALCommon.gobjclsVariable.UserExchRejSysMsg)
                                ShowSysMsgs.Invoke(msg);
                            break;
                        #endregion

                        #region "Exchange  Drv Spread Order"
                        // The statuses produced by SpreadOrderConfMsgs follow the exchange-message
                        // setting. Spread rejections follow the rejection setting, and internal
                        // spread cancel or modify responses follow the internal setting.
                        case clsConstantsEnums.EnumInternalTranscode.TC_EXCH_SPREADORD_CONFIRM_RSP:
                        case clsConstantsEnums.EnumInternalTranscode.TC_EXCH_SPREADORD_CANCEL:
                        case clsConstantsEnums.EnumInternalTranscode.TC_EXCH_SPREADORD_MODIFY_CONFIRM:
                            if (clsBALCommon.gobjclsVariable.UserExchSysMsg)
                                ShowSysMsgs.Invoke(msg);
                            break;
                        case clsConstantsEnums.EnumInternalTranscode.TC_EXCH_SPREADORD_CAN_ERR_RESP:
                        case clsConstantsEnums.EnumInternalTranscode.TC_EXCH_SPREADORD_MODIFY_ERR_RSP:
                        case clsConstantsEnums.EnumInternalTranscode.TC_EXCH_SPREADORD_ERROR_RSP:
                            if (clsBALCommon.gobjclsVariable.UserExchRejSysMsg)
                                ShowSysMsgs.Invoke(msg);
                            break;
                        case clsConstantsEnums.EnumInternalTranscode.TC_INT_DRV_SPREAD_CANCEL_RESP:
                        case clsConstantsEnums.EnumInternalTranscode.TC_INT_DRV_SPREAD_MODIFY_RESP:
                            if (clsBALCommon.gobjclsVariable.UserInternalSysMsg)
                                ShowSysMsgs.Invoke(msg);
                            break;
                        #endregion

                        #region "Exchange Trade Messages"

                        // Trade confirmations are shown only when the trade-message setting is on.
                        case clsConstantsEnums.EnumInternalTranscode.TC_INT_TRADE_CONF_RESP:
                            if (clsBALCommon.gobjclsVariable.UserTradeSysMsg)
                                ShowSysMsgs.Invoke(msg);
                            break;
                        #endregion
                        #region "Exchange  Drv Spread Trades"

                        // Trade cancellation confirmations share the same trade-message setting.
                        case clsConstantsEnums.EnumInternalTranscode.TC_INT_TRADE_CAN_CONF_RESP:
                            if (clsBALCommon.gobjclsVariable.UserTradeSysMsg)
                                ShowSysMsgs.Invoke(msg);
                            break;
                        #endregion
                        // Any transcode not listed above is shown regardless of the user's
                        // settings.
                        default:
                            ShowSysMsgs.Invoke(msg);
                            break;
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception, from the insert or from a ShowSysMsgs handler, is logged as
                // Critical and swallowed. If the insert fails, the switch is never reached, so the
                // message is also not shown.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LOGTWS, "clsSystemMessages-ProcessMessage", "clsSystemMessages-ProcessMessage", ex, string.Empty, clsConstantsEnums.EnumCriticality.Critical, clsConstantsEnums.EnumRespOutputColor.Red, string.Empty, clsConstantsEnums.EnumRequestType.EXCEPTION);

            }
        }

        /// <summary>
        /// /FOR ERRORS
        /// </summary>
        /// <param name="dataReceived"></param>
        public void SpreadOrderRejMsg(SysMsgEntry dataReceived)
        {
            // Handles the three exchange spread rejection transcodes. It sends a status message
            // and then, for those same codes, a second message carrying the rejection reason.
            ShowMessages msg = new ShowMessages();
            InteractiveStructure.ORDER_SPREAD_2L cOrderConfGenertor = new InteractiveStructure.ORDER_SPREAD_2L();
            // The raw bytes are mapped onto the two-leg spread structure, and Twiddle runs before
            // any field is read.
            cOrderConfGenertor = (InteractiveStructure.ORDER_SPREAD_2L)clsBALCommon.ConvertByteTOStructure(dataReceived.pbyteReceived, cOrderConfGenertor.GetType());
            cOrderConfGenertor.Twiddle();
            string strBSIndicator;
            string strMsg = string.Empty;
            // Only the first leg decides the indicator: BuyOrSell equal to 1 gives "SSP", and any
            // other value gives "BSP".
            if (cOrderConfGenertor.Spread_leg[0].BuyOrSell == 1)
                strBSIndicator = "SSP";
            else
                strBSIndicator = "BSP";

            {
                msg.transcode = (int)dataReceived.transcode;
                msg.buySellIndicator = strBSIndicator;
                msg.exch = clsBALCommon.gobjclsFunction.getString((cOrderConfGenertor.IntRespHeader.ExcgId)).Trim();
                msg.instrument = string.Empty;
                msg.securitydetails = string.Empty;
                msg.client = clsBALCommon.gobjclsFunction.getString((cOrderConfGenertor.ClientId)).Trim();
                msg.custId = clsBALCommon.gobjclsFunction.getString((cOrderConfGenertor.Settlor)).Trim();
                msg.price = cOrderConfGenertor.PriceDiff.ToString();
                msg.totalQty = cOrderConfGenertor.Spread_leg[0].TotalQty.ToString();
                msg.originalQty = string.Empty;
                msg.tradedQty = string.Empty;
                msg.secId = string.Empty;
                // A ReasonCode of 9999 selects the transit-order wording passed to CreateMessage.
                // For TC_EXCH_SPREADORD_ERROR_RSP, the non-transit text is a single space. Any
                // other transcode leaves status null and strMsg empty.
                switch (dataReceived.transcode)
                {
                    case clsConstantsEnums.EnumInternalTranscode.TC_EXCH_SPREADORD_CAN_ERR_RESP:

                        if (cOrderConfGenertor.ReasonCode != 9999)
                            strMsg = "Cancellation";
                        else
                            strMsg = "Transit Order Cancellation";

                        msg.status = "REJECTED";

                        break;


                    case clsConstantsEnums.EnumInternalTranscode.TC_EXCH_SPREADORD_MODIFY_ERR_RSP:
                        if (cOrderConfGenertor.ReasonCode != 9999)
                            strMsg = "Modification";
                        else
                            strMsg = "Transit Order Modification";
                        msg.status = "REJECTED";
                        break;
                    case clsConstantsEnums.EnumInternalTranscode.TC_EXCH_SPREADORD_ERROR_RSP:
                        if (cOrderConfGenertor.ReasonCode != 9999)
                            strMsg = " ";
                        else
                            strMsg = "Transit Order";
                        msg.status = "REJECTED";
                        break;
                }
                // For an operator user, a response for any client other than the logged-in client
                // is dropped before anything is stored or shown.
                if (clsBALCommon.gobjclsLogin.UserType == clsBALCommon.gobjclsVariable.OPERATOR_SPEEDEX_USER && msg.client.Trim() != clsVariables.gstrClientId)
                    return;
                // CreateMessage receives the status and strMsg, and returns the symbol, instrument
                // and security details copied into msg.
                CreateMessage(cOrderConfGenertor, msg.status, out string strSecurityCode, strMsg, out string strInstrument,
                        out string strSecurityDetails);
                msg.symbol = strSecurityCode;
                msg.instrument = strInstrument;
                msg.securitydetails = strSecurityDetails;
                // This first message carries whatever text SysMessage holds at this point, because
                // ProcessMessage copies it in.
                ProcessMessage(msg, cOrderConfGenertor.IntRespHeader.Segment.ToString());

                // The condition lists the same three codes as the switch above, so each rejection
                // handled here is followed by a reason message.
                if (dataReceived.transcode == clsConstantsEnums.EnumInternalTranscode.TC_EXCH_SPREADORD_MODIFY_ERR_RSP || dataReceived.transcode == clsConstantsEnums.EnumInternalTranscode.TC_EXCH_SPREADORD_ERROR_RSP
                    || dataReceived.transcode == clsConstantsEnums.EnumInternalTranscode.TC_EXCH_SPREADORD_CAN_ERR_RESP)
                {
                    string reasoncode = string.Empty;
                    string segment = string.Empty;
                    string reason = string.Empty;
                    string exchange = string.Empty;
                    string reason_description = string.Empty;
                    string reasonData = string.Empty;


                    // The lookup matches on the header's ErrorId, while the word put into the
                    // description later comes from the body's ReasonCode.
                    reasoncode = cOrderConfGenertor.IntRespHeader.ErrorId.ToString();
                    segment = cOrderConfGenertor.IntRespHeader.Segment.ToString();
                    exchange = clsBALCommon.gobjclsFunction.getString(cOrderConfGenertor.IntRespHeader.ExcgId);


                    //Switch  segment 
                    if (segment == "D")
                        reason = " select ERM_REASON_CODE,ERM_REASON_DESCRIPTION from " +
                            "EXCH_REASON_MASTER where  ERM_REASON_CODE = '" + reasoncode + "' " +
                            " and  ERM_EXM_EXCH_ID = '" + exchange + "' and ERM_DRV_FLG = 'Y'";

                    // Segment "D" reads EXCH_REASON_MASTER with flag 'Y', while "F" and "G" read
                    // the CDX_ and CMD_ tables with flag 'F'. Any other segment leaves the query
                    // text empty.
                    if (segment == "F")
                        reason = " select ERM_REASON_CODE,ERM_REASON_DESCRIPTION from " +
                            "CDX_EXCH_REASON_MASTER where  ERM_REASON_CODE = '" + reasoncode + "' " +
                            " and  ERM_EXM_EXCH_ID = '" + exchange + "' and ERM_DRV_FLG = 'F'";

                    if (segment == "G")
                        reason = " select ERM_REASON_CODE,ERM_REASON_DESCRIPTION from " +
                            "CMD_EXCH_REASON_MASTER where  ERM_REASON_CODE = '" + reasoncode + "' " +
                            " and  ERM_EXM_EXCH_ID = '" + exchange + "' and ERM_DRV_FLG = 'F'";


                    // The reason tables are queried only for NSE, MCX and NCDEX. For any other
                    // exchange, reason_description stays empty, so the second message has no text
                    // unless ReasonCode is 9999.
                    if (exchange == "NSE" || exchange == "MCX" || exchange == "NCDEX")
                    {
                        DataTable dtbadDataFromDatabase;
                        dtbadDataFromDatabase = clsBALCommon.gobjclsFunction.CommonDatabaseQueryMasters(reason);
                        if (dtbadDataFromDatabase != null && dtbadDataFromDatabase.Rows.Count > 0)
                        {
                            // ReasonCode selects the word that replaces "$p" in the first returned
                            // row's description. For example, ReasonCode 7 with a stored
                            // description "Invalid $p" gives "REASON FOR REJECTION : Invalid
                            // Branch". A code without a case leaves reasonData empty, so "$p" is
                            // simply removed.
                            switch (cOrderConfGenertor.ReasonCode)
                            {
                                case 5:
                                    reasonData = "Security";
                                    break;
                                case 6:
                                    reasonData = "Broker";
                                    break;
                                case 7:
                                    reasonData = "Branch";
                                    break;
                                case 8:
                                    reasonData = "User";
                                    break;
                                case 9:
                                    reasonData = "Participant";
                                    break;
                                case 10:
                                    reasonData = "Counter Party";
                                    break;
                                case 11:
                                    reasonData = "Order Number";
                                    break;
                                case 15:
                                    reasonData = "Auction Number";
                                    break;
                                default:
                                    break;
                            }
                            if (dtbadDataFromDatabase.Rows[0]["ERM_REASON_DESCRIPTION"] != null)
                                reason_description = "REASON FOR REJECTION : " + dtbadDataFromDatabase.Rows[0]["ERM_REASON_DESCRIPTION"].ToString().Replace("$p", reasonData);
                            dtbadDataFromDatabase = null;
                        }
                        else
                            reason_description = "REASON FOR REJECTION : ";

                    }

                    // A transit order gets the admin text appended. For an exchange outside the
                    // three above, this text is the whole message.
                    if (cOrderConfGenertor.ReasonCode == 9999)
                        reason_description += "Transit Order Rejection from ADMIN";

                    // SysMessage and Time must be set before the second ProcessMessage, which
                    // copies SysMessage into msg and whose insert reads Time.
                    clsBALCommon.gobjclsSystemMessages.SysMessage = reason_description;
                    DateTime datTime;
                    datTime = new DateTime();
                    // The header timestamp is turned into a string, parsed, and rewritten with
                    // _timeStringFormat. If parsing fails, TryParse leaves datTime as
                    // DateTime.MinValue, and that value is what gets formatted.
                    clsBALCommon.gobjclsSystemMessages.Time = Convert_To_Date(Convert.ToDouble(cOrderConfGenertor.IntRespHeader.TimeStamp));
                    DateTime.TryParse(clsBALCommon.gobjclsSystemMessages.Time, out datTime);
                    clsBALCommon.gobjclsSystemMessages.Time = datTime.ToString(_timeStringFormat);
                    // The same msg object is reused, so the symbol, status and other fields match
                    // the first message; only the text and time differ.
                    ProcessMessage(msg, cOrderConfGenertor.IntRespHeader.Segment.ToString());
                }
            }
        }


        /// <summary>
        /// Handles spread order confirmation, modification and cancellation from the exchange and
        /// produces a single message.
        /// </summary>
        public void SpreadOrderConfMsgs(SysMsgEntry dataReceived)
        {
            ShowMessages msg = new ShowMessages();
            InteractiveStructure.ORDER_SPREAD_2L cOrderConfGenertor = new InteractiveStructure.ORDER_SPREAD_2L();
            cOrderConfGenertor = (InteractiveStructure.ORDER_SPREAD_2L)clsBALCommon.ConvertByteTOStructure(dataReceived.pbyteReceived, cOrderConfGenertor.GetType());
            cOrderConfGenertor.Twiddle();
            string strBSIndicator;
            string strMsg = string.Empty;
            // For UserType 'H', responses for a different entity are dropped before any field is
            // filled.
            if (clsBALCommon.gobjclsFunction.getString(cOrderConfGenertor.EntityId) != clsVariables.gstrEntityID && clsBALCommon.gobjclsLogin.UserType == 'H')
                return;
            //Only Send Msg to those if Responses if It matches
            if (cOrderConfGenertor.Spread_leg[0].BuyOrSell == 1)
                strBSIndicator = "SSP";

            //Sell Spread
            else

                strBSIndicator = "BSP";
            //Buy Spread
            msg.transcode = (int)dataReceived.transcode;
            msg.buySellIndicator = strBSIndicator;
            msg.exch = clsBALCommon.gobjclsFunction.getString((cOrderConfGenertor.IntRespHeader.ExcgId)).Trim();
            msg.client = clsBALCommon.gobjclsFunction.getString((cOrderConfGenertor.ClientId)).Trim();
            msg.custId = clsBALCommon.gobjclsFunction.getString((cOrderConfGenertor.Settlor)).Trim();
            msg.price = cOrderConfGenertor.PriceDiff.ToString();
            msg.totalQty = cOrderConfGenertor.Spread_leg[0].TotalQty.ToString();
            msg.originalQty = string.Empty;
            msg.tradedQty = string.Empty;
            msg.secId = string.Empty;
            // Only these three transcodes set a status; any other leaves it null. strMsg stays
            // empty for every case, so no extra wording is passed to CreateMessage.
            switch (dataReceived.transcode)
            {
                case clsConstantsEnums.EnumInternalTranscode.TC_EXCH_SPREADORD_CONFIRM_RSP:
                    msg.status = "CONFIRMED";
                    break;
                case clsConstantsEnums.EnumInternalTranscode.TC_EXCH_SPREADORD_MODIFY_CONFIRM:
                    msg.status = "MODIFIED & CONFIRMED";
                    break;
                case clsConstantsEnums.EnumInternalTranscode.TC_EXCH_SPREADORD_CANCEL:
                    msg.status = "CANCELLED";
                    break;
            }

            // Same operator client filter as the rejection handler: messages for other clients are
            // neither stored nor shown.
            if (clsBALCommon.gobjclsLogin.UserType == clsBALCommon.gobjclsVariable.OPERATOR_SPEEDEX_USER && msg.client.Trim() != clsVariables.gstrClientId)
                return;
            CreateMessage(cOrderConfGenertor, msg.status, out string strSecurityCode, strMsg, out string strInstrument,
                    out string strSecurityDetails);
            msg.symbol = strSecurityCode;
            msg.instrument = strInstrument;
            msg.securitydetails = strSecurityDetails;
            // This method does not set SysMessage or Time itself, so ProcessMessage uses their
            // current shared values.
            ProcessMessage(msg, cOrderConfGenertor.IntRespHeader.Segment.ToString());
        }

        /// <summary>
        /// Runs any statement given to it against the system-message store. A failure is logged at
        /// Information level and swallowed, so the caller cannot tell whether the statement ran.
        /// </summary>
        public void ExecuteQueryOnSystemMsg(string query)
        {
            try
            {
                clsBALCommon.gobjSqlLiteDB.ExecuteNonQuerySysMsg(query);
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LOGTWS, "clsSystemMsges", "ExecuteQueryOnSystemMsg", ex, "", clsConstantsEnums.EnumCriticality.Information, clsConstantsEnums.EnumRespOutputColor.Red, "", clsConstantsEnums.EnumRequestType.EXCEPTION);
            }
        }

        /// <summary>
        /// For Equities Derivatives
        /// </summary>
        /// <param name="dataReceivedTrd"></param>
        public void TrdModBseEqRes(SysMsgEntry dataReceivedTrd)
        {
            // Decodes the client-code rectify response and calls Twiddle on it. The structure
            // stays local to this method, and only a decoding failure leads to a log entry.
            InteractiveStructure.INT_CLIENT_CODE_RECTIFY_RESP IntResp = new InteractiveStructure.INT_CLIENT_CODE_RECTIFY_RESP();
            try
            {
                IntResp = (InteractiveStructure.INT_CLIENT_CODE_RECTIFY_RESP)clsBALCommon.ConvertByteTOStructure(dataReceivedTrd.pbyteReceived, IntResp.GetType());
                IntResp.Twiddle();
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LOGTWS, "clsSystemMsges", "TrdModBseEqRes", ex, "", clsConstantsEnums.EnumCriticality.Information, clsConstantsEnums.EnumRespOutputColor.Red, "", clsConstantsEnums.EnumRequestType.EXCEPTION);
            }
        }
        public void TrdModRespMsg(SysMsgEntry dataReceivedTrd)
        {
            // Builds a message for a trade-modification or two-leg error response from the
            // internal error-response structure.
            InteractiveStructure.INT_ERRORRESPONCESEND IntResp = new InteractiveStructure.INT_ERRORRESPONCESEND();

            try
            {
                IntResp = (InteractiveStructure.INT_ERRORRESPONCESEND)clsBALCommon.ConvertByteTOStructure(dataReceivedTrd.pbyteReceived, IntResp.GetType());
                IntResp.Twiddle();


                // The two trade-modify codes get fixed text, and the two-leg error code appends
                // the trimmed error message. Any other transcode leaves SysMessage with its
                // previous value.
                if (dataReceivedTrd.transcode == clsConstantsEnums.EnumInternalTranscode.TC_INT_DRV_TRADE_MODIFY_RSP || dataReceivedTrd.transcode == clsConstantsEnums.EnumInternalTranscode.TC_INT_CMD_TRADE_MODIFY_RSP)
                    clsBALCommon.gobjclsSystemMessages.SysMessage = "TRADE MODIFICATION SENT TO EXCHANGE";

                else if (dataReceivedTrd.transcode == clsConstantsEnums.EnumInternalTranscode.TC_INT_DRV_2L_ERROR_RSP)
                    clsBALCommon.gobjclsSystemMessages.SysMessage = "Spread Order not sent to Exch as "
                            + IntResp.ErrorMessage.Trim();


                // The transcode comes from the decoded header's MsgCode, not from
                // dataReceivedTrd.transcode, so ProcessMessage chooses the display flag by the
                // header code. secId is empty, so the message is stored through
                // InsertIntoSystemMessages.
                ProcessMessage(new ShowMessages
                {
                    exch = clsBALCommon.gobjclsFunction.getString((IntResp.IntRespHeader.ExcgId)).Trim(),
                    client = string.Empty,
                    symbol = string.Empty,
                    custId = string.Empty,
                    instrument = string.Empty,
                    transcode = IntResp.IntRespHeader.MsgCode,
                    secId = string.Empty,
                    SystemMessage = clsBALCommon.gobjclsSystemMessages.SysMessage

                }, IntResp.IntRespHeader.Segment.ToString());



            }
            catch (Exception ex)
            {
                // Decoding or processing failures are logged at Information level and not
                // rethrown.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LOGTWS, "clsSystemMsges", "TrdModRespMsg", ex, "", clsConstantsEnums.EnumCriticality.Information, clsConstantsEnums.EnumRespOutputColor.Red, "", clsConstantsEnums.EnumRequestType.EXCEPTION);
            }
        }

    }
}
