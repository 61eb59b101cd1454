/*
 * Shows one equity symbol's market-by-price book from the "NSE" and "BSE" exchanges in a single
 * window: a bid grid and an offer grid, the combined totals beneath them, and a details panel for
 * each exchange. RefreshData validates the typed symbol on both exchanges and sends one MBP
 * request to each. The socket response handlers store each reply, and once both are in,
 * LoadExchData draws the snapshot and the handlers register the two exchange tokens for broadcast.
 * Broadcast handlers then move each packet onto the UI thread, lay that exchange's levels over the
 * rows tagged for it, re-sort both grids and recompute the totals. Double-clicking a grid raises
 * MBP_CONSOL_TO_ORDERS, and GetConsolidatedMBPSnapshot turns the clicked row into an order-ticket
 * prefill, capped by a stored blotter order when isInvokedFromBlotter is set. Closing the form
 * clears the MDI's reference to it, drops the broadcast tokens and detaches every event handler.
 */
#region UsingDirectives

using System;
using System.Data;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Threading;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using RaldeVia.DrataVex.BcastLib;
using RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure;
using RaldeVia.MiraVex;
using RaldeVia.DrataVex.MarketWatch;
using RaldeVia.BRAVERELComponentLayer.ExtendedControls;
using System.Runtime.InteropServices;
using BroadcastStructures = RaldeVia.DrataVex.BcastLib.BroadcastStructures;

#endregion

namespace EvtaNo.BNCSUI
{
    /// <summary>
    /// Each instance holds the state for one symbol at a time. The MDI keeps the current instance
    /// in gobjfrmConsolMBP, which the title updates and the broadcast handlers read and which the
    /// close path sets back to null.
    /// </summary>
    public class frmConsolMBP : System.Windows.Forms.Form
    {
        #region Private Variables....
        /// <summary>
        /// Buy sheet columns run Exch, Qty, Price, and sell sheet columns run Price, Qty, Exch,
        /// matching the designer headers. The two books mirror each other around the centre.
        /// </summary>
        private const short COL_BUY_EXCHANGE = 0;
        private const short COL_BUY_QUANTITY = 1;
        private const short COL_BUY_PRICE = 2;
        /// <summary>
        /// The sell constants reuse the numbers 0 to 2 in reverse order, so each constant is valid
        /// only on the sheet it names. For example, column 0 is the exchange tag on the buy sheet
        /// but the price on the sell sheet.
        /// </summary>
        private const short COL_SELL_PRICE = 0;
        private const short COL_SELL_QUANTITY = 1;
        private const short COL_SELL_EXCHANGE = 2;
        /// <summary>
        /// MBPRecords holds ten levels. Indexes 0 to 4 are bids and 5 to 9 are offers.
        /// </summary>
        private const short BuyRecStart = 0;
        private const short BuyRecEnd = 5;
        /// <summary>
        /// LoadExchData subtracts SellRecStart from an offer record index to get the NSE sell row.
        /// For example, record 7 lands in row 2, and the BSE copy of record 7 lands in row 7.
        /// </summary>
        private const short SellRecStart = 5;
        private const short SellRecEnd = 10;
        /// <summary>
        /// Five levels per exchange. Each sheet has ten rows, with NSE in rows 0 to 4 and BSE in
        /// rows 5 to 9 until the first sort.
        /// </summary>
        private const short NSERecordCount = 5;
        /// <summary>
        /// The grid double-click handlers raise this with F2 and SELL from the bid grid, or F1 and
        /// BUY from the offer grid, always with the CONSOLIDATED kind. Each handler checks the
        /// delegate for null first, so with no subscriber a double-click does nothing.
        /// </summary>
        public event frmMDI.PopulateOrderFromMBP MBP_CONSOL_TO_ORDERS;
        /// <summary>
        /// Prefix for every value label. A cleared label shows just ": ".
        /// </summary>
        private const string _Separator = ": ";

        /// <summary>
        /// The interactive connection. SubscribeEvents attaches both MBP response handlers to it,
        /// and UnSubscribeEvents detaches them when the form closes.
        /// </summary>
        private clsSocketLayer mobjSocket;
        /// <summary>
        /// The broadcast side. It raises the MBP and BSE market-picture events handled below and
        /// keeps the token list that AddTokenIdToBcast and RemoveTokenIdFromBcast change.
        /// </summary>
        private clsBcastHandlerLayer mobjBroadCastSocket;
        /// <summary>
        /// The symbol text from the last RefreshData. Replies whose SecIDToken text differs from it
        /// are dropped, and the order snapshot passes it on as the security.
        /// </summary>
        private string msSecurityID = string.Empty;
        /// <summary>
        /// The market type of the last request, for example "NL". RefreshData or
        /// Activate(BlotterSnapShot) sets it. It is compared with each reply's converted BookType
        /// and passed to the streamer on unregister.
        /// </summary>
        private string msMKTType = string.Empty;
        /// <summary>
        /// The exchange of the offer row cached last, which is row 0 after an update or the active
        /// row after a snapshot build. A buy ticket uses it as its exchange.
        /// </summary>
        private string msBuyExchange = string.Empty;
        /// <summary>
        /// The exchange of the bid row cached last, used as the exchange of a sell ticket. The
        /// bid-grid double-click does nothing while it is empty.
        /// </summary>
        private string msSellExchange = string.Empty;
        /// <summary>
        /// Static lock object shared across all instances. It serialises the broadcast grid
        /// updates.
        /// </summary>
        static private object mbpThread = new object();

        /// <summary>
        /// The last NSE reply in the older layout, which LoadExchData reads. btnRefresh_Click
        /// replaces it with a new empty struct before each refresh.
        /// </summary>
        private INT_MBP_RESP ConsolMBPRespDataNSE;
        /// <summary>
        /// The last NSE reply in the newer layout, stored by mobjSocket_TC_INT_EQU_MBP_RESP_NEW.
        /// That handler also uses this field's type to pick the layout when converting the reply
        /// bytes.
        /// </summary>
        private INT_MBP_RESP_NEW ConsolMBPRespDataNSENew;
        /// <summary>
        /// The BSE counterpart of ConsolMBPRespDataNSE. It is reset by btnRefresh_Click and read by
        /// LoadExchData for sheet rows 5 to 9 before sorting.
        /// </summary>
        private INT_MBP_RESP ConsolMBPRespDataBSE;
        /// <summary>
        /// The BSE counterpart of ConsolMBPRespDataNSENew, filled by the newer-layout handler.
        /// </summary>
        private INT_MBP_RESP_NEW ConsolMBPRespDataBSENew;

        /// <summary>
        /// These hold the resource captions so ClearData can restore them and the loaders can
        /// prefix values with them.
        /// </summary>
        private string _lblLtpNSE = string.Empty;
        /// <summary>
        /// The BSE caption saved from resources. It is written back by ClearData and placed before
        /// the LTP value by LoadExchData and the BSE broadcast overlay.
        /// </summary>
        private string _lblLtpBSE = string.Empty;
        /// <summary>
        /// Both percent-change captions come from the same resource key, but each exchange keeps
        /// its own saved copy, because both labels are rewritten with values in front of the
        /// caption.
        /// </summary>
        private string _lblPchangeNSE = string.Empty;
        private string _lblPchangeBSE = string.Empty;

        /// <summary>
        /// The exchange security ID used by the blotter path. Activate(BlotterSnapShot) starts it
        /// from the snapshot's Token and, for equity, replaces it with the SEM_EXCH_SECURITY_ID of
        /// the last matching row.
        /// </summary>
        private string mstrExchSecID = string.Empty;
        /// <summary>
        /// The NSE ID returned by ValidateSecurity in RefreshData. The broadcast token is added and
        /// removed under it, and NSE broadcast records are matched against it as text. While it is
        /// empty, UnSubscribeBcastEvents skips NSE.
        /// </summary>
        private string msNSESecID = string.Empty;
        /// <summary>
        /// The BSE ID from ValidateSecurity. It plays the same roles for the BSE token and for
        /// matching market-picture records.
        /// </summary>
        private string msBSESecID = string.Empty;
        /// <summary>
        /// The exchange used in the window title and, on the blotter path, for the security lookup
        /// and the MBP request.
        /// </summary>
        private string mstrExchID = string.Empty;
        /// <summary>
        /// These instrument details are copied from the snapshot passed to Activate and are used to
        /// build the window title.
        /// </summary>
        private string mstrSecName = string.Empty;
        private string mstrInstrumentName = string.Empty;
        private string mstrExpiryDt = string.Empty;
        private string mstrOptionType = string.Empty;
        private string mstrStrikePrice = string.Empty;

        /// <summary>
        /// Set by a response handler when this exchange's reply for the current symbol and market
        /// type arrives. Both flags are cleared after the book is drawn, by RefreshData and by
        /// btnRefresh_Click, so a pair is formed only from replies that come after the latest
        /// reset.
        /// </summary>
        private bool lbRespReceivedNSE = false;
        private bool lbRespReceivedBSE = false;

        /// <summary>
        /// The running totals that LoadExchData builds from the snapshot replies. The broadcast
        /// overlays compute their own local totals and leave these unchanged.
        /// </summary>
        private double mdCumBuyQty = 0;
        private double mdCumSellQty = 0;
        /// <summary>
        /// Top-of-book cache. mdBuy* is read from the sell sheet and mdSell* from the buy sheet.
        /// LoadExchData and each broadcast overlay refresh it from row 0, and
        /// GetConsolidatedMBPSnapshot overwrites it from the active row. The double-click guards
        /// test these values.
        /// </summary>
        private double mdBuyQty = 0;
        private double mdSellQty = 0;
        private double mdBuyPrice = 0;
        private double mdSellPrice = 0;

        /// <summary>
        /// InitializeResources fills both images. The details panels show UpImage when LTP is above
        /// the reference price, DownImage when it is below, and no image when the two are equal.
        /// </summary>
        private Image UpImage;
        private Image DownImage;
        
        /// <summary>
        /// The blotter order this window was opened for, stored by either blotter overload.
        /// GetConsolidatedMBPSnapshot reads its side, client, reference, type and price whenever
        /// isInvokedFromBlotter is true.
        /// </summary>
        private BlotterSnapShot msBlotterSnapshot;
        private bool _isInvokedFromBlotter = false;
        /// <summary>
        /// Created only in UnSubscribeBcastEvents. It stays null until RefreshData or form close
        /// runs that method.
        /// </summary>
        clsStreamerBCast mobjStreamerBCast = null;
        #endregion

        #region Contructor
        /// <summary>
        /// The sockets are stored before SubscribeEvents, which attaches handlers to both of them.
        /// InitializeResources must run before Load, because ClearData restores the captions it
        /// saves.
        /// </summary>
        public frmConsolMBP(clsSocketLayer mobjSocket, clsBcastHandlerLayer mobjBroadCastSocket)
        {
            // Both sockets are stored before SubscribeEvents runs, because that method
            // dereferences them outside any try block. A null socket makes the constructor throw.
            this.mobjSocket = mobjSocket;
            this.mobjBroadCastSocket = mobjBroadCastSocket;
            // This call is required by the Windows Form Designer.
            InitializeComponent();
            // Initialise Resources
            InitializeResources();
            // Process Events
            SubscribeEvents();
        }
        #endregion

        #region Protected Functions
        /// <summary>
        /// 0x02000000 is WS_EX_COMPOSITED, which makes Windows paint the form and its children
        /// double-buffered. This cuts flicker when the grids update many times a second.
        /// </summary>
        protected override System.Windows.Forms.CreateParams CreateParams
        {
            get
            {
                // Built every time CreateParams is read. The window handle is created only when
                // the demand succeeds.
                System.Security.Permissions.SecurityPermission sp = new System.Security.Permissions.SecurityPermission(System.Security.Permissions.SecurityPermissionFlag.UnmanagedCode);
                // Demand throws a SecurityException when the caller lacks unmanaged-code
                // permission, so the window handle is then never created.
                sp.Demand();
                // Starts from the base parameters, so the style, caption and border values set in
                // the designer still apply.
                CreateParams createParams = base.CreateParams;
                // OR-ing keeps every extended style that is already set and adds the composited
                // bit on top.
                createParams.ExStyle = createParams.ExStyle | 0x02000000;
                return createParams;
            }
        }
        #endregion

        #region Initializing and Subscribing Events
        //1. Setting Form Position
        private void SetFormPosition()
        {
            // Called from Load, after the constructor has set the captions, and before
            // PopulateData resets the grids and labels.
            SettingsManager.SetFormPosition(this, clsConstantsEnums.EnumFormPosition.MDIFORM);
        }

        //2. Initializing Messages from Resource
        private void InitializeResources()
        {
            // A resource failure is logged, not thrown. Captions set before the failure keep their
            // resource text, and the rest keep their designer text, which the saved caption fields
            // then lack.
            try
            {
                // GetFormSettings takes the form by ref, and C# cannot pass this by ref, so a
                // local variable that refers to this form is passed.
                System.Windows.Forms.Form objFormMDI = this;
                clsUICommon.GetFormSettings(ref objFormMDI, clsConstantsEnums.EnumFormWindowType.FORM_WITHOUT_MENU_DISPLAY);

                //Form Title
                this.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmConsolMBP");
                // The fixed captions are loaded here once. ClearData does not touch them.
                lblMktType.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmConsolMBP_lblMktType");
                lblSymbol.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmConsolMBP_lblSymbol");
                btnRefresh.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmConsolMBP_btnRefresh");
                lblCumBuyQty.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmConsolMBP_lblCumBuyQty");
                lblTotalQty.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmConsolMBP_lblTotalQty");
                lblCumSellQty.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmConsolMBP_lblCumSellQty");

                //NSE Data
                lblLtpNSE.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmConsolMBP_lblLtpNSE");
                // Saved straight after the resource is applied. ClearData restores this text, and
                // the loaders use it as a prefix, so the value shown is "caption value", for
                // example the caption followed by " 101.50".
                _lblLtpNSE = lblLtpNSE.Text;
                lblPchangeNSE.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmConsolMBP_lblPchange");
                // Saved for the same reason. The loaders write the change value first and then
                // this caption.
                _lblPchangeNSE = lblPchangeNSE.Text;
                lblLtqNSE.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmConsolMBP_lblLtq");
                lblOpenNSE.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmConsolMBP_lblOpen");
                lblHighNSE.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmConsolMBP_lblHigh");
                lblLowNSE.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmConsolMBP_lblLow");
                lblCloseNSE.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmConsolMBP_lblClose");
                lblATPNSE.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmConsolMBP_lblATP");
                lblCktNSE.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmConsolMBP_lblCkt");
                // lbVolumeNSE is the NSE volume caption. Its value label is lblVolumeNSEVal.
                lbVolumeNSE.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmConsolMBP_lbVolume"); 
                //BSE Data
                lblLtpBSE.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmConsolMBP_lblLtpBSE");
                // The BSE LTP caption is saved the same way as the NSE one.
                _lblLtpBSE = lblLtpBSE.Text;
                lblPchangeBSE.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmConsolMBP_lblPchange");
                _lblPchangeBSE = lblPchangeBSE.Text;
                lblLtqBSE.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmConsolMBP_lblLtq");
                lblOpenBSE.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmConsolMBP_lblOpen");
                lblHighBSE.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmConsolMBP_lblHigh");
                lblLowBSE.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmConsolMBP_lblLow");
                lblCloseBSE.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmConsolMBP_lblClose");
                lblATPBSE.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmConsolMBP_lblATP");
                lblCktBSE.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmConsolMBP_lblCkt");
                // The BSE volume caption uses the same resource key as the NSE one.
                lblVolumeBSE.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmConsolMBP_lbVolume");

                //Loading Images
                UpImage = (Image)(clsBALCommon.gobjclsVariable.TWSResMgr.GetObject("Up1", clsBALCommon.gobjclsVariable.CurrentCultureInfo));
                // Both arrows come from the application resource manager for the current culture,
                // and the NSE and BSE panels share them.
                DownImage = (Image)(clsBALCommon.gobjclsVariable.TWSResMgr.GetObject("Down1", clsBALCommon.gobjclsVariable.CurrentCultureInfo));
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.TWS_Trace, "frmConsolMBP", "InitializeResources", ex, string.Empty, clsConstantsEnums.EnumCriticality.CRITICAL, clsConstantsEnums.EnumRespOutputColor.BLACK, string.Empty, clsConstantsEnums.EnumRequestType.GENERAL_REQUEST);
            }
        }

        //3. Initializing Spread
        private void InitializeSpread()
        {
            // Runs during Load, before PopulateMktType and ClearData. A failure is logged, and the
            // grids keep their designer layout.
            try
            {
                // Applies the column layout saved under "ConsolidatedMBPBuy". Column moving is
                // then switched off, so the COL_BUY_ constants keep pointing at the exchange,
                // quantity and price columns.
                SettingsManager.LoadFarPointColumnSettting(fpsBuy_Sheet, "ConsolidatedMBPBuy");
                fpsBuy.AllowColumnMove = false;
                // Each grid is 192 pixels wide with columns of 50, 70 and 70, so a horizontal
                // scrollbar is never shown.
                fpsBuy.HorizontalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.Never;


                // The sell grid uses its own settings key, "ConsolidatedMBPSell", and gets the
                // same lock on column moving, so the COL_SELL_ constants stay valid.
                SettingsManager.LoadFarPointColumnSettting(fpsSell_Sheet, "ConsolidatedMBPSell");
                fpsSell.AllowColumnMove = false;
                fpsSell.HorizontalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.Never;
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.TWS_Trace, "frmConsolMBP", "InitializeSpread", ex, string.Empty, clsConstantsEnums.EnumCriticality.CRITICAL, clsConstantsEnums.EnumRespOutputColor.BLACK, string.Empty, clsConstantsEnums.EnumRequestType.GENERAL_REQUEST);
            }
        }

        //3. Subscribing to Interactive Events
        private void SubscribeEvents()
        {
            //Subscribing to MBP Events
            mobjSocket.TC_INT_EQU_MBP_RESP += new clsSocketLayer.DataReceivedEventHandler(mobjSocket_TC_INT_EQU_MBP_RESP);
            // Both response layouts are handled. The socket is shared, so each handler filters by
            // symbol and market type before it uses a reply.
            mobjSocket.TC_INT_EQU_MBP_RESP_NEW += new clsSocketLayer.DataReceivedEventHandler(mobjSocket_TC_INT_EQU_MBP_RESP_NEW);
            //Subscribing to Broadcast Events
            mobjBroadCastSocket.OnMBPBcastArrival += new clsBcastHandlerLayer.TC_MBP_BCAST_EventHandler(mobjBroadCastSocket_OnMBPBcastArrival);
            // Broadcast events arrive off the UI thread. Both handlers check the MDI's current
            // instance and then post the work with BeginInvoke.
            mobjBroadCastSocket.OnMKTPICBcastArrival += new clsBcastHandlerLayer.TC_EQU_BSE_MARKET_PIC_BCAST_EventHandler(mobjBroadCastSocket_OnMKTPICBcastArrival);
        }

        //4. Unsubscribing to Interactive Events
        private void UnSubscribeEvents()
        {
            // A new delegate for the same method on the same target compares equal to the one that
            // was attached, so -= removes the subscription made in SubscribeEvents.
            mobjSocket.TC_INT_EQU_MBP_RESP -= new clsSocketLayer.DataReceivedEventHandler(mobjSocket_TC_INT_EQU_MBP_RESP);
            mobjSocket.TC_INT_EQU_MBP_RESP_NEW -= new clsSocketLayer.DataReceivedEventHandler(mobjSocket_TC_INT_EQU_MBP_RESP_NEW);
            mobjBroadCastSocket.OnMBPBcastArrival -= new clsBcastHandlerLayer.TC_MBP_BCAST_EventHandler(mobjBroadCastSocket_OnMBPBcastArrival);
            mobjBroadCastSocket.OnMKTPICBcastArrival -= new clsBcastHandlerLayer.TC_EQU_BSE_MARKET_PIC_BCAST_EventHandler(mobjBroadCastSocket_OnMKTPICBcastArrival);
        }

        //5. Unsubscribing from NSE and BSE Broadcast
        private void UnSubscribeBcastEvents()
        {
            // Creates a fresh streamer helper each time. The response handlers use this instance
            // for registration after RefreshData.
            mobjStreamerBCast = new clsStreamerBCast();

            //NSE
            if (msNSESecID != string.Empty)
            {
                // The token is dropped from the broadcast handler's list in every broadcast mode.
                // Only the block below depends on the mode.
                mobjBroadCastSocket.RemoveTokenIdFromBcast("NSE", msNSESecID, "EQUITY");
                // The streamer is only told to unregister in TCP or UDP broadcast mode. Other
                // modes only drop the token from the local broadcast list.
                if (clsVariables.RegistryBCastMode == clsConstantsEnums.EnumBCastMode.TCP || clsVariables.RegistryBCastMode == clsConstantsEnums.EnumBCastMode.UDP)
                {
                    byte[] bytes = null;
                    // The helper builds the unregister packet for this exchange, ID and market
                    // type, and the MDI sends the bytes to the streamer.
                    bytes = mobjStreamerBCast.UnRegTokenIdFromStreamer("NSE", msNSESecID, "EQUITY", msMKTType);
                    clsMain.gobjFrmMdi.SendDataToStreamer(bytes);
                }
            }

            //BSE
            if (msBSESecID != string.Empty)
            {
                // The BSE token is released the same way, under its own empty-ID check, so one
                // exchange can be released while the other is skipped.
                mobjBroadCastSocket.RemoveTokenIdFromBcast("BSE", msBSESecID, "EQUITY");
                if (clsVariables.RegistryBCastMode == clsConstantsEnums.EnumBCastMode.TCP || clsVariables.RegistryBCastMode == clsConstantsEnums.EnumBCastMode.UDP)
                {
                    byte[] bytes = null;
                    bytes = mobjStreamerBCast.UnRegTokenIdFromStreamer("BSE", msBSESecID, "EQUITY", msMKTType);
                    clsMain.gobjFrmMdi.SendDataToStreamer(bytes);
                }
            }
        }
        #endregion

        #region Populate Controls
        //6. Populate Mkt Type
        private void PopulateMktType()
        {
            try
            {
                // Clearing first keeps a second call from adding the three market types twice.
                cboMktType.Items.Clear();
                cboMktType.Items.Add("AU");
                cboMktType.Items.Add("NL");
                // Only these three market types are offered. An empty Text would reach RefreshData
                // and be sent as five spaces.
                cboMktType.Items.Add("OL");
                
                // cboMktType is Sorted, so the items stay AU, NL, OL, and index 1 selects "NL".
                cboMktType.SelectedIndex = 1;
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.TWS_Trace, "frmConsolMBP", "PopulateMktType", ex, string.Empty, clsConstantsEnums.EnumCriticality.CRITICAL, clsConstantsEnums.EnumRespOutputColor.BLACK, string.Empty, clsConstantsEnums.EnumRequestType.GENERAL_REQUEST);
            }
        }

        //7. Populating Data
        private void PopulateData()
        {
            try
            {
                //spreadsheet fp
                InitializeSpread();
                // The market types are filled after the grid settings, and the default "NL" is
                // selected before any refresh can read cboMktType.Text.
                PopulateMktType();
                // Resets the value labels from the designer's ":" to ": " and restores the saved
                // captions. It depends on InitializeResources having run in the constructor.
                ClearData();
                // Clears any error message left on the label when the form loads.
                lblErrorMsg.Text = string.Empty;
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.TWS_Trace, "frmConsolMBP", "PopulateData", ex, string.Empty, clsConstantsEnums.EnumCriticality.CRITICAL, clsConstantsEnums.EnumRespOutputColor.BLACK, string.Empty, clsConstantsEnums.EnumRequestType.GENERAL_REQUEST);
            }
        }

        //8. Clearing original data
        private void ClearData()
        {
            // Resets text only. The grids, the cached top-of-book values, the arrow images and the
            // label colours are left as they are, so an old arrow can stay until the next load.
            try
            {
                //NSE
                lblLtpNSE.Text = _lblLtpNSE;
                lblPchangeNSE.Text = _lblPchangeNSE;
                lblLtqNSEVal.Text = _Separator;
                lblOpenNSEVal.Text = _Separator;
                lblHighNSEVal.Text = _Separator;
                lblLowNSEVal.Text = _Separator;
                lblCloseNSEVal.Text = _Separator;
                lblATPNSEVal.Text = _Separator;
                lblCktNSEVal.Text = _Separator;
                lblVolumeNSEVal.Text = _Separator;
                 //BSE
                lblLtpBSE.Text = _lblLtpBSE;
                lblPchangeBSE.Text = _lblPchangeBSE;
                lblLtqBSEVal.Text = _Separator;
                lblOpenBSEVal.Text = _Separator;
                lblHighBSEVal.Text = _Separator;
                lblLowBSEVal.Text = _Separator;
                lblCloseBSEVal.Text = _Separator;
                lblATPBSEVal.Text = _Separator;
                lblCktBSEVal.Text = _Separator;
                lblVolumeBSEVal.Text = _Separator;
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.TWS_Trace, "frmConsolMBP", "ClearData", ex, string.Empty, clsConstantsEnums.EnumCriticality.CRITICAL, clsConstantsEnums.EnumRespOutputColor.BLACK, string.Empty, clsConstantsEnums.EnumRequestType.GENERAL_REQUEST);
            }
        }

        //9. Showing List Form
        private void ShowSecurityList()
        {
            try
            {
                // One security list lives on the MDI and is shared between windows. It is created
                // here on first use and reused afterwards, because SetSecurityDataSent only hides
                // it.
                if (clsMain.gobjFrmMdi.gobjfrmSecurityList == null)
                {
                    clsMain.gobjFrmMdi.gobjfrmSecurityList = new frmSecurityList();
                    clsMain.gobjFrmMdi.gobjfrmSecurityList.Owner = clsMain.gobjFrmMdi;
                    // enumForm records which window asked. SetSecurityDataSent ignores callbacks
                    // whose form value is not CONSOLIDATEDMBP.
                    clsMain.gobjFrmMdi.gobjfrmSecurityList.enumForm = clsConstantsEnums.EnumForms.CONSOLIDATEDMBP;
                    // The first open attaches the callback once. A pick detaches it again.
                    clsMain.gobjFrmMdi.gobjfrmSecurityList.SetSecurityDataSent += new frmSecurityList.SetSecurityData(SetSecurityDataSent);
                    clsMain.gobjFrmMdi.gobjfrmSecurityList.Exchange = "ALL";
                    // The list form is shared through the MDI and reused. It opens on whatever
                    // symbol is typed here, limited to equity across all exchanges.
                    clsMain.gobjFrmMdi.gobjfrmSecurityList.Symbol = txtSymbol.Text.ToString();
                    // The list opens filtered to equity on every exchange ("ALL"), matching the
                    // equity-only requests this window sends.
                    clsMain.gobjFrmMdi.gobjfrmSecurityList.InstType = "EQUITY";
                    // Show on a new instance triggers its first load, so LoadForm is not called on
                    // this branch.
                    clsMain.gobjFrmMdi.gobjfrmSecurityList.Show();
                }
                else
                {
                    // The shared instance may have been used last by another window, so its owner
                    // tag and filters are set again before it is shown.
                    clsMain.gobjFrmMdi.gobjfrmSecurityList.enumForm = clsConstantsEnums.EnumForms.CONSOLIDATEDMBP;
                    // The handler is attached on every open and detached in SetSecurityDataSent
                    // after a pick. Opening the list twice without picking leaves two attachments.
                    clsMain.gobjFrmMdi.gobjfrmSecurityList.SetSecurityDataSent += new frmSecurityList.SetSecurityData(SetSecurityDataSent);
                    clsMain.gobjFrmMdi.gobjfrmSecurityList.Exchange = "ALL";
                    clsMain.gobjFrmMdi.gobjfrmSecurityList.Symbol = txtSymbol.Text.ToString();
                    clsMain.gobjFrmMdi.gobjfrmSecurityList.InstType = "EQUITY";
                    clsMain.gobjFrmMdi.gobjfrmSecurityList.Show();
                    // Only the reused instance needs LoadForm to reload with the new filter. A new
                    // instance loads on first Show.
                    clsMain.gobjFrmMdi.gobjfrmSecurityList.LoadForm();
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.TWS_Trace, "frmConsolMBP", "ShowSecurityList", ex, string.Empty, clsConstantsEnums.EnumCriticality.CRITICAL, clsConstantsEnums.EnumRespOutputColor.BLACK, string.Empty, clsConstantsEnums.EnumRequestType.GENERAL_REQUEST);
            }
        }

        //10. Setting Security Data
        private void SetSecurityDataSent(clsConstantsEnums.EnumForms penumForm)
        {
            try
            {
                // The list form is shared with other windows. Only selections made for
                // CONSOLIDATEDMBP fill this symbol box.
                if (penumForm == clsConstantsEnums.EnumForms.CONSOLIDATEDMBP)
                {
                    if (clsMain.gobjFrmMdi.gobjfrmSecurityList != null)
                    {
                        // Only the symbol text is copied. The book is requested when Refresh is
                        // pressed or RefreshData is called.
                        txtSymbol.Text = clsMain.gobjFrmMdi.gobjfrmSecurityList.Symbol;
                        // Detached right after the pick, so the next ShowSecurityList can attach
                        // it again without a duplicate.
                        clsMain.gobjFrmMdi.gobjfrmSecurityList.SetSecurityDataSent -= new frmSecurityList.SetSecurityData(SetSecurityDataSent);
                        // Hidden rather than closed, so the MDI reference stays usable for the
                        // next open.
                        clsMain.gobjFrmMdi.gobjfrmSecurityList.Hide();
                    }
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.TWS_Trace, "frmConsolMBP", "SetSecurityDataSent", ex, string.Empty, clsConstantsEnums.EnumCriticality.CRITICAL, clsConstantsEnums.EnumRespOutputColor.BLACK, string.Empty, clsConstantsEnums.EnumRequestType.GENERAL_REQUEST);
            }            
        }

        //11. Sending Refresh Request
        private void SendRequestMBP(string lsExchID, string lsInstrumentID, string lsMktType, string lsSecurityID)
        {
            try
            {
                INT_MBP_REQ structMBPReq = new INT_MBP_REQ();

                // Fixed-width char fields: exchange padded to 6, security to 30, market type to 5.
                // A longer input is not truncated by PadRight.
                structMBPReq.IntReqHeader.ExcgId = lsExchID.PadRight(6).ToCharArray();
                // MsgLength is taken from the marshalled struct size, so it follows any change to
                // the INT_MBP_REQ layout.
                structMBPReq.IntReqHeader.MsgLength = (short)Marshal.SizeOf(structMBPReq);
                // The sequence number is the same for every request. Replies are matched by symbol
                // and book type, not by this number.
                structMBPReq.IntReqHeader.SeqNo = 1000;
                // If Convert cannot turn LoginID into an Int32 it throws. The catch below logs the
                // exception and nothing is sent.
                structMBPReq.IntReqHeader.UserIdOrLogPktId = Convert.ToInt32(clsBALCommon.gobjclsVariable.LoginID);
                structMBPReq.IntReqHeader.UserTypeOrLogInfoType = Convert.ToString(clsBALCommon.gobjclsLogin.UserType).ToCharArray();
                structMBPReq.IntReqHeader.InternalTransCode = Convert.ToInt16(-6617);
                // Padding a one-character string to width 1 leaves it unchanged, so Segment gets a
                // single 'E'.
                structMBPReq.IntReqHeader.Segment = "E".PadRight(1).ToCharArray();
                // The typed symbol, not the exchange ID, goes in SecurityId. The reply's
                // SecIDToken is compared with that same text in msSecurityID.
                structMBPReq.SecurityId = lsSecurityID.PadRight(30).ToCharArray();
                // An empty market type becomes five spaces, and "NL" becomes "NL" followed by
                // three spaces.
                structMBPReq.MktType = lsMktType.PadRight(5).ToCharArray();

                // Twiddle runs after every field is set and before RawSerialize, so all header and
                // body fields go through it.
                structMBPReq.Twiddle();

                // RawSerialize turns the twiddled struct into bytes, and SendDataToOrs sends them.
                // There is no retry. A failure at any step is logged by the catch.
                byte[] buffer = clsBALCommon.RawSerialize(structMBPReq);
                // NSE and BSE requests travel the same route and differ only in their exchange ID.
                clsMain.gobjFrmMdi.SendDataToOrs(buffer);
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.TWS_Trace, "frmConsolMBP", "SendRequestMBP", ex, string.Empty, clsConstantsEnums.EnumCriticality.CRITICAL, clsConstantsEnums.EnumRespOutputColor.BLACK, string.Empty, clsConstantsEnums.EnumRequestType.GENERAL_REQUEST);
            }
        }

        //12. Loading Exchange Data
        private void LoadExchData()
        {
            // Called from a response handler only after both flags are set. It reads the
            // older-layout NSE and BSE replies stored in ConsolMBPRespDataNSE and
            // ConsolMBPRespDataBSE.
            try
            {
                lblErrorMsg.Text = string.Empty;

                #region Fp Buy Spread
                // For i from 0 to 4, NSE bid level i goes to row i and BSE bid level i to row i +
                // 5. For example, BSE level 2 is written to row 7.
                for (int i = 0; i < NSERecordCount; i++)
                {
                    // The row colour is set even when the level is empty, so a broadcast that
                    // later fills the row shows blue text.
                    fpsBuy_Sheet.Rows[i].ForeColor = Color.Blue;

                    // Only non-zero quantities and prices are written. The exchange tag is set
                    // only with a quantity, so an empty level leaves the row untagged, and the
                    // broadcast handlers treat untagged rows as free for either exchange.
                    if (ConsolMBPRespDataNSE.MBPRecords[i].Qty != 0)
                    {
                        // Quantities use Moneyformat with 0 decimals and prices with 2. The
                        // cumulative total adds the raw quantity, not the formatted text.
                        fpsBuy_Sheet.Cells[i, COL_BUY_QUANTITY].Text = clsBALCommon.gobjclsFunction.Moneyformat(ConsolMBPRespDataNSE.MBPRecords[i].Qty.ToString(), 0);
                        // Adds onto mdCumBuyQty, which RefreshData resets to zero before each pair
                        // of requests.
                        mdCumBuyQty += clsBALCommon.gobjclsFunction.ConvertToDouble(ConsolMBPRespDataNSE.MBPRecords[i].Qty.ToString());
                        // The tag is the reply header's exchange ID with the padding trimmed.
                        // Broadcast overlays look for exactly this text to find their rows.
                        fpsBuy_Sheet.Cells[i, COL_BUY_EXCHANGE].Text = clsBALCommon.gobjclsFunction.getString(ConsolMBPRespDataNSE.IntRespHeader.ExcgId).Trim();
                    }
                    // A price can be written without a quantity, which leaves a priced row with no
                    // exchange tag, and a later broadcast for either exchange may overwrite it.
                    if (ConsolMBPRespDataNSE.MBPRecords[i].Price != 0)
                    {
                        fpsBuy_Sheet.Cells[i, COL_BUY_PRICE].Text = clsBALCommon.gobjclsFunction.Moneyformat(ConsolMBPRespDataNSE.MBPRecords[i].Price.ToString(), 2);
                    }

                    fpsBuy_Sheet.Rows[i+5].ForeColor = Color.Blue;

                    if (ConsolMBPRespDataBSE.MBPRecords[i].Qty != 0)
                    {
                        // The BSE rows use the same formatting and add into the same buy total as
                        // the NSE rows.
                        fpsBuy_Sheet.Cells[i + 5, COL_BUY_QUANTITY].Text = clsBALCommon.gobjclsFunction.Moneyformat(ConsolMBPRespDataBSE.MBPRecords[i].Qty.ToString(), 0);
                        mdCumBuyQty += clsBALCommon.gobjclsFunction.ConvertToDouble(ConsolMBPRespDataBSE.MBPRecords[i].Qty.ToString());
                        fpsBuy_Sheet.Cells[i + 5, COL_BUY_EXCHANGE].Text = clsBALCommon.gobjclsFunction.getString(ConsolMBPRespDataBSE.IntRespHeader.ExcgId).Trim();
                    }
                    if (ConsolMBPRespDataBSE.MBPRecords[i].Price != 0)
                    {
                        fpsBuy_Sheet.Cells[i + 5, COL_BUY_PRICE].Text = clsBALCommon.gobjclsFunction.Moneyformat(ConsolMBPRespDataBSE.MBPRecords[i].Price.ToString(), 2);
                    }
                }
                #endregion

                #region Fp Sell Spread
                // i runs over the offer records 5 to 9. NSE offers go to sheet rows 0 to 4, and
                // BSE offers to rows 5 to 9 through index i.
                for (int i = SellRecStart; i < SellRecEnd; i++)
                {
                    // Offer rows turn red even when empty, the same way the bid rows turn blue.
                    fpsSell_Sheet.Rows[i - SellRecStart].ForeColor = Color.Red;

                    if (ConsolMBPRespDataNSE.MBPRecords[i].Qty != 0)
                    {
                        // i - SellRecStart maps offer records 5 to 9 onto NSE sell rows 0 to 4.
                        fpsSell_Sheet.Cells[i - SellRecStart, COL_SELL_QUANTITY].Text = clsBALCommon.gobjclsFunction.Moneyformat(ConsolMBPRespDataNSE.MBPRecords[i].Qty.ToString(), 0);
                        mdCumSellQty += clsBALCommon.gobjclsFunction.ConvertToDouble(ConsolMBPRespDataNSE.MBPRecords[i].Qty.ToString());
                        fpsSell_Sheet.Cells[i - SellRecStart, COL_SELL_EXCHANGE].Text = clsBALCommon.gobjclsFunction.getString(ConsolMBPRespDataNSE.IntRespHeader.ExcgId).Trim();
                    }
                    if (ConsolMBPRespDataNSE.MBPRecords[i].Price != 0)
                    {
                        fpsSell_Sheet.Cells[i - SellRecStart, COL_SELL_PRICE].Text = clsBALCommon.gobjclsFunction.Moneyformat(ConsolMBPRespDataNSE.MBPRecords[i].Price.ToString(), 2);
                    }

                    // BSE offer record i goes to sell row i without any shift, so record 5 fills
                    // row 5 and record 9 fills row 9.
                    fpsSell_Sheet.Rows[i].ForeColor = Color.Red;

                    if (ConsolMBPRespDataBSE.MBPRecords[i].Qty != 0)
                    {
                        fpsSell_Sheet.Cells[i, COL_SELL_QUANTITY].Text = clsBALCommon.gobjclsFunction.Moneyformat(ConsolMBPRespDataBSE.MBPRecords[i].Qty.ToString(), 0);
                        mdCumSellQty += clsBALCommon.gobjclsFunction.ConvertToDouble(ConsolMBPRespDataBSE.MBPRecords[i].Qty.ToString());
                        fpsSell_Sheet.Cells[i, COL_SELL_EXCHANGE].Text = clsBALCommon.gobjclsFunction.getString(ConsolMBPRespDataBSE.IntRespHeader.ExcgId).Trim();
                    }
                    if (ConsolMBPRespDataBSE.MBPRecords[i].Price != 0)
                    {
                        fpsSell_Sheet.Cells[i, COL_SELL_PRICE].Text = clsBALCommon.gobjclsFunction.Moneyformat(ConsolMBPRespDataBSE.MBPRecords[i].Price.ToString(), 2);
                    }
                }
                #endregion
                // After these sorts, bids run from the highest price down and offers from the
                // lowest up, with both exchanges mixed together. Later broadcasts therefore find
                // their rows by exchange tag, not by position.
                fpsBuy_Sheet.AutoSortColumn(COL_BUY_PRICE, false, false);
                fpsSell_Sheet.AutoSortColumn(COL_SELL_PRICE, true, false);

                // Totals are shown with plain ToString, not Moneyformat. Both are sums over all
                // ten rows of the snapshot.
                lblCumBuyQty.Text = mdCumBuyQty.ToString();
                lblCumSellQty.Text = mdCumSellQty.ToString();

                //NSE Data
                lblLtpNSE.Text = _lblLtpNSE + " " + clsBALCommon.gobjclsFunction.Moneyformat(ConsolMBPRespDataNSE.LastTradedPrice.ToString(), 2);
                // The formatted NetPriceChange comes before the saved percent caption, which is
                // the reverse of the LTP label.
                lblPchangeNSE.Text = clsBALCommon.gobjclsFunction.Moneyformat(ConsolMBPRespDataNSE.NetPriceChange.ToString(), 2) + " " + _lblPchangeNSE;
                // LTQ and volume are written with plain ToString, and the price fields go through
                // Moneyformat with 2 decimals.
                lblLtqNSEVal.Text = _Separator + ConsolMBPRespDataNSE.LastTradeQty.ToString();
                lblOpenNSEVal.Text = _Separator + clsBALCommon.gobjclsFunction.Moneyformat(ConsolMBPRespDataNSE.OpenPrice.ToString(), 2);
                lblHighNSEVal.Text = _Separator + clsBALCommon.gobjclsFunction.Moneyformat(ConsolMBPRespDataNSE.HighPrice.ToString(), 2);
                lblLowNSEVal.Text = _Separator + clsBALCommon.gobjclsFunction.Moneyformat(ConsolMBPRespDataNSE.LowPrice.ToString(), 2);
                lblCloseNSEVal.Text = _Separator + clsBALCommon.gobjclsFunction.Moneyformat(ConsolMBPRespDataNSE.ClosePrice.ToString(), 2);
                lblATPNSEVal.Text = _Separator + clsBALCommon.gobjclsFunction.Moneyformat(ConsolMBPRespDataNSE.AverageTradePrice.ToString(), 2);
                lblVolumeNSEVal.Text = _Separator + ConsolMBPRespDataNSE.VolTradedToday.ToString();
                // Circuit limits are divided by 100 before formatting. For example, a
                // LowerCktLimit of 95050 shows as 950.50.
                lblCktNSEVal.Text = _Separator + clsBALCommon.gobjclsFunction.Moneyformat(Convert.ToString(clsBALCommon.gobjclsFunction.ConvertToDouble(ConsolMBPRespDataNSE.LowerCktLimit.ToString()) / 100), 2) + " - " + clsBALCommon.gobjclsFunction.Moneyformat(Convert.ToString(clsBALCommon.gobjclsFunction.ConvertToDouble(ConsolMBPRespDataNSE.UpperCktLimit.ToString()) / 100), 2);
                
                // The arrow and both colours follow the sign of the reply's LTP minus its
                // ClosePrice. With LTP 101 and close 100 the panel is green with UpImage, and when
                // they are equal it is black with no image.
                if ((ConsolMBPRespDataNSE.LastTradedPrice - ConsolMBPRespDataNSE.ClosePrice) > 0)
                {
                    pbIndicatorNSE.Image = UpImage;
                    lblPchangeNSE.ForeColor = Color.Green;
                    lblLtpNSE.ForeColor = Color.Green;
                }

                else if ((ConsolMBPRespDataNSE.LastTradedPrice - ConsolMBPRespDataNSE.ClosePrice) < 0)
                {
                    pbIndicatorNSE.Image = DownImage;
                    lblPchangeNSE.ForeColor = Color.Red;
                    lblLtpNSE.ForeColor = Color.Red;
                }

                else
                {
                    pbIndicatorNSE.Image = null;
                    lblPchangeNSE.ForeColor = Color.Black;
                    lblLtpNSE.ForeColor = Color.Black;
                }
                //BSE Data
                lblLtpBSE.Text = _lblLtpBSE + " " + clsBALCommon.gobjclsFunction.Moneyformat(ConsolMBPRespDataBSE.LastTradedPrice.ToString(), 2);
                // The BSE panel is filled with the same formats from ConsolMBPRespDataBSE.
                lblPchangeBSE.Text = clsBALCommon.gobjclsFunction.Moneyformat(ConsolMBPRespDataBSE.NetPriceChange.ToString(), 2) + " " + _lblPchangeBSE;
                lblLtqBSEVal.Text = _Separator + ConsolMBPRespDataBSE.LastTradeQty.ToString();
                lblOpenBSEVal.Text = _Separator + clsBALCommon.gobjclsFunction.Moneyformat(ConsolMBPRespDataBSE.OpenPrice.ToString(), 2);
                lblHighBSEVal.Text = _Separator + clsBALCommon.gobjclsFunction.Moneyformat(ConsolMBPRespDataBSE.HighPrice.ToString(), 2);
                lblLowBSEVal.Text = _Separator + clsBALCommon.gobjclsFunction.Moneyformat(ConsolMBPRespDataBSE.LowPrice.ToString(), 2);
                lblCloseBSEVal.Text = _Separator + clsBALCommon.gobjclsFunction.Moneyformat(ConsolMBPRespDataBSE.ClosePrice.ToString(), 2);
                lblATPBSEVal.Text = _Separator + clsBALCommon.gobjclsFunction.Moneyformat(ConsolMBPRespDataBSE.AverageTradePrice.ToString(), 2);
                // The BSE circuit limits are also divided by 100 before formatting, so a value of
                // 95050 shows as 950.50.
                lblCktBSEVal.Text = _Separator + clsBALCommon.gobjclsFunction.Moneyformat(Convert.ToString(clsBALCommon.gobjclsFunction.ConvertToDouble(ConsolMBPRespDataBSE.LowerCktLimit.ToString()) / 100), 2) + " - " + clsBALCommon.gobjclsFunction.Moneyformat(Convert.ToString(clsBALCommon.gobjclsFunction.ConvertToDouble(ConsolMBPRespDataBSE.UpperCktLimit.ToString()) / 100), 2);
                lblVolumeBSEVal.Text = _Separator + ConsolMBPRespDataBSE.VolTradedToday.ToString();
                // BSE uses the same sign rule as NSE: its LTP minus its own ClosePrice.
                if ((ConsolMBPRespDataBSE.LastTradedPrice - ConsolMBPRespDataBSE.ClosePrice) > 0)
                {
                    pbIndicatorBSE.Image = UpImage;
                    lblPchangeBSE.ForeColor = Color.Green;
                    lblLtpBSE.ForeColor = Color.Green;
                }

                else if ((ConsolMBPRespDataBSE.LastTradedPrice - ConsolMBPRespDataBSE.ClosePrice) < 0)
                {
                    pbIndicatorBSE.Image = DownImage;
                    lblPchangeBSE.ForeColor = Color.Red;
                    lblLtpBSE.ForeColor = Color.Red;
                }

                else
                {
                    pbIndicatorBSE.Image = null;
                    lblPchangeBSE.ForeColor = Color.Black;
                    lblLtpBSE.ForeColor = Color.Black;
                }



                // Best offer and best bid after sorting, kept for the double-click guards and the
                // ticket prefill.
                mdBuyQty = clsBALCommon.gobjclsFunction.ConvertToDouble(fpsSell_Sheet.Cells[0, COL_SELL_QUANTITY].Text.Trim());
                // These values are read after the sort, so they describe the lowest offer and its
                // exchange, whichever exchange that is.
                mdBuyPrice = clsBALCommon.gobjclsFunction.ConvertToDouble(fpsSell_Sheet.Cells[0, COL_SELL_PRICE].Text.Trim());
                msBuyExchange = fpsSell_Sheet.Cells[0, COL_SELL_EXCHANGE].Text.Trim();

                // After the descending sort, row 0 of the buy sheet is the highest bid. It is
                // cached as the price for a sell ticket.
                mdSellQty = clsBALCommon.gobjclsFunction.ConvertToDouble(fpsBuy_Sheet.Cells[0, COL_BUY_QUANTITY].Text.Trim());
                mdSellPrice = clsBALCommon.gobjclsFunction.ConvertToDouble(fpsBuy_Sheet.Cells[0, COL_BUY_PRICE].Text.Trim());
                msSellExchange = fpsBuy_Sheet.Cells[0, COL_BUY_EXCHANGE].Text.Trim();
            }
            catch (Exception ex)
            {
                // A failure partway leaves whatever was already written on screen. The caller
                // still goes on to register the broadcast tokens.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.TWS_Trace, "frmConsolMBP", "LoadExchData", ex, string.Empty, clsConstantsEnums.EnumCriticality.CRITICAL, clsConstantsEnums.EnumRespOutputColor.BLACK, string.Empty, clsConstantsEnums.EnumRequestType.GENERAL_REQUEST);
            }
        }
        #endregion

        #region Form Load and Form Constructor
        /// <summary>
        /// Runs once when the form is first shown, after the constructor has set the captions and
        /// attached the events.
        /// </summary>
        private void frmConsolMBP_Load(object sender, System.EventArgs e)
        {
            try
            {
                // Positions the window before the grids and labels are reset.
                SetFormPosition();
                PopulateData();
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.TWS_Trace, "frmConsolMBP", "frmConsolMBP_Load", ex, string.Empty, clsConstantsEnums.EnumCriticality.CRITICAL, clsConstantsEnums.EnumRespOutputColor.BLACK, string.Empty, clsConstantsEnums.EnumRequestType.GENERAL_REQUEST);
            }
        }
        #endregion

        #region Public Functions

        //added for clientWise Mkt Watch
        public bool isInvokedFromBlotter
        {
            // A plain flag with no side effects. GetConsolidatedMBPSnapshot branches on it to
            // apply the stored blotter order's limits.
            set
            {
                _isInvokedFromBlotter = value;
            }
            get
            {
                return _isInvokedFromBlotter;
            }
        }
       
        /// <summary>
        /// Only fills the market type and symbol. The caller still has to trigger a refresh to load
        /// the book.
        /// </summary>
        public void PopulateData(MarketWatchSnapShot snapShotWatchMkt)
        {
            try
            {
                // Neither this overload nor the blotter one clears the grids or sends a request.
                // The display changes on the next refresh.
                cboMktType.Text = snapShotWatchMkt.MktType.Trim();
                txtSymbol.Text = snapShotWatchMkt.SecurityName.Trim();
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.TWS_Trace, "frmConsolMBP", "PopulateData", ex, string.Empty, clsConstantsEnums.EnumCriticality.CRITICAL, clsConstantsEnums.EnumRespOutputColor.BLACK, string.Empty, clsConstantsEnums.EnumRequestType.GENERAL_REQUEST);
            }
        }
        //added for clientWise Mkt Watch
        public void PopulateData(BlotterSnapShot blotterSnapShot)
        {
            try
            {
                // The blotter snapshot is kept for GetConsolidatedMBPSnapshot, which reads it when
                // isInvokedFromBlotter is true.
                cboMktType.Text = blotterSnapShot.MktType.Trim();
                txtSymbol.Text = blotterSnapShot.SecurityName.Trim();
                // The snapshot is stored after the two controls are filled. If reading its fields
                // throws, the previous snapshot stays in place.
                msBlotterSnapshot = blotterSnapShot;
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.TWS_Trace, "frmConsolMBP", "PopulateData", ex, string.Empty, clsConstantsEnums.EnumCriticality.CRITICAL, clsConstantsEnums.EnumRespOutputColor.BLACK, string.Empty, clsConstantsEnums.EnumRequestType.GENERAL_REQUEST);
            }
        }

        /// <summary>
        /// Enabling the inputs also empties the symbol box. Disabling leaves its text as it is.
        /// </summary>
        public void SetFormTextBoxes(bool Enable)
        {
            try
            {
                // Both inputs are switched together, so a locked market type always comes with a
                // locked symbol.
                cboMktType.Enabled = Enable;
                txtSymbol.Enabled = Enable;
                if (Enable == true)
                {
                    txtSymbol.Text = string.Empty;
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.TWS_Trace, "frmConsolMBP", "SetFormTextBoxes", ex, string.Empty, clsConstantsEnums.EnumCriticality.CRITICAL, clsConstantsEnums.EnumRespOutputColor.BLACK, string.Empty, clsConstantsEnums.EnumRequestType.GENERAL_REQUEST);
            }
        }

        public void Activate(MarketWatchSnapShot mwSnapShot)
        {
            try
            {    
                // Only stores the details and retitles the window. Unlike the blotter overload, it
                // sends no request and does not reset the labels.
                mstrExchID = mwSnapShot.ExchID;
                mstrSecName = mwSnapShot.SecurityName;
                mstrInstrumentName = mwSnapShot.InstrumentType;
                mstrExpiryDt = mwSnapShot.ExpiryDate;
                mstrOptionType = mwSnapShot.OptionType;
                mstrStrikePrice = mwSnapShot.StrikePrice;

                // The title format depends on the instrument: equity shows exchange, name and
                // instrument, futures add the expiry, and anything else also adds the strike and
                // option type.
                if (mwSnapShot.InstrumentType == "EQUITY")
                {                    
                    // The title is set through the MDI's reference rather than this. If that
                    // reference is null, the exception is logged and base.Activate is skipped.
                    clsMain.gobjFrmMdi.gobjfrmConsolMBP.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmConsolMBP") + "   FOR  " + mstrExchID + " / " + mstrSecName + " / " + mstrInstrumentName;                    
                }
                else if (clsBALCommon.gobjclsVariable.coll_FUTURES[mwSnapShot.InstrumentType.Trim()])
                {
                    // Instruments flagged true in coll_FUTURES, looked up with the trimmed type,
                    // get the expiry in the title.
                    clsMain.gobjFrmMdi.gobjfrmConsolMBP.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmConsolMBP") + "   FOR  " + mstrExchID + " / " + mstrSecName + " / " + mstrInstrumentName + " / " + mstrExpiryDt;
                }
                else
                {                    
                    // Everything that is neither EQUITY nor a future gets the full title, with
                    // expiry, strike price and option type.
                    clsMain.gobjFrmMdi.gobjfrmConsolMBP.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmConsolMBP") + "   FOR  " + mstrExchID + " / " + mstrSecName + " / " + mstrInstrumentName + " / " + mstrExpiryDt + " / " + mwSnapShot.StrikePrice + " / " + mwSnapShot.OptionType;
                }
                // Form.Activate brings the window to the front, which raises Activated and records
                // this form as ActiveForm.
                base.Activate();
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.TWS_Trace, "frmConsolMBP", "Activate", ex, "", clsConstantsEnums.EnumCriticality.CRITICAL, clsConstantsEnums.EnumRespOutputColor.BLACK, "", clsConstantsEnums.EnumRequestType.GENERAL_REQUEST);
            }
        }
        //added for clientWise Mkt Watch
        public void Activate(BlotterSnapShot BlotterSnapShot)
        {
            try
            {
                // The labels are reset before the request, so the previous symbol's values are not
                // shown while the reply is pending. The grids are not cleared here.
                ClearData();
                msBlotterSnapshot = BlotterSnapShot;
                // Only the market type is updated for reply matching. msSecurityID keeps its value
                // from the last RefreshData.
                msMKTType = BlotterSnapShot.MktType;

                // "ALL" resolves to the user's exchange. If that is neither NSE nor BSE,
                // mstrExchID keeps its previous value.
                if (BlotterSnapShot.Exchange == "ALL")
                {
                    // With Exchange "ALL", a user exchange of "NSE" or "BSE" picks the exchange
                    // for the lookup and the request.
                    if (clsBALCommon.gobjclsVariable.UserExchange == "NSE")
                    {
                        mstrExchID = "NSE";
                    }
                    else if (clsBALCommon.gobjclsVariable.UserExchange == "BSE")
                    {
                        mstrExchID = "BSE";
                    }
                }
                else
                {
                    // Any other exchange value from the snapshot is used as it is.
                    mstrExchID = BlotterSnapShot.Exchange;
                }

                mstrSecName = BlotterSnapShot.SecurityName;
                // The snapshot token is the default exchange security ID. The equity lookup below
                // can replace it.
                mstrExchSecID = BlotterSnapShot.Token;
                mstrInstrumentName = BlotterSnapShot.InstrumentType;
                mstrExpiryDt = BlotterSnapShot.ExpiryDate;
                mstrOptionType = BlotterSnapShot.OptionType;
                // StrikePrice is stored as text for the title, whatever type the snapshot uses.
                mstrStrikePrice = BlotterSnapShot.StrikePrice.ToString();

                if (BlotterSnapShot.InstrumentType == "EQUITY")
                {
                    DataRow[] lDataRow;
                    // GetSecurityID returns the rows matching exchange, instrument and name. With
                    // no rows, the snapshot token stays.
                    lDataRow = clsBALCommon.gobjclsFunction.GetSecurityID(mstrExchID, mstrInstrumentName, mstrSecName);
                    // If several rows match, the last row's exchange security ID is kept.
                    for (int intCntr = 0; intCntr <= (lDataRow.Length - 1); intCntr++)
                    {
                        mstrExchSecID = lDataRow[intCntr]["SEM_EXCH_SECURITY_ID"].ToString();
                    }

                    // The equity title here has no spaces around the last slash, unlike the title
                    // from the market-watch overload.
                    clsMain.gobjFrmMdi.gobjfrmConsolMBP.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmConsolMBP") + "   FOR  " + mstrExchID + " / " + mstrSecName + "/" + mstrInstrumentName;
                }

                // Market type "SS" requests its MBP through the blotter helper. Every other type
                // goes through the MDI's SendMBPRequest.
                if (BlotterSnapShot.MktType == "SS")
                {
                    // The blotter helper builds the MBP packet from the exchange and its security
                    // ID, and SendDataToOrs sends it.
                    byte[] buffer = clsBALCommon.gobjclsorderBlotter.GetMBPForBlotter(mstrExchID, mstrExchSecID);
                    clsMain.gobjFrmMdi.SendDataToOrs(buffer);
                }
                else
                {
                    // The MDI builds and sends the request for every other market type, given the
                    // name, exchange security ID and instrument.
                    clsMain.gobjFrmMdi.SendMBPRequest(mstrExchID, mstrSecName, mstrExchSecID, mstrInstrumentName);
                }

                // The form is brought forward after the request has been sent, even though the
                // reply has not arrived yet.
                base.Activate();
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.TWS_Trace, "frmConsolMBP", "Activate", ex, "", clsConstantsEnums.EnumCriticality.CRITICAL, clsConstantsEnums.EnumRespOutputColor.BLACK, "", clsConstantsEnums.EnumRequestType.GENERAL_REQUEST);
            }
        }

        /// <summary>
        /// Clears the display, drops the old broadcast tokens, validates the symbol on both
        /// exchanges, then asks both for a fresh MBP snapshot. Any validation failure stops before
        /// a request is sent.
        /// </summary>
        public void RefreshData()
        {
            try
            {
                string sSecId = string.Empty;
                string sMktType = string.Empty;
                string sInstId = string.Empty;
                lblErrorMsg.Text = string.Empty;

                // Reads the combo's text, for example "NL". An empty selection is not rejected and
                // goes out padded to five spaces.
                sMktType = cboMktType.Text ;
                // The text box upper-cases input and allows at most 10 characters, so sInstId is
                // at most 10 characters after the trim.
                sInstId = txtSymbol.Text.Trim();

                #region Clearing Data
                // Clearing removes every row's text and tag, and then ten empty rows are added
                // back. Empty tags let the first broadcast for either exchange claim any row.
                fpsBuy_Sheet.Rows.Clear();
                // Both sheets go back to ten rows, five levels for each exchange, which the
                // loaders and broadcast loops index directly.
                fpsBuy_Sheet.Rows.Count = 10;
                // The sell grid is reset the same way, so both grids enter validation empty.
                fpsSell_Sheet.Rows.Clear();
                fpsSell_Sheet.Rows.Count = 10;
                // Resets the value labels to ": " and the captions to their saved text, so the
                // details panels are blank during validation.
                ClearData();
                #endregion

                // Old tokens are dropped before validation, so a failed lookup of a new symbol
                // still stops updates for the previous one.
                UnSubscribeBcastEvents();

                #region Validation
                if (txtSymbol.Text.Trim() == string.Empty)
                {
                    // Shown when the box is blank. No request is sent, and the grids stay empty.
                    lblErrorMsg.Text = "Please enter a Security ID";
                    return;
                }

                //NSE Security Validation
                if (clsBALCommon.gobjclsFunction.ValidateSecurity(sInstId, "EQUITY", string.Empty, string.Empty, string.Empty, "NSE", ref sSecId) == true)
                {
                    // sSecId is passed by ref again for the BSE lookup, so the NSE result is
                    // copied out first.
                    msNSESecID = sSecId;
                }
                else
                {
                    // On failure the method returns before any request. msNSESecID keeps its
                    // earlier value.
                    lblErrorMsg.Text = "Invalid Security ID on NSE";
                    return;
                }

                //BSE Security Validation
                if (clsBALCommon.gobjclsFunction.ValidateSecurity(sInstId, "EQUITY", string.Empty, string.Empty, string.Empty, "BSE", ref sSecId) == true)
                {
                    // The BSE lookup uses the same symbol text, and both exchanges must accept it
                    // before anything is sent.
                    msBSESecID = sSecId;
                }
                else
                {
                    // An NSE success followed by a BSE failure leaves msNSESecID with the new ID
                    // and msBSESecID with the previous one.
                    lblErrorMsg.Text = "Invalid Security ID on BSE";
                    return;
                }                
                #endregion

                // The loaders add into these totals, so they must be zeroed before the responses
                // arrive.
                mdCumBuyQty = 0;
                mdCumSellQty = 0;

                // msSecurityID holds the typed symbol, and replies are matched on it. msNSESecID
                // and msBSESecID hold the exchange IDs used for broadcast tokens.
                msSecurityID = sInstId;
                // Stored before the requests are sent, so the reply filters compare against the
                // new symbol and market type.
                msMKTType = sMktType;
                lbRespReceivedNSE = false;
                // Cleared again here, so the pair must be completed by replies that arrive after
                // this point.
                lbRespReceivedBSE = false;

                // Both requests use the same symbol and market type. The responses may arrive in
                // either order.
                SendRequestMBP("NSE", "EQUITY", sMktType, sInstId);
                // The BSE request is sent right after the NSE one with the same arguments. Neither
                // waits for the other's reply.
                SendRequestMBP("BSE", "EQUITY", sMktType, sInstId);
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.TWS_Trace, "frmConsolMBP", "RefreshData", ex, string.Empty, clsConstantsEnums.EnumCriticality.CRITICAL, clsConstantsEnums.EnumRespOutputColor.BLACK, string.Empty, clsConstantsEnums.EnumRequestType.GENERAL_REQUEST);
            }
        }
        #endregion

        #region Double Click Events
        private void txtSymbol_DoubleClick(object sender, System.EventArgs e)
        {
            // Double-clicking the symbol box opens the shared security list, filtered by the text
            // already typed.
            ShowSecurityList();
        }

        private void btnRefresh_Click(object sender, System.EventArgs e)
        {
            // Both flags and stored replies are reset, so a reply left over from an earlier
            // refresh cannot complete the new pair.
            lbRespReceivedNSE = false;
           
            // Each stored reply is replaced with a new empty struct, so nothing from the last pair
            // is kept if only one new reply arrives.
            ConsolMBPRespDataNSE = new INT_MBP_RESP();
           
            lbRespReceivedBSE = false;
           
            ConsolMBPRespDataBSE = new INT_MBP_RESP();

            // RefreshData clears the grids and validates. The resets above take effect even when
            // validation then fails.
            RefreshData();
        }
        #endregion

        #region Interactive Events
        /// <summary>
        /// One delegate type serves both response handlers, so each can re-enter itself through
        /// Invoke on the UI thread.
        /// </summary>
        private delegate void MBPResponse(byte[] bytes);

        /// <summary>
        /// Public so it can be attached to the socket's older-layout event. NSE and BSE replies
        /// both come through here and are told apart by the header exchange ID.
        /// </summary>
        public void mobjSocket_TC_INT_EQU_MBP_RESP(byte[] pRelayDataReceived)
        {
            // Invoke is synchronous, so the socket thread waits until the UI thread has processed
            // this reply. Every control access below runs on the UI thread.
            if (this.InvokeRequired)
            {
                this.Invoke(new MBPResponse(mobjSocket_TC_INT_EQU_MBP_RESP), new object[] { pRelayDataReceived });
                return;
            }
            try
            {
                INT_MBP_RESP structMBPRespData = new INT_MBP_RESP();
                string tcmCode;
                // Holds the streamer helpers' result codes. Registration goes ahead only while the
                // value is 1.
                int ldreturnVal = 0;
                int liCntr = 0;
                byte[] MBPByte = null;

                // ConsolMBPRespDataNSE is used only for its type here. The bytes are laid onto an
                // INT_MBP_RESP and then put through twiddle before any field is read.
                structMBPRespData = (INT_MBP_RESP)clsBALCommon.ConvertByteTOStructure(pRelayDataReceived, ConsolMBPRespDataNSE.GetType());             
                structMBPRespData.twiddle();

                // Replies for another symbol or another book type are dropped. This form is
                // subscribed to every MBP response on the shared socket.
                if (clsBALCommon.gobjclsFunction.getString(structMBPRespData.SecIDToken.strSettler) != msSecurityID)
                {
                    return;
                }

                // BookType is converted to the market-type string, for example the "NL" chosen in
                // cboMktType, before the comparison with msMKTType.
                if (clsBALCommon.gobjclsFunction.ConvertBookStrToMktStr(structMBPRespData.BookType.ToString()) != msMKTType)
                {
                    // A reply for the right symbol but another book type, for example "AU" while
                    // "NL" is current, is ignored.
                    return;
                }

                // A non-zero ErrorId stops processing for that exchange, so its flag stays false
                // and the book is not drawn.
                if (structMBPRespData.IntRespHeader.ErrorId != 0)
                {
                    // The other exchange's stored reply and flag are left unchanged. The book
                    // stays undrawn until a clean reply for this exchange arrives.
                    lblErrorMsg.Text = "There is some error with Database";
                    return;
                }

                //Checking Response for Exchange
                if (clsBALCommon.gobjclsFunction.getString(structMBPRespData.IntRespHeader.ExcgId) == "NSE")
                {
                    // The exchange is read from the header with getString. Any ID other than "NSE"
                    // or "BSE" sets no flag.
                    ConsolMBPRespDataNSE = structMBPRespData;
                    lbRespReceivedNSE = true;
                }
                else if (clsBALCommon.gobjclsFunction.getString(structMBPRespData.IntRespHeader.ExcgId) == "BSE")
                {
                    ConsolMBPRespDataBSE = structMBPRespData;
                    lbRespReceivedBSE = true;
                }

                // The book is only drawn once both the NSE and the BSE reply for the current
                // symbol and market type have arrived. Either may come first.
                if (lbRespReceivedNSE == true && lbRespReceivedBSE == true)
                {
                    // The snapshot is drawn before the tokens are added, so packets that arrive
                    // afterwards find rows tagged "NSE" or "BSE" to overlay.
                    LoadExchData();

                    #region NSE Broadcast
                    // The token is added to the broadcast list in every mode. Only TCP and UDP
                    // modes go on to register with the streamer.
                    mobjBroadCastSocket.AddTokenIdToBcast("NSE", msNSESecID, "EQUITY");

                    if (clsVariables.RegistryBCastMode == clsConstantsEnums.EnumBCastMode.TCP || clsVariables.RegistryBCastMode == clsConstantsEnums.EnumBCastMode.UDP)
                    {
                        // The segment code for EQUITY is read once per exchange block and passed
                        // to every streamer call in that block.
                        tcmCode = clsBALCommon.gobjclsVariable.GetSegment["EQUITY"];

                        // mobjStreamerBCast is only created in UnSubscribeBcastEvents. RefreshData
                        // calls that before sending the requests, so it is set by the time a
                        // response arrives here.
                        ldreturnVal = mobjStreamerBCast.AddTokenToMBPColl("NSE", tcmCode, msNSESecID);

                        ///Limit Check...
                        if (ldreturnVal == 1)
                        {
                            // The subscription count is both streamer collections together. With
                            // SecuritiesAllowed = 100, a count of 111 or more is rejected with a
                            // message. 101 to 109 moves the token to the buffer collection, and
                            // registration then depends on AddtoBufferColl returning 1. 110 or
                            // less takes neither branch and registers directly.
                            liCntr = clsVariables.Streamer_Token_RegUnReg_Coll.Count + clsVariables.Streamer_MBP_RegUnReg_Coll.Count;
                            // The count covers both streamer collections and includes the token
                            // AddTokenToMBPColl has just added.
                            if (liCntr > (clsVariables.SecuritiesAllowed + 10))
                            {
                                ldreturnVal = mobjStreamerBCast.RemoveTokenFromMBPColl("NSE", tcmCode, msNSESecID);
                                clsBALCommon.gobjclsFunction.MessageBoxShow("Market Data subscription limit : " + clsVariables.SecuritiesAllowed.ToString() + " has exhausted. Please unsubscribe(delete from market watch) some scrips to add new scrips. ", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                // Returning here also skips the BSE registration below and the
                                // reset of both response flags at the end of this block.
                                return;
                            }
                            else if (liCntr > clsVariables.SecuritiesAllowed && liCntr < (clsVariables.SecuritiesAllowed + 10))
                            {
                                // In the buffer case the token leaves the MBP collection and goes
                                // into the buffer collection, and AddtoBufferColl's result decides
                                // whether a register request follows.
                                ldreturnVal = mobjStreamerBCast.RemoveTokenFromMBPColl("NSE", tcmCode, msNSESecID);
                                ldreturnVal = mobjStreamerBCast.AddtoBufferColl("NSE", tcmCode, msNSESecID);
                            }

                            // Here ldreturnVal holds either AddTokenToMBPColl's result or, in the
                            // buffer case, AddtoBufferColl's result. A count of exactly
                            // SecuritiesAllowed + 10 meets neither condition above and keeps the
                            // first result.
                            if (ldreturnVal == 1)
                            {
                                // Builds the register packet for this token and sends it to the
                                // streamer through the MDI.
                                MBPByte = mobjStreamerBCast.StreamerMBPRegUnRegRequest("NSE", tcmCode, msNSESecID, "R");
                                clsMain.gobjFrmMdi.SendDataToStreamer(MBPByte);
                            }
                        }
                    }
                    #endregion

                    #region BSE Broadcast
                    // BSE registration repeats the NSE steps with msBSESecID. The count is read
                    // again, so it includes the NSE token just added.
                    mobjBroadCastSocket.AddTokenIdToBcast("BSE", msBSESecID, "EQUITY");

                    if (clsVariables.RegistryBCastMode == clsConstantsEnums.EnumBCastMode.TCP || clsVariables.RegistryBCastMode == clsConstantsEnums.EnumBCastMode.UDP)
                    {
                        tcmCode = clsBALCommon.gobjclsVariable.GetSegment["EQUITY"];
                        ldreturnVal = mobjStreamerBCast.AddTokenToMBPColl("BSE", tcmCode, msBSESecID);

                        ///Limit Check...
                        if (ldreturnVal == 1)
                        {
                            liCntr = clsVariables.Streamer_Token_RegUnReg_Coll.Count + clsVariables.Streamer_MBP_RegUnReg_Coll.Count;
                            // The same thresholds apply as for NSE. A rejection here leaves the
                            // NSE token registered.
                            if (liCntr > (clsVariables.SecuritiesAllowed + 10))
                            {
                                ldreturnVal = mobjStreamerBCast.RemoveTokenFromMBPColl("BSE", tcmCode, msBSESecID);
                                clsBALCommon.gobjclsFunction.MessageBoxShow("Market Data subscription limit : " + clsVariables.SecuritiesAllowed.ToString() + " has exhausted. Please unsubscribe(delete from market watch) some scrips to add new scrips. ", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                return;
                            }
                            else if (liCntr > clsVariables.SecuritiesAllowed && liCntr < (clsVariables.SecuritiesAllowed + 10))
                            {
                                ldreturnVal = mobjStreamerBCast.RemoveTokenFromMBPColl("BSE", tcmCode, msBSESecID);
                                ldreturnVal = mobjStreamerBCast.AddtoBufferColl("BSE", tcmCode, msBSESecID);
                            }

                            if (ldreturnVal == 1)
                            {
                                MBPByte = mobjStreamerBCast.StreamerMBPRegUnRegRequest("BSE", tcmCode, msBSESecID, "R");
                                clsMain.gobjFrmMdi.SendDataToStreamer(MBPByte);
                            }
                        }
                    }
                    #endregion

                    //Reseting
                    lbRespReceivedNSE = false;
                    // Clearing both flags means a later reply for the same symbol draws the book
                    // again only after its partner from the other exchange has also arrived.
                    lbRespReceivedBSE = false;
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.TWS_Trace, "frmConsolMBP", "mobjSocket_TC_INT_EQU_MBP_RESP", ex, string.Empty, clsConstantsEnums.EnumCriticality.CRITICAL, clsConstantsEnums.EnumRespOutputColor.BLACK, string.Empty, clsConstantsEnums.EnumRequestType.GENERAL_REQUEST);
            }
        }

        /// <summary>
        /// Handles the newer reply layout with the same filters and the same two flags, so a pair
        /// can be completed by one reply of each layout.
        /// </summary>
        public void mobjSocket_TC_INT_EQU_MBP_RESP_NEW(byte[] pRelayDataReceived)
        {
            // Invoke blocks the socket thread until this reply has been handled on the UI thread.
            if (this.InvokeRequired)
            {
                this.Invoke(new MBPResponse(mobjSocket_TC_INT_EQU_MBP_RESP_NEW), new object[] { pRelayDataReceived });
                return;
            }
            try
            {
                INT_MBP_RESP_NEW structMBPRespData = new INT_MBP_RESP_NEW();
                string tcmCode;
                int ldreturnVal = 0;
                int liCntr = 0;
                byte[] MBPByte = null;

                // Only the type of ConsolMBPRespDataNSENew is used to pick the layout. Its current
                // value is not read.
                structMBPRespData = (INT_MBP_RESP_NEW)clsBALCommon.ConvertByteTOStructure(pRelayDataReceived, ConsolMBPRespDataNSENew.GetType());             
                structMBPRespData.twiddle();

                // The same symbol filter as the older handler applies: msSecurityID must equal the
                // reply's SecIDToken text.
                if (clsBALCommon.gobjclsFunction.getString(structMBPRespData.SecIDToken.strSettler) != msSecurityID)
                {
                    return;
                }

                if (clsBALCommon.gobjclsFunction.ConvertBookStrToMktStr(structMBPRespData.BookType.ToString()) != msMKTType)
                {
                    return;
                }

                if (structMBPRespData.IntRespHeader.ErrorId != 0)
                {
                    lblErrorMsg.Text = "There is some error with Database";
                    return;
                }

                //Checking Response for Exchange
                if (clsBALCommon.gobjclsFunction.getString(structMBPRespData.IntRespHeader.ExcgId) == "NSE")
                {
                    // Replies in this layout are stored in the New fields, which LoadExchData does
                    // not read.
                    ConsolMBPRespDataNSENew = structMBPRespData;
                    lbRespReceivedNSE = true;
                }
                else if (clsBALCommon.gobjclsFunction.getString(structMBPRespData.IntRespHeader.ExcgId) == "BSE")
                {
                    ConsolMBPRespDataBSENew = structMBPRespData;
                    lbRespReceivedBSE = true;
                }

                if (lbRespReceivedNSE == true && lbRespReceivedBSE == true)
                {
                    // Drawing and registration follow the same steps and order as in the older
                    // handler.
                    LoadExchData();

                    #region NSE Broadcast
                    mobjBroadCastSocket.AddTokenIdToBcast("NSE", msNSESecID, "EQUITY");

                    if (clsVariables.RegistryBCastMode == clsConstantsEnums.EnumBCastMode.TCP || clsVariables.RegistryBCastMode == clsConstantsEnums.EnumBCastMode.UDP)
                    {
                        tcmCode = clsBALCommon.gobjclsVariable.GetSegment["EQUITY"];

                        ldreturnVal = mobjStreamerBCast.AddTokenToMBPColl("NSE", tcmCode, msNSESecID);

                        ///Limit Check...
                        if (ldreturnVal == 1)
                        {
                            liCntr = clsVariables.Streamer_Token_RegUnReg_Coll.Count + clsVariables.Streamer_MBP_RegUnReg_Coll.Count;
                            // The same subscription limits apply as in the older handler.
                            if (liCntr > (clsVariables.SecuritiesAllowed + 10))
                            {
                                ldreturnVal = mobjStreamerBCast.RemoveTokenFromMBPColl("NSE", tcmCode, msNSESecID);
                                clsBALCommon.gobjclsFunction.MessageBoxShow("Market Data subscription limit : " + clsVariables.SecuritiesAllowed.ToString() + " has exhausted. Please unsubscribe(delete from market watch) some scrips to add new scrips. ", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                return;
                            }
                            else if (liCntr > clsVariables.SecuritiesAllowed && liCntr < (clsVariables.SecuritiesAllowed + 10))
                            {
                                ldreturnVal = mobjStreamerBCast.RemoveTokenFromMBPColl("NSE", tcmCode, msNSESecID);
                                ldreturnVal = mobjStreamerBCast.AddtoBufferColl("NSE", tcmCode, msNSESecID);
                            }

                            if (ldreturnVal == 1)
                            {
                                MBPByte = mobjStreamerBCast.StreamerMBPRegUnRegRequest("NSE", tcmCode, msNSESecID, "R");
                                clsMain.gobjFrmMdi.SendDataToStreamer(MBPByte);
                            }
                        }
                    }
                    #endregion

                    #region BSE Broadcast
                    mobjBroadCastSocket.AddTokenIdToBcast("BSE", msBSESecID, "EQUITY");

                    if (clsVariables.RegistryBCastMode == clsConstantsEnums.EnumBCastMode.TCP || clsVariables.RegistryBCastMode == clsConstantsEnums.EnumBCastMode.UDP)
                    {
                        tcmCode = clsBALCommon.gobjclsVariable.GetSegment["EQUITY"];
                        ldreturnVal = mobjStreamerBCast.AddTokenToMBPColl("BSE", tcmCode, msBSESecID);

                        ///Limit Check...
                        if (ldreturnVal == 1)
                        {
                            liCntr = clsVariables.Streamer_Token_RegUnReg_Coll.Count + clsVariables.Streamer_MBP_RegUnReg_Coll.Count;
                            if (liCntr > (clsVariables.SecuritiesAllowed + 10))
                            {
                                ldreturnVal = mobjStreamerBCast.RemoveTokenFromMBPColl("BSE", tcmCode, msBSESecID);
                                clsBALCommon.gobjclsFunction.MessageBoxShow("Market Data subscription limit : " + clsVariables.SecuritiesAllowed.ToString() + " has exhausted. Please unsubscribe(delete from market watch) some scrips to add new scrips. ", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                return;
                            }
                            else if (liCntr > clsVariables.SecuritiesAllowed && liCntr < (clsVariables.SecuritiesAllowed + 10))
                            {
                                ldreturnVal = mobjStreamerBCast.RemoveTokenFromMBPColl("BSE", tcmCode, msBSESecID);
                                ldreturnVal = mobjStreamerBCast.AddtoBufferColl("BSE", tcmCode, msBSESecID);
                            }

                            if (ldreturnVal == 1)
                            {
                                MBPByte = mobjStreamerBCast.StreamerMBPRegUnRegRequest("BSE", tcmCode, msBSESecID, "R");
                                clsMain.gobjFrmMdi.SendDataToStreamer(MBPByte);
                            }
                        }
                    }
                    #endregion

                    //Reseting
                    lbRespReceivedNSE = false;
                    lbRespReceivedBSE = false;
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.TWS_Trace, "frmConsolMBP", "mobjSocket_TC_INT_EQU_MBP_RESP_New", ex, string.Empty, clsConstantsEnums.EnumCriticality.CRITICAL, clsConstantsEnums.EnumRespOutputColor.BLACK, string.Empty, clsConstantsEnums.EnumRequestType.GENERAL_REQUEST);
            }
        }
        #endregion

        #region Broadcast Events
        /// <summary>
        /// Used to post this handler back onto the UI thread with the same packet.
        /// </summary>
        private delegate void ORSResp(BroadcastStructures.INT_MBP_BCAST MBP);

        /// <summary>
        /// Runs on the broadcast thread. It first checks that the MDI still holds a live instance
        /// of this form, then queues the update to the UI thread with BeginInvoke so the broadcast
        /// thread is not blocked.
        /// </summary>
        private void mobjBroadCastSocket_OnMBPBcastArrival(BroadcastStructures.INT_MBP_BCAST MBP)
        {
            try
            {
                // The check reads the MDI's current instance, not this object. Once FormClosing
                // has cleared that reference, late packets are ignored.
                if ((clsMain.gobjFrmMdi.gobjfrmConsolMBP != null) && (!clsMain.gobjFrmMdi.gobjfrmConsolMBP.IsDisposed))
                {
                    if (this.InvokeRequired)
                    {
                        // BeginInvoke queues the call and returns at once. The queued call runs
                        // this method again on the UI thread, repeats the MDI check and then
                        // updates.
                        this.BeginInvoke(new ORSResp(mobjBroadCastSocket_OnMBPBcastArrival), new object[] { MBP });
                        return;
                    }
                    UpdateFromNSEBroadcast(MBP);
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.TWS_Trace, "frmConMBP", "mobjBroadCastSocket_OnMBPBcastArrival", ex, string.Empty, clsConstantsEnums.EnumCriticality.CRITICAL, clsConstantsEnums.EnumRespOutputColor.BLACK, string.Empty, clsConstantsEnums.EnumRequestType.GENERAL_REQUEST);
            }
        }

        /// <summary>
        /// Used only if UpdateFromNSEBroadcast is called from a thread other than the UI thread.
        /// </summary>
        private delegate void BcastResponseNSE(BroadcastStructures.INT_MBP_BCAST lobjMBP);
        
        /// <summary>
        /// Overlays NSE levels onto the combined grid. Only rows tagged "NSE" or empty are
        /// rewritten, up to five per side, so BSE rows stay where they are. Totals are then
        /// recomputed from all ten rows.
        /// </summary>
        private void UpdateFromNSEBroadcast(BroadcastStructures.INT_MBP_BCAST lobjMBP)
        {
            try
            {
                // Callers already marshal to the UI thread, so this Invoke path is only taken when
                // called directly from another thread.
                if (this.InvokeRequired)
                {
                    this.Invoke(new BcastResponseNSE(UpdateFromNSEBroadcast), new object[] { lobjMBP });
                    return;
                }
                // These totals are local to each matching record and overwrite the total labels.
                // mdCumBuyQty and mdCumSellQty stay as LoadExchData left them.
                double ldCumBuyQty,ldCumSellQty;
                // Only NSEsellIndex gets an initialiser here. Both indexes are set at the top of
                // each record loop before they are used.
                short NSEbuyIndex,NSEsellIndex = 0;

                // One broadcast packet can carry several securities. Only the record whose
                // Token_Id equals msNSESecID is applied.
                for (int Counter = 0; Counter < lobjMBP.NoOfRecords; Counter++)
                {
                    ldCumBuyQty = 0;
                    ldCumSellQty = 0;
                    // Level indexes restart for each matching record, so levels 0 to 4 of that
                    // record fill the first five eligible rows in order.
                    NSEbuyIndex = 0;
                    NSEsellIndex = 0;
                   
                    // Token_Id is compared as text with msNSESecID. Records for other tokens in
                    // the same packet are skipped.
                    if (lobjMBP.MboMbpData[Counter].Token_Id.ToString() == msNSESecID)
                    {
                        // mbpThread is static, so this lock is shared by every instance of the
                        // form and by both exchange handlers.
                        System.Threading.Monitor.Enter(mbpThread);
                        // One pass covers all ten rows of both sheets, and each sheet keeps its
                        // own level index, so bids and offers can land in different rows.
                        for (int i = 0;i <10;i++)
                        {                           
                                // Column 0 is COL_BUY_EXCHANGE. A row belongs to NSE if it is
                                // tagged NSE or has no exchange yet.
                                if (fpsBuy_Sheet.Cells[i, 0].Text.Trim() == "NSE" || fpsBuy_Sheet.Cells[i, COL_BUY_EXCHANGE].Text.Trim() == string.Empty)
                                {
                                    // Once five eligible rows have used up NSE levels 0 to 4, any
                                    // further NSE or untagged rows in this pass are left
                                    // unchanged.
                                    if (NSEbuyIndex < 5)
                                    {
                                       
                                        // A level with zero quantity or zero price clears its row
                                        // but still uses up a level index. An empty NSE level
                                        // leaves a blank row, not a gap filled by the next level.
                                        if (lobjMBP.MboMbpData[Counter].MBPRecords[NSEbuyIndex].BuyQty != 0 && lobjMBP.MboMbpData[Counter].MBPRecords[NSEbuyIndex].BuyPrice != 0)
                                        {
                                            // The tag written is the packet header's ExchID,
                                            // trimmed. The next broadcast finds this row again
                                            // only if that text equals "NSE".
                                            fpsBuy_Sheet.Cells[i, COL_BUY_EXCHANGE].Text = lobjMBP.bHeader.ExchID.Trim();
                                            fpsBuy_Sheet.Cells[i, COL_BUY_QUANTITY].Text = clsBALCommon.gobjclsFunction.Moneyformat(lobjMBP.MboMbpData[Counter].MBPRecords[NSEbuyIndex].BuyQty.ToString(), 0);
                                            fpsBuy_Sheet.Cells[i, COL_BUY_PRICE].Text = clsBALCommon.gobjclsFunction.Moneyformat(lobjMBP.MboMbpData[Counter].MBPRecords[NSEbuyIndex].BuyPrice.ToString(), 2);
                                            // The colour is set again on each write, because
                                            // sorting and clearing can leave a row with an older
                                            // colour.
                                            fpsBuy_Sheet.Rows[i].ForeColor = Color.Blue;
                                            NSEbuyIndex++;
                                        }
                                        else
                                        {
                                            // Clearing the tag leaves the row untagged, so on the
                                            // next broadcast either exchange may claim it.
                                            fpsBuy_Sheet.Cells[i, COL_BUY_EXCHANGE].Text = string.Empty;
                                            fpsBuy_Sheet.Cells[i, COL_BUY_QUANTITY].Text = string.Empty;
                                            fpsBuy_Sheet.Cells[i, COL_BUY_PRICE].Text = string.Empty;
                                            NSEbuyIndex++;
                                        }
                                    }
                                }
                                // The total is summed over every row, including BSE rows this pass
                                // did not touch, so it stays the combined buy quantity.
                                ldCumBuyQty += clsBALCommon.gobjclsFunction.ConvertToDouble(fpsBuy_Sheet.Cells[i, COL_BUY_QUANTITY].Text);

                                if (fpsSell_Sheet.Cells[i, COL_SELL_EXCHANGE].Text.Trim() == "NSE" || fpsSell_Sheet.Cells[i, COL_SELL_EXCHANGE].Text.Trim() == string.Empty)
                                {
                                    if (NSEsellIndex < 5)
                                    {
                                        // An offer level needs both a non-zero quantity and a
                                        // non-zero price. Otherwise the row is blanked, and the
                                        // level index still moves on.
                                        if (lobjMBP.MboMbpData[Counter].MBPRecords[NSEsellIndex].SellQty != 0 && lobjMBP.MboMbpData[Counter].MBPRecords[NSEsellIndex].SellPrice != 0)
                                        {
                                            fpsSell_Sheet.Cells[i, COL_SELL_EXCHANGE].Text = lobjMBP.bHeader.ExchID.Trim();
                                            fpsSell_Sheet.Cells[i, COL_SELL_QUANTITY].Text = clsBALCommon.gobjclsFunction.Moneyformat(lobjMBP.MboMbpData[Counter].MBPRecords[NSEsellIndex].SellQty.ToString(), 0);
                                            fpsSell_Sheet.Cells[i, COL_SELL_PRICE].Text = clsBALCommon.gobjclsFunction.Moneyformat(lobjMBP.MboMbpData[Counter].MBPRecords[NSEsellIndex].SellPrice.ToString(), 2);
                                            fpsSell_Sheet.Rows[i].ForeColor = Color.Red;
                                            NSEsellIndex++;
                                        }
                                        else
                                        {
                                            fpsSell_Sheet.Cells[i, COL_SELL_EXCHANGE].Text =  string.Empty;
                                            fpsSell_Sheet.Cells[i, COL_SELL_QUANTITY].Text = string.Empty;
                                            fpsSell_Sheet.Cells[i, COL_SELL_PRICE].Text =  string.Empty;
                                            NSEsellIndex++;
                                        }
                                    }
                                }
                                // The sell total also runs over all ten rows, so BSE offers still
                                // count after an NSE update.
                                ldCumSellQty += clsBALCommon.gobjclsFunction.ConvertToDouble(fpsSell_Sheet.Cells[i, COL_SELL_QUANTITY].Text);
                         }
                         // Sorting puts the highest bid at row 0 of the buy sheet and the lowest
                         // offer at row 0 of the sell sheet. The cached top-of-book values below
                         // are read after the sort.
                         fpsBuy_Sheet.AutoSortColumn(COL_BUY_PRICE, false, false);
                         fpsSell_Sheet.AutoSortColumn(COL_SELL_PRICE, true, false);

                        // These totals cover all ten rows after this exchange's levels have been
                        // laid over them.
                        lblCumBuyQty.Text = ldCumBuyQty.ToString();
                        lblCumSellQty.Text = ldCumSellQty.ToString();
                        lblLtpNSE.Text = _lblLtpNSE + " " + clsBALCommon.gobjclsFunction.Moneyformat(lobjMBP.MboMbpData[Counter].LastTradedPrice.ToString(), 2);
                        // For example, LastTradedPrice 105 and NetPriceChange 100 give (105 - 100)
                        // * 100 / 100 = 5.00.
                        lblPchangeNSE.Text = clsBALCommon.gobjclsFunction.Moneyformat(Convert.ToString((lobjMBP.MboMbpData[Counter].LastTradedPrice - lobjMBP.MboMbpData[Counter].NetPriceChange) * 100 / lobjMBP.MboMbpData[Counter].NetPriceChange), 2) + " " + _lblPchangeNSE;
                        // Open, close and circuit labels are not written by the NSE broadcast, so
                        // they keep the snapshot values from LoadExchData.
                        lblLtqNSEVal.Text = _Separator + lobjMBP.MboMbpData[Counter].LastTradedQty.ToString();
                        lblHighNSEVal.Text = _Separator + clsBALCommon.gobjclsFunction.Moneyformat(lobjMBP.MboMbpData[Counter].HighPrice.ToString(), 2);
                        lblLowNSEVal.Text = _Separator + clsBALCommon.gobjclsFunction.Moneyformat(lobjMBP.MboMbpData[Counter].LowPrice.ToString(), 2);
                        lblATPNSEVal.Text = _Separator + clsBALCommon.gobjclsFunction.Moneyformat(lobjMBP.MboMbpData[Counter].AverageTradePrice.ToString(), 2);
                        lblVolumeNSEVal.Text = _Separator + lobjMBP.MboMbpData[Counter].VolTradedToday.ToString();
                        // The arrow and colours follow the sign of LastTradedPrice minus
                        // NetPriceChange, the same base as the percentage above.
                        if ((lobjMBP.MboMbpData[Counter].LastTradedPrice - lobjMBP.MboMbpData[Counter].NetPriceChange) > 0)
                        {
                            pbIndicatorNSE.Image = UpImage;
                            lblPchangeNSE.ForeColor = Color.Green;
                            lblLtpNSE.ForeColor = Color.Green;
                        }

                        else if ((lobjMBP.MboMbpData[Counter].LastTradedPrice - lobjMBP.MboMbpData[Counter].NetPriceChange) < 0)
                        {
                            pbIndicatorNSE.Image = DownImage;
                            lblPchangeNSE.ForeColor = Color.Red;
                            lblLtpNSE.ForeColor = Color.Red;
                        }

                        else
                        {
                            pbIndicatorNSE.Image = null;
                            lblPchangeNSE.ForeColor = Color.Black;
                            lblLtpNSE.ForeColor = Color.Black;
                        }

                        // mdBuy* comes from the sell sheet and mdSell* from the buy sheet. A buy
                        // ticket takes the best offer, and a sell ticket takes the best bid.
                        mdBuyQty = clsBALCommon.gobjclsFunction.ConvertToDouble(fpsSell_Sheet.Cells[0, COL_SELL_QUANTITY].Text.Trim());
                        // The cache is refreshed from row 0 after the sort, so a double-click
                        // guard sees the current best offer.
                        mdBuyPrice = clsBALCommon.gobjclsFunction.ConvertToDouble(fpsSell_Sheet.Cells[0, COL_SELL_PRICE].Text.Trim());
                        msBuyExchange = fpsSell_Sheet.Cells[0, COL_SELL_EXCHANGE].Text.Trim();

                        mdSellQty = clsBALCommon.gobjclsFunction.ConvertToDouble(fpsBuy_Sheet.Cells[0, COL_BUY_QUANTITY].Text.Trim());
                        mdSellPrice = clsBALCommon.gobjclsFunction.ConvertToDouble(fpsBuy_Sheet.Cells[0, COL_BUY_PRICE].Text.Trim());
                        msSellExchange = fpsBuy_Sheet.Cells[0, COL_BUY_EXCHANGE].Text.Trim();
                        // Exit pairs with the Enter above for each matching record. Monitor is
                        // re-entrant, so a nested call on the same thread does not block.
                        System.Threading.Monitor.Exit(mbpThread);
                    }
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.TWS_Trace, "frmConsolMBP", "UpdateFromNSEBroadcast", ex, string.Empty, clsConstantsEnums.EnumCriticality.CRITICAL, clsConstantsEnums.EnumRespOutputColor.BLACK, string.Empty, clsConstantsEnums.EnumRequestType.GENERAL_REQUEST);
            }
        }

        /// <summary>
        /// Used to post the market-picture handler back onto the UI thread with the same packet.
        /// </summary>
        private delegate void ORSResp1(BroadcastStructures.INT_MKT_PIC_DETAIL_BCAST_BSE MKT_PIC);
        
        /// <summary>
        /// The BSE counterpart of mobjBroadCastSocket_OnMBPBcastArrival. It makes the same
        /// MDI-instance check and the same BeginInvoke hop before UpdateFromBSEBroadcast.
        /// </summary>
        private void mobjBroadCastSocket_OnMKTPICBcastArrival(BroadcastStructures.INT_MKT_PIC_DETAIL_BCAST_BSE MKT_PIC)
        {
            try
            {
                if ((clsMain.gobjFrmMdi.gobjfrmConsolMBP != null) && (!clsMain.gobjFrmMdi.gobjfrmConsolMBP.IsDisposed))
                {
                    if (this.InvokeRequired)
                    {
                        this.BeginInvoke(new ORSResp1(mobjBroadCastSocket_OnMKTPICBcastArrival), new object[] { MKT_PIC });
                        return;
                    }
                    // By this point the code is on the UI thread, so UpdateFromBSEBroadcast does
                    // not take its own Invoke path.
                    UpdateFromBSEBroadcast(MKT_PIC);
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.TWS_Trace, "frmConMBP", "mobjBroadCastSocket_OnMBPBcastArrival", ex, string.Empty, clsConstantsEnums.EnumCriticality.CRITICAL, clsConstantsEnums.EnumRespOutputColor.BLACK, string.Empty, clsConstantsEnums.EnumRequestType.GENERAL_REQUEST);
            }
        }
        /// <summary>
        /// Used only if UpdateFromBSEBroadcast is called from a thread other than the UI thread.
        /// </summary>
        private delegate void BcastResponseBSE(BroadcastStructures.INT_MKT_PIC_DETAIL_BCAST_BSE lobjMBP);
        
        /// <summary>
        /// The BSE counterpart of UpdateFromNSEBroadcast. It works on the market-picture broadcast,
        /// matches msBSESecID and leaves NSE rows in place.
        /// </summary>
        private void UpdateFromBSEBroadcast(BroadcastStructures.INT_MKT_PIC_DETAIL_BCAST_BSE lobjMBP)
        {
            try
            {
                if (this.InvokeRequired)
                {
                    this.Invoke(new BcastResponseBSE(UpdateFromBSEBroadcast), new object[] { lobjMBP });
                    return;
                }
                double ldCumBuyQty, ldCumSellQty;
                short BSEbuyIndex, BSEsellIndex = 0;

                // Each record in the packet whose Token_Id matches msBSESecID is applied. Records
                // for other tokens leave the grids unchanged.
                for (int Counter = 0; Counter < lobjMBP.NoOfRecords; Counter++)
                {
                    ldCumBuyQty = 0;
                    ldCumSellQty = 0;
                    BSEbuyIndex = 0;
                    BSEsellIndex = 0;

                    if (lobjMBP.MboMbpData[Counter].Token_Id.ToString() == msBSESecID)
                    {
                        // Takes the same static lock as the NSE overlay, so the two overlays take
                        // turns across every instance of the form.
                        System.Threading.Monitor.Enter(mbpThread);
                        for (int i = 0; i < 10; i++)
                        {
                            // Column 0 is the buy exchange column. Rows tagged "BSE" or left
                            // untagged belong to this pass, so NSE-tagged rows keep their levels.
                            if (fpsBuy_Sheet.Cells[i, 0].Text.Trim() == "BSE" || fpsBuy_Sheet.Cells[i, COL_BUY_EXCHANGE].Text.Trim() == string.Empty)
                            {
                                if (BSEbuyIndex < 5)
                                {
                                    // A level needs both a non-zero quantity and a non-zero price.
                                    // Otherwise the row is blanked and untagged, and the level
                                    // index still moves on.
                                    if (lobjMBP.MboMbpData[Counter].MBPRecords[BSEbuyIndex].BuyQty != 0 && lobjMBP.MboMbpData[Counter].MBPRecords[BSEbuyIndex].BuyPrice != 0)
                                    {
                                        // The tag comes from the market-picture header's ExchID.
                                        // The next BSE pass finds the row again only if that text
                                        // is "BSE".
                                        fpsBuy_Sheet.Cells[i, COL_BUY_EXCHANGE].Text = lobjMBP.bHeader.ExchID.Trim();
                                        fpsBuy_Sheet.Cells[i, COL_BUY_QUANTITY].Text = clsBALCommon.gobjclsFunction.Moneyformat(lobjMBP.MboMbpData[Counter].MBPRecords[BSEbuyIndex].BuyQty.ToString(), 0);
                                        fpsBuy_Sheet.Cells[i, COL_BUY_PRICE].Text = clsBALCommon.gobjclsFunction.Moneyformat(lobjMBP.MboMbpData[Counter].MBPRecords[BSEbuyIndex].BuyPrice.ToString(), 2);
                                        fpsBuy_Sheet.Rows[i].ForeColor = Color.Blue;
                                        BSEbuyIndex++;
                                    }
                                    else
                                    {
                                        fpsBuy_Sheet.Cells[i, COL_BUY_EXCHANGE].Text = string.Empty;
                                        fpsBuy_Sheet.Cells[i, COL_BUY_QUANTITY].Text = string.Empty;
                                        fpsBuy_Sheet.Cells[i, COL_BUY_PRICE].Text = string.Empty;
                                        BSEbuyIndex++;
                                    }
                                }
                            }
                            // The bid total counts every row, including the NSE rows this pass did
                            // not touch.
                            ldCumBuyQty += clsBALCommon.gobjclsFunction.ConvertToDouble(fpsBuy_Sheet.Cells[i, COL_BUY_QUANTITY].Text);

                            // Offer rows are claimed with the same tag rule as bid rows, each with
                            // its own BSE level index.
                            if (fpsSell_Sheet.Cells[i, COL_SELL_EXCHANGE].Text.Trim() == "BSE" || fpsSell_Sheet.Cells[i, COL_SELL_EXCHANGE].Text.Trim() == string.Empty)
                            {
                                if (BSEsellIndex < 5)
                                {
                                    if (lobjMBP.MboMbpData[Counter].MBPRecords[BSEsellIndex].SellQty != 0 && lobjMBP.MboMbpData[Counter].MBPRecords[BSEsellIndex].SellPrice != 0)
                                    {
                                        fpsSell_Sheet.Cells[i, COL_SELL_EXCHANGE].Text = lobjMBP.bHeader.ExchID.Trim();
                                        fpsSell_Sheet.Cells[i, COL_SELL_QUANTITY].Text = clsBALCommon.gobjclsFunction.Moneyformat(lobjMBP.MboMbpData[Counter].MBPRecords[BSEsellIndex].SellQty.ToString(), 0);
                                        fpsSell_Sheet.Cells[i, COL_SELL_PRICE].Text = clsBALCommon.gobjclsFunction.Moneyformat(lobjMBP.MboMbpData[Counter].MBPRecords[BSEsellIndex].SellPrice.ToString(), 2);
                                        fpsSell_Sheet.Rows[i].ForeColor = Color.Red;
                                        BSEsellIndex++;
                                    }
                                    else
                                    {
                                        fpsSell_Sheet.Cells[i, COL_SELL_EXCHANGE].Text = string.Empty;
                                        fpsSell_Sheet.Cells[i, COL_SELL_QUANTITY].Text = string.Empty;
                                        fpsSell_Sheet.Cells[i, COL_SELL_PRICE].Text = string.Empty;
                                        BSEsellIndex++;
                                    }
                                }
                            }
                            ldCumSellQty += clsBALCommon.gobjclsFunction.ConvertToDouble(fpsSell_Sheet.Cells[i, COL_SELL_QUANTITY].Text);
                        }
                        // The same sort directions as the NSE overlay are used, so row 0 holds the
                        // best bid and the best offer across both exchanges.
                        fpsBuy_Sheet.AutoSortColumn(COL_BUY_PRICE, false, false);
                        fpsSell_Sheet.AutoSortColumn(COL_SELL_PRICE, true, false);

                        // Overwrites the totals that the last NSE overlay or snapshot load wrote.
                        lblCumBuyQty.Text = ldCumBuyQty.ToString();
                        lblCumSellQty.Text = ldCumSellQty.ToString();
                        lblLtpBSE.Text = _lblLtpBSE + " " + clsBALCommon.gobjclsFunction.Moneyformat(lobjMBP.MboMbpData[Counter].LastTradedPrice.ToString(), 2);
                        // Percent change against the close. For example, LTP 105 and close 100
                        // give (105 - 100) * 100 / 100 = 5.00.
                        lblPchangeBSE.Text = clsBALCommon.gobjclsFunction.Moneyformat(Convert.ToString((lobjMBP.MboMbpData[Counter].LastTradedPrice - lobjMBP.MboMbpData[Counter].ClosePrice) * 100 / lobjMBP.MboMbpData[Counter].ClosePrice), 2) + " " + _lblPchangeBSE;
                        // Open, close and circuit labels are not written by this broadcast, so
                        // they keep the snapshot values.
                        lblLtqBSEVal.Text = _Separator + lobjMBP.MboMbpData[Counter].LastTradedQty.ToString();
                        lblHighBSEVal.Text = _Separator + clsBALCommon.gobjclsFunction.Moneyformat(lobjMBP.MboMbpData[Counter].HighPrice.ToString(), 2);
                        lblLowBSEVal.Text = _Separator + clsBALCommon.gobjclsFunction.Moneyformat(lobjMBP.MboMbpData[Counter].LowPrice.ToString(), 2);
                        // The BSE average price is taken from WeightedAverage in this broadcast.
                        lblATPBSEVal.Text = _Separator + clsBALCommon.gobjclsFunction.Moneyformat(lobjMBP.MboMbpData[Counter].WeightedAverage.ToString(), 2);
                        lblVolumeBSEVal.Text = _Separator + lobjMBP.MboMbpData[Counter].VolTradedToday.ToString();
                        // Colours and the arrow follow the sign of LTP minus close. Above the
                        // close is green with the up image, below is red with the down image, and
                        // equal is black with no image.
                        if ((lobjMBP.MboMbpData[Counter].LastTradedPrice - lobjMBP.MboMbpData[Counter].ClosePrice) > 0)
                        {
                            pbIndicatorBSE.Image = UpImage;
                            lblPchangeBSE.ForeColor = Color.Green;
                            lblLtpBSE.ForeColor = Color.Green;
                        }

                        else if ((lobjMBP.MboMbpData[Counter].LastTradedPrice - lobjMBP.MboMbpData[Counter].ClosePrice) < 0)
                        {
                            pbIndicatorBSE.Image = DownImage;
                            lblPchangeBSE.ForeColor = Color.Red;
                            lblLtpBSE.ForeColor = Color.Red;
                        }

                        else
                        {
                            pbIndicatorBSE.Image = null;
                            lblPchangeBSE.ForeColor = Color.Black;
                            lblLtpBSE.ForeColor = Color.Black;
                        }

                        // The cache is refreshed from row 0 after the sort, the same way as in the
                        // NSE overlay.
                        mdBuyQty = clsBALCommon.gobjclsFunction.ConvertToDouble(fpsSell_Sheet.Cells[0, COL_SELL_QUANTITY].Text.Trim());
                        mdBuyPrice = clsBALCommon.gobjclsFunction.ConvertToDouble(fpsSell_Sheet.Cells[0, COL_SELL_PRICE].Text.Trim());
                        msBuyExchange = fpsSell_Sheet.Cells[0, COL_SELL_EXCHANGE].Text.Trim();

                        mdSellQty = clsBALCommon.gobjclsFunction.ConvertToDouble(fpsBuy_Sheet.Cells[0, COL_BUY_QUANTITY].Text.Trim());
                        mdSellPrice = clsBALCommon.gobjclsFunction.ConvertToDouble(fpsBuy_Sheet.Cells[0, COL_BUY_PRICE].Text.Trim());
                        msSellExchange = fpsBuy_Sheet.Cells[0, COL_BUY_EXCHANGE].Text.Trim();
                        // Releases the static lock taken for this matching record.
                        System.Threading.Monitor.Exit(mbpThread);
                    }
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.TWS_Trace, "frmConsolMBP", "UpdateFromBSEBroadcast", ex, string.Empty, clsConstantsEnums.EnumCriticality.CRITICAL, clsConstantsEnums.EnumRespOutputColor.BLACK, string.Empty, clsConstantsEnums.EnumRequestType.GENERAL_REQUEST);
            }
        }
        #endregion         

        #region Double Click on Spreadsheet
        /// <summary>
        /// Double-clicking a bid opens a sell ticket (F2) against the best bid cached at the last
        /// update. Nothing happens if that bid has no quantity, price or exchange.
        /// </summary>
        private void fpsBuy_DoubleClick(object sender, FarPoint.Win.Spread.CellClickEventArgs e)
        {
            try
            {
                // The guard reads the values cached at the last load or broadcast, or the
                // active-row values from the last snapshot build.
                if (mdSellQty == 0 || mdSellPrice == 0 || msSellExchange == string.Empty)
                {
                    return;
                }

                // The subscriber runs asynchronously and receives the grid as the sender.
                if (MBP_CONSOL_TO_ORDERS != null)
                {
                    // BeginInvoke on the event delegate runs the subscriber asynchronously, not on
                    // the UI thread, with no callback or state.
                    MBP_CONSOL_TO_ORDERS.BeginInvoke(sender, new KeyEventArgs(Keys.F2), clsConstantsEnums.EnumMBP.CONSOLIDATED, clsConstantsEnums.EnumOrderSide.SELL, null, null);
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.TWS_Trace, "frmConsolMBP", "fpsBuy_DoubleClick", ex, string.Empty, clsConstantsEnums.EnumCriticality.CRITICAL, clsConstantsEnums.EnumRespOutputColor.BLACK, string.Empty, clsConstantsEnums.EnumRequestType.GENERAL_REQUEST);
            }
        }

        /// <summary>
        /// The offer-grid counterpart of fpsBuy_DoubleClick. It opens a buy ticket using the
        /// best-offer cache.
        /// </summary>
        private void fpsSell_DoubleClick(object sender, FarPoint.Win.Spread.CellClickEventArgs e)
        {
            try
            {
                // The guard checks the row 0 values, while GetConsolidatedMBPSnapshot later reads
                // the active row.
                if (mdBuyQty == 0 || mdBuyPrice == 0 || msBuyExchange == string.Empty)
                {
                    return;
                }

                if (MBP_CONSOL_TO_ORDERS != null)
                {
                    // Double-clicking an offer opens a buy ticket (F1) against the best offer
                    // cached at the last update.
                    MBP_CONSOL_TO_ORDERS.BeginInvoke(sender, new KeyEventArgs(Keys.F1), clsConstantsEnums.EnumMBP.CONSOLIDATED, clsConstantsEnums.EnumOrderSide.BUY, null, null);
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.TWS_Trace, "frmConsolMBP", "fpsSell_DoubleClick", ex, string.Empty, clsConstantsEnums.EnumCriticality.CRITICAL, clsConstantsEnums.EnumRespOutputColor.BLACK, string.Empty, clsConstantsEnums.EnumRequestType.GENERAL_REQUEST);
            }
        }
        #endregion

        #region MBP Consolidated to Order Window
        /// <summary>
        /// Builds the order-ticket prefill for the given side from the clicked row. When opened
        /// from the blotter, it also applies the blotter order's client, reference, price cap and
        /// remaining quantity. On an exception the partly filled snapshot is still returned.
        /// </summary>
        public MBPSnapshot GetConsolidatedMBPSnapshot(clsConstantsEnums.EnumOrderSide Side)
        {
            // Created before the try, so the caller gets an object even when a later step throws.
            MBPSnapshot MBPSnapshot = new MBPSnapshot();
            try
            {
                lblErrorMsg.Text = string.Empty;
                // The default quantities are replaced only on the blotter branch, which is also
                // the only place the quantity caps read them.
                BlotterQuantity blQTy = new BlotterQuantity();
                // The market type and security come from the last refresh request, not from the
                // clicked row.
                MBPSnapshot.mktTyp = msMKTType;
                MBPSnapshot.security = msSecurityID;
                // The instrument is fixed to EQUITY, and the expiry, option and strike fields are
                // emptied at the end.
                MBPSnapshot.instrument = "EQUITY";

                // Reading the active row overwrites the cached top-of-book values, so the ticket
                // gets the row the user clicked, not always row 0. The buy side reads the sell
                // sheet and the sell side reads the buy sheet.
                mdBuyQty = clsBALCommon.gobjclsFunction.ConvertToDouble(fpsSell_Sheet.Cells[fpsSell_Sheet.ActiveRowIndex, COL_SELL_QUANTITY].Text.Trim());
                // If ActiveRowIndex is out of range for the sheet, the read throws, and the partly
                // filled snapshot is returned after logging.
                mdBuyPrice = clsBALCommon.gobjclsFunction.ConvertToDouble(fpsSell_Sheet.Cells[fpsSell_Sheet.ActiveRowIndex, COL_SELL_PRICE].Text.Trim());
                msBuyExchange = fpsSell_Sheet.Cells[fpsSell_Sheet.ActiveRowIndex, COL_SELL_EXCHANGE].Text.Trim();

                mdSellQty = clsBALCommon.gobjclsFunction.ConvertToDouble(fpsBuy_Sheet.Cells[fpsBuy_Sheet.ActiveRowIndex, COL_BUY_QUANTITY].Text.Trim());
                mdSellPrice = clsBALCommon.gobjclsFunction.ConvertToDouble(fpsBuy_Sheet.Cells[fpsBuy_Sheet.ActiveRowIndex, COL_BUY_PRICE].Text.Trim());
                msSellExchange = fpsBuy_Sheet.Cells[fpsBuy_Sheet.ActiveRowIndex, COL_BUY_EXCHANGE].Text.Trim();

                //supporting clientwise mktwatch
                if (isInvokedFromBlotter == true)
                {                    
                    // msBlotterSnapshot is dereferenced whenever isInvokedFromBlotter is true.
                    // That flag must only be set after PopulateData(BlotterSnapShot) or
                    // Activate(BlotterSnapShot) has stored a snapshot.
                    blQTy = clsMain.gobjFrmMdi.gobjfrmBlotter.GetBlotterQuantity(msBlotterSnapshot.OIB_ID);
                    // The blotter order's side is copied only here. The else branch leaves side at
                    // its default.
                    MBPSnapshot.side = msBlotterSnapshot.Side;
                    MBPSnapshot.clientId = msBlotterSnapshot.OIB_CLIENT_ID;
                    MBPSnapshot.internalRefId = msBlotterSnapshot.OIB_ID.ToString();
                    MBPSnapshot.orderTyp = msBlotterSnapshot.OrderType;
                    // The client type is worked out from the blotter client ID by the validation
                    // helper.
                    MBPSnapshot.proCli = clsBALCommon.gobjclsValidation.GetClientType(msBlotterSnapshot.OIB_CLIENT_ID);
                }

                else
                {
                    // Outside the blotter, the client, reference, order type and client type are
                    // sent empty.
                    MBPSnapshot.clientId = string.Empty;
                    MBPSnapshot.internalRefId = string.Empty;
                    MBPSnapshot.orderTyp = string.Empty;
                    MBPSnapshot.proCli = string.Empty;
                }

                // BUY takes its price, quantity and exchange from the offer side. Any other side
                // takes them from the bid side.
                if (Side == clsConstantsEnums.EnumOrderSide.BUY)
                {
                    MBPSnapshot.exchID = msBuyExchange;

                    #region BlotterSideMatchValidation
                    if (isInvokedFromBlotter == true)
                    {
                        // && binds tighter than ||, so this reads as OIType == "LIMIT" || (OIType
                        // == "CD" && Price != 0). A LIMIT order is capped even when its price is
                        // 0.
                        if (msBlotterSnapshot.OIType == "LIMIT" || msBlotterSnapshot.OIType == "CD" && msBlotterSnapshot.Price != 0)
                        {
                            // A buy never goes above the blotter order's price. For example, best
                            // ask 101.50 with a blotter limit of 100 gives a VWAP of 100, and an
                            // ask of 99.75 gives 99.75.
                            if (mdBuyPrice <= msBlotterSnapshot.Price)
                            {
                                MBPSnapshot.VWAP = mdBuyPrice.ToString();
                            }

                            else
                            {
                                MBPSnapshot.VWAP = msBlotterSnapshot.Price.ToString();
                            }
                        }

                        else
                        {
                            // Other order types, and CD orders with price 0, take the row's offer
                            // price with no cap.
                            MBPSnapshot.VWAP = mdBuyPrice.ToString();
                        }

                        // Quantity is capped at what is still open on the blotter order after both
                        // exchanges' outstanding quantities are taken off. For example, 500
                        // outstanding, 200 NSE and 100 BSE leaves 200, so a row quantity of 300 is
                        // cut to 200.
                        if (mdBuyQty <= (blQTy.OutStandingQuantity - blQTy.NseOutQuantity - blQTy.BseOutQuantity))
                        {
                            MBPSnapshot.cumQty = mdBuyQty.ToString();
                        }

                        else
                        {
                            // The same remaining quantity as the check above, with the
                            // subtractions grouped differently.
                            MBPSnapshot.cumQty = Convert.ToString((blQTy.OutStandingQuantity - blQTy.NseOutQuantity) - blQTy.BseOutQuantity);
                        }
                    }
                    #endregion

                    else
                    {
                        // Outside the blotter, the clicked offer row's price and quantity go to
                        // the ticket unchanged.
                        MBPSnapshot.VWAP = mdBuyPrice.ToString();
                        MBPSnapshot.cumQty = mdBuyQty.ToString();
                    }
                }

                else
                {
                    // The sell ticket's exchange is the one tagged on the clicked bid row.
                    MBPSnapshot.exchID = msSellExchange;

                    #region BlotterSideMatchValidation
                    if (isInvokedFromBlotter == true)
                    {
                        // The same LIMIT-or-priced-CD test as on the buy side decides whether the
                        // price floor applies.
                        if (msBlotterSnapshot.OIType == "LIMIT" || msBlotterSnapshot.OIType == "CD" && msBlotterSnapshot.Price != 0)
                        {
                            // A sell never goes below the blotter order's price, the mirror of the
                            // buy rule. For example, best bid 99 with a blotter limit of 100 gives
                            // 100, and a bid of 101 gives 101.
                            if (mdSellPrice >= msBlotterSnapshot.Price)
                            {
                                MBPSnapshot.VWAP = mdSellPrice.ToString();
                            }

                            else
                            {
                                MBPSnapshot.VWAP = msBlotterSnapshot.Price.ToString();
                            }
                        }

                        else
                        {
                            // Order types without a floor take the bid price as it is.
                            MBPSnapshot.VWAP = mdSellPrice.ToString();
                        }

                        // The same remaining-quantity cap as on the buy side: 500 outstanding
                        // minus 200 NSE and 100 BSE leaves 200.
                        if (mdSellQty <= (blQTy.OutStandingQuantity - blQTy.NseOutQuantity - blQTy.BseOutQuantity))
                        {
                            MBPSnapshot.cumQty = mdSellQty.ToString();
                        }

                        else
                        {
                            MBPSnapshot.cumQty = Convert.ToString((blQTy.OutStandingQuantity - blQTy.NseOutQuantity) - blQTy.BseOutQuantity);
                        }
                    }
                    #endregion

                    else
                    {
                        // Outside the blotter, the clicked bid row's price and quantity go to the
                        // ticket unchanged.
                        MBPSnapshot.VWAP = mdSellPrice.ToString();
                        MBPSnapshot.cumQty = mdSellQty.ToString();
                    }
                }

                // Equity tickets carry no expiry dates, option type or strike price.
                MBPSnapshot.expDt1 = string.Empty;
                MBPSnapshot.expDt2 = string.Empty;
                MBPSnapshot.optTyp = string.Empty;
                MBPSnapshot.strikePrc = string.Empty;
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.TWS_Trace, "frmConsolMBP", "GetConsolidatedMBPSnapshot", ex, string.Empty, clsConstantsEnums.EnumCriticality.CRITICAL, clsConstantsEnums.EnumRespOutputColor.BLACK, string.Empty, clsConstantsEnums.EnumRequestType.GENERAL_REQUEST);
            }
            return MBPSnapshot;
        }

        #endregion

        #region Closing Form
        private void frmConsolMBP_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // Escape closes the window through UnloadForm, the same path as Alt+F4 below.
            if (e.KeyCode == Keys.Escape)
            {
                UnloadForm();
            }

            // KeyPreview is set in the designer, so the form sees these keys first. Alt+F4 is
            // suppressed so the close goes through UnloadForm and clears the MDI reference.
            if (e.Alt == true && e.KeyCode == Keys.F4)
            {
                e.SuppressKeyPress = true;

                UnloadForm();
            }
        }

        /// <summary>
        /// Close raises FormClosing and FormClosed, which null the MDI reference and drop all
        /// subscriptions. The second null assignment covers a close that was cancelled.
        /// </summary>
        public void UnloadForm()
        {
            try
            {
                // Close runs FormClosing and FormClosed, which release the broadcast tokens and
                // detach every handler.
                Close();
                clsMain.gobjFrmMdi.gobjfrmConsolMBP = null;
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.TWS_Trace, "frmConsolMBP", "UnloadForm", ex, string.Empty, clsConstantsEnums.EnumCriticality.CRITICAL, clsConstantsEnums.EnumRespOutputColor.BLACK, string.Empty, clsConstantsEnums.EnumRequestType.GENERAL_REQUEST);
            }
        }

        private void frmConsolMBP_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
        {
            try
            {
               // Cleared first, so broadcasts that arrive during closing fail the MDI-instance
               // check and are ignored.
               clsMain.gobjFrmMdi.gobjfrmConsolMBP = null;
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.TWS_Trace, "frmConsolMBP", "frmConsolMBP_FormClosing", ex, string.Empty, clsConstantsEnums.EnumCriticality.CRITICAL, clsConstantsEnums.EnumRespOutputColor.BLACK, string.Empty, clsConstantsEnums.EnumRequestType.GENERAL_REQUEST);
            }
        }
        /// <summary>
        /// Broadcast tokens are released before the event handlers are detached, while this
        /// instance still holds the exchange IDs.
        /// </summary>
        private void frmConsolMBP_FormClosed(object sender, System.Windows.Forms.FormClosedEventArgs e)
        {
            try
            {                
                // UnSubscribeBcastEvents builds a new streamer helper for the unregister packets,
                // so it works even when no refresh has run.
                UnSubscribeBcastEvents();
                // Detaching last means replies that arrive between these two calls can still reach
                // the handlers.
                UnSubscribeEvents();
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.TWS_Trace, "frmConsolMBP", "frmConsolMBP_FormClosed", ex, "", clsConstantsEnums.EnumCriticality.CRITICAL, clsConstantsEnums.EnumRespOutputColor.BLACK, "", clsConstantsEnums.EnumRequestType.GENERAL_REQUEST);
            }
        }
        #endregion

        #region Window Active
        /// <summary>
        /// Records this window as the application's active form whenever it gains focus.
        /// </summary>
        private void frmConsolMBP_Activated(object sender, System.EventArgs e)
        {
            // Runs on every activation, including the one raised by base.Activate in both Activate
            // overloads.
            clsBALCommon.gobjclsVariable.ActiveForm = this;
        }
        #endregion       

        #region Windows Form Designer generated code
        /// <summary>
        /// Holds designer components, which Dispose releases.
        /// </summary>
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// The offer grid, with price, quantity and exchange columns and ten rows. Double-clicking
        /// it opens a buy ticket.
        /// </summary>
        internal FarPoint.Win.Spread.FpSpread fpsSell;
        internal FarPoint.Win.Spread.SheetView fpsSell_Sheet;
        /// <summary>
        /// The bid grid, with exchange, quantity and price columns and ten rows. Double-clicking it
        /// opens a sell ticket.
        /// </summary>
        internal FarPoint.Win.Spread.FpSpread fpsBuy;
        internal FarPoint.Win.Spread.SheetView fpsBuy_Sheet;
        /// <summary>
        /// Groups the market type, symbol and Refresh controls along the top of the form.
        /// </summary>
        internal System.Windows.Forms.GroupBox grpControls;
        /// <summary>
        /// Set as the form's AcceptButton, so pressing Enter triggers a refresh.
        /// </summary>
        private System.Windows.Forms.Button btnRefresh;
        /// <summary>
        /// A sorted drop-down list that PopulateMktType fills with AU, NL and OL.
        /// </summary>
        internal ComboBoxEx cboMktType;
        /// <summary>
        /// Upper-case input with at most 10 characters. Double-clicking it opens the security list.
        /// </summary>
        internal TextBoxEx txtSymbol;
        internal System.Windows.Forms.Label lblSymbol;
        internal System.Windows.Forms.Label lblMktType;
        /// <summary>
        /// The caption in the middle of the totals row, between the buy and sell totals.
        /// </summary>
        internal System.Windows.Forms.Label lblTotalQty;
        internal System.Windows.Forms.Label lblCumBuyQty;
        internal System.Windows.Forms.Label lblCumSellQty;
        /// <summary>
        /// The NSE details panel, with LTP, percent change, arrow and the value rows.
        /// </summary>
        internal System.Windows.Forms.GroupBox grpNSEData;
        private System.Windows.Forms.Label lblCktNSE;
        private System.Windows.Forms.Label lblATPNSE;
        private System.Windows.Forms.Label lblCloseNSE;
        private System.Windows.Forms.Label lblLowNSE;
        private System.Windows.Forms.Label lblHighNSE;
        private System.Windows.Forms.Label lblOpenNSE;
        private System.Windows.Forms.Label lblLtqNSE;
        /// <summary>
        /// Shows UpImage, DownImage or nothing, following the LTP comparison in the loaders.
        /// </summary>
        private System.Windows.Forms.PictureBox pbIndicatorNSE;
        private System.Windows.Forms.Label lblLtpNSE;
        private System.Windows.Forms.Label lblPchangeNSE;
        /// <summary>
        /// Shows validation and reply errors in red. RefreshData and LoadExchData clear it.
        /// </summary>
        internal System.Windows.Forms.Label lblErrorMsg;
        /// <summary>
        /// Each Val label starts as ":" in the designer and becomes ": " followed by a value once
        /// data loads.
        /// </summary>
        private System.Windows.Forms.Label lblCktNSEVal;
        private System.Windows.Forms.Label lblATPNSEVal;
        private System.Windows.Forms.Label lblCloseNSEVal;
        private System.Windows.Forms.Label lblLowNSEVal;
        private System.Windows.Forms.Label lblHighNSEVal;
        private System.Windows.Forms.Label lblOpenNSEVal;
        private System.Windows.Forms.Label lblLtqNSEVal;
        /// <summary>
        /// The BSE details panel, laid out like the NSE panel.
        /// </summary>
        internal System.Windows.Forms.GroupBox grpBSEData;
        private System.Windows.Forms.Label lblCktBSEVal;
        private System.Windows.Forms.Label lblATPBSEVal;
        private System.Windows.Forms.Label lblCloseBSEVal;
        private System.Windows.Forms.Label lblLowBSEVal;
        private System.Windows.Forms.Label lblHighBSEVal;
        private System.Windows.Forms.Label lblOpenBSEVal;
        private System.Windows.Forms.Label lblLtqBSEVal;
        private System.Windows.Forms.Label lblCktBSE;
        private System.Windows.Forms.Label lblATPBSE;
        private System.Windows.Forms.Label lblCloseBSE;
        private System.Windows.Forms.Label lblLowBSE;
        private System.Windows.Forms.Label lblHighBSE;
        private System.Windows.Forms.Label lblOpenBSE;
        private System.Windows.Forms.Label lblLtqBSE;
        private System.Windows.Forms.PictureBox pbIndicatorBSE;
        private System.Windows.Forms.Label lblLtpBSE;
        private System.Windows.Forms.Label lblPchangeBSE;
        /// <summary>
        /// Volume value label for NSE. Its caption is lbVolumeNSE.
        /// </summary>
        private System.Windows.Forms.Label lblVolumeNSEVal;
        private System.Windows.Forms.Label lbVolumeNSE;
        private System.Windows.Forms.Label lblVolumeBSEVal;
        private System.Windows.Forms.Label lblVolumeBSE;

        /// <summary>
        /// The designer's dispose pattern. Event handlers and broadcast tokens are released in
        /// FormClosed, not here.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout: the two 3-by-10 grids side by side, the totals row under them, the
        /// exchange panels below that and the error label at the bottom. It also wires the grid
        /// double-clicks, the Refresh click, the symbol double-click and the form's Load,
        /// Activated, KeyDown and closing events.
        /// </summary>
        private void InitializeComponent()
        {
            TextCellType textCellType1 = new TextCellType();
            TextCellType textCellType2 = new TextCellType();
            TextCellType textCellType3 = new TextCellType();
            TextCellType textCellType4 = new TextCellType();
            TextCellType textCellType5 = new TextCellType();
            TextCellType textCellType6 = new TextCellType();
            this.fpsSell = new FarPoint.Win.Spread.FpSpread();
            this.fpsSell_Sheet = new FarPoint.Win.Spread.SheetView();
            this.fpsBuy = new FarPoint.Win.Spread.FpSpread();
            this.fpsBuy_Sheet = new FarPoint.Win.Spread.SheetView();
            this.grpControls = new System.Windows.Forms.GroupBox();
            this.lblSymbol = new System.Windows.Forms.Label();
            this.lblMktType = new System.Windows.Forms.Label();
            this.btnRefresh = new System.Windows.Forms.Button();
            this.cboMktType = new ComboBoxEx();
            this.txtSymbol = new TextBoxEx();
            this.lblTotalQty = new System.Windows.Forms.Label();
            this.lblCumBuyQty = new System.Windows.Forms.Label();
            this.lblCumSellQty = new System.Windows.Forms.Label();
            this.grpNSEData = new System.Windows.Forms.GroupBox();
            this.lblVolumeNSEVal = new System.Windows.Forms.Label();
            this.lbVolumeNSE = new System.Windows.Forms.Label();
            this.lblCktNSEVal = new System.Windows.Forms.Label();
            this.lblATPNSEVal = new System.Windows.Forms.Label();
            this.lblCloseNSEVal = new System.Windows.Forms.Label();
            this.lblLowNSEVal = new System.Windows.Forms.Label();
            this.lblHighNSEVal = new System.Windows.Forms.Label();
            this.lblOpenNSEVal = new System.Windows.Forms.Label();
            this.lblLtqNSEVal = new System.Windows.Forms.Label();
            this.lblCktNSE = new System.Windows.Forms.Label();
            this.lblATPNSE = new System.Windows.Forms.Label();
            this.lblCloseNSE = new System.Windows.Forms.Label();
            this.lblLowNSE = new System.Windows.Forms.Label();
            this.lblHighNSE = new System.Windows.Forms.Label();
            this.lblOpenNSE = new System.Windows.Forms.Label();
            this.lblLtqNSE = new System.Windows.Forms.Label();
            this.pbIndicatorNSE = new System.Windows.Forms.PictureBox();
            this.lblLtpNSE = new System.Windows.Forms.Label();
            this.lblPchangeNSE = new System.Windows.Forms.Label();
            this.lblErrorMsg = new System.Windows.Forms.Label();
            this.grpBSEData = new System.Windows.Forms.GroupBox();
            this.lblVolumeBSEVal = new System.Windows.Forms.Label();
            this.lblVolumeBSE = new System.Windows.Forms.Label();
            this.lblCktBSEVal = new System.Windows.Forms.Label();
            this.lblATPBSEVal = new System.Windows.Forms.Label();
            this.lblCloseBSEVal = new System.Windows.Forms.Label();
            this.lblLowBSEVal = new System.Windows.Forms.Label();
            this.lblHighBSEVal = new System.Windows.Forms.Label();
            this.lblOpenBSEVal = new System.Windows.Forms.Label();
            this.lblLtqBSEVal = new System.Windows.Forms.Label();
            this.lblCktBSE = new System.Windows.Forms.Label();
            this.lblATPBSE = new System.Windows.Forms.Label();
            this.lblCloseBSE = new System.Windows.Forms.Label();
            this.lblLowBSE = new System.Windows.Forms.Label();
            this.lblHighBSE = new System.Windows.Forms.Label();
            this.lblOpenBSE = new System.Windows.Forms.Label();
            this.lblLtqBSE = new System.Windows.Forms.Label();
            this.pbIndicatorBSE = new System.Windows.Forms.PictureBox();
            this.lblLtpBSE = new System.Windows.Forms.Label();
            this.lblPchangeBSE = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.fpsSell)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fpsSell_Sheet)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fpsBuy)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fpsBuy_Sheet)).BeginInit();
            this.grpControls.SuspendLayout();
            this.grpNSEData.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbIndicatorNSE)).BeginInit();
            this.grpBSEData.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbIndicatorBSE)).BeginInit();
            this.SuspendLayout();
            // 
            // fpsSell
            // 
            this.fpsSell.AccessibleDescription = "fpsSell, Sheet1, Row 0, Column 0, ";
            this.fpsSell.BackColor = System.Drawing.SystemColors.Control;
            this.fpsSell.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.fpsSell.HorizontalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.Never;
            this.fpsSell.Location = new System.Drawing.Point(197, 33);
            this.fpsSell.Name = "fpsSell";
            this.fpsSell.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.fpsSell.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] { this.fpsSell_Sheet });
            this.fpsSell.Size = new System.Drawing.Size(192, 202);
            this.fpsSell.TabIndex = 28;
            this.fpsSell.VerticalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.Never;
            this.fpsSell.CellDoubleClick += new FarPoint.Win.Spread.CellClickEventHandler(this.fpsSell_DoubleClick);
            // 
            // fpsSell_Sheet
            // 
            this.fpsSell_Sheet.Reset();
            this.fpsSell_Sheet.SheetName = "Sheet1";
            this.fpsSell_Sheet.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.R1C1;
            this.fpsSell_Sheet.ColumnCount = 3;
            this.fpsSell_Sheet.RowCount = 10;
            this.fpsSell_Sheet.ColumnHeader.Cells.Get(0, 0).Value = "Sell Price";
            this.fpsSell_Sheet.ColumnHeader.Cells.Get(0, 1).Value = "Sell Qty";
            this.fpsSell_Sheet.ColumnHeader.Cells.Get(0, 2).Value = "Exch";
            this.fpsSell_Sheet.Columns.Get(0).CellType = textCellType1;
            this.fpsSell_Sheet.Columns.Get(0).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
            this.fpsSell_Sheet.Columns.Get(0).Label = "Sell Price";
            this.fpsSell_Sheet.Columns.Get(0).Resizable = false;
            this.fpsSell_Sheet.Columns.Get(0).Width = 70F;
            this.fpsSell_Sheet.Columns.Get(1).CellType = textCellType2;
            this.fpsSell_Sheet.Columns.Get(1).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
            this.fpsSell_Sheet.Columns.Get(1).Label = "Sell Qty";
            this.fpsSell_Sheet.Columns.Get(1).Resizable = false;
            this.fpsSell_Sheet.Columns.Get(1).Width = 70F;
            this.fpsSell_Sheet.Columns.Get(2).CellType = textCellType3;
            this.fpsSell_Sheet.Columns.Get(2).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
            this.fpsSell_Sheet.Columns.Get(2).Label = "Exch";
            this.fpsSell_Sheet.Columns.Get(2).Resizable = false;
            this.fpsSell_Sheet.Columns.Get(2).Width = 50F;
            this.fpsSell_Sheet.RowHeader.Columns.Default.Resizable = false;
            this.fpsSell_Sheet.RowHeader.Visible = false;
            this.fpsSell_Sheet.Rows.Default.Height = 18F;
            this.fpsSell_Sheet.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.A1;
            // 
            // fpsBuy
            // 
            this.fpsBuy.AccessibleDescription = "fpsBuy, Sheet1, Row 0, Column 0, ";
            this.fpsBuy.BackColor = System.Drawing.SystemColors.Control;
            this.fpsBuy.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.fpsBuy.HorizontalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.Never;
            this.fpsBuy.Location = new System.Drawing.Point(5, 33);
            this.fpsBuy.Name = "fpsBuy";
            this.fpsBuy.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.fpsBuy.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] { this.fpsBuy_Sheet });
            this.fpsBuy.Size = new System.Drawing.Size(192, 202);
            this.fpsBuy.TabIndex = 27;
            this.fpsBuy.VerticalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.Never;
            this.fpsBuy.CellDoubleClick += new FarPoint.Win.Spread.CellClickEventHandler(this.fpsBuy_DoubleClick);
            // 
            // fpsBuy_Sheet
            // 
            this.fpsBuy_Sheet.Reset();
            this.fpsBuy_Sheet.SheetName = "Sheet1";
            this.fpsBuy_Sheet.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.R1C1;
            this.fpsBuy_Sheet.ColumnCount = 3;
            this.fpsBuy_Sheet.RowCount = 10;
            this.fpsBuy_Sheet.ColumnHeader.Cells.Get(0, 0).Value = "Exch";
            this.fpsBuy_Sheet.ColumnHeader.Cells.Get(0, 1).Value = "Buy Qty";
            this.fpsBuy_Sheet.ColumnHeader.Cells.Get(0, 2).Value = "Buy Price";
            this.fpsBuy_Sheet.Columns.Get(0).CellType = textCellType4;
            this.fpsBuy_Sheet.Columns.Get(0).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.General;
            this.fpsBuy_Sheet.Columns.Get(0).Label = "Exch";
            this.fpsBuy_Sheet.Columns.Get(0).Resizable = false;
            this.fpsBuy_Sheet.Columns.Get(0).Width = 50F;
            this.fpsBuy_Sheet.Columns.Get(1).CellType = textCellType5;
            this.fpsBuy_Sheet.Columns.Get(1).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
            this.fpsBuy_Sheet.Columns.Get(1).Label = "Buy Qty";
            this.fpsBuy_Sheet.Columns.Get(1).Resizable = false;
            this.fpsBuy_Sheet.Columns.Get(1).Width = 70F;
            this.fpsBuy_Sheet.Columns.Get(2).CellType = textCellType6;
            this.fpsBuy_Sheet.Columns.Get(2).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
            this.fpsBuy_Sheet.Columns.Get(2).Label = "Buy Price";
            this.fpsBuy_Sheet.Columns.Get(2).Resizable = false;
            this.fpsBuy_Sheet.Columns.Get(2).Width = 70F;
            this.fpsBuy_Sheet.RowHeader.Columns.Default.Resizable = false;
            this.fpsBuy_Sheet.RowHeader.Visible = false;
            this.fpsBuy_Sheet.Rows.Default.Height = 18F;
            this.fpsBuy_Sheet.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.A1;
            // 
            // grpControls
            // 
            this.grpControls.Controls.Add(this.lblSymbol);
            this.grpControls.Controls.Add(this.lblMktType);
            this.grpControls.Controls.Add(this.btnRefresh);
            this.grpControls.Controls.Add(this.cboMktType);
            this.grpControls.Controls.Add(this.txtSymbol);
            this.grpControls.Location = new System.Drawing.Point(5, -2);
            this.grpControls.Name = "grpControls";
            this.grpControls.Size = new System.Drawing.Size(384, 34);
            this.grpControls.TabIndex = 37;
            this.grpControls.TabStop = false;
            // 
            // lblSymbol
            // 
            this.lblSymbol.AutoSize = true;
            this.lblSymbol.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSymbol.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblSymbol.Location = new System.Drawing.Point(99, 13);
            this.lblSymbol.Name = "lblSymbol";
            this.lblSymbol.Size = new System.Drawing.Size(50, 13);
            this.lblSymbol.TabIndex = 44;
            this.lblSymbol.Text = "Symbol";
            this.lblSymbol.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // lblMktType
            // 
            this.lblMktType.AutoSize = true;
            this.lblMktType.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMktType.Location = new System.Drawing.Point(10, 13);
            this.lblMktType.Name = "lblMktType";
            this.lblMktType.Size = new System.Drawing.Size(27, 13);
            this.lblMktType.TabIndex = 43;
            this.lblMktType.Text = "Mkt";
            this.lblMktType.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // btnRefresh
            // 
            this.btnRefresh.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnRefresh.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnRefresh.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.btnRefresh.Location = new System.Drawing.Point(311, 8);
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.Size = new System.Drawing.Size(64, 22);
            this.btnRefresh.TabIndex = 39;
            this.btnRefresh.Text = "&Refresh";
            this.btnRefresh.UseVisualStyleBackColor = true;
            this.btnRefresh.Click += new System.EventHandler(this.btnRefresh_Click);
            // 
            // cboMktType
            // 
            this.cboMktType.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.cboMktType.BackColorDisabled = System.Drawing.Color.Gainsboro;
            this.cboMktType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboMktType.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboMktType.ForeColorDisabled = System.Drawing.SystemColors.ControlText;
            this.cboMktType.FormattingEnabled = true;
            this.cboMktType.Location = new System.Drawing.Point(43, 9);
            this.cboMktType.Name = "cboMktType";
            this.cboMktType.Size = new System.Drawing.Size(50, 21);
            this.cboMktType.Sorted = true;
            this.cboMktType.TabIndex = 37;
            // 
            // txtSymbol
            // 
            this.txtSymbol.AcceptsTab = true;
            this.txtSymbol.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.txtSymbol.BackColorDisabled = System.Drawing.Color.Gainsboro;
            this.txtSymbol.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtSymbol.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtSymbol.ForeColorDisabled = System.Drawing.SystemColors.ControlText;
            this.txtSymbol.Location = new System.Drawing.Point(155, 9);
            this.txtSymbol.MaxLength = 10;
            this.txtSymbol.Name = "txtSymbol";
            this.txtSymbol.Size = new System.Drawing.Size(145, 21);
            this.txtSymbol.TabIndex = 38;
            this.txtSymbol.DoubleClick += new System.EventHandler(this.txtSymbol_DoubleClick);
            // 
            // lblTotalQty
            // 
            this.lblTotalQty.BackColor = System.Drawing.Color.White;
            this.lblTotalQty.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblTotalQty.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTotalQty.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblTotalQty.Location = new System.Drawing.Point(126, 235);
            this.lblTotalQty.Name = "lblTotalQty";
            this.lblTotalQty.Size = new System.Drawing.Size(143, 21);
            this.lblTotalQty.TabIndex = 38;
            this.lblTotalQty.Text = "TOTAL";
            this.lblTotalQty.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblCumBuyQty
            // 
            this.lblCumBuyQty.BackColor = System.Drawing.Color.White;
            this.lblCumBuyQty.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblCumBuyQty.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCumBuyQty.ForeColor = System.Drawing.Color.Blue;
            this.lblCumBuyQty.Location = new System.Drawing.Point(5, 235);
            this.lblCumBuyQty.Name = "lblCumBuyQty";
            this.lblCumBuyQty.Size = new System.Drawing.Size(122, 21);
            this.lblCumBuyQty.TabIndex = 39;
            this.lblCumBuyQty.Text = "0";
            this.lblCumBuyQty.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblCumSellQty
            // 
            this.lblCumSellQty.BackColor = System.Drawing.Color.White;
            this.lblCumSellQty.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblCumSellQty.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCumSellQty.ForeColor = System.Drawing.Color.Red;
            this.lblCumSellQty.Location = new System.Drawing.Point(268, 235);
            this.lblCumSellQty.Name = "lblCumSellQty";
            this.lblCumSellQty.Size = new System.Drawing.Size(121, 21);
            this.lblCumSellQty.TabIndex = 40;
            this.lblCumSellQty.Text = "0";
            this.lblCumSellQty.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // grpNSEData
            // 
            this.grpNSEData.Controls.Add(this.lblVolumeNSEVal);
            this.grpNSEData.Controls.Add(this.lbVolumeNSE);
            this.grpNSEData.Controls.Add(this.lblCktNSEVal);
            this.grpNSEData.Controls.Add(this.lblATPNSEVal);
            this.grpNSEData.Controls.Add(this.lblCloseNSEVal);
            this.grpNSEData.Controls.Add(this.lblLowNSEVal);
            this.grpNSEData.Controls.Add(this.lblHighNSEVal);
            this.grpNSEData.Controls.Add(this.lblOpenNSEVal);
            this.grpNSEData.Controls.Add(this.lblLtqNSEVal);
            this.grpNSEData.Controls.Add(this.lblCktNSE);
            this.grpNSEData.Controls.Add(this.lblATPNSE);
            this.grpNSEData.Controls.Add(this.lblCloseNSE);
            this.grpNSEData.Controls.Add(this.lblLowNSE);
            this.grpNSEData.Controls.Add(this.lblHighNSE);
            this.grpNSEData.Controls.Add(this.lblOpenNSE);
            this.grpNSEData.Controls.Add(this.lblLtqNSE);
            this.grpNSEData.Controls.Add(this.pbIndicatorNSE);
            this.grpNSEData.Controls.Add(this.lblLtpNSE);
            this.grpNSEData.Controls.Add(this.lblPchangeNSE);
            this.grpNSEData.Location = new System.Drawing.Point(5, 253);
            this.grpNSEData.Name = "grpNSEData";
            this.grpNSEData.Size = new System.Drawing.Size(192, 152);
            this.grpNSEData.TabIndex = 61;
            this.grpNSEData.TabStop = false;
            // 
            // lblVolumeNSEVal
            // 
            this.lblVolumeNSEVal.AutoSize = true;
            this.lblVolumeNSEVal.Font = new System.Drawing.Font("Verdana", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblVolumeNSEVal.Location = new System.Drawing.Point(58, 136);
            this.lblVolumeNSEVal.Name = "lblVolumeNSEVal";
            this.lblVolumeNSEVal.Size = new System.Drawing.Size(9, 12);
            this.lblVolumeNSEVal.TabIndex = 89;
            this.lblVolumeNSEVal.Text = ":";
            // 
            // lbVolumeNSE
            // 
            this.lbVolumeNSE.AutoSize = true;
            this.lbVolumeNSE.Font = new System.Drawing.Font("Verdana", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbVolumeNSE.Location = new System.Drawing.Point(6, 136);
            this.lbVolumeNSE.Name = "lbVolumeNSE";
            this.lbVolumeNSE.Size = new System.Drawing.Size(42, 12);
            this.lbVolumeNSE.TabIndex = 88;
            this.lbVolumeNSE.Text = "Volume";
            // 
            // lblCktNSEVal
            // 
            this.lblCktNSEVal.AutoSize = true;
            this.lblCktNSEVal.Font = new System.Drawing.Font("Verdana", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCktNSEVal.Location = new System.Drawing.Point(58, 124);
            this.lblCktNSEVal.Name = "lblCktNSEVal";
            this.lblCktNSEVal.Size = new System.Drawing.Size(9, 12);
            this.lblCktNSEVal.TabIndex = 87;
            this.lblCktNSEVal.Text = ":";
            // 
            // lblATPNSEVal
            // 
            this.lblATPNSEVal.AutoSize = true;
            this.lblATPNSEVal.Font = new System.Drawing.Font("Verdana", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblATPNSEVal.Location = new System.Drawing.Point(58, 111);
            this.lblATPNSEVal.Name = "lblATPNSEVal";
            this.lblATPNSEVal.Size = new System.Drawing.Size(9, 12);
            this.lblATPNSEVal.TabIndex = 86;
            this.lblATPNSEVal.Text = ":";
            // 
            // lblCloseNSEVal
            // 
            this.lblCloseNSEVal.AutoSize = true;
            this.lblCloseNSEVal.Font = new System.Drawing.Font("Verdana", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCloseNSEVal.Location = new System.Drawing.Point(58, 98);
            this.lblCloseNSEVal.Name = "lblCloseNSEVal";
            this.lblCloseNSEVal.Size = new System.Drawing.Size(9, 12);
            this.lblCloseNSEVal.TabIndex = 85;
            this.lblCloseNSEVal.Text = ":";
            // 
            // lblLowNSEVal
            // 
            this.lblLowNSEVal.AutoSize = true;
            this.lblLowNSEVal.Font = new System.Drawing.Font("Verdana", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblLowNSEVal.Location = new System.Drawing.Point(58, 85);
            this.lblLowNSEVal.Name = "lblLowNSEVal";
            this.lblLowNSEVal.Size = new System.Drawing.Size(9, 12);
            this.lblLowNSEVal.TabIndex = 84;
            this.lblLowNSEVal.Text = ":";
            // 
            // lblHighNSEVal
            // 
            this.lblHighNSEVal.AutoSize = true;
            this.lblHighNSEVal.Font = new System.Drawing.Font("Verdana", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblHighNSEVal.Location = new System.Drawing.Point(58, 72);
            this.lblHighNSEVal.Name = "lblHighNSEVal";
            this.lblHighNSEVal.Size = new System.Drawing.Size(9, 12);
            this.lblHighNSEVal.TabIndex = 83;
            this.lblHighNSEVal.Text = ":";
            // 
            // lblOpenNSEVal
            // 
            this.lblOpenNSEVal.AutoSize = true;
            this.lblOpenNSEVal.Font = new System.Drawing.Font("Verdana", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblOpenNSEVal.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblOpenNSEVal.Location = new System.Drawing.Point(58, 59);
            this.lblOpenNSEVal.Name = "lblOpenNSEVal";
            this.lblOpenNSEVal.Size = new System.Drawing.Size(9, 12);
            this.lblOpenNSEVal.TabIndex = 82;
            this.lblOpenNSEVal.Text = ":";
            // 
            // lblLtqNSEVal
            // 
            this.lblLtqNSEVal.AutoSize = true;
            this.lblLtqNSEVal.Font = new System.Drawing.Font("Verdana", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblLtqNSEVal.Location = new System.Drawing.Point(58, 45);
            this.lblLtqNSEVal.Name = "lblLtqNSEVal";
            this.lblLtqNSEVal.Size = new System.Drawing.Size(9, 12);
            this.lblLtqNSEVal.TabIndex = 81;
            this.lblLtqNSEVal.Text = ":";
            // 
            // lblCktNSE
            // 
            this.lblCktNSE.AutoSize = true;
            this.lblCktNSE.Font = new System.Drawing.Font("Verdana", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCktNSE.Location = new System.Drawing.Point(6, 124);
            this.lblCktNSE.Name = "lblCktNSE";
            this.lblCktNSE.Size = new System.Drawing.Size(24, 12);
            this.lblCktNSE.TabIndex = 70;
            this.lblCktNSE.Text = "CKT";
            // 
            // lblATPNSE
            // 
            this.lblATPNSE.AutoSize = true;
            this.lblATPNSE.Font = new System.Drawing.Font("Verdana", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblATPNSE.Location = new System.Drawing.Point(6, 111);
            this.lblATPNSE.Name = "lblATPNSE";
            this.lblATPNSE.Size = new System.Drawing.Size(26, 12);
            this.lblATPNSE.TabIndex = 69;
            this.lblATPNSE.Text = "ATP";
            // 
            // lblCloseNSE
            // 
            this.lblCloseNSE.AutoSize = true;
            this.lblCloseNSE.Font = new System.Drawing.Font("Verdana", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCloseNSE.Location = new System.Drawing.Point(6, 98);
            this.lblCloseNSE.Name = "lblCloseNSE";
            this.lblCloseNSE.Size = new System.Drawing.Size(31, 12);
            this.lblCloseNSE.TabIndex = 68;
            this.lblCloseNSE.Text = "Close";
            // 
            // lblLowNSE
            // 
            this.lblLowNSE.AutoSize = true;
            this.lblLowNSE.Font = new System.Drawing.Font("Verdana", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblLowNSE.Location = new System.Drawing.Point(6, 85);
            this.lblLowNSE.Name = "lblLowNSE";
            this.lblLowNSE.Size = new System.Drawing.Size(26, 12);
            this.lblLowNSE.TabIndex = 67;
            this.lblLowNSE.Text = "Low";
            // 
            // lblHighNSE
            // 
            this.lblHighNSE.AutoSize = true;
            this.lblHighNSE.Font = new System.Drawing.Font("Verdana", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblHighNSE.Location = new System.Drawing.Point(6, 72);
            this.lblHighNSE.Name = "lblHighNSE";
            this.lblHighNSE.Size = new System.Drawing.Size(27, 12);
            this.lblHighNSE.TabIndex = 66;
            this.lblHighNSE.Text = "High";
            // 
            // lblOpenNSE
            // 
            this.lblOpenNSE.AutoSize = true;
            this.lblOpenNSE.Font = new System.Drawing.Font("Verdana", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblOpenNSE.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblOpenNSE.Location = new System.Drawing.Point(6, 59);
            this.lblOpenNSE.Name = "lblOpenNSE";
            this.lblOpenNSE.Size = new System.Drawing.Size(31, 12);
            this.lblOpenNSE.TabIndex = 65;
            this.lblOpenNSE.Text = "Open";
            // 
            // lblLtqNSE
            // 
            this.lblLtqNSE.AutoSize = true;
            this.lblLtqNSE.Font = new System.Drawing.Font("Verdana", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblLtqNSE.Location = new System.Drawing.Point(6, 45);
            this.lblLtqNSE.Name = "lblLtqNSE";
            this.lblLtqNSE.Size = new System.Drawing.Size(25, 12);
            this.lblLtqNSE.TabIndex = 64;
            this.lblLtqNSE.Text = "LTQ";
            // 
            // pbIndicatorNSE
            // 
            this.pbIndicatorNSE.Location = new System.Drawing.Point(11, 26);
            this.pbIndicatorNSE.Name = "pbIndicatorNSE";
            this.pbIndicatorNSE.Size = new System.Drawing.Size(22, 18);
            this.pbIndicatorNSE.TabIndex = 63;
            this.pbIndicatorNSE.TabStop = false;
            // 
            // lblLtpNSE
            // 
            this.lblLtpNSE.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.lblLtpNSE.AutoSize = true;
            this.lblLtpNSE.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblLtpNSE.Location = new System.Drawing.Point(6, 9);
            this.lblLtpNSE.Name = "lblLtpNSE";
            this.lblLtpNSE.Size = new System.Drawing.Size(70, 16);
            this.lblLtpNSE.TabIndex = 62;
            this.lblLtpNSE.Text = "NSE LTP:";
            this.lblLtpNSE.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblPchangeNSE
            // 
            this.lblPchangeNSE.AutoSize = true;
            this.lblPchangeNSE.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPchangeNSE.ForeColor = System.Drawing.Color.Black;
            this.lblPchangeNSE.Location = new System.Drawing.Point(37, 31);
            this.lblPchangeNSE.Name = "lblPchangeNSE";
            this.lblPchangeNSE.Size = new System.Drawing.Size(21, 13);
            this.lblPchangeNSE.TabIndex = 61;
            this.lblPchangeNSE.Text = "%";
            // 
            // lblErrorMsg
            // 
            this.lblErrorMsg.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblErrorMsg.ForeColor = System.Drawing.Color.Red;
            this.lblErrorMsg.Location = new System.Drawing.Point(6, 407);
            this.lblErrorMsg.Name = "lblErrorMsg";
            this.lblErrorMsg.Size = new System.Drawing.Size(384, 13);
            this.lblErrorMsg.TabIndex = 62;
            this.lblErrorMsg.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // grpBSEData
            // 
            this.grpBSEData.Controls.Add(this.lblVolumeBSEVal);
            this.grpBSEData.Controls.Add(this.lblVolumeBSE);
            this.grpBSEData.Controls.Add(this.lblCktBSEVal);
            this.grpBSEData.Controls.Add(this.lblATPBSEVal);
            this.grpBSEData.Controls.Add(this.lblCloseBSEVal);
            this.grpBSEData.Controls.Add(this.lblLowBSEVal);
            this.grpBSEData.Controls.Add(this.lblHighBSEVal);
            this.grpBSEData.Controls.Add(this.lblOpenBSEVal);
            this.grpBSEData.Controls.Add(this.lblLtqBSEVal);
            this.grpBSEData.Controls.Add(this.lblCktBSE);
            this.grpBSEData.Controls.Add(this.lblATPBSE);
            this.grpBSEData.Controls.Add(this.lblCloseBSE);
            this.grpBSEData.Controls.Add(this.lblLowBSE);
            this.grpBSEData.Controls.Add(this.lblHighBSE);
            this.grpBSEData.Controls.Add(this.lblOpenBSE);
            this.grpBSEData.Controls.Add(this.lblLtqBSE);
            this.grpBSEData.Controls.Add(this.pbIndicatorBSE);
            this.grpBSEData.Controls.Add(this.lblLtpBSE);
            this.grpBSEData.Controls.Add(this.lblPchangeBSE);
            this.grpBSEData.Location = new System.Drawing.Point(199, 253);
            this.grpBSEData.Name = "grpBSEData";
            this.grpBSEData.Size = new System.Drawing.Size(191, 152);
            this.grpBSEData.TabIndex = 63;
            this.grpBSEData.TabStop = false;
            // 
            // lblVolumeBSEVal
            // 
            this.lblVolumeBSEVal.AutoSize = true;
            this.lblVolumeBSEVal.Font = new System.Drawing.Font("Verdana", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblVolumeBSEVal.Location = new System.Drawing.Point(58, 136);
            this.lblVolumeBSEVal.Name = "lblVolumeBSEVal";
            this.lblVolumeBSEVal.Size = new System.Drawing.Size(9, 12);
            this.lblVolumeBSEVal.TabIndex = 113;
            this.lblVolumeBSEVal.Text = ":";
            // 
            // lblVolumeBSE
            // 
            this.lblVolumeBSE.AutoSize = true;
            this.lblVolumeBSE.Font = new System.Drawing.Font("Verdana", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblVolumeBSE.Location = new System.Drawing.Point(6, 136);
            this.lblVolumeBSE.Name = "lblVolumeBSE";
            this.lblVolumeBSE.Size = new System.Drawing.Size(42, 12);
            this.lblVolumeBSE.TabIndex = 112;
            this.lblVolumeBSE.Text = "Volume";
            // 
            // lblCktBSEVal
            // 
            this.lblCktBSEVal.AutoSize = true;
            this.lblCktBSEVal.Font = new System.Drawing.Font("Verdana", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCktBSEVal.ForeColor = System.Drawing.Color.Black;
            this.lblCktBSEVal.Location = new System.Drawing.Point(58, 124);
            this.lblCktBSEVal.Name = "lblCktBSEVal";
            this.lblCktBSEVal.Size = new System.Drawing.Size(9, 12);
            this.lblCktBSEVal.TabIndex = 111;
            this.lblCktBSEVal.Text = ":";
            // 
            // lblATPBSEVal
            // 
            this.lblATPBSEVal.AutoSize = true;
            this.lblATPBSEVal.Font = new System.Drawing.Font("Verdana", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblATPBSEVal.ForeColor = System.Drawing.Color.Black;
            this.lblATPBSEVal.Location = new System.Drawing.Point(58, 111);
            this.lblATPBSEVal.Name = "lblATPBSEVal";
            this.lblATPBSEVal.Size = new System.Drawing.Size(9, 12);
            this.lblATPBSEVal.TabIndex = 110;
            this.lblATPBSEVal.Text = ":";
            // 
            // lblCloseBSEVal
            // 
            this.lblCloseBSEVal.AutoSize = true;
            this.lblCloseBSEVal.Font = new System.Drawing.Font("Verdana", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCloseBSEVal.ForeColor = System.Drawing.Color.Black;
            this.lblCloseBSEVal.Location = new System.Drawing.Point(58, 98);
            this.lblCloseBSEVal.Name = "lblCloseBSEVal";
            this.lblCloseBSEVal.Size = new System.Drawing.Size(9, 12);
            this.lblCloseBSEVal.TabIndex = 109;
            this.lblCloseBSEVal.Text = ":";
            // 
            // lblLowBSEVal
            // 
            this.lblLowBSEVal.AutoSize = true;
            this.lblLowBSEVal.Font = new System.Drawing.Font("Verdana", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblLowBSEVal.ForeColor = System.Drawing.Color.Black;
            this.lblLowBSEVal.Location = new System.Drawing.Point(58, 85);
            this.lblLowBSEVal.Name = "lblLowBSEVal";
            this.lblLowBSEVal.Size = new System.Drawing.Size(9, 12);
            this.lblLowBSEVal.TabIndex = 108;
            this.lblLowBSEVal.Text = ":";
            // 
            // lblHighBSEVal
            // 
            this.lblHighBSEVal.AutoSize = true;
            this.lblHighBSEVal.Font = new System.Drawing.Font("Verdana", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblHighBSEVal.ForeColor = System.Drawing.Color.Black;
            this.lblHighBSEVal.Location = new System.Drawing.Point(58, 72);
            this.lblHighBSEVal.Name = "lblHighBSEVal";
            this.lblHighBSEVal.Size = new System.Drawing.Size(9, 12);
            this.lblHighBSEVal.TabIndex = 107;
            this.lblHighBSEVal.Text = ":";
            // 
            // lblOpenBSEVal
            // 
            this.lblOpenBSEVal.AutoSize = true;
            this.lblOpenBSEVal.Font = new System.Drawing.Font("Verdana", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblOpenBSEVal.ForeColor = System.Drawing.Color.Black;
            this.lblOpenBSEVal.Location = new System.Drawing.Point(58, 59);
            this.lblOpenBSEVal.Name = "lblOpenBSEVal";
            this.lblOpenBSEVal.Size = new System.Drawing.Size(9, 12);
            this.lblOpenBSEVal.TabIndex = 106;
            this.lblOpenBSEVal.Text = ":";
            // 
            // lblLtqBSEVal
            // 
            this.lblLtqBSEVal.AutoSize = true;
            this.lblLtqBSEVal.Font = new System.Drawing.Font("Verdana", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblLtqBSEVal.ForeColor = System.Drawing.Color.Black;
            this.lblLtqBSEVal.Location = new System.Drawing.Point(58, 45);
            this.lblLtqBSEVal.Name = "lblLtqBSEVal";
            this.lblLtqBSEVal.Size = new System.Drawing.Size(9, 12);
            this.lblLtqBSEVal.TabIndex = 105;
            this.lblLtqBSEVal.Text = ":";
            // 
            // lblCktBSE
            // 
            this.lblCktBSE.AutoSize = true;
            this.lblCktBSE.Font = new System.Drawing.Font("Verdana", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCktBSE.ForeColor = System.Drawing.Color.Black;
            this.lblCktBSE.Location = new System.Drawing.Point(6, 124);
            this.lblCktBSE.Name = "lblCktBSE";
            this.lblCktBSE.Size = new System.Drawing.Size(24, 12);
            this.lblCktBSE.TabIndex = 104;
            this.lblCktBSE.Text = "CKT";
            // 
            // lblATPBSE
            // 
            this.lblATPBSE.AutoSize = true;
            this.lblATPBSE.Font = new System.Drawing.Font("Verdana", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblATPBSE.ForeColor = System.Drawing.Color.Black;
            this.lblATPBSE.Location = new System.Drawing.Point(6, 111);
            this.lblATPBSE.Name = "lblATPBSE";
            this.lblATPBSE.Size = new System.Drawing.Size(26, 12);
            this.lblATPBSE.TabIndex = 103;
            this.lblATPBSE.Text = "ATP";
            // 
            // lblCloseBSE
            // 
            this.lblCloseBSE.AutoSize = true;
            this.lblCloseBSE.Font = new System.Drawing.Font("Verdana", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCloseBSE.ForeColor = System.Drawing.Color.Black;
            this.lblCloseBSE.Location = new System.Drawing.Point(6, 98);
            this.lblCloseBSE.Name = "lblCloseBSE";
            this.lblCloseBSE.Size = new System.Drawing.Size(31, 12);
            this.lblCloseBSE.TabIndex = 102;
            this.lblCloseBSE.Text = "Close";
            // 
            // lblLowBSE
            // 
            this.lblLowBSE.AutoSize = true;
            this.lblLowBSE.Font = new System.Drawing.Font("Verdana", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblLowBSE.ForeColor = System.Drawing.Color.Black;
            this.lblLowBSE.Location = new System.Drawing.Point(6, 85);
            this.lblLowBSE.Name = "lblLowBSE";
            this.lblLowBSE.Size = new System.Drawing.Size(26, 12);
            this.lblLowBSE.TabIndex = 101;
            this.lblLowBSE.Text = "Low";
            // 
            // lblHighBSE
            // 
            this.lblHighBSE.AutoSize = true;
            this.lblHighBSE.Font = new System.Drawing.Font("Verdana", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblHighBSE.ForeColor = System.Drawing.Color.Black;
            this.lblHighBSE.Location = new System.Drawing.Point(6, 72);
            this.lblHighBSE.Name = "lblHighBSE";
            this.lblHighBSE.Size = new System.Drawing.Size(27, 12);
            this.lblHighBSE.TabIndex = 100;
            this.lblHighBSE.Text = "High";
            // 
            // lblOpenBSE
            // 
            this.lblOpenBSE.AutoSize = true;
            this.lblOpenBSE.Font = new System.Drawing.Font("Verdana", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblOpenBSE.ForeColor = System.Drawing.Color.Black;
            this.lblOpenBSE.Location = new System.Drawing.Point(6, 59);
            this.lblOpenBSE.Name = "lblOpenBSE";
            this.lblOpenBSE.Size = new System.Drawing.Size(31, 12);
            this.lblOpenBSE.TabIndex = 99;
            this.lblOpenBSE.Text = "Open";
            // 
            // lblLtqBSE
            // 
            this.lblLtqBSE.AutoSize = true;
            this.lblLtqBSE.Font = new System.Drawing.Font("Verdana", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblLtqBSE.ForeColor = System.Drawing.Color.Black;
            this.lblLtqBSE.Location = new System.Drawing.Point(6, 45);
            this.lblLtqBSE.Name = "lblLtqBSE";
            this.lblLtqBSE.Size = new System.Drawing.Size(25, 12);
            this.lblLtqBSE.TabIndex = 98;
            this.lblLtqBSE.Text = "LTQ";
            // 
            // pbIndicatorBSE
            // 
            this.pbIndicatorBSE.Location = new System.Drawing.Point(11, 26);
            this.pbIndicatorBSE.Name = "pbIndicatorBSE";
            this.pbIndicatorBSE.Size = new System.Drawing.Size(22, 18);
            this.pbIndicatorBSE.TabIndex = 97;
            this.pbIndicatorBSE.TabStop = false;
            // 
            // lblLtpBSE
            // 
            this.lblLtpBSE.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.lblLtpBSE.AutoSize = true;
            this.lblLtpBSE.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblLtpBSE.ForeColor = System.Drawing.Color.Black;
            this.lblLtpBSE.Location = new System.Drawing.Point(6, 9);
            this.lblLtpBSE.Name = "lblLtpBSE";
            this.lblLtpBSE.Size = new System.Drawing.Size(70, 16);
            this.lblLtpBSE.TabIndex = 96;
            this.lblLtpBSE.Text = "BSE LTP:";
            this.lblLtpBSE.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblPchangeBSE
            // 
            this.lblPchangeBSE.AutoSize = true;
            this.lblPchangeBSE.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPchangeBSE.ForeColor = System.Drawing.Color.Black;
            this.lblPchangeBSE.Location = new System.Drawing.Point(37, 31);
            this.lblPchangeBSE.Name = "lblPchangeBSE";
            this.lblPchangeBSE.Size = new System.Drawing.Size(21, 13);
            this.lblPchangeBSE.TabIndex = 95;
            this.lblPchangeBSE.Text = "%";
            // 
            // frmConsolMBP
            // 
            this.AcceptButton = this.btnRefresh;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.AliceBlue;
            this.ClientSize = new System.Drawing.Size(394, 426);
            this.Controls.Add(this.lblErrorMsg);
            this.Controls.Add(this.lblCumSellQty);
            this.Controls.Add(this.lblCumBuyQty);
            this.Controls.Add(this.lblTotalQty);
            this.Controls.Add(this.grpControls);
            this.Controls.Add(this.fpsSell);
            this.Controls.Add(this.fpsBuy);
            this.Controls.Add(this.grpBSEData);
            this.Controls.Add(this.grpNSEData);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(410, 465);
            this.MinimizeBox = false;
            this.Name = "frmConsolMBP";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "Consolidated MBP";
            this.Activated += new System.EventHandler(this.frmConsolMBP_Activated);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmConsolMBP_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmConsolMBP_FormClosed);
            this.Load += new System.EventHandler(this.frmConsolMBP_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmConsolMBP_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.fpsSell)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fpsSell_Sheet)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fpsBuy)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fpsBuy_Sheet)).EndInit();
            this.grpControls.ResumeLayout(false);
            this.grpControls.PerformLayout();
            this.grpNSEData.ResumeLayout(false);
            this.grpNSEData.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbIndicatorNSE)).EndInit();
            this.grpBSEData.ResumeLayout(false);
            this.grpBSEData.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbIndicatorBSE)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion
    }
}
