/*
 * Builds and wires up the order blotter window, a FarPoint spread of order-instruction rows. The
 * constructor loads colours, cell styles, spread layout, column visibility and menu images from
 * XML settings and resources, then sets up the empty maps and the hover tooltip grid. The Load
 * handler positions the form, restores saved settings and row order, fills the sheet from the
 * database, and only then attaches the market-broadcast and order-update handlers. Right-click
 * handling picks the header or row context menu and moves the active row to the clicked cell.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.IO.Compression;
using System.Threading;
using System.Timers;
using System.Windows.Forms;
using Timer = System.Timers.Timer;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using FarPoint.Win.Spread.Model;
using RaldeVia.MiraVex;
using TormeDex;
using System.Linq;
using RaldeVia.DrataVex.MarketWatch;
using RKLib.ExportData;
using RaldeVia.BRAVERELComponentLayer.ExtendedControls;
using System.Runtime.InteropServices;

namespace EvtaNo.BNCSUI
{
    public partial class frmBlotter : Form
    {
        /// <summary>
        /// Both lists start empty at construction, so readers never see null unless a list is
        /// reassigned.
        /// </summary>
        public List<BlotterDetailForBulkSlicing> BulkOISendlistOfOis = new List<BlotterDetailForBulkSlicing>();
        public List<BlotterDetailForBulkSlicing> listOfOis = new List<BlotterDetailForBulkSlicing>();
        private List<double> hiddenRowsList = new List<double>();
        /// <summary>
        /// Starts at -1, which no sheet row index can take.
        /// </summary>
        int cutOIRowNumber = -1;
        /// <summary>
        /// Keyed by a double, the same key type used by tag2tagMap and tag2tokenMap, and created
        /// empty here rather than in the constructor.
        /// </summary>
        public Dictionary<double, Blottersettings> rowSequence = new Dictionary<double, Blottersettings>();
        private Dictionary<int, List<double>> D2userId = new Dictionary<int, List<double>>();

        public List<string> bulkSelectedOis = new List<string>();

        /// <summary>
        /// The key codes are held as ints so they can be compared against raw integer key values
        /// without casting back to Keys.
        /// </summary>
        private int CTRLKEYVALUE = (int)Keys.ControlKey;
        private int SHIFTKEYVALUE = (int)Keys.ShiftKey;
        #region Broadcast Queue
        /// <summary>
        /// All four queues are created empty with the form; nothing in this file adds to them or
        /// removes from them.
        /// </summary>
        public Queue<BlotterBestBidAskValues> mobjBroadcastVal = new Queue<BlotterBestBidAskValues>();
        public Queue<BlotterQuantity> mobjQueueSending = new Queue<BlotterQuantity>();
        public Queue<BlotterQuantity> mobjQueue = new Queue<BlotterQuantity>();
        public Queue<BlotterQuantity> mobjQueueBulkSlicing = new Queue<BlotterQuantity>();
        #endregion Broadcast Queue
        #region Constructor
        /// <summary>
        /// Only builds the designer controls; it skips InitializeResources, the lookup
        /// dictionaries, the tooltip setup and _bcastHandler, all of which only the parameterized
        /// constructor sets.
        /// </summary>
        public frmBlotter()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Adds an extended window style bit each time Windows asks for the creation parameters of
        /// this form's handle.
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                // Demands unmanaged-code permission before reading the base parameters; if the
                // demand fails it throws and the handle is not created.
                new System.Security.Permissions.SecurityPermission(System.Security.Permissions.SecurityPermissionFlag.UnmanagedCode).Demand();
                var createParamsResult = base.CreateParams;
                // OR-ing keeps every extended style the base class already set and only adds this
                // one bit.
                createParamsResult.ExStyle |= 0x2000000;
                return createParamsResult;
            }
        }

        /// <summary>
        /// In parameterized Constructor BusinessLayer will be initilized.
        /// </summary>
        /// <param name="bcastHandlerLayer"></param>
        public frmBlotter(clsBcastHandlerLayer bcastHandlerLayer)
        {
            InitializeComponent();
            // Runs after InitializeComponent because it configures fpMainSpread, fpMainSheet and
            // the menu items, which exist only once the designer code has run.
            InitializeResources();
            this.token2tagMap = new Dictionary<string, List<string>>();
            this.tag2tagMap = new Dictionary<double, string>();
            this.tag2tokenMap = new Dictionary<double, List<string>> ();
            this._bcastHandler = bcastHandlerLayer;
            // Binding Home and End to SpreadActions.None turns these keys into no-ops whenever
            // focus is on the spread or inside it.
            fpMainSpread.GetInputMap(InputMapMode.WhenAncestorOfFocused).Put(new Keystroke(Keys.Home, Keys.None), FarPoint.Win.Spread.SpreadActions.None);
            fpMainSpread.GetInputMap(InputMapMode.WhenAncestorOfFocused).Put(new Keystroke(Keys.End, Keys.None), FarPoint.Win.Spread.SpreadActions.None);
            // These maps are created after InitializeResources, so nothing run by that method can
            // read them.
            this.rowLastRefreshTime = new Dictionary<string, int>();
            this.colColorReserTimer = new Dictionary<int, Timer>();
            this.timerToIndex = new Dictionary<Timer, int>();
            this._vwap_NSE_BASE_VOL = new Dictionary<double, double>();
            this._vwap_BSE_BASE_VOL = new Dictionary<double, double>();
            this._vwap_NSE_BASE_ATP = new Dictionary<double, double>();
            this._vwap_BSE_BASE_ATP = new Dictionary<double, double>();
            this._vwap_NSE_INCR_VOL = new Dictionary<double, double>();
            this._vwap_BSE_INCR_VOL = new Dictionary<double, double>();
            this._vwap_NSE_INCR_ATP = new Dictionary<double, double>();
            this._vwap_BSE_INCR_ATP = new Dictionary<double, double>();
            this.BlotterReassignOI = new Dictionary<int, string>();
            ToolTipInitialization();
        }
        public void ToolTipInitialization()
        {
            #region ToolTip Initialization
            // Thirteen rows but only rows 1 to 12 get a label; row 0 keeps an empty label cell.
            tooltip.ColumnCount = 2;
            tooltip.RowCount = 13;
            tooltip.CellBorderStyle = DataGridViewCellBorderStyle.None;
            tooltip.ColumnHeadersVisible = false;
            tooltip.RowHeadersVisible = false;
            tooltip.Rows[1].Cells[0].Value = "Total Qty";
            tooltip.Rows[2].Cells[0].Value = "Pending Qty";
            tooltip.Rows[3].Cells[0].Value = "Executed Qty";
            tooltip.Rows[4].Cells[0].Value = "Status";
            tooltip.Rows[5].Cells[0].Value = "Avg Price";
            tooltip.Rows[6].Cells[0].Value = "Client Name";
            tooltip.Rows[7].Cells[0].Value = "Security Name";
            tooltip.Rows[8].Cells[0].Value = "Best Bid";
            tooltip.Rows[9].Cells[0].Value = "Best Ask";
            tooltip.Rows[10].Cells[0].Value = "LTP";
            tooltip.Rows[11].Cells[0].Value = "Order Instruction";
            tooltip.Rows[12].Cells[0].Value = "OINumber";
            // 15 pixels for each of the 13 rows gives 195, matching the per-row height set in the
            // loop below.
            tooltip.Height = 15 * 13;
            tooltip.Width = 250;
            DataGridViewCellStyle style = new DataGridViewCellStyle();
            // The alternate row colour comes from the active theme, so the tooltip's striping
            // follows whatever theme is loaded when the form is built.
            style.BackColor = clsBALCommon.gobjclsVariable.ConvertToColor(clsBALCommon.gobjclsVariable.ActiveTheme.SpreadAlternateColor);
            tooltip.AlternatingRowsDefaultCellStyle = style;
            DataGridViewCellStyle cellStyle = new DataGridViewCellStyle();
            // Only column 0, the label column, gets the bold 7-point font; values in column 1 keep
            // the default style.
            cellStyle.Font = new Font(FontFamily.GenericSansSerif, 7f, FontStyle.Bold);
            tooltip.Columns[0].DefaultCellStyle.ApplyStyle(cellStyle);
            // 120 plus 130 equals the 250-pixel tooltip width, so the two columns fill it exactly.
            tooltip.Columns[0].Width = 120;
            tooltip.Columns[1].Width = 130;
            for (int i = 0; i <= tooltip.RowCount - 1; i++)
            {
                tooltip.Rows[i].Height = 15;
            }
            #endregion ToolTip Initialization
        }
       /// <summary>
       /// Load File Setting from XML file link.
       /// </summary>
        private void InitializeResources()
        {
            // These colours and codes are set before the try block, so they are in place even if
            // loading the settings below throws.
            _buyCellStyle = Color.FromArgb(108, 170, 244);
            _sellCellStyle = Color.FromArgb(248, 116, 78);
            _buyValue = '1';
            _sellValue = '2';
            _bspValue = Convert.ToChar('B');
            _sspValue = Convert.ToChar('S');
            
            try
            {
                // Created fresh before being passed by ref, so the loaders get non-null
                // dictionaries to fill.
                _statusCellStyleDictionary = new Dictionary<string, DataGridViewCellStyle>();
                _statusCellColorDictionary = new Dictionary<string, Color>();
                // The blotter XML is loaded first, and the style, spread and column calls that
                // follow run after it; the second LoadSettings call switches to the general
                // application XML before the grid position is read.
                SettingsManager.LoadSettings(clsBALCommon.gobjclsVariable.ApplicationSettingsXMLPathForBlotter);
                SettingsManager.LoadCellStyleSettings(ref _statusCellStyleDictionary, "OrderBlotter");
                SettingsManager.LoadCellStyleSettings(ref _statusCellColorDictionary, "OrderBlotter");
                // The drag-drop flag is turned on only for the spread-settings call and turned off
                // straight after, so just that call sees it as true.
                clsBALCommon.gobjclsVariable.gbIsRowDragDrop = true;
                SettingsManager.GetFarSpreadSettings_Blotter(ref fpMainSpread, ref fpMainSheet, false, false);
                clsBALCommon.gobjclsVariable.gbIsRowDragDrop = false;
                SettingsManager.LoadFarPointColumnSetttingForBlotter(fpMainSheet, "OrderBlotter");

                SettingsManager.LoadSettings(clsBALCommon.gobjclsVariable.ApplicationSettingsXMLPath);
                SettingsManager.LoadGridPositionSettings(ref _top, ref _left, ref _widht, ref _height, "OrderBlotter");
                // The algo price and algo status columns are shown only when the login has the
                // algo privilege.
                fpMainSheet.Columns[AlgoAvgPrice].Visible = clsBALCommon.gobjclsLogin.gbAlgoPrivilege;
                fpMainSheet.Columns[AlgoStatusText].Visible = clsBALCommon.gobjclsLogin.gbAlgoPrivilege;
                // When neither the NSE nor the BSE derivative flag is set, the expiry, option type
                // and strike columns are hidden.
                if(clsVariables.gblnNSEDrv == false && clsVariables.gblnBSEDrv == false)
                {
                    fpMainSheet.Columns[ExpiryDate].Visible = false;
                    fpMainSheet.Columns[OptionType].Visible = false;
                    fpMainSheet.Columns[StrikePrice].Visible = false;
                }
                SettingsManager.LoadGridPositionSettings(ref _top, ref _left, ref _widht, ref _height, "OrderBlotter");
                // Vertical grid lines are turned off and both scroll bars appear only when the
                // content overflows.
                this.ShowVerticalGridLines = false;
                this.fpMainSpread.VerticalScrollBarPolicy = ScrollBarPolicy.AsNeeded;
                this.fpMainSpread.HorizontalScrollBarPolicy = ScrollBarPolicy.AsNeeded;

                // Each menu image is looked up by name for the current culture and cast to Image;
                // a resource that is not found returns null, leaving the item with no image.
                mnuAcceptRequest.Image = (System.Drawing.Image)clsBALCommon.gobjclsVariable.TWSResMgr.GetObject("Accept_Request", clsBALCommon.gobjclsVariable.CurrentCultureInfo);
                mnuAssignReassign.Image = (System.Drawing.Image)clsBALCommon.gobjclsVariable.TWSResMgr.GetObject("AssignReassign1", clsBALCommon.gobjclsVariable.CurrentCultureInfo);
                mnuCancelOI.Image = (System.Drawing.Image)clsBALCommon.gobjclsVariable.TWSResMgr.GetObject("Cancel_OI_1", clsBALCommon.gobjclsVariable.CurrentCultureInfo);
                mnuGenMulOrders.Image = (System.Drawing.Image)clsBALCommon.gobjclsVariable.TWSResMgr.GetObject("generate_multiple_orders", clsBALCommon.gobjclsVariable.CurrentCultureInfo);
                mnuRejectRequest.Image = (System.Drawing.Image)clsBALCommon.gobjclsVariable.TWSResMgr.GetObject("Reject_Request", clsBALCommon.gobjclsVariable.CurrentCultureInfo);
                mnuModifyOI.Image = (System.Drawing.Image)clsBALCommon.gobjclsVariable.TWSResMgr.GetObject("ReopenModify", clsBALCommon.gobjclsVariable.CurrentCultureInfo);
                mnuSimultaneousOrdEntry.Image = (System.Drawing.Image)clsBALCommon.gobjclsVariable.TWSResMgr.GetObject("Portfolio_Orders", clsBALCommon.gobjclsVariable.CurrentCultureInfo);
                mnuSimultaneousAcross.Image = (System.Drawing.Image)clsBALCommon.gobjclsVariable.TWSResMgr.GetObject("sim_cross", clsBALCommon.gobjclsVariable.CurrentCultureInfo);
                mnuSimultaneousSame.Image = (System.Drawing.Image)clsBALCommon.gobjclsVariable.TWSResMgr.GetObject("repositionMW", clsBALCommon.gobjclsVariable.CurrentCultureInfo);
                mnuDFD.Image = (System.Drawing.Image)clsBALCommon.gobjclsVariable.TWSResMgr.GetObject("done_for_day", clsBALCommon.gobjclsVariable.CurrentCultureInfo);
                mnuModCancelSlice.Image = (System.Drawing.Image)clsBALCommon.gobjclsVariable.TWSResMgr.GetObject("modify_cancel1", clsBALCommon.gobjclsVariable.CurrentCultureInfo);
                mnuApplyFilter.Image = (System.Drawing.Image)clsBALCommon.gobjclsVariable.TWSResMgr.GetObject("apply_filter", clsBALCommon.gobjclsVariable.CurrentCultureInfo);
                mnuSetFilter.Image = (System.Drawing.Image)clsBALCommon.gobjclsVariable.TWSResMgr.GetObject("set_filter", clsBALCommon.gobjclsVariable.CurrentCultureInfo);
                // mnuEnableTooltip is assigned again further down with the "ToolTip" resource, and
                // that later assignment is the one the menu shows.
                mnuEnableTooltip.Image = (System.Drawing.Image)clsBALCommon.gobjclsVariable.TWSResMgr.GetObject("preferences", clsBALCommon.gobjclsVariable.CurrentCultureInfo);
                mnuHideRow.Image = (System.Drawing.Image)clsBALCommon.gobjclsVariable.TWSResMgr.GetObject("hide_row", clsBALCommon.gobjclsVariable.CurrentCultureInfo);
                mnuSendToAlgo.Image = (System.Drawing.Image)clsBALCommon.gobjclsVariable.TWSResMgr.GetObject("send_to_algo", clsBALCommon.gobjclsVariable.CurrentCultureInfo);
                mnuChangeSeries.Image = (System.Drawing.Image)clsBALCommon.gobjclsVariable.TWSResMgr.GetObject("change_series", clsBALCommon.gobjclsVariable.CurrentCultureInfo);
                mnuDelegateRedelegate.Image = (System.Drawing.Image)clsBALCommon.gobjclsVariable.TWSResMgr.GetObject("_delegate", clsBALCommon.gobjclsVariable.CurrentCultureInfo);
                mnuCancelAlgo.Image = (System.Drawing.Image)clsBALCommon.gobjclsVariable.TWSResMgr.GetObject("delete_mkt_watch", clsBALCommon.gobjclsVariable.CurrentCultureInfo);
                mnuModifyAlgo.Image = (System.Drawing.Image)clsBALCommon.gobjclsVariable.TWSResMgr.GetObject("modify_algo", clsBALCommon.gobjclsVariable.CurrentCultureInfo);
                mnuReleaseVWAPOrders.Image = (System.Drawing.Image)clsBALCommon.gobjclsVariable.TWSResMgr.GetObject("release_VWAP", clsBALCommon.gobjclsVariable.CurrentCultureInfo);
                mnuOIDetails.Image = (System.Drawing.Image)clsBALCommon.gobjclsVariable.TWSResMgr.GetObject("New_OI", clsBALCommon.gobjclsVariable.CurrentCultureInfo);
                mnuReleaseBSE.Image = (System.Drawing.Image)clsBALCommon.gobjclsVariable.TWSResMgr.GetObject("bse", clsBALCommon.gobjclsVariable.CurrentCultureInfo);
                mnuReleaseNSE.Image = (System.Drawing.Image)clsBALCommon.gobjclsVariable.TWSResMgr.GetObject("nse", clsBALCommon.gobjclsVariable.CurrentCultureInfo);
                mnuTradeAggregation.Image = (System.Drawing.Image)clsBALCommon.gobjclsVariable.TWSResMgr.GetObject("trade_agg", clsBALCommon.gobjclsVariable.CurrentCultureInfo);
                mnuModTrdAggregationType.Image = (System.Drawing.Image)clsBALCommon.gobjclsVariable.TWSResMgr.GetObject("modify_trade", clsBALCommon.gobjclsVariable.CurrentCultureInfo);
                mnuReleaseVWAPBSE.Image = (System.Drawing.Image)clsBALCommon.gobjclsVariable.TWSResMgr.GetObject("bse", clsBALCommon.gobjclsVariable.CurrentCultureInfo);
                mnuReleaseVWAPNSE.Image = (System.Drawing.Image)clsBALCommon.gobjclsVariable.TWSResMgr.GetObject("nse", clsBALCommon.gobjclsVariable.CurrentCultureInfo);
                mnuReleaseVWAPALL.Image = (System.Drawing.Image)clsBALCommon.gobjclsVariable.TWSResMgr.GetObject("Modify", clsBALCommon.gobjclsVariable.CurrentCultureInfo);
                mnuEnableTooltip.Image = (System.Drawing.Image)clsBALCommon.gobjclsVariable.TWSResMgr.GetObject("ToolTip", clsBALCommon.gobjclsVariable.CurrentCultureInfo);
                mnuExporttoExcel.Image = (System.Drawing.Image)clsBALCommon.gobjclsVariable.TWSResMgr.GetObject("ExportToExcel", clsBALCommon.gobjclsVariable.CurrentCultureInfo);
                // Both context menus get the same 7-point Verdana font.
                mnuBlotter.Font = new Font("Verdana", 7f, FontStyle.Regular, GraphicsUnit.Point, 0);
                mnuBlotterHeader.Font = new Font("Verdana", 7.0f, FontStyle.Regular, GraphicsUnit.Point, 0);

                SettingsManager.GetBlotterColumnSettingsForAlgo("OrderBlotter", "AlgoOrderBlotter");
            }
            catch (Exception ex)
            {
                // Any failure above is logged and swallowed, so construction goes on with whatever
                // settings had loaded before the exception.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Error, "frmBlotter-InitializeResources", "", ex, "", 0, clsConstantsEnums.EnumRespOutputColor.None, String.Empty, clsConstantsEnums.EnumRequestType.AnyEvent);
            }
        }

        /// <summary>
        /// 1.In frmBlotter Load calls SetPosition To place frmBlotter.
        /// 2.UI Settings are done here.
        /// 3.Saved settings and OI sequence are loaded.
        /// 4.Blotter Got Populated from the database.
        /// 5.Broadcast and OI update events are subscribed.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void frmBlotter_Load(object sender, EventArgs e)
        {
            try
            {
                // SetPosition runs first, before any settings or data are loaded.
                SetPosition();

                // The sheet starts with ten rows.
                fpMainSheet.Rows.Count = 10;
                
                fpMainSheet.Columns[DealerId].HorizontalAlignment = CellHorizontalAlignment.Center;

                
                // Set true here; the check further down may clear it for user type 'H' once the
                // database rows are loaded.
                clsBALCommon.gobjclsVariable.lbOIflag = true;
                // Flag for OI Addition or Updation
                clsBALCommon.gobjclsVariable.mnImageCount = 0;
                // The spread's current font family, size and style are saved as the user-defined
                // font values before the saved settings are applied.
                userDefFontFamily = fpMainSpread.Font.FontFamily.ToString();
                userDefFontSize = fpMainSpread.Font.Size;
                userDefFonStyle = fpMainSpread.Font.Style;

                // Saved settings and the OI sequence load before PopulateBlotterFromDataBase, so
                // the rows come in with that configuration and order already in place.
                GetBlotterSavedSettings();
                GetOISequnce();
                
                PopulateBlotterFromDataBase();
                // Only for user type 'H': when GetFixAssignedStatus returns false, the OI flag is
                // cleared and the status screen is told there is no new OI.
                if (clsBALCommon.gobjclsLogin.UserType == 'H')
                {
                    if (!GetFixAssignedStatus())
                    {
                        clsBALCommon.gobjclsVariable.lbOIflag = false;
                        clsMain.gobjFrmMdi.gobjfrmStatusScreen.SetNewOIStatus(false);
                    }
                }
                
                AddIcon(2, false);
               
                // Runs after the sheet is populated and before the menus are set and the handlers
                // attached.
                PickfromQInitial();

                SetMenuSettings();
                // Broadcast and update handlers are attached only after the grid is filled, so no
                // update arrives while the initial rows are still loading.
                _bcastHandler.OnMBPBcastArrival += new clsBcastHandlerLayer.TC_MBP_BCAST_EventHandler(_bcastHandler_OnMBPBcastArrival);
                _bcastHandler.OnMKTPICBcastArrival += new clsBcastHandlerLayer.TC_EQU_BSE_MARKET_PIC_BCAST_EventHandler(_bcastHandler_OnMKTPICBcastArrival);
                _bcastHandler.OnSpreadMBPBcastArrival += new clsBcastHandlerLayer.TC_MBP_SPREAD_BCAST_EventHandler(_bcastHandler_OnSpreadMBPBcastArrival);
                DbUpdate.OIUpdatedFromOrders += new UpdateOIFromOrders(SetData);
                DbUpdate.RejectRequestraised += new RejectRequest(RejectRequestraised);
                OIHandler.OIFromOrdersResp += new OIFromOrders(SetData_T);
                DbUpdate.SendAcceptRejectRequestraised += new SendAcceptRejectRequest(SendAcceptRejectRequestraised);
                DbUpdate.PickFromQRequest_Raised += new PickFromQ(PickFromQRequest_Raised);
                ApplySetting();
                // Selection works by whole rows and allows several separate ranges, which the
                // multi-select context-menu path relies on.
                fpMainSheet.SelectionUnit = SelectionUnit.Row;
                fpMainSheet.SelectionPolicy = SelectionPolicy.MultiRange;
                // The NSE release item is hidden only when both the NSE cash and NSE derivative
                // flags are off; the BSE item depends on the BSE flag alone.
                if(!clsVariables.gblnNSE && !clsVariables.gblnNSEDrv)
                {
                    mnuReleaseNSE.Visible = false;
                }
                if(!clsVariables.gblnBSE)
                {
                    mnuReleaseBSE.Visible = false;
                }
                // This check reads the string gstrUserType, whereas the earlier 'H' check reads
                // the char clsBALCommon.gobjclsLogin.UserType.
                if(clsVariables.gstrUserType != "H")
                {
                    mnuDelegateRedelegate.Visible = false;
                }
                // Lets code elsewhere close this form's row context menu through the shared
                // HideContextMenu event.
                clsBALCommon.gobjclsFunction.HideContextMenu += new clsFunctions.SendToback(gobjclsFunction_HideContextMenu);
            }
            catch (Exception ex)
            {
                // Errors are logged and swallowed, so a failure part-way leaves the later steps,
                // such as event subscription and menu visibility, undone.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Error, string.Empty, "frmBlotter-Load()", ex, string.Empty, 0, clsConstantsEnums.EnumRespOutputColor.None, String.Empty, clsConstantsEnums.EnumRequestType.AnyEvent);
                
            }
        }
        /// <summary>
        /// Attaches the same three broadcast handlers as frmBlotter_Load; because += adds another
        /// delegate, calling this while they are still attached makes each broadcast run its
        /// handler twice.
        /// </summary>
        public void SubscibeEvents()
        {
            _bcastHandler.OnMBPBcastArrival += new clsBcastHandlerLayer.TC_MBP_BCAST_EventHandler(_bcastHandler_OnMBPBcastArrival);
            _bcastHandler.OnMKTPICBcastArrival += new clsBcastHandlerLayer.TC_EQU_BSE_MARKET_PIC_BCAST_EventHandler(_bcastHandler_OnMKTPICBcastArrival);
            _bcastHandler.OnSpreadMBPBcastArrival += new clsBcastHandlerLayer.TC_MBP_SPREAD_BCAST_EventHandler(_bcastHandler_OnSpreadMBPBcastArrival);
        }
        private void gobjclsFunction_HideContextMenu()
        {
            // Hides the row context menu only when it is showing; the header menu is left alone.
            if (mnuBlotter.Visible)
            {
                mnuBlotter.Visible = false;
            }
        }
        #endregion Constructor

        /// <summary>
        /// Sets the header or row context menu on right click and activates the clicked row.
        /// </summary>
        private void fpMainSpread_CellClick(object sender, CellClickEventArgs e)
        {
            // Only right clicks are handled; left clicks fall through untouched.
            if (e.Button == MouseButtons.Right)
            {
                // A header click swaps in the header menu and returns without changing the active
                // row.
                if (e.ColumnHeader) // cell and Column header mouse events are seperated by this wat
                {
                    fpMainSpread.ContextMenuStrip = mnuBlotterHeader;
                    this.Focus();
                    return;
                }
                else
                {
                    fpMainSpread.ContextMenuStrip = mnuBlotter;
                    // With multi-select on, the active row is not moved, so the current selection
                    // stays intact for the menu action.
                    if (!clsVariables.isBlotterMultiselected)
                    {
                        // Negative viewport indexes mean the click fell outside any cell viewport,
                        // so the active row is left as it was.
                        HitTestInformation info = fpMainSpread.HitTest(e.X, e.Y);
                        if (info.RowViewport >= 0 && info.ColumnViewport >= 0)
                        {
                            // The clicked row is stored in the rowIndex field as well as made
                            // active, so later menu handlers can read which row was clicked.
                            rowIndex = fpMainSpread.GetCellFromPixel(info.RowViewport, info.ColumnViewport, e.X, e.Y).Row;
                            fpMainSheet.ActiveRowIndex = rowIndex;
                        }
                    }
                    this.Focus();
                }
            }
        }

        /// <summary>
        /// Closes tooltip when cursor leaves the spread
        /// </summary>
        private void fpMainSpread_MouseLeave(object sender, EventArgs e)
        {
            // The shared tooltip form may not exist yet, so it is hidden only when it is not null.
            if (clsMain.gobjFrmMdi.gobjfrmToolTip != null)
            {
                clsMain.gobjFrmMdi.gobjfrmToolTip.Visible = false;
            }
        }
    }
}
