/*
 * Applies one market-by-price update for a security on one exchange to every blotter row linked to
 * it, while holding the lock on blotterThread. Rows are found through token2tagMap, keyed by
 * security id plus the trimmed exchange name. For each row the method writes that exchange's bid,
 * ask, LTP, volume and value cells, and refreshes incremental volumes for orders that are still
 * open. While a VWAP window is open, it computes the exchange VWAP from the change since a stored
 * baseline, creating the baseline when none exists. For EQUITY rows it then merges both exchanges
 * into AllVwap. A failure on one row is logged and the remaining rows are still processed.
 */
using System;
using System.Threading;
using System.Windows.Forms;
using RaldeVia.MiraVex;

namespace EvtaNo.BNCSUI
{
  public partial class frmBlotter : Form
  {
    #region Functions

    /// <summary>
    /// Only the exchange's own column set is written: "NSE" updates the NSE columns and any other
    /// value updates the BSE columns. averageTradedPrice is used only to build the value cell.
    /// </summary>
    public void PaintDataForMBP(string exchange, int exchangeSecuityId, string marketType, double buyPrice, int buyQuantity, double sellPrice, int sellQuantity, double lastTradedPrice, double volume, double averageTradedPrice)
    {
      // The lock is released in the finally block, so an exception outside the per-row try does
      // not leave it held.
      Monitor.Enter(blotterThread);
      try
      {

      // The key is the id followed by the trimmed exchange, so id 1234 with exchange "NSE " gives
      // "1234NSE". Keys in token2tagMap must be built the same way for a match.
      string token = exchangeSecuityId.ToString() + exchange.Trim();

      // These totals are declared outside the row loop and reset at the start of each row, so
      // values set for one row do not carry into the next.
      double NseBaseQty = 0;
      double BseBaseQty = 0;
      double totalVwapValue = 0;
      double totalValue = 0;
      double totalVol = 0;
      double totalBseVol = 0;

      // When the token has no rows, nothing is painted and the finally block still releases the
      // lock.
      if (token2tagMap.ContainsKey(token))
      {
        foreach (string item in token2tagMap[token])
        {
          double OiNumber;
          string VwapStartTime = "";
          string VwapEndTime = "";
          double prevVwapVol = 0;
          double prevVwapPrice = 0;
          double aveTradedPrice_Vwap = 0;
          string SpreadIndicator = "";
          string strOrderStatus = "";
          double calcValue = 0;
          totalVwapValue = 0;
          totalValue = 0;
          totalVol = 0;
          totalBseVol = 0;
          
          try
          {
            // Cell reads and writes go through GetViewRowFromModelRow because the sheet may be
            // sorted or filtered.
            OiNumber = clsBALCommon.gobjclsFunction.ConvertToDouble(fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[item].Index), fpMainSheet.Columns[OINumber].Index].Text);
            // The status, spread indicator and VWAP times are read once per row, before the
            // exchange branch, so that both exchange paths and the EQUITY merge below use the same
            // values.
            strOrderStatus = fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[item].Index), fpMainSheet.Columns["OIB_STATUS"].Index].Text;
            SpreadIndicator = fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[item].Index), fpMainSheet.Columns[SPREAD_IND].Index].Text;
            VwapEndTime = fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[item].Index), fpMainSheet.Columns[VwapEnd].Index].Text;
            VwapStartTime = fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[item].Index), fpMainSheet.Columns[VwapStart].Index].Text;
            if (exchange == "NSE")
            {
              // The current cell value is passed for colouring before the new value is assigned,
              // so the colour reflects the change from the previous tick. Swapping these two lines
              // would compare the new value with itself.
              SetCellColorByValueAX(fpMainSheet.Rows[item].Index, fpMainSheet.Columns[NSEBidPrice].Index, fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[item].Index), fpMainSheet.Columns[NSEBidPrice].Index].Value, buyPrice, BuySellIndicator.Buy);
              fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[item].Index), fpMainSheet.Columns[NSEBidPrice].Index].Value = buyPrice;

              SetCellColorByValueAX(fpMainSheet.Rows[item].Index, fpMainSheet.Columns[NSEBidQuantity].Index, fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[item].Index), fpMainSheet.Columns[NSEBidQuantity].Index].Value, buyQuantity, BuySellIndicator.Buy);
              fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[item].Index), fpMainSheet.Columns[NSEBidQuantity].Index].Value = buyQuantity;

              SetCellColorByValueAX(fpMainSheet.Rows[item].Index, fpMainSheet.Columns[NSEAskPrice].Index, fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[item].Index), fpMainSheet.Columns[NSEAskPrice].Index].Value, sellPrice, BuySellIndicator.Sell);
              fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[item].Index), fpMainSheet.Columns[NSEAskPrice].Index].Value = sellPrice;

              SetCellColorByValueAX(fpMainSheet.Rows[item].Index, fpMainSheet.Columns[NSEAskQuantity].Index, fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[item].Index), fpMainSheet.Columns[NSEAskQuantity].Index].Value, sellQuantity, BuySellIndicator.Sell);
              fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[item].Index), fpMainSheet.Columns[NSEAskQuantity].Index].Value = sellQuantity;

              fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[item].Index), fpMainSheet.Columns[NSELtp].Index].Value = lastTradedPrice;
              fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[item].Index), fpMainSheet.Columns[NSEVolume].Index].Value = volume;
              // Value is volume times average traded price, for example 1000 × 99.5 = 99500. On a
              // later BSE tick this cell is read back as the NSE side of the combined VWAP.
              fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[item].Index), fpMainSheet.Columns[NSEValue].Index].Value = volume * averageTradedPrice;

              // Rows whose status is C, R, T or Assigned keep their last incremental volumes and
              // are not updated.
              if (strOrderStatus != "C" && strOrderStatus != "R" && strOrderStatus != "T" && strOrderStatus != "Assigned")
              {
                // The NSE incremental volume is the current volume minus the base volume in the
                // row, for example 1000 − 400 = 600.
                NseBaseQty = clsBALCommon.gobjclsFunction.ConvertToDouble(fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[item].Index), fpMainSheet.Columns[NSEBaseVolume].Index].Text);
                fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[item].Index), fpMainSheet.Columns[NseIncrementalVol].Index].Value = volume - NseBaseQty;
                calcValue = (volume - NseBaseQty);

                // The value read here is the BSE incremental column, not a base volume, so
                // AllIncrementalVol becomes the sum of both incrementals, for example 600 + 250 =
                // 850.
                BseBaseQty = clsBALCommon.gobjclsFunction.ConvertToDouble(fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[item].Index), fpMainSheet.Columns[BseIncrementalVol].Index].Text);
                fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[item].Index), fpMainSheet.Columns[AllIncrementalVol].Index].Value = calcValue + BseBaseQty;
              }
              // The baseline is cleared for each row so that a value fetched for an earlier row
              // cannot leak into this one.
              prevVwapVol = 0;
              prevVwapPrice = 0;
              // VWAP work runs only while a start time is set and the end time is still empty,
              // which means the window is open.
              if (VwapEndTime == string.Empty && VwapStartTime != string.Empty)
              {
                // The baseline price and volume are looked up by OI number and exchange. A zero in
                // either one means no usable baseline exists.
                prevVwapPrice = GetVwapData(OiNumber, "NSE", VwapDataType.Price);
                prevVwapVol = GetVwapData(OiNumber, "NSE", VwapDataType.Volume);

                // Rows with spread indicator "SS" skip the per-exchange VWAP entirely, and their
                // VWAP cells keep whatever they held.
                if (SpreadIndicator != "SS")
                {
                  if (prevVwapPrice != 0 && prevVwapVol != 0)
                  {
                    // The VWAP covers only trading since the baseline. For example, with LTP 100,
                    // volume 1000, baseline price 99 and baseline volume 400, the value is 100000
                    // − 39600 = 60400 and the volume is 600, giving about 100.67. The result is
                    // formatted to the user's decimal setting.
                    totalVwapValue = (lastTradedPrice * volume) - (prevVwapPrice * prevVwapVol);
                    totalVol = (volume - prevVwapVol);
                    // This check avoids dividing by zero when the volume has not moved past the
                    // baseline. In that case the NseVwap cell keeps its previous value.
                    if (totalVol != 0)
                    {
                      fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[item].Index), fpMainSheet.Columns[NseVwap].Index].Value = clsBALCommon.gobjclsFunction.Moneyformat(Convert.ToString(totalVwapValue / totalVol), clsBALCommon.gobjclsVariable.UserDeimalPrcNetPosition);
                    }
                  }
                  else
                  {
                    // When no baseline exists, the current volume and LTP are recorded and then
                    // read back. If the stored volume equals the current volume, totalVol is 0 and
                    // no VWAP is written on this tick.
                    Update_Vwap_Price_Volume(OiNumber, exchange, volume, lastTradedPrice);
                    prevVwapPrice = GetVwapData(OiNumber, "NSE", VwapDataType.Price);
                    prevVwapVol = GetVwapData(OiNumber, "NSE", VwapDataType.Volume);
                    if (prevVwapPrice != 0 && prevVwapVol != 0)
                    {
                      totalVwapValue = (lastTradedPrice * volume) - (prevVwapPrice * prevVwapVol);
                      totalVol = (volume - prevVwapVol);
                      if (totalVol != 0)
                      {
                        fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[item].Index), fpMainSheet.Columns[NseVwap].Index].Value = clsBALCommon.gobjclsFunction.Moneyformat(Convert.ToString(totalVwapValue / totalVol), clsBALCommon.gobjclsVariable.UserDeimalPrcNetPosition);
                      }
                    }
                  }
                }
              }

            }
            else
            {
              // This path mirrors the NSE branch but writes the BSE columns. It accumulates into
              // totalValue and totalBseVol, so the EQUITY merge below can tell the two sides
              // apart.
              SetCellColorByValueAX(fpMainSheet.Rows[item].Index, fpMainSheet.Columns[BSEBidPrice].Index, fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[item].Index), fpMainSheet.Columns[BSEBidPrice].Index].Value, buyPrice, BuySellIndicator.Buy);
              fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[item].Index), fpMainSheet.Columns[BSEBidPrice].Index].Value = buyPrice;

              SetCellColorByValueAX(fpMainSheet.Rows[item].Index, fpMainSheet.Columns[BSEBidQuantity].Index, fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[item].Index), fpMainSheet.Columns[BSEBidQuantity].Index].Value, buyQuantity, BuySellIndicator.Buy);
              fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[item].Index), fpMainSheet.Columns[BSEBidQuantity].Index].Value = buyQuantity;

              SetCellColorByValueAX(fpMainSheet.Rows[item].Index, fpMainSheet.Columns[BSEAskPrice].Index, fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[item].Index), fpMainSheet.Columns[BSEAskPrice].Index].Value, sellPrice, BuySellIndicator.Sell);
              fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[item].Index), fpMainSheet.Columns[BSEAskPrice].Index].Value = sellPrice;

              SetCellColorByValueAX(fpMainSheet.Rows[item].Index, fpMainSheet.Columns[BSEAskQuantity].Index, fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[item].Index), fpMainSheet.Columns[BSEAskQuantity].Index].Value, sellQuantity, BuySellIndicator.Sell);
              fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[item].Index), fpMainSheet.Columns[BSEAskQuantity].Index].Value = sellQuantity;

              fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[item].Index), fpMainSheet.Columns[BSELtp].Index].Value = lastTradedPrice;
              fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[item].Index), fpMainSheet.Columns[BSEVolume].Index].Value = volume;
              fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[item].Index), fpMainSheet.Columns[BSEValue].Index].Value = volume * averageTradedPrice;

              // The same status filter applies as on the NSE path. Closed or assigned rows keep
              // their last incremental volumes.
              if (strOrderStatus != "C" && strOrderStatus != "R" && strOrderStatus != "T" && strOrderStatus != "Assigned")
              {
                BseBaseQty = clsBALCommon.gobjclsFunction.ConvertToDouble(fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[item].Index), fpMainSheet.Columns[BSEBaseVolume].Index].Text);
                fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[item].Index), fpMainSheet.Columns[BseIncrementalVol].Index].Value = volume - BseBaseQty;
                calcValue = (volume - BseBaseQty);

                // The NSE incremental column is read back here and added to the new BSE
                // incremental to form AllIncrementalVol, matching the NSE path.
                NseBaseQty = clsBALCommon.gobjclsFunction.ConvertToDouble(fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[item].Index), fpMainSheet.Columns[NseIncrementalVol].Index].Text);
                fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[item].Index), fpMainSheet.Columns[AllIncrementalVol].Index].Value = NseBaseQty + calcValue;
              }
              prevVwapPrice = 0;
              prevVwapVol = 0;
              // The window test and baseline logic match the NSE path but use the baseline stored
              // under "BSE".
              if (VwapEndTime == string.Empty && VwapStartTime != string.Empty)
              {
                prevVwapPrice = GetVwapData(OiNumber, "BSE", VwapDataType.Price);
                prevVwapVol = GetVwapData(OiNumber, "BSE", VwapDataType.Volume);

                if (SpreadIndicator != "SS")
                {
                  if (prevVwapPrice != 0 && prevVwapVol != 0)
                  {
                    // Example: with LTP 101, volume 500, baseline price 100 and baseline volume
                    // 300, the value is 50500 − 30000 = 20500 and the volume is 200, so BseVwap is
                    // 102.5.
                    totalValue = (lastTradedPrice * volume) - (prevVwapPrice * prevVwapVol);
                    totalBseVol = (volume - prevVwapVol);
                    if (totalBseVol != 0)
                    {
                      fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[item].Index), fpMainSheet.Columns[BseVwap].Index].Value = clsBALCommon.gobjclsFunction.Moneyformat(Convert.ToString(totalValue / totalBseVol), clsBALCommon.gobjclsVariable.UserDeimalPrcNetPosition);
                    }
                  }
                  else
                  {
                    // The BSE baseline is seeded the same way as the NSE one, and the write again
                    // depends on the volume having moved past it.
                    Update_Vwap_Price_Volume(OiNumber, "BSE", volume, lastTradedPrice);
                    prevVwapPrice = GetVwapData(OiNumber, "BSE", VwapDataType.Price);
                    prevVwapVol = GetVwapData(OiNumber, "BSE", VwapDataType.Volume);

                    if (prevVwapPrice != 0 && prevVwapVol != 0)
                    {
                      totalValue = (lastTradedPrice * volume) - (prevVwapPrice * prevVwapVol);
                      totalBseVol = (volume - prevVwapVol);
                      if (totalBseVol != 0)
                      {
                        fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[item].Index), fpMainSheet.Columns[BseVwap].Index].Value = clsBALCommon.gobjclsFunction.Moneyformat(Convert.ToString(totalValue / totalBseVol), clsBALCommon.gobjclsVariable.UserDeimalPrcNetPosition);
                      }
                    }

                  }
                }
              }
            }

            // Only rows whose Instrument cell reads "EQUITY" get a combined two-exchange VWAP.
            // Other rows copy the NSE value in the else branch.
            if (fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[item].Index), fpMainSheet.Columns[Instrument].Index].Text == "EQUITY")
            {
              // At this point, the totals for the exchange that sent this update are already set
              // by the branch above, or are still 0 if it skipped VWAP. This block fills in the
              // other exchange from its grid cells.
              if (VwapEndTime == string.Empty && VwapStartTime != string.Empty)
              {
                aveTradedPrice_Vwap = 0;

                // On a BSE update, the NSE side comes from the NSEValue and NSEVolume cells
                // written by the last NSE update, measured against the NSE baseline.
                if (exchange == "BSE")
                {
                  aveTradedPrice_Vwap = clsBALCommon.gobjclsFunction.ConvertToDouble(fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[item].Index), fpMainSheet.Columns[NSEValue].Index].Text);

                  prevVwapPrice = 0;
                  prevVwapVol = 0;

                  prevVwapPrice = GetVwapData(OiNumber, "NSE", VwapDataType.Price);
                  prevVwapVol = GetVwapData(OiNumber, "NSE", VwapDataType.Volume);

                  // If the NSE value cell is empty or zero, the NSE side stays 0 and the combined
                  // VWAP rests on the BSE side alone.
                  if (aveTradedPrice_Vwap != 0)
                  {
                    totalVwapValue = (aveTradedPrice_Vwap - (prevVwapPrice * prevVwapVol));
                    totalVol = (clsBALCommon.gobjclsFunction.ConvertToDouble(fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[item].Index), fpMainSheet.Columns[NSEVolume].Index].Text) - prevVwapVol);
                  }
                }
                else
                {
                  // On an NSE update, or any exchange other than "BSE", the BSE side is taken from
                  // the BSEValue and BSEVolume cells and the BSE baseline instead.
                  aveTradedPrice_Vwap = clsBALCommon.gobjclsFunction.ConvertToDouble(fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[item].Index), fpMainSheet.Columns[BSEValue].Index].Text);

                  prevVwapPrice = 0;
                  prevVwapVol = 0;

                  prevVwapPrice = GetVwapData(OiNumber, "BSE", VwapDataType.Price);
                  prevVwapVol = GetVwapData(OiNumber, "BSE", VwapDataType.Volume);

                  if (aveTradedPrice_Vwap != 0)
                  {
                    totalValue = (aveTradedPrice_Vwap - (prevVwapPrice * prevVwapVol));
                    totalBseVol = (clsBALCommon.gobjclsFunction.ConvertToDouble(fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[item].Index), fpMainSheet.Columns[BSEVolume].Index].Text) - prevVwapVol);
                  }
                }

                // Both the combined volume and the combined value must be non-zero, otherwise
                // AllVwap keeps its previous value. This also prevents dividing by zero.
                if ((totalVol + totalBseVol) != 0 && (totalVwapValue + totalValue) != 0)
                {
                  // The combined result is total value over total volume. For example, (20500 +
                  // 60400) / (200 + 600) = 80900 / 800 ≈ 101.13, formatted to the user's decimals.
                  fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[item].Index), fpMainSheet.Columns[AllVwap].Index].Value = clsBALCommon.gobjclsFunction.Moneyformat(Convert.ToString((totalValue + totalVwapValue) / (totalBseVol + totalVol)), clsBALCommon.gobjclsVariable.UserDeimalPrcNetPosition);
                }
              }
            }
            else
            {
              // For non-equity rows that are not "SS", AllVwap mirrors the NseVwap cell text as it
              // currently stands.
              if (SpreadIndicator != "SS")
              {
                fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[item].Index), fpMainSheet.Columns[AllVwap].Index].Text = fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[item].Index), fpMainSheet.Columns[NseVwap].Index].Text;
              }
            }
          }
          catch (Exception ex)
          {
            // A failure is logged and the loop moves on to the next row. Cells already written for
            // the failed row stay as they are.
            clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.APPLOG, "frmBlotter", "PaintDataForMBP", ex);
          }
        }
      }
      }
      finally
      {
        // The lock is released on every path, including when the token is not found.
        Monitor.Exit(blotterThread);
      }
    }
    #endregion
  }
}
