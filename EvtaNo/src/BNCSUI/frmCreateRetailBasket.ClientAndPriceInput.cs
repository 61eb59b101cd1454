/*
 * Handles the retail basket form's input events for the client id and price boxes, and loads
 * client details and settlement types. Arrow keys step the price by a tick size chosen from the
 * segment mapped to the instrument, and a key filter limits what can be typed into the price. A
 * change to the client id clears the dependent settlement, bank and DP controls.
 * PopulateClientDetails then validates the id and goes one of two ways: showClientSettlementType
 * for "NR" clients, or segment setup plus a basket details request for all others. Global state in
 * clsVariables and gobjclsVariable decides which controls appear. Closing the form unhooks events
 * and saves grid settings before it disposes itself.
 */
using RaldeVia.MiraVex;
using RaldeVia.BRAVERELComponentLayer.ExtendedControls;
using Microsoft.VisualBasic;
using System;
using System.Data;
using System.Windows.Forms;
using EvtaNo;
using static RaldeVia.MiraVex.clsConstantsEnums;
using DateTime = System.DateTime; // not clsConstantsEnums.DateTime, the "Datetime" column name

namespace EvtaNo.BNCSUI
{
    public partial class frmCreateRetailBasket : Form
    {
        /// <summary>
        /// Up and Down step the price by one tick of the instrument's segment: segment "F" uses
        /// TickSizeCDX with four decimals, "E" uses TickSizeEquity with two, and any other segment
        /// uses TickSizeDerivative with two. For example, with "E", a price of "10.00" and a tick
        /// of 0.05, Down gives "9.95".
        /// </summary>
        private void txtPrice_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Up || e.KeyCode == Keys.Down)
                {
                    double dblPriceChange;
                    if (e.KeyCode == Keys.Down)
                    {
                        // Down does nothing on an empty box, "MKT" or "0". It also stops at zero:
                        // with a price of 0.03 and a tick of 0.05 the result would be negative, so
                        // the text stays as it is.
                        if (txtPrice.Text != "" && txtPrice.Text != "MKT" && txtPrice.Text != "0")
                        {
                            double dblTxtPrice;
                            // A value that doesn't parse leaves dblTxtPrice at 0, so a later step
                            // begins from zero.
                            double.TryParse(txtPrice.Text, out dblTxtPrice);

                            // The segment is looked up by the instrument combo's text, so the tick
                            // size follows whichever instrument is selected.
                            string strSegment = clsBALCommon.gobjclsVariable.GetSegment[cboInst.Text];

                            if (strSegment == "F")
                            {
                                if (dblTxtPrice - clsBALCommon.gobjclsVariable.TickSizeCDX >= 0)
                                {
                                    dblPriceChange = dblTxtPrice - clsBALCommon.gobjclsVariable.TickSizeCDX;
                                    txtPrice.Text = dblPriceChange.ToString("f4");
                                }
                            }
                            else if (strSegment == "E")
                            {
                                if (dblTxtPrice - clsBALCommon.gobjclsVariable.TickSizeEquity >= 0)
                                {
                                    dblPriceChange = dblTxtPrice - clsBALCommon.gobjclsVariable.TickSizeEquity;
                                    txtPrice.Text = dblPriceChange.ToString("f2");
                                }
                            }
                            else
                            {
                                if (dblTxtPrice - clsBALCommon.gobjclsVariable.TickSizeDerivative >= 0)
                                {
                                    dblPriceChange = dblTxtPrice - clsBALCommon.gobjclsVariable.TickSizeDerivative;
                                    txtPrice.Text = dblPriceChange.ToString("f2");
                                }
                            }
                        }
                    }
                    else if (e.KeyCode == Keys.Up && txtPrice.Text != "MKT")
                    {
                        double dblTxtPrice;
                        double.TryParse(txtPrice.Text, out dblTxtPrice);

                        string strSegment = clsBALCommon.gobjclsVariable.GetSegment[cboInst.Text];

                        if (strSegment == "F")
                        {
                            dblPriceChange = dblTxtPrice + clsBALCommon.gobjclsVariable.TickSizeCDX;
                            txtPrice.Text = dblPriceChange.ToString("f4");
                        }
                        else if (strSegment == "E")
                        {
                            dblPriceChange = dblTxtPrice + clsBALCommon.gobjclsVariable.TickSizeEquity;
                            txtPrice.Text = dblPriceChange.ToString("f2");
                        }
                        else
                        {
                            dblPriceChange = dblTxtPrice + clsBALCommon.gobjclsVariable.TickSizeDerivative;
                            txtPrice.Text = dblPriceChange.ToString("f2");
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.EXCHANGEMANAGER, "frmCreateRetailBasket", "txtPrice_KeyDown", ex, string.Empty,
                  EnumCriticality.High, EnumRespOutputColor.Red);
            }
        }

        private void txtClientId_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Shift+F7 and Down both open the client list. Shift+Down matches only the second
                // test, so the list opens once.
                if (e.Shift && e.KeyCode == Keys.F7)
                {
                    ShowClientList();
                }

                if (e.KeyCode == Keys.Down)
                {
                    ShowClientList();
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.EXCHANGEMANAGER, "frmCreateRetailBasket",
                    "frmCreateRetailBasket_txtClientId_KeyDown", ex, string.Empty, EnumCriticality.High, EnumRespOutputColor.Red);
            }
        }

        /// <summary>
        /// The teardown runs in a fixed order. Events are unsubscribed first so that no handler
        /// fires on a closing form. The MDI parent releases the form, and the grid column settings
        /// are written before SaveSettings persists them. The parent's reference is cleared before
        /// Dispose.
        /// </summary>
        private void frmCreateRetailBasket_FormClosed(object sender, FormClosedEventArgs e)
        {
            try
            {
                UnSubscribeEvents();
                clsUICommon.Win32Helper.SetForegroundWindow(Handle);
                clsMain.gobjFrmMdi.ReleaseMyForm(this);
                // Both sheets are saved under the same key, "ClientOrderBasket".
                SettingsManager.SaveFarPointColumnSettting(fpBasketClientOrder_Sheet1, "ClientOrderBasket");
                SettingsManager.SaveFarPointColumnSettting(fpBasketPlacement_Sheet1, "ClientOrderBasket");
                SettingsManager.SaveSettings();
                clsMain.gobjFrmMdi.gobjfrmCreateRetailBasket = null;
                Dispose();
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.EXCHANGEMANAGER, "frmCreateRetailBasket",
                    "frmCreateRetailBasket_FormClosed", ex, string.Empty, EnumCriticality.High, EnumRespOutputColor.Red);
            }
        }

        private void cboProCli_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Each input change clears the last error message so that a stale error isn't
                // shown against the new value.
                lblErrorMsg.Text = "";

                EnableDisableControlsForRetail();
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.EXCHANGEMANAGER, "frmCreateRetailBasket",
                    "cboProCli_SelectedIndexChanged", ex, string.Empty, EnumCriticality.High, EnumRespOutputColor.Red);
            }
        }

        private void frmCreateRetailBasket_Activated(object sender, EventArgs e)
        {
            // Records this form as the active form in the shared variables when it gains focus.
            clsBALCommon.gobjclsVariable.ActiveForm = this;
        }

        private void txtQuantity_Enter(object sender, EventArgs e)
        {
            txtQuantity.SelectAll();
        }

        /// <summary>
        /// The E-MARGIN date controls are managed only when gstrAFI is false; otherwise this
        /// handler just clears the error text.
        /// </summary>
        private void cboProduct_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                lblErrorMsg.Text = "";

                if (!clsVariables.gstrAFI)
                {
                    if (cboProduct.Text == "E-MARGIN")
                    {
                        // When either modify flag, gbModCanBuy or gbModCanSELL, is set, the date
                        // picker stays hidden even for E-MARGIN.
                        if (clsVariables.gbModCanBuy || clsVariables.gbModCanSELL)
                        {
                            lblEmarginDate.Visible = false;
                            dtEmargineDate.Visible = false;
                        }
                        else
                        {
                            lblEmarginDate.Visible = true;
                            dtEmargineDate.Visible = true;
                            // The date is reset to now for both sides, but the user can edit it
                            // only on a SELL. For a buy it shows today's date and is locked.
                            if (cboBuySell.Text.ToUpper() == "SELL")
                            {
                                dtEmargineDate.Enabled = true;
                                dtEmargineDate.Text = DateTime.Now.ToString();
                            }
                            else
                            {
                                dtEmargineDate.Text = DateTime.Now.ToString();
                                dtEmargineDate.Enabled = false;
                            }
                        }
                    }
                    else
                    {
                        lblEmarginDate.Visible = false;
                        dtEmargineDate.Visible = false;
                        dtEmargineDate.Enabled = false;
                    }
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.EXCHANGEMANAGER, "frmCreateRetailBasket",
                    "cboProduct_SelectedIndexChanged", ex, string.Empty, EnumCriticality.High, EnumRespOutputColor.Red);
            }
        }

        private void txtExpDt1_TextChanged(object sender, EventArgs e)
        {
            lblErrorMsg.Text = "";
        }

        private void txtExpDt2_TextChanged(object sender, EventArgs e)
        {
            lblErrorMsg.Text = "";
        }

        private void txtStrikePrice_TextChanged(object sender, EventArgs e)
        {
            lblErrorMsg.Text = "";
        }

        private void txtPrice_Enter(object sender, EventArgs e)
        {
            txtPrice.SelectAll();
        }

        private void txtPrice_TextChanged(object sender, EventArgs e)
        {
            lblErrorMsg.Text = "";
        }

        /// <summary>
        /// The price box accepts digits (ASCII 48-57), '.' (46) and backspace (8). '/' or '\' turns
        /// the box into "MKT", and any other key beeps and is rejected. Because later checks
        /// overwrite e.Handled, the last check that applies decides whether the key is let through.
        /// </summary>
        private void txtPrice_KeyPress(object sender, KeyPressEventArgs e)
        {
            if ((Strings.Asc(e.KeyChar) >= 48 && Strings.Asc(e.KeyChar) <= 57) ||
                (Strings.Asc(e.KeyChar) == 46 || Strings.Asc(e.KeyChar) == 8))
            {
                TextBox t = (TextBox)sender;
                //HANDLE DECIMAL PLACES
                if (txtPrice.Text.Contains("."))
                {
                    if (e.KeyChar == '.')
                    {
                        // A second dot is blocked here. The later checks that set Handled to false
                        // all require a key other than '.', so this block holds for the dot.
                        e.Handled = true;
                    }

                    int SelectionIndex, Dotindex;

                    string strSegment = clsBALCommon.gobjclsVariable.GetSegment[cboInst.Text];
                    if (strSegment == "F")
                    {
                        // Segment "F" allows four decimals. When the fraction is already four
                        // digits long and the whole text isn't selected, a new key is blocked
                        // unless it replaces a selection.
                        if (txtPrice.Text.Split(Convert.ToChar("."))[1].Length >= 4 && t.SelectedText.Length != t.Text.Length)
                        {
                            if (txtPrice.SelectionLength > 0 && e.KeyChar != '.')
                            {
                                e.Handled = false;
                            }
                            else
                            {
                                e.Handled = true;
                            }
                        }

                        // A caret in the integer part overrides the decimal block. For example,
                        // with "123.4567", the caret at 2 and '8' typed, the first check blocks
                        // the key. The caret is before the dot and the integer part has fewer than
                        // 12 digits, so Handled becomes false again and the digit goes in.
                        if (t.SelectionStart <= t.Text.Split(Convert.ToChar("."))[0].Length && e.KeyChar != '.')
                        {
                            // The integer part is capped at 12 digits unless a selection is being
                            // replaced.
                            if (t.Text.Split(Convert.ToChar("."))[0].Length < 12 ||
                                t.SelectionLength > 0)
                            {
                                e.Handled = false;
                            }
                            else
                            {
                                e.Handled = true;
                            }
                        }
                    }
                    else if (strSegment == "D")//D
                    {
                        // Segment "D" uses the same rules as "F", but with two decimals.
                        if (txtPrice.Text.Split(Convert.ToChar("."))[1].Length >= 2 && t.SelectedText.Length != t.Text.Length)
                        {
                            if (txtPrice.SelectionLength > 0 && e.KeyChar != '.')
                            {
                                e.Handled = false;
                            }
                            else
                            {
                                e.Handled = true;
                            }
                        }

                        if (t.SelectionStart <= t.Text.Split(Convert.ToChar("."))[0].Length && e.KeyChar != '.')
                        {
                            if (t.Text.Split(Convert.ToChar("."))[0].Length < 12 ||
                                t.SelectionLength > 0)
                            {
                                e.Handled = false;
                            }
                            else
                            {
                                e.Handled = true;
                            }
                        }
                    }
                    else if (strSegment == "E")
                    {
                        // Segment "E" uses caret positions instead: Dotindex is the index just
                        // past the dot. For example, with "12.34" the dot is at 2, so Dotindex is
                        // 3. A caret at 5 with no selection is past it, and the fraction already
                        // has two digits, so the key is blocked. A caret at 1 is not past it, so
                        // typing is allowed.
                        SelectionIndex = t.SelectionStart;
                        Dotindex = t.Text.IndexOf('.') + 1;
                        if (t.Text.Split(Convert.ToChar("."))[1].Length >= 2 && t.SelectedText.Length == 0
                            && SelectionIndex > Dotindex && e.KeyChar != (char)Keys.Back)
                        {
                            e.Handled = true;
                        }

                        if (e.KeyChar == (char)Keys.Back)
                        {
                            e.Handled = false;
                        }
                    }

                    // Backspace is always let through, whatever the segment checks decided, so an
                    // over-long value can still be shortened.
                    if (e.KeyChar == (char)Keys.Back)
                    {
                        e.Handled = false;
                    }
                }

                // Allow only deletion
                if (txtPrice.Text.Contains("MKT"))
                {
                    e.Handled = true;
                    if (e.KeyChar == (char)Keys.Back || t.SelectedText.Length == t.Text.Length)
                    {
                        e.Handled = false;
                        return;
                    }
                }
            }
            else if (e.KeyChar == '/' || e.KeyChar == '\\')
            {
                TextBox t = (TextBox)sender;
                t.Text = "MKT";
                e.Handled = true;
                return;
            }
            else
            {
                Microsoft.VisualBasic.Interaction.Beep();
                e.Handled = true;
                return;
            }
        }

        /// <summary>
        /// Any edit to the client id discards the settlement, bank and DP data loaded for the
        /// previous client. The hold button is hidden and disabled, and the fund/unit group is
        /// shown only for OPERATOR_SPEEDEX_USER but is always disabled.
        /// </summary>
        private void txtClientId_TextChanged(object sender, EventArgs e)
        {
            try
            {
                lblErrorMsg.Text = "";

                if (btnHold.Enabled) { btnHold.Enabled = false; }
                cboSettlementType.Items.Clear();
                cboSettlementType.Visible = false;
                lblSettlementType.Visible = false;
                // The settlement combo is hidden but enabled again here, so a later load only has
                // to make it visible.
                cboSettlementType.Enabled = true;
                cboBankName.Items.Clear();
                cboBankDetails.DataSource = null;
                cboDpName.Items.Clear();
                cboDpDetails.Items.Clear();
                if (clsBALCommon.gobjclsLogin.UserType == clsBALCommon.gobjclsVariable.OPERATOR_SPEEDEX_USER)
                {
                    grpFundUnitShotfall.Visible = true;
                }
                else { grpFundUnitShotfall.Visible = false; }
                grpFundUnitShotfall.Enabled = false;
                btnHold.Visible = false;
                btnHold.Enabled = false;
                if (clsBALCommon.gobjclsLogin.UserType == clsBALCommon.gobjclsVariable.OPERATOR_SPEEDEX_USER)
                {
                    // The client type tested is the global gstrOWSClientType, not a value read
                    // from the new text. Bank and DP lists are repopulated for the current text
                    // only when that global holds one of these five codes.
                    if (clsVariables.gstrOWSClientType == "NR" || clsVariables.gstrOWSClientType == "CC" || clsVariables.gstrOWSClientType == "FC"
                        || clsVariables.gstrOWSClientType == "IC" || clsVariables.gstrOWSClientType == "NC")
                    {
                        clsBALCommon.gobjclsFunction.Populate_BankDp_Details(ref cboBankName, ref cboDpName, txtClientId.Text);
                    }
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.EXCHANGEMANAGER, "frmCreateRetailBasket-txtClientId_TextChanged",
                    "Exception", ex, "", clsConstantsEnums.EnumCriticality.High, clsConstantsEnums.EnumRespOutputColor.Red);
            }
        }

        /// <summary>
        /// Validates the typed client id and loads the details that depend on it. An empty id
        /// clears the basket list and stops. A failed validation shows the returned message, or a
        /// generic one if the message is empty, and stops.
        /// </summary>
        private void PopulateClientDetails()
        {
            try
            {
                bool blnClient = true;
                bool blnResult = false;
                string strMessage = string.Empty;
                string clientStatus = string.Empty;

                if (txtClientId.Text != string.Empty)
                {
                    blnResult = clsBALCommon.gobjclsValidation.Client_Validation(txtClientId.Text.Trim(), "CLI", ref strMessage);
                    if (!blnResult && strMessage != string.Empty)
                    {
                        txtClientId.Enabled = true;
                        lblErrorMsg.Text = strMessage;
                        blnClient = false;
                    }
                    else if (!blnResult && strMessage == string.Empty)
                    {
                        txtClientId.Enabled = true;
                        lblErrorMsg.Text = "Please enter a valid client id";
                        blnClient = false;
                    }
                }
                else
                {
                    blnClient = false;
                    cboBasketId.Items.Clear();
                    txtBasketName.Text = "";
                }


                if (blnClient)
                {
                    btnUpload.Enabled = false;

                    // GetExhClientId is called before the client type is read. Its return value is
                    // not used.
                    clsBALCommon.gobjclsFunction.GetExhClientId(txtClientId.Text);

                    if (clsBALCommon.gobjclsLogin.UserType == clsBALCommon.gobjclsVariable.OPERATOR_SPEEDEX_USER)
                    {
                        clientStatus = clsVariables.gstrOWSClientType;
                    }
                    else
                        clientStatus = clsBALCommon.gobjclsFunction.GetClientType(txtClientId.Text.Trim());

                    // Clears the basket id and settlement type recorded for the previous client
                    // before either branch runs.
                    basketIdCreated = 0;
                    settlementTypeCreated = string.Empty;
                    // The global gstrOWSClientType being "NR" also selects this branch, even when
                    // the looked-up clientStatus is different.
                    if (clientStatus == "NR" || clsVariables.gstrOWSClientType == "NR")
                    {
                        cboBasketId.Items.Clear();
                        txtBasketName.Text = "";
                        showClientSettlementType(txtClientId.Text.Trim());
                    }
                    else
                    {
                        // For clients other than "NR", the segment radio buttons are enabled and
                        // the handler for whichever one is checked runs again, so the form matches
                        // the new client. The basket list is then cleared and requested again
                        // through sendClientOrderBasketDetailsReq.
                        rdoEquity.Enabled = true;
                        rdoDerivative.Enabled = true;
                        rdoCurrency.Enabled = true;
                        PopulateSegment();

                        if (rdoEquity.Checked == true)
                        {
                            rdoEquityCheckedChanged();
                        }
                        else if (rdoDerivative.Checked == true)
                        {
                            rdoDerivativeCheckedChanged();
                        }
                        else if (rdoCurrency.Checked == true)
                        {
                            rdoCurrencyCheckedChanged();
                        }
                        cboBasketId.Items.Clear();
                        txtBasketName.Text = "";
                        if (txtClientId.Text.Trim() != string.Empty)
                        {
                            sendClientOrderBasketDetailsReq();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.EXCHANGEMANAGER, "frmCreateRetailBasket-PopulateClientDetails",
                    "Exception", ex, "", clsConstantsEnums.EnumCriticality.High, clsConstantsEnums.EnumRespOutputColor.Red);
            }
        }

        /// <summary>
        /// Fills cboSettlementType for an "NR" client and shows it when at least one type is found.
        /// OPERATOR_SPEEDEX_USER takes the types from settlement tables joined to DP and bank
        /// details. Other users derive them from per-client account flag strings.
        /// </summary>
        public void showClientSettlementType(string clientId)
        {
            try
            {
                string strQuery = string.Empty;
                string clientStatus = string.Empty;
                bool blnRemote = false;
                string strDpAccountNo = string.Empty;

                string Dp_UTCAccount = string.Empty;
                string Dp_Emerging = string.Empty;
                string Dp_NRE = string.Empty;
                string Dp_PIS = string.Empty;

                string Bank_UTCAccount = string.Empty;
                string Bank_Emerging = string.Empty;
                string Bank_NRE = string.Empty;
                string Bank_PIS = string.Empty;

                cboSettlementType.Items.Clear();
                // Only users other than OPERATOR_SPEEDEX_USER look up the client type here. For
                // OPERATOR_SPEEDEX_USER clientStatus stays empty, and only the global
                // gstrOWSClientType can select the "NR" path below.
                if (clsBALCommon.gobjclsLogin.UserType != clsBALCommon.gobjclsVariable.OPERATOR_SPEEDEX_USER)
                {
                    if (clsVariables.gstrAFI)
                    {
                        // Doubling each single quote keeps an id such as A'B inside the SQL string
                        // literal as A''B.
                        strQuery = "select CM_CLIENT_TYPE from CLIENT_MASTER where CM_ENTITY_ID ='" + clientId.Trim().Replace("'", "''") + "'";
                        DataTable dtClientType = clsBALCommon.gobjclsFunction.ExecuteReader(strQuery);
                        if (dtClientType.Rows.Count > 0 && dtClientType != null)
                        {
                            foreach (DataRow dr in dtClientType.Rows)
                            {
                                // When several rows match, the loop leaves the last row's type.
                                clientStatus = dr["CM_CLIENT_TYPE"].ToString();
                            }
                        }
                    }
                    else
                    {
                        strQuery = "select CM_CLIENT_TYPE from CLIENT_MASTER where CM_ENTITY_ID ='" + clientId.Trim().Replace("'", "''") + "'";
                        DataTable dtClientType = clsBALCommon.gobjclsFunction.ExecuteReader(strQuery);
                        if (dtClientType.Rows.Count > 0 && dtClientType != null)
                        {
                            foreach (DataRow dr in dtClientType.Rows)
                            {
                                clientStatus = dr["CM_CLIENT_TYPE"].ToString();
                            }
                        }
                        else
                        {
                            strQuery = "select CM_CLIENT_TYPE from REMOTE_CLIENT_MASTER where CM_ENTITY_ID ='" + clientId.Trim().Replace("'", "''") + "'";
                            DataTable dtClientType1 = clsBALCommon.gobjclsFunction.ExecuteReader(strQuery);
                            if (dtClientType1.Rows.Count > 0 && dtClientType1 != null)
                            {
                                foreach (DataRow dr in dtClientType1.Rows)
                                {
                                    clientStatus = dr["CM_CLIENT_TYPE"].ToString();
                                    blnRemote = true;
                                }
                            }
                        }
                    }
                }
                if (clientStatus == "NR" || clsVariables.gstrOWSClientType == "NR")
                {
                    if (clsBALCommon.gobjclsLogin.UserType == clsBALCommon.gobjclsVariable.OPERATOR_SPEEDEX_USER)
                    {
                        // The DP and bank joins are merged into one list. The Items.Contains check
                        // drops a type that both queries return, so it appears once.
                        strQuery = "Select distinct CLIENT_SETTLEMENT_TYPE from NRI_SETTLEMENT_DETAILS N,ENTITY_DP_DETAILS E where N.CLIENT_SETTLEMENT_TYPE_ID = E.EDD_RES_STATUS ";
                        strQuery = strQuery + " ORDER BY N.CLIENT_SETTLEMENT_TYPE_ID";
                        DataTable dtNRIType = clsBALCommon.gobjclsFunction.ExecuteReader(strQuery);
                        if (dtNRIType.Rows.Count > 0 && dtNRIType != null)
                        {
                            foreach (DataRow drc in dtNRIType.Rows)
                            {
                                if (!cboSettlementType.Items.Contains(drc["CLIENT_SETTLEMENT_TYPE"].ToString()))
                                {
                                    cboSettlementType.Items.Add(drc["CLIENT_SETTLEMENT_TYPE"].ToString());
                                }
                            }
                        }

                        strQuery = "Select distinct CLIENT_SETTLEMENT_TYPE from NRI_SETTLEMENT_DETAILS N,ENTITY_BANK_DETAILS E where N.CLIENT_SETTLEMENT_TYPE_ID = E.EBD_RES_STATUS ";
                        strQuery = strQuery + " ORDER BY N.CLIENT_SETTLEMENT_TYPE_ID";
                        dtNRIType = clsBALCommon.gobjclsFunction.ExecuteReader(strQuery);
                        if (dtNRIType != null && dtNRIType.Rows.Count > 0)
                        {
                            foreach (DataRow drc in dtNRIType.Rows)
                            {
                                if (!cboSettlementType.Items.Contains(drc["CLIENT_SETTLEMENT_TYPE"].ToString()))
                                {
                                    cboSettlementType.Items.Add(drc["CLIENT_SETTLEMENT_TYPE"].ToString());
                                }
                            }
                        }

                        // "NRE NON-PIS" is removed after loading, so it is never offered here. The
                        // first remaining type is preselected.
                        if (cboSettlementType.Items.Count >= 1)
                        {
                            if (cboSettlementType.Items.Contains("NRE NON-PIS"))
                            {
                                cboSettlementType.Items.Remove("NRE NON-PIS");
                            }
                            cboSettlementType.SelectedIndex = 0;
                            lblSettlementType.Visible = true;
                            cboSettlementType.Visible = true;
                        }
                    }
                    else
                    {
                        strQuery = "Select distinct CLIENT_SETTLEMENT_TYPE from NRI_SETTLEMENT_DETAILS N ";
                        strQuery = strQuery + " ORDER BY N.CLIENT_SETTLEMENT_TYPE_ID";
                        DataTable dtNRIType = clsBALCommon.gobjclsFunction.ExecuteReader(strQuery);
                        // The settlement table rows are used only as a gate: the types actually
                        // offered come from the client's own account flags.
                        if (dtNRIType.Rows.Count > 0 && dtNRIType != null)
                        {

                            if (clsVariables.gstrAFI)
                            {
                                strQuery = "select CM_DP_SET_Account,CM_BANK_SET_Account from CLIENT_MASTER where CM_ENTITY_ID='" + clientId.Replace("'", "''") + "'";
                            }
                            else
                            {
                                if (!blnRemote)
                                {
                                    strQuery = "select CM_DP_SET_Account,CM_BANK_SET_Account from CLIENT_MASTER where CM_ENTITY_ID='" + clientId.Replace("'", "''") + "'";
                                }
                                else
                                {
                                    strQuery = "select CM_DP_SET_Account,CM_BANK_SET_Account from REMOTE_CLIENT_MASTER where CM_ENTITY_ID='" + clientId.Replace("'", "''") + "'";
                                }
                            }

                            DataTable dtAccountDetails = clsBALCommon.gobjclsFunction.ExecuteReader(strQuery);
                            if (dtAccountDetails.Rows.Count > 0 && dtAccountDetails != null)
                            {
                                foreach (DataRow dr in dtAccountDetails.Rows)
                                {
                                    strDpAccountNo = dr["CM_DP_SET_Account"].ToString();
                                    string strBankAccount = dr["CM_BANK_SET_Account"].ToString();

                                    // Each flag string is read by position, one character per
                                    // type: position 0 gives "NRO PIS", 2 gives "NRE PIS", 1 gives
                                    // "NRO NON-PIS" and 3 gives "NRE NON-PIS". A type is offered
                                    // when either the DP or the bank string has "Y" at its
                                    // position. A string shorter than four characters makes
                                    // Substring throw, and the catch below logs the exception.
                                    Dp_UTCAccount = strDpAccountNo.Substring(0, 1).Trim();
                                    Dp_PIS = strDpAccountNo.Substring(1, 1).Trim();
                                    Dp_Emerging = strDpAccountNo.Substring(2, 1).Trim();
                                    Dp_NRE = strDpAccountNo.Substring(3, 1).Trim();

                                    Bank_UTCAccount = strBankAccount.Substring(0, 1).Trim();
                                    Bank_PIS = strBankAccount.Substring(1, 1).Trim();
                                    Bank_Emerging = strBankAccount.Substring(2, 1).Trim();
                                    Bank_NRE = strBankAccount.Substring(3, 1).Trim();

                                    if (Dp_UTCAccount == "Y" || Bank_UTCAccount == "Y")
                                    {
                                        cboSettlementType.Items.Add("NRO PIS");
                                    }
                                    if (Dp_Emerging == "Y" || Bank_Emerging == "Y")
                                    {
                                        cboSettlementType.Items.Add("NRE PIS");
                                    }
                                    if (Dp_PIS == "Y" || Bank_PIS == "Y")
                                    {
                                        cboSettlementType.Items.Add("NRO NON-PIS");
                                    }
                                    if (Dp_NRE == "Y" || Bank_NRE == "Y")
                                    {
                                        cboSettlementType.Items.Add("NRE NON-PIS");
                                    }
                                }
                                // Worked example: DP "YNYN" and bank "NNNY" give "NRO PIS", "NRE
                                // PIS" and "NRE NON-PIS". "NRE NON-PIS" is then removed, and "NRO
                                // PIS" is selected. If no flag is "Y", the combo and its label
                                // keep their current visibility.
                                if (cboSettlementType.Items.Count >= 1)
                                {
                                    if (cboSettlementType.Items.Contains("NRE NON-PIS"))
                                    {
                                        cboSettlementType.Items.Remove("NRE NON-PIS");
                                    }
                                    cboSettlementType.SelectedIndex = 0;
                                    lblSettlementType.Visible = true;
                                    cboSettlementType.Visible = true;
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.EXCHANGEMANAGER, "frmCreateRetailBasket-showClientSettlementType",
                    "Exception", ex, "", clsConstantsEnums.EnumCriticality.High, clsConstantsEnums.EnumRespOutputColor.Red);
            }
        }


    }
}
