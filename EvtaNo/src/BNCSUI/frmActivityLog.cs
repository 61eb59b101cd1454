/*
 * Shows buy and sell order activity in two grids and lets the user start a new order from any row.
 * In local mode the rows come from a client query object run on a background worker or, during
 * query recovery, on the calling thread. In remote mode a request goes out and the answer arrives
 * through PopulateD2C1ActivityLogDetails. Both paths bind the tables, fix cell types, set the
 * caption and select a first row. Update events and a two-second timer drive automatic refreshes.
 * F1 and F2 copy the focused row into an order-entry window. Query state, selection flags and
 * column layouts are shared with the MDI parent and the settings manager.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Text;
using System.Windows.Forms;
using RaldeVia.MiraVex;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using FarPoint.Win.Spread.Model;
using RKLib.ExportData;
using System.Threading.Tasks;

namespace EvtaNo.BNCSUI
{
    public partial class frmActivityLog : System.Windows.Forms.Form
    {
        #region Declarations
        /// <summary>
        /// Query state for the form. QuerySnapshot and querySnapshotSpread hold the parameters sent
        /// back to the query window by btnQuery_Click. mobjQuery is used in normal mode and
        /// mobjSpreadClientQuery in spread mode; each constructor fills at most one of them.
        /// mobjMatrixSock keeps the socket passed in.
        /// </summary>
        ClientQueryDetails QuerySnapshot;
        ClientSpreadQueryDetails querySnapshotSpread;
        clsClientQueries mobjQuery;
        clsSpreadClientQuery mobjSpreadClientQuery;
        clsSocketLayer mobjMatrixSock;
        #region FpSpread Columns
        /// <summary>
        /// Column keys used to find grid columns by name. They must match the column names of the
        /// bound DataTables, because every lookup such as Columns[colTrdORD_INSTR].Index depends on
        /// that match. A missing name fails inside the surrounding try and is only logged.
        /// </summary>
        public const string colTrdORD_EXCH_ID = "ORD_EXCH_ID";
        public const string colTrdORD_CLIENT_ID = "ORD_CLIENT_ID";
        public const string colTrdORD_ORDSETTLER = "ORD_SETTLER";
        public const string colTrdORD_PROD_ID = "ORD_PRODUCTID";
        public const string colTrdORD_SECURITY_ID = "ORD_SEM_SMST_SECURITY_ID";
        public const string colTrdORD_INSTR = "INSTRUMENT";
        public const string colTrdORD_SYMBOL = "SYMBOL";
        public const string colTrdORD_OPTTYPE = "OPTION_TYPE";
        public const string colTrdORD_EXP_DATE = "EXPIRY_DATE";
        public const string colTrdORD_STRIKEPRICE = "STRIKE_PRICE";
        public const string colTrdORD_BTM_BOOK_TYPE = "ORD_BTM_BOOK_TYPE";
        public const string colTrdORD_TM_EMM_MKT_TYPE = "ORD_BTM_EMM_MKT_TYPE";
        public const string colTrdORD_TRD_QTY = "ORD_TRADE_QTY";
        public const string colTrdORD_TRD_PRICE = "ORD_TRADE_PRICE";
        public const string colTrdORD_TRD_TIME = "ORD_TRADE_TIME";
        public const string colTrdORD_GICE_UP_FLAG = "ORD_GIVE_UP_FLG";
        public const string colTrdORD_INT_REF_ID = "ORD_INTERNALREFID";
        public const string colTrdORD_TRD_NO = "ORD_TRD_EXCH_TRADE_NO";
        public const string colTrdORD_ORD_NO = "ORD_ORDER_NO";
        public const string colTrdORD_TRD_STATUS = "ORD_TRADE_STATUS";
        public const string colTrdORD_TRD_OPENCLOSE = "TRD_OPEN_CLOSE";
        public const string colTrdORD_TRD_COVERUNCOVER = "TRD_COVER_UNCOVER";
        public const string colTrdORD_TRD_SERIAL_NO = "ORD_TRD_SERIAL_NO";
        public const string colTrdORD_ORD_EXCH_ORD_NO = "ORD_EXCH_ORDER_NO";
        public const string colTrdORD_ORD_ACC_CODE = "ORD_ACC_CODE";
        public const string colTrdORD_CA_CLIENT_TYPE = "ORD_CA_CLIENT_TYPE";
        public const string colTrdORD_ORD_CLIENT_SETT_TYPE = "ORD_CLIENT_SETTLEMENT_TYPE";
        public const string colTrdORD_PRICE = "PRICE";

       
        #endregion
        /// <summary>
        /// buyGridSelected and sellGridSelected follow the last SelectionChanged event and decide
        /// which side search and snapshot building use. buySpreadSelected and sellSpreadSelected
        /// follow the Enter event and only gate the F1 and F2 keys. Each pair is written so that at
        /// most one of its two flags is true.
        /// </summary>
        bool buyGridSelected = false;
        bool sellGridSelected = false;
        bool buySpreadSelected = false;
        bool sellSpreadSelected = false;
        /// <summary>
        /// _top and _left are output slots for SetPosition. PendingRefreshOrders holds the
        /// parameters of the last remote refresh request.
        /// </summary>
        private int _top = 0;
        private int _left = 0;
        private PendingOrdersSnapShot PendingRefreshOrders;
        /// <summary>
        /// Set by UpdateSelForm when a matching update arrives. The timer tick reads it, refreshes
        /// once and clears it, so several updates inside one interval lead to a single refresh.
        /// </summary>
        bool isAutoRefreshOn;
        #endregion

        /// <summary>
        /// Overrides the window creation parameters so the form is painted with composited,
        /// double-buffered drawing. This cuts flicker while the two grids are rebuilt during a
        /// refresh.
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                // Demands unmanaged-code permission before base.CreateParams is read. If the
                // demand fails, the exception comes out of the property getter.
                new System.Security.Permissions.SecurityPermission(System.Security.Permissions.SecurityPermissionFlag.UnmanagedCode).Demand();
                CreateParams cp = base.CreateParams;
                cp.ExStyle |= 0x02000000; // Turn on the WS_EX_COMPOSITED bit.
                return cp;
            }
        }

        #region CTor
        /// <summary>
        /// Constructor used when no query object is passed. Both query fields stay null, so the
        /// caller must set one through PopulateActivityLog or PopulateSpreadActivityLog before
        /// anything binds or builds a caption.
        /// </summary>
        public frmActivityLog(clsSocketLayer socket)
        {
            try
            {
                mobjMatrixSock = socket;
                // The designer controls must exist before InitializeResources, because that method
                // resizes and styles the grids. If either call throws, the exception is logged and
                // the constructor returns a partly built form.
                InitializeComponent();
                InitializeResources();

            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ERROR_LOG_FILE, "frmActivityLog", "frmActivityLog()", ex, "", clsConstantsEnums.EnumCriticality.NORMAL, clsConstantsEnums.EnumRespOutputColor.RED, "", clsConstantsEnums.EnumRequestType.OUTGOING);
            }

        }

        /// <summary>
        /// Constructor for normal activity logs. It stores the client query before
        /// InitializeResources runs, so the symbol check there can see it.
        /// </summary>
        public frmActivityLog(clsSocketLayer socket, clsClientQueries pobjQry)
        {
            try
            {
                mobjMatrixSock = socket;
                mobjQuery = pobjQry;
                InitializeComponent();
                InitializeResources();
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ERROR_LOG_FILE, "frmActivityLog", "frmActivityLog()", ex, "", clsConstantsEnums.EnumCriticality.NORMAL, clsConstantsEnums.EnumRespOutputColor.RED, "", clsConstantsEnums.EnumRequestType.OUTGOING);
            }

        }

        /// <summary>
        /// Constructor for spread activity logs. It stores the spread query first, because
        /// InitializeResources checks the spread query before the normal one.
        /// </summary>
        public frmActivityLog(clsSocketLayer socket, clsSpreadClientQuery pobjSpreadClientQuery)
        {
            try
            {
                mobjMatrixSock = socket;
                mobjSpreadClientQuery = pobjSpreadClientQuery;
                InitializeComponent();
                InitializeResources();
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ERROR_LOG_FILE, "frmActivityLog", "frmActivityLog()", ex, "", clsConstantsEnums.EnumCriticality.NORMAL, clsConstantsEnums.EnumRespOutputColor.RED, "", clsConstantsEnums.EnumRequestType.OUTGOING);
            }
        }
        #endregion

        #region Private Functions
        /// <summary>
        /// For Initializing Form Resources
        /// </summary>
        private void InitializeResources()
        {
            try
            {
                Form currForm = this;
                clsUICommon.GetFormSettings(ref currForm, clsConstantsEnums.EnumFormWindowType.FORM);
                SettingsManager.LoadSettings(clsBALCommon.gobjclsVariable.ApplicationSettingsXMLPath);
                if (clsVariables.gstrAFI == true && mobjSpreadClientQuery != null)
                {
                    if (mobjSpreadClientQuery.Symbol != "ALL" && mobjSpreadClientQuery.Symbol != string.Empty)
                    {
                        SetSpreadPosition();
                    }
                }
                else if (clsVariables.gstrAFI == true && mobjQuery != null)
                {
                    if (mobjQuery.Symbol != "ALL" && mobjQuery.Symbol != string.Empty)
                    {
                        SetSpreadPosition();
                    }
                }
                // One GridLine instance is shared by the headers of both sheets, so the two grids
                // keep the same style.
                GridLine gl = new GridLine(GridLineType.BothFlat); ;
                fpBuyActivity_Sheet1.ColumnHeader.VerticalGridLine = gl;
                fpBuyActivity_Sheet1.VisualStyles = FarPoint.Win.VisualStyles.On;
                fpSellActivity_Sheet1.ColumnHeader.VerticalGridLine = gl;
                fpSellActivity_Sheet1.VisualStyles = FarPoint.Win.VisualStyles.On;

            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ERROR_LOG_FILE, "frmActivityLog-InitializeResources", "frmActivityLog-InitializeResources", ex, "", clsConstantsEnums.EnumCriticality.NORMAL, clsConstantsEnums.EnumRespOutputColor.RED, "", clsConstantsEnums.EnumRequestType.OUTGOING);
            }
        }

        #endregion

        #region Form Events

        /// <summary>
        /// Turns off column moving, automatic column sizing and automatic cell types on both grids.
        /// With automatic types off, the spread does not pick cell types from the data, so the
        /// stored column settings and the cell types set later in the binding methods stay in
        /// force.
        /// </summary>
        private void frmActivityLog_Load(object sender, EventArgs e)
        {
            try
            {
                fpBuyActivity.AllowColumnMove = false;
                fpSellActivity.AllowColumnMove = false;
                fpBuyActivity_Sheet1.DataAutoSizeColumns = false;
                fpSellActivity_Sheet1.DataAutoSizeColumns = false;
                fpBuyActivity_Sheet1.DataAutoCellTypes = false;
                fpSellActivity_Sheet1.DataAutoCellTypes = false;

                // Search choices are added only in local mode, with "Order No" preselected. Remote
                // mode disables the search controls. Non-AFI mode disables them as well, whatever
                // the remote flag, because that check runs afterwards.
                if (clsVariables.gbRemoteFlag == false)
                {
                    cboSearch.Items.Add("Order No");
                    cboSearch.Items.Add("Client");
                    cboSearch.SelectedIndex = 0;
                }
                else if (clsVariables.gbRemoteFlag == true)
                {
                    cboSearch.Enabled = false;
                    txtSearch.Enabled = false;
                    btnSearch.Enabled = false;                   
                }
                if (clsVariables.gstrAFI == false)
                {
                    cboSearch.Enabled = false;
                    txtSearch.Enabled = false;
                    btnSearch.Enabled = false;
                }
                SettingsManager.SetFormPosition(this, clsConstantsEnums.EnumFormPosition.MIDDLE_CENTER);
                this.StartPosition = FormStartPosition.CenterScreen;
                // Subscribes to the database update events. frmActivityLog_formClosing removes
                // these handlers again, and this pair must stay matched so a closed form does not
                // keep receiving updates.
                DbUpdate.UpdatedOrders += UpdateForm;
                DbUpdate.UpdatedSelOrders += UpdateSelForm;
                // The timer ticks every 2000 ms from load onward, but a tick only refreshes when
                // isAutoRefreshOn has been set.
                tmrAutoRefresh.Start();
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ERROR_LOG_FILE, "frmActivityLog_FormLoad", "frmActivityLog_FormLoad", ex, "", clsConstantsEnums.EnumCriticality.NORMAL, clsConstantsEnums.EnumRespOutputColor.RED, "", clsConstantsEnums.EnumRequestType.OUTGOING);
            }

        }

        /// <summary>
        /// Binds the loaded tables to the two sheets and then fixes each row's display. The
        /// IsSpreadActivityLog flag decides which tables are bound, which column-settings keys are
        /// loaded and which column holds the instrument name. The settings keys match those written
        /// by saveBuySpreadSettings and saveSellSpreadSettings, so a saved layout comes back here.
        /// Everything runs in one try, so an error on one row stops the formatting of all later
        /// rows and is logged.
        /// </summary>
        public void BindDatatableToDatasource()
        {
            try
            {
                string instrumentColumnName = string.Empty;
                if (clsBALCommon.gobjclsVariable.IsSpreadActivityLog)
                {
                    fpBuyActivity_Sheet1.DataSource = mobjSpreadClientQuery.DtSpreadBuyActivityLog;
                    fpSellActivity_Sheet1.DataSource = mobjSpreadClientQuery.DtSpreadSellActivityLog;
                    SettingsManager.LoadFarPointColumnSettting(this.fpBuyActivity_Sheet1, "spread_ActivityLog");
                    SettingsManager.LoadFarPointColumnSettting(this.fpSellActivity_Sheet1, "spread_ActivityLog_Sell");
                    instrumentColumnName = "SCM_INSTRUMENT_NAME1";
                }
                else
                {
                    fpBuyActivity_Sheet1.DataSource = mobjQuery.DtBuyActivityLog;
                    fpSellActivity_Sheet1.DataSource = mobjQuery.DtSellActivityLog;
                    SettingsManager.LoadFarPointColumnSettting(this.fpBuyActivity_Sheet1, "ActivityLog");
                    SettingsManager.LoadFarPointColumnSettting(this.fpSellActivity_Sheet1, "ActivityLog_Sell");
                    instrumentColumnName = colTrdORD_INSTR;
                }
                if (clsVariables.gstrAFI == false)
                {
                    // Outside AFI mode the internal reference column is hidden on both sheets.
                    fpBuyActivity_Sheet1.Columns[fpBuyActivity_Sheet1.Columns[colTrdORD_INT_REF_ID].Index].Visible = false;
                    fpSellActivity_Sheet1.Columns[fpSellActivity_Sheet1.Columns[colTrdORD_INT_REF_ID].Index].Visible = false;
                }
                // Only rows up to NonEmptyRowCount are visited, so trailing empty sheet rows are
                // skipped.
                for (int row = 0; row < fpBuyActivity_Sheet1.NonEmptyRowCount; row++)
                {
                    // Good-till-date formatting applies only in normal mode. A row whose GTC flag
                    // text is not "1" shows "NA". A row with flag "1" has its stored date text
                    // parsed and rewritten as a two-digit day, three-letter month and four-digit
                    // year. Text that DateTime.Parse cannot read throws and ends the loop through
                    // the catch.
                    if (!clsBALCommon.gobjclsVariable.IsSpreadActivityLog)
                    {
                        if (fpBuyActivity_Sheet1.Cells[row, fpBuyActivity_Sheet1.Columns["ORD_GTC_FLG"].Index].Text != "1")
                        {
                            fpBuyActivity_Sheet1.Cells[row, fpBuyActivity_Sheet1.Columns["ORD_GOOD_TILL_DATE"].Index].Value = "NA";
                        }
                        else
                        {
                            fpBuyActivity_Sheet1.Cells[row,fpBuyActivity_Sheet1.Columns["ORD_GOOD_TILL_DATE"].Index].Text =
                                DateTime.Parse(fpBuyActivity_Sheet1.Cells[row,fpBuyActivity_Sheet1.Columns["ORD_GOOD_TILL_DATE"].Index].Text).ToString("dd MMM yyyy");
                        }
                    }
                    // The trimmed instrument text is mapped to a segment letter through
                    // GetSegment. For segment "F" the price cell and the strike cell get the
                    // shared doubleCellTypeForCdx type. The strike comes from SCM_STRIKE_PRICE1 in
                    // spread mode and from STRIKE_PRICE otherwise.
                    if (clsBALCommon.gobjclsVariable.GetSegment[ fpBuyActivity_Sheet1.Cells[row, fpBuyActivity_Sheet1.Columns[instrumentColumnName].Index].Text.Trim()] == "F")
                    {
                        fpBuyActivity_Sheet1.Cells[row,fpBuyActivity_Sheet1.Columns[colTrdORD_PRICE].Index].CellType = clsBALCommon.doubleCellTypeForCdx; ;
                        if (clsBALCommon.gobjclsVariable.IsSpreadActivityLog)
                        {
                            fpBuyActivity_Sheet1.Cells[row,fpBuyActivity_Sheet1.Columns["SCM_STRIKE_PRICE1"].Index].CellType = clsBALCommon.doubleCellTypeForCdx;
                        }
                        else
                        {
                            fpBuyActivity_Sheet1.Cells[row,fpBuyActivity_Sheet1.Columns[colTrdORD_STRIKEPRICE].Index].CellType = clsBALCommon.doubleCellTypeForCdx;
                        }
                    }
                }

                // The sell sheet gets the same good-till-date and segment "F" treatment as the buy
                // loop above, row by row.
                for (int row = 0; row < fpSellActivity_Sheet1.NonEmptyRowCount; row++)
                {
					if (!clsBALCommon.gobjclsVariable.IsSpreadActivityLog)
                    {
                        if (fpSellActivity_Sheet1.Cells[row, fpSellActivity_Sheet1.Columns["ORD_GTC_FLG"].Index].Text != "1")
                        {
                            fpSellActivity_Sheet1.Cells[row, fpSellActivity_Sheet1.Columns["ORD_GOOD_TILL_DATE"].Index].Value = "NA";
                        }
                        else
                        {
                            fpSellActivity_Sheet1.Cells[row, fpSellActivity_Sheet1.Columns["ORD_GOOD_TILL_DATE"].Index].Text =
                                DateTime.Parse(fpSellActivity_Sheet1.Cells[row, fpSellActivity_Sheet1.Columns["ORD_GOOD_TILL_DATE"].Index].Text).ToString("dd MMM yyyy");
                        }
                    }

                    if (clsBALCommon.gobjclsVariable.GetSegment[fpSellActivity_Sheet1.Cells[row, fpSellActivity_Sheet1.Columns[instrumentColumnName].Index].Text.Trim()] == "F")
                    {
                        fpSellActivity_Sheet1.Cells[row,fpSellActivity_Sheet1.Columns[colTrdORD_PRICE].Index].CellType = clsBALCommon.doubleCellTypeForCdx; ;
                        if (clsBALCommon.gobjclsVariable.IsSpreadActivityLog)
                        {
                            fpSellActivity_Sheet1.Cells[row,fpSellActivity_Sheet1.Columns["SCM_STRIKE_PRICE1"].Index].CellType = clsBALCommon.doubleCellTypeForCdx;
                        }
                        else
                        {
                            fpSellActivity_Sheet1.Cells[row,fpSellActivity_Sheet1.Columns[colTrdORD_STRIKEPRICE].Index].CellType = clsBALCommon.doubleCellTypeForCdx;
                        }
                    }
                }

            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ERROR_LOG_FILE, "frmActivityLog", "BindDatatableToDatasource", ex, "", clsConstantsEnums.EnumCriticality.NORMAL, clsConstantsEnums.EnumRespOutputColor.RED, "", clsConstantsEnums.EnumRequestType.OUTGOING);
            }
        }

        /// <summary>
        /// Reopens the query selection window with the current parameters and then closes this
        /// form. Local mode first saves both column layouts and pre-fills the query window from the
        /// held query. Remote mode skips both steps.
        /// </summary>
        private void btnQuery_Click(object sender, EventArgs e)
        {
            try
            {
                if (clsVariables.gbRemoteFlag == false)
                {
                    saveBuySpreadSettings();
                    saveSellSpreadSettings();

                    // Spread mode chooses between two query types. The string "false" gives
                    // pending orders; any other value gives the spread activity log.
                    if (clsBALCommon.gobjclsVariable.IsSpreadActivityLog == true)
                    {
                        if (clsVariables.IsActivityLogFromPreviousTrades == "false")
                        {
                            clsMain.gobjFrmMdi.OpenSpreadClientQuery(clsConstantsEnums.EnumQueries.ORDERS, "Spread Pending Order Selection");
                            clsMain.gobjFrmMdi._objfrmSpreadClientQuery.PopulateDetails(mobjSpreadClientQuery);
                        }
                        else
                        {
                            clsMain.gobjFrmMdi.OpenSpreadClientQuery(clsConstantsEnums.EnumQueries.ACTIVITY_LOG, "Spread Activity Log Details");
                            clsMain.gobjFrmMdi._objfrmSpreadClientQuery.PopulateDetails(mobjSpreadClientQuery);
                        }
                        // Reads the query parameters from the MDI parent and pushes them into the
                        // spread query window that was just opened. The new instance made on the
                        // line before is replaced at once by the returned value.
                        querySnapshotSpread = new ClientSpreadQueryDetails();
                        querySnapshotSpread = clsMain.gobjFrmMdi.GetClientQuerySpreadParameters();
                        clsMain.gobjFrmMdi._objfrmSpreadClientQuery.PopulateClientQueryDetails(querySnapshotSpread);
                    }
                    else
                    {
                        // Normal mode chooses among three query types from the same string
                        // setting. "false" gives pending orders, "true" gives previous trades, and
                        // any other value gives the activity log.
                        if (clsVariables.IsActivityLogFromPreviousTrades == "false")
                        {
                            clsMain.gobjFrmMdi.OpenClientQuery(clsConstantsEnums.EnumQueries.ORDERS, "Pending Order Selection");
                            clsMain.gobjFrmMdi._objfrmClientQuery.PopulateDetails(mobjQuery);
                        }
                        else if (clsVariables.IsActivityLogFromPreviousTrades == "true")
                        {
                            clsMain.gobjFrmMdi.OpenClientQuery(clsConstantsEnums.EnumQueries.TRADE_PREVIOUS, "Previous Trades Selection");
                            clsMain.gobjFrmMdi._objfrmClientQuery.PopulateDetails(mobjQuery);
                        }
                        else
                        {
                            clsMain.gobjFrmMdi.OpenClientQuery(clsConstantsEnums.EnumQueries.ACTIVITY_LOG, "ActivityLog Details");
                            clsMain.gobjFrmMdi._objfrmClientQuery.PopulateDetails(mobjQuery);
                        }
                        QuerySnapshot = new ClientQueryDetails();
                        QuerySnapshot = clsMain.gobjFrmMdi.GetClientQueryParameters();
                        clsMain.gobjFrmMdi._objfrmClientQuery.PopulateClientQueryDetails(QuerySnapshot);
                    }
                }
                else
                {
                    if (clsBALCommon.gobjclsVariable.IsSpreadActivityLog == true)
                    {
                        if (clsVariables.IsActivityLogFromPreviousTrades == "false")
                        {
                            clsMain.gobjFrmMdi.OpenSpreadClientQuery(clsConstantsEnums.EnumQueries.ORDERS, "Spread Pending Order Selection");                            
                        }
                        else
                        {
                            clsMain.gobjFrmMdi.OpenSpreadClientQuery(clsConstantsEnums.EnumQueries.ACTIVITY_LOG, "Spread Activity Log Details");                            
                        }
                        querySnapshotSpread = new ClientSpreadQueryDetails();
                        querySnapshotSpread = clsMain.gobjFrmMdi.GetClientQuerySpreadParameters();
                        clsMain.gobjFrmMdi._objfrmSpreadClientQuery.PopulateClientQueryDetails(querySnapshotSpread);
                    }
                    else
                    {
                        if (clsVariables.IsActivityLogFromPreviousTrades == "false")
                        {
                            clsMain.gobjFrmMdi.OpenClientQuery(clsConstantsEnums.EnumQueries.ORDERS, "Pending Order Selection");
                        }
                        else if (clsVariables.IsActivityLogFromPreviousTrades == "true")
                        {
                            clsMain.gobjFrmMdi.OpenClientQuery(clsConstantsEnums.EnumQueries.TRADE_PREVIOUS, "Previous Trades Selection");
                        }
                        else
                        {
                            clsMain.gobjFrmMdi.OpenClientQuery(clsConstantsEnums.EnumQueries.ACTIVITY_LOG, "ActivityLog Details");
                        }
                        QuerySnapshot = new ClientQueryDetails();
                        QuerySnapshot = clsMain.gobjFrmMdi.GetClientQueryParameters();
                        clsMain.gobjFrmMdi._objfrmClientQuery.PopulateClientQueryDetails(QuerySnapshot);
                    }
                }
                // Close raises FormClosing, which removes the event handlers and clears the MDI
                // parent's reference before Dispose releases the controls.
                Close();
                Dispose();
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ERROR_LOG_FILE, "frmActivityLog-btnQuery_Click", "frmActivityLog-btnQuery_Click", ex, "", clsConstantsEnums.EnumCriticality.NORMAL, clsConstantsEnums.EnumRespOutputColor.RED, "", clsConstantsEnums.EnumRequestType.OUTGOING);
            }
        }

        /// <summary>
        /// Reloads the grids. The buttons and grids are disabled first, and the global query type
        /// is set to the activity log. Spread mode reloads synchronously in local mode or sends a
        /// remote request, then re-enables everything here. In normal mode the controls are
        /// re-enabled later: by the worker-completed handler in local mode, or by
        /// PopulateD2C1ActivityLogDetails when the remote answer is bound.
        /// </summary>
        private void btnRefresh_Click(object sender, EventArgs e)
        {
            try
            {
                DisableEnableButtons(false);
                clsBALCommon.gobjclsVariable.Queries = clsConstantsEnums.EnumQueries.ACTIVITY_LOG;
                if (clsBALCommon.gobjclsVariable.IsSpreadActivityLog == true)
                {
                    string msg = string.Empty;
                    // The data sources are cleared on the FpSpread controls before reloading, so
                    // no old rows stay visible while the new query runs.
                    fpBuyActivity.DataSource = null;
                    fpSellActivity.DataSource = null;
                    fpBuyActivity.Enabled = false;
                    fpSellActivity.Enabled = false;

                   

                    if (clsVariables.gbRemoteFlag == false)
                    {
                        // The spread query is passed by ref and stored again by
                        // PopulateSpreadActivityLog. The tables are bound only when that call
                        // returns true; with no data the grids stay empty and msg is not shown.
                        if (PopulateSpreadActivityLog(ref mobjSpreadClientQuery, out msg))
                        {
                            BindDatatableToDatasource();
                            ShowSpreadActivityLog();
                            SelectSpreadRow();
                        }
                    }
                    else
                    {
                        // The remote spread refresh always asks for all instruments with status
                        // "Online", whatever the last parameters held. The last request argument
                        // is 0, while the normal-mode refresh below passes 2.
                        PendingRefreshOrders = new PendingOrdersSnapShot();
                        PendingRefreshOrders = clsMain.gobjFrmMdi.GetRefreshParameters();
                        PendingRefreshOrders.Instrument = "ALL";
                        PendingRefreshOrders.ordstatus = "Online";
                        clsMain.gobjFrmMdi.SendQueryRequest(PendingRefreshOrders.lnQryTcode, PendingRefreshOrders.Exch, PendingRefreshOrders.Book, PendingRefreshOrders.ClientId,
                                                               PendingRefreshOrders.ordstatus, "1L", PendingRefreshOrders.Segment, PendingRefreshOrders.Product, PendingRefreshOrders.OMSId,
                                                                PendingRefreshOrders.exchseg, PendingRefreshOrders.requestOrderNo, 0);

                    }
                    // DisableEnableButtons(false) above disabled btnRefresh, so in spread mode
                    // this block always runs and restores the grids, the buttons and the caption.
                    if (btnRefresh.Enabled != true)
                    {
                        fpBuyActivity.Enabled = true;
                        fpSellActivity.Enabled = true;
                        DisableEnableButtons(true);
                        DisplayFormCaptionSpreadActivity();

                    }
                    this.Focus();

                }
                else
                {
                    string msg = string.Empty;
                    fpBuyActivity.DataSource = null;
                    fpSellActivity.DataSource = null;
                    fpBuyActivity.Enabled = false;
                    fpSellActivity.Enabled = false;

                    if (clsVariables.gbRemoteFlag == false)
                    {
                        // Starts the load without waiting for it. The data is bound later by
                        // bwActivityLog_RunWorkerCompleted or ManualRunWorkerCompleted.
                        PopulateActivityLog(ref mobjQuery);
                    }
                    else
                    {
                        PendingRefreshOrders = new PendingOrdersSnapShot();
                        PendingRefreshOrders = clsMain.gobjFrmMdi.GetRefreshParameters();
                        clsMain.gobjFrmMdi.SendQueryRequest(PendingRefreshOrders.lnQryTcode, PendingRefreshOrders.Exch, PendingRefreshOrders.Book, PendingRefreshOrders.ClientId,
                                                               PendingRefreshOrders.ordstatus, "1L", PendingRefreshOrders.Segment, PendingRefreshOrders.Product, PendingRefreshOrders.OMSId,
                                                                PendingRefreshOrders.exchseg, PendingRefreshOrders.requestOrderNo, 2);
                    }
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ERROR_LOG_FILE, "frmActivityLog-btnRefresh_Click", "frmActivityLog-btnRefresh_Click", ex, "", clsConstantsEnums.EnumCriticality.NORMAL, clsConstantsEnums.EnumRespOutputColor.RED, "", clsConstantsEnums.EnumRequestType.OUTGOING);
            }
        }

        /// <summary>
        /// Binds the remote response. The DataSet must hold tables named "BuyPending" and
        /// "SellPending", each with a LAST_UPDT_TIME column; if either is missing the method
        /// throws, re-enables the buttons in the catch and logs the error. Rows are fixed up first,
        /// then the tables are bound, the saved layout is loaded, columns are hidden by user type
        /// and cell types are set per row.
        /// </summary>
        public void PopulateD2C1ActivityLogDetails(DataSet ldatasetOrdersReturn)
        {
            double exchOrdNo = 0;
            string expDate = string.Empty;
            int legNo = 0;
            try
            {
                fpBuyActivity_Sheet1.DataAutoSizeColumns = false;
                fpSellActivity_Sheet1.DataAutoSizeColumns = false;
                fpBuyActivity_Sheet1.DataAutoCellTypes = false;
                fpSellActivity_Sheet1.DataAutoCellTypes = false;

                fpBuyActivity.AllowColumnMove = false;
                fpSellActivity.AllowColumnMove = false;
                // The two new DataTable objects are replaced at once by the tables from the
                // DataSet, so the rows are changed in place inside ldatasetOrdersReturn.
                DataTable buyOrdersTable = new DataTable();
                DataTable sellOrdersTable = new DataTable();
                buyOrdersTable = ldatasetOrdersReturn.Tables["BuyPending"];
                sellOrdersTable = ldatasetOrdersReturn.Tables["SellPending"];
                
                buyOrdersTable.Columns.Remove("LAST_UPDT_TIME");
                sellOrdersTable.Columns.Remove("LAST_UPDT_TIME");

                // For EQUITY rows the symbol column is overwritten with the security id, so the
                // symbol column shows the security id for equity orders.
                for (int rowIndex = 0; rowIndex < buyOrdersTable.Rows.Count; rowIndex++)
                {
                    if (buyOrdersTable.Rows[rowIndex][colTrdORD_INSTR].ToString() == "EQUITY")
                    {
                        buyOrdersTable.Rows[rowIndex][colTrdORD_SYMBOL] = buyOrdersTable.Rows[rowIndex][colTrdORD_SECURITY_ID].ToString();
                    }
                    
                    if (clsBALCommon.gobjclsVariable.IsSpreadActivityLog == true)
                    {
                        // In spread mode each buy row is matched to sell rows by exchange order
                        // number. The number goes through a double and back to text for the Select
                        // filter. For example "00120" becomes 120 and then "120", so the filter
                        // compares against "120".
                        exchOrdNo = clsBALCommon.gobjclsFunction.ConvertToDouble(buyOrdersTable.Rows[rowIndex]["EXCH_ORD_ORDER_NO"].ToString());
                        expDate = buyOrdersTable.Rows[rowIndex][colTrdORD_EXP_DATE].ToString();
                        DataRow[] arrLocalRows = sellOrdersTable.Select("EXCH_ORD_ORDER_NO = '" + exchOrdNo.ToString() + "'");
                        if (arrLocalRows != null && arrLocalRows.Length > 0)
                        {
                            string expDate1 = arrLocalRows[0][colTrdORD_EXP_DATE].ToString();
                            legNo = clsBALCommon.gobjclsFunction.ConvertToInt(arrLocalRows[0]["ORD_LEG_NO"].ToString());
                            // Combined expiry order: with the paired sell leg's number 2 the
                            // buy-side expiry comes first; with any other leg number the sell-side
                            // expiry comes first.
                            if (legNo == 2)
                            {
                                buyOrdersTable.Rows[rowIndex]["SCM_COMB_EXP"] = clsBALCommon.gobjclsFunction.getConcatenateDate(expDate, expDate1);
                            }
                            else
                            {
                                buyOrdersTable.Rows[rowIndex]["SCM_COMB_EXP"] = clsBALCommon.gobjclsFunction.getConcatenateDate(expDate1, expDate);
                            }
                        }
                    }
                }

                // The sell side builds the combined expiry from the sell row's own leg number. Leg
                // 2 puts the buy expiry first; any other leg puts the sell expiry first. When this
                // sell row is the first match found for its order number, the buy row above gets
                // the same combined string.
                for (int rowIndex = 0; rowIndex < sellOrdersTable.Rows.Count; rowIndex++)
                {
                    if (sellOrdersTable.Rows[rowIndex][colTrdORD_INSTR].ToString() == "EQUITY")
                    {
                        sellOrdersTable.Rows[rowIndex][colTrdORD_SYMBOL] = sellOrdersTable.Rows[rowIndex][colTrdORD_SECURITY_ID].ToString();
                    }

                    if (clsBALCommon.gobjclsVariable.IsSpreadActivityLog == true)
                    {
                        exchOrdNo = clsBALCommon.gobjclsFunction.ConvertToDouble(sellOrdersTable.Rows[rowIndex]["EXCH_ORD_ORDER_NO"].ToString());
                        expDate = sellOrdersTable.Rows[rowIndex][colTrdORD_EXP_DATE].ToString();
                        legNo = clsBALCommon.gobjclsFunction.ConvertToInt(sellOrdersTable.Rows[rowIndex]["ORD_LEG_NO"].ToString());
                        DataRow[] arrLocalRows = buyOrdersTable.Select("EXCH_ORD_ORDER_NO = '" + exchOrdNo.ToString() + "'");
                        if (arrLocalRows != null && arrLocalRows.Length > 0)
                        {
                            string expDate1 = arrLocalRows[0][colTrdORD_EXP_DATE].ToString();
                            if (legNo == 2)
                            {
                                sellOrdersTable.Rows[rowIndex]["SCM_COMB_EXP"] = clsBALCommon.gobjclsFunction.getConcatenateDate(expDate1, expDate);
                            }
                            else
                            {
                                sellOrdersTable.Rows[rowIndex]["SCM_COMB_EXP"] = clsBALCommon.gobjclsFunction.getConcatenateDate(expDate, expDate1);
                            }
                        }
                    }
                }

                // The tables are bound to the FpSpread controls rather than to the sheets, and the
                // first row is selected before the column layout is loaded for the remote grids.
                fpBuyActivity.DataSource = buyOrdersTable;
                fpSellActivity.DataSource = sellOrdersTable;
                SelectSpreadRow();
                if (clsBALCommon.gobjclsVariable.IsSpreadActivityLog == true)
                {
                    SettingsManager.LoadFarPointColumnSettting(this.fpBuyActivity_Sheet1, "PENDING_SPREAD_ORDERS_D2C1");
                    SettingsManager.LoadFarPointColumnSettting(this.fpSellActivity_Sheet1, "PENDING_SPREAD_ORDERS_D2C1");
                }
                else
                {
                    SettingsManager.LoadFarPointColumnSettting(this.fpBuyActivity_Sheet1, "PENDING_ORDERS_D2C1");
                    SettingsManager.LoadFarPointColumnSettting(this.fpSellActivity_Sheet1, "PENDING_ORDERS_D2C1_SELL");
                }

                // For user type 'W' the client, cover flag, settlement type, remarks, open/close
                // flag, multiplier and account code columns are hidden on both sheets. The
                // good-till-date column is hidden only on a side that has no EQUITY rows. For
                // example, a buy table with one EQUITY row keeps the column, while a sell table
                // with none hides it.
                if ('W'.Equals(clsBALCommon.gobjclsLogin.UserType))//client coloumn is invisable for client grid:
                {
                    fpBuyActivity_Sheet1.Columns[fpBuyActivity_Sheet1.Columns[colTrdORD_CLIENT_ID].Index].Visible = false;
                    fpSellActivity_Sheet1.Columns[fpSellActivity_Sheet1.Columns[colTrdORD_CLIENT_ID].Index].Visible = false;
                    fpBuyActivity_Sheet1.Columns[fpBuyActivity_Sheet1.Columns["ORD_COVER_UNCOVER"].Index].Visible = false;
                    fpSellActivity_Sheet1.Columns[fpSellActivity_Sheet1.Columns["ORD_COVER_UNCOVER"].Index].Visible = false;
                    fpBuyActivity_Sheet1.Columns[fpBuyActivity_Sheet1.Columns[colTrdORD_ORD_CLIENT_SETT_TYPE].Index].Visible = false;
                    fpSellActivity_Sheet1.Columns[fpSellActivity_Sheet1.Columns[colTrdORD_ORD_CLIENT_SETT_TYPE].Index].Visible = false;
                    fpBuyActivity_Sheet1.Columns[fpBuyActivity_Sheet1.Columns["ORD_REMARKS"].Index].Visible = false;
                    fpSellActivity_Sheet1.Columns[fpSellActivity_Sheet1.Columns["ORD_REMARKS"].Index].Visible = false;
                    fpBuyActivity_Sheet1.Columns[fpBuyActivity_Sheet1.Columns["ORD_OPEN_CLOSE"].Index].Visible = false;
                    fpSellActivity_Sheet1.Columns[fpSellActivity_Sheet1.Columns["ORD_OPEN_CLOSE"].Index].Visible = false;
                    fpBuyActivity_Sheet1.Columns[fpBuyActivity_Sheet1.Columns["MULTIPLIER_FACTOR"].Index].Visible = false;
                    fpSellActivity_Sheet1.Columns[fpSellActivity_Sheet1.Columns["MULTIPLIER_FACTOR"].Index].Visible = false;
                    fpBuyActivity_Sheet1.Columns[fpBuyActivity_Sheet1.Columns[colTrdORD_ORD_ACC_CODE].Index].Visible = false;
                    fpSellActivity_Sheet1.Columns[fpSellActivity_Sheet1.Columns[colTrdORD_ORD_ACC_CODE].Index].Visible = false;
                    DataRow[] arrLocalRows = buyOrdersTable.Select("INSTRUMENT = 'EQUITY'");
                    DataRow[] arrSellRows = sellOrdersTable.Select("INSTRUMENT = 'EQUITY'");
                    if (arrLocalRows == null || arrLocalRows.Length == 0 )
                    {
                        fpBuyActivity_Sheet1.Columns[fpBuyActivity_Sheet1.Columns["ORD_GOOD_TILL_DATE"].Index].Visible = false;
                    }
                    if (arrSellRows == null || arrSellRows.Length == 0)
                    {
                        fpSellActivity_Sheet1.Columns[fpSellActivity_Sheet1.Columns["ORD_GOOD_TILL_DATE"].Index].Visible = false;
                    }
                    
                }
                // Segment "F" rows get the shared double cell type on order price, strike price
                // and trigger price. In spread mode, buy rows whose ORD_LEG_NO text is "1" are
                // hidden.
                for (int row = 0; row < fpBuyActivity_Sheet1.NonEmptyRowCount; row++)
                {
                    if (clsBALCommon.gobjclsVariable.GetSegment[fpBuyActivity_Sheet1.Cells[row, fpBuyActivity_Sheet1.Columns[colTrdORD_INSTR].Index].Text.Trim()] == "F")
                    {
                        fpBuyActivity_Sheet1.Cells[row,fpBuyActivity_Sheet1.Columns["ORD_ORDER_PRICE"].Index].CellType = clsBALCommon.doubleCellTypeForCdx; ;
                        fpBuyActivity_Sheet1.Cells[row,fpBuyActivity_Sheet1.Columns[colTrdORD_STRIKEPRICE].Index].CellType = clsBALCommon.doubleCellTypeForCdx;
                        fpBuyActivity_Sheet1.Cells[row,fpBuyActivity_Sheet1.Columns["ORD_TRIGGER_PRICE"].Index].CellType = clsBALCommon.doubleCellTypeForCdx;
                    }
                    if (clsBALCommon.gobjclsVariable.IsSpreadActivityLog == true)
                    {
                        if (fpBuyActivity_Sheet1.Cells[row, fpBuyActivity_Sheet1.Columns["ORD_LEG_NO"].Index].Text.Trim() == "1")
                        {
                            fpBuyActivity_Sheet1.Rows[row].Visible = false;
                        }
                    }
                }
                // The sell sheet gets the same cell types, and in spread mode its leg "1" rows are
                // hidden as well.
                for (int row = 0; row < fpSellActivity_Sheet1.NonEmptyRowCount; row++)
                {
                    if (clsBALCommon.gobjclsVariable.GetSegment[fpSellActivity_Sheet1.Cells[row, fpSellActivity_Sheet1.Columns[colTrdORD_INSTR].Index].Text.Trim()] == "F")
                    {
                        fpSellActivity_Sheet1.Cells[row,fpSellActivity_Sheet1.Columns["ORD_ORDER_PRICE"].Index].CellType = clsBALCommon.doubleCellTypeForCdx; ;
                        fpSellActivity_Sheet1.Cells[row,fpSellActivity_Sheet1.Columns[colTrdORD_STRIKEPRICE].Index].CellType = clsBALCommon.doubleCellTypeForCdx;
                        fpSellActivity_Sheet1.Cells[row,fpSellActivity_Sheet1.Columns["ORD_TRIGGER_PRICE"].Index].CellType = clsBALCommon.doubleCellTypeForCdx;
                    }
                    if (clsBALCommon.gobjclsVariable.IsSpreadActivityLog == true)
                    {
                        if (fpSellActivity_Sheet1.Cells[row, fpSellActivity_Sheet1.Columns["ORD_LEG_NO"].Index].Text.Trim() == "1")
                        {
                            fpSellActivity_Sheet1.Rows[row].Visible = false;
                        }
                    }
                }
                // For two organisation codes the algo flag column is shown on both sheets with the
                // label "SOR Status". DisplayFormCaption does the same for the local path.
                if (clsVariables.gstrOrganisation == "LANNELIA" || clsVariables.gstrOrganisation == "FENSANOR")
                {
                    fpBuyActivity_Sheet1.Columns["ORD_ALGO_FLAG"].Visible = true;
                    fpBuyActivity_Sheet1.Columns["ORD_ALGO_FLAG"].Label = "SOR Status";
                    fpSellActivity_Sheet1.Columns["ORD_ALGO_FLAG"].Visible = true;
                    fpSellActivity_Sheet1.Columns["ORD_ALGO_FLAG"].Label = "SOR Status";
                }
                // Re-enables the controls that btnRefresh_Click disabled before it sent the remote
                // request.
                DisableEnableButtons(true);
               
            }
            catch (Exception ex)
            {
                DisableEnableButtons(true);
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ERROR_LOG_FILE, "frmActivityLog", "PopulateD2C1ActivityLogDetails", ex, "", clsConstantsEnums.EnumCriticality.NORMAL, clsConstantsEnums.EnumRespOutputColor.RED, "", clsConstantsEnums.EnumRequestType.OUTGOING);
            }
        }

        /// <summary>
        /// Saves both column layouts in local mode only, then closes and disposes the form. Because
        /// btnClose is the form's CancelButton, Escape runs this handler too.
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e)
        {
            try
            {
                if (clsVariables.gbRemoteFlag == false)
                {
                    saveBuySpreadSettings();
                    saveSellSpreadSettings();
                }
                this.Close();
                this.Dispose();
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ERROR_LOG_FILE, "frmActivityLog-btnClose_Click", "frmActivityLog-btnClose_Click", ex, "", clsConstantsEnums.EnumCriticality.NORMAL, clsConstantsEnums.EnumRespOutputColor.RED, "", clsConstantsEnums.EnumRequestType.OUTGOING);
            }
        }

        /// <summary>
        /// Removes the update handlers added in frmActivityLog_Load. It also sets the global spread
        /// flag back to false, so the next activity log opens in normal mode unless a caller sets
        /// the flag again. Finally it brings the window forward, hands the form back to the MDI
        /// parent and clears the parent's reference to it.
        /// </summary>
        private void frmActivityLog_formClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                DbUpdate.UpdatedOrders -= UpdateForm;
                DbUpdate.UpdatedSelOrders -= UpdateSelForm;
                if (clsBALCommon.gobjclsVariable.IsSpreadActivityLog)
                    clsBALCommon.gobjclsVariable.IsSpreadActivityLog = false;
                clsUICommon.Win32Helper.SetForegroundWindow(this.Handle); 
                clsMain.gobjFrmMdi.ReleaseMyForm(this);
                clsMain.gobjFrmMdi.gobjfrmActivityLog = null;
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ERROR_LOG_FILE, "frmActivityLog_formClosing", "", ex, "", clsConstantsEnums.EnumCriticality.NORMAL, clsConstantsEnums.EnumRespOutputColor.RED, "", clsConstantsEnums.EnumRequestType.OUTGOING);
            }
        }

        /// <summary>
        /// Runs for keys sent to any control, because KeyPreview is on. F1 and F2 act only after a
        /// grid has received focus. Enter in the search box runs the search, and Ctrl+Tab moves the
        /// selection to the other grid.
        /// </summary>
        private void frmActivityLog_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.F1 || e.KeyCode == Keys.F2)
                {
                    if (buySpreadSelected == true || sellSpreadSelected == true)
                    {
                        if (e.KeyCode == Keys.F1 || e.KeyCode == Keys.F2)
                        {
                            // Any order-entry windows already open are hidden, and the modify
                            // permissions are cleared before the new order is prefilled.
                            if (null != clsMain.gobjFrmMdi.gobjfrmOrderEntry) { clsMain.gobjFrmMdi.gobjfrmOrderEntry.Hide(); }
                            if (null != clsMain.gobjFrmMdi.gobjfrmOrderEntryDrv) { clsMain.gobjFrmMdi.gobjfrmOrderEntryDrv.Hide(); }
                            if (null != clsMain.gobjFrmMdi.gobjfrmSpreadOrderEntry) { clsMain.gobjFrmMdi.gobjfrmSpreadOrderEntry.Hide(); }
                            clsVariables.gbModCanBuy = false;
                            clsVariables.gbModCanSELL = false;
                        }
                        // The key decides the side of the new order, and the focused grid only
                        // supplies the row. For example F2 on a buy row opens a SELL entry filled
                        // from that buy row. The buy grid is checked first if both Enter flags
                        // were ever set.
                        if (buySpreadSelected)
                        {
                            if (e.KeyCode == Keys.F1)
                            {
                                PopulateSnapshot(fpBuyActivity_Sheet1, "BUY");
                            }
                            if (e.KeyCode == Keys.F2)
                            {
                                PopulateSnapshot(fpBuyActivity_Sheet1, "SELL");
                            }
                        }
                        else if (sellSpreadSelected)
                        {
                            if (e.KeyCode == Keys.F1)
                            {
                                PopulateSnapshot(fpSellActivity_Sheet1, "BUY");
                            }
                            if (e.KeyCode == Keys.F2)
                            {
                                PopulateSnapshot(fpSellActivity_Sheet1, "SELL");
                            }
                        }
                    }
                }
                if (e.KeyCode == Keys.Return && txtSearch.Focused == true)
                {
                    btnSearch.PerformClick();
                }
                // Swaps the selection between the grids at each grid's active row. The check looks
                // only at column 0 of the active row. The other grid gets focus and a one-cell
                // selection at its own active row. If neither active row is selected, nothing
                // changes.
                if (e.Control && e.KeyCode == Keys.Tab)
                {
                    int buyRowindex = fpBuyActivity_Sheet1.ActiveRowIndex;
                    int sellRowindex = fpSellActivity_Sheet1.ActiveRowIndex;

                    if (fpBuyActivity_Sheet1.IsSelected(buyRowindex, 0))
                    {
                        buyRowindex = fpBuyActivity_Sheet1.ActiveRowIndex;
                        fpBuyActivity_Sheet1.ClearSelection();
                        fpSellActivity.Focus();
                        fpSellActivity_Sheet1.AddSelection(sellRowindex, 0, 1, 1);
                    }
                    else if (fpSellActivity_Sheet1.IsSelected(sellRowindex, 0))
                    {
                        sellRowindex = fpSellActivity_Sheet1.ActiveRowIndex;
                        fpSellActivity_Sheet1.ClearSelection();
                        fpBuyActivity.Focus();
                        fpBuyActivity_Sheet1.AddSelection(buyRowindex, 0, 1, 1);
                    }
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ERROR_LOG_FILE, "frmActivityLog_KeyDown", "frmActivityLog_KeyDown", ex, "", clsConstantsEnums.EnumCriticality.NORMAL, clsConstantsEnums.EnumRespOutputColor.RED, "", clsConstantsEnums.EnumRequestType.OUTGOING);
            }
        }

        /// <summary>
        /// Records the buy grid as the side used by search and by snapshot building. This flag pair
        /// is separate from the one set by the Enter handlers.
        /// </summary>
        private void fpBuyActivity_SelectionChanged(object sender, FarPoint.Win.Spread.SelectionChangedEventArgs e)
        {
            try
            {
                buyGridSelected = true;
                sellGridSelected = false;
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ERROR_LOG_FILE, "fpBuyActivity_SelectionChanged", "fpBuyActivity_SelectionChanged", ex, "", clsConstantsEnums.EnumCriticality.NORMAL, clsConstantsEnums.EnumRespOutputColor.RED, "", clsConstantsEnums.EnumRequestType.OUTGOING);
            }
        }

        /// <summary>
        /// Records the sell grid as the side used by search and by snapshot building.
        /// </summary>
        private void fpSellActivity_SelectionChanged(object sender, FarPoint.Win.Spread.SelectionChangedEventArgs e)
        {
            try
            {
                buyGridSelected = false;
                sellGridSelected = true;
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ERROR_LOG_FILE, "fpSellActivity_SelectionChanged", "fpSellActivity_SelectionChanged", ex, "", clsConstantsEnums.EnumCriticality.NORMAL, clsConstantsEnums.EnumRespOutputColor.RED, "", clsConstantsEnums.EnumRequestType.OUTGOING);
            }
        }

        /// <summary>
        /// Public entry point that only rebuilds the spread caption. The exception guard here
        /// covers errors that escape the caption builder.
        /// </summary>
        public void ShowSpreadActivityLog()
        {
            try
            {
                DisplayFormCaptionSpreadActivity();
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ERROR_LOG_FILE, "frmActivityLog-ShowSpreadActivityLog", "frmActivityLog-ShowSpreadActivityLog", ex, "", clsConstantsEnums.EnumCriticality.NORMAL, clsConstantsEnums.EnumRespOutputColor.RED, "", clsConstantsEnums.EnumRequestType.OUTGOING);
            }
        }

        /// <summary>
        /// Builds the spread caption from the held spread query. It needs mobjSpreadClientQuery to
        /// be set. For example spread type "BSP", an empty client, an empty symbol, no expiry,
        /// strike 0, option "XX" and exchange "NSE" give "BSP Spread Activity Log  For All Clients
        /// And  of All Securities  as on" followed by today's date and "for NSE Exch.".
        /// </summary>
        private void DisplayFormCaptionSpreadActivity()
        {
            StringBuilder activityLog = new StringBuilder();
            try
            {
                activityLog.Append(mobjSpreadClientQuery.SpreadType + " Spread Activity Log ");
                if (mobjSpreadClientQuery.ClientID == string.Empty)
                {
                    activityLog.Append(" For All Clients And ");
                }
                else
                {
                    activityLog.Append(" For Client " + mobjSpreadClientQuery.ClientID + " " + clsBALCommon.gobjclsValidation.GetClientname(mobjSpreadClientQuery.ClientID) + " And ");
                }
                // Both branches make the spread columns visible, so the symbol only changes the
                // caption text.
                if (mobjSpreadClientQuery.Symbol == string.Empty || mobjSpreadClientQuery.Symbol == null)
                {
                    SetVisibleFieldsForSpread(true);
                    activityLog.Append(" of All Securities ");
                }
                else
                {
                    SetVisibleFieldsForSpread(true);
                    activityLog.Append(" for Security " + mobjSpreadClientQuery.Symbol + " ");
                }
                // The combined expiry is added only when it is not null, not blank and not the
                // placeholder "01JAN-01JAN1".
                if (mobjSpreadClientQuery.CombExpDt != null && mobjSpreadClientQuery.CombExpDt.Trim() != string.Empty && mobjSpreadClientQuery.CombExpDt.Trim() != "01JAN-01JAN1")
                {
                    activityLog.Append(mobjSpreadClientQuery.CombExpDt + " ");
                }
                // The strike is added only when it is nonzero. ToString on the value never returns
                // empty or null, so the first two checks always pass.
                if (mobjSpreadClientQuery.StrikePrice.ToString() != string.Empty)
                {
                    if (mobjSpreadClientQuery.StrikePrice.ToString() != null && mobjSpreadClientQuery.StrikePrice != 0)
                    {
                        activityLog.Append(mobjSpreadClientQuery.StrikePrice.ToString() + " ");
                    }
                }
                // The option type is added unless it is empty, null or "XX".
                if (mobjSpreadClientQuery.OptType != string.Empty && mobjSpreadClientQuery.OptType != null && mobjSpreadClientQuery.OptType != "XX")
                {
                    activityLog.Append(mobjSpreadClientQuery.OptType + " ");
                }
                activityLog.Append(" as on " + DateTime.Now.ToString("dd-MMM-yyyy") + " for " + mobjSpreadClientQuery.Exchange + " Exch.");
                this.Text = activityLog.ToString();
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ERROR_LOG_FILE, "frmActivityLog-DisplayFormCaptionSpreadActivity", "", ex, "", clsConstantsEnums.EnumCriticality.NORMAL, clsConstantsEnums.EnumRespOutputColor.RED, "", clsConstantsEnums.EnumRequestType.OUTGOING);
            }
        }

        /// <summary>
        /// Runs the spread activity-log query synchronously on the calling thread and stores the
        /// passed query as the form's spread query. Type "BSP" loads only the buy side, "SSP" only
        /// the sell side, and any other type loads both. It returns false with the no-data message
        /// when both result tables are empty. If an exception is thrown, it is logged and the
        /// method returns true with an empty msg.
        /// </summary>
        public bool PopulateSpreadActivityLog(ref clsSpreadClientQuery objSpreadQuery, out string msg)
        {
            msg = string.Empty;
            try
            {
                mobjSpreadClientQuery = objSpreadQuery;
                mobjSpreadClientQuery.GetPartQueriesForActivity();
                if (mobjSpreadClientQuery.SpreadType == "BSP")
                {
                    mobjSpreadClientQuery.ShowResultsForActivityLog("BSP");
                }
                else if (mobjSpreadClientQuery.SpreadType == "SSP")
                {
                    mobjSpreadClientQuery.ShowResultsForActivityLog("SSP");
                }
                else
                {
                    mobjSpreadClientQuery.ShowResultsForActivityLog("BSP");
                    mobjSpreadClientQuery.ShowResultsForActivityLog("SSP");
                }

                if (mobjSpreadClientQuery.DtSpreadBuyActivityLog.Rows.Count == 0 && mobjSpreadClientQuery.DtSpreadSellActivityLog.Rows.Count == 0)
                {
                    msg = clsBALCommon.gobjclsFunction.GetResourceString("NODATAFOUND_ERRMSG");
                    return false;
                }
                return true;

            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ERROR_LOG_FILE, "frmActivityLog-PopulateSpreadActivityLog", "frmActivityLog-PopulateSpreadActivityLog", ex, "", clsConstantsEnums.EnumCriticality.NORMAL, clsConstantsEnums.EnumRespOutputColor.RED, "", clsConstantsEnums.EnumRequestType.OUTGOING);
            }
            return true;
        }

        /// <summary>
        /// Starts a normal activity-log load without waiting for it. If the worker is still busy,
        /// the request is dropped and the held query is not replaced. During query recovery the
        /// work runs synchronously on this thread through ManualDoWork; otherwise it runs on the
        /// background worker. The result is always true, so callers learn about empty results only
        /// through the completion handlers.
        /// </summary>
        public bool PopulateActivityLog(ref clsClientQueries objQuery)
        {
            try
            {
                if (bwActivityLog.IsBusy != true)
                {
                    mobjQuery = objQuery;
                    clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ERROR_LOG_FILE, "frmActivityLog ", " In  PopulateActivityLog in Isbusy cheking clsVariables.gbRecoverQueries : " + clsVariables.gbRecoverQueries + " " + System.DateTime.Now.ToString());
                                        
                    if (clsVariables.gbRecoverQueries)
                    {
                        
                        ManualDoWork(ref mobjQuery);
                    }
                    else
                    {
                        bwActivityLog.RunWorkerAsync(mobjQuery);
                    }
                    
                }

            }
            catch (Exception ex)
            {
                 clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ERROR_LOG_FILE, "frmActivityLog-PopulateActivityLog", "", ex, "", clsConstantsEnums.EnumCriticality.NORMAL, clsConstantsEnums.EnumRespOutputColor.RED, "", clsConstantsEnums.EnumRequestType.OUTGOING);
            }
            return true;
        }
        
        /// <summary>
        /// Synchronous counterpart of the worker path. It stores the query, runs the part queries
        /// and the BUY, SELL or both activity-log results, and returns false with the no-data
        /// message when both tables are empty. If an exception is thrown, it is logged and the
        /// method returns true.
        /// </summary>
        public bool PopulateActivityLog(ref clsClientQueries objQuery, out string msg)
        {
            msg = string.Empty;
            try
            {
                mobjQuery = objQuery;
                mobjQuery.GetPartQueries();
                if (mobjQuery.BuySellInd == "BUY")
                {
                    mobjQuery.ShowResultsActivityLog(mobjQuery.BuySellInd);
                }
                else if (mobjQuery.BuySellInd == "SELL")
                {
                    mobjQuery.ShowResultsActivityLog(mobjQuery.BuySellInd);
                }
                else
                {
                    mobjQuery.ShowResultsActivityLog("BUY");
                    mobjQuery.ShowResultsActivityLog("SELL");
                }
                if (mobjQuery.DtBuyActivityLog.Rows.Count == 0 && mobjQuery.DtSellActivityLog.Rows.Count == 0)
                {
                    msg = clsBALCommon.gobjclsFunction.GetResourceString("NODATAFOUND_ERRMSG");
                    return false;
                }
                return true;
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ERROR_LOG_FILE, "frmActivityLog-PopulateActivityLog", "", ex, "", clsConstantsEnums.EnumCriticality.NORMAL, clsConstantsEnums.EnumRespOutputColor.RED, "", clsConstantsEnums.EnumRequestType.OUTGOING);
            }
            return true;
        }

        /// <summary>
        /// Builds the normal-mode caption from mobjQuery, reselects the first row and relabels the
        /// algo column for the two listed organisation codes. Both symbol branches make the
        /// instrument columns visible. The strike is shown only when it is neither 0 nor -0.01. The
        /// option type is left out when it is empty, null, "XX" or a single space. The exchange is
        /// followed directly by "Exch" with no space in between.
        /// </summary>
        private void DisplayFormCaption()
        {
            StringBuilder activityLog = new StringBuilder();
            try
            {
                activityLog.Append("Activity Log");
                if (mobjQuery.ClientID == string.Empty)
                {
                    activityLog.Append(" For All Clients And ");
                }
                else
                {
                    activityLog.Append(" For Client " + mobjQuery.ClientID + " " + clsBALCommon.gobjclsValidation.GetClientname(mobjQuery.ClientID) + " And ");
                }
                if (mobjQuery.Symbol == string.Empty || mobjQuery.Symbol == null)
                {
                    SetVisibleFields(true);
                    activityLog.Append(" For All Securities And ");
                }
                else
                {
                    SetVisibleFields(true);
                    activityLog.Append(" For Security " + mobjQuery.Symbol + " And ");
                }
                if (mobjQuery.ExpDt != null && mobjQuery.ExpDt.Trim() != string.Empty)
                {
                    activityLog.Append(" Exp Date " + mobjQuery.ExpDt + " ");
                }
                if (mobjQuery.StrikePrice.ToString() != string.Empty)
                {
                    if (clsBALCommon.gobjclsFunction.ConvertToDouble(mobjQuery.StrikePrice.ToString()) != 0 && mobjQuery.StrikePrice != -0.01)
                    {
                        activityLog.Append("Strike Price " + mobjQuery.StrikePrice.ToString() + " ");
                    }
                }
                if (mobjQuery.OptType != string.Empty && mobjQuery.OptType != null && mobjQuery.OptType != "XX" && mobjQuery.OptType != " ")
                {
                    activityLog.Append("Opt Type " + mobjQuery.OptType + " ");
                }
                activityLog.Append(" As On " + DateTime.Now.ToString("dd-MMM-yyyy") + " For " + mobjQuery.Exchange + "Exch");
                this.Text = activityLog.ToString();
                SelectSpreadRow();
                if (clsVariables.gstrOrganisation == "LANNELIA" || clsVariables.gstrOrganisation == "FENSANOR")
                {
                    fpBuyActivity_Sheet1.Columns["ORD_ALGO_FLAG"].Visible = true;
                    fpBuyActivity_Sheet1.Columns["ORD_ALGO_FLAG"].Label = "SOR Status";
                    fpSellActivity_Sheet1.Columns["ORD_ALGO_FLAG"].Visible = true;
                    fpSellActivity_Sheet1.Columns["ORD_ALGO_FLAG"].Label = "SOR Status";
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ERROR_LOG_FILE, "frmPendingOrders-DisplayFormCaption", "", ex, "", clsConstantsEnums.EnumCriticality.NORMAL, clsConstantsEnums.EnumRespOutputColor.RED, "", clsConstantsEnums.EnumRequestType.OUTGOING);
            }
        }

        /// <summary>
        /// Puts the grids side by side using the designer sizes. Each width of 793 loses 793/2 =
        /// 396 in integer division, leaving 397. The sell grid moves to left 397 and top 38. The
        /// button panel moves to the buy grid's bottom at 38 + 127 = 165, and the form height
        /// shrinks by 127 + 5 = 132.
        /// </summary>
        private void SetSpreadPosition()
        {
            int buySpreadWidth = fpBuyActivity.Width;
            int sellSpreadWidth = fpSellActivity.Width;
            fpBuyActivity.Width = fpBuyActivity.Width - (buySpreadWidth / 2);
            fpSellActivity.Width = fpSellActivity.Width - (sellSpreadWidth / 2);
            fpSellActivity.Left = fpBuyActivity.Right;
            fpSellActivity.Top = fpBuyActivity.Top;
            pnlButtons.Top = fpBuyActivity.Bottom;
            this.Height = this.Height - fpSellActivity.Height - 5;
        }

        /// <summary>
        /// Shows or hides the instrument, option type, expiry, strike and symbol columns on both
        /// normal-mode sheets. The shown callers always pass true.
        /// </summary>
        private void SetVisibleFields(bool visibleFields)
        {
            fpBuyActivity_Sheet1.Columns[colTrdORD_INSTR].Visible = visibleFields;
            fpSellActivity_Sheet1.Columns[colTrdORD_INSTR].Visible = visibleFields;
            fpBuyActivity_Sheet1.Columns[colTrdORD_OPTTYPE].Visible = visibleFields;
            fpSellActivity_Sheet1.Columns[colTrdORD_OPTTYPE].Visible = visibleFields;
            fpBuyActivity_Sheet1.Columns[colTrdORD_EXP_DATE].Visible = visibleFields;
            fpSellActivity_Sheet1.Columns[colTrdORD_EXP_DATE].Visible = visibleFields;
            fpBuyActivity_Sheet1.Columns[colTrdORD_STRIKEPRICE].Visible = visibleFields;
            fpSellActivity_Sheet1.Columns[colTrdORD_STRIKEPRICE].Visible = visibleFields;
            fpBuyActivity_Sheet1.Columns[colTrdORD_SYMBOL].Visible = visibleFields;
            fpSellActivity_Sheet1.Columns[colTrdORD_SYMBOL].Visible = visibleFields;
        }

        /// <summary>
        /// Shows or hides the spread-specific columns, the exchange column and the market type
        /// column on both sheets. Each named column must exist in the bound spread tables.
        /// </summary>
        private void SetVisibleFieldsForSpread(bool visibleFields)
        {
            fpBuyActivity_Sheet1.Columns[colTrdORD_EXCH_ID].Visible = visibleFields;
            fpSellActivity_Sheet1.Columns[colTrdORD_EXCH_ID].Visible = visibleFields;
            fpBuyActivity_Sheet1.Columns["SCM_INSTRUMENT_NAME1"].Visible = visibleFields;
            fpSellActivity_Sheet1.Columns["SCM_INSTRUMENT_NAME1"].Visible = visibleFields;
            fpBuyActivity_Sheet1.Columns["SCM_OPTION_TYPE1"].Visible = visibleFields;
            fpSellActivity_Sheet1.Columns["SCM_OPTION_TYPE1"].Visible = visibleFields;
            fpBuyActivity_Sheet1.Columns["SCM_COMB_EXP"].Visible = visibleFields;
            fpSellActivity_Sheet1.Columns["SCM_COMB_EXP"].Visible = visibleFields;
            fpBuyActivity_Sheet1.Columns["SCM_STRIKE_PRICE1"].Visible = visibleFields;
            fpSellActivity_Sheet1.Columns["SCM_STRIKE_PRICE1"].Visible = visibleFields;
            fpBuyActivity_Sheet1.Columns["SCM_SYMBOL1"].Visible = visibleFields;
            fpSellActivity_Sheet1.Columns["SCM_SYMBOL1"].Visible = visibleFields;
            fpBuyActivity_Sheet1.Columns[colTrdORD_TM_EMM_MKT_TYPE].Visible = visibleFields;
            fpSellActivity_Sheet1.Columns[colTrdORD_TM_EMM_MKT_TYPE].Visible = visibleFields;
        }

        /// <summary>
        /// Writes the buy sheet layout under the key that BindDatatableToDatasource loads for the
        /// current mode, then saves the settings file straight away.
        /// </summary>
        private void saveBuySpreadSettings()
        {
            if (clsBALCommon.gobjclsVariable.IsSpreadActivityLog == true)
            {
                SettingsManager.SaveFarPointColumnSettting(fpBuyActivity_Sheet1, "spread_ActivityLog");
                SettingsManager.SaveSettings();
            }
            else
            {
                SettingsManager.SaveFarPointColumnSettting(fpBuyActivity_Sheet1, "ActivityLog");
                SettingsManager.SaveSettings();
            }
        }

        /// <summary>
        /// Writes the sell sheet layout under the mode's sell key, then saves the settings file.
        /// </summary>
        private void saveSellSpreadSettings()
        {
            if (clsBALCommon.gobjclsVariable.IsSpreadActivityLog == true)
            {
                SettingsManager.SaveFarPointColumnSettting(fpSellActivity_Sheet1, "spread_ActivityLog_Sell");
                SettingsManager.SaveSettings();
            }
            else
            {
                SettingsManager.SaveFarPointColumnSettting(fpSellActivity_Sheet1, "ActivityLog_Sell");
                SettingsManager.SaveSettings();
            }
        }

        /// <summary>
        /// Opens an order-entry window prefilled from the active row of the given sheet, with the
        /// side chosen by buySell. It stops early when no row is active, showing a message, or when
        /// the sheet is empty. Spread mode loads the two leg detail rows and fills the spread entry
        /// window. Normal mode picks the window from the row's segment letter: equity goes to the
        /// equity window, and the derivative and "F" letters go to the derivative window.
        /// </summary>
        private void PopulateSnapshot(SheetView sheet, string buySell)
        {
            double exchOrderNo = 0;
            int serialNo = 0;
            int serialNumber = 0;
            double newOrderNumber = 0;
            string exchange = string.Empty;
            string internalRefID = string.Empty;
            DataTable dtOrdDeatils = new DataTable();
            try
            {
                if (sheet.ActiveRowIndex < 0)
                {
                    lblErrMsg.Text = "Please select row";
                    return;
                }
                if (sheet.NonEmptyRowCount == 0) return;
                // Operator users and remote mode read the order number from EXCH_ORD_ORDER_NO; all
                // others read ORD_ORDER_NO. A text that will not parse leaves 0.
                if (clsBALCommon.gobjclsLogin.UserType == clsBALCommon.gobjclsVariable.OPERATOR_SPEEDEX_USER||clsVariables.gbRemoteFlag)
                    double.TryParse((sheet.Cells[sheet.ActiveRowIndex, sheet.Columns["EXCH_ORD_ORDER_NO"].Index].Value).ToString(), out exchOrderNo);
                else double.TryParse((sheet.Cells[sheet.ActiveRowIndex, sheet.Columns[colTrdORD_ORD_NO].Index].Value).ToString(), out exchOrderNo);
                // The order and serial numbers are copied into the variables passed to GetOrdDtls
                // before exchOrderNo is reused further down.
                newOrderNumber = exchOrderNo;
                int.TryParse((sheet.Cells[sheet.ActiveRowIndex, sheet.Columns["ORD_SERIAL_NO"].Index].Value).ToString(), out serialNo);
                serialNumber = serialNo;
                string instrument = string.Empty;
                if (clsBALCommon.gobjclsVariable.IsSpreadActivityLog)
                {
                    instrument = (sheet.Cells[sheet.ActiveRowIndex, sheet.Columns["SCM_INSTRUMENT_NAME1"].Index].Value).ToString();
                }
                else
                {
                    instrument = (sheet.Cells[sheet.ActiveRowIndex, sheet.Columns[colTrdORD_INSTR].Index].Value).ToString();
                }
                // The raw instrument text is trimmed, upper-cased and mapped to a segment letter.
                // Each later branch compares against that letter.
                instrument = clsBALCommon.gobjclsVariable.GetSegment[instrument.Trim().ToUpper()];
                exchange = (sheet.Cells[sheet.ActiveRowIndex, sheet.Columns[colTrdORD_EXCH_ID].Index].Value).ToString();
                double.TryParse((sheet.Cells[sheet.ActiveRowIndex, sheet.Columns[colTrdORD_INT_REF_ID].Index].Value).ToString(), out exchOrderNo);
                internalRefID = (sheet.Cells[sheet.ActiveRowIndex, sheet.Columns[colTrdORD_BTM_BOOK_TYPE].Index].Value).ToString();
                if (clsBALCommon.gobjclsVariable.IsSpreadActivityLog)
                {
                    // The detail lookup uses the segment letter, order number and serial number.
                    // An empty result ends the method without opening a window.
                    dtOrdDeatils = mobjSpreadClientQuery.GetOrdDtls(instrument, newOrderNumber, serialNumber);
                    if (dtOrdDeatils.Rows.Count == 0) return;
                    OrderSnapshot ordSnapshot = new OrderSnapshot();
                    OrderSnapshot ordSnapshot1 = new OrderSnapshot();
                    clsConstantsEnums.EnumOrderSide buySellIndicator;
                    // Only "BUY" and "SELL" are accepted. Any other text returns before a window
                    // is opened.
                    if ((clsBALCommon.gobjclsVariable.IsSpreadActivityLog && buySell == "BUY"))
                    {
                        buySellIndicator = clsConstantsEnums.EnumOrderSide.SPREAD_BUY;
                    }
                    else if ((clsBALCommon.gobjclsVariable.IsSpreadActivityLog && buySell == "SELL"))
                    {
                        buySellIndicator = clsConstantsEnums.EnumOrderSide.SPREAD_SELL;
                    }
                    else
                    {
                        return; ;
                    }
                    clsMain.gobjFrmMdi.ShowOrderEntry("SS", exchange, ordSnapshot.instrument, frmMDI.EnumLoadUnload.Load, buySellIndicator);
                    // Leg snapshots are taken from detail rows 0 and 1. The grid-based fields of
                    // both come from the same active row; only the fields read from the detail
                    // rows differ.
                    ordSnapshot = GetSpreadOrderSnapShot(sheet, dtOrdDeatils.Rows[0], buySell);
                    ordSnapshot1 = GetSpreadOrderSnapShot(sheet, dtOrdDeatils.Rows[1], buySell);
                    if (ordSnapshot.buySell != buySellIndicator.ToString())
                    {
                        ordSnapshot.OINo = string.Empty;
                    }
                    // The price is always blanked, so the user enters a fresh price for the new
                    // order.
                    ordSnapshot.price = string.Empty;
                    // Maps the pro/client code. "C" becomes "FI" or "CLI" from the client type
                    // lookup; for "NC" the result is "CLI", and other types keep "C". Any code
                    // other than "C" or "W" becomes "PRO", and the client id is replaced by its
                    // account code. "W" passes through unchanged.
                    if (ordSnapshot.proCli == "C")
                    {
                        string clientType;
                        clientType = clsBALCommon.gobjclsValidation.GetClientType(ordSnapshot.clientId);
                        if (clientType == "FI") ordSnapshot.proCli = "FI";
                        else if (clientType == "NC") ordSnapshot.proCli = "CLI";
                    }
                    else if (ordSnapshot.proCli != "W")
                    {
                        ordSnapshot.proCli = "PRO";
                        ordSnapshot.clientId = clsBALCommon.gobjclsValidation.GetAccCode(ordSnapshot.clientId);
                    }
                    clsMain.gobjFrmMdi.gobjfrmSpreadOrderEntry.mobjSpreadOrder.orderMode = clsOrderEntry.EnumOrderMode.NewOrder;
                    // The spread entry window is populated and shown for every user type except
                    // the operator user type.
                    if (clsBALCommon.gobjclsLogin.UserType != clsBALCommon.gobjclsVariable.OPERATOR_SPEEDEX_USER)
                    {
                        clsMain.gobjFrmMdi.gobjfrmSpreadOrderEntry.PopulateOrderData(ordSnapshot, ordSnapshot1);
                        clsMain.gobjFrmMdi.gobjfrmSpreadOrderEntry.Show();
                    }
                }
                else
                {
                    // Remote mode has no detail lookup. The snapshot is then built from grid
                    // columns alone by the one-argument GetOrderSnapShot.
                    if (!clsVariables.gbRemoteFlag)
                    {
                        dtOrdDeatils = mobjQuery.GetOrdDtls(instrument, newOrderNumber, serialNumber);
                        if (dtOrdDeatils.Rows.Count == 0) return;
                    }
                    OrderSnapshot ordSnapshot = new OrderSnapshot();
                    clsConstantsEnums.EnumOrderSide buySellIndicator;
                    if ((clsConstantsEnums.EnumOrderSide.BUY.ToString() == buySell))
                    {
                        buySellIndicator = clsConstantsEnums.EnumOrderSide.BUY;
                    }
                    else if ((clsConstantsEnums.EnumOrderSide.SELL.ToString() == buySell))
                    {
                        buySellIndicator = clsConstantsEnums.EnumOrderSide.SELL;
                    }
                    else
                    {
                        return; ;
                    }
                    // Equity rows are recognised by the first letter of the EQUITY enum name,
                    // matching the letter returned by GetSegment.
                    if (instrument == clsConstantsEnums.Instruments.EQUITY.ToString().Substring(0, 1))
                    {
                        clsMain.gobjFrmMdi.ShowOrderEntry(clsConstantsEnums.Instruments.EQUITY.ToString().Substring(0, 1), exchange, clsConstantsEnums.Instruments.EQUITY.ToString(), frmMDI.EnumLoadUnload.Load,buySellIndicator);
                        if (!clsVariables.gbRemoteFlag)
                        {
                            ordSnapshot = GetOrderSnapShot(sheet, dtOrdDeatils.Rows[0]);
                        }
                        else
                        {
                            ordSnapshot = GetOrderSnapShot(sheet);
                        }
                        // The order reference is kept only when the row's side letter equals the
                        // requested side. For example a buy-grid row gives "B"; F2 asks for
                        // "SELL", whose first letter "S" differs, so OINo is cleared.
                        if (ordSnapshot.buySell != buySell.Substring(0, 1))
                        {
                            ordSnapshot.OINo = string.Empty;
                        }
                        // The snapshot's side is then overwritten with the first letter of the
                        // requested side, so the key pressed decides the side of the order.
                        if (clsConstantsEnums.EnumOrderSide.BUY.ToString() == buySell)
                        {
                            ordSnapshot.buySell = clsConstantsEnums.EnumOrderSide.BUY.ToString().Substring(0, 1);
                        }
                        else if (clsConstantsEnums.EnumOrderSide.SELL.ToString() == buySell)
                        {
                            ordSnapshot.buySell = clsConstantsEnums.EnumOrderSide.SELL.ToString().Substring(0, 1);
                        }
                        ordSnapshot.price = string.Empty;
                        if (ordSnapshot.proCli == "C")
                        {
                            string clientType;
                            clientType = clsBALCommon.gobjclsValidation.GetClientType(ordSnapshot.clientId);
                            if (clientType == "FI") ordSnapshot.proCli = "FI";
                            else if (clientType == "NC") ordSnapshot.proCli = "CLI";
                        }
                        else if (ordSnapshot.proCli != "W")
                        {
                            ordSnapshot.proCli = "PRO";
                            ordSnapshot.clientId = clsBALCommon.gobjclsValidation.GetAccCode(ordSnapshot.clientId);
                        }
                        // The order object is switched to new-order mode before the window is
                        // filled and shown.
                        clsMain.gobjFrmMdi.gobjfrmOrderEntry.mobjOrder.orderMode = clsOrderEntry.EnumOrderMode.NewOrder;
                        clsMain.gobjFrmMdi.gobjfrmOrderEntry.PopulateOrderData(ordSnapshot);
                        clsMain.gobjFrmMdi.gobjfrmOrderEntry.Show();


                    }
                    else if (instrument == clsConstantsEnums.Instruments.DERIVATIVES.ToString().Substring(0, 1))
                    {
                        clsMain.gobjFrmMdi.ShowOrderEntry(clsConstantsEnums.Instruments.DERIVATIVES.ToString().Substring(0, 1), exchange, ordSnapshot.instrument, frmMDI.EnumLoadUnload.Load, buySellIndicator);
                        if (!clsVariables.gbRemoteFlag)
                        {
                            ordSnapshot = GetOrderSnapShot(sheet, dtOrdDeatils.Rows[0]);
                        }
                        else 
                        {
                            ordSnapshot = GetOrderSnapShot(sheet);
                        }
                        if (ordSnapshot.buySell != buySell.Substring(0, 1))
                        {
                            ordSnapshot.OINo = string.Empty;
                        }
                        if (clsConstantsEnums.EnumOrderSide.BUY.ToString() == buySell)
                        {
                            ordSnapshot.buySell = clsConstantsEnums.EnumOrderSide.BUY.ToString().Substring(0, 1);
                        }
                        else if (clsConstantsEnums.EnumOrderSide.SELL.ToString() == buySell)
                        {
                            ordSnapshot.buySell = clsConstantsEnums.EnumOrderSide.SELL.ToString().Substring(0, 1);
                        }
                        ordSnapshot.price = string.Empty;
                        if (ordSnapshot.proCli == "C")
                        {
                            string clientType;
                            clientType = clsBALCommon.gobjclsValidation.GetClientType(ordSnapshot.clientId);
                            if (clientType == "FI") ordSnapshot.proCli = "FI";
                            else if (clientType == "CLI") ordSnapshot.proCli = "CLI";
                        }
                        else if (ordSnapshot.proCli != "W")
                        {
                            ordSnapshot.proCli = "PRO";
                            ordSnapshot.clientId = clsBALCommon.gobjclsValidation.GetAccCode(ordSnapshot.clientId);
                        }
                        clsMain.gobjFrmMdi.gobjfrmOrderEntryDrv.mobjOrder.orderMode = clsOrderEntry.EnumOrderMode.NewOrder;
                        clsMain.gobjFrmMdi.gobjfrmOrderEntryDrv.PopulateOrderData(ordSnapshot);
                        clsMain.gobjFrmMdi.gobjfrmOrderEntryDrv.Show();
                    }
                    else if (instrument == "F")
                    {
                        clsMain.gobjFrmMdi.ShowOrderEntry("F", exchange, ordSnapshot.instrument, frmMDI.EnumLoadUnload.Load, buySellIndicator);
                        if (!clsVariables.gbRemoteFlag)
                        {
                            ordSnapshot = GetOrderSnapShot(sheet, dtOrdDeatils.Rows[0]);
                        }
                        else
                        {
                            ordSnapshot = GetOrderSnapShot(sheet);
                        }
                        if (ordSnapshot.buySell != buySell.Substring(0, 1))
                        {
                            ordSnapshot.OINo = string.Empty;
                        }
                        if (clsConstantsEnums.EnumOrderSide.BUY.ToString() == buySell)
                        {
                            ordSnapshot.buySell = clsConstantsEnums.EnumOrderSide.BUY.ToString().Substring(0, 1);
                        }
                        else if (clsConstantsEnums.EnumOrderSide.SELL.ToString() == buySell)
                        {
                            ordSnapshot.buySell = clsConstantsEnums.EnumOrderSide.SELL.ToString().Substring(0, 1);
                        }
                        ordSnapshot.price = string.Empty;
                        if (ordSnapshot.proCli == "C")
                        {
                            string clientType;
                            clientType = clsBALCommon.gobjclsValidation.GetClientType(ordSnapshot.clientId);
                            if (clientType == "FI") ordSnapshot.proCli = "FI";
                            else if (clientType == "CLI") ordSnapshot.proCli = "CLI";
                        }
                        else if (ordSnapshot.proCli != "W")
                        {
                            ordSnapshot.proCli = "PRO";
                            ordSnapshot.clientId = clsBALCommon.gobjclsValidation.GetAccCode(ordSnapshot.clientId);
                        }
                        clsMain.gobjFrmMdi.gobjfrmOrderEntryDrv.mobjOrder.orderMode = clsOrderEntry.EnumOrderMode.NewOrder;
                        clsMain.gobjFrmMdi.gobjfrmOrderEntryDrv.PopulateOrderData(ordSnapshot);
                        clsMain.gobjFrmMdi.gobjfrmOrderEntryDrv.Show();


                    }
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ERROR_LOG_FILE, "frmActivityLog-PopulateSnapshot", "frmActivityLog-PopulateSnapshot", ex, "", clsConstantsEnums.EnumCriticality.NORMAL, clsConstantsEnums.EnumRespOutputColor.RED, "", clsConstantsEnums.EnumRequestType.OUTGOING);
            }
        }

        /// <summary>
        /// Fills a spread-leg snapshot from the active row and one detail row. It also writes the
        /// exchange, book, instrument, symbol and client into the spread order object held by the
        /// spread entry window, then puts that object back. BUY sets "BSP" with leg indicators 'S'
        /// then 'B'; SELL sets "SSP" with 'B' then 'S'. The segment is always "D".
        /// </summary>
        private OrderSnapshot GetSpreadOrderSnapShot(SheetView sheet, DataRow ordDtls, string buySell)
        {
            OrderSnapshot ordSnapshot = new OrderSnapshot();
            try
            {
                string instrument = string.Empty;
                instrument = (sheet.Cells[sheet.ActiveRowIndex, sheet.Columns["SCM_INSTRUMENT_NAME1"].Index].Value).ToString();
                clsOrderEntry objOrd = clsMain.gobjFrmMdi.gobjfrmSpreadOrderEntry.mobjSpreadOrder;
                if ((clsBALCommon.gobjclsVariable.IsSpreadActivityLog && buySell == "BUY"))
                {
                    ordSnapshot.buySell = "BSP";
                    objOrd.BuySellIndicator1 = 'S';
                    objOrd.BuySellIndicator2 = 'B';

                }
                else if ((clsBALCommon.gobjclsVariable.IsSpreadActivityLog && buySell == "SELL"))
                {
                    ordSnapshot.buySell = "SSP";
                    objOrd.BuySellIndicator1 = 'B';
                    objOrd.BuySellIndicator2 = 'S';
                }
                ordSnapshot.exch = (sheet.Cells[sheet.ActiveRowIndex, sheet.Columns[colTrdORD_EXCH_ID].Index].Value).ToString();
                objOrd.Exchange = ordSnapshot.exch;
                ordSnapshot.book = (sheet.Cells[sheet.ActiveRowIndex, sheet.Columns[colTrdORD_BTM_BOOK_TYPE].Index].Value).ToString();
                objOrd.BookType = ordSnapshot.book;
                objOrd.Segment = "D";
                // For non-equity rows the open/close flag, expiry and cover flag come from the
                // detail row. The strike comes from the cell's formatted text, and the option type
                // from the grid.
                if (instrument != clsConstantsEnums.Instruments.EQUITY.ToString().Substring(0, 1))
                {
                    ordSnapshot.oc = ordDtls["ORD_OPEN_CLOSE"].ToString();
                    ordSnapshot.expDt = ordDtls[colTrdORD_EXP_DATE].ToString();
                    ordSnapshot.strPrice = sheet.Cells[sheet.ActiveRowIndex, sheet.Columns["SCM_STRIKE_PRICE1"].Index].Text.ToString();
                    ordSnapshot.opt = (sheet.Cells[sheet.ActiveRowIndex, sheet.Columns["SCM_OPTION_TYPE1"].Index].Value).ToString();
                    ordSnapshot.uv = ordDtls["ORD_COVER_UNCOVER"].ToString();
                }
                ordSnapshot.instrument = (sheet.Cells[sheet.ActiveRowIndex, sheet.Columns["SCM_INSTRUMENT_NAME1"].Index].Value).ToString();
                objOrd.Instrument = ordSnapshot.instrument;
                // Security id and symbol both come from SCM_SYMBOL1. Quantity, price and trigger
                // start blank, and the order type is "DAY".
                ordSnapshot.securityId = (sheet.Cells[sheet.ActiveRowIndex, sheet.Columns["SCM_SYMBOL1"].Index].Value).ToString();
                objOrd.SecurityID = ordSnapshot.securityId;
                ordSnapshot.symbol = (sheet.Cells[sheet.ActiveRowIndex, sheet.Columns["SCM_SYMBOL1"].Index].Value).ToString();
                objOrd.Symbol = ordSnapshot.symbol;
                ordSnapshot.quantity = string.Empty;
                ordSnapshot.price = string.Empty;
                ordSnapshot.trgPrice = string.Empty;
                ordSnapshot.ordType = "DAY";
                ordSnapshot.clientId = (sheet.Cells[sheet.ActiveRowIndex, sheet.Columns[colTrdORD_CLIENT_ID].Index].Value).ToString();
                objOrd.ClientID = ordSnapshot.clientId;
                ordSnapshot.product = (sheet.Cells[sheet.ActiveRowIndex, sheet.Columns[colTrdORD_PROD_ID].Index].Value).ToString();
                ordSnapshot.remark = string.Empty;
                // The internal reference is copied into OINo; PopulateSnapshot clears it again
                // under its own side check.
                ordSnapshot.OINo = (sheet.Cells[sheet.ActiveRowIndex, sheet.Columns[colTrdORD_INT_REF_ID].Index].Value).ToString();
                if (ordDtls != null)
                {
                    ordSnapshot.proCli = ordDtls["ORD_PRO_CLIENT"].ToString();
                }
                clsMain.gobjFrmMdi.gobjfrmSpreadOrderEntry.mobjSpreadOrder = objOrd;
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ERROR_LOG_FILE, "frmActivityLog-GetSpreadOrderSnapShot", "frmActivityLog-GetSpreadOrderSnapShot", ex, "", clsConstantsEnums.EnumCriticality.NORMAL, clsConstantsEnums.EnumRespOutputColor.RED, "", clsConstantsEnums.EnumRequestType.OUTGOING);
            }
            return (ordSnapshot);
        }
        /// <summary>
        /// Fills a normal-order snapshot from the active row and a detail row. It writes the shared
        /// order object of the equity or derivative entry window, chosen by the row's segment
        /// letter. The side comes from the last grid selection, not from the key pressed. If
        /// neither selection flag is set, the side is left unset here.
        /// </summary>
        private OrderSnapshot GetOrderSnapShot(SheetView sheet, DataRow ordDtls)
        {
            OrderSnapshot ordSnapshot = new OrderSnapshot();
            try
            {
                clsOrderEntry objOrd;
                string instrument = string.Empty;
                instrument = (sheet.Cells[sheet.ActiveRowIndex, sheet.Columns[colTrdORD_INSTR].Index].Value).ToString();
                instrument = clsBALCommon.gobjclsVariable.GetSegment[instrument.Trim().ToUpper()];
                if (instrument == clsConstantsEnums.Instruments.EQUITY.ToString().Substring(0, 1))
                {
                    objOrd = clsMain.gobjFrmMdi.gobjfrmOrderEntry.mobjOrder;
                }
                else
                {
                    objOrd = clsMain.gobjFrmMdi.gobjfrmOrderEntryDrv.mobjOrder;
                }
                if (buyGridSelected == true)
                {
                    ordSnapshot.buySell = clsConstantsEnums.EnumOrderSide.BUY.ToString().Substring(0, 1);
                    objOrd.BuySellIndicator = Convert.ToChar(clsConstantsEnums.EnumOrderSide.BUY.ToString().Substring(0, 1));
                }
                else if (sellGridSelected == true)
                {
                    ordSnapshot.buySell = clsConstantsEnums.EnumOrderSide.SELL.ToString().Substring(0, 1);
                    objOrd.BuySellIndicator = Convert.ToChar(clsConstantsEnums.EnumOrderSide.SELL.ToString().Substring(0, 1));
                }
                // Exchange and book come from the grid. The segment letter is also stored on the
                // order object.
                ordSnapshot.exch = (sheet.Cells[sheet.ActiveRowIndex, sheet.Columns[colTrdORD_EXCH_ID].Index].Value).ToString();
                objOrd.Exchange = ordSnapshot.exch;
                ordSnapshot.book = (sheet.Cells[sheet.ActiveRowIndex, sheet.Columns[colTrdORD_BTM_BOOK_TYPE].Index].Value).ToString();
                objOrd.BookType = ordSnapshot.book;
                objOrd.Segment = instrument;
                // Expiry, strike and option type are read only for non-equity rows.
                if (instrument != clsConstantsEnums.Instruments.EQUITY.ToString().Substring(0, 1))
                {
                    ordSnapshot.expDt = (sheet.Cells[sheet.ActiveRowIndex, sheet.Columns[colTrdORD_EXP_DATE].Index].Value).ToString();
                    ordSnapshot.strPrice = (sheet.Cells[sheet.ActiveRowIndex, sheet.Columns[colTrdORD_STRIKEPRICE].Index].Value).ToString();
                    ordSnapshot.opt = (sheet.Cells[sheet.ActiveRowIndex, sheet.Columns[colTrdORD_OPTTYPE].Index].Value).ToString();
                }
                ordSnapshot.instrument = (sheet.Cells[sheet.ActiveRowIndex, sheet.Columns[colTrdORD_INSTR].Index].Value).ToString();
                objOrd.Instrument = ordSnapshot.instrument;
                ordSnapshot.securityId = (sheet.Cells[sheet.ActiveRowIndex, sheet.Columns[colTrdORD_SYMBOL].Index].Value).ToString();
                objOrd.SecurityID = ordSnapshot.securityId;
                ordSnapshot.symbol = (sheet.Cells[sheet.ActiveRowIndex, sheet.Columns[colTrdORD_SYMBOL].Index].Value).ToString();
                objOrd.Symbol = ordSnapshot.symbol;
                // Quantity, disclosed quantity and trigger start blank, market protection is "0"
                // and the order type is "DAY". The pro/client code comes from the detail row.
                ordSnapshot.quantity = string.Empty;
                ordSnapshot.DQQty = string.Empty;
                ordSnapshot.mProt = "0";
                ordSnapshot.trgPrice = string.Empty;
                ordSnapshot.ordType = "DAY";
                ordSnapshot.clientId = (sheet.Cells[sheet.ActiveRowIndex, sheet.Columns[colTrdORD_CLIENT_ID].Index].Value).ToString();
                objOrd.ClientID = ordSnapshot.clientId;
                ordSnapshot.product = (sheet.Cells[sheet.ActiveRowIndex, sheet.Columns[colTrdORD_PROD_ID].Index].Value).ToString();
                ordSnapshot.remark = string.Empty;
                ordSnapshot.OINo = (sheet.Cells[sheet.ActiveRowIndex, sheet.Columns[colTrdORD_INT_REF_ID].Index].Value).ToString();
                if (ordDtls != null)
                {
                    ordSnapshot.proCli = ordDtls["ORD_PRO_CLIENT"].ToString();
                }

                // The changed order object is put back on the same entry window it was taken from.
                if (instrument == clsConstantsEnums.Instruments.EQUITY.ToString().Substring(0, 1))
                {
                    clsMain.gobjFrmMdi.gobjfrmOrderEntry.mobjOrder = objOrd;
                }
                else
                {
                    clsMain.gobjFrmMdi.gobjfrmOrderEntryDrv.mobjOrder = objOrd;
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ERROR_LOG_FILE, "frmActivityLog-GetOrderSnapShot", "frmActivityLog-GetOrderSnapShot", ex, "", clsConstantsEnums.EnumCriticality.NORMAL, clsConstantsEnums.EnumRespOutputColor.RED, "", clsConstantsEnums.EnumRequestType.OUTGOING);
            }
            return (ordSnapshot);
        }

        /// <summary>
        /// Remote-mode snapshot built from grid columns alone, including price, quantity, order
        /// type, settlement type, settler and pro/client code. The side again follows the last grid
        /// selection. The row's segment letter chooses the equity or derivative order object, and
        /// that object gets the same fields it receives in the detail-row version.
        /// </summary>
        private OrderSnapshot GetOrderSnapShot(SheetView sheet)
        {
            clsOrderEntry objOrd;
            string instrument = "";
            string szOrderType = "";
            string idsc = "";
            string dq = string.Empty;
            string szSettType = string.Empty;
            double exchOrderNo = 0;
            OrderSnapshot ordSnapshot = new OrderSnapshot();
            try
            {
                idsc = (sheet.Cells[sheet.ActiveRowIndex, sheet.Columns["ORD_ORDER_PRICE"].Index].Value).ToString();
                instrument = (sheet.Cells[sheet.ActiveRowIndex, sheet.Columns[colTrdORD_INSTR].Index].Value).ToString();
                szOrderType = (sheet.Cells[sheet.ActiveRowIndex, sheet.Columns["ORD_MKT_FLG"].Index].Value).ToString();
                double.TryParse((sheet.Cells[sheet.ActiveRowIndex, sheet.Columns["EXCH_ORD_ORDER_NO"].Index].Value).ToString(), out exchOrderNo);
                instrument = clsBALCommon.gobjclsVariable.GetSegment[instrument.Trim().ToUpper()];
                if (instrument == clsConstantsEnums.Instruments.EQUITY.ToString().Substring(0, 1))
                {
                    objOrd = clsMain.gobjFrmMdi.gobjfrmOrderEntry.mobjOrder;
                }
                else
                {
                    objOrd = clsMain.gobjFrmMdi.gobjfrmOrderEntryDrv.mobjOrder;
                }
                if (buyGridSelected == true)
                {
                    ordSnapshot.buySell = clsConstantsEnums.EnumOrderSide.BUY.ToString().Substring(0, 1);
                    objOrd.BuySellIndicator = Convert.ToChar(clsConstantsEnums.EnumOrderSide.BUY.ToString().Substring(0, 1)); ;
                }
                else if (sellGridSelected == true)
                {
                    ordSnapshot.buySell = clsConstantsEnums.EnumOrderSide.SELL.ToString().Substring(0, 1);
                    objOrd.BuySellIndicator = Convert.ToChar(clsConstantsEnums.EnumOrderSide.SELL.ToString().Substring(0, 1));
                }
                ordSnapshot.exch = (sheet.Cells[sheet.ActiveRowIndex, sheet.Columns[colTrdORD_EXCH_ID].Index].Value).ToString();
                objOrd.Exchange = ordSnapshot.exch;
                ordSnapshot.book = (sheet.Cells[sheet.ActiveRowIndex, sheet.Columns[colTrdORD_BTM_BOOK_TYPE].Index].Value).ToString();
                objOrd.BookType = ordSnapshot.book;
                objOrd.Segment = instrument;
                if (instrument != clsConstantsEnums.Instruments.EQUITY.ToString().Substring(0, 1))
                {
                    ordSnapshot.oc = (sheet.Cells[sheet.ActiveRowIndex, sheet.Columns["ORD_OPEN_CLOSE"].Index].Value).ToString();
                    ordSnapshot.expDt = (sheet.Cells[sheet.ActiveRowIndex, sheet.Columns[colTrdORD_EXP_DATE].Index].Value).ToString();
                    ordSnapshot.strPrice = (sheet.Cells[sheet.ActiveRowIndex, sheet.Columns[colTrdORD_STRIKEPRICE].Index].Value).ToString();
                    ordSnapshot.opt = (sheet.Cells[sheet.ActiveRowIndex, sheet.Columns[colTrdORD_OPTTYPE].Index].Value).ToString();
                    ordSnapshot.uv = (sheet.Cells[sheet.ActiveRowIndex, sheet.Columns["ORD_COVER_UNCOVER"].Index].Value).ToString();
                }
                ordSnapshot.instrument = (sheet.Cells[sheet.ActiveRowIndex, sheet.Columns[colTrdORD_INSTR].Index].Value).ToString();
                objOrd.Instrument = ordSnapshot.instrument;
                ordSnapshot.securityId = (sheet.Cells[sheet.ActiveRowIndex, sheet.Columns[colTrdORD_SYMBOL].Index].Value).ToString();
                objOrd.SecurityID = ordSnapshot.securityId;
                ordSnapshot.symbol = (sheet.Cells[sheet.ActiveRowIndex, sheet.Columns[colTrdORD_SYMBOL].Index].Value).ToString();
                objOrd.Symbol = ordSnapshot.symbol;
                szSettType = (sheet.Cells[sheet.ActiveRowIndex, sheet.Columns[colTrdORD_ORD_CLIENT_SETT_TYPE].Index].Value).ToString();
                ordSnapshot.settType = szSettType;
                // The settlement type text is converted through GetSettlementType and stored as a
                // short on the order object.
                objOrd.SettType = (short)clsBALCommon.gobjclsFunction.GetSettlementType(ordSnapshot.settType);
                // The quantity offered is the remaining quantity of the row, not the original
                // order quantity.
                ordSnapshot.quantity = (sheet.Cells[sheet.ActiveRowIndex, sheet.Columns["ORD_QTY_REMAINING"].Index].Value).ToString();
                // The disclosed quantity is blank in the PreOpen session. Otherwise it is used
                // only when the DQ flag is "1", and it is capped at the remaining quantity. For
                // example, remaining 100 with disclosed 150 gives 100, and disclosed 50 gives 50.
                if (objOrd.Session == "PreOpen")
                {
                    ordSnapshot.DQQty = "";
                }
                else
                {
                    dq = (sheet.Cells[sheet.ActiveRowIndex, sheet.Columns["ORD_DQ_FLG_COL"].Index].Value).ToString();
                    string strDisQty = (sheet.Cells[sheet.ActiveRowIndex, sheet.Columns["ORD_QTY_DISC"].Index].Value).ToString();
                    if (dq == "1")
                    {
                        if (clsBALCommon.gobjclsFunction.ConvertToInt(strDisQty) > clsBALCommon.gobjclsFunction.ConvertToInt(ordSnapshot.quantity))
                            ordSnapshot.DQQty = ordSnapshot.quantity;
                        else
                            ordSnapshot.DQQty = strDisQty;
                    }
                    else
                    {
                        ordSnapshot.DQQty = "";
                    }
                }
                // Price rules: on BSE in PreOpen, book "RL" with market flag "1" gives "MKT";
                // other BSE orders keep the order price. On NSE a zero price gives "MKT". Every
                // other case keeps the order price.
                if (ordSnapshot.exch == "BSE")
                {

                    if (clsBALCommon.gobjclsFunction.GetMktStatus(ordSnapshot.exch, instrument, "NL") == "PreOpen")
                    {
                        if (ordSnapshot.book == "RL" && szOrderType == "1")
                        {
                            ordSnapshot.price = "MKT";
                        }
                        else
                        {
                            ordSnapshot.price = idsc;
                        }
                    }
                    else
                    {
                        ordSnapshot.price = idsc;
                    }
                }
                else if (ordSnapshot.exch == "NSE" && clsBALCommon.gobjclsFunction.ConvertToDouble(idsc) == 0)
                {
                    ordSnapshot.price = "MKT";
                }
                else
                {
                    ordSnapshot.price = idsc;
                }
                ordSnapshot.mProt = "0";
                ordSnapshot.trgPrice = (sheet.Cells[sheet.ActiveRowIndex, sheet.Columns["ORD_TRIGGER_PRICE"].Index].Value).ToString();
                // Order type codes are mapped as 1 to DAY, 2 to GTC and 3 to IOC. Code 6 becomes
                // SES only on BSE. Any other code is passed on as its raw text.
                ordSnapshot.ordType = (sheet.Cells[sheet.ActiveRowIndex, sheet.Columns["ORD_ORDERTYPE_COL"].Index].Value).ToString();
                if (ordSnapshot.ordType == "1")
                {
                    ordSnapshot.ordType = "DAY";
                }
                else if (ordSnapshot.ordType == "2")
                {
                    ordSnapshot.ordType = "GTC";
                }
                else if (ordSnapshot.ordType == "3")
                {
                    ordSnapshot.ordType = "IOC";
                }
                else if (ordSnapshot.ordType == "6" && ordSnapshot.exch == "BSE")
                {
                    ordSnapshot.ordType = "SES";
                }
                ordSnapshot.clientId = (sheet.Cells[sheet.ActiveRowIndex, sheet.Columns[colTrdORD_CLIENT_ID].Index].Value).ToString();
                objOrd.ClientID = ordSnapshot.clientId;
                ordSnapshot.product = (sheet.Cells[sheet.ActiveRowIndex, sheet.Columns[colTrdORD_PROD_ID].Index].Value).ToString();
                ordSnapshot.remark = (sheet.Cells[sheet.ActiveRowIndex, sheet.Columns["ORD_REMARKS"].Index].Value).ToString();
                ordSnapshot.OINo = (sheet.Cells[sheet.ActiveRowIndex, sheet.Columns[colTrdORD_INT_REF_ID].Index].Value).ToString();
                ordSnapshot.custId = (sheet.Cells[sheet.ActiveRowIndex, sheet.Columns["ORD_SETTLER_COL"].Index].Value).ToString();
                ordSnapshot.proCli = (sheet.Cells[sheet.ActiveRowIndex, sheet.Columns["ORD_PRO_CLIENT_COL"].Index].Value).ToString();
                if (instrument == clsConstantsEnums.Instruments.EQUITY.ToString().Substring(0, 1))
                {
                    clsMain.gobjFrmMdi.gobjfrmOrderEntry.mobjOrder = objOrd;
                }
                else
                {
                    clsMain.gobjFrmMdi.gobjfrmOrderEntryDrv.mobjOrder = objOrd;
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ERROR_LOG_FILE, "frmPendingOrders-GetOrderSnapShotD2C1", "", ex, "", clsConstantsEnums.EnumCriticality.NORMAL, clsConstantsEnums.EnumRespOutputColor.RED, "", clsConstantsEnums.EnumRequestType.OUTGOING);
            }
            return (ordSnapshot);
        }

        /// <summary>
        /// Computes a centred top and left from this form's size and the MDI parent's size, then
        /// moves the form there.
        /// </summary>
        private void SetPosition()
        {
            clsBALCommon.gobjclsFunction.SetFormPosition(this.Height, this.Width, clsMain.gobjFrmMdi.Height, clsMain.gobjFrmMdi.Width, clsConstantsEnums.EnumFormPosition.MIDDLE_CENTER, out _top, out _left);
            this.Left = _left;
            this.Top = _top;
            this.StartPosition = FormStartPosition.CenterScreen;
        }

        /// <summary>
        /// Handler for DbUpdate.UpdatedOrders. When raised off the UI thread it re-invokes itself
        /// synchronously on the UI thread, so the caller waits until the refresh has run. It
        /// refreshes only when the user's auto-refresh setting is 1 and the form is in local mode.
        /// </summary>
        public void UpdateForm()
        {
            if (InvokeRequired)
            {
                Invoke(new UpdateOrders(UpdateForm));
            }
            else
            {
                if (clsBALCommon.gobjclsVariable.UserAutoRefOrdersTrd == 1 && !clsVariables.gbRemoteFlag)
                {
                    btnRefresh.PerformClick();
                    clsMain.gobjFrmMdi.SetAutoRefreshFocus();
                }
            }
        }

        /// <summary>
        /// Selects the whole first row of the buy grid when it has data, else of the sell grid, and
        /// marks that side as selected for search and snapshots. When both grids are empty, no
        /// selection or flag changes.
        /// </summary>
        public void SelectSpreadRow()
        {
            try
            {
                if (fpBuyActivity_Sheet1.NonEmptyRowCount > 0)
                {
                    buyGridSelected = true;
                    sellGridSelected = false;
                    fpBuyActivity.Focus();
                    fpBuyActivity_Sheet1.AddSelection(0, 0, 1, fpBuyActivity_Sheet1.Columns.Count);
                }
                else if (fpSellActivity_Sheet1.NonEmptyRowCount > 0)
                {
                    if (fpSellActivity_Sheet1.NonEmptyRowCount <= 0)
                    {
                        fpSellActivity.Focus();
                    }
                    fpSellActivity_Sheet1.AddSelection(0, 0, 1, fpSellActivity_Sheet1.Columns.Count);
                    buyGridSelected = false;
                    sellGridSelected = true;
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ERROR_LOG_FILE, "SelectSpreadRow", "Exception", ex, "", clsConstantsEnums.EnumCriticality.NORMAL, clsConstantsEnums.EnumRespOutputColor.RED, "", clsConstantsEnums.EnumRequestType.OUTGOING);
            }
        }

        public void ShowActivityLog()
        {
            DisplayFormCaption();
        }

        /// <summary>
        /// Checks that the search text is not blank for the chosen field, then searches the grid
        /// named by the last selection. When neither grid has been selected, nothing is searched
        /// and no message is shown.
        /// </summary>
        private void btnSearch_Click(object sender, EventArgs e)
        {
            try
            {
                lblErrMsg.Text = string.Empty;
                if (txtSearch.Text == string.Empty && cboSearch.Text == "Order No")
                {
                    lblErrMsg.Text = "Exch order no cannot be blank ";
                    return;
                }
                if (txtSearch.Text == string.Empty && cboSearch.Text == "Client")
                {
                    lblErrMsg.Text = "Client cannot be  blank ";
                    return;
                }
                if (buyGridSelected == true)
                {
                    SearchAndSetFocus(fpBuyActivity_Sheet1, fpBuyActivity);
                }
                else if (sellGridSelected == true)
                {
                    SearchAndSetFocus(fpSellActivity_Sheet1, fpSellActivity);
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ERROR_LOG_FILE, "frmActivityLogs", "btnSearch_Click", ex, "", clsConstantsEnums.EnumCriticality.NORMAL, clsConstantsEnums.EnumRespOutputColor.RED, "", clsConstantsEnums.EnumRequestType.OUTGOING);
            }
        }

        /// <summary>
        /// Finds the first row whose cell text in the chosen column equals the search text exactly.
        /// The box upper-cases input, so only upper-case cell text can match. The scan runs over
        /// RowCount, empty rows included. On a hit the row becomes active, is scrolled to the top
        /// with the column at the left, and is selected from column 0 across ColumnCount minus one
        /// columns.
        /// </summary>
        private void SearchAndSetFocus(SheetView activeSheet, FpSpread activeSpread)
        {
            string colName = string.Empty;
            if (cboSearch.Text == "Order No")
                colName = "EXCHTRDORDERNO";
            else if (cboSearch.Text == "Client")
                colName = colTrdORD_CLIENT_ID;

            for (int rowindex = 0; rowindex <= activeSheet.RowCount - 1; rowindex++)
            {
                if (activeSheet.Cells[rowindex, activeSheet.Columns[colName].Index].Text == txtSearch.Text)
                {
                    activeSheet.ActiveRowIndex = rowindex;
                    activeSpread.ShowRow(0, rowindex, VerticalPosition.Top);
                    activeSpread.ShowColumn(0, activeSheet.Columns[colName].Index, HorizontalPosition.Left);
                    activeSheet.Models.Selection.SetSelection(rowindex, 0, 1, activeSheet.ColumnCount - 1);
                    return;
                }
            }
            if (cboSearch.Text == "Order No") lblErrMsg.Text = "This exchange order no does not exist";
            else if (cboSearch.Text == "Client") lblErrMsg.Text = "No records for queried combination ";
        }

        /// <summary>
        /// Clears the search text whenever the search field changes, so a client code is not
        /// searched as an order number.
        /// </summary>
        private void cboSearch_SelectedIndexChanged(object sender, EventArgs e)
        {
            txtSearch.Text = string.Empty;
        }

        /// <summary>
        /// Records this form as the application's active form whenever it gains activation.
        /// </summary>
        private void frmActivityLog_Activated(object sender, EventArgs e)
        {
            clsBALCommon.gobjclsVariable.ActiveForm = this;
        }

        /// <summary>
        /// Runs on a thread-pool thread. The argument is the query passed to RunWorkerAsync, and it
        /// is also stored in mobjQuery for the completion handler. Exceptions are logged here, so
        /// the completion handler runs as though the work succeeded.
        /// </summary>
        private void bwActivityLog_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ERROR_LOG_FILE, "bwActivityLog_DoWork", "in bwActivityLog_DoWork  " + System.DateTime.Now.ToString());
                mobjQuery = (clsClientQueries)e.Argument;
                mobjQuery.GetPartQueries();
                // "BUY" or "SELL" loads only that side; any other value loads both.
                if (mobjQuery.BuySellInd == "BUY")
                {
                    mobjQuery.ShowResultsActivityLog(mobjQuery.BuySellInd);
                }
                else if (mobjQuery.BuySellInd == "SELL")
                {
                    mobjQuery.ShowResultsActivityLog(mobjQuery.BuySellInd);
                }
                else
                {
                    mobjQuery.ShowResultsActivityLog("BUY");
                    mobjQuery.ShowResultsActivityLog("SELL");
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ERROR_LOG_FILE, "bwActivityLog_DoWork", "bwActivityLog_DoWork", ex, "", clsConstantsEnums.EnumCriticality.NORMAL, clsConstantsEnums.EnumRespOutputColor.RED, "", clsConstantsEnums.EnumRequestType.OUTGOING);
            }
        }

        /// <summary>
        /// Runs on the UI thread after the worker ends. With no rows, the no-data message goes to
        /// the open query window if there is one; otherwise it goes to this form's label and the
        /// controls are re-enabled. With rows, the activity log held by the MDI parent is shown,
        /// bound, captioned and selected. Then the query window is closed and this form's controls
        /// are re-enabled.
        /// </summary>
        private void bwActivityLog_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            try
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ERROR_LOG_FILE, "bwActivityLog_RunWorkerCompleted", "in bwActivityLog_RunWorkerCompleted   " + System.DateTime.Now.ToString());
                if (mobjQuery.DtBuyActivityLog.Rows.Count == 0 && mobjQuery.DtSellActivityLog.Rows.Count == 0)
                {
                    bool retVal = false;
                    if (clsMain.gobjFrmMdi._objfrmClientQuery != null)
                    {
                        clsMain.gobjFrmMdi._objfrmClientQuery.ShowPartQryResult(retVal, clsBALCommon.gobjclsFunction.GetResourceString("NODATAFOUND_ERRMSG"));

                    }
                    else
                    {
                        lblErrMsg.Text = clsBALCommon.gobjclsFunction.GetResourceString("NODATAFOUND_ERRMSG");
                        if (btnRefresh.Enabled != true)
                        {
                            fpBuyActivity.Enabled = true;
                            fpSellActivity.Enabled = true;
                            DisableEnableButtons(true);
                            DisplayFormCaption();
                        }
                    }
                    return;
                }
                
                // These calls act on the instance held by the MDI parent, which the code does not
                // check to be this same form.
                clsMain.gobjFrmMdi.gobjfrmActivityLog.Owner = clsMain.gobjFrmMdi;
                clsMain.gobjFrmMdi.gobjfrmActivityLog.ShowInTaskbar = false;
                clsMain.gobjFrmMdi.gobjfrmActivityLog.Show();
                clsMain.gobjFrmMdi.gobjfrmActivityLog.BindDatatableToDatasource();
                clsMain.gobjFrmMdi.gobjfrmActivityLog.ShowActivityLog();
                clsMain.gobjFrmMdi.gobjfrmActivityLog.SelectSpreadRow();
                if (clsMain.gobjFrmMdi._objfrmClientQuery != null) { clsMain.gobjFrmMdi._objfrmClientQuery.Close(); }
                if (btnRefresh.Enabled != true)
                {
                    fpBuyActivity.Enabled = true;
                    fpSellActivity.Enabled = true;
                    DisableEnableButtons(true);
                    DisplayFormCaption();
                }
                this.Focus();
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ERROR_LOG_FILE, "bwActivityLog_RunWorkerCompleted", "bwActivityLog_RunWorkerCompleted", ex, "", clsConstantsEnums.EnumCriticality.NORMAL, clsConstantsEnums.EnumRespOutputColor.RED, "", clsConstantsEnums.EnumRequestType.OUTGOING);
            }
        }

        /// <summary>
        /// Turns the query, refresh and close buttons, the search group and both grids on or off
        /// together. The export button is handled by its own click handler.
        /// </summary>
        private void DisableEnableButtons(bool enableDisable)
        {
            btnQuery.Enabled = enableDisable;
            btnRefresh.Enabled = enableDisable;
            btnClose.Enabled = enableDisable;
            grpSearch.Enabled = enableDisable;
            fpBuyActivity.Enabled = enableDisable;
            fpSellActivity.Enabled = enableDisable;
        }

        /// <summary>
        /// Synchronous version of the worker: it loads the same sides on the calling thread and
        /// then runs the completion step directly.
        /// </summary>
        private void ManualDoWork(ref clsClientQueries mobjquery)
        {
            try
            {
                mobjQuery = mobjquery;
                mobjQuery.GetPartQueries();
                if (mobjQuery.BuySellInd == "BUY")
                {
                    mobjQuery.ShowResultsActivityLog(mobjQuery.BuySellInd);
                }
                else if (mobjQuery.BuySellInd == "SELL")
                {
                    mobjQuery.ShowResultsActivityLog(mobjQuery.BuySellInd);
                }
                else
                {
                    mobjQuery.ShowResultsActivityLog("BUY");
                    mobjQuery.ShowResultsActivityLog("SELL");
                }
                ManualRunWorkerCompleted();
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ERROR_LOG_FILE, "frmActivityLog", "ManualDoWork", ex, "", clsConstantsEnums.EnumCriticality.NORMAL, clsConstantsEnums.EnumRespOutputColor.RED, "", clsConstantsEnums.EnumRequestType.OUTGOING);
            }
        }

        /// <summary>
        /// Same completion steps as bwActivityLog_RunWorkerCompleted, called by ManualDoWork on the
        /// same thread.
        /// </summary>
        private void ManualRunWorkerCompleted()
        {
            try
            {
                if (mobjQuery.DtBuyActivityLog.Rows.Count == 0 && mobjQuery.DtSellActivityLog.Rows.Count == 0)
                {
                    bool retVal = false;
                    if (clsMain.gobjFrmMdi._objfrmClientQuery != null)
                    {
                        clsMain.gobjFrmMdi._objfrmClientQuery.ShowPartQryResult(retVal, clsBALCommon.gobjclsFunction.GetResourceString("NODATAFOUND_ERRMSG"));
                       
                    }
                    else
                    {
                        lblErrMsg.Text = clsBALCommon.gobjclsFunction.GetResourceString("NODATAFOUND_ERRMSG");
                        if (btnRefresh.Enabled != true)
                        {
                            fpBuyActivity.Enabled = true;
                            fpSellActivity.Enabled = true;
                            DisableEnableButtons(true);
                            DisplayFormCaption();
                        }
                    }
                    return;
                }

                clsMain.gobjFrmMdi.gobjfrmActivityLog.Owner = clsMain.gobjFrmMdi;
                clsMain.gobjFrmMdi.gobjfrmActivityLog.ShowInTaskbar = false;
                clsMain.gobjFrmMdi.gobjfrmActivityLog.Show();
                clsMain.gobjFrmMdi.gobjfrmActivityLog.BindDatatableToDatasource();
                clsMain.gobjFrmMdi.gobjfrmActivityLog.ShowActivityLog();
                clsMain.gobjFrmMdi.gobjfrmActivityLog.SelectSpreadRow();
                if (clsMain.gobjFrmMdi._objfrmClientQuery != null) { clsMain.gobjFrmMdi._objfrmClientQuery.Close(); }
                if (btnRefresh.Enabled != true)
                {
                    fpBuyActivity.Enabled = true;
                    fpSellActivity.Enabled = true;
                    DisableEnableButtons(true);
                    DisplayFormCaption();
                }
                this.Focus();
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ERROR_LOG_FILE, "frmActivityLog", "ManualRunWorkerCompleted", ex, "", clsConstantsEnums.EnumCriticality.NORMAL, clsConstantsEnums.EnumRespOutputColor.RED, "", clsConstantsEnums.EnumRequestType.OUTGOING);
            }
        }

        /// <summary>
        /// Marks the buy grid as the source row for F1 and F2 when it gains focus.
        /// </summary>
        private void fpBuyActivity_Enter(object sender, EventArgs e)
        {
            buySpreadSelected = true;
            sellSpreadSelected = false;
        }

        /// <summary>
        /// Marks the sell grid as the source row for F1 and F2 when it gains focus.
        /// </summary>
        private void fpSellActivity_Enter(object sender, EventArgs e)
        {
            buySpreadSelected = false;
            sellSpreadSelected = true;
        }
       
        #endregion

        /// <summary>
        /// Runs every 2000 ms. When an update has set the flag, it refreshes once, gives focus back
        /// through the MDI parent and clears the flag.
        /// </summary>
        private void tmrAutoRefresh_Tick(object sender, EventArgs e)
        {
            try
            {
                if (isAutoRefreshOn)
                {
                    btnRefresh.PerformClick();
                    clsMain.gobjFrmMdi.SetAutoRefreshFocus();
                    isAutoRefreshOn = false;
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ERROR_LOG_FILE, "frmActivityLog", "tmrAutoRefresh_Tick", ex, "", clsConstantsEnums.EnumCriticality.NORMAL, clsConstantsEnums.EnumRespOutputColor.RED, "", clsConstantsEnums.EnumRequestType.OUTGOING);
            }
        }
        /// <summary>
        /// Starts the timer when the user's auto-refresh setting is 1 and stops it otherwise. This
        /// can change the timer that frmActivityLog_Load started.
        /// </summary>
        public void EnableDisableTimer()
        {
            try
            {
                if (clsBALCommon.gobjclsVariable.UserAutoRefOrdersTrd == 1)
                {
                    tmrAutoRefresh.Enabled = true;
                    tmrAutoRefresh.Start();
                }
                else
                {
                    tmrAutoRefresh.Enabled = false;
                    tmrAutoRefresh.Stop();
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ERROR_LOG_FILE, "frmActivityLog", "EnableDisableTimer", ex, "", clsConstantsEnums.EnumCriticality.NORMAL, clsConstantsEnums.EnumRespOutputColor.RED, "", clsConstantsEnums.EnumRequestType.OUTGOING);
            }
        }
        /// <summary>
        /// Handler for DbUpdate.UpdatedSelOrders. It marshals to the UI thread and, when the
        /// auto-refresh setting is 1, checks the update against the held query. The refresh itself
        /// waits for the timer tick.
        /// </summary>
        public void UpdateSelForm(clsConstantsEnums.AutoRefreshParameters autoRefresh)
        {

            if (InvokeRequired)
            {
                this.Invoke(new UpdateSelOrders(UpdateSelForm), new object[] { autoRefresh });
            }
            else
            {
                if (clsBALCommon.gobjclsVariable.UserAutoRefOrdersTrd == 1)
                {

                    if (mobjQuery != null)
                    {
                        string securityId = string.Empty;
                        // For equity updates the security is compared with the query's symbol; for
                        // other segments it is compared with the query's security id.
                        if (autoRefresh.Segment == "E")
                        {
                            securityId = mobjQuery.Symbol;
                        }
                        else
                        {
                            securityId = mobjQuery.SecurityID;
                        }
                        // Each criterion matches when the value is equal or the query leaves it
                        // open: an empty security or client, or "ALL" for exchange or segment. For
                        // example, a query for exchange "ALL" and an empty client flags any update
                        // for its security and segment.
                        if ((autoRefresh.SecurityId == securityId || string.IsNullOrEmpty(securityId)) && (autoRefresh.Client == mobjQuery.ClientID || string.IsNullOrEmpty(mobjQuery.ClientID)) && (autoRefresh.Exch == mobjQuery.Exchange || mobjQuery.Exchange == "ALL") && (autoRefresh.Segment == mobjQuery.Segment||  mobjQuery.Segment == "ALL"))
                        {
                            isAutoRefreshOn = true;
                        }

                    }
                    else
                    {
                        clsConstantsEnums.AutoRefreshParameters upAuto = clsBALCommon.gobjclsVariable.autoRef;
                        if (autoRefresh.SecurityId == upAuto.SecurityId || string.IsNullOrEmpty(upAuto.SecurityId))
                        {
                            if (autoRefresh.Client == upAuto.Client || string.IsNullOrEmpty(upAuto.Client))
                            {
                                if (autoRefresh.Exch == upAuto.Exch||upAuto.Exch == "ALL")
                                {
                                    if (autoRefresh.Segment.Equals(clsConstantsEnums.Instruments.EQUITY.ToString().Substring(0, 1)))
                                    {
                                        if ("EQU".Equals(upAuto.Segment))
                                        {
                                            isAutoRefreshOn = true;
                                        }
                                    }
                                    else if (autoRefresh.Segment.Equals(clsConstantsEnums.Instruments.DERIVATIVES.ToString().Substring(0, 1)))
                                    {
                                        if ("FUTIDX".Equals(upAuto.Segment) || "FUTIVX".Equals(upAuto.Segment) || "FUTSTK".Equals(upAuto.Segment) || "OPTIDX".Equals(upAuto.Segment) || "OPTSTK".Equals(upAuto.Segment))
                                        {
                                            isAutoRefreshOn = true;
                                        }
                                    }
                                }
                            }
                        }
                        isAutoRefreshOn = true;
                    }
                   
                }
            }
        }

        /// <summary>
        /// Asks for a file name and exports copies of the non-empty sheets, named "Buy" and "Sell",
        /// as one workbook. The default name is "ActivityLog_" followed by the month abbreviation
        /// and day. ".xls" is appended to whatever name the user chooses.
        /// </summary>
        private void btnExport_Click(object sender, EventArgs e)
        {
            try
            {
                // The button stays disabled until the dialog is cancelled or the export task
                // finishes.
                btnExport.Enabled = false;
                string lstrFileName = "";
                SaveFileDialog saveFileDlgLocal = new SaveFileDialog();
                saveFileDlgLocal.FileName = "ActivityLog_" + System.DateTime.Now.ToString("MMMdd");
                DialogResult dr = saveFileDlgLocal.ShowDialog();
                if (dr == DialogResult.OK)
                {
                    lstrFileName = saveFileDlgLocal.FileName;
                }
                else
                {
                    btnExport.Enabled = true;
                    return;
                }
                SheetView SheetViewTemp;
                // Copies of the sheets are exported rather than the grids shown on screen. A side
                // with no rows is left out of the export.
                SheetViewTemp = fpBuyActivity_Sheet1.Clone();
                SheetView SheetViewTemp1;
                SheetViewTemp1 = fpSellActivity_Sheet1.Clone();
                SheetViewTemp.SheetName = "Buy";
                SheetViewTemp1.SheetName = "Sell";
                FarPoint.Win.Spread.FpSpread DummySpread = new FarPoint.Win.Spread.FpSpread();
                if (fpBuyActivity_Sheet1.Rows.Count != 0)
                {
                    DummySpread.Sheets.Add(SheetViewTemp);
                }
                if (fpSellActivity_Sheet1.Rows.Count != 0)
                {
                    DummySpread.Sheets.Add(SheetViewTemp1);
                }
                // Export runs in the background so that large sheets do not block the UI.
                Task.Run(() => 
                {
                    // The continuation is scheduled on the UI context captured here, so
                    // re-enabling the button happens on the UI thread whether the export task
                    // succeeds or fails.
                    clsFunctions.ExportData(DummySpread, lstrFileName + ".xls");
                }).ContinueWith(t => { btnExport.Enabled = true; }, TaskScheduler.FromCurrentSynchronizationContext());

            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ERROR_LOG_FILE, "frmActivityLog", "btnExport_Click", ex, "", clsConstantsEnums.EnumCriticality.NORMAL, clsConstantsEnums.EnumRespOutputColor.RED, "", clsConstantsEnums.EnumRequestType.OUTGOING);
            }        }

    }
}
