/*
 * Shows one parent order instruction and its algo child orders in a spreadsheet grid, and lets the
 * user cancel, modify or hide those child rows. PopulateStrategies rebuilds the grid from the main
 * blotter's snapshot and from ALGO_OIB queries. Row 0 holds the part of the parent not handed to
 * algos. Each later row holds one child, or a merged pair of child legs, and row2rowMap and
 * childOI2rowMap record which rows exist and which child numbers they carry. Cancel, modify and
 * hide combine those maps with the sheet's selection and read row values back from the cells
 * through GetAlgoSnapshot. Hidden rows, auto-filter strings and the selected row survive a rebuild
 * through fields that SetPreviousSettings reapplies; while oiRefID is 0 a rebuild only clears the
 * grid.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using RaldeVia.MiraVex;

namespace EvtaNo.BNCSUI
{
    /// <summary>
    /// WinForms blotter window bound to a single parent order (oiRefID). It is refreshed by
    /// PopulateStrategies from load, the Refresh button or the optional timer, and it is closed
    /// through UnloadForm or the window's own close.
    /// </summary>
    public class frmAlgoOrderBlotter : Form
    {
        #region Constants

        /// <summary>
        /// Column keys passed to Columns[...] to locate every cell this form reads or writes. The
        /// filter code addresses Status and AlgoStatus by position 0 and 1, so those two columns
        /// are expected to sit first on the sheet.
        /// </summary>
        private const string Status = "AOIB_STATUS";
        private const string AlgoStatus = "AOIB_ALGO_STATUS";
        private const string ChildOINumber1 = "AOIB_CHILD_OIB_NO_1";
        private const string ChildOINumber2 = "AOIB_CHILD_OIB_NO_2";
        private const string SecurityName = "AOIB_SYMBOL";
        private const string Instrument = "AOIB_INSTRUMENT";
        private const string ExpiryDate = "AOIB_EXPDATE";
        private const string OptionType = "AOIB_OPTION_TYPE";
        private const string StrikePrice = "AOIB_STRIKE_PRICE";
        private const string Side = "AOIB_SIDE";
        private const string ClientID = "AOIB_CLIENT_ID";
        private const string OrderQuantity = "AOIB_QUANTITY";
        private const string PreviousQuantity = "AOIB_PREV_EXEC_QTY";
        private const string OrderType = "AOIB_ORDER_TYPE";
        private const string LimitPrice = "AOIB_PRICE";
        private const string Source = "AOIB_SOURCE";
        private const string SourceText = "AOIB_SOURCE_TEXT";
        private const string DealerId = "AOIB_DEALER_ID";
        private const string ClientName = "AOIB_CLIENT_NAME";
        private const string ProductId = "AOIB_PRODUCT";
        private const string NSEOutQty = "AOIB_NSE_OUT_QTY";
        private const string BSEOutQty = "AOIB_BSE_OUT_QTY";
        private const string ExecutedQty = "AOIB_TOT_EXEC_QTY";
        private const string ExecutedQtyPer = "AOIB_EXECUTED_QTY_PER";
        private const string ExecutedLot = "AOIB_EXECUTED_LOT";
        private const string OriginalLot = "AOIB_ORIGINAL_LOT";
        private const string OutStandingQty = "AOIB_OUTSTANDING_QTY";
        private const string OutStandingLot = "AOIB_OUTSTANDING_LOT";
        private const string TotalOutAtExchange = "AOIB_TOTAL_OUT_AT_EXCH";
        private const string AveragePrice = "AOIB_AVG_PRICE";
        private const string D2 = "AOIB_D2";
        private const string ExchangeId = "AOIB_EXCHANGE_ID";
        private const string MKTType = "AOIB_MKT_TYPE";
        private const string TokenId = "AOIB_TOKEN_ID";
        private const string StrategyID = "AOIB_STRATEGY_ID";
        /// <summary>
        /// The only public key, so other code can locate the multi-leg order number column on this
        /// sheet.
        /// </summary>
        public const string MLOrderNo = "AOIB_ML_ORDER_NO";

        #endregion

        #region Variable Declaration

        /// <summary>
        /// Parent order snapshot taken by the last PopulateStrategies. The modify forms receive it
        /// as-is, so it reflects the grid's last rebuild, not the current moment.
        /// </summary>
        BlotterSnapShot msBlotterSnapshot;
        /// <summary>
        /// Maps a grid row index to itself. Keys are row 0 plus each row that opened a new child or
        /// pair, and the selection loops enumerate these keys to find candidate rows. Second legs
        /// reuse their first leg's row and add no key.
        /// </summary>
        private Dictionary<int, int> row2rowMap = new Dictionary<int, int>();
        /// <summary>
        /// Status text to cell back colour, loaded from the "OrderBlotter" style settings; a status
        /// with no entry keeps the default colour.
        /// </summary>
        private Dictionary<string, System.Drawing.Color> _statusCellColorDictionary = new Dictionary<string, System.Drawing.Color>();
        /// <summary>
        /// Child order number to grid row. Both legs of a merged pair point at the same row, so
        /// SetAlgoOIStatusToTransit can mark the row from either leg's number.
        /// </summary>
        private Dictionary<double, int> childOI2rowMap = new Dictionary<double, int>();
        
        /// <summary>
        /// Saved window geometry, filled by LoadGridPositionSettings in the constructor and applied
        /// at load by SetUserFormPosition.
        /// </summary>
        private int _userTop;
        private int _userLeft;
        private int _userWidht;
        private int _userHeight;
        /// <summary>
        /// Active row captured at the start of each rebuild and restored afterwards by
        /// SetPreviousSettings; it is reset to 0 when a different parent order is shown.
        /// </summary>
        private int previousSelectedRow = 0;
        /// <summary>
        /// Last auto-filter strings for the Status (0) and AlgoStatus (1) columns. An empty string
        /// means no filter is reapplied, and "(All)" is stored as empty.
        /// </summary>
        private string previousStatusFilter = string.Empty;
        private string previousAlgoFilter = string.Empty;
        /// <summary>
        /// Gates whether auto-filter changes are recorded into the two filter strings. The Refresh
        /// button sets it false; SetPreviousSettings and a row-header click in column 0 or 1 set it
        /// true.
        /// </summary>
        private bool filterEnabled = false;
        /// <summary>
        /// Row positions the user hid through the context menu. They are hidden again after each
        /// rebuild, so they refer to whatever record lands on those positions next time.
        /// </summary>
        private List<int> bulkHiddenAlgos = new List<int>(); 

        /// <summary>
        /// True only while F1/F2 is running LoadOrderEntry from this window; it is reset to false
        /// as soon as that call returns.
        /// </summary>
        private bool _algoOrderBlotterCalled = false;
        /// <summary>
        /// Parent order the saved hide/filter/selection state belongs to. SetPreviousSettings
        /// compares it with oiRefID to decide whether to reapply that state or discard it.
        /// </summary>
        private double _previousOIRefID = 0;
        /// <summary>
        /// Parent order instruction shown in the grid; it is also the AO_OIB_NUM filter in every
        /// ALGO_OIB query and the OINumber in every snapshot.
        /// </summary>
        private double _oiRefID = 0;
        
        /// <summary>
        /// Upper-cased side of the parent order ("BUY" or otherwise). It colours the Side cells and
        /// decides which of F1/F2 opens order entry.
        /// </summary>
        private string oiSide = string.Empty;

        public bool _AlgoOrderBlotterCalled
        {
            get { return _algoOrderBlotterCalled; }
            set { _algoOrderBlotterCalled = value; }
        }

        public double previousOIRefID
        {
            get { return _previousOIRefID; }
            set { _previousOIRefID = value; }
        }

        public double oiRefID
        {
            get { return _oiRefID; }
            set { _oiRefID = value; }
        }

        /// <summary>
        /// Pixel layout used by the Resize handler to stack the error label and button box at the
        /// bottom of the window, with the grid taking the rest.
        /// </summary>
        const int frmGap = 30;
        const int controlsGap = 1;
        const int errMsgHeight = 20;
        const int controlBoxHeight = 40;

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.GroupBox gbButtons;
        private System.Windows.Forms.Button btnRefresh;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnModify;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.Label lblTotalTradedQty;
        private System.Windows.Forms.Label lblErrMsg;
        /// <summary>
        /// Grid control and its sheet, internal so other forms in the assembly can reach them.
        /// </summary>
        internal FarPoint.Win.Spread.FpSpread fpsAlgoBlotter;
        internal FarPoint.Win.Spread.SheetView fpsAlgoBlotter_Sheet;
        private System.Windows.Forms.Label lblTotalTradedQtyValue;
        private System.Windows.Forms.ContextMenuStrip mnuAlgoBlotterHeader;
        private System.Windows.Forms.ToolStripMenuItem mnuCustomizeAlgoBlotter;
        /// <summary>
        /// Auto-refresh timer, enabled only when the algo preference turns it on; each tick runs a
        /// full PopulateStrategies.
        /// </summary>
        private System.Windows.Forms.Timer tmr_Refresh;
        private System.Windows.Forms.ContextMenuStrip mnuAlgoBlotter;
        private System.Windows.Forms.ToolStripMenuItem mnuHideRow;
        private System.Windows.Forms.ToolStripMenuItem mnuModifyAlgo;
        private System.Windows.Forms.ToolStripMenuItem mnuCancelAlgo;

        #endregion

        /// <summary>
        /// Adds WS_EX_COMPOSITED so Windows paints the form and all child controls double-buffered,
        /// which cuts flicker while the grid is rebuilt on every refresh. The UnmanagedCode
        /// permission demand runs before the style is returned.
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                new System.Security.Permissions.SecurityPermission(System.Security.Permissions.SecurityPermissionFlag.UnmanagedCode).Demand();
                CreateParams cp = base.CreateParams;
                cp.ExStyle = cp.ExStyle | 0x02000000; // WS_EX_COMPOSITED
                return cp;
            }
        }

        #region Constructor

        /// <summary>
        /// InitializeResources runs after InitializeComponent because it sets text on the controls
        /// created there, and it loads the saved geometry that the Load handler later applies.
        /// </summary>
        public frmAlgoOrderBlotter()
        {
            InitializeComponent();
            InitializeResources();
        }

        /// <summary>
        /// Runs in this order: default bottom-left placement, then the user's saved geometry
        /// overriding it, then grid styling and column settings, then the first data fill. Columns
        /// must be configured before PopulateStrategies looks them up by key.
        /// </summary>
        private void frmAlgoOrderBlotter_Load(object sender, EventArgs e)
        {
            try
            {
                SetFormPosition();
                SetUserFormPosition();
                InitializeSpread();
                PopulateStrategies();
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.UI, "frmAlgoOrderBlotter", "frmAlgoOrderBlotter_Load", ex, "", clsConstantsEnums.EnumCriticality.High, clsConstantsEnums.EnumRespOutputColor.Red, "", clsConstantsEnums.EnumRequestType.Custom);
            }
        }

        /// <summary>
        /// Applies the shared form style and menu theme, localises captions, loads saved geometry
        /// and, when the preference flag equals 1, starts the refresh timer. The timer interval is
        /// the preference value in seconds times 1000, so a value of 5 gives 5000 ms.
        /// </summary>
        private void InitializeResources()
        {
            try
            {
                Form oForm = this;
                clsUICommon.GetFormSettings(ref oForm, clsConstantsEnums.EnumFormWindowType.MinMax);
                SetMenuSettings();
                
                this.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmAlgoOrderBlotter");
                lblTotalTradedQty.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmAlgoOrderBlotter_lblTotalTradedQty");
                btnCancel.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmAlgoOrderBlotter_btnCancel");
                btnModify.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmAlgoOrderBlotter_btnModify");
                btnRefresh.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmAlgoOrderBlotter_btnRefresh");
                btnClose.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmAlgoOrderBlotter_btnClose");

                SettingsManager.LoadGridPositionSettings(ref _userTop, ref _userLeft, ref _userWidht, ref _userHeight, "AlgoOrderBlotter");

                if (clsBALCommon.gobjclsVariable.pro_algopre_gen_chkalgoautorefresh == 1)
                {
                    tmr_Refresh.Enabled = true;
                    tmr_Refresh.Interval = clsBALCommon.gobjclsFunction.ConvertToInt(clsBALCommon.gobjclsVariable.pro_algopre_gen_algoautorefreshvalue.ToString()) * 1000;
                }

            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.UI, "frmAlgoOrderBlotter", "InitializeResources", ex, "", clsConstantsEnums.EnumCriticality.High, clsConstantsEnums.EnumRespOutputColor.Red, "", clsConstantsEnums.EnumRequestType.Custom);
            }
        }

        /// <summary>
        /// Column layout comes from the "AlgoOrderBlotter" settings, while status colours come from
        /// the "OrderBlotter" style set. Disabling column moves keeps Status and AlgoStatus at
        /// positions 0 and 1, where the filter code expects them. Row-level multi-range selection
        /// lets cancel and hide act on several rows at once.
        /// </summary>
        private void InitializeSpread()
        {
            try
            {
                SettingsManager.LoadCellStyleSettings(ref _statusCellColorDictionary, "OrderBlotter");
                SettingsManager.LoadFarPointColumnSettting(fpsAlgoBlotter_Sheet, "AlgoOrderBlotter");

                fpsAlgoBlotter_Sheet.VerticalGridLine = new FarPoint.Win.Spread.GridLine(FarPoint.Win.Spread.GridLineType.None);
                fpsAlgoBlotter_Sheet.HorizontalGridLine = new FarPoint.Win.Spread.GridLine(FarPoint.Win.Spread.GridLineType.None);
                fpsAlgoBlotter.AllowColumnMove = false;

                fpsAlgoBlotter_Sheet.Columns[Status].AllowAutoFilter = true;
                fpsAlgoBlotter_Sheet.Columns[AlgoStatus].AllowAutoFilter = true;

                fpsAlgoBlotter_Sheet.SelectionUnit = FarPoint.Win.Spread.Model.SelectionUnit.Row;
                fpsAlgoBlotter_Sheet.SelectionPolicy = FarPoint.Win.Spread.Model.SelectionPolicy.MultiRange;
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.UI, "frmAlgoOrderBlotter", "InitializeSpread", ex, "", clsConstantsEnums.EnumCriticality.High, clsConstantsEnums.EnumRespOutputColor.Red, "", clsConstantsEnums.EnumRequestType.Custom);
            }
        }

        #endregion

        #region Functions & Methods

        /// <summary>
        /// Clamps a derived quantity to zero or more: -5 gives 0 and 12 gives 12. NaN fails the
        /// &gt; 0 test and also gives 0, so a 0/0 percentage in the grid shows 0, while a positive
        /// value divided by zero stays infinite.
        /// </summary>
        private double GetQty(double tempQty)
        {
            double   finalQty = 0; 
            try
            {
                if (tempQty > 0)
                    finalQty = tempQty;
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.UI, "frmAlgoOrderBlotter", "GetQty", ex, "", clsConstantsEnums.EnumCriticality.High, clsConstantsEnums.EnumRespOutputColor.Red, "", clsConstantsEnums.EnumRequestType.Custom);
            }
            return finalQty;
        }

        /// <summary>
        /// Turns one ALGO_OIB status letter plus its quantities into the text shown in the Status
        /// column. For "C" with total 100: traded 0 and out 0 gives SentToAlgo; traded 40 and out
        /// 60 gives SentFulToExch; traded 40 and out 20 gives PendSubmsn@Exch.
        /// </summary>
        private string GetAlgoStatus(string Status,string TransCode,string TotalQty,string TradedQty,string OutQty,string OIStatus )
        {
            string OIStatusDerived = string.Empty;
            try
            {
                int transCode = clsBALCommon.gobjclsFunction.ConvertToInt(TransCode);
                double totalQty = clsBALCommon.gobjclsFunction.ConvertToDouble(TotalQty);
                double tradedQty = clsBALCommon.gobjclsFunction.ConvertToDouble(TradedQty);
                double outQty = clsBALCommon.gobjclsFunction.ConvertToDouble(OutQty);

                // X and E both display as Transit; R becomes Rejected. The checks are independent
                // ifs on one letter, so at most one of them matches.
                if (Status == "X" || Status=="E")
                {
                    OIStatusDerived = "Transit";
                }
                if (Status == "C")
                {
                    if (tradedQty == 0 && outQty == 0)
                    {
                        OIStatusDerived = "SentToAlgo";
                    }
                    else if (totalQty == outQty + tradedQty)
                    {
                        OIStatusDerived = "SentFulToExch";
                    }
                    else
                    {
                        OIStatusDerived = "PendSubmsn@Exch";
                    }
                }
                if (Status == "R")
                {
                    OIStatusDerived = "Rejected";
                }
                // For "D": traded equal to total gives Reported. Otherwise transcode -8089 gives
                // Expired and -8085 gives Cancelled, and any other transcode leaves the empty
                // string. For example, total 100, traded 60 and transcode -8085 gives Cancelled.
                if (Status == "D")
                {
                    if (totalQty == tradedQty)
                    {
                        OIStatusDerived = "Reported";
                    }
                    if (totalQty != tradedQty)
                    {
                        if (transCode == -8089)
                        {
                            OIStatusDerived = "Expired";
                        }
                        else if (transCode == -8085)
                        {
                            OIStatusDerived = "Cancelled";
                        }
                    }
                }
                // When the parent's own status text is DoneForDay, every finished child state
                // (Cancelled, Reported, Expired) is shown as DoneForDay instead. Active states are
                // left as they are.
                if (OIStatus == "DoneForDay")
                {
                    if (OIStatusDerived == "Cancelled" || OIStatusDerived == "Reported" || OIStatusDerived == "Expired")
                    {
                        OIStatusDerived = "DoneForDay";
                    }
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.UI, "frmAlgoOrderBlotter", "GetAlgoStatus", ex, "", clsConstantsEnums.EnumCriticality.High, clsConstantsEnums.EnumRespOutputColor.Red, "", clsConstantsEnums.EnumRequestType.Custom);
            }
            return OIStatusDerived;
        }

        /// <summary>
        /// Cancels every selected visible algo row. It returns at once while btnCancel is disabled,
        /// which also blocks the Shift+X and context-menu paths for view-only users, since those
        /// call this method directly.
        /// </summary>
        private void AlgoCancelClicked()
        {
            AlgoBlotterSnapShot AlgoInfo = new AlgoBlotterSnapShot();
            try
            {
                int ActiveRow = 0;
                List<int> rows2AlgoCancel = new List<int>();
                if (!btnCancel.Enabled)
                {
                    return;
                }

                #region Code to Get Rows Selected

                lblErrMsg.Text = "";
                // The cell expression resolves back to the mapped row index, so the loop keeps
                // mapped rows that are both selected and visible. Rows hidden by filter, the menu
                // or the Cancelled rule are skipped even if selected.
                foreach (int rowKey in row2rowMap.Keys)
                {
                    ActiveRow = fpsAlgoBlotter_Sheet.Cells[fpsAlgoBlotter_Sheet.Rows[row2rowMap[rowKey]].Index, fpsAlgoBlotter_Sheet.Columns[ChildOINumber1].Index].Row.Index;
                    if (fpsAlgoBlotter_Sheet.IsSelected(ActiveRow, -1) && fpsAlgoBlotter_Sheet.Rows[ActiveRow].Visible)
                    {
                        rows2AlgoCancel.Add(row2rowMap[rowKey]);
                    }
                }
                if (rows2AlgoCancel.Count == 0)
                {
                    lblErrMsg.Text = "No Rows selected";
                    return;
                }

                #endregion

                // Rows are handled one by one. A failed check or a declined confirmation returns
                // at once, so rows earlier in the list have already had their cancel sent while
                // later rows are not touched.
                for (int i = 0; i < rows2AlgoCancel.Count; i++)
                {
                    // Row 0 (the manual remainder) comes back from GetAlgoSnapshot(int) without
                    // its row fields filled, because that overload only reads rows above 0.
                    AlgoInfo = GetAlgoSnapshot(rows2AlgoCancel[i]);
                    if (AlgoInfo.Status == "Transit" || AlgoInfo.Status == "Cancelled" || AlgoInfo.Status == "Rejected" || AlgoInfo.Status == "Reported" || AlgoInfo.Status == "Expired")
                    {
                        lblErrMsg.Text = "Cannot work on Algo in " + AlgoInfo.Status + " State";
                        return;
                    }
                    if (AlgoInfo.StrategyID == 0)
                    {
                        lblErrMsg.Text = "Cannot work on Manual Orders";
                        return;
                    }
                    // The confirmation is asked once per row; a return value of 2 from the helper
                    // ends the whole loop.
                    if (clsBALCommon.gobjclsFunction.MessageBoxShowReturn("Do you want to Cancel the Algo ?", MessageBoxIcon.Question) == 2)
                    {
                        return;
                    }
                    // A non-zero second child number marks a merged pair. The first child is
                    // cancelled on NSE and the second on BSE; a single child goes to the exchange
                    // shown in its row.
                    if (AlgoInfo.ChildOINumber2 != 0)
                    {
                        clsMain.gobjFrmMdi.SendAlgoCancelReq("NSE", AlgoInfo.Segment, AlgoInfo.StrategyID, AlgoInfo.OINumber, AlgoInfo.MLOrderNumber, AlgoInfo.ChildOINumber1, AlgoInfo.HandleInst);
                        clsMain.gobjFrmMdi.SendAlgoCancelReq("BSE", AlgoInfo.Segment, AlgoInfo.StrategyID, AlgoInfo.OINumber, AlgoInfo.MLOrderNumber, AlgoInfo.ChildOINumber2, AlgoInfo.HandleInst);
                    }
                    else
                    {
                        clsMain.gobjFrmMdi.SendAlgoCancelReq(AlgoInfo.Exchange, AlgoInfo.Segment, AlgoInfo.StrategyID, AlgoInfo.OINumber, AlgoInfo.MLOrderNumber, AlgoInfo.ChildOINumber1, AlgoInfo.HandleInst);
                    }
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.UI, "frmAlgoOrderBlotter", "AlgoCancelClicked", ex, "", clsConstantsEnums.EnumCriticality.High, clsConstantsEnums.EnumRespOutputColor.Red, "", clsConstantsEnums.EnumRequestType.Custom);
            }
        }

        /// <summary>
        /// Opens the editing form for exactly one selected algo row, or the view-only variant when
        /// the button was relabelled View. Selection is counted from the mapped rows, but the
        /// snapshot is read from the sheet's active row.
        /// </summary>
        private void AlgoModifyClicked()
        {
            DataTable dtAlgoOIB;
            string query = string.Empty;
            AlgoBlotterSnapShot AlgoInfo = new AlgoBlotterSnapShot();

            try
            {
                int ActiveRow = 0;
                List<int> rows2AlgoModify = new List<int>();

                #region Code to Get Rows Selected

                lblErrMsg.Text = "";
                foreach (int rowKey in row2rowMap.Keys)
                {
                    ActiveRow = fpsAlgoBlotter_Sheet.Cells[fpsAlgoBlotter_Sheet.Rows[row2rowMap[rowKey]].Index, fpsAlgoBlotter_Sheet.Columns[ChildOINumber1].Index].Row.Index;
                    if (fpsAlgoBlotter_Sheet.IsSelected(ActiveRow, -1) && fpsAlgoBlotter_Sheet.Rows[ActiveRow].Visible)
                    {
                        rows2AlgoModify.Add(row2rowMap[rowKey]);
                    }
                }
                if (rows2AlgoModify.Count == 0)
                {
                    lblErrMsg.Text = "No Rows selected";
                    return;
                }

                #endregion

                // More than one selected row stops here with a message; nothing is opened.
                if (rows2AlgoModify.Count > 1)
                {
                    lblErrMsg.Text = "Only one Algo can selected to be modified";
                    return;
                }
                if (rows2AlgoModify.Count == 1)
                {
                    // The parameterless overload reads the active row. A right-click makes the
                    // clicked row active, so the menu path acts on that row.
                    AlgoInfo = GetAlgoSnapshot();
                    lblErrMsg.Text = "";
                    if (AlgoInfo.Status == "Transit" || AlgoInfo.Status == "Cancelled" || AlgoInfo.Status == "Rejected" || AlgoInfo.Status == "Reported" || AlgoInfo.Status == "Expired")
                    {
                        lblErrMsg.Text = "Cannot work on Algo in " + AlgoInfo.Status + " State";
                        return;
                    }
                    if (AlgoInfo.StrategyID == 0)
                    {
                        lblErrMsg.Text = "Cannot work on Manual Orders";
                        return;
                    }
                    if (AlgoInfo.StrategyName != "CASHARB" || AlgoInfo.StrategyName != "ROLLOVER")
                    {
                        // Fetches the newest ALGO_OIB record with status C for the child under
                        // this parent, chosen by highest AO_SERIAL_NUM. For a merged pair, a union
                        // adds the same record for the second child, giving up to two rows.
                        query = "select b.* from ALGO_OIB b where b.AO_SERIAL_NUM = (select max(AO_SERIAL_NUM) from ALGO_OIB a where a.AO_CHILD_OIB_NUM = " + AlgoInfo.ChildOINumber1.ToString() + " and a.AO_STATUS = 'C')" +
                            "and b.AO_CHILD_OIB_NUM = " + AlgoInfo.ChildOINumber1.ToString() + " and b.AO_OIB_NUM = " + oiRefID.ToString();
                        if (AlgoInfo.ChildOINumber2 == 0)
                        {
                            query = query + " order by 1";
                        }
                        else
                        {
                            query = query + " union select d.* from ALGO_OIB d where d.AO_SERIAL_NUM = (select max(AO_SERIAL_NUM) from ALGO_OIB c where c.AO_CHILD_OIB_NUM = " + AlgoInfo.ChildOINumber2.ToString() + " and c.AO_STATUS = 'C')" +
                            "and d.AO_CHILD_OIB_NUM = " + AlgoInfo.ChildOINumber2.ToString() + " and d.AO_OIB_NUM = " + oiRefID.ToString();
                        }
                    }
                    else
                    {
                        //Code added to select only that record from ALGO_OIB which are with Child Order
                        query = "select b.* from ALGO_OIB b where b.AO_SERIAL_NUM = (select max(AO_SERIAL_NUM) from ALGO_OIB a where a.AO_OIB_NUM = " + oiRefID.ToString()
                                + " and a.AO_CHILD_OIB_NUM = " + AlgoInfo.ChildOINumber1.ToString() + " and a.AO_STATUS = 'C') and b.AO_CHILD_OIB_NUM = " + AlgoInfo.ChildOINumber1.ToString() + " and b.AO_OIB_NUM = " + oiRefID.ToString() + " order by 1";
                    }

                    // An empty result means no current C record exists for the child, and the user
                    // is told to update the client order book instead of opening a form.
                    dtAlgoOIB = clsBALCommon.gobjclsFunction.ExecuteReader(query);
                    if (dtAlgoOIB != null)
                    {
                        if (dtAlgoOIB.Rows.Count == 0)
                        {
                            lblErrMsg.Text = "Strategy does not exist, Please Update ClientOrderBook ";
                                return; 
                        }
                        // POV, TWAP, VWAP and ICEBERG go to the single-leg creator; CASHARB and
                        // ROLLOVER go to the multi-leg form. Any other strategy name opens
                        // nothing.
                        if (AlgoInfo.StrategyName == "POV" || AlgoInfo.StrategyName == "TWAP" ||
                             AlgoInfo.StrategyName == "VWAP" || AlgoInfo.StrategyName == "ICEBERG")
                        {
                            clsMain.gobjFrmMdi.OpenAlgoCreator();
                            if (clsMain.gobjFrmMdi.gobjfrmAlgoOrderCreater != null &&
                            !clsMain.gobjFrmMdi.gobjfrmAlgoOrderCreater.IsDisposed)
                            {
                                // The creator receives the parent snapshot from the last rebuild
                                // together with the fetched ALGO_OIB rows, and fills its fields
                                // for modification.
                                clsMain.gobjFrmMdi.gobjfrmAlgoOrderCreater.PopulateDataForModification(msBlotterSnapshot, dtAlgoOIB, AlgoInfo.StrategyName);
                            }
                            clsMain.gobjFrmMdi.gobjfrmAlgoOrderCreater.Show();
                        }
                        else if (AlgoInfo.StrategyName == "CASHARB" || AlgoInfo.StrategyName == "ROLLOVER")
                        {
                            clsMain.gobjFrmMdi.OpenMultiLegAlgoCreator();
                            clsMain.gobjFrmMdi.gobjfrmAlgoCashFutureArbitrage.SetFormDisplay(AlgoInfo.StrategyName);
                            if (clsMain.gobjFrmMdi.gobjfrmAlgoCashFutureArbitrage != null &&
                            !clsMain.gobjFrmMdi.gobjfrmAlgoCashFutureArbitrage.IsDisposed)
                            {
                                clsMain.gobjFrmMdi.gobjfrmAlgoCashFutureArbitrage.PopulateDataForModification(msBlotterSnapshot, dtAlgoOIB, AlgoInfo.StrategyName);
                            }
                            // View mode is detected by comparing the button caption with the View
                            // resource string set in PopulateStrategies. Switching the caption is
                            // the only signal passed to the multi-leg form to lock its controls.
                            if (btnModify.Text == clsBALCommon.gobjclsFunction.GetResourceString("frmAlgoOrderBlotter_btnView"))
                            {
                                clsMain.gobjFrmMdi.gobjfrmAlgoCashFutureArbitrage.SetAlgoFormControlsforST();
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.UI, "frmAlgoOrderBlotter", "AlgoModifyClicked", ex, "", clsConstantsEnums.EnumCriticality.High, clsConstantsEnums.EnumRespOutputColor.Red, "", clsConstantsEnums.EnumRequestType.Custom);
            }
        }

        /// <summary>
        /// Builds a snapshot from the sheet's active row. It fills nothing when that row's
        /// ChildOINumber1 text is empty. Row 0 holds 0 there and 0 as strategy, so it passes this
        /// check and is later rejected by the caller's manual-order check.
        /// </summary>
        private AlgoBlotterSnapShot GetAlgoSnapshot()
        {
            AlgoBlotterSnapShot AlgoInfo = new AlgoBlotterSnapShot();
            try
            {
                if (fpsAlgoBlotter_Sheet.Cells[fpsAlgoBlotter_Sheet.ActiveRowIndex, fpsAlgoBlotter_Sheet.Columns[ChildOINumber1].Index].Text.Trim() != string.Empty)
                {
                    AlgoInfo.OINumber = oiRefID;
                    AlgoInfo.ChildOINumber1 = clsBALCommon.gobjclsFunction.ConvertToDouble(fpsAlgoBlotter_Sheet.Cells[fpsAlgoBlotter_Sheet.ActiveRowIndex, fpsAlgoBlotter_Sheet.Columns[ChildOINumber1].Index].Text);
                    AlgoInfo.ChildOINumber2 = clsBALCommon.gobjclsFunction.ConvertToDouble(fpsAlgoBlotter_Sheet.Cells[fpsAlgoBlotter_Sheet.ActiveRowIndex, fpsAlgoBlotter_Sheet.Columns[ChildOINumber2].Index].Text);
                    AlgoInfo.MLOrderNumber = clsBALCommon.gobjclsFunction.ConvertToDouble(fpsAlgoBlotter_Sheet.Cells[fpsAlgoBlotter_Sheet.ActiveRowIndex, fpsAlgoBlotter_Sheet.Columns[MLOrderNo].Index].Text);
                    AlgoInfo.Status = fpsAlgoBlotter_Sheet.Cells[fpsAlgoBlotter_Sheet.ActiveRowIndex, fpsAlgoBlotter_Sheet.Columns[Status].Index].Text.Trim();
                    AlgoInfo.StrategyID = clsBALCommon.gobjclsFunction.ConvertToInt(fpsAlgoBlotter_Sheet.Cells[fpsAlgoBlotter_Sheet.ActiveRowIndex, fpsAlgoBlotter_Sheet.Columns[StrategyID].Index].Text);
                    if (AlgoInfo.StrategyID != 0)
                    {
                        // The dictionary indexer throws for an unknown strategy id. The catch then
                        // returns the snapshot with only the fields set before this point.
                        AlgoInfo.StrategyName = clsVariables.Coll_GetAlgoStrategyName[AlgoInfo.StrategyID];
                    }
                    AlgoInfo.Exchange = fpsAlgoBlotter_Sheet.Cells[fpsAlgoBlotter_Sheet.ActiveRowIndex, fpsAlgoBlotter_Sheet.Columns[ExchangeId].Index].Text.Trim();
                    // Unlike the row-number overload, Segment here is the raw Instrument text, not
                    // a one-letter code.
                    AlgoInfo.Segment = fpsAlgoBlotter_Sheet.Cells[fpsAlgoBlotter_Sheet.ActiveRowIndex, fpsAlgoBlotter_Sheet.Columns[Instrument].Index].Text.Trim();
                    AlgoInfo.HandleInst = clsBALCommon.gobjclsFunction.ConvertToInt(fpsAlgoBlotter_Sheet.Cells[fpsAlgoBlotter_Sheet.ActiveRowIndex, fpsAlgoBlotter_Sheet.Columns[Source].Index].Text);
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.UI, "frmAlgoOrderBlotter", "GetAlgoSnapshot", ex, "", clsConstantsEnums.EnumCriticality.High, clsConstantsEnums.EnumRespOutputColor.Red, "", clsConstantsEnums.EnumRequestType.Custom);
            }
            return AlgoInfo;
        }

        /// <summary>
        /// Builds a snapshot from a given row. RowNumber 0, the manual remainder row, and negative
        /// numbers skip every read.
        /// </summary>
        private AlgoBlotterSnapShot GetAlgoSnapshot(int RowNumber)
        {
            AlgoBlotterSnapShot AlgoInfo = new AlgoBlotterSnapShot();
            try
            {
                if (RowNumber > 0)
                {
                    AlgoInfo.OINumber = oiRefID;
                    AlgoInfo.ChildOINumber1 = clsBALCommon.gobjclsFunction.ConvertToDouble(fpsAlgoBlotter_Sheet.Cells[RowNumber, fpsAlgoBlotter_Sheet.Columns[ChildOINumber1].Index].Text);
                    AlgoInfo.ChildOINumber2 = clsBALCommon.gobjclsFunction.ConvertToDouble(fpsAlgoBlotter_Sheet.Cells[RowNumber, fpsAlgoBlotter_Sheet.Columns[ChildOINumber2].Index].Text);
                    AlgoInfo.MLOrderNumber = clsBALCommon.gobjclsFunction.ConvertToDouble(fpsAlgoBlotter_Sheet.Cells[RowNumber, fpsAlgoBlotter_Sheet.Columns[MLOrderNo].Index].Text);
                    AlgoInfo.Status = fpsAlgoBlotter_Sheet.Cells[RowNumber, fpsAlgoBlotter_Sheet.Columns[Status].Index].Text.Trim();
                    AlgoInfo.StrategyID = clsBALCommon.gobjclsFunction.ConvertToInt(fpsAlgoBlotter_Sheet.Cells[RowNumber, fpsAlgoBlotter_Sheet.Columns[StrategyID].Index].Text);
                    if (AlgoInfo.StrategyID != 0)
                    {
                        AlgoInfo.StrategyName = clsVariables.Coll_GetAlgoStrategyName[AlgoInfo.StrategyID];
                    }
                    AlgoInfo.Exchange = fpsAlgoBlotter_Sheet.Cells[RowNumber, fpsAlgoBlotter_Sheet.Columns[ExchangeId].Index].Text.Trim();
                    // Segment is reduced to one letter for the cancel request: an Instrument of
                    // exactly "EQUITY" gives "E", and any other text, including blank, gives "D".
                    if (fpsAlgoBlotter_Sheet.Cells[RowNumber, fpsAlgoBlotter_Sheet.Columns[Instrument].Index].Text.Trim() != "EQUITY")
                    {
                        AlgoInfo.Segment = "D";
                    }
                    else
                    {
                        AlgoInfo.Segment = "E";
                    }
                    AlgoInfo.HandleInst = clsBALCommon.gobjclsFunction.ConvertToInt(fpsAlgoBlotter_Sheet.Cells[RowNumber, fpsAlgoBlotter_Sheet.Columns[Source].Index].Text);
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.UI, "frmAlgoOrderBlotter", "GetAlgoSnapshot", ex, "", clsConstantsEnums.EnumCriticality.High, clsConstantsEnums.EnumRespOutputColor.Red, "", clsConstantsEnums.EnumRequestType.Custom);
            }
            return AlgoInfo;
        }

        /// <summary>
        /// Reapplies per-order view state after a rebuild and sets filterEnabled so later filter
        /// changes are recorded again. State saved for a different parent order is discarded,
        /// except the two filter strings, and the new order becomes the reference. While
        /// previousOIRefID is 0 the saved state is always reapplied.
        /// </summary>
        private void SetPreviousSettings()
        {
            try
            {
                filterEnabled = true;
                if (previousOIRefID != 0)
                {
                    if (previousOIRefID == oiRefID)
                    {
                        // If previously hidden rows have to be hidden again
                        for (int i = 0; i < bulkHiddenAlgos.Count; i++)
                        {
                            fpsAlgoBlotter_Sheet.Rows[bulkHiddenAlgos[i]].Visible = false;
                        }

                        // If user had a filter set for status column
                        if (previousStatusFilter != string.Empty)
                        {
                            // Column 0 is the Status column and column 1 the AlgoStatus column,
                            // matching the indices recorded in the AutoFilteringColumn handler.
                            fpsAlgoBlotter_Sheet.AutoFilterColumn(0, previousStatusFilter, 0);
                        }

                        // If user had a filter set for algo status column
                        if (previousAlgoFilter != string.Empty)
                        {
                            fpsAlgoBlotter_Sheet.AutoFilterColumn(1, previousAlgoFilter, 0);
                        }

                        // Selected Row
                        fpsAlgoBlotter_Sheet.ActiveRowIndex = previousSelectedRow;
                    }
                    else
                    {
                        previousOIRefID = oiRefID;
                        previousSelectedRow = 0;
                        bulkHiddenAlgos.Clear();
                    }
                }
                else
                {
                    // If previously hidden rows have to be hidden again
                    for (int i = 0; i < bulkHiddenAlgos.Count; i++)
                    {
                        fpsAlgoBlotter_Sheet.Rows[bulkHiddenAlgos[i]].Visible = false;
                    }

                    // If user had a filter set for status column
                    if (previousStatusFilter != string.Empty)
                    {
                        fpsAlgoBlotter_Sheet.AutoFilterColumn(0, previousStatusFilter, 0);
                    }

                    // If user had a filter set for algo status column
                    if (previousAlgoFilter != string.Empty)
                    {
                        fpsAlgoBlotter_Sheet.AutoFilterColumn(1, previousAlgoFilter, 0);
                    }

                    // Selected Row
                    fpsAlgoBlotter_Sheet.ActiveRowIndex = previousSelectedRow;
                    fpsAlgoBlotter.Focus();
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.UI, "frmAlgoOrderBlotter", "SetPreviousSettings", ex, "", clsConstantsEnums.EnumCriticality.High, clsConstantsEnums.EnumRespOutputColor.Red, "", clsConstantsEnums.EnumRequestType.Custom);
            }
        }

        /// <summary>
        /// Sizes the window to the row count. Up to 6 rows gives 240 px; each extra row adds 18 px,
        /// the default row height, so 10 rows gives 240 + 4 * 18 = 312. The form's minimum of 240
        /// and maximum of 600 still bound the result.
        /// </summary>
        private void SetFormHeight(int NoOfRows)
        {
            try
            {
                if (NoOfRows > 6)
                {
                    int tempFormHeight = 240;
                    tempFormHeight = tempFormHeight + (NoOfRows - 6) * 18;
                    this.Height = tempFormHeight;
                }
                else
                {
                    this.Height = 240;
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.UI, "frmAlgoOrderBlotter", "SetFormHeight", ex, "", clsConstantsEnums.EnumCriticality.High, clsConstantsEnums.EnumRespOutputColor.Red, "", clsConstantsEnums.EnumRequestType.Custom);
            }
        }

        private void SetFormPosition()
        {
            SettingsManager.SetFormPosition(this, clsConstantsEnums.EnumFormPosition.BottomLeft);
        }

        /// <summary>
        /// Applies the geometry loaded by LoadGridPositionSettings in the constructor; it runs
        /// after SetFormPosition and overrides that default placement.
        /// </summary>
        private void SetUserFormPosition()
        {
            try
            {
                this.Top = _userTop;
                this.Left = _userLeft;
                this.Width = _userWidht;
                this.Height = _userHeight;
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.UI, "frmAlgoOrderBlotter", "SetFormPosition", ex, "", clsConstantsEnums.EnumCriticality.High, clsConstantsEnums.EnumRespOutputColor.Red, "", clsConstantsEnums.EnumRequestType.Custom);
            }
        }

        /// <summary>
        /// Releases the form from the MDI parent, closes it (which raises FormClosed and saves
        /// settings), then clears the parent's reference so the next open creates a new instance.
        /// </summary>
        private void UnloadForm()
        {
            try
            {
                clsUICommon.Win32Helper.SetForegroundWindow(this.Handle);
                clsMain.gobjFrmMdi.ReleaseMyForm(this);
                this.Close();
                clsMain.gobjFrmMdi.gobjfrmAlgoOrderBlotter = null;
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.UI, "frmAlgoOrderBlotter", "UnloadForm", ex, "", clsConstantsEnums.EnumCriticality.High, clsConstantsEnums.EnumRespOutputColor.Red, "", clsConstantsEnums.EnumRequestType.Custom);
            }
        }

        /// <summary>
        /// Public, so the theme colours from ActiveTheme can be reapplied to both context menus
        /// from outside as well as at construction.
        /// </summary>
        public void SetMenuSettings()
        {
            mnuAlgoBlotter.BackColor = clsBALCommon.gobjclsVariable.ConvertToColor(clsBALCommon.gobjclsVariable.ActiveTheme.SpreadHeaderBackColor);
            foreach (ToolStripMenuItem item in mnuAlgoBlotter.Items)
            {
                item.BackColor = clsBALCommon.gobjclsVariable.ConvertToColor(clsBALCommon.gobjclsVariable.ActiveTheme.SpreadAlternateColor);
                item.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Regular);
                item.AutoSize = true;
            }

            mnuAlgoBlotterHeader.BackColor = clsBALCommon.gobjclsVariable.ConvertToColor(clsBALCommon.gobjclsVariable.ActiveTheme.SpreadHeaderBackColor);
            foreach (ToolStripMenuItem item in mnuAlgoBlotterHeader.Items)
            {
                item.BackColor = clsBALCommon.gobjclsVariable.ConvertToColor(clsBALCommon.gobjclsVariable.ActiveTheme.SpreadAlternateColor);
                item.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Regular);
                item.AutoSize = true;
            }
        }
        
        /// <summary>
        /// Rebuilds the whole grid for oiRefID. Row 0 gets the parent remainder, then one row for
        /// each child or merged leg pair from the newest ALGO_OIB record per child. Totals, the
        /// traded-quantity label, saved view state and the form height are updated last. Any
        /// exception ends the fill partway and is logged.
        /// </summary>
        public void PopulateStrategies()
        {
            BlotterQuantity snapShotQty;
            DataTable dtTemp1;
            string Query = string.Empty;
            string tempAlgoStatus = string.Empty;
            string OIStatus = string.Empty;
            string clientName = string.Empty;
            string TempClientType = string.Empty;

            int lotSize = 1;

            double tempTotalQty = 0;
            double tempPrevQty = 0;
            double tempTradedQty = 0;
            double tempOutQty = 0;
            double algoTotalQty = 0;
            double algoTradedQty = 0;
            double algoOutQty = 0;
            double OIExecQty = 0;
            double OIOutQty = 0;
            double oi = 0;
            string OIstatusline = string.Empty;
            double TOTALQTY = 0;
            double REMQTY = 0;
            double OUTATEXCH = 0;
            double TRADEDQTY = 0;
            double AVGPRICE = 0;
            double TRANSCODE = 0;
            double ParentValue = 0;
            double ParentTradedQty = 0;
            double TotalValue = 0;
            double FirstLegValue = 0;
            double SecondLegValue = 0;
            double FirstLegQty = 0;
            double SecondLegQty = 0;
            double tempNseOutQtyChild = 0;
            double tempBseOutQtyChild = 0;

            bool ParentNonTransit = false;
            bool ChildNonTransit = false;
            int ExchAllIndicator = 0;
            int RowIterator = 0;
            try
            {
                // The active row is captured before Rows.Clear, so SetPreviousSettings can restore
                // it after rows are rebuilt.
                previousSelectedRow = fpsAlgoBlotter_Sheet.ActiveRowIndex;
                fpsAlgoBlotter_Sheet.Rows.Clear();
                // Starts from 6 empty rows. With no child records the count stays at 6 until it is
                // trimmed to NonEmptyRowCount at the end.
                fpsAlgoBlotter_Sheet.Rows.Count = 6;
                row2rowMap.Clear();
                childOI2rowMap.Clear();
                lblErrMsg.Text = "";
                if (oiRefID != 0)
                {
                    this.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmAlgoOrderBlotter") + " for OI No. " + oiRefID;

                    // Parent details come from the main blotter form's cached data, so that form
                    // must exist while this one refreshes.
                    msBlotterSnapshot = clsMain.gobjFrmMdi.gobjfrmBlotter.GetBlotterSnapShot(oiRefID);
                    snapShotQty = clsMain.gobjFrmMdi.gobjfrmBlotter.GetBlotterQuantity(oiRefID);

                    // Executed quantity, exchange-wise outstanding and average price are re-read
                    // from ORDER_INSTRUCTION and override the blotter's cached values when a row
                    // is found.
                    Query = " SELECT OIB_TOT_EXEC_QTY, OIB_AVG_PRICE, OIB_NSE_OUT_QTY, OIB_BSE_OUT_QTY FROM ORDER_INSTRUCTION WHERE OIB_INT_ORDINSTRUCT_ID = " + oiRefID;
                    dtTemp1 = clsBALCommon.gobjclsFunction.ExecuteReader(Query);
                    if (dtTemp1 != null)
                    {
                        if (dtTemp1.Rows.Count != 0)
                        {
                            snapShotQty.ExecutedQuantity = clsBALCommon.gobjclsFunction.ConvertToDouble(dtTemp1.Rows[0]["OIB_TOT_EXEC_QTY"].ToString());
                            snapShotQty.NseOutQuantity = clsBALCommon.gobjclsFunction.ConvertToDouble(dtTemp1.Rows[0]["OIB_NSE_OUT_QTY"].ToString());
                            snapShotQty.BseOutQuantity = clsBALCommon.gobjclsFunction.ConvertToDouble(dtTemp1.Rows[0]["OIB_BSE_OUT_QTY"].ToString());
                            msBlotterSnapshot.AvgTradedPrice = clsBALCommon.gobjclsFunction.ConvertToDouble(dtTemp1.Rows[0]["OIB_AVG_PRICE"].ToString());
                        }
                        dtTemp1 = null;
                    }

                    // Checking the role of the opened user and controlling cancel and modify permission
                    if (clsBALCommon.gobjclsLogin.UserType == 'H' && msBlotterSnapshot.DealerID != clsBALCommon.gobjclsFunction.ConvertToInt(clsBALCommon.gobjclsVariable.LoginID))
                    {
                        // A user of type 'H' viewing another dealer's order gets a view-only
                        // window. Cancel is disabled and the Modify caption becomes View, which
                        // AlgoModifyClicked later checks to lock the multi-leg form.
                        btnCancel.Enabled = false;
                        btnModify.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmAlgoOrderBlotter_btnView");
                    }
                    else
                    {
                        btnCancel.Enabled = true;
                        btnModify.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmAlgoOrderBlotter_btnModify");
                    }

                    tempAlgoStatus = msBlotterSnapshot.Status.Trim();
                    oiSide = (msBlotterSnapshot.Side).ToUpper();
                    // A lot size of 0 or less is treated as 1, so every lot column divides by at
                    // least 1.
                    lotSize = (snapShotQty.LotSize > 0) ? snapShotQty.LotSize : 1;

                    clientName = clsBALCommon.gobjclsValidation.GetClientname(msBlotterSnapshot.OIB_CLIENT_ID);

                    TempClientType = clsBALCommon.gobjclsValidation.GetClientType(msBlotterSnapshot.OIB_CLIENT_ID);
                    if (TempClientType != "")
                    {
                        if (TempClientType.ToUpper() == "FI")
                        {
                            TempClientType = "FI";
                        }
                        else
                        {
                            TempClientType = "CLI";
                        }
                    }

                    // Sums quantities over the newest record of each child under this parent,
                    // grouped by status and excluding rejected ('R') records. These sums are what
                    // the algos account for and are subtracted from the parent to give row 0.
                    Query = "select sum(AO_TOTAL_QTY) as AlgoQty, sum(AO_TRADED_QTY) as AlgoExecQty, sum(AO_OUT_AT_EXCH) as AlgoOutQty, AO_STATUS from ALGO_OIB b where b.AO_OIB_NUM = " + oiRefID + " and b.AO_SERIAL_NUM = (select max(AO_SERIAL_NUM) from ALGO_OIB a where a.AO_OIB_NUM = " + oiRefID + " and a.AO_CHILD_OIB_NUM = b.AO_CHILD_OIB_NUM) and b.AO_STATUS <> 'R' group by b.AO_STATUS";
                    dtTemp1 = clsBALCommon.gobjclsFunction.ExecuteReader(Query);

                    tempTotalQty = snapShotQty.OriginalQuantity;
                    tempPrevQty = snapShotQty.PreviousQuantity;
                    tempTradedQty = snapShotQty.ExecutedQuantity;
                    tempOutQty = snapShotQty.NseOutQuantity + snapShotQty.BseOutQuantity;
                    ParentValue = tempTradedQty * msBlotterSnapshot.AvgTradedPrice;
                    if (dtTemp1 != null && dtTemp1.Rows.Count != 0)
                    {
                        for (int i = 0; i < dtTemp1.Rows.Count; i++)
                        {
                            // Finished ("D") children count only what they traded and still had
                            // out, not their full size, so the untraded part of a finished algo
                            // flows back into the row 0 remainder.
                            if (dtTemp1.Rows[i]["AO_STATUS"].ToString() == "D")
                            {
                                OIExecQty = (dtTemp1.Rows[i]["AlgoExecQty"] != null) ? clsBALCommon.gobjclsFunction.ConvertToDouble(dtTemp1.Rows[i]["AlgoExecQty"].ToString()) : 0;
                                OIOutQty = (dtTemp1.Rows[i]["AlgoOutQty"] != null) ? clsBALCommon.gobjclsFunction.ConvertToDouble(dtTemp1.Rows[i]["AlgoOutQty"].ToString()) : 0;
                            }
                            else
                            {
                                algoTotalQty = algoTotalQty + ((dtTemp1.Rows[i]["AlgoQty"] != null) ? clsBALCommon.gobjclsFunction.ConvertToDouble(dtTemp1.Rows[i]["AlgoQty"].ToString()) : 0);
                                algoTradedQty = algoTradedQty + ((dtTemp1.Rows[i]["AlgoExecQty"] != null) ? clsBALCommon.gobjclsFunction.ConvertToDouble(dtTemp1.Rows[i]["AlgoExecQty"].ToString()) : 0);
                                algoOutQty = algoOutQty + ((dtTemp1.Rows[i]["AlgoOutQty"] != null) ? clsBALCommon.gobjclsFunction.ConvertToDouble(dtTemp1.Rows[i]["AlgoOutQty"].ToString()) : 0);
                            }
                        }
                    }
                    // Example: parent 1000, C-group total 600 / traded 200 / out 100, D-group
                    // traded 150 / out 0. That gives algoTotalQty 750, algoTradedQty 350 and
                    // algoOutQty 100, so row 0 shows 250 ordered.
                    algoTotalQty = algoTotalQty + OIExecQty + OIOutQty;
                    algoTradedQty = algoTradedQty + OIExecQty;
                    algoOutQty = algoOutQty + OIOutQty;

                    RowIterator = 0;
                    // Row 0 is the manual remainder. It is in row2rowMap so it can be selected,
                    // but it is never in childOI2rowMap.
                    row2rowMap.Add(RowIterator, RowIterator);
                    fpsAlgoBlotter_Sheet.Cells[RowIterator, fpsAlgoBlotter_Sheet.Columns[Status].Index].Text = tempAlgoStatus;
                    if (_statusCellColorDictionary.ContainsKey(tempAlgoStatus))
                    {
                        fpsAlgoBlotter_Sheet.Cells[RowIterator, fpsAlgoBlotter_Sheet.Columns[Status].Index].BackColor = _statusCellColorDictionary[tempAlgoStatus];
                    }
                    // Strategy id 0 and child numbers 0 mark this as a manual row. The cancel and
                    // modify checks reject a strategy of 0.
                    fpsAlgoBlotter_Sheet.Cells[RowIterator, fpsAlgoBlotter_Sheet.Columns[AlgoStatus].Index].Text = "Manual";
                    fpsAlgoBlotter_Sheet.Cells[RowIterator, fpsAlgoBlotter_Sheet.Columns[ChildOINumber1].Index].Value = 0;
                    fpsAlgoBlotter_Sheet.Cells[RowIterator, fpsAlgoBlotter_Sheet.Columns[ChildOINumber2].Index].Value = 0;
                    fpsAlgoBlotter_Sheet.Cells[RowIterator, fpsAlgoBlotter_Sheet.Columns[SecurityName].Index].Text = msBlotterSnapshot.SecurityName;
                    fpsAlgoBlotter_Sheet.Cells[RowIterator, fpsAlgoBlotter_Sheet.Columns[Instrument].Index].Text = msBlotterSnapshot.InstrumentType;
                    fpsAlgoBlotter_Sheet.Cells[RowIterator, fpsAlgoBlotter_Sheet.Columns[ExpiryDate].Index].Text = msBlotterSnapshot.ExpiryDate;
                    fpsAlgoBlotter_Sheet.Cells[RowIterator, fpsAlgoBlotter_Sheet.Columns[OptionType].Index].Text = msBlotterSnapshot.OptionType;
                    fpsAlgoBlotter_Sheet.Cells[RowIterator, fpsAlgoBlotter_Sheet.Columns[StrikePrice].Index].Value = msBlotterSnapshot.StrikePrice;
                    fpsAlgoBlotter_Sheet.Cells[RowIterator, fpsAlgoBlotter_Sheet.Columns[Side].Index].Text = msBlotterSnapshot.Side;
                    if (oiSide == "BUY")
                    {
                        fpsAlgoBlotter_Sheet.Cells[RowIterator, fpsAlgoBlotter_Sheet.Columns[Side].Index].BackColor = clsVariables.buyColor;
                    }
                    else
                    {
                        fpsAlgoBlotter_Sheet.Cells[RowIterator, fpsAlgoBlotter_Sheet.Columns[Side].Index].BackColor = clsVariables.sellColor;
                    }
                    fpsAlgoBlotter_Sheet.Cells[RowIterator, fpsAlgoBlotter_Sheet.Columns[ClientID].Index].Text = msBlotterSnapshot.OIB_CLIENT_ID;
                    fpsAlgoBlotter_Sheet.Cells[RowIterator, fpsAlgoBlotter_Sheet.Columns[OrderQuantity].Index].Value = GetQty(tempTotalQty - algoTotalQty);
                    fpsAlgoBlotter_Sheet.Cells[RowIterator, fpsAlgoBlotter_Sheet.Columns[PreviousQuantity].Index].Value = snapShotQty.PreviousQuantity;
                    fpsAlgoBlotter_Sheet.Cells[RowIterator, fpsAlgoBlotter_Sheet.Columns[OrderType].Index].Text = msBlotterSnapshot.OrderType;
                    fpsAlgoBlotter_Sheet.Cells[RowIterator, fpsAlgoBlotter_Sheet.Columns[LimitPrice].Index].Value = msBlotterSnapshot.Price;
                    fpsAlgoBlotter_Sheet.Cells[RowIterator, fpsAlgoBlotter_Sheet.Columns[Source].Index].Text = msBlotterSnapshot.Source;
                    fpsAlgoBlotter_Sheet.Cells[RowIterator, fpsAlgoBlotter_Sheet.Columns[SourceText].Index].Text = clsConstantsEnums.Source[char.Parse(msBlotterSnapshot.Source)];
                    fpsAlgoBlotter_Sheet.Cells[RowIterator, fpsAlgoBlotter_Sheet.Columns[DealerId].Index].Value = msBlotterSnapshot.DealerID;
                    fpsAlgoBlotter_Sheet.Cells[RowIterator, fpsAlgoBlotter_Sheet.Columns[ClientName].Index].Text = clientName;
                    fpsAlgoBlotter_Sheet.Cells[RowIterator, fpsAlgoBlotter_Sheet.Columns[ProductId].Index].Text = msBlotterSnapshot.Product;
                    // Continuing the example with the parent traded at 400: row 0 executed is 400
                    // - 350 = 50, and 50 / 250 * 100 = 20 percent.
                    fpsAlgoBlotter_Sheet.Cells[RowIterator, fpsAlgoBlotter_Sheet.Columns[ExecutedQty].Index].Value = GetQty(tempTradedQty - algoTradedQty);
                    ParentTradedQty = GetQty(tempTradedQty - algoTradedQty);
                    oi = oi + GetQty(tempTradedQty - algoTradedQty);
                    fpsAlgoBlotter_Sheet.Cells[RowIterator, fpsAlgoBlotter_Sheet.Columns[ExecutedQtyPer].Index].Value = GetQty(((tempTradedQty - algoTradedQty) / (tempTotalQty - algoTotalQty)) * 100);
                    fpsAlgoBlotter_Sheet.Cells[RowIterator, fpsAlgoBlotter_Sheet.Columns[ExecutedLot].Index].Value = GetQty(((tempTradedQty - algoTradedQty) / lotSize));
                    fpsAlgoBlotter_Sheet.Cells[RowIterator, fpsAlgoBlotter_Sheet.Columns[OriginalLot].Index].Value = GetQty((tempTotalQty - algoTotalQty) / lotSize);
                    // Outstanding is remainder size minus previous quantity minus remainder
                    // traded. With previous 0 this gives (1000 - 0 - 750) - 50 = 200, or 4 lots at
                    // a lot size of 50.
                    fpsAlgoBlotter_Sheet.Cells[RowIterator, fpsAlgoBlotter_Sheet.Columns[OutStandingQty].Index].Value = GetQty((tempTotalQty - tempPrevQty - algoTotalQty) - ((tempTradedQty - algoTradedQty)));
                    fpsAlgoBlotter_Sheet.Cells[RowIterator, fpsAlgoBlotter_Sheet.Columns[OutStandingLot].Index].Value = GetQty(((tempTotalQty - tempPrevQty - algoTotalQty) - ((tempTradedQty - algoTradedQty))) / lotSize);
                    fpsAlgoBlotter_Sheet.Cells[RowIterator, fpsAlgoBlotter_Sheet.Columns[TotalOutAtExchange].Index].Value = GetQty(tempOutQty - algoOutQty);
                    fpsAlgoBlotter_Sheet.Cells[RowIterator, fpsAlgoBlotter_Sheet.Columns[D2].Index].Value = msBlotterSnapshot.D2;
                    fpsAlgoBlotter_Sheet.Cells[RowIterator, fpsAlgoBlotter_Sheet.Columns[ExchangeId].Index].Text = msBlotterSnapshot.Exchange;
                    fpsAlgoBlotter_Sheet.Cells[RowIterator, fpsAlgoBlotter_Sheet.Columns[MKTType].Index].Text = msBlotterSnapshot.MktType;
                    fpsAlgoBlotter_Sheet.Cells[RowIterator, fpsAlgoBlotter_Sheet.Columns[TokenId].Index].Text = msBlotterSnapshot.Token;
                    fpsAlgoBlotter_Sheet.Cells[RowIterator, fpsAlgoBlotter_Sheet.Columns[StrategyID].Index].Value = 0;
                    fpsAlgoBlotter_Sheet.Cells[RowIterator, fpsAlgoBlotter_Sheet.Columns[MLOrderNo].Index].Value = 0;

                    dtTemp1 = null;
                    // Lists the newest record for every child of this parent, including rejected
                    // ones, which the earlier aggregate left out. Merging legs relies on a second
                    // leg following its first leg in this result order.
                    Query = "select b.* from ALGO_OIB b where b.AO_SERIAL_NUM = (select max(AO_SERIAL_NUM) from ALGO_OIB a where a.AO_CHILD_OIB_NUM = b.AO_CHILD_OIB_NUM and a.AO_OIB_NUM = " + oiRefID + ") and b.AO_OIB_NUM = " + oiRefID + " order by 2";
                    dtTemp1 = clsBALCommon.gobjclsFunction.ExecuteReader(Query);

                    if (dtTemp1 != null && dtTemp1.Rows.Count > 0)
                    {
                        // One row per record plus row 0 is always enough, because a second leg
                        // reuses its first leg's row instead of taking a new one.
                        fpsAlgoBlotter_Sheet.Rows.Count = dtTemp1.Rows.Count + 1;

                        for (int i = 0; i < dtTemp1.Rows.Count; i++)
                        {
                            #region Fill Values in Rows and Columns

                            // Only the last character of AO_EXCH_ALL_IND is used. 0 is a
                            // single-exchange child, 1 the first leg of a pair and 2 the second
                            // leg; a value ending in "2" gives 2.
                            ExchAllIndicator = clsBALCommon.gobjclsFunction.ConvertToInt(dtTemp1.Rows[i]["AO_EXCH_ALL_IND"].ToString().Trim().Substring(dtTemp1.Rows[i]["AO_EXCH_ALL_IND"].ToString().Trim().Length - 1, 1));

                            OIstatusline = dtTemp1.Rows[i]["AO_STATUS"].ToString();
                            // A NULL database value is read as "0", so missing quantities and
                            // prices count as zero.
                            TRANSCODE = clsBALCommon.gobjclsFunction.ConvertToDouble((dtTemp1.Rows[i]["AO_TRANSCODE"] == DBNull.Value) ? "0" : dtTemp1.Rows[i]["AO_TRANSCODE"].ToString());
                            TOTALQTY = clsBALCommon.gobjclsFunction.ConvertToDouble((dtTemp1.Rows[i]["AO_TOTAL_QTY"] == DBNull.Value) ? "0" : dtTemp1.Rows[i]["AO_TOTAL_QTY"].ToString());
                            REMQTY = clsBALCommon.gobjclsFunction.ConvertToDouble((dtTemp1.Rows[i]["AO_REM_QTY"] == DBNull.Value) ? "0" : dtTemp1.Rows[i]["AO_REM_QTY"].ToString());
                            OUTATEXCH = clsBALCommon.gobjclsFunction.ConvertToDouble((dtTemp1.Rows[i]["AO_OUT_AT_EXCH"] == DBNull.Value) ? "0" : dtTemp1.Rows[i]["AO_OUT_AT_EXCH"].ToString());
                            TRADEDQTY = clsBALCommon.gobjclsFunction.ConvertToDouble((dtTemp1.Rows[i]["AO_TRADED_QTY"] == DBNull.Value) ? "0" : dtTemp1.Rows[i]["AO_TRADED_QTY"].ToString());
                            AVGPRICE = clsBALCommon.gobjclsFunction.ConvertToDouble((dtTemp1.Rows[i]["AO_AVG_PRICE"] == DBNull.Value) ? "0" : dtTemp1.Rows[i]["AO_AVG_PRICE"].ToString());
                            // TotalValue adds traded value from every child record, both legs
                            // included; it is later subtracted from the parent value to price row
                            // 0.
                            TotalValue = TotalValue + (TRADEDQTY*AVGPRICE);

                            if (ExchAllIndicator == 0)
                            {
                                // NonEmptyRowCount is the index just past the last filled row, so
                                // a single child or a first leg starts a new row. Both leg flags
                                // are reset for the new row.
                                RowIterator = fpsAlgoBlotter_Sheet.NonEmptyRowCount;
                                ParentNonTransit = false;
                                ChildNonTransit = false;
                            }
                            else if (ExchAllIndicator == 1)
                            {
                                RowIterator = fpsAlgoBlotter_Sheet.NonEmptyRowCount;
                                ParentNonTransit = false;
                                ChildNonTransit = false;
                                // The first leg's traded quantity and value are kept so the second
                                // leg can compute a weighted average price for the merged row.
                                FirstLegQty = TRADEDQTY;
                                FirstLegValue = TRADEDQTY * AVGPRICE;
                            }
                            else if (ExchAllIndicator == 2)
                            {
                                // A second leg writes into the row its first leg just filled.
                                RowIterator = fpsAlgoBlotter_Sheet.NonEmptyRowCount - 1;
                                ChildNonTransit = false;
                                SecondLegQty = TRADEDQTY;
                                SecondLegValue = TRADEDQTY * AVGPRICE;
                            }

                            if (ExchAllIndicator != 2)
                            {
                                if (ExchAllIndicator == 0)
                                {
                                    OIStatus = GetAlgoStatus(OIstatusline, TRANSCODE.ToString(), TOTALQTY.ToString(), TRADEDQTY.ToString(), OUTATEXCH.ToString(), tempAlgoStatus);

                                    fpsAlgoBlotter_Sheet.Cells[RowIterator, fpsAlgoBlotter_Sheet.Columns[Status].Index].Text = OIStatus;
                                    if (_statusCellColorDictionary.ContainsKey(OIStatus))
                                    {
                                        fpsAlgoBlotter_Sheet.Cells[RowIterator, fpsAlgoBlotter_Sheet.Columns[Status].Index].BackColor = _statusCellColorDictionary[OIStatus];
                                    }
                                }
                                else if (OIstatusline == "D" || OIstatusline == "X" || OIstatusline == "E")
                                {
                                    ParentNonTransit = true;
                                }
                                else
                                {
                                    OIStatus = GetAlgoStatus(OIstatusline, TRANSCODE.ToString(), TOTALQTY.ToString(), TRADEDQTY.ToString(), OUTATEXCH.ToString(), tempAlgoStatus);
                                    fpsAlgoBlotter_Sheet.Cells[RowIterator, fpsAlgoBlotter_Sheet.Columns[Status].Index].Text = OIStatus;
                                    if (_statusCellColorDictionary.ContainsKey(OIStatus))
                                    {
                                        fpsAlgoBlotter_Sheet.Cells[RowIterator, fpsAlgoBlotter_Sheet.Columns[Status].Index].BackColor = _statusCellColorDictionary[OIStatus];
                                    }
                                }

                                // An unknown strategy id leaves AlgoStatus blank instead of
                                // throwing.
                                if (clsVariables.Coll_GetAlgoStrategyName.ContainsKey(clsBALCommon.gobjclsFunction.ConvertToInt(dtTemp1.Rows[i]["AO_STRATEGY_ID"].ToString())))
                                {
                                    fpsAlgoBlotter_Sheet.Cells[RowIterator, fpsAlgoBlotter_Sheet.Columns[AlgoStatus].Index].Text = clsVariables.Coll_GetAlgoStrategyName[clsBALCommon.gobjclsFunction.ConvertToInt(dtTemp1.Rows[i]["AO_STRATEGY_ID"].ToString())];
                                }
                                fpsAlgoBlotter_Sheet.Cells[RowIterator, fpsAlgoBlotter_Sheet.Columns[ChildOINumber1].Index].Text = dtTemp1.Rows[i]["AO_CHILD_OIB_NUM"].ToString().Trim();
                                row2rowMap.Add(RowIterator, RowIterator);
                                // Add throws on a child number already mapped; the exception ends
                                // the rebuild in the catch block, with later rows left unfilled.
                                childOI2rowMap.Add(clsBALCommon.gobjclsFunction.ConvertToDouble(dtTemp1.Rows[i]["AO_CHILD_OIB_NUM"].ToString().Trim()), RowIterator);
                                fpsAlgoBlotter_Sheet.Cells[RowIterator, fpsAlgoBlotter_Sheet.Columns[SecurityName].Index].Text = msBlotterSnapshot.SecurityName;
                                fpsAlgoBlotter_Sheet.Cells[RowIterator, fpsAlgoBlotter_Sheet.Columns[Instrument].Index].Text = msBlotterSnapshot.InstrumentType;
                                fpsAlgoBlotter_Sheet.Cells[RowIterator, fpsAlgoBlotter_Sheet.Columns[ExpiryDate].Index].Text = msBlotterSnapshot.ExpiryDate;
                                fpsAlgoBlotter_Sheet.Cells[RowIterator, fpsAlgoBlotter_Sheet.Columns[OptionType].Index].Text = msBlotterSnapshot.OptionType;
                                fpsAlgoBlotter_Sheet.Cells[RowIterator, fpsAlgoBlotter_Sheet.Columns[StrikePrice].Index].Value = msBlotterSnapshot.StrikePrice;
                                fpsAlgoBlotter_Sheet.Cells[RowIterator, fpsAlgoBlotter_Sheet.Columns[Side].Index].Text = msBlotterSnapshot.Side;
                                if (oiSide == "BUY")
                                {
                                    fpsAlgoBlotter_Sheet.Cells[RowIterator, fpsAlgoBlotter_Sheet.Columns[Side].Index].BackColor = clsVariables.buyColor;
                                }
                                else
                                {
                                    fpsAlgoBlotter_Sheet.Cells[RowIterator, fpsAlgoBlotter_Sheet.Columns[Side].Index].BackColor = clsVariables.sellColor;
                                }
                                fpsAlgoBlotter_Sheet.Cells[RowIterator, fpsAlgoBlotter_Sheet.Columns[ClientID].Index].Text = msBlotterSnapshot.OIB_CLIENT_ID;
                                fpsAlgoBlotter_Sheet.Cells[RowIterator, fpsAlgoBlotter_Sheet.Columns[OrderQuantity].Index].Value = GetQty(TOTALQTY);
                                fpsAlgoBlotter_Sheet.Cells[RowIterator, fpsAlgoBlotter_Sheet.Columns[PreviousQuantity].Index].Value = GetQty(0);
                                // For strategy ids 5 and 6, order type and limit price are left
                                // blank.
                                if (dtTemp1.Rows[i]["AO_STRATEGY_ID"].ToString() == "5" || dtTemp1.Rows[i]["AO_STRATEGY_ID"].ToString() == "6")
                                {
                                    fpsAlgoBlotter_Sheet.Cells[RowIterator, fpsAlgoBlotter_Sheet.Columns[OrderType].Index].Text = "";
                                    fpsAlgoBlotter_Sheet.Cells[RowIterator, fpsAlgoBlotter_Sheet.Columns[LimitPrice].Index].Text = "";
                                }
                                else
                                {
                                    // AO_ORD_TYPE "2" is shown as LIMIT; any other value is shown
                                    // as MKT.
                                    if (dtTemp1.Rows[i]["AO_ORD_TYPE"].ToString() == "2")
                                    {
                                        fpsAlgoBlotter_Sheet.Cells[RowIterator, fpsAlgoBlotter_Sheet.Columns[OrderType].Index].Text = "LIMIT";
                                    }
                                    else
                                    {
                                        fpsAlgoBlotter_Sheet.Cells[RowIterator, fpsAlgoBlotter_Sheet.Columns[OrderType].Index].Text = "MKT";
                                    }
                                    fpsAlgoBlotter_Sheet.Cells[RowIterator, fpsAlgoBlotter_Sheet.Columns[LimitPrice].Index].Text = dtTemp1.Rows[i]["AO_LMT_PRICE"].ToString();
                                }
                                fpsAlgoBlotter_Sheet.Cells[RowIterator, fpsAlgoBlotter_Sheet.Columns[Source].Index].Text = msBlotterSnapshot.Source;
                                fpsAlgoBlotter_Sheet.Cells[RowIterator, fpsAlgoBlotter_Sheet.Columns[SourceText].Index].Text = clsConstantsEnums.Source[char.Parse(msBlotterSnapshot.Source)];
                                fpsAlgoBlotter_Sheet.Cells[RowIterator, fpsAlgoBlotter_Sheet.Columns[DealerId].Index].Value = msBlotterSnapshot.DealerID;
                                fpsAlgoBlotter_Sheet.Cells[RowIterator, fpsAlgoBlotter_Sheet.Columns[ClientName].Index].Text = clientName;
                                fpsAlgoBlotter_Sheet.Cells[RowIterator, fpsAlgoBlotter_Sheet.Columns[ProductId].Index].Text = msBlotterSnapshot.Product;
                                // The child's outstanding quantity goes to the NSE or BSE column
                                // and into a running sum per exchange, which is later subtracted
                                // from the parent's figures for row 0.
                                if (dtTemp1.Rows[i]["AO_EXCH_ID"].ToString().Trim() == "NSE")
                                {
                                    fpsAlgoBlotter_Sheet.Cells[RowIterator, fpsAlgoBlotter_Sheet.Columns[NSEOutQty].Index].Value = GetQty(OUTATEXCH);
                                    tempNseOutQtyChild = tempNseOutQtyChild + GetQty(OUTATEXCH);
                                    fpsAlgoBlotter_Sheet.Cells[RowIterator, fpsAlgoBlotter_Sheet.Columns[BSEOutQty].Index].Value = GetQty(0);
                                }
                                else if (dtTemp1.Rows[i]["AO_EXCH_ID"].ToString().Trim() == "BSE")
                                {
                                    fpsAlgoBlotter_Sheet.Cells[RowIterator, fpsAlgoBlotter_Sheet.Columns[NSEOutQty].Index].Value = GetQty(0);
                                    fpsAlgoBlotter_Sheet.Cells[RowIterator, fpsAlgoBlotter_Sheet.Columns[BSEOutQty].Index].Value = GetQty(OUTATEXCH);
                                    tempBseOutQtyChild = tempBseOutQtyChild + GetQty(OUTATEXCH);
                                }
                                fpsAlgoBlotter_Sheet.Cells[RowIterator, fpsAlgoBlotter_Sheet.Columns[ExecutedQty].Index].Value = GetQty(TRADEDQTY);
                                oi = oi + GetQty(TRADEDQTY);
                                fpsAlgoBlotter_Sheet.Cells[RowIterator, fpsAlgoBlotter_Sheet.Columns[ExecutedQtyPer].Index].Value = GetQty((TRADEDQTY / TOTALQTY) * 100);
                                fpsAlgoBlotter_Sheet.Cells[RowIterator, fpsAlgoBlotter_Sheet.Columns[ExecutedLot].Index].Value = GetQty((TRADEDQTY / lotSize));
                                fpsAlgoBlotter_Sheet.Cells[RowIterator, fpsAlgoBlotter_Sheet.Columns[OriginalLot].Index].Value = GetQty((TOTALQTY / lotSize));

                                // A finished ("D") child shows no outstanding quantity whatever
                                // its AO_REM_QTY holds.
                                if (OIstatusline == "D")
                                {
                                    fpsAlgoBlotter_Sheet.Cells[RowIterator, fpsAlgoBlotter_Sheet.Columns[OutStandingQty].Index].Value = GetQty(0);
                                    fpsAlgoBlotter_Sheet.Cells[RowIterator, fpsAlgoBlotter_Sheet.Columns[OutStandingLot].Index].Value = GetQty(0);
                                }
                                else
                                {
                                    fpsAlgoBlotter_Sheet.Cells[RowIterator, fpsAlgoBlotter_Sheet.Columns[OutStandingQty].Index].Value = GetQty(REMQTY);
                                    fpsAlgoBlotter_Sheet.Cells[RowIterator, fpsAlgoBlotter_Sheet.Columns[OutStandingLot].Index].Value = GetQty((REMQTY / lotSize));
                                }

                                fpsAlgoBlotter_Sheet.Cells[RowIterator, fpsAlgoBlotter_Sheet.Columns[TotalOutAtExchange].Index].Value = GetQty(OUTATEXCH);
                                fpsAlgoBlotter_Sheet.Cells[RowIterator, fpsAlgoBlotter_Sheet.Columns[AveragePrice].Index].Value = clsBALCommon.gobjclsFunction.Moneyformat(GetQty(AVGPRICE).ToString(), clsBALCommon.gobjclsVariable.UserDeimalPrcNetPosition);

                                fpsAlgoBlotter_Sheet.Cells[RowIterator, fpsAlgoBlotter_Sheet.Columns[D2].Index].Value = msBlotterSnapshot.D2;
                                fpsAlgoBlotter_Sheet.Cells[RowIterator, fpsAlgoBlotter_Sheet.Columns[ExchangeId].Index].Text = dtTemp1.Rows[i]["AO_EXCH_ID"].ToString().Trim();
                                fpsAlgoBlotter_Sheet.Cells[RowIterator, fpsAlgoBlotter_Sheet.Columns[MKTType].Index].Text = msBlotterSnapshot.MktType;
                                fpsAlgoBlotter_Sheet.Cells[RowIterator, fpsAlgoBlotter_Sheet.Columns[TokenId].Index].Text = msBlotterSnapshot.Token;
                                fpsAlgoBlotter_Sheet.Cells[RowIterator, fpsAlgoBlotter_Sheet.Columns[StrategyID].Index].Text = dtTemp1.Rows[i]["AO_STRATEGY_ID"].ToString().Trim();
                                fpsAlgoBlotter_Sheet.Cells[RowIterator, fpsAlgoBlotter_Sheet.Columns[MLOrderNo].Index].Text = dtTemp1.Rows[i]["AO_ML_ORDER_NO"].ToString().Trim();
                            }
                            else
                            {
                                // A merged pair shows "ALL" as exchange and keeps the second
                                // child's number in ChildOINumber2. Cancel uses that number to
                                // send two requests.
                                fpsAlgoBlotter_Sheet.Cells[RowIterator, fpsAlgoBlotter_Sheet.Columns[ExchangeId].Index].Text = "ALL";

                                fpsAlgoBlotter_Sheet.Cells[RowIterator, fpsAlgoBlotter_Sheet.Columns[ChildOINumber2].Index].Text = dtTemp1.Rows[i]["AO_CHILD_OIB_NUM"].ToString().Trim();
                                childOI2rowMap.Add(clsBALCommon.gobjclsFunction.ConvertToDouble(dtTemp1.Rows[i]["AO_CHILD_OIB_NUM"].ToString().Trim()), RowIterator);

                                // Quantity columns of the merged row become leg 1 plus leg 2, read
                                // back from the cell text written by the first leg. Percentage and
                                // lot columns are then recomputed from those sums.
                                fpsAlgoBlotter_Sheet.Cells[RowIterator, fpsAlgoBlotter_Sheet.Columns[OrderQuantity].Index].Value = GetQty(clsBALCommon.gobjclsFunction.ConvertToDouble(fpsAlgoBlotter_Sheet.Cells[RowIterator, fpsAlgoBlotter_Sheet.Columns[OrderQuantity].Index].Text) + TOTALQTY);
                                if (dtTemp1.Rows[i]["AO_EXCH_ID"].ToString() == "NSE")
                                {
                                    fpsAlgoBlotter_Sheet.Cells[RowIterator, fpsAlgoBlotter_Sheet.Columns[NSEOutQty].Index].Value = GetQty(OUTATEXCH);
                                    tempNseOutQtyChild = tempNseOutQtyChild + GetQty(OUTATEXCH);
                                }
                                else
                                {
                                    fpsAlgoBlotter_Sheet.Cells[RowIterator, fpsAlgoBlotter_Sheet.Columns[BSEOutQty].Index].Value = GetQty(OUTATEXCH);
                                    tempBseOutQtyChild = tempBseOutQtyChild + GetQty(OUTATEXCH);
                                }
                                fpsAlgoBlotter_Sheet.Cells[RowIterator, fpsAlgoBlotter_Sheet.Columns[ExecutedQty].Index].Value = GetQty(clsBALCommon.gobjclsFunction.ConvertToDouble(fpsAlgoBlotter_Sheet.Cells[RowIterator, fpsAlgoBlotter_Sheet.Columns[ExecutedQty].Index].Text) + TRADEDQTY);
                                oi = oi + GetQty(TRADEDQTY);
                                fpsAlgoBlotter_Sheet.Cells[RowIterator, fpsAlgoBlotter_Sheet.Columns[ExecutedQtyPer].Index].Value = GetQty((clsBALCommon.gobjclsFunction.ConvertToDouble(fpsAlgoBlotter_Sheet.Cells[RowIterator, fpsAlgoBlotter_Sheet.Columns[ExecutedQty].Index].Text) / clsBALCommon.gobjclsFunction.ConvertToDouble(fpsAlgoBlotter_Sheet.Cells[RowIterator, fpsAlgoBlotter_Sheet.Columns[OrderQuantity].Index].Text)) * 100);
                                fpsAlgoBlotter_Sheet.Cells[RowIterator, fpsAlgoBlotter_Sheet.Columns[ExecutedLot].Index].Value = GetQty((clsBALCommon.gobjclsFunction.ConvertToDouble(fpsAlgoBlotter_Sheet.Cells[RowIterator, fpsAlgoBlotter_Sheet.Columns[ExecutedQty].Index].Text) / lotSize));
                                fpsAlgoBlotter_Sheet.Cells[RowIterator, fpsAlgoBlotter_Sheet.Columns[OriginalLot].Index].Value = GetQty((clsBALCommon.gobjclsFunction.ConvertToDouble(fpsAlgoBlotter_Sheet.Cells[RowIterator, fpsAlgoBlotter_Sheet.Columns[OrderQuantity].Index].Text) / lotSize));

                                // Outstanding is increased only for a second leg not in D, but the
                                // outstanding lot is recomputed either way from the cell.
                                if (OIstatusline != "D")
                                {
                                    fpsAlgoBlotter_Sheet.Cells[RowIterator, fpsAlgoBlotter_Sheet.Columns[OutStandingQty].Index].Value = GetQty(clsBALCommon.gobjclsFunction.ConvertToDouble(fpsAlgoBlotter_Sheet.Cells[RowIterator, fpsAlgoBlotter_Sheet.Columns[OutStandingQty].Index].Text) + REMQTY);
                                }
                                fpsAlgoBlotter_Sheet.Cells[RowIterator, fpsAlgoBlotter_Sheet.Columns[OutStandingLot].Index].Value = GetQty((clsBALCommon.gobjclsFunction.ConvertToDouble(fpsAlgoBlotter_Sheet.Cells[RowIterator, fpsAlgoBlotter_Sheet.Columns[OutStandingQty].Index].Text) / lotSize));

                                fpsAlgoBlotter_Sheet.Cells[RowIterator, fpsAlgoBlotter_Sheet.Columns[TotalOutAtExchange].Index].Value = GetQty(clsBALCommon.gobjclsFunction.ConvertToDouble(fpsAlgoBlotter_Sheet.Cells[RowIterator, fpsAlgoBlotter_Sheet.Columns[TotalOutAtExchange].Index].Text) + OUTATEXCH);
                                // Weighted average across both legs. For example, 100 traded at 10
                                // and 50 traded at 10.6 give (1000 + 530) / 150 = 10.2. With
                                // nothing traded on either leg the price cell is blank.
                                if ((FirstLegQty + SecondLegQty) > 0)
                                    fpsAlgoBlotter_Sheet.Cells[RowIterator, fpsAlgoBlotter_Sheet.Columns[AveragePrice].Index].Value = clsBALCommon.gobjclsFunction.Moneyformat(((FirstLegValue + SecondLegValue) / (FirstLegQty + SecondLegQty)).ToString(), clsBALCommon.gobjclsVariable.UserDeimalPrcNetPosition);
                                else
                                    fpsAlgoBlotter_Sheet.Cells[RowIterator, fpsAlgoBlotter_Sheet.Columns[AveragePrice].Index].Text = string.Empty;

                                if (OIstatusline == "D" || OIstatusline == "X" || OIstatusline == "E")
                                {
                                    ChildNonTransit = true;
                                }
                                // If both legs are in D, X or E, the status comes from the second
                                // leg's own record alone.
                                if (ParentNonTransit && ChildNonTransit)
                                {
                                    OIStatus = GetAlgoStatus(OIstatusline, TRANSCODE.ToString(), TOTALQTY.ToString(), TRADEDQTY.ToString(), OUTATEXCH.ToString(), tempAlgoStatus);
                                    fpsAlgoBlotter_Sheet.Cells[RowIterator, fpsAlgoBlotter_Sheet.Columns[Status].Index].Text = OIStatus;
                                    if (_statusCellColorDictionary.ContainsKey(OIStatus))
                                    {
                                        fpsAlgoBlotter_Sheet.Cells[RowIterator, fpsAlgoBlotter_Sheet.Columns[Status].Index].BackColor = _statusCellColorDictionary[OIStatus];
                                    }
                                }
                                else if (!ChildNonTransit)
                                {
                                    TOTALQTY = clsBALCommon.gobjclsFunction.ConvertToDouble(fpsAlgoBlotter_Sheet.Cells[RowIterator, fpsAlgoBlotter_Sheet.Columns[OrderQuantity].Index].Value.ToString());
                                    TRADEDQTY = clsBALCommon.gobjclsFunction.ConvertToDouble(fpsAlgoBlotter_Sheet.Cells[RowIterator, fpsAlgoBlotter_Sheet.Columns[ExecutedQty].Index].Value.ToString());
                                    OUTATEXCH = clsBALCommon.gobjclsFunction.ConvertToDouble(fpsAlgoBlotter_Sheet.Cells[RowIterator, fpsAlgoBlotter_Sheet.Columns[TotalOutAtExchange].Index].Value.ToString());
                                    OIStatus = GetAlgoStatus(OIstatusline, TRANSCODE.ToString(), TOTALQTY.ToString(), TRADEDQTY.ToString(), OUTATEXCH.ToString(), tempAlgoStatus);
                                    fpsAlgoBlotter_Sheet.Cells[RowIterator, fpsAlgoBlotter_Sheet.Columns[Status].Index].Text = OIStatus;
                                    if (_statusCellColorDictionary.ContainsKey(OIStatus))
                                    {
                                        fpsAlgoBlotter_Sheet.Cells[RowIterator, fpsAlgoBlotter_Sheet.Columns[Status].Index].BackColor = _statusCellColorDictionary[OIStatus];
                                    }
                                }
                            }
                            // Any row whose status resolved to Cancelled is hidden and its status
                            // text cleared, including a merged row after its second leg is
                            // processed.
                            if (fpsAlgoBlotter_Sheet.Cells[RowIterator, fpsAlgoBlotter_Sheet.Columns[Status].Index].Text == "Cancelled")
                            {
                                fpsAlgoBlotter_Sheet.Rows[RowIterator].Visible = false;
                                fpsAlgoBlotter_Sheet.Cells[RowIterator, fpsAlgoBlotter_Sheet.Columns[Status].Index].Text = "";
                            }
                            #endregion
                        }
                    }
                    #region Updating Total Row

                    // Row 0 exchange outstanding is the parent total minus what the children hold
                    // out on that exchange, clamped at 0.
                    fpsAlgoBlotter_Sheet.Cells[0, fpsAlgoBlotter_Sheet.Columns[NSEOutQty].Index].Value = GetQty(snapShotQty.NseOutQuantity - tempNseOutQtyChild);
                    fpsAlgoBlotter_Sheet.Cells[0, fpsAlgoBlotter_Sheet.Columns[BSEOutQty].Index].Value = GetQty(snapShotQty.BseOutQuantity - tempBseOutQtyChild);
                    // Row 0 average price is (parent traded value - children traded value) / row 0
                    // traded quantity. For example, (400 * 100 - 34650) / 50 = 107; it shows "0"
                    // when row 0 traded nothing.
                    fpsAlgoBlotter_Sheet.Cells[0, fpsAlgoBlotter_Sheet.Columns[AveragePrice].Index].Value = clsBALCommon.gobjclsFunction.Moneyformat(ParentTradedQty == 0 ? "0" : GetQty((ParentValue - TotalValue) / ParentTradedQty).ToString(), clsBALCommon.gobjclsVariable.UserDeimalPrcNetPosition);
                    // Shows the sum of executed quantities from row 0 and every child record.
                    lblTotalTradedQtyValue.Text = oi.ToString();
                    // Trims the spare rows, reapplies hidden rows, filters and selection, then
                    // sizes the form to the final row count.
                    fpsAlgoBlotter_Sheet.Rows.Count = fpsAlgoBlotter_Sheet.NonEmptyRowCount;
                    SetPreviousSettings();
                    SetFormHeight(fpsAlgoBlotter_Sheet.NonEmptyRowCount); 
                    #endregion
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.UI, "frmAlgoOrderBlotter-PopulateStrategies", string.Empty, ex, string.Empty, clsConstantsEnums.EnumCriticality.Low, clsConstantsEnums.EnumRespOutputColor.Red, string.Empty, clsConstantsEnums.EnumRequestType.Custom);
            }
        }

        /// <summary>
        /// Marks the row holding a given child number as Transit right away, without a rebuild.
        /// Unknown numbers and hidden rows are ignored, and the next PopulateStrategies replaces
        /// the mark with the database state.
        /// </summary>
        public void SetAlgoOIStatusToTransit(double ChildOINumber)
        {
            try
            {
                if (childOI2rowMap.ContainsKey(ChildOINumber) && fpsAlgoBlotter_Sheet.Rows[childOI2rowMap[ChildOINumber]].Visible)
                {
                    fpsAlgoBlotter_Sheet.Cells[childOI2rowMap[ChildOINumber], fpsAlgoBlotter_Sheet.Columns[Status].Index].Text = "Transit";
                    if (_statusCellColorDictionary.ContainsKey("Transit"))
                    {
                        fpsAlgoBlotter_Sheet.Cells[childOI2rowMap[ChildOINumber], fpsAlgoBlotter_Sheet.Columns[Status].Index].BackColor = _statusCellColorDictionary["Transit"];
                    }
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.UI, "frmAlgoOrderBlotter", "SetAlgoOIStatusToTransit", ex, "", clsConstantsEnums.EnumCriticality.High, clsConstantsEnums.EnumRespOutputColor.Red, "", clsConstantsEnums.EnumRequestType.Custom);
            }
        }

        #endregion

        #region Events

        /// <summary>
        /// A timer refresh keeps filterEnabled as it is, unlike the Refresh button, which clears it
        /// before rebuilding.
        /// </summary>
        private void tmr_Refresh_Tick(object sender, EventArgs e)
        {
            PopulateStrategies();
        }

        private void btnRefresh_Click(object sender, EventArgs e)
        {
            try
            {
                filterEnabled = false;
                PopulateStrategies();
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.UI, "frmAlgoOrderBlotter", "btnRefresh_Click", ex, "", clsConstantsEnums.EnumCriticality.High, clsConstantsEnums.EnumRespOutputColor.Red, "", clsConstantsEnums.EnumRequestType.Custom);
            }
        }

        private void btnModify_Click(object sender, EventArgs e)
        {
            try
            {
                AlgoModifyClicked();
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.UI, "frmAlgoOrderBlotter", "btnModify_Click", ex, "", clsConstantsEnums.EnumCriticality.High, clsConstantsEnums.EnumRespOutputColor.Red, "", clsConstantsEnums.EnumRequestType.Custom);
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            try
            {
                AlgoCancelClicked();
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.UI, "frmAlgoOrderBlotter", "btnCancel_Click", ex, "", clsConstantsEnums.EnumCriticality.High, clsConstantsEnums.EnumRespOutputColor.Red, "", clsConstantsEnums.EnumRequestType.Custom);
            }
        }

        private void fpsAlgoBlotter_KeyUp(object sender, KeyEventArgs e)
        {
            try
            {
                // Shift+P, T, V, I, 1 and 2 all start the same modify flow; which form opens
                // depends only on the selected row's strategy. Shift+X starts cancel.
                if (e.Shift)
                {
                    if (e.KeyCode == System.Windows.Forms.Keys.P)
                    {
                        AlgoModifyClicked();
                    }
                    if (e.KeyCode == System.Windows.Forms.Keys.T)
                    {
                        AlgoModifyClicked();
                    }
                    if (e.KeyCode == System.Windows.Forms.Keys.V)
                    {
                        AlgoModifyClicked();
                    }
                    if (e.KeyCode == System.Windows.Forms.Keys.I)
                    {
                        AlgoModifyClicked();
                    }
                    if (e.KeyCode == System.Windows.Forms.Keys.D1)
                    {
                        AlgoModifyClicked();
                    }
                    if (e.KeyCode == System.Windows.Forms.Keys.D2)
                    {
                        AlgoModifyClicked();
                    }
                    if (e.KeyCode == System.Windows.Forms.Keys.X)
                    {
                        AlgoCancelClicked();
                    }
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.UI, "frmAlgoOrderBlotter", "fpsAlgoBlotter_KeyUp", ex, "", clsConstantsEnums.EnumCriticality.High, clsConstantsEnums.EnumRespOutputColor.Red, "", clsConstantsEnums.EnumRequestType.Custom);
            }
        }

        /// <summary>
        /// KeyPreview is on, so these keys reach the form even while the grid has focus. Escape
        /// closes the window. F1 opens buy order entry only for a BUY parent and F2 sell entry only
        /// for a SELL parent, with _AlgoOrderBlotterCalled true just for that call.
        /// </summary>
        private void frmAlgoOrderBlotter_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Escape)
                {
                    UnloadForm();
                }

                if (e.KeyCode == Keys.F1)
                {
                    if (oiSide == "BUY")
                    {
                        _AlgoOrderBlotterCalled = true;
                        clsMain.gobjFrmMdi.LoadOrderEntry(clsConstantsEnums.EnumOrderSide.Buy);
                        _AlgoOrderBlotterCalled = false;
                    }
                    else
                    {
                        return;
                    }
                }

                if (e.KeyCode == Keys.F2)
                {
                    if (oiSide == "SELL")
                    {
                        _AlgoOrderBlotterCalled = true;
                        clsMain.gobjFrmMdi.LoadOrderEntry(clsConstantsEnums.EnumOrderSide.Sell);
                        _AlgoOrderBlotterCalled = false;
                    }
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.UI, "frmAlgoOrderBlotter", "frmAlgoOrderBlotter_KeyPress", ex, "", clsConstantsEnums.EnumCriticality.High, clsConstantsEnums.EnumRespOutputColor.Red, "", clsConstantsEnums.EnumRequestType.Custom);
            }
        }

        /// <summary>
        /// A right-click on a column header swaps in the customise menu. A right-click on a cell
        /// swaps in the row menu and makes the cell under the pointer the active row, which modify
        /// reads. A row-header click in column 0 or 1 turns filter recording back on.
        /// </summary>
        private void fpsAlgoBlotter_CellClick(object sender, FarPoint.Win.Spread.CellClickEventArgs e)
        {
            try
            {
                if (e.Button == System.Windows.Forms.MouseButtons.Right)
                {
                    // To be used to show header menu only
                    if (e.ColumnHeader)
                    {
                        fpsAlgoBlotter.ContextMenuStrip = mnuAlgoBlotterHeader;
                        this.Focus();
                    }
                    else
                    {
                        fpsAlgoBlotter.ContextMenuStrip = mnuAlgoBlotter;
                        FarPoint.Win.Spread.HitTestInformation hit = fpsAlgoBlotter.HitTest(e.X, e.Y);
                        if (hit.RowViewport >= 0 && hit.ColumnViewport >= 0)
                        {
                            fpsAlgoBlotter_Sheet.ActiveRowIndex = fpsAlgoBlotter.GetCellFromPixel(hit.RowViewport, hit.ColumnViewport, e.X, e.Y).Row;
                        }
                        this.Focus();
                    }
                }
                if (e.Column == 0 || e.Column == 1)
                {
                    if (e.RowHeader)
                    {
                        filterEnabled = true;
                    }
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.UI, "frmAlgoOrderBlotter", "fpsAlgoBlotter_CellClick", ex, "", clsConstantsEnums.EnumCriticality.High, clsConstantsEnums.EnumRespOutputColor.Red, "", clsConstantsEnums.EnumRequestType.Custom);
            }
        }

        /// <summary>
        /// Reuses the shared preferences window unless it is missing or disposed; a new one is
        /// owned by this form and centred on screen.
        /// </summary>
        private void mnuCustomizeAlgoBlotter_Click(object sender, EventArgs e)
        {
            try
            {
                if (clsMain.gobjFrmMdi.gobjfrmAlgoPreferences == null)
                {
                    clsMain.gobjFrmMdi.gobjfrmAlgoPreferences = new frmAlgoPreferences();
                    clsMain.gobjFrmMdi.gobjfrmAlgoPreferences.Owner = this;
                    clsMain.gobjFrmMdi.gobjfrmAlgoPreferences.StartPosition = FormStartPosition.CenterScreen;
                    clsMain.gobjFrmMdi.gobjfrmAlgoPreferences.Show();
                }
                else
                {
                    if (clsMain.gobjFrmMdi.gobjfrmAlgoPreferences.IsDisposed)
                    {
                        clsMain.gobjFrmMdi.gobjfrmAlgoPreferences = new frmAlgoPreferences();
                        clsMain.gobjFrmMdi.gobjfrmAlgoPreferences.Owner = this;
                        clsMain.gobjFrmMdi.gobjfrmAlgoPreferences.StartPosition = FormStartPosition.CenterScreen;
                        clsMain.gobjFrmMdi.gobjfrmAlgoPreferences.Show();
                    }
                    else
                    {
                        clsMain.gobjFrmMdi.gobjfrmAlgoPreferences.Show();
                    }
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.UI, "frmAlgoOrderBlotter", "mnuCustomizeAlgoBlotter_Click", ex, "", clsConstantsEnums.EnumCriticality.High, clsConstantsEnums.EnumRespOutputColor.Red, "", clsConstantsEnums.EnumRequestType.Custom);
            }
        }

        /// <summary>
        /// Hides the selected visible mapped rows and records their positions in bulkHiddenAlgos,
        /// so the next rebuild hides the same positions again. The active row then moves up by one.
        /// </summary>
        private void mnuHideRow_Click(object sender, EventArgs e)
        {
            int ActiveRow = 0;
            List<int> rows2HideAlgo = new List<int>();
            #region Code to Get Rows Selected

            foreach (int rowKey in row2rowMap.Keys)
            {
                ActiveRow = fpsAlgoBlotter_Sheet.Cells[fpsAlgoBlotter_Sheet.Rows[row2rowMap[rowKey]].Index, fpsAlgoBlotter_Sheet.Columns[ChildOINumber1].Index].Row.Index;
                if (fpsAlgoBlotter_Sheet.IsSelected(ActiveRow, -1) && fpsAlgoBlotter_Sheet.Rows[ActiveRow].Visible)
                {
                    rows2HideAlgo.Add(row2rowMap[rowKey]);
                }
            }
            if (rows2HideAlgo.Count == 0)
            {
                lblErrMsg.Text = "No Rows selected";
                return;
            }

            #endregion

            for (int i = 0; i < rows2HideAlgo.Count; i++)
            {
                fpsAlgoBlotter_Sheet.Rows[rows2HideAlgo[i]].Visible = false;
                bulkHiddenAlgos.Add(rows2HideAlgo[i]);
            }
            fpsAlgoBlotter_Sheet.ActiveRowIndex = fpsAlgoBlotter_Sheet.ActiveRowIndex - 1;
            fpsAlgoBlotter.Focus();
        }

        private void mnuModifyAlgo_Click(object sender, EventArgs e)
        {
            AlgoModifyClicked();
        }

        private void mnuCancelAlgo_Click(object sender, EventArgs e)
        {
            AlgoCancelClicked();
        }

        /// <summary>
        /// Records each auto-filter choice on Status (0) or AlgoStatus (1) while filterEnabled is
        /// set, so SetPreviousSettings can reapply it after a rebuild. Choosing "(All)" clears the
        /// stored filter.
        /// </summary>
        private void fpsAlgoBlotter_AutoFilteringColumn(object sender, FarPoint.Win.Spread.AutoFilteringColumnEventArgs e)
        {
            try
            {
                if (filterEnabled)
                {
                    if (e.Column == 0)
                    {
                        previousStatusFilter = (e.FilterString == "(All)") ? string.Empty : e.FilterString;
                    }
                    else if (e.Column == 1)
                    {
                        previousAlgoFilter = (e.FilterString == "(All)") ? string.Empty : e.FilterString;
                    }
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.UI, "frmAlgoOrderBlotter", "fpsAlgoBlotter_AutoFilteringColumn", ex, "", clsConstantsEnums.EnumCriticality.High, clsConstantsEnums.EnumRespOutputColor.Red, "", clsConstantsEnums.EnumRequestType.Custom);
            }
        }

        /// <summary>
        /// Any mouse movement over the form clears the red error text left by cancel, modify or
        /// hide.
        /// </summary>
        private void frmAlgoOrderBlotter_MouseMove(object sender, MouseEventArgs e)
        {
            lblErrMsg.Text = "";
        }

        #endregion

        #region Buttons

        private void btnClose_Click(object sender, EventArgs e)
        {
            try
            {
                UnloadForm();
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.UI, "frmAlgoOrderBlotter", "btnClose_Click", ex, "", clsConstantsEnums.EnumCriticality.High, clsConstantsEnums.EnumRespOutputColor.Red, "", clsConstantsEnums.EnumRequestType.Custom);
            }
        }

        #endregion

        /// <summary>
        /// Lays out from the bottom: error label at height - 30 - 20, button box 41 px above it,
        /// grid filling down to 1 px above the box. At height 240 this gives the label at 190, the
        /// box at 149 and a grid 147 px tall. Buttons are right-aligned, Close 10 px in and the
        /// rest 5 px apart.
        /// </summary>
        private void frmAlgoOrderBlotter_Resize(object sender, EventArgs e)
        {
            try
            {
                int frmHeight = this.Height;
                int frmWidth = this.Width;

                lblErrMsg.Top = frmHeight - frmGap - errMsgHeight;
                gbButtons.Top = lblErrMsg.Top - controlBoxHeight - controlsGap;
                fpsAlgoBlotter.Height = gbButtons.Top - fpsAlgoBlotter.Top - controlsGap;

                lblErrMsg.Width = frmWidth - frmGap/2;
                gbButtons.Width = frmWidth - frmGap/2;
                fpsAlgoBlotter.Width = frmWidth - frmGap/2;
                
                btnClose.Left = gbButtons.Right - 10 - btnClose.Width;
                btnCancel.Left = btnClose.Left - 5 - btnCancel.Width;
                btnModify.Left = btnCancel.Left - 5 - btnModify.Width;
                btnRefresh.Left = btnModify.Left - 5 - btnRefresh.Width;
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.UI, "frmAlgoOrderBlotter", "frmAlgoOrderBlotter_Resize", ex, "", clsConstantsEnums.EnumCriticality.High, clsConstantsEnums.EnumRespOutputColor.Red, "", clsConstantsEnums.EnumRequestType.Custom);
            }
        }

        /// <summary>
        /// Saves column layout and window geometry under the same "AlgoOrderBlotter" key used when
        /// loading, marks settings changed and writes them, then detaches from the MDI parent.
        /// </summary>
        private void frmAlgoOrderBlotter_FormClosed(object sender, FormClosedEventArgs e)
        {
            try
            {
                SettingsManager.SaveFarPointColumnSettting(fpsAlgoBlotter_Sheet, "AlgoOrderBlotter");
                SettingsManager.SaveGridPositionSettings(this.Top, this.Left, this.Width, this.Height, "AlgoOrderBlotter");
                SettingsManager.IsDirty = true;
                SettingsManager.SaveSettings();
                clsUICommon.Win32Helper.SetForegroundWindow(this.Handle);
                clsMain.gobjFrmMdi.ReleaseMyForm(this);
                clsMain.gobjFrmMdi.gobjfrmAlgoOrderBlotter = null;
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.UI, "frmAlgoOrderBlotter", "frmAlgoOrderBlotter_FormClosed", ex, "", clsConstantsEnums.EnumCriticality.High, clsConstantsEnums.EnumRespOutputColor.Red, "", clsConstantsEnums.EnumRequestType.Custom);
            }
        }

        /// <summary>
        /// Registers this window as the application's active form each time it gains focus.
        /// </summary>
        private void frmAlgoOrderBlotter_Activated(object sender, EventArgs e)
        {
            clsBALCommon.gobjclsVariable.ActiveForm = this;
        }

        #region Designer

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer-built controls. The sheet starts with 34 columns, 20 rows of 18 px and a hidden
        /// row header; Refresh is the accept button, and KeyPreview routes keys to the form's
        /// KeyDown handler.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.gbButtons = new System.Windows.Forms.GroupBox();
            this.lblTotalTradedQtyValue = new System.Windows.Forms.Label();
            this.btnClose = new System.Windows.Forms.Button();
            this.lblTotalTradedQty = new System.Windows.Forms.Label();
            this.btnRefresh = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnModify = new System.Windows.Forms.Button();
            this.lblErrMsg = new System.Windows.Forms.Label();
            this.fpsAlgoBlotter = new FarPoint.Win.Spread.FpSpread();
            this.fpsAlgoBlotter_Sheet = new FarPoint.Win.Spread.SheetView();
            this.mnuAlgoBlotterHeader = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.mnuCustomizeAlgoBlotter = new System.Windows.Forms.ToolStripMenuItem();
            this.tmr_Refresh = new System.Windows.Forms.Timer(this.components);
            this.mnuAlgoBlotter = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.mnuHideRow = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuModifyAlgo = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuCancelAlgo = new System.Windows.Forms.ToolStripMenuItem();
            this.gbButtons.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fpsAlgoBlotter)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fpsAlgoBlotter_Sheet)).BeginInit();
            this.mnuAlgoBlotterHeader.SuspendLayout();
            this.mnuAlgoBlotter.SuspendLayout();
            this.SuspendLayout();
            // 
            // gbButtons
            // 
            this.gbButtons.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.gbButtons.Controls.Add(this.lblTotalTradedQtyValue);
            this.gbButtons.Controls.Add(this.btnClose);
            this.gbButtons.Controls.Add(this.lblTotalTradedQty);
            this.gbButtons.Controls.Add(this.btnRefresh);
            this.gbButtons.Controls.Add(this.btnCancel);
            this.gbButtons.Controls.Add(this.btnModify);
            this.gbButtons.Location = new System.Drawing.Point(3, 149);
            this.gbButtons.Name = "gbButtons";
            this.gbButtons.Size = new System.Drawing.Size(886, 40);
            this.gbButtons.TabIndex = 1;
            this.gbButtons.TabStop = false;
            // 
            // lblTotalTradedQtyValue
            // 
            this.lblTotalTradedQtyValue.BackColor = System.Drawing.Color.White;
            this.lblTotalTradedQtyValue.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblTotalTradedQtyValue.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTotalTradedQtyValue.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblTotalTradedQtyValue.Location = new System.Drawing.Point(134, 11);
            this.lblTotalTradedQtyValue.Name = "lblTotalTradedQtyValue";
            this.lblTotalTradedQtyValue.Size = new System.Drawing.Size(121, 23);
            this.lblTotalTradedQtyValue.TabIndex = 1;
            this.lblTotalTradedQtyValue.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnClose
            // 
            this.btnClose.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnClose.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnClose.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnClose.Location = new System.Drawing.Point(783, 11);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(94, 23);
            this.btnClose.TabIndex = 5;
            this.btnClose.Text = "&Close";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // lblTotalTradedQty
            // 
            this.lblTotalTradedQty.AutoSize = true;
            this.lblTotalTradedQty.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTotalTradedQty.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblTotalTradedQty.Location = new System.Drawing.Point(12, 16);
            this.lblTotalTradedQty.Name = "lblTotalTradedQty";
            this.lblTotalTradedQty.Size = new System.Drawing.Size(116, 13);
            this.lblTotalTradedQty.TabIndex = 0;
            this.lblTotalTradedQty.Text = "Total Traded Qty";
            // 
            // btnRefresh
            // 
            this.btnRefresh.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnRefresh.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnRefresh.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnRefresh.Location = new System.Drawing.Point(483, 11);
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.Size = new System.Drawing.Size(94, 23);
            this.btnRefresh.TabIndex = 2;
            this.btnRefresh.Text = "&Refresh";
            this.btnRefresh.UseVisualStyleBackColor = true;
            this.btnRefresh.Click += new System.EventHandler(this.btnRefresh_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCancel.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCancel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnCancel.Location = new System.Drawing.Point(683, 11);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(94, 23);
            this.btnCancel.TabIndex = 4;
            this.btnCancel.Text = "&Cancel Algo";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnModify
            // 
            this.btnModify.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnModify.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnModify.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnModify.Location = new System.Drawing.Point(583, 11);
            this.btnModify.Name = "btnModify";
            this.btnModify.Size = new System.Drawing.Size(94, 23);
            this.btnModify.TabIndex = 3;
            this.btnModify.Text = "&Modify Algo";
            this.btnModify.UseVisualStyleBackColor = true;
            this.btnModify.Click += new System.EventHandler(this.btnModify_Click);
            // 
            // lblErrMsg
            // 
            this.lblErrMsg.ForeColor = System.Drawing.Color.Red;
            this.lblErrMsg.Location = new System.Drawing.Point(3, 191);
            this.lblErrMsg.Name = "lblErrMsg";
            this.lblErrMsg.Size = new System.Drawing.Size(886, 20);
            this.lblErrMsg.TabIndex = 6;
            // 
            // fpsAlgoBlotter
            // 
            this.fpsAlgoBlotter.AccessibleDescription = "fpsAlgoBlotter, Sheet1, Row 0, Column 0, ";
            this.fpsAlgoBlotter.BackColor = System.Drawing.SystemColors.Control;
            this.fpsAlgoBlotter.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.fpsAlgoBlotter.Location = new System.Drawing.Point(3, 1);
            this.fpsAlgoBlotter.Name = "fpsAlgoBlotter";
            this.fpsAlgoBlotter.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.fpsAlgoBlotter.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] {
            this.fpsAlgoBlotter_Sheet});
            this.fpsAlgoBlotter.Size = new System.Drawing.Size(886, 146);
            this.fpsAlgoBlotter.TabIndex = 0;
            this.fpsAlgoBlotter.KeyUp += new System.Windows.Forms.KeyEventHandler(this.fpsAlgoBlotter_KeyUp);
            this.fpsAlgoBlotter.CellClick += new FarPoint.Win.Spread.CellClickEventHandler(this.fpsAlgoBlotter_CellClick);
            this.fpsAlgoBlotter.AutoFilteringColumn += new FarPoint.Win.Spread.AutoFilteringColumnEventHandler(this.fpsAlgoBlotter_AutoFilteringColumn);
            // 
            // fpsAlgoBlotter_Sheet
            // 
            this.fpsAlgoBlotter_Sheet.Reset();
            this.fpsAlgoBlotter_Sheet.SheetName = "Sheet1";
            this.fpsAlgoBlotter_Sheet.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.R1C1;
            this.fpsAlgoBlotter_Sheet.ColumnCount = 34;
            this.fpsAlgoBlotter_Sheet.RowCount = 20;
            this.fpsAlgoBlotter_Sheet.RowHeader.Columns.Default.Resizable = false;
            this.fpsAlgoBlotter_Sheet.RowHeader.Columns.Get(0).Width = 26F;
            this.fpsAlgoBlotter_Sheet.RowHeader.Visible = false;
            this.fpsAlgoBlotter_Sheet.Rows.Default.Height = 18F;
            this.fpsAlgoBlotter_Sheet.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.A1;
            // 
            // mnuAlgoBlotterHeader
            // 
            this.mnuAlgoBlotterHeader.BackColor = System.Drawing.Color.AliceBlue;
            this.mnuAlgoBlotterHeader.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.mnuAlgoBlotterHeader.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuCustomizeAlgoBlotter});
            this.mnuAlgoBlotterHeader.Name = "mnuBlotterHeader";
            this.mnuAlgoBlotterHeader.Size = new System.Drawing.Size(229, 26);
            // 
            // mnuCustomizeAlgoBlotter
            // 
            this.mnuCustomizeAlgoBlotter.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(240)))), ((int)(((byte)(253)))));
            this.mnuCustomizeAlgoBlotter.Font = new System.Drawing.Font("Verdana", 8.75F);
            this.mnuCustomizeAlgoBlotter.Name = "mnuCustomizeAlgoBlotter";
            this.mnuCustomizeAlgoBlotter.Size = new System.Drawing.Size(228, 22);
            this.mnuCustomizeAlgoBlotter.Text = "Customize Algo Blotter";
            this.mnuCustomizeAlgoBlotter.Click += new System.EventHandler(this.mnuCustomizeAlgoBlotter_Click);
            // 
            // tmr_Refresh
            // 
            this.tmr_Refresh.Interval = 10000;
            this.tmr_Refresh.Tick += new System.EventHandler(this.tmr_Refresh_Tick);
            // 
            // mnuAlgoBlotter
            // 
            this.mnuAlgoBlotter.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.mnuAlgoBlotter.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuHideRow,
            this.mnuModifyAlgo,
            this.mnuCancelAlgo});
            this.mnuAlgoBlotter.Name = "mnuBlotter";
            this.mnuAlgoBlotter.Size = new System.Drawing.Size(154, 70);
            // 
            // mnuHideRow
            // 
            this.mnuHideRow.Name = "mnuHideRow";
            this.mnuHideRow.Size = new System.Drawing.Size(153, 22);
            this.mnuHideRow.Text = "Hide Row";
            this.mnuHideRow.Click += new System.EventHandler(this.mnuHideRow_Click);
            // 
            // mnuModifyAlgo
            // 
            this.mnuModifyAlgo.Name = "mnuModifyAlgo";
            this.mnuModifyAlgo.Size = new System.Drawing.Size(153, 22);
            this.mnuModifyAlgo.Text = "Modify Algo";
            this.mnuModifyAlgo.Click += new System.EventHandler(this.mnuModifyAlgo_Click);
            // 
            // mnuCancelAlgo
            // 
            this.mnuCancelAlgo.Name = "mnuCancelAlgo";
            this.mnuCancelAlgo.Size = new System.Drawing.Size(153, 22);
            this.mnuCancelAlgo.Text = "Cancel Algo";
            this.mnuCancelAlgo.Click += new System.EventHandler(this.mnuCancelAlgo_Click);
            // 
            // frmAlgoOrderBlotter
            // 
            this.AcceptButton = this.btnRefresh;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.AliceBlue;
            this.ClientSize = new System.Drawing.Size(892, 213);
            this.Controls.Add(this.fpsAlgoBlotter);
            this.Controls.Add(this.lblErrMsg);
            this.Controls.Add(this.gbButtons);
            this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(1000, 600);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(700, 240);
            this.Name = "frmAlgoOrderBlotter";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "Algo Order Blotter";
            this.Load += new System.EventHandler(this.frmAlgoOrderBlotter_Load);
            this.Activated += new System.EventHandler(this.frmAlgoOrderBlotter_Activated);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmAlgoOrderBlotter_FormClosed);
            this.Resize += new System.EventHandler(this.frmAlgoOrderBlotter_Resize);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.frmAlgoOrderBlotter_MouseMove);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmAlgoOrderBlotter_KeyDown);
            this.gbButtons.ResumeLayout(false);
            this.gbButtons.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fpsAlgoBlotter)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fpsAlgoBlotter_Sheet)).EndInit();
            this.mnuAlgoBlotterHeader.ResumeLayout(false);
            this.mnuAlgoBlotter.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

    }
}
