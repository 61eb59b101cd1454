/*
 * Event handlers for a form whose paired input fields (each with a "1" twin) share the same
 * behaviour. Activating the form makes it the shared active form. A user's close only hides it
 * through UnloadForm, and a real close unsubscribes events and drops the MDI parent's reference.
 * The protection check boxes and the IOC check box copy or recompute values in their fields.
 */
#region Required NameSpaces

using System.Windows.Forms;
using RaldeVia.MiraVex;
using RaldeVia.DrataVex.BcastLib;
using RaldeVia.BRAVERELComponentLayer.ExtendedControls;
using System.Data.SqlClient;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;

#endregion 

namespace EvtaNo.BNCSUI 
{
    public partial class frmSimultaneousOrderEntry : Form
    {
        #region ORS Response Delegates

        private delegate void ORSResp(byte[] pRelayDataReceived);        

        #endregion

        #region Control Events

        private void frmSimultaneousOrderEntry_Activated(object sender, System.EventArgs e)
        {
            // Other code that reads ActiveForm from the shared variables object then acts on this
            // form until another form is activated.
            clsBALCommon.gobjclsVariable.ActiveForm = this;
        }

        /// <summary>
        /// Closing only hides the form through UnloadForm, so the single instance is reused.
        /// </summary>
        private void frmSimultaneousOrderEntry_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Only a close the user starts is intercepted; any other close reason lets the form
            // close and reach FormClosed.
            if (e.CloseReason == CloseReason.UserClosing)
            {
                // Cancel is set before UnloadForm runs, so this close request cannot go on to
                // dispose the form.
                e.Cancel = true;
                UnloadForm();
            }
        }

        private void frmSimultaneousOrderEntry_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Runs only on a real close, so the handlers stay subscribed while the form is merely
            // hidden.
            UnSubscribeEvents();
            // Clears the MDI parent's field so it no longer points at a closed form.
            clsMain.gobjFrmMdi.gobjfrmSimultaneousOrderEntry = null;
        }

        /// <summary>
        /// Each entry handler selects the whole value, so typing replaces it rather than appending.
        /// </summary>
        private void txtQty_Enter(object sender, System.EventArgs e) { txtQty.SelectAll(); }
        private void txtQty1_Enter(object sender, System.EventArgs e) { txtQty1.SelectAll(); }
        private void txtPrice_Enter(object sender, System.EventArgs e) { txtPrice.SelectAll(); }
        private void txtPrice1_Enter(object sender, System.EventArgs e) { txtPrice1.SelectAll(); }
        private void txtDQQty_Enter(object sender, System.EventArgs e) { txtDQQty.SelectAll(); }
        private void txtDQQty1_Enter(object sender, System.EventArgs e) { txtDQQty1.SelectAll(); }

        private void txtCustID_DoubleClick(object sender, System.EventArgs e) { ShowCustodianList(); }
        private void txtCustID1_DoubleClick(object sender, System.EventArgs e) { ShowCustodianList1(); }

        private void txtStkPrc1_TextChanged(object sender, System.EventArgs e)
        {
            // Any edit to this field clears the error message shown for earlier input.
            lblErrMsg.Text = "";
        }

        /// <summary>
        /// The NSE protection value comes from the user setting while the box is ticked.
        /// </summary>
        private void chkMProt_CheckedChanged(object sender, System.EventArgs e)
        {
            // Unchecking empties the box, so no stale protection value stays after the option is
            // turned off.
            txtMProt.Text = chkMProt.Checked ? System.Convert.ToString(clsBALCommon.gobjclsVariable.UserNSEProt) : string.Empty;
        }

        private void chkMProt1_CheckedChanged(object sender, System.EventArgs e)
        {
            txtMProt1.Text = chkMProt1.Checked ? System.Convert.ToString(clsBALCommon.gobjclsVariable.UserNSEProt) : string.Empty;
        }

        /// <summary>
        /// IOC orders carry no disclosed quantity: both legs' quantity handlers work it out again.
        /// </summary>
        private void chkBoxIOCFlag_CheckedChanged(object sender, System.EventArgs e)
        {
            txtQty_TextChanged(sender, e);
            txtQty1_TextChanged(sender, e);
        }

        #endregion
    }
}
