/*
 * Lets a user filter STP orders by source, exchange, client, order status, online/off-market mode
 * and transaction type. It sends one fixed-width INT_MFD_QRY_REQ over the ORS connection and shows
 * the reply in the STP order book form. On Load the combos are filled, the form registers in the
 * shared MF form collections, sets clsVariables.isSTPOrderQueryLoaded and subscribes to the
 * socket's OnMFESTPOrderQueryReceived event; FormClosed undoes the flag and the subscription.
 * btnOk_Click validates the filters, empties the shared clsVariables.tableExchangeSTP and calls
 * SendMFESTPOrderQueryRequest, which disables Ok and Cancel while the reply is pending. The reply
 * handler runs on the UI thread, keeps only segment 'M' replies with code -9215, fills
 * tableExchangeSTP, then opens the order book or rebinds its grid.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using FarPoint.Win.Spread.CellType;
using RaldeVia.MiraVex;
using RaldeVia.BRAVERELComponentLayer.InteractiveLib;
using InteractiveStructure = RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure;

namespace EvtaNo.BNCSUI
{
    /// <summary>
    /// Query window for STP orders. It builds an INT_MFD_QRY_REQ from the filters, sends it through
    /// SendDataToOrs, and on reply refreshes the order book grid from tableExchangeSTP.
    /// </summary>
    public class frmSTPOrderQuery : System.Windows.Forms.Form
    {
        /// <summary>
        /// Reads or sets the Mode combo's text, which SendMFESTPOrderQueryRequest maps to
        /// OnOffMode. Because the combo is a DropDownList, only "Online" or "OffMarket", the two
        /// items PopulateStatus adds, name a real selection.
        /// </summary>
        public string OffOnLumpOrderStat
        {
            get
            {
                return this.cboStatMode.Text;
            }
            set
            {
                this.cboStatMode.Text = value;
            }
        }

        #region Local Variable Declaration

        /// <summary>
        /// Socket whose OnMFESTPOrderQueryReceived event delivers query replies. When it is null,
        /// SubscribeEvents attaches nothing, so no reply ever reaches this form.
        /// </summary>
        private clsSocketLayer mobjOrsSocket;

        #endregion

        /// <summary>
        /// Does not call InitializeComponent, so every control field stays null and no socket is
        /// set; the constructor taking a clsSocketLayer is the one that builds a usable form.
        /// </summary>
        public frmSTPOrderQuery()
        {
        }
        /// <summary>
        /// Online status filter: display label mapped to the one-letter code sent as ReqOrdStatus,
        /// with "%" for ALL. PopulateStatus fills it with Dictionary.Add, which throws on a key
        /// that is already present, so a second fill would end in that method's catch.
        /// </summary>
        private Dictionary<string, string> OrderStatus = new Dictionary<string, string>();
        /// <summary>
        /// Off-market status filter, bound instead of OrderStatus when an OPERATOR_SPEEDEX_USER
        /// picks OffMarket. The code "C" is labelled "Confirmation Pending" here but "Ordered" in
        /// the online map.
        /// </summary>
        private Dictionary<string, string> OrderStatusOffMkt = new Dictionary<string, string>();
        public string ExchfrmPendingOrders = string.Empty;

        #region Constructor
        /// <summary>
        /// This is the constructor with ORS Socket object as a parameter
        /// </summary>
        /// <param name="mobjClsSocket">Object to Ors Socket where all the messages received are validated</param>
        public frmSTPOrderQuery(clsSocketLayer mobjClsSocket)
        {
            // An exception while building the controls is logged and swallowed, so the constructor
            // still returns a form object.
            try
            {
                InitializeComponent();
                // SubscribeEvents and UnSubscribeEvents both use this field, so they must see the
                // same instance for the -= to remove what += added.
                mobjOrsSocket = mobjClsSocket;
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(
                    clsConstantsEnums.EnumLogFOR.UILog,
                    "frmSTPOrderQuery",
                    "Parameterized Constructor",
                    ex, string.Empty,
                    clsConstantsEnums.EnumCriticality.CRITICAL,
                    clsConstantsEnums.EnumRespOutputColor.Black,
                    "According to the user",
                    clsConstantsEnums.EnumRequestType.UI);
            }

        }
        #endregion

        #region Form Load
        /// <summary>
        /// This method is called when the form is loaded
        /// This will populate UI with the default settings
        /// </summary>
        /// <param name="sender">Object to frmSTPOrderQuery</param>
        /// <param name="e">parameter describing the event</param>
        private void frmSTPOrderQuery_Load(object sender, EventArgs e)
        {
            try
            {
                // Registration is keyed by the form's Name, fixed at "frmSTPOrderQuery" in
                // InitializeComponent. A second instance is therefore neither added to dictMFForms
                // nor pushed onto mfFormStack again.
                if (!clsVariables.dictMFForms.ContainsKey(this.Name))
                {
                    clsVariables.dictMFForms.Add(this.Name, this);
                    clsVariables.mfFormStack.Push(this);
                }
                // The combos are filled first. Inside PopulateData, PopulateStatus also raises
                // cboStatMode_SelectedIndexChanged, which binds the status list for
                // OPERATOR_SPEEDEX_USER logins.
                this.PopulateData();
                Form frm = this;
                // GetFormSettings takes its form by ref, so the form is passed through a local
                // Form variable rather than this.
                clsUICommon.GetFormSettings(ref frm, clsConstantsEnums.EnumFormWindowType.NCTRLWINDOW);
                SettingsManager.SetFormPosition(this, 0);
                // The loaded flag is set before subscribing, so any reply handled afterwards puts
                // its "No records found" text on this form rather than on the order book.
                clsVariables.isSTPOrderQueryLoaded = true;
                this.SubscribeEvents();
                this.txtClient.Focus();
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(
                    clsConstantsEnums.EnumLogFOR.UILog,
                    "frmSTPOrderQuery",
                    "frmSTPOrderQuery_Load",
                    ex, string.Empty,
                    clsConstantsEnums.EnumCriticality.CRITICAL,
                    clsConstantsEnums.EnumRespOutputColor.Black,
                    "According to the user",
                    clsConstantsEnums.EnumRequestType.UI);
            }
        }
        #endregion

        #region Populate Data
        /// <summary>
        /// This method is called for populating the UI with the default settings
        /// </summary>
        private void PopulateData()
        {
            try
            {
                // Order matters: InitialSettings may fill txtClient before the exchange list
                // exists, and PopulateStatus must run before cboStatus can hold the values
                // SendMFESTPOrderQueryRequest reads.
                this.InitialSettings();
                this.PopulateSource();
                this.PopulateExchange();
                this.PopulateStatus();
                this.InitializeTxnType();
            }
            catch (System.Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(
                    clsConstantsEnums.EnumLogFOR.UILog,
                    "frmSTPOrderQuery",
                    "PopulateData",
                    ex, string.Empty,
                    clsConstantsEnums.EnumCriticality.CRITICAL,
                    clsConstantsEnums.EnumRespOutputColor.Black,
                    "According to the user",
                    clsConstantsEnums.EnumRequestType.UI);
            }
        }
        /// <summary>
        /// This method is called for populating UI with default settings
        /// </summary>
        private void InitialSettings()
        {
            try
            {
                this.lblErrorMessage.Text = string.Empty;

                // An OPERATOR_SPEEDEX_USER is locked to the session's client id gstrClientId with
                // the box disabled; every other login types or picks a client.
                if (clsBALCommon.gobjclsLogin.UserType == clsBALCommon.gobjclsVariable.OPERATOR_SPEEDEX_USER)
                {
                    // Assigning Text raises txtClient_TextChanged, so GetClientType runs for this
                    // id during load.
                    this.txtClient.Text = clsVariables.gstrClientId;
                    this.txtClient.Enabled = false;
                }
                else
                {
                    this.txtClient.Enabled = true;
                }
                // Thirty characters is the typing limit. SendMFESTPOrderQueryRequest pads the id
                // to 12 with PadRight, which never shortens a longer string.
                this.txtClient.MaxLength = 30;
            }
            catch (System.Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(
                    clsConstantsEnums.EnumLogFOR.UILog,
                    "frmSTPOrderQuery",
                    "InitialSettings",
                    ex, string.Empty,
                    clsConstantsEnums.EnumCriticality.BLANK,
                    clsConstantsEnums.EnumRespOutputColor.Black,
                    string.Empty,
                    clsConstantsEnums.EnumRequestType.UI);
            }
        }

        /// <summary>
        /// This method is called for populating the source combo box
        /// </summary>
        private void PopulateSource()
        {
            try
            {
                this.cboSource.Items.Clear();
                // "EXCHANGE" is added only when the login has an MF privilege. For
                // OPERATOR_SPEEDEX_USER the per-client NSE or BSE flag must be "Y"; for other
                // logins the gblnNSEMF or gblnBSEMF session flag must be true.
                if (clsBALCommon.gobjclsLogin.UserType == clsBALCommon.gobjclsVariable.OPERATOR_SPEEDEX_USER)
                {
                    if (clsVariables.gstrMFNseClientPriv == "Y" || clsVariables.gstrMFBseClientPriv == "Y")
                    {
                        this.cboSource.Items.Add("EXCHANGE");
                    }
                }
                else if (clsVariables.gblnNSEMF == true || clsVariables.gblnBSEMF == true)
                {
                    this.cboSource.Items.Add("EXCHANGE");
                }
                // Selects the only item the list can hold. When neither privilege test added it,
                // the list is empty and there is no item for this text to select.
                this.cboSource.Text = "EXCHANGE";
            }
            catch (System.Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(
                    clsConstantsEnums.EnumLogFOR.UILog,
                    "frmSTPOrderQuery",
                    "PopulateSource",
                    ex, string.Empty,
                    clsConstantsEnums.EnumCriticality.CRITICAL,
                    clsConstantsEnums.EnumRespOutputColor.Black,
                    "According to the user",
                    clsConstantsEnums.EnumRequestType.UI);
            }
        }

        /// <summary>
        /// This method is called for populating the exchange combo box
        /// </summary>
        private void PopulateExchange()
        {
            try
            {
                this.cmbExcgId.Items.Clear();
                DataTable dtExchange;
                // Exchange ids come from EXCH_MASTER in ascending order. A null result leaves the
                // combo empty, which btnOk_Click reports as "Invalid Exchange" while the source is
                // EXCHANGE.
                string strSql = "select distinct EXM_EXCH_ID from EXCH_MASTER order by EXM_EXCH_ID";
                dtExchange = clsBALCommon.gobjclsFunction.CommonDatabaseQueryMasters(strSql);
                if (dtExchange != null)
                {
                    foreach (DataRow drow in dtExchange.Rows)
                    {
                        // Each id is kept only when its MF flag is on. NSE also needs
                        // gstrOrganisation to equal one of the two listed values, and any other id
                        // is skipped.
                        if (drow["EXM_EXCH_ID"].ToString() == "BSE" && clsVariables.gblnBSEMF == true)
                        {
                            cmbExcgId.Items.Add(drow["EXM_EXCH_ID"].ToString());
                        }
                        else if (drow["EXM_EXCH_ID"].ToString() == "NSE" && clsVariables.gblnNSEMF == true)
                        {
                            if (clsVariables.gstrOrganisation == "LANNELIA" || clsVariables.gstrOrganisation == "FENSANOR")
                            {
                                cmbExcgId.Items.Add(drow["EXM_EXCH_ID"].ToString());
                            }
                        }
                    }
                    // "ALL" depends only on both session flags, so it can be offered even when the
                    // organisation test left NSE out. SendMFESTPOrderQueryRequest turns it into
                    // the "%" wildcard.
                    if (clsVariables.gblnBSEMF == true && clsVariables.gblnNSEMF == true)
                    {
                        cmbExcgId.Items.Add("ALL");
                    }
                    // Whenever BSE is in the list it is selected and the combo is locked, so a
                    // user with both exchanges cannot switch away from BSE. If only NSE was added,
                    // nothing is preselected.
                    if (cmbExcgId.Items.Contains("BSE"))
                    {
                        this.cmbExcgId.Text = "BSE";
                        this.cmbExcgId.Enabled = false;
                    }
                }
            }
            catch (System.Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(
                    clsConstantsEnums.EnumLogFOR.UILog,
                    "frmSwitchOrderQuery",
                    "PopulateExchange",
                    ex, string.Empty,
                    clsConstantsEnums.EnumCriticality.CRITICAL,
                    clsConstantsEnums.EnumRespOutputColor.Black,
                    "According to the user",
                    clsConstantsEnums.EnumRequestType.UI);
            }
        }
        /// <summary>
        /// This method is called for populating the status combo box
        /// </summary>
        private void PopulateStatus()
        {
            try
            {
                cboStatus.Items.Clear();

                // Codes sent as ReqOrdStatus: ALL maps to "%" and each other label to a single
                // letter. SendMFESTPOrderQueryRequest turns that one-character string into a char
                // with Convert.ToChar.
                OrderStatus.Add("ALL", "%");
                OrderStatus.Add("Transit", "E");
                OrderStatus.Add("Ordered", "C");
                OrderStatus.Add("Cancelled", "D");
                OrderStatus.Add("Rejected", "R");

                OrderStatusOffMkt.Add("ALL", "%");
                OrderStatusOffMkt.Add("Transit", "E");
                OrderStatusOffMkt.Add("Confirmation Pending", "C");
                OrderStatusOffMkt.Add("Sent To Exchange", "S");
                OrderStatusOffMkt.Add("Cancelled", "D");
                OrderStatusOffMkt.Add("Rejected", "R");
                OrderStatusOffMkt.Add("Queued", "P");

                //CR53104 Start
                cboStatMode.Items.Clear();
                cboStatMode.Items.Add("Online");
                cboStatMode.Items.Add("OffMarket");
                // Moving SelectedIndex from -1 to 0 raises cboStatMode_SelectedIndexChanged, which
                // is wired in InitializeComponent. OPERATOR_SPEEDEX_USER logins therefore get the
                // online status list bound here, before the check below.
                cboStatMode.SelectedIndex = 0;
                //CR53104 End
                if (clsBALCommon.gobjclsLogin.UserType == 'T')
                {
                    // Binding the dictionary makes each item a KeyValuePair. DisplayMember "Key"
                    // shows the label, ValueMember "Value" makes SelectedValue the code, and
                    // setting Text to "ALL" selects the "%" entry.
                    this.cboStatus.DataSource = new BindingSource(OrderStatus, null);
                    this.cboStatus.DisplayMember = "Key";
                    this.cboStatus.ValueMember = "Value";
                    this.cboStatus.Text = "ALL";
                }
            }
            catch (System.Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(
                    clsConstantsEnums.EnumLogFOR.UILog,
                    "frmSTPOrderQuery",
                    "PopulateStatus",
                    ex, string.Empty,
                    clsConstantsEnums.EnumCriticality.CRITICAL,
                    clsConstantsEnums.EnumRespOutputColor.Black,
                    "According to the user",
                    clsConstantsEnums.EnumRequestType.UI);
            }
        }

        /// <summary>
        /// This method is called for populating the TxnType combo box
        /// </summary>
        private void InitializeTxnType()
        {
            try
            {
                // The three entries become TxnType "D", "P" and "ALL" in
                // SendMFESTPOrderQueryRequest; index 0 makes DEMAT the default.
                this.cboTxnType.Items.Clear();
                this.cboTxnType.Items.Add("DEMAT");
                this.cboTxnType.Items.Add("PHYSICAL");
                this.cboTxnType.Items.Add("ALL");
                this.cboTxnType.SelectedIndex = 0;
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(
                   clsConstantsEnums.EnumLogFOR.UILog,
                   "frmSTPOrderQuery",
                   "InitializeTxnType",
                   ex, string.Empty,
                   clsConstantsEnums.EnumCriticality.BLANK,
                   clsConstantsEnums.EnumRespOutputColor.Black,
                   string.Empty,
                   clsConstantsEnums.EnumRequestType.UI);
            }
        }
        #endregion

        #region Selected Index Changed

        /// <summary>
        /// Method Invoked when the source is changed
        /// </summary>
        /// <param name="sender">Object to cboSource</param>
        /// <param name="e">Parameter describing the event</param>
        private void cboSource_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Each filter handler only clears the error label, so a stale message disappears
                // once the user changes a filter.
                lblErrorMessage.Text = string.Empty;
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(
                   clsConstantsEnums.EnumLogFOR.UILog,
                   "frmSTPOrderQuery",
                   "cboSource_SelectedIndexChanged",
                   ex, string.Empty,
                   clsConstantsEnums.EnumCriticality.CRITICAL,
                   clsConstantsEnums.EnumRespOutputColor.Black,
                   "According to the user",
                   clsConstantsEnums.EnumRequestType.UI);
            }
        }

        /// <summary>
        /// This method is called when the exchange is changed
        /// </summary>
        /// <param name="sender">Object to cmbExcgId</param>
        /// <param name="e">parameter describing the event</param>
        private void cmbExcgId_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                lblErrorMessage.Text = string.Empty;
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(
                  clsConstantsEnums.EnumLogFOR.UILog,
                  "frmSTPOrderQuery",
                  "cmbExcgId_SelectedIndexChanged",
                  ex, string.Empty,
                  clsConstantsEnums.EnumCriticality.CRITICAL,
                  clsConstantsEnums.EnumRespOutputColor.Black,
                  "According to the user",
                  clsConstantsEnums.EnumRequestType.UI);
            }
        }

        //CR53104 Start
        /// <summary>
        /// This method is called for cboStatMode change index
        /// </summary>
        /// <param name="sender">Object to cboStatMode</param>
        /// <param name="e">parameter describing the event</param>
        private void cboStatMode_SelectedIndexChanged(object sender, EventArgs e)
        {
            lblErrorMessage.Text = string.Empty;
            try
            {
                // Only OPERATOR_SPEEDEX_USER logins swap status lists with the mode. The choice is
                // also published through the shared gbMfOnlineLumpsumOrders flag: false for
                // OffMarket, true otherwise.
                if (clsBALCommon.gobjclsLogin.UserType == clsBALCommon.gobjclsVariable.OPERATOR_SPEEDEX_USER)
                {
                    if (cboStatMode.Text == "OffMarket")
                    {
                        // A new BindingSource over the other dictionary replaces every item, so
                        // the earlier status choice is lost and "ALL" is reselected below.
                        cboStatus.DataSource = new BindingSource(OrderStatusOffMkt, null);
                        clsBALCommon.gobjclsVariable.gbMfOnlineLumpsumOrders = false;
                    }
                    else
                    {
                        cboStatus.DataSource = new BindingSource(OrderStatus, null);
                        clsBALCommon.gobjclsVariable.gbMfOnlineLumpsumOrders = true;
                    }
                    // The display and value members are reapplied after each rebinding so that
                    // SelectedValue stays the one-letter code. The test is on cboStatMode's items,
                    // not cboStatus's.
                    if (cboStatMode.Items.Count > 0)
                    {
                        cboStatus.DisplayMember = "Key";
                        cboStatus.ValueMember = "Value";
                        cboStatus.Text = "ALL";
                    }
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(
                  clsConstantsEnums.EnumLogFOR.UILog,
                  "frmSTPOrderQuery",
                  "cboStatMode_SelectedIndexChanged",
                  ex, string.Empty,
                  clsConstantsEnums.EnumCriticality.BLANK,
                  clsConstantsEnums.EnumRespOutputColor.Black,
                  string.Empty,
                  clsConstantsEnums.EnumRequestType.UI);
            }
        }
        //CR53104 End

        /// <summary>
        /// This method is called for change event occurs for order status combo
        /// </summary>
        /// <param name="sender">Object to cboStatus</param>
        /// <param name="e">parameter describing the event</param>
        private void cboStatus_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                lblErrorMessage.Text = string.Empty;
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(
                  clsConstantsEnums.EnumLogFOR.UILog,
                  "frmSTPOrderQuery",
                  "cboStatus_SelectedIndexChanged",
                  ex, string.Empty,
                  clsConstantsEnums.EnumCriticality.CRITICAL,
                  clsConstantsEnums.EnumRespOutputColor.Black,
                  "According to the user",
                  clsConstantsEnums.EnumRequestType.UI); 
            }
        }
        #endregion

        #region Ok and CANCEL Button
        /// <summary>
        /// This method is called for validating ok button
        /// </summary>
        /// <param name="sender">Object  to btnOk</param>
        /// <param name="e">parameter describing the event </param>
        private void btnOk_Click(object sender, EventArgs e)
        {
            try
            {
                // Validation runs top to bottom and stops at the first failure. lblErrorMessage
                // starts hidden, so each failure must set Visible to true before showing its text.
                lblErrorMessage.Text = string.Empty;
                Boolean isScheme = true;
                // An empty exchange list counts as an error only while the source is EXCHANGE;
                // PopulateExchange leaves it empty when no exchange qualifies.
                if (cboSource.Text == "EXCHANGE")
                {
                    if (cmbExcgId.Items.Count == 0)
                    {
                        lblErrorMessage.Visible = true;
                        lblErrorMessage.Text = "Invalid Exchange";
                        return;
                    }
                }

                if (!isScheme)
                {
                    lblErrorMessage.Visible = true;
                    lblErrorMessage.Text = "Invalid SchemeId";
                    return;
                }

                // The trimmed text is tested, so a client id made only of spaces counts as blank.
                if (string.IsNullOrEmpty(this.txtClient.Text.Trim()))
                {
                    lblErrorMessage.Visible = true;
                    lblErrorMessage.Text = "ClientID cannot be blank";
                    return;
                }

                // ClientValidation gets the trimmed id. Because a blank id already returned above,
                // any false result here ends with "Invalid ClientID".
                if (!clsBALCommon.gobjclsFunction.ClientValidation(txtClient.Text.Trim()))
                {
                    if (txtClient.Text != "")
                    {
                        lblErrorMessage.Visible = true;
                        lblErrorMessage.Text = "Invalid ClientID";
                        return;
                    }
                }

                // Login type 'T' looks up the typed client's NSE and BSE MF privileges on each
                // click; both locals start at "N" before the out call sets them.
                if (clsBALCommon.gobjclsLogin.UserType == 'T' && txtClient.Text != string.Empty)
                {
                    string strMFNseClientPriv = "N";
                    string strMFBseClientPriv = "N";
                    clsBALCommon.gobjclsFunction.GetMFPrivForTWSClients(txtClient.Text.Trim(), out strMFNseClientPriv, out strMFBseClientPriv);
                    // Example: exchange NSE with strMFNseClientPriv "N" is rejected. For ALL, the
                    // query goes through when either exchange privilege is something other than
                    // "N".
                    if (cmbExcgId.Text.Trim() == "NSE" && strMFNseClientPriv == "N")
                    {
                        lblErrorMessage.Visible = true;
                        lblErrorMessage.Text = "Client does not have privilege on NSE MF.";
                        return;
                    }
                    else if (cmbExcgId.Text.Trim() == "BSE" && strMFBseClientPriv == "N")
                    {
                        lblErrorMessage.Visible = true;
                        lblErrorMessage.Text = "Client does not have privilege on BSE MF.";
                        return;
                    }
                    else if (cmbExcgId.Text.Trim() == "ALL" && strMFBseClientPriv == "N" && strMFNseClientPriv == "N")
                    {
                        lblErrorMessage.Visible = true;
                        lblErrorMessage.Text = "Client does not have privilege on BSE MF and NSE MF.";
                        return;
                    }
                }
                else
                {
                    // Other logins are checked against the session-wide gstrMFNseClientPriv and
                    // gstrMFBseClientPriv, and in this branch "ALL" is not tested at all.
                    if (cmbExcgId.Text.Trim() == "NSE" && clsVariables.gstrMFNseClientPriv == "N")
                    {
                        lblErrorMessage.Visible = true;
                        lblErrorMessage.Text = "Client does not have privilege on NSE MF";
                        return;
                    }

                    if (cmbExcgId.Text.Trim() == "BSE" && clsVariables.gstrMFBseClientPriv == "N")
                    {
                        lblErrorMessage.Visible = true;
                        lblErrorMessage.Text = "Client does not have privilege on BSE MF";
                        return;
                    }
                }

                    // The shared table is emptied before the request goes out, so
                    // filltableExchangeSTP in the reply handler starts from no rows for this
                    // query. The returned bytes are not used here.
                    clsVariables.tableExchangeSTP.Clear();
                    this.SendMFESTPOrderQueryRequest();
                                  
                
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(
                   clsConstantsEnums.EnumLogFOR.UILog,
                   "frmSTPOrderQuery",
                   "btnoK_Click",
                   ex, string.Empty,
                   clsConstantsEnums.EnumCriticality.CRITICAL,
                   clsConstantsEnums.EnumRespOutputColor.Black,
                   "According to the user",
                   clsConstantsEnums.EnumRequestType.UI); 
            }
        }//End btnOk_Click

        /// <summary>
        /// This method is called for Close the form when the cancel button is clicked
        /// </summary>
        /// <param name="sender">Object to btnCancel</param>
        /// <param name="e">parameter describing the event</param>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            try
            {
                lblErrorMessage.Text = string.Empty;
                // Any open select list is hidden both before and after the close below.
                if (clsMain.gobjFrmMdi.gobjfrmSelListMF != null)
                {
                    clsMain.gobjFrmMdi.gobjfrmSelListMF.Visible = false;
                }
                // The loaded flag is cleared before closing, so a reply handled later is routed to
                // the order book instead of this form.
                clsVariables.isSTPOrderQueryLoaded = false;
                clsMain.gobjFrmMdi.ReleaseMyForm(this);
                // Closes the instance the MDI holds in gobjfrmSTPOrderQueryMF. That raises
                // frmSTPOrderQuery_FormClosed, which sets that reference to null and unsubscribes
                // from the socket.
                clsMain.gobjFrmMdi.gobjfrmSTPOrderQueryMF.Close();
                if (clsMain.gobjFrmMdi.gobjfrmSelListMF != null)
                {
                    clsMain.gobjFrmMdi.gobjfrmSelListMF.Visible = false;
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(
                   clsConstantsEnums.EnumLogFOR.UILog,
                   "frmSTPOrderQuery",
                   "btnCancel_Click",
                   ex, string.Empty,
                   clsConstantsEnums.EnumCriticality.CRITICAL,
                   clsConstantsEnums.EnumRespOutputColor.Black,
                   "According to the user",
                   clsConstantsEnums.EnumRequestType.UI);
            }
        }
        #endregion

        #region Client Id
        /// <summary>
        /// This event populates the client list buddy window when the text box is double clicked
        /// </summary>
        /// <param name="sender">Object to txtClient</param>
        /// <param name="e">Parameter that describes the event</param>

        private void txtClient_DoubleClick(object sender, EventArgs e)
        {
            try
            {
                lblErrorMessage.Text = string.Empty;

                // An open client list is closed and dropped first, so each double-click shows a
                // fresh one. After these two blocks the reference is always null, and the list is
                // recreated below.
                if (clsVariables.isClientListLoaded == true)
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
                    // Tells the client list which caller opened it, through the
                    // CLAIMREJECTCLIENTID value.
                    clsMain.gobjFrmMdi.gobjfrmClientListMF.PropClientListLoadedFrom = Convert.ToInt16(clsConstantsEnums.EnumGetClientID.CLAIMREJECTCLIENTID);
                    // A typed client id is passed on as the list's starting value. The exchange
                    // goes as the combo text, which may be empty or "ALL".
                    if (this.txtClient.Text.Trim() != "" && this.txtClient.Text.Trim() != null)
                    {
                        clsMain.gobjFrmMdi.gobjfrmClientListMF.PropClientID = this.txtClient.Text.Trim();
                    }
                    clsMain.gobjFrmMdi.gobjfrmClientListMF.PropExchange = this.cmbExcgId.Text.Trim();
                    clsMain.gobjFrmMdi.gobjfrmClientListMF.Show();
                    clsMain.gobjFrmMdi.gobjfrmClientListMF.txtClientName.Focus();
                    // Set after Show so the next double-click knows this list must be closed
                    // first.
                    clsVariables.isClientListLoaded = true;
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(
                      clsConstantsEnums.EnumLogFOR.UILog,
                      "frmSTPOrderQuery",
                      "txtClient_DoubleClick",
                      ex, string.Empty,
                      clsConstantsEnums.EnumCriticality.CRITICAL,
                      clsConstantsEnums.EnumRespOutputColor.Black,
                      "According to the user",
                      clsConstantsEnums.EnumRequestType.UI);
            }
        }
        /// <summary>
        /// This method is called when when down arrow key is pressed
        /// </summary>
        /// <param name="sender">Object to txtclient</param>
        /// <param name="e">parameter describing the event</param>
        private void txtClient_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                lblErrorMessage.Text = string.Empty;
                // Every key press, not only the two shortcuts, replaces the MDI's gobjfrmSelListMF
                // with a new, cleared frmSelectList. btnCancel_Click and
                // frmSTPOrderQuery_FormClosed later hide or close whichever instance is current.
                clsMain.gobjFrmMdi.gobjfrmSelListMF = new frmSelectList();
                clsMain.gobjFrmMdi.gobjfrmSelListMF.Owner = clsMain.gobjFrmMdi;
                clsMain.gobjFrmMdi.gobjfrmSelListMF.itmClear();
                // Down arrow, or Shift with F7, opens the client list the same way a double-click
                // does.
                if (e.KeyCode == Keys.Down)
                {
                    this.txtClient_DoubleClick(sender, e);
                }
                else if (e.Shift && e.KeyCode == Keys.F7)
                {
                    this.txtClient_DoubleClick(sender, e);
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(
                   clsConstantsEnums.EnumLogFOR.UILog,
                   "frmSTPOrderQuery",
                   "txtClient_KeyDown",
                   ex, string.Empty,
                   clsConstantsEnums.EnumCriticality.CRITICAL,
                   clsConstantsEnums.EnumRespOutputColor.Black,
                   "According to the user",
                   clsConstantsEnums.EnumRequestType.UI);
            }
        }
        /// <summary>
        /// This method is called to validate the client id typed in textbox
        /// </summary>
        /// <param name="sender">Object to txtClient</param>
        /// <param name="e">parameter describing the event </param>
        private void txtClient_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                lblErrorMessage.Text = string.Empty;

                // Handled becomes true for any character other than letters, digits, '&' or
                // backspace (the \b inside the class), so that key is dropped.
                // CharacterCasing.Upper then shows letters in upper case: '-' is dropped, and 'a'
                // appears as 'A'.
                e.Handled = !Regex.IsMatch(e.KeyChar.ToString(), "[A-Za-z0-9&\b]");
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(
                   clsConstantsEnums.EnumLogFOR.UILog,
                   "frmSTPOrderQuery",
                   "txtClient_KeyPress",
                   ex, string.Empty,
                   clsConstantsEnums.EnumCriticality.CRITICAL,
                   clsConstantsEnums.EnumRespOutputColor.Black,
                   "According to the user",
                   clsConstantsEnums.EnumRequestType.UI);
            }
        }
        /// <summary>
        /// This method is called to set the client type for the client typed in textbox box
        /// </summary>
        /// <param name="sender">Object to txtClient</param>
        /// <param name="e">Parameter describing the event</param>
        private void txtClient_TextChanged(object sender, EventArgs e)
        {
            try
            {
                lblErrorMessage.Text = string.Empty;
                string ktaksId = string.Empty;

                // Runs on every change, including each typed character and the assignment in
                // InitialSettings; the result of GetClientType is not kept here.
                clsBALCommon.gobjclsValidation.GetClientType(txtClient.Text.Trim());
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(
                  clsConstantsEnums.EnumLogFOR.UILog,
                  "frmSTPOrderQuery",
                  "txtClient_KeyPress",
                  ex, string.Empty,
                  clsConstantsEnums.EnumCriticality.CRITICAL,
                  clsConstantsEnums.EnumRespOutputColor.Black,
                  "According to the user",
                  clsConstantsEnums.EnumRequestType.UI);
            }

        }
        #endregion

        #region Form Closed
        /// <summary>
        /// This method is called when the frmSTPOrderQuery is closed
        /// </summary>
        /// <param name="sender">Object to frmSTPOrderQuery</param>
        /// <param name="e">parameter describing the event </param>
        private void frmSTPOrderQuery_FormClosed(object sender, FormClosedEventArgs e)
        {
            try
            {

                // With the flag cleared, later replies no longer try to update this form's
                // controls.
                clsVariables.isSTPOrderQueryLoaded = false;
                clsMain.gobjFrmMdi.gobjfrmSTPOrderQueryMF = null;
                // Unsubscribing with a new delegate instance works because delegates compare equal
                // when target and method match, so the handler added in SubscribeEvents is
                // removed.
                this.UnSubscribeEvents();
                // The select list created in txtClient_KeyDown is closed and disposed with this
                // form; the MDI's reference to it is left as it is.
                if (clsMain.gobjFrmMdi.gobjfrmSelListMF != null)
                {
                    clsMain.gobjFrmMdi.gobjfrmSelListMF.Close();
                    clsMain.gobjFrmMdi.gobjfrmSelListMF.Dispose();
                }

                Form objActiveForm = null;
                // SetFocusInMFForms picks another MF form to receive focus after this one closes;
                // a null result means there is none to focus.
                objActiveForm = clsBALCommon.gobjclsFunction.SetFocusInMFForms(this);

                if (objActiveForm != null)
                {
                    objActiveForm.Focus();
                }

            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(
                  clsConstantsEnums.EnumLogFOR.UILog,
                  "frmSTPOrderQuery",
                  "frmSTPOrderQuery_FormClosed",
                  ex, string.Empty,
                  clsConstantsEnums.EnumCriticality.BLANK,
                  clsConstantsEnums.EnumRespOutputColor.Black,
                  string.Empty,
                  clsConstantsEnums.EnumRequestType.UI);
            }
        }
        #endregion

        #region SubscribeEvent
        /// <summary>
        /// This method is called for Subscribing the Events
        /// </summary>
        private void SubscribeEvents()
        {
            try
            {
                if (mobjOrsSocket != null)
                {
                    // The handler attached here receives every reply the socket raises through
                    // this event, and it discards any that are not segment 'M' with code -9215.
                    mobjOrsSocket.OnMFESTPOrderQueryReceived += new clsSocketLayer.DataReceivedEventHandler(mobjORSSock_OnMFESTPQueryResponse);
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(
                   clsConstantsEnums.EnumLogFOR.UILog,
                   "frmSTPOrderQuery",
                   "SubscribeEvents",
                   ex, string.Empty,
                   clsConstantsEnums.EnumCriticality.BLANK,
                   clsConstantsEnums.EnumRespOutputColor.Black,
                   string.Empty,
                   clsConstantsEnums.EnumRequestType.UI);
            }
        }
        #endregion

        #region UnSubscribe Event
        /// <summary>
        /// This method is called for UnSUbscribe the event
        /// </summary>
        private void UnSubscribeEvents()
        {
            try
            {
               
                if (mobjOrsSocket != null)
                { 
                    mobjOrsSocket.OnMFESTPOrderQueryReceived -= new clsSocketLayer.DataReceivedEventHandler(mobjORSSock_OnMFESTPQueryResponse);
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(
                    clsConstantsEnums.EnumLogFOR.UILog,
                    "frmSTPOrderQuery",
                    "UnSubscribeEvents",
                    ex, string.Empty,
                    clsConstantsEnums.EnumCriticality.BLANK,
                    clsConstantsEnums.EnumRespOutputColor.Black,
                    string.Empty,
                    clsConstantsEnums.EnumRequestType.UI);
            }
        }
        #endregion

        #region MF_ESTPOrderQuery Request
        /// <summary>
        /// This method is called for sending MFESTPOrderQuery request
        /// </summary>
        /// <returns>array of bytes of MFESTPOrderQuery</returns>
        public byte[] SendMFESTPOrderQueryRequest()
        {
            try
            {
                byte[] arrSum = null;
                InteractiveStructure.INT_MFD_QRY_REQ balObjMFDOrderQryReq = new InteractiveStructure.INT_MFD_QRY_REQ();
                lblErrorMessage.Text = string.Empty;
                string strExchangeId = string.Empty;
                string strTransactionSource = string.Empty;
                string strTransactionType = string.Empty;

                // Source sets both Source and ExcgId. EXCHANGE keeps the exchange, with "ALL" sent
                // as the "%" wildcard; DISTRIBUTION and ALL send an empty exchange, and ALL also
                // sends an empty source. Any other text leaves both empty.
                if (cboSource.Text.Equals("EXCHANGE"))
                {
                    strTransactionSource = "EXCHANGE";
                    if (cmbExcgId.Text.Equals("ALL"))
                    {
                        strExchangeId = "%";
                    }
                    else
                    {
                        strExchangeId = cmbExcgId.Text.Trim();
                    }
                }
                else if (cboSource.Text.Equals("DISTRIBUTION"))
                {
                    strTransactionSource = "DISTRIBUTION";
                    strExchangeId = string.Empty;
                }
                else if ((cboSource.Text).Equals("ALL"))
                {
                    strTransactionSource = string.Empty;
                    strExchangeId = string.Empty;

                }
                // TxnType is a 5-character field: DEMAT becomes "D" followed by four spaces,
                // PHYSICAL becomes "P    ", and anything else becomes "ALL  ".
                if (this.cboTxnType.Text == "DEMAT")
                {
                    balObjMFDOrderQryReq.TxnType = "D".PadRight(5).ToCharArray();
                }
                else if (this.cboTxnType.Text == "PHYSICAL")
                {
                    balObjMFDOrderQryReq.TxnType = "P".PadRight(5).ToCharArray();
                }
                else
                {
                    balObjMFDOrderQryReq.TxnType = "ALL".PadRight(5).ToCharArray();
                }
                string strClientid = string.Empty;
                // The "%" wildcard for a blank client applies only to login type 'T'. Through
                // btnOk_Click the client is never blank, since blank ids are rejected there.
                if (txtClient.Text == string.Empty && clsBALCommon.gobjclsLogin.UserType == 'T')
                {
                    strClientid = "%";
                }
                else
                {
                    strClientid = txtClient.Text.Trim();
                }
                string strScheme = string.Empty;
                // Scheme is always the wildcard "%", padded to 30 characters below.
                strScheme = "%";

                // SelectedValue is the code from the bound status dictionary: "Cancelled" gives
                // 'D' and "ALL" gives '%'.
                balObjMFDOrderQryReq.ReqOrdStatus = Convert.ToChar(cboStatus.SelectedValue);

                // The wait cursor and disabled buttons block a second query while a reply is
                // pending. In the shown code, only the reply handler's no-records path restores
                // them on this form.
                this.Cursor = Cursors.WaitCursor;
                this.btnOk.Enabled = false;
                this.btnCancel.Enabled = false;

                // The header carries the raw combo text, so "ALL" goes out here as "ALL   " while
                // the body ExcgId below carries "%     ".
                balObjMFDOrderQryReq.IntReqHeader.ExcgId = cmbExcgId.Text.Trim().PadRight(6).ToCharArray();
                // MsgLength is the marshalled size of the whole request struct, which does not
                // depend on the values filled in.
                balObjMFDOrderQryReq.IntReqHeader.MsgLength = Convert.ToInt16(Marshal.SizeOf(balObjMFDOrderQryReq));
                // The reply handler requires this same segment 'M' before it reads a response.
                balObjMFDOrderQryReq.IntReqHeader.Segment = Convert.ToString('M').ToCharArray();
                // Each request takes the next number from GetOrderSequenceNo.
                balObjMFDOrderQryReq.IntReqHeader.SeqNo = clsVariables.GetOrderSequenceNo();
                balObjMFDOrderQryReq.IntReqHeader.UserIdOrLogPktId = clsBALCommon.gobjclsFunction.ConvertToInt(clsBALCommon.gobjclsVariable.LoginID);
                balObjMFDOrderQryReq.IntReqHeader.UserTypeOrLogInfoType = Convert.ToString(clsBALCommon.gobjclsLogin.UserType).ToCharArray();
                //CR53104 Start
                if (cboStatMode.Text == "Online")
                {
                    // The mode letter is 'N' for Online and 'O' for OffMarket; for any other mode
                    // text OnOffMode keeps whatever value it already had.
                    balObjMFDOrderQryReq.OnOffMode = 'N';
                }
                else if (cboStatMode.Text == "OffMarket")
                {
                    balObjMFDOrderQryReq.OnOffMode = 'O';
                }
                //CR53104 End
                balObjMFDOrderQryReq.IntReqHeader.InternalTransCode = -9214;
                // Body fields are fixed width: exchange 6, client 12, scheme 30, source 12, type
                // 5. For example, client "AB12" becomes "AB12" followed by eight spaces.
                balObjMFDOrderQryReq.ExcgId = strExchangeId.PadRight(6).ToCharArray();
                balObjMFDOrderQryReq.ClientId = strClientid.PadRight(12).ToCharArray();
                balObjMFDOrderQryReq.SchemeId = strScheme.PadRight(30).ToCharArray();
                balObjMFDOrderQryReq.ReqOrdStatus = Convert.ToChar(cboStatus.SelectedValue);
                balObjMFDOrderQryReq.Source = strTransactionSource.PadRight(12).ToCharArray();
                // strTransactionType is not assigned above, so Type goes out as five spaces.
                balObjMFDOrderQryReq.Type = strTransactionType.PadRight(5).ToCharArray();
                // The value Twiddle returns replaces the request, and that value is what
                // RawSerialize turns into bytes.
                balObjMFDOrderQryReq = balObjMFDOrderQryReq.Twiddle();

                arrSum = clsBALCommon.RawSerialize(balObjMFDOrderQryReq);

                // The bytes go out through the MDI's SendDataToOrs, and the reply arrives later
                // through OnMFESTPOrderQueryReceived.
                clsMain.gobjFrmMdi.SendDataToOrs(arrSum);

                // Returns the bytes that were sent. On an exception the catch logs it and returns
                // null, leaving the cursor and buttons as they were at that point.
                return arrSum;
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(
                    clsConstantsEnums.EnumLogFOR.UILog, "frmSTPOrderQuery", "SendMFESTPQueryRequest", ex, string.Empty,
                    clsConstantsEnums.EnumCriticality.BLANK, clsConstantsEnums.EnumRespOutputColor.Black, string.Empty,
                    clsConstantsEnums.EnumRequestType.UI);
                return null;
            }
        }
        #endregion

        #region MFESTPOrder Response
        /// <summary>
        /// Same signature as the reply handler, so Invoke can call the handler again through it.
        /// </summary>
        private delegate void ORSResp(System.Byte[] pRelayDataReceived);
        /// <summary>
        ///This method is called for STPOrderQuery response  received from ors socket using invoke method
        /// </summary>
        /// <param name="data">array of bytes consisting of STPOrderQuery  response </param>
        public void mobjORSSock_OnMFESTPQueryResponse(System.Byte[] data)
        {
            try
            {
                // When the call comes from a thread other than the form's, it is marshalled to the
                // UI thread with Invoke. Invoke blocks until the re-entered call finishes, and the
                // else branch does the work there.
                if (this.InvokeRequired)
                {
                    this.Invoke(new ORSResp(this.mobjORSSock_OnMFESTPQueryResponse), new object[] { data });
                }
                else
                {                        
                    InteractiveStructure.INT_RESP_HEADER balTransactionHeader = new InteractiveStructure.INT_RESP_HEADER();
                    InteractiveStructure.INT_MFE_SWITCH_ORDER_QRY_RESP objMFEOrderQueryResponse = new InteractiveStructure.INT_MFE_SWITCH_ORDER_QRY_RESP();

                    // The header is parsed first so the segment and message code can be checked
                    // before the larger response struct is read.
                    balTransactionHeader = (InteractiveStructure.INT_RESP_HEADER)clsBALCommon.ConvertByteTOStructure(data, balTransactionHeader.GetType());
                    balTransactionHeader = balTransactionHeader.Twiddle();

                    // Replies with any other segment, or any other MsgCode below, return without
                    // touching the UI or tableExchangeSTP.
                    if (balTransactionHeader.Segment != 'M')
                    {
                        return;
                    }
                    if (balTransactionHeader.MsgCode != -9215)
                    {
                        return;
                    }
                    //Convert byte to Structure

                    objMFEOrderQueryResponse = (InteractiveStructure.INT_MFE_SWITCH_ORDER_QRY_RESP)clsBALCommon.ConvertByteTOStructure(data, objMFEOrderQueryResponse.GetType());
                    objMFEOrderQueryResponse = objMFEOrderQueryResponse.Twiddle();

                    // A non-zero ErrorId and a zero TotRecords are both treated as no records. The
                    // message and restored controls go to this form while it is loaded, otherwise
                    // to the order book while that is loaded, otherwise nowhere; tableExchangeSTP
                    // is left unchanged.
                    if (objMFEOrderQueryResponse.IntRespHeader.ErrorId != 0 || objMFEOrderQueryResponse.TotRecords == 0)
                    {
                        if (clsVariables.isSTPOrderQueryLoaded == true)
                        {
                            this.lblErrorMessage.Visible = true;
                            this.lblErrorMessage.Text = "No records found";
                            this.btnOk.Enabled = true;
                            this.btnCancel.Enabled = true;
                            this.Cursor = Cursors.Default;
                            this.Focus();
                        }
                        else if (clsVariables.isSTPOrderBookLoaded == true)
                        {
                            clsMain.gobjFrmMdi.gobjfrmSTPOrderBookMF.lblErrMsg.Visible = true;
                            clsMain.gobjFrmMdi.gobjfrmSTPOrderBookMF.lblErrMsg.Text = "No Records Found";
                            clsMain.gobjFrmMdi.gobjfrmSTPOrderBookMF.btnClose.Enabled = true;
                            clsMain.gobjFrmMdi.gobjfrmSTPOrderBookMF.btnOrdCancel.Enabled = true;
                            clsMain.gobjFrmMdi.gobjfrmSTPOrderBookMF.btnQuery.Enabled = true;
                            clsMain.gobjFrmMdi.gobjfrmSTPOrderBookMF.btnRefresh.Enabled = true;
                            clsMain.gobjFrmMdi.gobjfrmSTPOrderBookMF.Cursor = Cursors.Default;
                        }
                        return;
                    }
                    if (objMFEOrderQueryResponse.IntRespHeader.ErrorId == 0 && objMFEOrderQueryResponse.TotRecords != 0)
                    {
                        // Each reply that passes the checks goes through filltableExchangeSTP into
                        // the shared table, whatever its MsgType.
                        clsBALCommon.gobjclsFunction.filltableExchangeSTP(objMFEOrderQueryResponse);
                    }
                    
                    // The display step runs only for a reply whose MsgType is 'T'; replies with
                    // other MsgType values only fill the table.
                    if (objMFEOrderQueryResponse.MsgType == 'T')
                    {
                        // If the order book is not open, the MDI opens it. Otherwise its existing
                        // grid is refreshed below.
                        if (clsVariables.isSTPOrderBookLoaded == false)
                        {
                            clsMain.gobjFrmMdi.OpenMFExchangeSTPOrderBook();
                        }
                        else
                        {
                            // Four decimal places, no currency symbol, and an upper bound of
                            // 10^18, that is 1,000,000,000,000,000,000.
                            CurrencyCellType cct = new CurrencyCellType();
                            cct.DecimalPlaces = 4;
                            cct.ShowCurrencySymbol = false;
                            cct.MaximumValue = Convert.ToDecimal(Math.Pow(10.0D, 18.0D));
                            CurrencyCellType cct2 = new CurrencyCellType();
                            cct2.DecimalPlaces = 2;
                            cct2.ShowCurrencySymbol = false;
                            cct2.MaximumValue = Convert.ToDecimal(Math.Pow(10.0D, 18.0D));
                            int rowcount = clsVariables.tableExchangeSTP.Rows.Count;
                            // Cell types are applied for as many rows as tableExchangeSTP
                            // holds, before the sheet is rebound.
                            for (int i = 0; i < rowcount; i++)
                            {
                                // Columns 19 and 11 of each data row get the 4-decimal type. With
                                // 3 rows in the table, cells 0 to 2 of column 19 and of column 11
                                // are set.
                                clsMain.gobjFrmMdi.gobjfrmSTPOrderBookMF.fpSprSTPOrderBook_Sheet1.Cells[i, 19].CellType = cct;
                                clsMain.gobjFrmMdi.gobjfrmSTPOrderBookMF.fpSprSTPOrderBook_Sheet1.Cells[i, 11].CellType = cct;
                            }

                            // Setting DataSource to null first makes the sheet rebind, even though
                            // the same tableExchangeSTP object is assigned again.
                            clsMain.gobjFrmMdi.gobjfrmSTPOrderBookMF.fpSprSTPOrderBook_Sheet1.DataSource = null;
                            clsMain.gobjFrmMdi.gobjfrmSTPOrderBookMF.fpSprSTPOrderBook_Sheet1.DataSource = clsVariables.tableExchangeSTP;
                            // updateTextBoxes and the button and cursor resets follow the rebind,
                            // so they run against the new rows.
                            clsMain.gobjFrmMdi.gobjfrmSTPOrderBookMF.updateTextBoxes();
                            clsMain.gobjFrmMdi.gobjfrmSTPOrderBookMF.btnClose.Enabled = true;
                            clsMain.gobjFrmMdi.gobjfrmSTPOrderBookMF.btnOrdCancel.Enabled = true;
                            clsMain.gobjFrmMdi.gobjfrmSTPOrderBookMF.btnQuery.Enabled = true;
                            clsMain.gobjFrmMdi.gobjfrmSTPOrderBookMF.btnRefresh.Enabled = true;
                            clsMain.gobjFrmMdi.gobjfrmSTPOrderBookMF.Cursor = Cursors.Default;

                            // The order book is activated only when its PropActiveRowIndex is 0.
                            if (clsMain.gobjFrmMdi.gobjfrmSTPOrderBookMF.PropActiveRowIndex == 0)
                            {
                                clsMain.gobjFrmMdi.gobjfrmSTPOrderBookMF.ActivateForm();
                            }
                        }
                    }

                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(
                    clsConstantsEnums.EnumLogFOR.UILog,
                    "frmSTPOrderQuery",
                    "mobjORSSock_OnMFESTPQueryResponse",
                    ex, string.Empty,
                    clsConstantsEnums.EnumCriticality.BLANK,
                    clsConstantsEnums.EnumRespOutputColor.Black,
                    string.Empty,
                    clsConstantsEnums.EnumRequestType.UI);

            }

        }
        #endregion

        #region Windows Form Designer generated code

        /// <summary>
        /// Designer container, disposed by Dispose when it is not null.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.ComboBox cboStatMode;
        private System.Windows.Forms.Label lblStatMode;
        /// <summary>
        /// Starts hidden, so each error path sets Visible to true before setting Text.
        /// </summary>
        public System.Windows.Forms.Label lblErrorMessage;
        /// <summary>
        /// Its SelectedValue supplies ReqOrdStatus, so it must be bound to one of the status
        /// dictionaries before a query is sent.
        /// </summary>
        public System.Windows.Forms.ComboBox cboStatus;
        private System.Windows.Forms.Label lblStatus;
        /// <summary>
        /// Upper-case casing is set in InitializeComponent, and typed characters are filtered in
        /// txtClient_KeyPress.
        /// </summary>
        public System.Windows.Forms.TextBox txtClient;
        private System.Windows.Forms.Label lblClientId;
        /// <summary>
        /// Its text goes to the header ExcgId as typed, and to the body ExcgId with "ALL" replaced
        /// by "%".
        /// </summary>
        public System.Windows.Forms.ComboBox cmbExcgId;
        private System.Windows.Forms.Label lblExcgId;
        public System.Windows.Forms.ComboBox cboSource;
        private System.Windows.Forms.Label lblSource;
        public System.Windows.Forms.Button btnCancel;
        public System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.ComboBox cboTxnType;
        private System.Windows.Forms.Label lblTxnType;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Managed components are released only when disposing is true; the base class always
            // gets the call.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates and places the controls and attaches every event handler, including Load and
        /// FormClosed. Every combo is a DropDownList, so its Text can only match one of its items.
        /// </summary>
        private void InitializeComponent()
        {
            this.cboStatMode = new System.Windows.Forms.ComboBox();
            this.lblStatMode = new System.Windows.Forms.Label();
            this.lblErrorMessage = new System.Windows.Forms.Label();
            this.cboStatus = new System.Windows.Forms.ComboBox();
            this.lblStatus = new System.Windows.Forms.Label();
            this.txtClient = new System.Windows.Forms.TextBox();
            this.lblClientId = new System.Windows.Forms.Label();
            this.cmbExcgId = new System.Windows.Forms.ComboBox();
            this.lblExcgId = new System.Windows.Forms.Label();
            this.cboSource = new System.Windows.Forms.ComboBox();
            this.lblSource = new System.Windows.Forms.Label();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnOk = new System.Windows.Forms.Button();
            this.cboTxnType = new System.Windows.Forms.ComboBox();
            this.lblTxnType = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // cboStatMode
            // 
            this.cboStatMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboStatMode.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboStatMode.FormattingEnabled = true;
            this.cboStatMode.Location = new System.Drawing.Point(304, 48);
            this.cboStatMode.Name = "cboStatMode";
            this.cboStatMode.Size = new System.Drawing.Size(82, 21);
            this.cboStatMode.TabIndex = 142;
            this.cboStatMode.SelectedIndexChanged += new System.EventHandler(this.cboStatMode_SelectedIndexChanged);
            // 
            // lblStatMode
            // 
            this.lblStatMode.AutoSize = true;
            this.lblStatMode.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblStatMode.ForeColor = System.Drawing.Color.Black;
            this.lblStatMode.Location = new System.Drawing.Point(267, 52);
            this.lblStatMode.Name = "lblStatMode";
            this.lblStatMode.Size = new System.Drawing.Size(37, 13);
            this.lblStatMode.TabIndex = 146;
            this.lblStatMode.Text = "Mode";
            // 
            // lblErrorMessage
            // 
            this.lblErrorMessage.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblErrorMessage.ForeColor = System.Drawing.Color.Red;
            this.lblErrorMessage.Location = new System.Drawing.Point(6, 47);
            this.lblErrorMessage.Name = "lblErrorMessage";
            this.lblErrorMessage.Size = new System.Drawing.Size(190, 22);
            this.lblErrorMessage.TabIndex = 144;
            this.lblErrorMessage.Visible = false;
            // 
            // cboStatus
            // 
            this.cboStatus.AllowDrop = true;
            this.cboStatus.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboStatus.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboStatus.FormattingEnabled = true;
            this.cboStatus.Location = new System.Drawing.Point(270, 20);
            this.cboStatus.Name = "cboStatus";
            this.cboStatus.Size = new System.Drawing.Size(145, 21);
            this.cboStatus.TabIndex = 140;
            this.cboStatus.SelectedIndexChanged += new System.EventHandler(this.cboStatus_SelectedIndexChanged);
            // 
            // lblStatus
            // 
            this.lblStatus.AutoSize = true;
            this.lblStatus.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblStatus.Location = new System.Drawing.Point(270, 4);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new System.Drawing.Size(80, 13);
            this.lblStatus.TabIndex = 141;
            this.lblStatus.Text = "Order Status";
            // 
            // txtClient
            // 
            this.txtClient.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtClient.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtClient.Location = new System.Drawing.Point(140, 20);
            this.txtClient.Name = "txtClient";
            this.txtClient.Size = new System.Drawing.Size(122, 21);
            this.txtClient.TabIndex = 138;
            this.txtClient.TextChanged += new System.EventHandler(this.txtClient_TextChanged);
            this.txtClient.DoubleClick += new System.EventHandler(this.txtClient_DoubleClick);
            this.txtClient.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtClient_KeyDown);
            this.txtClient.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtClient_KeyPress);
            // 
            // lblClientId
            // 
            this.lblClientId.AutoSize = true;
            this.lblClientId.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblClientId.Location = new System.Drawing.Point(140, 4);
            this.lblClientId.Name = "lblClientId";
            this.lblClientId.Size = new System.Drawing.Size(56, 13);
            this.lblClientId.TabIndex = 139;
            this.lblClientId.Text = "Client Id";
            // 
            // cmbExcgId
            // 
            this.cmbExcgId.AllowDrop = true;
            this.cmbExcgId.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbExcgId.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbExcgId.FormattingEnabled = true;
            this.cmbExcgId.Location = new System.Drawing.Point(84, 20);
            this.cmbExcgId.Name = "cmbExcgId";
            this.cmbExcgId.Size = new System.Drawing.Size(48, 21);
            this.cmbExcgId.TabIndex = 137;
            this.cmbExcgId.SelectedIndexChanged += new System.EventHandler(this.cmbExcgId_SelectedIndexChanged);
            // 
            // lblExcgId
            // 
            this.lblExcgId.AutoSize = true;
            this.lblExcgId.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblExcgId.Location = new System.Drawing.Point(84, 4);
            this.lblExcgId.Name = "lblExcgId";
            this.lblExcgId.Size = new System.Drawing.Size(34, 13);
            this.lblExcgId.TabIndex = 136;
            this.lblExcgId.Text = "Exch";
            // 
            // cboSource
            // 
            this.cboSource.AllowDrop = true;
            this.cboSource.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboSource.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboSource.FormattingEnabled = true;
            this.cboSource.Location = new System.Drawing.Point(6, 20);
            this.cboSource.Name = "cboSource";
            this.cboSource.Size = new System.Drawing.Size(70, 21);
            this.cboSource.TabIndex = 135;
            this.cboSource.SelectedIndexChanged += new System.EventHandler(this.cboSource_SelectedIndexChanged);
            // 
            // lblSource
            // 
            this.lblSource.AutoSize = true;
            this.lblSource.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSource.Location = new System.Drawing.Point(6, 4);
            this.lblSource.Name = "lblSource";
            this.lblSource.Size = new System.Drawing.Size(47, 13);
            this.lblSource.TabIndex = 134;
            this.lblSource.Text = "Source";
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCancel.Location = new System.Drawing.Point(456, 47);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(58, 23);
            this.btnCancel.TabIndex = 145;
            this.btnCancel.Text = "&Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnOk
            // 
            this.btnOk.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnOk.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnOk.Location = new System.Drawing.Point(392, 47);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(58, 23);
            this.btnOk.TabIndex = 143;
            this.btnOk.Text = "&Ok";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // cboTxnType
            // 
            this.cboTxnType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboTxnType.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboTxnType.FormattingEnabled = true;
            this.cboTxnType.Location = new System.Drawing.Point(421, 20);
            this.cboTxnType.Name = "cboTxnType";
            this.cboTxnType.Size = new System.Drawing.Size(92, 21);
            this.cboTxnType.TabIndex = 147;
            // 
            // lblTxnType
            // 
            this.lblTxnType.AutoSize = true;
            this.lblTxnType.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTxnType.ForeColor = System.Drawing.Color.Black;
            this.lblTxnType.Location = new System.Drawing.Point(422, 2);
            this.lblTxnType.Name = "lblTxnType";
            this.lblTxnType.Size = new System.Drawing.Size(59, 13);
            this.lblTxnType.TabIndex = 148;
            this.lblTxnType.Text = "Txn Type";
            // 
            // frmSTPOrderQuery
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(521, 75);
            this.Controls.Add(this.lblTxnType);
            this.Controls.Add(this.cboTxnType);
            this.Controls.Add(this.cboStatMode);
            this.Controls.Add(this.lblStatMode);
            this.Controls.Add(this.lblErrorMessage);
            this.Controls.Add(this.cboStatus);
            this.Controls.Add(this.lblStatus);
            this.Controls.Add(this.txtClient);
            this.Controls.Add(this.lblClientId);
            this.Controls.Add(this.cmbExcgId);
            this.Controls.Add(this.lblExcgId);
            this.Controls.Add(this.cboSource);
            this.Controls.Add(this.lblSource);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOk);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmSTPOrderQuery";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "STP Order Query";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmSTPOrderQuery_FormClosed);
            this.Load += new System.EventHandler(this.frmSTPOrderQuery_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
                
    }
}
