/*
 * Turns mutual fund order responses and bracket or cover order responses into one-line system
 * messages with a display time. None of these builders return the text. Each one writes SysMessage
 * and Time on the shared clsBALCommon.gobjclsSystemMessages object, so a caller has to read those
 * values before the next builder call overwrites them. The two static mutual fund methods build
 * the text from the response fields, and the rejection path can look up a reason in
 * EXCH_REASON_MASTER. ATMarginPlusOrder decodes a raw byte buffer into one of two response layouts
 * chosen by clsVariables.oldORS, sends a summary line, then produces and passes on one message per
 * bracket leg. Failures are logged through LogInformation and not rethrown.
 */
using RaldeVia.DrataVex.BcastLib;
using RaldeVia.BRAVERELComponentLayer.InteractiveLib;
using RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure;
using System;
using System.CodeDom;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure;

namespace RaldeVia.MiraVex
{
    #region System Message BLL
    public partial class clsSystemMessages
    {
        /// <summary>
        /// Output message for Mutual Fund.
        /// </summary>
        /// <param name="lobjExchRejResp"></param>
        /// <param name="pStatus"></param>
        public static void CreateMFDisplayExchRejectionMessage(OE_MF_REJ lobjExchRejResp, string pStatus)
        {
            // Every piece starts as an empty string, so a piece that no branch assigns still joins
            // into the final text as nothing. For example, dpCode stays empty when DpTxnMode is
            // not P, C or N.
            string purchaseRedemption = string.Empty, purchaseType = string.Empty, mode = string.Empty, dpCode = string.Empty, amtQty = string.Empty, securityId = string.Empty, orderNumber = string.Empty,memberPro=string.Empty,msgTxt=string.Empty,excgId=string.Empty, sipExchDesc=string.Empty;
            DateTime logDate = default(DateTime);

            try
            {
                // An OPERATOR_SPEEDEX_USER login only gets messages for the client id in
                // clsVariables.gstrClientId. For any other client the method returns before
                // touching the shared object, so SysMessage and Time keep whatever the previous
                // call left there.
                if (clsBALCommon.gobjclsLogin.UserType == clsBALCommon.gobjclsVariable.OPERATOR_SPEEDEX_USER && clsBALCommon.gobjclsFunction.getString(lobjExchRejResp.ClientId).Trim() != clsVariables.gstrClientId)
                {
                    return;
                }

                // Switch order confirmations and rejections get a short fixed text and skip all
                // the purchase and redeem formatting below. Text is built only when ErrorId is 0.
                // Any other ErrorId leaves msgTxt empty, and an empty SysMessage is then stored
                // with a fresh Time.
                if (lobjExchRejResp.ExchTcode == (short)clsConstantsEnums.EnumTransCode.SWITCH_ORDER_CONFIRMATION)
                {
                    if (lobjExchRejResp.IntRespHeader.ErrorId == 0)
                    {
                        msgTxt = "Switch Order Entry : " + pStatus + " order no: " + lobjExchRejResp.OrderNum.ToString() + " Units: " + lobjExchRejResp.Qty.ToString();
                    }
                }
                else if (lobjExchRejResp.ExchTcode == (short)clsConstantsEnums.EnumTransCode.SWITCH_ORDER_REJECTION)
                {
                    if (lobjExchRejResp.IntRespHeader.ErrorId == 0)
                    {
                        msgTxt = "Switch Order Rejection : " + pStatus + " order no: " + lobjExchRejResp.OrderNum.ToString() + " Units: " + lobjExchRejResp.Qty.ToString();
                    }
                }
                else
                {
                    // Maps PurchRedeem as follows: P becomes PURCHASE, R becomes REDEEM and W
                    // becomes SWP. Every other value, including S, falls through to SIP, and that
                    // label later picks the SIP message wording.
                    if (lobjExchRejResp.PurchRedeem.ToString().Trim() == "P")
                        purchaseRedemption = "PURCHASE";
                    else if (lobjExchRejResp.PurchRedeem.ToString().Trim() == "R")
                        purchaseRedemption = "REDEEM";
                    else if (lobjExchRejResp.PurchRedeem.ToString().Trim() == "W")
                        purchaseRedemption = "SWP";
                    else
                        purchaseRedemption = "SIP";
                    // Any PurchaseType other than F is labelled ADDITIONAL. This includes a blank
                    // value.
                    purchaseType = lobjExchRejResp.PurchaseType.ToString().Trim() == "F" ? "FRESH" : "ADDITIONAL";
                    // The exchange id is kept because it later decides where the rejection reason
                    // comes from. It is also printed after "Exch :" in every message.
                    excgId = clsBALCommon.gobjclsFunction.getString(lobjExchRejResp.IntRespHeader.ExcgId);
                    if (lobjExchRejResp.DpTxnMode.ToString().Trim() == "P")
                        dpCode = "PHYSICAL";
                    else if (lobjExchRejResp.DpTxnMode.ToString().Trim() == "C")
                        dpCode = "CDSL-DEMAT";
                    else if (lobjExchRejResp.DpTxnMode.ToString().Trim() == "N")
                        dpCode = "NSDL-DEMAT";
                    // The leading space and the label are baked in here, so the joins below add
                    // only one extra space before the scheme.
                    securityId = " in SCHEME:" + clsBALCommon.gobjclsFunction.getString(lobjExchRejResp.SecurityId);
                    // P and S show the amount. W shows the amount when it is non-zero, otherwise
                    // the quantity, and leaves amtQty empty when both are zero. R and anything
                    // else show the quantity. For example, W with Amount 0 and Qty 50 gives "Qty:
                    // 50".
                    if (lobjExchRejResp.PurchRedeem.ToString().Trim() == "P" || lobjExchRejResp.PurchRedeem.ToString().Trim()== "S")
                    {
                        amtQty = "Amount: " + lobjExchRejResp.Amount.ToString().Trim();
                    }
                    else if(lobjExchRejResp.PurchRedeem.ToString().Trim() == "W")
                    {
                        if(lobjExchRejResp.Amount!= 0)
                            amtQty = "Amount: " + lobjExchRejResp.Amount.ToString().Trim();
                        else if(lobjExchRejResp.Qty != 0)
                            amtQty = "Qty: " + lobjExchRejResp.Qty.ToString().Trim();
                    }
                    else
                    {
                        amtQty = "Qty: " + lobjExchRejResp.Qty.ToString().Trim();
                    }
                    // The status text is matched by case-sensitive substring. Modification and
                    // cancellation responses show the exchange order number followed by the
                    // internal number in brackets. Every other status shows only the internal
                    // number. For example, ExchOrderNum X1 with OrderNum 42 gives "Exchange Order
                    // No: X1(42)".
                    if (pStatus.Contains("Modification") || pStatus.Contains("Cancellation"))
                    {
                        if (purchaseRedemption == "SIP")
                        {
                            orderNumber = "SIP Order Instruction Exchange Order No: " + clsBALCommon.gobjclsFunction.getString(lobjExchRejResp.ExchOrderNum) + "(" + lobjExchRejResp.OrderNum.ToString() + ")";
                        }
                        else if(purchaseRedemption == "SWP")
                        {
                            orderNumber = "SWP Order Instruction Exchange Order No: " + clsBALCommon.gobjclsFunction.getString(lobjExchRejResp.ExchOrderNum) + "(" + lobjExchRejResp.OrderNum.ToString() + ")";
                        }
                        else
                        {
                            orderNumber = " Exchange Order No: " + clsBALCommon.gobjclsFunction.getString(lobjExchRejResp.ExchOrderNum) + "(" + lobjExchRejResp.OrderNum.ToString() + ")";
                        }
                    }
                    else
                    {
                        if (purchaseRedemption == "SIP")
                        {
                            orderNumber = "SIP Order Instruction Internal Order No: " + lobjExchRejResp.OrderNum.ToString();
                        }
                        else if (purchaseRedemption == "SWP")
                        {
                            orderNumber = "SWP Order Instruction Internal Order No: " + lobjExchRejResp.OrderNum.ToString();
                        }
                        else
                        {
                            orderNumber = "Internal Order No: " + lobjExchRejResp.OrderNum.ToString();
                        }
                    }

                    // There are three reason sources, checked in this order. Exchange id BSE uses
                    // the response's ReplyText. Error id 9999 uses transit rejection wording with
                    // no reason. Anything else looks up a description by error id and exchange.
                    // Because BSE is tested first, a BSE response with error 9999 still shows
                    // ReplyText.
                    if (purchaseRedemption == "SIP")
                    {
                        // The description is cleared before the lookup. If the query finds no row,
                        // the message ends with "Reason : " and nothing after it.
                        sipExchDesc = string.Empty;
                        if (excgId.Trim() == "BSE")
                        {
                            msgTxt = "SIP Order Instruction " + pStatus + "  Exch : " + excgId  + " " + amtQty + " " + securityId + " THRU : " + dpCode + " for " + memberPro + " " + orderNumber + " Reason : " + clsBALCommon.gobjclsFunction.getString(lobjExchRejResp.ReplyText);
                        }
                        else if (lobjExchRejResp.IntRespHeader.ErrorId.ToString().Trim() == "9999")
                        {
                            msgTxt = "SIP Order Instruction Exch Transit Order Rejected Confirmation: Exch : " + excgId + " " + amtQty + " " + securityId + " THRU : " + dpCode + " for " + memberPro + " " + orderNumber;
                        }
                        else
                        {
                            // The numeric ErrorId goes in through ToString. The exchange id passes
                            // through EscapeSqlLiteral so a quote inside it stays within the
                            // literal. Only rows with ERM_DRV_FLG M are matched.
                            string slqDesQuery = "select ERM_REASON_CODE,ERM_REASON_DESCRIPTION from EXCH_REASON_MASTER where ERM_REASON_CODE = '"
                            + lobjExchRejResp.IntRespHeader.ErrorId.ToString() + "' and  ERM_EXM_EXCH_ID = '"
                            + EscapeSqlLiteral(clsBALCommon.gobjclsFunction.getString(lobjExchRejResp.IntRespHeader.ExcgId)) + "' and ERM_DRV_FLG = 'M'";
                            // Only the first row's description is used. A null or empty table
                            // leaves the reason blank and does not raise an error.
                            System.Data.DataTable dt = clsBALCommon.gobjclsFunction.ExecuteReader(slqDesQuery);
                            if (dt != null && dt.Rows.Count > 0)
                            {
                                sipExchDesc = dt.Rows[0]["ERM_REASON_DESCRIPTION"].ToString();
                            }
                            msgTxt = "SIP Order Instruction " + pStatus + "  Exch : " + excgId + " " + amtQty + " " + securityId + " THRU : " + dpCode + " for " + memberPro + " " + orderNumber + " Reason : " + sipExchDesc;
                        }
                    }
                    else if(purchaseRedemption == "SWP")
                    {
                        // The SWP branch follows the SIP branch step for step and differs only in
                        // the "SWP Order Instruction" prefix.
                        sipExchDesc = string.Empty;
                        if (excgId.Trim() == "BSE")
                        {
                            msgTxt = "SWP Order Instruction " + pStatus + "  Exch : " + excgId  + " " + amtQty + " " + securityId + " THRU : " + dpCode + " for " + memberPro + " " + orderNumber + " Reason : " + clsBALCommon.gobjclsFunction.getString(lobjExchRejResp.ReplyText);
                        }
                        else if (lobjExchRejResp.IntRespHeader.ErrorId.ToString().Trim() == "9999")
                        {
                            msgTxt = "SWP Order Instruction Exch Transit Order Rejected Confirmation: Exch : " + excgId + " " + amtQty + " " + securityId + " THRU : " + dpCode + " for " + memberPro + " " + orderNumber;
                        }
                        else
                        {
                            // This uses the same reason lookup as the SIP branch: error code,
                            // escaped exchange id and flag M, with the first row only.
                            string slqDesQuery = "select ERM_REASON_CODE,ERM_REASON_DESCRIPTION from EXCH_REASON_MASTER where ERM_REASON_CODE = '"
                            + lobjExchRejResp.IntRespHeader.ErrorId.ToString() + "' and  ERM_EXM_EXCH_ID = '"
                            + EscapeSqlLiteral(clsBALCommon.gobjclsFunction.getString(lobjExchRejResp.IntRespHeader.ExcgId)) + "' and ERM_DRV_FLG = 'M'";
                            System.Data.DataTable dt = clsBALCommon.gobjclsFunction.ExecuteReader(slqDesQuery);
                            if (dt != null && dt.Rows.Count > 0)
                            {
                                sipExchDesc = dt.Rows[0]["ERM_REASON_DESCRIPTION"].ToString();
                            }
                            msgTxt = "SWP Order Instruction " + pStatus + "  Exch : " + excgId + " " + amtQty + " " + securityId + " THRU : " + dpCode + " for " + memberPro + " " + orderNumber + " Reason : " + sipExchDesc;
                        }
                    }
                    else
                    {
                        // Plain purchase and redeem messages start with pStatus and include both
                        // the FRESH or ADDITIONAL word and the purchase or redeem word, which SIP
                        // and SWP leave out.
                        sipExchDesc = string.Empty;
                        if (excgId.Trim() == "BSE")
                        {
                            msgTxt = pStatus + "  Exch : " + excgId  + " " + purchaseType + " " + purchaseRedemption + " " + amtQty + " " + securityId + " THRU : " + dpCode + " for " + memberPro + " " + orderNumber + " Reason : " + clsBALCommon.gobjclsFunction.getString(lobjExchRejResp.ReplyText);
                        }
                        else if (lobjExchRejResp.IntRespHeader.ErrorId.ToString().Trim() == "9999")
                        {
                            // This text begins with a space and carries no reason, because the
                            // transit case skips the lookup.
                            msgTxt = " Exch Transit Order Rejected Confirmation:  Exch : " + excgId + " " + purchaseType + " " + purchaseRedemption + " " + amtQty + " " + securityId + " THRU : " + dpCode + " for " + memberPro + " " + orderNumber;
                        }
                        else
                        {
                            // This is the same lookup as in the SIP and SWP branches. If the query
                            // fails, the exception goes to the catch below, after the other pieces
                            // are built but before anything is stored.
                            string slqDesQuery = "select ERM_REASON_CODE,ERM_REASON_DESCRIPTION from EXCH_REASON_MASTER where ERM_REASON_CODE = '"
                            + lobjExchRejResp.IntRespHeader.ErrorId.ToString() + "' and  ERM_EXM_EXCH_ID = '"
                            + EscapeSqlLiteral(clsBALCommon.gobjclsFunction.getString(lobjExchRejResp.IntRespHeader.ExcgId)) + "' and ERM_DRV_FLG = 'M'";
                            System.Data.DataTable dt = clsBALCommon.gobjclsFunction.ExecuteReader(slqDesQuery);
                            if (dt != null && dt.Rows.Count > 0)
                            {
                                sipExchDesc = dt.Rows[0]["ERM_REASON_DESCRIPTION"].ToString();
                            }
                            msgTxt = pStatus + "  Exch : " + excgId + " " + purchaseType + " " + purchaseRedemption + " " + amtQty + " " + securityId + " THRU : " + dpCode + " for " + memberPro + " " + orderNumber + " Reason : " + sipExchDesc;
                        }
                    }
                }

                // The result is left in the shared object for the caller to read instead of being
                // returned. The text is stored before the time work below, so a failure in that
                // work leaves new text paired with the old Time.
                clsBALCommon.gobjclsSystemMessages.SysMessage = msgTxt;
                logDate = new DateTime();
                clsBALCommon.gobjclsSystemMessages.Time = Convert_To_Date(Convert.ToDouble(lobjExchRejResp.IntRespHeader.TimeStamp));
                // If parsing fails, TryParse sets logDate to the default DateTime, and that
                // default value is what gets formatted into Time.
                DateTime.TryParse(clsBALCommon.gobjclsSystemMessages.Time, out logDate);
                clsBALCommon.gobjclsSystemMessages.Time = logDate.ToString(_timeStringFormat);
            }
            catch (Exception ex)
            {
                // Errors are logged as Critical with a red output colour and swallowed. The caller
                // gets no signal, and the shared object may hold a mix of new and old values.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LOGTWS, "clsSystemMessages", "CreateMFDisplayExchRejectionMessage", ex, "", clsConstantsEnums.EnumCriticality.Critical, clsConstantsEnums.EnumRespOutputColor.Red, "", clsConstantsEnums.EnumRequestType.EXCEPTION);
            }
        }
        
        /// <summary>
        /// Output message for Mutual Fund.
        /// </summary>
        /// <param name="lobjInternalResp"></param>
        /// <param name="pStatus"></param>
        public static void CreateMFDisplayInternalMessage(OE_MF_REPLY lobjInternalResp, string pStatus)
        {
            // Like the rejection builder, every piece starts empty so an unassigned part drops out
            // of the joined text.
            string purchaseRedemption = string.Empty, purchaseType = string.Empty, mode = string.Empty, dpCode = string.Empty, amtQty = string.Empty, securityId = string.Empty, orderNumber =string.Empty,memberPro=string.Empty,msgTxt = string.Empty,excgId=string.Empty;

            try
            {
                // This is the same operator filter as the rejection builder. Responses for another
                // client leave the shared message and time untouched.
                if (clsBALCommon.gobjclsLogin.UserType == clsBALCommon.gobjclsVariable.OPERATOR_SPEEDEX_USER && clsBALCommon.gobjclsFunction.getString(lobjInternalResp.ClientId).Trim() != clsVariables.gstrClientId)
                {
                    return;
                }
                // The code mapping matches the rejection builder: P, R and W map to PURCHASE,
                // REDEEM and SWP, and anything else is treated as SIP.
                if (lobjInternalResp.PurchRedeem.ToString().Trim() == "P")
                    purchaseRedemption = "PURCHASE";
                else if (lobjInternalResp.PurchRedeem.ToString().Trim() == "R")
                    purchaseRedemption = "REDEEM";
                else if (lobjInternalResp.PurchRedeem.ToString().Trim() == "W")
                    purchaseRedemption = "SWP";
                else
                    purchaseRedemption = "SIP";
                purchaseType = lobjInternalResp.PurchaseType.ToString().Trim() == "F" ? "FRESH" : "ADDITIONAL";
                excgId = clsBALCommon.gobjclsFunction.getString(lobjInternalResp.IntRespHeader.ExcgId);
                // An unknown DpTxnMode leaves dpCode empty, so the message reads "THRU :" followed
                // directly by the next part.
                if (lobjInternalResp.DpTxnMode.ToString().Trim() == "P")
                    dpCode = "PHYSICAL";
                else if (lobjInternalResp.DpTxnMode.ToString().Trim() == "C")
                    dpCode = "CDSL-DEMAT";
                else if (lobjInternalResp.DpTxnMode.ToString().Trim() == "N")
                    dpCode = "NSDL-DEMAT";
                securityId = " in SCHEME:" + clsBALCommon.gobjclsFunction.getString(lobjInternalResp.SecurityId);
                // This uses the same amount-or-quantity choice as the rejection builder. W shows a
                // non-zero amount, else a non-zero quantity, else nothing.
                if (lobjInternalResp.PurchRedeem.ToString().Trim() == "P" || lobjInternalResp.PurchRedeem.ToString().Trim() == "S")
                {
                    amtQty = "Amount: " + lobjInternalResp.Amount.ToString().Trim();
                }
                else if (lobjInternalResp.PurchRedeem.ToString().Trim() == "W")
                {
                    if (lobjInternalResp.Amount != 0)
                        amtQty = "Amount: " + lobjInternalResp.Amount.ToString().Trim();
                    else if (lobjInternalResp.Qty != 0)
                        amtQty = "Qty: " + lobjInternalResp.Qty.ToString().Trim();
                }
                else
                {
                    amtQty = "Qty: " + lobjInternalResp.Qty.ToString().Trim();
                }

                // Client and account code are shown together. For example, ClientId C1 with
                // Acccode A9 gives " CLIENT : C1(Code: A9)".
                memberPro = " CLIENT : " + clsBALCommon.gobjclsFunction.getString(lobjInternalResp.ClientId) + "(Code: " + clsBALCommon.gobjclsFunction.getString(lobjInternalResp.Acccode) + ")";
                
                // Internal confirmations always show the internal order number in brackets and the
                // "is confirmed for" wording. They use no exchange-based reason, no database
                // lookup and no check on pStatus.
                if (purchaseRedemption == "SIP")
                {
                    orderNumber = " SIP Order Instruction Internal Order No: (" + lobjInternalResp.OrderNum.ToString() + ")";
                    msgTxt = "SIP ORDER INSTRUCTION " + pStatus + " Exch : " + excgId + " " + amtQty + " " + securityId + " THRU : " + dpCode + " is confirmed for " + memberPro + " " + orderNumber;
                }
                else if(purchaseRedemption == "SWP")
                {
                    orderNumber = " SWP Order Instruction Internal Order No: (" + lobjInternalResp.OrderNum.ToString() + ")";
                    msgTxt = "SWP ORDER INSTRUCTION " + pStatus + " Exch : " + excgId + " " + amtQty + " " + securityId + " THRU : " + dpCode + " is confirmed for " + memberPro + " " + orderNumber;
                }
                else
                {
                    orderNumber = " Internal Order No: (" + lobjInternalResp.OrderNum.ToString() + ")";
                    // The plain purchase and redeem text leads with pStatus and both order words,
                    // as in the rejection builder.
                    msgTxt = pStatus + "  Exch : " + excgId + " " + purchaseType + " " + purchaseRedemption + " " + amtQty + " " + securityId + " THRU : " + dpCode + " is confirmed for " + memberPro + " " + orderNumber;
                }

                // Storing the text before the time means a timestamp conversion failure still
                // leaves this message in SysMessage.
                clsBALCommon.gobjclsSystemMessages.SysMessage = msgTxt;
                DateTime logDate;
                logDate = default(DateTime);
                // This uses the same round trip as the rejection builder: Convert_To_Date output
                // is parsed and reformatted with _timeStringFormat, and a failed parse formats the
                // default DateTime.
                clsBALCommon.gobjclsSystemMessages.Time = Convert_To_Date(Convert.ToDouble(lobjInternalResp.IntRespHeader.TimeStamp));
                DateTime.TryParse(clsBALCommon.gobjclsSystemMessages.Time, out logDate);
                clsBALCommon.gobjclsSystemMessages.Time = logDate.ToString(_timeStringFormat);
            }
            catch (Exception ex)
            {
                // Exceptions are logged as Critical and not rethrown to the caller.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LOGTWS, "clsSystemMessages", "CreateMFDisplayInternalMessage", ex, "", clsConstantsEnums.EnumCriticality.Critical, clsConstantsEnums.EnumRespOutputColor.Red, "", clsConstantsEnums.EnumRequestType.EXCEPTION);
            }
        }
        /// <summary>
        /// Handles one received bracket or cover order response. clsVariables.oldORS equal to 1
        /// picks the older struct layout and the "Old" helpers, and any other value picks the
        /// current layout. Both branches send one summary line and then process two leg messages.
        /// </summary>
        public void ATMarginPlusOrder(SysMsgEntry dataReceived)
        {
            // One ShowMessages record is shared by the summary and both legs. Fields set once,
            // such as client, exch, symbol, instrument, totalQty and status, carry into each leg's
            // ProcessMessage call, and the loop replaces only the text, side and price.
            var covMessage = new clsSystemMessages.ShowMessages();
            if (clsVariables.oldORS == 1)
            {
                AT_BRACKET_ORDER_RESP_OLD oeResp = new AT_BRACKET_ORDER_RESP_OLD();
                // The byte buffer is converted by the struct's runtime type, and Twiddle is called
                // before any field is read. Both calls sit outside the try, so a failure here
                // reaches the caller instead of the log.
                oeResp = (AT_BRACKET_ORDER_RESP_OLD)clsBALCommon.ConvertByteTOStructure(dataReceived.pbyteReceived, oeResp.GetType());
                oeResp.Twiddle();
                try
                {
                    // The record's fields are reset before filling. transcode comes from the
                    // header MsgCode and is set again below with the same value.
                    covMessage.buySellIndicator = string.Empty;
                    covMessage.client = string.Empty;
                    covMessage.custId = string.Empty;
                    covMessage.exch = string.Empty;
                    covMessage.symbol = string.Empty;
                    covMessage.instrument = string.Empty;
                    covMessage.symbol = string.Empty;
                    covMessage.totalQty = string.Empty;
                    covMessage.originalQty = string.Empty;
                    covMessage.price = string.Empty;
                    covMessage.tradedQty = string.Empty;
                    covMessage.algo = false;
                    covMessage.status = string.Empty;
                    covMessage.transcode = oeResp.IntRespHeader.MsgCode;

                    // The helper writes SysMessage and Time on the shared object, and the next
                    // line copies the text straight away. Moving another builder call between them
                    // would copy the wrong text.
                    CreateCovMessage1Old(oeResp);
                    covMessage.SystemMessage = clsBALCommon.gobjclsSystemMessages.SysMessage;
                    // The summary line always uses the buy colour, whatever the sides of the legs.
                    clsBALCommon.gobjclsVariable.SysMsgForeColor = clsBALCommon.gobjclsVariable.UserBuyBackColor;
                    DispSysMessage dispSysMessage = new DispSysMessage();
                    dispSysMessage.Message = clsBALCommon.gobjclsSystemMessages.SysMessage;
                    // Only the text goes to SendSystemMessage. The record fields filled after this
                    // line are used only by the per-leg ProcessMessage calls.
                    clsBALCommon.gobjclsSystemMessages.SendSystemMessage(dispSysMessage.Message);
                    // Client id and settlor are taken from the first AtCommonStruct entry only.
                    covMessage.client = clsBALCommon.gobjclsFunction.getString(oeResp.AtCommonStruct[0].ClientId);
                    covMessage.custId = clsBALCommon.gobjclsFunction.getString(oeResp.AtCommonStruct[0].Settlor);
                    covMessage.exch = clsBALCommon.gobjclsFunction.getString(oeResp.IntRespHeader.ExcgId);
                    covMessage.symbol = clsBALCommon.gobjclsFunction.getString(oeResp.SecurityId);
                    covMessage.totalQty = oeResp.TotalQty.ToString();
                    // Every leg of this response is reported with the fixed status "SENT TO
                    // EXCHANGE".
                    covMessage.status = "SENT TO EXCHANGE";
                    covMessage.transcode = oeResp.IntRespHeader.MsgCode;
                    covMessage.secId = string.Empty;
                    // A derivative segment replaces the raw SecurityId with the symbol and
                    // instrument name from security_exch_map. If no row matches, Rows[0] throws,
                    // the error reaches the outer catch, and neither leg is processed.
                    if (oeResp.IntRespHeader.Segment.ToString() == "D") // for Derivative segment symbol,instrument details are needed
                    {
                        string slqDesQuery;
                        System.Data.DataTable dt;
                        try
                        {
                            string strScripCode = clsBALCommon.gobjclsFunction.getString(oeResp.SecurityId);
                            string exchId = clsBALCommon.gobjclsFunction.getString(oeResp.IntRespHeader.ExcgId);
                            // Both the scrip code and the exchange id pass through
                            // EscapeSqlLiteral before being placed inside quotes.
                            slqDesQuery = " select instrument_name,symbol,expiry_date,strike_price,option_type from security_exch_map " +
                            " where sem_smst_security_id = '" + EscapeSqlLiteral(strScripCode) + "' and sem_exm_exch_id = '" + EscapeSqlLiteral(exchId) + "'";
                            dt = clsBALCommon.gobjclsFunction.CommonDatabaseQueryMasters(slqDesQuery);
                            covMessage.symbol = dt.Rows[0]["symbol"].ToString();
                            covMessage.instrument = dt.Rows[0]["instrument_name"].ToString();
                            // In this layout secId is set to the scrip code only when the lookup
                            // succeeds. Otherwise it keeps the empty value set above.
                            covMessage.secId = strScripCode;
                        }
                        catch (Exception e) { throw e; }
                    }
                    else
                    {
                        // Any segment other than D, including E, is labelled EQUITY and keeps the
                        // raw SecurityId as its symbol.
                        covMessage.instrument = "EQUITY";
                    }
                    // Exactly two legs, at indexes 0 and 1, are processed, so Bracket_Leg_Details
                    // must hold at least two entries.
                    for (int i = 0; i <= 1; i++)
                    {
                        // Each leg call overwrites the shared SysMessage, which is copied before
                        // ProcessMessage runs.
                        CreateCovMessage2Old(oeResp, i);
                        covMessage.SystemMessage = clsBALCommon.gobjclsSystemMessages.SysMessage;
                        covMessage.buySellIndicator = clsBALCommon.gobjclsFunction.getString(oeResp.Bracket_Leg_Details[i].BuyOrSell);
                        covMessage.price = oeResp.Bracket_Leg_Details[i].Price.ToString();
                        // "1" anywhere, or "B" on NSE or BSE, selects the buy colour. "2"
                        // anywhere, or "S" on NSE or BSE, selects the sell colour. Any other value
                        // keeps the earlier colour. For example, leg 0 sent as S on BSE sets sell,
                        // and a leg 1 with an unmatched value stays sell.
                        if (covMessage.buySellIndicator == "1" || (covMessage.buySellIndicator == "B" && covMessage.exch == "NSE"))
                        {
                            clsBALCommon.gobjclsVariable.SysMsgForeColor = clsBALCommon.gobjclsVariable.UserBuyBackColor;
                        }
                        else if (covMessage.buySellIndicator == "2" || (covMessage.buySellIndicator == "S" && covMessage.exch == "NSE"))
                        {
                            clsBALCommon.gobjclsVariable.SysMsgForeColor = clsBALCommon.gobjclsVariable.UserSellBackColor;
                        }
                        else if (covMessage.buySellIndicator == "1" || (covMessage.buySellIndicator == "B" && covMessage.exch == "BSE"))
                        {
                            clsBALCommon.gobjclsVariable.SysMsgForeColor = clsBALCommon.gobjclsVariable.UserBuyBackColor;
                        }
                        else if (covMessage.buySellIndicator == "2" || (covMessage.buySellIndicator == "S" && covMessage.exch == "BSE"))
                        {
                            clsBALCommon.gobjclsVariable.SysMsgForeColor = clsBALCommon.gobjclsVariable.UserSellBackColor;
                        }
                        // ProcessMessage receives the shared record and the header segment code as
                        // text, once per leg.
                        ProcessMessage(covMessage, oeResp.IntRespHeader.Segment.ToString());
                    }
                }
                catch (Exception ex)
                {
                    // This is logged as Information under a source tag that marks the old layout.
                    // An error in leg 0 means leg 1 is never processed.
                    clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LOGTWS, "ATMarginPlusOrder: OldORS", "", ex, "", clsConstantsEnums.EnumCriticality.Information, clsConstantsEnums.EnumRespOutputColor.Red, "", clsConstantsEnums.EnumRequestType.EXCEPTION);
                }
            }
            else
            {
                // This is the current layout path, with the same conversion outside the try and
                // the same steps using CreateCovMessage1 and CreateCovMessage2.
                AT_BRACKET_ORDER_RESP oeResp = new AT_BRACKET_ORDER_RESP();
                oeResp = (AT_BRACKET_ORDER_RESP)clsBALCommon.ConvertByteTOStructure(dataReceived.pbyteReceived, oeResp.GetType());
                oeResp.Twiddle();
                try
                {
                    covMessage.buySellIndicator = string.Empty;
                    covMessage.client = string.Empty;
                    covMessage.custId = string.Empty;
                    covMessage.exch = string.Empty;
                    covMessage.symbol = string.Empty;
                    covMessage.instrument = string.Empty;
                    covMessage.symbol = string.Empty;
                    covMessage.totalQty = string.Empty;
                    covMessage.originalQty = string.Empty;
                    covMessage.price = string.Empty;
                    covMessage.tradedQty = string.Empty;
                    covMessage.algo = false;
                    covMessage.status = string.Empty;
                    covMessage.transcode = oeResp.IntRespHeader.MsgCode;

                    // The summary text and time are written to the shared object here and read on
                    // the next line.
                    CreateCovMessage1(oeResp);
                    covMessage.SystemMessage = clsBALCommon.gobjclsSystemMessages.SysMessage;
                    clsBALCommon.gobjclsVariable.SysMsgForeColor = clsBALCommon.gobjclsVariable.UserBuyBackColor;
                    DispSysMessage dispSysMessage = new DispSysMessage();
                    dispSysMessage.Message = clsBALCommon.gobjclsSystemMessages.SysMessage;
                    clsBALCommon.gobjclsSystemMessages.SendSystemMessage(dispSysMessage.Message);
                    covMessage.client = clsBALCommon.gobjclsFunction.getString(oeResp.AtCommonStruct[0].ClientId);
                    covMessage.custId = clsBALCommon.gobjclsFunction.getString(oeResp.AtCommonStruct[0].Settlor);
                    covMessage.exch = clsBALCommon.gobjclsFunction.getString(oeResp.IntRespHeader.ExcgId);
                    covMessage.symbol = clsBALCommon.gobjclsFunction.getString(oeResp.SecurityId);
                    covMessage.totalQty = oeResp.TotalQty.ToString();
                    covMessage.status = "SENT TO EXCHANGE";
                    covMessage.transcode = oeResp.IntRespHeader.MsgCode;
                    covMessage.secId = string.Empty;
                    // Derivatives take symbol and instrument from security_exch_map. In this
                    // layout secId stays empty even after a successful lookup.
                    if (oeResp.IntRespHeader.Segment.ToString() == "D") // for Derivative segment symbol,instrument details are needed
                    {
                        string slqDesQuery;
                        System.Data.DataTable dt;
                        try
                        {
                            string strScripCode = clsBALCommon.gobjclsFunction.getString(oeResp.SecurityId);
                            string exchId = clsBALCommon.gobjclsFunction.getString(oeResp.IntRespHeader.ExcgId);
                            slqDesQuery = " select instrument_name,symbol,expiry_date,strike_price,option_type from security_exch_map " +
                            " where sem_smst_security_id = '" + EscapeSqlLiteral(strScripCode) + "' and sem_exm_exch_id = '" + EscapeSqlLiteral(exchId) + "'";
                            dt = clsBALCommon.gobjclsFunction.CommonDatabaseQueryMasters(slqDesQuery);
                            covMessage.symbol = dt.Rows[0]["symbol"].ToString();
                            covMessage.instrument = dt.Rows[0]["instrument_name"].ToString();
                        }
                        catch (Exception e) { throw e; }
                    }
                    else
                    {
                        covMessage.instrument = "EQUITY";
                    }
                    // Two legs are processed, as in the old layout, each getting its own text,
                    // side and price before ProcessMessage runs.
                    for (int i = 0; i <= 1; i++)
                    {
                        CreateCovMessage2(oeResp, i);
                        covMessage.SystemMessage = clsBALCommon.gobjclsSystemMessages.SysMessage;
                        covMessage.buySellIndicator = clsBALCommon.gobjclsFunction.getString(oeResp.Bracket_Leg_Details[i].BuyOrSell);
                        covMessage.price = oeResp.Bracket_Leg_Details[i].Price.ToString();
                        // The colour rules match the old layout: "1" or "B" selects buy, "2" or
                        // "S" selects sell, and other values keep the previous colour.
                        if (covMessage.buySellIndicator == "1" || (covMessage.buySellIndicator == "B" && covMessage.exch == "NSE"))
                        {
                            clsBALCommon.gobjclsVariable.SysMsgForeColor = clsBALCommon.gobjclsVariable.UserBuyBackColor;
                        }
                        else if (covMessage.buySellIndicator == "2" || (covMessage.buySellIndicator == "S" && covMessage.exch == "NSE"))
                        {
                            clsBALCommon.gobjclsVariable.SysMsgForeColor = clsBALCommon.gobjclsVariable.UserSellBackColor;
                        }
                        else if (covMessage.buySellIndicator == "1" || (covMessage.buySellIndicator == "B" && covMessage.exch == "BSE"))
                        {
                            clsBALCommon.gobjclsVariable.SysMsgForeColor = clsBALCommon.gobjclsVariable.UserBuyBackColor;
                        }
                        else if (covMessage.buySellIndicator == "2" || (covMessage.buySellIndicator == "S" && covMessage.exch == "BSE"))
                        {
                            clsBALCommon.gobjclsVariable.SysMsgForeColor = clsBALCommon.gobjclsVariable.UserSellBackColor;
                        }
                        ProcessMessage(covMessage, oeResp.IntRespHeader.Segment.ToString());
                    }
                }
                catch (Exception ex)
                {
                    // Failures are logged as Information and swallowed. Any leg not yet processed
                    // is skipped.
                    clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LOGTWS, "ATMarginPlusOrder", "", ex, "", clsConstantsEnums.EnumCriticality.Information, clsConstantsEnums.EnumRespOutputColor.Red, "", clsConstantsEnums.EnumRequestType.EXCEPTION);
                }

            }
        }
            /// <summary>
            /// This function is to show system messages for a successfull MO ,MT or MO+ order.
            /// </summary>
            /// <param name="oeResp"></param>
            public static void CreateCovMessage1(AT_BRACKET_ORDER_RESP oeResp)
        {
            // Builds the summary line for the current layout as a prefix, then the basket order
            // number, then the client id. The three AT bracket confirmation codes choose a prefix.
            // Any other MsgCode leaves it empty, so the text starts with the number. For example,
            // a bracket confirmation for basket 7 and client C1 reads "Bracket ORDER Internal
            // Confirmation: 7 :Client Id: C1".
            string builtMessage = string.Empty, marketDesc = string.Empty;
            string symbolName = string.Empty, clientId = string.Empty;
            try
            {
                if ((oeResp.IntRespHeader.MsgCode == (int)clsConstantsEnums.EnumTransCode.NEW_AT_BRACKET_ORDER_CONFIRMATION) || (oeResp.IntRespHeader.MsgCode == (int)clsConstantsEnums.EnumTransCode.MODIFY_AT_BRACKET_ORDER_CONFIRMATION) || (oeResp.IntRespHeader.MsgCode == (int)clsConstantsEnums.EnumTransCode.CANCEL_AT_BRACKET_ORDER_CONFIRMATION))
                {
                    // Only ATOrderType equal to BRACKET_ORDER gets the Bracket wording, and every
                    // other type is called a cover order.
                    if (oeResp.AtCommonStruct[0].ATOrderType == (short)clsConstantsEnums.EnumAtOrderType.BRACKET_ORDER)
                        builtMessage = "Bracket ORDER Internal Confirmation: ";
                    else
                        builtMessage = "COVER ORDER Internal Confirmation: ";
                }

                var exch = oeResp.IntRespHeader.ExcgId.ToString().Trim();
                var Scripcode = oeResp.SecurityId.ToString().Trim();
                clientId = clsBALCommon.gobjclsFunction.getString(oeResp.AtCommonStruct[0].ClientId);
                builtMessage = builtMessage + oeResp.AtCommonStruct[0].BasketOrderNo.ToString() + " :Client Id: " + clientId;
                // The text is stored before the time is worked out. A missing first AtCommonStruct
                // entry throws before this line, leaving the previous text in place.
                clsBALCommon.gobjclsSystemMessages.SysMessage = builtMessage;

                // Time is the local clock plus an offset in seconds from ExchUserDetail. Segment E
                // uses index 0 for NSE and index 4 for BSE, and segment D uses index 1 for NSE and
                // index 5 for BSE. For example, an offset of -3 shows three seconds behind local
                // time. Any other combination leaves the previous Time unchanged.
                DateTime systemTime = DateTime.Now;
                string excgId = clsBALCommon.gobjclsFunction.getString(oeResp.IntRespHeader.ExcgId);
                if (oeResp.IntRespHeader.Segment.ToString() == "E")
                {
                    if (excgId == "NSE")
                    {
                        clsBALCommon.gobjclsSystemMessages.Time = systemTime.AddSeconds(clsVariables.ExchUserDetail[0].ExchOffset).ToString(_timeStringFormat);
                    }
                    else if (excgId == "BSE")
                    {
                        clsBALCommon.gobjclsSystemMessages.Time = systemTime.AddSeconds(clsVariables.ExchUserDetail[4].ExchOffset).ToString(_timeStringFormat);
                    }
                }
                else if (oeResp.IntRespHeader.Segment.ToString() == "D")
                {
                    if (excgId == "NSE")
                    {
                        clsBALCommon.gobjclsSystemMessages.Time = systemTime.AddSeconds(clsVariables.ExchUserDetail[1].ExchOffset).ToString(_timeStringFormat);
                    }
                    else if (excgId == "BSE")
                    {
                        clsBALCommon.gobjclsSystemMessages.Time = systemTime.AddSeconds(clsVariables.ExchUserDetail[5].ExchOffset).ToString(_timeStringFormat);
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors are logged as Information. The shared text may already be updated while
                // Time is not.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LOGTWS, "CreateCovMessage1", "", ex, "", clsConstantsEnums.EnumCriticality.Information, clsConstantsEnums.EnumRespOutputColor.Red, "", clsConstantsEnums.EnumRequestType.EXCEPTION);
            }
        }
        /// <summary>
        /// This is the old layout counterpart. It checks the three MARGIN_PLUS confirmation codes
        /// instead of the AT bracket codes, and it does not check ATOrderType.
        /// </summary>
        public static void CreateCovMessage1Old(AT_BRACKET_ORDER_RESP_OLD oeResp)
        {
            string builtMessage = string.Empty, marketDesc = string.Empty;
            string symbolName = string.Empty, clientId = string.Empty;
            try
            {
                if ((oeResp.IntRespHeader.MsgCode == (int)clsConstantsEnums.EnumTransCode.MARGIN_PLUS_ORDER_CONFIRMATION) || (oeResp.IntRespHeader.MsgCode == (int)clsConstantsEnums.EnumTransCode.MODIFY_MARGIN_PLUS_ORDER_CONFIRMATION) || (oeResp.IntRespHeader.MsgCode == (int)clsConstantsEnums.EnumTransCode.CANCEL_MARGIN_PLUS_ORDER_CONFIRMATION))
                {
                   // For these codes the prefix is always the cover order wording. Other codes
                   // leave it empty, as in the current layout.
                   builtMessage = "COVER ORDER Internal Confirmation: ";
                }

                var exch = oeResp.IntRespHeader.ExcgId.ToString().Trim();
                var Scripcode = oeResp.SecurityId.ToString().Trim();
                clientId = clsBALCommon.gobjclsFunction.getString(oeResp.AtCommonStruct[0].ClientId);
                // For example, basket 7 and client C1 under a margin plus confirmation give "COVER
                // ORDER Internal Confirmation: 7 :Client Id: C1".
                builtMessage = builtMessage + oeResp.AtCommonStruct[0].BasketOrderNo.ToString() + " :Client Id: " + clientId;
                clsBALCommon.gobjclsSystemMessages.SysMessage = builtMessage;

                // The ExchUserDetail offset rules are the same as in CreateCovMessage1: indexes 0
                // and 4 for E, indexes 1 and 5 for D, and no change for any other combination.
                DateTime systemTime = DateTime.Now;
                string excgId = clsBALCommon.gobjclsFunction.getString(oeResp.IntRespHeader.ExcgId);
                if (oeResp.IntRespHeader.Segment.ToString() == "E")
                {
                    if (excgId == "NSE")
                    {
                        clsBALCommon.gobjclsSystemMessages.Time = systemTime.AddSeconds(clsVariables.ExchUserDetail[0].ExchOffset).ToString(_timeStringFormat);
                    }
                    else if (excgId == "BSE")
                    {
                        clsBALCommon.gobjclsSystemMessages.Time = systemTime.AddSeconds(clsVariables.ExchUserDetail[4].ExchOffset).ToString(_timeStringFormat);
                    }
                }
                else if (oeResp.IntRespHeader.Segment.ToString() == "D")
                {
                    if (excgId == "NSE")
                    {
                        clsBALCommon.gobjclsSystemMessages.Time = systemTime.AddSeconds(clsVariables.ExchUserDetail[1].ExchOffset).ToString(_timeStringFormat);
                    }
                    else if (excgId == "BSE")
                    {
                        clsBALCommon.gobjclsSystemMessages.Time = systemTime.AddSeconds(clsVariables.ExchUserDetail[5].ExchOffset).ToString(_timeStringFormat);
                    }
                }
            }
            catch (Exception ex)
            {
                // Logged under its own method name so failures in the old layout can be told
                // apart.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LOGTWS, "CreateCovMessage1Old", "", ex, "", clsConstantsEnums.EnumCriticality.Information, clsConstantsEnums.EnumRespOutputColor.Red, "", clsConstantsEnums.EnumRequestType.EXCEPTION);
            }

        }

        /// <summary>
        /// Doubles every single quote so the value can sit inside a quoted SQL literal. For
        /// example, O'X becomes O''X. A null value comes back as null, and string concatenation
        /// then adds it to the query as empty text.
        /// </summary>
        private static string EscapeSqlLiteral(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }
    }
    #endregion
}
//namespace RaldeVia.MiraVex ends
