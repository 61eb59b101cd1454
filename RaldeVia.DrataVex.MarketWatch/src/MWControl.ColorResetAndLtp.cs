/*
 * Handles the market watch grid's timed cell-colour reset and writes broadcast values into it:
 * last traded price into the LTP2 column and open interest into the OPEN_INTEREST column. Each
 * handler runs on the UI thread and re-posts itself there when called from another thread. Row
 * tags for a broadcast record are found by building a string key and looking it up in a tag map.
 * All sheet access takes the shared _lock, once per timer tick and once per broadcast record.
 * Model row indexes are turned into view rows before each cell access.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Collections.Generic;
using RaldeVia.MiraVex;
using System.Timers;
using System.Windows.Forms.VisualStyles;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using RaldeVia.DrataVex.BcastLib;
using System.Threading;
using static RaldeVia.MiraVex.clsConstantsEnums;

namespace RaldeVia.DrataVex.MarketWatch
{
    public partial class MWControl : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// Used by the open-interest handler, which refreshes the tooltip only when this is
        /// non-null and visible.
        /// </summary>
        public frmToolTip gobjfrmToolTip;

        #region "Variables"
        /// <summary>
        /// Keyed by row tag; the open-interest handler writes 2 here through the indexer, which
        /// adds the tag if it is missing.
        /// </summary>
        private Dictionary<string, int> rowLastRefreshTime;
        /// <summary>
        /// Keyed by a packed cell number, row * ColumnCount + column, that the tick handler splits
        /// back into model row and column.
        /// </summary>
        private Dictionary<int, System.Timers.Timer> colColorReserTimer;
        /// <summary>
        /// Reverse of colColorReserTimer, so a tick's sender can be turned back into its packed
        /// cell number.
        /// </summary>
        private Dictionary<System.Timers.Timer, int> timerToIndex;
        /// <summary>
        /// Model row index that the tooltip refresh compares against; -1 matches no row.
        /// </summary>
        private int RowOnMouse = -1;
        private Dictionary<string, List<string>> token2tagMap;
        /// <summary>
        /// Key is token, then trimmed exchange id, then market type, e.g. "1234NSENL"; value is the
        /// list of row tags showing that instrument.
        /// </summary>
        private Dictionary<string, List<string>> MKTWatch_BPS_Map;
        private string Token = null;
        public SheetView fpMainSheet;
        #endregion

        #region Color Reset
        /// <summary>
        /// Elapsed handler for a per-cell colour timer: it restores one cell's colours to those of
        /// its row's SECURITY_ID cell and stops the timer.
        /// </summary>
        private void m_ColorResetTimer_Tick(object sender, ElapsedEventArgs e)
        {
            try
            {
                // Invoke is synchronous, so the timer thread waits until the UI thread has run the
                // reset.
                if (this.InvokeRequired)
                {
                    this.Invoke(new TImerCick(m_ColorResetTimer_Tick), new object[] { sender, e });
                }
                else
                {
                    // The same lock guards the LTP and open-interest writers, so a reset never
                    // interleaves with a cell update.
                    Monitor.Enter(_lock);

                    try
                    {
                        System.Timers.Timer timer = (System.Timers.Timer)sender;
                        int col;
                        // A timer missing from timerToIndex throws here; the inner catch logs it
                        // and the lock is still released.
                        int cellKey = timerToIndex[timer];

                        // Splits the packed key, e.g. ColumnCount 20 and key 45 give row 2, col 5;
                        // the split is only right while ColumnCount matches the value used when
                        // the key was built.
                        int row = System.Math.DivRem(cellKey, fpMainSheet.ColumnCount, out col);
                        // Disabling the timer makes each highlight reset run once until the timer
                        // is enabled again.
                        colColorReserTimer[cellKey].Enabled = false;

                        // Colours come from the row's own SECURITY_ID cell, so the cell returns to
                        // that row's base colours; row is a model index, hence the view-row
                        // conversion.
                        fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(row), col].BackColor = fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(row), fpMainSheet.Columns[HeaderTags.SECURITY_ID.ToString()].Index].BackColor;
                        fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(row), col].ForeColor = fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(row), fpMainSheet.Columns[HeaderTags.SECURITY_ID.ToString()].Index].ForeColor;
                    }
                    catch (Exception ex)
                    {
                        clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.MARKET_WATCH, "MWControl", "m_ColorResetTimer_Tick:For Lock", ex, String.Empty, clsConstantsEnums.EnumCriticality.APPLICATION_CRITICAL, clsConstantsEnums.EnumRespOutputColor.RED, String.Empty, clsConstantsEnums.EnumRequestType.EMPTY);

                    }
                    finally
                    {
                        Monitor.Exit(_lock);
                    }

                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.MARKET_WATCH, "MWControl", "m_ColorResetTimer_Tick", ex, String.Empty, clsConstantsEnums.EnumCriticality.APPLICATION_CRITICAL, clsConstantsEnums.EnumRespOutputColor.RED, String.Empty, clsConstantsEnums.EnumRequestType.EMPTY);
            }
        }
        #endregion


        /// <summary>
        /// Writes each record's last traded price into LTP2 for every row mapped to its token,
        /// exchange and market type.
        /// </summary>
        public void UpdateMKtWatchBPSLtp(RaldeVia.DrataVex.BcastLib.BroadcastStructures.INT_MBP_BCAST MBP)
        {
            try
            {
                if (this.InvokeRequired)
                {
                    // BeginInvoke queues the call on the UI thread and returns at once, so the
                    // broadcast thread is not held up.
                    this.BeginInvoke(new ORSResp(UpdateMKtWatchBPSLtp), new object[] { MBP });
                }
                else
                {
                    for (int i = 0; i < MBP.NoOfRecords; i++)
                    {
                        // The lock is taken per record and released after it. If a sheet lookup
                        // throws inside the loop, the record is logged and the finally block
                        // releases the lock before the next record.
                        Monitor.Enter(_lock);
                        try
                        {

                        // Market type comes from a char array and becomes part of the lookup key.
                        string mktType = new string(MBP.MboMbpData[i].mktType);
                        // E.g. Token_Id 1234, ExchID " NSE " and mktType "NL" give "1234NSENL".
                        string key = MBP.MboMbpData[i].Token_Id.ToString() + MBP.bHeader.ExchID.Trim() + mktType;

                        // Records with no mapped rows are skipped without touching the sheet.
                        if (MKTWatch_BPS_Map.ContainsKey(key))
                        {
                            foreach (string Tag in MKTWatch_BPS_Map[key])
                            {


                                // A null instrument-type cell throws here; the catch logs it and
                                // the rest of that record's tags are skipped.
                                string InstType = this.fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(this.fpMainSheet.Rows[Tag].Index),
                                    this.fpMainSheet.Columns[HeaderTags.INSTRUMENT_TYPE.ToString()].Index].Value.ToString();

                                // Only rows CheckRequiredInstrument accepts for FUTIDX, or whose
                                // untrimmed type is exactly "EQUITY", get LTP2; others keep their
                                // value.
                                if (clsBALCommon.gobjclsFunction.CheckRequiredInstrument(InstType.Trim(), Instruments.FUTIDX)
                                || InstType == "EQUITY")
                                {
                                    this.fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(this.fpMainSheet.Rows[Tag].Index),
                                        this.fpMainSheet.Columns[HeaderTags.LTP2.ToString()].Index].Value = MBP.MboMbpData[i].LastTradedPrice;
                                }

                            }
                        }

                        }
                        catch (Exception ex)
                        {
                            clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.MARKET_WATCH, "MWControl", "UpdateMKtWatchBPSLtp", ex, String.Empty, clsConstantsEnums.EnumCriticality.APPLICATION_CRITICAL, clsConstantsEnums.EnumRespOutputColor.RED, String.Empty, clsConstantsEnums.EnumRequestType.EMPTY);
                        }
                        finally
                        {
                            Monitor.Exit(_lock);
                        }
                    }
                }

            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.MARKET_WATCH, "MWControl", "UpdateMKtWatchBPSLtp", ex, String.Empty, clsConstantsEnums.EnumCriticality.APPLICATION_CRITICAL, clsConstantsEnums.EnumRespOutputColor.RED, String.Empty, clsConstantsEnums.EnumRequestType.EMPTY);

            }
        }

        /// <summary>
        /// Same LTP2 update as the MBP overload, taking records from a market broadcast and logging
        /// under a "-MKT" label.
        /// </summary>
        public void UpdateMKtWatchBPSLtp(RaldeVia.DrataVex.BcastLib.BroadcastStructures.INT_MKT_BCAST MKT)
        {
            try
            {
                if (this.InvokeRequired)
                {
                    // Queued on the UI thread, as in the MBP overload.
                    this.BeginInvoke(new ORSResp4(UpdateMKtWatchBPSLtp), new object[] { MKT });
                }
                else
                {
                    // The lock is taken and released per record here as well.
                    for (int i = 0; i < MKT.NoOfRecords; i++)
                    {
                        Monitor.Enter(_lock);
                        try
                        {

                        string mktType = new string(MKT.MboMbpData[i].mktType);
                        // Same key layout as the MBP overload: token, trimmed exchange id, market
                        // type.
                        string key = MKT.MboMbpData[i].Token_Id.ToString() + MKT.bHeader.ExchID.Trim() + mktType;

                        if (MKTWatch_BPS_Map.ContainsKey(key))
                        {
                            foreach (string Tag in MKTWatch_BPS_Map[key])
                            {

                                string InstType = this.fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(this.fpMainSheet.Rows[Tag].Index),
                                    this.fpMainSheet.Columns[HeaderTags.INSTRUMENT_TYPE.ToString()].Index].Value.ToString();
                                // Same instrument filter as the MBP overload: FUTIDX match or
                                // exact "EQUITY".
                                if (clsBALCommon.gobjclsFunction.CheckRequiredInstrument(InstType.Trim(), Instruments.FUTIDX)
                                || InstType == "EQUITY")
                                {
                                    this.fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(this.fpMainSheet.Rows[Tag].Index),
                                          this.fpMainSheet.Columns[HeaderTags.LTP2.ToString()].Index].Value = MKT.MboMbpData[i].LastTradedPrice;
                                }
                            }
                        }

                        }
                        catch (Exception ex)
                        {
                            clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.MARKET_WATCH, "MWControl", "UpdateMKtWatchBPSLtp-MKT", ex, String.Empty, clsConstantsEnums.EnumCriticality.APPLICATION_CRITICAL, clsConstantsEnums.EnumRespOutputColor.RED, String.Empty, clsConstantsEnums.EnumRequestType.EMPTY);
                        }
                        finally
                        {
                            Monitor.Exit(_lock);
                        }
                    }
                }

            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.MARKET_WATCH, "MWControl", "UpdateMKtWatchBPSLtp-MKT", ex, String.Empty, clsConstantsEnums.EnumCriticality.APPLICATION_CRITICAL, clsConstantsEnums.EnumRespOutputColor.RED, String.Empty, clsConstantsEnums.EnumRequestType.EMPTY);

            }
        }

        /// <summary>
        /// Writes each record's open interest into OPEN_INTEREST for its mapped rows and refreshes
        /// the tooltip when it shows one of them.
        /// </summary>
        public void UpdateFromBroadcast(RaldeVia.DrataVex.BcastLib.BroadcastStructures.INT_DRV_OPEN_INTERST_BCAST OpenInterest)
        {
            try
            {
                if (this.InvokeRequired)
                {
                    this.BeginInvoke(new ORSRESP3(UpdateFromBroadcast), new object[] { OpenInterest });
                }
                else
                {
                    // One lock per record; a failure in one record is logged and the next record
                    // still runs.
                    for (int i = 0; i < OpenInterest.NoOfRec; i++)
                    {
                        Monitor.Enter(_lock);
                        try
                        {

                        // Exchange and market type are fixed, so only rows registered under an
                        // "NSE…NL" key receive open interest.
                        string mktType = "NL";
                        // Key order differs from MKTWatch_BPS_Map: exchange first, e.g. token 5678
                        // gives "NSE5678NL".
                        string key = "NSE" + OpenInterest.OpenInterstInInfo[i].Token.ToString() + mktType;

                        if (token2tagMap.ContainsKey(key))
                        {

                            foreach (string Tag in token2tagMap[key])
                            {
                                // Set before the cell write, so it is recorded even if the write
                                // below throws.
                                rowLastRefreshTime[Tag] = 2;


                                this.fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(this.fpMainSheet.Rows[Tag].Index),
                                      this.fpMainSheet.Columns[HeaderTags.OPEN_INTEREST.ToString()].Index].Value = OpenInterest.OpenInterstInInfo[i].OpenInterst;

                                // RowOnMouse holds a model index, so it is compared with
                                // Rows[Tag].Index, not the view row.
                                if (gobjfrmToolTip != null && gobjfrmToolTip.Visible == true && RowOnMouse == this.fpMainSheet.Rows[Tag].Index)
                                {
                                    GetToolTipData(this.fpMainSheet.Rows[Tag].Index);
                                }
                            }
                        }

                        }
                        catch (Exception ex)
                        {
                            clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.MARKET_WATCH, "MWControl", "UpdateFromBroadcast", ex, String.Empty, clsConstantsEnums.EnumCriticality.APPLICATION_CRITICAL, clsConstantsEnums.EnumRespOutputColor.RED, String.Empty, clsConstantsEnums.EnumRequestType.EMPTY);
                        }
                        finally
                        {
                            Monitor.Exit(_lock);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.MARKET_WATCH, "MWControl", "UpdateFromBroadcast", ex, String.Empty, clsConstantsEnums.EnumCriticality.APPLICATION_CRITICAL, clsConstantsEnums.EnumRespOutputColor.RED, String.Empty, clsConstantsEnums.EnumRequestType.EMPTY);

            }
        }
    }
}
