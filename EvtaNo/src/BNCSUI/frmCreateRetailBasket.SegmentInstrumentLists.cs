/*
 * Drives the segment, exchange, instrument and quantity inputs of the retail basket form.
 * PopulateSegment enables and checks the Equity, Derivative and Currency radio buttons from the
 * global exchange flags and, for NR clients, from the per-segment flags on
 * objsegmentForNRIClientOrderBasket. The checked-changed methods below then reload the exchange
 * list and reset the expiry, quantity, price and disclosed-quantity fields. A change of exchange
 * reloads instruments, book types and, unless gstrAFI is set, products and order types, in that
 * order. The quantity key filter admits only digits, one dot and backspace, within fixed digit
 * limits. Most methods catch their exceptions and log them to a file instead of rethrowing.
 */
using RaldeVia.MiraVex;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using RaldeVia.MiraVex;
using RaldeVia.MiraVex;
using FarPoint.Win.Spread;
using Microsoft.VisualBasic;

namespace EvtaNo.BNCSUI
{
    public partial class frmCreateRetailBasket : Form
    {

        /// <summary>
        /// Fills the buy/sell combo from the market type. "NL" gives BUY and SELL with Buy
        /// preselected, and "SS" gives BSP and SSP with BSP preselected. Any other market type text
        /// leaves the combo's items and text as they were.
        /// </summary>
        public void populateBuySell()
        {
            try
            {
                if (this.cboMktType.Text == "NL")
                {
                    this.cboBuySell.Items.Clear();
                    this.cboBuySell.Items.Add("BUY");
                    this.cboBuySell.Items.Add("SELL");
                    // The count is always 2 here because both items were just added, so the
                    // default text is always applied.
                    if (cboBuySell.Items.Count > 0)
                    {
                        this.cboBuySell.Text = "Buy";
                    }
                }
                else if (cboMktType.Text == "SS")
                {
                    this.cboBuySell.Items.Clear();
                    this.cboBuySell.Items.Add("BSP");
                    this.cboBuySell.Items.Add("SSP");
                    if (cboBuySell.Items.Count > 0)
                    {
                        this.cboBuySell.Text = "BSP";
                    }
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LOGTOFILE, "frmCreateRetailBasket", "populateBuySell", ex, String.Empty, clsConstantsEnums.EnumCriticality.MEDIUM, clsConstantsEnums.EnumRespOutputColor.RED, String.Empty, clsConstantsEnums.EnumRequestType.FAIL);
            }
        }

        //To enable/Disable Equity Derivative And Commodity on Retail Order on the basis of client Type
        private void PopulateSegment()
        {
            // Decides which segment radio buttons are enabled and which one is checked. Each
            // branch matches one combination of the flag groups that the branch comments label
            // Equity (gblnBSE/gblnNSE), Derivative (gblnBSEDrv/gblnNSEDrv) and Currency
            // (gblnBSECdx/gblnNSECdx). Setting Checked raises a radio button's CheckedChanged
            // event whenever the value actually changes.
            try
            {
                string strClientType = string.Empty;
                // For the OPERATOR_SPEEDEX_USER user type, the client type comes from the global
                // gstrOWSClientType rather than from the client id box. For every other user type
                // it is looked up by the trimmed client id.
                if (clsBALCommon.gobjclsLogin.UserType == clsBALCommon.gobjclsVariable.OPERATOR_SPEEDEX_USER)
                {
                    strClientType = clsVariables.gstrOWSClientType;
                }
                else
                {
                    strClientType = clsBALCommon.gobjclsFunction.GetClientType(txtClientId.Text.Trim());
                }

                // The branches test the combinations in turn: one group alone, then pairs. The
                // final else takes all three groups together, and it also takes the case where no
                // flag is set at all, in which a non-NR client gets all three segments.
                if ((clsVariables.gblnBSE || clsVariables.gblnNSE) && (!clsVariables.gblnBSEDrv && !clsVariables.gblnNSEDrv && !clsVariables.gblnBSECdx && !clsVariables.gblnNSECdx))
                {
                    // A non-NR client in this branch gets Equity only: it is enabled and checked,
                    // and the other two are disabled.
                    if (strClientType != "NR")
                    {
                        rdoEquity.Enabled = true; rdoEquity.Checked = true; rdoDerivative.Enabled = false; rdoCurrency.Enabled = false;
                    }
                    else if (strClientType == "NR")
                    {
                        // For NR clients, a segment is enabled only if its flag on
                        // objsegmentForNRIClientOrderBasket is set, and the first enabled one in
                        // the order Equity, Derivative, Currency is checked. Example: segEqui
                        // false, segDer true and segCurr true give Derivative checked, and
                        // Currency enabled but unchecked. In this branch the cascade's result
                        // stands, and no later step narrows it.
                        if (objsegmentForNRIClientOrderBasket.segEqui)
                        {
                            rdoEquity.Enabled = true;
                            rdoEquity.Checked = true;
                        }
                        else
                        {
                            rdoEquity.Enabled = false; rdoEquity.Checked = false;
                        }

                        if (objsegmentForNRIClientOrderBasket.segDer)
                        {
                            rdoDerivative.Enabled = true;
                            // Derivative becomes the default only when Equity did not take the
                            // selection, so at most one segment is checked by the cascade.
                            if (rdoEquity.Checked == false)
                            {
                                rdoDerivative.Checked = true;
                            }
                        }
                        else
                        {
                            rdoDerivative.Enabled = false; rdoDerivative.Checked = false;
                        }

                        if (objsegmentForNRIClientOrderBasket.segCurr)
                        {
                            rdoCurrency.Enabled = true;
                            // Currency is the last fallback and is checked only when neither
                            // Equity nor Derivative was.
                            if (rdoEquity.Checked == false && rdoDerivative.Checked == false)
                            {
                                rdoCurrency.Checked = true;
                            }
                        }
                        else
                        {
                            rdoCurrency.Enabled = false; rdoCurrency.Checked = false;
                        }
                    }
                }
                else if ((clsVariables.gblnBSEDrv || clsVariables.gblnNSEDrv) && (!clsVariables.gblnBSE && !clsVariables.gblnNSE && !clsVariables.gblnBSECdx && !clsVariables.gblnNSECdx))
                {
                    // A non-NR client gets Derivative enabled and checked. The steps after the NR
                    // cascade switch Equity and Currency off for both client types.
                    if (strClientType != "NR")
                    {
                        rdoDerivative.Enabled = true; rdoDerivative.Checked = true;
                    }
                    else if (strClientType == "NR")
                    {
                        if (objsegmentForNRIClientOrderBasket.segEqui)
                        {
                            rdoEquity.Enabled = true; rdoEquity.Checked = true;
                        }
                        else
                        {
                            rdoEquity.Enabled = false; rdoEquity.Checked = false;
                        }

                        if (objsegmentForNRIClientOrderBasket.segDer)
                        {
                            rdoDerivative.Enabled = true;
                            if (rdoEquity.Checked == false)
                            {
                                rdoDerivative.Checked = true;
                            }
                        }
                        else
                        {
                            rdoDerivative.Enabled = false; rdoDerivative.Checked = false;
                        }

                        if (objsegmentForNRIClientOrderBasket.segCurr)
                        {
                            rdoCurrency.Enabled = true;
                            if (rdoEquity.Checked == false && rdoDerivative.Checked == false)
                            {
                                rdoCurrency.Checked = true;
                            }
                        }
                        else
                        {
                            rdoCurrency.Enabled = false; rdoCurrency.Checked = false;
                        }
                    }
                    // After the cascade for NR clients, segments the exchange setup does not offer
                    // are switched off and unchecked again. An NR flag therefore cannot enable a
                    // segment the setup lacks; Derivative is selected when it is enabled.
                    rdoEquity.Enabled = false; rdoEquity.Checked = false;
                    rdoCurrency.Enabled = false; rdoCurrency.Checked = false;
                    rdoDerivative.Checked = rdoDerivative.Enabled;
                }
                else if ((!clsVariables.gblnBSEDrv && !clsVariables.gblnNSEDrv && !clsVariables.gblnBSE && !clsVariables.gblnNSE) && ((clsVariables.gblnBSECdx || clsVariables.gblnNSECdx)))
                {
                    // A non-NR client gets Currency enabled and checked. The steps after the
                    // cascade switch the other two off.
                    if (strClientType != "NR")
                    {
                        rdoCurrency.Enabled = true; rdoCurrency.Checked = true;
                    }
                    else if (strClientType == "NR")
                    {
                        if (objsegmentForNRIClientOrderBasket.segEqui)
                        {
                            rdoEquity.Enabled = true; rdoEquity.Checked = true;
                        }
                        else
                        {
                            rdoEquity.Enabled = false; rdoEquity.Checked = false;
                        }

                        if (objsegmentForNRIClientOrderBasket.segDer)
                        {
                            rdoDerivative.Enabled = true;
                            if (rdoEquity.Checked == false)
                            {
                                rdoDerivative.Checked = true;
                            }
                        }
                        else
                        {
                            rdoDerivative.Enabled = false; rdoDerivative.Checked = false;
                        }

                        if (objsegmentForNRIClientOrderBasket.segCurr)
                        {
                            rdoCurrency.Enabled = true;
                            if (rdoEquity.Checked == false && rdoDerivative.Checked == false)
                            {
                                rdoCurrency.Checked = true;
                            }
                        }
                        else
                        {
                            rdoCurrency.Enabled = false; rdoCurrency.Checked = false;
                        }
                    }
                    // Only currency exchanges are enabled, so Equity and Derivative are turned off
                    // and unchecked again even if the NR flags enabled them above; Currency is
                    // selected when it is enabled.
                    rdoEquity.Enabled = false; rdoEquity.Checked = false;
                    rdoDerivative.Enabled = false; rdoDerivative.Checked = false;
                    rdoCurrency.Checked = rdoCurrency.Enabled;
                }
                else if ((clsVariables.gblnBSE || clsVariables.gblnNSE) && (clsVariables.gblnBSEDrv || clsVariables.gblnNSEDrv) && (!clsVariables.gblnBSECdx && !clsVariables.gblnNSECdx))
                {
                    //Equity, Derivative
                    if (strClientType != "NR")
                    {
                        // A non-NR client gets Equity and Derivative enabled, with Equity as the
                        // default. Currency is disabled after the cascade for both client types.
                        rdoEquity.Enabled = true; rdoDerivative.Enabled = true; rdoEquity.Checked = true;
                    }
                    else if (strClientType == "NR")
                    {
                        if (objsegmentForNRIClientOrderBasket.segEqui)
                        {
                            rdoEquity.Enabled = true;
                            rdoEquity.Checked = true;
                        }
                        else
                        {
                            rdoEquity.Enabled = false; rdoEquity.Checked = false;
                        }

                        if (objsegmentForNRIClientOrderBasket.segDer)
                        {
                            rdoDerivative.Enabled = true;
                            if (rdoEquity.Checked == false)
                            {
                                rdoDerivative.Checked = true;
                            }
                        }
                        else
                        {
                            rdoDerivative.Enabled = false;
                            rdoDerivative.Checked = false;
                        }

                        if (objsegmentForNRIClientOrderBasket.segCurr)
                        {
                            rdoCurrency.Enabled = true;
                            if (rdoEquity.Checked == false && rdoDerivative.Checked == false)
                            {
                                rdoCurrency.Checked = true;
                            }
                        }
                        else
                        {
                            rdoCurrency.Enabled = false;
                            rdoCurrency.Checked = false;
                        }
                    }
                    // Currency is disabled for every client type, but its Checked state is left as
                    // the cascade set it. For an NR client with only segCurr set, Currency
                    // therefore ends up checked but disabled.
                    rdoCurrency.Enabled = false;
                }
                else if ((clsVariables.gblnBSEDrv || clsVariables.gblnNSEDrv) && (!clsVariables.gblnBSE && !clsVariables.gblnNSE) && ((clsVariables.gblnBSECdx || clsVariables.gblnNSECdx)))
                {
                    //Derivative, Currency
                    if (strClientType != "NR")
                    {
                        // A non-NR client gets Derivative and Currency enabled, with Derivative
                        // checked.
                        rdoDerivative.Enabled = true; rdoCurrency.Enabled = true; rdoDerivative.Checked = true;
                    }
                    else if (strClientType == "NR")
                    {
                        if (objsegmentForNRIClientOrderBasket.segEqui)
                        {
                            rdoEquity.Enabled = true;
                            rdoEquity.Checked = true;
                        }
                        else
                        {
                            rdoEquity.Enabled = false; rdoEquity.Checked = false;
                        }

                        if (objsegmentForNRIClientOrderBasket.segDer)
                        {
                            rdoDerivative.Enabled = true;
                            if (rdoEquity.Checked == false)
                            {
                                rdoDerivative.Checked = true;
                            }
                        }
                        else
                        {
                            rdoDerivative.Enabled = false; rdoDerivative.Checked = false;
                        }

                        if (objsegmentForNRIClientOrderBasket.segCurr)
                        {
                            rdoCurrency.Enabled = true;
                            if (rdoEquity.Checked == false && rdoDerivative.Checked == false)
                            {
                                rdoCurrency.Checked = true;
                            }
                        }
                        else
                        {
                            rdoCurrency.Enabled = false; rdoCurrency.Checked = false;
                        }
                    }
                    // Equity is disabled for every client type in this branch. Its Checked state
                    // is not cleared here.
                    rdoEquity.Enabled = false;
                }
                else if ((clsVariables.gblnBSE || clsVariables.gblnNSE) && (!clsVariables.gblnBSEDrv && !clsVariables.gblnNSEDrv) && ((clsVariables.gblnBSECdx || clsVariables.gblnNSECdx)))
                {
                    //Equity, Currency
                    if (strClientType != "NR")
                    {
                        // A non-NR client gets Equity and Currency enabled, with Equity checked.
                        rdoEquity.Enabled = true; rdoCurrency.Enabled = true; rdoEquity.Checked = true;
                    }
                    else if (strClientType == "NR")
                    {
                        if (objsegmentForNRIClientOrderBasket.segEqui)
                        {
                            rdoEquity.Enabled = true; rdoEquity.Checked = true;
                        }
                        else
                        {
                            rdoEquity.Enabled = false; rdoEquity.Checked = false;
                        }

                        if (objsegmentForNRIClientOrderBasket.segDer)
                        {
                            rdoDerivative.Enabled = true;
                            if (rdoEquity.Checked == false)
                            {
                                rdoDerivative.Checked = true;
                            }
                        }
                        else
                        {
                            rdoDerivative.Enabled = false; rdoDerivative.Checked = false;
                        }

                        if (objsegmentForNRIClientOrderBasket.segCurr)
                        {
                            rdoCurrency.Enabled = true;
                            if (rdoEquity.Checked == false && rdoDerivative.Checked == false)
                            {
                                rdoCurrency.Checked = true;
                            }
                        }
                        else
                        {
                            rdoCurrency.Enabled = false; rdoCurrency.Checked = false;
                        }
                    }
                    // Derivative is disabled for every client type in this branch. As above, its
                    // Checked state is left unchanged.
                    rdoDerivative.Enabled = false;
                }
                else
                {
                    //Equity, Derivative, Currency
                    if (strClientType != "NR")
                    {
                        // All three segments are offered to a non-NR client, with Equity as the
                        // default. An NR client gets only the segments its flags allow.
                        rdoEquity.Enabled = true;
                        rdoDerivative.Enabled = true;
                        rdoCurrency.Enabled = true;
                        rdoEquity.Checked = true;

                    }
                    else if (strClientType == "NR")
                    {
                        if (objsegmentForNRIClientOrderBasket.segEqui)
                        {
                            rdoEquity.Enabled = true;
                            rdoEquity.Checked = true;
                        }
                        else
                        {
                            rdoEquity.Enabled = false;
                            rdoEquity.Checked = false;
                        }

                        if (objsegmentForNRIClientOrderBasket.segDer)
                        {
                            rdoDerivative.Enabled = true;
                            if (rdoEquity.Checked == false)
                            {
                                rdoDerivative.Checked = true;
                            }
                        }
                        else
                        {
                            rdoDerivative.Enabled = false;
                            rdoDerivative.Checked = false;
                        }

                        if (objsegmentForNRIClientOrderBasket.segCurr)
                        {
                            rdoCurrency.Enabled = true;
                            if (rdoEquity.Checked == false && rdoDerivative.Checked == false)
                            {
                                rdoCurrency.Checked = true;
                            }
                        }
                        else
                        {
                            rdoCurrency.Enabled = false;
                            rdoCurrency.Checked = false;
                        }
                    }

                }

            }
            catch (Exception ex)
            {
                // A failure is logged to a file and swallowed, and the radio buttons stay as far
                // as the branch had set them.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LOGTOFILE, "frmCreateRetailBasket", "PopulateSegment", ex, String.Empty, clsConstantsEnums.EnumCriticality.MEDIUM, clsConstantsEnums.EnumRespOutputColor.RED, String.Empty, clsConstantsEnums.EnumRequestType.FAIL);
            }
        }



        /// <summary>
        /// Resets the market type list to the single entry "NL" and selects it. Clearing first
        /// keeps repeated calls from adding duplicates. Clear leaves no selection, so setting
        /// SelectedIndex to 0 counts as a change and raises SelectedIndexChanged.
        /// </summary>
        private void PopulateMktType()
        {
            cboMktType.Items.Clear();
            cboMktType.Items.Add("NL");
            cboMktType.SelectedIndex = 0;
        }


        //Quantity Issue Resolution

        private void txtQuantity_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Filters keys typed into the quantity box by setting e.Handled, where true drops the
            // key. The checks run in sequence, and a later assignment overrides an earlier one, so
            // the order of the blocks decides the outcome.
            try
            {

                // Only ASCII 48–57 (the digits), 46 ('.') and 8 (backspace) pass this test. Every
                // other key is dropped in the else below.
                if (((Strings.Asc(e.KeyChar) >= 48) && (Strings.Asc(e.KeyChar) <= 57)) || (Strings.Asc(e.KeyChar) == 46) || Strings.Asc(e.KeyChar) == 8)
                {
                    // Replacing a selection is allowed at first, though later checks may still
                    // refuse it.
                    if (txtQuantity.SelectionLength > 0)
                    {
                        e.Handled = false;
                    }
                    if (txtQuantity.Text != null && txtQuantity.Text != string.Empty)
                    {
                        if (!txtQuantity.Text.Contains("."))
                        {
                            // Text "100" with no dot refuses a '.', and the method returns at once
                            // so no later step can allow it again. Text that is not a whole
                            // number, such as pasted text, makes Convert throw. The catch then
                            // logs it, and the key keeps the Handled value already set.
                            if (Convert.ToInt32(txtQuantity.Text) == 100 && e.KeyChar == '.')
                            {
                                e.Handled = true;
                                return;
                            }

                            else if (e.KeyChar == (char)Keys.Back)
                            {
                                e.Handled = false;

                            }

                        }
                    }


                    // When a dot is already present, a second '.' is always refused. A digit is
                    // refused once two decimals exist, unless it replaces a selection.
                    if (txtQuantity.Text.Contains("."))
                    {
                        if (e.KeyChar == '.')
                        {
                            e.Handled = true;
                        }

                        // Split('.')[1] is the part after the dot. With "1.25" its length is 2, so
                        // a digit typed with no selection is refused here, though the whole-part
                        // check below can allow it again.
                        if (txtQuantity.Text.Split(Convert.ToChar("."))[1].Length >= 2)
                        {
                            if (txtQuantity.SelectionLength > 0)
                            {
                                e.Handled = false;
                            }
                            else
                            {
                                e.Handled = true;
                            }
                        }
                        // The caret sits in the whole part, so the cap on whole digits applies
                        // instead of the cap on decimals. A key typed here on "12.4" is refused
                        // unless text is selected.
                        if (txtQuantity.SelectionStart <= txtQuantity.Text.Split(Convert.ToChar("."))[0].Length)
                        {
                            if (e.KeyChar != '.')
                            {
                                // A whole part shorter than two digits lets the key through, even
                                // if the decimal cap refused it above. For example, on "1.25" with
                                // the caret at 0, typing '3' yields "31.25".
                                if (txtQuantity.Text.Split(Convert.ToChar("."))[0].Length >= 2)
                                {
                                    if (txtQuantity.SelectionLength > 0)
                                    {
                                        e.Handled = false;
                                    }
                                    else
                                    {
                                        e.Handled = true;
                                    }

                                }
                                else
                                {
                                    e.Handled = false;
                                }

                            }

                        }

                    }
                    else
                    {
                        // With no dot and a value of 10 or more, the only digit still allowed is
                        // '0', and only on "10". So "10" can become "100", but "12" cannot become "123". A '.' is
                        // not judged here and is decided below.
                        if ((txtQuantity.Text != null) && (txtQuantity.Text != string.Empty) && Convert.ToInt32(txtQuantity.Text) >= 10)
                        {
                            if (e.KeyChar != '.')
                            {

                                if (e.KeyChar == '0' && Convert.ToInt32(txtQuantity.Text) == 10)
                                {
                                    e.Handled = false;
                                }
                                else
                                {
                                    e.Handled = true;
                                }
                            }
                        }

                        // With no dot, text longer than two characters refuses the key unless a
                        // selection is being replaced. That selection case also overrides the
                        // refusal in the block above.
                        if (txtQuantity.Text.Length > 2)
                        {
                            if (txtQuantity.SelectionLength > 0)
                            {
                                e.Handled = false;
                            }
                            else
                            {
                                e.Handled = true;
                            }
                        }
                        // A '.' is allowed at this point, so "12" can become "12." and empty text
                        // can become ".". "100" never reaches here with '.' because it returned
                        // earlier.
                        if (e.KeyChar == '.')
                        {
                            e.Handled = false;
                        }

                    }
                    // Backspace reaches this point on every path without an exception, since only
                    // the '.' on "100" returns early. It therefore always overrides the refusals
                    // above.
                    if (e.KeyChar == (char)Keys.Back)
                    {
                        e.Handled = false;
                    }

                }
                else
                {
                    // Letters, signs and control keys other than backspace are dropped.
                    e.Handled = true;
                }

            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LOGTOFILE, "frmCreateRetailBasket", "frmCreateRetailBasket_TxtQuantity_KeyPress", ex, String.Empty, clsConstantsEnums.EnumCriticality.MEDIUM, clsConstantsEnums.EnumRespOutputColor.RED, String.Empty, clsConstantsEnums.EnumRequestType.FAIL);
            }

        }
        /// <summary>
        /// Delegates to the public rdoEquityCheckedChanged, which holds its own error handling.
        /// </summary>
        private void rdoEquity_CheckedChanged(object sender, EventArgs e)
        {

            rdoEquityCheckedChanged();
        }
        public void rdoEquityCheckedChanged()
        {
            try
            {
                // The combo is passed by ref through an object variable because a ref argument
                // must match the parameter type. Any value the helper writes back into cboExchObj
                // is never read, and later lines use cboExch directly.
                object cboExchObj = cboExch;
                // CheckedChanged also fires when the button is unchecked, so work is done only
                // when Equity becomes checked.
                if (rdoEquity.Checked)
                {
                    // The radio button's caption, in upper case, tells the helper which segment's
                    // exchanges to load. Setting Text to the user's exchange then raises
                    // SelectedIndexChanged whenever that text selects a different item.
                    clsBALCommon.gobjclsFunction.PopulateExchangeForInst(ref cboExchObj, rdoEquity.Text.ToUpper());
                    cboExch.Text = clsBALCommon.gobjclsVariable.UserExchange;
                    // In Equity mode both expiry boxes are disabled and emptied, quantity and
                    // price are cleared, and the disclosed-quantity label and box are shown and
                    // enabled.
                    grpExpDate.Enabled = false;
                    txtExpDt1.Enabled = false; txtExpDt1.Text = string.Empty;
                    txtExpDt2.Enabled = false; txtExpDt2.Text = string.Empty;
                    txtQuantity.Text = "";
                    txtPrice.Text = "";
                    lblDiscQty.Visible = true;
                    txtDiscQty.Visible = true;
                    lblDiscQty.Enabled = true;
                    txtDiscQty.Enabled = true;
                    lblQuantity.Text = "Quantity";
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LOGTOFILE, "frmCreateRetailBasket", "rdoEquityCheckedChanged", ex, String.Empty, clsConstantsEnums.EnumCriticality.MEDIUM, clsConstantsEnums.EnumRespOutputColor.RED, String.Empty, clsConstantsEnums.EnumRequestType.FAIL);
            }

        }

        private void rdoDerivative_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // The wrapper adds its own logging around the public method, which also catches
                // and logs its own errors.
                rdoDerivativeCheckedChanged();
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LOGTOFILE, "frmCreateRetailBasket", "rdoDerivative_CheckedChanged", ex, String.Empty, clsConstantsEnums.EnumCriticality.MEDIUM, clsConstantsEnums.EnumRespOutputColor.RED, String.Empty, clsConstantsEnums.EnumRequestType.FAIL);
            }
        }

        public void rdoDerivativeCheckedChanged()
        {
            try
            {
                // PopulateMktType runs before the Checked test. The market type list is therefore
                // reset to "NL" both when Derivative is checked and when it is unchecked.
                PopulateMktType();
                object cboExchObj = cboExch;
                if (rdoDerivative.Checked)
                {
                    // Derivative uses the exchange helper it shares with Currency. It sets the
                    // user's exchange the same way as Equity does.
                    clsBALCommon.gobjclsFunction.PopulateExchangeForInstDrvCurrency(ref cboExchObj, rdoDerivative.Text.ToUpper());
                    cboExch.Text = clsBALCommon.gobjclsVariable.UserExchange;
                    // In Derivative mode the expiry group and the first expiry box are enabled and
                    // emptied, while the second expiry box stays disabled. The disclosed-quantity
                    // controls are hidden and disabled.
                    grpExpDate.Enabled = true;
                    txtExpDt1.Enabled = true; txtExpDt1.Text = string.Empty;
                    txtExpDt2.Enabled = false; txtExpDt2.Text = string.Empty;
                    txtQuantity.Text = "";
                    txtPrice.Text = "";
                    lblDiscQty.Visible = false;
                    txtDiscQty.Visible = false;
                    lblDiscQty.Enabled = false;
                    txtDiscQty.Enabled = false;
                    lblQuantity.Text = "Quantity";

                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LOGTOFILE, "frmCreateRetailBasket", "rdoDerivativeCheckedChanged", ex, String.Empty, clsConstantsEnums.EnumCriticality.MEDIUM, clsConstantsEnums.EnumRespOutputColor.RED, String.Empty, clsConstantsEnums.EnumRequestType.FAIL);
            }
        }

        #region Populate Exch
        private void cboExch_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Rebuilds everything that depends on the exchange, in this order: instruments for the
            // checked segment, then book types, then client-id enabling, then products and order
            // types. An empty exchange text skips all of it.
            try
            {
                string strProdType = string.Empty;
                object cboInstObj = cboInst;
                if (cboExch.Text != string.Empty)
                {
                    // If no segment radio button is checked, the instrument list is left as it
                    // was.
                    if (rdoEquity.Checked)
                    {
                        clsBALCommon.gobjclsFunction.PopulateInstrumentForExchAndInst(ref cboInstObj, rdoEquity.Text.ToUpper(), cboExch.Text);

                    }
                    else if (rdoDerivative.Checked)
                    {
                        clsBALCommon.gobjclsFunction.PopulateInstrumentForExchAndInstDrvCurrency(ref cboInstObj, rdoDerivative.Text.ToUpper(), cboExch.Text);

                    }
                    else if (rdoCurrency.Checked)
                    {
                        clsBALCommon.gobjclsFunction.PopulateInstrumentForExchAndInstDrvCurrency(ref cboInstObj, rdoCurrency.Text.ToUpper(), cboExch.Text);
                    }

                    //TO POPULATE BOOK
                    object cboBookTypeObj = cboBookType;
                    // cboInst.Text is read after the instrument reload, so the book list follows
                    // whatever instrument that reload left selected. "RL" is then selected as the
                    // book type.
                    clsBALCommon.gobjclsFunction.PopulateBook(ref cboBookTypeObj, false, cboExch.Text, cboInst.Text);
                    cboBookType.Text = "RL";
                    EnableDisableControlsForRetail();

                    // When gstrAFI is set, products and order types are not touched.
                    if (!clsVariables.gstrAFI)
                    {
                        string ClientType = string.Empty;
                        this.cboProduct.Items.Clear();
                        this.cboProduct.DataSource = null;

                        // Here the client type always comes from the client id box.
                        // PopulateSegment, by contrast, uses a global value for the
                        // OPERATOR_SPEEDEX_USER user type.
                        ClientType = clsBALCommon.gobjclsFunction.GetClientType(txtClientId.Text.Trim());
                        if (ClientType == "NR")
                        {
                            if (rdoEquity.Checked)
                            {
                                // The product type codes are E for Equity, D for Derivative and F
                                // for Currency. With no segment checked, the code stays empty.
                                strProdType = "E";
                            }
                            else if (rdoDerivative.Checked)
                            {
                                strProdType = "D";
                            }
                            else if (rdoCurrency.Checked)
                            {
                                strProdType = "F";
                            }
                            // An NR client gets a privilege record built from the product type,
                            // exchange and buy/sell side. Other clients pass a new default record
                            // and an empty client type.
                            RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure.ProductPrivilage itemproductprivilagefornri = clsBALCommon.gobjclsFunction.InitializeProductPrivForNRI(strProdType, cboExch.Text.Trim(), cboBuySell.Text.Trim());
                            clsBALCommon.gobjclsFunction.PopulateProduct(ref cboProduct, itemproductprivilagefornri, cboInst.Text.ToString(), cboBuySell.Text.Trim(), cboExch.Text.Trim(), ClientType);
                        }
                        else if (ClientType != "NR")
                        {
                            clsBALCommon.gobjclsFunction.PopulateProduct(ref cboProduct, new RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure.ProductPrivilage(), cboInst.Text.ToString(), cboBuySell.Text.Trim(), cboExch.Text.Trim(), string.Empty);
                        }


                        // PLEDGE-SELL is always removed from the product list. E-MARGIN is also
                        // removed when the side is SELL, compared in upper case.
                        if (cboProduct.Items.Contains("PLEDGE-SELL"))
                        {
                            cboProduct.Items.Remove("PLEDGE-SELL");
                        }
                        if (cboBuySell.Text.ToUpper() == "SELL")
                        {
                            if (cboProduct.Items.Contains("E-MARGIN"))
                            {
                                cboProduct.Items.Remove("E-MARGIN");
                            }
                        }
                        // The product handler is called directly after the removals, so it works
                        // on the final list. Order types are rebuilt afterwards.
                        cboProduct_SelectedIndexChanged(sender, e);
                        PopulateOrderType();

                    }
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LOGTOFILE, "frmCreateRetailBasket", "cboExch_SelectedIndexChanged", ex, String.Empty, clsConstantsEnums.EnumCriticality.MEDIUM, clsConstantsEnums.EnumRespOutputColor.RED, String.Empty, clsConstantsEnums.EnumRequestType.FAIL);
            }
        }
        public void EnableDisableControlsForRetail()
        {
            // Disables client id entry for the OPERATOR_SPEEDEX_USER user type and enables it for
            // all others. cboExch_SelectedIndexChanged calls this on each exchange change it
            // processes.
            try
            {
                if (clsBALCommon.gobjclsLogin.UserType == clsBALCommon.gobjclsVariable.OPERATOR_SPEEDEX_USER)
                {
                    txtClientId.Enabled = false;
                }
                else
                {
                    txtClientId.Enabled = true;
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LOGTOFILE, "frmCreateRetailBasket", "EnableDisableControlsForRetail", ex, "", clsConstantsEnums.EnumCriticality.MEDIUM, clsConstantsEnums.EnumRespOutputColor.RED, "", clsConstantsEnums.EnumRequestType.FAIL);
            }
        }

        private void PopulateInstrumentType()
        {
            try
            {
                // Fills the instrument combo for the current exchange through the shared helper.
                // The combo is passed by ref through an object variable, as in the methods above.
                object cboInstObj = cboInst;
                clsBALCommon.gobjclsFunction.PopulateInstrument(ref cboInstObj, cboExch.Text, true);
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LOGTOFILE, "frmCreateRetailBasket", "PopulateInstrumentType", ex, String.Empty, clsConstantsEnums.EnumCriticality.MEDIUM, clsConstantsEnums.EnumRespOutputColor.RED, String.Empty, clsConstantsEnums.EnumRequestType.FAIL);

            }
        }

        private void PopulateInstrumentTypeForSpread()
        {
            // Loads into cboInst the distinct instrument ids from INSTRUMENT_MASTER whose id
            // starts with strprefix ("FUT") and whose exchange id starts with ExchId.
            string strQuery = string.Empty;
            string ExchId = string.Empty;
            string strprefix = "FUT";
            try
            {
                // Both values are concatenated directly into the LIKE patterns, each followed by
                // the % wildcard.
                strQuery = "select distinct INS_INSTRUMENT_ID from INSTRUMENT_MASTER where INS_EXCH_ID like " + "'" + ExchId + "%' " + " " + " and INS_INSTRUMENT_ID like " + "'" + strprefix + "%' " + "";

                DataTable dtHelp = RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.CommonDatabaseQueryMasters(strQuery);
                // A null table leaves cboInst untouched. An empty table clears it and leaves
                // nothing selected.
                if (dtHelp != null)
                {
                    // DataSource is cleared before Items, because a WinForms ComboBox does not
                    // allow changes to Items while a DataSource is set.
                    cboInst.DataSource = null;
                    cboInst.Items.Clear();

                    if (dtHelp.Rows.Count > 0)
                    {
                        for (int i = 0; i < dtHelp.Rows.Count; i++)
                        {
                            cboInst.Items.Add(dtHelp.Rows[i][0]);
                        }
                    }
                    if (cboInst.Items.Count > 0)
                    {
                        // When rows were loaded, the first instrument is selected.
                        cboInst.SelectedItem = cboInst.Items[0];
                    }
                }
            }

            catch (Exception ex)
            {
                // Unlike the other methods, failures here are logged through LogException, without
                // a form or method name.
                clsBALCommon.gobjclsFunction.LogException(clsConstantsEnums.EnumLogFOR.LOGTOFILE, ex);
            }


        }

        #endregion
    }
}
