/*
 * Runs the Hold action of the retail basket form. It checks the user's hold privilege and works
 * out the client's segment from the client master tables, then follows one of two paths: a
 * bank-account hold when fundShortfall is non-zero, or a DP-account hold when securityShortfall is
 * non-empty. Each path looks up account codes, asks an eligibility check whether the hold may
 * proceed, and for eligible clients builds a request URL, in some cases after fetching a one-time
 * token over the ORS link. The request is sent once through OnlineHoldReqResp and its reply goes
 * to ProcessHoldRelResponse. The form-level flags isHoldAlreadyPlaced and isResFromITS and the
 * tmrCreateBasket timer carry the request state from one click to the next.
 */
using RaldeVia.MiraVex;
using EvtaNo.BNCSUI;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using System;
using System.Data;
using System.Drawing.Printing;
using System.Windows.Forms;

namespace EvtaNo.BNCSUI
{
    public partial class frmCreateRetailBasket : Form
    { 

        /// <summary>
        /// Runs the whole flow on the UI thread. At each failed lookup or check it returns early
        /// and leaves a message in lblErrorMsg or a message box. If fundShortfall is zero and
        /// securityShortfall is empty, it does only the privilege, segment and channel steps and
        /// sends nothing.
        /// </summary>
        public void actionOnHoldClick()
        {
            // Stays 0 unless the DP path runs for a client whose channel is "NR"; it is sent only
            // in the DP URLs that carry settlementType.
            int SettlementType = 0;
            string strQuery = string.Empty;
            string strBankName = string.Empty;
            string strBankID = string.Empty;
            string strTerminal = string.Empty;
            string strClientID = string.Empty;
            string strChannel = string.Empty;
            string strSegmentID = string.Empty;
            string Number = string.Empty;
            string strSecuritySymbol = string.Empty;
            string strProfileUrl = string.Empty;
            // Set to 0 on the bank path and 5 on the DP path. Each path returns before building a
            // URL if its lookup fails, so the variable is assigned whenever it is read.
            int Transactiontype;
            DataTable dtp = new DataTable();
            string strTokenError = string.Empty;
            // Holds the amount for the bank-hold URLs. It is copied from fundShortfall only after
            // the bank code lookup succeeds; otherwise it stays 0.
            double _dblFundShortfall = 0;
            try
            {
                // Stops the timer for the length of the click. Only the two request-sending blocks
                // turn it back on; early returns and the error branches leave it off.
                tmrCreateBasket.Enabled = false;
                // Records the isHoldAlreadyPlaced value at entry, which decides later whether the
                // request is actually sent.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ProFile, "frmClientRetailBasket-btnHold_Click", "isHoldAlreadyPlaced" + isHoldAlreadyPlaced);

                // Operator users of the speedex type need the hold/release flag to be anything
                // other than "N"; any other user type skips this check.
                if (clsBALCommon.gobjclsLogin.UserType == clsBALCommon.gobjclsVariable.OPERATOR_SPEEDEX_USER && clsVariables.gstrHoldRel == "N")
                {
                    clsBALCommon.gobjclsFunction.MessageBoxShow("Client does not have privilege to perform Hold.", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
                else if (clsBALCommon.gobjclsValidation.Client_Validation(txtClientId.Text.Trim(), "CLI", ref strTokenError) && strTokenError != string.Empty)
                {
                    clsBALCommon.gobjclsFunction.MessageBoxShow(strTokenError, MessageBoxButtons.OK, MessageBoxIcon.Information);
                }

                // Doubling single quotes keeps the client id inside the SQL literal, so a value
                // like a'b is sent as a''b.
                strQuery = "SELECT RP_LMT_STRATERGY FROM CLIENT_MASTER WHERE CM_ENTITY_ID ='" + txtClientId.Text.Trim().Replace("'", "''") + "'";
                dtp = clsBALCommon.gobjclsFunction.ExecuteReader(strQuery);
                if (dtp.Rows.Count > 0 && dtp != null)
                {
                    // Every returned row overwrites strSegmentID, so with several rows the last
                    // one decides: a strategy of "CMB_AEAS" gives "C", and any other value gives
                    // "E".
                    foreach (DataRow dr in dtp.Rows)
                    {
                        if (dr["RP_LMT_STRATERGY"].ToString() == "CMB_AEAS")
                        {
                            strSegmentID = "C";
                        }
                        else
                        {
                            strSegmentID = "E";
                        }
                    }
                }
                else
                {
                    // Used only when CLIENT_MASTER has no row for the client. The same
                    // strategy-to-segment rule is applied to REMOTE_CLIENT_MASTER.
                    strQuery = "SELECT RP_LMT_STRATERGY FROM REMOTE_CLIENT_MASTER WHERE CM_ENTITY_ID ='" + txtClientId.Text.Trim().Replace("'", "''") + "'";
                    dtp = clsBALCommon.gobjclsFunction.ExecuteReader(strQuery);
                    if (dtp.Rows.Count > 0 && dtp != null)
                    {
                        foreach (DataRow dr in dtp.Rows)
                        {
                            if (dr["RP_LMT_STRATERGY"].ToString() == "CMB_AEAS")
                            {
                                strSegmentID = "C";
                            }
                            else
                            {
                                strSegmentID = "E";
                            }
                        }
                    }
                    else
                    {
                        // If neither master table knows the client, the click ends here, before
                        // any account or shortfall handling.
                        clsBALCommon.gobjclsFunction.MessageBoxShow("There is some problem with the database.", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        return;
                    }

                }

                // Terminal and channel start empty so that user types other than "T" and "O" send
                // empty terminal and clientType values.
                strTerminal = string.Empty;
                strChannel = string.Empty;

                // For "T" users the terminal is the fixed "TWS" and the channel comes from the
                // client's type. For "O" users both values come from the operator settings.
                if (clsVariables.gstrUserType == 'T'.ToString())
                {
                    strTerminal = "TWS";
                    strChannel = clsBALCommon.gobjclsValidation.GetClientType(txtClientId.Text);
                }
                else if (clsVariables.gstrUserType == 'O'.ToString())
                {
                    strTerminal = clsBALCommon.gobjclsVariable.OPERATOR_SPEEDEX_TERMINAL;
                    strChannel = clsVariables.gstrOWSClientType;
                }

                // Entered whenever fundShortfall is non-zero, whether or not securityShortfall is
                // also set. The DP path below is reached only when fundShortfall is zero.
                if (fundShortfall !=0 || (fundShortfall !=0 && securityShortfall !=string.Empty))
                {
                    // A bank name and a selected account value are both required before any lookup
                    // is made.
                    if (cboBankName.Text == string.Empty || cboBankDetails.SelectedValue.ToString().Trim() == string.Empty)
                    {
                        lblErrorMsg.Text = "No Accounts Enabled,Please Contact Sys Administrator.";
                        return;
                    }

                    dtp = null;
                    // Resolves the bank name to its code for segment type 'C'. With several
                    // matching rows, the last code is kept.
                    strQuery = "select BM_BANK_CODE from BANK_MASTER where BM_BANK_NAME='" + cboBankName.Text.Trim().Replace("'", "''") + "' and BM_SEGMENT_TYPE='C'";
                    dtp = clsBALCommon.gobjclsFunction.ExecuteReader(strQuery);
                    if (dtp.Rows.Count > 0 && dtp != null)
                    {
                        foreach (DataRow dr in dtp.Rows)
                        {
                            strBankID = dr["BM_BANK_CODE"].ToString();
                        }
                        // The account number, the transaction type 0 for a bank hold and the
                        // amount are captured here, so they are available only when the bank code
                        // lookup succeeded.
                        Number = cboBankDetails.SelectedValue.ToString().Trim();
                        Transactiontype = 0;
                        _dblFundShortfall = fundShortfall;
                    }
                    else
                    {
                        clsBALCommon.gobjclsFunction.MessageBoxShow("There is some problem with the database.", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        return;
                    }
                    dtp = null;
                    // Finds the bank's customer id for this account and bank code, which is sent
                    // as custId in the URLs. A missing row stops the click.
                    strQuery = "SELECT EBD_ACC_CUSTOMER_ID FROM ENTITY_BANK_DETAILS WHERE EBD_ACC_NUMBER = '" + Number.Replace("'", "''") + "' AND EBD_BM_BANK_CODE ='" + strBankID.Replace("'", "''") + "'";

                    dtp = clsBALCommon.gobjclsFunction.ExecuteReader(strQuery);
                    if (dtp.Rows.Count > 0 && dtp != null)
                    {
                        foreach (DataRow dr in dtp.Rows)
                        {
                            strClientID = dr["EBD_ACC_CUSTOMER_ID"].ToString().Trim();
                        }
                    }
                    else
                    {
                        clsBALCommon.gobjclsFunction.MessageBoxShow("There is some problem with the database.", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        return;
                    }

                    // The Hold button stays disabled from here on in every bank-path branch below,
                    // including the error branches, which enable only btnClose.
                    btnHold.Enabled = false;
                    string errorString = string.Empty;
                    string strSegmentCode = string.Empty;
                    int PoaEligibity = 0;
                    // The result picks the branch below: 0 with no error text sends the request, 1
                    // with no error text reports a POA linkage message, 2 shows errorString, and
                    // any other combination falls to the default branch. strSegmentCode is filled
                    // but not read afterwards.
                    PoaEligibity = clsBALCommon.gobjclsFunction.GetBankHoldEligibility(txtClientId.Text.Trim(), cboSettlementType.Text.Trim(), cboBankName.Text.Trim(), cboBankDetails.SelectedValue.ToString().Trim(), out errorString, out strSegmentCode);


                    if (string.IsNullOrEmpty(errorString) && 0 == PoaEligibity)
                    {
                        // The token and per-organisation URLs are used only for a public login
                        // with one of the four listed organisations, or for an internal login with
                        // the first one. Everyone else gets the plain URL in the else branch.
                        if ((clsVariables.gbPublicChk && 
                            ("NORBENO".Equals(clsVariables.gstrOrganisation)
                            || "AXIS".Equals(clsVariables.gstrOrganisation) || "LANNELIA".Equals(clsVariables.gstrOrganisation)
                            || "FENSANOR".Equals(clsVariables.gstrOrganisation)))
                            || (clsVariables.gbInternalChk && "NORBENO".Equals(clsVariables.gstrOrganisation)))
                        {
                            // This value is sent only as requestFrom in the authorisation URL
                            // below.
                            strBankName = "OnlineHold";
                            #region 
                            // Removing the handlers before adding them keeps a second click from
                            // registering the token handler twice.
                            UnSubscribeEventsforToken();
                            SubscribeEventsforToken();
                            // Clearing the flag and the token first means the wait below can end
                            // only on a reply to this request, not on a value left from an earlier
                            // one.
                            tokenRecieved = false;
                            RandomTokenGen = 0;
                            // A fresh order sequence number is taken and sent with the token
                            // request through the MDI form's ORS connection.
                            OrderSequenceNo = clsVariables.GetOrderSequenceNo();
                            byte[] btsTokenMsg = clsBALCommon.gobjclsFunction.Send_ITS_Token_Req(txtClientId.Text.Trim(), OrderSequenceNo);
                            clsMain.gobjFrmMdi.SendDataToOrs(btsTokenMsg);
                            // Pumps the message loop until the token handler sets tokenRecieved,
                            // so the form stays responsive while the reply comes back; the wait
                            // also ends after 20 s or when the form closes.
                            DateTime tokenWaitEnd = DateTime.Now.AddMilliseconds(20000);
                            while (tokenRecieved == false && DateTime.Now < tokenWaitEnd && !this.IsDisposed)
                            {
                                Application.DoEvents();
                                // The 1 ms sleep keeps the wait loop from spinning at full CPU
                                // between message pumps.
                                System.Threading.Thread.Sleep(1);
                            }
                            // The handlers are removed on every outcome, so later token messages
                            // no longer reach this form.
                            UnSubscribeEventsforToken();
                            if (!tokenRecieved)
                            {
                                // The form may have closed during DoEvents, so the label is
                                // written only if it still exists.
                                if (!this.IsDisposed) lblErrorMsg.Text = "There is some problem in token generation. Contact System Admin.";
                                return;
                            }
                            // Any text already in lblErrorMsg ends the click here, after the token
                            // has arrived, without building or sending a request.
                            if (lblErrorMsg.Text != "")
                            {
                                return;
                            }
                            #endregion
                            if ("NORBENO".Equals(clsVariables.gstrOrganisation))
                            {
                                btnHold.Enabled = false;
                                // The lookup is keyed by the bank code found above. A "Y" entry
                                // opens the authorisation URL with Process.Start and returns at
                                // once, without starting the timer, calling OnlineHoldReqResp or
                                // setting isHoldAlreadyPlaced.
                                if ((clsVariables.Bank_Hold_Release_Auth_Req[strBankID.ToString()]) == "Y")
                                {
                                    // The date is built as day/month/year with no zero padding,
                                    // and messageType=17 with RequestType=P is sent alongside the
                                    // token.
                                    strProfileUrl = clsBALCommon.gobjclsLogin.Its_Hold_Rel_Servlet_Ows + "userId=" + clsBALCommon.gobjclsLogin.UserId + "&clientId=" + txtClientId.Text.Trim() +
                                        "&requestFrom=" + strBankName + "&bankCode=" + strBankID + "&bankAccNo=" + Number + "&EntityID=" + clsVariables.gstrClientId +
                                        "&productId=C" + "&amount=" + _dblFundShortfall.ToString() + "&dtTime=" +
                                        System.DateTime.Today.Day.ToString() + "/" + System.DateTime.Today.Month.ToString() + "/" + System.DateTime.Today.Year.ToString() +
                                        "&transactionType=" + Transactiontype.ToString() + "&messageType=17&RequestType=P"
                                        + "&channelId=" + clsVariables.gstrUserType + "&custId=" + strClientID + "&terminal=" + clsBALCommon.gobjclsVariable.OPERATOR_SPEEDEX_TERMINAL
                                        + "&exch=ALL" + "&segmentId=" + strSegmentID + "&RT_TOKEN=" + RandomTokenGen.ToString();


                                    // The whole URL, servlet base included, is Base64-encoded from
                                    // its UTF-8 bytes into PublicNetReq. "O" users are forwarded
                                    // to OWS and "W" users to STW; any other user type opens the
                                    // unwrapped URL.
                                    if (clsVariables.gstrUserType == 'O'.ToString())
                                    {
                                        strProfileUrl = clsBALCommon.gobjclsLogin.Its_Hold_Rel_Servlet_Ows + "FwdTo=OWS" + "&PublicNetReq=" + Convert.ToBase64String(System.Text.Encoding.UTF8.GetBytes(strProfileUrl));
                                    }
                                    else if (clsVariables.gstrUserType == 'W'.ToString())
                                    {
                                        strProfileUrl = clsBALCommon.gobjclsLogin.Its_Hold_Rel_Servlet_Ows + "FwdTo=STW" + "&PublicNetReq=" + Convert.ToBase64String(System.Text.Encoding.UTF8.GetBytes(strProfileUrl));
                                    }

                                    System.Diagnostics.Process.Start(strProfileUrl);

                                    return;
                                }
                                // Without the authorisation flag, the request uses flag=OH, sends
                                // the operator client type and the operator terminal, and carries
                                // the token in RT_TOKEN.
                                strProfileUrl = clsBALCommon.gobjclsLogin.Its_Hold_Rel_Servlet_Ows + "userId=" + clsBALCommon.gobjclsLogin.UserId + "&clientId=" + txtClientId.Text.Trim() +
                                    "&bankId=" + strBankID + "&accountNo=" + Number + "&productId=C" + "&amount=" + _dblFundShortfall.ToString()
                                    + "&flag=OH&clientType=" + clsVariables.gstrOWSClientType + "&transactionType=" + Transactiontype.ToString() + "&channel=" + clsVariables.gstrUserType +
                                     "&OWSPassword=" + clsBALCommon.gobjclsLogin.ItS_Hold_Rel_Servlet_Pass_Ows + "&custId=" + strClientID + "&terminal=" + clsBALCommon.gobjclsVariable.OPERATOR_SPEEDEX_TERMINAL
                                    + "&exchange=ALL" + "&segment=" + strSegmentID + "&RT_TOKEN=" + RandomTokenGen.ToString();

                                // The full URL is Base64-encoded into PublicNetReq with
                                // FwdTo=BankDp, and the result replaces strProfileUrl before it is
                                // sent.
                                strProfileUrl = clsBALCommon.gobjclsLogin.Its_Hold_Rel_Servlet_Ows + "FwdTo=BankDp" + "&PublicNetReq=" + Convert.ToBase64String(System.Text.Encoding.UTF8.GetBytes(strProfileUrl));
                            }
                            else if ("AXIS".Equals(clsVariables.gstrOrganisation))
                            {
                                btnHold.Enabled = false;
                                // For the second organisation, the channel and terminal worked out
                                // earlier are sent instead of the operator values.
                                strProfileUrl = clsBALCommon.gobjclsLogin.Its_Hold_Rel_Servlet_Ows + "userId=" + clsBALCommon.gobjclsLogin.UserId + "&clientId=" + txtClientId.Text.Trim() +
                                    "&bankId=" + strBankID + "&accountNo=" + Number + "&productId=C" + "&amount=" + _dblFundShortfall.ToString()
                                    + "&flag=OH&clientType=" + strChannel + "&transactionType=" + Transactiontype.ToString() + "&channel=" + clsVariables.gstrUserType +
                                    "&OWSPassword=" + clsBALCommon.gobjclsLogin.ItS_Hold_Rel_Servlet_Pass_Ows + "&custId=" + strClientID + "&terminal=" + strTerminal
                                    + "&exchange=ALL" + "&segment=" + strSegmentID + "&RT_TOKEN=" + RandomTokenGen.ToString();
                                // This wrapper has no FwdTo parameter; PublicNetReq follows the
                                // servlet base directly with a leading "&".
                                strProfileUrl = clsBALCommon.gobjclsLogin.Its_Hold_Rel_Servlet_Ows + "&PublicNetReq=" + Convert.ToBase64String(System.Text.Encoding.UTF8.GetBytes(strProfileUrl));
                            }
                            else if ("LANNELIA".Equals(clsVariables.gstrOrganisation) ||
                                    "FENSANOR".Equals(clsVariables.gstrOrganisation))
                            {
                                btnHold.Enabled = false;

                                strProfileUrl = clsBALCommon.gobjclsLogin.Its_Hold_Rel_Servlet_Ows + "userId=" + clsBALCommon.gobjclsLogin.UserId + "&clientId=" + txtClientId.Text.Trim() +
                                    "&bankId=" + strBankID + "&accountNo=" + Number + "&productId=C" + "&amount=" + fundShortfall.ToString()
                                    + "&flag=OH&clientType=" + strChannel + "&transactionType=" + Transactiontype.ToString() + "&channel=" + clsVariables.gstrUserType +
                                    "&OWSPassword=" + clsBALCommon.gobjclsLogin.ItS_Hold_Rel_Servlet_Pass_Ows + "&custId=" + strClientID + "&terminal=" + strTerminal
                                    + "&exchange=ALL" + "&segment=" + strSegmentID + "&RT_TOKEN=" + RandomTokenGen.ToString();

                                strProfileUrl = clsBALCommon.gobjclsLogin.Its_Hold_Rel_Servlet_Ows + "FwdTo=BankDp" + "&PublicNetReq=" + Convert.ToBase64String(System.Text.Encoding.UTF8.GetBytes(strProfileUrl));
                            }

                        }
                        else
                        {
                            btnHold.Enabled = false;

                            // The plain bank-hold URL for all other logins has no token and no
                            // Base64 wrapping.
                            strProfileUrl = clsBALCommon.gobjclsLogin.Its_Hold_Rel_Servlet_Ows + "userId=" + clsBALCommon.gobjclsLogin.UserId + "&clientId=" + txtClientId.Text.Trim() +
                                "&bankId=" + strBankID + "&accountNo=" + Number + "&productId=C" + "&amount=" + fundShortfall.ToString()
                                + "&flag=OH&clientType=" + strChannel + "&transactionType=" + Transactiontype.ToString() + "&channel=" + clsVariables.gstrUserType +
                                "&OWSPassword=" + clsBALCommon.gobjclsLogin.ItS_Hold_Rel_Servlet_Pass_Ows + "&custId=" + strClientID + "&terminal=" + strTerminal
                                + "&exchange=ALL" + "&segment=" + strSegmentID;
                        }

                        // The timer is started before the call so it is running while
                        // OnlineHoldReqResp blocks. isResFromITS stays true only for the duration
                        // of that call.
                        tmrCreateBasket.Enabled = true;
                        tmrCreateBasket.Start();
                        isResFromITS = true;
                        lblErrorMsg.Text = "Request under process, please wait...";
                        btnHold.Enabled = false;
                        // Only the bank path disables the other inputs through
                        // EnableDisable(false); the DP path does not.
                        EnableDisable(false);
                        // Only the text before the first '?' is logged, so the query string with
                        // its account data, password and token stays out of the log. If the URL
                        // has no '?', the whole string is logged.
                        clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ProFile, "frmOrderEntry", "URL " + strProfileUrl.Split('?')[0]);
                        // While isHoldAlreadyPlaced is true, a repeated click skips the network
                        // call and response handling entirely. Only the error branches reset the
                        // flag.
                        if (!isHoldAlreadyPlaced)
                        {
                            string strRes = clsBALCommon.gobjclsFunction.OnlineHoldReqResp(strProfileUrl, string.Empty);
                            // The flag is set before the response is processed, so it is already
                            // true even if ProcessHoldRelResponse throws.
                            isHoldAlreadyPlaced = true;
                            ProcessHoldRelResponse(strRes);
                        }
                        isResFromITS = false;
                    }
                    else if (string.IsNullOrEmpty(errorString) && 1 == PoaEligibity)
                    {
                        // The message depends on which account combo is enabled. If neither is
                        // enabled, the label keeps its earlier text, and that text is what gets
                        // logged.
                        if (cboBankName.Enabled)
                        {
                            lblErrorMsg.Text = "POA linkage for Bank account is under process / not available. Customer can transfer funds from Internet Trading Site (ITS).";
                        }
                        else if (cboDpName.Enabled)
                        {
                            lblErrorMsg.Text = "This facility is currently not available for the customer as POA linkage for Demat account is under process / not available. ";
                        }
                        // The error branches re-enable Close, stop the timer, set its interval to
                        // 30000 ms (30 s) and clear isHoldAlreadyPlaced so the next click can send
                        // again.
                        btnClose.Enabled = true;
                        isResFromITS = false;
                        tmrCreateBasket.Enabled = false;
                        tmrCreateBasket.Interval = 30000;
                        isHoldAlreadyPlaced = false;
                        isResFromITS = false;
                        clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ProFile, "frmOrderEntry:btnHold_Click", lblErrorMsg.Text.ToString());
                    }
                    else if (2 == PoaEligibity)
                    {
                        lblErrorMsg.Text = errorString;
                        btnClose.Enabled = true;
                        isResFromITS = false;
                        tmrCreateBasket.Enabled = false;
                        tmrCreateBasket.Interval = 30000;
                        isHoldAlreadyPlaced = false;
                        isResFromITS = false;
                        clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ProFile, "frmOrderEntry:btnHold_Click", "Inside the poa error case. POA Eligibility is: " + PoaEligibity.ToString());
                    }
                    else
                    {
                        // If the check gave neither a usable result nor an error text, a generic
                        // message is shown and the empty error is logged separately.
                        if (string.IsNullOrEmpty(errorString))
                        {
                            errorString = "There is some issue in getting data.";
                            clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ProFile, "frmOrderEntry:btnHold_Click", "Error String is empty.");
                        }
                        lblErrorMsg.Text = errorString;
                        btnClose.Enabled = true;
                        isResFromITS = false;
                        tmrCreateBasket.Enabled = false;
                        tmrCreateBasket.Interval = 30000;
                        isHoldAlreadyPlaced = false;
                        isResFromITS = false;
                        clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ProFile, "frmOrderEntry:btnHold_Click", "Inside the default error case. POA Eligibility is: " + PoaEligibity.ToString() + " Error: " + errorString);
                    }
                }
                else if(securityShortfall != string.Empty)
                {
                    // The DP path needs both a DP name and a DP account before any lookup.
                    if (cboDpName.Text == string.Empty || cboDpDetails.Text == string.Empty)
                    {
                        lblErrorMsg.Text = "No Accounts Enabled,Please Contact Sys Administrator.";
                        return;
                    }

                    dtp = null;
                    // strBankID is reused here to hold the DP code for segment type 'E'; with
                    // several rows, the last one is kept.
                    strQuery = "SELECT DM_DP_CODE FROM DP_MASTER WHERE DM_DP_NAME='" + cboDpName.Text.Trim().Replace("'", "''") + "' and DM_SEGMENT_TYPE='E'";
                    dtp = clsBALCommon.gobjclsFunction.ExecuteReader(strQuery);
                    if (dtp.Rows.Count > 0 && dtp != null)
                    {
                        foreach (DataRow dr in dtp.Rows)
                        {
                            strBankID = dr["DM_DP_CODE"].ToString();
                        }

                        // The DP account comes from the combo's text, not from its SelectedValue
                        // as on the bank path.
                        Number = cboDpDetails.Text.Trim();
                        Transactiontype = 5; //Transaction Type for DP Type
                        strSecuritySymbol = String.Empty;
                    }
                    else
                    {
                        clsBALCommon.gobjclsFunction.MessageBoxShow("There is some problem with the database.", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        return;
                    }

                    btnHold.Enabled = false;
                    // strChannel is "NR" only if the user-type block above set it so; every other
                    // channel sends settlementType 0.
                    if (strChannel == "NR")
                    {
                        SettlementType = clsBALCommon.gobjclsFunction.GetSettlementType(cboSettlementType.Text);
                    }
                    else
                    {
                        SettlementType = 0;
                    }
                    string errorString = string.Empty;
                    string strSegmentCode= string.Empty;
                    int PoaEligibity = 0;
                    // Same result codes as the bank check, but no segment code is returned.
                    PoaEligibity = clsBALCommon.gobjclsFunction.GetDPHoldEligibility(txtClientId.Text.Trim(), cboSettlementType.Text.Trim(), cboDpName.Text.Trim(), cboDpDetails.Text.Trim(), out errorString);

                    if (string.IsNullOrEmpty(errorString) && 0 == PoaEligibity)
                    { 
                        // The same login and organisation test as on the bank path decides whether
                        // a token is fetched.
                        if ((clsVariables.gbPublicChk && 
                            ("NORBENO".Equals(clsVariables.gstrOrganisation) || 
                            "AXIS".Equals(clsVariables.gstrOrganisation) ||
                            "LANNELIA".Equals(clsVariables.gstrOrganisation) ||
                            "FENSANOR".Equals(clsVariables.gstrOrganisation)))
                            || (clsVariables.gbInternalChk && "NORBENO".Equals(clsVariables.gstrOrganisation)))
                        {
                            #region Token Verification NORBENO Public login
                            UnSubscribeEventsforToken();
                            SubscribeEventsforToken();
                            tokenRecieved = false;
                            RandomTokenGen = 0;
                            OrderSequenceNo = clsVariables.GetOrderSequenceNo();
                            byte[] btsTokenMsg = clsBALCommon.gobjclsFunction.Send_ITS_Token_Req(txtClientId.Text.Trim(), OrderSequenceNo);
                            clsMain.gobjFrmMdi.SendDataToOrs(btsTokenMsg);
                            DateTime tokenWaitEnd = DateTime.Now.AddMilliseconds(20000);
                            while (tokenRecieved == false && DateTime.Now < tokenWaitEnd && !this.IsDisposed)
                            {
                                Application.DoEvents();
                                System.Threading.Thread.Sleep(1);
                            }
                            UnSubscribeEventsforToken();
                            if (!tokenRecieved)
                            {
                                if (!this.IsDisposed) lblErrorMsg.Text = "There is some problem in token generation. Contact System Admin.";
                                return;
                            }

                            // As on the bank path, leftover label text ends the click after the
                            // token arrives.
                            if (lblErrorMsg.Text != "")
                            {
                                return;
                            }
                            #endregion
                            btnHold.Enabled = false;
                            // This NORBENO-style request is built first; the AXIS and later
                            // branches replace it entirely, and only the first branch wraps it.
                            strProfileUrl = clsBALCommon.gobjclsLogin.ITS_DP_URL.Trim() + 
                                "transactionType=" + Transactiontype.ToString() + 
                                "&clientId=" + txtClientId.Text.Trim() + 
                                "&userId=" + clsBALCommon.gobjclsLogin.UserId + 
                                "&symbol=" + strSecuritySymbol + 
                                "&productId=C" + 
                                "&DPId=" + strBankID + 
                                "&DPAccNo=" + Number + 
                                "&securityQty=" + _dblFundShortfall.ToString() + 
                                "&flag=OH" + 
                                "&channel=" + clsVariables.gstrUserType + 
                                "&ISIN=0" + 
                                "&OWSPassword=" + clsBALCommon.gobjclsLogin.ITS_DP_PASS + 
                                "&terminal=" + strTerminal + 
                                "&clientType=" + strChannel + 
                                "&exchange=ALL" + 
                                "&ProductID=C" + 
                                "&segment=" + strSegmentID + 
                                "&RT_TOKEN=" + RandomTokenGen.ToString();

                            if ("NORBENO".Equals(clsVariables.gstrOrganisation))
                            {

                                // For the first organisation, the request is Base64-wrapped with
                                // FwdTo=BankDp under the DP base URL.
                                strProfileUrl = clsBALCommon.gobjclsLogin.ITS_DP_URL + 
                                    "FwdTo=BankDp" + 
                                    "&PublicNetReq=" + Convert.ToBase64String(System.Text.Encoding.UTF8.GetBytes(strProfileUrl));
                            }
                            else if ("AXIS".Equals(clsVariables.gstrOrganisation))
                            {
                                // This request sends the raw securityShortfall text as secDetails
                                // and empty ISIN, custId, symbol and signedTimeEnabled values.
                                strProfileUrl = clsBALCommon.gobjclsLogin.ITS_DP_URL.Trim() + 
                                    "&userId=" + clsBALCommon.gobjclsLogin.UserId + 
                                    "&DPId=" + strBankID + 
                                    "&DPAccNo=" + Number + 
                                    "&productId=C" + 
                                    "&segment=" + strSegmentID + 
                                    "&exchange=ALL" + 
                                    "&secDetails=" + securityShortfall + 
                                    "&flag=OH" + 
                                    "&ISIN=" + "" + 
                                    "&settlementType=" + SettlementType.ToString() + 
                                    "&channel=" + clsVariables.gstrUserType + 
                                    "&terminal=" + strTerminal + 
                                    "&clientId=" + txtClientId.Text.Trim() + 
                                    "&custId=" + "" + 
                                    "&clientType=" + strChannel + 
                                    "&symbol=" + "" + 
                                    "&signedTimeEnabled=" + "" + 
                                    "&transactionType=" + Transactiontype.ToString() + 
                                    "&resStatus=0" + 
                                    "&RT_TOKEN=" + RandomTokenGen.ToString();

                                // The second organisation's wrapper has no FwdTo, matching the
                                // bank path.
                                strProfileUrl = clsBALCommon.gobjclsLogin.ITS_DP_URL + 
                                    "&PublicNetReq=" + System.Convert.ToBase64String(System.Text.Encoding.UTF8.GetBytes(strProfileUrl));
                            }
                            else if ("LANNELIA".Equals(clsVariables.gstrOrganisation) || "FENSANOR".Equals(clsVariables.gstrOrganisation))
                            {
                                // The last two organisations send the same fields as the second
                                // but wrap them with FwdTo=BankDp.
                                strProfileUrl = clsBALCommon.gobjclsLogin.ITS_DP_URL.Trim() + 
                                    "&userId=" + clsBALCommon.gobjclsLogin.UserId + 
                                    "&DPId=" + strBankID + 
                                    "&DPAccNo=" + Number + 
                                    "&productId=C" + 
                                    "&segment=" + strSegmentID + 
                                    "&exchange=ALL" + 
                                    "&secDetails=" + securityShortfall + 
                                    "&flag=OH" + 
                                    "&ISIN=" + "" + 
                                    "&settlementType=" + SettlementType.ToString() + 
                                    "&channel=" + clsVariables.gstrUserType + 
                                    "&terminal=" + strTerminal + 
                                    "&clientId=" + txtClientId.Text.Trim() + 
                                    "&custId=" + "" + 
                                    "&clientType=" + strChannel + 
                                    "&symbol=" + "" + 
                                    "&signedTimeEnabled=" + "" + 
                                    "&transactionType=" + Transactiontype.ToString() + 
                                    "&resStatus=0" + 
                                    "&RT_TOKEN=" + RandomTokenGen.ToString();


                                // If the organisation matched none of these branches, the
                                // unwrapped first-form URL built above is sent.
                                strProfileUrl = clsBALCommon.gobjclsLogin.ITS_DP_URL +
                                    "FwdTo=BankDp" +
                                    "&PublicNetReq=" + Convert.ToBase64String(System.Text.Encoding.UTF8.GetBytes(strProfileUrl));
                            }
                        }
                        else
                        {
                            btnHold.Enabled = false;
                            // The plain DP URL for all other logins has no token and no Base64
                            // wrapping.
                            strProfileUrl = clsBALCommon.gobjclsLogin.ITS_DP_URL.Trim() + 
                                "&userId=" + clsBALCommon.gobjclsLogin.UserId + 
                                "&DPId=" + strBankID + 
                                "&DPAccNo=" + Number + 
                                "&productId=C" + 
                                "&segment=" + strSegmentID + 
                                "&exchange=ALL" + 
                                "&secDetails=" + securityShortfall + 
                                "&flag=OH" + 
                                "&ISIN=" + "" + 
                                "&settlementType=" + SettlementType.ToString() + 
                                "&channel=" + clsVariables.gstrUserType + 
                                "&terminal=" + strTerminal + 
                                "&clientId=" + txtClientId.Text.Trim() + 
                                "&custId=" + "" + 
                                "&clientType=" + strChannel + 
                                "&symbol=" + "" + 
                                "&signedTimeEnabled=" + "" + 
                                "&transactionType=" + Transactiontype.ToString() + 
                                "&resStatus=0";
                        }
                        // Same sending sequence as the bank path, except that the other inputs are
                        // not disabled.
                        tmrCreateBasket.Enabled = true;
                        tmrCreateBasket.Start();
                        isResFromITS = true;
                        lblErrorMsg.Text = "Request under process, please wait...";
                        btnHold.Enabled = false;

                        clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ProFile, "frmOrderEntry", "URL " + strProfileUrl.Split('?')[0]);
                        // The same single-send guard as on the bank path; only the DP error
                        // branches for results 1 and 2 clear it again.
                        if (!isHoldAlreadyPlaced)
                        {
                            string strRes = clsBALCommon.gobjclsFunction.OnlineHoldReqResp(strProfileUrl, string.Empty);
                            isHoldAlreadyPlaced = true;
                            ProcessHoldRelResponse(strRes);
                        }
                        isResFromITS = false;
                    }
                    else if (string.IsNullOrEmpty(errorString) && 1 == PoaEligibity)
                    {
                        // Tests cboBankName first even on the DP path, so the bank message appears
                        // whenever that combo is enabled.
                        if (cboBankName.Enabled)
                        {
                            lblErrorMsg.Text = "POA linkage for Bank account is under process / not available. Customer can transfer funds from Internet Trading Site (ITS).";
                        }
                        else if (cboDpName.Enabled)
                        {
                            lblErrorMsg.Text = "This facility is currently not available for the customer as POA linkage for Demat account is under process / not available. ";
                        }
                        btnClose.Enabled = true;
                        isResFromITS = false;
                        tmrCreateBasket.Enabled = false;
                        tmrCreateBasket.Interval = 30000;
                        isHoldAlreadyPlaced = false;
                        clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ProFile, "frmCreateRetailBasket:btnHold_Click", lblErrorMsg.Text.ToString());
                    }
                    else if (2 == PoaEligibity)
                    {
                        // Shows the eligibility error text as returned and logs it with the result
                        // code.
                        lblErrorMsg.Text = errorString;
                        btnClose.Enabled = true;
                        isResFromITS = false;
                        tmrCreateBasket.Enabled = false;
                        tmrCreateBasket.Interval = 30000;
                        isHoldAlreadyPlaced = false;
                        clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ProFile, "frmCreateRetailBasket:btnHold_Click", "Inside the poa error case. POA Eligibility is: " + PoaEligibity.ToString()  +" Error: "+ errorString);
                        }
                    else
                    {
                        if (string.IsNullOrEmpty(errorString))
                        {
                            errorString = "There is some issue in getting data.";
                            clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ProFile, "frmCreateRetailBasket:btnHold_Click", "Error String is empty.");
                        }
                        lblErrorMsg.Text = errorString;
                        // Unlike the other error branches, this one re-enables Hold and leaves
                        // isHoldAlreadyPlaced and the timer interval as they were.
                        tmrCreateBasket.Enabled = false;
                        btnHold.Enabled = true;
                        btnClose.Enabled = true;
                        clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ProFile, "frmCreateRetailBasket:btnHold_Click", "Inside the default error case. POA Eligibility is: " + PoaEligibity.ToString() + " Error: "+ errorString);
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception is only logged. The timer, buttons and flags keep whatever state
                // they had reached when it was thrown.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ProFile, string.Empty, " btnHold_Click", ex);
            }
        }
    }
}
