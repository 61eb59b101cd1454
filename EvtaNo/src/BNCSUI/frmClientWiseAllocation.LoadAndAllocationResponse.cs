/*
 * Runs the client-wise trade allocation window: it prepares the lower allocation grid, fills it
 * from the trade allocation form's data and shared totals, and keeps the percentage and quantity
 * columns tied together by spreadsheet formulas. LoadAllocForm resets the grid and the global
 * totals, asks the trade allocation form to rebuild its order array, recomputes quantities and
 * prices, then loads rows and fills the summary boxes. The two radio handlers and PopulateFormulae
 * decide which of the two columns the user types into and which one is derived. A socket handler
 * writes the server's per-record allocation statuses into TRD_ALLOC and moves a progress bar
 * forward. On closing, staged rows may be deleted, grid column settings are saved, the response
 * handler is detached, and the parent form is re-enabled and refreshed.
 */
#region Namespaces

using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Data.OleDb;

using RaldeVia.MiraVex;
using System.Globalization;
using RaldeVia.BRAVERELComponentLayer.InteractiveLib;
using FarPoint.Win.Spread;

using RaldeVia.BRAVERELComponentLayer.ExtendedControls;
using FarPoint.Win;
using InteractiveStructure = RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure;
#endregion Namespaces

namespace EvtaNo.BNCSUI
{
    #region frmClientWiseAllocation
    /// <summary>
    /// This form is used to for Trade allocation to client
    /// </summary>
    public partial class frmClientWiseAllocation : Form
    {
        #region UpdateWAPCollection(Dictionary<String, Double> WapCollection, String keyString, Double quantity, Double wap)
        /// <summary>
        /// Adds quantity times price to the running total stored under keyString and creates the
        /// entry if the key is new. Each entry holds a sum of products, not an average. For
        /// example, 10 at 100 gives 1000, and a later 5 at 102 for the same key gives 1510.
        /// </summary>
        private void UpdateWAPCollection(ref Dictionary<String, Double> WapCollection
        , String keyString, Double quantity, Double wap)
        {
            try
            {
                // A new key starts at its first product rather than at zero plus the product, so
                // the two branches give the same result.
                if (WapCollection.ContainsKey(keyString) == false)
                {
                    WapCollection.Add(keyString, (quantity * wap));
                }
                else
                {
                    Double dcWAP = 0;
                    dcWAP = WapCollection[keyString];
                    dcWAP += (quantity * wap);
                    // Removing and re-adding the key leaves the dictionary holding just the
                    // updated sum for that key.
                    WapCollection.Remove(keyString);
                    WapCollection.Add(keyString, dcWAP);
                }
            }
            catch (Exception ex)
            {
                // Any failure, including a null dictionary, is logged and swallowed, so the caller
                // cannot tell whether the total was updated.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Application, "UpdateWAPCollection", string.Empty, ex, string.Empty,
                                     clsConstantsEnums.EnumCriticality.S2, clsConstantsEnums.EnumRespOutputColor.Blue,
                                     string.Empty, clsConstantsEnums.EnumRequestType.Outgoing);
            }
        }
        #endregion

        #region PopulateFormulae()
        /// <summary>
        /// Rewrites the lower grid's formulas for the current mode. Row 0 is the Total row, and
        /// data rows start at index 1. Grid rows are zero-based but A1 references are one-based, so
        /// row index r is written as r + 1. Column B (index 1) holds the percentage, column C
        /// (index 2) the quantity, and F (index 5) is the base that both are measured against.
        /// </summary>
        private void PopulateFormulae()
        {
            try
            {
                if (rdoQuantity.Checked == true)
                {
                    // In quantity mode the percentage is derived from the typed quantity. For
                    // index 1 the formula is "C2*100/F2", so a quantity of 25 against 200 in F
                    // shows 12.5.
                    for (int lcRow = 1; lcRow < fpsLowerAlloc_Sheet1.NonEmptyRowCount; lcRow++)
                    {
                        if (fpsLowerAlloc_Sheet1.Cells[lcRow, 2].Text != string.Empty)
                        {
                            fpsLowerAlloc_Sheet1.Cells[lcRow, 1].Formula = "C" + (lcRow + 1) + "*100/F" + (lcRow + 1);
                        }
                    }
                }
                else
                {
                    // Only row 1 loses its percentage formula here. Rows below it keep whatever
                    // formula they already had.
                    fpsLowerAlloc_Sheet1.Cells[1, 1].Formula = string.Empty;
                }
                Double dcSumCol2 = 0;
                // In percentage mode the quantity is derived from the typed percentage and rounded
                // to whole units, and a running total keeps the sum of quantities from going past
                // the traded quantity.
                if (rdoPercentage.Checked == true)
                {
                    for (int lcRow = 1; lcRow < fpsLowerAlloc_Sheet1.NonEmptyRowCount; lcRow++)
                    {
                        if (fpsLowerAlloc_Sheet1.Cells[lcRow, 1].Text != string.Empty)
                        {
                            fpsLowerAlloc_Sheet1.Cells[lcRow, 2].Formula = "ROUND((F" + (lcRow + 1) + "*B" + (lcRow + 1) + "/100),0)";
                            // The percentage cell is then rewritten from the rounded quantity
                            // against the traded quantity box, not against F, so it shows the
                            // share of the traded quantity that was actually allocated.
                            Double dcCol1 = clsBALCommon.gobjclsFunction.ConvertToDouble(fpsLowerAlloc_Sheet1.Cells[lcRow, 2].Text) / clsBALCommon.gobjclsFunction.ConvertToDouble(txtTradedQty.Text) * 100;
                            fpsLowerAlloc_Sheet1.Cells[lcRow, 1].Text = dcCol1.ToString();
                            dcSumCol2 = dcSumCol2 + clsBALCommon.gobjclsFunction.ConvertToDouble(fpsLowerAlloc_Sheet1.Cells[lcRow, 2].Text);
                            double dcTradedQty = clsBALCommon.gobjclsFunction.ConvertToDouble(txtTradedQty.Text);
                            // If this row pushes the running total past the traded quantity, the
                            // row gets only what is left. For example, with 100 traded and rows of
                            // 60 and 50, the previous rows sum to 60, so this row becomes 40, its
                            // percentage becomes 40, and later rows are zeroed.
                            if (dcSumCol2 > dcTradedQty)
                            {
                                dcSumCol2 = 0;
                                for (int lcRCol2 = 1; lcRCol2 < lcRow; lcRCol2++)
                                {
                                    dcSumCol2 = dcSumCol2 + clsBALCommon.gobjclsFunction.ConvertToDouble(fpsLowerAlloc_Sheet1.Cells[lcRCol2, 2].Text);
                                }
                                dcSumCol2 = dcTradedQty - dcSumCol2;
                                // The formula is dropped before the remainder is written, so the
                                // capped value is not recalculated back to the rounded percentage
                                // result.
                                fpsLowerAlloc_Sheet1.Cells[lcRow, 2].ResetFormula();
                                fpsLowerAlloc_Sheet1.Cells[lcRow, 2].Text = dcSumCol2.ToString();
                                double dcPerCol1 = (dcSumCol2 / dcTradedQty * 100);
                                fpsLowerAlloc_Sheet1.Cells[lcRow, 1].Text = dcPerCol1.ToString();
                                // Every later row that has a client in column A is set to 0
                                // percent and 0 quantity, because nothing is left to allocate to
                                // it.
                                for (int lcColForPer = lcRow + 1; lcColForPer < fpsLowerAlloc_Sheet1.NonEmptyRowCount; lcColForPer++)
                                {
                                    if (fpsLowerAlloc_Sheet1.Cells[lcColForPer, 0].Text != string.Empty)
                                    {
                                        fpsLowerAlloc_Sheet1.Cells[lcColForPer, 1].Text = "0";
                                        fpsLowerAlloc_Sheet1.Cells[lcColForPer, 2].Text = "0";
                                    }
                                }
                                // The loop stops at the first row that reaches the cap, because
                                // later rows have already been zeroed.
                                break;
                            }
                            else if (dcSumCol2 == dcTradedQty)
                            {
                                for (int lcColForPer = lcRow + 1; lcColForPer < fpsLowerAlloc_Sheet1.NonEmptyRowCount; lcColForPer++)
                                {
                                    if (fpsLowerAlloc_Sheet1.Cells[lcColForPer, 0].Text != string.Empty)
                                    {
                                        fpsLowerAlloc_Sheet1.Cells[lcColForPer, 1].Text = "0";
                                        fpsLowerAlloc_Sheet1.Cells[lcColForPer, 2].Text = "0";
                                    }
                                }
                                break;
                            }
                        }
                    }
                }
                else
                {
                    fpsLowerAlloc_Sheet1.Cells[1, 2].Formula = string.Empty;
                }
                // Column G of the active row becomes the product of columns C and D for that row
                // only. Other rows keep the formulas they already had.
                fpsLowerAlloc_Sheet1.Cells[fpsLowerAlloc_Sheet1.ActiveRowIndex, 6].Formula = "C" + (fpsLowerAlloc_Sheet1.ActiveRowIndex + 1) + "*D" + (fpsLowerAlloc_Sheet1.ActiveRowIndex + 1);
                // The Total row sums each column from row 2 down to the last grid row. This range
                // takes in empty rows as well, which add nothing to the sum.
                fpsLowerAlloc_Sheet1.Cells[0, 1].Formula = "SUM(B2:B" + (fpsLowerAlloc_Sheet1.RowCount) + ")";
                fpsLowerAlloc_Sheet1.Cells[0, 2].Formula = "SUM(C2:C" + (fpsLowerAlloc_Sheet1.RowCount) + ")";
                fpsLowerAlloc_Sheet1.Cells[0, 6].Formula = "SUM(G2:G" + (fpsLowerAlloc_Sheet1.RowCount) + ")";
                // The quantity total is cut to a whole number by the integer cast, so 149.7 is
                // shown as 149.
                int lcValue = (int)clsBALCommon.gobjclsFunction.ConvertToDouble(fpsLowerAlloc_Sheet1.Cells[0, 2].Text);
                fpsLowerAlloc_Sheet1.Cells[0, 2].Text = lcValue.ToString();
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Application, "PopulateFormulae", "PopulateFormulae", ex, string.Empty,
                                     clsConstantsEnums.EnumCriticality.S2, clsConstantsEnums.EnumRespOutputColor.Blue,
                                     string.Empty, clsConstantsEnums.EnumRequestType.Outgoing);
            }
        }
        #endregion

        #region LoadAllocForm(int giAllocation)
        /// <summary>
        /// This method is called from Trade Allocation form to Load Allocation form
        /// </summary>
        /// <param name="giAllocation"> route for Allocation</param>
        public void LoadAllocForm(int giAllocation)
        {
            try
            {
                // Prepares the lower grid for a fresh allocation before any data is loaded. Cell
                // types are not chosen automatically from data, so the column settings set up
                // elsewhere stay in place.
                fpsLowerAlloc_Sheet1.DataAutoCellTypes = false;
                fpsUpperAlloc_Sheet1.Rows.Clear();
                fpsUpperAlloc.HorizontalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.AsNeeded;

                // A1 style is needed because PopulateFormulae builds its formulas as strings like
                // "C2*D2" and "SUM(B2:B…)".
                fpsLowerAlloc_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.A1;
                fpsLowerAlloc_Sheet1.Rows[0].BackColor = Color.FromArgb(212, 208, 200);
                fpsLowerAlloc_Sheet1.Cells[0, 0].ForeColor = Color.FromArgb(24, 57, 110);
                fpsLowerAlloc_Sheet1.Cells[0, 0].Text = "Total";
                // F in the Total row starts at 0, so the total row has a numeric base before the
                // formulas are set.
                fpsLowerAlloc_Sheet1.Cells[0, 5].Value = 0;


                fpsLowerAlloc_Sheet1.SelectionUnit = FarPoint.Win.Spread.Model.SelectionUnit.Cell;
                fpsLowerAlloc_Sheet1.OperationMode = FarPoint.Win.Spread.OperationMode.Normal;

                // Column locks: A (client) and the C and D columns are read-only by default, while
                // B, E and F can be edited. The radio handlers and the cell-click handler later
                // flip B and C.
                fpsLowerAlloc_Sheet1.Columns[5].Locked = false;
                fpsLowerAlloc_Sheet1.Columns[4].Locked = false;
                fpsLowerAlloc_Sheet1.Columns[3].Locked = true;
                fpsLowerAlloc_Sheet1.Columns[2].Locked = true;
                fpsLowerAlloc_Sheet1.Columns[1].Locked = false;
                fpsLowerAlloc_Sheet1.Columns[0].Locked = true;


                // Formulas are set before automatic calculation is switched on, and an explicit
                // Recalculate makes the totals reflect the current cells straight away.
                PopulateFormulae();
                fpsLowerAlloc_Sheet1.AutoCalculation = true;
                fpsLowerAlloc_Sheet1.Recalculate();

                txtAddClient.Text = string.Empty;
                txtAllocQty.Text = string.Empty;
                txtWAP.Text = string.Empty;
                txtVWAP.Text = string.Empty;
                txtIncWAP.Text = string.Empty;
                txtReportedQty.Text = string.Empty;
                txtTradedQty.Text = string.Empty;
                txtUnallocQty.Text = string.Empty;

                btnReport.Enabled = false;

                // The shared totals are zeroed before the trade allocation form and the update
                // routines rebuild them. Without this, values from the previous allocation would
                // be added to the new ones.
                clsBALCommon.gobjclsVariable.gdTotalTradedQty = 0;
                clsBALCommon.gobjclsVariable.gdTotalWAP = 0;
                clsBALCommon.gobjclsVariable.gdIncWAP = 0;
                clsBALCommon.gobjclsVariable.gdTotalUnallocQty = 0;

                // Route 3 rebuilds the order array through the allocation-specific routine, and
                // every other route uses the general one.
                if (giAllocation == 3)
                {
                    clsMain.gobjFrmMdi.gobjfrmTradeAllocation.UpdateOrderArrayFromTableForAllocations();
                }
                else
                {
                    clsMain.gobjFrmMdi.gobjfrmTradeAllocation.UpdateOrderArrayFromTable();
                }

                // Mode 5 uses the combination variant to recompute quantity and price, and every
                // other mode uses the standard one.
                if (clsBALCommon.gobjclsVariable.giAllocationMode != 5)
                {
                    UpdateQtyNWAP();
                }
                else
                {
                    UpdateQtyNWAPForCombination();
                }
                // The rows are loaded after the totals are recomputed, so the summary boxes below
                // read totals that now include this allocation's data.
                GetDataFromTables(giAllocation);
                txtAllocQty.Text = clsVariables.gdTotalAllocQty.ToString();
                txtTransitQty.Text = clsVariables.gdTotTransitQty.ToString();
                txtWAP.Text = clsBALCommon.gobjclsFunction.Moneyformat(clsBALCommon.gobjclsVariable.gdTotalWAP.ToString(), clsBALCommon.gobjclsVariable.UserDeimalPrcNetPosition);
                txtReportedQty.Text = clsBALCommon.gobjclsVariable.gdTotalRepQty.ToString();
                // The grid-based weighted price is the sum of the QAWA column divided by the sum
                // of allocated quantities. It shows 0 when nothing is allocated, so there is no
                // division by zero.
                if (RetSumFromSpread(CLW_ALLOC_ALLOC_QTY) != 0)
                {
                    txtVWAP.Text = clsBALCommon.gobjclsFunction.Moneyformat(Convert.ToString(RetSumFromSpread(CLW_ALLOC_QAWA) / RetSumFromSpread(CLW_ALLOC_ALLOC_QTY)), clsBALCommon.gobjclsVariable.UserDeimalPrcNetPosition);
                }
                else
                {
                    txtVWAP.Text = "0";
                }
                txtIncWAP.Text = clsBALCommon.gobjclsFunction.Moneyformat(clsBALCommon.gobjclsVariable.gdIncWAP.ToString(), clsBALCommon.gobjclsVariable.UserDeimalPrcNetPosition);
                txtTradedQty.Text = clsBALCommon.gobjclsVariable.gdTotalTradedQty.ToString();
                // Unallocated quantity is traded minus allocated, reported and in-transit
                // quantity. For example, 1000 − 600 − 200 − 50 = 150. It is parsed back from the
                // text boxes filled just above, so those boxes must hold plain numbers.
                txtUnallocQty.Text = Convert.ToString((double.Parse(txtTradedQty.Text) - double.Parse(txtAllocQty.Text) - double.Parse(txtReportedQty.Text) - double.Parse(txtTransitQty.Text)));

                // In row 1, percentage mode locks column F and quantity mode locks the percentage
                // column B.
                if (rdoPercentage.Checked == true)
                {
                    fpsLowerAlloc_Sheet1.Cells[1, 5].Locked = true;
                }
                else
                {
                    fpsLowerAlloc_Sheet1.Cells[1, 1].Locked = true;
                }

                // In mode 5, staged rows (status 'S') for each order and serial number in the
                // upper grid are deleted from TRD_ALLOC, and then the upper grid is emptied.
                // Column 3 of each row holds the order number and column 5 the serial number.
                if (clsBALCommon.gobjclsVariable.giAllocationMode == 5)
                {
                    for (int lcRowIdx = 0; lcRowIdx < fpsUpperAlloc_Sheet1.NonEmptyRowCount; lcRowIdx++)
                    {
                        Double dcOrderNo = clsBALCommon.gobjclsFunction.ConvertToDouble(fpsUpperAlloc_Sheet1.Cells[lcRowIdx, 3].Text);
                        Double dcSerialNo = clsBALCommon.gobjclsFunction.ConvertToDouble(fpsUpperAlloc_Sheet1.Cells[lcRowIdx, 5].Text);
                        string dsSql = "DELETE FROM TRD_ALLOC WHERE TRD_ALLOC_ORDER_NO=" + dcOrderNo.ToString() + " and TRD_ALLOC_SERIAL_NO=" + dcSerialNo.ToString() +
                            " and TRD_ALLOC_STATUS='S'";
                        clsBALCommon.gobjclsFunction.ExecuteReader(dsSql);
                    }
                    fpsUpperAlloc_Sheet1.Rows.Clear();
                }

                ShowLowerAllocationSpread();
                // The radio button is restored from the shared setting, where 1 means percentage
                // and any other value means quantity. This is done after the grid is shown, so the
                // mode applies to the loaded rows.
                if (clsBALCommon.gobjclsVariable.giPerQty == 1)
                {
                    rdoPercentage.Checked = true;
                }
                else
                {
                    rdoQuantity.Checked = true;
                }
                // For BO equity trades, the client box is prefilled with the old client ID of the
                // first entry in LaAlloc. This assumes LaAlloc holds at least one entry.
                if ((clsMain.gobjFrmMdi.gobjfrmTradeAllocation.OMS == "BO") && (clsMain.gobjFrmMdi.gobjfrmTradeAllocation.Instrument == "EQUITY"))
                {
                    txtAddClient.Text = clsMain.gobjFrmMdi.gobjfrmTradeAllocation.LaAlloc[0].TRD_ALLOC_OLD_CLIENT_ID.Trim();
                }
                // Modes 1 and 2 show the full-height form with the mode choice. Modes 3 and 5 are
                // view-only and use the short form, with the mode choice and the unallocated and
                // incremental price fields hidden.
                if (clsBALCommon.gobjclsVariable.giAllocationMode == 1)
                {
                    this.Height = formMaxHeight;
                    this.Text = "Allocating trades";
                    rdoPercentage.Visible = true;
                    rdoQuantity.Visible = true;
                }
                else if (clsBALCommon.gobjclsVariable.giAllocationMode == 2)
                {
                    this.Height = formMaxHeight;
                    this.Text = "Schemewise Allocation";
                    rdoPercentage.Visible = true;
                    rdoQuantity.Visible = true;
                }
                else if (clsBALCommon.gobjclsVariable.giAllocationMode == 3 || clsBALCommon.gobjclsVariable.giAllocationMode == 5)
                {
                    this.Height = formMinHeight;
                    rdoPercentage.Visible = false;
                    rdoQuantity.Visible = false;
                    lblUnallocatedQty.Visible = false;
                    txtUnallocQty.Visible = false;
                    lblIncWAP.Visible = false;
                    txtIncWAP.Visible = false;
                    // When the client-wise view is on, the title names the client taken from the
                    // trade allocation form's LowerClientID.
                    if (clsBALCommon.gobjclsVariable.gbClientwiseShow == true)
                    {
                        this.Text = "Viewing Allocated Trades for Client " + clsMain.gobjFrmMdi.gobjfrmTradeAllocation.LowerClientID;
                    }
                    else
                    {
                        this.Text = "Viewing Allocated Trades";
                    }
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Application, "ClientWise TRD ALLOC", string.Empty, ex,
                                                    string.Empty, clsConstantsEnums.EnumCriticality.S2,
                                                    clsConstantsEnums.EnumRespOutputColor.Blue, string.Empty,
                                                    clsConstantsEnums.EnumRequestType.Outgoing);
            }
        }
        #endregion

        #region TC_INT_TRADE_ALLOCATION_RESPONSE
        /// <summary>
        /// This method receives response for TC_INT_TRADE_ALLOCATION_REPORT_REQ
        /// </summary>
        /// <param name="data">byte array</param>
        private void mobjSocket_TC_INT_TRADE_ALLOCATION_RESPONSE(Byte[] data)
        {
            // Handles the server's answer to an allocation report request by updating the status
            // of each returned TRD_ALLOC row for this dealer entity.
            InteractiveStructure.TRADE_ALLOCATION_REPORT_RESP loTradeAllocationResponse = new InteractiveStructure.TRADE_ALLOCATION_REPORT_RESP();
            int lcRecCount;

            string lcSql = string.Empty;
            int lcCount = 0;
            try
            {
                loTradeAllocationResponse = (InteractiveStructure.TRADE_ALLOCATION_REPORT_RESP)(clsBALCommon.ConvertByteTOStructure(data, loTradeAllocationResponse.GetType()));

                // Twiddle is called on the structure after conversion and before any field is
                // read, so every value used below comes from the structure after that call.
                loTradeAllocationResponse.Twiddle();
                // Records are applied only when ErrorId is 0 or 1. For any other value, no rows
                // change, but the progress bar, timer and received flag below are still updated.
                if (loTradeAllocationResponse.IntRespHeader.ErrorId == 0 || loTradeAllocationResponse.IntRespHeader.ErrorId == 1)
                {
                    // Single quotes in the entity ID are doubled, so the value stays inside one
                    // quoted SQL string in each update.
                    string lcEntityID = (clsVariables.gstrEntityID ?? string.Empty).Replace("'", "''");
                    for (lcRecCount = 0; lcRecCount < loTradeAllocationResponse.noOfRec; lcRecCount++)
                    {
                        if (loTradeAllocationResponse.allocationResp[lcRecCount].TRD_ALLOC_STATUS == char.Parse("R"))
                        {
                            lcSql = "Update TRD_ALLOC Set TRD_ALLOC_STATUS='R' where TRD_ALLOC_ORDER_NO=" + loTradeAllocationResponse.allocationResp[lcRecCount].TRD_ALLOC_ORDER_NO.ToString() +
                                    " and TRD_ALLOC_SERIAL_NO=" + loTradeAllocationResponse.allocationResp[lcRecCount].TRD_ALLOC_SERIAL_NO.ToString() +
                                    " and TRD_ALLOC_DLR_ENTITY_ID='" + lcEntityID + "'";
                            clsBALCommon.gobjclsFunction.ExecuteReader(lcSql);
                            lcCount++;
                        }
                        if (loTradeAllocationResponse.allocationResp[lcRecCount].TRD_ALLOC_STATUS == char.Parse("C"))
                        {
                            lcSql = "Update TRD_ALLOC Set TRD_ALLOC_STATUS='C' where TRD_ALLOC_ORDER_NO=" + loTradeAllocationResponse.allocationResp[lcRecCount].TRD_ALLOC_ORDER_NO.ToString() +
                                  " and TRD_ALLOC_SERIAL_NO=" + loTradeAllocationResponse.allocationResp[lcRecCount].TRD_ALLOC_SERIAL_NO.ToString() +
                                 " and TRD_ALLOC_DLR_ENTITY_ID='" + lcEntityID + "'";
                            clsBALCommon.gobjclsFunction.ExecuteReader(lcSql);
                            // A 'C' record means the allocation went past the traded quantity. A
                            // message box is shown for each such record, naming its order number.
                            clsBALCommon.gobjclsFunction.MessageBoxShow("Qty for allocation is exceeding Total Traded Qty " + loTradeAllocationResponse.allocationResp[lcRecCount].TRD_ALLOC_ORDER_NO.ToString(), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        }
                        if (loTradeAllocationResponse.allocationResp[lcRecCount].TRD_ALLOC_STATUS == char.Parse("I"))
                        {
                            lcSql = "Update TRD_ALLOC Set TRD_ALLOC_STATUS='I' where TRD_ALLOC_ORDER_NO=" + loTradeAllocationResponse.allocationResp[lcRecCount].TRD_ALLOC_ORDER_NO.ToString() +
                                    " and TRD_ALLOC_SERIAL_NO=" + loTradeAllocationResponse.allocationResp[lcRecCount].TRD_ALLOC_SERIAL_NO.ToString() +
                                    " and TRD_ALLOC_DLR_ENTITY_ID='" + lcEntityID + "'";
                            clsBALCommon.gobjclsFunction.ExecuteReader(lcSql);
                            // An 'I' record means the client is inactive, and the same message box
                            // is shown once for each such record.
                            clsBALCommon.gobjclsFunction.MessageBoxShow("Allocation not possible for Inactive client ", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        }
                    }
                }

                {
                    // While the bar is below its maximum, it moves forward by the number of 'R'
                    // records in this response. Once it sits exactly at the maximum, it is reset
                    // and hidden.
                    if (prgBarTradeAlloc.Value < prgBarTradeAlloc.Maximum)
                    {
                        prgBarTradeAlloc.Value = prgBarTradeAlloc.Value + lcCount;
                    }
                    else if (prgBarTradeAlloc.Value == prgBarTradeAlloc.Maximum)
                    {
                        prgBarTradeAlloc.Value = 0;
                        prgBarTradeAlloc.Enabled = false;
                        prgBarTradeAlloc.Visible = false;
                    }
                }
                // Stopping the timer and setting the received flag tell the rest of the program
                // that a response has arrived. If an exception is thrown earlier, neither step
                // happens.
                tmrResp.Stop();
                clsVariables.gbReportRespReceived = true;
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Application, "ClientWise TRD ALLOC", string.Empty, ex,
                                                    string.Empty, clsConstantsEnums.EnumCriticality.S2,
                                                    clsConstantsEnums.EnumRespOutputColor.Blue, string.Empty,
                                                    clsConstantsEnums.EnumRequestType.Outgoing);
            }
        }
        #endregion

        #region btnCancel_Click(object sender, EventArgs e)
        /// <summary>
        /// This method is attached to Cancel button of ClientwiseAllocation form . This closes the form
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            // The form is closed through the global reference, which raises FormClosing, where the
            // cleanup runs.
            clsMain.gobjFrmMdi.gobjfrmClientWiseAllocation.Close();
        }
        #endregion

        #region frmClientWiseAllocation_FormClosing(object sender, FormClosingEventArgs e)
        /// <summary>
        /// This method is the Closing event for clientwiseallocation window
        /// </summary>
        /// <param name="sender">object sender</param>
        /// <param name="e">EventArgs e</param>
        private void frmClientWiseAllocation_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                // For mode 5 trades that are not equity, staged 'S' rows that belong to the orders
                // in the upper grid are deleted when the window closes.
                if (clsBALCommon.gobjclsVariable.giAllocationMode == 5 && clsMain.gobjFrmMdi.gobjfrmTradeAllocation.Instrument != "EQUITY")
                {
                    for (int lcRowIdx = 0; lcRowIdx < fpsUpperAlloc_Sheet1.NonEmptyRowCount; lcRowIdx++)
                    {
                        string dcOrderNo = fpsUpperAlloc_Sheet1.Cells[lcRowIdx, fpsUpperAlloc_Sheet1.Columns[3].Index].Text;
                        string dcSerialNo = fpsUpperAlloc_Sheet1.Cells[lcRowIdx, fpsUpperAlloc_Sheet1.Columns[5].Index].Text;
                        decimal dcParsed;
                        NumberStyles lcStyle = NumberStyles.AllowDecimalPoint | NumberStyles.AllowLeadingWhite | NumberStyles.AllowTrailingWhite;
                        // A row is skipped unless both its order and serial number text parse as
                        // decimals in invariant culture, with only a decimal point and leading or
                        // trailing spaces allowed. So text with a sign, thousands separators or
                        // letters is never put into the delete.
                        if (!decimal.TryParse(dcOrderNo, lcStyle, CultureInfo.InvariantCulture, out dcParsed)
                            || !decimal.TryParse(dcSerialNo, lcStyle, CultureInfo.InvariantCulture, out dcParsed))
                        {
                            continue;
                        }
                        string dsSql = "DELETE FROM TRD_ALLOC WHERE TRD_ALLOC_ORDER_NO=" + dcOrderNo + " and TRD_ALLOC_SERIAL_NO=" + dcSerialNo +
                            " and TRD_ALLOC_STATUS='S'";
                        clsBALCommon.gobjclsFunction.ExecuteReader(dsSql);
                    }
                }
                // Column layouts of both grids are saved under fixed keys, and then the settings
                // are written out.
                SettingsManager.SaveFarPointColumnSettting(fpsUpperAlloc_Sheet1, "CLIENTWISE_TRADE_ALLOCATION_UPPER");
                SettingsManager.SaveFarPointColumnSettting(fpsLowerAlloc_Sheet1, "CLIENTWISE_TRADE_ALLOCATION_LOWER");
                SettingsManager.SaveSettings();

                // The parent allocation form is enabled again and, if it is visible, refreshed so
                // that it shows any status changes made here.
                clsMain.gobjFrmMdi.gobjfrmTradeAllocation.Enabled = true;
                if (clsMain.gobjFrmMdi.gobjfrmTradeAllocation != null && clsMain.gobjFrmMdi.gobjfrmTradeAllocation.Visible == true)
                {
                    clsMain.gobjFrmMdi.gobjfrmTradeAllocation.RefreshClick(sender, e);
                    clsMain.gobjFrmMdi.gobjfrmTradeAllocation.RefreshClick(sender, e);
                }
                // The socket response handler is detached, so responses that arrive after closing
                // no longer reach this form.
                mobjSocket.TC_INT_TRADE_ALLOCATION_RESPONSE -= new clsSocketLayer.DataReceivedEventHandler(mobjSocket_TC_INT_TRADE_ALLOCATION_RESPONSE);
                clsUICommon.Win32Helper.SetForegroundWindow(this.Handle);
                clsMain.gobjFrmMdi.ReleaseMyForm(this);
                // Clearing the global reference means the next open creates a new form instead of
                // reusing this one.
                clsMain.gobjFrmMdi.gobjfrmClientWiseAllocation = null;

            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Application, "frmClientwise_close", "", ex, string.Empty,
                                                  clsConstantsEnums.EnumCriticality.S1, clsConstantsEnums.EnumRespOutputColor.Blue,
                                                  string.Empty, clsConstantsEnums.EnumRequestType.Outgoing);

            }
        }
        #endregion

        #region fpsLowerAlloc_CellClick(object sender, CellClickEventArgs e)
        /// <summary>
        /// This method performs cell specific action
        /// </summary>
        private void fpsLowerAlloc_CellClick(object sender, FarPoint.Win.Spread.CellClickEventArgs e)
        {
            try
            {
                // Column A (client) is never unlocked here. For other columns, rows without a
                // client stay locked, and in rows with a client only the derived column stays
                // locked: percentage in quantity mode, quantity in percentage mode.
                if (e.Column != 0)
                {
                    if (fpsLowerAlloc_Sheet1.Cells[e.Row, 0].Text != string.Empty)
                    {
                        if (rdoQuantity.Checked == true && e.Column == 1)
                        {
                            fpsLowerAlloc_Sheet1.Cells[e.Row, e.Column].Locked = true;
                        }
                        else if (rdoPercentage.Checked == true && e.Column == 2)
                        {
                            fpsLowerAlloc_Sheet1.Cells[e.Row, e.Column].Locked = true;
                        }
                        else
                        {
                            fpsLowerAlloc_Sheet1.Cells[e.Row, e.Column].Locked = false;
                        }
                    }
                    else
                    {
                        fpsLowerAlloc_Sheet1.Cells[e.Row, e.Column].Locked = true;
                    }
                }
                // The client name label shows the name for the clicked row, whichever column was
                // clicked, including column A.
                lbltxtClientUpper.Text = clsBALCommon.gobjclsValidation.GetClientName(fpsLowerAlloc_Sheet1.Cells[e.Row, 0].Text);
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Application, "fpsLowerAlloc_CellClick", string.Empty, ex,
                                    string.Empty, clsConstantsEnums.EnumCriticality.S2,
                                   clsConstantsEnums.EnumRespOutputColor.Blue, string.Empty,
                                   clsConstantsEnums.EnumRequestType.Outgoing);
            }
        }
        #endregion

        #region rdoPercentage_CheckedChanged(object sender, EventArgs e)
        /// <summary>
        /// This method performs operations based on selection of radio button
        /// </summary>
        private void rdoPercentage_CheckedChanged(object sender, EventArgs e)
        {
            // In percentage mode the user edits column B and column C is derived. The shared
            // setting is stored as 1, which LoadAllocForm reads back the next time it restores
            // this choice.
            if (rdoPercentage.Checked == true)
            {
                fpsLowerAlloc_Sheet1.Columns[1].Locked = false;
                fpsLowerAlloc_Sheet1.Columns[2].Locked = true;
                clsBALCommon.gobjclsVariable.giPerQty = 1;

            }
            else
            {
                fpsLowerAlloc_Sheet1.Columns[1].Locked = true;
                fpsLowerAlloc_Sheet1.Columns[2].Locked = false;

            }
            // The formulas are rebuilt in both branches, so the grid matches the new mode as soon
            // as the choice changes.
            PopulateFormulae();
        }
        #endregion

        #region rdoQuantity_CheckedChanged(object sender, EventArgs e)
        /// <summary>
        /// This method performs operations based on selection of radio button
        /// </summary>
        private void rdoQuantity_CheckedChanged(object sender, EventArgs e)
        {
            // In quantity mode the user edits column C and column B is derived. The shared setting
            // is stored as 2, which LoadAllocForm treats as quantity.
            if (rdoQuantity.Checked == true)
            {
                fpsLowerAlloc_Sheet1.Columns[1].Locked = true;
                fpsLowerAlloc_Sheet1.Columns[2].Locked = false;
                clsBALCommon.gobjclsVariable.giPerQty = 2;
            }
            else
            {
                fpsLowerAlloc_Sheet1.Columns[1].Locked = false;
                fpsLowerAlloc_Sheet1.Columns[2].Locked = true;

            }
            // The formulas are rebuilt after the locks change, so derived cells switch at the same
            // time as the editable column.
            PopulateFormulae();
        }
        #endregion rdoQuantity_CheckedChanged
    }
    #endregion
}
