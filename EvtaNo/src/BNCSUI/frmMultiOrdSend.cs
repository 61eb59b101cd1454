/*
 * Lists the ORDER_SLICING rows that are due, lets the dealer send, retain or delete them, and
 * keeps the table and each parent's outstanding quantity in step with what was done.
 * PopulateSlices or DisplaySlicedData fill the sheet: DisplaySlicedOrder copies each stored row
 * and hands VT rows to DisplayVTOrder, which sizes them from live exchange volume and writes the
 * next slice time back; PopulatePrice then resolves named prices. btnSend_Click records the chosen
 * rows in _listSerialNo, _rowCollection and mobjDctOrdersToBeSent and starts a background worker
 * that sends one order per serial and deletes the sent slices. The worker's completion handler
 * reconciles every parent gathered in _oiCollection and hides the form through CloseForm, while
 * socket response handlers match replies through the global MultiOrdSeqNum that each send
 * refreshes.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using RaldeVia.MiraVex;
using FarPoint.Win.Spread;

namespace EvtaNo.BNCSUI
{
    /// <summary>
    /// Dealer screen over ORDER_SLICING. It lists the slices that are due and lets the dealer send,
    /// retain or delete them. When done it hides instead of disposing, so the same instance is
    /// shown again next time. After a send or delete, the outstanding quantity of every touched
    /// parent order is reconciled.
    /// </summary>
    public class frmMultiOrdSend : Form
    {
        /// <summary>
        /// OS_ORDER_TIME is stored as 24-hour time with no date. Every write pairs it with the
        /// seconds value in OS_ORDER_TIME_SEC.
        /// </summary>
        private const string _timeStringFormat = "HH:mm:ss";
        /// <summary>
        /// 1-based send cursor into _rowCollection. A value above _listSerialNo.Count means the
        /// tick-driven batch is finished, and 0 means idle.
        /// </summary>
        private int _rowIndex;
        /// <summary>
        /// Serial numbers picked for the current send, duplicates included. They are joined into
        /// the IN list of the DELETE that removes the sent non-VT slices.
        /// </summary>
        private List<int> _listSerialNo;
        /// <summary>
        /// Maps send position (from 1) to sheet row index. Add throws on a repeated key, so
        /// InitializeVariables must recreate it before another selection pass.
        /// </summary>
        private Dictionary<Int32, Int32> _rowCollection;
        /// <summary>
        /// Set of parent order numbers (key and value are equal) whose outstanding quantity is
        /// reconciled with CalcOutOIBSliceStatusOI after a send or delete. Being a set, each parent
        /// is reconciled once.
        /// </summary>
        private Dictionary<double, double> _oiCollection;
        /// <summary>
        /// Source of the order-entry, spread and error response events this form listens to. It
        /// stays null when the parameterless constructor is used. SubscribeEvents then adds no
        /// handlers, so the response-driven steps never run: stopping tmrUnload and collecting
        /// parents from spread replies and two-leg error replies.
        /// </summary>
        private clsSocketLayer _socketLayer;
        /// <summary>
        /// Guards the socket subscriptions against double registration, since every populate calls
        /// SubscribeEvents.
        /// </summary>
        private bool eventsubscribe;
        /// <summary>
        /// Maps serial number text to sheet row index text for the background send. A serial shown
        /// on several rows is kept once, for its first row.
        /// </summary>
        private Dictionary<String, String> mobjDctOrdersToBeSent = new Dictionary<String, String>();
        /// <summary>
        /// Screen position for a hidden form. It is filled through the out parameters of
        /// SetFormPosition in PopulateSlices and DisplaySlicedData and copied straight into Top;
        /// _left below is handled the same way for Left. No other code reads either value.
        /// </summary>
        int _top;
        int _left;

        #region Constants for fpMainSheet 

        /// <summary>
        /// Column keys for the sheet. The same strings are passed to Columns[...] to find a column
        /// index and, in DisplaySlicedOrder and DisplayVTOrder, to read DataRow fields by name. So
        /// the sheet layout loaded for "OIMULTIORDSEND" and the SELECT in PopulateSlices must both
        /// carry them. A name missing from either makes the lookup throw, and the catch around that
        /// step ends it.
        /// </summary>
        private const string OS_EXCH_ID = "OS_EXCH_ID";
        private const string OS_BUY_SELL_IND = "OS_BUY_SELL_IND";
        private const string OS_OPEN_CLOSE = "OS_OPEN_CLOSE";
        private const string OS_COVER_UNCOVER = "OS_COVER_UNCOVER";
        /// <summary>
        /// Parent number. Every read converts it to double, and 0 is the value that means no
        /// parent: the reconciliation loops, the response handlers and PopulatePrice all pass over
        /// it.
        /// </summary>
        private const string OS_InternalRefId = "OS_InternalRefId";
        private const string OS_INSTRUMENT_NAME = "OS_INSTRUMENT_NAME";
        private const string OS_SEM_SMST_SECURITY_ID = "OS_SEM_SMST_SECURITY_ID";
        private const string OS_EXPIRY_DATE = "OS_EXPIRY_DATE";
        private const string OS_STRIKE_PRICE = "OS_STRIKE_PRICE";
        private const string OS_SYMBOL = "OS_SYMBOL";
        private const string OS_OPTION_TYPE = "OS_OPTION_TYPE";
        /// <summary>
        /// Quantity of the slice as shown and sent. Send collects only rows where this reads
        /// non-zero. For VT rows, DisplayVTOrder overwrites the stored value with the computed
        /// slice size before the dealer sees it.
        /// </summary>
        private const string OS_QTY_ORIGINAL = "OS_QTY_ORIGINAL";
        private const string OS_ORDER_PRICE = "OS_ORDER_PRICE";
        private const string OS_TRIGGER_PRICE = "OS_TRIGGER_PRICE";
        private const string OS_PRO_CLIENT = "OS_PRO_CLIENT";
        private const string OS_CLIENT_ID = "OS_CLIENT_ID";
        private const string OS_BTM_EMM_MKT_TYPE = "OS_BTM_EMM_MKT_TYPE";
        private const string OS_BTM_BOOK_TYPE = "OS_BTM_BOOK_TYPE";
        private const string OS_AON_FLG = "OS_AON_FLG";
        private const string OS_MIN_FILL_QTY = "OS_MIN_FILL_QTY";
        private const string OS_COUNTER_BROKER_CODE = "OS_COUNTER_BROKER_CODE";
        private const string OS_ORDER_TIME = "OS_ORDER_TIME";
        /// <summary>
        /// Seconds form of the slice time. It is the only time column PopulateSlices compares with
        /// the cut-offs, so it alone decides whether a slice is due.
        /// </summary>
        private const string OS_ORDER_TIME_SEC = "OS_ORDER_TIME_SEC";
        private const string OS_GOOD_TILL_DATE = "OS_GOOD_TILL_DATE";
        private const string OS_GOOD_TILL_DAYS = "OS_GOOD_TILL_DAYS";
        /// <summary>
        /// Stored as a percentage of the order quantity. The grid shows it converted to an absolute
        /// quantity, and the send paths pass that shown value on as the disclosed quantity.
        /// </summary>
        private const string OS_QTY_DISC = "OS_QTY_DISC";
        private const string OS_SETTLER = "OS_SETTLER";
        private const string OS_REMARKS = "OS_REMARKS";
        /// <summary>
        /// Key of an ORDER_SLICING row. Every delete and update issued from this form filters on
        /// it, and it is read as an int. A VT row split into NSE and BSE legs, or into freeze
        /// pieces, shows the same serial on several grid rows.
        /// </summary>
        private const string OS_SERIAL_NO = "OS_SERIAL_NO";
        /// <summary>
        /// This name is not read from any DataRow. PopulateSlices selects the text itself as a
        /// literal column, so the result still has a column at this position and the
        /// copy-by-position in DisplaySlicedOrder lines up.
        /// </summary>
        private const string OS_AUCTION_NO = "OS_AUCTION_NO";
        private const string OS_LEG_NO = "OS_LEG_NO";
        private const string OS_ORDER_TYPE = "OS_ORDER_TYPE";
        private const string OS_PRODUCT_ID = "OS_PRODUCT_ID";
        /// <summary>
        /// The values tested are "VT" and "PT". VT rows are sized by DisplayVTOrder, reduced in
        /// place when sent and left out of the bulk deletes. PT rows are the only ones
        /// btnDelete_Click removes from the table.
        /// </summary>
        private const string OS_SLICE_TYPE = "OS_SLICE_TYPE";
        /// <summary>
        /// Limit price per slice. In the send paths an empty or zero limit means no limit. In the
        /// grid a stored 999999 is blanked for BSP and SSP rows, and the VT limit checks ignore
        /// 999999.
        /// </summary>
        private const string OS_ORDER_LIMIT_PRICE = "OS_ORDER_LIMIT_PRICE";
        private const string OS_SOURCE_FLG = "OS_SOURCE_FLG";
        private const string OS_Settlement_Type = "OS_Settlement_Type";
        /// <summary>
        /// Market protection. Only BSE equity market orders carry it. The send paths multiply it by
        /// 100 unless it is -1, and every other kind of slice sends 0.
        /// </summary>
        private const string OS_MKTPROT = "OS_MKTPROT";
        /// <summary>
        /// Combined expiry, shown in the expiry column in place of the single expiry for BSP and
        /// SSP rows. The send paths then use that shown text to look up the second-leg security.
        /// </summary>
        private const string OS_COMB_EXPDATE = "OS_COMB_EXPDATE";
        /// <summary>
        /// Percentage of exchange volume growth taken per VT interval. A value of 5 takes 5% of the
        /// growth.
        /// </summary>
        private const string OS_INC_PERC_QTY = "OS_INC_PERC_QTY";
        /// <summary>
        /// Volume basis of a VT slice. Sizing uses "ALL" (both exchanges summed) or "NSE", and any
        /// other value falls to the BSE branch. The discard checks test "ALL", "NSE" and "BSE"
        /// explicitly.
        /// </summary>
        private const string OS_EXCHID_BASE_VOL = "OS_EXCHID_BASE_VOL";
        /// <summary>
        /// The NSE and BSE base volumes (this and the next) are the exchange volumes stored at the
        /// last VT pass. A value of 0 means no baseline yet. The growth since the stored value
        /// sizes the next VT slice.
        /// </summary>
        private const string OS_NSE_BASE_VOL = "OS_NSE_BASE_VOL";
        private const string OS_BSE_BASE_VOL = "OS_BSE_BASE_VOL";
        private const string OS_TIME_INTERVAL = "OS_TIME_INTERVAL";
        /// <summary>
        /// The constant's text is "OS_Limit_Price_Flag". Only the value "T" turns on the VT limit
        /// comparison in DisplayVTOrder.
        /// </summary>
        private const string OS_ORDER_LIMIT_PRICE_FLAG = "OS_Limit_Price_Flag";
        /// <summary>
        /// Estimated length of a background send: 15 ms per order, matching the pause in DoWork.
        /// The slice timer restarts after this delay. Example: 40 orders give 600 ms.
        /// </summary>
        int timeToSendInMS;
        #endregion

        /// <summary>
        /// Container that owns the two timers, so Dispose releases them along with the form.
        /// </summary>
        private IContainer components;
        /// <summary>
        /// Also the form's CancelButton, so Escape raises btnClose_Click and ends in CloseForm,
        /// which hides the form rather than closing it.
        /// </summary>
        private Button btnClose;
        /// <summary>
        /// Public, and the form's AcceptButton, so Enter also raises btnSend_Click.
        /// DisplaySlicedData disables it while the grid is built for that reason.
        /// </summary>
        public Button btnSend;
        private Button btnDelete;
        private Button btnRetain;
        /// <summary>
        /// Starts checked. Every button handler branches on it: when checked, every row counts as
        /// chosen whatever the sheet selection. Its CheckedChanged redraws the selection through
        /// SelectRows.
        /// </summary>
        private CheckBox chkAll;
        /// <summary>
        /// Drives tmrBulk_Tick, the one-slice-per-tick send. The designer sets 50 ms and
        /// PopulateSlices sets 15 ms on every populate.
        /// </summary>
        private Timer tmrBulk;
        /// <summary>
        /// Thirty-second timer behind the unload prompt. tmrBulk_Tick and the response handlers
        /// switch it off, and tmrUnload_Tick may switch it back on.
        /// </summary>
        private Timer tmrUnload;
        private FpSpread fpMainSpread;
        /// <summary>
        /// The only sheet. All row data used by Send, Delete and Retain lives in its cell text and
        /// is re-read from the cells at action time. Nothing is kept from the DataTable once
        /// DisplaySlicedOrder has copied it.
        /// </summary>
        private SheetView fpMainSheet;
        /// <summary>
        /// Runs bwSliceOrdersSend_DoWork off the UI thread. btnSend_Click checks IsBusy first, so
        /// only one background send runs at a time.
        /// </summary>
        private BackgroundWorker bwSliceOrdersSend;
        /// <summary>
        /// Docked panel holding every control. Disabling it locks the whole screen while Send,
        /// Delete or Retain work, and each of those paths enables it again on exit.
        /// </summary>
        private Panel pnlMain;

        /// <summary>
        /// Signature of the socket callbacks, used to re-invoke them on the UI thread.
        /// </summary>
        private delegate void ORSResp(byte[] pRelayDataReceived);

        /// <summary>
        /// Adds an extended window style each time the window handle is created. The unmanaged-code
        /// permission demand runs first and throws SecurityException when the caller lacks that
        /// permission.
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                // The demand runs each time CreateParams is read, and the window is not created if
                // it throws.
                new System.Security.Permissions.SecurityPermission(System.Security.Permissions.SecurityPermissionFlag.UnmanagedCode).Demand();
                CreateParams createParams = base.CreateParams;
                // The OR keeps every extended style the base class already set and adds one more
                // bit.
                createParams.ExStyle = createParams.ExStyle | 0x02000000;
                return createParams;
            }
        }

        /// <summary>
        /// Without a socket layer, SubscribeEvents does nothing and no order responses reach this
        /// form.
        /// </summary>
        public frmMultiOrdSend()
        {
            // InitializeResources reads the sheet and the form settings, so the designer controls
            // must already exist when it runs.
            InitializeComponent();
            InitializeResources();
        }

        /// <summary>
        /// Chains to the parameterless constructor, so the controls exist before the socket layer
        /// is stored. No handlers are added here; PopulateSlices and DisplaySlicedData subscribe
        /// when they fill the grid.
        /// </summary>
        public frmMultiOrdSend(clsSocketLayer socketLayer)
            : this()
        {
            // Kept for the life of the form and read by SubscribeEvents and UnSubscribeEvents each
            // time the form is filled or hidden.
            _socketLayer = socketLayer;
        }

        #region UI Control Events

        /// <summary>
        /// Rows are filled by column position, so the dealer must not be able to reorder columns.
        /// </summary>
        private void frmMultiOrdSend_Load(object sender, EventArgs e)
        {
            try
            {
                fpMainSpread.AllowColumnMove = false;
                // Centres and sizes the form against the main window. A failure here is only
                // logged, and the form still loads.
                SettingsManager.SetFormPosition(this, clsConstantsEnums.EnumFormPosition.CENTERRESIZE);
            }
            catch (Exception exception)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.APPLICATIONLOG, string.Empty, this.Name + " OrderResponse", exception, string.Empty, clsConstantsEnums.EnumCriticality.ERROR, clsConstantsEnums.EnumRespOutputColor.GREY, DateTime.Now.ToString(), clsConstantsEnums.EnumRequestType.SLICEORDERSSEND);
            }
        }

        /// <summary>
        /// Collects the selected rows with a non-zero quantity and hands them to the background
        /// worker. The IsBusy check makes a second press during a send do nothing.
        /// </summary>
        private void btnSend_Click(object sender, EventArgs e)
        {

            try
            {
                if (!bwSliceOrdersSend.IsBusy)
                {
                    int serialNumber = 0;
                    int Count = 0;
                    // The slice timer stays stopped for the whole send. Each early exit below
                    // restarts it, and RunWorkerCompleted restarts it after the send.
                    clsMain.gobjFrmMdi.StopSliceThreadingTimer();
                    #region Initilization
                    // Locks every control before the grid is read, so the selection cannot change
                    // while rows are collected. Each early return below and the catch unlock it
                    // again, and RunWorkerCompleted unlocks it after a send.
                    pnlMain.Enabled = false;
                    // No filled column means the grid is empty.
                    if (fpMainSheet.NonEmptyColumnCount < 1)
                    {
                        pnlMain.Enabled = true;
                        clsMain.gobjFrmMdi.StartSliceThreadingTimer();
                        clsBALCommon.gobjclsFunction.MessageBoxShow("No order to send", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        return;
                    }
                    
                    // _rowCollection keys start at 1 because Count is incremented before each Add.
                    _rowIndex = 1;
                    // Emptied at the start of each send. DoWork empties it again once the delete
                    // statement is built, so one send's serials never carry into the next.
                    mobjDctOrdersToBeSent.Clear();
                    // With ALL checked, every row is taken whatever the sheet selection. Without
                    // it, only the selected rows are considered.
                    if (chkAll.Checked)
                    {
                        // Walks RowCount rather than NonEmptyRowCount, so blank rows left by
                        // DisplayVTOrder are visited too. They drop out through the quantity test
                        // when their text reads as 0.
                        for (int counter = 0; counter < fpMainSheet.Rows.Count; counter++)
                        {
                            // Zero-quantity rows are never sent and never enter the delete list.
                            if (clsBALCommon.gobjclsFunction.ConvertToLong(fpMainSheet.Cells[counter, fpMainSheet.Columns[OS_QTY_ORIGINAL].Index].Text) != 0)
                            {
                                Count++;
                                // A serial that reads as 0 is still collected here. DoWork later
                                // passes over the key "0" without sending, and the delete list
                                // still includes the 0.
                                serialNumber = clsBALCommon.gobjclsFunction.ConvertToInt(fpMainSheet.Cells[counter, fpMainSheet.Columns[OS_SERIAL_NO].Index].Text);
                                _listSerialNo.Add(Convert.ToInt32(serialNumber));
                                // A repeated key throws ArgumentException. The catch then restores
                                // the panel and the slice timer, and the send is abandoned before
                                // the worker starts.
                                _rowCollection.Add(Count, counter);
                                // DisplayVTOrder can show one serial on several rows (the NSE and
                                // BSE legs, or freeze pieces). Only the first row for each serial
                                // is sent by the background worker.
                                if (!mobjDctOrdersToBeSent.ContainsKey(serialNumber.ToString()))
                                {
                                    mobjDctOrdersToBeSent.Add(serialNumber.ToString(), counter.ToString());
                                }
                            }
                        }
                    }
                    else
                    {
                        // Same collection as the ALL branch, applied only to selected rows: the
                        // non-zero quantity filter, position numbering from 1 and one map entry
                        // per serial.
                        for (int counter = 0; counter < fpMainSheet.Rows.Count; counter++)
                        {
                            // Selection is tested on column 1 only. SelectRows selects whole rows,
                            // so this matches any selected row.
                            if (fpMainSheet.IsSelected(counter, 1))
                            {
                                if (clsBALCommon.gobjclsFunction.ConvertToLong(fpMainSheet.Cells[counter, fpMainSheet.Columns[OS_QTY_ORIGINAL].Index].Text) != 0)
                                {
                                    Count++;
                                    serialNumber = clsBALCommon.gobjclsFunction.ConvertToInt(fpMainSheet.Cells[counter, fpMainSheet.Columns[OS_SERIAL_NO].Index].Text);
                                    _listSerialNo.Add(Convert.ToInt32(serialNumber));
                                    _rowCollection.Add(Count, counter);
                                    if (!mobjDctOrdersToBeSent.ContainsKey(serialNumber.ToString()))
                                    {
                                        mobjDctOrdersToBeSent.Add(serialNumber.ToString(), counter.ToString());
                                    }

                                }
                            }
                        }
                    }
                    // Nothing was selected, so the setup is undone and the screen waits for
                    // another press.
                    if (_listSerialNo.Count == 0)
                    {
                        pnlMain.Enabled = true;
                        clsMain.gobjFrmMdi.StartSliceThreadingTimer();

                        _rowIndex = 0;
                        clsBALCommon.gobjclsFunction.MessageBoxShow("Select an order to send", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        return;
                    }

                    // A new set for each batch, so only the parents touched by this send are
                    // reconciled.
                    _oiCollection = new Dictionary<double, double>();
                    #endregion
                    // Held true while a batch is running. CloseForm sets it back to false.
                    clsBALCommon.gobjclsVariable.unloadsliceorder = true;
                    // The estimate counts distinct serials, not collected rows. Example: three
                    // rows sharing two serials give 2 × 15 = 30 ms.
                    if (mobjDctOrdersToBeSent.Count > 0)
                    {
                        timeToSendInMS = 0;
                        timeToSendInMS = mobjDctOrdersToBeSent.Count * 15;
                    }
                    // DoWork sends the orders. RunWorkerCompleted then reconciles the parents,
                    // re-enables the controls, restarts the slice timer and hides the form.
                    bwSliceOrdersSend.RunWorkerAsync();
                }
            }
            catch (Exception emessage)
            {
                // Reaching the catch means the worker did not start, so RunWorkerCompleted will
                // not restore anything. The panel and the slice timer are restored here instead.
                pnlMain.Enabled = true;
                clsMain.gobjFrmMdi.StartSliceThreadingTimer();
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.APPLICATIONLOG, String.Empty, this.Name + " btnSend_Click - Slicing", emessage, String.Empty, clsConstantsEnums.EnumCriticality.ERROR, clsConstantsEnums.EnumRespOutputColor.GREY, DateTime.Now.ToString(), clsConstantsEnums.EnumRequestType.SLICEORDERSSEND);

            }
        }

        /// <summary>
        /// Also reached by the Escape key, since btnClose is the form's CancelButton.
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e)
        {
            try
            {
                CloseForm();
            }
            catch (Exception exception)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.APPLICATIONLOG, string.Empty, this.Name + " btnClose_Click", exception, string.Empty, clsConstantsEnums.EnumCriticality.ERROR, clsConstantsEnums.EnumRespOutputColor.GREY, DateTime.Now.ToString(), clsConstantsEnums.EnumRequestType.SLICEORDERSSEND);
            }
        }

        /// <summary>
        /// Raised by dealer clicks and also by code that changes Checked. PopulateSlices and
        /// DisplaySlicedData set it to true, which raises it only when it was false.
        /// </summary>
        private void chkAll_CheckedChanged(object sender, EventArgs e)
        {
            SelectRows();
        }

       

        /// <summary>
        /// Tick-driven send of one slice per tick, using _rowIndex. After the last slice it deletes
        /// the sent non-VT slices, reconciles the parents and hides the form. Every path that gives
        /// up on a slice advances _rowIndex itself before returning, so the next tick moves on.
        /// </summary>
        private void tmrBulk_Tick(object sender, EventArgs e)
        {
            string qry = string.Empty;
            string sliceInternalRefIds = string.Empty;
            // Parent of the current row. It stays 0 when the cell reads as 0. The success path
            // adds only non-zero parents to the reconciliation set, while the reject paths add the
            // value as read; the reconciliation loop skips 0 either way.
            double lsInternalRefId = 0;
            string lsRetainStat = string.Empty;
            double oiNumber = 0;
            // Stays 0 and is passed as the first argument of every send call.
            double userID = 0;
            string exchangeID = string.Empty;
            string actUserId = string.Empty;
            clsConstantsEnums.EnumInternalTranscode exchangeTranCode;
            string ScripId;
            string security1 = string.Empty;
            string instrumentName, symbol, productType, marketStatus;
            string expiryDate = string.Empty;
            string strikePrice = string.Empty;
            string marketType, orderBookType, customerAccountID, clientID, drvProCli, counterBrokerCode;
            long execNo;
            string ordType, buySell;
            long dQty, qty, execQty;
            double triggerPrice;
            string goodTillDate = string.Empty;
            int aonFlag, spreadOrderUnderL, exec_market_session, exchange, stopLossFlg, mktPriceFlag;
            string remarks, settlor;
            long minQty;
            string execMktType, execNumber, execNoString, source, accountCode;
            int serialno;
            double lsHiddenOrderPrice;
            string lsLimitPrice, sliceType;
            int allocatedLotSize;
            double numMktProt;
            string mktProt, lsOrdPriceStr;
            double lsOrdPrice = 0;
            string qrtQry = string.Empty;

            try
            {
                DataTable dt;
                int rowNum;
                // Past the last position, so the batch is finished.
                if (_rowIndex > _listSerialNo.Count)
                {
                    // Joins every collected serial with commas. Example: serials 41 and 42 give
                    // "41,42". Repeated serials are joined again, which the IN list tolerates.
                    for (int i = 0; i < _listSerialNo.Count; i++)
                    {
                        if (i == 0)
                            sliceInternalRefIds = _listSerialNo[i].ToString();
                        else
                            sliceInternalRefIds = sliceInternalRefIds + "," + _listSerialNo[i].ToString();
                    }
                    // VT slices stay in the table because their quantity is reduced in place on
                    // each send and they are sliced again later. Emptied VT rows are removed by
                    // the DELETE that follows each quantity update.
                    qry = "delete  from ORDER_SLICING where OS_SERIAL_NO in (" + sliceInternalRefIds + ") and OS_SLICE_TYPE <> 'VT'";
                    // The delete runs before reconciliation, so each parent is reconciled against
                    // a table that no longer holds the sent slices.
                    clsBALCommon.gobjclsorderBlotter.UpdateSliceData(qry);

                    #region Calc Out OI Quantity
                    // Each distinct parent touched during the batch is reconciled once, including
                    // parents of slices that were rejected or found no price.
                    if (_oiCollection.Count > 0)
                    {
                        IDictionaryEnumerator als = null;

                        als = _oiCollection.GetEnumerator();
                        // Enumerating through IDictionaryEnumerator boxes each key. The cast back
                        // to double succeeds because every key added to _oiCollection is a double.
                        while (als.MoveNext())
                        {
                            oiNumber = (double)als.Key;
                            if (oiNumber != 0)
                            {
                                clsMain.gobjFrmMdi.gobjfrmBlotter.CalcOutOIBSliceStatusOI(oiNumber);
                            }
                        }
                    }
                    #endregion

                    #region clear rows
                    // Clears the grid before CloseForm hides the form, so a later showing starts
                    // from whatever the next populate finds.
                    ClearRows();
                    #endregion

                    // Marks the send cursor idle again after the batch.
                    _rowIndex = 0;
                    btnClose.Enabled = true;
                    btnSend.Enabled = true;
                    btnRetain.Enabled = true;
                    btnDelete.Enabled = true;
                    // CloseForm removes the response handlers. Replies to the last orders of the
                    // batch that arrive afterwards reach no handler on this form.
                    CloseForm();

                    return;
                }

                // Throws KeyNotFoundException if the cursor has no entry. The catch logs it, and
                // the next tick tries the same position again.
                rowNum = _rowCollection[_rowIndex];
                // The exchange text drives the BSE-or-other exchange flag and the
                // market-protection rule, and it is passed to every price lookup and send call.
                exchangeID = fpMainSheet.Cells[rowNum, fpMainSheet.Columns[OS_EXCH_ID].Index].Text;
                if (rowNum == -1)
                {
                    return;
                }

                // The logged-in user's ID goes out as the acting user on every order, whatever
                // user created the slice.
                actUserId = clsBALCommon.gobjclsLogin.UserId;
                instrumentName = fpMainSheet.Cells[rowNum, fpMainSheet.Columns[OS_INSTRUMENT_NAME].Index].Text;
                symbol = fpMainSheet.Cells[rowNum, fpMainSheet.Columns[OS_SYMBOL].Index].Text;
                productType = fpMainSheet.Cells[rowNum, fpMainSheet.Columns[OS_PRODUCT_ID].Index].Text;

                // Any instrument other than "EQUITY" is sent as a derivative.
                if (instrumentName == "EQUITY")
                {
                    exchangeTranCode = clsConstantsEnums.EnumInternalTranscode.INT_EQU_ORDER_ENTRY;
                }
                else
                {
                    exchangeTranCode = clsConstantsEnums.EnumInternalTranscode.INT_DRV_ORDER_ENTRY;
                    // Expiry and strike are read only for derivatives. For BSP and SSP rows the
                    // shown expiry is the combined one, which the second-leg lookup below matches
                    // against OS_COMB_EXPDATE.
                    expiryDate = fpMainSheet.Cells[rowNum, fpMainSheet.Columns[OS_EXPIRY_DATE].Index].Text;
                    strikePrice = fpMainSheet.Cells[rowNum, fpMainSheet.Columns[OS_STRIKE_PRICE].Index].Text;
                    // The strike is used only in the "price not found" text, and a zero strike is
                    // left out of it.
                    if (strikePrice == "0")
                    {
                        strikePrice = string.Empty;
                    }
                }
                ScripId = fpMainSheet.Cells[rowNum, fpMainSheet.Columns[OS_SEM_SMST_SECURITY_ID].Index].Text;
                marketType = fpMainSheet.Cells[rowNum, fpMainSheet.Columns[OS_BTM_EMM_MKT_TYPE].Index].Text;
                orderBookType = fpMainSheet.Cells[rowNum, fpMainSheet.Columns[OS_BTM_BOOK_TYPE].Index].Text;
                // The customer account is the logged-in entity, not a value taken from the row.
                customerAccountID = clsBALCommon.gobjclsLogin.EntityId;
                clientID = fpMainSheet.Cells[rowNum, fpMainSheet.Columns[OS_CLIENT_ID].Index].Text;
                // The account code is looked up from the client ID for each order. 'Dealer' was
                // already shown as 'Pro' by the populate query, so that is the text looked up.
                accountCode = clsBALCommon.gobjclsValidation.GetAccCode(clientID);
                drvProCli = fpMainSheet.Cells[rowNum, fpMainSheet.Columns[OS_PRO_CLIENT].Index].Text;
                lsInternalRefId = clsBALCommon.gobjclsFunction.ConvertToDouble(fpMainSheet.Cells[rowNum, fpMainSheet.Columns[OS_InternalRefId].Index].Text);
                // A new order has no exchange order number yet, so the numeric and text forms both
                // start at zero.
                execNo = 0;
                execNoString = "0";
                execNumber = "0";
                counterBrokerCode = fpMainSheet.Cells[rowNum, fpMainSheet.Columns[OS_COUNTER_BROKER_CODE].Index].Text;
                // Outright orders go out with "Day" validity. PopulatePrice shows "DAY" in the
                // order-type column to match.
                ordType = "Day";
                buySell = fpMainSheet.Cells[rowNum, fpMainSheet.Columns[OS_BUY_SELL_IND].Index].Text;
                // BSP and SSP are kept whole because later branches match them in full. Any other
                // indicator is cut to its first character.
                if (buySell != "BSP" && buySell != "SSP")
                {
                    // An indicator such as "BUY" becomes "B". An empty indicator makes Substring
                    // throw ArgumentOutOfRangeException, which the catch below logs.
                    buySell = buySell.Substring(0, 1);
                }
                // The disclosed quantity is the absolute value shown in the grid, already
                // converted from the stored percentage when the rows were built.
                dQty = clsBALCommon.gobjclsFunction.ConvertToLong(fpMainSheet.Cells[rowNum, fpMainSheet.Columns[OS_QTY_DISC].Index].Text);
                qty = clsBALCommon.gobjclsFunction.ConvertToLong(fpMainSheet.Cells[rowNum, fpMainSheet.Columns[OS_QTY_ORIGINAL].Index].Text);
                serialno = clsBALCommon.gobjclsFunction.ConvertToInt(fpMainSheet.Cells[rowNum, fpMainSheet.Columns[OS_SERIAL_NO].Index].Text);
                sliceType = fpMainSheet.Cells[rowNum, fpMainSheet.Columns[OS_SLICE_TYPE].Index].Text;
                // VT slice: the sent quantity is taken off the stored VT row. Any VT row whose
                // original and remaining quantities are both 0 is then deleted.
                if (sliceType == "VT")
                {
                    qry = string.Empty;
                    // Example: a VT row holding 1000 with 250 sent is left at 750 in both
                    // OS_QTY_ORIGINAL and OS_QTY_REMAINING.
                    qry = "UPDATE ORDER_SLICING set OS_QTY_ORIGINAL = OS_QTY_ORIGINAL - " + qty + ",OS_QTY_REMAINING = OS_QTY_REMAINING - " + qty + " where OS_SERIAL_NO = " + serialno + " AND OS_SLICE_TYPE= 'VT'";
                    // These table writes happen before the quantity and price checks below, so
                    // they stand even when this slice is then rejected or finds no price.
                    clsBALCommon.gobjclsorderBlotter.UpdateSliceData(qry);
                    qry = "DELETE  FROM ORDER_SLICING WHERE  OS_QTY_ORIGINAL = 0 and OS_QTY_REMAINING = 0 and OS_SLICE_TYPE='VT'";
                    clsBALCommon.gobjclsorderBlotter.UpdateSliceData(qry);

                }

                // Passed through to the send call. Non-VT slices go out with "R" and VT slices
                // with an empty value.
                if (sliceType != "VT")
                {
                    lsRetainStat = "R";
                }
                // The slice asks for more than the parent can take. It is deleted, its parent is
                // queued for reconciliation and the cursor moves on; nothing is sent.
                if (Check_OutQty(lsInternalRefId, qty) == false)
                {
                    _rowIndex++;
                    if (!_oiCollection.ContainsKey(lsInternalRefId))
                    {
                        _oiCollection.Add(lsInternalRefId, lsInternalRefId);
                    }
                    // This delete has no slice-type filter, so a rejected VT slice is removed from
                    // the table as well.
                    qry = "delete  from ORDER_SLICING where OS_SERIAL_NO = " + serialno;
                    clsBALCommon.gobjclsorderBlotter.UpdateSliceData(qry);
                    clsBALCommon.gobjclsFunction.MessageBoxShow("Order quantity exceeding the outstanding quantity for " + symbol + " , " + lsInternalRefId, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
                execQty = 0;
                mktPriceFlag = 0;
                lsOrdPriceStr = fpMainSheet.Cells[rowNum, fpMainSheet.Columns[OS_ORDER_PRICE].Index].Text;
                // "MKT" sends a market order at price 0 and skips the limit rules below.
                if (lsOrdPriceStr == "MKT")
                {
                    mktPriceFlag = 1;
                    lsOrdPrice = 0;
                }
                // Any other non-numeric price text names a price to be taken from the blotter.
                if (mktPriceFlag != 1 && !double.TryParse(lsOrdPriceStr, out lsOrdPrice))
                {
                    if (buySell == "BSP" || buySell == "SSP")
                    {
                        // The name held in the price cell is resolved against the blotter for this
                        // parent and exchange. For BSP and SSP the whole indicator is passed, not
                        // a single letter.
                        lsOrdPriceStr = clsMain.gobjFrmMdi.PickPriceFromBlotter(lsOrdPriceStr, lsInternalRefId, exchangeID, buySell);
                        // A spread lookup reports a miss as an empty string.
                        if (lsOrdPriceStr == string.Empty)
                        {
                            _rowIndex++;
                            if (!_oiCollection.ContainsKey(lsInternalRefId))
                            {
                                _oiCollection.Add(lsInternalRefId, lsInternalRefId);
                            }
                            clsBALCommon.gobjclsFunction.MessageBoxShow("Price not found for " + symbol + " " + expiryDate + " " + strikePrice + " " + lsInternalRefId + " Please refresh the client order book by pressing space bar", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            return;
                        }
                        lsOrdPrice = clsBALCommon.gobjclsFunction.ConvertToDouble(lsOrdPriceStr);
                    }
                    else
                    {
                        lsOrdPriceStr = clsMain.gobjFrmMdi.PickPriceFromBlotter(lsOrdPriceStr, lsInternalRefId, exchangeID, buySell);
                        lsOrdPrice = clsBALCommon.gobjclsFunction.ConvertToDouble(lsOrdPriceStr);
                        // An outright lookup reports a miss as 0.
                        if (lsOrdPrice == 0)
                        {
                            _rowIndex++;
                            if (_oiCollection == null)
                            {
                                _oiCollection = new Dictionary<double, double>();
                            }
                            if (!_oiCollection.ContainsKey(lsInternalRefId))
                            {
                                _oiCollection.Add(lsInternalRefId, lsInternalRefId);
                            }
                            clsBALCommon.gobjclsFunction.MessageBoxShow("Price not found for " + symbol + " " + expiryDate + " " + strikePrice + " " + lsInternalRefId + " Please refresh the client order book by pressing space bar", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            return;
                        }
                    }
                }

                // The limit text and its number are both kept: the text for the BSP and SSP empty
                // and "0" tests, the number for the comparisons.
                lsLimitPrice = fpMainSheet.Cells[rowNum, fpMainSheet.Columns[OS_ORDER_LIMIT_PRICE].Index].Text;
                lsHiddenOrderPrice = clsBALCommon.gobjclsFunction.ConvertToDouble(fpMainSheet.Cells[rowNum, fpMainSheet.Columns[OS_ORDER_LIMIT_PRICE].Index].Text);
                // Limit rule: a buy is never sent above its limit and a sell never below it.
                // Example: a buy at 105 with a limit of 100 goes at 100, and a sell at 95 with a
                // limit of 100 goes at 100.
                if (mktPriceFlag != 1)
                {
                    // Spreads use the limit only when its text is neither empty nor "0".
                    if (buySell == "BSP" && lsLimitPrice != string.Empty && lsLimitPrice != "0")
                    {
                        if (lsOrdPrice > lsHiddenOrderPrice)
                        {
                            lsOrdPrice = lsHiddenOrderPrice;
                        }
                    }
                    else if (buySell == "SSP" && lsLimitPrice != string.Empty && lsLimitPrice != "0")
                    {
                        if (lsOrdPrice < lsHiddenOrderPrice)
                        {
                            lsOrdPrice = lsHiddenOrderPrice;
                        }
                    }
                    else if (buySell.Contains("B") && lsHiddenOrderPrice != 0)
                    {
                        // Reached only with a non-zero limit. The side is then set to exactly "B",
                        // so the send calls receive a single letter.
                        buySell = "B";
                        if (lsOrdPrice > lsHiddenOrderPrice)
                        {
                            lsOrdPrice = lsHiddenOrderPrice;
                        }
                    }
                    else if (buySell.Contains("S") && lsHiddenOrderPrice != 0)
                    {
                        buySell = "S";
                        if (lsOrdPrice < lsHiddenOrderPrice)
                        {
                            lsOrdPrice = lsHiddenOrderPrice;
                        }
                    }
                }

                // Trigger price and good-till date are sent as shown in the grid. PopulatePrice
                // has already emptied the good-till date for every non-market row.
                triggerPrice = clsBALCommon.gobjclsFunction.ConvertToDouble(fpMainSheet.Cells[rowNum, fpMainSheet.Columns[OS_TRIGGER_PRICE].Index].Text);
                goodTillDate = fpMainSheet.Cells[rowNum, fpMainSheet.Columns[OS_GOOD_TILL_DATE].Index].Text;
                aonFlag = clsBALCommon.gobjclsFunction.ConvertToInt(fpMainSheet.Cells[rowNum, fpMainSheet.Columns[OS_AON_FLG].Index].Text);
                // No spread-under or market-session value is taken from the row; both are sent as
                // 0 on every path.
                spreadOrderUnderL = 0;
                exec_market_session = 0;
                // Any exchange other than BSE is sent with 1.
                if (exchangeID == "BSE")
                {
                    exchange = 0;
                }
                else
                {
                    exchange = 1;
                }
               
                // Book type "SL" sets the stop-loss flag.
                if (orderBookType == "SL")
                {
                    stopLossFlg = 1;
                }
                else
                {
                    stopLossFlg = 0;
                }
                // Remarks and settlor are sent as shown. For VT rows DisplayVTOrder may have
                // replaced a blank or BSE settlor with a looked-up one.
                remarks = fpMainSheet.Cells[rowNum, fpMainSheet.Columns[OS_REMARKS].Index].Text;
                settlor = fpMainSheet.Cells[rowNum, fpMainSheet.Columns[OS_SETTLER].Index].Text;
                if (instrumentName == "EQUITY")
                {
                    exchangeTranCode = clsConstantsEnums.EnumInternalTranscode.INT_EQU_ORDER_ENTRY;
                }
                else
                {
                    exchangeTranCode = clsConstantsEnums.EnumInternalTranscode.INT_DRV_ORDER_ENTRY;
                }
                // Every send here uses a minimum quantity of 0 and execution market type "A",
                // whatever the row holds in OS_MIN_FILL_QTY.
                minQty = 0;
                execMktType = "A";
                // The source flag is passed through unchanged; the spread call passes it twice.
                source = fpMainSheet.Cells[rowNum, fpMainSheet.Columns[OS_SOURCE_FLG].Index].Text;
                allocatedLotSize = 0;

                mktProt = fpMainSheet.Cells[rowNum, fpMainSheet.Columns[OS_MKTPROT].Index].Text;

                // Market protection applies only to BSE equity market orders and is scaled by 100,
                // except -1, which passes through. Example: 2.5 is sent as 250.
                if (exchangeID == "BSE" && mktPriceFlag == 1 && instrumentName == "EQUITY")
                {
                    numMktProt = clsBALCommon.gobjclsFunction.ConvertToDouble(mktProt);
                    if (numMktProt != -1)
                    {
                        numMktProt = numMktProt * 100;
                    }
                    else
                    {
                        numMktProt = -1;
                    }
                }
                else
                {
                    numMktProt = 0;
                }

                marketStatus = clsBALCommon.gobjclsFunction.GetMktStatus(exchangeID, clsBALCommon.gobjclsVariable.GetSegment[instrumentName], marketType);
                marketStatus = "N";

                // A new sequence number is stored globally before each send. The response handlers
                // compare the response sequence with it to tell replies to this screen's latest
                // order from any other.
                clsBALCommon.gobjclsVariable.MultiOrdSeqNum = clsBALCommon.gobjclsFunction.GetOrderSequenceNumber();

                if (instrumentName != "EQUITY")
                {
                    if (buySell != "BSP" && buySell != "SSP")
                    {
                        // Outright derivative order. The literal arguments (1, 2000, 0D and the
                        // two trailing empty strings) go out the same for every slice; market
                        // protection is not among its arguments.
                        clsMain.gobjFrmMdi.SendOrderDerivative(userID, 1, exchangeID, actUserId, ScripId, marketType, orderBookType, customerAccountID, clientID, drvProCli, execNo, counterBrokerCode, ordType, buySell, dQty, qty, execQty, mktPriceFlag, lsOrdPrice, triggerPrice, goodTillDate, aonFlag, spreadOrderUnderL, exec_market_session, exchange, stopLossFlg, remarks, settlor, exchangeTranCode, minQty, execMktType, productType, marketStatus, lsInternalRefId, clsBALCommon.gobjclsVariable.MultiOrdSeqNum, 2000, 0D, lsRetainStat, accountCode, source, allocatedLotSize, string.Empty, string.Empty);
                    }
                    else
                    {
                        // The spread's second-leg security is looked up by combined expiry and
                        // symbol, with quotes doubled for the SQL literal. With no match it stays
                        // empty.
                        qrtQry = "Select OS_SECURITY_ID1 from ORDER_SLICING where OS_COMB_EXPDATE='" + expiryDate.Replace("'", "''") + "' and OS_SYMBOL= '" + symbol.Replace("'", "''") + "'";
                        // Only the first column of the first returned row is used, whatever the
                        // row count. With no match security1 keeps its empty start value.
                        dt = clsBALCommon.gobjclsorderBlotter.GetSliceData(qrtQry);
                        if (dt != null && dt.Rows.Count > 0)
                        {
                            security1 = dt.Rows[0][0].ToString();
                        }
                        // The BSP and SSP calls differ only in the code string and in the order of
                        // the two leg sides.
                        if (buySell == "BSP")
                        {
                            clsMain.gobjFrmMdi.SendSpreadOrderFromBulk(userID, 1, exchangeID, 2100, actUserId, -4407D, clsBALCommon.gobjclsLogin.UserType.ToString(), customerAccountID, clientID, drvProCli, counterBrokerCode, "21", lsOrdPrice, goodTillDate, minQty, ";", accountCode, settlor, "S", string.Empty, source, ScripId, security1, marketType, orderBookType, "S", "B", 0L, qty, qty, execQty, 0D, mktPriceFlag.ToString(), mktPriceFlag.ToString(), 0D, 0D, 0D, aonFlag.ToString(), spreadOrderUnderL.ToString(), exec_market_session.ToString(), exchange.ToString(), "0", "O", "O", "U", "U", "0", "P", productType, marketStatus, lsInternalRefId, source, clsBALCommon.gobjclsVariable.MultiOrdSeqNum);
                        }
                        else if (buySell == "SSP")
                        {
                            clsMain.gobjFrmMdi.SendSpreadOrderFromBulk(userID, 1, exchangeID, 2100, actUserId, -4407D, clsBALCommon.gobjclsLogin.UserType.ToString(), customerAccountID, clientID, drvProCli, counterBrokerCode, "22", lsOrdPrice, goodTillDate, minQty, ";", accountCode, settlor, "S", string.Empty, source, ScripId, security1, marketType, orderBookType, "B", "S", 0L, qty, qty, execQty, 0D, mktPriceFlag.ToString(), mktPriceFlag.ToString(), 0D, 0D, 0D, aonFlag.ToString(), spreadOrderUnderL.ToString(), exec_market_session.ToString(), exchange.ToString(), "0", "O", "O", "U", "U", "0", "P", productType, marketStatus, lsInternalRefId, source, clsBALCommon.gobjclsVariable.MultiOrdSeqNum);
                        }
                    }
                }
                else
                {
                    // Equity orders are the only ones sent with numMktProt, so market protection
                    // reaches the exchange through this call alone.
                    clsMain.gobjFrmMdi.SendOrderEquity(userID, 1, exchangeID, actUserId, ScripId, marketType, orderBookType, customerAccountID, clientID, drvProCli, execNo, counterBrokerCode, ordType, buySell, dQty, qty, execQty, mktPriceFlag, lsOrdPrice, triggerPrice, goodTillDate, aonFlag, spreadOrderUnderL, exec_market_session, exchange, stopLossFlg, remarks, settlor, exchangeTranCode, minQty, execMktType, execNumber, execNoString, productType, marketStatus, string.Empty, string.Empty, string.Empty, string.Empty, lsInternalRefId, string.Empty, clsBALCommon.gobjclsVariable.MultiOrdSeqNum, 2000, 0D, lsRetainStat, accountCode, source, numMktProt, allocatedLotSize);
                }
                // UpdateSlicingBaseVolume is called for a VT slice only after it has been sent.
                if (sliceType == "VT")
                {
                    clsBALCommon.gobjclsorderBlotter.UpdateSlicingBaseVolume(serialno);
                }
                // tmrUnload is switched off after each successful send, so its unload prompt does
                // not interrupt a batch that is moving.
                tmrUnload.Enabled = false;

                // The cursor and the reconciliation set are advanced here only after a send. The
                // reject paths above do this themselves.
                _rowIndex++;
                if (_oiCollection == null)
                {
                    _oiCollection = new Dictionary<double, double>();
                }
                if (lsInternalRefId != 0)
                {
                    if (!_oiCollection.ContainsKey(lsInternalRefId))
                    {
                        _oiCollection.Add(lsInternalRefId, lsInternalRefId);
                    }
                }



            }
            catch (Exception exception)
            {
                // The catch does not move _rowIndex, so a tick that throws before advancing
                // retries the same position on the next tick.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.APPLICATIONLOG, string.Empty, this.Name + " tmrBulk_Tick", exception, string.Empty, clsConstantsEnums.EnumCriticality.ERROR, clsConstantsEnums.EnumRespOutputColor.GREY, DateTime.Now.ToString(), clsConstantsEnums.EnumRequestType.SLICEORDERSSEND);
            }
        }

        /// <summary>
        /// Deletes only PT slices from ORDER_SLICING. Other slice types leave the grid but stay
        /// stored, and PopulateSlices can show them again. The affected parents are reconciled
        /// afterwards.
        /// </summary>
        private void btnDelete_Click(object sender, EventArgs e)
        {
            try
            {
                // The screen stays locked for the whole handler. Every return path and the catch
                // unlock it again.
                pnlMain.Enabled = false;
                int iSerialNo = 0;
                double oi = 0;
                string sliceType = string.Empty;
                string sQry = string.Empty;

                #region First checking for any row to be deleted
                // A grid with no filled column has nothing to delete. The form is hidden only when
                // it has no rows at all, not when rows exist but are blank.
                if (fpMainSheet.NonEmptyColumnCount < 1)
                {
                    pnlMain.Enabled = true;
                    if (fpMainSheet.RowCount == 0)
                        CloseForm();
                    return;
                }
                #endregion

                #region Checking is there any unload form
                // Refused while the modify/cancel form for sliced orders is open.
                if (clsMain.gobjFrmMdi.gobjfrmModCanSlicedOrder != null)
                {
                    clsBALCommon.gobjclsFunction.MessageBoxShow("To delete the orders unload modification/cancellation form ", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    pnlMain.Enabled = true;

                    if (fpMainSheet.RowCount == 0)
                        CloseForm();
                    return;
                }
                #endregion

                #region User want to delete all
                if (chkAll.Checked == true)
                {
                    // A return of 2 from the confirmation leaves everything as it was.
                    if (2 == clsBALCommon.gobjclsFunction.MessageBoxShowReturn("Want to delete all orders displayed ?", MessageBoxIcon.Question))
                    {
                        pnlMain.Enabled = true;

                        if (fpMainSheet.RowCount == 0)
                            CloseForm();
                        return;
                    }
                    // Only filled rows are walked.
                    for (int i = 0; i < fpMainSheet.NonEmptyRowCount; i++)
                    {
                        iSerialNo = clsBALCommon.gobjclsFunction.ConvertToInt(fpMainSheet.Cells[i, fpMainSheet.Columns[OS_SERIAL_NO].Index].Text);
                        oi = clsBALCommon.gobjclsFunction.ConvertToDouble(fpMainSheet.Cells[i, fpMainSheet.Columns[OS_InternalRefId].Index].Text);
                        sliceType = fpMainSheet.Cells[i, fpMainSheet.Columns[OS_SLICE_TYPE].Index].Text;
                        // The DELETE statement is run through GetSliceData.
                        if (iSerialNo != 0 && sliceType == "PT")
                        {
                            sQry = "delete from ORDER_SLICING where OS_SERIAL_NO = " + iSerialNo;
                            clsBALCommon.gobjclsorderBlotter.GetSliceData(sQry);
                        }

                        // Created on demand, since Delete can run before any send has built the
                        // set.
                        if (_oiCollection == null)
                        {
                            _oiCollection = new Dictionary<double, double>();
                        }
                        // Parents are collected for every walked row, whatever its slice type, so
                        // a row that stays in the table still has its parent reconciled.
                        if (oi != 0)
                        {
                            if (!_oiCollection.ContainsKey(oi))
                            {
                                _oiCollection.Add(oi, oi);
                            }
                        }
                    }
                    #region Execute Proc to reconcile OI Outstanding Quantity here 

                    // The set is reused here rather than recreated, so parents left in it from an
                    // earlier send are reconciled again along with the new ones.
                    if (_oiCollection.Count > 0)
                    {
                        IDictionaryEnumerator als = null;

                        als = _oiCollection.GetEnumerator();
                        while (als.MoveNext())
                        {
                            oi = (double)als.Key;
                            if (oi != 0)
                            {
                                clsMain.gobjFrmMdi.gobjfrmBlotter.CalcOutOIBSliceStatusOI(oi);
                            }
                        }
                    }

                    #endregion

                    // Unlike the selected-rows path, ALL does not call PopulateSlices afterwards,
                    // so nothing reappears in the grid until the next populate.
                    ClearRows();

                    pnlMain.Enabled = true;

                    // ClearRows has just set RowCount to 0, so the form is hidden at this point.
                    if (fpMainSheet.RowCount == 0)
                        CloseForm();
                    return;
                }
                #endregion
                else
                {
                    #region delete only selected order.
                    // Indices of the selected rows in ascending order, gathered before any row is
                    // removed.
                    List<int> delRows = new List<int>();
                    for (int i = 0; i < fpMainSheet.NonEmptyRowCount; i++)
                    {

                        // Selection is tested on column 1, as in btnSend_Click; SelectRows and the
                        // dealer's clicks select whole rows.
                        if (fpMainSheet.IsSelected(i, 1) == true)
                        {

                            iSerialNo = clsBALCommon.gobjclsFunction.ConvertToInt(fpMainSheet.Cells[i, fpMainSheet.Columns[OS_SERIAL_NO].Index].Text);
                            oi = clsBALCommon.gobjclsFunction.ConvertToDouble(fpMainSheet.Cells[i, fpMainSheet.Columns[OS_InternalRefId].Index].Text);
                            sliceType = fpMainSheet.Cells[i, fpMainSheet.Columns[OS_SLICE_TYPE].Index].Text;
                            if (iSerialNo != 0 && sliceType == "PT")
                            {
                                sQry = "delete  from ORDER_SLICING where OS_SERIAL_NO = " + iSerialNo;
                                clsBALCommon.gobjclsorderBlotter.GetSliceData(sQry);
                            }
                            // Every selected row leaves the grid, whatever its type; only the PT
                            // ones were also deleted from the table above.
                            delRows.Add(i);
                        }
                    }
                    // Removing from the highest index down keeps the remaining stored indices
                    // valid. The parent number is read before its row is removed.
                    for (int i = delRows.Count - 1; i >= 0; i--)
                    {
                        oi = clsBALCommon.gobjclsFunction.ConvertToDouble(fpMainSheet.Cells[delRows[i], fpMainSheet.Columns[OS_InternalRefId].Index].Text);
                        fpMainSheet.Rows[delRows[i]].Remove();
                        if (_oiCollection == null)
                        {
                            _oiCollection = new Dictionary<double, double>();
                        }
                        if (oi != 0)
                        {
                            if (!_oiCollection.ContainsKey(oi))
                            {
                                _oiCollection.Add(oi, oi);
                            }
                        }
                    }
                    #endregion
                    //if the order requires to be deleted is virtual order then sequence of events should not be disturbed
                    for (int i = 0; i < fpMainSheet.NonEmptyRowCount; i++)
                    {
                        // If any remaining selected row is VT, the handler returns here, before
                        // PopulateSlices and the reconciliation below.
                        sliceType = fpMainSheet.Cells[i, fpMainSheet.Columns[OS_SLICE_TYPE].Index].Text;
                        if (fpMainSheet.IsSelected(i, 1) == true && sliceType == "VT")
                        {
                            pnlMain.Enabled = true;

                            if (fpMainSheet.RowCount == 0)
                                CloseForm();

                            return;
                        }
                    }

                    // Rebuilding from ORDER_SLICING shows again whatever is still due, including
                    // slices not deleted above.
                    PopulateSlices();

                    #region Call OI Outstanding Reconciliation
                    if (_oiCollection.Count > 0)
                    {
                        IDictionaryEnumerator als = null;

                        als = _oiCollection.GetEnumerator();
                        while (als.MoveNext())
                        {
                            oi = (double)als.Key;
                            if (oi != 0)
                            {
                                clsMain.gobjFrmMdi.gobjfrmBlotter.CalcOutOIBSliceStatusOI(oi);
                            }
                        }
                    }
                    #endregion

                    pnlMain.Enabled = true;

                    // The form hides only when the rebuild from ORDER_SLICING found nothing due.
                    if (fpMainSheet.RowCount == 0)
                        CloseForm();
                }

            }
            catch (Exception exception)
            {
                // After an exception the grid is left as far as the loop got. Deletes already run
                // against the table are not undone, and no reconciliation runs.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.APPLICATIONLOG, string.Empty, " frmMultiOrdSend : btnDelete_Click", exception, string.Empty, clsConstantsEnums.EnumCriticality.ERROR, clsConstantsEnums.EnumRespOutputColor.GREY, DateTime.Now.ToString(), clsConstantsEnums.EnumRequestType.SLICEORDERSSEND);
                pnlMain.Enabled = true;
            }
        }

        /// <summary>
        /// Puts the chosen slices back in the queue. Each one gets OS_RETAIN_STAT 'N' and takes
        /// over the stored time of the next slice of its parent, then leaves the grid. The due-time
        /// cut-offs are then moved to now and the grid is rebuilt.
        /// </summary>
        private void btnRetain_Click(object sender, EventArgs e)
        {
            int iSerialNo = 0;
            double oi = 0;
            string sliceType = string.Empty;
            string sQry = string.Empty;
            DateTime timeToBeUpdated;
            long SliceTimeSeconds = 0;
            long seconds;
            long bsesecs;
            long nsesecs;
            long bseeqSecs;
            long nseeqSecs;
            long allEquSecs;
            long allDrvSecs;
            // Filled by ReturnOISlicedTimeDictionary with one next-slice time per parent seen in
            // the grid; the lookups below index it by parent number.
            Dictionary<double, DateTime> dictNextSliceTime = new Dictionary<double, DateTime>();

            // Locked before the try, so both the normal path and the catch have to unlock it.
            pnlMain.Enabled = false;

            try
            {
                #region Get the next time of slicing in Dictionary
                // Built from all grid rows before any of them are removed, with one entry per
                // parent number.
                ReturnOISlicedTimeDictionary(ref dictNextSliceTime);
                #endregion

                #region If All is chosen
                if (chkAll.Checked == true)
                {
                    // With ALL, every filled row is retained, whatever its slice type.
                    for (int i = 0; i < fpMainSheet.NonEmptyRowCount; i++)
                    {
                        iSerialNo = clsBALCommon.gobjclsFunction.ConvertToInt(fpMainSheet.Cells[i, fpMainSheet.Columns[OS_SERIAL_NO].Index].Text);
                        oi = clsBALCommon.gobjclsFunction.ConvertToDouble(fpMainSheet.Cells[i, fpMainSheet.Columns[OS_InternalRefId].Index].Text);
                        sliceType = fpMainSheet.Cells[i, fpMainSheet.Columns[OS_SLICE_TYPE].Index].Text;
                        // An int's text is never empty, so every walked row passes this test,
                        // including one whose serial reads as 0.
                        if (iSerialNo.ToString() != string.Empty)
                        {
                            // The indexer throws KeyNotFoundException when the parent's max-serial
                            // query found nothing. The catch then logs and re-enables the panel;
                            // updates already written stay in place.
                            timeToBeUpdated = dictNextSliceTime[oi];
                            // The seconds value is derived from the same DateTime as the text
                            // time, so the pair written below always agree.
                            SliceTimeSeconds = clsBALCommon.gobjclsFunction.ConvertTime2Seconds(timeToBeUpdated);
                            // Text time and seconds are written together, as PopulateSlices
                            // filters on the seconds column.
                            sQry = "update ORDER_SLICING set OS_RETAIN_STAT = 'N',OS_ORDER_TIME = '" + timeToBeUpdated.ToString(_timeStringFormat) + "',OS_ORDER_TIME_SEC = " + SliceTimeSeconds + "  where OS_SERIAL_NO = " + iSerialNo + "";
                            clsBALCommon.gobjclsorderBlotter.UpdateSliceData(sQry);
                        }
                    }
                }
                #endregion
                else
                #region Any selected row only
                {
                    // Only the selected rows are retained. Unselected rows keep their stored time
                    // and retain status.
                    for (int i = 0; i < fpMainSheet.NonEmptyRowCount; i++)
                    {
                        if (fpMainSheet.IsSelected(i, 1) == true)
                        {

                            iSerialNo = clsBALCommon.gobjclsFunction.ConvertToInt(fpMainSheet.Cells[i, fpMainSheet.Columns[OS_SERIAL_NO].Index].Text);
                            oi = clsBALCommon.gobjclsFunction.ConvertToDouble(fpMainSheet.Cells[i, fpMainSheet.Columns[OS_InternalRefId].Index].Text);
                            sliceType = fpMainSheet.Cells[i, fpMainSheet.Columns[OS_SLICE_TYPE].Index].Text;
                            if (iSerialNo.ToString() != string.Empty)
                            {
                                // Example: the grid shows serials 41 and 42 of one parent whose
                                // highest serial is 45, and 41 is selected. It takes the stored
                                // time of 43, because the dictionary holds one value per parent.
                                timeToBeUpdated = dictNextSliceTime[oi];
                                SliceTimeSeconds = clsBALCommon.gobjclsFunction.ConvertTime2Seconds(timeToBeUpdated);
                                sQry = "update ORDER_SLICING set OS_RETAIN_STAT = 'N',OS_ORDER_TIME = '" + timeToBeUpdated.ToString(_timeStringFormat) + "' ,OS_ORDER_TIME_SEC = " + SliceTimeSeconds + "  where OS_SERIAL_NO = " + iSerialNo + "";
                                clsBALCommon.gobjclsorderBlotter.UpdateSliceData(sQry);
                            }
                        }
                    }
                }
                #endregion

                int rowsCount;
                if (chkAll.Checked == true)
                {
                    // With ALL, every row was retained, so the whole grid is emptied instead of
                    // removing rows one by one.
                    ClearRows();
                }
                else
                {
                    // NonEmptyRowCount is read once, so removals inside the loop do not change the
                    // range walked.
                    rowsCount = fpMainSheet.NonEmptyRowCount;
                    // Removing from the bottom up keeps the indices of rows not yet visited valid.
                    for (int i = rowsCount - 1; i >= 0; i--)
                    {
                        if (fpMainSheet.IsSelected(i, 1) == true)
                        {
                            fpMainSheet.Rows[i].Remove();
                        }
                    }
                }

                // One clock reading feeds every cut-off, so all exchanges move forward from the
                // same second.
                DateTime currentTime = DateTime.Now;
                seconds = clsBALCommon.gobjclsFunction.ConvertTime2Seconds(currentTime);
                // Each cut-off is the current second count plus a per-exchange offset from
                // ExchUserDetail entries 0, 1, 4 and 5. PopulateSlices compares OS_ORDER_TIME_SEC
                // against these values.
                nsesecs = seconds + clsVariables.ExchUserDetail[0].ExchOffset;
                bsesecs = seconds + clsVariables.ExchUserDetail[4].ExchOffset;

                nseeqSecs = seconds + clsVariables.ExchUserDetail[1].ExchOffset;
                bseeqSecs = seconds + clsVariables.ExchUserDetail[5].ExchOffset;
                // AllDrvTimeMultiOrd gets the same value as NseDrvTimeMultiOrd, and
                // AllEquTimeMultiOrd the same as NseEquTimeMultiOrd, so ALL rows follow the NSE
                // cut-offs.
                allDrvSecs = nseeqSecs;
                allEquSecs = nsesecs;

                clsBALCommon.gobjclsVariable.NseEquTimeMultiOrd = nsesecs;
                clsBALCommon.gobjclsVariable.NseDrvTimeMultiOrd = nseeqSecs;
                clsBALCommon.gobjclsVariable.BseEquTimeMultiOrd = bsesecs;
                // TimeMultiOrd keeps the raw second count with no exchange offset.
                clsBALCommon.gobjclsVariable.TimeMultiOrd = seconds;
                clsBALCommon.gobjclsVariable.AllEquTimeMultiOrd = allEquSecs;
                // BseDrvTimeMultiOrd is not assigned here and keeps its earlier value.
                clsBALCommon.gobjclsVariable.AllDrvTimeMultiOrd = allDrvSecs;
                // Rebuilding with the new cut-offs brings in any slices that became due in the
                // meantime. That includes slices just rescheduled, if their new time has already
                // passed.
                PopulateSlices();

                pnlMain.Enabled = true;

                // The form hides only when the rebuild leaves no rows at all.
                if (fpMainSheet.RowCount == 0)
                {
                    CloseForm();
                }
            }
            catch (Exception exception)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.APPLICATIONLOG, string.Empty, " frmMultiOrdSend : btnRetain_Click", exception, string.Empty, clsConstantsEnums.EnumCriticality.ERROR, clsConstantsEnums.EnumRespOutputColor.GREY, DateTime.Now.ToString(), clsConstantsEnums.EnumRequestType.SLICEORDERSSEND);
                pnlMain.Enabled = true;
            }
        }

        /// <summary>
        /// Fires every 30 seconds while enabled and acts only while the Close button is disabled.
        /// The dealer is asked whether to unload. A reply equal to counter (2) leaves the timer
        /// off. Any other reply re-enables the timer and the Close button and clears
        /// unloadsliceorder.
        /// </summary>
        private void tmrUnload_Tick(object sender, EventArgs e)
        {
            try
            {
                int counter = 2;
                if (btnClose.Enabled == false)
                {
                    // Switched off before the question is asked, so another 30-second tick cannot
                    // raise a second prompt while the first is still open.
                    tmrUnload.Enabled = false;
                    if (counter == clsBALCommon.gobjclsFunction.MessageBoxShowReturn("Do you want to unload sliced orders send screen? ", MessageBoxIcon.Question))
                    {
                        return;
                    }
                    else
                    {
                        tmrUnload.Enabled = true;
                        btnClose.Enabled = true;
                        clsBALCommon.gobjclsVariable.unloadsliceorder = false;
                    }
                }
                else
                {
                    // Close is already usable, so there is nothing to ask, and the timer stays off
                    // until something enables it again.
                    tmrUnload.Enabled = false;
                }
            }
            catch (Exception exception)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.APPLICATIONLOG, string.Empty, " frmMultiOrdSend : tmrUnload_Tick", exception, string.Empty, clsConstantsEnums.EnumCriticality.ERROR, clsConstantsEnums.EnumRespOutputColor.GREY, DateTime.Now.ToString(), clsConstantsEnums.EnumRequestType.SLICEORDERSSEND);
            }
        }


        #endregion

        #region Private Methods

        /// <summary>
        /// Column layout comes from the "OIMULTIORDSEND" settings. MultiRange selection lets chkAll
        /// select every row and lets the dealer pick several rows.
        /// </summary>
        private void InitializeResources()
        {
            try
            {
                // GetFormSettings takes the form by ref, and this cannot be passed by ref, so a
                // local copy of the reference is passed.
                Form loForm = this;
                clsUICommon.GetFormSettings(ref loForm, clsConstantsEnums.EnumFormWindowType.RESIZEABLESPREAD);
                SettingsManager.LoadFarPointColumnSettting(fpMainSheet, "OIMULTIORDSEND");
                fpMainSheet.SelectionPolicy = FarPoint.Win.Spread.Model.SelectionPolicy.MultiRange;
            }
            catch (Exception exception)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.APPLICATIONLOG, string.Empty, this.Name + " OrderResponse", exception, string.Empty, clsConstantsEnums.EnumCriticality.ERROR, clsConstantsEnums.EnumRespOutputColor.GREY, DateTime.Now.ToString(), clsConstantsEnums.EnumRequestType.SLICEORDERSSEND);
            }
        }

        /// <summary>
        /// Called at the start of each populate so a new send starts with empty lists.
        /// _rowCollection.Add would otherwise throw on reused keys.
        /// </summary>
        private void InitializeVariables()
        {
            #region Loop to populate a list of serial number
            // A fresh list, so serials from an earlier send are not joined into the next delete
            // statement.
            _listSerialNo = new List<int>();
            _rowCollection = new Dictionary<Int32, Int32>();
            #endregion
        }
        /// <summary>
        /// Both calls are made so that RowCount is 0 afterwards.
        /// </summary>
        private void ClearRows()
        {
            fpMainSheet.Rows.Clear();
            fpMainSheet.RowCount = 0;
        }

        /// <summary>
        /// Rebuilds the grid from the due-slice table. It appends one row per non-VT slice and
        /// whatever DisplayVTOrder produces for each VT slice.
        /// </summary>
        private void DisplaySlicedOrder(DataTable data)
        {
            // Number of sheet rows created so far. It grows by one per data row and is
            // resynchronised from the sheet after each VT row.
            int rowsCount = 0;
            int sheetTotalRows = 0;
            try
            {
                // Starts from an empty sheet, so the grid holds only this table's slices.
                ClearRows();

                // A null table leaves the sheet empty after the clear.
                if (data != null)
                {
                    for (int rows = 0; rows < data.Rows.Count; rows++)
                    {
                        rowsCount++;
                        // Growing RowCount by one and writing at NonEmptyRowCount puts the new row
                        // directly after the last filled one.
                        fpMainSheet.RowCount = rowsCount;
                        // Example: after three filled rows, RowCount becomes 4 and sheetTotalRows
                        // is 3, the index of the new blank row.
                        sheetTotalRows = fpMainSheet.NonEmptyRowCount;
                        // VT rows are sized from live blotter data. Every other slice type is
                        // copied as stored, with three columns adjusted below.
                        if (data.Rows[rows][OS_SLICE_TYPE].ToString() == "VT")
                        {
                            // DisplayVTOrder works out the target row from NonEmptyRowCount
                            // itself, which equals sheetTotalRows at this point.
                            DisplayVTOrder(data.Rows[rows], sheetTotalRows);
                            // DisplayVTOrder may add several rows, remove its own, or leave a
                            // blank one. The running count is therefore resynchronised from the
                            // sheet before the next row.
                            rowsCount = fpMainSheet.NonEmptyRowCount;
                            clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.DEBUGFILELOG, "frmMultiOrdSend_DisplaySlicedOrder", " Non-empty rowcount on spread : " + rowsCount.ToString());

                        }
                        else
                        {
                            // Each sheet column is matched to the data by DataField for the three
                            // adjusted columns, and by position for all the rest.
                            for (int columns = 0; columns < fpMainSheet.Columns.Count; columns++)
                            {

                                if (fpMainSheet.Columns[columns].DataField.ToString() == OS_EXPIRY_DATE)
                                {
                                    // Spread rows show the combined expiry instead of the
                                    // single-leg one.
                                    if (data.Rows[rows][OS_BUY_SELL_IND].ToString() == "BSP" || data.Rows[rows][OS_BUY_SELL_IND].ToString() == "SSP")
                                    {
                                        fpMainSheet.Cells[sheetTotalRows, columns].Text = data.Rows[rows][OS_COMB_EXPDATE].ToString();
                                    }
                                    else
                                    {
                                        fpMainSheet.Cells[sheetTotalRows, columns].Text = data.Rows[rows][OS_EXPIRY_DATE].ToString();
                                    }
                                }
                                else if (fpMainSheet.Columns[columns].DataField.ToString() == OS_ORDER_LIMIT_PRICE)
                                {
                                    if (data.Rows[rows][OS_BUY_SELL_IND].ToString() == "BSP" || data.Rows[rows][OS_BUY_SELL_IND].ToString() == "SSP")
                                    {
                                        // For spreads a stored limit of 999999 is shown as an
                                        // empty cell. Outright rows show the stored limit
                                        // unchanged.
                                        if (data.Rows[rows][OS_ORDER_LIMIT_PRICE].ToString() == "999999")
                                        {
                                            fpMainSheet.Cells[sheetTotalRows, columns].Text = string.Empty;
                                        }
                                        else
                                        {
                                            fpMainSheet.Cells[sheetTotalRows, columns].Text = data.Rows[rows][OS_ORDER_LIMIT_PRICE].ToString();
                                        }
                                    }
                                    else
                                    {
                                        fpMainSheet.Cells[sheetTotalRows, columns].Text = data.Rows[rows][OS_ORDER_LIMIT_PRICE].ToString();
                                    }
                                }
                                else if (fpMainSheet.Columns[columns].DataField.ToString() == OS_QTY_DISC)
                                {
                                    // Equity rows turn the stored disclosed percentage into a
                                    // quantity. Example: 400 at 25% shows "100", and on BSE a 0%
                                    // shows the full 400.
                                    if (data.Rows[rows][OS_INSTRUMENT_NAME].ToString() == "EQUITY")
                                    {
                                        // Both conversions throw on a DBNull quantity or
                                        // percentage. The catch then stops the whole table, and
                                        // rows already added stay on the sheet.
                                        double orderQty = Convert.ToDouble(data.Rows[rows][OS_QTY_ORIGINAL]);
                                        int discQty = Convert.ToInt32(data.Rows[rows][OS_QTY_DISC]);
                                        if (data.Rows[rows][OS_EXCH_ID].ToString() == "BSE" && discQty == 0)
                                        {
                                            fpMainSheet.Cells[sheetTotalRows, columns].Text = orderQty.ToString();
                                        }
                                        else
                                        {
                                            fpMainSheet.Cells[sheetTotalRows, columns].Text = CalcAbsoluteDisc(orderQty, discQty);
                                        }
                                    }
                                    else
                                    {
                                        // Derivative rows show the order quantity in the disclosed
                                        // column.
                                        fpMainSheet.Cells[sheetTotalRows, columns].Text = data.Rows[rows][OS_QTY_ORIGINAL].ToString();
                                    }
                                }
                                else
                                {
                                    // Every other column is copied by position. That is why Load
                                    // forbids column moves and why the SELECT in PopulateSlices
                                    // must list columns in sheet order.
                                    fpMainSheet.Cells[sheetTotalRows, columns].Text = data.Rows[rows][columns].ToString();
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception exception)
            {
                // Rows added before the failure stay on the sheet and can still be sent.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.APPLICATIONLOG, string.Empty, " DisplaySlicedOrder", exception, string.Empty, clsConstantsEnums.EnumCriticality.ERROR, clsConstantsEnums.EnumRespOutputColor.GREY, DateTime.Now.ToString(), clsConstantsEnums.EnumRequestType.SLICEORDERSSEND);
            }
        }

        /// <summary>
        /// Turns one stored VT (volume-based) slice into zero, one or more grid rows. Each row's
        /// size comes from how much exchange volume has grown since the base volume last recorded
        /// for the slice. The method also writes to ORDER_SLICING while the grid is being built: it
        /// stores the live volumes and the next slice time, and it deletes the VT row once the
        /// parent has nothing left. So just displaying due slices moves every VT slice's schedule
        /// forward, whether or not the dealer sends anything. The caller has already added a blank
        /// row. An early return that does not remove it leaves it blank, and DisplaySlicedOrder
        /// then reuses it for the next data row.
        /// </summary>
        private void DisplayVTOrder(DataRow row, int rowNumber)
        {
            #region Variables
            // Filled from OS_EXCHID_BASE_VOL. It chooses which exchange volumes measure the
            // growth, separately from OS_EXCH_ID, which chooses where the order goes.
            string exchangeVolumeType = string.Empty;
            // The stored previous base volumes (NSE here, BSE next) are compared with the live
            // ones to get the growth. They stay 0 when the column is null.
            double previousNseBaseVolume = 0;
            double previousBseBaseVolume = 0;
            // Parent's free quantity from the blotter. It is the last cap on the slice size and,
            // when below 1, the reason the VT row is deleted.
            double totalQuantity = 0;
            double incPercQty = 0;
            int serialNo = 0;
            double oiNumber = 0;
            string ordTimeString = string.Empty;
            string timeInterval = string.Empty;
            string exchange;
            DateTime orderTime;
            long orderTimeSeconds = 0;
            long secondsTobeAdded;
            long milliseconds = 0;
            long sliceOrderTimeSeconds;
            // Index of the row being filled. It is re-read from NonEmptyRowCount wherever rows may
            // have been removed or added.
            int row0;
            double orderLimitPrice = 0;
            double price = 0;
            string priceStr;
            string alterQry;
            string limitPriceFlag = string.Empty;
            double nseBaseVolume = 0;
            double bseBaseVolume = 0;
            // Per-exchange legs used only when the destination is "ALL"; each is a share of that
            // exchange's own growth.
            long nseHalfQty = 0;
            long bseHalfQty = 0;
            string orderPriceType;
            int isMkt;
            long orderQuantity = 0;
            long sliceQuantity = 0;
            string clientID;
            string buySell;
            string instrumentType;
            string scripID;
            string settlor;
            string proCli;
            // Stays 0 for equity rows. The piece loop at the end runs only when it is positive and
            // no larger than the slice.
            long freezeQty = 0;
            long lastlotSize = 0;
            int lot = 0;
            // Stored disclosed percentage, converted to an absolute quantity for each row through
            // CalcAbsoluteDisc, or used whole on BSE when it is 0.
            int discQty1Iassign = 0;
            // The freeze division is done in decimal and then floored to a whole number of pieces.
            decimal tempQty1;
            decimal tempFreezeQty;
            string discQty1 = string.Empty;
            string discQtynew = string.Empty;
            //Mkt Protection Extn
            double mktProtValue;
            // Live figures for the parent: outstanding quantity, NSE and BSE out quantities, and
            // the current NSE and BSE volumes.
            RaldeVia.MiraVex.BlotterSliceData blotterData;
            #endregion

            try
            {
                // Read whole here. BSP and SSP are compared in full, and single sides through
                // ToUpper against "B" and "S".
                buySell = row[OS_BUY_SELL_IND].ToString();
                // A null limit leaves orderLimitPrice at 0, and every limit comparison below then
                // stays off for this slice.
                if (!Convert.IsDBNull(row[OS_ORDER_LIMIT_PRICE]))
                {
                    orderLimitPrice = clsBALCommon.gobjclsFunction.ConvertToDouble(row[OS_ORDER_LIMIT_PRICE].ToString());
                }
                // A null flag leaves limitPriceFlag empty, and the limit checks below then never
                // apply to this slice.
                if (!Convert.IsDBNull(row[OS_ORDER_LIMIT_PRICE_FLAG]))
                {
                    limitPriceFlag = row[OS_ORDER_LIMIT_PRICE_FLAG].ToString();
                }
                // The stored price text, "MKT" for a market order or otherwise the value passed to
                // the blotter price lookups.
                orderPriceType = row[OS_ORDER_PRICE].ToString();
                // A null parent leaves oiNumber at 0, and the blotter and price lookups are then
                // made for parent 0.
                if (!Convert.IsDBNull(row[OS_InternalRefId]))
                {
                    oiNumber = clsBALCommon.gobjclsFunction.ConvertToDouble(row[OS_InternalRefId].ToString());
                }

                if (!Convert.IsDBNull(row[OS_NSE_BASE_VOL]))
                {
                    previousNseBaseVolume = clsBALCommon.gobjclsFunction.ConvertToDouble(row[OS_NSE_BASE_VOL].ToString());
                }
                if (!Convert.IsDBNull(row[OS_BSE_BASE_VOL]))
                {
                    previousBseBaseVolume = clsBALCommon.gobjclsFunction.ConvertToDouble(row[OS_BSE_BASE_VOL].ToString());
                }
                if (!Convert.IsDBNull(row[OS_EXCHID_BASE_VOL]))
                {
                    exchangeVolumeType = row[OS_EXCHID_BASE_VOL].ToString();
                }
                if (!Convert.IsDBNull(row[OS_SERIAL_NO]))
                {
                    serialNo = clsBALCommon.gobjclsFunction.ConvertToInt(row[OS_SERIAL_NO].ToString());
                }
                if (!Convert.IsDBNull(row[OS_ORDER_TIME]))
                {
                    ordTimeString = row[OS_ORDER_TIME].ToString();
                }

                // With no stored OS_ORDER_TIME the interval counts from now. Convert.ToDateTime on
                // a bare "HH:mm:ss" text gives today's date at that time.
                orderTime = DateTime.Now;
                if (ordTimeString.Length > 0)
                {
                    // Convert.ToDateTime throws on text it cannot read. The catch then ends
                    // processing of this slice, after the volumes have already been stored.
                    orderTime = Convert.ToDateTime(ordTimeString);
                }

                // Called for every VT row on every display, whether or not the row ends up in the
                // grid.
                blotterData = clsMain.gobjFrmMdi.gobjfrmBlotter.GetBlotterSliceData(oiNumber);


                // Quantity the parent still has free to slice: outstanding minus what is already
                // out on NSE and on BSE. Example: 1000 outstanding, 200 out on NSE and 150 out on
                // BSE give 650.
                totalQuantity = blotterData.OutStandingQuantity - blotterData.NseOutQuantity - blotterData.BseOutQuantity;
                // Current volumes. The stored previous ones are subtracted from these to get the
                // growth that sizes the slice.
                nseBaseVolume = blotterData.NSEVolume;
                bseBaseVolume = blotterData.BSEVolume;
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.DEBUGFILELOG, "frmMultiOrdSend_DisplayVTOrder ", " Calling UpdateSlicingTime from 0. OiNumber : " + oiNumber + " limitpriceflag = " + limitPriceFlag + " NseBaseVol1 = " + previousNseBaseVolume + " NseBaseVol2 = " + nseBaseVolume + " BsebaseVol1 = " + previousBseBaseVolume + " BseBaseVol2 = " + bseBaseVolume);
                // The live NSE and BSE volumes go to UpdateSlicingVolume before any of the checks
                // below, so this call happens even when the slice is then discarded.
                clsBALCommon.gobjclsorderBlotter.UpdateSlicingVolume(blotterData.NSEVolume, blotterData.BSEVolume, serialNo);
                if (!Convert.IsDBNull(row[OS_TIME_INTERVAL]))
                {
                    timeInterval = row[OS_TIME_INTERVAL].ToString();
                }

                // OS_TIME_INTERVAL holds whole minutes, optionally followed by a point and a
                // seconds part. The result is added to the stored slice time to give the next one.
                // Example: "2.30" gives 2×60+30 = 150 seconds, and "3" gives 180.
                if (timeInterval.Contains("."))
                {
                    // Only the first two parts are used. Example: "1.2.3" reads as 1 minute and 20
                    // seconds, i.e. 80 seconds.
                    string[] splitedTime = timeInterval.Split('.');
                    if (splitedTime.Length > 0)
                    {
                        secondsTobeAdded = 0;
                        secondsTobeAdded = clsBALCommon.gobjclsFunction.ConvertToLong(splitedTime[0]);
                        milliseconds = clsBALCommon.gobjclsFunction.ConvertToLong(splitedTime[1]);
                        // A single digit after the point counts as tens of seconds, so "2.5" gives
                        // 120+50 = 170 seconds and not 125.
                        if (milliseconds.ToString().Length == 1)
                        {
                            milliseconds = milliseconds * 10;//if 0.5 second is entered then it should not become 0.5 milliseconds
                        }
                        // Minutes times 60 plus the seconds part. Example: "0.45" gives 45
                        // seconds.
                        sliceOrderTimeSeconds = (secondsTobeAdded * 60) + milliseconds;
                        orderTime = orderTime.AddSeconds(sliceOrderTimeSeconds);
                    }
                }
                else
                {
                    sliceOrderTimeSeconds = (clsBALCommon.gobjclsFunction.ConvertToLong(timeInterval)) * 60;
                    orderTime = orderTime.AddSeconds(sliceOrderTimeSeconds);
                }
                // The text time and this seconds value are always written as a pair.
                // PopulateSlices picks due rows by the seconds column only, so one must never be
                // updated without the other.
                orderTimeSeconds = clsBALCommon.gobjclsFunction.ConvertTime2Seconds(orderTime);
                #region Discarding conditions
                // Discard conditions. Each branch below may store the live volumes and the next
                // slice time, then return without producing a row. The first pass after slicing
                // has no base volume to measure growth from, so all it does is record the
                // baseline.
                if (exchangeVolumeType == "ALL")
                {
                    // Neither base volume is recorded yet, so no increment can be measured. The
                    // live volumes become the baseline; if both are still zero, only the time
                    // moves on. No row is produced this interval.
                    if (previousNseBaseVolume == 0 && previousBseBaseVolume == 0)
                    {
                        //if volume value is Zero/Empty/Null for NSE/BSE 
                        if (nseBaseVolume != 0 || bseBaseVolume != 0)
                        {
                            // The time text is stored with a space inside each quote.
                            // Convert.ToDateTime ignores surrounding white space when the row is
                            // read back.
                            alterQry = "update ORDER_SLICING set OS_BSE_BASE_VOL = " + bseBaseVolume + ",OS_NSE_BASE_VOL = " + nseBaseVolume + ",OS_ORDER_TIME = ' " + orderTime.ToString(_timeStringFormat) + " ',OS_ORDER_TIME_SEC =" + orderTimeSeconds + "  where  OS_SERIAL_NO = " + serialNo + " and OS_SLICE_TYPE = 'VT' and OS_InternalRefId = " + oiNumber;
                            clsBALCommon.gobjclsorderBlotter.UpdateSliceData(alterQry);
                        }
                        else
                        {
                            // UpdateSlicingTime stores the text time and its seconds value for
                            // this serial, so the slice next comes due one interval later.
                            clsBALCommon.gobjclsorderBlotter.UpdateSlicingTime(orderTime.ToString(_timeStringFormat), orderTimeSeconds, serialNo);
                        }
                        clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.DEBUGFILELOG, "Slice Send:DidplayVTOrder", " oiNumber : " + oiNumber + "exchangeVolume : ALL , nseBaseVolume2 : " + nseBaseVolume + " , bseBaseVolume2 : " + bseBaseVolume);
                        return;
                    }
                    else if (previousNseBaseVolume == 0)
                    {
                        // Unlike the case with both baselines missing, this does not return. The
                        // slice is still sized on this pass with an NSE baseline of 0.
                        if (nseBaseVolume != 0)
                        {
                            // Only the NSE baseline is written here; the slice time is not moved.
                            alterQry = "update ORDER_SLICING set OS_NSE_BASE_VOL = " + nseBaseVolume + " where  OS_SERIAL_NO = " + serialNo + " and OS_SLICE_TYPE = 'VT' and OS_InternalRefId = " + oiNumber;
                            clsBALCommon.gobjclsorderBlotter.UpdateSliceData(alterQry);
                        }
                        clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.DEBUGFILELOG, "Slice Send:DidplayVTOrder", " oiNumber : " + oiNumber + "exchangeVolume : ALL , nseBaseVolume2 : " + nseBaseVolume);
                    }
                    else if (previousBseBaseVolume == 0)
                    {
                        if (bseBaseVolume != 0)
                        {
                            alterQry = "update ORDER_SLICING set OS_BSE_BASE_VOL = " + bseBaseVolume + " where  OS_SERIAL_NO = " + serialNo + " and OS_SLICE_TYPE = 'VT' and OS_InternalRefId = " + oiNumber;
                            clsBALCommon.gobjclsorderBlotter.UpdateSliceData(alterQry);
                        }
                        clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.DEBUGFILELOG, "Slice Send:DidplayVTOrder", " oiNumber : " + oiNumber + "exchangeVolume : ALL , bseBaseVolume2 : " + bseBaseVolume);
                    }

                    // The limit is compared only when it is set, is not 999999 and the flag is
                    // "T". A stored limit of 0 or 999999 is never compared.
                    if (orderLimitPrice != 0 && orderLimitPrice != 999999 && limitPriceFlag == "T")
                    {
                        // Under ALL, prices for the limit test are looked up on the dealer's own
                        // exchange.
                        if (buySell == "BSP" || buySell == "SSP")
                        {
                            // Spread prices come back as text, with an empty string meaning none.
                            // Outright prices come back as a number, with 0 meaning none. Either
                            // miss ends this pass for the slice without storing a new time.
                            priceStr = clsMain.gobjFrmMdi.PickPriceFromBlotter(orderPriceType, oiNumber, clsBALCommon.gobjclsVariable.UserExchange, buySell);
                            if (priceStr == string.Empty)
                            {
                                clsBALCommon.gobjclsFunction.MessageBoxShow("Price not found for " + clsBALCommon.gobjclsVariable.UserExchange + " ,OI : " + oiNumber + ". Refresh the Client Order Book by pressing Spacebar  !!", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                return;
                            }
                            price = clsBALCommon.gobjclsFunction.ConvertToDouble(priceStr);
                        }
                        else
                        {
                            price = clsBALCommon.gobjclsFunction.ConvertToDouble(clsMain.gobjFrmMdi.PickPriceFromBlotter(orderPriceType, oiNumber, clsBALCommon.gobjclsVariable.UserExchange, buySell));
                            if (price == 0)
                            {
                                clsBALCommon.gobjclsFunction.MessageBoxShow("Price not found for " + clsBALCommon.gobjclsVariable.UserExchange + " ,OI : " + oiNumber + ". Refresh the Client Order Book by pressing Spacebar  !!", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                return;
                            }
                        }

                        // A buy priced above its limit, or a sell priced below it, skips this
                        // interval. The volumes and the next time are stored, so the next
                        // increment is measured from the new base.
                        if (buySell == "BSP" || buySell.ToUpper() == "B")
                        {
                            if (price > orderLimitPrice)
                            {
                                alterQry = "update ORDER_SLICING set OS_BSE_BASE_VOL = " + bseBaseVolume + ",OS_NSE_BASE_VOL = " + nseBaseVolume + ",OS_ORDER_TIME = ' " + orderTime.ToString(_timeStringFormat) + " ',OS_ORDER_TIME_SEC =" + orderTimeSeconds + "  where  OS_SERIAL_NO = " + serialNo + " and OS_SLICE_TYPE = 'VT' and OS_InternalRefId = " + oiNumber;
                                clsBALCommon.gobjclsorderBlotter.UpdateSliceData(alterQry);
                                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.DEBUGFILELOG, "Slice Send:DidplayVTOrder", " oiNumber : " + oiNumber + "buySell : " + buySell + ", limitpriceflag : " + limitPriceFlag + " , priceVal : " + price + ", limitprice : " + orderLimitPrice + ", bseBaseVolume2: " + bseBaseVolume + ", nseBaseVolume2 : " + nseBaseVolume);
                                return;
                            }
                        }
                        else if (buySell == "SSP" || buySell.ToUpper() == "S")
                        {
                            if (price < orderLimitPrice)
                            {
                                alterQry = "update ORDER_SLICING set OS_BSE_BASE_VOL = " + bseBaseVolume + ",OS_NSE_BASE_VOL = " + nseBaseVolume + ",OS_ORDER_TIME = ' " + orderTime.ToString(_timeStringFormat) + " ',OS_ORDER_TIME_SEC =" + orderTimeSeconds + "  where  OS_SERIAL_NO = " + serialNo + " and OS_SLICE_TYPE = 'VT' and OS_InternalRefId = " + oiNumber;
                                clsBALCommon.gobjclsorderBlotter.UpdateSliceData(alterQry);
                                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.DEBUGFILELOG, "Slice Send:DidplayVTOrder", " oiNumber : " + oiNumber + "buySell : " + buySell + ", limitpriceflag : " + limitPriceFlag + " , priceVal : " + price + ", limitprice : " + orderLimitPrice + ", bseBaseVolume2: " + bseBaseVolume + ", nseBaseVolume2 : " + nseBaseVolume);
                                return;
                            }
                        }
                    }
                }
                else if (exchangeVolumeType == "NSE")
                {
                    // NSE-only volume basis. The baseline and limit rules are the same as above,
                    // using NSE volume and NSE prices only.
                    if (previousNseBaseVolume == 0)
                    {
                        //if volume value is Zero/Empty/Null for NSE
                        if (nseBaseVolume != 0)
                        {
                            // Baseline and next time are written together, so the first measurable
                            // NSE growth is taken one interval from now.
                            alterQry = "update ORDER_SLICING set OS_NSE_BASE_VOL = " + nseBaseVolume + ",OS_ORDER_TIME = ' " + orderTime.ToString(_timeStringFormat) + " ',OS_ORDER_TIME_SEC =" + orderTimeSeconds + "  where  OS_SERIAL_NO = " + serialNo + " and OS_SLICE_TYPE = 'VT' and OS_InternalRefId = " + oiNumber;
                            clsBALCommon.gobjclsorderBlotter.UpdateSliceData(alterQry);
                        }
                        else
                        {
                            // With the live NSE volume still 0, only the time moves on, and the
                            // baseline is tried again at the next interval.
                            clsBALCommon.gobjclsorderBlotter.UpdateSlicingTime(orderTime.ToString(_timeStringFormat), orderTimeSeconds, serialNo);
                        }
                        clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.DEBUGFILELOG, "Slice Send:DidplayVTOrder", " oiNumber : " + oiNumber + "exchangeVolume : NSE , nseBaseVolume2 : " + nseBaseVolume);
                        return;
                    }

                    // Same limit rule as under ALL, but prices are always looked up on NSE.
                    if (orderLimitPrice != 0 && orderLimitPrice != 999999 && limitPriceFlag == "T")
                    {
                        if (buySell == "BSP" || buySell == "SSP")
                        {
                            priceStr = clsMain.gobjFrmMdi.PickPriceFromBlotter(orderPriceType, oiNumber, "NSE", buySell);
                            if (priceStr == string.Empty)
                            {
                                clsBALCommon.gobjclsFunction.MessageBoxShow("Price not found for NSE ,OI : " + oiNumber + ". Refresh the Client Order Book by pressing Spacebar  !!", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                return;
                            }
                            price = clsBALCommon.gobjclsFunction.ConvertToDouble(priceStr);
                        }
                        else
                        {
                            price = clsBALCommon.gobjclsFunction.ConvertToDouble(clsMain.gobjFrmMdi.PickPriceFromBlotter(orderPriceType, oiNumber, "NSE", buySell));
                            if (price == 0)
                            {
                                clsBALCommon.gobjclsFunction.MessageBoxShow("Price not found for NSE ,OI : " + oiNumber + ". Refresh the Client Order Book by pressing Spacebar  !!", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                return;
                            }
                        }

                        if (buySell == "BSP" || buySell.ToUpper() == "B")
                        {
                            if (price > orderLimitPrice)
                            {
                                alterQry = "update ORDER_SLICING set OS_NSE_BASE_VOL = " + nseBaseVolume + ",OS_ORDER_TIME = ' " + orderTime.ToString(_timeStringFormat) + " ',OS_ORDER_TIME_SEC =" + orderTimeSeconds + "  where  OS_SERIAL_NO = " + serialNo + " and OS_SLICE_TYPE = 'VT' and OS_InternalRefId = " + oiNumber;
                                clsBALCommon.gobjclsorderBlotter.UpdateSliceData(alterQry);
                                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.DEBUGFILELOG, "Slice Send:DidplayVTOrder", " oiNumber : " + oiNumber + "buySell : " + buySell + ", limitpriceflag : " + limitPriceFlag + " , priceVal : " + price + ", limitprice : " + orderLimitPrice + ", nseBaseVolume2: " + nseBaseVolume);
                                return;
                            }
                        }
                        else if (buySell == "SSP" || buySell.ToUpper() == "S")
                        {
                            if (price < orderLimitPrice)
                            {
                                alterQry = "update ORDER_SLICING set OS_NSE_BASE_VOL = " + nseBaseVolume + ",OS_ORDER_TIME = ' " + orderTime.ToString(_timeStringFormat) + " ',OS_ORDER_TIME_SEC =" + orderTimeSeconds + "  where  OS_SERIAL_NO = " + serialNo + " and OS_SLICE_TYPE = 'VT' and OS_InternalRefId = " + oiNumber;
                                clsBALCommon.gobjclsorderBlotter.UpdateSliceData(alterQry);
                                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.DEBUGFILELOG, "Slice Send:DidplayVTOrder", " oiNumber : " + oiNumber + "buySell : " + buySell + ", limitpriceflag : " + limitPriceFlag + " , priceVal : " + price + ", limitprice : " + orderLimitPrice + ", nseBaseVolume2: " + nseBaseVolume);
                                return;
                            }
                        }
                    }
                }
                else if (exchangeVolumeType == "BSE")
                {
                    // BSE-only volume basis, mirroring the NSE branch.
                    if (previousBseBaseVolume == 0)
                    {
                        //if volume value is Zero/Empty/Null for BSE
                        if (bseBaseVolume != 0)
                        {
                            alterQry = "update ORDER_SLICING set OS_BSE_BASE_VOL = " + bseBaseVolume + ",OS_ORDER_TIME = ' " + orderTime.ToString(_timeStringFormat) + " ',OS_ORDER_TIME_SEC =" + orderTimeSeconds + "  where  OS_SERIAL_NO = " + serialNo + " and OS_SLICE_TYPE = 'VT' and OS_InternalRefId = " + oiNumber;
                            clsBALCommon.gobjclsorderBlotter.UpdateSliceData(alterQry);
                        }
                        else
                        {
                            clsBALCommon.gobjclsorderBlotter.UpdateSlicingTime(orderTime.ToString(_timeStringFormat), orderTimeSeconds, serialNo);
                        }
                        clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.DEBUGFILELOG, "Slice Send:DidplayVTOrder", " oiNumber : " + oiNumber + "exchangeVolume : BSE , bseBaseVolume2 : " + bseBaseVolume);
                        return;
                    }

                    // Same limit rule, with prices always looked up on BSE.
                    if (orderLimitPrice != 0 && orderLimitPrice != 999999 && limitPriceFlag == "T")
                    {
                        if (buySell == "BSP" || buySell == "SSP")
                        {
                            priceStr = clsMain.gobjFrmMdi.PickPriceFromBlotter(orderPriceType, oiNumber, "BSE", buySell);
                            if (priceStr == string.Empty)
                            {
                                clsBALCommon.gobjclsFunction.MessageBoxShow("Price not found for BSE ,OI : " + oiNumber + ". Refresh the Client Order Book by pressing Spacebar  !!", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                return;
                            }
                            price = clsBALCommon.gobjclsFunction.ConvertToDouble(priceStr);
                        }
                        else
                        {
                            price = clsBALCommon.gobjclsFunction.ConvertToDouble(clsMain.gobjFrmMdi.PickPriceFromBlotter(orderPriceType, oiNumber, "BSE", buySell));
                            if (price == 0)
                            {
                                clsBALCommon.gobjclsFunction.MessageBoxShow("Price not found for BSE ,OI : " + oiNumber + ". Refresh the Client Order Book by pressing Spacebar  !!", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                return;
                            }
                        }
                        if (buySell == "BSP" || buySell.ToUpper() == "B")
                        {
                            if (price > orderLimitPrice)
                            {
                                alterQry = "update ORDER_SLICING set OS_BSE_BASE_VOL = " + bseBaseVolume + ",OS_ORDER_TIME = ' " + orderTime.ToString(_timeStringFormat) + " ',OS_ORDER_TIME_SEC =" + orderTimeSeconds + "  where  OS_SERIAL_NO = " + serialNo + " and OS_SLICE_TYPE = 'VT' and OS_InternalRefId = " + oiNumber;
                                clsBALCommon.gobjclsorderBlotter.UpdateSliceData(alterQry);
                                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.DEBUGFILELOG, "Slice Send:DidplayVTOrder", " oiNumber : " + oiNumber + "buySell : " + buySell + ", limitpriceflag : " + limitPriceFlag + " , priceVal : " + price + ", limitprice : " + orderLimitPrice + ", bseBaseVolume2: " + bseBaseVolume);
                                return;
                            }
                        }
                        else if (buySell == "SSP" || buySell.ToUpper() == "S")
                        {
                            if (price < orderLimitPrice)
                            {
                                alterQry = "update ORDER_SLICING set OS_BSE_BASE_VOL = " + bseBaseVolume + ",OS_ORDER_TIME = ' " + orderTime.ToString(_timeStringFormat) + " ',OS_ORDER_TIME_SEC =" + orderTimeSeconds + "  where  OS_SERIAL_NO = " + serialNo + " and OS_SLICE_TYPE = 'VT' and OS_InternalRefId = " + oiNumber;
                                clsBALCommon.gobjclsorderBlotter.UpdateSliceData(alterQry);
                                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.DEBUGFILELOG, "Slice Send:DidplayVTOrder", " oiNumber : " + oiNumber + "buySell : " + buySell + ", limitpriceflag : " + limitPriceFlag + " , priceVal : " + price + ", limitprice : " + orderLimitPrice + ", bseBaseVolume2: " + bseBaseVolume);
                                return;
                            }
                        }
                    }
                }
                #endregion

                //Copying data from row to row.
                row0 = fpMainSheet.NonEmptyRowCount;
                // The caller has already grown RowCount by one, so NonEmptyRowCount is the index
                // of that blank row. Cells are copied by position, so the DataTable column order
                // must match the sheet column order.
                for (int columns = 0; columns < fpMainSheet.Columns.Count; columns++)
                {
                    // Spread rows show the combined expiry, as in DisplaySlicedOrder, so the send
                    // paths can find the second leg.
                    if (fpMainSheet.Columns[columns].DataField.ToString() == OS_EXPIRY_DATE)
                    {
                        if (row[OS_BUY_SELL_IND].ToString() == "BSP" || row[OS_BUY_SELL_IND].ToString() == "SSP")
                        {
                            fpMainSheet.Cells[row0, columns].Text = row[OS_COMB_EXPDATE].ToString();
                        }
                        else
                        {
                            fpMainSheet.Cells[row0, columns].Text = row[OS_EXPIRY_DATE].ToString();
                        }
                    }
                    else
                    {
                        // OS_QTY_DISC is first copied raw as the stored percentage. The sizing
                        // below replaces it with an absolute quantity on the paths that complete.
                        fpMainSheet.Cells[row0, columns].Text = row[columns].ToString();
                    }
                }
                // Percentage of the new exchange volume to slice in each interval.
                incPercQty = clsBALCommon.gobjclsFunction.ConvertToDouble(row[OS_INC_PERC_QTY].ToString());
                scripID = row[OS_SEM_SMST_SECURITY_ID].ToString();
                instrumentType = row[OS_INSTRUMENT_NAME].ToString();
                exchange = row[OS_EXCH_ID].ToString();
                clientID = row[OS_CLIENT_ID].ToString();
                proCli = row[OS_PRO_CLIENT].ToString();
                buySell = row[OS_BUY_SELL_IND].ToString();
                // The VT row's stored quantity, which each send reduces in place, so it is what
                // remains of the slice instruction.
                orderQuantity = clsBALCommon.gobjclsFunction.ConvertToLong(row[OS_QTY_ORIGINAL].ToString());
                sliceQuantity = 0;
                orderPriceType = row[OS_ORDER_PRICE].ToString();
                // Read without a DBNull check. A null value makes Convert.ToInt32 throw, and the
                // catch at the end stops processing of this slice.
                discQty1Iassign = System.Convert.ToInt32(row[OS_QTY_DISC]);
                // A null market protection becomes 0.
                if (Convert.IsDBNull(row[OS_MKTPROT]))
                {
                    mktProtValue = 0;
                }
                else
                {
                    mktProtValue = clsBALCommon.gobjclsFunction.ConvertToDouble(row[OS_MKTPROT].ToString());
                }
                #region populate mkt price fail
                if (orderPriceType == "MKT")
                {
                    isMkt = 1;
                }
                else
                {
                    isMkt = 0;
                }
                #endregion
                // The parent has nothing left to slice, so the VT row is deleted from
                // ORDER_SLICING for good rather than just skipped.
                if (totalQuantity < 1)
                {
                    clsBALCommon.gobjclsFunction.MessageBoxShow("No more Orders can be placed for the OI " + oiNumber, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    // Deleted by serial alone, so every ORDER_SLICING row with this serial goes.
                    alterQry = "delete  from ORDER_SLICING where OS_SERIAL_NO =" + serialNo;
                    clsBALCommon.gobjclsorderBlotter.UpdateSliceData(alterQry);
                    clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.DEBUGFILELOG, "Slice Send:DidplayVTOrder", " No more Orders can be placed for the OI " + oiNumber + ", totalQuantity: " + totalQuantity);
                    return;
                }
                #region sorce change
                // OS_EXCH_ID "ALL" splits the slice between NSE and BSE in proportion to each
                // exchange's own volume growth.
                if (exchange == "ALL")
                {
                    // With no base volume on either exchange no increment can be computed. The
                    // copied row is removed.
                    if (previousNseBaseVolume < 1 && previousBseBaseVolume < 1)
                    {
                        // Neither leg can be sized, so the copied row is removed. No new slice
                        // time is written on this path.
                        clsBALCommon.gobjclsFunction.MessageBoxShow("Incremental qty for OI " + oiNumber, MessageBoxButtons.OK, MessageBoxIcon.Information);
                        fpMainSheet.Rows[row0].Remove();
                        clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.DEBUGFILELOG, "Slice Send:DidplayVTOrder", "Incremental qty for OI " + oiNumber + " nseBaseVolume1 : " + previousNseBaseVolume + ", bseBaseVolume1 :" + previousBseBaseVolume);
                        return;
                    }
                    // Live volumes below 1 on both exchanges mean the blotter has no volume
                    // figures for this parent yet.
                    if (nseBaseVolume < 1 && bseBaseVolume < 1)
                    {
                        clsBALCommon.gobjclsFunction.MessageBoxShow("Please refresh the clientorderbook for OI " + oiNumber + " by pressing spacebar as Exchange Volume is 0  ", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        fpMainSheet.Rows[row0].Remove();
                        clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.DEBUGFILELOG, "Slice Send:DidplayVTOrder", "Please refresh the clientorderbook for OI " + oiNumber + " nseBaseVolume2 : " + nseBaseVolume + ", bseBaseVolume2 :" + bseBaseVolume);
                        return;
                    }
                    // Each leg is that exchange's growth times the percentage, truncated toward
                    // zero by the cast. Example: NSE going from 10000 to 14000 and BSE from 6000
                    // to 7000 at 5% give legs of 200 and 50.
                    nseHalfQty = (long)((nseBaseVolume - previousNseBaseVolume) * (incPercQty / 100));
                    bseHalfQty = (long)((bseBaseVolume - previousBseBaseVolume) * (incPercQty / 100));

                    // The order quantity is first capped to what the parent still has free.
                    if (totalQuantity < orderQuantity)
                    {
                        // Example: 650 free against 1000 stored caps the order at 650.
                        orderQuantity = (long)totalQuantity;
                    }
                    // When the remaining quantity is smaller than the two legs together, it goes
                    // as one slice to the dealer's exchange instead of being split. Example: 180
                    // left against 200+50 gives a single row of 180.
                    if (orderQuantity < nseHalfQty + bseHalfQty)
                    {
                        // A market order needs no price. Any other kind looks one up on the
                        // dealer's exchange before the single row is rewritten.
                        if (isMkt != 1)
                        {
                            if (buySell == "BSP" || buySell == "SSP")
                            {
                                priceStr = clsMain.gobjFrmMdi.PickPriceFromBlotter(orderPriceType, oiNumber, clsBALCommon.gobjclsVariable.UserExchange, buySell);
                                if (priceStr == string.Empty)
                                {
                                    clsBALCommon.gobjclsFunction.MessageBoxShow("Price not found for OI " + oiNumber + ". Please refresh the client order book by pressing spacebar  ", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                    fpMainSheet.Rows[row0].Remove();
                                    clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.DEBUGFILELOG, "Slice Send:DidplayVTOrder", "Price not found for OI " + oiNumber + ". Please refresh the client order book by pressing spacebar. Row Removed rowNumber: " + row0 + " priceType :" + orderPriceType + " , price: " + priceStr + " buySell : " + buySell);
                                    return;
                                }
                                price = clsBALCommon.gobjclsFunction.ConvertToDouble(priceStr);
                            }
                            else
                            {

                                price = clsBALCommon.gobjclsFunction.ConvertToDouble(clsMain.gobjFrmMdi.PickPriceFromBlotter(orderPriceType, oiNumber, clsBALCommon.gobjclsVariable.UserExchange, buySell));
                                if (price == 0)
                                {
                                    clsBALCommon.gobjclsFunction.MessageBoxShow("Price not found for OI " + oiNumber + ". Please refresh the client order book by pressing spacebar  ", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                    fpMainSheet.Rows[row0].Remove();
                                    clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.DEBUGFILELOG, "Slice Send:DidplayVTOrder", "Price not found for OI " + oiNumber + ". Please refresh the client order book by pressing spacebar. Row Removed rowNumber: " + row0 + " priceType :" + orderPriceType + " , priceVal: " + price + " buySell : " + buySell);
                                    return;
                                }
                            }
                        }
                        // From here on, exchange holds the dealer's exchange. It drives the
                        // disclosed-quantity, settlor and market-protection rules below.
                        exchange = clsBALCommon.gobjclsVariable.UserExchange;
                        sliceQuantity = orderQuantity;
                        if (sliceQuantity < 0)
                        {
                            sliceQuantity = 0;
                        }
                        fpMainSheet.Cells[row0, fpMainSheet.Columns[OS_QTY_ORIGINAL].Index].Text = sliceQuantity.ToString();
                        // On BSE a zero disclosed percentage discloses the whole slice. Everywhere
                        // else the percentage is converted with CalcAbsoluteDisc.
                        if (exchange == "BSE" && discQty1Iassign == 0)
                        {
                            fpMainSheet.Cells[row0, fpMainSheet.Columns[OS_QTY_DISC].Index].Text = sliceQuantity.ToString();
                        }
                        else
                        {
                            fpMainSheet.Cells[row0, fpMainSheet.Columns[OS_QTY_DISC].Index].Text = CalcAbsoluteDisc(sliceQuantity, discQty1Iassign);
                        }
                        if (isMkt != 1)
                        {
                            fpMainSheet.Cells[row0, fpMainSheet.Columns[OS_ORDER_PRICE].Index].Text = price.ToString();
                        }
                        else
                        {
                            fpMainSheet.Cells[row0, fpMainSheet.Columns[OS_ORDER_PRICE].Index].Text = orderPriceType.ToString();
                        }
                        if (!Convert.IsDBNull(row[OS_SETTLER]))
                        {
                            settlor = row[OS_SETTLER].ToString();
                        }
                        else
                        {
                            settlor = string.Empty;
                        }
                        #region populate Settlor
                        // BSE always looks up the settlor and pro/client flag again. Other
                        // exchanges do so only when the stored settlor is blank.
                        if (exchange == "BSE" || settlor == string.Empty)
                        {
                            // Settlor and pro/client come back through out parameters. On a false
                            // return the time is moved on and the method carries on with whatever
                            // the out parameters hold.
                            if (clsBALCommon.gobjclsorderBlotter.GetSettlorProCli(clientID, exchange, instrumentType, out settlor, out proCli) == false)
                            {
                                clsBALCommon.gobjclsFunction.MessageBoxShow("", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                clsBALCommon.gobjclsorderBlotter.UpdateSlicingTime(orderTime.ToString(_timeStringFormat), orderTimeSeconds, serialNo);
                            }
                        }
                        #endregion
                        fpMainSheet.Cells[row0, fpMainSheet.Columns[OS_SETTLER].Index].Text = settlor;
                        fpMainSheet.Cells[row0, fpMainSheet.Columns[OS_PRO_CLIENT].Index].Text = proCli;
                        // Market protection is carried only for BSE equity market orders. Every
                        // other slice gets "0".
                        if (exchange == "BSE" && instrumentType == "EQUITY" && orderPriceType == "MKT")
                        {
                            fpMainSheet.Cells[row0, fpMainSheet.Columns[OS_MKTPROT].Index].Text = mktProtValue.ToString();
                        }
                        else
                        {
                            fpMainSheet.Cells[row0, fpMainSheet.Columns[OS_MKTPROT].Index].Text = "0";
                        }
                        // The next slice time is stored even when the slice quantity is zero and
                        // the row is removed just after.
                        clsBALCommon.gobjclsorderBlotter.UpdateSlicingTime(orderTime.ToString(_timeStringFormat), orderTimeSeconds, serialNo);
                        if (sliceQuantity <= 0)
                        {
                            clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.DEBUGFILELOG, "Slice Order: DisplayVTOrders ", "Row Removed. rowNumber : " + row0 + " , orderQuantity " + sliceQuantity);
                            fpMainSheet.Rows[row0].Remove();
                        }
                        // The single-row ALL case ends here, so the freeze split at the end of the
                        // method never applies to it.
                        return;


                    }
                    else
                    {
                        // Split case. The NSE leg fills the current row and a BSE leg row is
                        // appended after it. Both copy the same source row, so both carry the same
                        // serial number.
                        exchange = "NSE";
                        sliceQuantity = nseHalfQty;
                        // The destination cell is rewritten from "ALL" to "NSE" for this leg.
                        fpMainSheet.Cells[row0, fpMainSheet.Columns[OS_EXCH_ID].Index].Text = exchange;
                        fpMainSheet.Cells[row0, fpMainSheet.Columns[OS_QTY_ORIGINAL].Index].Text = sliceQuantity.ToString();
                        // For the NSE leg a zero disclosed percentage leaves 0 in the disclosed
                        // column. The BSE leg below writes the full slice quantity in the same
                        // case.
                        if (discQty1Iassign == 0)
                        {
                            fpMainSheet.Cells[row0, fpMainSheet.Columns[OS_QTY_DISC].Index].Text = discQty1Iassign.ToString();
                        }
                        else
                        {
                            fpMainSheet.Cells[row0, fpMainSheet.Columns[OS_QTY_DISC].Index].Text = CalcAbsoluteDisc(sliceQuantity, discQty1Iassign);
                        }
                        if (isMkt != 1)
                        {
                            fpMainSheet.Cells[row0, fpMainSheet.Columns[OS_ORDER_PRICE].Index].Text = price.ToString();
                        }
                        else
                        {
                            fpMainSheet.Cells[row0, fpMainSheet.Columns[OS_ORDER_PRICE].Index].Text = orderPriceType.ToString();
                        }
                        if (!Convert.IsDBNull(row[OS_SETTLER]))
                        {
                            settlor = row[OS_SETTLER].ToString();
                        }
                        else
                        {
                            settlor = string.Empty;
                        }
                        #region populate Settlor
                        // A failed lookup moves the slice time on and returns before the price and
                        // the BSE leg are filled.
                        if (settlor == string.Empty)
                        {
                            // A settlor already stored on the row is kept. Only a blank one is
                            // looked up, for the leg's own exchange.
                            if (clsBALCommon.gobjclsorderBlotter.GetSettlorProCli(clientID, exchange, instrumentType, out settlor, out proCli) == false)
                            {
                                clsBALCommon.gobjclsFunction.MessageBoxShow("", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                clsBALCommon.gobjclsorderBlotter.UpdateSlicingTime(orderTime.ToString(_timeStringFormat), orderTimeSeconds, serialNo);
                                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.DEBUGFILELOG, "Slice Send:DidplayVTOrder", "Slice Dropped  : exchange" + exchange + " client" + clientID + " settler " + settlor + " proCli " + proCli);
                                return;
                            }
                        }
                        fpMainSheet.Cells[row0, fpMainSheet.Columns[OS_SETTLER].Index].Text = settlor;
                        fpMainSheet.Cells[row0, fpMainSheet.Columns[OS_PRO_CLIENT].Index].Text = proCli;
                        #endregion
                        if (exchange == "NSE" && isMkt != 1)
                        {
                            if (buySell == "BSP" || buySell == "SSP")
                            {
                                priceStr = clsMain.gobjFrmMdi.PickPriceFromBlotter(orderPriceType, oiNumber, "NSE", buySell);
                                if (priceStr == string.Empty)
                                {
                                    clsBALCommon.gobjclsFunction.MessageBoxShow("Price not found for NSE ,OI : " + oiNumber, MessageBoxButtons.OK, MessageBoxIcon.Information);
                                    fpMainSheet.Rows[row0].Remove();
                                    clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.DEBUGFILELOG, "Slice Send:DidplayVTOrder", "Price not found for OI " + oiNumber + ". Please refresh the client order book by pressing spacebar.Exchange : NSE Row Removed rowNumber: " + row0 + " priceType :" + orderPriceType + " , price: " + priceStr + " buySell : " + buySell);

                                    return;
                                }
                                price = clsBALCommon.gobjclsFunction.ConvertToDouble(priceStr);
                            }
                            else
                            {
                                price = clsBALCommon.gobjclsFunction.ConvertToDouble(clsMain.gobjFrmMdi.PickPriceFromBlotter(orderPriceType, oiNumber, "NSE", buySell));
                                if (price == 0)
                                {
                                    clsBALCommon.gobjclsFunction.MessageBoxShow("Price not found for NSE ,OI : " + oiNumber, MessageBoxButtons.OK, MessageBoxIcon.Information);
                                    fpMainSheet.Rows[row0].Remove();
                                    clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.DEBUGFILELOG, "Slice Send:DidplayVTOrder", "Price not found for OI " + oiNumber + ". Please refresh the client order book by pressing spacebar.Exchange : NSE Row Removed rowNumber: " + row0 + " priceType :" + orderPriceType + " , priceVal: " + price + " buySell : " + buySell);
                                    return;
                                }
                            }

                        }
                        // NSE market orders carry no market protection.
                        if (exchange == "NSE" && isMkt == 1)
                        {
                            fpMainSheet.Cells[row0, fpMainSheet.Columns[OS_MKTPROT].Index].Text = "0";

                        }

                        clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.DEBUGFILELOG, "frmMultiOrdSend_DisplayVTOrder ", " Calling UpdateSlicingTime from 1");
                        // The time is stored before a zero-quantity NSE leg is removed, and the
                        // method carries on, so the BSE leg is still built when the NSE one is
                        // dropped.
                        clsBALCommon.gobjclsorderBlotter.UpdateSlicingTime(orderTime.ToString(_timeStringFormat), orderTimeSeconds, serialNo);
                        if (sliceQuantity <= 0)
                        {
                            clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.DEBUGFILELOG, "Slice Order: DisplayVTOrders ", "Row Removed. rowNumber : " + row0 + " , orderQuantity " + sliceQuantity + " Exchange : NSE ");
                            fpMainSheet.Rows[row0].Remove();
                        }
                        //Second

                        row0 = fpMainSheet.NonEmptyRowCount;
                        // Recomputed after the possible removal above, so the BSE row lands
                        // directly after the last filled row.
                        fpMainSheet.RowCount = row0 + 1;
                        //Copying data from row to row.
                        for (int columns = 0; columns < fpMainSheet.Columns.Count; columns++)
                        {
                            if (fpMainSheet.Columns[columns].DataField.ToString() == OS_EXPIRY_DATE)
                            {
                                if (row[OS_BUY_SELL_IND].ToString() == "BSP" || row[OS_BUY_SELL_IND].ToString() == "SSP")
                                {
                                    fpMainSheet.Cells[row0, columns].Text = row[OS_COMB_EXPDATE].ToString();
                                }
                                else
                                {
                                    fpMainSheet.Cells[row0, columns].Text = row[OS_EXPIRY_DATE].ToString();
                                }
                            }
                            else
                            {
                                fpMainSheet.Cells[row0, columns].Text = row[columns].ToString();
                            }
                        }

                        // From here the second row is rewritten for BSE: destination, quantity,
                        // disclosed quantity, price, settlor and market protection.
                        exchange = "BSE";
                        sliceQuantity = bseHalfQty;
                        fpMainSheet.Cells[row0, fpMainSheet.Columns[OS_EXCH_ID].Index].Text = exchange;
                        fpMainSheet.Cells[row0, fpMainSheet.Columns[OS_QTY_ORIGINAL].Index].Text = sliceQuantity.ToString();
                        if (discQty1Iassign == 0)
                        {
                            fpMainSheet.Cells[row0, fpMainSheet.Columns[OS_QTY_DISC].Index].Text = sliceQuantity.ToString();
                        }
                        else
                        {
                            fpMainSheet.Cells[row0, fpMainSheet.Columns[OS_QTY_DISC].Index].Text = CalcAbsoluteDisc(sliceQuantity, discQty1Iassign);
                        }
                        if (isMkt != 1)
                        {
                            fpMainSheet.Cells[row0, fpMainSheet.Columns[OS_ORDER_PRICE].Index].Text = price.ToString();
                        }
                        else
                        {
                            fpMainSheet.Cells[row0, fpMainSheet.Columns[OS_ORDER_PRICE].Index].Text = orderPriceType.ToString();
                        }
                        if (!Convert.IsDBNull(row[OS_SETTLER]))
                        {
                            settlor = row[OS_SETTLER].ToString();
                        }
                        else
                        {
                            settlor = string.Empty;
                        }
                        #region populate Settlor
                        if (settlor == string.Empty)
                        {
                            if (clsBALCommon.gobjclsorderBlotter.GetSettlorProCli(clientID, exchange, instrumentType, out settlor, out proCli) == false)
                            {
                                clsBALCommon.gobjclsFunction.MessageBoxShow("", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                clsBALCommon.gobjclsorderBlotter.UpdateSlicingTime(orderTime.ToString(_timeStringFormat), orderTimeSeconds, serialNo);
                                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.DEBUGFILELOG, "Slice Send:DidplayVTOrder", "Slice Dropped  : exchange" + exchange + " client" + clientID + " settler " + settlor + " proCli " + proCli);
                                return;
                            }
                        }
                        fpMainSheet.Cells[row0, fpMainSheet.Columns[OS_SETTLER].Index].Text = settlor;
                        fpMainSheet.Cells[row0, fpMainSheet.Columns[OS_PRO_CLIENT].Index].Text = proCli;
                        #endregion
                        if (isMkt != 1)
                        {
                            if (buySell == "BSP" || buySell == "SSP")
                            {
                                priceStr = clsMain.gobjFrmMdi.PickPriceFromBlotter(orderPriceType, oiNumber, "NSE", buySell);
                                if (priceStr == string.Empty)
                                {
                                    clsBALCommon.gobjclsFunction.MessageBoxShow("Price not found for NSE ,OI : " + oiNumber, MessageBoxButtons.OK, MessageBoxIcon.Information);
                                    fpMainSheet.Rows[row0].Remove();
                                    clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.DEBUGFILELOG, "Slice Send:DidplayVTOrder", "Price not found for OI " + oiNumber + ". Please refresh the client order book by pressing spacebar.Exchange : BSE Row Removed rowNumber: " + row0 + " priceType :" + orderPriceType + " , price: " + priceStr + " buySell : " + buySell);
                                    return;
                                }
                                price = clsBALCommon.gobjclsFunction.ConvertToDouble(priceStr);
                            }
                            else
                            {
                                price = clsBALCommon.gobjclsFunction.ConvertToDouble(clsMain.gobjFrmMdi.PickPriceFromBlotter(orderPriceType, oiNumber, "BSE", buySell));
                                if (price == 0)
                                {
                                    clsBALCommon.gobjclsFunction.MessageBoxShow("Price not found for BSE ,OI : " + oiNumber, MessageBoxButtons.OK, MessageBoxIcon.Information);
                                    fpMainSheet.Rows[row0].Remove();
                                    clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.DEBUGFILELOG, "Slice Send:DidplayVTOrder", "Price not found for OI " + oiNumber + ". Please refresh the client order book by pressing spacebar.Exchange : BSE Row Removed rowNumber: " + row0 + " priceType :" + orderPriceType + " , priceVal: " + price + " buySell : " + buySell);
                                    return;
                                }
                            }
                        }
                        // The BSE leg of a market order keeps the stored market-protection value.
                        if (exchange == "BSE" && isMkt == 1)
                        {
                            fpMainSheet.Cells[row0, fpMainSheet.Columns[OS_MKTPROT].Index].Text = mktProtValue.ToString();
                        }
                        clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.DEBUGFILELOG, "frmMultiOrdSend_DisplayVTOrder", " Calling UpdateSlicingTime from 2");
                        clsBALCommon.gobjclsorderBlotter.UpdateSlicingTime(orderTime.ToString(_timeStringFormat), orderTimeSeconds, serialNo);
                        if (sliceQuantity <= 0)
                        {
                            clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.DEBUGFILELOG, "Slice Order: DisplayVTOrders ", "Row Removed. rowNumber : " + row0 + " , orderQuantity " + sliceQuantity + " Exchange : BSE ");
                            fpMainSheet.Rows[row0].Remove();
                        }

                    }



                }
                else
                {
                    //for NSE or BSE
                    if (exchangeVolumeType == "ALL")
                    {
                        // Single-destination case. The row keeps its own OS_EXCH_ID, while the
                        // volume basis from OS_EXCHID_BASE_VOL may be ALL, NSE or BSE. So the size
                        // can be measured on one exchange and the order sent to another.
                        if (previousNseBaseVolume < 1 && previousBseBaseVolume < 1)
                        {
                            clsBALCommon.gobjclsFunction.MessageBoxShow("Incremental qty for OI " + oiNumber + " cannot be calculated as PreviousBase Volume is 0 ", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            fpMainSheet.Rows[row0].Remove();
                            clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.DEBUGFILELOG, "Slice Send:DidplayVTOrder", "Incremental qty for OI " + oiNumber + " nseBaseVolume1 : " + previousNseBaseVolume + ", bseBaseVolume1 :" + previousBseBaseVolume + " exchange : " + exchange);
                            return;
                        }
                        if (nseBaseVolume < 1 && bseBaseVolume < 1)
                        {
                            clsBALCommon.gobjclsFunction.MessageBoxShow("Please refresh the clientorderbook for OI " + oiNumber + " by pressing spacebar as Exchange Volume is 0", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            fpMainSheet.Rows[row0].Remove();
                            clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.DEBUGFILELOG, "Slice Send:DidplayVTOrder", "Please refresh the clientorderbook for OI " + oiNumber + " nseBaseVolume2 : " + nseBaseVolume + ", bseBaseVolume2 :" + bseBaseVolume + " exchange " + exchange);
                            return;
                        }
                        // ALL basis: the growth on both exchanges is summed before the percentage
                        // is applied. Example: NSE 10000 to 14000 and BSE 6000 to 7000 at 5% give
                        // (4000+1000)×0.05 = 250.
                        sliceQuantity = (long)((nseBaseVolume + bseBaseVolume - previousBseBaseVolume - previousNseBaseVolume) * (incPercQty / 100));
                    }
                    else if (exchangeVolumeType == "NSE")
                    {
                        // An NSE basis needs both a stored NSE baseline and a live NSE volume.
                        // Only NSE growth counts.
                        if (previousNseBaseVolume < 1)
                        {
                            clsBALCommon.gobjclsFunction.MessageBoxShow("Incremental qty for OI " + oiNumber + " cannot be calculated as PreviousBase Volume is 0 .Please cancel and slice the OI again", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.DEBUGFILELOG, "Slice Send:DidplayVTOrder", "Incremental qty for OI " + oiNumber + " nseBaseVolume1 : " + previousNseBaseVolume + ", bseBaseVolume1 :" + previousBseBaseVolume + " exchange : " + exchange);
                            fpMainSheet.Rows[row0].Remove();
                            return;
                        }
                        if (nseBaseVolume < 1)
                        {
                            clsBALCommon.gobjclsFunction.MessageBoxShow("Please refresh the clientorderbook for OI " + oiNumber + " by pressing spacebar as Exchange Volume is 0", MessageBoxButtons.OK, MessageBoxIcon.Information);

                            fpMainSheet.Rows[row0].Remove();
                            clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.DEBUGFILELOG, "Slice Send:DidplayVTOrder", "Please refresh the clientorderbook for OI " + oiNumber + " nseBaseVolume2 : " + nseBaseVolume + ", bseBaseVolume2 :" + bseBaseVolume + " exchange " + exchange);
                            return;
                        }
                        // Example: NSE going from 10000 to 12000 at 5% gives 100.
                        sliceQuantity = (long)((nseBaseVolume - previousNseBaseVolume) * (incPercQty / 100));
                        if (instrumentType != "EQUITY")
                        {
                            // On an NSE basis, a derivative slice quantity is passed through
                            // GetQuantityLot with its scrip and instrument before the caps below.
                            sliceQuantity = clsBALCommon.gobjclsorderBlotter.GetQuantityLot(scripID, instrumentType, sliceQuantity);
                        }


                    }
                    else
                    {
                        // Any basis other than ALL or NSE is measured on BSE volume.
                        if (previousBseBaseVolume < 1)
                        {
                            // no order for bse
                            clsBALCommon.gobjclsFunction.MessageBoxShow("Incremental qty for OI " + oiNumber + " cannot be calculated as PreviousBase Volume is 0 .Please cancel and slice the OI again", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            fpMainSheet.Rows[row0].Remove();
                            clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.DEBUGFILELOG, "Slice Send:DidplayVTOrder", "Incremental qty for OI " + oiNumber + " nseBaseVolume1 : " + previousNseBaseVolume + ", bseBaseVolume1 :" + previousBseBaseVolume + " exchange : " + exchange);
                            return;
                        }
                        if (bseBaseVolume < 1)
                        {
                            clsBALCommon.gobjclsFunction.MessageBoxShow("Please refresh the clientorderbook for OI " + oiNumber + " by pressing spacebar as Exchange Volume is 0", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.DEBUGFILELOG, "Slice Send:DidplayVTOrder", "Please refresh the clientorderbook for OI " + oiNumber + " nseBaseVolume2 : " + nseBaseVolume + ", bseBaseVolume2 :" + bseBaseVolume + " exchange " + exchange);
                            fpMainSheet.Rows[row0].Remove();
                            return;
                        }
                        // Example: BSE going from 6000 to 7000 at 10% gives 100.
                        sliceQuantity = (long)((bseBaseVolume - previousBseBaseVolume) * (incPercQty / 100));

                    }

                    // An increment above the order quantity is cut to the order quantity. It is
                    // then cut again to the parent's free quantity if that is lower still.
                    if (orderQuantity < sliceQuantity)
                    {
                        sliceQuantity = orderQuantity;
                        // Example: an increment of 900, with 800 stored and 600 free, gives 600.
                        if (totalQuantity < sliceQuantity)
                        {
                            sliceQuantity = (long)totalQuantity;
                        }
                    }
                    if (instrumentType != "EQUITY")
                    {
                        // A derivative slice at or above the freeze quantity for its exchange is
                        // broken into pieces of freezeQty − 1.
                        freezeQty = (long)clsBALCommon.gobjclsValidation.GetFreezeQuantity(instrumentType, scripID, exchange);
                        if (freezeQty <= sliceQuantity)
                        {
                            tempQty1 = sliceQuantity;
                            tempFreezeQty = freezeQty - 1;
                            // Example: a freeze of 1800 and a slice of 5000 give pieces of 1799,
                            // lot = floor(5000/1799) = 2, and a remainder of 5000 − 2×1799 = 1402.
                            lot = Convert.ToInt32(Math.Floor(tempQty1 / tempFreezeQty));
                            lastlotSize = sliceQuantity - (lot * (freezeQty - 1));
                            // The disclosed quantity is worked out once for a full piece and once
                            // for the remainder, so each row gets its own value.
                            discQty1 = CalcAbsoluteDisc(freezeQty - 1, discQty1Iassign);
                            discQtynew = CalcAbsoluteDisc(lastlotSize, discQty1Iassign);
                        }

                    }
                    // A fall in volume gives a negative increment. It is clamped to 0, and the row
                    // is removed after the next time is stored.
                    if (sliceQuantity <= 0)
                    {
                        sliceQuantity = 0;
                    }
                    if (exchange == "NSE")
                    {
                        // A market order skips the lookup and keeps its stored price text ("MKT")
                        // in the price cell.
                        if (isMkt != 1)
                        {
                            if (buySell == "BSP" || buySell == "SSP")
                            {
                                priceStr = clsMain.gobjFrmMdi.PickPriceFromBlotter(orderPriceType, oiNumber, "NSE", buySell);
                                if (priceStr == string.Empty)
                                {
                                    clsBALCommon.gobjclsFunction.MessageBoxShow("Price not found for NSE ,OI : " + oiNumber, MessageBoxButtons.OK, MessageBoxIcon.Information);
                                    clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.DEBUGFILELOG, "Slice Send:DidplayVTOrder", "Price not found for NSE ,OI : " + oiNumber + " priceType " + orderPriceType + " price " + priceStr + " buysell : " + buySell);
                                    fpMainSheet.Rows[row0].Remove();
                                    return;
                                }
                                price = clsBALCommon.gobjclsFunction.ConvertToDouble(priceStr);
                            }
                            else
                            {
                                price = clsBALCommon.gobjclsFunction.ConvertToDouble(clsMain.gobjFrmMdi.PickPriceFromBlotter(orderPriceType, oiNumber, "NSE", buySell));
                                if (price == 0)
                                {
                                    clsBALCommon.gobjclsFunction.MessageBoxShow("Price not found for NSE ,OI : " + oiNumber, MessageBoxButtons.OK, MessageBoxIcon.Information);
                                    clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.DEBUGFILELOG, "Slice Send:DidplayVTOrder", "Price not found for NSE ,OI : " + oiNumber + " priceType " + orderPriceType + " priceVal " + price + " buysell : " + buySell);
                                    fpMainSheet.Rows[row0].Remove();
                                    return;
                                }
                            }
                        }

                    }
                    else if (exchange == "BSE")
                    {
                        price = clsBALCommon.gobjclsFunction.ConvertToDouble(clsMain.gobjFrmMdi.PickPriceFromBlotter(orderPriceType, oiNumber, "BSE", buySell));
                        if (price == 0)
                        {
                            clsBALCommon.gobjclsFunction.MessageBoxShow("Price not found for NSE ,OI : " + oiNumber, MessageBoxButtons.OK, MessageBoxIcon.Information);
                            clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.DEBUGFILELOG, "Slice Send:DidplayVTOrder", "Price not found for BSE ,OI : " + oiNumber + " priceType " + orderPriceType + " priceVal " + price + " buysell : " + buySell);
                            return;
                        }

                    }
                    // Destination, quantity and price are written only here, so any earlier return
                    // leaves the row with the values copied from the stored slice.
                    fpMainSheet.Cells[row0, fpMainSheet.Columns[OS_EXCH_ID].Index].Text = exchange;
                    fpMainSheet.Cells[row0, fpMainSheet.Columns[OS_QTY_ORIGINAL].Index].Text = sliceQuantity.ToString();
                    // On BSE a 0% disclosure shows the whole slice. Elsewhere 0% goes through
                    // CalcAbsoluteDisc, which returns "0".
                    if (exchange == "BSE" && discQty1Iassign == 0)
                    {
                        fpMainSheet.Cells[row0, fpMainSheet.Columns[OS_QTY_DISC].Index].Text = sliceQuantity.ToString();
                    }
                    else
                    {
                        fpMainSheet.Cells[row0, fpMainSheet.Columns[OS_QTY_DISC].Index].Text = CalcAbsoluteDisc(sliceQuantity, discQty1Iassign);
                    }
                    if (isMkt != 1)
                    {
                        fpMainSheet.Cells[row0, fpMainSheet.Columns[OS_ORDER_PRICE].Index].Text = price.ToString();
                    }
                    else
                    {
                        fpMainSheet.Cells[row0, fpMainSheet.Columns[OS_ORDER_PRICE].Index].Text = orderPriceType.ToString();
                    }
                    if (!Convert.IsDBNull(row[OS_SETTLER]))
                    {
                        settlor = row[OS_SETTLER].ToString();
                    }
                    else
                    {
                        settlor = string.Empty;
                    }
                    #region populate Settlor
                    // As in the split legs, a failed settlor lookup moves the time on and returns
                    // before the rescheduling below.
                    if (settlor == string.Empty)
                    {
                        if (clsBALCommon.gobjclsorderBlotter.GetSettlorProCli(clientID, exchange, instrumentType, out settlor, out proCli) == false)
                        {
                            clsBALCommon.gobjclsFunction.MessageBoxShow("", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            clsBALCommon.gobjclsorderBlotter.UpdateSlicingTime(orderTime.ToString(_timeStringFormat), orderTimeSeconds, serialNo);
                            clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.DEBUGFILELOG, "Slice Send:DidplayVTOrder", "Slice Dropped  : exchange" + exchange + " client" + clientID + " settler " + settlor + " proCli " + proCli);
                            return;
                        }
                    }
                    fpMainSheet.Cells[row0, fpMainSheet.Columns[OS_SETTLER].Index].Text = settlor;
                    fpMainSheet.Cells[row0, fpMainSheet.Columns[OS_PRO_CLIENT].Index].Text = proCli;
                    #endregion
                    // NSE market orders get "0". BSE rows keep the market protection copied from
                    // the stored row.
                    if (exchange == "NSE" && isMkt == 1)
                    {
                        fpMainSheet.Cells[row0, fpMainSheet.Columns[OS_MKTPROT].Index].Text = "0";

                    }

                    clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.DEBUGFILELOG, "frmMultiOrdSend_DisplayVTOrder", " Calling UpdateSlicingTime from 3");
                    clsBALCommon.gobjclsorderBlotter.UpdateSlicingTime(orderTime.ToString(_timeStringFormat), orderTimeSeconds, serialNo);
                    // Zero-quantity rows are removed only after the next slice time has been
                    // stored.
                    if (sliceQuantity <= 0)
                    {
                        clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.DEBUGFILELOG, "Slice Order: DisplayVTOrders ", "Row Removed. rowNumber : " + row0 + " , orderQuantity " + sliceQuantity);
                        fpMainSheet.Rows[row0].Remove();
                    }
                }
                #endregion
                // The split path also reaches here, but freezeQty is still 0 there, so only
                // single-destination derivative rows are broken into pieces.
                if (freezeQty > 0 && freezeQty <= sliceQuantity && instrumentType != "EQUITY")
                {
                    // One row per further piece; the last takes the remainder, or is removed when
                    // there is none.
                    int quotient = lot;
                    // Read again because rows above may have been removed. New pieces are inserted
                    // after the last filled row.
                    row0 = fpMainSheet.NonEmptyRowCount;
                    // The row just filled becomes the first full piece, and the loop adds lot more
                    // rows. Example: 5000 with a freeze of 1800 gives 1799, 1799 and 1402. 3598
                    // gives 1799 and 1799, and the last added row is removed because the remainder
                    // is 0.
                    fpMainSheet.Cells[row0 - 1, fpMainSheet.Columns[OS_QTY_ORIGINAL].Index].Text = Convert.ToString(freezeQty - 1);
                    // sheetRow runs over lot new indices, starting right after the last filled
                    // row.
                    for (int sheetRow = row0; sheetRow <= quotient + row0 - 1; sheetRow++)
                    {
                        // Inserts one blank row at sheetRow before its cells are copied.
                        fpMainSheet.Rows.Add(sheetRow, 1);
                        for (int columns = 0; columns < fpMainSheet.Columns.Count; columns++)
                        {
                            // Expiry follows the same spread rule as the other copies, and every
                            // other column is copied by position. The pieces therefore carry the
                            // stored price text, which PopulatePrice later resolves.
                            if (fpMainSheet.Columns[columns].DataField.ToString() == OS_EXPIRY_DATE)
                            {
                                if (row[OS_BUY_SELL_IND].ToString() == "BSP" || row[OS_BUY_SELL_IND].ToString() == "SSP")
                                {
                                    fpMainSheet.Cells[sheetRow, columns].Text = row[OS_COMB_EXPDATE].ToString();
                                }
                                else
                                {
                                    if (fpMainSheet.Columns[columns].DataField.ToString() == OS_ORDER_PRICE)
                                    {
                                        if (isMkt != 1)
                                        {
                                            fpMainSheet.Cells[sheetRow, fpMainSheet.Columns[OS_ORDER_PRICE].Index].Text = price.ToString();
                                        }
                                        else
                                        {
                                            fpMainSheet.Cells[sheetRow, fpMainSheet.Columns[OS_ORDER_PRICE].Index].Text = orderPriceType.ToString();
                                        }
                                    }
                                    else
                                    {
                                        fpMainSheet.Cells[sheetRow, columns].Text = row[OS_EXPIRY_DATE].ToString();
                                    }
                                }
                            }
                            else
                            {
                                fpMainSheet.Cells[sheetRow, columns].Text = row[columns].ToString();
                            }
                        }
                        // Every piece but the last gets freezeQty − 1 and the disclosed quantity
                        // worked out for a full piece.
                        if (sheetRow != row0 + quotient - 1)
                        {
                            fpMainSheet.Cells[sheetRow, fpMainSheet.Columns[OS_QTY_ORIGINAL].Index].Text = Convert.ToString(freezeQty - 1);
                            fpMainSheet.Cells[sheetRow, fpMainSheet.Columns[OS_QTY_DISC].Index].Text = discQty1;
                        }
                        else
                        {
                            if (lastlotSize != 0)
                            {
                                fpMainSheet.Cells[sheetRow, fpMainSheet.Columns[OS_QTY_ORIGINAL].Index].Text = lastlotSize.ToString();
                                fpMainSheet.Cells[sheetRow, fpMainSheet.Columns[OS_QTY_DISC].Index].Text = discQtynew;
                            }
                            else
                            {
                                fpMainSheet.Rows[sheetRow].Remove();
                                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.DEBUGFILELOG, "Slice Order: DisplayVTOrders ", "Row Removed. rowNumber : " + sheetRow);
                            }
                        }

                    }
                }
            }
            catch (Exception exception)
            {
                // An exception ends this slice only; DisplaySlicedOrder goes on with the next data
                // row.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.APPLICATIONLOG, string.Empty, " DisplayVTOrder", exception, string.Empty, clsConstantsEnums.EnumCriticality.ERROR, clsConstantsEnums.EnumRespOutputColor.GREY, DateTime.Now.ToString(), clsConstantsEnums.EnumRequestType.SLICEORDERSSEND);
            }
        }

        /// <summary>
        /// ALL selects every row. Otherwise only the first row stays selected, so Send, Delete and
        /// Retain still have a target.
        /// </summary>
        private void SelectRows()
        {
            try
            {
                if (chkAll.Checked)
                {
                    if (fpMainSheet.RowCount > 0)
                    {
                        // The arguments are start row, start column, row count and column count,
                        // covering the whole sheet.
                        fpMainSheet.AddSelection(0, 0, fpMainSheet.RowCount, fpMainSheet.Columns.Count);
                    }
                }
                else
                {
                    if (fpMainSheet.RowCount > 0)
                    {
                        // Clears any selection first, so exactly the first row is left selected.
                        fpMainSheet.RemoveSelection(0, 0, fpMainSheet.RowCount, fpMainSheet.Columns.Count);
                        fpMainSheet.AddSelection(0, 0, 1, fpMainSheet.Columns.Count);
                    }

                }

            }
            catch (Exception exception)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.APPLICATIONLOG, string.Empty, "frmMultiOrdsend:SelectRows", exception, string.Empty, clsConstantsEnums.EnumCriticality.ERROR, clsConstantsEnums.EnumRespOutputColor.GREY, DateTime.Now.ToString(), clsConstantsEnums.EnumRequestType.SLICEORDERSSEND);
            }
        }

        /// <summary>
        /// Unsubscribes first so no order responses arrive while the form is hidden. The form is
        /// hidden rather than closed, and its controls are re-enabled so the same instance can be
        /// shown again. ReleaseMyForm hands it back to the main window.
        /// </summary>
        private void CloseForm()
        {
            UnSubscribeEvents();

            this.Visible = false;
            // Clears the batch flag that btnSend_Click set, whether or not a batch finished.
            clsBALCommon.gobjclsVariable.unloadsliceorder = false;
            btnClose.Enabled = true;
            btnSend.Enabled = true;
            btnRetain.Enabled = true;
            btnDelete.Enabled = true;
            pnlMain.Enabled = true;
            clsUICommon.Win32Helper.SetForegroundWindow(this.Handle);
            clsMain.gobjFrmMdi.ReleaseMyForm(this);
        }
        /// <summary>
        /// Must remove exactly the handlers SubscribeEvents adds. In both methods the derivative
        /// order-entry response is routed to the equity handler.
        /// </summary>
        private void UnSubscribeEvents()
        {
            try
            {
                // Removal matches on target and method, so these new delegate instances remove the
                // handlers SubscribeEvents added.
                _socketLayer.TC_INT_EQU_ORDER_ENTRY_RSP_Recieved -= new clsSocketLayer.DataReceivedEventHandler(TC_INT_EQU_ORDER_ENTRY_RSP_Recieved);
                _socketLayer.TC_INT_ERROR_RSP_Received -= new clsSocketLayer.DataReceivedEventHandler(TC_INT_ERROR_RSP_Received);
                _socketLayer.TC_INT_DRV_ORDER_ENTRY_RSP_Recieved -= new clsSocketLayer.DataReceivedEventHandler(TC_INT_EQU_ORDER_ENTRY_RSP_Recieved);
                _socketLayer.TC_INT_DRV_SPREAD_ORDER_ENTRY_RSP_Recieved -= new clsSocketLayer.DataReceivedEventHandler(TC_INT_DRV_SPREAD_ORDER_ENTRY_RSP_Recieved);
                _socketLayer.TC_INT_DRV_2L_ERROR_RSP_Recieved -= new clsSocketLayer.DataReceivedEventHandler(TC_INT_DRV_2L_ERROR_RSP_Received);
                // Clearing the flag lets the next populate subscribe again.
                eventsubscribe = false;
            }
            catch (Exception exception)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.APPLICATIONLOG, string.Empty, " UnSubscribeEvents", exception, string.Empty, clsConstantsEnums.EnumCriticality.ERROR, clsConstantsEnums.EnumRespOutputColor.GREY, DateTime.Now.ToString(), clsConstantsEnums.EnumRequestType.SLICEORDERSSEND);
            }
        }
        /// <summary>
        /// Adds the handlers once per subscribe state, and only when a socket layer was supplied.
        /// </summary>
        private void SubscribeEvents()
        {
            try
            {
                if (!eventsubscribe && _socketLayer != null)
                {
                    _socketLayer.TC_INT_EQU_ORDER_ENTRY_RSP_Recieved += new clsSocketLayer.DataReceivedEventHandler(TC_INT_EQU_ORDER_ENTRY_RSP_Recieved);
                    _socketLayer.TC_INT_ERROR_RSP_Received += new clsSocketLayer.DataReceivedEventHandler(TC_INT_ERROR_RSP_Received);
                    _socketLayer.TC_INT_DRV_ORDER_ENTRY_RSP_Recieved += new clsSocketLayer.DataReceivedEventHandler(TC_INT_EQU_ORDER_ENTRY_RSP_Recieved);
                    _socketLayer.TC_INT_DRV_SPREAD_ORDER_ENTRY_RSP_Recieved += new clsSocketLayer.DataReceivedEventHandler(TC_INT_DRV_SPREAD_ORDER_ENTRY_RSP_Recieved);
                    _socketLayer.TC_INT_DRV_2L_ERROR_RSP_Recieved += new clsSocketLayer.DataReceivedEventHandler(TC_INT_DRV_2L_ERROR_RSP_Received);
                    eventsubscribe = true;

                }
            }
            catch (Exception exception)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.APPLICATIONLOG, string.Empty, " SubscribeEvents", exception, string.Empty, clsConstantsEnums.EnumCriticality.ERROR, clsConstantsEnums.EnumRespOutputColor.GREY, DateTime.Now.ToString(), clsConstantsEnums.EnumRequestType.SLICEORDERSSEND);
            }
        }

        /// <summary>
        /// Reacts only to a response to this screen's latest order while the send cursor is on a
        /// collected position. Its only effect is stopping tmrUnload.
        /// </summary>
        private void OrderResponse(long sequence, double oinumber)
        {
            try
            {
                if (clsBALCommon.gobjclsVariable.MultiOrdSeqNum == sequence && _rowCollection.ContainsKey(_rowIndex))
                {
                    lock (this)
                    {
                    }

                    if (_rowIndex <= _listSerialNo.Count)
                    {
                        tmrUnload.Enabled = false;

                    }
                }
            }
            catch (Exception exception)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.APPLICATIONLOG, string.Empty, this.Name + " OrderResponse", exception, string.Empty, clsConstantsEnums.EnumCriticality.ERROR, clsConstantsEnums.EnumRespOutputColor.GREY, DateTime.Now.ToString(), clsConstantsEnums.EnumRequestType.SLICEORDERSSEND);
            }
        }

        /// <summary>
        /// For one parent, finds the serial after the last grid row of that parent and returns that
        /// serial's stored OS_ORDER_TIME. The max-serial query runs once per grid row, always for
        /// the given parent. If no grid row has the parent, serial 0 is looked up. With no row
        /// found the result is the current time, and unreadable text gives DateTime.MinValue.
        /// </summary>
        private DateTime ReturnNextOISlicedTime(double lsInternalRefId)
        {
            int maxPrevious = 0;
            int maxSerialNo = 0;
            int serialNo = 0;
            double oiNumber = 0;
            string queryString = string.Empty;
            DateTime nextSliceTime = DateTime.Now;
            try
            {
                for (int i = 0; i < fpMainSheet.NonEmptyRowCount; i++)
                {
                    oiNumber = clsBALCommon.gobjclsFunction.ConvertToDouble(fpMainSheet.Cells[i, fpMainSheet.Columns[OS_InternalRefId].Index].Text);
                    queryString = "select max(OS_SERIAL_NO)as maxSerialNo from order_slicing where OS_InternalRefId =  " + lsInternalRefId;
                    DataTable detailTable = clsBALCommon.gobjclsorderBlotter.GetSliceData(queryString);
                    if (detailTable != null && detailTable.Rows.Count > 0)
                    {
                        maxSerialNo = clsBALCommon.gobjclsFunction.ConvertToInt(detailTable.Rows[0][0].ToString());
                        if (lsInternalRefId == oiNumber)
                        {
                            serialNo = clsBALCommon.gobjclsFunction.ConvertToInt(fpMainSheet.Cells[i, fpMainSheet.Columns[OS_SERIAL_NO].Index].Text);
                            if (serialNo < maxSerialNo)
                            {
                                maxPrevious = serialNo + 1;
                            }
                            else
                            {
                                maxPrevious = serialNo;
                            }
                        }
                    }
                }
                queryString = "select OS_ORDER_TIME from order_slicing where OS_SERIAL_NO =  " + maxPrevious;
                DataTable previousOrderTime = clsBALCommon.gobjclsorderBlotter.GetSliceData(queryString);
                if (previousOrderTime != null && previousOrderTime.Rows.Count > 0)
                {
                    DateTime.TryParse(previousOrderTime.Rows[0][OS_ORDER_TIME].ToString(), out nextSliceTime);
                }
            }
            catch (Exception exception)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.APPLICATIONLOG, string.Empty, " frmMultiOrdSend : ReturnNextOISlicedTime", exception, string.Empty, clsConstantsEnums.EnumCriticality.ERROR, clsConstantsEnums.EnumRespOutputColor.GREY, DateTime.Now.ToString(), clsConstantsEnums.EnumRequestType.SLICEORDERSSEND);

            }
            return nextSliceTime;
        }

        /// <summary>
        /// For each parent shown in the grid, finds the slice after the last one shown and returns
        /// that slice's stored OS_ORDER_TIME. Example: the grid shows serials 41 and 42 of a parent
        /// whose highest serial is 45, so 43's time is used. When 42 is itself the highest, 42's
        /// own time is used.
        /// </summary>
        private void ReturnOISlicedTimeDictionary(ref Dictionary<double, DateTime> dictNextSliceTime)
        {
            int maxSerialNo = 0;
            int serialNo = 0;
            double oiNumber = 0;
            string queryString = string.Empty;
            DateTime nextSliceTime = DateTime.Now;
            DataTable queryDatatable;

            // Highest serial in ORDER_SLICING for each parent, queried once per parent.
            Dictionary<double, int> dictmaxSerialNo = new Dictionary<double, int>();
            // Serial whose time each parent will take; it starts at 0 and is overwritten by every
            // grid row of that parent.
            Dictionary<double, int> dictmaxPrevious = new Dictionary<double, int>();

            try
            {
                // PopulateSlices orders rows by parent, time and serial, so the last grid row seen
                // for a parent decides its value.
                for (int i = 0; i < fpMainSheet.NonEmptyRowCount; i++)
                {
                    oiNumber = clsBALCommon.gobjclsFunction.ConvertToDouble(fpMainSheet.Cells[i, fpMainSheet.Columns[OS_InternalRefId].Index].Text);
                    // The max-serial query runs once per distinct parent.
                    if (!dictmaxSerialNo.ContainsKey(oiNumber))
                    {
                        queryString = "select max(OS_SERIAL_NO)as maxSerialNo from order_slicing where OS_InternalRefId =  " + oiNumber;
                        queryDatatable = clsBALCommon.gobjclsorderBlotter.GetSliceData(queryString);
                        if (queryDatatable != null && queryDatatable.Rows.Count > 0)
                        {
                            maxSerialNo = clsBALCommon.gobjclsFunction.ConvertToInt(queryDatatable.Rows[0][0].ToString());
                            dictmaxSerialNo.Add(oiNumber, maxSerialNo);
                            dictmaxPrevious.Add(oiNumber, 0);
                        }
                    }
                    if (dictmaxSerialNo.ContainsKey(oiNumber))
                    {
                        maxSerialNo = dictmaxSerialNo[oiNumber];
                        serialNo = clsBALCommon.gobjclsFunction.ConvertToInt(fpMainSheet.Cells[i, fpMainSheet.Columns[OS_SERIAL_NO].Index].Text);
                        if (serialNo < maxSerialNo)
                        {
                            // Taking serial + 1 as the next slice relies on a parent's slices
                            // having consecutive serial numbers.
                            dictmaxPrevious[oiNumber] = serialNo + 1;
                        }
                        else
                        {
                            dictmaxPrevious[oiNumber] = serialNo;
                        }
                    }
                }

                foreach (var queriedLsrecord in dictmaxPrevious)
                {
                    queryString = "select OS_ORDER_TIME from order_slicing where OS_SERIAL_NO =  " + queriedLsrecord.Value;
                    queryDatatable = clsBALCommon.gobjclsorderBlotter.GetSliceData(queryString);
                    if (queryDatatable != null && queryDatatable.Rows.Count > 0)
                    {
                        // OS_ORDER_TIME holds only a time of day, so the parsed value is today at
                        // that time, and unparsable text gives DateTime.MinValue. When no row is
                        // found, nextSliceTime keeps the previous parent's value, or the starting
                        // value for the first parent.
                        DateTime.TryParse(queryDatatable.Rows[0][OS_ORDER_TIME].ToString(), out nextSliceTime);

                    }
                    // Add throws if the caller's dictionary already holds this parent. btnRetain
                    // passes a new one each time.
                    dictNextSliceTime.Add(queriedLsrecord.Key, nextSliceTime);
                }

            }
            catch (Exception exception)
            {
                // On an exception the caller's dictionary keeps only the entries added before it.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.APPLICATIONLOG, string.Empty, " frmMultiOrdSend : ReturnNextOISlicedTime", exception, string.Empty, clsConstantsEnums.EnumCriticality.ERROR, clsConstantsEnums.EnumRespOutputColor.GREY, DateTime.Now.ToString(), clsConstantsEnums.EnumRequestType.SLICEORDERSSEND);

            }
        }

        /// <summary>
        /// True when the parent can still take orderquantity. For non-algo parents the free
        /// quantity is original − previous − NSE out − BSE out − executed. Example: 1000 − 100 −
        /// 200 − 150 − 50 = 500. Algo-bound parents use GetOIAvailQuantity. With no queued blotter
        /// entry, or on an exception, the free quantity is 0, so only a zero quantity passes.
        /// </summary>
        private bool Check_OutQty(double oiNumber, long orderquantity)
        {
            RaldeVia.MiraVex.BlotterQuantity oiDetail;
            double outQuantity = 0;
            int algoId;
            bool returnValue = false;
            try
            {
                // Asks the blotter to queue this parent's quantities; the queue is then read
                // below.
                clsMain.gobjFrmMdi.gobjfrmBlotter.GetBlotterQuantityForSlicingSend(oiNumber);
                if (clsMain.gobjFrmMdi.gobjfrmBlotter.mobjQueueSending.Count > 0)
                {
                    // Takes one entry from the shared mobjQueueSending after asking the blotter
                    // for this parent.
                    oiDetail = clsMain.gobjFrmMdi.gobjfrmBlotter.mobjQueueSending.Dequeue();
                    if (clsBALCommon.gobjclsAlgo.AlgoBoundOI(oiNumber, false, out algoId) == "NONALGO")
                    {
                        outQuantity = oiDetail.OriginalQuantity - oiDetail.PreviousQuantity - oiDetail.NseOutQuantity - oiDetail.BseOutQuantity - oiDetail.ExecutedQuantity;

                    }
                    else
                    {
                        outQuantity = clsBALCommon.gobjclsorderBlotter.GetOIAvailQuantity(oiNumber);
                    }
                }
                // Equality passes. Example: 500 free allows a slice of 500 but not one of 501.
                if (outQuantity >= orderquantity)
                {
                    returnValue = true;
                }
            }
            catch (Exception exception)
            {

                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.APPLICATIONLOG, string.Empty, this.Name + " Check_OutQty", exception, string.Empty, clsConstantsEnums.EnumCriticality.ERROR, clsConstantsEnums.EnumRespOutputColor.GREY, DateTime.Now.ToString(), clsConstantsEnums.EnumRequestType.SLICEORDERSSEND);
            }
            return returnValue;
        }

        /// <summary>
        /// Turns a disclosed percentage into an absolute quantity, rounded up, and anything under 1
        /// becomes "0". Examples: 400 at 25% gives "100", 333 at 10% gives "34", and 15 at 5% gives
        /// "0". An exception returns the empty string.
        /// </summary>
        private string CalcAbsoluteDisc(double QtyOriginal, int discQty)
        {
            string strQTY = string.Empty;
            try
            {
                try
                {
                    // A negative percentage also yields "0", since the product is then below 1.
                    strQTY = (discQty * 0.01 * QtyOriginal) < 1 ? (Convert.ToString(Convert.ToDouble(0))) : Convert.ToString((Convert.ToDouble(Math.Ceiling(discQty * QtyOriginal / 100))));
                }
                catch (Exception eMsg)
                {
                    clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.APPLICATIONLOG, string.Empty, " CalcAbsoluteDisc", eMsg, string.Empty, clsConstantsEnums.EnumCriticality.ERROR, clsConstantsEnums.EnumRespOutputColor.GREY, DateTime.Now.ToString(), clsConstantsEnums.EnumRequestType.SLICEORDERSSEND);
                }

            }
            catch (Exception exception)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.APPLICATIONLOG, string.Empty, " CalcAbsoluteDisc", exception, string.Empty, clsConstantsEnums.EnumCriticality.ERROR, clsConstantsEnums.EnumRespOutputColor.GREY, DateTime.Now.ToString(), clsConstantsEnums.EnumRequestType.SLICEORDERSSEND);
            }

            return strQTY;
        }

        /// <summary>
        /// Socket callbacks arrive off the UI thread, so each one re-invokes itself on the UI
        /// thread before touching the form. Twiddle is applied before any field is read.
        /// </summary>
        private void TC_INT_ERROR_RSP_Received(byte[] data)
        {

            try
            {
                if (this.InvokeRequired)
                {
                    // Invoke blocks the socket thread until the UI thread has run the handler, so
                    // replies are handled one at a time in arrival order.
                    this.Invoke(new ORSResp(TC_INT_ERROR_RSP_Received), data);
                    return;
                }
                RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure.INT_ERRORRESPONCESEND message = new RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure.INT_ERRORRESPONCESEND();
                message = RaldeVia.BRAVERELComponentLayer.InterLib.StructureFactory<RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure.INT_ERRORRESPONCESEND>.GetStructure(data);
                message.Twiddle();
                double oINumber;

                lock (this)
                {
                    oINumber = 0;
                }
                // Error responses carry no parent number, so 0 is passed and nothing is collected
                // for reconciliation.
                OrderResponse(message.IntRespHeader.SeqNo, oINumber);

            }
            catch (Exception exception)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.APPLICATIONLOG, string.Empty, this.Name + " TC_INT_EQU_ORDER_ENTRY_RSP_Recieved", exception, string.Empty, clsConstantsEnums.EnumCriticality.ERROR, clsConstantsEnums.EnumRespOutputColor.GREY, DateTime.Now.ToString(), clsConstantsEnums.EnumRequestType.SLICEORDERSSEND);
            }
        }


        /// <summary>
        /// Handles both equity and derivative order-entry replies, as SubscribeEvents wires both
        /// events here. Only the sequence number decides whether OrderResponse acts.
        /// </summary>
        private void TC_INT_EQU_ORDER_ENTRY_RSP_Recieved(byte[] data)
        {
            try
            {
                if (this.InvokeRequired)
                {
                    this.Invoke(new ORSResp(TC_INT_EQU_ORDER_ENTRY_RSP_Recieved), data);
                    return;
                }
                RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure.OE_RESPONSE message = new RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure.OE_RESPONSE();
                message = RaldeVia.BRAVERELComponentLayer.InterLib.StructureFactory<RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure.OE_RESPONSE>.GetStructure(data);
                message.Twiddle();

                OrderResponse(message.IntRespHeader.SeqNo, message.InternalRefID);
            }
            catch (Exception exception)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.APPLICATIONLOG, string.Empty, this.Name + " TC_INT_EQU_ORDER_ENTRY_RSP_Recieved", exception, string.Empty, clsConstantsEnums.EnumCriticality.ERROR, clsConstantsEnums.EnumRespOutputColor.GREY, DateTime.Now.ToString(), clsConstantsEnums.EnumRequestType.SLICEORDERSSEND);
            }
        }
        /// <summary>
        /// A spread response to the latest order adds its parent to the reconciliation set.
        /// </summary>
        private void TC_INT_DRV_SPREAD_ORDER_ENTRY_RSP_Recieved(byte[] data)
        {
            double oinumber = 0;
            try
            {
                if (this.InvokeRequired)
                {
                    this.Invoke(new ORSResp(TC_INT_DRV_SPREAD_ORDER_ENTRY_RSP_Recieved), data);
                    return;
                }
                RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure.OE_RESPONSE_SPREAD_2L message = new RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure.OE_RESPONSE_SPREAD_2L();
                message = RaldeVia.BRAVERELComponentLayer.InterLib.StructureFactory<RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure.OE_RESPONSE_SPREAD_2L>.GetStructure(data);
                message.Twiddle();
                if (clsBALCommon.gobjclsVariable.MultiOrdSeqNum == message.IntRespHeader.SeqNo)
                {
                    // The parent comes from the reply itself, not from the grid row under the
                    // cursor.
                    oinumber = message.InternalRefID;
                    if (_rowIndex <= _listSerialNo.Count)
                    {
                        tmrUnload.Enabled = false;
                        #region Collection
                        if (_oiCollection == null)
                        {
                            _oiCollection = new Dictionary<double, double>();
                        }
                        if (oinumber != 0)
                        {
                            if (!_oiCollection.ContainsKey(oinumber))
                            {
                                _oiCollection.Add(oinumber, oinumber);
                            }
                        }
                        #endregion
                    }
                }
            }
            catch (Exception exception)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.APPLICATIONLOG, string.Empty, " TC_INT_DRV_SPREAD_ORDER_ENTRY_RSP_Recieved", exception, string.Empty, clsConstantsEnums.EnumCriticality.ERROR, clsConstantsEnums.EnumRespOutputColor.GREY, DateTime.Now.ToString(), clsConstantsEnums.EnumRequestType.SLICEORDERSSEND);
            }
        }


        /// <summary>
        /// Two-leg error replies are matched by sequence number like the others. The parent is read
        /// from the grid row under the send cursor.
        /// </summary>
        private void TC_INT_DRV_2L_ERROR_RSP_Received(byte[] data)
        {
            try
            {
                double iOINumber = 0;
                if (this.InvokeRequired)
                {
                    this.Invoke(new ORSResp(TC_INT_DRV_2L_ERROR_RSP_Received), data);
                    return;
                }
                RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure.INT_ERRORRESPONCESEND message = new RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure.INT_ERRORRESPONCESEND();
                message = RaldeVia.BRAVERELComponentLayer.InterLib.StructureFactory<RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure.INT_ERRORRESPONCESEND>.GetStructure(data);
                message.Twiddle();
                if (clsBALCommon.gobjclsVariable.MultiOrdSeqNum == message.IntRespHeader.SeqNo)
                {
                    lock (this)
                    {

                        // The indexer throws when the cursor has no entry. The catch logs it, and
                        // nothing is collected.
                        iOINumber = clsBALCommon.gobjclsFunction.ConvertToDouble(fpMainSheet.Cells[_rowCollection[_rowIndex], fpMainSheet.Columns[OS_InternalRefId].Index].Text);
                    }
                    if (_rowIndex <= _listSerialNo.Count)
                    {
                        tmrUnload.Enabled = false;

                        #region Collection
                        if (_oiCollection == null)
                        {
                            _oiCollection = new Dictionary<double, double>();
                        }
                        if (iOINumber != 0)
                        {
                            if (!_oiCollection.ContainsKey(iOINumber))
                            {
                                _oiCollection.Add(iOINumber, iOINumber);
                            }
                        }
                        #endregion
                    }
                }
            }
            catch (Exception exception)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.APPLICATIONLOG, string.Empty, " TC_INT_DRV_2L_ERROR_RSP_Received", exception, string.Empty, clsConstantsEnums.EnumCriticality.ERROR, clsConstantsEnums.EnumRespOutputColor.GREY, DateTime.Now.ToString(), clsConstantsEnums.EnumRequestType.SLICEORDERSSEND);
            }
        }

        /// <summary>
        /// Loads every slice that is due and shows it. A slice is due when it is not sent directly,
        /// not retained and not bulk, and its OS_ORDER_TIME_SEC is at or before the cut-off for its
        /// exchange and instrument. The cut-offs are the *TimeMultiOrd globals that btnRetain moves
        /// forward.
        /// </summary>
        public void PopulateSlices()
        {
            string sliceSelectQuery;

            // The column-name text itself is selected as a constant, so the column count and
            // positions still line up with the sheet.
            string glbOrderID = OS_AUCTION_NO;

            // Sets tmrBulk to 15 ms on every populate, replacing the designer's 50 ms.
            tmrBulk.Interval = 15;
            // Resets the selection list and row map before any rows are shown, so the next send
            // starts from empty collections.
            InitializeVariables();

            // Subscribes on each populate; CloseForm removes the handlers when the form hides.
            SubscribeEvents();

            try
            {
                // Rows are ordered by parent, time and serial, and ReturnOISlicedTimeDictionary
                // relies on the last grid row of a parent being its latest slice. A client ID of
                // 'Dealer' is shown as 'Pro'. An exchange/instrument pair outside the CASE
                // compares against NULL, so such a row is never due.
                sliceSelectQuery = "SELECT OS_EXCH_ID,OS_BUY_SELL_IND,'---' as OS_OPEN_CLOSE,'---' as OS_COVER_UNCOVER, OS_InternalRefId,OS_INSTRUMENT_NAME,OS_SEM_SMST_SECURITY_ID ,OS_SYMBOL as SYMBOL,OS_EXPIRY_DATE, OS_STRIKE_PRICE,OS_OPTION_TYPE,OS_QTY_ORIGINAL,OS_QTY_DISC,OS_ORDER_PRICE,OS_TRIGGER_PRICE,OS_PRO_CLIENT,case when OS_CLIENT_ID = 'Dealer' then 'Pro'else OS_CLIENT_ID end as OS_CLIENT_ID  ,OS_BTM_EMM_MKT_TYPE,OS_BTM_BOOK_TYPE,OS_AON_FLG,OS_MIN_FILL_QTY " +
                    ",OS_COUNTER_BROKER_CODE,OS_ORDER_TIME,OS_ORDER_TIME_SEC,OS_GOOD_TILL_DATE,OS_GOOD_TILL_DAYS " +
                    ",OS_SETTLER,OS_REMARKS,OS_SERIAL_NO, '" + glbOrderID + "','---' as OS_LEG_NO,'---' as OS_ORDER_TYPE,OS_PRODUCT_ID,OS_SLICE_TYPE,OS_ORDER_LIMIT_PRICE,OS_SOURCE_FLG,OS_SETTLEMENT_TYPE,OS_MKTPROT,OS_COMB_EXPDATE," +
                            " OS_INC_PERC_QTY,OS_EXCHID_BASE_VOL,OS_NSE_BASE_VOL,OS_BSE_BASE_VOL,OS_TIME_INTERVAL,OS_Limit_Price_Flag " +
                    " FROM  ORDER_SLICING  where OS_DIRECT_SEND ='False' and " +
                    " OS_ORDER_TIME_SEC <= case" +
                    " when OS_EXCH_ID='NSE' and  OS_INSTRUMENT_NAME='EQUITY' then " + clsBALCommon.gobjclsVariable.NseEquTimeMultiOrd +
                    "  when OS_EXCH_ID='NSE' and  OS_INSTRUMENT_NAME<>'EQUITY' then " + clsBALCommon.gobjclsVariable.NseDrvTimeMultiOrd +
                    "  when OS_EXCH_ID='BSE' and  OS_INSTRUMENT_NAME='EQUITY' then " + clsBALCommon.gobjclsVariable.BseEquTimeMultiOrd +
                    "  when OS_EXCH_ID='BSE' and  OS_INSTRUMENT_NAME<>'EQUITY' then " + clsBALCommon.gobjclsVariable.BseDrvTimeMultiOrd +
                    "  when OS_EXCH_ID='ALL' and  OS_INSTRUMENT_NAME='EQUITY' then " + clsBALCommon.gobjclsVariable.AllEquTimeMultiOrd +
                    "  when OS_EXCH_ID='ALL' and  OS_INSTRUMENT_NAME<>'EQUITY' then " + clsBALCommon.gobjclsVariable.AllDrvTimeMultiOrd +
                    " end " +
                    " and OS_RETAIN_STAT <> 'R' AND OS_Bulk_Slice='N' order by OS_InternalRefId,os_order_time,OS_SERIAL_NO ";

                DataTable data = clsBALCommon.gobjclsorderBlotter.GetSliceData(sliceSelectQuery);

                // With no rows, only the grid is cleared. Visibility and button states stay as
                // they are.
                if (data == null || data.Rows.Count == 0)
                {
                    ClearRows();
                }
                else
                {
                    DisplaySlicedOrder(data);
                    // Runs after all rows exist, because VT legs and freeze pieces are added while
                    // DisplaySlicedOrder runs.
                    PopulatePrice();
                    // SelectRows is called directly because setting Checked to the value it
                    // already has raises no CheckedChanged.
                    SelectRows();
                    chkAll.Checked = true;
                    btnClose.Enabled = true;
                    btnSend.Enabled = true;
                    btnRetain.Enabled = true;
                    btnDelete.Enabled = true;
                    pnlMain.Enabled = true;
                    // Only a hidden form is repositioned. PopulateSlices never makes the form
                    // visible itself.
                    if (this.Visible == false)
                    {
                        clsBALCommon.gobjclsFunction.SetFormPosition(this.Height, this.Width, clsMain.gobjFrmMdi.Height, clsMain.gobjFrmMdi.Width, clsConstantsEnums.EnumFormPosition.CENTERRESIZE, out _top, out _left);

                        this.Left = _left;
                        this.Top = _top;
                    }
                }
            }
            catch (Exception exception)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.APPLICATIONLOG, string.Empty, " PopulateOffline", exception, string.Empty, clsConstantsEnums.EnumCriticality.ERROR, clsConstantsEnums.EnumRespOutputColor.GREY, DateTime.Now.ToString(), clsConstantsEnums.EnumRequestType.SLICEORDERSSEND);
            }
        }

        /// <summary>
        /// True when at least one grid row has data.
        /// </summary>
        public bool ShowSpread()
        {
            bool status = false;
            try
            {
                // Counts filled rows only, so blank rows left behind by DisplayVTOrder do not
                // count.
                if (fpMainSheet.NonEmptyRowCount > 0)
                {
                    status = true;
                }
                else
                {
                    status = false;
                }
            }
            catch (Exception exception)
            {

                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.APPLICATIONLOG, string.Empty, " frmMultiOrdSend : ShowSpread", exception, string.Empty, clsConstantsEnums.EnumCriticality.ERROR, clsConstantsEnums.EnumRespOutputColor.GREY, DateTime.Now.ToString(), clsConstantsEnums.EnumRequestType.SLICEORDERSSEND);
            }
            return status;
        }

        /// <summary>
        /// Focus returns false and changes nothing when the button cannot take focus, such as while
        /// the form is hidden.
        /// </summary>
        public void SetFocusMultiOrderSend()
        {
            try
            {
                btnSend.Focus();
            }
            catch (Exception exception)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.APPLICATIONLOG, string.Empty, " frmMultiOrdSend : SetFocusMultiOrderSend", exception, string.Empty, clsConstantsEnums.EnumCriticality.ERROR, clsConstantsEnums.EnumRespOutputColor.GREY, DateTime.Now.ToString(), clsConstantsEnums.EnumRequestType.SLICEORDERSSEND);
            }
        }

        #endregion

        /// <summary>
        /// The ControlBox is off, so Alt+F4 is caught here and routed to CloseForm, which hides the
        /// form instead of closing it.
        /// </summary>
        private void frmMultiOrdSend_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // KeyPreview is on, so the form sees the keystroke before the focused control.
                if (e.Alt && e.KeyCode == Keys.F4)
                {
                    // Stops the keystroke from reaching the focused control after CloseForm runs.
                    e.SuppressKeyPress = true;
                    CloseForm();
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.APPLICATIONLOG, string.Empty, " frmMultiOrdSend : frmMultiOrdSend_KeyDown", ex, string.Empty, clsConstantsEnums.EnumCriticality.ERROR, clsConstantsEnums.EnumRespOutputColor.GREY, DateTime.Now.ToString(), clsConstantsEnums.EnumRequestType.SLICEORDERSSEND);
            }
        }

        /// <summary>
        /// Runs on a worker thread. Sends one order per collected serial in dictionary order,
        /// pausing 15 ms after each, then deletes the sent non-VT slices with one statement.
        /// </summary>
        private void bwSliceOrdersSend_DoWork(object sender, DoWorkEventArgs e)
        {

            #region Variables
            string qry = string.Empty;
            string sliceInternalRefIds = string.Empty;
            double lsInternalRefId = 0;
            string lsRetainStat = string.Empty;
            double userID = 0;
            string exchangeID = string.Empty;
            string actUserId = string.Empty;
            clsConstantsEnums.EnumInternalTranscode exchangeTranCode;
            string ScripId;
            string security1 = string.Empty;
            string instrumentName, symbol, productType, marketStatus;
            string expiryDate = string.Empty;
            string strikePrice = string.Empty;
            string marketType, orderBookType, customerAccountID, clientID, drvProCli, counterBrokerCode;
            long execNo;
            string ordType, buySell;
            long dQty, qty, execQty;
            double triggerPrice;
            string goodTillDate = string.Empty;
            int aonFlag, spreadOrderUnderL, exec_market_session, exchange, stopLossFlg, mktPriceFlag;
            string remarks, settlor;
            long minQty;
            string execMktType, execNumber, execNoString, source, accountCode;
            int serialno;
            double lsHiddenOrderPrice;
            string lsLimitPrice, sliceType;
            int allocatedLotSize;
            double numMktProt;
            string mktProtStr, lsOrdPriceStr;
            double lsOrdPrice = 0;
            string qrtQry = string.Empty;
            #endregion
            try
            {

                // With an empty map nothing runs, not even the final delete.
                if (mobjDctOrdersToBeSent.Count > 0)
                {
                    DataTable dt;
                    int rowNum = 0;
                    double oINum;
                    IDictionaryEnumerator als = null;

                    // The map is enumerated directly, so it must not change during the loop, or
                    // MoveNext throws InvalidOperationException.
                    als = mobjDctOrdersToBeSent.GetEnumerator();
                    clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.DEBUGFILELOG, string.Empty, " frmMultiOrdSend : bwSliceOrderSend_DoWork_try_block_executed", null, string.Empty, clsConstantsEnums.EnumCriticality.ERROR, clsConstantsEnums.EnumRespOutputColor.GREY, DateTime.Now.ToString(), clsConstantsEnums.EnumRequestType.SLICEORDERSSEND);
                    while (als.MoveNext())
                    {
                        // The key is the serial number text. A whole number converts back
                        // unchanged, e.g. "42" → 42 → "42", so the indexer below finds it.
                        oINum = clsBALCommon.gobjclsFunction.ConvertToDouble(als.Key.ToString());
                        // A serial that converts to 0 is skipped but still costs the 15 ms pause.
                        if (oINum != 0)
                        {
                            // rowNum is the first sheet row shown for this serial, as
                            // btnSend_Click stored it.
                            rowNum = clsBALCommon.gobjclsFunction.ConvertToInt(mobjDctOrdersToBeSent[oINum.ToString()]);
                            exchangeID = fpMainSheet.Cells[rowNum, fpMainSheet.Columns[OS_EXCH_ID].Index].Text;
                            if (rowNum == -1)
                            {
                                continue;
                            }

                            actUserId = clsBALCommon.gobjclsLogin.UserId;
                            instrumentName = fpMainSheet.Cells[rowNum, fpMainSheet.Columns[OS_INSTRUMENT_NAME].Index].Text;
                            symbol = fpMainSheet.Cells[rowNum, fpMainSheet.Columns[OS_SYMBOL].Index].Text;
                            productType = fpMainSheet.Cells[rowNum, fpMainSheet.Columns[OS_PRODUCT_ID].Index].Text;

                            if (instrumentName == "EQUITY")
                            {
                                exchangeTranCode = clsConstantsEnums.EnumInternalTranscode.INT_EQU_ORDER_ENTRY;
                            }
                            else
                            {
                                exchangeTranCode = clsConstantsEnums.EnumInternalTranscode.INT_DRV_ORDER_ENTRY;
                                expiryDate = fpMainSheet.Cells[rowNum, fpMainSheet.Columns[OS_EXPIRY_DATE].Index].Text;
                                strikePrice = fpMainSheet.Cells[rowNum, fpMainSheet.Columns[OS_STRIKE_PRICE].Index].Text;
                                if (strikePrice == "0")
                                {
                                    strikePrice = string.Empty;
                                }
                            }
                            ScripId = fpMainSheet.Cells[rowNum, fpMainSheet.Columns[OS_SEM_SMST_SECURITY_ID].Index].Text;
                            marketType = fpMainSheet.Cells[rowNum, fpMainSheet.Columns[OS_BTM_EMM_MKT_TYPE].Index].Text;
                            orderBookType = fpMainSheet.Cells[rowNum, fpMainSheet.Columns[OS_BTM_BOOK_TYPE].Index].Text;
                            customerAccountID = clsBALCommon.gobjclsLogin.EntityId;
                            clientID = fpMainSheet.Cells[rowNum, fpMainSheet.Columns[OS_CLIENT_ID].Index].Text;
                            accountCode = clsBALCommon.gobjclsValidation.GetAccCode(clientID);
                            drvProCli = fpMainSheet.Cells[rowNum, fpMainSheet.Columns[OS_PRO_CLIENT].Index].Text;
                            lsInternalRefId = clsBALCommon.gobjclsFunction.ConvertToDouble(fpMainSheet.Cells[rowNum, fpMainSheet.Columns[OS_InternalRefId].Index].Text);
                            execNo = 0;
                            execNoString = "0";
                            execNumber = "0";
                            counterBrokerCode = fpMainSheet.Cells[rowNum, fpMainSheet.Columns[OS_COUNTER_BROKER_CODE].Index].Text;
                            ordType = "Day";
                            buySell = fpMainSheet.Cells[rowNum, fpMainSheet.Columns[OS_BUY_SELL_IND].Index].Text;
                            if (buySell != "BSP" && buySell != "SSP")
                            {
                                buySell = buySell.Substring(0, 1);
                            }
                            dQty = clsBALCommon.gobjclsFunction.ConvertToLong(fpMainSheet.Cells[rowNum, fpMainSheet.Columns[OS_QTY_DISC].Index].Text);
                            qty = clsBALCommon.gobjclsFunction.ConvertToLong(fpMainSheet.Cells[rowNum, fpMainSheet.Columns[OS_QTY_ORIGINAL].Index].Text);
                            serialno = clsBALCommon.gobjclsFunction.ConvertToInt(fpMainSheet.Cells[rowNum, fpMainSheet.Columns[OS_SERIAL_NO].Index].Text);
                            sliceType = fpMainSheet.Cells[rowNum, fpMainSheet.Columns[OS_SLICE_TYPE].Index].Text;
                            // Same VT bookkeeping as the tick-driven send: the sent quantity comes
                            // off the stored VT row, and emptied VT rows are deleted.
                            if (sliceType == "VT")
                            {
                                qry = string.Empty;
                                qry = "UPDATE ORDER_SLICING set OS_QTY_ORIGINAL = OS_QTY_ORIGINAL - " + qty + ",OS_QTY_REMAINING = OS_QTY_REMAINING - " + qty + " where OS_SERIAL_NO = " + serialno + " AND OS_SLICE_TYPE= 'VT'";
                                clsBALCommon.gobjclsorderBlotter.UpdateSliceData(qry);
                                qry = "DELETE  FROM ORDER_SLICING WHERE  OS_QTY_ORIGINAL = 0 and OS_QTY_REMAINING = 0 and OS_SLICE_TYPE='VT'";
                                clsBALCommon.gobjclsorderBlotter.UpdateSliceData(qry);

                            }

                            if (sliceType != "VT")
                            {
                                lsRetainStat = "R";
                            }

                            // The slice is deleted and skipped, and its parent is still reconciled
                            // afterwards.
                            if (Check_OutQty(lsInternalRefId, qty) == false)
                            {
                                // _oiCollection was created by btnSend_Click before the worker
                                // started.
                                if (!_oiCollection.ContainsKey(lsInternalRefId))
                                {
                                    _oiCollection.Add(lsInternalRefId, lsInternalRefId);
                                }
                                qry = "delete  from ORDER_SLICING where OS_SERIAL_NO = " + serialno;
                                clsBALCommon.gobjclsorderBlotter.UpdateSliceData(qry);
                                clsBALCommon.gobjclsFunction.MessageBoxShow("Order quantity exceeding the outstanding quantity for " + symbol + " , " + lsInternalRefId, MessageBoxButtons.OK, MessageBoxIcon.Information);
                                // continue skips the 15 ms pause at the end of the loop body, so a
                                // rejected slice adds no delay.
                                continue;
                            }
                            execQty = 0;
                            mktPriceFlag = 0;
                            lsOrdPriceStr = fpMainSheet.Cells[rowNum, fpMainSheet.Columns[OS_ORDER_PRICE].Index].Text;
                            
                            if (lsOrdPriceStr == "MKT")
                            {
                                mktPriceFlag = 1;
                                lsOrdPrice = 0;
                            }



                            if (mktPriceFlag != 1 && !double.TryParse(lsOrdPriceStr, out lsOrdPrice))
                            {
                                if (buySell == "BSP" || buySell == "SSP")
                                {
                                    // The background send takes broadcast prices from
                                    // PickBroadCastPriceFromBlotter, whereas the tick-driven path
                                    // uses PickPriceFromBlotter.
                                    lsOrdPriceStr = clsMain.gobjFrmMdi.PickBroadCastPriceFromBlotter(lsOrdPriceStr, lsInternalRefId, exchangeID, buySell);

                                    if (lsOrdPriceStr == string.Empty)
                                    {
                                        if (!_oiCollection.ContainsKey(lsInternalRefId))
                                        {
                                            _oiCollection.Add(lsInternalRefId, lsInternalRefId);
                                        }
                                        clsBALCommon.gobjclsFunction.MessageBoxShow("Price not found for " + symbol + " " + expiryDate + " " + strikePrice + " " + lsInternalRefId + " Please refresh the client order book by pressing space bar", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                        continue;
                                    }
                                    lsOrdPrice = clsBALCommon.gobjclsFunction.ConvertToDouble(lsOrdPriceStr);
                                }
                                else
                                {


                                    lsOrdPriceStr = clsMain.gobjFrmMdi.PickBroadCastPriceFromBlotter(lsOrdPriceStr, lsInternalRefId, exchangeID, buySell);
                                    lsOrdPrice = clsBALCommon.gobjclsFunction.ConvertToDouble(lsOrdPriceStr);
                                    if (lsOrdPrice == 0)
                                    {
                                        if (_oiCollection == null)
                                        {
                                            _oiCollection = new Dictionary<double, double>();
                                        }
                                        if (!_oiCollection.ContainsKey(lsInternalRefId))
                                        {
                                            _oiCollection.Add(lsInternalRefId, lsInternalRefId);
                                        }
                                        clsBALCommon.gobjclsFunction.MessageBoxShow("Price not found for " + symbol + " " + expiryDate + " " + strikePrice + " " + lsInternalRefId + " Please refresh the client order book by pressing space bar", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                        continue;
                                    }
                                }
                            }


                            lsLimitPrice = fpMainSheet.Cells[rowNum, fpMainSheet.Columns[OS_ORDER_LIMIT_PRICE].Index].Text;
                            lsHiddenOrderPrice = clsBALCommon.gobjclsFunction.ConvertToDouble(fpMainSheet.Cells[rowNum, fpMainSheet.Columns[OS_ORDER_LIMIT_PRICE].Index].Text);
                            // Same limit rule as the tick-driven path: buys are capped at the
                            // limit and sells floored at it.
                            if (mktPriceFlag != 1)
                            {
                                if (buySell == "BSP" && lsLimitPrice != string.Empty && lsLimitPrice != "0")
                                {
                                    if (lsOrdPrice > lsHiddenOrderPrice)
                                    {
                                        lsOrdPrice = lsHiddenOrderPrice;
                                    }
                                }
                                else if (buySell == "SSP" && lsLimitPrice != string.Empty && lsLimitPrice != "0")
                                {
                                    if (lsOrdPrice < lsHiddenOrderPrice)
                                    {
                                        lsOrdPrice = lsHiddenOrderPrice;
                                    }
                                }
                                else if (buySell.Contains("B") && lsHiddenOrderPrice != 0)
                                {
                                    buySell = "B";
                                    if (lsOrdPrice > lsHiddenOrderPrice)
                                    {
                                        lsOrdPrice = lsHiddenOrderPrice;
                                    }
                                }
                                else if (buySell.Contains("S") && lsHiddenOrderPrice != 0)
                                {
                                    buySell = "S";
                                    if (lsOrdPrice < lsHiddenOrderPrice)
                                    {
                                        lsOrdPrice = lsHiddenOrderPrice;
                                    }
                                }
                            }

                            triggerPrice = clsBALCommon.gobjclsFunction.ConvertToDouble(fpMainSheet.Cells[rowNum, fpMainSheet.Columns[OS_TRIGGER_PRICE].Index].Text);
                            goodTillDate = fpMainSheet.Cells[rowNum, fpMainSheet.Columns[OS_GOOD_TILL_DATE].Index].Text;
                            aonFlag = clsBALCommon.gobjclsFunction.ConvertToInt(fpMainSheet.Cells[rowNum, fpMainSheet.Columns[OS_AON_FLG].Index].Text);
                            spreadOrderUnderL = 0;
                            exec_market_session = 0;
                            if (exchangeID == "BSE")
                            {
                                exchange = 0;
                            }
                            else
                            {
                                exchange = 1;
                            }
                            if (orderBookType == "SL")
                            {
                                stopLossFlg = 1;
                            }
                            else
                            {
                                stopLossFlg = 0;
                            }
                            remarks = fpMainSheet.Cells[rowNum, fpMainSheet.Columns[OS_REMARKS].Index].Text;
                            settlor = fpMainSheet.Cells[rowNum, fpMainSheet.Columns[OS_SETTLER].Index].Text;
                            if (instrumentName == "EQUITY")
                            {
                                exchangeTranCode = clsConstantsEnums.EnumInternalTranscode.INT_EQU_ORDER_ENTRY;
                            }
                            else
                            {
                                exchangeTranCode = clsConstantsEnums.EnumInternalTranscode.INT_DRV_ORDER_ENTRY;
                            }
                            minQty = 0;
                            execMktType = "A";
                            source = fpMainSheet.Cells[rowNum, fpMainSheet.Columns[OS_SOURCE_FLG].Index].Text;
                            allocatedLotSize = 0;

                            mktProtStr = fpMainSheet.Cells[rowNum, fpMainSheet.Columns[OS_MKTPROT].Index].Text;

                            // Market protection applies only to BSE equity market orders and is
                            // scaled by 100, except -1, which passes through unchanged.
                            if (exchangeID == "BSE" && mktPriceFlag == 1 && instrumentName == "EQUITY")
                            {
                                numMktProt = clsBALCommon.gobjclsFunction.ConvertToDouble(mktProtStr);
                                if (numMktProt != -1)
                                {
                                    numMktProt = numMktProt * 100;
                                }
                                else
                                {
                                    numMktProt = -1;
                                }
                            }
                            else
                            {
                                numMktProt = 0;
                            }

                            marketStatus = clsBALCommon.gobjclsFunction.GetMktStatus(exchangeID, clsBALCommon.gobjclsVariable.GetSegment[instrumentName], marketType);
                            marketStatus = "N";

                            // Every order gets a fresh sequence number, so the response handlers
                            // match only the reply to the last order sent.
                            clsBALCommon.gobjclsVariable.MultiOrdSeqNum = clsBALCommon.gobjclsFunction.GetOrderSequenceNumber();

                            if (instrumentName != "EQUITY")
                            {
                                if (buySell != "BSP" && buySell != "SSP")
                                {
                                    clsMain.gobjFrmMdi.SendOrderDerivative(userID, 1, exchangeID, actUserId, ScripId, marketType, orderBookType, customerAccountID, clientID, drvProCli, execNo, counterBrokerCode, ordType, buySell, dQty, qty, execQty, mktPriceFlag, lsOrdPrice, triggerPrice, goodTillDate, aonFlag, spreadOrderUnderL, exec_market_session, exchange, stopLossFlg, remarks, settlor, exchangeTranCode, minQty, execMktType, productType, marketStatus, lsInternalRefId, clsBALCommon.gobjclsVariable.MultiOrdSeqNum, 2000, 0D, lsRetainStat, accountCode, source, allocatedLotSize, string.Empty, string.Empty);
                                }
                                else
                                {
                                    qrtQry = "Select OS_SECURITY_ID1 from ORDER_SLICING where OS_COMB_EXPDATE='" + expiryDate.Replace("'", "''") + "' and OS_SYMBOL= '" + symbol.Replace("'", "''") + "'";
                                    dt = clsBALCommon.gobjclsorderBlotter.GetSliceData(qrtQry);
                                    if (dt != null && dt.Rows.Count > 0)
                                    {
                                        security1 = dt.Rows[0][0].ToString();
                                    }
                                    if (buySell == "BSP")
                                    {
                                        clsMain.gobjFrmMdi.SendSpreadOrderFromBulk(userID, 1, exchangeID, 2100, actUserId, -4407D, clsBALCommon.gobjclsLogin.UserType.ToString(), customerAccountID, clientID, drvProCli, counterBrokerCode, "21", lsOrdPrice, goodTillDate, minQty, ";", accountCode, settlor, "S", string.Empty, source, ScripId, security1, marketType, orderBookType, "S", "B", 0L, qty, qty, execQty, 0D, mktPriceFlag.ToString(), mktPriceFlag.ToString(), 0D, 0D, 0D, aonFlag.ToString(), spreadOrderUnderL.ToString(), exec_market_session.ToString(), exchange.ToString(), "0", "O", "O", "U", "U", "0", "P", productType, marketStatus, lsInternalRefId, source, clsBALCommon.gobjclsVariable.MultiOrdSeqNum);
                                    }
                                    else if (buySell == "SSP")
                                    {
                                        clsMain.gobjFrmMdi.SendSpreadOrderFromBulk(userID, 1, exchangeID, 2100, actUserId, -4407D, clsBALCommon.gobjclsLogin.UserType.ToString(), customerAccountID, clientID, drvProCli, counterBrokerCode, "22", lsOrdPrice, goodTillDate, minQty, ";", accountCode, settlor, "S", string.Empty, source, ScripId, security1, marketType, orderBookType, "B", "S", 0L, qty, qty, execQty, 0D, mktPriceFlag.ToString(), mktPriceFlag.ToString(), 0D, 0D, 0D, aonFlag.ToString(), spreadOrderUnderL.ToString(), exec_market_session.ToString(), exchange.ToString(), "0", "O", "O", "U", "U", "0", "P", productType, marketStatus, lsInternalRefId, source, clsBALCommon.gobjclsVariable.MultiOrdSeqNum);
                                    }
                                }
                            }
                            else
                            {
                                clsMain.gobjFrmMdi.SendOrderEquity(userID, 1, exchangeID, actUserId, ScripId, marketType, orderBookType, customerAccountID, clientID, drvProCli, execNo, counterBrokerCode, ordType, buySell, dQty, qty, execQty, mktPriceFlag, lsOrdPrice, triggerPrice, goodTillDate, aonFlag, spreadOrderUnderL, exec_market_session, exchange, stopLossFlg, remarks, settlor, exchangeTranCode, minQty, execMktType, execNumber, execNoString, productType, marketStatus, string.Empty, string.Empty, string.Empty, string.Empty, lsInternalRefId, string.Empty, clsBALCommon.gobjclsVariable.MultiOrdSeqNum, 2000, 0D, lsRetainStat, accountCode, source, numMktProt, allocatedLotSize);
                            }
                            if (sliceType == "VT")
                            {
                                clsBALCommon.gobjclsorderBlotter.UpdateSlicingBaseVolume(serialno);
                            }

                            #region Collection
                            if (_oiCollection == null)
                            {
                                _oiCollection = new Dictionary<double, double>();
                            }
                            if (lsInternalRefId != 0)
                            {
                                if (!_oiCollection.ContainsKey(lsInternalRefId))
                                {
                                    _oiCollection.Add(lsInternalRefId, lsInternalRefId);
                                }
                            }
                            #endregion

                        }
                        // Paces the sends. timeToSendInMS assumes this 15 ms per entry.
                        System.Threading.Thread.Sleep(15);
                    }
                    for (int i = 0; i < _listSerialNo.Count; i++)
                    {
                        if (i == 0)
                            sliceInternalRefIds = _listSerialNo[i].ToString();
                        else
                            sliceInternalRefIds = sliceInternalRefIds + "," + _listSerialNo[i].ToString();
                    }
                    // The IN list is built from every collected serial, duplicates included.
                    // Example: serials 41, 42 and 42 give "41,42,42". VT slices are excluded
                    // because their stored quantity was reduced instead.
                    qry = "delete  from ORDER_SLICING where OS_SERIAL_NO in (" + sliceInternalRefIds + ") and OS_SLICE_TYPE <> 'VT'";
                    // Cleared before the statement runs; the query text has already been built.
                    mobjDctOrdersToBeSent.Clear();
                    #region multislice
                    clsBALCommon.gobjclsorderBlotter.UpdateSliceData(qry);

                    #endregion

                }

            }

            catch (Exception exception)
            {
                // An exception stops the loop and skips the final delete. RunWorkerCompleted still
                // runs, reconciles the parents gathered so far and hides the form.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.APPLICATIONLOG, string.Empty, " frmMultiOrdSend : bwSliceOrderSend_doWork", exception, string.Empty, clsConstantsEnums.EnumCriticality.ERROR, clsConstantsEnums.EnumRespOutputColor.GREY, DateTime.Now.ToString(), clsConstantsEnums.EnumRequestType.SLICEORDERSSEND);
            }
        }

        /// <summary>
        /// For each row with a parent number and a non-market price: a named price is replaced by
        /// the blotter price, outright buys and sells are clamped to their limit, and the good-till
        /// date is cleared. Every row with a parent number is marked "DAY".
        /// </summary>
        private void PopulatePrice()
        {
            string lsBuySell = string.Empty;
            double lsOrdPrice;
            int iMktFlag;
            string lsOrdPriceStr;
            string lsOIExch = string.Empty;
            double lsOINumber = 0;
            double lsTempPrice = 0;
            string price = string.Empty;
            double lsHiddenOrderPrice = 0;
            try
            {
                // Walks RowCount, so blank rows are visited too; they are passed over when their
                // parent reads as 0.
                for (int i = 0; i < fpMainSheet.RowCount; i++)
                {
                    lsOINumber = clsBALCommon.gobjclsFunction.ConvertToDouble(fpMainSheet.Cells[i, fpMainSheet.Columns[OS_InternalRefId].Index].Text);
                    if (lsOINumber != 0)
                    {
                        int serialNumber = clsBALCommon.gobjclsFunction.ConvertToInt(fpMainSheet.Cells[i, fpMainSheet.Columns[OS_SERIAL_NO].Index].Text);
                        lsOrdPriceStr = fpMainSheet.Cells[i, fpMainSheet.Columns[OS_ORDER_PRICE].Index].Text;
                        if (lsOrdPriceStr == "MKT")
                        {
                            iMktFlag = 1;
                        }
                        else
                        {
                            iMktFlag = 0;
                        }
                        if (iMktFlag != 1)
                        {
                            // A numeric price is kept as typed and only limit-clamped below.
                            if (!double.TryParse(lsOrdPriceStr, out lsOrdPrice))
                            {
                                #region OI Condition
                                lsOIExch = fpMainSheet.Cells[i, fpMainSheet.Columns[OS_EXCH_ID].Index].Text;
                                lsOINumber = clsBALCommon.gobjclsFunction.ConvertToDouble(fpMainSheet.Cells[i, fpMainSheet.Columns[OS_InternalRefId].Index].Text);
                                lsBuySell = fpMainSheet.Cells[i, fpMainSheet.Columns[OS_BUY_SELL_IND].Index].Text;
                                if (lsBuySell == "BSP" || lsBuySell == "SSP")
                                {
                                    price = clsMain.gobjFrmMdi.PickPriceFromBlotter(lsOrdPriceStr, lsOINumber, lsOIExch, lsBuySell);

                                    if (price == string.Empty)
                                    {
                                        // 99999 marks a spread price that was not found.
                                        lsTempPrice = 99999;
                                    }
                                    else
                                    {
                                        lsTempPrice = clsBALCommon.gobjclsFunction.ConvertToDouble(price);

                                    }
                                }
                                else
                                {
                                    lsTempPrice = clsBALCommon.gobjclsFunction.ConvertToDouble(clsMain.gobjFrmMdi.PickPriceFromBlotter(lsOrdPriceStr, lsOINumber, lsOIExch, lsBuySell));
                                }
                                #endregion
                            }
                            else
                            {
                                lsTempPrice = lsOrdPrice;
                            }

                            if (lsBuySell == "B" || lsBuySell == "S")
                            {
                                #region Cover Live Limit Condition
                                lsHiddenOrderPrice = clsBALCommon.gobjclsFunction.ConvertToDouble(fpMainSheet.Cells[i, fpMainSheet.Columns[OS_ORDER_LIMIT_PRICE].Index].Text);
                                // A zero price leaves the price cell as it was.
                                if (lsTempPrice != 0)
                                {
                                    // A buy is shown at no more than its limit and a sell at no
                                    // less. A limit of 0 or below shows the price as found.
                                    if (lsBuySell == "B" && lsHiddenOrderPrice > 0)
                                    {
                                        if (lsTempPrice > lsHiddenOrderPrice)
                                        {
                                            // Example: a buy found at 105 with a limit of 100
                                            // shows 100; found at 98 it shows 98.
                                            fpMainSheet.Cells[i, fpMainSheet.Columns[OS_ORDER_PRICE].Index].Text = lsHiddenOrderPrice.ToString();
                                        }
                                        else
                                        {
                                            fpMainSheet.Cells[i, fpMainSheet.Columns[OS_ORDER_PRICE].Index].Text = lsTempPrice.ToString();
                                        }
                                    }
                                    else if (lsBuySell == "S" && lsHiddenOrderPrice > 0)
                                    {
                                        // Example: a sell found at 95 with a limit of 100 shows
                                        // 100; found at 103 it shows 103.
                                        if (lsTempPrice < lsHiddenOrderPrice)
                                        {
                                            fpMainSheet.Cells[i, fpMainSheet.Columns[OS_ORDER_PRICE].Index].Text = lsHiddenOrderPrice.ToString();
                                        }
                                        else
                                        {
                                            fpMainSheet.Cells[i, fpMainSheet.Columns[OS_ORDER_PRICE].Index].Text = lsTempPrice.ToString();
                                        }
                                    }
                                    else
                                    {
                                        fpMainSheet.Cells[i, fpMainSheet.Columns[OS_ORDER_PRICE].Index].Text = lsTempPrice.ToString();
                                    }
                                }
                                else if (lsBuySell == "BSP" || lsBuySell == "SSP")
                                {
                                    lsHiddenOrderPrice = clsBALCommon.gobjclsFunction.ConvertToDouble(fpMainSheet.Cells[i, fpMainSheet.Columns[OS_ORDER_LIMIT_PRICE].Index].Text);
                                    if (lsTempPrice != 99999)
                                    {

                                        if (lsBuySell == "BSP" && lsHiddenOrderPrice != 99999)
                                        {
                                            if (lsTempPrice > lsHiddenOrderPrice)
                                            {
                                                fpMainSheet.Cells[i, fpMainSheet.Columns[OS_ORDER_PRICE].Index].Text = lsHiddenOrderPrice.ToString();
                                            }
                                            else
                                            {
                                                fpMainSheet.Cells[i, fpMainSheet.Columns[OS_ORDER_PRICE].Index].Text = lsTempPrice.ToString();
                                            }
                                        }
                                        else if (lsBuySell == "BSP" && lsHiddenOrderPrice != 99999)
                                        {
                                            if (lsTempPrice < lsHiddenOrderPrice)
                                            {
                                                fpMainSheet.Cells[i, fpMainSheet.Columns[OS_ORDER_PRICE].Index].Text = lsHiddenOrderPrice.ToString();
                                            }
                                            else
                                            {
                                                fpMainSheet.Cells[i, fpMainSheet.Columns[OS_ORDER_PRICE].Index].Text = lsTempPrice.ToString();
                                            }
                                        }
                                        else
                                        {
                                            fpMainSheet.Cells[i, fpMainSheet.Columns[OS_ORDER_PRICE].Index].Text = lsTempPrice.ToString();
                                        }
                                    }
                                }
                                #endregion
                            }
                            // Cleared for every non-market row.
                            fpMainSheet.Cells[i, fpMainSheet.Columns[OS_GOOD_TILL_DATE].Index].Text = string.Empty;
                        }
                        // Set for every row with a parent number, market or not.
                        fpMainSheet.Cells[i, fpMainSheet.Columns[OS_ORDER_TYPE].Index].Text = "DAY";
                    }
                }
            }
            catch (Exception exception)
            {
                // An exception stops at the current row. Later rows keep their stored price text
                // and good-till date.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.APPLICATIONLOG, string.Empty, " PopulatePrice", exception, string.Empty, clsConstantsEnums.EnumCriticality.ERROR, clsConstantsEnums.EnumRespOutputColor.GREY, DateTime.Now.ToString(), clsConstantsEnums.EnumRequestType.SLICEORDERSSEND);
            }
        }

        /// <summary>
        /// Runs on the UI thread after DoWork. Reconciles each touched parent, clears the grid,
        /// restarts the slice timer after the estimated send time and hides the form.
        /// </summary>
        private void bwSliceOrdersSend_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            try
            {


                #region Execute Proc to reconcile OI Outstanding Quantity here 
                double lsOINo = 0;
                // btnSend_Click left the panel locked for the whole send, so it is unlocked first.
                pnlMain.Enabled = true;
                // Holds parents from DoWork plus any that the spread and two-leg error handlers
                // added on the UI thread during the send.
                if (_oiCollection.Count > 0)
                {
                    IDictionaryEnumerator als = null;

                    als = _oiCollection.GetEnumerator();
                    while (als.MoveNext())
                    {
                        lsOINo = (double)als.Key;
                        if (lsOINo != 0)
                        {
                            clsMain.gobjFrmMdi.gobjfrmBlotter.CalcOutOIBSliceStatusOI(lsOINo);
                        }
                    }
                }
                #endregion
                ClearRows();
                btnClose.Enabled = true;
                btnSend.Enabled = true;
                btnRetain.Enabled = true;
                btnDelete.Enabled = true;
                fpMainSpread.Enabled = true;
                // The delay is timeToSendInMS from btnSend, 15 ms per distinct serial.
                clsMain.gobjFrmMdi.StartSliceThreadingTimerAfterSending(timeToSendInMS);
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.DEBUGFILELOG, string.Empty, " frmMultiOrdSend : bwSliceOrderSend_RunWorkerCompleted_try_block_executed", null, string.Empty, clsConstantsEnums.EnumCriticality.ERROR, clsConstantsEnums.EnumRespOutputColor.GREY, DateTime.Now.ToString(), clsConstantsEnums.EnumRequestType.SLICEORDERSSEND);
                // Hides the form and hands it back to the main window, whatever the outcome of the
                // send.
                CloseForm();
            }
            catch (Exception exception)
            {
                pnlMain.Enabled = true;
                fpMainSpread.Enabled = true;
                btnSend.Enabled = true;
                btnRetain.Enabled = true;
                btnClose.Enabled = true;
                btnDelete.Enabled = true;
                // On error the timer restarts at once, without the delay.
                clsMain.gobjFrmMdi.StartSliceThreadingTimer();
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.APPLICATIONLOG, string.Empty, " frmMultiOrdSend : bwSliceOrderSend_RunWorkerCompleted", exception, string.Empty, clsConstantsEnums.EnumCriticality.ERROR, clsConstantsEnums.EnumRespOutputColor.GREY, DateTime.Now.ToString(), clsConstantsEnums.EnumRequestType.SLICEORDERSSEND);
            }

        }

        /// <summary>
        /// Public entry for a caller that already holds the due-slice table. The form is shown only
        /// when at least one row survives DisplaySlicedOrder, since VT slices may produce none.
        /// </summary>
        public void DisplaySlicedData(DataTable data)
        {
            try
            {
                // Resets the selection list and row map as PopulateSlices does, so the next send
                // starts from empty collections.
                InitializeVariables();
                SubscribeEvents();

                // An empty table hides the form.
                if (data == null || data.Rows.Count == 0)
                {
                    ClearRows();
                    this.Visible = false;
                    clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.DEBUGFILELOG, "frmMultiOrdSend_DisplaySlicedData ", " No data found Datatable is null or having 0 RowCount");
                    return;
                }
                else
                {
                    // Send is disabled while the grid is built, so the Enter key (the
                    // AcceptButton) cannot send a half-built grid.
                    btnSend.Enabled = false;
                    DisplaySlicedOrder(data);
                    PopulatePrice();
                    SelectRows();
                    btnSend.Enabled = true;
                    // If ALL had been unchecked, this raises CheckedChanged and SelectRows runs
                    // again, now selecting every row.
                    chkAll.Checked = true;
                    btnClose.Enabled = true;
                    btnRetain.Enabled = true;
                    btnDelete.Enabled = true;
                    pnlMain.Enabled = true;

                    if (this.Visible == false)
                    {
                        clsBALCommon.gobjclsFunction.SetFormPosition(this.Height, this.Width, clsMain.gobjFrmMdi.Height, clsMain.gobjFrmMdi.Width, clsConstantsEnums.EnumFormPosition.CENTERRESIZE, out _top, out _left);

                        this.Left = _left;
                        this.Top = _top;
                    }
                    if (this.fpMainSheet.NonEmptyRowCount > 0)
                    {
                        this.Visible = true;
                    }

                    btnSend.Focus();
                }
            }
            catch (Exception exception)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.APPLICATIONLOG, string.Empty, " PopulateOffline", exception, string.Empty, clsConstantsEnums.EnumCriticality.ERROR, clsConstantsEnums.EnumRespOutputColor.GREY, DateTime.Now.ToString(), clsConstantsEnums.EnumRequestType.SLICEORDERSSEND);
            }
        }

        /// <summary>
        /// Disposes the container that owns the timers, then the form itself.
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
        /// Builds the controls: the sheet, four buttons and the ALL box in one docked panel, plus
        /// the two timers and the worker. Send is the AcceptButton and Close the CancelButton, and
        /// KeyPreview lets KeyDown catch Alt+F4.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.btnClose = new System.Windows.Forms.Button();
            this.btnSend = new System.Windows.Forms.Button();
            this.btnDelete = new System.Windows.Forms.Button();
            this.btnRetain = new System.Windows.Forms.Button();
            this.chkAll = new System.Windows.Forms.CheckBox();
            this.tmrBulk = new System.Windows.Forms.Timer(this.components);
            this.tmrUnload = new System.Windows.Forms.Timer(this.components);
            this.fpMainSpread = new FarPoint.Win.Spread.FpSpread();
            this.fpMainSheet = new FarPoint.Win.Spread.SheetView();
            this.bwSliceOrdersSend = new System.ComponentModel.BackgroundWorker();
            this.pnlMain = new System.Windows.Forms.Panel();
            ((System.ComponentModel.ISupportInitialize)(this.fpMainSpread)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fpMainSheet)).BeginInit();
            this.pnlMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnClose
            // 
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnClose.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnClose.Location = new System.Drawing.Point(712, 152);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(73, 24);
            this.btnClose.TabIndex = 4;
            this.btnClose.Text = "&Close";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // btnSend
            // 
            this.btnSend.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSend.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSend.Location = new System.Drawing.Point(632, 152);
            this.btnSend.Name = "btnSend";
            this.btnSend.Size = new System.Drawing.Size(73, 24);
            this.btnSend.TabIndex = 3;
            this.btnSend.Text = "&Send";
            this.btnSend.UseVisualStyleBackColor = true;
            this.btnSend.Click += new System.EventHandler(this.btnSend_Click);
            // 
            // btnDelete
            // 
            this.btnDelete.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnDelete.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnDelete.Location = new System.Drawing.Point(552, 152);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(73, 24);
            this.btnDelete.TabIndex = 2;
            this.btnDelete.Text = "&Delete";
            this.btnDelete.UseVisualStyleBackColor = true;
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // btnRetain
            // 
            this.btnRetain.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnRetain.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnRetain.Location = new System.Drawing.Point(472, 152);
            this.btnRetain.Name = "btnRetain";
            this.btnRetain.Size = new System.Drawing.Size(73, 24);
            this.btnRetain.TabIndex = 1;
            this.btnRetain.Text = "&Retain";
            this.btnRetain.UseVisualStyleBackColor = true;
            this.btnRetain.Click += new System.EventHandler(this.btnRetain_Click);
            // 
            // chkAll
            // 
            this.chkAll.AutoSize = true;
            this.chkAll.Checked = true;
            this.chkAll.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkAll.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkAll.Location = new System.Drawing.Point(399, 157);
            this.chkAll.Name = "chkAll";
            this.chkAll.Size = new System.Drawing.Size(46, 17);
            this.chkAll.TabIndex = 5;
            this.chkAll.Text = "ALL";
            this.chkAll.UseVisualStyleBackColor = true;
            this.chkAll.CheckedChanged += new System.EventHandler(this.chkAll_CheckedChanged);
            // 
            // tmrBulk
            // 
            this.tmrBulk.Interval = 50;
            this.tmrBulk.Tick += new System.EventHandler(this.tmrBulk_Tick);
            // 
            // tmrUnload
            // 
            this.tmrUnload.Interval = 30000;
            this.tmrUnload.Tick += new System.EventHandler(this.tmrUnload_Tick);
            // 
            // fpMainSpread
            // 
            this.fpMainSpread.AccessibleDescription = TraderWorkstation.Resources.rsPelvaTec.String1;
            this.fpMainSpread.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.fpMainSpread.Location = new System.Drawing.Point(0, 3);
            this.fpMainSpread.Name = "fpMainSpread";
            this.fpMainSpread.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] {
            this.fpMainSheet});
            this.fpMainSpread.Size = new System.Drawing.Size(786, 145);
            this.fpMainSpread.TabIndex = 0;
            // 
            // fpMainSheet
            // 
            this.fpMainSheet.Reset();
            this.fpMainSheet.SheetName = "Sheet1";
            this.fpMainSheet.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.R1C1;
            this.fpMainSheet.RowHeader.Columns.Default.Resizable = false;
            this.fpMainSheet.Rows.Default.Height = 18F;
            this.fpMainSheet.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.A1;
            // 
            // bwSliceOrdersSend
            // 
            this.bwSliceOrdersSend.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bwSliceOrdersSend_DoWork);
            this.bwSliceOrdersSend.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bwSliceOrdersSend_RunWorkerCompleted);
            // 
            // pnlMain
            // 
            this.pnlMain.Controls.Add(this.fpMainSpread);
            this.pnlMain.Controls.Add(this.btnClose);
            this.pnlMain.Controls.Add(this.chkAll);
            this.pnlMain.Controls.Add(this.btnSend);
            this.pnlMain.Controls.Add(this.btnRetain);
            this.pnlMain.Controls.Add(this.btnDelete);
            this.pnlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlMain.Location = new System.Drawing.Point(0, 0);
            this.pnlMain.Name = "pnlMain";
            this.pnlMain.Size = new System.Drawing.Size(789, 182);
            this.pnlMain.TabIndex = 6;
            // 
            // frmMultiOrdSend
            // 
            this.AcceptButton = this.btnSend;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.AliceBlue;
            this.CancelButton = this.btnClose;
            this.ClientSize = new System.Drawing.Size(789, 182);
            this.ControlBox = false;
            this.Controls.Add(this.pnlMain);
            this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmMultiOrdSend";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "Sliced Orders";
            this.Load += new System.EventHandler(this.frmMultiOrdSend_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmMultiOrdSend_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.fpMainSpread)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fpMainSheet)).EndInit();
            this.pnlMain.ResumeLayout(false);
            this.pnlMain.PerformLayout();
            this.ResumeLayout(false);

        }

    }
}
