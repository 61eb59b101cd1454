/*
 * Shows, hides and ticks rows of the update-request grid when a checkbox in column 1 is clicked.
 * The first two sections each pair a header row with a block of nine rows below it: the header's
 * checkbox shows or hides the block, and the block's last row works as a "select all" for the
 * eight rows above it. A third section uses named row constants and works the same way. Ticking is
 * limited to the exchange segments switched on in the shared clsVariables flags. The Activated
 * handler records this form in a shared variable as the active form.
 */
namespace EvtaNo.BNCSUI
{
    using System;
    using System.Windows.Forms;
    using RaldeVia.MiraVex;
    using RaldeVia.BRAVERELComponentLayer.ExtendedControls;

    public partial class frmUpdateRequest : Form
    {
        /// <summary>
        /// Every if-block below tests e.Row separately rather than through else-if, but each tests
        /// a different row, so a click runs at most one block. Column 1 holds the checkbox value.
        /// Convert.ToBoolean turns a null value into false, so an unset cell counts as unticked.
        /// </summary>
        private void fpsUpdateRequest_ButtonClicked(object sender, FarPoint.Win.Spread.EditorNotifyEventArgs e)
        {
            try
            {
                // Row 1 is the header of the first section: ticking it shows rows 2 to 10 and
                // unticking hides them. Hiding leaves their values in place.
                if (e.Row == 1)
                {
                    if (Convert.ToBoolean(this.fpsUpdateRequest_Sheet1.Cells[e.Row, 1].Value) == true)
                    {
                        for (int rowID = 2; rowID <= 10; rowID++)
                        {
                            this.fpsUpdateRequest_Sheet1.Rows[rowID].Visible = true;
                        }
                        // The text in row 2, column 0 decides the caption of row 4, column 0.
                        // "Full Download" and any unmatched text leave it unchanged. A null value
                        // here throws, which the catch below logs, after the rows have already
                        // been shown.
                        if (!this.fpsUpdateRequest_Sheet1.Cells[2, 0].Value.ToString().Equals("Full Download"))
                        {
                            // Only the OI case also calls PopulateOiNumber. The order-number case
                            // just changes the label.
                            if (this.fpsUpdateRequest_Sheet1.Cells[2, 0].Value.ToString().Equals("OI Wise Download"))
                            {
                                this.fpsUpdateRequest_Sheet1.Cells[4, 0].Value = "OI Number";
                                this.PopulateOiNumber();
                            }
                            else if (this.fpsUpdateRequest_Sheet1.Cells[2, 0].Value.ToString().Equals("Order No. Wise Download"))
                            {
                                this.fpsUpdateRequest_Sheet1.Cells[4, 0].Value = "Order Number";
                            }
                        }
                    }
                    else
                    {
                        for (int rowID = 2; rowID <= 10; rowID++)
                        {
                            this.fpsUpdateRequest_Sheet1.Rows[rowID].Visible = false;
                        }
                    }
                }
                // Row 11 does for rows 12 to 20 what row 1 does for rows 2 to 10.
                if (e.Row == 11)
                {
                    if (Convert.ToBoolean(this.fpsUpdateRequest_Sheet1.Cells[e.Row, 1].Value) == true)
                    {
                        for (int rowID = 12; rowID <= 20; rowID++)
                        {
                            this.fpsUpdateRequest_Sheet1.Rows[rowID].Visible = true;
                        }
                    }
                    else
                    {
                        for (int rowID = 12; rowID <= 20; rowID++)
                        {
                            this.fpsUpdateRequest_Sheet1.Rows[rowID].Visible = false;
                        }
                    }
                }
                // Row 10 is the "select all" row of the first section. It only acts while visible,
                // which means row 1 must be ticked for it to work. The non-short-circuit &
                // evaluates both operands, but the result is the same as with &&.
                if (e.Row == 10)
                {
                    // Ticking selects only the rows whose segment flag is set; rows for other
                    // segments keep their current value. For example, if only gblnNSE and gblnBSE
                    // are true, rows 2 and 5 are ticked and rows 3, 4 and 6 to 9 stay as they
                    // were.
                    if (this.fpsUpdateRequest_Sheet1.Rows[10].Visible == true & Convert.ToBoolean(this.fpsUpdateRequest_Sheet1.Cells[10, 1].Value) == true)
                    {
                        if (clsVariables.gblnNSE)
                        {
                            this.fpsUpdateRequest_Sheet1.Cells[2, 1].Value = true;
                        }
                        if (clsVariables.gblnNSEDrv)
                        {
                            this.fpsUpdateRequest_Sheet1.Cells[3, 1].Value = true;
                        }
                        if (clsVariables.gblnNSECdx)
                        {
                            this.fpsUpdateRequest_Sheet1.Cells[4, 1].Value = true;
                        }
                        if (clsVariables.gblnBSE)
                        {
                            this.fpsUpdateRequest_Sheet1.Cells[5, 1].Value = true;
                        }
                        if (clsVariables.gblnBSEDrv)
                        {
                            this.fpsUpdateRequest_Sheet1.Cells[6, 1].Value = true;
                        }
                        if (clsVariables.gblnBSECdx)
                        {
                            this.fpsUpdateRequest_Sheet1.Cells[7, 1].Value = true;
                        }
                        if (clsVariables.gblnMCXCmd)
                        {
                            this.fpsUpdateRequest_Sheet1.Cells[8, 1].Value = true;
                        }
                        if (clsVariables.gblnNCDEXCmd)
                        {
                            this.fpsUpdateRequest_Sheet1.Cells[9, 1].Value = true;
                        }
                    }
                    // Unticking row 10 clears all of rows 2 to 9 whatever the flags are, so
                    // ticking and then unticking does not restore any earlier partial selection.
                    if (this.fpsUpdateRequest_Sheet1.Rows[10].Visible == true & Convert.ToBoolean(this.fpsUpdateRequest_Sheet1.Cells[10, 1].Value) == false)
                    {
                        for (int i = 2; i <= 9; i++)
                            this.fpsUpdateRequest_Sheet1.Cells[i, 1].Value = false;
                    }
                }
                // Row 20 repeats the row 10 logic for rows 12 to 19, with the same segment order
                // and offsets shifted by 10.
                if (e.Row == 20)
                {
                    if (this.fpsUpdateRequest_Sheet1.Rows[20].Visible == true & Convert.ToBoolean(this.fpsUpdateRequest_Sheet1.Cells[20, 1].Value) == true)
                    {
                        if (clsVariables.gblnNSE)
                        {
                            this.fpsUpdateRequest_Sheet1.Cells[12, 1].Value = true;
                        }
                        if (clsVariables.gblnNSEDrv)
                        {
                            this.fpsUpdateRequest_Sheet1.Cells[13, 1].Value = true;
                        }
                        if (clsVariables.gblnNSECdx)
                        {
                            this.fpsUpdateRequest_Sheet1.Cells[14, 1].Value = true;
                        }
                        if (clsVariables.gblnBSE)
                        {
                            this.fpsUpdateRequest_Sheet1.Cells[15, 1].Value = true;
                        }
                        if (clsVariables.gblnBSEDrv)
                        {
                            this.fpsUpdateRequest_Sheet1.Cells[16, 1].Value = true;
                        }
                        if (clsVariables.gblnBSECdx)
                        {
                            this.fpsUpdateRequest_Sheet1.Cells[17, 1].Value = true;
                        }
                        if (clsVariables.gblnMCXCmd)
                        {
                            this.fpsUpdateRequest_Sheet1.Cells[18, 1].Value = true;
                        }
                        if (clsVariables.gblnNCDEXCmd)
                        {
                            this.fpsUpdateRequest_Sheet1.Cells[19, 1].Value = true;
                        }
                    }
                    if (this.fpsUpdateRequest_Sheet1.Rows[20].Visible == true & Convert.ToBoolean(this.fpsUpdateRequest_Sheet1.Cells[20, 1].Value) == false)
                    {
                        for (int j = 12; j <= 19; j++)
                            this.fpsUpdateRequest_Sheet1.Cells[j, 1].Value = false;
                    }
                }
                // The named-constant section: the OIB_TOT_EXEC_QTY checkbox shows or hides every
                // row from OIB_AVG_PRICE through OIB_NSEBASE_AVG_PRICE inclusive. If OIB_AVG_PRICE
                // were greater than OIB_NSEBASE_AVG_PRICE, the loops would not run.
                if (e.Row == OIB_TOT_EXEC_QTY)
                {
                    if (Convert.ToBoolean(this.fpsUpdateRequest_Sheet1.Cells[e.Row, 1].Value) == true)
                    {
                        for (int rowID = OIB_AVG_PRICE; rowID <= OIB_NSEBASE_AVG_PRICE; rowID++)
                        {
                            this.fpsUpdateRequest_Sheet1.Rows[rowID].Visible = true;
                        }
                    }
                    else
                    {
                        for (int rowID = OIB_AVG_PRICE; rowID <= OIB_NSEBASE_AVG_PRICE; rowID++)
                        {
                            this.fpsUpdateRequest_Sheet1.Rows[rowID].Visible = false;
                        }
                    }
                }
                // OIB_NSEBASE_AVG_PRICE is the "select all" row for this section. It ticks the
                // eight named rows below in the same segment order as rows 2 to 9: NSE, NSE
                // derivatives, NSE currency, BSE, BSE derivatives, BSE currency, MCX and NCDEX.
                if (e.Row == OIB_NSEBASE_AVG_PRICE)
                {
                    if (this.fpsUpdateRequest_Sheet1.Rows[OIB_NSEBASE_AVG_PRICE].Visible == true & Convert.ToBoolean(this.fpsUpdateRequest_Sheet1.Cells[OIB_NSEBASE_AVG_PRICE, 1].Value) == true)
                    {
                        if (clsVariables.gblnNSE)
                        {
                            this.fpsUpdateRequest_Sheet1.Cells[OIB_AVG_PRICE, 1].Value = true;
                        }
                        if (clsVariables.gblnNSEDrv)
                        {
                            this.fpsUpdateRequest_Sheet1.Cells[OIB_SOURCE_FLAG, 1].Value = true;
                        }
                        if (clsVariables.gblnNSECdx)
                        {
                            this.fpsUpdateRequest_Sheet1.Cells[OIB_SALESTRADER_ID, 1].Value = true;
                        }
                        if (clsVariables.gblnBSE)
                        {
                            this.fpsUpdateRequest_Sheet1.Cells[OIB_DSALESTRADER_ID, 1].Value = true;
                        }
                        if (clsVariables.gblnBSEDrv)
                        {
                            this.fpsUpdateRequest_Sheet1.Cells[OIB_DISC_QTY, 1].Value = true;
                        }
                        if (clsVariables.gblnBSECdx)
                        {
                            this.fpsUpdateRequest_Sheet1.Cells[OIB_SETTLOR, 1].Value = true;
                        }
                        if (clsVariables.gblnMCXCmd)
                        {
                            this.fpsUpdateRequest_Sheet1.Cells[OIB_EXECUTION_TIME, 1].Value = true;
                        }
                        if (clsVariables.gblnNCDEXCmd)
                        {
                            this.fpsUpdateRequest_Sheet1.Cells[OIB_AUTO_FORWARD, 1].Value = true;
                        }
                    }
                    // The clearing loop covers the whole range, including OIB_NSEBASE_AVG_PRICE
                    // itself (already false here). It also clears any rows in the range that have
                    // no segment mapping above.
                    if (this.fpsUpdateRequest_Sheet1.Rows[OIB_NSEBASE_AVG_PRICE].Visible == true & Convert.ToBoolean(this.fpsUpdateRequest_Sheet1.Cells[OIB_NSEBASE_AVG_PRICE, 1].Value) == false)
                    {
                        for (int rowID = OIB_AVG_PRICE; rowID <= OIB_NSEBASE_AVG_PRICE; rowID++)
                        {
                            this.fpsUpdateRequest_Sheet1.Cells[rowID, 1].Value = false;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // The exception is logged as Critical and not rethrown. Any rows changed before
                // the failure keep their new state, and the form stays open.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Application, "frmUpdateRequest", "fpsUpdateRequest_ButtonClicked", ex, string.Empty, clsConstantsEnums.EnumCriticality.Critical, clsConstantsEnums.EnumRespOutputColor.Black, "To be decided", clsConstantsEnums.EnumRequestType.ProgramLog);
            }
        }

        /// <summary>
        /// Runs whenever this form gains focus, so the shared ActiveForm always refers to the form
        /// activated most recently.
        /// </summary>
        private void frmUpdateRequest_Activated(object sender, EventArgs e)
        {
            clsBALCommon.gobjclsVariable.ActiveForm = this;
        }

        /// <summary>
        /// Has no body, so a plain cell click changes nothing. Checkbox changes are handled by
        /// fpsUpdateRequest_ButtonClicked.
        /// </summary>
        private void fpsUpdateRequest_CellClick(object sender, FarPoint.Win.Spread.CellClickEventArgs e)
        {
        }

    }
}
