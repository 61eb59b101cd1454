/*
 * Handles the order-entry form's input events. Changing the client ID resets and rebuilds the
 * bank, DP and hold controls. Up/Down in the quantity box step by market lot, Up/Down in the
 * trigger price box step by tick size, and L, T and M multiply the quantity. Form-level keys
 * choose the buy or sell side, send the order after a Ctrl confirmation, open market-by-price
 * views on F6 and close the form on Alt+F4. Every handler reads and writes shared form fields and
 * global variables, so what each key does depends on which handlers ran before it.
 */
using System;
using System.Windows.Forms;
using RaldeVia.DrataVex.MarketWatch;
using RaldeVia.MiraVex;
using System.Data;
using Microsoft.VisualBasic;

namespace EvtaNo.BNCSUI
{
    public partial class frmOrderEntry : Form
    {
        #region Events
        /// <summary>
        /// Each change to the client ID first clears the settlement, bank, DP, transfer-mode and
        /// UPI controls. Visibility is then rebuilt from product, side and user type, and the bank
        /// and DP lists are refilled. The clearing must come first, because Populate_BankDp_Details
        /// below refills the same combo boxes and would otherwise add to old entries.
        /// </summary>
        private void txtClientId_TextChanged(object sender, EventArgs e)
        {
            cboSettType.Items.Clear();
            cboSettType.Visible = false;
            lblSettType.Visible = false;
            cboBankName.Items.Clear();
            cboBankDetails.DataSource = null;
            cboDpName.Items.Clear();
            cboDpDetails.Items.Clear();
            cboTransferMode.Visible = false;
            txtUpiId.Visible = false;
            lblTransferMode.Visible = false;
            lblUpiId.Visible = false;
            txtUpiId.Text = null;
            // Only these three products can show bank or DP hold controls. Any other product just
            // hides the DP controls and leaves the bank controls as they were.
            if ((cboProduct.Text == "CASH") || (cboProduct.Text == "ENCASH") || cboProduct.Text == "PLEDGE-SELL")
            {
                // The hold panels need both the operator user type and one of the listed
                // client-type codes. If either is missing, the else branch hides the hold button
                // and every bank and DP control.
                if (clsBALCommon.gobjclsLogin.UserType == clsBALCommon.gobjclsVariable.OPERATOR_SPEEDEX_USER
                    && (clsVariables.gstrOWSClientType == "NR" || clsVariables.gstrOWSClientType == "CC" || clsVariables.gstrOWSClientType == "FC" || clsVariables.gstrOWSClientType == "IC" || clsVariables.gstrOWSClientType == "NC"))
                {
                    // A buy shows the bank panel and a sell shows the DP panel. If the matching
                    // hold flag is false, nothing here changes, so visibility stays as it was
                    // before the change.
                    if (cboBuySell.Text.ToUpper() == "Buy".ToUpper())
                    {
                        if (clsVariables.gbBankHold)
                        {
                            // The hold button is shown but disabled. It stays disabled until other
                            // code enables it; txtQty_TextChanged disables it again whenever the
                            // quantity changes.
                            btnHold.Visible = true;
                            btnHold.Enabled = false;
                            lblBankName.Enabled = true;
                            cboBankName.Enabled = true;
                            lblBankxDetals.Enabled = true;
                            cboBankDetails.Enabled = true;
                            lblBankName.Visible = true;
                            cboBankName.Visible = true;
                            lblBankxDetals.Visible = true;
                            cboBankDetails.Visible = true;
                            cboDpDetails.Visible = false;
                            cboDpName.Visible = false;
                            lblDpDetails.Visible = false;
                            lblDpName.Visible = false;
                        }
                    }
                    else
                    {
                        if (clsVariables.gbDpHold)
                        {
                            btnHold.Visible = true;
                            btnHold.Enabled = false;
                            lblBankxDetals.Visible = false;
                            cboBankDetails.Visible = false;
                            lblBankName.Visible = false;
                            cboBankName.Visible = false;
                            cboDpDetails.Visible = true;
                            cboDpName.Visible = true;
                            lblDpDetails.Visible = true;
                            lblDpName.Visible = true;
                            cboDpDetails.Enabled = true;
                            cboDpName.Enabled = true;
                            lblDpDetails.Enabled = true;
                            lblDpName.Enabled = true;
                        }
                    }
                }
                else
                {
                    btnHold.Visible = false;
                    lblBankxDetals.Visible = false;
                    cboBankDetails.Visible = false;
                    lblBankName.Visible = false;
                    cboBankName.Visible = false;
                    lblBankxDetals.Visible = false;
                    cboDpDetails.Visible = false;
                    cboDpName.Visible = false;
                    lblDpDetails.Visible = false;
                    lblDpName.Visible = false;
                }
            }
            else
            {
                lblDpName.Visible = false;
                cboDpName.Enabled = false;
                cboDpName.Visible = false;
                lblDpDetails.Visible = false;
                cboDpDetails.Enabled = false;
                cboDpDetails.Visible = false;
            }
            // Enter is pointed back at the buy button on every client change, undoing any
            // AcceptButton change made while a hold was in progress.
            AcceptButton = btnBuy;
            // This is the same user-type and client-type test as above. It is repeated because the
            // lists are refilled even when the product is not one of the three hold products.
            if (clsBALCommon.gobjclsLogin.UserType == clsBALCommon.gobjclsVariable.OPERATOR_SPEEDEX_USER)
            {
                if (clsVariables.gstrOWSClientType == "NR" || clsVariables.gstrOWSClientType == "CC" || clsVariables.gstrOWSClientType == "FC" || clsVariables.gstrOWSClientType == "IC" || clsVariables.gstrOWSClientType == "NC")
                {
                    clsBALCommon.gobjclsFunction.Populate_BankDp_Details(ref cboBankName, ref cboDpName, txtClientId.Text);
                }

            }
            // Client details are loaded last, after the bank and DP controls have been reset and
            // refilled.
            PopulateClientDetails();

        }
        private void txtClientId_LostFocus(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Checking the box enables the protection field and fills it with the user's setting for
        /// the selected exchange, or "10" when that setting renders as empty text. Any exchange
        /// other than NSE or BSE leaves the field unchanged.
        /// </summary>
        private void chkMProt_CheckedChanged(object sender, EventArgs e)
        {
            if (chkMProt.Checked)
            {
                if (cboExchange.Text == "NSE")
                {
                    txtMProt.Enabled = true;
                    if (clsBALCommon.gobjclsVariable.UserNSEProt.ToString() != string.Empty)
                        txtMProt.Text = clsBALCommon.gobjclsVariable.UserNSEProt.ToString();
                    else
                        txtMProt.Text = "10";
                }
                if (cboExchange.Text == "BSE")
                {
                    txtMProt.Enabled = true;
                    if (clsBALCommon.gobjclsVariable.UserBSEProt.ToString() != string.Empty)
                        txtMProt.Text = clsBALCommon.gobjclsVariable.UserBSEProt.ToString();
                    else
                        txtMProt.Text = "10";
                }
            }
            else
            {
                // Unchecking clears and disables the field only when isMpCheckedForBSE is false;
                // otherwise the current value and enabled state are kept.
                if (!isMpCheckedForBSE)
                {
                    txtMProt.Text = "";
                    txtMProt.Enabled = false;
                }
            }
        }

        /// <summary>
        /// For BSE, both branches clear the disclosed quantity; checking disables it and unchecking
        /// enables it. The IOC check below runs afterwards, so an IOC order type always ends with
        /// the field cleared and disabled, whatever the exchange or checkbox state.
        /// </summary>
        private void chkBSEBlDealOrd_CheckedChanged(object sender, EventArgs e)
        {
            if (cboExchange.Text == "BSE")
            {
                if (chkBSEBlDealOrd.Checked)
                {
                    txtDQQty.Text = "";
                    txtDQQty.Enabled = false;
                    lblDQQuantity.Enabled = false;
                }
                else
                {
                    txtDQQty.Text = "";
                    txtDQQty.Enabled = true;
                    lblDQQuantity.Enabled = true;
                }
            }
            if (cboOrdType.Text == "IOC")
            {
                txtDQQty.Text = "";
                txtDQQty.Enabled = false;
                lblDQQuantity.Enabled = false;
            }
        }

        /// <summary>
        /// Saves the client type and client ID for later reuse when Retain is checked. This happens
        /// only for a new order, meaning txtOINo is empty or "0". If the pending-order form exists,
        /// both modification flags must also be false.
        /// </summary>
        private void chkRetain_CheckedChanged(object sender, EventArgs e)
        {
            if (clsMain.gobjFrmMdi.gobjfrmPendingOrder != null)
            {
                if (clsVariables.gbModCanBuy == false && clsVariables.gbModCanSELL == false)
                {
                    if ((chkRetain.Checked == true) && ((txtOINo.Text == "" || txtOINo.Text == "0")))
                    {
                        // The client type is saved even when the client ID is empty. The ID goes
                        // to gsRetainCLient for CLI or gsRetainFICLient for FI, and only when
                        // non-empty, so an empty box keeps the previously saved ID.
                        gsRetainCliType = cboProCli.Text;
                        if (cboProCli.Text == "CLI")
                        {
                            if (txtClientId.Text != "")
                            {
                                gsRetainCLient = txtClientId.Text;
                            }
                        }
                        else if (cboProCli.Text == "FI")
                        {
                            if (txtClientId.Text != "")
                                gsRetainFICLient = txtClientId.Text;
                        }
                    }
                }
            }
            else
            {
                if ((chkRetain.Checked == true))
                {
                    if (txtOINo.Text == "" || txtOINo.Text == "0")
                    {
                        gsRetainCliType = cboProCli.Text;
                        if (cboProCli.Text == "CLI")
                        {
                            if (txtClientId.Text != "")
                            {
                                gsRetainCLient = txtClientId.Text;
                            }
                        }
                        else if (cboProCli.Text == "FI")
                        {
                            if (txtClientId.Text != "")
                                gsRetainFICLient = txtClientId.Text;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Up and Down round the quantity to a lot multiple. L, T and M append zeros. Other keys do
        /// nothing here. With minLot 50: Down from 120 gives 100 (120/50 = 2, 2*50), Up from 120
        /// gives 150 ((2+1)*50), Down from 150 gives 100, Down from 50 stays 50 because 0 is not
        /// allowed, and Up or Down from 30 gives 50.
        /// </summary>
        private void txtQty_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                int i = 0;
                int k = 0;
                string sqlStrMktLot = string.Empty;
                System.Data.DataTable dsMktLot = null;
                // Lot stepping in this block uses the nearest-expiry FUTSTK lot for the security.
                // If no row is found, minLot is 0 and no stepping is done.
                if (clsBALCommon.gobjclsVariable.UserEquityLot == true)
                {
                    // MinMktLotPopulation sets the minLot field from the nearest-expiry FUTSTK
                    // row. When the result is 0, control falls through to the switch below, where
                    // Up/Down query the lot a second way and overwrite minLot.
                    MinMktLotPopulation();
                    if (minLot != 0)
                    {
                        if (e.KeyCode == Keys.Down)
                        {
                            i = 0;
                            // TryParse leaves i at 0 for non-numeric text, so such text is left
                            // unchanged.
                            int.TryParse(txtQty.Text, out i);
                            if (txtQty.Text != "" && i != 0)
                            {

                                if (i % minLot == 0)
                                {
                                    if (i - minLot > 0)
                                    {
                                        k = i - minLot;
                                        txtQty.Text = k.ToString();
                                    }
                                }

                                else
                                {
                                    // A quantity that is not a multiple is rounded down to the
                                    // multiple below it; a quantity below one lot becomes one lot.
                                    int temp = i / minLot;
                                    if (temp == 0)
                                        txtQty.Text = minLot.ToString();
                                    else
                                    {
                                        k = temp * minLot;
                                        txtQty.Text = k.ToString();
                                    }
                                }
                            }
                        }
                        else if (e.KeyCode == Keys.Up)
                        {
                            if (txtQty.Text != "")
                            {
                                // int.Parse throws on non-numeric text. The catch at the end of
                                // the method then logs the exception and the quantity is left
                                // unchanged.
                                int temp1 = int.Parse(txtQty.Text);
                                if (temp1 != 0)
                                {

                                    if (temp1 % minLot == 0)
                                    {
                                        k = temp1 + minLot;
                                        txtQty.Text = k.ToString();
                                    }

                                    else
                                    {
                                        int temp = temp1 / minLot;
                                        if (temp == 0)
                                            txtQty.Text = minLot.ToString();
                                        else
                                        {
                                            // A quantity that is not a multiple is rounded up to
                                            // the next multiple, for example 120 becomes 150 with
                                            // a lot of 50.
                                            k = (temp + 1) * minLot;
                                            txtQty.Text = k.ToString();
                                        }
                                    }
                                }
                            }
                        }
                        // Once the lot step has run, Up and Down must not reach the switch below,
                        // or they would be stepped a second time with the lot found by symbol.
                        if (e.KeyCode == Keys.Down || e.KeyCode == Keys.Up)
                            return;
                    }
                }

                // The multiplier keys act only when the text parses to a non-zero integer, so "12"
                // with T becomes "12000", while an empty or zero box is left as is.
                if (txtQty.Text != "0")
                {
                    int num = 0;
                    int.TryParse(txtQty.Text, out num);
                    if (num != 0)
                    {
                        switch (e.KeyCode)
                        {
                            case Keys.L:  //for Lacs
                                txtQty.Text = txtQty.Text + "00000";
                                // Select(start, length) with start at the text length puts the
                                // caret after the appended zeros.
                                txtQty.Select(txtQty.Text.Length, txtQty.Text.Length);
                                break;
                            case Keys.M:  //for Millions
                                txtQty.Text = txtQty.Text + "000000";
                                txtQty.Select(txtQty.Text.Length, txtQty.Text.Length);
                                break;
                            case Keys.T:  //For Thousands
                                txtQty.Text = txtQty.Text + "000";
                                txtQty.Select(txtQty.Text.Length, txtQty.Text.Length);
                                break;
                            case Keys.Down:
                                i = 0;
                                int.TryParse(txtQty.Text, out i);
                                // This fallback looks the lot up by symbol and the selected
                                // instrument, instead of by asset token with FUTSTK as
                                // MinMktLotPopulation does. Single quotes are doubled so the typed
                                // values stay inside the SQL string literals.
                                sqlStrMktLot = "select MKT_LOT from security_exch_map where symbol = '" + txtSecId.Text.Replace("'", "''") + "' and instrument_name ='" + cboInstrument.Text.Replace("'", "''") + "'";
                                dsMktLot = clsBALCommon.gobjclsFunction.ExecuteReaderMasters(sqlStrMktLot);
                                // If no row comes back, minLot keeps whatever value it had before,
                                // possibly from an earlier key press.
                                if (dsMktLot != null && dsMktLot.Rows.Count > 0)
                                {
                                    if (dsMktLot.Rows[0]["MKT_LOT"].ToString() != null)
                                        minLot = clsBALCommon.gobjclsFunction.ConvertToInt(dsMktLot.Rows[0]["MKT_LOT"].ToString());
                                    else
                                        minLot = 0;
                                }

                                // The stepping rules here match the equity-lot block above: a
                                // non-multiple rounds down, a quantity below one lot becomes one
                                // lot, and an exact multiple drops one lot only when the result
                                // stays above zero.
                                if (txtQty.Text != "" && i != 0 && minLot != 0)
                                {

                                    if (i % minLot == 0)
                                    {
                                        if (i - minLot > 0)
                                        {

                                            k = i - minLot;
                                            txtQty.Text = k.ToString();

                                        }
                                    }

                                    else
                                    {
                                        int temp = i / minLot;
                                        if (temp == 0)
                                            txtQty.Text = minLot.ToString();
                                        else
                                        {
                                            k = temp * minLot;
                                            txtQty.Text = k.ToString();
                                        }
                                    }
                                }
                                break;

                            case Keys.Up:
                                if (txtQty.Text != string.Empty)
                                {
                                    sqlStrMktLot = "";
                                    dsMktLot = null;
                                    i = int.Parse(txtQty.Text);
                                    sqlStrMktLot = "select MKT_LOT from security_exch_map where symbol = '" + txtSecId.Text.Replace("'", "''") + "' and instrument_name ='" + cboInstrument.Text.Replace("'", "''") + "'";
                                    dsMktLot = clsBALCommon.gobjclsFunction.ExecuteReaderMasters(sqlStrMktLot);
                                    if (dsMktLot != null && dsMktLot.Rows.Count > 0)
                                    {
                                        if (dsMktLot.Rows[0]["MKT_LOT"].ToString() != null)
                                            minLot = clsBALCommon.gobjclsFunction.ConvertToInt(dsMktLot.Rows[0]["MKT_LOT"].ToString());
                                        else
                                            minLot = 0;
                                    }

                                    // Up steps only when both the quantity and the lot are
                                    // non-zero; an exact multiple gains a full lot.
                                    if (i != 0 && minLot != 0)
                                    {
                                        if (i % minLot == 0)
                                        {
                                            k = i + minLot;
                                            txtQty.Text = k.ToString();
                                        }

                                        else
                                        {
                                            int temp = i / minLot;
                                            if (temp == 0)
                                                txtQty.Text = minLot.ToString();
                                            else
                                            {
                                                k = (temp + 1) * minLot;
                                                txtQty.Text = k.ToString();
                                            }
                                        }
                                    }
                                }
                                break;
                            default:
                                break;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.BOXWATCH_LOG, "frmOrderEntry", "frmOrderEntry_txtQty_KeyDown", ex, "", clsConstantsEnums.EnumCriticality.Critical, clsConstantsEnums.EnumRespOutputColor.Error, "", clsConstantsEnums.EnumRequestType.MULTIPLE);
            }
        }
        /// <summary>
        /// Loads the first lot size, ordered by ascending expiry, for the FUTSTK contracts whose
        /// asset token matches the security box. It sets the shared minLot field to that size, or
        /// to 0 when there are no rows or the value does not convert.
        /// </summary>
        private void MinMktLotPopulation()
        {
            string sqlStrMktLot1 = "select MKT_LOT,expiry_date from security_exch_map where SEM_ASSET_TOKEN = '" + txtSecId.Text.Replace("'", "''") + "' and instrument_name ='FUTSTK' order by expiry_date asc";
            var dsMktLot = clsBALCommon.gobjclsFunction.ExecuteReaderMasters(sqlStrMktLot1);
            if (dsMktLot != null && dsMktLot.Rows.Count > 0)
            {
                if (dsMktLot.Rows[0]["MKT_LOT"].ToString() != null)
                    minLot = clsBALCommon.gobjclsFunction.ConvertToInt(dsMktLot.Rows[0]["MKT_LOT"].ToString());
                else
                    minLot = 0;
            }
            else
                minLot = 0;
        }
        /// <summary>
        /// Every quantity edit recalculates the disclosed quantity and clears the error message,
        /// but only once a client ID is present.
        /// </summary>
        private void txtQty_TextChanged(object sender, EventArgs e)
        {
            try
            {

                if (!string.IsNullOrEmpty(txtClientId.Text))
                {
                    PopulateDQqty();
                    lblErrMsg.Text = "";
                    // If a hold was in progress, changing the quantity disables the hold button
                    // and points Enter back at the buy button. For AXIS and SBI it also calls
                    // enable_disablePassword with false and true on the password label and box.
                    if (btnHold.Enabled)
                    {
                        btnHold.Enabled = false;
                        if (clsVariables.gstrOrganisation == "AXIS" || clsVariables.gstrOrganisation == "SBI")
                        {
                            clsBALCommon.gobjclsFunction.enable_disablePassword(ref lblPassword, ref txtPassword, false, true);
                        }
                        AcceptButton = btnBuy;
                    }
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.BOXWATCH_LOG, "frmOrderEntry", "frmOrderEntry_txtQty_TextChanged", ex, "", clsConstantsEnums.EnumCriticality.Critical, clsConstantsEnums.EnumRespOutputColor.Error, "", clsConstantsEnums.EnumRequestType.MULTIPLE);
            }
        }

        /// <summary>
        /// F7 opens the security list and Down runs a security search; all other keys pass through.
        /// </summary>
        private void txtSecId_KeyDown_1(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F7)
            {
                ShowSecurityList();
            }
            else if (e.KeyCode == Keys.Down)
            {
                SecuritySearch();
            }
        }

        private void txtSecId_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            ShowSecurityList();
        }

        /// <summary>
        /// The custodian list opens for Shift together with F7. F7 counts either as the key just
        /// released or, through GetKeyState returning -128 or -127, as still held while Shift is
        /// released. The two values differ only in their lowest bit.
        /// </summary>
        private void txtCustID_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.Shift || e.KeyCode == Keys.ShiftKey)
            {
                if (e.KeyCode == Keys.F7 || clsFunctions.GetKeyState((int)Keys.F7) == -128 || clsFunctions.GetKeyState((int)Keys.F7) == -127)
                {
                    ShowCustodianList();
                }
            }

        }

        private void txtCustID_DoubleClick(object sender, EventArgs e)
        {
            ShowCustodianList();
        }
        private void btnCancel_Click(object sender, EventArgs e)
        {
            unloadForm();
        }

        /// <summary>
        /// Form-level keys are handled in order: side selection, Ctrl confirmation, F6
        /// market-by-price, then Alt+F4. Exceptions are logged rather than shown.
        /// </summary>
        private void frmOrderEntry_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Side hotkeys (F1 and Add for buy, F2 and Subtract for sell) work only for a new
                // order, only when both modification flags are false, and never during a
                // square-off. Each one sets the side and then asks GetMktPrice for that side's
                // price.
                if ((txtOINo.Text.Length == 0 || clsBALCommon.gobjclsFunction.ConvertToDouble(txtOINo.Text) == 0))
                {
                    if (e.KeyData == Keys.F2 && !clsVariables.gbModCanBuy && !clsVariables.gbModCanSELL)
                    {
                        if (isSqureOff)
                            return;
                        cboBuySell.Text = "SELL";
                        GetMktPrice("S");
                    }
                    else if (e.KeyData == Keys.F1 && !clsVariables.gbModCanBuy && !clsVariables.gbModCanSELL)
                    {
                        if (isSqureOff)
                            return;
                        cboBuySell.Text = "BUY";
                        GetMktPrice("B");
                    }
                    else if (e.KeyData == Keys.Add && !clsVariables.gbModCanBuy && !clsVariables.gbModCanSELL)
                    {
                        if (isSqureOff)
                            return;
                        cboBuySell.Text = "BUY";
                        GetMktPrice("B");
                    }
                    else if (e.KeyData == Keys.Subtract && !clsVariables.gbModCanBuy && !clsVariables.gbModCanSELL)
                    {
                        if (isSqureOff)
                            return;
                        cboBuySell.Text = "SELL";
                        GetMktPrice("S");
                    }
                }
                // Ctrl sends the order only while the cancel button is enabled. When
                // GetPriceWarnDetails reports a warning for this instrument and exchange, it also
                // requires PriceWarningResp; without that response Ctrl does nothing.
                if (btnCancel.Enabled)
                {
                    if (e.KeyCode == Keys.ControlKey)
                    {
                        var Result = clsFunctions.GetPriceWarnDetails(cboInstrument.Text, cboExchange.Text);
                        if (Result.Item1)
                        {
                            if (clsVariables.PriceWarningResp)
                            {
                                if (_CheckOrder == true)
                                {

                                    // Sending requires _CheckOrder and the error label to show
                                    // exactly _confirmOrder, the text of the previous check. Any
                                    // other text gets the enter prompt instead. The response timer
                                    // starts before SendOrderToORS so it is already running when
                                    // sending begins.
                                    if (lblErrMsg.Text == _confirmOrder)
                                    {
                                        tmrResp.Start();
                                        SendOrderToORS();
                                    }
                                    else
                                    {
                                        lblErrMsg.Text = " Press enter to send order";
                                    }
                                }
                                else
                                {
                                    lblErrMsg.Text = " Press enter to send order";
                                }
                            }

                        }
                        else
                        {
                            if (_CheckOrder == true)
                            {

                                if (lblErrMsg.Text == _confirmOrder)
                                {
                                    tmrResp.Start();
                                    SendOrderToORS();
                                }
                                else
                                {
                                    lblErrMsg.Text = " Press enter to send order";
                                }
                            }
                            else
                            {
                                lblErrMsg.Text = " Press enter to send order";
                            }
                        }

                    }
                }

                if (e.KeyCode == Keys.F6)
                {
                    string symbol = string.Empty;
                    // For HSL and SBI, both market-by-price windows are unloaded first. When the
                    // exchange is SOR and the security validates on both NSE and BSE, the SOR view
                    // is opened with NSE.
                    if (clsVariables.gstrOrganisation == "HSL" || clsVariables.gstrOrganisation == "SBI")
                    {
                        if (clsMain.gobjFrmMdi.gobjfrmMktByPrice != null)
                        {
                            clsMain.gobjFrmMdi.gobjfrmMktByPrice.UnloadForm();
                        }
                        if (clsMain.gobjFrmMdi.gobjfrmMBP != null)
                        {
                            clsMain.gobjFrmMdi.gobjfrmMBP.UnloadForm();
                        }
                        if (cboExchange.Text == "SOR" && clsBALCommon.gobjclsFunction.ValidateSecurity(txtSecId.Text, cboInstrument.Text, string.Empty, string.Empty, string.Empty, "NSE", ref symbol) && clsBALCommon.gobjclsFunction.ValidateSecurity(txtSecId.Text, cboInstrument.Text, string.Empty, string.Empty, string.Empty, "BSE", ref symbol))
                        {
                            clsMain.gobjFrmMdi.OpenMBPQuerySOR("NSE", cboInstrument.Text, txtSecId.Text, string.Empty, string.Empty, string.Empty, symbol, "NL");
                        }
                    }
                    // symbol is passed by ref, so it may already hold a value set by the SOR
                    // validation above before this call.
                    if (clsBALCommon.gobjclsFunction.ValidateSecurity(txtSecId.Text, cboInstrument.Text, string.Empty, string.Empty, string.Empty, cboExchange.Text, ref symbol))
                    {
                        clsMain.gobjFrmMdi.OpenMBPFrmQuery(cboExchange.Text, cboInstrument.Text, txtSecId.Text, string.Empty, string.Empty, string.Empty, symbol, "NL");



                        // For an existing order, the F6 flags mark the view as opened from this
                        // screen. The order's blotter snapshot and quantity are then passed to the
                        // view: the combined window for an EQUITY order on exchange ALL when
                        // UserSimultaneousMBP is 1, otherwise the standard window.
                        if (clsBALCommon.gobjclsFunction.ConvertToDouble(txtOINo.Text) != 0)
                        {
                            clsBALCommon.gobjclsVariable.F6InvokedFromF1F2 = true;
                            clsBALCommon.gobjclsVariable.F6InvokedFromScreen = clsConstantsEnums.EnumForms.OrderEntry;
                            BlotterSnapShot objBlotSnap = clsMain.gobjFrmMdi.gobjfrmBlotter.GetBlotterSnapShot(clsBALCommon.gobjclsFunction.ConvertToDouble(txtOINo.Text));
                            var Output = clsMain.gobjFrmMdi.gobjfrmBlotter.GetBlotterQuantity(objBlotSnap.OIB_ID);
                            if ((clsBALCommon.gobjclsVariable.UserSimultaneousMBP == 1) && (objBlotSnap.InstrumentType == "EQUITY" && objBlotSnap.Exchange == "ALL"))
                            {
                                if (clsMain.gobjFrmMdi.gobjfrmMktByPrice != null)
                                {
                                    clsMain.gobjFrmMdi.gobjfrmMktByPrice.BlotterSnapShot = objBlotSnap;
                                    clsMain.gobjFrmMdi.gobjfrmMktByPrice.BlotterQty = Output;
                                    clsMain.gobjFrmMdi.gobjfrmMktByPrice.BringToFront();
                                    clsMain.gobjFrmMdi.gobjfrmMktByPrice.PopulateDataFrmBotter();
                                }
                            }
                            else
                            {
                                if (clsMain.gobjFrmMdi.gobjfrmMBP != null)
                                {
                                    clsMain.gobjFrmMdi.gobjfrmMBP.BlotterSnapShot = objBlotSnap;
                                    clsMain.gobjFrmMdi.gobjfrmMBP.BlotterQty = Output;
                                    clsMain.gobjFrmMdi.gobjfrmMBP.ShowInTaskbar = false;
                                    clsMain.gobjFrmMdi.gobjfrmMBP.BringToFront();
                                    clsMain.gobjFrmMdi.gobjfrmMBP.PopulateDataFrmBotter();
                                }
                            }
                        }
                    }
                }
                if (e.Alt && e.KeyCode == Keys.F4)
                {
                    // Suppressing the key press keeps Alt+F4 from also reaching the default close,
                    // so the form closes only through unloadForm.
                    e.SuppressKeyPress = true;
                    unloadForm();

                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.BOXWATCH_LOG, "frmOrderEntry_KeyDown", "Exception", ex, "", clsConstantsEnums.EnumCriticality.Critical, clsConstantsEnums.EnumRespOutputColor.Error, "", clsConstantsEnums.EnumRequestType.MULTIPLE);
            }
        }
        private void frmOrderEntry_MouseMove(object sender, MouseEventArgs e)
        {
        }
        /// <summary>
        /// Hovering over the message clears it. The Ctrl check in frmOrderEntry_KeyDown compares
        /// this label's text with _confirmOrder, so after a hover that comparison sees the cleared
        /// text.
        /// </summary>
        private void lblErrMsg_MouseMove(object sender, MouseEventArgs e)
        {
            lblErrMsg.Text = string.Empty;
        }

        #endregion Events

        /// <summary>
        /// Up and Down move the trigger price by TickSizeEquity and show it with two decimals. With
        /// a tick of 0.05, Down from 100 gives "99.95" and Up gives "100.05".
        /// </summary>
        private void txtTrgrPrice_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (txtTrgrPrice.Enabled)
                {
                    if (e.KeyCode == Keys.Up || e.KeyCode == Keys.Down)
                    {
                        double num = 0;
                        double i;
                        if (e.KeyCode == Keys.Down)
                        {
                            // Down does nothing on an empty box or "0" and never goes below zero:
                            // 0.03 with a 0.05 tick stays as is.
                            if (txtTrgrPrice.Text != "" && txtTrgrPrice.Text != "0")
                            {
                                double.TryParse(txtTrgrPrice.Text, out i);
                                if (i - clsBALCommon.gobjclsVariable.TickSizeEquity >= 0)
                                {
                                    num = i - clsBALCommon.gobjclsVariable.TickSizeEquity;
                                    txtTrgrPrice.Text = num.ToString("f2");
                                }
                            }
                        }
                        else if (e.KeyCode == Keys.Up)
                        {
                            // Up on empty or non-numeric text starts from 0, so the first press
                            // shows one tick, for example "0.05".
                            double.TryParse(txtTrgrPrice.Text, out i);
                            num = i + clsBALCommon.gobjclsVariable.TickSizeEquity;
                            txtTrgrPrice.Text = num.ToString("f2");
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.BOXWATCH_LOG, "frmOrderEntry", "frmOrderEntry_txtTrgrPrice_KeyDown", ex, "", clsConstantsEnums.EnumCriticality.Critical, clsConstantsEnums.EnumRespOutputColor.Error, "", clsConstantsEnums.EnumRequestType.MULTIPLE);
            }
        }
        private void txtMProt_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Keeps the protection value to two characters by rejecting and beeping at any further
            // key except backspace, character code 8.
            if (txtMProt.Text.Length >= 2 && Strings.Asc(e.KeyChar) != 8)
            {
                Interaction.Beep();
                e.Handled = true;
            }
        }

        /// <summary>
        /// Selecting all text on entry lets typing replace the whole value; the Enter handlers
        /// below do the same for their boxes.
        /// </summary>
        private void txtQty_Enter(object sender, EventArgs e)
        {
            txtQty.SelectAll();
        }

        private void txtPrice_Enter(object sender, EventArgs e)
        {
            txtPrice.SelectAll();
        }

        private void txtExchCliId_Enter(object sender, EventArgs e)
        {
            txtExchCliId.SelectAll();
        }

        private void txtDQQty_Enter(object sender, EventArgs e)
        {
            txtDQQty.SelectAll();
        }

        private void txtTrgrPrice_Enter(object sender, EventArgs e)
        {
            txtTrgrPrice.SelectAll();
        }

        private void txtCustID_Enter(object sender, EventArgs e)
        {
            txtCustID.SelectAll();
        }

        private void txtOINo_Enter(object sender, EventArgs e)
        {
            txtOINo.SelectAll();
        }

        private void txtClientId_Enter(object sender, EventArgs e)
        {
            txtClientId.SelectAll();
        }

        private void txtSecId_Enter(object sender, EventArgs e)
        {
            txtSecId.SelectAll();
        }

    }
}
