/*
 * Finishes the multi-order slice save when its background worker completes, refreshes the
 * remaining quantity and blotter state, pads one time-interval text box on leave, and releases
 * designer components on dispose. On success, the completion handler reads the outstanding and
 * already-sliced quantities from the blotter form, shows what is left, then updates the blotter,
 * restarts the slice timer and closes this form in that order.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using RaldeVia.MiraVex;
using Microsoft.VisualBasic;
using static RaldeVia.MiraVex.clsBALCommon;
using static RaldeVia.MiraVex.clsConstantsEnums;
using DateTime = System.DateTime; // not clsConstantsEnums.DateTime, the "Datetime" column name

namespace EvtaNo.BNCSUI
{
    public partial class frmMultiOrdCreate : Form
    {
        private void bwSaveSlices_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            try
            {
                double remQtyToConvert;
                double Slice_Qty;

                // Re-enabled on both the cancelled and the completed path, so the form is usable
                // again however the worker ended.
                pnlFrmComponent.Enabled = true;

                if (e.Cancelled == true)
                {
                    if (mobjControlToFocus == ControlsToFocus.txtCustID)
                        txtCustId.Focus();
                }
                else
                {
                    ClearRows();

                    gobjclsFunction.MessageBoxShow("Orders are saved", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    // Remaining quantity is outstanding minus already sliced, e.g. 1000
                    // outstanding and 600 sliced leaves 400; the outstanding value passes through
                    // ConvertToInt first.
                    remQtyToConvert = gobjclsFunction.ConvertToInt(clsMain.gobjFrmMdi.gobjfrmBlotter.OI_OutstandingQty(_snapshot.OIB_ID).ToString());
                    Slice_Qty = clsMain.gobjFrmMdi.gobjfrmBlotter.GetSlicedQty(_snapshot.OIB_ID.ToString());
                    remQtyToConvert = remQtyToConvert - Slice_Qty;
                    // Zero or negative results, such as 500 outstanding with 600 sliced, are shown
                    // and stored as 0.
                    if (remQtyToConvert > 0)
                    {
                        txtOutQuantity.Text = remQtyToConvert.ToString();
                        _snapshot.Quantity = gobjclsFunction.ConvertToDouble(remQtyToConvert.ToString());
                    }
                    else
                    {
                        txtOutQuantity.Text = "0";
                        _snapshot.Quantity = 0;
                    }
                    // Blotter status and the slice timer are refreshed only after the new quantity
                    // is stored, and the form is closed last.
                    clsMain.gobjFrmMdi.gobjfrmBlotter.UpdateBlotterStatusAfterSlicing(_snapshot.OIB_ID.ToString());
                    clsMain.gobjFrmMdi.StartSliceThreadingTimer();
                    btnClose_Click(this, new EventArgs());    
                }
            }
            catch (Exception ex)
            {
                // Any failure in the completion steps is only logged, so the remaining steps are
                // skipped without telling the user.
                gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.TextLogs, "frmMultiOrderCreate", "bwSaveSlices_RunWorkerCompleted", ex, string.Empty,
                    clsConstantsEnums.EnumCriticality.Low, clsConstantsEnums.EnumRespOutputColor.Red, "To be decided", clsConstantsEnums.EnumRequestType.UserRequest);
            }
        }
      
#region "Events"

#region "Click"


        private void txtVTIntMin_Leave(object sender, EventArgs e)
        {
            try
            {
                // Runs only when Search_Decimal finds a decimal point; if the one character after
                // it is 3 with no second digit, a 0 is appended, so "10.3" becomes "10.30" while
                // "10.35" and "10.4" are left unchanged.
                if (gobjclsFunction.Search_Decimal(txtVTIntMin.Text) != -1)
                {
                    if (gobjclsFunction.ConvertToLong(Strings.Mid(txtVTIntMin.Text, gobjclsFunction.Search_Decimal(txtVTIntMin.Text) + 1, 1)) == 3)
                    {
                        if (Strings.Len(Strings.Mid(txtVTIntMin.Text, gobjclsFunction.Search_Decimal(txtVTIntMin.Text) + 1, 2)) < 2)
                        {
                            txtVTIntMin.Text = txtVTIntMin.Text + 0.ToString();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.TextLogs,"","txtVTIntMin_Leave",ex,"",clsConstantsEnums.EnumCriticality.Default,EnumRespOutputColor.Red,DateTime.Now.ToString(),clsConstantsEnums.EnumRequestType.UserRequest);
            }
        }

        private void tbMultiOrd_Selected(object sender, TabControlEventArgs e)
        {

        }
        #endregion //Click
        #region "Transaction"

      
        #endregion //Transaction
#endregion //Events

        protected override void Dispose(bool disposing)
        {
            // Disposes the designer components container only on an explicit dispose, not during
            // finalization.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
