/*
 * Places an online funds hold for the client on the driver order entry form and, once the hold
 * succeeds, goes on to send the order. btnHold_Click either hands off to UpiHold for the UPI
 * transfer mode, or looks up the client's segment, bank code and bank customer id and checks hold
 * eligibility. For some organisation and check settings it also asks for a password and waits for
 * a token over SendDataToOrs before building a hold-request URL. That URL is either opened in the
 * browser or sent synchronously through OnlineHoldReqResp, and ProcessHoldRelResponse parses the
 * pipe-delimited reply. The two methods share isHoldAlreadyPlaced, isResFromITS, tmrResp and the
 * button and label state: the click handler disables controls and starts the timer, and the
 * response handler re-enables buttons and clears the flags on the failure and decline branches it
 * handles.
 */
#region NameSpace Declaration
using System;
using System.Data;
using System.Diagnostics;
using System.Windows.Forms;
using RaldeVia.MiraVex;
using FarPoint.Win.Spread;
using RaldeVia;
using System.Text;
#endregion

namespace EvtaNo.BNCSUI
{
    /// <summary>
    /// This is the Form of Driver Order Entry class
    /// </summary>
    public partial class frmOrderEntryDrv : Form
    {
        /// <summary>
        /// Runs the hold flow for the client in txtClientId. Validation failures show a message or
        /// set lblErrMsg and return before any request is built. On success the flow ends either in
        /// a browser launch or in a synchronous servlet call whose reply goes to
        /// ProcessHoldRelResponse.
        /// </summary>
        private void btnHold_Click(object sender, EventArgs e)
        {
            string strQueryString = string.Empty; String requestFrom = String.Empty; String strSegment = "";
            String strChannel = String.Empty;
            String strOWSClientType = String.Empty; String ITSURL = String.Empty;
            String strBankcode = String.Empty; String strBankAccNo = String.Empty;
            String strCustId = String.Empty;
            DataTable dtbl = new DataTable();
            string strMsg = string.Empty;
            // Assigned only after the bank code lookup succeeds. The else branch of that lookup
            // returns, so every later use of this variable sees 0.
            int iTransactionType;

            #region UPI

            // When the user has the UPI privilege, a transfer mode must be chosen first. "UPI
            // Transfer" goes entirely through UpiHold, and every other mode falls through to the
            // bank hold flow below.
            if (clsVariables.gbUpiPriv) // UPI Privilege is there
            {
                if (cboTransferMode.Text == string.Empty)
                {
                    lblErrMsg.Text = "Please select transfer mode";
                    cboTransferMode.Focus();
                    return;
                }

                if (cboTransferMode.Text == "UPI Transfer")
                {
                    UpiHold();
                    return;
                }
            }


            #endregion


            try
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.BUSINESSRULE, "frmOrderEntryDrv-btnHold_Click", "isHoldAlreadyPlaced" + isHoldAlreadyPlaced.ToString());
                // An operator user is refused when gstrHoldRel is "N". Any other hold/release flag
                // value lets the flow continue.
                if (clsBALCommon.gobjclsLogin.UserType == clsBALCommon.gobjclsVariable.OPERATOR_SPEEDEX_USER && clsVariables.gstrHoldRel == "N")
                {
                    clsBALCommon.gobjclsFunction.MessageBoxShow("Client does not have privilege to perform Hold.", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }

                //Settlement Allowed
                if (clsBALCommon.gobjclsValidation.Client_Validation(txtClientId.Text.Trim(), "CLI", ref strMsg))
                {
                    // Client_Validation only drives an informational message here. A false return
                    // or an empty message does not stop the hold.
                    if (!strMsg.Equals(string.Empty))
                    {
                        clsBALCommon.gobjclsFunction.MessageBoxShow(strMsg, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                }

                // Reads the limit strategy from the local client master, doubling single quotes in
                // the id so it fits inside the SQL literal. The segment becomes "C" if any row
                // holds "CMB_AEAS" and otherwise stays empty, which later sends an empty segment
                // parameter.
                strQueryString = "SELECT RP_LMT_STRATERGY FROM CLIENT_MASTER WHERE CM_ENTITY_ID ='" + txtClientId.Text.Trim().Replace("'", "''") + "'";
                dtbl = clsBALCommon.gobjclsFunction.ExecuteReader(strQueryString);
                if (dtbl.Rows.Count > 0 && dtbl != null)
                {
                    foreach (DataRow dr in dtbl.Rows)
                    {

                        if(dr["RP_LMT_STRATERGY"].ToString() == "CMB_AEAS")
                        {
                            strSegment = "C";
                            break;
                        }

                    }
                }
                else
                {
                    // Used only when the local master returned no rows. If the remote master also
                    // has none, the hold stops with a database error.
                    strQueryString = "SELECT RP_LMT_STRATERGY FROM REMOTE_CLIENT_MASTER WHERE CM_ENTITY_ID ='" + txtClientId.Text.Trim().Replace("'", "''") + "'";
                    dtbl = clsBALCommon.gobjclsFunction.ExecuteReader(strQueryString);
                    if (dtbl.Rows.Count > 0 && dtbl != null)
                    {
                        foreach (DataRow dr in dtbl.Rows)
                        {
                            if (dr["RP_LMT_STRATERGY"].ToString() == "CMB_AEAS")
                            {
                                strSegment = "C";
                                break;
                            }
                        }
                    }
                    else
                    {
                        clsBALCommon.gobjclsFunction.MessageBoxShow("There is some problem with the database.", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        return;
                    }
                }

                // Both bank combos must have a value, because the bank name drives the code lookup
                // and the details combo's SelectedValue supplies the account number.
                if (cboBankName.Text == string.Empty || cboBankDetails.Text == string.Empty)
                {
                    lblErrMsg.Text = "No Accounts Enabled,Please Contact Sys Administrator.";
                    return;
                }

                //Getting Bank Code
                dtbl = null;
                // Looks up the bank code for the selected bank name in segment 'C'. If several
                // rows match, the loop keeps the last one.
                strQueryString = "select BM_BANK_CODE from BANK_MASTER where BM_BANK_NAME='" + cboBankName.Text.Trim().Replace("'", "''") + "' and BM_SEGMENT_TYPE='" + 'C' + "'";
                dtbl = clsBALCommon.gobjclsFunction.ExecuteReader(strQueryString);
                if (dtbl.Rows.Count > 0 && dtbl != null)
                {
                    foreach (DataRow dr in dtbl.Rows)
                    {
                        strBankcode = dr["BM_BANK_CODE"].ToString();
                    }
                    //Getting Bank Account No
                    strBankAccNo = cboBankDetails.SelectedValue.ToString().Trim();
                    iTransactionType = 0;
                }
                else
                {
                    clsBALCommon.gobjclsFunction.MessageBoxShow("There is some problem with the database.", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
                dtbl = null;
                //Validate poa linkage
                strQueryString = "SELECT EBD_ACC_CUSTOMER_ID FROM ENTITY_BANK_DETAILS WHERE EBD_ACC_NUMBER = '" + strBankAccNo.Replace("'", "''") + "' AND EBD_BM_BANK_CODE ='" + strBankcode.Replace("'", "''") + "'";
                dtbl = clsBALCommon.gobjclsFunction.ExecuteReader(strQueryString);
                if (dtbl.Rows.Count > 0 && dtbl != null)
                {
                    foreach (DataRow dr in dtbl.Rows)
                    {
                        strCustId = dr["EBD_ACC_CUSTOMER_ID"].ToString().Trim();
                    }
                }
                else
                {
                    clsBALCommon.gobjclsFunction.MessageBoxShow("There is some problem with the database.", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }

                // Disabled from here on so a second click cannot start another hold while
                // eligibility, token and servlet calls run. Several later paths return without
                // enabling it again.
                btnHold.Enabled = false;
                strChannel = string.Empty;
                strOWSClientType = string.Empty;
                // Sets the terminal channel and client type used in the request. For user type 'T'
                // these are "TWS" and a looked-up client type. For 'O' they are the operator
                // terminal and the stored OWS client type. Any other user type leaves both empty.
                if (clsVariables.gstrUserType == 'T'.ToString())
                {
                    strChannel = "TWS";
                    strOWSClientType = clsBALCommon.gobjclsValidation.GetClientType(txtClientId.Text);
                }
                else if (clsVariables.gstrUserType == 'O'.ToString())
                {
                    strChannel = clsBALCommon.gobjclsVariable.OPERATOR_SPEEDEX_TERMINAL;
                    strOWSClientType = clsVariables.gstrOWSClientType;
                }

                String error = string.Empty;
                String poaErr = string.Empty;
                int iPOAEligiblity = 0; //0 = Eligible ; 1= Not Eligible ; 2 = Error from POA

                // Eligibility is checked against the settlement type, bank name and account number
                // on the form. The outcome code, the error text and the POA error text drive the
                // branches below.
                iPOAEligiblity = clsBALCommon.gobjclsFunction.GetBankHoldEligibility(txtClientId.Text.Trim(), cboSettType.Text.Trim(), cboBankName.Text.Trim(), cboBankDetails.SelectedValue.ToString().Trim(), out error, out poaErr);

                // Only a clean result (no error text and code 0) builds and sends a request. Code
                // 1 with no error shows a linkage message, code 2 shows the returned error, and
                // every other combination falls to the default error branch.
                if (string.IsNullOrEmpty(error) && (iPOAEligiblity == 0))
                {

                    // A password check and a fresh token are needed when the public check is on
                    // for any of the four listed organisations, or when the internal check is on
                    // for the first listed organisation. Otherwise the plain request in the else
                    // branch is used without a token.
                    if ((clsVariables.gbPublicChk && ("NORBENO".Equals(clsVariables.gstrOrganisation) || "AXIS".Equals(clsVariables.gstrOrganisation) || "LANNELIA".Equals(clsVariables.gstrOrganisation) || "FENSANOR".Equals(clsVariables.gstrOrganisation))) ||
                    (clsVariables.gbInternalChk && "NORBENO".Equals(clsVariables.gstrOrganisation)))
                    {
                        // A failed password check gives the button back and puts focus on the
                        // password box so the user can retry.
                        if (!clsBALCommon.gobjclsFunction.ValidatePassword(ref lblPassword, ref txtPassword, true, true))
                        {
                            btnHold.Enabled = true;
                            txtPassword.Focus();
                            return;
                        }

                        UnSubscribeEventsforToken();
                        SubscribeEventsforToken();
                        // Resets the received flag and the token before the request goes out, so
                        // the wait loop below cannot end early on a value left over from a
                        // previous hold.
                        tokenRecieved = false;
                        RandomTokenGen = 0;
                        // A new order sequence number goes into the token request frame sent to
                        // ORS.
                        OrderSequenceNo = clsVariables.GetOrderSequenceNo();

                        byte[] arrSendFrame = clsBALCommon.gobjclsFunction.Send_ITS_Token_Req(txtClientId.Text.Trim(), OrderSequenceNo);

                        clsMain.gobjFrmMdi.SendDataToOrs(arrSendFrame);

                        // Blocks here, pumping window messages, until the token event handler sets
                        // tokenRecieved; the token reply arrives through those subscribed events,
                        // so the loop ends once that handler runs, after 20 s or when the form closes.
                        DateTime tokenWaitEnd = DateTime.Now.AddMilliseconds(20000);
                        while (tokenRecieved == false && DateTime.Now < tokenWaitEnd && !this.IsDisposed)
                        {
                            Application.DoEvents();
                            System.Threading.Thread.Sleep(1);
                        }

                        // The token handlers are removed whether or not a token arrived, so a late
                        // reply does not change the flag after this point.
                        UnSubscribeEventsforToken();
                        if (!tokenRecieved)
                        {
                            if (!this.IsDisposed) lblErrMsg.Text = "There is some problem in token generation. Contact System Admin.";
                            return;
                        }

                        // Any text now on the error label ends the hold even though a token was
                        // received.
                        if (lblErrMsg.Text != "")
                        {
                            return;
                        }


                        btnHold.Enabled = false;

                        // For the first listed organisation the Bank_Hold_Release_Auth_Req entry
                        // for the bank code decides the route. "Y" builds an authorised request
                        // that is opened in the browser, and nothing is sent through
                        // OnlineHoldReqResp.
                        if ("NORBENO".Equals(clsVariables.gstrOrganisation))
                        {
                            requestFrom = "OnlineHold";
                            if (clsVariables.Bank_Hold_Release_Auth_Req[strBankcode.ToString()] == "Y")
                            {
                                // The date goes in as day/month/year without zero padding; for
                                // example, the 5th of March 2024 becomes 5/3/2024. The received
                                // token is appended as RT_TOKEN.
                                ITSURL = clsBALCommon.gobjclsLogin.Its_Hold_Rel_Servlet_Ows + "userId=" + clsBALCommon.gobjclsLogin.UserId +
                                    "&clientId=" + Uri.EscapeDataString(txtClientId.Text.Trim()) +
                                    "&requestFrom=" + requestFrom +
                                    "&bankCode=" + Uri.EscapeDataString(strBankcode) +
                                    "&bankAccNo=" + Uri.EscapeDataString(strBankAccNo) +
                                    "&EntityID=" + clsVariables.gstrClientId + "&productId=" + 'C' + "&amount=" + FundsOrQuantity.ToString() +
                                    "&dtTime=" + DateTime.Today.Day.ToString() + '/' + DateTime.Today.Month.ToString() + '/' + DateTime.Today.Year.ToString() +
                                    "&transactionType=" + iTransactionType.ToString() +
                                    "&messageType=17&RequestType=P&channelId=" + clsVariables.gstrUserType + "&custId=" + Uri.EscapeDataString(strCustId) + "&terminal=" +
                                    clsBALCommon.gobjclsVariable.OPERATOR_SPEEDEX_TERMINAL +
                                    "&exch=ALL&segmentId=" + strSegment + "&RT_TOKEN=" + RandomTokenGen.ToString();

                                // Operator and 'W' users get the whole query wrapped as Base64
                                // UTF-8 under PublicNetReq with a forwarding target. Every other
                                // user type opens the unwrapped URL.
                                if (clsVariables.gstrUserType == 'O'.ToString())
                                {
                                    ITSURL = clsBALCommon.gobjclsLogin.Its_Hold_Rel_Servlet_Ows + "FwdTo=OWS&PublicNetReq=" + Convert.ToBase64String(System.Text.Encoding.UTF8.GetBytes(ITSURL));
                                }
                                else if (clsVariables.gstrUserType == 'W'.ToString())
                                {
                                    ITSURL = clsBALCommon.gobjclsLogin.Its_Hold_Rel_Servlet_Ows + "FwdTo=STW&PublicNetReq=" + Convert.ToBase64String(System.Text.Encoding.UTF8.GetBytes(ITSURL));
                                }
                                Process.Start(ITSURL);
                                // Returning here skips the timer, the servlet call and the
                                // response handler. The result of a browser-based hold is not
                                // processed by this form.
                                return;
                            }
                            // The servlet request also carries the stored OWS client type and the
                            // servlet password as plain query values. The whole string is then
                            // Base64-encoded; for example, the bytes of "ab" become "YWI=".
                            ITSURL = clsBALCommon.gobjclsLogin.Its_Hold_Rel_Servlet_Ows + "userId=" + clsBALCommon.gobjclsLogin.UserId +
                                    "&clientId=" + Uri.EscapeDataString(txtClientId.Text.Trim()) + "&bankId=" + Uri.EscapeDataString(strBankcode) + "&accountNo=" + Uri.EscapeDataString(strBankAccNo) + "&productId=" + 'C' + "&amount=" + FundsOrQuantity.ToString() + "&flag=OH&" +
                                    "clientType=" + clsVariables.gstrOWSClientType + "&transactionType=" + iTransactionType.ToString() + "&channel=" + clsVariables.gstrUserType + "&OWSPassword=" + clsBALCommon.gobjclsLogin.ItS_Hold_Rel_Servlet_Pass_Ows + "&custId=" + Uri.EscapeDataString(strCustId) + "&terminal=" +
                                    clsBALCommon.gobjclsVariable.OPERATOR_SPEEDEX_TERMINAL + "&exchange=ALL&segment=" + strSegment + "&RT_TOKEN=" + RandomTokenGen.ToString();

                            ITSURL = clsBALCommon.gobjclsLogin.Its_Hold_Rel_Servlet_Ows + "FwdTo=BankDp&PublicNetReq=" + Convert.ToBase64String(System.Text.Encoding.UTF8.GetBytes(ITSURL));

                        }
                        else if ("AXIS".Equals(clsVariables.gstrOrganisation))
                        {
                            // Uses the channel and client type chosen by user type. The wrapper
                            // below adds PublicNetReq without a FwdTo value.
                            ITSURL = clsBALCommon.gobjclsLogin.Its_Hold_Rel_Servlet_Ows + "userId=" + clsBALCommon.gobjclsLogin.UserId +
                                    "&clientId=" + Uri.EscapeDataString(txtClientId.Text.Trim()) + "&bankId=" + Uri.EscapeDataString(strBankcode) + "&accountNo=" + Uri.EscapeDataString(strBankAccNo) + "&productId=" + 'C' + "&amount=" + FundsOrQuantity.ToString() + "&flag=OH&" +
                                    "clientType=" + strOWSClientType + "&transactionType=" + iTransactionType.ToString() + "&channel=" + clsVariables.gstrUserType + "&OWSPassword=" + clsBALCommon.gobjclsLogin.ItS_Hold_Rel_Servlet_Pass_Ows + "&custId=" + Uri.EscapeDataString(strCustId) + "&terminal=" +
                                    strChannel + "&exchange=ALL&segment=" + strSegment + "&RT_TOKEN=" + RandomTokenGen.ToString();
                            ITSURL = clsBALCommon.gobjclsLogin.Its_Hold_Rel_Servlet_Ows + "&PublicNetReq=" + Convert.ToBase64String(System.Text.Encoding.UTF8.GetBytes(ITSURL));
                        }
                        else if ("LANNELIA".Equals(clsVariables.gstrOrganisation) || "FENSANOR".Equals(clsVariables.gstrOrganisation))
                        {
                            // Same request body as the branch above, but wrapped with
                            // FwdTo=BankDp.
                            ITSURL = clsBALCommon.gobjclsLogin.Its_Hold_Rel_Servlet_Ows + "userId=" + clsBALCommon.gobjclsLogin.UserId +
                                    "&clientId=" + Uri.EscapeDataString(txtClientId.Text.Trim()) + "&bankId=" + Uri.EscapeDataString(strBankcode) + "&accountNo=" + Uri.EscapeDataString(strBankAccNo) + "&productId=" + 'C' + "&amount=" + FundsOrQuantity.ToString() + "&flag=OH&" +
                                    "clientType=" + strOWSClientType + "&transactionType=" + iTransactionType.ToString() + "&channel=" + clsVariables.gstrUserType + "&OWSPassword=" + clsBALCommon.gobjclsLogin.ItS_Hold_Rel_Servlet_Pass_Ows + "&custId=" + Uri.EscapeDataString(strCustId) + "&terminal=" +
                                    strChannel + "&exchange=ALL&segment=" + strSegment + "&RT_TOKEN=" + RandomTokenGen.ToString();
                            ITSURL = clsBALCommon.gobjclsLogin.Its_Hold_Rel_Servlet_Ows + "FwdTo=BankDp&PublicNetReq=" + Convert.ToBase64String(System.Text.Encoding.UTF8.GetBytes(ITSURL));
                        }
                    }
                    else
                    {
                        // Used when no password or token is required. The query has no RT_TOKEN
                        // and is not Base64-wrapped.
                        ITSURL = clsBALCommon.gobjclsLogin.Its_Hold_Rel_Servlet_Ows + "userId=" + clsBALCommon.gobjclsLogin.UserId +
                                    "&clientId=" + Uri.EscapeDataString(txtClientId.Text.Trim()) + "&bankId=" + Uri.EscapeDataString(strBankcode) + "&accountNo=" + Uri.EscapeDataString(strBankAccNo) + "&productId=" + 'C' + "&amount=" + FundsOrQuantity.ToString() + "&flag=OH&" +
                                    "clientType=" + strOWSClientType + "&transactionType=" + iTransactionType.ToString() + "&channel=" + clsVariables.gstrUserType + "&OWSPassword=" + clsBALCommon.gobjclsLogin.ItS_Hold_Rel_Servlet_Pass_Ows + "&custId=" + Uri.EscapeDataString(strCustId) + "&terminal=" +
                                    strChannel + "&exchange=ALL&segment=" + strSegment + "";
                    }


                    #region AXIS

                    // The two organisations in the first test get a 30000 interval and the third
                    // gets 75000. Other organisations keep whatever interval the timer already
                    // had.
                    if (clsVariables.gstrOrganisation == "LANNELIA" || clsVariables.gstrOrganisation == "FENSANOR")
                    {
                        tmrResp.Interval = 30000;
                    }
                    else if (clsVariables.gstrOrganisation == "AXIS")
                    {
                        tmrResp.Interval = 75000;
                    }


                    #endregion

                    // The timer runs and isResFromITS stays true for the duration of the
                    // synchronous servlet call below. Both are cleared once the reply has been
                    // processed.
                    tmrResp.Enabled = true;
                    tmrResp.Start();
                    isResFromITS = true;
                    lblErrMsg.Text = "Request under process, please wait...";
                    btnHold.Enabled = false;
                    // Disables the form's input controls while the request is in flight.
                    EnableDisable(false);

                    if (!'W'.Equals(clsBALCommon.gobjclsLogin.UserType))
                    {
                        clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.BUSINESSRULE, "frmOrderEntryDrv", "URL " + clsBALCommon.gobjclsLogin.Its_Hold_Rel_Servlet_Ows);
                    }

                    // Keeps a click from sending a second hold once one is recorded. The flag is
                    // set before the reply is parsed, and ProcessHoldRelResponse sets it back to
                    // false on its failure and decline branches so a retry is possible.
                    if (!isHoldAlreadyPlaced)
                    {
                        string strResponse = clsBALCommon.gobjclsFunction.OnlineHoldReqResp(ITSURL, "");
                        isHoldAlreadyPlaced = true;
                        ProcessHoldRelResponse(strResponse);
                    }

                    // Stops the timer and sets the same organisation-specific interval again once
                    // the response has been handled.
                    tmrResp.Stop();
                    tmrResp.Enabled = false;

                    #region AXIS

                    if (clsVariables.gstrOrganisation == "LANNELIA" || clsVariables.gstrOrganisation == "FENSANOR")
                    {
                        tmrResp.Interval = 30000;
                    }
                    else if (clsVariables.gstrOrganisation == "AXIS")
                    {
                        tmrResp.Interval = 75000;
                    }

                    #endregion

                    isResFromITS = false;
                }
                else if (string.IsNullOrEmpty(error) && iPOAEligiblity == 1)
                {
                    // The linkage message depends on the order side, compared case-insensitively.
                    // Any other side leaves the label unchanged but still logs it.
                    if (cboBuySell.Text.ToUpper() == "BUY".ToUpper())
                    {
                        lblErrMsg.Text = "POA linkage for Bank account is under process / not available. Customer can transfer funds from Internet Trading Site (ITS).";
                    }
                    else if (cboBuySell.Text.ToUpper() == "SELL".ToUpper())
                    {
                        lblErrMsg.Text = "This facility is currently not available for the customer as POA linkage for Demat account is under process / not available. ";
                    }
                    clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.BUSINESSRULE, "frmOrderEntryDrv:btnHold_Click", lblErrMsg.Text.ToString());
                }
                else if (iPOAEligiblity == 2)
                {
                    lblErrMsg.Text = error;
                    clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.BUSINESSRULE, "frmOrderEntryDrv:btnHold_Click", "Inside the poa error case. POA Eligibility is: " + iPOAEligiblity);
                }
                else
                {
                    // Covers error text returned with code 0 or 1, or any other code. An empty
                    // error gets a generic message so the label is never left blank.
                    if (string.IsNullOrEmpty(error))
                    {
                        error = "There is some issue in getting data.";
                        clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.BUSINESSRULE, "frmOrderEntryDrv:btnHold_Click", "Error String is empty.");
                    }
                    lblErrMsg.Text = error;
                    clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.BUSINESSRULE, "frmOrderEntryDrv:btnHold_Click", "Inside the default error case. POA Eligibility is: " + iPOAEligiblity + " Error: " + error);
                }

            }
            catch (Exception ex)
            {
                // Exceptions are only logged. No message is shown, and the buttons and timer stay
                // as they were when the exception was thrown.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.BUSINESSRULE, "frmOrderEntryDrv", "btnHold_Click", ex);
            }
        }

        /// <summary>
        /// Parses a reply of the form code|flag|description. Flag "S" records the hold and offers
        /// to send the order, while any other flag, a short reply, an HTML page or an empty reply
        /// shows a message and lets the user act again. Called by the hold click with the string
        /// returned by OnlineHoldReqResp.
        /// </summary>
        public void ProcessHoldRelResponse(String lresponse)
        {
            // Clears the label first, so any text shown afterwards comes from this reply.
            lblErrMsg.Text = "";
            string strQueryString = string.Empty;
            string strMessage = string.Empty;
            string[] msg;
            string[] msg1 = null;
            char[] ca = { '|' };
            clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.BUSINESSRULE, "ProcessHoldRelResponse: ", "Response from ITS: " + lresponse, null, "", clsConstantsEnums.EnumCriticality.CRITICALITY_MEDIUM, clsConstantsEnums.EnumRespOutputColor.RESPONSE_OUTPUT_COLOR_BLACK, "", clsConstantsEnums.EnumRequestType.OWSREQUEST);
            try
            {
                if (lresponse != string.Empty)
                {
                    // Splits into at most three fields so a description containing pipes stays
                    // whole. For example, "E01|F|Bank|Declined" gives "E01", "F" and
                    // "Bank|Declined".
                    msg = lresponse.Split(ca, 3);
                    // A reply with fewer than three fields cannot be read, so the hold is marked
                    // as not placed and only Cancel is enabled again.
                    if (msg.Length <= 2)
                    {
                        clsBALCommon.gobjclsFunction.MessageBoxShow("Response is not Proper from ITS Servlet.", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        btnCancel.Enabled = true;
                        isResFromITS = false;
                        tmrResp.Enabled = false;

                        #region AXIS

                        if (clsVariables.gstrOrganisation == "LANNELIA" || clsVariables.gstrOrganisation == "FENSANOR")
                        {
                            tmrResp.Interval = 30000;
                        }
                        else if (clsVariables.gstrOrganisation == "AXIS")
                        {
                            tmrResp.Interval = 75000;
                        }

                        #endregion

                        isHoldAlreadyPlaced = false;
                        return;
                    }

                    // A first field that starts with "<html>" in any case is taken as a web page
                    // returned instead of the servlet reply, and is reported as a proxy refusal.
                    if (msg[0].Length > 5 && msg[0].ToString().Trim().Substring(0, 6).ToLower() == "<html>")
                    {
                        clsBALCommon.gobjclsFunction.MessageBoxShow("Proxy has denied connection to the ITS web server,Please contact your network (LAN) administrator.", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        btnCancel.Enabled = true;
                        isResFromITS = false;
                        tmrResp.Enabled = false;
                        #region AXIS

                        if (clsVariables.gstrOrganisation == "LANNELIA" || clsVariables.gstrOrganisation == "FENSANOR")
                        {
                            tmrResp.Interval = 30000;
                        }
                        else if (clsVariables.gstrOrganisation == "AXIS")
                        {
                            tmrResp.Interval = 75000;
                        }

                        #endregion
                        isHoldAlreadyPlaced = false;
                        return;
                    }

                    String strErrCode = msg[0].ToString().Trim();
                    String strFlag = msg[1].ToString().Trim();
                    String strErrDesc = msg[2].ToString().Trim();


                    // Only the second field decides success, compared case-insensitively. The code
                    // and description are not checked on this path.
                    if (msg[1].ToString().ToUpper() == "S")
                    {
                        isHoldAlreadyPlaced = true;

                        // A return value of 1 continues to order sending, and any other value
                        // re-enables the buttons and stops the response state.
                        if (clsBALCommon.gobjclsFunction.MessageBoxShowReturn("Online Hold has been successful.Continue sending order?", MessageBoxIcon.Asterisk) == 1)
                        {
                            // The instrument's segment picks the transcode pair: "F", "G", or
                            // anything else. Within each pair, a set gbModCanBuy or gbModCanSELL
                            // picks the first code.
                            if (clsBALCommon.gobjclsVariable.GetSegment[cboInstrument.Text.Trim()] == "F")
                            {
                                if (clsVariables.gbModCanBuy || clsVariables.gbModCanSELL)
                                    SendOrder(clsConstantsEnums.EnumInternalTranscode.trancodeInternalCancelBuyFuturesOrder);
                                else
                                    SendOrder(clsConstantsEnums.EnumInternalTranscode.trancodeInternalCancelModBuyFutOrder);
                            }
                            else if (clsBALCommon.gobjclsVariable.GetSegment[cboInstrument.Text.ToUpper()] == "G")
                            {
                                if (clsVariables.gbModCanBuy || clsVariables.gbModCanSELL)
                                {
                                    SendOrder(clsConstantsEnums.EnumInternalTranscode.ORS_OT_APPROVE_NORMAL);

                                }
                                else
                                {
                                    SendOrder(clsConstantsEnums.EnumInternalTranscode.ORS_OT_APPROVE_NORMAL_MANUAL);

                                }
                            }
                            else
                            {
                                if (clsVariables.gbModCanBuy || clsVariables.gbModCanSELL)
                                    SendOrder(clsConstantsEnums.EnumInternalTranscode.CancelOrderEntryDriv);
                                else
                                    SendOrder(clsConstantsEnums.EnumInternalTranscode.tranOrderEntryDriv);
                            }
                        }
                        else
                        {
                            btnBuy.Enabled = true;
                            btnCancel.Enabled = true;
                            btnKYM.Enabled = true;
                            
                            #region AXIS

                            if (clsVariables.gstrOrganisation == "LANNELIA" || clsVariables.gstrOrganisation == "FENSANOR")
                            {
                                tmrResp.Interval = 30000;
                            }
                            else if (clsVariables.gstrOrganisation == "AXIS")
                            {
                                tmrResp.Interval = 75000;
                            }

                            #endregion

                            isResFromITS = false;
                            tmrResp.Enabled = false;
                        }
                    }
                    else
                    {
                        // On a non-success flag the hold is marked as not placed, so another click
                        // can send a new request.
                        isHoldAlreadyPlaced = false;
                        // A description that still contains a pipe is shown as its first two parts
                        // joined by " - ". For example, "Bank|Declined" is shown as "Bank -
                        // Declined".
                        if (strErrDesc.Contains("|"))
                        {
                            msg1 = strErrDesc.Split(ca, 2);
                            clsBALCommon.gobjclsFunction.MessageBoxShow(msg1[0] + " - " + msg1[1], MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        }
                        else
                        {
                            clsBALCommon.gobjclsFunction.MessageBoxShow(strErrDesc, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        }
                        btnBuy.Enabled = true;
                        btnCancel.Enabled = true;
                        btnKYM.Enabled = true;
                        #region AXIS

                        if (clsVariables.gstrOrganisation == "LANNELIA" || clsVariables.gstrOrganisation == "FENSANOR")
                        {
                            tmrResp.Interval = 30000;
                        }
                        else if (clsVariables.gstrOrganisation == "AXIS")
                        {
                            tmrResp.Interval = 75000;
                        }

                        #endregion
                        isResFromITS = false;
                        tmrResp.Enabled = false;
                        // Returns after restoring the buttons and clearing the response state, so
                        // nothing else runs for a declined hold.
                        return;
                    }

                }
                else
                {
                    // An empty reply means the servlet call gave nothing back. The hold is marked
                    // as not placed and the buttons are re-enabled.
                    isHoldAlreadyPlaced = false;
                    clsBALCommon.gobjclsFunction.MessageBoxShow("There is some problem in interfacing with the ITS Servlet. Contact the System Administrator.", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    btnBuy.Enabled = true;
                    btnCancel.Enabled = true;
                    btnKYM.Enabled = true;
                    
                    #region AXIS

                    if (clsVariables.gstrOrganisation == "LANNELIA" || clsVariables.gstrOrganisation == "FENSANOR")
                    {
                        tmrResp.Interval = 30000;
                    }
                    else if (clsVariables.gstrOrganisation == "AXIS")
                    {
                        tmrResp.Interval = 75000;
                    }

                    #endregion

                    isResFromITS = false;
                    tmrResp.Enabled = false;
                }

            }
            catch (Exception ex)
            {
                // Exceptions are logged under the name frmOrderEntry, and the flags and buttons
                // stay as they were when the exception was thrown.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.BUSINESSRULE, "frmOrderEntry", "ProcessHoldRelResponse", ex);
            }
        }
    }
}
