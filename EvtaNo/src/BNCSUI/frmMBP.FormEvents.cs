/*
 * Handles the form's closing, activation and input events. On close it detaches the broadcast and
 * other event subscriptions and clears the MDI parent's reference to this form. If
 * F6InvokedFromF1F2 is set, it then returns focus to the quantity field of the order-entry screen
 * named by F6InvokedFromScreen, and it clears that flag afterwards. Activation records this form
 * as the shared active form. The symbol box accepts only letters, digits, backspace and ampersand,
 * and a timer empties the search buffer when it fires.
 */
using RaldeVia.MiraVex;
using RaldeVia.BRAVERELComponentLayer;
using RaldeVia.DrataVex.BcastLib;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using System;
using System.Windows.Forms;

namespace EvtaNo.BNCSUI
{
    public partial class frmMBP : System.Windows.Forms.Form
    {
        #region Private events

        private void frmMBP_FormClosed(object sender, FormClosedEventArgs e)
        {
            try
            {
                // Unsubscribing comes first so that broadcast and other handlers stop reaching a
                // form that is closing.
                this.UnSubscribeBcastEvents();
                this.UnSubscribeEvents();
                clsMain.gobjFrmMdi.gobjfrmMBP = null;

                // Each case checks for null and IsDisposed, so a calling screen that has already
                // closed is skipped. A screen value with no case gets no focus change.
                if (clsBALCommon.gobjclsVariable.F6InvokedFromF1F2)
                {
                    switch (clsBALCommon.gobjclsVariable.F6InvokedFromScreen)
                    {
                        case RaldeVia.MiraVex.clsConstantsEnums.EnumForms.frmOrderEntry:
                            if (clsMain.gobjFrmMdi.gobjfrmOrderEntry != null && !clsMain.gobjFrmMdi.gobjfrmOrderEntry.IsDisposed)
                            {
                                clsMain.gobjFrmMdi.gobjfrmOrderEntry.SetFocusOnQty();
                            }
                            break;

                        case RaldeVia.MiraVex.clsConstantsEnums.EnumForms.frmOrderEntryDrv:
                            if (clsMain.gobjFrmMdi.gobjfrmOrderEntryDrv != null && !clsMain.gobjFrmMdi.gobjfrmOrderEntryDrv.IsDisposed)
                            {
                                clsMain.gobjFrmMdi.gobjfrmOrderEntryDrv.SetFocusOnQty();
                            }
                            break;

                        case RaldeVia.MiraVex.clsConstantsEnums.EnumForms.frmSpreadOrderEntry:
                            if (clsMain.gobjFrmMdi.gobjfrmSpreadOrderEntry != null && !clsMain.gobjFrmMdi.gobjfrmSpreadOrderEntry.IsDisposed)
                            {
                                clsMain.gobjFrmMdi.gobjfrmSpreadOrderEntry.SetFocusOnQty();
                            }
                            break;
                    }
                }

                // The flag is cleared after the switch, so a later close that was not started from
                // those screens does not move focus.
                clsBALCommon.gobjclsVariable.F6InvokedFromF1F2 = false;
            }
            catch (Exception ex)
            {
                // Errors are logged as critical and not rethrown, so the close still completes.
                clsBALCommon.gobjclsFunction.LogInformation(RaldeVia.MiraVex.clsConstantsEnums.EnumLogFOR.UI, "frmMBP", "frmMBP_FormClosing", ex, string.Empty, RaldeVia.MiraVex.clsConstantsEnums.EnumCriticality.CRITICAL, RaldeVia.MiraVex.clsConstantsEnums.EnumRespOutputColor.Black, string.Empty, RaldeVia.MiraVex.clsConstantsEnums.EnumRequestType.ERROR);
            }
        }

        
        private void frmMBP_Activated(object sender, EventArgs e)
        {
            clsBALCommon.gobjclsVariable.ActiveForm = this;
        }

        #region Symbol Search Event

        private void tmrSearchBufferReset_Tick(Object sender, EventArgs e)
        {
            // The timer acts as a one-shot. It discards whatever mstrSearchBuffer holds and stops
            // itself, so collected characters last only until it fires.
            mstrSearchBuffer = string.Empty;
            tmrSearchBufferReset.Stop();
            tmrSearchBufferReset.Enabled = false;
        }
        #endregion
        #endregion

        #region TXTSymbol

        void txtSymbol_Leave(object sender, EventArgs e)
        {
        }

        private void txtSymbol_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                // The error label is cleared on every keypress, including keys that are rejected.
                lblErrMsg.Text = string.Empty;

                // KeyChar is a single character, so the start anchor covers the whole input. For
                // example, 'A', '7', '&' and backspace pass, while '-' or a space sets Handled and
                // the character is dropped.
                if (System.Text.RegularExpressions.Regex.IsMatch(e.KeyChar.ToString(), @"^[a-zA-Z0-9\b&]"))
                {
                    e.Handled = false;
                }
                else
                {
                    e.Handled = true;
                    return;
                }
            }
            catch (Exception ex)
            {
                RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.LogInformation(RaldeVia.MiraVex.clsConstantsEnums.EnumLogFOR.UI, "frmOpenPositions", "frmOpenPositions_txtSecurityId_KeyPress", ex, string.Empty, RaldeVia.MiraVex.clsConstantsEnums.EnumCriticality.LOW, RaldeVia.MiraVex.clsConstantsEnums.EnumRespOutputColor.Black, string.Empty, RaldeVia.MiraVex.clsConstantsEnums.EnumRequestType.ERROR);
            }
        }
        #endregion

        protected override void Dispose(bool disposing)
        {
            // The designer container is disposed only on an explicit Dispose call, not during
            // finalization.
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
