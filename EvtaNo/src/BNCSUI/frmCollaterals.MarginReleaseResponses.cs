/*
 * Handles key presses in the quantity boxes of the collateral screen, and the three socket replies
 * that fill the screen: collateral margin details, releasable quantity details and the withdrawal
 * (unpledge) result. Each reply handler may be raised off the UI thread, so it first re-invokes
 * itself through Invoke and then does all its work on the UI thread. A handler parses the byte
 * buffer into a response structure, calls Twiddle before reading any field, and then branches on
 * the header's ErrorId and on i_NoOfPackets. The handlers share form state: the segment combo
 * selection, the rowNumber and totalLimit fields, the grid sheets, and the enabled state of
 * buttons and text boxes, which each reply turns on or off to set what the user may do next. A
 * successful withdrawal runs the collaterals and withdrawal-cancel click handlers.
 */
using System;
using System.Windows.Forms;
using RaldeVia.MiraVex;
using RaldeVia.BRAVERELComponentLayer.InteractiveLib;
using RaldeVia.BRAVERELComponentLayer.InterLib;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using Microsoft.VisualBasic;
using INT_COM_COLLATERAL_DTLS_RESP = RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure.INT_COM_COLLATERAL_DTLS_RESP;
using INT_COM_COLLATERAL_REL_DTLS_RESP = RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure.INT_COM_COLLATERAL_REL_DTLS_RESP;
using INT_COM_COLLATERAL_WITHDRAWAL_RESP = RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure.INT_COM_COLLATERAL_WITHDRAWAL_RESP;

namespace EvtaNo.BNCSUI
{
    public partial class frmCollaterals
    {
        /// <summary>
        /// Filters key presses on a quantity box, and sender must be a TextBox or the cast throws.
        /// Setting e.Handled to true throws the key away. Whether a fraction is allowed depends on
        /// the segment selected. When it is, and the text already holds a point, at most 12 integer
        /// digits and 3 decimal places are accepted.
        /// </summary>
        private void KeyPressEvent(object sender, KeyPressEventArgs e)
        {

     
                // For Non-MF, or for ALL with equity unpledge selected, a decimal point is refused
                // so the input stays a whole number. No later check releases it, because those
                // checks apply only to the fractional cases.
                if ((cboSegment.Text == "Non-MF") || ((cboSegment.Text == "ALL") && (isEquUnpledgeSelected)))
                {
                    if (e.KeyChar == '.')
                    {
                        e.Handled = true;
                    }
                }

              

                TextBox textBox = (TextBox)sender;

                // Only digits (codes 48 to 57), the point (46) and backspace (8) get past this
                // check. Any other key beeps and is thrown away.
                if ((Strings.Asc(e.KeyChar) >= 48 && Strings.Asc(e.KeyChar) <= 57) || Strings.Asc(e.KeyChar) == 46 || Strings.Asc(e.KeyChar) == 8)
                {
                    // The limits below apply only when the text already contains a point and
                    // fractions are allowed. Because the text contains a point, Split on '.'
                    // always gives an element at index 1.
                    if (textBox.Text.Contains(".") && ((cboSegment.Text == "MF") || ((cboSegment.Text == "ALL") && !(isEquUnpledgeSelected))))
                    {

                        // A second point is refused.
                        if (e.KeyChar == '.')
                        {
                            e.Handled = true;
                        }

                        // Once three decimals are typed, any further key is refused, unless the
                        // whole text is selected and will be replaced. Example: with "10.125" and
                        // the caret at the end, typing 7 is blocked.
                        if (textBox.Text.Split(Convert.ToChar("."))[1].Length >= 3 && textBox.SelectedText.Length != textBox.Text.Length)
                        {
                            e.Handled = true;
                        }

                        // When the caret is in the integer part, this decision replaces the one
                        // just above. Digits can therefore still be typed before the point even
                        // when the fraction is full. Example: with "10.125" and the caret at index
                        // 1, typing 5 is allowed because the integer part has only 2 digits.
                        if (textBox.SelectionStart <= textBox.Text.Split(Convert.ToChar("."))[0].Length && e.KeyChar != '.')
                        {
                            // The integer part may grow to 12 digits. A non-empty selection is let
                            // through because the typed key replaces the selected characters.
                            if (textBox.Text.Split(Convert.ToChar("."))[0].Length < 12 || textBox.SelectionLength > 0)
                            {
                                e.Handled = false;
                            }
                            else
                            {
                                e.Handled = true;
                            }
                        }

                        // Backspace is always let through, overriding any earlier refusal, so text
                        // can be deleted even when a limit has been reached.
                        if (e.KeyChar == 8)
                        {
                            e.Handled = false;
                            return;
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
        /// Fills the collateral details grid from a margin details reply. On an error or an empty
        /// reply it shows a message in lblErrorMsg and leaves the query inputs enabled. When
        /// records arrive it locks the query inputs, adds one grid row per packet and shows the
        /// total limit.
        /// </summary>
        private void mobjSocketLayer_TC_INT_COM_VIEW_COLL_MRG_DTLS_RESP_Received(byte[] data)
        {
            // Replies arrive on a socket thread. The method re-enters itself on the UI thread
            // through Invoke and returns, so everything below touches controls only on the UI
            // thread.
            if (this.InvokeRequired)
            {
                Invoke(new DelegateForCrossThrading(mobjSocketLayer_TC_INT_COM_VIEW_COLL_MRG_DTLS_RESP_Received), data);
                return;
            }

            // Created before the try block so the catch block always has a structure to pass to
            // StructureToString, even if GetStructure throws.
            INT_COM_COLLATERAL_DTLS_RESP objStruct = new INT_COM_COLLATERAL_DTLS_RESP();
            try
            {
                objStruct = StructureFactory<INT_COM_COLLATERAL_DTLS_RESP>.GetStructure(data);
                objStruct.Twiddle();
                // The query controls are enabled again for every reply, errors included, so
                // another search can be made. The client id box is enabled only when the user type
                // is 'T'.
                btnCollaterals.Enabled = true;
                if (clsVariables.gstrUserType == 'T'.ToString())
                {
                    txtClientId.Enabled = true;
                }
                txtSecurityId.Enabled = true;
                cboSegment.Enabled = true;

                // ErrorId 5 carries a server message, which is shown as it is. Any other non-zero
                // id shows a fixed message.
                if (objStruct.IntRespHeader.ErrorId != 0)
                {
                    // Error
                    if (objStruct.IntRespHeader.ErrorId == 5)
                    {
                        lblErrorMsg.Text = clsBALCommon.gobjclsFunction.getString(objStruct.c_ErrMsg);
                    }
                    else
                    {
                        lblErrorMsg.Text = "Error has occurred. Please contact Database Administrator";
                    }
                    return;
                }
                // A reply with zero packets is reported as no records, and the query controls stay
                // enabled.
                if (objStruct.i_NoOfPackets == 0)
                {
                    lblErrorMsg.Text = "No Records Found";
                    return;
                }
                if (objStruct.i_NoOfPackets > 0)
                {
                    // When records arrive, the query controls are turned off again and the
                    // collaterals button is hidden, so the grid stays tied to the query that
                    // produced it.
                    btnCollaterals.Visible = false;
                    txtClientId.Enabled = false;
            
                    txtSecurityId.Enabled = false;
                    cboSegment.Enabled = false;
                }
           
                for (int iLoopCount = 0; iLoopCount < objStruct.i_NoOfPackets; iLoopCount++)
                {
                    // A row is inserted at the sheet's NonEmptyRowCount, and rowNumber is then
                    // read from NonEmptyRowCount again. Every cell below is written to that
                    // rowNumber.
                    fpsCollDetails_Sheet.Rows.Add(fpsCollDetails_Sheet.NonEmptyRowCount, 1);
                    rowNumber = fpsCollDetails_Sheet.NonEmptyRowCount;

                    fpsCollDetails_Sheet.Cells[rowNumber, fpsCollDetails_Sheet.Columns[SecurityID].Index].Text = clsBALCommon.gobjclsFunction.getString(objStruct.SubCollDetailsResp[iLoopCount].c_Security_Id);
                    fpsCollDetails_Sheet.Cells[rowNumber, fpsCollDetails_Sheet.Columns[CollQuantity].Index].Value = objStruct.SubCollDetailsResp[iLoopCount].f_CollQty;
                    fpsCollDetails_Sheet.Cells[rowNumber, fpsCollDetails_Sheet.Columns[BOSCollQuantity].Index].Value = objStruct.SubCollDetailsResp[iLoopCount].f_BOSCollQty;
                    fpsCollDetails_Sheet.Cells[rowNumber, fpsCollDetails_Sheet.Columns[HoldQuantityAvailable].Index].Value = objStruct.SubCollDetailsResp[iLoopCount].f_FOSCollQty;
                    fpsCollDetails_Sheet.Cells[rowNumber, fpsCollDetails_Sheet.Columns[CollPercentage].Index].Value = objStruct.SubCollDetailsResp[iLoopCount].f_CollHairCutPer;
                    // The limit shown in the cell is rounded to DecimalPrecision, but totalLimit
                    // below adds the unrounded value.
                    fpsCollDetails_Sheet.Cells[rowNumber, fpsCollDetails_Sheet.Columns[CollLimit].Index].Value = Math.Round(objStruct.SubCollDetailsResp[iLoopCount].f_CollLimit, clsBALCommon.gobjclsVariable.DecimalPrecision);
                    fpsCollDetails_Sheet.Cells[rowNumber, fpsCollDetails_Sheet.Columns[CollSellQuantity].Index].Value = objStruct.SubCollDetailsResp[iLoopCount].f_CollSellQty;
                    fpsCollDetails_Sheet.Cells[rowNumber, fpsCollDetails_Sheet.Columns[CollAvailableQuantity].Index].Value = objStruct.SubCollDetailsResp[iLoopCount].f_CollAvailQty;
                    fpsCollDetails_Sheet.Cells[rowNumber, fpsCollDetails_Sheet.Columns[FreeQuantity].Index].Value = objStruct.SubCollDetailsResp[iLoopCount].f_CollFreeQty;
                    fpsCollDetails_Sheet.Cells[rowNumber, fpsCollDetails_Sheet.Columns[ReleasableQuantity].Index].Value = objStruct.SubCollDetailsResp[iLoopCount].f_QtyReleasable;
                    fpsCollDetails_Sheet.Cells[rowNumber, fpsCollDetails_Sheet.Columns[WithdrawableQuantity].Index].Value = objStruct.SubCollDetailsResp[iLoopCount].f_QtyWithdrable;

                    fpsCollDetails_Sheet.Cells[rowNumber, fpsCollDetails_Sheet.Columns[WithheldLimit].Index].Value = objStruct.SubCollDetailsResp[iLoopCount].f_WithheldLimit;
                    fpsCollDetails_Sheet.Cells[rowNumber, fpsCollDetails_Sheet.Columns[WithheldSoldQty].Index].Value = objStruct.SubCollDetailsResp[iLoopCount].f_WithheldSoldQty;

                    // totalLimit is a form field that is only added to here. The total shown is
                    // therefore whatever the field held before this reply, plus each row's limit.
                    totalLimit = totalLimit + objStruct.SubCollDetailsResp[iLoopCount].f_CollLimit;

                    // When the reply's data type is "T", the available-limit box is overwritten on
                    // every row, so it ends up showing the last row's value.
                    if (clsBALCommon.gobjclsFunction.getString(objStruct.c_DataType) == "T")
                    {
                        txtAvailCollLimit.Text = Convert.ToString(Math.Round(objStruct.SubCollDetailsResp[iLoopCount].f_CollAvailLimit, clsBALCommon.gobjclsVariable.DecimalPrecision));
                    }


                    // Segment code "E" is shown as EQ and "M" as MF. Any other code leaves the
                    // segment cell unset.
                    if (clsBALCommon.gobjclsFunction.getString(objStruct.SubCollDetailsResp[iLoopCount].f_segment) == "E")
                    {
                        fpsCollDetails_Sheet.Cells[rowNumber, fpsCollDetails_Sheet.Columns[ColSeg].Index].Text = "EQ";
                    }
                    else if (clsBALCommon.gobjclsFunction.getString(objStruct.SubCollDetailsResp[iLoopCount].f_segment) == "M")
                    {
                        fpsCollDetails_Sheet.Cells[rowNumber, fpsCollDetails_Sheet.Columns[ColSeg].Index].Text = "MF";
                    }


                    // The MF number format is used when MF is selected, or when ALL is selected
                    // and the row's segment is "M". Every other case, including a Non-MF
                    // selection, gets the equity format. Example: with ALL selected, a row with
                    // segment "E" gets EquityNoFormat.
                    if ((cboSegment.Text == "MF") || ((cboSegment.Text == "ALL") && (clsBALCommon.gobjclsFunction.getString(objStruct.SubCollDetailsResp[iLoopCount].f_segment) == "M")))
                    {
                        fpsCollDetails_Sheet.Cells[rowNumber, fpsCollDetails_Sheet.Columns[CollQuantity].Index].CellType = MFNoFormat;
                        fpsCollDetails_Sheet.Cells[rowNumber, fpsCollDetails_Sheet.Columns[BOSCollQuantity].Index].CellType = MFNoFormat;
                        fpsCollDetails_Sheet.Cells[rowNumber, fpsCollDetails_Sheet.Columns[HoldQuantityAvailable].Index].CellType = MFNoFormat;
                        fpsCollDetails_Sheet.Cells[rowNumber, fpsCollDetails_Sheet.Columns[CollSellQuantity].Index].CellType = MFNoFormat;
                        fpsCollDetails_Sheet.Cells[rowNumber, fpsCollDetails_Sheet.Columns[CollAvailableQuantity].Index].CellType = MFNoFormat;
                        fpsCollDetails_Sheet.Cells[rowNumber, fpsCollDetails_Sheet.Columns[FreeQuantity].Index].CellType = MFNoFormat;
                        fpsCollDetails_Sheet.Cells[rowNumber, fpsCollDetails_Sheet.Columns[ReleasableQuantity].Index].CellType = MFNoFormat;
                        fpsCollDetails_Sheet.Cells[rowNumber, fpsCollDetails_Sheet.Columns[WithdrawableQuantity].Index].CellType = MFNoFormat;

                        fpsCollDetails_Sheet.Cells[rowNumber, fpsCollDetails_Sheet.Columns[WithheldLimit].Index].CellType = MFNoFormat;
                        fpsCollDetails_Sheet.Cells[rowNumber, fpsCollDetails_Sheet.Columns[WithheldSoldQty].Index].CellType = MFNoFormat;
                    }
                    else
                    {
                        fpsCollDetails_Sheet.Cells[rowNumber, fpsCollDetails_Sheet.Columns[CollQuantity].Index].CellType = EquityNoFormat;
                        fpsCollDetails_Sheet.Cells[rowNumber, fpsCollDetails_Sheet.Columns[BOSCollQuantity].Index].CellType = EquityNoFormat;
                        fpsCollDetails_Sheet.Cells[rowNumber, fpsCollDetails_Sheet.Columns[HoldQuantityAvailable].Index].CellType = EquityNoFormat;
                        fpsCollDetails_Sheet.Cells[rowNumber, fpsCollDetails_Sheet.Columns[CollSellQuantity].Index].CellType = EquityNoFormat;
                        fpsCollDetails_Sheet.Cells[rowNumber, fpsCollDetails_Sheet.Columns[CollAvailableQuantity].Index].CellType = EquityNoFormat;
                        fpsCollDetails_Sheet.Cells[rowNumber, fpsCollDetails_Sheet.Columns[FreeQuantity].Index].CellType = EquityNoFormat;
                        fpsCollDetails_Sheet.Cells[rowNumber, fpsCollDetails_Sheet.Columns[ReleasableQuantity].Index].CellType = EquityNoFormat;
                        fpsCollDetails_Sheet.Cells[rowNumber, fpsCollDetails_Sheet.Columns[WithdrawableQuantity].Index].CellType = EquityNoFormat;

                        fpsCollDetails_Sheet.Cells[rowNumber, fpsCollDetails_Sheet.Columns[WithheldLimit].Index].CellType = EquityNoFormat;
                        fpsCollDetails_Sheet.Cells[rowNumber, fpsCollDetails_Sheet.Columns[WithheldSoldQty].Index].CellType = EquityNoFormat;
                    }


                }


                // Rounded once from the sum of unrounded limits, so it can differ slightly from
                // adding up the rounded cells.
                txtTotalCollLimit.Text = Convert.ToString(Math.Round(totalLimit, clsBALCommon.gobjclsVariable.DecimalPrecision));
                // Reached only when records were shown, because the error and empty paths return
                // before this point.
                this.SetFormSize(1);
            }
            catch (Exception ex)
            {
                // Any exception during parsing or filling is logged with the structure's contents
                // and not rethrown, so the grid can be left partly filled.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Application, "frmMDI", this.Name + "mobjSocketLayer_TC_INT_VIEW_COLL_MRG_DTLS_RESP_Received", ex, clsBALCommon.gobjclsFunction.StructureToString(objStruct), clsConstantsEnums.EnumCriticality.Medium, clsConstantsEnums.EnumRespOutputColor.Black, string.Empty, clsConstantsEnums.EnumRequestType.Void);
            }
        }

        /// <summary>
        /// Fills the release details grid from a releasable quantity reply, leaving each row's
        /// QuantityToRelease cell open for input. Error and empty replies hide the release button
        /// and enable the withdrawal and cancel buttons.
        /// </summary>
        private void mobjSocketLayer_TC_INT_COM_VIEW_REL_QTY_DTLS_RESP_Received(byte[] data)
        {
            if (this.InvokeRequired)
            {
                Invoke(new DelegateForCrossThrading(mobjSocketLayer_TC_INT_COM_VIEW_REL_QTY_DTLS_RESP_Received), data);
                return;
            }

            INT_COM_COLLATERAL_REL_DTLS_RESP objStruct = new INT_COM_COLLATERAL_REL_DTLS_RESP();

            try
            {
                // When the organisation setting equals this value, the password controls are
                // enabled through enable_disablePassword. This happens for every reply, before
                // parsing.
                if (clsVariables.gstrOrganisation == "AXIS")
                {
                    clsBALCommon.gobjclsFunction.enable_disablePassword(ref lblPassword, ref txtPassword, true, true);

                }
                objStruct = StructureFactory<INT_COM_COLLATERAL_REL_DTLS_RESP>.GetStructure(data);
                objStruct.Twiddle();

                // On an error a fixed message is shown, and no error text from the reply is
                // displayed.
                if (objStruct.IntRespHeader.ErrorId != 0)
                {
                    // Error
                    lblCollErrorMsg.Text = "Error has occurred. Please contact Database Administrator";
                    btnCollRelease.Enabled = false;
                    btnCollRelease.Visible = false;
                    btnCollWithdrawl.Enabled = true;
                    btnCollCancel.Enabled = true;
                    return;
                }

                if (objStruct.IntRespHeader.ErrorId == 0)
                {
                    if (objStruct.i_NoOfPackets == 0)
                    {
                        lblCollErrorMsg.Text = "No Records Found";
                        btnCollRelease.Enabled = false;
                        btnCollRelease.Visible = false;
                        btnCollWithdrawl.Enabled = true;
                        btnCollCancel.Enabled = true;
                        return;
                    }
                    // When records arrive, the release button is hidden and disabled, and the form
                    // is resized with SetFormSize(3) before any rows are added. The withdrawal and
                    // cancel buttons are not changed on this path.
                    if (objStruct.i_NoOfPackets > 0)
                    {
                        btnCollRelease.Enabled = false;
                        btnCollRelease.Visible = false;
                        this.SetFormSize(3);
                        for (int iLoopCount = 0; iLoopCount < objStruct.i_NoOfPackets; iLoopCount++)
                        {
                            fpsCollReleaseDetails_Sheet.Rows.Add(fpsCollReleaseDetails_Sheet.NonEmptyRowCount, 1);
                            rowNumber = fpsCollReleaseDetails_Sheet.NonEmptyRowCount;

                            // The DPID and DPName cells are both filled from c_DP_Code.
                            fpsCollReleaseDetails_Sheet.Cells[rowNumber, fpsCollReleaseDetails_Sheet.Columns[DPID].Index].Text = clsBALCommon.gobjclsFunction.getString(objStruct.SubCollReleaseDetailsResp[iLoopCount].c_DP_Code);
                            fpsCollReleaseDetails_Sheet.Cells[rowNumber, fpsCollReleaseDetails_Sheet.Columns[DPName].Index].Text = clsBALCommon.gobjclsFunction.getString(objStruct.SubCollReleaseDetailsResp[iLoopCount].c_DP_Code);
                            fpsCollReleaseDetails_Sheet.Cells[rowNumber, fpsCollReleaseDetails_Sheet.Columns[DPAccountNo].Index].Text = clsBALCommon.gobjclsFunction.getString(objStruct.SubCollReleaseDetailsResp[iLoopCount].c_AccountNo);
                            fpsCollReleaseDetails_Sheet.Cells[rowNumber, fpsCollReleaseDetails_Sheet.Columns[SecurityID].Index].Text = clsBALCommon.gobjclsFunction.getString(objStruct.SubCollReleaseDetailsResp[iLoopCount].c_SecurityId);
                            fpsCollReleaseDetails_Sheet.Cells[rowNumber, fpsCollReleaseDetails_Sheet.Columns[ISIN].Index].Text = clsBALCommon.gobjclsFunction.getString(objStruct.SubCollReleaseDetailsResp[iLoopCount].c_ISINCode);
                            fpsCollReleaseDetails_Sheet.Cells[rowNumber, fpsCollReleaseDetails_Sheet.Columns[TotalHoldQuantity].Index].Value = objStruct.SubCollReleaseDetailsResp[iLoopCount].f_QtyHeld;
                            fpsCollReleaseDetails_Sheet.Cells[rowNumber, fpsCollReleaseDetails_Sheet.Columns[ReleasableQuantity].Index].Value = objStruct.SubCollReleaseDetailsResp[iLoopCount].f_QtyReleasable;
                            // Only this cell is unlocked, so the quantity to release is typed
                            // here.
                            fpsCollReleaseDetails_Sheet.Cells[rowNumber, fpsCollReleaseDetails_Sheet.Columns[QuantityToRelease].Index].Locked = false;
                            // Number formats are set only for MF and Non-MF. With ALL selected,
                            // these cells keep the sheet's default cell type.
                            if (cboSegment.Text == "MF")
                            {
                                fpsCollReleaseDetails_Sheet.Cells[rowNumber, fpsCollReleaseDetails_Sheet.Columns[TotalHoldQuantity].Index].CellType = MFNoFormat;
                                fpsCollReleaseDetails_Sheet.Cells[rowNumber, fpsCollReleaseDetails_Sheet.Columns[ReleasableQuantity].Index].CellType = MFNoFormat;
                                fpsCollReleaseDetails_Sheet.Cells[rowNumber, fpsCollReleaseDetails_Sheet.Columns[QuantityToRelease].Index].CellType = MFNoFormat;
                            }
                            else if (cboSegment.Text == "Non-MF")
                            {
                                fpsCollReleaseDetails_Sheet.Cells[rowNumber, fpsCollReleaseDetails_Sheet.Columns[TotalHoldQuantity].Index].CellType = EquityNoFormat;
                                fpsCollReleaseDetails_Sheet.Cells[rowNumber, fpsCollReleaseDetails_Sheet.Columns[ReleasableQuantity].Index].CellType = EquityNoFormat;
                                fpsCollReleaseDetails_Sheet.Cells[rowNumber, fpsCollReleaseDetails_Sheet.Columns[QuantityToRelease].Index].CellType = EquityNoFormat;
                            }

                        }
                    }
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Application, "frmMDI", this.Name + "mobjSocketLayer_TC_INT_VIEW_REL_QTY_DTLS_RESP_Received", ex, clsBALCommon.gobjclsFunction.StructureToString(objStruct), clsConstantsEnums.EnumCriticality.Medium, clsConstantsEnums.EnumRespOutputColor.Black, string.Empty, clsConstantsEnums.EnumRequestType.Void);
            }
        }

        /// <summary>
        /// Handles the result of a collateral withdrawal (unpledge) request. In every case the
        /// submit button is enabled and the release button is hidden. An error shows the reply's
        /// return string and clears the quantity; success refreshes the screen through the click
        /// handlers and shows a confirmation.
        /// </summary>
        private void mobjSocketLayer_TC_INT_COM_COLL_WITHDRAW_RESP_Received(byte[] data)
        {
            if (this.InvokeRequired)
            {
                Invoke(new DelegateForCrossThrading(mobjSocketLayer_TC_INT_COM_COLL_WITHDRAW_RESP_Received), data);
                return;
            }

            INT_COM_COLLATERAL_WITHDRAWAL_RESP objStruct = new INT_COM_COLLATERAL_WITHDRAWAL_RESP();
            try
            {
                objStruct = StructureFactory<INT_COM_COLLATERAL_WITHDRAWAL_RESP>.GetStructure(data);
                objStruct.Twiddle();
                btnCollWithdrawlSubmit.Enabled = true;
                btnCollRelease.Enabled = false;
                btnCollRelease.Visible = false;
                // Unlike the other replies, the error text shown here comes from the reply's own
                // c_RetStr.
                if (objStruct.IntRespHeader.ErrorId != 0)
                {
                    // Error
                    lblCollErrorMsg.Text = clsBALCommon.gobjclsFunction.getString(objStruct.c_RetStr);
                    btnCollWithdrawl.Enabled = true;
                    btnCollCancel.Enabled = true;
                    // The withdrawal quantity box is emptied after a failed reply.
                    txtCollWithdrawlQuantity.Text = string.Empty;
                    return;
                }

                if (objStruct.IntRespHeader.ErrorId == 0)
                {
                    // On success, cancel is disabled and then collaterals_Click and
                    // collWithdrawlCancel_Click run in that order. The modal success message
                    // appears only after both have returned.
                    btnCollCancel.Enabled = false;
                    collaterals_Click();
                    collWithdrawlCancel_Click();
                    clsBALCommon.gobjclsFunction.MessageBoxShow("Unpledge collateral is successful.", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }


            catch (Exception ex)
            {
                // Exceptions are logged with the structure dump and not rethrown, so the button
                // states set before the failure stay as they are.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Application, "frmMDI", this.Name + "mobjSocketLayer_TC_INT_COLL_WITHDRAW_RESP_Received", ex, clsBALCommon.gobjclsFunction.StructureToString(objStruct), clsConstantsEnums.EnumCriticality.Medium, clsConstantsEnums.EnumRespOutputColor.Black, string.Empty, clsConstantsEnums.EnumRequestType.Void);
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // The components container is disposed only on an explicit dispose and only if it
            // exists. base.Dispose runs in both cases.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
