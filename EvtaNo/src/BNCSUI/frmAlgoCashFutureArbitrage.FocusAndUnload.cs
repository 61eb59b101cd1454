/*
 * Enables or disables groups of controls on this arbitrage form, puts focus on the first quantity
 * box for the chosen strategy, and tears the form down. Cancel goes through UnloadForm, which
 * unsubscribes events, stops the unload timer, hands the form back to the MDI parent, closes it
 * and then clears the parent's reference to it. Each method catches its own exceptions and logs
 * them as major rather than rethrowing.
 */
#region Using Directives
using System;
using System.Windows.Forms;

using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;

using RaldeVia.MiraVex;


#endregion Using Directives

namespace EvtaNo.BNCSUI
{
    public partial class frmAlgoCashFutureArbitrage : Form
    {
        #region Functions

        /// <summary>
        /// Disables only the cash-arbitrage and rollover groups and the Create button, leaving the
        /// other groups as they were; EnableFormControls turns these back on.
        /// </summary>
        public void SetAlgoFormControlsforST()
        {
            try
            {
                gbCashArb.Enabled = false;

                gbRollOver.Enabled = false;

                btnCreate.Enabled = false;


            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.GENERAL, "SetAlgoFormControlsforST", "PopulateData", ex, "", clsConstantsEnums.EnumCriticality.MAJOR);
            }
        }


        public void SetFocus()
        {
            try
            {
                // ToUpper makes the match case-insensitive, so "cashArb" also focuses the total
                // quantity box; any other value, including empty, leaves focus where it is, and a
                // null type throws and is logged.
                if (MultiLegStrategyType.ToUpper() == "CASHARB")
                {
                    txtTotalQty.Focus();
                }
                else if (MultiLegStrategyType.ToUpper() == "ROLLOVER")
                {
                    txtROTotalQtyBuy.Focus();
                }

            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.GENERAL, "frmAlgoCashFutureArbitrage", "SetFocus", ex, "", clsConstantsEnums.EnumCriticality.MAJOR);
            }
        }

        public void UnloadForm()
        {
            try
            {
                // Events are detached before Close so their handlers cannot run against a form
                // that is being torn down.
                UnSubscribeEvents();

                tmr_Unload.Enabled = false;

                clsUICommon.Win32Helper.SetForegroundWindow(Handle);
                clsMain.gobjFrmMdi.ReleaseMyForm(this);
                Close();
                // The parent's reference is cleared only after Close returns; if an earlier step
                // throws, the reference stays set.
                clsMain.gobjFrmMdi.gobjfrmAlgoCashFutureArbitrage = null;
                
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.GENERAL, "frmAlgoCashFutureArbitrage", "UnloadForm", ex, "", clsConstantsEnums.EnumCriticality.MAJOR);
            }
        }
        private void EnableFormControls()
        {
            try
            {
                gbTime.Enabled = true;

                gbMandatory.Enabled = true;

                gbNonMandatory.Enabled = true;

                chkNonMandatory.Enabled = true;

                gbRollOverTime.Enabled = true;

                gbROMandatory.Enabled = true;

                gbRONonMandatory.Enabled = true;

                gbRollOver.Enabled = true;

                gbCashArb.Enabled = true;

                btnCreate.Enabled = true;

                btnCancel.Enabled = true;

                // The form itself is enabled too, because child groups stay inactive while their
                // parent form is disabled.
                this.Enabled = true;



            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.GENERAL, "frmAlgoCashFutureArbitrage", "EnableFormControls", ex, "", clsConstantsEnums.EnumCriticality.MAJOR);
            }
        }
        #endregion Functions

        #region Button Events

        /// <summary>
        /// Has no try/catch of its own; UnloadForm logs any failure.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            UnloadForm();
        }


        #endregion Button Events
    }
}
