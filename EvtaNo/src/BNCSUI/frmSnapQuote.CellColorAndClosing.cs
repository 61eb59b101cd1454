/*
 * Keeps a small snap-quote grid up to date from market-watch broadcasts, briefly colors cells
 * whose values change, and tears down the form's broadcast and streamer registrations when it
 * closes. The broadcast handler moves itself onto the UI thread and keeps only records that match
 * the selected exchange, security token and market type. For each matching market it writes five
 * price and volume cells, and it calls SetCellColorByValueAX before each write, so the cell's
 * current text is the old value. SetCellColorByValueAX keeps one timer per cell in
 * colColorReserTimer and timerToIndex under the key row*ColumnCount+column. m_ColorResetTimer_Tick
 * decodes that key and copies column 0's colors back. Key handlers send function keys to the MDI
 * parent's menus, and CloseForm unregisters tokens before it releases and closes the form.
 */
using System;
using System.Windows.Forms;
using BuySellIndicator = RaldeVia.DrataVex.MarketWatch.BuySellIndicator;
using RaldeVia.MiraVex;
using RaldeVia.DrataVex.BcastLib;
using RaldeVia.DrataVex.BcastLib;
using FarPoint.Win.Spread;
using RaldeVia.MiraVex;
using RaldeVia.DrataVex.BcastLib;
using System.Threading;

namespace EvtaNo.BNCSUI
{
    public partial class frmSnapQuote : Form
    {
        #region _Broadcast Event_

        /// <summary>
        /// Handles one market-watch broadcast packet and refreshes the grid row for its exchange.
        /// It can run on a non-UI thread, so it may be re-entered on the form's thread before any
        /// cell is touched.
        /// </summary>
        private void mobjBroadCastSocket_UpdateHMapSQuotefromMktWatch(RaldeVia.DrataVex.BcastLib.BroadcastStructures.MS_MKTWATCH_BCAST MKTWATCH)
        {
            try
            {
                if (this.InvokeRequired)
                {
                    // BeginInvoke queues the same call on the UI thread and returns at once, so
                    // the broadcast thread does not wait for the grid update.
                    this.BeginInvoke(new broadCastDelegate5(mobjBroadCastSocket_UpdateHMapSQuotefromMktWatch), new object[] { MKTWATCH });
                }
                else
                {
                    
                    int lnRow = 0;

                    string lsSQMktType = (clsBALCommon.gobjclsFunction.GetMktStatus(cboExch.Text.Trim(), "E", cbomkt.Text.Trim()));

                    // When one exchange is selected, packets from other exchanges are ignored and
                    // everything goes to row 0. With "ALL", NSE uses row 0 and BSE uses row 1. Any
                    // other exchange ID leaves lnRow at 0 and lsExch unchanged.
                    if (cboExch.Text.Trim() != "ALL")
                    {
                        lsExch = cboExch.Text.Trim();
                        if (MKTWATCH.bHeader.ExchID != lsExch)
                            return;
                        lnRow = 0;
                    }
                    else if (MKTWATCH.bHeader.ExchID == "NSE")
                    {
                        lsExch = "NSE";
                        lnRow = 0;
                    }
                    else if (MKTWATCH.bHeader.ExchID == "BSE")
                    {
                        lsExch = "BSE";
                        lnRow = 1;
                    }
                    // With no token loaded there is nothing to match against, so the whole packet
                    // is skipped.
                    if (_TokenId == String.Empty)
                        return;
                    int i = 0;

                    for (i = 0; i <= MKTWATCH.NoOfRecords - 1; i++)
                    {
                        if (MKTWATCH.NoOfRecords == 0)
                            break;
                        // Each record carries iNoOfMkts market entries, and only the entry whose
                        // MarketType matches the market combo is written.
                        for (int k = 0; k <= MKTWATCH.MktWatchBcast[i].iNoOfMkts - 1; k++)
                        {
                            // A record is shown only when its token equals msExchSecID2 (NSE)
                            // or msExchSecID (other exchanges) as an integer and its market type
                            // text equals the market combo text.
                            if (MKTWATCH.MktWatchBcast[i].Token_Id == clsBALCommon.gobjclsFunction.ConvertToInt(MKTWATCH.bHeader.ExchID == "NSE" ? msExchSecID2 : msExchSecID) && clsBALCommon.gobjclsFunction.getString(MKTWATCH.MktWatchBcast[i].MktWiseInfo[k].MarketType) == cbomkt.Text.Trim())
                            {
                                // Column 0 holds the exchange ID. m_ColorResetTimer_Tick later
                                // copies this column's colors back onto flashed cells.
                                fpSnapQuote_Sheet1.Cells[lnRow, 0].Value = MKTWATCH.bHeader.ExchID;

                                    // The color call has to come before the value assignment,
                                    // because the old value is read from the cell's current Text.
                                    // Example: the buy volume cell shows "100" and 120 arrives, so
                                    // 120 > 100 with Buy gives the high scheme, and then 120 is
                                    // written.
                                    SetCellColorByValueAX(fpSnapQuote_Sheet1.Rows[lnRow].Index, fpSnapQuote_Sheet1.Columns[1].Index, fpSnapQuote_Sheet1.Cells[fpSnapQuote_Sheet1.GetViewRowFromModelRow(fpSnapQuote_Sheet1.Rows[lnRow].Index), fpSnapQuote_Sheet1.Columns[1].Index].Text, Convert.ToDouble(MKTWATCH.MktWatchBcast[i].MktWiseInfo[k].BuyVolume), BuySellIndicator.Buy);

                                    fpSnapQuote_Sheet1.Cells[lnRow, 1].Value = MKTWATCH.MktWatchBcast[i].MktWiseInfo[k].BuyVolume;
                                    
                                    SetCellColorByValueAX(fpSnapQuote_Sheet1.Rows[lnRow].Index, fpSnapQuote_Sheet1.Columns[2].Index, fpSnapQuote_Sheet1.Cells[fpSnapQuote_Sheet1.GetViewRowFromModelRow(fpSnapQuote_Sheet1.Rows[lnRow].Index), fpSnapQuote_Sheet1.Columns[2].Index].Text, Convert.ToDouble(MKTWATCH.MktWatchBcast[i].MktWiseInfo[k].BuyPrice), BuySellIndicator.Buy);
                                    // Prices are stored as Moneyformat text with 2 decimals. The
                                    // next packet's color check parses this text back into a
                                    // double.
                                    fpSnapQuote_Sheet1.Cells[lnRow, 2].Value = clsBALCommon.gobjclsFunction.Moneyformat(MKTWATCH.MktWatchBcast[i].MktWiseInfo[k].BuyPrice.ToString(), 2);
                                
                                     
                                    // Sell price and sell volume use the Sell indicator, which
                                    // reverses the colors: a rise shows the low scheme and a fall
                                    // shows the high scheme.
                                    SetCellColorByValueAX(fpSnapQuote_Sheet1.Rows[lnRow].Index, fpSnapQuote_Sheet1.Columns[3].Index, fpSnapQuote_Sheet1.Cells[fpSnapQuote_Sheet1.GetViewRowFromModelRow(fpSnapQuote_Sheet1.Rows[lnRow].Index), fpSnapQuote_Sheet1.Columns[3].Index].Text, Convert.ToDouble(MKTWATCH.MktWatchBcast[i].MktWiseInfo[k].SellPrice), BuySellIndicator.Sell);
                                    fpSnapQuote_Sheet1.Cells[lnRow, 3].Value = clsBALCommon.gobjclsFunction.Moneyformat(MKTWATCH.MktWatchBcast[i].MktWiseInfo[k].SellPrice.ToString(), 2);
                                    
                                
                                    SetCellColorByValueAX(fpSnapQuote_Sheet1.Rows[lnRow].Index, fpSnapQuote_Sheet1.Columns[4].Index, fpSnapQuote_Sheet1.Cells[fpSnapQuote_Sheet1.GetViewRowFromModelRow(fpSnapQuote_Sheet1.Rows[lnRow].Index), fpSnapQuote_Sheet1.Columns[4].Index].Text, Convert.ToDouble(MKTWATCH.MktWatchBcast[i].MktWiseInfo[k].SellVolume), BuySellIndicator.Sell);
                                    fpSnapQuote_Sheet1.Cells[lnRow, 4].Value = MKTWATCH.MktWatchBcast[i].MktWiseInfo[k].SellVolume;
                                    

                                    // Last trade price is colored with the Buy indicator, so a
                                    // higher trade price shows the high scheme.
                                    SetCellColorByValueAX(fpSnapQuote_Sheet1.Rows[lnRow].Index, fpSnapQuote_Sheet1.Columns[5].Index, fpSnapQuote_Sheet1.Cells[fpSnapQuote_Sheet1.GetViewRowFromModelRow(fpSnapQuote_Sheet1.Rows[lnRow].Index), fpSnapQuote_Sheet1.Columns[5].Index].Text, Convert.ToDouble(MKTWATCH.MktWatchBcast[i].MktWiseInfo[k].LastTradePrice), BuySellIndicator.Buy);
                                    fpSnapQuote_Sheet1.Cells[lnRow, 5].Value = clsBALCommon.gobjclsFunction.Moneyformat(MKTWATCH.MktWatchBcast[i].MktWiseInfo[k].LastTradePrice.ToString(), 2);
                            }
                        }
                    }
                    // Runs after every packet handled on the UI thread, even when no record
                    // matched.
                    SelectSpreadRow();
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.EXCEPTIONFILE, "mobjBroadCastSocket_OnMBPBcastArrival", "mobjBroadCastSocket_OnMBPBcastArrival", ex);
            }
        }

        #endregion

        

        #region _Public Functions_
        /// <summary>
        /// Moves focus to the grid when it has any non-empty row. If the active row is the first,
        /// it selects that whole row.
        /// </summary>
        public void SelectSpreadRow()
        {
            try
            {
                EventArgs e = new EventArgs();

                if (fpSnapQuote_Sheet1.NonEmptyRowCount > 0)
                {
                    fpSnapQuote.Focus();
                    // Calls the grid's Enter handler by hand, because setting focus through code
                    // does not go through that path here.
                    fpSnapQuote_Enter(this, e);

                    if (fpSnapQuote_Sheet1.ActiveRowIndex == 0)
                    {
                        // AddSelection takes a start row, a start column, a row count and a column
                        // count, so this selects row 0 across every column.
                        fpSnapQuote_Sheet1.AddSelection(0, 0, 1, fpSnapQuote_Sheet1.Columns.Count);

                    }
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.EXCEPTIONFILE, "SelectSpreadRow", "Exception", ex, "");
            }
        }

        /// <summary>
        /// Only reads the active row into a local variable. Nothing else happens.
        /// </summary>
        private void fpSnapQuote_Enter(object sender, EventArgs e)
        {
            int lnRow = fpSnapQuote_Sheet1.ActiveRowIndex;
        }

        #region ColorSchemaCode
        /// <summary>
        /// Sets a cell's back and fore colors from the direction of change between Objoldvalue and
        /// newValue, then starts or restarts that cell's 10-second reset timer. rnRow is a model
        /// row index and is turned into a view row for every cell access.
        /// </summary>
        public void SetCellColorByValueAX(int rnRow, int Col, object Objoldvalue, double newValue, BuySellIndicator Indicator)
        {

            try
            {

                double oldValue;
                // A blank cell counts as 0, so the first value written into an empty cell is
                // always compared against zero.
                if (String.IsNullOrEmpty(Objoldvalue.ToString()))
                {
                    oldValue = 0;
                }
                else
                {
                    oldValue = Convert.ToDouble(Objoldvalue);
                }
                // An unchanged value leaves the colors as they are and does not touch the timer,
                // so a flash already running is not extended.
                if (oldValue != newValue)
                {
                    // Rise with Buy gives high, rise with Sell gives low, fall with Buy gives low,
                    // and fall with Sell gives high.
                    if (newValue > oldValue)
                    {
                        if (Indicator == BuySellIndicator.Buy)
                        {
                            fpSnapQuote_Sheet1.Cells[fpSnapQuote_Sheet1.GetViewRowFromModelRow(rnRow), Col].BackColor = clsVariables.ColorSchemeHigh;
                            fpSnapQuote_Sheet1.Cells[fpSnapQuote_Sheet1.GetViewRowFromModelRow(rnRow), Col].ForeColor = clsVariables.ForeColorSchemeHigh;
                        }
                        else
                        {
                            fpSnapQuote_Sheet1.Cells[fpSnapQuote_Sheet1.GetViewRowFromModelRow(rnRow), Col].BackColor = clsVariables.ColorSchemeLow;
                            fpSnapQuote_Sheet1.Cells[fpSnapQuote_Sheet1.GetViewRowFromModelRow(rnRow), Col].ForeColor = clsVariables.ForeColorSchemeLow;
                        }
                    }
                    else
                    {
                        if (Indicator == BuySellIndicator.Buy)
                        {
                            fpSnapQuote_Sheet1.Cells[fpSnapQuote_Sheet1.GetViewRowFromModelRow(rnRow), Col].BackColor = clsVariables.ColorSchemeLow;
                            fpSnapQuote_Sheet1.Cells[fpSnapQuote_Sheet1.GetViewRowFromModelRow(rnRow), Col].ForeColor = clsVariables.ForeColorSchemeLow;

                        }
                        else
                        {
                            fpSnapQuote_Sheet1.Cells[fpSnapQuote_Sheet1.GetViewRowFromModelRow(rnRow), Col].BackColor = clsVariables.ColorSchemeHigh;
                            fpSnapQuote_Sheet1.Cells[fpSnapQuote_Sheet1.GetViewRowFromModelRow(rnRow), Col].ForeColor = clsVariables.ForeColorSchemeHigh;
                        }
                    }
                    // Packs row and column into one key. Example: with 6 columns, row 1 and column
                    // 3 give 1*6+3 = 9. The tick handler reverses this with DivRem, so the column
                    // count must not change while a timer is pending.
                    int lnIndex = rnRow * fpSnapQuote_Sheet1.ColumnCount + Col;
                    if (!colColorReserTimer.ContainsKey(lnIndex))
                    {
                        // Each cell gets its own timer the first time it changes. The
                        // m_ColorResetTimer field only points at the newest one, and the two
                        // dictionaries keep every timer so the tick can find its cell.
                        m_ColorResetTimer = new System.Timers.Timer();
                        m_ColorResetTimer.Elapsed += new System.Timers.ElapsedEventHandler(m_ColorResetTimer_Tick);
                        // The interval is 10000 ms, so the color lasts about 10 seconds after the
                        // last change.
                        m_ColorResetTimer.Interval = 10000;
                        m_ColorResetTimer.Enabled = true;
                        m_ColorResetTimer.Start();
                        // Both maps are filled together: key to timer here, and timer to key in
                        // the next line, for lookup from the Elapsed sender.
                        colColorReserTimer.Add(lnIndex, m_ColorResetTimer);
                        timerToIndex.Add(m_ColorResetTimer, lnIndex);
                    }
                    else
                    {
                        // Setting Enabled to false and then true restarts the countdown. A cell
                        // that keeps changing stays colored until 10 seconds after its latest
                        // change.
                        colColorReserTimer[lnIndex].Enabled = false;
                        colColorReserTimer[lnIndex].Enabled = true;

                    }
                    
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.EXCEPTIONFILE, "MWControl", "SetCellColorByValueAX", ex);
            }
        }

        /// <summary>
        /// System.Timers.Timer raises Elapsed on a thread-pool thread. The handler re-enters itself
        /// through Invoke on the UI thread before any grid cell is touched.
        /// </summary>
        private void m_ColorResetTimer_Tick(Object sender, System.Timers.ElapsedEventArgs e)
        {
            try
            {
                if (this.InvokeRequired)
                {
                    // Invoke blocks the timer thread until the UI thread has run the reset.
                    this.Invoke(new TImerCick(m_ColorResetTimer_Tick), new Object[] { sender, e });
                }
                else
                {

                    // _lock serializes the resets so that two timer callbacks do not interleave
                    // their dictionary lookups and color writes.
                    Monitor.Enter(_lock);
                    try
                    {
                        System.Timers.Timer m_ColorResetTimer = (System.Timers.Timer)sender;
                        // The sender is the timer that fired, and timerToIndex gives back the
                        // packed cell key stored when that timer was made.
                        int lncurrIndex = timerToIndex[m_ColorResetTimer];
                        int lnRow = 0;
                        int lnColumn;
                        // Decodes the key. Example: key 9 with 6 columns gives row 1 and column 3
                        // as the remainder.
                        lnRow = Math.DivRem(lncurrIndex, fpSnapQuote_Sheet1.ColumnCount, out lnColumn);

                        // The cell gets its normal colors back by copying those of column 0 in the
                        // same row, which SetCellColorByValueAX never colors.
                        fpSnapQuote_Sheet1.Cells[fpSnapQuote_Sheet1.GetViewRowFromModelRow(lnRow), lnColumn].BackColor = fpSnapQuote_Sheet1.Cells[fpSnapQuote_Sheet1.GetViewRowFromModelRow(lnRow), fpSnapQuote_Sheet1.Columns[0].Index].BackColor;
                        fpSnapQuote_Sheet1.Cells[fpSnapQuote_Sheet1.GetViewRowFromModelRow(lnRow), lnColumn].ForeColor = fpSnapQuote_Sheet1.Cells[fpSnapQuote_Sheet1.GetViewRowFromModelRow(lnRow), fpSnapQuote_Sheet1.Columns[0].Index].ForeColor;
                        // Disabling stops the timer from firing again. It stays in both
                        // dictionaries, so the next change to this cell re-enables it instead of
                        // creating a new one.
                        colColorReserTimer[lncurrIndex].Enabled = false;
                    }
                    finally
                    {
                        Monitor.Exit(_lock);
                    }
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.EXCEPTIONFILE, "MWControl", "m_ColorResetTimer_Tick", ex);
            }
        }
        #endregion
        /// <summary>
        /// Maps function keys to MDI menu actions: F1 or numeric plus for buy, F2 or numeric minus
        /// for sell, F3 for pending orders, F8 for previous trades and F7 for the activity log.
        /// </summary>
        private void frmSnapQuote_KeyUp(object sender, KeyEventArgs e)
        {
           // An operator user must have a client ID loaded before any of these keys does anything.
           if(clsBALCommon.gobjclsLogin.UserType == clsBALCommon.gobjclsVariable.OPERATOR_SPEEDEX_USER)
              if(clsVariables.gstrClientId == string.Empty || clsVariables.gstrClientId == null)
              return;
            // Users of type 'Q' get no shortcut actions at all.
            if(clsBALCommon.gobjclsLogin.UserType == 'Q')
                return;
            if (e.KeyCode == Keys.F1 || e.KeyCode == Keys.Add)
            {
                clsMain.gobjFrmMdi.mnuBuy_Click(sender, e);
            }
            else if (e.KeyCode == Keys.F2 || e.KeyCode == Keys.Subtract)
            {
                clsMain.gobjFrmMdi.mnuSell_Click(sender, e);
            }
            else if (e.KeyCode == Keys.F3)
            {
                clsMain.gobjFrmMdi.mnuPendingOrders_Click(sender, e);
            }
            else if (e.KeyCode == Keys.F8)
            {
                clsMain.gobjFrmMdi.mnuPreviousTrades_Click(sender, e);
            }
            else if (e.KeyCode == Keys.F7)
            {
                clsMain.gobjFrmMdi.mnuActivityLog_Click(sender, e);
            }
        }

        /// <summary>
        /// Hovering over the error label clears its text, so an old message disappears once the
        /// user moves the mouse across it.
        /// </summary>
        private void lblErrMsg_MouseMove(object sender, MouseEventArgs e)
        {
            lblErrormsg.Text = "";
        }

        /// <summary>
        /// Alt+F6 opens net position, with the same user checks as the key-up shortcuts. A plain F6
        /// checks the current security and opens a market-by-price query for it.
        /// </summary>
        private void frmSnapQuote_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.Alt && e.KeyCode == Keys.F6)
                {
                    if (clsBALCommon.gobjclsLogin.UserType == clsBALCommon.gobjclsVariable.OPERATOR_SPEEDEX_USER)
                        if (clsVariables.gstrClientId == string.Empty || clsVariables.gstrClientId == null)
                            return;
                    if (clsBALCommon.gobjclsLogin.UserType == 'Q')
                        return;
                    // SuppressKeyPress stops the key from also reaching the focused control once
                    // the menu action runs.
                    e.SuppressKeyPress = true;
                    clsMain.gobjFrmMdi.mnuNetPosition_Click(sender, e);
                }
                else if (e.KeyCode == Keys.F6)
                {
                    string lsSecurityDesc = string.Empty;
                    string exchSeg = string.Empty;
                    // The exchange is taken from column 0 of the active grid row. If that cell is
                    // blank, the exchange combo is used instead.
                    exchSeg = fpSnapQuote_Sheet1.Cells[fpSnapQuote_Sheet1.ActiveRowIndex, 0].Text.ToString().Trim();
                    if (exchSeg == "")
                    {
                        exchSeg = cboExch.Text;
                    }
                    // Market type "SS" is checked with the spread-security validator and any other
                    // market type with the normal one. Either way, a valid security opens the same
                    // query with the description that the validator filled in.
                    if (cbomkt.Text != "SS")
                    {
                        if (clsBALCommon.gobjclsFunction.ValidateSecurity(txtSymbol.Text, cboInstrument.Text, dtpExpiryDate.Text, cboOpt.Text, txtStrPrice.Text, exchSeg, ref lsSecurityDesc) == true)
                        {
                            clsMain.gobjFrmMdi.OpenMBPFrmQuery(exchSeg, cboInstrument.Text, txtSymbol.Text, dtpExpiryDate.Text, cboOpt.Text, txtStrPrice.Text, lsSecurityDesc, cbomkt.Text);
                        }
                        else
                        {
                            // On a failed check the symbol text is selected and focused so the
                            // user can retype it.
                            clsBALCommon.gobjclsFunction.MessageBoxShow("Invalid Security", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                            txtSymbol.SelectAll();
                            txtSymbol.Focus();
                            return;
                        }
                    }
                    else
                    {
                        if (clsBALCommon.gobjclsFunction.ValidateSpreadSecurity(txtSymbol.Text, cboInstrument.Text, dtpExpiryDate.Text, cboOpt.Text, txtStrPrice.Text, exchSeg, ref lsSecurityDesc) == true)
                        {
                            clsMain.gobjFrmMdi.OpenMBPFrmQuery(exchSeg, cboInstrument.Text, txtSymbol.Text, dtpExpiryDate.Text, cboOpt.Text, txtStrPrice.Text, lsSecurityDesc, cbomkt.Text);
                        }
                        else
                        {
                            clsBALCommon.gobjclsFunction.MessageBoxShow("Invalid Spread Security", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                            txtSymbol.SelectAll();
                            txtSymbol.Focus();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.EXCEPTIONFILE, "frmSnapQuote", "frmSnapQuote_KeyDown", ex, string.Empty);
            }
        }
        private void frmSnapQuote_FormClosed(Object sender, FormClosedEventArgs e)
        {
        }

        #endregion

        #region _Close Form_
        /// <summary>
        /// Undoes the form's token registrations, then unsubscribes its events and releases and
        /// closes it. Under "ALL" both the BSE token msExchSecID and the NSE token msExchSecID2 are
        /// removed. Otherwise only the token for msExchId is removed, and an empty token is
        /// skipped.
        /// </summary>
        public void CloseForm()
        {
            int delsts = 0;
            // A fresh streamer helper is made on each call and is used only for the unregister
            // steps below.
            mobjStreamerBCast = new clsStreamerBCast();
            Byte[] myWriteBuffer = null;

            try
            {
                if (msExchId == "ALL")
                {

                    if (msExchSecID != "")
                    {
                        mobjBroadCastSocket.RemoveTokenIdFromBcast("BSE", msExchSecID, cboInstrument.Text.Trim());
                        // The streamer is only involved in direct-stream or hybrid broadcast mode.
                        // In any other mode, removing the token from the broadcast socket is the
                        // whole cleanup.
                        if (clsVariables.RegistryBCastMode == clsConstantsEnums.EnumBCastMode.DIRECTSTREAM || clsVariables.RegistryBCastMode == clsConstantsEnums.EnumBCastMode.HYBRID)
                        {
                            // When unsent register and unregister requests are still buffered, the
                            // token is taken out of that buffer. Otherwise it is taken out of the
                            // live streamer collection.
                            if (clsVariables.Streamer_Buffer_RegUnReg_Coll.Count > 0)
                            {
                                delsts = mobjStreamerBCast.RemovefromBufferColl("BSE", clsBALCommon.gobjclsVariable.GetSegment[msInstId], msExchSecID);
                            }
                            else
                            {
                                delsts = mobjStreamerBCast.RemoveTokenFromStreamerColl("BSE", clsBALCommon.gobjclsVariable.GetSegment[msInstId], msExchSecID);
                            }
                            // An unregister request "U" is sent only when the removal returns 0.
                            if (delsts == 0)
                            {
                                myWriteBuffer = mobjStreamerBCast.StreamerRegUnRegRequest("BSE", clsBALCommon.gobjclsVariable.GetSegment[msInstId], msExchSecID, "U");
                                clsMain.gobjFrmMdi.SendDataToStreamer(myWriteBuffer);
                            }
                        }
                    }
                    if (msExchSecID2 != "")
                    {
                        mobjBroadCastSocket.RemoveTokenIdFromBcast("NSE", msExchSecID2, cboInstrument.Text.Trim());
                        if ((clsVariables.RegistryBCastMode == clsConstantsEnums.EnumBCastMode.DIRECTSTREAM || clsVariables.RegistryBCastMode == clsConstantsEnums.EnumBCastMode.HYBRID) && msExchSecID2 != "")
                        {
                            if (clsVariables.Streamer_Buffer_RegUnReg_Coll.Count > 0)
                            {
                                delsts = mobjStreamerBCast.RemovefromBufferColl("NSE", clsBALCommon.gobjclsVariable.GetSegment[msInstId], msExchSecID2);
                            }
                            else
                            {
                                delsts = mobjStreamerBCast.RemoveTokenFromStreamerColl("NSE", clsBALCommon.gobjclsVariable.GetSegment[msInstId], msExchSecID2);
                            }
                            if (delsts == 0)
                            {
                                // NSE spread market "SS" uses the spread unregister request. BSE
                                // always uses the plain request.
                                if (msMktType != "SS")
                                {
                                    myWriteBuffer = mobjStreamerBCast.StreamerRegUnRegRequest("NSE", clsBALCommon.gobjclsVariable.GetSegment[msInstId], msExchSecID2, "U");
                                    clsMain.gobjFrmMdi.SendDataToStreamer(myWriteBuffer);
                                }
                                else
                                {
                                    myWriteBuffer = mobjStreamerBCast.StreamerSPREADRegUnRegRequest("NSE", clsBALCommon.gobjclsVariable.GetSegment[msInstId], msExchSecID2, "U");
                                    clsMain.gobjFrmMdi.SendDataToStreamer(myWriteBuffer);

                                }
                            }

                        }
                    }

                }
                else if (msExchId == "BSE")
                {
                    if (msExchSecID != "")
                    {
                        mobjBroadCastSocket.RemoveTokenIdFromBcast("BSE", msExchSecID, cboInstrument.Text.Trim());
                        if (clsVariables.RegistryBCastMode == clsConstantsEnums.EnumBCastMode.DIRECTSTREAM || clsVariables.RegistryBCastMode == clsConstantsEnums.EnumBCastMode.HYBRID)
                        {
                            if (clsVariables.Streamer_Buffer_RegUnReg_Coll.Count > 0)
                            {
                                delsts = mobjStreamerBCast.RemovefromBufferColl("BSE", clsBALCommon.gobjclsVariable.GetSegment[msInstId], msExchSecID);
                            }
                            else
                            {
                                delsts = mobjStreamerBCast.RemoveTokenFromStreamerColl("BSE", clsBALCommon.gobjclsVariable.GetSegment[msInstId], msExchSecID);
                            }
                            if (delsts == 0)
                            {
                                myWriteBuffer = mobjStreamerBCast.StreamerRegUnRegRequest("BSE", clsBALCommon.gobjclsVariable.GetSegment[msInstId], msExchSecID, "U");
                                clsMain.gobjFrmMdi.SendDataToStreamer(myWriteBuffer);
                            }
                        }
                    }
                }
                else if (msExchId == "NSE")
                {
                    if (msExchSecID2 != "")
                    {
                        mobjBroadCastSocket.RemoveTokenIdFromBcast("NSE", msExchSecID2, cboInstrument.Text.Trim());

                        if ((clsVariables.RegistryBCastMode == clsConstantsEnums.EnumBCastMode.DIRECTSTREAM || clsVariables.RegistryBCastMode == clsConstantsEnums.EnumBCastMode.HYBRID))
                        {
                            if (clsVariables.Streamer_Buffer_RegUnReg_Coll.Count > 0)
                            {
                                delsts = mobjStreamerBCast.RemovefromBufferColl("NSE", clsBALCommon.gobjclsVariable.GetSegment[msInstId], msExchSecID2);
                            }
                            else
                            {
                                delsts = mobjStreamerBCast.RemoveTokenFromStreamerColl("NSE", clsBALCommon.gobjclsVariable.GetSegment[msInstId], msExchSecID2);
                            }
                            if (delsts == 0)
                            {
                                if (msMktType != "SS")
                                {
                                    myWriteBuffer = mobjStreamerBCast.StreamerRegUnRegRequest("NSE", clsBALCommon.gobjclsVariable.GetSegment[msInstId], msExchSecID2, "U");
                                    clsMain.gobjFrmMdi.SendDataToStreamer(myWriteBuffer);
                                }
                                else
                                {
                                    myWriteBuffer = mobjStreamerBCast.StreamerSPREADRegUnRegRequest("NSE", clsBALCommon.gobjclsVariable.GetSegment[msInstId], msExchSecID2, "U");
                                    clsMain.gobjFrmMdi.SendDataToStreamer(myWriteBuffer);

                                }
                            }
                        }

                    }
                }
                // Event unsubscription comes before Close so that no broadcast or timer-driven
                // handler reaches the form while it is being torn down. The MDI reference is set
                // to null last.
                UnSubscribeBcastEvents();
                UnSubscribeEvents();
                clsMain.gobjFrmMdi.ReleaseMyForm(this);
                clsMain.gobjFrmMdi.gobjfrmSnapQuote.Close();
                clsMain.gobjFrmMdi.gobjfrmSnapQuote = null;
            }
            catch (Exception ex)
            {
                // Failures here are written to the trace file rather than the exception file used
                // by the other handlers.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.TRACEFILE, "frmOpenPositions_CloseForm", String.Empty, ex);
            }
        }
        #endregion

        /// <summary>
        /// Disposes the form's designer component container when one exists, then hands the rest of
        /// disposal to the base Form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
