/*
 * Turns exchange order responses into one display line of text plus a formatted time, and writes
 * both onto the shared clsBALCommon.gobjclsSystemMessages object through its SysMessage and Time
 * members. The old-style rejection path looks up a reason description in a reason table chosen by
 * segment and exchange. The other builders assemble mutual-fund confirmation, switch and rejection
 * texts from the response fields. Each builder writes SysMessage first, then converts the header
 * TimeStamp through Convert_To_Date, reparses it and reformats it with _timeStringFormat, so a
 * reader should take both values together after a call. The four builders catch and log
 * exceptions, and two small helpers pass caller-built query text to clsBALCommon.gobjSqlLiteDB.
 */
using RaldeVia.BRAVERELComponentLayer.InteractiveLib;
using System;
using System.Data;

namespace RaldeVia.MiraVex
{
    public partial class clsSystemMessages
    {
        /// <summary>
        /// Builds a rejection reason for an older order response and stores it, with the response
        /// time, on the shared system-message object. For NSE, MCX and NCDEX the reason comes from
        /// a table chosen by segment, with the "$p" marker replaced by a field name chosen from
        /// ReasonCode. Other exchanges use the response's ReplyText. Exceptions are logged under
        /// LOGTWS with Information criticality. Whether SysMessage was already updated depends on
        /// where the exception occurred.
        /// </summary>
        private static void ErrorMessageStringOld(RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure.ORDER_OLD oeResp)
        {
            string error_Code = string.Empty;
            string segment = string.Empty;
            string strQuery = string.Empty;
            string exchange_Id = string.Empty;
            string error_Reason = string.Empty;
            string operator_Code = string.Empty;
            try
            {
                // ErrorId and the exchange id are placed directly into the query text below, so
                // together they select the reason row by reason code and exchange.
                error_Code = oeResp.IntRespHeader.ErrorId.ToString();
                segment = oeResp.IntRespHeader.Segment.ToString();
                exchange_Id = clsBALCommon.gobjclsFunction.getString(oeResp.IntRespHeader.ExcgId);
                // The segment picks the table and the ERM_DRV_FLG value. D uses EXCH_REASON_MASTER
                // with 'Y', E uses the same table with 'N' but only for NSE, F uses
                // CDX_EXCH_REASON_MASTER with 'F', and G uses CMD_EXCH_REASON_MASTER with 'F'. Any
                // other combination leaves strQuery empty.
                if (segment == "D")
                {
                    strQuery = " select ERM_REASON_CODE,ERM_REASON_DESCRIPTION from EXCH_REASON_MASTER where  ERM_REASON_CODE = '" + error_Code + "'  and  ERM_EXM_EXCH_ID = '" + exchange_Id + "' and ERM_DRV_FLG = 'Y'";
                }
                else if (segment == "E" && exchange_Id == "NSE")
                {
                    strQuery = " select ERM_REASON_CODE,ERM_REASON_DESCRIPTION from EXCH_REASON_MASTER where  ERM_REASON_CODE = '" + error_Code + "'  and  ERM_EXM_EXCH_ID = '" + exchange_Id + "' and ERM_DRV_FLG = 'N'";
                }
                // These are separate ifs rather than else-ifs, but segment holds a single value,
                // so at most one of the D, E, F or G assignments applies.
                if (segment == "F")
                    strQuery = " select ERM_REASON_CODE,ERM_REASON_DESCRIPTION from CDX_EXCH_REASON_MASTER where  ERM_REASON_CODE = '" + error_Code + "'  and  ERM_EXM_EXCH_ID = '" + exchange_Id + "' and ERM_DRV_FLG = 'F'";
                if (segment == "G")
                    strQuery = " select ERM_REASON_CODE,ERM_REASON_DESCRIPTION from CMD_EXCH_REASON_MASTER where  ERM_REASON_CODE = '" + error_Code + "'  and  ERM_EXM_EXCH_ID = '" + exchange_Id + "' and ERM_DRV_FLG = 'F'";
                // Only these three exchange ids go through the table lookup; every other exchange
                // falls to the ReplyText branch. For MCX or NCDEX with a segment other than D, F
                // or G, strQuery is still empty when it reaches the query call.
                if (exchange_Id == "NSE" || exchange_Id == "MCX" || exchange_Id == "NCDEX")
                {
                    DataTable dtReason = clsBALCommon.gobjclsFunction.CommonDatabaseQueryMasters(strQuery);
                    if (dtReason != null && dtReason.Rows.Count > 0)
                    {
                        // ReasonCode picks the word that replaces "$p" in the stored description.
                        // Codes outside 5 to 11 and 15 leave operator_Code empty, so "$p" is
                        // simply removed from the text.
                        switch (oeResp.ReasonCode)
                        {
                            case 5:
                                operator_Code = "Security";
                                break;
                            case 6:
                                operator_Code = "Broker";
                                break;
                            case 7:
                                operator_Code = "Branch";
                                break;
                            case 8:
                                operator_Code = "User";
                                break;
                            case 9:
                                operator_Code = "Participant";
                                break;
                            case 10:
                                operator_Code = "Counter Party";
                                break;
                            case 11:
                                operator_Code = "Order Number";
                                break;
                            case 15:
                                operator_Code = "Auction Number";
                                break;
                        }
                        if (dtReason.Rows[0]["ERM_REASON_DESCRIPTION"] != null)
                        {
                            // Only the first returned row is used. For example, ReasonCode 6 with
                            // the description "Invalid $p" gives "REASON FOR REJECTION : Invalid
                            // Broker".
                            error_Reason = "REASON FOR REJECTION : " + dtReason.Rows[0]["ERM_REASON_DESCRIPTION"].ToString().Replace("$p", operator_Code);
                        }
                        dtReason = null;
                    }
                    else
                    {
                        // When no row matches, the text stays as the bare prefix unless MsgCode is
                        // -5311. In that case the prefix becomes "REASON FOR BLOCKING : ",
                        // followed by "Price is Outside DPR" for ReasonCode 17, or by nothing for
                        // other codes, since operator_Code is still empty here.
                        error_Reason = "REASON FOR REJECTION : ";
                        if (oeResp.IntRespHeader.MsgCode == -5311)
                        {
                            if (oeResp.ReasonCode == 17)
                            {
                                operator_Code = "Price is Outside DPR";
                            }
                            error_Reason = "REASON FOR BLOCKING : " + operator_Code;
                        }
                    }
                }
                else
                {
                    // Exchanges outside the lookup list show their own reply text after the
                    // rejection prefix.
                    error_Reason = "REASON FOR REJECTION : " + clsBALCommon.gobjclsFunction.getString(oeResp.ReplyText);
                }
                // This text is appended with no separator to whatever reason was built. For
                // example, a lookup with no row and no -5311 gives "REASON FOR REJECTION : Transit
                // Order Rejection from ADMIN".
                if (oeResp.ReasonCode == 9999)
                {
                    error_Reason += "Transit Order Rejection from ADMIN";
                }

                if (oeResp.ProCLi == 1 || oeResp.ProCLi == 3)
                    clsBALCommon.gobjclsFunction.getString(oeResp.ClientId);
                // SysMessage is assigned before the time conversion, so if the timestamp
                // conversion throws, the new message stays paired with the previous Time value.
                clsBALCommon.gobjclsSystemMessages.SysMessage = error_Reason;
                DateTime lsSysTime = new DateTime();
                // The header TimeStamp is converted to double and passed to Convert_To_Date, and
                // the resulting string is stored in Time for the moment.
                clsBALCommon.gobjclsSystemMessages.Time = Convert_To_Date(Convert.ToDouble(oeResp.IntRespHeader.TimeStamp));
                // On parse failure TryParse sets lsSysTime to DateTime.MinValue, so Time then
                // holds the minimum date in _timeStringFormat rather than the Convert_To_Date
                // string.
                DateTime.TryParse(clsBALCommon.gobjclsSystemMessages.Time, out lsSysTime);
                clsBALCommon.gobjclsSystemMessages.Time = lsSysTime.ToString(_timeStringFormat);
            }
            catch (Exception ex)
            {
                // The method name is logged in the slot where the other builders log the class
                // name, with an empty method slot.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LOGTWS, "ErrorMessageStringOld", "", ex, "", clsConstantsEnums.EnumCriticality.Information, clsConstantsEnums.EnumRespOutputColor.Red, "", clsConstantsEnums.EnumRequestType.EXCEPTION);
            }
        }
        /// <summary>
        /// Hands the caller's query text straight to gobjSqlLiteDB.ExecuteReaderSysMsg and returns
        /// its table, adding no exception handling of its own.
        /// </summary>
        public DataTable FetchAllSytemMessages(string lsQuery)
        {
            return clsBALCommon.gobjSqlLiteDB.ExecuteReaderSysMsg(lsQuery);
        }
        /// <summary>
        /// Same pass-through as FetchAllSytemMessages, but through gobjSqlLiteDB.ExecuteReader.
        /// </summary>
        public DataTable FetchTokenID(string lsQuery)
        {
            return clsBALCommon.gobjSqlLiteDB.ExecuteReader(lsQuery);
        }
        /// <summary>
        /// Builds the confirmation text for a switch response or a purchase, redeem, SWP or SIP
        /// response, and stores it with the response time on the shared object. ExchTcode 6002 and
        /// 6008 produce switch entry and cancellation texts that list the from and to schemes. Any
        /// other code goes through the purchase/redeem letter mapping. pStatus is inserted verbatim
        /// as the status phrase.
        /// </summary>
        public static void CreateMFDisplayExchMessage(RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure.OE_SWITCH_RESP lobjMFOEResp, string pStatus)
        {
            string strBuySell = string.Empty;
            string strPurType = string.Empty;
            string strDematTxnType = string.Empty;
            string strScheme = string.Empty;
            string AmountQty = string.Empty;
            string strChId = string.Empty;
            string strExchId = string.Empty;
            string strOrderNo = string.Empty;

            string strExchMess = string.Empty;
            try
            {
                // Operator users only get messages for the client held in
                // clsVariables.gstrClientId. For any other client the method returns before
                // writing, so SysMessage and Time keep their earlier values.
                if (((clsBALCommon.gobjclsLogin.UserType == clsBALCommon.gobjclsVariable.OPERATOR_SPEEDEX_USER) && (clsBALCommon.gobjclsFunction.getString(lobjMFOEResp.ClientId).Trim() != clsVariables.gstrClientId)))
                {
                    return;
                }
                if (lobjMFOEResp.ExchTcode == 6002)
                {
                    // The head text is added only when ErrorId is 0. With a non-zero ErrorId the
                    // message starts directly with " From Scheme: ", because the scheme and client
                    // parts are always appended.
                    if (lobjMFOEResp.IntRespHeader.ErrorId == 0)
                    {
                        strExchMess = "Switch Order Entry: " + clsBALCommon.gobjclsFunction.getString(lobjMFOEResp.IntRespHeader.ExcgId) + " " + pStatus + " Exch Order No: " + clsBALCommon.gobjclsFunction.getString(lobjMFOEResp.ExchOrderNum) + " and Order No: " + lobjMFOEResp.OrderNum.ToString() + " Units: " + lobjMFOEResp.Qty.ToString();
                    }
                    strExchMess = strExchMess + " From Scheme: " + clsBALCommon.gobjclsFunction.getString(lobjMFOEResp.FromSecurityId) + " To Scheme: " + clsBALCommon.gobjclsFunction.getString(lobjMFOEResp.ToSecurityId);
                    strExchMess = strExchMess + " For Client Id: " + clsBALCommon.gobjclsFunction.getString(lobjMFOEResp.ClientId);
                }
                else if (lobjMFOEResp.ExchTcode == 6008)
                {
                    // As in the 6002 branch, the head text needs ErrorId 0, while the scheme and
                    // client parts are always added.
                    if (lobjMFOEResp.IntRespHeader.ErrorId == 0)
                    {
                        strExchMess = "Switch Order Cancellation: " + clsBALCommon.gobjclsFunction.getString(lobjMFOEResp.IntRespHeader.ExcgId) + " " + pStatus + " Exch Order No: " + clsBALCommon.gobjclsFunction.getString(lobjMFOEResp.ExchOrderNum) + " and Order No: " + lobjMFOEResp.OrderNum.ToString() + " Units: " + lobjMFOEResp.Qty.ToString();
                    }
                    strExchMess = strExchMess + " From Scheme: " + clsBALCommon.gobjclsFunction.getString(lobjMFOEResp.FromSecurityId) + " To Scheme: " + clsBALCommon.gobjclsFunction.getString(lobjMFOEResp.ToSecurityId);
                    strExchMess = strExchMess + " For Client Id: " + clsBALCommon.gobjclsFunction.getString(lobjMFOEResp.ClientId);
                }
                else
                {
                    // Any PurchRedeem value other than P, R or W is labelled SIP. That includes
                    // "S", which the amount logic below treats like a purchase.
                    if (lobjMFOEResp.PurchRedeem.ToString().Trim() == "P")
                    {
                        strBuySell = "PURCHASE";
                    }
                    else if (lobjMFOEResp.PurchRedeem.ToString().Trim() == "R")
                    {
                        strBuySell = "REDEEM";
                    }
                    else if (lobjMFOEResp.PurchRedeem.ToString().Trim() == "W")
                    {
                        strBuySell = "SWP";
                    }
                    else
                    {
                        strBuySell = "SIP";
                    }
                    // Any PurchaseType other than "F" is shown as ADDITIONAL.
                    strPurType = (lobjMFOEResp.PurchaseType.ToString().Trim() == "F") ? "FRESH" : "ADDITIONAL";
                    strExchId = clsBALCommon.gobjclsFunction.getString(lobjMFOEResp.IntRespHeader.ExcgId);
                    // DpTxnMode values other than P, C or N leave strDematTxnType empty, so the
                    // text reads " THRU : " followed by nothing.
                    if (lobjMFOEResp.DpTxnMode.ToString().Trim() == "P")
                        strDematTxnType = "PHYSICAL";
                    else if (lobjMFOEResp.DpTxnMode.ToString().Trim() == "C")
                        strDematTxnType = "CDSL-DEMAT";
                    else if (lobjMFOEResp.DpTxnMode.ToString().Trim() == "N")
                        strDematTxnType = "NSDL-DEMAT";
                    // The scheme shown for these orders is the destination security, ToSecurityId.
                    strScheme = " in SCHEME:" + clsBALCommon.gobjclsFunction.getString(lobjMFOEResp.ToSecurityId);
                    // P and S show Amount. W shows Amount if it is non-zero, else Qty if that is
                    // non-zero, else nothing. R and every other value show Qty; for example, "R"
                    // with Qty 150 gives "Qty: 150".
                    if (lobjMFOEResp.PurchRedeem.ToString().Trim() == "P")
                    {
                        AmountQty = "Amount: " + lobjMFOEResp.Amount.ToString().Trim();
                    }
                    else if (lobjMFOEResp.PurchRedeem.ToString().Trim() == "S")
                    {
                        AmountQty = "Amount: " + lobjMFOEResp.Amount.ToString().Trim();
                    }
                    else if (lobjMFOEResp.PurchRedeem.ToString().Trim() == "W")
                    {
                        if (lobjMFOEResp.Amount != 0)
                            AmountQty = "Amount: " + lobjMFOEResp.Amount.ToString().Trim();
                        else if (lobjMFOEResp.Qty != 0)
                            AmountQty = "Qty: " + lobjMFOEResp.Qty.ToString().Trim();
                    }
                    else
                    {
                        AmountQty = "Qty: " + lobjMFOEResp.Qty.ToString().Trim();
                    }
                    // The client id is followed by the account code in parentheses.
                    strChId = " CLIENT : " + clsBALCommon.gobjclsFunction.getString(lobjMFOEResp.ClientId) + "(Code: " + clsBALCommon.gobjclsFunction.getString(lobjMFOEResp.Acccode) + ")";
                    // SIP and SWP get their own "Order Instruction" wording without purchase type.
                    // The rest show FRESH or ADDITIONAL and PURCHASE or REDEEM. All three put the
                    // exchange order number first and the internal OrderNum in parentheses.
                    if (strBuySell == "SIP")
                    {
                        strOrderNo = " SIP Order Instruction Exchange Order No: " + clsBALCommon.gobjclsFunction.getString(lobjMFOEResp.ExchOrderNum) + "(" + lobjMFOEResp.OrderNum.ToString() + ")";
                        strExchMess = "SIP Order Instruction " + pStatus + " Exch :  " + strExchId + " " + AmountQty + " " + strScheme + " THRU : " + strDematTxnType + " is confirmed for " + strChId + " " + strOrderNo;
                    }
                    else if (strBuySell == "SWP")
                    {
                        strOrderNo = " SWP Order Instruction Exchange Order No: " + clsBALCommon.gobjclsFunction.getString(lobjMFOEResp.ExchOrderNum) + "(" + lobjMFOEResp.OrderNum.ToString() + ")";
                        strExchMess = "SWP Order Instruction " + pStatus + " Exch :  " + strExchId + " " + AmountQty + " " + strScheme + " THRU : " + strDematTxnType + " is confirmed for " + strChId + " " + strOrderNo;
                    }
                    else
                    {
                        strOrderNo = " Exchange Order No: " + clsBALCommon.gobjclsFunction.getString(lobjMFOEResp.ExchOrderNum) + "(" + lobjMFOEResp.OrderNum.ToString() + ")";
                        strExchMess = pStatus + "  Exch : " + strExchId + " " + strPurType + " " + strBuySell + " " + AmountQty + " " + strScheme + " THRU : " + strDematTxnType + " is confirmed for " + strChId + " " + strOrderNo;
                    }
                }
                // Written even when no branch set a head text. The time is then converted exactly
                // as in ErrorMessageStringOld, with MinValue on a parse failure.
                clsBALCommon.gobjclsSystemMessages.SysMessage = strExchMess;
                DateTime lsSysTime = new DateTime();
                clsBALCommon.gobjclsSystemMessages.Time = Convert_To_Date(Convert.ToDouble(lobjMFOEResp.IntRespHeader.TimeStamp));
                DateTime.TryParse(clsBALCommon.gobjclsSystemMessages.Time, out lsSysTime);
                clsBALCommon.gobjclsSystemMessages.Time = lsSysTime.ToString(_timeStringFormat);
            }
            catch (Exception ex)
            {
                // Logged as Critical under LOGTWS. The shared values may be partly updated
                // depending on where the exception occurred.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LOGTWS, "clsSystemMessages", "CreateMFDisplayExchMessage", ex, string.Empty, clsConstantsEnums.EnumCriticality.Critical, clsConstantsEnums.EnumRespOutputColor.Red, string.Empty, clsConstantsEnums.EnumRequestType.EXCEPTION);
            }
        }
        /// <summary>
        /// Overload for OE_MF_REPLY with the same flow as the switch-response version. It differs
        /// in three ways: the switch codes produce only a short text and only when ErrorId is 0, no
        /// from/to schemes are listed, and the scheme comes from SecurityId.
        /// </summary>
        public static void CreateMFDisplayExchMessage(RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure.OE_MF_REPLY lobjMFOEResp, string pStatus)
        {
            string strBuySell = string.Empty;
            string strPurType = string.Empty;
            string strDematTxnType = string.Empty;
            string strScheme = string.Empty;
            string AmountQty = string.Empty;
            string strChId = string.Empty;
            string strExchId = string.Empty;
            string strOrderNo = string.Empty;

            string strExchMess = string.Empty;
            try
            {
                // Same operator filter as the other overload: for a different client the method
                // returns without touching the shared values.
                if (((clsBALCommon.gobjclsLogin.UserType == clsBALCommon.gobjclsVariable.OPERATOR_SPEEDEX_USER) && (clsBALCommon.gobjclsFunction.getString(lobjMFOEResp.ClientId).Trim() != clsVariables.gstrClientId)))
                {
                    return;
                }
                if (lobjMFOEResp.ExchTcode == 6002)
                {
                    // With a non-zero ErrorId on a switch code the message stays empty, and that
                    // empty string is still written to SysMessage below.
                    if (lobjMFOEResp.IntRespHeader.ErrorId == 0)
                    {
                        strExchMess = "Switch Order Entry : " + pStatus + " order no: " + lobjMFOEResp.OrderNum.ToString() + " Units: " + lobjMFOEResp.Qty.ToString();
                    }
                }
                else if (lobjMFOEResp.ExchTcode == 6008)
                {
                    if (lobjMFOEResp.IntRespHeader.ErrorId == 0)
                    {
                        strExchMess = "Switch Order Instruction : " + pStatus + " order no: " + lobjMFOEResp.OrderNum.ToString() + " Units: " + lobjMFOEResp.Qty.ToString();
                    }
                }
                else
                {
                    // Same letter mapping as the other overload: P, R and W are named, and
                    // everything else, including "S", becomes SIP.
                    if (lobjMFOEResp.PurchRedeem.ToString().Trim() == "P")
                    {
                        strBuySell = "PURCHASE";
                    }
                    else if (lobjMFOEResp.PurchRedeem.ToString().Trim() == "R")
                    {
                        strBuySell = "REDEEM";
                    }
                    else if (lobjMFOEResp.PurchRedeem.ToString().Trim() == "W")
                    {
                        strBuySell = "SWP";
                    }
                    else
                    {
                        strBuySell = "SIP";
                    }
                    strPurType = (lobjMFOEResp.PurchaseType.ToString().Trim() == "F") ? "FRESH" : "ADDITIONAL";
                    strExchId = clsBALCommon.gobjclsFunction.getString(lobjMFOEResp.IntRespHeader.ExcgId);
                    if (lobjMFOEResp.DpTxnMode.ToString().Trim() == "P")
                        strDematTxnType = "PHYSICAL";
                    else if (lobjMFOEResp.DpTxnMode.ToString().Trim() == "C")
                        strDematTxnType = "CDSL-DEMAT";
                    else if (lobjMFOEResp.DpTxnMode.ToString().Trim() == "N")
                        strDematTxnType = "NSDL-DEMAT";
                    // This reply type carries a single SecurityId, which is shown as the scheme.
                    strScheme = " in SCHEME:" + clsBALCommon.gobjclsFunction.getString(lobjMFOEResp.SecurityId);
                    // Same amount rules as above: P and S show Amount, W shows Amount then Qty,
                    // and the rest show Qty.
                    if (lobjMFOEResp.PurchRedeem.ToString().Trim() == "P")
                    {
                        AmountQty = "Amount: " + lobjMFOEResp.Amount.ToString().Trim();
                    }
                    else if (lobjMFOEResp.PurchRedeem.ToString().Trim() == "S")
                    {
                        AmountQty = "Amount: " + lobjMFOEResp.Amount.ToString().Trim();
                    }
                    else if (lobjMFOEResp.PurchRedeem.ToString().Trim() == "W")
                    {
                        if (lobjMFOEResp.Amount != 0)
                            AmountQty = "Amount: " + lobjMFOEResp.Amount.ToString().Trim();
                        else if (lobjMFOEResp.Qty != 0)
                            AmountQty = "Qty: " + lobjMFOEResp.Qty.ToString().Trim();
                    }
                    else
                    {
                        AmountQty = "Qty: " + lobjMFOEResp.Qty.ToString().Trim();
                    }
                    strChId = " CLIENT : " + clsBALCommon.gobjclsFunction.getString(lobjMFOEResp.ClientId) + "(Code: " + clsBALCommon.gobjclsFunction.getString(lobjMFOEResp.Acccode) + ")";
                    // SIP and SWP use instruction wording; the others include purchase type and
                    // direction.
                    if (strBuySell == "SIP")
                    {
                        strOrderNo = " SIP Order Instruction Exchange Order No: " + clsBALCommon.gobjclsFunction.getString(lobjMFOEResp.ExchOrderNum) + "(" + lobjMFOEResp.OrderNum.ToString() + ")";
                        strExchMess = "SIP Order Instruction " + pStatus + " Exch :  " + strExchId + " " + AmountQty + " " + strScheme + " THRU : " + strDematTxnType + " is confirmed for " + strChId + " " + strOrderNo;
                    }
                    else if (strBuySell == "SWP")
                    {
                        strOrderNo = " SWP Order Instruction Exchange Order No: " + clsBALCommon.gobjclsFunction.getString(lobjMFOEResp.ExchOrderNum) + "(" + lobjMFOEResp.OrderNum.ToString() + ")";
                        strExchMess = "SWP Order Instruction " + pStatus + " Exch :  " + strExchId + " " + AmountQty + " " + strScheme + " THRU : " + strDematTxnType + " is confirmed for " + strChId + " " + strOrderNo;
                    }
                    else
                    {
                        strOrderNo = " Exchange Order No: " + clsBALCommon.gobjclsFunction.getString(lobjMFOEResp.ExchOrderNum) + "(" + lobjMFOEResp.OrderNum.ToString() + ")";
                        strExchMess = pStatus + "  Exch : " + strExchId + " " + strPurType + " " + strBuySell + " " + AmountQty + " " + strScheme + " THRU : " + strDematTxnType + " is confirmed for " + strChId + " " + strOrderNo;
                    }
                }
                // The time handling below matches the other builders, including the MinValue
                // result when parsing fails.
                clsBALCommon.gobjclsSystemMessages.SysMessage = strExchMess;
                DateTime lsSysTime = new DateTime();
                clsBALCommon.gobjclsSystemMessages.Time = Convert_To_Date(Convert.ToDouble(lobjMFOEResp.IntRespHeader.TimeStamp));
                DateTime.TryParse(clsBALCommon.gobjclsSystemMessages.Time, out lsSysTime);
                clsBALCommon.gobjclsSystemMessages.Time = lsSysTime.ToString(_timeStringFormat);
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LOGTWS, "clsSystemMessages", "CreateMFDisplayExchMessage", ex, string.Empty, clsConstantsEnums.EnumCriticality.Critical, clsConstantsEnums.EnumRespOutputColor.Red, string.Empty, clsConstantsEnums.EnumRequestType.EXCEPTION);
            }
        }

        /// <summary>
        /// Builds the rejection text for a switch or mutual-fund order, stores it with the response
        /// time on the shared object and logs it under LOGMF. Switch codes append the exchange
        /// ReplyText as the reason. Other orders take the reason from ReplyText for BSE, use a
        /// fixed transit text for ErrorId 9999, or look it up in EXCH_REASON_MASTER with
        /// ERM_DRV_FLG 'M'.
        /// </summary>
        public static void CreateMFDisplayExchRejectionMessage(RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure.OE_SWITCH_REJ lobjExchRejResp, string pStatus)
        {
            string strBuySell = string.Empty;
            string strPurType = string.Empty;
            string strDematTxnType = string.Empty;
            string strScheme = string.Empty;
            string AmountQty = string.Empty;
            string strChId = string.Empty;
            string strExchId = string.Empty;
            string strOrderNo = string.Empty;
            string strErrorID = string.Empty;
            string strErrDesc = string.Empty;
            string strExchMess = string.Empty;

            try
            {
                // Same operator filter as the confirmation builders, but here the early return is
                // logged before leaving, and the shared values are not touched.
                if (clsBALCommon.gobjclsLogin.UserType == clsBALCommon.gobjclsVariable.OPERATOR_SPEEDEX_USER && clsBALCommon.gobjclsFunction.getString(lobjExchRejResp.ClientId).Trim() != clsVariables.gstrClientId)
                {
                    clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LOGMF, "clsSystemMessage : Inside if create mfd rejection messgae", " ");
                    return;
                }
                if (lobjExchRejResp.ExchTcode == 6002)
                {
                    // The head text requires a non-zero ErrorId, the opposite of the confirmation
                    // builder. Scheme, client and reason are always appended.
                    if (lobjExchRejResp.IntRespHeader.ErrorId != 0)
                    {
                        strExchMess = "Switch Order Entry: " + clsBALCommon.gobjclsFunction.getString(lobjExchRejResp.IntRespHeader.ExcgId) + " " + pStatus + " Exch Order No: " + clsBALCommon.gobjclsFunction.getString(lobjExchRejResp.ExchOrderNum) + " and Order No: " + lobjExchRejResp.OrderNum.ToString() + " Units: " + lobjExchRejResp.Qty.ToString();
                    }
                    strExchMess = strExchMess + " From Scheme: " + clsBALCommon.gobjclsFunction.getString(lobjExchRejResp.FromSecurityId) + " To Scheme: " + clsBALCommon.gobjclsFunction.getString(lobjExchRejResp.ToSecurityId);
                    strExchMess = strExchMess + " For Client Id: " + clsBALCommon.gobjclsFunction.getString(lobjExchRejResp.ClientId);
                    strExchMess = strExchMess + " Reason: " + clsBALCommon.gobjclsFunction.getString(lobjExchRejResp.ReplyText);
                }
                else if (lobjExchRejResp.ExchTcode == 6008)
                {
                    if (lobjExchRejResp.IntRespHeader.ErrorId != 0)
                    {
                        strExchMess = "Switch Order Cancellation: " + clsBALCommon.gobjclsFunction.getString(lobjExchRejResp.IntRespHeader.ExcgId) + " " + pStatus + " Exch Order No: " + clsBALCommon.gobjclsFunction.getString(lobjExchRejResp.ExchOrderNum) + " and Order No: " + lobjExchRejResp.OrderNum.ToString() + " Units: " + lobjExchRejResp.Qty.ToString();
                    }
                    strExchMess = strExchMess + " From Scheme: " + clsBALCommon.gobjclsFunction.getString(lobjExchRejResp.FromSecurityId) + " To Scheme: " + clsBALCommon.gobjclsFunction.getString(lobjExchRejResp.ToSecurityId);
                    strExchMess = strExchMess + " For Client Id: " + clsBALCommon.gobjclsFunction.getString(lobjExchRejResp.ClientId);
                    strExchMess = strExchMess + " Reason: " + clsBALCommon.gobjclsFunction.getString(lobjExchRejResp.ReplyText);
                }
                else
                {
                    // Direction comes from BuyOrSell here rather than PurchRedeem, with the same
                    // mapping: P, R and W are named, and everything else becomes SIP.
                    if (lobjExchRejResp.BuyOrSell.ToString().Trim() == "P")
                    {
                        strBuySell = "PURCHASE";
                    }
                    else if (lobjExchRejResp.BuyOrSell.ToString().Trim() == "R")
                    {
                        strBuySell = "REDEEM";
                    }
                    else if (lobjExchRejResp.BuyOrSell.ToString().Trim() == "W")
                    {
                        strBuySell = "SWP";
                    }
                    else
                    {
                        strBuySell = "SIP";
                    }
                    strPurType = (lobjExchRejResp.PurchaseType.ToString().Trim() == "F") ? "FRESH" : "ADDITIONAL";
                    strExchId = clsBALCommon.gobjclsFunction.getString(lobjExchRejResp.IntRespHeader.ExcgId);
                    // The demat mode is read from DpTxnType, and unknown letters leave it empty as
                    // in the confirmation builders.
                    if (lobjExchRejResp.DpTxnType.ToString().Trim() == "P")
                        strDematTxnType = "PHYSICAL";
                    else if (lobjExchRejResp.DpTxnType.ToString().Trim() == "C")
                        strDematTxnType = "CDSL-DEMAT";
                    else if (lobjExchRejResp.DpTxnType.ToString().Trim() == "N")
                        strDematTxnType = "NSDL-DEMAT";
                    // The scheme shown is the destination security, ToSecurityId.
                    strScheme = " in SCHEME:" + clsBALCommon.gobjclsFunction.getString(lobjExchRejResp.ToSecurityId);
                    // Same amount rules as the confirmation builders: P and S show Amount, W falls
                    // back from Amount to Qty, and the rest show Qty.
                    if (lobjExchRejResp.BuyOrSell.ToString().Trim() == "P")
                    {
                        AmountQty = "Amount: " + lobjExchRejResp.Amount.ToString().Trim();
                    }
                    else if (lobjExchRejResp.BuyOrSell.ToString().Trim() == "S")
                    {
                        AmountQty = "Amount: " + lobjExchRejResp.Amount.ToString().Trim();
                    }
                    else if (lobjExchRejResp.BuyOrSell.ToString().Trim() == "W")
                    {
                        if (lobjExchRejResp.Amount != 0)
                            AmountQty = "Amount: " + lobjExchRejResp.Amount.ToString().Trim();
                        else if (lobjExchRejResp.Qty != 0)
                            AmountQty = "Qty: " + lobjExchRejResp.Qty.ToString().Trim();
                    }
                    else
                    {
                        AmountQty = "Qty: " + lobjExchRejResp.Qty.ToString().Trim();
                    }
                    // Modification or cancellation rejections quote the exchange order number,
                    // with the internal number in parentheses. Other rejections quote only the
                    // internal OrderNum. The test is a case-sensitive substring match on pStatus.
                    if (pStatus.Contains("Modification") || pStatus.Contains("Cancellation"))
                    {
                        if (strBuySell == "SIP")
                        {
                            strOrderNo = "SIP Order Instruction Exchange Order No: " + clsBALCommon.gobjclsFunction.getString(lobjExchRejResp.ExchOrderNum) + "(" + lobjExchRejResp.OrderNum.ToString() + ")";
                        }
                        if (strBuySell == "SWP")
                        {
                            strOrderNo = "SWP Order Instruction Exchange Order No: " + clsBALCommon.gobjclsFunction.getString(lobjExchRejResp.ExchOrderNum) + "(" + lobjExchRejResp.OrderNum.ToString() + ")";
                        }
                        else
                        {
                            strOrderNo = " Exchange Order No: " + clsBALCommon.gobjclsFunction.getString(lobjExchRejResp.ExchOrderNum) + "(" + lobjExchRejResp.OrderNum.ToString() + ")";
                        }
                    }
                    else
                    {
                        if (strBuySell == "SIP")
                        {
                            strOrderNo = "SIP Order Instruction Internal Order No: " + lobjExchRejResp.OrderNum.ToString();
                        }
                        if (strBuySell == "SWP")
                        {
                            strOrderNo = "SWP Order Instruction Internal Order No: " + lobjExchRejResp.OrderNum.ToString();
                        }
                        else
                        {
                            strOrderNo = "Internal Order No: " + lobjExchRejResp.OrderNum.ToString();
                        }
                    }

                    // The reason source is checked in order. BSE always uses ReplyText, so a BSE
                    // rejection with ErrorId 9999 still shows ReplyText. Otherwise ErrorId 9999
                    // gives the transit text with no reason part, and any other ErrorId is looked
                    // up in the reason table.
                    if (strBuySell == "SIP")
                    {
                        strErrDesc = string.Empty;
                        if ((strExchId.Trim() == "BSE"))
                        {
                            strExchMess = "SIP Order Instruction " + pStatus + "  Exch : " + strExchId + " " + AmountQty + " " + strScheme + " THRU : " + strDematTxnType + " for " + strChId + " " + strOrderNo + " Reason : " + clsBALCommon.gobjclsFunction.getString(lobjExchRejResp.ReplyText);
                        }
                        else if (lobjExchRejResp.IntRespHeader.ErrorId.ToString().Trim() == "9999")
                        {
                            strExchMess = "SIP Order Instruction Exch Transit Order Rejected Confirmation: Exch : " + strExchId + " " + AmountQty + " " + strScheme + " THRU : " + strDematTxnType + " for " + strChId + " " + strOrderNo;
                        }
                        else
                        {
                            // Single quotes in the exchange id are doubled so it stays inside the
                            // SQL literal. If no row comes back, strErrDesc stays empty and the
                            // message ends with " Reason : ".
                            strErrorID = "select ERM_REASON_CODE, ERM_REASON_DESCRIPTION from EXCH_REASON_MASTER where ERM_REASON_CODE = '" + lobjExchRejResp.IntRespHeader.ErrorId.ToString() + "' and  ERM_EXM_EXCH_ID = '" + strExchId.Replace("'", "''") + "' and ERM_DRV_FLG = 'M'";
                            DataTable dtMF1;
                            // The lookup goes through gobjclsFunction.ExecuteReader, not the
                            // CommonDatabaseQueryMasters call used in ErrorMessageStringOld.
                            dtMF1 = clsBALCommon.gobjclsFunction.ExecuteReader(strErrorID);
                            if (dtMF1 != null && dtMF1.Rows.Count > 0)
                            {
                                strErrDesc = dtMF1.Rows[0]["ERM_REASON_DESCRIPTION"].ToString();
                            }
                            strExchMess = "SIP Order Instruction " + pStatus + "  Exch : " + strExchId + " " + AmountQty + " " + strScheme + " THRU : " + strDematTxnType + " for " + strChId + " " + strOrderNo + " Reason : " + strErrDesc;
                        }
                    }
                    else if (strBuySell == "SWP")
                    {
                        strErrDesc = string.Empty;
                        // Same three-way reason choice as the SIP branch: BSE reply text, then the
                        // transit text for 9999, then the table lookup.
                        if ((strExchId.Trim() == "BSE"))
                        {
                            strExchMess = "SWP Order Instruction " + pStatus + "  Exch : " + strExchId + " " + AmountQty + " " + strScheme + " THRU : " + strDematTxnType + " for " + strChId + " " + strOrderNo + " Reason : " + clsBALCommon.gobjclsFunction.getString(lobjExchRejResp.ReplyText);
                        }
                        else if (lobjExchRejResp.IntRespHeader.ErrorId.ToString().Trim() == "9999")
                        {
                            strExchMess = "SWP Order Instruction Exch Transit Order Rejected Confirmation: Exch : " + strExchId + " " + AmountQty + " " + strScheme + " THRU : " + strDematTxnType + " for " + strChId + " " + strOrderNo;
                        }
                        else
                        {
                            // Same lookup as the SIP branch with flag 'M'; a missing row leaves
                            // the reason empty.
                            strErrorID = "select ERM_REASON_CODE,ERM_REASON_DESCRIPTION from EXCH_REASON_MASTER where ERM_REASON_CODE = '" + lobjExchRejResp.IntRespHeader.ErrorId.ToString() + "' and  ERM_EXM_EXCH_ID = '" + strExchId.Replace("'", "''") + "' and ERM_DRV_FLG = 'M'";
                            DataTable dtMF1;
                            dtMF1 = clsBALCommon.gobjclsFunction.ExecuteReader(strErrorID);
                            if (dtMF1 != null && dtMF1.Rows.Count > 0)
                            {
                                strErrDesc = dtMF1.Rows[0]["ERM_REASON_DESCRIPTION"].ToString();
                            }
                            strExchMess = "SWP Order Instruction " + pStatus + "  Exch : " + strExchId + " " + AmountQty + " " + strScheme + " THRU : " + strDematTxnType + " for " + strChId + " " + strOrderNo + " Reason : " + strErrDesc;
                        }
                    }
                    else
                    {
                        strErrDesc = string.Empty;
                        // Direction and purchase type are shown for these rejections, and the
                        // reason is chosen in the same order as for SIP and SWP.
                        if ((strExchId.Trim() == "BSE"))
                        {
                            strExchMess = pStatus + "  Exch : " + strExchId + " " + strPurType + " " + strBuySell + " " + AmountQty + " " + strScheme + " THRU : " + strDematTxnType + " for " + strChId + " " + strOrderNo + " Reason : " + clsBALCommon.gobjclsFunction.getString(lobjExchRejResp.ReplyText);
                        }
                        else if (lobjExchRejResp.IntRespHeader.ErrorId.ToString().Trim() == "9999")
                        {
                            strExchMess = " Exch Transit Order Rejected Confirmation:  Exch : " + strExchId + " " + strPurType + " " + strBuySell + " " + AmountQty + " " + strScheme + " THRU : " + strDematTxnType + " for " + strChId + " " + strOrderNo;
                        }
                        else
                        {
                            // Same 'M' flag lookup; only the first row's description is used.
                            strErrorID = "select ERM_REASON_CODE,ERM_REASON_DESCRIPTION from EXCH_REASON_MASTER where ERM_REASON_CODE = '" + lobjExchRejResp.IntRespHeader.ErrorId.ToString() + "' and  ERM_EXM_EXCH_ID = '" + strExchId.Replace("'", "''") + "' and ERM_DRV_FLG = 'M'";
                            DataTable dtMF1;
                            dtMF1 = clsBALCommon.gobjclsFunction.ExecuteReader(strErrorID);
                            if (dtMF1 != null && dtMF1.Rows.Count > 0)
                            {
                                strErrDesc = dtMF1.Rows[0]["ERM_REASON_DESCRIPTION"].ToString();
                            }
                            strExchMess = pStatus + "  Exch : " + strExchId + " " + strPurType + " " + strBuySell + " " + AmountQty + " " + strScheme + " THRU : " + strDematTxnType + " for " + strChId + " " + strOrderNo + " Reason : " + strErrDesc;
                        }
                    }

                }
                // The text is logged after it is stored, so the log line matches what the shared
                // object holds before the time is set.
                clsBALCommon.gobjclsSystemMessages.SysMessage = strExchMess;
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LOGMF, "clsSystemMessage : Insidereate mfd rejection messgae", strExchMess);
                DateTime lsSysTime = new DateTime();
                // Same timestamp conversion as the other builders; an unparsable result leaves
                // Time as the minimum date in _timeStringFormat.
                clsBALCommon.gobjclsSystemMessages.Time = Convert_To_Date(Convert.ToDouble(lobjExchRejResp.IntRespHeader.TimeStamp));
                DateTime.TryParse(clsBALCommon.gobjclsSystemMessages.Time, out lsSysTime);
                clsBALCommon.gobjclsSystemMessages.Time = lsSysTime.ToString(_timeStringFormat);
            }
            catch (Exception ex)
            {
                // Logged as Critical under LOGTWS, even though the normal path of this method logs
                // to LOGMF.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LOGTWS, "clsSystemMessages", "CreateMFDisplayExchRejectionMessage", ex, string.Empty, clsConstantsEnums.EnumCriticality.Critical, clsConstantsEnums.EnumRespOutputColor.Red, string.Empty, clsConstantsEnums.EnumRequestType.EXCEPTION);
            }
        }
    }
}
