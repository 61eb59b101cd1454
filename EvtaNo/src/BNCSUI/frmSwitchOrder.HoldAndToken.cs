/*
 * Runs the hold step of a switch order: btnHold_Click resolves the client's DP code and account
 * and checks hold eligibility. It builds a query string and sends it synchronously with
 * OnlineHoldReqResp, then passes the raw reply to ProcessHoldResp. For some organisations it first
 * gets a random token over the socket: SubscribeEventsforToken attaches ITS_Token_Received, which
 * sets the shared tokenRecieved and RandomTokenGen fields when the reply matches OrderSequenceNo
 * and the client. The click handler polls those fields and then unsubscribes. On a success status,
 * ProcessHoldResp sends the exchange request and re-arms tmrOrderUnload; cboDPName_Click fills the
 * account list that btnHold_Click reads.
 */
using System;
using System.Data;
using System.Text;
using System.Windows.Forms;
using RaldeVia.MiraVex;
using RaldeVia.BRAVERELComponentLayer.InteractiveLib;
using InteractiveStructure = RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure;

namespace EvtaNo.BNCSUI
{
    public partial class frmSwitchOrder : System.Windows.Forms.Form
    {
        private void btnHold_Click(object sender, EventArgs e)
        {
            int lnSettType = 0;
            string lsProdType = string.Empty;
            string strProdType = string.Empty;
            string strSql = string.Empty;
            string lsURLData = string.Empty;
            double ldbTrdQty;
            string strDPCode = string.Empty;
            string strDPAccNo = string.Empty;
            string lsToBeTraded;
            short ltransactionType;
            string strEncodedSymbol = string.Empty;

            // Operator users may hold only when gstrHoldRel is not "N"; every other user type
            // skips this check.
            if (clsBALCommon.gobjclsLogin.UserType == clsBALCommon.gobjclsVariable.OPERATOR_SPEEDEX_USER)
            {
                if (clsVariables.gstrHoldRel == "N")
                {
                    MessageBox.Show("Client does not have privilege to perform Hold", "OBDAVIO BaNCS Securities Trading", MessageBoxButtons.OK);
                    return;
                }
            }

            try
            {
                // The client is looked up in CLIENT_MASTER first and in REMOTE_CLIENT_MASTER only
                // when that returns no rows; if neither table has the client, a database error is
                // shown and nothing is sent.
                strSql = "SELECT RP_LMT_STRATERGY FROM CLIENT_MASTER WHERE CM_ENTITY_ID = '" + txtClientId.Text.Trim().Replace("'", "''") + "'";
                DataTable rsTmp = clsBALCommon.gobjclsFunction.CommonDatabaseQueryMasters(strSql);
                if (rsTmp != null && rsTmp.Rows.Count > 0)
                {
                    // With several rows the last row decides, since each pass overwrites
                    // strProdType.
                    foreach (DataRow row5 in rsTmp.Rows)
                    {
                        if (Convert.ToString(row5["RP_LMT_STRATERGY"]).Trim() == "CMB_AEAS")
                        {
                            strProdType = "C";
                        }
                        else
                        {
                            strProdType = "M";
                        }
                    }
                }
                else
                {
                    strSql = "SELECT RP_LMT_STRATERGY FROM REMOTE_CLIENT_MASTER WHERE CM_ENTITY_ID ='" + txtClientId.Text.Trim().Replace("'", "''") + "'";
                    rsTmp = clsBALCommon.gobjclsFunction.ExecuteReader(strSql);
                    if (rsTmp.Rows.Count > 0 && rsTmp != null)
                    {
                        foreach (DataRow row4 in rsTmp.Rows)
                        {
                            if (Convert.ToString(row4["RP_LMT_STRATERGY"]) == "CMB_AEAS")
                            {
                                strProdType = "C";
                            }
                            else
                            {
                                strProdType = "M";
                            }
                        }
                    }
                    else
                    {
                        MessageBox.Show("There is some problem with the database", "OBDAVIO BaNCS Securities Trading", MessageBoxButtons.OK);
                        return;
                    }
                }
                rsTmp = null;

                // Default terminal value; it is replaced below when the user type is "T" or the
                // operator type, and kept for any other user type.
                lsProdType = clsBALCommon.gobjclsVariable.OPERATOR_SPEEDEX_TERMINAL;

                // The quantity comes from shared state, not from this form's text boxes, and is
                // sent as securityQty.
                ldbTrdQty = clsVariables.gdFundsQty;

                // cboDPDetails is filled by cboDPName_Click, so both combos must have a selection
                // before any lookup or request is made.
                if ((this.cboDPName.Text.Trim() == string.Empty) || (this.cboDPDetails.Text.Trim() == string.Empty))
                {
                    this.lblError.Text = "No Accounts Enabled,Please Contact Sys Administrator.";
                    return;
                }

                // The DP name is embedded with single quotes doubled, so a name such as O'Neil
                // becomes O''Neil in the SQL literal; only segment 'E' rows are matched.
                strSql = "SELECT DM_DP_CODE FROM DP_MASTER WHERE DM_DP_NAME = '" + this.cboDPName.Text.Trim().Replace("'", "''") + "' AND DM_SEGMENT_TYPE = 'E'";

                rsTmp = clsBALCommon.gobjclsFunction.CommonDatabaseQueryMasters(strSql);
                if (rsTmp != null && rsTmp.Rows.Count > 0)
                {
                    // If several DP codes match, the last one is used; the account number is
                    // always the combo text, whatever the row holds.
                    foreach (DataRow row3 in rsTmp.Rows)
                    {
                        strDPCode = Convert.ToString(row3["DM_DP_CODE"]);
                        strDPAccNo = this.cboDPDetails.Text.Trim();
                    }

                    // Only '&' is percent-encoded in the scheme id, so "A&B" is sent as "A%26B"
                    // and keeps the query string from splitting; other characters go through as
                    // they are.
                    strEncodedSymbol = PropSchemeId.Replace("&", "%26");

                    ltransactionType = 1;
                    strProdType = "M";


                    // A settlement type is derived from the combo only for "NR" clients; all
                    // others send settlementType=0.
                    if (clsVariables.gstrOWSClientType == "NR")
                    {
                        lnSettType = clsBALCommon.gobjclsFunction.GetSettlementType(this.cboSettType.Text);
                    }
                    else
                    {
                        lnSettType = 0;
                    }
                    //Added HOLD MF Feature
                    string strITSClientType = String.Empty;
                    int lnPOAStatus = 0;
                    // User type "T" sends terminal "TWS" with a client type from validation, and
                    // the operator type sends its own terminal and gstrOWSClientType; for any
                    // other type clientType stays empty.
                    if (clsVariables.gstrUserType == 'T'.ToString())
                    {
                        lsProdType = "TWS";
                        strITSClientType = clsBALCommon.gobjclsValidation.GetClientType(txtClientId.Text);
                    }
                    else if (clsVariables.gstrUserType == clsBALCommon.gobjclsVariable.OPERATOR_SPEEDEX_USER.ToString())
                    {
                        lsProdType = clsBALCommon.gobjclsVariable.OPERATOR_SPEEDEX_TERMINAL;
                        strITSClientType = clsVariables.gstrOWSClientType;
                    }
                    // The status and the out message together choose the branch: empty message
                    // with status 0 proceeds to the hold, empty with 1 reports missing POA, status
                    // 2 shows the returned text, and any other pair falls to the default error.
                    lnPOAStatus = clsBALCommon.gobjclsFunction.GetDPHoldEligibility(txtClientId.Text.Trim(), cboSettType.Text.Trim(),
                                cboDPName.Text.Trim(), cboDPDetails.Text.Trim(), out lsToBeTraded);
                    if (string.IsNullOrEmpty(lsToBeTraded) && lnPOAStatus == 0)
                    {
                        // A token is requested only for a public check from one of the four listed
                        // organisations, or for an internal check from NORBENO; every other case
                        // builds the request without RT_TOKEN.
                        if ((clsVariables.gbPublicChk && ("NORBENO".Equals(clsVariables.gstrOrganisation)
                            || "AXIS".Equals(clsVariables.gstrOrganisation)
                                || "LANNELIA".Equals(clsVariables.gstrOrganisation)
                                || "FENSANOR".Equals(clsVariables.gstrOrganisation)))
                            || (clsVariables.gbInternalChk && "NORBENO".Equals(clsVariables.gstrOrganisation)))
                        {
                            // Subscribing before the packet is sent lets a reply raised during the
                            // wait reach ITS_Token_Received, and resetting the flag and token
                            // keeps a value from an earlier click from being reused.
                            SubscribeEventsforToken();
                            tokenRecieved = false;
                            RandomTokenGen = 0;
                            // The button stays disabled while the loop below runs
                            // Application.DoEvents, so a second click cannot start another token
                            // request inside this one.
                            btnHold.Enabled = false;
                            // ITS_Token_Received accepts only a reply whose header sequence number
                            // equals this stored value.
                            OrderSequenceNo = clsVariables.GetOrderSequenceNo();
                            Byte[] tokenpkt = clsBALCommon.gobjclsFunction.Send_ITS_Token_Req(txtClientId.Text.Trim(), OrderSequenceNo);
                            OnSendData(tokenpkt);
                            // Spins the message loop until ITS_Token_Received sets tokenRecieved;
                            // the token reply is raised through the socket event while this
                            // handler is still running. If no matching reply arrives (wrong
                            // sequence number, error id, client mismatch), the wait ends after 20 s
                            // or when the form closes.
                            DateTime tokenWaitEnd = DateTime.Now.AddMilliseconds(20000);
                            while (tokenRecieved != true && DateTime.Now < tokenWaitEnd && !this.IsDisposed)
                            {
                                Application.DoEvents();
                                System.Threading.Thread.Sleep(1);
                            }
                            // The button is re-enabled and the handler detached whether or not a
                            // token arrived, so later token replies are no longer handled here.
                            btnHold.Enabled = true;
                            UnSubscribeEventsforToken();
                            if (!tokenRecieved)
                            {
                                if (!this.IsDisposed) lblError.Text = "There is some problem in token generation. Contact System Admin.";
                                return;
                            }
                            // The client id, DP code and account are escaped with
                            // Uri.EscapeDataString, while the symbol carries only the '&' escaping
                            // done above; RT_TOKEN is the last parameter and appears only on this
                            // token path.
                            lsURLData = clsBALCommon.gobjclsLogin.ITS_DP_URL + "transactionType=" + ltransactionType.ToString() + "&" +
                               "clientId=" + Uri.EscapeDataString(txtClientId.Text.Trim()) + "&" +
                               "userId=" + clsBALCommon.gobjclsLogin.UserId + "&" +
                               "symbol=" + strEncodedSymbol.Trim() + "&productId=C" + "&DPId=" + Uri.EscapeDataString(strDPCode) + "&DPAccNo=" + Uri.EscapeDataString(strDPAccNo) +
                               "&securityQty=" + ldbTrdQty.ToString() + "" + "&flag=OH" + "&channel=O" + "&ISIN=0" + "&OWSPassword=" + clsBALCommon.gobjclsLogin.ITS_DP_PASS +
                               "&terminal=" + lsProdType + "&clientType=" + strITSClientType + "&exchange=ALL" + "&ProductID=C" + "&segment=" + strProdType +
                               "&settlementType=" + lnSettType.ToString() + "&RT_TOKEN=" + RandomTokenGen.ToString();
                            // For these organisations the whole URL built above, base included, is
                            // UTF-8 encoded and then Base64 encoded (for example "abc" becomes
                            // "YWJj") and placed after the base URL as PublicNetReq; NORBENO,
                            // LANNELIA and FENSANOR add FwdTo=BankDp, AXIS does not.
                            if ("NORBENO".Equals(clsVariables.gstrOrganisation))
                            {
                                lsURLData = clsBALCommon.gobjclsLogin.ITS_DP_URL + "FwdTo=BankDp&PublicNetReq="
                                + Convert.ToBase64String(System.Text.Encoding.UTF8.GetBytes(lsURLData));
                            }
                            else if ("AXIS".Equals(clsVariables.gstrOrganisation))
                            {
                                lsURLData = clsBALCommon.gobjclsLogin.ITS_DP_URL + "PublicNetReq="
                                + Convert.ToBase64String(System.Text.Encoding.UTF8.GetBytes(lsURLData));
                            }
                            else if ("LANNELIA".Equals(clsVariables.gstrOrganisation) ||
                                "FENSANOR".Equals(clsVariables.gstrOrganisation))
                            {
                                lsURLData = clsBALCommon.gobjclsLogin.ITS_DP_URL + "FwdTo=BankDp&PublicNetReq="
                                + Convert.ToBase64String(System.Text.Encoding.UTF8.GetBytes(lsURLData));
                            }
                        }
                        else
                        {
                            // Same parameters as the token path but with no RT_TOKEN and no Base64
                            // wrapping.
                            lsURLData = clsBALCommon.gobjclsLogin.ITS_DP_URL + "transactionType=" + ltransactionType.ToString() + "&" +
                                "clientId=" + Uri.EscapeDataString(txtClientId.Text.Trim()) + "&" +
                                "userId=" + clsBALCommon.gobjclsLogin.UserId + "&" +
                                "symbol=" + strEncodedSymbol.Trim() + "&productId=C" + "&DPId=" + Uri.EscapeDataString(strDPCode) +
                                "&DPAccNo=" + Uri.EscapeDataString(strDPAccNo) + "&securityQty=" + ldbTrdQty.ToString() + "" +
                                "&flag=OH" + "&channel=O" + "&ISIN=0" + "&OWSPassword=" + clsBALCommon.gobjclsLogin.ITS_DP_PASS +
                                "&terminal=" + lsProdType + "&clientType=" + strITSClientType + "&exchange=ALL" +
                                "&ProductID=C" + "&segment=" + strProdType + "&settlementType=" + lnSettType.ToString();
                        }


                        // Inputs and Cancel are locked for the duration of the blocking request;
                        // ProcessHoldResp re-enables Cancel on each of its non-success paths.
                        Enable_Disable(false);
                        btnHold.Enabled = false;
                        // LANNELIA and FENSANOR get a 30 s interval and AXIS 75 s; any other
                        // organisation keeps whatever interval the timer already has.
                        if (clsVariables.gstrOrganisation == "LANNELIA" || clsVariables.gstrOrganisation == "FENSANOR")
                        {
                            tmrOrderUnload.Interval = 30000;
                        }
                        else if (clsVariables.gstrOrganisation == "AXIS" || clsVariables.gstrOrganisation == "FENSANOR")
                        {
                            tmrOrderUnload.Interval = 75000;
                        }
                        tmrOrderUnload.Enabled = true;
                        tmrOrderUnload.Start();
                        lblError.Text = " Request under process, please wait...";
                        // OnlineHoldReqResp runs synchronously; its raw response is handed to
                        // ProcessHoldResp once the timer is stopped, so the timer that
                        // ProcessHoldResp re-arms for the exchange reply stays on.
                        string lsHoldResp = clsBALCommon.gobjclsFunction.OnlineHoldReqResp(lsURLData, "");
                        // The wait message is cleared once the synchronous call returns, before
                        // the reply is examined.
                        lblError.Text = String.Empty;
                        tmrOrderUnload.Stop();
                        tmrOrderUnload.Enabled = false;
                        if (clsVariables.gstrOrganisation == "LANNELIA" || clsVariables.gstrOrganisation == "FENSANOR")
                        {
                            tmrOrderUnload.Interval = 30000;
                        }
                        else if (clsVariables.gstrOrganisation == "AXIS" ||  clsVariables.gstrOrganisation == "FENSANOR")
                        {
                            tmrOrderUnload.Interval = 75000;
                        }
                        // On each path that reaches its status checks, ProcessHoldResp resets the
                        // interval to 30000, so the value set just above does not outlast it.
                        ProcessHoldResp(lsHoldResp);
                    }
                    //POA Not Eligible or No Report Available
                    else if (string.IsNullOrEmpty(lsToBeTraded) && lnPOAStatus == 1)
                    {
                        lblError.Text = "This facility is currently not available for the customer as POA linkage for Demat account is under process / not available. ";
                        clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Debugging, "frmSwitchOrder:btnHold_Click", lblError.Text.ToString());
                    }
                    else if (lnPOAStatus == 2)
                    {
                        lblError.Text = lsToBeTraded;
                        btnCancel.Enabled = true;
                        clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Debugging, "frmSwitchOrder:btnHold_Click", "Inside the poa error case. POA Eligibility is: " + lnPOAStatus.ToString() + " Error: " + lsToBeTraded);
                    }
                    else
                    {
                        // Reached for any other pair, for example status 0 with a non-empty
                        // message or an unknown status; an empty message is replaced by a generic
                        // text before display.
                        if (string.IsNullOrEmpty(lsToBeTraded))
                        {
                            lsToBeTraded = "There is some issue in getting data.";
                            clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LogErrorMessage, "frmSwitchOrder:btnHold_Click", "Error String is empty.");
                        }
                        lblError.Text = lsToBeTraded;
                        btnCancel.Enabled = true;
                        clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LogErrorMessage, "frmSwitchOrder:btnHold_Click", "Inside the default error case. POA Eligibility is: " + lnPOAStatus.ToString() + " Error: " + lsToBeTraded);
                    }
                }
                else
                {
                    // No DP_MASTER row for the chosen DP name in segment 'E'.
                    MessageBox.Show("There is some problem with the database", "OBDAVIO BaNCS Securities Trading", MessageBoxButtons.OK);
                    return;
                }
                rsTmp = null;
            }
            catch (Exception exError)
            {
                // Any exception is only logged; no message box is shown and the handler returns.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LogErrorMessage, "frmSwitchOrder", "btnHold_Click", exError, String.Empty, clsConstantsEnums.EnumCriticality.Medium, clsConstantsEnums.EnumRespOutputColor.Off, String.Empty, clsConstantsEnums.EnumRequestType.Abled);
            }
        }
        /// <summary>
        /// Expects a reply of the form action|status|message. The split is capped at three parts,
        /// so "HOLD|S|Done|ref" gives "HOLD", "S" and "Done|ref", and pipes inside the message
        /// survive.
        /// </summary>
        private void ProcessHoldResp(String lsResponseFromITSServer)
        {
            char[] astrTemp1 = new char[] { '|' };
            String[] lsResponse = new string[2];
            string lsMessage;
            try
            {
                lblError.Text = string.Empty;
                lsResponse = lsResponseFromITSServer.Split(astrTemp1, 3);
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LogErrorMessage, "ProcessHoldResp: ", "Response from ITS: " + lsResponseFromITSServer,
                    null, string.Empty, clsConstantsEnums.EnumCriticality.Low, clsConstantsEnums.EnumRespOutputColor.Off, String.Empty, clsConstantsEnums.EnumRequestType.Disabled);

                // An upper bound of 2 means exactly three parts; a reply such as "ERROR" splits
                // into one part (upper bound 0) and is treated as an interface failure.
                if (lsResponse.GetUpperBound(0) != 2)
                {
                    tmrOrderUnload.Enabled = false;
                    tmrOrderUnload.Interval = 30000;
                    MessageBox.Show("There is some problem in interfacing with the ITS Servlet. Contact the System Administrator", "OBDAVIO BaNCS Securities Trading", MessageBoxButtons.OK);
                    btnCancel.Enabled = true;
                    return;
                }
                else
                {
                    // An HTML page in the first part is taken as a proxy refusal rather than a
                    // servlet reply; the timer is stopped and Cancel enabled as on the other
                    // failure path.
                    if (lsResponse[0].Length >= 6 && lsResponse[0].Trim().ToLower().StartsWith("<html>", StringComparison.Ordinal))
                    {
                        tmrOrderUnload.Enabled = false;
                        tmrOrderUnload.Interval = 30000;
                        MessageBox.Show("Proxy has denied connection to the ITS web server.", "OBDAVIO BaNCS Securities Trading", MessageBoxButtons.OK);
                        btnCancel.Enabled = true;
                        return;
                    }
                    string actionResponse = lsResponse[0].ToString();
                    string responseStatus = lsResponse[1].ToString();
                    lsMessage = lsResponse[2].ToString();
                    // Every well-formed reply first stops the timer and resets it to 30 s; only
                    // the success branch turns it on again.
                    tmrOrderUnload.Enabled = false;
                    tmrOrderUnload.Interval = 30000;

                    // The status is trimmed and upper-cased, so "s" and " S " both count as
                    // success.
                    if (lsResponse[1].Trim().ToUpper() == "S")
                    {
                        MessageBox.Show("The Online Hold has been successful.", "OBDAVIO BaNCS Securities Trading", MessageBoxButtons.OK);
                        btnCancel.Enabled = true;
                        btnConfirm.Enabled = true;
                        btnHold.Enabled = false;
                        // After the hold succeeds, the exchange request from
                        // SendSwitchOrderRequestExchange is sent over the socket; Confirm and
                        // Cancel are then disabled while the form waits for the exchange reply.
                        OnSendData(SendSwitchOrderRequestExchange());
                        lblError.Text = "WAITING FOR RESPONSE";
                        btnConfirm.Enabled = false;
                        btnCancel.Enabled = false;

                        //Added HOLD MF Feature
                        if (clsVariables.gnOrderType == 2)
                        {
                            cboDPDetails.Enabled = false;
                            cboDPName.Enabled = false;
                            txtSwitchAmt.Enabled = false;
                            txtUnits.Enabled = false;
                            txtRemarks.Enabled = false;
                        }
                        else
                        {
                            clsMain.gobjFrmMdi.gobjfrmSwitchOrderMF.Enabled = false;
                        }
                        clsMain.gobjFrmMdi.gobjfrmSwitchOrderMF.Cursor = Cursors.WaitCursor;
                        this.Cursor = Cursors.WaitCursor;
                        // Re-arms the timer with the 30 s interval set above while the exchange
                        // reply is awaited.
                        tmrOrderUnload.Enabled = true;
                    }
                    else
                    {
                        // Any status other than "S" shows the server's message with a period
                        // appended and enables Cancel; the hold is not retried.
                        MessageBox.Show(lsMessage + ".", "OBDAVIO BaNCS Securities Trading", MessageBoxButtons.OK);
                        btnCancel.Enabled = true;
                        return;
                    }
                }
            }
            catch (Exception exError)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LogErrorMessage, "frmSwitchOrder", "ProcessHoldResp", exError, String.Empty, clsConstantsEnums.EnumCriticality.Medium, clsConstantsEnums.EnumRespOutputColor.Off, String.Empty, clsConstantsEnums.EnumRequestType.Abled);
            }
        }
        /// <summary>
        /// If mobjMatrixSock is null, nothing is attached; the token then never arrives and
        /// btnHold_Click gives up after its 20 s wait.
        /// </summary>
        private void SubscribeEventsforToken()
        {
            try
            {
                if (mobjMatrixSock != null)
                {
                    mobjMatrixSock.RaiseMFDTokenGenResp += new clsSocketLayer.DataReceivedEventHandler(ITS_Token_Received);
                }
            }
            catch (Exception exError)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LogErrorMessage, "frmSwitchOrder", "SubscribeEvents", exError, String.Empty, clsConstantsEnums.EnumCriticality.Medium, clsConstantsEnums.EnumRespOutputColor.Off, String.Empty, clsConstantsEnums.EnumRequestType.Abled);
            }
        }
        /// <summary>
        /// Removing a new delegate for the same method on the same instance detaches the earlier
        /// one, because delegate equality compares target and method.
        /// </summary>
        private void UnSubscribeEventsforToken()
        {
            try
            {
                if (mobjMatrixSock != null)
                {
                    mobjMatrixSock.RaiseMFDTokenGenResp -= new clsSocketLayer.DataReceivedEventHandler(ITS_Token_Received);
                }
            }
            catch (Exception exError)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LogErrorMessage, "frmSwitchOrder", "UnSubscribeEvents", exError, String.Empty, clsConstantsEnums.EnumCriticality.Medium, clsConstantsEnums.EnumRespOutputColor.Off, String.Empty, clsConstantsEnums.EnumRequestType.Abled);
            }
        }

        /// <summary>
        /// The raw bytes are mapped onto RANDOM_TOKEN_GEN_RESP and Twiddle is applied before any
        /// field is read. A reply with another sequence number is ignored silently. A matching
        /// reply is accepted only with ErrorId 0 and a client id equal to the expected one, and
        /// only then are tokenRecieved and RandomTokenGen set.
        /// </summary>
        public void ITS_Token_Received(Byte[] data)
        {
            string lsUserId = String.Empty;
            try
            {
                InteractiveStructure.RANDOM_TOKEN_GEN_RESP gstRandomTokenGenResp;
                gstRandomTokenGenResp = new InteractiveStructure.RANDOM_TOKEN_GEN_RESP();
                gstRandomTokenGenResp = (InteractiveStructure.RANDOM_TOKEN_GEN_RESP)clsVariables.RawDeserialize(data, 0, gstRandomTokenGenResp.GetType());
                gstRandomTokenGenResp.Twiddle();
               
                if (gstRandomTokenGenResp.RespHeader.SeqNo == OrderSequenceNo)
                {
                    if (gstRandomTokenGenResp.RespHeader.ErrorId == 0)
                    {
                        // Operator users are matched against the global client id, all others
                        // against the form's client text box.
                        if (clsBALCommon.gobjclsLogin.UserType == clsBALCommon.gobjclsVariable.OPERATOR_SPEEDEX_USER)
                        {
                            lsUserId = clsVariables.gstrClientId;
                        }
                        else
                        {
                            lsUserId = txtClientId.Text.Trim();
                        }
                        // The client id arrives as a char array; it is turned into a string and
                        // trimmed before the exact, case-sensitive comparison.
                        if (new string(gstRandomTokenGenResp.ClientId).Trim() == lsUserId)
                        {
                            tokenRecieved = true;
                            RandomTokenGen = gstRandomTokenGenResp.Token;
                        }
                        else
                        {
                            // A mismatch or error only shows a label; the waiting click handler
                            // still times out and writes its own message over it.
                            lblError.Text = "Problem in token generation.Contact system admin.";
                            lblError.Visible = true;
                        }
                    }
                    else
                    {
                        lblError.Text = "There is some problem in token generation. Contact System Admin.";
                        lblError.Visible = true;
                    }
                }
            }
            catch (Exception exError)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LogErrorMessage, "frmSwitchOrder", "ITS_Token_Received", exError, String.Empty, clsConstantsEnums.EnumCriticality.Medium, clsConstantsEnums.EnumRespOutputColor.Off, String.Empty, clsConstantsEnums.EnumRequestType.Abled);
            }
        }
        /// <summary>
        /// Toggles the entry fields, both DP combos, the settlement type and Cancel together;
        /// btnHold and btnConfirm are not touched here.
        /// </summary>
        private void Enable_Disable(bool TrueFalse)
        {
            txtSwitchAmt.Enabled = TrueFalse;
            txtUnits.Enabled = TrueFalse;
            txtRemarks.Enabled = TrueFalse;
            cboDPName.Enabled = TrueFalse;
            cboDPDetails.Enabled = TrueFalse;
            btnCancel.Enabled = TrueFalse;
            txtFacilitatorCode.Enabled = TrueFalse;

            cboSettType.Enabled = TrueFalse;
        } 
        private void cboDPName_Click(object sender, EventArgs e)
        {
            lblError.Text = String.Empty;
            try
            {
                cboDPDetails.Items.Clear();
                int lnDefaultIndex;
                int v;
                bool rcDefaultRecord;
                String strSql;
                if (clsVariables.gstrOWSClientType == "NR")
                {
                    // For NR clients the settlement type is decoded to a residency status, and
                    // only accounts with that EDD_RES_STATUS are listed.
                    short lnResType = clsBALCommon.gobjclsFunction.decodeSettlementtype(cboSettType.Text.Trim());
                    strSql = "SELECT EDD_AC_NO FROM ENTITY_DP_DETAILS WHERE EDD_DP_CODE = (SELECT DM_DP_CODE FROM DP_MASTER " +
                        "WHERE DM_DP_NAME = '" + cboDPName.Text.ToString().Replace("'", "''") + "') AND EDD_AC_STATUS = 'E' and  EDD_RES_STATUS = '" + lnResType.ToString() + "' AND EDD_EM_ENTITY_ID = @ClientId";
                    object[] clientParam = { txtClientId.Text.Trim() };
                    DataTable rsDetailsTmp = new DataTable();
                    rsDetailsTmp = clsBALCommon.gobjSqlLiteDB.ExecuteReaderMasters("frmSwitchOrder_DPAccountsNR", strSql, ref clientParam);
                    if (rsDetailsTmp != null && rsDetailsTmp.Rows.Count > 0)
                    {
                        foreach (DataRow row3 in rsDetailsTmp.Rows)
                        {
                            cboDPDetails.Items.Add(row3["EDD_AC_NO"].ToString());
                        }
                    }
                    rsDetailsTmp = null;
                    // NR clients always get the first listed account preselected; there is no
                    // default-account handling on this path.
                    if (cboDPDetails.Items.Count > 0)
                    {
                        cboDPDetails.Text = cboDPDetails.Items[0].ToString();
                    }
                }
                else
                {
                    strSql = "SELECT EDD_AC_NO, EDD_DEFAULT_AC FROM ENTITY_DP_DETAILS WHERE EDD_DP_CODE = (SELECT DM_DP_CODE FROM DP_MASTER " +
                        "WHERE DM_DP_NAME = '" + cboDPName.Text.ToString().Replace("'", "''") + "') AND EDD_AC_STATUS = 'E' AND EDD_EM_ENTITY_ID = @ClientId";
                    object[] clientParam = { txtClientId.Text.Trim() };
                    DataTable rsDetailsTmp = new DataTable();
                    rsDetailsTmp = clsBALCommon.gobjSqlLiteDB.ExecuteReaderMasters("frmSwitchOrder_DPAccounts", strSql, ref clientParam);
                    if (rsDetailsTmp != null && rsDetailsTmp.Rows.Count > 0)
                    {
                        v = 0;
                        lnDefaultIndex = 0;
                        rcDefaultRecord = false;
                        // v counts rows so the index of a default account can be kept; if several
                        // rows are marked 'Y', the last one wins.
                        foreach (DataRow rsRow in rsDetailsTmp.Rows)
                        {
                            cboDPDetails.Items.Add(rsRow["EDD_AC_NO"].ToString());
                            if (rsRow["EDD_DEFAULT_AC"].ToString() == "Y")
                            {
                                rcDefaultRecord = true;
                                lnDefaultIndex = v;
                            }
                            v++;
                        }
                        // Rows N, Y, N select the second account (index 1); with no 'Y' row the
                        // first account is used.
                        if (!rcDefaultRecord)
                        {
                            cboDPDetails.Text = cboDPDetails.Items[0].ToString();
                        }
                        else
                        {
                            cboDPDetails.Text = cboDPDetails.Items[lnDefaultIndex].ToString();
                        }
                    }
                    rsDetailsTmp = null;
                }
            }
            catch (Exception exError)
            {
                // Errors are logged only, so the account list may be left partly filled or empty.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LogErrorMessage, "frmSwitchOrder", "cboDPName_Click", exError, String.Empty, clsConstantsEnums.EnumCriticality.Medium, clsConstantsEnums.EnumRespOutputColor.Off, String.Empty, clsConstantsEnums.EnumRequestType.Abled);
            }
        }
    }
}
