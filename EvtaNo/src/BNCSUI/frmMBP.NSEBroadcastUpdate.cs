/*
 * Copies one instrument's market-by-price broadcast into the form's buy and sell depth grids and
 * its quote text boxes. It updates only when the instrument's segment is neither "F" nor "C", and
 * only for broadcast entries whose token matches the security ID the form is showing. For each
 * matching entry it takes the mbpThread monitor and writes five price levels per side. It adds up
 * the shown quantities and quantity-weighted prices for a totals row, then fills high, low,
 * average, previous close, percent change, last trade and volume fields. For futures it also
 * computes annualised buy and sell cost-of-carry against the last traded price. Any exception
 * releases the monitor if it is held and is logged, so a bad packet never reaches the caller.
 */
namespace EvtaNo.BNCSUI
{
    using System;
    using System.Globalization;
    using System.Windows.Forms;
    using RaldeVia.MiraVex;
    using FarPoint.Win.Spread;

    public partial class frmMBP : Form
    {
        // UPDATE FROM NSE BROADCAST
        public void UpdateFromNSEBroadcast(RaldeVia.DrataVex.BcastLib.BroadcastStructures.INT_MBP_BCAST lobjMBP)
        {
            // Records whether this call currently holds the mbpThread monitor, so the catch block
            // exits it only when it was entered. Exiting a monitor that is not held would throw
            // inside the handler.
            bool lbLocked = false;
            try
            {
                // Filled by DateTime.TryParse further down. If parsing fails it stays
                // DateTime.MinValue, so the day count comes out negative and the carry-cost label
                // is blanked.
                DateTime lExpDate;

                // These four accumulate the five shown levels per side. Quantities are summed and
                // prices are summed as price times quantity, so dividing gives a volume-weighted
                // average price for grid row 5.
                long lBuyQty = 0;
                long lSellQty = 0;
                Double lBuyPrice = 0;
                Double lSellPrice = 0;
                // llopCount is the grid row being written (0 to 4), and llopBuy indexes the
                // broadcast's data array.
                int llopCount = 0;
                int llopBuy = 0;
                string segment;

                // Looks up the segment code for the instrument name currently shown in cboInst,
                // and that code drives every branch below.
                segment = clsBALCommon.gobjclsVariable.GetSegment[cboInst.Text];

                // The whole update runs only for segments other than "F" and "C". For those two
                // codes the method does nothing beyond this lookup.
                if (segment != "F" && segment != "C")
                {

                    // A broadcast can carry several instruments. Only the first NoOfRecords
                    // entries are scanned, and only entries whose token, as a string, equals
                    // mstrNSEExchSecID change the form. If two entries match, the second
                    // overwrites the first one's cells.
                    for (llopBuy = 0; llopBuy < lobjMBP.NoOfRecords; llopBuy++)
                    {
                        // The comparison is a string comparison, so Token_Id must render exactly
                        // like the stored security ID, with no padding or leading zeros.
                        if (lobjMBP.MboMbpData[llopBuy].Token_Id.ToString() == mstrNSEExchSecID)
                        {
                            // The lock is taken only once a matching entry is found, so unrelated
                            // broadcasts never contend for mbpThread. It is released at the end of
                            // this block, on the early return, or in the catch block.
                            System.Threading.Monitor.Enter(mbpThread);
                            lbLocked = true;

                            // Row writing restarts at the top of the grids for each matching
                            // entry.
                            llopCount = 0;

                            if (segment == "F" || segment == "C")
                            {
                                for (int cnt = 0; cnt <= 4; ++cnt)
                                {
                                    fpBuy_Sheet1.Cells[llopCount, 0].Value = clsBALCommon.gobjclsFunction.Moneyformat(lobjMBP.MboMbpData[llopBuy].MBPRecords[cnt].BuyNoOfOrders.ToString(), 0);
                                    if (lobjMBP.MboMbpData[llopBuy].MBPRecords[cnt].BbBuySellFlg[0] == '1')
                                        fpBuy_Sheet1.Cells[llopCount, 1].Text = clsBALCommon.gobjclsFunction.Moneyformat(lobjMBP.MboMbpData[llopBuy].MBPRecords[cnt].BuyQty.ToString(), 0) + "*";
                                    else
                                        fpBuy_Sheet1.Cells[llopCount, 1].Value = clsBALCommon.gobjclsFunction.Moneyformat(lobjMBP.MboMbpData[llopBuy].MBPRecords[cnt].BuyQty.ToString(), 0);
                                    if (lobjMBP.bHeader.ExchID.Trim() == "NSE")
                                    {
                                        // Agar MBP broadcast ka fifth Record A.T.O FLAG hai.
                                        if (cnt == 4 && clsBALCommon.gobjclsFunction.getString(lobjMBP.MboMbpData[llopBuy].BbTotalSellFlg) == "1")
                                        {
                                            fpBuy_Sheet1.Cells[llopCount, 2].CellType = textCellType;
                                            fpBuy_Sheet1.Cells[llopCount, 2].HorizontalAlignment = CellHorizontalAlignment.Right;
                                            fpBuy_Sheet1.Cells[llopCount, 2].Value = "ATO";
                                        }
                                        else
                                            fpBuy_Sheet1.Cells[llopCount, 2].Value = clsBALCommon.gobjclsFunction.GetRTFString(lobjMBP.MboMbpData[llopBuy].MBPRecords[cnt].BuyPrice.ToString(), buyString);
                                    }
                                    else if (lobjMBP.bHeader.ExchID.Trim() == "MCX")
                                    {
                                        // Agar MBP broadcast ka fifth Record A.T.O FLAG hai.
                                        if (cnt == 4 && clsBALCommon.gobjclsFunction.getString(lobjMBP.MboMbpData[llopBuy].BbTotalSellFlg) == "1")
                                        {
                                            fpBuy_Sheet1.Cells[llopCount, 2].CellType = textCellType;
                                            fpBuy_Sheet1.Cells[llopCount, 2].HorizontalAlignment = CellHorizontalAlignment.Right;
                                            fpBuy_Sheet1.Cells[llopCount, 2].Value = "ATO";
                                        }
                                        else
                                            fpBuy_Sheet1.Cells[llopCount, 2].Value = clsBALCommon.gobjclsFunction.GetRTFString(lobjMBP.MboMbpData[llopBuy].MBPRecords[cnt].BuyPrice.ToString(), buyString);
                                    }
                                    else if (lobjMBP.bHeader.ExchID.Trim() == "NCDEX")
                                    {
                                        // Agar MBP broadcast ka fifth Record A.T.O FLAG hai.
                                        if (cnt == 4 && clsBALCommon.gobjclsFunction.getString(lobjMBP.MboMbpData[llopBuy].BbTotalSellFlg) == "1")
                                        {
                                            fpBuy_Sheet1.Cells[llopCount, 2].CellType = textCellType;
                                            fpBuy_Sheet1.Cells[llopCount, 2].HorizontalAlignment = CellHorizontalAlignment.Right;
                                            fpBuy_Sheet1.Cells[llopCount, 2].Value = "ATO";
                                        }
                                        else
                                            fpBuy_Sheet1.Cells[llopCount, 2].Value = clsBALCommon.gobjclsFunction.GetRTFString(lobjMBP.MboMbpData[llopBuy].MBPRecords[cnt].BuyPrice.ToString(), buyString);
                                    }
                                    else if (lobjMBP.bHeader.ExchID.Trim() == "BSE")
                                    {
                                        if (clsBALCommon.gobjclsFunction.ConvertToInt(lobjMBP.MboMbpData[llopBuy].MBPRecords[cnt].BuyQty.ToString()) > 0 && clsBALCommon.gobjclsFunction.ConvertToDouble(lobjMBP.MboMbpData[llopBuy].MBPRecords[cnt].BuyPrice.ToString()) <= 0)
                                        {
                                            fpBuy_Sheet1.Cells[llopCount, 2].CellType = textCellType;
                                            fpBuy_Sheet1.Cells[llopCount, 2].HorizontalAlignment = CellHorizontalAlignment.Right;
                                            fpBuy_Sheet1.Cells[llopCount, 2].Value = "ATO";
                                        }
                                        else
                                            fpBuy_Sheet1.Cells[llopCount, 2].Value = clsBALCommon.gobjclsFunction.GetRTFString(lobjMBP.MboMbpData[llopBuy].MBPRecords[cnt].BuyPrice.ToString(), buyString);
                                    }

                                    lBuyQty += lobjMBP.MboMbpData[llopBuy].MBPRecords[cnt].BuyQty;
                                    lBuyPrice += lobjMBP.MboMbpData[llopBuy].MBPRecords[cnt].BuyPrice * lobjMBP.MboMbpData[llopBuy].MBPRecords[cnt].BuyQty;
                                    if (lobjMBP.bHeader.ExchID.Trim() == "NSE")
                                    {
                                        // Agar MBP broadcast ka fifth Record A.T.O FLAG hai.
                                        if (cnt == 4 && clsBALCommon.gobjclsFunction.getString(lobjMBP.MboMbpData[llopBuy].BbTotalSellFlg) == "1")
                                        {
                                            fpSell_Sheet1.Cells[llopCount, 0].CellType = textCellType;
                                            fpSell_Sheet1.Cells[llopCount, 0].HorizontalAlignment = CellHorizontalAlignment.Right;
                                            fpSell_Sheet1.Cells[llopCount, 0].Value = "ATO";
                                        }
                                        else
                                            fpSell_Sheet1.Cells[llopCount, 0].Value = clsBALCommon.gobjclsFunction.GetRTFString(lobjMBP.MboMbpData[llopBuy].MBPRecords[cnt].SellPrice.ToString(), sellString);
                                    }
                                    else if (lobjMBP.bHeader.ExchID.Trim() == "MCX")
                                    {
                                        // Agar MBP broadcast ka fifth Record A.T.O FLAG hai.
                                        if (cnt == 4 && clsBALCommon.gobjclsFunction.getString(lobjMBP.MboMbpData[llopBuy].BbTotalSellFlg) == "1")
                                        {
                                            fpSell_Sheet1.Cells[llopCount, 0].CellType = textCellType;
                                            fpSell_Sheet1.Cells[llopCount, 0].HorizontalAlignment = CellHorizontalAlignment.Right;
                                            fpSell_Sheet1.Cells[llopCount, 0].Value = "ATO";
                                        }
                                        else
                                            fpSell_Sheet1.Cells[llopCount, 0].Value = clsBALCommon.gobjclsFunction.GetRTFString(lobjMBP.MboMbpData[llopBuy].MBPRecords[cnt].SellPrice.ToString(), sellString);
                                    }
                                    else if (lobjMBP.bHeader.ExchID.Trim() == "NCDEX")
                                    {
                                        // Agar MBP broadcast ka fifth Record A.T.O FLAG hai.
                                        if (cnt == 4 && clsBALCommon.gobjclsFunction.getString(lobjMBP.MboMbpData[llopBuy].BbTotalSellFlg) == "1")
                                        {
                                            fpSell_Sheet1.Cells[llopCount, 0].CellType = textCellType;
                                            fpSell_Sheet1.Cells[llopCount, 0].HorizontalAlignment = CellHorizontalAlignment.Right;
                                            fpSell_Sheet1.Cells[llopCount, 0].Value = "ATO";
                                        }
                                        else
                                            fpSell_Sheet1.Cells[llopCount, 0].Value = clsBALCommon.gobjclsFunction.GetRTFString(lobjMBP.MboMbpData[llopBuy].MBPRecords[cnt].SellPrice.ToString(), sellString);
                                    }
                                    else if (lobjMBP.bHeader.ExchID.Trim() == "BSE")
                                    {
                                        if (clsBALCommon.gobjclsFunction.ConvertToInt(lobjMBP.MboMbpData[llopBuy].MBPRecords[cnt].BuyQty.ToString()) > 0 && clsBALCommon.gobjclsFunction.ConvertToDouble(lobjMBP.MboMbpData[llopBuy].MBPRecords[cnt].BuyPrice.ToString()) <= 0)
                                        {
                                            fpSell_Sheet1.Cells[llopCount, 0].CellType = textCellType;
                                            fpSell_Sheet1.Cells[llopCount, 0].HorizontalAlignment = CellHorizontalAlignment.Right;
                                            fpSell_Sheet1.Cells[llopCount, 0].Value = "ATO";
                                        }
                                        else
                                            fpSell_Sheet1.Cells[llopCount, 0].Value = clsBALCommon.gobjclsFunction.GetRTFString(lobjMBP.MboMbpData[llopBuy].MBPRecords[cnt].SellPrice.ToString(), sellString);
                                    }
                                    if (lobjMBP.MboMbpData[llopBuy].MBPRecords[cnt].BbBuySellFlg[0] == '1')
                                        fpSell_Sheet1.Cells[llopCount, 1].Text = clsBALCommon.gobjclsFunction.Moneyformat(lobjMBP.MboMbpData[llopBuy].MBPRecords[cnt].SellQty.ToString(), 0) + "*";
                                    else
                                        fpSell_Sheet1.Cells[llopCount, 1].Value = clsBALCommon.gobjclsFunction.Moneyformat(lobjMBP.MboMbpData[llopBuy].MBPRecords[cnt].SellQty.ToString(), 0);
                                    fpSell_Sheet1.Cells[llopCount, 2].Value = clsBALCommon.gobjclsFunction.Moneyformat(lobjMBP.MboMbpData[llopBuy].MBPRecords[cnt].SellNoOfOrders.ToString(), 0);
                                    lSellQty += lobjMBP.MboMbpData[llopBuy].MBPRecords[cnt].SellQty;
                                    lSellPrice += lobjMBP.MboMbpData[llopBuy].MBPRecords[cnt].SellPrice * lobjMBP.MboMbpData[llopBuy].MBPRecords[cnt].SellQty;
                                    ++llopCount;

                                }
                            }
                            else
                            {
                                // Walks the five depth levels, with index 0 being the first
                                // record. Level cnt goes to grid row cnt, which leaves row 5 for
                                // the totals written after the loop.
                                for (int cnt = 0; cnt <= 4; ++cnt)
                                {
                                    // The buy grid has order count in column 0, quantity in column
                                    // 1 and price in column 2. The sell grid mirrors this with
                                    // price in column 0, quantity in column 1 and orders in column
                                    // 2.
                                    fpBuy_Sheet1.Cells[llopCount, 0].Value = clsBALCommon.gobjclsFunction.Moneyformat(lobjMBP.MboMbpData[llopBuy].MBPRecords[cnt].BuyNoOfOrders.ToString(), 0);
                                    // When the first character of the level's flag is '1', the
                                    // quantity is written through Text with a trailing "*" marker.
                                    // Otherwise the formatted value goes into Value. The same flag
                                    // also decides the marker on the sell quantity below.
                                    if (lobjMBP.MboMbpData[llopBuy].MBPRecords[cnt].BbBuySellFlg[0] == '1')
                                        fpBuy_Sheet1.Cells[llopCount, 1].Text = clsBALCommon.gobjclsFunction.Moneyformat(lobjMBP.MboMbpData[llopBuy].MBPRecords[cnt].BuyQty.ToString(), 0) + "*";
                                    else
                                        fpBuy_Sheet1.Cells[llopCount, 1].Value = clsBALCommon.gobjclsFunction.Moneyformat(lobjMBP.MboMbpData[llopBuy].MBPRecords[cnt].BuyQty.ToString(), 0);
                                    // For NSE, MCX and NCDEX the price cell of the fifth level
                                    // (cnt == 4) shows "ATO" when the entry's total-sell flag
                                    // reads "1". Otherwise it shows the price formatted to
                                    // mintDecimalCount places. An exchange ID other than these
                                    // four and BSE leaves the price cell with whatever it held
                                    // before.
                                    if (lobjMBP.bHeader.ExchID.Trim() == "NSE")
                                    {
                                        //Agar MBP broadcast ka fifth Record A.T.O FLAG hai.
                                        if (cnt == 4 && clsBALCommon.gobjclsFunction.getString(lobjMBP.MboMbpData[llopBuy].BbTotalSellFlg) == "1")
                                        {
                                            // The cell is switched to the text cell type and
                                            // right-aligned before "ATO" is stored, so the word
                                            // displays and lines up with the numeric prices above
                                            // it.
                                            fpBuy_Sheet1.Cells[llopCount, 2].CellType = textCellType;
                                            fpBuy_Sheet1.Cells[llopCount, 2].HorizontalAlignment = CellHorizontalAlignment.Right;
                                            fpBuy_Sheet1.Cells[llopCount, 2].Value = "ATO";
                                        }
                                        else
                                            fpBuy_Sheet1.Cells[llopCount, 2].Value = clsBALCommon.gobjclsFunction.Moneyformat(lobjMBP.MboMbpData[llopBuy].MBPRecords[cnt].BuyPrice.ToString(), mintDecimalCount);
                                    }
                                    else if (lobjMBP.bHeader.ExchID.Trim() == "MCX")
                                    {
                                        //Agar MBP broadcast ka fifth Record A.T.O FLAG hai.
                                        if (cnt == 4 && clsBALCommon.gobjclsFunction.getString(lobjMBP.MboMbpData[llopBuy].BbTotalSellFlg) == "1")
                                        {
                                            fpBuy_Sheet1.Cells[llopCount, 2].CellType = textCellType;
                                            fpBuy_Sheet1.Cells[llopCount, 2].HorizontalAlignment = CellHorizontalAlignment.Right;
                                            fpBuy_Sheet1.Cells[llopCount, 2].Value = "ATO";
                                        }
                                        else
                                            fpBuy_Sheet1.Cells[llopCount, 2].Value = clsBALCommon.gobjclsFunction.Moneyformat(lobjMBP.MboMbpData[llopBuy].MBPRecords[cnt].BuyPrice.ToString(), mintDecimalCount);
                                    }
                                    else if (lobjMBP.bHeader.ExchID.Trim() == "NCDEX")
                                    {
                                        //Agar MBP broadcast ka fifth Record A.T.O FLAG hai.
                                        if (cnt == 4 && clsBALCommon.gobjclsFunction.getString(lobjMBP.MboMbpData[llopBuy].BbTotalSellFlg) == "1")
                                        {
                                            fpBuy_Sheet1.Cells[llopCount, 2].CellType = textCellType;
                                            fpBuy_Sheet1.Cells[llopCount, 2].HorizontalAlignment = CellHorizontalAlignment.Right;
                                            fpBuy_Sheet1.Cells[llopCount, 2].Value = "ATO";
                                        }
                                        else
                                            fpBuy_Sheet1.Cells[llopCount, 2].Value = clsBALCommon.gobjclsFunction.Moneyformat(lobjMBP.MboMbpData[llopBuy].MBPRecords[cnt].BuyPrice.ToString(), mintDecimalCount);
                                    }
                                    else if (lobjMBP.bHeader.ExchID.Trim() == "BSE")
                                    {
                                        // BSE uses no flag here. A level with a positive quantity
                                        // but a zero or negative price is shown as "ATO", for
                                        // example quantity 500 at price 0. Any other level shows
                                        // its formatted price.
                                        if (clsBALCommon.gobjclsFunction.ConvertToInt(lobjMBP.MboMbpData[llopBuy].MBPRecords[cnt].BuyQty.ToString()) > 0 && clsBALCommon.gobjclsFunction.ConvertToDouble(lobjMBP.MboMbpData[llopBuy].MBPRecords[cnt].BuyPrice.ToString()) <= 0)
                                        {
                                            fpBuy_Sheet1.Cells[llopCount, 2].CellType = textCellType;
                                            fpBuy_Sheet1.Cells[llopCount, 2].HorizontalAlignment = CellHorizontalAlignment.Right;
                                            fpBuy_Sheet1.Cells[llopCount, 2].Value = "ATO";
                                        }
                                        else
                                            fpBuy_Sheet1.Cells[llopCount, 2].Value = clsBALCommon.gobjclsFunction.Moneyformat(lobjMBP.MboMbpData[llopBuy].MBPRecords[cnt].BuyPrice.ToString(), mintDecimalCount);
                                    }
                                    // The running totals include every level, including one shown
                                    // as "ATO", using its raw broadcast price and quantity.
                                    lBuyQty += lobjMBP.MboMbpData[llopBuy].MBPRecords[cnt].BuyQty;
                                    // Example: levels of 100 at 10.00 and 200 at 11.00 give
                                    // lBuyQty 300 and lBuyPrice 1000 + 2200 = 3200. The totals row
                                    // later shows 3200 / 300 = 10.67.
                                    lBuyPrice += lobjMBP.MboMbpData[llopBuy].MBPRecords[cnt].BuyPrice * lobjMBP.MboMbpData[llopBuy].MBPRecords[cnt].BuyQty;
                                    // The sell price column follows the same rule as the buy side.
                                    // For NSE, MCX and NCDEX the fifth level shows "ATO" when the
                                    // total-sell flag reads "1", and otherwise the price is
                                    // formatted to mintDecimalCount places.
                                    if (lobjMBP.bHeader.ExchID.Trim() == "NSE")
                                    {
                                        //Agar MBP broadcast ka fifth Record A.T.O FLAG hai.
                                        if (cnt == 4 && clsBALCommon.gobjclsFunction.getString(lobjMBP.MboMbpData[llopBuy].BbTotalSellFlg) == "1")
                                        {
                                            fpSell_Sheet1.Cells[llopCount, 0].CellType = textCellType;
                                            fpSell_Sheet1.Cells[llopCount, 0].HorizontalAlignment = CellHorizontalAlignment.Right;
                                            fpSell_Sheet1.Cells[llopCount, 0].Value = "ATO";
                                        }
                                        else
                                            fpSell_Sheet1.Cells[llopCount, 0].Value = clsBALCommon.gobjclsFunction.Moneyformat(lobjMBP.MboMbpData[llopBuy].MBPRecords[cnt].SellPrice.ToString(), mintDecimalCount);
                                    }
                                    // The exchange IDs compared in this chain are distinct
                                    // strings, so at most one of these blocks writes the sell
                                    // price cell for a given level.
                                    if (lobjMBP.bHeader.ExchID.Trim() == "MCX")
                                    {
                                        //Agar MBP broadcast ka fifth Record A.T.O FLAG hai.
                                        if (cnt == 4 && clsBALCommon.gobjclsFunction.getString(lobjMBP.MboMbpData[llopBuy].BbTotalSellFlg) == "1")
                                        {
                                            fpSell_Sheet1.Cells[llopCount, 0].CellType = textCellType;
                                            fpSell_Sheet1.Cells[llopCount, 0].HorizontalAlignment = CellHorizontalAlignment.Right;
                                            fpSell_Sheet1.Cells[llopCount, 0].Value = "ATO";
                                        }
                                        else
                                            fpSell_Sheet1.Cells[llopCount, 0].Value = clsBALCommon.gobjclsFunction.Moneyformat(lobjMBP.MboMbpData[llopBuy].MBPRecords[cnt].SellPrice.ToString(), mintDecimalCount);
                                    }
                                    if (lobjMBP.bHeader.ExchID.Trim() == "NCDEX")
                                    {
                                        //Agar MBP broadcast ka fifth Record A.T.O FLAG hai.
                                        if (cnt == 4 && clsBALCommon.gobjclsFunction.getString(lobjMBP.MboMbpData[llopBuy].BbTotalSellFlg) == "1")
                                        {
                                            fpSell_Sheet1.Cells[llopCount, 0].CellType = textCellType;
                                            fpSell_Sheet1.Cells[llopCount, 0].HorizontalAlignment = CellHorizontalAlignment.Right;
                                            fpSell_Sheet1.Cells[llopCount, 0].Value = "ATO";
                                        }
                                        else
                                            fpSell_Sheet1.Cells[llopCount, 0].Value = clsBALCommon.gobjclsFunction.Moneyformat(lobjMBP.MboMbpData[llopBuy].MBPRecords[cnt].SellPrice.ToString(), mintDecimalCount);
                                    }
                                    else if (lobjMBP.bHeader.ExchID.Trim() == "BSE")
                                    {
                                        if (clsBALCommon.gobjclsFunction.ConvertToInt(lobjMBP.MboMbpData[llopBuy].MBPRecords[cnt].BuyQty.ToString()) > 0 && clsBALCommon.gobjclsFunction.ConvertToDouble(lobjMBP.MboMbpData[llopBuy].MBPRecords[cnt].BuyPrice.ToString()) <= 0)
                                        {
                                            fpSell_Sheet1.Cells[llopCount, 0].CellType = textCellType;
                                            fpSell_Sheet1.Cells[llopCount, 0].HorizontalAlignment = CellHorizontalAlignment.Right;
                                            fpSell_Sheet1.Cells[llopCount, 0].Value = "ATO";
                                        }
                                        else
                                            fpSell_Sheet1.Cells[llopCount, 0].Value = clsBALCommon.gobjclsFunction.Moneyformat(lobjMBP.MboMbpData[llopBuy].MBPRecords[cnt].SellPrice.ToString(), mintDecimalCount);
                                    }
                                    // The sell quantity takes its "*" marker from the same
                                    // per-level flag as the buy quantity.
                                    if (lobjMBP.MboMbpData[llopBuy].MBPRecords[cnt].BbBuySellFlg[0] == '1')
                                        fpSell_Sheet1.Cells[llopCount, 1].Text = clsBALCommon.gobjclsFunction.Moneyformat(lobjMBP.MboMbpData[llopBuy].MBPRecords[cnt].SellQty.ToString(), 0) + "*";
                                    else
                                        fpSell_Sheet1.Cells[llopCount, 1].Value = clsBALCommon.gobjclsFunction.Moneyformat(lobjMBP.MboMbpData[llopBuy].MBPRecords[cnt].SellQty.ToString(), 0);
                                    // The order count goes in the sell grid's last column,
                                    // mirroring the buy grid's first column.
                                    fpSell_Sheet1.Cells[llopCount, 2].Value = clsBALCommon.gobjclsFunction.Moneyformat(lobjMBP.MboMbpData[llopBuy].MBPRecords[cnt].SellNoOfOrders.ToString(), 0);
                                    // Sell-side totals are built the same way as the buy side, as
                                    // quantity and price times quantity.
                                    lSellQty += lobjMBP.MboMbpData[llopBuy].MBPRecords[cnt].SellQty;
                                    lSellPrice += lobjMBP.MboMbpData[llopBuy].MBPRecords[cnt].SellPrice * lobjMBP.MboMbpData[llopBuy].MBPRecords[cnt].SellQty;
                                    // Advances to the next grid row, so after five levels
                                    // llopCount is 5.
                                    ++llopCount;

                                }
                            }
                            if (segment == "F" || segment == "C")
                            {
                                txtHigh.Text = clsBALCommon.gobjclsFunction.Moneyformat(lobjMBP.MboMbpData[llopBuy].HighPrice.ToString(), clsVariables.DecimalSettingforCdx);
                                txtLow.Text = clsBALCommon.gobjclsFunction.Moneyformat(lobjMBP.MboMbpData[llopBuy].LowPrice.ToString(), clsVariables.DecimalSettingforCdx);
                                txtATP.Text = clsBALCommon.gobjclsFunction.Moneyformat(lobjMBP.MboMbpData[llopBuy].AverageTradePrice.ToString(), clsVariables.DecimalSettingforCdx);
                                txtPrevClose.Text = clsBALCommon.gobjclsFunction.Moneyformat(lobjMBP.MboMbpData[llopBuy].NetPriceChange.ToString(), clsVariables.DecimalSettingforCdx);
                            }
                            else
                            {
                                // High, low, average trade price and previous close are shown with
                                // two decimals. The previous-close box is filled from the
                                // NetPriceChange field.
                                txtHigh.Text = clsBALCommon.gobjclsFunction.Moneyformat(lobjMBP.MboMbpData[llopBuy].HighPrice.ToString(), 2);
                                txtLow.Text = clsBALCommon.gobjclsFunction.Moneyformat(lobjMBP.MboMbpData[llopBuy].LowPrice.ToString(), 2);
                                txtATP.Text = clsBALCommon.gobjclsFunction.Moneyformat(lobjMBP.MboMbpData[llopBuy].AverageTradePrice.ToString(), 2);
                                txtPrevClose.Text = clsBALCommon.gobjclsFunction.Moneyformat(lobjMBP.MboMbpData[llopBuy].NetPriceChange.ToString(), 2);
                            }
                            // Percent change is (LastTradedPrice - NetPriceChange) /
                            // NetPriceChange * 100, which treats NetPriceChange as the previous
                            // close. For example, 105 against 100 gives 5.00. A zero value blanks
                            // the box instead of dividing by zero.
                            if (lobjMBP.MboMbpData[llopBuy].NetPriceChange != 0.0)
                                txtPercentChange.Text = clsBALCommon.gobjclsFunction.Moneyformat(Convert.ToString((lobjMBP.MboMbpData[llopBuy].LastTradedPrice - lobjMBP.MboMbpData[llopBuy].NetPriceChange) / lobjMBP.MboMbpData[llopBuy].NetPriceChange * 100.0), 2);
                            else
                                txtPercentChange.Text = string.Empty;
                            // For message code 2 with the total-sell flag set, the LTP box is set
                            // to "0" only while the NSE equity market status is "PreOpen". In any
                            // other status the box keeps its previous text. All other broadcasts
                            // show the last traded price with two decimals.
                            if (lobjMBP.bHeader.MsgCode == 2 && clsBALCommon.gobjclsFunction.getString(lobjMBP.MboMbpData[llopBuy].BbTotalSellFlg) == "1")
                            {
                                if (clsBALCommon.gobjclsFunction.GetMktStatus("NSE", "E", "NL") == "PreOpen")
                                    txtLTP.Text = "0";
                            }
                            else if (segment == "F" || segment == "C")
                                txtLTP.Text = clsBALCommon.gobjclsFunction.Moneyformat(lobjMBP.MboMbpData[llopBuy].LastTradedPrice.ToString(), clsVariables.DecimalSettingforCdx);
                            else
                                txtLTP.Text = clsBALCommon.gobjclsFunction.Moneyformat(lobjMBP.MboMbpData[llopBuy].LastTradedPrice.ToString(), 2);
                            // Last traded quantity, total buy and sell quantities and today's
                            // traded volume are whole numbers, so they are formatted with zero
                            // decimals.
                            txtLTQ.Text = clsBALCommon.gobjclsFunction.Moneyformat(lobjMBP.MboMbpData[llopBuy].LastTradedQty.ToString(), 0);
                            txtTotalBuyQty.Text = clsBALCommon.gobjclsFunction.Moneyformat(lobjMBP.MboMbpData[llopBuy].TotalBuyQty.ToString(), 0);
                            txtTotalSellQty.Text = clsBALCommon.gobjclsFunction.Moneyformat(lobjMBP.MboMbpData[llopBuy].TotalSellQty.ToString(), 0);
                            txtTotalTrededVol.Text = clsBALCommon.gobjclsFunction.Moneyformat(lobjMBP.MboMbpData[llopBuy].VolTradedToday.ToString(), 0);
                            // A zero last-traded time blanks the box rather than converting zero
                            // to a date.
                            if (lobjMBP.MboMbpData[llopBuy].LastTradedTime != 0)
                                txtLastTrdTime.Text = clsBALCommon.gobjclsFunction.Convert_To_Date(lobjMBP.MboMbpData[llopBuy].LastTradedTime).ToString();
                            else
                                txtLastTrdTime.Text = string.Empty;

                            // Row 5, column 1 of each grid holds the summed quantity of the five
                            // shown levels, not the broadcast's total buy or sell quantity.
                            fpBuy_Sheet1.Cells[5, 1].Value = clsBALCommon.gobjclsFunction.Moneyformat(lBuyQty.ToString(), 0);
                            fpSell_Sheet1.Cells[5, 1].Value = clsBALCommon.gobjclsFunction.Moneyformat(lSellQty.ToString(), 0);

                            if (segment == "F" || segment == "C")
                            {
                                if (lBuyQty == 0L)
                                    fpBuy_Sheet1.Cells[5, 2].Value = 0.0;
                                else
                                    fpBuy_Sheet1.Cells[5, 2].Value = clsBALCommon.gobjclsFunction.GetRTFString(Convert.ToString(lBuyPrice / lBuyQty), buyString);
                                if (lSellQty == 0L)
                                    fpSell_Sheet1.Cells[5, 0].Value = 0.0;
                                else
                                    fpSell_Sheet1.Cells[5, 0].Value = clsBALCommon.gobjclsFunction.GetRTFString(Convert.ToString(lSellPrice / lSellQty), sellString);
                                msNSESpotPrice = clsBALCommon.gobjclsFunction.Moneyformat(lobjMBP.MboMbpData[llopBuy].LastTradedPrice.ToString(), clsBALCommon.gobjclsVariable.DecimalPrecisionCdx);
                            }
                            else
                            {
                                // An empty side shows 0.0 rather than dividing the price sum by a
                                // zero quantity, which would give NaN. Otherwise row 5 shows the
                                // volume-weighted average price with two decimals.
                                if (lBuyQty == 0L)
                                    fpBuy_Sheet1.Cells[5, 2].Value = 0.0;
                                else
                                    fpBuy_Sheet1.Cells[5, 2].Value = clsBALCommon.gobjclsFunction.Moneyformat(Convert.ToString(lBuyPrice / lBuyQty), 2);
                                if (lSellQty == 0L)
                                    fpSell_Sheet1.Cells[5, 0].Value = 0.0;
                                else
                                    fpSell_Sheet1.Cells[5, 0].Value = clsBALCommon.gobjclsFunction.Moneyformat(Convert.ToString(lSellPrice / lSellQty), 2);
                                // The last traded price, formatted to two decimals, is kept in the
                                // field msNSESpotPrice. The carry-cost calculation below uses it
                                // as the spot price, and it stays set after this call returns.
                                msNSESpotPrice = clsBALCommon.gobjclsFunction.Moneyformat(lobjMBP.MboMbpData[llopBuy].LastTradedPrice.ToString(), 2);
                            }

                            // Cost-of-carry is computed only when the futures lookup for the
                            // trimmed instrument name is true. For other instruments the carry
                            // labels are left as they were.
                            if (clsBALCommon.gobjclsVariable.coll_FUTURES[cboInst.Text.Trim()])
                            {
                                if (cboMktTyp.Text == "SS")
                                {

                                    // The expiry comes from the combo box text parsed with the
                                    // current culture. The result is the same whichever market
                                    // type is selected.
                                    DateTime.TryParse(cboCombExpDt.Text, out lExpDate);
                                }
                                else
                                {
                                    DateTime.TryParse(cboCombExpDt.Text, out lExpDate);
                                }
                                // Today's local date is formatted and parsed back with the same
                                // pattern, which yields today at midnight. Subtracting it from a
                                // date-only expiry therefore gives whole days. gsServerDate is a
                                // field, so this string is also visible outside this method.
                                gsServerDate = DateTime.Now.ToString("dd MM yyyy");
                                DateTime lServerDate;
                                DateTime.TryParseExact(gsServerDate, "dd MM yyyy", CultureInfo.InvariantCulture, DateTimeStyles.None, out lServerDate);

                                // Days contains only whole days. For example, an expiry at
                                // midnight 30 days ahead gives lDay = 30.
                                TimeSpan lDiff = lExpDate - lServerDate;
                                int lDay = lDiff.Days;
                                // On or after expiry, or when the expiry text did not parse, there
                                // is no holding period to annualise over, so the buy label is
                                // cleared. The sell label is not touched on this path.
                                if (lDay <= 0)
                                {
                                    lblBuyCarryCost.Text = "";
                                }
                                else
                                {
                                    // With no usable spot price the ratio below cannot be formed,
                                    // so the method returns early. It must release the monitor
                                    // first, or the lock would stay held and block later updates.
                                    if (msNSESpotPrice == "" || msNSESpotPrice == "0")
                                    {
                                        System.Threading.Monitor.Exit(mbpThread);
                                        lbLocked = false;
                                        return;
                                    }
                                    lblBob.Text = "Buy CoC%";
                                    // Annualised continuously compounded carry is ln(best bid /
                                    // spot) / days * 100 * 365. Example: bid 101, spot 100, 30
                                    // days gives ln(1.01) = 0.00995, divided by 30 and multiplied
                                    // by 36500 equals about 12.11.
                                    double llBuyCost = Math.Log(clsBALCommon.gobjclsFunction.ConvertToDouble(lobjMBP.MboMbpData[llopBuy].MBPRecords[0].BuyPrice.ToString()) / clsBALCommon.gobjclsFunction.ConvertToDouble(msNSESpotPrice)) / lDay * 100.0 * 365.0;
                                    // A zero best bid would make the logarithm negative infinity,
                                    // so the cost is forced to 0.0 before it is displayed.
                                    if (lobjMBP.MboMbpData[llopBuy].MBPRecords[0].BuyPrice == 0)
                                        llBuyCost = 0.0;

                                    if (segment == "F" || segment == "C")
                                        lblBuyCarryCost.Text = llBuyCost.ToString("f4");
                                    else
                                        lblBuyCarryCost.Text = llBuyCost.ToString("f2");

                                    lblCOC.Text = "Sell CoC%";
                                    // The sell carry uses the same formula with the best offer.
                                    // For example, an offer of 99 against a spot of 100 over 30
                                    // days gives about -12.23.
                                    double llSellCost = Math.Log(clsBALCommon.gobjclsFunction.ConvertToDouble(lobjMBP.MboMbpData[llopBuy].MBPRecords[0].SellPrice.ToString()) / clsBALCommon.gobjclsFunction.ConvertToDouble(msNSESpotPrice)) / lDay * 100.0 * 365.0;
                                    // As on the buy side, a zero best offer would give negative
                                    // infinity, so the cost is forced to 0.0 before it is shown.
                                    if (lobjMBP.MboMbpData[llopBuy].MBPRecords[0].SellPrice == 0)
                                        llSellCost = 0.0;

                                    if (segment == "F" || segment == "C")
                                        lblSellCarryCost.Text = llSellCost.ToString("f4");
                                    else
                                        lblSellCarryCost.Text = llSellCost.ToString("f2");
                                }
                            }
                            // This is the normal release point for a matching entry. The flag is
                            // cleared so that a later exception in the scan does not release the
                            // monitor a second time.
                            System.Threading.Monitor.Exit(mbpThread);
                            lbLocked = false;
                        }
                    }
                }


            }
            catch (Exception ex)
            {
                // The monitor is released only if this call still holds it. After that the
                // exception is logged under the broadcast category with the form and method names,
                // and it is not rethrown.
                if (lbLocked)
                    System.Threading.Monitor.Exit(mbpThread);
                // LỖI. GHI LẠI EVENT TRONG FILE
                clsBALCommon.gobjclsFunction.LogInformation(RaldeVia.MiraVex.clsConstantsEnums.EnumLogFOR.Broadcast, "frmMBP", "UpdateFromNSEBroadcast", ex);
            }
        }
    }
}
