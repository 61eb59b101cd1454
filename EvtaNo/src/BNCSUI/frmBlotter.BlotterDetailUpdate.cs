/*
 * Refreshes a single order's row in the blotter grid from the order tables. A call from a worker
 * thread is re-sent to the UI thread. The work runs under a lock on blotterThread. The grid row
 * key comes from tag2tagMap. Status and quantities are read from the modified-order table
 * (GetOIRowForMod), and the status text is taken from the native order table (GetOIRow) when it
 * has a row. Computed status, quantity, price, percentage and lot columns are written into
 * fpMainSheet, and any exception is logged rather than rethrown.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.IO.Compression;
using RaldeVia.MiraVex;
using FarPoint.Win.Spread;
using System.Threading;
using FarPoint.Win.Spread.CellType;
using RaldeVia.DrataVex.MarketWatch;
using RaldeVia.BRAVERELComponentLayer.ExtendedControls;
using EvtaNo.BNCSUI;
using RKLib.ExportData;

namespace EvtaNo.BNCSUI
{
    public partial class frmBlotter : Form
    {
        /// <summary>
        /// Nothing is changed when oiNumber has no entry in tag2tagMap or when the modified-order
        /// table returns no rows.
        /// </summary>
        private void UpdateBlotterDetail(double oiNumber)
        {
            // Holds the previous quantity read at the later step, so the outstanding-lot
            // calculation can reuse it without converting it again.
            Double e = 0;

            try
            {
                if (this.InvokeRequired == true)
                {
                    // Invoke blocks until the UI thread has run the same method with the same
                    // oiNumber, and that second call then takes the else branch.
                    this.Invoke(new UpdateBlotterDetailCrossThreading(this.UpdateBlotterDetail), new object[] { oiNumber });
                }
                else
                {
                    // The lock is released in the finally block, so a parse or cell access that
                    // throws does not leave the UI thread holding blotterThread.
                    Monitor.Enter(blotterThread);
                    try
                    {
                    string restingInExchange, row;
                    string strOrdLot = string.Empty;
                    double orgLot = 0, outLot = 0, execLot = 0;

                    // Orders that were never given a grid row are skipped without logging.
                    if (this.tag2tagMap.ContainsKey(oiNumber))
                    {
                        bool slicedOrder = false;
                        // The native row supplies only the status text, while every quantity below
                        // comes from the derived row.
                        DataTable nativeOIDT = clsBALCommon.gobjclsorderBlotter.GetOIRow(oiNumber);
                        DataTable derivedOIDT = clsBALCommon.gobjclsorderBlotter.GetOIRowForMod(oiNumber);

                        if (derivedOIDT != null && derivedOIDT.Rows.Count > 0)
                        {
                            row = this.tag2tagMap[oiNumber];
                            // Every cell write maps the model row to its view row, so the value
                            // reaches the right line even after the grid has been sorted or
                            // filtered.
                            this.fpMainSheet.Cells[this.fpMainSheet.GetViewRowFromModelRow(this.fpMainSheet.Rows[row].Index), this.fpMainSheet.Columns[OMSId].Index].Text = derivedOIDT.Rows[0][OMSId].ToString();

                            // The sliced flag only affects the status computed next.
                            if (clsBALCommon.gobjclsorderBlotter.IsOISliced(oiNumber))
                            {
                                slicedOrder = true;
                            }

                            // The status string comes from the native row when one exists and from
                            // the derived row otherwise, and the quantity arguments are the same
                            // in both cases.
                            if (nativeOIDT != null && nativeOIDT.Rows.Count > 0)
                            {
                                // double.Parse throws on an empty or non-numeric cell, and the
                                // outer catch then stops the update, so the OMS id written above
                                // stays updated while later columns keep their old values.
                                restingInExchange = clsBALCommon.gobjclsorderBlotter.GetOIStatus(nativeOIDT.Rows[0]["OIB_STATUS"].ToString(), double.Parse(derivedOIDT.Rows[0][OrderQuantity].ToString()), double.Parse(derivedOIDT.Rows[0][PreviousQuantity].ToString()), double.Parse(derivedOIDT.Rows[0][NSEOutQty].ToString()), double.Parse(derivedOIDT.Rows[0][BSEOutQty].ToString()), double.Parse(derivedOIDT.Rows[0][ExecutedQty].ToString()), slicedOrder);
                            }
                            else
                            {
                                restingInExchange = clsBALCommon.gobjclsorderBlotter.GetOIStatus(derivedOIDT.Rows[0]["OIB_STATUS"].ToString(), double.Parse(derivedOIDT.Rows[0][OrderQuantity].ToString()), double.Parse(derivedOIDT.Rows[0][PreviousQuantity].ToString()), double.Parse(derivedOIDT.Rows[0][NSEOutQty].ToString()), double.Parse(derivedOIDT.Rows[0][BSEOutQty].ToString()), double.Parse(derivedOIDT.Rows[0][ExecutedQty].ToString()), slicedOrder);
                            }


                            // The status is written before SetStatusColor, which colours the row
                            // by that same status text.
                            this.fpMainSheet.Cells[this.fpMainSheet.GetViewRowFromModelRow(this.fpMainSheet.Rows[row].Index), this.fpMainSheet.Columns["OIB_STATUS"].Index].Value = restingInExchange;
                            SetStatusColor(row, restingInExchange, string.Empty);

                            // The algo status check runs only for users with the algo privilege,
                            // and it uses the order number stored in the derived row.
                            if (clsBALCommon.gobjclsLogin.gbAlgoPrivilege)
                            {
                                AlgoStatusCheck(clsBALCommon.gobjclsFunction.ConvertToDouble(derivedOIDT.Rows[0][OINumber].ToString()), restingInExchange);
                            }

                            this.fpMainSheet.Cells[this.fpMainSheet.GetViewRowFromModelRow(this.fpMainSheet.Rows[row].Index), this.fpMainSheet.Columns[OrderQuantity].Index].Value = derivedOIDT.Rows[0][OrderQuantity].ToString();
                            this.fpMainSheet.Cells[this.fpMainSheet.GetViewRowFromModelRow(this.fpMainSheet.Rows[row].Index), this.fpMainSheet.Columns[LimitPrice].Index].Text = derivedOIDT.Rows[0][LimitPrice].ToString();
                            this.fpMainSheet.Cells[this.fpMainSheet.GetViewRowFromModelRow(this.fpMainSheet.Rows[row].Index), this.fpMainSheet.Columns[NSEOutQty].Index].Value = derivedOIDT.Rows[0][NSEOutQty].ToString();
                            this.fpMainSheet.Cells[this.fpMainSheet.GetViewRowFromModelRow(this.fpMainSheet.Rows[row].Index), this.fpMainSheet.Columns[BSEOutQty].Index].Value = derivedOIDT.Rows[0][BSEOutQty].ToString();
                            this.fpMainSheet.Cells[this.fpMainSheet.GetViewRowFromModelRow(this.fpMainSheet.Rows[row].Index), this.fpMainSheet.Columns[ExecutedQty].Index].Value = derivedOIDT.Rows[0][ExecutedQty].ToString();
                            // The total outstanding at the exchanges is the sum of both legs, for
                            // example 30 at NSE plus 20 at BSE gives 50.
                            this.fpMainSheet.Cells[this.fpMainSheet.GetViewRowFromModelRow(this.fpMainSheet.Rows[row].Index), this.fpMainSheet.Columns[TotalOutAtExchange].Index].Value = double.Parse(derivedOIDT.Rows[0][NSEOutQty].ToString()) + double.Parse(derivedOIDT.Rows[0][BSEOutQty].ToString());

                            // The average price is formatted with the UserDeimalPrcNetPosition
                            // decimal setting.
                            if (clsBALCommon.gobjclsVariable.UserAvgPrcCOB == 0)
                            {
                                this.fpMainSheet.Cells[this.fpMainSheet.GetViewRowFromModelRow(this.fpMainSheet.Rows[row].Index), this.fpMainSheet.Columns[AveragePrice].Index].Value = clsBALCommon.gobjclsFunction.Moneyformat(clsBALCommon.gobjclsFunction.ConvertToDouble(derivedOIDT.Rows[0][AveragePrice].ToString()).ToString(), clsBALCommon.gobjclsVariable.UserDeimalPrcNetPosition);
                            }
                            else
                            {
                                this.fpMainSheet.Cells[this.fpMainSheet.GetViewRowFromModelRow(this.fpMainSheet.Rows[row].Index), this.fpMainSheet.Columns[AveragePrice].Index].Value = clsBALCommon.gobjclsFunction.Moneyformat(clsBALCommon.gobjclsFunction.ConvertToDouble(derivedOIDT.Rows[0][AveragePrice].ToString()).ToString(), clsBALCommon.gobjclsVariable.UserDeimalPrcNetPosition);
                            }

                            // The previous quantity goes through ConvertToDouble, and the result
                            // is kept in e for the lot arithmetic below.
                            e = derivedOIDT.Rows[0][PreviousQuantity] == null ? 0 : clsBALCommon.gobjclsFunction.ConvertToDouble(derivedOIDT.Rows[0][PreviousQuantity].ToString());

                            this.fpMainSheet.Cells[this.fpMainSheet.GetViewRowFromModelRow(this.fpMainSheet.Rows[row].Index), this.fpMainSheet.Columns[PreviousQuantity].Index].Value = e.ToString();
                            // Outstanding is ordered minus executed minus previous, for example
                            // 100 - 40 - 10 = 50.
                            this.fpMainSheet.Cells[this.fpMainSheet.GetViewRowFromModelRow(this.fpMainSheet.Rows[row].Index), this.fpMainSheet.Columns[OutStandingQty].Index].Value = clsBALCommon.gobjclsFunction.ConvertToDouble(derivedOIDT.Rows[0][OrderQuantity].ToString()) - clsBALCommon.gobjclsFunction.ConvertToDouble(derivedOIDT.Rows[0][ExecutedQty].ToString()) - clsBALCommon.gobjclsFunction.ConvertToDouble(derivedOIDT.Rows[0][PreviousQuantity].ToString());

                            // Executed percent counts previous quantity as executed, for example
                            // (40 + 10) / 100 * 100 = 50. This is floating-point division, so an
                            // order quantity of 0 gives Infinity or NaN instead of an exception.
                            this.fpMainSheet.Cells[this.fpMainSheet.GetViewRowFromModelRow(this.fpMainSheet.Rows[row].Index), this.fpMainSheet.Columns[ExecutedQtyPer].Index].Value = (clsBALCommon.gobjclsFunction.ConvertToDouble(derivedOIDT.Rows[0][ExecutedQty].ToString()) + clsBALCommon.gobjclsFunction.ConvertToDouble(derivedOIDT.Rows[0][PreviousQuantity].ToString())) / clsBALCommon.gobjclsFunction.ConvertToDouble(derivedOIDT.Rows[0][OrderQuantity].ToString()) * 100;
                            this.fpMainSheet.Cells[this.fpMainSheet.GetViewRowFromModelRow(this.fpMainSheet.Rows[row].Index), this.fpMainSheet.Columns[DealerId].Index].Value = derivedOIDT.Rows[0][DealerId].ToString();
                            this.fpMainSheet.Cells[this.fpMainSheet.GetViewRowFromModelRow(this.fpMainSheet.Rows[row].Index), this.fpMainSheet.Columns[SecurityId].Index].Text = derivedOIDT.Rows[0][SecurityId].ToString();
                            // The lot size is read from the grid's own OrdLot cell, not from the
                            // table.
                            strOrdLot = this.fpMainSheet.Cells[this.fpMainSheet.GetViewRowFromModelRow(this.fpMainSheet.Rows[row].Index), this.fpMainSheet.Columns[OrdLot].Index].Text;
                            // Lot columns are recomputed only when the lot size is non-empty and
                            // is neither "0" nor "1". This keeps the division by the lot size away
                            // from zero, and lot size 1 leaves the lot columns as they are.
                            if (strOrdLot != "0" && strOrdLot != "1" && strOrdLot != string.Empty)
                            {
                                // Example with lot size 50: an order quantity of 500 gives an
                                // original lot of 10.
                                orgLot = double.Parse(derivedOIDT.Rows[0][OrderQuantity].ToString()) / double.Parse(strOrdLot);
                                this.fpMainSheet.Cells[this.fpMainSheet.GetViewRowFromModelRow(this.fpMainSheet.Rows[row].Index), this.fpMainSheet.Columns[OriginalLot].Index].Text = orgLot.ToString();
                                // Continuing the example, executed 200 and previous 50 give (500 -
                                // 200 - 50) / 50 = 5 outstanding lots.
                                outLot = (double.Parse(derivedOIDT.Rows[0][OrderQuantity].ToString()) - double.Parse(derivedOIDT.Rows[0][ExecutedQty].ToString()) - e) / double.Parse(strOrdLot);
                                this.fpMainSheet.Cells[this.fpMainSheet.GetViewRowFromModelRow(this.fpMainSheet.Rows[row].Index), this.fpMainSheet.Columns[OutStandingLot].Index].Text = outLot.ToString();
                                // Executed lots are derived as original minus outstanding, so in
                                // the example 10 - 5 = 5, and previous quantity counts as executed
                                // here as well.
                                execLot = orgLot - outLot;
                                this.fpMainSheet.Cells[this.fpMainSheet.GetViewRowFromModelRow(this.fpMainSheet.Rows[row].Index), this.fpMainSheet.Columns[ExecutedLot].Index].Text = execLot.ToString();
                            }
                            // The VWAP end time is filled in only while the derived row has no
                            // VwapEnd value.
                            if (derivedOIDT.Rows[0][VwapEnd].ToString() == string.Empty)
                            {
                                SetVWAPEndTime(row, restingInExchange, oiNumber);
                            }

                        }
                    }
                    }
                    finally
                    {
                        // Runs after every path through the update, including an early exception,
                        // so the next call on any thread can take the lock.
                        Monitor.Exit(blotterThread);
                    }
                }
            }
            catch (Exception e1)
            {
                // Failures are written to the file log at DEBUG level and swallowed, so the caller
                // never learns that the row was left partly updated.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.FILE,
                                                            FunctionID: "frmBlotter-UpdateBlotterDetails",
                                                            Param_Details: string.Empty,
                                                            Exp: e1,
                                                            extraText: string.Empty,
                                                            Criticality: clsConstantsEnums.EnumCriticality.DEBUG,
                                                            OutputTypes: clsConstantsEnums.EnumRespOutputColor.BROWNCOLOR,
                                                            tradeId: string.Empty,
                                                            requestType: clsConstantsEnums.EnumRequestType.BLOTTERUPDT);
            }
        }
    }
}
