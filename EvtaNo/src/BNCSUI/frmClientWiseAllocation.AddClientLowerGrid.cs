/*
 * Adds a client row to the lower allocation grid and recomputes the allocation summary whenever
 * that grid changes. btnAddClient_Click validates the typed client ID and rejects one already in
 * the grid. It writes the client into row 1, prefills it with the remaining quantity or
 * percentage, the traded quantity and the incremental WAP, then calls fpsLowerAlloc_Change
 * directly. fpsLowerAlloc_Change reads row 0 for the allocated quantity and value, stores the
 * quantity in clsVariables.gdTotalAllocQty, and refreshes the VWAP, incremental WAP and
 * unallocated text boxes and the Done button. Static totals in clsVariables and
 * clsBALCommon.gobjclsVariable carry state between the two handlers.
 */
namespace EvtaNo.BNCSUI
{
    using RaldeVia.MiraVex;
    using EvtaNo.BNCSUI;
    using FarPoint.Win.Spread;
    using System;
    using System.Windows.Forms;

    public partial class frmClientWiseAllocation : Form
    {
        /// <summary>
        /// A blank ID, or one that fails ValidateClient, clears the text box and stops with a
        /// message in lblErrMsg, so the grid is touched only for a valid ID.
        /// </summary>
        private void btnAddClient_Click(object sender, EventArgs e)
        {
            try
            {
                if (this.txtAddClient.Text.Trim() != string.Empty)
                {
                    if (!clsBALCommon.gobjclsFunction.ValidateClient(this.txtAddClient.Text))
                    {
                        this.lblErrMsg.Text = "Invalid Client";
                        this.txtAddClient.Text = string.Empty;
                        return;
                    }
                }
                else
                {
                    this.lblErrMsg.Text = "Client ID cannot be blank.";
                    this.txtAddClient.Text = string.Empty;
                    return;
                }
                // The scan starts at row 1, skipping row 0, and compares the raw text box value
                // with column 0 of each row below NonEmptyRowCount.
                for (int j = 1; j < this.fpsLowerAlloc_Sheet1.NonEmptyRowCount; j++)
                {
                    if (this.txtAddClient.Text == this.fpsLowerAlloc_Sheet1.Cells[j, 0].Text)
                    {
                        this.lblErrMsg.Text = "An allocation already exists for the client";
                        this.txtAddClient.Text = string.Empty;
                        return;
                    }
                }
                // In "BO" mode row 1 is reused rather than a new row added, so its old quantity is
                // first taken out of the running total; for example a total of 500 with 200 in row
                // 1 becomes 300 before the new remainder is computed.
                if (clsMain.gobjFrmMdi.gobjfrmTradeAllocation.OMS == "BO")
                {
                    if (this.fpsLowerAlloc_Sheet1.Cells[1, 2].Text != string.Empty)
                    {
                        clsVariables.gdTotalAllocQty -= clsBALCommon.gobjclsFunction.ConvertToDouble(this.fpsLowerAlloc_Sheet1.Cells[1, 2].Text);
                    }
                    this.fpsLowerAlloc_Sheet1.Cells[1, 0].Text = this.txtAddClient.Text;
                }
                else
                {
                    // Other modes insert a blank row at index 1 and make it active, so the change
                    // call at the end targets the new row.
                    this.fpsLowerAlloc_Sheet1.AddRows(1, 1);
                    this.fpsLowerAlloc_Sheet1.ActiveRowIndex = 1;
                    this.fpsLowerAlloc_Sheet1.Cells[1, 0].Text = this.txtAddClient.Text;
                }
                // giPerQty picks what is prefilled: 2 writes the remaining quantity into column 2,
                // and 1 writes that remainder as a percent of traded quantity into column 1.
                // Example: traded 1000, allocated 300, reported 100, transit 100 gives 500, or 50
                // percent.
                if (clsBALCommon.gobjclsVariable.giPerQty == 2)
                {
                    this.fpsLowerAlloc_Sheet1.Cells[1, this.fpsLowerAlloc_Sheet1.Columns[2].Index].Value = clsBALCommon.gobjclsVariable.gdTotalTradedQty - clsVariables.gdTotalAllocQty - clsBALCommon.gobjclsVariable.gdTotalRepQty - clsVariables.gdTotTransitQty;
                }
                if (clsBALCommon.gobjclsVariable.giPerQty == 1)
                {
                    this.fpsLowerAlloc_Sheet1.Cells[1, this.fpsLowerAlloc_Sheet1.Columns[1].Index].Value = ((clsBALCommon.gobjclsVariable.gdTotalTradedQty - clsVariables.gdTotalAllocQty - clsBALCommon.gobjclsVariable.gdTotalRepQty - clsVariables.gdTotTransitQty) * 100.0) / clsBALCommon.gobjclsVariable.gdTotalTradedQty;
                }
                // Column 5 takes the traded quantity as text, and the next lines show gdIncWAP in
                // column 3 with the user's price decimals, then read column 5 back into
                // gdTotalTradedQty.
                this.fpsLowerAlloc_Sheet1.Cells[1, 5].Value = clsBALCommon.gobjclsVariable.gdTotalTradedQty.ToString();
                this.fpsLowerAlloc_Sheet1.Cells[1, this.fpsLowerAlloc_Sheet1.Columns[3].Index].Value = clsBALCommon.gobjclsFunction.Moneyformat(clsBALCommon.gobjclsVariable.gdIncWAP.ToString(), clsBALCommon.gobjclsVariable.UserDeimalPrcNetPosition);
                clsBALCommon.gobjclsVariable.gdTotalTradedQty = clsBALCommon.gobjclsFunction.ConvertToDouble(this.fpsLowerAlloc_Sheet1.Cells[1, 5].Text);
                // In BO mode the percentage and quantity columns are locked, so the prefilled
                // remainder cannot be edited.
                if (clsMain.gobjFrmMdi.gobjfrmTradeAllocation.OMS == "BO")
                {
                    this.fpsLowerAlloc_Sheet1.Columns[2].Locked = true;
                    this.fpsLowerAlloc_Sheet1.Columns[1].Locked = true;
                }
                // The change handler is invoked by hand with a new SpreadView and the active cell,
                // so totals, WAP fields and the Done button update right after the add without a
                // user edit.
                ChangeEventArgs changeArgs = new ChangeEventArgs(new SpreadView(), this.fpsLowerAlloc_Sheet1.ActiveRowIndex, this.fpsLowerAlloc_Sheet1.ActiveColumnIndex);
                this.fpsLowerAlloc_Change(sender, changeArgs);
            }
            catch (Exception exception)
            {
                // Exceptions are logged as critical and not rethrown, so the grid can be left with
                // only some of the steps above applied.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Error, "Add Client", string.Empty, exception, string.Empty, clsConstantsEnums.EnumCriticality.Critical, clsConstantsEnums.EnumRespOutputColor.Echo, string.Empty, clsConstantsEnums.EnumRequestType.PlaceOrder);
            }
        }

        private void txtAddClient_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            ShowClientList();
        }

        /// <summary>
        /// Runs on grid edits and after each add.
        /// </summary>
        private void fpsLowerAlloc_Change(object sender, ChangeEventArgs e)
        {
            bool isValid = false;
            double allocValue = 0.0;
            double allocQty = 0.0;
            try
            {
                // PopulateFormulae runs before the mode check, so it still runs in allocation mode
                // 3, which returns before any validation or text box update.
                PopulateFormulae();
                if (clsBALCommon.gobjclsVariable.giAllocationMode == 3)
                {
                    return;
                }
                this.lblErrMsg.Text = string.Empty;
                if (e.Row < this.fpsLowerAlloc_Sheet1.RowCount)
                {
                    isValid = true;
                    this.btnDone.Enabled = false;
                    if (clsBALCommon.gobjclsVariable.giAllocationMode != 3)
                    {
                        if (clsBALCommon.gobjclsFunction.ConvertToDouble(this.fpsLowerAlloc_Sheet1.Cells[0, 2].Value.ToString()) <= ((clsBALCommon.gobjclsVariable.gdTotalTradedQty - clsBALCommon.gobjclsVariable.gdTotalRepQty) - clsVariables.gdTotTransitQty))
                        {
                            isValid = true;
                        }
                        else
                        {
                            isValid = false;
                            this.lblErrMsg.Text = "Allocated Quantity (" + this.fpsLowerAlloc_Sheet1.Cells[1, 2].Value?.ToString() + ")  greater than Total Available quantity (" + ((clsBALCommon.gobjclsVariable.gdTotalTradedQty - clsBALCommon.gobjclsVariable.gdTotalRepQty).ToString() ?? "") + ")";
                            return;
                        }
                    }
                    if (isValid)
                    {
                        this.btnDone.Enabled = true;
                        if (this.fpsLowerAlloc_Sheet1.Cells[0, 2].Text != string.Empty)
                        {
                            allocQty = clsBALCommon.gobjclsFunction.ConvertToDouble(this.fpsLowerAlloc_Sheet1.Cells[0, 2].Text);
                        }
                        else
                        {
                            allocQty = 0.0;
                        }
                        // A blank row 0 quantity counts as 0, and this value becomes the shared
                        // total that btnAddClient_Click subtracts from in BO mode.
                        clsVariables.gdTotalAllocQty = allocQty;
                        if (this.fpsLowerAlloc_Sheet1.Cells[0, 6].Text != string.Empty)
                        {
                            allocValue = clsBALCommon.gobjclsFunction.ConvertToDouble(this.fpsLowerAlloc_Sheet1.Cells[0, 6].Text);
                        }
                        else
                        {
                            allocValue = 0.0;
                        }
                        // VWAP is allocated value over allocated quantity, for example 50,000 over
                        // 500 gives 100; a zero quantity shows "N.A." instead of dividing.
                        this.txtAllocQty.Text = clsBALCommon.gobjclsFunction.Moneyformat(allocQty.ToString(), 0);
                        if (allocQty != 0.0)
                        {
                            this.txtVWAP.Text = clsBALCommon.gobjclsFunction.Moneyformat(Convert.ToString((double)(allocValue / allocQty)), clsBALCommon.gobjclsVariable.UserDeimalPrcNetPosition);
                        }
                        else
                        {
                            this.txtVWAP.Text = "N.A.";
                        }
                        double tradedQty = clsBALCommon.gobjclsVariable.gdTotalTradedQty;
                        double tradedWAP = clsBALCommon.gobjclsVariable.gdTotalWAP;
                        double reportedQty = clsBALCommon.gobjclsVariable.gdTotalRepQty;
                        double reportedWAP = clsBALCommon.gobjclsVariable.gdTotalRepWAP;
                        double transitQty = clsVariables.gdTotTransitQty;
                        double transitWAP = clsBALCommon.gobjclsVariable.gdTotalTransitWAP;
                        // Incremental WAP is the average price of what is still unallocated:
                        // (traded value − reported value − transit value − allocated value) ÷
                        // (traded − allocated − reported − transit). Example: traded 1000 at 100,
                        // reported 100 at 98, no transit, allocated 500 worth 50,500 gives 39,700
                        // ÷ 400 = 99.25. The test reads txtTradedQty, while the formula uses
                        // gdTotalTradedQty.
                        if ((((double.Parse(this.txtTradedQty.Text) - allocQty) - clsBALCommon.gobjclsVariable.gdTotalRepQty) - transitQty) != 0.0)
                        {
                            this.txtIncWAP.Text = clsBALCommon.gobjclsFunction.Moneyformat(Convert.ToString((double)(((((tradedQty * tradedWAP) - (reportedQty * reportedWAP)) - (transitQty * transitWAP)) - allocValue) / (((tradedQty - allocQty) - reportedQty) - transitQty))), clsBALCommon.gobjclsVariable.UserDeimalPrcNetPosition);
                        }
                        else
                        {
                            // With nothing left unallocated, the value is instead divided by the
                            // whole traded quantity, and the transit term is left out.
                            this.txtIncWAP.Text = clsBALCommon.gobjclsFunction.Moneyformat(Convert.ToString((double)(((clsBALCommon.gobjclsVariable.gdTotalTradedQty * clsBALCommon.gobjclsVariable.gdTotalWAP) - allocValue) - (clsBALCommon.gobjclsVariable.gdTotalRepQty * clsBALCommon.gobjclsVariable.gdTotalRepWAP)) / clsBALCommon.gobjclsVariable.gdTotalTradedQty), clsBALCommon.gobjclsVariable.UserDeimalPrcNetPosition);
                        }
                        // gdIncWAP is parsed back from the formatted text, so it keeps the display
                        // rounding that btnAddClient_Click later writes into column 3.
                        clsBALCommon.gobjclsVariable.gdIncWAP = this.txtIncWAP.Text == string.Empty ? 0.0 : clsBALCommon.gobjclsFunction.ConvertToDouble(this.txtIncWAP.Text);
                        // Unallocated quantity is computed from the text boxes: traded minus
                        // allocated, reported and transit.
                        this.txtUnallocQty.Text = Convert.ToString((double)(((clsBALCommon.gobjclsVariable.gdTotalTradedQty - clsBALCommon.gobjclsFunction.ConvertToDouble(this.txtAllocQty.Text)) - clsBALCommon.gobjclsFunction.ConvertToDouble(this.txtReportedQty.Text)) - clsBALCommon.gobjclsFunction.ConvertToDouble(this.txtTransitQty.Text)));
                        if (((double.Parse(this.txtTradedQty.Text) - allocQty) - clsBALCommon.gobjclsVariable.gdTotalRepQty) == 0.0 && clsBALCommon.gobjclsFunction.ConvertToDouble(this.txtIncWAP.Text) != 0.0)
                        {
                            if ((DialogResult)clsBALCommon.gobjclsFunction.MessageBoxShowReturn("WAP changed after Full allocation ." + Environment.NewLine + "Do You Want To Continue?", MessageBoxIcon.Question) == DialogResult.Cancel)
                            {
                                this.btnDone.Enabled = false;
                                return;
                            }
                        }
                        else
                        {
                            this.btnDone.Enabled = true;
                        }
                    }
                    else
                    {
                        this.btnDone.Enabled = false;
                        this.btnSendAsIs.Enabled = false;
                    }
                }
                // Final gate, reached even when e.Row is outside the sheet: row 0 column 1 must
                // lie in (0, 100], so 100 enables Done while 0 or 100.5 disables it, overriding
                // earlier settings.
                if ((clsBALCommon.gobjclsFunction.ConvertToDouble(this.fpsLowerAlloc_Sheet1.Cells[0, 1].Text) > 100.0) || (clsBALCommon.gobjclsFunction.ConvertToDouble(this.fpsLowerAlloc_Sheet1.Cells[0, 1].Text) <= 0.0))
                {
                    this.btnDone.Enabled = false;
                }
                else
                {
                    this.btnDone.Enabled = true;
                }
            }
            catch (Exception exception)
            {
                // Errors are logged and swallowed, leaving the summary fields as far as they got.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Error, "CLientWIseAlloc", string.Empty, exception, string.Empty, clsConstantsEnums.EnumCriticality.Critical, clsConstantsEnums.EnumRespOutputColor.Echo, string.Empty, clsConstantsEnums.EnumRequestType.PlaceOrder);
            }
        }

        /// <summary>
        /// Any mouse movement over the form clears the error label, so messages stay only until the
        /// pointer moves.
        /// </summary>
        private void frmClientWiseAllocation_MouseMove(object sender, MouseEventArgs e)
        {
            lblErrMsg.Text = string.Empty;
        }
    }
}
