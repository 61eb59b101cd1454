//-----------------------------------------------------------
// Project Name     : EvtaNo
// File Name        : frmCumMBP.cs
// Description      : Displays the Cummlative Market By Price with
//                      asking price and buying price.
//-----------------------------------------------------------
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using RaldeVia.MiraVex;
using RaldeVia.DrataVex.BcastLib;
using RaldeVia.DrataVex.BcastLib.BroadcastStructures;
using RaldeVia.BRAVERELComponentLayer.InteractiveLib;
using RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure;
using RaldeVia.DrataVex.MarketWatch;

namespace EvtaNo.BNCSUI
{
    /// <summary>
    /// Shows five buy and sell depth levels of one security in an eight-column grid, with running
    /// cumulative quantity and volume-weighted average price per side, plus last-trade, open, high,
    /// low, close, average and circuit labels. An Activate overload selects the security, clears
    /// the display, unregisters the previous security in streamer modes and sends a snapshot
    /// request, leaving a marker in sequenceNo. The socket response handlers marshal onto the UI
    /// thread and fill the grid. On the first response after that marker they register the security
    /// with the streamer. Broadcast handlers then refresh the same grid under a shared static lock.
    /// GetCumMBPSnapshot reads the active row back to prefill an order.
    /// </summary>
    public class frmCumMBP : System.Windows.Forms.Form
    {
        //Private Variables
        private static object cummbpThread = new object(); //Added for thread synchronization

        /// <summary>
        /// Delegate definition for TC_INT_MBP_RESP 
        /// </summary>
        private delegate void PopulateMBPResp(byte[] pRelayDataReceived);

        /// <summary>
        /// Delegate definition for bcast response 
        /// </summary>
        private delegate void ORSResp(INT_MBP_BCAST MBP);

        /// <summary>
        /// Delegate definition for TC_EQU_BSE_MARKET_PIC_BCAST 
        /// </summary>
        private delegate void ORSResp1(INT_MKT_PIC_DETAIL_BCAST_BSE MKT_PIC);

        /// <summary>
        /// Raises the snapshot responses this form parses. SubscribeEvents attaches to six of its
        /// events and UnSubscribeEvents detaches them, so it must be set before the constructor
        /// calls SubscribeEvents.
        /// </summary>
        private clsSocketLayer mobjSocket;
        /// <summary>
        /// Raises the three broadcast events (MBP, market picture and asset MBP) that keep the grid
        /// refreshed after the first snapshot response.
        /// </summary>
        private clsBcastHandlerLayer mobjBroadCastSocket;
        /// <summary>
        /// Builds streamer register and unregister requests and updates the streamer token
        /// collections. Each handler and Activate assigns a new instance just before using it.
        /// </summary>
        private clsStreamerBCast mobjStreamerBCast;
        /// <summary>
        /// Arrow images for pbIndicator, loaded in InitializeResources. The update methods show
        /// UpImage when the last price is above the reference price and DownImage when it is below,
        /// and they clear the box when the two are equal.
        /// </summary>
        private System.Drawing.Image UpImage;
        private System.Drawing.Image DownImage;
        /// <summary>
        /// Order context used by GetCumMBPSnapshot to fill the client, side and price cap.
        /// Activate(MarketWatchSnapShot) replaces it with a new empty instance, and
        /// Activate(BlotterSnapShot) replaces it with the caller's snapshot.
        /// </summary>
        private BlotterSnapShot mstrBlotterSnapShot;
        /// <summary>
        /// Localized caption for each label, cached here. Every refresh rebuilds the label as
        /// caption plus value, for example _lblLtp followed by the formatted price, so the previous
        /// value never accumulates in the text.
        /// </summary>
        private string _lblLtp;
        private string _lblPchange;
        private string _lblLtq;
        private string _lblOpen;
        private string _lblHigh;
        private string _lblLow;
        private string _lblClose;
        private string _lblATP;
        private string _lblCkt;

        /// <summary>
        /// Header labels. Each shows a cached caption followed by its current value, and ClearData
        /// resets each to its bare caption.
        /// </summary>
        private System.Windows.Forms.Label lblPchange;
        private System.Windows.Forms.Label lblLtp;
        /// <summary>
        /// Shows UpImage, DownImage or nothing, depending on the last price compared with the
        /// reference price of the current update.
        /// </summary>
        private System.Windows.Forms.PictureBox pbIndicator;
        private System.Windows.Forms.Label lblLtq;
        private System.Windows.Forms.Label lblOpen;
        private System.Windows.Forms.Label lblHigh;
        private System.Windows.Forms.Label lblLow;
        private System.Windows.Forms.Label lblClose;
        private System.Windows.Forms.Label lblATP;
        private System.Windows.Forms.Label lblCkt;
        private System.ComponentModel.IContainer components; //Required designer variable.

        private string mstrMktType; //MktType to decide for normal or SSC
        private string mstrExchID;
        /// <summary>
        /// Exchange token of the displayed security. Broadcast records are matched by comparing
        /// their Token_Id text with it. For "SS" market type it holds two leg ids joined by '-',
        /// which ShowSpreadMBPData splits apart.
        /// </summary>
        private string mstrExchSecID;
        private string mstrSecName; //Security Name
        private string mstrInstrument; //Instrument
        /// <summary>
        /// Expiry, option type and strike are copied from the snapshot on Activate.
        /// GetCumMBPSnapshot passes them into derivative orders, and LoadExchSpreadData uses the
        /// expiry in its circuit-range query.
        /// </summary>
        private string mstrExpiryDt;
        private string mstrOptionType;
        private string mstrStrikePrice;
        /// <summary>
        /// True when Activate was called again for the security already shown; the response
        /// handlers then skip streamer registration. The unregister paths in Activate and
        /// UnSubscribeEvents set it back to false.
        /// </summary>
        private bool mbSameSecurity;
        /// <summary>
        /// Marks which snapshot request Activate(MarketWatchSnapShot) last sent: 50001 after a
        /// spread request, 50000 after a normal MBP request. The spread handler registers only on
        /// 50001 and the MBP handlers only on 50000. Each resets it to 0 after handling, so later
        /// responses for the same activation do not register again.
        /// </summary>
        private int sequenceNo;
        /// <summary>
        /// Sheet holding the depth. Row r is the r-th level. Columns 0 to 3 are buy price,
        /// quantity, cumulative quantity and VWAP, and columns 4 to 7 are the same four fields for
        /// sell.
        /// </summary>
        private FarPoint.Win.Spread.SheetView fpsCumMBP_Sheet1;
        private FarPoint.Win.Spread.FpSpread fpsCumMBP;

        //Paint the window and its children double buffered (WS_EX_COMPOSITED).
        protected override CreateParams CreateParams
        {
            get
            {
                // Demands unmanaged-code permission from callers before the creation parameters
                // are altered. If the permission is not granted, the demand throws a
                // SecurityException.
                new System.Security.Permissions.SecurityPermission(
                 System.Security.Permissions.SecurityPermissionFlag.UnmanagedCode).Demand();

                CreateParams cp = base.CreateParams;
                // ORs the extended-style bit into whatever the base class already set, so all
                // other extended styles are kept.
                cp.ExStyle |= 0x02000000;
                return cp;
            }
        }

        /// <summary>
        /// Order matters here. The socket references are stored first, and SubscribeEvents runs
        /// last, after the controls, captions and grid layout exist, because the subscribed
        /// handlers write to those controls.
        /// </summary>
        public frmCumMBP(clsSocketLayer mobjSocket, clsBcastHandlerLayer mobjBroadCastSocket)
        {
            //This call is required by the Windows Form Designer.
            try
            {
                this.mobjSocket = mobjSocket;
                this.mobjBroadCastSocket = mobjBroadCastSocket;
                //SET WINDOW STATE ,POSITION AND LOAD RESOURCE STRING
                InitializeComponent();
                // Must run before any update. It fills the caption fields that every label refresh
                // and ClearData build on.
                InitializeResources();
                // Restores the saved column settings, then imposes the fixed five-row,
                // eight-column layout.
                InitializeSpread();
                SubscribeEvents();
            }
            catch (Exception ex)
            {
                // A constructor failure is logged rather than thrown, so the caller still gets an
                // instance, possibly without event subscriptions if the failure came before
                // SubscribeEvents.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Application, "frmCumMBP", "frmCumMBP", ex, "", clsConstantsEnums.EnumCriticality.Critical, clsConstantsEnums.EnumRespOutputColor.Error);
            }
        }

        /// <summary>
        /// This function loads the resource string to each control
        /// </summary>
        private void InitializeResources()
        {
            try
            {
                System.Windows.Forms.Form lobjForm = this;
                // Applies the shared settings for a help-window type form. The form goes through a
                // local variable because the call takes it by ref.
                clsUICommon.GetFormSettings(ref lobjForm, clsConstantsEnums.EnumFormWindowType.HelpWindow);
                // Each label receives its localized caption, and the same text is cached in the
                // matching field, because later updates overwrite Text with caption plus value.
                lblLtp.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmCumMBP_lblLtp");
                _lblLtp = lblLtp.Text;
                lblPchange.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmCumMBP_lblPchange");
                _lblPchange = lblPchange.Text;
                lblLtq.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmCumMBP_lblLtq");
                _lblLtq = lblLtq.Text;
                lblOpen.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmCumMBP_lblOpen");
                _lblOpen = lblOpen.Text;
                lblHigh.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmCumMBP_lblHigh");
                _lblHigh = lblHigh.Text;
                lblLow.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmCumMBP_lblLow");
                _lblLow = lblLow.Text;
                lblClose.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmCumMBP_lblClose");
                _lblClose = lblClose.Text;
                lblATP.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmCumMBP_lblATP");
                _lblATP = lblATP.Text;
                lblCkt.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmCumMBP_lblCkt");
                _lblCkt = lblCkt.Text;
                
                // Both arrow images come from the shared resource manager for the current culture.
                // A missing key gives null, which leaves the indicator empty when that image is
                // chosen.
                UpImage = (System.Drawing.Image)clsBALCommon.gobjclsVariable.TWSResMgr.GetObject("Up1", clsBALCommon.gobjclsVariable.CurrentCultureInfo);
                DownImage = (System.Drawing.Image)clsBALCommon.gobjclsVariable.TWSResMgr.GetObject("Down1", clsBALCommon.gobjclsVariable.CurrentCultureInfo);
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Application, "frmCumMBP", "InitializeResources", ex, "", clsConstantsEnums.EnumCriticality.Critical, clsConstantsEnums.EnumRespOutputColor.Error);
            }
        }

        private void InitializeSpread()
        {
            try
            {
                // Restores column settings saved under the "CumMBP" key, the same key
                // frmCumMBP_FormClosed saves under.
                SettingsManager.LoadFarPointColumnSettting(fpsCumMBP_Sheet1, "CumMBP");
                // Runs after the restore, so the fixed grid options, colours and five-by-eight
                // size apply whatever the saved settings contained.
                LoadCumMBPSettings(ref fpsCumMBP);
            }
            catch (System.Exception ex)
            {
                RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.LogInformation(RaldeVia.MiraVex.clsConstantsEnums.EnumLogFOR.Application, "frmCumMBP", "InitializeSpread", ex, "", clsConstantsEnums.EnumCriticality.Critical, clsConstantsEnums.EnumRespOutputColor.Error);
            }
        }

        private void frmCumMBP_Load(object sender, System.EventArgs e)
        {
            try
            {
                // Turns horizontal scrolling off and reapplies the fixed grid layout when the form
                // loads.
                fpsCumMBP.HorizontalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.Never;
                LoadCumMBPSettings(ref fpsCumMBP);
                // Before any Activate call the exchange and security fields are null, and string
                // concatenation renders null as empty text, so the title shows only its prefix
                // until Activate sets a fuller one.
                this.Text = "Cumulative MBP     " + mstrExchID + "   " + mstrSecName;
                // Runs on each load, so the window is placed bottom-centre whenever the form
                // loads.
                SetPosition();
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Application, "frmCumMBP", "GetCumMBPSnapshot", ex, "", clsConstantsEnums.EnumCriticality.Critical, clsConstantsEnums.EnumRespOutputColor.Error);
            }
        }
        /// <summary>
        /// Applies the fixed grid layout. It is called at construction, at load and from ClearData,
        /// where it brings back the row and column counts after the sheet is emptied.
        /// </summary>
        private void LoadCumMBPSettings(ref FarPoint.Win.Spread.FpSpread grid)
        {
            try
            {
                // Format spread for 8 columns/5 rows for MBP data display.
                // The properties are set at run time so that we don't get the text box
                // option while clicking on spread cells. Also, disables the row drag and drop.
                if (grid is null)
                {
                    return;
                }
                grid.AllowColumnMove = false;
                grid.AllowRowMove = false;
                grid.AllowDragDrop = false;
                grid.AllowUndo = false;
                grid.Sheets[0].Columns.Default.Resizable = false;
                // Buy side columns in blue, sell side columns in red
                for (int i = 0; i < 8; i++)
                {
                    // Columns 0 to 3 carry the buy side and columns 4 to 7 the sell side, which is
                    // why the colour split falls at index 4.
                    if (i < 4)
                    {
                        grid.Sheets[0].Columns[i].ForeColor = Color.Blue;
                    }
                    else
                    {
                        grid.Sheets[0].Columns[i].ForeColor = Color.Red;
                    }
                }
                // Five rows match the five depth levels every loader writes, and eight columns
                // match the four fields per side.
                grid.Sheets[0].RowCount = 5;
                grid.Sheets[0].ColumnCount = 8;
                grid.Sheets[0].ColumnHeader.Rows[0].HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
                grid.Sheets[0].Rows.Default.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
                // With exactly five rows in a fixed-height control, vertical scrolling is switched
                // off as well.
                grid.VerticalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.Never;
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Application, "frmCumMBP", "LoadCumMBPSettings", ex, "", clsConstantsEnums.EnumCriticality.Critical, clsConstantsEnums.EnumRespOutputColor.Error);
            }
        }
        /// <summary>
        /// Builds an order prefill from the grid's active row and the form's security fields. If
        /// anything throws, such as a null cell value, or a null blotter snapshot when no Activate
        /// has run, the error is logged and the partly filled snapshot is still returned.
        /// </summary>
        public MBPSnapshot GetCumMBPSnapshot(clsConstantsEnums.EnumOrderSide side)
        {
            // Values are taken from the reference BlotterSnapshot

            var CumMBP = new MBPSnapshot();

            try
            {
                // Security identity always comes from the form's fields, so the snapshot describes
                // whatever Activate last selected.
                CumMBP.mktTyp = mstrMktType;
                
                CumMBP.exchID = mstrExchID;

                CumMBP.security = mstrSecName;

                CumMBP.instrument = mstrInstrument;
                // A BUY reads the sell-side cumulative quantity and VWAP (columns 6 and 7), and a
                // SELL reads the buy-side ones (columns 2 and 3), taken from the opposite side
                // down to the selected row. Example: selecting row 2 for a BUY takes the summed
                // sell quantity of levels 0 to 2 and their VWAP.
                switch (side)
                {
                    case clsConstantsEnums.EnumOrderSide.BUY:
                        {
                            CumMBP.cumQty = fpsCumMBP_Sheet1.Cells[fpsCumMBP_Sheet1.ActiveRowIndex, 6].Value.ToString();
                            // The VWAP cell holds formatted text. It is parsed to a double and
                            // converted back with default formatting, so the snapshot carries a
                            // plain number.
                            CumMBP.VWAP = System.Convert.ToString(Double.Parse(fpsCumMBP_Sheet1.Cells[fpsCumMBP_Sheet1.ActiveRowIndex, 7].Value.ToString()));
                            break;
                        }
                    case clsConstantsEnums.EnumOrderSide.SELL:
                        {
                            CumMBP.cumQty = fpsCumMBP_Sheet1.Cells[fpsCumMBP_Sheet1.ActiveRowIndex, 2].Value.ToString();
                            CumMBP.VWAP = System.Convert.ToString(Double.Parse(fpsCumMBP_Sheet1.Cells[fpsCumMBP_Sheet1.ActiveRowIndex, 3].Value.ToString()));
                            break;
                        }
                }

                // For EQUITY, a user quantity setting of 1 replaces the cumulative quantity with a
                // single unit.
                if (mstrInstrument == "EQUITY" && clsBALCommon.gobjclsVariable.UserOrdQty == 1)
                {
                    CumMBP.cumQty = "1";
                }

                // A non-zero OIB_ID ties the snapshot to an existing blotter order, so client,
                // side and a price cap come from it. Otherwise the order-related fields are
                // blanked.
                if (mstrBlotterSnapShot.OIB_ID != 0)
                {
                    CumMBP.internalRefId = Convert.ToString(mstrBlotterSnapShot.OIB_ID);

                    // Client type is derived from the client id by the shared validation helper.
                    CumMBP.proCli = clsBALCommon.gobjclsValidation.GetClientType(mstrBlotterSnapShot.OIB_CLIENT_ID);

                    CumMBP.clientId = mstrBlotterSnapShot.OIB_CLIENT_ID;
                    CumMBP.side = mstrBlotterSnapShot.Side;

                    // The cap applies only to LIMIT orders and to CD orders with a non-zero price.
                    // Any other order type keeps the grid VWAP.
                    if (mstrBlotterSnapShot.OrderType == "LIMIT" || (mstrBlotterSnapShot.OrderType == "CD" && mstrBlotterSnapShot.Price != 0))
                    {
                        // A buy keeps the lower of order price and VWAP, and a sell keeps the
                        // higher. Example: with VWAP 101.50, a buy limit of 100 gives 100, while a
                        // sell limit of 100 leaves 101.50.
                        if (side == clsConstantsEnums.EnumOrderSide.BUY)
                        {
                            if (mstrBlotterSnapShot.Price < clsBALCommon.gobjclsFunction.ConvertToDouble(CumMBP.VWAP))
                            {
                                CumMBP.VWAP = Convert.ToString(mstrBlotterSnapShot.Price);
                            }
                        }
                        else if (side == clsConstantsEnums.EnumOrderSide.SELL)
                        {
                            if (mstrBlotterSnapShot.Price > clsBALCommon.gobjclsFunction.ConvertToDouble(CumMBP.VWAP))
                            {
                                CumMBP.VWAP = Convert.ToString(mstrBlotterSnapShot.Price);
                            }
                        }
                    }
                }
                else
                {
                    // Without a blotter order, client, reference, order type and pro/client fields
                    // are sent as empty strings.
                    CumMBP.clientId = String.Empty;
                    CumMBP.internalRefId = String.Empty;
                    CumMBP.orderTyp = String.Empty;
                    CumMBP.proCli = String.Empty;
                }

                // Derivatives carry expiry, option type and strike. EQUITY leaves those fields
                // unset.
                if (mstrInstrument != "EQUITY")
                {
                    CumMBP.expDt1 = mstrExpiryDt;
                    CumMBP.optTyp = mstrOptionType;
                    CumMBP.strikePrc = mstrStrikePrice;

                    // Spread ("SS") orders get BSP for a buy and SSP for a sell, plus both leg
                    // expiry dates.
                    if (mstrMktType == "SS")
                    {
                        if (side == clsConstantsEnums.EnumOrderSide.BUY)
                        {
                            CumMBP.orderTyp = "BSP";
                        }
                        else
                        {
                            CumMBP.orderTyp = "SSP";
                        }

                        //Get Spread 2 expiry date based on spread 1 so that it can be sent in order request
                        var objDt = clsBALCommon.gobjclsFunction.getExpiryDatesForSpread(mstrSecName, mstrInstrument, mstrExpiryDt, true);

                        // Only the first row is used: column 0 becomes expDt1 and column 1 becomes
                        // expDt2. With no rows, expDt1 keeps the spread expiry set above and
                        // expDt2 stays unset.
                        if (objDt.Rows.Count > 0)
                        {
                            CumMBP.expDt1 = Convert.ToString(objDt.Rows[0][0]);
                            CumMBP.expDt2 = Convert.ToString(objDt.Rows[0][1]);
                        }
                    }
                }

            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Application, "frmCumMBP", "GetCumMBPSnapshot", ex, "", clsConstantsEnums.EnumCriticality.Critical, clsConstantsEnums.EnumRespOutputColor.Error);
            }
            return CumMBP;
        }

        private void SetPosition()
        {
            //Position the UI window
            SettingsManager.SetFormPosition(this, clsConstantsEnums.EnumFormPosition.BottomCenter);
        }

        /// <summary>
        /// Six socket events map onto three parsers. Equity, derivative and commodity responses in
        /// the older layout share mobjSocket_TC_INT_EQU_MBP_RESP. Equity and derivative responses
        /// in the new layout share mobjSocket_TC_INT_EQU_MBP_RESP_NEW. Spread responses have their
        /// own handler. The three broadcast events keep the grid live afterwards.
        /// </summary>
        private void SubscribeEvents()
        {
            mobjSocket.TC_INT_EQU_MBP_RESP += mobjSocket_TC_INT_EQU_MBP_RESP;
            mobjSocket.TC_INT_EQU_MBP_RESP_NEW += mobjSocket_TC_INT_EQU_MBP_RESP_NEW;
            mobjSocket.TC_INT_DRV_MBP_RESP_NEW += mobjSocket_TC_INT_EQU_MBP_RESP_NEW;
            mobjSocket.TC_INT_DRV_MBP_RESP += mobjSocket_TC_INT_EQU_MBP_RESP;
            mobjSocket.TC_INT_CMD_MBP_RESP += mobjSocket_TC_INT_EQU_MBP_RESP;
            mobjSocket.TC_INT_DRV_SPREAD_MBP_RESP += mobjSocket_TC_INT_DRV_SPREAD_MBP_RESP;
            mobjBroadCastSocket.OnMBPBcastArrival += mobjBroadCastSocket_OnMBPBcastArrival;
            mobjBroadCastSocket.OnMKTPICBcastArrival += mobjBroadCastSocket_OnMKTPICBcastArrival;
            mobjBroadCastSocket.OnMBPAssetBcastArrival += mobjBroadCastSocket_OnMBPAssetBcastArrival;
        }
        /// <summary>
        /// Detaches exactly the handlers SubscribeEvents attached. It runs from UnloadForm and from
        /// frmCumMBP_FormClosed.
        /// </summary>
        private void UnSubscribeEvents()
        {
            mobjSocket.TC_INT_EQU_MBP_RESP -= mobjSocket_TC_INT_EQU_MBP_RESP;
            mobjSocket.TC_INT_DRV_MBP_RESP -= mobjSocket_TC_INT_EQU_MBP_RESP;
            mobjSocket.TC_INT_EQU_MBP_RESP_NEW -= mobjSocket_TC_INT_EQU_MBP_RESP_NEW;
            mobjSocket.TC_INT_DRV_MBP_RESP_NEW -= mobjSocket_TC_INT_EQU_MBP_RESP_NEW;
            mobjSocket.TC_INT_CMD_MBP_RESP -= mobjSocket_TC_INT_EQU_MBP_RESP;
            mobjSocket.TC_INT_DRV_SPREAD_MBP_RESP -= mobjSocket_TC_INT_DRV_SPREAD_MBP_RESP;
            mobjBroadCastSocket.OnMBPBcastArrival -= mobjBroadCastSocket_OnMBPBcastArrival;
            mobjBroadCastSocket.OnMKTPICBcastArrival -= mobjBroadCastSocket_OnMKTPICBcastArrival;
            mobjBroadCastSocket.OnMBPAssetBcastArrival -= mobjBroadCastSocket_OnMBPAssetBcastArrival;
            // In WinSocket or DllCall mode, the security currently shown is also unregistered from
            // the streamer using the form's current fields. mbSameSecurity is then reset, so a
            // later activation registers again.
            if (RaldeVia.MiraVex.clsVariables.RegistryBCastMode == RaldeVia.MiraVex.clsConstantsEnums.EnumBCastMode.WinSocket || RaldeVia.MiraVex.clsVariables.RegistryBCastMode == RaldeVia.MiraVex.clsConstantsEnums.EnumBCastMode.DllCall)
            {
                mobjStreamerBCast = new clsStreamerBCast();
                byte[] objStreamerRequest = null;

                objStreamerRequest = mobjStreamerBCast.UnRegTokenIdFromStreamer(mstrExchID, mstrExchSecID, mstrInstrument, mstrMktType);
                clsMain.gobjFrmMdi.SendDataToStreamer(objStreamerRequest);
                mbSameSecurity = false;
            }
        }

        /// <summary>
        /// Handles the spread snapshot response. On the UI thread it parses the bytes and fills the
        /// grid through LoadExchSpreadData. On the first response after a spread activation it
        /// registers the spread with the streamer, subject to the subscription limit.
        /// </summary>
        private void mobjSocket_TC_INT_DRV_SPREAD_MBP_RESP(byte[] data)
        {
            string lstrExchSegment = string.Empty;
            int iStatus = 0;
            int iCount = 0;
            byte[] objStreamerRequest = null;
            mobjStreamerBCast = new clsStreamerBCast();
            string lstrSecDisplayName = string.Empty;
            try
            {
                // Socket events arrive on another thread. Invoke runs this same method
                // synchronously on the UI thread and the original call returns, so the code below
                // touches controls only on the UI thread.
                if (this.InvokeRequired == true)
                {
                    this.Invoke(new PopulateMBPResp(mobjSocket_TC_INT_DRV_SPREAD_MBP_RESP), new object[] { data });
                    return;
                }
                INT_DRV_SPREAD_MBP_RESP objMBP = new INT_DRV_SPREAD_MBP_RESP();
                //convert bytes[] to struct, handle memory alignment and twiddle the struct.
                objMBP = (INT_DRV_SPREAD_MBP_RESP)clsBALCommon.ConvertByteTOStructure(data, (objMBP.GetType()));
                objMBP.twiddle();
                // The exchange id is read from the fixed-width header field and trimmed of
                // trailing padding before it is compared or passed on.
                String lstrExchIndicator = (clsBALCommon.gobjclsFunction.getString(objMBP.IntRespHeader.ExcgId)).Trim();
                // Any non-zero ErrorId, 460 included, returns before the grid or the streamer is
                // touched, so the previous display stays.
                if (objMBP.IntRespHeader.ErrorId == 460)
                {
                    return;
                }
                else if (objMBP.IntRespHeader.ErrorId != 0)
                {
                    return;
                }

                LoadExchSpreadData(objMBP, lstrExchIndicator);

                if (RaldeVia.MiraVex.clsVariables.RegistryBCastMode == RaldeVia.MiraVex.clsConstantsEnums.EnumBCastMode.WinSocket || RaldeVia.MiraVex.clsVariables.RegistryBCastMode == RaldeVia.MiraVex.clsConstantsEnums.EnumBCastMode.DllCall)
                {
                    // Registration happens once per activation: only when Activate left the spread
                    // marker 50001 and a different security was selected.
                    if (mbSameSecurity == false && sequenceNo == 50001)
                    {
                        lstrExchSegment = objMBP.IntRespHeader.Segment.ToString();
                        // The streamer identifies a spread by both leg ids joined with '-', the
                        // same form ShowSpreadMBPData splits.
                        lstrSecDisplayName = clsBALCommon.gobjclsFunction.getString(objMBP.SecurityId1) + "-" + clsBALCommon.gobjclsFunction.getString(objMBP.SecurityId2);
                        // Only an iStatus of 1 from the add leads on to the limit check and the
                        // register request.
                        iStatus = mobjStreamerBCast.AddTokenToMBPColl(lstrExchIndicator, lstrExchSegment, lstrSecDisplayName);
                        if (iStatus == 1)
                        {
                            // Adds the token and MBP collection counts and compares the total with
                            // the number of securities allowed.
                            iCount = RaldeVia.MiraVex.clsVariables.Streamer_Token_RegUnReg_Coll.Count + RaldeVia.MiraVex.clsVariables.Streamer_MBP_RegUnReg_Coll.Count;
                            // Three outcomes, taking SecuritiesAllowed as 100. A count of 111 or
                            // more undoes the add, shows the limit message and returns before
                            // sequenceNo is reset. A count of 101 to 109 moves the token to the
                            // buffer collection and registers only if that returns 1. A count up
                            // to 100, or exactly 110, keeps the add result and registers.
                            if (iCount > RaldeVia.MiraVex.clsVariables.SecuritiesAllowed + 10)
                            {
                                iStatus = mobjStreamerBCast.RemoveTokenFromMBPColl(lstrExchIndicator, lstrExchSegment, lstrSecDisplayName);
                                clsBALCommon.gobjclsFunction.MessageBoxShow("Market Data subscription limit : " + RaldeVia.MiraVex.clsVariables.SecuritiesAllowed + " has exhausted. Please unsubscribe(delete from market watch) some scrips to add new scrips. ", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                return;
                            }
                            else if (iCount > RaldeVia.MiraVex.clsVariables.SecuritiesAllowed && iCount < (RaldeVia.MiraVex.clsVariables.SecuritiesAllowed + 10))
                            {
                                iStatus = mobjStreamerBCast.RemoveTokenFromMBPColl(lstrExchIndicator, lstrExchSegment, lstrSecDisplayName);
                                iStatus = mobjStreamerBCast.AddtoBufferColl(lstrExchIndicator, lstrExchSegment, lstrSecDisplayName);
                            }
                            if (iStatus == 1)
                            {
                                // "R" requests registration. The resulting bytes reach the
                                // streamer through the main MDI form.
                                objStreamerRequest = mobjStreamerBCast.StreamerSPREADMBPRegUnRegRequest(lstrExchIndicator, lstrExchSegment, lstrSecDisplayName, "R");
                                clsMain.gobjFrmMdi.SendDataToStreamer(objStreamerRequest);
                            }
                        }
                        // Clearing the marker keeps later responses for this activation from
                        // registering again.
                        sequenceNo = 0;
                    }
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Application, "frmCumMBP", "mobjSocket_TC_INT_DRV_SPREAD_MBP_RESP", ex, "", clsConstantsEnums.EnumCriticality.Critical, clsConstantsEnums.EnumRespOutputColor.Error);

            }
        }

        /// <summary>
        /// Fills the grid and labels from a spread response only when its header exchange is "NSE";
        /// responses from other exchanges leave the display unchanged. Prices and VWAPs use
        /// DecimalSettingforCdx decimals in segment "F" and two decimals otherwise, while
        /// quantities use none.
        /// </summary>
        private void LoadExchSpreadData(INT_DRV_SPREAD_MBP_RESP lobjMBP, string lstrExchID)
        {
            try
            {

                int i;
                int intJ;
                if (clsBALCommon.gobjclsFunction.getString(lobjMBP.IntRespHeader.ExcgId).Trim() == "NSE")
                {
                    // Takes the static lock shared by every loader and every instance of the form,
                    // so grid refreshes do not interleave. It is released at the end of this
                    // block.
                    System.Threading.Monitor.Enter(cummbpThread);
                    // Looks up the spread's day price range for the displayed symbol and expiry.
                    // Single quotes in either value are doubled so they stay inside the SQL string
                    // literals, and a null value becomes empty text.
                    string query = "Select DAYLOW_PRICEDIFF_RANGE, DAYHIGH_PRICEDIFF_RANGE from SPREAD_CMB_MASTER where SCM_SYMBOL1 = '" +
                                    (this.mstrSecName ?? "").Replace("'", "''") + "' and SCM_COMB_EXP = '" + (this.mstrExpiryDt ?? "").Replace("'", "''") + "'";

                    DataTable objDTCircuitLimitsSpecial;
                    objDTCircuitLimitsSpecial = clsBALCommon.gobjclsFunction.CommonDatabaseQueryMasters(query);

                    // The circuit label shows column 1 (DAYHIGH_PRICEDIFF_RANGE) first and column
                    // 0 (DAYLOW_PRICEDIFF_RANGE) second, without the caption prefix. With no
                    // matching row it shows "-- / --".
                    if (objDTCircuitLimitsSpecial.Rows.Count > 0)
                    {
                        if (lobjMBP.IntRespHeader.Segment.ToString() == "F")
                        {
                            lblCkt.Text = clsBALCommon.gobjclsFunction.Moneyformat(objDTCircuitLimitsSpecial.Rows[0][1].ToString(), RaldeVia.MiraVex.clsVariables.DecimalSettingforCdx) + " - "
                                + clsBALCommon.gobjclsFunction.Moneyformat(objDTCircuitLimitsSpecial.Rows[0][0].ToString(), RaldeVia.MiraVex.clsVariables.DecimalSettingforCdx);
                        }
                        else
                        {
                            lblCkt.Text = objDTCircuitLimitsSpecial.Rows[0][1].ToString() + " - " + objDTCircuitLimitsSpecial.Rows[0][0].ToString();
                        }
                    }
                    else
                    {
                        lblCkt.Text = "-- / --";
                    }
                    //*** To Load only 5 Buy and 5 Sell records from the structure

                    int buy_cumtSum = 0;
                    int sell_cumtSum = 0;
                    double vwap1 = 0;
                    double vwap2 = 0;
                    double buy_cumsssSum = 0;
                    double sell_cumsssSum = 0;
                    i = 0;
                    intJ = 0;

                    // Each SpreadMbp entry carries one buy and one sell level, so entry i fills
                    // row i on both sides.
                    for (i = 0; i < 5; i++)
                    {
                        if (lobjMBP.IntRespHeader.Segment.ToString() == "F")
                        {
                            fpsCumMBP_Sheet1.Cells[intJ, 0].Value = clsBALCommon.gobjclsFunction.Moneyformat(lobjMBP.SpreadMbp[i].BuyPrice.ToString(), RaldeVia.MiraVex.clsVariables.DecimalSettingforCdx);
                        }
                        else
                        {
                            fpsCumMBP_Sheet1.Cells[intJ, 0].Value = clsBALCommon.gobjclsFunction.Moneyformat(lobjMBP.SpreadMbp[i].BuyPrice.ToString(), 2);
                        }
                        fpsCumMBP_Sheet1.Cells[intJ, 1].Value = clsBALCommon.gobjclsFunction.Moneyformat(lobjMBP.SpreadMbp[i].buyqty.ToString(), 0);

                        // Running sums are kept per side: cumulative quantity, and price times
                        // quantity for VWAP. Example: buy levels 100 x 10 and 99 x 30 give
                        // cumulative 10 then 40, value 1000 then 3970, and VWAP 100 then 99.25.
                        // Row 0 stores the number itself, and later rows store its string form.
                        if (i == 0 && intJ == 0)
                        {
                            buy_cumtSum = lobjMBP.SpreadMbp[i].buyqty;
                            fpsCumMBP_Sheet1.Cells[intJ, 2].Value = buy_cumtSum;
                        }
                        else
                        {
                            buy_cumtSum = buy_cumtSum + lobjMBP.SpreadMbp[i].buyqty;
                            fpsCumMBP_Sheet1.Cells[intJ, 2].Value = buy_cumtSum.ToString();

                        }
                        buy_cumsssSum = buy_cumsssSum + lobjMBP.SpreadMbp[i].BuyPrice * lobjMBP.SpreadMbp[i].buyqty;
                        // VWAP is recomputed only while the cumulative quantity is non-zero.
                        // Leading empty levels therefore show 0, and an empty level after a filled
                        // one repeats the previous VWAP.
                        if (buy_cumtSum != 0)
                        {
                            vwap1 = buy_cumsssSum / buy_cumtSum;
                        }
                        if (lobjMBP.IntRespHeader.Segment.ToString() == "F")
                        {
                            fpsCumMBP_Sheet1.Cells[intJ, 3].Value = clsBALCommon.gobjclsFunction.Moneyformat(vwap1.ToString(), RaldeVia.MiraVex.clsVariables.DecimalSettingforCdx);
                        }
                        else
                        {
                            fpsCumMBP_Sheet1.Cells[intJ, 3].Value = clsBALCommon.gobjclsFunction.Moneyformat(vwap1.ToString(), 2);
                        }

                        if (lobjMBP.IntRespHeader.Segment.ToString() == "F")
                        {
                            fpsCumMBP_Sheet1.Cells[intJ, 4].Value = clsBALCommon.gobjclsFunction.Moneyformat(lobjMBP.SpreadMbp[i].SellPrice.ToString(), RaldeVia.MiraVex.clsVariables.DecimalSettingforCdx);
                        }
                        else
                        {
                            fpsCumMBP_Sheet1.Cells[intJ, 4].Value = clsBALCommon.gobjclsFunction.Moneyformat(lobjMBP.SpreadMbp[i].SellPrice.ToString(), 2);
                        }
                        // The sell side repeats the buy pattern: column 6 holds the sell quantity
                        // summed from the first level to this row, and column 7 holds their VWAP.
                        fpsCumMBP_Sheet1.Cells[intJ, 5].Value = clsBALCommon.gobjclsFunction.Moneyformat(lobjMBP.SpreadMbp[i].SellQty.ToString(), 0);

                        if (i == 5 && intJ == 0)
                        {
                            sell_cumtSum = lobjMBP.SpreadMbp[i].SellQty;
                            fpsCumMBP_Sheet1.Cells[intJ, 6].Value = sell_cumtSum;
                        }
                        else
                        {
                            sell_cumtSum = sell_cumtSum + lobjMBP.SpreadMbp[i].SellQty;
                            fpsCumMBP_Sheet1.Cells[intJ, 6].Value = sell_cumtSum.ToString();
                        }
                        sell_cumsssSum = sell_cumsssSum + lobjMBP.SpreadMbp[i].SellPrice * lobjMBP.SpreadMbp[i].SellQty;
                        if (sell_cumtSum != 0)
                        {
                            vwap2 = sell_cumsssSum / sell_cumtSum;
                        }

                        if (lobjMBP.IntRespHeader.Segment.ToString() == "F")
                        {
                            fpsCumMBP_Sheet1.Cells[intJ, 7].Value = clsBALCommon.gobjclsFunction.Moneyformat(vwap2.ToString(), RaldeVia.MiraVex.clsVariables.DecimalSettingforCdx);
                        }
                        else
                        {
                            fpsCumMBP_Sheet1.Cells[intJ, 7].Value = clsBALCommon.gobjclsFunction.Moneyformat(vwap2.ToString(), 2);
                        }

                        intJ = intJ + 1;


                    }
                    // The header shows the spread's last-traded, high, low and open price
                    // differences. Segment "F" formats all four with the CDX decimal setting.
                    // Other segments format last and open with two decimals and show high and low
                    // as raw text.
                    if (lobjMBP.IntRespHeader.Segment.ToString() == "F")
                    {
                        lblLtp.Text = _lblLtp + clsBALCommon.gobjclsFunction.Moneyformat(lobjMBP.LastTradedPriceDiff.ToString(), RaldeVia.MiraVex.clsVariables.DecimalSettingforCdx);
                        lblHigh.Text = _lblHigh + clsBALCommon.gobjclsFunction.Moneyformat(lobjMBP.DayHighPriceDiff.ToString(), RaldeVia.MiraVex.clsVariables.DecimalSettingforCdx);
                        lblLow.Text = _lblLow + clsBALCommon.gobjclsFunction.Moneyformat(lobjMBP.DayLowPriceDiff.ToString(), RaldeVia.MiraVex.clsVariables.DecimalSettingforCdx);
                        lblOpen.Text = _lblOpen + clsBALCommon.gobjclsFunction.Moneyformat(lobjMBP.OpenPriceDifference.ToString(), RaldeVia.MiraVex.clsVariables.DecimalSettingforCdx).ToString();
                    }
                    else
                    {
                        lblLtp.Text = _lblLtp + clsBALCommon.gobjclsFunction.Moneyformat(lobjMBP.LastTradedPriceDiff.ToString(), 2);
                        lblHigh.Text = _lblHigh + lobjMBP.DayHighPriceDiff.ToString();
                        lblLow.Text = _lblLow + lobjMBP.DayLowPriceDiff.ToString();
                        lblOpen.Text = _lblOpen + clsBALCommon.gobjclsFunction.Moneyformat(lobjMBP.OpenPriceDifference.ToString(), 2).ToString();
                    }
                    double pChange = 0;
                    if (pChange > 0)
                    {
                        pbIndicator.Image = UpImage;
                    }
                    else if (pChange < 0)
                    {
                        pbIndicator.Image = DownImage;
                    }
                    else
                    {
                        pbIndicator.Image = null;
                    }
                    // Releases the lock taken at the start of this block.
                    System.Threading.Monitor.Exit(cummbpThread);
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Application, "frmCumMBP", "LoadExchSpreadData", ex, "", clsConstantsEnums.EnumCriticality.Critical, clsConstantsEnums.EnumRespOutputColor.Error);
            }
        }

        /// <summary>
        /// Market-picture broadcast handler. It does nothing unless the MDI form still references a
        /// live cumulative MBP window. Off the UI thread it re-posts itself with BeginInvoke and
        /// returns, so the broadcast thread does not wait for the update.
        /// </summary>
        private void mobjBroadCastSocket_OnMKTPICBcastArrival(INT_MKT_PIC_DETAIL_BCAST_BSE MKT_PIC)
        {

            try
            {
                if ((clsMain.gobjFrmMdi.gobjfrmCumMBP != null) && (!clsMain.gobjFrmMdi.gobjfrmCumMBP.IsDisposed))
                {
                    if (this.InvokeRequired == true)
                    {
                        this.BeginInvoke(new ORSResp1(mobjBroadCastSocket_OnMKTPICBcastArrival), MKT_PIC);
                        return;
                    }
                    UpdateFromBSEBroadcast(MKT_PIC);
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Application, "frmCumMBP", "mobjBroadCastSocket_OnMBPBcastArrival", ex, "", clsConstantsEnums.EnumCriticality.Critical, clsConstantsEnums.EnumRespOutputColor.Error);
            }
        }

        /// <summary>
        /// Scans the broadcast and refreshes the grid and labels from each record whose Token_Id
        /// text equals the displayed security id; records for other securities are skipped. All
        /// prices here use two decimals, whatever the segment.
        /// </summary>
        private void UpdateFromBSEBroadcast(INT_MKT_PIC_DETAIL_BCAST_BSE lobjMBP)
        {
            try
            {
                int intI = 0;
                int intJ = 0;
                // NoOfRecords bounds the scan, so only that many MboMbpData entries are read.
                for (int j = 0; j < lobjMBP.NoOfRecords; j++)
                {
                    if (lobjMBP.MboMbpData[j].Token_Id.ToString() == mstrExchSecID)
                    {
                        System.Threading.Monitor.Enter(cummbpThread);
                        //*** To Load only 5 Buy and 5 Sell records from the structure
                        int buy_cumtSum = 0;
                        int sell_cumtSum = 0;
                        double vwap1 = 0;
                        double vwap2 = 0;
                        double buy_cumsssSum = 0;
                        double sell_cumsssSum = 0;
                        intI = 0;
                        intJ = 0;
                        // The five MBPRecords entries fill rows 0 to 4, each with one buy and one
                        // sell level. Cumulative quantity and VWAP per side are computed as in the
                        // other loaders.
                        for (intI = 0; intI < 5; intI++)
                        {
                            fpsCumMBP_Sheet1.Cells[intJ, 0].Value = clsBALCommon.gobjclsFunction.Moneyformat(lobjMBP.MboMbpData[j].MBPRecords[intI].BuyPrice.ToString(), 2);

                            fpsCumMBP_Sheet1.Cells[intJ, 1].Value = clsBALCommon.gobjclsFunction.Moneyformat(lobjMBP.MboMbpData[j].MBPRecords[intI].BuyQty.ToString(), 0);

                            if (intI == 0 && intJ == 0)
                            {
                                buy_cumtSum = lobjMBP.MboMbpData[j].MBPRecords[intI].BuyQty;
                                fpsCumMBP_Sheet1.Cells[intJ, 2].Value = buy_cumtSum;
                            }
                            else
                            {
                                buy_cumtSum = buy_cumtSum + lobjMBP.MboMbpData[j].MBPRecords[intI].BuyQty;
                                fpsCumMBP_Sheet1.Cells[intJ, 2].Value = buy_cumtSum.ToString();
                            }
                            buy_cumsssSum = buy_cumsssSum + lobjMBP.MboMbpData[j].MBPRecords[intI].BuyPrice * lobjMBP.MboMbpData[j].MBPRecords[intI].BuyQty;
                            if (buy_cumtSum != 0)
                            {
                                vwap1 = buy_cumsssSum / buy_cumtSum;
                            }
                            fpsCumMBP_Sheet1.Cells[intJ, 3].Value = clsBALCommon.gobjclsFunction.Moneyformat(vwap1.ToString(), 2);

                            fpsCumMBP_Sheet1.Cells[intJ, 4].Value = clsBALCommon.gobjclsFunction.Moneyformat(lobjMBP.MboMbpData[j].MBPRecords[intI].SellPrice.ToString(), 2);

                            fpsCumMBP_Sheet1.Cells[intJ, 5].Value = clsBALCommon.gobjclsFunction.Moneyformat(lobjMBP.MboMbpData[j].MBPRecords[intI].SellQty.ToString(), 0);

                            if (intI == 0 && intJ == 0)
                            {
                                sell_cumtSum = lobjMBP.MboMbpData[j].MBPRecords[intI].SellQty;
                                fpsCumMBP_Sheet1.Cells[intJ, 6].Value = sell_cumtSum;
                            }
                            else
                            {
                                sell_cumtSum = sell_cumtSum + lobjMBP.MboMbpData[j].MBPRecords[intI].SellQty;
                                fpsCumMBP_Sheet1.Cells[intJ, 6].Value = sell_cumtSum.ToString();
                            }
                            sell_cumsssSum = sell_cumsssSum + lobjMBP.MboMbpData[j].MBPRecords[intI].SellPrice * lobjMBP.MboMbpData[j].MBPRecords[intI].SellQty;
                            if (sell_cumtSum != 0)
                            {
                                vwap2 = sell_cumsssSum / sell_cumtSum;
                            }
                            fpsCumMBP_Sheet1.Cells[intJ, 7].Value = clsBALCommon.gobjclsFunction.Moneyformat(vwap2.ToString(), 2);

                            intJ = intJ + 1;

                        }
                        double pChange = 0;
                        // The open and circuit labels are not set here, so they keep the values
                        // from the last snapshot response.
                        lblLtp.Text = _lblLtp + clsBALCommon.gobjclsFunction.Moneyformat(lobjMBP.MboMbpData[j].LastTradedPrice.ToString(), 2);
                        lblLtq.Text = _lblLtq + clsBALCommon.gobjclsFunction.Moneyformat(lobjMBP.MboMbpData[j].LastTradedQty.ToString(), 0);
                        // The percentage is the unsigned size of the move from the close price;
                        // direction comes from the arrow and the LTP colour. Example: LTP 105 or
                        // 95 against a close of 100 both give 5.00. A zero close leaves it at 0,
                        // so no division happens.
                        if (lobjMBP.MboMbpData[j].ClosePrice != 0)
                        {
                            if ((lobjMBP.MboMbpData[j].LastTradedPrice) > (lobjMBP.MboMbpData[j].ClosePrice))
                            {
                                pChange = ((lobjMBP.MboMbpData[j].LastTradedPrice - lobjMBP.MboMbpData[j].ClosePrice) * 100) / lobjMBP.MboMbpData[j].ClosePrice;
                            }
                            else
                            {
                                pChange = ((lobjMBP.MboMbpData[j].ClosePrice - lobjMBP.MboMbpData[j].LastTradedPrice) * 100) / lobjMBP.MboMbpData[j].ClosePrice;
                            }
                        }
                        lblPchange.Text = clsBALCommon.gobjclsFunction.Moneyformat(pChange.ToString(), 2) + _lblPchange;
                        lblHigh.Text = _lblHigh + lobjMBP.MboMbpData[j].HighPrice.ToString();
                        lblLow.Text = _lblLow + lobjMBP.MboMbpData[j].LowPrice.ToString();
                        lblATP.Text = _lblATP + lobjMBP.MboMbpData[j].WeightedAverage.ToString();
                        lblClose.Text = _lblClose + lobjMBP.MboMbpData[j].ClosePrice.ToString();
                        // LTP turns SteelBlue above close and Red below close. When the two are
                        // equal, the arrow is cleared and the colour from the previous update
                        // stays.
                        if ((lobjMBP.MboMbpData[j].LastTradedPrice - lobjMBP.MboMbpData[j].ClosePrice) > 0)
                        {
                            pbIndicator.Image = UpImage;
                            lblLtp.ForeColor = System.Drawing.Color.SteelBlue;
                        }
                        else if ((lobjMBP.MboMbpData[j].LastTradedPrice - lobjMBP.MboMbpData[j].ClosePrice) < 0)
                        {
                            pbIndicator.Image = DownImage;
                            lblLtp.ForeColor = System.Drawing.Color.Red;
                        }
                        else
                        {
                            pbIndicator.Image = null;
                        }
                        // Releases the lock taken for this record.
                        System.Threading.Monitor.Exit(cummbpThread);
                    }
                }

            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Application, "frmCumMBP", "UpdateFromBSEBroadcast", ex, "", clsConstantsEnums.EnumCriticality.Critical, clsConstantsEnums.EnumRespOutputColor.Error);
            }
        }

        /// <summary>
        /// Handles a snapshot response in the INT_MBP_RESP layout, which is used for equity,
        /// derivative and commodity requests. It fills the grid through LoadExchData, then performs
        /// the same one-time streamer registration as the spread handler, keyed on marker 50000 and
        /// the plain security id.
        /// </summary>
        private void mobjSocket_TC_INT_EQU_MBP_RESP(byte[] pRelayDataReceived)
        {
            string lstrExchSegment = string.Empty;
            int iStatus = 0;
            int iCount = 0;
            string lstrExchIndicator = string.Empty;
            byte[] objStreamerRequest = null;
            mobjStreamerBCast = new clsStreamerBCast();
            try
            {
                // Re-runs itself on the UI thread through Invoke before parsing, so controls are
                // only touched there.
                if (this.InvokeRequired == true)
                {
                    this.Invoke(new PopulateMBPResp(mobjSocket_TC_INT_EQU_MBP_RESP), new object[] { pRelayDataReceived });
                    return;
                }
                INT_MBP_RESP objMBP = new INT_MBP_RESP();

                //convert bytes[] to struct, handle memory alignment and twiddle the struct.
                objMBP = (INT_MBP_RESP)clsBALCommon.ConvertByteTOStructure(pRelayDataReceived, (objMBP.GetType()));
                objMBP.twiddle();
                // A non-zero ErrorId returns before both the grid update and the streamer
                // registration.
                if (objMBP.IntRespHeader.ErrorId != 0)
                {
                    return;
                }

                lstrExchIndicator = (clsBALCommon.gobjclsFunction.getString(objMBP.IntRespHeader.ExcgId)).Trim();
                // The id comes from the form's current security, not from the response.
                // LoadExchData compares it with the response's SecIDToken to drop replies for any
                // other security.
                string lstrExchSecurityID = mstrExchSecID;

                LoadExchData(objMBP, lstrExchSecurityID);

                //Register for streaming
                if (RaldeVia.MiraVex.clsVariables.RegistryBCastMode == RaldeVia.MiraVex.clsConstantsEnums.EnumBCastMode.WinSocket || RaldeVia.MiraVex.clsVariables.RegistryBCastMode == RaldeVia.MiraVex.clsConstantsEnums.EnumBCastMode.DllCall)
                {
                    // Registers only for the first response after a normal activation (marker
                    // 50000) when the security changed. The limit thresholds below match the
                    // spread handler, but the request is built with StreamerMBPRegUnRegRequest.
                    if (mbSameSecurity == false && sequenceNo == 50000)
                    {
                        lstrExchSegment = objMBP.IntRespHeader.Segment.ToString();

                        iStatus = mobjStreamerBCast.AddTokenToMBPColl(lstrExchIndicator, lstrExchSegment, lstrExchSecurityID);
                        if (iStatus == 1)
                        {
                            iCount = RaldeVia.MiraVex.clsVariables.Streamer_Token_RegUnReg_Coll.Count + RaldeVia.MiraVex.clsVariables.Streamer_MBP_RegUnReg_Coll.Count;
                            if (iCount > RaldeVia.MiraVex.clsVariables.SecuritiesAllowed + 10)
                            {
                                iStatus = mobjStreamerBCast.RemoveTokenFromMBPColl(lstrExchIndicator, lstrExchSegment, lstrExchSecurityID);
                                clsBALCommon.gobjclsFunction.MessageBoxShow("Market Data subscription limit : " + RaldeVia.MiraVex.clsVariables.SecuritiesAllowed + " has exhausted. Please unsubscribe(delete from market watch) some scrips to add new scrips. ", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                return;
                            }
                            else if (iCount > RaldeVia.MiraVex.clsVariables.SecuritiesAllowed && iCount < (RaldeVia.MiraVex.clsVariables.SecuritiesAllowed + 10))
                            {
                                iStatus = mobjStreamerBCast.RemoveTokenFromMBPColl(lstrExchIndicator, lstrExchSegment, lstrExchSecurityID);
                                iStatus = mobjStreamerBCast.AddtoBufferColl(lstrExchIndicator, lstrExchSegment, lstrExchSecurityID);
                            }
                            if (iStatus == 1)
                            {
                                objStreamerRequest = mobjStreamerBCast.StreamerMBPRegUnRegRequest(lstrExchIndicator, lstrExchSegment, lstrExchSecurityID, "R");
                                clsMain.gobjFrmMdi.SendDataToStreamer(objStreamerRequest);
                            }
                        }
                        // Clearing the marker keeps later responses for this activation from
                        // registering again.
                        sequenceNo = 0;

                    }
                }

            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Application, "frmCumMBP", "mobjSocket_TC_INT_EQU_MBP_RESP", ex, "", clsConstantsEnums.EnumCriticality.Critical, clsConstantsEnums.EnumRespOutputColor.Error);

            }
        }
        /// <summary>
        /// Handles the new MBP response structure.
        /// </summary>
        private void mobjSocket_TC_INT_EQU_MBP_RESP_NEW(byte[] pRelayDataReceived)
        {
            string lstrExchSegment = string.Empty;
            int iStatus = 0;
            int iCount = 0;
            string lstrExchIndicator = string.Empty;
            byte[] objStreamerRequest = null;
            mobjStreamerBCast = new clsStreamerBCast();
            try
            {
                // Re-runs itself on the UI thread through Invoke before parsing, so controls are
                // only touched there.
                if (this.InvokeRequired == true)
                {
                    this.Invoke(new PopulateMBPResp(mobjSocket_TC_INT_EQU_MBP_RESP_NEW), new object[] { pRelayDataReceived });
                    return;
                }
                // Same flow as mobjSocket_TC_INT_EQU_MBP_RESP, except the bytes are parsed as
                // INT_MBP_RESP_NEW and loaded with LoadExchDataNew. The registration below is
                // identical, including the 50000 marker and the limit thresholds.
                INT_MBP_RESP_NEW objMBP = new INT_MBP_RESP_NEW();
                objMBP = (INT_MBP_RESP_NEW)(clsBALCommon.ConvertByteTOStructure(pRelayDataReceived, (objMBP.GetType())));
                objMBP.twiddle();

                // A non-zero ErrorId returns before both the grid update and the streamer
                // registration.
                if (objMBP.IntRespHeader.ErrorId != 0)
                {
                    return;
                }

                lstrExchIndicator = (clsBALCommon.gobjclsFunction.getString(objMBP.IntRespHeader.ExcgId)).Trim();
                string lstrExchSecurityID = mstrExchSecID;

                LoadExchDataNew(objMBP, lstrExchSecurityID);

                //Register for streaming
                if (RaldeVia.MiraVex.clsVariables.RegistryBCastMode == RaldeVia.MiraVex.clsConstantsEnums.EnumBCastMode.WinSocket || RaldeVia.MiraVex.clsVariables.RegistryBCastMode == RaldeVia.MiraVex.clsConstantsEnums.EnumBCastMode.DllCall)
                {
                    if (mbSameSecurity == false && sequenceNo == 50000)
                    {
                        lstrExchSegment = objMBP.IntRespHeader.Segment.ToString();

                        iStatus = mobjStreamerBCast.AddTokenToMBPColl(lstrExchIndicator, lstrExchSegment, lstrExchSecurityID);
                        if (iStatus == 1)
                        {
                            iCount = RaldeVia.MiraVex.clsVariables.Streamer_Token_RegUnReg_Coll.Count + RaldeVia.MiraVex.clsVariables.Streamer_MBP_RegUnReg_Coll.Count;
                            if (iCount > RaldeVia.MiraVex.clsVariables.SecuritiesAllowed + 10)
                            {
                                iStatus = mobjStreamerBCast.RemoveTokenFromMBPColl(lstrExchIndicator, lstrExchSegment, lstrExchSecurityID);
                                clsBALCommon.gobjclsFunction.MessageBoxShow("Market Data subscription limit : " + RaldeVia.MiraVex.clsVariables.SecuritiesAllowed + " has exhausted. Please unsubscribe(delete from market watch) some scrips to add new scrips. ", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                return;
                            }
                            else if (iCount > RaldeVia.MiraVex.clsVariables.SecuritiesAllowed && iCount < (RaldeVia.MiraVex.clsVariables.SecuritiesAllowed + 10))
                            {
                                iStatus = mobjStreamerBCast.RemoveTokenFromMBPColl(lstrExchIndicator, lstrExchSegment, lstrExchSecurityID);
                                iStatus = mobjStreamerBCast.AddtoBufferColl(lstrExchIndicator, lstrExchSegment, lstrExchSecurityID);
                            }
                            if (iStatus == 1)
                            {
                                objStreamerRequest = mobjStreamerBCast.StreamerMBPRegUnRegRequest(lstrExchIndicator, lstrExchSegment, lstrExchSecurityID, "R");
                                clsMain.gobjFrmMdi.SendDataToStreamer(objStreamerRequest);
                            }
                        }
                        sequenceNo = 0;

                    }
                }

            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Application, "frmCumMBP", "mobjSocket_TC_INT_EQU_MBP_RESP_NEW", ex, "", clsConstantsEnums.EnumCriticality.Critical, clsConstantsEnums.EnumRespOutputColor.Error);

            }
        }

        /// <summary>
        /// Fills the grid from an INT_MBP_RESP whose MBPRecords hold five buy levels at indexes 0
        /// to 4 and five sell levels at 5 to 9. On each pass, intI walks the buy half and intJ the
        /// sell half, one entry each per row. The caller passes the displayed security id as
        /// lstrExchID.
        /// </summary>
        private void LoadExchData(INT_MBP_RESP lobjMBP, string lstrExchID)
        {
            try
            {
                int intI = 0;
                int intJ = 5;
                // Comparing the response's settler text with the displayed id or name drops
                // responses for any other security, such as a reply still arriving for a previous
                // activation.
                string exchSegment = clsBALCommon.gobjclsFunction.getString(lobjMBP.SecIDToken.strSettler);
                if (exchSegment == lstrExchID || exchSegment == mstrSecName)
                {
                    // Takes the shared static lock so this refresh cannot interleave with a
                    // broadcast refresh; it is released at the end of this block.
                    System.Threading.Monitor.Enter(cummbpThread);
                    int buy_cumtSum = 0;
                    int sell_cumtSum = 0;
                    double vwap1 = 0;
                    double vwap2 = 0;
                    double buy_cumsssSum = 0;
                    double sell_cumsssSum = 0;
                    for (int row = 0; row <= 4; row++)
                    {
                        if (lobjMBP.IntRespHeader.Segment.ToString() == "F")
                        {
                            fpsCumMBP_Sheet1.Cells[row, 0].Value = clsBALCommon.gobjclsFunction.Moneyformat(lobjMBP.MBPRecords[intI].Price.ToString(), RaldeVia.MiraVex.clsVariables.DecimalSettingforCdx);
                        }
                        else
                        {
                            fpsCumMBP_Sheet1.Cells[row, 0].Value = clsBALCommon.gobjclsFunction.Moneyformat(lobjMBP.MBPRecords[intI].Price.ToString(), 2);
                        }

                        // Buy Qty
                        fpsCumMBP_Sheet1.Cells[row, 1].Value = clsBALCommon.gobjclsFunction.Moneyformat(lobjMBP.MBPRecords[intI].Qty.ToString(), 0);

                        //Cum qty
                        if (intI == 0 && row == 0)
                        {
                            // Row 0's buy cumulative starts from MBPRecords[0], and row 0's sell
                            // cumulative starts from MBPRecords[5]. Each later row adds its own
                            // level's quantity.
                            buy_cumtSum = lobjMBP.MBPRecords[intI].Qty;
                            fpsCumMBP_Sheet1.Cells[row, 2].Value = buy_cumtSum;
                        }
                        else
                        {
                            buy_cumtSum = buy_cumtSum + lobjMBP.MBPRecords[intI].Qty;
                            fpsCumMBP_Sheet1.Cells[row, 2].Value = buy_cumtSum.ToString();
                        }
                        // Example: buy levels 200 x 5 and 199 x 15 give cumulative 5 then 20, and
                        // VWAP 200 then (1000 + 2985) / 20 = 199.25.
                        buy_cumsssSum = buy_cumsssSum + (lobjMBP.MBPRecords[intI].Price * lobjMBP.MBPRecords[intI].Qty);
                        /* Vwap 1 */
                        if (buy_cumtSum != 0)
                        {
                            vwap1 = buy_cumsssSum / buy_cumtSum;
                        }
                        if (lobjMBP.IntRespHeader.Segment.ToString() == "F")
                        {
                            fpsCumMBP_Sheet1.Cells[row, 3].Value = clsBALCommon.gobjclsFunction.Moneyformat(vwap1.ToString(), RaldeVia.MiraVex.clsVariables.DecimalSettingforCdx);
                        }
                        else
                        {
                            fpsCumMBP_Sheet1.Cells[row, 3].Value = clsBALCommon.gobjclsFunction.Moneyformat(vwap1.ToString(), 2);
                        }

                        // Advanced only after the buy columns are written, so the next pass reads
                        // the next buy level.
                        intI = intI + 1;

                        // Sell Price
                        if (lobjMBP.IntRespHeader.Segment.ToString() == "F")
                        {
                            fpsCumMBP_Sheet1.Cells[row, 4].Value = clsBALCommon.gobjclsFunction.Moneyformat(lobjMBP.MBPRecords[intJ].Price.ToString(), RaldeVia.MiraVex.clsVariables.DecimalSettingforCdx);
                        }
                        else
                        {
                            fpsCumMBP_Sheet1.Cells[row, 4].Value = clsBALCommon.gobjclsFunction.Moneyformat(lobjMBP.MBPRecords[intJ].Price.ToString(), 2);
                        }

                        // Sell Qty
                        fpsCumMBP_Sheet1.Cells[row, 5].Value = clsBALCommon.gobjclsFunction.Moneyformat(lobjMBP.MBPRecords[intJ].Qty.ToString(), 0);
                        //Cum Qty
                        if (intJ == 5 && row == 0)
                        {
                            sell_cumtSum = lobjMBP.MBPRecords[intJ].Qty;
                            fpsCumMBP_Sheet1.Cells[row, 6].Value = sell_cumtSum;
                        }
                        else
                        {
                            sell_cumtSum = sell_cumtSum + lobjMBP.MBPRecords[intJ].Qty;
                            fpsCumMBP_Sheet1.Cells[row, 6].Value = sell_cumtSum.ToString();
                        }
                        sell_cumsssSum = sell_cumsssSum + (lobjMBP.MBPRecords[intJ].Price * lobjMBP.MBPRecords[intJ].Qty);
                        /* Vwap 2 */
                        if (sell_cumtSum != 0)
                        {
                            vwap2 = sell_cumsssSum / sell_cumtSum;
                        }
                        if (lobjMBP.IntRespHeader.Segment.ToString() == "F")
                        {
                            fpsCumMBP_Sheet1.Cells[row, 7].Value = clsBALCommon.gobjclsFunction.Moneyformat(vwap2.ToString(), RaldeVia.MiraVex.clsVariables.DecimalSettingforCdx);
                        }
                        else
                        {
                            fpsCumMBP_Sheet1.Cells[row, 7].Value = clsBALCommon.gobjclsFunction.Moneyformat(vwap2.ToString(), 2);
                        }

                        // Advanced after the sell columns are written, so the sell index runs 5 to
                        // 9 while the rows run 0 to 4.
                        intJ = intJ + 1;
                    }
                    double pChange = 0;

                    lblLtq.Text = _lblLtq + clsBALCommon.gobjclsFunction.Moneyformat(lobjMBP.LastTradeQty.ToString(), 0);
                    // The percentage is the unsigned distance from the close price, and a zero
                    // close leaves it at 0 without dividing. Example: LTP 98 with close 100 gives
                    // 2.00 together with the Down arrow.
                    if (lobjMBP.ClosePrice != 0)
                    {
                        if (lobjMBP.LastTradedPrice > lobjMBP.ClosePrice)
                        {
                            pChange = ((lobjMBP.LastTradedPrice - lobjMBP.ClosePrice) * 100) / lobjMBP.ClosePrice;
                        }
                        else
                        {
                            pChange = ((lobjMBP.ClosePrice - lobjMBP.LastTradedPrice) * 100) / lobjMBP.ClosePrice;
                        }
                    }
                    lblPchange.Text = clsBALCommon.gobjclsFunction.Moneyformat(pChange.ToString(), 2) + _lblPchange;
                    // Segment "F" formats all price labels with DecimalSettingforCdx. Other
                    // segments use two decimals, except high and low, which are shown as raw text.
                    if (lobjMBP.IntRespHeader.Segment.ToString() == "F")
                    {
                        lblLtp.Text = _lblLtp + clsBALCommon.gobjclsFunction.Moneyformat(lobjMBP.LastTradedPrice.ToString(), RaldeVia.MiraVex.clsVariables.DecimalSettingforCdx);
                        lblHigh.Text = _lblHigh + clsBALCommon.gobjclsFunction.Moneyformat(lobjMBP.HighPrice.ToString(), RaldeVia.MiraVex.clsVariables.DecimalSettingforCdx);
                        lblLow.Text = _lblLow + clsBALCommon.gobjclsFunction.Moneyformat(lobjMBP.LowPrice.ToString(), RaldeVia.MiraVex.clsVariables.DecimalSettingforCdx);
                        lblATP.Text = _lblATP + clsBALCommon.gobjclsFunction.Moneyformat(lobjMBP.AverageTradePrice.ToString(), RaldeVia.MiraVex.clsVariables.DecimalSettingforCdx);
                        lblOpen.Text = _lblOpen + clsBALCommon.gobjclsFunction.Moneyformat(lobjMBP.OpenPrice.ToString(), RaldeVia.MiraVex.clsVariables.DecimalSettingforCdx).ToString();
                        lblClose.Text = _lblClose + clsBALCommon.gobjclsFunction.Moneyformat(lobjMBP.ClosePrice.ToString(), RaldeVia.MiraVex.clsVariables.DecimalSettingforCdx);
                    }
                    else
                    {
                        lblLtp.Text = _lblLtp + clsBALCommon.gobjclsFunction.Moneyformat(lobjMBP.LastTradedPrice.ToString(), 2);
                        lblHigh.Text = _lblHigh + lobjMBP.HighPrice.ToString();
                        lblLow.Text = _lblLow + lobjMBP.LowPrice.ToString();
                        lblATP.Text = _lblATP + clsBALCommon.gobjclsFunction.Moneyformat(lobjMBP.AverageTradePrice.ToString(), 2);
                        lblOpen.Text = _lblOpen + clsBALCommon.gobjclsFunction.Moneyformat(lobjMBP.OpenPrice.ToString(), 2).ToString();
                        lblClose.Text = _lblClose + clsBALCommon.gobjclsFunction.Moneyformat(lobjMBP.ClosePrice.ToString(), 2);
                    }
                    if ((lobjMBP.LastTradedPrice - lobjMBP.ClosePrice) > 0)
                    {
                        pbIndicator.Image = UpImage;
                    }
                    else if ((lobjMBP.LastTradedPrice - lobjMBP.ClosePrice) < 0)
                    {
                        pbIndicator.Image = DownImage;
                    }
                    else
                    {
                        pbIndicator.Image = null;
                    }
                    // The circuit label is first built as lower then upper limit, each divided by
                    // 100 and shown with two decimals. Segment "F" then overwrites it with upper
                    // then lower, each divided by 10000000 and shown with DecimalPrecisionCdx
                    // decimals, so that segment shows the upper limit first.
                    lblCkt.Text = _lblCkt + clsBALCommon.gobjclsFunction.Moneyformat(Convert.ToString(clsBALCommon.gobjclsFunction.ConvertToDouble(lobjMBP.LowerCktLimit.ToString()) / 100), 2) + " - " + clsBALCommon.gobjclsFunction.Moneyformat(Convert.ToString(clsBALCommon.gobjclsFunction.ConvertToDouble(lobjMBP.UpperCktLimit.ToString()) / 100), 2);
                    if (lobjMBP.IntRespHeader.Segment.ToString() == "F")
                    {
                        lblCkt.Text = _lblCkt + clsBALCommon.gobjclsFunction.Moneyformat(Convert.ToString(clsBALCommon.gobjclsFunction.ConvertToDouble(lobjMBP.UpperCktLimit.ToString()) / 10000000), clsBALCommon.gobjclsVariable.DecimalPrecisionCdx).ToString() + " - " + clsBALCommon.gobjclsFunction.Moneyformat(Convert.ToString(clsBALCommon.gobjclsFunction.ConvertToDouble(lobjMBP.LowerCktLimit.ToString()) / 10000000), clsBALCommon.gobjclsVariable.DecimalPrecisionCdx).ToString();
                    }
                    // Releases the lock taken at the start of this block.
                    System.Threading.Monitor.Exit(cummbpThread);
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Application, "frmCumMBP", "LoadExchData", ex, "", clsConstantsEnums.EnumCriticality.Critical, clsConstantsEnums.EnumRespOutputColor.Error);
            }
        }
        /// <summary>
        /// Loads the grid from the new MBP response structure.
        /// </summary>
        private void LoadExchDataNew(INT_MBP_RESP_NEW lobjMBP, string lstrExchID)
        {
            try
            {
                // Same layout, matching and formatting rules as LoadExchData, applied to the
                // INT_MBP_RESP_NEW structure, with the cumulative quantity sums held as long.
                int intI = 0;
                int intJ = 5;
                string exchSegment = clsBALCommon.gobjclsFunction.getString(lobjMBP.SecIDToken.strSettler);
                // Responses whose settler text matches neither the displayed id nor the security
                // name leave the display untouched.
                if (exchSegment == lstrExchID || exchSegment == mstrSecName)
                {
                    // Takes the shared static lock so this refresh cannot interleave with another;
                    // it is released at the end of this block.
                    System.Threading.Monitor.Enter(cummbpThread);
                    //*** To Load only 5 Buy and 5 Sell records from the structure
                    long buy_cumtSum = 0;
                    long sell_cumtSum = 0;
                    double vwap1 = 0;
                    double vwap2 = 0;
                    double buy_cumsssSum = 0;
                    double sell_cumsssSum = 0;
                    for (int row = 0; row <= 4; row++)
                    {
                        if ((lobjMBP.IntRespHeader.Segment.ToString() == "F"))
                        {
                            fpsCumMBP_Sheet1.Cells[row, 0].Value = clsBALCommon.gobjclsFunction.Moneyformat(lobjMBP.MBPRecords[intI].Price.ToString(), RaldeVia.MiraVex.clsVariables.DecimalSettingforCdx);
                        }
                        else
                        {
                            fpsCumMBP_Sheet1.Cells[row, 0].Value = clsBALCommon.gobjclsFunction.Moneyformat(lobjMBP.MBPRecords[intI].Price.ToString(), 2);
                        }

                        fpsCumMBP_Sheet1.Cells[row, 1].Value = clsBALCommon.gobjclsFunction.Moneyformat(lobjMBP.MBPRecords[intI].Qty.ToString(), 0);

                        if (intI == 0 && row == 0)
                        {
                            buy_cumtSum = lobjMBP.MBPRecords[intI].Qty;
                            fpsCumMBP_Sheet1.Cells[row, 2].Value = buy_cumtSum;
                        }
                        else
                        {
                            buy_cumtSum = buy_cumtSum + lobjMBP.MBPRecords[intI].Qty;
                            fpsCumMBP_Sheet1.Cells[row, 2].Value = buy_cumtSum.ToString();
                        }
                        buy_cumsssSum = buy_cumsssSum + lobjMBP.MBPRecords[intI].Price * lobjMBP.MBPRecords[intI].Qty;
                        if (buy_cumtSum != 0)
                        {
                            vwap1 = buy_cumsssSum / buy_cumtSum;
                        }
                        if (lobjMBP.IntRespHeader.Segment.ToString() == "F")
                        {
                            fpsCumMBP_Sheet1.Cells[row, 3].Value = clsBALCommon.gobjclsFunction.Moneyformat(vwap1.ToString(), RaldeVia.MiraVex.clsVariables.DecimalSettingforCdx);
                        }
                        else
                        {
                            fpsCumMBP_Sheet1.Cells[row, 3].Value = clsBALCommon.gobjclsFunction.Moneyformat(vwap1.ToString(), 2);
                        }

                        // Advanced only after the buy columns are written, so the next pass reads
                        // the next buy level.
                        intI = intI + 1;

                        if (lobjMBP.IntRespHeader.Segment.ToString() == "F")
                        {
                            fpsCumMBP_Sheet1.Cells[row, 4].Value = clsBALCommon.gobjclsFunction.Moneyformat(lobjMBP.MBPRecords[intJ].Price.ToString(), RaldeVia.MiraVex.clsVariables.DecimalSettingforCdx);
                        }
                        else
                        {
                            fpsCumMBP_Sheet1.Cells[row, 4].Value = clsBALCommon.gobjclsFunction.Moneyformat(lobjMBP.MBPRecords[intJ].Price.ToString(), 2);
                        }

                        fpsCumMBP_Sheet1.Cells[row, 5].Value = clsBALCommon.gobjclsFunction.Moneyformat(lobjMBP.MBPRecords[intJ].Qty.ToString(), 0);


                        if (intJ == 5 && row == 0)
                        {
                            sell_cumtSum = lobjMBP.MBPRecords[intJ].Qty;
                            fpsCumMBP_Sheet1.Cells[row, 6].Value = sell_cumtSum;
                        }
                        else
                        {
                            sell_cumtSum = sell_cumtSum + lobjMBP.MBPRecords[intJ].Qty;
                            fpsCumMBP_Sheet1.Cells[row, 6].Value = sell_cumtSum.ToString();
                        }
                        sell_cumsssSum = sell_cumsssSum + lobjMBP.MBPRecords[intJ].Price * lobjMBP.MBPRecords[intJ].Qty;
                        if (sell_cumtSum != 0)
                        {
                            vwap2 = sell_cumsssSum / sell_cumtSum;
                        }

                        if (lobjMBP.IntRespHeader.Segment.ToString() == "F")
                        {
                            fpsCumMBP_Sheet1.Cells[row, 7].Value = clsBALCommon.gobjclsFunction.Moneyformat(vwap2.ToString(), RaldeVia.MiraVex.clsVariables.DecimalSettingforCdx);
                        }
                        else
                        {
                            fpsCumMBP_Sheet1.Cells[row, 7].Value = clsBALCommon.gobjclsFunction.Moneyformat(vwap2.ToString(), 2);
                        }

                        // Advanced after the sell columns are written, so the sell index runs 5 to
                        // 9 while the rows run 0 to 4.
                        intJ = intJ + 1;
                    }
                    double pChange = 0;

                    lblLtq.Text = _lblLtq + clsBALCommon.gobjclsFunction.Moneyformat(lobjMBP.LastTradeQty.ToString(), 0);
                    // Unsigned percentage from the close price, skipped when the close is zero.
                    // Example: LTP 110 with close 100 gives 10.00 and the Up arrow.
                    if (lobjMBP.ClosePrice != 0)
                    {
                        if (lobjMBP.LastTradedPrice > lobjMBP.ClosePrice)
                        {
                            pChange = ((lobjMBP.LastTradedPrice - lobjMBP.ClosePrice) * 100) / lobjMBP.ClosePrice;
                        }
                        else
                        {
                            pChange = ((lobjMBP.ClosePrice - lobjMBP.LastTradedPrice) * 100) / lobjMBP.ClosePrice;
                        }
                    }
                    lblPchange.Text = clsBALCommon.gobjclsFunction.Moneyformat(pChange.ToString(), 2) + _lblPchange;
                    if (lobjMBP.IntRespHeader.Segment.ToString() == "F")
                    {
                        lblLtp.Text = _lblLtp + clsBALCommon.gobjclsFunction.Moneyformat(lobjMBP.LastTradedPrice.ToString(), RaldeVia.MiraVex.clsVariables.DecimalSettingforCdx);
                        lblHigh.Text = _lblHigh + clsBALCommon.gobjclsFunction.Moneyformat(lobjMBP.HighPrice.ToString(), RaldeVia.MiraVex.clsVariables.DecimalSettingforCdx);
                        lblLow.Text = _lblLow + clsBALCommon.gobjclsFunction.Moneyformat(lobjMBP.LowPrice.ToString(), RaldeVia.MiraVex.clsVariables.DecimalSettingforCdx);
                        lblATP.Text = _lblATP + clsBALCommon.gobjclsFunction.Moneyformat(lobjMBP.AverageTradePrice.ToString(), RaldeVia.MiraVex.clsVariables.DecimalSettingforCdx);
                        lblOpen.Text = _lblOpen + clsBALCommon.gobjclsFunction.Moneyformat(lobjMBP.OpenPrice.ToString(), RaldeVia.MiraVex.clsVariables.DecimalSettingforCdx).ToString();
                        lblClose.Text = _lblClose + clsBALCommon.gobjclsFunction.Moneyformat(lobjMBP.ClosePrice.ToString(), RaldeVia.MiraVex.clsVariables.DecimalSettingforCdx);
                    }
                    else
                    {
                        lblLtp.Text = _lblLtp + clsBALCommon.gobjclsFunction.Moneyformat(lobjMBP.LastTradedPrice.ToString(), 2);
                        lblHigh.Text = _lblHigh + lobjMBP.HighPrice.ToString();
                        lblLow.Text = _lblLow + lobjMBP.LowPrice.ToString();
                        lblATP.Text = _lblATP + clsBALCommon.gobjclsFunction.Moneyformat(lobjMBP.AverageTradePrice.ToString(), 2);
                        lblOpen.Text = _lblOpen + clsBALCommon.gobjclsFunction.Moneyformat(lobjMBP.OpenPrice.ToString(), 2).ToString();
                        lblClose.Text = _lblClose + clsBALCommon.gobjclsFunction.Moneyformat(lobjMBP.ClosePrice.ToString(), 2);
                    }
                    if ((lobjMBP.LastTradedPrice - lobjMBP.ClosePrice) > 0)
                    {
                        pbIndicator.Image = UpImage;
                    }
                    else if ((lobjMBP.LastTradedPrice - lobjMBP.ClosePrice) < 0)
                    {
                        pbIndicator.Image = DownImage;
                    }
                    else
                    {
                        pbIndicator.Image = null;
                    }
                    // Lower and upper limits are divided by 100 at two decimals. Segment "F"
                    // overwrites the label with upper and lower divided by 10000000 at
                    // DecimalPrecisionCdx decimals.
                    lblCkt.Text = _lblCkt + clsBALCommon.gobjclsFunction.Moneyformat(Convert.ToString(clsBALCommon.gobjclsFunction.ConvertToDouble(lobjMBP.LowerCktLimit.ToString()) / 100), 2) + " - " + clsBALCommon.gobjclsFunction.Moneyformat(Convert.ToString(clsBALCommon.gobjclsFunction.ConvertToDouble(lobjMBP.UpperCktLimit.ToString()) / 100), 2);
                    if (lobjMBP.IntRespHeader.Segment.ToString() == "F")
                    {

                        lblCkt.Text = _lblCkt + clsBALCommon.gobjclsFunction.Moneyformat(Convert.ToString(clsBALCommon.gobjclsFunction.ConvertToDouble(lobjMBP.UpperCktLimit.ToString()) / 10000000), clsBALCommon.gobjclsVariable.DecimalPrecisionCdx).ToString() + " - " + clsBALCommon.gobjclsFunction.Moneyformat(Convert.ToString(clsBALCommon.gobjclsFunction.ConvertToDouble(lobjMBP.LowerCktLimit.ToString()) / 10000000), clsBALCommon.gobjclsVariable.DecimalPrecisionCdx).ToString();
                    }
                    // Releases the lock taken at the start of this block.
                    System.Threading.Monitor.Exit(cummbpThread);
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Application, "frmCumMBP", "LoadExchDataNew", ex, "", clsConstantsEnums.EnumCriticality.Critical, clsConstantsEnums.EnumRespOutputColor.Error);
            }
        }

        /// <summary>
        /// NSE MBP broadcast handler. It uses the same live-window guard and BeginInvoke re-posting
        /// as the market-picture handler, then hands off to UpdateFromNSEBroadcast.
        /// </summary>
        private void mobjBroadCastSocket_OnMBPBcastArrival(INT_MBP_BCAST MBP)
        {
            try
            {
                if ((clsMain.gobjFrmMdi.gobjfrmCumMBP != null) && (!clsMain.gobjFrmMdi.gobjfrmCumMBP.IsDisposed))
                {
                    if (this.InvokeRequired == true)
                    {
                        this.BeginInvoke(new ORSResp(mobjBroadCastSocket_OnMBPBcastArrival), MBP);
                        return;
                    }
                    UpdateFromNSEBroadcast(MBP);
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Application, "frmCumMBP", "mobjBroadCastSocket_OnMBPBcastArrival", ex, "", clsConstantsEnums.EnumCriticality.Critical, clsConstantsEnums.EnumRespOutputColor.Error);
            }
        }
        /// <summary>
        /// Asset MBP broadcast handler with the same flow, feeding UpdateFromNSEAssetBroadcast. The
        /// segment test inside each update method decides which of the two NSE paths acts for the
        /// displayed instrument.
        /// </summary>
        private void mobjBroadCastSocket_OnMBPAssetBcastArrival(INT_MBP_BCAST MBP)
        {
            try
            {
                if ((clsMain.gobjFrmMdi.gobjfrmCumMBP != null) && (!clsMain.gobjFrmMdi.gobjfrmCumMBP.IsDisposed))
                {
                    if (this.InvokeRequired == true)
                    {
                        this.BeginInvoke(new ORSResp(mobjBroadCastSocket_OnMBPAssetBcastArrival), MBP);
                        return;
                    }
                    UpdateFromNSEAssetBroadcast(MBP);
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Application, "frmCumMBP", "mobjBroadCastSocket_OnMBPAssetBcastArrival", ex, "", clsConstantsEnums.EnumCriticality.Critical, clsConstantsEnums.EnumRespOutputColor.Error);
            }
        }
        /// <summary>
        /// Refreshes from an NSE MBP broadcast only when the displayed instrument's segment is
        /// neither "C" nor "F", since UpdateFromNSEAssetBroadcast covers those two. Within a
        /// broadcast, only records whose token text matches the displayed security id are used.
        /// </summary>
        private void UpdateFromNSEBroadcast(INT_MBP_BCAST lobjMBP)
        {
            try
            {
                int intI = 0;
                int intJ = 0;
                string exchsegment = string.Empty;
                exchsegment = RaldeVia.MiraVex.clsBALCommon.gobjclsVariable.GetSegment[mstrInstrument];
                if (exchsegment != "C" && exchsegment != "F")
                {
                    for (int j = 0; j < lobjMBP.NoOfRecords; j++)
                    {
                        if (lobjMBP.MboMbpData[j].Token_Id.ToString() == mstrExchSecID)
                        {
                            // Takes the shared static lock for the whole refresh of the matching
                            // record.
                            System.Threading.Monitor.Enter(cummbpThread);
                            //*** To Load only 5 Buy and 5 Sell records from the structure
                            long buy_cumtSum = 0;
                            long sell_cumtSum = 0;
                            double vwap1 = 0;
                            double vwap2 = 0;
                            double buy_cumsssSum = 0;
                            double sell_cumsssSum = 0;
                            intI = 0;
                            intJ = 0;
                            // Five entries, each with a buy and a sell level, fill rows 0 to 4
                            // with running cumulative quantity and VWAP, as in the other loaders.
                            for (intI = 0; intI <= 4; intI++)
                            {
                                if (exchsegment == "F" || exchsegment == "C")
                                {
                                    fpsCumMBP_Sheet1.Cells[intJ, 0].Value = clsBALCommon.gobjclsFunction.Moneyformat(lobjMBP.MboMbpData[j].MBPRecords[intI].BuyPrice.ToString(), RaldeVia.MiraVex.clsVariables.DecimalSettingforCdx);
                                }
                                else
                                {
                                    fpsCumMBP_Sheet1.Cells[intJ, 0].Value = clsBALCommon.gobjclsFunction.Moneyformat(lobjMBP.MboMbpData[j].MBPRecords[intI].BuyPrice.ToString(), 2);
                                }
                                fpsCumMBP_Sheet1.Cells[intJ, 1].Value = clsBALCommon.gobjclsFunction.Moneyformat(lobjMBP.MboMbpData[j].MBPRecords[intI].BuyQty.ToString(), 0);

                                if (intI == 0 && intJ == 0)
                                {
                                    buy_cumtSum = lobjMBP.MboMbpData[j].MBPRecords[intI].BuyQty;
                                    fpsCumMBP_Sheet1.Cells[intJ, 2].Value = buy_cumtSum;
                                }
                                else
                                {
                                    buy_cumtSum = buy_cumtSum + lobjMBP.MboMbpData[j].MBPRecords[intI].BuyQty;
                                    fpsCumMBP_Sheet1.Cells[intJ, 2].Value = buy_cumtSum.ToString();
                                }
                                buy_cumsssSum = buy_cumsssSum + lobjMBP.MboMbpData[j].MBPRecords[intI].BuyPrice * lobjMBP.MboMbpData[j].MBPRecords[intI].BuyQty;
                                if (buy_cumtSum != 0)
                                {
                                    vwap1 = buy_cumsssSum / buy_cumtSum;
                                }
                                if (exchsegment == "F" || exchsegment == "C")
                                {
                                    fpsCumMBP_Sheet1.Cells[intJ, 3].Value = clsBALCommon.gobjclsFunction.Moneyformat(vwap1.ToString(), RaldeVia.MiraVex.clsVariables.DecimalSettingforCdx);
                                }
                                else
                                {
                                    fpsCumMBP_Sheet1.Cells[intJ, 3].Value = clsBALCommon.gobjclsFunction.Moneyformat(vwap1.ToString(), 2);
                                }

                                if (exchsegment == "F" || exchsegment == "C")
                                {
                                    fpsCumMBP_Sheet1.Cells[intJ, 4].Value = clsBALCommon.gobjclsFunction.Moneyformat(lobjMBP.MboMbpData[j].MBPRecords[intI].SellPrice.ToString(), RaldeVia.MiraVex.clsVariables.DecimalSettingforCdx);
                                }
                                else
                                {
                                    fpsCumMBP_Sheet1.Cells[intJ, 4].Value = clsBALCommon.gobjclsFunction.Moneyformat(lobjMBP.MboMbpData[j].MBPRecords[intI].SellPrice.ToString(), 2);
                                }
                                fpsCumMBP_Sheet1.Cells[intJ, 5].Value = clsBALCommon.gobjclsFunction.Moneyformat(lobjMBP.MboMbpData[j].MBPRecords[intI].SellQty.ToString(), 0);

                                if (intI == 0 && intJ == 0)
                                {
                                    sell_cumtSum = lobjMBP.MboMbpData[j].MBPRecords[intI].SellQty;
                                    fpsCumMBP_Sheet1.Cells[intJ, 6].Value = sell_cumtSum;
                                }
                                else
                                {
                                    sell_cumtSum = sell_cumtSum + lobjMBP.MboMbpData[j].MBPRecords[intI].SellQty;
                                    fpsCumMBP_Sheet1.Cells[intJ, 6].Value = sell_cumtSum.ToString();
                                }
                                sell_cumsssSum = sell_cumsssSum + lobjMBP.MboMbpData[j].MBPRecords[intI].SellPrice * lobjMBP.MboMbpData[j].MBPRecords[intI].SellQty;
                                if (sell_cumtSum != 0)
                                {
                                    vwap2 = sell_cumsssSum / sell_cumtSum;
                                }

                                if (exchsegment == "F" || exchsegment == "C")
                                {
                                    fpsCumMBP_Sheet1.Cells[intJ, 7].Value = clsBALCommon.gobjclsFunction.Moneyformat(vwap2.ToString(), RaldeVia.MiraVex.clsVariables.DecimalSettingforCdx);
                                }
                                else
                                {
                                    fpsCumMBP_Sheet1.Cells[intJ, 7].Value = clsBALCommon.gobjclsFunction.Moneyformat(vwap2.ToString(), 2);
                                }

                                intJ = intJ + 1;
                            }
                            double pChange = 0;

                            // Last traded quantity is shown with no decimals.
                            lblLtq.Text = _lblLtq + clsBALCommon.gobjclsFunction.Moneyformat(lobjMBP.MboMbpData[j].LastTradedQty.ToString(), 0);
                            // NetPriceChange serves as the reference price here. It is shown in
                            // the close label, and the percentage, LTP colour and arrow are all
                            // measured against it. Anything not above it, an equal price included,
                            // takes the else branch and paints the LTP red.
                            if ((lobjMBP.MboMbpData[j].LastTradedPrice) > (lobjMBP.MboMbpData[j].NetPriceChange))
                            {
                                pChange = ((lobjMBP.MboMbpData[j].LastTradedPrice - lobjMBP.MboMbpData[j].NetPriceChange) * 100) / lobjMBP.MboMbpData[j].NetPriceChange;
                                lblLtp.ForeColor = System.Drawing.Color.SteelBlue;
                            }
                            else
                            {
                                pChange = ((lobjMBP.MboMbpData[j].NetPriceChange - lobjMBP.MboMbpData[j].LastTradedPrice) * 100) / lobjMBP.MboMbpData[j].NetPriceChange;
                                lblLtp.ForeColor = System.Drawing.Color.Red;
                            }
                            lblPchange.Text = clsBALCommon.gobjclsFunction.Moneyformat(pChange.ToString(), 2) + _lblPchange;

                            if (exchsegment == "F" || exchsegment == "C")
                            {
                                lblLtp.Text = _lblLtp + clsBALCommon.gobjclsFunction.Moneyformat(lobjMBP.MboMbpData[j].LastTradedPrice.ToString(), RaldeVia.MiraVex.clsVariables.DecimalSettingforCdx);
                                lblHigh.Text = _lblHigh + clsBALCommon.gobjclsFunction.Moneyformat(lobjMBP.MboMbpData[j].HighPrice.ToString(), RaldeVia.MiraVex.clsVariables.DecimalSettingforCdx);
                                lblLow.Text = _lblLow + clsBALCommon.gobjclsFunction.Moneyformat(lobjMBP.MboMbpData[j].LowPrice.ToString(), RaldeVia.MiraVex.clsVariables.DecimalSettingforCdx);
                                lblATP.Text = _lblATP + clsBALCommon.gobjclsFunction.Moneyformat(lobjMBP.MboMbpData[j].AverageTradePrice.ToString(), RaldeVia.MiraVex.clsVariables.DecimalSettingforCdx);
                                lblClose.Text = _lblClose + clsBALCommon.gobjclsFunction.Moneyformat(lobjMBP.MboMbpData[j].NetPriceChange.ToString(), RaldeVia.MiraVex.clsVariables.DecimalSettingforCdx);
                            }
                            else
                            {
                                lblLtp.Text = _lblLtp + clsBALCommon.gobjclsFunction.Moneyformat(lobjMBP.MboMbpData[j].LastTradedPrice.ToString(), 2);
                                lblHigh.Text = _lblHigh + lobjMBP.MboMbpData[j].HighPrice.ToString();
                                lblLow.Text = _lblLow + lobjMBP.MboMbpData[j].LowPrice.ToString();
                                lblATP.Text = _lblATP + lobjMBP.MboMbpData[j].AverageTradePrice.ToString();
                                lblClose.Text = _lblClose + lobjMBP.MboMbpData[j].NetPriceChange.ToString();

                            }
                            if ((lobjMBP.MboMbpData[j].LastTradedPrice - lobjMBP.MboMbpData[j].NetPriceChange) > 0)
                            {
                                pbIndicator.Image = UpImage;
                            }
                            else if ((lobjMBP.MboMbpData[j].LastTradedPrice - lobjMBP.MboMbpData[j].NetPriceChange) < 0)
                            {
                                pbIndicator.Image = DownImage;
                            }
                            else
                            {
                                pbIndicator.Image = null;
                            }
                            // Releases the lock taken for this record.
                            System.Threading.Monitor.Exit(cummbpThread);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Application, "frmCumMBP", "UpdateFromNSEBroadcast", ex, "", clsConstantsEnums.EnumCriticality.Critical, clsConstantsEnums.EnumRespOutputColor.Error);
            }
        }

        /// <summary>
        /// Counterpart of UpdateFromNSEBroadcast for instruments in segment "C" or "F". It uses the
        /// same record matching and grid filling, with prices formatted at DecimalSettingforCdx
        /// precision.
        /// </summary>
        private void UpdateFromNSEAssetBroadcast(INT_MBP_BCAST lobjMBP)
        {
            try
            {
                int intI = 0;
                int intJ = 0;
                string exchsegment = string.Empty;
                exchsegment = RaldeVia.MiraVex.clsBALCommon.gobjclsVariable.GetSegment[mstrInstrument];
                if (exchsegment == "C" || exchsegment == "F")
                {
                    for (int j = 0; j < lobjMBP.NoOfRecords; j++)
                    {
                        if (lobjMBP.MboMbpData[j].Token_Id.ToString() == mstrExchSecID)
                        {
                            // Takes the shared static lock for the whole refresh of the matching
                            // record.
                            System.Threading.Monitor.Enter(cummbpThread);
                            //*** To Load only 5 Buy and 5 Sell records from the structure
                            long buy_cumtSum = 0;
                            long sell_cumtSum = 0;
                            double vwap1 = 0;
                            double vwap2 = 0;
                            double buy_cumsssSum = 0;
                            double sell_cumsssSum = 0;
                            intI = 0;
                            intJ = 0;
                            for (intI = 0; intI <= 4; intI++)
                            {
                                if (exchsegment == "C" || exchsegment == "F")
                                {
                                    fpsCumMBP_Sheet1.Cells[intJ, 0].Value = clsBALCommon.gobjclsFunction.Moneyformat(lobjMBP.MboMbpData[j].MBPRecords[intI].BuyPrice.ToString(), RaldeVia.MiraVex.clsVariables.DecimalSettingforCdx);
                                }
                                else
                                {
                                    fpsCumMBP_Sheet1.Cells[intJ, 0].Value = clsBALCommon.gobjclsFunction.Moneyformat(lobjMBP.MboMbpData[j].MBPRecords[intI].BuyPrice.ToString(), 2);
                                }
                                fpsCumMBP_Sheet1.Cells[intJ, 1].Value = clsBALCommon.gobjclsFunction.Moneyformat(lobjMBP.MboMbpData[j].MBPRecords[intI].BuyQty.ToString(), 0);

                                if (intI == 0 && intJ == 0)
                                {
                                    buy_cumtSum = lobjMBP.MboMbpData[j].MBPRecords[intI].BuyQty;
                                    fpsCumMBP_Sheet1.Cells[intJ, 2].Value = buy_cumtSum;
                                }
                                else
                                {
                                    buy_cumtSum = buy_cumtSum + lobjMBP.MboMbpData[j].MBPRecords[intI].BuyQty;
                                    fpsCumMBP_Sheet1.Cells[intJ, 2].Value = buy_cumtSum.ToString();
                                }
                                buy_cumsssSum = buy_cumsssSum + lobjMBP.MboMbpData[j].MBPRecords[intI].BuyPrice * lobjMBP.MboMbpData[j].MBPRecords[intI].BuyQty;
                                if (buy_cumtSum != 0)
                                {
                                    vwap1 = buy_cumsssSum / buy_cumtSum;
                                }
                                if (exchsegment == "C" || exchsegment == "F")
                                {
                                    fpsCumMBP_Sheet1.Cells[intJ, 3].Value = clsBALCommon.gobjclsFunction.Moneyformat(vwap1.ToString(), RaldeVia.MiraVex.clsVariables.DecimalSettingforCdx);
                                }
                                else
                                {
                                    fpsCumMBP_Sheet1.Cells[intJ, 3].Value = clsBALCommon.gobjclsFunction.Moneyformat(vwap1.ToString(), 2);
                                }

                                if (exchsegment == "C" || exchsegment == "F")
                                {
                                    fpsCumMBP_Sheet1.Cells[intJ, 4].Value = clsBALCommon.gobjclsFunction.Moneyformat(lobjMBP.MboMbpData[j].MBPRecords[intI].SellPrice.ToString(), RaldeVia.MiraVex.clsVariables.DecimalSettingforCdx);
                                }
                                else
                                {
                                    fpsCumMBP_Sheet1.Cells[intJ, 4].Value = clsBALCommon.gobjclsFunction.Moneyformat(lobjMBP.MboMbpData[j].MBPRecords[intI].SellPrice.ToString(), 2);
                                }
                                fpsCumMBP_Sheet1.Cells[intJ, 5].Value = clsBALCommon.gobjclsFunction.Moneyformat(lobjMBP.MboMbpData[j].MBPRecords[intI].SellQty.ToString(), 0);

                                if (intI == 0 && intJ == 0)
                                {
                                    sell_cumtSum = lobjMBP.MboMbpData[j].MBPRecords[intI].SellQty;
                                    fpsCumMBP_Sheet1.Cells[intJ, 6].Value = sell_cumtSum;
                                }
                                else
                                {
                                    sell_cumtSum = sell_cumtSum + lobjMBP.MboMbpData[j].MBPRecords[intI].SellQty;
                                    fpsCumMBP_Sheet1.Cells[intJ, 6].Value = sell_cumtSum.ToString();
                                }
                                sell_cumsssSum = sell_cumsssSum + lobjMBP.MboMbpData[j].MBPRecords[intI].SellPrice * lobjMBP.MboMbpData[j].MBPRecords[intI].SellQty;
                                if (sell_cumtSum != 0)
                                {
                                    vwap2 = sell_cumsssSum / sell_cumtSum;
                                }

                                if (exchsegment == "C" || exchsegment == "F")
                                {
                                    fpsCumMBP_Sheet1.Cells[intJ, 7].Value = clsBALCommon.gobjclsFunction.Moneyformat(vwap2.ToString(), RaldeVia.MiraVex.clsVariables.DecimalSettingforCdx);
                                }
                                else
                                {
                                    fpsCumMBP_Sheet1.Cells[intJ, 7].Value = clsBALCommon.gobjclsFunction.Moneyformat(vwap2.ToString(), 2);
                                }

                                intJ = intJ + 1;
                            }
                            double pChange = 0;

                            lblLtq.Text = _lblLtq + clsBALCommon.gobjclsFunction.Moneyformat(lobjMBP.MboMbpData[j].LastTradedQty.ToString(), 0);
                            // Same reference-price rule as the NSE path: NetPriceChange drives the
                            // unsigned percentage, the LTP colour, the close label and the arrow.
                            if ((lobjMBP.MboMbpData[j].LastTradedPrice) > (lobjMBP.MboMbpData[j].NetPriceChange))
                            {
                                pChange = ((lobjMBP.MboMbpData[j].LastTradedPrice - lobjMBP.MboMbpData[j].NetPriceChange) * 100) / lobjMBP.MboMbpData[j].NetPriceChange;
                                lblLtp.ForeColor = System.Drawing.Color.SteelBlue;
                            }
                            else
                            {
                                pChange = ((lobjMBP.MboMbpData[j].NetPriceChange - lobjMBP.MboMbpData[j].LastTradedPrice) * 100) / lobjMBP.MboMbpData[j].NetPriceChange;
                                lblLtp.ForeColor = System.Drawing.Color.Red;
                            }
                            lblPchange.Text = clsBALCommon.gobjclsFunction.Moneyformat(pChange.ToString(), 2) + _lblPchange;
                            if (exchsegment == "C" || exchsegment == "F")
                            {
                                lblLtp.Text = _lblLtp + clsBALCommon.gobjclsFunction.Moneyformat(lobjMBP.MboMbpData[j].LastTradedPrice.ToString(), RaldeVia.MiraVex.clsVariables.DecimalSettingforCdx);
                                lblHigh.Text = _lblHigh + clsBALCommon.gobjclsFunction.Moneyformat(lobjMBP.MboMbpData[j].HighPrice.ToString(), RaldeVia.MiraVex.clsVariables.DecimalSettingforCdx);
                                lblLow.Text = _lblLow + clsBALCommon.gobjclsFunction.Moneyformat(lobjMBP.MboMbpData[j].LowPrice.ToString(), RaldeVia.MiraVex.clsVariables.DecimalSettingforCdx);
                                lblATP.Text = _lblATP + clsBALCommon.gobjclsFunction.Moneyformat(lobjMBP.MboMbpData[j].AverageTradePrice.ToString(), RaldeVia.MiraVex.clsVariables.DecimalSettingforCdx);
                                lblClose.Text = _lblClose + clsBALCommon.gobjclsFunction.Moneyformat(lobjMBP.MboMbpData[j].NetPriceChange.ToString(), RaldeVia.MiraVex.clsVariables.DecimalSettingforCdx);
                            }
                            else
                            {
                                lblLtp.Text = _lblLtp + clsBALCommon.gobjclsFunction.Moneyformat(lobjMBP.MboMbpData[j].LastTradedPrice.ToString(), 2);
                                lblHigh.Text = _lblHigh + lobjMBP.MboMbpData[j].HighPrice.ToString();
                                lblLow.Text = _lblLow + lobjMBP.MboMbpData[j].LowPrice.ToString();
                                lblATP.Text = _lblATP + lobjMBP.MboMbpData[j].AverageTradePrice.ToString();
                                lblClose.Text = _lblClose + lobjMBP.MboMbpData[j].NetPriceChange.ToString();
                            }
                            if ((lobjMBP.MboMbpData[j].LastTradedPrice - lobjMBP.MboMbpData[j].NetPriceChange) > 0)
                            {
                                pbIndicator.Image = UpImage;
                            }
                            else if ((lobjMBP.MboMbpData[j].LastTradedPrice - lobjMBP.MboMbpData[j].NetPriceChange) < 0)
                            {
                                pbIndicator.Image = DownImage;
                            }
                            else
                            {
                                pbIndicator.Image = null;
                            }
                            // Releases the lock taken for this record.
                            System.Threading.Monitor.Exit(cummbpThread);
                        }
                    }

                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Application, "frmCumMBP", "UpdateFromNSEAssetBroadcast", ex, "", clsConstantsEnums.EnumCriticality.Critical, clsConstantsEnums.EnumRespOutputColor.Error);
            }
        }

        /// <summary>
        /// Switches the form to a security chosen in market watch. The previous security is
        /// unregistered while the member fields still describe it, and only then are those fields
        /// overwritten. The request marker is set right after the matching request is sent.
        /// </summary>
        public void Activate(MarketWatchSnapShot MarketSnapShot)
        {
            try
            {
                //Support Cross Subscription in SOM
                if (RaldeVia.MiraVex.clsVariables.RegistryBCastMode == RaldeVia.MiraVex.clsConstantsEnums.EnumBCastMode.WinSocket || RaldeVia.MiraVex.clsVariables.RegistryBCastMode == RaldeVia.MiraVex.clsConstantsEnums.EnumBCastMode.DllCall)
                {
                    // In streamer modes, a different security shown before is unregistered.
                    // Selecting the same one again sets mbSameSecurity, so the response handlers
                    // skip re-registering it. On the first activation there is no previous id, so
                    // neither branch applies.
                    if (mstrExchSecID != "" && mstrExchSecID != null && mstrExchSecID != MarketSnapShot.SecurityID)
                    {
                        mbSameSecurity = false;
                        mobjStreamerBCast = new clsStreamerBCast();
                        byte[] objStreamerRequest = null;
                        objStreamerRequest = mobjStreamerBCast.UnRegTokenIdFromStreamer(mstrExchID, mstrExchSecID, mstrInstrument, mstrMktType);
                        clsMain.gobjFrmMdi.SendDataToStreamer(objStreamerRequest);
                    }
                    if (mstrExchSecID == MarketSnapShot.SecurityID)
                    {
                        mbSameSecurity = true;
                    }
                }
                ClearData();

                // A new empty blotter snapshot replaces any order context left from an earlier
                // blotter activation before GetCumMBPSnapshot can read it.
                mstrBlotterSnapShot = new BlotterSnapShot();

                // These fields drive everything that follows: request parameters, broadcast token
                // matching, titles and order prefill.
                mstrMktType = MarketSnapShot.MktType;
                mstrExchID = MarketSnapShot.ExchID;
                mstrSecName = MarketSnapShot.SecurityName;
                mstrExchSecID = MarketSnapShot.SecurityID;
                mstrInstrument = MarketSnapShot.InstrumentType;
                mstrExpiryDt = MarketSnapShot.ExpiryDate;
                mstrOptionType = MarketSnapShot.OptionType;
                mstrStrikePrice = MarketSnapShot.StrikePrice;

                // Title detail grows with instrument type. Equity shows exchange, name and
                // instrument. Types flagged in coll_FUTURES add expiry. All others also add strike
                // and option type.
                if (MarketSnapShot.InstrumentType == "EQUITY")
                {
                    clsMain.gobjFrmMdi.gobjfrmCumMBP.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmCumMBP_FormName") + "   FOR  " + mstrExchID + " / " + mstrSecName + " / " + mstrInstrument;
                }
                else if (clsBALCommon.gobjclsVariable.coll_FUTURES[MarketSnapShot.InstrumentType.Trim()] == true)
                {
                    clsMain.gobjFrmMdi.gobjfrmCumMBP.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmCumMBP_FormName") + "   FOR  " + mstrExchID + " / " + mstrSecName + " / " + mstrInstrument + " / " + mstrExpiryDt;
                }
                else
                {
                    clsMain.gobjFrmMdi.gobjfrmCumMBP.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmCumMBP_FormName") + "   FOR  " + mstrExchID + " / " + mstrSecName + " / " + mstrInstrument + " / " + mstrExpiryDt + " / " + MarketSnapShot.StrikePrice + " / " + MarketSnapShot.OptionType;
                }
                // Resets the marker, then sets 50001 after a spread request or 50000 after a
                // normal MBP request, so only the matching response handler registers with the
                // streamer.
                sequenceNo = 0;
                if (MarketSnapShot.MktType == "SS")
                {
                    ShowSpreadMBPData(mstrExchID, mstrExchSecID);
                    sequenceNo = 50001;
                }
                else
                {
                    clsMain.gobjFrmMdi.SendMBPRequest(mstrExchID, mstrSecName, mstrExchSecID, mstrInstrument);
                    sequenceNo = 50000;

                }
                // Calls the parameterless Form.Activate to bring the window to the front; it is
                // not a call to either overload here.
                this.Activate();

            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Application, "frmCumMBP", "Activate", ex, "", clsConstantsEnums.EnumCriticality.Critical, clsConstantsEnums.EnumRespOutputColor.Error);

            }
        }
        /// <summary>
        /// This function accepts BlotterSnapShot for calling from order blotter
        /// and market watch.
        /// </summary>
        /// <param name="BlotterSnapShot"></param>
        /// <remarks></remarks>
        public void Activate(BlotterSnapShot BlotterSnapShot)
        {
            try
            {
                // Clears the display first, then keeps the previous exchange, token, instrument
                // and market type, because the unregister step further down needs that old
                // identity after the fields are overwritten.
                ClearData();
                mstrBlotterSnapShot = BlotterSnapShot;
                string lstrPrevExchID = mstrExchID;
                string lstrPrevExchSecID = mstrExchSecID;
                string lstrPrevInstrument = mstrInstrument;
                string lstrPrevMktType = mstrMktType;
                //Support ALL functionality in UI
                mstrMktType = BlotterSnapShot.MktType;
                // "ALL" resolves to the user's exchange when that is NSE or BSE. For any other
                // user exchange, mstrExchID keeps its previous value.
                if ((BlotterSnapShot.Exchange == "ALL"))
                {
                    if ((clsBALCommon.gobjclsVariable.UserExchange == "NSE"))
                    {
                        mstrExchID = "NSE";
                    }
                    else if ((clsBALCommon.gobjclsVariable.UserExchange == "BSE"))
                    {
                        mstrExchID = "BSE";
                    }
                }
                else
                {
                    mstrExchID = BlotterSnapShot.Exchange;
                }
                mstrSecName = BlotterSnapShot.SecurityName;
                mstrExchSecID = BlotterSnapShot.Token;
                mstrInstrument = BlotterSnapShot.InstrumentType;
                mstrExpiryDt = BlotterSnapShot.ExpiryDate;
                mstrOptionType = BlotterSnapShot.OptionType;
                mstrStrikePrice = BlotterSnapShot.StrikePrice.ToString();
                if ((BlotterSnapShot.InstrumentType == "EQUITY"))
                {
                    System.Data.DataRow[] objsecurity;
                    // For EQUITY the token is looked up from exchange, instrument and name. With
                    // several matching rows the last one wins, and with none the blotter token
                    // stays.
                    objsecurity = clsBALCommon.gobjclsFunction.GetSecurityID(mstrExchID, mstrInstrument, mstrSecName);
                    for (int i = 0; i <= (objsecurity.Length - 1); i++)
                    {
                        mstrExchSecID = objsecurity[i]["SEM_EXCH_SECURITY_ID"].ToString();
                    }
                    clsMain.gobjFrmMdi.gobjfrmCumMBP.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmCumMBP_FormName")
                                + "   FOR  " + mstrExchID + " / " + mstrSecName + "/" + mstrInstrument;
                }
                else if ((RaldeVia.MiraVex.clsBALCommon.gobjclsVariable.coll_FUTURES[BlotterSnapShot.InstrumentType.Trim()] == true))
                {
                    clsMain.gobjFrmMdi.gobjfrmCumMBP.Text = (clsBALCommon.gobjclsFunction.GetResourceString("frmCumMBP_FormName")
                                + ("   FOR  " + (mstrExchID + (" / "
                                + (mstrSecName + (" / "
                                + ("/" + (mstrInstrument + ("/" + mstrExpiryDt))))))))).ToString();
                }
                else
                {
                    clsMain.gobjFrmMdi.gobjfrmCumMBP.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmCumMBP_FormName")
                                + "   FOR  " + mstrExchID + " / " + mstrSecName + "/" + mstrInstrument + " / " + mstrExpiryDt + " / " + BlotterSnapShot.StrikePrice.ToString() + " / " + BlotterSnapShot.OptionType;
                }
                // Unregister the previously shown security when a different one replaces it.
                if (RaldeVia.MiraVex.clsVariables.RegistryBCastMode == RaldeVia.MiraVex.clsConstantsEnums.EnumBCastMode.WinSocket || RaldeVia.MiraVex.clsVariables.RegistryBCastMode == RaldeVia.MiraVex.clsConstantsEnums.EnumBCastMode.DllCall)
                {
                    // Unregisters only in streamer modes, and only when there was a previous token
                    // that differs from the new one.
                    if (!string.IsNullOrEmpty(lstrPrevExchSecID) && lstrPrevExchSecID != mstrExchSecID)
                    {
                        mbSameSecurity = false;
                        mobjStreamerBCast = new clsStreamerBCast();
                        byte[] objStreamerRequest = mobjStreamerBCast.UnRegTokenIdFromStreamer(lstrPrevExchID, lstrPrevExchSecID, lstrPrevInstrument, lstrPrevMktType);
                        clsMain.gobjFrmMdi.SendDataToStreamer(objStreamerRequest);
                    }
                }
                // Spread ("SS") depth is requested through the order blotter's MBP request buffer
                // sent to ORS. Other market types use the normal MBP request.
                if ((BlotterSnapShot.MktType == "SS"))
                {
                    byte[] buffer;
                    buffer = clsBALCommon.gobjclsorderBlotter.GetMBPForBlotter(mstrExchID, mstrExchSecID);
                    clsMain.gobjFrmMdi.SendDataToOrs(buffer);
                }
                else
                {
                    clsMain.gobjFrmMdi.SendMBPRequest(mstrExchID, mstrSecName, mstrExchSecID, mstrInstrument);
                }
                this.Activate();
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Application, "frmCumMBP", "Activate", ex, "", clsConstantsEnums.EnumCriticality.Critical, clsConstantsEnums.EnumRespOutputColor.Error);
            }
        }

        /// <summary>
        /// Empties the sheet, reapplies the five-row, eight-column layout, resets each label to its
        /// bare caption and clears the arrow. The ?? "" guards keep a null caption out of those
        /// labels.
        /// </summary>
        private void ClearData()
        {
            try
            {
                //Clear Spread
                fpsCumMBP_Sheet1.Rows.Clear();
                LoadCumMBPSettings(ref fpsCumMBP);
                //Clear MBP Statistics
                lblLtp.Text = _lblLtp ?? "";
                lblLtq.Text = _lblLtq ?? "";
                lblPchange.Text = "     " + _lblPchange;
                lblHigh.Text = _lblHigh ?? "";
                lblLow.Text = _lblLow ?? "";
                pbIndicator.Image = null;
                lblOpen.Text = _lblOpen;
                lblClose.Text = _lblClose;
                lblCkt.Text = _lblCkt;
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Application, "frmCumMBP", "ClearGrids", ex, "", clsConstantsEnums.EnumCriticality.Critical, clsConstantsEnums.EnumRespOutputColor.Error);
            }
        }

        /// <summary>
        /// KeyPreview is on, so these keys reach the form even while the grid has focus. Escape and
        /// Alt+F4 both go through UnloadForm. For Alt+F4, SuppressKeyPress marks the key handled
        /// and suppresses it.
        /// </summary>
        private void frmCumMBP_KeyDown(System.Object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == System.Windows.Forms.Keys.Escape)
            {
                UnloadForm();
            }
            else if (e.Alt && e.KeyCode == System.Windows.Forms.Keys.F4)
            {
                e.SuppressKeyPress = true;
                UnloadForm();
            }
        }

        /// <summary>
        /// Detaches events before closing so no handler runs against a closing form. It then clears
        /// the MDI reference that the broadcast handlers test before updating.
        /// </summary>
        private void UnloadForm()//Make sure We Release Memory...
        {
            try
            {
                UnSubscribeEvents();
                this.Close();
                clsMain.gobjFrmMdi.gobjfrmCumMBP = null;
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Application, "frmCumMBP", "UnloadForm", ex, "", clsConstantsEnums.EnumCriticality.Critical, clsConstantsEnums.EnumRespOutputColor.Error);
            }
        }

        /// <summary>
        /// Clearing the MDI reference here covers closes that bypass UnloadForm. Once it is null,
        /// the broadcast handlers stop updating this form.
        /// </summary>
        private void frmCumMBP_FormClosing(System.Object sender, System.Windows.Forms.FormClosingEventArgs e)
        {
            try
            {
                clsMain.gobjFrmMdi.gobjfrmCumMBP = null;
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Application, "frmCumMBP", "frmCumMBP_FormClosing", ex, "", clsConstantsEnums.EnumCriticality.Critical, clsConstantsEnums.EnumRespOutputColor.Error);
            }
        }

        /// <summary>
        /// Detaches events and unregisters the security. It then saves the column settings under
        /// the "CumMBP" key that InitializeSpread loads, and persists all settings.
        /// </summary>
        private void frmCumMBP_FormClosed(System.Object sender, System.Windows.Forms.FormClosedEventArgs e)
        {
            try
            {
                UnSubscribeEvents();
                SettingsManager.SaveFarPointColumnSettting(fpsCumMBP_Sheet1, "CumMBP");
                SettingsManager.SaveSettings();
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Application, "frmCumMBP", "frmCumMBP_FormClosed", ex, "", clsConstantsEnums.EnumCriticality.Critical, clsConstantsEnums.EnumRespOutputColor.Error);
            }
        }

        /// <summary>
        /// Records this form as the application's active form each time it gains focus.
        /// </summary>
        private void frmCumMBP_Activated(System.Object sender, System.EventArgs e)
        {
            RaldeVia.MiraVex.clsBALCommon.gobjclsVariable.ActiveForm = this;
        }

        /// <summary>
        /// Builds a spread market-watch update request from a spread id of the form "leg1-leg2" and
        /// sends it to ORS through the MDI form.
        /// </summary>
        private void ShowSpreadMBPData(string lstrExchID, string lstrSecID)
        {
            try
            {
                // Calling  INT_MKT_WATCH_SPREAD_UPD_REQ in order to call INT_MKT_WTACH_SPRD_REQ for streaming
                INT_MKT_WATCH_SPREAD_UPD_REQ req = new INT_MKT_WATCH_SPREAD_UPD_REQ();
                byte[] buffer;
                string[] sSplitStr = new string[2];
                // Only NSE clears the display here; both Activate overloads have already cleared
                // it before calling.
                if (lstrExchID == "NSE")
                {
                    ClearData();
                }
                // An empty id skips the split and leaves both legs null, and an id without '-'
                // yields a single element. In both cases building the legs below throws, the error
                // is logged and nothing is sent.
                if (lstrSecID != "")
                {
                    sSplitStr = (lstrSecID.Split(Convert.ToChar("-")));
                }
                req.IntReqHeader.InternalTransCode = Convert.ToInt16(clsConstantsEnums.EnumInternalTranscode.INT_MKT_WATCH_SPREAD_UPD_REQ);
                // Each leg is space-padded to 30 characters and the exchange to 24, giving
                // fixed-length character arrays. PadRight never truncates, so a longer value keeps
                // its full length.
                req.SecurityId1 = sSplitStr[0].PadRight(30).ToCharArray();
                req.SecurityId2 = sSplitStr[1].PadRight(30).ToCharArray();
                req.IntReqHeader.SeqNo = 1000;
                // The length comes from the marshalled size of the structure and is written into
                // the header before the structure is twiddled.
                req.IntReqHeader.MsgLength = (Int16)(Marshal.SizeOf(req));
                // The header carries the login id, user type, exchange and segment "D", and the
                // exchange is repeated in the body's exchid field.
                req.IntReqHeader.UserIdOrLogPktId =System.Convert.ToInt32(clsBALCommon.gobjclsVariable.LoginID);
                req.IntReqHeader.UserTypeOrLogInfoType = Convert.ToString(clsBALCommon.gobjclsLogin.UserType).ToCharArray(); 
                req.IntReqHeader.ExcgId = lstrExchID.PadRight(24).ToCharArray();
                req.IntReqHeader.Segment = "D".PadRight(1).ToCharArray();
                req.exchid = lstrExchID.PadRight(24).ToCharArray();
                //Handle 32 bit and 64 bit app hosting
                req.Twiddle();
                // Serialized only after every field is set and twiddled, then sent to ORS through
                // the MDI form.
                buffer = clsBALCommon.RawSerialize(req);
                clsMain.gobjFrmMdi.SendDataToOrs(buffer);
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Application, "frmMBP", "ShowSpreadMBPData", ex, "", clsConstantsEnums.EnumCriticality.Critical, clsConstantsEnums.EnumRespOutputColor.Error);
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Designer components are disposed only on explicit disposal; the base call runs in
            // both cases.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblPchange = new System.Windows.Forms.Label();
            this.lblLtp = new System.Windows.Forms.Label();
            this.pbIndicator = new System.Windows.Forms.PictureBox();
            this.lblLtq = new System.Windows.Forms.Label();
            this.lblOpen = new System.Windows.Forms.Label();
            this.lblHigh = new System.Windows.Forms.Label();
            this.lblLow = new System.Windows.Forms.Label();
            this.lblClose = new System.Windows.Forms.Label();
            this.lblATP = new System.Windows.Forms.Label();
            this.lblCkt = new System.Windows.Forms.Label();
            this.fpsCumMBP = new FarPoint.Win.Spread.FpSpread();
            this.fpsCumMBP_Sheet1 = new FarPoint.Win.Spread.SheetView();
            ((System.ComponentModel.ISupportInitialize)(this.pbIndicator)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fpsCumMBP)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fpsCumMBP_Sheet1)).BeginInit();
            this.SuspendLayout();
            // 
            // lblPchange
            // 
            this.lblPchange.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPchange.ForeColor = System.Drawing.Color.Green;
            this.lblPchange.Location = new System.Drawing.Point(196, 6);
            this.lblPchange.Name = "lblPchange";
            this.lblPchange.Size = new System.Drawing.Size(58, 14);
            this.lblPchange.TabIndex = 3;
            this.lblPchange.Text = "%";
            // 
            // lblLtp
            // 
            this.lblLtp.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblLtp.Font = new System.Drawing.Font("Verdana", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblLtp.Location = new System.Drawing.Point(1, 3);
            this.lblLtp.Name = "lblLtp";
            this.lblLtp.Size = new System.Drawing.Size(186, 27);
            this.lblLtp.TabIndex = 5;
            this.lblLtp.Text = "LTP:";
            this.lblLtp.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pbIndicator
            // 
            this.pbIndicator.Location = new System.Drawing.Point(259, 4);
            this.pbIndicator.Name = "pbIndicator";
            this.pbIndicator.Size = new System.Drawing.Size(22, 18);
            this.pbIndicator.TabIndex = 6;
            this.pbIndicator.TabStop = false;
            // 
            // lblLtq
            // 
            this.lblLtq.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblLtq.Location = new System.Drawing.Point(286, 6);
            this.lblLtq.Name = "lblLtq";
            this.lblLtq.Size = new System.Drawing.Size(88, 13);
            this.lblLtq.TabIndex = 7;
            this.lblLtq.Text = "LTQ:";
            // 
            // lblOpen
            // 
            this.lblOpen.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblOpen.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblOpen.Location = new System.Drawing.Point(374, 6);
            this.lblOpen.Name = "lblOpen";
            this.lblOpen.Size = new System.Drawing.Size(77, 13);
            this.lblOpen.TabIndex = 9;
            this.lblOpen.Text = "O:";
            // 
            // lblHigh
            // 
            this.lblHigh.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblHigh.Location = new System.Drawing.Point(457, 6);
            this.lblHigh.Name = "lblHigh";
            this.lblHigh.Size = new System.Drawing.Size(82, 13);
            this.lblHigh.TabIndex = 10;
            this.lblHigh.Text = "H:";
            // 
            // lblLow
            // 
            this.lblLow.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblLow.Location = new System.Drawing.Point(545, 6);
            this.lblLow.Name = "lblLow";
            this.lblLow.Size = new System.Drawing.Size(75, 13);
            this.lblLow.TabIndex = 11;
            this.lblLow.Text = "L:";
            // 
            // lblClose
            // 
            this.lblClose.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblClose.Location = new System.Drawing.Point(626, 6);
            this.lblClose.Name = "lblClose";
            this.lblClose.Size = new System.Drawing.Size(70, 13);
            this.lblClose.TabIndex = 12;
            this.lblClose.Text = "C:";
            // 
            // lblATP
            // 
            this.lblATP.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblATP.Location = new System.Drawing.Point(706, 6);
            this.lblATP.Name = "lblATP";
            this.lblATP.Size = new System.Drawing.Size(88, 13);
            this.lblATP.TabIndex = 13;
            this.lblATP.Text = "ATP:";
            // 
            // lblCkt
            // 
            this.lblCkt.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCkt.Location = new System.Drawing.Point(801, 6);
            this.lblCkt.Name = "lblCkt";
            this.lblCkt.Size = new System.Drawing.Size(152, 15);
            this.lblCkt.TabIndex = 14;
            this.lblCkt.Text = "CKT:44444.22/54545.55";
            // 
            // fpsCumMBP
            // 
            this.fpsCumMBP.AccessibleDescription = "";
            this.fpsCumMBP.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.fpsCumMBP.HorizontalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.Never;
            this.fpsCumMBP.Location = new System.Drawing.Point(4, 27);
            this.fpsCumMBP.Name = "fpsCumMBP";
            this.fpsCumMBP.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] {
            this.fpsCumMBP_Sheet1});
            this.fpsCumMBP.Size = new System.Drawing.Size(932, 109);
            this.fpsCumMBP.TabIndex = 16;
            this.fpsCumMBP.VerticalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.Never;
            // 
            // fpsCumMBP_Sheet1
            // 
            this.fpsCumMBP_Sheet1.Reset();
            this.fpsCumMBP_Sheet1.SheetName = "Sheet1";
            // Formulas and custom names must be loaded with R1C1 reference style
            this.fpsCumMBP_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.R1C1;
            this.fpsCumMBP_Sheet1.ColumnFooter.DefaultStyle.BackColor = System.Drawing.Color.Empty;
            this.fpsCumMBP_Sheet1.ColumnFooter.DefaultStyle.ForeColor = System.Drawing.Color.Empty;
            this.fpsCumMBP_Sheet1.ColumnFooter.DefaultStyle.Locked = false;
            this.fpsCumMBP_Sheet1.ColumnFooterSheetCornerStyle.BackColor = System.Drawing.Color.Empty;
            this.fpsCumMBP_Sheet1.ColumnFooterSheetCornerStyle.ForeColor = System.Drawing.Color.Empty;
            this.fpsCumMBP_Sheet1.ColumnFooterSheetCornerStyle.Locked = false;
            this.fpsCumMBP_Sheet1.ColumnHeader.DefaultStyle.BackColor = System.Drawing.Color.Empty;
            this.fpsCumMBP_Sheet1.ColumnHeader.DefaultStyle.ForeColor = System.Drawing.Color.Empty;
            this.fpsCumMBP_Sheet1.ColumnHeader.DefaultStyle.Locked = false;
            this.fpsCumMBP_Sheet1.DefaultStyle.BackColor = System.Drawing.Color.Empty;
            this.fpsCumMBP_Sheet1.DefaultStyle.ForeColor = System.Drawing.Color.Empty;
            this.fpsCumMBP_Sheet1.DefaultStyle.Locked = false;
            this.fpsCumMBP_Sheet1.FilterBar.DefaultStyle.BackColor = System.Drawing.Color.Empty;
            this.fpsCumMBP_Sheet1.FilterBar.DefaultStyle.ForeColor = System.Drawing.Color.Empty;
            this.fpsCumMBP_Sheet1.FilterBar.DefaultStyle.Locked = false;
            this.fpsCumMBP_Sheet1.FilterBarHeaderStyle.BackColor = System.Drawing.Color.Empty;
            this.fpsCumMBP_Sheet1.FilterBarHeaderStyle.ForeColor = System.Drawing.Color.Empty;
            this.fpsCumMBP_Sheet1.FilterBarHeaderStyle.Locked = false;
            this.fpsCumMBP_Sheet1.RowHeader.Columns.Default.Resizable = false;
            this.fpsCumMBP_Sheet1.RowHeader.DefaultStyle.BackColor = System.Drawing.Color.Empty;
            this.fpsCumMBP_Sheet1.RowHeader.DefaultStyle.ForeColor = System.Drawing.Color.Empty;
            this.fpsCumMBP_Sheet1.RowHeader.DefaultStyle.Locked = false;
            this.fpsCumMBP_Sheet1.Rows.Default.Height = 18F;
            this.fpsCumMBP_Sheet1.SheetCornerStyle.BackColor = System.Drawing.Color.Empty;
            this.fpsCumMBP_Sheet1.SheetCornerStyle.ForeColor = System.Drawing.Color.Empty;
            this.fpsCumMBP_Sheet1.SheetCornerStyle.Locked = false;
            this.fpsCumMBP_Sheet1.SheetCornerStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpsCumMBP_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.A1;
            // 
            // frmCumMBP
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.BackColor = System.Drawing.Color.AliceBlue;
            this.ClientSize = new System.Drawing.Size(948, 148);
            this.Controls.Add(this.fpsCumMBP);
            this.Controls.Add(this.lblCkt);
            this.Controls.Add(this.lblATP);
            this.Controls.Add(this.lblClose);
            this.Controls.Add(this.lblLow);
            this.Controls.Add(this.lblHigh);
            this.Controls.Add(this.lblOpen);
            this.Controls.Add(this.lblLtq);
            this.Controls.Add(this.pbIndicator);
            this.Controls.Add(this.lblLtp);
            this.Controls.Add(this.lblPchange);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmCumMBP";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Cumulative MBP";
            this.Activated += new System.EventHandler(this.frmCumMBP_Activated);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmCumMBP_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmCumMBP_FormClosed);
            this.Load += new System.EventHandler(this.frmCumMBP_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmCumMBP_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.pbIndicator)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fpsCumMBP)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fpsCumMBP_Sheet1)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
