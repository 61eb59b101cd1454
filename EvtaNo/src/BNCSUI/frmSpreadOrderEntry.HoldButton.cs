/*
 * Places a bank or demat hold for the client on the spread order entry form. A UPI transfer is
 * handed to UpiHold. Any other mode checks privilege and client, reads the limit strategy, bank
 * code and customer id from the database, and asks GetBankHoldEligibility whether the hold may go
 * ahead. Only the eligible case builds a servlet URL, which is opened in a browser or posted
 * through OnlineHoldReqResp. Some organisation and network settings first need a token over the
 * socket layer, which ITS_Token_Received delivers through OrderSequenceNo, tokenRecieved,
 * RandomTokenGen and lblErrMsg.
 */
using RaldeVia.MiraVex;
using RaldeVia.BRAVERELComponentLayer.InteractiveLib;
using System;
using System.Data;
using System.Linq;
using System.Security.Cryptography;
using System.Windows.Forms;
using RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure;
namespace EvtaNo.BNCSUI
{
    public partial class frmSpreadOrderEntry : System.Windows.Forms.Form
    {
        /// <summary>
        /// Handler for the Hold button. Each failed check writes lblErrMsg or shows a message box
        /// and returns. Only the eligible result (empty entity type with bypass flag 0) goes on to
        /// build and send a URL. Exceptions from the non-UPI path are caught and logged at the end.
        /// </summary>
        private void btnHold_Click(System.Object sender, System.EventArgs e)
        {
            // These locals are filled one lookup at a time. strSegment becomes "C" only when a
            // limit strategy row matches, so the URLs can carry an empty segment value.
            string strBankCode = string.Empty;
            string strSegment = string.Empty;
            string strAccNo = string.Empty;
            string strCustomerId = string.Empty;
            string strEntityType = string.Empty;
            string strBankCode1 = string.Empty;


            string strSQLQuery = string.Empty;
            string strURL = string.Empty;
            string stOhrType = string.Empty;
            // Assigned 0 only after the bank lookup succeeds, and every path that reaches a URL
            // builder passes through that assignment, which satisfies definite assignment.
            int iEligibility;
            DataTable objDataTable = new DataTable();
            string strPOAEligiblityError = string.Empty;

            // An empty transfer mode stops the handler before any database work.
            if (string.IsNullOrEmpty(cboTransferMode.Text))
            {
                lblErrMsg.Text = "Please select transfer mode";
                cboTransferMode.Focus();
                return;
            }
            // The UPI mode hands off to UpiHold, so none of the checks below, nor the catch block,
            // apply to it.
            if (cboTransferMode.Text == "UPI Transfer")
            {
                UpiHold();
            }
            else
            {
                try
                {
                    // Logs isHoldAlreadyPlaced on entry; this flag later decides whether a request
                    // is actually posted.
                    clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.CLASSCONSTRUCTORS, "frmOrderEntryDrv-btnHold_Click", "isHoldAlreadyPlaced" + isHoldAlreadyPlaced.ToString());
                    // An operator user whose hold privilege flag is "N" is refused before any
                    // lookup.
                    if (clsBALCommon.gobjclsLogin.UserType == clsBALCommon.gobjclsVariable.OPERATOR_SPEEDEX_USER && clsVariables.gstrHoldRel == "N")
                    {
                        clsBALCommon.gobjclsFunction.MessageBoxShow("Client does not have privilege to perform Hold.", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        return;
                    }
                    // When validation returns true with error text, the text is shown but
                    // execution continues; this check does not end the handler.
                    if (clsBALCommon.gobjclsValidation.Client_Validation(txtClientId.Text.Trim(), "CLI", ref strPOAEligiblityError) == true)
                    {
                        if (strPOAEligiblityError != string.Empty)
                        {
                            clsBALCommon.gobjclsFunction.MessageBoxShow(strPOAEligiblityError, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        }
                    }
                    // The client is looked up in CLIENT_MASTER first and single quotes are doubled
                    // for the SQL literal. Any row with strategy "CMB_AEAS" sets the segment to
                    // "C", and a later row that does not match does not reset it.
                    strSQLQuery = "SELECT RP_LMT_STRATERGY FROM CLIENT_MASTER WHERE CM_ENTITY_ID ='" + txtClientId.Text.Trim().Replace("'", "''") + "'";
                    objDataTable = clsBALCommon.gobjclsFunction.ExecuteReader(strSQLQuery);
                    if (objDataTable.Rows.Count > 0 && objDataTable != null)
                    {
                        foreach (DataRow dr in objDataTable.Rows)
                        {
                            if (dr["RP_LMT_STRATERGY"].ToString() == "CMB_AEAS")
                                strSegment = "C";
                        }
                    }
                    else
                    {
                        // Falls back to REMOTE_CLIENT_MASTER when the local table has no row. If
                        // neither table has the client, the handler ends with a database message.
                        strSQLQuery = "SELECT RP_LMT_STRATERGY FROM REMOTE_CLIENT_MASTER WHERE CM_ENTITY_ID ='" + txtClientId.Text.Trim().Replace("'", "''") + "'";
                        objDataTable = clsBALCommon.gobjclsFunction.ExecuteReader(strSQLQuery);
                        if (objDataTable.Rows.Count > 0 && objDataTable != null)
                        {
                            foreach (DataRow dr in objDataTable.Rows)
                            {
                                if (dr["RP_LMT_STRATERGY"].ToString() == "CMB_AEAS")
                                    strSegment = "C";
                            }
                        }
                        else
                        {
                            System.Windows.Forms.MessageBox.Show("There is some problem with the database", "Order Desk", MessageBoxButtons.OK);
                            return;
                        }
                    }
                    objDataTable = null;

                    // A bank name and a selected account are both required before the bank
                    // lookups.
                    if (cboBankName.Text == string.Empty || cboBankDetails.SelectedValue.ToString() == string.Empty || cboBankDetails.SelectedValue.ToString() == null)
                    {
                        lblErrMsg.Text = "No Accounts Enabled,Please Contact Sys Administrator.";
                        return;
                    }
                    objDataTable = null;

                    // Resolves the bank code by name, limited to segment type 'C'; if several rows
                    // come back, the last one's code is kept. The account number comes from the
                    // selected account value.
                    strSQLQuery = "select BM_BANK_CODE from BANK_MASTER where BM_BANK_NAME='" + cboBankName.Text.Trim().Replace("'", "''") + "' and BM_SEGMENT_TYPE='C'";
                    objDataTable = clsBALCommon.gobjclsFunction.ExecuteReader(strSQLQuery);
                    if (objDataTable.Rows.Count > 0 && objDataTable != null)
                    {
                        foreach (DataRow dr in objDataTable.Rows)
                        {
                            strBankCode = dr["BM_BANK_CODE"].ToString();
                        }
                        strAccNo = cboBankDetails.SelectedValue.ToString().Trim();
                        iEligibility = 0;
                    }
                    else
                    {
                        clsBALCommon.gobjclsFunction.MessageBoxShow("There is some problem with the database.", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        return;
                    }
                    objDataTable = null;
                    // Finds the customer id for the account and bank code; with several rows the
                    // last wins, and no row aborts the hold.
                    strSQLQuery = "SELECT EBD_ACC_CUSTOMER_ID FROM ENTITY_BANK_DETAILS WHERE EBD_ACC_NUMBER = '" + strAccNo.Replace("'", "''") + "' AND EBD_BM_BANK_CODE ='" + strBankCode.Replace("'", "''") + "'";
                    objDataTable = clsBALCommon.gobjclsFunction.ExecuteReader(strSQLQuery);
                    if (objDataTable.Rows.Count > 0 && objDataTable != null)
                    {
                        foreach (DataRow dr in objDataTable.Rows)
                        {
                            strCustomerId = dr["EBD_ACC_CUSTOMER_ID"].ToString().Trim();
                        }
                    }
                    else
                    {
                        clsBALCommon.gobjclsFunction.MessageBoxShow("There is some problem with the database.", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        return;
                    }


                    string strTerminal = string.Empty;
                    string strChannel = string.Empty;
                    // Terminal and channel depend on the user type. 'T' uses "TWS" with the client
                    // type lookup; 'O' or the operator code use the operator terminal and OWS
                    // client type. Any other type leaves both empty, and those empty values go
                    // into the URLs.
                    if (clsVariables.gstrUserType == 'T'.ToString())
                    {
                        strTerminal = "TWS";
                        strChannel = clsBALCommon.gobjclsValidation.GetClientType(txtClientId.Text);
                    }
                    else if (clsVariables.gstrUserType == 'O'.ToString() || clsVariables.gstrUserType == clsBALCommon.gobjclsVariable.OPERATOR_SPEEDEX_USER.ToString())
                    {
                        strTerminal = clsBALCommon.gobjclsVariable.OPERATOR_SPEEDEX_TERMINAL;
                        strChannel = clsVariables.gstrOWSClientType;
                    }
                    strEntityType = string.Empty;
                    strBankCode1 = string.Empty;
                    int intOhrBypassFlag = 0;
                    // The returned flag and the entity-type text choose the branch below. Empty
                    // text with 0 means eligible; empty text with 1 means POA linkage is
                    // unavailable; 2 means the text is an error message; anything else is the
                    // default error case.
                    intOhrBypassFlag = clsBALCommon.gobjclsFunction.GetBankHoldEligibility(txtClientId.Text.Trim(), cboSettType.Text.Trim(), cboBankName.Text.Trim(), cboBankDetails.SelectedValue.ToString().Trim(), out strEntityType, out strBankCode1);
                    if (string.IsNullOrEmpty(strEntityType) && intOhrBypassFlag == 0)
                    {
                        // The token and password route applies when the public check is on for any
                        // of the four listed organisation codes, or the internal check is on for
                        // the first one. Other eligible cases fall to the plain URL at the else
                        // branch, which has no RT_TOKEN.
                        if (clsVariables.gbPublicChk && ("NORBENO".Equals(clsVariables.gstrOrganisation) || "AXIS".Equals(clsVariables.gstrOrganisation) || "LANNELIA".Equals(clsVariables.gstrOrganisation) || "FENSANOR".Equals(clsVariables.gstrOrganisation))
                        || (clsVariables.gbInternalChk && "NORBENO".Equals(clsVariables.gstrOrganisation)))
                        {
                            // The password must pass before a token is requested; on failure focus
                            // returns to the password box.
                            if (!clsBALCommon.gobjclsFunction.ValidatePassword(ref lblPassword, ref txtPassword, true, true))
                            {
                                txtPassword.Focus();
                                return;
                            }
                            // Removing before adding keeps repeated clicks from stacking
                            // subscriptions, because delegates for the same target and method
                            // compare equal.
                            mobjMatrixSock.RaiseMFDTokenGenResp -= new clsSocketLayer.DataReceivedEventHandler(ITS_Token_Received);
                            mobjMatrixSock.RaiseMFDTokenGenResp += new clsSocketLayer.DataReceivedEventHandler(ITS_Token_Received);
                            // Reset first so a token or flag left from an earlier click cannot
                            // satisfy this wait.
                            tokenRecieved = false;
                            RandomTokenGen = 0;
                            btnHold.Enabled = false;
                            // Stored in a field so ITS_Token_Received can match the response's
                            // sequence number against this request.
                            OrderSequenceNo = clsVariables.GetOrderSequenceNo();
                            byte[] TokenGenerationData = clsBALCommon.gobjclsFunction.Send_ITS_Token_Req(txtClientId.Text.Trim(), OrderSequenceNo);
                            clsMain.gobjFrmMdi.SendDataToOrs(TokenGenerationData);
                            // Waits up to 20000 ms for the token. Application.DoEvents keeps the
                            // message loop running so the callback queued by BeginInvoke can run
                            // on the UI thread. The loop also ends if the form is disposed, and
                            // the disabled Hold button keeps the user from starting a second click
                            // meanwhile.
                            DateTime tokenWaitEnd = DateTime.Now.AddMilliseconds(20000);
                            while (tokenRecieved == false && DateTime.Now < tokenWaitEnd && !this.IsDisposed)
                            {
                                Application.DoEvents();
                                System.Threading.Thread.Sleep(1);
                            }
                            btnHold.Enabled = true;
                            // Unsubscribes whether or not a token came back, so late responses no
                            // longer reach this form.
                            mobjMatrixSock.RaiseMFDTokenGenResp -= new clsSocketLayer.DataReceivedEventHandler(ITS_Token_Received);
                            // tokenRecieved is still false only when the wait timed out or the
                            // form closed.
                            if (!tokenRecieved)
                            {
                                if (!this.IsDisposed) lblErrMsg.Text = "There is some problem in token generation. Contact System Admin.";
                                return;
                            }
                            // The callback sets tokenRecieved even when it rejects the token, but
                            // then leaves error text in lblErrMsg. A non-empty label here
                            // therefore means the token failed.
                            if (lblErrMsg.Text != "")
                            {
                                return;
                            }
                            btnHold.Enabled = false;
                            // For the first organisation, Bank_Hold_Release_Auth_Req keyed by bank
                            // code decides between the browser route and the posted route.
                            if ("NORBENO".Equals(clsVariables.gstrOrganisation))
                            {
                                stOhrType = "OnlineHold";
                                if (clsVariables.Bank_Hold_Release_Auth_Req[strBankCode.ToString()] == "Y")
                                {

                                    // Builds the query string with the token. dtTime is
                                    // day/month/year without zero padding.
                                    strURL = clsBALCommon.gobjclsLogin.Its_Hold_Rel_Servlet_Ows + "userId=" + clsBALCommon.gobjclsLogin.UserId + "&clientId=" + txtClientId.Text.Trim() + "&requestFrom=" + stOhrType + "&bankCode=" + strBankCode + "&bankAccNo=" + strAccNo + "&EntityID=" + clsVariables.gstrClientId + "&productId=C&amount=" + FundsOrQuantity.ToString() + "&dtTime=" + DateTime.Today.Day.ToString() + "/" + DateTime.Today.Month.ToString() + "/" + DateTime.Today.Year.ToString() + "&transactionType=" + iEligibility.ToString() + "&messageType=17&RequestType=P&channelId=" + clsVariables.gstrUserType + "&custId=" + strCustomerId + "&terminal=" + clsBALCommon.gobjclsVariable.OPERATOR_SPEEDEX_TERMINAL + "&exch=ALL&segmentId=" + strSegment + "&RT_TOKEN=" + RandomTokenGen.ToString() + "";

                                    // For user type 'O' or 'W' the whole inner URL is UTF-8
                                    // encoded, turned into Base64 and sent as PublicNetReq with a
                                    // FwdTo target. For any other user type the inner URL is
                                    // opened as it is.
                                    if (clsVariables.gstrUserType == 'O'.ToString()) {
                                        strURL = clsBALCommon.gobjclsLogin.Its_Hold_Rel_Servlet_Ows + "FwdTo=OWS&PublicNetReq=" + Convert.ToBase64String(System.Text.Encoding.UTF8.GetBytes(strURL));
                                    }
                                    else if (clsVariables.gstrUserType == 'W'.ToString()) {
                                        strURL = clsBALCommon.gobjclsLogin.Its_Hold_Rel_Servlet_Ows + "FwdTo=STW&PublicNetReq=" + Convert.ToBase64String(System.Text.Encoding.UTF8.GetBytes(strURL));
                                    }

                                    // Opens the URL with the shell's default handler and returns.
                                    // The timer, OnlineHoldReqResp and isHoldAlreadyPlaced are not
                                    // touched on this route.
                                    System.Diagnostics.Process.Start(strURL);
                                    return;
                                }
                                else
                                {
                                    // Without the auth requirement, builds the OH-flag request,
                                    // wraps it in Base64 with FwdTo=BankDp, and falls through to
                                    // the shared posting code below.
                                    strURL = clsBALCommon.gobjclsLogin.Its_Hold_Rel_Servlet_Ows + "userId=" + clsBALCommon.gobjclsLogin.UserId + "&clientId=" + txtClientId.Text.Trim() + "&bankId=" + strBankCode + "&accountNo=" + strAccNo + "&productId=C&amount=" + FundsOrQuantity.ToString() + "&flag=OH&clientType=" + clsVariables.gstrOWSClientType + "&transactionType=" + iEligibility.ToString() + "&channel=" + clsVariables.gstrUserType + "&OWSPassword=" + clsBALCommon.gobjclsLogin.ItS_Hold_Rel_Servlet_Pass_Ows + "&custId=" + strCustomerId + "&terminal=" + clsBALCommon.gobjclsVariable.OPERATOR_SPEEDEX_TERMINAL + "&exchange=ALL&segment=" + strSegment + "&RT_TOKEN=" + RandomTokenGen.ToString() + "";
                                    strURL = clsBALCommon.gobjclsLogin.Its_Hold_Rel_Servlet_Ows + "FwdTo=BankDp&PublicNetReq=" + Convert.ToBase64String(System.Text.Encoding.UTF8.GetBytes(strURL));
                                }

                            }
                            else if ("AXIS".Equals(clsVariables.gstrOrganisation))
                            {
                                // This organisation's wrapper appends "&PublicNetReq=" with no
                                // FwdTo part.
                                strURL = clsBALCommon.gobjclsLogin.Its_Hold_Rel_Servlet_Ows + "userId=" + clsBALCommon.gobjclsLogin.UserId + "&clientId=" + txtClientId.Text.Trim() + "&bankId=" + strBankCode + "&accountNo=" + strAccNo + "&productId=C&amount=" + FundsOrQuantity.ToString() + "&flag=OH&clientType=" + strChannel + "&transactionType=" + iEligibility.ToString() + "&channel=" + clsVariables.gstrUserType + "&OWSPassword=" + clsBALCommon.gobjclsLogin.ItS_Hold_Rel_Servlet_Pass_Ows + "&custId=" + strCustomerId + "&terminal=" + strTerminal + "&exchange=ALL&segment=" + strSegment + "&RT_TOKEN=" + RandomTokenGen.ToString() + "";
                                strURL = clsBALCommon.gobjclsLogin.Its_Hold_Rel_Servlet_Ows + "&PublicNetReq=" + Convert.ToBase64String(System.Text.Encoding.UTF8.GetBytes(strURL));
                            }
                            else if ("LANNELIA".Equals(clsVariables.gstrOrganisation) || "FENSANOR".Equals(clsVariables.gstrOrganisation))
                            {
                                // The third and fourth organisation codes share a BankDp-forwarded
                                // wrapper around the same parameters.
                                strURL = clsBALCommon.gobjclsLogin.Its_Hold_Rel_Servlet_Ows + "userId=" + clsBALCommon.gobjclsLogin.UserId + "&clientId=" + txtClientId.Text.Trim() + "&bankId=" + strBankCode + "&accountNo=" + strAccNo + "&productId=C&amount=" + FundsOrQuantity.ToString() + "&flag=OH&clientType=" + strChannel + "&transactionType=" + iEligibility.ToString() + "&channel=" + clsVariables.gstrUserType + "&OWSPassword=" + clsBALCommon.gobjclsLogin.ItS_Hold_Rel_Servlet_Pass_Ows + "&custId=" + strCustomerId + "&terminal=" + strTerminal + "&exchange=ALL&segment=" + strSegment + "&RT_TOKEN=" + RandomTokenGen.ToString() + "";
                                strURL = clsBALCommon.gobjclsLogin.Its_Hold_Rel_Servlet_Ows + "FwdTo=BankDp&PublicNetReq=" + Convert.ToBase64String(System.Text.Encoding.UTF8.GetBytes(strURL));
                            }
                        }
                        else
                        {
                            // Eligible cases outside the token route send the parameters unwrapped
                            // and without RT_TOKEN.
                            strURL = clsBALCommon.gobjclsLogin.Its_Hold_Rel_Servlet_Ows + "userId=" + clsBALCommon.gobjclsLogin.UserId + "&clientId=" + txtClientId.Text.Trim() + "&bankId=" + strBankCode + "&accountNo=" + strAccNo + "&productId=C&amount=" + FundsOrQuantity.ToString() + "&flag=OH&clientType=" + strChannel + "&transactionType=" + iEligibility.ToString() + "&channel=" + clsVariables.gstrUserType + "&OWSPassword=" + clsBALCommon.gobjclsLogin.ItS_Hold_Rel_Servlet_Pass_Ows + "&custId=" + strCustomerId + "&terminal=" + strTerminal + "&exchange=ALL&segment=" + strSegment + "";
                        }

                        // The response timer and isResFromITS are set, and the controls disabled,
                        // before the synchronous post below runs.
                        tmrResp.Enabled = true;
                        tmrResp.Start();
                        isResFromITS = true;
                        lblErrMsg.Text = "Request under process, please wait...";
                        btnHold.Enabled = false;
                        EnableDisable(false);
                        clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.CLASSCONSTRUCTORS, "frmOrderEntryDrv", "URL " + clsBALCommon.gobjclsLogin.Its_Hold_Rel_Servlet_Ows);
                        // isHoldAlreadyPlaced keeps a second click from posting again while a hold
                        // is outstanding, and it is set once the post returns. A non-empty reply
                        // goes to ProcessHoldRelResponse and leaves the flag set.
                        if (!isHoldAlreadyPlaced)
                        {
                            string strResult = clsBALCommon.gobjclsFunction.OnlineHoldReqResp(strURL, "");
                            isHoldAlreadyPlaced = true;
                            if (!string.IsNullOrEmpty(strResult))
                            {
                                ProcessHoldRelResponse(strResult);
                            }
                            else
                            {
                                // An empty reply undoes the waiting state and clears the flag so
                                // the user can retry. The timer interval is set to 30000 ms or
                                // 75000 ms for the listed organisations; for other organisations
                                // it is left unchanged.
                                lblErrMsg.Text = "";
                                btnCancel.Enabled = true;
                                isResFromITS = false;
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
                                isHoldAlreadyPlaced = false;
                            }
                        }
                        // Cleared after the post whichever way the reply went.
                        isResFromITS = false;
                    }
                    else if (string.IsNullOrEmpty(strEntityType) && intOhrBypassFlag == 1)
                    {
                        // Bypass flag 1 explains the missing POA linkage by side. Both sides are
                        // uppercased, so "buy" and "BUY" match; any other side leaves the label as
                        // it was but still logs it.
                        if (cboBuySell.Text.ToUpper() == "BUY".ToUpper())
                        {
                            lblErrMsg.Text = "POA linkage for Bank account is under process / not available. Customer can transfer funds from Internet Trading Site (ITS).";
                        }
                        else if (cboBuySell.Text.ToUpper() == "SELL".ToUpper())
                        {
                            lblErrMsg.Text = "This facility is currently not available for the customer as POA linkage for Demat account is under process / not available. ";
                        }
                        clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.CLASSCONSTRUCTORS, "frmSpreadOrderEntry:btnHold_Click", lblErrMsg.Text.ToString());
                    }
                    else if (intOhrBypassFlag == 2)
                    {
                        // With flag 2 the out string carries the error message itself, so it is
                        // shown directly.
                        lblErrMsg.Text = strEntityType;
                        clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.CLASSCONSTRUCTORS, "frmSpreadOrderEntry:btnHold_Click", "Inside the poa error case. POA Eligibility is: " + intOhrBypassFlag.ToString() + " Error: " + strEntityType);
                    }
                    else
                    {
                        // Default error case: empty text is replaced by a generic message so the
                        // label is never blanked by this branch.
                        if (string.IsNullOrEmpty(strEntityType))
                        {
                            strEntityType = "There is some issue in getting data.";
                            clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.CLASSCONSTRUCTORS, "frmSpreadOrderEntry:btnHold_Click", "Error String is empty.");
                        }
                        lblErrMsg.Text = strEntityType;
                        clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.CLASSCONSTRUCTORS, "frmSpreadOrderEntry:btnHold_Click", "Inside the default error case. POA Eligibility is: " + intOhrBypassFlag.ToString() + " Error: " + strEntityType);
                    }
                }
                catch (Exception ex)
                {
                    // Logged as critical; this handler shows no message for the exception.
                    clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.CLASSCONSTRUCTORS, "frmSpreadOrderEntry", "btnHold_Click", ex, string.Empty, clsConstantsEnums.EnumCriticality.CRITICAL, clsConstantsEnums.EnumRespOutputColor.BLACK, string.Empty, clsConstantsEnums.EnumRequestType.OTHERS);
                }
            }
        }
        /// <summary>
        /// Token response callback raised by the socket layer. If it runs off the UI thread it
        /// re-queues itself with BeginInvoke and returns, so the real work runs on the UI thread,
        /// where the handler's DoEvents loop lets it run. It sets tokenRecieved in every branch
        /// once the sequence number matches, so the wait ends at once on success or failure.
        /// </summary>
        public void ITS_Token_Received(byte[] data)
        {
            string strClientID = string.Empty;
            try
            {
                if ((this.InvokeRequired))
                {
                    this.BeginInvoke(new ORSResp(ITS_Token_Received), new object[] { data });
                    return;
                }
                // The raw bytes are mapped onto RANDOM_TOKEN_GEN_RESP, and Twiddle is called
                // before any field is read.
                RANDOM_TOKEN_GEN_RESP RespData = new RANDOM_TOKEN_GEN_RESP();
                RespData = (RANDOM_TOKEN_GEN_RESP)clsVariables.RawDeserialize(data, 0, RespData.GetType());
                RespData.Twiddle();
                // Responses whose sequence number differs from the stored OrderSequenceNo are
                // ignored and leave tokenRecieved unchanged, so the handler keeps waiting.
                if (RespData.RespHeader.SeqNo == OrderSequenceNo)
                {
                    if (RespData.RespHeader.ErrorId == 0)
                    {
                        // Operator users are matched against the global client id; all other users
                        // are matched against the client id typed on the form.
                        if (clsBALCommon.gobjclsLogin.UserType == clsBALCommon.gobjclsVariable.OPERATOR_SPEEDEX_USER)
                        {
                            strClientID = clsVariables.gstrClientId;
                            // The fixed-length client id characters become a string and are
                            // trimmed before the comparison.
                            if (new string(RespData.ClientId).Trim() == strClientID)
                            {
                                lblErrMsg.Text = "";
                                tokenRecieved = true;
                                RandomTokenGen = RespData.Token;
                            }
                            else
                            {
                                // A client mismatch still sets tokenRecieved, but the error text
                                // makes the handler abort at its label check instead of using a
                                // token.
                                lblErrMsg.Text = "Problem in token generation.Contact system admin.";
                                lblErrMsg.Visible = true;
                                tokenRecieved = true;
                            }
                        }
                        else
                        {
                            strClientID = txtClientId.Text.Trim();
                            if (new string(RespData.ClientId).Trim() == strClientID)
                            {
                                lblErrMsg.Text = "";
                                tokenRecieved = true;
                                RandomTokenGen = RespData.Token;
                            }
                            else
                            {
                                lblErrMsg.Text = "Problem in token generation.Contact system admin.";
                                lblErrMsg.Visible = true;
                                tokenRecieved = true;
                            }
                        }

                    }
                    else
                    {
                        // A non-zero ErrorId ends the wait with an error and leaves RandomTokenGen
                        // at 0.
                        lblErrMsg.Text = "There is some problem in token generation. Contact System Admin.";
                        lblErrMsg.Visible = true;
                        tokenRecieved = true;
                    }

                }
            }
            catch (Exception ex)
            {
                // Logged at low criticality; tokenRecieved stays false, so the handler waits until
                // its timeout and then reports a token problem.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.CLASSCONSTRUCTORS, "frmSpreadOrderEntry", "ITS_Token_Received", ex, string.Empty, clsConstantsEnums.EnumCriticality.LOW, clsConstantsEnums.EnumRespOutputColor.RED, string.Empty, clsConstantsEnums.EnumRequestType.OTHERS);
            }
        }
    }
}
