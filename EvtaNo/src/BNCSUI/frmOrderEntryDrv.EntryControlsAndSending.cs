/*
 * Holds the entry controls of an order entry form, switches them on or off as a set, and sends the
 * entered order. EnableDisable applies the requested state, but the login user type forces some
 * controls off and decides which others it touches at all. SendOrderToORS calls it with false
 * before each send, so the fields are locked while the order goes out. When the floor-order
 * warning flag is set and the order has no internal reference, the user must confirm first, and
 * declining sends nothing and leaves the controls unchanged.
 */
using RaldeVia.MiraVex;
using FarPoint.Win;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using System;
using System.Windows.Forms;

namespace EvtaNo.BNCSUI
{
    public partial class frmOrderEntryDrv : Form
    {
        private ComboBox cboOptType;
        private ComboBox cboBuySell;
        private TextBox txtStkPrc;
        public TextBox txtSecId;
        private TextBox txtExpDt;
        private ComboBox cboUV;
        private ComboBox cboOC;
        private ComboBox cboExchange;
        private ComboBox cboBook;
        private TextBox txtPrice;
        private ComboBox cboInstrument;
        private TextBox txtQty;
        private TextBox txtDQQty;
        private TextBox txtCustID;
        private TextBox txtClientId;
        private ComboBox cboProduct;
        private TextBox txtTrgrPrice;
        private ComboBox cboOrdType;
        private TextBox txtRemark;
        private CheckBox chkRetain;
        private TextBox txtOINo;
        private Button btnBuy;
        private Button btnCancel;
        private Label lblErrMsg;
        private Button btnKYM;
        private ComboBox cboProCli;
        private Label lblBankxDetals;
        private Label lblBankName;
        private Button btnHold;
        private ComboBox cboBankDetails;
        private ComboBox cboBankName;
        private Label lblTransferMode;
        private ComboBox cboTransferMode;
        private Label lblUpiId;
        private TextBox txtUpiId;


        /// <summary>
        /// Sets Enabled on the entry controls from value, but not uniformly: some controls are
        /// forced off whatever value is, and some are left untouched depending on user type,
        /// privileges or the selected instrument.
        /// </summary>
        private void EnableDisable(bool value)
        {
            try
            {
                cboBuySell.Enabled = value;
                cboExchange.Enabled = value;
                cboBook.Enabled = value;
                cboInstrument.Enabled = value;
                txtSecId.Enabled = value;
                // For this user type the client fields and cboProCli are always disabled, even
                // when value is true; only the bank, hold and UPI controls follow value.
                if (clsBALCommon.gobjclsLogin.UserType == clsBALCommon.gobjclsVariable.OPERATOR_SPEEDEX_USER)
                {
                    cboProCli.Enabled = false;
                    txtClientId.Enabled = false;
                    if (clsBALCommon.gobjclsLogin.UserType != 'W')
                    {
                        txtCustID.Enabled = false;
                    }
                    cboProCli.Enabled = false;
                    cboBankDetails.Enabled = value;
                    cboBankName.Enabled = value;
                    lblBankName.Enabled = value;
                    lblBankxDetals.Enabled = value;
                    btnHold.Enabled = value;
                    // UPI controls change only when gbUpiPriv is set; otherwise they keep whatever
                    // state they already had.
                    if (clsVariables.gbUpiPriv)
                    {
                        lblTransferMode.Enabled = value;
                        lblUpiId.Enabled = value;
                        cboTransferMode.Enabled = value;
                        txtUpiId.Enabled = value;
                    }
                }
                else
                {
                    // chkRetain and the bank, hold and UPI controls are never touched on this
                    // branch.
                    chkRetain.Enabled = value;
                    cboProCli.Enabled = value;
                    txtClientId.Enabled = value;
                    if (clsBALCommon.gobjclsLogin.UserType != 'W')
                    {
                        txtCustID.Enabled = value;
                    }
                }
                cboProduct.Enabled = value;
                txtOINo.Enabled = value;
                btnBuy.Enabled = value;
                btnKYM.Enabled = value;
                btnCancel.Enabled = value;
                txtQty.Enabled = value;
                txtPrice.Enabled = value;
                txtDQQty.Enabled = value;
                if (clsBALCommon.gobjclsLogin.UserType == clsBALCommon.gobjclsVariable.OPERATOR_SPEEDEX_USER)
                {
                    cboOC.Enabled = false;
                    cboUV.Enabled = false;
                }
                else
                {
                    cboOC.Enabled = value;
                    cboUV.Enabled = value;
                }
                cboOrdType.Enabled = value;
                // For user type 'W' txtRemark, like txtCustID above, is never changed here and
                // keeps its current state.
                if (clsBALCommon.gobjclsLogin.UserType != 'W')
                {
                    txtRemark.Enabled = value;
                }
                txtTrgrPrice.Enabled = value;
                txtExpDt.Enabled = value;
                // Strike price and option type follow value only when coll_OPTIONS maps the
                // current instrument text to true; otherwise they stay as they are.
                if (clsBALCommon.gobjclsVariable.coll_OPTIONS[cboInstrument.Text])
                {
                    txtStkPrc.Enabled = value;
                    cboOptType.Enabled = value;
                }
            }
            catch
            {
                // Rethrows the original exception unchanged, so any failure surfaces to the caller
                // with some controls already switched.
                throw;
            }
        }


        /// <summary>
        /// Sends the current order through SendOrder(transcode) and shows _resp in lblErrMsg. The
        /// entry controls are disabled first and are not re-enabled here.
        /// </summary>
        private void SendOrderToORS()
        {
            if (clsBALCommon.gobjclsVariable.UserfloorOrderWarning)
            {
                // The prompt appears only for an order whose InternalRefID converts to 0; an order
                // with, for example, reference 12345 skips straight to the normal send below.
                if (clsBALCommon.gobjclsFunction.ConvertToDouble(mobjOrder.InternalRefID.ToString()) == 0)
                {
                    // lstrLiquidation is true only while the confirmation box is open and is reset
                    // as soon as it returns.
                    clsBALCommon.gobjclsVariable.lstrLiquidation = true;
                    int intResult = clsBALCommon.gobjclsFunction.MessageBoxShowReturn("Order will sent as a floor order." + Environment.NewLine + "Do you want to continue?", MessageBoxIcon.Asterisk);
                    clsBALCommon.gobjclsVariable.lstrLiquidation = false;
                    // A result of 1 sends the order and returns, so it is not sent twice by the
                    // code below; any other result logs the refusal and returns without sending or
                    // disabling anything.
                    if (intResult == 1)
                    {
                        EnableDisable(false);
                        SendOrder(transcode);
                        lblErrMsg.Text = _resp;
                        clsBALCommon.gobjclsFunction.LogInformation(RaldeVia.MiraVex.clsConstantsEnums.EnumLogFOR.Tasklogging, "Drv Order entry : SendOrderToORS() ", "floor Order sent. Flag : " + clsBALCommon.gobjclsVariable.UserfloorOrderWarning.ToString());
                        return;
                    }
                    else
                    {
                        clsBALCommon.gobjclsFunction.LogInformation(RaldeVia.MiraVex.clsConstantsEnums.EnumLogFOR.Tasklogging, "Drv Order entry : SendOrderToORS() ", "floor Order not sent. Flag : " + clsBALCommon.gobjclsVariable.UserfloorOrderWarning.ToString());
                        return;
                    }
                }
            }
            EnableDisable(false);
            SendOrder(transcode);
            lblErrMsg.Text = _resp;
        }
    }
}
