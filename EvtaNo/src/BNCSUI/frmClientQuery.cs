/*
 * Sets up the filter dialog for client queries. Which controls show, which lists are filled and
 * the starting width depend on the query kind in the shared variable object and on login and
 * organisation flags. The constructor builds the controls and sets localized captions. Load runs
 * one switch branch per query kind to fill data, sort order and order types, and then sets the
 * flag that lets the combo-box handlers act. After that, exchange changes refresh segment and
 * book, segment changes refresh instruments, options, product ids and statuses, and status changes
 * toggle client-type controls, window width and the global online-orders flag.
 */
#region NameSpaces
using RaldeVia.MiraVex;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Security.Permissions;
using System.Windows.Forms;
using static RaldeVia.MiraVex.clsConstantsEnums;
#endregion

namespace EvtaNo.BNCSUI
{
    public partial class frmClientQuery : Form
    {
        #region Private Variables
        /// <summary>
        /// Snapshot holders for query details, pending orders and order queries; none of the code
        /// shown here reads or assigns them.
        /// </summary>
        ClientQueryDetails detailsQuerySnap;
        /// <summary>
        /// Gates the exchange, segment, instrument and status change handlers. Load sets it only at
        /// the end of a matched switch branch, so selection events raised while the lists are being
        /// filled do nothing. If the query kind matches no branch it stays false and those handlers
        /// stay inert.
        /// </summary>
        private bool _isFormloaded = false;
        private clsClientQueries mobjQry = new clsClientQueries();
        private clsSocketLayer mobjSocketLayer = new clsSocketLayer();
        /// <summary>
        /// Separate from _isFormloaded: set as the last step of Load, so it is true only when every
        /// step of Load ran without throwing.
        /// </summary>
        private bool isFormLoaded;
        /// <summary>
        /// True only for the square-off log query. It makes segment changes fill the order-status
        /// list through PopulateOrderStatusForNetPosition instead of the general PopulateStatus
        /// call.
        /// </summary>
        private bool SetFlagValueForNetPosition;
        Dictionary<string, string> sortList = new Dictionary<string, string>();
        PendingOrdersSnapShot PendingRefreshOrders;
        OrdersQuerySnapShot QuerySnapshot;
        /// <summary>
        /// Reset to false on every Load, then set to true by the order, trade, square-off log and
        /// open-orders branches, but not by the net-position or activity-log branches.
        /// </summary>
        private bool enableInteropExchAll = false;
        /// <summary>
        /// Narrower form width: the starting width minus the sort group box width and two more
        /// pixels. For example, 800 wide with a 200-wide sort group gives 598.
        /// </summary>
        private int formWidthOWS;
        /// <summary>
        /// Full form width captured at Load, used to restore the window after it was narrowed.
        /// </summary>
        private int formWidthTWS;

        #endregion

        protected override CreateParams CreateParams
        {
            // Under Code Access Security, a Demand makes every caller up the stack need
            // unmanaged-code permission before the style can be read. Runtimes without CAS ignore
            // it.
            [SecurityPermissionAttribute(SecurityAction.Demand, UnmanagedCode = true)]
            get
            {
                CreateParams cp = base.CreateParams;
                // Under this extended style the window paints itself and all child controls in one
                // double-buffered pass from the bottom up. This cuts flicker when many child
                // controls are shown, hidden or moved together.
                cp.ExStyle |= 0x02000000;  // Turn on WS_EX_COMPOSITED
                return cp;
            }
        }
        #region Constructor
        /// <summary>
        /// Constructor
        /// </summary>
        public frmClientQuery(clsSocketLayer pobjSocket)
        {
            try
            {
                // The passed socket layer replaces the instance made by the field initializer, so
                // all later socket use goes through the caller's object.
                mobjSocketLayer = pobjSocket;
                InitializeComponent();
                // Must run after InitializeComponent, because the labels it captions only exist
                // once the designer code has created them.
                InitializeResources();

                this.lblError.MouseMove += new System.Windows.Forms.MouseEventHandler(lblError_Mousemove);
                // Three KeyPress handlers are attached to the strike-price box and all run on each
                // key press, in the order they were added.
                this.txtStrPrice.KeyPress += clsBALCommon.gobjclsFunction.KeyPressDecimal;
                this.txtStrPrice.KeyPress += clsBALCommon.gobjclsFunction.KeyPressDecimal4Digit;
                this.txtStrPrice.KeyPress += clsBALCommon.gobjclsFunction.KeyPressPriceMaxLength;

            }
            catch (Exception ex)
            {
                // Only the exception message is logged and nothing is rethrown. If a step fails,
                // the form is still returned, possibly without captions or handlers.
                clsBALCommon.gobjclsFunction.LogInformation(EnumLogFOR.RMS, "frmClientQuery()", "frmClientQuery() " + Environment.NewLine + "Error:" + ex.Message);
            }
        }
        #endregion Constructor

        /// <summary>
        /// Replaces each label caption with the resource string whose key is the form name plus the
        /// label name, so the captions follow the resource set rather than the designer text.
        /// </summary>
        private void InitializeResources()
        {
            lblExch.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmClientQuery_lblExch");
            lblSegment.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmClientQuery_lblSegment");
            lblInstrument.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmClientQuery_lblInstrument");
            lblBook.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmClientQuery_lblBook");
            lblSymbol.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmClientQuery_lblSymbol");
            lblExpDate.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmClientQuery_lblExpDate");
            lblStrPrice.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmClientQuery_lblStrPrice");
            lblOpt.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmClientQuery_lblOpt");
            lblClientType.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmClientQuery_lblClientType");
            lblStatus.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmClientQuery_lblStatus");
            lblProCli.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmClientQuery_lblProCli");
            lblClientId.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmClientQuery_lblClientId");
            lblBookId.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmClientQuery_lblBookId");
            lblProductId.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmClientQuery_lblProductId");
            lblOrderStatus.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmClientQuery_lblOrderStatus");
            lblOMS.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmClientQuery_lblOMS");
            lblIntRefId.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmClientQuery_lblIntRefId");
        }


        private void frmClientQuery_Load(object sender, EventArgs e)
        {
            try
            {
                // The width is read through the MDI parent's stored reference to the client query
                // form, not through this. That reference must be set before Load runs, or the null
                // access is caught and logged and the rest of Load is skipped.
                formWidthTWS = clsMain.gobjFrmMdi._objfrmClientQuery.Width;
                formWidthOWS = formWidthTWS - (gbSortBy.Width + 2);
                enableInteropExchAll = false;
                // Clears the shared activity-log marker each time the dialog opens, so an earlier
                // query's value does not carry over.
                clsVariables.IsActivityLogFromPreviousTrades = string.Empty;
                SetPositionClientQuery();
                SetfrmClientQueryColor();

                // Client type starts disabled for everyone. Later steps re-enable it only for
                // non-AFI users whose user type is T.
                lblClientType.Enabled = false;
                cboClientType.Enabled = false;
                //OLD lbl
                lblBookId.Enabled = false;
                lblBookId.Visible = false;
                //OLD txt
                txtBookId.Enabled = false;
                txtBookId.Visible = false;

                // With the public check on and the organisation set to either of the two names
                // compared here, login user type W hides the client-type filter completely instead
                // of just disabling it.
                if (clsVariables.gbPublicChk == true)
                {
                    if ("AXIS".Equals(clsVariables.gstrOrganisation) || "SBI".Equals(clsVariables.gstrOrganisation))
                    {
                        if (clsBALCommon.gobjclsLogin.UserType == 'W')
                        {
                            lblClientType.Visible = false;
                            cboClientType.Visible = false;
                        }
                    }
                }

                // One branch per query kind. Every branch fills the data, loads the sorting order
                // for a key and then fills the sort list, and fills the order-type list before
                // picking its default. Only the open-orders branch sets _isFormloaded before
                // PopulateData, so in that branch the change handlers already react while data is
                // being filled.
                switch (clsBALCommon.gobjclsVariable.Queries)
                {
                    case EnumQueries.ORDER_LOG:
                    case EnumQueries.PENDING_ORDERS:
                    case EnumQueries.TODAYS_ORDERS_LOG:
                    case EnumQueries.LAST_NTRADED_SEC:
                    case EnumQueries.MOST_ACTIVE:
                    case EnumQueries.VALUE:
                    case EnumQueries.BULK:
                    case EnumQueries.SQUARE_OFF_INDIVIDUAL:
                    case EnumQueries.OPEN_PENDING_ORDER:
                    case EnumQueries.SQUARE_OFF_SUMMARY:
                    case EnumQueries.SQUARE_OFF_DETAIL:
                        enableInteropExchAll = true;
                        lblFrom.Visible = false;
                        dtpFrom.Visible = false;
                        lblToTime.Visible = false;
                        dtpToTime.Visible = false;
                        // With AFI on, the online/off-market status filter is hidden for these
                        // order-style queries.
                        if (clsVariables.gstrAFI == true)
                        {
                            cboStatus.Visible = false;
                            lblStatus.Visible = false;
                        }
                        txtBookId.Enabled = false;
                        PopulateData();
                        GetSortingOrder("PENDING");
                        PopulateSortList();
                        cboOrderType.Visible = true;
                        lblOrderType.Visible = true;
                        populateOrderType();
                        // When oldORS is 1 the order-type filter starts on Normal Orders;
                        // otherwise it starts on ALL. The text is set after binding so it replaces
                        // the first-entry default chosen in populateOrderType.
                        if (clsVariables.oldORS==1)
                        {
                            cboOrderType.Text = "Normal Orders";
                        }
                        else
                        {
                            cboOrderType.Text = "ALL";
                        }
                        _isFormloaded = true;
                        break;

                    case EnumQueries.NET_POSITION:
                        lblFrom.Visible = false;
                        dtpFrom.Visible = false;
                        lblToTime.Visible = false;
                        dtpToTime.Visible = false;
                        cboStatus.Visible = false;
                        lblStatus.Visible = false;
                        txtBookId.Enabled = false;
                        lblOrderStatus.Visible = false;
                        cboOrderStatus.Visible = false;
                        // Net position hides the sort group before SetControlsPosition runs, so
                        // the layout is computed without it.
                        gbSortBy.Visible = false;
                        SetControlsPosition();
                        // PopulateData runs after the layout step and before the sort order is
                        // loaded.
                        PopulateData();
                        GetSortingOrder("NET_POSITION");
                        PopulateSortList();
                        cboStatus.Visible = false;
                        lblStatus.Visible = false;
                        cboOrderType.Visible = false;
                        lblOrderType.Visible = false;
                        populateOrderType();
                        if (clsVariables.oldORS == 1)
                        {
                            cboOrderType.Text = "Normal Orders";
                        }
                        else
                        {
                            cboOrderType.Text = "ALL";
                        }
                        _isFormloaded = true;
                        break;
                    case EnumQueries.TRADE_LOG:
                        enableInteropExchAll = true;
                        // The trade log defaults to a whole-day range, 00:00:00 to 23:59:59. For
                        // the speedex operator user, these pickers are hidden a few lines below.
                        dtpFrom.Text = "00:00:00";
                        dtpToTime.Text = "23:59:59";
                        SetTradePosition();
                        cboStatus.Visible = false;
                        cboOrderStatus.Visible = false;
                        lblOrderStatus.Visible = false;
                        cboOrderStatus.Text = string.Empty;
                        lblStatus.Visible = false;
                        PopulateData();
                        GetSortingOrder("TRADE");
                        PopulateSortList();
                        cboOrderType.Visible = false;
                        lblOrderType.Visible = false;
                        populateOrderType();
                        if (clsVariables.oldORS == 1)
                        {
                            cboOrderType.Text = "Normal Orders";
                        }
                        else
                        {
                            cboOrderType.Text = "ALL";
                        }
                        if (clsVariables.gstrUserType == clsBALCommon.gobjclsVariable.OPERATOR_SPEEDEX_USER.ToString())
                        {
                            lblFrom.Visible = false;
                            dtpFrom.Visible = false;
                            lblToTime.Visible = false;
                            dtpToTime.Visible = false;
                        }
                        cboStatus.Visible = false;
                        lblStatus.Visible = false;
                        _isFormloaded = true;
                        break;

                    case EnumQueries.SQUARE_OFF_LOG:
                        enableInteropExchAll = true;
                        dtpFrom.Visible = false;
                        dtpToTime.Visible = false;
                        lblFrom.Visible = false;
                        lblToTime.Visible = false;
                        txtBookId.Enabled = false;
                        cboStatus.Visible = false;
                        lblStatus.Visible = false;
                        // In the square-off log the order-status combo is reused as an order-type
                        // filter, so its label is renamed.
                        lblOrderStatus.Text = "Order Type";
                        // Must be set before PopulateDataForNetPosition, because segment changes
                        // raised later read it to choose the net-position status list.
                        SetFlagValueForNetPosition = true;
                        // This branch fills its data through PopulateDataForNetPosition instead of
                        // PopulateData, then loads the net-position sort order.
                        PopulateDataForNetPosition();
                        GetSortingOrder("NET_POSITION");
                        PopulateSortList();
                        cboStatus.Visible = false;
                        lblStatus.Visible = false;
                        cboOrderType.Visible = false;
                        lblOrderType.Visible = false;
                        populateOrderType();
                        if (clsVariables.oldORS == 1)
                        {
                            cboOrderType.Text = "Normal Orders";
                        }
                        else
                        {
                            cboOrderType.Text = "ALL";
                        }
                        _isFormloaded = true;
                        break;

                    case EnumQueries.ACTIVITY_LOG:
                        // SetTradePosition arranges the controls for the activity log as well, but
                        // the time pickers and order-status filter are then hidden.
                        SetTradePosition();
                        dtpFrom.Visible = false;
                        dtpToTime.Visible = false;
                        lblFrom.Visible = false;
                        lblToTime.Visible = false;
                        cboOrderStatus.Visible = false;
                        lblOrderStatus.Visible = false;
                        PopulateData();
                        // When the dialog is opened over the market watch, the OMS filter starts
                        // at its third entry. With no active MDI child it keeps its default.
                        if (clsMain.gobjFrmMdi.ActiveMdiChild != null && clsMain.gobjFrmMdi.ActiveMdiChild.GetType() == typeof(frmMarketWatch))
                        {
                            cboOms.SelectedIndex = 2;
                        }
                        GetSortingOrder("ACTIVITY_LOG");
                        PopulateSortList();
                        cboOrderType.Visible = false;
                        lblOrderType.Visible = false;
                        populateOrderType();
                        if (clsVariables.oldORS == 1)
                        {
                            cboOrderType.Text = "Normal Orders";
                        }
                        else
                        {
                            cboOrderType.Text = "ALL";
                        }
                        if (clsVariables.gstrUserType == clsBALCommon.gobjclsVariable.OPERATOR_SPEEDEX_USER.ToString())
                        {
                            lblFrom.Visible = false;
                            dtpFrom.Visible = false;
                            lblToTime.Visible = false;
                            dtpToTime.Visible = false;
                        }
                        _isFormloaded = true;
                        break;

                    case EnumQueries.OPEN_ORDERS:
                        enableInteropExchAll = true;
                        // Open orders fixes order status to a single Pending entry, selects it and
                        // locks the combo, so only pending orders can be asked for.
                        cboOrderStatus.Items.Add("Pending");
                        cboOrderStatus.SelectedIndex = 0;
                        cboOrderStatus.Enabled = false;
                        lblFrom.Visible = false;
                        dtpFrom.Visible = false;
                        lblToTime.Visible = false;
                        dtpToTime.Visible = false;
                        txtBookId.Enabled = false;
                        // Set before PopulateData here, unlike the other branches. Selection
                        // changes raised while filling will run the segment, instrument and status
                        // handlers.
                        _isFormloaded = true;
                        PopulateData();
                        GetSortingOrder("PENDING");
                        PopulateSortList();
                        cboOrderType.Visible = true;
                        lblOrderType.Visible = true;
                        populateOrderType();
                        if (clsVariables.oldORS == 1)
                        {
                            cboOrderType.Text = "Normal Orders";
                        }
                        else
                        {
                            cboOrderType.Text = "ALL";
                        }
                        break;
                }



                // If none of the BSE, NSE derivative or NSE currency flags is set, the expiry,
                // strike and option filters are hidden, since only derivative contracts use them.
                if ((clsVariables.gblnBSEDrv == false) && (clsVariables.gblnNSEDrv == false) && (clsVariables.gblnNSECdx == false))
                {
                    txtExpDt.Visible = false;
                    txtStrPrice.Visible = false;
                    cboOpt.Visible = false;
                    lblExpDate.Visible = false;
                    lblStrPrice.Visible = false;
                    lblOpt.Visible = false;
                }
                // The algo filter shows only for logins that have the algo privilege.
                if (!(clsBALCommon.gobjclsLogin.gbAlgoPrivilege))
                {
                    lblAlgo.Visible = false; cboAlgo.Visible = false;
                }
                // A speedex operator user can only query their own client. Client type, pro/cli
                // and client id are fixed to Remote, CLI and the logged-in id and locked, and the
                // form shrinks to the narrow width.
                if (clsVariables.gstrUserType == clsBALCommon.gobjclsVariable.OPERATOR_SPEEDEX_USER.ToString())
                {
                    cboClientType.Text = "Remote";
                    cboProCli.Text = "CLI";
                    txtClientId.Text = clsVariables.gstrClientId;
                    lblClientType.Enabled = false;
                    cboClientType.Enabled = false;
                    lblProCli.Enabled = false;
                    cboProCli.Enabled = false;
                    lblClientId.Enabled = false;
                    txtClientId.Enabled = false;
                    clsMain.gobjFrmMdi._objfrmClientQuery.Width = formWidthOWS;
                }
                // Without AFI, the internal reference, OMS and algo filters are hidden. Client
                // type is re-enabled when the user type string is T.
                if (clsVariables.gstrAFI == false)
                {
                    lblIntRefId.Visible = false;
                    txtIntRefId.Visible = false;
                    cboOms.Visible = false;
                    lblOMS.Visible = false;
                    cboAlgo.Visible = false;
                    lblAlgo.Visible = false;
                    if (clsVariables.gstrUserType == 'T'.ToString())
                    {
                        lblClientType.Enabled = true;
                        cboClientType.Enabled = true;
                    }
                }

                // Tries to select the current query kind in the order-status list. The same kind
                // is then copied to QueriesForPendingOrder for later use.
                cboOrderStatus.SelectedItem = clsBALCommon.gobjclsVariable.Queries;
                clsBALCommon.gobjclsVariable.QueriesForPendingOrder = clsBALCommon.gobjclsVariable.Queries;
                // Focus starts on the client id box after every layout step has run.
                txtClientId.Focus();
                isFormLoaded = true;
            }
            catch (Exception ex)
            {
                // Any exception ends Load early and is only logged. Flags set after the failing
                // step, including isFormLoaded and possibly _isFormloaded, stay false.
                clsBALCommon.gobjclsFunction.LogInformation(EnumLogFOR.RMS, "frmClientQuery_Load", "frmClientQuery_Load " + Environment.NewLine + "Error:" + ex.Message);
            }
        }

        /// <summary>
        /// Binds the order-type combo to the shared order-type filter dictionary through a
        /// BindingSource. Each entry's Key is shown and its Value is the selected value. The first
        /// entry is selected; callers in Load then override it by text.
        /// </summary>
        private void populateOrderType()
        {
            try
            {
                cboOrderType.Items.Clear();
                cboOrderType.DataSource = new BindingSource(clsConstantsEnums.dictOrderTypeFilter, null);
                cboOrderType.DisplayMember = "Key";
                cboOrderType.ValueMember = "Value";
                cboOrderType.SelectedIndex = 0;
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(EnumLogFOR.RMS,"frmClientQuery", "populateOrderType " + Environment.NewLine + "Error:" + ex.Message);
            }
        }
        #region Mouse Move
        /// <summary>
        /// Clears the error text as soon as the pointer moves over the error label.
        /// </summary>
        private void lblError_Mousemove(object s, MouseEventArgs e)
        {
            lblError.Text = string.Empty;
        }
        #endregion Mouse Move

        #region Combo Box Selected Index Changed Functions

        /// <summary>
        /// After Load, an exchange change refreshes the segment and then the book lists. The error
        /// text is cleared even before the form has finished loading.
        /// </summary>
        private void cboExch_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                lblError.Text = "";
                if (_isFormloaded)
                {
                    PopulateSegment();
                    PopulateBook();
                }

            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(EnumLogFOR.RMS, "frmClientQuery", "frmClientQuery_cboExch_SelectedIndexChanged " + Environment.NewLine + "Error:" + ex.Message);
            }
        }
        private void cboSegment_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The symbol box is cleared on every segment change, even before Load completes and
            // even if a later step throws.
            string strSegment = string.Empty;
            txtSymbol.Text = string.Empty;
            try
            {
                if (_isFormloaded)
                {
                    // PopulateInstrument takes the combo by ref as an object, so it is passed
                    // through a local object variable instead of the field.
                    object cboInstrument_Ctrl = cboInstrument;
                    // Segment text is mapped to a one-letter code for PopulateInstrument: EQU to
                    // E, DRV to D, CMD to G, CUR to F. ALL is passed as is. Any other text matches
                    // no branch and leaves the instrument list unchanged.
                    if (cboSegment.Text == "EQU")
                    {
                        strSegment = "E";
                        clsBALCommon.gobjclsFunction.PopulateInstrument(ref cboInstrument_Ctrl, cboExch.Text, strSegment, false);
                        cboInstrument.Text = "ALL";
                        if (SetFlagValueForNetPosition)
                        {
                            PopulateOrderStatusForNetPosition(ref cboOrderStatus);
                        }
                    }
                    else if (cboSegment.Text == "DRV")
                    {
                        strSegment = "D";
                        clsBALCommon.gobjclsFunction.PopulateInstrument(ref cboInstrument_Ctrl, cboExch.Text, strSegment, false);
                        cboInstrument.Text = "ALL";
                        // For derivatives, commodities and currency the option list is refilled
                        // with CE, PE and ALL, set to CE and locked.
                        cboOpt.Items.Clear();
                        cboOpt.Items.Add("CE");
                        cboOpt.Items.Add("PE");
                        cboOpt.Items.Add("ALL");
                        cboOpt.SelectedIndex = 0;
                        cboOpt.Enabled = false;
                        if (SetFlagValueForNetPosition)
                        {
                            PopulateOrderStatusForNetPosition(ref cboOrderStatus);
                        }
                    }
                    else if (cboSegment.Text == "CMD")
                    {
                        strSegment = "G";
                        clsBALCommon.gobjclsFunction.PopulateInstrument(ref cboInstrument_Ctrl, cboExch.Text, strSegment, false);
                        cboInstrument.Text = "ALL";
                        cboOpt.Items.Clear();
                        cboOpt.Items.Add("CE");
                        cboOpt.Items.Add("PE");
                        cboOpt.Items.Add("ALL");
                        cboOpt.SelectedIndex = 0;
                        cboOpt.Enabled = false;
                        if (SetFlagValueForNetPosition)
                        {
                            PopulateOrderStatusForNetPosition(ref cboOrderStatus);
                        }
                    }
                    else if (cboSegment.Text == "CUR")
                    {
                        strSegment = "F";
                        clsBALCommon.gobjclsFunction.PopulateInstrument(ref cboInstrument_Ctrl, cboExch.Text, strSegment, false);
                        cboInstrument.Text = "ALL";
                        cboOpt.Items.Clear();
                        cboOpt.Items.Add("CE");
                        cboOpt.Items.Add("PE");
                        cboOpt.Items.Add("ALL");
                        cboOpt.SelectedIndex = 0;
                        cboOpt.Enabled = false;
                        if (SetFlagValueForNetPosition)
                        {
                            PopulateOrderStatusForNetPosition(ref cboOrderStatus);
                        }
                    }
                    else if (cboSegment.Text == "ALL")
                    {
                        clsBALCommon.gobjclsFunction.PopulateInstrument(ref cboInstrument_Ctrl, cboExch.Text, cboSegment.Text, false);
                        // With more than one instrument, index 5 is picked, or the last index if
                        // fewer exist: 3 items gives index 2, 10 items gives index 5. The text is
                        // then set to ALL. Changing the index can raise the instrument handler,
                        // which clears symbol, strike and expiry.
                        if (cboInstrument.Items.Count > 1)
                        {
                            cboInstrument.SelectedIndex = Math.Min(5, cboInstrument.Items.Count - 1);
                            cboInstrument.Text = "ALL";
                        }
                        else
                        {
                            // With a single instrument the first one is selected. With an empty
                            // list this assignment throws, and the catch below logs it, so product
                            // ids and statuses are not refreshed.
                            cboInstrument.SelectedIndex = 0;
                        }
                        if (SetFlagValueForNetPosition)
                        {
                            PopulateOrderStatusForNetPosition(ref cboOrderStatus);
                        }
                    }
                    // Product ids are rebuilt from the segment, the trimmed instrument text and
                    // the exchange text, then set to ALL.
                    clsBALCommon.gobjclsFunction.PopulateProductId(ref cboProductId, ref cboSegment, cboInstrument.Text.Trim(), cboExch.Text.Trim());
                    cboProductId.Text = "ALL";
                    // Outside the square-off log, the status and order-status lists are rebuilt
                    // from the segment. The last argument is false here but true when called from
                    // the status handler.
                    if (!SetFlagValueForNetPosition)
                    {
                        clsBALCommon.gobjclsFunction.PopulateStatus(ref cboStatus, ref cboOrderStatus, ref cboSegment, false);
                    }
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(EnumLogFOR.RMS, "frmClientQuery", "frmClientQuery_cboSegment_SelectedIndexChanged", ex, string.Empty,EnumCriticality.Low, EnumRespOutputColor.Blue, string.Empty,EnumRequestType.Low);
            }
        }



        /// <summary>
        /// After Load, an instrument change clears symbol, strike and expiry, updates which fields
        /// are enabled and rebuilds the product id list. Unlike the other handlers it has no
        /// try/catch, so exceptions here are not logged by this form.
        /// </summary>
        private void cboInstrument_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (_isFormloaded)
            {
                txtSymbol.Text = string.Empty;
                txtStrPrice.Text = string.Empty;
                txtExpDt.Text = string.Empty;
                EnableDisableFields();
                clsBALCommon.gobjclsFunction.PopulateProductId(ref cboProductId, ref cboSegment, cboInstrument.Text.Trim(), cboExch.Text.Trim());
            }
        }

        private void cboStatus_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (_isFormloaded)
                {
                    // Off-Market forces client type to Remote, hides and disables it, and turns
                    // the shared online-orders flag off. Any other status shows client type again
                    // and turns the flag on.
                    if (cboStatus.Text == "Off-Market")
                    {
                        cboClientType.Text = "Remote";
                        lblClientType.Enabled = false;
                        cboClientType.Enabled = false;
                        lblClientType.Visible = false;
                        cboClientType.Visible = false;
                        clsBALCommon.gobjclsVariable.gbOnlineOrders = false;
                    }
                    else
                    {
                        lblClientType.Visible = true;
                        cboClientType.Visible = true;
                        clsBALCommon.gobjclsVariable.gbOnlineOrders = true;
                        // Client type is re-enabled only when AFI is off and the login user type
                        // is T.
                        if ((clsVariables.gstrAFI == false) && (clsBALCommon.gobjclsLogin.UserType == 'T'))
                        {
                            lblClientType.Enabled = true;
                            cboClientType.Enabled = true;
                        }
                    }
                    // For user type T, Remote disables the instrument and segment filters. Local
                    // with Off-Market narrows the form and disables them. Local with any other
                    // status restores the full width and re-enables them.
                    if(clsVariables.gstrUserType == 'T'.ToString())
                    {
                        switch(cboClientType.Text)
                        {
                            case "Remote":
                                cboInstrument.Enabled = false;
                                cboSegment.Enabled = false;
                                break;

                            case "Local":
                                if (cboStatus.Text == "Off-Market")
                                {
                                    clsMain.gobjFrmMdi._objfrmClientQuery.Width = formWidthOWS;
                                    cboInstrument.Enabled = false;
                                    cboSegment.Enabled = false;
                                }
                                else
                                {
                                    clsMain.gobjFrmMdi._objfrmClientQuery.Width = formWidthTWS;
                                    cboInstrument.Enabled = true;
                                    if (!cboSegment.Enabled)
                                    {
                                        cboSegment.Enabled = true;
                                    }
                                }
                                break;
                        }
                    }
                    // The status lists are rebuilt with the last argument true, unlike the call
                    // from the segment handler.
                    clsBALCommon.gobjclsFunction.PopulateStatus(ref cboStatus, ref cboOrderStatus, ref cboSegment, true);
                }

                // Repeated outside the _isFormloaded check, so the shared online-orders flag
                // follows the status text even for changes raised while Load is still filling the
                // lists.
                if (cboStatus.Text == "Off-Market")
                {
                    clsBALCommon.gobjclsVariable.gbOnlineOrders = false;
                }
                else
                {
                    clsBALCommon.gobjclsVariable.gbOnlineOrders = true;
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(EnumLogFOR.RMS,"frmClientQuery", "frmClientQuery_cboStatus_SelectedIndexChanged", ex, string.Empty,EnumCriticality.Low, EnumRespOutputColor.Blue, string.Empty, EnumRequestType.Low);
            }
        }
        #endregion Combo Box Selected Index Changed Functions
        #region Component Designer generated code

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label lblExch;
        private System.Windows.Forms.Label lblSegment;
        private System.Windows.Forms.Label lblInstrument;
        private System.Windows.Forms.Label lblBook;
        private System.Windows.Forms.ComboBox cboExch;
        private System.Windows.Forms.ComboBox cboBook;
        private System.Windows.Forms.ComboBox cboSegment;
        private System.Windows.Forms.ComboBox cboInstrument;
        private System.Windows.Forms.Label lblSymbol;
        private System.Windows.Forms.Label lblExpDate;
        private System.Windows.Forms.Label lblStrPrice;
        private System.Windows.Forms.TextBox txtSymbol;
        private System.Windows.Forms.TextBox txtStrPrice;
        private System.Windows.Forms.Label lblOpt;
        private System.Windows.Forms.Label lblClientType;
        private System.Windows.Forms.Label lblStatus;
        private System.Windows.Forms.ComboBox cboStatus;
        private System.Windows.Forms.ComboBox cboOpt;
        private System.Windows.Forms.ComboBox cboClientType;
        private System.Windows.Forms.Label lblProCli;
        private System.Windows.Forms.ComboBox cboProCli;
        private System.Windows.Forms.Label lblClientId;
        private System.Windows.Forms.Label lblBookId;
        private System.Windows.Forms.TextBox txtClientId;
        private System.Windows.Forms.TextBox txtBookId;
        private System.Windows.Forms.Label lblProductId;
        private System.Windows.Forms.Label lblOrderStatus;
        private System.Windows.Forms.ComboBox cboProductId;
        private System.Windows.Forms.ComboBox cboOrderStatus;
        private System.Windows.Forms.Label lblOMS;
        private System.Windows.Forms.Label lblIntRefId;
        private System.Windows.Forms.ComboBox cboOms;
        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.Button btnClose;
        /// <summary>
        /// Sort-by group box. Its width plus two pixels is what the narrow form width takes off the
        /// full width.
        /// </summary>
        private System.Windows.Forms.GroupBox gbSortBy;
        /// <summary>
        /// Sort list box that PopulateSortList fills after GetSortingOrder has run for the query
        /// kind.
        /// </summary>
        private System.Windows.Forms.ListBox lstbxSort;
        private System.Windows.Forms.Button btnUp;
        private System.Windows.Forms.Button btnDown;
        private System.Windows.Forms.Label lblError;
        private System.Windows.Forms.TextBox txtIntRefId;
        private System.Windows.Forms.Label lblFrom;
        private System.Windows.Forms.Label lblToTime;
        /// <summary>
        /// Masked expiry-date box, cleared on every instrument change and hidden when no derivative
        /// segment flag is set.
        /// </summary>
        private System.Windows.Forms.MaskedTextBox txtExpDt;
        private System.Windows.Forms.ComboBox cboAlgo;
        private System.Windows.Forms.Label lblAlgo;
        /// <summary>
        /// From and to time pickers. They are shown only for the trade log, with a full-day
        /// default, and hidden there for the speedex operator user.
        /// </summary>
        private RaldeVia.BRAVERELComponentLayer.ExtendedControls.DateTimePickerEx dtpFrom;
        private RaldeVia.BRAVERELComponentLayer.ExtendedControls.DateTimePickerEx dtpToTime;
        /// <summary>
        /// Order-type filter bound to the shared order-type dictionary by populateOrderType. It is
        /// visible only for the order-style and open-orders queries.
        /// </summary>
        private ComboBox cboOrderType;
        private Label lblOrderType;

        #endregion
    }
}
