/*
 * Shows a five-level market-by-price ladder for one security: a two-row, ten-column grid with bid
 * prices and quantities on the left, ask prices and quantities on the right, plus last price,
 * totals, trend arrow and a day-range line. Requests built by ShowMBPData or ShowSpreadMBPData go
 * out to the order server. Replies arrive as raw bytes on socket events, are moved onto the UI
 * thread, converted to structures and written into the grid. In streamer mode a reply also
 * registers the token for live updates. Broadcast events then refresh the same cells whenever
 * their token matches ExchSecID.
 */
#region NameSpaces

using System;
using System.Windows.Forms;
using System.Data;
using RaldeVia.BRAVERELComponentLayer.InteractiveLib;
using System.Runtime.InteropServices;
using RaldeVia.DrataVex.BcastLib;
using System.Reflection;
using RaldeVia.MiraVex;
using static RaldeVia.MiraVex.clsConstantsEnums;
using RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure;
using RaldeVia.DrataVex.BcastLib.BroadcastStructures;
#endregion

namespace EvtaNo.BNCSUI
{
    /// <summary>
    /// Description: DepthBar will show data in market by price
    /// </summary>
    public class frmDepthBar : Form
    {
        #region Private Variables
        // socket variables
        private clsSocketLayer mobjSocket;
        /// <summary>
        /// Source of the live depth events (NSE, BSE, asset, spread and CDX spread). They are
        /// attached in SubscribeEvents and detached in UnSubscribeEvents.
        /// </summary>
        private clsBcastHandlerLayer mobjBroadCastSocket;

        /// <summary>
        /// Every method that uses this field first assigns a new clsStreamerBCast to it. No
        /// registration state carries over between calls through this object.
        /// </summary>
        private clsStreamerBCast mobjStreamerBCast;

        // snapshot of marketwatch which contains all details real time.
        public RaldeVia.DrataVex.MarketWatch.MarketWatchSnapShot mstrSnapShot;

        // object for selected exchange security id
        public string mstrSelExchSecId;

        // exchage securities id
        public string mstrNSEExchSecID;

        // BSE exchange security id
        public string mstrBSEExchSecID;
        
        // Security name used in depth bar
        public string mstrSecName;

        // Exchange id 
        public string mstrExchID;

        // Selected scrip exchange
        public string mstrSelExch;

        // Instrument name
        public string mstrInstrumentName;

        // Open Price of the Security
        public string mstrOpenPrice;

        // Low Price of the security
        public string mstrLowPrice;

        // High Price of the Security
        public string mstrHighPrice;

        // Close Price of the security
        public string mstrClosePrice;

        // Strike price
        public string mstrStrikePrice;

        // Option Type - For optional security
        public string mstrOptionType;

        // Expiry Date
        public string mstrExpiryDt;

        // Circuit limits
        public string mstrCKT;

        // Average trade price
        public string mstrATP;

        // Market type for future and options
        public string mstrMktType;

        // Image for up image
        public System.Drawing.Image UpImage;

        // Image for Down Image
        public System.Drawing.Image DownImage;

        /// <summary>
        /// Static, so a single lock object is shared by every instance of the form. Each broadcast
        /// update holds it from the first grid write to the last label write for the matching
        /// record.
        /// </summary>
        private static object depthThread = new object();

        // Saves the selected security
        private bool mbSameSecurity;
        /// <summary>
        /// Marker that ties a reply to the request that asked for it. ShowMBPData sets 50003 and
        /// ShowSpreadMBPData sets 50002. The matching reply handler registers with the streamer
        /// only while it sees its own marker, then resets it to 0. For example, a second reply
        /// after one request finds 0 and skips registration. A reply that hits the subscription
        /// limit returns before the reset.
        /// </summary>
        private int sequenceNo;

        #endregion

        #region Properties

        //To get/set the Exchange for this form
        public string ExchSecID
        {
            // Backs onto mstrNSEExchSecID, but it is the match key for every feed: NSE and BSE
            // broadcast tokens, the "token1-token2" spread key, and streamer registration.
            // mstrBSEExchSecID is never read or written through it. ShowMBPData and
            // ShowSpreadMBPData set it; Activate only compares against it.
            get { return mstrNSEExchSecID; }
            set { mstrNSEExchSecID = value; }
        }

        //To get/set the Security name for this form
        public string GetSetSecName
        {
            // LoadExchData and LoadExchDataNew accept a reply only when its trimmed security token
            // text equals this value. For non-commodity derivatives, ShowMBPData overwrites it
            // with ExchSecID, so that comparison is then made against the token.
            get { return mstrSecName; }
            set { mstrSecName = value; }
        }

        //To get/set the intrument type for this form
        public string GetSetInstrumentType
        {
            // Used as the key into GetSegment to choose the segment, decimal places and request
            // code. The value "EQUITY" is handled separately in ShowMBPData and Activate.
            get { return mstrInstrumentName; }
            set { mstrInstrumentName = value; }
        }

        //To get/set the exchange ID for this form
        public string GetSetExchID
        {
            // Read from the global depth-bar instance to fill lblExch during broadcast and reply
            // updates.
            get { return mstrExchID; }
            set { mstrExchID = value; }
        }

        //To get/set the Open Price for this form
        public string GetSetOpenPrice
        {
            // Holds text already formatted for display. The BSE broadcast never writes it, so its
            // detail line shows whatever value was last stored here.
            get { return mstrOpenPrice; }
            set { mstrOpenPrice = value; }
        }

        //To get/set the close price for this form
        public string GetSetClosePrice
        {
            // On the NSE broadcast paths this is filled from NetPriceChange. The reply loaders and
            // the BSE broadcast fill it from ClosePrice.
            get { return mstrClosePrice; }
            set { mstrClosePrice = value; }
        }

        //To get/set hight pricefor this form
        public string GetSetHighPrice
        {
            // Day high as display text. On spread paths it holds the day-high price difference
            // instead.
            get { return mstrHighPrice; }
            set { mstrHighPrice = value; }
        }

        //To get/set low price for this form
        public string GetSetLowPrice
        {
            // Day low as display text. On spread paths it holds the day-low price difference
            // instead.
            get { return mstrLowPrice; }
            set { mstrLowPrice = value; }
        }

        //To get/set average trade price for this form
        public string GetSetATP
        {
            // The BSE broadcast fills this from WeightedAverage; the NSE paths fill it from
            // AverageTradePrice. Spread paths leave it out of the detail line.
            get { return mstrATP; }
            set { mstrATP = value; }
        }

        //To get/set the circuit limits for this form
        public string GetSetCKT
        {
            // Reply loaders build it as "upper / lower" from the circuit limits. Spread paths
            // build it as "low - high" from the spread master table. The NSE and BSE broadcasts
            // copy it from the global depth-bar instance, because those packets carry no limits
            // here.
            get { return mstrCKT; }
            set { mstrCKT = value; }
        }

        //To get/set snapshot of terminal
        public RaldeVia.DrataVex.MarketWatch.MarketWatchSnapShot GetSetSnapShot
        {
            // Set by Activate. The spread loaders read SecurityName and ExpiryDate from it to
            // query the spread master table, so Activate has to have run before any spread data is
            // loaded.
            get { return mstrSnapShot; }
            set { mstrSnapShot = value; }
        }
        /// <summary>
        /// Adds WS_EX_COMPOSITED to the window's extended style. Windows then paints the form and
        /// its children together with double buffering, which keeps the frequently rewritten grid
        /// and labels from flickering.
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                // Demands unmanaged-code permission before the creation parameters are returned;
                // the demand throws if the caller lacks that permission.
                new System.Security.Permissions.SecurityPermission(System.Security.Permissions.SecurityPermissionFlag.UnmanagedCode).Demand();
                CreateParams cp = base.CreateParams;
                cp.ExStyle = cp.ExStyle | 0x02000000;    // Turn on WS_EX_COMPOSITED
                return cp;
            }
        }
        /// <summary>
        /// Decimal places for spread broadcast prices outside segment F;
        /// UpdateFromNSESpreadBroadcast is its only reader.
        /// </summary>
        private short mintDecimalCount = 2;
        #endregion

        #region Constructor

        // Constructor of this class        
        public frmDepthBar(clsSocketLayer mobjSocket, clsBcastHandlerLayer mobjBroadCastSocket)
        {
            // Order matters here. InitializeComponent creates the controls that the next two steps
            // configure. SubscribeEvents runs last, so no socket or broadcast event can reach a
            // grid that is not yet set up.
            try
            {
                this.mobjSocket = mobjSocket;
                this.mobjBroadCastSocket = mobjBroadCastSocket;

                InitializeComponent();
                InitializeResources();
                InitializeSpread();
                SubscribeEvents();
            }
            catch (Exception ex)
            {
                // The exception is logged and swallowed. The caller still receives a form, but it
                // may be missing captions, grid setup or event subscriptions, depending on where
                // the failure happened.
                RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.LogInformation(EnumLogFOR.ExceptionLogs, MethodBase.GetCurrentMethod().ReflectedType.Name, "frmDepthBar", ex, string.Empty, EnumCriticality.critical, EnumRespOutputColor.None, string.Empty, EnumRequestType.PLAIN_TEXT);
            }
        }
        #endregion

        #region Private Methods

        //Initializes resources for this form
        private void InitializeResources()
        {
            try
            {
                // Initlialize resource in clsUICommon
                Form frm = this;
                // GetFormSettings takes the form by ref, which is why this is passed through a
                // local variable rather than directly.
                clsUICommon.GetFormSettings(ref frm, RaldeVia.MiraVex.clsConstantsEnums.EnumFormWindowType.NonDockable);

                // Every caption comes from the resource file through GetResourceString, so the
                // visible texts follow the application's resources rather than the designer
                // defaults.
                lblExch.Text = RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.GetResourceString("frmDepthBar_lblExch");
                lblLtp.Text = RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.GetResourceString("frmDepthBar_lblLtp");
                lblLtq.Text = RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.GetResourceString("frmDepthBar_lblLtq");
                lblAsk.Text = RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.GetResourceString("frmDepthBar_lblAsk");
                lblBid.Text = RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.GetResourceString("frmDepthBar_lblBid");
                lblSec.Text = RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.GetResourceString("frmDepthBar_lblSec");
                lblShowDetails.Text = RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.GetResourceString("frmDepthBar_lblShowDetails");
                lbltotalAsk_Qty.Text = RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.GetResourceString("frmDepthBar_lbltotalAsk_qty");
                lbltotalBid_Qty.Text = RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.GetResourceString("frmDepthBar_lbltotalBid_qty");

                // Loads the trend arrows using the current culture. If a resource is missing, the
                // cast yields null and the indicator simply shows nothing when that image is
                // chosen.
                UpImage = (System.Drawing.Image)RaldeVia.MiraVex.clsBALCommon.gobjclsVariable.TWSResMgr.GetObject("Up1", RaldeVia.MiraVex.clsBALCommon.gobjclsVariable.CurrentCultureInfo);
                DownImage = (System.Drawing.Image)RaldeVia.MiraVex.clsBALCommon.gobjclsVariable.TWSResMgr.GetObject("Down1", RaldeVia.MiraVex.clsBALCommon.gobjclsVariable.CurrentCultureInfo);

            }
            catch (Exception ex)
            {
                RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.LogInformation(EnumLogFOR.ExceptionLogs, MethodBase.GetCurrentMethod().ReflectedType.Name, "InitializeResources", ex, string.Empty, EnumCriticality.critical, EnumRespOutputColor.None, string.Empty, EnumRequestType.PLAIN_TEXT);
            }
        }

        // Initializes Farspread control for showing bidding data
        public void InitializeSpread()
        {
            try
            {
                // No of rows and columns in the spread control.
                fpsDepthBar_Sheet1.Rows.Count = 2;
                // Fixed layout used by every loader: row 0 holds prices (bold) and row 1 holds
                // quantities (one point smaller). Columns 0 to 4 are the bid side and columns 5 to
                // 9 the ask side. All readers and writers in this class index cells on that basis.
                fpsDepthBar_Sheet1.Columns.Count = 10;
                fpsDepthBar_Sheet1.ColumnHeader.Visible = false;
                fpsDepthBar_Sheet1.Rows[0].Font = new System.Drawing.Font(this.Font.Name, this.Font.Size, System.Drawing.FontStyle.Bold, this.Font.Unit);
                fpsDepthBar_Sheet1.Rows[1].Font = new System.Drawing.Font(this.Font.Name, this.Font.Size - 1f, System.Drawing.FontStyle.Regular, this.Font.Unit);

                // Set the columns for the spread control
                for (int i = 0; i < 5; i++)
                {
                    // Each pass styles one bid column and its mirror on the ask side. For example,
                    // i = 0 makes column 0 blue and column 5 red, and i = 4 does the same for
                    // columns 4 and 9. Every column is 65 wide and centred.
                    fpsDepthBar_Sheet1.Columns[i].ForeColor = System.Drawing.Color.Blue;
                    fpsDepthBar_Sheet1.Columns[i].Width = 65;
                    fpsDepthBar_Sheet1.Columns[i].HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;

                    fpsDepthBar_Sheet1.Columns[i + 5].ForeColor = System.Drawing.Color.Red;
                    fpsDepthBar_Sheet1.Columns[i + 5].Width = 65;
                    fpsDepthBar_Sheet1.Columns[i + 5].HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
                }

                // Get from Custom Setting
                SettingsManager.LoadSettings(clsBALCommon.gobjclsVariable.ApplicationSettingsXMLPath);
                // Stored spread settings are applied from the application settings XML after the
                // manual styling.
                SettingsManager.GetFarSpreadSettings(ref fpsDepthBar, ref fpsDepthBar_Sheet1, false, false);
                // These three settings come after the loaded ones, so a saved layout can never
                // re-enable column moving or scroll bars.
                fpsDepthBar.AllowColumnMove = false;
                fpsDepthBar.VerticalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.Never;
                fpsDepthBar.HorizontalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.Never;

            }
            catch (Exception ex)
            {
                RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.LogInformation(EnumLogFOR.ExceptionLogs, MethodBase.GetCurrentMethod().ReflectedType.Name, "InitializeSpread", ex, string.Empty, EnumCriticality.critical, EnumRespOutputColor.None, string.Empty, EnumRequestType.PLAIN_TEXT);
            }
        }

        // Event handler for load
        private void frmDepthBar_Load(System.Object sender, System.EventArgs e)
        {
            // set the text of form depth bar     
            Text = "Depth Bar     " + mstrExchID + "   " + mstrSecName;
            // The title set just above is a provisional one; Activate replaces it with the
            // resource-based title once a security is chosen.
            SetFormPosition();

            Form frm = this;
            clsUICommon.GetFormSettings(ref frm, RaldeVia.MiraVex.clsConstantsEnums.EnumFormWindowType.NonDockable);

            // Each label gets a new Font built from its current one with bold style. This runs
            // after GetFormSettings, so the bold survives whatever font those settings apply.
            lblExch.Font = new System.Drawing.Font(lblExch.Font, System.Drawing.FontStyle.Bold);
            lblSec.Font = new System.Drawing.Font(lblSec.Font, System.Drawing.FontStyle.Bold);
            lblBid.Font = new System.Drawing.Font(lblBid.Font, System.Drawing.FontStyle.Bold);
            lblAsk.Font = new System.Drawing.Font(lblAsk.Font, System.Drawing.FontStyle.Bold);
        }

        // Subscribe events for this form
        private void SubscribeEvents()
        {
            // handle event received from socket
            mobjSocket.TC_INT_EQU_MBP_RESP += new clsSocketLayer.DataReceivedEventHandler(mobjSocket_TC_INT_EQU_MBP_RESP);
            // Five socket reply events feed only two handlers. The EQU, DRV and CMD old-format
            // events go to the INT_MBP_RESP handler. The EQU and DRV "_NEW" events go to the
            // INT_MBP_RESP_NEW handler.
            mobjSocket.TC_INT_EQU_MBP_RESP_NEW += new clsSocketLayer.DataReceivedEventHandler(mobjSocket_TC_INT_EQU_MBP_RESP_NEW);
            mobjSocket.TC_INT_DRV_MBP_RESP_NEW += new clsSocketLayer.DataReceivedEventHandler(mobjSocket_TC_INT_EQU_MBP_RESP_NEW);
            mobjSocket.TC_INT_DRV_MBP_RESP += new clsSocketLayer.DataReceivedEventHandler(mobjSocket_TC_INT_EQU_MBP_RESP);
            mobjSocket.TC_INT_CMD_MBP_RESP += new clsSocketLayer.DataReceivedEventHandler(mobjSocket_TC_INT_EQU_MBP_RESP);

            // This is to show broad cast for NSE
            mobjBroadCastSocket.OnMBPBcastArrival += new clsBcastHandlerLayer.TC_MBP_BCAST_EventHandler(mobjBroadCastSocket_OnMBPBcastArrival);

            // This is to show broad cast for BSE
            mobjBroadCastSocket.OnMKTPICBcastArrival += new clsBcastHandlerLayer.TC_EQU_BSE_MARKET_PIC_BCAST_EventHandler(mobjBroadCastSocket_OnMKTPICBcastArrival);
            // Spread replies have their own handler. NSE spread broadcasts and CDX spread
            // broadcasts share mobjBroadCastSocket_OnSpreadMBPBcastArrival.
            mobjSocket.TC_INT_DRV_SPREAD_MBP_RESP += new clsSocketLayer.DataReceivedEventHandler(mobjSocket_TC_INT_DRV_SPREAD_MBP_RESP);
            mobjBroadCastSocket.OnSpreadMBPBcastArrival += new clsBcastHandlerLayer.TC_MBP_SPREAD_BCAST_EventHandler(mobjBroadCastSocket_OnSpreadMBPBcastArrival);
            // Asset broadcasts use the same delegate type as NSE MBP broadcasts but a separate
            // handler, which only acts for segments C and F.
            mobjBroadCastSocket.OnMBPAssetBcastArrival += new clsBcastHandlerLayer.TC_MBP_BCAST_EventHandler(mobjBroadCastSocket_OnMBPAssetBcastArrival);

            //Spread CDX
            mobjBroadCastSocket.OnCDXSpreadMBPBcastArrival += new clsBcastHandlerLayer.TC_MBP_SPREAD_BCAST_EventHandler(mobjBroadCastSocket_OnSpreadMBPBcastArrival);
        }

        // UnSubscribe events for this form
        private void UnSubscribeEvents()
        {
            // UnSubscribe events for incoming data from socket
            mobjSocket.TC_INT_EQU_MBP_RESP -= new clsSocketLayer.DataReceivedEventHandler(mobjSocket_TC_INT_EQU_MBP_RESP);
            // Each removal creates a fresh delegate. It still detaches the earlier subscription
            // because delegates compare equal when target and method match. Every event attached
            // in SubscribeEvents has a matching removal here.
            mobjSocket.TC_INT_DRV_MBP_RESP -= new clsSocketLayer.DataReceivedEventHandler(mobjSocket_TC_INT_EQU_MBP_RESP);
            mobjSocket.TC_INT_EQU_MBP_RESP_NEW -= new clsSocketLayer.DataReceivedEventHandler(mobjSocket_TC_INT_EQU_MBP_RESP_NEW);
            mobjSocket.TC_INT_DRV_MBP_RESP_NEW -= new clsSocketLayer.DataReceivedEventHandler(mobjSocket_TC_INT_EQU_MBP_RESP_NEW);
            mobjSocket.TC_INT_CMD_MBP_RESP -= new clsSocketLayer.DataReceivedEventHandler(mobjSocket_TC_INT_EQU_MBP_RESP);
            mobjBroadCastSocket.OnMBPBcastArrival -= new clsBcastHandlerLayer.TC_MBP_BCAST_EventHandler(mobjBroadCastSocket_OnMBPBcastArrival);
            mobjBroadCastSocket.OnMKTPICBcastArrival -= new clsBcastHandlerLayer.TC_EQU_BSE_MARKET_PIC_BCAST_EventHandler(mobjBroadCastSocket_OnMKTPICBcastArrival);

            mobjSocket.TC_INT_DRV_SPREAD_MBP_RESP -= new clsSocketLayer.DataReceivedEventHandler(mobjSocket_TC_INT_DRV_SPREAD_MBP_RESP);
            mobjBroadCastSocket.OnSpreadMBPBcastArrival -= new clsBcastHandlerLayer.TC_MBP_SPREAD_BCAST_EventHandler(mobjBroadCastSocket_OnSpreadMBPBcastArrival);
            mobjBroadCastSocket.OnMBPAssetBcastArrival -= new clsBcastHandlerLayer.TC_MBP_BCAST_EventHandler(mobjBroadCastSocket_OnMBPAssetBcastArrival);
            mobjBroadCastSocket.OnCDXSpreadMBPBcastArrival -= new clsBcastHandlerLayer.TC_MBP_SPREAD_BCAST_EventHandler(mobjBroadCastSocket_OnSpreadMBPBcastArrival);

            // In streamer mode this unregisters the token currently shown, using the exchange,
            // instrument and market type still stored on the form, and then clears mbSameSecurity.
            if (clsVariables.RegistryBCastMode == RaldeVia.MiraVex.clsConstantsEnums.EnumBCastMode.Streamer || clsVariables.RegistryBCastMode == RaldeVia.MiraVex.clsConstantsEnums.EnumBCastMode.StreamerOnly)
            {
                mobjStreamerBCast = new clsStreamerBCast();

                byte[] pByteStreamerBuffer = null;
                pByteStreamerBuffer = mobjStreamerBCast.UnRegTokenIdFromStreamer(mstrExchID, ExchSecID, mstrInstrumentName, mstrMktType);
                clsMain.gobjFrmMdi.SendDataToStreamer(pByteStreamerBuffer);
                mbSameSecurity = false;
            }
        }

        // Sets the form position in the form control
        private void SetFormPosition()
        {
            // Position index 0 is passed to SettingsManager, which places the form from stored
            // settings.
            SettingsManager.SetFormPosition(this, 0);
        }

        // update depthbar value from NSE boradcast event
        private void UpdateFromNSEBroadcast(INT_MBP_BCAST lobjMBP)
        {
            try
            {
                // j and jCounter are the price and quantity rows. iKCounter starts at column 4 and
                // counts down across bid levels, while kCounter starts at column 5 and counts up
                // across ask levels.
                long lBuying = 0;
                long lSummingOfferQty = 0;
                int iKCounter = 4;
                int kCounter = 5;
                int j = 0;
                int jCounter = 1;
                string strInstType = string.Empty;
                // The segment lookup decides which of the two NSE broadcast handlers acts. This
                // one proceeds only for segments other than C and F; UpdateFromNSEAssetBroadcast
                // handles those two.
                strInstType = clsBALCommon.gobjclsVariable.GetSegment[GetSetInstrumentType];
                if (strInstType != "C" && strInstType != "F")
                {
                    for (int k = 0; k < lobjMBP.NoOfRecords; k++)
                    {
                        // A broadcast packet can carry several records. Only a record whose token
                        // text equals ExchSecID is drawn; if none match, the form is left
                        // unchanged.
                        if (lobjMBP.MboMbpData[k].Token_Id.ToString() == this.ExchSecID)
                        {
                            // The lock is taken per matching record and released after the detail
                            // line is written.
                            System.Threading.Monitor.Enter(depthThread);

                            // Level j1 = 0 writes the bid to column 4 and the ask to column 5.
                            // Level 4 writes them to columns 0 and 9. The best prices therefore
                            // sit next to each other in the middle of the grid.
                            for (int j1 = 0; j1 <= 4; j1++)
                            {
                                if (strInstType == "F" || strInstType == "C")
                                {
                                    fpsDepthBar_Sheet1.Cells[j, iKCounter].Value = clsBALCommon.gobjclsFunction.Moneyformat(lobjMBP.MboMbpData[k].MBPRecords[j1].BuyPrice.ToString(), RaldeVia.MiraVex.clsVariables.DecimalSettingforCdx);
                                }
                                else
                                {
                                    fpsDepthBar_Sheet1.Cells[j, iKCounter].Value = clsBALCommon.gobjclsFunction.Moneyformat(lobjMBP.MboMbpData[k].MBPRecords[j1].BuyPrice.ToString(), 2);
                                }
                                fpsDepthBar_Sheet1.Cells[jCounter, iKCounter].Value = clsBALCommon.gobjclsFunction.Moneyformat(lobjMBP.MboMbpData[k].MBPRecords[j1].BuyQty.ToString(), 0);
                                // The running sums over the five levels become the Total Bid and
                                // Total Ask labels below; each update starts again from zero.
                                lBuying = lBuying + lobjMBP.MboMbpData[k].MBPRecords[j1].BuyQty;
                                iKCounter = iKCounter - 1;
                                if (strInstType == "F" || strInstType == "C")
                                {
                                    fpsDepthBar_Sheet1.Cells[j, kCounter].Value = clsBALCommon.gobjclsFunction.Moneyformat(lobjMBP.MboMbpData[k].MBPRecords[j1].SellPrice.ToString(), RaldeVia.MiraVex.clsVariables.DecimalSettingforCdx);
                                }
                                else
                                {
                                    fpsDepthBar_Sheet1.Cells[j, kCounter].Value = clsBALCommon.gobjclsFunction.Moneyformat(lobjMBP.MboMbpData[k].MBPRecords[j1].SellPrice.ToString(), 2);
                                }
                                fpsDepthBar_Sheet1.Cells[jCounter, kCounter].Value = clsBALCommon.gobjclsFunction.Moneyformat(lobjMBP.MboMbpData[k].MBPRecords[j1].SellQty.ToString(), 0);
                                lSummingOfferQty = lSummingOfferQty + lobjMBP.MboMbpData[k].MBPRecords[j1].SellQty;
                                kCounter = kCounter + 1;
                            }
                            // Trend arrow from LastTradedPrice minus NetPriceChange. For example,
                            // 105 − 100 = 5 shows UpImage, 95 − 100 shows DownImage, and equal
                            // values clear the picture.
                            if (lobjMBP.MboMbpData[k].LastTradedPrice - lobjMBP.MboMbpData[k].NetPriceChange > 0)
                            {
                                this.Indicator.Image = this.UpImage;
                            }
                            else if (lobjMBP.MboMbpData[k].LastTradedPrice - lobjMBP.MboMbpData[k].NetPriceChange < 0)
                            {
                                this.Indicator.Image = this.DownImage;
                            }
                            else
                            {
                                this.Indicator.Image = null;
                            }

                            // Exchange and security labels are read from the global depth-bar
                            // instance held by the MDI form, not from this instance's fields.
                            lblExch.Text = clsMain.gobjFrmMdi.gobjfrmDepthBar.GetSetExchID;

                            lblSec.Text = clsMain.gobjFrmMdi.gobjfrmDepthBar.GetSetSecName;



                            // Totals are formatted with 0 decimals. The leading space in the ask
                            // caption is part of the displayed text.
                            lbltotalAsk_Qty.Text = " Total Ask Qty:  " + clsBALCommon.gobjclsFunction.Moneyformat(lSummingOfferQty.ToString(), 0);
                            lbltotalBid_Qty.Text = "Total Bid Qty:  " + clsBALCommon.gobjclsFunction.Moneyformat(lBuying.ToString(), 0);
                            if (strInstType == "F" || strInstType == "C")
                            {
                                GetSetHighPrice = clsBALCommon.gobjclsFunction.Moneyformat(lobjMBP.MboMbpData[k].HighPrice.ToString(), RaldeVia.MiraVex.clsVariables.DecimalSettingforCdx);
                                GetSetLowPrice = clsBALCommon.gobjclsFunction.Moneyformat(lobjMBP.MboMbpData[k].LowPrice.ToString(), RaldeVia.MiraVex.clsVariables.DecimalSettingforCdx);
                                // The "Close" figure on this path is taken from NetPriceChange and
                                // formatted like a price.
                                GetSetClosePrice = clsBALCommon.gobjclsFunction.Moneyformat(lobjMBP.MboMbpData[k].NetPriceChange.ToString(), RaldeVia.MiraVex.clsVariables.DecimalSettingforCdx);
                                GetSetATP = clsBALCommon.gobjclsFunction.Moneyformat(lobjMBP.MboMbpData[k].AverageTradePrice.ToString(), RaldeVia.MiraVex.clsVariables.DecimalSettingforCdx);
                                lblLtp.Text = clsBALCommon.gobjclsFunction.Moneyformat(lobjMBP.MboMbpData[k].LastTradedPrice.ToString(), RaldeVia.MiraVex.clsVariables.DecimalSettingforCdx);
                                // Open is not in the packet. It is the global instance's stored
                                // open price, reformatted with the CDX decimal setting.
                                GetSetOpenPrice = clsBALCommon.gobjclsFunction.Moneyformat(clsMain.gobjFrmMdi.gobjfrmDepthBar.GetSetOpenPrice, RaldeVia.MiraVex.clsVariables.DecimalSettingforCdx);
                            }
                            else
                            {
                                GetSetHighPrice = clsBALCommon.gobjclsFunction.Moneyformat(lobjMBP.MboMbpData[k].HighPrice.ToString(), 2);
                                GetSetLowPrice = clsBALCommon.gobjclsFunction.Moneyformat(lobjMBP.MboMbpData[k].LowPrice.ToString(), 2);
                                GetSetClosePrice = clsBALCommon.gobjclsFunction.Moneyformat(lobjMBP.MboMbpData[k].NetPriceChange.ToString(), 2);
                                GetSetATP = clsBALCommon.gobjclsFunction.Moneyformat(lobjMBP.MboMbpData[k].AverageTradePrice.ToString(), 2);
                                lblLtp.Text = clsBALCommon.gobjclsFunction.Moneyformat(lobjMBP.MboMbpData[k].LastTradedPrice.ToString(), 2);
                                // Outside the CDX branch, the open price is copied from the global
                                // instance as stored, without reformatting.
                                GetSetOpenPrice = clsMain.gobjFrmMdi.gobjfrmDepthBar.GetSetOpenPrice;

                            }
                            lblLtq.Text = clsBALCommon.gobjclsFunction.Moneyformat(lobjMBP.MboMbpData[k].LastTradedQty.ToString(), 0);
                            // Circuit limits are carried over from the global instance; only a
                            // reply loader computes them.
                            GetSetCKT = clsMain.gobjFrmMdi.gobjfrmDepthBar.GetSetCKT;
                            // Two-line detail text. The first line holds high, low and ATP; the
                            // second holds open, circuit limits and close, joined by a newline
                            // character.
                            lblShowDetails.Text = "High: " + GetSetHighPrice + "  Low: " + GetSetLowPrice + "  ATP: " + GetSetATP + "\n" + "Open: " + GetSetOpenPrice + "  CKT: " + GetSetCKT + "  Close: " + GetSetClosePrice;

                            System.Threading.Monitor.Exit(depthThread);
                        }
                    }

                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(EnumLogFOR.ExceptionLogs, MethodBase.GetCurrentMethod().ReflectedType.Name, "UpdateFromNSEBroadcast", ex, string.Empty, EnumCriticality.critical, EnumRespOutputColor.None, string.Empty, EnumRequestType.PLAIN_TEXT);
            }
        }

        // update depthbar value from NSE Asset boradcast event
        private void UpdateFromNSEAssetBroadcast(INT_MBP_BCAST lobjMBP)
        {
            try
            {
                long lBuying = 0;
                long lSummingOfferQty = 0;
                int iKCounter = 4;
                int kCounter = 5;
                int j = 0;
                int jCounter = 1;
                string strInstType = string.Empty;
                strInstType = clsBALCommon.gobjclsVariable.GetSegment[GetSetInstrumentType];
                // The complement of UpdateFromNSEBroadcast's filter: only segments C and F are
                // drawn here, so prices use DecimalSettingforCdx.
                if (strInstType == "C" || strInstType == "F")
                {
                    for (int k = 0; k < lobjMBP.NoOfRecords; k++)
                    {
                        // Same token match and cell layout as the NSE broadcast. Both methods must
                        // keep the same column order so that the grid reads consistently whichever
                        // one ran last.
                        if (lobjMBP.MboMbpData[k].Token_Id.ToString() == this.ExchSecID)
                        {
                            System.Threading.Monitor.Enter(depthThread);

                            for (int j1 = 0; j1 <= 4; j1++)
                            {
                                if (strInstType == "C" || strInstType == "F")
                                {
                                    fpsDepthBar_Sheet1.Cells[j, iKCounter].Value = clsBALCommon.gobjclsFunction.Moneyformat(lobjMBP.MboMbpData[k].MBPRecords[j1].BuyPrice.ToString(), RaldeVia.MiraVex.clsVariables.DecimalSettingforCdx);
                                }
                                else
                                {
                                    fpsDepthBar_Sheet1.Cells[j, iKCounter].Value = clsBALCommon.gobjclsFunction.Moneyformat(lobjMBP.MboMbpData[k].MBPRecords[j1].BuyPrice.ToString(), 2);
                                }
                                fpsDepthBar_Sheet1.Cells[jCounter, iKCounter].Value = clsBALCommon.gobjclsFunction.Moneyformat(lobjMBP.MboMbpData[k].MBPRecords[j1].BuyQty.ToString(), 0);
                                lBuying = lBuying + lobjMBP.MboMbpData[k].MBPRecords[j1].BuyQty;
                                iKCounter = iKCounter - 1;
                                if (strInstType == "C" || strInstType == "F")
                                {
                                    fpsDepthBar_Sheet1.Cells[j, kCounter].Value = clsBALCommon.gobjclsFunction.Moneyformat(lobjMBP.MboMbpData[k].MBPRecords[j1].SellPrice.ToString(), RaldeVia.MiraVex.clsVariables.DecimalSettingforCdx);
                                }
                                else
                                {
                                    fpsDepthBar_Sheet1.Cells[j, kCounter].Value = clsBALCommon.gobjclsFunction.Moneyformat(lobjMBP.MboMbpData[k].MBPRecords[j1].SellPrice.ToString(), 2);
                                }
                                fpsDepthBar_Sheet1.Cells[jCounter, kCounter].Value = clsBALCommon.gobjclsFunction.Moneyformat(lobjMBP.MboMbpData[k].MBPRecords[j1].SellQty.ToString(), 0);
                                lSummingOfferQty = lSummingOfferQty + lobjMBP.MboMbpData[k].MBPRecords[j1].SellQty;
                                kCounter = kCounter + 1;
                            }
                            // Same rule as the NSE path: LastTradedPrice minus NetPriceChange
                            // picks the up, down or empty arrow.
                            if (lobjMBP.MboMbpData[k].LastTradedPrice - lobjMBP.MboMbpData[k].NetPriceChange > 0)
                            {
                                this.Indicator.Image = this.UpImage;
                            }
                            else if (lobjMBP.MboMbpData[k].LastTradedPrice - lobjMBP.MboMbpData[k].NetPriceChange < 0)
                            {
                                this.Indicator.Image = this.DownImage;
                            }
                            else
                            {
                                this.Indicator.Image = null;
                            }

                            lblExch.Text = clsMain.gobjFrmMdi.gobjfrmDepthBar.GetSetExchID;

                            lblSec.Text = clsMain.gobjFrmMdi.gobjfrmDepthBar.GetSetSecName;
                            


                            lbltotalAsk_Qty.Text = " Total Ask Qty:  " + clsBALCommon.gobjclsFunction.Moneyformat(lSummingOfferQty.ToString(), 0);
                            lbltotalBid_Qty.Text = "Total Bid Qty:  " + clsBALCommon.gobjclsFunction.Moneyformat(lBuying.ToString(), 0);
                            if (strInstType == "C" || strInstType == "F")
                            {
                                GetSetHighPrice = clsBALCommon.gobjclsFunction.Moneyformat(lobjMBP.MboMbpData[k].HighPrice.ToString(), RaldeVia.MiraVex.clsVariables.DecimalSettingforCdx);
                                GetSetLowPrice = clsBALCommon.gobjclsFunction.Moneyformat(lobjMBP.MboMbpData[k].LowPrice.ToString(), RaldeVia.MiraVex.clsVariables.DecimalSettingforCdx);
                                GetSetClosePrice = clsBALCommon.gobjclsFunction.Moneyformat(lobjMBP.MboMbpData[k].NetPriceChange.ToString(), RaldeVia.MiraVex.clsVariables.DecimalSettingforCdx);
                                GetSetATP = clsBALCommon.gobjclsFunction.Moneyformat(lobjMBP.MboMbpData[k].AverageTradePrice.ToString(), RaldeVia.MiraVex.clsVariables.DecimalSettingforCdx);
                                lblLtp.Text = clsBALCommon.gobjclsFunction.Moneyformat(lobjMBP.MboMbpData[k].LastTradedPrice.ToString(), RaldeVia.MiraVex.clsVariables.DecimalSettingforCdx);
                                // The open price again comes from the global instance rather than
                                // the packet, here reformatted with the CDX decimals.
                                GetSetOpenPrice = clsBALCommon.gobjclsFunction.Moneyformat(clsMain.gobjFrmMdi.gobjfrmDepthBar.GetSetOpenPrice, RaldeVia.MiraVex.clsVariables.DecimalSettingforCdx);
                            }
                            else
                            {
                                GetSetHighPrice = clsBALCommon.gobjclsFunction.Moneyformat(lobjMBP.MboMbpData[k].HighPrice.ToString(), 2);
                                GetSetLowPrice = clsBALCommon.gobjclsFunction.Moneyformat(lobjMBP.MboMbpData[k].LowPrice.ToString(), 2);
                                GetSetClosePrice = clsBALCommon.gobjclsFunction.Moneyformat(lobjMBP.MboMbpData[k].NetPriceChange.ToString(), 2);
                                GetSetATP = clsBALCommon.gobjclsFunction.Moneyformat(lobjMBP.MboMbpData[k].AverageTradePrice.ToString(), 2);
                                lblLtp.Text = clsBALCommon.gobjclsFunction.Moneyformat(lobjMBP.MboMbpData[k].LastTradedPrice.ToString(), 2);
                                GetSetOpenPrice = clsMain.gobjFrmMdi.gobjfrmDepthBar.GetSetOpenPrice;

                            }
                            lblLtq.Text = clsBALCommon.gobjclsFunction.Moneyformat(lobjMBP.MboMbpData[k].LastTradedQty.ToString(), 0);
                            GetSetCKT = clsMain.gobjFrmMdi.gobjfrmDepthBar.GetSetCKT;
                            lblShowDetails.Text = "High: " + GetSetHighPrice + "  Low: " + GetSetLowPrice + "  ATP: " + GetSetATP + "\n" + "Open: " + GetSetOpenPrice + "  CKT: " + GetSetCKT + "  Close: " + GetSetClosePrice;

                            System.Threading.Monitor.Exit(depthThread);
                        }
                    }

                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(EnumLogFOR.ExceptionLogs, MethodBase.GetCurrentMethod().ReflectedType.Name, "UpdateFromNSEAssetBroadcast", ex, string.Empty, EnumCriticality.critical, EnumRespOutputColor.None, string.Empty, EnumRequestType.PLAIN_TEXT);
            }

        }

        // update depthbar value from BSE boradcast event
        private void UpdateFromBSEBroadcast(INT_MKT_PIC_DETAIL_BCAST_BSE lobjMBP)
        {
            try
            {
                long lBuying = 0;
                long lSummingOfferQty = 0;
                int iKCounter = 4;
                int kCounter = 5;
                int j = 0;
                int jCounter = 1;

                // BSE records pass through no segment filter, and every price is formatted with
                // two decimals.
                for (int k = 0; k < lobjMBP.NoOfRecords; k++)
                {
                    if (lobjMBP.MboMbpData[k].Token_Id.ToString() == this.ExchSecID)
                    {
                        System.Threading.Monitor.Enter(depthThread);

                        for (int j1 = 0; j1 <= 4; j1++)
                        {
                            fpsDepthBar_Sheet1.Cells[j, iKCounter].Value = clsBALCommon.gobjclsFunction.Moneyformat(lobjMBP.MboMbpData[k].MBPRecords[j1].BuyPrice.ToString(), 2);
                            fpsDepthBar_Sheet1.Cells[jCounter, iKCounter].Value = clsBALCommon.gobjclsFunction.Moneyformat(lobjMBP.MboMbpData[k].MBPRecords[j1].BuyQty.ToString(), 0);
                            lBuying = lBuying + lobjMBP.MboMbpData[k].MBPRecords[j1].BuyQty;
                            iKCounter = iKCounter - 1;
                            fpsDepthBar_Sheet1.Cells[j, kCounter].Value = clsBALCommon.gobjclsFunction.Moneyformat(lobjMBP.MboMbpData[k].MBPRecords[j1].SellPrice.ToString(), 2);
                            fpsDepthBar_Sheet1.Cells[jCounter, kCounter].Value = clsBALCommon.gobjclsFunction.Moneyformat(lobjMBP.MboMbpData[k].MBPRecords[j1].SellQty.ToString(), 0);
                            lSummingOfferQty = lSummingOfferQty + lobjMBP.MboMbpData[k].MBPRecords[j1].SellQty;
                            kCounter = kCounter + 1;
                         
                        }

                        // The BSE trend compares LastTradedPrice with ClosePrice. For example, LTP
                        // 210 against close 200 shows UpImage.
                        if (lobjMBP.MboMbpData[k].LastTradedPrice - lobjMBP.MboMbpData[k].ClosePrice > 0)
                        {
                            this.Indicator.Image = this.UpImage;
                        }
                        else if (lobjMBP.MboMbpData[k].LastTradedPrice - lobjMBP.MboMbpData[k].ClosePrice < 0)
                        {
                            this.Indicator.Image = this.DownImage;
                        }
                        else
                        {
                            this.Indicator.Image = null;
                        }
                       
                        lblExch.Text = clsMain.gobjFrmMdi.gobjfrmDepthBar.GetSetExchID;

                        lblSec.Text = clsMain.gobjFrmMdi.gobjfrmDepthBar.GetSetSecName;
                   
                        lbltotalAsk_Qty.Text = " Total Ask Qty:  " + clsBALCommon.gobjclsFunction.Moneyformat(lSummingOfferQty.ToString(), 0);
                        lbltotalBid_Qty.Text = "Total Bid Qty:  " + clsBALCommon.gobjclsFunction.Moneyformat(lBuying.ToString(), 0);
                        GetSetHighPrice = clsBALCommon.gobjclsFunction.Moneyformat(lobjMBP.MboMbpData[k].HighPrice.ToString(), 2);
                        GetSetLowPrice = clsBALCommon.gobjclsFunction.Moneyformat(lobjMBP.MboMbpData[k].LowPrice.ToString(), 2);
                        // ATP on the BSE path comes from WeightedAverage.
                        GetSetATP = clsBALCommon.gobjclsFunction.Moneyformat(lobjMBP.MboMbpData[k].WeightedAverage.ToString(), 2);
                        // Close on the BSE path is the packet's ClosePrice, unlike the NSE
                        // broadcast, which uses NetPriceChange.
                        GetSetClosePrice = clsBALCommon.gobjclsFunction.Moneyformat(lobjMBP.MboMbpData[k].ClosePrice.ToString(), 2);
                        lblLtp.Text = clsBALCommon.gobjclsFunction.Moneyformat(lobjMBP.MboMbpData[k].LastTradedPrice.ToString(), 2);
                        lblLtq.Text = clsBALCommon.gobjclsFunction.Moneyformat(lobjMBP.MboMbpData[k].LastTradedQty.ToString(), 0);
                        GetSetCKT = clsMain.gobjFrmMdi.gobjfrmDepthBar.GetSetCKT;

                        // Open is not refreshed on this path, so the detail line shows whatever
                        // GetSetOpenPrice last held.
                        lblShowDetails.Text = "High: " + GetSetHighPrice + "  Low: " + GetSetLowPrice + "  ATP: " + GetSetATP + "\n" + "Open: " + GetSetOpenPrice + "  CKT: " + GetSetCKT + "  Close: " + GetSetClosePrice;

                        System.Threading.Monitor.Exit(depthThread);
                    }
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(EnumLogFOR.ExceptionLogs, MethodBase.GetCurrentMethod().ReflectedType.Name, "UpdateFromBSEBroadcast", ex, string.Empty, EnumCriticality.critical, EnumRespOutputColor.None, string.Empty, EnumRequestType.PLAIN_TEXT);
            }
        }

        // Load depth bar data from data recieved from exchange like NSE or BSE
        private void LoadExchData(INT_MBP_RESP lobjMBP, string lstrExchID)
        {
            try
            {
                // MBPRecords holds ten entries. j walks the buy records 0 to 4. jCounter walks the
                // sell records 5 to 9 and is also the ask column they are written to.
                int j = 0;
                int jCounter = 5;

                int iCounter = 0;
                int iCounter2 = 1;
                long lBuying = 0;
                long lSelling = 0;
                int iKCounter = 4;
                int kCounter = 5;

                // The reply is drawn only if its security token matches GetSetSecName; any other
                // reply is ignored silently.
                if (clsBALCommon.gobjclsFunction.getString(lobjMBP.SecIDToken.strSettler).Trim() == GetSetSecName)
                {
                    for (int i = 0; i <= 4; i++)
                    {
                        // Segment F uses the CDX decimal setting; every other segment uses two
                        // decimals.
                        if (lobjMBP.IntRespHeader.Segment.ToString() == "F")
                        {
                            fpsDepthBar_Sheet1.Cells[iCounter, iKCounter].Value = clsBALCommon.gobjclsFunction.Moneyformat(lobjMBP.MBPRecords[j].Price.ToString(), RaldeVia.MiraVex.clsVariables.DecimalSettingforCdx);
                        }
                        else
                        {
                            fpsDepthBar_Sheet1.Cells[iCounter, iKCounter].Value = clsBALCommon.gobjclsFunction.Moneyformat(lobjMBP.MBPRecords[j].Price.ToString(), 2);
                        }
                        // At i = 0, record 0 (best bid) goes to column 4 and record 5 goes to
                        // column 5. At i = 4, record 4 goes to column 0 and record 9 to column 9.
                        fpsDepthBar_Sheet1.Cells[iCounter2, iKCounter].Value = clsBALCommon.gobjclsFunction.Moneyformat(lobjMBP.MBPRecords[j].Qty.ToString(), 0);
                        lBuying = lBuying + lobjMBP.MBPRecords[j].Qty;
                        j = j + 1;
                        iKCounter = iKCounter - 1;
                        if (lobjMBP.IntRespHeader.Segment.ToString() == "F")
                        {
                            fpsDepthBar_Sheet1.Cells[iCounter, jCounter].Value = clsBALCommon.gobjclsFunction.Moneyformat(lobjMBP.MBPRecords[jCounter].Price.ToString(), RaldeVia.MiraVex.clsVariables.DecimalSettingforCdx);
                        }
                        else
                        {
                            fpsDepthBar_Sheet1.Cells[iCounter, jCounter].Value = clsBALCommon.gobjclsFunction.Moneyformat(lobjMBP.MBPRecords[jCounter].Price.ToString(), 2);
                        }
                        fpsDepthBar_Sheet1.Cells[iCounter2, jCounter].Value = clsBALCommon.gobjclsFunction.Moneyformat(lobjMBP.MBPRecords[jCounter].Qty.ToString(), 0);
                        lSelling = lSelling + lobjMBP.MBPRecords[jCounter].Qty;
                        jCounter = jCounter + 1;
                        kCounter = kCounter + 1;
                    }
                    lbltotalAsk_Qty.Text = " Total Ask Qty:  " + clsBALCommon.gobjclsFunction.Moneyformat(lSelling.ToString(), 0);
                    lbltotalBid_Qty.Text = "Total Bid Qty:  " + clsBALCommon.gobjclsFunction.Moneyformat(lBuying.ToString(), 0);
                    // Same up, down or empty rule as the broadcasts, using this reply's
                    // LastTradedPrice and NetPriceChange.
                    if (lobjMBP.LastTradedPrice - lobjMBP.NetPriceChange > 0)
                    {
                        this.Indicator.Image = this.UpImage;
                    }
                    else if (lobjMBP.LastTradedPrice - lobjMBP.NetPriceChange < 0)
                    {
                        this.Indicator.Image = this.DownImage;
                    }
                    else
                    {
                        this.Indicator.Image = null;
                    }

                    GetSetOpenPrice = clsBALCommon.gobjclsFunction.Moneyformat(lobjMBP.OpenPrice.ToString(), 0).ToString();
                    // Default circuit text divides each limit by 100 and keeps two decimals. For
                    // example, an upper limit of 123456 and a lower of 100000 give "1234.56 /
                    // 1000.00".
                    GetSetCKT = clsBALCommon.gobjclsFunction.Moneyformat(Convert.ToString(clsBALCommon.gobjclsFunction.ConvertToDouble(lobjMBP.UpperCktLimit.ToString()) / 100), 2).ToString() + " / " + clsBALCommon.gobjclsFunction.Moneyformat(Convert.ToString(clsBALCommon.gobjclsFunction.ConvertToDouble(lobjMBP.LowerCktLimit.ToString()) / 100), 2).ToString();
                    if (lobjMBP.IntRespHeader.Segment.ToString() == "F")
                    {
                        // Segment F divides by 10000000 instead and uses DecimalPrecisionCdx. For
                        // example, 12345678 becomes 1.2345678 before rounding to that precision.
                        GetSetCKT = clsBALCommon.gobjclsFunction.Moneyformat(Convert.ToString(clsBALCommon.gobjclsFunction.ConvertToDouble(lobjMBP.UpperCktLimit.ToString()) / 10000000), clsBALCommon.gobjclsVariable.DecimalPrecisionCdx).ToString() + " / " + clsBALCommon.gobjclsFunction.Moneyformat(Convert.ToString(clsBALCommon.gobjclsFunction.ConvertToDouble(lobjMBP.LowerCktLimit.ToString()) / 10000000), clsBALCommon.gobjclsVariable.DecimalPrecisionCdx).ToString();
                        GetSetOpenPrice = clsBALCommon.gobjclsFunction.Moneyformat(lobjMBP.OpenPrice.ToString(), RaldeVia.MiraVex.clsVariables.DecimalSettingforCdx);
                        GetSetHighPrice = clsBALCommon.gobjclsFunction.Moneyformat(lobjMBP.HighPrice.ToString(), RaldeVia.MiraVex.clsVariables.DecimalSettingforCdx);
                        GetSetLowPrice = clsBALCommon.gobjclsFunction.Moneyformat(lobjMBP.LowPrice.ToString(), RaldeVia.MiraVex.clsVariables.DecimalSettingforCdx);
                        GetSetATP = clsBALCommon.gobjclsFunction.Moneyformat(lobjMBP.AverageTradePrice.ToString(), RaldeVia.MiraVex.clsVariables.DecimalSettingforCdx);
                        GetSetClosePrice = clsBALCommon.gobjclsFunction.Moneyformat(lobjMBP.ClosePrice.ToString(), RaldeVia.MiraVex.clsVariables.DecimalSettingforCdx);
                        lblLtp.Text = clsBALCommon.gobjclsFunction.Moneyformat(lobjMBP.LastTradedPrice.ToString(), RaldeVia.MiraVex.clsVariables.DecimalSettingforCdx);
                    }
                    else
                    {
                        // Outside segment F, open, high, low, ATP and close are stored with plain
                        // ToString and no money formatting; only LTP is formatted, with two
                        // decimals.
                        GetSetOpenPrice = lobjMBP.OpenPrice.ToString();
                        GetSetHighPrice = lobjMBP.HighPrice.ToString();
                        GetSetLowPrice = lobjMBP.LowPrice.ToString();
                        GetSetATP = lobjMBP.AverageTradePrice.ToString();
                        GetSetClosePrice = lobjMBP.ClosePrice.ToString();
                        lblLtp.Text = clsBALCommon.gobjclsFunction.Moneyformat(lobjMBP.LastTradedPrice.ToString(), 2);

                    }
                    lblShowDetails.Text = "High: " + GetSetHighPrice + "  Low: " + GetSetLowPrice + "  ATP: " + GetSetATP + "\n" + "Open: " + GetSetOpenPrice + "  CKT: " + GetSetCKT + "  Close: " + GetSetClosePrice;

                    lblExch.Text = clsMain.gobjFrmMdi.gobjfrmDepthBar.GetSetExchID;

                    // The last traded quantity comes from LastTradeQty on the reply structure,
                    // formatted with 0 decimals.
                    lblLtq.Text = clsBALCommon.gobjclsFunction.Moneyformat(lobjMBP.LastTradeQty.ToString(), 0);

                    lblSec.Text = clsMain.gobjFrmMdi.gobjfrmDepthBar.GetSetSecName;
                    
                }

            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(EnumLogFOR.ExceptionLogs, MethodBase.GetCurrentMethod().ReflectedType.Name, "LoadExchData", ex, string.Empty, EnumCriticality.critical, EnumRespOutputColor.None, string.Empty, EnumRequestType.PLAIN_TEXT);
            }
        }

        // Load depth bar data from data recieved from exchange like NSE or BSE
        private void LoadExchDataNew(INT_MBP_RESP_NEW lobjMBP, string lstrExchID)
        {
            try
            {
                int j = 0;
                int jCounter = 5;

                int iCounter = 0;
                int iCounter2 = 1;
                long lBuying = 0;
                long lSelling = 0;
                int iKCounter = 4;
                int kCounter = 5;

                // Mirrors LoadExchData for the INT_MBP_RESP_NEW layout: same guard, the same
                // ten-record split and the same label rules. Any change to one should be applied
                // to the other.
                if (clsBALCommon.gobjclsFunction.getString(lobjMBP.SecIDToken.strSettler).Trim() == GetSetSecName)
                {
                    for (int i = 0; i <= 4; i++)
                    {
                        if (lobjMBP.IntRespHeader.Segment.ToString() == "F")
                        {
                            fpsDepthBar_Sheet1.Cells[iCounter, iKCounter].Value = clsBALCommon.gobjclsFunction.Moneyformat(lobjMBP.MBPRecords[j].Price.ToString(), RaldeVia.MiraVex.clsVariables.DecimalSettingforCdx);
                        }
                        else
                        {
                            fpsDepthBar_Sheet1.Cells[iCounter, iKCounter].Value = clsBALCommon.gobjclsFunction.Moneyformat(lobjMBP.MBPRecords[j].Price.ToString(), 2);
                        }
                        fpsDepthBar_Sheet1.Cells[iCounter2, iKCounter].Value = clsBALCommon.gobjclsFunction.Moneyformat(lobjMBP.MBPRecords[j].Qty.ToString(), 0);
                        lBuying = lBuying + lobjMBP.MBPRecords[j].Qty;
                        j = j + 1;
                        iKCounter = iKCounter - 1;
                        if (lobjMBP.IntRespHeader.Segment.ToString() == "F")
                        {
                            fpsDepthBar_Sheet1.Cells[iCounter, jCounter].Value = clsBALCommon.gobjclsFunction.Moneyformat(lobjMBP.MBPRecords[jCounter].Price.ToString(), RaldeVia.MiraVex.clsVariables.DecimalSettingforCdx);
                        }
                        else
                        {
                            fpsDepthBar_Sheet1.Cells[iCounter, jCounter].Value = clsBALCommon.gobjclsFunction.Moneyformat(lobjMBP.MBPRecords[jCounter].Price.ToString(), 2);
                        }
                        fpsDepthBar_Sheet1.Cells[iCounter2, jCounter].Value = clsBALCommon.gobjclsFunction.Moneyformat(lobjMBP.MBPRecords[jCounter].Qty.ToString(), 0);
                        lSelling = lSelling + lobjMBP.MBPRecords[jCounter].Qty;
                        jCounter = jCounter + 1;
                        kCounter = kCounter + 1;
                    }
                    lbltotalAsk_Qty.Text = " Total Ask Qty:  " + clsBALCommon.gobjclsFunction.Moneyformat(lSelling.ToString(), 0);
                    lbltotalBid_Qty.Text = "Total Bid Qty:  " + clsBALCommon.gobjclsFunction.Moneyformat(lBuying.ToString(), 0);
                    if (lobjMBP.LastTradedPrice - lobjMBP.NetPriceChange > 0)
                    {
                        this.Indicator.Image = this.UpImage;
                    }
                    else if (lobjMBP.LastTradedPrice - lobjMBP.NetPriceChange < 0)
                    {
                        this.Indicator.Image = this.DownImage;
                    }
                    else
                    {
                        this.Indicator.Image = null;
                    }

                    GetSetOpenPrice = clsBALCommon.gobjclsFunction.Moneyformat(lobjMBP.OpenPrice.ToString(), 0).ToString();
                    GetSetCKT = clsBALCommon.gobjclsFunction.Moneyformat(Convert.ToString(clsBALCommon.gobjclsFunction.ConvertToDouble(lobjMBP.UpperCktLimit.ToString()) / 100), 2).ToString() + " / " + clsBALCommon.gobjclsFunction.Moneyformat(Convert.ToString(clsBALCommon.gobjclsFunction.ConvertToDouble(lobjMBP.LowerCktLimit.ToString()) / 100), 2).ToString();
                    if (lobjMBP.IntRespHeader.Segment.ToString() == "F")
                    {
                        // Segment F again divides the limits by 10000000 and uses
                        // DecimalPrecisionCdx, replacing the divide-by-100 text built just above.
                        GetSetCKT = clsBALCommon.gobjclsFunction.Moneyformat(Convert.ToString(clsBALCommon.gobjclsFunction.ConvertToDouble(lobjMBP.UpperCktLimit.ToString()) / 10000000), clsBALCommon.gobjclsVariable.DecimalPrecisionCdx).ToString() + " / " + clsBALCommon.gobjclsFunction.Moneyformat(Convert.ToString(clsBALCommon.gobjclsFunction.ConvertToDouble(lobjMBP.LowerCktLimit.ToString()) / 10000000), clsBALCommon.gobjclsVariable.DecimalPrecisionCdx).ToString();
                        GetSetOpenPrice = clsBALCommon.gobjclsFunction.Moneyformat(lobjMBP.OpenPrice.ToString(), RaldeVia.MiraVex.clsVariables.DecimalSettingforCdx);
                        GetSetHighPrice = clsBALCommon.gobjclsFunction.Moneyformat(lobjMBP.HighPrice.ToString(), RaldeVia.MiraVex.clsVariables.DecimalSettingforCdx);
                        GetSetLowPrice = clsBALCommon.gobjclsFunction.Moneyformat(lobjMBP.LowPrice.ToString(), RaldeVia.MiraVex.clsVariables.DecimalSettingforCdx);
                        GetSetATP = clsBALCommon.gobjclsFunction.Moneyformat(lobjMBP.AverageTradePrice.ToString(), RaldeVia.MiraVex.clsVariables.DecimalSettingforCdx);
                        GetSetClosePrice = clsBALCommon.gobjclsFunction.Moneyformat(lobjMBP.ClosePrice.ToString(), RaldeVia.MiraVex.clsVariables.DecimalSettingforCdx);
                        lblLtp.Text = clsBALCommon.gobjclsFunction.Moneyformat(lobjMBP.LastTradedPrice.ToString(), RaldeVia.MiraVex.clsVariables.DecimalSettingforCdx);
                    }
                    else
                    {
                        GetSetOpenPrice = lobjMBP.OpenPrice.ToString();
                        GetSetHighPrice = lobjMBP.HighPrice.ToString();
                        GetSetLowPrice = lobjMBP.LowPrice.ToString();
                        GetSetATP = lobjMBP.AverageTradePrice.ToString();
                        GetSetClosePrice = lobjMBP.ClosePrice.ToString();
                        lblLtp.Text = clsBALCommon.gobjclsFunction.Moneyformat(lobjMBP.LastTradedPrice.ToString(), 2);

                    }
                    lblShowDetails.Text = "High: " + GetSetHighPrice + "  Low: " + GetSetLowPrice + "  ATP: " + GetSetATP + "\n" + "Open: " + GetSetOpenPrice + "  CKT: " + GetSetCKT + "  Close: " + GetSetClosePrice;

                    lblExch.Text = clsMain.gobjFrmMdi.gobjfrmDepthBar.GetSetExchID;

                    lblLtq.Text = clsBALCommon.gobjclsFunction.Moneyformat(lobjMBP.LastTradeQty.ToString(), 0);

                    lblSec.Text = clsMain.gobjFrmMdi.gobjfrmDepthBar.GetSetSecName;
                 
                }

            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(EnumLogFOR.ExceptionLogs, MethodBase.GetCurrentMethod().ReflectedType.Name, "LoadExchDataNew", ex, string.Empty, EnumCriticality.critical, EnumRespOutputColor.None, string.Empty, EnumRequestType.PLAIN_TEXT);
            }
        }

        // Unload this form when diplaying window based on security
        private void UnloadForm()
        {
            // Teardown order: events are detached first so no update lands mid-close. Then
            // settings are saved, the window is brought forward and released from the MDI form,
            // and the form is closed. Close raises FormClosed, whose handler runs the same steps
            // again.
            try
            {
                UnSubscribeEvents();
                SettingsManager.SaveSettings();
                clsUICommon.Win32Helper.SetForegroundWindow(Handle);
                clsMain.gobjFrmMdi.ReleaseMyForm(this);
                Close();
               
                // Clearing the global reference makes every event handler's null check stop
                // further updates for this instance.
                clsMain.gobjFrmMdi.gobjfrmDepthBar = null;
                 
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(EnumLogFOR.ExceptionLogs, MethodBase.GetCurrentMethod().ReflectedType.Name, "UnloadForm", ex, string.Empty, EnumCriticality.critical, EnumRespOutputColor.None, string.Empty, EnumRequestType.PLAIN_TEXT);
            }
        }

        #endregion

        #region Public Methods

        // Activate function to show depth bar corresponding to sec ID or Security Name
        public void Activate(RaldeVia.DrataVex.MarketWatch.MarketWatchSnapShot mwSnapShot)
        {
            try
            {
                // The streamer bookkeeping runs only when the broadcast mode is Streamer or
                // StreamerOnly.
                if (clsVariables.RegistryBCastMode == clsConstantsEnums.EnumBCastMode.Streamer || clsVariables.RegistryBCastMode == clsConstantsEnums.EnumBCastMode.StreamerOnly)
                {
                    if (ExchSecID != "" && ExchSecID != null)
                    {
                        // A different security is being shown. This unregisters the old one using
                        // mstrExchID, mstrInstrumentName and mstrMktType before the lines below
                        // overwrite them with the new snapshot's values. Running it after the
                        // overwrite would send the new security's details with the old token.
                        if (ExchSecID != mwSnapShot.SecurityID)
                        {
                            mobjStreamerBCast = new clsStreamerBCast();

                            byte[] pByteStreamerBuffer = null;
                            pByteStreamerBuffer = mobjStreamerBCast.UnRegTokenIdFromStreamer(mstrExchID, ExchSecID, mstrInstrumentName, mstrMktType);
                            clsMain.gobjFrmMdi.SendDataToStreamer(pByteStreamerBuffer);
                            mbSameSecurity = false;
                        }
                    }
                    // Reopening the same security sets mbSameSecurity, so the next reply handler
                    // skips streamer registration. ExchSecID is not updated here; ShowMBPData does
                    // that afterwards.
                    if (ExchSecID == mwSnapShot.SecurityID)
                        mbSameSecurity = true;
                }

                GetSetSnapShot = mwSnapShot;
                mstrExchID = mwSnapShot.ExchID;
                mstrSecName = mwSnapShot.SecurityName;
                mstrInstrumentName = mwSnapShot.InstrumentType;
                mstrExpiryDt = mwSnapShot.ExpiryDate;
                mstrOptionType = mwSnapShot.OptionType;
                mstrStrikePrice = mwSnapShot.StrikePrice;
                mstrMktType = mwSnapShot.MktType;

                // The title grows with the instrument kind. EQUITY shows exchange, name and type.
                // A type listed in coll_FUTURES adds the expiry date. Anything else also adds the
                // strike price and option type.
                if (mwSnapShot.InstrumentType == "EQUITY")
                {
                    // The title is written on the global depth-bar instance held by the MDI form,
                    // not directly on this object.
                    clsMain.gobjFrmMdi.gobjfrmDepthBar.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmDepthBar_FormName") + "   FOR  " + mstrExchID + " / " + mstrSecName + " / " + mstrInstrumentName;                   
                }
                else if (RaldeVia.MiraVex.clsBALCommon.gobjclsVariable.coll_FUTURES[mwSnapShot.InstrumentType.Trim()])
                {
                    clsMain.gobjFrmMdi.gobjfrmDepthBar.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmDepthBar_FormName") + "   FOR  " + mstrExchID + " / " + mstrSecName + " / " + mstrInstrumentName + " / " + mstrExpiryDt;
                }
                else
                {
                    clsMain.gobjFrmMdi.gobjfrmDepthBar.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmDepthBar_FormName") + "   FOR  " + mstrExchID + " / " + mstrSecName + " / " + mstrInstrumentName + " / " + mstrExpiryDt + " / " + mwSnapShot.StrikePrice + " / " + mwSnapShot.OptionType;
                }
                // Calls the framework Form.Activate to bring the window forward after the new data
                // is stored.
                base.Activate();
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(EnumLogFOR.ExceptionLogs, MethodBase.GetCurrentMethod().ReflectedType.Name, "Activate", ex, "", EnumCriticality.critical, EnumRespOutputColor.None, "", EnumRequestType.PLAIN_TEXT);
            }

        }
        /// <summary>
        /// Method to Show the MBP data for snapshot
        /// </summary>
        /// <param name="mbpSnapShot"></param>
        public void ShowMBPData(RaldeVia.DrataVex.MarketWatch.MarketWatchSnapShot mbpSnapShot)
        {
            try
            {
                INT_MBP_REQ pRequest = new INT_MBP_REQ();

                // Arms the 50003 marker, so the first ordinary MBP reply after this request
                // performs streamer registration.
                sequenceNo = 50003;

                // These stores replace the form's current security. ExchSecID becomes the new key
                // that broadcasts are matched against.
                GetSetExchID = mbpSnapShot.ExchID;
                GetSetSecName = mbpSnapShot.SecurityName;
                ExchSecID = mbpSnapShot.SecurityID; //Update ExchSecID from Merket Watch to new Scip
                GetSetInstrumentType = mbpSnapShot.InstrumentType;
                // The NSE equity request code is the starting value; the branches below replace it
                // for other instruments.
                pRequest.IntReqHeader.InternalTransCode = Convert.ToInt16(EnumInternalTranscode.NSE_EQU_MBP_REQ);  //Default value for NSE EQU
                // Fixed header sequence number 1000. The reply is tied back to the request through
                // sequenceNo, not through this value.
                pRequest.IntReqHeader.SeqNo = 1000; // starting sequence no  
                // The message length is the marshalled size of the whole request structure.
                pRequest.IntReqHeader.MsgLength = (short)Marshal.SizeOf(pRequest);
                pRequest.IntReqHeader.UserIdOrLogPktId = Convert.ToInt32(clsBALCommon.gobjclsVariable.LoginID);
                pRequest.IntReqHeader.UserTypeOrLogInfoType = Convert.ToString(clsBALCommon.gobjclsLogin.UserType).ToCharArray();
                // Fixed-width fields are padded with spaces before conversion to char arrays. For
                // example, "NSE" becomes "NSE   " (6 characters), and names are padded to 30.
                pRequest.IntReqHeader.ExcgId = (mbpSnapShot.ExchID.PadRight(6)).ToCharArray();
                pRequest.SecurityId = (mbpSnapShot.SecurityName.PadRight(30)).ToCharArray();

                // Equity requests go by security name with segment "E".
                if (GetSetInstrumentType == "EQUITY")
                {
                    pRequest.IntReqHeader.InternalTransCode = Convert.ToInt16(EnumInternalTranscode.NSE_EQU_MBP_REQ);  //Default value for NSE EQU
                    pRequest.SecurityId = (GetSetSecName.PadRight(30)).ToCharArray();
                    pRequest.IntReqHeader.Segment = ("E").PadRight(1).ToCharArray();
                }
                else
                {
                    // Segments F and C use the commodity request code; any other known segment
                    // uses the derivative request code.
                    if (RaldeVia.MiraVex.clsBALCommon.gobjclsVariable.GetSegment.ContainsKey(GetSetInstrumentType))
                    {
                        if (RaldeVia.MiraVex.clsBALCommon.gobjclsVariable.GetSegment[GetSetInstrumentType] == "F" || RaldeVia.MiraVex.clsBALCommon.gobjclsVariable.GetSegment[GetSetInstrumentType] == "C")
                        {
                            pRequest.IntReqHeader.InternalTransCode = Convert.ToInt16(EnumInternalTranscode.COMMODITY_MBP_REQ_NEW);
                        }
                        else
                        {
                            pRequest.IntReqHeader.InternalTransCode = Convert.ToInt16(EnumInternalTranscode.NSE_DRV_MBP_REQ_NEW);
                        }
                    }
                    // Segment C requests by name. Every other non-equity segment requests by
                    // ExchSecID.
                    if (RaldeVia.MiraVex.clsBALCommon.gobjclsVariable.GetSegment[GetSetInstrumentType.Trim()] == "C")
                    {
                        pRequest.SecurityId = (GetSetSecName.PadRight(30)).ToCharArray();
                        pRequest.IntReqHeader.Segment = (RaldeVia.MiraVex.clsBALCommon.gobjclsVariable.GetSegment[GetSetInstrumentType]).PadRight(1).ToCharArray();
                    }
                    else
                    {
                        pRequest.SecurityId = (ExchSecID.PadRight(30)).ToCharArray();
                        pRequest.IntReqHeader.Segment = (RaldeVia.MiraVex.clsBALCommon.gobjclsVariable.GetSegment[GetSetInstrumentType]).PadRight(1).ToCharArray();
                        // Storing the token as the name lets LoadExchData and LoadExchDataNew
                        // match the reply, whose security field then carries the token.
                        GetSetSecName = ExchSecID;
                    }
                }
                // Market type is fixed to "NL", padded to 5 characters.
                pRequest.MktType = "NL".PadRight(5).ToCharArray();
                // Twiddle runs after every field is set and before RawSerialize. The reply
                // handlers mirror this by calling twiddle right after conversion, before any field
                // is read.
                pRequest.Twiddle();

                Byte[] pByteBuffer = RaldeVia.MiraVex.clsBALCommon.RawSerialize(pRequest);
                // The request goes to the order server; the result comes back later through the
                // socket reply events.
                clsMain.gobjFrmMdi.SendDataToOrs(pByteBuffer);
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(EnumLogFOR.ExceptionLogs, MethodBase.GetCurrentMethod().ReflectedType.Name, "ShowMBPData", ex, string.Empty, EnumCriticality.critical, EnumRespOutputColor.None, string.Empty, EnumRequestType.PLAIN_TEXT);
            }
        }
        // Gets this object for any other form uasage   
        public RaldeVia.MiraVex.MBPSnapshot GetDepthBarSnapshot(RaldeVia.MiraVex.clsConstantsEnums.EnumOrderSide side)
        {
            // The result always carries the security and exchange labels. The side fields are
            // filled only for Buy or Sell.
            RaldeVia.MiraVex.MBPSnapshot rtn = new RaldeVia.MiraVex.MBPSnapshot();
            try
            {
                rtn.security = lblSec.Text;
                rtn.exchID = lblExch.Text;
                switch (side)
                {
                    case RaldeVia.MiraVex.clsConstantsEnums.EnumOrderSide.Buy:
                        // Buy reads column 0, which under the grid layout holds the fifth bid
                        // level: row 1 is its quantity and row 0 its price.
                        rtn.cumQty = fpsDepthBar_Sheet1.Cells[1, 0].Value.ToString();
                        // The price text is parsed to double and rounded with Math.Round's default
                        // to-even rule. For example, 101.5 becomes 102 and 102.5 becomes 102.
                        rtn.VWAP = Convert.ToString(System.Math.Round(double.Parse(fpsDepthBar_Sheet1.Cells[0, 0].Value.ToString())));
                        break;

                    case RaldeVia.MiraVex.clsConstantsEnums.EnumOrderSide.Sell:
                        // Sell reads column 9, the fifth ask level.
                        rtn.cumQty = fpsDepthBar_Sheet1.Cells[1, 9].Value.ToString();
                        rtn.VWAP = Convert.ToString(System.Math.Round(double.Parse(fpsDepthBar_Sheet1.Cells[0, 9].Value.ToString())));

                        break;
                }
            }
            catch (Exception ex)
            {
                // If a cell is empty or its text does not parse, the error is logged and the
                // partly filled result is still returned.
                clsBALCommon.gobjclsFunction.LogInformation(EnumLogFOR.ExceptionLogs, MethodBase.GetCurrentMethod().ReflectedType.Name, "GetDepthBarSnapshot", ex, string.Empty, EnumCriticality.critical, EnumRespOutputColor.None, string.Empty, EnumRequestType.PLAIN_TEXT);
            }
            return rtn;
        }
        #endregion

        #region Events

        //Event handler for more broadcast message form NSE
        public delegate void ORSResp(INT_MBP_BCAST MBP);
        /// <summary>
        /// Broadcasts arrive off the UI thread. BeginInvoke queues this same method on the UI
        /// thread without blocking the feed. On that second pass InvokeRequired is false and the
        /// update runs.
        /// </summary>
        private void mobjBroadCastSocket_OnMBPBcastArrival(INT_MBP_BCAST MBP)
        {
            try
            {
                // The guard checks the global depth-bar instance, not this object. Once that
                // reference is cleared or disposed, broadcasts are dropped.
                if (clsMain.gobjFrmMdi.gobjfrmDepthBar != null)
                {
                    if (clsMain.gobjFrmMdi.gobjfrmDepthBar.IsDisposed != true)
                    {
                        if (this.InvokeRequired)
                        {
                            this.BeginInvoke(new ORSResp(mobjBroadCastSocket_OnMBPBcastArrival), MBP);
                            return;
                        }
                        this.UpdateFromNSEBroadcast(MBP);
                    }
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(EnumLogFOR.ExceptionLogs, MethodBase.GetCurrentMethod().ReflectedType.Name, "mobjBroadCastSocket_OnMBPBcastArrival", ex, string.Empty, EnumCriticality.critical, EnumRespOutputColor.None, string.Empty, EnumRequestType.PLAIN_TEXT);
            }
        }

        //Event handler for more broadcast message form NSE
        private void mobjBroadCastSocket_OnMBPAssetBcastArrival(INT_MBP_BCAST MBP)
        {
            try
            {
                if (clsMain.gobjFrmMdi.gobjfrmDepthBar != null)
                {
                    if (clsMain.gobjFrmMdi.gobjfrmDepthBar.IsDisposed != true)
                    {
                        if (this.InvokeRequired)
                        {
                            this.BeginInvoke(new ORSResp(mobjBroadCastSocket_OnMBPAssetBcastArrival), MBP);
                            return;
                        }
                        // Only segments C and F are drawn by UpdateFromNSEAssetBroadcast; other
                        // packets pass through with no change.
                        this.UpdateFromNSEAssetBroadcast(MBP);
                    }
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(EnumLogFOR.ExceptionLogs, MethodBase.GetCurrentMethod().ReflectedType.Name, "mobjBroadCastSocket_OnMBPAssetBcastArrival", ex, string.Empty, EnumCriticality.critical, EnumRespOutputColor.None, string.Empty, EnumRequestType.PLAIN_TEXT);
            }
        }

        //Event handler for more broadcast message form BSE
        public delegate void ORSResp1(INT_MKT_PIC_DETAIL_BCAST_BSE MKT_PIC);
        /// <summary>
        /// Same marshalling pattern for BSE market-picture packets, using its own delegate type
        /// ORSResp1.
        /// </summary>
        private void mobjBroadCastSocket_OnMKTPICBcastArrival(INT_MKT_PIC_DETAIL_BCAST_BSE MKT_PIC)
        {
            try
            {
                if (clsMain.gobjFrmMdi.gobjfrmDepthBar != null)
                {
                    if (clsMain.gobjFrmMdi.gobjfrmDepthBar.IsDisposed != true)
                    {
                        if (this.InvokeRequired)
                        {
                            this.BeginInvoke(new ORSResp1(mobjBroadCastSocket_OnMKTPICBcastArrival), MKT_PIC);
                            return;
                        }
                        this.UpdateFromBSEBroadcast(MKT_PIC);
                    }
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(EnumLogFOR.ExceptionLogs, MethodBase.GetCurrentMethod().ReflectedType.Name, "mobjBroadCastSocket_OnMBPBcastArrival", ex, string.Empty, EnumCriticality.critical, EnumRespOutputColor.None, string.Empty, EnumRequestType.PLAIN_TEXT);
            }
        }

        /// <summary>
        /// KeyPreview is set in the designer, so the form sees Escape even when a child control has
        /// focus.
        /// </summary>
        private void frmDepthBar_KeyDown(System.Object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                UnloadForm();
            }
        }

        //Event received from socket layer about REPAGE data 
        private void mobjSocket_TC_INT_EQU_MBP_RESP(byte[] pRelayDataReceived)
        {
            #region  Declarations

            string Segment = string.Empty;
            int RegistrationStatus = 0;
            int REG_COUNT;
            string ExcgID = string.Empty;
            byte[] pByteStreamerBuffer = null;

            // A fresh streamer helper is created on every call, including the first call, which
            // only re-posts itself to the UI thread.
            mobjStreamerBCast = new clsStreamerBCast();

            #endregion

            try
            {
                if (this.InvokeRequired)
                {
                    // Socket replies use blocking Invoke, so the socket thread waits until the
                    // grid has been updated.
                    this.Invoke(new PopulateMBPResp(mobjSocket_TC_INT_EQU_MBP_RESP), pRelayDataReceived);
                    return;

                }

                INT_MBP_RESP pResponse = new INT_MBP_RESP();

                string Name = GetSetSecName;

                // The raw bytes are mapped onto INT_MBP_RESP, then twiddled before any field is
                // read.
                pResponse = (INT_MBP_RESP)clsBALCommon.ConvertByteTOStructure(pRelayDataReceived, pResponse.GetType());

                pResponse.twiddle();

                // Any non-zero ErrorId discards the reply: nothing is drawn and nothing is
                // registered.
                if (pResponse.IntRespHeader.ErrorId != 0)
                {
                    return;
                }

                LoadExchData(pResponse, Name);
                ExcgID = clsBALCommon.gobjclsFunction.getString(pResponse.IntRespHeader.ExcgId).Trim();
                if (clsVariables.RegistryBCastMode == clsConstantsEnums.EnumBCastMode.Streamer || clsVariables.RegistryBCastMode == clsConstantsEnums.EnumBCastMode.StreamerOnly)
                {
                    // Registration needs all three: streamer mode, a security different from the
                    // previous one, and the 50003 marker armed by ShowMBPData.
                    if (mbSameSecurity == false)
                    {
                        if (sequenceNo == 50003)
                        {
                            Segment = pResponse.IntRespHeader.Segment.ToString();
                            // A return value of 1 from AddTokenToMBPColl means the token was
                            // added; any other value skips the limit checks and the send.
                            RegistrationStatus = mobjStreamerBCast.AddTokenToMBPColl(ExcgID, Segment, ExchSecID);
                            if (RegistrationStatus == 1)
                            {
                                // The count covers both token and MBP registrations. For example,
                                // with SecuritiesAllowed at 100: 111 is refused with a message;
                                // 105 is moved to the buffer collection; 100 or 110 match neither
                                // branch and are registered directly.
                                REG_COUNT = clsVariables.Streamer_Token_RegUnReg_Coll.Count + clsVariables.Streamer_MBP_RegUnReg_Coll.Count;
                                if (REG_COUNT > clsVariables.SecuritiesAllowed + 10)
                                {
                                    RegistrationStatus = mobjStreamerBCast.RemoveTokenFromMBPColl(ExcgID, Segment, ExchSecID);
                                    clsBALCommon.gobjclsFunction.MessageBoxShow("Market Data subscription limit : " + clsVariables.SecuritiesAllowed + " has exhausted. Please unsubscribe(delete from market watch) some scrips to add new scrips. ", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                    return;
                                }
                                else if (REG_COUNT > clsVariables.SecuritiesAllowed && REG_COUNT < clsVariables.SecuritiesAllowed + 10)
                                {
                                    // Over the limit but within the 10-entry margin, the token is
                                    // moved from the MBP collection to the buffer collection. The
                                    // status that AddtoBufferColl returns decides whether a
                                    // request is sent.
                                    RegistrationStatus = mobjStreamerBCast.RemoveTokenFromMBPColl(ExcgID, Segment, ExchSecID);
                                    RegistrationStatus = mobjStreamerBCast.AddtoBufferColl(ExcgID, Segment, ExchSecID);
                                }
                                if (RegistrationStatus == 1)
                                {
                                    // "R" requests registration for live MBP data from the
                                    // streamer.
                                    pByteStreamerBuffer = mobjStreamerBCast.StreamerMBPRegUnRegRequest(ExcgID, Segment, ExchSecID, "R");
                                    clsMain.gobjFrmMdi.SendDataToStreamer(pByteStreamerBuffer);
                                }
                            }
                            // Clearing the marker means later replies for this security do not
                            // register again.
                            sequenceNo = 0;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(EnumLogFOR.ExceptionLogs, MethodBase.GetCurrentMethod().ReflectedType.Name, "mobjSocket_TC_INT_EQU_MBP_RESP", ex, string.Empty, EnumCriticality.critical, EnumRespOutputColor.None, string.Empty, EnumRequestType.PLAIN_TEXT);
            }
        }
        //Event received from socket layer about REPAGE data 
        private void mobjSocket_TC_INT_EQU_MBP_RESP_NEW(byte[] pRelayDataReceived)
        {
            #region Declarations

            string Segment = string.Empty;
            int RegistrationStatus = 0;
            int REG_COUNT;
            string ExcgID = string.Empty;
            byte[] pByteStreamerBuffer = null;

            mobjStreamerBCast = new clsStreamerBCast();
            #endregion

            try
            {
                if (this.InvokeRequired)
                {
                    // Same flow as the old-format handler, for the INT_MBP_RESP_NEW layout drawn
                    // by LoadExchDataNew.
                    this.Invoke(new PopulateMBPResp(mobjSocket_TC_INT_EQU_MBP_RESP_NEW), pRelayDataReceived);
                    return;
                }
                INT_MBP_RESP_NEW pResponse = new INT_MBP_RESP_NEW();

                string Name = GetSetSecName;

                pResponse = (INT_MBP_RESP_NEW)clsBALCommon.ConvertByteTOStructure(pRelayDataReceived, pResponse.GetType());

                pResponse.twiddle();

                if (pResponse.IntRespHeader.ErrorId != 0)
                {
                    return;
                }

                LoadExchDataNew(pResponse, Name);
                ExcgID = clsBALCommon.gobjclsFunction.getString(pResponse.IntRespHeader.ExcgId).Trim();
                if (clsVariables.RegistryBCastMode == clsConstantsEnums.EnumBCastMode.Streamer || clsVariables.RegistryBCastMode == clsConstantsEnums.EnumBCastMode.StreamerOnly)
                {
                    if (mbSameSecurity == false)
                    {
                        if (sequenceNo == 50003)
                        {
                            Segment = pResponse.IntRespHeader.Segment.ToString();
                            RegistrationStatus = mobjStreamerBCast.AddTokenToMBPColl(ExcgID, Segment, ExchSecID);
                            if (RegistrationStatus == 1)
                            {
                                REG_COUNT = clsVariables.Streamer_Token_RegUnReg_Coll.Count + clsVariables.Streamer_MBP_RegUnReg_Coll.Count;
                                if (REG_COUNT > clsVariables.SecuritiesAllowed + 10)
                                {
                                    RegistrationStatus = mobjStreamerBCast.RemoveTokenFromMBPColl(ExcgID, Segment, ExchSecID);
                                    clsBALCommon.gobjclsFunction.MessageBoxShow("Market Data subscription limit : " + clsVariables.SecuritiesAllowed + " has exhausted. Please unsubscribe(delete from market watch) some scrips to add new scrips. ", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                    return;
                                }
                                else if (REG_COUNT > clsVariables.SecuritiesAllowed && REG_COUNT < clsVariables.SecuritiesAllowed + 10)
                                {
                                    RegistrationStatus = mobjStreamerBCast.RemoveTokenFromMBPColl(ExcgID, Segment, ExchSecID);
                                    RegistrationStatus = mobjStreamerBCast.AddtoBufferColl(ExcgID, Segment, ExchSecID);
                                }
                                if (RegistrationStatus == 1)
                                {
                                    // Registers the token with the streamer after it clears the
                                    // limit checks, as in the old-format handler.
                                    pByteStreamerBuffer = mobjStreamerBCast.StreamerMBPRegUnRegRequest(ExcgID, Segment, ExchSecID, "R");
                                    clsMain.gobjFrmMdi.SendDataToStreamer(pByteStreamerBuffer);
                                }
                            }
                            sequenceNo = 0;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(EnumLogFOR.ExceptionLogs, MethodBase.GetCurrentMethod().ReflectedType.Name, "mobjSocket_TC_INT_EQU_MBP_RESP_NEW", ex, string.Empty, EnumCriticality.critical, EnumRespOutputColor.None, string.Empty, EnumRequestType.PLAIN_TEXT);
            }
        }

        //Event fires when form is closing
        private void frmDepthBar_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
        {
        }

        //Event fires when form is closed 
        private void frmDepthBar_FormClosed(object sender, System.Windows.Forms.FormClosedEventArgs e)
        {
            try
            {
                // The same teardown as UnloadForm, run for any close, such as the title-bar
                // button. Detaching events comes first so no handler touches a closing form.
                UnSubscribeEvents();
                SettingsManager.SaveSettings();
                clsUICommon.Win32Helper.SetForegroundWindow(Handle);
                clsMain.gobjFrmMdi.ReleaseMyForm(this);
                clsMain.gobjFrmMdi.gobjfrmDepthBar = null;
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(EnumLogFOR.ExceptionLogs, MethodBase.GetCurrentMethod().ReflectedType.Name, "frmDepthBar_FormClosed", ex, "", EnumCriticality.critical, EnumRespOutputColor.None, "", EnumRequestType.PLAIN_TEXT);
            }
        }

        //Event fires when activating the form
        private void frmDepthBar_Activated(object sender, System.EventArgs e)
        {
            // Records this form as the application's active form whenever it gains focus.
            RaldeVia.MiraVex.clsBALCommon.gobjclsVariable.ActiveForm = this;
        }

        public void ShowSpreadMBPData(string lstrExchID, string lstrSecID, Boolean lbIsCDX)
        {
            try
            {
                // The spread key "token1-token2" becomes ExchSecID, which the spread broadcast
                // compares against.
                ExchSecID = lstrSecID;
                // Arms the 50002 marker checked by the spread reply handler.
                sequenceNo = 50002;
                INT_MKT_WATCH_SPREAD_UPD_REQ pRequest = new INT_MKT_WATCH_SPREAD_UPD_REQ();
                byte[] pByteBuffer;
                string[] lstrSecSplit = new string[2];

                if (lstrSecID != "")
                {
                    // Splits the key at the dash, for example "1111-2222" into "1111" and "2222".
                    // An empty key leaves both entries null, and a key with no dash yields one
                    // entry. Either way the padding below throws, and the error is logged.
                    lstrSecSplit = (lstrSecID.Split(Convert.ToChar("-")));
                }
                pRequest.IntReqHeader.InternalTransCode = Convert.ToInt16(EnumInternalTranscode.DRV_SPREAD_MBP_REQ_NEW);
                pRequest.SecurityId1 = lstrSecSplit[0].PadRight(30).ToCharArray();
                pRequest.SecurityId2 = lstrSecSplit[1].PadRight(30).ToCharArray();
                pRequest.IntReqHeader.SeqNo = 1000; // starting sequence no  
                pRequest.IntReqHeader.MsgLength = (short)Marshal.SizeOf(pRequest);
                pRequest.IntReqHeader.UserIdOrLogPktId = Convert.ToInt32(clsBALCommon.gobjclsVariable.LoginID);
                pRequest.IntReqHeader.UserTypeOrLogInfoType = Convert.ToString(clsBALCommon.gobjclsLogin.UserType).ToCharArray();
                // The exchange id is padded to 24 characters here, in both the header and the body
                // field.
                pRequest.IntReqHeader.ExcgId = (lstrExchID.PadRight(24)).ToCharArray();
                if (lbIsCDX)
                {
                    // CDX spreads are requested in segment "F"; all other spreads in segment "D".
                    pRequest.IntReqHeader.Segment = ("F").PadRight(1).ToCharArray();
                }
                else
                {
                    pRequest.IntReqHeader.Segment = ("D").PadRight(1).ToCharArray();
                }
                pRequest.exchid = (lstrExchID.PadRight(24)).ToCharArray();
                pRequest.Twiddle();
                pByteBuffer = RaldeVia.MiraVex.clsBALCommon.RawSerialize(pRequest);
                clsMain.gobjFrmMdi.SendDataToOrs(pByteBuffer);
            }

            catch (Exception ex)
            {
                RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.LogInformation(RaldeVia.MiraVex.clsConstantsEnums.EnumLogFOR.ExceptionLogs, MethodBase.GetCurrentMethod().ReflectedType.Name, "ShowSpreadMBPData", ex, "", RaldeVia.MiraVex.clsConstantsEnums.EnumCriticality.critical, RaldeVia.MiraVex.clsConstantsEnums.EnumRespOutputColor.None, "", RaldeVia.MiraVex.clsConstantsEnums.EnumRequestType.PLAIN_TEXT);
            }
        }

        /// <summary>
        /// Used to re-post socket replies onto the UI thread through Invoke.
        /// </summary>
        private delegate void PopulateMBPResp(byte[] pRelayDataReceived);
        private void mobjSocket_TC_INT_DRV_SPREAD_MBP_RESP(byte[] data)
        {
            #region "Declarations"
            string Segment = string.Empty;
            int RegistrationStatus = 0;
           
            int REG_COUNT;
            byte[] pByteStreamerBuffer = null;

            mobjStreamerBCast = new clsStreamerBCast();
            string lstrInstrumentName = string.Empty;
            #endregion
            try
            {
                if (this.InvokeRequired)
                {
                    this.Invoke(new PopulateMBPResp(mobjSocket_TC_INT_DRV_SPREAD_MBP_RESP), data);
                    return;

                }
                string lstrExchID;
                INT_DRV_SPREAD_MBP_RESP pResponse = new INT_DRV_SPREAD_MBP_RESP();

                pResponse = (INT_DRV_SPREAD_MBP_RESP)clsBALCommon.ConvertByteTOStructure(data, pResponse.GetType());

                pResponse.twiddle();

                lstrExchID = clsBALCommon.gobjclsFunction.getString(pResponse.IntRespHeader.ExcgId).Trim();

                // ErrorId 460 returns before the general error check; both paths drop the reply
                // without drawing.
                if (pResponse.IntRespHeader.ErrorId == 460)
                {
                    return;
                }


                if (pResponse.IntRespHeader.ErrorId != 0)
                {
                    return;
                }

                // Draws the reply first. Registration follows only in streamer mode, for a new
                // security, with the 50002 marker set.
                LoadExchSpreadData(pResponse, lstrExchID);
              

                if (clsVariables.RegistryBCastMode == clsConstantsEnums.EnumBCastMode.Streamer || clsVariables.RegistryBCastMode == clsConstantsEnums.EnumBCastMode.StreamerOnly)
                {
                    if (mbSameSecurity == false)
                    {
                        if (sequenceNo == 50002)
                        {
                            // The token is rebuilt in the same "id1-id2" form used by
                            // ShowSpreadMBPData and the broadcast match.
                            string lstrToken = clsBALCommon.gobjclsFunction.getString(pResponse.SecurityId1) + "-" + clsBALCommon.gobjclsFunction.getString(pResponse.SecurityId2);
                            Segment = pResponse.IntRespHeader.Segment.ToString();//For Byte value
                            RegistrationStatus = mobjStreamerBCast.AddTokenToMBPColl(lstrExchID, Segment, lstrToken);
                            if (RegistrationStatus == 1)
                            {
                                REG_COUNT = clsVariables.Streamer_Token_RegUnReg_Coll.Count + clsVariables.Streamer_MBP_RegUnReg_Coll.Count;
                                if (REG_COUNT > clsVariables.SecuritiesAllowed + 10)
                                {
                                    RegistrationStatus = mobjStreamerBCast.RemoveTokenFromMBPColl(lstrExchID, Segment, lstrToken);
                                    clsBALCommon.gobjclsFunction.MessageBoxShow("Market Data subscription limit : " + clsVariables.SecuritiesAllowed + " has exhausted. Please unsubscribe(delete from market watch) some scrips to add new scrips. ", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                    return;

                                }
                                else if (REG_COUNT > clsVariables.SecuritiesAllowed && REG_COUNT < clsVariables.SecuritiesAllowed + 10)
                                {
                                    RegistrationStatus = mobjStreamerBCast.RemoveTokenFromMBPColl(lstrExchID, Segment, lstrToken);
                                    RegistrationStatus = mobjStreamerBCast.AddtoBufferColl(lstrExchID, Segment, lstrToken);
                                }
                                if (RegistrationStatus == 1)
                                {
                                    // Spread tokens use the spread-specific registration request;
                                    // the limit handling above matches the single-security
                                    // handlers.
                                    pByteStreamerBuffer = mobjStreamerBCast.StreamerSPREADMBPRegUnRegRequest(lstrExchID, Segment, lstrToken, "R");
                                    clsMain.gobjFrmMdi.SendDataToStreamer(pByteStreamerBuffer);
                                }
                            }
                            sequenceNo = 0;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(EnumLogFOR.ExceptionLogs, MethodBase.GetCurrentMethod().ReflectedType.Name, "mobjSocket_TC_INT_DRV_SPREAD_MBP_RESP", ex, string.Empty, EnumCriticality.critical, EnumRespOutputColor.None, string.Empty, EnumRequestType.PLAIN_TEXT);
            }


        }

        /// <summary>
        /// Load depth bar data from data recieved from exchange like NSE or BSE.
        /// </summary>
        /// <param name="lobjMBP"></param>
        /// <param name="lstrExchID"></param>
        private void LoadExchSpreadData(INT_DRV_SPREAD_MBP_RESP lobjMBP, string lstrExchID)
        {
            try
            {
                int iKCounter = 4;
                int j = 0;
                int jCounter = 1;

                int iCounter = 0;
                int iCounter2 = 1;
                long lBuying = 0;
                long lSelling = 0;

                int kCounter = 5;
                string lstrInstrumentType = string.Empty;
                // Only NSE spread replies are drawn; replies from any other exchange leave the
                // grid unchanged.
                if (clsBALCommon.gobjclsFunction.getString(lobjMBP.IntRespHeader.ExcgId).Trim() == "NSE")
                {

                    for (int i = 0; i <= 4; i++)
                    {

                        if (lobjMBP.IntRespHeader.Segment.ToString() == "F")
                        {
                            // Level i writes the ask to column 5 + i and the bid to column 4 − i.
                            // For example, i = 0 fills columns 5 and 4, and i = 4 fills columns 9
                            // and 0.
                            fpsDepthBar_Sheet1.Cells[iCounter, kCounter].Value = clsBALCommon.gobjclsFunction.Moneyformat(lobjMBP.SpreadMbp[i].SellPrice.ToString(), clsVariables.DecimalSettingforCdx);
                        }
                        else
                        {
                            fpsDepthBar_Sheet1.Cells[iCounter, kCounter].Value = clsBALCommon.gobjclsFunction.Moneyformat(lobjMBP.SpreadMbp[i].SellPrice.ToString(), 2);
                        }
                        fpsDepthBar_Sheet1.Cells[iCounter2, kCounter].Value = clsBALCommon.gobjclsFunction.Moneyformat(lobjMBP.SpreadMbp[i].SellQty.ToString(), 0);
                        lSelling = lSelling + lobjMBP.SpreadMbp[i].SellQty;
                        kCounter = kCounter + 1;
                        if (lobjMBP.IntRespHeader.Segment.ToString() == "F")
                        {
                            fpsDepthBar_Sheet1.Cells[iCounter, iKCounter].Value = clsBALCommon.gobjclsFunction.Moneyformat(lobjMBP.SpreadMbp[i].BuyPrice.ToString(), clsVariables.DecimalSettingforCdx);
                        }
                        else
                        {
                            fpsDepthBar_Sheet1.Cells[iCounter, iKCounter].Value = clsBALCommon.gobjclsFunction.Moneyformat(lobjMBP.SpreadMbp[i].BuyPrice.ToString(), 2);
                        }

                        fpsDepthBar_Sheet1.Cells[iCounter2, iKCounter].Value = clsBALCommon.gobjclsFunction.Moneyformat(lobjMBP.SpreadMbp[i].buyqty.ToString(), 0);
                        lBuying = lBuying + lobjMBP.SpreadMbp[i].buyqty;
                        iKCounter = iKCounter - 1;
                    }

                    lbltotalAsk_Qty.Text = " Total Ask Qty:  " + clsBALCommon.gobjclsFunction.Moneyformat(lSelling.ToString(), 0);
                    lbltotalBid_Qty.Text = "Total Bid Qty:  " + clsBALCommon.gobjclsFunction.Moneyformat(lBuying.ToString(), 0);
                    // Spread prices are differences, so the arrow follows the sign of
                    // LastTradedPriceDiff directly rather than a subtraction.
                    if (lobjMBP.LastTradedPriceDiff > 0)
                    {
                        this.Indicator.Image = this.UpImage;
                    }
                    else if (lobjMBP.LastTradedPriceDiff < 0)
                    {
                        this.Indicator.Image = this.DownImage;
                    }
                    else
                    {
                        this.Indicator.Image = null;
                    }

                    // Open, high, low and LTP here are price differences. Segment F uses the CDX
                    // decimals; other segments use two.
                    if (lobjMBP.IntRespHeader.Segment.ToString() == "F")
                    {
                        GetSetOpenPrice = Convert.ToString(clsBALCommon.gobjclsFunction.Moneyformat(lobjMBP.OpenPriceDifference.ToString(), clsVariables.DecimalSettingforCdx));
                        GetSetHighPrice = clsBALCommon.gobjclsFunction.Moneyformat(lobjMBP.DayHighPriceDiff.ToString(), clsVariables.DecimalSettingforCdx);
                        GetSetLowPrice = clsBALCommon.gobjclsFunction.Moneyformat(lobjMBP.DayLowPriceDiff.ToString(), clsVariables.DecimalSettingforCdx);
                        lblLtp.Text = clsBALCommon.gobjclsFunction.Moneyformat(lobjMBP.LastTradedPriceDiff.ToString(), clsVariables.DecimalSettingforCdx);
                    }
                    else
                    {
                        GetSetOpenPrice = Convert.ToString(clsBALCommon.gobjclsFunction.Moneyformat(lobjMBP.OpenPriceDifference.ToString(), 2));
                        GetSetHighPrice = clsBALCommon.gobjclsFunction.Moneyformat(lobjMBP.DayHighPriceDiff.ToString(), 2);
                        GetSetLowPrice = clsBALCommon.gobjclsFunction.Moneyformat(lobjMBP.DayLowPriceDiff.ToString(), 2);
                        lblLtp.Text = clsBALCommon.gobjclsFunction.Moneyformat(lobjMBP.LastTradedPriceDiff.ToString(), 2);
                    }

                    lblExch.Text = lstrExchID.Trim();

                    // Spreads have no last traded quantity to show, so the label is cleared.
                    lblLtq.Text = "";

                    lblSec.Text = clsMain.gobjFrmMdi.gobjfrmDepthBar.GetSetSecName;
                    // Doubling ampersands stops the label from treating "&" as a mnemonic prefix,
                    // so names containing it display as written.
                    lblSec.Text = lblSec.Text.Replace("&", "&&");
                    // Single quotes in the name and expiry are doubled before they are placed
                    // inside the quoted SQL literals. The query reads the day-low and day-high
                    // difference range for this security and expiry.
                    string lstrQry = "Select DAYLOW_PRICEDIFF_RANGE, DAYHIGH_PRICEDIFF_RANGE from SPREAD_CMB_MASTER where SCM_SYMBOL1 = '" + GetSetSnapShot.SecurityName.Trim().Replace("'", "''") + "' and SCM_COMB_EXP = '" + GetSetSnapShot.ExpiryDate.Trim().Replace("'", "''") + "'";

                    DataTable dt = RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.CommonDatabaseQueryMasters(lstrQry);

                    // Uses the first row only. With no row, the range text falls back to "0.00 -
                    // 0.00".
                    if (dt.Rows.Count > 0)
                    {
                        if (lobjMBP.IntRespHeader.Segment.ToString() == "F")
                        {
                            GetSetCKT = RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.Moneyformat(dt.Rows[0][0].ToString(), clsVariables.DecimalSettingforCdx) + " - " + RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.Moneyformat(dt.Rows[0][1].ToString(), clsVariables.DecimalSettingforCdx);

                        }
                        else
                        {
                            GetSetCKT = dt.Rows[0][0].ToString() + " - " + dt.Rows[0][1].ToString();
                        }

                    }
                    else
                    {
                        GetSetCKT = "0.00 - 0.00";
                    }

                    // The spread detail line leaves out ATP and close, which the spread reply does
                    // not provide here.
                    lblShowDetails.Text = "High: " + GetSetHighPrice + "  Low: " + GetSetLowPrice + "\n" + "Open: " + GetSetOpenPrice + "  CKT: " + GetSetCKT;
                }

            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(EnumLogFOR.ExceptionLogs, MethodBase.GetCurrentMethod().ReflectedType.Name, "LoadExchSpreadData", ex, string.Empty, EnumCriticality.critical, EnumRespOutputColor.None, string.Empty, EnumRequestType.PLAIN_TEXT);
            }
        }
        public delegate void ORSSprResp(INT_SPREAD_MBP_BCAST MBP);
        /// <summary>
        /// Same marshalling pattern as the other broadcasts; only packets from exchange "NSE" reach
        /// the spread update.
        /// </summary>
        private void mobjBroadCastSocket_OnSpreadMBPBcastArrival(INT_SPREAD_MBP_BCAST MBP)
        {
            try
            {
                string strSecurity = string.Empty;
                if (clsMain.gobjFrmMdi.gobjfrmDepthBar != null)
                {
                    if (clsMain.gobjFrmMdi.gobjfrmDepthBar.IsDisposed != true)
                    {
                        if (this.InvokeRequired)
                        {
                            this.BeginInvoke(new ORSSprResp(mobjBroadCastSocket_OnSpreadMBPBcastArrival), MBP);
                            return;
                        }
                        strSecurity = MBP.SpreadMbpInfo[0].Token1.ToString() + "-" + MBP.SpreadMbpInfo[0].Token2.ToString();
                        if (MBP.bHeader.ExchID.Trim() == "NSE")
                        {
                            this.UpdateFromNSESpreadBroadcast(MBP);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(EnumLogFOR.ExceptionLogs, MethodBase.GetCurrentMethod().ReflectedType.Name, "mobjBroadCastSocket_OnSpreadMBPBcastArrival", ex, "", EnumCriticality.critical, EnumRespOutputColor.None, "", EnumRequestType.PLAIN_TEXT);
            }
        }

        /// <summary>
        /// Update depthbar value from NSE boradcast event.
        /// </summary>
        /// <param name="lobjMBP"></param>
        public void UpdateFromNSESpreadBroadcast(INT_SPREAD_MBP_BCAST lobjMBP)
        {
            try
            {
                int intCnt = 0;
                long lBuying = 0;
                long lSummingOfferQty = 0;
                int iKCounter = 4;
                int kCounter = 5;

                int j = 0;
                int jCounter = 1;
                string strSecurity = string.Empty;
                string lstrInstType = string.Empty;
                // The segment lookup uses the current instrument type; only "F" switches prices to
                // the CDX decimals.
                lstrInstType = RaldeVia.MiraVex.clsBALCommon.gobjclsVariable.GetSegment[GetSetInstrumentType];
                for (int k = 0; k < lobjMBP.NoOfrecord; k++)
                {
                    // The spread record is drawn only when "Token1-Token2" equals ExchSecID as set
                    // by ShowSpreadMBPData.
                    if (lobjMBP.SpreadMbpInfo[k].Token1.ToString() + "-" + lobjMBP.SpreadMbpInfo[k].Token2.ToString() == this.ExchSecID)
                    {
                        System.Threading.Monitor.Enter(depthThread);
                        intCnt = 0;
                        // Same mirrored layout as the other loaders: level 0 goes to columns 4 and
                        // 5, and level 4 to columns 0 and 9. Quantities are written before prices
                        // within each level.
                        for (; intCnt <= 4; intCnt++)
                        {

                            fpsDepthBar_Sheet1.Cells[jCounter, iKCounter].Value = clsBALCommon.gobjclsFunction.Moneyformat(lobjMBP.SpreadMbpInfo[k].SpreadMBPRecords[intCnt].BuyQty.ToString(), 0);
                            if (lstrInstType == "F")
                            {
                                fpsDepthBar_Sheet1.Cells[j, iKCounter].Value = clsBALCommon.gobjclsFunction.Moneyformat(lobjMBP.SpreadMbpInfo[k].SpreadMBPRecords[intCnt].BuyPrice.ToString(), clsVariables.DecimalSettingforCdx);
                            }
                            else
                            {
                                // Non-F prices use mintDecimalCount, which is 2.
                                fpsDepthBar_Sheet1.Cells[j, iKCounter].Value = clsBALCommon.gobjclsFunction.Moneyformat(lobjMBP.SpreadMbpInfo[k].SpreadMBPRecords[intCnt].BuyPrice.ToString(), mintDecimalCount);
                            }

                            lBuying = lBuying + lobjMBP.SpreadMbpInfo[k].SpreadMBPRecords[intCnt].BuyQty;

                            iKCounter = iKCounter - 1;

                            fpsDepthBar_Sheet1.Cells[jCounter, kCounter].Value = clsBALCommon.gobjclsFunction.Moneyformat(lobjMBP.SpreadMbpInfo[k].SpreadMBPRecords[intCnt].SellQty.ToString(), 0);
                            if (lstrInstType == "F")
                            {
                                fpsDepthBar_Sheet1.Cells[j, kCounter].Value = clsBALCommon.gobjclsFunction.Moneyformat(lobjMBP.SpreadMbpInfo[k].SpreadMBPRecords[intCnt].SellPrice.ToString(), clsVariables.DecimalSettingforCdx);
                            }
                            else
                            {
                                fpsDepthBar_Sheet1.Cells[j, kCounter].Value = clsBALCommon.gobjclsFunction.Moneyformat(lobjMBP.SpreadMbpInfo[k].SpreadMBPRecords[intCnt].SellPrice.ToString(), mintDecimalCount);
                            }
                            lSummingOfferQty = lSummingOfferQty + lobjMBP.SpreadMbpInfo[k].SpreadMBPRecords[intCnt].SellQty;
                            kCounter = kCounter + 1;
                        }

                        if (lobjMBP.SpreadMbpInfo[k].LastTradedPriceDiff > 0)
                        {
                            this.Indicator.Image = this.UpImage;
                        }
                        else if (lobjMBP.SpreadMbpInfo[k].LastTradedPriceDiff < 0)
                        {
                            this.Indicator.Image = this.DownImage;
                        }
                        else
                        {
                            this.Indicator.Image = null;
                        }

                        lblExch.Text = clsMain.gobjFrmMdi.gobjfrmDepthBar.GetSetExchID;

                        lblSec.Text = clsMain.gobjFrmMdi.gobjfrmDepthBar.GetSetSecName;
                        lblSec.Text = lblSec.Text.Replace("&", "&&");
                        lbltotalAsk_Qty.Text = " Total Ask Qty:  " + clsBALCommon.gobjclsFunction.Moneyformat(lSummingOfferQty.ToString(), 0);
                        lbltotalBid_Qty.Text = "Total Bid Qty:  " + clsBALCommon.gobjclsFunction.Moneyformat(lBuying.ToString(), 0);
                        if (lstrInstType == "F")
                        {
                            GetSetHighPrice = clsBALCommon.gobjclsFunction.Moneyformat(lobjMBP.SpreadMbpInfo[k].DayHighPriceDiff.ToString(), clsVariables.DecimalSettingforCdx);
                            GetSetLowPrice = clsBALCommon.gobjclsFunction.Moneyformat(lobjMBP.SpreadMbpInfo[k].DayLowPriceDiff.ToString(), clsVariables.DecimalSettingforCdx);
                            lblLtp.Text = clsBALCommon.gobjclsFunction.Moneyformat(lobjMBP.SpreadMbpInfo[k].LastTradedPriceDiff.ToString(), clsVariables.DecimalSettingforCdx);
                            GetSetOpenPrice = Convert.ToString(clsBALCommon.gobjclsFunction.Moneyformat(lobjMBP.SpreadMbpInfo[k].OpenPriceDiff.ToString(), clsVariables.DecimalSettingforCdx));
                        }
                        else
                        {
                            GetSetHighPrice = clsBALCommon.gobjclsFunction.Moneyformat(lobjMBP.SpreadMbpInfo[k].DayHighPriceDiff.ToString(), 2);
                            GetSetLowPrice = clsBALCommon.gobjclsFunction.Moneyformat(lobjMBP.SpreadMbpInfo[k].DayLowPriceDiff.ToString(), 2);
                            lblLtp.Text = clsBALCommon.gobjclsFunction.Moneyformat(lobjMBP.SpreadMbpInfo[k].LastTradedPriceDiff.ToString(), 2);
                            GetSetOpenPrice = Convert.ToString(clsBALCommon.gobjclsFunction.Moneyformat(lobjMBP.SpreadMbpInfo[k].OpenPriceDiff.ToString(), 2));
                        }
                        lblLtq.Text = "";
                        // The name and expiry are null-coalesced to empty text before quote
                        // doubling, so a snapshot without them still builds a query.
                        string lstrQry = "Select DAYLOW_PRICEDIFF_RANGE, DAYHIGH_PRICEDIFF_RANGE from SPREAD_CMB_MASTER where SCM_SYMBOL1 = '" + (GetSetSnapShot.SecurityName ?? string.Empty).Replace("'", "''") + "' and SCM_COMB_EXP = '" + (GetSetSnapShot.ExpiryDate ?? string.Empty).Replace("'", "''") + "'";

                        DataTable dt = RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.CommonDatabaseQueryMasters(lstrQry);

                        if (dt.Rows.Count > 0)
                        {
                            if (lstrInstType == "F")
                            {
                                GetSetCKT = RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.Moneyformat(dt.Rows[0][0].ToString(), clsVariables.DecimalSettingforCdx) + " - " + RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.Moneyformat(dt.Rows[0][1].ToString(), clsVariables.DecimalSettingforCdx);
                            }
                            else
                            {
                                GetSetCKT = dt.Rows[0][0].ToString() + " - " + dt.Rows[0][1].ToString();
                            }

                        }
                        else
                        {
                            GetSetCKT = "0.00 - 0.00";
                        }

                        lblShowDetails.Text = "High: " + GetSetHighPrice + "  Low: " + GetSetLowPrice + "\n" + "Open: " + GetSetOpenPrice + "  CKT: " + GetSetCKT;
                        // Releases the lock taken when this record matched, after the last label
                        // has been written.
                        System.Threading.Monitor.Exit(depthThread);
                    }

                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(EnumLogFOR.ExceptionLogs, MethodBase.GetCurrentMethod().ReflectedType.Name, "UpdateFromNSESpreadBroadcast", ex, "", EnumCriticality.critical, EnumRespOutputColor.None, "", EnumRequestType.PLAIN_TEXT);
            }
        }
        #endregion

        #region Windows Form Designer generated code

        /// <summary>
        /// Designer-owned component container; Dispose releases it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.TableLayoutPanel tblpnl;
        private System.Windows.Forms.Panel pnlToatlBidQty;
        private System.Windows.Forms.Panel pnlTotalAskQty;
        private System.Windows.Forms.Label lblShowDetails;
        private System.Windows.Forms.Label lblExch;
        private System.Windows.Forms.Label lblSec;
        private System.Windows.Forms.Label lblBid;
        private System.Windows.Forms.Label lblAsk;
        private System.Windows.Forms.Label lbltotalBid_Qty;
        private System.Windows.Forms.Label lbltotalAsk_Qty;
        private System.Windows.Forms.Label lblLtq;
        private System.Windows.Forms.Label lblLtp;
        public System.Windows.Forms.Panel pnlLtpLtq;
        /// <summary>
        /// Shows the trend arrow. Every loader sets it to UpImage, DownImage or null.
        /// </summary>
        private System.Windows.Forms.PictureBox Indicator;
        private FarPoint.Win.Spread.FpSpread fpsDepthBar;
        /// <summary>
        /// The only sheet of the grid. Every loader writes prices into row 0 and quantities into
        /// row 1 here.
        /// </summary>
        private FarPoint.Win.Spread.SheetView fpsDepthBar_Sheet1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;

        /// <summary>
        /// Standard designer disposal: the component container is released only on an explicit
        /// dispose, then the base form is disposed.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the controls and layout: a five-column, two-row header table above the ten-column
        /// grid docked at the bottom. It also sets KeyPreview and attaches the Load, Activated,
        /// KeyDown, FormClosing and FormClosed handlers.
        /// </summary>
        private void InitializeComponent()
        {
            this.tblpnl = new System.Windows.Forms.TableLayoutPanel();
            this.pnlToatlBidQty = new System.Windows.Forms.Panel();
            this.label2 = new System.Windows.Forms.Label();
            this.lbltotalBid_Qty = new System.Windows.Forms.Label();
            this.lblLtq = new System.Windows.Forms.Label();
            this.pnlTotalAskQty = new System.Windows.Forms.Panel();
            this.lbltotalAsk_Qty = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.lblLtp = new System.Windows.Forms.Label();
            this.pnlLtpLtq = new System.Windows.Forms.Panel();
            this.Indicator = new System.Windows.Forms.PictureBox();
            this.lblBid = new System.Windows.Forms.Label();
            this.lblAsk = new System.Windows.Forms.Label();
            this.lblShowDetails = new System.Windows.Forms.Label();
            this.lblSec = new System.Windows.Forms.Label();
            this.lblExch = new System.Windows.Forms.Label();
            this.fpsDepthBar = new FarPoint.Win.Spread.FpSpread();
            this.fpsDepthBar_Sheet1 = new FarPoint.Win.Spread.SheetView();
            this.tblpnl.SuspendLayout();
            this.pnlToatlBidQty.SuspendLayout();
            this.pnlTotalAskQty.SuspendLayout();
            this.pnlLtpLtq.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Indicator)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fpsDepthBar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fpsDepthBar_Sheet1)).BeginInit();
            this.SuspendLayout();

            this.tblpnl.BackColor = System.Drawing.Color.FromArgb(231, 238, 248);
            this.tblpnl.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Single;
            this.tblpnl.ColumnCount = 5;
            this.tblpnl.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50.50505F));
            this.tblpnl.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 49.49495F));
            this.tblpnl.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 48F));
            this.tblpnl.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 47F));
            this.tblpnl.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 320F));
            this.tblpnl.Controls.Add(this.pnlToatlBidQty, 0, 1);
            this.tblpnl.Controls.Add(this.pnlTotalAskQty, 4, 1);
            this.tblpnl.Controls.Add(this.pnlLtpLtq, 2, 0);
            this.tblpnl.Controls.Add(this.lblBid, 2, 1);
            this.tblpnl.Controls.Add(this.lblAsk, 3, 1);
            this.tblpnl.Controls.Add(this.lblShowDetails, 4, 0);
            this.tblpnl.Controls.Add(this.lblSec, 1, 0);
            this.tblpnl.Controls.Add(this.lblExch, 0, 0);
            this.tblpnl.Location = new System.Drawing.Point(0, -1);
            this.tblpnl.Name = "tblpnl";
            this.tblpnl.RowCount = 2;
            this.tblpnl.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 60.29412F));
            this.tblpnl.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 39.70588F));
            this.tblpnl.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tblpnl.Size = new System.Drawing.Size(652, 63);
            this.tblpnl.TabIndex = 5;

            this.tblpnl.SetColumnSpan(this.pnlToatlBidQty, 2);
            this.pnlToatlBidQty.Controls.Add(this.label2);
            this.pnlToatlBidQty.Controls.Add(this.lbltotalBid_Qty);
            this.pnlToatlBidQty.Controls.Add(this.lblLtq);
            this.pnlToatlBidQty.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlToatlBidQty.Location = new System.Drawing.Point(4, 41);
            this.pnlToatlBidQty.Name = "pnlToatlBidQty";
            this.pnlToatlBidQty.Size = new System.Drawing.Size(225, 18);
            this.pnlToatlBidQty.TabIndex = 1;

            this.label2.BackColor = System.Drawing.Color.White;
            this.label2.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(144, 5);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(35, 14);
            this.label2.TabIndex = 5;
            this.label2.Text = "LTQ :";

            this.lbltotalBid_Qty.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbltotalBid_Qty.Location = new System.Drawing.Point(9, 7);
            this.lbltotalBid_Qty.Name = "lbltotalBid_Qty";
            this.lbltotalBid_Qty.Size = new System.Drawing.Size(140, 13);
            this.lbltotalBid_Qty.TabIndex = 0;
            this.lbltotalBid_Qty.TextAlign = System.Drawing.ContentAlignment.BottomLeft;

            this.lblLtq.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblLtq.Location = new System.Drawing.Point(179, 5);
            this.lblLtq.Name = "lblLtq";
            this.lblLtq.Size = new System.Drawing.Size(49, 12);
            this.lblLtq.TabIndex = 2;

            this.pnlTotalAskQty.Controls.Add(this.lbltotalAsk_Qty);
            this.pnlTotalAskQty.Controls.Add(this.label1);
            this.pnlTotalAskQty.Controls.Add(this.lblLtp);
            this.pnlTotalAskQty.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlTotalAskQty.Location = new System.Drawing.Point(333, 41);
            this.pnlTotalAskQty.Name = "pnlTotalAskQty";
            this.pnlTotalAskQty.Size = new System.Drawing.Size(315, 18);
            this.pnlTotalAskQty.TabIndex = 2;

            this.lbltotalAsk_Qty.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbltotalAsk_Qty.Location = new System.Drawing.Point(3, 4);
            this.lbltotalAsk_Qty.Name = "lbltotalAsk_Qty";
            this.lbltotalAsk_Qty.Size = new System.Drawing.Size(168, 14);
            this.lbltotalAsk_Qty.TabIndex = 0;
            this.lbltotalAsk_Qty.TextAlign = System.Drawing.ContentAlignment.TopCenter;

            this.label1.BackColor = System.Drawing.Color.White;
            this.label1.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(177, 4);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(34, 19);
            this.label1.TabIndex = 4;
            this.label1.Text = "LTP :";

            this.lblLtp.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblLtp.Location = new System.Drawing.Point(217, 4);
            this.lblLtp.Name = "lblLtp";
            this.lblLtp.Size = new System.Drawing.Size(59, 13);
            this.lblLtp.TabIndex = 1;

            this.pnlLtpLtq.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.tblpnl.SetColumnSpan(this.pnlLtpLtq, 2);
            this.pnlLtpLtq.Controls.Add(this.Indicator);
            this.pnlLtpLtq.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.pnlLtpLtq.Location = new System.Drawing.Point(236, 1);
            this.pnlLtpLtq.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.pnlLtpLtq.Name = "pnlLtpLtq";
            this.pnlLtpLtq.Size = new System.Drawing.Size(90, 36);
            this.pnlLtpLtq.TabIndex = 3;

            this.Indicator.Location = new System.Drawing.Point(39, 3);
            this.Indicator.Name = "Indicator";
            this.Indicator.Size = new System.Drawing.Size(33, 23);
            this.Indicator.TabIndex = 0;
            this.Indicator.TabStop = false;

            this.lblBid.AutoSize = true;
            this.lblBid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblBid.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblBid.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            this.lblBid.Location = new System.Drawing.Point(236, 38);
            this.lblBid.Name = "lblBid";
            this.lblBid.Size = new System.Drawing.Size(42, 24);
            this.lblBid.TabIndex = 7;
            this.lblBid.Text = "BID";
            this.lblBid.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;

            this.lblAsk.AutoSize = true;
            this.lblAsk.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblAsk.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblAsk.ForeColor = System.Drawing.Color.Red;
            this.lblAsk.Location = new System.Drawing.Point(285, 38);
            this.lblAsk.Name = "lblAsk";
            this.lblAsk.Size = new System.Drawing.Size(41, 24);
            this.lblAsk.TabIndex = 8;
            this.lblAsk.Text = "ASK";
            this.lblAsk.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;

            this.lblShowDetails.AutoSize = true;
            this.lblShowDetails.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblShowDetails.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblShowDetails.Location = new System.Drawing.Point(333, 1);
            this.lblShowDetails.Name = "lblShowDetails";
            this.lblShowDetails.Size = new System.Drawing.Size(315, 36);
            this.lblShowDetails.TabIndex = 4;
            this.lblShowDetails.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;

            this.lblSec.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblSec.Font = new System.Drawing.Font("Verdana", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSec.Location = new System.Drawing.Point(121, 1);
            this.lblSec.Name = "lblSec";
            this.lblSec.Size = new System.Drawing.Size(108, 36);
            this.lblSec.TabIndex = 6;
            this.lblSec.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;

            this.lblExch.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblExch.Font = new System.Drawing.Font("Verdana", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblExch.Location = new System.Drawing.Point(4, 1);
            this.lblExch.Name = "lblExch";
            this.lblExch.Size = new System.Drawing.Size(110, 36);
            this.lblExch.TabIndex = 5;
            this.lblExch.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;

            this.fpsDepthBar.AccessibleDescription = "fpsDepthBar, Sheet1, Row 0, Column 0, ";
            this.fpsDepthBar.BackColor = System.Drawing.SystemColors.Control;
            this.fpsDepthBar.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.fpsDepthBar.CausesValidation = false;
            this.fpsDepthBar.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.fpsDepthBar.HorizontalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.Never;
            this.fpsDepthBar.Location = new System.Drawing.Point(0, 63);
            this.fpsDepthBar.Name = "fpsDepthBar";
            this.fpsDepthBar.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.fpsDepthBar.RowSplitBoxPolicy = FarPoint.Win.Spread.SplitBoxPolicy.Always;
            this.fpsDepthBar.ScrollBarMaxAlign = false;
            this.fpsDepthBar.ScrollBarShowMax = false;
            this.fpsDepthBar.ScrollBarTrackPolicy = FarPoint.Win.Spread.ScrollBarTrackPolicy.Vertical;
            this.fpsDepthBar.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] { this.fpsDepthBar_Sheet1 });
            this.fpsDepthBar.Size = new System.Drawing.Size(653, 41);
            this.fpsDepthBar.TabIndex = 6;
            this.fpsDepthBar.VerticalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.Never;

            this.fpsDepthBar_Sheet1.Reset();
            this.fpsDepthBar_Sheet1.SheetName = "Sheet1";
            this.fpsDepthBar_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.R1C1;
            this.fpsDepthBar_Sheet1.RowHeader.Columns.Default.Resizable = false;
            this.fpsDepthBar_Sheet1.Rows.Default.Height = 18F;
            this.fpsDepthBar_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.A1;

            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(653, 104);
            this.Controls.Add(this.fpsDepthBar);
            this.Controls.Add(this.tblpnl);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmDepthBar";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.Text = "Depth Bar";
            this.Activated += new System.EventHandler(this.frmDepthBar_Activated);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmDepthBar_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmDepthBar_FormClosed);
            this.Load += new System.EventHandler(this.frmDepthBar_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmDepthBar_KeyDown);
            this.tblpnl.ResumeLayout(false);
            this.tblpnl.PerformLayout();
            this.pnlToatlBidQty.ResumeLayout(false);
            this.pnlTotalAskQty.ResumeLayout(false);
            this.pnlLtpLtq.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.Indicator)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fpsDepthBar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fpsDepthBar_Sheet1)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
