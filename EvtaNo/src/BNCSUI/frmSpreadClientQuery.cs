/*
 * Collects spread-order query criteria in a Windows Forms dialog and turns them into a
 * clsSpreadClientQuery for the MDI parent to run. The criteria cover exchange, segment,
 * instrument, both expiry legs, client, OMS reference, order status and sort order. Load fills the
 * combos in a fixed order, and their SelectedIndexChanged handlers run into each other, guarded by
 * _isFormloaded. Operator users and Remote clients go through SendD2C1Request, which sends server
 * requests through Initialize_Remote_ClientData, ShowRemote_ClientData and Find_Transcode; Local
 * queries go through InitializeQry and the MDI parent. The global Queries value picks titles, sort
 * sections and request codes, and the sort order is kept in the settings XML.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Xml;
using System.ComponentModel;
using System.Windows.Forms;
using System.Security.Permissions;
using System.Runtime.Remoting.Messaging;
using RaldeVia.MiraVex;
using RaldeVia.BRAVERELComponentLayer.ExtendedControls;
using RaldeVia.DrataVex.MarketWatch;

namespace EvtaNo.BNCSUI
{
    /// <summary>
    /// The MDI parent tracks one instance of this dialog as _objfrmSpreadClientQuery. Escape,
    /// Cancel and FormClosed all act through that reference, and FormClosed disposes the instance
    /// and sets the reference to null.
    /// </summary>
    public class frmSpreadClientQuery : Form
    {
        /// <summary>
        /// Stays false while Load fills the combos, so the handlers that would clear fields,
        /// repopulate order statuses or rewrite the global query kind return early or skip their
        /// guarded part. FormClosed sets it back to false before teardown.
        /// </summary>
        private bool _isFormloaded = false;   
        /// <summary>
        /// Receives the child count of the last sort section that getSortingOrder read.
        /// </summary>
        private int mintsortlen = new int();
        /// <summary>
        /// Maps each sort entry's VALUE attribute, which is the text shown in lstbxSort, to its
        /// NAME attribute, the column text that getSortList appends. getSortingOrder fills it and
        /// savesortsetting matches list items back to VALUE.
        /// </summary>
        private Dictionary<string, string> sortList = new Dictionary<string, string>();
        /// <summary>
        /// Parameterless delegate types used by OpenSpreadPendingOrder, OpenPrevTrades and
        /// OpenSpreadActivityLog to call themselves again on the UI thread through Control.Invoke.
        /// </summary>
        public delegate void delOpenSpreadPendingOrder();
        public delegate void delOpenPrevTrades();
        public delegate void delOpenActivityLog();
        /// <summary>
        /// Combined expiry text copied into CombExpDt of every query built here. btnOk_Click sets
        /// it from both legs before the Local query is built, and GetQuerySnapShot sets it from a
        /// market-watch row.
        /// </summary>
        private string combExpDate = string.Empty;
        /// <summary>
        /// Query object rebuilt from the controls on every submit by InitializeQry or
        /// SendD2C1Request. The asynchronous result callbacks pass it by ref to EndInvoke, so the
        /// completed fetch can write a different object back into this field.
        /// </summary>
        public clsSpreadClientQuery mobjSpreadClientQry = null;
        /// <summary>
        /// Snapshot of the raw control texts handed to the MDI parent through
        /// SetClientSpreadQueryOrders on each submit.
        /// </summary>
        private ClientSpreadQueryDetails detailsSpreadQuerySnap;
        /// <summary>
        /// Result windows opened by the Open methods below. They are assigned from outside this
        /// class and must be set before the matching callback runs.
        /// </summary>
        public frmPendingOrders gobjPendingOrder;
        public frmPreviousTrades gobjPreviousTrades;
        public frmActivityLog gobjActivityLog;
        /// <summary>
        /// Set in Load for the net-position query before PopulateData runs, so that the segment
        /// change handler fills cboOrderStatus with Day/Cumm instead of order statuses.
        /// </summary>
        private bool setFlagValueForNetPosition;
        /// <summary>
        /// Refresh-order parameters last built and sent by ShowRemote_ClientData.
        /// </summary>
        private PendingOrdersSnapShot PendingRefreshOrders;

        /// <summary>
        /// With WS_EX_COMPOSITED, Windows paints the form and all its child controls bottom to top
        /// in one double-buffered pass, which stops the many labels and combos from flickering as
        /// they redraw.
        /// </summary>
        protected override CreateParams CreateParams
        {
            // Under code access security, reading these parameters demands unmanaged-code
            // permission from every caller on the stack.
            [SecurityPermission(SecurityAction.Demand, Flags = SecurityPermissionFlag.UnmanagedCode)]
            get
            {
                // Starts from the base parameters so that the styles Windows Forms already set are
                // kept; the OR only adds one extended style bit.
                CreateParams cp = base.CreateParams;
                cp.ExStyle |= 0x02000000;  // Turn on WS_EX_COMPOSITED
                return cp;
            }
        }
               
        /// <summary>
        /// Only builds the controls; all data filling waits for the Load event, which reads the
        /// global Queries value, so that value must be set before the form is shown.
        /// </summary>
        public frmSpreadClientQuery()
        {
            this.InitializeComponent();
        }

        #region Initialize

        /// <summary>
        /// Function for initialize SpreadClientQuery color
        /// </summary>
        public void SetfrmSpreadClientQueryColor()
        {
            // GetFormSettings takes a Form by ref, so a Form-typed local pointing at this same
            // dialog is passed in.
            Form frmSpreadClientQuery = this;
            clsUICommon.GetFormSettings(ref frmSpreadClientQuery, clsConstantsEnums.EnumFormWindowType.BackWindow);
        }

        /// <summary>
        /// Function to initialize frmSpreadClientQuery position on screen.
        /// </summary>
        private void SetfrmSpreadClientQueryPosition()
        {
            // Places the dialog at the top-left position defined by the settings manager.
            SettingsManager.SetFormPosition(this, clsConstantsEnums.EnumFormPosition.LeftTop);
        }

        #endregion

        #region Form Events
        /// <summary>
        /// Object Initialisation
        /// </summary>
        private void frmSpreadClientQuery_Load(object sender, EventArgs e)
        {
            // Runs once when the form is first shown. It clears the
            // activity-log-from-previous-trades marker, then positions and colours the window
            // before any control is filled.
            clsVariables.IsActivityLogFromPreviousTrades = string.Empty;
            SetfrmSpreadClientQueryPosition();
            SetfrmSpreadClientQueryColor();
            // Both sort buttons take the active theme's spread alternate colour, replacing the
            // Snow colour set at design time.
            btnDn.BackColor = clsBALCommon.gobjclsVariable.ConvertToColor(clsBALCommon.gobjclsVariable.ActiveTheme.SpreadAlternateColor);
            btnUp.BackColor = clsBALCommon.gobjclsVariable.ConvertToColor(clsBALCommon.gobjclsVariable.ActiveTheme.SpreadAlternateColor);

            // With the AFI flag on, client type and option type stay locked. The block below also
            // shows the OMS selector and internal reference id only in that mode.
            if (clsVariables.gstrAFI == true)
            {
                this.cboClientType.Enabled = false;
                this.cboOpt.Enabled = false;
            }



            // Client type, spread type and OMS are filled before the per-query branch. Inside
            // PopulateData the exchange is filled before book and Pro/Cli, because both of those
            // read cboExch.Text.
            clsBALCommon.gobjclsFunction.PopulateClientType(ref this.cboClientType);
            this.PopulateSprType(ref this.cboSprType);
            this.PopulateOms(ref this.cboOms);

            if (clsVariables.gstrAFI == true)
            {
                cboOms.Visible = true;
                lblOms.Visible = true;
                txtIntRefId.Visible = true;
                lblReferenceId.Visible = true;
            }
            else
            {
                cboOms.Visible = false;
                lblOms.Visible = false;
                txtIntRefId.Visible = false;
                lblReferenceId.Visible = false;
            }

            // The global query kind chosen before the form opened decides which controls show,
            // which status list is loaded and which section of the settings XML fills lstbxSort.
            switch (clsBALCommon.gobjclsVariable.Queries)
            {
                case clsConstantsEnums.EnumQueries.CliPend:
                case clsConstantsEnums.EnumQueries.CliTransit:
                    // PopulateData must run before PopulateOrderStatus, because it selects Online
                    // in cboStatus and PopulateOrderStatus reads that text. With Online the list
                    // is Pending, Transit, Modified, Cancelled, Frozen, Expired, Returned, ALL.
                    PopulateData();
                    txtStrPrice.Enabled = false;
                    cboOrderStatus.Visible = true;
                    lblOrderStatus.Visible = true;
                    PopulateOrderStatus(ref cboOrderStatus);
                    getSortingOrder("SPREAD_PENDING");
                    PopulateSortList();
                    // Set only after every combo is filled, so the selections made above did not
                    // run the guarded parts of the change handlers.
                    _isFormloaded = true;
                    break;
                case clsConstantsEnums.EnumQueries.TrdPrcsng:
                    // Moves the time pickers into the reference-id slot and disables the
                    // order-status pair before the data is loaded.
                    SetTradePosition();
                    // The pickers use the HH:mm:ss custom format, so these two texts give a window
                    // covering the whole day.
                    dtpFrom.Text = "00:00:00";
                    dtpToTime.Text = "23:59:59";
                    PopulateData();
                    this.lblStatus.Visible = false;
                    this.cboStatus.Visible = false;
                    PopulateOrderStatus(ref cboOrderStatus);
                    getSortingOrder("TRADE");
                    PopulateSortList();
                    // Operator users get no time filter: both pickers and their labels are hidden.
                    if (clsVariables.gstrUserType == clsBALCommon.gobjclsVariable.OPERATOR_SPEEDEX_USER.ToString())
                    {
                        lblFrom.Visible = false;
                        dtpFrom.Visible = false;
                        lblToTime.Visible = false;
                        dtpToTime.Visible = false;

                    }
                    _isFormloaded = true;
                    break;
                case clsConstantsEnums.EnumQueries.AdmActivity:
                    PopulateData();
                    PopulateOrderStatus(ref cboOrderStatus);
                    getSortingOrder("ACTIVITY_LOG");
                    PopulateSortList();
                    _isFormloaded = true;
                    break;

                // The pending-trades kind loads only the base combos. No sort section is read, so
                // lstbxSort stays empty and getSortList returns an empty string for it.
                case clsConstantsEnums.EnumQueries.TrdPrcsngPending:
                    PopulateData();
                    _isFormloaded = true;
                    break;

                // Net position hides the time and market-status controls and relabels the status
                // combo "Order Type". The flag must be on before PopulateData, whose segment
                // selection runs the handler that fills Day/Cumm.
                case clsConstantsEnums.EnumQueries.CliNetPos:
                    dtpFrom.Visible = false;
                    dtpToTime.Visible = false;
                    lblFrom.Visible = false;
                    lblToTime.Visible = false;
                    lblStatus.Visible = false;
                    cboStatus.Visible = false;
                    lblOrderStatus.Text = "Order Type";
                    cboOrderStatus.Visible = true;
                    lblOrderStatus.Visible = true;
                    setFlagValueForNetPosition = true;
                    PopulateData();
                    getSortingOrder("NET_POSITION");
                    PopulateSortList();
                    _isFormloaded = true;
                    break;
                // Bulk modify/cancel works on pending orders only. After the normal status list is
                // loaded, the combo is held on its first entry, Pending, and disabled.
                case clsConstantsEnums.EnumQueries.BulkModCanSnap:
                    PopulateData();
                    this.txtStrPrice.Enabled = false;
                    cboOrderStatus.Visible = true;
                    lblOrderStatus.Visible = true;
                    PopulateOrderStatus(ref cboOrderStatus);
                    getSortingOrder("SPREAD_PENDING");
                    PopulateSortList();
                    _isFormloaded = true;
                    cboOrderStatus.Items.Add("Pending");
                    cboOrderStatus.SelectedIndex = 0;
                    cboOrderStatus.Enabled = false;
                    break;
            }


            // Operator users always query their own remote client, whatever the query kind. Client
            // type, Pro/Cli and client id are prefilled from the login and locked.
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

                // Shrinks the MDI parent's instance of this dialog by the sort group's width plus
                // 2 pixels. The group sits at x=854 and is 122 wide in a 978-pixel client area, so
                // the change trims the sort list off the right edge.
                clsMain.gobjFrmMdi._objfrmSpreadClientQuery.Width = clsMain.gobjFrmMdi._objfrmSpreadClientQuery.Width - (this.gboSortBy.Width + 2);
            }
            txtClientId.Focus();
            // Records the query kind in effect at load for the pending-order window.
            // cboOrderStatus changes later update both values together.
            clsBALCommon.gobjclsVariable.QueriesForPendingOrder = clsBALCommon.gobjclsVariable.Queries;
        }
        #endregion

        #region Form specific functions

        /// <summary>
        /// Function for Initialize QueryParam
        /// </summary>
        public bool InitializeQry()
        {
            // Builds a fresh query from the current control texts for the Local path of
            // btnOk_Click and publishes a snapshot of those texts to the MDI parent. The
            // constructor receives the global query kind, and the status switch below sets
            // OrderStatus.
            clsVariables.IsActivityLogFromPreviousTrades = string.Empty;
            this.mobjSpreadClientQry = new clsSpreadClientQuery(clsBALCommon.gobjclsVariable.Queries);

            //Matrix product Exchange
            this.mobjSpreadClientQry.Exchange = this.cboExch.Text;

            //Matrix product instrument
            this.mobjSpreadClientQry.Instrument = this.cboInstrument.Text;

            //Matrix product booktype
            this.mobjSpreadClientQry.BookType = this.cboBook.Text;

            //Matrix product Symbol name
            this.mobjSpreadClientQry.Symbol = this.txtSymbol.Text;

            //Matrix product Segment
            mobjSpreadClientQry.Segment = cboSegment.Text;
            // The query uses one-letter segment codes: DRV becomes D and CUR becomes F. Any other
            // text, such as ALL, passes through unchanged.
            if (cboSegment.Text == "DRV")
                mobjSpreadClientQry.Segment = "D";
            else if (cboSegment.Text == "CUR")
                mobjSpreadClientQry.Segment = "F";

            //Matrix product StrikePrice 
            this.mobjSpreadClientQry.StrikePrice = 0;

            //Matrix product optionType
            this.mobjSpreadClientQry.OptType = "XX";

            //Matrix product Order status
            this.mobjSpreadClientQry.OrderStatusNetPos = this.cboOrderStatus.Text;

            //Matrix product Expiry date1
            this.mobjSpreadClientQry.ExpDt1 = this.txtExpiryDate1.Text;

            //Matrix product Expiry date2
            this.mobjSpreadClientQry.ExpDt2 = this.txtExpiryDate2.Text;

            //Combined expiry dates
            this.mobjSpreadClientQry.CombExpDt = combExpDate;

            //Matrix product Spread type
            this.mobjSpreadClientQry.SpreadType = this.cboSprType.Text;

            // TryParse leaves 0 for empty or non-numeric text, so a blank or invalid reference id
            // is sent as 0 rather than raising an error.
            long loIntRefID = 0;
            long.TryParse(txtIntRefId.Text, out loIntRefID);

            //Matrix product internal reference id
            this.mobjSpreadClientQry.InternalRefID = loIntRefID;

            // A strike is parsed only for a fully specified NSE contract: exchange and instrument
            // not ALL and the symbol not empty. Text that does not parse still becomes 0; for
            // example "1500.50" gives 1500.5 and "abc" gives 0.
            if (cboExch.Text != "ALL" && cboInstrument.Text != "ALL" && txtSymbol.Text.Length != 0)
            {
                if (cboExch.Text == "NSE")
                {
                    double llTmpNo;
                    if (txtStrPrice.Text.Length == 0)
                        this.mobjSpreadClientQry.StrikePrice = 0;
                    else
                    {
                        llTmpNo = 0;
                        if (txtStrPrice.Text.Length != 0)
                        {
                            double.TryParse(txtStrPrice.Text, out llTmpNo);
                        }
                        this.mobjSpreadClientQry.StrikePrice = llTmpNo;

                    }
                    this.mobjSpreadClientQry.Symbol = this.txtSymbol.Text;
                }
               
            }

            #region Client Status
            // This path always marks the query Local; Remote client types reach the server through
            // SendD2C1Request instead.
            this.mobjSpreadClientQry.ClientStatus = "Local";
            this.mobjSpreadClientQry.SavedOrderStatus = "";
            #endregion



            mobjSpreadClientQry.SavedOrderStatus = cboOrderStatus.Text.Trim();

            //Set the query snapshot values
            this.detailsSpreadQuerySnap = clsMain.gobjFrmMdi.SetClientSpreadQueryOrdersValues(cboExch.Text,
                                                                             cboSegment.Text,
                                                                             cboInstrument.Text,
                                                                             cboBook.Text,
                                                                             txtSymbol.Text,
                                                                             txtExpiryDate1.Text,
                                                                             cboOpt.Text,
                                                                             cboClientType.Text,
                                                                             txtBookId.Text,
                                                                             cboProductId.Text,
                                                                             0,
                                                                             mobjSpreadClientQry.SavedOrderStatus,
                                                                             txtIntRefId.Text,
                                                                             txtStrPrice.Text,
                                                                             txtClientId.Text,
                                                                             txtExpiryDate2.Text
                                                                            );

            // Spread type and Pro/Cli are not among the helper's parameters, so they are set on
            // the returned snapshot before it is stored.
            this.detailsSpreadQuerySnap.SpreadType = cboSprType.Text;
            this.detailsSpreadQuerySnap.procli = cboProCli.Text;
            clsMain.gobjFrmMdi.SetClientSpreadQueryOrders(detailsSpreadQuerySnap);

            clsVariables.gstrSavedOrderStatus = string.Empty;
            clsVariables.gstrSavedOrderStatus = cboOrderStatus.Text.Trim();

            // Maps the status text to the window title and the query's OrderStatus. Text with no
            // case, such as Queued from the Off-Market list or a net-position Day or Cumm, keeps
            // the current title and leaves OrderStatus as the constructor set it.
            switch (cboOrderStatus.Text)
            {
                // Pending keeps a title for each query kind, because the trade and activity-log
                // queries also start on Pending as their first status entry.
                case "Pending":
        
                    if (clsBALCommon.gobjclsVariable.Queries == clsConstantsEnums.EnumQueries.TrdPrcsng)
                    { this.Text = "Spread Previous Trades Selection"; }
                    else if (clsBALCommon.gobjclsVariable.Queries == clsConstantsEnums.EnumQueries.AdmActivity)
                    { this.Text = "Spread Activity Log Details"; }
                    else { this.Text = "Spread Pending Order Selection"; }

                    this.mobjSpreadClientQry.OrderStatus = clsConstantsEnums.EnumQueries.CliPend;
                    break;
                case "Transit":
                    this.Text = "Spread Transit Order Selection";
                    this.mobjSpreadClientQry.OrderStatus = clsConstantsEnums.EnumQueries.CliTransit;
                    break;
                case "Modified":
                    this.Text = "Spread Modified Order Selection";
                    this.mobjSpreadClientQry.OrderStatus = clsConstantsEnums.EnumQueries.CliMod;
                    break;
                case "Cancelled":
                    this.Text = "Spread Cancelled Order Selection";
                    this.mobjSpreadClientQry.OrderStatus = clsConstantsEnums.EnumQueries.CliCan;
                    break;
                case "Frozen":
                    this.Text = "Spread Frozen Order Selection";
                    this.mobjSpreadClientQry.OrderStatus = clsConstantsEnums.EnumQueries.CliFrozCan;
                    break;
                case "Expired":
                    this.Text = "Spread Expired Order Selection";
                    this.mobjSpreadClientQry.OrderStatus = clsConstantsEnums.EnumQueries.CliExpd;
                    break;
                case "Returned":
                    this.Text = "Spread Returned Order Selection";
                    this.mobjSpreadClientQry.OrderStatus = clsConstantsEnums.EnumQueries.CliRtd;
                    break;
                case "ALL":
                    this.Text = "Spread ALL Spread Outstanding Order Selection";
                    this.mobjSpreadClientQry.OrderStatus = clsConstantsEnums.EnumQueries.CliOutAll;
                    break;
            }
            //Select the ProCli
            this.mobjSpreadClientQry.ProCli = cboProCli.Text;

            //Select the Client Id
            this.mobjSpreadClientQry.ClientID = txtClientId.Text;

            //Select the Book type
            this.mobjSpreadClientQry.BookType = cboBook.Text;

            //Select the Book Id
            this.mobjSpreadClientQry.BookID = txtBookId.Text;

            //Select the Product Id
            this.mobjSpreadClientQry.Product = cboProductId.Text;

            //Select the OMS Id
            this.mobjSpreadClientQry.OMSType = cboOms.Text;

            //Select the From Time
            this.mobjSpreadClientQry.FromTime = this.dtpFrom.Text;

            //Select the To Time
            this.mobjSpreadClientQry.ToTime = this.dtpToTime.Text;
            // The sort text is rebuilt from the current lstbxSort order at submit time, so any
            // Up/Dn moves apply to this query.
            this.mobjSpreadClientQry.sortlist = getSortList();
            // Every path here returns true; the Local checks that can stop a submit run earlier,
            // in btnOk_Click.
            return true;

        }
        /// <summary>
        /// The callbacks recover the delegate from AsyncResult.AsyncDelegate and cast it to this
        /// type. BeginInvoke must therefore have been called on a GetSpreadPendingOrders instance,
        /// or the cast throws.
        /// </summary>
        public delegate bool GetSpreadPendingOrders(ref clsSpreadClientQuery mobjSpreadClientQry, out string errMsg);
        /// <summary>
        /// Runs on the thread that completed the asynchronous fetch, not the UI thread, so each
        /// control access goes through Invoke.
        /// </summary>
        public void ShwSpreadPendngOrder(IAsyncResult result)
        {
            string errMsg = "";
            // EndInvoke gives the fetch result and its error text, and through the ref parameter
            // writes the query object back into mobjSpreadClientQry.
            bool retval = ((GetSpreadPendingOrders)((AsyncResult)result).AsyncDelegate).EndInvoke(ref mobjSpreadClientQry, out errMsg, result);

            //wait till the fetch process is being completed	
            if (result.AsyncWaitHandle.WaitOne())
            {
                lock (this)
                {
                }
            }
            // On success the pending-order window opens and this dialog closes. On failure the
            // error is shown and Ok is enabled again, since btnOk_Click disabled it.
            if (retval)
            {
                OpenSpreadPendingOrder();
            }
            else
            {
                this.Invoke((MethodInvoker)delegate { this.lblErrorMsg.Text = errMsg; this.btnOk.Enabled = true; });
            }
        }
        public void OpenSpreadPendingOrder()
        {
            // When called from the fetch thread, the method posts itself to the UI thread and
            // returns, so the body below only runs on the UI thread.
            if (this.InvokeRequired)
            {
                this.Invoke(new delOpenSpreadPendingOrder(OpenSpreadPendingOrder));
                return;
            }
            lblErrorMsg.Text = string.Empty;
            // The window is shown before its spread grid is filled. Close then ends this dialog,
            // which runs the sort save in FormClosing.
            gobjPendingOrder.Show();
            gobjPendingOrder.ShowSpreadPendingOrder();
            Close();
        }

        /// <summary>
        /// Same rule as GetSpreadPendingOrders: the trades fetch must be started on this delegate
        /// type for ShowPrevTrades to cast and end it.
        /// </summary>
        public delegate bool GetPendingTradesData(ref clsSpreadClientQuery mobjSpreadClientQry, out string errMsg);
        /// <summary>
        /// Show the data for the pending trade
        /// </summary>
        /// <param name="result"></param>
        public void ShowPrevTrades(IAsyncResult result)
        {
            // Any exception from EndInvoke or from opening the trades window is logged under this
            // form's name and not rethrown.
            try
            {
                string errMsg = "";
                bool retval = ((GetPendingTradesData)((AsyncResult)result).AsyncDelegate).EndInvoke(ref mobjSpreadClientQry, out errMsg, result);

                if (retval)
                {
                    OpenPrevTrades();
                }
                else
                {
                    this.lblErrorMsg.Text = errMsg;
                }
                this.btnOk.Enabled = true;
            }
            catch (System.Exception exc)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.BRAVEREL_BLL, "frmSpreadClientQuery", this.Name + "ShowPrevTrades", exc);
            }

        }
        /// <summary>
        /// Open the datagrid for the Previous Trades.
        /// </summary>
        public void OpenPrevTrades()
        {
            // Moves to the UI thread in the same way as OpenSpreadPendingOrder. Here the trades
            // grid is filled before the window is shown.
            if (this.InvokeRequired)
            {
                this.Invoke(new delOpenPrevTrades(OpenPrevTrades));
                return;
            }
            lblErrorMsg.Text = string.Empty;
            this.gobjPreviousTrades.ShowSpreadPreviousTrades();
            this.gobjPreviousTrades.Show();
            Close();
        }


        /// <summary>
        /// Delegate type the activity-log fetch must be started with, so that ShowActivityLog can
        /// cast and end it.
        /// </summary>
        public delegate bool GetActivityLogData(ref clsSpreadClientQuery mobjSpreadClientQry, out string errMsg);
        public void ShowActivityLog(IAsyncResult result)
        {
            string errMsg = "";
            // The failure branch uses Invoke because this runs on the fetch thread; the success
            // branch moves to the UI thread inside OpenSpreadActivityLog.
            bool retval = ((GetActivityLogData)((AsyncResult)result).AsyncDelegate).EndInvoke(ref mobjSpreadClientQry, out errMsg, result);
            if (retval)
            {
                OpenSpreadActivityLog();
            }
            else
            {
                this.Invoke((MethodInvoker)delegate { this.lblErrorMsg.Text = errMsg; this.btnOk.Enabled = true; });
            }
        }

        /// <summary>
        /// Show the Activity Log Details.
        /// </summary>
        public void OpenSpreadActivityLog()
        {
            // Same UI-thread pattern as the other Open methods: the activity log is shown, then
            // filled, then this dialog closes.
            if (this.InvokeRequired)
            {
                this.Invoke(new delOpenActivityLog(OpenSpreadActivityLog));
                return;
            }
            lblErrorMsg.Text = string.Empty;
            this.gobjActivityLog.Show();
            gobjActivityLog.ShowSpreadActivityLog();
            Close();
        }
        /// <summary>
        /// Populate Data
        /// </summary>
        private void PopulateData()
        {
            // The exchange must be filled first, because PopulateBook and PopulateProCli read
            // cboExch.Text. PopulateSegment selects its first item, which runs
            // cboSegment_SelectedIndexChanged to fill the instruments and product id.
            // PopulateStatus then selects Online.
            this.PopulateExchange(ref this.cboExch);
            this.PopulateSegment(ref this.cboSegment);
            this.PopulateBook();
            this.PopulateProCli();
            this.PopulateStatus(ref this.cboStatus);
            this.PopulateProductId(ref cboProductId);
            cboProductId.Text = "ALL";
        }
        /// <summary>
        /// Populate Status
        /// </summary>
        private void PopulateStatus(ref ComboBox pcboStatus)
        {
            // Fills cboStatus itself. Selecting index 0 (Online) runs
            // cboStatus_SelectedIndexChanged, which during Load only sets the global online-orders
            // flag.
            cboStatus.Items.Add("Online");
            cboStatus.Items.Add("Off-Market");
            cboStatus.SelectedIndex = 0;
        }

        /// <summary>
        /// Fill the cboProCli Product control with the data
        /// </summary>
        private void PopulateProCli()
        {
            // Builds the Pro/Cli list from the first NSE entry in the product privilege array.
            // Retail or FI privilege adds CLI, and pro privilege adds PRO and CL. With NSE
            // currency enabled, CLI is added again only if missing, and PRO under the currency pro
            // privilege. ALL always ends the list.
            bool lblnCLI = false;
            bool lblnCDXCLI = false;
            int counter = 0;
            // The loop stops at the first NSE row, so counter then indexes that row for every
            // privilege check below.
            for (counter = 0; counter <= (clsVariables.structProdPriv.GetUpperBound(0)); counter++)
            {
                if (clsVariables.structProdPriv[counter].exch == "NSE")
                {
                    break;
                }
            }
            // PopulateExchange only adds NSE, so during Load this branch is always taken.
            if (cboExch.Text == "NSE")
            {
            
                if ((clsVariables.structProdPriv[counter].der_retail_prvl) || (clsVariables.structProdPriv[counter].FIPriv))
                {
                    cboProCli.Items.Add("CLI");
                    lblnCLI = true;
                }
                if ((clsVariables.structProdPriv[counter].epm_pro_allowed) || (clsVariables.structProdPriv[counter].ProOwnPriv))
                {
                    cboProCli.Items.Add("PRO");
                    cboProCli.Items.Add("CL");
                }
                if (clsVariables.gblnNSECdx)
                {
                    if ((clsVariables.structProdPriv[counter].cdx_retail_prvl) && (!lblnCLI))
                    {
                        cboProCli.Items.Add("CLI");
                        lblnCLI = true;
                    }
                    if ((clsVariables.structProdPriv[counter].epm_cdx_pro_allowed) && (!lblnCDXCLI))
                    {
                        cboProCli.Items.Add("PRO");
                        lblnCDXCLI = true;
                    }
                }
                cboProCli.Items.Add("ALL");
            }
            // Selecting the first item runs cboProCli_SelectedIndexChanged, which clears the
            // client id and decides which id boxes are enabled.
            this.cboProCli.SelectedIndex = 0;
        }
        /// <summary>
        /// Fill the cboInstrument with the data
        /// </summary>
        private void PopulateInstrument()
        {
            try
            {
                // The shared helper takes the combo as an object by ref, so an object local refers
                // to cboInstrument. Derivative futures types are added for segment D and currency
                // futures types for F. ALL is added when NSE cash, NSE derivatives or either
                // currency flag is set, and the first item is selected.
                object setStringInstrCombo = cboInstrument;
                if (clsVariables.gblnNSEDrv || clsVariables.gblnBSEDrv)
                {
                    clsBALCommon.gobjclsFunction.PopulateInstrumentType(ref setStringInstrCombo, "FUT", "D");
                }
                if (clsVariables.gblnNSECdx || clsVariables.gblnBSECdx)
                {
                    clsBALCommon.gobjclsFunction.PopulateInstrumentType(ref setStringInstrCombo, "FUT", "F");
                }

                if (clsVariables.gblnNSE || clsVariables.gblnNSEDrv || clsVariables.gblnNSECdx || clsVariables.gblnBSECdx)
                {
                    cboInstrument.Items.Add("ALL");
                }

                cboInstrument.SelectedIndex = 0;
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.BRAVEREL_BLL, "frmSpreadClientQuery", this.Name + "PopulateInstrument", ex);
            }
        }

        /// <summary>
        /// Fill the cboBook with the data
        /// </summary>
        private void PopulateBook()
        {
            // Fills the book list from the spread book table for the current exchange, skipping
            // rows whose book type is "SP". ALL is always added last and selected; for example,
            // rows RL and SP give RL, ALL.
            DataTable dt = new DataTable();
            dt = clsBALCommon.gobjclsFunction.PopulateSpreadBook(cboExch.Text);

            if (dt.Rows.Count != 0)
            {
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    if (dt.Rows[i]["BTM_BOOK_TYPE"].ToString() != "SP")
                    {
                        cboBook.Items.Add(dt.Rows[i]["BTM_BOOK_TYPE"]);
                    }
                }
            }
            cboBook.Items.Add("ALL");
            cboBook.SelectedItem = "ALL";
        }

        /// <summary>
        /// Fill the cboSegment with the data
        /// </summary>
        public void PopulateSegment(ref ComboBox pcboSegment)
        {
            // The data source is unbound before clearing, because Windows Forms rejects changes to
            // Items while DataSource is set.
            pcboSegment.DataSource = null;
            pcboSegment.Items.Clear();

            // DRV appears for NSE or BSE derivatives, CUR for NSE or BSE currency, and ALL for NSE
            // cash, NSE derivatives or either currency. Selecting index 0 runs
            // cboSegment_SelectedIndexChanged, so the instrument list follows the first segment.
            if (clsVariables.gblnNSEDrv || clsVariables.gblnBSEDrv)
            {

                cboSegment.Items.Add("DRV");
            }

            if (clsVariables.gblnNSECdx || clsVariables.gblnBSECdx)
            {
                cboSegment.Items.Add("CUR");
            }
            if (clsVariables.gblnNSE || clsVariables.gblnNSEDrv || clsVariables.gblnNSECdx || clsVariables.gblnBSECdx)
            {
                cboSegment.Items.Add("ALL");
            }
            pcboSegment.SelectedIndex = 0;

        }

        /// <summary>
        /// Fill the cboExect control with the data
        /// </summary>
        public void PopulateExchange(ref ComboBox pcboExch)
        {
            // The exchange is always the single entry NSE. No change handler is attached to
            // cboExch, so selecting it runs nothing else.
            pcboExch.DataSource = null;
            pcboExch.Items.Clear();
            pcboExch.Items.Add("NSE");
            pcboExch.SelectedIndex = 0;
        }

        /// <summary>
        ///Populate the Spr Type
        /// </summary>
        public void PopulateSprType(ref ComboBox pcboSprType)
        {
            // Spread type offers BSP, SSP and ALL, and starts on ALL.
            pcboSprType.DataSource = null;
            pcboSprType.Items.Clear();
            pcboSprType.Items.Add("BSP");
            pcboSprType.Items.Add("SSP");
            pcboSprType.Items.Add("ALL");
            pcboSprType.SelectedItem = "ALL";
        }

        /// <summary>
        /// Populate oms
        /// </summary>
        public void PopulateOms(ref ComboBox pcboOms)
        {
            // OMS starts on its first entry, OMS. Selecting it runs cboOms_SelectedIndexChanged,
            // which enables the reference id box.
            pcboOms.DataSource = null;
            pcboOms.Items.Clear();
            pcboOms.Items.Add("OMS");
            pcboOms.Items.Add("Non-OMS");
            pcboOms.Items.Add("ALL");
            pcboOms.SelectedIndex = 0;
        }

        /// <summary>
        /// Populate ClientType
        /// </summary>
        public void PopulateClientType(ref ComboBox pcboClient)
        {
            // Resets the client type list to a single Local entry and selects it.
            pcboClient.DataSource = null;
            pcboClient.Items.Clear();
            pcboClient.Items.Add("Local");
            pcboClient.SelectedIndex = 0;
        }
        /// <summary>
        /// Populate Order status
        /// </summary>
        public void PopulateOrderStatus(ref ComboBox pcboOrder)
        {
            // The list depends on cboStatus. Online adds Transit and Frozen; Off-Market adds
            // Queued in Transit's place and no Frozen. Online gives 8 entries and Off-Market 7,
            // with Pending always first and selected.
            pcboOrder.DataSource = null;
            pcboOrder.Items.Clear();
            pcboOrder.Items.Add("Pending");

            if (cboStatus.Text != "Off-Market")
                pcboOrder.Items.Add("Transit");
            else
                pcboOrder.Items.Add("Queued");


            pcboOrder.Items.Add("Modified");
            pcboOrder.Items.Add("Cancelled");

            if (cboStatus.Text != "Off-Market")
                pcboOrder.Items.Add("Frozen");

            pcboOrder.Items.Add("Expired");
            pcboOrder.Items.Add("Returned");
            pcboOrder.Items.Add("ALL");
            // Selecting Pending runs cboOrderStatus_SelectedIndexChanged_1. Once the form is
            // loaded, that resets the global query kind to CliPend, except for bulk modify/cancel
            // and activity-log queries.
            pcboOrder.SelectedIndex = 0;

        }
        /// <summary>
        /// Populate the Sort list
        /// </summary>
        private void PopulateSortList()
        {
            // Clears the list, then adds the keys of sortList (the VALUE texts) as the dictionary
            // enumerates them. An empty dictionary leaves the list empty.
            this.lstbxSort.Items.Clear();

            if (this.sortList != null)
            {
                if (this.sortList.Count != 0)
                {
                    foreach (string key in this.sortList.Keys)
                    {
                        this.lstbxSort.Items.Add(key.ToString());
                    }
                }
            }
        }
        /// <summary>
        /// Populate Product
        /// </summary>
        public void PopulateProductId(ref ComboBox pcboProductId)
        {
            // Product id holds only MARGIN. cboSegment_SelectedIndexChanged rebuilds it on every
            // segment change.
            pcboProductId.DataSource = null;
            pcboProductId.Items.Clear();
            pcboProductId.Items.Add("MARGIN");
            pcboProductId.SelectedIndex = 0;
        }
        #endregion

        /// <summary>
        /// call to show the securitylist
        /// </summary>
        public void ShowSecurityList()
        {
            try
            {
                // The MDI parent shares one security list window, which can be missing, disposed
                // or live. The first two cases build a new window owned by the MDI parent, hook
                // SetSecurityDataSent and pass the current criteria. A live window is pointed back
                // at this form, hooked again, updated and brought to the front.
                if (clsMain.gobjFrmMdi.gobjfrmSpreadSecurityList == null)
                {

                    clsMain.gobjFrmMdi.gobjfrmSpreadSecurityList = new frmSpreadSecList();
                    clsMain.gobjFrmMdi.gobjfrmSpreadSecurityList.Owner = clsMain.gobjFrmMdi;
                    clsMain.gobjFrmMdi.gobjfrmSpreadSecurityList.enumForm = clsConstantsEnums.EnumForms.frmSpreadClientQry;
                    clsMain.gobjFrmMdi.gobjfrmSpreadSecurityList.SetSecurityDataSent += new frmSpreadSecList.SetSecurityData(SetSecurityDataSent);
                    clsMain.gobjFrmMdi.gobjfrmSpreadSecurityList.Exchange = this.cboExch.Text.ToString();
                    clsMain.gobjFrmMdi.gobjfrmSpreadSecurityList.Symbol = this.txtSymbol.Text.ToString();
                    clsMain.gobjFrmMdi.gobjfrmSpreadSecurityList.Segment = this.cboSegment.Text.ToString();
                    // For EQUITY only exchange, symbol and segment are passed. Other instruments
                    // also pass the strike, both expiry legs, the instrument and the option type.
                    if (this.cboInstrument.Text.ToString() != "EQUITY")
                    {
                        clsMain.gobjFrmMdi.gobjfrmSpreadSecurityList.StrikePrice = this.txtStrPrice.Text.ToString();
                        clsMain.gobjFrmMdi.gobjfrmSpreadSecurityList.ExpiryDate1 = this.txtExpiryDate1.Text;
                        clsMain.gobjFrmMdi.gobjfrmSpreadSecurityList.ExpiryDate2 = this.txtExpiryDate2.Text;
                        clsMain.gobjFrmMdi.gobjfrmSpreadSecurityList.InstType = this.cboInstrument.Text.ToString();
                        clsMain.gobjFrmMdi.gobjfrmSpreadSecurityList.OptionType = this.cboOpt.Text.ToString();
                    }
                    clsMain.gobjFrmMdi.gobjfrmSpreadSecurityList.Show();
                }
                else if (clsMain.gobjFrmMdi.gobjfrmSpreadSecurityList.IsDisposed)
                {
                    clsMain.gobjFrmMdi.gobjfrmSpreadSecurityList = new frmSpreadSecList();
                    clsMain.gobjFrmMdi.gobjfrmSpreadSecurityList.Owner = clsMain.gobjFrmMdi;
                    clsMain.gobjFrmMdi.gobjfrmSpreadSecurityList.enumForm = clsConstantsEnums.EnumForms.frmSpreadClientQry;
                    clsMain.gobjFrmMdi.gobjfrmSpreadSecurityList.SetSecurityDataSent += new frmSpreadSecList.SetSecurityData(SetSecurityDataSent);
                    clsMain.gobjFrmMdi.gobjfrmSpreadSecurityList.Exchange = this.cboExch.Text.ToString();
                    clsMain.gobjFrmMdi.gobjfrmSpreadSecurityList.Symbol = this.txtSymbol.Text.ToString();
                    clsMain.gobjFrmMdi.gobjfrmSpreadSecurityList.Segment = this.cboSegment.Text.ToString();
                    if (this.cboInstrument.Text.ToString() != "EQUITY")
                    {
                        clsMain.gobjFrmMdi.gobjfrmSpreadSecurityList.StrikePrice = this.txtStrPrice.Text.ToString();
                        clsMain.gobjFrmMdi.gobjfrmSpreadSecurityList.ExpiryDate1 = this.txtExpiryDate1.Text;
                        clsMain.gobjFrmMdi.gobjfrmSpreadSecurityList.ExpiryDate2 = this.txtExpiryDate2.Text;
                        clsMain.gobjFrmMdi.gobjfrmSpreadSecurityList.InstType = this.cboInstrument.Text.ToString();
                        clsMain.gobjFrmMdi.gobjfrmSpreadSecurityList.OptionType = this.cboOpt.Text.ToString();
                    }
                    clsMain.gobjFrmMdi.gobjfrmSpreadSecurityList.Show();
                }
                else
                {
                    // The live window may have been opened for another form, so enumForm is set
                    // back to this form's identifier; SetSecurityDataSent ignores selections meant
                    // for other forms.
                    clsMain.gobjFrmMdi.gobjfrmSpreadSecurityList.enumForm = clsConstantsEnums.EnumForms.frmSpreadClientQry;
                    clsMain.gobjFrmMdi.gobjfrmSpreadSecurityList.SetSecurityDataSent += new frmSpreadSecList.SetSecurityData(SetSecurityDataSent);
                    clsMain.gobjFrmMdi.gobjfrmSpreadSecurityList.Exchange = this.cboExch.Text.ToString();
                    clsMain.gobjFrmMdi.gobjfrmSpreadSecurityList.Symbol = this.txtSymbol.Text.ToString();
                    // For a live window the segment is looked up by instrument name in GetSegment,
                    // while the new-window cases take the text of cboSegment.
                    clsMain.gobjFrmMdi.gobjfrmSpreadSecurityList.Segment = clsBALCommon.gobjclsVariable.GetSegment[cboInstrument.Text.ToString()];
                    if (this.cboInstrument.Text.ToString() != "EQUITY")
                    {
                        // In this case only, the strike and both expiry boxes are enabled before
                        // the criteria are passed.
                        this.txtStrPrice.Enabled = true;
                        this.txtExpiryDate1.Enabled = true;
                        this.txtExpiryDate2.Enabled = true;
                        clsMain.gobjFrmMdi.gobjfrmSpreadSecurityList.StrikePrice = txtStrPrice.Text.ToString();
                        clsMain.gobjFrmMdi.gobjfrmSpreadSecurityList.ExpiryDate1 = txtExpiryDate1.Text;
                        clsMain.gobjFrmMdi.gobjfrmSpreadSecurityList.ExpiryDate2 = txtExpiryDate2.Text;
                        clsMain.gobjFrmMdi.gobjfrmSpreadSecurityList.InstType = this.cboInstrument.Text.ToString();
                        clsMain.gobjFrmMdi.gobjfrmSpreadSecurityList.OptionType = this.cboOpt.Text.ToString();
                    }
                    clsMain.gobjFrmMdi.gobjfrmSpreadSecurityList.Show();
                    clsMain.gobjFrmMdi.gobjfrmSpreadSecurityList.Activate();
                }
            }
            catch (Exception excp)
            {
                clsBALCommon.gobjclsFunction.LogException(clsConstantsEnums.EnumLogFOR.BRAVEREL_BLL, excp);
            }
        }

        /// <summary>
        /// Event capture on close of security list form and get parameter to form the resultant securities list.
        /// </summary>
        /// <param name="penumForm">The current active form type - for closure of form and validations on return</param>
        public void SetSecurityDataSent(clsConstantsEnums.EnumForms penumForm)
        {
            // Runs when the security list reports a selection. The form identifier check keeps
            // this dialog from reading a selection made for another form.
            if (penumForm == clsConstantsEnums.EnumForms.frmSpreadClientQry)
            {
                if (clsMain.gobjFrmMdi.gobjfrmSpreadSecurityList != null)
                {

                    this.txtSymbol.Text = clsMain.gobjFrmMdi.gobjfrmSpreadSecurityList.Symbol;
                    if (this.cboInstrument.Text.ToString() != "EQUITY")
                    {
                        this.txtExpiryDate1.Text = clsMain.gobjFrmMdi.gobjfrmSpreadSecurityList.ExpiryDate1.ToString();
                        this.txtExpiryDate2.Text = clsMain.gobjFrmMdi.gobjfrmSpreadSecurityList.ExpiryDate2.ToString();
                        // A blank or "0.00" strike from the list becomes an empty box, which
                        // InitializeQry then treats as strike 0.
                        if ((clsMain.gobjFrmMdi.gobjfrmSpreadSecurityList.StrikePrice == "") || (clsMain.gobjFrmMdi.gobjfrmSpreadSecurityList.StrikePrice == "0.00"))
                        {
                            this.txtStrPrice.Text = "";
                        }
                        else
                        {
                            this.txtStrPrice.Text = clsMain.gobjFrmMdi.gobjfrmSpreadSecurityList.StrikePrice;
                        }
                        this.cboOpt.Text = clsMain.gobjFrmMdi.gobjfrmSpreadSecurityList.OptionType;
                    }

                    // The list is closed and its MDI reference cleared, so the next
                    // ShowSecurityList call takes the new-window branch.
                    clsMain.gobjFrmMdi.gobjfrmSpreadSecurityList.Close();
                    clsMain.gobjFrmMdi.gobjfrmSpreadSecurityList = null;
                }
            }
        }

        /// <summary>
        /// Function to Initialize Qry Param
        /// </summary>
        private void InitializeQryParam()
        {
            // Builds a broad default query: ALL for exchange, instrument, product, OMS and spread
            // type, book RL, and blank expiries and symbol. The segment becomes D or F for DRV or
            // CUR and an empty string otherwise, so segment ALL gives "".
            string lsSegment = string.Empty;
            if (cboSegment.Text == "DRV")
                lsSegment = "D";
            else if (cboSegment.Text == "CUR")
                lsSegment = "F";

            mobjSpreadClientQry = new clsSpreadClientQuery(clsBALCommon.gobjclsVariable.Queries);
            mobjSpreadClientQry.Exchange = "ALL";
            mobjSpreadClientQry.Segment = lsSegment;
            mobjSpreadClientQry.Instrument = "ALL";
            mobjSpreadClientQry.Product = "ALL";
            mobjSpreadClientQry.OMSType = "ALL";
            mobjSpreadClientQry.SpreadType = "ALL";
            mobjSpreadClientQry.BookType = "RL";
            mobjSpreadClientQry.ExpDt1 = "";
            mobjSpreadClientQry.ExpDt2 = "";

            // Only the net-position query copies the Day/Cumm choice into OrderStatusNetPos.
            if (clsBALCommon.gobjclsVariable.Queries == clsConstantsEnums.EnumQueries.CliNetPos)

                this.mobjSpreadClientQry.OrderStatusNetPos = cboOrderStatus.Text;

            this.mobjSpreadClientQry.Symbol = string.Empty;
            this.mobjSpreadClientQry.CombExpDt = combExpDate;
            //Set Column sort parameters
            mobjSpreadClientQry.sortlist = getSortList();
        }
        /// <summary>
        /// Function to Set Trade Position
        /// </summary>
        private void SetTradePosition()
        {

            // Rearranges the second row for trade queries. The order-status pair is disabled, the
            // time pickers take the reference-id slot, the reference id moves to the OMS slot and
            // OMS moves to the order-status slot.
            this.lblOrderStatus.Enabled = false;
            this.cboOrderStatus.Enabled = false;
            txtBookId.Enabled = false;

            this.lblFrom.Visible = true;
            this.dtpFrom.Visible = true;
            this.lblToTime.Visible = true;
            this.dtpToTime.Visible = true;

            // Order matters: each control takes its neighbour's location before that neighbour
            // moves. With the design-time values, From Time takes (548,38) and its picker
            // (548,55). To Time lands at x = 548 + 68 + 28 = 644 and its picker at 548 + 95 + 1 =
            // 644, so label and picker line up.
            this.lblFrom.Location = this.lblReferenceId.Location;
            this.dtpFrom.Location = this.txtIntRefId.Location;
            this.lblToTime.Location = new Point(this.lblFrom.Location.X + this.lblFrom.Width + 28, this.lblFrom.Location.Y);
            this.dtpToTime.Location = new Point(this.dtpFrom.Location.X + this.dtpFrom.Width + 1, this.dtpFrom.Location.Y);

            // The reference id then moves to x=437 and OMS to x=326, the former order-status
            // position.
            this.lblReferenceId.Location = this.lblOms.Location;
            this.txtIntRefId.Location = this.cboOms.Location;
            this.lblOms.Location = lblOrderStatus.Location;
            this.cboOms.Location = cboOrderStatus.Location;
        }
        /// <summary>
        /// Function to PopulateDetails
        /// </summary>
        /// <param name="mobjQry"></param>
        public void PopulateDetails(clsSpreadClientQuery mobjQry)
        {
            // Copies a saved query back into the controls, mapping the segment codes D and F back
            // to DRV and CUR; any other code leaves the segment combo unchanged. The instrument is
            // set before symbol and expiries, because after load the instrument handler clears
            // those boxes.
            cboExch.Text = mobjQry.Exchange;
            if (mobjQry.Segment == "D")
            {
                cboSegment.Text = "DRV";
            }
            else if (mobjQry.Segment == "F")
            {
                cboSegment.Text = "CUR";
            }
            cboInstrument.Text = mobjQry.Instrument;
            cboBook.Text = mobjQry.BookType;
            txtSymbol.Text = mobjQry.Symbol;
            txtExpiryDate1.Text = mobjQry.ExpDt1;
            txtExpiryDate2.Text = mobjQry.ExpDt2;
            cboOpt.Text = mobjQry.OptType;
            cboClientType.Text = mobjQry.ClientStatus;
            // Pro/Cli is set before the client id because the Pro/Cli change handler clears the
            // client id box.
            cboProCli.Text = mobjQry.ProCli;
            txtClientId.Text = mobjQry.ClientID;
            txtBookId.Text = mobjQry.BookID;
            cboProductId.Text = mobjQry.Product;
            cboOrderStatus.Text = mobjQry.SavedOrderStatus;
            cboOms.Text = mobjQry.OMSType;
            // A reference id of 0 is shown as the text "0", not as a blank box.
            txtIntRefId.Text = mobjQry.InternalRefID.ToString();
        }

        /// <summary>
        /// Prefills the dialog from a market-watch row and ignores equity rows. The segment is set
        /// before the instrument because the segment handler rebuilds the instrument list. The
        /// symbol is set after the instrument because the instrument handler clears it.
        /// </summary>
        public void GetQuerySnapShot(MarketWatchSnapShot lobjMarketSnapShot)
        {
            DataTable ldtTmpTbl = new DataTable();
            if (lobjMarketSnapShot.InstrumentType != "EQUITY")
            {

                this.cboExch.Text = lobjMarketSnapShot.ExchID;

                // The instrument type, trimmed and upper-cased, picks the segment: code F gives
                // CUR and anything else gives DRV.
                if (clsBALCommon.gobjclsVariable.GetSegment[lobjMarketSnapShot.InstrumentType.Trim().ToUpper()] == "F")
                { cboSegment.Text = "CUR"; }
                else
                { cboSegment.Text = "DRV"; }

                // User type "T" keeps symbol and instrument editable and copies the instrument
                // only for the Local client type. Other users get instrument ALL, with instrument
                // and symbol locked.
                if (clsVariables.gstrUserType == "T")
                {
                    if (cboClientType.Text == "Local")
                    {
                        this.cboInstrument.Text = lobjMarketSnapShot.InstrumentType;
                    }
                    txtSymbol.Text = lobjMarketSnapShot.SecurityName;
                }

                if (clsVariables.gstrUserType != "T")
                {
                    this.cboInstrument.Text = "ALL";
                    this.cboInstrument.Enabled = false;
                    this.txtSymbol.Enabled = false;

                    this.txtSymbol.Text = lobjMarketSnapShot.SecurityName;
                }

                // The row's expiry becomes the combined expiry sent with the query. The first row
                // of the spread expiry lookup supplies leg 1 from column 0 and leg 2 from column
                // 1; a null or empty table leaves both leg boxes unchanged.
                combExpDate = lobjMarketSnapShot.ExpiryDate;
                ldtTmpTbl = clsBALCommon.gobjclsFunction.getExpiryDatesForSpread(lobjMarketSnapShot.SecurityName, lobjMarketSnapShot.InstrumentType, lobjMarketSnapShot.ExpiryDate, true);

                if (ldtTmpTbl != null)
                {
                    if (ldtTmpTbl.Rows.Count > 0)
                    {
                        this.txtExpiryDate1.Text = ldtTmpTbl.Rows[0][0].ToString();
                        this.txtExpiryDate2.Text = ldtTmpTbl.Rows[0][1].ToString();
                    }
                }

                this.txtStrPrice.Text = lobjMarketSnapShot.StrikePrice;
                // A market-watch prefill is always a Non-OMS query, so the reference id is cleared
                // and locked.
                this.cboOms.Text = "Non-OMS";
                txtIntRefId.Text = "";
                txtIntRefId.Enabled = false;

                // Users other than "T" cannot change the legs or the spread type; "T" users get
                // client type enabled.
                if (clsVariables.gstrUserType != "T")
                {
                    txtExpiryDate1.Enabled = false;
                    txtExpiryDate2.Enabled = false;
                    cboSprType.Enabled = false;
                }
                else
                {
                    cboClientType.Enabled = true;
                }
            }
        }

        public void GetBlotterDetails(OrderSnapshot lobjBlotterSnapShot)
        {
            // Prefills from an order-blotter row only when its OI number is not "0"; that number
            // becomes the internal reference id and OMS is selected. Client type code NC maps to
            // CLI, FI to FI and anything else to ALL. The segment is always DRV.
            if (lobjBlotterSnapShot.OINo != "0")
            {
                txtIntRefId.Text = lobjBlotterSnapShot.OINo;
                cboOms.Text = "OMS";


                cboSprType.Text = lobjBlotterSnapShot.side;

                DataTable ldtTmpTbl;

                Object lsProcli = clsBALCommon.gobjclsValidation.GetClientType(lobjBlotterSnapShot.clientId);

                if (lsProcli.ToString() == "NC")
                {
                    cboProCli.Text = "CLI";

                }
                else if (lsProcli.ToString() == "FI")
                {
                    cboProCli.Text = "FI";

                }
                else
                {
                    cboProCli.Text = "ALL";
                }
                txtClientId.Text = lobjBlotterSnapShot.clientId;
                cboExch.Text = lobjBlotterSnapShot.exch;
               
                    cboSegment.Text = "DRV";

                this.cboInstrument.Text = lobjBlotterSnapShot.instrument;
                this.txtSymbol.Text = lobjBlotterSnapShot.securityId;

                // Both expiry legs come from the first row of the spread expiry lookup, as in
                // GetQuerySnapShot.
                ldtTmpTbl = clsBALCommon.gobjclsFunction.getExpiryDatesForSpread(lobjBlotterSnapShot.securityId, lobjBlotterSnapShot.instrument, lobjBlotterSnapShot.expDt, true);

                if (ldtTmpTbl.Rows.Count > 0)
                {
                    txtExpiryDate1.Text = ldtTmpTbl.Rows[0][0].ToString();
                    txtExpiryDate2.Text = ldtTmpTbl.Rows[0][1].ToString();
                }
            }
        }

        /// <summary>
        /// Prefills from a market-by-price order row. Instrument, both expiries and Pro/Cli are
        /// copied only when not null, so missing fields keep their current values. An exception is
        /// logged under a market-by-price label, and the fields already set stay as they are.
        /// </summary>
        public void PopulateOrderData(MBPSnapshot mobjOrderSnapshot)
        {
            try
            {
                cboExch.Text = mobjOrderSnapshot.exchID;
                cboSprType.Text = "ALL";

                if (mobjOrderSnapshot.instrument != null)
                {
                    this.cboInstrument.Text = mobjOrderSnapshot.instrument;
                }
                if (mobjOrderSnapshot.expDt1 != null)
                {
                    this.txtExpiryDate1.Text = mobjOrderSnapshot.expDt1;
                }
                if (mobjOrderSnapshot.expDt2 != null)
                {
                    this.txtExpiryDate2.Text = mobjOrderSnapshot.expDt2;
                }
                if (mobjOrderSnapshot.proCli != null)
                {
                    // Pro/Cli is set before the client id because its change handler clears the
                    // client id box.
                    cboProCli.Text = mobjOrderSnapshot.proCli;
                }
                txtClientId.Text = mobjOrderSnapshot.clientId;

                // OMS must be chosen before the reference id is written: the OMS handler enables
                // the box, while Non-OMS clears and disables it.
                if (mobjOrderSnapshot.internalRefId != null && mobjOrderSnapshot.internalRefId != "")
                {
                    this.cboOms.Text = "OMS";
                    txtIntRefId.Text = mobjOrderSnapshot.internalRefId;
                }
                else
                {
                    this.cboOms.Text = "Non-OMS";
                }

                txtSymbol.Text = mobjOrderSnapshot.security;
            }
            catch (Exception excp)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.BRAVEREL_BLL, "Cum MBP-ORDER  ENTRY", "", excp);
            }

        }

        /// <summary>
        /// Decides which contract fields can be edited for the chosen instrument. ALL locks strike
        /// and option type. A futures instrument opens both expiry legs and locks strike and option
        /// type. An options instrument opens the legs, strike and option type and clears the
        /// strike. An instrument flagged false in both collections changes nothing.
        /// </summary>
        public void EnableDisableFields()
        {
            if (cboInstrument.Text == "ALL")
            {
                txtStrPrice.Enabled = false;
                cboOpt.Enabled = false;
            }
            else
            {
                if (clsBALCommon.gobjclsVariable.coll_FUTURES[cboInstrument.Text] == true)
                {
                    txtExpiryDate1.Enabled = true;
                    txtExpiryDate2.Enabled = true;
                    txtStrPrice.Enabled = false;
                    cboOpt.Enabled = false;
                }
                else if (clsBALCommon.gobjclsVariable.coll_OPTIONS[cboInstrument.Text] == true)
                {
                    txtExpiryDate1.Enabled = true;
                    txtExpiryDate2.Enabled = true;
                    txtStrPrice.Text = "";
                    txtStrPrice.Enabled = true;
                    cboOpt.Enabled = true;
                }
            }


        }

        /// <summary>
        /// Reads the sort entries for one query kind from the settings XML node
        /// AppSettings/QuerySortParameters/&lt;section&gt; and adds them to sortList by ascending
        /// ORDER, starting at 0. Load or parse errors, and a repeated VALUE that makes
        /// Dictionary.Add throw, are caught and logged; the entries added so far stay.
        /// </summary>
        public void getSortingOrder(string pstrsheet)
        {
            XmlDocument oXmlDom = null;
            int i = 0;
            oXmlDom = new System.Xml.XmlDocument();
            try
            {
                oXmlDom.Load(clsBALCommon.gobjclsVariable.ApplicationSettingsXMLPath);

                //See how many children are there
                XmlNode oXmlNode = oXmlDom.SelectSingleNode("//AppSettings/QuerySortParameters/" + pstrsheet);
                if (oXmlNode != null)
                {
                    if (oXmlNode.HasChildNodes == true)
                    {

                        i = oXmlNode.ChildNodes.Count;
                        mintsortlen = i;
                        int j = 0;

                        // Each pass looks for the child whose ORDER equals j and adds it, so n
                        // children need n passes. Children with ORDER 2, 0, 1 are added in the
                        // order 0, 1, 2. When no child matches j, j does not advance and the
                        // remaining passes add nothing.
                        for (int idx = 0; idx < i; idx++)
                        {

                            foreach (XmlNode objXmlNode in oXmlNode.ChildNodes)
                            {
                                // ORDER is converted with the shared ConvertToInt helper. VALUE
                                // becomes the key shown in lstbxSort and NAME the column text used
                                // by getSortList.
                                if (clsBALCommon.gobjclsFunction.ConvertToInt(objXmlNode.Attributes["ORDER"].Value) == j)
                                {
                                    sortList.Add(objXmlNode.Attributes["VALUE"].Value, objXmlNode.Attributes["NAME"].Value);

                                    j++;
                                    break;
                                }
                            }
                        }

                    }
                }
            }
            catch (Exception excp)
            {
                clsBALCommon.gobjclsFunction.LogException(clsConstantsEnums.EnumLogFOR.BRAVEREL_BLL, excp);
            }
        }

        /// <summary>
        /// Turns the current lstbxSort order into a comma-separated sort clause, mapping each entry
        /// through sortList. The order number, exchange trade number and trade time columns get "
        /// desc"; the others get no direction. Entries mapping to a.ORD_ORDER_NO, X and
        /// ORD_TRADE_TIME give "a.ORD_ORDER_NO desc,X,ORD_TRADE_TIME desc".
        /// </summary>
        public string getSortList()
        {
            // This local shadows the sortList field, so the field is reached through this.sortList
            // below.
            string sortList = "";
            string sortColumns = "";
            for (int i = 0; i < lstbxSort.Items.Count; i++)
            {
                this.sortList.TryGetValue(lstbxSort.Items[i].ToString(), out sortColumns);
                if (sortColumns != "")
                {
                    sortList += sortColumns;
                    switch (sortColumns)
                    {
                        case "a.ORD_ORDER_NO":
                            // The last entry is found by comparing its text with the final list
                            // item, so it gets no trailing comma.
                            if (lstbxSort.Items[i].ToString() == lstbxSort.Items[lstbxSort.Items.Count - 1].ToString())
                            {
                                sortList += " desc";
                            }
                            else
                            {
                                sortList += " desc,";
                            }
                            break;
                        case "ORD_TRD_EXCH_TRADE_NO":
                            if (lstbxSort.Items[i].ToString() == lstbxSort.Items[lstbxSort.Items.Count - 1].ToString())
                            {
                                sortList += " desc";
                            }
                            else
                            {
                                sortList += " desc,";
                            }
                            break;
                        case "ORD_TRADE_TIME":
                            if (lstbxSort.Items[i].ToString() == lstbxSort.Items[lstbxSort.Items.Count - 1].ToString())
                            {
                                sortList += " desc";
                            }
                            else
                            {
                                sortList += " desc,";
                            }
                            break;
                        default:
                            if (lstbxSort.Items[i].ToString() != lstbxSort.Items[lstbxSort.Items.Count - 1].ToString())
                            {
                                sortList += ",";
                            }
                            break;
                    }
                }
            }
            return sortList;
        }

        /// <summary>
        /// Writes the current lstbxSort order back to the settings XML. Each child in the section
        /// whose VALUE matches a list item gets ORDER set to that item's index, so getSortingOrder
        /// rebuilds the same order next time. For example, a list of [Time, Order] sets Time to 0
        /// and Order to 1. The file is saved even when the section is missing.
        /// </summary>
        public void savesortsetting(string pstrsheet)
        {
            XmlDocument oXmlDom = null;
            oXmlDom = new System.Xml.XmlDocument();
            try
            {
                //See how many children are there
                oXmlDom.Load(clsBALCommon.gobjclsVariable.ApplicationSettingsXMLPath);
                XmlNode oXmlNode = oXmlDom.SelectSingleNode("//AppSettings/QuerySortParameters/" + pstrsheet);
                if (oXmlNode != null)
                {
                    if (oXmlNode.HasChildNodes == true)
                    {
                        foreach (XmlNode objXmlNode in oXmlNode.ChildNodes)
                        {
                            for (int idx = 0; idx < lstbxSort.Items.Count; idx++)
                            {
                                if (lstbxSort.Items[idx].ToString() == objXmlNode.Attributes["VALUE"].Value)
                                {
                                    objXmlNode.Attributes["ORDER"].Value = System.Convert.ToString(idx);
                                    break;
                                }

                            }
                        }

                    }
                }
                oXmlDom.Save(clsBALCommon.gobjclsVariable.ApplicationSettingsXMLPath);
            }
            catch (Exception excp)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.BRAVEREL_BLL, "frmClientQuery", "savesortsetting", excp);
            }
        }

        /// <summary>
        /// Builds the combined expiry from the first leg's month, a dash, the second leg's month
        /// and the second leg's year, upper-cased, using the current culture's abbreviated month
        /// names. Text that does not parse leaves DateTime.MinValue, so two unreadable boxes give
        /// "JAN-JAN1".
        /// </summary>
        public void getConcatenateDate()
        {
            DateTime dateTimeValue;
            string dateExpiry1 = string.Empty;
            string dateExpiry2 = string.Empty;
            int yearValue = 0;
            try
            {
                DateTime.TryParse(this.txtExpiryDate1.Text, out dateTimeValue);
                dateExpiry1 = dateTimeValue.ToString("MMM");
                dateExpiry1 = dateExpiry1.ToUpper();

                DateTime.TryParse(this.txtExpiryDate2.Text, out dateTimeValue);
                dateExpiry2 = dateTimeValue.ToString("MMM");
                dateExpiry2 = dateExpiry2.ToUpper();
                // Only the second leg's year is used; the first leg's year is dropped.
                yearValue = dateTimeValue.Year;

                combExpDate = dateExpiry1 + "-" + dateExpiry2 + yearValue.ToString();
            }
            catch (Exception exp)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.BRAVEREL_BLL, "Spread Client query", "Spread Client query_getConcatenateDate", exp);
            }
        }

        /// <summary>
        /// Restores the controls from a saved snapshot. Client type comes first because its change
        /// handler clears symbol, legs, strike and, except for operators, the client id. Segment
        /// comes before instrument and Pro/Cli before client id for the same reason. Remote
        /// snapshots end with the contract fields locked.
        /// </summary>
        public void PopulateClientQueryDetails(ClientSpreadQueryDetails QuerySnapshot)
        {
            try
            {
                this.cboClientType.Text = QuerySnapshot.clientType;
                this.cboExch.Text = QuerySnapshot.Exch;
                this.cboSegment.Text = QuerySnapshot.Segment;
                this.cboInstrument.Text = QuerySnapshot.Instrument;
                this.cboBook.Text = QuerySnapshot.Book;
                this.txtExpiryDate1.Text = QuerySnapshot.expiryDate1;
                this.txtExpiryDate2.Text = QuerySnapshot.expiryDate2;
                this.cboOpt.Text = QuerySnapshot.Opt;
                this.cboProCli.Text = QuerySnapshot.procli;
                this.txtClientId.Text = QuerySnapshot.ClientId;
                this.txtBookId.Text = "";
                this.cboProductId.Text = QuerySnapshot.ProductId;
                this.cboOms.Text = QuerySnapshot.OMSId;
                this.cboOrderStatus.Text = QuerySnapshot.OrderStatus.ToString();
                this.txtIntRefId.Text = QuerySnapshot.IntRefId;
                this.txtStrPrice.Text = Convert.ToString(QuerySnapshot.StrPrice);
                cboSprType.Text = QuerySnapshot.SpreadType;
                if (cboClientType.Text == "Remote")
                {
                    txtExpiryDate1.Enabled = false;
                    txtExpiryDate2.Enabled = false;
                    cboSprType.Enabled = false;
                    cboClientType.Enabled = false;
                    cboOpt.Enabled = false;
                    txtStrPrice.Enabled = false;
                }
            }

            catch (Exception excp)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.BRAVEREL_BLL, "frmClientQuery", "PopulateClientQueryDetails", excp);
            }
        }

        #region Button Events

        /// <summary>
        /// Validate the query parameter entered and invoke the query
        /// </summary>
        private void btnOk_Click(object sender, EventArgs e)
        {
            // Ok is disabled at once so that a second click cannot start another query. The
            // failure paths enable it again; a successful submit leaves it disabled until a result
            // callback or DisplayErrorMsg enables it.
            try
            {
                btnOk.Enabled = false;

                string str = string.Empty;
                // Operator users always take the remote request path, then record the auto-refresh
                // parameters, save the sort order and set the online flag from cboStatus.
                if (clsVariables.gstrUserType == clsBALCommon.gobjclsVariable.OPERATOR_SPEEDEX_USER.ToString())
                {
                    if (!SendD2C1Request())
                    {
                        return;
                    }

                    // The struct is declared without new, so each of its fields is assigned before
                    // the whole value is copied into the global autoRef.
                    clsConstantsEnums.AutoRefreshParameters refreshParams;
                    refreshParams.Client = txtClientId.Text;
                    refreshParams.Exch = cboExch.Text;
                    refreshParams.isTradesOrConfimation = false;
                    refreshParams.ProductType = cboProductId.Text;
                    refreshParams.SecurityId = txtSymbol.Text;
                    refreshParams.Segment = cboSegment.Text;

                    clsBALCommon.gobjclsVariable.autoRef = refreshParams;

                    // Maps the query kind to its sort section in the settings XML, the same
                    // mapping ChkFunction uses; kinds not listed save nothing.
                    switch (clsBALCommon.gobjclsVariable.Queries)
                    {
                        case clsConstantsEnums.EnumQueries.CliPend:
                        case clsConstantsEnums.EnumQueries.CliTransit:
                        case clsConstantsEnums.EnumQueries.CliMod:
                        case clsConstantsEnums.EnumQueries.CliCan:
                        case clsConstantsEnums.EnumQueries.CliRtd:
                        case clsConstantsEnums.EnumQueries.CliFrozCan:
                        case clsConstantsEnums.EnumQueries.TriPend:
                        case clsConstantsEnums.EnumQueries.CliOutAll:
                        case clsConstantsEnums.EnumQueries.CliExpd:
                        case clsConstantsEnums.EnumQueries.BulkModCanSnap:
                        case clsConstantsEnums.EnumQueries.NetPosition:
                            savesortsetting("SPREAD_PENDING");
                            break;
                        case clsConstantsEnums.EnumQueries.TrdPrcsng:
                            savesortsetting("TRADE");
                            break;
                        case clsConstantsEnums.EnumQueries.AdmActivity:
                            savesortsetting("ACTIVITY_LOG");
                            break;
                        case clsConstantsEnums.EnumQueries.CliNetPos:
                            savesortsetting("NET_POSITION");
                            break;

                    }

                    if (cboStatus.Text == "Off-Market")
                        clsBALCommon.gobjclsVariable.gbOnlineOrders = false;
                    else
                        clsBALCommon.gobjclsVariable.gbOnlineOrders = true;
                }
                else if (cboClientType.Text == "Remote")
                {
                    // Remote client types also take the remote request path but save no sort order
                    // here; FormClosing saves it when the dialog closes.
                    if (!SendD2C1Request())
                    {
                        return;
                    }
                }
                else
                {
                    // Local path: a fully specified NSE spread must exist for both expiry legs,
                    // checked with the same instrument, symbol, strike and option type. A blank
                    // strike is checked as "0".
                    if (cboExch.Text != "ALL" && cboInstrument.Text != "ALL" && txtSymbol.Text != "" && cboExch.Text == "NSE")
                    {
                        if (txtStrPrice.Text == "")
                        {
                            str = "0";
                        }
                        else
                        {
                            str = txtStrPrice.Text;
                        }

                        //Check whether the instrument or option is available in the list
                        if (!clsBALCommon.gobjclsFunction.SpreadSecurityValidation(this.cboInstrument.Text.ToString(), this.txtSymbol.Text.ToString(), this.txtExpiryDate1.Text.ToString(), str, this.cboOpt.Text.ToString(), this.cboExch.Text)
                            || !clsBALCommon.gobjclsFunction.SpreadSecurityValidation(this.cboInstrument.Text.ToString(), this.txtSymbol.Text.ToString(), this.txtExpiryDate2.Text.ToString(), str, this.cboOpt.Text.ToString(), this.cboExch.Text))
                        {
                            // For an invalid contract, the symbol and both legs are cleared, the
                            // message is shown and Ok is enabled again.
                            lblErrorMsg.Text = "Invalid Security";
                            this.txtSymbol.Text = "";
                            this.txtExpiryDate1.Text = "";
                            this.txtExpiryDate2.Text = "";
                            this.btnOk.Enabled = true;

                            return;
                        }
                    }

                    // The combined expiry is computed from both legs before InitializeQry copies
                    // it into CombExpDt.
                    combExpDate = clsBALCommon.gobjclsFunction.getConcatenateDate(this.txtExpiryDate1.Text, this.txtExpiryDate2.Text);
                    if (!InitializeQry())
                    {
                        return;
                    }

                    // The MDI parent runs the query. The object is passed by ref, so the MDI can
                    // replace the field's reference.
                    clsMain.gobjFrmMdi.ShowQryResultSpread(ref this.mobjSpreadClientQry);

                    switch (clsBALCommon.gobjclsVariable.Queries)
                    {
                        case clsConstantsEnums.EnumQueries.CliPend:
                        case clsConstantsEnums.EnumQueries.CliTransit:
                        case clsConstantsEnums.EnumQueries.CliMod:
                        case clsConstantsEnums.EnumQueries.CliCan:
                        case clsConstantsEnums.EnumQueries.CliRtd:
                        case clsConstantsEnums.EnumQueries.CliFrozCan:
                        case clsConstantsEnums.EnumQueries.TriPend:
                        case clsConstantsEnums.EnumQueries.CliOutAll:
                        case clsConstantsEnums.EnumQueries.CliExpd:
                        case clsConstantsEnums.EnumQueries.BulkModCanSnap:
                        case clsConstantsEnums.EnumQueries.NetPosition:
                            savesortsetting("SPREAD_PENDING");
                            break;
                        case clsConstantsEnums.EnumQueries.TrdPrcsng:
                            savesortsetting("TRADE");
                            break;
                        case clsConstantsEnums.EnumQueries.AdmActivity:
                            savesortsetting("ACTIVITY_LOG");
                            break;
                        case clsConstantsEnums.EnumQueries.CliNetPos:
                            savesortsetting("NET_POSITION");
                            break;

                    }
                }
            }
            catch (Exception exp)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.BRAVEREL_BLL, "Spread Client query", "", exp);

            }

        }

        /// <summary>
        /// Move the Selected securites upward in the sorting order
        /// </summary>
        private void btnUp_Click(object sender, EventArgs e)
        {
            // Swaps the selected sort entry with the one above it: it moves the selection, reads
            // both texts, writes them crosswise and reselects the moved entry. [A, B, C] with B
            // selected becomes [B, A, C] with B still selected. Nothing happens at the top or with
            // no selection.
            try
            {
                if ((lstbxSort.SelectedIndex != 0) && (lstbxSort.SelectedIndex != -1))
                {
                    string sa = lstbxSort.Text;
                    string sa1;
                    int idx = lstbxSort.SelectedIndex;
                    lstbxSort.SelectedIndex = lstbxSort.SelectedIndex - 1;

                    int idx1 = lstbxSort.SelectedIndex;
                    sa1 = lstbxSort.Text;
                    lstbxSort.Items[idx1] = sa;
                    lstbxSort.Items[idx] = sa1;
                    lstbxSort.SelectedIndex = idx1;
                }
               
            }
            catch (Exception exp)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.BRAVEREL_BLL, "Spread Client query", "Spread Client query_btnUp_Click", exp);

            }

        }
        /// <summary>
        /// Move the Selected securites downward in the sorting order
        /// </summary>
        private void btnDn_Click(object sender, EventArgs e)
        {
            // Mirror of btnUp_Click. [A, B, C] with B selected becomes [A, C, B]; nothing happens
            // at the bottom or with no selection.
            try
            {
                if ((lstbxSort.SelectedIndex != (lstbxSort.Items.Count - 1)) && (lstbxSort.SelectedIndex != -1))
                {
                    string sa = lstbxSort.Text;
                    string sa1;
                    int idx = lstbxSort.SelectedIndex;
                    lstbxSort.SelectedIndex = lstbxSort.SelectedIndex + 1;

                    int idx1 = lstbxSort.SelectedIndex;
                    sa1 = lstbxSort.Text;
                    lstbxSort.Items[idx1] = sa;
                    lstbxSort.Items[idx] = sa1;
                    lstbxSort.SelectedIndex = idx1;
                }
            }
            catch (Exception exp)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.BRAVEREL_BLL, "Spread Client query", "Spread Client query_btnDn_Click", exp);

            }
        }
        #endregion // end region Button Events

        #region Combo Box Change Events
        /// <summary>
        /// ProCli change event
        /// </summary>
        private void cboProCli_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Clears the client id on every change, then decides which id boxes are open. CLI
            // locks the book id and opens the client id except for operator logins. CLI-PRO and FI
            // open both boxes. PRO, CL, ALL and any other value lock the client id and open the
            // book id.
            try
            {
                txtClientId.Text = "";
                if (cboProCli.Text == "CLI")
                {
                    txtBookId.Enabled = false;
                    if (clsBALCommon.gobjclsLogin.UserType != clsBALCommon.gobjclsVariable.OPERATOR_SPEEDEX_USER)
                    {
                        txtClientId.Enabled = true;
                    }
                    else
                    {
                        txtClientId.Text = "";
                        txtClientId.Enabled = false;
                    }
                }
                else if (cboProCli.Text == "CLI-PRO")
                {
                    txtClientId.Text = "";
                    txtClientId.Enabled = true;
                    txtBookId.Enabled = true;
                }
                else if (cboProCli.Text == "FI")
                {
                    txtClientId.Enabled = true;
                    txtBookId.Enabled = true;
                }
                else
                {
                    txtClientId.Text = "";
                    txtClientId.Enabled = false;
                    txtBookId.Enabled = true;
                }
            }
            catch (Exception exp)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.BRAVEREL_BLL, "Spread Client query", "Spread Client query_cboProCli_SelectedIndexChanged", exp);
            }
        }
        /// <summary>
        /// To bind oms
        /// </summary>
        private void cboOms_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Only OMS queries take an internal reference id; any other choice clears the box,
                // so it parses to 0 on submit.
                if (cboOms.Text == "OMS")
                {
                    txtIntRefId.Enabled = true;
                }
                else
                {
                    txtIntRefId.Text = "";
                    txtIntRefId.Enabled = false;
                }
            }
            catch (Exception exp)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.BRAVEREL_BLL, "Spread Client query", "Spread Client query_cboOms_SelectedIndexChanged", exp);
            }
        }
        #endregion // end region Combo_box Events

        /// <summary>
        /// Save the sort settings for the current query
        /// </summary>
        private void ChkFunction()
        {
            // Saves the sort order under the section for the global query kind. FormClosing calls
            // this, so the order is kept however the dialog closes. TrdPrcsngPending matches no
            // case and saves nothing.
            switch (clsBALCommon.gobjclsVariable.Queries)
            {
                case clsConstantsEnums.EnumQueries.CliPend:
                case clsConstantsEnums.EnumQueries.CliTransit:
                case clsConstantsEnums.EnumQueries.CliMod:
                case clsConstantsEnums.EnumQueries.CliCan:
                case clsConstantsEnums.EnumQueries.CliRtd:
                case clsConstantsEnums.EnumQueries.CliFrozCan:
                case clsConstantsEnums.EnumQueries.CliOutAll:
                case clsConstantsEnums.EnumQueries.CliExpd:
                case clsConstantsEnums.EnumQueries.BulkModCanSnap:
                case clsConstantsEnums.EnumQueries.TriPend:
                case clsConstantsEnums.EnumQueries.NetPosition:
                    savesortsetting("SPREAD_PENDING");
                    break;
                case clsConstantsEnums.EnumQueries.TrdPrcsng:
                    savesortsetting("TRADE");
                    break;

                case clsConstantsEnums.EnumQueries.AdmActivity:
                    savesortsetting("ACTIVITY_LOG");
                    break;

                case clsConstantsEnums.EnumQueries.CliNetPos:
                    savesortsetting("NET_POSITION");
                    break;

            }
        }

        /// <summary>
        /// cancel button functionality
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Closes through the MDI parent's reference to this dialog, which FormClosed then
            // disposes and clears.
            clsMain.gobjFrmMdi._objfrmSpreadClientQuery.Close();
        }
        /// <summary>
        /// Change Event for OrderStatus
        /// </summary>
        private void cboOrderStatus_SelectedIndexChanged_1(object sender, EventArgs e)
        {
            // Ignored while Load fills the list, and for bulk modify/cancel and activity-log
            // queries, whose query kind is not changed here.
            if (_isFormloaded == false)
                return;
            if (clsBALCommon.gobjclsVariable.Queries == clsConstantsEnums.EnumQueries.BulkModCanSnap)
                return;
            if (clsBALCommon.gobjclsVariable.Queries == clsConstantsEnums.EnumQueries.AdmActivity)
                return;

            // Rewrites the global query kind from the chosen status; that value feeds
            // InitializeQry, the sort section chosen on save and Find_Transcode. Statuses with no
            // case, such as Queued, Day or Cumm, keep the current kind and title.
            switch (cboOrderStatus.Text)
            {
                case "Pending":
                    this.Text = "Spread Pending Order Selection";
                    clsBALCommon.gobjclsVariable.Queries = clsConstantsEnums.EnumQueries.CliPend;
                    break;
                case "Transit":
                    this.Text = "Spread Transit Order Selection";
                    clsBALCommon.gobjclsVariable.Queries = clsConstantsEnums.EnumQueries.CliTransit;
                    break;
                case "Modified":
                    this.Text = "Spread Modified Order Selection";
                    clsBALCommon.gobjclsVariable.Queries = clsConstantsEnums.EnumQueries.CliMod;
                    break;
                case "Cancelled":
                    this.Text = "Spread Cancelled Order Selection";
                    clsBALCommon.gobjclsVariable.Queries = clsConstantsEnums.EnumQueries.CliCan;
                    break;
                case "Frozen":
                    this.Text = "Spread Frozen Order Selection";
                    clsBALCommon.gobjclsVariable.Queries = clsConstantsEnums.EnumQueries.CliFrozCan;
                    break;
                case "Expired":
                    this.Text = "Spread Expired Order Selection";
                    clsBALCommon.gobjclsVariable.Queries = clsConstantsEnums.EnumQueries.CliExpd;
                    break;
                case "Returned":
                    this.Text = "Spread Returned Order Selection";
                    clsBALCommon.gobjclsVariable.Queries = clsConstantsEnums.EnumQueries.CliRtd;
                    break;
                case "ALL":
                    this.Text = "ALL Spread Outstanding Order Selection";
                    clsBALCommon.gobjclsVariable.Queries = clsConstantsEnums.EnumQueries.CliOutAll;
                    break;
            }


            clsBALCommon.gobjclsVariable.QueriesForPendingOrder = clsBALCommon.gobjclsVariable.Queries;
        }
        /// <summary>
        /// Populate Instrument
        /// </summary>
        private void cboInstrument_SelectedIndexChanged_1(object sender, EventArgs e)
        {
            try
            {
                // After load, a new instrument makes the chosen contract stale, so symbol, strike
                // and both legs are cleared before the editable fields are reset.
                if (_isFormloaded)
                {
                    txtSymbol.Text = string.Empty;
                    txtStrPrice.Text = string.Empty;
                    txtExpiryDate1.Text = string.Empty;
                    txtExpiryDate2.Text = string.Empty;
                    EnableDisableFields();
                }
            }
            catch (Exception exp)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.BRAVEREL_BLL, "client Query:cboInstrument_SelectedIndexChanged_1", "", exp);
            }
        }
        /// <summary>
        /// ShowSecurityList navigated form double click
        /// </summary>
        private void txtSymbol_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            this.ShowSecurityList();
        }
        /// <summary>
        /// Any mouse movement over the form clears the error message.
        /// </summary>
        private void frmSpreadClientQuery_MouseMove(object sender, MouseEventArgs e)
        {
            lblErrorMsg.Text = "";
        }
        /// <summary>
        /// Short cut key for cancel Button
        /// </summary>
        private void frmSpreadClientQuery_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview is on, so the form sees keys before its controls. Without Shift, Escape
            // closes the dialog and clears the MDI reference, and F3, F7 and F8 each act as Ok.
            // Shift+F7 is left to the client id and symbol boxes, which open their pick lists.
            try
            {
                if (e.Shift == false)
                {
                    if (e.KeyCode == Keys.Escape)
                    {
                        clsMain.gobjFrmMdi._objfrmSpreadClientQuery.Close();
                        clsMain.gobjFrmMdi._objfrmSpreadClientQuery = null;
                    }
                    if (e.KeyCode == Keys.F3)
                    {
                        this.btnOk_Click(this, new EventArgs());
                    }
                    if (e.KeyCode == Keys.F8)
                    {
                        this.btnOk_Click(this, new EventArgs());
                    }
                    if (e.KeyCode == Keys.F7)
                    {
                        this.btnOk_Click(this, new EventArgs());
                    }
                }
            }
            catch (Exception exp)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.BRAVEREL_BLL, "client Query:frmSpreadClientQuery_KeyDown", "", exp);
            }
        }

        /// <summary>
        /// Display the data for the Query Result
        /// </summary>
        public void ShowPartQryResultSpread(bool res, string errMsg)
        {
            // Shows errMsg when the result failed for any listed query kind. A success, or a kind
            // not listed, leaves the label as it is.
            try
            {
                switch (clsBALCommon.gobjclsVariable.Queries)
                {

                    case clsConstantsEnums.EnumQueries.CliPend:
                    case clsConstantsEnums.EnumQueries.TriPend:
                    case clsConstantsEnums.EnumQueries.CliTransit:
                    case clsConstantsEnums.EnumQueries.CliMod:
                    case clsConstantsEnums.EnumQueries.CliCan:
                    case clsConstantsEnums.EnumQueries.CliRtd:
                    case clsConstantsEnums.EnumQueries.CliFrozCan:
                    case clsConstantsEnums.EnumQueries.CliOutAll:
                    case clsConstantsEnums.EnumQueries.CliExpd:
                    case clsConstantsEnums.EnumQueries.BulkModCanSnap:
                    case clsConstantsEnums.EnumQueries.NetPosition:
                        if (res == false)
                        {
                            lblErrorMsg.Text = errMsg;

                        }
                        break;
                    case clsConstantsEnums.EnumQueries.TrdPrcsng:
                        if (res == false)
                        {
                            lblErrorMsg.Text = errMsg;

                        }
                        break;

                    case clsConstantsEnums.EnumQueries.TrdPrcsngPending:
                        if (res == false)
                        {
                            lblErrorMsg.Text = errMsg;

                        }
                        break;
                    case clsConstantsEnums.EnumQueries.AdmActivity:
                        if (res == false)
                        {
                            lblErrorMsg.Text = errMsg;

                        }
                        break;

                    case clsConstantsEnums.EnumQueries.CliNetPos:
                        if (res == false)
                        {
                            lblErrorMsg.Text = errMsg;

                        }
                        break;
                }
            }
            catch (Exception exp)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.BRAVEREL_BLL, "client Query", "", exp);

            }

        }
        /// <summary>
        /// closing the form
        /// </summary>
        private void frmSpreadClientQuery_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                // Saves the current sort order on every close, including Escape and Cancel.
                ChkFunction();
            }
            catch (Exception exp)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.BRAVEREL_BLL, "frmSpreadClientQuery_FormClosing", "frmSpreadClientQuery_FormClosing", exp);
            }
        }
        private void frmSpreadClientQuery_Activated(object sender, EventArgs e)
        {
            // Colours are applied again on every activation, and the dialog registers itself as
            // the globally active form.
            SetfrmSpreadClientQueryColor();
            clsBALCommon.gobjclsVariable.ActiveForm = this;
        }
        /// <summary>
        /// cboInstrument selectIndexchange
        /// </summary>
        private void cboSegment_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Rebuilds the instrument list for the chosen segment: DRV loads derivative
                // futures types (code D), CUR loads currency futures types (code F), and ALL
                // leaves only ALL. The first item is selected, or ALL for Remote clients; either
                // selection runs the instrument change handler.
                object loTmpForm = cboInstrument;
                if (cboSegment.Text == "DRV")
                {
                    if (clsVariables.gblnNSEDrv || clsVariables.gblnBSEDrv)
                    {
                        cboInstrument.DataSource = null;
                        cboInstrument.Items.Clear();
                        clsBALCommon.gobjclsFunction.PopulateInstrumentType(ref loTmpForm, "FUT", "D");
                    }
                    // For DRV, ALL is added only when NSE cash or NSE derivatives are enabled.
                    if (clsVariables.gblnNSE || clsVariables.gblnNSEDrv)
                    {
                        cboInstrument.Items.Add("ALL");
                    }
                    if (cboInstrument.Items.Count > 0)
                    {
                        cboInstrument.SelectedIndex = 0;
                    }
                   
                    if (cboClientType.Text == "Remote")
                    {
                        for (int idx = 0; idx < cboInstrument.Items.Count; idx++)
                        {
                            if (cboInstrument.Items[idx].ToString() == "ALL")
                            {
                                cboInstrument.SelectedIndex = idx;
                            }
                        }
                    }
                }
                else if (cboSegment.Text == "CUR")
                {
                    if (clsVariables.gblnNSECdx || clsVariables.gblnBSECdx)
                    {
                        cboInstrument.DataSource = null;
                        cboInstrument.Items.Clear();
                        clsBALCommon.gobjclsFunction.PopulateInstrumentType(ref loTmpForm, "FUT", "F");
                    }

                    if (clsVariables.gblnNSECdx || clsVariables.gblnBSECdx)
                    {
                        cboInstrument.Items.Add("ALL");
                    }

                    if (cboInstrument.Items.Count > 0)
                    {
                        cboInstrument.SelectedIndex = 0;
                    }
                    if (cboClientType.Text == "Remote")
                    {
                        for (int idx = 0; idx < cboInstrument.Items.Count; idx++)
                        {
                            if (cboInstrument.Items[idx].ToString() == "ALL")
                            {
                                cboInstrument.SelectedIndex = idx;
                            }
                        }
                    }
                }
                else if (cboSegment.Text == "ALL")
                {
                    cboInstrument.DataSource = null;
                    cboInstrument.Items.Clear();
                    cboInstrument.Items.Add("ALL");
                    cboInstrument.SelectedIndex = 0;
                }
                // Net position refills Day/Cumm on each segment change, and the product id is
                // reset for every segment.
                if (setFlagValueForNetPosition)
                {
                    PopulateOrderStatusForNetPosition(ref cboOrderStatus);
                }
                this.PopulateProductId(ref this.cboProductId);
                this.cboProductId.Text = "ALL";
            }
            catch (Exception exp)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.BRAVEREL_BLL, "cboSegment_SelectedIndexChanged", "cboSegment_SelectedIndexChanged", exp);

            }

        }
        /// <summary>
        ///Populate order status for netposition
        /// </summary>
        private void PopulateOrderStatusForNetPosition(ref ComboBox pcboOrderStatus)
        {
            // Day is always offered and selected. Cumm is added unless the selected segment item
            // is "E".
            pcboOrderStatus.DataSource = null;
            pcboOrderStatus.Items.Clear();
            pcboOrderStatus.Items.Add("Day");

            if (cboSegment.SelectedItem.ToString() != "E")
            {
                pcboOrderStatus.Items.Add("Cumm");
            }
            pcboOrderStatus.SelectedIndex = 0;
        }
        /// <summary>
        /// Detach the Form
        /// </summary>
        private void frmSpreadClientQuery_FormClosed(object sender, FormClosedEventArgs e)
        {
            try
            {
                // Marks the form unloaded so the guarded handlers skip their work during teardown,
                // then releases the form from the MDI parent, disposes it and clears the MDI
                // reference.
                _isFormloaded = false;
                clsUICommon.Win32Helper.SetForegroundWindow(this.Handle);

                clsMain.gobjFrmMdi.ReleaseMyForm(this);
                clsMain.gobjFrmMdi._objfrmSpreadClientQuery.Dispose();
                clsMain.gobjFrmMdi._objfrmSpreadClientQuery = null;
            }
            catch (Exception exp)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.BRAVEREL_BLL, "frmSpreadClientQuery_FormClosing", "frmSpreadClientQuery_FormClosed", exp);
            }
        }
        private void dtpFrom_Enter(object sender, EventArgs e)
        {

        }

        private void dtpToTime_Enter(object sender, EventArgs e)
        {

        }
        /// <summary>
        /// capture event on pressing of F7
        /// </summary>
        private void txtClientId_KeyDown(object sender, KeyEventArgs e)
        {
            // Shift+F7 or the Down arrow in the client id box opens the client pick list; plain F7
            // falls through to the form's Ok shortcut.
            if (e.Shift == true && e.KeyCode == Keys.F7)
            {
                this.ShowClientList();

            }
            else if (e.KeyCode == Keys.Down)
            {
                this.ShowClientList();

            }
        }
        /// <summary>
        /// call the form for selecting client using mouse double click
        /// </summary>
        private void txtClientId_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            this.ShowClientList();
        }
        /// <summary>
        /// call the form for listing client id
        /// </summary>
        private void ShowClientList()
        {
            try
            {
                // Reuses the shared client list window when it exists, pointing it back at this
                // form and handing over the typed id. Otherwise it creates the window owned by the
                // MDI parent. SetClient is hooked in both cases.
                if (clsMain.gobjFrmMdi.gobjfrmClientList == null)
                {
                    clsMain.gobjFrmMdi.gobjfrmClientList = new frmClientList();
                    clsMain.gobjFrmMdi.gobjfrmClientList.Owner = clsMain.gobjFrmMdi;
                    clsMain.gobjFrmMdi.gobjfrmClientList.enumForm = clsConstantsEnums.EnumForms.frmSpreadClientQry;
                    clsMain.gobjFrmMdi.gobjfrmClientList.SetClientSent += new frmClientList.SetClient(SetClient);
                    clsMain.gobjFrmMdi.gobjfrmClientList.ClientId = this.txtClientId.Text.Trim();
                    clsMain.gobjFrmMdi.gobjfrmClientList.Show();
                }
                else
                {
                    clsMain.gobjFrmMdi.gobjfrmClientList.ClientId = this.txtClientId.Text.Trim();
                    clsMain.gobjFrmMdi.gobjfrmClientList.enumForm = clsConstantsEnums.EnumForms.frmSpreadClientQry;
                    clsMain.gobjFrmMdi.gobjfrmClientList.SetClientSent += new frmClientList.SetClient(SetClient);
                    clsMain.gobjFrmMdi.gobjfrmClientList.Activate();
                }
            }
            catch (Exception exp)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.BRAVEREL_BLL, "frmSpreadClientQuery", "ShowClientList", exp);
            }

        }
        /// <summary>
        /// set the selected client id in the textbox
        /// </summary>
        private void SetClient(clsConstantsEnums.EnumForms penumForm)
        {
            // Takes the chosen id only when the list was opened for this form, then closes the
            // list and clears its MDI reference so the next call builds a new one.
            if (penumForm == clsConstantsEnums.EnumForms.frmSpreadClientQry)
            {
                if (clsMain.gobjFrmMdi.gobjfrmClientList != null)
                {
                    txtClientId.Text = clsMain.gobjFrmMdi.gobjfrmClientList.ClientId;
                    clsMain.gobjFrmMdi.gobjfrmClientList.Close();
                    clsMain.gobjFrmMdi.gobjfrmClientList = null;
                }
            }
        }

        /// <summary>
        /// capture event on pressing of F7 for the security list
        /// </summary>
        private void txtSymbol_KeyDown(object sender, KeyEventArgs e)
        {
            // Shift+F7 or Down opens the security list, as in the client id box.
            if ((e.Shift == true && e.KeyCode == Keys.F7) || e.KeyCode == Keys.Down)
            {
                this.ShowSecurityList();
            }
        }

        /// <summary>
        /// Client type change event
        /// </summary>
        private void cboClientType_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Changing the client type clears symbol, legs and strike, and also the client id
                // unless the login is an operator, whose id is fixed. Remote locks symbol, OMS,
                // reference id, Pro/Cli (set to CLI), the times and the instrument, and sets the
                // global remote flag. Local unlocks them all.
                if (clsBALCommon.gobjclsLogin.UserType != clsBALCommon.gobjclsVariable.OPERATOR_SPEEDEX_USER)
                {
                    txtClientId.Text = string.Empty;
                }
                txtExpiryDate1.Text = string.Empty;
                txtExpiryDate2.Text = string.Empty;
                txtStrPrice.Text = string.Empty;
                txtSymbol.Text = string.Empty;

                if (cboClientType.Text == "Remote")
                {
                    txtSymbol.Enabled = false;
                    lblSymbol.Enabled = false;
                    cboOms.Enabled = false;
                    lblOms.Enabled = false;
                    txtIntRefId.Enabled = false;
                    lblReferenceId.Enabled = false;
                    cboProCli.Text = "CLI";
                    cboProCli.Enabled = false;
                    lblProCli.Enabled = false;
                    lblFrom.Enabled = false;
                    dtpFrom.Enabled = false;
                    dtpToTime.Enabled = false;
                    lblToTime.Enabled = false;
                    cboInstrument.Enabled = false;
                    clsVariables.gbRemoteFlag = true;
                }
                else
                {
                    txtSymbol.Enabled = true;
                    lblSymbol.Enabled = true;
                    cboOms.Enabled = true;
                    lblOms.Enabled = true;
                    txtIntRefId.Enabled = true;
                    lblReferenceId.Enabled = true;
                    cboProCli.Enabled = true;
                    lblProCli.Enabled = true;
                    lblFrom.Enabled = true;
                    dtpFrom.Enabled = true;
                    dtpToTime.Enabled = true;
                    lblToTime.Enabled = true;
                    clsVariables.gbRemoteFlag = false;
                    cboInstrument.Enabled = true;
                }

                // The exchange list is rebuilt as NSE either way. For Remote, segment ALL runs the
                // segment handler, which leaves ALL as the only instrument.
                this.PopulateExchange(ref this.cboExch);

                if (cboClientType.Text == "Remote")
                {
                    cboSegment.Text = "ALL";
                    cboInstrument.Text = "ALL";
                }
            }
            catch (Exception exp)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.BRAVEREL_BLL, "frmSpreadClientQuery", "cboClientType_SelectedIndexChanged", exp);
            }
        }

        /// <summary>
        /// Function to Send D2C1 Request 
        /// </summary>
        public bool SendD2C1Request()
        {
            // This builds the remote request. It returns false when a validation fails or an
            // exception is caught and logged, and every false path re-enables btnOk, which
            // btnOk_Click disabled. It returns true otherwise, including when nothing is sent
            // because the client type is Local and the organisation net-position condition does
            // not hold.
            try
            {
                // The no-records flag is reset and a new query object is built from the controls
                // on every attempt, whether or not a request is sent.
                clsVariables.gbChkForNoRecords = false;
                this.mobjSpreadClientQry = new clsSpreadClientQuery(clsBALCommon.gobjclsVariable.Queries);

                //Matrix product Exchange
                this.mobjSpreadClientQry.Exchange = this.cboExch.Text;

                //Matrix product instrument
                this.mobjSpreadClientQry.Instrument = this.cboInstrument.Text;

                //Matrix product booktype
                this.mobjSpreadClientQry.BookType = this.cboBook.Text;

                //Matrix product Symbol name
                this.mobjSpreadClientQry.Symbol = this.txtSymbol.Text;

                //Matrix product Segment
                if (cboSegment.Text == "EQU")
                    mobjSpreadClientQry.Segment = "E";
                else if (cboSegment.Text == "CUR")
                    mobjSpreadClientQry.Segment = "F";
                else if (cboSegment.Text == "DRV")
                    mobjSpreadClientQry.Segment = "D";
                else
                    mobjSpreadClientQry.Segment = "ALL";

                //Matrix product StrikePrice 
                this.mobjSpreadClientQry.StrikePrice = 0;

                //Matrix product Expiry date1
                this.mobjSpreadClientQry.ExpDt1 = this.txtExpiryDate1.Text;

                //Matrix product Expiry date2
                this.mobjSpreadClientQry.ExpDt2 = this.txtExpiryDate2.Text;

                //Combined expiry Date
                this.mobjSpreadClientQry.CombExpDt = combExpDate;

                //Matrix product optionType
                this.mobjSpreadClientQry.OptType = "XX";

                //Matrix product spreadtype
                mobjSpreadClientQry.SpreadType = cboSprType.Text;

                //Matrix product Order status
                this.mobjSpreadClientQry.OrderStatusNetPos = this.cboOrderStatus.Text;

                #region Client Status

                this.mobjSpreadClientQry.SavedOrderStatus = "";
                this.mobjSpreadClientQry.SavedOrderStatus = cboOrderStatus.Text.Trim();
                #endregion


                #region Client error
                double IntRefId_Value = 0;
                long ltmpIntRefId = 0;
                long.TryParse(txtIntRefId.Text, out ltmpIntRefId);
                this.mobjSpreadClientQry.InternalRefID = ltmpIntRefId;
                bool lsFlag = true;
                string errMsg = string.Empty;
                long.TryParse(txtIntRefId.Text, out ltmpIntRefId);


                this.mobjSpreadClientQry.ClientStatus = cboClientType.Text;
                string allSegmentText = string.Empty;
                clsVariables.gbOfflineOnlineFlg = false;

                #region Setting segment input

                // allSegmentText turns the one-letter code back into segment text for
                // Initialize_Remote_ClientData, so any segment text other than EQU, CUR or DRV
                // reaches it as ALL.
                switch (this.mobjSpreadClientQry.Segment)
                {
                    case "E":
                        allSegmentText = "EQU";
                        break;
                    case "D":
                        allSegmentText = "DRV";
                        break;
                    case "F":
                        allSegmentText = "CUR";
                        break;
                    case "ALL":
                        allSegmentText = "ALL";
                        break;
                }
                #endregion
                
                // A Remote client type needs a client id; without one the method shows the error
                // and returns false.
                if ((this.txtClientId.Text != "") && (this.cboClientType.Text == "Remote"))
                {
                    clsVariables.gbClientNew = true;
                }
                else if ((this.txtClientId.Text == "") && (this.cboClientType.Text == "Remote"))
                {
                    errMsg = "Please enter Remote Client Id ";
                    this.lblErrorMsg.Text = errMsg;
                    clsVariables.gbClientNew = false;

                    //Enabling Button after Validation
                    btnOk.Enabled = true;
                    return clsVariables.gbClientNew;
                }


                // When the organisation string equals a fixed value, a Local cumulative
                // net-position query also needs a client id. The same four-part condition appears
                // again below and lets such Local queries take the remote request path.
                if ((clsVariables.gstrOrganisation == "NORBENO") && (clsBALCommon.gobjclsVariable.Queries == clsConstantsEnums.EnumQueries.CliNetPos) && (cboOrderStatus.Text == "Cumm") && (this.cboClientType.Text == "Local") && (this.txtClientId.Text == ""))
                {
                    errMsg = "Please enter Client Id ";
                    this.lblErrorMsg.Text = errMsg;
                    clsVariables.gbClientNew = false;
                    btnOk.Enabled = true;
                    return clsVariables.gbClientNew;
                }

                //validate OMS
                if (clsVariables.gstrAFI == true)
                {
                    // With the AFI flag on, an OMS or ALL choice with a reference id must pass
                    // ValidateOMS. With the flag off, the id sent below stays 0 whatever the box
                    // holds.
                    if ((cboOms.Text == "OMS") || (cboOms.Text == "ALL"))
                    {
                        if (txtIntRefId.Text == "")
                        {
                            IntRefId_Value = 0;
                        }
                        else
                        {
                            double.TryParse(txtIntRefId.Text.Trim(), out IntRefId_Value);
                            lsFlag = clsBALCommon.gobjclsFunction.ValidateOMS(IntRefId_Value);
                            if (lsFlag == false)
                            {
                                errMsg = "OMS ID not found in the database";
                                this.lblErrorMsg.Text = errMsg;

                                //Enabling Button after Validation
                                btnOk.Enabled = true;
                                return lsFlag;
                            }
                        }
                    }
                    else
                    {
                        IntRefId_Value = 0;
                    }
                }
                
                // The remote flag is worked out again: it is true only when GetD2C1 returns "Y"
                // for the typed client id and Pro/Cli, and a blank client id leaves it false.
                clsVariables.gbRemoteFlag = false;
                if (this.txtClientId.Text.Trim() != "")
                {
                    clsVariables.gbRemoteFlag = (clsBALCommon.gobjclsFunction.GetD2C1(this.txtClientId.Text, this.cboProCli.Text.ToString()).Equals("Y")) ? true : false;
                }

                if ((this.cboClientType.Text.Equals("Remote")) || ((clsVariables.gstrOrganisation == "NORBENO") && (clsBALCommon.gobjclsVariable.Queries == clsConstantsEnums.EnumQueries.CliNetPos) && (cboOrderStatus.Text == "Cumm") && (this.cboClientType.Text == "Local")))
                {
                    #region Net Postion
                    //Net_position
                    if (clsBALCommon.gobjclsVariable.Queries.Equals(clsConstantsEnums.EnumQueries.CliNetPos))
                    {
                        // A net-position request closes any open pending-order window and clears
                        // its loaded flag before turning on the net-position and live LTP update
                        // flags.
                        if (clsMain.gobjFrmMdi.gobjfrmPendingOrder != null)
                        {
                            clsMain.gobjFrmMdi.gobjfrmPendingOrder.Close();
                            clsMain.gobjFrmMdi.gobjfrmPendingOrder = null;
                            clsVariables.isPendingOrdersLoaded = false;
                        }
                        clsVariables.gbNetPosition = true;
                        clsVariables.gbRealTimeUpdate_NetpositionLTP = true;
                    }
                    #endregion
                    //Check the user type
                    if (clsVariables.gstrUserType != clsBALCommon.gobjclsVariable.OPERATOR_SPEEDEX_USER.ToString())
                    {
                        // Operator users skip client validation. For other users, a typed client
                        // id is checked as CLI, and the result leads to an information message,
                        // the NRI collateral block, or one of the error texts below.
                        lsFlag = false;
                        bool IsValid = false;
                        string message = string.Empty;
                        if (txtClientId.Text != string.Empty)
                        {

                            IsValid = clsBALCommon.gobjclsValidation.Client_Validation(txtClientId.Text.Trim(), "CLI", ref message);
                            #region For NORBENO Validation
                            // LocalClientStatus is read right after Client_Validation. A local
                            // client is refused for an online remote query, and a remote client is
                            // refused for the Local cumulative net-position case.
                            if (IsValid && (clsBALCommon.gobjclsVariable.LocalClientStatus) && cboStatus.Text != "Off-Market")
                            {
                                if (!((clsVariables.gstrOrganisation == "NORBENO") && (clsBALCommon.gobjclsVariable.Queries == clsConstantsEnums.EnumQueries.CliNetPos) && (cboOrderStatus.Text == "Cumm") && (this.cboClientType.Text == "Local")))
                                {
                                    this.lblErrorMsg.Text = txtClientId.Text + " Client is a Local Client. Enter Remote ClientId.";

                                    btnOk.Enabled = true;
                                    return false;
                                }
                            }
                            if (IsValid && (!clsBALCommon.gobjclsVariable.LocalClientStatus) && (clsVariables.gstrOrganisation == "NORBENO") && (clsBALCommon.gobjclsVariable.Queries == clsConstantsEnums.EnumQueries.CliNetPos) && (cboOrderStatus.Text == "Cumm") && (this.cboClientType.Text == "Local"))
                            {
                                this.lblErrorMsg.Text = txtClientId.Text + " Client is a Remote Client. Enter Local ClientId.";

                                btnOk.Enabled = true;
                                return false;
                            }

                            #endregion
                            // A valid client with a message gets it in a message box. For bulk
                            // modify/cancel in Off-Market status, the offline flag is then set.
                            if (IsValid == true && message != string.Empty)
                            {
                                clsBALCommon.gobjclsFunction.MessageBoxShow(message, MessageBoxButtons.OK, MessageBoxIcon.Information);
                                if (clsBALCommon.gobjclsVariable.Queries.Equals(clsConstantsEnums.EnumQueries.BulkModCanSnap))
                                {
                                    if (cboStatus.Text.Equals("Off-Market"))
                                        clsVariables.gbOfflineOnlineFlg = true;

                                }
                                // An NR client type with the COLLATERAL product is refused; the
                                // type is read from the global gsD2C1ClientType.
                                if (clsVariables.gsD2C1ClientType.Equals("NR") && cboProductId.Text.Equals("COLLATERAL"))
                                {
                                    btnOk.Enabled = true;
                                    errMsg = "NRI client is not allowed Collateral Sell.Please choose a different Product.";
                                    this.lblErrorMsg.Text = errMsg;

                                    //Enabling Button after Validation
                                    btnOk.Enabled = true;
                                    return false;
                                }
                            }
                            else
                            {
                                // Every invalid client, with or without a message, gets the same
                                // text; only the Local cumulative net-position case drops the word
                                // Remote.
                                if (IsValid == false && message != string.Empty)
                                {
                                    if ((clsVariables.gstrOrganisation == "NORBENO") && (clsBALCommon.gobjclsVariable.Queries == clsConstantsEnums.EnumQueries.CliNetPos) && (cboOrderStatus.Text == "Cumm") && (this.cboClientType.Text == "Local"))
                                    {
                                        this.lblErrorMsg.Text = "Invalid Client Id or Id of some other Branch";
                                        btnOk.Enabled = true;
                                        return false;
                                    }
                                    else
                                    {
                                        this.lblErrorMsg.Text = "Invalid Remote Client Id or Id of some other Branch";
                                        btnOk.Enabled = true;
                                        return false;
                                    }

                                }
                                else
                                {
                                    if (IsValid == false && message == string.Empty)
                                    {
                                        if ((clsVariables.gstrOrganisation == "NORBENO") && (clsBALCommon.gobjclsVariable.Queries == clsConstantsEnums.EnumQueries.CliNetPos) && (cboOrderStatus.Text == "Cumm") && (this.cboClientType.Text == "Local"))
                                        {
                                            this.lblErrorMsg.Text = "Invalid Client Id or Id of some other Branch";
                                            btnOk.Enabled = true;
                                            return false;
                                        }
                                        else
                                        {
                                            this.lblErrorMsg.Text = "Invalid Remote Client Id or Id of some other Branch";
                                            btnOk.Enabled = true;
                                            return false;
                                        }

                                    }
                                }
                            }
                        }
                    }

                    // orderTypeFilter is set to 2 here. Initialize_Remote_ClientData then sets it
                    // to 2 for activity logs and then to 0, and the end of this block sets it to 2
                    // again. Bulk modify/cancel returns before that last assignment and keeps 0.
                    clsVariables.orderTypeFilter = 2;
                    //Set the query snapshot values
                    this.detailsSpreadQuerySnap = clsMain.gobjFrmMdi.SetClientSpreadQueryOrdersValues(cboExch.Text,
                        cboSegment.Text,
                        cboInstrument.Text,
                        cboBook.Text,
                        txtSymbol.Text,
                        txtExpiryDate1.Text,
                        cboOpt.Text,
                        cboClientType.Text,
                        txtBookId.Text,
                        cboProductId.Text,
                        0,
                        mobjSpreadClientQry.SavedOrderStatus,
                        txtIntRefId.Text,
                        txtStrPrice.Text,
                        txtClientId.Text,
                        txtExpiryDate2.Text
                        );

                    this.detailsSpreadQuerySnap.SpreadType = cboSprType.Text;
                    this.detailsSpreadQuerySnap.procli = cboProCli.Text;
                    clsMain.gobjFrmMdi.SetClientSpreadQueryOrders(detailsSpreadQuerySnap);

                    // Passes the trimmed texts with the checked reference id. The segment goes as
                    // allSegmentText, so privileges are checked by segment name.
                    Initialize_Remote_ClientData(
                     cboExch.Text.Trim(),
                     cboBook.Text.Trim(),
                     txtClientId.Text.Trim(),
                     allSegmentText.Trim(),
                     cboProductId.Text.Trim(),
                     cboOms.Text.Trim(),
                    IntRefId_Value,
                    cboOrderStatus.Text.Trim(),
                    cboStatus.Text.Trim(),
                    cboInstrument.Text
                     );
                    #endregion

                    #region Title changes

                    // Bulk modify/cancel returns here, keeping the current title and leaving
                    // OrderStatus as the constructor set it.
                    if (clsBALCommon.gobjclsVariable.Queries == clsConstantsEnums.EnumQueries.BulkModCanSnap)
                    {
                        return true;
                    }

                    // These titles carry no Spread prefix, unlike those in InitializeQry. Texts
                    // with no case, such as Day or Cumm, leave the title and OrderStatus
                    // unchanged.
                    switch (cboOrderStatus.Text)
                    {
                        case "Pending":
                            if (clsBALCommon.gobjclsVariable.Queries == clsConstantsEnums.EnumQueries.TrdPrcsng)
                            { this.Text = "Previous Trades Selection"; }
                            else if (clsBALCommon.gobjclsVariable.Queries == clsConstantsEnums.EnumQueries.AdmActivity)
                            { this.Text = "ActivityLog Details"; }
                            else if (clsBALCommon.gobjclsVariable.Queries == clsConstantsEnums.EnumQueries.TrdPrcsngPending)
                            { this.Text = "PendingTrades Selection Details"; }
                            else if (clsBALCommon.gobjclsVariable.Queries == clsConstantsEnums.EnumQueries.BulkModCanSnap)
                            { this.Text = "Bulk Modification and Cancellation"; }
                            else { this.Text = "Pending Order Selection"; }
                            this.mobjSpreadClientQry.OrderStatus = clsConstantsEnums.EnumQueries.CliPend;
                            break;
                        case "Transit":
                            this.Text = "Transit Order Selection";
                            this.mobjSpreadClientQry.OrderStatus = clsConstantsEnums.EnumQueries.CliTransit;
                            break;
                        case "Modified":
                            this.Text = "Modified Order Selection";
                            this.mobjSpreadClientQry.OrderStatus = clsConstantsEnums.EnumQueries.CliMod;
                            break;
                        case "Cancelled":
                            this.Text = "Cancelled Order Selection";
                            this.mobjSpreadClientQry.OrderStatus = clsConstantsEnums.EnumQueries.CliCan;
                            break;
                        case "Frozen":
                            this.Text = "Frozen Order Selection";
                            this.mobjSpreadClientQry.OrderStatus = clsConstantsEnums.EnumQueries.CliFrozCan;
                            break;
                        case "Expired":
                            this.Text = "Expired Order Selection";
                            this.mobjSpreadClientQry.OrderStatus = clsConstantsEnums.EnumQueries.CliExpd;
                            break;
                        case "Returned":
                            this.Text = "Returned Order Selection";
                            this.mobjSpreadClientQry.OrderStatus = clsConstantsEnums.EnumQueries.CliRtd;
                            break;
                        case "ALL":
                            this.Text = "ALL Outstanding Order Selection";
                            this.mobjSpreadClientQry.OrderStatus = clsConstantsEnums.EnumQueries.CliOutAll;
                            break;
                        case "GTDt Blocked":
                            this.Text = "GTDt Blocked Order Selection";
                            this.mobjSpreadClientQry.OrderStatus = clsConstantsEnums.EnumQueries.GTDt_BlockedOrders;
                            break;
                    }
                    #endregion

                    clsVariables.orderTypeFilter = 2;
                }
            }

            catch (Exception exp)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.BRAVEREL_BLL, "frmClientQuery", "frmClientQuery_ShowClientList", exp);
                lblErrorMsg.Text = "Some error has occurred. Please contact system administrator";
                btnOk.Enabled = true;
                return false;
            }
            return true;
        }

        /// <summary>
        /// Checks what kind of message is to be displayed in the error label (else clears)
        /// after the completion of the delegate function.
        /// </summary>
        /// <param name="error">The message to be displayed</param>

        public void DisplayErrorMsg(int error)
        {
            // Always enables Ok first. Code 3 clears the message, 1 shows "No Records Found" and 2
            // shows the general error; any other code leaves the label as it was.
            try
            {
                btnOk.Enabled = true;
                if (error == 3)
                {
                    lblErrorMsg.Text = string.Empty;
                    return;
                }
                if (error == 1)
                {
                    lblErrorMsg.Text = "No Records Found";
                }
                if (error == 2)
                {
                    lblErrorMsg.Text = "Some error has occurred. Please contact system administrator";
                }

            }
            catch (Exception exp)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.BRAVEREL_BLL, "frmspreadClientQuery", "DisplayErrorMsg", exp);
            }
        }

        private void cboStatus_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // After load, Off-Market forces client type Remote and locks it, which runs the
                // client type handler. Online enables client type again only for non-AFI logins of
                // type 'T'. The status list is rebuilt either way; that selects Pending, and its
                // own handler can reset the query kind to CliPend.
                if (_isFormloaded)
                {
                    if (cboStatus.Text == "Off-Market")
                    {
                        cboClientType.Text = "Remote";
                        lblClientType.Enabled = false;
                        cboClientType.Enabled = false;
                        clsBALCommon.gobjclsVariable.gbOnlineOrders = false;
                    }
                    else
                    {
                        clsBALCommon.gobjclsVariable.gbOnlineOrders = true;
                        if (clsVariables.gstrAFI == false && clsBALCommon.gobjclsLogin.UserType == 'T')
                        {
                            lblClientType.Enabled = true;
                            cboClientType.Enabled = true;
                        }
                    }

                    PopulateOrderStatus(ref cboOrderStatus);
                }

                // The online flag is set again outside the guard, so it is also set while Load
                // fills cboStatus.
                if (cboStatus.Text == "Off-Market")
                    clsBALCommon.gobjclsVariable.gbOnlineOrders = false;
                else
                    clsBALCommon.gobjclsVariable.gbOnlineOrders = true;


            }
            catch (Exception exp)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.BRAVEREL_BLL, "frmSpreadClientQuery", "frmSpreadClientQuery_cboStatus_SelectedIndexChanged", exp);
            }
        }

        /// <summary>
        /// Validate the  Query Get Block data  button for remote & selected Initialize_MBP Remote_ClientData.
        /// </summary>
        /// <param name="lsOMSId">OMS ID</param>
        /// <param name="lsProduct">product type</param>
        /// <param name="lsBookType">BookType</param>
        /// <param name="lssegment">Segment</param>
        /// <param name="lsExchId">Exchange</param>
        public void ShowRemote_ClientData(string lsExchId, string lsBookType, string lsClientId, string lssegment, string lsProduct, string lsordstatus, string lsOnOffMktStatus, double lsOMSId, string exchseg, string Instrument, int filter)
        {

            string strTmpSeg = string.Empty;
            string loProduct = string.Empty;
            string legprod = string.Empty;
            string ls_statflag = string.Empty;
            string ls_stat = string.Empty;
            string prod_atr = string.Empty;
            clsConstantsEnums.EnumInternalTranscode transcode = clsConstantsEnums.EnumInternalTranscode.None;
            try
            {
                // Builds and sends the remote requests for one query, after resetting the net
                // index and the response flags. The segment code is the first letter of the
                // segment text, so DRV gives D. Product ALL and book ALL become the wildcard "%";
                // other products are mapped through ProductValues.
                clsVariables.gnNetBuyIndex = 0;
                clsVariables.gbReqRespRemoteData = false;
                clsVariables.gbNetReqRespRemoteData = false;
                lsExchId = lsExchId.Trim();
                lsBookType = lsBookType.Trim();
                lsClientId = lsClientId.Trim();
                // Initialize_Remote_ClientData calls this only with a non-empty segment, so
                // Substring(0,1) always has a character to take.
                strTmpSeg = (lssegment.Trim()).Substring(0, 1);
                loProduct = lsProduct;
                if (lsProduct != "ALL")
                {

                    // A product missing from ProductValues leaves legprod null, so Trim throws and
                    // the catch logs it before any request is sent.
                    clsConstantsEnums.ProductValues.TryGetValue(loProduct, out legprod);
                    prod_atr = legprod.Trim();
                }
                else
                {
                    prod_atr = "%";
                }


                if (lsBookType.ToUpper().Equals("ALL"))
                {
                    lsBookType = "%";
                }

                // The status flag and the readable status follow the global query kind. Net
                // position uses the Day/Cumm text as the flag and leaves the readable status
                // empty; kinds with no case leave both empty.
                clsConstantsEnums.EnumQueries liClOrdSel = clsBALCommon.gobjclsVariable.Queries;
                switch (liClOrdSel)
                {
                    case clsConstantsEnums.EnumQueries.CliPend:
                    case clsConstantsEnums.EnumQueries.BulkModCanSnap:
                        ls_statflag = "P";
                        ls_stat = "Pending";
                        break;
                    case clsConstantsEnums.EnumQueries.CliTransit:
                    case clsConstantsEnums.EnumQueries.CliSpreadPend:
                        ls_statflag = "E";
                        ls_stat = "Transit";
                        break;
                    case clsConstantsEnums.EnumQueries.CliMod:
                        ls_statflag = "M";
                        ls_stat = "Modified";
                        break;
                    case clsConstantsEnums.EnumQueries.CliCan:
                        ls_statflag = "D";
                        ls_stat = "Cancelled";
                        break;
                    case clsConstantsEnums.EnumQueries.CliExpd:
                        ls_statflag = "W";
                        ls_stat = "Expired";
                        break;
                    case clsConstantsEnums.EnumQueries.CliRtd:
                        ls_statflag = "R";
                        ls_stat = "Returned";
                        break;
                    case clsConstantsEnums.EnumQueries.CliOutAll:
                        ls_statflag = "%";
                        ls_stat = "%";
                        break;
                    case clsConstantsEnums.EnumQueries.CliFrozCan:
                        ls_statflag = "Z";
                        ls_stat = "Frozen";
                        break;
                    case clsConstantsEnums.EnumQueries.TrdPrcsng:
                    case clsConstantsEnums.EnumQueries.NetPosition:
                        ls_statflag = "T";
                        ls_stat = "Traded";
                        break;
                    case clsConstantsEnums.EnumQueries.CliQueued:
                        ls_statflag = "Q";
                        ls_stat = "Queued";
                        break;
                    case clsConstantsEnums.EnumQueries.CliNetPos:
                        ls_statflag = cboOrderStatus.Text.Trim();
                        break;
                    case clsConstantsEnums.EnumQueries.GTDt_BlockedOrders:
                        ls_statflag = "G";
                        ls_stat = "GTDt Blocked";
                        break;
                }

                // Without AFI, net position sends a refresh record carrying the flag, the
                // net-position query, and a second query with status P under the pending-order
                // transcode. Every other kind, and every kind under AFI, sends one refresh record
                // carrying the readable status and one query carrying the flag.
                if (!clsVariables.gstrAFI)
                {
                    if (clsBALCommon.gobjclsVariable.Queries.Equals(clsConstantsEnums.EnumQueries.CliNetPos))
                    {
                        clsVariables.pendingOrderNetPosition = true;
                        transcode = Find_Transcode(lsExchId, lssegment, clsBALCommon.gobjclsVariable.Queries, lsordstatus, lsOnOffMktStatus);
                        PendingRefreshOrders = clsMain.gobjFrmMdi.SetPendingRefreshOrdersValues(transcode,
                                                                                                    cboExch.Text,
                                                                                                    lsBookType,
                                                                                                   lsClientId,
                                                                                                    cboSegment.Text,
                                                                                                    prod_atr,
                                                                                                    ls_statflag,
                                                                                                    lsOnOffMktStatus,
                                                                                                    lsOMSId,
                                                                                                    exchseg,
                                                                                                    0,
                                                                                                    Instrument,
                                                                                                    filter);
                        clsMain.gobjFrmMdi.SendRefreshOrders(PendingRefreshOrders);

                        clsMain.gobjFrmMdi.SendQueryRequest(transcode, lsExchId, lsBookType, lsClientId, ls_statflag, "1L", strTmpSeg, prod_atr, lsOMSId, exchseg, 0, filter
                            );

                        //Set net position details in Pending order window
                        transcode = Find_Transcode(lsExchId, lssegment, clsConstantsEnums.EnumQueries.CliPend, lsordstatus, lsOnOffMktStatus);
                        clsMain.gobjFrmMdi.SendQueryRequest(transcode, lsExchId, lsBookType, lsClientId, "P", "1L", strTmpSeg, prod_atr, lsOMSId, exchseg, 0, filter);
                    }
                    else
                    {
                        clsVariables.pendingOrderNetPosition = false;
                        transcode = Find_Transcode(lsExchId, lssegment, clsBALCommon.gobjclsVariable.Queries, lsordstatus, lsOnOffMktStatus);
                        PendingRefreshOrders = clsMain.gobjFrmMdi.SetPendingRefreshOrdersValues(transcode,
                                                                                                    cboExch.Text,
                                                                                                    lsBookType,
                                                                                                   lsClientId,
                                                                                                    cboSegment.Text,
                                                                                                    prod_atr,
                                                                                                    ls_stat,
                                                                                                    lsOnOffMktStatus,
                                                                                                    lsOMSId,
                                                                                                    exchseg,
                                                                                                    0,
                                                                                                    Instrument,
                                                                                                    filter);
                        clsMain.gobjFrmMdi.SendRefreshOrders(PendingRefreshOrders);


                        clsMain.gobjFrmMdi.SendQueryRequest(transcode, lsExchId, lsBookType, lsClientId, ls_statflag, "1L", strTmpSeg, prod_atr, lsOMSId, exchseg, 0, filter
                            );
                    }
                }
                else
                {
                    clsVariables.pendingOrderNetPosition = false;
                    transcode = Find_Transcode(lsExchId, lssegment, clsBALCommon.gobjclsVariable.Queries, lsordstatus, lsOnOffMktStatus);
                    PendingRefreshOrders = clsMain.gobjFrmMdi.SetPendingRefreshOrdersValues(transcode,
                                                                                                    cboExch.Text,
                                                                                                    lsBookType,
                                                                                                   lsClientId,
                                                                                                    cboSegment.Text,
                                                                                                    prod_atr,
                                                                                                    ls_stat,
                                                                                                    lsOnOffMktStatus,
                                                                                                    lsOMSId,
                                                                                                    exchseg,
                                                                                                    0,
                                                                                                    Instrument,
                                                                                                    filter);
                    clsMain.gobjFrmMdi.SendRefreshOrders(PendingRefreshOrders);

                    clsMain.gobjFrmMdi.SendQueryRequest(transcode, lsExchId, lsBookType, lsClientId, ls_statflag, "1L", strTmpSeg, prod_atr, lsOMSId, exchseg, 0, filter
                            );
                }

            }
            catch (Exception exp)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.BRAVEREL_BLL, "frmCspreadlientQuery", "ShowRemote_ClientData", exp);
            }
        }


        /// <summary>
        /// Determines the Transaction code for Command line query.
        /// </summary>
        /// <param name="lsExchId"> The Exchange - Eg:NSE,BSE,ALL</param>
        /// <param name="lssegment"> The Segment Eg: DRV,CUR,ALL</param>
        /// <param name="liClOrdSel"> The Type of Order </param>
        /// <param name="lsDayCumm"> Day or Cumm </param>
        /// <param name="lsOnOffMktStatus"> The Market Status </param>
        /// <returns> returns the transcode to be sent by the server which is hit. </returns>
        public clsConstantsEnums.EnumInternalTranscode Find_Transcode(string lsExchId, string lssegment, clsConstantsEnums.EnumQueries liClOrdSel, string lsDayCumm, string lsOnOffMktStatus)
        {
            // Starts from the enum's default value and returns it when no case matches, for
            // example segment ALL, CliNetPos or TrdPrcsngPending. Pending-family kinds map to
            // CliOutDrv online for DRV, EQU and CUR, and to TriOrderInqOff offline for DRV and
            // CUR. Trades map to CliTrd, and activity logs to OAAInqDrv online or OAAInqDrvOff
            // offline.
            clsConstantsEnums.EnumInternalTranscode transcode = new clsConstantsEnums.EnumInternalTranscode();
            try
            {
                switch (liClOrdSel)
                {
                    //match with pending query send request
                    case clsConstantsEnums.EnumQueries.CliPend:
                    case clsConstantsEnums.EnumQueries.CliTransit:
                    case clsConstantsEnums.EnumQueries.CliMod:
                    case clsConstantsEnums.EnumQueries.CliCan:
                    case clsConstantsEnums.EnumQueries.CliRtd:
                    case clsConstantsEnums.EnumQueries.CliFrozCan:
                    case clsConstantsEnums.EnumQueries.CliOutAll:
                    case clsConstantsEnums.EnumQueries.CliExpd:
                    case clsConstantsEnums.EnumQueries.BulkModCanSnap:
                    case clsConstantsEnums.EnumQueries.CliQueued:
                    case clsConstantsEnums.EnumQueries.CliSpreadPend:
                    case clsConstantsEnums.EnumQueries.NetPosition:
                    case clsConstantsEnums.EnumQueries.GTDt_BlockedOrders:
                        //if on line condition
                        if (lsOnOffMktStatus.Trim().Equals("Online"))
                        {
                            switch (lssegment)
                            {
                                case "DRV":
                                    transcode = clsConstantsEnums.EnumInternalTranscode.CliOutDrv;
                                    break;
                                case "EQU":
                                    transcode = clsConstantsEnums.EnumInternalTranscode.CliOutDrv;
                                    break;
                                case "CUR":
                                    transcode = clsConstantsEnums.EnumInternalTranscode.CliOutDrv;
                                    break;
                            }
                        }
                        else//if off line condition
                        {
                            switch (lssegment)
                            {
                                case "DRV":
                                    transcode = clsConstantsEnums.EnumInternalTranscode.TriOrderInqOff;
                                    break;
                                case "CUR":
                                    transcode = clsConstantsEnums.EnumInternalTranscode.TriOrderInqOff;
                                    break;
                            }
                        }
                        break;

                    //match with previous trades 
                    case clsConstantsEnums.EnumQueries.TrdPrcsng:
                        switch (lssegment)
                        {
                            case "DRV":
                                transcode = clsConstantsEnums.EnumInternalTranscode.CliTrd;
                                break;
                            case "EQU":
                                transcode = clsConstantsEnums.EnumInternalTranscode.CliTrd;
                                break;
                            case "CUR":
                                transcode = clsConstantsEnums.EnumInternalTranscode.CliTrd;
                                break;
                        }
                        break;

                    //match with activity log
                    case clsConstantsEnums.EnumQueries.AdmActivity:
                        if (lsOnOffMktStatus.Trim().Equals("Online"))
                        {
                            switch (lssegment)
                            {
                                case "DRV":
                                    transcode = clsConstantsEnums.EnumInternalTranscode.OAAInqDrv;
                                    break;
                                case "EQU":
                                    transcode = clsConstantsEnums.EnumInternalTranscode.OAAInqDrv;
                                    break;
                                case "CUR":
                                    transcode = clsConstantsEnums.EnumInternalTranscode.OAAInqDrv;
                                    break;
                            }
                        }
                        else
                        {
                            switch (lssegment)
                            {
                                case "DRV":
                                    transcode = clsConstantsEnums.EnumInternalTranscode.OAAInqDrvOff;
                                    break;
                                case "CUR":
                                    transcode = clsConstantsEnums.EnumInternalTranscode.OAAInqDrvOff;
                                    break;
                            }
                        }
                        break;
                }
            }
            catch (Exception exp)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.BRAVEREL_BLL, "frmClientQuery", "Find_Transcode", exp);
            }

            //return the captured transcode
            return transcode;

        }

        /// <summary>
        /// Function to check the required data is available for remote data
        /// </summary>
        /// <param name="lsExchId"></param>
        /// <param name="lsBookType"></param>
        /// <param name="lsClientId"></param>
        /// <param name="lssegment"></param>
        /// <param name="lsProduct"></param>
        /// <param name="lsOnOffMktStatus"></param>
        public void Initialize_Remote_ClientData(string lsExchId, string lsBookType, string lsClientId, string lssegment, string lsProduct, string lsOMS_NonOMS, double lsOMSId, string lsordstatus, string lsOnOffMktStatus, string Instrument)
        {
            // Works out which exchange and segment pairs the user may query and calls
            // ShowRemote_ClientData once, with the first allowed pair. With no privilege at all,
            // nothing is sent and nothing is reported.
            string exchseg = "9";
            string exch = string.Empty;
            string seg = string.Empty;
            bool nse_cdx = false;
            bool nse_fno = false;
            bool nse_idx = false;
            bool bse_cdx = false;
            bool bse_fno = false;
            bool bse_idx = false;
            try
            {

                // A negative request/response counter is clamped to 0, and the net counter is
                // always reset, before new requests go out.
                if (clsVariables.gnReqRespCounter < 0)
                {
                    clsVariables.gnReqRespCounter = 0;
                }
                clsVariables.gnNetReqRespCounter = 0;


                // Activity-log queries copy client, product and OMS type onto the current query
                // object.
                if (clsBALCommon.gobjclsVariable.Queries == clsConstantsEnums.EnumQueries.AdmActivity)
                {
                    this.mobjSpreadClientQry.ClientID = lsClientId;
                    this.mobjSpreadClientQry.Product = lsProduct;
                    this.mobjSpreadClientQry.OMSType = lsOMS_NonOMS;
                    clsVariables.orderTypeFilter = 2;

                }
                // NSE and BSE check only their own privileges and ALL checks both. DRV maps to the
                // D privilege and CUR to F. An EQU segment checks none, so EQU alone sends
                // nothing.
                if (lsExchId.Equals("NSE"))
                {
                    if ((!lssegment.Equals("EQU")))
                    {
                        //for the privilege for user whether he is allowed to exchange  base on the segment
                        if (lssegment.Equals("DRV"))
                        {
                            nse_fno = clsBALCommon.gobjclsFunction.returnPrivelege("NSE", "D");
                        }
                        else if (lssegment.Equals("CUR"))
                        {
                            nse_idx = clsBALCommon.gobjclsFunction.returnPrivelege("NSE", "F");
                        }
                        else if (lssegment.Equals("ALL"))
                        {
                            nse_fno = clsBALCommon.gobjclsFunction.returnPrivelege("NSE", "D");
                            nse_idx = clsBALCommon.gobjclsFunction.returnPrivelege("NSE", "F");
                        }
                    }
                }
                else if (lsExchId.Equals("BSE"))
                {

                    if ((!lssegment.Equals("EQU")))
                    {
                        //for the privilege for user whether he is allowed to exchange  base on the segment
                        if (lssegment.Equals("DRV"))
                        {
                            bse_fno = clsBALCommon.gobjclsFunction.returnPrivelege("BSE", "D");
                        }
                        else if (lssegment.Equals("CUR"))
                        {
                            bse_idx = clsBALCommon.gobjclsFunction.returnPrivelege("BSE", "F");
                        }
                        else if (lssegment.Equals("ALL"))
                        {
                            bse_fno = clsBALCommon.gobjclsFunction.returnPrivelege("BSE", "D");
                            bse_idx = clsBALCommon.gobjclsFunction.returnPrivelege("BSE", "F");
                        }
                    }
                }
                else if ((lsExchId.Equals("ALL")) && (!lssegment.Equals("EQU")))
                {
                    //for the privilege for user whether he is allowed to exchange  base on the segment
                    if (lssegment.Equals("DRV"))
                    {
                        nse_fno = clsBALCommon.gobjclsFunction.returnPrivelege("NSE", "D");
                        bse_fno = clsBALCommon.gobjclsFunction.returnPrivelege("BSE", "D");
                    }
                    else if (lssegment.Equals("CUR"))
                    {
                        nse_idx = clsBALCommon.gobjclsFunction.returnPrivelege("NSE", "F");
                        bse_idx = clsBALCommon.gobjclsFunction.returnPrivelege("BSE", "F");
                    }
                    else if (lssegment.Equals("ALL"))
                    {
                        nse_fno = clsBALCommon.gobjclsFunction.returnPrivelege("NSE", "D");
                        bse_fno = clsBALCommon.gobjclsFunction.returnPrivelege("BSE", "D");
                        nse_idx = clsBALCommon.gobjclsFunction.returnPrivelege("NSE", "F");
                        bse_idx = clsBALCommon.gobjclsFunction.returnPrivelege("BSE", "F");
                    }
                }


                // exchseg starts with "9" and gains one digit per flag, in the order nse_cdx,
                // nse_fno, nse_idx, bse_cdx, bse_fno, bse_idx. NSE with the DRV privilege gives
                // "9010000"; ALL exchanges and segments with every privilege give "9011011".
                // Nothing in this method sets nse_cdx or bse_cdx, so their digits are 0.
                if (nse_cdx)
                    exchseg += "1";
                else
                    exchseg += "0";
                if (nse_fno)
                    exchseg += "1";
                else
                    exchseg += "0";
                if (nse_idx)
                    exchseg += "1";
                else
                    exchseg += "0";

                if (bse_cdx)
                    exchseg += "1";
                else
                    exchseg += "0";
                if (bse_fno)
                    exchseg += "1";
                else
                    exchseg += "0";
                if (bse_idx)
                    exchseg += "1";
                else
                    exchseg += "0";


                //Finding the exch and segmnet for the user
                if (nse_cdx)
                {
                    // The first allowed flag picks exch and seg, checked in the order NSE equity,
                    // BSE equity, NSE DRV, BSE DRV, NSE CUR, BSE CUR. For example, ALL segments
                    // with NSE derivative privilege pick NSE and DRV.
                    exch = "NSE";
                    seg = "EQU";
                }
                else if (bse_cdx)
                {
                    exch = "BSE";
                    seg = "EQU";
                }
                else if (nse_fno)
                {
                    exch = "NSE";
                    seg = "DRV";
                }
                else if (bse_fno)
                {
                    exch = "BSE";
                    seg = "DRV";
                }
                else if (nse_idx)
                {
                    exch = "NSE";
                    seg = "CUR";
                }
                else if (bse_idx)
                {
                    exch = "BSE";
                    seg = "CUR";
                }

                // The filter is always 0 here; it is stored globally and passed to
                // ShowRemote_ClientData.
                int filter = 0;
                clsVariables.orderTypeFilter = filter;
                //Sends all the request to Server for querying the data
                if (nse_cdx || bse_cdx || nse_fno || bse_fno || nse_idx || bse_idx)
                {
                    // A request over all exchanges keeps exch as ALL, while seg still comes from
                    // the first allowed pair.
                    if (lsExchId == "ALL")
                        exch = "ALL";

                    ShowRemote_ClientData(exch, lsBookType, lsClientId, seg, lsProduct, lsordstatus, lsOnOffMktStatus, lsOMSId, exchseg, Instrument, filter);
                }
            }
            catch (Exception exp)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.BRAVEREL_BLL, "frmspraedClientQuery", "Initialize_Remote_ClientData", exp);
            }


        }

        /// <summary>
        /// Disposes the container's components when disposing explicitly, then lets the base form
        /// release its handle and child controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }


        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblExchangeId = new System.Windows.Forms.Label();
            this.cboExch = new System.Windows.Forms.ComboBox();
            this.lblSegment = new System.Windows.Forms.Label();
            this.cboSegment = new System.Windows.Forms.ComboBox();
            this.lblInstrument = new System.Windows.Forms.Label();
            this.cboInstrument = new System.Windows.Forms.ComboBox();
            this.lblBook = new System.Windows.Forms.Label();
            this.cboBook = new System.Windows.Forms.ComboBox();
            this.lblSprType = new System.Windows.Forms.Label();
            this.cboSprType = new System.Windows.Forms.ComboBox();
            this.lblSymbol = new System.Windows.Forms.Label();
            this.txtSymbol = new System.Windows.Forms.TextBox();
            this.lblExpDateLeg1 = new System.Windows.Forms.Label();
            this.lblExpDateLeg2 = new System.Windows.Forms.Label();
            this.lblStrPrice = new System.Windows.Forms.Label();
            this.txtExpiryDate1 = new System.Windows.Forms.TextBox();
            this.txtExpiryDate2 = new System.Windows.Forms.TextBox();
            this.txtStrPrice = new System.Windows.Forms.TextBox();
            this.lblOptType = new System.Windows.Forms.Label();
            this.lblClientType = new System.Windows.Forms.Label();
            this.cboOpt = new System.Windows.Forms.ComboBox();
            this.cboClientType = new System.Windows.Forms.ComboBox();
            this.gboSortBy = new System.Windows.Forms.GroupBox();
            this.btnDn = new System.Windows.Forms.Button();
            this.btnUp = new System.Windows.Forms.Button();
            this.lstbxSort = new System.Windows.Forms.ListBox();
            this.lblProCli = new System.Windows.Forms.Label();
            this.cboProCli = new System.Windows.Forms.ComboBox();
            this.lblClientId = new System.Windows.Forms.Label();
            this.txtClientId = new System.Windows.Forms.TextBox();
            this.lblBookId = new System.Windows.Forms.Label();
            this.txtBookId = new System.Windows.Forms.TextBox();
            this.lblProductId = new System.Windows.Forms.Label();
            this.lblOrderStatus = new System.Windows.Forms.Label();
            this.lblOms = new System.Windows.Forms.Label();
            this.cboProductId = new System.Windows.Forms.ComboBox();
            this.cboOrderStatus = new System.Windows.Forms.ComboBox();
            this.cboOms = new System.Windows.Forms.ComboBox();
            this.lblReferenceId = new System.Windows.Forms.Label();
            this.txtIntRefId = new System.Windows.Forms.TextBox();
            this.btnOk = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.lblToTime = new System.Windows.Forms.Label();
            this.dtpToTime = new RaldeVia.BRAVERELComponentLayer.ExtendedControls.DateTimePickerEx();
            this.lblFrom = new System.Windows.Forms.Label();
            this.dtpFrom = new RaldeVia.BRAVERELComponentLayer.ExtendedControls.DateTimePickerEx();
            this.lblErrorMsg = new System.Windows.Forms.Label();
            this.lblStatus = new System.Windows.Forms.Label();
            this.cboStatus = new System.Windows.Forms.ComboBox();
            this.gboSortBy.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblExchangeId
            // 
            this.lblExchangeId.AutoSize = true;
            this.lblExchangeId.Location = new System.Drawing.Point(4, 0);
            this.lblExchangeId.Name = "lblExchangeId";
            this.lblExchangeId.Size = new System.Drawing.Size(34, 13);
            this.lblExchangeId.TabIndex = 0;
            this.lblExchangeId.Text = "Exch";
            // 
            // cboExch
            // 
            this.cboExch.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboExch.FormattingEnabled = true;
            this.cboExch.Location = new System.Drawing.Point(4, 15);
            this.cboExch.Name = "cboExch";
            this.cboExch.Size = new System.Drawing.Size(51, 21);
            this.cboExch.TabIndex = 1;
            // 
            // lblSegment
            // 
            this.lblSegment.AutoSize = true;
            this.lblSegment.Location = new System.Drawing.Point(56, 0);
            this.lblSegment.Name = "lblSegment";
            this.lblSegment.Size = new System.Drawing.Size(29, 13);
            this.lblSegment.TabIndex = 2;
            this.lblSegment.Text = "Seg";
            // 
            // cboSegment
            // 
            this.cboSegment.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboSegment.FormattingEnabled = true;
            this.cboSegment.Location = new System.Drawing.Point(56, 15);
            this.cboSegment.Name = "cboSegment";
            this.cboSegment.Size = new System.Drawing.Size(77, 21);
            this.cboSegment.TabIndex = 3;
            this.cboSegment.SelectedIndexChanged += new System.EventHandler(this.cboSegment_SelectedIndexChanged);
            // 
            // lblInstrument
            // 
            this.lblInstrument.AutoSize = true;
            this.lblInstrument.Location = new System.Drawing.Point(134, 0);
            this.lblInstrument.Name = "lblInstrument";
            this.lblInstrument.Size = new System.Drawing.Size(70, 13);
            this.lblInstrument.TabIndex = 4;
            this.lblInstrument.Text = "Instrument";
            // 
            // cboInstrument
            // 
            this.cboInstrument.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboInstrument.FormattingEnabled = true;
            this.cboInstrument.Location = new System.Drawing.Point(134, 15);
            this.cboInstrument.Name = "cboInstrument";
            this.cboInstrument.Size = new System.Drawing.Size(73, 21);
            this.cboInstrument.TabIndex = 5;
            this.cboInstrument.SelectedIndexChanged += new System.EventHandler(this.cboInstrument_SelectedIndexChanged_1);
            // 
            // lblBook
            // 
            this.lblBook.AutoSize = true;
            this.lblBook.Location = new System.Drawing.Point(208, 0);
            this.lblBook.Name = "lblBook";
            this.lblBook.Size = new System.Drawing.Size(36, 13);
            this.lblBook.TabIndex = 6;
            this.lblBook.Text = "Book";
            // 
            // cboBook
            // 
            this.cboBook.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboBook.FormattingEnabled = true;
            this.cboBook.Location = new System.Drawing.Point(208, 15);
            this.cboBook.Name = "cboBook";
            this.cboBook.Size = new System.Drawing.Size(42, 21);
            this.cboBook.TabIndex = 7;
            // 
            // lblSprType
            // 
            this.lblSprType.AutoSize = true;
            this.lblSprType.Location = new System.Drawing.Point(251, 0);
            this.lblSprType.Name = "lblSprType";
            this.lblSprType.Size = new System.Drawing.Size(59, 13);
            this.lblSprType.TabIndex = 8;
            this.lblSprType.Text = "Spr Type";
            // 
            // cboSprType
            // 
            this.cboSprType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboSprType.FormattingEnabled = true;
            this.cboSprType.Location = new System.Drawing.Point(251, 15);
            this.cboSprType.Name = "cboSprType";
            this.cboSprType.Size = new System.Drawing.Size(59, 21);
            this.cboSprType.TabIndex = 9;
            // 
            // lblSymbol
            // 
            this.lblSymbol.AutoSize = true;
            this.lblSymbol.Location = new System.Drawing.Point(311, 0);
            this.lblSymbol.Name = "lblSymbol";
            this.lblSymbol.Size = new System.Drawing.Size(50, 13);
            this.lblSymbol.TabIndex = 10;
            this.lblSymbol.Text = "Symbol";
            // 
            // txtSymbol
            // 
            this.txtSymbol.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtSymbol.Location = new System.Drawing.Point(311, 15);
            this.txtSymbol.Name = "txtSymbol";
            this.txtSymbol.Size = new System.Drawing.Size(101, 21);
            this.txtSymbol.TabIndex = 11;
            this.txtSymbol.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtSymbol_KeyDown);
            this.txtSymbol.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.txtSymbol_MouseDoubleClick);
            // 
            // lblExpDateLeg1
            // 
            this.lblExpDateLeg1.AutoSize = true;
            this.lblExpDateLeg1.Location = new System.Drawing.Point(413, 0);
            this.lblExpDateLeg1.Name = "lblExpDateLeg1";
            this.lblExpDateLeg1.Size = new System.Drawing.Size(86, 13);
            this.lblExpDateLeg1.TabIndex = 12;
            this.lblExpDateLeg1.Text = "ExpDate Leg1";
            // 
            // lblExpDateLeg2
            // 
            this.lblExpDateLeg2.AutoSize = true;
            this.lblExpDateLeg2.Location = new System.Drawing.Point(502, 0);
            this.lblExpDateLeg2.Name = "lblExpDateLeg2";
            this.lblExpDateLeg2.Size = new System.Drawing.Size(86, 13);
            this.lblExpDateLeg2.TabIndex = 13;
            this.lblExpDateLeg2.Text = "ExpDate Leg2";
            // 
            // lblStrPrice
            // 
            this.lblStrPrice.AutoSize = true;
            this.lblStrPrice.Location = new System.Drawing.Point(589, 0);
            this.lblStrPrice.Name = "lblStrPrice";
            this.lblStrPrice.Size = new System.Drawing.Size(52, 13);
            this.lblStrPrice.TabIndex = 14;
            this.lblStrPrice.Text = "StrPrice";
            // 
            // txtExpiryDate1
            // 
            this.txtExpiryDate1.Location = new System.Drawing.Point(413, 15);
            this.txtExpiryDate1.Name = "txtExpiryDate1";
            this.txtExpiryDate1.Size = new System.Drawing.Size(88, 21);
            this.txtExpiryDate1.TabIndex = 15;
            // 
            // txtExpiryDate2
            // 
            this.txtExpiryDate2.Location = new System.Drawing.Point(502, 15);
            this.txtExpiryDate2.Name = "txtExpiryDate2";
            this.txtExpiryDate2.Size = new System.Drawing.Size(86, 21);
            this.txtExpiryDate2.TabIndex = 16;
            // 
            // txtStrPrice
            // 
            this.txtStrPrice.Location = new System.Drawing.Point(589, 15);
            this.txtStrPrice.Name = "txtStrPrice";
            this.txtStrPrice.Size = new System.Drawing.Size(70, 21);
            this.txtStrPrice.TabIndex = 17;
            // 
            // lblOptType
            // 
            this.lblOptType.AutoSize = true;
            this.lblOptType.Location = new System.Drawing.Point(660, 0);
            this.lblOptType.Name = "lblOptType";
            this.lblOptType.Size = new System.Drawing.Size(27, 13);
            this.lblOptType.TabIndex = 18;
            this.lblOptType.Text = "Opt";
            // 
            // lblClientType
            // 
            this.lblClientType.AutoSize = true;
            this.lblClientType.Location = new System.Drawing.Point(708, 0);
            this.lblClientType.Name = "lblClientType";
            this.lblClientType.Size = new System.Drawing.Size(68, 13);
            this.lblClientType.TabIndex = 19;
            this.lblClientType.Text = "ClientType";
            // 
            // cboOpt
            // 
            this.cboOpt.Enabled = false;
            this.cboOpt.FormattingEnabled = true;
            this.cboOpt.Location = new System.Drawing.Point(660, 15);
            this.cboOpt.Name = "cboOpt";
            this.cboOpt.Size = new System.Drawing.Size(47, 21);
            this.cboOpt.TabIndex = 20;
            // 
            // cboClientType
            // 
            this.cboClientType.Enabled = false;
            this.cboClientType.FormattingEnabled = true;
            this.cboClientType.Location = new System.Drawing.Point(708, 15);
            this.cboClientType.Name = "cboClientType";
            this.cboClientType.Size = new System.Drawing.Size(73, 21);
            this.cboClientType.TabIndex = 21;
            this.cboClientType.SelectedIndexChanged += new System.EventHandler(this.cboClientType_SelectedIndexChanged);
            // 
            // gboSortBy
            // 
            this.gboSortBy.Controls.Add(this.btnDn);
            this.gboSortBy.Controls.Add(this.btnUp);
            this.gboSortBy.Controls.Add(this.lstbxSort);
            this.gboSortBy.Location = new System.Drawing.Point(854, 0);
            this.gboSortBy.Name = "gboSortBy";
            this.gboSortBy.Size = new System.Drawing.Size(122, 103);
            this.gboSortBy.TabIndex = 22;
            this.gboSortBy.TabStop = false;
            this.gboSortBy.Text = "Sort By";
            // 
            // btnDn
            // 
            this.btnDn.BackColor = System.Drawing.Color.Snow;
            this.btnDn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnDn.Location = new System.Drawing.Point(84, 59);
            this.btnDn.Name = "btnDn";
            this.btnDn.Size = new System.Drawing.Size(33, 23);
            this.btnDn.TabIndex = 2;
            this.btnDn.Text = "Dn";
            this.btnDn.UseVisualStyleBackColor = false;
            this.btnDn.Click += new System.EventHandler(this.btnDn_Click);
            // 
            // btnUp
            // 
            this.btnUp.BackColor = System.Drawing.Color.Snow;
            this.btnUp.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnUp.Location = new System.Drawing.Point(84, 30);
            this.btnUp.Name = "btnUp";
            this.btnUp.Size = new System.Drawing.Size(33, 23);
            this.btnUp.TabIndex = 1;
            this.btnUp.Text = "Up";
            this.btnUp.UseVisualStyleBackColor = false;
            this.btnUp.Click += new System.EventHandler(this.btnUp_Click);
            // 
            // lstbxSort
            // 
            this.lstbxSort.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lstbxSort.FormattingEnabled = true;
            this.lstbxSort.Location = new System.Drawing.Point(6, 16);
            this.lstbxSort.Name = "lstbxSort";
            this.lstbxSort.Size = new System.Drawing.Size(75, 80);
            this.lstbxSort.TabIndex = 0;
            // 
            // lblProCli
            // 
            this.lblProCli.AutoSize = true;
            this.lblProCli.Location = new System.Drawing.Point(4, 38);
            this.lblProCli.Name = "lblProCli";
            this.lblProCli.Size = new System.Drawing.Size(46, 13);
            this.lblProCli.TabIndex = 3;
            this.lblProCli.Text = "Pro/Cli";
            // 
            // cboProCli
            // 
            this.cboProCli.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboProCli.FormattingEnabled = true;
            this.cboProCli.Location = new System.Drawing.Point(4, 55);
            this.cboProCli.Name = "cboProCli";
            this.cboProCli.Size = new System.Drawing.Size(51, 21);
            this.cboProCli.TabIndex = 23;
            this.cboProCli.SelectedIndexChanged += new System.EventHandler(this.cboProCli_SelectedIndexChanged);
            // 
            // lblClientId
            // 
            this.lblClientId.AutoSize = true;
            this.lblClientId.Location = new System.Drawing.Point(56, 38);
            this.lblClientId.Name = "lblClientId";
            this.lblClientId.Size = new System.Drawing.Size(56, 13);
            this.lblClientId.TabIndex = 24;
            this.lblClientId.Text = "Client Id";
            // 
            // txtClientId
            // 
            this.txtClientId.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtClientId.Location = new System.Drawing.Point(56, 55);
            this.txtClientId.Name = "txtClientId";
            this.txtClientId.Size = new System.Drawing.Size(74, 21);
            this.txtClientId.TabIndex = 25;
            this.txtClientId.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtClientId_KeyDown);
            this.txtClientId.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.txtClientId_MouseDoubleClick);
            // 
            // lblBookId
            // 
            this.lblBookId.AutoSize = true;
            this.lblBookId.Location = new System.Drawing.Point(131, 38);
            this.lblBookId.Name = "lblBookId";
            this.lblBookId.Size = new System.Drawing.Size(52, 13);
            this.lblBookId.TabIndex = 26;
            this.lblBookId.Text = "Book Id";
            // 
            // txtBookId
            // 
            this.txtBookId.Location = new System.Drawing.Point(131, 55);
            this.txtBookId.Name = "txtBookId";
            this.txtBookId.Size = new System.Drawing.Size(83, 21);
            this.txtBookId.TabIndex = 27;
            // 
            // lblProductId
            // 
            this.lblProductId.AutoSize = true;
            this.lblProductId.Location = new System.Drawing.Point(215, 38);
            this.lblProductId.Name = "lblProductId";
            this.lblProductId.Size = new System.Drawing.Size(66, 13);
            this.lblProductId.TabIndex = 28;
            this.lblProductId.Text = "Product Id";
            // 
            // lblOrderStatus
            // 
            this.lblOrderStatus.AutoSize = true;
            this.lblOrderStatus.Location = new System.Drawing.Point(326, 38);
            this.lblOrderStatus.Name = "lblOrderStatus";
            this.lblOrderStatus.Size = new System.Drawing.Size(80, 13);
            this.lblOrderStatus.TabIndex = 29;
            this.lblOrderStatus.Text = "Order Status";
            this.lblOrderStatus.Visible = false;
            // 
            // lblOms
            // 
            this.lblOms.AutoSize = true;
            this.lblOms.Location = new System.Drawing.Point(437, 38);
            this.lblOms.Name = "lblOms";
            this.lblOms.Size = new System.Drawing.Size(90, 13);
            this.lblOms.TabIndex = 30;
            this.lblOms.Text = "OMS/Non OMS";
            // 
            // cboProductId
            // 
            this.cboProductId.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboProductId.FormattingEnabled = true;
            this.cboProductId.Location = new System.Drawing.Point(215, 55);
            this.cboProductId.Name = "cboProductId";
            this.cboProductId.Size = new System.Drawing.Size(110, 21);
            this.cboProductId.TabIndex = 31;
            // 
            // cboOrderStatus
            // 
            this.cboOrderStatus.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboOrderStatus.FormattingEnabled = true;
            this.cboOrderStatus.Location = new System.Drawing.Point(326, 55);
            this.cboOrderStatus.Name = "cboOrderStatus";
            this.cboOrderStatus.Size = new System.Drawing.Size(110, 21);
            this.cboOrderStatus.TabIndex = 32;
            this.cboOrderStatus.Visible = false;
            this.cboOrderStatus.SelectedIndexChanged += new System.EventHandler(this.cboOrderStatus_SelectedIndexChanged_1);
            // 
            // cboOms
            // 
            this.cboOms.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboOms.FormattingEnabled = true;
            this.cboOms.Location = new System.Drawing.Point(437, 55);
            this.cboOms.Name = "cboOms";
            this.cboOms.Size = new System.Drawing.Size(110, 21);
            this.cboOms.TabIndex = 33;
            this.cboOms.SelectedIndexChanged += new System.EventHandler(this.cboOms_SelectedIndexChanged);
            // 
            // lblReferenceId
            // 
            this.lblReferenceId.AutoSize = true;
            this.lblReferenceId.Location = new System.Drawing.Point(548, 38);
            this.lblReferenceId.Name = "lblReferenceId";
            this.lblReferenceId.Size = new System.Drawing.Size(101, 13);
            this.lblReferenceId.TabIndex = 34;
            this.lblReferenceId.Text = "Int Reference Id";
            // 
            // txtIntRefId
            // 
            this.txtIntRefId.Location = new System.Drawing.Point(548, 55);
            this.txtIntRefId.Name = "txtIntRefId";
            this.txtIntRefId.Size = new System.Drawing.Size(110, 21);
            this.txtIntRefId.TabIndex = 35;
            // 
            // btnOk
            // 
            this.btnOk.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnOk.Location = new System.Drawing.Point(714, 80);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(65, 23);
            this.btnOk.TabIndex = 36;
            this.btnOk.Text = "&Ok";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCancel.Location = new System.Drawing.Point(785, 80);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(65, 23);
            this.btnCancel.TabIndex = 37;
            this.btnCancel.Text = "&Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // lblToTime
            // 
            this.lblToTime.AutoSize = true;
            this.lblToTime.Location = new System.Drawing.Point(755, 38);
            this.lblToTime.Name = "lblToTime";
            this.lblToTime.Size = new System.Drawing.Size(53, 13);
            this.lblToTime.TabIndex = 38;
            this.lblToTime.Text = "To Time";
            this.lblToTime.Visible = false;
            // 
            // dtpToTime
            // 
            this.dtpToTime.BackColorDisabled = System.Drawing.Color.Gainsboro;
            this.dtpToTime.CustomFormat = "HH:mm:ss";
            this.dtpToTime.ForeColorDisabled = System.Drawing.SystemColors.ControlText;
            this.dtpToTime.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpToTime.Location = new System.Drawing.Point(755, 55);
            this.dtpToTime.Name = "dtpToTime";
            this.dtpToTime.ShowUpDown = true;
            this.dtpToTime.Size = new System.Drawing.Size(95, 21);
            this.dtpToTime.TabIndex = 41;
            this.dtpToTime.Visible = false;
            this.dtpToTime.Enter += new System.EventHandler(this.dtpToTime_Enter);
            // 
            // lblFrom
            // 
            this.lblFrom.AutoSize = true;
            this.lblFrom.Location = new System.Drawing.Point(659, 38);
            this.lblFrom.Name = "lblFrom";
            this.lblFrom.Size = new System.Drawing.Size(68, 13);
            this.lblFrom.TabIndex = 40;
            this.lblFrom.Text = "From Time";
            this.lblFrom.Visible = false;
            // 
            // dtpFrom
            // 
            this.dtpFrom.BackColorDisabled = System.Drawing.Color.Gainsboro;
            this.dtpFrom.CustomFormat = "HH:mm:ss";
            this.dtpFrom.ForeColorDisabled = System.Drawing.SystemColors.ControlText;
            this.dtpFrom.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpFrom.Location = new System.Drawing.Point(659, 55);
            this.dtpFrom.Name = "dtpFrom";
            this.dtpFrom.ShowUpDown = true;
            this.dtpFrom.Size = new System.Drawing.Size(95, 21);
            this.dtpFrom.TabIndex = 39;
            this.dtpFrom.Visible = false;
            this.dtpFrom.Enter += new System.EventHandler(this.dtpFrom_Enter);
            // 
            // lblErrorMsg
            // 
            this.lblErrorMsg.ForeColor = System.Drawing.Color.Red;
            this.lblErrorMsg.Location = new System.Drawing.Point(4, 80);
            this.lblErrorMsg.Name = "lblErrorMsg";
            this.lblErrorMsg.Size = new System.Drawing.Size(704, 23);
            this.lblErrorMsg.TabIndex = 42;
            // 
            // lblStatus
            // 
            this.lblStatus.AutoSize = true;
            this.lblStatus.Location = new System.Drawing.Point(782, 0);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new System.Drawing.Size(43, 13);
            this.lblStatus.TabIndex = 43;
            this.lblStatus.Text = "Status";
            // 
            // cboStatus
            // 
            this.cboStatus.FormattingEnabled = true;
            this.cboStatus.Location = new System.Drawing.Point(782, 15);
            this.cboStatus.Name = "cboStatus";
            this.cboStatus.Size = new System.Drawing.Size(68, 21);
            this.cboStatus.TabIndex = 44;
            this.cboStatus.SelectedIndexChanged += new System.EventHandler(this.cboStatus_SelectedIndexChanged);
            // 
            // frmSpreadClientQuery
            // 
            this.AcceptButton = this.btnOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.AliceBlue;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(978, 106);
            this.ControlBox = false;
            this.Controls.Add(this.cboStatus);
            this.Controls.Add(this.dtpToTime);
            this.Controls.Add(this.dtpFrom);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.txtIntRefId);
            this.Controls.Add(this.cboOms);
            this.Controls.Add(this.cboOrderStatus);
            this.Controls.Add(this.cboProductId);
            this.Controls.Add(this.txtBookId);
            this.Controls.Add(this.txtClientId);
            this.Controls.Add(this.cboProCli);
            this.Controls.Add(this.gboSortBy);
            this.Controls.Add(this.cboClientType);
            this.Controls.Add(this.cboOpt);
            this.Controls.Add(this.txtStrPrice);
            this.Controls.Add(this.txtExpiryDate2);
            this.Controls.Add(this.txtExpiryDate1);
            this.Controls.Add(this.txtSymbol);
            this.Controls.Add(this.cboSprType);
            this.Controls.Add(this.cboBook);
            this.Controls.Add(this.cboInstrument);
            this.Controls.Add(this.cboSegment);
            this.Controls.Add(this.cboExch);
            this.Controls.Add(this.lblFrom);
            this.Controls.Add(this.lblToTime);
            this.Controls.Add(this.lblReferenceId);
            this.Controls.Add(this.lblOms);
            this.Controls.Add(this.lblOrderStatus);
            this.Controls.Add(this.lblProductId);
            this.Controls.Add(this.lblBookId);
            this.Controls.Add(this.lblClientId);
            this.Controls.Add(this.lblProCli);
            this.Controls.Add(this.lblStatus);
            this.Controls.Add(this.lblClientType);
            this.Controls.Add(this.lblOptType);
            this.Controls.Add(this.lblStrPrice);
            this.Controls.Add(this.lblExpDateLeg2);
            this.Controls.Add(this.lblExpDateLeg1);
            this.Controls.Add(this.lblSymbol);
            this.Controls.Add(this.lblSprType);
            this.Controls.Add(this.lblBook);
            this.Controls.Add(this.lblInstrument);
            this.Controls.Add(this.lblSegment);
            this.Controls.Add(this.lblExchangeId);
            this.Controls.Add(this.lblErrorMsg);
            this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.KeyPreview = true;
            this.Name = "frmSpreadClientQuery";
            this.Text = "Spread Selection";
            this.Activated += new System.EventHandler(this.frmSpreadClientQuery_Activated);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmSpreadClientQuery_FormClosed);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmSpreadClientQuery_FormClosing);
            this.Load += new System.EventHandler(this.frmSpreadClientQuery_Load);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.frmSpreadClientQuery_MouseMove);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmSpreadClientQuery_KeyDown);
            this.gboSortBy.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        /// <summary>
        /// InitializeComponent never assigns this container, so it stays null and Dispose skips it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label lblExchangeId;
        /// <summary>
        /// Drop-down list with no change handler; PopulateExchange always fills it with NSE only.
        /// </summary>
        private System.Windows.Forms.ComboBox cboExch;
        private System.Windows.Forms.Label lblSegment;
        /// <summary>
        /// Its change handler rebuilds the instruments, the net-position status list and the
        /// product id.
        /// </summary>
        private System.Windows.Forms.ComboBox cboSegment;
        private System.Windows.Forms.Label lblInstrument;
        /// <summary>
        /// After load, its change handler clears the contract fields and calls EnableDisableFields.
        /// </summary>
        private System.Windows.Forms.ComboBox cboInstrument;
        private System.Windows.Forms.Label lblBook;
        private System.Windows.Forms.ComboBox cboBook;
        private System.Windows.Forms.Label lblSprType;
        private System.Windows.Forms.ComboBox cboSprType;
        private System.Windows.Forms.Label lblSymbol;
        /// <summary>
        /// Input is upper-cased; double-click, Shift+F7 or Down opens the security list.
        /// </summary>
        private System.Windows.Forms.TextBox txtSymbol;
        private System.Windows.Forms.Label lblExpDateLeg1;
        private System.Windows.Forms.Label lblExpDateLeg2;
        private System.Windows.Forms.Label lblStrPrice;
        /// <summary>
        /// The expiry boxes hold free text; btnOk_Click validates them against the spread
        /// securities, and getConcatenateDate parses them as dates.
        /// </summary>
        private System.Windows.Forms.TextBox txtExpiryDate1;
        private System.Windows.Forms.TextBox txtExpiryDate2;
        private System.Windows.Forms.TextBox txtStrPrice;
        private System.Windows.Forms.Label lblOptType;
        private System.Windows.Forms.Label lblClientType;
        /// <summary>
        /// Disabled at design time; EnableDisableFields enables it for options instruments.
        /// </summary>
        private System.Windows.Forms.ComboBox cboOpt;
        /// <summary>
        /// Disabled at design time; its change handler switches the controls between the Local and
        /// Remote states.
        /// </summary>
        private System.Windows.Forms.ComboBox cboClientType;
        private System.Windows.Forms.GroupBox gboSortBy;
        private System.Windows.Forms.Button btnDn;
        private System.Windows.Forms.Button btnUp;
        /// <summary>
        /// Holds the sortList keys, and its item order is the sort order both sent with the query
        /// and saved to the settings XML.
        /// </summary>
        private System.Windows.Forms.ListBox lstbxSort;
        private System.Windows.Forms.Label lblProCli;
        private System.Windows.Forms.ComboBox cboProCli;
        private System.Windows.Forms.Label lblClientId;
        /// <summary>
        /// Upper-cased input; double-click, Shift+F7 or Down opens the client pick list.
        /// </summary>
        private System.Windows.Forms.TextBox txtClientId;
        private System.Windows.Forms.Label lblBookId;
        private System.Windows.Forms.TextBox txtBookId;
        private System.Windows.Forms.Label lblProductId;
        private System.Windows.Forms.Label lblOrderStatus;
        private System.Windows.Forms.Label lblOms;
        private System.Windows.Forms.ComboBox cboProductId;
        /// <summary>
        /// Hidden at design time; Load shows it for the pending-type, bulk and net-position
        /// queries.
        /// </summary>
        private System.Windows.Forms.ComboBox cboOrderStatus;
        private System.Windows.Forms.ComboBox cboOms;
        private System.Windows.Forms.Label lblReferenceId;
        private System.Windows.Forms.TextBox txtIntRefId;
        /// <summary>
        /// Set as the form's AcceptButton, so pressing Enter runs btnOk_Click.
        /// </summary>
        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Label lblToTime;
        /// <summary>
        /// HH:mm:ss up-down picker; InitializeQry sends its Text as FromTime, and the To picker's
        /// Text as ToTime.
        /// </summary>
        private RaldeVia.BRAVERELComponentLayer.ExtendedControls.DateTimePickerEx dtpFrom;
        private System.Windows.Forms.Label lblFrom;
        private RaldeVia.BRAVERELComponentLayer.ExtendedControls.DateTimePickerEx dtpToTime;
        /// <summary>
        /// Red message line for validation and fetch errors; mouse movement over the form clears
        /// it.
        /// </summary>
        private System.Windows.Forms.Label lblErrorMsg;
        private System.Windows.Forms.Label lblStatus;
        /// <summary>
        /// Holds Online or Off-Market; it decides the order-status list and the global
        /// online-orders flag.
        /// </summary>
        private System.Windows.Forms.ComboBox cboStatus;
    }
}
