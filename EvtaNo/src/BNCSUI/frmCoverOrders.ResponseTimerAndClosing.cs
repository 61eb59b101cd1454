/*
 * Runs the order form's wait-for-response timer, its close cleanup and its margin-check button.
 * The timer tick reads the shared mbHoldClicked flag and the Cancel button's enabled state to
 * choose a prompt. While mbHoldClicked is set, the tick re-arms the timer at 75000 ms and clears
 * the flag, so the next tick takes the unload path instead. Each handler logs and swallows its own
 * exceptions rather than throwing them.
 */
using System;
using System.Windows.Forms;
using RaldeVia.MiraVex;

namespace EvtaNo.BNCSUI {
    public partial class frmCoverOrders : Form {
        #region " Common Events"

        /// <summary>
        /// Timer Tick for waitForrespons
        /// </summary>
        private void tmrResp_Tick(object sender, EventArgs e) {
            try {
                string lsBankTypedName;
                lsBankTypedName = cboBankName.Text;
                // The timer is stopped before the modal prompt so that further ticks cannot fire
                // while the prompt is open.
                if ((mbHoldClicked)) {
                    tmrResp.Enabled = false;
                    if (MessageBox.Show("There is no response from " + lsBankTypedName + ".Do you still want to send the order", "OBDAVIO BaNCS Securities Trading", MessageBoxButtons.YesNo) == DialogResult.Yes) {
                        btnOK.Enabled = true;
                    } else {
                        btnCancel.Enabled = true;
                        EnableDisable(true);
                    }
                    // With 75000 ms the next tick comes 75 seconds later, whichever answer was
                    // chosen. Clearing the flag sends that tick to the unload prompt below.
                    tmrResp.Interval = 75000;
                    tmrResp.Enabled = true;
                    mbHoldClicked = false;
                    return;
                }
                // A disabled Cancel button means the form is still waiting. Only OK re-enables
                // Cancel and stops the timer; otherwise the timer keeps running and asks again on
                // every tick.
                if ((!btnCancel.Enabled)) {
                    if (MessageBox.Show("Do you want to Unload Order Entry Screen?", "OBDAVIO BaNCS Securities Trading", MessageBoxButtons.OKCancel) == DialogResult.OK) {
                        btnCancel.Enabled = true;
                        tmrResp.Enabled = false;
                        lblErrMsg.Text = "";
                    }

                } else {
                    btnCancel.Enabled = true;
                    tmrResp.Enabled = false;
                }
            } catch (Exception ex) {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.CLIENT_P_LOG,
                    Name, System.Reflection.MethodBase.GetCurrentMethod().Name, ex, "");
            }
        }

        private void frmCoverOrders_FormClosed(object sender, FormClosedEventArgs e) {
            try {
                // Clears the shared indicator so that its value does not outlive this form.
                clsVariables.lsIndicatorSent = string.Empty;
            } catch (Exception ex) {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.CLIENT_P_LOG,
                    Name, System.Reflection.MethodBase.GetCurrentMethod().Name, ex, "");
            }
        }

        private void btnKnowYourMargin_Click(object sender, EventArgs e) {
            try {
                string lsErrorMessage = string.Empty;
                lblErrMsg.Text = "";
                // If validation fails, the handler returns before any request is sent and moves
                // focus back to the security field.
                if (!clsBALCommon.gobjclsFunction.ValidateSecurity(
txtSecurityId.Text, cboInstrument.Text,
txtExpDate.Text, cboOptType.Text.Trim(),
txtStkPrc.Text.Trim(), cboExchId.Text,
ref lsErrorMessage)) {
                    txtSecurityId.Focus();
                    lblErrMsg.Text = "Invalid security";
                    return;
                }
                SendKnowYourMarginReq();
                EnableDisable(true);
            } catch (Exception ex) {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.CLIENT_P_LOG,
                    Name, System.Reflection.MethodBase.GetCurrentMethod().Name, ex, "");
            }

        }
        #endregion " Common Events"
    }
}
