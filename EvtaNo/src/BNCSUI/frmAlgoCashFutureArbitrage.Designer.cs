using System.Windows.Forms;
using System;
using System.Linq;
using Microsoft.VisualBasic;
using FarPoint.Win;
using FarPoint.Win.Spread;
using RaldeVia.MiraVex;

namespace EvtaNo.BNCSUI
{
    public partial class frmAlgoCashFutureArbitrage : System.Windows.Forms.Form
    {
        #region "Events"

        private void txtTargetPriceDiff_Enter(object sender, System.EventArgs e)
        {
            try
            {
                // Highlight the text.
                txtTargetPriceDiff.SelectAll();
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.APPLICATION, GetType().Name, System.Reflection.MethodInfo.GetCurrentMethod().Name, ex);
            }
        }

        private void txtTargetPriceDiff_Leave(object sender, System.EventArgs e)
        {
            try
            {
                if (clsBALCommon.gobjclsFunction.ConvertToDouble(txtMinTargetPriceDiff.Text) > clsBALCommon.gobjclsFunction.ConvertToDouble(txtTargetPriceDiff.Text))
                {
                    lblErrorMsg.Text = "Target Price Diff. cannot be less than Min. Target Price Diff.";
                }
                else
                {
                    lblErrorMsg.Text = "";
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.APPLICATION, GetType().Name, System.Reflection.MethodInfo.GetCurrentMethod().Name, ex);
            }
        }

        private void txtTargetPriceDiff_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            try
            {
                if ((Strings.Asc(e.KeyChar) == 45 | ((Strings.Asc(e.KeyChar) >= 48 && Strings.Asc(e.KeyChar) <= 57) | (Strings.Asc(e.KeyChar) == 46 | Strings.Asc(e.KeyChar) == 8))))
                {
                    if (txtTargetPriceDiff.Text.Contains("."))
                    {
                        if (e.KeyChar == Convert.ToChar("."))
                        {
                            Interaction.Beep();
                            e.Handled = true;
                        }

                        if (txtTargetPriceDiff.Text.Split(Convert.ToChar("."))[1].Length >= 2 & txtTargetPriceDiff.SelectionLength != txtTargetPriceDiff.Text.Length)
                        {
                            Interaction.Beep();
                            e.Handled = true;
                        }
                        if (e.KeyChar == Convert.ToChar(8))
                        {
                            e.Handled = false;
                        }
                    }

                    if (txtTargetPriceDiff.Text.Contains("-"))
                    {
                        if (e.KeyChar == Convert.ToChar("-"))
                        {
                            Interaction.Beep();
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
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.APPLICATION, GetType().Name, System.Reflection.MethodInfo.GetCurrentMethod().Name, ex);
            }
        }

        private void txtMinTargetPriceDiff_TextChanged(object sender, System.EventArgs e)
        {
            try
            {
                if (txtMinTargetPriceDiff.Text != "")
                {
                    if (clsBALCommon.gobjclsFunction.ConvertToDouble(txtMinTargetPriceDiff.Text) > clsBALCommon.gobjclsFunction.ConvertToDouble(txtTargetPriceDiff.Text))
                    {
                        lblErrorMsg.Text = "Min. Target Price Diff. cannot be greater than Target Price Diff.";
                    }
                    else
                    {
                        lblErrorMsg.Text = "";
                    }
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.APPLICATION, GetType().Name, System.Reflection.MethodInfo.GetCurrentMethod().Name, ex);
            }
        }

        private void txtMinTargetPriceDiff_Enter(object sender, System.EventArgs e)
        {
            try
            {
                // Highlight the text.
                txtMinTargetPriceDiff.SelectAll();
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.APPLICATION, GetType().Name, System.Reflection.MethodInfo.GetCurrentMethod().Name, ex);
            }
        }

        private void txtMinTargetPriceDiff_Leave(object sender, System.EventArgs e)
        {
            try
            {
                if (clsBALCommon.gobjclsFunction.ConvertToDouble(txtMinTargetPriceDiff.Text) > clsBALCommon.gobjclsFunction.ConvertToDouble(txtTargetPriceDiff.Text))
                {
                    lblErrorMsg.Text = "Min. Target Price Diff. cannot be more than Target Price Diff.";
                }
                else
                {
                    lblErrorMsg.Text = "";
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.APPLICATION, GetType().Name, System.Reflection.MethodInfo.GetCurrentMethod().Name, ex);
            }
        }

        private void txtMinTargetPriceDiff_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            try
            {
                if ((Strings.Asc(e.KeyChar) == 45 | ((Strings.Asc(e.KeyChar) >= 48 && Strings.Asc(e.KeyChar) <= 57) | (Strings.Asc(e.KeyChar) == 46 | Strings.Asc(e.KeyChar) == 8))))
                {
                    if (txtMinTargetPriceDiff.Text.Contains("."))
                    {
                        if (e.KeyChar == Convert.ToChar("."))
                        {
                            Interaction.Beep();
                            e.Handled = true;
                        }

                        if (txtMinTargetPriceDiff.Text.Split(Convert.ToChar("."))[1].Length >= 2 & txtMinTargetPriceDiff.SelectionLength != txtMinTargetPriceDiff.Text.Length)
                        {
                            Interaction.Beep();
                            e.Handled = true;
                        }
                        if (e.KeyChar == Convert.ToChar(8))
                        {
                            e.Handled = false;
                        }
                    }
                    if (txtMinTargetPriceDiff.Text.Contains("-"))
                    {
                        if (e.KeyChar == Convert.ToChar("-"))
                        {
                            Interaction.Beep();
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
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.APPLICATION, GetType().Name, System.Reflection.MethodInfo.GetCurrentMethod().Name, ex);
            }
        }

        private void txtMaxOrderQty_Enter(object sender, System.EventArgs e)
        {
            try
            {
                // Highlight the text.
                txtMaxOrderQty.SelectAll();
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.APPLICATION, GetType().Name, System.Reflection.MethodInfo.GetCurrentMethod().Name, ex);
            }
        }

        private void txtMaxOrderQty_TextChanged(object sender, System.EventArgs e)
        {
            try
            {
                if (clsBALCommon.gobjclsFunction.ConvertToDouble(txtMaxOrderQty.Text) != 0)
                {
                    if (clsBALCommon.gobjclsFunction.ConvertToDouble(txtMaxOrderQty.Text) > clsBALCommon.gobjclsFunction.ConvertToDouble(txtTotalQty.Text))
                    {
                        txtMaxOrderQty.Text = txtTotalQty.Text;
                        lblErrorMsg.Text = "Max Order Qty can not be greater than Total Qty";
                    }
                    else
                    {
                        lblErrorMsg.Text = "";
                    }
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.APPLICATION, GetType().Name, System.Reflection.MethodInfo.GetCurrentMethod().Name, ex);
            }
        }

        private void txtMaxOrderQty_Leave(object sender, System.EventArgs e)
        {
            try
            {
                if (clsBALCommon.gobjclsFunction.ConvertToDouble(txtMaxOrderQty.Text) != 0)
                {
                    txtMaxOrderQty.Text = Convert.ToString(Math.Truncate(clsBALCommon.gobjclsFunction.ConvertToDouble(txtMaxOrderQty.Text) / ldMktLotSize) * ldMktLotSize);
                    if (clsBALCommon.gobjclsFunction.ConvertToDouble(txtMaxOrderQty.Text) > ldFreezeQty)
                    {
                        txtMaxOrderQty.Text = ldFreezeQty.ToString();
                        lblErrorMsg.Text = "Max Order Qty changed to Freeze Qty";
                    }
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.APPLICATION, GetType().Name, System.Reflection.MethodInfo.GetCurrentMethod().Name, ex);
            }
        }

        private void txtAutoAggressionMonitoringInterval_Enter(object sender, System.EventArgs e)
        {
            try
            {
                // Highlight the text.
                txtAutoAggressionMonitoringInterval.SelectAll();
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.APPLICATION, GetType().Name, System.Reflection.MethodInfo.GetCurrentMethod().Name, ex);
            }
        }

        private void txtWaitTime_Enter(object sender, System.EventArgs e)
        {
            try
            {
                // Highlight the text.
                txtWaitTime.SelectAll();
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.APPLICATION, GetType().Name, System.Reflection.MethodInfo.GetCurrentMethod().Name, ex);
            }
        }

        private void txtFactorofLeg2Per_TextChanged(object sender, System.EventArgs e)
        {
            try
            {
                if (txtFactorofLeg2Per.Text.Trim() != "")
                {
                    if (clsBALCommon.gobjclsFunction.ConvertToDouble(txtFactorofLeg2Per.Text) > 100 | clsBALCommon.gobjclsFunction.ConvertToDouble(txtFactorofLeg2Per.Text) < 0.01)
                    {
                        lblErrorMsg.Text = "Factor of Leg 2(%) should be between .01 to 100";
                    }
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.APPLICATION, GetType().Name, System.Reflection.MethodInfo.GetCurrentMethod().Name, ex);
            }
        }

        private void txtFactorofLeg2Per_Enter(object sender, System.EventArgs e)
        {
            try
            {
                // Highlight the text.
                txtFactorofLeg2Per.SelectAll();
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.APPLICATION, GetType().Name, System.Reflection.MethodInfo.GetCurrentMethod().Name, ex);
            }
        }

        private void txtFactorofLeg2Per_Leave(object sender, System.EventArgs e)
        {
            try
            {
                if (clsBALCommon.gobjclsFunction.ConvertToDouble(txtFactorofLeg2Per.Text) == 0)
                {
                    lblErrorMsg.Text = "Factor of Leg 2 % cannot be 0";
                }
                else
                {
                    lblErrorMsg.Text = "";
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.APPLICATION, GetType().Name, System.Reflection.MethodInfo.GetCurrentMethod().Name, ex);
            }
        }

        private void txtFactorofLeg2Per_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            try
            {
                if (((Strings.Asc(e.KeyChar) >= 48 && Strings.Asc(e.KeyChar) <= 57) | (Strings.Asc(e.KeyChar) == 46 | Strings.Asc(e.KeyChar) == 8)))
                {
                    if (txtFactorofLeg2Per.Text.Contains("."))
                    {
                        if (e.KeyChar == Convert.ToChar("."))
                        {
                            Interaction.Beep();
                            e.Handled = true;
                        }

                        if (txtFactorofLeg2Per.Text.Split(Convert.ToChar("."))[1].Length >= 2 & txtFactorofLeg2Per.SelectionLength != txtFactorofLeg2Per.Text.Length)
                        {
                            Interaction.Beep();
                            e.Handled = true;
                        }
                        if (e.KeyChar == Convert.ToChar(8))
                        {
                            e.Handled = false;
                        }
                    }
                    else if (txtFactorofLeg2Per.Text.Length >= 2)
                    {
                        if (Strings.Asc(e.KeyChar) == 8 | (e.KeyChar == Convert.ToChar(".") & txtFactorofLeg2Per.Text.Length < 3 | txtFactorofLeg2Per.Text.Length < 3 & txtFactorofLeg2Per.SelectionLength > 0 | txtFactorofLeg2Per.Text.Length == 3 & txtFactorofLeg2Per.SelectionLength > 1))
                        {
                            e.Handled = false;
                        }
                        else if (txtFactorofLeg2Per.Text == "10" & e.KeyChar == Convert.ToChar("0"))
                        {
                            e.Handled = false;
                        }
                        else
                        {
                            Interaction.Beep();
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
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.APPLICATION, GetType().Name, System.Reflection.MethodInfo.GetCurrentMethod().Name, ex);
            }
        }

        private void txtThresholdQty_Enter(object sender, System.EventArgs e)
        {
            try
            {
                // Highlight the text.
                txtThresholdQty.SelectAll();
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.APPLICATION, GetType().Name, System.Reflection.MethodInfo.GetCurrentMethod().Name, ex);
            }
        }

        private void txtThresholdQty_Leave(object sender, System.EventArgs e)
        {
            try
            {
                if (txtThresholdQty.Text.Trim() != "")
                {
                    if (clsBALCommon.gobjclsFunction.ConvertToDouble(txtThresholdQty.Text) == 0)
                    {
                        lblErrorMsg.Text = "Threshold Qty % cannot be 0";
                    }
                    else
                    {
                        lblErrorMsg.Text = "";
                    }
                }

            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.APPLICATION, GetType().Name, System.Reflection.MethodInfo.GetCurrentMethod().Name, ex);
            }
        }

        private void txtThresholdQty_TextChanged(object sender, System.EventArgs e)
        {
            try
            {
                if (txtThresholdQty.Text.Trim() != "")
                {
                    if (clsBALCommon.gobjclsFunction.ConvertToDouble(txtThresholdQty.Text) > 100 | clsBALCommon.gobjclsFunction.ConvertToDouble(txtThresholdQty.Text) < 0.01)
                    {
                        lblErrorMsg.Text = "Threshold Qty % should be between .01 to 100";
                    }
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.APPLICATION, GetType().Name, System.Reflection.MethodInfo.GetCurrentMethod().Name, ex);
            }
        }

        private void txtThresholdQty_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            try
            {
                if (((Strings.Asc(e.KeyChar) >= 48 && Strings.Asc(e.KeyChar) <= 57) | (Strings.Asc(e.KeyChar) == 46 | Strings.Asc(e.KeyChar) == 8)))
                {
                    if (txtThresholdQty.Text.Contains("."))
                    {
                        if (e.KeyChar == Convert.ToChar("."))
                        {
                            Interaction.Beep();
                            e.Handled = true;
                        }

                        if (txtThresholdQty.Text.Split(Convert.ToChar("."))[1].Length >= 2 & txtThresholdQty.SelectionLength != txtThresholdQty.Text.Length)
                        {
                            Interaction.Beep();
                            e.Handled = true;
                        }
                        if (e.KeyChar == Convert.ToChar(8))
                        {
                            e.Handled = false;
                        }
                    }
                    else if (txtThresholdQty.Text.Length >= 2)
                    {
                        if (Strings.Asc(e.KeyChar) == 8 | (e.KeyChar == Convert.ToChar(".") & txtThresholdQty.Text.Length < 3 | txtThresholdQty.Text.Length < 3 & txtThresholdQty.SelectionLength > 0 | txtThresholdQty.Text.Length == 3 & txtThresholdQty.SelectionLength > 1))
                        {
                            e.Handled = false;
                        }
                        else if (txtThresholdQty.Text == "10" & e.KeyChar == Convert.ToChar("0"))
                        {
                            e.Handled = false;
                        }
                        else
                        {
                            Interaction.Beep();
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
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.APPLICATION, GetType().Name, System.Reflection.MethodInfo.GetCurrentMethod().Name, ex);
            }
        }

        private void txtVisibleCashQty_Enter(object sender, System.EventArgs e)
        {
            try
            {
                txtVisibleCashQty.SelectAll();
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.APPLICATION, GetType().Name, System.Reflection.MethodInfo.GetCurrentMethod().Name, ex);
            }
        }

        private void txtVisibleCashQty_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            try
            {
                if (((Strings.Asc(e.KeyChar) >= 48 && Strings.Asc(e.KeyChar) <= 57) | (Strings.Asc(e.KeyChar) == 46 | Strings.Asc(e.KeyChar) == 8)))
                {
                    if (txtVisibleCashQty.Text.Contains("."))
                    {
                        if (e.KeyChar == Convert.ToChar("."))
                        {
                            Interaction.Beep();
                            e.Handled = true;
                        }

                        if (txtVisibleCashQty.Text.Split(Convert.ToChar("."))[1].Length >= 2)
                        {
                            if (txtVisibleCashQty.SelectionLength > 0)
                            {
                                e.Handled = false;
                            }
                            else
                            {
                                Interaction.Beep();
                                e.Handled = true;
                            }
                        }
                        if (e.KeyChar == Convert.ToChar(8))
                        {
                            e.Handled = false;
                        }
                    }
                    else if (txtVisibleCashQty.Text.Length >= 2)
                    {
                        if (Strings.Asc(e.KeyChar) == 8 | e.KeyChar == Convert.ToChar(".") | txtVisibleCashQty.SelectionLength == txtVisibleCashQty.Text.Length)
                        {
                            e.Handled = false;
                        }
                        else
                        {
                            Interaction.Beep();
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
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.APPLICATION, GetType().Name, System.Reflection.MethodInfo.GetCurrentMethod().Name, ex);
            }
        }

        #endregion
    }
}
