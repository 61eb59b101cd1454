/*
 * Shows a five-level buy and sell depth for one security in two three-column grids, with a totals
 * row holding the summed quantity and the quantity-weighted average price. ShowMBPData serialises
 * a request and sends it through the MDI form. The reply handlers decode the answer, filter it by
 * exchange and security, and paint it, while the broadcast handlers repaint from NSE, NSE asset
 * and BSE feeds. Every filter reads the Ms properties, so they must be set before replies arrive.
 * A reply that arrives while lsSeqNo is 50007 also registers the security with the streamer, and
 * closing the form detaches all handlers and unregisters it.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Runtime.InteropServices;
using RaldeVia.MiraVex;
using RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure;
using RaldeVia.DrataVex.BcastLib.BroadcastStructures;
using FarPoint.Win.Spread;
namespace EvtaNo.BNCSUI
{
    public partial class frmShortMktByPrice : Form
    {
        /// <summary>
        /// This constructor leaves both sockets null and attaches no handlers, so the form receives
        /// no replies or broadcasts.
        /// </summary>
        public frmShortMktByPrice()
        {
            // Only the designer layout is built here, so the grids keep their designer row and
            // column counts, because InitializeSpread and GetFarSpreadSettings are not run.
            InitializeComponent();
        }
        /// <summary>
        /// The sockets are stored before SubscribeEvents, which attaches handlers to both.
        /// InitializeSpread needs the sheets that InitializeComponent creates.
        /// </summary>
        public frmShortMktByPrice(clsSocketLayer mobjSocket, clsBcastHandlerLayer mobjBroadCastSocket)
        {
            // Both references must be non-null before SubscribeEvents runs, since it adds handlers
            // to events on each of them without any null check.
            this.mobjSocket = mobjSocket;
            this.mobjBroadCastSocket = mobjBroadCastSocket;
            InitializeComponent();
            // InitializeResources and InitializeSpread catch and log their own exceptions, so a
            // failure there does not stop SubscribeEvents. SubscribeEvents has no catch and would
            // throw out of the constructor.
            InitializeResources();
            InitializeSpread();
            SubscribeEvents();
        }

        /// <summary>
        /// ShowMBPData reads mstrSelInst, not MsInstrument, to choose the transaction code and
        /// segment, while the reply filters read MsInstrument. Keep the two naming the same
        /// instrument.
        /// </summary>
        public string mstrSelExch;
        public string mstrSelInst;
        public string mstrSelSymb;
        public string mstrSelExpDt;
        public string mstrSelStkPrc;
        public string mstrSelOpt;
        public string mstrSelSec;
        public string mstrNSEIntSecID;
        public string mstrBSEIntSecID;
        public string mstrNSEExchSecID;
        public string mstrBSEExchSecID;
        string mstrExchID = string.Empty;
        string mstrSecName = string.Empty;
        /// <summary>
        /// MsSecurityID serves several roles. It filters non-equity replies and is compared as text
        /// with the token of every broadcast record. It is also the key passed to the streamer on
        /// register and unregister, and the last part of the collection key removed on close.
        /// </summary>
        public string MsSecurityID { get; set; } = string.Empty;
        /// <summary>
        /// Equity replies paint only when their settler text equals MsSymbol by plain ==, with no
        /// Trim applied to either side here.
        /// </summary>
        public string MsSymbol { get; set; } = string.Empty;
        /// <summary>
        /// MsExchangeId also appears in the window title, in the collection key removed on close
        /// and in the streamer unregister request.
        /// </summary>
        public string MsExchangeId { get; set; } = string.Empty;
        /// <summary>
        /// In this form, expiry, option type and strike are read when building the title for option
        /// instruments.
        /// </summary>
        public string MsExpiryDt { get; set; } = string.Empty;
        public string MsOptionType { get; set; } = string.Empty;
        public string MsStrikePrice { get; set; } = string.Empty;
        /// <summary>
        /// MsInstrument has three jobs. It selects the title pattern, decides whether replies are
        /// matched on symbol (EQUITY) or on security ID, and is the GetSegment key that decides
        /// which of the two NSE broadcast handlers paints.
        /// </summary>
        public string MsInstrument { get; set; } = string.Empty;
        string mstrInstrumentName = string.Empty;
        string mstrExpiryDt = string.Empty;
        string mstrOptionType = string.Empty;
        string mstrStrikePrice = string.Empty;
        string _TokenId = string.Empty;
        /// <summary>
        /// Sets the decimal places for prices outside segment F in the reply painters, and for all
        /// prices in UpdateFromNSEBroadcast and UpdateFromBSEBroadcast.
        /// </summary>
        private short mintDecimalCount = 2;
        /// <summary>
        /// Passed to UnRegTokenIdFromStreamer when the form closes. Depth requests do not use it
        /// and always ask for market type NL.
        /// </summary>
        public string MsMktType { get; set; } = string.Empty;
        /// <summary>
        /// The NSE and BSE triples feed RemoveTokenIdFromBcast in UnSubscribeBcastEvents. While a
        /// security ID is still empty, its starting value, that removal is skipped.
        /// </summary>
        string msNSESecID = string.Empty;
        string msNSEExchId = string.Empty;
        string msNSEInstId = string.Empty;
        string msBSESecID = string.Empty;
        string msBSEExchId = string.Empty;
        string msBSEInstId = string.Empty;
        string msSide = string.Empty;
        string msOrderOutQty = string.Empty;
        string msLimitPrice = string.Empty;
        string msExchangeInConsideration = string.Empty;
        public RaldeVia.DrataVex.MarketWatch.MarketWatchSnapShot MktSnapShot { set; get; }
        public RaldeVia.MiraVex.BlotterSnapShot BlotterSnapShot { set; get; }
        public RaldeVia.MiraVex.BlotterQuantity BlotterQty { set; get; }
        const short colDisplay1 = 0;
        const short colDtl1 = 1;
        const short colDisplay2 = 2;
        const short colDtl2 = 3;
        const short colDisplay3 = 4;
        const short colDtl3 = 5;
        clsSocketLayer mobjSocket;
        clsBcastHandlerLayer mobjBroadCastSocket;
        RaldeVia.MiraVex.clsStreamerBCast mobjStreamerBCast;
        const short RowsTotal = 5;
        /// <summary>
        /// Backing field for lsSeqNo. It starts at 0, so no reply registers with the streamer until
        /// lsSeqNo is set to 50007.
        /// </summary>
        int lsSequenceNo;
        /// <summary>
        /// Static lock shared by every instance of this form, taken around the grid writes in the
        /// broadcast handlers.
        /// </summary>
        private static object smbpThread = new object();
        /// <summary>
        /// A value of 50007 makes the next depth reply register this security with the streamer.
        /// The reply handlers set it back to 0 once registration has been handled.
        /// </summary>
        public int lsSeqNo
        {
            get { return lsSequenceNo; }
            set { lsSequenceNo = value; }
        }
        /// <summary>
        /// Windows reads CreateParams when it creates the form's handle, so the extra style is in
        /// place from the first paint.
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                // Reading CreateParams demands unmanaged-code permission and throws
                // SecurityException without it. The composited style paints the form and its grids
                // in one pass, which keeps frequent depth updates from flickering.
                System.Security.Permissions.SecurityPermission securityPerm = new System.Security.Permissions.SecurityPermission(System.Security.Permissions.SecurityPermissionFlag.UnmanagedCode);
                securityPerm.Demand();
                CreateParams cp = base.CreateParams;
                // The OR keeps every extended style the base form already sets and only adds the
                // composited bit.
                cp.ExStyle = cp.ExStyle | 0x02000000;    // Turn on WS_EX_COMPOSITED
                return cp;
            }
        }

        /// <summary>
        /// ORSResp and ORSResp1 match the broadcast handlers so BeginInvoke can re-enter them.
        /// PopulateMBPResp matches the byte-array reply handlers.
        /// </summary>
        public delegate void ORSResp(INT_MBP_BCAST MBP);
        public delegate void ORSResp1(INT_MKT_PIC_DETAIL_BCAST_BSE MKT_PIC);
        /// <summary>
        /// Invoke needs a delegate whose signature matches the target exactly. All three reply
        /// handlers take one byte array and return nothing, so they share this type.
        /// </summary>
        private delegate void PopulateMBPResp(byte[] pRelayDataReceived);

        /// <summary>
        /// The title includes expiry, strike and option type only for instruments in coll_OPTIONS.
        /// Equity and futures titles stop at the symbol.
        /// </summary>
        private void frmShortMktByPrice_Load(object sender, EventArgs e)
        {
            try
            {
                // SetFormPosition has no try of its own. An error there lands in this handler's
                // catch, and the rest of Load, including the title, is skipped.
                SetFormPosition();

                // Set to BSE on every load, whatever MsExchangeId holds.
                msExchangeInConsideration = "BSE";
                // Row 0 is the top buy level, so keyboard focus starts on the first buy row.
                fpBSEBuy_Sheet1.ActiveRowIndex = 0;
                fpBSEBuy.Focus();
                // Each test runs only if the previous one failed. An instrument that none of them
                // accepts keeps the designer's title, and an exception from a lookup is logged
                // while the form still opens.
                if (MsInstrument == "EQUITY")
                {
                    // For example, MsExchangeId NSE, MsInstrument EQUITY and MsSymbol XYZ give
                    // "Short MBP for NSE / EQUITY / XYZ".
                    this.Text = "Short MBP for " + MsExchangeId + " / " + MsInstrument + " / " + MsSymbol;
                }
                else if (clsBALCommon.gobjclsVariable.coll_FUTURES[MsInstrument.Trim()])
                {
                    // Futures use the same three-part pattern as equity, with the futures
                    // instrument name in the middle part.
                    this.Text = "Short MBP for " + MsExchangeId + " / " + MsInstrument + " / " + MsSymbol;
                }
                else if (clsBALCommon.gobjclsVariable.coll_OPTIONS[MsInstrument.Trim()])
                {
                    // Options append expiry, strike and option type exactly as stored, each after
                    // another " / " separator, giving six parts in all.
                    this.Text = "Short MBP for " + MsExchangeId + " / " + MsInstrument + " / " + MsSymbol + " / " + MsExpiryDt + " / " + MsStrikePrice + " / " + MsOptionType;
                }
            }
            catch (Exception ex)
            {
                // Most methods in this form log under the label frmMktByPrice rather than this
                // form's class name, with MINOR criticality. Search the console log with those
                // strings.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.CONSOLE_LOG, "frmMktByPrice", "frmMktByPrice_Load",
                   ex, string.Empty, clsConstantsEnums.EnumCriticality.MINOR, clsConstantsEnums.EnumRespOutputColor.SUCCESS, string.Empty, clsConstantsEnums.EnumRequestType.ERROR_LOG);
            }
        }



        private void InitializeResources()
        {
            try
            {
                // GetFormSettings takes its form by ref, and this cannot be passed by ref inside a
                // class, so a local copy of the reference is passed. Any form assigned back to
                // LForm is not stored.
                Form LForm = this;
                clsUICommon.GetFormSettings(ref LForm, clsConstantsEnums.EnumFormWindowType.Normal);
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.CONSOLE_LOG, "frmMktByPrice", "InitializeResources",
                   ex, string.Empty, clsConstantsEnums.EnumCriticality.MINOR, clsConstantsEnums.EnumRespOutputColor.SUCCESS, string.Empty, clsConstantsEnums.EnumRequestType.ERROR_LOG);
            }
        }



        private void InitializeSpread()
        {
            try
            {
                // The settings file is loaded first. The two column calls then apply saved layouts
                // under the keys MarketByPriceBuy and MarketByPriceSell, one per grid.
                SettingsManager.LoadSettings(clsBALCommon.gobjclsVariable.ApplicationSettingsXMLPath);
                SettingsManager.LoadFarPointColumnSettting(fpBSEBuy_Sheet1, "MarketByPriceBuy");
                SettingsManager.LoadFarPointColumnSettting(fpBSESell_Sheet1, "MarketByPriceSell");

                // Each grid field is passed by ref to match the method's signature. The method
                // only sets properties on it and never reassigns it.
                LoadMBPSettings(ref fpBSEBuy);
                LoadMBPSettings(ref fpBSESell);
                // GetFarSpreadSettings runs after the saved column layouts, so its fixed six rows,
                // three columns and side colours are the values left in place.
                GetFarSpreadSettings();

            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.CONSOLE_LOG, "frmMktByPrice", "InitializeSpread",
                   ex, string.Empty, clsConstantsEnums.EnumCriticality.MINOR, clsConstantsEnums.EnumRespOutputColor.SUCCESS, string.Empty, clsConstantsEnums.EnumRequestType.ERROR_LOG);
            }
        }

        /// <summary>
        /// Rebuilds both sheets as six rows by three columns: rows 0 to 4 for the price levels and
        /// row 5 for totals. ClearGrids calls it again after removing all rows.
        /// </summary>
        private void GetFarSpreadSettings()
        {
            try
            {
                // Six rows are inserted at the top, so row 5 exists before it is styled. The
                // RowCount of 6 set below trims every row beyond these, and the bold row is kept.
                fpBSEBuy_Sheet1.Rows.Add(0, 6);
                // On the buy sheet the bold total cells are quantity (column 1) and average price
                // (column 2). On the sell sheet they are average price (column 0) and quantity
                // (column 1).
                fpBSEBuy_Sheet1.Cells[5, 1].Font = new Font(this.Font.Name, this.Font.Size, FontStyle.Bold, this.Font.Unit);



                fpBSEBuy_Sheet1.Cells[5, 2].Font = new Font(this.Font.Name, this.Font.Size, FontStyle.Bold, this.Font.Unit);


                fpBSESell_Sheet1.Rows.Add(0, 6);
                fpBSESell_Sheet1.Cells[5, 0].Font = new Font(this.Font.Name, this.Font.Size, FontStyle.Bold, this.Font.Unit);
                fpBSESell_Sheet1.Cells[5, 1].Font = new Font(this.Font.Name, this.Font.Size, FontStyle.Bold, this.Font.Unit);

                fpBSEBuy_Sheet1.RowCount = 6;
                // Three columns fit the painters exactly: every painter writes columns 0 to 2 and
                // rows 0 to 5 and nothing beyond.
                fpBSEBuy_Sheet1.ColumnCount = 3;
                fpBSESell_Sheet1.RowCount = 6;
                fpBSESell_Sheet1.ColumnCount = 3;

                // Horizontal scrolling is off for both grids. With resizing already blocked in
                // LoadMBPSettings, the three columns stay as laid out.
                fpBSEBuy.HorizontalScrollBarPolicy = ScrollBarPolicy.Never;
                fpBSESell.HorizontalScrollBarPolicy = ScrollBarPolicy.Never;
                // Buy text is blue and sell text red across all three columns.
                fpBSEBuy_Sheet1.Columns[0].ForeColor = Color.Blue;
                fpBSEBuy_Sheet1.Columns[1].ForeColor = Color.Blue;
                fpBSEBuy_Sheet1.Columns[2].ForeColor = Color.Blue;

                // The colours apply to whole columns, so the totals row takes the same blue or red
                // as the price levels.
                fpBSESell_Sheet1.Columns[0].ForeColor = Color.Red;
                fpBSESell_Sheet1.Columns[1].ForeColor = Color.Red;
                fpBSESell_Sheet1.Columns[2].ForeColor = Color.Red;
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.CONSOLE_LOG, "frmMktByPrice", "GetFarSpreadSettings",
                   ex, string.Empty, clsConstantsEnums.EnumCriticality.MINOR, clsConstantsEnums.EnumRespOutputColor.SUCCESS, string.Empty, clsConstantsEnums.EnumRequestType.ERROR_LOG);
            }
        }

        /// <summary>
        /// Locks the grid layout: no column or row moves, no drag and drop, no undo and no column
        /// resizing. A null grid is ignored.
        /// </summary>
        public void LoadMBPSettings(ref FpSpread grid)
        {
            try
            {
                if (grid == null)
                    return;

                // The painters write by fixed row and column index, and these switches keep the
                // user from rearranging rows or columns under them.
                grid.AllowColumnMove = false;
                grid.AllowRowMove = false;
                grid.AllowDragDrop = false;
                grid.AllowUndo = false;

                // Columns.Default sets the default for every column of the first sheet, so this
                // one assignment stops resizing of all three columns.
                grid.Sheets[0].Columns.Default.Resizable = false;
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.CONSOLE_LOG, "frmMktByPrice", "LoadMBPSettings",
                   ex, string.Empty, clsConstantsEnums.EnumCriticality.MINOR, clsConstantsEnums.EnumRespOutputColor.SUCCESS, string.Empty, clsConstantsEnums.EnumRequestType.ERROR_LOG);
            }
        }



        private void AddTokenIdToBcast()
        {
            try
            {
                // Resets _TokenId to an empty string and does nothing else.
                _TokenId = string.Empty;
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.CONSOLE_LOG, "frmMktByPrice", "AddTokenIdToBcast",
                   ex, string.Empty, clsConstantsEnums.EnumCriticality.MINOR, clsConstantsEnums.EnumRespOutputColor.SUCCESS, string.Empty, clsConstantsEnums.EnumRequestType.ERROR_LOG);
            }
        }

        /// <summary>
        /// Rows.Clear leaves the sheets empty, so GetFarSpreadSettings must follow. Without it, the
        /// painting code would write to rows 0 to 5 that no longer exist.
        /// </summary>
        public void ClearGrids()
        {
            try
            {
                // Removing all rows also removes the bold styling of the totals cells, which
                // GetFarSpreadSettings then puts back.
                fpBSEBuy_Sheet1.Rows.Clear();
                fpBSESell_Sheet1.Rows.Clear();
                GetFarSpreadSettings();
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.CONSOLE_LOG, "frmMktByPrice", "ClearGrids",
                   ex, string.Empty, clsConstantsEnums.EnumCriticality.MINOR, clsConstantsEnums.EnumRespOutputColor.SUCCESS, string.Empty, clsConstantsEnums.EnumRequestType.ERROR_LOG);
            }
        }

        /// <summary>
        /// Builds and sends a depth request for one security. Only NSE requests clear the grids
        /// first; for other exchanges the old values stay until the reply overwrites them.
        /// </summary>
        private void ShowMBPData(string lstrExchID, string lstrSecID)
        {
            try
            {
                // A fresh request structure is built on each call, so no field from an earlier
                // request carries over.
                INT_MBP_REQ lobjMBP = new INT_MBP_REQ();

                if (lstrExchID == "NSE")
                {
                    ClearGrids();
                }
                // The transaction code and segment follow mstrSelInst, not MsInstrument. EQUITY
                // sends the equity code with segment E. An instrument mapped to F or C sends the
                // commodity code, and any other mapped segment sends the derivative code.
                if (mstrSelInst == "EQUITY")
                {
                    lobjMBP.IntReqHeader.InternalTransCode = Convert.ToInt16(clsConstantsEnums.EnumInternalTranscode.INT_EQU_MBP_REQ);
                    lobjMBP.SecurityId = lstrSecID.PadRight(30).ToCharArray();
                    lobjMBP.IntReqHeader.Segment = "E".PadRight(1).ToCharArray();
                }
                else
                {
                    // When mstrSelInst is not a GetSegment key, no transaction code is assigned in
                    // this branch.
                    if (clsBALCommon.gobjclsVariable.GetSegment.ContainsKey(mstrSelInst))
                    {
                        if (clsBALCommon.gobjclsVariable.GetSegment[mstrSelInst] == "F" || clsBALCommon.gobjclsVariable.GetSegment[mstrSelInst] == "C")
                        {
                            lobjMBP.IntReqHeader.InternalTransCode = Convert.ToInt16(clsConstantsEnums.EnumInternalTranscode.INT_CMD_MBP_REQ);
                        }
                        else
                        {
                            lobjMBP.IntReqHeader.InternalTransCode = Convert.ToInt16(clsConstantsEnums.EnumInternalTranscode.INT_DRV_MBP_REQ);
                        }
                    }
                    // The security ID is padded to 30 characters, the exchange ID to 6 and the
                    // market type to 5. PadRight only adds spaces, so these values are expected to
                    // fit those widths.
                    lobjMBP.SecurityId = lstrSecID.PadRight(30).ToCharArray();
                    lobjMBP.IntReqHeader.Segment = clsBALCommon.gobjclsVariable.GetSegment[mstrSelInst].PadRight(1).ToCharArray();
                }
                // Every request carries sequence number 1000. The reply handlers in this form
                // never read the reply's sequence number and use lsSeqNo instead to decide on
                // registration.
                lobjMBP.IntReqHeader.SeqNo = 1000;
                // MsgLength is the marshalled size of the whole request. Twiddle runs only after
                // every field, MsgLength included, has been filled, and serialization follows it.
                lobjMBP.IntReqHeader.MsgLength = (short)Marshal.SizeOf(lobjMBP);
                // Convert.ToInt32 throws if LoginID cannot be converted. The catch below then logs
                // it, and no request is sent.
                lobjMBP.IntReqHeader.UserIdOrLogPktId = Convert.ToInt32(clsBALCommon.gobjclsVariable.LoginID);
                lobjMBP.IntReqHeader.UserTypeOrLogInfoType = Convert.ToString(clsBALCommon.gobjclsLogin.UserType).ToCharArray();
                lobjMBP.IntReqHeader.ExcgId = lstrExchID.PadRight(6).ToCharArray();
                // Every request asks for market type NL, whatever MsMktType holds.
                lobjMBP.MktType = "NL".PadRight(5).ToCharArray();

                lobjMBP.Twiddle();
                // RawSerialize turns the twiddled structure into the byte buffer that is sent.
                Byte[] buffer = clsBALCommon.RawSerialize(lobjMBP);

                // This call returns nothing. Depth shown afterwards arrives through the handlers
                // attached in SubscribeEvents.
                clsMain.gobjFrmMdi.SendDataToOrs(buffer);

            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.CONSOLE_LOG, "frmMktByPrice", "ShowMBPData",
                   ex, string.Empty, clsConstantsEnums.EnumCriticality.MINOR, clsConstantsEnums.EnumRespOutputColor.SUCCESS, string.Empty, clsConstantsEnums.EnumRequestType.ERROR_LOG);
            }
        }

        private void mobjSocket_TC_INT_EQU_MBP_RESP(byte[] pRelayDataReceived)
        {
            // These locals hold one reply's registration state: segflag the reply segment,
            // syncregisty the result of the last collection call, syncapitotal the subscription
            // total, and strCODE the register request bytes.
            string segflag = string.Empty;
            int syncregisty = 0;
            int syncapitotal = 0;
            byte[] strCODE = null;
            // A new clsStreamerBCast is built on every call, including the worker-thread call that
            // only marshals to the UI thread, so it carries no state from one reply to the next.
            mobjStreamerBCast = new RaldeVia.MiraVex.clsStreamerBCast();
            if (InvokeRequired)
            {
                // Invoke blocks the socket thread until the UI thread has handled the reply. The
                // marshalled call re-enters this method with InvokeRequired false.
                this.Invoke(new PopulateMBPResp(mobjSocket_TC_INT_EQU_MBP_RESP), new object[] { pRelayDataReceived });
            }
            else
            {
                try
                {
                    // The new instance only supplies the type for ConvertByteTOStructure and is
                    // replaced by the decoded value.
                    INT_MBP_RESP lobjMBP = new INT_MBP_RESP();
                    lobjMBP = (INT_MBP_RESP)clsBALCommon.ConvertByteTOStructure(pRelayDataReceived, lobjMBP.GetType());
                    // twiddle runs before any field is read, so ErrorId, ExcgId, the segment and
                    // the depth records below are all used after conversion.
                    lobjMBP.twiddle();
                    // The trimmed exchange ID drives the switch in LoadExchData. It is also the
                    // value the streamer collection calls and the register request receive.
                    string lstrExchID = clsBALCommon.gobjclsFunction.getString(lobjMBP.IntRespHeader.ExcgId).Trim();

                    // A reply with any non-zero error ID paints nothing and registers nothing.
                    if (lobjMBP.IntRespHeader.ErrorId != 0)
                    {
                        // Returning here also skips the lsSeqNo reset, so a pending 50007 stays
                        // set and the next reply tries registration again.
                        return;
                    }

                        // The grids are painted before the subscription check, so a reply refused
                        // for the limit is still shown once.
                        LoadExchData(lobjMBP, lstrExchID);

                    // In any other broadcast mode, replies only paint, and lsSeqNo is neither read
                    // nor reset.
                    if (clsVariables.RegistryBCastMode == clsConstantsEnums.EnumBCastMode.Streamer || clsVariables.RegistryBCastMode == clsConstantsEnums.EnumBCastMode.Closing)
                    {
                        // Streamer registration happens only on a reply that arrives while lsSeqNo
                        // is 50007. It is set back to 0 afterwards, so later replies only repaint
                        // the grids.
                        if (lsSeqNo == 50007)
                        {
                            // The segment passed to the streamer comes from the reply header, not
                            // from the GetSegment lookup that ShowMBPData used for the request.
                            segflag = lobjMBP.IntRespHeader.Segment.ToString();

                            // Registration goes on only when AddTokenToMBPColl returns 1. Any
                            // other result leaves the streamer untouched and still clears lsSeqNo.
                            syncregisty = this.mobjStreamerBCast.AddTokenToMBPColl(lstrExchID, segflag, MsSecurityID);
                            if (syncregisty == 1)
                            {

                                syncapitotal = clsVariables.Streamer_Token_RegUnReg_Coll.Count + clsVariables.Streamer_MBP_RegUnReg_Coll.Count;
                                // Subscription budget check, counted over both the token and the
                                // depth collections. With SecuritiesAllowed at 100, a total of 111
                                // is refused and the security is taken back out. A total of 101 to
                                // 109 moves it to the buffer collection instead. A total of
                                // exactly 110, or 100 and below, matches neither branch and
                                // registers directly, because neither comparison includes its
                                // boundary.
                                if (syncapitotal > clsVariables.SecuritiesAllowed + 10)
                                {
                                    syncregisty = mobjStreamerBCast.RemoveTokenFromMBPColl(lstrExchID, segflag, MsSecurityID);
                                    // The message reports SecuritiesAllowed itself, not the extra
                                    // ten that the test above allows.
                                    clsBALCommon.gobjclsFunction.MessageBoxShow("Market Data subscription limit : " + clsVariables.SecuritiesAllowed + " has exhausted. Please unsubscribe(delete from market watch) some scrips to add new scrips. ", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                    // Returning here skips the reset of lsSeqNo below, so it stays
                                    // at 50007 and the next reply reaching this form runs the
                                    // registration step again.
                                    return;
                                }
                                else if (syncapitotal > clsVariables.SecuritiesAllowed && syncapitotal < clsVariables.SecuritiesAllowed + 10)
                                {
                                    // The security leaves the depth collection before it enters
                                    // the buffer collection. syncapitotal sums only the token and
                                    // depth collections, so a buffered security no longer counts
                                    // toward that total.
                                    syncregisty = mobjStreamerBCast.RemoveTokenFromMBPColl(lstrExchID, segflag, MsSecurityID);
                                    syncregisty = mobjStreamerBCast.AddtoBufferColl(lstrExchID, segflag, MsSecurityID);
                                }
                                // After the buffering branch, syncregisty holds the result of
                                // AddtoBufferColl, so the register request goes out only when that
                                // call returned 1. On the direct path it is still the 1 from
                                // AddTokenToMBPColl.
                                if (syncregisty == 1)
                                {
                                    // The request is built with flag "R". FormClosing later sends
                                    // the matching removal through UnRegTokenIdFromStreamer.
                                    strCODE = mobjStreamerBCast.StreamerMBPRegUnRegRequest(lstrExchID, segflag, MsSecurityID, "R");
                                    clsMain.gobjFrmMdi.SendDataToStreamer(strCODE);
                                }
                            }
                            lsSeqNo = 0;
                        }
                    }

                }
                catch (Exception ex)
                {
                    clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.CONSOLE_LOG, "frmMktByPrice", "mobjSocket_TC_INT_EQU_MBP_RESP",
                       ex, string.Empty, clsConstantsEnums.EnumCriticality.MINOR, clsConstantsEnums.EnumRespOutputColor.SUCCESS, string.Empty, clsConstantsEnums.EnumRequestType.ERROR_LOG);
                }
            }
        }

        /// <summary>
        /// Paints a server depth reply. Records 0 to 4 are the buy levels and records 5 to 9 the
        /// sell levels, and row 5 of each sheet holds the totals. A reply for another exchange or
        /// security returns early, so it cannot overwrite this window.
        /// </summary>
        private void LoadExchData(INT_MBP_RESP lobjMBP, string lstrExchID)
        {
            try
            {
                // y walks the buy records from 0 and z the sell records from 5, and both advance
                // once per row. For example, row 2 shows buy record 2 and sell record 7.
                int y = 0;
                int z = 5;
                // All four totals start at zero for each reply, so row 5 reflects only the five
                // levels of this reply.
                Int64 dblTotalQty1 = 0;
                Int64 dblTotalQty2 = 0;
                double dblTotalAmt1 = 0;
                double dblTotalAmt2 = 0;
                SheetView lobjBuySheet;
                SheetView lobjSellSheet;

                // Only these four exchange IDs are painted, and any other ID returns without
                // touching the grids. Every case uses the same pair of sheets.
                switch (lstrExchID)
                {
                    case "NSE":
                        lobjBuySheet = fpBSEBuy_Sheet1;
                        lobjSellSheet = fpBSESell_Sheet1;
                        break;
                    case "BSE":
                        lobjBuySheet = fpBSEBuy_Sheet1;
                        lobjSellSheet = fpBSESell_Sheet1;
                        break;
                    case "MCX":
                        lobjBuySheet = fpBSEBuy_Sheet1;
                        lobjSellSheet = fpBSESell_Sheet1;
                        break;
                    case "NCDEX":
                        lobjBuySheet = fpBSEBuy_Sheet1;
                        lobjSellSheet = fpBSESell_Sheet1;
                        break;
                    default:
                        return;
                }
                // Here the header ID is compared untrimmed, so it must equal MsExchangeId exactly,
                // padding included. The switch above uses the trimmed lstrExchID.
                if (clsBALCommon.gobjclsFunction.getString(lobjMBP.IntRespHeader.ExcgId) != MsExchangeId)
                    return;

                // Equity replies are matched on the symbol and every other instrument on the
                // security ID, both read from strSettler.
                if (MsInstrument == "EQUITY")
                {
                    if (clsBALCommon.gobjclsFunction.getString(lobjMBP.SecIDToken.strSettler) != MsSymbol)
                        return;
                }
                else
                {
                    if (clsBALCommon.gobjclsFunction.getString(lobjMBP.SecIDToken.strSettler) != MsSecurityID)
                        return;

                }

                // Exactly five levels are painted. A record array shorter than ten entries throws
                // inside the loop, and the catch logs it after the rows already written.
                for (int i = 0; i <= 4; i++)
                {
                    // The buy sheet runs orders, quantity, price from left to right, and the sell
                    // sheet mirrors it as price, quantity, orders. The best buy and sell prices
                    // therefore sit next to each other where the two grids meet.
                    lobjBuySheet.Cells[i, 0].Value = clsBALCommon.gobjclsFunction.Moneyformat((lobjMBP.MBPRecords[y].NoOfOrders).ToString(), 0);
                    // Quantities and order counts are formatted with zero decimal places.
                    lobjBuySheet.Cells[i, 1].Value = clsBALCommon.gobjclsFunction.Moneyformat((lobjMBP.MBPRecords[y].Qty).ToString(), 0);

                    // Segment "F" prices are formatted with DecimalSettingforCdx places; every
                    // other segment uses mintDecimalCount, which starts at 2.
                    if (lobjMBP.IntRespHeader.Segment.ToString() == "F")
                    {
                        lobjBuySheet.Cells[i, 2].Value = clsBALCommon.gobjclsFunction.Moneyformat((lobjMBP.MBPRecords[y].Price).ToString(), clsVariables.DecimalSettingforCdx);
                    }
                    else
                    {
                        lobjBuySheet.Cells[i, 2].Value = clsBALCommon.gobjclsFunction.Moneyformat((lobjMBP.MBPRecords[y].Price).ToString(), mintDecimalCount);
                    }
                    // The average shown in row 5 is the quantity-weighted price over the five
                    // levels. For example, 100 at 10.00 and 300 at 12.00 give (1000 + 3600) / 400
                    // = 11.50.
                    dblTotalQty1 += (lobjMBP.MBPRecords[y].Qty);
                    dblTotalAmt1 += (lobjMBP.MBPRecords[y].Price * lobjMBP.MBPRecords[y].Qty);
                    y = y + 1;

                    // The sell price follows the same segment rule as the buy price.
                    if (lobjMBP.IntRespHeader.Segment.ToString() == "F")
                    {
                        lobjSellSheet.Cells[i, 0].Value = clsBALCommon.gobjclsFunction.Moneyformat((lobjMBP.MBPRecords[z].Price).ToString(), clsVariables.DecimalSettingforCdx);
                    }
                    else
                    {
                        lobjSellSheet.Cells[i, 0].Value = clsBALCommon.gobjclsFunction.Moneyformat((lobjMBP.MBPRecords[z].Price).ToString(), mintDecimalCount);
                    }
                    lobjSellSheet.Cells[i, 1].Value = clsBALCommon.gobjclsFunction.Moneyformat((lobjMBP.MBPRecords[z].Qty).ToString(), 0);
                    lobjSellSheet.Cells[i, 2].Value = clsBALCommon.gobjclsFunction.Moneyformat((lobjMBP.MBPRecords[z].NoOfOrders).ToString(), 0);
                    // Sell totals use only records 5 to 9. A reply with an empty sell side gives a
                    // zero sell quantity and takes the zero branch below.
                    dblTotalQty2 += (lobjMBP.MBPRecords[z].Qty);
                    dblTotalAmt2 += (lobjMBP.MBPRecords[z].Price * lobjMBP.MBPRecords[z].Qty);
                    z = z + 1;
                }

                // Buy totals go to columns 1 and 2 of row 5 and sell totals to columns 1 and 0.
                // These are the cells made bold in GetFarSpreadSettings.
                lobjBuySheet.Cells[5, 1].Value = clsBALCommon.gobjclsFunction.Moneyformat((dblTotalQty1).ToString(), 0);
                lobjSellSheet.Cells[5, 1].Value = clsBALCommon.gobjclsFunction.Moneyformat((dblTotalQty2).ToString(), 0);
                // A zero total quantity shows 0 instead of dividing. The double sum divided by a
                // zero Int64 would give NaN rather than throw.
                if (dblTotalQty1 == 0)
                {
                    // A raw double 0 is stored here instead of a Moneyformat string, unlike the
                    // averaged case.
                    lobjBuySheet.Cells[5, 2].Value = 0d;
                }
                else
                {
                    // The average follows the same segment rule as the level prices, so an F reply
                    // shows it with DecimalSettingforCdx places.
                    if (lobjMBP.IntRespHeader.Segment.ToString() == "F")
                    {
                        lobjBuySheet.Cells[5, 2].Value = clsBALCommon.gobjclsFunction.Moneyformat(Convert.ToString(dblTotalAmt1 / dblTotalQty1), clsVariables.DecimalSettingforCdx);
                    }
                    else
                    {
                        lobjBuySheet.Cells[5, 2].Value = clsBALCommon.gobjclsFunction.Moneyformat(Convert.ToString(dblTotalAmt1 / dblTotalQty1), mintDecimalCount);
                    }
                }

                // The sell average goes to column 0 of row 5, under the sell price column, and
                // follows the same zero rule.
                if (dblTotalQty2 == 0)
                {
                    lobjSellSheet.Cells[5, 0].Value = 0d;
                }
                else
                {
                    if (lobjMBP.IntRespHeader.Segment.ToString() == "F")
                    {
                        lobjSellSheet.Cells[5, 0].Value = clsBALCommon.gobjclsFunction.Moneyformat(Convert.ToString((dblTotalAmt2) / dblTotalQty2), clsVariables.DecimalSettingforCdx);
                    }
                    else
                    {
                        lobjSellSheet.Cells[5, 0].Value = clsBALCommon.gobjclsFunction.Moneyformat(Convert.ToString((dblTotalAmt2) / dblTotalQty2), mintDecimalCount);
                    }
                }

                if (lstrExchID == "NSE")
                {
                    fpBSEBuy_Sheet1 = lobjBuySheet;
                    fpBSESell_Sheet1 = lobjSellSheet;
                }
                else if (lstrExchID == "BSE")
                {
                    fpBSEBuy_Sheet1 = lobjBuySheet;
                    fpBSESell_Sheet1 = lobjSellSheet;
                }
                else if (lstrExchID == "MCX")
                {
                    fpBSEBuy_Sheet1 = lobjBuySheet;
                    fpBSESell_Sheet1 = lobjSellSheet;
                }
                else if (lstrExchID == "NCDEX")
                {
                    fpBSEBuy_Sheet1 = lobjBuySheet;
                    fpBSESell_Sheet1 = lobjSellSheet;
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.CONSOLE_LOG, "frmMktByPrice", "LoadExchData",
                   ex, string.Empty, clsConstantsEnums.EnumCriticality.MINOR, clsConstantsEnums.EnumRespOutputColor.SUCCESS, string.Empty, clsConstantsEnums.EnumRequestType.ERROR_LOG);
            }
        }

        /// <summary>
        /// Same flow as mobjSocket_TC_INT_EQU_MBP_RESP, but for the INT_MBP_RESP_NEW layout. It is
        /// attached to both the equity and the derivative _NEW reply events.
        /// </summary>
        private void mobjSocket_TC_INT_EQU_MBP_RESP_NEW(byte[] pRelayDataReceived)
        {
            // Same locals as the older handler, holding one reply's registration state.
            string segflag = string.Empty;
            int syncregisty = 0;
            int syncapitotal = 0;
            byte[] strCODE = null;
            mobjStreamerBCast = new RaldeVia.MiraVex.clsStreamerBCast();
            if (InvokeRequired)
            {
                // Invoke blocks the socket thread until the UI thread has handled this reply, as
                // in the older handler.
                this.Invoke(new PopulateMBPResp(mobjSocket_TC_INT_EQU_MBP_RESP_NEW), new object[] { pRelayDataReceived });
            }
            else
            {
                try
                {
                    INT_MBP_RESP_NEW lobjMBP = new INT_MBP_RESP_NEW();

                    // The buffer is mapped onto INT_MBP_RESP_NEW for both the equity and the
                    // derivative _NEW events, so both must deliver that layout.
                    lobjMBP = (INT_MBP_RESP_NEW)clsBALCommon.ConvertByteTOStructure(pRelayDataReceived, lobjMBP.GetType());
                    lobjMBP.twiddle();

                    // The trimmed value is used for the switch in LoadExchDataNew and for the
                    // streamer calls.
                    string lstrExchID = clsBALCommon.gobjclsFunction.getString(lobjMBP.IntRespHeader.ExcgId).Trim();

                    // A non-zero error ID returns before painting and leaves lsSeqNo untouched.
                    if (lobjMBP.IntRespHeader.ErrorId != 0)
                    {
                        return;
                    }

                        // As in the older handler, painting comes before the subscription check.
                        LoadExchDataNew(lobjMBP, lstrExchID);

                    // Outside Streamer and Closing mode, the reply only paints.
                    if (clsVariables.RegistryBCastMode == clsConstantsEnums.EnumBCastMode.Streamer || clsVariables.RegistryBCastMode == clsConstantsEnums.EnumBCastMode.Closing)
                    {
                        if (lsSeqNo == 50007)
                        {
                            // The segment comes from the reply header, as in the older handler.
                            segflag = lobjMBP.IntRespHeader.Segment.ToString();

                            syncregisty = this.mobjStreamerBCast.AddTokenToMBPColl(lstrExchID, segflag, MsSecurityID);
                            if (syncregisty == 1)
                            {

                                syncapitotal = clsVariables.Streamer_Token_RegUnReg_Coll.Count + clsVariables.Streamer_MBP_RegUnReg_Coll.Count;
                                // The thresholds match the older handler. With SecuritiesAllowed
                                // at 50, a total of 61 or more is refused, 51 to 59 is buffered,
                                // and exactly 60, or 50 and below, registers directly.
                                if (syncapitotal > clsVariables.SecuritiesAllowed + 10)
                                {
                                    syncregisty = mobjStreamerBCast.RemoveTokenFromMBPColl(lstrExchID, segflag, MsSecurityID);

                                    clsBALCommon.gobjclsFunction.MessageBoxShow("Market Data subscription limit : " + clsVariables.SecuritiesAllowed + " has exhausted. Please unsubscribe(delete from market watch) some scrips to add new scrips. ", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                    // Returning keeps lsSeqNo at 50007, so the next reply retries
                                    // registration.
                                    return;
                                }
                                else if (syncapitotal > clsVariables.SecuritiesAllowed && syncapitotal < clsVariables.SecuritiesAllowed + 10)
                                {
                                    syncregisty = mobjStreamerBCast.RemoveTokenFromMBPColl(lstrExchID, segflag, MsSecurityID);
                                    // After buffering, the register request goes out only when
                                    // AddtoBufferColl returned 1.
                                    syncregisty = mobjStreamerBCast.AddtoBufferColl(lstrExchID, segflag, MsSecurityID);
                                }
                                if (syncregisty == 1)
                                {
                                    strCODE = mobjStreamerBCast.StreamerMBPRegUnRegRequest(lstrExchID, segflag, MsSecurityID, "R");
                                    clsMain.gobjFrmMdi.SendDataToStreamer(strCODE);
                                }
                            }
                            // lsSeqNo is cleared once registration has been handled, whatever its
                            // result, so later replies only repaint.
                            lsSeqNo = 0;
                        }
                    }

                }
                catch (Exception ex)
                {
                    clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.CONSOLE_LOG, "frmMktByPrice", "mobjSocket_TC_INT_EQU_MBP_RESP_NEW",
                       ex, string.Empty, clsConstantsEnums.EnumCriticality.MINOR, clsConstantsEnums.EnumRespOutputColor.SUCCESS, string.Empty, clsConstantsEnums.EnumRequestType.ERROR_LOG);
                }
            }
        }

        /// <summary>
        /// Same painting rules as LoadExchData for the INT_MBP_RESP_NEW layout: buy levels from
        /// records 0 to 4, sell levels from 5 to 9, and totals in row 5.
        /// </summary>
        private void LoadExchDataNew(INT_MBP_RESP_NEW lobjMBP, string lstrExchID)
        {
            try
            {
                // Row i shows buy record i and sell record i + 5. For example, row 4 shows records
                // 4 and 9.
                int y = 0;
                int z = 5;
                Int64 dblTotalQty1 = 0;
                Int64 dblTotalQty2 = 0;
                double dblTotalAmt1 = 0;
                double dblTotalAmt2 = 0;

                SheetView lobjBuySheet;
                SheetView lobjSellSheet;

                // Only NSE, BSE, MCX and NCDEX paint, and every case uses the same two sheets.
                switch (lstrExchID)
                {
                    case "NSE":
                        lobjBuySheet = fpBSEBuy_Sheet1;
                        lobjSellSheet = fpBSESell_Sheet1;
                        break;
                    case "BSE":
                        lobjBuySheet = fpBSEBuy_Sheet1;
                        lobjSellSheet = fpBSESell_Sheet1;
                        break;
                    case "MCX":
                        lobjBuySheet = fpBSEBuy_Sheet1;
                        lobjSellSheet = fpBSESell_Sheet1;
                        break;
                    case "NCDEX":
                        lobjBuySheet = fpBSEBuy_Sheet1;
                        lobjSellSheet = fpBSESell_Sheet1;
                        break;
                    default:
                        return;
                }
                // The untrimmed header exchange must equal MsExchangeId exactly, as in
                // LoadExchData.
                if (clsBALCommon.gobjclsFunction.getString(lobjMBP.IntRespHeader.ExcgId) != MsExchangeId)
                    return;

                // EQUITY replies are matched on MsSymbol and all others on MsSecurityID, both
                // compared with strSettler.
                if (MsInstrument == "EQUITY")
                {
                    if (clsBALCommon.gobjclsFunction.getString(lobjMBP.SecIDToken.strSettler) != MsSymbol)
                        return;
                }
                else
                {
                    if (clsBALCommon.gobjclsFunction.getString(lobjMBP.SecIDToken.strSettler) != MsSecurityID)
                        return;

                }

                // Five levels are painted, mirrored as in LoadExchData: orders, quantity, price on
                // the buy sheet, and price, quantity, orders on the sell sheet.
                for (int i = 0; i <= 4; i++)
                {
                    lobjBuySheet.Cells[i, 0].Value = clsBALCommon.gobjclsFunction.Moneyformat((lobjMBP.MBPRecords[y].NoOfOrders).ToString(), 0);
                    lobjBuySheet.Cells[i, 1].Value = clsBALCommon.gobjclsFunction.Moneyformat((lobjMBP.MBPRecords[y].Qty).ToString(), 0);
                    // Segment F prices use DecimalSettingforCdx places, and other segments use
                    // mintDecimalCount.
                    if (lobjMBP.IntRespHeader.Segment.ToString() == "F")
                    {
                        lobjBuySheet.Cells[i, 2].Value = clsBALCommon.gobjclsFunction.Moneyformat((lobjMBP.MBPRecords[y].Price).ToString(), clsVariables.DecimalSettingforCdx);
                    }
                    else
                    {
                        lobjBuySheet.Cells[i, 2].Value = clsBALCommon.gobjclsFunction.Moneyformat((lobjMBP.MBPRecords[y].Price).ToString(), mintDecimalCount);
                    }
                    // This builds the quantity-weighted average. For example, 200 at 5.00 and 200
                    // at 6.00 give (1000 + 1200) / 400 = 5.50.
                    dblTotalQty1 += (lobjMBP.MBPRecords[y].Qty);
                    dblTotalAmt1 += (lobjMBP.MBPRecords[y].Price * lobjMBP.MBPRecords[y].Qty);
                    y = y + 1;

                    if (lobjMBP.IntRespHeader.Segment.ToString() == "F")
                    {
                        lobjSellSheet.Cells[i, 0].Value = clsBALCommon.gobjclsFunction.Moneyformat((lobjMBP.MBPRecords[z].Price).ToString(), clsVariables.DecimalSettingforCdx);
                    }
                    else
                    {
                        lobjSellSheet.Cells[i, 0].Value = clsBALCommon.gobjclsFunction.Moneyformat((lobjMBP.MBPRecords[z].Price).ToString(), mintDecimalCount);
                    }
                    lobjSellSheet.Cells[i, 1].Value = clsBALCommon.gobjclsFunction.Moneyformat((lobjMBP.MBPRecords[z].Qty).ToString(), 0);
                    lobjSellSheet.Cells[i, 2].Value = clsBALCommon.gobjclsFunction.Moneyformat((lobjMBP.MBPRecords[z].NoOfOrders).ToString(), 0);
                    dblTotalQty2 += (lobjMBP.MBPRecords[z].Qty);
                    dblTotalAmt2 += (lobjMBP.MBPRecords[z].Price * lobjMBP.MBPRecords[z].Qty);
                    z = z + 1;
                }

                lobjBuySheet.Cells[5, 1].Value = clsBALCommon.gobjclsFunction.Moneyformat((dblTotalQty1).ToString(), 0);
                lobjSellSheet.Cells[5, 1].Value = clsBALCommon.gobjclsFunction.Moneyformat((dblTotalQty2).ToString(), 0);
                // A zero buy total stores a raw 0 instead of dividing.
                if (dblTotalQty1 == 0)
                {
                    lobjBuySheet.Cells[5, 2].Value = 0d;
                }
                else
                {
                    if (lobjMBP.IntRespHeader.Segment.ToString() == "F")
                    {
                        lobjBuySheet.Cells[5, 2].Value = clsBALCommon.gobjclsFunction.Moneyformat(Convert.ToString(dblTotalAmt1 / dblTotalQty1), clsVariables.DecimalSettingforCdx);
                    }
                    else
                    {
                        lobjBuySheet.Cells[5, 2].Value = clsBALCommon.gobjclsFunction.Moneyformat(Convert.ToString(dblTotalAmt1 / dblTotalQty1), mintDecimalCount);

                    }
                }
                // The sell average in column 0 follows the same zero rule.
                if (dblTotalQty2 == 0)
                {
                    lobjSellSheet.Cells[5, 0].Value = 0d;
                }
                else
                {
                    if (lobjMBP.IntRespHeader.Segment.ToString() == "F")
                    {
                        lobjSellSheet.Cells[5, 0].Value = clsBALCommon.gobjclsFunction.Moneyformat(Convert.ToString((dblTotalAmt2) / dblTotalQty2), clsVariables.DecimalSettingforCdx);
                    }
                    else
                    {
                        lobjSellSheet.Cells[5, 0].Value = clsBALCommon.gobjclsFunction.Moneyformat(Convert.ToString((dblTotalAmt2) / dblTotalQty2), mintDecimalCount);
                    }
                }

                if (lstrExchID == "NSE")
                {
                    fpBSEBuy_Sheet1 = lobjBuySheet;
                    fpBSESell_Sheet1 = lobjSellSheet;
                }
                else if (lstrExchID == "BSE")
                {
                    fpBSEBuy_Sheet1 = lobjBuySheet;
                    fpBSESell_Sheet1 = lobjSellSheet;
                }
                else if (lstrExchID == "MCX")
                {
                    fpBSEBuy_Sheet1 = lobjBuySheet;
                    fpBSESell_Sheet1 = lobjSellSheet;
                }
                else if (lstrExchID == "NCDEX")
                {
                    fpBSEBuy_Sheet1 = lobjBuySheet;
                    fpBSESell_Sheet1 = lobjSellSheet;
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.CONSOLE_LOG, "frmMktByPrice", "LoadExchDataNew",
                   ex, string.Empty, clsConstantsEnums.EnumCriticality.MINOR, clsConstantsEnums.EnumRespOutputColor.SUCCESS, string.Empty, clsConstantsEnums.EnumRequestType.ERROR_LOG);
            }
        }




        /// <summary>
        /// Several reply events share one handler. The equity, derivative and commodity replies go
        /// to mobjSocket_TC_INT_EQU_MBP_RESP, and the two _NEW events go to its _NEW twin.
        /// UnSubscribeEvents must remove exactly the same pairs.
        /// </summary>
        private void SubscribeEvents()
        {
            // Each call adds one more copy of every handler, so running this twice would paint
            // each reply twice. The constructor calls it once.
            mobjSocket.TC_INT_EQU_MBP_RESP += new EvtaNo.BNCSUI.clsSocketLayer.DataReceivedEventHandler(mobjSocket_TC_INT_EQU_MBP_RESP);
                mobjSocket.TC_INT_EQU_MBP_RESP_NEW += new EvtaNo.BNCSUI.clsSocketLayer.DataReceivedEventHandler(mobjSocket_TC_INT_EQU_MBP_RESP_NEW);
                mobjSocket.TC_INT_DRV_MBP_RESP_NEW += new EvtaNo.BNCSUI.clsSocketLayer.DataReceivedEventHandler(mobjSocket_TC_INT_EQU_MBP_RESP_NEW);
            
                // Derivative and commodity replies share the equity handler, so they are decoded
                // with the INT_MBP_RESP layout.
                mobjSocket.TC_INT_DRV_MBP_RESP += new EvtaNo.BNCSUI.clsSocketLayer.DataReceivedEventHandler(mobjSocket_TC_INT_EQU_MBP_RESP);
                mobjSocket.TC_INT_CMD_MBP_RESP += new EvtaNo.BNCSUI.clsSocketLayer.DataReceivedEventHandler(mobjSocket_TC_INT_EQU_MBP_RESP);

                // Spread replies have their own handler because they carry two legs and a
                // different record layout.
                mobjSocket.TC_INT_DRV_SPREAD_MBP_RESP += new EvtaNo.BNCSUI.clsSocketLayer.DataReceivedEventHandler(mobjSocket_TC_INT_DRV_SPREAD_MBP_RESP);

                
                // The broadcast handlers test InvokeRequired and marshal with BeginInvoke, so
                // these events can be raised off the UI thread.
                mobjBroadCastSocket.OnMBPBcastArrival += new EvtaNo.BNCSUI.clsBcastHandlerLayer.TC_MBP_BCAST_EventHandler(mobjBroadCastSocket_OnMBPBcastArrival);
                 mobjBroadCastSocket.OnMKTPICBcastArrival += new EvtaNo.BNCSUI.clsBcastHandlerLayer.TC_EQU_BSE_MARKET_PIC_BCAST_EventHandler(mobjBroadCastSocket_OnMKTPICBcastArrival);
                // The asset event delivers the same INT_MBP_BCAST type. The instrument's segment
                // decides which of the two NSE handlers paints.
                mobjBroadCastSocket.OnMBPAssetBcastArrival +=
                    new EvtaNo.BNCSUI.clsBcastHandlerLayer.TC_MBP_BCAST_EventHandler(
                        mobjBroadCastSocket_OnMBPAssetBcastArrival);
        }



        /// <summary>
        /// Removing with a fresh delegate works because delegates compare equal by target and
        /// method.
        /// </summary>
        private void UnSubscribeEvents()
        {
            // Each removal mirrors one addition in SubscribeEvents. A pair left attached keeps the
            // socket layer referring to this form after it closes.
            mobjSocket.TC_INT_EQU_MBP_RESP -= new EvtaNo.BNCSUI.clsSocketLayer.DataReceivedEventHandler(mobjSocket_TC_INT_EQU_MBP_RESP);
                mobjSocket.TC_INT_EQU_MBP_RESP_NEW -= new EvtaNo.BNCSUI.clsSocketLayer.DataReceivedEventHandler(mobjSocket_TC_INT_EQU_MBP_RESP_NEW);
                mobjSocket.TC_INT_DRV_MBP_RESP_NEW -= new EvtaNo.BNCSUI.clsSocketLayer.DataReceivedEventHandler(mobjSocket_TC_INT_EQU_MBP_RESP_NEW);
            
                mobjSocket.TC_INT_DRV_MBP_RESP -= new EvtaNo.BNCSUI.clsSocketLayer.DataReceivedEventHandler(mobjSocket_TC_INT_EQU_MBP_RESP);
                mobjSocket.TC_INT_CMD_MBP_RESP -= new EvtaNo.BNCSUI.clsSocketLayer.DataReceivedEventHandler(mobjSocket_TC_INT_EQU_MBP_RESP);
                mobjSocket.TC_INT_DRV_SPREAD_MBP_RESP -= new EvtaNo.BNCSUI.clsSocketLayer.DataReceivedEventHandler(mobjSocket_TC_INT_DRV_SPREAD_MBP_RESP);

                
                // The broadcast events are detached the same way, one removal per addition.
                mobjBroadCastSocket.OnMBPBcastArrival -= new EvtaNo.BNCSUI.clsBcastHandlerLayer.TC_MBP_BCAST_EventHandler(mobjBroadCastSocket_OnMBPBcastArrival);
                 mobjBroadCastSocket.OnMKTPICBcastArrival -= new EvtaNo.BNCSUI.clsBcastHandlerLayer.TC_EQU_BSE_MARKET_PIC_BCAST_EventHandler(mobjBroadCastSocket_OnMKTPICBcastArrival);
                mobjBroadCastSocket.OnMBPAssetBcastArrival -=
                    new EvtaNo.BNCSUI.clsBcastHandlerLayer.TC_MBP_BCAST_EventHandler(
                        mobjBroadCastSocket_OnMBPAssetBcastArrival);
        }

        /// <summary>
        /// The broadcast token for an exchange is removed only when an ID is stored for it; an
        /// empty ID skips the call.
        /// </summary>
        private void UnSubscribeBcastEvents(string Exchange)
        {
            try
            {
                // Any exchange string other than NSE or BSE does nothing.
                if (Exchange == "NSE")
                {
                    if (msNSESecID != "")
                    {
                        // The NSE values are passed as exchange, security and instrument, in that
                        // order.
                        mobjBroadCastSocket.RemoveTokenIdFromBcast(msNSEExchId, msNSESecID, msNSEInstId);
                    }
                }
                if (Exchange == "BSE")
                {
                    if (msBSESecID != "")
                    {
                        mobjBroadCastSocket.RemoveTokenIdFromBcast(msBSEExchId, msBSESecID, msBSEInstId);
                    }
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.CONSOLE_LOG, "frmMktByPrice", "UnSubscribeBcastEvents",
                   ex, string.Empty, clsConstantsEnums.EnumCriticality.MINOR, clsConstantsEnums.EnumRespOutputColor.SUCCESS, string.Empty, clsConstantsEnums.EnumRequestType.ERROR_LOG);
            }
        }
       

        private void SetFormPosition()
        {
            // Centres the form through the shared settings helper. Load calls it once.
            SettingsManager.SetFormPosition(this, clsConstantsEnums.EnumFormPosition.CENTER_FORM);
        }


        /// <summary>
        /// Handles spread depth replies. The streamer key is the two legs joined as
        /// SecurityId1-SecurityId2, so registration and removal must use that same joined string.
        /// </summary>
        private void mobjSocket_TC_INT_DRV_SPREAD_MBP_RESP(byte[] data)
        {
            string segflag = string.Empty;
            int syncregisty = 0;
            int syncapitotal = 0;
            byte[] strCODE = null;
            string lstrStreamerKey = string.Empty; ;
            mobjStreamerBCast = new RaldeVia.MiraVex.clsStreamerBCast();
            try
            {
                // Here the Invoke sits inside the try, so an exception from marshalling is logged
                // rather than passed to the socket thread. In the other two reply handlers it sits
                // outside.
                if (InvokeRequired)
                {
                    this.Invoke(new PopulateMBPResp(mobjSocket_TC_INT_DRV_SPREAD_MBP_RESP), new object[] { data });
                }
                else
                {
                    INT_DRV_SPREAD_MBP_RESP lobjMBP = new INT_DRV_SPREAD_MBP_RESP();

                    // The new instance only supplies the type for ConvertByteTOStructure.
                    lobjMBP = (INT_DRV_SPREAD_MBP_RESP)clsBALCommon.ConvertByteTOStructure(data, lobjMBP.GetType());
                    lobjMBP.twiddle();

                    string lstrExchID = clsBALCommon.gobjclsFunction.getString(lobjMBP.IntRespHeader.ExcgId).Trim();
                    lstrStreamerKey = clsBALCommon.gobjclsFunction.getString(lobjMBP.SecurityId1);
                    // NO_RECORD_FOUND and every other non-zero error end the same way, with no
                    // paint and no registration.
                    if (lobjMBP.IntRespHeader.ErrorId == (Int16)clsConstantsEnums.EnumErrorChecker.NO_RECORD_FOUND)
                    {
                        return;
                    }
                    if (lobjMBP.IntRespHeader.ErrorId != 0)
                    {
                        return;
                    }

                        // The grids are painted before the subscription check, as in the
                        // single-leg handlers.
                        LoadExchSpreadData(lobjMBP, lstrExchID);

                    if (clsVariables.RegistryBCastMode == clsConstantsEnums.EnumBCastMode.Streamer || clsVariables.RegistryBCastMode == clsConstantsEnums.EnumBCastMode.Closing)
                    {
                        if (lsSeqNo == 50007)
                        {
                            // lstrStreamerKey is rebuilt here because the value read earlier holds only the
                            // first leg.
                            lstrStreamerKey = clsBALCommon.gobjclsFunction.getString(lobjMBP.SecurityId1) + "-" + clsBALCommon.gobjclsFunction.getString(lobjMBP.SecurityId2);
                            segflag = lobjMBP.IntRespHeader.Segment.ToString();      
                            // The joined key, for example 101-202 for legs 101 and 202, is the
                            // name the streamer collections hold for this spread.
                            syncregisty = this.mobjStreamerBCast.AddTokenToMBPColl(lstrExchID, segflag, lstrStreamerKey);
                            if (syncregisty == 1)
                            {

                                syncapitotal = clsVariables.Streamer_Token_RegUnReg_Coll.Count + clsVariables.Streamer_MBP_RegUnReg_Coll.Count;
                                // Same thresholds as the single-leg handlers, counted over the
                                // token and depth collections.
                                if (syncapitotal > clsVariables.SecuritiesAllowed + 10)
                                {
                                    syncregisty = mobjStreamerBCast.RemoveTokenFromMBPColl(lstrExchID, segflag, lstrStreamerKey);
                                    clsBALCommon.gobjclsFunction.MessageBoxShow("Market Data subscription limit : " + clsVariables.SecuritiesAllowed + " has exhausted. Please unsubscribe(delete from market watch) some scrips to add new scrips. ", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                    return;
                                }
                                else if (syncapitotal > clsVariables.SecuritiesAllowed && syncapitotal < clsVariables.SecuritiesAllowed + 10)
                                {
                                    syncregisty = mobjStreamerBCast.RemoveTokenFromMBPColl(lstrExchID, segflag, lstrStreamerKey);
                                    syncregisty = mobjStreamerBCast.AddtoBufferColl(lstrExchID, segflag, lstrStreamerKey);
                                }
                                if (syncregisty == 1)
                                {
                                    // Spread registration uses StreamerSPREADMBPRegUnRegRequest
                                    // with flag "R" instead of the single-leg request builder.
                                    strCODE = mobjStreamerBCast.StreamerSPREADMBPRegUnRegRequest(lstrExchID, segflag, lstrStreamerKey, "R");
                                    clsMain.gobjFrmMdi.SendDataToStreamer(strCODE);
                                }
                            }
                            // Cleared after registration has been handled. The over-limit return
                            // above keeps it at 50007.
                            lsSeqNo = 0;
                        }
                    }

                }
            }
            catch (Exception ex)
            {
                // Errors here are logged under the label frmCumMBP.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.CONSOLE_LOG, "frmCumMBP", "mobjSocket_TC_INT_DRV_SPREAD_MBP_RESP",
                   ex, string.Empty, clsConstantsEnums.EnumCriticality.MINOR, clsConstantsEnums.EnumRespOutputColor.SUCCESS, string.Empty, clsConstantsEnums.EnumRequestType.ERROR_LOG);
            }
        }

        /// <summary>
        /// Paints a spread reply. Each SpreadMbp entry carries both sides, so y and z both start at
        /// 0 and walk the same five entries. Only NSE and BSE are accepted, and the match is on
        /// SecurityId1 alone.
        /// </summary>
        private void LoadExchSpreadData(INT_DRV_SPREAD_MBP_RESP lobjMBP, string lstrExchID)
        {
            try
            {
                int y = 0;
                int z = 0;
                Int64 dblTotalQty1 = 0;
                Int64 dblTotalQty2 = 0;
                double dblTotalAmt1 = 0;
                double dblTotalAmt2 = 0;

                SheetView lobjBuySheet;
                SheetView lobjSellSheet;

                switch (lstrExchID)
                {
                    case "NSE":
                        lobjBuySheet = fpBSEBuy_Sheet1;
                        lobjSellSheet = fpBSESell_Sheet1;
                        break;
                    case "BSE":
                        lobjBuySheet = fpBSEBuy_Sheet1;
                        lobjSellSheet = fpBSESell_Sheet1;
                        break;                    
                    default:
                        return;
                }
                // The untrimmed header exchange must equal MsExchangeId exactly.
                if (clsBALCommon.gobjclsFunction.getString(lobjMBP.IntRespHeader.ExcgId) != MsExchangeId)
                    return;

                // For an EQUITY instrument, SecurityId1 is compared with MsSymbol. Other
                // instruments compare it with MsSecurityID.
                if (MsInstrument == "EQUITY")
                {
                    if (clsBALCommon.gobjclsFunction.getString(lobjMBP.SecurityId1) != MsSymbol)
                        return;
                }
                else
                {
                    if (clsBALCommon.gobjclsFunction.getString(lobjMBP.SecurityId1) != MsSecurityID)
                        return;

                }

                for (int i = 0; i <= 4; i++)
                {
                    // Buy columns come from the Buy fields of entry y and sell columns from the
                    // Sell fields of entry z. For example, row 3 reads both from entry 3.
                    lobjBuySheet.Cells[i, 0].Value = clsBALCommon.gobjclsFunction.Moneyformat((lobjMBP.SpreadMbp[y].BuyNoOfOrders).ToString(), 0);
                    lobjBuySheet.Cells[i, 1].Value = clsBALCommon.gobjclsFunction.Moneyformat((lobjMBP.SpreadMbp[y].buyqty).ToString(), 0);
                    // Segment F prices use DecimalSettingforCdx places, and other segments use
                    // mintDecimalCount.
                    if (lobjMBP.IntRespHeader.Segment.ToString() == "F")
                    {
                        lobjBuySheet.Cells[i, 2].Value = clsBALCommon.gobjclsFunction.Moneyformat((lobjMBP.SpreadMbp[y].BuyPrice).ToString(), clsVariables.DecimalSettingforCdx);
                    }
                    else
                    {
                        lobjBuySheet.Cells[i, 2].Value = clsBALCommon.gobjclsFunction.Moneyformat((lobjMBP.SpreadMbp[y].BuyPrice).ToString(), mintDecimalCount);

                    }
                    // Buy totals weight each BuyPrice by its buyqty. For example, 100 at 2.00 and
                    // 100 at 4.00 average 3.00.
                    dblTotalQty1 += (lobjMBP.SpreadMbp[y].buyqty);
                    dblTotalAmt1 += (lobjMBP.SpreadMbp[y].BuyPrice * lobjMBP.SpreadMbp[y].buyqty);
                    y = y + 1;

                    if (lobjMBP.IntRespHeader.Segment.ToString() == "F")
                    {
                        lobjSellSheet.Cells[i, 0].Value = clsBALCommon.gobjclsFunction.Moneyformat((lobjMBP.SpreadMbp[z].SellPrice).ToString(), clsVariables.DecimalSettingforCdx);
                    }
                    else
                    {
                        lobjSellSheet.Cells[i, 0].Value = clsBALCommon.gobjclsFunction.Moneyformat((lobjMBP.SpreadMbp[z].SellPrice).ToString(), mintDecimalCount);

                    }
                    lobjSellSheet.Cells[i, 1].Value = clsBALCommon.gobjclsFunction.Moneyformat((lobjMBP.SpreadMbp[z].SellQty).ToString(), 0);
                    lobjSellSheet.Cells[i, 2].Value = clsBALCommon.gobjclsFunction.Moneyformat((lobjMBP.SpreadMbp[z].SellNoOfOrders).ToString(), 0);
                    dblTotalQty2 += (lobjMBP.SpreadMbp[z].SellQty);
                    dblTotalAmt2 += (lobjMBP.SpreadMbp[z].SellPrice * lobjMBP.SpreadMbp[z].SellQty);
                    z = z + 1;
                }

                lobjBuySheet.Cells[5, 1].Value = clsBALCommon.gobjclsFunction.Moneyformat((dblTotalQty1).ToString(), 0);
                lobjSellSheet.Cells[5, 1].Value = clsBALCommon.gobjclsFunction.Moneyformat((dblTotalQty2).ToString(), 0);
                // A zero total quantity stores 0 rather than dividing.
                if (dblTotalQty1 == 0)
                {
                    lobjBuySheet.Cells[5, 2].Value = 0d;
                }
                else
                {
                    if (lobjMBP.IntRespHeader.Segment.ToString() == "F")
                    {
                        lobjBuySheet.Cells[5, 2].Value = clsBALCommon.gobjclsFunction.Moneyformat(Convert.ToString(dblTotalAmt1 / dblTotalQty1), clsVariables.DecimalSettingforCdx);
                    }
                    else
                    {
                        lobjBuySheet.Cells[5, 2].Value = clsBALCommon.gobjclsFunction.Moneyformat(Convert.ToString(dblTotalAmt1 / dblTotalQty1), mintDecimalCount);

                    }
                }
                if (dblTotalQty2 == 0)
                {
                    lobjSellSheet.Cells[5, 0].Value = 0d;
                }
                else
                {
                    if (lobjMBP.IntRespHeader.Segment.ToString() == "F")
                    {
                        lobjSellSheet.Cells[5, 0].Value = clsBALCommon.gobjclsFunction.Moneyformat(Convert.ToString((dblTotalAmt2) / dblTotalQty2), clsVariables.DecimalSettingforCdx);
                    }
                    else
                    {
                        lobjSellSheet.Cells[5, 0].Value = clsBALCommon.gobjclsFunction.Moneyformat(Convert.ToString((dblTotalAmt2) / dblTotalQty2), mintDecimalCount);
                    }
                }

                if (lstrExchID == "NSE")
                {
                    fpBSEBuy_Sheet1 = lobjBuySheet;
                    fpBSESell_Sheet1 = lobjSellSheet;
                }
                else if (lstrExchID == "BSE")
                {
                    fpBSEBuy_Sheet1 = lobjBuySheet;
                    fpBSESell_Sheet1 = lobjSellSheet;
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.CONSOLE_LOG, "frmshortMktbyprice", "LoadExchSpreadData",
                   ex, string.Empty, clsConstantsEnums.EnumCriticality.MINOR, clsConstantsEnums.EnumRespOutputColor.SUCCESS, string.Empty, clsConstantsEnums.EnumRequestType.ERROR_LOG);
            }
        }

        /// <summary>
        /// Broadcast handlers use BeginInvoke, so the feed thread does not wait for the UI. The
        /// guard tests the shared gobjfrmShortMktByPrice instance rather than this form, and it is
        /// tested again when the marshalled call runs.
        /// </summary>
        private void mobjBroadCastSocket_OnMBPBcastArrival(INT_MBP_BCAST MBP)
        {
            try
            {
                if (clsMain.gobjFrmMdi.gobjfrmShortMktByPrice != null && !clsMain.gobjFrmMdi.gobjfrmShortMktByPrice.IsDisposed)
                {
                    if (InvokeRequired)
                    {
                        // BeginInvoke returns at once. The marshalled call re-enters this method
                        // on the UI thread, where InvokeRequired is false and the paint runs.
                        this.BeginInvoke(new ORSResp(mobjBroadCastSocket_OnMBPBcastArrival), new object[] { MBP });
                        return;
                    }
                    UpdateFromNSEBroadcast(MBP);
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.CONSOLE_LOG, "frmMBP", "mobjBroadCastSocket_OnMBPBcastArrival",
                   ex, string.Empty, clsConstantsEnums.EnumCriticality.MINOR, clsConstantsEnums.EnumRespOutputColor.SUCCESS, string.Empty, clsConstantsEnums.EnumRequestType.ERROR_LOG);
            }
        }

        private void mobjBroadCastSocket_OnMBPAssetBcastArrival(INT_MBP_BCAST MBP)
        {
            try
            {
                // Same guard as the NSE handler: nothing is painted while the shared instance is
                // null or disposed.
                if (clsMain.gobjFrmMdi.gobjfrmShortMktByPrice != null && !clsMain.gobjFrmMdi.gobjfrmShortMktByPrice.IsDisposed)
                {
                    if (InvokeRequired)
                    {
                        // The call is queued to the UI thread without waiting, as for the MBP
                        // broadcast.
                        this.BeginInvoke(new ORSResp(mobjBroadCastSocket_OnMBPAssetBcastArrival), new object[] { MBP });
                        return;
                    }
                    // Paints only when the instrument's segment is C or F.
                    UpdateFromNSEAssetBroadcast(MBP);
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.CONSOLE_LOG, "frmMBP", "mobjBroadCastSocket_OnMBPAssetBcastArrival",
                   ex, string.Empty, clsConstantsEnums.EnumCriticality.MINOR, clsConstantsEnums.EnumRespOutputColor.SUCCESS, string.Empty, clsConstantsEnums.EnumRequestType.ERROR_LOG);
            }
        }

        private void mobjBroadCastSocket_OnMKTPICBcastArrival(INT_MKT_PIC_DETAIL_BCAST_BSE MKT_PIC)
        {
            try
            {
                if (clsMain.gobjFrmMdi.gobjfrmShortMktByPrice != null && !clsMain.gobjFrmMdi.gobjfrmShortMktByPrice.IsDisposed)
                {
                    if (InvokeRequired)
                    {
                        // The BSE market picture uses ORSResp1, whose parameter type matches this
                        // handler.
                        this.BeginInvoke(new ORSResp1(mobjBroadCastSocket_OnMKTPICBcastArrival), new object[] { MKT_PIC });
                        return;
                    }
                    // BSE broadcasts are painted without any segment check.
                    UpdateFromBSEBroadcast(MKT_PIC);
                }
            }
            catch (Exception ex)
            {
                // Failures here are logged under the NSE handler's method name,
                // mobjBroadCastSocket_OnMBPBcastArrival.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.CONSOLE_LOG, "frmMBP", "mobjBroadCastSocket_OnMBPBcastArrival",
                   ex, string.Empty, clsConstantsEnums.EnumCriticality.MINOR, clsConstantsEnums.EnumRespOutputColor.SUCCESS, string.Empty, clsConstantsEnums.EnumRequestType.ERROR_LOG);
            }
        }

        /// <summary>
        /// Paints an NSE broadcast only for segments other than C and F. Those two go through
        /// UpdateFromNSEAssetBroadcast, so for a given instrument only one of the two handlers
        /// paints.
        /// </summary>
        private void UpdateFromNSEBroadcast(INT_MBP_BCAST lobjMBP)
        {
            try
            {
                Int64 dblTotalQty1 = 0;
                Int64 dblTotalQty2 = 0;
                double dblTotalAmt1 = 0;
                double dblTotalAmt2 = 0;
                // GetSegment is indexed with MsInstrument, so the instrument must be a key in that
                // collection before any broadcast arrives.
                string lstrSegment = clsBALCommon.gobjclsVariable.GetSegment[MsInstrument];

                if (lstrSegment != "C" && lstrSegment != "F")
                {
                    // NoOfRecords sets how many MboMbpData entries are examined. Every entry whose
                    // token matches repaints rows 0 to 5.
                    for (int lintRecord = 0; lintRecord < lobjMBP.NoOfRecords; lintRecord++)
                    {
                        // Records for other tokens are skipped. The token is compared as text with
                        // MsSecurityID.
                        if (lobjMBP.MboMbpData[lintRecord].Token_Id.ToString() != MsSecurityID)
                            continue;

                        // smbpThread is static, so the grid writes of every instance of this form
                        // run under one lock.
                        System.Threading.Monitor.Enter(smbpThread);
                        for (int i = 0; i <= 4; i++)
                        {
                            // Level i of the matching entry fills row i on both sheets.
                            var lobjLevel = lobjMBP.MboMbpData[lintRecord].MBPRecords[i];

                            // The buy order count goes to column 0 with no decimals.
                            fpBSEBuy_Sheet1.Cells[i, 0].Value = clsBALCommon.gobjclsFunction.Moneyformat(lobjLevel.BuyNoOfOrders.ToString(), 0);
                            // When BbBuySellFlg starts with '1', the quantity is written as text
                            // with a trailing "*" instead of as a formatted value. The same flag
                            // marks the sell quantity below.
                            if (lobjLevel.BbBuySellFlg[0] == '1')
                            {
                                fpBSEBuy_Sheet1.Cells[i, 1].Text = clsBALCommon.gobjclsFunction.Moneyformat(lobjLevel.BuyQty.ToString(), 0) + "*";
                            }
                            else
                            {
                                fpBSEBuy_Sheet1.Cells[i, 1].Value = clsBALCommon.gobjclsFunction.Moneyformat(lobjLevel.BuyQty.ToString(), 0);
                            }
                            // Prices here always use mintDecimalCount, whatever the segment.
                            fpBSEBuy_Sheet1.Cells[i, 2].Value = clsBALCommon.gobjclsFunction.Moneyformat(lobjLevel.BuyPrice.ToString(), mintDecimalCount);
                            // Each level adds its quantity, and its price times quantity, toward
                            // the weighted average shown in row 5.
                            dblTotalQty1 += lobjLevel.BuyQty;
                            dblTotalAmt1 += lobjLevel.BuyPrice * lobjLevel.BuyQty;

                            // The sell price is written to column 0, mirroring the reply painters.
                            fpBSESell_Sheet1.Cells[i, 0].Value = clsBALCommon.gobjclsFunction.Moneyformat(lobjLevel.SellPrice.ToString(), mintDecimalCount);
                            if (lobjLevel.BbBuySellFlg[0] == '1')
                            {
                                fpBSESell_Sheet1.Cells[i, 1].Text = clsBALCommon.gobjclsFunction.Moneyformat(lobjLevel.SellQty.ToString(), 0) + "*";
                            }
                            else
                            {
                                fpBSESell_Sheet1.Cells[i, 1].Value = clsBALCommon.gobjclsFunction.Moneyformat(lobjLevel.SellQty.ToString(), 0);
                            }
                            // The sell order count goes to column 2.
                            fpBSESell_Sheet1.Cells[i, 2].Value = clsBALCommon.gobjclsFunction.Moneyformat(lobjLevel.SellNoOfOrders.ToString(), 0);
                            dblTotalQty2 += lobjLevel.SellQty;
                            dblTotalAmt2 += lobjLevel.SellPrice * lobjLevel.SellQty;
                        }

                        // Row 5 receives the total quantities in column 1 of both sheets.
                        fpBSEBuy_Sheet1.Cells[5, 1].Value = clsBALCommon.gobjclsFunction.Moneyformat(dblTotalQty1.ToString(), 0);
                        fpBSESell_Sheet1.Cells[5, 1].Value = clsBALCommon.gobjclsFunction.Moneyformat(dblTotalQty2.ToString(), 0);
                        // A zero buy total stores a raw 0. Otherwise the weighted average is
                        // formatted with mintDecimalCount.
                        if (dblTotalQty1 == 0)
                        {
                            fpBSEBuy_Sheet1.Cells[5, 2].Value = 0d;
                        }
                        else
                        {
                            fpBSEBuy_Sheet1.Cells[5, 2].Value = clsBALCommon.gobjclsFunction.Moneyformat(Convert.ToString(dblTotalAmt1 / dblTotalQty1), mintDecimalCount);
                        }
                        if (dblTotalQty2 == 0)
                        {
                            fpBSESell_Sheet1.Cells[5, 0].Value = 0d;
                        }
                        else
                        {
                            fpBSESell_Sheet1.Cells[5, 0].Value = clsBALCommon.gobjclsFunction.Moneyformat(Convert.ToString(dblTotalAmt2 / dblTotalQty2), mintDecimalCount);
                        }
                        System.Threading.Monitor.Exit(smbpThread);
                    }
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.CONSOLE_LOG, "frmMktByPrice", "UpdateFromNSEBroadcast",
                   ex, string.Empty, clsConstantsEnums.EnumCriticality.MINOR, clsConstantsEnums.EnumRespOutputColor.SUCCESS, string.Empty, clsConstantsEnums.EnumRequestType.ERROR_LOG);
            }
        }

        /// <summary>
        /// Counterpart for segments C and F. Level prices and averages use DecimalSettingforCdx
        /// places.
        /// </summary>
        private void UpdateFromNSEAssetBroadcast(INT_MBP_BCAST lobjMBP)
        {
            try
            {
                Int64 dblTotalQty1 = 0;
                Int64 dblTotalQty2 = 0;
                double dblTotalAmt1 = 0;
                double dblTotalAmt2 = 0;
                // Looked up with MsInstrument exactly as in UpdateFromNSEBroadcast, so one of the
                // two handlers paints and the other skips.
                string lstrSegment = clsBALCommon.gobjclsVariable.GetSegment[MsInstrument];

                if (lstrSegment == "C" || lstrSegment == "F")
                {
                    for (int lintRecord = 0; lintRecord < lobjMBP.NoOfRecords; lintRecord++)
                    {
                        // Records are matched by comparing the token text with MsSecurityID.
                        if (lobjMBP.MboMbpData[lintRecord].Token_Id.ToString() != MsSecurityID)
                            continue;

                        System.Threading.Monitor.Enter(smbpThread);
                        for (int i = 0; i <= 4; i++)
                        {
                            var lobjLevel = lobjMBP.MboMbpData[lintRecord].MBPRecords[i];

                            fpBSEBuy_Sheet1.Cells[i, 0].Value = clsBALCommon.gobjclsFunction.Moneyformat(lobjLevel.BuyNoOfOrders.ToString(), 0);
                            // The same '1' flag test adds the trailing "*" to the buy quantity.
                            if (lobjLevel.BbBuySellFlg[0] == '1')
                            {
                                fpBSEBuy_Sheet1.Cells[i, 1].Text = clsBALCommon.gobjclsFunction.Moneyformat(lobjLevel.BuyQty.ToString(), 0) + "*";
                            }
                            else
                            {
                                fpBSEBuy_Sheet1.Cells[i, 1].Value = clsBALCommon.gobjclsFunction.Moneyformat(lobjLevel.BuyQty.ToString(), 0);
                            }
                            fpBSEBuy_Sheet1.Cells[i, 2].Value = clsBALCommon.gobjclsFunction.Moneyformat(lobjLevel.BuyPrice.ToString(), clsVariables.DecimalSettingforCdx);
                            dblTotalQty1 += lobjLevel.BuyQty;
                            dblTotalAmt1 += lobjLevel.BuyPrice * lobjLevel.BuyQty;

                            fpBSESell_Sheet1.Cells[i, 0].Value = clsBALCommon.gobjclsFunction.Moneyformat(lobjLevel.SellPrice.ToString(), clsVariables.DecimalSettingforCdx);
                            if (lobjLevel.BbBuySellFlg[0] == '1')
                            {
                                fpBSESell_Sheet1.Cells[i, 1].Text = clsBALCommon.gobjclsFunction.Moneyformat(lobjLevel.SellQty.ToString(), 0) + "*";
                            }
                            else
                            {
                                fpBSESell_Sheet1.Cells[i, 1].Value = clsBALCommon.gobjclsFunction.Moneyformat(lobjLevel.SellQty.ToString(), 0);
                            }
                            fpBSESell_Sheet1.Cells[i, 2].Value = clsBALCommon.gobjclsFunction.Moneyformat(lobjLevel.SellNoOfOrders.ToString(), 0);
                            dblTotalQty2 += lobjLevel.SellQty;
                            dblTotalAmt2 += lobjLevel.SellPrice * lobjLevel.SellQty;
                        }

                        // The totals row has the same layout as in the other painters.
                        fpBSEBuy_Sheet1.Cells[5, 1].Value = clsBALCommon.gobjclsFunction.Moneyformat(dblTotalQty1.ToString(), 0);
                        fpBSESell_Sheet1.Cells[5, 1].Value = clsBALCommon.gobjclsFunction.Moneyformat(dblTotalQty2.ToString(), 0);
                        // Zero totals store 0. Otherwise the averages use DecimalSettingforCdx
                        // places.
                        if (dblTotalQty1 == 0)
                        {
                            fpBSEBuy_Sheet1.Cells[5, 2].Value = 0d;
                        }
                        else
                        {
                            fpBSEBuy_Sheet1.Cells[5, 2].Value = clsBALCommon.gobjclsFunction.Moneyformat(Convert.ToString(dblTotalAmt1 / dblTotalQty1), clsVariables.DecimalSettingforCdx);
                        }
                        if (dblTotalQty2 == 0)
                        {
                            fpBSESell_Sheet1.Cells[5, 0].Value = 0d;
                        }
                        else
                        {
                            fpBSESell_Sheet1.Cells[5, 0].Value = clsBALCommon.gobjclsFunction.Moneyformat(Convert.ToString(dblTotalAmt2 / dblTotalQty2), clsVariables.DecimalSettingforCdx);
                        }
                        System.Threading.Monitor.Exit(smbpThread);
                    }
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.CONSOLE_LOG, "mnuShortMBP", "UpdateFromNSEAssetBroadcast",
                   ex, string.Empty, clsConstantsEnums.EnumCriticality.MINOR, clsConstantsEnums.EnumRespOutputColor.SUCCESS, string.Empty, clsConstantsEnums.EnumRequestType.ERROR_LOG);
            }
        }

        /// <summary>
        /// Paints a BSE market-picture broadcast. It has no segment filter and no "*" marker, takes
        /// order counts from BestBuyOrders and BestSellOrders, and formats prices with
        /// mintDecimalCount.
        /// </summary>
        private void UpdateFromBSEBroadcast(INT_MKT_PIC_DETAIL_BCAST_BSE lobjMBP)
        {
            try
            {
                Int64 dblTotalQty1 = 0;
                Int64 dblTotalQty2 = 0;
                double dblTotalAmt1 = 0;
                double dblTotalAmt2 = 0;

                // Every record is examined, and only those whose token text equals MsSecurityID
                // are painted.
                for (int lintRecord = 0; lintRecord < lobjMBP.NoOfRecords; lintRecord++)
                {
                    if (lobjMBP.MboMbpData[lintRecord].Token_Id.ToString() != MsSecurityID)
                        continue;

                    // Takes the same static lock as the NSE painters around the grid writes.
                    System.Threading.Monitor.Enter(smbpThread);
                    for (int i = 0; i <= 4; i++)
                    {
                        var lobjLevel = lobjMBP.MboMbpData[lintRecord].MBPRecords[i];

                        // Order counts come from BestBuyOrders here and from BestSellOrders on the
                        // sell side.
                        fpBSEBuy_Sheet1.Cells[i, 0].Value = clsBALCommon.gobjclsFunction.Moneyformat(lobjLevel.BestBuyOrders.ToString(), 0);
                        fpBSEBuy_Sheet1.Cells[i, 1].Value = clsBALCommon.gobjclsFunction.Moneyformat(lobjLevel.BuyQty.ToString(), 0);
                        fpBSEBuy_Sheet1.Cells[i, 2].Value = clsBALCommon.gobjclsFunction.Moneyformat(lobjLevel.BuyPrice.ToString(), mintDecimalCount);
                        dblTotalQty1 += lobjLevel.BuyQty;
                        dblTotalAmt1 += lobjLevel.BuyPrice * lobjLevel.BuyQty;

                        fpBSESell_Sheet1.Cells[i, 0].Value = clsBALCommon.gobjclsFunction.Moneyformat(lobjLevel.SellPrice.ToString(), mintDecimalCount);
                        // Quantities are always written as formatted values, with no "*" marker.
                        fpBSESell_Sheet1.Cells[i, 1].Value = clsBALCommon.gobjclsFunction.Moneyformat(lobjLevel.SellQty.ToString(), 0);
                        fpBSESell_Sheet1.Cells[i, 2].Value = clsBALCommon.gobjclsFunction.Moneyformat(lobjLevel.BestSellOrders.ToString(), 0);
                        dblTotalQty2 += lobjLevel.SellQty;
                        dblTotalAmt2 += lobjLevel.SellPrice * lobjLevel.SellQty;
                    }

                    fpBSEBuy_Sheet1.Cells[5, 1].Value = clsBALCommon.gobjclsFunction.Moneyformat(dblTotalQty1.ToString(), 0);
                    fpBSESell_Sheet1.Cells[5, 1].Value = clsBALCommon.gobjclsFunction.Moneyformat(dblTotalQty2.ToString(), 0);
                    // Zero totals store 0 instead of dividing.
                    if (dblTotalQty1 == 0)
                    {
                        fpBSEBuy_Sheet1.Cells[5, 2].Value = 0d;
                    }
                    else
                    {
                        fpBSEBuy_Sheet1.Cells[5, 2].Value = clsBALCommon.gobjclsFunction.Moneyformat(Convert.ToString(dblTotalAmt1 / dblTotalQty1), mintDecimalCount);
                    }
                    if (dblTotalQty2 == 0)
                    {
                        fpBSESell_Sheet1.Cells[5, 0].Value = 0d;
                    }
                    else
                    {
                        fpBSESell_Sheet1.Cells[5, 0].Value = clsBALCommon.gobjclsFunction.Moneyformat(Convert.ToString(dblTotalAmt2 / dblTotalQty2), mintDecimalCount);
                    }
                    System.Threading.Monitor.Exit(smbpThread);
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.CONSOLE_LOG, "mnuShortMBP", "UpdateFromBSEBroadcast",
                   ex, string.Empty, clsConstantsEnums.EnumCriticality.MINOR, clsConstantsEnums.EnumRespOutputColor.SUCCESS, string.Empty, clsConstantsEnums.EnumRequestType.ERROR_LOG);
            }
        }

        /// <summary>
        /// Broadcast tokens and event handlers are removed before the socket references are
        /// cleared, so no reply or broadcast handler of this form runs after it closes. The
        /// collection key has the form MsExchangeId-MsInstrument-MsSecurityID, for example
        /// "NSE-EQUITY-1234".
        /// </summary>
        private void frmShortMktByPrice_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                // Both exchanges are tried, and each is skipped while its stored security ID is
                // empty.
                UnSubscribeBcastEvents("NSE");
                UnSubscribeBcastEvents("BSE");
                UnSubscribeEvents();
                // The key is built from the current property values, so MsExchangeId, MsInstrument
                // and MsSecurityID should not change while the form is open.
                clsBALCommon.gobjclsVariable.GobjMBPCollection.Remove(MsExchangeId + "-" + MsInstrument + "-" + MsSecurityID);
                // The streamer is told to unregister only in Streamer or Closing mode, the same
                // modes in which the reply handlers register.
                if (clsVariables.RegistryBCastMode == clsConstantsEnums.EnumBCastMode.Streamer || clsVariables.RegistryBCastMode == clsConstantsEnums.EnumBCastMode.Closing)
                {
                    // A fresh clsStreamerBCast builds the unregister request from the exchange,
                    // security, instrument and MsMktType.
                    mobjStreamerBCast = new RaldeVia.MiraVex.clsStreamerBCast();
                    byte[] strCODE = null;
                    strCODE = mobjStreamerBCast.UnRegTokenIdFromStreamer(MsExchangeId, MsSecurityID, MsInstrument, MsMktType);
                    // The unregister request goes through the MDI form, the same route the
                    // register request took.
                    clsMain.gobjFrmMdi.SendDataToStreamer(strCODE);
                }
                // These are cleared last because UnSubscribeEvents dereferences both.
                mobjBroadCastSocket = null;
                mobjSocket = null;
            }
            catch (Exception ex)
            {
                // This catch logs under mnuShortMBP_Click with CRITICAL criticality, the only
                // catch in the form that uses that level.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.CONSOLE_LOG, "mnuShortMBP_Click", "mnuShortMBP_Click",
                   ex, string.Empty, clsConstantsEnums.EnumCriticality.CRITICAL, clsConstantsEnums.EnumRespOutputColor.SUCCESS, string.Empty, clsConstantsEnums.EnumRequestType.ERROR_LOG);
            }
        }

        /// <summary>
        /// Escape reaches this handler even while a grid has focus, because KeyPreview is on.
        /// </summary>
        private void frmShortMktByPrice_KeyDown(object sender, KeyEventArgs e)
        {
            // Only Escape is handled here.
            if (e.KeyCode == Keys.Escape)
            {
                // UnloadForm closes the form and then disposes it.
                UnloadForm();
            }
        }

        /// <summary>
        /// Close raises FormClosing, which detaches every handler, before Dispose runs.
        /// </summary>
        public void UnloadForm()
        {
            try
            {
                Close();
                // base.Dispose runs only after Close has finished its FormClosing work.
                base.Dispose();
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.CONSOLE_LOG, "frmMktByPrice", "UnloadForm",
                   ex, string.Empty, clsConstantsEnums.EnumCriticality.MINOR, clsConstantsEnums.EnumRespOutputColor.SUCCESS, string.Empty, clsConstantsEnums.EnumRequestType.ERROR_LOG);
            }
        }

        private void frmShortMktByPrice_Activated(object sender, EventArgs e)
        {
            // Records this form as the application's active form each time it is activated.
            clsBALCommon.gobjclsVariable.ActiveForm = this;
        }
    }
}
