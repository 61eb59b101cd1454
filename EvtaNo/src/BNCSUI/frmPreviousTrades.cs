/*
 * A Windows Forms window lists previous trades in two FarPoint grids, one for buys and one for
 * sells, with quantity, value and average-price totals beside each. Each constructor stores the
 * socket layer and an optional query object, then builds the controls and calls
 * InitializeResources, which reads that query to decide whether to position a spread.
 * PopulateD2C1Trades takes a DataSet holding "BuyTraded" and "SellTraded" tables, totals them,
 * binds them to the grids, and then applies saved column settings and per-user column visibility.
 * Load subscribes the form to order-update events, sets which buttons show, and starts the
 * auto-refresh timer.
 */
using System;
using System.Data;
using System.Windows.Forms;
using FarPoint.Win.Spread;
using RKLib.ExportData;

namespace EvtaNo.BNCSUI
{
    public partial class frmPreviousTrades : System.Windows.Forms.Form
    {
        /// <summary>
        /// Socket layer handed in by every constructor; the code here only stores it.
        /// </summary>
        private clsSocketLayer mobjSocket;

        public DataView dvBuy, dvSell;

        private string mHandInst = string.Empty;

        RaldeVia.MiraVex.PreviousTradesSnapShot prevTrdSnapShotobj;

        private int lPriv = 0;
        private bool BuySpreadSelected = false, SellSpreadSelected = false;
        private bool isAutoRefreshOn = false;
        private int _top;
        private int _left;

        private RaldeVia.MiraVex.OrdersQuerySnapShot QuerySnapshot;
        private RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure.TRD_MOD_RESP tradeModifyResp;

        #region Define Column Name in Datatable
        /// <summary>
        /// These strings are the DataTable column names the grids are bound to; after binding, grid
        /// columns are found by these names, so a name that does not match the bound table makes
        /// the lookup fail.
        /// </summary>
        private const string colTrdORD_CLIENT_ID = "ORD_CLIENT_ID";
        private const string colTrdORD_ORDSETTLER = "ORD_SETTLER";
        private const string colTrdORD_SECURITY_ID = "ORD_SEM_SMST_SECURITY_ID";
        private const string colTrdORD_TM_EMM_MKT_TYPE = "ORD_BTM_EMM_MKT_TYPE";
        private const string colTrdORD_TRD_QTY = "ORD_TRADE_QTY";
        private const string colTrdORD_TRD_PRICE = "ORD_TRADE_PRICE";
        private const string colTrdORD_TRD_TIME = "ORD_TRADE_TIME";
        private const string colTrdORD_GICE_UP_FLAG = "ORD_GIVE_UP_FLG";
        private const string colTrdORD_INT_REF_ID = "ORD_INTERNALREFID";
        private const string colTrdORD_TRD_NO = "ORD_TRD_EXCH_TRADE_NO";
        private const string colTrdORD_ORD_NO = "ORD_ORDER_NO";
        private const string colTrdORD_TRD_OPENCLOSE = "TRD_OPEN_CLOSE";
        private const string colTrdORD_TRD_COVERUNCOVER = "TRD_COVER_UNCOVER";
        private const string colTrdORD_ORD_ACC_CODE = "ORD_ACC_CODE";
        private const string colTrdORD_CA_CLIENT_TYPE = "ORD_CA_CLIENT_TYPE";
        private const string colTrdORD_ORD_CLIENT_SETT_TYPE = "ORD_CLIENT_SETTLEMENT_TYPE";
        private const string colTrd_ORD_SERIAL_NO = "ORD_SERIAL_NO";
        /// <summary>
        /// Per-row multiplier applied to both quantity and value when the buy and sell totals are
        /// computed.
        /// </summary>
        private const string colTrd_MULTI_FACTOR = "MULTIPLIER_FACTOR";
        private const string colTrd_ORD_GTDt = "ORD_GOOD_TILL_DATE";        

        #endregion

        #region Controls
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Button btnQuery;
        private FarPoint.Win.Spread.FpSpread fpSpreadBuy;
        private FarPoint.Win.Spread.FpSpread fpSpreadSell;
        private System.Windows.Forms.TextBox txtBuyQty;
        private System.Windows.Forms.TextBox txtSellQty;
        private System.Windows.Forms.Label lblBuyQty;
        private System.Windows.Forms.Label lblSellQty;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.Button btnRefresh;
        private System.Windows.Forms.Label lblErrMsg;
        private System.Windows.Forms.Button btnClientCodeCorrection;
        private System.Windows.Forms.Button btnClientTypeCorrection;
        private System.Windows.Forms.Label lblAvgSellPr;
        private System.Windows.Forms.Label lblSellValue;
        private System.Windows.Forms.Label lblAvgBuyPr;
        private System.Windows.Forms.Label lblBuyValue;
        private System.Windows.Forms.TextBox txtAvgBuyPr;
        private System.Windows.Forms.TextBox txtBuyVal;
        private System.Windows.Forms.TextBox txtAvgSellPr;
        private System.Windows.Forms.TextBox txtSellVal;
        private System.Windows.Forms.Button btnConvert;
        private System.Windows.Forms.Panel pnlButtons;
        private System.Windows.Forms.Label lblBuyNoOfLots;
        private System.Windows.Forms.Label lblSellNoOfLots;
        private System.Windows.Forms.TextBox txtBuyNoOfLots;
        private System.Windows.Forms.TextBox txtSellNoOfLots;
        private System.ComponentModel.BackgroundWorker bwprevioustrades;
        internal System.Windows.Forms.Button btnActivityLog;
        private System.Windows.Forms.Timer tmrAutoRefresh;
        private System.Windows.Forms.Panel pnlProdConversion;
        private System.Windows.Forms.Label lblToProduct;
        private System.Windows.Forms.ComboBox cboToProduct;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnOK;
        internal System.Windows.Forms.Button btnExport;
        #endregion

        /// <summary>
        /// Extended window style OR-ed into ExStyle below so Windows paints the form and its child
        /// controls double-buffered, which cuts flicker when the grids redraw.
        /// </summary>
        private const int WS_EX_COMPOSITED = 0x02000000;

        protected override System.Windows.Forms.CreateParams CreateParams
        {
            get
            {
                // Demands UnmanagedCode permission before base.CreateParams is read; under code
                // access security a caller without it gets a SecurityException here.
                new System.Security.Permissions.SecurityPermission(System.Security.Permissions.SecurityPermissionFlag.UnmanagedCode).Demand();
                System.Windows.Forms.CreateParams cp = base.CreateParams;
                cp.ExStyle = cp.ExStyle | WS_EX_COMPOSITED;
                return cp;
            }
        }

        private string[] SubCliType = new string[9];

        #region Constructors

        /// <summary>
        /// Only the socket is set here, so InitializeResources finds no query object and never
        /// calls SetSpreadPosition. Any exception is logged locally and not rethrown, so the caller
        /// still receives a form that may be only partly initialised.
        /// </summary>
        public frmPreviousTrades(clsSocketLayer pobjSocket)
        {
            try
            {
                this.mobjSocket = pobjSocket;
                this.InitializeComponent();
                this.InitializeResources();
            }
            catch (Exception ex)
            {
                RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.LogInformation
                    (RaldeVia.MiraVex.clsConstantsEnums.EnumLogFOR.Local, "frmPreviousTrades-frmPreviousTrades()",
                    "frmPreviousTrades()", ex, string.Empty, RaldeVia.MiraVex.clsConstantsEnums.EnumCriticality.error,
                    RaldeVia.MiraVex.clsConstantsEnums.EnumRespOutputColor.Red, string.Empty,
                    RaldeVia.MiraVex.clsConstantsEnums.EnumRequestType.Ongoing);
            }
        }
        /// <summary>
        /// The client query must be assigned before InitializeResources runs, because that method
        /// reads its Symbol to decide on SetSpreadPosition; reversing the two steps would skip the
        /// positioning.
        /// </summary>
        public frmPreviousTrades(clsSocketLayer pobjSocket, RaldeVia.MiraVex.clsClientQueries pobjQry)
        {
            try
            {
                this.mobjSocket = pobjSocket;
                this.mobjQuery = pobjQry;
                this.InitializeComponent();
                this.InitializeResources();
            }
            catch (Exception ex)
            {
                RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.LogInformation
                    (RaldeVia.MiraVex.clsConstantsEnums.EnumLogFOR.Local, "frmPreviousTrades-frmPreviousTrades()",
                    "frmPreviousTrades()", ex, string.Empty, RaldeVia.MiraVex.clsConstantsEnums.EnumCriticality.error,
                    RaldeVia.MiraVex.clsConstantsEnums.EnumRespOutputColor.Red, string.Empty,
                    RaldeVia.MiraVex.clsConstantsEnums.EnumRequestType.Ongoing);
            }
        }
        /// <summary>
        /// As with the client-query constructor, the spread query is stored before
        /// InitializeResources; when both query fields are set, InitializeResources checks the
        /// spread query and never looks at the client query.
        /// </summary>
        public frmPreviousTrades(clsSocketLayer pobjSocket, RaldeVia.MiraVex.clsSpreadClientQuery pobjSpreadClientQuery)
        {
            try
            {
                this.mobjSocket = pobjSocket;
                this.mobjSpreadQuery = pobjSpreadClientQuery;
                this.InitializeComponent();
                this.InitializeResources();
            }
            catch (Exception ex)
            {
                RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.LogInformation
                    (RaldeVia.MiraVex.clsConstantsEnums.EnumLogFOR.Local, "frmPreviousTrades-frmPreviousTrades()",
                    "frmPreviousTrades()", ex, string.Empty, RaldeVia.MiraVex.clsConstantsEnums.EnumCriticality.error,
                    RaldeVia.MiraVex.clsConstantsEnums.EnumRespOutputColor.Red, string.Empty,
                    RaldeVia.MiraVex.clsConstantsEnums.EnumRequestType.Ongoing);
            }
        }
        #endregion

        #region Populate Functions and Related Events
        /// <summary>
        /// Fills both grids and totals from the given DataSet. A missing "BuyTraded" or
        /// "SellTraded" table comes back as null, and that side is left empty. Any exception, for
        /// example a column name absent from the bound table, is logged; every later step,
        /// including EnableControls, is then skipped.
        /// </summary>
        public void PopulateD2C1Trades(System.Data.DataSet ldatasetOrdersReturn)
        {
            #region Variables

            double BuyQty = 0.0;
            double SellQty = 0.0;
            double BuyValue = 0.0;
            double SellValue = 0.0;
            double TrdPrice = 0.0;
            double ldblBuyTradQty = 0.0;
            double ldblSellTradQty = 0.0;
            double lAVGBuyPrice = 0.0;
            double lAVGSellPrice = 0.0;
            // Starts at 1 but is overwritten from each row before it is used.
            double ldblFactor = 1;

            #endregion

            try
            {
                // Auto-sizing and automatic cell types are turned off before binding so the bound
                // tables do not reset column widths and cell types; Load sets the same flags.
                this.fpSpreadBuy_Sheet1.DataAutoSizeColumns = false;
                this.fpSpreadSell_Sheet1.DataAutoSizeColumns = false;
                this.fpSpreadBuy_Sheet1.DataAutoCellTypes = false;
                this.fpSpreadSell_Sheet1.DataAutoCellTypes = false;
                this.fpSpreadBuy.AllowColumnMove = false;
                this.fpSpreadSell.AllowColumnMove = false;
                // These new tables are discarded at once; the variables are reassigned to the
                // DataSet's tables, which may be null.
                System.Data.DataTable dt = new System.Data.DataTable();
                System.Data.DataTable dt1 = new System.Data.DataTable();
                dt = ldatasetOrdersReturn.Tables["BuyTraded"];
                dt1 = ldatasetOrdersReturn.Tables["SellTraded"];

                // The total textboxes are cleared first, so a side with no rows shows no figures.
                txtBuyQty.Text = txtBuyVal.Text = txtAvgBuyPr.Text = string.Empty;
                txtSellQty.Text = txtSellVal.Text = txtAvgSellPr.Text = string.Empty;
                // Skipped when the table is null or empty, so the cleared textboxes stay blank.
                if (dt != null && dt.Rows.Count != 0)
                {
                    #region "Calculate Average Price Buy"

                    // Running totals: quantity adds qty × factor, and value adds qty × price ×
                    // factor. For rows (qty 10, price 100, factor 1) and (qty 5, price 200, factor
                    // 2), BuyQty = 10 + 10 = 20, BuyValue = 1000 + 2000 = 3000, and the average is
                    // 3000 / 20 = 150.
                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        ldblFactor = RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.ConvertToDouble(dt.Rows[i][colTrd_MULTI_FACTOR].ToString());
                        ldblBuyTradQty = RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.ConvertToDouble(dt.Rows[i]["ORD_TRADE_QTY"].ToString());
                        BuyQty = BuyQty + ((ldblBuyTradQty) * ldblFactor);

                        TrdPrice = RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.ConvertToDouble(dt.Rows[i]["ORD_TRADE_PRICE"].ToString());

                        BuyValue = (BuyValue) + ((ldblBuyTradQty) * TrdPrice) * ldblFactor;

                        // The average and the textboxes are rewritten on every pass, so after the
                        // loop they hold the figures for all rows. In double arithmetic, a running
                        // quantity of zero gives NaN or infinity here instead of throwing.
                        lAVGBuyPrice = BuyValue / BuyQty;
                        txtBuyQty.Text = System.Convert.ToString(BuyQty);
                        // The raw value is written first and then replaced by its Moneyformat
                        // form, which uses the user's decimal setting.
                        this.txtBuyVal.Text = System.Convert.ToString(BuyValue);
                        this.txtBuyVal.Text = RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.Moneyformat(this.txtBuyVal.Text,
                                             RaldeVia.MiraVex.clsBALCommon.gobjclsVariable.UserDeimalPrcNetPosition);
                        this.txtAvgBuyPr.Text = RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.Moneyformat(System.Convert.ToString(lAVGBuyPrice),
                                               RaldeVia.MiraVex.clsBALCommon.gobjclsVariable.UserDeimalPrcNetPosition);

                    }
                    #endregion
                }
                // When there are no sell rows, the sell totals stay cleared, as on the buy side.
                if (dt1 != null && dt1.Rows.Count != 0)
                {
                    #region " Calculate Average Price Sell "
                    // Mirrors the buy loop with the same formulas, using sell rows and sell
                    // textboxes.
                    for (int i = 0; i < dt1.Rows.Count; i++)
                    {
                        ldblFactor = RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.ConvertToDouble(dt1.Rows[i][colTrd_MULTI_FACTOR].ToString());
                        ldblSellTradQty = RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.ConvertToDouble(dt1.Rows[i]["ORD_TRADE_QTY"].ToString());
                        SellQty = SellQty + ((ldblSellTradQty) * ldblFactor);
                        TrdPrice = RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.ConvertToDouble(dt1.Rows[i]["ORD_TRADE_PRICE"].ToString());
                        SellValue = SellValue + ((ldblSellTradQty) * TrdPrice * ldblFactor);

                        // The same double-division rule applies: zero quantity gives NaN or
                        // infinity, not an exception.
                        lAVGSellPrice = SellValue / SellQty;
                        this.txtSellQty.Text = SellQty.ToString();
                        this.txtAvgSellPr.Text = RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.Moneyformat(System.Convert.ToString(lAVGSellPrice),
                                                  RaldeVia.MiraVex.clsBALCommon.gobjclsVariable.UserDeimalPrcNetPosition);
                        this.txtSellVal.Text = System.Convert.ToString(SellValue);
                        this.txtSellVal.Text = RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.Moneyformat(this.txtSellVal.Text,
                                              RaldeVia.MiraVex.clsBALCommon.gobjclsVariable.UserDeimalPrcNetPosition);
                    }
                    #endregion
                }
                this.fpSpreadBuy_Sheet1.DataSource = null;
                this.fpSpreadSell_Sheet1.DataSource = null;
                this.fpSpreadBuy_Sheet1.DataSource = dt;
                this.fpSpreadSell_Sheet1.DataSource = dt1;
                // Called after both sheets are bound, so it works on the new rows.
                this.SelectSpreadRow();
                // Saved column layouts are loaded under separate keys for the buy and sell grids.
                // This comes after binding so the columns exist, and before the visibility rules
                // below, which therefore take precedence over the saved layout.
                SettingsManager.LoadFarPointColumnSettting(fpSpreadBuy_Sheet1, "PreviousTrades_D2C1");
                SettingsManager.LoadFarPointColumnSettting(fpSpreadSell_Sheet1, "PreviousTradesD2C1_Sell");

                // Only users of type 'W' get these columns hidden on both grids; other users keep
                // whatever the saved layout shows.
                if ('W'.Equals(RaldeVia.MiraVex.clsBALCommon.gobjclsLogin.UserType))
                {
                    // Hiding the unused fields 
                    fpSpreadBuy_Sheet1.Columns[(this.fpSpreadBuy_Sheet1.Columns[colTrdORD_CLIENT_ID].Index)].Visible = false;
                    fpSpreadSell_Sheet1.Columns[fpSpreadSell_Sheet1.Columns[colTrdORD_CLIENT_ID].Index].Visible = false;
                    // Each hide looks a column up by name; if the bound table lacks one of these
                    // columns the lookup throws, control jumps to the catch, and the cell-type and
                    // EnableControls steps below do not run.
                    this.fpSpreadBuy_Sheet1.Columns[(this.fpSpreadBuy_Sheet1.Columns[colTrdORD_TRD_COVERUNCOVER].Index)].Visible = false;
                    this.fpSpreadSell_Sheet1.Columns[(this.fpSpreadSell_Sheet1.Columns[colTrdORD_TRD_COVERUNCOVER].Index)].Visible = false;
                    this.fpSpreadBuy_Sheet1.Columns[(this.fpSpreadBuy_Sheet1.Columns[colTrdORD_ORD_CLIENT_SETT_TYPE].Index)].Visible = false;
                    this.fpSpreadSell_Sheet1.Columns[(this.fpSpreadSell_Sheet1.Columns[colTrdORD_ORD_CLIENT_SETT_TYPE].Index)].Visible = false;
                    this.fpSpreadBuy_Sheet1.Columns[(this.fpSpreadBuy_Sheet1.Columns[colTrdORD_TRD_OPENCLOSE].Index)].Visible = false;
                    this.fpSpreadSell_Sheet1.Columns[(this.fpSpreadSell_Sheet1.Columns[colTrdORD_TRD_OPENCLOSE].Index)].Visible = false;
                    this.fpSpreadBuy_Sheet1.Columns[(this.fpSpreadBuy_Sheet1.Columns[colTrd_MULTI_FACTOR].Index)].Visible = false;
                    this.fpSpreadSell_Sheet1.Columns[(this.fpSpreadSell_Sheet1.Columns[colTrd_MULTI_FACTOR].Index)].Visible = false;
                    // The good-till-date column is hidden only when no buy row is EQUITY, and the
                    // same test also decides visibility on the sell grid. A missing buy table
                    // counts as having no EQUITY rows.
                    System.Data.DataRow[] dr = dt != null ? dt.Select("INSTRUMENT = 'EQUITY'") : null;
                    if (dr == null || dr.Length == 0)
                    {
                        fpSpreadBuy_Sheet1.Columns[(this.fpSpreadBuy_Sheet1.Columns[colTrd_ORD_GTDt].Index)].Visible = false;
                        fpSpreadSell_Sheet1.Columns[(this.fpSpreadSell_Sheet1.Columns[colTrd_ORD_GTDt].Index)].Visible = false;
                    }
                }
                // Walks only rows that hold data. The instrument text of each row is mapped
                // through GetSegment, and rows whose segment is "F" get the doubleCellTypeForCdx
                // cell type on both the trade price and strike price cells.
                for (int i = 0; i < fpSpreadBuy_Sheet1.NonEmptyRowCount; i++)
                {
                    if ((RaldeVia.MiraVex.clsBALCommon.gobjclsVariable.GetSegment[fpSpreadBuy_Sheet1.Cells[i, fpSpreadBuy_Sheet1.Columns[colTrdORD_INSTR].Index].Text.Trim()]
                               == "F"))
                    {
                        fpSpreadBuy_Sheet1.Cells[i, fpSpreadBuy_Sheet1.Columns[colTrdORD_TRD_PRICE].Index].CellType = RaldeVia.MiraVex.clsBALCommon.doubleCellTypeForCdx;
                        fpSpreadBuy_Sheet1.Cells[i, fpSpreadBuy_Sheet1.Columns[colTrdORD_STRIKEPRICE].Index].CellType = RaldeVia.MiraVex.clsBALCommon.doubleCellTypeForCdx;
                    }
                }
                // The same per-row cell-type rule as the buy loop, applied to the sell grid.
                for (int i = 0; i < fpSpreadSell_Sheet1.NonEmptyRowCount; i++)
                {
                    if ((RaldeVia.MiraVex.clsBALCommon.gobjclsVariable.GetSegment[fpSpreadSell_Sheet1.Cells[i, fpSpreadSell_Sheet1.Columns[colTrdORD_INSTR].Index].Text.Trim()]
                               == "F"))
                    {
                        fpSpreadSell_Sheet1.Cells[i, fpSpreadSell_Sheet1.Columns[colTrdORD_TRD_PRICE].Index].CellType = RaldeVia.MiraVex.clsBALCommon.doubleCellTypeForCdx;
                        fpSpreadSell_Sheet1.Cells[i, fpSpreadSell_Sheet1.Columns[colTrdORD_STRIKEPRICE].Index].CellType = RaldeVia.MiraVex.clsBALCommon.doubleCellTypeForCdx;
                    }
                }

                // For two specific organisation values only, the ORD_ALGO_FLAG column is made
                // visible on both grids and relabelled "SOR Status".
                if (RaldeVia.MiraVex.clsVariables.gstrOrganisation == "LANNELIA" || RaldeVia.MiraVex.clsVariables.gstrOrganisation == "FENSANOR")
                {
                    this.fpSpreadBuy_Sheet1.Columns["ORD_ALGO_FLAG"].Visible = true;
                    this.fpSpreadBuy_Sheet1.Columns["ORD_ALGO_FLAG"].Label = "SOR Status";
                    this.fpSpreadSell_Sheet1.Columns["ORD_ALGO_FLAG"].Visible = true;
                    this.fpSpreadSell_Sheet1.Columns["ORD_ALGO_FLAG"].Label = "SOR Status";
                }
                // Reached only when every step above succeeded; after an exception the controls
                // keep their previous enabled state.
                EnableControls(true);
            }
            catch (Exception ex)
            {
                RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.LogInformation
                (RaldeVia.MiraVex.clsConstantsEnums.EnumLogFOR.Local, "frmPreviousTrades",
                "frmPreviousTrades_PopulateD2C1Trades", ex, string.Empty, RaldeVia.MiraVex.clsConstantsEnums.EnumCriticality.error,
                RaldeVia.MiraVex.clsConstantsEnums.EnumRespOutputColor.Red, string.Empty,
                RaldeVia.MiraVex.clsConstantsEnums.EnumRequestType.Ongoing);
            }
        }

        /// <summary>
        /// Applies the shared grid-window form settings and loads the application settings XML.
        /// When gstrAFI is set, it calls SetSpreadPosition for a specific symbol, meaning neither
        /// "ALL" nor empty, taken from the spread query if present or else from the client query.
        /// Finally both grid headers get the same lowered grid line and visual styles. Errors are
        /// logged, not rethrown.
        /// </summary>
        private void InitializeResources()
        {
            try
            {
                System.Windows.Forms.Form oForm = this;
                clsUICommon.GetFormSettings(ref oForm, RaldeVia.MiraVex.clsConstantsEnums.EnumFormWindowType.Grid);

                // Loads the settings store that PopulateD2C1Trades later reads column layouts from
                // through LoadFarPointColumnSettting.
                SettingsManager.LoadSettings(RaldeVia.MiraVex.clsBALCommon.gobjclsVariable.ApplicationSettingsXMLPath);

                if (RaldeVia.MiraVex.clsVariables.gstrAFI == true)
                {
                    if (mobjSpreadQuery != null)
                    {
                        // A null Symbol passes both inequality tests, so it is treated as a
                        // specific symbol and SetSpreadPosition runs.
                        if ((mobjSpreadQuery.Symbol != "ALL") && (mobjSpreadQuery.Symbol != string.Empty))
                        {
                            SetSpreadPosition();
                        }
                    }
                    else if (mobjQuery != null)
                    {
                        if ((mobjQuery.Symbol != "ALL") && (mobjQuery.Symbol != string.Empty))
                        {
                            SetSpreadPosition();
                        }
                    }
                }

                // A single GridLine object is shared by both grid headers, so the two headers look
                // the same.
                FarPoint.Win.Spread.GridLine gl = new FarPoint.Win.Spread.GridLine(FarPoint.Win.Spread.GridLineType.Lowered);

                fpSpreadBuy_Sheet1.ColumnHeader.VerticalGridLine = gl;

                fpSpreadBuy_Sheet1.VisualStyles = FarPoint.Win.VisualStyles.On;

                fpSpreadSell_Sheet1.ColumnHeader.VerticalGridLine = gl;

                fpSpreadSell_Sheet1.VisualStyles = FarPoint.Win.VisualStyles.On;
            }
            catch (Exception ex)
            {
                RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.LogInformation(RaldeVia.MiraVex.clsConstantsEnums.EnumLogFOR.Local,
                        "frmPreviousTrades-InitializeResources", string.Empty, ex, string.Empty,
                        RaldeVia.MiraVex.clsConstantsEnums.EnumCriticality.error, RaldeVia.MiraVex.clsConstantsEnums.EnumRespOutputColor.Red,
                        string.Empty, RaldeVia.MiraVex.clsConstantsEnums.EnumRequestType.Ongoing);
            }
        }
        /// <summary>
        /// Each Load adds UpdateForm and UpdateSelForm to the order-update events, and the event
        /// publisher keeps a reference to this form until those handlers are removed. Button
        /// visibility depends on gstrAFI, the login user type and IsSpreadPreviousTrades.
        /// </summary>
        private void frmPreviousTrades_Load(object sender, System.EventArgs e)
        {
            try
            {
                // Hidden by default; it is shown again only in the gstrAFI-false branch below.
                btnConvert.Visible = false;
                fpSpreadBuy.AllowColumnMove = false;
                fpSpreadSell.AllowColumnMove = false;

                RaldeVia.MiraVex.DbUpdate.UpdatedOrders += new RaldeVia.MiraVex.UpdateOrders(UpdateForm);

                RaldeVia.MiraVex.DbUpdate.UpdatedSelOrders += new RaldeVia.MiraVex.UpdateSelOrders(UpdateSelForm);

                // Repeats the binding flags PopulateD2C1Trades sets, so they already hold if the
                // grids are bound before that method runs.
                fpSpreadBuy_Sheet1.DataAutoSizeColumns = false;
                fpSpreadSell_Sheet1.DataAutoSizeColumns = false;
                fpSpreadBuy_Sheet1.DataAutoCellTypes = false;
                fpSpreadSell_Sheet1.DataAutoCellTypes = false;

                // The form is first centred through SettingsManager, and StartPosition is then
                // also set to CenterScreen.
                SettingsManager.SetFormPosition(this, RaldeVia.MiraVex.clsConstantsEnums.EnumFormPosition.Center);
                this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
                this.Height = this.Height;
                // With gstrAFI off, client-type correction is always hidden, and client-code
                // correction is hidden for the operator user type. The convert button is placed
                // one button-width right of the client-type button's left edge: with Left 200 and
                // width 80 it lands at 280.
                if (RaldeVia.MiraVex.clsVariables.gstrAFI == false)
                {
                    this.btnClientTypeCorrection.Visible = false;
                    if (RaldeVia.MiraVex.clsBALCommon.gobjclsLogin.UserType == RaldeVia.MiraVex.clsBALCommon.gobjclsVariable.OPERATOR_SPEEDEX_USER)
                        btnClientCodeCorrection.Visible = false;
                    this.btnConvert.Visible = true;
                    this.btnConvert.Left = btnClientTypeCorrection.Left + btnConvert.Width;
                    // The activity log button shows only when the form is not serving spread
                    // previous trades.
                    if (RaldeVia.MiraVex.clsBALCommon.gobjclsVariable.IsSpreadPreviousTrades == true)
                    {
                        this.btnActivityLog.Visible = false;
                    }
                    else
                    {
                        this.btnActivityLog.Visible = true;
                    }
                }
                // The timer is started last, so an exception anywhere above skips it and
                // auto-refresh never begins for this form.
                this.tmrAutoRefresh.Start();
            }
            catch (Exception ex)
            {
                RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.LogInformation(RaldeVia.MiraVex.clsConstantsEnums.EnumLogFOR.Local,
                    "frmPreviousTrades", "frmPreviousTrades_Load", ex, string.Empty,
                    RaldeVia.MiraVex.clsConstantsEnums.EnumCriticality.error, RaldeVia.MiraVex.clsConstantsEnums.EnumRespOutputColor.Red,
                    string.Empty, RaldeVia.MiraVex.clsConstantsEnums.EnumRequestType.Ongoing);
            }
        }
        #endregion
    }
}
