using System;
using System.Windows.Forms;

using RaldeVia.MiraVex;

namespace EvtaNo.BNCSUI
{
    public partial class frmSpreadOrderEntry : Form
    {
        #region Client and Security Boxes

        private void txtClientId_DoubleClick(object sender, EventArgs e)
        {
            ShowClientList();
        }

        /// <summary>
        /// Down, or Shift with F7, opens the client list, as in the other order entry forms.
        /// </summary>
        private void txtClientId_KeyUp(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Down)
                {
                    ShowClientList();
                }
                if (e.Shift || e.KeyCode == Keys.ShiftKey)
                {
                    if (e.KeyCode == Keys.F7 || clsFunctions.GetKeyState(118) == -127 || clsFunctions.GetKeyState(118) == -128)
                    {
                        ShowClientList();
                    }
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.DEBUGLOG, "frmSpreadOrderEntry", "txtClientId_KeyUp", ex);
            }
        }

        /// <summary>
        /// A new symbol refreshes the lot size, clears the message and disables Hold so Enter
        /// triggers Buy.
        /// </summary>
        private void txtSecId_TextChanged(object sender, EventArgs e)
        {
            MinMktLotPopulation();
            lblErrMsg.Text = "";
            if (btnHold.Enabled)
            {
                btnHold.Enabled = false;
                AcceptButton = btnBuy;
            }
        }

        private void txtSecId_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            ShowSecurityList();
        }

        private void txtSecId_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F7 || e.KeyCode == Keys.Down)
            {
                ShowSecurityList();
            }
        }

        #endregion

        /// <summary>
        /// BSP/SSP fixes the leg sides and locks the fields that go with them.
        /// </summary>
        private void cboOrdType_SelectedIndexChanged(object sender, EventArgs e)
        {
            lblErrMsg.Text = "";
            EnableByOrderType();
        }

        #region Offline Order Responses

        // Offline (after market) spread replies carry the same 2L response as the online ones and
        // close the form the same way once the sequence number matches.
        private void mobjMatrixSock_TC_INT_OFF_DRV_ORDER2L_ENTRY_RESP_Received(byte[] data)
        {
            mobjMatrixSock_TC_INT_DRV_SPREAD_ORDER_ENTRY_RSP_Recieved(data);
        }

        private void mobjMatrixSock_TC_INT_OFF_DRV_ORDER2L_MOD_RESP_Received(byte[] data)
        {
            mobjMatrixSock_TC_INT_DRV_SPREAD_MODIFY_RESP_Recieved(data);
        }

        private void mobjMatrixSock_TC_INT_OFF_CURR_NSE_SPD_OE_RESP_Received(byte[] data)
        {
            mobjMatrixSock_TC_INT_CURR_NSE_SPD_OE_RESP_Recieved(data);
        }

        private void mobjMatrixSock_TC_INT_OFF_CURR_NSE_SPD_OM_RESP_Received(byte[] data)
        {
            mobjMatrixSock_TC_INT_CURR_NSE_SPD_OM_RESP_Recieved(data);
        }

        #endregion
    }
}
