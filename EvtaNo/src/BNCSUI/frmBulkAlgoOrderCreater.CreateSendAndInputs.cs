/*
 * Holds the event handlers of the bulk algo order form. They cover the create-then-send flow and
 * the handling of internal rejections coming back from the socket layer. They also validate
 * keystrokes and TWAP timing values as they are typed. btnCreate_Click generates orders and
 * pre-selects rows in the fpsErrorReport sheet. btnSend_Click sends the checked rows, locks the
 * form and starts tmr_Unload. The timer then keeps asking whether to unload until the user agrees.
 * A rejection re-enables Create and Cancel and clears the shared request flags in clsVariables.
 * The TWAP interval, randomness and aggression-interval handlers all enforce one rule: the
 * aggression interval must stay below slice interval minus randomness.
 */
using RaldeVia.MiraVex;
using RaldeVia.BRAVERELComponentLayer.InteractiveLib;
using RaldeVia.BRAVERELComponentLayer.InterLib;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using Microsoft.VisualBasic;
using System;
using System.Drawing;
using System.Windows.Forms;
using InteractiveStructure = RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure;
using InterLib = RaldeVia.BRAVERELComponentLayer.InterLib;

namespace EvtaNo.BNCSUI
{
    public partial class frmBulkAlgoOrderCreater : Form
    {
        /// <summary>
        /// Function for Algo Order Internal Rejection
        /// </summary>
        private void mobjSocketLayer_TC_INT_ALGO_INTERNAL_REJECT_Received(byte[] data)
        {
            // The structure created here is only filled in on the UI-thread branch. When the call
            // is marshalled, this instance is discarded and the re-entered call parses the data
            // itself.
            InteractiveStructure.ALGO_ORD_ENTRY_RESP response = new InteractiveStructure.ALGO_ORD_ENTRY_RESP();
            // The socket layer can raise this from a non-UI thread, so the call is re-entered on
            // the form's thread with the same byte array before any control is touched. Invoke
            // blocks until that nested call finishes.
            if (this.InvokeRequired)
            {
                //On Cross Thrading Invoke 
                this.Invoke(new DelegateForCrossThrading(mobjSocketLayer_TC_INT_ALGO_INTERNAL_REJECT_Received), new object[] { data });
            }
            else
            {

                short tempmsgCode;
                string strAlgoType = string.Empty;
                // The raw bytes are mapped onto ALGO_ORD_ENTRY_RESP, and Twiddle is called on it
                // before any field is read. Everything below depends on the values as they stand
                // after that call.
                response = InterLib.StructureFactory<InteractiveStructure.ALGO_ORD_ENTRY_RESP>.GetStructure(data);
                response.Twiddle();
                // The log entry is always tagged TWAP and INTERNAL_REJECT, whatever algo the form
                // was opened for. The text joins the parent and child order numbers with a comma,
                // followed by the rejection reason.
                clsBALCommon.gobjclsFunction.LogAlgoInformation(clsConstantsEnums.EnumAlgoType.TWAP, clsConstantsEnums.EnumAlgoMessageType.INTERNAL_REJECT, response.SubAlgoOrdEntry.fIntOINum.ToString() + "," + response.SubAlgoOrdEntry.fChildOIBNum.ToString() + " Reason - " + clsBALCommon.gobjclsFunction.getString(response.ErrorMessage));
                tempmsgCode = response.RespHeader.MsgCode;
                // These shared flags tell the rest of the program that a rejection has arrived and
                // that no algo request is pending any longer.
                clsVariables.RejReceive = true;
                clsVariables.AlgoReqFlag = false;
                // Only the flag for the leg named in the response is cleared. A leg number other
                // than 1 or 2 leaves both leg flags as they were.
                if (response.iLegNo == 1)
                {
                    clsVariables.AlgoReqFlag1 = false;
                }
                if (response.iLegNo == 2)
                {
                    clsVariables.AlgoReqFlag2 = false;
                }
                // The message code picks the label shown to the user. Any code other than these
                // two leaves strAlgoType empty, so the message then starts with ",Reason for
                // Rejection:".
                if (tempmsgCode == -8086)
                {
                    strAlgoType = "Algo Rejection";
                }
                else if (tempmsgCode == -8087)
                {
                    strAlgoType = "Algo Modification Rejection";
                }
                lblErrorMsg.Text = strAlgoType + ",Reason for Rejection: " + Environment.NewLine + clsBALCommon.gobjclsFunction.getString(response.ErrorMessage);
                clsBALCommon.gobjclsSystemMessages.SendAlgoSystemMessage(strAlgoType + ",Reason for Rejection: " + clsBALCommon.gobjclsFunction.getString(response.ErrorMessage));
                // Create and Cancel are re-enabled so the user can regenerate or leave after the
                // rejection. Send is not touched here.
                btnCancel.Enabled = true;
                btnCreate.Enabled = true;

                // The blotter may not be open. When it is, the status of the parent order is
                // updated with the arguments false and 0.
                if (clsMain.gobjFrmMdi.gobjfrmBlotter != null)
                {
                    clsMain.gobjFrmMdi.gobjfrmBlotter.UpdateAlgoStatusOnBlotter(response.SubAlgoOrdEntry.fIntOINum, false, 0);
                }
            }

        }

        private void btnCreate_Click(object sender, EventArgs e)
        {
            try
            {
                lblErrorMsg.Text = string.Empty;
                // Nothing is generated unless InitialValidations passes. The error label is
                // cleared first, so a message from an earlier attempt does not linger.
                if (InitialValidations())
                {
                    // totalOrders is reset before generation and read right after it. If it is
                    // still zero, no rows are pre-selected and Send keeps its previous state.
                    totalOrders = 0;
                    GenerateBulkAlgo(lblAlgoOrderCreator.Text);
                    if (totalOrders != 0)
                    {
                        // Rows are pre-selected only when the first column header cell holds the
                        // check-box cell type held in lchkType.
                        if (fpsErrorReport_Sheet.ColumnHeader.Cells[0, 0].CellType == lchkType)
                        {
                            if (Convert.ToBoolean(fpsErrorReport_Sheet.ColumnHeader.Cells[0, 0].Value))
                            {
                                // The header is set to false and then to true, so its value really
                                // changes even when it was already checked.
                                fpsErrorReport_Sheet.ColumnHeader.Cells[0, 0].Value = false;
                                fpsErrorReport_Sheet.ColumnHeader.Cells[0, 0].Value = true;
                                for (int i = 0; i < fpsErrorReport_Sheet.RowCount; i++)
                                {
                                    // A row is eligible only if its OINumber cell converts to a
                                    // non-zero number and its text is not red. For example, a row
                                    // whose OI number text is "0", or a row painted red, stays
                                    // unchecked.
                                    if (clsBALCommon.gobjclsFunction.ConvertToDouble(fpsErrorReport_Sheet.Cells[i, fpsErrorReport_Sheet.Columns[OINumber].Index].Text) != 0 && fpsErrorReport_Sheet.Rows[i].ForeColor != Color.Red)
                                    {
                                        // As with the header, the cell goes false and then true,
                                        // so an already-checked cell still changes value.
                                        fpsErrorReport_Sheet.Cells[i, 0].Value = false;
                                        fpsErrorReport_Sheet.Cells[i, 0].Value = true;
                                    }
                                }
                            }
                            else
                            {
                                // The header was unchecked, so a single assignment to true is
                                // already a change. The eligible rows are set the same way.
                                fpsErrorReport_Sheet.ColumnHeader.Cells[0, 0].Value = true;
                                for (int i = 0; i < fpsErrorReport_Sheet.RowCount; i++)
                                {
                                    if (clsBALCommon.gobjclsFunction.ConvertToDouble(fpsErrorReport_Sheet.Cells[i, fpsErrorReport_Sheet.Columns[OINumber].Index].Text) != 0 && fpsErrorReport_Sheet.Rows[i].ForeColor != Color.Red)
                                    {
                                        fpsErrorReport_Sheet.Cells[i, 0].Value = true;
                                    }
                                }
                            }
                        }
                        // Send becomes available only after at least one order was generated. The
                        // rows checked above are what btnSend_Click will count.
                        btnSend.Enabled = true;
                    }

                }

            }
            catch (Exception ex)
            {

                // A failure anywhere in validation, generation or row selection is logged with Low
                // criticality and not shown in a dialog. The buttons keep whatever state they had
                // reached when the exception was thrown.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ERROR,
       "frmBulkAlgoCreator-btnCreate_Click",
       "frmBulkAlgoCreator-btnCreate_Click", ex, string.Empty, clsConstantsEnums.EnumCriticality.Low,
                           clsConstantsEnums.EnumRespOutputColor.RED, string.Empty, clsConstantsEnums.EnumRequestType.REQUEST);
            }
        }

        private void btnSend_Click(object sender, EventArgs e)
        {

            // enableSend is first a scratch value for parsing each row's check cell. Further down
            // it is reused for the result of the send.
            bool enableSend;
            int sendCount = 0;
            // Counts the rows whose first-column value reads as true. Null cells are skipped, and
            // text that bool.TryParse cannot read counts as unchecked. For example, the values
            // true, null and "x" give a count of 1.
            for (int i = 0; i < fpsErrorReport_Sheet.RowCount; i++)
            {
                if (fpsErrorReport_Sheet.Cells[i, 0].Value != null)
                {
                    bool.TryParse(fpsErrorReport_Sheet.Cells[i, 0].Value.ToString(), out enableSend);
                    if (enableSend)
                    {
                        sendCount = sendCount + 1;
                    }
                }
            }
            // Reset, so a true left over from the last parsed row cannot be mistaken for a
            // successful send.
            enableSend = false;
            if (sendCount > 0)
            {
                // SendBulkAlgoData receives the algo type from the label, and its boolean result
                // decides whether the form is locked.
                enableSend = SendBulkAlgoData(lblAlgoOrderCreator.Text);

                if (enableSend)
                {
                    // After a successful send every button and the form's inputs are disabled.
                    // tmr_Unload is started, and its tick handler treats a disabled Send button as
                    // "waiting for a response".
                    btnCreate.Enabled = false;
                    btnSend.Enabled = false;
                    btnCancel.Enabled = false;
                    DisableFormControls();
                    tmr_Unload.Enabled = true;
                    lblErrorMsg.Text = "Waiting for Response...........";
                }
            }
            else
            {
                // With no row checked nothing is sent. All three buttons are re-enabled, so the
                // user can pick rows and try again.
                MessageBox.Show("Please Select Any Row For Sending an Algo", clsBALCommon.gobjclsVariable.MessageboxTitle, MessageBoxButtons.OK);
                btnCreate.Enabled = true;
                btnSend.Enabled = true;
                btnCancel.Enabled = true;
            }

        }
        private void chkRollOverTime_CheckedChanged(object sender, EventArgs e)
        {
            // When checked, the start time is set to the current time in the long time pattern
            // ("T") and locked. Unchecking only unlocks the field and keeps whatever time is
            // there.
            if (chkRollOverTime.Checked == true)
            {
                dtStartTime.Text = DateTime.Now.ToString("T");
                dtStartTime.Enabled = false;
            }
            else
            {
                dtStartTime.Enabled = true;
            }

        }
        private void chkNonMandatory_CheckedChanged(object sender, EventArgs e)
        {
            // The optional-parameter group box is chosen by the form's caption. A caption other
            // than POV, TWAP or ICEBERG leaves every group unchanged.
            if (chkNonMandatory.Checked == true)
            {
                // Checked shows and enables the group for the current algo and hides the other
                // groups. Focus moves to the first optional field where one is named.
                if (this.Text == "POV")
                {
                    gbPOVNonMandatory.Enabled = true;
                    gbPOVNonMandatory.Visible = true;

                    // In the POV and TWAP branches the iceberg group is not changed; only the
                    // ICEBERG branch hides both other groups.
                    gbTWAPNonMandatory.Enabled = false;
                    gbTWAPNonMandatory.Visible = false;
                    txtPOVMaxOrderQty.Focus();
                }
                else if (this.Text == "TWAP")
                {
                    gbPOVNonMandatory.Enabled = false;
                    gbPOVNonMandatory.Visible = false;

                    gbTWAPNonMandatory.Enabled = true;
                    gbTWAPNonMandatory.Visible = true;
                    cboTWAPRefPriceType.Focus();
                }
                else if (this.Text == "ICEBERG")
                {
                    gbIcebergNonMandatory.Enabled = true;
                    gbIcebergNonMandatory.Visible = true;

                    gbPOVNonMandatory.Enabled = false;
                    gbPOVNonMandatory.Visible = false;


                    gbTWAPNonMandatory.Enabled = false;
                    gbTWAPNonMandatory.Visible = false;
                }
            }
            else
            {
                // Unchecked keeps the current algo's group visible but disabled, so its values can
                // be seen but not edited. The other groups are hidden.
                if (this.Text == "POV")
                {
                    gbPOVNonMandatory.Enabled = false;
                    gbPOVNonMandatory.Visible = true;

                    gbTWAPNonMandatory.Enabled = false;
                    gbTWAPNonMandatory.Visible = false;

                    gbIcebergNonMandatory.Enabled = false;
                    gbIcebergNonMandatory.Visible = false;
                }
                else if (this.Text == "TWAP")
                {
                    gbPOVNonMandatory.Enabled = false;
                    gbPOVNonMandatory.Visible = false;

                    gbTWAPNonMandatory.Enabled = false;
                    gbTWAPNonMandatory.Visible = true;

                    gbIcebergNonMandatory.Enabled = false;
                    gbIcebergNonMandatory.Visible = false;
                }
                else if (this.Text == "ICEBERG")
                {
                    gbPOVNonMandatory.Enabled = false;
                    gbPOVNonMandatory.Visible = false;


                    gbTWAPNonMandatory.Enabled = false;
                    gbTWAPNonMandatory.Visible = false;

                    gbIcebergNonMandatory.Enabled = false;
                    gbIcebergNonMandatory.Visible = true;
                }
            }
        }
        private void chkTWAPRandomness_CheckedChanged(object sender, EventArgs e)
        {
            // Only the visibility of the randomness box follows the check box; its text is left as
            // it is. txtTWAPSliceInterval_TextChanged writes into it only while this box is
            // checked.
            if (chkTWAPRandomness.Checked == true)
            {
                txtTWAPRandomness.Visible = true;

            }
            else
            {
                txtTWAPRandomness.Visible = false;
            }
        }

        /// <summary>
        /// Accepts digits (ASCII 48 to 57), '.' (46) and backspace (8) and beeps on anything else.
        /// The remaining checks limit the value to two decimals and to at most 100 for whole
        /// numbers. For example, "45" followed by '6' is refused, but "10" followed by '0' gives
        /// "100". The check looks at the text length only, not at the caret position.
        /// </summary>
        private void txtTWAPMaxPerVolume_KeyPress(object sender, KeyPressEventArgs e)
        {
            if ((Strings.Asc(e.KeyChar) >= 48 && Strings.Asc(e.KeyChar) <= 57) |
               Strings.Asc(e.KeyChar) == 46 | Strings.Asc(e.KeyChar) == 8)
            {
                // Once a decimal point exists, a second '.' is refused. Further keys are blocked
                // once two digits follow the point, unless text is selected and will be replaced.
                // Backspace is accepted last, so it always wins. For example, "12.34" followed by
                // '5' is refused.
                if (txtTWAPMaxPerVolume.Text.Contains("."))
                {
                    if (e.KeyChar == '.')
                    {
                        e.Handled = true;
                    }

                    // Split on '.' takes the part after the first point. The earlier Contains
                    // check guarantees that this part exists.
                    if (txtTWAPMaxPerVolume.Text.Split(Convert.ToChar("."))[1].Length >= 2)
                    {
                        if (txtTWAPMaxPerVolume.SelectionLength > 0)
                        {
                            e.Handled = false;
                        }
                        else
                        {
                            e.Handled = true;
                        }
                    }
                    if (e.KeyChar == 8)
                    {
                        e.Handled = false;
                    }
                }
                else if (txtTWAPMaxPerVolume.Text.Length >= 2)
                {
                    // With two or more digits and no point, these keys pass: backspace, a point
                    // after exactly two digits, typing over a selection in a two-digit value, and
                    // replacing more than one character of a three-digit value. For example, "99"
                    // followed by '.' gives "99.".
                    if (Strings.Asc(e.KeyChar) == 8 || (e.KeyChar == '.' && txtTWAPMaxPerVolume.Text.Length < 3) ||
                        (txtTWAPMaxPerVolume.Text.Length < 3 && txtTWAPMaxPerVolume.SelectionLength > 0) || (txtTWAPMaxPerVolume.Text.Length == 3 && txtTWAPMaxPerVolume.SelectionLength > 1))
                    {
                        e.Handled = false;
                    }
                    else if (txtTWAPMaxPerVolume.Text == "10" && e.KeyChar == '0')
                    {
                        e.Handled = false;
                    }
                    else
                    {
                        e.Handled = true;
                    }
                }
            }
            else
            {
                Interaction.Beep();
                e.Handled = true;
            }
        }
        private void txtTWAPMaxOrderQtyPer_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Any keystroke here disables Send, so edited parameters must go through Create again
            // before sending. The filter below follows the same digit, decimal and 100 limits as
            // the TWAP max-per-volume box.
            btnSend.Enabled = false;
            if ((Strings.Asc(e.KeyChar) >= 48 && Strings.Asc(e.KeyChar) <= 57) |
                Strings.Asc(e.KeyChar) == 46 | Strings.Asc(e.KeyChar) == 8)
            {
                // This applies the same two-decimal rule as the other numeric boxes. Backspace is
                // accepted last and always overrides an earlier refusal.
                if (txtTWAPMaxOrderQtyPer.Text.Contains("."))
                {
                    if (e.KeyChar == '.')
                    {
                        e.Handled = true;
                    }
                    if (txtTWAPMaxOrderQtyPer.Text.Split(Convert.ToChar("."))[1].Length >= 2)
                    {

                        if (txtTWAPMaxOrderQtyPer.SelectionLength > 0)
                        {
                            e.Handled = false;
                        }
                        else
                        {
                            e.Handled = true;
                        }
                    }
                    if (e.KeyChar == 8)
                    {
                        e.Handled = false;
                    }
                }
                else if (txtTWAPMaxOrderQtyPer.Text.Length >= 2)
                {
                    // A value without a point is held to 100 or less by the same conditions as
                    // txtTWAPMaxPerVolume_KeyPress.
                    if (Strings.Asc(e.KeyChar) == 8 || (e.KeyChar == '.' && txtTWAPMaxOrderQtyPer.Text.Length < 3) ||
                        (txtTWAPMaxOrderQtyPer.Text.Length < 3 && txtTWAPMaxOrderQtyPer.SelectionLength > 0) || (txtTWAPMaxOrderQtyPer.Text.Length == 3 && txtTWAPMaxOrderQtyPer.SelectionLength > 1))
                    {
                        e.Handled = false;
                    }
                    else if (txtTWAPMaxOrderQtyPer.Text == "10" && e.KeyChar == '0')
                    {
                        e.Handled = false;
                    }
                    else
                    {
                        e.Handled = true;
                    }
                }
            }
            else
            {
                Interaction.Beep();
                e.Handled = true;
            }
        }
        private void txtNSE_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Typing an NSE percentage also disables Send. The value is limited to digits with at
            // most two decimals and to at most 100, the same as the other percentage boxes.
            btnSend.Enabled = false;
            if ((Strings.Asc(e.KeyChar) >= 48 && Strings.Asc(e.KeyChar) <= 57) |
                Strings.Asc(e.KeyChar) == 46 | Strings.Asc(e.KeyChar) == 8)
            {
                if (txtNSE.Text.Contains("."))
                {
                    if (e.KeyChar == '.')
                    {
                        e.Handled = true;
                    }
                    // Keys are refused once two digits follow the point, unless a selection will
                    // be overwritten. For example, "60.25" followed by '1' is refused.
                    if (txtNSE.Text.Split(Convert.ToChar("."))[1].Length >= 2)
                    {
                        if (txtNSE.SelectionLength > 0)
                        {
                            e.Handled = false;
                        }
                        else
                        {
                            e.Handled = true;
                        }
                    }
                    if (e.KeyChar == 8)
                    {
                        e.Handled = false;
                    }
                }
                else if (txtNSE.Text.Length >= 2)
                {
                    // Without a point, a third digit is accepted only to turn "10" into "100", or
                    // when it replaces selected text.
                    if (Strings.Asc(e.KeyChar) == 8 || (e.KeyChar == '.' && txtNSE.Text.Length < 3) ||
                        (txtNSE.Text.Length < 3 && txtNSE.SelectionLength > 0) || (txtNSE.Text.Length == 3 && txtNSE.SelectionLength > 1))
                    {
                        e.Handled = false;
                    }
                    else if (txtNSE.Text == "10" && e.KeyChar == '0')
                    {
                        e.Handled = false;
                    }
                    else
                    {
                        e.Handled = true;
                    }
                }
            }
            else
            {
                Interaction.Beep();
                e.Handled = true;
            }
        }
        private void txtBSE_KeyPress(object sender, KeyPressEventArgs e)
        {
            // This box follows the same rules as txtNSE. txtNSE_Leave also fills it with the
            // complement of the NSE value, so a typed BSE value can be overwritten when the NSE
            // box is left.
            btnSend.Enabled = false;
            if ((Strings.Asc(e.KeyChar) >= 48 && Strings.Asc(e.KeyChar) <= 57) |
                Strings.Asc(e.KeyChar) == 46 | Strings.Asc(e.KeyChar) == 8)
            {
                if (txtBSE.Text.Contains("."))
                {
                    if (e.KeyChar == '.')
                    {
                        e.Handled = true;
                    }
                    // Digits after the point are capped at two. Replacing a selection is the only
                    // way to edit past that limit, apart from backspace.
                    if (txtBSE.Text.Split(Convert.ToChar("."))[1].Length >= 2)
                    {
                        if (txtBSE.SelectionLength > 0)
                        {
                            e.Handled = false;
                        }
                        else
                        {
                            e.Handled = true;
                        }
                    }
                    if (e.KeyChar == 8)
                    {
                        e.Handled = false;
                    }
                }
                else if (txtBSE.Text.Length >= 2)
                {
                    // Without a point, a third digit or a point is accepted only as in the other
                    // percentage boxes. For example, "75" followed by '5' is refused.
                    if (Strings.Asc(e.KeyChar) == 8 || (e.KeyChar == '.' && txtBSE.Text.Length < 3) ||
                        (txtBSE.Text.Length < 3 && txtBSE.SelectionLength > 0) || (txtBSE.Text.Length == 3 && txtBSE.SelectionLength > 1))
                    {
                        e.Handled = false;
                    }
                    else if (txtBSE.Text == "10" && e.KeyChar == '0')
                    {
                        e.Handled = false;
                    }
                    else
                    {
                        e.Handled = true;
                    }
                }
            }
            else
            {
                Interaction.Beep();
                e.Handled = true;
            }
        }

        /// <summary>
        /// The aggression monitoring interval must stay strictly below slice interval minus
        /// randomness. For example, with a slice of 10 and randomness of 2, a value of 5 clears the
        /// message, 8 reports equality and 9 reports "greater". The field gets focus back in both
        /// error cases.
        /// </summary>
        private void txtTWAPAggressionMonitoringInterval_TextChanged(object sender, EventArgs e)
        {
            int TWAPSliceInterval;
            int TWAPRandomness;
            string TWAPAggressionMonitoringInterval;

            TWAPSliceInterval = clsBALCommon.gobjclsFunction.ConvertToInt(txtTWAPSliceInterval.Text);
            TWAPRandomness = clsBALCommon.gobjclsFunction.ConvertToInt(txtTWAPRandomness.Text);
            TWAPAggressionMonitoringInterval = txtTWAPAggressionMonitoringInterval.Text;

            // A valid value clears lblErrorMsg. This also wipes any message set by the other TWAP
            // checks.
            if (clsBALCommon.gobjclsFunction.ConvertToInt(TWAPAggressionMonitoringInterval) < (TWAPSliceInterval - TWAPRandomness))
            {
                lblErrorMsg.Text = string.Empty;
            }
            else if (clsBALCommon.gobjclsFunction.ConvertToInt(TWAPAggressionMonitoringInterval) == (TWAPSliceInterval - TWAPRandomness))
            {
                lblErrorMsg.Text = "Auto Aggression Monitoring Interval can not be equal to diff. of Slice Interval && Time Randomness";
                Interaction.Beep();
                txtTWAPAggressionMonitoringInterval.Focus();
            }
            else if (clsBALCommon.gobjclsFunction.ConvertToInt(TWAPAggressionMonitoringInterval) > (TWAPSliceInterval - TWAPRandomness))
            {
                lblErrorMsg.Text = "Auto Aggression Monitoring Interval can not be greater than diff of Slice Interval && Time Randomness";
                Interaction.Beep();
                txtTWAPAggressionMonitoringInterval.Focus();
            }
        }

        private void btnCancel_Click_1(object sender, EventArgs e)
        {
            // Cancel does nothing but call UnloadForm.
            UnloadForm();
        }

        /// <summary>
        /// Any mouse movement over the form or a key press on it clears the error label, so
        /// messages stay visible only until the user next acts.
        /// </summary>
        private void frmBulkAlgoOrderCreater_MouseMove(object sender, MouseEventArgs e)
        {
            lblErrorMsg.Text = string.Empty;
        }

        private void frmBulkAlgoOrderCreater_KeyDown(object sender, KeyEventArgs e)
        {
            lblErrorMsg.Text = string.Empty;
        }

        private void txtNSE_Leave(object sender, EventArgs e)
        {
            // When the NSE box is left non-empty, BSE is set to the rest of 100. For example, NSE
            // 60 gives BSE 40, and NSE 62.5 gives 37.5. An empty NSE box leaves BSE unchanged.
            if (txtNSE.Text != string.Empty)
            {
                double BSEPercentage = 100 - clsBALCommon.gobjclsFunction.ConvertToDouble(txtNSE.Text);
                txtBSE.Text = BSEPercentage.ToString();
            }
        }
        private void txtTWAPSliceInterval_TextChanged(object sender, EventArgs e)
        {
            int TWAPSliceInterval;
            double result;
            int TWAPRandomness;
            string TWAPAggressionMonitoringInterval;
            // The suggested randomness is 20% of the slice interval, rounded up. For example, a
            // slice of 12 gives Ceiling(2.4) = 3.
            result = Math.Ceiling((clsBALCommon.gobjclsFunction.ConvertToInt(txtTWAPSliceInterval.Text)) * 0.2);
            TWAPRandomness = clsBALCommon.gobjclsFunction.ConvertToInt(txtTWAPRandomness.Text);
            TWAPAggressionMonitoringInterval = txtTWAPAggressionMonitoringInterval.Text;

            TWAPSliceInterval = clsBALCommon.gobjclsFunction.ConvertToInt(txtTWAPSliceInterval.Text);
            // The suggestion is written only while randomness is enabled. Slices of 2 or less set
            // it to 0, so a slice of 2 gives 0 rather than Ceiling(0.4) = 1.
            if (chkTWAPRandomness.Checked)
            {
                if ((clsBALCommon.gobjclsFunction.ConvertToInt(txtTWAPSliceInterval.Text) - 2) > 0)
                {
                    txtTWAPRandomness.Text = result.ToString();
                }
                else
                {
                    txtTWAPRandomness.Text = "0";
                }
            }
            // This uses the randomness value read before the rewrite above. For example, a slice
            // of 10 with randomness 2 and an aggression interval of 8 reports equality and returns
            // focus to the slice box.
            if (clsBALCommon.gobjclsFunction.ConvertToInt(TWAPAggressionMonitoringInterval) < (TWAPSliceInterval - TWAPRandomness))
            {
                lblErrorMsg.Text = string.Empty;
            }
            else if (clsBALCommon.gobjclsFunction.ConvertToInt(TWAPAggressionMonitoringInterval) == (TWAPSliceInterval - TWAPRandomness))
            {
                lblErrorMsg.Text = "Slice Interval can not be equal to sum of Auto Aggression Monitoring Interval && Time Randomness";
                Interaction.Beep();
                txtTWAPSliceInterval.Focus();
            }
            else if (clsBALCommon.gobjclsFunction.ConvertToInt(TWAPAggressionMonitoringInterval) > (TWAPSliceInterval - TWAPRandomness))
            {
                lblErrorMsg.Text = "Slice Interval can not be less than sum of Auto Aggression Monitoring Interval && Time Randomness";
                Interaction.Beep();
                txtTWAPSliceInterval.Focus();
            }
        }

        private void txtTWAPRandomness_TextChanged(object sender, EventArgs e)
        {
            int TWAPSliceInterval;
            int TWAPRandomness;
            string TWAPAggressionMonitoringInterval;

            TWAPSliceInterval = clsBALCommon.gobjclsFunction.ConvertToInt(txtTWAPSliceInterval.Text);
            TWAPRandomness = clsBALCommon.gobjclsFunction.ConvertToInt(txtTWAPRandomness.Text);
            TWAPAggressionMonitoringInterval = txtTWAPAggressionMonitoringInterval.Text;

            // The rule is the same as in the aggression-interval handler, with the message aimed
            // at randomness. For example, slice 10, aggression 7 and randomness 4 gives 7 > 6,
            // which reports "greater" and refocuses this box.
            if (clsBALCommon.gobjclsFunction.ConvertToInt(TWAPAggressionMonitoringInterval) < (TWAPSliceInterval - TWAPRandomness))
            {
                lblErrorMsg.Text = string.Empty;
            }
            else if (clsBALCommon.gobjclsFunction.ConvertToInt(TWAPAggressionMonitoringInterval) == (TWAPSliceInterval - TWAPRandomness))
            {
                lblErrorMsg.Text = "Time Randomness can not be equal to diff. of Slice Interval && Auto Aggression Monitoring Interval";
                Interaction.Beep();
                txtTWAPRandomness.Focus();
            }
            else if (clsBALCommon.gobjclsFunction.ConvertToInt(TWAPAggressionMonitoringInterval) > (TWAPSliceInterval - TWAPRandomness))
            {
                lblErrorMsg.Text = "Time Randomness can not be greater than diff. of Slice Interval && Auto Aggression Monitoring Interval";
                Interaction.Beep();
                txtTWAPRandomness.Focus();
            }
        }

        private void txtTWAPSliceInterval_Enter(object sender, EventArgs e)
        {
            // Each Enter handler below selects the whole text, so the first keystroke replaces the
            // old value. The KeyPress filters allow typing over a selection even at their length
            // limits.
            txtTWAPSliceInterval.SelectAll();
        }

        private void txtNSE_Enter(object sender, EventArgs e)
        {
            txtNSE.SelectAll();
        }

        private void txtBSE_Enter(object sender, EventArgs e)
        {
            txtBSE.SelectAll();
        }

        private void txtTWAPMaxPerVolume_Enter(object sender, EventArgs e)
        {
            txtTWAPMaxPerVolume.SelectAll();
        }

        private void txtTWAPRandomness_Enter(object sender, EventArgs e)
        {
            txtTWAPRandomness.SelectAll();
        }

        private void txtTWAPMaxOrderQtyPer_Enter(object sender, EventArgs e)
        {
            txtTWAPMaxOrderQtyPer.SelectAll();
        }

        private void txtTWAPAggressionMonitoringInterval_Enter(object sender, EventArgs e)
        {
            txtTWAPAggressionMonitoringInterval.SelectAll();
        }
        private void txtIcebergMinDisclosedQty_Enter(object sender, EventArgs e)
        {
            txtIcebergMinDisclosedQty.SelectAll();
        }

        private void txtIcebergSliceInterval_Enter(object sender, EventArgs e)
        {
            txtIcebergSliceInterval.SelectAll();
        }

        private void cboIcebergRefPriceLevel_Enter(object sender, EventArgs e)
        {
            cboIcebergRefPriceLevel.SelectAll();
        }

        private void txtIcebergMaxPerVolume_Enter(object sender, EventArgs e)
        {
            txtIcebergMaxPerVolume.SelectAll();
        }

        private void txtIcebergAggressionMonitoringInterval_Enter(object sender, EventArgs e)
        {
            txtIcebergAggressionMonitoringInterval.SelectAll();
        }

        private void txtIcebergTicksize_Enter(object sender, EventArgs e)
        {
            txtIcebergTicksize.SelectAll();
        }

        private void txtTargetVWAP_Enter(object sender, EventArgs e)
        {
            txtTargetVWAP.SelectAll();
        }

        private void txtVWAPMaxPerVolume_Enter(object sender, EventArgs e)
        {
            txtVWAPMaxPerVolume.SelectAll();
        }

        private void txtVWAPMaxOrderQty_Enter(object sender, EventArgs e)
        {
            txtVWAPMaxOrderQty.SelectAll();
        }

        private void cboVWAPRefPriceLevel_Enter(object sender, EventArgs e)
        {
            cboVWAPRefPriceLevel.SelectAll();
        }

        private void txtVWAPAggressionMonitoringInterval_Enter(object sender, EventArgs e)
        {
            txtVWAPAggressionMonitoringInterval.SelectAll();
        }

        private void txtVWAPTickSize_Enter(object sender, EventArgs e)
        {
            txtVWAPTickSize.SelectAll();
        }

        private void txtVWAPTimeRandomness_Enter(object sender, EventArgs e)
        {
            txtVWAPTimeRandomness.SelectAll();
        }

        private void txtVWAPQtyRandomness_Enter(object sender, EventArgs e)
        {
            txtVWAPQtyRandomness.SelectAll();
        }

        private void txtPOVMaxOrderQty_Enter(object sender, EventArgs e)
        {
            txtPOVMaxOrderQty.SelectAll();
        }

        private void txtPOVSliceInterval_Enter(object sender, EventArgs e)
        {
            txtPOVSliceInterval.SelectAll();
        }

        private void txtPOVAggressionMonitoringInterval_Enter(object sender, EventArgs e)
        {
            txtPOVAggressionMonitoringInterval.SelectAll();
        }

        private void txtPOVTickSize_Enter(object sender, EventArgs e)
        {
            txtPOVTickSize.SelectAll();
        }

        private void txtPOVRandomness_Enter(object sender, EventArgs e)
        {
            txtPOVRandomness.SelectAll();
        }

        private void txtPOVBulkTrdQtyToBeExcluded_Enter(object sender, EventArgs e)
        {
            txtPOVBulkTrdQtyToBeExcluded.SelectAll();
        }

        private void txtIcebergMaxOrderQtyPer_Enter(object sender, EventArgs e)
        {
            txtIcebergMaxOrderQtyPer.SelectAll();
        }

        private void txtVWAPSliceInterval_EnabledChanged(object sender, EventArgs e)
        {

        }

        private void txtVWAPSliceInterval_Enter(object sender, EventArgs e)
        {
            txtVWAPSliceInterval.SelectAll();
        }

        private void txtVWAPSubSliceInterval_Enter(object sender, EventArgs e)
        {
            txtVWAPSubSliceInterval.SelectAll();
        }

        private void tmr_Unload_Tick(object sender, EventArgs e)
        {
            // A disabled Send button means a send is in progress. The timer is stopped while the
            // dialog is open, so the question is not asked twice at once.
            if (btnSend.Enabled == false)
            {
                tmr_Unload.Enabled = false;
                int EnableUnload = clsBALCommon.gobjclsFunction.MessageBoxShowReturn("Do you want to Unload Algo Screen? ", MessageBoxIcon.Asterisk);
                // On a return of 1 the form is unlocked for leaving: Cancel is enabled, Send stays
                // disabled and the timer stays off. Any other answer restarts the timer, so the
                // question comes back on a later tick.
                if (EnableUnload == 1)
                {
                    btnCancel.Enabled = true;
                    btnSend.Enabled = false;
                    tmr_Unload.Enabled = false;
                    this.Enabled = true;
                }
                else
                {
                    tmr_Unload.Enabled = true;
                }
            }
            else
            {
                // If Send is enabled, no send is pending, so the timer just stops.
                tmr_Unload.Enabled = false;
            }
        }
        private void chkPOVRandomness_CheckedChanged(object sender, EventArgs e)
        {
            // Only the visibility of the POV randomness box follows the check box. Any value typed
            // earlier stays in it while hidden.
            if (chkPOVRandomness.Checked == true)
            {
                txtPOVRandomness.Visible = true;
            }
            else
            {
                txtPOVRandomness.Visible = false;
            }
        }

        private void txtPOVMaxOrderQty_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Accepts digits, '.' and backspace. Like the TWAP percentage boxes, it allows at most
            // two decimals and whole values up to 100. Unlike txtNSE and txtBSE, it does not
            // disable Send.
            if ((Strings.Asc(e.KeyChar) >= 48 && Strings.Asc(e.KeyChar) <= 57) |
                Strings.Asc(e.KeyChar) == 46 | Strings.Asc(e.KeyChar) == 8)
            {
                if (txtPOVMaxOrderQty.Text.Contains("."))
                {
                    if (e.KeyChar == '.')
                    {
                        e.Handled = true;
                    }
                    // Once two digits follow the point, more keys are refused unless they replace
                    // a selection. Backspace is always accepted afterwards.
                    if (txtPOVMaxOrderQty.Text.Split(Convert.ToChar("."))[1].Length >= 2)
                    {
                        if (txtPOVMaxOrderQty.SelectionLength > 0)
                        {
                            e.Handled = false;
                        }
                        else
                        {
                            e.Handled = true;
                        }
                    }
                    if (e.KeyChar == 8)
                    {
                        e.Handled = false;
                    }
                }
                else if (txtPOVMaxOrderQty.Text.Length >= 2)
                {
                    // Without a point, the same exceptions apply as in the other numeric boxes.
                    // "10" followed by '0' is the only unselected third digit accepted.
                    if (Strings.Asc(e.KeyChar) == 8 || (e.KeyChar == '.' && txtPOVMaxOrderQty.Text.Length < 3) ||
                        (txtPOVMaxOrderQty.Text.Length < 3 && txtPOVMaxOrderQty.SelectionLength > 0) || (txtPOVMaxOrderQty.Text.Length == 3 && txtPOVMaxOrderQty.SelectionLength > 1))
                    {
                        e.Handled = false;
                    }
                    else if (txtPOVMaxOrderQty.Text == "10" && e.KeyChar == '0')
                    {
                        e.Handled = false;
                    }
                    else
                    {
                        e.Handled = true;
                    }
                }
            }
            else
            {
                Interaction.Beep();
                e.Handled = true;
            }
        }
    }
}
