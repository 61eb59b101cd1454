using System;
using System.Windows.Forms;
using System.ComponentModel;
using FarPoint.Win.Spread.CellType;
using RaldeVia.MiraVex;
using FarPoint.Win.Spread;
using RaldeVia.BRAVERELComponentLayer.ExtendedControls;
using RaldeVia.BRAVERELComponentLayer.BRAVERELOrsSocket;

namespace EvtaNo.BNCSUI
{
    public partial class frmAlgoOrderCreater : Form
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.TextBox txtPOVTickSize;
        private System.Windows.Forms.TextBox txtLimitPrice;
        private System.Windows.Forms.TextBox txtVWAPTickSize;
        private System.Windows.Forms.TextBox txtTWAPTickSize;
        private System.Windows.Forms.TextBox txtIcebergTicksize;
        private DateTimePickerEx dtStartTime;
        private DateTimePickerEx dtEndTime;

        private void frmAlgoOrderCreater_FormClosed(object sender, FormClosedEventArgs e)
        {
            try
            {
                UnSubscribeEvents();

                clsUICommon.Win32Helper.SetForegroundWindow(this.Handle);
                clsMain.gobjFrmMdi.ReleaseMyForm(this);
                clsMain.gobjFrmMdi.gobjfrmAlgoOrderCreater = null;
                clsMain.gobjFrmMdi.PopulateControlsForDSA = false;
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.BNCSLOG, "frmAlgoOrderCreater_FormClosing", "frmAlgoOrderCreater_FormClosing", ex);
            }
        }

        private void frmAlgoOrderCreater_Activated(object sender, EventArgs e)
        {
            clsBALCommon.gobjclsVariable.ActiveForm = this;
        }

        private void dtStartTime_ValueChanged(object sender, EventArgs e)
        {

        }

        private void txtLimitPrice_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                double tmpprice = 0.0, temprice = 0.0;
                double dblTickSize = 0.05;

                if (this.Text == "POV")
                {
                    dblTickSize = clsBALCommon.gobjclsFunction.ConvertToDouble(txtPOVTickSize.Text);
                }
                else if (this.Text == "VWAP")
                {
                    dblTickSize = clsBALCommon.gobjclsFunction.ConvertToDouble(txtVWAPTickSize.Text);
                }
                else if (this.Text == "TWAP")
                {
                    dblTickSize = clsBALCommon.gobjclsFunction.ConvertToDouble(txtTWAPTickSize.Text);
                }
                else if (this.Text == "ICEBERG")
                {
                    dblTickSize = clsBALCommon.gobjclsFunction.ConvertToDouble(txtIcebergTicksize.Text);
                }



                if (e.KeyCode == Keys.Up || e.KeyCode == Keys.Down)
                {

                    if (e.KeyCode == Keys.Down)
                    {

                        if (txtLimitPrice.Text != "" && txtLimitPrice.Text != "MKT" && txtLimitPrice.Text != "0")
                        {
                            double.TryParse(txtLimitPrice.Text, out temprice);
                            tmpprice = temprice - dblTickSize;
                            if (tmpprice >= 0)
                            {
                                temprice = tmpprice;
                                txtLimitPrice.Text = temprice.ToString("f2");
                            }
                        }
                    }



                    else if (e.KeyCode == Keys.Up)
                    {
                        if (txtLimitPrice.Text != "MKT")
                        {
                            double.TryParse(txtLimitPrice.Text, out temprice);
                            tmpprice = temprice + dblTickSize;
                            temprice = tmpprice;

                            txtLimitPrice.Text = temprice.ToString("f2");
                        }


                    }
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.BNCSLOG, "txtLimitPrice_KeyDown", "txtLimitPrice_KeyDown", ex);
            }
        }

        private void txtPOVTickSize_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                double tmpprice = 0.0, temprice = 0.0;
                double dblTickSize = 0.05;


                if (e.KeyCode == Keys.Up || e.KeyCode == Keys.Down)
                {

                    if (e.KeyCode == Keys.Down)
                    {

                        if (txtPOVTickSize.Text != "" && txtPOVTickSize.Text != "MKT" && txtPOVTickSize.Text != "0")
                        {
                            double.TryParse(txtPOVTickSize.Text, out temprice);
                            tmpprice = temprice - dblTickSize;
                            if (tmpprice >= 0)
                            {
                                temprice = tmpprice;
                                txtPOVTickSize.Text = temprice.ToString("f2");
                            }
                        }
                    }

                    else if (e.KeyCode == Keys.Up)
                    {
                        if (txtPOVTickSize.Text != "MKT")
                        {
                            double.TryParse(txtPOVTickSize.Text, out temprice);
                            tmpprice = temprice + dblTickSize;
                            temprice = tmpprice;

                            txtPOVTickSize.Text = temprice.ToString("f2");
                        }


                    }
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.BNCSLOG, "txtPOVTickSize_KeyDown", "txtPOVTickSize_KeyDown", ex);
            }
        }

        private void txtTWAPTickSize_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                double tmpprice = 0.0, temprice = 0.0;
                double dblTickSize = 0.05;


                if (e.KeyCode == Keys.Up || e.KeyCode == Keys.Down)
                {

                    if (e.KeyCode == Keys.Down)
                    {

                        if (txtTWAPTickSize.Text != "" && txtTWAPTickSize.Text != "MKT" && txtTWAPTickSize.Text != "0")
                        {
                            double.TryParse(txtTWAPTickSize.Text, out temprice);
                            tmpprice = temprice - dblTickSize;
                            if (tmpprice >= 0)
                            {
                                temprice = tmpprice;
                                txtTWAPTickSize.Text = temprice.ToString("f2");
                            }
                        }
                    }

                    else if (e.KeyCode == Keys.Up)
                    {
                        if (txtTWAPTickSize.Text != "MKT")
                        {
                            double.TryParse(txtTWAPTickSize.Text, out temprice);
                            tmpprice = temprice + dblTickSize;
                            temprice = tmpprice;

                            txtTWAPTickSize.Text = temprice.ToString("f2");
                        }


                    }
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.BNCSLOG, "txtTWAPTickSize_KeyDown", "txtTWAPTickSize_KeyDown", ex);
            }
        }

        private void txtVWAPTickSize_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                double tmpprice = 0.0, temprice = 0.0;
                double dblTickSize = 0.05;


                if (e.KeyCode == Keys.Up || e.KeyCode == Keys.Down)
                {

                    if (e.KeyCode == Keys.Down)
                    {

                        if (txtVWAPTickSize.Text != "" && txtVWAPTickSize.Text != "MKT" && txtVWAPTickSize.Text != "0")
                        {
                            double.TryParse(txtVWAPTickSize.Text, out temprice);
                            tmpprice = temprice - dblTickSize;
                            if (tmpprice >= 0)
                            {
                                temprice = tmpprice;
                                txtVWAPTickSize.Text = temprice.ToString("f2");
                            }
                        }
                    }

                    else if (e.KeyCode == Keys.Up)
                    {
                        if (txtVWAPTickSize.Text != "MKT")
                        {
                            double.TryParse(txtVWAPTickSize.Text, out temprice);
                            tmpprice = temprice + dblTickSize;
                            temprice = tmpprice;

                            txtVWAPTickSize.Text = temprice.ToString("f2");
                        }


                    }
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.BNCSLOG, "txtVWAPTickSize_KeyDown", "txtVWAPTickSize_KeyDown", ex);
            }
        }

        private void txtIcebergTicksize_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                double tmpprice = 0.0, temprice = 0.0;
                double dblTickSize = 0.05;


                if (e.KeyCode == Keys.Up || e.KeyCode == Keys.Down)
                {

                    if (e.KeyCode == Keys.Down)
                    {

                        if (txtIcebergTicksize.Text != "" && txtIcebergTicksize.Text != "MKT" && txtIcebergTicksize.Text != "0")
                        {
                            double.TryParse(txtIcebergTicksize.Text, out temprice);
                            tmpprice = temprice - dblTickSize;
                            if (tmpprice >= 0)
                            {
                                temprice = tmpprice;
                                txtIcebergTicksize.Text = temprice.ToString("f2");
                            }
                        }
                    }

                    else if (e.KeyCode == Keys.Up)
                    {
                        if (txtIcebergTicksize.Text != "MKT")
                        {
                            double.TryParse(txtIcebergTicksize.Text, out temprice);
                            tmpprice = temprice + dblTickSize;
                            temprice = tmpprice;

                            txtIcebergTicksize.Text = temprice.ToString("f2");
                        }


                    }
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.BNCSLOG, "txtIcebergTicksize_KeyDown", "txtIcebergTicksize_KeyDown", ex);
            }
        }

        private void dtStartTime_Enter(object sender, EventArgs e)
        {
            clsBALCommon.gobjclsFunction.SetDateTimePickerFocus((System.Windows.Forms.DateTimePicker)dtStartTime, clsConstantsEnums.DateTimePickerFormat.DATE);
        }

        private void dtEndTime_Enter(object sender, EventArgs e)
        {
            clsBALCommon.gobjclsFunction.SetDateTimePickerFocus((System.Windows.Forms.DateTimePicker)dtEndTime, clsConstantsEnums.DateTimePickerFormat.DATE);
        }



        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
