/*
 * Places a hold for the client on the cover-orders form. It checks the client, derives a segment
 * letter from the client's limit strategy, looks up the bank or DP code for the chosen account and
 * asks a hold servlet to hold funds or securities. There are three paths: the COVER order type, a
 * bank hold (every Buy plus Sell outside three products), and a DP hold for the remaining cases.
 * Each path runs an eligibility check first, and for some organisation and network flags it
 * fetches a token through the MDI form before building a Base64-wrapped URL. The servlet reply
 * goes to ProcessHoldResp, and the isHoldAlreadyPlaced and tmrResp fields are shared with the rest
 * of the form.
 */
#region Using Directives;
using System;
using System.Data;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using FarPoint.Win.Spread;
using System.Drawing.Printing;

using RaldeVia.MiraVex;

using EnumLogFOR = RaldeVia.MiraVex.clsConstantsEnums.EnumLogFOR;
using BroadcastLib = RaldeVia.DrataVex.BcastLib;
using BRAVERELOrs = RaldeVia.BRAVERELComponentLayer.BRAVERELOrsSocket;
#endregion

namespace EvtaNo.BNCSUI
{
    public partial class frmCoverOrders : Form
    {
        /// <summary>
        /// Runs on the UI thread from start to finish. The token wait loops and the servlet call
        /// keep this handler on the stack while Application.DoEvents lets other form events run in
        /// between. Every failure inside the try only writes a log entry: no message box is shown,
        /// and no control state is restored by the catch block.
        /// </summary>
        private void btnHold_Click(System.Object sender, System.EventArgs e)
        {
            // Several of these locals are shared across branches: strBankCode, strBankAccNo and
            // strCustID feed both the bank and DP URLs, and HoldReleaseURL stays empty until a
            // branch builds it.
            string strErrMsg = string.Empty;
            DataTable objDataTable = new DataTable();
            string strQuery = string.Empty;
            string strBankCode = string.Empty;
            string strBankAccNo = string.Empty;
            string strHoldQuery = string.Empty;
            string strCustID = string.Empty;
            int iTranType;
            string strCustType = string.Empty;
            string strSymbolNew = string.Empty;
            string HoldReleaseURL = string.Empty;
            int iDPSettlementType = 0;

            // UPI routing comes first and happens before the try block. It applies only when the
            // user has the UPI privilege and the transfer-mode combo is enabled; otherwise the
            // transfer-mode value is ignored.
            if (clsVariables.gbUpiPriv)
            {
                if (cboTransferMode.Enabled)
                {
                    // With the combo enabled, an empty selection blocks the hold completely. The
                    // focus moves to the combo so the user can pick a mode.
                    if (string.IsNullOrEmpty(cboTransferMode.Text))
                    {
                        lblErrMsg.Text = "Please select transfer mode";
                        cboTransferMode.Focus();
                        return;
                    }

                    // The UPI mode hands the whole request to UpiHold and skips every bank and DP
                    // lookup below. Any other mode falls through to the normal hold flow.
                    if (cboTransferMode.Text == "UPI Transfer")
                    {
                        UpiHold();
                        return;
                    }
                }
            }

            try
            {               
                // Clearing the label here matters later: after each token wait, any non-empty
                // label text is taken to mean that something set an error during the wait, and the
                // hold is abandoned.
                lblErrMsg.Text = "";
                // The current isHoldAlreadyPlaced value is logged before any checks, so the log
                // shows whether an earlier click had already sent a request.
                clsBALCommon.gobjclsFunction.LogInformation(EnumLogFOR.FORMERRLOG, "frmCoverOrders-btnHold_Click", "isHoldAlreadyPlaced" + isHoldAlreadyPlaced.ToString());
                // Blocks operator users whose hold/release flag is "N". Both conditions must hold,
                // so other user types skip this check even when the flag is "N".
                if (clsBALCommon.gobjclsLogin.UserType == clsBALCommon.gobjclsVariable.OPERATOR_SPEEDEX_USER && clsVariables.gstrHoldRel == "N")
                {
                    clsBALCommon.gobjclsFunction.MessageBoxShow(clsBALCommon.gobjclsFunction.GetResourceString("Client does not have privilege to perform Hold"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
                DataTable dt = new DataTable();
                string strSegmentType = "";
                string sSegment = "";
                string BankCode = "";
                string BankAccNo = "";
                string sCustId = "";
                string strTerminal = "";
                double FundsQty;
                int iTransMode = 0;
                // The client type is read once here and used later as the clientType parameter of
                // the COVER URLs.
                string strClientType1 = clsBALCommon.gobjclsValidation.GetClientType(txtClientId.Text);
                // Only the message shown depends on this validation. When it returns true and
                // fills strErrMsg, the text is displayed, but processing goes on in every case.
                if (clsBALCommon.gobjclsValidation.Client_Validation(txtClientId.Text.Trim(), "CLI", ref strErrMsg))
                {
                    if (strErrMsg != string.Empty)
                    {
                        clsBALCommon.gobjclsFunction.MessageBoxShow(strErrMsg, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                }

                // Doubling each single quote keeps the client id inside the SQL string literal.
                // For example, AB'C becomes AB''C.
                strHoldQuery = "SELECT RP_LMT_STRATERGY FROM CLIENT_MASTER WHERE CM_ENTITY_ID ='" + txtClientId.Text.Trim().Replace("'", "''") + "'";
                objDataTable = clsBALCommon.gobjclsFunction.ExecuteReader(strHoldQuery);
                // The segment letter comes from RP_LMT_STRATERGY: "C" when the value is CMB_AEAS
                // and "E" otherwise. If several rows come back, the loop overwrites sSegment each
                // time, so the last row decides.
                if (objDataTable.Rows.Count > 0 && objDataTable != null)
                {
                    foreach (DataRow dr in objDataTable.Rows)
                    {
                        if (dr["RP_LMT_STRATERGY"].ToString() == "CMB_AEAS")
                        {
                            sSegment = "C";
                        }
                        else
                        {
                            sSegment = "E";
                        }
                    }
                }
                else
                {
                    // The remote client master is tried only when the local master returns no
                    // rows. It is mapped to a segment letter the same way.
                    strHoldQuery = "SELECT RP_LMT_STRATERGY FROM REMOTE_CLIENT_MASTER WHERE CM_ENTITY_ID ='" + txtClientId.Text.Trim().Replace("'", "''") + "'";
                    objDataTable = clsBALCommon.gobjclsFunction.ExecuteReader(strHoldQuery);
                    if (objDataTable.Rows.Count > 0 && objDataTable != null)
                    {
                        foreach (DataRow dr in objDataTable.Rows)
                        {
                            if (dr["RP_LMT_STRATERGY"].ToString() == "CMB_AEAS")
                            {
                                sSegment = "C";
                            }
                            else
                            {
                                sSegment = "E";
                            }
                        }
                    }
                    else
                    {
                        // A client found in neither table ends the click here with a generic
                        // database message, before any bank or DP lookup.
                        clsBALCommon.gobjclsFunction.MessageBoxShow("There is some problem with the database.", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        return;
                    }
                }


                dt.Clear();
                strQuery = "";

                // Only the order type text selects the COVER path. Every other type takes the
                // bank/DP path further down, which chooses between the two by buy/sell side and
                // product.
                if (cboOrdType.Text == "COVER")
                {

                    // The COVER path sends the amount from the form field dblFundsQty, while the
                    // other paths use FundsOrQuantity.
                    FundsQty = dblFundsQty;

                    // Both bank combos must show text. An empty one means no account is enabled
                    // for the client, so nothing is queried.
                    if (cboBankName.Text == "" || cbobankDetails.Text == "")
                    {
                        lblErrMsg.Text = "No Accounts Enabled,Please Contact Sys Administrator.";
                        return;
                    }
                    // Only bank rows with segment type 'C' are considered. The bank name is quoted
                    // the same way as the client id above.
                    strQuery = "SELECT BM_BANK_CODE FROM BANK_MASTER WHERE BM_BANK_NAME = '" + cboBankName.Text.Trim().Replace("'", "''") + "' AND BM_SEGMENT_TYPE = 'C'";

                    dt = clsBALCommon.gobjclsFunction.CommonDatabaseQueryMasters(strQuery);

                    if (dt.Rows.Count != 0)
                    {

                        // Only the first matching row is read here, and the account number comes
                        // from the combo's bound SelectedValue, not its displayed text.
                        BankCode = dt.Rows[0]["BM_BANK_CODE"].ToString();
                        BankAccNo = cbobankDetails.SelectedValue.ToString().Trim();

                        // In the COVER path the transaction type stays 0, the same value the bank
                        // path uses; the DP path uses 1.
                        iTransMode = 0;


                    }
                    else
                    {

                        // Unlike the other paths, this lookup failure shows a message without
                        // returning. BankCode and BankAccNo stay empty, and the customer-id query
                        // below then runs with empty values.
                        clsBALCommon.gobjclsFunction.MessageBoxShow(clsBALCommon.gobjclsFunction.GetResourceString("There is some problem with the database"), MessageBoxButtons.OK, MessageBoxIcon.Information);

                    }

                    dt.Clear();

                    strQuery = "";

                    // The customer id is looked up by account number and bank code together. It is
                    // sent as custId in every COVER URL.
                    strQuery = "SELECT EBD_ACC_CUSTOMER_ID FROM ENTITY_BANK_DETAILS WHERE EBD_ACC_NUMBER = '" + BankAccNo.Trim().Replace("'", "''") + "' AND EBD_BM_BANK_CODE ='" + BankCode.Replace("'", "''") + "'";
                    dt = clsBALCommon.gobjclsFunction.CommonDatabaseQueryMasters(strQuery);

                    if (dt.Rows.Count != 0)
                    {

                        sCustId = dt.Rows[0]["EBD_ACC_CUSTOMER_ID"].ToString();

                    }
                    else
                    {

                        clsBALCommon.gobjclsFunction.MessageBoxShow(clsBALCommon.gobjclsFunction.GetResourceString("There is some problem with the database"), MessageBoxButtons.OK, MessageBoxIcon.Information);

                    }

                    // Only user type "T" gets a terminal value here. For any other user type,
                    // terminal goes out empty in the COVER URLs.
                    if (clsVariables.gstrUserType == "T")
                    {
                        strTerminal = "TWS";
                    }

                    string poaErrorString = string.Empty;
                    string anyErrorString = string.Empty;
                    int poaHoldEligibility = 0;

                    // The eligibility result drives the branches below. 0 with an empty error
                    // string goes ahead; 1 with an empty error string means POA linkage is
                    // pending; 2 shows the returned error; anything else is the default error
                    // case. The second out value is not examined.
                    poaHoldEligibility = clsBALCommon.gobjclsFunction.GetBankHoldEligibility(txtClientId.Text.Trim(), cboSettlementType.Text.Trim(), cboBankName.Text.Trim(), cbobankDetails.SelectedValue.ToString().Trim(), out poaErrorString, out anyErrorString);
                    // Both parts must hold to proceed. For example, eligibility 0 with a non-empty
                    // error string skips the first two branches and reaches the default case,
                    // which shows that error.
                    if (string.IsNullOrEmpty(poaErrorString) && poaHoldEligibility == 0)
                    {
                        // The token path is taken when the public check flag is on and the
                        // organisation is any of the four codes listed, or when the internal check
                        // flag is on and the organisation is the first code. All other cases build
                        // a plain URL without a token.
                        if ((clsVariables.gbPublicChk && ("NORBENO".Equals(clsVariables.gstrOrganisation) || "AXIS".Equals(clsVariables.gstrOrganisation) || "LANNELIA".Equals(clsVariables.gstrOrganisation) || "FENSANOR".Equals(clsVariables.gstrOrganisation)))
                      || (clsVariables.gbInternalChk && "NORBENO".Equals(clsVariables.gstrOrganisation)))
                        {
                            // Unsubscribing before subscribing keeps a repeated click from
                            // stacking the same token handlers. The flag and the token value are
                            // reset so a value from an earlier request is not reused.
                            UnSubscribeEventsforToken();
                            SubscribeEventsforToken();
                            tokenRecieved = false;
                            RandomTokenGen = 0;
                            // The Hold button stays disabled only during the wait. This stops a
                            // second click, which DoEvents could otherwise deliver, from starting
                            // another token request.
                            btnHold.Enabled = false;
                            // A fresh order sequence number is passed with the token request. The
                            // request bytes are then sent through the MDI form.
                            OrderSequenceNo = clsVariables.GetOrderSequenceNo();
                            byte[] sendData = clsBALCommon.gobjclsFunction.Send_ITS_Token_Req(txtClientId.Text.Trim(), OrderSequenceNo);
                            clsMain.gobjFrmMdi.SendDataToOrs(sendData);
                            // This is a 20-second deadline in wall-clock time, based on
                            // DateTime.Now.
                            DateTime tokenWaitEnd = DateTime.Now.AddMilliseconds(20000);
                            // The loop exits when the token flag becomes true, when the deadline
                            // passes, or when the form is disposed. The flag must be set by code
                            // outside this loop, such as a handler that runs while DoEvents pumps
                            // messages. The 1 ms sleep keeps the loop from spinning at full speed.
                            while (!tokenRecieved && DateTime.Now < tokenWaitEnd && !this.IsDisposed)
                            {
                                // refreshing the screen
                                Application.DoEvents();
                                System.Threading.Thread.Sleep(1);
                            }
                            btnHold.Enabled = true;
                            // The handlers are detached on every exit from the wait, whether or
                            // not a token arrived, so a late token cannot affect a later request.
                            UnSubscribeEventsforToken();
                            if (!tokenRecieved)
                            {
                                // The label is written only if the form still exists, since
                                // closing the form during DoEvents also ends the loop.
                                if (!this.IsDisposed) lblErrMsg.Text = "There is some problem in token generation. Contact System Admin.";
                                return;
                            }
                            // The label was cleared at the start of the try. Any text now was set
                            // while events were pumped during the wait, and the hold is abandoned.
                            if (lblErrMsg.Text != "")
                            {
                                return;
                            }

                            // The first organisation code also supports an authorised hold flow,
                            // chosen per bank through Bank_Hold_Release_Auth_Req.
                            if ("NORBENO".Equals(clsVariables.gstrOrganisation))
                            {
                                holdrelease = "OnlineHold";
                                // When the bank needs authorisation, a different parameter set is
                                // built (messageType 17, RequestType P, the entity id and today's
                                // date). The date parts are not padded: day 5 of month 3 becomes
                                // 5/3/ followed by the year.
                                if (clsVariables.Bank_Hold_Release_Auth_Req[BankCode.ToString()] == "Y")
                                {
                                    HoldReleaseURL = clsBALCommon.gobjclsLogin.Its_Hold_Rel_Servlet_Ows + "userId=" + Convert.ToInt64(clsBALCommon.gobjclsLogin.UserId).ToString() +
                                                "&clientId=" + txtClientId.Text + "&requestFrom=" + holdrelease + "&bankCode=" + BankCode + "&bankAccNo=" + BankAccNo +
                                               "&EntityID=" + clsVariables.gstrClientId + "&productId=C&amount=" + FundsQty.ToString() + "&dtTime=" + DateTime.Today.Day.ToString() + "/" + DateTime.Today.Month.ToString() + "/" + DateTime.Today.Year.ToString() +
                                               "&transactionType=" + iTransMode.ToString() + "&messageType=17&RequestType=P&channelId=" + clsVariables.gstrUserType + "&custId=" + sCustId.Trim() +
                                               "&terminal=" + strTerminal + "&exch=ALL&segmentId=" + strSegmentType + "&RT_TOKEN=" + RandomTokenGen.ToString();
                                    // For user types "O" and "W", the whole URL is UTF-8 encoded,
                                    // converted to Base64 and passed as PublicNetReq with a
                                    // forwarding target. For example, the text abc becomes YWJj.
                                    // For other user types the unwrapped URL is opened as it is.
                                    if (clsVariables.gstrUserType == "O")
                                    {
                                        HoldReleaseURL = clsBALCommon.gobjclsLogin.Its_Hold_Rel_Servlet_Ows + "FwdTo=OWS&PublicNetReq=" + Convert.ToBase64String(System.Text.Encoding.UTF8.GetBytes(HoldReleaseURL));
                                    }
                                    else if (clsVariables.gstrUserType == "W")
                                    {
                                        HoldReleaseURL = clsBALCommon.gobjclsLogin.Its_Hold_Rel_Servlet_Ows + "FwdTo=STW&PublicNetReq=" + Convert.ToBase64String(System.Text.Encoding.UTF8.GetBytes(HoldReleaseURL));
                                    }

                                    // The URL is handed to the shell to open, and the click ends
                                    // here. No servlet request is made, and the response timer is
                                    // not started on this path.
                                    System.Diagnostics.Process.Start(HoldReleaseURL);
                                    return;
                                }
                                // The online-hold URL is built in steps. The amount uses
                                // double.ToString, so its decimal separator follows the current
                                // culture; 1500.5 becomes "1500.5" or "1500,5".
                                HoldReleaseURL = clsBALCommon.gobjclsLogin.Its_Hold_Rel_Servlet_Ows
                                                + "userId=" + Convert.ToInt64(clsBALCommon.gobjclsLogin.UserId).ToString();
                                HoldReleaseURL = HoldReleaseURL + "&clientId=" + txtClientId.Text + "&bankId=" + BankCode;

                                HoldReleaseURL = HoldReleaseURL + "&accountNo=" + BankAccNo + "&productId=C&amount=" + FundsQty.ToString();
                                HoldReleaseURL = HoldReleaseURL + "&flag=OH&clientType=" + strClientType1 + "&transactionType=" + iTransMode.ToString();
                                HoldReleaseURL = HoldReleaseURL + "&channel=" + clsVariables.gstrUserType + "&OWSPassword=" + clsBALCommon.gobjclsLogin.ItS_Hold_Rel_Servlet_Pass_Ows;
                                HoldReleaseURL = HoldReleaseURL + "&custId=" + sCustId.Trim() + "&terminal=" + strTerminal + "&exchange=ALL&segment=" + strSegmentType + "&RT_TOKEN=" + RandomTokenGen.ToString();
                                // The finished URL is wrapped in Base64 as PublicNetReq with
                                // FwdTo=BankDp, so the servlet receives every parameter in one
                                // encoded value.
                                HoldReleaseURL = clsBALCommon.gobjclsLogin.Its_Hold_Rel_Servlet_Ows + "FwdTo=BankDp&PublicNetReq=" + Convert.ToBase64String(System.Text.Encoding.UTF8.GetBytes(HoldReleaseURL));
                            }
                            else if ("AXIS".Equals(clsVariables.gstrOrganisation))
                            {
                                // The second organisation code uses the same parameters as above.
                                HoldReleaseURL = clsBALCommon.gobjclsLogin.Its_Hold_Rel_Servlet_Ows
                                                 + "userId=" + Convert.ToInt64(clsBALCommon.gobjclsLogin.UserId).ToString();
                                HoldReleaseURL = HoldReleaseURL + "&clientId=" + txtClientId.Text + "&bankId=" + BankCode;

                                HoldReleaseURL = HoldReleaseURL + "&accountNo=" + BankAccNo + "&productId=C&amount=" + FundsQty.ToString();
                                HoldReleaseURL = HoldReleaseURL + "&flag=OH&clientType=" + strClientType1 + "&transactionType=" + iTransMode.ToString();
                                HoldReleaseURL = HoldReleaseURL + "&channel=" + clsVariables.gstrUserType + "&OWSPassword=" + clsBALCommon.gobjclsLogin.ItS_Hold_Rel_Servlet_Pass_Ows;
                                HoldReleaseURL = HoldReleaseURL + "&custId=" + sCustId.Trim() + "&terminal=" + strTerminal + "&exchange=ALL&segment=" + strSegmentType + "&RT_TOKEN=" + RandomTokenGen.ToString();
                                // Its wrapper has no FwdTo value: the encoded request follows the
                                // servlet base directly as &PublicNetReq.
                                HoldReleaseURL = clsBALCommon.gobjclsLogin.Its_Hold_Rel_Servlet_Ows + "&PublicNetReq=" + Convert.ToBase64String(System.Text.Encoding.UTF8.GetBytes(HoldReleaseURL));
                            }
                            else if ("LANNELIA".Equals(clsVariables.gstrOrganisation) || "FENSANOR".Equals(clsVariables.gstrOrganisation))
                            {
                                // The last two organisation codes build the same URL as the first
                                // code's online hold, and wrap it in the same way with
                                // FwdTo=BankDp.
                                HoldReleaseURL = clsBALCommon.gobjclsLogin.Its_Hold_Rel_Servlet_Ows
                                                 + "userId=" + Convert.ToInt64(clsBALCommon.gobjclsLogin.UserId).ToString();
                                HoldReleaseURL = HoldReleaseURL + "&clientId=" + txtClientId.Text + "&bankId=" + BankCode;

                                HoldReleaseURL = HoldReleaseURL + "&accountNo=" + BankAccNo + "&productId=C&amount=" + FundsQty.ToString();
                                HoldReleaseURL = HoldReleaseURL + "&flag=OH&clientType=" + strClientType1 + "&transactionType=" + iTransMode.ToString();
                                HoldReleaseURL = HoldReleaseURL + "&channel=" + clsVariables.gstrUserType + "&OWSPassword=" + clsBALCommon.gobjclsLogin.ItS_Hold_Rel_Servlet_Pass_Ows;
                                HoldReleaseURL = HoldReleaseURL + "&custId=" + sCustId.Trim() + "&terminal=" + strTerminal + "&exchange=ALL&segment=" + strSegmentType + "&RT_TOKEN=" + RandomTokenGen.ToString();
                                HoldReleaseURL = clsBALCommon.gobjclsLogin.Its_Hold_Rel_Servlet_Ows + "FwdTo=BankDp&PublicNetReq=" + Convert.ToBase64String(System.Text.Encoding.UTF8.GetBytes(HoldReleaseURL));
                            }
                        }
                        else
                        {
                            // Without the token path, the URL is a plain query with the password
                            // in it. It has no RT_TOKEN and is not Base64-wrapped.
                            HoldReleaseURL = clsBALCommon.gobjclsLogin.Its_Hold_Rel_Servlet_Ows
                                                 + "userId=" + Convert.ToInt64(clsBALCommon.gobjclsLogin.UserId).ToString();
                            HoldReleaseURL = HoldReleaseURL + "&clientId=" + txtClientId.Text + "&bankId=" + BankCode;

                            HoldReleaseURL = HoldReleaseURL + "&accountNo=" + BankAccNo + "&productId=C&amount=" + FundsQty.ToString();
                            HoldReleaseURL = HoldReleaseURL + "&flag=OH&clientType=" + strClientType1 + "&transactionType=" + iTransMode.ToString();
                            HoldReleaseURL = HoldReleaseURL + "&channel=" + clsVariables.gstrUserType + "&OWSPassword=" + clsBALCommon.gobjclsLogin.ItS_Hold_Rel_Servlet_Pass_Ows;
                            HoldReleaseURL = HoldReleaseURL + "&custId=" + sCustId.Trim() + "&terminal=" + strTerminal + "&exchange=ALL&segment=" + strSegmentType;
                        }
                        dt.Clear();
                        strQuery = "";

                        // The controls are switched off and a progress message is shown before the
                        // blocking servlet call, so nothing changes while it runs.
                        EnableDisable(false);
                        lblErrMsg.Text = "Request under process, please wait...";


                        // The log call is guarded by a check on the login's user type.
                        if (!'W'.Equals(clsBALCommon.gobjclsLogin.UserType))
                        {
                            // Only the text before the first '?' is logged, so the query
                            // parameters stay out of the log. A URL with no '?', such as the
                            // Base64-wrapped form, is logged in full.
                            clsBALCommon.gobjclsFunction.LogInformation(EnumLogFOR.FORMERRLOG, "frmCoverOrders:btnHold_Click", "URL " + HoldReleaseURL.Split('?')[0]);
                        }
                        // The flag stops a second request while one is already in place. It is set
                        // right after the call returns, whatever the response.
                        if (!isHoldAlreadyPlaced)
                        {
                            string sResp = clsBALCommon.gobjclsFunction.OnlineHoldReqResp(HoldReleaseURL, "");

                            isHoldAlreadyPlaced = true;

                            // The response timer's interval depends on the organisation: 30
                            // seconds for the last two codes and 75 seconds for the second. Other
                            // organisations keep whatever interval the timer already has.
                            if (clsVariables.gstrOrganisation == "LANNELIA" || clsVariables.gstrOrganisation == "FENSANOR")
                            {
                                tmrResp.Interval = 30000;
                            }

                            if (clsVariables.gstrOrganisation == "AXIS")
                            {
                                tmrResp.Interval = 75000;
                            }

                            tmrResp.Enabled = true;
                            tmrResp.Start();
                            // With an empty reply, the hold is taken as not placed: the flags are
                            // reset and OK, Know Your Margin and Cancel are enabled again so the
                            // user can retry or leave.
                            if (!string.IsNullOrEmpty(sResp))
                            {
                                ProcessHoldResp(sResp);
                            }
                            else
                            {
                                isHoldAlreadyPlaced = false;
                                mbHoldClicked = false;
                                btnOK.Enabled = true;
                                btnKnowYourMargin.Enabled = true;
                                btnCancel.Enabled = true;
                            }
                            // The timer runs only while the request and ProcessHoldResp are
                            // handled in this click. It is stopped here and set back to the
                            // organisation's interval for its next use.
                            tmrResp.Stop();
                            tmrResp.Enabled = false;
                            if (clsVariables.gstrOrganisation == "LANNELIA" || clsVariables.gstrOrganisation == "FENSANOR")
                            {
                                tmrResp.Interval = 30000;
                            }
                            else if (clsVariables.gstrOrganisation == "AXIS")
                            {
                                tmrResp.Interval = 75000;
                            }
                        }
                    }
                    else if (string.IsNullOrEmpty(poaErrorString) && poaHoldEligibility == 1)
                    {
                        // The POA-pending message depends on the side. If the side is neither Buy
                        // nor Sell, the label stays cleared and only the log entry is written.
                        if (cboBuySell.Text.ToUpper() == "BUY".ToUpper())
                        {
                            lblErrMsg.Text = "POA linkage for Bank account is under process / not available. Customer can transfer funds from Internet Trading Site (ITS).";
                        }
                        else if (cboBuySell.Text.ToUpper() == "SELL".ToUpper())
                        {
                            lblErrMsg.Text = "This facility is currently not available for the customer as POA linkage for Demat account is under process / not available. ";
                        }

                        clsBALCommon.gobjclsFunction.LogInformation(EnumLogFOR.FORMERRLOG, "frmCoverOrders:btnHold_Click", lblErrMsg.Text.ToString());
                    }
                    else if (poaHoldEligibility == 2)
                    {
                        // Eligibility 2 shows the error string from the check exactly as returned.
                        lblErrMsg.Text = poaErrorString;
                        clsBALCommon.gobjclsFunction.LogInformation(EnumLogFOR.FORMERRLOG, "frmCoverOrders:btnHold_Click", "Inside the poa error case. POA Eligibility is: " + poaHoldEligibility.ToString() + " Error: " + poaErrorString);
                    }
                    else
                    {
                        // In the default case an empty error string is replaced with a generic
                        // message, so the label always shows some text.
                        if (string.IsNullOrEmpty(poaErrorString))
                        {
                            poaErrorString = "There is some issue in getting data.";
                            clsBALCommon.gobjclsFunction.LogInformation(EnumLogFOR.FORMERRLOG, "frmCoverOrders:btnHold_Click", "Error String is empty.");
                        }

                        lblErrMsg.Text = poaErrorString;
                        clsBALCommon.gobjclsFunction.LogInformation(EnumLogFOR.FORMERRLOG, "frmCoverOrders:btnHold_Click", "Inside the default error case. POA Eligibility is: " + poaHoldEligibility.ToString() + " Error: " + poaErrorString);
                    }
                }
                else
                {
                    // The terminal and client type for the bank and DP URLs depend on the user
                    // type. For "T" they come from the terminal constant and the client type
                    // lookup; for "O" they come from the operator terminal and the OWS client
                    // type. Any other user type leaves both empty.
                    if (clsVariables.gstrUserType == "T")
                    {
                        strTerminal = "TWS";
                        strCustType = clsBALCommon.gobjclsValidation.GetClientType(txtClientId.Text);
                    }
                    else if (clsVariables.gstrUserType == "O")
                    {
                        strTerminal = clsBALCommon.gobjclsVariable.OPERATOR_SPEEDEX_TERMINAL;
                        strCustType = clsVariables.gstrOWSClientType;
                    }
                    // Because && binds more tightly than ||, the product checks apply only to
                    // Sell. Every Buy takes the bank path, a Sell takes it only for products other
                    // than CASH, COLLATERAL and ENCASH, and every other case goes to the DP path
                    // below.
                    if (cboBuySell.Text.ToUpper() == "Buy".ToUpper() || cboBuySell.Text.ToUpper() == "Sell".ToUpper() && cboProductID.Text != "CASH" && cboProductID.Text != "COLLATERAL" && cboProductID.Text != "ENCASH")
                    {
                        // An empty bank name or account combo means no account is enabled, so the
                        // click stops here before any query.
                        if (cboBankName.Text == string.Empty || cbobankDetails.Text == string.Empty)
                        {
                            lblErrMsg.Text = "No Accounts Enabled,Please Contact Sys Administrator.";
                            return;
                        }
                        // The bank code is read from the master, and the last row wins if several
                        // match. The transaction type is set to 0 for a funds hold.
                        objDataTable = null;
                        strQuery = "select BM_BANK_CODE from BANK_MASTER where BM_BANK_NAME='" + cboBankName.Text.Trim().Replace("'", "''") + "' and BM_SEGMENT_TYPE='C'";
                        objDataTable = clsBALCommon.gobjclsFunction.ExecuteReader(strQuery);
                        if (objDataTable.Rows.Count > 0 && objDataTable != null)
                        {
                            foreach (DataRow dr in objDataTable.Rows)
                            {
                                strBankCode = dr["BM_BANK_CODE"].ToString();
                            }
                            strBankAccNo = cbobankDetails.SelectedValue.ToString().Trim();
                            iTranType = 0;
                        }
                        else
                        {
                            // In this path a missing bank row ends the click at once, so the URL
                            // is never built with an empty bank code.
                            clsBALCommon.gobjclsFunction.MessageBoxShow("There is some problem with the database.", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            return;
                        }
                        // The customer id is required here: no matching ENTITY_BANK_DETAILS row
                        // ends the click with a database message.
                        objDataTable = null;
                        strQuery = "SELECT EBD_ACC_CUSTOMER_ID FROM ENTITY_BANK_DETAILS WHERE EBD_ACC_NUMBER = '" + strBankAccNo.Replace("'", "''") + "' AND EBD_BM_BANK_CODE ='" + strBankCode.Replace("'", "''") + "'";
                        objDataTable = clsBALCommon.gobjclsFunction.ExecuteReader(strQuery);
                        if (objDataTable.Rows.Count > 0 && objDataTable != null)
                        {
                            foreach (DataRow dr in objDataTable.Rows)
                            {
                                strCustID = dr["EBD_ACC_CUSTOMER_ID"].ToString().Trim();
                            }
                        }
                        else
                        {
                            clsBALCommon.gobjclsFunction.MessageBoxShow("There is some problem with the database.", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            return;
                        }
                        // Hold is disabled from this point. The token-failure returns below leave
                        // it disabled, and only the error branches at the end re-enable Cancel.
                        btnHold.Enabled = false;
                        {
                            string errorString = string.Empty;
                            string anyErrorString = string.Empty;
                            int poaHoldEligibility = 0;
                            
                            // The same eligibility check and branching as the COVER path, with the
                            // error string checked in the same way.
                            poaHoldEligibility = clsBALCommon.gobjclsFunction.GetBankHoldEligibility(txtClientId.Text.Trim(), cboSettlementType.Text.Trim(), cboBankName.Text.Trim(), cbobankDetails.SelectedValue.ToString().Trim(), out errorString, out anyErrorString);
                            if (string.IsNullOrEmpty(errorString) && poaHoldEligibility == 0)
                            {
                                // The same organisation and network test as in the COVER path
                                // decides whether a token is fetched first.
                                if ((clsVariables.gbPublicChk && ("NORBENO".Equals(clsVariables.gstrOrganisation) || "AXIS".Equals(clsVariables.gstrOrganisation) || "LANNELIA".Equals(clsVariables.gstrOrganisation) || "FENSANOR".Equals(clsVariables.gstrOrganisation)))
                                || (clsVariables.gbInternalChk && "NORBENO".Equals(clsVariables.gstrOrganisation)))
                                {
                                    holdrelease = "OnlineHold";
                                    UnSubscribeEventsforToken();
                                    SubscribeEventsforToken();
                                    tokenRecieved = false;
                                    RandomTokenGen = 0;
                                    // A fresh sequence number is used for each token request, and
                                    // the wait below is the same 20-second pumped loop as in the
                                    // COVER path.
                                    OrderSequenceNo = clsVariables.GetOrderSequenceNo();
                                    byte[] sendData = clsBALCommon.gobjclsFunction.Send_ITS_Token_Req(txtClientId.Text.Trim(), OrderSequenceNo);
                                    clsMain.gobjFrmMdi.SendDataToOrs(sendData);
                                    DateTime tokenWaitEnd = DateTime.Now.AddMilliseconds(20000);
                                    while (!tokenRecieved && DateTime.Now < tokenWaitEnd && !this.IsDisposed)
                                    {
                                        // refreshing the screen
                                        Application.DoEvents();
                                        System.Threading.Thread.Sleep(1);
                                    }
                                    UnSubscribeEventsforToken();
                                    if (!tokenRecieved)
                                    {
                                        if (!this.IsDisposed) lblErrMsg.Text = "There is some problem in token generation. Contact System Admin.";
                                        return;
                                    }
                                    if (lblErrMsg.Text != "")
                                    {
                                        return;
                                    }
                                    // For the first organisation code, this path always sends the
                                    // operator terminal constant and the OWS client type, whatever
                                    // the user type, instead of the strTerminal and strCustType
                                    // values chosen above.
                                    if (clsVariables.gstrOrganisation == "NORBENO")
                                    {
                                        btnHold.Enabled = false;
                                        // Banks marked "Y" go through the authorised flow, which
                                        // is opened in the shell. The handler returns right away,
                                        // so no request or timer follows.
                                        if (clsVariables.Bank_Hold_Release_Auth_Req[strBankCode.ToString()] == "Y")
                                        {
                                            HoldReleaseURL = clsBALCommon.gobjclsLogin.Its_Hold_Rel_Servlet_Ows + "userId=" + clsBALCommon.gobjclsLogin.UserId + "&clientId=" + txtClientId.Text.Trim() + "&requestFrom=" + holdrelease + "&bankCode=" + strBankCode + "&bankAccNo=" + strBankAccNo +
                                                    "&EntityID=" + clsVariables.gstrClientId + "&productId=C&amount=" + FundsOrQuantity.ToString() + "&dtTime=" + DateTime.Today.Day.ToString() + "/" + DateTime.Today.Month.ToString() + "/" + DateTime.Today.Year.ToString() +
                                                    "&transactionType=" + iTranType.ToString() + "&messageType=17&RequestType=P&channelId=" + clsVariables.gstrUserType + "&custId=" + strCustID +
                                                    "&terminal=" + clsBALCommon.gobjclsVariable.OPERATOR_SPEEDEX_TERMINAL + "&exch=ALL&segmentId=" + sSegment + "&RT_TOKEN=" + RandomTokenGen.ToString();
                                            if (clsVariables.gstrUserType == "O")
                                            {
                                                HoldReleaseURL = clsBALCommon.gobjclsLogin.Its_Hold_Rel_Servlet_Ows + "FwdTo=OWS&PublicNetReq=" + Convert.ToBase64String(System.Text.Encoding.UTF8.GetBytes(HoldReleaseURL));
                                            }
                                            else if (clsVariables.gstrUserType == "W")
                                            {
                                                HoldReleaseURL = clsBALCommon.gobjclsLogin.Its_Hold_Rel_Servlet_Ows + "FwdTo=STW&PublicNetReq=" + Convert.ToBase64String(System.Text.Encoding.UTF8.GetBytes(HoldReleaseURL));
                                            }

                                            System.Diagnostics.Process.Start(HoldReleaseURL);
                                            return;
                                        }
                                        // The token is added as RT_TOKEN before the URL is
                                        // wrapped, so it travels inside the Base64 payload.
                                        HoldReleaseURL = clsBALCommon.gobjclsLogin.Its_Hold_Rel_Servlet_Ows + "userId=" + clsBALCommon.gobjclsLogin.UserId + "&clientId=" + txtClientId.Text.Trim() + "&bankId=" + strBankCode + "&accountNo=" + strBankAccNo +
                                                "&productId=C&amount=" + FundsOrQuantity.ToString() + "&flag=OH&clientType=" + clsVariables.gstrOWSClientType + "&transactionType=" + iTranType.ToString() + "&channel=" + clsVariables.gstrUserType +
                                                "&OWSPassword=" + clsBALCommon.gobjclsLogin.ItS_Hold_Rel_Servlet_Pass_Ows + "&custId=" + strCustID + "&terminal=" + clsBALCommon.gobjclsVariable.OPERATOR_SPEEDEX_TERMINAL + "&exchange=ALL&segment=" + sSegment + "&RT_TOKEN=" + RandomTokenGen.ToString();

                                        HoldReleaseURL = clsBALCommon.gobjclsLogin.Its_Hold_Rel_Servlet_Ows + "FwdTo=BankDp&PublicNetReq=" + Convert.ToBase64String(System.Text.Encoding.UTF8.GetBytes(HoldReleaseURL));
                                    }
                                    else if (clsVariables.gstrOrganisation == "AXIS" || clsVariables.gstrOrganisation == "FENSANOR")
                                    {
                                        btnHold.Enabled = false;
                                        HoldReleaseURL = clsBALCommon.gobjclsLogin.Its_Hold_Rel_Servlet_Ows + "userId=" + clsBALCommon.gobjclsLogin.UserId + "&clientId=" + txtClientId.Text.Trim() + "&bankId=" + strBankCode + "&accountNo=" + strBankAccNo +
                                                "&productId=C&amount=" + FundsOrQuantity.ToString() + "&flag=OH&clientType=" + strCustType + "&transactionType=" + iTranType.ToString() + "&channel=" + clsVariables.gstrUserType +
                                                "&OWSPassword=" + clsBALCommon.gobjclsLogin.ItS_Hold_Rel_Servlet_Pass_Ows + "&custId=" + strCustID + "&terminal=" + strTerminal + "&exchange=ALL&segment=" + sSegment + "&RT_TOKEN=" + RandomTokenGen.ToString();

                                        HoldReleaseURL = clsBALCommon.gobjclsLogin.Its_Hold_Rel_Servlet_Ows + "&PublicNetReq=" + Convert.ToBase64String(System.Text.Encoding.UTF8.GetBytes(HoldReleaseURL));
                                    }
                                }
                                else
                                {
                                    // Without the token path, the bank URL is sent as a plain
                                    // query with no RT_TOKEN.
                                    btnHold.Enabled = false;
                                    HoldReleaseURL = clsBALCommon.gobjclsLogin.Its_Hold_Rel_Servlet_Ows + "userId=" + clsBALCommon.gobjclsLogin.UserId + "&clientId=" + txtClientId.Text.Trim() + "&bankId=" + strBankCode + "&accountNo=" + strBankAccNo +
                                                "&productId=C&amount=" + FundsOrQuantity.ToString() + "&flag=OH&clientType=" + strCustType + "&transactionType=" + iTranType.ToString() + "&channel=" + clsVariables.gstrUserType +
                                                "&OWSPassword=" + clsBALCommon.gobjclsLogin.ItS_Hold_Rel_Servlet_Pass_Ows + "&custId=" + strCustID + "&terminal=" + strTerminal + "&exchange=ALL&segment=" + sSegment;
                                }
                                // The interval is chosen and the timer started before the blocking
                                // request, as in the COVER path.
                                if (clsVariables.gstrOrganisation == "LANNELIA" || clsVariables.gstrOrganisation == "FENSANOR")
                                {
                                    tmrResp.Interval = 30000;
                                }
                                else if (clsVariables.gstrOrganisation == "AXIS")
                                {
                                    tmrResp.Interval = 75000;
                                }
                                tmrResp.Enabled = true;
                                tmrResp.Start();
                                lblErrMsg.Text = "Request under process, please wait...";
                                btnHold.Enabled = false;
                                EnableDisable(false);

                                clsBALCommon.gobjclsFunction.LogInformation(EnumLogFOR.FORMERRLOG, "frmCoverOrders:btnHold_Click", "URL " + HoldReleaseURL.Split('?')[0]);

                                // Here ProcessHoldResp gets the reply even when it is empty; the
                                // COVER and DP paths check for an empty reply first.
                                if (!isHoldAlreadyPlaced)
                                {
                                    string sResp = clsBALCommon.gobjclsFunction.OnlineHoldReqResp(HoldReleaseURL, "");

                                    isHoldAlreadyPlaced = true;

                                    ProcessHoldResp(sResp);
                                }

                                // Stopping the timer and setting the interval again leaves it
                                // ready for the next click.
                                tmrResp.Stop();
                                tmrResp.Enabled = false;
                                if (clsVariables.gstrOrganisation == "LANNELIA" || clsVariables.gstrOrganisation == "FENSANOR")
                                {
                                    tmrResp.Interval = 30000;
                                }
                                else if (clsVariables.gstrOrganisation == "AXIS")
                                {
                                    tmrResp.Interval = 75000;
                                }
                            }
                            else if (string.IsNullOrEmpty(errorString) && poaHoldEligibility == 1)
                            {
                                if (cboBuySell.Text.ToUpper() == "BUY".ToUpper())
                                {
                                    lblErrMsg.Text = "POA linkage for Bank account is under process / not available. Customer can transfer funds from Internet Trading Site (ITS).";
                                }
                                else if (cboBuySell.Text.ToUpper() == "SELL".ToUpper())
                                {
                                    lblErrMsg.Text = "This facility is currently not available for the customer as POA linkage for Demat account is under process / not available. ";
                                }

                                // The eligibility failure branches re-enable Cancel and clear the
                                // placed flag, so the user can leave or try again.
                                btnCancel.Enabled = true;
                                isHoldAlreadyPlaced = false;
                                clsBALCommon.gobjclsFunction.LogInformation(EnumLogFOR.FORMERRLOG, "frmCoverOrders:btnHold_Click", lblErrMsg.Text.ToString());
                            }
                            else if (poaHoldEligibility == 2)
                            {
                                lblErrMsg.Text = errorString;
                                btnCancel.Enabled = true;
                                isHoldAlreadyPlaced = false;
                                clsBALCommon.gobjclsFunction.LogInformation(EnumLogFOR.FORMERRLOG, "frmCoverOrders:btnHold_Click", "Inside the poa error case. POA Eligibility is: " + poaHoldEligibility.ToString());
                            }
                            else
                            {
                                if (string.IsNullOrEmpty(errorString))
                                {
                                    errorString = "There is some issue in getting data.";
                                    clsBALCommon.gobjclsFunction.LogInformation(EnumLogFOR.FORMERRLOG, "frmCoverOrders:btnHold_Click", "Error String is empty.");
                                }

                                lblErrMsg.Text = errorString;
                                btnCancel.Enabled = true;
                                isHoldAlreadyPlaced = false;
                                clsBALCommon.gobjclsFunction.LogInformation(EnumLogFOR.FORMERRLOG, "frmCoverOrders:btnHold_Click", "Inside the default error case. POA Eligibility is: " + poaHoldEligibility.ToString() + " Error: " + errorString);
                            }
                        }
                    }
                    else
                    {
                        // The DP path needs both DP combos to have text; otherwise no DP account
                        // is enabled for the client.
                        if (cboDpName.Text == string.Empty || cboDpDetails.Text == string.Empty)
                        {
                            lblErrMsg.Text = "No Accounts Enabled,Please Contact Sys Administrator.";
                            return;
                        }
                        objDataTable = null;
                        // Only DP rows with segment type 'E' match the name. As with banks, the
                        // last matching row supplies the code.
                        strQuery = "SELECT DM_DP_CODE FROM DP_MASTER WHERE DM_DP_NAME='" + cboDpName.Text.Trim().Replace("'", "''") + "' and DM_SEGMENT_TYPE='E'";

                        objDataTable = clsBALCommon.gobjclsFunction.ExecuteReader(strQuery);
                        if (objDataTable.Rows.Count > 0 && objDataTable != null)
                        {
                            foreach (DataRow dr in objDataTable.Rows)
                            {
                                strBankCode = dr["DM_DP_CODE"].ToString();
                            }
                            // The DP account is taken from the combo's displayed text, not from
                            // SelectedValue as the bank account is.
                            strBankAccNo = cboDpDetails.Text.Trim();
                            // The transaction type is 1 for a securities hold. Each & in the
                            // security id is encoded as %26 so it does not split the query string;
                            // for example A&B becomes A%26B.
                            iTranType = 1;
                            strSymbolNew = txtSecurityId.Text.Trim().Replace("&", "%26");
                        }
                        else
                        {
                            clsBALCommon.gobjclsFunction.MessageBoxShow("There is some problem with the database.", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            return;
                        }
                        btnHold.Enabled = false;
                        // A settlement type number is looked up only for client type "NR"; every
                        // other client type sends 0. It appears only in the plain Sell URL below.
                        if (strCustType == "NR")
                        {
                            iDPSettlementType = clsBALCommon.gobjclsFunction.GetSettlementType(cboSettlementType.Text);
                        }
                        else
                        {
                            iDPSettlementType = 0;
                        }

                        {
                            string errorString = string.Empty;
                            string anyErrorString = string.Empty;
                            int poaHoldEligibility = 0;

                            // The DP eligibility check returns only one error string, but its
                            // result codes are read the same way as the bank check's.
                            poaHoldEligibility = clsBALCommon.gobjclsFunction.GetDPHoldEligibility(txtClientId.Text.Trim(), cboSettlementType.Text.Trim(), cboDpName.Text.Trim(), cboDpDetails.Text.Trim(), out errorString);
                            if (string.IsNullOrEmpty(errorString) && poaHoldEligibility == 0)
                            {
                                if ((clsVariables.gbPublicChk && ("NORBENO".Equals(clsVariables.gstrOrganisation) || "AXIS".Equals(clsVariables.gstrOrganisation) || "LANNELIA".Equals(clsVariables.gstrOrganisation) || "FENSANOR".Equals(clsVariables.gstrOrganisation)))
                                || (clsVariables.gbInternalChk && "NORBENO".Equals(clsVariables.gstrOrganisation)))
                                {
                                    UnSubscribeEventsforToken();
                                    SubscribeEventsforToken();
                                    tokenRecieved = false;
                                    RandomTokenGen = 0;
                                    OrderSequenceNo = clsVariables.GetOrderSequenceNo();
                                    byte[] sendData = clsBALCommon.gobjclsFunction.Send_ITS_Token_Req(txtClientId.Text.Trim(), OrderSequenceNo);
                                    clsMain.gobjFrmMdi.SendDataToOrs(sendData);
                                    DateTime tokenWaitEnd = DateTime.Now.AddMilliseconds(20000);
                                    while (!tokenRecieved && DateTime.Now < tokenWaitEnd && !this.IsDisposed)
                                    {
                                        // refreshing the screen
                                        Application.DoEvents();
                                        System.Threading.Thread.Sleep(1);
                                    }
                                    UnSubscribeEventsforToken();
                                    if (!tokenRecieved)
                                    {
                                        if (!this.IsDisposed) lblErrMsg.Text = "There is some problem in token generation. Contact System Admin.";
                                        return;
                                    }
                                    if (lblErrMsg.Text != "")
                                    {
                                        return;
                                    }
                                    btnHold.Enabled = false;
                                    // The token DP URL sends the quantity as securityQty and fixes
                                    // ISIN to 0. It uses the DP servlet base and password, not the
                                    // bank ones.
                                    HoldReleaseURL = clsBALCommon.gobjclsLogin.ITS_DP_URL.Trim() + "transactionType=" + iTranType.ToString() + "&clientId=" + txtClientId.Text.Trim() + "&userId=" + clsBALCommon.gobjclsLogin.UserId + "&symbol=" + strSymbolNew + "&productId=C&DPId=" + strBankCode + "&DPAccNo=" + strBankAccNo + "&securityQty=" + FundsOrQuantity.ToString() + "&flag=OH&channel=" + clsVariables.gstrUserType + "&ISIN=0" + "&OWSPassword=" + clsBALCommon.gobjclsLogin.ITS_DP_PASS + "&terminal=" + strTerminal + "&clientType=" + strCustType + "&exchange=ALL&ProductID=C" + "&segment=" + sSegment + "&RT_TOKEN=" + RandomTokenGen.ToString();
                                    // Two organisation codes wrap it with FwdTo=BankDp, and the
                                    // second code uses &PublicNetReq without FwdTo. For other
                                    // codes the URL is left unwrapped.
                                    if (clsVariables.gstrOrganisation == "NORBENO" || clsVariables.gstrOrganisation == "FENSANOR")
                                    {
                                        HoldReleaseURL = clsBALCommon.gobjclsLogin.ITS_DP_URL + "FwdTo=BankDp&PublicNetReq=" + Convert.ToBase64String(System.Text.Encoding.UTF8.GetBytes(HoldReleaseURL));
                                    }
                                    else if (clsVariables.gstrOrganisation == "AXIS")
                                    {
                                        HoldReleaseURL = clsBALCommon.gobjclsLogin.ITS_DP_URL + "&PublicNetReq=" + Convert.ToBase64String(System.Text.Encoding.UTF8.GetBytes(HoldReleaseURL));
                                    }
                                }
                                else
                                {
                                    btnHold.Enabled = false;
                                    if (cboBuySell.Text.ToUpper() == "Buy".ToUpper())
                                    {
                                        HoldReleaseURL = clsBALCommon.gobjclsLogin.Its_Hold_Rel_Servlet_Ows + "userId=" + clsBALCommon.gobjclsLogin.UserId + "&clientId=" + txtClientId.Text.Trim() + "&bankId=" + strBankCode + "&accountNo=" + strBankAccNo +
                                                   "&productId=C&amount=" + FundsOrQuantity.ToString() + "&flag=OH&clientType=" + strCustType + "&transactionType=" + iTranType.ToString() + "&channel=" + clsVariables.gstrUserType +
                                                   "&OWSPassword=" + clsBALCommon.gobjclsLogin.ItS_Hold_Rel_Servlet_Pass_Ows + "&custId=" + strCustID + "&terminal=" + strTerminal + "&exchange=ALL&segment=" + sSegment;
                                    }
                                    else if (cboBuySell.Text.ToUpper() == "Sell".ToUpper())
                                    {
                                        // The plain Sell request goes to the DP servlet and is the
                                        // only URL that carries settlementType, the value worked
                                        // out for NR clients.
                                        HoldReleaseURL = clsBALCommon.gobjclsLogin.ITS_DP_URL.Trim() + "transactionType=" + iTranType.ToString() + "&clientId=" + txtClientId.Text.Trim() +
                                      "&userId=" + clsBALCommon.gobjclsLogin.UserId + "&symbol=" + strSymbolNew + "&productId=C&DPId=" + strBankCode + "&DPAccNo=" + strBankAccNo + "&securityQty=" + FundsOrQuantity.ToString() +
                                      "&flag=OH&channel=" + clsVariables.gstrUserType + "&ISIN=0" + "&OWSPassword=" + clsBALCommon.gobjclsLogin.ITS_DP_PASS + "&terminal=" + strTerminal + "&clientType=" + strCustType +
                                      "&exchange=ALL&ProductID=C" + "&segment=" + sSegment + "&settlementType=" + iDPSettlementType.ToString();
                                    }
                                }
                                // The timer handling matches the other paths: the interval is set
                                // by organisation, the timer runs during the request and is reset
                                // afterwards.
                                if (clsVariables.gstrOrganisation == "LANNELIA" || clsVariables.gstrOrganisation == "FENSANOR")
                                {
                                    tmrResp.Interval = 30000;
                                }
                                else if (clsVariables.gstrOrganisation == "AXIS")
                                {
                                    tmrResp.Interval = 75000;
                                }
                                tmrResp.Enabled = true;
                                tmrResp.Start();
                                lblErrMsg.Text = "Request under process, please wait...";
                                btnHold.Enabled = false;
                                EnableDisable(false);

                                clsBALCommon.gobjclsFunction.LogInformation(EnumLogFOR.FORMERRLOG, "frmCoverOrders:btnHold_Click", "URL " + HoldReleaseURL.Split('?')[0]);

                                if (!isHoldAlreadyPlaced)
                                {
                                    string sResp = clsBALCommon.gobjclsFunction.OnlineHoldReqResp(HoldReleaseURL, "");

                                    isHoldAlreadyPlaced = true;

                                    // An empty DP reply is reported as a problem talking to the
                                    // servlet, and Hold and Cancel are enabled again. The placed
                                    // flag stays true after this reply.
                                    if (!string.IsNullOrEmpty(sResp))
                                    {
                                        ProcessHoldResp(sResp);
                                    }
                                    else
                                    {
                                        lblErrMsg.Text = "There is some problem in interfacing with ITS Servlet.";
                                        btnHold.Enabled = true;
                                        btnCancel.Enabled = true;
                                    }
                                }
                                tmrResp.Stop();
                                tmrResp.Enabled = false;
                                if (clsVariables.gstrOrganisation == "LANNELIA" || clsVariables.gstrOrganisation == "FENSANOR")
                                {
                                    tmrResp.Interval = 30000;
                                    
                                }
                                else if (clsVariables.gstrOrganisation == "AXIS")
                                {
                                    tmrResp.Interval = 75000;
                                    
                                }
                            }
                            else if (string.IsNullOrEmpty(errorString) && poaHoldEligibility == 1)
                            {
                                if (cboBuySell.Text.ToUpper() == "BUY".ToUpper())
                                {
                                    lblErrMsg.Text = "POA linkage for Bank account is under process / not available. Customer can transfer funds from Internet Trading Site (ITS).";
                                }
                                else if (cboBuySell.Text.ToUpper() == "SELL".ToUpper())
                                {
                                    lblErrMsg.Text = "This facility is currently not available for the customer as POA linkage for Demat account is under process / not available. ";
                                }

                                btnCancel.Enabled = true;
                                isHoldAlreadyPlaced = false;
                                clsBALCommon.gobjclsFunction.LogInformation(EnumLogFOR.FORMERRLOG, "frmCoverOrders:btnHold_Click", lblErrMsg.Text.ToString());
                            }
                            else if (poaHoldEligibility == 2)
                            {
                                // As in the bank path, eligibility 2 shows the returned error, and
                                // Cancel is enabled again with the placed flag cleared.
                                lblErrMsg.Text = errorString;
                                btnCancel.Enabled = true;
                                isHoldAlreadyPlaced = false;
                                clsBALCommon.gobjclsFunction.LogInformation(EnumLogFOR.FORMERRLOG, "frmCoverOrders:btnHold_Click", "Inside the poa error case. POA Eligibility is: " + poaHoldEligibility.ToString() + " Error: " + errorString);
                            }
                            else
                            {
                                // The default DP error case also enables Hold again, so the user
                                // can retry at once. It does not change the placed flag.
                                if (string.IsNullOrEmpty(errorString))
                                {
                                    errorString = "There is some issue in getting data.";
                                    clsBALCommon.gobjclsFunction.LogInformation(EnumLogFOR.FORMERRLOG, "frmCoverOrders:btnHold_Click", "Error String is empty.");
                                }

                                lblErrMsg.Text = errorString;
                                btnHold.Enabled = true;
                                btnCancel.Enabled = true;
                                clsBALCommon.gobjclsFunction.LogInformation(EnumLogFOR.FORMERRLOG, "frmCoverOrders:btnHold_Click", "Inside the default error case. POA Eligibility is: " + poaHoldEligibility.ToString() + " Error: " + errorString);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // The exception is only logged, with the form name and handler name. The user sees
                // no message, and the controls keep whatever state they had when the exception was
                // thrown.
                clsBALCommon.gobjclsFunction.LogInformation(EnumLogFOR.FORMERRLOG, "frmCoverOrders", "btnHold_Click", ex);
            }
        }

    }
}
