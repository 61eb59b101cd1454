/*
 * Turns mutual-fund order confirmations and rejections into one line of status text for the system
 * message window, and declares the static queue and sync objects, message structs and delegate
 * types that go with it. Each builder first drops the message when the user is the
 * OPERATOR_SPEEDEX_USER type and the reply is for another client. It then picks the wording from
 * ExchTcode, turns the PurchRedeem, PurchaseType and DpTxnMode codes into words and joins them
 * into the text. The text goes to SysMessage on the shared clsBALCommon.gobjclsSystemMessages
 * object, and Time on that object is set from the reply header's TimeStamp, so callers read both
 * there after the call. Exceptions are logged and swallowed, so neither builder throws.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Data;
using System.Diagnostics;
using RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure;

namespace RaldeVia.MiraVex
{
    public partial class clsSystemMessages
    {
        #region System Message

        /// <summary>
        /// Static, so there is one queue per application domain, shared by every clsSystemMessages
        /// instance; Queue&lt;T&gt; hands entries out first in, first out.
        /// </summary>
        private static Queue<SysMsgEntry> _msgQueue = new Queue<SysMsgEntry>();
        /// <summary>
        /// A plain object with no state of its own, so it can serve only as a lock target; being
        /// static, it is the same object for all instances.
        /// </summary>
        private static object _msgLock = new object();
        /// <summary>
        /// An AutoResetEvent that starts unsignaled: WaitOne blocks until Set is called, and each
        /// Set releases one waiting thread before the event resets itself.
        /// </summary>
        private static EventWaitHandle _go = new AutoResetEvent(false);


        /// <summary>
        /// Pairs a text with an int TimeStamp; as a struct it is copied when passed to a
        /// DisplaySysMessage handler, so a handler that edits it does not change the caller's
        /// value.
        /// </summary>
        public struct DispSysMessage
        {
            public string Message;
            public int TimeStamp;
        }
        public delegate void DisplaySysMessage(DispSysMessage Message);

        /// <summary>
        /// Carries only the finished message string, with no timestamp or order fields.
        /// </summary>
        public delegate void SendMessages(string message);

        /// <summary>
        /// Every order field except transcode and algo is a string, so quantities and prices travel
        /// as text already formatted; the whole struct is copied when handed to a SystemMessages
        /// handler.
        /// </summary>
        public struct ShowMessages
        {
            #region "Structure"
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
            public bool algo;
            public string segment;
            public string secId;
            #endregion
        }

        public delegate void SystemMessages(ShowMessages showStructure);

        /// <summary>
        ///  To Create MF OE Exch Confirmation Message 
        /// </summary>
        public static void CreateMFDisplayExchMessageXSIP(OE_MF_REPLY lobjMFOEResp, string pStatus)
        {
            // All parts start empty, so any part that no branch below sets (for example lsDPMode
            // for an unknown DpTxnMode) adds nothing to the final text.
            string lsPurchRedeem = string.Empty;
            string lsPurAdd = string.Empty;
            string lsExchCode = string.Empty;
            string lsDPMode = string.Empty;
            string lsSecurityID = string.Empty;
            string lsAmtQty = string.Empty;
            string lsClientCode = string.Empty;
            string lsExchOrder = string.Empty;
            string lsExch = string.Empty;
            string lsDisplMsg = string.Empty;
            try
            {
                //for speedex user we should displa only his own client msg.
                if (clsBALCommon.gobjclsLogin.UserType == clsBALCommon.gobjclsVariable.OPERATOR_SPEEDEX_USER)
                {
                    // The client id is trimmed and compared case-sensitively with gstrClientId; on
                    // a mismatch the method returns before SysMessage or Time are assigned, so
                    // both keep their earlier values.
                    if (clsBALCommon.gobjclsFunction.getString(lobjMFOEResp.ClientId).Trim() != clsVariables.gstrClientId)
                    {
                        return;
                    }
                }

                // ExchTcode 6002 and 6008 give short switch lines with only the order number and
                // units; if ErrorId is not 0 here, lsDisplMsg stays empty and an empty SysMessage
                // is still written below.
                if (lobjMFOEResp.ExchTcode == 6002)
                {
                    if (lobjMFOEResp.IntRespHeader.ErrorId == 0)
                    {
                        lsDisplMsg = "Switch Order Entry : " + pStatus + " order no: " + lobjMFOEResp.OrderNum.ToString() + " Units: " + lobjMFOEResp.Qty.ToString();
                    }

                }
                else if (lobjMFOEResp.ExchTcode == 6008)
                {
                    if (lobjMFOEResp.IntRespHeader.ErrorId == 0)
                    {
                        lsDisplMsg = "Switch Order Instruction : " + pStatus + " order no: " + lobjMFOEResp.OrderNum.ToString() + " Units: " + lobjMFOEResp.Qty.ToString();
                    }

                }
                else
                {
                    //prepare status messages
                    if (lobjMFOEResp.PurchRedeem.ToString().Trim() == "P")
                        lsPurchRedeem = "PURCHASE";
                    else if (lobjMFOEResp.PurchRedeem.ToString().Trim() == "R")
                        lsPurchRedeem = "REDEEM";
                    else if (lobjMFOEResp.PurchRedeem.ToString().Trim() == "W")
                        lsPurchRedeem = "SWP";
                    else
                        lsPurchRedeem = "SIP";
                    // Above, PurchRedeem P, R and W map to PURCHASE, REDEEM and SWP, and every
                    // other code, such as S or X, falls to SIP; any PurchaseType other than F,
                    // blank included, reads ADDITIONAL.
                    lsPurAdd = lobjMFOEResp.PurchaseType.ToString().Trim() == "F" ? "FRESH" : "ADDITIONAL";
                    lsExch = clsBALCommon.gobjclsFunction.getString(lobjMFOEResp.IntRespHeader.ExcgId);
                    // Only P, C and N are mapped; any other code leaves lsDPMode empty, so the
                    // text reads "THRU :  is confirmed".
                    if (lobjMFOEResp.DpTxnMode.ToString().Trim() == "P")
                        lsDPMode = "PHYSICAL";
                    else if (lobjMFOEResp.DpTxnMode.ToString().Trim() == "C")
                        lsDPMode = "CDSL-DEMAT";
                    else if (lobjMFOEResp.DpTxnMode.ToString().Trim() == "N")
                        lsDPMode = "NSDL-DEMAT";

                    lsSecurityID = " in SCHEME:" + clsBALCommon.gobjclsFunction.getString(lobjMFOEResp.SecurityId);
                    // P, S and X show Amount; W shows Amount if it is not 0, else Qty if that is
                    // not 0; every other code, R included, shows Qty. Example: W with Amount 0 and
                    // Qty 150 gives "Qty: 150".
                    if (lobjMFOEResp.PurchRedeem.ToString().Trim() == "P")
                        lsAmtQty = "Amount: " + lobjMFOEResp.Amount.ToString().Trim();
                    else if (lobjMFOEResp.PurchRedeem.ToString().Trim() == "S" || lobjMFOEResp.PurchRedeem.ToString().Trim() == "X")
                        lsAmtQty = "Amount: " + lobjMFOEResp.Amount.ToString().Trim();
                    else if (lobjMFOEResp.PurchRedeem.ToString().Trim() == "W")
                    {
                        // A W reply with both Amount and Qty at 0 leaves lsAmtQty empty.
                        if (lobjMFOEResp.Amount != 0)
                            lsAmtQty = "Amount: " + lobjMFOEResp.Amount.ToString().Trim();
                        else if (lobjMFOEResp.Qty != 0)
                            lsAmtQty = "Qty: " + lobjMFOEResp.Qty.ToString().Trim();
                    }
                    else
                        lsAmtQty = "Qty: " + lobjMFOEResp.Qty.ToString().Trim();
                    // Joins the client id and account code, for example " CLIENT : C1(Code: A9)".
                    lsClientCode = " CLIENT : " + clsBALCommon.gobjclsFunction.getString(lobjMFOEResp.ClientId) + "(Code: " + clsBALCommon.gobjclsFunction.getString(lobjMFOEResp.Acccode) + ")";
                    
                    // The SIP and SWP lines start with "XSIP Order Instruction" and leave out the
                    // FRESH/ADDITIONAL and side words that the final branch puts in.
                    if (lsPurchRedeem == "SIP")
                    {
                        lsExchOrder = " XSIP Order Instruction Exchange Order No: " + clsBALCommon.gobjclsFunction.getString(lobjMFOEResp.ExchOrderNum) + "(" + lobjMFOEResp.OrderNum.ToString() + ")";
                        // Example: PurchRedeem S, ExcgId BSE, Amount 5000 and DpTxnMode C give
                        // "XSIP Order Instruction <pStatus> Exch :  BSE Amount: 5000  in
                        // SCHEME:<id> THRU : CDSL-DEMAT is confirmed for ..." followed by the
                        // exchange and internal order numbers.
                        lsDisplMsg = "XSIP Order Instruction " + pStatus + " Exch :  " + lsExch + " " + lsAmtQty + " " + lsSecurityID + " THRU : " + lsDPMode + " is confirmed for " + lsClientCode + " " + lsExchOrder;
                    }
                    else if (lsPurchRedeem == "SWP")
                    {
                        lsExchOrder = " XSIP Order Instruction Exchange Order No: " + clsBALCommon.gobjclsFunction.getString(lobjMFOEResp.ExchOrderNum) + "(" + lobjMFOEResp.OrderNum.ToString() + ")";
                        lsDisplMsg = "XSIP Order Instruction " + pStatus + " Exch :  " + lsExch + " " + lsAmtQty + " " + lsSecurityID + " THRU : " + lsDPMode + " is confirmed for " + lsClientCode + " " + lsExchOrder;
                    }
                    else if (lsPurchRedeem == "XIP")
                    {
                        lsExchOrder = "XSIP Order Instruction Exchange Order No: " + clsBALCommon.gobjclsFunction.getString(lobjMFOEResp.ExchOrderNum) + "(" + lobjMFOEResp.OrderNum.ToString() + ")";
                        lsDisplMsg = pStatus + "  Exch : " + lsExch + " " + lsPurAdd + " " + lsPurchRedeem + " " + lsAmtQty + " " + lsSecurityID + " THRU : " + lsDPMode + " is confirmed for " + lsClientCode + " " + lsExchOrder;
                    }
                    else
                    {
                        // PURCHASE and REDEEM replies land here; the exchange order number comes
                        // first, with the internal OrderNum in parentheses.
                        lsExchOrder = "Exchange Order No: " + clsBALCommon.gobjclsFunction.getString(lobjMFOEResp.ExchOrderNum) + "(" + lobjMFOEResp.OrderNum.ToString() + ")";
                        lsDisplMsg = pStatus + "  Exch : " + lsExch + " " + lsPurAdd + " " + lsPurchRedeem + " " + lsAmtQty + " " + lsSecurityID + " THRU : " + lsDPMode + " is confirmed for " + lsClientCode + " " + lsExchOrder;
                    }
                }
                // Every path that gets past the client filter writes SysMessage, even when no
                // branch set any text.
                clsBALCommon.gobjclsSystemMessages.SysMessage = lsDisplMsg;
                DateTime dt = new DateTime();
                // The header TimeStamp is turned into a double and passed to Convert_To_Date; the
                // resulting string is then parsed and formatted again with _timeStringFormat.
                clsBALCommon.gobjclsSystemMessages.Time = Convert_To_Date(Convert.ToDouble(lobjMFOEResp.IntRespHeader.TimeStamp));
                // TryParse uses the current culture; if it fails, dt keeps default(DateTime),
                // midnight on 1 January 0001, and that value is what gets formatted.
                DateTime.TryParse(clsBALCommon.gobjclsSystemMessages.Time, out dt);
                clsBALCommon.gobjclsSystemMessages.Time = dt.ToString(_timeStringFormat);
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LOGTWS, "clsSystemMessages", "CreateMFDisplayExchMessage(Xsip)", ex, string.Empty, clsConstantsEnums.EnumCriticality.Critical, clsConstantsEnums.EnumRespOutputColor.Red, string.Empty, clsConstantsEnums.EnumRequestType.EXCEPTION);
            }
        }

        /// <summary>
        /// To Create MF OE Exch Rejection Message
        /// </summary>
        public static void CreateMFDisplayExchRejectionMessageXSIP(OE_MF_REJ lobjExchRejResp, string pStatus)
        {
            // Same parts as in the confirmation builder, plus QueryExchReason and lsReasonDesc for
            // the reason lookup.
            string lsPurchRedeem = string.Empty;
            string lsPurAdd = string.Empty;
            string QueryExchReason = string.Empty;
            string lsExchCode = string.Empty;
            string lsDPMode = string.Empty;
            string lsSecurityID = string.Empty;
            string lsAmtQty = string.Empty;
            string lsClientCode = string.Empty;
            string lsExchOrder = string.Empty;
            string lsExch = string.Empty;
            string lsDisplMsg = string.Empty;
            string lsReasonDesc = string.Empty;
            try
            {
                //for speedex user we should displa only his own client msg.
                if (clsBALCommon.gobjclsLogin.UserType == clsBALCommon.gobjclsVariable.OPERATOR_SPEEDEX_USER)
                {
                    // Same client filter as the confirmation builder: another client's rejection
                    // returns with SysMessage and Time untouched.
                    if (clsBALCommon.gobjclsFunction.getString(lobjExchRejResp.ClientId).Trim() != clsVariables.gstrClientId)
                    {
                        return;
                    }
                }

                // The 6002 and 6008 branches match the confirmation builder, except that the 6008
                // text says "Switch Order Rejection"; a non-zero ErrorId here leaves the message
                // empty.
                if (lobjExchRejResp.ExchTcode == 6002)
                {
                    if (lobjExchRejResp.IntRespHeader.ErrorId == 0)
                    {
                        lsDisplMsg = "Switch Order Entry : " + pStatus + " order no: " + lobjExchRejResp.OrderNum.ToString() + " Units: " + lobjExchRejResp.Qty.ToString();
                    }
                }
                else if (lobjExchRejResp.ExchTcode == 6008)
                {
                    if (lobjExchRejResp.IntRespHeader.ErrorId == 0)
                    {
                        lsDisplMsg = "Switch Order Rejection : " + pStatus + " order no: " + lobjExchRejResp.OrderNum.ToString() + " Units: " + lobjExchRejResp.Qty.ToString();
                    }
                }
                else
                {
                    //prepare status messages
                    if (lobjExchRejResp.PurchRedeem.ToString().Trim() == "P")
                        lsPurchRedeem = "PURCHASE";
                    else if (lobjExchRejResp.PurchRedeem.ToString().Trim() == "R")
                        lsPurchRedeem = "REDEEM";
                    else if (lobjExchRejResp.PurchRedeem.ToString().Trim() == "W")
                        lsPurchRedeem = "SWP";
                    else
                        lsPurchRedeem = "SIP";
                    // The PurchRedeem, PurchaseType and DpTxnMode decoding above and below is the
                    // same as in the confirmation builder.
                    lsPurAdd = lobjExchRejResp.PurchaseType.ToString().Trim() == "F" ? "FRESH" : "ADDITIONAL";
                    lsExch = clsBALCommon.gobjclsFunction.getString(lobjExchRejResp.IntRespHeader.ExcgId);
                    if (lobjExchRejResp.DpTxnMode.ToString().Trim() == "P")
                        lsDPMode = "PHYSICAL";
                    else if (lobjExchRejResp.DpTxnMode.ToString().Trim() == "C")
                        lsDPMode = "CDSL-DEMAT";
                    else if (lobjExchRejResp.DpTxnMode.ToString().Trim() == "N")
                        lsDPMode = "NSDL-DEMAT";

                    lsSecurityID = " in SCHEME:" + clsBALCommon.gobjclsFunction.getString(lobjExchRejResp.SecurityId);
                    // The Amount or Qty choice follows the same rules as the confirmation builder,
                    // including the empty result for W with both values at 0.
                    if (lobjExchRejResp.PurchRedeem.ToString().Trim() == "P")
                        lsAmtQty = "Amount: " + lobjExchRejResp.Amount.ToString().Trim();
                    else if (lobjExchRejResp.PurchRedeem.ToString().Trim() == "S" || lobjExchRejResp.PurchRedeem.ToString().Trim() == "X")
                        lsAmtQty = "Amount: " + lobjExchRejResp.Amount.ToString().Trim();
                    else if (lobjExchRejResp.PurchRedeem.ToString().Trim() == "W")
                    {
                        if (lobjExchRejResp.Amount != 0)
                            lsAmtQty = "Amount: " + lobjExchRejResp.Amount.ToString().Trim();
                        else if (lobjExchRejResp.Qty != 0)
                            lsAmtQty = "Qty: " + lobjExchRejResp.Qty.ToString().Trim();
                    }
                    else
                        lsAmtQty = "Qty: " + lobjExchRejResp.Qty.ToString().Trim();

                    /*To check whether Modified or Cancelled*/
                    if (pStatus.Contains("Modification") || pStatus.Contains("Cancellation"))
                    {

                        // pStatus.Contains is case-sensitive; only "Modification" or
                        // "Cancellation" get the exchange order number with the internal one in
                        // parentheses.
                        if (lsPurchRedeem == "SIP" || lsPurchRedeem == "XIP")
                        {
                            lsExchOrder = "XSIP Order Instruction Exchange Order No: " + clsBALCommon.gobjclsFunction.getString(lobjExchRejResp.ExchOrderNum) + "(" + lobjExchRejResp.OrderNum.ToString() + ")";
                        }

                        else if (lsPurchRedeem == "SWP")
                        {
                            lsExchOrder = "XSIP Order Instruction Exchange Order No: " + clsBALCommon.gobjclsFunction.getString(lobjExchRejResp.ExchOrderNum) + "(" + lobjExchRejResp.OrderNum.ToString() + ")";
                        }
                        else
                        {
                            lsExchOrder = " Exchange Order No: " + clsBALCommon.gobjclsFunction.getString(lobjExchRejResp.ExchOrderNum) + "(" + lobjExchRejResp.OrderNum.ToString() + ")";
                        }
                    }
                    else
                    {

                        // Any other status shows only the internal number, for example "Internal
                        // Order No: 1234", with no exchange order number.
                        if (lsPurchRedeem == "SIP" || lsPurchRedeem == "XIP")
                        {
                            lsExchOrder = "XSIP Order Instruction Internal Order No: " + lobjExchRejResp.OrderNum.ToString();
                        }

                        else if (lsPurchRedeem == "SWP")
                        {
                            lsExchOrder = "XSIP Order Instruction Internal Order No: " + lobjExchRejResp.OrderNum.ToString();
                        }
                        else
                        {
                            lsExchOrder = "Internal Order No: " + lobjExchRejResp.OrderNum.ToString();
                        }


                    }

                    // The checks run in this order: an exchange of BSE uses the reply's own
                    // ReplyText, an ErrorId of 9999 uses the transit-rejection wording with no
                    // reason, and anything else looks the reason up in the database.
                    if (lsPurchRedeem == "SIP" || lsPurchRedeem == "XIP")
                    {
                        lsReasonDesc = string.Empty;
                        // lsExch is trimmed before this exact, case-sensitive match, so "BSE "
                        // still counts as BSE.
                        if (lsExch.Trim() == "BSE")
                        {
                            lsDisplMsg = "XSIP Order Instruction " + pStatus + "  Exch : " + lsExch + " " + lsAmtQty + " " + lsSecurityID + " THRU : " + lsDPMode + " for " + lsClientCode + " " + lsExchOrder + " Reason : " + clsBALCommon.gobjclsFunction.getString(lobjExchRejResp.ReplyText);
                        }
                        else if (lobjExchRejResp.IntRespHeader.ErrorId.ToString().Trim() == "9999")
                        {
                            lsDisplMsg = "XSIP Order Instruction Exch Transit Order Rejected Confirmation: Exch : " + lsExch + " " + lsAmtQty + " " + lsSecurityID + " THRU : " + lsDPMode + " for " + lsClientCode + " " + lsExchOrder;

                        }
                        else
                        {
                            // Looks up the reason by ErrorId, the exchange id (null becomes empty
                            // and single quotes are doubled) and ERM_DRV_FLG 'M'.
                            QueryExchReason = "select ERM_REASON_CODE,ERM_REASON_DESCRIPTION from EXCH_REASON_MASTER where ERM_REASON_CODE = '" + lobjExchRejResp.IntRespHeader.ErrorId.ToString() + "' and  ERM_EXM_EXCH_ID = '" + (clsBALCommon.gobjclsFunction.getString(lobjExchRejResp.IntRespHeader.ExcgId) ?? string.Empty).Replace("'", "''") + "' and ERM_DRV_FLG = 'M'";
                            // If the result is null or has no rows, lsReasonDesc stays empty and
                            // the text ends with "Reason : "; only the first row's description is
                            // used.
                            DataTable dt = clsBALCommon.gobjclsFunction.ExecuteReader(QueryExchReason);
                            if (dt != null && dt.Rows.Count > 0)
                            {
                                lsReasonDesc = dt.Rows[0]["ERM_REASON_DESCRIPTION"].ToString();
                            }
                            lsDisplMsg = "XSIP Order Instruction " + pStatus + "  Exch : " + lsExch + " " + lsAmtQty + " " + lsSecurityID + " THRU : " + lsDPMode + " for " + lsClientCode + " " + lsExchOrder + " Reason : " + lsReasonDesc;
                        }
                    }
                    else if (lsPurchRedeem == "SWP")
                    {
                        lsReasonDesc = string.Empty;
                        // The same three-way reason choice as in the SIP branch, with the same
                        // XSIP wording.
                        if (lsExch.Trim() == "BSE")
                        {
                            lsDisplMsg = "XSIP Order Instruction " + pStatus + "  Exch : " + lsExch + " " + lsAmtQty + " " + lsSecurityID + " THRU : " + lsDPMode + " for " + lsClientCode + " " + lsExchOrder + " Reason : " + clsBALCommon.gobjclsFunction.getString(lobjExchRejResp.ReplyText);
                        }
                        else if (lobjExchRejResp.IntRespHeader.ErrorId.ToString().Trim() == "9999")
                        {
                            lsDisplMsg = "XSIP Order Instruction Exch Transit Order Rejected Confirmation: Exch : " + lsExch + " " + lsAmtQty + " " + lsSecurityID + " THRU : " + lsDPMode + " for " + lsClientCode + " " + lsExchOrder;

                        }
                        else
                        {
                            // The same reason-master lookup as in the SIP branch.
                            QueryExchReason = "select ERM_REASON_CODE,ERM_REASON_DESCRIPTION from EXCH_REASON_MASTER where ERM_REASON_CODE = '" + lobjExchRejResp.IntRespHeader.ErrorId.ToString() + "' and  ERM_EXM_EXCH_ID = '" + (clsBALCommon.gobjclsFunction.getString(lobjExchRejResp.IntRespHeader.ExcgId) ?? string.Empty).Replace("'", "''") + "' and ERM_DRV_FLG = 'M'";
                            DataTable dt = clsBALCommon.gobjclsFunction.ExecuteReader(QueryExchReason);
                            if (dt != null && dt.Rows.Count > 0)
                            {
                                lsReasonDesc = dt.Rows[0]["ERM_REASON_DESCRIPTION"].ToString();
                            }
                            lsDisplMsg = "XSIP Order Instruction " + pStatus + "  Exch : " + lsExch + " " + lsAmtQty + " " + lsSecurityID + " THRU : " + lsDPMode + " for " + lsClientCode + " " + lsExchOrder + " Reason : " + lsReasonDesc;
                        }
                    }
                    else
                    {
                        // PURCHASE and REDEEM rejections keep the FRESH/ADDITIONAL word and the
                        // side word in the text.
                        lsReasonDesc = string.Empty;
                        if (lsExch.Trim() == "BSE")
                        {
                            lsDisplMsg = pStatus + "  Exch : " + lsExch + " " + lsPurAdd + " " + lsPurchRedeem + " " + lsAmtQty + " " + lsSecurityID + " THRU : " + lsDPMode + " for " + lsClientCode + " " + lsExchOrder + " Reason : " + clsBALCommon.gobjclsFunction.getString(lobjExchRejResp.ReplyText);
                        }
                        else if (lobjExchRejResp.IntRespHeader.ErrorId.ToString().Trim() == "9999")
                        {
                            // Transit wording for a non-XSIP rejection; the text starts with a
                            // space, unlike the XSIP form.
                            lsDisplMsg = " Exch Transit Order Rejected Confirmation:  Exch : " + lsExch + " " + lsPurAdd + " " + lsPurchRedeem + " " + lsAmtQty + " " + lsSecurityID + " THRU : " + lsDPMode + " for " + lsClientCode + " " + lsExchOrder;

                        }
                        else
                        {
                            // The same reason-master lookup, filtered by error code, exchange id
                            // and flag 'M'.
                            QueryExchReason = "select ERM_REASON_CODE,ERM_REASON_DESCRIPTION from EXCH_REASON_MASTER where ERM_REASON_CODE = '" + lobjExchRejResp.IntRespHeader.ErrorId.ToString() + "' and  ERM_EXM_EXCH_ID = '" + (clsBALCommon.gobjclsFunction.getString(lobjExchRejResp.IntRespHeader.ExcgId) ?? string.Empty).Replace("'", "''") + "' and ERM_DRV_FLG = 'M'";
                            DataTable dt = clsBALCommon.gobjclsFunction.ExecuteReader(QueryExchReason);
                            if (dt != null && dt.Rows.Count > 0)
                            {
                                lsReasonDesc = dt.Rows[0]["ERM_REASON_DESCRIPTION"].ToString();
                            }

                            lsDisplMsg = pStatus + "  Exch : " + lsExch + " " + lsPurAdd + " " + lsPurchRedeem + " " + lsAmtQty + " " + lsSecurityID + " THRU : " + lsDPMode + " for " + lsClientCode + " " + lsExchOrder + " Reason : " + lsReasonDesc;
                        }
                    }
                }

                //To update the sys message window
                clsBALCommon.gobjclsSystemMessages.SysMessage = lsDisplMsg;
                // The timestamp is handled the same way as in the confirmation builder, including
                // the fallback to default(DateTime) when parsing fails.
                DateTime dt1 = new DateTime();
                clsBALCommon.gobjclsSystemMessages.Time = Convert_To_Date(Convert.ToDouble(lobjExchRejResp.IntRespHeader.TimeStamp));
                DateTime.TryParse(clsBALCommon.gobjclsSystemMessages.Time, out dt1);
                clsBALCommon.gobjclsSystemMessages.Time = dt1.ToString(_timeStringFormat);
            }
            catch (Exception ex)
            {
                // Logged under the tag "CreateMFDisplayExchRejectionMessage", without the XSIP
                // suffix.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LOGTWS, "clsSystemMessages", "CreateMFDisplayExchRejectionMessage", ex, string.Empty, clsConstantsEnums.EnumCriticality.Critical, clsConstantsEnums.EnumRespOutputColor.Red, string.Empty, clsConstantsEnums.EnumRequestType.EXCEPTION);
            }
        }
        #endregion
    }
}
