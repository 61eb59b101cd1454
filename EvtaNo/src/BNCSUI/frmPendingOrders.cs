/*
 * Shows a client's pending buy and sell orders in two FarPoint spread grids and subscribes each
 * listed instrument to a live market-watch feed. A constructor stores the socket layer and,
 * optionally, a plain or spread client query object, then builds the controls and applies saved
 * form and grid settings. The Load handler decides which totals, labels and buttons are visible
 * from global query flags, then wires events and may start the auto-refresh timer.
 * BindDatatableToDatasource reads the same global mode flags to pick which query tables and column
 * layouts to bind. After binding, it starts feeds for every order row and formats dates and price
 * cells row by row.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using RaldeVia;
using EvtaNo.BNCSUI;
using RaldeVia.MiraVex;
using RaldeVia.BRAVERELComponentLayer;
using FarPoint.Win.Spread.CellType;

namespace EvtaNo.BNCSUI
{
    public partial class frmPendingOrders : System.Windows.Forms.Form
    {
    
        #region "Private Variable"
        /// <summary>
        /// Set only by the spread-query constructor; its Symbol decides spreadsheet positioning and
        /// its tables feed the grids in both spread modes.
        /// </summary>
        private clsSpreadClientQuery mobjSpreadClientQuery;
        /// <summary>
        /// Each constructor assigns the same socket object to this field and to mobjSocket, so the
        /// two always refer to one connection.
        /// </summary>
        private clsSocketLayer mobjMatrixSock;
        private bool buyGridSelected;
        private bool sellGridSelected;
        private int _top;
        private int _left;
        private PendingOrdersSnapShot PendingRefreshOrders;
        private OrdersQuerySnapShot QuerySnapshot;
        private clsSocketLayer mobjSocket;
        private short OrderSequenceNo = 0;
        public bool TrailReqFromPending = false;
        public int TrailReqSeqNo;
        public string ExcgId;
        public string Segment;
        public string SecurityId;
        public string ClientId;
        public int TrailOrderType = 0;
        public double TrailOrderRefID = 0;
        public double LimitPrice = 0;
        public double TrailAmount = 0;
        public double TrailAtPrice = 0;
        public double BookProfit = 0;
        public int OrderNoIndicator = 0;
        private long RandomTokenGen = 0;
        private bool tokenRecieved = false;
        private bool isAutoRefreshOn = false;
        /// <summary>
        /// One checkbox cell type is created with each form instance.
        /// </summary>
        private FarPoint.Win.Spread.CellType.CheckBoxCellType lchkType = new FarPoint.Win.Spread.CellType.CheckBoxCellType();
        #endregion

        #region "Controls"
        private System.ComponentModel.IContainer components;
        internal System.Windows.Forms.Button cmdClose;
        internal System.Windows.Forms.Label lblBuyCnt;
        internal System.Windows.Forms.Label lblSellCnt;
        internal System.Windows.Forms.Button cmdQuery;
        internal System.Windows.Forms.Label lblTotalBuyQty;
        internal System.Windows.Forms.Label lblSellQty;
        internal System.Windows.Forms.Label lblAvgBuyprice;
        internal System.Windows.Forms.Label lblAvgSellprice;
        private System.ComponentModel.BackgroundWorker bwPendingOrders;
        private System.Windows.Forms.Timer tmrAutoRefresh;
        internal System.Windows.Forms.Button btnViewTrail;
        internal System.Windows.Forms.Button btnExport;
        #endregion

        #region "Getter-Setter"
        /// <summary>
        /// These wrappers read and write the buttons' Enabled flags directly, so callers toggle the
        /// controls without any separate state being kept.
        /// </summary>
        public bool EnableQryBtn
        {
            get { return cmdQuery.Enabled; }
            set { cmdQuery.Enabled = value; }
        }
        public bool EnableRefBtn
        {
            get { return cmdRefresh.Enabled; }
            set { cmdRefresh.Enabled = value; }
        }
        public bool EnableCloseBtn
        {
            get { return cmdClose.Enabled; }
            set { cmdClose.Enabled = value; }
        }
        public bool EnableOrdCanBtn
        {
            get { return cmdOrderCancel.Enabled; }
            set { cmdOrderCancel.Enabled = value; }
        }
        public bool EnableOrdModBtn
        {
            get { return cmdOrderModify.Enabled; }
            set { cmdOrderModify.Enabled = value; }
        }
        #endregion

        #region "New and Initialization"

        /// <summary>
        /// The create parameters are read when the window handle is made, so the extended style
        /// below applies from the first paint.
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                // Demands unmanaged-code permission before the Win32 parameters are altered.
                new System.Security.Permissions.SecurityPermission(System.Security.Permissions.SecurityPermissionFlag.UnmanagedCode).Demand();
                CreateParams cp = base.CreateParams;
                // Composited windows paint themselves and all child controls bottom-to-top with
                // double buffering, which keeps the two grids from flickering as they redraw.
                cp.ExStyle |= 0x02000000; // WS_EX_COMPOSITED

                return cp;
            }
        }

        /// <summary>
        /// With no query object, both query fields stay null, so InitializeResources never calls
        /// SetSpreadSheetPosition.
        /// </summary>
        public frmPendingOrders(clsSocketLayer socket)
        {
            mobjMatrixSock = socket;
            mobjSocket = socket;
            // The socket is stored before InitializeComponent and InitializeResources run, so both
            // steps can rely on the field being set.
            InitializeComponent();

            InitializeResources();
        }

        private string msClientId = string.Empty;
        private string clientId = string.Empty;
        public frmPendingOrders(clsSocketLayer socket, clsClientQueries pobjQry)
        {
            mobjMatrixSock = socket;
            // The query object must be set before InitializeResources, which checks its Symbol.
            mobjQuery = pobjQry;
            mobjSocket = socket;
            InitializeComponent();

            InitializeResources();
        }

        public frmPendingOrders(clsSocketLayer socket, clsSpreadClientQuery pobjSpreadClientQuery)
        {
            mobjMatrixSock = socket;
            mobjSpreadClientQuery = pobjSpreadClientQuery;
            mobjSocket = socket;
            InitializeComponent();

            InitializeResources();
        }

        #region "InitializeResources"
        /// <summary>
        /// Applies stored window settings and loads the application settings file, then styles the
        /// grid headers; any exception is logged and the form stays open.
        /// </summary>
        private void InitializeResources()
        {
            try
            { 
                // GetFormSettings takes the form by ref, and 'this' cannot be passed by ref, so a
                // local variable holds it.
                Form frmPendOrder = this;

                clsUICommon.GetFormSettings(ref frmPendOrder, clsConstantsEnums.EnumFormWindowType.QueryWindow);
                
                // The settings file is loaded here, before the Load handler and
                // BindDatatableToDatasource call other SettingsManager methods.
                SettingsManager.LoadSettings(clsBALCommon.gobjclsVariable.ApplicationSettingsXMLPath);

                // Spreadsheet positioning happens only when gstrAFI is true and the query names
                // one symbol. An empty Symbol or "ALL" skips it, and the spread query is checked
                // before the plain query.
                if(clsVariables.gstrAFI)
                {
                    if (mobjSpreadClientQuery != null)
                    {
                        if (mobjSpreadClientQuery.Symbol != "ALL"  && mobjSpreadClientQuery.Symbol != String.Empty)
                        {
                            SetSpreadSheetPosition();
                        }
                    }
                    else if (mobjQuery != null)
                    {
                        if (mobjQuery.Symbol != "ALL" && mobjQuery.Symbol != String.Empty)
                        {
                            SetSpreadSheetPosition();
                        }
                    }                  
                }
				
                var Hdr = new FarPoint.Win.Spread.GridLine(FarPoint.Win.Spread.GridLineType.Lowered);
                fpBuy_Sheet1.ColumnHeader.VerticalGridLine = Hdr;
#pragma warning disable CA1416 // Validate platform compatibility
                fpBuy_Sheet1.VisualStyles = FarPoint.Win.VisualStyles.Off;
#pragma warning restore CA1416 // Validate platform compatibility
                fpSell_Sheet1.ColumnHeader.VerticalGridLine = Hdr;
#pragma warning disable CA1416 // Validate platform compatibility
                fpSell_Sheet1.VisualStyles = FarPoint.Win.VisualStyles.Off;
#pragma warning restore CA1416 // Validate platform compatibility
            }
            catch (Exception ex)
            {
                // Failures are logged as critical rather than thrown, so a settings error leaves
                // the form usable with default styling.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.UI, "frmPendingOrders-InitializeResources", string.Empty, ex, string.Empty, clsConstantsEnums.EnumCriticality.Critical, clsConstantsEnums.EnumRespOutputColor.WhiteBk, string.Empty, clsConstantsEnums.EnumRequestType.Response);
            }
        }
        #endregion

        private void frmPendingOrders_Load(object sender, EventArgs e)
        {
            try
            {
                // The form position is left to StartPosition, which is then set to centre the form
                // on screen.
                SettingsManager.SetFormPosition(this, clsConstantsEnums.EnumFormPosition.DoNotSet);
                StartPosition = FormStartPosition.CenterScreen;
                // Both grids scroll to their first row and column, so they open at the top-left.
                this.fpBuy.ShowCell(0, 0, 0, 0, FarPoint.Win.Spread.VerticalPosition.Top, FarPoint.Win.Spread.HorizontalPosition.Left);
                this.fpSell.ShowCell(0, 0, 0, 0, FarPoint.Win.Spread.VerticalPosition.Top, FarPoint.Win.Spread.HorizontalPosition.Left);
                // Totals and average-price fields stay visible only for the pending-order and
                // BT-limit queries; every other query type hides them.
                if (clsBALCommon.gobjclsVariable.Queries != clsConstantsEnums.EnumQueries.PendingOrderQuery && clsBALCommon.gobjclsVariable.Queries != clsConstantsEnums.EnumQueries.BTLimitQuery)  
                {                   
                    lblAvgBuyprice.Visible = false;
                    lblAvgBuyprice.Visible = false;
                    txtAvgBuyPrice.Visible = false;
                    txtAvgBuyPrice.Visible = false;
                    lblAvgSellprice.Visible = false;
                    lblAvgSellprice.Visible = false;
                    txtAvgSellPrice.Visible = false;
                    txtAvgSellPrice.Visible = false;
                    lblTotalBuyQty.Visible = false;
                    txtTotalBuyQty.Visible = false;
                    lblTotSellQty.Visible = false;
                    lblSellQty.Visible = false;
                }

                // The link button is shown only when gstrAFI is true.
                if (!clsVariables.gstrAFI)
                {
                    btnLinkOI.Visible = false;
                }

                // The BT-limit query hides both the activity log and trail buttons. Other query
                // types show the trail button but leave the activity log button's visibility as it
                // was.
                if (clsBALCommon.gobjclsVariable.Queries == clsConstantsEnums.EnumQueries.BTLimitQuery)
                {
                    btnActivityLog.Visible = false;
                    btnViewTrail.Visible = false;
                }
                else
                {
                    btnViewTrail.Visible = true;
                }

                // Events are wired before the timer starts.
                SubscribeEvents();
                // Auto-refresh runs only when the user setting equals exactly 1; the timer's Tick
                // handler is wired outside this method.
                if (clsBALCommon.gobjclsVariable.UserAutoRefOrdersTrd == 1)
                {
                    tmrAutoRefresh.Enabled = true;
                    tmrAutoRefresh.Start();
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.UI, "frmPendingOrders", "frmPendingOrders_Load", ex, string.Empty, clsConstantsEnums.EnumCriticality.Critical, clsConstantsEnums.EnumRespOutputColor.WhiteBk, string.Empty, clsConstantsEnums.EnumRequestType.Response);
            }



        }

        /// <summary>
        /// Binds the grids in one of four modes, starts market-watch feeds for each order row, and
        /// then formats rows. Exceptions are logged, so a failure partway leaves the rows up to
        /// that point formatted and the rest untouched.
        /// </summary>
        public void BindDatatableToDatasource()
        {
            try
            {
                string stSegment = string.Empty;
                string strCtrllName = string.Empty;

                // Auto-sizing and automatic cell types are switched off before DataSource is
                // assigned. That way, binding does not replace the widths and cell types that
                // LoadFarPointColumnSettting applies afterwards.
                fpBuy_Sheet1.DataAutoSizeColumns = false;
                fpSell_Sheet1.DataAutoSizeColumns = false;
                fpBuy_Sheet1.DataAutoCellTypes = false;
                fpSell_Sheet1.DataAutoCellTypes = false;

                // The first matching flag wins. For example, IsBulkModifyClick = 1 with
                // IsSpreadPendingOrders true still takes this branch, binds mobjQuery's tables and
                // uses the "INSTRUMENT" column.
                if (clsBALCommon.gobjclsVariable.IsBulkModifyClick == 1)
                {
                    btnLinkOI.Visible = false;
                    btnViewDetails.Visible = false;
                    fpBuy.AllowColumnMove = false;
                    fpSell.AllowColumnMove = false;
                    fpBuy.DataSource = mobjQuery.DtBuyPendOrd;
                    fpSell.DataSource = mobjQuery.DtSellPendOrd;
                    // strCtrllName names the instrument column later used as the segment lookup
                    // key, and it must exist in the layout loaded for this mode.
                    strCtrllName = "INSTRUMENT";
                    SettingsManager.LoadFarPointColumnSettting(fpBuy_Sheet1, "PENDING_ORDERS_BULK_BUY");
                    SettingsManager.LoadFarPointColumnSettting(fpSell_Sheet1, "PENDING_ORDERS_BULK_SELL");
                    if (!clsVariables.gstrAFI)
                    {
                        // The internal reference column is shown only when gstrAFI is true; the
                        // same rule is repeated in every branch.
                        fpBuy_Sheet1.Columns[fpBuy_Sheet1.Columns["ORD_INTERNALREFID"].Index].Visible = false;
                        fpSell_Sheet1.Columns[fpSell_Sheet1.Columns["ORD_INTERNALREFID"].Index].Visible = false;
                    }
                }

                else if (clsBALCommon.gobjclsVariable.IsSpreadBulkModifyClick == 1)
                {
                    fpBuy.AllowColumnMove = false;
                    fpSell.AllowColumnMove = false;
                    fpBuy_Sheet1.DataSource = mobjSpreadClientQuery.DtSpreadBuyPendOrd;
                    fpSell_Sheet1.DataSource = mobjSpreadClientQuery.DtSpreadSellPendOrd;
                    strCtrllName = "SCM_INSTRUMENT_NAME1";
                    SettingsManager.LoadFarPointColumnSettting(fpBuy_Sheet1, "SPREAD_PENDING_ORDERS_BULK_BUY");
                    SettingsManager.LoadFarPointColumnSettting(fpSell_Sheet1, "SPREAD_PENDING_ORDERS_BULK_SELL");
                    if (!clsVariables.gstrAFI)
                    {
                        fpBuy_Sheet1.Columns[fpBuy_Sheet1.Columns["ORD_INTERNALREFID"].Index].Visible = false;
                        fpSell_Sheet1.Columns[fpSell_Sheet1.Columns["ORD_INTERNALREFID"].Index].Visible = false;
                    }
                    // Spread bulk mode offers cancel only, and the ampersand makes N the keyboard
                    // mnemonic of the renamed button.
                    cmdOrderModify.Visible = false;
                    cmdOrderCancel.Text = "Bulk Ca&ncel";
                }

                else if (clsBALCommon.gobjclsVariable.IsSpreadPendingOrders)
                {
                    fpBuy.AllowColumnMove = false;
                    fpSell.AllowColumnMove = false;
                    fpBuy_Sheet1.DataSource = mobjSpreadClientQuery.DtSpreadBuyPendOrd;
                    fpSell_Sheet1.DataSource = mobjSpreadClientQuery.DtSpreadSellPendOrd;
                    SettingsManager.LoadFarPointColumnSettting(fpBuy_Sheet1, "PENDING_DRV_ORDERS");
                    SettingsManager.LoadFarPointColumnSettting(fpSell_Sheet1, "PENDING_DRV_ORDERS_SELL");
                    strCtrllName = "SCM_INSTRUMENT_NAME1";
                    if (!clsVariables.gstrAFI)
                    {
                        fpBuy_Sheet1.Columns[fpBuy_Sheet1.Columns["ORD_INTERNALREFID"].Index].Visible = false;
                        fpSell_Sheet1.Columns[fpSell_Sheet1.Columns["ORD_INTERNALREFID"].Index].Visible = false;
                    }
                }

                else
                {
                    fpBuy.AllowColumnMove = false;
                    fpSell.AllowColumnMove = false;
                    fpBuy.DataSource = mobjQuery.DtBuyPendOrd;
                    fpSell.DataSource = mobjQuery.DtSellPendOrd;
                    // Only the default mode resets the active row to the first one in each grid.
                    fpBuy_Sheet1.ActiveRowIndex = 0;
                    fpSell_Sheet1.ActiveRowIndex = 0;
                    SettingsManager.LoadFarPointColumnSettting(fpBuy_Sheet1, "PENDING_ORDERS");
                    SettingsManager.LoadFarPointColumnSettting(fpSell_Sheet1, "PENDING_ORDERS_SELL");
                    strCtrllName = "INSTRUMENT";
                    if (!clsVariables.gstrAFI)
                    {
                        fpBuy_Sheet1.Columns[fpBuy_Sheet1.Columns["ORD_INTERNALREFID"].Index].Visible = false;
                        fpSell_Sheet1.Columns[fpSell_Sheet1.Columns["ORD_INTERNALREFID"].Index].Visible = false;
                    }
                }

                // add the Subscription to the current PendingRefreshOrders.

                if (fpBuy_Sheet1.Rows.Count > 0)
                {
                    int P;
                    string strEx = String.Empty;
                    string strSn = String.Empty;
                    string strsc = String.Empty;
                    string strbookType = String.Empty;
                    // The source table is chosen from the spread flags alone, not from the branch
                    // taken above. A row count of zero on the grid skips subscription entirely.
                    if (clsBALCommon.gobjclsVariable.IsSpreadBulkModifyClick == 1 || clsBALCommon.gobjclsVariable.IsSpreadPendingOrders)
                    {
                        for (P = 0; P < mobjSpreadClientQuery.DtSpreadBuyPendOrd.Rows.Count; P++)
                        {
                            strEx = mobjSpreadClientQuery.DtSpreadBuyPendOrd.Rows[P]["ORD_EXCH_ID"].ToString();
                            strSn = mobjSpreadClientQuery.DtSpreadBuyPendOrd.Rows[P]["SCM_INSTRUMENT_NAME1"].ToString();
                            strsc = mobjSpreadClientQuery.DtSpreadBuyPendOrd.Rows[P]["ORD_SEM_SMST_SECURITY_ID"].ToString();
                            strbookType = mobjSpreadClientQuery.DtSpreadBuyPendOrd.Rows[P]["ORD_BTM_BOOK_TYPE"].ToString();
                            // Book type "RL" is sent as "NL", "SS" goes to the spread market
                            // watch, and every other type goes to the regular feed. For example, a
                            // row with "RL" calls Start_MktWatch_Tcp with "NL".
                            if (strbookType == "RL")
                            {
                                strbookType = "NL";
                            }
                            if (strbookType != "SS")
                            {
                                Start_MktWatch_Tcp(strEx, strsc, strbookType, strSn);
                            }
                            else
                            {
                                Start_SpreadMktWatch_Tcp(strEx, strsc, strbookType, strSn);
                            }
                        }
                    }
                    else
                    {
                        for (P = 0; P < mobjQuery.DtBuyPendOrd.Rows.Count; P++)
                        {
                            strEx = mobjQuery.DtBuyPendOrd.Rows[P]["ORD_EXCH_ID"].ToString();
                            strSn = mobjQuery.DtBuyPendOrd.Rows[P]["INSTRUMENT"].ToString();
                            strsc = mobjQuery.DtBuyPendOrd.Rows[P]["ORD_SEM_SMST_SECURITY_ID"].ToString();
                            strbookType = mobjQuery.DtBuyPendOrd.Rows[P]["ORD_BTM_BOOK_TYPE"].ToString();
                            if (strbookType == "RL")
                            {
                                strbookType = "NL";
                            }
                            if (strbookType != "SS")
                            {
                                Start_MktWatch_Tcp(strEx, strsc, strbookType, strSn);
                            }
                            else
                            {
                                Start_SpreadMktWatch_Tcp(strEx, strsc, strbookType, strSn);
                            }
                        }
                    }
                }

                if (fpSell_Sheet1.Rows.Count > 0)
                {
                    int h;
                    string strEx = String.Empty;
                    string strSn = String.Empty;
                    string strsc = String.Empty;
                    string strbookType = String.Empty;
                    // The sell grid repeats the buy-side rule: the table comes from the spread
                    // flags, and each row is subscribed once.
                    if (clsBALCommon.gobjclsVariable.IsSpreadBulkModifyClick == 1 || clsBALCommon.gobjclsVariable.IsSpreadPendingOrders)
                    {
                        for (h = 0; h < mobjSpreadClientQuery.DtSpreadSellPendOrd.Rows.Count; h++)
                        {
                            strEx = mobjSpreadClientQuery.DtSpreadSellPendOrd.Rows[h]["ORD_EXCH_ID"].ToString();
                            strSn = mobjSpreadClientQuery.DtSpreadSellPendOrd.Rows[h]["SCM_INSTRUMENT_NAME1"].ToString();
                            strsc = mobjSpreadClientQuery.DtSpreadSellPendOrd.Rows[h]["ORD_SEM_SMST_SECURITY_ID"].ToString();
                            strbookType = mobjSpreadClientQuery.DtSpreadSellPendOrd.Rows[h]["ORD_BTM_BOOK_TYPE"].ToString();
                            // The "RL" to "NL" rewrite and the "SS" split are the same as on the
                            // buy side.
                            if (strbookType == "RL")
                            {
                                strbookType = "NL";
                            }
                            if (strbookType != "SS")
                            {
                                Start_MktWatch_Tcp(strEx, strsc, strbookType, strSn);
                            }
                            else
                            {
                                Start_SpreadMktWatch_Tcp(strEx, strsc, strbookType, strSn);
                            }
                        }
                    }

                    else
                    {
                        for (h = 0; h < mobjQuery.DtSellPendOrd.Rows.Count; h++)
                        {
                            strEx = mobjQuery.DtSellPendOrd.Rows[h]["ORD_EXCH_ID"].ToString();
                            strSn = mobjQuery.DtSellPendOrd.Rows[h]["INSTRUMENT"].ToString();
                            strsc = mobjQuery.DtSellPendOrd.Rows[h]["ORD_SEM_SMST_SECURITY_ID"].ToString();
                            strbookType = mobjQuery.DtSellPendOrd.Rows[h]["ORD_BTM_BOOK_TYPE"].ToString();
                            if (strbookType == "RL")
                            {
                                strbookType = "NL";
                            }
                            if (strbookType != "SS")
                            {
                                Start_MktWatch_Tcp(strEx, strsc, strbookType, strSn);
                            }
                            else
                            {
                                Start_SpreadMktWatch_Tcp(strEx, strsc, strbookType, strSn);
                            }
                        }
                    }
                }

                // The loop runs over NonEmptyRowCount, which counts rows that hold data, so blank
                // trailing rows are not formatted.
                for (int i = 0; i < fpBuy_Sheet1.NonEmptyRowCount; i++)
                {
                    #region Good Till Date For Buy
                    // Good-till-date formatting applies only in the plain pending-order mode, when
                    // no bulk or spread flag is set.
                    if (clsBALCommon.gobjclsVariable.IsBulkModifyClick != 1)
                    {
                        if (clsBALCommon.gobjclsVariable.IsSpreadBulkModifyClick != 1)
                        {
                            if (!clsBALCommon.gobjclsVariable.IsSpreadPendingOrders)
                            {
                                // A GTC flag of "1" reformats the stored date as day, short month
                                // name and four-digit year; any other flag shows "NA".
                                // DateTime.Parse uses the current culture, and text it cannot
                                // parse throws to the outer catch.
                                if (fpBuy_Sheet1.Cells[i, fpBuy_Sheet1.Columns["ORD_GTC_FLG"].Index].Text != "1")
                                {                               
                                    fpBuy_Sheet1.Cells[i, fpBuy_Sheet1.Columns["ORD_GOOD_TILL_DATE"].Index].Value = "NA";
                                }
                                else
                                {
                                    fpBuy_Sheet1.Cells[i, fpBuy_Sheet1.Columns["ORD_GOOD_TILL_DATE"].Index].Text = DateTime.Parse(fpBuy_Sheet1.Cells[i, fpBuy_Sheet1.Columns["ORD_GOOD_TILL_DATE"].Index].Text).ToString("dd MMM yyyy");
                                }
                            }
                        }
                    }
                    #endregion
                    // The trimmed instrument text is the key into GetSegment. For rows whose
                    // segment is "F", the price, trigger and strike cells switch to
                    // doubleCellTypeForCdx, using the spread column names in spread modes.
                    if (clsBALCommon.gobjclsVariable.GetSegment[fpBuy_Sheet1.Cells[i, fpBuy_Sheet1.Columns[strCtrllName].Index].Text.Trim()] == "F")
                    {
                        if (clsBALCommon.gobjclsVariable.IsSpreadPendingOrders || clsBALCommon.gobjclsVariable.IsSpreadBulkModifyClick == 1)
                        {
                            fpBuy_Sheet1.Cells[i, fpBuy_Sheet1.Columns["ORD_SPREAD_PRICE_DIFF"].Index].CellType = clsBALCommon.doubleCellTypeForCdx;
                            fpBuy_Sheet1.Cells[i, fpBuy_Sheet1.Columns["ORD_TRIGGER_PRICE"].Index].CellType = clsBALCommon.doubleCellTypeForCdx;
                            fpBuy_Sheet1.Cells[i, fpBuy_Sheet1.Columns["SCM_STRIKE_PRICE1"].Index].CellType = clsBALCommon.doubleCellTypeForCdx;
                        }
                        else
                        {
                            fpBuy_Sheet1.Cells[i, fpBuy_Sheet1.Columns["ORD_ORDER_PRICE"].Index].CellType = clsBALCommon.doubleCellTypeForCdx;
                            fpBuy_Sheet1.Cells[i, fpBuy_Sheet1.Columns["STRIKE_PRICE"].Index].CellType = clsBALCommon.doubleCellTypeForCdx;
                            fpBuy_Sheet1.Cells[i, fpBuy_Sheet1.Columns["ORD_TRIGGER_PRICE"].Index].CellType = clsBALCommon.doubleCellTypeForCdx;
                        }
                    }
                }

                // This mirrors the buy-grid pass on the sell grid, with the same date rule and the
                // same segment-based price cell types.
                for (int h = 0; h < fpSell_Sheet1.NonEmptyRowCount; h++)
                {
                    if (clsBALCommon.gobjclsVariable.IsBulkModifyClick != 1)
                    {
                        if (clsBALCommon.gobjclsVariable.IsSpreadBulkModifyClick != 1)
                        {
                            if (!clsBALCommon.gobjclsVariable.IsSpreadPendingOrders)
                            {
                                if (fpSell_Sheet1.Cells[h, fpSell_Sheet1.Columns["ORD_GTC_FLG"].Index].Text != "1")
                                {
                                    fpSell_Sheet1.Cells[h, fpSell_Sheet1.Columns["ORD_GOOD_TILL_DATE"].Index].Value = "NA";
                                }
                                else
                                {
                                    fpSell_Sheet1.Cells[h, fpSell_Sheet1.Columns["ORD_GOOD_TILL_DATE"].Index].Text = DateTime.Parse(fpSell_Sheet1.Cells[h, fpSell_Sheet1.Columns["ORD_GOOD_TILL_DATE"].Index].Text).ToString("dd MMM yyyy");
                                }
                            }
                        }
                    }

                    // The segment lookup uses strCtrllName, so the bound layout must contain that
                    // column for every mode.
                    if (clsBALCommon.gobjclsVariable.GetSegment[fpSell_Sheet1.Cells[h, fpSell_Sheet1.Columns[strCtrllName].Index].Text.Trim()] == "F")
                    {
                        if (clsBALCommon.gobjclsVariable.IsSpreadPendingOrders || clsBALCommon.gobjclsVariable.IsSpreadBulkModifyClick == 1)
                        {
                            fpSell_Sheet1.Cells[h, fpSell_Sheet1.Columns["ORD_SPREAD_PRICE_DIFF"].Index].CellType = clsBALCommon.doubleCellTypeForCdx;
                            fpSell_Sheet1.Cells[h, fpSell_Sheet1.Columns["ORD_TRIGGER_PRICE"].Index].CellType = clsBALCommon.doubleCellTypeForCdx;
                            fpSell_Sheet1.Cells[h, fpSell_Sheet1.Columns["SCM_STRIKE_PRICE1"].Index].CellType = clsBALCommon.doubleCellTypeForCdx;
                        }
                        else
                        {
                            fpSell_Sheet1.Cells[h, fpSell_Sheet1.Columns["ORD_ORDER_PRICE"].Index].CellType = clsBALCommon.doubleCellTypeForCdx;
                            fpSell_Sheet1.Cells[h, fpSell_Sheet1.Columns["STRIKE_PRICE"].Index].CellType = clsBALCommon.doubleCellTypeForCdx;
                            fpSell_Sheet1.Cells[h, fpSell_Sheet1.Columns["ORD_TRIGGER_PRICE"].Index].CellType = clsBALCommon.doubleCellTypeForCdx;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Logging here means a failed lookup or date parse stops the remaining formatting
                // without closing the form.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.UI, "frmPendingOrders", "BindDatatableToDatasource", ex, string.Empty, clsConstantsEnums.EnumCriticality.Critical, clsConstantsEnums.EnumRespOutputColor.WhiteBk, string.Empty, clsConstantsEnums.EnumRequestType.Response);
            }
        }

		#endregion
    }
}
