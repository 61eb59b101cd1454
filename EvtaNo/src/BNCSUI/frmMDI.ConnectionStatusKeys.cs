/*
 * Keeps the main MDI window's shared actions together. It opens the simultaneous order entry
 * window after checking the selected row in the active child, and shows the change-password
 * dialog. It sends fixed-width market watch and index data requests to the ORS connection, keeps
 * the status-strip connection label current, opens bulk order create and handles global
 * keystrokes. Each request fills a struct header, calls Twiddle, turns the struct into bytes with
 * RawSerialize and hands them to SendDataToOrs. Single-instance windows are held in gobjfrm
 * fields, created on first use and reshown and repopulated later. Methods that touch controls from
 * other threads go through Invoke first.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using RaldeVia.DrataVex.MarketWatch;
using System.Runtime.InteropServices;
using RaldeVia.DrataVex.BcastLib;
using RaldeVia.MiraVex;
using RaldeVia.BRAVERELComponentLayer.InteractiveLib;
using static RaldeVia.MiraVex.clsConstantsEnums;
using INT_MKT_WATCH_UPD_REQ = RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure.INT_MKT_WATCH_UPD_REQ;
using INT_INDEX_DATA_REQ = RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure.INT_INDEX_DATA_REQ;
namespace EvtaNo.BNCSUI
{
    public partial class frmMDI : Form
    {
        #region METHODS
        #region Public Methods 
        /// <summary>
        /// Opens or reshows the single simultaneous order entry window, but only from a market
        /// watch, blotter, MBP or market-by-price child. Derivative rows (instrument type flagged
        /// in coll_FUTURES or coll_OPTIONS) are refused for spread market type "SS" and for
        /// across-exchange mode, each with a warning. Exceptions are logged, not thrown.
        /// </summary>
        public void OpenSimultaneousOrderEntry()
        {
            try
            {
                // With no active child this is null, so the GetType call below throws and the
                // catch logs it; nothing opens.
                Form ActiveForm = clsMain.gobjFrmMdi.ActiveMdiChild;

                // Each branch replaces only the snapshot that matches its form type with the
                // child's current selection.
                MarketWatchSnapShot objSnapShot = new MarketWatchSnapShot();
                BlotterSnapShot objBlotter = new BlotterSnapShot();
                MBPSnapshot objMBPSnapShot = new MBPSnapshot();

                if (ActiveForm.GetType() == typeof(frmMarketWatch))
                {
                    // A market watch window that is not registered in gobjMarketWatchCollection
                    // returns without opening anything.
                    if (clsBALCommon.gobjclsVariable.gobjMarketWatchCollection.ContainsValue(ActiveForm))
                    {

                        objSnapShot = ((frmMarketWatch)ActiveForm).mwControl1.GetDetailsOfCurrentRow();
                        // Only rows with a security ID and a derivative instrument type get the
                        // checks below. Other rows, including an empty selection, skip them, and
                        // the window still opens.
                        if (objSnapShot.SecurityID != string.Empty && objSnapShot.SecurityID != null &&
                            (clsBALCommon.gobjclsVariable.coll_FUTURES[objSnapShot.InstrumentType.Trim()] ||
                            clsBALCommon.gobjclsVariable.coll_OPTIONS[objSnapShot.InstrumentType.Trim()]))
                        {
                            if (objSnapShot.MktType == "SS")
                            {
                                clsBALCommon.gobjclsFunction.MessageBoxShow("Spread Orders not Allowed", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                return;
                            }
                            // Across-exchange mode blocks derivatives. Otherwise the shared
                            // same-exchange flag for market watch is set before the window opens.
                            if (clsVariables.fromMktWtSimultaneousAcrossExch)
                            {
                                clsBALCommon.gobjclsFunction.MessageBoxShow("Derivative Orders not Allowed Across Exch", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                return;
                            }
                            else
                            {
                                clsVariables.fromMktWtSimultaneousSameExch = true;
                            }
                        }
                    }
                    else
                    {
                        return;
                    }
                }
                else if (ActiveForm.GetType() == typeof(frmBlotter))
                {
                    // Unlike the market watch branch, a blotter row with an empty or null security
                    // ID returns without opening the window.
                    objBlotter = ((frmBlotter)ActiveForm).GetBlotterSnapShot();
                    if (objBlotter.SecurityId != string.Empty && objBlotter.SecurityId != null)
                    {
                        if (clsBALCommon.gobjclsVariable.coll_FUTURES[objBlotter.InstrumentType.Trim()] ||
                            clsBALCommon.gobjclsVariable.coll_OPTIONS[objBlotter.InstrumentType.Trim()])
                        {
                            if (objBlotter.MktType == "SS")
                            {
                                clsBALCommon.gobjclsFunction.MessageBoxShow("Spread Simultaneous Orders not Allowed", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                return;
                            }
                            // Uses the blotter's own across-exchange flag and, when it is clear,
                            // sets the blotter same-exchange flag.
                            if (clsVariables.fromBlotterSimultaneousAcrossExch)
                            {
                                clsBALCommon.gobjclsFunction.MessageBoxShow("Derivative Orders not Allowed Across Exch", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                return;
                            }
                            else
                            {
                                clsVariables.fromBlotterSimultaneousSameExch = true;
                            }
                        }
                    }
                    else
                    {
                        return;
                    }
                }
                else if (ActiveForm.GetType() == typeof(frmMBP))
                {

                    // The MBP branch checks both the blotter and the market watch across-exchange
                    // flags and sets no same-exchange flag of its own.
                    objMBPSnapShot = ((frmMBP)ActiveForm).GetMBPSnapshot();
                    if (objMBPSnapShot.security != string.Empty && objMBPSnapShot.security != null &&
                        (clsBALCommon.gobjclsVariable.coll_FUTURES[objMBPSnapShot.instrument.Trim()] ||
                        clsBALCommon.gobjclsVariable.coll_OPTIONS[objMBPSnapShot.instrument.Trim()]))
                    {
                        if (objMBPSnapShot.mktTyp == "SS")
                        {
                            clsBALCommon.gobjclsFunction.MessageBoxShow("Spread Simultaneous Orders not Allowed", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            return;
                        }
                        if (clsVariables.fromBlotterSimultaneousAcrossExch || clsVariables.fromMktWtSimultaneousAcrossExch)
                        {
                            clsBALCommon.gobjclsFunction.MessageBoxShow("Derivative Orders not Allowed Across Exch", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            return;
                        }
                    }

                }
                else if (ActiveForm.GetType() == typeof(frmMktByPrice))
                {

                }
                else
                {
                    // Any other child type returns here. A market-by-price child passes straight
                    // through to the opening code with no checks.
                    return;
                }

                // The first call builds the window with the socket layer, owned by this form and
                // centred on screen. Later calls reposition it with GROW and resubscribe its
                // events. In both paths PopulateData runs after Show and before Focus, so the data
                // is reloaded on every open.
                if (gobjfrmSimultaneousOrderEntry == null)
                {
                    gobjfrmSimultaneousOrderEntry = new frmSimultaneousOrderEntry(mobjSocketLayer);
                    gobjfrmSimultaneousOrderEntry.Owner = this;
                    gobjfrmSimultaneousOrderEntry.StartPosition = FormStartPosition.CenterScreen;
                    gobjfrmSimultaneousOrderEntry.Show();
                    gobjfrmSimultaneousOrderEntry.PopulateData();
                    gobjfrmSimultaneousOrderEntry.Focus();
                }
                else
                {
                    SettingsManager.SetFormPosition(gobjfrmSimultaneousOrderEntry, EnumFormPosition.GROW);
                    // Only the reuse path calls SubscribeEvents here.
                    gobjfrmSimultaneousOrderEntry.SubscribeEvents();
                    gobjfrmSimultaneousOrderEntry.Show();
                    gobjfrmSimultaneousOrderEntry.PopulateData();
                    gobjfrmSimultaneousOrderEntry.Focus();

                }
            }
            catch (Exception Ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(EnumLogFOR.NORMAL_ERROR_LOG, "OpenSimultaneousOrderEntry",
                "OpenSimultaneousOrderEntry", Ex, string.Empty, EnumCriticality.HIGH, EnumRespOutputColor.RED, string.Empty, EnumRequestType.NORMAL);

            }
        }

        /// <summary>
        /// Shows the change-password dialog modally over the main form and blocks until it is
        /// closed. A new instance is built when the field is null or disposed. Because a form shown
        /// with ShowDialog is hidden, not disposed, on close, later calls normally reuse the same
        /// instance.
        /// </summary>
        public void ChnPwdShowdialogLoad()
        {
            if (clsMain.gobjFrmMdi.gobjfrmChangePassword == null || clsMain.gobjFrmMdi.gobjfrmChangePassword.IsDisposed)
            {
                // The constructor takes the socket layer by ref.
                clsMain.gobjFrmMdi.gobjfrmChangePassword = new frmChangePassword(ref mobjSocketLayer);
                clsMain.gobjFrmMdi.gobjfrmChangePassword.Owner = clsMain.gobjFrmMdi;
                clsMain.gobjFrmMdi.gobjfrmChangePassword.ShowInTaskbar = false;
                clsMain.gobjFrmMdi.gobjfrmChangePassword.StartPosition = FormStartPosition.CenterParent;
                clsMain.gobjFrmMdi.gobjfrmChangePassword.ShowDialog();
            }
            else
            {
                // Activate runs before ShowDialog on the existing instance, which then opens
                // modally again.
                clsMain.gobjFrmMdi.gobjfrmChangePassword.Activate();
                clsMain.gobjFrmMdi.gobjfrmChangePassword.ShowDialog();
            }

        }
        
        /// <summary>
        /// Builds a market watch update request for one security and sends it to ORS. Text fields
        /// are padded to fixed widths: exchange 4 for exchid and 24 for the header, token 30,
        /// market type 5 and segment 1. For example "NSE" becomes "NSE " in exchid. PadRight never
        /// truncates, so a longer value keeps its full length.
        /// </summary>
        public void Start_MktWatch_Tcp(string tokenid, string exchange, string marketType, string instrument)
        {
            INT_MKT_WATCH_UPD_REQ intreq = new INT_MKT_WATCH_UPD_REQ();
            try
            {


                // SeqNo and MsgLength are fixed values here, unlike GetIndexData, which takes the
                // length from the struct size.
                intreq.IntReqHeader.SeqNo = 1000;
                intreq.exchid = exchange.PadRight(4).ToCharArray();
                // A LoginID that cannot convert to an int throws; the catch logs it and nothing is
                // sent.
                intreq.IntReqHeader.UserIdOrLogPktId = Convert.ToInt32(clsBALCommon.gobjclsVariable.LoginID);
                intreq.IntReqHeader.UserTypeOrLogInfoType = Convert.ToString(clsBALCommon.gobjclsLogin.UserType).ToCharArray();
                // The comparison is exact and case-sensitive. For "EQUITY" the equity transcode
                // and segment "E" are used. Any other value, even "equity", takes the F&O
                // transcode and looks up its upper-cased name in GetSegment.
                if (instrument == "EQUITY")
                {
                    intreq.IntReqHeader.InternalTransCode = Convert.ToInt16(EnumInternalTranscode.INT_MKT_W_REQ);
                    intreq.IntReqHeader.Segment = "E".ToCharArray();
                }
                else
                {
                    intreq.IntReqHeader.InternalTransCode = Convert.ToInt16(EnumInternalTranscode.INT_MKT_W_REQ_FO);
                    intreq.IntReqHeader.Segment = clsBALCommon.gobjclsVariable.GetSegment[instrument.ToUpper()].PadRight(1).ToCharArray(); ;
                }

                intreq.IntReqHeader.MsgLength = 64;
                intreq.IntReqHeader.ExcgId = exchange.PadRight(24).ToCharArray();
                intreq.SecurityId = tokenid.PadRight(30).ToCharArray();
                intreq.MktType = marketType.PadRight(5).ToCharArray();

                // Twiddle runs after every field is set and before RawSerialize turns the struct
                // into bytes, the same order GetIndexData uses.
                intreq.Twiddle();
                byte[] req = clsBALCommon.RawSerialize(intreq);
                clsMain.gobjFrmMdi.SendDataToOrs(req);

            }
            catch (Exception Ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(EnumLogFOR.NORMAL_ERROR_LOG, "Start_MktWatch_Tcp",
                    "Start_MktWatch_Tcp", Ex, string.Empty, EnumCriticality.HIGH, EnumRespOutputColor.RED, string.Empty, EnumRequestType.NORMAL);

            }

        }
        
        /// <summary>
        /// Shows a modal warning, owned by frm, that the pending order modification has not been
        /// sent yet. It only informs the user and changes no state.
        /// </summary>
        public void ClearOEModificationReq(SegmentType segment, Form frm)
        {
            MessageBox.Show(frm, "Your Current Order Modification Request" + System.Environment.NewLine + "has not yet been Sent." + System.Environment.NewLine + System.Environment.NewLine + "Please Unload the Form to Continue!", clsBALCommon.gobjclsVariable.MessageboxTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
        }
        
        /// <summary>
        /// Runs the Exit menu handler directly, so quitting after a password change takes the same
        /// path as the menu.
        /// </summary>
        public void PopToQuitAppAfterChangePasswrd()
        {
            mnuExit_Click(this, new EventArgs());
        }
        #endregion

        #region Private Methods
        
        /// <summary>
        /// Clears the status label of the active index combo and finds the index's exchange in
        /// INDEX_MASTER to choose the segment. It then sends an index data request. gbIndexCombo
        /// selects the name source: inquiryIndex for "0", or the selected item of tscbInquiry,
        /// tscbInquiry1 or tscbInquiry2 for "1", "2" or "3".
        /// </summary>
        private void GetIndexData(String inquiryIndex)
        {
            INT_INDEX_DATA_REQ intreq = new INT_INDEX_DATA_REQ();

                DataTable objDtbl;
                string strQuery = string.Empty;
                try
                {

                    // Only "1" to "3" clear a label; "0" and other values leave all labels as they
                    // are.
                    switch (gbIndexCombo)
                    {
                        case "1":
                            tslIndex.Text = string.Empty;
                            break;
                        case "2":
                            tslIndex1.Text = string.Empty;
                            break;
                        case "3":
                            tslIndex2.Text = string.Empty;
                            break;

                    }

                    // Single quotes are doubled so they stay inside the SQL literal, for example
                    // O'X becomes 'O''X'. A null name becomes an empty string.
                    strQuery = "Select IM_EXCH_ID FROM INDEX_MASTER WHERE IM_INDEX_NAME='" + (inquiryIndex ?? string.Empty).Replace("'", "''") + "'";
                    objDtbl = clsBALCommon.gobjclsFunction.ExecuteReaderMasters(strQuery);

                    // With no row, ExcgId and Segment keep their struct defaults and the request
                    // is still built.
                    if (objDtbl != null && objDtbl.Rows.Count > 0)
                    {
                        intreq.IntReqHeader.ExcgId = objDtbl.Rows[0]["IM_EXCH_ID"].ToString().PadRight(6).ToCharArray();
                        // When both the equity and derivative flags are on, the later "D"
                        // assignment wins. Exchanges other than NSE and BSE leave Segment unset.
                        if (objDtbl.Rows[0]["IM_EXCH_ID"].ToString() == "NSE")
                        {
                            if (clsVariables.gblnNSE)
                            {
                                intreq.IntReqHeader.Segment = "E".ToCharArray();
                            }
                            if (clsVariables.gblnNSEDrv)
                            {
                                intreq.IntReqHeader.Segment = "D".ToCharArray();
                            }
                        }
                        else if (objDtbl.Rows[0]["IM_EXCH_ID"].ToString() == "BSE")
                        {
                            if (clsVariables.gblnBSE)
                            {
                                intreq.IntReqHeader.Segment = "E".ToCharArray();
                            }
                            if (clsVariables.gblnBSEDrv)
                            {
                                intreq.IntReqHeader.Segment = "D".ToCharArray();
                            }
                        }
                    }

                    intreq.IntReqHeader.InternalTransCode = Convert.ToInt16(EnumInternalTranscode.INT_INDEX_DATA_REQ);
                    // The length is the marshalled size of the whole struct, header included.
                    intreq.IntReqHeader.MsgLength = (short)System.Runtime.InteropServices.Marshal.SizeOf(intreq);
                    intreq.IntReqHeader.UserIdOrLogPktId = Convert.ToInt32(clsBALCommon.gobjclsVariable.LoginID);
                    intreq.IntReqHeader.UserTypeOrLogInfoType = Convert.ToString(clsBALCommon.gobjclsLogin.UserType).ToCharArray();


                    if (gbIndexCombo == "0")
                    {
                        intreq.IndexName = inquiryIndex.PadRight(21).ToCharArray();
                    }

                    // A combo with no selection has a null SelectedItem, so ToString throws and
                    // the catch logs it at LOW criticality.
                    if (gbIndexCombo == "1")
                    {
                        intreq.IndexName = tscbInquiry.SelectedItem.ToString().PadRight(21).ToCharArray();
                    }
                    if (gbIndexCombo == "2")
                    {
                        intreq.IndexName = tscbInquiry1.SelectedItem.ToString().PadRight(21).ToCharArray();
                    }
                    if (gbIndexCombo == "3")
                    {
                        intreq.IndexName = tscbInquiry2.SelectedItem.ToString().PadRight(21).ToCharArray();
                    }

                    // A name that getString reports as null or empty sends nothing, although the
                    // label was already cleared above.
                    if (String.IsNullOrEmpty(clsBALCommon.gobjclsFunction.getString(intreq.IndexName)))
                    {
                        return;
                    }
                    intreq.Twiddle();
                    byte[] req = clsBALCommon.RawSerialize(intreq);
                    clsMain.gobjFrmMdi.SendDataToOrs(req);
                }

                catch (Exception Ex)
                {
                    clsBALCommon.gobjclsFunction.LogInformation(EnumLogFOR.NORMAL_ERROR_LOG, "frmMDI", "GetIndexData",
                   Ex, string.Empty, EnumCriticality.LOW, EnumRespOutputColor.RED, string.Empty, EnumRequestType.NORMAL);

                }
        }
        #region Session Status

        /// <summary>
        /// Sets the text and colour of tslIsConnected from the socket states. Called from another
        /// thread, it reruns itself on the UI thread through Invoke and returns. In OEBCAST and
        /// OEBCAST_MW modes both the ORS socket and the selective broadcast socket count; in other
        /// modes only the ORS socket counts.
        /// </summary>
        public void SetConnectionStatus()
        {
            try
            {
                if (this.InvokeRequired)
                {
                    Invoke(new GeneralEvent(SetConnectionStatus));
                    return;
                }
                if ((clsVariables.RegistryBCastMode == EnumBCastMode.OEBCAST) || (clsVariables.RegistryBCastMode == EnumBCastMode.OEBCAST_MW))
                {
                    // Because && binds tighter than ||, this branch is taken when the selective
                    // broadcast object or its socket is missing, or when neither socket is
                    // connecting.
                    if (mobjSelectiveBcast == null || mobjSelectiveBcast.mobjSelectiveSock == null || ((mobjSocketLayer.mobjMartixSock.State != RaldeVia.BRAVERELComponentLayer.BRAVERELOrsSocket.WinsockStates.WINSOCKSENNAX_STATE_CONNECTING)) && ((mobjSelectiveBcast.mobjSelectiveSock.State != RaldeVia.BRAVERELComponentLayer.BRAVERELOrsSocket.WinsockStates.WINSOCKSENNAX_STATE_CONNECTING)))
                    {
                        // Shows Disconnected when the streamer is missing or either socket is
                        // CLOSED or DEAD. Any other mix, such as both sockets CONNECTED, shows
                        // Connected.
                        if (mobjSelectiveBcast == null || mobjSelectiveBcast.mobjSelectiveSock == null || (mobjSelectiveBcast.mobjSelectiveSock.State == RaldeVia.BRAVERELComponentLayer.BRAVERELOrsSocket.WinsockStates.WINSOCKSENNAX_STATE_CLOSED) || (mobjSelectiveBcast.mobjSelectiveSock.State == RaldeVia.BRAVERELComponentLayer.BRAVERELOrsSocket.WinsockStates.WINSOCKSENNAX_STATE_DEAD) || (mobjSocketLayer.mobjMartixSock.State == RaldeVia.BRAVERELComponentLayer.BRAVERELOrsSocket.WinsockStates.WINSOCKSENNAX_STATE_CLOSED) || (mobjSocketLayer.mobjMartixSock.State == RaldeVia.BRAVERELComponentLayer.BRAVERELOrsSocket.WinsockStates.WINSOCKSENNAX_STATE_DEAD))
                        {
                            tslIsConnected.Text = "Disconnected";
                            tslIsConnected.ForeColor = Color.Red;

                        }

                        else
                        {
                            tslIsConnected.Text = "Connected";
                            tslIsConnected.ForeColor = Color.Green;
                        }
                    }


                    else if (mobjSocketLayer.mobjMartixSock.State == RaldeVia.BRAVERELComponentLayer.BRAVERELOrsSocket.WinsockStates.WINSOCKSENNAX_STATE_CONNECTING)
                    {
                        // Reached only while a socket is connecting. ORS is tested first, so when
                        // both sockets are connecting the label says Reconnecting ORS.
                        tslIsConnected.Text = "Reconnecting ORS";
                        tslIsConnected.ForeColor = Color.Blue;
                    }
                    else if ((mobjSelectiveBcast.mobjSelectiveSock.State == RaldeVia.BRAVERELComponentLayer.BRAVERELOrsSocket.WinsockStates.WINSOCKSENNAX_STATE_CONNECTING))
                    {
                        tslIsConnected.Text = "Reconnecting Streamer";
                        tslIsConnected.ForeColor = Color.Blue;
                    }

                }
                else
                {
                    // Without broadcast mode only the ORS socket matters: CONNECTING shows blue,
                    // CONNECTED shows green, and every other state shows red Disconnected.
                    if (mobjSocketLayer.mobjMartixSock.State != RaldeVia.BRAVERELComponentLayer.BRAVERELOrsSocket.WinsockStates.WINSOCKSENNAX_STATE_CONNECTING)
                    {
                        if (mobjSocketLayer.mobjMartixSock.State != RaldeVia.BRAVERELComponentLayer.BRAVERELOrsSocket.WinsockStates.WINSOCKSENNAX_STATE_CONNECTED)
                        {
                            tslIsConnected.Text = "Disconnected";
                            tslIsConnected.ForeColor = Color.Red;
                        }
                        else
                        {
                            tslIsConnected.Text = "Connected";
                            tslIsConnected.ForeColor = Color.Green;
                        }
                    }
                    else
                    {
                        tslIsConnected.Text = "Reconnecting ORS";
                        tslIsConnected.ForeColor = Color.Blue;
                    }

                }


            }
            catch (Exception Ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(EnumLogFOR.NORMAL_ERROR_LOG, "SetConnectionStatus",
                    string.Empty, Ex, string.Empty, EnumCriticality.HIGH, EnumRespOutputColor.RED, string.Empty, EnumRequestType.NORMAL);

            }

        }
        #endregion

        #region Bulk Order Create

        /// <summary>
        /// Keeps a single bulk order window. The first call builds it from the blotter snapshot and
        /// quantities. Later calls move it to top centre, show it and reload it with the new
        /// snapshot through LoadData.
        /// </summary>
        public void OpenBulkOrderCreate(BlotterSnapShot snapshot, BlotterQuantity quantitySnapshot)
        {
            if (clsMain.gobjFrmMdi.gobjfrmBulkOrderCreate == null)
            {
                clsMain.gobjFrmMdi.gobjfrmBulkOrderCreate = new frmBulkOrderCreate(snapshot, quantitySnapshot, mobjSocketLayer);
                clsMain.gobjFrmMdi.gobjfrmBulkOrderCreate.Owner = this;
                clsMain.gobjFrmMdi.gobjfrmBulkOrderCreate.Show();
                clsMain.gobjFrmMdi.gobjfrmBulkOrderCreate.Focus();
            }
            else
            {
                SettingsManager.SetFormPosition(gobjfrmBulkOrderCreate, EnumFormPosition.TOPCENTER);
                clsMain.gobjFrmMdi.gobjfrmBulkOrderCreate.Show();
                clsMain.gobjFrmMdi.gobjfrmBulkOrderCreate.LoadData(snapshot, quantitySnapshot, mobjSocketLayer);
                clsMain.gobjFrmMdi.gobjfrmBulkOrderCreate.Focus();
            }
        }
        #endregion

        #region Key Events Assign
        /// <summary>
        /// The keypad plus key opens buy and the keypad minus key opens sell. Speedex operators
        /// with no client ID chosen and users of type 'Q' get neither shortcut.
        /// </summary>
        private void frmMDI_KeyUp_1(object sender, KeyEventArgs e)
        {

            if (clsBALCommon.gobjclsLogin.UserType == clsBALCommon.gobjclsVariable.OPERATOR_SPEEDEX_USER)
            {
                if (((clsVariables.gstrClientId == string.Empty) || (clsVariables.gstrClientId == null)))
                {
                    return;
                }
            }

            if (clsBALCommon.gobjclsLogin.UserType == 'Q')
            {
                return;
            }
            if (e.KeyCode == Keys.Add)
            {
                mnuBuy_Click(this, new EventArgs());
            }
            if (e.KeyCode == Keys.Subtract)
            {
                // A minus typed in the financial calculator's txtProfitLoss box stays in that box,
                // so negative values can be entered without opening a sell order.
                if (gobjfrmFinancialCalculator != null && ActiveMdiChild == gobjfrmFinancialCalculator && gobjfrmFinancialCalculator.ActiveControl.Name == "txtProfitLoss")
                {
                    return;
                }

                mnuSell_Click(sender, e);
            }


        }

        /// <summary>
        /// Keeps the menu caption and the shared gsIndexMenuName matched to the chosen index item.
        /// </summary>
        private void mnuIndex_DropDownItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            mnuIndex.Text = e.ClickedItem.Text;
            clsVariables.gsIndexMenuName = mnuIndex.Text;
        }
        
        /// <summary>
        /// With the system messages window open, Ctrl+G, Ctrl+R and Ctrl+T switch its tab. Ctrl+H
        /// opens ad hoc hold release under the same user checks as the buy and sell keys; Ctrl+F
        /// takes no action in this handler. Alt keys are either marked handled or passed on to the
        /// active grid.
        /// </summary>
        private void frmMDI_KeyDown(object sender, KeyEventArgs e)
        {
            if (gobjfrmSystemMessages != null)
            {

                if (e.Control)
                {
                    switch (e.KeyCode)
                    {
                        case Keys.G:
                            gobjfrmSystemMessages.SelectTab(EnumMessage.GENERAL);
                            break;
                        case Keys.R:
                            gobjfrmSystemMessages.SelectTab(EnumMessage.RECOMMENDATION);
                            break;
                        case Keys.T:
                            gobjfrmSystemMessages.SelectTab(EnumMessage.TRACE_STATUS);
                            break;
                    }
                }
            }


            if (e.Control)
            {
                if (e.KeyCode == Keys.H)
                {


                    if (clsBALCommon.gobjclsLogin.UserType == clsBALCommon.gobjclsVariable.OPERATOR_SPEEDEX_USER)
                    {
                        if (((clsVariables.gstrClientId == string.Empty) || (clsVariables.gstrClientId == null)))
                        {
                            return;
                        }
                    }

                    if (clsBALCommon.gobjclsLogin.UserType == 'Q')
                    {
                        return;
                    }

                    // The click handler opens the form first; if it exists, its tab order and
                    // control positions are then reset.
                    mnuadhocHoldRelease_Click(sender, e);
                    if (gobjfrmAdhocHoldRelease != null)
                    {
                        gobjfrmAdhocHoldRelease.tabIndexValueBank();
                        gobjfrmAdhocHoldRelease.LoadControlPosition();
                        return;
                    }
                }
                else if (e.KeyCode == Keys.F)
                {
                    if (clsBALCommon.gobjclsLogin.UserType == clsBALCommon.gobjclsVariable.OPERATOR_SPEEDEX_USER)
                    { return; }
                    if (clsBALCommon.gobjclsLogin.UserType == 'Q')
                    { return; }

                }

            }
            if (e.Alt)
            {
                if (e.KeyCode == Keys.A || e.KeyCode == Keys.O || e.KeyCode == Keys.L || e.KeyCode == Keys.M
                    || e.KeyCode == Keys.Space || e.KeyCode == Keys.Q || e.KeyCode == Keys.S || e.KeyCode == Keys.N
                    || e.KeyCode == Keys.W || e.KeyCode == Keys.C || e.KeyCode == Keys.F4 || e.KeyCode == Keys.T
                    || e.KeyCode == Keys.I)
                {
                    // The listed Alt combinations are marked handled here; Alt+F4 also closes the
                    // main window.
                    e.Handled = true;
                    if (e.KeyCode == Keys.F4)
                    {
                        this.Close();
                    }
                }
                else
                {
                    // SuppressKeyPress also sets Handled, so the key produces no character. The
                    // same arguments are passed on, so the grid still sees the Alt combination.
                    e.SuppressKeyPress = true;
                    Form frm = clsMain.gobjFrmMdi.ActiveMdiChild;
                    if (frm != null)
                    {
                        if (frm.GetType() == typeof(frmBlotter))
                        {
                            ((frmBlotter)frm).fpMainSpread_KeyDown(sender, e);
                        }
                        // A market watch gets the key only when it is registered in
                        // gobjMarketWatchCollection, the same rule OpenSimultaneousOrderEntry
                        // uses.
                        if (frm.GetType() == typeof(frmMarketWatch))
                        {
                            if (clsBALCommon.gobjclsVariable.gobjMarketWatchCollection.ContainsValue(frm))
                            {
                                ((frmMarketWatch)frm).mwControl1.fpMainSpread_KeyDown(sender, e);
                            }
                        }
                    }
                }
                #endregion
            }
        }
        /// <summary>
        /// Moves to the UI thread, then sets the new OI indicator on the status screen. If
        /// gobjfrmStatusScreen is null, the exception is caught and logged at LOW criticality.
        /// </summary>
        private void SetImage()
        {
            try
            {
                if (this.InvokeRequired)
                {
                    Invoke(new GeneralEvent(SetImage));
                    return;
                }

                gobjfrmStatusScreen.SetNewOIStatus(true);
            }
            catch (Exception Ex)
            {

                clsBALCommon.gobjclsFunction.LogInformation(EnumLogFOR.NORMAL_ERROR_LOG, "frmMDI- SetImage", "frmMDI : SetImage",
                    Ex, string.Empty, EnumCriticality.LOW, EnumRespOutputColor.RED, string.Empty, EnumRequestType.NORMAL);
            }
        }
        #endregion
        #endregion
    }
}
