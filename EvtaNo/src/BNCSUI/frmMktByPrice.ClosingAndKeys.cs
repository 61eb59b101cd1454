/*
 * Handles closing and keyboard behaviour of the market-by-price form, and routes its shortcuts to
 * the MDI parent's menu handlers. Double-clicks on the NSE depth grids hand off through the
 * MBP_SIM_TO_ORDERS delegate, and function keys go to the parent's menu click methods after a
 * user-type check. Closing goes through UnloadForm. It either returns focus to the order-entry
 * screen that opened this form, tracked by the shared F6InvokedFromF1F2 and F6InvokedFromScreen
 * values, or releases the form from the parent, and then closes it. The closing handlers clear the
 * parent's gobjfrmMktByPrice reference and detach broadcast and other event subscriptions, and
 * Activated records this form as the shared ActiveForm.
 */
namespace EvtaNo.BNCSUI
{
    using RaldeVia.DrataVex.BcastLib;
    using RaldeVia.MiraVex;
    using FarPoint.Win.Spread;
    using FarPoint.Win.Spread.CellType;
    using System;
    using System.Security.Permissions;
    using System.Windows.Forms;

    public partial class frmMktByPrice : System.Windows.Forms.Form
    {
        /// <summary>
        /// Double-clicking the NSE buy-side grid sends an F2 key with the SELL side through the
        /// delegate. The exchange field is set first so later handlers see NSE. BeginInvoke runs
        /// the delegate asynchronously with no callback or state, and nothing happens if no handler
        /// is attached.
        /// </summary>
        private void fpNSEBuy_CellDoubleClick(object sender, FarPoint.Win.Spread.CellClickEventArgs e)
        {
            msExchangeInConsideration = "NSE";
            if (MBP_SIM_TO_ORDERS != null)
            {
                MBP_SIM_TO_ORDERS.BeginInvoke(sender, new KeyEventArgs(Keys.F2), clsConstantsEnums.EnumMBP.NSE, clsConstantsEnums.EnumOrderSide.SELL, null, null);
            }
        }

        /// <summary>
        /// Mirrors the buy-grid handler: the sell-side grid sends F1 with the BUY side.
        /// </summary>
        private void fpNSESell_CellDoubleClick(object sender, FarPoint.Win.Spread.CellClickEventArgs e)
        {
            msExchangeInConsideration = "NSE";
            if (MBP_SIM_TO_ORDERS != null)
            {
                MBP_SIM_TO_ORDERS.BeginInvoke(sender, new KeyEventArgs(Keys.F1), clsConstantsEnums.EnumMBP.NSE, clsConstantsEnums.EnumOrderSide.BUY, null, null);
            }
        }

        private void frmMktByPrice_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                UnloadForm();
            }
            // Escape and Alt+F4 both close through UnloadForm, and for Alt+F4 the key press is
            // suppressed before closing.
            if (e.Alt == true)
            {
                if (e.KeyCode == Keys.F4)
                {
                    e.SuppressKeyPress = true;
                    UnloadForm();
                }
                if (e.KeyCode == Keys.F6)
                {
                    // An operator user with no client selected, or a user of type 'Q', gets no
                    // net-position screen. The same check appears in frmMktByPrice_KeyUp.
                    if (clsBALCommon.gobjclsLogin.UserType == clsBALCommon.gobjclsVariable.OPERATOR_SPEEDEX_USER)
                    {
                        if ((clsVariables.gstrClientId == string.Empty) || (clsVariables.gstrClientId == null))
                        {
                            return;
                        }
                    }
                    if (clsBALCommon.gobjclsLogin.UserType == 'Q')
                    {
                        return;
                    }
                    e.SuppressKeyPress = true;
                    clsMain.gobjFrmMdi.mnuNetPosition_Click(sender, e);
                }
            }
        }

        private void btnClose_Click(System.Object sender, System.EventArgs e)
        {
            UnloadForm();
        }
        /// <summary>
        /// UnloadForm() call when Form is being closed.
        /// </summary>
        public void UnloadForm()
        {
            // Any exception here is logged with ERROR criticality rather than rethrown, so a
            // failure while closing does not propagate to the caller.
            try
            {
                // When this form was opened by F6 from an order-entry screen, focus goes back to
                // that screen's quantity field instead of releasing the form. A screen that is
                // null or already disposed is skipped, and any other screen value leaves focus
                // where it is.
                if (clsBALCommon.gobjclsVariable.F6InvokedFromF1F2 == true)
                {
                    switch (clsBALCommon.gobjclsVariable.F6InvokedFromScreen)
                    {
                        case RaldeVia.MiraVex.clsConstantsEnums.EnumForms.Order_Entry:
                            if (clsMain.gobjFrmMdi.gobjfrmOrderEntry == null || clsMain.gobjFrmMdi.gobjfrmOrderEntry.IsDisposed == true)
                            {
                                break;
                            }
                            clsMain.gobjFrmMdi.gobjfrmOrderEntry.SetFocusOnQty();
                            break;
                        case RaldeVia.MiraVex.clsConstantsEnums.EnumForms.Order_Entry_Derivative:
                            if (clsMain.gobjFrmMdi.gobjfrmOrderEntryDrv == null || clsMain.gobjFrmMdi.gobjfrmOrderEntryDrv.IsDisposed == true)
                            {
                                break;
                            }
                            clsMain.gobjFrmMdi.gobjfrmOrderEntryDrv.SetFocusOnQty();
                            break;
                        case RaldeVia.MiraVex.clsConstantsEnums.EnumForms.SpreadOrderEntry:
                            if (clsMain.gobjFrmMdi.gobjfrmSpreadOrderEntry == null || clsMain.gobjFrmMdi.gobjfrmSpreadOrderEntry.IsDisposed == true)
                            {
                                break;
                            }
                            clsMain.gobjFrmMdi.gobjfrmSpreadOrderEntry.SetFocusOnQty();
                            break;
                    }

                }
                else
                {
                    // Only a form that was not opened from order entry is released from the MDI
                    // parent.
                    clsMain.gobjFrmMdi.ReleaseMyForm(this);
                }
                this.Close();
                // The parent's reference is cleared so it no longer points at the closed form. The
                // F6 flag is reset so a later close does not send focus back to the old
                // order-entry screen.
                clsMain.gobjFrmMdi.gobjfrmMktByPrice = null;
                clsBALCommon.gobjclsVariable.F6InvokedFromF1F2 = false;
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.BRAVEREL, "frmMktByPrice", "UnloadForm", ex, "", clsConstantsEnums.EnumCriticality.ERROR, clsConstantsEnums.EnumRespOutputColor.BLACK, "");
            }
        }
        private void frnMktByPrice_FormClosing(System.Object sender, System.Windows.Forms.FormClosingEventArgs e)
        {
            // Clears the parent's reference as soon as closing starts, whichever path started it.
            clsMain.gobjFrmMdi.gobjfrmMktByPrice = null;
        }
        private void lblErrMsg_MouseMove(object sender, MouseEventArgs e)
        {
            try
            {
                // Moving the mouse over the error label clears its message.
                lblErrMsg.Text = string.Empty;
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.BRAVEREL, "frmMktByPrice", "lblErrMsg_MouseMove", ex, "", clsConstantsEnums.EnumCriticality.ERROR, clsConstantsEnums.EnumRespOutputColor.BLACK, "");
            }
        }

        private void grpNSE_Enter(object sender, EventArgs e)
        {

        }

        private void frmMktByPrice_FormClosed(object sender, FormClosedEventArgs e)
        {
            try
            {
                // Detaches from both exchanges' broadcasts and from the form's other events first,
                // so incoming updates are no longer delivered to a closed form.
                UnSubscribeBcastEvents("NSE");
                UnSubscribeBcastEvents("BSE");
                this.UnSubscribeEvents();
                clsMain.gobjFrmMdi.gobjfrmMktByPrice = null;
                // Repeats UnloadForm's focus return, so a close that does not go through
                // UnloadForm still sends focus back to the order-entry screen that opened this
                // form.
                if (clsBALCommon.gobjclsVariable.F6InvokedFromF1F2 == true)
                {
                    switch (clsBALCommon.gobjclsVariable.F6InvokedFromScreen)
                    {
                        case RaldeVia.MiraVex.clsConstantsEnums.EnumForms.Order_Entry:
                            if (clsMain.gobjFrmMdi.gobjfrmOrderEntry == null || clsMain.gobjFrmMdi.gobjfrmOrderEntry.IsDisposed == true)
                            {
                                break;
                            }
                            clsMain.gobjFrmMdi.gobjfrmOrderEntry.SetFocusOnQty();
                            break;
                        case RaldeVia.MiraVex.clsConstantsEnums.EnumForms.Order_Entry_Derivative:
                            if (clsMain.gobjFrmMdi.gobjfrmOrderEntryDrv == null || clsMain.gobjFrmMdi.gobjfrmOrderEntryDrv.IsDisposed == true)
                            {
                                break;
                            }
                            clsMain.gobjFrmMdi.gobjfrmOrderEntryDrv.SetFocusOnQty();
                            break;
                        case RaldeVia.MiraVex.clsConstantsEnums.EnumForms.SpreadOrderEntry:
                            if (clsMain.gobjFrmMdi.gobjfrmSpreadOrderEntry == null || clsMain.gobjFrmMdi.gobjfrmSpreadOrderEntry.IsDisposed == true)
                            {
                                break;
                            }
                            clsMain.gobjFrmMdi.gobjfrmSpreadOrderEntry.SetFocusOnQty();
                            break;
                    }

                }
                clsBALCommon.gobjclsVariable.F6InvokedFromF1F2 = false;
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.BRAVEREL, "frmMktByPrice", "frmMktByPrice_FormClosed", ex, "", clsConstantsEnums.EnumCriticality.ERROR, clsConstantsEnums.EnumRespOutputColor.BLACK, "");
            }
        }

        private void frmMktByPrice_Activated(object sender, EventArgs e)
        {
            // Records this form as the shared active form each time it is activated.
            clsBALCommon.gobjclsVariable.ActiveForm = this;

            // Any exchange value other than NSE selects BSE. The chosen buy grid is reset to its
            // first row and given focus, so keyboard navigation starts there.
            if (clsBALCommon.gobjclsVariable.UserExchange == "NSE")
            {
                msExchangeInConsideration = "NSE";
                fpNSEBuy_Sheet1.ActiveRowIndex = 0;
                fpNSEBuy.Focus();
            }
            else
            {
                msExchangeInConsideration = "BSE";
                fpBSEBuy_Sheet1.ActiveRowIndex = 0;
                fpBSEBuy.Focus();
            }
        }

        private void frmMktByPrice_KeyUp(object sender, KeyEventArgs e)
        {
            // Key-up shortcuts use the same check as Alt+F6 in KeyDown: an operator with no
            // client, or a 'Q' user, gets none of them.
            if (clsBALCommon.gobjclsLogin.UserType == clsBALCommon.gobjclsVariable.OPERATOR_SPEEDEX_USER)
            {
                if ((clsVariables.gstrClientId == string.Empty) || (clsVariables.gstrClientId == null))
                {
                    return;
                }
            }
            if (clsBALCommon.gobjclsLogin.UserType == 'Q')
            {
                return;
            }
            // Branches are tested in order, and the function-key tests ignore modifiers, so Alt+F1
            // still opens buy. Keys.Add and Keys.Subtract are the numeric keypad plus and minus,
            // which also open buy and sell.
            if (e.KeyCode == Keys.F1 || e.KeyCode == Keys.Add)
            {
                clsMain.gobjFrmMdi.mnuBuy_Click(sender, e);
            }
            else if (e.KeyCode == Keys.F2 || e.KeyCode == Keys.Subtract)
            {
                clsMain.gobjFrmMdi.mnuSell_Click(sender, e);
            }
            else if (e.KeyCode == Keys.F3)
            {
                clsMain.gobjFrmMdi.mnuPendingOrders_Click(sender, e);
            }
            else if (e.KeyCode == Keys.F8)
            {
                clsMain.gobjFrmMdi.mnuPreviousTrades_Click(sender, e);
            }
            else if (e.KeyCode == Keys.F7)
            {
                clsMain.gobjFrmMdi.mnuActivityLog_Click(sender, e);
            }
            else if (e.Alt && e.KeyCode == Keys.F6)
            {
                clsMain.gobjFrmMdi.mnuNetPosition_Click(sender, e);
            }

        }

        protected override void Dispose(bool disposing)
        {
            // Disposes the designer's component container only on an explicit dispose, then lets
            // the base form release its own resources.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
