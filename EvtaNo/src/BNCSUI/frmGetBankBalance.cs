/*
 * Fetches and shows the balance of a client's bank account. Leaving the client box validates the
 * client and loads the client's bank names, from local tables or after asking the order server and
 * waiting on the shared clsVariables.gblnOWSCliBankDone flag. Choosing a bank name fills the
 * masked account list and the settlement types. Get Balance looks up the bank code and, for some
 * organisation and user-group settings, first gets a one-time token over the socket. It then
 * builds a query string, sends it with OnlineHoldReqResp and parses the pipe-separated reply. The
 * click handler and ITS_Token_Received share RandomTokenGen, tokenRecieved and OrderSequenceNo, so
 * the handler is subscribed before the token request is sent and removed after the wait ends.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Text;
using System.Windows.Forms;
using RaldeVia.MiraVex;
using EvtaNo.BNCSUI;
using RaldeVia.BRAVERELComponentLayer.InteractiveLib;
using System.Runtime.InteropServices;
using System.IO.Compression;
using System.Diagnostics;
using INT_OWS_CLIENT_BANK_DP_REQ = RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure.INT_OWS_CLIENT_BANK_DP_REQ;
using RANDOM_TOKEN_GEN_RESP = RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure.RANDOM_TOKEN_GEN_RESP;



namespace EvtaNo.BNCSUI
{
    public partial class frmGetBankBalance : Form
    {
        #region Variables
        /// <summary>
        /// Set only by the constructor that takes a socket. The token path of btnGetBalance_Click
        /// subscribes to its token event, so that path needs a form built with this constructor.
        /// </summary>
        private clsSocketLayer mobjSocket;
        /// <summary>
        /// Token copied from the matching response in ITS_Token_Received. It is reset to 0 before
        /// each token request and appended to the request as RT_TOKEN.
        /// </summary>
        private long RandomTokenGen = 0;
        /// <summary>
        /// Polled by the wait loop in btnGetBalance_Click. It becomes true only when a response
        /// matches the sequence number, has error id 0 and carries the expected client id.
        /// </summary>
        private bool tokenRecieved = false;
        /// <summary>
        /// Sequence number of the token request in flight. ITS_Token_Received ignores any response
        /// whose SeqNo differs from it.
        /// </summary>
        short OrderSequenceNo = 0;
        #endregion
        /// <summary>
        /// Used by the designer. mobjSocket stays null here.
        /// </summary>
        public frmGetBankBalance()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Keeps the socket layer, whose token event the Get Balance token path relies on.
        /// </summary>
        public frmGetBankBalance(clsSocketLayer sock)
        {
            InitializeComponent();
            mobjSocket = sock;

        }

        /// <summary>
        /// Doubles every single quote so the value can sit inside a quoted SQL literal. For
        /// example, AB'C becomes AB''C. Null becomes an empty string, so no query built with this
        /// helper receives a null.
        /// </summary>
        private static string SqlText(string value)
        {
            return value == null ? string.Empty : value.Replace("'", "''");
        }

        /// <summary>
        /// Get Bank balance
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnGetBalance_Click(object sender, EventArgs e)
        {
            // Every exception is only logged. Controls keep whatever enabled state they had when
            // it was thrown, and the user sees no message.
            try
            {
                // && binds tighter than ||, so this reads as (Public or Selective) with AXIS or
                // NORBENO, or Internal with NORBENO, or Public with FENSANOR. This does not match
                // the token condition below: Selective users of AXIS or NORBENO are asked for the
                // password but take the path without a token.
                if ((clsVariables.gbPublicChk || clsVariables.gbSelectiveChk) && (clsVariables.gstrOrganisation == "AXIS" || clsVariables.gstrOrganisation == "NORBENO") || (clsVariables.gbInternalChk && clsVariables.gstrOrganisation == "NORBENO"
                    || clsVariables.gbPublicChk && clsVariables.gstrOrganisation == "FENSANOR"))
                {
                    // If the password check fails, nothing is queried or sent. The timer stops,
                    // the button is enabled again and focus goes to the password box so the user
                    // can retry.
                    if (!clsBALCommon.gobjclsFunction.ValidatePassword(ref lblPwd, ref txtPwd, true, true))
                    {
                        tmrAdhocHold.Enabled = false;
                        btnGetBalance.Enabled = true;
                        txtPwd.Focus();
                        return;
                    }
                }

                string strClientType = string.Empty;
                string strBankId = string.Empty;
                string strConnType = string.Empty;
                // The bank code is found from the displayed bank name in segment 'C'. When several
                // rows match, only the first is used.
                string strBankQuery = "SELECT BM_BANK_CODE,BM_AGENCY_ID FROM BANK_MASTER WHERE BM_BANK_NAME = '" + SqlText(cboBankName.Text.Trim()) + "' AND BM_SEGMENT_TYPE = 'C'";

                DataTable dt1 = new DataTable();
                dt1 = clsBALCommon.gobjclsFunction.ExecuteReader(strBankQuery);
                // A missing or empty result stops the request before any controls are disabled,
                // and a message is shown in the red label.
                if (dt1 != null && dt1.Rows.Count > 0)
                {
                    strBankId = dt1.Rows[0]["BM_BANK_CODE"].ToString();
                }
                else
                {
                    ErrorMsg.Text = "There is some problem in Bank Master";
                    txtAccBalance.Text = "";
                    txtAccBalance.Enabled = false;
                    return;
                }

                // Clearing and disabling the balance box first means a balance from an earlier
                // click never stays next to a new request.
                txtAccBalance.Text = "";
                txtAccBalance.Enabled = false;
                // The connection type and client type depend on the user type. A speedex operator
                // takes the global client type, and 'T' users look it up for the typed client. Any
                // other user type leaves both empty in the request.
                if (clsVariables.gstrUserType == clsBALCommon.gobjclsVariable.OPERATOR_SPEEDEX_USER.ToString())
                {
                    strConnType = clsBALCommon.gobjclsVariable.OPERATOR_SPEEDEX_TERMINAL;
                    strClientType = clsVariables.gstrOWSClientType;
                }
                else if (clsVariables.gstrUserType == 'T'.ToString())
                {
                    strConnType = "TWS";
                    strClientType = clsBALCommon.gobjclsFunction.GetClientType(txtClientIDBank.Text.Trim());
                }

                ErrorMsg.Text = " Request under process, please wait...";
                // Close stays disabled until ProcessBankResp, the empty-response branch or the
                // token-failure branch enables it again.
                cmdClose.Enabled = false;

                string strBankReq = string.Empty;
                string strResponse;

                // This is the token path: Public with AXIS, FENSANOR or NORBENO, or Internal with
                // NORBENO. Every request built in here carries RT_TOKEN. The else branch has no
                // token.
                if ((clsVariables.gbPublicChk && (clsVariables.gstrOrganisation == "AXIS" || clsVariables.gstrOrganisation == "FENSANOR" || clsVariables.gstrOrganisation == "NORBENO")) || (clsVariables.gbInternalChk && clsVariables.gstrOrganisation == "NORBENO"))
                {
                    // Subscribing before the request is sent means a reply that arrives at once is
                    // not missed.
                    mobjSocket.RaiseMFDTokenGenResp += new clsSocketLayer.DataReceivedEventHandler(ITS_Token_Received);
                    // Both are reset so a token from an earlier click cannot end this wait or be
                    // sent again.
                    tokenRecieved = false;
                    RandomTokenGen = 0;
                    // The new sequence number goes into the request and is later compared with the
                    // response SeqNo in ITS_Token_Received.
                    OrderSequenceNo = clsVariables.GetOrderSequenceNo();
                    Byte[] CWSTokenrequest = clsBALCommon.gobjclsFunction.Send_ITS_Token_Req(txtClientIDBank.Text.Trim(), OrderSequenceNo);
                    clsMain.gobjFrmMdi.SendDataToOrs(CWSTokenrequest);
                    // The timer interval sets the wait length. With the designer value of 20000
                    // ms, the deadline is 20 seconds from now.
                    DateTime tokenWaitEnd = DateTime.Now.AddMilliseconds(tmrAdhocHold.Interval);
                    // DoEvents keeps the form painting and processing messages while it waits. The
                    // loop also ends early if the form is disposed during the wait, for example
                    // when it is closed.
                    while (tokenRecieved == false && DateTime.Now < tokenWaitEnd && !this.IsDisposed)
                    {
                        Application.DoEvents();
                        System.Threading.Thread.Sleep(1);
                    }
                    // Removal works with a new delegate instance because delegates with the same
                    // target and method compare equal. Unsubscribing here keeps later token
                    // responses from reaching this form.
                    mobjSocket.RaiseMFDTokenGenResp -= new clsSocketLayer.DataReceivedEventHandler(ITS_Token_Received);
                    if (!tokenRecieved)
                    {
                        // The form may have been closed while DoEvents ran, so its controls are
                        // touched only if it still exists.
                        if (!this.IsDisposed)
                        {
                            ErrorMsg.Text = "There is some problem in token generation. Contact System Admin.";
                            cmdClose.Enabled = true;
                        }
                        return;
                    }
                    if (clsVariables.gstrOrganisation == "NORBENO")
                    {
                        // The dictionary is indexed by bank code. A "Y" value selects the request
                        // form without the password parameter, which is then opened through the
                        // shell.
                        if (clsVariables.Bank_Hold_Release_Auth_Req[strBankId.ToString()] == "Y")
                        {
                          // The same parameter set as the other branches, except that OWSPassword
                          // is left out.
                          strBankReq = clsBALCommon.gobjclsLogin.Its_Hold_Rel_Servlet_Ows + "userId=" + clsBALCommon.gobjclsLogin.UserId + "&clientId=" + txtClientIDBank.Text.Trim() + "&clientType=" +
                                        strClientType + "&bankId=" + strBankId + "&accountNo=" + cboBankDetails.SelectedValue.ToString().Trim() + "&EntityID=" + txtClientIDBank.Text.Trim() + "&TransactionType=" +
                                        3 + "&transactionType=" + "3" + "&reqFrom=3&channel=" + clsVariables.gstrUserType + "&terminal=" + strConnType + "&Flag=BL" + "&RT_TOKEN=" + RandomTokenGen;

                          // The inner request is wrapped as Base64 of its UTF-8 bytes under
                          // PublicNetReq. FwdTo is chosen by user type: 'T', 'O' or 'W'. Any other
                          // user type keeps the unwrapped string.
                          if (clsVariables.gstrUserType == 'T'.ToString())
                            {
                                strBankReq = clsBALCommon.gobjclsLogin.Its_Hold_Rel_Servlet_Ows + "FwdTo=TWS" + "&PublicNetReq=" + Convert.ToBase64String(Encoding.UTF8.GetBytes(strBankReq));
                            }
                            else if (clsVariables.gstrUserType == 'O'.ToString())
                            {
                                strBankReq = clsBALCommon.gobjclsLogin.Its_Hold_Rel_Servlet_Ows + "FwdTo=OWS" + "&PublicNetReq=" + Convert.ToBase64String(Encoding.UTF8.GetBytes(strBankReq));
                            }
                            else if (clsVariables.gstrUserType == 'W'.ToString())
                            {
                                strBankReq = clsBALCommon.gobjclsLogin.Its_Hold_Rel_Servlet_Ows + "FwdTo=STW" + "&PublicNetReq=" + Convert.ToBase64String(Encoding.UTF8.GetBytes(strBankReq));
                            }
                            // Process.Start with a URL string hands it to the shell to open. The
                            // method then goes on to send this same string through
                            // OnlineHoldReqResp below.
                            Process.Start(strBankReq);
                            ErrorMsg.Text = "";
                        }
                        else
                        {
                            // This request carries the servlet password and the token and is
                            // forwarded to BankDp in Base64-wrapped form.
                            strBankReq = clsBALCommon.gobjclsLogin.Its_Hold_Rel_Servlet_Ows + "userId=" + clsBALCommon.gobjclsLogin.UserId + "&clientId=" + txtClientIDBank.Text.Trim() + "&clientType=" +
                                      strClientType + "&bankId=" + strBankId + "&accountNo=" + cboBankDetails.SelectedValue.ToString().Trim() + "&EntityID=" + txtClientIDBank.Text.Trim() + "&TransactionType=" +
                                      3 + "&transactionType=" + "3" + "&reqFrom=3&channel=" + clsVariables.gstrUserType + "&OWSPassword=" + clsBALCommon.gobjclsLogin.ItS_Hold_Rel_Servlet_Pass_Ows
                                      + "&terminal=" + strConnType + "&Flag=BL" + "&RT_TOKEN=" + RandomTokenGen;
                            strBankReq = clsBALCommon.gobjclsLogin.Its_Hold_Rel_Servlet_Ows + "FwdTo=BankDp" + "&PublicNetReq=" + Convert.ToBase64String(Encoding.UTF8.GetBytes(strBankReq));
                        }
                    }
                    else if (clsVariables.gstrOrganisation == "AXIS")
                    {
                        strBankReq = clsBALCommon.gobjclsLogin.Its_Hold_Rel_Servlet_Ows + "userId=" + clsBALCommon.gobjclsLogin.UserId + "&clientId=" + txtClientIDBank.Text.Trim() + "&clientType=" +
                                      strClientType + "&bankId=" + strBankId + "&accountNo=" + cboBankDetails.SelectedValue.ToString().Trim() + "&EntityID=" + txtClientIDBank.Text.Trim() + "&TransactionType=" +
                                      3 + "&transactionType=" + "3" + "&reqFrom=3&channel=" + clsVariables.gstrUserType + "&OWSPassword=" + clsBALCommon.gobjclsLogin.ItS_Hold_Rel_Servlet_Pass_Ows
                                      + "&terminal=" + strConnType + "&Flag=BL" + "&RT_TOKEN=" + RandomTokenGen;
                        // As in the other token branches, the inner request is Base64-encoded from
                        // UTF-8 and appended to the servlet address under PublicNetReq.
                        strBankReq = clsBALCommon.gobjclsLogin.Its_Hold_Rel_Servlet_Ows + "&PublicNetReq=" + Convert.ToBase64String(Encoding.UTF8.GetBytes(strBankReq));
                    }
                    else if (clsVariables.gstrOrganisation == "FENSANOR")
                    {
                        // Built the same way as the password-carrying request above, and forwarded
                        // to BankDp.
                        strBankReq = clsBALCommon.gobjclsLogin.Its_Hold_Rel_Servlet_Ows + "userId=" + clsBALCommon.gobjclsLogin.UserId + "&clientId=" + txtClientIDBank.Text.Trim() + "&clientType=" +
                                      strClientType + "&bankId=" + strBankId + "&accountNo=" + cboBankDetails.SelectedValue.ToString().Trim() + "&EntityID=" + txtClientIDBank.Text.Trim() + "&TransactionType=" +
                                      3 + "&transactionType=" + "3" + "&reqFrom=3&channel=" + clsVariables.gstrUserType + "&OWSPassword=" + clsBALCommon.gobjclsLogin.ItS_Hold_Rel_Servlet_Pass_Ows
                                      + "&terminal=" + strConnType + "&Flag=BL" + "&RT_TOKEN=" + RandomTokenGen;
                        strBankReq = clsBALCommon.gobjclsLogin.Its_Hold_Rel_Servlet_Ows + "FwdTo=BankDp" + "&PublicNetReq=" + Convert.ToBase64String(Encoding.UTF8.GetBytes(strBankReq));
                    }
                }
                else
                {
                    // Request used when no token is needed. It is sent as a plain query string
                    // with the password and without RT_TOKEN or Base64 wrapping.
                    strBankReq = clsBALCommon.gobjclsLogin.Its_Hold_Rel_Servlet_Ows + "userId=" + clsBALCommon.gobjclsLogin.UserId + "&clientId=" + txtClientIDBank.Text.Trim() + "&clientType=" +
                                     strClientType + "&bankId=" + strBankId + "&accountNo=" + cboBankDetails.SelectedValue.ToString().Trim() + "&EntityID=" + txtClientIDBank.Text.Trim() + "&TransactionType=" +
                                     3 + "&transactionType=" + "3" + "&reqFrom=3&channel=" + clsVariables.gstrUserType + "&OWSPassword=" + clsBALCommon.gobjclsLogin.ItS_Hold_Rel_Servlet_Pass_Ows
                                      + "&terminal=" + strConnType + "&Flag=BL";
                }

                // The button is disabled so a second click cannot start another request while this
                // one runs.
                tmrAdhocHold.Start();
                btnGetBalance.Enabled = false;
                txtAccBalance.Text = string.Empty;

                if (!'W'.Equals(clsBALCommon.gobjclsLogin.UserType))
                {
                    // Only the base servlet address is logged, not the full query with its
                    // password and token.
                    clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.FORLOG, "frmGetBankbalance", "URL " + clsBALCommon.gobjclsLogin.Its_Hold_Rel_Servlet_Ows);
                }
                // The call returns the reply string. A null or empty reply skips parsing and only
                // restores the buttons.
                strResponse = clsBALCommon.gobjclsFunction.OnlineHoldReqResp(strBankReq,"");

                if (!string.IsNullOrEmpty(strResponse))
                {
                    ProcessBankResp(strResponse);
                }
                else
                {
                    tmrAdhocHold.Enabled = false;
                    btnGetBalance.Enabled = true;
                    cmdClose.Enabled = true;
                }

                // Removes the "please wait" text once the request is done. ProcessBankResp has
                // already shown any failure in a message box.
                ErrorMsg.Text = "";
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.FORLOG, "frmGetBankBalance", "btnGetBalance_Click", ex);
            }
        }
        /// <summary>
        /// Shift+F7 or the Down arrow opens a client picker. In MF mode the MDI form opens it with
        /// form code 5; otherwise the shared list from ShowClientList is used.
        /// </summary>
        private void txtClientIDBank_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.Shift && e.KeyCode == Keys.F7)
                {
                    if (clsBALCommon.gobjclsVariable.gblnFromMF)
                    {
                        clsMain.gobjFrmMdi.OpenClientListFromAddHoc(5, txtClientIDBank.Text.Trim());
                    }
                    else
                    {
                        ShowClientList();
                    }
                }
                if (e.KeyCode == Keys.Down)
                {
                    if (clsBALCommon.gobjclsVariable.gblnFromMF)
                    {
                        clsMain.gobjFrmMdi.OpenClientListFromAddHoc(5, txtClientIDBank.Text.Trim());
                    }
                    else
                    {
                        ShowClientList();
                    }
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.FORLOG, "frmGetBankBalance", "txtClientIDBank_KeyDown", ex);
            }
        }
        #region Static

        /// <summary>
        /// Runs when focus leaves the client box. The password controls are reset for two
        /// organisations, and the bank combos are always cleared. Only 'T' users then go on to
        /// validation and loading.
        /// </summary>
        private void txtClientIDBank_Leave(object sender, EventArgs e)
        {
            string strClientType = string.Empty;
            try
            {
                if (clsVariables.gstrOrganisation == "AXIS" || clsVariables.gstrOrganisation == "FENSANOR")
                {
                    clsBALCommon.gobjclsFunction.enable_disablePassword(ref lblPwd, ref txtPwd, true, true);
                }
                DataTable dt = new DataTable();
                cboSetType.Visible = false;
                lblSetttype.Visible = false;
                bool blnRemote = false;
                String ErrorCallBack = String.Empty;

                cboBankDetails.DataSource = null;
                cboBankDetails.Items.Clear();
                cboBankName.Items.Clear();

                if (clsVariables.gstrUserType == 'T'.ToString())
                {
                    if (txtClientIDBank.Text.Trim() != "")
                    {
                        // Client_Validation returns a flag and fills ErrorCallBack. True with a
                        // message shows it and continues. False with no message means an unknown
                        // client, and false with a message shows that message. In both false
                        // cases, loading stops.
                        blnRemote = clsBALCommon.gobjclsValidation.Client_Validation(txtClientIDBank.Text.Trim(), "CLI", ref ErrorCallBack);

                        if (blnRemote == true && ErrorCallBack != string.Empty)
                        {
                            clsBALCommon.gobjclsFunction.MessageBoxShow(ErrorCallBack, MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                        else if (!blnRemote && ErrorCallBack == string.Empty)
                        {
                            txtClientIDBank.Enabled = true;
                            ErrorMsg.Text = "Please enter a valid client id";
                            return;
                        }
                        else if (!blnRemote && ErrorCallBack != string.Empty)
                        {
                            ErrorMsg.Text = ErrorCallBack;
                            return;
                        }
                        ErrorMsg.Text = "";
                    }
                    else
                    {
                        // An empty client id stops here, leaving the bank combos empty and Get
                        // Balance disabled.
                        ErrorMsg.Text = "Please enter the Client Id";
                        return;
                    }

                    // LocalClientStatus selects the local or the remote client table for the
                    // client-type lookup.
                    if (clsBALCommon.gobjclsVariable.LocalClientStatus)
                    {
                        dt = clsBALCommon.gobjclsFunction.ExecuteReader("Select ED_DP_HAIRCUT_PCT,CM_CLIENT_TYPE from client_master where cm_entity_id = '" + SqlText(txtClientIDBank.Text.Trim()) + "'");
                    }
                    else
                    {
                        dt = clsBALCommon.gobjclsFunction.ExecuteReader("Select ED_DP_HAIRCUT_PCT,CM_CLIENT_TYPE from remote_client_master where cm_entity_id = '" + SqlText(txtClientIDBank.Text.Trim()) + "'");
                    }
                    if (dt != null && dt.Rows.Count > 0)
                    {
                        // If no row is found, the client type stays empty and the settlement
                        // controls stay hidden.
                        strClientType = dt.Rows[0]["CM_CLIENT_TYPE"].ToString();
                    }
                    dt = null;
                    if (strClientType == "NR")
                    {
                        cboSetType.Visible = true;
                        lblSetttype.Visible = true;
                    }
                    else
                    {
                        cboSetType.Visible = false;
                        lblSetttype.Visible = false;
                    }

                    cboSetType.Items.Clear();
                    // Checks whether any bank rows for this client are already stored locally.
                    dt = clsBALCommon.gobjclsFunction.ExecuteReader("SELECT * FROM ENTITY_BANK_DETAILS WHERE EBD_EM_ENTITY_ID = '" + SqlText(txtClientIDBank.Text.Trim()) + "'");

                    // When there are no local bank rows, the details are requested from the order
                    // server, and the form waits for the reply, or 20 s, before filling the combos.
                    if (dt == null || dt.Rows.Count <= 0)
                    {
                        Populate_BankDp_Details_tcp(txtClientIDBank.Text.Trim());
                        DateTime bankWaitEnd = DateTime.Now.AddMilliseconds(tmrAdhocHold.Interval);
                        while (clsVariables.gblnOWSCliBankDone == false && DateTime.Now < bankWaitEnd)
                        {
                            Application.DoEvents();
                            System.Threading.Thread.Sleep(1);
                        }
                        // Bank names are filled whether or not the server reply arrived within the
                        // wait. A timeout simply lists whatever rows exist locally.
                        Populate_Bank_details();

                    }
                    else
                    {
                        Populate_Bank_details();
                    }
                    // Enables Get Balance again, because TextChanged disables it for 'T' users on
                    // every edit.
                    btnGetBalance.Enabled = true;
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.FORLOG, "frmGetBankBalance", "txtClientIDBank_Leave", ex);
            }
        }

        /// <summary>
        /// A double-click always opens the shared client list, even in MF mode, unlike the key
        /// handler.
        /// </summary>
        private void txtClientIDBank_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            ShowClientList();
        }

        /// <summary>
        /// Fires on every keystroke. For 'T' users it clears the bank lists and disables Get
        /// Balance until the next Leave reloads them.
        /// </summary>
        private void txtClientIDBank_TextChanged(object sender, EventArgs e)
        {
            try
            {
                string strClientStrategyType = string.Empty;
                ErrorMsg.Text = string.Empty;
                DataTable dtClientStrategyType = new DataTable();

                if (clsVariables.gstrUserType == 'T'.ToString())
                {
                    cboBankName.Items.Clear();
                    cboBankDetails.DataSource = null;
                    cboBankDetails.Items.Clear();
                    btnGetBalance.Enabled = false;
                    string ClientId = txtClientIDBank.Text;
                    // The remote lookup runs only when the local lookup returns null. A local
                    // result with zero rows leaves the type empty.
                    dtClientStrategyType = clsQueries.GetClientStrategy(ClientId);

                    if (dtClientStrategyType != null)
                    {
                        if (dtClientStrategyType.Rows.Count != 0)
                        {
                            strClientStrategyType = dtClientStrategyType.Rows[0]["CM_CLIENT_TYPE"].ToString();
                        }

                    }

                    else
                    {
                        dtClientStrategyType = clsQueries.GetRemoteClientStrategy(ClientId);

                        if (dtClientStrategyType != null && dtClientStrategyType.Rows.Count != 0)
                        {
                            strClientStrategyType = dtClientStrategyType.Rows[0]["CM_CLIENT_TYPE"].ToString();
                        }
                    }
                }

                // This handler only shows the settlement controls for "NR" clients. Hiding them is
                // done in Leave and Load.
                if (strClientStrategyType == "NR")
                {
                    cboSetType.Visible = true;
                    lblSetttype.Visible = true;
                }

            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.FORLOG, string.Empty, "frmGetBankBalance_txtClientIDBank_TextChanged", ex, string.Empty, clsConstantsEnums.EnumCriticality.NORMAL, clsConstantsEnums.EnumRespOutputColor.BLACK, DateTime.Now.ToString());
            }
        }

        #endregion

        /// <summary>
        /// The client list is one shared instance on the MDI form. It is created and shown when
        /// missing, and otherwise re-pointed at this form and activated.
        /// </summary>
        private void ShowClientList()
        {
            try
            {
                if (clsMain.gobjFrmMdi.gobjfrmClientList == null)
                {
                    clsMain.gobjFrmMdi.gobjfrmClientList = new frmClientList();
                    clsMain.gobjFrmMdi.gobjfrmClientList.Owner = clsMain.gobjFrmMdi;
                    clsMain.gobjFrmMdi.gobjfrmClientList.enumForm = clsConstantsEnums.EnumForms.AddHoc_frmGetBankBalance;
                    // A handler is added on every call, including when the list is reused.
                    // SetClient closes and clears the shared list on its first run, so any further
                    // handlers find it null and do nothing.
                    clsMain.gobjFrmMdi.gobjfrmClientList.SetClientSent += new frmClientList.SetClient(this.SetClient);
                    clsMain.gobjFrmMdi.gobjfrmClientList.ClientId = txtClientIDBank.Text.Trim();
                    clsMain.gobjFrmMdi.gobjfrmClientList.Show();
                }
                else
                {
                    clsMain.gobjFrmMdi.gobjfrmClientList.ClientId = txtClientIDBank.Text.Trim();
                    clsMain.gobjFrmMdi.gobjfrmClientList.enumForm = clsConstantsEnums.EnumForms.AddHoc_frmGetBankBalance;
                    clsMain.gobjFrmMdi.gobjfrmClientList.SetClientSent += new frmClientList.SetClient(this.SetClient);
                    clsMain.gobjFrmMdi.gobjfrmClientList.Activate();
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.FORLOG, "frmGetBankBalance", "frmGetBankBalance_ShowClientList", ex);
            }
        }

        /// <summary>
        /// Acts only for events tagged for this form. Setting the text fires TextChanged, and
        /// closing the list then clears the MDI reference so the next ShowClientList creates a new
        /// one.
        /// </summary>
        private void SetClient(clsConstantsEnums.EnumForms penumForm)
        {
            if (penumForm == clsConstantsEnums.EnumForms.AddHoc_frmGetBankBalance)
            {
                if (clsMain.gobjFrmMdi.gobjfrmClientList != null)
                {
                    txtClientIDBank.Text = clsMain.gobjFrmMdi.gobjfrmClientList.ClientId;
                    clsMain.gobjFrmMdi.gobjfrmClientList.Close();
                    clsMain.gobjFrmMdi.gobjfrmClientList = null;
                }
            }
        }
        /// <summary>
        /// Requests the client's bank and DP details from the order server
        /// </summary>
        /// <param name="clientID"></param>
        public void Populate_BankDp_Details_tcp(string clientID)
        {
            try
            {
                string strExchange = string.Empty;
                string strSegment = string.Empty;

                INT_OWS_CLIENT_BANK_DP_REQ stINT_OWS_BankReq = new INT_OWS_CLIENT_BANK_DP_REQ();
                stINT_OWS_BankReq.IntReqHeader.MsgLength = (short)Marshal.SizeOf(stINT_OWS_BankReq);
                stINT_OWS_BankReq.IntReqHeader.InternalTransCode = -2300;
                // Convert.ToInt32 throws on a non-numeric user id. The exception is logged,
                // nothing is sent and the done flag is not reset.
                stINT_OWS_BankReq.IntReqHeader.UserIdOrLogPktId = Convert.ToInt32(clsBALCommon.gobjclsLogin.UserId);
                stINT_OWS_BankReq.IntReqHeader.UserTypeOrLogInfoType = Convert.ToString(clsBALCommon.gobjclsLogin.UserType).ToCharArray();

                // The first true flag in the order shown sets the exchange and segment. If none is
                // true, both stay empty and are sent as spaces after padding.
                if (clsVariables.gblnNSE == true)
                {
                    strExchange = "NSE";
                    strSegment = "E";
                }
                else if (clsVariables.gblnNSEDrv == true)
                {
                    strExchange = "NSE";
                    strSegment = "D";
                }
                else if (clsVariables.gblnBSE == true)
                {
                    strExchange = "BSE";
                    strSegment = "E";
                }
                else if (clsVariables.gblnBSEDrv == true)
                {
                    strExchange = "BSE";
                    strSegment = "D";
                }

                // In MF mode, a true MF flag overrides the earlier choice with segment "M".
                if (clsBALCommon.gobjclsVariable.gblnFromMF == true)
                {
                    if (clsVariables.gblnNSEMF == true)
                    {
                        strExchange = "NSE";
                        strSegment = "M";
                    }
                    else if (clsVariables.gblnBSEMF == true)
                    {
                        strExchange = "BSE";
                        strSegment = "M";
                    }
                }

                stINT_OWS_BankReq.IntReqHeader.SeqNo = 50055;
                // The exchange is padded to 6 characters, the segment to 1 and the client id to
                // 12. For example, "ABC" becomes ABC followed by nine spaces. PadRight does not
                // shorten longer values.
                stINT_OWS_BankReq.IntReqHeader.ExcgId = strExchange.PadRight(6).ToCharArray();
                stINT_OWS_BankReq.IntReqHeader.Segment = strSegment.PadRight(1).ToCharArray();
                stINT_OWS_BankReq.ClientId = txtClientIDBank.Text.PadRight(12).ToCharArray();
                // Twiddle is called on the filled struct before it is serialized to bytes and
                // sent.
                stINT_OWS_BankReq.Twiddle();
                Byte[] REQBankDet = clsBALCommon.RawSerialize(stINT_OWS_BankReq);
                clsMain.gobjFrmMdi.SendDataToOrs(REQBankDet);
                // txtClientIDBank_Leave waits until gblnOWSCliBankDone becomes true again, or 20 s,
                // before reading the bank details.
                clsVariables.gblnOWSCliBankDone = false;
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.FORLOG, "frmAdhocHoldRelease", "Populate_BankDp_Details_tcp", ex, string.Empty, clsConstantsEnums.EnumCriticality.ALWAYS, clsConstantsEnums.EnumRespOutputColor.RED);
            }
        }

        /// <summary>
        /// Fills the account list for the chosen bank with masked numbers shown and actual numbers
        /// as values. Get Balance therefore reads the unmasked number through SelectedValue.
        /// </summary>
        private void cboBankName_SelectedIndexChanged(object sender, EventArgs e)
        {
            ErrorMsg.Text = "";
            try
            {

                DataTable dt = new DataTable();
                int i = 0;
                bool blndefaultAcc;
                String strSegment = String.Empty;
                DataTable dtAccount = new DataTable();
                clsBALCommon.gobjclsFunction.InitializeBankDT(ref dtAccount);
                strSegment = "C";

                dt = clsBALCommon.gobjclsFunction.ExecuteReader("SELECT BM_BANK_CODE FROM BANK_MASTER WHERE BM_BANK_NAME = '" + SqlText(cboBankName.Text.Trim()) + "' AND BM_SEGMENT_TYPE = \'" + strSegment + "\'");
                if (dt != null && dt.Rows.Count > 0)
                {
                    // A new ToolTip is created on each change to show the bank code of the
                    // selected name.
                    ToolTip toolTip = new ToolTip();
                    toolTip.SetToolTip(this.cboBankName, "Bank Id: " + Convert.ToString(dt.Rows[0]["BM_BANK_CODE"]));
                }
                string strbankcode = dt.Rows[0]["BM_BANK_CODE"].ToString();
                dt = null;
                cboBankDetails.DataSource = null;
                cboSetType.Items.Clear();
                // Only accounts with EBD_STATUS 'E' for this client and the chosen bank's code in
                // segment 'C' are listed.
                dt = clsBALCommon.gobjclsFunction.ExecuteReader("SELECT EBD_ACC_NUMBER, EBD_DEFAULT_AC,EBD_RES_STATUS FROM ENTITY_BANK_DETAILS WHERE EBD_BM_BANK_CODE = " + "(SELECT BM_BANK_CODE FROM BANK_MASTER WHERE BM_BANK_NAME = '" + SqlText(cboBankName.Text.Trim()) + "' AND BM_SEGMENT_TYPE = '" + strSegment + "' ) and EBD_EM_ENTITY_ID = '" + SqlText(txtClientIDBank.Text.Trim()) + "'AND EBD_STATUS = 'E' ");

                if (dt == null || dt.Rows.Count < 0)
                {
                    return;
                }

                i = 0;
                blndefaultAcc = false;
                cboSetType.Enabled = false;

                for (i = 0; i < dt.Rows.Count; i++)
                {
                    DataRow drRow = dtAccount.NewRow();
                    // MaskString gives the text shown in the list. The actual number is kept in
                    // the value column.
                    drRow["EBD_ACC_NUM_MASKED"] = clsBALCommon.gobjclsFunction.MaskString(dt.Rows[i]["EBD_ACC_NUMBER"].ToString());
                    drRow["EBD_ACC_NUM_ACTUAL"] = dt.Rows[i]["EBD_ACC_NUMBER"].ToString();
                    dtAccount.Rows.Add(drRow);

                    cboBankDetails.DataSource = dtAccount;
                    cboBankDetails.ValueMember = "EBD_ACC_NUM_ACTUAL";
                    cboBankDetails.DisplayMember = "EBD_ACC_NUM_MASKED";
                }
                for (i = 0; i < dt.Rows.Count; i++)
                {
                    if (dt.Rows[i]["EBD_RES_STATUS"].ToString() != string.Empty)
                    {
                        // Each distinct settlement type is added once. A repeated value sets the
                        // combo text to the type of the first row instead.
                        if (!cboSetType.Items.Contains(clsBALCommon.gobjclsFunction.GetSettlementTypeString(Convert.ToInt32(dt.Rows[i]["EBD_RES_STATUS"].ToString()))))
                        {
                            cboSetType.Items.Add(clsBALCommon.gobjclsFunction.GetSettlementTypeString(Convert.ToInt32(dt.Rows[i]["EBD_RES_STATUS"].ToString())));
                        }
                        else
                        {
                            cboSetType.Text = clsBALCommon.gobjclsFunction.GetSettlementTypeString(Convert.ToInt32(dt.Rows[0]["EBD_RES_STATUS"].ToString()));
                        }
                    }

                    // When several rows are marked "Y", the last one decides the selected account.
                    // If none is marked, the first account is selected.
                    if (dt.Rows[i]["EBD_DEFAULT_AC"].ToString() == "Y")
                    {
                        cboBankDetails.SelectedIndex = i;
                        blndefaultAcc = true;
                    }
                }
                if (blndefaultAcc == false)
                {
                    cboBankDetails.SelectedIndex = 0;
                }
                dt = null;

            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.FORLOG, "frmGetBankBalance", "cboBankName_SelectedIndexChanged", ex, string.Empty, clsConstantsEnums.EnumCriticality.ALWAYS, clsConstantsEnums.EnumRespOutputColor.RED);
            }
        }

        /// <summary>
        /// Acts only when the global client type is "NR". It sets the settlement type for the
        /// chosen account, or enables the settlement combo when "ALL" is chosen.
        /// </summary>
        private void cboBankDetails_SelectedIndexChanged(object sender, EventArgs e)
        {
            ErrorMsg.Text = "";
            try
            {
                if (clsVariables.gstrOrganisation == "AXIS" || clsVariables.gstrOrganisation == "FENSANOR")
                {
                    clsBALCommon.gobjclsFunction.enable_disablePassword(ref lblPwd, ref txtPwd, true, true);
                }
                if (clsVariables.gstrOWSClientType == "NR")
                {
                    DataTable dt = new DataTable();
                    String strSegment = String.Empty;

                    cboSetType.Enabled = false;

                    strSegment = "C";
                    if (cboBankDetails.Text != "ALL")
                    {
                        // The account is matched by its unmasked value. The client id comes from
                        // clsVariables.gstrClientId, not from the text box.
                        dt = clsBALCommon.gobjclsFunction.ExecuteReader("SELECT EBD_RES_STATUS FROM ENTITY_BANK_DETAILS WHERE EBD_BM_BANK_CODE = " + "(SELECT BM_BANK_CODE FROM BANK_MASTER WHERE BM_BANK_NAME = '" + SqlText(cboBankName.Text.Trim()) + "' AND BM_SEGMENT_TYPE = '" + strSegment + "' ) and EBD_ACC_NUMBER = '" + SqlText(cboBankDetails.SelectedValue.ToString().Trim()) + "' and EBD_EM_ENTITY_ID = '" + SqlText(clsVariables.gstrClientId) + "'AND EBD_STATUS = 'E' ");

                        if (dt == null || dt.Rows.Count <= 0)
                        {
                            return;
                        }

                        if (dt.Rows[0]["EBD_RES_STATUS"].ToString() != string.Empty)
                        {
                            // The type string is added if missing and then shown. If it is already
                            // listed, it is only shown.
                            if (!cboSetType.Items.Contains(clsBALCommon.gobjclsFunction.GetSettlementTypeString(Convert.ToInt32(dt.Rows[0]["EBD_RES_STATUS"].ToString()))))
                            {
                                cboSetType.Items.Add(clsBALCommon.gobjclsFunction.GetSettlementTypeString(Convert.ToInt32(dt.Rows[0]["EBD_RES_STATUS"].ToString())));
                                cboSetType.Text = clsBALCommon.gobjclsFunction.GetSettlementTypeString(Convert.ToInt32(dt.Rows[0]["EBD_RES_STATUS"].ToString()));
                            }
                            else
                            {
                                cboSetType.Text = clsBALCommon.gobjclsFunction.GetSettlementTypeString(Convert.ToInt32(dt.Rows[0]["EBD_RES_STATUS"].ToString()));
                            }
                        }
                    }
                    else if (cboBankDetails.Text == "ALL")
                    {
                        ErrorMsg.Text = "Please Choose the Settlement type for which all accounts are to be shown.";

                        cboSetType.Enabled = true;
                    }

                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.FORLOG, "frmGetBankBalance", "cboBankDetails_SelectedIndexChanged", ex, string.Empty, clsConstantsEnums.EnumCriticality.ALWAYS, clsConstantsEnums.EnumRespOutputColor.RED);
            }
        }

        /// <summary>
        /// A speedex operator gets the global client fixed in a disabled box, with banks loaded at
        /// once. 'T' users start empty and load banks on Leave.
        /// </summary>
        private void frmGetBankBalance_Load(object sender, EventArgs e)
        {
            try
            {
                txtAccBalance.Enabled = false;
                Form f = this;
                SettingsManager.SetFormPosition(this, clsConstantsEnums.EnumFormPosition.CENTER);
                clsUICommon.GetFormSettings(ref f, clsConstantsEnums.EnumFormWindowType.FIXED);
                // Any other user type gets neither setup branch, and only the password step below
                // can apply.
                if (clsVariables.gstrUserType == clsBALCommon.gobjclsVariable.OPERATOR_SPEEDEX_USER.ToString())
                {
                    txtClientIDBank.Text = clsVariables.gstrClientId;
                    txtClientIDBank.Enabled = false;

                    if (clsVariables.gstrOWSClientType == "NR")
                    {
                        cboSetType.Visible = true;
                        lblSetttype.Visible = true;
                    }
                    else
                    {
                        cboSetType.Visible = false;
                        lblSetttype.Visible = false;
                    }
                    Populate_Bank_details();
                    this.Text = "Bank Balance for Client : " + clsVariables.gstrClientId;
                }
                else if (clsVariables.gstrUserType == 'T'.ToString())
                {
                    this.Text = "Bank Balance ";
                    cboSetType.Visible = false;
                    lblSetttype.Visible = false;
                }
                // Resets the password controls for the same two organisations as the Leave and
                // account-change handlers.
                if (clsVariables.gstrOrganisation == "AXIS" || clsVariables.gstrOrganisation == "FENSANOR")
                {
                    clsBALCommon.gobjclsFunction.enable_disablePassword(ref lblPwd, ref txtPwd, true, true);
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.FORLOG, "frmHRT", "frmHRT_Load", ex, "", clsConstantsEnums.EnumCriticality.ALWAYS);
            }
        }

        /// <summary>
        /// Fills cboBankName from the client's stored bank codes, using Bank_Name_Colcn to turn
        /// each code into a name. Codes missing from that map are skipped. Setting SelectedIndex
        /// raises cboBankName_SelectedIndexChanged, which fills the account list.
        /// </summary>
        private void Populate_Bank_details()
        {
            try
            {
                DataTable dt = new DataTable();
                DataTable dtSet = new DataTable();
                string strBankCode;
                string strBankName = string.Empty;
                int i = 0;
                string strCliID = txtClientIDBank.Text.Trim();

                cboBankName.Items.Clear();

                dt = clsBALCommon.gobjclsFunction.ExecuteReader("SELECT CM_ENTITY_ID FROM CLIENT_MASTER WHERE CM_ENTITY_ID = '" + SqlText(strCliID) + "' UNION SELECT CM_ENTITY_ID FROM REMOTE_CLIENT_MASTER WHERE CM_ENTITY_ID = '" + SqlText(strCliID) + "'");
                if (dt == null || dt.Rows.Count < 0)
                {
                    return;
                }

                // DISTINCT applies to the pair of code and default flag, so a bank can appear
                // twice. The Contains checks keep each name once in the list.
                dtSet = clsBALCommon.gobjclsFunction.ExecuteReader("SELECT DISTINCT EBD_BM_BANK_CODE, EBD_DEFAULT_AC FROM ENTITY_BANK_DETAILS WHERE EBD_EM_ENTITY_ID = '" + SqlText(strCliID) + "'");
                for (int j = 0; j < dtSet.Rows.Count; j++)
                {
                    strBankCode = dtSet.Rows[j]["EBD_BM_BANK_CODE"].ToString().Trim();

                    if (clsVariables.Bank_Name_Colcn.ContainsKey(strBankCode))
                    {
                        strBankName = clsVariables.Bank_Name_Colcn[strBankCode].ToString();
                        // For this one organisation, only banks whose auth flag is "N" are listed.
                        // The first default row sets the selection, and i stops later default rows
                        // from changing it.
                        if ("AXIS".Equals(clsVariables.gstrOrganisation))
                        {
                            if ((!(cboBankName.Items.Contains(strBankName))) && clsVariables.Bank_Hold_Release_Auth_Req[strBankCode.ToString()] == "N")
                            {
                                cboBankName.Items.Add(strBankName);
                                if (dtSet.Rows[j]["EBD_DEFAULT_AC"].ToString().Trim() == "Y" && i == 0)
                                {
                                    cboBankName.SelectedIndex = 0;
                                    i = i + 1;
                                }                                
                            }
                        }
                        else
                        {
                            if (!(cboBankName.Items.Contains(strBankName)))
                            {
                                cboBankName.Items.Add(strBankName);
                            }
                        }
                    }
                    
                }

                // When nothing was selected, the first name is chosen so the account list still
                // gets filled.
                if (cboBankName.Items.Count > 0 && cboBankName.SelectedIndex == -1)
                {
                    cboBankName.SelectedIndex = 0;
                }
                // 'T' users get the client's name in the title. The name is looked up only in
                // client_master, so a client found only in the remote table keeps the earlier
                // title.
                if (clsVariables.gstrUserType == 'T'.ToString())
                {
                    DataTable dt2 = new DataTable();
                    string sqlStr2;
                    sqlStr2 = "Select cm_name from client_master where cm_entity_id = '" + SqlText(txtClientIDBank.Text.Trim()) + "'";
                    dt2 = clsBALCommon.gobjclsFunction.ExecuteReader(sqlStr2);
                    if (dt2 != null && dt2.Rows.Count > 0)
                    {
                        this.Text = "Bank Balance : " + dt2.Rows[0]["cm_name"].ToString();
                    }
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.FORLOG, "frmGetBankBalance", "frmGetBankBalance_Load", ex, "", clsConstantsEnums.EnumCriticality.ALWAYS);
            }
        }

        #region "Token Generation"
        /// <summary>
        /// Handles the token generation response
        /// </summary>
        public void ITS_Token_Received(byte[] data)
        {
            string strClientID = string.Empty;
            try
            {
                RANDOM_TOKEN_GEN_RESP stRandomTokenRes = new RANDOM_TOKEN_GEN_RESP();
                stRandomTokenRes = (RANDOM_TOKEN_GEN_RESP)clsVariables.RawDeserialize(data, 0, stRandomTokenRes.GetType());
                stRandomTokenRes.Twiddle();

                if (stRandomTokenRes.RespHeader.SeqNo == OrderSequenceNo)
                {
                    if (stRandomTokenRes.RespHeader.ErrorId == 0)
                    {
                        // A speedex operator is checked against the global client id; other users
                        // against the text box.
                        if (clsBALCommon.gobjclsLogin.UserType == clsBALCommon.gobjclsVariable.OPERATOR_SPEEDEX_USER)
                        {
                            strClientID = clsVariables.gstrClientId;
                        }
                        else
                        {
                            strClientID = txtClientIDBank.Text.Trim();
                        }

                        // The fixed-width char array is turned into a string and trimmed so its
                        // padding does not break the comparison.
                        if ((new string(stRandomTokenRes.ClientId).Trim()) == strClientID)
                        {
                            tokenRecieved = true;
                            RandomTokenGen = stRandomTokenRes.Token;
                        }
                        else
                        {
                            // A client mismatch leaves tokenRecieved false, so the wait runs until
                            // its deadline and then reports a token failure.
                            ErrorMsg.Text = "Problem in token generation.Contact system admin.";
                            ErrorMsg.Visible = true;
                        }
                    }
                    else
                    {
                        ErrorMsg.Text = "There is some problem in token generation. Contact System Admin.";
                        ErrorMsg.Visible = true;
                    }
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.FORLOG, "frmGetBankBalance", "ITS_Token_Received", ex);
            }
        }
        #endregion "Token Generation"

        /// <summary>
        /// Function for Bank response
        /// </summary>
        /// <param name="RspStr"></param>
        private void ProcessBankResp(string RspStr)
        {
            try
            {
                // The whole raw reply is logged before parsing, so malformed replies can be seen
                // in the log.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.FORLOG, "ProcessBankResp: ", "Response from ITS: " + RspStr, null, string.Empty, clsConstantsEnums.EnumCriticality.ALWAYS, clsConstantsEnums.EnumRespOutputColor.BLACK, string.Empty, clsConstantsEnums.EnumRequestType.RESPONSIVE);
                string strResp = string.Empty;
                string strMsg = string.Empty;
                string strBalAmt = string.Empty;

                string[] arrResp = RspStr.Split('|');

                ErrorMsg.Text = string.Empty;
                tmrAdhocHold.Enabled = false;
                if (clsVariables.gbITSResponseChange)
                {
                    strResp = arrResp[0].ToString();
                    strMsg = arrResp[1].ToString();

                    if (arrResp.Length > 1)
                    {
                        strBalAmt = arrResp[1].ToString().Trim();
                    }
                }
                else
                {
                    strResp = arrResp[1].ToString();
                    strMsg = arrResp[2].ToString();

                    // In the older layout, the balance is read only when a fourth field exists;
                    // otherwise it stays empty.
                    if (arrResp.Length > 3)
                    {
                        strBalAmt = arrResp[3].ToString().Trim();
                    }
                }

                // Only an exact, case-sensitive "S" counts as success. Any other status shows the
                // third field as the message, or the second when there is no third.
                if (strResp == "S")
                {
                    txtAccBalance.Text = strBalAmt;
                    txtAccBalance.Enabled = true;
                    // The box is enabled but read-only, so the balance can be selected and copied
                    // but not edited.
                    txtAccBalance.ReadOnly = true;
                }
                else
                {
                    clsBALCommon.gobjclsFunction.MessageBoxShow(arrResp.Length > 2 ? arrResp[2] : strMsg, MessageBoxButtons.OK, MessageBoxIcon.Information);
                }

                // Both buttons are enabled again after success or failure. An exception thrown
                // earlier in this method skips this step.
                btnGetBalance.Enabled = true;
                cmdClose.Enabled = true;
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.FORLOG, "frmGetBankBalance_ProcessDPResp", string.Empty, ex, string.Empty, clsConstantsEnums.EnumCriticality.ALWAYS);
            }
        }

        /// <summary>
        /// Closes and disposes the instance stored on the MDI form, then clears that reference so a
        /// later open creates a new form.
        /// </summary>
        private void cmdClose_Click(object sender, EventArgs e)
        {
            clsMain.gobjFrmMdi.gobjfrmGetBankBalance.Close();
            clsMain.gobjFrmMdi.gobjfrmGetBankBalance.Dispose();
            clsMain.gobjFrmMdi.gobjfrmGetBankBalance = null;

        }
    }
}
