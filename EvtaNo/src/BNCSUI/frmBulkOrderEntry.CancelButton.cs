/*
 * Removes the checked rows from the bulk order grid when the cancel button is clicked. Column 0 of
 * each row holds the check value. The handler first makes sure some row is checked, then asks for
 * confirmation, then deletes rows or recalculates weightage depending on whether the form came
 * from portfolio order entry. Finally it refreshes the row-count message and disables buttons once
 * no non-empty rows remain.
 */
using System;
using System.Windows.Forms;
using RaldeVia.MiraVex;

namespace EvtaNo.BNCSUI
{
    public partial class frmBulkOrderEntry : Form
    {
        /// <summary>
        /// This method removes selected (checked) row from the Bulk order entry grid.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnOrdCancel_Click(object sender, EventArgs e)
        {
            try
            {
                bool blnFlag = false;
                int mintResultYes = 2;
                // When the grid has no non-empty rows, this check is skipped and the confirmation
                // prompt still appears.
                if (this.fpsBulkOrder_Sheet1.NonEmptyRowCount > 0)
                {
                    // The scan stops at the first row whose check value converts to true, so
                    // blnFlag ends true only if some row among the first NonEmptyRowCount rows is
                    // checked.
                    for (int i = 0; i < this.fpsBulkOrder_Sheet1.NonEmptyRowCount; i++)
                    {
                        if (Convert.ToBoolean(fpsBulkOrder_Sheet1.Cells[i, 0].Value))
                        {
                            Boolean.TryParse(fpsBulkOrder_Sheet1.Cells[i, 0].Value.ToString(), out blnFlag);
                            break;
                        }
                        else
                        {
                            blnFlag = false;
                        }
                    }
                    if (!blnFlag)
                    {
                        lblMsg.Text = string.Empty;
                        lblMsg.Text = "Select orders to cancel";
                        return;
                    }
                }
                // A reply of 2 from the prompt ends the handler with nothing removed; any other
                // reply goes on to cancel.
                if (mintResultYes == clsBALCommon.gobjclsFunction.MessageBoxShowReturn(@"Do you want to cancel the selected order(s)?",
                        MessageBoxIcon.Question))
                {
                    return;
                }

                // For portfolio entry nothing happens here when reverseportfolio is set. With the
                // warning setting at 1, a reply of 1 recalculates weightage, and any other reply
                // deletes the checked rows. With any other warning value, only the recalculation
                // runs, and only when the form title matches.
                if (IsFromPortfolioOrderEntry)
                {
                    if (!clsBALCommon.gobjclsVariable.reverseportfolio)
                    {
                        if (clsBALCommon.gobjclsVariable.UserWeightageDistributionWarning == 1)
                        {
                            if (clsBALCommon.gobjclsFunction.MessageBoxShowReturn(@"Would You Like to Distribute remaining Weightage?",
                                    MessageBoxIcon.Question) == 1)
                            {
                                if (this.Text == "Portfolio Bulk Order Entry")
                                {
                                    RecalculateWeightage();
                                }
                            }
                            else
                            {
                                // A null check cell counts as unchecked. The index is stepped back
                                // after each deletion so the following row, which moves up into
                                // index i, is examined too. For example, with rows 0 and 1
                                // checked, row 0 is deleted, i returns to 0, and the former row 1
                                // is deleted next.
                                for (int i = 0; i < this.fpsBulkOrder_Sheet1.RowCount; i++)
                                {
                                    if (this.fpsBulkOrder_Sheet1.Cells[i, 0].Value == null)
                                    {
                                        blnFlag = false;
                                    }
                                    else
                                    {
                                        Boolean.TryParse(this.fpsBulkOrder_Sheet1.Cells[i, 0].Value.ToString(), out blnFlag);
                                    }
                                    if (blnFlag)
                                    {
                                        DeleteRows(i);
                                        i--;
                                    }
                                }
                            }
                        }
                        else
                        {
                            if (this.Text == "Portfolio Bulk Order Entry")
                            {
                                RecalculateWeightage();
                            }
                        }
                    }
                }
                else
                {
                    // This runs the same delete-and-step-back loop as the portfolio branch,
                    // without any weightage prompt.
                    for (int i = 0; i < this.fpsBulkOrder_Sheet1.RowCount; i++)
                    {
                        if (this.fpsBulkOrder_Sheet1.Cells[i, 0].Value == null)
                        {
                            blnFlag = false;
                        }
                        else
                        {
                            Boolean.TryParse(this.fpsBulkOrder_Sheet1.Cells[i, 0].Value.ToString(), out blnFlag);
                        }
                        if (blnFlag)
                        {
                            DeleteRows(i);
                            i--;
                        }
                    }
                }
                // Resets the column-0 header cell to unchecked after the cancel.
                this.fpsBulkOrder_Sheet1.ColumnHeader.Cells[0, 0].Value = false;
                // The message counts all rows, including empty ones, not only non-empty ones.
                lblMsg.Text = this.fpsBulkOrder_Sheet1.RowCount.ToString() + " records found.";
                if (this.fpsBulkOrder_Sheet1.NonEmptyRowCount <= 0)
                {
                    EnableDisableButtons(false);
                }
            }
            catch (Exception ex)
            {
                // Errors are logged as critical and not rethrown, so any rows deleted before the
                // failure stay deleted.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ServiceLogger, "frmBulkOrderEntry", "frmBulkOrderEntry_btnOrdCancel_Click", ex,
                                                            "",
                                                            clsConstantsEnums.EnumCriticality.Critical,
                                                            clsConstantsEnums.EnumRespOutputColor.Red, "",
                                                            clsConstantsEnums.EnumRequestType.Response);
            }
        }
    }
}
