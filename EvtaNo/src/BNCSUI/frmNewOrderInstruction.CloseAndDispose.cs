/*
 * Runs cleanup for the order form: when it closes, the window is brought to the foreground, the
 * MDI parent releases it and the parent's reference to it is cleared. It also applies date
 * formatting when the expiry picker gets focus and disposes the designer components.
 */
using System;
using System.Reflection;
using System.Windows.Forms;
using RaldeVia.MiraVex;


namespace EvtaNo.BNCSUI
{
    /// <summary>
    /// Frame to capture or modify the active order.
    /// </summary>
    public partial class frmNewOrderInstruction : Form
    {
        
        private void frmNewOrderInstruction_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Any failure in these steps is logged here and not rethrown, so an error never
            // interrupts the close.
            try
            {
                //Set current frame to foreground...
                clsUICommon.Win32Helper.SetForegroundWindow(this.Handle);
                //Release the allocated frame...
                clsMain.gobjFrmMdi.ReleaseMyForm(this);
                //To release form object reference...
                clsMain.gobjFrmMdi.gobjfrmNewOrderInstruction = null;

            }
            catch (Exception ex)
            {
                RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ERROR_LOG, MethodBase.GetCurrentMethod().Name, string.Empty, ex,
                                                                    string.Empty, clsConstantsEnums.EnumCriticality.Normal, clsConstantsEnums.EnumRespOutputColor.Red, string.Empty, clsConstantsEnums.EnumRequestType.Record);

            }

        }

        private void dtpExpiryDate_Enter(object sender, EventArgs e)
        {
            // Shows the expiry picker in the date format when it gets focus.
            RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.SetDateTimePickerFocus(dtpExpiryDate, clsConstantsEnums.DateTimePickerFormat.Dateformat);

        }

        protected override void Dispose(bool disposing)
        {
            // The components container may be null, so it is disposed only when present and only
            // on an explicit dispose.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
