/*
 * Pushes market-data ticks into the blotter grid and offers helpers that read order-instruction
 * quantities and grid styling. PaintDataForSpread holds a lock on blotterThread, finds the row
 * keys for a security and exchange through token2tagMap, and writes that exchange's bid, ask, last
 * price, volume and traded value into each row. While a row's VWAP start time is set and its end
 * time is empty, it also computes VWAP since the start from a snapshot read with GetVwapData and
 * stored with Update_Vwap_Price_Volume. DisplayVWAPStartTime stamps that start time, so it opens
 * the window PaintDataForSpread checks.
 */
using RaldeVia.MiraVex;
using FarPoint.Win.Spread;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;


namespace EvtaNo.BNCSUI
{
    public partial class frmBlotter : Form
    {
        /// <summary>
        /// Maps a token, the security id followed by the trimmed exchange name (for example "1234"
        /// and "NSE" give "1234NSE"), to the row keys painted for it, so one tick can update
        /// several rows.
        /// </summary>
        Dictionary<string, List<string>> token2tagMap;
        /// <summary>
        /// Font family, size and style that GetBlottterFont builds a font from when the active row
        /// has no font of its own.
        /// </summary>
        string userDefFontFamily;
        float userDefFontSize;
        FontStyle userDefFonStyle;
        #region "private constant"

        /// <summary>
        /// Column tags used as keys into fpMainSheet.Columns; PreviousQuantity, ExecutedQty and
        /// OrdOutQty are subtracted in OI_OutstandingQty, and the base volumes are subtracted from
        /// tick volume to give the incremental volumes.
        /// </summary>
        const string PreviousQuantity = "OIB_PREV_EXEC_QTY";
        const string NSEBaseVolume = "OIB_NSEBASE_VOL";
        const string BSEBaseVolume = "OIB_BSEBASE_VOL";
        const string ExecutedQty = "OIB_TOT_EXEC_QTY";
        const string OrdOutQty = "OrdOutQty";
        /// <summary>
        /// The VWAP window: VWAP cells are computed only while VwapStart has text and VwapEnd is
        /// empty, and DisplayVWAPStartTime fills VwapStart.
        /// </summary>
        const string VwapStart = "OIB_VWAPST";
        const string VwapEnd = "OIB_VWAPET";

        /// <summary>
        /// Holds volume times average traded price for the NSE side; BSE ticks read it back to
        /// build the combined VWAP.
        /// </summary>
        const string NSEValue = "NSEValue";

        const string BSEValue = "BSEValue";

        /// <summary>
        /// Each exchange's volume above its base volume, with AllIncrementalVol holding the sum of
        /// the two.
        /// </summary>
        const string NseIncrementalVol = "NseIncrementalVol";
        const string BseIncrementalVol = "BseIncrementalVol";
        const string AllIncrementalVol = "AllIncrementalVol";

        /// <summary>
        /// VWAP since start for each exchange and combined; values are stored as Moneyformat
        /// strings, not numbers.
        /// </summary>
        const string NseVwap = "OIB_dNseVWAvgPrice";
        const string BseVwap = "OIB_dBseVWAvgPrice";
        const string AllVwap = "OIB_dAllVWAvgPrice";


        #endregion
        #region "private member"

        /// <summary>
        /// Spread control whose font and fore color FontSize sets; the row-level settings go on
        /// fpMainSheet.
        /// </summary>
        private FarPoint.Win.Spread.FpSpread fpMainSpread;

        #endregion

        #region "private Spread event"

        /// <summary>
        /// Paints one tick into every row mapped to exchangeSecuityId plus exchange, writing the
        /// NSE columns when exchange is "NSE" and the BSE columns for any other value. Rows are
        /// processed one at a time, each inside its own try, so a failing row is logged and the
        /// rest still paint.
        /// </summary>
        private void PaintDataForSpread(string exchange, string exchangeSecuityId,
            string marketType, double buyPrice, int buyQuantity, double sellPrice, int sellQuantity,
            double lastTradedPrice, double volume, double averageTradedPrice)
        {

            // Serializes painting with any other code that locks blotterThread; the finally at the
            // end releases it even when no row matches.
            Monitor.Enter(blotterThread);
            try
            {
            List<string> tempoiArr = new List<string>();
            string token;
            double nsebasevoldefault = 0;
            double bsebasevoldefault = 0;
            double tnseVolVAP = 0;
            double tbseVolVAP = 0;
            double bse_Daynseincvol = 0;
            double nse_Daybseincvol = 0;
            double nseVolume = 0;
            double bseVolume = 0;
            double NSEGTVol = 0;
            double BSEGTVol = 0;
            double nse_vwap = 0;
            double nse_vwap_x_vol = 0;

            string oioemSpreadInd;
            string vwapEndtime = string.Empty, vwapStarttime = string.Empty;
            double oion;
            string oiStatus;
            double tnseVolVAP1;
            // Reset for each row so one row's since-start value and quantity never feed the next
            // row's combined VWAP.
            double tnseQtyVtc = 0;
            double tbseQtyVtc = 0;

            token = (exchangeSecuityId.ToString() + exchange.Trim());
            // An unknown token paints nothing.
            if (token2tagMap.ContainsKey(token))
            {
                
                foreach (string key in token2tagMap[token])
                {
                    try
                    {
                        tnseVolVAP = 0;
                        tbseVolVAP = 0;
                        tnseQtyVtc = 0;
                        tbseQtyVtc = 0;
                        // Each cell access converts the row key's model index to a view index
                        // before indexing Cells; the OI number, status, spread indicator and VWAP
                        // window read here steer every branch below.
                        oion = clsBALCommon.gobjclsFunction.ConvertToDouble(fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[key].Index), fpMainSheet.Columns[OINumber].Index].Text);
                        oiStatus = fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[key].Index), fpMainSheet.Columns["OIB_STATUS"].Index].Text;
                        oioemSpreadInd = fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[key].Index), fpMainSheet.Columns[SPREAD_IND].Index].Text;

                        vwapEndtime = fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[key].Index), fpMainSheet.Columns[VwapEnd].Index].Text;
                        vwapStarttime = fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[key].Index), fpMainSheet.Columns[VwapStart].Index].Text;
                        // If data is coming for NSE then paint it on the respective cells
                        if (exchange == "NSE")
                        {
                            // The old cell value is passed to SetCellColorByValueAX before the new
                            // value is written, so the color call must stay ahead of the
                            // assignment or it would compare the new value with itself.
                            SetCellColorByValueAX(fpMainSheet.Rows[key].Index, fpMainSheet.Columns[NSEBidPrice].Index,
                               fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[key].Index), fpMainSheet.Columns[NSEBidPrice].Index].Value, buyPrice, BuySellIndicator.Buy);
                            fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[key].Index), fpMainSheet.Columns[NSEBidPrice].Index].Value = buyPrice;
                            SetCellColorByValueAX(fpMainSheet.Rows[key].Index, fpMainSheet.Columns[NSEBidQuantity].Index,
                                fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[key].Index), fpMainSheet.Columns[NSEBidQuantity].Index].Value, buyQuantity, BuySellIndicator.Buy);
                            fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[key].Index), fpMainSheet.Columns[NSEBidQuantity].Index].Value = buyQuantity;
                            SetCellColorByValueAX(fpMainSheet.Rows[key].Index, fpMainSheet.Columns[NSEAskPrice].Index,
                                fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[key].Index), fpMainSheet.Columns[NSEAskPrice].Index].Value, sellPrice, BuySellIndicator.Sell);
                            fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[key].Index), fpMainSheet.Columns[NSEAskPrice].Index].Value = sellPrice;
                            SetCellColorByValueAX(fpMainSheet.Rows[key].Index, fpMainSheet.Columns[NSEAskQuantity].Index,
                                fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[key].Index), fpMainSheet.Columns[NSEAskQuantity].Index].Value, sellQuantity, BuySellIndicator.Sell);
                            fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[key].Index), fpMainSheet.Columns[NSEAskQuantity].Index].Value = sellQuantity;
                            // Last price, volume and traded value are written without a color
                            // call.
                            fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[key].Index), fpMainSheet.Columns[NSELtp].Index].Value = lastTradedPrice;
                            fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[key].Index), fpMainSheet.Columns[NSEVolume].Index].Value = volume;
                            // Traded value is volume times average price, e.g. 15000 × 101 =
                            // 1,515,000.
                            fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[key].Index), fpMainSheet.Columns[NSEValue].Index].Value = volume * averageTradedPrice;
                            // Incremental volumes are refreshed only for statuses other than "C",
                            // "R", "T" and "Assigned"; for those rows the cells keep their last
                            // values.
                            if (oiStatus != "C" && oiStatus != "R" && oiStatus != "T" && oiStatus!="Assigned")
                            {
                                // E.g. volume 15000 and base 10000 give an NSE increment of 5000;
                                // with a BSE increment of 2000 already in its cell,
                                // AllIncrementalVol becomes 7000.
                                nsebasevoldefault = clsBALCommon.gobjclsFunction.ConvertToDouble(fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[key].Index), fpMainSheet.Columns[NSEBaseVolume].Index].Text);
                                fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[key].Index), fpMainSheet.Columns[NseIncrementalVol].Index].Value = (volume - nsebasevoldefault);

                                nse_Daybseincvol = (volume - nsebasevoldefault);
                                // Here nse_Daybseincvol holds the NSE increment just computed and
                                // bse_Daynseincvol the BSE increment read back from its cell.
                                bse_Daynseincvol = clsBALCommon.gobjclsFunction.ConvertToDouble(fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[key].Index), fpMainSheet.Columns[BseIncrementalVol].Index].Text);
                                fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[key].Index), fpMainSheet.Columns[AllIncrementalVol].Index].Value = (nse_Daybseincvol + bse_Daynseincvol);
                            }

                            nse_vwap = 0;
                            nse_vwap_x_vol = 0;
                            // VWAP work runs only inside the open window; outside it the VWAP
                            // cells are left as they are.
                            if ((vwapEndtime == string.Empty) && (vwapStarttime != string.Empty))
                            {
                                // The Price read is the snapshot price and the Volume read the
                                // snapshot volume stored for this OI number and exchange, so
                                // nse_vwap_x_vol holds a price and nse_vwap a volume.
                                nse_vwap_x_vol = GetVwapData(oion, "NSE", VwapDataType.Price);
                                nse_vwap = GetVwapData(oion, "NSE", VwapDataType.Volume);

                                // Rows whose spread indicator is "SS" get no per-exchange VWAP.
                                if (oioemSpreadInd != "SS")
                                {
                                    // Zero in either value means no snapshot yet, which sends
                                    // control to the else branch that records one.
                                    if (nse_vwap_x_vol != 0 && nse_vwap != 0)
                                    {
                                        // This is the VWAP since the start: (ATP x volume -
                                        // startVWAP x startVolume) / (volume - startVolume). For
                                        // example, ATP 101, volume 15000, start 100 and 10000 give
                                        // (1515000 - 1000000) / 5000 = 103.
                                        tnseVolVAP = ((averageTradedPrice * volume) - (nse_vwap_x_vol * nse_vwap));
                                        tnseQtyVtc = (volume - nse_vwap);
                                        // Volume equal to the snapshot volume would divide by
                                        // zero, so the cell keeps its previous VWAP until volume
                                        // moves.
                                        if (tnseQtyVtc != 0)
                                        {
                                            // Formatted to the decimal count in
                                            // UserDeimalPrcNetPosition.
                                            fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[key].Index), fpMainSheet.Columns[NseVwap].Index].Value = clsBALCommon.gobjclsFunction.Moneyformat(Convert.ToString(tnseVolVAP / tnseQtyVtc), clsBALCommon.gobjclsVariable.UserDeimalPrcNetPosition);
                                        }
                                    }
                                    else
                                    {
                                        // The first tick after the start records the current
                                        // volume and ATP as the snapshot, and the snapshot is read
                                        // back again. Volume then equals the snapshot volume, so
                                        // no VWAP is painted until volume moves.
                                        Update_Vwap_Price_Volume(oion, exchange, volume, averageTradedPrice);
                                        nse_vwap_x_vol = GetVwapData(oion, "NSE", VwapDataType.Price);
                                        nse_vwap = GetVwapData(oion, "NSE", VwapDataType.Volume);
                                        if (nse_vwap_x_vol != 0 && nse_vwap != 0)
                                        {
                                            tnseVolVAP = ((averageTradedPrice * volume) - (nse_vwap_x_vol * nse_vwap));
                                            tnseQtyVtc = (volume - nse_vwap);
                                            if (tnseQtyVtc != 0)
                                            {
                                                fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[key].Index), fpMainSheet.Columns[NseVwap].Index].Value = clsBALCommon.gobjclsFunction.Moneyformat(Convert.ToString(tnseVolVAP / tnseQtyVtc), clsBALCommon.gobjclsVariable.UserDeimalPrcNetPosition);
                                            }
                                        }
                                    }
                                }
                            }
                        }
                        else
                        {
                            // incase of BSE paint all the values with the BSE columns
                            SetCellColorByValueAX(fpMainSheet.Rows[key].Index, fpMainSheet.Columns[BSEBidPrice].Index,
                                fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[key].Index), fpMainSheet.Columns[BSEBidPrice].Index].Value, buyPrice, BuySellIndicator.Buy);
                            fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[key].Index), fpMainSheet.Columns[BSEBidPrice].Index].Value = buyPrice;
                            SetCellColorByValueAX(fpMainSheet.Rows[key].Index, fpMainSheet.Columns[BSEBidQuantity].Index,
                                fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[key].Index), fpMainSheet.Columns[BSEBidQuantity].Index].Value, buyQuantity, BuySellIndicator.Buy);
                            fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[key].Index), fpMainSheet.Columns[BSEBidQuantity].Index].Value = buyQuantity;
                            SetCellColorByValueAX(fpMainSheet.Rows[key].Index, fpMainSheet.Columns[BSEAskPrice].Index,
                                fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[key].Index), fpMainSheet.Columns[BSEAskPrice].Index].Value, sellPrice, BuySellIndicator.Sell);
                            fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[key].Index), fpMainSheet.Columns[BSEAskPrice].Index].Value = sellPrice;
                            SetCellColorByValueAX(fpMainSheet.Rows[key].Index, fpMainSheet.Columns[BSEAskQuantity].Index,
                                fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[key].Index), fpMainSheet.Columns[BSEAskQuantity].Index].Value, sellQuantity, BuySellIndicator.Sell);
                            fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[key].Index), fpMainSheet.Columns[BSEAskQuantity].Index].Value = sellQuantity;

                            fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[key].Index), fpMainSheet.Columns[BSELtp].Index].Value = lastTradedPrice;

                            fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[key].Index), fpMainSheet.Columns[BSEVolume].Index].Value = volume;
                            // Same traded value as the NSE side, kept in BSEValue for the combined
                            // VWAP.
                            fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[key].Index), fpMainSheet.Columns[BSEValue].Index].Value = (volume * averageTradedPrice);
                            if (oiStatus != "C" && oiStatus != "R" && oiStatus != "T" && oiStatus != "Assigned")
                            {   
                                // The two locals swap roles here: nse_Daybseincvol holds the BSE
                                // increment and bse_Daynseincvol the NSE increment read back, so
                                // the sum matches the NSE branch.
                                bsebasevoldefault = clsBALCommon.gobjclsFunction.ConvertToDouble(fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[key].Index), fpMainSheet.Columns[BSEBaseVolume].Index].Text);
                                fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[key].Index), fpMainSheet.Columns[BseIncrementalVol].Index].Value = (volume - bsebasevoldefault);
                                nse_Daybseincvol = (volume - bsebasevoldefault);
                                bse_Daynseincvol = clsBALCommon.gobjclsFunction.ConvertToDouble(fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[key].Index), fpMainSheet.Columns[NseIncrementalVol].Index].Text);
                                fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[key].Index), fpMainSheet.Columns[AllIncrementalVol].Index].Value = (nse_Daybseincvol + bse_Daynseincvol);
                            }

                            nse_vwap = 0;
                            nse_vwap_x_vol = 0;
                            if ((vwapEndtime == string.Empty) && (vwapStarttime != string.Empty))
                            {
                                // The literal "BSE" is used for both reads and the snapshot write
                                // below, so the snapshot is stored and read under the same name.
                                nse_vwap_x_vol = GetVwapData(oion, "BSE", VwapDataType.Price);
                                nse_vwap = GetVwapData(oion, "BSE", VwapDataType.Volume);
                                if (oioemSpreadInd != "SS")
                                {
                                    if (nse_vwap_x_vol != 0 && nse_vwap != 0)
                                    {
                                        // E.g. ATP 104, volume 6000, snapshot price 105 and volume
                                        // 4000 give (624000 − 420000) / 2000 = 102.
                                        tbseVolVAP = ((averageTradedPrice * volume) - (nse_vwap_x_vol * nse_vwap));
                                        tbseQtyVtc = (volume - nse_vwap);
                                        if (tbseQtyVtc != 0)
                                        {
                                            fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[key].Index), fpMainSheet.Columns[BseVwap].Index].Value = clsBALCommon.gobjclsFunction.Moneyformat(Convert.ToString(tbseVolVAP / tbseQtyVtc), clsBALCommon.gobjclsVariable.UserDeimalPrcNetPosition);
                                        }
                                    }
                                    else
                                    {
                                        Update_Vwap_Price_Volume(oion, "BSE", volume, averageTradedPrice);
                                        nse_vwap_x_vol = GetVwapData(oion, "BSE", VwapDataType.Price);
                                        nse_vwap = GetVwapData(oion, "BSE", VwapDataType.Volume);
                                        if (nse_vwap_x_vol != 0 && nse_vwap != 0)
                                        {
                                            tbseVolVAP = ((averageTradedPrice * volume) - (nse_vwap_x_vol * nse_vwap));
                                            tbseQtyVtc = (volume - nse_vwap);
                                            if (tbseQtyVtc != 0)
                                            {
                                                fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[key].Index), fpMainSheet.Columns[BseVwap].Index].Value = clsBALCommon.gobjclsFunction.Moneyformat(Convert.ToString(tbseVolVAP / tbseQtyVtc), clsBALCommon.gobjclsVariable.UserDeimalPrcNetPosition);
                                            }
                                        }

                                    }
                                }

                            }

                        }
                        // Only "EQUITY" rows get a combined two-exchange VWAP; other rows copy the
                        // NSE VWAP text instead.
                        if (fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[key].Index), fpMainSheet.Columns[Instrument].Index].Text == "EQUITY")
                        {
                            if (vwapEndtime == string.Empty && vwapStarttime != string.Empty)
                            {

                                tnseVolVAP1 = 0;
                                // On a BSE tick the BSE side comes from the branch above and the
                                // NSE side is rebuilt from the stored NSE value and volume cells
                                // less the NSE snapshot.
                                if (exchange == "BSE")
                                {
                                    tnseVolVAP1 = clsBALCommon.gobjclsFunction.ConvertToDouble(fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[key].Index), fpMainSheet.Columns[NSEValue].Index].Text);
                                    NSEGTVol = 0;
                                    nseVolume = 0;
                                    NSEGTVol = GetVwapData(oion, "NSE", VwapDataType.Price);
                                    nseVolume = GetVwapData(oion, "NSE", VwapDataType.Volume);
                                    // A zero stored value leaves the other side at zero from the
                                    // per-row reset, so the combined VWAP uses only this tick's
                                    // exchange.
                                    if (tnseVolVAP1 != 0)
                                    {
                                        // NSEGTVol holds the snapshot price and nseVolume the
                                        // snapshot volume; e.g. 1,515,000 − 100 × 10000 = 515,000
                                        // over 15000 − 10000 = 5000.
                                        tnseVolVAP = tnseVolVAP1 - (NSEGTVol * nseVolume);
                                        tnseQtyVtc = (clsBALCommon.gobjclsFunction.ConvertToDouble(fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[key].Index), fpMainSheet.Columns[NSEVolume].Index].Text) - nseVolume);

                                    }

                                }
                                else
                                {
                                    // On any non-BSE tick the roles flip: the BSE side is rebuilt
                                    // from its stored cells and snapshot.
                                    tnseVolVAP1 = clsBALCommon.gobjclsFunction.ConvertToDouble(fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[key].Index), fpMainSheet.Columns[BSEValue].Index].Text);
                                    BSEGTVol = 0;
                                    bseVolume = 0;
                                    BSEGTVol = GetVwapData(oion, "BSE", VwapDataType.Price);
                                    bseVolume = GetVwapData(oion, "BSE", VwapDataType.Volume);
                                    if (tnseVolVAP1 != 0)
                                    {
                                        tbseVolVAP = tnseVolVAP1 - (BSEGTVol * bseVolume);
                                        tbseQtyVtc = (clsBALCommon.gobjclsFunction.ConvertToDouble(fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[key].Index), fpMainSheet.Columns[BSEVolume].Index].Text) - bseVolume);

                                    }
                                }
                                // Both the combined quantity and the combined value must be
                                // nonzero, or the cell keeps its previous text.
                                if (((tnseQtyVtc + tbseQtyVtc) != 0) && ((tnseVolVAP + tbseVolVAP) != 0))
                                {
                                    // E.g. NSE 515,000 over 5000 and BSE 206,000 over 2000 give
                                    // 721,000 / 7000 = 103.
                                    fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[key].Index), fpMainSheet.Columns[AllVwap].Index].Value = clsBALCommon.gobjclsFunction.Moneyformat(Convert.ToString((tbseVolVAP + tnseVolVAP) / (tbseQtyVtc + tnseQtyVtc)), clsBALCommon.gobjclsVariable.UserDeimalPrcNetPosition);
                                }
                            }

                        }
                        else
                        {
                            // Copies the NSE VWAP text on ticks from either exchange; "SS" rows
                            // are left untouched.
                            if (oioemSpreadInd != "SS")
                                fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[key].Index), fpMainSheet.Columns[AllVwap].Index].Text = fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[key].Index), fpMainSheet.Columns[NseVwap].Index].Text;

                        }
                    }
                    catch (Exception exc)
                    {
                        // Logged as critical for this row only; the loop goes on to the next key.
                        clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Order, "frmBlotter", "PaintDataForSpread", exc, string.Empty, clsConstantsEnums.EnumCriticality.Critical, clsConstantsEnums.EnumRespOutputColor.Red, "To be decided", clsConstantsEnums.EnumRequestType.Reply);
                    }


                }
            }
            }
            finally
            {
                Monitor.Exit(blotterThread);
            }
        }


        #endregion

        #region "public function"

        /// <summary>
        /// Returns true only when the available quantity is at least MQty, e.g. 500 available
        /// passes for 500 but fails for 501; an exception is logged and gives false.
        /// </summary>
        public bool Check_OutQty(double oiNumber, long MQty)
        {
            bool funReturnValue = false;
            try
            {
                if (clsBALCommon.gobjclsorderBlotter.GetOIAvailQuantity(oiNumber) >= MQty)
                {
                    funReturnValue = true;
                }
            }
            catch (Exception exc)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Order, "frmModCanSliceOrder-Check_OutQty", "Exception", exc, string.Empty, clsConstantsEnums.EnumCriticality.Debug, clsConstantsEnums.EnumRespOutputColor.Red, string.Empty, clsConstantsEnums.EnumRequestType.Reply);
            }
            return funReturnValue;
        }
        /// <summary>
        /// Returns the outstanding quantity for an OI number, or 0 when it has no row, the row's OI
        /// cell text differs from oiNumber.ToString(), or an exception is logged.
        /// </summary>
        public double OI_OutstandingQty(double oiNumber)
        {
            double funReturnValue = 0;
            try
            {
                if (tag2tagMap.ContainsKey(oiNumber))
                {
                    string rowNo = tag2tagMap[oiNumber];
                    // The row found through tag2tagMap is used only if its OI cell text matches
                    // exactly, so a mapping to a row now holding another OI yields 0.
                    if (oiNumber.ToString() == fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[rowNo].Index), fpMainSheet.Columns[OINumber].Index].Text)
                    {
                        int AlgoOI;
                        // Only the "NONALGO" result is computed from the grid; any other result
                        // takes the available quantity from the order blotter instead, and AlgoOI
                        // is not read.
                        if (clsBALCommon.gobjclsAlgo.AlgoBoundOI(oiNumber, false, out AlgoOI) == "NONALGO")
                        {
                            {
                                // Order quantity less previous executed, total executed and order
                                // outstanding quantities, each subtracted only when its cell has
                                // text; e.g. 1000 − 200 − 300 − 100 = 400.
                                funReturnValue = clsBALCommon.gobjclsFunction.ConvertToDouble(fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[rowNo].Index), fpMainSheet.Columns[OrderQuantity].Index].Text);
                                if (fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[rowNo].Index), fpMainSheet.Columns[PreviousQuantity].Index].Text != string.Empty)
                                {
                                    funReturnValue -= clsBALCommon.gobjclsFunction.ConvertToDouble(fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[rowNo].Index), fpMainSheet.Columns[PreviousQuantity].Index].Text);
                                }
                                if (fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[rowNo].Index), fpMainSheet.Columns[ExecutedQty].Index].Text != string.Empty)
                                {
                                    funReturnValue -= clsBALCommon.gobjclsFunction.ConvertToDouble(fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[rowNo].Index), fpMainSheet.Columns[ExecutedQty].Index].Text);
                                }
                                if (fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[rowNo].Index), fpMainSheet.Columns[OrdOutQty].Index].Text != string.Empty)
                                {
                                    funReturnValue -= clsBALCommon.gobjclsFunction.ConvertToDouble(fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[rowNo].Index), fpMainSheet.Columns[OrdOutQty].Index].Text);
                                }
                            }
                        }
                        else
                        {
                            funReturnValue = clsBALCommon.gobjclsorderBlotter.GetOIAvailQuantity(oiNumber);
                        }
                    }
                }
            }
            catch (Exception exc)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Order, "frmModCanSliceOrder-Check_OutQty", "Exception", exc, string.Empty, clsConstantsEnums.EnumCriticality.Debug, clsConstantsEnums.EnumRespOutputColor.Red, string.Empty, clsConstantsEnums.EnumRequestType.Reply);
            }
            return funReturnValue;
        }

        /// <summary>
        /// Applies a font, fore color and row height to the sheet, walking rows by position from
        /// row 0 and stopping at the first row with an empty ExchangeId cell.
        /// </summary>
        public void FontSize(Font lffont, Color ifforeColor, float height)
        {
            int iCounter = 0;
            this.fpMainSheet.DefaultStyle.ResetFont();
            this.fpMainSpread.Font = lffont;
            this.fpMainSpread.ResumeLayout();
            this.fpMainSpread.ForeColor = ifforeColor;
            // The foreach only bounds the loop; iCounter is the row index actually used, and cells
            // are addressed by that index with no view conversion.
            foreach (FarPoint.Win.Spread.Row row in fpMainSheet.Rows)
            {
                string exchId = fpMainSheet.Cells[iCounter, fpMainSheet.Columns[ExchangeId].Index].Text;
                // The ExchangeId cell gets the font before the empty check, so even the stopping
                // row has it.
                fpMainSheet.Cells[iCounter, fpMainSheet.Columns[ExchangeId].Index].Font = lffont;
                if (exchId == string.Empty)
                {
                    break;
                }
                else
                {
                    fpMainSheet.Rows[iCounter].ForeColor = ifforeColor;
                    fpMainSheet.Rows[iCounter].Height = height;
                    fpMainSheet.Rows[iCounter].Font = lffont;

                }
                iCounter = iCounter + 1;
            }
        }
        /// <summary>
        /// Sets only the first column-header row, to a bold font with the given name and size.
        /// </summary>
        public void HeaderFontSize(Font lheaderfont)
        {
            fpMainSheet.ColumnHeader.Rows[0].Font = new Font(lheaderfont.Name, lheaderfont.Size, System.Drawing.FontStyle.Bold);
        }
        /// <summary>
        /// Both alternating-row entries get the same color, so every row shows that one back color.
        /// </summary>
        public void SetAlternatingRowColor(Color color2)
        {
            Color backcolor1 = color2;
            fpMainSheet.AlternatingRows[0].BackColor = backcolor1;
            fpMainSheet.AlternatingRows[1].BackColor = color2;
        }
        /// <summary>
        /// Reads the first alternating-row color, which SetAlternatingRowColor sets.
        /// </summary>
        public Color GetBlottterBackColor()
        {
            return fpMainSheet.AlternatingRows[0].BackColor;
        }
        /// <summary>
        /// Reads row 0, one of the rows FontSize colors.
        /// </summary>
        public Color GetBlottterForeColor()
        {
            return fpMainSheet.Rows[0].ForeColor;
        }
        /// <summary>
        /// Returns the active row's font, or builds a new Font from the user-defined fields when it
        /// has none.
        /// </summary>
        public Font GetBlottterFont()
        {

            if (fpMainSheet.ActiveRow.Font != null)
                return fpMainSheet.ActiveRow.Font;
            else
                return new Font(userDefFontFamily,
                    userDefFontSize, userDefFonStyle);
        }
        /// <summary>
        /// Row 0 height, one of the heights FontSize sets.
        /// </summary>
        public float GetBlotterHeight()
        {
            return fpMainSheet.Rows[0].Height;
        }

        /// <summary>
        /// Returns the first character of the Source cell for the OI's row, or '0' when oino is 0,
        /// GetRowNo finds no row, or an error is logged; an empty Source cell makes Substring
        /// throw, which also yields '0'.
        /// </summary>
        public char GetHandleinstruction(double oino)
        {
            char Hndlinst = '0';
            string rowNo = string.Empty;
            try
            {
                if (oino != 0)
                {
                    rowNo = GetRowNo(oino);
                    if (rowNo != string.Empty)
                    { Hndlinst = fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[rowNo].Index), fpMainSheet.Columns[Source].Index].Text.Substring(0, 1)[0]; }
                }
            }
            catch (Exception exc)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Order, "GetOINumber", string.Empty, exc, string.Empty, clsConstantsEnums.EnumCriticality.Critical, clsConstantsEnums.EnumRespOutputColor.Red, string.Empty, clsConstantsEnums.EnumRequestType.Reply);
            }
            return Hndlinst;


        }
        /// <summary>
        /// Stamps the VWAP start time on carried-forward deal rows that match the requested
        /// instrument group and whose exchange session is open, which opens the VWAP window
        /// PaintDataForSpread checks. The session flags are read once on entry.
        /// </summary>
        public void DisplayVWAPStartTime(string instrument)
        {  
            int iCounter;
            string strSQL;
            double dOin;
            string strExch;
            string strInstr;
            bool lblnBSE = clsConstantsEnums.gbBseOpenSession;
            bool lblnNSE = clsConstantsEnums.gbNseOpenSession;
            try
            {
                // Rows are read by index up to NonEmptyRowCount, without view conversion.
                for (iCounter = 0; iCounter < fpMainSheet.NonEmptyRowCount; iCounter++)
                {
                    {
                        if (fpMainSheet.Cells[iCounter, fpMainSheet.Columns[VwapType].Index].Text == "Deal-DayEnd" ||
                            fpMainSheet.Cells[iCounter, fpMainSheet.Columns[VwapType].Index].Text == "Deal-Rept")
                        {
                            if (fpMainSheet.Cells[iCounter, fpMainSheet.Columns[CarryForward].Index].Text == "Y")
                            {
                                dOin = clsBALCommon.gobjclsFunction.ConvertToDouble(fpMainSheet.Cells[iCounter, fpMainSheet.Columns[OINumber].Index].Text);
                                strExch = fpMainSheet.Cells[iCounter, fpMainSheet.Columns[ExchangeId].Index].Text;
                                strInstr = fpMainSheet.Cells[iCounter, fpMainSheet.Columns[Instrument].Index].Text;
                                // "EQUITY" as the argument selects equity rows; any other value
                                // selects all non-equity rows.
                                if (((strInstr == "EQUITY" && instrument == "EQUITY") ||
                                    (strInstr != "EQUITY" && instrument != "EQUITY")))
                                {
                                    // Since && binds tighter than ||, the clsVariables flags
                                    // qualify only the "ALL" case; a "BSE" or "NSE" row needs just
                                    // its own session flag.
                                    if ((strExch == "BSE" & lblnBSE) || (strExch == "NSE" & lblnNSE) ||
                                        (strExch == "ALL" & lblnBSE & lblnNSE) && clsVariables.gblnNSE && clsVariables.gblnBSE)
                                    {
                                        // A start time already present is kept, so repeated calls
                                        // stamp each row once.
                                        if (fpMainSheet.Cells[iCounter, fpMainSheet.Columns[VwapStart].Index].Text == string.Empty)
                                        {
                                            // The grid gets a 12-hour time of day while the
                                            // database gets the full DateTime.Now text from a
                                            // separate clock read.
                                            fpMainSheet.Cells[iCounter, fpMainSheet.Columns[VwapStart].Index].Text = DateTime.Now.ToString("hh:mm:ss tt");
                                            strSQL = "Update ORDER_INSTRUCTION set OIB_VWAPST= '" + System.DateTime.Now.ToString() + "'";

                                            strSQL = strSQL + " where ";
                                            strSQL = strSQL + " OIB_INT_ORDINSTRUCT_ID = " + dOin.ToString() + " And ";
                                            // Limits the update to the instruction row with the
                                            // highest OIB_SL_NO for this OI.
                                            strSQL = strSQL + " OIB_SL_NO = (select max(OIB_SL_NO) from  ORDER_INSTRUCTION where  OIB_INT_ORDINSTRUCT_ID = " + dOin.ToString() + " ) ";
                                            clsBALCommon.gobjclsFunction.ExecuteReader(strSQL);


                                        }
                                    }


                                }
                            }
                        }
                    }

                }
            }
            catch (Exception exc)
            {
                // The try wraps the whole loop, so one exception stops stamping for all rows after
                // it.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Order, "frmBlotter-DisplayVWAPEndTime", "frmBlotter-DisplayVWAPEndTime", exc, string.Empty, clsConstantsEnums.EnumCriticality.Debug, clsConstantsEnums.EnumRespOutputColor.Red, string.Empty, clsConstantsEnums.EnumRequestType.Reply);
            }
        }
        #endregion
    }
}
