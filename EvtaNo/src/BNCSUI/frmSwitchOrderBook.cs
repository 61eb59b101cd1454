/*
 * Shows switch orders in a FarPoint grid and lets the user refresh them, cancel one, or open its
 * activity history. Every outgoing request is built as an interactive structure, passed through
 * Twiddle, serialized with RawSerialize and sent through clsMain.gobjFrmMdi.SendDataToOrs. Replies
 * arrive as socket events that re-enter on the UI thread, check segment, message code or sequence
 * number, and then fill the shared tables clsVariables.tableExchangeSwitch or
 * tableSwitchActivityBook before rebinding a grid. Load must run SubscribeEvents, and FormClosed
 * must run UnSubscribeEvents. isRefreshPendingPressed lets only one query be outstanding at a
 * time, and OrderSequenceNo ties cancel replies to the last cancel this form sent.
 */
using FarPoint.Win;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using RaldeVia.MiraVex;
using RaldeVia.BRAVERELComponentLayer.InteractiveLib;
using System;
using System.Data;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;
using InteractiveStructure = RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure;

namespace EvtaNo.BNCSUI
{
    public partial class frmSwitchOrderBook : Form
    {
        /// <summary>
        /// Socket layer given to the parameterized constructor. SubscribeEvents and
        /// UnSubscribeEvents attach handlers only when it is non-null, so a form built with the
        /// parameterless constructor receives no query, cancel or activity replies.
        /// </summary>
        private clsSocketLayer mobjOrsSocket;
        /// <summary>
        /// Backing field for PropActiveRowIndex. btnOrdCancel_Click sets it to the grid's active
        /// row and btnRefresh_Click resets it to 0. The query-response handler gives the grid focus
        /// only when it is 0.
        /// </summary>
        private int ActiveRowIndex;
        /// <summary>
        /// Raised by OnSendData when it has subscribers. The rejection handler refreshes the book
        /// only while this event has no subscribers.
        /// </summary>
        public event SendQueryHandler SendQuery;
        /// <summary>
        /// Query filters. saveState copies them from the query window and generateQueryForm copies
        /// them back. SendMFESwitchQueryRequest and setTitle read them.
        /// </summary>
        private string Exchid;
        private string Scheme;
        private char Status;
        private string Client;
        private string Source;
        private string PropOnlineOfflineMode;
        /// <summary>
        /// Sequence number of the last cancel request, stored by cancelRequest. The internal-error,
        /// cancellation, offline-cancel and rejection handlers act only on replies whose header
        /// SeqNo equals it, so replies to other requests are ignored.
        /// </summary>
        private short OrderSequenceNo;

        /// <summary>
        /// Set by cancelRequest when building the cancel did not complete.
        /// </summary>
        private bool isCancelBuildFailed = false;

        /// <summary>
        /// Row that was active when a cancel was started. A value of 0 makes the query-response
        /// handler focus the grid after the reload.
        /// </summary>
        public int PropActiveRowIndex
        {
            get
            {
                return ActiveRowIndex;
            }
            set
            {
                ActiveRowIndex = value;
            }
        }

        /// <summary>
        /// Exchange filter. When the source is EXCHANGE, the value "ALL" is sent as the wildcard
        /// "%" and any other value is sent unchanged. setTitle shows an empty value as "Both
        /// Exchange".
        /// </summary>
        public string PropExcgId
        {
            get
            {
                return Exchid;
            }

            set
            {
                Exchid = value;
            }
        }

        /// <summary>
        /// Scheme filter. saveState always sets "%", which setTitle shows as "All Schemes" and
        /// which the query sends padded to 30 characters.
        /// </summary>
        public string PropScheme
        {
            get
            {
                return Scheme;
            }

            set
            {
                Scheme = value;
            }
        }

        /// <summary>
        /// Status flag produced by getStatusFlag from the query window's status text. It is sent as
        /// ReqOrdStatus. generateQueryForm maps it back to display text and treats 'C' specially in
        /// OffMarket mode.
        /// </summary>
        public char PropStatus
        {
            get
            {
                return Status;
            }

            set
            {
                Status = value;
            }
        }

        /// <summary>
        /// Client filter. An empty value is titled "All Clients". For user type 'T',
        /// SendMFESwitchQueryRequest sends "%" in place of an empty client.
        /// </summary>
        public string PropClient
        {
            get
            {
                return Client;
            }

            set
            {
                Client = value;
            }
        }

        /// <summary>
        /// Source filter. "EXCHANGE", "DISTRIBUTION" and "ALL" each pick a branch in
        /// SendMFESwitchQueryRequest and setTitle. Any other value leaves both the source and the
        /// exchange fields empty in the query.
        /// </summary>
        public string PropSource
        {
            get
            {
                return Source;
            }

            set
            {
                Source = value;
            }
        }

        /// <summary>
        /// Session filter stored in the field PropOnlineOfflineMode. "Online" sends OnOffMode 'N'
        /// and "OffMarket" sends 'O'. Any other value leaves OnOffMode at its default.
        /// </summary>
        public string OnlineOfflineMode
        {
            get
            {
                return PropOnlineOfflineMode;
            }

            set
            {
                PropOnlineOfflineMode = value;
            }
        }

        /// <summary>
        /// Sheet and spread that cancel and activity requests read the selected row from. They
        /// start as new detached instances, and Load points them at the designer grid
        /// fpSprSwitchOrderBook and its first sheet.
        /// </summary>
        public SheetView objActiveSheet = new SheetView();

        public FpSpread objActiveSpread = new FpSpread();

        /// <summary>
        /// Signature matching the socket handlers. Each handler wraps itself in this delegate to
        /// call itself again through Invoke on the form's thread.
        /// </summary>
        private delegate void ORSResp(byte[] pRelayDataReceived);

        /// <summary>
        /// Gate for RefreshButton: a query is sent only while this is true.
        /// SendMFESwitchQueryRequest clears it. The query-response handler sets it again on a
        /// no-records reply, after the message with MsgType 'T', or on an exception. A refresh
        /// clicked while a query is outstanding therefore does nothing.
        /// </summary>
        private bool isRefreshPendingPressed = true;

        /// <summary>
        /// Session chosen by GetSession for the active row and read by cancelRequest to pick the
        /// transaction code and session type.
        /// </summary>
        string msMode = string.Empty;

        /// <summary>
        /// Builds the controls only. No socket is stored, so SubscribeEvents attaches nothing for
        /// this instance.
        /// </summary>
        public frmSwitchOrderBook()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Stores the socket that SubscribeEvents later uses. A failure during InitializeComponent
        /// is logged and not rethrown, so the caller still gets an instance.
        /// </summary>
        public frmSwitchOrderBook(clsSocketLayer mobjClsSocket)
        {
            try
            {
                InitializeComponent();
                mobjOrsSocket = mobjClsSocket;
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.FILE, "frmSwitchOrderBook", "Parameterized Constructor", ex, string.Empty, clsConstantsEnums.EnumCriticality.High, clsConstantsEnums.EnumRespOutputColor.Red, "According to the user");
            }
        }

        /// <summary>
        /// All initilization are here
        /// </summary>
        private void frmSwitchOrderBook_Load(object sender, EventArgs e)
        {
            try
            {
                // Registers the form once under its Name. A second instance with the same Name is
                // neither added to dictMFForms nor pushed on mfFormStack.
                if (!clsVariables.dictMFForms.ContainsKey(this.Name))
                {
                    clsVariables.dictMFForms.Add(this.Name, this);
                    clsVariables.mfFormStack.Push(this);
                }

                //INITIALISE THE SPREADSHEET SETTINGS
                InitializeSpreadSettings();
                PopulateOrders();

                //INITIALISE FORM SETTINGS                
                Form _form = this;
                // GetFormSettings takes the form by ref, and this cannot be passed by ref, so a
                // local copy of the reference is used.
                clsUICommon.GetFormSettings(ref _form, clsConstantsEnums.EnumFormWindowType.OrderWindow);
                SettingsManager.SetFormPosition(this, clsConstantsEnums.EnumFormPosition.None);

                // Handlers are attached before gobjfrmSwitchOrderBookMF is set. The query and
                // activity handlers reach the form through that MDI reference, so a reply that
                // arrives in this gap cannot use it yet.
                SubscribeEvents();

                // Sets the column layout, sizes the rows to tableExchangeSwitch and applies the
                // currency cell types. It needs the grid that InitializeSpreadSettings has already
                // configured.
                InitialisePendingOrdersSettings();

                // Publishes this instance to the MDI. Reply handlers, ActivateForm and other
                // windows reach the book through this reference, and FormClosed sets it back to
                // null.
                clsMain.gobjFrmMdi.gobjfrmSwitchOrderBookMF = this;

                // Points the row sources for cancel and activity requests at the visible grid.
                // Until this runs, they refer to the detached objects created with the field
                // initializers.
                objActiveSheet = this.fpSprSwitchOrderBook.Sheets[0];
                objActiveSpread = this.fpSprSwitchOrderBook;
                btnOrdCancel.Visible = true;
                btnOrdCancel.Enabled = true;

                // Assigns the same grid and sheet as the lines above, so the result is the same
                // whether or not a row is active.
                if (objActiveSheet.ActiveRow == null)
                {
                    objActiveSpread = this.fpSprSwitchOrderBook;
                    objActiveSheet = this.fpSprSwitchOrderBook.Sheets[0];
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.FILE, "frmSwitchOrderBook", "frmSwitchOrderBook_Load", ex, string.Empty, clsConstantsEnums.EnumCriticality.High, clsConstantsEnums.EnumRespOutputColor.Red, "According to the user");
            }
        }

        /// <summary>
        /// Method for set the sceet settings
        /// </summary>
        public void InitializeSpreadSettings()
        {
            try
            {
                // Restricts selection to one whole row at a time, so the sheet's ActiveRow is the
                // single row that cancel and activity book act on. The reference style is switched
                // to R1C1 for the block and ends as A1, matching the designer.
                fpSprSwitchOrderBook_Sheet1.DefaultStyle.ForeColor = Color.Blue;
                fpSprSwitchOrderBook_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.R1C1;
                fpSprSwitchOrderBook_Sheet1.OperationMode = OperationMode.ExtendedSelect;
                fpSprSwitchOrderBook_Sheet1.RowHeader.Columns.Default.Resizable = false;
                fpSprSwitchOrderBook_Sheet1.RowHeader.Visible = false;
                fpSprSwitchOrderBook_Sheet1.SelectionPolicy = FarPoint.Win.Spread.Model.SelectionPolicy.Single;
                fpSprSwitchOrderBook_Sheet1.SelectionUnit = FarPoint.Win.Spread.Model.SelectionUnit.Row;
                fpSprSwitchOrderBook_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.A1;
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.FILE, "frmSwitchOrderBook", "InitializeSpreadSettings", ex, string.Empty, clsConstantsEnums.EnumCriticality.High, clsConstantsEnums.EnumRespOutputColor.Red, "According to the user");
            }
        }

        /// <summary>
        /// Method For Query
        /// </summary>
        public void PopulateOrders()
        {
            return;
        }

        /// <summary>
        /// Method for binding amount and quntity in spreadsheet
        /// </summary>
        public void updateTextBoxes()
        {
            try
            {
                double totalQty = 0;
                string strOrderStatus = string.Empty;
                for (int i = 0; i < fpSprSwitchOrderBook_Sheet1.RowCount; i++)
                {
                    // The loop bound comes from fpSprSwitchOrderBook_Sheet1 while the cells are
                    // read through ActiveSheet. The grid holds a single sheet, so both refer to
                    // the same rows.
                    strOrderStatus = fpSprSwitchOrderBook.ActiveSheet.Cells[i, 27].Text.Trim();
                    if (strOrderStatus == "Ordered" || strOrderStatus == "UnderProcess" || strOrderStatus == "Modified")
                    {
                        totalQty += Convert.ToDouble(fpSprSwitchOrderBook.ActiveSheet.Cells[i, 18].Text.ToString());
                    }
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.FILE, "frmSwitchOrderBook", "updateTextBoxes", ex);
            }
        }

        /// <summary>
        /// Method for Focus to the grid
        /// </summary>
        public  void ActivateForm()
        {
            try
            {
                // Goes through the MDI's stored reference rather than this. After FormClosed has
                // cleared that reference, the call throws a NullReferenceException, which is
                // logged.
                clsMain.gobjFrmMdi.gobjfrmSwitchOrderBookMF.fpSprSwitchOrderBook.Focus();
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.FILE, "frmSwitchOrderBook", "ActivateForm", ex);
            }
        }

        /// <summary>
        /// Method for Initialize Switch Order Book 
        /// </summary>
        private void InitialisePendingOrdersSettings()
        {
            try
            {
                // Applies the run-time layout on top of the designer's 32-column sheet. Columns
                // are widened to 53, hidden or shown by fixed index, and given currency cell
                // types, so the cell reads elsewhere in this class depend on these indices.
                btnActivityBook.Visible = true;

                // Rate cells show 4 decimals and quantity cells 2, neither with a currency symbol.
                // The maximum is Math.Pow(10, 18), which equals 1e18 exactly as a double and
                // converts exactly to decimal.
                CurrencyCellType objCellRateType = new CurrencyCellType();
                objCellRateType.DecimalPlaces = 4;
                objCellRateType.ShowCurrencySymbol = false;
                objCellRateType.MaximumValue = Convert.ToDecimal(Math.Pow(10, 18));

                CurrencyCellType objCellQtyType = new CurrencyCellType();
                objCellQtyType.DecimalPlaces = 2;
                objCellQtyType.ShowCurrencySymbol = false;
                objCellQtyType.MaximumValue = Convert.ToDecimal(Math.Pow(10, 18));
                int row_count = 0;

                // Raises the column count from the designer's 32 to 53, so indices up to 43, which
                // the cancel and activity code read, exist.
                fpSprSwitchOrderBook_Sheet1.ColumnCount = 53;
                fpSprSwitchOrderBook_Sheet1.DefaultStyle.ForeColor = Color.Blue;
                fpSprSwitchOrderBook_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.R1C1;
                fpSprSwitchOrderBook_Sheet1.OperationMode = OperationMode.ExtendedSelect;
                fpSprSwitchOrderBook_Sheet1.RowHeader.Columns.Default.Resizable = false;
                fpSprSwitchOrderBook_Sheet1.RowHeader.Visible = false;
                fpSprSwitchOrderBook_Sheet1.SelectionPolicy = FarPoint.Win.Spread.Model.SelectionPolicy.Single;
                fpSprSwitchOrderBook_Sheet1.SelectionUnit = FarPoint.Win.Spread.Model.SelectionUnit.Row;
                fpSprSwitchOrderBook_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.A1;
                // Column 0 has zero width yet stays readable. GetSession and ActivityBookRequest
                // read the exchange id from it. Columns 14, 20, 22 and 43 are set more than once
                // with the same value, so the final state is the same.
                fpSprSwitchOrderBook_Sheet1.Columns[0].Width = 0;
                fpSprSwitchOrderBook_Sheet1.Columns[5].Visible = false;
                fpSprSwitchOrderBook_Sheet1.Columns[7].Visible = true;
                fpSprSwitchOrderBook_Sheet1.Columns[8].Visible = false;
                fpSprSwitchOrderBook_Sheet1.Columns[9].Visible = true;
                fpSprSwitchOrderBook_Sheet1.Columns[10].Visible = false;
                fpSprSwitchOrderBook_Sheet1.Columns[11].Visible = false;
                fpSprSwitchOrderBook_Sheet1.Columns[12].Visible = false;
                fpSprSwitchOrderBook_Sheet1.Columns[13].Visible = false;
                fpSprSwitchOrderBook_Sheet1.Columns[14].Visible = false;
                fpSprSwitchOrderBook_Sheet1.Columns[15].Visible = false;
                fpSprSwitchOrderBook_Sheet1.Columns[16].Visible = false;
                fpSprSwitchOrderBook_Sheet1.Columns[17].Visible = false;
                fpSprSwitchOrderBook_Sheet1.Columns[18].Visible = false;
                fpSprSwitchOrderBook_Sheet1.Columns[19].Visible = true;
                fpSprSwitchOrderBook_Sheet1.Columns[20].Visible = false;
                fpSprSwitchOrderBook_Sheet1.Columns[21].Visible = true;
                fpSprSwitchOrderBook_Sheet1.Columns[22].Visible = false;
                fpSprSwitchOrderBook_Sheet1.Columns[23].Visible = false;
                fpSprSwitchOrderBook_Sheet1.Columns[24].Visible = false;
                fpSprSwitchOrderBook_Sheet1.Columns[25].Visible = false;
                fpSprSwitchOrderBook_Sheet1.Columns[26].Visible = true;
                fpSprSwitchOrderBook_Sheet1.Columns[27].Visible = true;
                fpSprSwitchOrderBook_Sheet1.Columns[14].Visible = false;
                fpSprSwitchOrderBook_Sheet1.Columns[20].Visible = false;
                fpSprSwitchOrderBook_Sheet1.Columns[22].Visible = false;
                fpSprSwitchOrderBook_Sheet1.Columns[31].Visible = false;
                fpSprSwitchOrderBook_Sheet1.Columns[32].Visible = false;
                fpSprSwitchOrderBook_Sheet1.Columns[33].Visible = false;
                fpSprSwitchOrderBook_Sheet1.Columns[43].Visible = true;
                fpSprSwitchOrderBook_Sheet1.Columns[34].Visible = false;
                fpSprSwitchOrderBook_Sheet1.Columns[35].Visible = false;
                fpSprSwitchOrderBook_Sheet1.Columns[37].Visible = false;
                fpSprSwitchOrderBook_Sheet1.Columns[38].Visible = true;
                fpSprSwitchOrderBook_Sheet1.Columns[39].Visible = false;
                fpSprSwitchOrderBook_Sheet1.Columns[40].Visible = false;
                fpSprSwitchOrderBook_Sheet1.Columns[41].Visible = true;
                fpSprSwitchOrderBook_Sheet1.Columns[42].Visible = true;
                fpSprSwitchOrderBook_Sheet1.Columns[43].Visible = true;

                // Columns 19 and 14 are also collapsed to zero width; InitializeSpreadColumnWidth
                // later sets column 0 to 0.6.
                fpSprSwitchOrderBook_Sheet1.Columns[0].Width = 0;
                fpSprSwitchOrderBook_Sheet1.Columns[19].Width = 0;
                fpSprSwitchOrderBook_Sheet1.Columns[14].Width = 0;
                // When distribution is allowed, columns 1, 9, 29 and 30 are shown. Column 9 is
                // already visible from above.
                if (clsVariables.gbDistributionAllowed == true)
                {
                    fpSprSwitchOrderBook_Sheet1.Columns[9].Visible = true;
                    fpSprSwitchOrderBook_Sheet1.Columns[1].Visible = true;
                    fpSprSwitchOrderBook_Sheet1.Columns[29].Visible = true;
                    fpSprSwitchOrderBook_Sheet1.Columns[30].Visible = true;
                }
                fpSprSwitchOrderBook.Focus();
                // The row count follows the shared table. An empty table gives 0 rows and the
                // cell-type loop does not run.
                row_count = clsVariables.tableExchangeSwitch.Rows.Count;

                fpSprSwitchOrderBook_Sheet1.RowCount = row_count;
                for (int i = 0; i < row_count; i++)
                {
                    // Column 18 gets the 2-decimal quantity type and column 11 the 4-decimal rate
                    // type, row by row, for every current row.
                    fpSprSwitchOrderBook_Sheet1.Cells[i, 18].CellType = objCellQtyType;

                    fpSprSwitchOrderBook_Sheet1.Cells[i, 11].CellType = objCellRateType;
                }
                // Column moves are disabled because other methods read cells by fixed column
                // index.
                fpSprSwitchOrderBook_Sheet1.Columns[4].Visible = false;
                fpSprSwitchOrderBook.AllowColumnMove = false;
                this.InitializeSpreadColumnWidth();
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.FILE, "frmSwitchOrderBook", "InitialisePendingOrdersSettings", ex);
            }
        }
        #region InitializeSpreadColumnWidth
        /// <summary>
        /// Method to Set Column Width in Switch Order Book Screen
        /// </summary>
        public void InitializeSpreadColumnWidth()
        {

            // Widths are in pixels. A width of 0.6 keeps column 0 effectively hidden while it
            // stays readable. Column 12 is assigned twice and ends at 90. The query-response
            // handler calls this again after each rebind.
            fpSprSwitchOrderBook_Sheet1.Columns[0].Width = (float)0.6;//Source
            fpSprSwitchOrderBook_Sheet1.Columns[3].Width = 60;//AmcId
            fpSprSwitchOrderBook_Sheet1.Columns[1].Width = 60;//Source
            fpSprSwitchOrderBook_Sheet1.Columns[2].Width = 50; //OnlineOffLine
            fpSprSwitchOrderBook_Sheet1.Columns[6].Width =150 ; //Client Name
            fpSprSwitchOrderBook_Sheet1.Columns[7].Width = 70;//Client Id
            fpSprSwitchOrderBook_Sheet1.Columns[8].Width = 70;//Exchange Client Id
            fpSprSwitchOrderBook_Sheet1.Columns[10].Width = 30;//KYC
            fpSprSwitchOrderBook_Sheet1.Columns[11].Width = 70;//Nav Rate
            fpSprSwitchOrderBook_Sheet1.Columns[12].Width = 90;//Order No
            fpSprSwitchOrderBook_Sheet1.Columns[12].Width = 90;//Serial No
            fpSprSwitchOrderBook_Sheet1.Columns[13].Width = 110;//Amount
            fpSprSwitchOrderBook_Sheet1.Columns[15].Width = 110;//Quantity
            fpSprSwitchOrderBook_Sheet1.Columns[16].Width = 90;//AllUnitsFlag
            fpSprSwitchOrderBook_Sheet1.Columns[17].Width =  72;//Purchase Type
            fpSprSwitchOrderBook_Sheet1.Columns[21].Width = 70;//Switch Ind
            fpSprSwitchOrderBook_Sheet1.Columns[27].Width = 125 ;//Remarks
        }
        #endregion
        /// <summary>
        /// Method for save order state
        /// </summary>
        /// <param name="objfrmSwitchOrderQuery">Istance of selected frmSwitchOrderQuery</param>
        public void saveState(frmSwitchOrderQuery objfrmSwitchOrderQuery)
        {
            try
            {
                // Copies the query window's inputs into the filter properties that the next
                // refresh sends. The scheme is always "%". A null OffOnLumpOrderStat makes Trim
                // throw, which is logged, and leaves the session filter unchanged.
                PropExcgId = objfrmSwitchOrderQuery.cmbExcgId.Text.Trim();
                PropClient = objfrmSwitchOrderQuery.txtClient.Text.Trim();
                PropScheme = "%";
                PropStatus = clsBALCommon.gobjclsFunction.getStatusFlag(objfrmSwitchOrderQuery.cboStatus.Text.Trim());
                PropSource = objfrmSwitchOrderQuery.cboSource.Text.Trim();
                PropOnlineOfflineMode = objfrmSwitchOrderQuery.OffOnLumpOrderStat.Trim();
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.FILE, "frmSwitchOrderBook", "saveState", ex);
            }
        }

        /// <summary>
        /// Method For Title
        /// </summary>
        public void setTitle()
        {
            try
            {
                // Any mode other than "OffMarket" is titled "Online". For example, OffMarket with
                // source EXCHANGE, client "", exchange "BSE" and scheme "%" gives "OffMarket Order
                // Book: Client-All Clients Exchange-BSE Scheme-All Schemes".
                if (OnlineOfflineMode == "OffMarket")
                    this.Text = "OffMarket Order Book";
                else
                    this.Text = "Online Order Book";

                if (PropSource == "DISTRIBUTION")
                {
                    this.Text = this.Text + ": Client-" + ((PropClient == "") ? @"All Clients" : PropClient) + " Distribution " + " Scheme-" + ((PropScheme == "%") ? @"All Schemes" : PropScheme);
                }
                else if (PropSource == "EXCHANGE")
                {
                    this.Text = this.Text + ": Client-" + ((PropClient == "") ? @"All Clients" : PropClient) + " Exchange-" + ((PropExcgId == "") ? @"Both Exchange" : PropExcgId) + " Scheme-" + ((PropScheme == "%") ? @"All Schemes" : PropScheme);
                }
                else
                {
                    this.Text = this.Text + ": Client-" + ((PropClient == "") ? @"All Clients" : PropClient) + " Scheme-" + ((PropScheme == "%") ? @"All Schemes" : PropScheme);
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.FILE, "frmSwitchOrderBook", "setTitle", ex);
            }
        }

        #region SubscribeEvents
        /// <summary>
        /// Method For subscribe Events
        /// </summary>
        private void SubscribeEvents()
        {
            try
            {
                // Attaches eight socket events. The cancellation-rejected event goes to
                // OnMFEErrorReceived, and the TC_INT_EQU offline-cancel event goes to the MF
                // offline-cancel handler. Each handler checks InvokeRequired before touching
                // controls.
                if (mobjOrsSocket != null)
                {
                    mobjOrsSocket.OnMFESwitchOrderQryReceived += new clsSocketLayer.DataReceivedEventHandler(mobjOrsSocket_OnMFESwitchQueryResponse);
                    mobjOrsSocket.OnMFESwitchActivityReceived += new clsSocketLayer.DataReceivedEventHandler(mobjOrsSocket_OnMFESwitchActBookResponse);
                    mobjOrsSocket.OnExchangeModCanConfReceived += new clsSocketLayer.DataReceivedEventHandler(mobjOrsSocket_OnExchangeModCanConfReceived);
                    mobjOrsSocket.OnExchangeModCanRejectionReceived += new clsSocketLayer.DataReceivedEventHandler(mobjOrsSocket_OnExchangeModCanRejectionReceived);
                    mobjOrsSocket.OnInternalErrorReceived += new clsSocketLayer.DataReceivedEventHandler(mobjOrsSocket_OnInternalErrorReceived);
                    mobjOrsSocket.OnMFESwitchOrderCancellationReceived += new clsSocketLayer.DataReceivedEventHandler(mobjOrsSocket_OnMFESwitchOrderCancellationReceived);
                    mobjOrsSocket.OnMFESwitchOrderCancellationRejected += new clsSocketLayer.DataReceivedEventHandler(OnMFEErrorReceived);
                    mobjOrsSocket.TC_INT_EQU_OFFLINE_ORDER_CANCEL_RSP_Received += new clsSocketLayer.DataReceivedEventHandler(mobjOrsSocket_TC_INT_MF_OFFLINE_ORDER_CANCEL_RSP_Received);
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.FILE, "frmSwitchOrderBook", "SubscribeEvents", ex);
            }
        }
        #endregion

        #region UnSubscribeEvents
        /// <summary>
        /// Method For Unsubscribe Events
        /// </summary>
        private void UnSubscribeEvents()
        {
            try
            {
                // Detaches the same eight handlers. Removing with a new delegate works because
                // delegates compare equal by target and method. This runs from FormClosed; if it
                // were skipped, the socket would keep calling the closed form.
                if (mobjOrsSocket != null)
                {
                    mobjOrsSocket.OnMFESwitchActivityReceived -= new clsSocketLayer.DataReceivedEventHandler(mobjOrsSocket_OnMFESwitchActBookResponse);
                    mobjOrsSocket.OnMFESwitchOrderQryReceived -= new clsSocketLayer.DataReceivedEventHandler(mobjOrsSocket_OnMFESwitchQueryResponse);
                    mobjOrsSocket.OnExchangeModCanConfReceived -= new clsSocketLayer.DataReceivedEventHandler(mobjOrsSocket_OnExchangeModCanConfReceived);
                    mobjOrsSocket.OnExchangeModCanRejectionReceived -= new clsSocketLayer.DataReceivedEventHandler(mobjOrsSocket_OnExchangeModCanRejectionReceived);
                    mobjOrsSocket.OnInternalErrorReceived -= new clsSocketLayer.DataReceivedEventHandler(mobjOrsSocket_OnInternalErrorReceived);
                    mobjOrsSocket.OnMFESwitchOrderCancellationReceived -= new clsSocketLayer.DataReceivedEventHandler(mobjOrsSocket_OnMFESwitchOrderCancellationReceived);
                    mobjOrsSocket.OnMFESwitchOrderCancellationRejected -= new clsSocketLayer.DataReceivedEventHandler(OnMFEErrorReceived);
                    mobjOrsSocket.TC_INT_EQU_OFFLINE_ORDER_CANCEL_RSP_Received -= new clsSocketLayer.DataReceivedEventHandler(mobjOrsSocket_TC_INT_MF_OFFLINE_ORDER_CANCEL_RSP_Received);
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.FILE, "frmSwitchOrderBook", "UnSubscribeEvents", ex);
            }
        }
        #endregion

        #region RefreshButton
        /// <summary>
        /// Method For Refresh Button
        /// </summary>
        public void RefreshButton()
        {
            try
            {
                // Runs only while no query is outstanding. The grid rows and the shared table are
                // cleared before sending, so rows filled from the reply start from empty.
                if (isRefreshPendingPressed)
                {
                    lblErrMsg.Visible = false;
                    this.fpSprSwitchOrderBook_Sheet1.Rows.Clear();
                    this.fpSprSwitchOrderBook_Sheet1.Rows.Clear();
                    clsVariables.tableExchangeSwitch.Clear();
                    this.lblErrMsg.Text = "";
                    // Shows the wait cursor. The query-response handler restores it after a
                    // no-records reply or the message with MsgType 'T'.
                    this.Cursor = Cursors.WaitCursor;
                    SendMFESwitchQueryRequest();
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.FILE, "frmSwitchOrderBook", "RefreshButton", ex);
            }
        }
        #endregion

        #region SendMFESwitchQueryRequest
        /// <summary>
        /// Method For Send MF Switch Query
        /// </summary>
        /// <returns>Message Length</returns>
        public byte[] SendMFESwitchQueryRequest()
        {

            try
            {
                // Marks a query as outstanding before the request is built, so a second
                // RefreshButton call is ignored until the reply handler sets the flag again.
                isRefreshPendingPressed = false;
                byte[] buffMFQueryOrdersSwitch = null;
                InteractiveStructure.INT_MFD_QRY_REQ objMFSwitchQueryRequest = new InteractiveStructure.INT_MFD_QRY_REQ();
                lblErrMsg.Text = "";
                string strExchId = "";
                string strSource = string.Empty;

                // Maps the source filter. EXCHANGE with "ALL" gives exchange "%"; EXCHANGE with
                // another value sends that value. DISTRIBUTION sends source DISTRIBUTION with an
                // empty exchange. ALL and unknown sources send both fields empty.
                if ("EXCHANGE".Equals(PropSource))
                {
                    strSource = "EXCHANGE";
                    if (PropExcgId == "ALL")
                    {
                        strExchId = "%";
                    }
                    else
                    {
                        strExchId = PropExcgId;
                    }
                }
                else if ("DISTRIBUTION".Equals(PropSource))
                {
                    strSource = "DISTRIBUTION";
                    strExchId = string.Empty;
                }
                else if ("ALL".Equals(PropSource))
                {
                    strSource = string.Empty;
                    strExchId = string.Empty;
                }

                // Text fields are filled as fixed-width char arrays by padding with spaces, for
                // example "ALL" becomes "ALL  " (5 characters). PadRight never shortens a string,
                // so a longer value gives a longer array.
                objMFSwitchQueryRequest.TxnType = "ALL".PadRight(5).ToCharArray();

                string strClient = string.Empty;

                // For user type 'T', an empty or null client becomes the wildcard "%". Otherwise
                // PropClient is sent as it is; a null client then makes PadRight throw, and the
                // method logs the error and returns null.
                if (string.IsNullOrEmpty(PropClient) && 'T'.Equals(clsBALCommon.gobjclsLogin.UserType))
                    strClient = "%";
                else
                    strClient = PropClient;

                string strScheme = string.Empty;
                if (PropScheme != string.Empty)
                {
                    strScheme = PropScheme;
                }
                else
                {
                    strScheme = string.Empty;
                }

                // Disables all five buttons while the query is outstanding. The query-response
                // handler re-enables them after a no-records reply or the message with MsgType
                // 'T'.
                this.Cursor = Cursors.WaitCursor;
                btnClose.Enabled = false;
                btnOrdCancel.Enabled = false;
                btnQuery.Enabled = false;
                btnRefresh.Enabled = false;
                btnActivityBook.Enabled = false;

                // MsgLength is the marshalled size of the whole request structure. SeqNo is a
                // fresh number that is not stored in OrderSequenceNo, so the query reply is
                // recognised by segment and message code rather than by sequence number.
                objMFSwitchQueryRequest.IntReqHeader.ExcgId = strExchId.PadRight(6).ToCharArray();
                objMFSwitchQueryRequest.IntReqHeader.MsgLength = (short)Marshal.SizeOf(typeof(InteractiveStructure.INT_MFD_QRY_REQ));
                objMFSwitchQueryRequest.IntReqHeader.Segment = Convert.ToString('M').ToCharArray();
                objMFSwitchQueryRequest.IntReqHeader.SeqNo = clsVariables.GetOrderSequenceNo();
                objMFSwitchQueryRequest.IntReqHeader.UserIdOrLogPktId = clsBALCommon.gobjclsFunction.ConvertToInt(clsBALCommon.gobjclsVariable.LoginID);
                objMFSwitchQueryRequest.IntReqHeader.UserTypeOrLogInfoType = Convert.ToString(clsBALCommon.gobjclsLogin.UserType).ToCharArray();

                // Online maps to 'N' and OffMarket to 'O'. Any other value leaves OnOffMode at the
                // structure's default.
                if ("Online".Equals(PropOnlineOfflineMode))
                {
                    objMFSwitchQueryRequest.OnOffMode = 'N';
                }
                else if ("OffMarket".Equals(PropOnlineOfflineMode))
                {
                    objMFSwitchQueryRequest.OnOffMode = 'O';
                }

                // The reply handler accepts only message code -9215 for this request's responses.
                objMFSwitchQueryRequest.IntReqHeader.InternalTransCode = -9214;
                objMFSwitchQueryRequest.ExcgId = strExchId.PadRight(6).ToCharArray();
                objMFSwitchQueryRequest.ClientId = strClient.PadRight(12).ToCharArray();
                objMFSwitchQueryRequest.SchemeId = PropScheme.PadRight(30).ToCharArray();
                objMFSwitchQueryRequest.ReqOrdStatus = PropStatus;
                objMFSwitchQueryRequest.Source = strSource.PadRight(12).ToCharArray();
                objMFSwitchQueryRequest.Type = "SW".PadRight(5).ToCharArray();

                // Twiddle returns a converted copy, so the result is assigned back before
                // RawSerialize. The returned buffer is the one that was sent; null means the build
                // or send threw and the error was logged.
                objMFSwitchQueryRequest = objMFSwitchQueryRequest.Twiddle();
                buffMFQueryOrdersSwitch = clsBALCommon.RawSerialize(objMFSwitchQueryRequest);
                clsMain.gobjFrmMdi.SendDataToOrs(buffMFQueryOrdersSwitch);
                return buffMFQueryOrdersSwitch;

            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.FILE, "frmSwitchOrderQuery", "SendMFESwitchQueryRequest", ex);
                return null;
            }
        }
        #endregion

        #region OnSendData
        /// <summary>
        /// Method For OnSendData
        /// </summary>
        /// <param name="data">buffer</param>
        public void OnSendData(byte[] data)
        {
            try
            {
                // Raises SendQuery with the buffer only when something has subscribed; otherwise
                // the call does nothing.
                if (SendQuery != null)
                    SendQuery(data);
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.FILE, "frmSwitchOrderBook", "OnSendData", ex);
            }
        }
        #endregion

        #region SendCancelRequest
        /// <summary>
        /// Method For Send Cancel Request
        /// </summary>
        /// <returns>buffer</returns>
        public byte[] SendCancelRequest()
        {
            try
            {
                // Builds a cancel for the active row, sends it, and returns the sent buffer, or
                // null when the build failed or an exception was logged.
                byte[] buff = null;
                InteractiveStructure.OE_SWITCH_REQUEST objSwitchCancelleRequest = new InteractiveStructure.OE_SWITCH_REQUEST();

                objSwitchCancelleRequest = cancelRequest(objActiveSpread, objActiveSheet);

                // cancelRequest returns a partly filled structure even when it fails, so this flag
                // is the only sign that the build failed. A failure shows the error label and
                // nothing is sent.
                if (isCancelBuildFailed)
                {
                    this.lblErrMsg.Visible = true;
                    this.lblErrMsg.Text = "Invalid Data/No rows selected";
                    return null;
                }

                objSwitchCancelleRequest = objSwitchCancelleRequest.Twiddle();
                buff = clsBALCommon.RawSerialize(objSwitchCancelleRequest);
                clsMain.gobjFrmMdi.SendDataToOrs(buff);
                return buff;

            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.FILE, "frmSwitchOrderBook", "SendCancelRequest", ex);
                return null;
            }
        }
        #endregion

        #region cancelRequest
        /// <summary>
        /// Method for cancelRequest
        /// </summary>
        public InteractiveStructure.OE_SWITCH_REQUEST cancelRequest(FpSpread objSpread, SheetView objSheet)
        {
            // The flag is reset on every call. Each field is also written into a text trace, which
            // is logged as one entry on success or together with the exception in the catch, so a
            // failed build shows which fields were already set. objSheet.ActiveRow must not be
            // null; otherwise the first cell read throws and the flag is set.
            InteractiveStructure.OE_SWITCH_REQUEST objCancel = new InteractiveStructure.OE_SWITCH_REQUEST();
            string loginType;
            StringBuilder stbMFCancelData = new StringBuilder();
            isCancelBuildFailed = false;
            try
            {
                stbMFCancelData.Append("Time of starting: " + DateTime.Now.ToString("dd/MM/yyyy HH:mm:ss:ff"));
                // The sequence number is stored in the field before sending, so reply handlers can
                // tell this cancel's replies apart from others.
                OrderSequenceNo = clsVariables.GetOrderSequenceNo();
                stbMFCancelData.Append(Environment.NewLine + "Order Sequence No.: " + OrderSequenceNo.ToString());
                objCancel.IntReqHeader.SeqNo = OrderSequenceNo;

                objCancel.IntReqHeader.UserIdOrLogPktId = clsBALCommon.gobjclsFunction.ConvertToInt(clsBALCommon.gobjclsVariable.LoginID);
                stbMFCancelData.Append(Environment.NewLine + "User Id.: " + objCancel.IntReqHeader.UserIdOrLogPktId.ToString());

                objCancel.IntReqHeader.UserTypeOrLogInfoType = Convert.ToString(clsBALCommon.gobjclsLogin.UserType).ToCharArray();
                stbMFCancelData.Append(Environment.NewLine + "User Type: " + clsBALCommon.gobjclsLogin.UserType.ToString());

                // The header exchange is always BSE, whatever exchange the row holds. "BSE   " is
                // already six characters, so PadRight does not change it.
                objCancel.IntReqHeader.ExcgId = "BSE   ".PadRight(6).ToCharArray();
                stbMFCancelData.Append(Environment.NewLine + "Exch Id.: BSE");

                objCancel.IntReqHeader.Segment = Convert.ToString('M').ToCharArray();
                stbMFCancelData.Append(Environment.NewLine + "Segment: M");

                objCancel.ExchTcode = clsConstantsEnums.CONST_ORDER_CANCEL_INTERNAL;
                stbMFCancelData.Append(Environment.NewLine + "Exch TCode: " + objCancel.ExchTcode.ToString());

                // Cells are read from objSpread.ActiveSheet at the index of objSheet.ActiveRow.
                // After Load both refer to the same grid, so this is the selected row.
                objCancel.FromSecurityId = objSpread.ActiveSheet.Cells[objSheet.ActiveRow.Index, 5].Text.ToString().Trim().PadRight(30).ToCharArray();
                stbMFCancelData.Append(Environment.NewLine + "From Security Id.: " + objSpread.ActiveSheet.Cells[objSheet.ActiveRow.Index, 5].Text.ToString().Trim());

                objCancel.ToSecurityId = objSpread.ActiveSheet.Cells[objSheet.ActiveRow.Index, 35].Text.ToString().Trim().PadRight(30).ToCharArray();
                stbMFCancelData.Append(Environment.NewLine + "To Security Id.: " + objSpread.ActiveSheet.Cells[objSheet.ActiveRow.Index, 35].Text.ToString().Trim());

                objCancel.FromAmcId = objSpread.ActiveSheet.Cells[objSheet.ActiveRow.Index, 3].Text.ToString().Trim().PadRight(30).ToCharArray();
                stbMFCancelData.Append(Environment.NewLine + "From AMC Id.: " + objSpread.ActiveSheet.Cells[objSheet.ActiveRow.Index, 36].Text.ToString().Trim());

                objCancel.ToAmcId = objSpread.ActiveSheet.Cells[objSheet.ActiveRow.Index, 40].Text.ToString().Trim().PadRight(30).ToCharArray();
                stbMFCancelData.Append(Environment.NewLine + "To AMC Id.: " + objSpread.ActiveSheet.Cells[objSheet.ActiveRow.Index, 40].Text.ToString().Trim());

                objCancel.EntityId = clsVariables.gstrEntityID.PadRight(12).ToCharArray();
                stbMFCancelData.Append(Environment.NewLine + "Entity Id.: " + clsVariables.gstrEntityID);

                objCancel.ClientId = objSpread.ActiveSheet.Cells[objSheet.ActiveRow.Index, 7].Text.ToString().Trim().PadRight(12).ToCharArray();
                stbMFCancelData.Append(Environment.NewLine + "Client Id.: " + objSpread.ActiveSheet.Cells[objSheet.ActiveRow.Index, 7].Text.ToString().Trim());

                objCancel.Acccode = objSpread.ActiveSheet.Cells[objSheet.ActiveRow.Index, 8].Text.ToString().Trim().PadRight(12).ToCharArray();
                stbMFCancelData.Append(Environment.NewLine + "Exch Client Id.: " + objSpread.ActiveSheet.Cells[objSheet.ActiveRow.Index, 8].Text.ToString().Trim());

                objCancel.Folio = objSpread.ActiveSheet.Cells[objSheet.ActiveRow.Index, 9].Text.ToString().Trim().PadRight(17).ToCharArray();
                stbMFCancelData.Append(Environment.NewLine + "Folio From: " + objSpread.ActiveSheet.Cells[objSheet.ActiveRow.Index, 9].Text.ToString().Trim());

                // An empty or single-space KYC cell becomes a space. Otherwise Convert.ToChar
                // needs the trimmed text to be exactly one character; "AB" throws a
                // FormatException and marks the build as failed.
                if ((objSpread.ActiveSheet.Cells[objSheet.ActiveRow.Index, 10].Text == string.Empty) || (objSpread.ActiveSheet.Cells[objSheet.ActiveRow.Index, 10].Text.ToString() == " "))
                {
                    objCancel.Kyc = Convert.ToChar(' ');
                }
                else
                {
                    objCancel.Kyc = Convert.ToChar(objSpread.ActiveSheet.Cells[objSheet.ActiveRow.Index, 10].Text.ToString().Trim());
                }
                stbMFCancelData.Append(Environment.NewLine + "KYC: " + objCancel.Kyc.ToString());

                // The purchase type and the additional flag are both decoded from the same column
                // 16 text.
                objCancel.PurchaseType = clsBALCommon.gobjclsFunction.decodePurchaseType(objSpread.ActiveSheet.Cells[objSheet.ActiveRow.Index, 16].Text.ToString().Trim());
                stbMFCancelData.Append(Environment.NewLine + "Purchase Type: " + objCancel.PurchaseType.ToString());

                objCancel.OrdAddnFlag = clsBALCommon.gobjclsFunction.decodePurchaseType(objSpread.ActiveSheet.Cells[objSheet.ActiveRow.Index, 16].Text.ToString().Trim());
                stbMFCancelData.Append(Environment.NewLine + "Additional Flag: " + objCancel.OrdAddnFlag.ToString());

                objCancel.OrderNum = clsBALCommon.gobjclsFunction.ConvertToDouble(objSpread.ActiveSheet.Cells[objSheet.ActiveRow.Index, 38].Text.ToString().Trim());
                stbMFCancelData.Append(Environment.NewLine + "Order Number: " + objCancel.OrderNum.ToString());

                // Sends the row's serial number plus one, so "2" becomes 3. Empty or non-numeric
                // text makes Convert.ToInt16 throw and marks the build as failed. "32767" adds to
                // 32768 as an int, and the unchecked cast wraps it to -32768.
                objCancel.SerialNum = (Int16)(1 + Convert.ToInt16(objSpread.ActiveSheet.Cells[objSheet.ActiveRow.Index, 14].Text.ToString().Trim()));
                stbMFCancelData.Append(Environment.NewLine + "Serial Number: " + objCancel.SerialNum.ToString());

                objCancel.NAVValue = clsBALCommon.gobjclsFunction.ConvertToDouble(objSpread.ActiveSheet.Cells[objSheet.ActiveRow.Index, 11].Text.ToString().Trim());
                stbMFCancelData.Append(Environment.NewLine + "NAV Value: " + objCancel.NAVValue.ToString());

                // Buy/sell and the switch indicator are both the fixed character 'W' on every
                // cancel.
                objCancel.BuyOrSell = Convert.ToChar("W");
                stbMFCancelData.Append(Environment.NewLine + "Buy Sell: W");

                // Amount comes from column 18 and quantity from column 19. The original amount and
                // quantity are sent as zero.
                objCancel.Amount = clsBALCommon.gobjclsFunction.ConvertToDouble(objSpread.ActiveSheet.Cells[objSheet.ActiveRow.Index, 18].Text.ToString().Trim());
                stbMFCancelData.Append(Environment.NewLine + "Amount: " + objCancel.Amount.ToString());

                objCancel.Qty = clsBALCommon.gobjclsFunction.ConvertToDouble(objSpread.ActiveSheet.Cells[objSheet.ActiveRow.Index, 19].Text.ToString().Trim());
                stbMFCancelData.Append(Environment.NewLine + "Quantity: " + objCancel.Qty.ToString());

                objCancel.OrigAmount = 0.0;
                stbMFCancelData.Append(Environment.NewLine + "Original Amount: " + objCancel.OrigAmount.ToString());

                objCancel.OrigQty = 0.0;
                stbMFCancelData.Append(Environment.NewLine + "Original Quantity: " + objCancel.OrigQty.ToString());

                objCancel.SourceFlag = clsBALCommon.gobjclsLogin.UserType;
                stbMFCancelData.Append(Environment.NewLine + "Source Flag: " + objCancel.SourceFlag.ToString());

                // GetSession works on fpSprSwitchOrderBook's active row rather than the objSheet
                // argument. It always leaves msMode as Online or OffMarket, so one of the two
                // branches below always sets the transaction code and session type.
                GetSession();

                if ("Online".Equals(msMode))
                {
                    objCancel.IntReqHeader.InternalTransCode = -9132;
                    stbMFCancelData.Append(Environment.NewLine + "Transcode: " + objCancel.IntReqHeader.InternalTransCode.ToString());

                    objCancel.SessionType = 'N';
                    stbMFCancelData.Append(Environment.NewLine + "Session: " + objCancel.SessionType.ToString());
                }
                else if ("OffMarket".Equals(msMode))
                {
                    objCancel.IntReqHeader.InternalTransCode = -9136;
                    stbMFCancelData.Append(Environment.NewLine + "Transcode: " + objCancel.IntReqHeader.InternalTransCode.ToString());

                    objCancel.SessionType = 'O';
                    stbMFCancelData.Append(Environment.NewLine + "Session: " + objCancel.SessionType.ToString());
                }

                // The settlement type is decoded from column 26, and the remarks come from column
                // 23 padded to 24 characters.
                objCancel.Settlementtype = clsBALCommon.gobjclsFunction.decodeSettlementtype(objSpread.ActiveSheet.Cells[objSheet.ActiveRow.Index, 26].Text.ToString().Trim());
                stbMFCancelData.Append(Environment.NewLine + "Settlement Type: " + objCancel.Settlementtype.ToString());

                objCancel.Remarks = objSpread.ActiveSheet.Cells[objSheet.ActiveRow.Index, 23].Text.ToString().Trim().PadRight(24).ToCharArray();
                stbMFCancelData.Append(Environment.NewLine + "Remarks: " + objSpread.ActiveSheet.Cells[objSheet.ActiveRow.Index, 23].Text.ToString().Trim());

                objCancel.SwitchInd = Convert.ToChar("W");
                stbMFCancelData.Append(Environment.NewLine + "Switch Ind: W");

                // The facilitator code is column 43 padded to 15 characters. The UCC below uses
                // the same column 43 text padded to 12.
                objCancel.FacilitatorCode = objSpread.ActiveSheet.Cells[objSheet.ActiveRow.Index, 43].Text.ToString().Trim().PadRight(15).ToCharArray();
                stbMFCancelData.Append(Environment.NewLine + "Facilitator Code: " + objSpread.ActiveSheet.Cells[objSheet.ActiveRow.Index, 43].Text.ToString().Trim());

                objCancel.AllUnitFlag = 'N';
                stbMFCancelData.Append(Environment.NewLine + "All Units: " + objCancel.AllUnitFlag.ToString());

                objCancel.NAVValueTo = 0;
                stbMFCancelData.Append(Environment.NewLine + "Nav Value To: " + objCancel.NAVValueTo.ToString());

                // DEMAT gives transaction type 'D' with DP mode 'C', and PHYSICAL gives 'P' with
                // 'P'. Any other text leaves both at the default char, which the trace then
                // records.
                string transMode = objSpread.ActiveSheet.Cells[objSheet.ActiveRow.Index, 42].Text.ToString().Trim();

                if (transMode.Equals("DEMAT"))
                {
                    objCancel.TxnType = Convert.ToChar("D");
                    objCancel.DpTxnMode = Convert.ToChar("C");
                }
                else if (transMode.Equals("PHYSICAL"))
                {
                    objCancel.TxnType = Convert.ToChar("P");
                    objCancel.DpTxnMode = Convert.ToChar("P");
                }

                stbMFCancelData.Append(Environment.NewLine + "Transaction Mode: " + objCancel.TxnType.ToString());
                stbMFCancelData.Append(Environment.NewLine + "DP Txn Mode: " + objCancel.DpTxnMode.ToString());

                objCancel.UCC = objSpread.ActiveSheet.Cells[objSheet.ActiveRow.Index, 43].Text.ToString().Trim().PadRight(12).ToCharArray();
                stbMFCancelData.Append(Environment.NewLine + "UCC: " + objSpread.ActiveSheet.Cells[objSheet.ActiveRow.Index, 43].Text.ToString().Trim());

                // Set after every field is assigned, from the marshalled size of the structure
                // instance. The header length then describes the buffer that RawSerialize
                // produces.
                objCancel.IntReqHeader.MsgLength = (short)Marshal.SizeOf<InteractiveStructure.OE_SWITCH_REQUEST>(objCancel);

                // This trace is written only when every step succeeded; the catch writes the
                // partial trace instead.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.FILE, "frmSwitchOrderBook:cancelRequest", stbMFCancelData.ToString());
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.FILE, "frmSwitchOrderBook", "OE_MF_REQUEST cancelRequest", ex, stbMFCancelData.ToString());
                isCancelBuildFailed = true;
            }

            return objCancel;
        }
        #endregion

        public void GetSession()
        {
            // Decides whether the active row's scheme trades Online or OffMarket right now. The
            // result starts as Online and stays Online when no timing row is found.
            StringBuilder strMFCancelData = new StringBuilder();
            string schemeId = string.Empty;
            string exchId = string.Empty;

            try
            {
                System.Data.DataRow[] dataRows = null;
                msMode = "Online";

                // The scheme comes from column 5 and the exchange from column 0, which is hidden
                // by zero width but still readable.
                schemeId = fpSprSwitchOrderBook.ActiveSheet.Cells[fpSprSwitchOrderBook_Sheet1.ActiveRow.Index, 5].Text.ToString().Trim();
                exchId = fpSprSwitchOrderBook.ActiveSheet.Cells[fpSprSwitchOrderBook_Sheet1.ActiveRow.Index, 0].Text.ToString().Trim();
                strMFCancelData.Append("Time of starting: " + DateTime.Now.ToString("dd/MM/yyyy HH:mm:ss:ff"));
                strMFCancelData.Append(Environment.NewLine + "Scheme Id is: " + schemeId);

                // Only the exact text "NSE" selects the NSE timing table; any other exchange
                // value, including an empty one, uses the BSE table.
                if (exchId.Trim() == "NSE")
                {
                    // Single quotes are doubled for the DataTable.Select filter, so a scheme O'X
                    // becomes 'O''X' and still matches as a literal value.
                    dataRows = clsVariables.tblNseExchSeriesOpTime.Select("MSM_SCHEME_ID = '" + schemeId.Trim().Replace("'", "''") + "'");
                }
                else
                {
                    dataRows = clsVariables.tblBseExchSeriesOpTime.Select("MSM_SCHEME_ID = '" + schemeId.Trim().Replace("'", "''") + "'");
                }

                if (dataRows != null && dataRows.Length > 0)
                {
                    // Each time is formatted as HH:mm:ss and parsed again, so only the time of day
                    // is compared and the dates in the table do not matter.
                    DateTime startTime = Convert.ToDateTime(string.Format("{0:HH:mm:ss}", Convert.ToDateTime(dataRows[0]["MEST_START_TIME"].ToString())));
                    DateTime endTime = Convert.ToDateTime(string.Format("{0:HH:mm:ss}", Convert.ToDateTime(dataRows[0]["MEST_END_TIME"].ToString())));
                    DateTime currentTime = Convert.ToDateTime(string.Format("{0:HH:mm:ss}", System.DateTime.Now));

                    strMFCancelData.Append(Environment.NewLine + "Start Time: " + startTime.ToString());
                    strMFCancelData.Append(Environment.NewLine + "End Time: " + endTime.ToString());
                    strMFCancelData.Append(Environment.NewLine + "Current Time: " + currentTime.ToString());

                    // A market status other than "OPEN" for the SP session always gives OffMarket.
                    // Otherwise the current time must lie strictly inside the window. With
                    // 09:00:00 to 15:00:00, 15:00:00 gives OffMarket and 14:59:59 gives Online.
                    if (clsBALCommon.gobjclsFunction.GetMktStatus(exchId.Trim(), "SP") != "Open".ToUpper())
                    {
                        msMode = "OffMarket";
                    }
                    else if (currentTime.TimeOfDay > startTime.TimeOfDay && currentTime.TimeOfDay < endTime.TimeOfDay)
                    {
                        msMode = "Online";
                    }
                    else
                    {
                        msMode = "OffMarket";
                    }
                    strMFCancelData.Append(Environment.NewLine + "Selected Mode is: " + msMode);
                }
            }
            catch (Exception ex)
            {
                // On an exception the trace is logged and msMode keeps whatever value was last
                // assigned.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.FILE, "frmSwitchOrderBook:GetSession", strMFCancelData.ToString(), ex);
            }
        }

        private byte[] SendActivityBookReq()
        {
            // Sends an activity-history request for the selected row and returns the buffer, or
            // null when there is no usable row or the send failed.
            byte[] buff = null;
            InteractiveStructure.INT_MFD_ACTIVITY_QRY_REQ objActivityBookRequest = new InteractiveStructure.INT_MFD_ACTIVITY_QRY_REQ();

            try
            {
                if (objActiveSpread == null || (objActiveSheet == null))
                {
                    this.lblErrMsg.Visible = true;
                    this.lblErrMsg.Text = "No rows selected";
                    return null;
                }

                objActivityBookRequest = ActivityBookRequest(objActiveSpread, objActiveSheet);

                // A result equal to the default structure means ActivityBookRequest set no field,
                // because there was no active row or the first field assignment threw, so nothing
                // is sent.
                if (objActivityBookRequest.Equals(default(InteractiveStructure.INT_MFD_ACTIVITY_QRY_REQ)))
                {
                    this.lblErrMsg.Visible = true;
                    this.lblErrMsg.Text = "Invalid Data/No rows selected";
                    return null;
                }

                objActivityBookRequest = objActivityBookRequest.Twiddle();
                buff = clsBALCommon.RawSerialize(objActivityBookRequest);
                clsMain.gobjFrmMdi.SendDataToOrs(buff);

                // Only the Activity Book button is disabled here. The activity-response handler
                // re-enables it and restores the cursor.
                this.Cursor = Cursors.WaitCursor;
                btnActivityBook.Enabled = false;
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.FILE, "frmSwitchOrderBook", "SendActivityBookReq", ex);
            }
            return buff;
        }

        #region ActivityBookRequest
        private InteractiveStructure.INT_MFD_ACTIVITY_QRY_REQ ActivityBookRequest(FpSpread objSpread, SheetView objSheet)
        {
            // Fills the request only when the sheet has an active row; otherwise the default
            // structure is returned.
            InteractiveStructure.INT_MFD_ACTIVITY_QRY_REQ objMFOrderActivity = new InteractiveStructure.INT_MFD_ACTIVITY_QRY_REQ();
            try
            {
                if (objSheet.ActiveRow != null)
                {
                    // The exchange comes from hidden column 0 and the order number from column 38.
                    // The sequence number is fixed at 11, and the response handler accepts message
                    // code -9146.
                    objMFOrderActivity.IntReqHeader.ExcgId = objSpread.ActiveSheet.Cells[objSheet.ActiveRow.Index, 0].Text.ToString().Trim().PadRight(6).ToCharArray();
                    objMFOrderActivity.IntReqHeader.MsgLength = (short)Marshal.SizeOf(typeof(InteractiveStructure.INT_MFD_ACTIVITY_QRY_REQ));
                    objMFOrderActivity.IntReqHeader.Segment = (Convert.ToString('M').ToCharArray());
                    objMFOrderActivity.IntReqHeader.SeqNo = 11;
                    objMFOrderActivity.IntReqHeader.UserIdOrLogPktId = clsBALCommon.gobjclsFunction.ConvertToInt(clsBALCommon.gobjclsVariable.LoginID);
                    objMFOrderActivity.IntReqHeader.UserTypeOrLogInfoType = Convert.ToString(clsBALCommon.gobjclsLogin.UserType).ToCharArray();
                    objMFOrderActivity.IntReqHeader.InternalTransCode = -9145;
                    objMFOrderActivity.OrderNum = Convert.ToDouble(objSpread.ActiveSheet.Cells[objSheet.ActiveRow.Index, 38].Text.ToString());
                    // Source is the first letter of column 1, so "EXCHANGE" gives 'E'. Empty text
                    // makes Substring throw; the error is logged, but fields set before it stay
                    // filled.
                    objMFOrderActivity.Source = Convert.ToChar(objSpread.ActiveSheet.Cells[objSheet.ActiveRow.Index, 1].Text.Substring(0, 1));
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.FILE, "frmSwitchOrderBook", "ActivityBookRequest", ex);
            }
            return objMFOrderActivity;
        }
        #endregion

        #region getOrderNoForActvityBook
        public double getOrderNoForActvityBook()
        {
            // Has no exception handling. An empty or non-numeric column 38, or no active row,
            // throws to the caller.
            return Convert.ToDouble(objActiveSpread.ActiveSheet.Cells[objActiveSheet.ActiveRow.Index, 38].Text.ToString());
        }
        #endregion

        #region generateQueryForm
        public void generateQueryForm(frmSwitchOrderQuery objQuery)
        {
            try
            {
                // Reverses saveState by pushing the stored filters back into the query window. A
                // null filter property makes Trim throw, which is logged, so the controls after it
                // keep their old values.
                objQuery.ExchfrmPendingOrders = PropExcgId.Trim();
                objQuery.cmbExcgId.Text = PropExcgId.Trim();
                objQuery.txtClient.Text = PropClient.Trim();

                objQuery.OffOnLumpOrderStat = PropOnlineOfflineMode.Trim();

                if (PropOnlineOfflineMode.Trim() == "OffMarket")
                {
                    // In OffMarket mode, status 'C' is shown as "Confirmation Pending"; every
                    // other case is mapped back by fillstatus.
                    if (PropStatus.ToString() == "C")
                        objQuery.cboStatus.Text = "Confirmation Pending";
                    else
                        objQuery.cboStatus.Text = clsBALCommon.gobjclsFunction.fillstatus(PropStatus, clsConstantsEnums.CONST_ORDER_CONFIRM, PropSource.Trim());
                }
                else
                {
                    objQuery.cboStatus.Text = clsBALCommon.gobjclsFunction.fillstatus(PropStatus, clsConstantsEnums.CONST_ORDER_CONFIRM, PropSource.Trim());
                }
                objQuery.cboSource.Text = PropSource.Trim();
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.FILE, "frmSwitchOrderBook", "generateQueryForm", ex);
            }
        }
        #endregion

        #region frmSwitchOrderBook Controls Events

        /// <summary>
        /// Method For Query
        /// </summary>
        private void btnQuery_Click(object sender, EventArgs e)
        {
            try
            {
                // Opens the query window through the MDI. Its inputs reach this form through
                // saveState before the next refresh.
                clsMain.gobjFrmMdi.OpenfrmSwitchQueryMF();
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.FILE, "frmSwitchOrderBook", "btnQuery_Click", ex, string.Empty, clsConstantsEnums.EnumCriticality.High, clsConstantsEnums.EnumRespOutputColor.Red, "According to the user");
            }
        }

        /// <summary>
        /// Method For Refresh Switch Order Book
        /// </summary>
        private void btnRefresh_Click(object sender, EventArgs e)
        {
            try
            {
                // RefreshButton runs first. The row index is then reset to 0 so the query-response
                // handler gives the grid focus once the reload finishes.
                RefreshButton();
                PropActiveRowIndex = 0;
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.FILE, "frmSwitchOrderBook", "btnRefresh_Click", ex, string.Empty, clsConstantsEnums.EnumCriticality.High, clsConstantsEnums.EnumRespOutputColor.Red, "According to the user");
            }
        }

        /// <summary>
        /// Method For Close Switch Order Book
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e)
        {
            try
            {
                // Clears the loaded flag and releases the form from the MDI before closing. Close
                // then raises FormClosed, which clears the flag again and detaches the socket
                // events.
                clsVariables.isSwitchOrderBookLoaded = false;
                clsMain.gobjFrmMdi.ReleaseMyForm(this);
                Close();
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.FILE, "frmSwitchOrderBook", "btnQuery_Click", ex, string.Empty, clsConstantsEnums.EnumCriticality.High, clsConstantsEnums.EnumRespOutputColor.Red, "According to the user");
            }
        }

        /// <summary>
        /// Method For Cancel Order
        /// </summary>
        private void btnOrdCancel_Click(object sender, EventArgs e)
        {
            try
            {
                this.lblErrMsg.Text = "";
                // Fails early when either row source is null. With no active row, reading
                // ActiveRow.Index below throws, and the error is logged.
                if (objActiveSpread == null || (objActiveSheet == null))
                {
                    this.lblErrMsg.Visible = true;
                    this.lblErrMsg.Text = "Invalid Data/No rows selected";
                    ActivateForm();

                    return;
                }

                // Records the row being cancelled. A value other than 0 keeps the query-response
                // handler from moving focus after the reload.
                PropActiveRowIndex = objActiveSpread.ActiveSheet.ActiveRowIndex;
                string binaryFlag = objActiveSpread.ActiveSheet.Cells[objActiveSheet.ActiveRow.Index, 27].Text.ToString();

                // Choosing Cancel in the confirmation box only returns focus to the grid.
                if (MessageBox.Show("This is Switch Order.Do you want to cancel?", "Order Cancel", MessageBoxButtons.OKCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Cancel)
                {
                    ActivateForm();
                    return;
                }

                // The cancel is sent only for rows whose column 1 text is exactly "EXCHANGE";
                // other rows get no request after confirmation.
                if ((objActiveSpread != null) && (objActiveSheet != null) && (objActiveSpread.ActiveSheet.Cells[objActiveSheet.ActiveRow.Index, 1].Text.Trim() == "EXCHANGE"))
                {
                    SendCancelRequest();
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.FILE, "frmSwitchOrderBook", "btnOrdCancel_Click", ex, string.Empty, clsConstantsEnums.EnumCriticality.High, clsConstantsEnums.EnumRespOutputColor.Red, "According to the user");
            }
        }



        /// <summary>
        /// Method For Form Closed Event
        /// </summary>
        private void frmSwitchOrderBook_FormClosed(object sender, FormClosedEventArgs e)
        {
            try
            {
                // Clears the loaded flag and the MDI reference before detaching events, so
                // handlers elsewhere that check the flag stop reaching this form.
                // SetFocusInMFForms supplies another form to focus, or null.
                clsVariables.isSwitchOrderBookLoaded = false;
                clsMain.gobjFrmMdi.gobjfrmSwitchOrderBookMF = null;
                UnSubscribeEvents();
                Form objForm = null;

                objForm = clsBALCommon.gobjclsFunction.SetFocusInMFForms(this);

                if (objForm != null)
                {
                    objForm.Focus();
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.FILE, "frmSwitchOrderBook", "frmSwitchOrderBook_FormClosed", ex);
            }
        }

        /// <summary>
        /// Method For Activity Book Button
        /// </summary>
        private void btnActivityBook_Click(object sender, EventArgs e)
        {
            try
            {
                // An open activity window is closed, and the shared table is emptied, so the reply
                // fills it from scratch before it is shown.
                if (clsVariables.isSwitchActivityBookLoaded)
                {
                    clsMain.gobjFrmMdi.gobjfrmSwitchActivityBookMF.Close();
                }
                clsVariables.tableSwitchActivityBook.Rows.Clear();
                SendActivityBookReq();
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.FILE, "frmSwitchOrderBook", "btnActivityBook_Click", ex);
            }
        }

        /// <summary>
        /// Method For Cell Double Click
        /// </summary>
        private void fpSprSwitchOrderBook_CellDoubleClick(object sender, CellClickEventArgs e)
        {
            try
            {
                // Button.PerformClick raises Click only when the button is enabled and visible, so
                // a double-click does nothing while an activity request is outstanding.
                btnActivityBook.PerformClick();
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.FILE, "frmSwitchOrderBook", "fpSprSwitchOrderBook_CellDoubleClick", ex);
            }
        }
        #endregion

        #region ORS Event Handler

        /// <summary>
        /// Event for Order Confirmation
        /// </summary>
        /// <param name="data"></param>
        public void mobjOrsSocket_OnExchangeModCanConfReceived(byte[] data)
        {
            try
            {
                // When called off the UI thread, the handler calls itself through Invoke and waits
                // until the form's thread has finished the work.
                if (this.InvokeRequired)
                {
                    this.Invoke(new ORSResp(mobjOrsSocket_OnExchangeModCanConfReceived), new object[] { data });
                }
                else
                {
                    InteractiveStructure.OE_MF_REPLY objSwitch = new InteractiveStructure.OE_MF_REPLY();

                    objSwitch = (InteractiveStructure.OE_MF_REPLY)clsBALCommon.ConvertByteTOStructure(data, objSwitch.GetType());
                    objSwitch.Twiddle();
                    clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.FILE, "frmSwitchOrder:OnMFEFolioRespReceived", clsBALCommon.gobjclsFunction.StructureToString(objSwitch));

                    // A confirmation with ErrorId 0 refreshes the book through the MDI reference
                    // and closes an open switch-order entry window. Any other error id changes
                    // nothing on screen.
                    if (objSwitch.IntRespHeader.ErrorId == 0)
                    {
                        if (clsVariables.isSwitchOrderBookLoaded)
                        {
                            clsMain.gobjFrmMdi.gobjfrmSwitchOrderBookMF.RefreshButton();
                        }

                        if (clsVariables.isSwitchOrderLoaded)
                        {
                            clsVariables.isSwitchOrderLoaded = false;
                            clsMain.gobjFrmMdi.gobjfrmSwitchOrderMF.Close();
                            clsMain.gobjFrmMdi.gobjfrmSwitchOrderMF = null;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.FILE, "frmSwitchOrderBook", "OnExchangeModCanConfReceived", ex);
            }
        }

        /// <summary>
        /// Event for Order Rejection
        /// </summary>
        /// <param name="data"></param>
        public void mobjOrsSocket_OnExchangeModCanRejectionReceived(byte[] data)
        {
            try
            {
                if (this.InvokeRequired)
                {
                    this.Invoke(new ORSResp(mobjOrsSocket_OnExchangeModCanRejectionReceived), new object[] { data });
                }
                else
                {
                    InteractiveStructure.OE_MF_REJ objSwitch = new InteractiveStructure.OE_MF_REJ();

                    objSwitch = ((InteractiveStructure.OE_MF_REJ)clsBALCommon.ConvertByteTOStructure(data, objSwitch.GetType()));
                    objSwitch.Twiddle();
                    clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.FILE, "frmSwitchOrder:OnMFEFolioRespReceived", clsBALCommon.gobjclsFunction.StructureToString(objSwitch));

                    if (clsVariables.isSwitchOrderBookLoaded)
                    {
                        // The book is refreshed only when nothing subscribes to SendQuery. An open
                        // order-entry window is closed and both of its loaded flags are cleared.
                        if (clsMain.gobjFrmMdi.gobjfrmSwitchOrderBookMF.SendQuery == null)
                            clsMain.gobjFrmMdi.gobjfrmSwitchOrderBookMF.RefreshButton();
                    }

                    if (clsVariables.isOrderEntryLoaded)
                    {
                        clsVariables.isOrderEntryLoaded = false;
                        clsVariables.isOrderEntryLoadedFromPendingOrders = false;

                        clsMain.gobjFrmMdi.gobjfrmOrderEntryMF.Close();
                        clsMain.gobjFrmMdi.gobjfrmOrderEntryMF = null;
                    }
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.FILE, "frmSwitchOrderBook", "OnExchangeModCanRejectionReceived", ex);
            }
        }

        /// <summary>
        /// Event For Internal Error
        /// </summary>
        /// <param name="data"></param>
        public void mobjOrsSocket_OnInternalErrorReceived(byte[] data)
        {
            string strInternalError = string.Empty;
            try
            {
                if (this.InvokeRequired)
                {
                    this.Invoke(new ORSResp(mobjOrsSocket_OnInternalErrorReceived), new object[] { data });
                }
                else
                {
                    InteractiveStructure.INT_ERRORRESPONCESEND objint = new InteractiveStructure.INT_ERRORRESPONCESEND();
                    objint = (InteractiveStructure.INT_ERRORRESPONCESEND)clsBALCommon.ConvertByteTOStructure(data, objint.GetType());
                    objint.Twiddle();
                    clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.FILE, "frmSwitchOrder:OnMFEFolioRespReceived", clsBALCommon.gobjclsFunction.StructureToString(objint));

                    // Acts only on errors for the last cancel sent. The error text is shown in the
                    // label and sent as a system message prefixed with "ORDER NOT SENT".
                    if (objint.IntRespHeader.SeqNo == OrderSequenceNo)
                    {
                        string errorCodes = objint.IntRespHeader.MsgCode.ToString();
                        string stMsg = "ORDER NOT SENT " + " Reason : " + objint.ErrorMessage.ToString().Trim();
                        strInternalError = errorCodes + ";" + stMsg;

                        this.lblErrMsg.Text = objint.ErrorMessage.ToString().Trim();
                        this.lblErrMsg.Visible = true;

                        clsBALCommon.gobjclsSystemMessages.SendSystemMessage(stMsg);
                    }
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.FILE, "frmSwitchOrderBook", "OnInternalErrorReceived", ex);
            }
        }
        #endregion

        #region mobjOrsSocket_OnMFESwitchActBookResponse
        public void mobjOrsSocket_OnMFESwitchActBookResponse(byte[] data)
        {
            try
            {
                if (this.InvokeRequired)
                {
                    this.Invoke(new ORSResp(mobjOrsSocket_OnMFESwitchActBookResponse), new object[] { data });
                }
                else
                {
                    // The header is parsed first. Any message code other than -9146 returns before
                    // the full structure is parsed or the form is touched.
                    InteractiveStructure.INT_RESP_HEADER objHeader = new InteractiveStructure.INT_RESP_HEADER();
                    InteractiveStructure.INT_MFE_SWITCH_ORDER_QRY_RESP objMFSwitchQueryResponse = new InteractiveStructure.INT_MFE_SWITCH_ORDER_QRY_RESP();

                    objHeader = (InteractiveStructure.INT_RESP_HEADER)clsBALCommon.ConvertByteTOStructure(data, objHeader.GetType());
                    objHeader = objHeader.Twiddle();

                    if (objHeader.MsgCode != -9146)
                    {
                        return;
                    }
                    objMFSwitchQueryResponse = (InteractiveStructure.INT_MFE_SWITCH_ORDER_QRY_RESP)clsBALCommon.ConvertByteTOStructure(data, objMFSwitchQueryResponse.GetType());
                    objMFSwitchQueryResponse = objMFSwitchQueryResponse.Twiddle();

                    lblErrMsg.Text = "";

                    // An error id or zero records shows "No Records Found" and re-enables the
                    // buttons, but only while the book is loaded.
                    if (objMFSwitchQueryResponse.IntRespHeader.ErrorId != 0 || objMFSwitchQueryResponse.TotRecords == 0)
                    {
                        if (clsVariables.isSwitchOrderBookLoaded)
                        {
                            lblErrMsg.Visible = true;
                            lblErrMsg.Text = "No Records Found";
                            btnClose.Enabled = true;
                            btnOrdCancel.Enabled = true;
                            btnQuery.Enabled = true;
                            btnRefresh.Enabled = true;
                            btnActivityBook.Enabled = true;
                            Cursor = Cursors.Default;
                        }

                        return;
                    }

                    if (objMFSwitchQueryResponse.IntRespHeader.ErrorId == 0 && objMFSwitchQueryResponse.TotRecords != 0)
                    {
                        // Every accepted reply adds its records to tableSwitchActivityBook. Only
                        // the reply with MsgType 'T' shows or rebinds the window, so a reply split
                        // over several messages is bound once, after its last part.
                        clsBALCommon.gobjclsFunction.fillTableSwitchActivityLog(objMFSwitchQueryResponse);
                    }

                    if (objMFSwitchQueryResponse.MsgType == 'T')
                    {
                        // The first reply creates the activity window and binds it to the shared
                        // table. It shows column 18 when the first record's PurchRedeem is 'P' and
                        // column 19 when it is 'R'.
                        if (!clsVariables.isSwitchActivityBookLoaded)
                        {
                            clsMain.gobjFrmMdi.gobjfrmSwitchActivityBookMF = new frmSwitchActivityBook();
                            clsMain.gobjFrmMdi.gobjfrmSwitchActivityBookMF.Owner = clsMain.gobjFrmMdi;

                            clsVariables.isSwitchActivityBookLoaded = true;
                            clsMain.gobjFrmMdi.gobjfrmSwitchOrderBookMF.btnActivityBook.Enabled = true;
                            clsMain.gobjFrmMdi.gobjfrmSwitchOrderBookMF.Cursor = Cursors.Default;
                            clsMain.gobjFrmMdi.gobjfrmSwitchActivityBookMF.fpSwitchActivityBook.DataSource = clsVariables.tableSwitchActivityBook;

                            if (objMFSwitchQueryResponse.SubRespRecords[0].PurchRedeem == 'P')
                            {
                                clsMain.gobjFrmMdi.gobjfrmSwitchActivityBookMF.fpSwitchActivityBook_Sheet1.Columns[19].Visible = false;
                                clsMain.gobjFrmMdi.gobjfrmSwitchActivityBookMF.fpSwitchActivityBook_Sheet1.Columns[18].Visible = true;
                            }
                            else if (objMFSwitchQueryResponse.SubRespRecords[0].PurchRedeem == 'R')
                            {
                                clsMain.gobjFrmMdi.gobjfrmSwitchActivityBookMF.fpSwitchActivityBook_Sheet1.Columns[19].Visible = true;
                                clsMain.gobjFrmMdi.gobjfrmSwitchActivityBookMF.fpSwitchActivityBook_Sheet1.Columns[18].Visible = false;
                            }

                            clsMain.gobjFrmMdi.gobjfrmSwitchActivityBookMF.Show();
                        }
                        else
                        {
                            // An already open activity window is bound to the refilled table
                            // again, and all five buttons are re-enabled.
                            clsMain.gobjFrmMdi.gobjfrmSwitchActivityBookMF.fpSwitchActivityBook.DataSource = clsVariables.tableSwitchActivityBook;

                            btnClose.Enabled = true;
                            btnOrdCancel.Enabled = true;
                            btnQuery.Enabled = true;
                            btnRefresh.Enabled = true;
                            btnActivityBook.Enabled = true;
                            Cursor = Cursors.Default;
                        }
                        // Keeps the activity grid's column 0 effectively hidden after each bind,
                        // using the same 0.6 width as this form's grid.
                        clsMain.gobjFrmMdi.gobjfrmSwitchActivityBookMF.fpSwitchActivityBook_Sheet1.Columns[0].Width = (float)0.6;//Source
                    }
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.FILE, "frmSwitchOrderBook", "MF_ActBookResponse", ex);
            }
        }
        #endregion

        #region mobjOrsSocket_OnMFESwitchOrderCancellationReceived
        /// <summary>
        /// Order Cancel Response Received
        /// </summary>
        /// <param name="data"></param>
        public void mobjOrsSocket_OnMFESwitchOrderCancellationReceived(byte[] data)
        {
            string error_msg = string.Empty;
            try
            {
                if (this.InvokeRequired)
                {
                    this.Invoke(new ORSResp(mobjOrsSocket_OnMFESwitchOrderCancellationReceived), new object[] { data });
                }
                else
                {
                    InteractiveStructure.OE_SWITCH_RESP objMFSwitch = new InteractiveStructure.OE_SWITCH_RESP();

                    objMFSwitch = (InteractiveStructure.OE_SWITCH_RESP)clsBALCommon.ConvertByteTOStructure(data, objMFSwitch.GetType());
                    objMFSwitch.Twiddle();
                    clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.FILE, "frmSwitchOrder:OnMFEFolioRespReceived", clsBALCommon.gobjclsFunction.StructureToString(objMFSwitch));

                    // Acts only on replies to the last cancel sent. With ErrorId 0, the message
                    // names the session, 'O' for offline or 'N' for online, and the book is
                    // refreshed. Another session type sends an empty message.
                    if (objMFSwitch.IntRespHeader.SeqNo == OrderSequenceNo)
                    {
                        string errorCodes = string.Empty;

                        if (objMFSwitch.IntRespHeader.ErrorId == 0)
                        {
                            if ('O'.Equals(objMFSwitch.SessionType))
                            {
                                errorCodes = "Offline Switch Order Cancellation confirmed with order no: " + objMFSwitch.OrderNum.ToString() + " Units: " + objMFSwitch.Qty.ToString();
                            }
                            else if ('N'.Equals(objMFSwitch.SessionType))
                            {
                                errorCodes = "Online Switch Order Cancellation confirmed with order no: " + objMFSwitch.OrderNum.ToString() + " Units: " + objMFSwitch.Qty.ToString();
                            }

                            clsBALCommon.gobjclsSystemMessages.SendSystemMessage(errorCodes);
                            RefreshButton();
                        }
                        else
                        {
                            var error_id = objMFSwitch.IntRespHeader.ErrorId;
                        }

                        string strErr = objMFSwitch.IntRespHeader.MsgCode.ToString();
                    }
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.FILE, "frmSwitchOrderBook", "mobjOrsSocket_OnMFESwitchOrderCancellationReceived", ex);
            }
        }
        #endregion

        #region mobjOrsSocket_OnMFESwitchQueryResponse
        /// <summary>
        /// Order Query Response Received
        /// </summary>
        /// <param name="data"></param>
        public void mobjOrsSocket_OnMFESwitchQueryResponse(byte[] data)
        {
            try
            {
                if (this.InvokeRequired)
                {
                    this.Invoke(new ORSResp(mobjOrsSocket_OnMFESwitchQueryResponse), new object[] { data });
                }
                else
                {
                    {
                        InteractiveStructure.INT_RESP_HEADER objHeader = new InteractiveStructure.INT_RESP_HEADER();
                        InteractiveStructure.INT_MFE_SWITCH_ORDER_QRY_RESP objMFSwitchQueryResponse = new InteractiveStructure.INT_MFE_SWITCH_ORDER_QRY_RESP();

                        objHeader = (InteractiveStructure.INT_RESP_HEADER)clsBALCommon.ConvertByteTOStructure(data, objHeader.GetType());
                        objHeader = objHeader.Twiddle();

                        // Replies for other segments, or with a message code other than -9215,
                        // return without changing any state.
                        if (objHeader.Segment != 'M')
                            return;

                        if (objHeader.MsgCode != -9215)
                        {
                            return;
                        }

                        // Keeps the refresh gate closed while this reply is processed. It reopens
                        // after a no-records reply, the message with MsgType 'T', or an exception.
                        isRefreshPendingPressed = false;

                        objMFSwitchQueryResponse = (InteractiveStructure.INT_MFE_SWITCH_ORDER_QRY_RESP)clsBALCommon.ConvertByteTOStructure(data, objMFSwitchQueryResponse.GetType());
                        objMFSwitchQueryResponse = objMFSwitchQueryResponse.Twiddle();

                        if (objMFSwitchQueryResponse.IntRespHeader.ErrorId != 0 || objMFSwitchQueryResponse.TotRecords == 0)
                        {
                            // The no-records message goes to this instance's controls while the
                            // query window is loaded, and otherwise to the book reached through
                            // the MDI reference.
                            if (clsVariables.isQueryLoaded)
                            {
                                lblErrMsg.Visible = true;
                                lblErrMsg.Text = "No Records Found";
                                btnClose.Enabled = true;
                                btnOrdCancel.Enabled = true;
                                btnQuery.Enabled = true;
                                btnRefresh.Enabled = true;
                                btnActivityBook.Enabled = true;
                                Cursor = Cursors.Default;
                            }
                            else if (clsVariables.isSwitchOrderBookLoaded)
                            {
                                clsMain.gobjFrmMdi.gobjfrmSwitchOrderBookMF.lblErrMsg.Visible = true;
                                clsMain.gobjFrmMdi.gobjfrmSwitchOrderBookMF.lblErrMsg.Text = "No Records Found";
                                clsMain.gobjFrmMdi.gobjfrmSwitchOrderBookMF.btnClose.Enabled = true;
                                clsMain.gobjFrmMdi.gobjfrmSwitchOrderBookMF.btnOrdCancel.Enabled = true;
                                clsMain.gobjFrmMdi.gobjfrmSwitchOrderBookMF.btnQuery.Enabled = true;
                                clsMain.gobjFrmMdi.gobjfrmSwitchOrderBookMF.btnRefresh.Enabled = true;
                                clsMain.gobjFrmMdi.gobjfrmSwitchOrderBookMF.btnActivityBook.Enabled = true;
                                clsMain.gobjFrmMdi.gobjfrmSwitchOrderBookMF.Cursor = Cursors.Default;
                            }

                            isRefreshPendingPressed = true;
                            return;
                        }

                        if (objMFSwitchQueryResponse.IntRespHeader.ErrorId == 0 && objMFSwitchQueryResponse.TotRecords != 0)
                        {
                            // Every accepted reply appends its records to tableExchangeSwitch.
                            // Only the message with MsgType 'T' rebinds the grid.
                            clsBALCommon.gobjclsFunction.filltableExchangeSwitch(objMFSwitchQueryResponse);
                        }

                        if (objMFSwitchQueryResponse.MsgType == 'T')
                        {
                            if (!clsVariables.isSwitchOrderBookLoaded)
                            {
                                // When the book is not loaded, the MDI opens a new one, and its
                                // Load sizes the grid from the already filled table.
                                clsMain.gobjFrmMdi.OpenMFExchangeSwitchBook();
                            }
                            else
                            {
                                CurrencyCellType objCellRateType = new CurrencyCellType();
                                objCellRateType.DecimalPlaces = 4;
                                objCellRateType.ShowCurrencySymbol = false;
                                objCellRateType.MaximumValue = Convert.ToDecimal(Math.Pow(10, 18));

                                CurrencyCellType objCellQtyType = new CurrencyCellType();
                                objCellQtyType.DecimalPlaces = 2;
                                objCellQtyType.ShowCurrencySymbol = false;
                                objCellQtyType.MaximumValue = Convert.ToDecimal(Math.Pow(10, 18));
                                int row_count = clsVariables.tableExchangeSwitch.Rows.Count;

                                // Applies the 4-decimal cell type to columns 19 and 11 for every
                                // row of the refilled table.
                                for (int i = 0; i < row_count; i++)
                                {
                                    clsMain.gobjFrmMdi.gobjfrmSwitchOrderBookMF.fpSprSwitchOrderBook_Sheet1.Cells[i, 19].CellType = objCellRateType;


                                    clsMain.gobjFrmMdi.gobjfrmSwitchOrderBookMF.fpSprSwitchOrderBook_Sheet1.Cells[i, 11].CellType = objCellRateType;
                                }
                                // Clearing DataSource before assigning the same table again makes
                                // the sheet bind anew, even though the table reference has not
                                // changed.
                                clsMain.gobjFrmMdi.gobjfrmSwitchOrderBookMF.fpSprSwitchOrderBook_Sheet1.DataSource = null;
                                clsMain.gobjFrmMdi.gobjfrmSwitchOrderBookMF.fpSprSwitchOrderBook_Sheet1.DataSource = clsVariables.tableExchangeSwitch;
                                clsMain.gobjFrmMdi.gobjfrmSwitchOrderBookMF.updateTextBoxes();

                                clsMain.gobjFrmMdi.gobjfrmSwitchOrderBookMF.btnClose.Enabled = true;
                                clsMain.gobjFrmMdi.gobjfrmSwitchOrderBookMF.btnOrdCancel.Enabled = true;
                                clsMain.gobjFrmMdi.gobjfrmSwitchOrderBookMF.btnQuery.Enabled = true;
                                clsMain.gobjFrmMdi.gobjfrmSwitchOrderBookMF.btnRefresh.Enabled = true;
                                clsMain.gobjFrmMdi.gobjfrmSwitchOrderBookMF.btnActivityBook.Enabled = true;
                                InitializeSpreadColumnWidth();
                                clsMain.gobjFrmMdi.gobjfrmSwitchOrderBookMF.Cursor = Cursors.Default;
                                // Focus moves to the grid only after a refresh or the first load.
                                // After a cancel, the recorded row index is nonzero and focus
                                // stays where it is.
                                if (clsMain.gobjFrmMdi.gobjfrmSwitchOrderBookMF.PropActiveRowIndex == 0)
                                {
                                    clsMain.gobjFrmMdi.gobjfrmSwitchOrderBookMF.ActivateForm();
                                }
                            }
                            isRefreshPendingPressed = true;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.FILE, "frmSwitchOrderBook", "mobjOrsSocket_OnMFESwitchQueryResponse", ex);
                isRefreshPendingPressed = true;
            }
        }
        #endregion

        #region mobjOrsSocket_TC_INT_MF_OFFLINE_ORDER_CANCEL_RSP_Received
        private void mobjOrsSocket_TC_INT_MF_OFFLINE_ORDER_CANCEL_RSP_Received(byte[] data)
        {
            try
            {
                if (this.InvokeRequired)
                {
                    this.Invoke(new ORSResp(mobjOrsSocket_TC_INT_MF_OFFLINE_ORDER_CANCEL_RSP_Received), new object[] { data });
                }
                else
                {
                    InteractiveStructure.OE_MF_REPLY objOEMFReply = new InteractiveStructure.OE_MF_REPLY();
                    objOEMFReply = (InteractiveStructure.OE_MF_REPLY)clsBALCommon.ConvertByteTOStructure(data, objOEMFReply.GetType());
                    objOEMFReply.Twiddle();


                    // Replies for other segments are ignored. Only a reply to the last cancel with
                    // ErrorId 0 sends the confirmation message and refreshes the book.
                    if (objOEMFReply.IntRespHeader.Segment != 'M')
                        return;

                    if (objOEMFReply.IntRespHeader.SeqNo == OrderSequenceNo && objOEMFReply.IntRespHeader.ErrorId == 0)
                    {
                        // The exchange and client arrive as char arrays, and getString turns them
                        // into text for the message.
                        clsBALCommon.gobjclsSystemMessages.SendSystemMessage("OFFMARKET MF ORDER CANCELLATION ON  " + clsBALCommon.gobjclsFunction.getString(objOEMFReply.IntRespHeader.ExcgId) + ". Internal Order No : " + objOEMFReply.OrderNum.ToString().Trim() + " for Client: " + clsBALCommon.gobjclsFunction.getString(objOEMFReply.ClientId).Trim());
                        RefreshButton();
                    }
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.FILE, "frmSwitchOrderBook", "mobjOrsSocket_TC_INT_MF_OFFLINE_ORDER_CANCEL_RSP_Received", ex);
            }
        }
        #endregion

        #region OnMFEErrorReceived
        public void OnMFEErrorReceived(byte[] data)
        {
            try
            {
                if (this.InvokeRequired)
                {
                    this.Invoke(new ORSResp(OnMFEErrorReceived), new object[] { data });
                }
                else
                {
                    InteractiveStructure.INT_RESP_HEADER objint = new InteractiveStructure.INT_RESP_HEADER();
                    InteractiveStructure.OE_SWITCH_REJ objMFSwitch = new InteractiveStructure.OE_SWITCH_REJ();

                    // Only the header is read at first. Any message code other than -9139 returns
                    // before the full rejection structure is parsed.
                    objint = (InteractiveStructure.INT_RESP_HEADER)clsVariables.RawDeserialize(data, 0, objint.GetType());
                    objint = objint.Twiddle();
                    clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.FILE, "frmSwitchOrderBook:OnMFEErrorReceived", clsBALCommon.gobjclsFunction.StructureToString(objMFSwitch));

                    if (objint.MsgCode != -9139)
                    {
                        return;
                    }

                    objMFSwitch = (InteractiveStructure.OE_SWITCH_REJ)clsVariables.RawDeserialize(data, 0, objMFSwitch.GetType());
                    objMFSwitch = objMFSwitch.Twiddle();

                    // A nonzero header error id puts the reply text into the label but does not
                    // change its visibility, so the text shows only if the label is already
                    // visible.
                    if (objint.ErrorId != 0)
                    {
                        lblErrMsg.Text = (clsBALCommon.gobjclsFunction.getString(objMFSwitch.ReplyText));
                    }

                    // For the last cancel sent with ErrorId 0, the message reports a rejection for
                    // the offline ('O') or online ('N') session, and the book is refreshed.
                    if (objMFSwitch.IntRespHeader.SeqNo == OrderSequenceNo)
                    {
                        string errorCodes = string.Empty;

                        if (objMFSwitch.IntRespHeader.ErrorId == 0)
                        {

                            if ('O'.Equals(objMFSwitch.SessionType))
                            {
                                errorCodes = "Offline Switch Order Cancellation Rejected with order no: " + objMFSwitch.OrderNum.ToString() + " Units: " + objMFSwitch.Qty.ToString();
                            }
                            else if ('N'.Equals(objMFSwitch.SessionType))
                            {
                                errorCodes = "Online Switch Order Cancellation Rejected with order no: " + objMFSwitch.OrderNum.ToString() + " Units: " + objMFSwitch.Qty.ToString();
                            }
                            clsBALCommon.gobjclsSystemMessages.SendSystemMessage(errorCodes);
                            RefreshButton();
                        }
                        else
                        {
                            var error_id = objMFSwitch.IntRespHeader.ErrorId;
                        }

                        string strErr = objMFSwitch.IntRespHeader.MsgCode.ToString();

                    }
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.FILE, "frmSwitchOrder", "OnMFEFolioRespReceived", ex);
            }
        }
        #endregion

    }
}
