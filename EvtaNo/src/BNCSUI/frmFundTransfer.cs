/*
 * Windows Forms dialog that finds a client's maximum transferable amount and then submits a fund
 * transfer, both as text requests to a servlet through OnlineHoldReqResp. Leaving the client id
 * box (run at load for operator users) checks the client and its type; "NR" clients get a
 * settlement-type list, whose selection fetches the maximum, while other clients go through
 * PopulatePayoutType and fetch the maximum only for instant payout. When certain network and
 * organisation flags are set, each servlet request first gets a token over the ORS socket:
 * subscribe ITS_Token_Received, send with a new sequence number, pump messages until
 * tokenRecieved, then Base64-wrap the query. Replies of the form "status|reason" are read by
 * ProcessBankResp and ProcessBankRespMaxTranfer, and the token fields are shared by all three
 * request paths.
 */
using System;
using System.Text;
using System.Data;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using RaldeVia.MiraVex;
using InteractiveStructure = RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure;

namespace EvtaNo.BNCSUI
{
    public partial class frmFundTransfer : Form
    {
        /// <summary>
        /// Supplies the RaiseMFDTokenGenResp event that carries token replies; with the
        /// parameterless constructor it stays null, and this form then never subscribes itself, so
        /// token waits end only by timeout.
        /// </summary>
        private clsSocketLayer mobjSocket;
        /// <summary>
        /// Token from the last accepted reply, sent as RT_TOKEN; reset to 0 before every token
        /// request so an old token is not reused.
        /// </summary>
        private long RandomTokenGen = 0;
        /// <summary>
        /// Set true by ITS_Token_Received for any reply whose sequence number matches, including
        /// error replies; callers tell success from failure by whether lblErrorMessage was cleared.
        /// </summary>
        private bool tokenRecieved = false;
        /// <summary>
        /// Sequence number of the token request now in flight; replies carrying any other number
        /// are ignored.
        /// </summary>
        private Int16 OrderSequenceNo = 0;
        /// <summary>
        /// Holds a clsFundPayout.payoutType value set by PopulatePayoutType, not a flag;
        /// txtClientId_Leave branches on it to decide whether to fetch the maximum amount.
        /// </summary>
        private int isInstantPayout = 0;
        /// <summary>
        /// Created only by the socket constructor; PopulatePayoutType calls validateEligibility on
        /// it.
        /// </summary>
        private RaldeVia.MiraVex.clsFundPayout lclsFundPayout;
        /// <summary>
        /// Signature used to marshal ITS_Token_Received back onto the form's UI thread.
        /// </summary>
        private delegate void ORSResp(byte[] pRelayDataReceived);

        /// <summary>
        /// Builds the controls only; the socket and payout helper stay null.
        /// </summary>
        public frmFundTransfer()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Chains to this() so the controls exist before the socket and payout helper are stored.
        /// </summary>
        public frmFundTransfer(clsSocketLayer sock): this()
        {            
            mobjSocket = sock;
            lclsFundPayout = new clsFundPayout();
        }

        #region Events
        /// <summary>
        /// Positions the form, hides the settlement-type controls until a client type is known, and
        /// attaches shared key filters to both text boxes.
        /// </summary>
        private void frmFundTransfer_Load(object sender, EventArgs e)
        {
            try
            {
                // GetFormSettings takes the form by ref, and 'this' cannot be passed by ref, so a
                // local copy is used.
                Form lobjForm;
                lobjForm = this;
                SettingsManager.SetFormPosition(this, clsConstantsEnums.EnumFormPosition.Center);
                clsUICommon.GetFormSettings(ref lobjForm, clsConstantsEnums.EnumFormWindowType.Small);

                // Stays hidden for non-NR clients; txtClientId_Leave shows it when the client type
                // is "NR".
                cboSetType.Visible = false;
                lblSetttype.Visible = false;
                // Attaches a shared key-press handler from clsBALCommon to the amount box.
                txtAmtToTransfer.KeyPress += new KeyPressEventHandler(clsBALCommon.gobjclsFunction.KeyPressDecimal2Digit);

                // This test reads the login's UserType, while txtClientId_Leave compares
                // clsVariables.gstrUserType as a string; both need to agree for the operator path
                // to run there.
                if ((clsBALCommon.gobjclsLogin.UserType == (clsBALCommon.gobjclsVariable.OPERATOR_SPEEDEX_USER)))
                {
                    // Operator users work on one fixed client, so the box is filled from the
                    // global id and locked.
                    txtClientId.Text = clsVariables.gstrClientId;
                    txtClientId.Enabled = false;
                    // Runs the lookup at once, the same way it runs when focus leaves the box, so
                    // the maximum amount is fetched without user input.
                    txtClientId_Leave(this, new EventArgs());
                }
                // Attached after the programmatic Text assignment above, so that assignment is not
                // filtered.
                txtClientId.KeyPress += new KeyPressEventHandler(clsBALCommon.gobjclsFunction.KeyPressAlphabets);                
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Trace, "frmFundTransfer", "frmFundTransfer_Load", ex);
            }
        }

        /// <summary>
        /// Checks the amount against the maximum, optionally gets a token, builds the transfer
        /// request with transactionType=2 and sends it, handing any reply to ProcessBankResp.
        /// </summary>
        private void btnSubmit_Click(object sender, EventArgs e)
        {
            try
            {
                // Rejects only when the entered amount is larger: with maximum 5000, "5000.01" is
                // refused and focus returns to the amount, while "5000" passes.
                if (clsBALCommon.gobjclsFunction.ConvertToDouble(txtTransferableAmt.Text.Trim()) < clsBALCommon.gobjclsFunction.ConvertToDouble(txtAmtToTransfer.Text.Trim()))
                {
                    lblErrorMessage.Text = "Please enter amount less than maximum transferable amount.";
                    lblErrorMessage.Visible = true;
                    txtAmtToTransfer.Focus();
                    return;
                }

                // Terminal text depends on the user type; any other user type sends an empty
                // terminal.
                string strUserTypeInfo = string.Empty;

                if (clsVariables.gstrUserType == clsBALCommon.gobjclsVariable.OPERATOR_SPEEDEX_USER.ToString())
                    strUserTypeInfo = clsBALCommon.gobjclsVariable.OPERATOR_SPEEDEX_TERMINAL;
                else if (clsVariables.gstrUserType == "T")
                    strUserTypeInfo = "TWS";

                // This message is non-empty on purpose: after the token wait, the check below lets
                // the request go on only if ITS_Token_Received cleared the label for a good reply.
                lblErrorMessage.Text = " Request under process, please wait...";

                string strRequestString = string.Empty;

                // && binds tighter than ||, so this is (public flag and one of three organisation
                // codes) or (internal flag and one particular code); the token condition in
                // txtClientId_Leave and cboSetType_SelectedIndexChanged also admits the selective
                // flag.
                if (clsVariables.gbPublicChk && (clsVariables.gstrOrganisation == "AXIS" || clsVariables.gstrOrganisation == "SBI" || clsVariables.gstrOrganisation == "IDBI") ||
                    (clsVariables.gbInternalChk && clsVariables.gstrOrganisation == "IDBI"))
                {
                    if (mobjSocket != null)
                    {
                        // Removing before adding keeps exactly one subscription, so repeated
                        // submits do not run the handler several times per reply.
                        mobjSocket.RaiseMFDTokenGenResp -= new clsSocketLayer.DataReceivedEventHandler(ITS_Token_Received);
                        mobjSocket.RaiseMFDTokenGenResp += new clsSocketLayer.DataReceivedEventHandler(ITS_Token_Received);
                    }

                    // Cleared before sending so a reply to an earlier request cannot end this wait
                    // or supply its token.
                    tokenRecieved = false;
                    RandomTokenGen = 0;
                    // A fresh sequence number lets ITS_Token_Received pick out the reply to this
                    // request.
                    OrderSequenceNo = clsVariables.GetOrderSequenceNo();

                    Byte[] RandomTokenGenReq = clsBALCommon.gobjclsFunction.Send_ITS_Token_Req(txtClientId.Text.Trim(), OrderSequenceNo);
                    // Sent through the main window's ORS connection; the reply comes back as the
                    // socket event subscribed above.
                    clsMain.gobjFrmMdi.SendDataToOrs(RandomTokenGenReq);

                    // The token reply reaches ITS_Token_Received through BeginInvoke, which posts
                    // it to this form's message queue. Application.DoEvents keeps that queue
                    // pumping so the handler can run and set tokenRecieved; a plain blocking wait
                    // would never see the flag change. The loop ends when a reply with the
                    // matching sequence number arrives, after 20 s or when the form closes.
                    // Submit stays disabled meanwhile, so it cannot send twice.
                    btnSubmit.Enabled = false;
                    DateTime tokenWaitEnd = DateTime.Now.AddMilliseconds(20000);
                    while (!tokenRecieved && DateTime.Now < tokenWaitEnd && !this.IsDisposed)
                    {
                        Application.DoEvents();
                        System.Threading.Thread.Sleep(1);
                    }
                    // Submit comes back on every way out of the wait, including timeout.
                    btnSubmit.Enabled = true;

                    if (mobjSocket != null)
                    {
                        // Unsubscribed so a late reply no longer changes this form's fields or
                        // label.
                        mobjSocket.RaiseMFDTokenGenResp -= new clsSocketLayer.DataReceivedEventHandler(ITS_Token_Received);
                    }
                    // Reached on a 20 s timeout or when the form closed during the wait.
                    if (!tokenRecieved)
                    {
                        if (!this.IsDisposed) lblErrorMessage.Text = "There is some problem in token generation. Contact System Admin.";
                        return;
                    }

                    // A matching reply with an error or a wrong client id leaves text in the
                    // label, so the request is not sent.
                    if (lblErrorMessage.Text != "")
                    {
                        return;
                    }

                    // Query for the transfer: the client id fills both clientId and entityId, the
                    // amount goes as typed, and the settlement type is the number
                    // GetSettlementType returns for the combo text.
                    strRequestString = clsBALCommon.gobjclsLogin.Its_Hold_Rel_Servlet_Ows +
                        "userId=" + clsBALCommon.gobjclsLogin.UserId +
                        "&clientId=" + txtClientId.Text.Trim() +
                        "&entityId=" + txtClientId.Text.Trim() +
                        "&clientType=" + clsVariables.gstrOWSClientType +
                        "&amtToTrasnfer=" + txtAmtToTransfer.Text.Trim() +
                        "&transactionType=2" +
                        "&channel=" + clsVariables.gstrUserType +
                        "&OWSPassword=" + clsBALCommon.gobjclsLogin.ItS_Hold_Rel_Servlet_Pass_Ows +
                        "&terminal=" + strUserTypeInfo +
                        "&settlementType=" + clsBALCommon.gobjclsFunction.GetSettlementType(cboSetType.Text.Trim()).ToString() +
                        "&RT_TOKEN=" + RandomTokenGen.ToString();

                    // The whole inner query, servlet prefix included, is UTF-8 encoded, Base64'd
                    // and sent as PublicNetReq with FwdTo=FundTrnsfrPrim on the same prefix.
                    strRequestString = clsBALCommon.gobjclsLogin.Its_Hold_Rel_Servlet_Ows + "FwdTo=FundTrnsfrPrim" + "&PublicNetReq=" + Convert.ToBase64String(Encoding.UTF8.GetBytes(strRequestString));
                }
                else
                {
                    // Without the flags, the same fields go as a plain query with no token.
                    strRequestString = clsBALCommon.gobjclsLogin.Its_Hold_Rel_Servlet_Ows +
                           "userId=" + clsBALCommon.gobjclsLogin.UserId +
                           "&clientId=" + txtClientId.Text.Trim() +
                           "&entityId=" + txtClientId.Text.Trim() +
                           "&clientType=" + clsVariables.gstrOWSClientType +
                           "&amtToTrasnfer=" + txtAmtToTransfer.Text.Trim() +
                           "&transactionType=2" +
                           "&channel=" + clsVariables.gstrUserType +
                           "&OWSPassword=" + clsBALCommon.gobjclsLogin.ItS_Hold_Rel_Servlet_Pass_Ows +
                           "&terminal=" + strUserTypeInfo +
                           "&settlementType=" + clsBALCommon.gobjclsFunction.GetSettlementType(cboSetType.Text.Trim()).ToString();
                }

                // The timer interval is 20000 ms; it shows a no-response message unless one of the
                // ProcessBank methods stops it after a reply containing '|'.
                tmrAdhocHold.Start();
                // ProcessBankResp turns Submit back on; when the reply is null or empty, nothing
                // here does.
                btnSubmit.Enabled = false;
                String strResult;
                strResult = clsBALCommon.gobjclsFunction.OnlineHoldReqResp(strRequestString, "");

                if (!string.IsNullOrEmpty(strResult))
                {
                    ProcessBankResp(strResult);
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Trace, "frmFundTransfer", "btnSubmit_Click", ex);
            }
        }

        /// <summary>
        /// Logs the raw reply, re-enables Submit, splits it on '|' and shows the second field to
        /// the user.
        /// </summary>
        private void ProcessBankResp(string RspStr)
        {
            try
            {
                string strStatus = string.Empty;
                string strReason = string.Empty;
                string strResult = string.Empty;
                string[] arrRspStr = null;

                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Trace, "ProcessBankResp: ", "Response from ITS: " + RspStr, null, string.Empty, clsConstantsEnums.EnumCriticality.High, clsConstantsEnums.EnumRespOutputColor.Blue, String.Empty, clsConstantsEnums.EnumRequestType.Response);

                // Re-enabled first so the user can try again even if the reply cannot be read.
                btnSubmit.Enabled = true;
                lblErrorMessage.Text = string.Empty;

                char[] spliter = { '|' };

                // A reply with no '|' gets an interface-problem message, and the timer keeps
                // running so its no-response message still follows.
                if (RspStr.Contains("|"))
                {
                    arrRspStr = RspStr.Split(spliter);
                }
                else
                {
                    clsBALCommon.gobjclsFunction.MessageBoxShow("There is some problem in interfacing with the ITS Servlet. Contact the System Administrator", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }

                // Stopped only once a readable reply is in hand.
                tmrAdhocHold.Enabled = false;
                // Split of a string containing '|' always yields at least two parts, so both
                // indexes exist; "S|Done" gives status "S" and reason "Done".
                strStatus = arrRspStr[0].ToString();
                strReason = arrRspStr[1].ToString();
                
                // The reason is shown the same way whatever the status.
                if (strStatus == "S")
                {
                    clsBALCommon.gobjclsFunction.MessageBoxShow(strReason, MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else
                {
                    clsBALCommon.gobjclsFunction.MessageBoxShow(strReason, MessageBoxButtons.OK, MessageBoxIcon.Information);
                }

                btnSubmit.Enabled = true;
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Trace, "frmAdhocHoldRelease_ProcessDPResp", string.Empty, ex, string.Empty, clsConstantsEnums.EnumCriticality.High);
            }
        }

        /// <summary>
        /// Clearing the main window's reference lets it create a new instance next time; Esc also
        /// lands here because this is the form's CancelButton.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
            clsMain.gobjFrmMdi.gobjfrmFundTransfer = null;
        }

        /// <summary>
        /// Resolves the client and its type, fills the settlement-type list for "NR" clients,
        /// otherwise sets the payout type and, for instant payout, asks the servlet for the maximum
        /// transferable amount.
        /// </summary>
        private void txtClientId_Leave(object sender, EventArgs e)
        {
            string strClientId = string.Empty;
            string strCriteria = string.Empty;
            string strClientName = string.Empty;
            bool isValidShareholder = false;
            string strCliType = string.Empty;
            string requestString = string.Empty;

            try
            {
                // Operator users always use the global client id, not the text box.
                if (clsVariables.gstrUserType == clsBALCommon.gobjclsVariable.OPERATOR_SPEEDEX_USER.ToString())
                {
                    strClientId = clsVariables.gstrClientId;
                    // For "NR" clients the maximum is fetched through the combo's selection event,
                    // not further down in this method.
                    if (clsVariables.gstrOWSClientType == "NR")
                    {
                        cboSetType.Visible = true;
                        lblSetttype.Visible = true;
                        cboSetType.Items.Clear();
                        // Quotes in the id are doubled before it is put into the SQL text; a null
                        // global id becomes empty.
                        DataTable ldtbBankDetails = clsBALCommon.gobjclsFunction.ExecuteReader("SELECT EBD_RES_STATUS FROM ENTITY_BANK_DETAILS WHERE EBD_EM_ENTITY_ID = '" + (clsVariables.gstrClientId ?? string.Empty).Replace("'", "''") + "'" + "AND EBD_STATUS = 'E' ");

                        // With no bank rows, the combo stays visible but empty and no payout check
                        // or amount lookup happens.
                        if (ldtbBankDetails == null || ldtbBankDetails.Rows.Count < 1)
                        {
                            return;
                        }

                        // Each non-empty EBD_RES_STATUS is turned into an int and mapped to a
                        // display name; a repeat sets the combo Text instead of adding. Rows 1, 2,
                        // 1 give two items, and the third row sets Text to the name for 1. A
                        // non-numeric value throws and the rest of the method is skipped.
                        for (int stin = 0; stin < ldtbBankDetails.Rows.Count; stin++)
                        {
                            if (ldtbBankDetails.Rows[stin]["EBD_RES_STATUS"].ToString() != string.Empty)
                            {
                                if (!cboSetType.Items.Contains(clsBALCommon.gobjclsFunction.GetSettlementTypeString(
                                    System.Convert.ToInt32(ldtbBankDetails.Rows[stin]["EBD_RES_STATUS"].ToString()))))
                                {
                                    cboSetType.Items.Add(clsBALCommon.gobjclsFunction.GetSettlementTypeString(
                                        System.Convert.ToInt32(ldtbBankDetails.Rows[stin]["EBD_RES_STATUS"].ToString())));
                                }
                                else
                                {
                                    cboSetType.Text = clsBALCommon.gobjclsFunction.GetSettlementTypeString(
                                        System.Convert.ToInt32(ldtbBankDetails.Rows[stin]["EBD_RES_STATUS"].ToString()));
                                }
                            }
                        }

                        // The list was cleared first, so selecting index 0 changes the index and
                        // raises cboSetType_SelectedIndexChanged, which fetches the maximum amount
                        // for that settlement type.
                        if (cboSetType.Items.Count > 0)
                        {
                            cboSetType.SelectedIndex = 0;
                        }

                        // Returns before PopulatePayoutType and the title change, so "NR" clients
                        // never get a payout type here.
                        return;
                    }
                    else
                    {
                        cboSetType.Visible = false;
                        lblSetttype.Visible = false;
                    }
                }
                else if (clsVariables.gstrUserType == "T")
                {
                    // Users of type "T" type the client id, so it is checked before use.
                    strClientId = txtClientId.Text;
                    if (strClientId != string.Empty)
                    {
                        // Client_Validation returns validity and fills the name by ref; valid with
                        // a name shows the name, valid without a name continues silently, and both
                        // invalid cases stop with an error.
                        isValidShareholder = clsBALCommon.gobjclsValidation.Client_Validation(strClientId.Trim(), "CLI", ref strClientName);
                        if (isValidShareholder && strClientName != string.Empty)
                        {
                            clsBALCommon.gobjclsFunction.MessageBoxShow(strClientName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                        else if (!isValidShareholder && strClientName != string.Empty)
                        {
                            txtClientId.Enabled = true;
                            lblErrorMessage.Text = "Please enter a valid client id";
                            lblErrorMessage.Visible = true;
                            txtClientId.Focus();
                            return;
                        }
                        else if (!isValidShareholder && strClientName == string.Empty)
                        {
                            txtClientId.Enabled = true;
                            lblErrorMessage.Text = "Please enter a valid client id";
                            txtClientId.Focus();
                            lblErrorMessage.Visible = true;
                            return;
                        }

                        // Stores the checked id for later code that reads
                        // clsVariables.gstrClientId.
                        clsVariables.gstrClientId = txtClientId.Text;
                    }
                    else
                    {
                        lblErrorMessage.Text = "Please enter Client ID";
                        lblErrorMessage.Visible = true;
                        txtClientId.Focus();
                        return;
                    }

                    // The client type comes from the local client master; a missing row is an
                    // error that stops the method.
                    if (clsBALCommon.gobjclsVariable.LocalClientStatus)
                    {
                        string strQuery = "select cm_client_type from client_master where cm_entity_id='" + txtClientId.Text.Trim().Replace("'", "''") + "'";
                        DataTable dtclibki = clsBALCommon.gobjclsFunction.ExecuteReader(strQuery);

                        if (dtclibki != null && dtclibki.Rows.Count > 0)
                            strCliType = dtclibki.Rows[0]["cm_client_type"].ToString();
                        else
                        {
                            lblErrorMessage.Text = "There is some problem with the Client Master";
                            btnCancel.Enabled = true;
                            txtClientId.Enabled = true;
                            return;
                        }

                        // Dropping the reference; the table is not used after its type is read.
                        dtclibki = null;
                    }
                    else
                    {
                        // Remote case: this global type is the fallback when the remote master has
                        // no row for the id.
                        strCliType = clsVariables.gsD2C1ClientType;

                        string strGetClient = "select cm_client_type from REMOTE_CLIENT_MASTER where CM_ENTITY_ID='" + txtClientId.Text.Replace("'", "''") + "'";

                        DataTable dtrclibki = clsBALCommon.gobjclsFunction.ExecuteReader(strGetClient);
                        if (dtrclibki != null && dtrclibki.Rows.Count > 0)
                            strCliType = dtrclibki.Rows[0]["cm_client_type"].ToString();
                        dtrclibki = null;
                    }

                    // For "NR" clients of "T" users, bank details are requested over ORS before
                    // the settlement types are read.
                    if (strCliType == "NR")
                    {
                        cboSetType.Visible = true;
                        lblSetttype.Visible = true;
                        string strExchange = string.Empty;
                        string strSegment = string.Empty;

                        InteractiveStructure.INT_OWS_CLIENT_BANK_DP_REQ lstructReq = new InteractiveStructure.INT_OWS_CLIENT_BANK_DP_REQ();
                        DataTable dtblBankDetails = new DataTable();

                        // Cleared before sending; the wait below ends when it becomes true.
                        clsVariables.gblnOWSCliBankDone = false;
                        // Length is taken from the marshalled struct size before Twiddle is
                        // applied.
                        lstructReq.IntReqHeader.MsgLength = Convert.ToInt16(Marshal.SizeOf(lstructReq));
                        lstructReq.IntReqHeader.InternalTransCode = -2300;
                        lstructReq.IntReqHeader.UserIdOrLogPktId = Convert.ToInt32(clsBALCommon.gobjclsLogin.UserId);
                        lstructReq.IntReqHeader.UserTypeOrLogInfoType = Convert.ToString(clsBALCommon.gobjclsLogin.UserType).ToCharArray();

                        // The first set exchange flag decides; if none is set, exchange and
                        // segment stay empty and are sent as spaces.
                        if (clsVariables.gblnNSE)
                        {
                            strExchange = "NSE";
                            strSegment = "E";
                        }
                        else if (clsVariables.gblnNSEDrv)
                        {
                            strExchange = "NSE";
                            strSegment = "D";
                        }
                        else if (clsVariables.gblnBSE)
                        {
                            strExchange = "BSE";
                            strSegment = "E";
                        }
                        else if (clsVariables.gblnBSEDrv)
                        {
                            strExchange = "BSE";
                            strSegment = "D";
                        }
                        else if (clsVariables.gblnNSEMF)
                        {
                            strExchange = "NSE";
                            strSegment = "M";
                        }
                        else if (clsVariables.gblnBSEMF)
                        {
                            strExchange = "BSE";
                            strSegment = "M";
                        }
                        // A fixed sequence number, not one from GetOrderSequenceNo.
                        lstructReq.IntReqHeader.SeqNo = 9990;
                        // PadRight fills the fixed widths 6, 1 and 12; "ABC123" becomes "ABC123"
                        // plus six spaces for ClientId. Longer values are not cut.
                        lstructReq.IntReqHeader.ExcgId = strExchange.PadRight(6).ToCharArray();
                        lstructReq.IntReqHeader.Segment = strSegment.PadRight(1).ToCharArray();
                        lstructReq.ClientId = txtClientId.Text.PadRight(12).ToCharArray();

                        // Twiddle is applied after every field is set and before RawSerialize,
                        // matching the order used when decoding token replies.
                        lstructReq.Twiddle();
                        Byte[] surrMsg = clsBALCommon.RawSerialize(lstructReq);
                        clsMain.gobjFrmMdi.SendDataToOrs(surrMsg);
                        // Waits up to 20 s, then reads the table whether or not the flag became
                        // true.
                        DateTime bankWaitEnd = DateTime.Now.AddMilliseconds(20000);
                        while (!clsVariables.gblnOWSCliBankDone && DateTime.Now < bankWaitEnd)
                        {
                            Application.DoEvents();
                            System.Threading.Thread.Sleep(1);
                        }

                        cboSetType.Items.Clear();
                        // The table is read only after the wait, so it reflects whatever the bank
                        // reply caused by then; the fill and selection below work as in the
                        // operator path.
                        DataTable ldtbBankDetails = clsBALCommon.gobjclsFunction.ExecuteReader("SELECT EBD_RES_STATUS FROM ENTITY_BANK_DETAILS WHERE EBD_EM_ENTITY_ID = '" + txtClientId.Text.Trim().Replace("'", "''") + "'" + "AND EBD_STATUS = 'E' ");

                        if (ldtbBankDetails == null || ldtbBankDetails.Rows.Count < 1)
                        {
                            return;
                        }

                        for (int stin = 0; stin < ldtbBankDetails.Rows.Count; stin++)
                        {
                            if (ldtbBankDetails.Rows[stin]["EBD_RES_STATUS"].ToString() != string.Empty)
                            {
                                if (!cboSetType.Items.Contains(clsBALCommon.gobjclsFunction.GetSettlementTypeString(
                                    System.Convert.ToInt32(ldtbBankDetails.Rows[stin]["EBD_RES_STATUS"].ToString()))))
                                {
                                    cboSetType.Items.Add(clsBALCommon.gobjclsFunction.GetSettlementTypeString(
                                        System.Convert.ToInt32(ldtbBankDetails.Rows[stin]["EBD_RES_STATUS"].ToString())));
                                }
                                else
                                {
                                    cboSetType.Text = clsBALCommon.gobjclsFunction.GetSettlementTypeString(
                                        System.Convert.ToInt32(ldtbBankDetails.Rows[stin]["EBD_RES_STATUS"].ToString()));
                                }
                            }
                        }

                        if (cboSetType.Items.Count > 0)
                        {
                            cboSetType.SelectedIndex = 0;
                        }

                        // As on the operator path, the amount lookup is left to the selection
                        // event.
                        return;
                    }
                    else
                    {
                        cboSetType.Visible = false;
                        lblSetttype.Visible = false;
                    }
                }
                else
                {
                    // Any user type other than operator or "T" is not supported here.
                    clsBALCommon.gobjclsFunction.MessageBoxShow("There is some error in the application",
                            MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }

                // Sets isInstantPayout and the title; cboSetType.Text is whatever the hidden combo
                // holds.
                PopulatePayoutType();

                // Every branch of PopulatePayoutType's switch resets the title, so the client
                // suffix does not pile up over repeated Leave events.
                this.Text = this.Text + " for client " + txtClientId.Text.Trim();

                // Only instant payout asks for the maximum; EOD and NA clients cannot get an
                // amount on this screen.
                if (isInstantPayout == (int)clsFundPayout.payoutType.Instant)
                {   
                    string strUserTypeInfo = string.Empty;
                    
                    if (clsVariables.gstrUserType == clsBALCommon.gobjclsVariable.OPERATOR_SPEEDEX_USER.ToString())
                        strUserTypeInfo = clsBALCommon.gobjclsVariable.OPERATOR_SPEEDEX_TERMINAL;
                    else if (clsVariables.gstrUserType == "T")
                        strUserTypeInfo = "TWS";

                    // Token condition: public or selective with either of two codes, internal with
                    // one code, or public with another; it is wider than the one in
                    // btnSubmit_Click.
                    if (((clsVariables.gbPublicChk || clsVariables.gbSelectiveChk) && (clsVariables.gstrOrganisation == "AXIS" || clsVariables.gstrOrganisation == "IDBI"))
                        || ((clsVariables.gbInternalChk && (clsVariables.gstrOrganisation == "IDBI")) || (clsVariables.gbPublicChk && clsVariables.gstrOrganisation == "SBI")))
                    {
                        if (mobjSocket != null)
                        {
                            mobjSocket.RaiseMFDTokenGenResp -= new clsSocketLayer.DataReceivedEventHandler(ITS_Token_Received);
                            mobjSocket.RaiseMFDTokenGenResp += new clsSocketLayer.DataReceivedEventHandler(ITS_Token_Received);
                        }
                        tokenRecieved = false;
                        RandomTokenGen = 0;
                        // A new sequence number, so only the reply to this request is accepted.
                        OrderSequenceNo = clsVariables.GetOrderSequenceNo();

                        Byte[] RandomTokenGenReq = clsBALCommon.gobjclsFunction.Send_ITS_Token_Req(txtClientId.Text.Trim(), OrderSequenceNo);
                        clsMain.gobjFrmMdi.SendDataToOrs(RandomTokenGenReq);

                        DateTime tokenWaitEnd = DateTime.Now.AddMilliseconds(20000);
                        while (!tokenRecieved && DateTime.Now < tokenWaitEnd && !this.IsDisposed)
                        {
                            Application.DoEvents();
                            System.Threading.Thread.Sleep(1);
                        }

                        if (mobjSocket != null)
                        {
                            mobjSocket.RaiseMFDTokenGenResp -= new clsSocketLayer.DataReceivedEventHandler(ITS_Token_Received);
                        }
                        // Timeout or form closed: the maximum is not fetched.
                        if (!tokenRecieved)
                        {
                            if (!this.IsDisposed) lblErrorMessage.Text = "There is some problem in token generation. Contact System Admin.";
                            return;
                        }

                        // An error text set by ITS_Token_Received stops the lookup.
                        if (lblErrorMessage.Text != "")
                        {
                            return;
                        }

                        // The maximum-amount query uses transactionType=1 and carries no amount;
                        // strClientId is the global id for operators and the untrimmed box text
                        // for "T" users.
                        requestString = clsBALCommon.gobjclsLogin.Its_Hold_Rel_Servlet_Ows +
                            "userId=" + clsBALCommon.gobjclsLogin.UserId +
                            "&clientId=" + strClientId +
                            "&entityId=" + strClientId +
                            "&clientType=" + clsVariables.gstrOWSClientType +
                            "&transactionType=1" +
                            "&channel=" + clsVariables.gstrUserType +
                            "&OWSPassword=" + clsBALCommon.gobjclsLogin.ItS_Hold_Rel_Servlet_Pass_Ows +
                            "&terminal=" + strUserTypeInfo +
                            "&settlementType=" + clsBALCommon.gobjclsFunction.GetSettlementType(cboSetType.Text.Trim()).ToString() +
                            "&RT_TOKEN=" + RandomTokenGen.ToString();

                        requestString = clsBALCommon.gobjclsLogin.Its_Hold_Rel_Servlet_Ows + "FwdTo=FundTrnsfrPrim" + "&PublicNetReq=" + Convert.ToBase64String(Encoding.UTF8.GetBytes(requestString));
                    }
                    else
                    {
                        requestString = clsBALCommon.gobjclsLogin.Its_Hold_Rel_Servlet_Ows +
                            "userId=" + clsBALCommon.gobjclsLogin.UserId +
                            "&clientId=" + strClientId +
                            "&entityId=" + strClientId +
                            "&clientType=" + clsVariables.gstrOWSClientType +
                            "&transactionType=1" +
                            "&channel=" + clsVariables.gstrUserType +
                            "&OWSPassword=" + clsBALCommon.gobjclsLogin.ItS_Hold_Rel_Servlet_Pass_Ows +
                            "&terminal=" + strUserTypeInfo +
                            "&settlementType=" + clsBALCommon.gobjclsFunction.GetSettlementType(cboSetType.Text.Trim()).ToString();
                    }

                    // ProcessBankRespMaxTranfer stops the timer when a reply containing '|' comes
                    // back.
                    tmrAdhocHold.Start();
                    String strResult;
                    strResult = clsBALCommon.gobjclsFunction.OnlineHoldReqResp(requestString, "");

                    if (!string.IsNullOrEmpty(strResult))
                    {
                        ProcessBankRespMaxTranfer(strResult);
                    }
                }
                else if (isInstantPayout == (int)clsFundPayout.payoutType.EOD)
                {
                    // EOD clients are only told which screen to use.
                    clsBALCommon.gobjclsFunction.MessageBoxShow(this, "Use the EOD Payout screen for EOD Payout.", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else
                {
                    // For NA, PopulatePayoutType has already shown its message, so only a trace is
                    // written.
                    clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Trace, "frmFundPayout:txtClientId_Leave", "In the Payout NA case");
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Trace, "frmFundTransfer", "txtClientId_Leave", ex);
            }
        }

        /// <summary>
        /// Reads "status|value" and puts the value into the read-only maximum box: "S|12500.00"
        /// shows 12500.00, "S|null" clears it, any other status shows an error.
        /// </summary>
        private void ProcessBankRespMaxTranfer(string RspStr)
        {
            try
            {
                string strStatus = string.Empty;
                string strReason = string.Empty;
                string strResult = string.Empty;
                string[] arrRspStr = null;

                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Trace, "ProcessBankResp: ", "Response from ITS: " + RspStr, null, string.Empty, clsConstantsEnums.EnumCriticality.High, clsConstantsEnums.EnumRespOutputColor.Blue, String.Empty, clsConstantsEnums.EnumRequestType.Response);

                // Clears the processing message that the token paths set.
                lblErrorMessage.Text = string.Empty;

                char[] spliter = { '|' };

                // A reply with no '|' leaves the timer running and the buttons as they were.
                if (RspStr.Contains("|"))
                {
                    arrRspStr = RspStr.Split(spliter);
                }
                else
                {
                    clsBALCommon.gobjclsFunction.MessageBoxShow("There is some problem in interfacing with the ITS Servlet. Contact the System Administrator", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }

                tmrAdhocHold.Enabled = false;
                strStatus = arrRspStr[0].ToString();
                strReason = arrRspStr[1].ToString();

                if (strStatus.Trim() == "S")
                {
                    // The servlet may send the literal text "null"; it is shown as an empty box.
                    if (strReason.Trim() != "null")
                    {
                        txtTransferableAmt.Text = strReason.Trim();
                    }
                    else
                    {
                        txtTransferableAmt.Text = string.Empty;
                    }
                }
                else
                {
                    clsBALCommon.gobjclsFunction.MessageBoxShow("Error in getting Max Transferable Amount.", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                // Both buttons are re-enabled only for a reply that could be split.
                btnSubmit.Enabled = true;
                btnCancel.Enabled = true;
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Trace, "frmFundTansfer_ProcessDPResp", string.Empty, ex, string.Empty, clsConstantsEnums.EnumCriticality.High);
            }
        }

        /// <summary>
        /// Opens the client picker; any exception is logged.
        /// </summary>
        private void txtClientId_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            try
            {
                ShowClientList();
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Trace, "frmFundTransfer", "txtClientId_MouseDoubleClick", ex);
            }
        }

        /// <summary>
        /// Uses the main window's single client list: creates and shows one if none exists, else
        /// brings the existing one forward with this box's text as its starting id.
        /// </summary>
        private void ShowClientList()
        {
            try
            {
                if (clsMain.gobjFrmMdi.gobjfrmClientList == null)
                {
                    clsMain.gobjFrmMdi.gobjfrmClientList = new frmClientList();
                    clsMain.gobjFrmMdi.gobjfrmClientList.Owner = clsMain.gobjFrmMdi;
                    // SetClient acts only on this tag, so selections made for other uses are
                    // ignored here.
                    clsMain.gobjFrmMdi.gobjfrmClientList.enumForm = clsConstantsEnums.EnumForms.RECEIVABLEINQUIRY;
                    clsMain.gobjFrmMdi.gobjfrmClientList.SetClientSent += new frmClientList.SetClient(SetClient);
                    clsMain.gobjFrmMdi.gobjfrmClientList.ClientId = txtClientId.Text.Trim();
                    clsMain.gobjFrmMdi.gobjfrmClientList.Show();
                }
                else
                {
                    clsMain.gobjFrmMdi.gobjfrmClientList.ClientId = txtClientId.Text.Trim();
                    clsMain.gobjFrmMdi.gobjfrmClientList.enumForm = clsConstantsEnums.EnumForms.RECEIVABLEINQUIRY;
                    // The handler is also attached to an existing list, so this form gets the
                    // selection even when another caller opened it.
                    clsMain.gobjFrmMdi.gobjfrmClientList.SetClientSent += new frmClientList.SetClient(SetClient);
                    clsMain.gobjFrmMdi.gobjfrmClientList.Activate();
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Trace, "frmFundTransfer", "ShowClientList", ex);
            }
        }

        /// <summary>
        /// Copies the chosen id from the client list, closes it and clears the shared reference so
        /// the next call creates a new list.
        /// </summary>
        private void SetClient(clsConstantsEnums.EnumForms penumForm)
        {
            try
            {
                if (penumForm == clsConstantsEnums.EnumForms.RECEIVABLEINQUIRY)
                {
                    if (clsMain.gobjFrmMdi.gobjfrmClientList != null)
                    {
                        // Setting Text does not run txtClientId_Leave; the lookup happens when
                        // focus next leaves the box.
                        this.txtClientId.Text = clsMain.gobjFrmMdi.gobjfrmClientList.ClientId;
                        clsMain.gobjFrmMdi.gobjfrmClientList.Close();
                        clsMain.gobjFrmMdi.gobjfrmClientList = null;
                    }
                    this.Focus();
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Trace, "frmFundTransfer", "SetClient", ex);
            }
        }

        private void txtClientId_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Shift+F7 or the Down arrow open the picker, as double-click does.
                if ((e.Shift && e.KeyCode == Keys.F7) || e.KeyCode == Keys.Down)
                {
                    ShowClientList();
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Trace, "frmFundTransfer", "txtClientId_KeyDown", ex);
            }
        }

        /// <summary>
        /// Fires 20 s after Start unless a reply stopped it; it disables itself, so it fires once
        /// per Start.
        /// </summary>
        private void tmrAdhocHold_Tick(object sender, EventArgs e)
        {
            try
            {
                clsBALCommon.gobjclsFunction.MessageBoxShow("There is no Response from the Bank/DP.", MessageBoxButtons.OK, MessageBoxIcon.Information);
                tmrAdhocHold.Enabled = false;
            }
            catch (Exception ex)
            {

                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Trace, "frmFundTransfer", "tmrAdhocHold_Tick", ex);
            }
        }

        /// <summary>
        /// Handles a token reply from the socket; called off the UI thread, it re-posts itself
        /// through BeginInvoke and returns, so the body always runs on the UI thread.
        /// </summary>
        public void ITS_Token_Received(byte[] data)
        {
            string strClientId = string.Empty;
            string strCriteria = string.Empty;
            try
            {
                if (this.InvokeRequired)
                {
                    this.BeginInvoke(new ORSResp(ITS_Token_Received), new object[] { data });
                    return;
                }

                InteractiveStructure.RANDOM_TOKEN_GEN_RESP lstructRespIn = new InteractiveStructure.RANDOM_TOKEN_GEN_RESP();
                // The raw bytes are turned into the reply struct from offset 0, then Twiddle is
                // applied before any field is read.
                lstructRespIn = (InteractiveStructure.RANDOM_TOKEN_GEN_RESP)clsVariables.RawDeserialize(data, 0, lstructRespIn.GetType());
                lstructRespIn.Twiddle();

                // Replies for other sequence numbers are ignored, leaving the caller's wait
                // running.
                if (lstructRespIn.RespHeader.SeqNo == OrderSequenceNo)
                {
                    if (lstructRespIn.RespHeader.ErrorId == 0)
                    {
                        if (clsBALCommon.gobjclsLogin.UserType == clsBALCommon.gobjclsVariable.OPERATOR_SPEEDEX_USER)
                        {
                            // Operators compare against the global id, others against the trimmed
                            // text box.
                            strClientId = clsVariables.gstrClientId;
                        }
                        else
                        {
                            strClientId = this.txtClientId.Text.Trim();
                        }

                        // Success needs the reply's client id, trimmed, to match the requested
                        // one; only then is the label cleared and the token kept.
                        if (new string(lstructRespIn.ClientId).Trim() == strClientId)
                        {
                            lblErrorMessage.Text = "";
                            tokenRecieved = true;
                            RandomTokenGen = lstructRespIn.Token;
                        }
                        else
                        {
                            lblErrorMessage.Text = "Problem in token generation.Contact system admin.";
                            lblErrorMessage.Visible = true;
                            // tokenRecieved is set here too, so the wait ends at once and the
                            // caller stops on the non-empty label.
                            tokenRecieved = true;
                        }

                    }
                    else
                    {
                        lblErrorMessage.Text = "There is some problem in token generation. Contact System Admin.";
                        lblErrorMessage.Visible = true;
                        // A non-zero ErrorId ends the wait the same way, with the token left at 0.
                        tokenRecieved = true;
                    }

                }

            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Trace, "frmFundTransfer", "ITS_Token_Received", ex);
            }

        }

        /// <summary>
        /// Fetches the maximum for the newly selected settlement type, using the same token and
        /// request steps as the instant branch of txtClientId_Leave but without checking the payout
        /// type.
        /// </summary>
        private void cboSetType_SelectedIndexChanged(object sender, EventArgs e)
        {
            string strClientId = string.Empty;
            string strCriteria = string.Empty;
            string strCliType = string.Empty;
            string requestString = string.Empty;
            try
            {
                // When this condition is false, changing the selection does nothing, so no maximum
                // is fetched for "NR" clients.
                if (((clsVariables.gbPublicChk || clsVariables.gbSelectiveChk) && (clsVariables.gstrOrganisation == "AXIS" || clsVariables.gstrOrganisation == "IDBI"))
                        || ((clsVariables.gbInternalChk && (clsVariables.gstrOrganisation == "IDBI")) || (clsVariables.gbPublicChk && clsVariables.gstrOrganisation == "SBI")))
                {
                    string strUserTypeInfo = string.Empty;

                    if (clsVariables.gstrUserType == clsBALCommon.gobjclsVariable.OPERATOR_SPEEDEX_USER.ToString())
                        strUserTypeInfo = clsBALCommon.gobjclsVariable.OPERATOR_SPEEDEX_TERMINAL;
                    else if (clsVariables.gstrUserType == "T")
                        strUserTypeInfo = "TWS";

                    // Must be cleared by a good token reply for the request to go ahead.
                    lblErrorMessage.Text = " Request under process, please wait...";

                    string strResult = string.Empty;

                    if (mobjSocket != null)
                    {
                        // Remove then add keeps a single subscription across repeated selections.
                        mobjSocket.RaiseMFDTokenGenResp -= new clsSocketLayer.DataReceivedEventHandler(ITS_Token_Received);
                        mobjSocket.RaiseMFDTokenGenResp += new clsSocketLayer.DataReceivedEventHandler(ITS_Token_Received);
                    }

                    tokenRecieved = false;
                    RandomTokenGen = 0;
                    // Reset and renumbered so only the reply to this request counts.
                    OrderSequenceNo = clsVariables.GetOrderSequenceNo();

                    Byte[] RandomTokenGenReq = clsBALCommon.gobjclsFunction.Send_ITS_Token_Req(txtClientId.Text.Trim(), OrderSequenceNo);
                    clsMain.gobjFrmMdi.SendDataToOrs(RandomTokenGenReq);

                    DateTime tokenWaitEnd = DateTime.Now.AddMilliseconds(20000);
                    while (!tokenRecieved && DateTime.Now < tokenWaitEnd && !this.IsDisposed)
                    {
                        Application.DoEvents();
                        System.Threading.Thread.Sleep(1);
                    }

                    if (mobjSocket != null)
                    {
                        mobjSocket.RaiseMFDTokenGenResp -= new clsSocketLayer.DataReceivedEventHandler(ITS_Token_Received);
                    }
                    // Timeout or closed form: the maximum box keeps its previous value.
                    if (!tokenRecieved)
                    {
                        if (!this.IsDisposed) lblErrorMessage.Text = "There is some problem in token generation. Contact System Admin.";
                        return;
                    }

                    if (lblErrorMessage.Text != "")
                    {
                        return;
                    }

                    // Operators use the global id; others use the box text untrimmed.
                    strClientId = (clsVariables.gstrUserType == clsBALCommon.gobjclsVariable.OPERATOR_SPEEDEX_USER.ToString()) ? clsVariables.gstrClientId : txtClientId.Text;
                    requestString = clsBALCommon.gobjclsLogin.Its_Hold_Rel_Servlet_Ows +
                        "userId=" + clsBALCommon.gobjclsLogin.UserId +
                        "&clientId=" + strClientId +
                        "&entityId=" + strClientId +
                        "&clientType=" + clsVariables.gstrOWSClientType +
                        "&transactionType=1" +
                        "&channel=" + clsVariables.gstrUserType +
                        "&OWSPassword=" + clsBALCommon.gobjclsLogin.ItS_Hold_Rel_Servlet_Pass_Ows +
                        "&terminal=" + strUserTypeInfo +
                        "&settlementType=" + clsBALCommon.gobjclsFunction.GetSettlementType(cboSetType.Text.Trim()).ToString() +
                        "&RT_TOKEN=" + RandomTokenGen.ToString();

                    // Wrapped as Base64 in PublicNetReq, as in the other token paths.
                    requestString = clsBALCommon.gobjclsLogin.Its_Hold_Rel_Servlet_Ows + "FwdTo=FundTrnsfrPrim" + "&PublicNetReq=" + Convert.ToBase64String(Encoding.UTF8.GetBytes(requestString));

                    tmrAdhocHold.Start();
                    strResult = string.Empty;
                    // A null or empty reply leaves the timer running, so its no-response message
                    // follows.
                    strResult = clsBALCommon.gobjclsFunction.OnlineHoldReqResp(requestString, "");
                    
                    if (!string.IsNullOrEmpty(strResult))
                    {
                        ProcessBankRespMaxTranfer(strResult);
                    }
                }
                
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Trace, "frmFundTransfer", "cboSetType_SelectedIndexChanged", ex);
            }
        }

        /// <summary>
        /// Any mouse move over the form clears the message label; because the token waits pump
        /// messages, this can happen while a request is pending.
        /// </summary>
        private void frmFundTransfer_MouseMove(object sender, MouseEventArgs e)
        {
            lblErrorMessage.Text = string.Empty;
        }

        #endregion
        #region Function

        /// <summary>
        /// Maps the eligibility code from validateEligibility to a title and isInstantPayout; an
        /// unknown code is stored as NA, shown as an error and logged with its value. If the call
        /// throws, both stay unchanged.
        /// </summary>
        private void PopulatePayoutType()
        {
            int feasiblity;
            try
            {
                feasiblity = lclsFundPayout.validateEligibility(txtClientId.Text.Trim(), cboSetType.Text.Trim());
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Trace, "frmFundTransfer:PopulatePayoutType", "Payout eligibility: " + feasiblity.ToString());
                switch (feasiblity)
                {
                    case (int)clsFundPayout.payoutType.NA:
                        this.Text = "Fund Payout";
                        isInstantPayout = feasiblity;
                        // The NA message is shown here; txtClientId_Leave then only logs.
                        clsBALCommon.gobjclsFunction.MessageBoxShow(this, "Instant Payout facility is not available for you, please contact your relationship manager.", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        break;
                    case (int)clsFundPayout.payoutType.Instant:
                        this.Text = "Instant Payout";
                        isInstantPayout = feasiblity;
                        break;
                    case (int)clsFundPayout.payoutType.EOD:
                        this.Text = "EOD Payout";
                        isInstantPayout = feasiblity;
                        break;
                    default:
                        this.Text = "Fund Payout";
                        isInstantPayout = (int)clsFundPayout.payoutType.NA;
                        clsBALCommon.gobjclsFunction.MessageBoxShow(this, "There is some error with the payout.", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Trace, "frmFundTransfer:PopulatePayoutType", "There is some error with the payout combination: the payout value is: " + feasiblity.ToString());
                        break;
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Trace, "frmFundTransfer", "PopulatePayoutType", ex);

            }
        }
        #endregion
    }
}
