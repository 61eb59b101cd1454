/*
 * Handles input on the cover-order form: cancelling, keyboard shortcuts, and a chain of combo-box
 * changes that refill dependent lists and labels. A Ctrl keypress sends the order only when
 * _CheckOrder is set and lblErrMsg shows exactly _confirmOrder. Because most handlers clear that
 * label, any change to the side, exchange, book or instrument cancels a pending confirmation. The
 * exchange and side handlers end by calling cboOrdType_SelectedIndexChanged, so order-type logic
 * always runs with the latest selections. Several handlers work out the client type the same way,
 * from gstrOWSClientType for OPERATOR_SPEEDEX_USER logins and otherwise from GetClientType on the
 * client id. Errors are logged and never rethrown, so a failure leaves the form open in whatever
 * state it reached.
 */
using InteractiveStructure = RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure;
namespace EvtaNo.BNCSUI
{
    using System;
    using System.Windows.Forms;
    using RaldeVia.MiraVex;
    using RaldeVia.DrataVex.BcastLib;
    using RaldeVia.BRAVERELComponentLayer.InteractiveLib;

    // This code implements the form for placing cover orders.
    public partial class frmCoverOrders : System.Windows.Forms.Form
    {
        // Restores the saved position of the form
        private void SetFormPosition()
        {
            // Passes the CENTER position value to SettingsManager, which decides where the form is
            // placed.
            SettingsManager.SetFormPosition(this, clsConstantsEnums.EnumFormPosition.CENTER);
        }

        // btncancel_click method handles the cancel button click event
        // It resets the gstrCoverOrdType variable to an empty string and calls the unloadForm method
        // The method is called when the user clicks the cancel button on the form
        private void btnCancel_Click(object sender, System.EventArgs e)
        {
            // The UPI timer is stopped first and the shared cover-order type is cleared before
            // unloadForm runs, so code that reads gstrCoverOrdType later sees an empty value.
            try
            {
                //Disable the timer for UPI checks
                tmrUpiChecks.Enabled = false;
                // gstrCoverOrdType is a shared global, so clearing it here affects every reader,
                // not just this form.
                clsVariables.gstrCoverOrdType = "";
                unloadForm();
            }
            catch (Exception ex)
            {
                // The exception is only logged, so if unloadForm throws, the form stays open.
                clsBALCommon.gobjclsFunction.LogInformation(
                    clsConstantsEnums.EnumLogFOR.APPLICATION
                    , "frmCoverOrders"
                    , "btnCancel_Click"
                    , ex
                    , string.Empty
                    , clsConstantsEnums.EnumCriticality.ERROR
                    , clsConstantsEnums.EnumRespOutputColor.ERROR
                    , string.Empty
                    , clsConstantsEnums.EnumRequestType.BROADCAST);
            }
        }

        // frmCoverOrders_KeyDown method handles the key down event for the form
        // It checks for specific key presses and performs actions accordingly
        private void frmCoverOrders_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // Three shortcuts are checked independently: Ctrl confirms or prompts, F6 opens the
            // market-by-price query, and Alt+F4 closes the form.
            try
            {
                // Check if the 'Cancel' button is enabled and the key pressed is the 'Control' key
                if (btnCancel.Enabled)
                    {
                        // Pressing Ctrl on its own acts as the confirm key, but only while Cancel
                        // is enabled.
                        if (e.KeyCode == Keys.ControlKey)
                        {
                            // The label text is the confirmation state. For example, after a
                            // Buy/Sell change sets lblErrMsg to an empty string, Ctrl shows the
                            // prompt below instead of sending.
                            if (_CheckOrder && lblErrMsg.Text == _confirmOrder)
                            {
                                // The response timer is set to 75000 ms (75 seconds) and started
                                // before SendOrderToORS, so it is already running while a reply is
                                // awaited.
                                tmrResp.Interval = 75000;
                                tmrResp.Start();
                                SendOrderToORS();
                            }
                            else
                            {
                                // The prompt overwrites any earlier message in the label.
                                lblErrMsg.Text = " Press enter to send order";
                            }
                        }
                    }

                // Check if the key pressed is the 'F6' key
                if (e.KeyCode == Keys.F6)
                {
                    // on f6 query mbp screen opens
                    string equityType = string.Empty;

                    // Check if the instrument is an option
                    if (clsBALCommon.gobjclsVariable.coll_OPTIONS.ContainsKey(cboInstrument.Text.Trim()) &&
                        clsBALCommon.gobjclsVariable.coll_OPTIONS[cboInstrument.Text.Trim()])
                    {
                        // Validate the security
                        if (clsBALCommon.gobjclsFunction.ValidateSecurity(txtSecurityId.Text, cboInstrument.Text,
                            txtExpDate.Text, cboOptType.Text, txtStkPrc.Text, cboExchId.Text, ref equityType))
                        {
                            // Open MBP query form for option
                            clsMain.gobjFrmMdi.OpenMBPFrmQuery(cboExchId.Text, cboInstrument.Text, txtSecurityId.Text,
                                txtExpDate.Text, cboOptType.Text, txtStkPrc.Text, equityType, "NL");
                        }
                        else
                        {
                            // For options, ValidateSecurity also receives the strike price. On
                            // failure the query form is not opened and only this message is shown.
                            lblErrMsg.Text = "Invalid security";
                        }
                    }
                    else
                    {
                        // Validate the security
                        if (clsBALCommon.gobjclsFunction.ValidateSecurity(txtSecurityId.Text, cboInstrument.Text,
                            txtExpDate.Text, cboOptType.Text, string.Empty, cboExchId.Text, ref equityType))
                        {
                            // Open MBP query form for non-option
                            if (cboInstrument.Text.Trim().Equals("EQUITY"))
                            {
                                // EQUITY opens the query with security id only; expiry, option
                                // type and strike go as empty strings. equityType comes from
                                // ValidateSecurity through its ref parameter.
                                clsMain.gobjFrmMdi.OpenMBPFrmQuery(cboExchId.Text, cboInstrument.Text,
                                txtSecurityId.Text, string.Empty, string.Empty, string.Empty,
                                equityType, "NL");
                            }
                            else
                            {
                                // Other non-option instruments pass the expiry date but no option
                                // type or strike.
                                clsMain.gobjFrmMdi.OpenMBPFrmQuery(cboExchId.Text, cboInstrument.Text,
                                txtSecurityId.Text, txtExpDate.Text, string.Empty, string.Empty,
                                equityType, "NL");
                            }

                        }
                        else
                        {
                            // No exception is raised for an invalid security; the user sees only
                            // this label text.
                            lblErrMsg.Text = "Invalid security";
                        }
                    }
                }

                // close the current form on alt + f4
                if ((e.Alt) && (e.KeyCode == Keys.F4))
                {
                    // suppress the key press to prevent default behavior of alt + f4
                    e.SuppressKeyPress = true;
                    // unload the form
                    unloadForm();
                }
            }
            catch (Exception ex)
            {
                // Exceptions from validation or opening the query form are logged and swallowed.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.APPLICATION, "frmCoverOrders_KeyDown", "Exception", ex, "",
                    clsConstantsEnums.EnumCriticality.ERROR, clsConstantsEnums.EnumRespOutputColor.ERROR, "", clsConstantsEnums.EnumRequestType.BROADCAST);
            }
        }

        // grpATOrders_KeyDown method handles the key down event for the group box
        // It checks for specific key presses and performs actions accordingly
        private void grpATOrders_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // Repeats the Ctrl-confirm and Alt+F4 logic of frmCoverOrders_KeyDown, without F6.
            // Both copies can send an order, so they must be changed together.
            try
            {
                // The same gate applies: Cancel must be enabled and the label must equal
                // _confirmOrder before SendOrderToORS is called.
                if (btnCancel.Enabled)
                    {
                        if (e.KeyCode == Keys.ControlKey)
                        {
                            if (_CheckOrder && lblErrMsg.Text == _confirmOrder)
                            {
                                // The response timer is set to 75 seconds and started before
                                // sending, the same as in the form-level handler.
                                tmrResp.Interval = 75000;
                                tmrResp.Start();
                                SendOrderToORS();
                            }
                            else
                            {
                                lblErrMsg.Text = " Press enter to send order";
                            }
                        }
                    }

                // The keypress is suppressed so the default Alt+F4 handling is skipped and closing
                // goes through unloadForm instead.
                if ((e.Alt) && (e.KeyCode == Keys.F4))
                {
                    e.SuppressKeyPress = true;
                    unloadForm();
                }
            }
            catch (Exception ex)
            {
                // Logged under a combined form and handler name, unlike the other handlers, which
                // log the two separately.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.APPLICATION, "frmCoverOrders-grpATOrders_KeyDown", "Exception", ex, "", clsConstantsEnums.EnumCriticality.ERROR, clsConstantsEnums.EnumRespOutputColor.ERROR, "", clsConstantsEnums.EnumRequestType.BROADCAST);
            }
        }

        // cboBuySell_SelectedIndexChanged method handles the selection change event for the combo box that has options to select either Buy or Sell
        // It sets the colours, captions and prices for the selected side
        private void cboBuySell_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // Declared outside the try block; it is filled later from one of two sources depending
            // on the login type.
            string clientType = string.Empty;

            try
            {
                // Clearing the label also cancels any pending Ctrl confirmation, because that
                // check compares the label text.
                lblErrMsg.Text = "";

                // Any side change takes the form out of hold mode and makes btnOK the Enter-key
                // target again. The exchange, book and instrument handlers do the same.
                if (btnHold.Enabled)
                {
                    btnHold.Enabled = false;
                    this.AcceptButton = this.btnOK;
                }

                // The comparison ignores case, and anything other than BUY, including an empty
                // selection, takes the sell branch.
                if (cboBuySell.Text.ToUpper() == "BUY")
                {
                    // The form and both group boxes take the buy colour, so the chosen side is
                    // visible across the whole window.
                    this.BackColor = clsVariables.buyColor;
                    grpBoxCover.BackColor = clsVariables.buyColor;
                    grpBoxTrailingSL.BackColor = clsVariables.buyColor;
                    // The ampersand makes B the button's access key, so Alt+B triggers it.
                    btnOK.Text = "&BUY";
                    //nmp range set
                    GetSetMasterData(clsConstantsEnums.EnumOrderSide.BUY);
                    // set the label text for buy/sell
                    lblLeg1Price.Text = "Buy Price";
                    // Leg 1 is captioned with the chosen side and leg 2 with the opposite side,
                    // while the trailing leg-2 caption follows the chosen side.
                    lblLeg2Price.Text = "Sell Price";
                    lblTrlLeg2Price.Text = "Buy Price";
                    //Get market price for buy side
                    GetMktPrice("B");
                    // The trailing-stop, LTP and book-profit fields are cleared after GetMktPrice,
                    // so values entered for the previous side are not carried over.
                    txtTrlTgPrice.Text = "";
                    txtTrlLeg2Price.Text = "";
                    txtLtp.Text = "";
                    txtTrailAmt.Text = "";
                    txtBookProfit.Text = "";
                }
                else
                {
                    // The sell branch mirrors the buy branch with the sell colour.
                    this.BackColor = clsVariables.sellColor;
                    grpBoxCover.BackColor = clsVariables.sellColor;
                    grpBoxTrailingSL.BackColor = clsVariables.sellColor;
                    // The ampersand makes S the access key, so Alt+S triggers the button.
                    btnOK.Text = "&SELL";
                    //nmp range set
                    GetSetMasterData(clsConstantsEnums.EnumOrderSide.SELL);
                    // set the label text for buy/sell
                    lblLeg2Price.Text = "Buy Price";
                    // The captions are swapped relative to the buy branch: leg 1 becomes Sell
                    // Price and leg 2 becomes Buy Price.
                    lblLeg1Price.Text = "Sell Price";
                    lblTrlLeg2Price.Text = "Sell Price";
                    //Get market price for sell side
                    GetMktPrice("S");
                    txtTrlTgPrice.Text = "";
                    txtTrlLeg2Price.Text = "";
                    // GetMktPrice runs before these fields are cleared, so if it writes into any
                    // of them, that value is wiped here.
                    txtLtp.Text = "";
                    txtTrailAmt.Text = "";
                    txtBookProfit.Text = "";
                }

                // OPERATOR_SPEEDEX_USER logins use the stored global client type instead of
                // looking up the entered client id.
                if (clsBALCommon.gobjclsLogin.UserType == clsBALCommon.gobjclsVariable.OPERATOR_SPEEDEX_USER)
                {
                    clientType = clsVariables.gstrOWSClientType;
                }
                else
                {
                    clientType = clsBALCommon.gobjclsFunction.GetClientType(txtClientId.Text.Trim());
                }

                // Only this handler sets gblnShowClientSubType before showing the settlement type;
                // the instrument handler calls ShowSettlementType without setting it.
                if (clientType == "NR")
                {
                    clsVariables.gblnShowClientSubType = true;
                    ShowSettlementType();
                }
                else
                {
                    // For any other client type, the settlement-type controls are hidden.
                    cboSettlementType.Visible = false;
                    lblSettlementType.Visible = false;
                }

                // Runs last, so the order-type handler sees the new side, colours and captions
                // already in place.
                cboOrdType_SelectedIndexChanged(sender, e);

            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.APPLICATION, "frmCoverOrders", "cboBuySell_SelectedIndexChanged", ex, string.Empty, clsConstantsEnums.EnumCriticality.ERROR, clsConstantsEnums.EnumRespOutputColor.ERROR, string.Empty, clsConstantsEnums.EnumRequestType.BROADCAST);
            }
        }

        // cboExchId_SelectedIndexChanged method handles the selection change event for the combo box that has options to select the exchange ID
        // It refreshes the instruments, market status, client details and order types
        private void cboExchId_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // Re-runs the whole dependent chain for a new exchange: instruments, session label,
            // client details, pro/client list and order-type list, then the order-type handler.
            try
            {
                string clientType = string.Empty;

                lblErrMsg.Text = "";
                // Resets two shared cover-series flags to their starting values whenever the
                // exchange changes.
                clsVariables.gbSeriesCoverAdd = false;
                clsVariables.gbIsSecCountOneCover = true;

                // Same hold reset as in the other handlers: Hold is disabled and btnOK becomes the
                // accept button.
                if (btnHold.Enabled)
                {
                    btnHold.Enabled = false;
                    this.AcceptButton = this.btnOK;
                }

                // The instrument list is rebuilt only when Interoperability is off; otherwise the
                // current instruments are kept.
                if (!clsBALCommon.gobjclsVariable.Interoperability
                    && cboExchId.Text != null)
                {
                    PopulateInstrumentType();
                }
                if (cboOrdType.Text != null)
                {
                    // Stores the current order type in a shared variable before the order-type
                    // list is rebuilt below.
                    clsBALCommon.gobjclsVariable.ORDER_TYPE = cboOrdType.Text;
                }

                // The book name is converted to the form GetMktStatus expects.
                string bookType = clsBALCommon.gobjclsFunction.ConvertBookStrToMktStr(cboBookType.Text);
                string segment = clsBALCommon.gobjclsVariable.GetSegment[cboInstrument.Text];

                // EQUITY is checked before the segment. For example, a DERIVATIVE-segment
                // instrument gets code "D" and a CDX one gets "F". Any other segment leaves
                // lblSession unchanged.
                if (cboInstrument.Text == "EQUITY")
                {
                    lblSession.Text = clsBALCommon.gobjclsFunction.GetMktStatus(cboExchId.Text, "E", bookType);
                }
                else if (segment == "DERIVATIVE")
                {
                    lblSession.Text = clsBALCommon.gobjclsFunction.GetMktStatus(cboExchId.Text, "D", bookType);
                }
                else if (segment == "CDX")
                {
                    lblSession.Text = clsBALCommon.gobjclsFunction.GetMktStatus(cboExchId.Text, "F", bookType);
                }

                // Client details are reloaded only when a client id has been entered; a blank id
                // skips the reload.
                string clientidforpopulation = txtClientId.Text.Trim();
                if (!string.IsNullOrEmpty(clientidforpopulation))
                {
                    PopulateClientDetails();
                }

                // The pro/client list is rebuilt for the instrument the user picked.
                clsBALCommon.gobjclsFunction.InitializeProCli(ref cboProClient, cboInstrument.Text.ToString(), cboExchId.Text);

                // The ALL entry is removed from the rebuilt list so it cannot be chosen on this
                // form.
                if (cboProClient.Items.Contains("ALL"))
                {
                    cboProClient.Items.Remove("ALL");
                }

                // The binding is cleared and the Key/Value members are set only when
                // Interoperability is off. The DataSource is still replaced below in both cases.
                if (!clsBALCommon.gobjclsVariable.Interoperability)
                {
                    cboOrdType.DataSource = null;
                    cboOrdType.DisplayMember = "Key";
                    cboOrdType.ValueMember = "Value";
                }
                //nmp changes
                if (clsBALCommon.gobjclsLogin.UserType == clsBALCommon.gobjclsVariable.OPERATOR_SPEEDEX_USER)
                {
                    // Same client-type source rule as in the side handler, applied to the trimmed
                    // client id.
                    clientType = clsVariables.gstrOWSClientType;
                }
                else
                {
                    clientType = clsBALCommon.gobjclsFunction.GetClientType(clientidforpopulation);
                }

                //placing mannual square off order
                if (isSqureOff)
                {
                    // A manual square-off always uses the NRI order-type dictionary, whatever the
                    // client type or exchange.
                    cboOrdType.DataSource = new BindingSource(clsConstantsEnums.dictATSqaureOffOrderTypeNRI, null);
                }
                else
                {
                    // The NR test passes if either the computed client type or the global OWS
                    // client type is "NR", but only for EQUITY.
                    if ((clientType == "NR" || clsVariables.gstrOWSClientType == "NR") && cboInstrument.Text.Trim() == "EQUITY")
                    {
                        cboOrdType.DataSource = new BindingSource(clsConstantsEnums.dictATSqaureOffOrderTypeNRI, null);
                    }
                    else
                    {
                        // BSE gets the square-off order-type dictionary; every other exchange gets
                        // dictOrderType.
                        if (cboExchId.Text == "BSE")
                        {
                            cboOrdType.DataSource = new BindingSource(clsConstantsEnums.dictATSqaureOffOrderType, null);
                        }
                        else
                        {
                            cboOrdType.DataSource = new BindingSource(clsConstantsEnums.dictOrderType, null);
                        }
                    }
                }

                // Selects the first order type. If the bound dictionary were empty, this
                // assignment would throw and be caught below.
                cboOrdType.SelectedIndex = 0;
                // Calls the handler directly, because setting SelectedIndex to a value it may
                // already hold after rebinding does not guarantee the event fires.
                cboOrdType_SelectedIndexChanged(sender, e);
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.APPLICATION, "frmCoverOrders", "cboExchId_SelectedIndexChanged", ex, string.Empty, clsConstantsEnums.EnumCriticality.ERROR, clsConstantsEnums.EnumRespOutputColor.ERROR, string.Empty, clsConstantsEnums.EnumRequestType.BROADCAST);
            }
        }

        // cboBookType_SelectedIndexChanged method handles the selection change event for the combo box that has options to select the book type
        // It refreshes the market session status for the selected book
        private void cboBookType_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // Refreshes only the session label; no lists are rebuilt for a book change.
            string bookType = string.Empty;

            try
            {
                lblErrMsg.Text = "";

                // Same hold reset as in the other handlers.
                if (btnHold.Enabled)
                {
                    btnHold.Enabled = false;
                    this.AcceptButton = this.btnOK;
                }

                bookType = clsBALCommon.gobjclsFunction.ConvertBookStrToMktStr(cboBookType.Text);
                // Classifies by instrument name: EQUITY gives "E", the four names OPTCUR, FUTCUR,
                // FUTIRC and FUTIRT give "F", and everything else gives "D". The exchange handler
                // decides by segment instead.
                if (cboInstrument.Text == "EQUITY")
                {
                    lblSession.Text = clsBALCommon.gobjclsFunction.GetMktStatus(cboExchId.Text, "E", bookType);
                }
                else if (cboInstrument.Text == "OPTCUR" || cboInstrument.Text == "FUTCUR"
                    || cboInstrument.Text == "FUTIRC" || cboInstrument.Text == "FUTIRT")
                {
                    lblSession.Text = clsBALCommon.gobjclsFunction.GetMktStatus(cboExchId.Text, "F", bookType);
                }
                else
                {
                    lblSession.Text = clsBALCommon.gobjclsFunction.GetMktStatus(cboExchId.Text, "D", bookType);
                }
            }
            catch (Exception ex)
            {
                // Errors from the book conversion or the status lookup are logged and the label
                // keeps its old text.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.APPLICATION, "frmCoverOrders", "cboBookType_SelectedIndexChanged", ex, string.Empty, clsConstantsEnums.EnumCriticality.ERROR, clsConstantsEnums.EnumRespOutputColor.ERROR, string.Empty, clsConstantsEnums.EnumRequestType.BROADCAST);
            }
        }

        // cboInstrument_SelectedIndexChanged method handles the selection change event for the combo box that has options to select the instrument type
        // It resets the security fields and refreshes the option types, products and order types
        private void cboInstrument_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // Resets the security fields for the new instrument, then rebuilds the option types,
            // product list and order types in that order.
            string bookType = string.Empty;
            string clientType = string.Empty;

            try
            {
                lblErrMsg.Text = "";
                // The leg-2 and trigger prices are cleared even when the instrument is empty and
                // the method returns early.
                txtLeg2Price.Text = string.Empty;
                txtTriggerPrice.Text = string.Empty;

                bookType = clsBALCommon.gobjclsFunction.ConvertBookStrToMktStr(cboBookType.Text);
                // An empty instrument stops here, before any lookup in coll_OPTIONS, which is
                // indexed by the instrument text.
                if (cboInstrument.Text == "")
                {
                    return;
                }

                // Same hold reset as in the other handlers.
                if (btnHold.Enabled)
                {
                    btnHold.Enabled = false;
                    this.AcceptButton = this.btnOK;
                }

                // Options are checked before futures, and the currency/interest names only after
                // both. For example, an instrument flagged in coll_FUTURES takes the futures
                // branch with code "D" even if its name is FUTCUR.
                if (clsBALCommon.gobjclsVariable.coll_OPTIONS[cboInstrument.Text])
                {
                    txtExpDate.Text = string.Empty;
                    txtSecurityId.Text = string.Empty;
                    txtExpDate.Enabled = true;
                    // The DataSource is cleared before Items.Clear, because WinForms does not
                    // allow changing Items on a data-bound ComboBox.
                    if (cboOptType.Items.Count > 0)
                    {
                        cboOptType.DataSource = null;
                        cboOptType.Items.Clear();
                    }

                    // The option-type list is refilled and the user's default option type is
                    // preselected. This branch does not update lblSession.
                    PopulateOptioType();
                    cboOptType.SelectedItem = clsBALCommon.gobjclsVariable.UserOptionType;
                    cboOptType.Enabled = true;
                }
                else if (clsBALCommon.gobjclsVariable.coll_FUTURES[cboInstrument.Text])
                {
                    // Futures keep the existing expiry text but clear the security id, and the
                    // option-type combo is disabled.
                    txtSecurityId.Text = string.Empty;
                    txtExpDate.Enabled = true;
                    lblSession.Text = clsBALCommon.gobjclsFunction.GetMktStatus(cboExchId.Text, "D", bookType);
                    if (cboOptType.Items.Count > 0)
                    {
                        cboOptType.DataSource = null;
                        cboOptType.Items.Clear();
                    }
                    cboOptType.Enabled = false;
                }
                else if (cboInstrument.Text == "OPTCUR" || cboInstrument.Text == "FUTCUR"
                    || cboInstrument.Text == "FUTIRC" || cboInstrument.Text == "FUTIRT")
                {
                    // Currency and interest-rate names get session code "F". The expiry field
                    // stays editable, but option types are disabled.
                    txtSecurityId.Text = string.Empty;
                    txtExpDate.Enabled = true;
                    lblSession.Text = clsBALCommon.gobjclsFunction.GetMktStatus(cboExchId.Text, "F", bookType);
                    if (cboOptType.Items.Count > 0)
                    {
                        cboOptType.DataSource = null;
                        cboOptType.Items.Clear();
                    }
                    cboOptType.Enabled = false;
                }
                else
                {
                    // Every remaining instrument clears and disables the expiry field and uses
                    // session code "E".
                    txtExpDate.Text = string.Empty;
                    txtSecurityId.Text = string.Empty;
                    txtExpDate.Enabled = false;
                    lblSession.Text = clsBALCommon.gobjclsFunction.GetMktStatus(cboExchId.Text, "E", bookType);
                    if (cboOptType.Items.Count > 0)
                    {
                        cboOptType.DataSource = null;
                        cboOptType.Items.Clear();
                    }
                    cboOptType.Enabled = false;
                }

                // OPERATOR_SPEEDEX_USER logins hide the bank controls and the Hold button.
                if (clsBALCommon.gobjclsLogin.UserType == clsBALCommon.gobjclsVariable.OPERATOR_SPEEDEX_USER)
                {
                    lblBankDetails.Visible = false;
                    cbobankDetails.Visible = false;
                    lblBankName.Visible = false;
                    cboBankName.Visible = false;
                    btnHold.Visible = false;
                }
                // For UserType 'T', the client id is cleared unless Retain is checked, so the
                // client-type lookup below then gets an empty id.
                if (clsBALCommon.gobjclsLogin.UserType == 'T' && !chkRetain.Checked)
                {
                    txtClientId.Text = "";
                }

                // The client type is read after the possible clearing above, so it reflects the
                // client id as it now stands.
                if (clsBALCommon.gobjclsLogin.UserType == clsBALCommon.gobjclsVariable.OPERATOR_SPEEDEX_USER)
                {
                    clientType = clsVariables.gstrOWSClientType;
                }
                else
                {
                    clientType = clsBALCommon.gobjclsFunction.GetClientType(txtClientId.Text.Trim());
                }

                // Unlike the side handler, this path shows the settlement type without setting
                // gblnShowClientSubType.
                if (clientType == "NR")
                {
                    ShowSettlementType();
                }
                else
                {
                    cboSettlementType.Visible = false;
                    lblSettlementType.Visible = false;
                }

                // Cover and Bracket orders lock the product list to the single entry COVER.
                if (cboOrdType.Text == "Cover" || cboOrdType.Text == "Bracket")
                {
                    // This decision uses the order type selected before the order-type list is
                    // rebuilt at the end of this method.
                    cboProductID.Items.Clear();
                    cboProductID.Items.Add("COVER");
                    cboProductID.SelectedIndex = 0;
                    cboProductID.Enabled = false;
                }
                else if (cboOrdType.Text == "Trail SL Lmt" || cboOrdType.Text == "Trail SL Mkt" || cboOrdType.Text == "TSL Lmt with Book Profit" || cboOrdType.Text == "TSL Mkt with Book Profit")
                {
                    // Trailing-stop order types rebuild the product list, using the client type
                    // looked up again here.
                    cboProductID.Items.Clear();
                    if (clsBALCommon.gobjclsLogin.UserType == clsBALCommon.gobjclsVariable.OPERATOR_SPEEDEX_USER)
                    {
                        clientType = clsVariables.gstrOWSClientType;
                    }
                    else
                    {
                        clientType = clsBALCommon.gobjclsFunction.GetClientType(txtClientId.Text.Trim());
                    }
                    if (cboInstrument.Text == "EQUITY")
                    {
                        if (clientType == "NR" || clsVariables.gstrOWSClientType == "NR")
                        {
                            // NR clients get a privilege set from InitializeProductPrivForNRI with
                            // code "E". Other clients pass default(ProductPrivilage) and an empty
                            // client type.
                            InteractiveStructure.ProductPrivilage privNRI = clsBALCommon.gobjclsFunction.InitializeProductPrivForNRI("E", cboExchId.Text.Trim(), cboBuySell.Text.Trim());
                            clsBALCommon.gobjclsFunction.PopulateProduct(ref cboProductID, privNRI, cboInstrument.Text.ToString(), cboBuySell.Text.Trim(), cboExchId.Text.Trim(), clientType);
                        }
                        else
                        {
                            clsBALCommon.gobjclsFunction.PopulateProduct(ref cboProductID, default(InteractiveStructure.ProductPrivilage), cboInstrument.Text.ToString(), cboBuySell.Text.Trim(), cboExchId.Text.Trim(), string.Empty);
                        }
                    }
                    else if (cboInstrument.Text == "OPTCUR" || cboInstrument.Text == "FUTCUR" || cboInstrument.Text == "FUTIRC" || cboInstrument.Text == "FUTIRT")
                    {
                        if (clientType == "NR" || clsVariables.gstrOWSClientType == "NR")
                        {
                            // The currency/interest branch uses code "F" for NR clients and the
                            // default privilege otherwise.
                            InteractiveStructure.ProductPrivilage privNRI = clsBALCommon.gobjclsFunction.InitializeProductPrivForNRI("F", cboExchId.Text.Trim(), cboBuySell.Text.Trim());
                            clsBALCommon.gobjclsFunction.PopulateProduct(ref cboProductID, privNRI, cboInstrument.Text.ToString(), cboBuySell.Text.Trim(), cboExchId.Text.Trim(), clientType);
                        }
                        else
                        {
                            // For non-NR clients in this branch, PopulateProduct receives the
                            // default privilege and an empty client type.
                            clsBALCommon.gobjclsFunction.PopulateProduct(ref cboProductID, default(InteractiveStructure.ProductPrivilage), cboInstrument.Text.ToString(), cboBuySell.Text.Trim(), cboExchId.Text.Trim(), string.Empty);
                        }
                    }
                    else
                    {
                        if (clientType == "NR" || clsVariables.gstrOWSClientType == "NR")
                        {
                            // All remaining instruments use code "D" for NR clients.
                            InteractiveStructure.ProductPrivilage privNRI = clsBALCommon.gobjclsFunction.InitializeProductPrivForNRI("D", cboExchId.Text.Trim(), cboBuySell.Text.Trim());
                            clsBALCommon.gobjclsFunction.PopulateProduct(ref cboProductID, privNRI, cboInstrument.Text.ToString(), cboBuySell.Text.Trim(), cboExchId.Text.Trim(), clientType);
                        }
                        else
                        {
                            // For non-NR clients, the default privilege and an empty client type
                            // are passed, the same as in the other branches.
                            clsBALCommon.gobjclsFunction.PopulateProduct(ref cboProductID, default(InteractiveStructure.ProductPrivilage), cboInstrument.Text.ToString(), cboBuySell.Text.Trim(), cboExchId.Text.Trim(), string.Empty);
                        }
                    }
                    // PLEDGE-SELL and ENCASH are removed after population, so they never appear
                    // for trailing-stop orders.
                    if (cboProductID.Items.Contains("PLEDGE-SELL"))
                    {
                        cboProductID.Items.Remove("PLEDGE-SELL");
                    }
                    if (cboProductID.Items.Contains("ENCASH"))
                    {
                        cboProductID.Items.Remove("ENCASH");
                    }

                    // Guarded because the product list can be empty after those removals.
                    if (cboProductID.Items.Count > 0) cboProductID.SelectedIndex = 0;
                    cboProductID.Enabled = true;
                }
                // The order-type list is rebuilt with the same rules as the exchange handler,
                // except for the square-off branch.
                cboOrdType.DataSource = null;
                cboOrdType.DisplayMember = "Key";
                cboOrdType.ValueMember = "Value";
                if (clsBALCommon.gobjclsLogin.UserType == clsBALCommon.gobjclsVariable.OPERATOR_SPEEDEX_USER)
                {
                    clientType = clsVariables.gstrOWSClientType;
                }
                else
                {
                    // The client type is looked up once more, using the current client id.
                    clientType = clsBALCommon.gobjclsFunction.GetClientType(txtClientId.Text.Trim());
                }
                // The NRI dictionary is used when either client-type source is "NR" and the
                // instrument is EQUITY.
                if ((clientType == "NR" || clsVariables.gstrOWSClientType == "NR") && cboInstrument.Text.Trim() == "EQUITY")
                {
                    cboOrdType.DataSource = new BindingSource(clsConstantsEnums.dictATSqaureOffOrderTypeNRI, null);
                }
                else
                {
                    // BSE gets the square-off order-type dictionary; every other exchange gets
                    // dictOrderType.
                    if (cboExchId.Text == "BSE")
                    {
                        cboOrdType.DataSource = new BindingSource(clsConstantsEnums.dictATSqaureOffOrderType, null);
                    }
                    else
                    {
                        cboOrdType.DataSource = new BindingSource(clsConstantsEnums.dictOrderType, null);
                    }
                }

                // Unlike the exchange handler, cboOrdType_SelectedIndexChanged is not called
                // directly after selecting the first entry.
                cboOrdType.SelectedIndex = 0;
            }
            catch (Exception ex)
            {
                // A failure partway through leaves the controls reset up to that step and the rest
                // unchanged.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.APPLICATION, "frmCoverOrders", "cboInstrument_SelectedIndexChanged", ex, string.Empty, clsConstantsEnums.EnumCriticality.ERROR, clsConstantsEnums.EnumRespOutputColor.ERROR, string.Empty, clsConstantsEnums.EnumRequestType.BROADCAST);
            }
        }
    }
}
