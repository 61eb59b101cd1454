/*
 * Shows a ten-level market depth ladder for one security on a FarPoint sheet, with last price,
 * last quantity, change, high, low, open, close and circuit labels around it. Activate stores the
 * chosen security, clears the grid and sends either a spread request or a regular depth request.
 * The matching response handler fills the sheet and, in MBP broadcast modes, registers the
 * security with the streamer once. Broadcast handlers then repaint the same cells whenever a
 * record's token matches ExchSecID. Every socket and broadcast callback is marshalled to the UI
 * thread before it touches controls, and FormClosed or UnloadForm detach the handlers and clear
 * the MDI's shared reference to the form.
 */
using RaldeVia.MiraVex;
using RaldeVia.DrataVex.BcastLib.BroadcastStructures;
using RaldeVia.DrataVex.BcastLib;
using RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure;
using RaldeVia.DrataVex.MarketWatch;
using FarPoint.Win.Spread;
using System;
using System.Data;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Security.Permissions;
using System.Threading;
using System.Windows.Forms;
using static RaldeVia.MiraVex.clsConstantsEnums;


namespace EvtaNo.BNCSUI
{

    public partial class frmDepthChain : Form
    {
        #region " Class Contacts "

        #region "Objects"
        /// <summary>
        /// Socket layer passed in by the constructor. Its equity, derivative, commodity and spread
        /// depth response events are attached in SubscribeEvents and must be detached from this
        /// same instance in UnSubscribeEvents, or the handlers would keep the closed form reachable
        /// and keep running.
        /// </summary>
        private clsSocketLayer mobjSocket;
        /// <summary>
        /// Broadcast handler whose MBP, market-picture and asset events drive the live repaints
        /// after the first response; it is kept so UnSubscribeEvents detaches from the same object
        /// that SubscribeEvents attached to.
        /// </summary>
        private clsBcastHandlerLayer mobjBroadCastSocket;
        /// <summary>
        /// Recreated right before each register or unregister packet is built, so no streamer state
        /// is carried between calls inside this class.
        /// </summary>
        private clsStreamerBCast mobjStreamerBCast = null;
        /// <summary>
        /// Static lock shared by every instance of this form. Each broadcast update takes it while
        /// it rewrites the sheet and the labels for one matching record.
        /// </summary>
        private static object depthThread = new object();
        /// <summary>
        /// Raised from the sheet's KeyDown on F1 with EnumOrderSide.Buy and on F2 with
        /// EnumOrderSide.Sell, always with EnumMBP.DepthChain; when nothing is subscribed the keys
        /// do nothing.
        /// </summary>
        public event frmMDI.PopulateOrderFromMBP MBP_DEPTHCHAIN_TO_ORDER;
        #endregion

        #region "Spread related Contacts"

        /// <summary>
        /// Column indices of the sheet: bid quantity in column 0, price in column 1, ask quantity
        /// in column 2. Most methods below redeclare the same values as local constants, which
        /// shadow these, so a layout change has to be made in every copy.
        /// </summary>
        const int frmDepthChain_BidQty = 0;
        const int frmDepthChain_Price = 1;
        const int frmDepthChain_AskQty = 2;
        #endregion

        #region " Constants Picture Box Up/Down arrow and MBP Data"
        /// <summary>
        /// Arrow images loaded in InitializeResources. The update methods show UpImage when the
        /// last price is above the reference price, DownImage when it is below, and no image when
        /// the two are equal.
        /// </summary>
        private System.Drawing.Image UpImage;
        private System.Drawing.Image DownImage;
        /// <summary>
        /// Caption prefixes saved after the localised captions are loaded. The update methods write
        /// the caption followed by the formatted number, so the labels keep their caption without
        /// it being loaded again on every tick.
        /// </summary>
        private string _open;
        private string _high;
        private string _low;
        private string _close;
        private string _ckt;
        /// <summary>
        /// Copies of the snapshot fields, set in Activate. mstrExchID, mstrInstrumentName and
        /// mstrMktType, together with ExchSecID, build the streamer unregistration, and
        /// mstrInstrumentName is the key for the GetSegment lookup in the broadcast updates.
        /// </summary>
        private string mstrExchID = null;
        private string mstrSecName = null;
        private string mstrInstrumentName = null;
        private string mstrExpiryDt = null;
        private string mstrOptionType = null;
        private string mstrStrikePrice = null;
        private string mstrMktType = null;
        /// <summary>
        /// True when Activate is called again for the security already shown; the response handlers
        /// then skip registering it with the streamer a second time. A change of security in
        /// Activate and UnSubscribeEvents both set it back to false.
        /// </summary>
        private bool mbSameSecurity = false;
        /// <summary>
        /// Set by Activate to 50004 before a spread request and to 50005 before a regular depth
        /// request. A response handler registers with the streamer only when the value matches its
        /// own kind, then sets it to 0, so later responses for the same request do not register
        /// again.
        /// </summary>
        int sequenceNo = 0;
        private string _ExchSecID;
        private string _GetSetSecName;
        private string _GetSetExchID;
        private MarketWatchSnapShot _GetSetSnapShot;
        private string _InstrumentType;
        /// <summary>
        /// Decimal places used for spread prices whose segment is not F in
        /// UpdateFromNSESpreadBroadcast.
        /// </summary>
        private short mintDecimalCount = 2;
        #endregion


        /// <summary>
        /// Security id of the shown instrument. Broadcast records are matched by comparing their
        /// Token_Id text with it and spread records by comparing "Token1-Token2" with it, so for a
        /// spread it holds both ids joined by a hyphen.
        /// </summary>
        public string ExchSecID
        {
            get
            {
                return _ExchSecID;
            }
            set
            {
                _ExchSecID = value;
            }
        }

        /// <summary>
        /// Security name shown in lblSec. LoadExchData and LoadExchDataNew also accept a response
        /// whose token string equals this name.
        /// </summary>
        public string GetSetSecName
        {
            get
            {
                return _GetSetSecName;
            }
            set
            {
                _GetSetSecName = value;
            }
        }

        /// <summary>
        /// Exchange shown in lblExch; GetDepthChainSnapshot copies lblExch back into the order
        /// snapshot.
        /// </summary>
        public string GetSetExchID
        {
            get
            {
                return _GetSetExchID;
            }
            set
            {
                _GetSetExchID = value;
            }
        }

        /// <summary>
        /// Snapshot passed to Activate. Its MktType chooses the request kind, and its SecurityName
        /// and ExpiryDate select the SPREAD_CMB_MASTER row for the spread circuit label.
        /// </summary>
        public MarketWatchSnapShot GetSetSnapShot
        {
            get
            {
                return _GetSetSnapShot;
            }
            set
            {
                _GetSetSnapShot = value;
            }
        }

        public string InstrumentType
        {
            get
            {
                return _InstrumentType;
            }
            set
            {
                _InstrumentType = value;
            }
        }


        #endregion
        /// <remarks>
        ///To Prevent flicker
        /// </remarks>
        protected override CreateParams CreateParams
        {
            [SecurityPermission(SecurityAction.Demand, Flags = SecurityPermissionFlag.UnmanagedCode)]
            get
            {
                // WS_EX_COMPOSITED makes Windows paint the form and its child controls through one
                // off-screen buffer, so rewriting many cells and labels on each tick does not show
                // partial repaints.
                CreateParams Params = base.CreateParams;
                Params.ExStyle |= 0x02000000;    // Turn on WS_EX_COMPOSITED
                return Params;
            }
        }

        /// <summary>
        /// This is the constructor of the clas for initialization.
        /// </summary>
        public frmDepthChain(clsSocketLayer mobjSocket, clsBcastHandlerLayer mobjBroadCastSocket)
        {
            try
            {
                // The sockets are stored before SubscribeEvents runs because it attaches handlers
                // to these two objects. InitializeComponent must come before InitializeResources
                // and InitializeSpread since both write to designer-created controls. An exception
                // is only logged, so the caller may get a form whose setup stopped part-way.
                this.mobjSocket = mobjSocket;
                this.mobjBroadCastSocket = mobjBroadCastSocket;

                InitializeComponent();
                InitializeResources();
                InitializeSpread();
                SubscribeEvents();

            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(EnumLogFOR.Error, "frmDepthChain", "frmDepthChain", ex, "", EnumCriticality.Critical, EnumRespOutputColor.Red_Color, "", EnumRequestType.Void);
            }

        }

        #region "Methods and Funtion"

        private void InitializeResources()
        {

            try
            {
                // A ref argument needs an assignable variable of type Form, and this cannot be
                // passed by ref, so the form is first copied into a local.
                System.Windows.Forms.Form lobjfrmform = this;
                clsUICommon.GetFormSettings(ref lobjfrmform, EnumFormWindowType.FormSizeLarge);

                //'set the text value
                this.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmDepthChain");
                lblExch.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmDepthChain_lblExch");
                lblSec.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmDepthChain_lblSec");
                lblLtpLtq.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmDepthChain_lblLtpLtq");
                lblPchange.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmDepthChain_lblPchange");
                lblOpen.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmDepthChain_lblOpen");
                // Each caption is saved right after it is loaded, so updates can append values to
                // it and ClearGrids can put back the bare caption.
                _open = lblOpen.Text;
                lblHigh.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmDepthChain_lblHigh");
                _high = lblHigh.Text;
                lblLow.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmDepthChain_lblLow");
                _low = lblLow.Text;
                lblClose.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmDepthChain_lblClose");
                _close = lblClose.Text;
                lblCkt.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmDepthChain_lblCkt");
                _ckt = lblCkt.Text;
                // The arrow images come from the shared resource manager for the current culture;
                // ResourceManager.GetObject returns null for a missing key, and a null image
                // simply leaves the indicator blank.
                UpImage = (System.Drawing.Image)clsBALCommon.gobjclsVariable.TWSResMgr.GetObject("Up1", clsBALCommon.gobjclsVariable.CurrentCultureInfo);
                DownImage = (System.Drawing.Image)clsBALCommon.gobjclsVariable.TWSResMgr.GetObject("Down1", clsBALCommon.gobjclsVariable.CurrentCultureInfo);

            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(EnumLogFOR.Error, "frmDepthChain", "InitializeResources", ex, "", EnumCriticality.Critical, EnumRespOutputColor.Red_Color, "", EnumRequestType.Void);
            }
        }
        /// <summary>
        /// This method is used to format the SpreadSheet.
        /// </summary>
        public void InitializeSpread()
        {
            try
            {

                // Stored column settings under the key "DepthChain" are applied first; the fixed
                // settings after it override anything stored for those properties.
                SettingsManager.LoadFarPointColumnSettting(this.fpsDepthChain_Sheet1, "DepthChain");

                // Moving, dragging and undo are turned off because every update writes to fixed
                // row and column numbers; a moved column or row would receive the wrong values.
                this.fpsDepthChain.AllowColumnMove = false;
                this.fpsDepthChain.AllowRowMove = false;
                this.fpsDepthChain.AllowDragDrop = false;
                this.fpsDepthChain.AllowUndo = false;
                this.fpsDepthChain_Sheet1.Columns.Default.Resizable = false;

                this.fpsDepthChain_Sheet1.ColumnHeader.DefaultStyle.VerticalAlignment = CellVerticalAlignment.Center;
                this.fpsDepthChain_Sheet1.Rows.Default.VerticalAlignment = CellVerticalAlignment.Center;
                this.fpsDepthChain_Sheet1.Rows.Default.HorizontalAlignment = CellHorizontalAlignment.Right;

                fpsDepthChain.VerticalScrollBarPolicy = ScrollBarPolicy.Never;

                // Eleven rows: rows 0 to 4 hold the five ask levels with the best ask at row 4,
                // rows 5 to 9 hold the five bid levels with the best bid at row 5, and row 10
                // holds the totals. This replaces the ten rows set by the designer.
                this.fpsDepthChain_Sheet1.RowCount = 11;
                this.fpsDepthChain_Sheet1.ColumnCount = 3;

                // Row 10 is shaded and its price cell gets a text cell type so the word "Total"
                // shows in place of a price; GetDepthChainSnapshot treats an active row 10 as no
                // level selected.
                fpsDepthChain_Sheet1.Rows[10].BackColor = Color.LightGray;

                fpsDepthChain_Sheet1.ColumnHeader.Rows[0].HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;

                FarPoint.Win.Spread.CellType.TextCellType lobjTextCell = new FarPoint.Win.Spread.CellType.TextCellType();
                this.fpsDepthChain_Sheet1.Cells[10, 1].CellType = lobjTextCell;
                fpsDepthChain_Sheet1.Cells[10, 1].Text = "Total";

                // Bid quantities in column 0 are drawn blue and ask quantities in column 2 red.
                fpsDepthChain_Sheet1.Columns[0].ForeColor = Color.Blue;
                fpsDepthChain_Sheet1.Columns[2].ForeColor = Color.Red;

            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(EnumLogFOR.Error, "frmDepthChain", "InitializeSpread", ex, "", EnumCriticality.Critical, EnumRespOutputColor.Red_Color, "", EnumRequestType.Void);
            }
        }

        private void frmDepthChain_Load(object sender, System.EventArgs e)
        {
            // The form position is restored from saved settings once the form has loaded.
            SetFormPosition();
        }

        private void SubscribeEvents()
        {
            // The equity, derivative and commodity depth responses are all parsed as INT_MBP_RESP
            // and share one handler; the two _NEW events share the handler for INT_MBP_RESP_NEW.
            mobjSocket.TC_INT_EQU_MBP_RESP += mobjSocket_TC_INT_EQU_MBP_RESP;
            mobjSocket.TC_INT_DRV_MBP_RESP += mobjSocket_TC_INT_EQU_MBP_RESP;
            mobjSocket.TC_INT_DRV_MBP_RESP_NEW += mobjSocket_TC_INT_EQU_MBP_RESP_NEW;
            mobjSocket.TC_INT_EQU_MBP_RESP_NEW += mobjSocket_TC_INT_EQU_MBP_RESP_NEW;
            mobjSocket.TC_INT_CMD_MBP_RESP += mobjSocket_TC_INT_EQU_MBP_RESP;
            // The spread handler is wrapped in an explicit delegate here and removed by method
            // group in UnSubscribeEvents; two delegates for the same method on the same instance
            // are equal, so the removal matches.
            mobjSocket.TC_INT_DRV_SPREAD_MBP_RESP += new clsSocketLayer.DataReceivedEventHandler(mobjSocket_TC_INT_DRV_SPREAD_MBP_RESP);
            // MBP broadcasts are drawn by UpdateFromNSEBroadcast, market-picture broadcasts by
            // UpdateFromBSEBroadcast and asset broadcasts by UpdateFromNSEAssetBroadcast.
            mobjBroadCastSocket.OnMBPBcastArrival += mobjBroadCastSocket_OnMBPBcastArrival;
            mobjBroadCastSocket.OnMKTPICBcastArrival += mobjBroadCastSocket_OnMKTPICBcastArrival;
            mobjBroadCastSocket.OnMBPAssetBcastArrival += mobjBroadCastSocket_OnMBPAssetBcastArrival;
        }
        private void UnSubscribeEvents()
        {
            // Removes the handlers SubscribeEvents added. Removing a handler that is no longer
            // attached does nothing, so calling this from both UnloadForm and FormClosed leaves
            // the events in the same state.
            mobjSocket.TC_INT_EQU_MBP_RESP -= mobjSocket_TC_INT_EQU_MBP_RESP;
            mobjSocket.TC_INT_DRV_MBP_RESP -= mobjSocket_TC_INT_EQU_MBP_RESP;
            mobjSocket.TC_INT_EQU_MBP_RESP_NEW -= mobjSocket_TC_INT_EQU_MBP_RESP_NEW;
            mobjSocket.TC_INT_DRV_MBP_RESP_NEW -= mobjSocket_TC_INT_EQU_MBP_RESP_NEW;
            mobjSocket.TC_INT_CMD_MBP_RESP -= mobjSocket_TC_INT_EQU_MBP_RESP;
            mobjSocket.TC_INT_DRV_SPREAD_MBP_RESP -= mobjSocket_TC_INT_DRV_SPREAD_MBP_RESP;
            mobjBroadCastSocket.OnMBPBcastArrival -= mobjBroadCastSocket_OnMBPBcastArrival;
            mobjBroadCastSocket.OnMKTPICBcastArrival -= mobjBroadCastSocket_OnMKTPICBcastArrival;
            mobjBroadCastSocket.OnMBPAssetBcastArrival -= mobjBroadCastSocket_OnMBPAssetBcastArrival;
            // In MBP and MBP_MO modes the shown security is also unregistered from the streamer
            // using the values Activate stored, and mbSameSecurity is cleared so a later Activate
            // for the same id registers it again.
            if (clsVariables.RegistryBCastMode == EnumBCastMode.MBP || clsVariables.RegistryBCastMode == EnumBCastMode.MBP_MO)
            {

                mobjStreamerBCast = new clsStreamerBCast();
                byte[] pbyteStreamingMBPRegUnRegRequestOrder;
                pbyteStreamingMBPRegUnRegRequestOrder = mobjStreamerBCast.UnRegTokenIdFromStreamer(mstrExchID, ExchSecID, mstrInstrumentName, mstrMktType);
                clsMain.gobjFrmMdi.SendDataToStreamer(pbyteStreamingMBPRegUnRegRequestOrder);
                mbSameSecurity = false;
            }
        }

        private void SetFormPosition()
        {

            // Position is applied through SettingsManager, the same helper family that loads the
            // sheet's column settings.
            SettingsManager.SetFormPosition(this, 0);

        }

        /// <summary>
        /// This method is used to load the spread MBP data into the spreadsheet.
        /// </summary>
        private void LoadExchSpreadData(INT_DRV_SPREAD_MBP_RESP lobjMBP, string lstrExchID)
        {
            try
            {
                // lintRow starts at the best-ask row 4 and moves up, lintRow1 starts at the
                // best-bid row 5 and moves down, and lintTotal is the totals row 10.
                const int frmDepthChain_BidQty = 0;
                const int frmDepthChain_Price = 1;
                const int frmDepthChain_AskQty = 2;
                int lintRow = 4;
                int lintRow1 = 5;
                int lintTotal = 10;

                long lngTotalSell1 = 0L;
                long lngTotalBuy1 = 0L;
                string SQLStr = string.Empty;

                    // Only responses whose header exchange is NSE are drawn; any other exchange
                    // leaves the sheet as ClearGrids left it.
                    if (clsBALCommon.gobjclsFunction.getString(lobjMBP.IntRespHeader.ExcgId).Trim() == "NSE")
                    {

                            // Each SpreadMbp entry holds one level for both sides. Level 0 writes
                            // its sell price and quantity to row 4 and its buy side to row 5;
                            // level 4 ends at rows 0 and 9. Quantities are summed as longs for the
                            // totals row.
                            for (int lintConCtr = 0; lintConCtr <= 4; lintConCtr++)
                            {
                                // Segment F prices use clsVariables.DecimalSettingforCdx places;
                                // any other segment uses two places.
                                if (lobjMBP.IntRespHeader.Segment.ToString() == "F")
                                {
                                    fpsDepthChain_Sheet1.Cells[lintRow, frmDepthChain_Price].Value = clsBALCommon.gobjclsFunction.Moneyformat(lobjMBP.SpreadMbp[lintConCtr].SellPrice.ToString(), clsVariables.DecimalSettingforCdx);

                                }
                                else
                                {
                                    fpsDepthChain_Sheet1.Cells[lintRow, frmDepthChain_Price].Value = clsBALCommon.gobjclsFunction.Moneyformat(lobjMBP.SpreadMbp[lintConCtr].SellPrice.ToString(), 2);

                                }

                                fpsDepthChain_Sheet1.Cells[lintRow, frmDepthChain_AskQty].Value = clsBALCommon.gobjclsFunction.Moneyformat(lobjMBP.SpreadMbp[lintConCtr].SellQty.ToString(), 0);
                                lngTotalSell1 = lngTotalSell1 + lobjMBP.SpreadMbp[lintConCtr].SellQty;
                                lintRow = lintRow - 1;

                                if (lobjMBP.IntRespHeader.Segment.ToString() == "F")
                                {
                                    fpsDepthChain_Sheet1.Cells[lintRow1, frmDepthChain_Price].Value = clsBALCommon.gobjclsFunction.Moneyformat(lobjMBP.SpreadMbp[lintConCtr].BuyPrice.ToString(), clsVariables.DecimalSettingforCdx);

                                }
                                else
                                {
                                    fpsDepthChain_Sheet1.Cells[lintRow1, frmDepthChain_Price].Value = clsBALCommon.gobjclsFunction.Moneyformat(lobjMBP.SpreadMbp[lintConCtr].BuyPrice.ToString(), 2);
                                }

                                fpsDepthChain_Sheet1.Cells[lintRow1, frmDepthChain_BidQty].Value = clsBALCommon.gobjclsFunction.Moneyformat(lobjMBP.SpreadMbp[lintConCtr].buyqty.ToString(), 0);
                                lngTotalBuy1 = lngTotalBuy1 + lobjMBP.SpreadMbp[lintConCtr].buyqty;
                                lintRow1 = lintRow1 + 1;

                            }

                            // Totals go to row 10 only after all five levels are summed: the ask
                            // total into column 2 and the bid total into column 0.
                            fpsDepthChain_Sheet1.Cells[lintTotal, frmDepthChain_AskQty].Value = clsBALCommon.gobjclsFunction.Moneyformat(lngTotalSell1.ToString(), 0);
                            fpsDepthChain_Sheet1.Cells[lintTotal, frmDepthChain_BidQty].Value = clsBALCommon.gobjclsFunction.Moneyformat(lngTotalBuy1.ToString(), 0);

                            // For a spread the labels show the difference fields of the response.
                            // The LTQ, close and percentage labels are not written here, so they
                            // keep what ClearGrids set.
                            if (lobjMBP.IntRespHeader.Segment.ToString() == "F")
                            {
                                lblLtp.Text = clsBALCommon.gobjclsFunction.Moneyformat(lobjMBP.LastTradedPriceDiff.ToString(), clsVariables.DecimalSettingforCdx);
                                lblHigh.Text = _high + clsBALCommon.gobjclsFunction.Moneyformat(lobjMBP.DayHighPriceDiff.ToString(), clsVariables.DecimalSettingforCdx);
                                lblLow.Text = _low + clsBALCommon.gobjclsFunction.Moneyformat(lobjMBP.DayLowPriceDiff.ToString(), clsVariables.DecimalSettingforCdx);
                                lblOpen.Text = _open + clsBALCommon.gobjclsFunction.Moneyformat(lobjMBP.OpenPriceDifference.ToString(), clsVariables.DecimalSettingforCdx).ToString();
                            }
                            else
                            {
                                lblLtp.Text = clsBALCommon.gobjclsFunction.Moneyformat(lobjMBP.LastTradedPriceDiff.ToString(), 2);
                                lblHigh.Text = _high + clsBALCommon.gobjclsFunction.Moneyformat(lobjMBP.DayHighPriceDiff.ToString(), 2);
                                lblLow.Text = _low + clsBALCommon.gobjclsFunction.Moneyformat(lobjMBP.DayLowPriceDiff.ToString(), 2);
                                lblOpen.Text = _open + clsBALCommon.gobjclsFunction.Moneyformat(lobjMBP.OpenPriceDifference.ToString(), 2).ToString();
                            }

                            // The circuit range is looked up by the snapshot's security name and
                            // expiry. Single quotes are doubled, so a name O'X becomes 'O''X'
                            // inside the literal, and a null value becomes an empty string.
                            SQLStr = "Select DAYLOW_PRICEDIFF_RANGE, DAYHIGH_PRICEDIFF_RANGE from SPREAD_CMB_MASTER where SCM_SYMBOL1 = '" + (GetSetSnapShot.SecurityName ?? string.Empty).Replace("'", "''") + "' and SCM_COMB_EXP = '" + (GetSetSnapShot.ExpiryDate ?? string.Empty).Replace("'", "''") + "'";

                            DataTable dt = clsBALCommon.gobjclsFunction.CommonDatabaseQueryMasters(SQLStr);

                            // Only the first row is used. Segment F formats both bounds with the
                            // CDX decimal setting, other segments show the stored text unchanged,
                            // and with no row the label shows "--/--".
                            if (dt.Rows.Count > 0)
                            {
                                if (lobjMBP.IntRespHeader.Segment.ToString() == "F")
                                {
                                    lblCkt.Text = clsBALCommon.gobjclsFunction.Moneyformat(dt.Rows[0][0].ToString(), clsVariables.DecimalSettingforCdx) + " - " + clsBALCommon.gobjclsFunction.Moneyformat(dt.Rows[0][1].ToString(), clsVariables.DecimalSettingforCdx);
                                }
                                else
                                {
                                    lblCkt.Text = dt.Rows[0][0].ToString() + " - " + dt.Rows[0][1].ToString();
                                }

                            }
                            else
                            {
                                lblCkt.Text = "--/--";
                            }
                    }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(EnumLogFOR.Error, "frmDepthChain", "LoadExchSpreadData", ex, "", EnumCriticality.Critical, EnumRespOutputColor.Red_Color, "", EnumRequestType.Void);
            }
        }
        /// <summary>
        /// This method is used to load the MBP data into the spreadsheet.
        /// </summary>
        private void LoadExchData(INT_MBP_RESP lobjMBP, string lstrExchID)
        {

            try
            {
                const int frmDepthChain_BidQty = 0;
                const int frmDepthChain_Price = 1;
                const int frmDepthChain_AskQty = 2;

                // MBPRecords holds ten entries: 0 to 4 are read as bids through lintCountLTP and 5
                // to 9 as asks through lintCountLTP1.
                int lintRow = 4;
                int lintRow1 = 5;
                int lintCountLTP = 0;
                int lintCountLTP1 = 5;
                long lngTotalSell1 = 0L;
                long lngTotalBuy1 = 0L;
                int lintTotal = 10;
                double dLtpUtpChange = 0;

                // The token string in the response is compared with lstrExchID, which the callers
                // pass as ExchSecID, or with the security name. Any other response is ignored, so
                // a reply for another security cannot overwrite the ladder.
                string slstrExchID = clsBALCommon.gobjclsFunction.getString(lobjMBP.SecIDToken.strSettler);

                if (slstrExchID == lstrExchID || slstrExchID == GetSetSecName)
                {
                    // The first pass writes ask record 5 into row 4 and bid record 0 into row 5;
                    // the last pass writes record 9 into row 0 and record 4 into row 9, so the
                    // best ask and best bid sit next to each other in the middle.
                    for (int lintConCtr = 0; lintConCtr <= 4; lintConCtr++)
                    {
                        if (lobjMBP.IntRespHeader.Segment.ToString() == "F")
                        {
                            fpsDepthChain_Sheet1.Cells[lintRow, frmDepthChain_Price].Value = clsBALCommon.gobjclsFunction.Moneyformat(lobjMBP.MBPRecords[lintCountLTP1].Price.ToString(), clsVariables.DecimalSettingforCdx);

                        }
                        else
                        {
                            fpsDepthChain_Sheet1.Cells[lintRow, frmDepthChain_Price].Value = clsBALCommon.gobjclsFunction.Moneyformat(lobjMBP.MBPRecords[lintCountLTP1].Price.ToString(), 2);

                        }

                        fpsDepthChain_Sheet1.Cells[lintRow, frmDepthChain_AskQty].Value = clsBALCommon.gobjclsFunction.Moneyformat(lobjMBP.MBPRecords[lintCountLTP1].Qty.ToString(), 0);
                        lngTotalSell1 = lngTotalSell1 + lobjMBP.MBPRecords[lintCountLTP1].Qty;
                        lintRow = lintRow - 1;
                        lintCountLTP1 = lintCountLTP1 + 1;

                        if (lobjMBP.IntRespHeader.Segment.ToString() == "F")
                        {
                            fpsDepthChain_Sheet1.Cells[lintRow1, frmDepthChain_Price].Value = clsBALCommon.gobjclsFunction.Moneyformat(lobjMBP.MBPRecords[lintCountLTP].Price.ToString(), clsVariables.DecimalSettingforCdx);

                        }
                        else
                        {
                            fpsDepthChain_Sheet1.Cells[lintRow1, frmDepthChain_Price].Value = clsBALCommon.gobjclsFunction.Moneyformat(lobjMBP.MBPRecords[lintCountLTP].Price.ToString(), 2);
                        }

                        fpsDepthChain_Sheet1.Cells[lintRow1, frmDepthChain_BidQty].Value = clsBALCommon.gobjclsFunction.Moneyformat(lobjMBP.MBPRecords[lintCountLTP].Qty.ToString(), 0);
                        lngTotalBuy1 = lngTotalBuy1 + lobjMBP.MBPRecords[lintCountLTP].Qty;
                        lintRow1 = lintRow1 + 1;
                        lintCountLTP = lintCountLTP + 1;
                    }

                    fpsDepthChain_Sheet1.Cells[lintTotal, frmDepthChain_AskQty].Value = clsBALCommon.gobjclsFunction.Moneyformat(lngTotalSell1.ToString(), 0);
                    fpsDepthChain_Sheet1.Cells[lintTotal, frmDepthChain_BidQty].Value = clsBALCommon.gobjclsFunction.Moneyformat(lngTotalBuy1.ToString(), 0);
                    // Totals are written after the loop, then the last traded quantity with no
                    // decimals.
                    lblLtq.Text = clsBALCommon.gobjclsFunction.Moneyformat(lobjMBP.LastTradeQty.ToString(), 0);

                    // The change stays 0 when ClosePrice is 0. Otherwise it is the size of the
                    // move against the close: LTP 105 with close 100 gives 5.00 %, and LTP 95 with
                    // close 100 also gives 5.00 %; the direction is shown by pbIndicator below.
                    if (lobjMBP.ClosePrice != 0)
                    {
                        if (lobjMBP.LastTradedPrice > lobjMBP.ClosePrice)
                        {
                            dLtpUtpChange = (lobjMBP.LastTradedPrice - lobjMBP.ClosePrice) * 100.0 / lobjMBP.ClosePrice;
                        }
                        else
                        {
                            dLtpUtpChange = (lobjMBP.ClosePrice - lobjMBP.LastTradedPrice) * 100.0 / lobjMBP.ClosePrice;
                        }
                    }
                    lblPchange.Text = clsBALCommon.gobjclsFunction.Moneyformat(dLtpUtpChange.ToString(), 2) + " %";
                    // Segment F prices use the CDX decimal setting, all others two places; the
                    // saved caption is put in front of each value.
                    if (lobjMBP.IntRespHeader.Segment.ToString() == "F")
                    {
                        lblLtp.Text = clsBALCommon.gobjclsFunction.Moneyformat(lobjMBP.LastTradedPrice.ToString(), clsVariables.DecimalSettingforCdx);
                        lblHigh.Text = _high + clsBALCommon.gobjclsFunction.Moneyformat(lobjMBP.HighPrice.ToString(), clsVariables.DecimalSettingforCdx);
                        lblLow.Text = _low + clsBALCommon.gobjclsFunction.Moneyformat(lobjMBP.LowPrice.ToString(), clsVariables.DecimalSettingforCdx);
                        lblOpen.Text = _open + clsBALCommon.gobjclsFunction.Moneyformat(lobjMBP.OpenPrice.ToString(), clsVariables.DecimalSettingforCdx).ToString();
                        lblClose.Text = _close + clsBALCommon.gobjclsFunction.Moneyformat(lobjMBP.ClosePrice.ToString(), clsVariables.DecimalSettingforCdx);

                    }
                    else
                    {
                        lblLtp.Text = clsBALCommon.gobjclsFunction.Moneyformat(lobjMBP.LastTradedPrice.ToString(), 2);
                        lblHigh.Text = _high + clsBALCommon.gobjclsFunction.Moneyformat(lobjMBP.HighPrice.ToString(), 2);
                        lblLow.Text = _low + clsBALCommon.gobjclsFunction.Moneyformat(lobjMBP.LowPrice.ToString(), 2);
                        lblOpen.Text = _open + clsBALCommon.gobjclsFunction.Moneyformat(lobjMBP.OpenPrice.ToString(), 2).ToString();
                        lblClose.Text = _close + clsBALCommon.gobjclsFunction.Moneyformat(lobjMBP.ClosePrice.ToString(), 2);


                    }


                    // The arrow follows the sign of LastTradedPrice minus ClosePrice: up when
                    // positive, down when negative, none when equal.
                    if (lobjMBP.LastTradedPrice - lobjMBP.ClosePrice > 0)
                    {
                        pbIndicator.Image = UpImage;
                    }
                    else if (lobjMBP.LastTradedPrice - lobjMBP.ClosePrice < 0)
                    {
                        pbIndicator.Image = DownImage;
                    }
                    else
                    {
                        pbIndicator.Image = null;
                    }

                    // The circuit label is first built from the limits divided by 100 with two
                    // places, lower limit first: limits 9500 and 10500 show as 95.00 - 105.00. For
                    // segment F it is then rebuilt from the limits divided by 10^7 with
                    // DecimalPrecisionCdx places, upper limit first.
                    lblCkt.Text = _ckt + clsBALCommon.gobjclsFunction.Moneyformat(Convert.ToString(clsBALCommon.gobjclsFunction.ConvertToDouble(lobjMBP.LowerCktLimit.ToString()) / 100), 2) + " - " + clsBALCommon.gobjclsFunction.Moneyformat(Convert.ToString(clsBALCommon.gobjclsFunction.ConvertToDouble(lobjMBP.UpperCktLimit.ToString()) / 100), 2);

                    if (lobjMBP.IntRespHeader.Segment.ToString() == "F")
                    {
                        lblCkt.Text = _ckt + clsBALCommon.gobjclsFunction.Moneyformat(Convert.ToString(clsBALCommon.gobjclsFunction.ConvertToDouble(lobjMBP.UpperCktLimit.ToString()) / Math.Pow(10, 7)), clsBALCommon.gobjclsVariable.DecimalPrecisionCdx).ToString() + " - " + clsBALCommon.gobjclsFunction.Moneyformat(Convert.ToString(clsBALCommon.gobjclsFunction.ConvertToDouble(lobjMBP.LowerCktLimit.ToString()) / Math.Pow(10, 7)), clsBALCommon.gobjclsVariable.DecimalPrecisionCdx).ToString();
                    }
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(EnumLogFOR.Error, "frmDepthChain", "LoadExchData", ex, "", EnumCriticality.Critical, EnumRespOutputColor.Red_Color, "", EnumRequestType.Void);
            }

        }
        private void LoadExchDataNew(INT_MBP_RESP_NEW lobjMBP, string lstrExchID)
        {

            // Same steps as LoadExchData for the INT_MBP_RESP_NEW layout: bids from records 0 to
            // 4, asks from records 5 to 9, totals in row 10, labels, indicator and circuit range,
            // so a change to the ladder layout belongs in both methods.
            try
            {
                const int frmDepthChain_BidQty = 0;
                const int frmDepthChain_Price = 1;
                const int frmDepthChain_AskQty = 2;

                int lintRow = 4;
                int lintRow1 = 5;
                int lintCountLTP = 0;
                int lintCountLTP1 = 5;
                long lngTotalSell1 = 0L;
                long lngTotalBuy1 = 0L;
                int lintTotal = 10;
                double dLtpUtpChange = 0;

                // Only a response whose token string equals the shown security id or name is
                // drawn.
                string slstrExchID = clsBALCommon.gobjclsFunction.getString(lobjMBP.SecIDToken.strSettler);

                if (slstrExchID == lstrExchID || slstrExchID == GetSetSecName)
                {
                    for (int lintConCtr = 0; lintConCtr <= 4; lintConCtr++)
                    {
                        if (lobjMBP.IntRespHeader.Segment.ToString() == "F")
                        {
                            fpsDepthChain_Sheet1.Cells[lintRow, frmDepthChain_Price].Value = clsBALCommon.gobjclsFunction.Moneyformat(lobjMBP.MBPRecords[lintCountLTP1].Price.ToString(), clsVariables.DecimalSettingforCdx);

                        }
                        else
                        {
                            fpsDepthChain_Sheet1.Cells[lintRow, frmDepthChain_Price].Value = clsBALCommon.gobjclsFunction.Moneyformat(lobjMBP.MBPRecords[lintCountLTP1].Price.ToString(), 2);

                        }

                        fpsDepthChain_Sheet1.Cells[lintRow, frmDepthChain_AskQty].Value = clsBALCommon.gobjclsFunction.Moneyformat(lobjMBP.MBPRecords[lintCountLTP1].Qty.ToString(), 0);
                        lngTotalSell1 = lngTotalSell1 + lobjMBP.MBPRecords[lintCountLTP1].Qty;
                        lintRow = lintRow - 1;
                        lintCountLTP1 = lintCountLTP1 + 1;

                        if (lobjMBP.IntRespHeader.Segment.ToString() == "F")
                        {
                            fpsDepthChain_Sheet1.Cells[lintRow1, frmDepthChain_Price].Value = clsBALCommon.gobjclsFunction.Moneyformat(lobjMBP.MBPRecords[lintCountLTP].Price.ToString(), clsVariables.DecimalSettingforCdx);

                        }
                        else
                        {
                            fpsDepthChain_Sheet1.Cells[lintRow1, frmDepthChain_Price].Value = clsBALCommon.gobjclsFunction.Moneyformat(lobjMBP.MBPRecords[lintCountLTP].Price.ToString(), 2);
                        }

                        fpsDepthChain_Sheet1.Cells[lintRow1, frmDepthChain_BidQty].Value = clsBALCommon.gobjclsFunction.Moneyformat(lobjMBP.MBPRecords[lintCountLTP].Qty.ToString(), 0);
                        lngTotalBuy1 = lngTotalBuy1 + lobjMBP.MBPRecords[lintCountLTP].Qty;
                        lintRow1 = lintRow1 + 1;
                        lintCountLTP = lintCountLTP + 1;
                    }

                    fpsDepthChain_Sheet1.Cells[lintTotal, frmDepthChain_AskQty].Value = clsBALCommon.gobjclsFunction.Moneyformat(lngTotalSell1.ToString(), 0);
                    fpsDepthChain_Sheet1.Cells[lintTotal, frmDepthChain_BidQty].Value = clsBALCommon.gobjclsFunction.Moneyformat(lngTotalBuy1.ToString(), 0);
                    lblLtq.Text = clsBALCommon.gobjclsFunction.Moneyformat(lobjMBP.LastTradeQty.ToString(), 0);

                    // As in LoadExchData, the change is the size of the move against a non-zero
                    // close, 0 when the close is 0.
                    if (lobjMBP.ClosePrice != 0)
                    {
                        if (lobjMBP.LastTradedPrice > lobjMBP.ClosePrice)
                        {
                            dLtpUtpChange = (lobjMBP.LastTradedPrice - lobjMBP.ClosePrice) * 100.0 / lobjMBP.ClosePrice;
                        }
                        else
                        {
                            dLtpUtpChange = (lobjMBP.ClosePrice - lobjMBP.LastTradedPrice) * 100.0 / lobjMBP.ClosePrice;
                        }
                    }
                    lblPchange.Text = clsBALCommon.gobjclsFunction.Moneyformat(dLtpUtpChange.ToString(), 2) + " %";
                    if (lobjMBP.IntRespHeader.Segment.ToString() == "F")
                    {
                        lblLtp.Text = clsBALCommon.gobjclsFunction.Moneyformat(lobjMBP.LastTradedPrice.ToString(), clsVariables.DecimalSettingforCdx);
                        lblHigh.Text = _high + clsBALCommon.gobjclsFunction.Moneyformat(lobjMBP.HighPrice.ToString(), clsVariables.DecimalSettingforCdx);
                        lblLow.Text = _low + clsBALCommon.gobjclsFunction.Moneyformat(lobjMBP.LowPrice.ToString(), clsVariables.DecimalSettingforCdx);
                        lblOpen.Text = _open + clsBALCommon.gobjclsFunction.Moneyformat(lobjMBP.OpenPrice.ToString(), clsVariables.DecimalSettingforCdx).ToString();
                        lblClose.Text = _close + clsBALCommon.gobjclsFunction.Moneyformat(lobjMBP.ClosePrice.ToString(), clsVariables.DecimalSettingforCdx);

                    }
                    else
                    {
                        lblLtp.Text = clsBALCommon.gobjclsFunction.Moneyformat(lobjMBP.LastTradedPrice.ToString(), 2);
                        lblHigh.Text = _high + clsBALCommon.gobjclsFunction.Moneyformat(lobjMBP.HighPrice.ToString(), 2);
                        lblLow.Text = _low + clsBALCommon.gobjclsFunction.Moneyformat(lobjMBP.LowPrice.ToString(), 2);
                        lblOpen.Text = _open + clsBALCommon.gobjclsFunction.Moneyformat(lobjMBP.OpenPrice.ToString(), 2).ToString();
                        lblClose.Text = _close + clsBALCommon.gobjclsFunction.Moneyformat(lobjMBP.ClosePrice.ToString(), 2);


                    }

                    if (lobjMBP.LastTradedPrice - lobjMBP.ClosePrice > 0)
                    {
                        pbIndicator.Image = UpImage;
                    }
                    else if (lobjMBP.LastTradedPrice - lobjMBP.ClosePrice < 0)
                    {
                        pbIndicator.Image = DownImage;
                    }
                    else
                    {
                        pbIndicator.Image = null;
                    }

                    // Circuit limits divided by 100 with two places, rebuilt for segment F from
                    // the limits divided by 10^7.
                    lblCkt.Text = _ckt + clsBALCommon.gobjclsFunction.Moneyformat(Convert.ToString(clsBALCommon.gobjclsFunction.ConvertToDouble(lobjMBP.LowerCktLimit.ToString()) / 100), 2) + " - " + clsBALCommon.gobjclsFunction.Moneyformat(Convert.ToString(clsBALCommon.gobjclsFunction.ConvertToDouble(lobjMBP.UpperCktLimit.ToString()) / 100), 2);

                    if (lobjMBP.IntRespHeader.Segment.ToString() == "F")
                    {
                        lblCkt.Text = _ckt + clsBALCommon.gobjclsFunction.Moneyformat(Convert.ToString(clsBALCommon.gobjclsFunction.ConvertToDouble(lobjMBP.UpperCktLimit.ToString()) / Math.Pow(10, 7)), clsBALCommon.gobjclsVariable.DecimalPrecisionCdx).ToString() + " - " + clsBALCommon.gobjclsFunction.Moneyformat(Convert.ToString(clsBALCommon.gobjclsFunction.ConvertToDouble(lobjMBP.LowerCktLimit.ToString()) / Math.Pow(10, 7)), clsBALCommon.gobjclsVariable.DecimalPrecisionCdx).ToString();
                    }
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(EnumLogFOR.Error, "frmDepthChain", "LoadExchDataNew", ex, "", EnumCriticality.Critical, EnumRespOutputColor.Red_Color, "", EnumRequestType.Void);
            }

        }
        /// <summary>
        /// This method is used to Update MBP data for NSE Exchange.
        /// </summary>
        private void UpdateFromNSEBroadcast(INT_MBP_BCAST lobjMBP)
        {
            try
            {
                const int frmDepthChain_BidQty = 0;
                const int frmDepthChain_Price = 1;
                const int frmDepthChain_AskQty = 2;

                int lintRow = 4;
                int lintRow1 = 5;
                long lngTotalSell1 = 0L;
                long lngTotalBuy1 = 0L;
                int lintTotal = 10;
                double dLtpUtpChange = 0;

                string SegNew = string.Empty;

                // The segment of the shown instrument is looked up by mstrInstrumentName, which
                // Activate sets. This method acts only when the segment is neither C nor F, and
                // UpdateFromNSEAssetBroadcast handles C and F, so each broadcast is drawn by just
                // one of the two.
                SegNew = clsBALCommon.gobjclsVariable.GetSegment[mstrInstrumentName];

                if (SegNew != "C" && SegNew != "F")
                {
                    // A broadcast can carry several securities; only records whose Token_Id text
                    // equals ExchSecID are drawn, and each one rewrites every depth row and the
                    // totals.
                    for (int lintIntCounter = 0; lintIntCounter < lobjMBP.NoOfRecords; lintIntCounter++)
                    {
                        if (lobjMBP.MboMbpData[lintIntCounter].Token_Id.ToString() == ExchSecID)
                        {
                            // The shared lock is held from here to the Exit after the indicator is
                            // set, covering every cell and label written for this record.
                            System.Threading.Monitor.Enter(depthThread);

                            // Here each MBPRecords entry carries both sides of one level, so one
                            // index feeds two rows: level 0 goes to rows 4 and 5, level 4 to rows
                            // 0 and 9.
                            for (int lintConCtr = 0; lintConCtr <= 4; lintConCtr++)
                            {
                                if (SegNew == "F" || SegNew == "C")
                                {
                                    fpsDepthChain_Sheet1.Cells[lintRow, frmDepthChain_Price].Value = clsBALCommon.gobjclsFunction.Moneyformat(lobjMBP.MboMbpData[lintIntCounter].MBPRecords[lintConCtr].SellPrice.ToString(), clsVariables.DecimalSettingforCdx);
                                }
                                else
                                {
                                    fpsDepthChain_Sheet1.Cells[lintRow, frmDepthChain_Price].Value = clsBALCommon.gobjclsFunction.Moneyformat(lobjMBP.MboMbpData[lintIntCounter].MBPRecords[lintConCtr].SellPrice.ToString(), 2);

                                }

                                fpsDepthChain_Sheet1.Cells[lintRow, frmDepthChain_AskQty].Value = clsBALCommon.gobjclsFunction.Moneyformat(lobjMBP.MboMbpData[lintIntCounter].MBPRecords[lintConCtr].SellQty.ToString(), 0);
                                lngTotalSell1 = lngTotalSell1 + lobjMBP.MboMbpData[lintIntCounter].MBPRecords[lintConCtr].SellQty;
                                lintRow = lintRow - 1;

                                if (SegNew == "F" || SegNew == "C")
                                {
                                    fpsDepthChain_Sheet1.Cells[lintRow1, frmDepthChain_Price].Value = clsBALCommon.gobjclsFunction.Moneyformat(lobjMBP.MboMbpData[lintIntCounter].MBPRecords[lintConCtr].BuyPrice.ToString(), clsVariables.DecimalSettingforCdx);

                                }
                                else
                                {
                                    fpsDepthChain_Sheet1.Cells[lintRow1, frmDepthChain_Price].Value = clsBALCommon.gobjclsFunction.Moneyformat(lobjMBP.MboMbpData[lintIntCounter].MBPRecords[lintConCtr].BuyPrice.ToString(), 2);
                                }

                                fpsDepthChain_Sheet1.Cells[lintRow1, frmDepthChain_BidQty].Value = clsBALCommon.gobjclsFunction.Moneyformat(lobjMBP.MboMbpData[lintIntCounter].MBPRecords[lintConCtr].BuyQty.ToString(), 0);
                                lngTotalBuy1 = lngTotalBuy1 + lobjMBP.MboMbpData[lintIntCounter].MBPRecords[lintConCtr].BuyQty;
                                lintRow1 = lintRow1 + 1;

                            }

                            fpsDepthChain_Sheet1.Cells[lintTotal, frmDepthChain_AskQty].Value = clsBALCommon.gobjclsFunction.Moneyformat(lngTotalSell1.ToString(), 0);
                            fpsDepthChain_Sheet1.Cells[lintTotal, frmDepthChain_BidQty].Value = clsBALCommon.gobjclsFunction.Moneyformat(lngTotalBuy1.ToString(), 0);
                            lblLtq.Text = clsBALCommon.gobjclsFunction.Moneyformat(lobjMBP.MboMbpData[lintIntCounter].LastTradedQty.ToString(), 0);

                            // The percentage uses NetPriceChange as its base and reports the size
                            // of the move: LTP 105 against 100 gives 5.00 %. The arrow below
                            // follows the sign of the same difference.
                            if (lobjMBP.MboMbpData[lintIntCounter].LastTradedPrice > lobjMBP.MboMbpData[lintIntCounter].NetPriceChange)
                            {
                                dLtpUtpChange = (lobjMBP.MboMbpData[lintIntCounter].LastTradedPrice - lobjMBP.MboMbpData[lintIntCounter].NetPriceChange) * 100.0 / lobjMBP.MboMbpData[lintIntCounter].NetPriceChange;
                            }
                            else
                            {
                                dLtpUtpChange = (lobjMBP.MboMbpData[lintIntCounter].NetPriceChange - lobjMBP.MboMbpData[lintIntCounter].LastTradedPrice) * 100.0 / lobjMBP.MboMbpData[lintIntCounter].NetPriceChange;
                            }
                            lblPchange.Text = clsBALCommon.gobjclsFunction.Moneyformat(dLtpUtpChange.ToString(), 2) + " %";

                            // Broadcasts update LTP, high and low only; open, close and the
                            // circuit range keep the values from the last response.
                            if (SegNew == "F" || SegNew == "C")
                            {
                                lblLtp.Text = clsBALCommon.gobjclsFunction.Moneyformat(lobjMBP.MboMbpData[lintIntCounter].LastTradedPrice.ToString(), clsVariables.DecimalSettingforCdx);
                                lblHigh.Text = _high + clsBALCommon.gobjclsFunction.Moneyformat(lobjMBP.MboMbpData[lintIntCounter].HighPrice.ToString(), clsVariables.DecimalSettingforCdx);
                                lblLow.Text = _low + clsBALCommon.gobjclsFunction.Moneyformat(lobjMBP.MboMbpData[lintIntCounter].LowPrice.ToString(), clsVariables.DecimalSettingforCdx);

                            }
                            else
                            {
                                lblLtp.Text = clsBALCommon.gobjclsFunction.Moneyformat(lobjMBP.MboMbpData[lintIntCounter].LastTradedPrice.ToString(), 2);
                                lblHigh.Text = _high + clsBALCommon.gobjclsFunction.Moneyformat(lobjMBP.MboMbpData[lintIntCounter].HighPrice.ToString(), 2);
                                lblLow.Text = _low + clsBALCommon.gobjclsFunction.Moneyformat(lobjMBP.MboMbpData[lintIntCounter].LowPrice.ToString(), 2);
                            }

                            if (lobjMBP.MboMbpData[lintIntCounter].LastTradedPrice - lobjMBP.MboMbpData[lintIntCounter].NetPriceChange > 0)
                            {
                                pbIndicator.Image = UpImage;
                            }
                            else if (lobjMBP.MboMbpData[lintIntCounter].LastTradedPrice - lobjMBP.MboMbpData[lintIntCounter].NetPriceChange < 0)
                            {
                                pbIndicator.Image = DownImage;
                            }
                            else
                            {
                                pbIndicator.Image = null;
                            }
                            System.Threading.Monitor.Exit(depthThread);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(EnumLogFOR.Error, "frmDepthChain", "UpdateFromNSEBroadcast", ex, "", EnumCriticality.Critical, EnumRespOutputColor.Red_Color, "", EnumRequestType.Void);
            }

        }
        /// <summary>
        /// This method is used to Update MBP data for NSE Exchange.
        /// </summary>
        private void UpdateFromNSEAssetBroadcast(INT_MBP_BCAST lobjMBP)
        {
            try
            {
                const int frmDepthChain_BidQty = 0;
                const int frmDepthChain_Price = 1;
                const int frmDepthChain_AskQty = 2;

                int lintRow = 4;
                int lintRow1 = 5;
                long lngTotalSell1 = 0L;
                long lngTotalBuy1 = 0L;
                int lintTotal = 10;
                double dLtpUtpChange = 0;

                string SegNew = string.Empty;

                // Acts only when the shown instrument's segment is C or F, the segments
                // UpdateFromNSEBroadcast skips; prices are then formatted with the CDX decimal
                // setting.
                SegNew = clsBALCommon.gobjclsVariable.GetSegment[mstrInstrumentName];

                if (SegNew == "C" || SegNew == "F")
                {
                    for (int lintIntCounter = 0; lintIntCounter < lobjMBP.NoOfRecords; lintIntCounter++)
                    {
                        // Only the record whose Token_Id text equals ExchSecID is drawn, under the
                        // shared lock.
                        if (lobjMBP.MboMbpData[lintIntCounter].Token_Id.ToString() == ExchSecID)
                        {
                            System.Threading.Monitor.Enter(depthThread);

                            // One index feeds both rows of a level: sell side into rows 4 up to 0,
                            // buy side into rows 5 down to 9, with quantities summed for row 10.
                            for (int lintConCtr = 0; lintConCtr <= 4; lintConCtr++)
                            {
                                if (SegNew == "C" || SegNew == "F")
                                {
                                    fpsDepthChain_Sheet1.Cells[lintRow, frmDepthChain_Price].Value = clsBALCommon.gobjclsFunction.Moneyformat(lobjMBP.MboMbpData[lintIntCounter].MBPRecords[lintConCtr].SellPrice.ToString(), clsVariables.DecimalSettingforCdx);
                                }
                                else
                                {
                                    fpsDepthChain_Sheet1.Cells[lintRow, frmDepthChain_Price].Value = clsBALCommon.gobjclsFunction.Moneyformat(lobjMBP.MboMbpData[lintIntCounter].MBPRecords[lintConCtr].SellPrice.ToString(), 2);

                                }

                                fpsDepthChain_Sheet1.Cells[lintRow, frmDepthChain_AskQty].Value = clsBALCommon.gobjclsFunction.Moneyformat(lobjMBP.MboMbpData[lintIntCounter].MBPRecords[lintConCtr].SellQty.ToString(), 0);
                                lngTotalSell1 = lngTotalSell1 + lobjMBP.MboMbpData[lintIntCounter].MBPRecords[lintConCtr].SellQty;
                                lintRow = lintRow - 1;

                                if (SegNew == "C" || SegNew == "F")
                                {
                                    fpsDepthChain_Sheet1.Cells[lintRow1, frmDepthChain_Price].Value = clsBALCommon.gobjclsFunction.Moneyformat(lobjMBP.MboMbpData[lintIntCounter].MBPRecords[lintConCtr].BuyPrice.ToString(), clsVariables.DecimalSettingforCdx);
                                }
                                else
                                {
                                    fpsDepthChain_Sheet1.Cells[lintRow1, frmDepthChain_Price].Value = clsBALCommon.gobjclsFunction.Moneyformat(lobjMBP.MboMbpData[lintIntCounter].MBPRecords[lintConCtr].BuyPrice.ToString(), 2);
                                }

                                fpsDepthChain_Sheet1.Cells[lintRow1, frmDepthChain_BidQty].Value = clsBALCommon.gobjclsFunction.Moneyformat(lobjMBP.MboMbpData[lintIntCounter].MBPRecords[lintConCtr].BuyQty.ToString(), 0);
                                lngTotalBuy1 = lngTotalBuy1 + lobjMBP.MboMbpData[lintIntCounter].MBPRecords[lintConCtr].BuyQty;
                                lintRow1 = lintRow1 + 1;

                            }
                            fpsDepthChain_Sheet1.Cells[lintTotal, frmDepthChain_AskQty].Value = clsBALCommon.gobjclsFunction.Moneyformat(lngTotalSell1.ToString(), 0);
                            fpsDepthChain_Sheet1.Cells[lintTotal, frmDepthChain_BidQty].Value = clsBALCommon.gobjclsFunction.Moneyformat(lngTotalBuy1.ToString(), 0);
                            lblLtq.Text = clsBALCommon.gobjclsFunction.Moneyformat(lobjMBP.MboMbpData[lintIntCounter].LastTradedQty.ToString(), 0);

                            // Change and arrow use NetPriceChange as the reference, as in
                            // UpdateFromNSEBroadcast.
                            if (lobjMBP.MboMbpData[lintIntCounter].LastTradedPrice > lobjMBP.MboMbpData[lintIntCounter].NetPriceChange)
                            {
                                dLtpUtpChange = (lobjMBP.MboMbpData[lintIntCounter].LastTradedPrice - lobjMBP.MboMbpData[lintIntCounter].NetPriceChange) * 100.0 / lobjMBP.MboMbpData[lintIntCounter].NetPriceChange;
                            }
                            else
                            {
                                dLtpUtpChange = (lobjMBP.MboMbpData[lintIntCounter].NetPriceChange - lobjMBP.MboMbpData[lintIntCounter].LastTradedPrice) * 100.0 / lobjMBP.MboMbpData[lintIntCounter].NetPriceChange;
                            }
                            lblPchange.Text = clsBALCommon.gobjclsFunction.Moneyformat(dLtpUtpChange.ToString(), 2) + " %";

                            if (SegNew == "C" || SegNew == "F")
                            {
                                lblLtp.Text = clsBALCommon.gobjclsFunction.Moneyformat(lobjMBP.MboMbpData[lintIntCounter].LastTradedPrice.ToString(), clsVariables.DecimalSettingforCdx);
                                lblHigh.Text = _high + clsBALCommon.gobjclsFunction.Moneyformat(lobjMBP.MboMbpData[lintIntCounter].HighPrice.ToString(), clsVariables.DecimalSettingforCdx);
                                lblLow.Text = _low + clsBALCommon.gobjclsFunction.Moneyformat(lobjMBP.MboMbpData[lintIntCounter].LowPrice.ToString(), clsVariables.DecimalSettingforCdx);

                            }
                            else
                            {
                                lblLtp.Text = clsBALCommon.gobjclsFunction.Moneyformat(lobjMBP.MboMbpData[lintIntCounter].LastTradedPrice.ToString(), 2);
                                lblHigh.Text = _high + clsBALCommon.gobjclsFunction.Moneyformat(lobjMBP.MboMbpData[lintIntCounter].HighPrice.ToString(), 2);
                                lblLow.Text = _low + clsBALCommon.gobjclsFunction.Moneyformat(lobjMBP.MboMbpData[lintIntCounter].LowPrice.ToString(), 2);
                            }

                            if (lobjMBP.MboMbpData[lintIntCounter].LastTradedPrice - lobjMBP.MboMbpData[lintIntCounter].NetPriceChange > 0)
                            {
                                pbIndicator.Image = UpImage;
                            }
                            else if (lobjMBP.MboMbpData[lintIntCounter].LastTradedPrice - lobjMBP.MboMbpData[lintIntCounter].NetPriceChange < 0)
                            {
                                pbIndicator.Image = DownImage;
                            }
                            else
                            {
                                pbIndicator.Image = null;
                            }
                            System.Threading.Monitor.Exit(depthThread);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(EnumLogFOR.Error, "frmDepthChain", "UpdateFromNSEAssetBroadcast", ex, "", EnumCriticality.Critical, EnumRespOutputColor.Red_Color, "", EnumRequestType.Void);
            }

        }
        /// <summary>
        /// This method is used to Broadcast and MBP data from the socket layer for BSE Exchange for Equity market only.
        /// </summary>
        private void UpdateFromBSEBroadcast(INT_MKT_PIC_DETAIL_BCAST_BSE lobjMBP)
        {
            try
            {
                const int frmDepthChain_BidQty = 0;
                const int frmDepthChain_Price = 1;
                const int frmDepthChain_AskQty = 2;

                int lintRow = 4;
                int lintRow1 = 5;
                long lngTotalSell1 = 0L;
                long lngTotalBuy1 = 0L;
                int lintTotal = 10;
                double dLtpUtpChange = 0;

                // BSE market-picture records are drawn without a segment lookup; every price uses
                // two decimal places.
                for (int lintIntCounter = 0; lintIntCounter < lobjMBP.NoOfRecords; lintIntCounter++)
                {

                    // Only the record whose Token_Id text equals ExchSecID is drawn, under the
                    // shared lock.
                    if (lobjMBP.MboMbpData[lintIntCounter].Token_Id.ToString() == ExchSecID)
                    {
                        System.Threading.Monitor.Enter(depthThread);

                        // Each level fills one ask row counting up from row 4 and one bid row
                        // counting down from row 5.
                        for (int lintConCtr = 0; lintConCtr <= 4; lintConCtr++)
                        {
                            fpsDepthChain_Sheet1.Cells[lintRow, frmDepthChain_Price].Value = clsBALCommon.gobjclsFunction.Moneyformat(lobjMBP.MboMbpData[lintIntCounter].MBPRecords[lintConCtr].SellPrice.ToString(), 2);
                            fpsDepthChain_Sheet1.Cells[lintRow, frmDepthChain_AskQty].Value = clsBALCommon.gobjclsFunction.Moneyformat(lobjMBP.MboMbpData[lintIntCounter].MBPRecords[lintConCtr].SellQty.ToString(), 0);
                            lngTotalSell1 = lngTotalSell1 + lobjMBP.MboMbpData[lintIntCounter].MBPRecords[lintConCtr].SellQty;
                            lintRow = lintRow - 1;

                            fpsDepthChain_Sheet1.Cells[lintRow1, frmDepthChain_Price].Value = clsBALCommon.gobjclsFunction.Moneyformat(lobjMBP.MboMbpData[lintIntCounter].MBPRecords[lintConCtr].BuyPrice.ToString(), 2);
                            fpsDepthChain_Sheet1.Cells[lintRow1, frmDepthChain_BidQty].Value = clsBALCommon.gobjclsFunction.Moneyformat(lobjMBP.MboMbpData[lintIntCounter].MBPRecords[lintConCtr].BuyQty.ToString(), 0);
                            lngTotalBuy1 = lngTotalBuy1 + lobjMBP.MboMbpData[lintIntCounter].MBPRecords[lintConCtr].BuyQty;
                            lintRow1 = lintRow1 + 1;
                        }
                        fpsDepthChain_Sheet1.Cells[lintTotal, frmDepthChain_AskQty].Value = clsBALCommon.gobjclsFunction.Moneyformat(lngTotalSell1.ToString(), 0);
                        fpsDepthChain_Sheet1.Cells[lintTotal, frmDepthChain_BidQty].Value = clsBALCommon.gobjclsFunction.Moneyformat(lngTotalBuy1.ToString(), 0);
                        lblLtp.Text = clsBALCommon.gobjclsFunction.Moneyformat(lobjMBP.MboMbpData[lintIntCounter].LastTradedPrice.ToString(), 2);
                        lblLtq.Text = clsBALCommon.gobjclsFunction.Moneyformat(lobjMBP.MboMbpData[lintIntCounter].LastTradedQty.ToString(), 0);

                        // Here the reference is ClosePrice, with the change left at 0 when it is
                        // 0: LTP 210 against close 200 gives 5.00 %.
                        if (lobjMBP.MboMbpData[lintIntCounter].ClosePrice != 0)
                        {
                            if (lobjMBP.MboMbpData[lintIntCounter].LastTradedPrice > lobjMBP.MboMbpData[lintIntCounter].ClosePrice)
                            {
                                dLtpUtpChange = (lobjMBP.MboMbpData[lintIntCounter].LastTradedPrice - lobjMBP.MboMbpData[lintIntCounter].ClosePrice) * 100.0 / lobjMBP.MboMbpData[lintIntCounter].ClosePrice;
                            }
                            else
                            {
                                dLtpUtpChange = (lobjMBP.MboMbpData[lintIntCounter].ClosePrice - lobjMBP.MboMbpData[lintIntCounter].LastTradedPrice) * 100.0 / lobjMBP.MboMbpData[lintIntCounter].ClosePrice;
                            }
                        }
                        lblPchange.Text = clsBALCommon.gobjclsFunction.Moneyformat(dLtpUtpChange.ToString(), 2) + " %";
                        // Only high and low are refreshed; open, close and the circuit range keep
                        // their earlier values.
                        lblHigh.Text = _high + clsBALCommon.gobjclsFunction.Moneyformat(lobjMBP.MboMbpData[lintIntCounter].HighPrice.ToString(), 2);
                        lblLow.Text = _low + clsBALCommon.gobjclsFunction.Moneyformat(lobjMBP.MboMbpData[lintIntCounter].LowPrice.ToString(), 2);


                        if (lobjMBP.MboMbpData[lintIntCounter].LastTradedPrice - lobjMBP.MboMbpData[lintIntCounter].ClosePrice > 0)
                        {
                            pbIndicator.Image = UpImage;
                        }
                        else if (lobjMBP.MboMbpData[lintIntCounter].LastTradedPrice - lobjMBP.MboMbpData[lintIntCounter].ClosePrice < 0)
                        {
                            pbIndicator.Image = DownImage;
                        }
                        else
                        {
                            pbIndicator.Image = null;
                        }
                        System.Threading.Monitor.Exit(depthThread);
                    }

                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(EnumLogFOR.Error, "frmDepthChain", "UpdateFromBSEBroadcast", ex, "", EnumCriticality.Critical, EnumRespOutputColor.Red_Color, "", EnumRequestType.Void);
            }

        }

        /// <summary>
        /// This method is used to clear the spreadsheet and the labels.
        /// </summary>
        private void ClearGrids()
        {
            try
            {
                // Rows.Clear drops all rows, so InitializeSpread must run straight after to
                // rebuild the eleven rows, colours and the "Total" cell before any update writes
                // to them by row number.
                fpsDepthChain_Sheet1.Rows.Clear();
                InitializeSpread();
                // The value labels are emptied and the captioned labels go back to their bare
                // captions.
                lblLtp.Text = string.Empty;
                lblLtq.Text = string.Empty;
                lblPchange.Text = string.Empty;
                lblHigh.Text = _high + string.Empty;
                lblLow.Text = _low + string.Empty;
                pbIndicator.Image = null;
                lblOpen.Text = _open + string.Empty;
                lblCkt.Text = _ckt + string.Empty;
                lblClose.Text = _close + string.Empty;
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(EnumLogFOR.Error, "frmDepthChain", "ClearGrids", ex, "", EnumCriticality.Critical, EnumRespOutputColor.Red_Color, "", EnumRequestType.Void);
            }
        }

        /// <summary>
        /// This method is used to remove the events and close this instance of the form.
        /// </summary>
        private void UnloadForm()
        {
            try
            {
                //unsubscribe eventes                                
                UnSubscribeEvents();
                //close the instance of the form
                Close();
                // After Close the MDI reference is cleared; the broadcast handlers check this
                // reference before touching the form, so late broadcasts stop drawing.
                clsMain.gobjFrmMdi.gobjfrmDepthChain = null;
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(EnumLogFOR.Error, "frmDepthChain", "UnloadForm", ex, "", EnumCriticality.Critical, EnumRespOutputColor.Red_Color, "", EnumRequestType.Void);
            }
        }

        /// <summary>
        /// This metod display the form.
        /// </summary>
        public void Activate(string exchange, string securityName, string exchangeSecurityID, string instrumentName, MarketWatchSnapShot snapshot)
        {
            try
            {
                // The grid is cleared first so values of the previous security never show under
                // the new title.
                ClearGrids();

                //if sending security is different from the earlier one then unsubscribing
                if (clsVariables.RegistryBCastMode == EnumBCastMode.MBP || clsVariables.RegistryBCastMode == EnumBCastMode.MBP_MO)
                {
                    // In MBP modes the old security is unregistered only when one was set and the
                    // new id differs. This must happen before the fields below are overwritten,
                    // because the unregistration reads the old mstr values and ExchSecID.
                    if (ExchSecID != "" && ExchSecID != null && ExchSecID != exchangeSecurityID)
                    {
                        //unSubscribe
                        mbSameSecurity = false;
                        mobjStreamerBCast = new clsStreamerBCast();
                        byte[] pbyteStreamingMBPRegUnRegRequestOrder;
                        pbyteStreamingMBPRegUnRegRequestOrder = mobjStreamerBCast.UnRegTokenIdFromStreamer(mstrExchID, ExchSecID, mstrInstrumentName, mstrMktType);
                        clsMain.gobjFrmMdi.SendDataToStreamer(pbyteStreamingMBPRegUnRegRequestOrder);
                    }

                    // Same id as before sets mbSameSecurity, which makes the response handlers
                    // skip a second streamer registration.
                    if (ExchSecID == exchangeSecurityID)
                    {
                        mbSameSecurity = true;
                    }
                }

                GetSetExchID = exchange;
                GetSetSecName = securityName;
                ExchSecID = exchangeSecurityID;

                lblExch.Text = GetSetExchID;
                lblSec.Text = GetSetSecName;
                // Labels treat "&" as a mnemonic prefix, so it is doubled to show a literal
                // ampersand. GetDepthChainSnapshot undoes the doubling when it reads this text back.
                lblSec.Text = lblSec.Text.Replace("&", "&&");
                // The snapshot is kept for the spread circuit lookups and its fields are copied
                // for the streamer unregistration and the segment lookup.
                _GetSetSnapShot = snapshot;

                mstrExchID = snapshot.ExchID;
                mstrSecName = snapshot.SecurityName;
                mstrInstrumentName = snapshot.InstrumentType;
                mstrExpiryDt = snapshot.ExpiryDate;
                mstrOptionType = snapshot.OptionType;
                mstrStrikePrice = snapshot.StrikePrice;
                mstrMktType = snapshot.MktType;

                // Equity titles show exchange, name and instrument; instruments flagged true in
                // coll_FUTURES add the expiry; anything else adds expiry, strike and option type
                // on a second line. The title is set through the MDI's gobjfrmDepthChain
                // reference, so if that is null the exception is logged and no request below is
                // sent.
                if (snapshot.InstrumentType == "EQUITY")
                {
                    clsMain.gobjFrmMdi.gobjfrmDepthChain.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmDepthChain")
                        + "   FOR  " + mstrExchID + " / " + mstrSecName + " / " + mstrInstrumentName;
                }
                else if (clsBALCommon.gobjclsVariable.coll_FUTURES[snapshot.InstrumentType.Trim()] == true)
                {
                    clsMain.gobjFrmMdi.gobjfrmDepthChain.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmDepthChain")
                        + "   FOR  " + mstrExchID + " / " + mstrSecName + " / " + mstrInstrumentName + " / " + mstrExpiryDt;
                }
                else
                {
                    clsMain.gobjFrmMdi.gobjfrmDepthChain.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmDepthChain")
                        + "   FOR  " + mstrExchID + " / " + mstrSecName + " / " + mstrInstrumentName + " / \n" + mstrExpiryDt + " / " + snapshot.StrikePrice + " / " + snapshot.OptionType;
                }

                // request for MBP Data
                if (_GetSetSnapShot.MktType == "SS")
                {
                    // MktType "SS" sends the spread request through ShowSpreadMBPData; every other
                    // type goes through the MDI's SendMBPRequest. sequenceNo tells the later
                    // response handler which kind to register.
                    sequenceNo = 50004;
                    ShowSpreadMBPData(exchange, exchangeSecurityID);
                }
                else
                {
                    sequenceNo = 50005;
                    clsMain.gobjFrmMdi.SendMBPRequest(exchange, securityName, exchangeSecurityID, instrumentName);
                }
                // The parameterless call resolves to Form.Activate, which brings this form to the
                // front; the method here takes five arguments.
                Activate();
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(EnumLogFOR.Error, "frmDepthChain", "Activate", ex, "", EnumCriticality.Critical, EnumRespOutputColor.Red_Color, "", EnumRequestType.Void);
            }
        }
        /// <summary>
        /// This method returns the snapshot of the MBP.
        /// </summary>
        /// <param name="side">the side BUY or SELL</param>
        /// <returns>the snap shot of the MBP</returns>
        public MBPSnapshot GetDepthChainSnapshot(EnumOrderSide side)
        {
            // The snapshot is built from what the sheet and labels show, so it carries the last
            // painted values rather than stored market data.
            MBPSnapshot lobjMbp = new MBPSnapshot();
            try
            {
                // The doubled ampersands written by Activate are undone and the text before the
                // first hyphen becomes the security: "ABC-EQ" gives "ABC".
                string[] arrSecurityName = lblSec.Text.Replace("&&", "&").Split(new char[] { '-' });
                lobjMbp.security = arrSecurityName[0].Trim();
                lobjMbp.exchID = lblExch.Text;
                // Buy gives order type "BSP" and every other side "SSP".
                if (side == EnumOrderSide.Buy)
                {
                    lobjMbp.orderTyp = "BSP";
                }
                else
                {
                    lobjMbp.orderTyp = "SSP";

                }



                // if any record selected
                if (fpsDepthChain_Sheet1.ActiveRowIndex != 10)
                {
                    // if Bid record selected
                    switch (side)
                    {

                        // An active row 10 is the totals row, so only security, exchange and order
                        // type are filled. For Buy on an ask row (0 to 4) the bid-quantity cell of
                        // that row is emptied before it is read, so the quantity is empty and only
                        // that level's price is passed on.
                        case EnumOrderSide.Buy:
                            const int frmDepthChain_BidQty = 0;
                            // if other is selected make bid price blank
                            if (fpsDepthChain_Sheet1.ActiveRowIndex < 5)
                            {
                                fpsDepthChain_Sheet1.Cells[fpsDepthChain_Sheet1.ActiveRowIndex, frmDepthChain_BidQty].Value = string.Empty;
                            }
                            // A price cell showing 101.25 gives VWAP "101.25". An empty or
                            // unparsable cell throws, which the catch logs, and the snapshot then
                            // keeps the fields filled so far.
                            lobjMbp.cumQty = fpsDepthChain_Sheet1.Cells[fpsDepthChain_Sheet1.ActiveRowIndex, frmDepthChain_BidQty].Value.ToString();
                            // The price text is parsed and passed on with its decimals. Parsing
                            // depends on the text that Moneyformat wrote into the cell.
                            lobjMbp.VWAP = Convert.ToString(double.Parse(fpsDepthChain_Sheet1.Cells[fpsDepthChain_Sheet1.ActiveRowIndex, frmDepthChain_Price].Value.ToString()));
                            break;

                        case EnumOrderSide.Sell:
                            const int frmDepthChain_AskQty = 2;
                            const int frmDepthChain_Price1 = 1;
                            // Sell mirrors Buy: on a bid row (5 to 9) the ask-quantity cell is
                            // emptied first, so only the price of the chosen level carries over.
                            if (fpsDepthChain_Sheet1.ActiveRowIndex >= 5)
                            {
                                fpsDepthChain_Sheet1.Cells[fpsDepthChain_Sheet1.ActiveRowIndex, frmDepthChain_AskQty].Value = string.Empty;
                            }
                            lobjMbp.cumQty = fpsDepthChain_Sheet1.Cells[fpsDepthChain_Sheet1.ActiveRowIndex, frmDepthChain_AskQty].Value.ToString();
                            lobjMbp.VWAP = Convert.ToString(double.Parse(fpsDepthChain_Sheet1.Cells[fpsDepthChain_Sheet1.ActiveRowIndex, frmDepthChain_Price1].Value.ToString()));
                            break;

                        default:
                            break;
                    }
                }
            }
            catch (Exception ex)
            {

                // On any exception the partly filled snapshot is still returned rather than null.
                clsBALCommon.gobjclsFunction.LogInformation(EnumLogFOR.Error, "frmDepthChain", "GetDepthChainSnapshot", ex, "", EnumCriticality.Critical, EnumRespOutputColor.Red_Color, "", EnumRequestType.Void);
            }
            //'return snapshot
            return lobjMbp;
        }


        #endregion
        /// <summary>
        /// This is the delegate for the event of arrival of the broadcast data sent by the broadcast receiving socket.
        /// </summary>
        private delegate void ORSResp(INT_MBP_BCAST MBP);
        /// <summary>
        /// This is the delegate for the event of arrival of the broadcast data sent by the broadcast receiving socket.
        /// </summary>
        private delegate void ORSResp1(INT_MKT_PIC_DETAIL_BCAST_BSE MKT_PIC);
        /// <summary>
        /// Used with BeginInvoke to move a spread broadcast onto the UI thread.
        /// </summary>
        public delegate void ORSSprResp(INT_SPREAD_MBP_BCAST MBP);

        /// <summary>
        /// This is the delegate for the event of arrival of the MBP data sent by the socket.
        /// </summary>
        private delegate void PopulateMBPResp(byte[] pRelayDataReceived);
        private void mobjSocket_TC_INT_DRV_SPREAD_MBP_RESP(byte[] data)
        {
            string lsvrExcgTyp = string.Empty;
            int lintRetVal = 0;
            int lintRegisteredCount = 0;
            byte[] pbyteStreamingSPREADMBPRegUnRegRequest = null;
            // A new streamer object is made for each response before the registration below uses
            // it.
            mobjStreamerBCast = new clsStreamerBCast();
            string strUniqueId = string.Empty;
            try
            {
                // Invoke runs this same method on the UI thread and blocks the socket thread until
                // it finishes; the else branch therefore only ever runs on the UI thread.
                if (this.InvokeRequired)
                {
                    this.Invoke(new PopulateMBPResp(mobjSocket_TC_INT_DRV_SPREAD_MBP_RESP), new object[] { data });
                    return;
                }
                else
                {
                    INT_DRV_SPREAD_MBP_RESP lobjMBP = new INT_DRV_SPREAD_MBP_RESP();
                    string lstrExchID = null;

                    // The raw bytes are mapped onto the structure and twiddle is called before any
                    // field is read, as in every other response handler here.
                    lobjMBP = (INT_DRV_SPREAD_MBP_RESP)clsBALCommon.ConvertByteTOStructure(data, lobjMBP.GetType());
                    lobjMBP.twiddle();

                    lstrExchID = clsBALCommon.gobjclsFunction.getString(lobjMBP.IntRespHeader.ExcgId).Trim();

                    // ErrorId 460 and any other non-zero error both drop the response without
                    // touching the sheet or the streamer.
                    if (lobjMBP.IntRespHeader.ErrorId == 460)
                    {
                        return;
                    }
                    else if (lobjMBP.IntRespHeader.ErrorId != 0)
                    {
                        return;
                    }

                    LoadExchSpreadData(lobjMBP, lstrExchID);

                    if (clsVariables.RegistryBCastMode == EnumBCastMode.MBP || clsVariables.RegistryBCastMode == EnumBCastMode.MBP_MO)
                    {
                        // Registration happens only in MBP modes, only for a new security and only
                        // while sequenceNo still holds the spread value Activate set.
                        if (mbSameSecurity == false && sequenceNo == 50004)
                        {
                            // The streamer key is "SecurityId1-SecurityId2", the same hyphenated
                            // form ShowSpreadMBPData splits and the spread broadcast compares.
                            strUniqueId = clsBALCommon.gobjclsFunction.getString(lobjMBP.SecurityId1) + "-" + clsBALCommon.gobjclsFunction.getString(lobjMBP.SecurityId2);
                            lsvrExcgTyp = lobjMBP.IntRespHeader.Segment.ToString();
                            // A return value of 1 from AddTokenToMBPColl is the only path to
                            // sending a registration; any other value skips straight to resetting
                            // sequenceNo.
                            lintRetVal = mobjStreamerBCast.AddTokenToMBPColl(lstrExchID, lsvrExcgTyp, strUniqueId);

                            if (lintRetVal == 1)
                            {
                                // Registered tokens are counted across both streamer collections.
                                // With SecuritiesAllowed 100, a count of 111 removes the token,
                                // shows the limit message and returns before sequenceNo is reset;
                                // a count of 105 moves the token to the buffer collection, whose
                                // return value decides whether a request is sent; a count of 100
                                // or of exactly 110 sends as is.
                                lintRegisteredCount = clsVariables.Streamer_Token_RegUnReg_Coll.Count + clsVariables.Streamer_MBP_RegUnReg_Coll.Count;
                                // if securities limit is exceeding display a message box
                                if (lintRegisteredCount > (clsVariables.SecuritiesAllowed + 10))
                                {
                                    lintRetVal = mobjStreamerBCast.RemoveTokenFromMBPColl(lstrExchID, lsvrExcgTyp, strUniqueId);
                                    clsBALCommon.gobjclsFunction.MessageBoxShow("Market Data subscription limit : " + clsVariables.SecuritiesAllowed.ToString() + " has exhausted. Please unsubscribe(delete from market watch) some scrips to add new scrips. "
                                        , MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                    return;
                                }
                                else if (lintRegisteredCount > clsVariables.SecuritiesAllowed && lintRegisteredCount < (clsVariables.SecuritiesAllowed + 10))
                                {
                                    lintRetVal = mobjStreamerBCast.RemoveTokenFromMBPColl(lstrExchID, lsvrExcgTyp, strUniqueId);
                                    lintRetVal = mobjStreamerBCast.AddtoBufferColl(lstrExchID, lsvrExcgTyp, strUniqueId);
                                }

                                // add the MBP request to the list. this will go to the Client Socket
                                if (lintRetVal == 1)
                                {
                                    // The "R" argument asks StreamerSPREADMBPRegUnRegRequest for a
                                    // registration packet, which the MDI forwards to the streamer.
                                    pbyteStreamingSPREADMBPRegUnRegRequest = mobjStreamerBCast.StreamerSPREADMBPRegUnRegRequest(lstrExchID, lsvrExcgTyp, strUniqueId, "R");
                                    clsMain.gobjFrmMdi.SendDataToStreamer(pbyteStreamingSPREADMBPRegUnRegRequest);
                                }
                            }
                            // Reset so further responses for this request do not register the same
                            // security again.
                            sequenceNo = 0;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(EnumLogFOR.Error, "frmDepthChain", "mobjSocket_TC_INT_DRV_SPREAD_MBP_RESP", ex, "", EnumCriticality.Critical, EnumRespOutputColor.Red_Color, "", EnumRequestType.Void);
            }
        }
        private void mobjSocket_TC_INT_EQU_MBP_RESP(byte[] pRelayDataReceived)
        {
            try
            {
                if (this.InvokeRequired)
                {
                    this.Invoke(new PopulateMBPResp(mobjSocket_TC_INT_EQU_MBP_RESP), new object[] { pRelayDataReceived });
                    return;
                }
                else
                {
                    INT_MBP_RESP lobjMBP = new INT_MBP_RESP();
                    // lstrExchID holds ExchSecID here and is the id that LoadExchData compares
                    // with the response token.
                    string lstrExchID = ExchSecID;
                    int lintRetVal = 0;
                    int lintRegisteredCount = 0;

                    string lsvrExcgTyp = string.Empty;
                    byte[] pbyteStreamingMBPRegUnRegRequest = null;
                    mobjStreamerBCast = new clsStreamerBCast();

                    lobjMBP = (INT_MBP_RESP)clsBALCommon.ConvertByteTOStructure(pRelayDataReceived, lobjMBP.GetType());
                    lobjMBP.twiddle();
                    // Any non-zero error drops the response before the sheet is touched.
                    if (lobjMBP.IntRespHeader.ErrorId != 0)
                    {
                        return;
                    }

                    LoadExchData(lobjMBP, lstrExchID);
                    // The single | evaluates both comparisons but gives the same result as ||.
                    if ((clsVariables.RegistryBCastMode == EnumBCastMode.MBP | clsVariables.RegistryBCastMode == EnumBCastMode.MBP_MO))
                    {
                        if ((mbSameSecurity == false) && (sequenceNo == 50005))
                        {
                            string strUniqueId = string.Empty;

                            lsvrExcgTyp = lobjMBP.IntRespHeader.Segment.ToString();
                            // Here strUniqueId takes the header's exchange id and lstrExchID
                            // carries ExchSecID; they are passed to the streamer collection
                            // methods in that order.
                            strUniqueId = clsBALCommon.gobjclsFunction.getString(lobjMBP.IntRespHeader.ExcgId).Trim();
                            lintRetVal = mobjStreamerBCast.AddTokenToMBPColl(strUniqueId, lsvrExcgTyp, lstrExchID);
                            if (lintRetVal == 1)
                            {
                                // Same limit handling as the spread handler: over
                                // SecuritiesAllowed plus 10 the token is removed and the message
                                // shown, between the two bounds it moves to the buffer collection.
                                lintRegisteredCount = clsVariables.Streamer_Token_RegUnReg_Coll.Count + clsVariables.Streamer_MBP_RegUnReg_Coll.Count;
                                // if securities limit is exceeding display a message box
                                if (lintRegisteredCount > (clsVariables.SecuritiesAllowed + 10))
                                {
                                    lintRetVal = mobjStreamerBCast.RemoveTokenFromMBPColl(strUniqueId, lsvrExcgTyp, lstrExchID);
                                    clsBALCommon.gobjclsFunction.MessageBoxShow("Market Data subscription limit : " + clsVariables.SecuritiesAllowed.ToString() + " has exhausted. Please unsubscribe(delete from market watch) some scrips to add new scrips. "
                                        , MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                    return;
                                }
                                else if (lintRegisteredCount > clsVariables.SecuritiesAllowed && lintRegisteredCount < (clsVariables.SecuritiesAllowed + 10))
                                {
                                    lintRetVal = mobjStreamerBCast.RemoveTokenFromMBPColl(strUniqueId, lsvrExcgTyp, lstrExchID);
                                    lintRetVal = mobjStreamerBCast.AddtoBufferColl(strUniqueId, lsvrExcgTyp, lstrExchID);
                                }

                                // add the MBP request to the list. this will go to the Client Socket
                                if (lintRetVal == 1)
                                {
                                    pbyteStreamingMBPRegUnRegRequest = mobjStreamerBCast.StreamerMBPRegUnRegRequest(strUniqueId, lsvrExcgTyp, lstrExchID, "R");
                                    clsMain.gobjFrmMdi.SendDataToStreamer(pbyteStreamingMBPRegUnRegRequest);
                                }
                            }
                            // Reset so later responses for the same request do not register again.
                            sequenceNo = 0;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(EnumLogFOR.Error, "frmDepthChain", "mobjSocket_TC_INT_EQU_MBP_RESP", ex, "", EnumCriticality.Critical, EnumRespOutputColor.Red_Color, "", EnumRequestType.Void);
            }

        }
        private void mobjSocket_TC_INT_EQU_MBP_RESP_NEW(byte[] pRelayDataReceived)
        {
            try
            {
                if (this.InvokeRequired)
                {
                    this.Invoke(new PopulateMBPResp(mobjSocket_TC_INT_EQU_MBP_RESP_NEW), new object[] { pRelayDataReceived });
                    return;
                }

                // Same steps as mobjSocket_TC_INT_EQU_MBP_RESP for the INT_MBP_RESP_NEW layout:
                // parse, twiddle, drop on error, draw through LoadExchDataNew, then register once
                // when sequenceNo matches the regular request.
                INT_MBP_RESP_NEW lobjMBP = new INT_MBP_RESP_NEW();
                string lstrExchID = ExchSecID;
                int lintRetVal = 0;
                int lintRegisteredCount = 0;

                string lsvrExcgTyp = string.Empty;
                byte[] pbyteStreamingMBPRegUnRegRequest = null;
                mobjStreamerBCast = new clsStreamerBCast();

                lobjMBP = (INT_MBP_RESP_NEW)clsBALCommon.ConvertByteTOStructure(pRelayDataReceived, lobjMBP.GetType());
                lobjMBP.twiddle();
                if (lobjMBP.IntRespHeader.ErrorId != 0)
                {
                    return;
                }

                LoadExchDataNew(lobjMBP, lstrExchID);

                if ((clsVariables.RegistryBCastMode == EnumBCastMode.MBP | clsVariables.RegistryBCastMode == EnumBCastMode.MBP_MO))
                {
                    if ((mbSameSecurity == false) && (sequenceNo == 50005))
                    {
                        string strUniqueId = string.Empty;

                        lsvrExcgTyp = lobjMBP.IntRespHeader.Segment.ToString();
                        strUniqueId = clsBALCommon.gobjclsFunction.getString(lobjMBP.IntRespHeader.ExcgId).Trim();
                        lintRetVal = mobjStreamerBCast.AddTokenToMBPColl(strUniqueId, lsvrExcgTyp, lstrExchID);
                        if (lintRetVal == 1)
                        {
                            // Same limit handling as the other response handlers, counting both
                            // streamer collections against SecuritiesAllowed.
                            lintRegisteredCount = clsVariables.Streamer_Token_RegUnReg_Coll.Count + clsVariables.Streamer_MBP_RegUnReg_Coll.Count;
                            // if securities limit is exceeding display a message box
                            if (lintRegisteredCount > (clsVariables.SecuritiesAllowed + 10))
                            {
                                lintRetVal = mobjStreamerBCast.RemoveTokenFromMBPColl(strUniqueId, lsvrExcgTyp, lstrExchID);
                                clsBALCommon.gobjclsFunction.MessageBoxShow("Market Data subscription limit : " + clsVariables.SecuritiesAllowed.ToString() + " has exhausted. Please unsubscribe(delete from market watch) some scrips to add new scrips. "
                                    , MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                return;
                            }
                            else if (lintRegisteredCount > clsVariables.SecuritiesAllowed && lintRegisteredCount < (clsVariables.SecuritiesAllowed + 10))
                            {
                                lintRetVal = mobjStreamerBCast.RemoveTokenFromMBPColl(strUniqueId, lsvrExcgTyp, lstrExchID);
                                lintRetVal = mobjStreamerBCast.AddtoBufferColl(strUniqueId, lsvrExcgTyp, lstrExchID);
                            }

                            // add the MBP request to the list. this will go to the Client Socket
                            if (lintRetVal == 1)
                            {
                                pbyteStreamingMBPRegUnRegRequest = mobjStreamerBCast.StreamerMBPRegUnRegRequest(strUniqueId, lsvrExcgTyp, lstrExchID, "R");
                                clsMain.gobjFrmMdi.SendDataToStreamer(pbyteStreamingMBPRegUnRegRequest);
                            }
                        }
                        sequenceNo = 0;
                    }
                }

            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(EnumLogFOR.Error, "frmDepthChain", "mobjSocket_TC_INT_EQU_MBP_RESP_NEW", ex, "", EnumCriticality.Critical, EnumRespOutputColor.Red_Color, "", EnumRequestType.Void);
            }
        }
        /// <summary>
        /// This event handler is used to get the broadcast data from the broadcast receiving socket.
        /// </summary>
        private void mobjBroadCastSocket_OnMBPBcastArrival(INT_MBP_BCAST MBP)
        {
            try
            {
                // The MDI reference is null once the form is closed or unloaded, so broadcasts
                // arriving afterwards are ignored instead of touching disposed controls.
                if (clsMain.gobjFrmMdi.gobjfrmDepthChain != null && clsMain.gobjFrmMdi.gobjfrmDepthChain.IsDisposed == false)
                {
                    if (this.InvokeRequired)
                    {
                        // BeginInvoke queues the update without blocking the broadcast thread;
                        // when it runs on the UI thread the guard above is checked again before
                        // UpdateFromNSEBroadcast is called.
                        this.BeginInvoke(new ORSResp(mobjBroadCastSocket_OnMBPBcastArrival), new object[] { MBP });
                        return;
                    }
                    else
                    {
                        UpdateFromNSEBroadcast(MBP);
                    }
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(EnumLogFOR.Error, "frmDepthChain", "mobjBroadCastSocket_OnMBPBcastArrival", ex, "", EnumCriticality.Critical, EnumRespOutputColor.Red_Color, "", EnumRequestType.Void);
            }
        }
        /// <summary>
        /// This event handler is used to get the broadcast data from the broadcast receiving socket.
        /// </summary>
        private void mobjBroadCastSocket_OnMBPAssetBcastArrival(INT_MBP_BCAST MBP)
        {
            try
            {
                if (clsMain.gobjFrmMdi.gobjfrmDepthChain != null && clsMain.gobjFrmMdi.gobjfrmDepthChain.IsDisposed == false)
                {
                    if (this.InvokeRequired)
                    {
                        // Queued onto the UI thread in the same way, then drawn by
                        // UpdateFromNSEAssetBroadcast, which handles only C and F segments.
                        this.BeginInvoke(new ORSResp(mobjBroadCastSocket_OnMBPAssetBcastArrival), new object[] { MBP });
                        return;
                    }
                    else
                    {
                        UpdateFromNSEAssetBroadcast(MBP);
                    }
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(EnumLogFOR.Error, "frmDepthChain", "mobjBroadCastSocket_OnMBPAssetBcastArrival", ex, "", EnumCriticality.Critical, EnumRespOutputColor.Red_Color, "", EnumRequestType.Void);
            }
        }

        private void mobjBroadCastSocket_OnMKTPICBcastArrival(INT_MKT_PIC_DETAIL_BCAST_BSE MKT_PIC)
        {
            try
            {
                if (clsMain.gobjFrmMdi.gobjfrmDepthChain != null && clsMain.gobjFrmMdi.gobjfrmDepthChain.IsDisposed == false)
                {
                    if (this.InvokeRequired)
                    {
                        // Market-picture broadcasts are queued onto the UI thread and drawn by
                        // UpdateFromBSEBroadcast.
                        this.BeginInvoke(new ORSResp1(mobjBroadCastSocket_OnMKTPICBcastArrival), new object[] { MKT_PIC });
                        return;
                    }
                    else
                    {
                        UpdateFromBSEBroadcast(MKT_PIC);
                    }
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(EnumLogFOR.Error, "frmDepthChain", "mobjBroadCastSocket_OnMBPBcastArrival", ex, "", EnumCriticality.Critical, EnumRespOutputColor.Red_Color, "", EnumRequestType.Void);
            }
        }
        /// <summary>
        /// This event handler is fired when a key is pressed in the spreadsheet.
        /// </summary>
        private void fpsDepthChain_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {

                // Escape closes the form through UnloadForm; F1 and F2 hand the key event to the
                // order subscriber with the buy or sell side.
                if (e.KeyCode == Keys.Escape)
                {
                    UnloadForm();
                }
                else if (e.KeyCode == Keys.F1)
                {
                    if (MBP_DEPTHCHAIN_TO_ORDER != null)
                        MBP_DEPTHCHAIN_TO_ORDER(sender, e, EnumMBP.DepthChain, EnumOrderSide.Buy);

                }
                else if (e.KeyCode == Keys.F2)
                {
                    if (MBP_DEPTHCHAIN_TO_ORDER != null)
                        MBP_DEPTHCHAIN_TO_ORDER(sender, e, EnumMBP.DepthChain, EnumOrderSide.Sell);
                }

            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(EnumLogFOR.Error, "frmDepthChain", "fpsDepthChain_KeyDown", ex, "", EnumCriticality.Critical, EnumRespOutputColor.Red_Color, "", EnumRequestType.Void);
            }
        }

        private void frmDepthChain_KeyDown(System.Object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // KeyPreview is set on the form, so the form sees key presses before the focused
            // control and Escape closes it from any control.
            if (e.KeyCode == Keys.Escape)
            {
                UnloadForm();
            }
        }

        private void frmDepthChain_FormClosing(object sender, FormClosingEventArgs e)
        {
        }

        private void frmDepthChain_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Handlers are detached and, in MBP modes, the security unregistered whichever way the
            // form was closed.
            UnSubscribeEvents();
            // The form's own handle is passed to SetForegroundWindow before the form is released
            // from the MDI.
            clsUICommon.Win32Helper.SetForegroundWindow(this.Handle);
            clsMain.gobjFrmMdi.ReleaseMyForm(this);
            // Clearing the reference turns off the guard in the broadcast handlers and lets the
            // MDI create a fresh form later.
            clsMain.gobjFrmMdi.gobjfrmDepthChain = null;
        }
        private void ShowSpreadMBPData(string lstrExchID, string lstrSecID)
        {
            try
            {
                INT_MKT_WATCH_SPREAD_UPD_REQ lobj_INT_SPREAD_MBP_REQ = new INT_MKT_WATCH_SPREAD_UPD_REQ();
                string[] strIdentifier = new string[2];
                // For NSE the grid is cleared again before the request goes out.
                if (lstrExchID == "NSE")
                {
                    ClearGrids();
                }


                // The spread id is split on the hyphen into its two security ids. With an empty id
                // both entries stay null, and with no hyphen the second entry does not exist;
                // either way the request build below throws, the catch logs it and nothing is
                // sent.
                if (lstrSecID != "")
                {
                    strIdentifier = lstrSecID.Split(Convert.ToChar("-"));

                }
                // The request header carries the spread transcode, the login id and user type, the
                // exchange padded to 24 characters and segment "D"; both security ids are padded
                // to 30 characters.
                lobj_INT_SPREAD_MBP_REQ.IntReqHeader.InternalTransCode = Convert.ToInt16(EnumInternalTranscode.INT_MKT_WATCH_SPREAD_REQ);
                lobj_INT_SPREAD_MBP_REQ.SecurityId1 = strIdentifier[0].PadRight(30).ToCharArray();
                lobj_INT_SPREAD_MBP_REQ.SecurityId2 = strIdentifier[1].PadRight(30).ToCharArray();
                lobj_INT_SPREAD_MBP_REQ.IntReqHeader.SeqNo = 1000;
                // MsgLength is the marshalled size of the whole request structure, taken after the
                // fields are set.
                lobj_INT_SPREAD_MBP_REQ.IntReqHeader.MsgLength = (short)Marshal.SizeOf(lobj_INT_SPREAD_MBP_REQ);
                lobj_INT_SPREAD_MBP_REQ.IntReqHeader.UserIdOrLogPktId = Convert.ToInt32(clsBALCommon.gobjclsVariable.LoginID);
                lobj_INT_SPREAD_MBP_REQ.IntReqHeader.UserTypeOrLogInfoType = Convert.ToString(clsBALCommon.gobjclsLogin.UserType).ToCharArray();
                lobj_INT_SPREAD_MBP_REQ.IntReqHeader.ExcgId = lstrExchID.PadRight(24).ToCharArray();
                lobj_INT_SPREAD_MBP_REQ.IntReqHeader.Segment = "D".PadRight(1).ToCharArray();
                lobj_INT_SPREAD_MBP_REQ.exchid = lstrExchID.PadRight(24).ToCharArray();

                // Twiddle runs before RawSerialize, matching the twiddle call the response
                // handlers make after they deserialize.
                lobj_INT_SPREAD_MBP_REQ.Twiddle();
                byte[] pbytePacket;
                pbytePacket = clsBALCommon.RawSerialize(lobj_INT_SPREAD_MBP_REQ);
                // The packet goes to the ORS connection; its reply arrives as
                // TC_INT_DRV_SPREAD_MBP_RESP on the socket layer.
                clsMain.gobjFrmMdi.SendDataToOrs(pbytePacket);

            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(EnumLogFOR.Error, "frmDepthChain", "ShowSpreadMBPData", ex, "", EnumCriticality.Critical, EnumRespOutputColor.Red_Color, "", EnumRequestType.Void);
            }
        }
        private void mobjBroadCastSocket_OnSpreadMBPBcastArrival(INT_SPREAD_MBP_BCAST MBP)
        {
            try
            {
                string Identifier = string.Empty;
                // Same guard as the other broadcast handlers: ignored once the MDI reference is
                // null or the form is disposed, and queued onto the UI thread with BeginInvoke.
                if (clsMain.gobjFrmMdi.gobjfrmDepthChain != null && clsMain.gobjFrmMdi.gobjfrmDepthChain.IsDisposed == false)
                {
                    if (this.InvokeRequired)
                    {
                        this.BeginInvoke(new ORSSprResp(mobjBroadCastSocket_OnSpreadMBPBcastArrival), new object[] { MBP });
                        return;
                    }
                    else
                    {

                        Identifier = MBP.SpreadMbpInfo[0].Token1.ToString() + "-" + MBP.SpreadMbpInfo[0].Token2.ToString();
                        // Only broadcasts whose header exchange is NSE, after trimming, reach
                        // UpdateFromNSESpreadBroadcast.
                        if (MBP.bHeader.ExchID.Trim() == "NSE")
                        {
                            UpdateFromNSESpreadBroadcast(MBP);
                        }

                    }
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(EnumLogFOR.Error, "frmDepthChain", "mobjBroadCastSocket_OnSpreadMBPBcastArrival", ex, "", EnumCriticality.Critical, EnumRespOutputColor.Red_Color, "", EnumRequestType.Void);
            }
        }

        public void UpdateFromNSESpreadBroadcast(INT_SPREAD_MBP_BCAST lobjMBP)
        {
            try
            {
                const int frmDepthChain_BidQty = 0;
                const int frmDepthChain_Price = 1;
                const int frmDepthChain_AskQty = 2;

                int BidQty = 0;
                int lintRow = 4;
                int lintRow1 = 5;
                long lngTotalSell1 = 0L;
                long lngTotalBuy1 = 0L;
                int lintTotal = 10;
                string Identifier = string.Empty;
                DataTable dt;

                string SegNew = string.Empty;

                // The segment of the shown instrument picks the price decimals: F uses the CDX
                // setting, anything else mintDecimalCount.
                SegNew = clsBALCommon.gobjclsVariable.GetSegment[mstrInstrumentName];

                for (int lintIntCounter = 0; lintIntCounter < lobjMBP.NoOfrecord; lintIntCounter++)
                {

                    // A record is drawn only when "Token1-Token2" equals ExchSecID, the same
                    // joined form the spread request used; the shared lock covers the rewrite.
                    if (lobjMBP.SpreadMbpInfo[lintIntCounter].Token1.ToString() + "-" + lobjMBP.SpreadMbpInfo[lintIntCounter].Token2.ToString() == ExchSecID)
                    {
                        System.Threading.Monitor.Enter(depthThread);

                        // Each level writes its buy side first into rows 5 down to 9 and then its
                        // sell side into rows 4 up to 0; level 0 fills rows 5 and 4, level 4 fills
                        // rows 9 and 0.
                        for (BidQty = 0; BidQty <= 4; BidQty++)
                        {
                            if (SegNew == "F")
                            {
                                fpsDepthChain_Sheet1.Cells[lintRow1, frmDepthChain_Price].Value = clsBALCommon.gobjclsFunction.Moneyformat(lobjMBP.SpreadMbpInfo[lintIntCounter].SpreadMBPRecords[BidQty].BuyPrice.ToString(), clsVariables.DecimalSettingforCdx);
                            }
                            else
                            {
                                fpsDepthChain_Sheet1.Cells[lintRow1, frmDepthChain_Price].Value = clsBALCommon.gobjclsFunction.Moneyformat(lobjMBP.SpreadMbpInfo[lintIntCounter].SpreadMBPRecords[BidQty].BuyPrice.ToString(), mintDecimalCount);
                            }

                            fpsDepthChain_Sheet1.Cells[lintRow1, frmDepthChain_BidQty].Value = clsBALCommon.gobjclsFunction.Moneyformat(lobjMBP.SpreadMbpInfo[lintIntCounter].SpreadMBPRecords[BidQty].BuyQty.ToString(), 0);
                            lngTotalBuy1 = lngTotalBuy1 + lobjMBP.SpreadMbpInfo[lintIntCounter].SpreadMBPRecords[BidQty].BuyQty;
                            lintRow1 = lintRow1 + 1;

                            fpsDepthChain_Sheet1.Cells[lintRow, frmDepthChain_AskQty].Value = clsBALCommon.gobjclsFunction.Moneyformat(lobjMBP.SpreadMbpInfo[lintIntCounter].SpreadMBPRecords[BidQty].SellQty.ToString(), 0);

                            if (SegNew == "F")
                            {
                                fpsDepthChain_Sheet1.Cells[lintRow, frmDepthChain_Price].Value = clsBALCommon.gobjclsFunction.Moneyformat(lobjMBP.SpreadMbpInfo[lintIntCounter].SpreadMBPRecords[BidQty].SellPrice.ToString(), clsVariables.DecimalSettingforCdx);
                            }
                            else
                            {
                                fpsDepthChain_Sheet1.Cells[lintRow, frmDepthChain_Price].Value = clsBALCommon.gobjclsFunction.Moneyformat(lobjMBP.SpreadMbpInfo[lintIntCounter].SpreadMBPRecords[BidQty].SellPrice.ToString(), mintDecimalCount);
                            }

                            lngTotalSell1 = lngTotalSell1 + lobjMBP.SpreadMbpInfo[lintIntCounter].SpreadMBPRecords[BidQty].SellQty;
                            lintRow = lintRow - 1;
                        }

                        // Totals for both sides go to row 10 after the five levels are summed.
                        fpsDepthChain_Sheet1.Cells[lintTotal, frmDepthChain_AskQty].Value = clsBALCommon.gobjclsFunction.Moneyformat(lngTotalSell1.ToString(), 0);
                        fpsDepthChain_Sheet1.Cells[lintTotal, frmDepthChain_BidQty].Value = clsBALCommon.gobjclsFunction.Moneyformat(lngTotalBuy1.ToString(), 0);

                        // The labels show the spread difference fields; LTQ, close and percentage
                        // are not written here.
                        if (SegNew == "F")
                        {
                            lblLtp.Text = clsBALCommon.gobjclsFunction.Moneyformat(lobjMBP.SpreadMbpInfo[lintIntCounter].LastTradedPriceDiff.ToString(), clsVariables.DecimalSettingforCdx);
                            lblHigh.Text = _high + clsBALCommon.gobjclsFunction.Moneyformat(lobjMBP.SpreadMbpInfo[lintIntCounter].DayHighPriceDiff.ToString(), clsVariables.DecimalSettingforCdx);
                            lblLow.Text = _low + clsBALCommon.gobjclsFunction.Moneyformat(lobjMBP.SpreadMbpInfo[lintIntCounter].DayLowPriceDiff.ToString(), clsVariables.DecimalSettingforCdx);
                            lblOpen.Text = _open + clsBALCommon.gobjclsFunction.Moneyformat(lobjMBP.SpreadMbpInfo[lintIntCounter].OpenPriceDiff.ToString(), clsVariables.DecimalSettingforCdx).ToString();

                        }
                        else
                        {
                            lblLtp.Text = clsBALCommon.gobjclsFunction.Moneyformat(lobjMBP.SpreadMbpInfo[lintIntCounter].LastTradedPriceDiff.ToString(), 2);
                            lblHigh.Text = _high + clsBALCommon.gobjclsFunction.Moneyformat(lobjMBP.SpreadMbpInfo[lintIntCounter].DayHighPriceDiff.ToString(), 2);
                            lblLow.Text = _low + clsBALCommon.gobjclsFunction.Moneyformat(lobjMBP.SpreadMbpInfo[lintIntCounter].DayLowPriceDiff.ToString(), 2);
                            lblOpen.Text = _open + clsBALCommon.gobjclsFunction.Moneyformat(lobjMBP.SpreadMbpInfo[lintIntCounter].OpenPriceDiff.ToString(), 2).ToString();
                        }


                        // The circuit range is read from the master table for every matching
                        // record, with quotes doubled and null values replaced by empty strings as
                        // in LoadExchSpreadData.
                        string SQLStr = "Select DAYLOW_PRICEDIFF_RANGE, DAYHIGH_PRICEDIFF_RANGE from SPREAD_CMB_MASTER where SCM_SYMBOL1 = '" + (GetSetSnapShot.SecurityName ?? string.Empty).Replace("'", "''") + "' and SCM_COMB_EXP = '" + (GetSetSnapShot.ExpiryDate ?? string.Empty).Replace("'", "''") + "'";

                        dt = clsBALCommon.gobjclsFunction.CommonDatabaseQueryMasters(SQLStr);

                        // First row only: segment F formats both bounds, other segments show the
                        // stored text, and with no row the label shows "--/--".
                        if (dt.Rows.Count > 0)
                        {
                            if (SegNew == "F")
                            {
                                lblCkt.Text = clsBALCommon.gobjclsFunction.Moneyformat(dt.Rows[0][0].ToString(), clsVariables.DecimalSettingforCdx) + " - " + clsBALCommon.gobjclsFunction.Moneyformat(dt.Rows[0][1].ToString(), clsVariables.DecimalSettingforCdx);
                            }
                            else
                            {
                                lblCkt.Text = dt.Rows[0][0].ToString() + " - " + dt.Rows[0][1].ToString();
                            }

                        }
                        else
                        {
                            lblCkt.Text = "--/--";
                        }

                        // The arrow follows the sign of LastTradedPriceDiff alone: up when above
                        // 0, down when below, none at 0.
                        if (lobjMBP.SpreadMbpInfo[lintIntCounter].LastTradedPriceDiff > 0)
                        {
                            pbIndicator.Image = UpImage;
                        }
                        else if (lobjMBP.SpreadMbpInfo[lintIntCounter].LastTradedPriceDiff < 0)
                        {
                            pbIndicator.Image = DownImage;
                        }
                        else
                        {
                            pbIndicator.Image = null;
                        }
                        System.Threading.Monitor.Exit(depthThread);
                    }

                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(EnumLogFOR.Error, "frmDepthChain", "UpdateFromNSESpreadBroadcast", ex, "", EnumCriticality.Critical, EnumRespOutputColor.Red_Color, "", EnumRequestType.Void);
            }
        }
    }

}
