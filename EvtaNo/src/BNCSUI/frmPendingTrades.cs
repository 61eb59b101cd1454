/*
 * Shows pending orders and pending trades for the buy and sell sides in four grids, filled either
 * from a spread query object or from a client queries object depending on the global
 * IsSpreadPendingTrades flag. The constructor keeps the socket, builds the controls, applies form
 * settings and subscribes to the socket's order cancel, modify and error responses. A caller then
 * runs one of the Populate methods, which fill the query object's tables and store it in
 * mobjSpreadClientQuery or mobjQuery. The Load handler binds those tables to the grids, so the
 * matching Populate call has to come first; otherwise binding throws and the exception is only
 * logged. ShowPendingTradesSpread then writes the caption, the optional bulk-modify checkboxes and
 * the quantity, value and average-price totals.
 */
using System;
using System.Windows.Forms;
using FarPoint.Win;
using RaldeVia.MiraVex;
using EvtaNo.BNCSUI;

namespace EvtaNo.BNCSUI
{
    public partial class frmPendingTrades : Form
    {
        /// <summary>
        /// Column names of the bound tables; InitializePendingOrdersSpread and
        /// InitializeTradeSpread look sheet columns up by these strings, so each must match a
        /// column of the bound data exactly.
        /// </summary>
        private const string colTrdORD_EXCH_ID = "ORD_EXCH_ID";
        private const string colTrdORD_CLIENT_ID = "ORD_CLIENT_ID";
        private const string colTrdORD_ORDSETTLER = "ORD_SETTLER";
        private const string colTrdORD_PROD_ID = "ORD_PRODUCTID";
        private const string colTrdORD_SECURITY_ID = "ORD_SEM_SMST_SECURITY_ID";
        private const string colTrdORD_INSTR = "INSTRUMENT";
        private const string colTrdORD_SYMBOL = "SYMBOL";
        private const string colTrdORD_OPTTYPE = "OPTION_TYPE";
        private const string colTrdORD_EXP_DATE = "EXPIRY_DATE";
        private const string colTrdORD_STRIKEPRICE = "STRIKE_PRICE";
        private const string colTrdORD_BTM_BOOK_TYPE = "ORD_BTM_BOOK_TYPE";
        private const string colTrdORD_TM_EMM_MKT_TYPE = "ORD_BTM_EMM_MKT_TYPE";
        private const string colTrdORD_TRD_QTY = "ORD_TRADE_QTY";
        private const string colTrdORD_TRD_PRICE = "ORD_TRADE_PRICE";
        private const string colTrdORD_TRD_TIME = "ORD_TRADE_TIME";
        private const string colTrdORD_GICE_UP_FLAG = "ORD_GIVE_UP_FLG";
        private const string colTrdORD_INT_REF_ID = "ORD_INTERNALREFID";
        private const string colTrdORD_TRD_NO = "ORD_TRD_EXCH_TRADE_NO";
        private const string colTrdORD_ORD_NO = "ORD_ORDER_NO";
        private const string colTrdORD_TRD_STATUS = "ORD_TRADE_STATUS";
        private const string colTrdORD_TRD_OPENCLOSE = "TRD_OPEN_CLOSE";
        private const string colTrdORD_TRD_COVERUNCOVER = "TRD_COVER_UNCOVER";
        private const string colTrdORD_TRD_SERIAL_NO = "ORD_TRD_SERIAL_NO";
        private const string colTrdORD_ORD_EXCH_ORD_NO = "ORD_EXCH_ORDER_NO";
        private const string colTrdORD_ORD_ACC_CODE = "ORD_ACC_CODE";
        private const string colTrdORD_CA_CLIENT_TYPE = "ORD_CA_CLIENT_TYPE";
        private const string colTrdORD_ORD_CLIENT_SETT_TYPE = "ORD_CLIENT_SETTLEMENT_TYPE";
        private const string colTrdORD_STATUS = "ORD_STATUS";
        private const string colTrdTrdORD_TRD_STATUS = "ORD_TRD_STATUS";
        private const string colTrd_ORD_SERIAL_NO = "ORD_SERIAL_NO";

        /// <summary>
        /// These Enable properties pass straight through to each button's Enabled flag, so the
        /// owner can lock or unlock actions without reaching into the controls.
        /// </summary>
        public bool EnableQryBtn
        {
            get { return btnQuery.Enabled; }
            set { btnQuery.Enabled = value; }
        }
        public bool EnableRefBtn
        {
            get { return cmdRefresh.Enabled; }
            set { cmdRefresh.Enabled = value; }
        }
        public bool EnableCloseBtn
        {
            get { return btnClose.Enabled; }
            set { btnClose.Enabled = value; }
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

        /// <summary>
        /// Set by PopulatePendingTradesOrders and read by the Load handler as the binding source
        /// when the spread flag is off.
        /// </summary>
        private RaldeVia.MiraVex.clsClientQueries mobjQuery;
        /// <summary>
        /// Set by PopulatePendingTradesOrdersSpread and read by the Load handler,
        /// DisplayFormCaptionSpread and ShowPendingTradesSpread.
        /// </summary>
        private RaldeVia.MiraVex.clsSpreadClientQuery mobjSpreadClientQuery;
        private clsSocketLayer mobjMatrixSock;
        private string mHandInst;
        private RaldeVia.MiraVex.PreviousTradesSnapShot prevTrdSnapShotobj;
        /// <summary>
        /// One checkbox cell type shared by the header cell 0,0 of both order grids when
        /// bulk-modify mode is switched on.
        /// </summary>
        private FarPoint.Win.Spread.CellType.CheckBoxCellType lchkType = new FarPoint.Win.Spread.CellType.CheckBoxCellType();
        private bool buyGridSelected = false;
        private bool sellGridSelected = false;
        /// <summary>
        /// Receive the position computed by SetFormPosition and then copied into Left and Top.
        /// </summary>
        int _top;
        int _left;

        int lPriv;
        private bool BuyTradesSpreadSelected;
        private bool SellTradesSpreadSelected;

        /// <summary>
        /// Adds the composited extended window style to the form's creation parameters, so Windows
        /// paints the form and its child grids double-buffered, which reduces flicker on redraw.
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                // Demand throws a security exception if any caller on the stack lacks the
                // unmanaged-code permission, before the base parameters are read.
                System.Security.Permissions.SecurityPermission sP = new System.Security.Permissions.SecurityPermission(System.Security.Permissions.SecurityPermissionFlag.UnmanagedCode);
                sP.Demand();
                CreateParams cp = base.CreateParams;
                cp.ExStyle |= 0x02000000;
                return cp;
            }
        }

        /// <summary>
        /// The socket is stored first and InitializeComponent runs before InitializeResources,
        /// because the settings are applied to controls that must already exist. Any exception is
        /// logged and swallowed, so the caller still gets a form object even if a later step
        /// failed.
        /// </summary>
        public frmPendingTrades(clsSocketLayer socket)
        {
            try
            {
                mobjMatrixSock = socket;

                this.InitializeComponent();

                this.InitializeResources();

                // With a null socket the form is still built but never receives cancel, modify or
                // error responses.
                if (mobjMatrixSock != null)
                {
                    mobjMatrixSock.TC_INT_ERROR_RSP_Received += new clsSocketLayer.DataReceivedEventHandler(mobjMatrixSock_TC_INT_ERROR_RSP_Received);
                    mobjMatrixSock.TC_INT_EQU_ORDER_CANCEL_RSP_Recieved += new clsSocketLayer.DataReceivedEventHandler(mobjMatrixSock_TC_INT_EQU_ORDER_CANCEL_RSP_Recieved);
                    mobjMatrixSock.TC_INT_EQU_ORDER_MODIFY_RSP_Recieved += new clsSocketLayer.DataReceivedEventHandler(mobjMatrixSock_TC_INT_EQU_ORDER_MODIFY_RSP_Recieved);
                    mobjMatrixSock.TC_INT_DRV_ORDER_MODIFY_RSP_Recieved += new clsSocketLayer.DataReceivedEventHandler(mobjMatrixSock_TC_INT_DRV_ORDER_MODIFY_RSP_Recieved);
                    mobjMatrixSock.TC_INT_DRV_ORDER_CANCEL_RSP_Recieved += new clsSocketLayer.DataReceivedEventHandler(mobjMatrixSock_TC_INT_DRV_ORDER_CANCEL_RSP_Recieved);
                }

                // These selection handlers are attached in code rather than by the designer.
                fpBuy.SelectionChanged += new FarPoint.Win.Spread.SelectionChangedEventHandler(fpBuy_SelectionChanged);
                fpSell.SelectionChanged += new FarPoint.Win.Spread.SelectionChangedEventHandler(fpSell_SelectionChanged);


            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.BNCSUI, "frmPendingTrades", "frmPendingTrades()", ex, string.Empty, clsConstantsEnums.EnumCriticality.Critical, clsConstantsEnums.EnumRespOutputColor.Red, string.Empty, clsConstantsEnums.EnumRequestType.MSGREQ_CRITICAL);
            }
        }

        /// <summary>
        /// Copies this into a local because GetFormSettings takes the form by ref, and this cannot
        /// be passed by ref in a class.
        /// </summary>
        private void InitializeResources()
        {
            try
            {
                Form lFRm = this;
                clsUICommon.GetFormSettings(ref lFRm, clsConstantsEnums.EnumFormWindowType.ChildForm);
                // Runs from the constructor, so the settings file is loaded before any
                // LoadFarPointColumnSettting call in Load or ShowPendingTradesSpread.
                SettingsManager.LoadSettings(clsBALCommon.gobjclsVariable.ApplicationSettingsXMLPath);
            }
            catch (Exception Ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.BNCSUI, "frmPendingOrders", "frmPendingOrders-InitializeResources", Ex, string.Empty, clsConstantsEnums.EnumCriticality.Critical, clsConstantsEnums.EnumRespOutputColor.Red, string.Empty, clsConstantsEnums.EnumRequestType.MSGREQ_CRITICAL);
            }
        }

        /// <summary>
        /// The designer leaves column moving on for every grid; Load turns it off and also turns
        /// off data-driven column auto-sizing before any DataSource is set. Binding, column
        /// settings, positioning and column hiding then follow in that order.
        /// </summary>
        private void frmPendingTrades_Load(object sender, EventArgs e)
        {
            try
            {
                //To avoid column moving
                fpBuy.AllowColumnMove = false;
                fpSell.AllowColumnMove = false;
                fpSpreadBuy.AllowColumnMove = false;
                fpSpreadSell.AllowColumnMove = false;

                fpBuy_Sheet1.DataAutoSizeColumns = false;
                fpSell_Sheet1.DataAutoSizeColumns = false;
                fpSpreadBuy_Sheet1.DataAutoSizeColumns = false;
                fpSpreadSell_Sheet1.DataAutoSizeColumns = false;


                // UpdateForm runs each time DbUpdate raises UpdatedOrders, which adds one more
                // handler every time the form loads.
                DbUpdate.UpdatedOrders += new UpdateOrders(UpdateForm);

                // The spread path loads derivative-specific column settings for the order grids,
                // while both paths use the PreviousTrades keys for the trade grids.
                if (clsBALCommon.gobjclsVariable.IsSpreadPendingTrades)
                {
                    fpBuy_Sheet1.DataSource = mobjSpreadClientQuery.DtSpreadBuyPendOrd;
                    fpSell_Sheet1.DataSource = mobjSpreadClientQuery.DtSpreadSellPendOrd;
                    SettingsManager.LoadFarPointColumnSettting(fpBuy_Sheet1, "PENDING_DRV_ORDERS");
                    SettingsManager.LoadFarPointColumnSettting(fpSell_Sheet1, "PENDING_DRV_ORDERS_SELL");

                    fpSpreadBuy.DataSource = mobjSpreadClientQuery.DtSpreadBuyPendTrade;
                    fpSpreadSell.DataSource = mobjSpreadClientQuery.DtSpreadSellPendTrade;
                    SettingsManager.LoadFarPointColumnSettting(fpSpreadBuy_Sheet1, "PreviousTrades");
                    SettingsManager.LoadFarPointColumnSettting(fpSpreadSell_Sheet1, "PreviousTrades_Sell");
                }
                else
                {

                    fpBuy_Sheet1.DataSource = mobjQuery.DtBuyPendOrd;
                    fpSell_Sheet1.DataSource = mobjQuery.DtSellPendOrd;
                    SettingsManager.LoadFarPointColumnSettting(fpBuy_Sheet1, "PENDING_ORDERS");
                    SettingsManager.LoadFarPointColumnSettting(fpSell_Sheet1, "PENDING_ORDERS_SELL");

                    fpSpreadBuy.DataSource = mobjQuery.DtBuyPendTrade;
                    fpSpreadSell.DataSource = mobjQuery.DtSellPendTrade;
                    SettingsManager.LoadFarPointColumnSettting(fpSpreadBuy_Sheet1, "PreviousTrades");
                    SettingsManager.LoadFarPointColumnSettting(fpSpreadSell_Sheet1, "PreviousTrades_Sell");
                }

                // Uses the form's current Height and Width, which the loaded form settings may
                // already have changed.
                SetPosition();

                // Runs after binding and after the column settings load, so the named columns come
                // from the bound tables and these hidden flags override whatever the loaded
                // settings set.
                InitializeTradeSpread(ref fpSpreadBuy_Sheet1);
                InitializeTradeSpread(ref fpSpreadSell_Sheet1);

                InitializePendingOrdersSpread(ref fpBuy_Sheet1);
                InitializePendingOrdersSpread(ref fpSell_Sheet1);
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.BNCSUI, "frmPendingTrades", "frmPendingTrades_Load", ex, string.Empty, clsConstantsEnums.EnumCriticality.Critical, clsConstantsEnums.EnumRespOutputColor.Red, string.Empty, clsConstantsEnums.EnumRequestType.MSGREQ_CRITICAL);
            }
        }
        /// <summary>
        /// Always hides the security id, serial number, book type and the open/close and
        /// cover/uncover columns; it also hides option type, expiry and strike when the NSE
        /// derivative flag is set, and the internal reference id when the AFI flag is set. The last
        /// two names are written as literals because the matching constants use the trade-table
        /// prefix.
        /// </summary>
        private void InitializePendingOrdersSpread(ref FarPoint.Win.Spread.SheetView sheet)
        {
            sheet.Columns[colTrdORD_SECURITY_ID].Visible = false;
            if (clsVariables.gblnNSEDrv)
            {
                sheet.Columns[colTrdORD_OPTTYPE].Visible = false;
                sheet.Columns[colTrdORD_EXP_DATE].Visible = false;
                sheet.Columns[colTrdORD_STRIKEPRICE].Visible = false;
            }
            if (clsVariables.gstrAFI)
            {
                sheet.Columns[colTrdORD_INT_REF_ID].Visible = false;
            }
            sheet.Columns[colTrd_ORD_SERIAL_NO].Visible = false;
            sheet.Columns[colTrdORD_BTM_BOOK_TYPE].Visible = false;
            sheet.Columns["ORD_OPEN_CLOSE"].Visible = false;
            sheet.Columns["ORD_COVER_UNCOVER"].Visible = false;
        }
        /// <summary>
        /// The trade grids additionally hide market type, exchange order number and symbol, and
        /// under the AFI flag also the account code next to the internal reference id.
        /// </summary>
        private void InitializeTradeSpread(ref FarPoint.Win.Spread.SheetView sheet)
        {
            sheet.Columns[colTrdORD_SECURITY_ID].Visible = false;
            if (clsVariables.gblnNSEDrv)
            {
                sheet.Columns[colTrdORD_OPTTYPE].Visible = false;
                sheet.Columns[colTrdORD_EXP_DATE].Visible = false;
                sheet.Columns[colTrdORD_STRIKEPRICE].Visible = false;
            }
            sheet.Columns[colTrdORD_TM_EMM_MKT_TYPE].Visible = false;
            sheet.Columns[colTrdORD_TRD_OPENCLOSE].Visible = false;
            sheet.Columns[colTrdORD_TRD_COVERUNCOVER].Visible = false;
            if (clsVariables.gstrAFI)
            {
                sheet.Columns[colTrdORD_INT_REF_ID].Visible = false;
                sheet.Columns[colTrdORD_ORD_ACC_CODE].Visible = false;
            }
            sheet.Columns[colTrd_ORD_SERIAL_NO].Visible = false;
            sheet.Columns[colTrdORD_ORD_EXCH_ORD_NO].Visible = false;
            sheet.Columns[colTrdORD_SYMBOL].Visible = false;

        }
        private void SetPosition()
        {
            // Computes a bottom-right placement from this form's size and the MDI parent's size
            // and returns it through the two out fields.
            clsBALCommon.gobjclsFunction.SetFormPosition(this.Height, this.Width, clsMain.gobjFrmMdi.Height, clsMain.gobjFrmMdi.Width, clsConstantsEnums.EnumFormPosition.BottomRight, out _top, out _left);
            this.Left = _left;
            this.Top = _top;
        }

        /// <summary>
        /// Runs synchronously. It stores the query, builds its partial queries, fills the buy and
        /// sell pending-order tables with the codes BSP and SSP, then fills the trade tables with B
        /// and S. It returns true when any table has rows. On an exception it returns false with
        /// msg left empty, while the no-data case sets msg, so callers can tell the two apart by
        /// msg.
        /// </summary>
        public bool PopulatePendingTradesOrdersSpread(ref clsSpreadClientQuery objSpreadQuery, out string msg)
        {
            msg = string.Empty;
            try
            {
                mobjSpreadClientQuery = objSpreadQuery;

                mobjSpreadClientQuery.GetPartQueries();
                mobjSpreadClientQuery.ShowResults("BSP");
                mobjSpreadClientQuery.ShowResults("SSP");
                mobjSpreadClientQuery = objSpreadQuery;
                mobjSpreadClientQuery.ShowResultsForTrades("B");
                mobjSpreadClientQuery.ShowResultsForTrades("S");

                // All four tables must be empty to report no data; for example, 0 buy orders, 0
                // sell orders, 0 buy trades and 2 sell trades returns true and leaves the totals
                // untouched.
                if (mobjSpreadClientQuery.DtSpreadBuyPendOrd.Rows.Count == 0 && mobjSpreadClientQuery.DtSpreadSellPendOrd.Rows.Count == 0 && mobjSpreadClientQuery.DtSpreadBuyPendTrade.Rows.Count == 0 && mobjSpreadClientQuery.DtSpreadSellPendTrade.Rows.Count == 0)
                {
                    msg = "No Data Found";
                    // Clears the eight summary fields so totals from an earlier query do not
                    // remain on screen next to empty grids.
                    txtTotalBuyQty.Text = string.Empty;
                    lblTotSellQty.Text = string.Empty;
                    txtBuyQty.Text = string.Empty;
                    txtAvgBuyPr.Text = string.Empty;
                    txtBuyVal.Text = string.Empty;
                    txtSellQty.Text = string.Empty;
                    txtAvgSellPr.Text = string.Empty;
                    txtSellVal.Text = string.Empty;

                    return false;
                }
                return true;
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.BNCSUI, "PopulatePendingTradesOrdersSpread", "PopulatePendingTradesOrdersSpread", ex, string.Empty, clsConstantsEnums.EnumCriticality.Critical, clsConstantsEnums.EnumRespOutputColor.Red, string.Empty, clsConstantsEnums.EnumRequestType.MSGREQ_CRITICAL);
                return false;
            }
        }

        /// <summary>
        /// Starts the background worker with the query only when it is idle. A call made while it
        /// is busy is dropped, and mobjQuery keeps the earlier object because it is assigned only
        /// on the path that starts the worker.
        /// </summary>
        public void PopulatePendingTradesOrders(ref clsClientQueries objQuery)
        {
            try
            {
                if (!bwPendingTrades.IsBusy)
                {
                    mobjQuery = objQuery;
                    bwPendingTrades.RunWorkerAsync(mobjQuery);
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.BNCSUI, "PopulatePendingTradesOrders", "PopulatePendingTradesOrders", ex, string.Empty, clsConstantsEnums.EnumCriticality.Critical, clsConstantsEnums.EnumRespOutputColor.Red, string.Empty, clsConstantsEnums.EnumRequestType.MSGREQ_CRITICAL);
                throw ex;
            }
        }

        /// <summary>
        /// Synchronous overload: builds the order queries and fills the order tables, then builds
        /// the trade queries and fills the trade tables, choosing the side from BuySellInd each
        /// time. Unlike the spread version, an exception is logged and rethrown instead of being
        /// turned into false.
        /// </summary>
        public bool PopulatePendingTradesOrders(ref clsClientQueries objQuery, out string msg)
        {
            msg = string.Empty;

            try
            {
                mobjQuery = objQuery;

                mobjQuery.GetPartQueriesPendingOrders();
                // BUY or SELL fills only that side by passing BuySellInd itself; any other value,
                // including an empty string, fills both sides one after the other.
                if (mobjQuery.BuySellInd == "BUY")
                {
                    mobjQuery.ShowResultsPendingTradesOrders(mobjQuery.BuySellInd);
                }
                else if (mobjQuery.BuySellInd == "SELL")
                {
                    mobjQuery.ShowResultsPendingTradesOrders(mobjQuery.BuySellInd);
                }
                else
                {
                    mobjQuery.ShowResultsPendingTradesOrders("BUY");
                    mobjQuery.ShowResultsPendingTradesOrders("SELL");
                }
                mobjQuery = objQuery;
                mobjQuery.GetPartQueriesPendingTradesTrades();
                if (mobjQuery.BuySellInd == "BUY")
                {
                    mobjQuery.ShowResultsPendingTradesTrades(mobjQuery.BuySellInd);
                }
                else if (mobjQuery.BuySellInd == "SELL")
                {
                    mobjQuery.ShowResultsPendingTradesTrades(mobjQuery.BuySellInd);
                }
                else
                {
                    mobjQuery.ShowResultsPendingTradesTrades("BUY");
                    mobjQuery.ShowResultsPendingTradesTrades("SELL");
                }

                // The check reads Rows on all four tables whatever BuySellInd was, so the tables
                // of the side that was not queried still need to exist.
                if (mobjQuery.DtBuyPendOrd.Rows.Count == 0 && mobjQuery.DtSellPendOrd.Rows.Count == 0 && mobjQuery.DtBuyPendTrade.Rows.Count == 0 && mobjQuery.DtSellPendTrade.Rows.Count == 0)
                {
                    msg = "No Data Found";
                    txtTotalBuyQty.Text = string.Empty;
                    lblTotSellQty.Text = string.Empty;
                    txtBuyQty.Text = string.Empty;
                    txtAvgBuyPr.Text = string.Empty;
                    txtBuyVal.Text = string.Empty;
                    txtSellQty.Text = string.Empty;
                    txtAvgSellPr.Text = string.Empty;
                    txtSellVal.Text = string.Empty;

                    return false;
                }

                return true;
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.BNCSUI, "PopulatePendingTradesOrders", "PopulatePendingTradesOrders", ex, string.Empty, clsConstantsEnums.EnumCriticality.Critical, clsConstantsEnums.EnumRespOutputColor.Red, string.Empty, clsConstantsEnums.EnumRequestType.MSGREQ_CRITICAL);
                throw ex;
            }
        }

        /// <summary>
        /// Builds the caption from the spread query's filters: a fixed prefix, an OMS part only
        /// under the AFI flag, a client part, a security part, then strike, option type, the date
        /// and the exchange. For example, with AFI off, ClientID C1 and OMSType OMS, the client
        /// part is " For client C1 And ", whereas OMSType Non-OMS gives " For Client like C1 And ".
        /// </summary>
        private void DisplayFormCaptionSpread()
        {
            System.Text.StringBuilder lsbCaption = new System.Text.StringBuilder();
            try
            {


                lsbCaption.Append("Spread Pending Orders and Trades ");
                if (clsVariables.gstrAFI)
                {
                    // OMSType values other than ALL and OMS add nothing to this part.
                    if (mobjSpreadClientQuery.OMSType == "ALL")
                    {
                        lsbCaption.Append(" Of All OI and");
                    }
                    else if (mobjSpreadClientQuery.OMSType == "OMS")
                    {
                        lsbCaption.Append(" For Oms Id " + mobjSpreadClientQuery.InternalRefID.ToString() + " And ");
                    }
                }
                if (mobjSpreadClientQuery.ClientID == string.Empty)
                {
                    lsbCaption.Append(" For All Clients And ");
                }
                else if (mobjSpreadClientQuery.OMSType == "Non-OMS")
                {

                    lsbCaption.Append(" For Client like " + mobjSpreadClientQuery.ClientID + " And ");
                }
                else
                {
                    lsbCaption.Append(" For client " + mobjSpreadClientQuery.ClientID + " And ");
                }
                // When SecurityID is set, the text shows Symbol rather than the id, and a Non-OMS
                // query gets the "like" wording.
                if (mobjSpreadClientQuery.SecurityID == string.Empty)
                {
                    if (mobjSpreadClientQuery.OMSType == "OMS")
                    {
                        lsbCaption.Append(" For Security " + mobjSpreadClientQuery.SecurityID + " And ");
                    }
                    else
                    {
                        lsbCaption.Append(" For All Securities And ");
                    }

                }
                else if (mobjSpreadClientQuery.OMSType == "Non-OMS")
                {
                    lsbCaption.Append(" For Security like " + mobjSpreadClientQuery.Symbol + " And ");
                }
                else
                {
                    lsbCaption.Append(" For Security " + mobjSpreadClientQuery.Symbol + " And ");
                }
                if (mobjSpreadClientQuery.StrikePrice.ToString() != string.Empty)
                {
                    lsbCaption.Append(mobjSpreadClientQuery.StrikePrice.ToString() + " ");
                }
                if (mobjSpreadClientQuery.OptType != string.Empty)
                {
                    lsbCaption.Append(mobjSpreadClientQuery.OptType + " ");
                }

                // DateTime.Today has a midnight time, and the default ToString uses the current
                // culture, so the caption shows the date followed by a zero time.
                lsbCaption.Append(" as on " + DateTime.Today.ToString() + " For " + mobjSpreadClientQuery.Exchange);
                this.Text = lsbCaption.ToString();


            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.BNCSUI, "frmPendingTrades", "DisplayFormCaptionSpread", ex, string.Empty, clsConstantsEnums.EnumCriticality.Critical, clsConstantsEnums.EnumRespOutputColor.Red, string.Empty, clsConstantsEnums.EnumRequestType.MSGREQ_CRITICAL);
            }
        }

        /// <summary>
        /// Call after PopulatePendingTradesOrdersSpread, since every step reads
        /// mobjSpreadClientQuery. It reloads the order-grid column settings, then applies
        /// bulk-modify mode if requested, then fills the totals; any failure is logged and leaves
        /// the remaining fields as they were.
        /// </summary>
        public void ShowPendingTradesSpread()
        {
            try
            {
                DisplayFormCaptionSpread();
                SettingsManager.LoadFarPointColumnSettting(fpBuy_Sheet1, "PENDING_DRV_ORDERS");
                SettingsManager.LoadFarPointColumnSettting(fpSell_Sheet1, "PENDING_DRV_ORDERS_SELL");
                // In bulk-modify mode, column 0 of each order grid becomes a selection column: it
                // is made visible, its header cell gets the shared checkbox type set to false,
                // every row cell is cleared to false, the two action buttons are relabelled, and
                // BulkModifyPendingOrder is set to 1.
                if (clsBALCommon.gobjclsVariable.IsBulkModifyClick == 1)
                {
                    fpBuy_Sheet1.Columns[0].Visible = true;
                    fpSell_Sheet1.Columns[0].Visible = true;

                    fpBuy_Sheet1.ColumnHeader.Cells[0, 0].CellType = lchkType;
                    fpBuy_Sheet1.ColumnHeader.Cells[0, 0].Value = false;

                    fpSell_Sheet1.ColumnHeader.Cells[0, 0].CellType = lchkType;
                    fpSell_Sheet1.ColumnHeader.Cells[0, 0].Value = false;

                    for (int i = 0; i < fpBuy_Sheet1.RowCount; i++)
                    {
                        fpBuy_Sheet1.Cells[i, 0].Value = false;
                    }
                    for (int j = 0; j < fpSell_Sheet1.RowCount; j++)
                    {
                        fpSell_Sheet1.Cells[j, 0].Value = false;
                    }

                    cmdOrderModify.Text = "Modify to MKT";
                    cmdOrderCancel.Text = "Bulk Cancel";
                    clsBALCommon.gobjclsVariable.BulkModifyPendingOrder = 1;

                }

                // The pending-order quantity totals go to the labels, while the trade quantity and
                // value totals go to the read-only text boxes.
                txtTotalBuyQty.Text = mobjSpreadClientQuery.TotBuyQtyPendingOrders.ToString();
                lblTotSellQty.Text = mobjSpreadClientQuery.TotSellQtyPendingOrders.ToString();
                txtBuyQty.Text = mobjSpreadClientQuery.TotBuyQty.ToString();
                txtBuyVal.Text = mobjSpreadClientQuery.TotBuyVal.ToString();
                // The raw value is written first and then replaced by its formatted form with the
                // user's decimal setting, so the average below is computed from the formatted text
                // parsed back by ConvertToDouble.
                txtBuyVal.Text = clsBALCommon.gobjclsFunction.Moneyformat(txtBuyVal.Text, clsBALCommon.gobjclsVariable.UserDeimalPrcNetPosition);
                txtSellQty.Text = mobjSpreadClientQuery.TotSellQty.ToString();
                txtSellVal.Text = mobjSpreadClientQuery.TotSellVal.ToString();
                txtSellVal.Text = clsBALCommon.gobjclsFunction.Moneyformat(txtSellVal.Text, clsBALCommon.gobjclsVariable.UserDeimalPrcNetPosition);
                // The average is value divided by quantity only when the quantity text is neither
                // empty nor "0"; for example, a value of 15000 and a quantity of 100 give 150,
                // which is then formatted like the value. Otherwise it is "0", which avoids
                // dividing by zero.
                if (txtBuyQty.Text != string.Empty && txtBuyQty.Text != "0")
                    txtAvgBuyPr.Text = Convert.ToString(clsBALCommon.gobjclsFunction.ConvertToDouble(txtBuyVal.Text) / clsBALCommon.gobjclsFunction.ConvertToDouble(txtBuyQty.Text));
                else
                    txtAvgBuyPr.Text = "0";
                txtAvgBuyPr.Text = clsBALCommon.gobjclsFunction.Moneyformat(txtAvgBuyPr.Text, clsBALCommon.gobjclsVariable.UserDeimalPrcNetPosition);
                // Same rule for the sell side: the sell value is divided by the sell quantity
                // unless that quantity text is empty or "0".
                if (txtSellQty.Text != string.Empty && txtSellQty.Text != "0")
                    txtAvgSellPr.Text = Convert.ToString(clsBALCommon.gobjclsFunction.ConvertToDouble(txtSellVal.Text) / clsBALCommon.gobjclsFunction.ConvertToDouble(txtSellQty.Text));
                else
                    txtAvgSellPr.Text = "0";
                txtAvgSellPr.Text = clsBALCommon.gobjclsFunction.Moneyformat(txtAvgSellPr.Text, clsBALCommon.gobjclsVariable.UserDeimalPrcNetPosition);

            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.BNCSUI, "frmPendingTrades", "frmPendingTrades_ShowPendingTradesSpread", ex, string.Empty, clsConstantsEnums.EnumCriticality.Critical, clsConstantsEnums.EnumRespOutputColor.Red, string.Empty, clsConstantsEnums.EnumRequestType.MSGREQ_CRITICAL);

            }
        }

    }
}
