/*
 * Runs a bulk order entry form whose FarPoint grid holds one order per row, with an inserted
 * checkbox column at index 0 for row selection and a "select all" header cell. Either constructor
 * builds the same 200-row grid; the one taking a clsSocketLayer also subscribes to
 * portfolio-security and basket-order socket events. On load, PopulateData fills the exchange,
 * side, segment and market-type combos first, and in portfolio mode loads rows from the portfolio
 * orders. The form then picks the segment and exchange, sets column visibility, subscribes events,
 * loads offline data, sorts by client and shows the controls for its mode.
 * IsFromPortfolioOrderEntry, Exchange and BuySell must be set before the form loads, since loading
 * reads them.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using RaldeVia.MiraVex;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using Microsoft.VisualBasic;
using EvtaNo.BNCSUI;
using System.Data.OleDb;
using System.Linq;
using TormeDex;
using System.IO.Compression;

namespace EvtaNo.BNCSUI
{
    public partial class frmBulkOrderEntry : Form
    {
        
        /// <summary>
        /// Assigned only by the constructor that takes a socket layer; the parameterless
        /// constructor leaves it null.
        /// </summary>
        private clsSocketLayer mobjSocket;
        private double _LTP;
        private double _IssueSize;
        private int lintRowCounter;
        private bool _addPressedOnThread;
        private bool _modifyPressedOnThread;
        private int noofrecord;
        private bool complete;
        private int miSerialNo;
        private int M_LAST_BULK_ORDER_SENT;
        private bool share;
        private bool portfoliochange;
        private bool basketresponse;
        private bool isResponseReceived;
        // Signalled by tmr_portfolio_LTP_Tick to end the wait for the portfolio LTP reply of an add or a modify.
        private readonly System.Threading.AutoResetEvent _goAdd = new System.Threading.AutoResetEvent(false);
        private readonly System.Threading.AutoResetEvent _goModify = new System.Threading.AutoResetEvent(false);
        private int _indexOfRowToBeModified;

        /// <summary>
        /// Grid column indexes in fpsBulkOrder_Sheet1, counted after the checkbox column has been
        /// inserted at index 0, so the first data column is 1. For example, load sorts by
        /// frmBulkOrderEntry_ClientID (15) and hides or shows columns 7 to 9 (expiry, strike,
        /// option type) by segment.
        /// </summary>
        private const int frmBulkOrderEntry_Exch = 1;
        private const int frmBulkOrderEntry_BuySell = 2;
        private const int frmBulkOrderEntry_OC = 3;
        private const int frmBulkOrderEntry_UV = 4;
        private const int frmBulkOrderEntry_Instrument = 5;
        private const int frmBulkOrderEntry_Symbol = 6;
        private const int frmBulkOrderEntry_ExpDate = 7;
        private const int frmBulkOrderEntry_StrPrice = 8;
        private const int frmBulkOrderEntry_Opt = 9;
        private const int frmBulkOrderEntry_Series = 10;
        private const int frmBulkOrderEntry_OrderQty = 11;
        private const int frmBulkOrderEntry_Price = 12;
        private const int frmBulkOrderEntry_TrgPrice = 13;
        private const int frmBulkOrderEntry_MProt = 14;
        private const int frmBulkOrderEntry_ClientID = 15;
        private const int frmBulkOrderEntry_Mkt = 16;
        private const int frmBulkOrderEntry_Book = 17;
        private const int frmBulkOrderEntry_AON = 18;
        private const int frmBulkOrderEntry_MFQty = 19;
        private const int frmBulkOrderEntry_CounterBroker = 20;
        private const int frmBulkOrderEntry_OrderTime = 21;
        private const int frmBulkOrderEntry_GTDt = 22;
        private const int frmBulkOrderEntry_GTDays = 23;
        private const int frmBulkOrderEntry_DiscQty = 24;
        private const int frmBulkOrderEntry_Settler = 25;
        private const int frmBulkOrderEntry_Remarks = 26;
        private const int frmBulkOrderEntry_OrdType = 27;
        private const int frmBulkOrderEntry_ErrorMsg = 28;
        private const int frmBulkOrderEntry_Product = 29;
        private const int frmBulkOrderEntry_Session = 30;
        private const int frmBulkOrderEntry_Settlement_Type = 31;
        private const int frmBulkOrderEntry_LegType = 32;
        private const int frmBulkOrderEntry_Pro_Client = 33;
        private const int frmBulkOrderEntry_SerialNo = 34;
        private const int frmBulkOrderEntry_LegNo = 35;
        private const int frmBulkOrderEntry_SecurityID = 36;
        private const int frmBulkOrderEntry_DrvFlag = 37;
        private const int frmBulkOrderEntry_SRNO = 38;
        private const int frmBulkOrderEntry_CustID = 39;
        private const int frmBulkOrderEntry_EMarginDate = 40;

        private bool isResFromITS;
        private bool isHoldAlreadyPlaced;
        private bool isHoldSuccess;
        private long RandomTokenGen;
        private bool tokenRecieved;
        private short OrderSequenceNo;
        private double FundsOrQuantity;
        private int noOfOrdersSent;
        private int noOfOrdersReceived;
        private const string bank = "Bank";
        private const string dp = "DP";
        private const string spnlBankDp = "Panel";

        int mintModifySrNo = -1;
        clsOrderEntry mobjorder = new clsOrderEntry();
        List<clsOrderEntry> mclsOrderEntryList = new List<clsOrderEntry>();
        /// <summary>
        /// One CheckBoxCellType instance serves both the checkbox column and its header cell, so
        /// both show the same cell type.
        /// </summary>
        private CheckBoxCellType lchkType = new CheckBoxCellType();

        private string msbuysell = string.Empty;
        private string mssecid = string.Empty;
        private string msprice = string.Empty;
        private string msqty = string.Empty;
        private string msclient = string.Empty;
        private string msexchang = string.Empty;
        private string msinstrument = string.Empty;
        private string mssettler = string.Empty;
        private string mssymbol = string.Empty;
        private string msExpDate = string.Empty;
        private string msStrPrice = string.Empty;
        private string msopttype = string.Empty;
        private string msproduct = string.Empty;
        private string mssettlementtype = string.Empty;
        private string mssettlementtypeafterhold = string.Empty;
        private string msprocli = string.Empty;
        private string portfolioname = string.Empty;
        private string ChkExchange = string.Empty;
        private string ChkSegment = string.Empty;
        private string clientportfolio = string.Empty;
        private string msfile = string.Empty;
        private string msFileName = string.Empty;
        private string mssegment = string.Empty;

        /// <summary>
        /// Builds the grid without a socket layer, so no socket events are subscribed and the
        /// progress bar keeps its designer state.
        /// </summary>
        public frmBulkOrderEntry()
        {
            InitializeComponent();
            InitializeResources();
            try
            {
                // The checkbox type is set on column 0 before the saved column settings load.
                // Inserting a new column at 0 then shifts that column to index 1, so the new
                // column 0 needs the cell type set again.
                fpsBulkOrder_Sheet1.Columns[0].CellType = lchkType;
                SettingsManager.LoadFarPointColumnSettting(fpsBulkOrder_Sheet1, "BulkOrderEntry");

                //additional column for "Select All" checkbox in first column
                fpsBulkOrder_Sheet1.AddColumns(0, 1);
                fpsBulkOrder_Sheet1.Columns[0].CellType = lchkType;
                // The header cell of the checkbox column is a checkbox too; load clears it to
                // false.
                fpsBulkOrder_Sheet1.ColumnHeader.Cells[0, 0].CellType = lchkType;

                fpsBulkOrder.HorizontalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.Never;
                fpsBulkOrder_Sheet1.ColumnHeader.Rows[0].HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
                fpsBulkOrder_Sheet1.Rows.Default.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;

                // The grid starts with a fixed 200 blank rows, and the checkbox cell of every one
                // of them is marked Locked.
                fpsBulkOrder_Sheet1.RowCount = 200;
                for (int i = 0; i < fpsBulkOrder_Sheet1.RowCount; i++)
                {
                    fpsBulkOrder_Sheet1.Cells[i, 0].Locked = true;
                }
                // Buttons start disabled while the grid is empty; PopulateData enables them only
                // after it loads portfolio orders.
                EnableDisableButtons(false);
            }
            catch (Exception ex)
            {
                // Errors are logged and not rethrown, so the form still opens, possibly with the
                // grid only partly configured.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.INFO,
                "Bulk Order Entry", "Loading Grid Settings :", ex, string.Empty);
            }
        }

        /// <summary>
        /// PopulateData replaces this list with the portfolio orders when the form opens in
        /// portfolio mode.
        /// </summary>
        List<clsOrderEntry> listOrdersFromPortfolio = new List<clsOrderEntry>();
        private bool _isAddPressedOnBulkOrder = false;
        public bool IsAddPressedOnBulkOrder
        {
            get
            {
                return _isAddPressedOnBulkOrder;
            }
            set
            {
                _isAddPressedOnBulkOrder = value;
            }
        }

        private bool _isModifyPressedOnBulkOrder = false;
        public bool IsModifyPressedOnBulkOrder
        {
            get
            {
                return _isModifyPressedOnBulkOrder;
            }
            set
            {
                _isModifyPressedOnBulkOrder = value;
            }
        }

        /// <summary>
        /// Read by PopulateData and by load, so it must be set before the form is shown: it limits
        /// the segment list to EQUITY, loads portfolio rows and locks the market type combo.
        /// </summary>
        private bool _isFromPortfolioOrderEntry = false;
        public bool IsFromPortfolioOrderEntry
        {
            get
            {
                return _isFromPortfolioOrderEntry;
            }
            set
            {
                _isFromPortfolioOrderEntry = value;
            }
        }

        private string _exchange;
        /// <summary>
        /// Read by PopulateData as the portfolio exchange and copied into the exchange-send combo
        /// on load.
        /// </summary>
        public string Exchange
        {
            get
            {
                return _exchange;
            }
            set
            {
                _exchange = value;
            }
        }

        private string _buySell;
        /// <summary>
        /// Passed by PopulateData to the portfolio lookup as the side of the orders to load.
        /// </summary>
        public string BuySell
        {
            get
            {
                return _buySell;
            }
            set
            {
                _buySell = value;
            }
        }

        private string _segment;
        public string Segment
        {
            get
            {
                return _segment;
            }
            set
            {
                _segment = value;
            }
        }

        /// <summary>
        /// Maps a segment code to the segment combo text and sets the exchange: E to EQUITY, D to
        /// DERIVATIVE, F to CURRENCY, G to COMMODITY. SS also sets market type SS, choosing
        /// CURRENCY or DERIVATIVE by the flag. Any other code changes nothing, not even the
        /// exchange. For example ("NSE", "SS", false) ends with DERIVATIVE, SS and NSE.
        /// </summary>
        public void SetExchForUploadFile(string exch, string segment, bool isSegmentCurrency)
        {
            if (segment == "E")
            {
                this.cboSegment.Text = "EQUITY";
                this.cboExchange.Text = exch;
            }
            else if (segment == "D")
            {
                this.cboSegment.Text = "DERIVATIVE";
                this.cboExchange.Text = exch;
            }
            else if (segment == "F")
            {
                this.cboSegment.Text = "CURRENCY";
                this.cboExchange.Text = exch;
            }
            else if (segment == "G")
            {
                this.cboSegment.Text = "COMMODITY";
                this.cboExchange.Text = exch;
            }
            else if (segment == "SS")
            {
                if (isSegmentCurrency)
                {
                    this.cboSegment.Text = "CURRENCY";
                    this.cboMktType.Text = "SS";
                    this.cboExchange.Text = exch;
                }
            }
            // The SS branch in the chain above acts only for currency, so the non-currency SS case
            // is handled here, after the chain.
            if (segment == "SS" && !isSegmentCurrency)
            {
                this.cboSegment.Text = "DERIVATIVE";
                this.cboMktType.Text = "SS";
                this.cboExchange.Text = exch;
            }
        }

        /// <summary>
        /// Same grid setup as the parameterless constructor, plus the socket event handlers and a
        /// hidden, disabled progress bar.
        /// </summary>
        public frmBulkOrderEntry(clsSocketLayer mobjSocket)
        {
            InitializeComponent();
            InitializeResources();

            try
            {
                this.mobjSocket = mobjSocket;
                // The handlers are attached before any grid setup, so if setup throws and is
                // logged, the socket events stay subscribed.
                mobjSocket.TC_INT_PORTFOLIO_SECURITY_RESP += new clsSocketLayer.DataReceivedEventHandler(mobjSocket_TC_INT_PORTFOLIO_SECURITY_RESP);
                mobjSocket.TC_INT_BASKET_ORDER_REQ_Recieved += new clsSocketLayer.DataReceivedEventHandler(mobjSocket_TC_INT_BASKET_ORDER_REQ_Recieved);

                fpsBulkOrder_Sheet1.Columns[0].CellType = lchkType;
                SettingsManager.LoadFarPointColumnSettting(fpsBulkOrder_Sheet1, "BulkOrderEntry");

                //additional column for "Select All" checkbox in first column
                fpsBulkOrder_Sheet1.AddColumns(0, 1);
                fpsBulkOrder_Sheet1.Columns[0].CellType = lchkType;
                fpsBulkOrder_Sheet1.ColumnHeader.Cells[0, 0].CellType = lchkType;

                fpsBulkOrder.HorizontalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.Never;
                fpsBulkOrder_Sheet1.ColumnHeader.Rows[0].HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
                fpsBulkOrder_Sheet1.Rows.Default.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;

                fpsBulkOrder_Sheet1.RowCount = 200;
                for (int i = 0; i < fpsBulkOrder_Sheet1.RowCount; i++)
                {
                    fpsBulkOrder_Sheet1.Cells[i, 0].Locked = true;
                }

                EnableDisableButtons(false);
                prgBrOrderSent.Visible = false;
                prgBrOrderSent.Enabled = false;
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.INFO,
                "Bulk Order Entry", "Loading Grid Settings :", ex, string.Empty);
            }
        }

        /// <summary>
        /// Both constructors call this right after InitializeComponent, because it writes to
        /// controls that must already exist. It applies the trading-window form settings, then
        /// replaces the caption of each listed label, group, radio button and button with its
        /// resource string.
        /// </summary>
        private void InitializeResources()
        {
            Form objForm = this;
            clsUICommon.GetFormSettings(ref objForm, clsConstantsEnums.EnumFormWindowType.TradingWindow);

            lblExch.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmBulkOrderEntry_lblExch");
            lblBuySell.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmBulkOrderEntry_lblBuySell");
            grpSegment.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmBulkOrderEntry_grpSegment");
            rdoEquity.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmBulkOrderEntry_rdoEquity");
            rdoDerivative.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmBulkOrderEntry_rdoDerivative");
            rdoBoth.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmBulkOrderEntry_rdoBoth");
            grpSortBy.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmBulkOrderEntry_grpSortBy");
            rdoSymbol.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmBulkOrderEntry_rdoSymbol");
            rdoClient.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmBulkOrderEntry_rdoClient");
            btnAdd.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmBulkOrderEntry_btnAdd");
            btnOrdModify.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmBulkOrderEntry_btnOrdModify");
            btnOrdCancel.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmBulkOrderEntry_btnOrdCancel");
            btnSave.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmBulkOrderEntry_btnSave");
            btnSend.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmBulkOrderEntry_btnSend");
            btnClose.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmBulkOrderEntry_btnClose");

        }

        #region Initialization

        /// <summary>
        /// Order matters here: PopulateData fills the combos first, so the Text and SelectedItem
        /// values set afterwards can match existing items.
        /// </summary>
        private void frmBulkOrderEntry_Load(object sender, EventArgs e)
        {
            try
            {
                fpsBulkOrder.AllowColumnMove = false;
                PopulateData();
                cboExchSend.Text = Exchange;
                fpsBulkOrder_Sheet1.ColumnHeader.Cells[0, 0].Value = false;
                // The segment is taken from the user's instrument only when every product family
                // is enabled: BSE or NSE cash, a derivative segment, a currency segment, and both
                // MCX and NCDEX commodity. A non-EQUITY instrument is mapped through GetSegment:
                // code F gives CURRENCY, G gives COMMODITY and any other code gives DERIVATIVE.
                if (clsVariables.gblnBSE || clsVariables.gblnNSE)
                {
                    if (clsVariables.gblnBSEDrv || clsVariables.gblnNSEDrv)
                    {
                        if (clsVariables.gblnBSECdx || clsVariables.gblnNSECdx)
                        {
                            if (clsVariables.gblnMCXCmd && clsVariables.gblnNCDEXCmd)
                            {
                                if (clsBALCommon.gobjclsVariable.UserInstrument != "EQUITY")
                                {
                                    if (clsBALCommon.gobjclsVariable.GetSegment[clsBALCommon.gobjclsVariable.UserInstrument.ToUpper()] == "F")
                                    {
                                        cboSegment.Text = "CURRENCY";
                                    }
                                    else if (clsBALCommon.gobjclsVariable.GetSegment[clsBALCommon.gobjclsVariable.UserInstrument.ToUpper()] == "G")
                                    {
                                        cboSegment.Text = "COMMODITY";
                                    }
                                    else
                                        cboSegment.Text = "DERIVATIVE";
                                }
                                else
                                    cboSegment.Text = "EQUITY";
                            }
                        }
                    }
                }

                // ChkSegment then overrides the segment through SelectedItem, using the same codes
                // as SetExchForUploadFile plus "ALL". In portfolio mode the segment list holds
                // only EQUITY.
                if (ChkSegment != null || ChkSegment != string.Empty)
                {
                    if (ChkSegment == "F")
                    {

                        cboSegment.SelectedItem = "CURRENCY";
                    }
                    else if (ChkSegment == "D")
                    {
                        cboSegment.SelectedItem = "DERIVATIVE";
                    }
                    else if (ChkSegment == "G")
                    {
                        cboSegment.SelectedItem = "COMMODITY";
                    }
                    else if (ChkSegment == "E")
                    {
                        cboSegment.SelectedItem = "EQUITY";
                    }
                    else if (ChkSegment == "ALL")
                    {
                        cboSegment.SelectedItem = "ALL";
                    } 
                }
                // On a normal open, the user's default exchange is applied unless it is ALL. When
                // opened from net position, ALL is chosen whenever the combo has more than one
                // entry.
                if (!clsBALCommon.gobjclsVariable.bulkOrderEntryFromNetPositn)
                {
                    if (clsBALCommon.gobjclsVariable.UserExchange != "ALL")
                    {
                        cboExchange.Text = clsBALCommon.gobjclsVariable.UserExchange;
                    }
                    for (int j = 0; j < this.cboExchange.Items.Count; j++)
                    {
                        if (cboExchange.Items[j].ToString() == "ALL")
                        {
                            cboExchange.SelectedIndex = j;
                            break;
                        }
                    }

                }
                else if (cboExchange.Items.Count > 1)
                {
                    cboExchange.Text = "ALL";
                }

                // The net-position flag is cleared so the next opening of the form takes the
                // normal path.
                clsBALCommon.gobjclsVariable.bulkOrderEntryFromNetPositn = false;

                // EQUITY hides the expiry, strike and option columns, while DERIVATIVE, COMMODITY
                // and ALL show them. CURRENCY changes neither, so those columns keep their earlier
                // state.
                if (cboSegment.Text == "EQUITY")
                {
                    fpsBulkOrder_Sheet1.Columns[frmBulkOrderEntry_ExpDate].Visible = false;
                    fpsBulkOrder_Sheet1.Columns[frmBulkOrderEntry_StrPrice].Visible = false;
                    fpsBulkOrder_Sheet1.Columns[frmBulkOrderEntry_Opt].Visible = false;
                }
                if (cboSegment.Text == "DERIVATIVE" || cboSegment.Text == "COMMODITY")
                {
                    fpsBulkOrder_Sheet1.Columns[frmBulkOrderEntry_ExpDate].Visible = true;
                    fpsBulkOrder_Sheet1.Columns[frmBulkOrderEntry_StrPrice].Visible = true;
                    fpsBulkOrder_Sheet1.Columns[frmBulkOrderEntry_Opt].Visible = true;
                }
                if (cboSegment.Text == "ALL")
                {
                    fpsBulkOrder_Sheet1.Columns[frmBulkOrderEntry_ExpDate].Visible = true;
                    fpsBulkOrder_Sheet1.Columns[frmBulkOrderEntry_StrPrice].Visible = true;
                    fpsBulkOrder_Sheet1.Columns[frmBulkOrderEntry_Opt].Visible = true;
                }

                SubscribeEvents();


                // Reads the exchange, side and market-type text as set above, so it must run after
                // the combos are chosen.
                Populate_Offline(cboExchange.Text, cboBuySell.Text, cboMktType.Text);

                // Client sorting is fixed here: the client option is checked and the symbol option
                // disabled before the sort is chosen.
                rdoClient.Checked = true;
                rdoSymbol.Enabled = false;

                if (rdoClient.Checked)
                {
                    SortSpreadByCol(frmBulkOrderEntry_ClientID);
                }
                else
                    SortSpreadByCol(frmBulkOrderEntry_Symbol);

                SetColor();

                // Three modes. Portfolio mode locks the market type. Bulk square-off hides add,
                // cancel, modify and save along with the exchange-send selector. Any other mode
                // hides only the exchange-send selector, so it stays visible only in portfolio
                // mode.
                if (IsFromPortfolioOrderEntry)
                {
                    cboMktType.Enabled = false;
                    lblMktType.Enabled = false;
                }
                else if (clsBALCommon.gobjclsVariable.gbBulkSqrOff)
                {
                    this.btnAdd.Visible = false;
                    this.btnOrdCancel.Visible = false;
                    this.btnOrdModify.Visible = false;
                    this.btnSave.Visible = false;
                    this.lblExchSend.Visible = false;
                    this.cboExchSend.Visible = false;
                }
                else
                {
                    lblExchSend.Visible = false;
                    cboExchSend.Visible = false;
                }
                SettingsManager.SetFormPosition(this, clsConstantsEnums.EnumFormPosition.BottomLeft);
                fpsBulkOrder.Focus();
                fpsBulkOrder_Sheet1.ClearSelection();
                // When the active row is the first one, the whole first row is selected across all
                // columns (one row starting at row 0, column 0).
                if (fpsBulkOrder_Sheet1.ActiveRowIndex == 0)
                {
                    fpsBulkOrder_Sheet1.AddSelection(0, 0, 1, fpsBulkOrder_Sheet1.Columns.Count);
                }
                // The bank and DP panel starts disabled whatever the mode.
                pnlBankDp.Enabled = false;
               
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.INFO,
                "BulkOrderEntry-Load()", "BulkOrderEntry-Load()", ex, string.Empty, clsConstantsEnums.EnumCriticality.High);
            }
        }

        /// <summary>
        /// Under code access security, the Demand throws SecurityException if a caller lacks
        /// unmanaged-code permission, before the window style is read. The composited style makes
        /// Windows paint the form and its child controls double-buffered, which reduces flicker
        /// when the grid redraws.
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                new System.Security.Permissions.SecurityPermission(System.Security.Permissions.SecurityPermissionFlag.UnmanagedCode).Demand();
                CreateParams cp = base.CreateParams;
                cp.ExStyle |= 0x02000000;   // turn on WS_EX_COMPOSITED
                return cp;
            }
        }

        /// <summary>
        /// Fills the exchange, exchange-send, side and segment combos. In portfolio mode it then
        /// narrows the segment list to EQUITY and loads one grid row per portfolio order. Errors
        /// are logged and not rethrown, so the later steps of load still run.
        /// </summary>
        private void PopulateData()
        {
            try
            {
                PopulateExchange();
                PopulateExchangeSend();
                PopulateBuySell();
                PopulateSegment();
                if (IsFromPortfolioOrderEntry)
                {
                    cboSegment.Items.Clear();
                    cboSegment.Items.Add("EQUITY");
                    // The segment radio buttons are passed as they stand when the form loads.
                    listOrdersFromPortfolio = clsBALCommon.gobjclsPortfolioOrderEntry.PopulateBulkStructFromPortfolio(Exchange, BuySell, rdoEquity.Checked, rdoDerivative.Checked, rdoBoth.Checked);

                    int i = 0;

                    // The 200 blank rows are replaced by exactly as many rows as there are orders,
                    // filled in list order from index 0. With no orders, the blank grid and
                    // disabled buttons stay as they are.
                    if (listOrdersFromPortfolio.Count > 0)
                    {
                        fpsBulkOrder_Sheet1.Rows.Clear();
                        fpsBulkOrder_Sheet1.Rows.Add(0, listOrdersFromPortfolio.Count);

                        foreach (clsOrderEntry item in listOrdersFromPortfolio)
                        {
                            clsOrderEntry ordBulk = new clsOrderEntry();
                            ordBulk = item;

                            PopulateDataGridRow(i, ordBulk);
                            i = i + 1;
                        }

                        EnableDisableButtons(true);
                    }
                }
                else
                {
                    cboSegment.Enabled = true;
                }
                //Populate Market Type
                PopulateMktType();
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.INFO,
                "frmBulkOrderEntry_PopulateData", string.Empty, ex, string.Empty);
            }
        }

        /// <summary>
        /// Starts from the shared exchange list, which must be bound to a DataTable or the cast
        /// throws. A copy of that table is edited and rebound so the shared list is left unchanged.
        /// </summary>
        private void PopulateExchange()
        {
            object cboExchObj = cboExchange;
            clsBALCommon.gobjclsFunction.PopulateExchange(ref cboExchObj, true);
            DataTable dt = ((DataTable)cboExchange.DataSource).Copy();
            DataRow[] row;
            // BSE and NSE are removed only when all three of their segments (cash, derivative,
            // currency) are off. MCX and NCDEX are removed only when their commodity flag is off.
            if (!clsVariables.gblnBSE && !clsVariables.gblnBSEDrv && !clsVariables.gblnBSECdx)
            {
                row = dt.Select("SEM_EXCH_SYMBL = 'BSE'");
                if (row != null && row.Length > 0) dt.Rows.Remove(row[0]);
            }
            if (!clsVariables.gblnNSE && !clsVariables.gblnNSEDrv && !clsVariables.gblnNSECdx)
            {
                row = dt.Select("SEM_EXCH_SYMBL = 'NSE'");
                if (row != null && row.Length > 0) dt.Rows.Remove(row[0]);
            }
            if (!clsVariables.gblnMCXCmd)
            {
                row = dt.Select("SEM_EXCH_SYMBL = 'MCX'");
                if (row != null && row.Length > 0) dt.Rows.Remove(row[0]);
            }
            if (!clsVariables.gblnNCDEXCmd)
            {
                row = dt.Select("SEM_EXCH_SYMBL = 'NCDEX'");
                if (row != null && row.Length > 0) dt.Rows.Remove(row[0]);
            }
            // ALL is kept only when at least three rows remain. For example, a table with ALL and
            // NSE has two rows, so only NSE is offered.
            if (dt.Rows.Count <= 2)
            {
                row = dt.Select("SEM_EXCH_SYMBL = 'ALL'");
                dt.Rows.Remove(row[0]);
            }
            // The combo is unbound before DisplayMember and ValueMember are set, so the new table
            // binds with the right columns from the start.
            cboExchange.DataSource = null;
            cboExchange.DisplayMember = "SEM_EXCH_SYMBL";
            cboExchange.ValueMember = "SEM_EXCH_ID";
            cboExchange.DataSource = dt;
        }
        #endregion

        /// <summary>
        /// Lists four fixed exchanges whatever the enabled flags are. Items are appended without
        /// clearing first, so each call adds another four.
        /// </summary>
        private void PopulateExchangeSend()
        {
            cboExchSend.Items.Add("NSE");
            cboExchSend.Items.Add("BSE");
            cboExchSend.Items.Add("MCX");
            cboExchSend.Items.Add("NCDEX");
        }

        #region Added For Bulk Order

        /// <summary>
        /// The shared helper fills the side combo through a ref object parameter, the same pattern
        /// PopulateExchange uses.
        /// </summary>
        private void PopulateBuySell()
        {
            object cboObj = cboBuySell;
            clsBALCommon.gobjclsFunction.PopulateSide(ref cboObj, true);
        }

        /// <summary>
        /// NL is always offered, and SS only for DERIVATIVE, CURRENCY or COMMODITY. The first item,
        /// NL, is then selected, so an EQUITY segment ends with just NL selected.
        /// </summary>
        private void PopulateMktType()
        {
            cboMktType.Items.Clear();
            cboMktType.Items.Add("NL");
            if (cboSegment.Text == "DERIVATIVE" || cboSegment.Text == "CURRENCY" || cboSegment.Text == "COMMODITY")
            {
                cboMktType.Items.Add("SS");
            }
            cboMktType.SelectedIndex = 0;
        }
        #endregion
    }
}
