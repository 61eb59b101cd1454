/*
 * Applies market broadcast records to the market watch grid: each record in an INT_MKT_BCAST
 * message is matched by an exchange-and-token key to the grid rows that show it, and those rows'
 * price, quantity, change and indicator cells are rewritten. Calls made off the UI thread are
 * re-posted to it, and each record is handled while holding a lock on mwThread, so the work
 * serializes with any other code that locks that object. The segment drawn from the row's
 * instrument type picks one of two near-identical write paths: "F" and "C" send prices through
 * GetRTFString and round net change to four places, while other segments store raw numbers and
 * round to DecimalPrecision. Both paths then compute PD figures for NSE when allowed and refresh
 * an open tooltip for the row under the mouse. Any exception is logged and swallowed, and the
 * records after it in the message are not applied.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using FarPoint.Win.Spread;
using RaldeVia.MiraVex;
using RaldeVia.DrataVex.BcastLib;



namespace RaldeVia.DrataVex.MarketWatch
{
    #region Main Control

    public partial class MWControl : System.Windows.Forms.UserControl
    {
        #region BroadcastUpdateMktWatch

        /// <summary>
        /// Handles one broadcast message and may be called from any thread. For each record it
        /// builds the lookup key, finds the grid rows mapped to it and rewrites each of those rows.
        /// Every exception is caught at the bottom, so none reaches the caller, but a failure
        /// part-way through leaves the earlier records applied and the later ones skipped.
        /// </summary>
        public void UpdateMktWatch(BcastLib.BroadcastStructures.INT_MKT_BCAST MKT)
        {
            // Declared once for the whole message, but both write paths assign PrevClose and
            // Change before reading them, so no value carries over from one row or record into the
            // next.
            double PrevClose = 0, Change = 0;
            try
            {
                // Grid cells belong to the UI thread. On any other thread the same message is
                // queued with BeginInvoke, which returns at once; the queued call comes back into
                // this method with InvokeRequired false. The caller therefore does not wait for
                // the grid to change.
                if (InvokeRequired)
                {
                    this.BeginInvoke(new ORSResp4(UpdateMktWatch),
                        new object[] { MKT });
                    return;
                }

                // A message with no records changes nothing. The loop reads MboMbpData from index
                // 0 up to NoOfRecords - 1, so the array must hold at least that many entries.
                if (MKT.NoOfRecords == 0) return;

                for (int k = 0; k < MKT.NoOfRecords; k++)
                {

                    // The lock is taken per record rather than for the whole message, so other
                    // code that locks mwThread can run between records. Enter sits before the try,
                    // so the finally only exits a lock that was actually taken.
                    System.Threading.Monitor.Enter(mwThread);
                    try
                    {
                    // The market-type characters become an optional suffix of the lookup key. An
                    // empty char array gives "", and the key then leaves the suffix out.
                    string mktPro = new string(MKT.MboMbpData[k].mktType);

                    // The key is the trimmed exchange id, then the token id, then the market type
                    // when there is one. For example, exchange "NSE", token 22 and type "X" give
                    // "NSE22X", while the same record with no market type gives "NSE22". A record
                    // updates only the rows whose token2tagMap entry was stored under exactly this
                    // string.
                    string key = mktPro != "" ?
                                Convert.ToString(MKT.bHeader.ExchID).Trim() +
                                    MKT.MboMbpData[k].Token_Id + mktPro :
                                Convert.ToString(MKT.bHeader.ExchID).Trim() +
                                    MKT.MboMbpData[k].Token_Id;

                    // Records for tokens with no entry are skipped without error. One key can list
                    // several row tags, so an instrument shown in more than one row gets updated
                    // in every one of them.
                    if (token2tagMap.ContainsKey(key))
                    {
                        foreach (string rowKey in token2tagMap[key])
                        {
                            // Rows are found by tag. Rows[rowKey].Index is the model row, and
                            // GetViewRowFromModelRow turns it into the row position that every
                            // Cells lookup in this method uses. The instrument type is taken from
                            // the cell's displayed text.
                            string instrumentType = Convert.ToString(fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[rowKey].Index), fpMainSheet.Columns[HeaderTags.INSTRUMENT_TYPE.ToString()].Index].Text);
                            // The segment code for this row's instrument type decides which of the
                            // two write paths below runs.
                            string Segment = clsBALCommon.gobjclsVariable.GetSegment[instrumentType];

                            clsBALCommon.gobjclsFunction.GetMktStatus(Convert.ToString(MKT.bHeader.ExchID).Trim(), Segment, mktPro);

                            // Segments "F" and "C" take the formatted path: prices go through
                            // GetRTFString and net change is rounded to 4 decimals. Every other
                            // segment takes the else path, which writes raw numbers and rounds
                            // with DecimalPrecision.
                            if (Segment == "F" || Segment == "C")
                            {

                                // Both paths set this row's entry in the shared rowLastRefreshTime
                                // map to 2 before they write any cell.
                                rowLastRefreshTime[rowKey] = 2;
                                // Each SetCellColorByValueAX call reads the cell's current content
                                // before the new value is written just below it, so the call
                                // receives the old value and the incoming one together. If the
                                // write were moved above the call, the call would get the new
                                // value twice. The call is given the model row index, while the
                                // cell read uses the view row.
                                SetCellColorByValueAX(
                                    fpMainSheet.Rows[rowKey].Index,
                                    fpMainSheet.Columns[HeaderTags.ATP.ToString()].Index,
                                    fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(
                                        fpMainSheet.Rows[rowKey].Index),
                                        fpMainSheet.Columns[HeaderTags.ATP.ToString()].Index].Text,
                                         MKT.MboMbpData[k].AverageTradePrice,
                                    BuySellIndicator.Buy);

                                // The number is turned into text with Convert.ToString under the
                                // current culture and then passed through GetRTFString. The cell
                                // holds whatever that returns, not a number.
                                fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(
                                    fpMainSheet.Rows[rowKey].Index),
                                    fpMainSheet.Columns[HeaderTags.ATP.ToString()].Index].Value =
                                     GetRTFString(Convert.ToString(MKT.MboMbpData[k].AverageTradePrice));

                                SetCellColorByValueAX(
                                    fpMainSheet.Rows[rowKey].Index,
                                    fpMainSheet.Columns[HeaderTags.LTP.ToString()].Index,
                                    fpMainSheet.Cells[
                                        fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[rowKey].Index),
                                        fpMainSheet.Columns[HeaderTags.LTP.ToString()].Index].Text,
                                    MKT.MboMbpData[k].LastTradedPrice,
                                    BuySellIndicator.Buy);

                                // LTP is written here before the PD block further down reads it
                                // back from this same cell, so that block works from the value
                                // just received.
                                fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[rowKey].Index),
                                    fpMainSheet.Columns[HeaderTags.LTP.ToString()].Index].Value =
                                     GetRTFString(Convert.ToString(MKT.MboMbpData[k].LastTradedPrice));

                                // For Calculating Net Change
                                if (fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(
                                    fpMainSheet.Rows[rowKey].Index), fpMainSheet.Columns[HeaderTags.PREVIOUS_CLOSE.ToString()].Index].Text == "")
                                {
                                    // An empty previous close counts as 0. Percentage change is
                                    // then set to 0 below, which avoids a division by zero.
                                    PrevClose = 0;
                                }
                                else
                                {
                                    PrevClose = Convert.ToDouble(fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(
                                        fpMainSheet.Rows[rowKey].Index), fpMainSheet.Columns[HeaderTags.PREVIOUS_CLOSE.ToString()].Index].Text);
                                }

                                // Example: a last traded price of 101.25 and a previous close of
                                // 100 give a change of 1.25. With a previous close of 0, the
                                // change equals the whole last traded price.
                                Change = Math.Round((MKT.MboMbpData[k].LastTradedPrice - PrevClose), 4);

                                fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[rowKey].Index),
                                    fpMainSheet.Columns[HeaderTags.NET_CHANGE.ToString()].Index].Value = GetRTFString(Convert.ToString(Change));

                                // High and low are copied straight from the record with no color
                                // call, unlike the traded, buy and sell fields.
                                fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[rowKey].Index),
                                    fpMainSheet.Columns[HeaderTags.HIGH_PRICE.ToString()].Index].Value =
                                    GetRTFString(Convert.ToString(MKT.MboMbpData[k].HighPrice));

                                fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[rowKey].Index),
                                    fpMainSheet.Columns[HeaderTags.LOW_PRICE.ToString()].Index].Value =
                                    GetRTFString(Convert.ToString(MKT.MboMbpData[k].LowPrice));


                                SetCellColorByValueAX(fpMainSheet.Rows[rowKey].Index,
                                   fpMainSheet.Columns[HeaderTags.BUY_PRICE.ToString()].Index,
                                   fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(
                                       fpMainSheet.Rows[rowKey].Index),
                                       fpMainSheet.Columns[HeaderTags.BUY_PRICE.ToString()].Index].Text,
                                   MKT.MboMbpData[k].BuyPrice,
                                    BuySellIndicator.Buy);

                                fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[rowKey].Index),
                                    fpMainSheet.Columns[HeaderTags.BUY_PRICE.ToString()].Index].Value =
                                     GetRTFString(Convert.ToString(MKT.MboMbpData[k].BuyPrice));

                                // Quantities are passed to the color call as the cell's Value
                                // rather than its Text, and they are stored as raw numbers instead
                                // of going through GetRTFString.
                                SetCellColorByValueAX(fpMainSheet.Rows[rowKey].Index,
                                   fpMainSheet.Columns[HeaderTags.BUY_QTY.ToString()].Index,
                                   fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[rowKey].Index),
                                       fpMainSheet.Columns[HeaderTags.BUY_QTY.ToString()].Index].Value,
                                    MKT.MboMbpData[k].BuyQty,
                                    BuySellIndicator.Buy);

                                fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[rowKey].Index),
                                    fpMainSheet.Columns[HeaderTags.BUY_QTY.ToString()].Index].Value =
                                    MKT.MboMbpData[k].BuyQty;

                                // Sell price and sell quantity pass BuySellIndicator.Sell to the
                                // color call, while every traded and buy field above passes Buy.
                                SetCellColorByValueAX(fpMainSheet.Rows[rowKey].Index,
                                   fpMainSheet.Columns[HeaderTags.SELL_PRICE.ToString()].Index,
                                   fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(
                                       fpMainSheet.Rows[rowKey].Index),
                                       fpMainSheet.Columns[HeaderTags.SELL_PRICE.ToString()].Index].Text,
                                   MKT.MboMbpData[k].SellPrice,
                                    BuySellIndicator.Sell);

                                fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[rowKey].Index),
                                    fpMainSheet.Columns[HeaderTags.SELL_PRICE.ToString()].Index].Value =
                                     GetRTFString(Convert.ToString(MKT.MboMbpData[k].SellPrice));

                                SetCellColorByValueAX(fpMainSheet.Rows[rowKey].Index,
                                   fpMainSheet.Columns[HeaderTags.SELL_QTY.ToString()].Index,
                                   fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[rowKey].Index),
                                       fpMainSheet.Columns[HeaderTags.SELL_QTY.ToString()].Index].Value,
                                    MKT.MboMbpData[k].SellQty,
                                    BuySellIndicator.Sell);
                                fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[rowKey].Index),
                                    fpMainSheet.Columns[HeaderTags.SELL_QTY.ToString()].Index].Value =
                                    MKT.MboMbpData[k].SellQty;

                                // The LTQ column's cell type is set to integerCellTypeQty on every
                                // update, before the value is written. The setting applies to the
                                // whole column, not just this row.
                                fpMainSheet.Columns[HeaderTags.LTQ.ToString()].CellType = integerCellTypeQty;
                                fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[rowKey].Index),
                                    fpMainSheet.Columns[HeaderTags.LTQ.ToString()].Index].Value =
                                    MKT.MboMbpData[k].LastTradedQty;

                                fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[rowKey].Index),
                                    fpMainSheet.Columns[HeaderTags.VOL_TRADED.ToString()].Index].Value =
                                    MKT.MboMbpData[k].VolTradedToday;

                                // For Calculating Percentage
                                if (PrevClose != 0 && MKT.MboMbpData[k].LastTradedPrice != 0)
                                {
                                    // Percentage change is (LTP - previous close) * 100 / previous
                                    // close, rounded to 2 places; a last price of 101.25 against a
                                    // close of 100 gives 1.25. It is computed only when both
                                    // values are non-zero; otherwise the cell gets a plain 0.
                                    fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[rowKey].Index),
                                        fpMainSheet.Columns[HeaderTags.PER_CHANGE.ToString()].Index].Value =
                                        GetRTFString(Convert.ToString(Math.Round(((MKT.MboMbpData[k].LastTradedPrice - PrevClose) * 100) / PrevClose, 2)));
                                }
                                else
                                {
                                    fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[rowKey].Index),
                                        fpMainSheet.Columns[HeaderTags.PER_CHANGE.ToString()].Index].Value = 0;
                                }


                                // The arrow follows the sign of LTP minus previous close. A zero
                                // last traded price never shows the down arrow: with LTP 0 and a
                                // close of 100 the difference is -100, yet the indicator is
                                // cleared. With a close of 0, any positive LTP shows the up arrow.
                                if (MKT.MboMbpData[k].LastTradedPrice - PrevClose > 0)
                                {
                                    fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[rowKey].Index),
                                       fpMainSheet.Columns[HeaderTags.CHANGE_INDICATOR.ToString()].Index].Value = @UpImage;
                                }
                                else if ((MKT.MboMbpData[k].LastTradedPrice - PrevClose) < 0 && MKT.MboMbpData[k].LastTradedPrice != 0)
                                {
                                    fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[rowKey].Index),
                                         fpMainSheet.Columns[HeaderTags.CHANGE_INDICATOR.ToString()].Index].Value = @DownImage;
                                }
                                else
                                {
                                    // Equal prices, or a zero last traded price, clear the
                                    // indicator.
                                    fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[rowKey].Index),
                                        fpMainSheet.Columns[HeaderTags.CHANGE_INDICATOR.ToString()].Index].Value = string.Empty;
                                }


                                # region PD

                                // PD figures are computed only when UsergbBPSAllowed is exactly 1
                                // and the trimmed exchange id is "NSE". Otherwise the PD and
                                // PD_PERCENT cells keep whatever they already held.
                                if (clsBALCommon.gobjclsVariable.UsergbBPSAllowed == 1 &&
                                    Convert.ToString(MKT.bHeader.ExchID).Trim() == "NSE")
                                {
                                    double dblPD, dblPDPrice;
                                    string instrType = Convert.ToString(fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[rowKey].Index),
                                        fpMainSheet.Columns[HeaderTags.INSTRUMENT_TYPE.ToString()].Index].Value);
                                    // LTP is read back from the cell written above, using its
                                    // Value converted to a string, and LTP2 is read from its
                                    // column's displayed text; both go through ConvertToDouble. In
                                    // this path the LTP cell holds the GetRTFString result, so the
                                    // number is parsed from that.
                                    double dblLTP = clsBALCommon.gobjclsFunction.ConvertToDouble(Convert.ToString(fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[rowKey].Index),
                                        fpMainSheet.Columns[HeaderTags.LTP.ToString()].Index].Value));

                                    double dblLTP2 = clsBALCommon.gobjclsFunction.ConvertToDouble(Convert.ToString(fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[rowKey].Index),
                                        fpMainSheet.Columns[HeaderTags.LTP2.ToString()].Index].Text));
                                    // The equity test is an exact, case-sensitive match on the
                                    // untrimmed cell value. For equity, PD = (LTP - LTP2) / LTP *
                                    // 100, and PD_PERCENT gets the unscaled ratio as text with six
                                    // decimals; LTP 200 and LTP2 198 give PD 1 and "0.010000". A
                                    // zero LTP skips both writes, which avoids a division by zero.
                                    if (instrType == "EQUITY")
                                    {
                                        if (dblLTP != 0)
                                        {
                                            dblPD = ((dblLTP - dblLTP2) / dblLTP) * 100;
                                            dblPDPrice = ((dblLTP - dblLTP2) / dblLTP);
                                            fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[rowKey].Index),
                                                 fpMainSheet.Columns[HeaderTags.PD.ToString()].Index].Value = dblPD;

                                            fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[rowKey].Index),
                                                 fpMainSheet.Columns[HeaderTags.PD_PERCENT.ToString()].Index].Value = dblPDPrice.ToString("f6");
                                        }
                                    }
                                    else if (clsBALCommon.gobjclsFunction.CheckRequiredInstrument(
                                        Convert.ToString(instrType.Trim()),
                                        clsConstantsEnums.Instruments.RETAIL_DEBT) && dblLTP2 != 0)
                                    {
                                        // For retail debt the base is reversed: PD = (LTP2 - LTP)
                                        // / LTP2 * 100, and it runs only when LTP2 is non-zero.
                                        // LTP2 100 and LTP 99 give PD 1 and "0.010000". Instrument
                                        // types that are neither equity nor retail debt leave both
                                        // PD cells unchanged.
                                        dblPD = ((dblLTP2 - dblLTP) / dblLTP2) * 100;
                                        dblPDPrice = ((dblLTP2 - dblLTP) / dblLTP2);
                                        fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[rowKey].Index),
                                             fpMainSheet.Columns[HeaderTags.PD.ToString()].Index].Value = dblPD;

                                        fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[rowKey].Index),
                                             fpMainSheet.Columns[HeaderTags.PD_PERCENT.ToString()].Index].Value = dblPDPrice.ToString("f6");
                                    }
                                }

                                #endregion PD

                            }
                            else
                            {
                                // For segments other than "F" and "C", the same sequence of fields
                                // is written, but values are stored as raw numbers, the color
                                // calls get the cell's Value rather than its Text, and rounding
                                // uses DecimalPrecision.
                                rowLastRefreshTime[rowKey] = 2;

                                fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(
                                        fpMainSheet.Rows[rowKey].Index),
                                        fpMainSheet.Columns[HeaderTags.ATP.ToString()].Index].Value =
                                         MKT.MboMbpData[k].AverageTradePrice;

                                SetCellColorByValueAX(
                                    fpMainSheet.Rows[rowKey].Index,
                                    fpMainSheet.Columns[HeaderTags.LTP.ToString()].Index,
                                    fpMainSheet.Cells[
                                        fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[rowKey].Index),
                                        fpMainSheet.Columns[HeaderTags.LTP.ToString()].Index].Value,
                                    MKT.MboMbpData[k].LastTradedPrice,
                                    BuySellIndicator.Buy);

                                fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[rowKey].Index),
                                    fpMainSheet.Columns[HeaderTags.LTP.ToString()].Index].Value =
                                    MKT.MboMbpData[k].LastTradedPrice;

                                { 
                                    if (fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(
                                          fpMainSheet.Rows[rowKey].Index), fpMainSheet.Columns[HeaderTags.PREVIOUS_CLOSE.ToString()].Index].Value == null)
                                    {
                                        PrevClose = 0;
                                    }
                                    else if (String.IsNullOrEmpty(fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(
                                     fpMainSheet.Rows[rowKey].Index),
                                     fpMainSheet.Columns[HeaderTags.PREVIOUS_CLOSE.ToString()].Index].Value.ToString()))
                                    {
                                        PrevClose = 0;
                                    }
                                    else
                                    {
                                        PrevClose = Convert.ToDouble(fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(
                                            fpMainSheet.Rows[rowKey].Index),
                                            fpMainSheet.Columns[HeaderTags.PREVIOUS_CLOSE.ToString()].Index].Value);
                                    }
                                    // Rounding uses the configured DecimalPrecision: with a
                                    // precision of 2, LTP 50.126 and a close of 50 give 0.13.
                                    // Math.Round throws if the precision is outside 0 to 15.
                                    Change = Math.Round((MKT.MboMbpData[k].LastTradedPrice - PrevClose), clsBALCommon.gobjclsVariable.DecimalPrecision);
                                    // For Calculating Net Change
                                    fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[rowKey].Index),
                                        fpMainSheet.Columns[HeaderTags.NET_CHANGE.ToString()].Index].Value = Change;

                                    fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[rowKey].Index),
                                        fpMainSheet.Columns[HeaderTags.HIGH_PRICE.ToString()].Index].Value =
                                        MKT.MboMbpData[k].HighPrice;

                                    fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[rowKey].Index),
                                        fpMainSheet.Columns[HeaderTags.LOW_PRICE.ToString()].Index].Value =
                                        MKT.MboMbpData[k].LowPrice;

                                    SetCellColorByValueAX(fpMainSheet.Rows[rowKey].Index,
                                       fpMainSheet.Columns[HeaderTags.BUY_PRICE.ToString()].Index,
                                       fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(
                                           fpMainSheet.Rows[rowKey].Index),
                                           fpMainSheet.Columns[HeaderTags.BUY_PRICE.ToString()].Index].Value,
                                       MKT.MboMbpData[k].BuyPrice,
                                        BuySellIndicator.Buy);

                                    fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[rowKey].Index),
                                        fpMainSheet.Columns[HeaderTags.BUY_PRICE.ToString()].Index].Value =
                                        MKT.MboMbpData[k].BuyPrice;

                                    SetCellColorByValueAX(fpMainSheet.Rows[rowKey].Index,
                                       fpMainSheet.Columns[HeaderTags.BUY_QTY.ToString()].Index,
                                       fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(
                                           fpMainSheet.Rows[rowKey].Index),
                                           fpMainSheet.Columns[HeaderTags.BUY_QTY.ToString()].Index].Value,
                                        MKT.MboMbpData[k].BuyQty,
                                        BuySellIndicator.Buy);

                                    fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[rowKey].Index),
                                        fpMainSheet.Columns[HeaderTags.BUY_QTY.ToString()].Index].Value =
                                        MKT.MboMbpData[k].BuyQty;

                                    SetCellColorByValueAX(fpMainSheet.Rows[rowKey].Index,
                                       fpMainSheet.Columns[HeaderTags.SELL_PRICE.ToString()].Index,
                                       fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(
                                           fpMainSheet.Rows[rowKey].Index),
                                           fpMainSheet.Columns[HeaderTags.SELL_PRICE.ToString()].Index].Value,
                                        MKT.MboMbpData[k].SellPrice,
                                        BuySellIndicator.Sell);

                                    fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[rowKey].Index),
                                        fpMainSheet.Columns[HeaderTags.SELL_PRICE.ToString()].Index].Value =
                                        MKT.MboMbpData[k].SellPrice;

                                    SetCellColorByValueAX(fpMainSheet.Rows[rowKey].Index,
                                       fpMainSheet.Columns[HeaderTags.SELL_QTY.ToString()].Index,
                                       fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(
                                           fpMainSheet.Rows[rowKey].Index),
                                           fpMainSheet.Columns[HeaderTags.SELL_QTY.ToString()].Index].Value,
                                        MKT.MboMbpData[k].SellQty,
                                        BuySellIndicator.Sell);

                                    fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[rowKey].Index),
                                        fpMainSheet.Columns[HeaderTags.SELL_QTY.ToString()].Index].Value =
                                        MKT.MboMbpData[k].SellQty;

                                    fpMainSheet.Columns[HeaderTags.LTQ.ToString()].CellType = integerCellTypeQty;
                                    fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[rowKey].Index),
                                        fpMainSheet.Columns[HeaderTags.LTQ.ToString()].Index].Value =
                                        MKT.MboMbpData[k].LastTradedQty;

                                    fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[rowKey].Index),
                                        fpMainSheet.Columns[HeaderTags.VOL_TRADED.ToString()].Index].Value =
                                        MKT.MboMbpData[k].VolTradedToday;

                                    // For Calculating Percentage
                                    if (PrevClose != 0 && MKT.MboMbpData[k].LastTradedPrice != 0)
                                    {
                                        // This is the same formula as in the formatted path, but
                                        // the result is stored as a number: LTP 48 against a close
                                        // of 50 gives -4.
                                        fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[rowKey].Index),
                                            fpMainSheet.Columns[HeaderTags.PER_CHANGE.ToString()].Index].Value =
                                            Math.Round(((MKT.MboMbpData[k].LastTradedPrice - PrevClose) * 100) / PrevClose, 2);
                                    }
                                    else
                                    {
                                        fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[rowKey].Index),
                                            fpMainSheet.Columns[HeaderTags.PER_CHANGE.ToString()].Index].Value = 0;
                                    }

                                    if ((MKT.MboMbpData[k].LastTradedPrice - PrevClose) > 0)
                                    {
                                        fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[rowKey].Index),
                                           fpMainSheet.Columns[HeaderTags.CHANGE_INDICATOR.ToString()].Index].Value = @UpImage;
                                    }
                                    else if ((MKT.MboMbpData[k].LastTradedPrice - PrevClose) < 0 && MKT.MboMbpData[k].LastTradedPrice != 0)
                                    {
                                        fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[rowKey].Index),
                                           fpMainSheet.Columns[HeaderTags.CHANGE_INDICATOR.ToString()].Index].Value = @DownImage;
                                    }
                                    else
                                    {
                                        fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[rowKey].Index),
                                            fpMainSheet.Columns[HeaderTags.CHANGE_INDICATOR.ToString()].Index].Value = string.Empty;
                                    }


                                    # region PD
                                    // This PD block repeats the one in the formatted path. Here
                                    // the LTP cell holds the raw number just written, so
                                    // ConvertToDouble reads it from its string form. Any change to
                                    // the PD rules has to be made in both places.
                                    if (clsBALCommon.gobjclsVariable.UsergbBPSAllowed == 1 &&
                                        Convert.ToString(MKT.bHeader.ExchID).Trim() == "NSE")
                                    {
                                        double dblPD, dblPDPrice;
                                        string instrType = Convert.ToString(fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[rowKey].Index),
                                            fpMainSheet.Columns[HeaderTags.INSTRUMENT_TYPE.ToString()].Index].Value);
                                        double dblLTP = clsBALCommon.gobjclsFunction.ConvertToDouble(Convert.ToString(fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[rowKey].Index),
                                            fpMainSheet.Columns[HeaderTags.LTP.ToString()].Index].Value));

                                        double dblLTP2 = clsBALCommon.gobjclsFunction.ConvertToDouble(Convert.ToString(fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[rowKey].Index),
                                            fpMainSheet.Columns[HeaderTags.LTP2.ToString()].Index].Text));
                                        if (instrType == "EQUITY")
                                        {
                                            if (dblLTP != 0)
                                            {
                                                dblPD = ((dblLTP - dblLTP2) / dblLTP) * 100;
                                                dblPDPrice = ((dblLTP - dblLTP2) / dblLTP);
                                                fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[rowKey].Index),
                                                     fpMainSheet.Columns[HeaderTags.PD.ToString()].Index].Value = dblPD;

                                                fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[rowKey].Index),
                                                     fpMainSheet.Columns[HeaderTags.PD_PERCENT.ToString()].Index].Value = dblPDPrice.ToString("f6");
                                            }
                                        }
                                        else if (clsBALCommon.gobjclsFunction.CheckRequiredInstrument(
                                            Convert.ToString(instrType.Trim()),
                                            clsConstantsEnums.Instruments.RETAIL_DEBT) && dblLTP2 != 0)
                                        {
                                            dblPD = ((dblLTP2 - dblLTP) / dblLTP2) * 100;
                                            dblPDPrice = ((dblLTP2 - dblLTP) / dblLTP2);
                                            fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[rowKey].Index),
                                                 fpMainSheet.Columns[HeaderTags.PD.ToString()].Index].Value = dblPD;

                                            fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[rowKey].Index),
                                                 fpMainSheet.Columns[HeaderTags.PD_PERCENT.ToString()].Index].Value = dblPDPrice.ToString("f6");
                                        }
                                    }
                                    # endregion PD
                                }
                            }

                            #region Upate ToolTip

                            // The tooltip is refreshed only when the tooltip form exists, is
                            // visible and RowOnMouse equals this row's model index. The open
                            // tooltip then shows the values just written, and updates to other
                            // rows leave it alone.
                            if (gobjfrmToolTip != null && gobjfrmToolTip.Visible && RowOnMouse == fpMainSheet.Rows[rowKey].Index)
                            {
                                GetToolTipData(fpMainSheet.Rows[rowKey].Index);
                            }
                            #endregion
                        }

                    }
                    }
                    finally
                    {
                    // This releases the lock taken at the top of this record's iteration, once all
                    // mapped rows are written or an exception ends the record.
                    System.Threading.Monitor.Exit(mwThread);
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception, whether from BeginInvoke, a lookup or a parse, arrives here after
                // the finally has released the lock. It is logged at low priority under the name
                // UpdateFromBroadcast and is not rethrown, and the records after the failing one
                // are not applied.
                clsBALCommon.gobjclsFunction.LogInformation(
                                    clsConstantsEnums.EnumLogFOR.LOG_FILE,
                                    "MWControl",
                                    "UpdateFromBroadcast", ex, string.Empty,
                                    clsConstantsEnums.EnumCriticality.LOW_PRIORITY,
                                    clsConstantsEnums.EnumRespOutputColor.DESIRED_RESPONSE,
                                    string.Empty,
                                    clsConstantsEnums.EnumRequestType.CATCH_BLOCK_REQUEST);
            }
        }

        #endregion BroadcastUpdateMktWatch
    }

    #endregion Main Control
}
