/*
 * Builds and sends a mutual-fund switch order query, then routes the reply to this form or to the
 * switch order book. The Load handler fills the source, exchange, mode and status choices from
 * login privileges and master data and subscribes to the socket's switch-query event. btnOk_Click
 * checks the entries in a fixed order, clears the shared tableExchangeSwitch and calls
 * SendMFESwitchQueryRequest, which packs the choices into a fixed-width request struct and sends
 * it. mobjORSSock_OnMFESwitchQueryResponse then filters the reply, fills tableExchangeSwitch and
 * opens or refreshes the order book. Closing the form unsubscribes and clears the shared
 * isSwitchQueryLoaded flag and the MDI reference to this form.
 */
using RaldeVia.MiraVex;
using RaldeVia.DrataVex.BcastLib;
using RaldeVia.BRAVERELComponentLayer.ExtendedControls;
using System;
using System.Collections.Generic;
using System.Data;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using System.Text.RegularExpressions;
using System.Drawing.Text;
using System.Collections;
using RaldeVia.DrataVex.MarketWatch;
using INT_MFD_QRY_REQ = RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure.INT_MFD_QRY_REQ;
using INT_RESP_HEADER = RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure.INT_RESP_HEADER;
using INT_MFE_SWITCH_ORDER_QRY_RESP = RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure.INT_MFE_SWITCH_ORDER_QRY_RESP;

namespace EvtaNo.BNCSUI
{
    public partial class frmSwitchOrderQuery : Form
    {

        #region Members

        /// <summary>
        /// Socket layer passed in by the parameterized constructor; SubscribeEvents and
        /// UnSubscribeEvents use it only when it is not null, so a form built with the
        /// parameterless constructor never receives query responses.
        /// </summary>
        private clsSocketLayer mobjOrsSocket;

        /// <summary>
        /// Maps each status label shown in cboStatus to the code sent in ReqOrdStatus; "ALL" maps
        /// to "%", which is the same wildcard the request uses for an "ALL" exchange.
        /// </summary>
        private Dictionary<string, string> OrderStatus = new Dictionary<string, string>();
        /// <summary>
        /// Status labels for the OffMarket mode; it holds the same five entries as OrderStatus plus
        /// "Sent To Exchange" and "Queued", and its "C" is labelled "Confirmation Pending" rather
        /// than "Ordered".
        /// </summary>
        private Dictionary<string, string> OrderStatusOffMkt = new Dictionary<string, string>();
        public string ExchfrmPendingOrders = string.Empty;

        /// <summary>
        /// Reads and writes the mode combo's text directly; on a DropDownList combo a value that
        /// matches no item ("Online" or "OffMarket") selects nothing.
        /// </summary>
        public string OffOnLumpOrderStat
        {
            get { return cboStatMode.Text; }
            set { cboStatMode.Text = value; }
        }

        #endregion


        #region Constructor

        /// <summary>
        /// Builds the controls only; mobjOrsSocket stays null, so this instance never subscribes to
        /// responses.
        /// </summary>
        public frmSwitchOrderQuery()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Keeps the caller's socket layer so SubscribeEvents can attach the response handler when
        /// the form loads.
        /// </summary>
        public frmSwitchOrderQuery(clsSocketLayer mobjClsSocket)
        {
            try
            {
                this.InitializeComponent();
                this.mobjOrsSocket = mobjClsSocket;
            }
            catch (Exception exc)
            {
                // A failure while building the form is logged and not rethrown, so the caller
                // still gets an instance that may be partly set up.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LogForErrorLog, "frmSwitchOrderQuery", "Parameterized Constructor", exc, string.Empty, clsConstantsEnums.EnumCriticality.Critical, clsConstantsEnums.EnumRespOutputColor.NONE, "According to the user", clsConstantsEnums.EnumRequestType.Queue);
            }

        }
        #endregion

        #region Events

        /// <summary>
        /// This event occurs when frmorderQuery is loaded on the screen by default
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void frmSwitchOrderQuery_Load(object sender, EventArgs e)
        {
            try
            {
                // Registers the form by its Name only once, so reloading the same form does not
                // add a duplicate key to dictMFForms or push it twice onto mfFormStack.
                if (!clsVariables.dictMFForms.ContainsKey(this.Name))
                {
                    clsVariables.dictMFForms.Add(this.Name, this);
                    clsVariables.mfFormStack.Push(this);
                }
                // Fills every choice before the form's settings and position are applied and
                // before the socket subscription, so no response can arrive while the status lists
                // are still empty.
                PopulateData();

                // GetFormSettings takes the form by ref, so it is passed through a local Form
                // variable rather than through this.
                Form formSpread = this;

                clsUICommon.GetFormSettings(ref formSpread, clsConstantsEnums.EnumFormWindowType.MODALESS);
                SettingsManager.SetFormPosition(this, clsConstantsEnums.EnumFormPosition.LEFTTOP);
                // Attached after PopulateData so a response can only be handled once the combos it
                // reads are filled.
                this.SubscribeEvents();
                txtClient.Focus();
            }
            catch (Exception exc)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LogForErrorLog, "frmSwitchOrderQuery", "frmSwitchOrderQuery_Load", exc, string.Empty, clsConstantsEnums.EnumCriticality.Critical, clsConstantsEnums.EnumRespOutputColor.NONE, "According to the user", clsConstantsEnums.EnumRequestType.Queue);
            }
        }

        /// <summary>
        /// Runs the fill steps in order: InitialSettings sets up the client box, and then the
        /// source, exchange and status/mode combos are filled; an exception in any step is logged
        /// and skips the steps after it.
        /// </summary>
        private void PopulateData()
        {
            try
            {
                this.InitialSettings();
                PopulateSource();
                PopulateExchange();
                PopulateStatus();

            }
            catch (Exception exc)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LogForErrorLog, "frmSwitchOrderQuery", "PopulateData", exc, string.Empty, clsConstantsEnums.EnumCriticality.Critical, clsConstantsEnums.EnumRespOutputColor.NONE, "According to the user", clsConstantsEnums.EnumRequestType.Queue);
            }
        }

        /// <summary>
        /// Operator-type users get their own client ID filled in and locked; other users type it or
        /// pick it from the client list.
        /// </summary>
        private void InitialSettings()
        {
            try
            {
                lblErrorMessage.Text = string.Empty;
                // Compared against the operator user-type constant in gobjclsVariable, the same
                // test that PopulateSource and cboStatMode_SelectedIndexChanged use.
                if (clsBALCommon.gobjclsLogin.UserType == clsBALCommon.gobjclsVariable.OPERATOR_SPEEDEX_USER)
                {
                    this.txtClient.Text = clsVariables.gstrClientId;
                    this.txtClient.Enabled = false;
                }
                else
                {
                    this.txtClient.Enabled = true;
                }
                // Caps typed input at 30 characters, although the request pads or cuts nothing and
                // copies the client ID into a 12-character field.
                this.txtClient.MaxLength = 30;
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LogForErrorLog, "frmSwitchOrderQuery", "InitialSettings", ex, string.Empty, clsConstantsEnums.EnumCriticality.Low, clsConstantsEnums.EnumRespOutputColor.NONE, string.Empty, clsConstantsEnums.EnumRequestType.Queue);
            }
        }

        /// <summary>
        /// Offers "EXCHANGE" as the only source, and only when the user has mutual-fund rights on
        /// at least one of the two exchanges.
        /// </summary>
        private void PopulateSource()
        {
            try
            {
                this.cboSource.Items.Clear();
                // Operator users are checked against the client privilege strings; other users are
                // checked against the global NSE/BSE mutual-fund flags.
                if (clsBALCommon.gobjclsLogin.UserType == clsBALCommon.gobjclsVariable.OPERATOR_SPEEDEX_USER)
                {
                    if (clsVariables.gstrMFNseClientPriv == "Y" || clsVariables.gstrMFBseClientPriv=="Y")
                    {
                        cboSource.Items.Add("EXCHANGE");                        
                    }                    
                }
                else
                {
                    if (clsVariables.gblnNSEMF || clsVariables.gblnBSEMF)
                        cboSource.Items.Add("EXCHANGE");                   
                }
                
                // Picks "EXCHANGE" as the shown source; btnOk_Click and SendMFESwitchQueryRequest
                // compare cboSource.Text with that exact string.
                cboSource.Text = "EXCHANGE";
                
            }
            catch (Exception exc)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LogForErrorLog, "frmSwitchOrderQuery", "PopulateSource", exc, string.Empty, clsConstantsEnums.EnumCriticality.Critical, clsConstantsEnums.EnumRespOutputColor.NONE, "According to the user", clsConstantsEnums.EnumRequestType.Queue);
            }
        }

        /// <summary>
        /// Fills the exchange combo from the exchange master, keeping only exchanges the login may
        /// trade mutual funds on.
        /// </summary>
        private void PopulateExchange()
        {
            try
            {
                this.cmbExcgId.Items.Clear();

                // DISTINCT with ORDER BY gives each exchange ID once and in a fixed order, so BSE
                // is added before NSE when both pass.
                string qry = "select distinct EXM_EXCH_ID from EXCH_MASTER order by EXM_EXCH_ID";
                DataTable dtExch;
                dtExch = clsBALCommon.gobjclsFunction.CommonDatabaseQueryMasters(qry);
                if (dtExch != null)
                {
                    foreach (DataRow dRow in dtExch.Rows)
                    {
                        // BSE needs only the BSE mutual-fund flag, while NSE also needs the
                        // organisation check below.
                        if (dRow["EXM_EXCH_ID"].ToString() == "BSE" && clsVariables.gblnBSEMF)
                        {
                            this.cmbExcgId.Items.Add(dRow["EXM_EXCH_ID"].ToString());
                        }
                        else if (dRow["EXM_EXCH_ID"].ToString() == "NSE" && clsVariables.gblnNSEMF) 
                        {
                            // NSE is listed only for two specific organisation codes; for any
                            // other organisation NSE never appears, even with gblnNSEMF set.
                            if (clsVariables.gstrOrganisation == "LANNELIA" || clsVariables.gstrOrganisation == "FENSANOR") // Mantis Ref:- 19242
                                this.cmbExcgId.Items.Add(dRow["EXM_EXCH_ID"].ToString());
                        }
                    }
                        // "ALL" depends only on both flags, so it can be listed while NSE itself
                        // was left out by the organisation check; the request sends it as the "%"
                        // wildcard.
                        if (clsVariables.gblnBSEMF && clsVariables.gblnNSEMF)
                        {
                            cmbExcgId.Items.Add("ALL");                            
                        }

                        // When BSE is present it is selected and the combo is locked. For example,
                        // with both flags on and a non-matching organisation the items are BSE and
                        // ALL, BSE is shown, and ALL cannot be chosen.
                        if (this.cmbExcgId.Items.Contains("BSE"))
                        {
                            this.cmbExcgId.Text = "BSE";
                            this.cmbExcgId.Enabled = false;
                        }
                }
            }
            catch (Exception exc)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LogForErrorLog, "frmSwitchOrderQuery", "PopulateExchange", exc, string.Empty, clsConstantsEnums.EnumCriticality.Critical, clsConstantsEnums.EnumRespOutputColor.NONE, "According to the user", clsConstantsEnums.EnumRequestType.Queue);
            }
        }

        /// <summary>
        /// Builds both status maps and the mode list; for 'T' users it also binds cboStatus here,
        /// since the mode handler binds it only for operator users.
        /// </summary>
        private void PopulateStatus()
        {
            try
            {
                this.cboStatus.Items.Clear();
                // Dictionary.Add throws on a duplicate key, so these entries can be added only
                // once per instance; a second call would land in the catch below.
                OrderStatus.Add("ALL", "%");
                OrderStatus.Add("Transit", "E");
                OrderStatus.Add("Ordered", "C");
                OrderStatus.Add("Cancelled", "D");
                OrderStatus.Add("Rejected", "R");

                // Filled before cboStatMode gets its selection, because setting SelectedIndex
                // raises cboStatMode_SelectedIndexChanged, which binds one of these maps straight
                // away.
                OrderStatusOffMkt.Add("ALL", "%");
                OrderStatusOffMkt.Add("Transit", "E");
                OrderStatusOffMkt.Add("Confirmation Pending", "C");
                OrderStatusOffMkt.Add("Sent To Exchange", "S");
                OrderStatusOffMkt.Add("Cancelled", "D");
                OrderStatusOffMkt.Add("Rejected", "R");
                OrderStatusOffMkt.Add("Queued", "P");

                // Mantis Ref :- 20508
                this.cboStatMode.Items.Clear();
                cboStatMode.Items.Add("Online");
                cboStatMode.Items.Add("OffMarket");

                // Choosing index 0 ("Online") fires the mode handler, which for operator users
                // binds OrderStatus and sets gbMfOnlineLumpsumOrders to true.
                cboStatMode.SelectedIndex = 0;

                // 'T' users always get the Online status map here; because the mode handler skips
                // them, switching to OffMarket does not rebind their status list.
                if (clsBALCommon.gobjclsLogin.UserType == 'T')
                {
                    // The BindingSource exposes each dictionary entry with Key and Value, so the
                    // label is shown and the code is returned by SelectedValue.
                    BindingSource newSrc = new BindingSource(OrderStatus, null);
                    cboStatus.DataSource = newSrc;
                    this.cboStatus.DisplayMember = "Key";
                    this.cboStatus.ValueMember = "Value";
                    this.cboStatus.Text = "ALL";
                }
            }
            catch (Exception exc)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LogForErrorLog, "frmSwitchOrderQuery", "PopulateStatus", exc, string.Empty, clsConstantsEnums.EnumCriticality.Critical, clsConstantsEnums.EnumRespOutputColor.NONE, "According to the user", clsConstantsEnums.EnumRequestType.Queue);
            }
        }

        /// <summary>
        /// Clears only the error text; the source choice is read later, when the request is built.
        /// </summary>
        private void cboSource_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                lblErrorMessage.Text = string.Empty;
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LogForErrorLog, "frmSwitchOrderQuery", "cboSource_SelectedIndexChanged", ex, string.Empty, clsConstantsEnums.EnumCriticality.Critical, clsConstantsEnums.EnumRespOutputColor.NONE, "According to the user", clsConstantsEnums.EnumRequestType.Queue);
            }
        }

        private void cmbExcgId_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                lblErrorMessage.Text = string.Empty;
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LogForErrorLog, "frmSwitchOrderQuery", "cmbExcgId_SelectedIndexChanged", ex, string.Empty, clsConstantsEnums.EnumCriticality.Critical, clsConstantsEnums.EnumRespOutputColor.NONE, "According to the user", clsConstantsEnums.EnumRequestType.Queue);
            }
        }

        //Mantis Ref:- 20508
        private void cboStatMode_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Cleared before the try block, so the old message is gone even if rebinding fails.
            lblErrorMessage.Text = string.Empty;
            try
            {
                // Only operator users switch status lists by mode; for others the binding made in
                // PopulateStatus is kept.
                if (clsBALCommon.gobjclsLogin.UserType == clsBALCommon.gobjclsVariable.OPERATOR_SPEEDEX_USER)
                {
                    if (cboStatMode.Text == "OffMarket")
                    {
                        BindingSource newSrc = new BindingSource(OrderStatusOffMkt, null);
                        this.cboStatus.DataSource = newSrc;
                        // Shared global flag set from the chosen mode: false for OffMarket, true
                        // for Online.
                        clsBALCommon.gobjclsVariable.gbMfOnlineLumpsumOrders = false;
                    }
                    else
                    {
                        BindingSource newSrc = new BindingSource(OrderStatus, null);
                        this.cboStatus.DataSource = newSrc;
                        clsBALCommon.gobjclsVariable.gbMfOnlineLumpsumOrders = true;
                    }
                    // Display and value members are reset after each DataSource swap so
                    // SelectedValue keeps returning the status code, and "ALL" is selected again.
                    if (cboStatMode.Items.Count > 0)
                    {
                        this.cboStatus.DisplayMember = "Key";
                        this.cboStatus.ValueMember = "Value";
                        this.cboStatus.Text = "ALL";
                    }
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LogForErrorLog, "frmSwitchOrderQuery", "cboStatMode_SelectedIndexChanged", ex, string.Empty, clsConstantsEnums.EnumCriticality.Low, clsConstantsEnums.EnumRespOutputColor.NONE, string.Empty, clsConstantsEnums.EnumRequestType.Queue);
            }
        }

        private void cboStatus_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                lblErrorMessage.Text = string.Empty;
            }
            catch (Exception exc)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LogForErrorLog, "frmSwitchOrderQuery", "cboStatus_SelectedIndexChanged", exc, string.Empty, clsConstantsEnums.EnumCriticality.Critical, clsConstantsEnums.EnumRespOutputColor.NONE, "According to the user", clsConstantsEnums.EnumRequestType.Queue);
            }
        }

        /// <summary>
        /// Checks the entries in a fixed order and stops at the first failure, showing its message
        /// in lblErrorMessage; only when every check passes is the shared result table cleared and
        /// the request sent.
        /// </summary>
        private void btnOk_Click(object sender, EventArgs e)
        {
            try
            {
                lblErrorMessage.Text = string.Empty;
                bool isValid = true;

                // An empty exchange list means the login has no usable mutual-fund exchange, so no
                // query is sent.
                if (cboSource.Text == "EXCHANGE")
                {
                    if (cmbExcgId.Items.Count == 0)
                    {
                        lblErrorMessage.Visible = true;
                        lblErrorMessage.Text = "Invalid Exchange";
                        return;
                    }
                }

                if (!isValid)
                {
                    lblErrorMessage.Visible = true;
                    lblErrorMessage.Text = "Invalid SchemeId";
                    return;
                }

                // Whitespace-only input counts as blank because the text is trimmed first.
                if (string.IsNullOrEmpty(txtClient.Text.Trim()))
                {
                    lblErrorMessage.Visible = true;
                    lblErrorMessage.Text = "ClientID cannot be blank";
                    return;
                }

                // ClientValidation runs on the trimmed ID; the blank check above has already
                // returned for empty text.
                if (!(clsBALCommon.gobjclsFunction.ClientValidation(txtClient.Text.Trim())) && txtClient.Text != "")
                {
                    lblErrorMessage.Visible = true;
                    lblErrorMessage.Text = "Invalid ClientID";
                    return;
                }
                // 'T' users are checked against the privileges of the typed client, fetched per
                // query; all other users fall to the else branch and its global privilege strings.
                if (clsBALCommon.gobjclsLogin.UserType == 'T' && !(txtClient.Text == string.Empty))
                {
                    string strClientNse = "N";
                    string strClientBse = "N";
                    // Both outputs start as "N" and are set by the lookup. With "ALL" selected,
                    // the query is refused only when both are "N"; for example, NSE "Y" and BSE
                    // "N" still lets it through.
                    clsBALCommon.gobjclsFunction.GetMFPrivForTWSClients(txtClient.Text.Trim(), out strClientNse, out strClientBse);

                    if (cmbExcgId.Text.Trim() == "NSE" && strClientNse == "N")
                    {
                        lblErrorMessage.Visible = true;
                        lblErrorMessage.Text = "Client does not have privilege on NSE MF.";
                        return;
                    }
                    else if (cmbExcgId.Text.Trim() == "BSE" && strClientBse == "N")
                    {
                        lblErrorMessage.Visible = true;
                        lblErrorMessage.Text = "Client does not have privilege on BSE MF.";
                        return;
                    }
                    else if (cmbExcgId.Text.Trim() == "ALL" && strClientBse == "N" && strClientNse == "N")
                    {
                        lblErrorMessage.Visible = true;
                        lblErrorMessage.Text = "Client does not have privilege on BSE MF and NSE MF.";
                        return;
                    }

                }
                else
                {
                    // Operator and other non-'T' users are checked against the global privilege
                    // strings; this branch has no check for "ALL".
                    if (cmbExcgId.Text.Trim() == "NSE" && clsVariables.gstrMFNseClientPriv == "N")
                    {
                        lblErrorMessage.Visible = true;
                        lblErrorMessage.Text = "Client does not have privilege on NSE MF";
                        return;
                    }
                    else if (cmbExcgId.Text.Trim() == "BSE" && clsVariables.gstrMFBseClientPriv == "N")
                    {
                        lblErrorMessage.Visible = true;
                        lblErrorMessage.Text = "Client does not have privilege on BSE MF";
                        return;
                    }
                }

                // Emptied before sending so the response handler fills tableExchangeSwitch from
                // this query alone, not on top of rows from an earlier query.
                clsVariables.tableExchangeSwitch.Clear();

                this.SendMFESwitchQueryRequest();
            }
            catch (Exception exc)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LogForErrorLog, "frmSwitchOrderQuery", "btnoK_Click", exc, string.Empty, clsConstantsEnums.EnumCriticality.Critical, clsConstantsEnums.EnumRespOutputColor.NONE, "According to the user", clsConstantsEnums.EnumRequestType.Queue);
            }
        }

        /// <summary>
        /// Hides the select list, clears the loaded flag, releases the form from the MDI and closes
        /// it through the MDI's reference to it.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            try
            {
                lblErrorMessage.Text = string.Empty;

                // The select-list form is hidden both before and after the close, so it stays
                // hidden whatever the close does to focus.
                if (clsMain.gobjFrmMdi.gobjfrmSelListMF != null)
                {
                    clsMain.gobjFrmMdi.gobjfrmSelListMF.Visible = false;
                }
                clsVariables.isSwitchQueryLoaded = false;
                // Released before Close, because closing raises FormClosed, which sets
                // gobjfrmSwitchOrderQueryMF to null.
                clsMain.gobjFrmMdi.ReleaseMyForm(this);
                clsMain.gobjFrmMdi.gobjfrmSwitchOrderQueryMF.Close();

                if (clsMain.gobjFrmMdi.gobjfrmSelListMF != null)
                {
                    clsMain.gobjFrmMdi.gobjfrmSelListMF.Visible = false;
                }
            }
            catch (Exception exc)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LogForErrorLog, "frmSwitchOrderQuery", "btnCancel_Click", exc, string.Empty, clsConstantsEnums.EnumCriticality.Critical, clsConstantsEnums.EnumRespOutputColor.NONE, "According to the user", clsConstantsEnums.EnumRequestType.Queue);
            }
        }

        /// <summary>
        /// Each key press replaces the MDI's select-list form with a new, cleared frmSelectList
        /// owned by the MDI, before the key itself is checked.
        /// </summary>
        private void txtClient_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            try
            {
                lblErrorMessage.Text = string.Empty;
                clsMain.gobjFrmMdi.gobjfrmSelListMF = new frmSelectList();
                clsMain.gobjFrmMdi.gobjfrmSelListMF.Owner = clsMain.gobjFrmMdi;
                clsMain.gobjFrmMdi.gobjfrmSelListMF.itmClear();
                // Down arrow or Shift+F7 opens the client picker the same way a double-click does.
                if (e.KeyCode == Keys.Down)
                {
                    txtClient_DoubleClick(sender, e);
                }
                else if (e.Shift && e.KeyCode == Keys.F7)
                {
                    txtClient_DoubleClick(sender, e);
                }
            }
            catch (Exception exc)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LogForErrorLog, "frmSwitchOrderQuery", "txtClient_KeyDown", exc, string.Empty, clsConstantsEnums.EnumCriticality.Critical, clsConstantsEnums.EnumRespOutputColor.NONE, "According to the user", clsConstantsEnums.EnumRequestType.Queue);
            }
        }

        /// <summary>
        /// Always closes any client list that is open and opens a fresh one, so the picker reflects
        /// the current client text and exchange.
        /// </summary>
        private void txtClient_DoubleClick(object sender, EventArgs e)
        {
            try
            {
                lblErrorMessage.Text = string.Empty;
                // isClientListLoaded and the MDI reference are both checked, since either can show
                // that a list is still open.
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

                    // Tells the client list it was opened from the switch order query, so its
                    // choice can be routed back here.
                    clsMain.gobjFrmMdi.gobjfrmClientListMF.PropClientListLoadedFrom = (Convert.ToInt16(clsConstantsEnums.EnumGetClientID.MFSWITCHORDERQUERY));
                    // The client ID is passed only when the trimmed text is not empty, so an empty
                    // box opens an unfiltered list.
                    if (this.txtClient.Text.Trim() != "" && this.txtClient.Text.Trim() != null)
                    {
                        clsMain.gobjFrmMdi.gobjfrmClientListMF.PropClientID = this.txtClient.Text.Trim();
                    }
                    clsMain.gobjFrmMdi.gobjfrmClientListMF.PropExchange = cmbExcgId.Text.Trim();
                    clsMain.gobjFrmMdi.gobjfrmClientListMF.Show();
                    clsMain.gobjFrmMdi.gobjfrmClientListMF.txtClientName.Focus();
                    clsVariables.isClientListLoaded = true;
                }
            }
            catch (Exception exc)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LogForErrorLog, "frmSwitchOrderQuery", "txtClient_DoubleClick", exc, string.Empty, clsConstantsEnums.EnumCriticality.Critical, clsConstantsEnums.EnumRespOutputColor.NONE, "According to the user", clsConstantsEnums.EnumRequestType.Queue);
            }
        }

        /// <summary>
        /// Allows only letters, digits, '&amp;' and backspace; any other key, such as '-', is
        /// marked handled and never reaches the box. Letters are shown in upper case because of the
        /// box's CharacterCasing setting.
        /// </summary>
        private void txtClient_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                lblErrorMessage.Text = string.Empty;
                // In this C# string "\b" is the backspace character itself, so the class lets
                // backspace through and deleting still works.
                Regex re = new Regex("[A-Za-z0-9&\b]");
                if (re.IsMatch(e.KeyChar.ToString()))
                {
                    e.Handled = false;
                }
                else
                {
                    e.Handled = true;
                }
            }
            catch (Exception exc)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LogForErrorLog, "frmSwitchOrderQuery", "txtClient_KeyPress", exc, string.Empty, clsConstantsEnums.EnumCriticality.Critical, clsConstantsEnums.EnumRespOutputColor.NONE, "According to the user", clsConstantsEnums.EnumRequestType.Queue);
            }
        }

        /// <summary>
        /// Clears the error text on every edit and looks up the client type of the trimmed text.
        /// </summary>
        private void txtClient_TextChanged(object sender, EventArgs e)
        {
            try
            {
                lblErrorMessage.Text = string.Empty;
                string clientType = string.Empty;
                clientType = clsBALCommon.gobjclsValidation.GetClientType(this.txtClient.Text.Trim());
            }
            catch (Exception exc)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LogForErrorLog, "frmSwitchOrderQuery", "txtClient_KeyPress", exc, string.Empty, clsConstantsEnums.EnumCriticality.Critical, clsConstantsEnums.EnumRespOutputColor.NONE, "According to the user", clsConstantsEnums.EnumRequestType.Queue);
            }
        }

        /// <summary>
        /// Clears the shared references so other code no longer finds this form, detaches from the
        /// socket, closes the select list and returns focus to another mutual-fund form.
        /// </summary>
        private void frmSwitchOrderQuery_FormClosed(object sender, FormClosedEventArgs e)
        {
            try
            {
                clsVariables.isSwitchQueryLoaded = false;
                clsMain.gobjFrmMdi.gobjfrmSwitchOrderQueryMF = null;
                // Without this the socket event would still hold the closed form and call its
                // handler on later responses.
                this.UnSubscribeEvents();
                if (clsMain.gobjFrmMdi.gobjfrmSelListMF != null)
                {
                    clsMain.gobjFrmMdi.gobjfrmSelListMF.Close();
                    clsMain.gobjFrmMdi.gobjfrmSelListMF.Dispose();
                }
                // SetFocusInMFForms picks the form to focus next; nothing is focused when it
                // returns null.
                Form currActiveForm = null;
                currActiveForm = clsBALCommon.gobjclsFunction.SetFocusInMFForms(this);
                if (currActiveForm != null)
                {
                    currActiveForm.Focus();
                }
            }
            catch (Exception exc)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LogForErrorLog, "frmSwitchOrderQuery", "frmSwitchOrderQuery_FormClosed", exc, string.Empty, clsConstantsEnums.EnumCriticality.Low, clsConstantsEnums.EnumRespOutputColor.NONE, string.Empty, clsConstantsEnums.EnumRequestType.Queue);
            }
        }

        #endregion

        #region Methods
        /// <summary>
        /// Matches the handler's signature so a response raised on a socket thread can be
        /// marshalled to the UI thread with Invoke.
        /// </summary>
        private delegate void ORSResp(byte[] pRelayDataReceived);

        /// <summary>
        /// gets the Structure and Sends request to Host
        /// </summary>
        public byte[] SendMFESwitchQueryRequest()
        {
            try
            {
                // Returns the serialized bytes that were sent, or null when building or sending
                // fails.
                byte[] returnValue = null;
                INT_MFD_QRY_REQ request = new INT_MFD_QRY_REQ();
                lblErrorMessage.Text = string.Empty;

                string strExchangeId = string.Empty;
                string strSource = string.Empty;
                string strType = string.Empty;
                // Every request from this form is marked with the type "SW", padded to five
                // characters below.
                strType = "SW";
                if (this.cboSource.Text.Equals("EXCHANGE"))
                {
                    strSource = "EXCHANGE";
                    // "ALL" is sent as the "%" wildcard; any other exchange is sent by its trimmed
                    // ID, so "BSE" becomes "BSE   " after padding to six.
                    if (this.cmbExcgId.Text.Equals("ALL"))
                    {
                        strExchangeId = "%";
                    }
                    else
                    {
                        strExchangeId = this.cmbExcgId.Text.Trim();
                    }
                }
                else if (this.cboSource.Text.Equals("DISTRIBUTION"))
                {
                    strSource = "DISTRIBUTION";
                    strExchangeId = string.Empty;
                }
                else if (this.cboSource.Text.Equals("ALL"))
                {
                    strSource = string.Empty;
                    strExchangeId = string.Empty;
                }

                // TxnType is five characters: "D" gives "D    "; a mode text other than "DEMAT" or
                // "PHYSICAL" gives "ALL  ".
                if (cboStatMode.Text == "DEMAT")
                {
                    request.TxnType = "D".PadRight(5).ToCharArray();
                }
                else if (cboStatMode.Text == "PHYSICAL")
                {
                    request.TxnType = "P".PadRight(5).ToCharArray();
                }
                else
                {
                    request.TxnType = "ALL".PadRight(5).ToCharArray();
                }

                string strClientId = string.Empty;
                // A 'T' user with an empty client box queries every client with "%"; other users
                // send their trimmed text.
                if (txtClient.Text == string.Empty && clsBALCommon.gobjclsLogin.UserType == 'T')
                {
                    strClientId = "%";
                }
                else
                {
                    strClientId = txtClient.Text.Trim();
                }
                string strSchemeId = string.Empty;
                strSchemeId = "%";

                // The buttons stay disabled until a reply arrives; the no-records path of the
                // response handler enables them again.
                this.Cursor = Cursors.WaitCursor;
                this.btnOk.Enabled = false;
                this.btnCancel.Enabled = false;

                // The header carries the exchange combo's own text, so "ALL" goes as "ALL   " here
                // while the body's ExcgId holds "%".
                request.IntReqHeader.ExcgId = this.cmbExcgId.Text.Trim().PadRight(6).ToCharArray();
                // MsgLength is the unmanaged size of the whole struct, header included, cast to
                // short.
                request.IntReqHeader.MsgLength = (short)Marshal.SizeOf(request);
                request.IntReqHeader.Segment = Convert.ToString('M').ToCharArray();
                request.IntReqHeader.SeqNo = clsVariables.GetOrderSequenceNo();
                request.IntReqHeader.UserIdOrLogPktId = clsBALCommon.gobjclsFunction.ConvertToInt(clsBALCommon.gobjclsVariable.LoginID);
                request.IntReqHeader.UserTypeOrLogInfoType = Convert.ToString(clsBALCommon.gobjclsLogin.UserType).ToCharArray();
                // Online sends 'N' and OffMarket sends 'O'; with no mode selected OnOffMode keeps
                // its default value.
                if (cboStatMode.Text == "Online")
                {
                    request.OnOffMode = 'N';
                }
                else if (cboStatMode.Text == "OffMarket")
                {
                    request.OnOffMode = 'O';
                }
                request.IntReqHeader.InternalTransCode = -9214; // Mantis Ref:- 19242

                // Each text field is padded with spaces to its fixed width; a longer value is not
                // cut and is handed to the struct at its full length.
                request.ExcgId = strExchangeId.PadRight(6).ToCharArray();
                request.ClientId = strClientId.PadRight(12).ToCharArray();
                request.SchemeId = strSchemeId.PadRight(30).ToCharArray();
                // SelectedValue is the status code from the bound dictionary, so "Transit" gives
                // 'E' and "ALL" gives '%'.
                request.ReqOrdStatus = Convert.ToChar(cboStatus.SelectedValue);
                request.Source = strSource.PadRight(12).ToCharArray();

                request.Type = strType.PadRight(5).ToCharArray();

                // Twiddle returns a new struct that replaces request; it runs after every field is
                // set so all of them pass through it.
                request = request.Twiddle();

                // RawSerialize turns the struct into the byte array that the MDI sends to the ORS
                // and that this method returns.
                returnValue = clsBALCommon.RawSerialize(request);
                clsMain.gobjFrmMdi.SendDataToOrs(returnValue);
                return returnValue;
            }
            catch (Exception exc)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LogForErrorLog, "frmSwitchOrderQuery", "SendMFESwitchQueryRequest", exc, string.Empty, clsConstantsEnums.EnumCriticality.Low, clsConstantsEnums.EnumRespOutputColor.NONE, string.Empty, clsConstantsEnums.EnumRequestType.Queue);
                return null;
            }
        }

        /// <summary>
        /// Adds the response handler to the socket's switch-query event; when the socket is null
        /// nothing happens.
        /// </summary>
        private void SubscribeEvents()
        {
            try
            {
                if (mobjOrsSocket != null)
                {
                    mobjOrsSocket.OnMFESwitchOrderQryReceived += new clsSocketLayer.DataReceivedEventHandler(this.mobjORSSock_OnMFESwitchQueryResponse);
                }
            }
            catch (Exception exc)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LogForErrorLog, "frmSwitchOrderQuery", "SubscribeEvents", exc, string.Empty, clsConstantsEnums.EnumCriticality.Low, clsConstantsEnums.EnumRespOutputColor.NONE, string.Empty, clsConstantsEnums.EnumRequestType.Queue);
            }
        }

        /// <summary>
        /// Removes the handler added in SubscribeEvents; a new delegate works for removal because
        /// delegates compare equal when target and method match.
        /// </summary>
        private void UnSubscribeEvents()
        {
            try
            {
                if (mobjOrsSocket != null)
                {
                    // Same null guard as SubscribeEvents, so a form built without a socket closes
                    // without error.
                    mobjOrsSocket.OnMFESwitchOrderQryReceived -= new clsSocketLayer.DataReceivedEventHandler(this.mobjORSSock_OnMFESwitchQueryResponse);
                }
            }
            catch (Exception exc)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LogForErrorLog, "frmSwitchOrderQuery", "UnSubscribeEvents", exc, string.Empty, clsConstantsEnums.EnumCriticality.Low, clsConstantsEnums.EnumRespOutputColor.NONE, string.Empty, clsConstantsEnums.EnumRequestType.Queue);
            }
        }

        /// <summary>
        /// Data Received from Host is converted into respective structure and then into spread
        /// </summary>
        /// <param name="data">Data Received from Host</param>
        public void mobjORSSock_OnMFESwitchQueryResponse(byte[] data)
        {
            try
            {
                // Socket events may arrive on another thread, so the call is re-run on the UI
                // thread and this call ends.
                if (this.InvokeRequired)
                {
                    this.Invoke(new ORSResp(mobjORSSock_OnMFESwitchQueryResponse), new object[] { data });
                    return;
                }

                INT_RESP_HEADER respheader = new INT_RESP_HEADER();
                INT_MFE_SWITCH_ORDER_QRY_RESP responseStruc = new INT_MFE_SWITCH_ORDER_QRY_RESP();

                // The header is read first, on its own, so replies for other segments or message
                // codes are dropped before the full struct is read.
                respheader = (INT_RESP_HEADER)clsBALCommon.ConvertByteTOStructure(data, respheader.GetType());
                respheader = respheader.Twiddle();

                // Only segment 'M' replies are handled, the segment this form puts in its
                // requests.
                if (respheader.Segment != 'M')
                {
                    return;
                }
                // Only message code -9215 is handled; every other code is ignored here.
                if (respheader.MsgCode != -9215)
                {
                    return;
                }

                responseStruc = (INT_MFE_SWITCH_ORDER_QRY_RESP)clsBALCommon.ConvertByteTOStructure(data, responseStruc.GetType());
                responseStruc = responseStruc.Twiddle();

                // An error or a zero record count is a no-records result: it is shown on the first
                // loaded form, either this query form or the switch order book.
                if (responseStruc.IntRespHeader.ErrorId != 0 || responseStruc.TotRecords == 0)
                {
                    // This form gets its buttons and cursor back, undoing what
                    // SendMFESwitchQueryRequest disabled.
                    if (clsVariables.isSwitchQueryLoaded)
                    {
                        lblErrorMessage.Visible = true;
                        lblErrorMessage.Text = "No records found";
                        this.btnOk.Enabled = true;
                        this.btnCancel.Enabled = true;
                        this.Cursor = Cursors.Default;
                        this.Focus();
                    }
                    else if (clsVariables.isSwitchOrderBookLoaded)
                    {
                        // When only the order book is loaded, it shows the message and its buttons
                        // and cursor are restored.
                        clsMain.gobjFrmMdi.gobjfrmSwitchOrderBookMF.lblErrMsg.Visible = true;
                        clsMain.gobjFrmMdi.gobjfrmSwitchOrderBookMF.lblErrMsg.Text = "No Records Found";
                        clsMain.gobjFrmMdi.gobjfrmSwitchOrderBookMF.btnClose.Enabled = true;
                        clsMain.gobjFrmMdi.gobjfrmSwitchOrderBookMF.btnOrdCancel.Enabled = true;
                        clsMain.gobjFrmMdi.gobjfrmSwitchOrderBookMF.btnQuery.Enabled = true;
                        clsMain.gobjFrmMdi.gobjfrmSwitchOrderBookMF.btnRefresh.Enabled = true;
                        clsMain.gobjFrmMdi.gobjfrmSwitchOrderBookMF.Cursor = Cursors.Default;
                    }
                    return;
                }
                // Each good reply adds its records to tableExchangeSwitch before the MsgType test,
                // so that test decides only when the order book is opened or refreshed.
                if (responseStruc.IntRespHeader.ErrorId == 0 && responseStruc.TotRecords != 0)
                {
                    clsBALCommon.gobjclsFunction.filltableExchangeSwitch(responseStruc);
                }

                // Only a reply with MsgType 'T' goes on to open or refresh the order book; other
                // replies stop after filling the table.
                if (responseStruc.MsgType == 'T')
                {
                    // If the order book is not open, OpenMFExchangeSwitchBook opens it; otherwise
                    // its grid is refreshed from the shared table.
                    if (!clsVariables.isSwitchOrderBookLoaded)
                    {
                        clsMain.gobjFrmMdi.OpenMFExchangeSwitchBook();
                    }
                    else
                    {
                        // A four-decimal currency cell type without a symbol, capped at 1E+18, is
                        // applied to columns 11 and 19 below.
                        CurrencyCellType curType = new CurrencyCellType();
                        curType.DecimalPlaces = 4;
                        curType.ShowCurrencySymbol = false;
                        curType.MaximumValue = Convert.ToDecimal(1E+18);

                        CurrencyCellType curType1 = new CurrencyCellType();
                        curType1.DecimalPlaces = 2;
                        curType1.ShowCurrencySymbol = false;
                        curType1.MaximumValue = Convert.ToDecimal(1E+18);

                        int irow = clsVariables.tableExchangeSwitch.Rows.Count;

                        // One pass per table row, so the cell types cover exactly the rows about
                        // to be bound.
                        for (int i = 0; i < irow; i++)
                        {
                            clsMain.gobjFrmMdi.gobjfrmSwitchOrderBookMF.fpSprSwitchOrderBook_Sheet1.Cells[i, 19].CellType = curType;
                            clsMain.gobjFrmMdi.gobjfrmSwitchOrderBookMF.fpSprSwitchOrderBook_Sheet1.Cells[i, 11].CellType = curType;
                        }
                        // The grid is unbound first and then bound again, so it rereads the
                        // refilled table.
                        clsMain.gobjFrmMdi.gobjfrmSwitchOrderBookMF.fpSprSwitchOrderBook_Sheet1.DataSource = null;
                        clsMain.gobjFrmMdi.gobjfrmSwitchOrderBookMF.fpSprSwitchOrderBook_Sheet1.DataSource = clsVariables.tableExchangeSwitch;
                        clsMain.gobjFrmMdi.gobjfrmSwitchOrderBookMF.updateTextBoxes();

                        clsMain.gobjFrmMdi.gobjfrmSwitchOrderBookMF.btnClose.Enabled = true;
                        clsMain.gobjFrmMdi.gobjfrmSwitchOrderBookMF.btnOrdCancel.Enabled = true;
                        clsMain.gobjFrmMdi.gobjfrmSwitchOrderBookMF.btnQuery.Enabled = true;
                        clsMain.gobjFrmMdi.gobjfrmSwitchOrderBookMF.btnRefresh.Enabled = true;
                        clsMain.gobjFrmMdi.gobjfrmSwitchOrderBookMF.Cursor = Cursors.Default;
                        // The order book is brought to the front only when its active row is 0.
                        if (clsMain.gobjFrmMdi.gobjfrmSwitchOrderBookMF.PropActiveRowIndex == 0)
                        {
                            clsMain.gobjFrmMdi.gobjfrmSwitchOrderBookMF.ActivateForm();
                        }
                    }
                }
            }
            catch (Exception exc)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LogForErrorLog, "frmSwitchOrderQuery", "mobjORSSock_OnMFESwitchQueryResponse", exc, string.Empty, clsConstantsEnums.EnumCriticality.Low, clsConstantsEnums.EnumRespOutputColor.NONE, string.Empty, clsConstantsEnums.EnumRequestType.Queue);
            }
        }


        #endregion
    }
}
