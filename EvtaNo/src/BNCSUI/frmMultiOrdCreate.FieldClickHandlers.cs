/*
 * Leave handlers for paired increase and decrease boxes let only one box of each pair hold a
 * value. They show that step beside the pair, either as a percentage of a base value or as an
 * absolute amount, depending on which radio button is checked. The base is txtPQPrice for the PQ
 * price pair, txtPQOrdQty for the PQ quantity pair and txtPrice for txtInc/txtDec. Another leave
 * handler fills an unset slice "To" time from the user's per-exchange, per-instrument settings.
 * Click handlers select a box's text, and a key filter keeps txtPTNsePer to a number of at most
 * 100 with two decimals.
 */
using RaldeVia.MiraVex;
using RaldeVia.BRAVERELComponentLayer.BRAVERELOrsSocket;
using RaldeVia.BRAVERELComponentLayer.ExtendedControls;
using RaldeVia.DrataVex.MarketWatch;
using EvtaNo.BNCSUI;
using Microsoft.VisualBasic;
using System;
using System.Linq;
using System.Text.RegularExpressions;

namespace EvtaNo.BNCSUI
{
    public partial class frmMultiOrdCreate
    {
        #region Events      

        #region Price Quantity Actions


        /// <summary>
        /// To call method when cursor leaves txtPQPriceDec
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtPQPriceDec_Leave(object sender, EventArgs e)
        {
            // Stays 0 unless one of the radio-button branches below computes a value.
            double dblValue = 0;
            try
            {

                // An empty decrease box frees the increase box again so the user can step in
                // either direction. The percentage label is cleared because there is nothing to
                // show.
                if (txtPQPriceDec.Text == "")
                {
                    txtPQPriceInc.Enabled = true;
                    lblPQPricePerVal.Text = "";
                }
                else
                {
                    // A non-empty decrease box clears and locks the increase box, so at most one
                    // direction is in force at a time.
                    txtPQPriceInc.Text = "";
                    txtPQPriceInc.Enabled = false;
                    lblPQPricePerVal.Text = "";
                    // In value mode the decrease is an absolute price step, shown as a percentage
                    // of txtPQPrice; for example, a decrease of 5 on a price of 200 gives
                    // 5*100/200 = 2.50 and the label "-2.50%". The zero checks skip the division
                    // by a zero price and show nothing for a zero step.
                    if (rdbPQPriceVal.Checked == true && clsBALCommon.gobjclsFunction.ConvertToDouble(txtPQPriceDec.Text) != 0 && txtPQPrice.Text != "" && clsBALCommon.gobjclsFunction.ConvertToDouble(txtPQPrice.Text) != 0)
                    {
                        dblValue = (clsBALCommon.gobjclsFunction.ConvertToDouble(txtPQPriceDec.Text) * 100) / (clsBALCommon.gobjclsFunction.ConvertToDouble(txtPQPrice.Text));
                        lblPQPricePerVal.Text = "-" + dblValue.ToString("0.00") + "%";
                    }
                    // In percent mode the decrease is a percentage, shown as an absolute amount;
                    // for example, 5 on a price of 200 gives 5*200/100 = 10.00 and the label
                    // "-10.00". This if runs after the value-mode if, so its text wins if both
                    // conditions hold.
                    if (rdbPQPricePercent.Checked == true && clsBALCommon.gobjclsFunction.ConvertToDouble(txtPQPriceDec.Text) != 0 && txtPQPrice.Text != "" && clsBALCommon.gobjclsFunction.ConvertToDouble(txtPQPrice.Text) != 0)
                    {
                        dblValue = (clsBALCommon.gobjclsFunction.ConvertToDouble(txtPQPriceDec.Text) * (clsBALCommon.gobjclsFunction.ConvertToDouble(txtPQPrice.Text)) / 100);
                        lblPQPricePerVal.Text = "-" + dblValue.ToString("0.00");
                    }
                }

            }
            catch (Exception ex)
            {
                // Any exception is logged with High criticality and not rethrown, so the form
                // keeps whatever control state was set before the failure.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ApplicationError, string.Empty, " frmMultiOrdcreate : txtPQPriceDec_Leave", ex, string.Empty, clsConstantsEnums.EnumCriticality.High, clsConstantsEnums.EnumRespOutputColor.Red, DateTime.Now.ToString(), clsConstantsEnums.EnumRequestType.Other);
            }
        }

        /// <summary>
        /// To call method when cursor leaves txtPQInc
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtPQInc_Leave(object sender, EventArgs e)
        {
            double dblValue = 0;
            try
            {

                // An empty increase box frees the decrease box. The label is cleared only while
                // this box is enabled, because a disabled increase box means the label currently
                // shows the decrease box's value.
                if (txtPQInc.Text == "")
                {
                    txtPQDec.Enabled = true;
                    if (txtPQInc.Enabled == true)
                    {
                        lblPQPerVal.Text = "";
                    }
                }
                else
                {
                    // A non-empty increase box clears and locks the decrease box, keeping the
                    // one-direction rule.
                    txtPQDec.Text = "";
                    txtPQDec.Enabled = false;
                    lblPQPerVal.Text = "";
                    // In value mode the increase is an absolute quantity, shown as a percentage of
                    // the order quantity; for example, 50 on 1000 gives "5.00%". This branch does
                    // not test the increase for zero, so "0" shows "0.00%".
                    if (rdbPQVal.Checked == true && txtPQOrdQty.Text != "" && clsBALCommon.gobjclsFunction.ConvertToDouble(txtPQOrdQty.Text) != 0)
                    {
                        dblValue = (clsBALCommon.gobjclsFunction.ConvertToDouble(txtPQInc.Text) * 100) / (clsBALCommon.gobjclsFunction.ConvertToDouble(txtPQOrdQty.Text));
                        lblPQPerVal.Text = dblValue.ToString("0.00") + "%";
                    }
                    // In percent mode the increase is a percentage of the order quantity; for
                    // example, 10 on 1000 gives 10*1000/100 = 100.00. Increases carry no sign
                    // prefix.
                    if (rdbPQPercent.Checked == true && clsBALCommon.gobjclsFunction.ConvertToDouble(txtPQInc.Text) != 0 && txtPQOrdQty.Text != "" && clsBALCommon.gobjclsFunction.ConvertToDouble(txtPQOrdQty.Text) != 0)
                    {
                        dblValue = (clsBALCommon.gobjclsFunction.ConvertToDouble(txtPQInc.Text) * (clsBALCommon.gobjclsFunction.ConvertToDouble(txtPQOrdQty.Text)) / 100);
                        lblPQPerVal.Text = dblValue.ToString("0.00");
                    }
                }
                // For EQUITY the absolute disclosed-quantity field is visible only while both
                // quantity step boxes are empty. This runs after either branch, so it reflects the
                // boxes' final state.
                if (txtInstrument.Text == "EQUITY")
                {
                    if ((txtPQInc.Text == string.Empty) && (txtPQDec.Text == string.Empty))
                    {
                        lblDQAbsolutePQ.Visible = true; txtDQAbsPQ.Visible = true;
                    }
                    else
                    {
                        lblDQAbsolutePQ.Visible = false;
                        txtDQAbsPQ.Visible = false;
                    }
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ApplicationError, string.Empty, " frmMultiOrdcreate : txtPQInc_Leave", ex, string.Empty, clsConstantsEnums.EnumCriticality.High, clsConstantsEnums.EnumRespOutputColor.Red, DateTime.Now.ToString(), clsConstantsEnums.EnumRequestType.Other);
            }
        }

        /// <summary>
        /// To call method when cursor leaves txtPQDec
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtPQDec_Leave(object sender, EventArgs e)
        {
            double dblValue = 0;
            try
            {

                // This mirrors txtPQInc_Leave with the roles swapped. The label is cleared only
                // while this box is enabled, so a label owned by the increase box survives.
                if (txtPQDec.Text == "")
                {
                    txtPQInc.Enabled = true;
                    if (txtPQDec.Enabled == true)
                    {
                        lblPQPerVal.Text = "";
                    }
                }
                else
                {
                    // A non-empty decrease box clears and locks the increase box.
                    txtPQInc.Text = "";
                    txtPQInc.Enabled = false;
                    lblPQPerVal.Text = "";
                    // In value mode the decrease is shown as a negative percentage of the order
                    // quantity; for example, 50 on 1000 gives "-5.00%".
                    if (rdbPQVal.Checked == true && txtPQOrdQty.Text != "" && clsBALCommon.gobjclsFunction.ConvertToDouble(txtPQDec.Text) != 0 && txtPQOrdQty.Text != "" && clsBALCommon.gobjclsFunction.ConvertToDouble(txtPQOrdQty.Text) != 0)
                    {
                        dblValue = (clsBALCommon.gobjclsFunction.ConvertToDouble(txtPQDec.Text) * 100) / (clsBALCommon.gobjclsFunction.ConvertToDouble(txtPQOrdQty.Text));
                        lblPQPerVal.Text = "-" + dblValue.ToString("0.00") + "%";
                    }
                    // In percent mode the decrease is shown as a negative absolute quantity; for
                    // example, 10 on 1000 gives "-100.00".
                    if (rdbPQPercent.Checked == true && clsBALCommon.gobjclsFunction.ConvertToDouble(txtPQDec.Text) != 0 && clsBALCommon.gobjclsFunction.ConvertToDouble(txtPQDec.Text) != 0 && txtPQOrdQty.Text != "" && clsBALCommon.gobjclsFunction.ConvertToDouble(txtPQOrdQty.Text) != 0)
                    {
                        dblValue = (clsBALCommon.gobjclsFunction.ConvertToDouble(txtPQDec.Text) * (clsBALCommon.gobjclsFunction.ConvertToDouble(txtPQOrdQty.Text)) / 100);
                        lblPQPerVal.Text = "-" + dblValue.ToString("0.00");
                    }
                }
                // This applies the same EQUITY rule as the increase handler: the
                // disclosed-quantity field shows only when neither quantity step box holds text.
                if (txtInstrument.Text == "EQUITY")
                {
                    if ((txtPQInc.Text == string.Empty) && (txtPQDec.Text == string.Empty))
                    {
                        lblDQAbsolutePQ.Visible = true; txtDQAbsPQ.Visible = true;
                    }
                    else
                    {
                        lblDQAbsolutePQ.Visible = false;
                        txtDQAbsPQ.Visible = false;
                    }
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ApplicationError, string.Empty, " frmMultiOrdcreate : txtPQDec_Leave", ex, string.Empty, clsConstantsEnums.EnumCriticality.High, clsConstantsEnums.EnumRespOutputColor.Red, DateTime.Now.ToString(), clsConstantsEnums.EnumRequestType.Other);
            }
        }

        /// <summary>
        /// To call method when cursor leaves txtInc
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtInc_Leave(object sender, EventArgs e)
        {
            double dblValue = 0;
            try
            {

                // This pair uses txtPrice as its base. An empty increase box frees the decrease
                // box and clears lblPerVal unconditionally.
                if (txtInc.Text == "")
                {
                    txtDec.Enabled = true;
                    lblPerVal.Text = "";
                }
                else
                {
                    // A non-empty increase box clears and locks the decrease box so only one price
                    // step is in force.
                    txtDec.Text = "";
                    txtDec.Enabled = false;
                    lblPerVal.Text = "";
                    // In value mode the increase is shown as a percentage of txtPrice; for
                    // example, 2 on 250 gives 2*100/250 = "0.80%". A zero step or zero price
                    // leaves the label empty.
                    if (rdbVal.Checked == true && clsBALCommon.gobjclsFunction.ConvertToDouble(txtInc.Text) != 0 && txtPrice.Text != "" && clsBALCommon.gobjclsFunction.ConvertToDouble(txtPrice.Text) != 0)
                    {
                        dblValue = (clsBALCommon.gobjclsFunction.ConvertToDouble(txtInc.Text) * 100) / (clsBALCommon.gobjclsFunction.ConvertToDouble(txtPrice.Text));
                        lblPerVal.Text = dblValue.ToString("0.00") + "%";
                    }
                    if (rdbPercent.Checked == true && clsBALCommon.gobjclsFunction.ConvertToDouble(txtInc.Text) != 0 && txtPrice.Text != "" && clsBALCommon.gobjclsFunction.ConvertToDouble(txtPrice.Text) != 0)
                    {
                        // In percent mode the increase is shown as an amount of price; for
                        // example, 2 on 250 gives 250*2/100 = "5.00".
                        dblValue = (clsBALCommon.gobjclsFunction.ConvertToDouble(txtPrice.Text) * (clsBALCommon.gobjclsFunction.ConvertToDouble(txtInc.Text)) / 100);
                        lblPerVal.Text = dblValue.ToString("0.00");
                    }
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ApplicationError, string.Empty, " frmMultiOrdcreate : txtInc_Leave", ex, string.Empty, clsConstantsEnums.EnumCriticality.High, clsConstantsEnums.EnumRespOutputColor.Red, DateTime.Now.ToString(), clsConstantsEnums.EnumRequestType.Other);
            }
        }

        /// <summary>
        /// To call method when cursor leaves txtDec
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtDec_Leave(object sender, EventArgs e)
        {
            double dblValue = 0;
            try
            {

                // An empty decrease box frees the increase box and clears the shared label.
                if (txtDec.Text == "")
                {
                    txtInc.Enabled = true;
                    lblPerVal.Text = "";
                }
                else
                {
                    // A non-empty decrease box clears and locks the increase box.
                    txtInc.Text = "";
                    txtInc.Enabled = false;
                    lblPerVal.Text = "";
                    // In value mode the decrease is shown as a negative percentage of txtPrice;
                    // for example, 2 on 250 gives "-0.80%".
                    if (rdbVal.Checked == true && clsBALCommon.gobjclsFunction.ConvertToDouble(txtDec.Text) != 0 && txtPrice.Text != "" && clsBALCommon.gobjclsFunction.ConvertToDouble(txtPrice.Text) != 0)
                    {
                        dblValue = (clsBALCommon.gobjclsFunction.ConvertToDouble(txtDec.Text) * 100) / (clsBALCommon.gobjclsFunction.ConvertToDouble(txtPrice.Text));
                        lblPerVal.Text = "-" + dblValue.ToString("0.00") + "%";
                    }
                    if (rdbPercent.Checked == true && clsBALCommon.gobjclsFunction.ConvertToDouble(txtDec.Text) != 0 && txtPrice.Text != "" && clsBALCommon.gobjclsFunction.ConvertToDouble(txtPrice.Text) != 0)
                    {
                        // In percent mode the decrease is shown as a negative price amount; for
                        // example, 2 on 250 gives "-5.00".
                        dblValue = (clsBALCommon.gobjclsFunction.ConvertToDouble(txtPrice.Text) * (clsBALCommon.gobjclsFunction.ConvertToDouble(txtDec.Text)) / 100);
                        lblPerVal.Text = "-" + dblValue.ToString("0.00");
                    }
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ApplicationError, string.Empty, " frmMultiOrdcreate : txtDec_Leave", ex, string.Empty, clsConstantsEnums.EnumCriticality.High, clsConstantsEnums.EnumRespOutputColor.Red, DateTime.Now.ToString(), clsConstantsEnums.EnumRequestType.Other);
            }
        }

        /// <summary>
        /// To set the To value in Slice order format to the user's slice time, if it is not set.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dtpfpsPTToTime_Leave(object sender, EventArgs e)
        {
            try
            {
                // Holds the user's configured slice end time for the chosen exchange and
                // instrument type, as a string parsed later.
                string strTime;
                string Exchange;
                // "ALL" takes NSE's settings when choosing the default time.
                if (cboExchange.Text == "ALL")
                {
                    Exchange = "NSE";
                }
                else
                {
                    Exchange = cboExchange.Text;
                }
                // Any exchange text other than NSE uses the BSE settings. EQUITY picks the equity
                // setting and every other instrument picks the derivative setting.
                if (Exchange == "NSE")
                {
                    if (txtInstrument.Text == "EQUITY")
                    {
                        strTime = clsBALCommon.gobjclsVariable.UserSliceTimeNSEeq;
                    }
                    else
                    {
                        strTime = clsBALCommon.gobjclsVariable.UserSliceTimeNSEdrv;
                    }
                }
                else
                {
                    if (txtInstrument.Text == "EQUITY")
                    {
                        strTime = clsBALCommon.gobjclsVariable.UserSliceTimeBSEeq;
                    }
                    else
                    {
                        strTime = clsBALCommon.gobjclsVariable.UserSliceTimeBSEdrv;
                    }
                }
                // With "ALL", CheckToTime runs once for NSE and once for BSE; otherwise it runs
                // only for the selected exchange.
                if (cboExchange.Text == "ALL")
                {
                    CheckToTime("NSE");
                    CheckToTime("BSE");
                }
                else
                {
                    CheckToTime(cboExchange.Text);
                }
                // The picker is overwritten only when its time formats as empty or as
                // _defaultTime, so a time the user chose is kept. Convert.ToDateTime parses the
                // stored string, and a FormatException from a bad value goes to the catch below.
                if (dtpPTToTime.Value.ToString(_timeStringFormat) == "" || dtpPTToTime.Value.ToString(_timeStringFormat) == _defaultTime)
                {
                    dtpPTToTime.Value = Convert.ToDateTime(strTime);
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ApplicationError, string.Empty, " frmMultiOrdcreate : dtpfpsPTToTime_Leave", ex, string.Empty, clsConstantsEnums.EnumCriticality.High, clsConstantsEnums.EnumRespOutputColor.Red, DateTime.Now.ToString(), clsConstantsEnums.EnumRequestType.Other);
            }
        }

        #endregion

        #region Click events to highlight the text in the textbox.

        /// <summary>
        /// To Highlight the text in the textbox while clicking.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtPTPrice_Click(object sender, EventArgs e)
        {
            // Clicking into these boxes selects all their text, so typing replaces the current
            // value instead of inserting into it.
            txtPTPrice.SelectAll();
        }

        private void txtPTLmtPrice_Click(object sender, EventArgs e)
        {
            txtPTLmtPrice.SelectAll();
        }

        private void txtPrice_Click(object sender, EventArgs e)
        {
            txtPrice.SelectAll();
        }

        private void txtPLimitPrice_Click(object sender, EventArgs e)
        {
            txtPLimitPrice.SelectAll();
        }

        private void txtPQPrice_Click(object sender, EventArgs e)
        {
            txtPQPrice.SelectAll();
        }

        private void txtPQLimitPrice_Click(object sender, EventArgs e)
        {
            txtPQLimitPrice.SelectAll();
        }

        private void txtVTLimitPrice_Click(object sender, EventArgs e)
        {
            txtVTLimitPrice.SelectAll();
        }

        private void txtVTMProt_Click(object sender, EventArgs e)
        {
            txtVTMProt.SelectAll();
        }

        private void txtVTIntMin_Click(object sender, EventArgs e)
        {
            txtVTIntMin.SelectAll();
        }

        private void txtVTIncQuntity_Click(object sender, EventArgs e)
        {
            txtVTIncQuntity.SelectAll();
        }

        private void txtPTNseQty_Click(object sender, EventArgs e)
        {
            txtPTNseQty.SelectAll();
        }

        private void txtPTBseQty_Click(object sender, EventArgs e)
        {
            txtPTBseQty.SelectAll();
        }

        private void txtPTNsePer_Click(object sender, EventArgs e)
        {
            txtPTNsePer.SelectAll();
        }

        private void txtPTBsePer_Click(object sender, EventArgs e)
        {
            txtPTBsePer.SelectAll();
        }

        private void txtPTMProt_Click(object sender, EventArgs e)
        {
            txtPTMProt.SelectAll();
        }

        private void txtPTTimeInt_Click(object sender, EventArgs e)
        {
            txtPTTimeInt.SelectAll();
        }

        private void txtPTOrdNSE_Click(object sender, EventArgs e)
        {
            txtPTOrdNSE.SelectAll();
        }

        private void txtPTPerNSE_Click(object sender, EventArgs e)
        {
            txtPTPerNSE.SelectAll();
        }

        private void txtPTNoOrdNSE_Click(object sender, EventArgs e)
        {
            txtPTNoOrdNSE.SelectAll();
        }

        private void txtPTOrdBSE_Click(object sender, EventArgs e)
        {
            txtPTOrdBSE.SelectAll();
        }

        private void txtPTPerBSE_Click(object sender, EventArgs e)
        {
            txtPTPerBSE.SelectAll();
        }

        private void txtPTNoOrdBSE_Click(object sender, EventArgs e)
        {
            txtPTNoOrdBSE.SelectAll();
        }

        private void txtPQMKTProt_Click(object sender, EventArgs e)
        {
            txtPQMKTProt.SelectAll();
        }

        private void txtPQPriceInc_Click(object sender, EventArgs e)
        {
            txtPQPriceInc.SelectAll();
        }

        private void txtPQPriceDec_Click(object sender, EventArgs e)
        {
            txtPQPriceDec.SelectAll();
        }

        private void txtPQOrdQty_Click(object sender, EventArgs e)
        {
            txtPQOrdQty.SelectAll();
        }

        private void txtPQQtyPer_Click(object sender, EventArgs e)
        {
            txtPQQtyPer.SelectAll();
        }

        private void txtPQInc_Click(object sender, EventArgs e)
        {
            txtPQInc.SelectAll();
        }

        private void txtPQDec_Click(object sender, EventArgs e)
        {
            txtPQDec.SelectAll();
        }

        private void txtPMKTProt_Click(object sender, EventArgs e)
        {
            txtPMKTProt.SelectAll();
        }

        private void txtInc_Click(object sender, EventArgs e)
        {
            txtInc.SelectAll();
        }

        private void txtDec_Click(object sender, EventArgs e)
        {
            txtDec.SelectAll();
        }

        private void txtOrdQty_Click(object sender, EventArgs e)
        {
            txtOrdQty.SelectAll();
        }

        private void txtQtyPer_Click(object sender, EventArgs e)
        {
            txtQtyPer.SelectAll();
        }

        private void txtNoOfOrders_Click(object sender, EventArgs e)
        {
            txtNoOfOrders.SelectAll();
        }

        private void txtCustId_Click(object sender, EventArgs e)
        {
            txtCustId.SelectAll();
        }

        private void txtOutQuantity_Click(object sender, EventArgs e)
        {
            txtOutQuantity.SelectAll();
        }

        /// <summary>
        /// Entering the box by keyboard also selects its text, matching the click behaviour.
        /// </summary>
        private void txtOutQuantity_Enter(object sender, EventArgs e)
        {
            txtOutQuantity.SelectAll();
        }

        private void txtPTNsePer_Keypress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            try
            {
                // Only character codes 48 to 57 (digits), 46 (the decimal point) and 8 (backspace)
                // pass; any other key beeps and is rejected.
                if ((((Strings.Asc(e.KeyChar) >= 48 && Strings.Asc(e.KeyChar) <= 57) || (Strings.Asc(e.KeyChar) == 46 || Strings.Asc(e.KeyChar) == 8))))
                {
                    // Once the text already has a point, a second point is rejected.
                    if (txtPTNsePer.Text.Contains("."))
                    {
                        if ((((Strings.Asc(e.KeyChar) >= 48 && Strings.Asc(e.KeyChar) <= 57) || (Strings.Asc(e.KeyChar) == 46 || Strings.Asc(e.KeyChar) == 8))))
                        {
                            if (e.KeyChar == '.')
                            {
                                e.Handled = true;
                            }
                            // The caret position and the index just after the point decide whether
                            // the key lands in the decimal part.
                            int intPos = txtPTNsePer.SelectionStart;
                            int decimalpos = txtPTNsePer.Text.IndexOf('.') + 1;
                            // With two or more decimals already typed, no selection and the caret
                            // past the first decimal position, further characters are blocked; for
                            // example, "12.34" has decimalpos 3, so a caret at 5 blocks a digit.
                            if (((txtPTNsePer.Text.Split(Convert.ToChar("."))[1].Length >= 2) && ((txtPTNsePer.SelectedText.Length == 0) && (intPos > decimalpos))))
                            {
                                if (e.KeyChar != 8)
                                {
                                    e.Handled = true;
                                }
                            }
                            // Backspace is always let through, even after the checks above blocked
                            // it.
                            if (e.KeyChar == 8)
                            {
                                e.Handled = false;
                            }
                        }
                        else
                        {
                            Interaction.Beep();
                            e.Handled = true;
                        }
                    }

                    if (txtPTNsePer.Text.Length > 0)
                    {
                        // The limit is checked on the current text with the typed digit appended;
                        // for example, "10" plus "5" gives 105, which is blocked, while "10" plus
                        // "0" gives 100, which is allowed. A key already blocked stays blocked.
                        if (Regex.IsMatch(e.KeyChar.ToString(), "[0-9]"))
                        {
                            string strVal = txtPTNsePer.Text + e.KeyChar.ToString();
                            if (!e.Handled && clsBALCommon.gobjclsFunction.ConvertToDouble(strVal) <= 100)
                            {
                                e.Handled = false;
                            }
                            else
                            {
                                e.Handled = true;
                            }
                        }
                    }
                    // When the whole text is selected (including when it is empty), the key
                    // replaces everything, so it is allowed and overrides the earlier blocks.
                    if (txtPTNsePer.SelectionLength == txtPTNsePer.Text.Length)
                    {
                        e.Handled = false;
                    }
                }
                else
                {
                    // Beeps and swallows the key for anything outside digits, the point and
                    // backspace.
                    Interaction.Beep();
                    e.Handled = true;
                }
            }
            catch (Exception ex)
            {
                // Exceptions are logged through the shorter overload with the form and handler
                // names, and the key event is not rethrown.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ApplicationError, "frmMultiOrderCreate", "txtPTNsePer_Keypress", ex);
            }
        }

        #endregion

        #endregion
    }
}
