/*
 * Shows live quote broadcasts in a FarPoint Spread grid on the snap-quote form. There are two
 * handlers: one for market-by-price broadcasts and one for market broadcasts. Each handler
 * re-queues itself onto the UI thread if needed. It then picks a grid row from the broadcast's
 * exchange and keeps only records whose token equals msExchSecID or msExchSecID2. Matching records
 * overwrite columns 0 to 7 of that row, and each cell's old text and new value go to
 * SetCellColorByValueAX just before the cell is overwritten. Both handlers write the shared field
 * lsExch, and the record loop depends on that value being set earlier in the same call.
 */
using System;
using System.Windows.Forms;
using BuySellIndicator = RaldeVia.DrataVex.MarketWatch.BuySellIndicator;
using System.Linq;
using FarPoint.Win.Spread.CellType;
using System.Net.Sockets;
using System.Web;
using System.Security.Cryptography;
using System.Security;
using EvtaNo.BNCSUI;


namespace EvtaNo.BNCSUI
{
    public partial class frmSnapQuote : System.Windows.Forms.Form
    {
        /// <summary>
        /// Handles a market-by-price broadcast. Only the first MBPRecords entry of each matching
        /// record is read, for the buy and sell quantity and price. Any exception is logged, not
        /// thrown back to the broadcast source.
        /// </summary>
        private void mobjBroadCastSocket_OnMBPBcastArrival(RaldeVia.DrataVex.BcastLib.BroadcastStructures.INT_MBP_BCAST MBP)
        {
            try
            {

                // Broadcasts can arrive off the UI thread, and grid cells must be touched on the
                // thread that owns the form. BeginInvoke queues this same method with the same MBP
                // argument, and the socket thread returns at once without waiting. The queued call
                // then runs the else branch on the UI thread.
                if (this.InvokeRequired)
                {
                    broadCastDelegate BRD = mobjBroadCastSocket_OnMBPBcastArrival;
                    this.BeginInvoke(BRD, new object[] { MBP });
                }
                else
                {

                    // Row 0 is the default. Only the ALL branch below can move a BSE broadcast to
                    // row 1.
                    int row = 0;

                    // The status is looked up from the form's exchange and market combo boxes, not
                    // from the broadcast header. It is fetched once per call and used only by the
                    // pre-open test on column 5.
                    string sMarketStatus = RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.GetMktStatus(cboExch.Text.Trim(), "E", cbomkt.Text.Trim());


                    // When constexchId names a single exchange, any broadcast from another
                    // exchange is dropped. A matching one always goes to row 0.
                    if (!string.IsNullOrEmpty(constexchId) && constexchId.Trim() != "ALL")
                    {
                        lsExch = constexchId;
                        if (MBP.bHeader.ExchID.Trim() != lsExch)
                        {
                            return;
                        }
                        else
                        {
                            row = 0;
                        }
                    }

                    else
                    {
                        #region --------checks for ALL--------
                        // In ALL mode, NSE goes to row 0 and BSE to row 1. For any other exchange
                        // ID, lsExch keeps the value an earlier call left. That value then fails
                        // the ExchID == lsExch test in the loop, so nothing is written.
                        if (MBP.bHeader.ExchID.Trim() == "NSE")
                        {
                            lsExch = "NSE";
                            row = 0;
                        }
                        else if (MBP.bHeader.ExchID.Trim() == "BSE")
                        {
                            lsExch = "BSE";
                            row = 1;
                        }
                        #endregion
                    }

                    // With no security selected in either slot, no record can match, so the
                    // handler returns before scanning.
                    if (msExchSecID == string.Empty && msExchSecID2 == string.Empty)
                    {
                        return;
                    }


                    // The loop runs from the last record to the first. When several records carry
                    // the selected token, the one earliest in MboMbpData is written last, so its
                    // values are what remain on screen.
                    for (int iCtr = MBP.NoOfRecords - 1; iCtr >= 0; iCtr--)
                    {
                        if (MBP.NoOfRecords == 0)
                        {
                            break;
                        }
                        else if (MBP.bHeader.ExchID.Trim() == lsExch)
                        {
                            // A record matches when its Token_Id equals the converted msExchSecID
                            // or msExchSecID2. This lets one call fill the row for either of the
                            // two selected securities.
                            if (MBP.MboMbpData[iCtr].Token_Id == RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.ConvertToInt(msExchSecID) || MBP.MboMbpData[iCtr].Token_Id == RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.ConvertToInt(msExchSecID2))
                            {
                                // Message code 71 formats prices with DecimalPrecisionCdx. Every
                                // other MBP message code goes to the else branch, which writes the
                                // same cells with a fixed precision of 2.
                                if (MBP.bHeader.MsgCode == 71)
                                {
                                    fpSnapQuote_Sheet1.Cells[row, 0].Value = MBP.bHeader.ExchID.Trim();

                                    // Each SetCellColorByValueAX call gets the cell's text as it
                                    // is now, before the assignment on the next line replaces it.
                                    // This gives it both the previous and the new value. Moving
                                    // the assignment above the call would pass the new value
                                    // twice.
                                    SetCellColorByValueAX(fpSnapQuote_Sheet1.Rows[row].Index, fpSnapQuote_Sheet1.Columns[1].Index, fpSnapQuote_Sheet1.Cells[fpSnapQuote_Sheet1.GetViewRowFromModelRow(fpSnapQuote_Sheet1.Rows[row].Index), fpSnapQuote_Sheet1.Columns[1].Index].Text, MBP.MboMbpData[iCtr].MBPRecords[0].BuyQty, BuySellIndicator.Buy);
                                    fpSnapQuote_Sheet1.Cells[row, 1].Value = MBP.MboMbpData[iCtr].MBPRecords[0].BuyQty;


                                    SetCellColorByValueAX(fpSnapQuote_Sheet1.Rows[row].Index, fpSnapQuote_Sheet1.Columns[2].Index, fpSnapQuote_Sheet1.Cells[fpSnapQuote_Sheet1.GetViewRowFromModelRow(fpSnapQuote_Sheet1.Rows[row].Index), fpSnapQuote_Sheet1.Columns[2].Index].Text, MBP.MboMbpData[iCtr].MBPRecords[0].BuyPrice, BuySellIndicator.Buy);
                                    fpSnapQuote_Sheet1.Cells[row, 2].Value = RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.Moneyformat(MBP.MboMbpData[iCtr].MBPRecords[0].BuyPrice.ToString(), RaldeVia.MiraVex.clsBALCommon.gobjclsVariable.DecimalPrecisionCdx);

                                    SetCellColorByValueAX(fpSnapQuote_Sheet1.Rows[row].Index, fpSnapQuote_Sheet1.Columns[3].Index, fpSnapQuote_Sheet1.Cells[fpSnapQuote_Sheet1.GetViewRowFromModelRow(fpSnapQuote_Sheet1.Rows[row].Index), fpSnapQuote_Sheet1.Columns[3].Index].Text, MBP.MboMbpData[iCtr].MBPRecords[0].SellPrice, BuySellIndicator.Sell);
                                    fpSnapQuote_Sheet1.Cells[row, 3].Value = RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.Moneyformat(MBP.MboMbpData[iCtr].MBPRecords[0].SellPrice.ToString(), RaldeVia.MiraVex.clsBALCommon.gobjclsVariable.DecimalPrecisionCdx);

                                    SetCellColorByValueAX(fpSnapQuote_Sheet1.Rows[row].Index, fpSnapQuote_Sheet1.Columns[4].Index, fpSnapQuote_Sheet1.Cells[fpSnapQuote_Sheet1.GetViewRowFromModelRow(fpSnapQuote_Sheet1.Rows[row].Index), fpSnapQuote_Sheet1.Columns[4].Index].Text, MBP.MboMbpData[iCtr].MBPRecords[0].SellQty, BuySellIndicator.Sell);
                                    fpSnapQuote_Sheet1.Cells[row, 4].Value = MBP.MboMbpData[iCtr].MBPRecords[0].SellQty;


                                    if (fpSnapQuote_Sheet1.Cells[row, 5].Text != string.Empty)
                                    {
                                        RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.ConvertToDouble(fpSnapQuote_Sheet1.Cells[row, 5].Text);
                                    }

                                    // For an NSE non-EQUITY record whose BbTotalSellFlg reads "1"
                                    // while the market status is "PreOpen", column 5 is skipped.
                                    // The last-traded-price cell keeps its earlier value and
                                    // SetCellColorByValueAX is not called for it.
                                    if (MBP.bHeader.ExchID == "NSE" && cboInstrument.Text != "EQUITY" && RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.getString(MBP.MboMbpData[iCtr].BbTotalSellFlg) == "1" && sMarketStatus == "PreOpen")
                                    {
                                    }
                                    else
                                    {
                                        SetCellColorByValueAX(fpSnapQuote_Sheet1.Rows[row].Index, fpSnapQuote_Sheet1.Columns[5].Index, fpSnapQuote_Sheet1.Cells[fpSnapQuote_Sheet1.GetViewRowFromModelRow(fpSnapQuote_Sheet1.Rows[row].Index), fpSnapQuote_Sheet1.Columns[5].Index].Text, MBP.MboMbpData[iCtr].LastTradedPrice, BuySellIndicator.Buy);
                                        fpSnapQuote_Sheet1.Cells[row, 5].Value = RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.Moneyformat(MBP.MboMbpData[iCtr].LastTradedPrice.ToString(), RaldeVia.MiraVex.clsBALCommon.gobjclsVariable.DecimalPrecisionCdx);
                                    }

                                    // For BSE, column 7 shows NetPriceChange as it arrives. For
                                    // other exchanges, column 7 is derived from NetPriceChange in
                                    // the else branch.
                                    if (MBP.bHeader.ExchID == "BSE")
                                    {
                                        fpSnapQuote_Sheet1.Cells[row, 7].Value = RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.Moneyformat(MBP.MboMbpData[iCtr].NetPriceChange.ToString(), RaldeVia.MiraVex.clsBALCommon.gobjclsVariable.DecimalPrecisionCdx);
                                    }
                                    else
                                    {
                                        // Here NetPriceChange is used as the base of a percentage.
                                        // For example, LastTradedPrice 200 and NetPriceChange 100
                                        // give (200 - 100) / 100 * 100 = 100.
                                        double dChange = ((MBP.MboMbpData[iCtr].LastTradedPrice - MBP.MboMbpData[iCtr].NetPriceChange) / MBP.MboMbpData[iCtr].NetPriceChange) * 100;
                                        fpSnapQuote_Sheet1.Cells[row, 7].Value = RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.Moneyformat(dChange.ToString(), RaldeVia.MiraVex.clsBALCommon.gobjclsVariable.DecimalPrecisionCdx);
                                    }
                                    // Column 6 takes the average trade price. It is written after
                                    // the change column, and it has no SetCellColorByValueAX call.
                                    fpSnapQuote_Sheet1.Cells[row, 6].Value = RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.Moneyformat(MBP.MboMbpData[iCtr].AverageTradePrice.ToString(), RaldeVia.MiraVex.clsBALCommon.gobjclsVariable.DecimalPrecisionCdx);

                                }
                                else
                                {
                                    // Same cell layout and order as the code-71 branch above. The
                                    // only difference is that every price uses a precision of 2
                                    // instead of DecimalPrecisionCdx.
                                    fpSnapQuote_Sheet1.Cells[row, 0].Value = MBP.bHeader.ExchID.Trim();

                                    SetCellColorByValueAX(fpSnapQuote_Sheet1.Rows[row].Index, fpSnapQuote_Sheet1.Columns[1].Index, fpSnapQuote_Sheet1.Cells[fpSnapQuote_Sheet1.GetViewRowFromModelRow(fpSnapQuote_Sheet1.Rows[row].Index), fpSnapQuote_Sheet1.Columns[1].Index].Text, MBP.MboMbpData[iCtr].MBPRecords[0].BuyQty, BuySellIndicator.Buy);
                                    fpSnapQuote_Sheet1.Cells[row, 1].Value = MBP.MboMbpData[iCtr].MBPRecords[0].BuyQty;


                                    SetCellColorByValueAX(fpSnapQuote_Sheet1.Rows[row].Index, fpSnapQuote_Sheet1.Columns[2].Index, fpSnapQuote_Sheet1.Cells[fpSnapQuote_Sheet1.GetViewRowFromModelRow(fpSnapQuote_Sheet1.Rows[row].Index), fpSnapQuote_Sheet1.Columns[2].Index].Text, MBP.MboMbpData[iCtr].MBPRecords[0].BuyPrice, BuySellIndicator.Buy);
                                    fpSnapQuote_Sheet1.Cells[row, 2].Value = RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.Moneyformat(MBP.MboMbpData[iCtr].MBPRecords[0].BuyPrice.ToString(), 2);

                                    SetCellColorByValueAX(fpSnapQuote_Sheet1.Rows[row].Index, fpSnapQuote_Sheet1.Columns[3].Index, fpSnapQuote_Sheet1.Cells[fpSnapQuote_Sheet1.GetViewRowFromModelRow(fpSnapQuote_Sheet1.Rows[row].Index), fpSnapQuote_Sheet1.Columns[3].Index].Text, MBP.MboMbpData[iCtr].MBPRecords[0].SellPrice, BuySellIndicator.Sell);
                                    fpSnapQuote_Sheet1.Cells[row, 3].Value = RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.Moneyformat(MBP.MboMbpData[iCtr].MBPRecords[0].SellPrice.ToString(), 2);

                                    SetCellColorByValueAX(fpSnapQuote_Sheet1.Rows[row].Index, fpSnapQuote_Sheet1.Columns[4].Index, fpSnapQuote_Sheet1.Cells[fpSnapQuote_Sheet1.GetViewRowFromModelRow(fpSnapQuote_Sheet1.Rows[row].Index), fpSnapQuote_Sheet1.Columns[4].Index].Text, MBP.MboMbpData[iCtr].MBPRecords[0].SellQty, BuySellIndicator.Sell);
                                    fpSnapQuote_Sheet1.Cells[row, 4].Value = MBP.MboMbpData[iCtr].MBPRecords[0].SellQty;


                                    if (fpSnapQuote_Sheet1.Cells[row, 5].Text != string.Empty)
                                    {
                                        RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.ConvertToDouble(fpSnapQuote_Sheet1.Cells[row, 5].Text);
                                    }

                                    // Same pre-open rule as above: in this case the
                                    // last-traded-price cell is left unchanged.
                                    if (MBP.bHeader.ExchID == "NSE" && cboInstrument.Text != "EQUITY" && RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.getString(MBP.MboMbpData[iCtr].BbTotalSellFlg) == "1" && sMarketStatus == "PreOpen")
                                    {

                                    }
                                    else
                                    {
                                        SetCellColorByValueAX(fpSnapQuote_Sheet1.Rows[row].Index, fpSnapQuote_Sheet1.Columns[5].Index, fpSnapQuote_Sheet1.Cells[fpSnapQuote_Sheet1.GetViewRowFromModelRow(fpSnapQuote_Sheet1.Rows[row].Index), fpSnapQuote_Sheet1.Columns[5].Index].Text, MBP.MboMbpData[iCtr].LastTradedPrice, BuySellIndicator.Buy);
                                        fpSnapQuote_Sheet1.Cells[row, 5].Value = RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.Moneyformat(MBP.MboMbpData[iCtr].LastTradedPrice.ToString(), 2);
                                    }

                                    // BSE shows the raw NetPriceChange, and other exchanges show
                                    // the derived percentage, both at precision 2.
                                    if (MBP.bHeader.ExchID == "BSE")
                                    {
                                        fpSnapQuote_Sheet1.Cells[row, 7].Value = RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.Moneyformat(MBP.MboMbpData[iCtr].NetPriceChange.ToString(), 2);
                                    }
                                    else
                                    {
                                        double dChange = ((MBP.MboMbpData[iCtr].LastTradedPrice - MBP.MboMbpData[iCtr].NetPriceChange) / MBP.MboMbpData[iCtr].NetPriceChange) * 100;
                                        fpSnapQuote_Sheet1.Cells[row, 7].Value = RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.Moneyformat(dChange.ToString(), 2);
                                    }
                                    fpSnapQuote_Sheet1.Cells[row, 6].Value = RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.Moneyformat(MBP.MboMbpData[iCtr].AverageTradePrice.ToString(), 2);

                                }
                            }
                        }
                    }
                }
            }

            catch (Exception ex)
            {
                // Any exception, whether from this thread's BeginInvoke or from the grid work on
                // the UI thread, is logged at high criticality. It is not rethrown.
                RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.LogInformation(RaldeVia.MiraVex.clsConstantsEnums.EnumLogFOR.ECLIENT, "frmSnapQuote", "mobjBroadCastSocket_OnMBPBcastArrival", ex, string.Empty, RaldeVia.MiraVex.clsConstantsEnums.EnumCriticality.H, RaldeVia.MiraVex.clsConstantsEnums.EnumRespOutputColor.Black, string.Empty, RaldeVia.MiraVex.clsConstantsEnums.EnumRequestType.ClntRequest);
            }
        }

        /// <summary>
        /// Handles a market broadcast. The cell layout matches the MBP handler, but buy and sell
        /// values are read straight from each MboMbpData record. Column 7 is a percentage against a
        /// stored previous close, not against NetPriceChange.
        /// </summary>
        private void mobjBroadCastSocket_OnMKTBcastArrival(RaldeVia.DrataVex.BcastLib.BroadcastStructures.INT_MKT_BCAST MKT)
        {
            try
            {

                // As in the MBP handler, a call from another thread is re-queued onto the UI
                // thread with the same MKT argument, and the socket thread returns without
                // waiting.
                if (this.InvokeRequired)
                {
                    broadCastDelegate1 BRD = mobjBroadCastSocket_OnMKTBcastArrival;
                    this.BeginInvoke(BRD, new object[] { MKT });
                }
                else
                {

                    int row = 0;

                    // Unlike the MBP handler, the filter here comes from the exchange combo box
                    // text, not constexchId. Any exchange other than the selected one is dropped,
                    // and a kept broadcast always uses row 0.
                    if (cboExch.Text.Trim() != "ALL")
                    {
                        lsExch = cboExch.Text.Trim();
                        if (MKT.bHeader.ExchID.Trim() != lsExch)
                        {
                            return;
                        }
                        else
                        {
                            row = 0;
                        }
                    }

                    else
                    {
                        // In ALL mode, NSE and MCX share row 0 and BSE takes row 1, so an MCX
                        // update overwrites what an NSE update put in row 0. For any other
                        // exchange, lsExch stays as an earlier call left it, and the loop writes
                        // nothing.
                        if (MKT.bHeader.ExchID.Trim() == "NSE")
                        {
                            lsExch = "NSE";
                            row = 0;
                        }
                        else if (MKT.bHeader.ExchID.Trim() == "BSE")
                        {
                            lsExch = "BSE";
                            row = 1;
                        }
                        else if (MKT.bHeader.ExchID.Trim() == "MCX")
                        {
                            lsExch = "MCX";
                            row = 0;
                        }
                    }

                    // If neither security slot is set, the handler returns before any record is
                    // examined.
                    if (msExchSecID == string.Empty && msExchSecID2 == string.Empty)
                    {
                        return;
                    }

                    // Scanning from the end means the earliest matching record in MboMbpData is
                    // written last and stays displayed.
                    for (int iCtr = MKT.NoOfRecords - 1; iCtr >= 0; iCtr--)
                    {

                        if (MKT.NoOfRecords == 0) { break; }
                        else if (MKT.bHeader.ExchID.Trim() == lsExch)
                        {
                            // The token test is the same as in the MBP handler: a record is kept
                            // if it carries either selected security's token.
                            if (MKT.MboMbpData[iCtr].Token_Id == RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.ConvertToInt(msExchSecID) || MKT.MboMbpData[iCtr].Token_Id == RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.ConvertToInt(msExchSecID2))
                            {
                                // Message code 70 formats prices with DecimalPrecisionCdx. Any
                                // other code goes to the else branch, which uses a precision of 2.
                                // Column 0 gets the exchange ID untrimmed here, unlike the trimmed
                                // value in the MBP handler.
                                if (MKT.bHeader.MsgCode == 70)
                                {
                                    fpSnapQuote_Sheet1.Cells[row, 0].Value = MKT.bHeader.ExchID;

                                    SetCellColorByValueAX(fpSnapQuote_Sheet1.Rows[row].Index, fpSnapQuote_Sheet1.Columns[1].Index, fpSnapQuote_Sheet1.Cells[fpSnapQuote_Sheet1.GetViewRowFromModelRow(fpSnapQuote_Sheet1.Rows[row].Index), fpSnapQuote_Sheet1.Columns[1].Index].Text, MKT.MboMbpData[iCtr].BuyQty, BuySellIndicator.Buy);
                                    fpSnapQuote_Sheet1.Cells[row, 1].Value = MKT.MboMbpData[iCtr].BuyQty;

                                    SetCellColorByValueAX(fpSnapQuote_Sheet1.Rows[row].Index, fpSnapQuote_Sheet1.Columns[2].Index, fpSnapQuote_Sheet1.Cells[fpSnapQuote_Sheet1.GetViewRowFromModelRow(fpSnapQuote_Sheet1.Rows[row].Index), fpSnapQuote_Sheet1.Columns[2].Index].Text, MKT.MboMbpData[iCtr].BuyPrice, BuySellIndicator.Buy);
                                    fpSnapQuote_Sheet1.Cells[row, 2].Value = RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.Moneyformat(MKT.MboMbpData[iCtr].BuyPrice.ToString(), RaldeVia.MiraVex.clsBALCommon.gobjclsVariable.DecimalPrecisionCdx);

                                    SetCellColorByValueAX(fpSnapQuote_Sheet1.Rows[row].Index, fpSnapQuote_Sheet1.Columns[3].Index, fpSnapQuote_Sheet1.Cells[fpSnapQuote_Sheet1.GetViewRowFromModelRow(fpSnapQuote_Sheet1.Rows[row].Index), fpSnapQuote_Sheet1.Columns[3].Index].Text, MKT.MboMbpData[iCtr].SellPrice, BuySellIndicator.Sell);
                                    fpSnapQuote_Sheet1.Cells[row, 3].Value = RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.Moneyformat(MKT.MboMbpData[iCtr].SellPrice.ToString(), RaldeVia.MiraVex.clsBALCommon.gobjclsVariable.DecimalPrecisionCdx);

                                    SetCellColorByValueAX(fpSnapQuote_Sheet1.Rows[row].Index, fpSnapQuote_Sheet1.Columns[4].Index, fpSnapQuote_Sheet1.Cells[fpSnapQuote_Sheet1.GetViewRowFromModelRow(fpSnapQuote_Sheet1.Rows[row].Index), fpSnapQuote_Sheet1.Columns[4].Index].Text, MKT.MboMbpData[iCtr].SellQty, BuySellIndicator.Sell);
                                    fpSnapQuote_Sheet1.Cells[row, 4].Value = MKT.MboMbpData[iCtr].SellQty;

                                    if (fpSnapQuote_Sheet1.Cells[row, 5].Text != string.Empty)
                                    {
                                        RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.ConvertToDouble(fpSnapQuote_Sheet1.Cells[row, 5].Text);
                                    }

                                    // Unlike the MBP handler, the last-traded price is written
                                    // here in every case, with no pre-open exception.
                                    SetCellColorByValueAX(fpSnapQuote_Sheet1.Rows[row].Index, fpSnapQuote_Sheet1.Columns[5].Index, fpSnapQuote_Sheet1.Cells[fpSnapQuote_Sheet1.GetViewRowFromModelRow(fpSnapQuote_Sheet1.Rows[row].Index), fpSnapQuote_Sheet1.Columns[5].Index].Text, MKT.MboMbpData[iCtr].LastTradedPrice, BuySellIndicator.Buy);
                                    fpSnapQuote_Sheet1.Cells[row, 5].Value = RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.Moneyformat(MKT.MboMbpData[iCtr].LastTradedPrice.ToString(), RaldeVia.MiraVex.clsBALCommon.gobjclsVariable.DecimalPrecisionCdx);



                                    // The previous close is chosen by exchange: mdBsePrevClose for
                                    // BSE, and mdNsePrevClose for everything else, MCX included.
                                    // When the chosen value is 0, column 7 is left as it was.
                                    if (MKT.bHeader.ExchID.Trim() == "BSE")
                                    {
                                        if (mdBsePrevClose != 0)
                                        {
                                            // Worked example: LastTradedPrice 300 with a previous
                                            // close of 100 gives (300 - 100) / 100 * 100 = 200.
                                            double dChange = ((MKT.MboMbpData[iCtr].LastTradedPrice - mdBsePrevClose) / mdBsePrevClose) * 100;
                                            fpSnapQuote_Sheet1.Cells[row, 7].Value = RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.Moneyformat(dChange.ToString(), RaldeVia.MiraVex.clsBALCommon.gobjclsVariable.DecimalPrecisionCdx);
                                        }
                                    }
                                    else
                                    {
                                        // Non-BSE records, MCX included, are measured against the
                                        // NSE previous close. The zero check keeps column 7
                                        // unchanged until that close is set.
                                        if (mdNsePrevClose != 0)
                                        {
                                            double dChange = ((MKT.MboMbpData[iCtr].LastTradedPrice - mdNsePrevClose) / mdNsePrevClose) * 100;
                                            fpSnapQuote_Sheet1.Cells[row, 7].Value = RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.Moneyformat(dChange.ToString(), RaldeVia.MiraVex.clsBALCommon.gobjclsVariable.DecimalPrecisionCdx);
                                        }
                                    }
                                    // Column 6 takes the average trade price. It is written last,
                                    // without a SetCellColorByValueAX call.
                                    fpSnapQuote_Sheet1.Cells[row, 6].Value = RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.Moneyformat(MKT.MboMbpData[iCtr].AverageTradePrice.ToString(), RaldeVia.MiraVex.clsBALCommon.gobjclsVariable.DecimalPrecisionCdx);

                                }
                                else
                                {
                                    // Mirrors the code-70 branch cell for cell, but every price is
                                    // formatted with a precision of 2.
                                    fpSnapQuote_Sheet1.Cells[row, 0].Value = MKT.bHeader.ExchID;

                                    SetCellColorByValueAX(fpSnapQuote_Sheet1.Rows[row].Index, fpSnapQuote_Sheet1.Columns[1].Index, fpSnapQuote_Sheet1.Cells[fpSnapQuote_Sheet1.GetViewRowFromModelRow(fpSnapQuote_Sheet1.Rows[row].Index), fpSnapQuote_Sheet1.Columns[1].Index].Text, MKT.MboMbpData[iCtr].BuyQty, BuySellIndicator.Buy);
                                    fpSnapQuote_Sheet1.Cells[row, 1].Value = MKT.MboMbpData[iCtr].BuyQty;

                                    SetCellColorByValueAX(fpSnapQuote_Sheet1.Rows[row].Index, fpSnapQuote_Sheet1.Columns[2].Index, fpSnapQuote_Sheet1.Cells[fpSnapQuote_Sheet1.GetViewRowFromModelRow(fpSnapQuote_Sheet1.Rows[row].Index), fpSnapQuote_Sheet1.Columns[2].Index].Text, MKT.MboMbpData[iCtr].BuyPrice, BuySellIndicator.Buy);
                                    fpSnapQuote_Sheet1.Cells[row, 2].Value = RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.Moneyformat(MKT.MboMbpData[iCtr].BuyPrice.ToString(), 2);

                                    SetCellColorByValueAX(fpSnapQuote_Sheet1.Rows[row].Index, fpSnapQuote_Sheet1.Columns[3].Index, fpSnapQuote_Sheet1.Cells[fpSnapQuote_Sheet1.GetViewRowFromModelRow(fpSnapQuote_Sheet1.Rows[row].Index), fpSnapQuote_Sheet1.Columns[3].Index].Text, MKT.MboMbpData[iCtr].SellPrice, BuySellIndicator.Sell);
                                    fpSnapQuote_Sheet1.Cells[row, 3].Value = RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.Moneyformat(MKT.MboMbpData[iCtr].SellPrice.ToString(), 2);

                                    SetCellColorByValueAX(fpSnapQuote_Sheet1.Rows[row].Index, fpSnapQuote_Sheet1.Columns[4].Index, fpSnapQuote_Sheet1.Cells[fpSnapQuote_Sheet1.GetViewRowFromModelRow(fpSnapQuote_Sheet1.Rows[row].Index), fpSnapQuote_Sheet1.Columns[4].Index].Text, MKT.MboMbpData[iCtr].SellQty, BuySellIndicator.Sell);
                                    fpSnapQuote_Sheet1.Cells[row, 4].Value = MKT.MboMbpData[iCtr].SellQty;

                                    if (fpSnapQuote_Sheet1.Cells[row, 5].Text != string.Empty)
                                    {
                                        RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.ConvertToDouble(fpSnapQuote_Sheet1.Cells[row, 5].Text);
                                    }

                                    SetCellColorByValueAX(fpSnapQuote_Sheet1.Rows[row].Index, fpSnapQuote_Sheet1.Columns[5].Index, fpSnapQuote_Sheet1.Cells[fpSnapQuote_Sheet1.GetViewRowFromModelRow(fpSnapQuote_Sheet1.Rows[row].Index), fpSnapQuote_Sheet1.Columns[5].Index].Text, MKT.MboMbpData[iCtr].LastTradedPrice, BuySellIndicator.Buy);
                                    fpSnapQuote_Sheet1.Cells[row, 5].Value = RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.Moneyformat(MKT.MboMbpData[iCtr].LastTradedPrice.ToString(), 2);



                                    // Same previous-close choice and zero guard as the code-70
                                    // branch, with the result formatted to 2 places.
                                    if (MKT.bHeader.ExchID.Trim() == "BSE")
                                    {
                                        if (mdBsePrevClose != 0)
                                        {
                                            double dChange = ((MKT.MboMbpData[iCtr].LastTradedPrice - mdBsePrevClose) / mdBsePrevClose) * 100;
                                            fpSnapQuote_Sheet1.Cells[row, 7].Value = RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.Moneyformat(dChange.ToString(), 2);
                                        }
                                    }
                                    else
                                    {
                                        if (mdNsePrevClose != 0)
                                        {
                                            double dChange = ((MKT.MboMbpData[iCtr].LastTradedPrice - mdNsePrevClose) / mdNsePrevClose) * 100;
                                            fpSnapQuote_Sheet1.Cells[row, 7].Value = RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.Moneyformat(dChange.ToString(), 2);
                                        }
                                    }
                                    fpSnapQuote_Sheet1.Cells[row, 6].Value = RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.Moneyformat(MKT.MboMbpData[iCtr].AverageTradePrice.ToString(), 2);

                                }
                            }
                        }
                    }
                }
            }

            catch (Exception ex)
            {
                // Exceptions from either thread's part of this handler are logged at high
                // criticality and are not rethrown to the broadcast source.
                RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.LogInformation(RaldeVia.MiraVex.clsConstantsEnums.EnumLogFOR.ECLIENT, "mobjBroadCastSocket_OnMBPBcastArrival", "mobjBroadCastSocket_OnMBPBcastArrival", ex, string.Empty, RaldeVia.MiraVex.clsConstantsEnums.EnumCriticality.H, RaldeVia.MiraVex.clsConstantsEnums.EnumRespOutputColor.Black, string.Empty, RaldeVia.MiraVex.clsConstantsEnums.EnumRequestType.ClntRequest);
            }
        }
    }
}
