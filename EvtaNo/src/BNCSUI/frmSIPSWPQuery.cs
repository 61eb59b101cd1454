/*
 * Collects the filters for a SIP/SWP/XSIP book query (source, exchange, order type, status, AMC,
 * date range, client, settlement type and transaction type), checks them, and packs them into a
 * fixed-layout request that is handed to the MDI form for sending. On load the form registers
 * itself in the shared MF form registry, fills its combos, and attaches two response handlers to
 * the socket layer given to the constructor. Choosing a source cascades into the type list, the
 * exchange list and the AMC list. btnGo_Click picks one of two request builders by source, and the
 * matching handler reads the replies into a shared book table and, on the message marked 'T', asks
 * the MDI form to show the results. Closing clears the loaded flag and detaches the handlers.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.Security.Permissions;
using System.Text.RegularExpressions;
using RaldeVia.MiraVex;
using RaldeVia.BRAVERELComponentLayer.InteractiveLib;
using RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure;

namespace EvtaNo.BNCSUI
{
    public partial class frmSIPSWPQuery : Form
    {
        /// <summary>
        /// Maps the status text shown in cboStatus to the one-character code sent in the request
        /// ("ALL" maps to "%"). It is filled only by InitializeOrderStatusCombo, and Dictionary.Add
        /// throws on a repeated key, so a second call on the same instance would fail and be logged
        /// by that method's catch.
        /// </summary>
        Dictionary<string, string> OrderStatus = new Dictionary<string, string>();
        /// <summary>
        /// Maps the order-type text shown in cboType to the character sent as SipSwpInd.
        /// InitializeSIPSWPCombo replaces it with a new dictionary on every call, so switching the
        /// source never adds duplicate keys.
        /// </summary>
        Dictionary<string, string> OrderType = new Dictionary<string, string>();

        /// <summary>
        /// Source of the two response events. It stays null when the parameterless constructor is
        /// used, and then SubscribeEvents attaches nothing, so replies never reach this instance.
        /// </summary>
        private clsSocketLayer mobjMatrixSock = null;
        /// <summary>
        /// Set by btnGo_Click before a request is sent. Both response handlers pass it to the MDI
        /// form when the last message arrives, so it must still hold the client that was queried.
        /// </summary>
        private string _clientID;

        public string ClientID
        {
            get { return _clientID; }
            set { _clientID = value; }
        }

        #region Constructor & Destructor
        public frmSIPSWPQuery()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The socket is stored before the form loads because SubscribeEvents, called from the Load
        /// handler, reads mobjMatrixSock at that time. Setting the field after Show would leave the
        /// form without its response handlers.
        /// </summary>
        public frmSIPSWPQuery(clsSocketLayer socket)
        {
            mobjMatrixSock = socket;
            InitializeComponent();
        }
        #endregion

        #region Window Styles
        /// <summary>
        /// Windows reads these parameters when it creates the form's window handle, so the style
        /// change takes effect only from creation onward.
        /// </summary>
        protected override CreateParams CreateParams
        {
            [SecurityPermission(SecurityAction.Demand, Flags = SecurityPermissionFlag.UnmanagedCode)]
            get
            {
                CreateParams lParams = base.CreateParams;
                // ORs a single extended-style bit into whatever the base class returned. All other
                // style bits are kept.
                lParams.ExStyle |= 0x02000000;
                return lParams;
            }
        }
        #endregion

        #region Events

        #region Controls

        /// <summary>
        /// Checks the filters, clears the shared book tables, builds the request for the chosen
        /// source, and passes the bytes to the MDI form. Each failed check writes a message to
        /// lblErrorMsg and returns before anything is sent. Any exception is logged and swallowed,
        /// so the user sees no error text in that case.
        /// </summary>
        private void btnGo_Click(object sender, EventArgs e)
        {
            string lstrGetType = string.Empty;

            try
            {
                // Users of type 'T' must type a client and have it validated. For every other user
                // type the global client id is used without a check.
                if (clsBALCommon.gobjclsLogin.UserType == 'T')
                {
                    if (txtClientID.Text.Trim() == string.Empty)
                    {
                        lblErrorMsg.Visible = true;
                        lblErrorMsg.Text = "Client Id cannot be blank";
                        return;
                    }

                    if (!clsBALCommon.gobjclsFunction.ClientValidation(txtClientID.Text.Trim()))
                    {
                        lblErrorMsg.Visible = true;
                        lblErrorMsg.Text = "Invalid Client Id";
                        return;
                    }
                    ClientID = txtClientID.Text.Trim();
                }
                else
                {
                    ClientID = clsVariables.gstrClientId;
                }


                // Only the date parts are compared, so equal days with different times pass. A
                // from-date later than the to-date stops the query.
                if (Convert.ToDateTime(dtPickerFromDate.Value.Date) > Convert.ToDateTime(dtPickerToDate.Value.Date))
                {
                    lblErrorMsg.Text = "Invalid Date Selected";
                    return;
                }

                // Both shared tables are emptied before either request is built, whichever source
                // is chosen.
                clsVariables.tblSIPSWPbook.Clear();
                clsVariables.tblMFESIPSWPbook.Clear();

                byte[] bySendData = null;

                // The distribution path skips the exchange privilege and settlement checks below
                // and goes straight to the builder.
                if (cboSource.Text == "DISTRIBUTION")
                {
                    bySendData = SendSIPSWPBookReq();
                }
                else
                {
                    // For a 'T' user with a client id, the per-client NSE/BSE MF flags are looked
                    // up; "N" for the selected exchange blocks the query. If the exchange is
                    // "ALL", neither check matches, so the query goes ahead.
                    if (clsBALCommon.gobjclsLogin.UserType == 'T' && txtClientID.Text != string.Empty)
                    {
                        string lstrNsePriv = "N", lstrBsePriv = "N";
                        clsBALCommon.gobjclsFunction.GetMFPrivForTWSClients(txtClientID.Text.Trim(), out lstrNsePriv, out lstrBsePriv);
                        if ((cboExch.Text.Trim() == "NSE") && (lstrNsePriv == "N"))
                        {
                            lblErrorMsg.Text = "Client does not have privilege on NSE MF";
                            return;
                        }
                        if ((cboExch.Text.Trim() == "BSE") && (lstrBsePriv == "N"))
                        {
                            lblErrorMsg.Text = "Client does not have privilege on BSE MF";
                            return;
                        }
                    }
                    else
                    {
                        // Other users are checked against the global client privilege flags
                        // instead of a lookup.
                        if ((cboExch.Text.Trim() == "NSE") && (clsVariables.gstrMFNseClientPriv == "N"))
                        {
                            lblErrorMsg.Text = "Client does not have privilege on NSE MF";
                            return;
                        }
                        if ((cboExch.Text.Trim() == "BSE") && (clsVariables.gstrMFBseClientPriv == "N"))
                        {
                            lblErrorMsg.Text = "Client does not have privilege on BSE MF";
                            return;
                        }
                    }
                    if (Convert.ToDateTime(dtPickerFromDate.Value.Date) > Convert.ToDateTime(dtPickerToDate.Value.Date))
                    {
                        lblErrorMsg.Text = "Invalid Date Selected";
                        return;
                    }

                    clsVariables.tblSIPSWPbook.Clear();
                    clsVariables.tblMFESIPSWPbook.Clear();


                    // Operator users take the client type from the global value. Others look it up
                    // from the typed client id, which is empty for non-'T' users because the field
                    // is hidden for operators.
                    if (clsBALCommon.gobjclsLogin.UserType == clsBALCommon.gobjclsVariable.OPERATOR_SPEEDEX_USER)
                    {
                        lstrGetType = clsVariables.gstrOWSClientType;
                    }
                    else
                    {
                        lstrGetType = clsBALCommon.gobjclsFunction.GetClientType(txtClientID.Text.Trim());
                    }
                    // A client of type "NR" needs a settlement type. An empty cboSetType means
                    // txtClientID_TextChanged found none, so the query stops and focus moves to
                    // the combo.
                    if (lstrGetType == "NR" && cboSetType.Text == string.Empty)
                    {
                        lblErrorMsg.Text = "No Settlement Type is Enabled, Please Contact Sys Administrator.";
                        cboSetType.Focus();
                        return;
                    }
                    bySendData = SendMFESIPSWPBookReq();
                }

                // Both builders return null when they catch an exception. Then nothing is sent and
                // the cursor stays unchanged. Otherwise the wait cursor stays on until a response
                // handler resets it (on the no-records path) or the form closes.
                if (bySendData != null)
                {
                    clsMain.gobjFrmMdi.SendDataToOrs(bySendData);
                    this.Cursor = Cursors.WaitCursor;
                }

            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.UI, "frmSIPSWPboolQuery", "btnGo_Click", ex, string.Empty, clsConstantsEnums.EnumCriticality.Normal, clsConstantsEnums.EnumRespOutputColor.Red, string.Empty, clsConstantsEnums.EnumRequestType.UI);
            }
        }

        /// <summary>
        /// Registers the form, applies its stored window settings, hooks up socket events and fills
        /// the combos. The order matters: the source combo is filled after the transaction-type
        /// combo, and its selection cascades into the type, exchange and AMC lists.
        /// </summary>
        private void frmSIPSWPQuery_Load(object sender, EventArgs e)
        {
            try
            {
                // The registry is keyed by the form's Name, so only the first load of a form with
                // this name adds an entry and pushes onto the MF form stack.
                if (!clsVariables.dictMFForms.ContainsKey(this.Name))
                {
                    clsVariables.dictMFForms.Add(this.Name, this);
                    clsVariables.mfFormStack.Push(this);
                }

                Form frmSIPSWPQueryMF = this;
                // GetFormSettings takes the form by ref, so a Form-typed local is passed in place
                // of this.
                clsUICommon.GetFormSettings(ref frmSIPSWPQueryMF, clsConstantsEnums.EnumFormWindowType.Type2);
                SettingsManager.SetFormPosition(this, clsConstantsEnums.EnumFormPosition.Center);

                // The response handlers read this flag to decide whether "No Records Found" goes
                // to this form or to the book form.
                clsVariables.isSIPSWPQueryLoaded = true;
                lblErrorMsg.Text = "";
                SubscribeEvents();
                InitializeTxnType();
                // The settlement controls start hidden. txtClientID_TextChanged shows them only
                // for clients of type "NR".
                lblSettlement.Visible = false;
                cboSetType.Visible = false;

                // Setting the source to EXCHANGE raises cboSource_SelectedIndexChanged, which
                // rebuilds the type, exchange and AMC lists. The status combo is filled
                // afterwards.
                InitializeSourceCombo();
                InitializeOrderStatusCombo();

                // Writing the operator's client id into the hidden text box raises
                // txtClientID_TextChanged, which sets up the settlement-type controls for that
                // client.
                if (clsBALCommon.gobjclsLogin.UserType == clsBALCommon.gobjclsVariable.OPERATOR_SPEEDEX_USER)
                {
                    txtClientID.Text = clsVariables.gstrClientId;
                }

                // Only the from-date is capped at the current moment; the to-date picker has no
                // upper limit.
                dtPickerFromDate.MaxDate = System.DateTime.Now;

                if (clsBALCommon.gobjclsLogin.UserType == 'T')
                {
                    labelClient.Visible = true;
                    txtClientID.Visible = true;
                }
                else if (clsBALCommon.gobjclsLogin.UserType == clsBALCommon.gobjclsVariable.OPERATOR_SPEEDEX_USER)
                {
                    labelClient.Visible = false;
                    txtClientID.Visible = false;
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.UI, "frmSIPSWPboolQuery", "frmSIPSWPQuery_Load", ex, string.Empty, clsConstantsEnums.EnumCriticality.Normal, clsConstantsEnums.EnumRespOutputColor.Red, string.Empty, clsConstantsEnums.EnumRequestType.UI);
            }
        }

        /// <summary>
        /// Rebuilds the order-type list for the current source, optionally rebuilding the exchange
        /// list first. Distribution offers SIP, SWP and STP (codes I, W, T); exchange offers SIP,
        /// SWP and XSIP (codes I, W, X).
        /// </summary>
        private void InitializeSIPSWPCombo(bool lbIsExch)
        {
            try
            {
                // The exchange list is only needed for the exchange source. The distribution path
                // calls this with false because it hides the exchange controls.
                if (lbIsExch)
                {
                    InitializeExchCombo();
                }
                // The old binding is dropped before the backing dictionary is replaced, so the
                // combo never stays bound to a dictionary that is no longer used.
                cboType.DataSource = null;
                OrderType = new Dictionary<string, string>();

                if (cboSource.Text == "DISTRIBUTION")
                {
                    OrderType.Add("SIP", "I");
                    OrderType.Add("SWP", "W");
                    OrderType.Add("STP", "T");
                }
                else
                {
                    OrderType.Add("SIP", "I");
                    OrderType.Add("SWP", "W");
                    OrderType.Add("XSIP", "X");
                }

                // A BindingSource over a dictionary exposes KeyValuePair items. DisplayMember
                // "Key" shows the text and ValueMember "Value" makes SelectedValue return the code
                // string that the builders convert with Convert.ToChar.
                cboType.DataSource = new BindingSource(OrderType, null);
                cboType.DisplayMember = "Key";
                cboType.ValueMember = "Value";
            }

            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.UI, "frmSIPSWPboolQuery", "InitializeSIPSWPCombo", ex, string.Empty, clsConstantsEnums.EnumCriticality.Normal, clsConstantsEnums.EnumRespOutputColor.Red, string.Empty, clsConstantsEnums.EnumRequestType.UI);
            }
        }

        /// <summary>
        /// Fills the status list with eight entries and selects "ALL", whose code "%" is sent when
        /// no single status is wanted.
        /// </summary>
        private void InitializeOrderStatusCombo()
        {
            try
            {
                this.cboStatus.Items.Clear();
                OrderStatus.Add("ALL", "%");
                OrderStatus.Add("Active", "A");
                OrderStatus.Add("Cancelled", "D");
                OrderStatus.Add("Closed", "X");
                OrderStatus.Add("Confirmation Pending", "O");
                OrderStatus.Add("Rejected", "R");
                OrderStatus.Add("Transit", "E");
                OrderStatus.Add("UnderProcess", "U");

                // Items.Clear above only empties the unbound item list. From this line on, the
                // combo's entries come from the BindingSource over OrderStatus.
                this.cboStatus.DataSource = new BindingSource(OrderStatus, null);
                this.cboStatus.DisplayMember = "Key";
                this.cboStatus.ValueMember = "Value";
                this.cboStatus.Text = "ALL";
            }

            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.UI, "frmSIPSWPboolQuery", "InitializeOrderStatusCombo", ex, string.Empty, clsConstantsEnums.EnumCriticality.Normal, clsConstantsEnums.EnumRespOutputColor.Red, string.Empty, clsConstantsEnums.EnumRequestType.UI);
            }
        }

        /// <summary>
        /// Builds the request for the distribution source. It fills the common header, the
        /// settlement type, the client, the date range, the status, the order type, the source flag
        /// and the AMC, then serializes the struct. On any exception it logs and returns null,
        /// which btnGo_Click treats as nothing to send.
        /// </summary>
        private byte[] SendSIPSWPBookReq()
        {
            byte[] bySendData = null;

            SIP_MFD_REQUEST_BOOK_REQ objSIPSWPBookReq = new SIP_MFD_REQUEST_BOOK_REQ();

            try
            {
                // Each request takes the next shared sequence number.
                objSIPSWPBookReq.IntReqHeader.SeqNo = clsVariables.GetOrderSequenceNo();

                // SIPSWPQueryResponse accepts only replies whose message code is -9121.
                objSIPSWPBookReq.IntReqHeader.InternalTransCode = -9120;

                objSIPSWPBookReq.IntReqHeader.UserIdOrLogPktId = clsBALCommon.gobjclsFunction.ConvertToInt(clsBALCommon.gobjclsVariable.LoginID);

                objSIPSWPBookReq.IntReqHeader.UserTypeOrLogInfoType = Convert.ToString(clsBALCommon.gobjclsLogin.UserType).ToCharArray();

                // The header exchange id is always "BSE" padded to six characters. The exchange
                // picked in cboExch travels in Reserved1 instead.
                objSIPSWPBookReq.IntReqHeader.ExcgId = "BSE".PadRight(6).ToCharArray();

                objSIPSWPBookReq.IntReqHeader.Segment = Convert.ToString('M').ToCharArray();

                // The length is the marshalled size of the whole struct, not of the header, and it
                // is cast to short.
                objSIPSWPBookReq.IntReqHeader.MsgLength = (short)Marshal.SizeOf(typeof(SIP_MFD_REQUEST_BOOK_REQ));



                // Only clients of type "NR" (taken from the global type, not from a lookup) send a
                // decoded settlement type; every other client sends 0.
                if (clsVariables.gstrOWSClientType == "NR")
                {
                    objSIPSWPBookReq.AccType = clsBALCommon.gobjclsFunction.decodeSettlementtype(cboSetType.Text);
                }
                else
                {
                    objSIPSWPBookReq.AccType = 0;
                }
                if (clsBALCommon.gobjclsLogin.UserType == 'T')
                {
                    // Every fixed-width text field is space-padded to its length and sent as a
                    // char array. A client "AB12", for example, becomes "AB12" followed by eight
                    // spaces in the 12-character EntityId.
                    objSIPSWPBookReq.EntityId = txtClientID.Text.PadRight(12).ToCharArray();
                }
                else
                {
                    objSIPSWPBookReq.EntityId = clsVariables.gstrClientId.PadRight(12).ToCharArray();
                }

                // The dates are sent as the text the pickers show in their "dd MMM yyyy" custom
                // format, padded to 20 characters, not as DateTime values.
                objSIPSWPBookReq.FromDate = dtPickerFromDate.Text.Trim().PadRight(20).ToCharArray();
                objSIPSWPBookReq.ToDate = dtPickerToDate.Text.Trim().PadRight(20).ToCharArray();
                // SelectedValue is the one-character code string from the bound dictionary, such
                // as "%" for ALL or "I" for SIP. Convert.ToChar accepts only a string of exactly
                // one character.
                objSIPSWPBookReq.Status = Convert.ToChar(cboStatus.SelectedValue);
                objSIPSWPBookReq.SipSwpInd = Convert.ToChar(cboType.SelectedValue);
                // For any source text other than EXCHANGE or DISTRIBUTION, Source keeps the
                // struct's default value.
                if (cboSource.Text == "EXCHANGE")
                {
                    objSIPSWPBookReq.Source = 'E';
                }
                else if (cboSource.Text == "DISTRIBUTION")
                {
                    objSIPSWPBookReq.Source = 'D';
                }
                // AmcId is the AMC_ID member of the selected AMC row. If nothing is selected,
                // SelectedValue is null, the call throws, and the method returns null.
                objSIPSWPBookReq.AmcId = cboAmcName.SelectedValue.ToString().PadRight(30).ToCharArray();
                if (cboSource.Text == "EXCHANGE")
                {
                    objSIPSWPBookReq.Reserved1 = cboExch.Text.Trim().PadRight(12).ToCharArray();
                }
                else if (cboSource.Text == "DISTRIBUTION")
                {
                    objSIPSWPBookReq.Reserved1 = "".PadRight(12).ToCharArray();
                }

                // The struct returned by Twiddle is what gets serialized, so every field must be
                // set before this line.
                objSIPSWPBookReq = objSIPSWPBookReq.Twiddle();

                bySendData = clsBALCommon.RawSerialize(objSIPSWPBookReq);

            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.UI, "frmSIPSWPboolQuery", "SendSIPSWPBookReq", ex, string.Empty, clsConstantsEnums.EnumCriticality.Normal, clsConstantsEnums.EnumRespOutputColor.Red, string.Empty, clsConstantsEnums.EnumRequestType.UI);
            }
            return bySendData;
        }

        /// <summary>
        /// Builds the request for the exchange source. It matches SendSIPSWPBookReq except for its
        /// transaction code, its settlement-type rule and the extra TxnType field. It returns null
        /// after logging when anything throws.
        /// </summary>
        private byte[] SendMFESIPSWPBookReq()
        {
            byte[] bySendData = null;

            SIP_MFD_REQUEST_BOOK_REQ objSIPSWPBookReq = new SIP_MFD_REQUEST_BOOK_REQ();

            try
            {
                objSIPSWPBookReq.IntReqHeader.SeqNo = clsVariables.GetOrderSequenceNo();

                // MFESIPSWPQueryResponse accepts only replies whose message code is -9129.
                objSIPSWPBookReq.IntReqHeader.InternalTransCode = -9128;

                objSIPSWPBookReq.IntReqHeader.UserIdOrLogPktId = clsBALCommon.gobjclsFunction.ConvertToInt(clsBALCommon.gobjclsVariable.LoginID);

                objSIPSWPBookReq.IntReqHeader.UserTypeOrLogInfoType = Convert.ToString(clsBALCommon.gobjclsLogin.UserType).ToCharArray();

                objSIPSWPBookReq.IntReqHeader.ExcgId = "BSE".PadRight(6).ToCharArray();

                objSIPSWPBookReq.IntReqHeader.Segment = Convert.ToString('M').ToCharArray();

                objSIPSWPBookReq.IntReqHeader.MsgLength = (short)Marshal.SizeOf(typeof(SIP_MFD_REQUEST_BOOK_REQ));
                // The settlement type is taken from cboSetType alone: empty sends 0, "ALL" sends
                // -1, and any other text is decoded. This differs from the distribution builder,
                // which keys off the global client type.
                if (cboSetType.Text != string.Empty)
                {
                    if (cboSetType.Text.Trim() == "ALL")
                    {
                        objSIPSWPBookReq.AccType = -1;
                    }
                    else
                    {
                        objSIPSWPBookReq.AccType = clsBALCommon.gobjclsFunction.decodeSettlementtype(cboSetType.Text);
                    }
                }
                else
                {
                    objSIPSWPBookReq.AccType = 0;
                }
                if (clsBALCommon.gobjclsLogin.UserType == 'T')
                {
                    objSIPSWPBookReq.EntityId = txtClientID.Text.PadRight(12).ToCharArray();
                }
                else
                {
                    objSIPSWPBookReq.EntityId = clsVariables.gstrClientId.PadRight(12).ToCharArray();
                }

                objSIPSWPBookReq.FromDate = dtPickerFromDate.Text.Trim().PadRight(20).ToCharArray();
                objSIPSWPBookReq.ToDate = dtPickerToDate.Text.Trim().PadRight(20).ToCharArray();
                objSIPSWPBookReq.Status = Convert.ToChar(cboStatus.SelectedValue);
                objSIPSWPBookReq.SipSwpInd = Convert.ToChar(cboType.SelectedValue);
                if (cboSource.Text == "EXCHANGE")
                {
                    objSIPSWPBookReq.Source = 'E';
                }
                else if (cboSource.Text == "DISTRIBUTION")
                {
                    objSIPSWPBookReq.Source = 'D';
                }
                objSIPSWPBookReq.AmcId = cboAmcName.SelectedValue.ToString().PadRight(30).ToCharArray();
                if (cboSource.Text == "EXCHANGE")
                {
                    objSIPSWPBookReq.Reserved1 = cboExch.Text.Trim().PadRight(12).ToCharArray();
                }
                else if (cboSource.Text == "DISTRIBUTION")
                {
                    objSIPSWPBookReq.Reserved1 = "".PadRight(12).ToCharArray();
                }
                // The transaction type goes out as a 5-character field: "P", "D" or "ALL", each
                // padded with spaces. Any text other than PHYSICAL or DEMAT is sent as ALL.
                if (cboTxnType.Text == "PHYSICAL")
                {
                    objSIPSWPBookReq.TxnType = "P".PadRight(5).ToCharArray();
                }
                else if (cboTxnType.Text == "DEMAT")
                {
                    objSIPSWPBookReq.TxnType = "D".PadRight(5).ToCharArray();
                }
                else
                {
                    objSIPSWPBookReq.TxnType = "ALL".PadRight(5).ToCharArray();
                }

                objSIPSWPBookReq = objSIPSWPBookReq.Twiddle();

                bySendData = clsBALCommon.RawSerialize(objSIPSWPBookReq);

            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.UI, "frmSIPSWPboolQuery", "SendSIPSWPBookReq", ex, string.Empty, clsConstantsEnums.EnumCriticality.Normal, clsConstantsEnums.EnumRespOutputColor.Red, string.Empty, clsConstantsEnums.EnumRequestType.UI);
            }
            return bySendData;
        }
        #endregion

        #region KeyDown and KeyPress

        /// <summary>
        /// Runs on every change to the client id, including each keystroke and programmatic
        /// assignment. It looks up the client type and, for "NR" clients, fills and shows the
        /// settlement-type combo; for others it hides it. The first line clears any earlier error.
        /// </summary>
        private void txtClientID_TextChanged(object sender, EventArgs e)
        {
            bool IsBSECodeBlocked = false;
            lblErrorMsg.Text = string.Empty;
            string lstrGetType = string.Empty;
            try
            {

                // The exchange source gets settlement types per exchange and order type. Every
                // other source uses the simpler lookup in the else branch.
                if (cboSource.Text == "EXCHANGE")
                {
                    lblErrorMsg.Text = string.Empty;
                    if (clsBALCommon.gobjclsLogin.UserType == clsBALCommon.gobjclsVariable.OPERATOR_SPEEDEX_USER)
                    {
                        lstrGetType = clsVariables.gstrOWSClientType;
                    }
                    else
                    {
                        // This overload also reports whether the client's BSE code is blocked.
                        // That flag is passed on to the settlement lookup below.
                        clsBALCommon.gobjclsFunction.GetClientType(txtClientID.Text.Trim(), out IsBSECodeBlocked, out lstrGetType);
                    }
                    if (lstrGetType == "NR")
                    {
                        string strClntSettType = string.Empty;
                        // For one specific exchange, GetNRISettlementType fills cboSetType by ref
                        // and returns a message, which is empty when it succeeds. With two or more
                        // types, "ALL" is added and selected: two types give three entries with
                        // ALL chosen. When the exchange is "ALL", the combo holds only "ALL".
                        if (cboExch.Text.Trim() != "ALL")
                        {
                            // cboType.SelectedValue is the type code (I, W or X on this path), and
                            // it must not be null here. If it is, the call throws and the
                            // exception is logged.
                            strClntSettType = clsBALCommon.gobjclsFunction.GetNRISettlementType(ref cboSetType,cboExch.Text.Trim(), cboType.SelectedValue.ToString(), Convert.ToChar('M'), Convert.ToChar('C'), txtClientID.Text.Trim(), IsBSECodeBlocked);
                            if (cboSetType.Items.Count > 1)
                            {
                                cboSetType.Items.Add("ALL");
                                cboSetType.Text = "ALL";
                            }
                        }
                        else
                        {
                            cboSetType.Items.Clear();
                            cboSetType.Items.Add("ALL");
                            cboSetType.SelectedIndex = 0;

                        }
                        // The combo is shown only when the lookup returned no message and left at
                        // least one entry. Otherwise the returned text (possibly empty) becomes
                        // the error and the combo is cleared and hidden, so btnGo_Click later
                        // stops an "NR" client with "No Settlement Type is Enabled".
                        if (strClntSettType == string.Empty && cboSetType.Items.Count > 0)
                        {
                            cboSetType.Visible = true;
                            lblSettlement.Visible = true;
                            cboSetType.Enabled = true;
                        }
                        else
                        {
                            lblErrorMsg.Text = "";
                            lblErrorMsg.Text = strClntSettType;
                            lblErrorMsg.Visible = true;
                            cboSetType.Items.Clear();
                            cboSetType.Visible = false;
                            lblSettlement.Visible = false;
                        }
                    }
                    else
                    {
                        cboSetType.Items.Clear();
                        cboSetType.Visible = false;
                        lblSettlement.Visible = false;
                    }

                }
                else
                {
                    // Other sources use the validation object's client-type lookup and a
                    // settlement filler that takes only the combo.
                    lstrGetType = clsBALCommon.gobjclsValidation.GetClientType(txtClientID.Text.Trim());
                    if (lstrGetType == "NR")
                    {
                        lblSettlement.Visible = true;
                        cboSetType.Visible = true;
                        clsBALCommon.gobjclsFunction.GetNRISettlemetType(ref cboSetType);
                    }
                    else
                    {
                        lblSettlement.Visible = false;
                        cboSetType.Visible = false;
                    }
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.UI, "frmSIPSWPboolQuery", "txtClientID_TextChanged", ex, string.Empty, clsConstantsEnums.EnumCriticality.Normal, clsConstantsEnums.EnumRespOutputColor.Red, string.Empty, clsConstantsEnums.EnumRequestType.UI);
            }
        }

        /// <summary>
        /// For 'T' users only, this replaces any open client list with a new one that is seeded
        /// with the typed id and tagged with this form as its caller.
        /// </summary>
        private void txtClientID_DoubleClick(object sender, EventArgs e)
        {
            lblErrorMsg.Text = string.Empty;

            if (clsBALCommon.gobjclsLogin.UserType == 'T')
            {
                try
                {
                    //If singleton form already exists, close it.
                    if (clsVariables.isClientListLoaded)
                    {
                        clsMain.gobjFrmMdi.gobjfrmClientListMF.Close();
                        clsMain.gobjFrmMdi.gobjfrmClientListMF = null;
                        clsVariables.isClientListLoaded = false;
                    }

                    if (clsMain.gobjFrmMdi.gobjfrmClientListMF != null)
                    {
                        clsMain.gobjFrmMdi.gobjfrmClientListMF.Close();
                        clsMain.gobjFrmMdi.gobjfrmClientListMF = null;
                    }
                    if (clsMain.gobjFrmMdi.gobjfrmClientListMF == null)
                    {
                        clsMain.gobjFrmMdi.gobjfrmClientListMF = new frmClientListMF();
                        clsMain.gobjFrmMdi.gobjfrmClientListMF.Owner = clsMain.gobjFrmMdi;
                        clsMain.gobjFrmMdi.gobjfrmClientListMF.ShowInTaskbar = false;
                        // The list form uses PropClientListLoadedFrom to tell which caller opened
                        // it.
                        clsMain.gobjFrmMdi.gobjfrmClientListMF.PropClientListLoadedFrom = Convert.ToInt16(clsConstantsEnums.EnumGetClientID.Index8MFOpenSIPSWP);
                        clsMain.gobjFrmMdi.gobjfrmClientListMF.PropClientID = txtClientID.Text.Trim();
                        clsMain.gobjFrmMdi.gobjfrmClientListMF.Show();
                        clsMain.gobjFrmMdi.gobjfrmClientListMF.txtClientName.Focus();

                        //Set singleton flag to true.
                        clsVariables.isClientListLoaded = true;
                    }
                }
                catch (Exception ex)
                {
                    clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.UI, "frmSIPSWPboolQuery", "txtClientID_DoubleClick", ex, string.Empty, clsConstantsEnums.EnumCriticality.Normal, clsConstantsEnums.EnumRespOutputColor.Red, string.Empty, clsConstantsEnums.EnumRequestType.UI);
                }
            }
        }

        /// <summary>
        /// Down or Shift+F7 opens the client list in the same way as a double-click. Every key
        /// press first replaces the MDI form's select list with a new, empty one.
        /// </summary>
        private void txtClientID_KeyDown(object sender, KeyEventArgs e)
        {
            lblErrorMsg.Text = string.Empty;
            try
            {
                clsMain.gobjFrmMdi.gobjfrmSelectList = new frmSelectList();
                clsMain.gobjFrmMdi.gobjfrmSelectList.Owner = clsMain.gobjFrmMdi;
                clsMain.gobjFrmMdi.gobjfrmSelectList.itmClear();

                if (e.KeyCode == Keys.Down)
                {
                    txtClientID_DoubleClick(sender, e);
                }
                else if (e.Shift && e.KeyCode == Keys.F7)
                {
                    txtClientID_DoubleClick(sender, e);
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.UI, "frmSIPSWPboolQuery", "txtClientID_KeyDown", ex, string.Empty, clsConstantsEnums.EnumCriticality.Normal, clsConstantsEnums.EnumRespOutputColor.Red, string.Empty, clsConstantsEnums.EnumRequestType.UI);
            }
        }

        /// <summary>
        /// Only letters, digits, '&amp;' and backspace (the '\b' inside the character class) get
        /// through. Every other key, space included, is marked handled and dropped.
        /// CharacterCasing.Upper then upper-cases the letters that pass.
        /// </summary>
        private void txtClientID_KeyPress(object sender, KeyPressEventArgs e)
        {
            lblErrorMsg.Text = string.Empty;

            if (Regex.IsMatch(e.KeyChar.ToString(), "[A-Za-z0-9&\b]"))
            {
                e.Handled = false;
            }
            else
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Rebuilds the exchange list for the chosen type. BSE is listed when BSE MF is enabled;
        /// NSE only when NSE MF is enabled and the type is SIP. With both listed, "ALL" is appended
        /// and selected: SIP gives BSE, NSE, ALL with ALL chosen, while SWP gives BSE alone.
        /// </summary>
        private void cboType_SelectedIndexChanged(object sender, EventArgs e)
        {
            lblErrorMsg.Text = string.Empty;
            cboExch.Items.Clear();

            // The master table supplies the candidate exchange ids in sorted order. Ids other than
            // BSE and NSE are never added.
            string strQuery = "select distinct EXM_EXCH_ID from EXCH_MASTER  order by EXM_EXCH_ID";
            DataTable dtTable = new DataTable();
            dtTable = clsBALCommon.gobjclsFunction.ExecuteReader(strQuery);

            if (dtTable != null && dtTable.Rows.Count > 0)
            {
                foreach (DataRow dt in dtTable.Rows)
                {
                    if (dt["EXM_EXCH_ID"].ToString() == "BSE" && clsVariables.gblnBSEMF == true)
                    {
                        cboExch.Items.Add(dt["EXM_EXCH_ID"].ToString());
                    }
                    else if (dt["EXM_EXCH_ID"].ToString() == "NSE" && clsVariables.gblnNSEMF == true && cboType.Text == "SIP")
                    {
                        cboExch.Items.Add(dt["EXM_EXCH_ID"].ToString());
                    }
                }
                if (cboExch.Items.Count > 0)
                {
                    // Setting the text changes the selection and raises
                    // cboExch_SelectedIndexChanged, which reloads the AMC list for that exchange.
                    cboExch.Text = cboExch.Items[0].ToString();
                }
            }

            if (cboExch.Items.Count > 1)
            {
                cboExch.Items.Add("ALL");
                cboExch.Text = "ALL";
            }
        }

        #endregion

        #region Focus
        /// <summary>
        /// These handlers only clear the error label, so a stale message disappears once the user
        /// touches a filter.
        /// </summary>
        private void lblDateFrom_Click(object sender, EventArgs e)
        {
            lblErrorMsg.Text = string.Empty;
        }
        private void lblType_Click(object sender, EventArgs e)
        {
            lblErrorMsg.Text = string.Empty;
        }

        private void dtPickerFromDate_ValueChanged(object sender, EventArgs e)
        {
            lblErrorMsg.Text = string.Empty;
        }

        private void lblStatus_Click(object sender, EventArgs e)
        {
            lblErrorMsg.Text = string.Empty;
        }

        private void lblDateTo_Click(object sender, EventArgs e)
        {
            lblErrorMsg.Text = string.Empty;
        }

        private void cboStatus_SelectedIndexChanged(object sender, EventArgs e)
        {
            lblErrorMsg.Text = string.Empty;
        }

        private void dtPickerToDate_ValueChanged(object sender, EventArgs e)
        {
            lblErrorMsg.Text = string.Empty;
        }

        private void cboAmcName_SelectedIndexChanged(object sender, EventArgs e)
        {
            lblErrorMsg.Text = string.Empty;
        }

        private void lblAmcName_Click(object sender, EventArgs e)
        {
            lblErrorMsg.Text = string.Empty;
        }

        private void lblSettlement_Click(object sender, EventArgs e)
        {
            lblErrorMsg.Text = string.Empty;
        }

        private void cboSetType_SelectedIndexChanged(object sender, EventArgs e)
        {
            lblErrorMsg.Text = string.Empty;
        }
        private void lblErrorMsg_Click(object sender, EventArgs e)
        {

        }

        #endregion
        #endregion

        #region Closing and Close
        /// <summary>
        /// Clears the loaded flag, detaches the socket handlers so later replies no longer reach
        /// this closed form, drops the MDI form's reference, and moves focus to whichever MF form
        /// SetFocusInMFForms returns, if any.
        /// </summary>
        private void frmSIPSWPQuery_FormClosed(object sender, FormClosedEventArgs e)
        {
            try
            {
                clsVariables.isSIPSWPQueryLoaded = false;
                UnSubscribeEvents();
                clsMain.gobjFrmMdi.gobjfrmSIPSWPQueryMF = null;
                Form frmSetFormFocus = null;
                frmSetFormFocus = clsBALCommon.gobjclsFunction.SetFocusInMFForms(this);

                if (frmSetFormFocus != null)
                {
                    frmSetFormFocus.Focus();
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.UI, "frmSIPSWPboolQuery", "frmSIPSWPQuery_FormClosed", ex, string.Empty, clsConstantsEnums.EnumCriticality.Normal, clsConstantsEnums.EnumRespOutputColor.Red, string.Empty, clsConstantsEnums.EnumRequestType.UI);
            }
        }

        /// <summary>
        /// Escape closes the form. Alt+F3 runs the same path as the Go button.
        /// </summary>
        private void frmSIPSWPQuery_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Escape)
                {
                    this.Close();
                }
                if (e.Alt && (e.KeyCode == Keys.F3))
                {
                    btnGo_Click(sender, e);
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.UI, "frmSIPSWPboolQuery", "frmSIPSWPQuery_KeyDown", ex, string.Empty, clsConstantsEnums.EnumCriticality.Normal, clsConstantsEnums.EnumRespOutputColor.Red, string.Empty, clsConstantsEnums.EnumRequestType.UI);
            }
        }

        /// <summary>
        /// Clears the loaded flag, then closes the form through the MDI form's reference rather
        /// than through this instance. Nothing is closed when that reference is null.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            try
            {
                clsVariables.isSIPSWPQueryLoaded = false;

                if (clsMain.gobjFrmMdi.gobjfrmSIPSWPQueryMF != null)
                {
                    clsMain.gobjFrmMdi.gobjfrmSIPSWPQueryMF.Close();
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.UI, "frmSIPSWPboolQuery", "btnCancel_Click", ex, string.Empty, clsConstantsEnums.EnumCriticality.Normal, clsConstantsEnums.EnumRespOutputColor.Red, string.Empty, clsConstantsEnums.EnumRequestType.UI);
            }
        }

        #endregion

        #region Subscribe and UnSubscribe Events
        /// <summary>
        /// Handles replies to the distribution request. The socket may raise the event on another
        /// thread, so the call is re-posted to the UI thread with BeginInvoke and that thread does
        /// the work. The header is read first so that replies from other segments, or with codes
        /// other than -9121, are ignored before the full struct is read from the same bytes.
        /// </summary>
        public void SIPSWPQueryResponse(byte[] data)
        {
            try
            {
                if (this.InvokeRequired)
                {
                    BeginInvoke(new SIPSWPQueryResponse1(SIPSWPQueryResponse), new object[] { data });
                    return;
                }

                // These new instances serve only to supply GetType() for RawDeserialize; their
                // values are replaced at once.
                INT_RESP_HEADER IntRespHeader = new INT_RESP_HEADER();
                SIP_MFD_REQUEST_BOOK_RESP BookResp = new SIP_MFD_REQUEST_BOOK_RESP();

                IntRespHeader = (INT_RESP_HEADER)clsVariables.RawDeserialize(data, 0, IntRespHeader.GetType());

                IntRespHeader = IntRespHeader.Twiddle();

                if (IntRespHeader.Segment != 'M')
                {
                    return;
                }
                else
                {
                    if (IntRespHeader.MsgCode != -9121)
                    {
                        return;
                    }
                    else
                    {
                        BookResp = (SIP_MFD_REQUEST_BOOK_RESP)clsVariables.RawDeserialize(data, 0, BookResp.GetType());
                        BookResp = BookResp.Twiddle();

                        // An error id or an empty result ends the exchange. If the query form is
                        // loaded, it shows "No Records Found", re-enables Go and resets the
                        // cursor. Otherwise, if the book form is loaded, that form gets its cursor
                        // reset and its query button re-enabled.
                        if (BookResp.IntRespHeader.ErrorId != 0 || BookResp.TotRecords == 0)
                        {
                            if (clsVariables.isSIPSWPQueryLoaded)
                            {
                                clsMain.gobjFrmMdi.gobjfrmSIPSWPQueryMF.lblErrorMsg.Visible = true;
                                clsMain.gobjFrmMdi.gobjfrmSIPSWPQueryMF.lblErrorMsg.Text = "No Records Found";
                                clsMain.gobjFrmMdi.gobjfrmSIPSWPQueryMF.btnGo.Enabled = true;
                                clsMain.gobjFrmMdi.gobjfrmSIPSWPQueryMF.Cursor = Cursors.Default;
                            }
                            else if (clsVariables.isSIPSWPbookLoaded)
                            {
                                clsMain.gobjFrmMdi.gobjfrmSIPSWPbookMF.Cursor = Cursors.Default;
                                clsMain.gobjFrmMdi.gobjfrmSIPSWPbookMF.btnSIPSWPQuery.Enabled = true;

                            }
                            return;
                        }

                        // This check always holds once the branch above has returned, so every
                        // reply that reaches this point adds its rows to the shared table.
                        if (BookResp.IntRespHeader.ErrorId == 0 && BookResp.TotRecords != 0)
                        {
                            clsBALCommon.gobjclsFunction.fillTableSIPSWPbook(BookResp);
                        }

                        // Only a message marked 'T' makes the MDI form show the book for ClientID
                        // and closes the query form. Replies with any other MsgType only add rows.
                        if (BookResp.MsgType == 'T')
                        {
                            clsMain.gobjFrmMdi.SIPSWPQueryResponse(ClientID);
                            if (clsMain.gobjFrmMdi.gobjfrmSIPSWPQueryMF != null)
                            {
                                clsMain.gobjFrmMdi.gobjfrmSIPSWPQueryMF.Close();
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.UI, "frmSIPSWPboolQuery", "SIPSWPQueryResponse", ex, string.Empty, clsConstantsEnums.EnumCriticality.Normal, clsConstantsEnums.EnumRespOutputColor.Red, string.Empty, clsConstantsEnums.EnumRequestType.UI);
            }
        }

        /// <summary>
        /// The exchange-source counterpart of SIPSWPQueryResponse. It accepts code -9129, reads the
        /// larger response struct and fills the MF book table. On 'T' it notifies the MDI form but
        /// leaves the query form open.
        /// </summary>
        public void MFESIPSWPQueryResponse(byte[] data)
        {
            try
            {
                if (this.InvokeRequired)
                {
                    BeginInvoke(new SIPSWPQueryResponse1(MFESIPSWPQueryResponse), new object[] { data });
                    return;
                }

                INT_RESP_HEADER IntRespHeader = new INT_RESP_HEADER();
                SIP_MFD_REQUEST_BOOK_RESP_NEW BookResp = new SIP_MFD_REQUEST_BOOK_RESP_NEW();

                IntRespHeader = (INT_RESP_HEADER)clsVariables.RawDeserialize(data, 0, IntRespHeader.GetType());

                IntRespHeader = IntRespHeader.Twiddle();

                if (IntRespHeader.Segment != 'M')
                {
                    return;
                }
                else
                {
                    if (IntRespHeader.MsgCode != -9129)
                    {
                        return;
                    }
                    else
                    {
                        BookResp = (SIP_MFD_REQUEST_BOOK_RESP_NEW)clsVariables.RawDeserialize(data, 0, BookResp.GetType());
                        BookResp = BookResp.Twiddle();

                        if (BookResp.IntRespHeader.ErrorId != 0 || BookResp.TotRecords == 0)
                        {
                            if (clsVariables.isSIPSWPQueryLoaded)
                            {
                                clsMain.gobjFrmMdi.gobjfrmSIPSWPQueryMF.lblErrorMsg.Visible = true;
                                clsMain.gobjFrmMdi.gobjfrmSIPSWPQueryMF.lblErrorMsg.Text = "No Records Found";
                                clsMain.gobjFrmMdi.gobjfrmSIPSWPQueryMF.btnGo.Enabled = true;
                                clsMain.gobjFrmMdi.gobjfrmSIPSWPQueryMF.Cursor = Cursors.Default;
                            }
                            else if (clsVariables.isSIPSWPbookLoaded)
                            {
                                clsMain.gobjFrmMdi.gobjfrmSIPSWPbookMF.Cursor = Cursors.Default;
                                clsMain.gobjFrmMdi.gobjfrmSIPSWPbookMF.btnSIPSWPQuery.Enabled = true;

                            }
                            return;
                        }

                        if (BookResp.IntRespHeader.ErrorId == 0 && BookResp.TotRecords != 0)
                        {
                            clsBALCommon.gobjclsFunction.fillTableMFSIPSWPbook(BookResp);
                        }

                        if (BookResp.MsgType == 'T')
                        {
                            clsMain.gobjFrmMdi.SIPSWPQueryResponse(ClientID);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.UI, "frmSIPSWPboolQuery", "MFESIPSWPQueryResponse", ex, string.Empty, clsConstantsEnums.EnumCriticality.Normal, clsConstantsEnums.EnumRespOutputColor.Red, string.Empty, clsConstantsEnums.EnumRequestType.UI);
            }
        }

        /// <summary>
        /// Called once from the Load handler. Both events use the same delegate type and feed the
        /// two response handlers in this class.
        /// </summary>
        private void SubscribeEvents()
        {
            try
            {
                if (mobjMatrixSock != null)
                {
                    mobjMatrixSock.OnSIPSWPQueryResponse += new clsSocketLayer.DataReceivedEventHandler(SIPSWPQueryResponse);
                    mobjMatrixSock.OnSIPSWPQueryResponseMFE += new clsSocketLayer.DataReceivedEventHandler(MFESIPSWPQueryResponse);
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.UI, "frmSIPSWPbook", "SubscribeEvents", ex, string.Empty, clsConstantsEnums.EnumCriticality.Normal, clsConstantsEnums.EnumRespOutputColor.Red, string.Empty, clsConstantsEnums.EnumRequestType.UI);
            }
        }

        /// <summary>
        /// Removing a new delegate instance works because delegate equality compares the target and
        /// the method, so this detaches the instances added in SubscribeEvents.
        /// </summary>
        private void UnSubscribeEvents()
        {
            try
            {
                if (mobjMatrixSock != null)
                {
                    mobjMatrixSock.OnSIPSWPQueryResponse -= new clsSocketLayer.DataReceivedEventHandler(SIPSWPQueryResponse);
                    mobjMatrixSock.OnSIPSWPQueryResponseMFE -= new clsSocketLayer.DataReceivedEventHandler(MFESIPSWPQueryResponse);
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.UI, "frmSIPSWPbook", "UnSubscribeEvents", ex, string.Empty, clsConstantsEnums.EnumCriticality.Normal, clsConstantsEnums.EnumRespOutputColor.Red, string.Empty, clsConstantsEnums.EnumRequestType.UI);
            }
        }

        #endregion

        /// <summary>
        /// Adjusts the layout and lists for the chosen source. Distribution hides the exchange
        /// controls, widens the source combo to the type label (158 - 28 = 130), and loads all
        /// AMCs. Exchange shows them, narrows the combo to the exchange label (77 - 30 = 47), and
        /// rebuilds the exchange list.
        /// </summary>
        private void cboSource_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (cboSource.Text == "DISTRIBUTION")
                {
                      lblExchange.Visible = false;
                      cboExch.Visible = false;
                      if (cboSource.Text == "DISTRIBUTION")
                      {

                          cboSource.Width = lblType.Left - 28;

                      }
                      else
                      {
                          cboSource.Width = lblExchange.Left - 30;
                      }
                      InitializeSIPSWPCombo(false);
                      cboAmcName.DataSource = null;
                      // The member names are set while DataSource is null, so the new binding uses
                      // AMC_Name for display and AMC_ID for SelectedValue from the start. "ALL" is
                      // then selected by its display text.
                      cboAmcName.DisplayMember = "AMC_Name";
                      cboAmcName.ValueMember = "AMC_ID";
                      cboAmcName.DataSource = clsBALCommon.gobjclsFunction.SetAmcIdFromAmcName();
                      cboAmcName.Text = "ALL";
     }
                else
                {
                    lblExchange.Visible = true;
                    cboExch.Visible = true;

                    if (cboSource.Text == "DISTRIBUTION")
                    {

                        cboSource.Width = lblType.Left - 28;

                    }
                    else
                    {
                        cboSource.Width = lblExchange.Left - 30;
                    }

                    InitializeSIPSWPCombo(true);
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.UI, "frmSIPSWPboolQuery", "cboSource_SelectedIndexChanged", ex, string.Empty, clsConstantsEnums.EnumCriticality.Normal, clsConstantsEnums.EnumRespOutputColor.Red, string.Empty, clsConstantsEnums.EnumRequestType.UI);
            }
        }

        /// <summary>
        /// Adds EXCHANGE only when the user has MF privileges: the client flags for operators, the
        /// global enable flags for 'T' users. Other user types get no item. Setting the text
        /// selects EXCHANGE only when that item was added, and only then does the source cascade
        /// run.
        /// </summary>
        private void InitializeSourceCombo()
        {
            try
            {
                cboSource.Items.Clear();
                if (clsBALCommon.gobjclsLogin.UserType == clsBALCommon.gobjclsVariable.OPERATOR_SPEEDEX_USER)
                {
                    if (clsVariables.gstrMFNseClientPriv == "Y" || clsVariables.gstrMFBseClientPriv == "Y")
                    {
                        cboSource.Items.Add("EXCHANGE");
                    }
                }
                else if (clsBALCommon.gobjclsLogin.UserType == 'T')
                {
                    if (clsVariables.gblnNSEMF || clsVariables.gblnBSEMF)
                    {
                        cboSource.Items.Add("EXCHANGE");
                    }
                }
                cboSource.Text = "EXCHANGE";
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.UI, "frmSIPSWPboolQuery", "InitializeSourceCombo", ex, string.Empty, clsConstantsEnums.EnumCriticality.Normal, clsConstantsEnums.EnumRespOutputColor.Red, string.Empty, clsConstantsEnums.EnumRequestType.UI);
            }
        }

        /// <summary>
        /// Selecting index 0 (DEMAT) raises cboTxnType_SelectedIndexChanged, so the shared
        /// demat/physical value is set to "D" when the form loads.
        /// </summary>
        private void InitializeTxnType()
        {
            try
            {
                cboTxnType.Items.Clear();
                cboTxnType.Items.Add("DEMAT");
                cboTxnType.Items.Add("PHYSICAL");
                cboTxnType.Items.Add("ALL");
                cboTxnType.SelectedIndex = 0;
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.UI, "frmSIPSWPboolQuery", "InitializeTxnMode", ex, string.Empty, clsConstantsEnums.EnumCriticality.Normal, clsConstantsEnums.EnumRespOutputColor.Red, string.Empty, clsConstantsEnums.EnumRequestType.UI);
            }
        }

        /// <summary>
        /// Copies the source from column 0 and the AMC name from column 2 of the given row on the
        /// spread's active sheet. The source is set first so that any cascade it triggers has
        /// rebuilt the AMC list before the AMC name is chosen.
        /// </summary>
        public void PopulateFromMKTWatch(FarPoint.Win.Spread.FpSpread spr, int Row)
        {
            try
            {
                cboSource.Text = spr.ActiveSheet.Cells[Row, 0].Text.ToString().Trim(); //SOURCE
                cboAmcName.Text = spr.ActiveSheet.Cells[Row, 2].Text.ToString().Trim();//AMC
            }
            
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.UI, "frmSIPSWPboolQuery", "PopulateFromMKTWatch", ex, string.Empty, clsConstantsEnums.EnumCriticality.Normal, clsConstantsEnums.EnumRespOutputColor.Red, string.Empty, clsConstantsEnums.EnumRequestType.UI);
            }

        }

        /// <summary>
        /// Fills the exchange list with the same rules as cboType_SelectedIndexChanged, but then
        /// selects index 0. With BSE and NSE listed, "ALL" is appended and chosen, and the last
        /// step moves the selection back to BSE, the first entry.
        /// </summary>
        private void InitializeExchCombo()
        {
            try
            {
                cboExch.Items.Clear();
                string strQuery = "select distinct EXM_EXCH_ID from EXCH_MASTER  order by EXM_EXCH_ID";
                DataTable dtTable = new DataTable();
                dtTable = clsBALCommon.gobjclsFunction.ExecuteReader(strQuery);

                if (dtTable != null && dtTable.Rows.Count > 0)
                {
                    foreach (DataRow dt in dtTable.Rows)
                    {
                        if (dt["EXM_EXCH_ID"].ToString() == "BSE" && clsVariables.gblnBSEMF == true)
                        {
                            cboExch.Items.Add(dt["EXM_EXCH_ID"].ToString());
                        }
                        else if (dt["EXM_EXCH_ID"].ToString() == "NSE" && clsVariables.gblnNSEMF == true && cboType.Text == "SIP")
                        {
                            cboExch.Items.Add(dt["EXM_EXCH_ID"].ToString());
                        }
                    }
                }
                if (cboExch.Items.Count > 1)
                {
                    cboExch.Items.Add("ALL");
                    cboExch.Text = "ALL";
                }
                if (cboExch.Items.Count > 0)
                {
                    cboExch.SelectedIndex = 0;
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.UI, "frmSIPSWPboolQuery", "InitializeExchCombo", ex, string.Empty, clsConstantsEnums.EnumCriticality.Normal, clsConstantsEnums.EnumRespOutputColor.Red, string.Empty, clsConstantsEnums.EnumRequestType.UI);
            }
        }

        /// <summary>
        /// Reloads the AMC list filtered by the selected exchange text, "ALL" included, and selects
        /// "ALL". Empty text leaves the list as it was.
        /// </summary>
        private void cboExch_SelectedIndexChanged(object sender, EventArgs e)
        {

            try
            {
                if (cboExch.Text.Trim() != "")
                {
                    cboAmcName.DataSource = null;
                    cboAmcName.DisplayMember = "AMC_Name";
                    cboAmcName.ValueMember = "AMC_ID";
                    cboAmcName.DataSource = clsBALCommon.gobjclsFunction.SetAmcIdFromAmcName(cboExch.Text.Trim());
                    cboAmcName.Text = "ALL";
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.UI, "frmSIPSWPboolQuery", "InitializeExchCombo", ex, string.Empty, clsConstantsEnums.EnumCriticality.Normal, clsConstantsEnums.EnumRespOutputColor.Red, string.Empty, clsConstantsEnums.EnumRequestType.UI);
            }
               
        }

        /// <summary>
        /// Records the transaction type in a shared global as "P", "D" or "ALL". The request itself
        /// takes its TxnType from the combo text inside SendMFESIPSWPBookReq.
        /// </summary>
        private void cboTxnType_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (cboTxnType.Text == "PHYSICAL")
                {
                    clsBALCommon.gobjclsVariable.gbMfDematPhysical = "P";
                }
                else if (cboTxnType.Text == "DEMAT")
                {
                    clsBALCommon.gobjclsVariable.gbMfDematPhysical = "D";
                }
                else
                {
                    clsBALCommon.gobjclsVariable.gbMfDematPhysical = "ALL";
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.UI, "frmSIPSWPboolQuery", "cboTxnMode_SelectedIndexChanged", ex, string.Empty, clsConstantsEnums.EnumCriticality.Normal, clsConstantsEnums.EnumRespOutputColor.Red, string.Empty, clsConstantsEnums.EnumRequestType.UI);
            }
        }

       
    }
}
