/*
 * Works out cost of carry for a futures contract: given two of spot price, future price and cost
 * of carry, plus days to expiry, dividend, interest rate and costs, it derives the third. Refresh
 * validates the contract and sends a market-watch query for it. The response handlers then ask for
 * the underlying's price or an index value, fill the price boxes and, when the grid is shown,
 * recompute cost of carry for each market row. The two flags and the contract fields below carry
 * state from the request to the two replies that follow. Calculate reads only the text boxes.
 */
using System;
using System.Data;
using System.Windows.Forms;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using RaldeVia.MiraVex;
using RaldeVia.DrataVex.MarketWatch;
using RaldeVia.BRAVERELComponentLayer.InteractiveLib;
using System.Runtime.InteropServices;
using INT_MKT_WATCH_UPD_REQ = RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure.INT_MKT_WATCH_UPD_REQ;
using INT_MKT_WATCH_UPD_RESP = RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure.INT_MKT_WATCH_UPD_RESP;
using INT_MKT_WATCH_UPD_RESP_NEW = RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure.INT_MKT_WATCH_UPD_RESP_NEW;
using UTIL_INDEX_VAL_REQ = RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure.UTIL_INDEX_VAL_REQ;

namespace EvtaNo.BNCSUI
{
    public partial class frmCostOfCarry : Form
    {
        
        /// <summary>
        /// Stays null when the parameterless constructor is used; SubscribeEvents then throws
        /// inside its own try and only logs, so no market-watch reply ever reaches this form.
        /// </summary>
        private clsSocketLayer mobjSocketLayer;
        /// <summary>
        /// Two-step state for the response handlers. populatePrice sets ltpContractResp, so the
        /// next reply is read as the contract's prices. That branch sets ltpAssetResp before asking
        /// for the underlying, so the reply after it is read as the spot price. Each branch clears
        /// its own flag first, so a reply that arrives while both flags are false is decoded and
        /// then ignored.
        /// </summary>
        private bool ltpContractResp = false;
        private bool ltpAssetResp = false;
        /// <summary>
        /// Must be set before the form loads: Load reads it once to pick the height. The response
        /// handlers, Calculate and txtCOC_TextChanged read it on every call to decide whether to
        /// write into the grid. When it is false, populateCoCMktWatch still runs, finds the price
        /// cells blank and empties the CoC column.
        /// </summary>
        public bool showCoCMktWatch
        {
            get { return _showCoCMktWatch; }
            set { _showCoCMktWatch = value; }
        }
        private bool _showCoCMktWatch = false;

        /// <summary>
        /// Demands unmanaged-code permission, then adds WS_EX_COMPOSITED. Windows then paints the
        /// form and all its child controls bottom to top with double buffering, so the many boxes
        /// and grid cells that a response rewrites are drawn without flicker.
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                new System.Security.Permissions.SecurityPermission(System.Security.Permissions.SecurityPermissionFlag.UnmanagedCode).Demand();
                CreateParams cp = base.CreateParams;
                cp.ExStyle |= 0x02000000;  // Turn on WS_EX_COMPOSITED
                return cp;
            }
        }

        /// <summary>
        /// Keys passed to fpsDetails_Sheet.Columns[...] to find the grid's columns. They must match
        /// the columns that InitializeSpread loads from the CostOfCarryDetails settings; otherwise
        /// every cell access in the calling method fails and its try block only logs the exception.
        /// </summary>
        private string Item = "Item";
        private string UnderlyingLTP = "UnderlyingLTP";
        private string ContractLTP = "ContractLTP";
        private string CoC = "CoC";

        /// <summary>
        /// Indexes of the five grid rows that InitializeSpread labels. Rows 0 to 3 hold market
        /// prices taken from the replies, and they are the only rows populateCoCMktWatch loops
        /// over. Row 4 holds the spot, future and CoC used or derived by the last Calculate.
        /// </summary>
        private const int rowBidPrice = 0;
        private const int rowAskPrice = 1;
        private const int rowLastTradedPrice = 2;
        private const int rowAveragePrice = 3;
        private const int rowUserInput = 4;
               
        /// <summary>
        /// Fixed request values: indexName goes into the index value request padded to 21
        /// characters, and marketType into every market-watch request padded to 5.
        /// </summary>
        string indexName = "Nifty 50";
        string marketType = "NL";
        /// <summary>
        /// Contract state shared across calls. populatePrice and validateData overwrite exchange,
        /// instrument, symbol and expiryDate from the boxes. populatePrice also adds token and
        /// underlyingSymbol from the validated security row. The response handlers later read
        /// exchange, underlyingSymbol and expiryDate, so they use the values from the most recent
        /// of those calls, not the current box text.
        /// </summary>
        string exchange = string.Empty;
        string instrument = string.Empty;
        string symbol = string.Empty;
        string underlyingSymbol = string.Empty;
        string token = string.Empty;
        string expiryDate = string.Empty;

        /// <summary>
        /// Leaves mobjSocketLayer null, so Load's SubscribeEvents fails and logs, and no response
        /// handler is attached.
        /// </summary>
        public frmCostOfCarry()
        {
            InitializeComponent();
            InitializeResources();
        }

        /// <summary>
        /// Stores the socket layer before the form is built, so it is set by the time Load
        /// subscribes to its events. An exception during setup is only logged, and the partly built
        /// form is still returned to the caller.
        /// </summary>
        public frmCostOfCarry(clsSocketLayer ObjsocketLayer)
        {
            try
            {
                mobjSocketLayer = ObjsocketLayer;
                InitializeComponent();
                InitializeResources();
            }
            catch (Exception excp)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ERROR, "frmCostOfCarry", "frmCostOfCarry(clsSocketLayer ObjsocketLayer)", excp, string.Empty, clsConstantsEnums.EnumCriticality.NORMAL, clsConstantsEnums.EnumRespOutputColor.Red, string.Empty, clsConstantsEnums.EnumRequestType.NONE);
            }
        }

        #region FormEvents

        /// <summary>
        /// Initializes the resources.
        /// </summary>
        void InitializeResources()
        {
            // GetFormSettings takes a ref Form, so a local copy is passed; any reassignment the
            // helper makes to it does not change this instance. Afterwards the designer caption is
            // replaced by the resource string keyed by the form's name.
            try
            {
                Form mobjForm = this;
                clsUICommon.GetFormSettings(ref mobjForm, clsConstantsEnums.EnumFormWindowType.Normal);
                this.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmCostOfCarry");
            }
            catch (Exception excp)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ERROR, "frmCostOfCarry", "InitializeResources", excp, string.Empty, clsConstantsEnums.EnumCriticality.NORMAL, clsConstantsEnums.EnumRespOutputColor.Red, string.Empty, clsConstantsEnums.EnumRequestType.NONE);
            }
        }

        /// <summary>
        /// Handles the Load event of the frmCostOfCarry control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void frmCostOfCarry_Load(object sender, EventArgs e)
        {
            try
            {
                SetFormPosition();

                // Size mode 1 makes the form tall enough to show the grid; mode 0 cuts the form
                // off below the group box, which leaves the grid out of view.
                if (showCoCMktWatch)
                {
                    SetFormSize(1);
                }
                else
                {
                    SetFormSize(0);
                }

                // Order matters here: the KeyPress filters and socket events are attached first,
                // and the grid columns must be loaded before any handler writes cells.
                // chkUserInput_CheckedChanged is called directly because CheckedChanged does not
                // fire for the designer's unchecked default. The call puts the dividend and
                // interest boxes into their unticked state and fills in the login interest rate.
                SubscribeEventHandlers();
                SubscribeEvents();
                InitializeSpread();
                populateExchange();
                populateInstrument();
                chkUserInput_CheckedChanged(sender, e);

                // Assigning Checked raises chkRetain_CheckedChanged only when the value differs
                // from the current false. That handler writes the same value back into the global,
                // so the net effect is only the tick mark.
                chkRetain.Checked = clsBALCommon.gobjclsVariable.cocRetain;

                // Restores the brokerage and transaction cost that UnloadForm saved when retain
                // was ticked, formatted to two decimals.
                if (clsBALCommon.gobjclsVariable.cocRetain)
                {
                    txtBrokerage.Text = clsBALCommon.gobjclsFunction.Moneyformat(clsBALCommon.gobjclsVariable.cocBrokerage.ToString(), 2);
                    txtTransactionCost.Text = clsBALCommon.gobjclsFunction.Moneyformat(clsBALCommon.gobjclsVariable.cocTransactionCost.ToString(), 2);
                }
            }
            catch (Exception excp)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ERROR, "frmCostOfCarry", "frmCostOfCarry_Load", excp, string.Empty, clsConstantsEnums.EnumCriticality.NORMAL, clsConstantsEnums.EnumRespOutputColor.Red, string.Empty, clsConstantsEnums.EnumRequestType.NONE);
            }
        }

        private void SetFormPosition()
        {
            try
            {
                SettingsManager.SetFormPosition(this, clsConstantsEnums.EnumFormPosition.Center);
            }
            catch (Exception excp)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ERROR, "frmCostOfCarry", "SetFormPosition", excp, string.Empty, clsConstantsEnums.EnumCriticality.NORMAL, clsConstantsEnums.EnumRespOutputColor.Red, string.Empty, clsConstantsEnums.EnumRequestType.NONE);
            }
        }

        /// <summary>
        /// Sets only the height. It adds 65 pixels to the group box height, plus the grid height in
        /// mode 1. At the designer sizes (group box 97, grid 113) that gives 162 for mode 0 and 275
        /// for mode 1. Any other value leaves the height unchanged.
        /// </summary>
        private void SetFormSize(int size)
        {
            try
            {
                switch (size)
                {
                    case 0:                     
                        this.Height = this.grpDetails.Height + 65;
                        break;

                    case 1:
                        this.Height = this.grpDetails.Height + this.fpsDetails.Height + 65;
                        break;
                }
            }
            catch (Exception excp)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ERROR, "frmCostOfCarry", "SetFormSize", excp, string.Empty, clsConstantsEnums.EnumCriticality.NORMAL, clsConstantsEnums.EnumRespOutputColor.Red, string.Empty, clsConstantsEnums.EnumRequestType.NONE);
            }
        }

        /// <summary>
        /// Subscribes the event handlers.
        /// </summary>
        void SubscribeEventHandlers()
        {
            // Each box gets a shared KeyPress filter from the common function class: the symbol
            // box, the two day counts and the price, rate and cost boxes each get their own
            // filter. These handlers are attached on every Load and are not removed on close.
            try
            {
                this.txtSymbol.KeyPress += new KeyPressEventHandler(clsBALCommon.gobjclsFunction.KeyPressAplhaNumericSpace);
                this.txtDaysToExpiry.KeyPress += new KeyPressEventHandler(clsBALCommon.gobjclsFunction.KeyPressNumeric);
                this.txtDividend.KeyPress += new KeyPressEventHandler(clsBALCommon.gobjclsFunction.KeyPressDecimal2Digit);
                this.txtDaysToDividendExpiry.KeyPress += new KeyPressEventHandler(clsBALCommon.gobjclsFunction.KeyPressNumeric);
                this.txtRiskFreeRate.KeyPress += new KeyPressEventHandler(clsBALCommon.gobjclsFunction.KeyPressDecimal2Digit);
                this.txtFuturePrice.KeyPress += new KeyPressEventHandler(clsBALCommon.gobjclsFunction.KeyPressDecimal2Digit);
                this.txtSpotPrice.KeyPress += new KeyPressEventHandler(clsBALCommon.gobjclsFunction.KeyPressDecimal2Digit);
                this.txtBrokerage.KeyPress += new KeyPressEventHandler(clsBALCommon.gobjclsFunction.KeyPressDecimal2Digit);
                this.txtTransactionCost.KeyPress += new KeyPressEventHandler(clsBALCommon.gobjclsFunction.KeyPressDecimal2Digit);
                this.txtCOC.KeyPress += new KeyPressEventHandler(clsBALCommon.gobjclsFunction.KeyPressDecimal2Digit);
            }
            catch (Exception excp)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ERROR, "frmCostOfCarry", "SubscribeEventHandlers", excp, string.Empty, clsConstantsEnums.EnumCriticality.NORMAL, clsConstantsEnums.EnumRespOutputColor.Red, string.Empty, clsConstantsEnums.EnumRequestType.NONE);
            }
        }

        /// <summary>
        /// Subscribes the events.
        /// </summary>
        void SubscribeEvents()
        {
            try
            {
                // Both reply events run the same logic over two different reply layouts.
                // UnSubscribeEvents removes both handlers when the form closes. Until then the
                // socket layer's events hold a reference to this form.
                this.mobjSocketLayer.TC_INT_EQU_DRV_MKT_WATCH_RESP_Received += new clsSocketLayer.DataReceivedEventHandler(this.mobjSocketLayer_TC_INT_EQU_DRV_MKT_WATCH_RESP_Received);
                this.mobjSocketLayer.TC_INT_EQU_DRV_MKT_WATCH_RESP_Received_NEW += new clsSocketLayer.DataReceivedEventHandler(this.mobjSocketLayer_TC_INT_EQU_DRV_MKT_WATCH_RESP_Received_NEW);
            }
            catch (Exception excp)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ERROR, "frmCostOfCarry", "SubscribeEvents", excp, string.Empty, clsConstantsEnums.EnumCriticality.NORMAL, clsConstantsEnums.EnumRespOutputColor.Red, string.Empty, clsConstantsEnums.EnumRequestType.NONE);
            }
        }

        /// <summary>
        /// Lists NSE, then BSE, according to the derivative-enabled flags. If neither flag is set,
        /// the list is empty, and setting SelectedIndex to 0 throws ArgumentOutOfRangeException.
        /// That exception is only logged, and no exchange is selected.
        /// </summary>
        private void populateExchange()
        {
            try
            {
                this.cboExchange.DataSource = null;
                this.cboExchange.Items.Clear();

                if (clsVariables.gblnNSEDrv)
                {
                    this.cboExchange.Items.Add("NSE");
                }
                if (clsVariables.gblnBSEDrv)
                {
                    this.cboExchange.Items.Add("BSE");
                }

                this.cboExchange.SelectedIndex = 0;

            }
            catch (Exception excp)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ERROR, "frmCostOfCarry", "populateExchange", excp, string.Empty, clsConstantsEnums.EnumCriticality.NORMAL, clsConstantsEnums.EnumRespOutputColor.Red, string.Empty, clsConstantsEnums.EnumRequestType.NONE);
            }
        }
       
        void populateInstrument()
        {
            try
            {
                // The combo is boxed as object because the helper takes a ref object. It is filled
                // twice, once for segment code D and once for F, and then the first entry is
                // selected. With neither derivative flag set, the combo stays empty and nothing is
                // selected.
                object cmbInstType = this.cboInstrument;

                if (clsVariables.gblnNSEDrv || clsVariables.gblnBSEDrv)
                {
                    clsBALCommon.gobjclsFunction.PopulateInstrumentType(ref cmbInstType, "FUT", "D");
                    clsBALCommon.gobjclsFunction.PopulateInstrumentType(ref cmbInstType, "FUT", "F");
                    this.cboInstrument.SelectedIndex = 0;
                }
            }
            catch (Exception excp)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ERROR, "frmCostOfCarry", "populateInstrument", excp, string.Empty, clsConstantsEnums.EnumCriticality.NORMAL, clsConstantsEnums.EnumRespOutputColor.Red, string.Empty, clsConstantsEnums.EnumRequestType.NONE);
            }
        }

        /// <summary>
        /// Initializes the spread.
        /// </summary>
        public void InitializeSpread()
        {
            try
            {
                // Loads the saved column layout first so that the Item column exists. Then the
                // sheet is fixed at five rows, and each row gets its label in the order given by
                // the row constants.
                SettingsManager.LoadFarPointColumnSettting(this.fpsDetails_Sheet, "CostOfCarryDetails");
                this.fpsDetails.AllowColumnMove = false;

                this.fpsDetails_Sheet.RowCount = 5;
                this.fpsDetails_Sheet.Cells[rowBidPrice, this.fpsDetails_Sheet.Columns[Item].Index].Text = "Bid Price";
                this.fpsDetails_Sheet.Cells[rowAskPrice, this.fpsDetails_Sheet.Columns[Item].Index].Text = "Ask Price";
                this.fpsDetails_Sheet.Cells[rowLastTradedPrice, this.fpsDetails_Sheet.Columns[Item].Index].Text = "Last Traded Price";
                this.fpsDetails_Sheet.Cells[rowAveragePrice, this.fpsDetails_Sheet.Columns[Item].Index].Text = "Average Price";
                this.fpsDetails_Sheet.Cells[rowUserInput, this.fpsDetails_Sheet.Columns[Item].Index].Text = "User Input";
            }
            catch (Exception excp)
            { 
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ERROR, "frmCostOfCarry", "InitializeSpread", excp, string.Empty, clsConstantsEnums.EnumCriticality.NORMAL, clsConstantsEnums.EnumRespOutputColor.Red, string.Empty, clsConstantsEnums.EnumRequestType.NONE);
            }

        }

        /// <summary>
        /// Copies the snapshot of the selected market watch row to the combo boxes and text boxes.
        /// </summary>
        /// <param name="lobjMarketWatchSnapShot"></param>
        public void getQuerySnapShot(MarketWatchSnapShot lobjMarketWatchSnapShot)
        {
            try
            {
                // Only fills the contract boxes; no query is sent until Refresh. Setting
                // txtExpiryDt.Text raises txtExpiryDt_TextChanged, which empties the
                // days-to-expiry box.
                cboExchange.Text = lobjMarketWatchSnapShot.ExchID;
                cboInstrument.Text = lobjMarketWatchSnapShot.InstrumentType;               
                txtSymbol.Text = lobjMarketWatchSnapShot.SecurityName;
                txtExpiryDt.Text = lobjMarketWatchSnapShot.ExpiryDate;
            }
            catch (Exception excp)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ERROR, "frmCostOfCarry", "getQuerySnapShot", excp, string.Empty, clsConstantsEnums.EnumCriticality.NORMAL, clsConstantsEnums.EnumRespOutputColor.Red, string.Empty, clsConstantsEnums.EnumRequestType.NONE);
            }
        }

        public void populatePrice()
        {
            try
            {
                DataRow drSecurity;
                bool blnValidate;
                string strErrorMsg = string.Empty;

                // Reads the contract into the shared fields again, because the response handlers
                // use exchange, underlyingSymbol and expiryDate after this method has returned.
                exchange = cboExchange.Text;
                symbol = txtSymbol.Text.Trim();
                instrument = cboInstrument.Text;
                expiryDate = txtExpiryDt.Text.Trim();
               
                // ValidateSecurity returns the master row for the contract. When it reports
                // failure, its message is shown, focus moves to the symbol box and no request is
                // sent.
                drSecurity = clsBALCommon.gobjclsValidation.ValidateSecurity(string.Empty, exchange, symbol, instrument, expiryDate, string.Empty, 0, 0,
                                                                                    out blnValidate, out strErrorMsg);
                if (!blnValidate)
                {
                    this.lblErrorMsg1.Text = strErrorMsg;
                    txtSymbol.Focus();
                    return;
                }

                // The contract's security id goes into the first request. The asset token is kept
                // for the follow-up EQUITY query that the contract reply sends.
                token = drSecurity["SEM_SMST_SECURITY_ID"].ToString();
                underlyingSymbol = drSecurity["SEM_ASSET_TOKEN"].ToString();

                // Set just before sending, so whichever market-watch reply arrives next is handled
                // as this contract's prices.
                ltpContractResp = true;
                ltpAssetResp = false;

                sendMktWatchQueryReq(exchange, instrument, token);                
            }
            catch (Exception excp)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ERROR, "frmCostOfCarry", "populatePrice", excp, string.Empty, clsConstantsEnums.EnumCriticality.NORMAL, clsConstantsEnums.EnumRespOutputColor.Red, string.Empty, clsConstantsEnums.EnumRequestType.NONE);
            }
        }

        /// <summary>
        /// Builds the fixed-layout request struct and sets MsgLength to its marshalled size. It
        /// picks the transaction code and segment from the instrument, calls Twiddle, serialises
        /// the struct to raw bytes and sends them through the MDI parent. The reply arrives later
        /// through one of the two reply events; this call returns nothing.
        /// </summary>
        public void sendMktWatchQueryReq(string exchange, string instrument ,string securityId)
        {
            try
            {
                
                INT_MKT_WATCH_UPD_REQ MktWatchUpdReq;
                MktWatchUpdReq = new INT_MKT_WATCH_UPD_REQ();
                
                byte[] blnSend;

                MktWatchUpdReq.IntReqHeader.SeqNo = 1000;
                MktWatchUpdReq.IntReqHeader.MsgLength = (short)Marshal.SizeOf(MktWatchUpdReq);
                MktWatchUpdReq.IntReqHeader.UserIdOrLogPktId = Convert.ToInt32(clsBALCommon.gobjclsVariable.LoginID);
                MktWatchUpdReq.IntReqHeader.UserTypeOrLogInfoType = Convert.ToString(clsBALCommon.gobjclsLogin.UserType).ToCharArray();
                // PadRight adds spaces up to the field width but never shortens the value, so a
                // longer value gives a char array longer than the width.
                MktWatchUpdReq.IntReqHeader.ExcgId = exchange.PadRight(24).ToCharArray();

                // EQUITY is the instrument name the contract reply passes when it asks for the
                // underlying. Segment D is used when a derivative flag is on and NSE cash and both
                // currency flags are off. F is used when a currency flag is on and NSE cash and
                // both derivative flags are off. Every other case gets E; for example, NSE cash
                // together with NSE derivatives gives E.
                if (instrument == "EQUITY")
                {
                    MktWatchUpdReq.IntReqHeader.InternalTransCode = Convert.ToInt16(clsConstantsEnums.EnumInternalTranscode.TC_INT_EQU_MKT_WATCH_REQ);                   

                    if ((clsVariables.gblnNSEDrv || clsVariables.gblnBSEDrv) && !clsVariables.gblnNSE && !clsVariables.gblnNSECdx && !clsVariables.gblnBSECdx)
                    {
                        MktWatchUpdReq.IntReqHeader.Segment = "D".PadRight(1).ToCharArray();
                    }
                    else if ((clsVariables.gblnNSECdx || clsVariables.gblnBSECdx) && !clsVariables.gblnNSE && !clsVariables.gblnNSEDrv && !clsVariables.gblnBSEDrv)
                    {
                        MktWatchUpdReq.IntReqHeader.Segment = "F".PadRight(1).ToCharArray();
                    }
                    else
                    {
                        MktWatchUpdReq.IntReqHeader.Segment = "E".PadRight(1).ToCharArray();
                    }

                }
                else if (instrument == "FUTCUR")
                {
                    MktWatchUpdReq.IntReqHeader.InternalTransCode = Convert.ToInt16(clsConstantsEnums.EnumInternalTranscode.TC_INT_CUR_MKT_WATCH_REQ);
                    MktWatchUpdReq.IntReqHeader.Segment = "F".PadRight(1).ToCharArray();
                }
                else
                {
                    MktWatchUpdReq.IntReqHeader.InternalTransCode = Convert.ToInt16(clsConstantsEnums.EnumInternalTranscode.TC_INT_EQU_DRV_MKT_WATCH_REQ);
                    MktWatchUpdReq.IntReqHeader.Segment = "D".PadRight(1).ToCharArray();
                }

                // The body repeats the exchange padded to 4 characters, the security id or asset
                // token padded to 30, and the market type padded to 5.
                MktWatchUpdReq.exchid = exchange.PadRight(4).ToCharArray(); 
                MktWatchUpdReq.SecurityId = securityId.PadRight(30).ToCharArray();
                MktWatchUpdReq.MktType = this.marketType.PadRight(5).ToCharArray();
                // Twiddle is applied to the struct before RawSerialize copies it to bytes. The
                // reply handlers call twiddle on the decoded reply before reading any field.
                MktWatchUpdReq.Twiddle();
                blnSend = clsBALCommon.RawSerialize(MktWatchUpdReq);
                clsMain.gobjFrmMdi.SendDataToOrs(blnSend);
            }
            catch (Exception excp)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ERROR, "frmCostOfCarry", "sendMktWatcchQueryReq", excp, string.Empty, clsConstantsEnums.EnumCriticality.NORMAL, clsConstantsEnums.EnumRespOutputColor.Red, string.Empty, clsConstantsEnums.EnumRequestType.NONE);
            }
        }

        /// <summary>
        /// Matches the reply handlers' signature, so each handler can pass itself to Invoke.
        /// </summary>
        public delegate void DelegateForCrossThrading(byte[] bytes);        

        /// <summary>
        /// When raised off the UI thread, Invoke runs this same method again on the UI thread and
        /// blocks the calling thread until it has finished. The reply struct is built from the raw
        /// bytes, and twiddle is applied before any field is read.
        /// </summary>
        private void mobjSocketLayer_TC_INT_EQU_DRV_MKT_WATCH_RESP_Received(byte[] data)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new DelegateForCrossThrading(this.mobjSocketLayer_TC_INT_EQU_DRV_MKT_WATCH_RESP_Received), data);
            }
            else
            {
                try
                {
                    INT_MKT_WATCH_UPD_RESP MktWatchUpdResp;
                    MktWatchUpdResp = new INT_MKT_WATCH_UPD_RESP();
                    MktWatchUpdResp = RaldeVia.BRAVERELComponentLayer.InterLib.StructureFactory<INT_MKT_WATCH_UPD_RESP>.GetStructure(data);
                    MktWatchUpdResp.twiddle();
                    
                    double futPrice = 0;
                    double spotPrice = 0;

                    // Contract branch: the future price comes from this reply and, when the grid
                    // is shown, so do the contract's bid, ask, last and average prices.
                    if (ltpContractResp)
                    {
                        ltpContractResp = false;

                        // Error id 5 shows "Record not found" and stops here. The underlying is
                        // then never requested, and the spot box keeps whatever it held before.
                        if (MktWatchUpdResp.IntRespHeader.ErrorId == 5)
                        {
                            this.lblErrorMsg1.Text = "Record not found";
                            return;
                        }

                        futPrice = MktWatchUpdResp.LastTrdPrice;
                        this.txtFuturePrice.Text = clsBALCommon.gobjclsFunction.Moneyformat(futPrice.ToString(), 2); 

                        // The second request is sent before the expiry checks below, so it goes
                        // out even when those checks return early. When CheckRequiredInstrument
                        // returns true for the selected instrument and CUR, the spot comes from
                        // the index value request instead of an EQUITY query on the asset token.
                        if ( !clsBALCommon.gobjclsFunction.CheckRequiredInstrument(this.cboInstrument.Text, clsConstantsEnums.Instruments.CUR) )
                        {
                            ltpContractResp = false;
                            ltpAssetResp = true;
                            sendMktWatchQueryReq(exchange, "EQUITY", underlyingSymbol);
                        }
                        else
                        {
                            sendLtpIndexQueryReq();                            
                        }
                         
                        // Uses the expiryDate field captured by populatePrice, parsed with the
                        // current culture. For example, at 10:00 with an expiry ten calendar days
                        // ahead, the difference is 9 days 14 hours; TimeSpan.Days gives 9, and
                        // adding 1 gives 10. Only a negative count is rejected here, so an expiry
                        // dated yesterday (-1 day 10 hours, giving 0) is written as 0.
                        if (this.txtExpiryDt.Text != string.Empty)
                        {
                            DateTime dtExpiry = DateTime.Parse(expiryDate);
                            DateTime dtToday = DateTime.Now;

                            TimeSpan daysTotal = dtExpiry - dtToday;
                            double daysToExpiry = daysTotal.Days + 1;

                            if (daysToExpiry < 0)
                            {
                                this.lblErrorMsg1.Text = "Expiry date cannot be less than the current date";
                                return;
                            }

                            txtDaysToExpiry.Text = daysToExpiry.ToString();
                        }
                        else
                        {
                            // With no expiry date the method stops here, so the grid's contract
                            // column is not updated from this reply.
                            this.lblErrorMsg1.Text = "Enter the no of days to expire";
                            this.txtDaysToExpiry.Focus();
                            return;
                        }
                        
                        if (showCoCMktWatch)
                        {
                            this.fpsDetails_Sheet.Cells[rowBidPrice, this.fpsDetails_Sheet.Columns[ContractLTP].Index].Value = MktWatchUpdResp.BuyPrice;
                            this.fpsDetails_Sheet.Cells[rowAskPrice, this.fpsDetails_Sheet.Columns[ContractLTP].Index].Value = MktWatchUpdResp.SellPrice;
                            this.fpsDetails_Sheet.Cells[rowLastTradedPrice, this.fpsDetails_Sheet.Columns[ContractLTP].Index].Value = MktWatchUpdResp.LastTrdPrice;
                            this.fpsDetails_Sheet.Cells[rowAveragePrice, this.fpsDetails_Sheet.Columns[ContractLTP].Index].Value = MktWatchUpdResp.AvgTrdPrice;
                        }
                    }
                    else if (ltpAssetResp)
                    {
                        ltpAssetResp = false;
                        if (MktWatchUpdResp.IntRespHeader.ErrorId == 5)
                        {
                            this.lblErrorMsg1.Text = "Record not found";
                            return;
                        }

                        spotPrice = MktWatchUpdResp.LastTrdPrice;
                        this.txtSpotPrice.Text = clsBALCommon.gobjclsFunction.Moneyformat(spotPrice.ToString(), 2);

                        if (showCoCMktWatch)
                        {
                            this.fpsDetails_Sheet.Cells[rowBidPrice, this.fpsDetails_Sheet.Columns[UnderlyingLTP].Index].Value = spotPrice;
                            this.fpsDetails_Sheet.Cells[rowAskPrice, this.fpsDetails_Sheet.Columns[UnderlyingLTP].Index].Value = spotPrice;
                            this.fpsDetails_Sheet.Cells[rowLastTradedPrice, this.fpsDetails_Sheet.Columns[UnderlyingLTP].Index].Value = spotPrice;
                            this.fpsDetails_Sheet.Cells[rowAveragePrice, this.fpsDetails_Sheet.Columns[UnderlyingLTP].Index].Value = spotPrice;
                        }

                        // Runs even when the grid is hidden. In that case the price cells were
                        // never written, so the CoC column is only emptied.
                        populateCoCMktWatch();                        
                    }
                }
                catch (Exception ex)
                {
                    clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ERROR, "frmCostOfCarry", "mobjSocketLayer_TC_INT_EQU_MKT_WATCH_RESP_Received", ex, string.Empty, clsConstantsEnums.EnumCriticality.NORMAL, clsConstantsEnums.EnumRespOutputColor.Red, string.Empty, clsConstantsEnums.EnumRequestType.NONE);
                }
            }
        }

        /// <summary>
        /// Takes the same steps as the handler above, over the INT_MKT_WATCH_UPD_RESP_NEW layout.
        /// Both are attached, so a change to the flow in one has to be repeated in the other to
        /// keep the two replies handled alike.
        /// </summary>
        private void mobjSocketLayer_TC_INT_EQU_DRV_MKT_WATCH_RESP_Received_NEW(byte[] data)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new DelegateForCrossThrading(this.mobjSocketLayer_TC_INT_EQU_DRV_MKT_WATCH_RESP_Received_NEW), data);
            }
            else
            {
                try
                {
                    INT_MKT_WATCH_UPD_RESP_NEW MktWatchUpdResp;
                    MktWatchUpdResp = new INT_MKT_WATCH_UPD_RESP_NEW();
                    MktWatchUpdResp = RaldeVia.BRAVERELComponentLayer.InterLib.StructureFactory<INT_MKT_WATCH_UPD_RESP_NEW>.GetStructure(data);
                    MktWatchUpdResp.twiddle();

                    double futPrice = 0;
                    double spotPrice = 0;

                    if (ltpContractResp)
                    {
                        ltpContractResp = false;

                        if (MktWatchUpdResp.IntRespHeader.ErrorId == 5)
                        {
                            this.lblErrorMsg1.Text = "Record not found";
                            return;
                        }

                        futPrice = MktWatchUpdResp.LastTrdPrice;
                        this.txtFuturePrice.Text = clsBALCommon.gobjclsFunction.Moneyformat(futPrice.ToString(), 2);

                        if (!clsBALCommon.gobjclsFunction.CheckRequiredInstrument(this.cboInstrument.Text, clsConstantsEnums.Instruments.CUR))
                        {
                            ltpContractResp = false;
                            ltpAssetResp = true;
                            sendMktWatchQueryReq(exchange, "EQUITY", underlyingSymbol);
                        }
                        else
                        {
                            sendLtpIndexQueryReq();
                        }

                        if (this.txtExpiryDt.Text != string.Empty)
                        {
                            DateTime dtExpiry = DateTime.Parse(expiryDate);
                            DateTime dtToday = DateTime.Now;

                            TimeSpan daysTotal = dtExpiry - dtToday;
                            double daysToExpiry = daysTotal.Days + 1;

                            if (daysToExpiry < 0)
                            {
                                this.lblErrorMsg1.Text = "Expiry date cannot be less than the current date";
                                return;
                            }

                            txtDaysToExpiry.Text = daysToExpiry.ToString();
                        }
                        else
                        {
                            this.lblErrorMsg1.Text = "Enter the no of days to expire";
                            this.txtDaysToExpiry.Focus();
                            return;
                        }

                        if (showCoCMktWatch)
                        {
                            this.fpsDetails_Sheet.Cells[rowBidPrice, this.fpsDetails_Sheet.Columns[ContractLTP].Index].Value = MktWatchUpdResp.BuyPrice;
                            this.fpsDetails_Sheet.Cells[rowAskPrice, this.fpsDetails_Sheet.Columns[ContractLTP].Index].Value = MktWatchUpdResp.SellPrice;
                            this.fpsDetails_Sheet.Cells[rowLastTradedPrice, this.fpsDetails_Sheet.Columns[ContractLTP].Index].Value = MktWatchUpdResp.LastTrdPrice;
                            this.fpsDetails_Sheet.Cells[rowAveragePrice, this.fpsDetails_Sheet.Columns[ContractLTP].Index].Value = MktWatchUpdResp.AvgTrdPrice;
                        }
                    }
                    else if (ltpAssetResp)
                    {
                        ltpAssetResp = false;
                        if (MktWatchUpdResp.IntRespHeader.ErrorId == 5)
                        {
                            this.lblErrorMsg1.Text = "Record not found";
                            return;
                        }

                        spotPrice = MktWatchUpdResp.LastTrdPrice;
                        this.txtSpotPrice.Text = clsBALCommon.gobjclsFunction.Moneyformat(spotPrice.ToString(), 2);

                        if (showCoCMktWatch)
                        {
                            this.fpsDetails_Sheet.Cells[rowBidPrice, this.fpsDetails_Sheet.Columns[UnderlyingLTP].Index].Value = spotPrice;
                            this.fpsDetails_Sheet.Cells[rowAskPrice, this.fpsDetails_Sheet.Columns[UnderlyingLTP].Index].Value = spotPrice;
                            this.fpsDetails_Sheet.Cells[rowLastTradedPrice, this.fpsDetails_Sheet.Columns[UnderlyingLTP].Index].Value = spotPrice;
                            this.fpsDetails_Sheet.Cells[rowAveragePrice, this.fpsDetails_Sheet.Columns[UnderlyingLTP].Index].Value = spotPrice;
                        }

                        populateCoCMktWatch();
                    }
                }
                catch (Exception ex)
                {
                    clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ERROR, "frmCostOfCarry", "mobjSocketLayer_TC_INT_EQU_MKT_WATCH_RESP_Received_NEW", ex, string.Empty, clsConstantsEnums.EnumCriticality.NORMAL, clsConstantsEnums.EnumRespOutputColor.Red, string.Empty, clsConstantsEnums.EnumRequestType.NONE);
                }
            }
        }       
        
        /// <summary>
        /// Asks for the value of the index named in indexName. Segment D is used when NSE
        /// derivatives and a cash flag are on, and E when only a cash flag is on. Otherwise the
        /// segment is empty, which PadRight(1) turns into a single space.
        /// </summary>
        public void sendLtpIndexQueryReq()
        {
            try
            {
                UTIL_INDEX_VAL_REQ IndexvalReq;
                IndexvalReq = new UTIL_INDEX_VAL_REQ();
                byte[] blnSend;                               

                string segment = string.Empty;

                if (clsVariables.gblnNSEDrv && (clsVariables.gblnNSE || clsVariables.gblnBSE))
                {
                    segment = "D";
                }
                else if ( clsVariables.gblnNSE || clsVariables.gblnBSE)
                {
                    segment = "E";
                }                
               
                // The exchange comes from the shared field set by populatePrice. Here it is padded
                // to 6 characters, against 24 in the market-watch header.
                IndexvalReq.IntReqHeader.ExcgId = exchange.PadRight(6).ToCharArray();
                IndexvalReq.IntReqHeader.MsgLength = (short)Marshal.SizeOf(IndexvalReq);
                IndexvalReq.IntReqHeader.SeqNo = 0;
                IndexvalReq.IntReqHeader.InternalTransCode = Convert.ToInt16(clsConstantsEnums.EnumInternalTranscode.TC_INT_EQU_UTIL_EINDEX_VALUE);
                IndexvalReq.IntReqHeader.UserIdOrLogPktId = Convert.ToInt32(clsBALCommon.gobjclsVariable.LoginID);
                IndexvalReq.IntReqHeader.UserTypeOrLogInfoType = Convert.ToString(clsBALCommon.gobjclsLogin.UserType).ToCharArray();                
                IndexvalReq.IntReqHeader.Segment = segment.PadRight(1).ToCharArray();

                IndexvalReq.IndexName = indexName.PadRight(21).ToCharArray();
                IndexvalReq.SentFlag = Convert.ToChar("5");

                IndexvalReq.Twiddle();
                blnSend = clsBALCommon.RawSerialize(IndexvalReq);
                clsMain.gobjFrmMdi.SendDataToOrs(blnSend);
            }
            catch (Exception excp)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ERROR, "frmCostOfCarry", "sendLtpIndexQueryReq", excp, string.Empty, clsConstantsEnums.EnumCriticality.NORMAL, clsConstantsEnums.EnumRespOutputColor.Red, string.Empty, clsConstantsEnums.EnumRequestType.NONE);
            }
        }

        /// <summary>
        /// Takes an index value as the spot price, writes it into all four market rows of the
        /// underlying column and recomputes the grid's CoC. It sets controls directly without an
        /// InvokeRequired check, so per WinForms rules it has to be called on the UI thread.
        /// </summary>
        public void ltpIndexQueryResp(float indexValue)
        {
            try
            {
                this.txtSpotPrice.Text = clsBALCommon.gobjclsFunction.Moneyformat(indexValue.ToString(),2);

                if (showCoCMktWatch)
                {
                    this.fpsDetails_Sheet.Cells[rowBidPrice, this.fpsDetails_Sheet.Columns[UnderlyingLTP].Index].Value = indexValue;
                    this.fpsDetails_Sheet.Cells[rowAskPrice, this.fpsDetails_Sheet.Columns[UnderlyingLTP].Index].Value = indexValue;
                    this.fpsDetails_Sheet.Cells[rowLastTradedPrice, this.fpsDetails_Sheet.Columns[UnderlyingLTP].Index].Value = indexValue;
                    this.fpsDetails_Sheet.Cells[rowAveragePrice, this.fpsDetails_Sheet.Columns[UnderlyingLTP].Index].Value = indexValue;
                }

                populateCoCMktWatch();
            }
            catch (Exception excp)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ERROR, "frmCostOfCarry", "ltpIndexQueryResp", excp, string.Empty, clsConstantsEnums.EnumCriticality.HIGH, clsConstantsEnums.EnumRespOutputColor.Red, string.Empty, clsConstantsEnums.EnumRequestType.NONE);
            }
        }
      
        /// <summary>
        /// Recomputes the CoC column for the four market rows, pairing each row's underlying price
        /// with its contract price. Dividend, dividend days, brokerage and transaction cost are
        /// fixed at 0; only the interest rate and days to expiry come from the boxes. Grid values
        /// can therefore differ from Calculate's result for the same prices. With the percent box
        /// ticked, calculateCoC returns spot times that percent instead.
        /// </summary>
        private void populateCoCMktWatch()
        {
            try
            {
                
                double diviend = 0;
                double interestRate = 0;
                double futPrice = 0;
                double spotPrice = 0;

                int daysDividendToExpiry = 0;
                int daysToExpiry = 0;
                double brokerage = 0;
                double transactionCost = 0;                
                 
                bool isBlank = false;
                double coc = 0;

                diviend = 0;

                // interest rate
                interestRate = clsBALCommon.gobjclsFunction.ConvertToDouble(this.txtRiskFreeRate.Text.Trim());

                // Without a days count, the message is shown and the CoC column keeps its previous
                // values.
                if (this.txtDaysToExpiry.Text.Trim() == string.Empty)
                {
                    this.lblErrorMsg1.Text = "Enter no of days to the Expiry of the Future.";
                    return;
                }
 
                daysToExpiry = clsBALCommon.gobjclsFunction.ConvertToInt(this.txtDaysToExpiry.Text.Trim());
 
                // isBlank is set before the loop and never reset inside it, so once a row has a
                // blank cell, that row and every later row get an empty CoC. Example: spot 1000,
                // contract bid 1010, 30 days, no dividend: 36500 × 10 / (1000 × 30) ≈ 12.17,
                // whatever the rate.
                for (int i = 0; i <= 3; i++)
                {
                    // A cell is read only when its text is non-blank. Convert.ToDouble accepts any
                    // numeric cell value, boxed double or float alike.
                    if (this.fpsDetails_Sheet.Cells[i, this.fpsDetails_Sheet.Columns[UnderlyingLTP].Index].Text.Trim() != string.Empty)
                    {
                        spotPrice = Convert.ToDouble(this.fpsDetails_Sheet.Cells[i, this.fpsDetails_Sheet.Columns[UnderlyingLTP].Index].Value);
                    }
                    else
                    {
                        isBlank = true;
                    }

                    if (this.fpsDetails_Sheet.Cells[i, this.fpsDetails_Sheet.Columns[ContractLTP].Index].Text.Trim() != string.Empty)
                    {
                        futPrice = Convert.ToDouble(this.fpsDetails_Sheet.Cells[i, this.fpsDetails_Sheet.Columns[ContractLTP].Index].Value);
                    }
                    else
                    {
                        isBlank = true;
                    }

                    if (isBlank)
                    {
                        this.fpsDetails_Sheet.Cells[i, this.fpsDetails_Sheet.Columns[CoC].Index].Text = "";
                    }
                    else
                    {
                        coc = calculateCoC(futPrice, diviend, spotPrice, interestRate, daysDividendToExpiry, daysToExpiry, brokerage, transactionCost);
                        // The string returned by Moneyformat is stored as the cell's Value, so the
                        // CoC cells hold text, not numbers.
                        this.fpsDetails_Sheet.Cells[i, this.fpsDetails_Sheet.Columns[CoC].Index].Value = clsBALCommon.gobjclsFunction.Moneyformat(coc.ToString(), 2);
                    }
                }
            }
            catch (Exception Exp)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ERROR, "frmCostOfCarry", "populateCoCMktWatch", Exp, string.Empty, clsConstantsEnums.EnumCriticality.HIGH, clsConstantsEnums.EnumRespOutputColor.Red, string.Empty, clsConstantsEnums.EnumRequestType.NONE);
            }
        }       

        /// <summary>
        /// Example: future 1010, spot 1000, 30 days and no dividend give 36500 × 10 / 30000 ≈
        /// 12.17; brokerage 0.10 and transaction cost 0.05 then bring it to about 12.02. A dividend
        /// raises the numerator by 36500 × dividend and lowers it by rate × dividend days ×
        /// dividend. Days of 0 give an infinite or NaN result, because double division does not
        /// throw. A zero spot is caught first.
        /// </summary>
        double calculateCoC(double dFuturePrice, double dDividendPrice, double dSpotPrice, double dRiskFreeRate, int iDaysDividendToExpiry, int iDaysToExpiry, double dBrokerage, double dTransactionCost)
        {
            double dCoC = 0; 
            try
            {
                // Writes the message to the error label as a side effect, so a grid refresh with a
                // zero spot also shows it.
                if (dSpotPrice == 0)
                {
                    dCoC = 0;
                    lblErrorMsg1.Text = "Spot Price cannot be zero.";
                    dCoC = 0;
                    return dCoC;
                }
                else if (chkPercentCOC.Checked)
                {
                    // Percent mode ignores the future price: a spot of 1000 with 2 in the CoC box
                    // gives 20. Exactly 100 is accepted and gives the spot itself. Anything above
                    // 100 returns 0.
                    if (clsBALCommon.gobjclsFunction.ConvertToDouble(txtCOC.Text.Trim()) <= 100)
                    {
                        dCoC = dSpotPrice * clsBALCommon.gobjclsFunction.ConvertToDouble(txtCOC.Text.Trim()) / 100;
                    }
                    else
                    {
                        return dCoC;
                    }
                }
                else
                {
                    dCoC = (36500 * (dFuturePrice + dDividendPrice - dSpotPrice) - dRiskFreeRate * iDaysDividendToExpiry * dDividendPrice) / (dSpotPrice * iDaysToExpiry) - (dBrokerage + dTransactionCost);
                }
            }
            catch (Exception Exp)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ERROR, "frmCostOfCarry", "calculateCoC", Exp, string.Empty, clsConstantsEnums.EnumCriticality.HIGH, clsConstantsEnums.EnumRespOutputColor.Red, string.Empty, clsConstantsEnums.EnumRequestType.NONE);
                dCoC = 0;
            }
            return dCoC;
        }

        /// <summary>
        /// Solves the CoC formula for spot, with brokerage and transaction cost left out. Example:
        /// future 1010, CoC 12.1667, 30 days, no dividend: 36500 × 1010 / (30 × 12.1667 + 36500) =
        /// 36865000 / 36865 = 1000. Days times CoC equal to -36500 makes the divisor 0, and the
        /// double result is infinite rather than an exception.
        /// </summary>
        double calculateSpotPrice(double dFuturePrice, double dDividendPrice, double dCoC, double dRiskFreeRate, int iDaysDividendToExpiry, int iDaysToExpiry)
        {
            double dSpotPrice = 0; 
            try
            {
                dSpotPrice = ((36500 * (dFuturePrice + dDividendPrice) - dRiskFreeRate * iDaysDividendToExpiry * dDividendPrice) / (iDaysToExpiry * dCoC + 36500));
            }
            catch (Exception Exp)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ERROR, "frmCostOfCarry", "calculateSpotPrice", Exp, string.Empty, clsConstantsEnums.EnumCriticality.HIGH, clsConstantsEnums.EnumRespOutputColor.Red, string.Empty, clsConstantsEnums.EnumRequestType.NONE);
                dSpotPrice = 0; 
            }
            return dSpotPrice;
        }

        /// <summary>
        /// Solves the CoC formula for the future price, again without costs. Example: spot 1000,
        /// CoC 12.1667, 30 days, no dividend: 1000 + 1000 × 30 × 12.1667 / 36500 = 1010. A dividend
        /// adds rate × dividend days × dividend / 36500 and subtracts the dividend itself.
        /// </summary>
        double calculateFuturePrice(double dCoC, double dDividendPrice, double dSpotPrice, double dRiskFreeRate, int iDaysDividendToExpiry, int iDaysToExpiry)
        {
            double dFuturePrice = 0; 
            try
            {
                dFuturePrice = ((dRiskFreeRate * iDaysDividendToExpiry * dDividendPrice) / 36500 - (dDividendPrice - dSpotPrice) + (dSpotPrice * iDaysToExpiry * (dCoC) / 36500));
            }
            catch (Exception Exp)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ERROR, "frmCostOfCarry", "calculateFuturePrice", Exp, string.Empty, clsConstantsEnums.EnumCriticality.HIGH, clsConstantsEnums.EnumRespOutputColor.Red, string.Empty, clsConstantsEnums.EnumRequestType.NONE);
                dFuturePrice = 0; 
            }
            return dFuturePrice;
        }

        /// <summary>
        /// Handles the KeyDown event of the txtSymbol control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.Windows.Forms.KeyEventArgs"/> instance containing the event data.</param>
        private void txtSymbol_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Down arrow opens the prefix search list. Shift with F7 opens the full security
                // list. The two GetKeyState checks both pass key code 118, written once in decimal
                // and once as 0x76, and compare the result with two different values. They cover
                // the case where KeyCode is ShiftKey rather than F7.
                if (e.KeyCode == Keys.Down)
                {
                    SecuritySearch();
                }

                if (e.Shift || e.KeyCode == Keys.ShiftKey)
                {
                    if (e.KeyCode == Keys.F7 || clsFunctions.GetKeyState(118) == -127 || clsFunctions.GetKeyState(0x76) == -128)
                    {
                        ShowSecurityList();
                    }
                }
            }
            catch (Exception excp)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ERROR, "frmCostOfCarry", "txtSymbol_KeyDown", excp, string.Empty, clsConstantsEnums.EnumCriticality.HIGH, clsConstantsEnums.EnumRespOutputColor.Red, string.Empty, clsConstantsEnums.EnumRequestType.NONE);
            }
        }

        /// <summary>
        /// The security list is a single window held on the MDI parent and shared with other forms.
        /// enumForm marks this form as the one asking, so SetSecurityDataSent can ignore calls
        /// meant for others. The handler is added on every call and removed after a selection. A
        /// reused window gets LoadForm after Show so it reloads with the new exchange, symbol and
        /// instrument.
        /// </summary>
        private void ShowSecurityList()
        {
            try
            {
                if (clsMain.gobjFrmMdi.gobjfrmSecurityList == null)
                {
                    clsMain.gobjFrmMdi.gobjfrmSecurityList = new frmSecurityList();
                    clsMain.gobjFrmMdi.gobjfrmSecurityList.Owner = clsMain.gobjFrmMdi;
                    clsMain.gobjFrmMdi.gobjfrmSecurityList.enumForm = clsConstantsEnums.EnumForms.enmCocFORM;
                    clsMain.gobjFrmMdi.gobjfrmSecurityList.SetSecurityDataSent += new frmSecurityList.SetSecurityData(SetSecurityDataSent);

                    clsMain.gobjFrmMdi.gobjfrmSecurityList.Exchange = this.cboExchange.Text;
                    clsMain.gobjFrmMdi.gobjfrmSecurityList.Symbol = this.txtSymbol.Text.Trim();
                    clsMain.gobjFrmMdi.gobjfrmSecurityList.InstType = this.cboInstrument.Text;

                    clsMain.gobjFrmMdi.gobjfrmSecurityList.Show();
                }
                else
                {
                    clsMain.gobjFrmMdi.gobjfrmSecurityList.enumForm = clsConstantsEnums.EnumForms.enmCocFORM;
                    clsMain.gobjFrmMdi.gobjfrmSecurityList.SetSecurityDataSent += new frmSecurityList.SetSecurityData(SetSecurityDataSent);

                    clsMain.gobjFrmMdi.gobjfrmSecurityList.Exchange = this.cboExchange.Text;
                    clsMain.gobjFrmMdi.gobjfrmSecurityList.Symbol = this.txtSymbol.Text.Trim();
                    clsMain.gobjFrmMdi.gobjfrmSecurityList.InstType = this.cboInstrument.Text;

                    clsMain.gobjFrmMdi.gobjfrmSecurityList.Show();
                    clsMain.gobjFrmMdi.gobjfrmSecurityList.LoadForm();
                }
            }
            catch (Exception excp)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ERROR, "frmCostOfCarry", "ShowSecurityList", excp, string.Empty, clsConstantsEnums.EnumCriticality.HIGH, clsConstantsEnums.EnumRespOutputColor.Red, string.Empty, clsConstantsEnums.EnumRequestType.NONE);
            }
        }

        /// <summary>
        /// Copies symbol and expiry back; through txtExpiryDt_TextChanged this also empties days to
        /// expiry. The shared list is hidden, not closed, so the next call can reuse it. The
        /// handler is removed, so one opening yields one callback.
        /// </summary>
        private void SetSecurityDataSent(clsConstantsEnums.EnumForms penumForm)
        {
            try
            {
                if (penumForm == clsConstantsEnums.EnumForms.enmCocFORM)
                {
                    if (clsMain.gobjFrmMdi.gobjfrmSecurityList != null)
                    {
                        this.txtSymbol.Text = clsMain.gobjFrmMdi.gobjfrmSecurityList.Symbol;
                        this.txtExpiryDt.Text = clsMain.gobjFrmMdi.gobjfrmSecurityList.Expiry;
                        clsMain.gobjFrmMdi.gobjfrmSecurityList.Hide();
                        clsMain.gobjFrmMdi.gobjfrmSecurityList.SetSecurityDataSent -= new frmSecurityList.SetSecurityData(SetSecurityDataSent);
                    }
                }
            }
            catch (Exception excp)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ERROR, "frmCostOfCarry", "SetSecurityDataSent", excp, string.Empty, clsConstantsEnums.EnumCriticality.HIGH, clsConstantsEnums.EnumRespOutputColor.Red, string.Empty, clsConstantsEnums.EnumRequestType.NONE);
            }
        }

        void SecuritySearch()
        {
            // Finds matching names in SECURITY_EXCH_MAP by prefix: for EQUITY it lists security
            // ids, otherwise symbols, filtered by instrument and exchange. Single quotes are
            // doubled so the typed text stays inside the SQL literals; typed AB becomes LIKE
            // 'AB%'. A new list form replaces the MDI parent's reference on each call. It is
            // placed just below this form, aligned with the symbol box, and shown only when a row
            // came back.
            string strSql;
            string strInst = cboInstrument.Text;
            string strExch = cboExchange.Text;

            try
            {
                clsMain.gobjFrmMdi.gobjfrmList = new frmList();
                clsMain.gobjFrmMdi.gobjfrmList.LeftMargin = txtSymbol.Left;
                if (strInst == "EQUITY")
                {
                    strSql = "SELECT DISTINCT SEM_SMST_SECURITY_ID FROM SECURITY_EXCH_MAP where SEM_SMST_SECURITY_ID like '" + this.txtSymbol.Text.Trim().Replace("'", "''") + "%' and INSTRUMENT_NAME='" + strInst.Replace("'", "''") + "' and SEM_EXM_EXCH_ID = '" + strExch.Replace("'", "''") + "' " ;
                }
                else
                {
                    strSql = "SELECT DISTINCT SYMBOL FROM SECURITY_EXCH_MAP where SYMBOL like '" + this.txtSymbol.Text.Trim().Replace("'", "''") + "%' and INSTRUMENT_NAME='" + strInst.Replace("'", "''") + "' and SEM_EXM_EXCH_ID = '" + strExch.Replace("'", "''") + "' " ;
                }

                DataTable dtSecurity = clsBALCommon.gobjclsFunction.CommonDatabaseQueryMasters(strSql);

                if (dtSecurity != null)
                {
                    clsMain.gobjFrmMdi.gobjfrmList.lstDisplay.Items.Clear();

                    if (dtSecurity.Rows.Count > 0)
                    {
                        for (int J = 0; J < dtSecurity.Rows.Count; J++)
                        {
                            clsMain.gobjFrmMdi.gobjfrmList.lstDisplay.Items.Add(dtSecurity.Rows[J][0]);
                        }
                    }
                }

                clsMain.gobjFrmMdi.gobjfrmList.Top = this.Top + this.Height + 2;
                clsMain.gobjFrmMdi.gobjfrmList.Left = this.Left + txtSymbol.Left;
                clsMain.gobjFrmMdi.gobjfrmList.Width = txtSymbol.Width;

                if (clsMain.gobjFrmMdi.gobjfrmList.lstDisplay.Items.Count > 0)
                {
                    clsMain.gobjFrmMdi.gobjfrmList.lstDisplay.SelectedItem = clsMain.gobjFrmMdi.gobjfrmList.lstDisplay.Items[0];
                    clsMain.gobjFrmMdi.gobjfrmList.TopLevel = true;
                    clsMain.gobjFrmMdi.gobjfrmList.EnumForm = clsConstantsEnums.EnumForms.enmCocFORM;
                    // ShowDialog blocks this handler until the list closes. EnumForm tells the
                    // list that this form asked for it.
                    clsMain.gobjFrmMdi.gobjfrmList.ShowDialog(clsMain.gobjFrmMdi);
                }
            }
            catch (Exception excp)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ERROR, "frmCostOfCarry", "SecuritySearch", excp, string.Empty, clsConstantsEnums.EnumCriticality.HIGH, clsConstantsEnums.EnumRespOutputColor.Red, string.Empty, clsConstantsEnums.EnumRequestType.NONE);
            }
        }

        /// <summary>
        /// Handles the Enter event of the txtSymbol control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void txtSymbol_Enter(object sender, EventArgs e)
        {
            try
            {
                this.txtSymbol.SelectAll();
            }
            catch (Exception excp)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ERROR, "frmCostOfCarry", "txtSymbol_Enter", excp, string.Empty, clsConstantsEnums.EnumCriticality.NORMAL, clsConstantsEnums.EnumRespOutputColor.Red, string.Empty, clsConstantsEnums.EnumRequestType.NONE);
            }
        }

        /// <summary>
        /// Handles the DoubleClick event of the txtSymbol control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void txtSymbol_DoubleClick(object sender, EventArgs e)
        {
            try
            {
                ShowSecurityList();
            }
            catch (Exception excp)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ERROR, "frmCostOfCarry", "txtSymbol_DoubleClick", excp, string.Empty, clsConstantsEnums.EnumCriticality.NORMAL, clsConstantsEnums.EnumRespOutputColor.Red, string.Empty, clsConstantsEnums.EnumRequestType.NONE);
            }
        }

        #endregion  FormEvents

        #region Calculate

        /// <summary>
        /// Decides which value to derive from what is filled in. With spot and future both present
        /// it computes CoC; with spot blank it derives spot from future and CoC; with future blank
        /// it derives future from spot and CoC. Each failed check shows a message, usually focuses
        /// the box and returns, and most also clear a derived CoC through clearCoC. No market data
        /// is requested here.
        /// </summary>
        private void btnCalculate_Click(object sender, EventArgs e)
        {
            try
            {
                double dDividendPrice = 0;
                double dRiskFreeRate = 0;
                double dFuturePrice = 0;
                double dSpotPrice = 0;
                double dBrokerage = 0;
                double dTransactionCost = 0;
                double dCoC = 0;
                int iDaysDividendToExpiry = 0;
                int iDaysToExpiry = 0;

                // Percent mode requires a percentage and empties the future price. When spot is
                // present, the branch that fills in a blank future price is then the one that
                // runs, and it receives the percentage as dCoC.
                if (chkPercentCOC.Checked == true)
                {
                    if(txtCOC.Text == string.Empty)
                    {
                        lblErrorMsg1.Text = "Enter Cost of Carry as % of Spot Price.";
                        return;
                    }
                    txtFuturePrice.Text = string.Empty;
                }

                // Also refreshes the shared contract fields from the boxes.
                if (!validateData())
                    return;

                // At least one price has to be present, because only one of the three values can
                // be derived.
                if(txtSpotPrice.Text.Trim() == string.Empty && txtFuturePrice.Text.Trim() == string.Empty)
                {
                    lblErrorMsg1.Text = "Spot Price & Future Price cannot be blank.";
                    txtFuturePrice.Focus();
                    return;
                }

                // A spot of zero is rejected here, but a blank spot is still allowed, since it may
                // be the value to derive.
                if (txtSpotPrice.Text.Trim() != string.Empty && clsBALCommon.gobjclsFunction.ConvertToDouble(txtSpotPrice.Text.Trim()) == 0)
                {
                    lblErrorMsg1.Text = "Spot Price cannot be zero.";
                    txtSpotPrice.Focus();
                    clearCoC();
                    return;
                }

                if (txtFuturePrice.Text.Trim() != string.Empty && clsBALCommon.gobjclsFunction.ConvertToDouble(txtFuturePrice.Text.Trim()) == 0)
                {
                    lblErrorMsg1.Text = "Future Price cannot be zero.";
                    txtFuturePrice.Focus();
                    clearCoC();
                    return;
                }

                // A blank CoC is the value to derive, so both prices are then needed.
                if(txtCOC.Text.Trim() == string.Empty)
                {
                    if (txtSpotPrice.Text.Trim() == string.Empty)
                    {
                        lblErrorMsg1.Text = "Spot Price cannot be blank.";
                        txtSpotPrice.Focus();
                        clearCoC();
                        return;
                    }

                    if (txtFuturePrice.Text.Trim() == string.Empty)
                    {
                        lblErrorMsg1.Text = "Future Price cannot be blank.";
                        txtFuturePrice.Focus();
                        clearCoC();
                        return;
                    }
                }

                // Brokerage and transaction cost must be filled even when a price is being
                // derived, although calculateSpotPrice and calculateFuturePrice do not use them.
                if (txtBrokerage.Text.Trim() == string.Empty)
                {
                    lblErrorMsg1.Text = "Brokerage cannot be blank.";
                    txtBrokerage.Focus();
                    clearCoC();
                    return;
                }
                if (txtTransactionCost.Text.Trim() == string.Empty)
                {
                    lblErrorMsg1.Text = "Transaction Cost cannot be blank.";
                    txtTransactionCost.Focus();
                    clearCoC();
                    return;
                }

                // With user input ticked, dividend, dividend days and the rate all have to be
                // entered before anything is computed.
                if (chkUserInput.Checked)
                {
                    if (txtDividend.Text.Trim() == string.Empty)
                    {
                        lblErrorMsg1.Text = "Enter the Dividend value.";
                        txtDividend.Focus();
                        clearCoC();
                        return;
                    }
                    if (txtDaysToDividendExpiry.Text.Trim() == string.Empty)
                    {
                        lblErrorMsg1.Text = "Enter days between Dividend expected Date & Expiry Date.";
                        txtDaysToDividendExpiry.Focus();
                        clearCoC();
                        return;
                    }
                    if (txtRiskFreeRate.Text.Trim() == string.Empty)
                    {
                        lblErrorMsg1.Text = "Enter the Risk Free Rate.";
                        txtRiskFreeRate.Focus();
                        clearCoC();
                        return;
                    }
                }
                
                if (txtSpotPrice.Text.Trim() == string.Empty && txtFuturePrice.Text.Trim() == string.Empty && txtCOC.Text.Trim()== string.Empty )
                    return;
                
                // The rate is read whether or not its box is enabled. When disabled, the box holds
                // the login rate set by chkUserInput_CheckedChanged.
                dRiskFreeRate = clsBALCommon.gobjclsFunction.ConvertToDouble(txtRiskFreeRate.Text.Trim());

                // A typed days count takes precedence over the expiry date. A count of 0 or less
                // returns only when the days box is enabled; when it is disabled, the count is
                // kept and passed on as it is.
                if (txtDaysToExpiry.Text.Trim() != string.Empty)
                {
                    iDaysToExpiry = clsBALCommon.gobjclsFunction.ConvertToInt(txtDaysToExpiry.Text.Trim());
                    if (iDaysToExpiry <= 0)
                    { 
                        lblErrorMsg1.Text = "No of Days to Expiry of Future cannot be less than equal to 0.";
                        if (txtDaysToExpiry.Enabled == true)
                        {
                            txtDaysToExpiry.Focus();
                            clearCoC();
                            return;
                        }
                    }
                }
                else if(txtExpiryDt.Text.Trim() != string.Empty)
                {
                    // DateTime.Parse follows the current culture, so the box must hold a date in a
                    // form that culture reads. txtDaysToExpiry_Leave writes the culture's short
                    // date into it.
                    DateTime dtExpiry = DateTime.Parse(txtExpiryDt.Text.Trim());
                    DateTime dtToday = DateTime.Now;

                    TimeSpan daysTotal = dtExpiry - dtToday;
                    iDaysToExpiry = daysTotal.Days + 1;
                    // Same rounding as the expiry Leave handler: an expiry 30 calendar days ahead,
                    // checked at 10:00, gives 29 days 14 hours, so Days is 29 and the result is
                    // 30. An expiry dated today gives 1; one dated yesterday gives 0 and is
                    // rejected.
                    if (iDaysToExpiry <= 0)
                    {
                        lblErrorMsg1.Text = "Expiry Date cannot be less than the Current Date.";
                        txtExpiryDt.Focus();
                        clearCoC();                        
                        return;
                    }

                    // Writing the count raises txtDaysToExpiry_TextChanged. Because the days box
                    // is disabled after the date was entered, that handler re-enables the date
                    // box.
                    txtDaysToExpiry.Text = iDaysToExpiry.ToString();
                }
                else
                {
                    lblErrorMsg1.Text = "Enter the no of days to Expire.";
                    clearCoC();
                    return;
                }

                if (txtFuturePrice.Text.Trim() != string.Empty)
                {
                    dFuturePrice = clsBALCommon.gobjclsFunction.ConvertToDouble(txtFuturePrice.Text.Trim());
                }
                else
                {
                    dFuturePrice = 0;
                }

                if (txtSpotPrice.Text.Trim() != string.Empty)
                {
                    dSpotPrice = clsBALCommon.gobjclsFunction.ConvertToDouble(txtSpotPrice.Text.Trim());
                }
                else
                {
                    dSpotPrice = 0;
                }

                if (txtCOC.Text.Trim() != string.Empty)
                {
                    dCoC = clsBALCommon.gobjclsFunction.ConvertToDouble(txtCOC.Text.Trim());
                }
                else
                {
                    dCoC = 0;
                }

                // Dividend and its days are read only while the dividend box is enabled, which
                // chkUserInput_CheckedChanged ties to the user input tick. Otherwise both are 0.
                if (txtDividend.Enabled == true)
                {
                    dDividendPrice = clsBALCommon.gobjclsFunction.ConvertToDouble(txtDividend.Text.Trim());
                    iDaysDividendToExpiry = clsBALCommon.gobjclsFunction.ConvertToInt(txtDaysToDividendExpiry.Text.Trim());
                }
                else
                {
                    dDividendPrice = 0;
                    iDaysDividendToExpiry = 0;
                }

                if (txtBrokerage.Text.Trim() != string.Empty)
                {
                    dBrokerage = clsBALCommon.gobjclsFunction.ConvertToDouble(txtBrokerage.Text.Trim());
                }
                else
                {
                    dBrokerage = 0;
                }

                if (txtTransactionCost.Text.Trim() != string.Empty)
                {
                    dTransactionCost = clsBALCommon.gobjclsFunction.ConvertToDouble(txtTransactionCost.Text.Trim());
                }
                else
                {
                    dTransactionCost = 0;
                }

                // The order of these tests decides the case: when both prices are present CoC is
                // always the output, even if the CoC box also held a value.
                if (txtSpotPrice.Text.Trim() != string.Empty && txtFuturePrice.Text.Trim() != string.Empty)
                {
                    dCoC = calculateCoC(dFuturePrice, dDividendPrice, dSpotPrice, dRiskFreeRate, iDaysDividendToExpiry, iDaysToExpiry, dBrokerage, dTransactionCost);
                    // Setting txtCOC.Text raises txtCOC_TextChanged, which mirrors the value into
                    // the grid's user-input row before the block below overwrites that cell.
                    txtCOC.Text = clsBALCommon.gobjclsFunction.Moneyformat(dCoC.ToString(), 2);
                }
                else if (txtSpotPrice.Text.Trim() == string.Empty)
                {
                    dSpotPrice = calculateSpotPrice(dFuturePrice, dDividendPrice, dCoC, dRiskFreeRate, iDaysDividendToExpiry, iDaysToExpiry);
                    txtSpotPrice.Text = clsBALCommon.gobjclsFunction.Moneyformat(dSpotPrice.ToString(), 2);
                }                
                else if (txtFuturePrice.Text.Trim() == string.Empty)
                {
                    dFuturePrice = calculateFuturePrice(dCoC, dDividendPrice, dSpotPrice, dRiskFreeRate, iDaysDividendToExpiry, iDaysToExpiry);
                    txtFuturePrice.Text = clsBALCommon.gobjclsFunction.Moneyformat(dFuturePrice.ToString(), 2);
                }

                // Row 4 of the grid records the spot, future and CoC that this run used or
                // derived, each formatted to two decimals.
                if (showCoCMktWatch)
                {
                    this.fpsDetails_Sheet.Cells[rowUserInput, this.fpsDetails_Sheet.Columns[UnderlyingLTP].Index].Value = clsBALCommon.gobjclsFunction.Moneyformat(dSpotPrice.ToString(), 2);
                    this.fpsDetails_Sheet.Cells[rowUserInput, this.fpsDetails_Sheet.Columns[ContractLTP].Index].Value = clsBALCommon.gobjclsFunction.Moneyformat(dFuturePrice.ToString(), 2);
                    this.fpsDetails_Sheet.Cells[rowUserInput, this.fpsDetails_Sheet.Columns[CoC].Index].Value = clsBALCommon.gobjclsFunction.Moneyformat(dCoC.ToString(), 2);
                }

                // After every run that gets this far, the three result boxes and their labels are
                // left enabled.
                lblCOC.Enabled = true;
                txtCOC.Enabled = true;
                lblFuturePrice.Enabled = true;
                txtFuturePrice.Enabled = true;
                lblSpotPrice.Enabled = true;
                txtSpotPrice.Enabled = true;                
            }
            catch (Exception excp)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ERROR, "frmCostOfCarry", "btnCalculate_Click", excp, string.Empty, clsConstantsEnums.EnumCriticality.NORMAL, clsConstantsEnums.EnumRespOutputColor.Red, string.Empty, clsConstantsEnums.EnumRequestType.NONE);
            }
        }

        /// <summary>
        /// Clears CoC only when both prices are filled, because CoC is then the derived value. When
        /// a price is blank, CoC is an input to the derivation and is kept.
        /// </summary>
        void clearCoC()
        {
            try
            {
                if (txtSpotPrice.Text.Trim() != string.Empty && txtFuturePrice.Text.Trim() != string.Empty)
                {
                    txtCOC.Text = string.Empty;
                }
            }
            catch (Exception excp)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ERROR, "frmCostOfCarry", "clearCoC", excp, string.Empty, clsConstantsEnums.EnumCriticality.HIGH, clsConstantsEnums.EnumRespOutputColor.Red, string.Empty, clsConstantsEnums.EnumRequestType.NONE);
            }
        }

        #endregion Calculate

        #region Buttons

        private void btnRefresh_Click(object sender, EventArgs e)
        {
            try
            {
                // CoC is emptied before new prices are requested, so a value computed from the old
                // prices does not stay beside them. The prices themselves arrive later through the
                // reply handlers.
                txtCOC.Text = string.Empty;

                if (validateData())
                {
                    populatePrice();
                }
            }
            catch (Exception excp)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ERROR, "frmCostOfCarry", "btnRefresh_Click", excp, string.Empty, clsConstantsEnums.EnumCriticality.HIGH, clsConstantsEnums.EnumRespOutputColor.Red, string.Empty, clsConstantsEnums.EnumRequestType.NONE);
            }
        }
   
        /// <summary>
        /// Copies the four descriptors into the shared fields and, when all four are filled, checks
        /// them with ValidateSecurity, discarding the returned row. Returns false with a message
        /// when any is missing or the check fails. Several Enter handlers call it, so moving into
        /// those boxes repeats the lookup, shows any message and may move focus.
        /// </summary>
        bool validateData()
        {
            bool blnResult = false;
            try
            {
                bool blnValidate;
                string strErrorMsg = string.Empty;

                exchange = cboExchange.Text;

                symbol = txtSymbol.Text.Trim();
                instrument = cboInstrument.Text;
                expiryDate = txtExpiryDt.Text.Trim();

                if (exchange != string.Empty && symbol != string.Empty && instrument != string.Empty && expiryDate != string.Empty)
                {

                    clsBALCommon.gobjclsValidation.ValidateSecurity(string.Empty, exchange, symbol, instrument, expiryDate, string.Empty, 0, 0,
                                                                                     out blnValidate, out strErrorMsg);
                    if (!blnValidate)
                    {
                        this.lblErrorMsg1.Text = strErrorMsg;
                        blnResult = false;

                        if (exchange == string.Empty)
                        {
                            this.cboExchange.Focus();
                        }
                        else if (instrument == string.Empty)
                        {
                            this.cboInstrument.Focus();
                        }
                        else if (symbol == string.Empty)
                        {
                            this.txtSymbol.Focus();
                        }
                        else if (expiryDate == string.Empty)
                        {
                            this.txtExpiryDt.Focus();
                        }
                    }
                    else
                    {
                        blnResult = true;
                    }
                }
                else
                {
                    // Focus goes to the first empty descriptor, checked in the order exchange,
                    // instrument, symbol, expiry date.
                    this.lblErrorMsg1.Text = "Fill up all the descriptors for the contract";
                    blnResult = false;

                    if (exchange == string.Empty)
                    {
                        this.cboExchange.Focus();
                    }
                    else if (instrument == string.Empty)
                    {
                        this.cboInstrument.Focus();
                    }
                    else if (symbol == string.Empty)
                    {
                        this.txtSymbol.Focus();
                    }
                    else if (expiryDate == string.Empty)
                    {
                        this.txtExpiryDt.Focus();
                    }
                }
            }
            catch (Exception Exp)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ERROR, "frmCostOfCarry", "validateData", Exp, string.Empty, clsConstantsEnums.EnumCriticality.HIGH, clsConstantsEnums.EnumRespOutputColor.Red, string.Empty, clsConstantsEnums.EnumRequestType.NONE);
                blnResult = false;
            }

            return blnResult;

        }

        /// <summary>
        /// Runs on both check and uncheck, so either way CoC and the future price are emptied and
        /// the percent prompt is shown.
        /// </summary>
        private void chkPercentCOC_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                txtCOC.Text = string.Empty;
                txtFuturePrice.Text = string.Empty;
                lblErrorMsg1.Text = "Enter Cost of Carry as % of Spot Price.";
                txtCOC.Focus();
            }
            catch (Exception excp)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ERROR, "frmCostOfCarry", "chkPercentCOC_CheckedChanged", excp, string.Empty, clsConstantsEnums.EnumCriticality.HIGH, clsConstantsEnums.EnumRespOutputColor.Red, string.Empty, clsConstantsEnums.EnumRequestType.NONE);
            }
        }

        /// <summary>
        /// Only the flag is stored here. The brokerage and transaction cost values are saved by
        /// UnloadForm.
        /// </summary>
        private void chkRetain_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                clsBALCommon.gobjclsVariable.cocRetain = chkRetain.Checked;               
            }
            catch (Exception excp)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ERROR, "frmCostOfCarry", "chkRetain_CheckedChanged", excp, string.Empty, clsConstantsEnums.EnumCriticality.HIGH, clsConstantsEnums.EnumRespOutputColor.Red, string.Empty, clsConstantsEnums.EnumRequestType.NONE);
            }
        }

        /// <summary>
        /// Every toggle resets the interest rate to the login interest rate and empties CoC.
        /// Unticking also empties dividend and dividend days. Calculate then treats them as 0,
        /// because it reads them only while the dividend box is enabled.
        /// </summary>
        private void chkUserInput_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                txtCOC.Text = string.Empty;
                txtRiskFreeRate.Text = clsBALCommon.gobjclsLogin.CmInterestRate.ToString();

                if (chkUserInput.Checked == true)
                {
                    lblDividend.Enabled = true;
                    txtDividend.Enabled = true;
                    lblDaysDividendExpiry.Enabled = true;
                    txtDaysToDividendExpiry.Enabled = true;
                    lblRiskFreeRate.Enabled = true;
                    txtRiskFreeRate.Enabled = true;
                }
                else
                {
                    lblDividend.Enabled = false ;
                    txtDividend.Enabled = false;
                    lblDaysDividendExpiry .Enabled = false;
                    txtDaysToDividendExpiry.Enabled = false;
                    lblRiskFreeRate.Enabled = false;
                    txtRiskFreeRate .Enabled = false;
                    txtDividend.Text = string.Empty;
                    txtDaysToDividendExpiry.Text = string.Empty;
                    txtCOC.Text = string.Empty ;
                }
            }
            catch (Exception excp)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ERROR, "frmCostOfCarry", "chkUserInput_CheckedChanged", excp, string.Empty, clsConstantsEnums.EnumCriticality.HIGH, clsConstantsEnums.EnumRespOutputColor.Red, string.Empty, clsConstantsEnums.EnumRequestType.NONE);
            }
        }
               
        /// <summary>
        /// Any mouse movement over the form clears the error label, so a message stays only until
        /// the pointer moves.
        /// </summary>
        private void frmCostOfCarry_MouseMove(object sender, MouseEventArgs e)
        {
            try
            {
                lblErrorMsg1.Text = string.Empty;
            }
            catch (Exception excp)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ERROR, "frmCostOfCarry", "frmCostOfCarry_MouseMove", excp, string.Empty, clsConstantsEnums.EnumCriticality.HIGH, clsConstantsEnums.EnumRespOutputColor.Red, string.Empty, clsConstantsEnums.EnumRequestType.NONE);
            }
        }

        /// <summary>
        /// Does the same for the grid, which covers the lower part of the form and would otherwise
        /// keep the message while the pointer is over it.
        /// </summary>
        private void fpsDetails_MouseMove(object sender, MouseEventArgs e)
        {
            try
            {
                lblErrorMsg1.Text = string.Empty;
            }
            catch (Exception excp)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ERROR, "frmCostOfCarry", "fpsDetails_MouseMove", excp, string.Empty, clsConstantsEnums.EnumCriticality.HIGH, clsConstantsEnums.EnumRespOutputColor.Red, string.Empty, clsConstantsEnums.EnumRequestType.NONE);
            }
        }
         
        /// <summary>
        /// Keeps the two expiry inputs from disagreeing. Any change to the date, including changes
        /// made by code, empties days to expiry, which in turn raises txtDaysToExpiry_TextChanged.
        /// </summary>
        private void txtExpiryDt_TextChanged(object sender, EventArgs e)
        {
            try
            {
                txtDaysToExpiry.Text = string.Empty;
            }
            catch (Exception excp)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ERROR, "frmCostOfCarry", "txtExpiryDt_TextChanged", excp, string.Empty, clsConstantsEnums.EnumCriticality.HIGH, clsConstantsEnums.EnumRespOutputColor.Red, string.Empty, clsConstantsEnums.EnumRequestType.NONE);
            }
        }

        /// <summary>
        /// Disables the days box while the date is being edited, so only one of the two inputs is
        /// typed at a time.
        /// </summary>
        private void txtExpiryDt_Enter(object sender, EventArgs e)
        {
            try
            {
                txtExpiryDt.SelectAll(); 
                txtDaysToExpiry.Enabled = false;
            }
            catch (Exception excp)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ERROR, "frmCostOfCarry", "txtExpiryDt_Enter", excp, string.Empty, clsConstantsEnums.EnumCriticality.HIGH, clsConstantsEnums.EnumRespOutputColor.Red, string.Empty, clsConstantsEnums.EnumRequestType.NONE);
            }
        }

        /// <summary>
        /// When a date is present, days are derived from it and the days box stays disabled. A date
        /// the current culture cannot parse throws, and the error is only logged. An empty date
        /// re-enables the days box, so days can be typed instead.
        /// </summary>
        private void txtExpiryDt_Leave(object sender, EventArgs e)
        {
            try
            {
                if (txtExpiryDt.Text.Trim() != string.Empty)
                {
                    lblDaysToExpiry.Enabled = false;
                    txtDaysToExpiry.Enabled = false;

                    DateTime dtExpiry = DateTime.Parse(txtExpiryDt.Text.Trim());
                    DateTime dtToday = DateTime.Now;

                    TimeSpan daysTotal = dtExpiry - dtToday;
                    int daysToExpiry = daysTotal.Days + 1;
                    // A count of 0 or less refocuses the date. The days box stays empty, because
                    // the earlier text change cleared it, and disabled.
                    if (daysToExpiry <= 0)
                    { 
                        lblErrorMsg1.Text = "Expiry Date cannot be less than the Current Date.";
                        txtExpiryDt.Focus();
                        return;
                    }

                    txtDaysToExpiry.Text = daysToExpiry.ToString();
                }
                else
                {
                    lblDaysToExpiry.Enabled = true;
                    txtDaysToExpiry.Enabled = true;
                }
            }
            catch(Exception excp)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ERROR, "frmCostOfCarry", "txtExpiryDt_Leave", excp, string.Empty, clsConstantsEnums.EnumCriticality.HIGH, clsConstantsEnums.EnumRespOutputColor.Red, string.Empty, clsConstantsEnums.EnumRequestType.NONE);
            }
        }
        
        /// <summary>
        /// Typing a count into the enabled days box while no date is set disables the date box.
        /// Every other case, including writes made by code while the days box is disabled,
        /// re-enables it.
        /// </summary>
        private void txtDaysToExpiry_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (txtDaysToExpiry.Text.Trim() != string.Empty && txtDaysToExpiry.Enabled == true && txtExpiryDt.Text.Trim() == string.Empty)
                {
                    lblExpiryDt.Enabled = false;
                    txtExpiryDt.Enabled = false;
                }
                else
                {
                    lblExpiryDt.Enabled = true;
                    txtExpiryDt.Enabled = true;
                }
            }
            catch (Exception excp)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ERROR, "frmCostOfCarry", "txtDaysToExpiry_TextChanged", excp, string.Empty, clsConstantsEnums.EnumCriticality.HIGH, clsConstantsEnums.EnumRespOutputColor.Red, string.Empty, clsConstantsEnums.EnumRequestType.NONE);
            }
        }

        /// <summary>
        /// Turns a positive count into today's date plus that many days, in the culture's short
        /// date form. Writing it raises txtExpiryDt_TextChanged, which empties the days box again,
        /// so the date then holds the value and the date box ends up disabled. Calculate turns it
        /// back into days: 30 typed at 10:00 gives a date 30 days ahead, which yields 30. Leaving
        /// the emptied box again clears the date and re-enables both inputs.
        /// </summary>
        private void txtDaysToExpiry_Leave(object sender, EventArgs e)
        {
            try
            {
                if (txtDaysToExpiry.Text.Trim() != string.Empty)
                {
                    double dDays;
                    DateTime dtToday = DateTime.Now;
                    dDays = clsBALCommon.gobjclsFunction.ConvertToDouble(txtDaysToExpiry.Text.Trim());
                    if (dDays > 0)
                    {
                        DateTime ExpDate = dtToday.AddDays(dDays);
                        txtExpiryDt.Text = ExpDate.Date.ToShortDateString();
                        lblExpiryDt.Enabled = false;
                        txtExpiryDt.Enabled = false;
                    }
                    else
                    {
                        lblErrorMsg1.Text = "Invalid no of days.";
                        return;
                    }
                }
                else
                {
                    lblExpiryDt.Enabled = true;
                    txtExpiryDt.Enabled = true;
                    lblDaysToExpiry.Enabled = true;
                    txtDaysToExpiry.Enabled = true;
                    txtExpiryDt.Text = string.Empty;
                }
            }
            catch (Exception excp)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ERROR, "frmCostOfCarry", "txtDaysToExpiry_Leave", excp, string.Empty, clsConstantsEnums.EnumCriticality.HIGH, clsConstantsEnums.EnumRespOutputColor.Red, string.Empty, clsConstantsEnums.EnumRequestType.NONE);
            }
        }

        private void txtBrokerage_Enter(object sender, EventArgs e)
        {
            try
            {
                // Runs the contract check on entry, so a missing or unknown contract is reported
                // as soon as any of these input boxes is entered. The result is not used, and the
                // box can still be edited.
                txtBrokerage.SelectAll();
                validateData();
            }
            catch (Exception excp)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ERROR, "frmCostOfCarry", "txtBrokerage_Enter", excp, string.Empty, clsConstantsEnums.EnumCriticality.HIGH, clsConstantsEnums.EnumRespOutputColor.Red, string.Empty, clsConstantsEnums.EnumRequestType.NONE);
            }
        }

        private void txtTransactionCost_Enter(object sender, EventArgs e)
        {
            try
            {
                txtTransactionCost.SelectAll();
                validateData();
            }
            catch (Exception excp)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ERROR, "frmCostOfCarry", "txtTransactionCost_Enter", excp, string.Empty, clsConstantsEnums.EnumCriticality.HIGH, clsConstantsEnums.EnumRespOutputColor.Red, string.Empty, clsConstantsEnums.EnumRequestType.NONE);
            }
        }
        
        private void txtCOC_Enter(object sender, EventArgs e)
        {
            try
            {
                txtCOC.SelectAll();
                // Unlike the other Enter handlers, it uses the result: the percent prompt appears
                // only when the contract checks pass.
                if (!validateData())
                    return;

                if (chkPercentCOC.Checked == true)
                {
                    lblErrorMsg1.Text = "Enter Cost of Carry as % of Spot Price.";
                }
            }
            catch (Exception excp)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ERROR, "frmCostOfCarry", "txtCOC_Enter", excp, string.Empty, clsConstantsEnums.EnumCriticality.HIGH, clsConstantsEnums.EnumRespOutputColor.Red, string.Empty, clsConstantsEnums.EnumRequestType.NONE);
            }
        }
       
        private void txtDaysToDividendExpiry_Enter(object sender, EventArgs e)
        {
            try
            {
                txtDaysToDividendExpiry.SelectAll();
                validateData();
            }
            catch (Exception excp)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ERROR, "frmCostOfCarry", "txtDaysToDividendExpiry_Enter", excp, string.Empty, clsConstantsEnums.EnumCriticality.HIGH, clsConstantsEnums.EnumRespOutputColor.Red, string.Empty, clsConstantsEnums.EnumRequestType.NONE);
            }
        }

        private void txtDividend_Enter(object sender, EventArgs e)
        {
            try
            {
                txtDividend.SelectAll();
                validateData();
            }
            catch (Exception excp)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ERROR, "frmCostOfCarry", "txtDividend_Enter", excp, string.Empty, clsConstantsEnums.EnumCriticality.HIGH, clsConstantsEnums.EnumRespOutputColor.Red, string.Empty, clsConstantsEnums.EnumRequestType.NONE);
            }
        }
        
        private void txtFuturePrice_Enter(object sender, EventArgs e)
        {
            try
            {
                txtFuturePrice.SelectAll();
                validateData();
            }
            catch (Exception excp)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ERROR, "frmCostOfCarry", "txtFuturePrice_Enter", excp, string.Empty, clsConstantsEnums.EnumCriticality.HIGH, clsConstantsEnums.EnumRespOutputColor.Red, string.Empty, clsConstantsEnums.EnumRequestType.NONE);
            }
        }

        private void txtRiskFreeRate_Enter(object sender, EventArgs e)
        {
            try
            {
                txtRiskFreeRate.SelectAll();
                validateData();
            }
            catch (Exception excp)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ERROR, "frmCostOfCarry", "txtRiskFreeRate_Enter", excp, string.Empty, clsConstantsEnums.EnumCriticality.HIGH, clsConstantsEnums.EnumRespOutputColor.Red, string.Empty, clsConstantsEnums.EnumRequestType.NONE);
            }
        }

        private void txtRiskFreeRate_Leave(object sender, EventArgs e)
        {
            try
            {
                // A rate above 100 is emptied. With user input ticked, the next Calculate then
                // stops at the rate check.
                if (txtRiskFreeRate.Text.Trim() != string.Empty && clsBALCommon.gobjclsFunction.ConvertToDouble(txtRiskFreeRate.Text.Trim()) > 100)
                {
                    lblErrorMsg1.Text = "WARNING: Risk Free Rate greater than 100% is invalid.";
                    txtRiskFreeRate.Text = string.Empty;
                }
            }
            catch (Exception excp)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ERROR, "frmCostOfCarry", "txtRiskFreeRate_Leave", excp, string.Empty, clsConstantsEnums.EnumCriticality.HIGH, clsConstantsEnums.EnumRespOutputColor.Red, string.Empty, clsConstantsEnums.EnumRequestType.NONE);
            }
        }
        
        private void txtSpotPrice_Enter(object sender, EventArgs e)
        {
            try
            {
                txtSpotPrice.SelectAll();
                validateData();
            }
            catch (Exception excp)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ERROR, "frmCostOfCarry", "txtSpotPrice_Enter", excp, string.Empty, clsConstantsEnums.EnumCriticality.HIGH, clsConstantsEnums.EnumRespOutputColor.Red, string.Empty, clsConstantsEnums.EnumRequestType.NONE);
            }
        }

        private void txtSpotPrice_Leave(object sender, EventArgs e)
        {
            try
            {
                // Only warns and keeps the value. Calculate later rejects a zero spot.
                if (txtSpotPrice.Text.Trim() != string.Empty && clsBALCommon.gobjclsFunction.ConvertToDouble(txtSpotPrice.Text.Trim()) == 0)
                {
                    lblErrorMsg1.Text = "WARNING: Spot Price cannot be zero";
                }
            }
            catch (Exception excp)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ERROR, "frmCostOfCarry", "txtSpotPrice_Leave", excp, string.Empty, clsConstantsEnums.EnumCriticality.HIGH, clsConstantsEnums.EnumRespOutputColor.Red, string.Empty, clsConstantsEnums.EnumRequestType.NONE);
            }
        }

        private void txtCOC_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // Mirrors every change of the CoC box, whether typed or set by code, into the
                // grid's user-input row while the grid is shown.
                if (showCoCMktWatch)
                {
                    this.fpsDetails_Sheet.Cells[rowUserInput, this.fpsDetails_Sheet.Columns[CoC].Index].Value = clsBALCommon.gobjclsFunction.Moneyformat(txtCOC.Text.Trim(),2);
                }
            }
            catch (Exception excp)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ERROR, "frmCostOfCarry", "txtCOC_TextChanged", excp, string.Empty, clsConstantsEnums.EnumCriticality.HIGH, clsConstantsEnums.EnumRespOutputColor.Red, string.Empty, clsConstantsEnums.EnumRequestType.NONE);
            }
        }

        private void txtCOC_Leave(object sender, EventArgs e)
        {
            try
            {
                // In percent mode a value over 100 is cleared, matching calculateCoC, which
                // returns 0 above 100. Outside percent mode the warning text is set on every
                // leave, whatever the box holds.
                if (chkPercentCOC.Checked == true)
                {
                    if (clsBALCommon.gobjclsFunction.ConvertToDouble(txtCOC.Text.Trim()) > 100)
                    {
                        lblErrorMsg1.Text = "WARNING: Cost of Carry more than 100% is invalid.";
                        txtCOC.Text = string.Empty;
                    }
                }
                else
                {
                    lblErrorMsg1.Text = "WARNING: Cost of Carry not valid.";
                }
            }
            catch (Exception excp)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ERROR, "frmCostOfCarry", "txtCOC_Leave", excp, string.Empty, clsConstantsEnums.EnumCriticality.HIGH, clsConstantsEnums.EnumRespOutputColor.Red, string.Empty, clsConstantsEnums.EnumRequestType.NONE);
            }
        }

        private void UnSubscribeEvents()
        {
            try
            {
                // Removing with newly created delegates works because .NET delegates compare equal
                // when their target and method match.
                mobjSocketLayer.TC_INT_EQU_DRV_MKT_WATCH_RESP_Received -= new clsSocketLayer.DataReceivedEventHandler(mobjSocketLayer_TC_INT_EQU_DRV_MKT_WATCH_RESP_Received);
                mobjSocketLayer.TC_INT_EQU_DRV_MKT_WATCH_RESP_Received_NEW -= new clsSocketLayer.DataReceivedEventHandler(mobjSocketLayer_TC_INT_EQU_DRV_MKT_WATCH_RESP_Received_NEW);
            }
            catch (Exception excp)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ERROR, "frmCostOfCarry", "UnSubscribeEvents", excp, string.Empty, clsConstantsEnums.EnumCriticality.NORMAL, clsConstantsEnums.EnumRespOutputColor.Red, string.Empty, clsConstantsEnums.EnumRequestType.NONE);
            }
        }

        private void btnExit_Click(object sender, EventArgs e)
        {
            try
            {
                // Also runs for the Escape key, since the designer makes this button the
                // CancelButton.
                UnloadForm();
            }
            catch (Exception excp)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ERROR, "frmCostOfCarry", "btnExit_Click", excp, string.Empty, clsConstantsEnums.EnumCriticality.NORMAL, clsConstantsEnums.EnumRespOutputColor.Red, string.Empty, clsConstantsEnums.EnumRequestType.NONE);
            }
        }

        public void UnloadForm()
        {
            try
            {
                // Retained values go into the shared variables that Load reads next time.
                // Unticked, they are reset to 0.
                if (chkRetain.Checked == true)
                {
                    clsBALCommon.gobjclsVariable.cocBrokerage = clsBALCommon.gobjclsFunction.ConvertToDouble(txtBrokerage.Text.Trim());
                    clsBALCommon.gobjclsVariable.cocTransactionCost = clsBALCommon.gobjclsFunction.ConvertToDouble(txtTransactionCost.Text.Trim());
                }
                else
                {
                    clsBALCommon.gobjclsVariable.cocBrokerage = 0;
                    clsBALCommon.gobjclsVariable.cocTransactionCost = 0;
                }

                clsUICommon.Win32Helper.SetForegroundWindow(this.Handle);
                clsMain.gobjFrmMdi.ReleaseMyForm(this);
                // Close raises FormClosed, whose handler also detaches the reply events, releases
                // the form and clears the MDI parent's reference.
                this.Close();
                clsMain.gobjFrmMdi.gobjfrmCostOfCarry = null;
            }
            catch (Exception excp)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ERROR, "frmCostOfCarry", "UnloadForm", excp, string.Empty, clsConstantsEnums.EnumCriticality.NORMAL, clsConstantsEnums.EnumRespOutputColor.Red, string.Empty, clsConstantsEnums.EnumRequestType.NONE);
            }
        }

        private void frmCostOfCarry_FormClosed(object sender, FormClosedEventArgs e)
        {
            try
            {
                // Runs however the form closes, so the reply events are detached even when
                // UnloadForm was not the path taken.
                UnSubscribeEvents();
                clsUICommon.Win32Helper.SetForegroundWindow(this.Handle);
                clsMain.gobjFrmMdi.ReleaseMyForm(this);
                clsMain.gobjFrmMdi.gobjfrmCostOfCarry = null;
            }
            catch (Exception excp)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ERROR, "frmCostOfCarry", "FormClosed", excp, string.Empty, clsConstantsEnums.EnumCriticality.HIGH, clsConstantsEnums.EnumRespOutputColor.Red, string.Empty, clsConstantsEnums.EnumRequestType.NONE);
            }
        }
       
        #endregion Buttons

        private void txtDaysToExpiry_Enter(object sender, EventArgs e)
        {
            try
            {
                txtDaysToExpiry.SelectAll();
            }
            catch (Exception excp)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ERROR, "frmCostOfCarry", "txtDaysToExpiry_Enter", excp, string.Empty, clsConstantsEnums.EnumCriticality.HIGH, clsConstantsEnums.EnumRespOutputColor.Red, string.Empty, clsConstantsEnums.EnumRequestType.NONE);
            }
        }

        /// <summary>
        /// Sets only the symbol. The expiry and days boxes are left as they were, and no query is
        /// sent.
        /// </summary>
        public void SetSecurity(string security)
        {
            this.txtSymbol.Text = security;
        }
    }
}
