/*
 * Handles the Done and Report buttons of the client-wise allocation form. Done first deletes the
 * stored rows with status 'S' for the order and serial pairs listed in the upper grid. It then
 * rebuilds that grid by spreading each client quantity from the lower grid over the orders in the
 * trade allocation form's shared LaAlloc array, taking the orders in array order. While it does
 * this it adds each placed amount to the order's TRD_ALLOC_ALLOC_QTY. When the grid is built it
 * calls SaveRecords and LoadSerialNos. Report shows a progress bar and passes a report structure
 * with an empty secId to ReportTradeToORS.
 */
using System;
using System.Windows.Forms;
using RaldeVia.MiraVex;
using EvtaNo.BNCSUI;
using EvtaNo;

namespace EvtaNo.BNCSUI
{
    public partial class frmClientWiseAllocation : Form
    {
        // Client Wise Allocation form class

        private void btnDone_Click(object sender, EventArgs e)
        {
            double dblOrderNo = 0;
            long lngSerialNo = 0;
            // Holds the quantity of the current client row that still has to be placed, as a
            // double; each pass of the inner loop takes part or all of it away.
            double lngQty = 0;

            // Set only when lower-grid column 3 is non-empty, so a client row with an empty WAP
            // keeps the previous row's value, or 0 for the first row.
            double dblWAPValue = 0.0;
            // Index into LaAlloc that only moves forward, so orders are filled in array order and
            // each client starts on the order where the previous client stopped.
            int iCounter = 0;
            int iRow = 0;
            // Index of the upper-grid row being written; it starts at -1 so the first increment
            // gives row 0.
            int irowCnt = 0;
            int intCounter = 0;
            string strincWAP = string.Empty;

            try
            {
                string strQuery = string.Empty;
                // Report stays disabled while Done runs and is re-enabled only at the end of the
                // try block, so after an exception it remains disabled.
                btnReport.Enabled = false;

                for (iRow = 0; iRow < fpsUpperAlloc_Sheet1.NonEmptyRowCount; iRow++)
                {
                    dblOrderNo = RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.ConvertToDouble(fpsUpperAlloc_Sheet1.Cells[iRow, 3].Text);
                    lngSerialNo = RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.ConvertToLong(fpsUpperAlloc_Sheet1.Cells[iRow, 5].Text);
                    // Status 'S' is also the status stamped on every row built below, so this
                    // removes the rows saved by an earlier Done for each order and serial pair in
                    // the grid. The pair is read from columns 3 and 5.
                    strQuery = "DELETE FROM TRD_ALLOC WHERE TRD_ALLOC_ORDER_NO=" + Convert.ToString(dblOrderNo) + " and TRD_ALLOC_SERIAL_NO=" + Convert.ToString(lngSerialNo) + " and TRD_ALLOC_STATUS='S'";
                    RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.ExecuteReader(strQuery);
                }

                fpsUpperAlloc_Sheet1.Rows.Clear();
                // After clearing, the row count is set to the value of the CLW_ALLOC_UNALLOC_QTY
                // constant before rows are appended below.
                fpsUpperAlloc_Sheet1.Rows.Count = CLW_ALLOC_UNALLOC_QTY;
                txtAddClient.Text = string.Empty;
                // Runs while the upper grid has just been emptied and before any new rows are
                // added.
                UpdateQtyNWAP();

                iCounter = 0;

                // Only the first order's allocated quantity is reset here; each later order is
                // reset only when iCounter reaches it, so orders never reached keep their previous
                // TRD_ALLOC_ALLOC_QTY.
                frmTradeAllocation.TRD_ALLOC_ORDER_DETAILS udtAllocationOrderDetails = new frmTradeAllocation.TRD_ALLOC_ORDER_DETAILS();
                udtAllocationOrderDetails = clsMain.gobjFrmMdi.gobjfrmTradeAllocation.LaAlloc[Convert.ToInt32(iCounter)];
                udtAllocationOrderDetails.TRD_ALLOC_ALLOC_QTY = 0;
                // The element is read into a local, changed and stored back into LaAlloc; the same
                // read, change and store pattern is used for every update below.
                clsMain.gobjFrmMdi.gobjfrmTradeAllocation.LaAlloc[Convert.ToInt32(iCounter)] = udtAllocationOrderDetails;

                irowCnt = -1;
                // Starts at row 1, so lower-grid row 0 is never read; rows with an empty client id
                // in column 0 are skipped.
                for (intCounter = 1; intCounter < fpsLowerAlloc_Sheet1.NonEmptyRowCount; intCounter++)
                {
                    if (fpsLowerAlloc_Sheet1.Cells[intCounter, 0].Text != string.Empty)
                    {
                        if (fpsLowerAlloc_Sheet1.Cells[intCounter, 2].Text != string.Empty)
                        {
                            lngQty = RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.ConvertToDouble(fpsLowerAlloc_Sheet1.Cells[intCounter, 2].Text);
                        }
                        else
                        {
                            // An empty quantity becomes 0, and the lngQty > 0 check below then
                            // skips the row.
                            lngQty = 0;
                        }
                        if (fpsLowerAlloc_Sheet1.Cells[intCounter, 3].Text != string.Empty)
                        {
                            dblWAPValue = double.Parse(fpsLowerAlloc_Sheet1.Cells[intCounter, 3].Text);
                        }

                        if (lngQty > 0)
                        {
                            // Each pass places some of the remaining quantity on order iCounter;
                            // the loop ends only when the remaining quantity reaches exactly 0.
                            while (lngQty != 0) //For Each order

                            {
                                irowCnt++;
                                // A row is appended on every pass, including passes that land on
                                // an order with nothing left.
                                fpsUpperAlloc_Sheet1.Rows.Add(fpsUpperAlloc_Sheet1.NonEmptyRowCount, 1);

                                // Free quantity on the current order is traded minus reported
                                // minus already allocated; for example, 100 traded, 20 reported
                                // and 30 allocated leaves 50.
                                double qty = clsMain.gobjFrmMdi.gobjfrmTradeAllocation.LaAlloc[iCounter].TRD_ALLOC_TRD_QTY - clsMain.gobjFrmMdi.gobjfrmTradeAllocation.LaAlloc[iCounter].TRD_ALLOC_REP_QTY - clsMain.gobjFrmMdi.gobjfrmTradeAllocation.LaAlloc[iCounter].TRD_ALLOC_ALLOC_QTY;
                                // An exhausted order is skipped: the index moves to the next order
                                // and that order's allocation is reset. irowCnt steps back so the
                                // next pass writes the same row index, and the remaining quantity
                                // is unchanged.
                                if (qty == 0)
                                {
                                    iCounter = iCounter + 1;
                                    udtAllocationOrderDetails = clsMain.gobjFrmMdi.gobjfrmTradeAllocation.LaAlloc[Convert.ToInt32(iCounter)];
                                    udtAllocationOrderDetails.TRD_ALLOC_ALLOC_QTY = 0;
                                    clsMain.gobjFrmMdi.gobjfrmTradeAllocation.LaAlloc[Convert.ToInt32(iCounter)] = udtAllocationOrderDetails;
                                    irowCnt = irowCnt - 1;
                                }
                                else if (qty > lngQty)
                                {
                                    CopyDataToRow(irowCnt, iCounter);
                                    fpsUpperAlloc_Sheet1.Cells[irowCnt, CLW_ALLOC_ALLOC_QTY].Text = Convert.ToString(lngQty);
                                    fpsUpperAlloc_Sheet1.Cells[irowCnt, CLW_ALLOC_REMARKS].Text = fpsLowerAlloc_Sheet1.Cells[intCounter, 4].Text;
                                    // Charge percent is copied only when lower-grid column 7 is
                                    // visible, with an empty cell written as "0".
                                    if (fpsLowerAlloc_Sheet1.Columns[7].Visible)
                                    {
                                        if (fpsLowerAlloc_Sheet1.Cells[intCounter, 7].Text != string.Empty)
                                            fpsUpperAlloc_Sheet1.Cells[irowCnt, CLW_ALLOC_CHARGE_PCT].Text = fpsLowerAlloc_Sheet1.Cells[intCounter, 7].Text;
                                        else
                                            fpsUpperAlloc_Sheet1.Cells[irowCnt, CLW_ALLOC_CHARGE_PCT].Text = "0";
                                    }
                                    fpsUpperAlloc_Sheet1.Cells[irowCnt, CLW_ALLOC_WAP].Text = RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.Moneyformat(fpsLowerAlloc_Sheet1.Cells[intCounter, 3].Text, RaldeVia.MiraVex.clsBALCommon.gobjclsVariable.UserDeimalPrcNetPosition);
                                    fpsUpperAlloc_Sheet1.Cells[irowCnt, CLW_ALLOC_NEW_CLI_ID].Text = fpsLowerAlloc_Sheet1.Cells[intCounter, 0].Text;
                                    fpsUpperAlloc_Sheet1.Cells[irowCnt, CLW_ALLOC_STATUS].Text = "S";
                                    fpsUpperAlloc_Sheet1.Cells[irowCnt, 16].Text = DateTime.Now.ToString("dd MMM yyyy HH:mm:ss");
                                    fpsUpperAlloc_Sheet1.Cells[irowCnt, CLW_ALLOC_DLR_USER_ID].Text = RaldeVia.MiraVex.clsBALCommon.gobjclsVariable.LoginID.Trim();
                                    udtAllocationOrderDetails = clsMain.gobjFrmMdi.gobjfrmTradeAllocation.LaAlloc[iCounter];
                                    // Share of the order's traded quantity, to two decimals;
                                    // placing 20 on an order with 50 traded gives 40.00.
                                    fpsUpperAlloc_Sheet1.Cells[irowCnt, CLW_ALLOC_ALLOC_PER].Text = RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.ConvertToDouble(Convert.ToString((lngQty * 100) / clsMain.gobjFrmMdi.gobjfrmTradeAllocation.LaAlloc[iCounter].TRD_ALLOC_TRD_QTY)).ToString("f2");
                                    fpsUpperAlloc_Sheet1.Cells[irowCnt, 5].Text = string.Empty;
                                    udtAllocationOrderDetails.TRD_ALLOC_ALLOC_QTY = udtAllocationOrderDetails.TRD_ALLOC_ALLOC_QTY + lngQty;
                                    clsMain.gobjFrmMdi.gobjfrmTradeAllocation.LaAlloc[iCounter] = udtAllocationOrderDetails;
                                    lngQty = 0;
                                }
                                else if (qty == lngQty)
                                {
                                    CopyDataToRow(irowCnt, iCounter);
                                    fpsUpperAlloc_Sheet1.Cells[irowCnt, CLW_ALLOC_REMARKS].Text = fpsLowerAlloc_Sheet1.Cells[intCounter, 4].Text;
                                    if (fpsLowerAlloc_Sheet1.Columns[7].Visible)
                                    {
                                        if (fpsLowerAlloc_Sheet1.Cells[intCounter, 7].Text != string.Empty)
                                            fpsUpperAlloc_Sheet1.Cells[irowCnt, CLW_ALLOC_CHARGE_PCT].Text = fpsLowerAlloc_Sheet1.Cells[intCounter, 7].Text;
                                        else
                                            fpsUpperAlloc_Sheet1.Cells[irowCnt, CLW_ALLOC_CHARGE_PCT].Text = "0";
                                    }
                                    // Incremental WAP is looked up by the order number and
                                    // formatted with the user's price decimal setting.
                                    strincWAP = Convert.ToString(GetIncWAPWarning(clsMain.gobjFrmMdi.gobjfrmTradeAllocation.LaAlloc[iCounter].TRD_ALLOC_ORDER_NO));
                                    fpsUpperAlloc_Sheet1.Cells[irowCnt, CLW_ALLOC_INC_WAP].Text = RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.Moneyformat(strincWAP, RaldeVia.MiraVex.clsBALCommon.gobjclsVariable.UserDeimalPrcNetPosition);
                                    dblOrderNo = Convert.ToDouble(clsMain.gobjFrmMdi.gobjfrmTradeAllocation.LaAlloc[iCounter].TRD_ALLOC_ORDER_NO);
                                    // If upper-grid column 17 holds a value different from the
                                    // client's WAP, the remarks copied just above are cleared.
                                    if (RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.ConvertToDouble(fpsUpperAlloc_Sheet1.Cells[irowCnt, 17].Text) != dblWAPValue)
                                    {
                                        fpsUpperAlloc_Sheet1.Cells[irowCnt, CLW_ALLOC_REMARKS].Text = string.Empty;
                                    }
                                    // This branch writes quantity and percentage to columns 12 and
                                    // 13.
                                    fpsUpperAlloc_Sheet1.Cells[irowCnt, 12].Text = Convert.ToString(lngQty);
                                    // When OMS is "BO", column 14 gets the incremental WAP;
                                    // otherwise it gets the client's WAP from lower-grid column 3.
                                    if (clsMain.gobjFrmMdi.gobjfrmTradeAllocation.OMS == "BO")
                                    {
                                        fpsUpperAlloc_Sheet1.Cells[irowCnt, 14].Text = RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.Moneyformat(strincWAP, RaldeVia.MiraVex.clsBALCommon.gobjclsVariable.UserDeimalPrcNetPosition);
                                    }
                                    else
                                    {
                                        fpsUpperAlloc_Sheet1.Cells[irowCnt, 14].Text = RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.Moneyformat(fpsLowerAlloc_Sheet1.Cells[intCounter, 3].Text, RaldeVia.MiraVex.clsBALCommon.gobjclsVariable.UserDeimalPrcNetPosition);
                                    }
                                    fpsUpperAlloc_Sheet1.Cells[irowCnt, CLW_ALLOC_NEW_CLI_ID].Text = fpsLowerAlloc_Sheet1.Cells[intCounter, 0].Text;
                                    fpsUpperAlloc_Sheet1.Cells[irowCnt, CLW_ALLOC_STATUS].Text = "S";
                                    udtAllocationOrderDetails = clsMain.gobjFrmMdi.gobjfrmTradeAllocation.LaAlloc[iCounter];
                                    fpsUpperAlloc_Sheet1.Cells[irowCnt, 13].Text = RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.ConvertToDouble(Convert.ToString((lngQty * 100) / clsMain.gobjFrmMdi.gobjfrmTradeAllocation.LaAlloc[iCounter].TRD_ALLOC_TRD_QTY)).ToString("f2");
                                    fpsUpperAlloc_Sheet1.Cells[irowCnt, 5].Text = string.Empty;
                                    fpsUpperAlloc_Sheet1.Cells[irowCnt, 16].Text = DateTime.Now.ToString("dd MMM yyyy HH:mm:ss");
                                    fpsUpperAlloc_Sheet1.Cells[irowCnt, CLW_ALLOC_DLR_USER_ID].Text = Convert.ToString(RaldeVia.MiraVex.clsBALCommon.gobjclsVariable.LoginID).Trim();
                                    udtAllocationOrderDetails.TRD_ALLOC_ALLOC_QTY = udtAllocationOrderDetails.TRD_ALLOC_ALLOC_QTY + lngQty;
                                    clsMain.gobjFrmMdi.gobjfrmTradeAllocation.LaAlloc[iCounter] = udtAllocationOrderDetails;
                                    lngQty = 0;
                                    iCounter = iCounter + 1;
                                    // The next order is reset only if it exists, so filling the
                                    // last order does not index past the end of LaAlloc.
                                    if (iCounter < ((System.Collections.ICollection)clsMain.gobjFrmMdi.gobjfrmTradeAllocation.LaAlloc).Count)
                                    {
                                        udtAllocationOrderDetails = clsMain.gobjFrmMdi.gobjfrmTradeAllocation.LaAlloc[iCounter];
                                        udtAllocationOrderDetails.TRD_ALLOC_ALLOC_QTY = 0;
                                        clsMain.gobjFrmMdi.gobjfrmTradeAllocation.LaAlloc[iCounter] = udtAllocationOrderDetails;
                                    }
                                }
                                else if (qty < lngQty)
                                {
                                    CopyDataToRow(irowCnt, iCounter);
                                    strincWAP = Convert.ToString(GetIncWAPWarning(clsMain.gobjFrmMdi.gobjfrmTradeAllocation.LaAlloc[iCounter].TRD_ALLOC_ORDER_NO));
                                    fpsUpperAlloc_Sheet1.Cells[irowCnt, CLW_ALLOC_REMARKS].Text = fpsLowerAlloc_Sheet1.Cells[intCounter, 4].Text;
                                    if (fpsLowerAlloc_Sheet1.Columns[7].Visible)
                                    {
                                        if (fpsLowerAlloc_Sheet1.Cells[intCounter, 7].Text != string.Empty)
                                            fpsUpperAlloc_Sheet1.Cells[irowCnt, CLW_ALLOC_CHARGE_PCT].Text = fpsLowerAlloc_Sheet1.Cells[intCounter, 7].Text;
                                        else
                                            fpsUpperAlloc_Sheet1.Cells[irowCnt, CLW_ALLOC_CHARGE_PCT].Text = "0";
                                    }
                                    fpsUpperAlloc_Sheet1.Cells[irowCnt, CLW_ALLOC_INC_WAP].Text = RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.Moneyformat(strincWAP, RaldeVia.MiraVex.clsBALCommon.gobjclsVariable.UserDeimalPrcNetPosition);
                                    dblOrderNo = Convert.ToDouble(clsMain.gobjFrmMdi.gobjfrmTradeAllocation.LaAlloc[iCounter].TRD_ALLOC_ORDER_NO);
                                    if (RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.ConvertToDouble(fpsUpperAlloc_Sheet1.Cells[irowCnt, 17].Text) != dblWAPValue)
                                    {
                                        fpsUpperAlloc_Sheet1.Cells[irowCnt, CLW_ALLOC_REMARKS].Text = string.Empty;
                                    }
                                    // The row records the order's free quantity, not the client's
                                    // remaining amount.
                                    fpsUpperAlloc_Sheet1.Cells[irowCnt, 12].Text = Convert.ToString(qty);
                                    if (clsMain.gobjFrmMdi.gobjfrmTradeAllocation.OMS == "BO")
                                    {
                                        fpsUpperAlloc_Sheet1.Cells[irowCnt, 14].Text = RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.Moneyformat(strincWAP, RaldeVia.MiraVex.clsBALCommon.gobjclsVariable.UserDeimalPrcNetPosition);
                                    }
                                    else
                                    {
                                        fpsUpperAlloc_Sheet1.Cells[irowCnt, 14].Text = RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.Moneyformat(fpsLowerAlloc_Sheet1.Cells[intCounter, 3].Text, RaldeVia.MiraVex.clsBALCommon.gobjclsVariable.UserDeimalPrcNetPosition);
                                    }
                                    fpsUpperAlloc_Sheet1.Cells[irowCnt, CLW_ALLOC_NEW_CLI_ID].Text = fpsLowerAlloc_Sheet1.Cells[intCounter, 0].Text;
                                    fpsUpperAlloc_Sheet1.Cells[irowCnt, CLW_ALLOC_STATUS].Text = "S";
                                    udtAllocationOrderDetails = clsMain.gobjFrmMdi.gobjfrmTradeAllocation.LaAlloc[iCounter];
                                    fpsUpperAlloc_Sheet1.Cells[irowCnt, CLW_ALLOC_ALLOC_PER].Text = RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.ConvertToDouble(Convert.ToString((qty * 100) / clsMain.gobjFrmMdi.gobjfrmTradeAllocation.LaAlloc[iCounter].TRD_ALLOC_TRD_QTY)).ToString("f2");
                                    fpsUpperAlloc_Sheet1.Cells[irowCnt, 5].Text = string.Empty;
                                    fpsUpperAlloc_Sheet1.Cells[irowCnt, 16].Text = DateTime.Now.ToString("dd MMM yyyy HH:mm:ss");
                                    fpsUpperAlloc_Sheet1.Cells[irowCnt, CLW_ALLOC_DLR_USER_ID].Text = Convert.ToString(RaldeVia.MiraVex.clsBALCommon.gobjclsVariable.LoginID).Trim();
                                    // Adding the full free quantity brings this order's allocation
                                    // up to traded minus reported.
                                    udtAllocationOrderDetails.TRD_ALLOC_ALLOC_QTY = udtAllocationOrderDetails.TRD_ALLOC_ALLOC_QTY + qty;
                                    clsMain.gobjFrmMdi.gobjfrmTradeAllocation.LaAlloc[iCounter] = udtAllocationOrderDetails;
                                    // The rest goes to the next order on the following pass, with
                                    // a new row.
                                    lngQty = lngQty - qty;
                                    iCounter = iCounter + 1;
                                    // Unlike the equal branch, there is no bounds check before
                                    // moving to the next order.
                                    udtAllocationOrderDetails = clsMain.gobjFrmMdi.gobjfrmTradeAllocation.LaAlloc[iCounter];
                                    udtAllocationOrderDetails.TRD_ALLOC_ALLOC_QTY = 0;
                                    clsMain.gobjFrmMdi.gobjfrmTradeAllocation.LaAlloc[iCounter] = udtAllocationOrderDetails;
                                }
                            }
                        }
                    }
                }

                // Saving and reloading serial numbers run only after every client row has been
                // placed without an exception.
                SaveRecords();

                LoadSerialNos();

                btnReport.Enabled = true;
            }

            catch (Exception ex)
            {
                // Any exception is logged as high criticality under "DONE-CLientWiseAlloc", and
                // the method returns without saving.
                RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ExceptionLog, "DONE-CLientWiseAlloc", string.Empty, ex, string.Empty, clsConstantsEnums.EnumCriticality.High);
            }
        }

        /// <summary>
        /// Starts reporting the current allocation: the button is disabled and the progress bar
        /// shown before the report call.
        /// </summary>
        private void btnReport_Click(object sender, EventArgs e)
        {
            btnReport.Enabled = false;
            prgBarTradeAlloc.Visible = true;
            prgBarTradeAlloc.Enabled = true;

            ReportStructure udtReportStructure = new ReportStructure();
            udtReportStructure.secId = string.Empty;
            // The report structure carries an empty secId; this handler does not re-enable the
            // button or hide the progress bar afterwards.
            ReportTradeToORS(udtReportStructure);
        }
    }
}
