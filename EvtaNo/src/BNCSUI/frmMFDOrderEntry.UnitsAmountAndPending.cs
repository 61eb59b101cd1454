/*
 * Lets the user enter an order quantity either by units or by amount, and loads a pending order
 * row from a FarPoint spread grid into the form so it can be modified. The amount radio and the
 * all-units check box clear and disable the competing inputs. Three KeyPress filters limit the
 * units and amount boxes to digits and one decimal point, with four or two decimal places.
 * PopulateFromPendinOrders reads fixed column positions of the chosen row, takes the redeem or
 * purchase path from column 15 and switches the submit button to Modify. setFolioFromPendingOrders
 * waits for clsVariables.isFolioRespReceived and then fills folio, holders and nominees from the
 * same row. It reuses the nominee name fields that PopulateFromPendinOrders stored, so that method
 * has to run first for the row.
 */
using RaldeVia.MiraVex;
using RaldeVia.BRAVERELComponentLayer.ExtendedControls;
using FarPoint.Win.Spread;
using System;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace EvtaNo.BNCSUI
{
    public partial class frmMFDOrderEntry : Form
    {
        /// <summary>
        /// When the amount radio becomes checked, opens the amount panel and shuts the units panel,
        /// so a redemption is entered either by amount or by units; unchecking does nothing here.
        /// Any exception is written to the error log and swallowed.
        /// </summary>
        private void rdAmount_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (rdAmount.Checked)
                {
                    pnlAmount.Enabled = true;
                    pnlAmount.BackColor = clsVariables.sellColor;
                    // The units box is cleared so a quantity typed earlier does not stay alongside
                    // an amount.
                    txtUnits.Text = string.Empty;

                    // The redeem amount is reset to the stored minimum only when the global order
                    // type is 1; other types keep whatever was typed.
                    if (clsVariables.gnOrderType == 1)
                    {
                        txtRdmAmt.Text = ldMinRdmAmount;
                    }
                    // All-units belongs to the units side, so its tick is removed together with
                    // the disabled units panel.
                    chkAllUnits.Checked = false;
                    pnlUnits.Enabled = false;
                    pnlUnits.BackColor = clsVariables.sellColor;
                }
            }
            catch (Exception exc)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ERROR_LOG, "frmMFDOrderEntry", "rdAmount_CheckedChanged",
                                                                exc, string.Empty, RaldeVia.MiraVex.clsConstantsEnums.EnumCriticality.GENERAL, RaldeVia.MiraVex.clsConstantsEnums.EnumRespOutputColor.RED, string.Empty, RaldeVia.MiraVex.clsConstantsEnums.EnumRequestType.MFD_ORDER);
            }
        }
        /// <summary>
        /// Ticking all-units empties the units box so no explicit quantity competes with it;
        /// unticking does nothing.
        /// </summary>
        private void chkAllUnits_CheckedChanged(object sender, EventArgs e)
        {
            if (chkAllUnits.Checked)
            {
                txtUnits.Text = string.Empty;
                // If txtUnits_TextChanged is attached to the units box, clearing the text unchecks
                // this box, and this assignment puts the tick back. The nested event then finds
                // the box already empty, so it stops.
                chkAllUnits.Checked = true;
            }
        }
        /// <summary>
        /// Any edit to the units text, including deleting it to empty, drops the all-units tick and
        /// keeps the two options exclusive.
        /// </summary>
        private void txtUnits_TextChanged(object sender, EventArgs e)
        {
            if (chkAllUnits.Checked)
            {
                chkAllUnits.Checked = false;
            }
        }
        /// <summary>
        /// Filters keystrokes in the units box to digits and one decimal point with at most four
        /// decimal places. KeyPress fires before the character is inserted, so every check below
        /// looks at the text as it was before this key.
        /// </summary>
        private void txtUnits_KeyPress(object sender, KeyPressEventArgs e)
        {
            lblErrMsg.Text = string.Empty;
            // The character class holds digits, a point, a space and backspace. Any other key is
            // swallowed by setting Handled.
            if (Regex.IsMatch(e.KeyChar.ToString(), "[0-9 . \b]"))
            {
                e.Handled = false;
            }
            else
            {
                e.Handled = true;
            }
            if (txtUnits.Text.Contains("."))
            {
                // With exactly four decimals already present, keys are accepted only at or before
                // the point. For example, "12.3456" with the caret at 1 accepts "7" and gives
                // "172.3456", while a caret after the point rejects the key at this stage.
                if (Regex.IsMatch(txtUnits.Text, @"^\d*\.\d{4}$"))
                {
                    int nPos = txtUnits.Text.IndexOf(".");
                    if (txtUnits.SelectionStart <= nPos)
                    {
                        if (Regex.IsMatch(e.KeyChar.ToString(), "[0-9 \b]"))
                        {
                            e.Handled = false;
                        }
                        else
                        {
                            e.Handled = true;
                        }
                    }
                    else
                        e.Handled = true;
                }
                // Once a point exists, a second one is always rejected.
                if (e.KeyChar.ToString() == ".")
                {
                    e.Handled = true;
                }
                // Backspace is checked last, so none of the earlier rules can stop a deletion,
                // even with four decimals present.
                if (e.KeyChar.ToString() == "\b")
                {
                    e.Handled = false;
                }
            }
        }
        /// <summary>
        /// Redeem amount filter with the same rules as the units box, but capped at two decimal
        /// places. Unlike the other two filters, it leaves the error label as it is.
        /// </summary>
        private void txtRdmAmt_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (Regex.IsMatch(e.KeyChar.ToString(), "[0-9 . \b]"))
            {
                e.Handled = false;
            }
            else
            {
                e.Handled = true;
            }
            if (txtRdmAmt.Text.Contains("."))
            {
                // For example, "250.50" with the caret after the point blocks "5", while the caret
                // at 0 still accepts a leading digit.
                if (Regex.IsMatch(txtRdmAmt.Text, @"^\d*\.\d{2}$"))
                {
                    int nPos = txtRdmAmt.Text.IndexOf(".");
                    if (txtRdmAmt.SelectionStart <= nPos)
                    {
                        if (Regex.IsMatch(e.KeyChar.ToString(), "[0-9 \b]"))
                        {
                            e.Handled = false;
                        }
                        else
                        {
                            e.Handled = true;
                        }
                    }
                    else
                        e.Handled = true;
                }
                if (e.KeyChar.ToString() == ".")
                {
                    e.Handled = true;
                }
                if (e.KeyChar.ToString() == "\b")
                {
                    e.Handled = false;
                }
            }
        }

        /// <summary>
        /// Purchase amount filter with the same two-decimal rules as txtRdmAmt_KeyPress. It also
        /// clears any error message on each keystroke, like the units box.
        /// </summary>
        private void txtAmount_KeyPress(object sender, KeyPressEventArgs e)
        {
            lblErrMsg.Text = string.Empty;
            if (Regex.IsMatch(e.KeyChar.ToString(), "[0-9 . \b]"))
            {
                e.Handled = false;
            }
            else
            {
                e.Handled = true;
            }
            if (txtAmount.Text.Contains("."))
            {
                if (Regex.IsMatch(txtAmount.Text, @"^\d*\.\d{2}$"))
                {
                    int nPos = txtAmount.Text.IndexOf(".");
                    if (txtAmount.SelectionStart <= nPos)
                    {
                        if (Regex.IsMatch(e.KeyChar.ToString(), "[0-9 \b]"))
                        {
                            e.Handled = false;
                        }
                        else
                        {
                            e.Handled = true;
                        }
                    }
                    else
                        e.Handled = true;
                }
                if (e.KeyChar.ToString() == ".")
                {
                    e.Handled = true;
                }
                if (e.KeyChar.ToString() == "\b")
                {
                    e.Handled = false;
                }
            }
        }
        /// <summary>
        /// Loads one pending order row from the grid into the form. Columns are fixed: 3 AMC, 5 and
        /// 6 scheme id and name, 7 client, 13 and 14 order and serial number, 15 purchase/redeem
        /// code, 18 amount, 19 units, 23 remark, 26 settlement type. The method has no catch, so
        /// text that cannot be converted in a numeric column throws out to the caller.
        /// </summary>
        public void PopulateFromPendinOrders(FpSpread objSpread, int Row)
        {
            string AMCID = string.Empty;
            string FinalSchcid = string.Empty;
            this.txtSchID.Text = objSpread.ActiveSheet.Cells[Row, 5].Text.ToString();
            this.txtSchemeName.Text = objSpread.ActiveSheet.Cells[Row, 6].Text.ToString();
            AMCID = objSpread.ActiveSheet.Cells[Row, 3].Text.ToString();
            PropAMCId = AMCID;
            PropPurchaseType = clsBALCommon.gobjclsFunction.decodePurchaseType(objSpread.ActiveSheet.Cells[Row, 16].Text.ToString().Trim()).ToString();
            rdUnits.Enabled = true;
            rdAmount.Enabled = true;
            // A redeem row fills both units and redeem amount; the radio choice below decides
            // which one is shown as the order basis.
            if (clsBALCommon.gobjclsFunction.decodePurchRedeem(objSpread.ActiveSheet.Cells[Row, 15].Text.ToString()).Equals(Convert.ToChar("R")))
            {
                cboPurcRdm.Text = "REDEEM";
                // The quantity stored on the MDI's other order-entry instance falls back to 0 when
                // the units cell is empty.
                clsMain.gobjFrmMdi.gobjfrmMFDOrderEntryMF.lnQtyAmt = string.IsNullOrEmpty(objSpread.ActiveSheet.Cells[Row, 19].Text) ? 0 : Convert.ToDouble(objSpread.ActiveSheet.Cells[Row, 19].Text.ToString());
                cboSettType.Text = objSpread.ActiveSheet.Cells[Row, 26].Text.Trim().ToString();
                // Settlement type and side are shown for the loaded order but cannot be changed.
                cboSettType.Enabled = false;
                cboPurcRdm.Enabled = false;
                PopulateMFDOrderEntry(AMCID, this.txtSchID.Text.Trim(), Convert.ToChar("R"), out FinalSchcid);
                this.txtUnits.Text = objSpread.ActiveSheet.Cells[Row, 19].Text.ToString();
                this.txtRdmAmt.Text = objSpread.ActiveSheet.Cells[Row, 18].Text.ToString();
                if (this.txtUnits.Text != string.Empty && this.txtRdmAmt.Text != string.Empty)
                {
                    // Amount is chosen when both cells are filled and the amount is positive. For
                    // example, units "10" with amount "500" selects amount, while amount "0" or an
                    // empty cell selects units.
                    if (Convert.ToDouble(txtRdmAmt.Text) > 0)
                    {
                        rdAmount.Checked = true;
                        // Checking rdAmount can run rdAmount_CheckedChanged, which clears txtUnits
                        // and, for order type 1, overwrites the redeem amount with the minimum.
                        // The grid amount is written back afterwards so the order's own value is
                        // kept.
                        this.txtRdmAmt.Text = objSpread.ActiveSheet.Cells[Row, 18].Text.ToString();
                    }
                    else
                    {
                        rdUnits.Checked = true;
                    }
                }
                else
                {
                    rdUnits.Checked = true;
                }
            }
            else if (clsBALCommon.gobjclsFunction.decodePurchRedeem(objSpread.ActiveSheet.Cells[Row, 15].Text.ToString()).Equals(Convert.ToChar("P")))
            {
                // A purchase row uses only the amount in column 18, with no empty check, so an
                // empty cell throws on conversion. Codes other than R or P skip both branches,
                // leaving the side fields as they were.
                cboPurcRdm.Text = "PURCHASE";
                clsMain.gobjFrmMdi.gobjfrmMFDOrderEntryMF.lnQtyAmt = Convert.ToDouble(objSpread.ActiveSheet.Cells[Row, 18].Text.ToString());
                cboSettType.Text = objSpread.ActiveSheet.Cells[Row, 26].Text.Trim().ToString();
                cboSettType.Enabled = false;
                cboPurcRdm.Enabled = false;
                PopulateMFDOrderEntry(AMCID, this.txtSchID.Text.Trim(), Convert.ToChar("P"), out FinalSchcid);
                this.txtAmount.Text = objSpread.ActiveSheet.Cells[Row, 18].Text.ToString();
            }
            this.btnPurcRdm.Text = "Modify";
            this.lnOrderNo = Convert.ToDouble(objSpread.ActiveSheet.Cells[Row, 13].Text.ToString());
            // The serial number is parsed as a 16-bit integer, so a value above 32767 throws an
            // overflow.
            this.lnSerNum = Convert.ToInt16(objSpread.ActiveSheet.Cells[Row, 14].Text.ToString());
            clsBALCommon.gobjclsFunction.GetNRISettlemetType(ref cboSettType);
            txtClientId.Text = objSpread.ActiveSheet.Cells[Row, 7].Text.ToString();
            txtRemark.Text = objSpread.ActiveSheet.Cells[Row, 23].Text;

            // Column 9 holds the folio. A "New" folio leaves holder and nominee details editable,
            // an existing folio locks them, and the folio combo itself stays locked in both cases.
            if (objSpread.ActiveSheet.Cells[Row, 9].Text.ToString() == "New")
            {
                cboFolio.Enabled = false;
                cboHolder2.Enabled = true;
                cboHolder3.Enabled = true;
                cboHolderType.Enabled = true;
                cboFirstNomineeName.Enabled = true;
                cboSecondNomineeNme.Enabled = true;
                cboThirdNomineeName.Enabled = true;
                txtFirstNomineeRel.Enabled = true;
                txtSecondNomineeRel.Enabled = true;
                txtThirdNomineeRel.Enabled = true;
                TxtN1Per.Enabled = true;
                TxtN2Per.Enabled = true;
                TxtN3Per.Enabled = true;
                rdbNomineeNo.Enabled = true;
                rdbNomineeYes.Enabled = true;
            }
            else
            {
                cboFolio.Enabled = false;
                cboHolder2.Enabled = false;
                cboHolder3.Enabled = false;
                cboHolderType.Enabled = false;
                cboFirstNomineeName.Enabled = false;
                cboSecondNomineeNme.Enabled = false;
                cboThirdNomineeName.Enabled = false;
                txtFirstNomineeRel.Enabled = false;
                txtSecondNomineeRel.Enabled = false;
                txtThirdNomineeRel.Enabled = false;
                TxtN1Per.Enabled = false;
                TxtN2Per.Enabled = false;
                TxtN3Per.Enabled = false;
                rdbNomineeNo.Enabled = false;
                rdbNomineeYes.Enabled = false;
            }
            cboHolderType.Text = objSpread.ActiveSheet.Cells[Row, 28].Text.ToString();
            cboHolder2.Text = objSpread.ActiveSheet.Cells[Row, 29].Text.ToString();
            cboHolder3.Text = objSpread.ActiveSheet.Cells[Row, 30].Text.ToString();
            // Nominee names are kept in fields because setFolioFromPendingOrders reads them later.
            // Each nominee uses three consecutive columns (name, relation, percentage), starting
            // at 34, 37 and 40.
            FirstNomName = objSpread.ActiveSheet.Cells[Row, 34].Text.ToString();
            ScdNomName = objSpread.ActiveSheet.Cells[Row, 37].Text.ToString();
            TrdNomName = objSpread.ActiveSheet.Cells[Row, 40].Text.ToString();
            cboFirstNomineeName.Text = FirstNomName;
            cboSecondNomineeNme.Text = ScdNomName;
            cboThirdNomineeName.Text = TrdNomName;
            txtFirstNomineeRel.Text = objSpread.ActiveSheet.Cells[Row, 35].Text.ToString();
            txtSecondNomineeRel.Text = objSpread.ActiveSheet.Cells[Row, 38].Text.ToString();
            txtThirdNomineeRel.Text = objSpread.ActiveSheet.Cells[Row, 41].Text.ToString();
            TxtN1Per.Text = objSpread.ActiveSheet.Cells[Row, 36].Text.ToString();
            TxtN2Per.Text = objSpread.ActiveSheet.Cells[Row, 39].Text.ToString();
            TxtN3Per.Text = objSpread.ActiveSheet.Cells[Row, 42].Text.ToString();
            // Cutoff and face value are disabled for a loaded order.
            txtCutoff.Enabled = false;
            txtFaceVal.Enabled = false;

            // "--" in all three name columns means the order has no nominees. The handler is
            // called directly rather than relying on the Checked assignments to raise it.
            if (FirstNomName == "--" && ScdNomName == "--" && TrdNomName == "--")
            {
                rdbNomineeYes.Checked = false;
                rdbNomineeNo.Checked = true;
                rdbNomineeYes_CheckedChanged(this, new EventArgs());
            }
            else
            {
                rdbNomineeYes.Checked = true;
                rdbNomineeNo.Checked = false;
            }
        }
        /// <summary>
        /// Fills folio, holder and nominee controls from the same pending row once the folio
        /// response has arrived. Exceptions raised after the wait are logged and swallowed.
        /// </summary>
        public void setFolioFromPendingOrders(FpSpread objSpread, int Row)
        {
            // Spins on the global flag while DoEvents pumps window messages, so the form keeps
            // handling input and events during the wait. If the flag never turns true, this call
            // never returns.
            while (!clsVariables.isFolioRespReceived)
            {
                Application.DoEvents();
            }
            try
            {
                // SetHoldersDataSource runs before any row value is written. The holder cells are
                // written first trimmed and then again untrimmed, so the untrimmed value is what
                // remains.
                SetHoldersDataSource();
                cboFolio.Text = objSpread.ActiveSheet.Cells[Row, 9].Text.ToString().Trim();
                cboHolder2.Text = objSpread.ActiveSheet.Cells[Row, 29].Text.ToString().Trim();
                cboHolder3.Text = objSpread.ActiveSheet.Cells[Row, 30].Text.ToString().Trim();
                cboSettType.Text = objSpread.ActiveSheet.Cells[Row, 26].Text.Trim();

                cboHolderType.Text = objSpread.ActiveSheet.Cells[Row, 28].Text.ToString();
                cboHolder2.Text = objSpread.ActiveSheet.Cells[Row, 29].Text.ToString();
                cboHolder3.Text = objSpread.ActiveSheet.Cells[Row, 30].Text.ToString();
                cboFirstNomineeName.Text = objSpread.ActiveSheet.Cells[Row, 34].Text.ToString();
                cboSecondNomineeNme.Text = objSpread.ActiveSheet.Cells[Row, 37].Text.ToString();
                cboThirdNomineeName.Text = objSpread.ActiveSheet.Cells[Row, 40].Text.ToString();
                txtFirstNomineeRel.Text = objSpread.ActiveSheet.Cells[Row, 35].Text.ToString();
                txtSecondNomineeRel.Text = objSpread.ActiveSheet.Cells[Row, 38].Text.ToString();
                txtThirdNomineeRel.Text = objSpread.ActiveSheet.Cells[Row, 41].Text.ToString();
                TxtN1Per.Text = objSpread.ActiveSheet.Cells[Row, 36].Text.ToString();
                TxtN2Per.Text = objSpread.ActiveSheet.Cells[Row, 39].Text.ToString();
                TxtN3Per.Text = objSpread.ActiveSheet.Cells[Row, 42].Text.ToString();

                cboFolio.Enabled = false;
                cboSettType.Enabled = false;

                // Same edit rule as in PopulateFromPendinOrders, but decided from the combo's
                // current text rather than the cell. Holder type and the nominee radios are left
                // untouched here.
                if (cboFolio.Text != "New")
                {
                    cboFolio.Enabled = false;
                    cboHolder2.Enabled = false;
                    cboHolder3.Enabled = false;
                    cboFirstNomineeName.Enabled = false;
                    cboSecondNomineeNme.Enabled = false;
                    cboThirdNomineeName.Enabled = false;
                    txtFirstNomineeRel.Enabled = false;
                    txtSecondNomineeRel.Enabled = false;
                    txtThirdNomineeRel.Enabled = false;
                    TxtN1Per.Enabled = false;
                    TxtN2Per.Enabled = false;
                    TxtN3Per.Enabled = false;
                }
                else
                {
                    cboFolio.Enabled = false;
                    cboHolder2.Enabled = true;
                    cboHolder3.Enabled = true;
                    cboFirstNomineeName.Enabled = true;
                    cboSecondNomineeNme.Enabled = true;
                    cboThirdNomineeName.Enabled = true;
                    txtFirstNomineeRel.Enabled = true;
                    txtSecondNomineeRel.Enabled = true;
                    txtThirdNomineeRel.Enabled = true;
                    TxtN1Per.Enabled = true;
                    TxtN2Per.Enabled = true;
                    TxtN3Per.Enabled = true;
                }
                // The nominee cells are written one final time trimmed, so the controls end up
                // without the grid's surrounding spaces.
                cboFirstNomineeName.Text = objSpread.ActiveSheet.Cells[Row, 34].Text.Trim();
                txtFirstNomineeRel.Text = objSpread.ActiveSheet.Cells[Row, 35].Text.Trim();
                TxtN1Per.Text = objSpread.ActiveSheet.Cells[Row, 36].Text.Trim();
                cboSecondNomineeNme.Text = objSpread.ActiveSheet.Cells[Row, 37].Text.Trim();
                txtSecondNomineeRel.Text = objSpread.ActiveSheet.Cells[Row, 38].Text.Trim();
                TxtN2Per.Text = objSpread.ActiveSheet.Cells[Row, 39].Text.Trim();
                cboThirdNomineeName.Text = objSpread.ActiveSheet.Cells[Row, 40].Text.Trim();
                txtThirdNomineeRel.Text = objSpread.ActiveSheet.Cells[Row, 41].Text.Trim();
                TxtN3Per.Text = objSpread.ActiveSheet.Cells[Row, 42].Text.Trim();

                // Uses FirstNomName, ScdNomName and TrdNomName from the last
                // PopulateFromPendinOrders call rather than this row's cells, so that method must
                // have run for the same row first.
                if (FirstNomName == "--" && ScdNomName == "--" && TrdNomName == "--")
                {
                    rdbNomineeYes.Checked = false;
                    rdbNomineeNo.Checked = true;
                    rdbNomineeYes_CheckedChanged(this, new EventArgs());
                }
                else
                {
                    rdbNomineeYes.Checked = true;
                    rdbNomineeNo.Checked = false;
                }
            }
            catch (Exception exc)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ERROR_LOG, "frmMFDOrderEntry", "setFolioFromPendingOrders",
                                                                exc, string.Empty, RaldeVia.MiraVex.clsConstantsEnums.EnumCriticality.GENERAL, RaldeVia.MiraVex.clsConstantsEnums.EnumRespOutputColor.RED, string.Empty, RaldeVia.MiraVex.clsConstantsEnums.EnumRequestType.MFD_ORDER);
            }
        }
    }
}
