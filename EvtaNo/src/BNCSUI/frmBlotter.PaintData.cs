/*
 * Pushes one market-data tick for a security on one exchange into every blotter row mapped to it,
 * then recomputes those rows' incremental-volume and VWAP columns. The token and the trimmed
 * exchange name form a key into token2tagMap, whose tags name rows of fpMainSheet. Each row is
 * read, overwritten and recomputed inside its own try/catch, so an exception on one row is logged
 * and the loop goes on to the next tag. VWAP figures combine the tick's volume and average price
 * with baseline figures from GetVwapData, and Update_Vwap_Price_Volume is called when a baseline
 * comes back as zero. The whole body runs while holding the monitor on blotterThread.
 */
namespace EvtaNo.BNCSUI
{
    using RaldeVia.MiraVex;
    using FarPoint.Win;
    using FarPoint.Win.Spread;
    using FarPoint.Win.Spread.CellType;
    using FarPoint.Win.Spread.Model;
    using Microsoft.VisualBasic;
    using System;
    using System.Runtime.CompilerServices;
    using System.Threading;
    using System.Windows.Forms;

    public partial class frmBlotter : Form
    {
        /// <summary>
        /// Takes the latest quote for one security on one exchange and writes it to the sheet,
        /// returning nothing. The code subtracts stored baselines from volume and writes volume ×
        /// averageTradedPrice as the exchange Value, so both are used as running totals rather than
        /// per-trade amounts.
        /// </summary>
        private void PaintData(string exchange, int exchangeSecuityId, string marketType, double buyPrice, long buyQuantity, double sellPrice,
                                long sellQuantity, double lastTradedPrice, double volume, double averageTradedPrice)
        {
            // Entered before the try, so the Exit in finally only runs once the lock is actually
            // held. Any other code that locks blotterThread waits until every mapped row for this
            // tick has been painted.
            Monitor.Enter(blotterThread);
            try
            {
            // These accumulators are declared once per call, before the row loop. The EQUITY step
            // near the end reads the numerator and divisor that the NSE or BSE branch left in
            // them, so they link the two halves of each row's processing.
            string item;
            double nseVwap_Volume = 0;
            double bseVwap_Volume = 0;
            double total_Volume = 0;
            double nseVwap_Value = 0;
            double bseVwap_Value = 0;
            double total_Value = 0;
            double exchange_Value = 0;

            // When UserCumulativeVWAP is 1, these hold figures returned by GetVwapData, and 0
            // otherwise. The names do not fix their meaning: in the NSE VWAP steps
            // Current_Bse_Net_IncrVol holds the IncrPrice figure, and in the BSE ones
            // Current_Nse_Net_IncrVol does.
            double Current_Nse_Net_IncrVol = 0;
            double Current_Bse_Net_IncrVol = 0;
            double Current_Total_Net_IncrVol = 0;
            double Final_Nse_VWAP = 0;
            double Final_Bse_VWAP = 0;

            // Text of the VwapEnd and VwapStart cells. All VWAP work below runs only when the
            // start text is filled and the end text is empty.
            string _VWAP_ESt_Time = "";
            string _VWAP_ST_Time = "";

            // Status and spread flag are read from the row and gate which updates apply.
            // Order_Number comes from the OINumber column and is the key passed to GetVwapData and
            // Update_Vwap_Price_Volume.
            string _Order_Status = "";
            string Current_Spread_Ind = "";
            double Order_Number = 0;

            // Example: token 500325 with exchange " BSE " gives the key "500325BSE". If the key is
            // not mapped, nothing is painted and the lock is still released in finally.
            item = exchangeSecuityId.ToString() + exchange.Trim();
            if (this.token2tagMap.ContainsKey(item))
            {
                // Each tag names one sheet row. Rows[key].Index gives the model row, and
                // GetViewRowFromModelRow turns it into the view row that Cells is indexed by, so
                // reads and writes go to the row as currently displayed.
                foreach (string key in this.token2tagMap[item])
                {
                    // Any exception raised while handling this row is caught and logged below, and
                    // the loop carries on with the next tag.
                    try
                    {
                        // These five reads all happen before any cell of the row is written. The
                        // status, spread flag and VWAP window therefore reflect the row as it was
                        // before this tick.
                        Order_Number = clsBALCommon.gobjclsFunction.ConvertToDouble(this.fpMainSheet.Cells[this.fpMainSheet.GetViewRowFromModelRow(this.fpMainSheet.Rows[key].Index), this.fpMainSheet.Columns[OINumber].Index].Text);
                        _Order_Status = this.fpMainSheet.Cells[this.fpMainSheet.GetViewRowFromModelRow(this.fpMainSheet.Rows[key].Index), this.fpMainSheet.Columns["OIB_STATUS"].Index].Text;
                        Current_Spread_Ind = this.fpMainSheet.Cells[this.fpMainSheet.GetViewRowFromModelRow(this.fpMainSheet.Rows[key].Index), this.fpMainSheet.Columns[SPREAD_IND].Index].Text;
                        _VWAP_ESt_Time = this.fpMainSheet.Cells[this.fpMainSheet.GetViewRowFromModelRow(this.fpMainSheet.Rows[key].Index), this.fpMainSheet.Columns[VwapEnd].Index].Text;
                        _VWAP_ST_Time = this.fpMainSheet.Cells[this.fpMainSheet.GetViewRowFromModelRow(this.fpMainSheet.Rows[key].Index), this.fpMainSheet.Columns[VwapStart].Index].Text;

                        // The comparison is exact, case-sensitive and untrimmed. Any other value,
                        // including "BSE" but also " NSE" or "nse", falls into the BSE-column
                        // branch, even though the map key was built from the trimmed name.
                        if (exchange == "NSE")
                        {

                            // The old cell value and the new buy price go to SetCellColorByValueAX
                            // before the next line overwrites the cell. Reversing the two steps
                            // would hand it the new value as the old one. It gets the model row
                            // index, the column index and the Buy/Sell side.
                            this.SetCellColorByValueAX(this.fpMainSheet.Rows[key].Index, this.fpMainSheet.Columns[NSEBidPrice].Index, this.fpMainSheet.Cells[this.fpMainSheet.GetViewRowFromModelRow(this.fpMainSheet.Rows[key].Index), this.fpMainSheet.Columns[NSEBidPrice].Index].Value, buyPrice, BuySellIndicator.Buy);
                            this.fpMainSheet.Cells[this.fpMainSheet.GetViewRowFromModelRow(this.fpMainSheet.Rows[key].Index), this.fpMainSheet.Columns[NSEBidPrice].Index].Value = buyPrice;

                            this.SetCellColorByValueAX(this.fpMainSheet.Rows[key].Index, this.fpMainSheet.Columns[NSEBidQuantity].Index, this.fpMainSheet.Cells[this.fpMainSheet.GetViewRowFromModelRow(this.fpMainSheet.Rows[key].Index), this.fpMainSheet.Columns[NSEBidQuantity].Index].Value, buyQuantity, BuySellIndicator.Buy);
                            this.fpMainSheet.Cells[this.fpMainSheet.GetViewRowFromModelRow(this.fpMainSheet.Rows[key].Index), this.fpMainSheet.Columns[NSEBidQuantity].Index].Value = buyQuantity;

                            // The ask side is passed BuySellIndicator.Sell, and the bid side above
                            // is passed Buy.
                            this.SetCellColorByValueAX(this.fpMainSheet.Rows[key].Index, this.fpMainSheet.Columns[NSEAskPrice].Index, this.fpMainSheet.Cells[this.fpMainSheet.GetViewRowFromModelRow(this.fpMainSheet.Rows[key].Index), this.fpMainSheet.Columns[NSEAskPrice].Index].Value, sellPrice, BuySellIndicator.Sell);
                            this.fpMainSheet.Cells[this.fpMainSheet.GetViewRowFromModelRow(this.fpMainSheet.Rows[key].Index), this.fpMainSheet.Columns[NSEAskPrice].Index].Value = sellPrice;

                            this.SetCellColorByValueAX(this.fpMainSheet.Rows[key].Index, this.fpMainSheet.Columns[NSEAskQuantity].Index, this.fpMainSheet.Cells[this.fpMainSheet.GetViewRowFromModelRow(this.fpMainSheet.Rows[key].Index), this.fpMainSheet.Columns[NSEAskQuantity].Index].Value, sellQuantity, BuySellIndicator.Sell);
                            this.fpMainSheet.Cells[this.fpMainSheet.GetViewRowFromModelRow(this.fpMainSheet.Rows[key].Index), this.fpMainSheet.Columns[NSEAskQuantity].Index].Value = sellQuantity;
                            // Last traded price and volume are written without any colour
                            // comparison.
                            this.fpMainSheet.Cells[this.fpMainSheet.GetViewRowFromModelRow(this.fpMainSheet.Rows[key].Index), this.fpMainSheet.Columns[NSELtp].Index].Value = lastTradedPrice;
                            this.fpMainSheet.Cells[this.fpMainSheet.GetViewRowFromModelRow(this.fpMainSheet.Rows[key].Index), this.fpMainSheet.Columns[NSEVolume].Index].Value = volume;
                            // Example: volume 1000 × averageTradedPrice 100.5 writes 100500. On
                            // BSE ticks for EQUITY rows, the step further down reads this cell
                            // back as exchange_Value.
                            this.fpMainSheet.Cells[this.fpMainSheet.GetViewRowFromModelRow(this.fpMainSheet.Rows[key].Index), this.fpMainSheet.Columns[NSEValue].Index].Value = (double)(volume * averageTradedPrice);

                            // The incremental-volume columns are updated only for statuses other
                            // than these four; for those four the cells keep their last values.
                            // The VWAP section below is not under this filter.
                            if (_Order_Status != "Cancelled" && _Order_Status != "Reported" && _Order_Status != "DoneForDay" && _Order_Status != "Assigned")
                            {
                                if (clsBALCommon.gobjclsVariable.UserCumulativeVWAP == 1)
                                {
                                    // In cumulative mode, the order's stored NSE IncrVol is added
                                    // on top of the volume traded since the base.
                                    Current_Nse_Net_IncrVol = this.GetVwapData(Order_Number, "NSE", VwapDataType.IncrVol);
                                }
                                else
                                {
                                    Current_Nse_Net_IncrVol = 0;
                                }

                                // Example: volume 5000, NSEBaseVolume 3000 and IncrVol 200 give
                                // NseIncrementalVol 2200. If the BseIncrementalVol cell shows 800,
                                // AllIncrementalVol becomes 3000.
                                nseVwap_Volume = clsBALCommon.gobjclsFunction.ConvertToDouble(this.fpMainSheet.Cells[this.fpMainSheet.GetViewRowFromModelRow(this.fpMainSheet.Rows[key].Index), this.fpMainSheet.Columns[NSEBaseVolume].Index].Text);
                                this.fpMainSheet.Cells[this.fpMainSheet.GetViewRowFromModelRow(this.fpMainSheet.Rows[key].Index), this.fpMainSheet.Columns[NseIncrementalVol].Index].Value = volume - nseVwap_Volume + Current_Nse_Net_IncrVol;

                                Current_Total_Net_IncrVol = (volume - nseVwap_Volume) + Current_Nse_Net_IncrVol;

                                // The BSE share is read back from its cell rather than recomputed,
                                // so AllIncrementalVol uses whatever the last BSE tick wrote
                                // there.
                                Current_Bse_Net_IncrVol = clsBALCommon.gobjclsFunction.ConvertToDouble(this.fpMainSheet.Cells[this.fpMainSheet.GetViewRowFromModelRow(this.fpMainSheet.Rows[key].Index), this.fpMainSheet.Columns[BseIncrementalVol].Index].Text);
                                this.fpMainSheet.Cells[this.fpMainSheet.GetViewRowFromModelRow(this.fpMainSheet.Rows[key].Index), this.fpMainSheet.Columns[AllIncrementalVol].Index].Value = Current_Total_Net_IncrVol + Current_Bse_Net_IncrVol;

                            }

                            // Cleared before the window check, so stale figures from an earlier
                            // row are not reused in this row's VWAP.
                            total_Volume = 0;
                            total_Value = 0;


                            if (_VWAP_ESt_Time == string.Empty && _VWAP_ST_Time != string.Empty)
                            {
                                // The Price result goes into total_Volume and the Volume result
                                // into total_Value. The formulas below use them in that sense:
                                // total_Volume × total_Value is the stored price × volume product,
                                // and total_Value is what gets subtracted from volume.
                                total_Volume = this.GetVwapData(Order_Number, "NSE", VwapDataType.Price);
                                total_Value = this.GetVwapData(Order_Number, "NSE", VwapDataType.Volume);

                                if (clsBALCommon.gobjclsVariable.UserCumulativeVWAP == 1)
                                {
                                    Current_Nse_Net_IncrVol = this.GetVwapData(Order_Number, "NSE", VwapDataType.IncrVol);
                                    Current_Bse_Net_IncrVol = this.GetVwapData(Order_Number, "NSE", VwapDataType.IncrPrice);
                                }
                                else
                                {
                                    Current_Nse_Net_IncrVol = 0;
                                    Current_Bse_Net_IncrVol = 0;
                                }


                                // Rows flagged "SS" skip the per-exchange VWAP, so their NseVwap
                                // cell is left as it was.
                                if (Current_Spread_Ind != "SS")
                                {
                                    // The baseline is used when both figures are nonzero or both
                                    // are -1. A lone -1 paired with a nonzero figure also passes
                                    // the first test. Each -1 is then read as 0. With both at -1
                                    // and cumulative mode off, the result is averageTradedPrice ×
                                    // volume / volume, which is just averageTradedPrice.
                                    if (total_Volume != 0 && total_Value != 0 || (total_Volume == -1 && total_Value == -1))
                                    {
                                        if (total_Volume == -1)
                                        {
                                            total_Volume = 0;
                                        }

                                        if (total_Value == -1)
                                        {
                                            total_Value = 0;
                                        }
                                        // Example with cumulative mode off: average 100, volume
                                        // 1000, stored Price 98 and stored Volume 400. The
                                        // numerator is 100000 − 39200 = 60800 and the divisor is
                                        // 1000 − 400 = 600, so NseVwap shows 101.33… formatted by
                                        // Moneyformat to UserDeimalPrcNetPosition decimals.
                                        // Cumulative mode adds IncrVol × IncrPrice to the
                                        // numerator and IncrVol to the divisor.
                                        nseVwap_Value = (averageTradedPrice * volume) - (total_Volume * total_Value) + (Current_Nse_Net_IncrVol * Current_Bse_Net_IncrVol);
                                        Final_Nse_VWAP = (volume - total_Value + Current_Nse_Net_IncrVol);

                                        // With a zero divisor, for example volume equal to the
                                        // stored Volume and IncrVol 0, the cell keeps its previous
                                        // value and no division happens.
                                        if (Final_Nse_VWAP != 0)
                                        {
                                            this.fpMainSheet.Cells[this.fpMainSheet.GetViewRowFromModelRow(this.fpMainSheet.Rows[key].Index), this.fpMainSheet.Columns[NseVwap].Index].Value = clsBALCommon.gobjclsFunction.Moneyformat(Convert.ToString(nseVwap_Value / Final_Nse_VWAP), clsBALCommon.gobjclsVariable.UserDeimalPrcNetPosition);
                                        }
                                    }
                                    else
                                    {
                                        // A zero baseline figure (other than the both -1 case)
                                        // leads here. Update_Vwap_Price_Volume is called with the
                                        // order number, exchange, tick volume and average price,
                                        // then the figures are re-read and the same test and
                                        // formula are tried once more. If they still fail, NseVwap
                                        // is not written on this tick.
                                        this.Update_Vwap_Price_Volume(Order_Number, exchange, volume, averageTradedPrice);
                                        total_Volume = this.GetVwapData(Order_Number, "NSE", VwapDataType.Price);
                                        total_Value = this.GetVwapData(Order_Number, "NSE", VwapDataType.Volume);

                                        if (clsBALCommon.gobjclsVariable.UserCumulativeVWAP == 1)
                                        {
                                            Current_Nse_Net_IncrVol = this.GetVwapData(Order_Number, "NSE", VwapDataType.IncrVol);
                                            Current_Bse_Net_IncrVol = this.GetVwapData(Order_Number, "NSE", VwapDataType.IncrPrice);
                                        }
                                        else
                                        {
                                            Current_Nse_Net_IncrVol = 0;
                                            Current_Bse_Net_IncrVol = 0;
                                        }

                                        if (total_Volume != 0 && total_Value != 0 || (total_Volume == -1 && total_Value == -1))
                                        {
                                            if (total_Volume == -1)
                                            {
                                                total_Volume = 0;
                                            }

                                            if (total_Value == -1)
                                            {
                                                total_Value = 0;
                                            }
                                            // Same arithmetic as the first attempt, now using the
                                            // figures re-read after Update_Vwap_Price_Volume.
                                            nseVwap_Value = (averageTradedPrice * volume) - (total_Volume * total_Value) + (Current_Bse_Net_IncrVol * Current_Nse_Net_IncrVol);
                                            Final_Nse_VWAP = (volume - total_Value + Current_Nse_Net_IncrVol);

                                            if (Final_Nse_VWAP != 0)
                                            {
                                                this.fpMainSheet.Cells[this.fpMainSheet.GetViewRowFromModelRow(this.fpMainSheet.Rows[key].Index), this.fpMainSheet.Columns[NseVwap].Index].Value = clsBALCommon.gobjclsFunction.Moneyformat(Convert.ToString(nseVwap_Value / Final_Nse_VWAP), clsBALCommon.gobjclsVariable.UserDeimalPrcNetPosition);
                                            }
                                        }
                                    }
                                }
                            }
                        }
                        else
                        {
                            // The BSE branch mirrors the NSE one step for step, writing the BSE
                            // columns instead.
                            this.SetCellColorByValueAX(this.fpMainSheet.Rows[key].Index, this.fpMainSheet.Columns[BSEBidPrice].Index, this.fpMainSheet.Cells[this.fpMainSheet.GetViewRowFromModelRow(this.fpMainSheet.Rows[key].Index), this.fpMainSheet.Columns[BSEBidPrice].Index].Value, buyPrice, BuySellIndicator.Buy);
                            this.fpMainSheet.Cells[this.fpMainSheet.GetViewRowFromModelRow(this.fpMainSheet.Rows[key].Index), this.fpMainSheet.Columns[BSEBidPrice].Index].Value = buyPrice;

                            this.SetCellColorByValueAX(this.fpMainSheet.Rows[key].Index, this.fpMainSheet.Columns[BSEBidQuantity].Index, this.fpMainSheet.Cells[this.fpMainSheet.GetViewRowFromModelRow(this.fpMainSheet.Rows[key].Index), this.fpMainSheet.Columns[BSEBidQuantity].Index].Value, buyQuantity, BuySellIndicator.Buy);
                            this.fpMainSheet.Cells[this.fpMainSheet.GetViewRowFromModelRow(this.fpMainSheet.Rows[key].Index), this.fpMainSheet.Columns[BSEBidQuantity].Index].Value = buyQuantity;

                            this.SetCellColorByValueAX(this.fpMainSheet.Rows[key].Index, this.fpMainSheet.Columns[BSEAskPrice].Index, this.fpMainSheet.Cells[this.fpMainSheet.GetViewRowFromModelRow(this.fpMainSheet.Rows[key].Index), this.fpMainSheet.Columns[BSEAskPrice].Index].Value, sellPrice, BuySellIndicator.Sell);
                            this.fpMainSheet.Cells[this.fpMainSheet.GetViewRowFromModelRow(this.fpMainSheet.Rows[key].Index), this.fpMainSheet.Columns[BSEAskPrice].Index].Value = sellPrice;

                            this.SetCellColorByValueAX(this.fpMainSheet.Rows[key].Index, this.fpMainSheet.Columns[BSEAskQuantity].Index, this.fpMainSheet.Cells[this.fpMainSheet.GetViewRowFromModelRow(this.fpMainSheet.Rows[key].Index), this.fpMainSheet.Columns[BSEAskQuantity].Index].Value, sellQuantity, BuySellIndicator.Sell);
                            this.fpMainSheet.Cells[this.fpMainSheet.GetViewRowFromModelRow(this.fpMainSheet.Rows[key].Index), this.fpMainSheet.Columns[BSEAskQuantity].Index].Value = sellQuantity;
                            this.fpMainSheet.Cells[this.fpMainSheet.GetViewRowFromModelRow(this.fpMainSheet.Rows[key].Index), this.fpMainSheet.Columns[BSELtp].Index].Value = lastTradedPrice;

                            this.fpMainSheet.Cells[this.fpMainSheet.GetViewRowFromModelRow(this.fpMainSheet.Rows[key].Index), this.fpMainSheet.Columns[BSEVolume].Index].Value = volume;
                            this.fpMainSheet.Cells[this.fpMainSheet.GetViewRowFromModelRow(this.fpMainSheet.Rows[key].Index), this.fpMainSheet.Columns[BSEValue].Index].Value = (double)(volume * averageTradedPrice);

                            // Same status filter as on the NSE side.
                            if (_Order_Status != "Cancelled" && _Order_Status != "Reported" && _Order_Status != "DoneForDay" && _Order_Status != "Assigned")
                            {
                                if (clsBALCommon.gobjclsVariable.UserCumulativeVWAP == 1)
                                {
                                    Current_Bse_Net_IncrVol = this.GetVwapData(Order_Number, "BSE", VwapDataType.IncrVol);
                                }
                                else
                                {
                                    Current_Bse_Net_IncrVol = 0;
                                }
                                // Example: volume 2000, BSEBaseVolume 1500 and IncrVol 0 give
                                // BseIncrementalVol 500. AllIncrementalVol is then the
                                // NseIncrementalVol cell plus 500.
                                bseVwap_Volume = clsBALCommon.gobjclsFunction.ConvertToDouble(this.fpMainSheet.Cells[this.fpMainSheet.GetViewRowFromModelRow(this.fpMainSheet.Rows[key].Index), this.fpMainSheet.Columns[BSEBaseVolume].Index].Text);
                                this.fpMainSheet.Cells[this.fpMainSheet.GetViewRowFromModelRow(this.fpMainSheet.Rows[key].Index), this.fpMainSheet.Columns[BseIncrementalVol].Index].Value = volume - bseVwap_Volume + Current_Bse_Net_IncrVol;
                                Current_Total_Net_IncrVol = (volume - bseVwap_Volume) + Current_Bse_Net_IncrVol;

                                Current_Nse_Net_IncrVol = clsBALCommon.gobjclsFunction.ConvertToDouble(this.fpMainSheet.Cells[this.fpMainSheet.GetViewRowFromModelRow(this.fpMainSheet.Rows[key].Index), this.fpMainSheet.Columns[NseIncrementalVol].Index].Text);
                                this.fpMainSheet.Cells[this.fpMainSheet.GetViewRowFromModelRow(this.fpMainSheet.Rows[key].Index), this.fpMainSheet.Columns[AllIncrementalVol].Index].Value = Current_Nse_Net_IncrVol + Current_Total_Net_IncrVol;

                            }
                            total_Volume = 0;
                            total_Value = 0;

                            // BSE VWAP window; the logic is the same as the NSE one above, with
                            // the BSE baseline and the BseVwap column.
                            if (_VWAP_ESt_Time == string.Empty && _VWAP_ST_Time != string.Empty)
                            {
                                total_Volume = this.GetVwapData(Order_Number, "BSE", VwapDataType.Price);
                                total_Value = this.GetVwapData(Order_Number, "BSE", VwapDataType.Volume);

                                if (clsBALCommon.gobjclsVariable.UserCumulativeVWAP == 1)
                                {
                                    Current_Bse_Net_IncrVol = this.GetVwapData(Order_Number, "BSE", VwapDataType.IncrVol);
                                    Current_Nse_Net_IncrVol = this.GetVwapData(Order_Number, "BSE", VwapDataType.IncrPrice);
                                }
                                else
                                {
                                    Current_Bse_Net_IncrVol = 0;
                                    Current_Nse_Net_IncrVol = 0;
                                }

                                if (Current_Spread_Ind != "SS")
                                {

                                    if (total_Volume != 0 && total_Value != 0 || (total_Volume == -1 && total_Value == -1))
                                    {

                                        if (total_Volume == -1)
                                        {
                                            total_Volume = 0;
                                        }

                                        if (total_Value == -1)
                                        {
                                            total_Value = 0;
                                        }
                                        // Example: average 50, volume 2000, stored Price 49 and
                                        // stored Volume 1200 give 100000 − 58800 = 41200 over 800,
                                        // so BseVwap shows 51.5.
                                        bseVwap_Value = (averageTradedPrice * volume) - (total_Volume * total_Value) + (Current_Bse_Net_IncrVol * Current_Nse_Net_IncrVol);
                                        Final_Bse_VWAP = (volume - total_Value + Current_Bse_Net_IncrVol);

                                        if (Final_Bse_VWAP != 0)
                                        {
                                            this.fpMainSheet.Cells[this.fpMainSheet.GetViewRowFromModelRow(this.fpMainSheet.Rows[key].Index), this.fpMainSheet.Columns[BseVwap].Index].Value = clsBALCommon.gobjclsFunction.Moneyformat(Convert.ToString(bseVwap_Value / Final_Bse_VWAP), clsBALCommon.gobjclsVariable.UserDeimalPrcNetPosition);
                                        }
                                    }
                                    else
                                    {
                                        // The literal "BSE" is passed here, whatever exchange
                                        // string led into this branch.
                                        this.Update_Vwap_Price_Volume(Order_Number, "BSE", volume, averageTradedPrice);

                                        total_Volume = this.GetVwapData(Order_Number, "BSE", VwapDataType.Price);
                                        total_Value = this.GetVwapData(Order_Number, "BSE", VwapDataType.Volume);

                                        if (clsBALCommon.gobjclsVariable.UserCumulativeVWAP == 1)
                                        {
                                            Current_Bse_Net_IncrVol = this.GetVwapData(Order_Number, "BSE", VwapDataType.IncrVol);
                                            Current_Nse_Net_IncrVol = this.GetVwapData(Order_Number, "BSE", VwapDataType.IncrPrice);
                                        }
                                        else
                                        {
                                            Current_Bse_Net_IncrVol = 0;
                                            Current_Nse_Net_IncrVol = 0;
                                        }

                                        if (total_Volume != 0 && total_Value != 0 || (total_Volume == -1 && total_Value == -1))
                                        {

                                            if (total_Volume == -1)
                                            {
                                                total_Volume = 0;
                                            }

                                            if (total_Value == -1)
                                            {
                                                total_Value = 0;
                                            }
                                            // Same arithmetic as the first BSE attempt, using the
                                            // figures re-read after Update_Vwap_Price_Volume.
                                            bseVwap_Value = (averageTradedPrice * volume) - (total_Volume * total_Value) + (Current_Bse_Net_IncrVol * Current_Nse_Net_IncrVol);
                                            Final_Bse_VWAP = (volume - total_Value + Current_Bse_Net_IncrVol);
                                            if (Final_Bse_VWAP != 0)
                                            {
                                                this.fpMainSheet.Cells[this.fpMainSheet.GetViewRowFromModelRow(this.fpMainSheet.Rows[key].Index), this.fpMainSheet.Columns[BseVwap].Index].Value = clsBALCommon.gobjclsFunction.Moneyformat(Convert.ToString(bseVwap_Value / Final_Bse_VWAP), clsBALCommon.gobjclsVariable.UserDeimalPrcNetPosition);
                                            }
                                        }
                                    }
                                }
                            }
                        }

                        // EQUITY rows get a combined AllVwap across both exchanges. Other
                        // instruments copy the NseVwap text instead.
                        if (this.fpMainSheet.Cells[this.fpMainSheet.GetViewRowFromModelRow(this.fpMainSheet.Rows[key].Index), this.fpMainSheet.Columns[Instrument].Index].Text == "EQUITY")
                        {
                            // Only the other exchange's part is rebuilt in this block. The tick's
                            // own exchange part is the numerator and divisor that the branch above
                            // left in the locals.
                            if (_VWAP_ESt_Time == string.Empty && _VWAP_ST_Time != string.Empty)
                            {
                                exchange_Value = 0;
                                if (exchange == "BSE")
                                {
                                    // On a BSE tick, the NSE part is built from the NSEValue cell
                                    // (the last NSE volume × average price) and the NSEVolume
                                    // cell, not from this tick's data.
                                    exchange_Value = clsBALCommon.gobjclsFunction.ConvertToDouble(this.fpMainSheet.Cells[this.fpMainSheet.GetViewRowFromModelRow(this.fpMainSheet.Rows[key].Index), this.fpMainSheet.Columns[NSEValue].Index].Text);
                                    nseVwap_Value = 0;
                                    Final_Nse_VWAP = 0;
                                    total_Volume = 0;
                                    total_Value = 0;

                                    total_Volume = this.GetVwapData(Order_Number, "NSE", VwapDataType.Price);
                                    total_Value = this.GetVwapData(Order_Number, "NSE", VwapDataType.Volume);

                                    if (clsBALCommon.gobjclsVariable.UserCumulativeVWAP == 1)
                                    {
                                        Current_Nse_Net_IncrVol = this.GetVwapData(Order_Number, "NSE", VwapDataType.IncrVol);
                                        Current_Bse_Net_IncrVol = this.GetVwapData(Order_Number, "NSE", VwapDataType.IncrPrice);
                                    }
                                    else
                                    {
                                        Current_Nse_Net_IncrVol = 0;
                                        Current_Bse_Net_IncrVol = 0;
                                    }

                                    // Here each -1 becomes 0 with no nonzero test first, and
                                    // Update_Vwap_Price_Volume is not called.
                                    if (total_Volume == -1)
                                    {
                                        total_Volume = 0;
                                    }

                                    if (total_Value == -1)
                                    {
                                        total_Value = 0;
                                    }

                                    // If the other exchange shows zero value, its numerator and
                                    // divisor stay at the zero they were reset to above for this
                                    // row.
                                    if (exchange_Value != 0)
                                    {
                                        // Example: NSEValue 100500, stored Price 98, stored Volume
                                        // 400 and NSEVolume 1000 give a numerator of 100500 −
                                        // 39200 = 61300 and a divisor of 600.
                                        nseVwap_Value = (exchange_Value - (total_Volume * total_Value) + (Current_Nse_Net_IncrVol * Current_Bse_Net_IncrVol));
                                        Final_Nse_VWAP = clsBALCommon.gobjclsFunction.ConvertToDouble(this.fpMainSheet.Cells[this.fpMainSheet.GetViewRowFromModelRow(this.fpMainSheet.Rows[key].Index), this.fpMainSheet.Columns[NSEVolume].Index].Text) - total_Value + Current_Nse_Net_IncrVol;
                                    }
                                }
                                else
                                {
                                    // On an NSE tick, the BSE part is rebuilt the same way from
                                    // the BSEValue and BSEVolume cells.
                                    exchange_Value = clsBALCommon.gobjclsFunction.ConvertToDouble(this.fpMainSheet.Cells[this.fpMainSheet.GetViewRowFromModelRow(this.fpMainSheet.Rows[key].Index), this.fpMainSheet.Columns[BSEValue].Index].Text);
                                    bseVwap_Value = 0;
                                    Final_Bse_VWAP = 0;

                                    total_Volume = 0;
                                    total_Value = 0;

                                    total_Volume = this.GetVwapData(Order_Number, "BSE", VwapDataType.Price);
                                    total_Value = this.GetVwapData(Order_Number, "BSE", VwapDataType.Volume);

                                    if (clsBALCommon.gobjclsVariable.UserCumulativeVWAP == 1)
                                    {
                                        Current_Bse_Net_IncrVol = this.GetVwapData(Order_Number, "BSE", VwapDataType.IncrVol);
                                        Current_Nse_Net_IncrVol = this.GetVwapData(Order_Number, "BSE", VwapDataType.IncrPrice);
                                    }
                                    else
                                    {
                                        Current_Bse_Net_IncrVol = 0;
                                        Current_Nse_Net_IncrVol = 0;
                                    }

                                    if (total_Volume == -1)
                                    {
                                        total_Volume = 0;
                                    }

                                    if (total_Value == -1)
                                    {
                                        total_Value = 0;
                                    }

                                    if (exchange_Value != 0)
                                    {
                                        bseVwap_Value = (exchange_Value - (total_Volume * total_Value) + (Current_Nse_Net_IncrVol * Current_Bse_Net_IncrVol));
                                        Final_Bse_VWAP = clsBALCommon.gobjclsFunction.ConvertToDouble(this.fpMainSheet.Cells[this.fpMainSheet.GetViewRowFromModelRow(this.fpMainSheet.Rows[key].Index), this.fpMainSheet.Columns[BSEVolume].Index].Text) - total_Value + Current_Bse_Net_IncrVol;
                                    }
                                }

                                // Both sums must be nonzero. Example: an NSE part of 60800 / 600
                                // and a BSE part of 41200 / 800 give AllVwap = 102000 / 1400 ≈
                                // 72.86.
                                if (Final_Nse_VWAP + Final_Bse_VWAP != 0 && nseVwap_Value + bseVwap_Value != 0)
                                {
                                    this.fpMainSheet.Cells[this.fpMainSheet.GetViewRowFromModelRow(this.fpMainSheet.Rows[key].Index), this.fpMainSheet.Columns[AllVwap].Index].Value = clsBALCommon.gobjclsFunction.Moneyformat(Convert.ToString((bseVwap_Value + nseVwap_Value) / (Final_Bse_VWAP + Final_Nse_VWAP)), clsBALCommon.gobjclsVariable.UserDeimalPrcNetPosition);
                                }
                            }
                        }
                        else
                        {
                            // For non-EQUITY rows, AllVwap is a plain copy of the NseVwap text,
                            // even on BSE ticks, and rows flagged "SS" skip the copy.
                            if (Current_Spread_Ind != "SS")
                            {
                                this.fpMainSheet.Cells[this.fpMainSheet.GetViewRowFromModelRow(this.fpMainSheet.Rows[key].Index), this.fpMainSheet.Columns[AllVwap].Index].Text = this.fpMainSheet.Cells[this.fpMainSheet.GetViewRowFromModelRow(this.fpMainSheet.Rows[key].Index), this.fpMainSheet.Columns[NseVwap].Index].Text;
                            }
                        }
                    }
                    catch (Exception exception)
                    {
                        // The exception is logged with the form and method names at high
                        // criticality. The rest of this row's steps are skipped, while cells
                        // already written for the row keep their new values.
                        clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Error, "frmBlotter", "PaintData", exception, string.Empty, clsConstantsEnums.EnumCriticality.High, clsConstantsEnums.EnumRespOutputColor.Red, "To be decided", clsConstantsEnums.EnumRequestType.Other);
                    }
                }
            }
            }
            finally
            {
                // The lock is released even when something outside the per-row try throws, such as
                // the token2tagMap lookup.
                Monitor.Exit(blotterThread);
            }
        }
    }
}
