/*
 * Feeds live exchange broadcasts into the snap-quote grid fpSnapQuote_Sheet1. Each of the four
 * handlers first re-posts itself to the UI thread with BeginInvoke when called from another
 * thread. It then picks a grid row from the exchange: with a single exchange chosen in cboExch,
 * only that exchange's broadcasts pass and they fill row 0; with ALL, NSE (and MCX in the first
 * handler) use row 0 and BSE uses row 1. Matching records fill columns 1 to 7 with best buy and
 * sell quantity and price, last price, average price and change, and three handlers also write the
 * exchange into column 0. SetCellColorByValueAX gets each cell's old text before most of these
 * writes. The handlers share lsExch, the security ids and the previous-close values held on the
 * form, and errors are logged, not rethrown.
 */
using System;
using System.Windows.Forms;
using BuySellIndicator = RaldeVia.DrataVex.MarketWatch.BuySellIndicator;
using FarPoint.Win.Spread.CellType;
using Microsoft.VisualBasic;
using RaldeVia.MiraVex;
using RaldeVia.DrataVex.BcastLib.BroadcastStructures;
using System.Xml.Serialization;
using RaldeVia.DrataVex.BcastLib;
using FarPoint.Win.Spread;
namespace EvtaNo.BNCSUI
{
    public partial class frmSnapQuote : Form
    {
        #region Event Handlers
        /// <summary>
        /// Handles a BSE market-watch detail broadcast that carries an array of records. Each
        /// record whose Token_Id equals either msExchSecID or msExchSecID2 is written into the
        /// chosen row, and the change in column 7 is taken against a previous close held on the
        /// form.
        /// </summary>
        void mobjBroadcastSocket_OnMKT_BSE_PIC_BcastArrival(INT_MKT_WATCH_DETAIL_BCAST_BSE MKTBSE)
        {
            try
            {
                // The grid may only be touched on the thread that owns the form, so an off-thread
                // call is re-queued with the same argument and this invocation ends. The re-queued
                // call runs inside its own try block.
                if (this.InvokeRequired)
                {
                    // BeginInvoke returns at once, so the calling thread does not wait for the
                    // grid update.
                    BeginInvoke(new broadCastDelegate6(mobjBroadcastSocket_OnMKT_BSE_PIC_BcastArrival), new object[] { MKTBSE });
                }
                else
                {
                    // i is the grid row to write; it stays 0 unless ALL is selected and the
                    // broadcast comes from BSE.
                    int i = 0;
                    // With one exchange selected, broadcasts from any other exchange are dropped,
                    // and the chosen exchange always fills row 0.
                    if (cboExch.Text.Trim() != "ALL")
                    {
                        lsExch = cboExch.Text.Trim();
                        if (MKTBSE.bHeader.ExchID.Trim() != lsExch)
                        {
                            return;
                        }
                        else
                        {
                            i = 0;
                        }
                    }
                    else
                    {
                        // With ALL selected, an exchange id other than NSE, MCX or BSE leaves i at
                        // 0 and lsExch at whatever the last handler stored, so the ExchID check
                        // inside the loop decides whether anything is written.
                        if (MKTBSE.bHeader.ExchID.Trim() == "NSE")
                        {
                            lsExch = "NSE";
                            i = 0;
                        }
                        else if (MKTBSE.bHeader.ExchID.Trim() == "MCX")
                        {
                            lsExch = "MCX";
                            i = 0;
                        }
                        else if (MKTBSE.bHeader.ExchID.Trim() == "BSE")
                        {
                            lsExch = "BSE";
                            i = 1;
                        }
                    }
                    // When both ids are empty no security is loaded into the quote, so nothing
                    // could match and the broadcast is ignored.
                    if (msExchSecID == string.Empty && msExchSecID2 == string.Empty)
                    {
                        return;
                    }
                    var _with1 = fpSnapQuote_Sheet1;
                    int j;
                    // Records are walked from last to first: with NoOfRecords 3, j runs 2, 1, 0. A
                    // count of 0 gives j = -1 and the body never runs.
                    j = Convert.ToInt32(MKTBSE.NoOfRecords) - 1;
                    for (; j >= 0; j--)
                    {
                        if (MKTBSE.NoOfRecords == 0)
                        {
                            break;
                        }
                        else
                        {
                            // The header is the same for every record, so this test passes or
                            // fails for the whole broadcast.
                            if (MKTBSE.bHeader.ExchID.Trim() == lsExch)
                            {
                                // A record matching either id writes to the same row i. Because
                                // the loop runs downward, the matching record with the lowest
                                // index is written last and is the one left on screen.
                                if (MKTBSE.MboMbpData[j].Token_Id == clsBALCommon.gobjclsFunction.ConvertToInt(msExchSecID) || MKTBSE.MboMbpData[j].Token_Id == clsBALCommon.gobjclsFunction.ConvertToInt(msExchSecID2))
                                {
                                    // Column 0 gets the header ExchID as sent, without the Trim
                                    // used in the comparisons.
                                    _with1.Cells[i, 0].Value = MKTBSE.bHeader.ExchID;
                                    // Each colour call gets model row i, the column, the cell's
                                    // current text read at the view row mapped from row i, the new
                                    // value and a buy or sell side. It runs before the write so
                                    // the old text is still in the cell to compare against.
                                    SetCellColorByValueAX(_with1.Rows[i].Index, _with1.Columns[1].Index, _with1.Cells[_with1.GetViewRowFromModelRow(_with1.Rows[i].Index), _with1.Columns[1].Index].Text, MKTBSE.MboMbpData[j].BuyQty, BuySellIndicator.Buy);
                                    _with1.Cells[i, 1].Value = MKTBSE.MboMbpData[j].BuyQty;
                                    SetCellColorByValueAX(_with1.Rows[i].Index, _with1.Columns[2].Index, _with1.Cells[_with1.GetViewRowFromModelRow(_with1.Rows[i].Index), _with1.Columns[2].Index].Text, MKTBSE.MboMbpData[j].BuyPrice, BuySellIndicator.Buy);
                                    // Prices are stored as text from Moneyformat with 2, while
                                    // quantities are stored as raw numbers.
                                    _with1.Cells[i, 2].Value = clsBALCommon.gobjclsFunction.Moneyformat(MKTBSE.MboMbpData[j].BuyPrice.ToString(), 2);
                                    SetCellColorByValueAX(_with1.Rows[i].Index, _with1.Columns[3].Index, _with1.Cells[_with1.GetViewRowFromModelRow(_with1.Rows[i].Index), _with1.Columns[3].Index].Text, MKTBSE.MboMbpData[j].SellPrice, BuySellIndicator.Sell);
                                    _with1.Cells[i, 3].Value = clsBALCommon.gobjclsFunction.Moneyformat(MKTBSE.MboMbpData[j].SellPrice.ToString(), 2);
                                    SetCellColorByValueAX(_with1.Rows[i].Index, _with1.Columns[4].Index, _with1.Cells[_with1.GetViewRowFromModelRow(_with1.Rows[i].Index), _with1.Columns[4].Index].Text, MKTBSE.MboMbpData[j].SellQty, BuySellIndicator.Sell);
                                    _with1.Cells[i, 4].Value = MKTBSE.MboMbpData[j].SellQty;
                                    // The last traded price is coloured with the Buy indicator.
                                    SetCellColorByValueAX(_with1.Rows[i].Index, _with1.Columns[5].Index, _with1.Cells[_with1.GetViewRowFromModelRow(_with1.Rows[i].Index), _with1.Columns[5].Index].Text, MKTBSE.MboMbpData[j].LastTradedPrice, BuySellIndicator.Buy);
                                    _with1.Cells[i, 5].Value = clsBALCommon.gobjclsFunction.Moneyformat(MKTBSE.MboMbpData[j].LastTradedPrice.ToString(), 2);
                                    // BSE measures change against mdBsePrevClose; every other
                                    // exchange that reaches here, NSE or MCX, uses mdNsePrevClose.
                                    if (MKTBSE.bHeader.ExchID.Trim() == "BSE")
                                    {
                                        // With a zero previous close the change is skipped and
                                        // column 7 keeps its earlier value, which avoids dividing
                                        // by zero.
                                        if (mdBsePrevClose != 0)
                                        {
                                            // The change is a percentage: (last price minus
                                            // previous close) divided by previous close, times
                                            // 100.
                                            double lChng = ((MKTBSE.MboMbpData[j].LastTradedPrice - mdBsePrevClose) / mdBsePrevClose) * 100;
                                            _with1.Cells[i, 7].Value = clsBALCommon.gobjclsFunction.Moneyformat(lChng.ToString(), 2);
                                        }
                                    }
                                    else
                                    {
                                        if (mdNsePrevClose != 0)
                                        {
                                            double lChng = ((MKTBSE.MboMbpData[j].LastTradedPrice - mdNsePrevClose) / mdNsePrevClose) * 100;
                                            _with1.Cells[i, 7].Value = clsBALCommon.gobjclsFunction.Moneyformat(lChng.ToString(), 2);
                                        }
                                    }

                                    // Column 6 is written last with the formatted average traded
                                    // price and has no colour call.
                                    _with1.Cells[i, 6].Value = clsBALCommon.gobjclsFunction.Moneyformat(MKTBSE.MboMbpData[j].AverageTradePrice.ToString(), 2);
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Any failure in this pass, such as an index outside MboMbpData or the grid, is
                // logged as critical to the user action log and not rethrown.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.UserActionLogFile, "frmSnapQuote", "mobjBroadcastSocket_OnMKT_BSE_PIC_BcastArrival", ex, string.Empty, clsConstantsEnums.EnumCriticality.critical, clsConstantsEnums.EnumRespOutputColor.black, string.Empty, clsConstantsEnums.EnumRequestType.None);
            }
        }
        /// <summary>
        /// Handles a derivatives market-picture broadcast. Matching is on mktpicture1.SeriesId
        /// against either form id. Every value comes from mktpicture1 or MktBest1[0] rather than
        /// from record j, so each pass of the loop writes the same values and the record count only
        /// sets how many passes run.
        /// </summary>
        void mobjBroadCastSocket_UpdateMktWatchFromMBPDRVBSE(INT_DRV_MKT_PIC_DETAIL_BCAST MKTDRV)
        {
            try
            {
                if (this.InvokeRequired)
                {
                    BeginInvoke(new broadCastDelegate2(this.mobjBroadCastSocket_UpdateMktWatchFromMBPDRVBSE), new object[] { MKTDRV });
                }
                else
                {
                    int i = 0;

                    string IsTradingSystem = string.Empty;
                    string isMarketType = cbomkt.Text.Trim();
                    // The trading system passed to GetMktStatus is fixed at "E".
                    IsTradingSystem = "E";

                    // GetMktStatus is called with the exchange combo text, "E" and the market type
                    // combo text. Nothing it returns is kept here, so only its own effects matter.
                    clsBALCommon.gobjclsFunction.GetMktStatus(cboExch.Text.Trim(), IsTradingSystem, isMarketType);
                    // A single chosen exchange filters the broadcast and uses row 0, as in the
                    // first handler.
                    if (cboExch.Text.Trim() != "ALL")
                    {
                        lsExch = cboExch.Text.Trim();
                        if (MKTDRV.bHeader.ExchID.Trim() != lsExch)
                        {
                            return;
                        }
                        else
                        {
                            i = 0;
                        }
                    }
                    else
                    {
                        // ExchID is compared here without Trim, so a padded id matches neither
                        // branch. There is no MCX branch in this handler.
                        if (MKTDRV.bHeader.ExchID == "NSE")
                        {
                            lsExch = "NSE";
                            i = 0;
                        }
                        else if (MKTDRV.bHeader.ExchID == "BSE")
                        {
                            lsExch = "BSE";
                            i = 1;
                        }
                    }

                    // With no security ids loaded, the broadcast is ignored.
                    if (msExchSecID == string.Empty && msExchSecID2 == string.Empty)
                    {
                        return;
                    }
                    var _with2 = fpSnapQuote_Sheet1;
                    int j;
                    // With NoOfRecords 2, j takes 1 then 0, and the same values are written on
                    // both passes.
                    j = Convert.ToInt32(MKTDRV.NoOfRecords) - 1;
                    for (; j >= 0; j--)
                    {
                        if (MKTDRV.NoOfRecords == 0)
                        {
                            break;
                        }
                        else
                        {
                            // Untrimmed comparison against lsExch, which was set above from the
                            // combo or from this same header.
                            if (MKTDRV.bHeader.ExchID == lsExch)
                            {
                                // SeriesId is compared with both ids after ConvertToInt; the test
                                // reads no field of record j.
                                if (MKTDRV.mktpicture1.SeriesId == clsBALCommon.gobjclsFunction.ConvertToInt(msExchSecID) || MKTDRV.mktpicture1.SeriesId == clsBALCommon.gobjclsFunction.ConvertToInt(msExchSecID2))
                                {
                                    _with2.Cells[i, 0].Value = MKTDRV.bHeader.ExchID;
                                    // Only the best level, MktBest1[0], is shown; the colour call
                                    // again sees the old cell text before the write.
                                    SetCellColorByValueAX(_with2.Rows[i].Index, _with2.Columns[1].Index, _with2.Cells[_with2.GetViewRowFromModelRow(_with2.Rows[i].Index), _with2.Columns[1].Index].Text, MKTDRV.MktBest1[0].BestBuyQty, BuySellIndicator.Buy);
                                    _with2.Cells[i, 1].Value = MKTDRV.MktBest1[0].BestBuyQty;
                                    SetCellColorByValueAX(_with2.Rows[i].Index, _with2.Columns[2].Index, _with2.Cells[_with2.GetViewRowFromModelRow(_with2.Rows[i].Index), _with2.Columns[2].Index].Text, MKTDRV.MktBest1[0].BestBuyPrice, BuySellIndicator.Buy);
                                    _with2.Cells[i, 2].Value = clsBALCommon.gobjclsFunction.Moneyformat(MKTDRV.MktBest1[0].BestBuyPrice.ToString(), 2);
                                    SetCellColorByValueAX(_with2.Rows[i].Index, _with2.Columns[3].Index, _with2.Cells[_with2.GetViewRowFromModelRow(_with2.Rows[i].Index), _with2.Columns[3].Index].Text, MKTDRV.MktBest1[0].BestSellPrice, BuySellIndicator.Sell);
                                    _with2.Cells[i, 3].Value = clsBALCommon.gobjclsFunction.Moneyformat(MKTDRV.MktBest1[0].BestSellPrice.ToString(), 2);
                                    SetCellColorByValueAX(_with2.Rows[i].Index, _with2.Columns[4].Index, _with2.Cells[_with2.GetViewRowFromModelRow(_with2.Rows[i].Index), _with2.Columns[4].Index].Text, MKTDRV.MktBest1[0].BestSellQty, BuySellIndicator.Sell);
                                    _with2.Cells[i, 4].Value = MKTDRV.MktBest1[0].BestSellQty;
                                    SetCellColorByValueAX(_with2.Rows[i].Index, _with2.Columns[5].Index, _with2.Cells[_with2.GetViewRowFromModelRow(_with2.Rows[i].Index), _with2.Columns[5].Index].Text, MKTDRV.mktpicture1.LastTradePrice, BuySellIndicator.Buy);
                                    _with2.Cells[i, 5].Value = clsBALCommon.gobjclsFunction.Moneyformat(MKTDRV.mktpicture1.LastTradePrice.ToString(), 2);
                                    // Change is computed only for BSE, against the broadcast's own
                                    // ClosePrice; a zero ClosePrice or another exchange leaves
                                    // column 7 as it was.
                                    if (MKTDRV.bHeader.ExchID == "BSE" && MKTDRV.mktpicture1.ClosePrice != 0)
                                    {
                                        double lChng = ((MKTDRV.mktpicture1.LastTradePrice - MKTDRV.mktpicture1.ClosePrice) / MKTDRV.mktpicture1.ClosePrice) * 100;
                                        _with2.Cells[i, 7].Value = clsBALCommon.gobjclsFunction.Moneyformat(lChng.ToString(), 2);
                                    }
                                    // WeightedAverage is stored as the raw value, not through
                                    // Moneyformat as in the first handler.
                                    _with2.Cells[i, 6].Value = MKTDRV.WeightedAverage;
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors are logged as critical to the user action log and not rethrown.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.UserActionLogFile, "mobjBroadCastSocket_OnMBPBcastArrival", "mobjBroadCastSocket_OnMBPBcastArrival", ex, string.Empty, clsConstantsEnums.EnumCriticality.critical, clsConstantsEnums.EnumRespOutputColor.black, string.Empty, clsConstantsEnums.EnumRequestType.None);
            }
        }


        /// <summary>
        /// Handles the MBO/MBP broadcast. It writes the best buy and sell level, last and average
        /// price, and net change into the chosen row.
        /// </summary>
        void mobjBroadCastSocket_OnMBO_MBP_BcastArrival(MS_MBO_MBP_BCAST MBO_MB_BCAST)
        {
           
            // Unlike the array handlers, this broadcast carries one MboMbpData and skips the empty
            // security-id check; it matches on _TokenId and the market type instead.
            try
            {
                // Off-thread calls are re-posted to the UI thread, as in the other handlers.
                if (this.InvokeRequired)
                {
                    BeginInvoke(new broadCastDelegate3(mobjBroadCastSocket_OnMBO_MBP_BcastArrival), new object[] { MBO_MB_BCAST });
                }
                else
                {
                    // j is fixed at 0. Each for loop below starts m at j and steps down by one, so
                    // m = 0 passes m >= j, the next value -1 fails it, and each loop runs exactly
                    // once.
                    int j = 0;
                    int i = 0;
                    string IsTradingSystem = string.Empty;
                    string isMarketType = cbomkt.Text.Trim();
                    IsTradingSystem = "E";
                    // GetMktStatus is called with the exchange combo, "E" and the market type; its
                    // result is not kept.
                    clsBALCommon.gobjclsFunction.GetMktStatus(cboExch.Text.Trim(), IsTradingSystem, isMarketType);
                    // A single chosen exchange filters the broadcast and fills row 0.
                    if (cboExch.Text.Trim() != "ALL")
                    {
                        lsExch = cboExch.Text.Trim();
                       
                        // The ExchID here is compared without Trim, unlike the first and last
                        // handlers.
                        if (MBO_MB_BCAST.bHeader.ExchID != lsExch)
                        {
                            return;
                        }
                        else
                        {
                            i = 0;
                        }
                    }
                    else
                    {
                        // With ALL, NSE uses row 0 and BSE row 1; any other exchange id keeps row
                        // 0.
                        if (MBO_MB_BCAST.bHeader.ExchID == "NSE")
                        {
                            lsExch = "NSE";
                            i = 0;
                        }
                        else if (MBO_MB_BCAST.bHeader.ExchID == "BSE")
                        {
                            lsExch = "BSE";
                            i = 1;
                        }
                    }

                    // The row is written only when the token equals _TokenId and the market type,
                    // made a string by getString, equals the market combo text. The exchange id is
                    // not checked again, and this handler never writes column 0.
                    if (MBO_MB_BCAST.MboMbpData.Token_Id == clsBALCommon.gobjclsFunction.ConvertToInt(_TokenId) && clsBALCommon.gobjclsFunction.getString(MBO_MB_BCAST.MboMbpData.mktType) == cbomkt.Text.Trim())
                    {
                        // Only the best level, index 0, is written, so the colour check compares
                        // the previous quote in the cell with the new one.
                        // MBPRecords needs at least one entry; with none, the index error
                        // lands in the catch below.
                        for (int m = j; m >= j; m += -1)
                        {
                            SetCellColorByValueAX(fpSnapQuote_Sheet1.Rows[i].Index, fpSnapQuote_Sheet1.Columns[1].Index, fpSnapQuote_Sheet1.Cells[fpSnapQuote_Sheet1.GetViewRowFromModelRow(fpSnapQuote_Sheet1.Rows[i].Index), fpSnapQuote_Sheet1.Columns[1].Index].Text, MBO_MB_BCAST.MboMbpData.MBPRecords[m].BuyQty, BuySellIndicator.Buy);
                            fpSnapQuote_Sheet1.Cells[i, 1].Value = MBO_MB_BCAST.MboMbpData.MBPRecords[m].BuyQty;
                            SetCellColorByValueAX(fpSnapQuote_Sheet1.Rows[i].Index, fpSnapQuote_Sheet1.Columns[2].Index, fpSnapQuote_Sheet1.Cells[fpSnapQuote_Sheet1.GetViewRowFromModelRow(fpSnapQuote_Sheet1.Rows[i].Index), fpSnapQuote_Sheet1.Columns[2].Index].Text, MBO_MB_BCAST.MboMbpData.MBPRecords[m].BuyPrice, BuySellIndicator.Buy);
                            fpSnapQuote_Sheet1.Cells[i, 2].Value = clsBALCommon.gobjclsFunction.Moneyformat(MBO_MB_BCAST.MboMbpData.MBPRecords[m].BuyPrice.ToString(), 2);
                        }
                        // The sell side writes quantity in column 4 before price in column 3, and
                        // each colour call still comes before its own write.
                        for (int m = j; m >= j; m += -1)
                        {
                            SetCellColorByValueAX(fpSnapQuote_Sheet1.Rows[i].Index, fpSnapQuote_Sheet1.Columns[4].Index, fpSnapQuote_Sheet1.Cells[fpSnapQuote_Sheet1.GetViewRowFromModelRow(fpSnapQuote_Sheet1.Rows[i].Index), fpSnapQuote_Sheet1.Columns[4].Index].Text, MBO_MB_BCAST.MboMbpData.MBPRecords[m].SellQty, BuySellIndicator.Sell);
                            fpSnapQuote_Sheet1.Cells[i, 4].Value = MBO_MB_BCAST.MboMbpData.MBPRecords[m].SellQty;
                            SetCellColorByValueAX(fpSnapQuote_Sheet1.Rows[i].Index, fpSnapQuote_Sheet1.Columns[3].Index, fpSnapQuote_Sheet1.Cells[fpSnapQuote_Sheet1.GetViewRowFromModelRow(fpSnapQuote_Sheet1.Rows[i].Index), fpSnapQuote_Sheet1.Columns[3].Index].Text, MBO_MB_BCAST.MboMbpData.MBPRecords[m].SellPrice, BuySellIndicator.Sell);
                            fpSnapQuote_Sheet1.Cells[i, 3].Value = clsBALCommon.gobjclsFunction.Moneyformat(MBO_MB_BCAST.MboMbpData.MBPRecords[m].SellPrice.ToString(), 2);
                        }
                        // The last traded price is coloured with the Buy indicator and then stored
                        // formatted.
                        SetCellColorByValueAX(fpSnapQuote_Sheet1.Rows[i].Index, fpSnapQuote_Sheet1.Columns[5].Index, fpSnapQuote_Sheet1.Cells[fpSnapQuote_Sheet1.GetViewRowFromModelRow(fpSnapQuote_Sheet1.Rows[i].Index), fpSnapQuote_Sheet1.Columns[5].Index].Text, MBO_MB_BCAST.MboMbpData.LastTradedPrice, BuySellIndicator.Buy);
                        fpSnapQuote_Sheet1.Cells[i, 5].Value = clsBALCommon.gobjclsFunction.Moneyformat(MBO_MB_BCAST.MboMbpData.LastTradedPrice.ToString(), 2);
                        // The average price has no colour call.
                        fpSnapQuote_Sheet1.Cells[i, 6].Value = clsBALCommon.gobjclsFunction.Moneyformat(MBO_MB_BCAST.MboMbpData.AverageTradePrice.ToString(), 2);
                        // Column 7 shows the indicator text joined to the formatted
                        // NetPriceChange; no percentage is computed. When NetChangeIndicator is
                        // null the old value stays.
                        if (MBO_MB_BCAST.MboMbpData.NetChangeIndicator != null)
                        {
                            fpSnapQuote_Sheet1.Cells[i, 7].Value = clsBALCommon.gobjclsFunction.getString(MBO_MB_BCAST.MboMbpData.NetChangeIndicator) + clsBALCommon.gobjclsFunction.Moneyformat(MBO_MB_BCAST.MboMbpData.NetPriceChange.ToString(), 2);
                        }

                    }
                }
            }
            catch (Exception ex)
            {
                // Errors, including an empty MBPRecords, are logged as critical and not rethrown.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.UserActionLogFile, "mobjBroadCastSocket_OnMBPBcastArrival", "mobjBroadCastSocket_OnMBPBcastArrival", ex, string.Empty, clsConstantsEnums.EnumCriticality.critical, clsConstantsEnums.EnumRespOutputColor.black, string.Empty, clsConstantsEnums.EnumRequestType.None);
            }
        }

        /// <summary>
        /// Handles a BSE market-picture broadcast whose records each hold their own MBP levels. For
        /// every record matching a form security id it writes level 0, the last and weighted
        /// average prices, and, for BSE, the change against that record's ClosePrice.
        /// </summary>
        void mobjBroadCastSocket_OnMKTPICBcastArrival(RaldeVia.DrataVex.BcastLib.BroadcastStructures.INT_MKT_PIC_DETAIL_BCAST_BSE MKT_PIC)
        {
            
            try
            {
                // Off-thread calls are re-queued on the UI thread and this call ends.
                if (this.InvokeRequired)
                {
                    BeginInvoke(new broadCastDelegate4(mobjBroadCastSocket_OnMKTPICBcastArrival), new object[] { MKT_PIC });
                }
                else
                {
                    // Row 0 is used unless ALL is selected and the broadcast is from BSE.
                    int i = 0;
                    string IsTradingSystem = string.Empty;
                    string isMarketType = cbomkt.Text.Trim();
                    IsTradingSystem = "E";
                    clsBALCommon.gobjclsFunction.GetMktStatus(cboExch.Text.Trim(), IsTradingSystem, isMarketType);
                    // With one exchange selected, the trimmed header id must equal it.
                    if (cboExch.Text.Trim() != "ALL")
                    {
                        lsExch = cboExch.Text.Trim();
                        if (MKT_PIC.bHeader.ExchID.Trim() != lsExch)
                        {
                            return;
                        }
                        else
                        {
                            i = 0;
                        }
                    }
                    else
                    {
                        // With ALL, an exchange id other than NSE or BSE leaves lsExch as the last
                        // handler set it.
                        if (MKT_PIC.bHeader.ExchID.Trim() == "NSE")
                        {
                            lsExch = "NSE";
                            i = 0;
                        }
                        else if (MKT_PIC.bHeader.ExchID.Trim() == "BSE")
                        {
                            lsExch = "BSE";
                            i = 1;
                        }
                    }
                    // With no security ids loaded, nothing can match.
                    if (msExchSecID == string.Empty && msExchSecID2 == string.Empty)
                    {
                        return;
                    }

                    var _with4 = fpSnapQuote_Sheet1;
                    int j;
                    // The loop runs from the last record down to 0; a zero count gives j = -1 and
                    // skips it.
                    j = Convert.ToInt32(MKT_PIC.NoOfRecords) - 1;
                    for (; j >= 0; j--)
                    {
                        if (MKT_PIC.NoOfRecords == 0)
                        {
                            break;
                        }
                        else
                        {
                            if (MKT_PIC.bHeader.ExchID.Trim() == lsExch)
                            {
                                // Either form id selects the record; with two matches, the lower
                                // index is written last and stays on screen.
                                if (MKT_PIC.MboMbpData[j].Token_Id == clsBALCommon.gobjclsFunction.ConvertToInt(msExchSecID) || MKT_PIC.MboMbpData[j].Token_Id == clsBALCommon.gobjclsFunction.ConvertToInt(msExchSecID2))
                                {
                                    _with4.Cells[i, 0].Value = MKT_PIC.bHeader.ExchID;
                                    // Only level 0 of the record's MBPRecords is shown, and each
                                    // colour call sees the old cell text before the write.
                                    SetCellColorByValueAX( _with4.Rows[i].Index,  _with4.Columns[1].Index, _with4.Cells[_with4.GetViewRowFromModelRow( _with4.Rows[i].Index), _with4.Columns[1].Index].Text, MKT_PIC.MboMbpData[j].MBPRecords[0].BuyQty, BuySellIndicator.Buy);
                                    _with4.Cells[i, 1].Value = MKT_PIC.MboMbpData[j].MBPRecords[0].BuyQty;
                                    SetCellColorByValueAX( _with4.Rows[i].Index,  _with4.Columns[2].Index, _with4.Cells[_with4.GetViewRowFromModelRow( _with4.Rows[i].Index), _with4.Columns[2].Index].Text, MKT_PIC.MboMbpData[j].MBPRecords[0].BuyPrice, BuySellIndicator.Buy);
                                    _with4.Cells[i, 2].Value = clsBALCommon.gobjclsFunction.Moneyformat(MKT_PIC.MboMbpData[j].MBPRecords[0].BuyPrice.ToString(), 2);
                                    SetCellColorByValueAX( _with4.Rows[i].Index,  _with4.Columns[3].Index, _with4.Cells[_with4.GetViewRowFromModelRow( _with4.Rows[i].Index), _with4.Columns[3].Index].Text, MKT_PIC.MboMbpData[j].MBPRecords[0].SellPrice, BuySellIndicator.Sell);
                                    _with4.Cells[i, 3].Value = clsBALCommon.gobjclsFunction.Moneyformat(MKT_PIC.MboMbpData[j].MBPRecords[0].SellPrice.ToString(), 2);
                                    SetCellColorByValueAX( _with4.Rows[i].Index,  _with4.Columns[4].Index, _with4.Cells[_with4.GetViewRowFromModelRow( _with4.Rows[i].Index), _with4.Columns[4].Index].Text, MKT_PIC.MboMbpData[j].MBPRecords[0].SellQty, BuySellIndicator.Sell);
                                    _with4.Cells[i, 4].Value = MKT_PIC.MboMbpData[j].MBPRecords[0].SellQty;
                                    SetCellColorByValueAX( _with4.Rows[i].Index,  _with4.Columns[5].Index, _with4.Cells[_with4.GetViewRowFromModelRow( _with4.Rows[i].Index), _with4.Columns[5].Index].Text, MKT_PIC.MboMbpData[j].LastTradedPrice, BuySellIndicator.Buy);
                                    _with4.Cells[i, 5].Value = clsBALCommon.gobjclsFunction.Moneyformat(MKT_PIC.MboMbpData[j].LastTradedPrice.ToString(), 2);
                                    // Here ExchID is compared untrimmed, and a zero ClosePrice
                                    // skips the change to avoid dividing by zero.
                                    if (MKT_PIC.bHeader.ExchID == "BSE" && MKT_PIC.MboMbpData[j].ClosePrice != 0)
                                    {
                                        // The percentage change is (last price minus ClosePrice)
                                        // divided by ClosePrice, times 100.
                                        double lChng = ((MKT_PIC.MboMbpData[j].LastTradedPrice - MKT_PIC.MboMbpData[j].ClosePrice) / MKT_PIC.MboMbpData[j].ClosePrice) * 100;
                                        _with4.Cells[i, 7].Value = clsBALCommon.gobjclsFunction.Moneyformat(lChng.ToString(), 2);
                                    }
                                    // WeightedAverage is stored raw, without Moneyformat.
                                    _with4.Cells[i, 6].Value = MKT_PIC.MboMbpData[j].WeightedAverage;
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Failures such as a record with no MBPRecords are logged as critical and not
                // rethrown.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.UserActionLogFile, "mobjBroadCastSocket_OnMBPBcastArrival", "mobjBroadCastSocket_OnMBPBcastArrival", ex, string.Empty, clsConstantsEnums.EnumCriticality.critical, clsConstantsEnums.EnumRespOutputColor.black, string.Empty, clsConstantsEnums.EnumRequestType.None);
            }
        }

        #endregion
    }
}
