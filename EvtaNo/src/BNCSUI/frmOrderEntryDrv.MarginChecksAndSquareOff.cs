/*
 * Validates input on a derivatives order form before a margin request, restores which controls can
 * be edited after the margin response, and prepares the form for square-off and for modifying
 * cover orders. ValidationsBeforeKnowYourMarginReq checks fields in a fixed order and stops at the
 * first failure, returning a message and focusing the field at fault. LoadDrvSquareoff sets
 * isSquareOff last, and from then on EnableDisableAfterKYMResp leaves every control as it is. For
 * cover orders in modify mode, leaving the trigger price revalidates the security and records its
 * id in the static contractId. It then either computes the limit price from cached interval
 * parameters or sends a new limit-price request.
 */
namespace EvtaNo.BNCSUI
{
    using RaldeVia.MiraVex;
    using RaldeVia.BRAVERELComponentLayer.ExtendedControls;
    using FarPoint.Win.Spread;
    using Microsoft.VisualBasic;
    using System;
    using System.Data;
    using System.Windows.Forms;
    using EvtaNo.BNCSUI;
    public partial class frmOrderEntryDrv : Form
    {
        /// <summary>
        /// Static, so every instance of the form shares it. txtTrgrPrice_Leave clears it on each
        /// run and fills it with the security id only when the security validates, so it stays
        /// empty after a failed validation.
        /// </summary>
        public static string contractId = string.Empty;

        /// <summary>
        /// Returns true only when every check passes; on failure errMsg holds the text to show and
        /// focus moves to the field at fault. Checks run in a fixed order: security, then quantity
        /// and price, client, product, size limits, client-type privilege and settlement account.
        /// The first failing field is therefore the one reported.
        /// </summary>
        public bool ValidationsBeforeKnowYourMarginReq(out string errMsg)
        {
            try
            {
                // Assigned first so the out parameter has a value on every early return.
                errMsg = string.Empty;
                // Security is required on every path, before the split on the bulk-order screen.
                if (this.txtSecId.Text.Length == 0)
                {
                    errMsg = " Security can not be blank";
                    this.txtSecId.Focus();
                    return false;
                }
                string message = string.Empty;
                // The bulk-order screen's presence and its portfolio flag choose between two rule
                // sets. When that screen exists and the order came from a portfolio, the quantity,
                // price and trigger checks below are skipped entirely.
                if (clsMain.gobjFrmMdi.gobjfrmBulkOrderEntry != null)
                {
                    if (!clsMain.gobjFrmMdi.gobjfrmBulkOrderEntry.IsFromPortfolioOrderEntry)
                    {
                        if (this.txtQty.Text.Length == 0)
                        {
                            errMsg = " Quantity can not be blank";
                            this.txtQty.Focus();
                            return false;
                        }
                        // Only the exact text "0" is refused here; the quantity's upper limit is
                        // checked later by ValidateQty.
                        if (this.txtQty.Text == "0")
                        {
                            errMsg = " Quantity can not be 0";
                            this.txtQty.SelectAll();
                            this.txtQty.Focus();
                            return false;
                        }
                        if (this.txtPrice.Text.Length == 0)
                        {
                            errMsg = " Price can not be blank";
                            this.txtPrice.Focus();
                            return false;
                        }
                        double price = 0.0;
                        // When a bulk-order screen exists and the order isn't from a portfolio,
                        // any non-numeric price passes on exchange "B". "MKT" is rejected when
                        // the book is "NT".
                        if (((!double.TryParse(this.txtPrice.Text, out price) && (this.txtPrice.Text != "MKT")) && (this.cboExchange.Text != "B")) || ((this.txtPrice.Text == "MKT") && (this.cboBook.Text == "NT")))
                        {
                            errMsg = "Enter a valid Price";
                            this.txtPrice.SelectAll();
                            this.txtPrice.Focus();
                            return false;
                        }
                        if ((this.txtPrice.Text != "MKT") && (this.txtPrice.Text == "0"))
                        {
                            errMsg = "Price can not be 0";
                            this.txtPrice.SelectAll();
                            this.txtPrice.Focus();
                            return false;
                        }
                    }
                }
                else
                {
                    if (this.txtQty.Text.Length == 0)
                    {
                        errMsg = " Quantity can not be blank";
                        this.txtQty.SelectAll();
                        this.txtQty.Focus();
                        return false;
                    }
                    if (this.txtQty.Text == "0")
                    {
                        errMsg = " Quantity can not be 0";
                        this.txtQty.SelectAll();
                        this.txtQty.Focus();
                        return false;
                    }
                    if (this.txtPrice.Text.Length == 0)
                    {
                        errMsg = " Price can not be blank";
                        this.txtPrice.Focus();
                        return false;
                    }
                    double price = 0.0;
                    // With no bulk-order screen, "MKT" under book "NT" is rejected here. The bulk
                    // path above applies the same rule.
                    if (((!double.TryParse(this.txtPrice.Text, out price) && (this.txtPrice.Text != "MKT")) && (this.cboExchange.Text != "B")) || ((this.txtPrice.Text == "MKT") && (this.cboBook.Text == "NT")))
                    {
                        errMsg = "Enter a valid Price";
                        this.txtPrice.SelectAll();
                        this.txtPrice.Focus();
                        return false;
                    }
                    if ((this.txtPrice.Text != "MKT") && (this.txtPrice.Text == "0"))
                    {
                        errMsg = "Price can not be 0";
                        this.txtPrice.SelectAll();
                        this.txtPrice.Focus();
                        return false;
                    }
                    // Only the path without a bulk-order screen refuses a MKT price on exchange
                    // "BSE".
                    if ((this.cboExchange.Text == "BSE") && (this.txtPrice.Text == "MKT"))
                    {
                        errMsg = "Block Deal Orders are not Allowed at MKT price in BSE ";
                        this.txtPrice.SelectAll();
                        this.txtPrice.Focus();
                        return false;
                    }
                    // Trigger rules apply only while the trigger field is visible. On BSE a "0"
                    // trigger is allowed when BSEStopLossOrderModify is set; on every other
                    // exchange both blank and "0" are refused.
                    if (this.cboExchange.Text == "BSE")
                    {
                        if (this.txtTrgrPrice.Visible && (this.txtTrgrPrice.Text == ""))
                        {
                            errMsg = "Trigger price cannot be blank";
                            this.txtTrgrPrice.Focus();
                            return false;
                        }
                        if (!clsBALCommon.gobjclsVariable.BSEStopLossOrderModify && (this.txtTrgrPrice.Visible && (this.txtTrgrPrice.Text == "0")))
                        {
                            errMsg = "Trigger price cannot be 0";
                            this.txtTrgrPrice.SelectAll();
                            this.txtTrgrPrice.Focus();
                            return false;
                        }
                    }
                    else if (this.txtTrgrPrice.Visible && (this.txtTrgrPrice.Text == ""))
                    {
                        errMsg = "Trigger price cannot be blank";
                        this.txtTrgrPrice.Focus();
                        return false;
                    }
                    else
                    {
                        if (this.txtTrgrPrice.Visible && (this.txtTrgrPrice.Text == "0"))
                        {
                            errMsg = "Trigger price cannot be 0";
                            this.txtTrgrPrice.SelectAll();
                            this.txtTrgrPrice.Focus();
                            return false;
                        }
                    }
                }
                // The client checks run on both paths, including the portfolio path that skipped
                // quantity and price.
                if (this.txtClientId.Text.Length == 0)
                {
                    errMsg = " Client can not be blank";
                    this.txtClientId.Focus();
                    return false;
                }
                string error = string.Empty;
                // Client_Validation reports through both its return value and the ref error text,
                // and the branches below read the pair. A failure with text shows that text, and a
                // failure without text shows a generic message.
                bool flag = clsBALCommon.gobjclsValidation.Client_Validation(this.txtClientId.Text, this.cboProCli.Text, ref error);
                if (flag && (error != string.Empty))
                {
                    return true;
                }
                if (!flag && (error != string.Empty))
                {
                    errMsg = error;
                    this.txtClientId.Focus();
                    return false;
                }
                if (!flag && (error == string.Empty))
                {
                    errMsg = "Please enter a valid client id.";
                    this.txtClientId.Focus();
                    return false;
                }
                if (this.cboProduct.Text.Length == 0)
                {
                    errMsg = " Product can not be blank";
                    this.cboProduct.Focus();
                    return false;
                }
                // Convert.ToInt32 throws for a blank or non-integer quantity, which can reach here
                // on the portfolio path where the earlier quantity checks were skipped. The catch
                // below then returns false with an empty errMsg.
                if (!clsBALCommon.gobjclsValidation.ValidateQty(Convert.ToInt32(this.txtQty.Text), out message))
                {
                    this.txtQty.Focus();
                    errMsg = "Quantity Entered is too large.";
                    this.txtQty.Focus();
                    return false;
                }
                // The txtDQQty limit is checked only when that field is visible and non-empty.
                if ((this.txtDQQty.Visible && (this.txtDQQty.Text.Length > 0)) && !clsBALCommon.gobjclsValidation.ValidateQty(Convert.ToInt32(this.txtDQQty.Text), out message))
                {
                    this.txtDQQty.Focus();
                    errMsg = "Quantity Entered is too large.";
                    this.txtQty.Focus();
                    return false;
                }
                if ((this.txtPrice.Text != "MKT") && !clsBALCommon.gobjclsValidation.ValidatePrice(Convert.ToDouble(this.txtPrice.Text), out message))
                {
                    this.txtPrice.Focus();
                    errMsg = "Price Entered is too large.";
                    this.txtPrice.Focus();
                    return false;
                }
                if ((this.txtTrgrPrice.Visible && (this.txtTrgrPrice.Text.Length > 0)) && !clsBALCommon.gobjclsValidation.ValidatePrice(Convert.ToDouble(this.txtTrgrPrice.Text), out message))
                {
                    this.txtTrgrPrice.Focus();
                    errMsg = "Trigger Price Entered is too large.";
                    this.txtTrgrPrice.Focus();
                    return false;
                }
                // OWN and PRO orders skip the client-type lookup. For others, the type read from
                // CLIENT_MASTER limits products: types CC and FI may not use MARGIN, and types NC
                // and IC may not use CASH. A client with no row gets no restriction.
                if ((this.cboProCli.Text != "OWN") && (this.cboProCli.Text != "PRO"))
                {
                    DataTable table = new DataTable();
                    // Single quotes in the client id are doubled before the id is placed in the
                    // query text.
                    string strQuery = " SELECT CM_CLIENT_TYPE FROM CLIENT_MASTER WHERE CM_ENTITY_ID = '" + this.txtClientId.Text.Replace("'", "''") + "'";
                    table = clsBALCommon.gobjclsFunction.ExecuteReader(strQuery);
                    if (table.Rows.Count != 0)
                    {
                        if ((table.Rows[0]["CM_CLIENT_TYPE"].ToString() == "CC") || (table.Rows[0]["CM_CLIENT_TYPE"].ToString() == "FI"))
                        {
                            if (this.cboProduct.Text == "MARGIN")
                            {
                                errMsg = "Client does not have previlege on this Product";
                                this.cboProduct.Focus();
                                return false;
                            }
                        }
                        else if (((table.Rows[0]["CM_CLIENT_TYPE"].ToString() == "NC") || (table.Rows[0]["CM_CLIENT_TYPE"].ToString() == "IC")) && (this.cboProduct.Text == "CASH"))
                        {
                            errMsg = "Client does not have previlege on this Product";
                            this.cboProduct.Focus();
                            return false;
                        }
                    }
                }
                // Checked only while the settlement combo is shown, which ShowSettlementType
                // switches on or off.
                if (this.cboSettType.Visible && (this.cboSettType.Text == ""))
                {
                    errMsg = "Settlement Account can not be Blank";
                    this.cboSettType.Focus();
                    return false;
                }
            }
            catch (Exception exception)
            {
                // Any exception is logged and becomes a false result with an empty errMsg, so a
                // caller sees a failed validation with no text to show.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.MainLog, "frmOrderEntryDrv", "ValidationsBeforeKnowYourMarginReq", exception, "", clsConstantsEnums.EnumCriticality.NonCritical, clsConstantsEnums.EnumRespOutputColor.Red, "", clsConstantsEnums.EnumRequestType.Normal);
                errMsg = string.Empty;
                return false;
            }
            return true;
        }

        /// <summary>
        /// Restores which controls can be edited after the margin response; nothing changes while
        /// isSquareOff is set. Without the modify flags gbModCanBuy and gbModCanSELL the full entry
        /// set is enabled. With either flag, only price-related fields open for NSE or BSE, and the
        /// controls common to both cases follow.
        /// </summary>
        public void EnableDisableAfterKYMResp()
        {
            try
            {
                if (!this.isSquareOff)
                {
                    if (!clsVariables.gbModCanBuy && !clsVariables.gbModCanSELL)
                    {
                        this.cboBuySell.Enabled = true;
                        this.cboInstrument.Enabled = true;
                        this.cboExchange.Enabled = true;
                        this.cboBook.Enabled = true;
                        this.lblOINo.Enabled = true;
                        this.txtOINo.Enabled = true;
                        this.txtSecId.Enabled = true;
                        // Strike price and option type open only for instruments that coll_OPTIONS
                        // marks as options.
                        if (clsBALCommon.gobjclsVariable.coll_OPTIONS[this.cboInstrument.Text])
                        {
                            this.txtStkPrc.Enabled = true;
                            this.cboOptType.Enabled = true;
                        }
                        this.txtExpDt.Enabled = true;
                        // OC and UV stay disabled for the OPERATOR_SPEEDEX_USER user type and open
                        // for all others; the same rule is applied again after the branch.
                        if (clsBALCommon.gobjclsLogin.UserType == clsBALCommon.gobjclsVariable.OPERATOR_SPEEDEX_USER)
                        {
                            this.cboOC.Enabled = false;
                            this.cboUV.Enabled = false;
                        }
                        else
                        {
                            this.cboOC.Enabled = true;
                            this.cboUV.Enabled = true;
                        }
                        this.txtQty.Enabled = true;
                        // Client type opens only for other user types, and the client id opens
                        // only when cboProCli is CLI or FI.
                        if (clsBALCommon.gobjclsLogin.UserType != clsBALCommon.gobjclsVariable.OPERATOR_SPEEDEX_USER)
                        {
                            this.cboProCli.Enabled = true;
                            if (this.cboProCli.Text == "CLI")
                            {
                                this.txtClientId.Enabled = true;
                            }
                            if (this.cboProCli.Text == "FI")
                            {
                                this.txtClientId.Enabled = true;
                            }
                        }
                        // Order type stays locked for book NT. Terms open for book ST, or for SL
                        // on NSE; MF quantity opens only when terms are MF; txtDQQty opens for
                        // books ST and RL.
                        if (this.cboBook.Text != "NT")
                        {
                            this.cboOrdType.Enabled = true;
                        }
                        if ((this.cboBook.Text == "ST") || ((this.cboBook.Text == "SL") && (this.cboExchange.Text == "NSE")))
                        {
                            this.cboTerms.Enabled = true;
                        }
                        if (this.cboTerms.Text == "MF")
                        {
                            this.txtMFQty.Enabled = true;
                        }
                        this.txtCBCode.Enabled = true;
                        // User type 'W' never gets the remark field re-enabled here.
                        if (clsBALCommon.gobjclsLogin.UserType != 'W')
                        {
                            this.txtRemark.Enabled = true;
                        }
                        this.txtTrgrPrice.Enabled = true;
                        this.chkRetain.Enabled = true;
                        this.txtPrice.Enabled = true;
                        if ((this.cboBook.Text == "ST") || (this.cboBook.Text == "RL"))
                        {
                            this.txtDQQty.Enabled = true;
                        }
                    }
                    else
                    {
                        // In modify mode the exchange decides what opens. NSE opens book, order
                        // type, terms, txtDQQty and MF quantity along with price, quantity and
                        // trigger. BSE leaves txtDQQty closed and opens terms only when the price
                        // is MKT, and any other exchange opens none of these.
                        if (this.cboExchange.Text == "NSE")
                        {
                            this.cboBook.Enabled = true;
                            this.cboOrdType.Enabled = true;
                            this.cboTerms.Enabled = true;
                            this.txtDQQty.Enabled = true;
                            this.txtMFQty.Enabled = true;
                            this.txtPrice.Enabled = true;
                            this.txtQty.Enabled = true;
                            if (clsBALCommon.gobjclsLogin.UserType != 'W')
                            {
                                this.txtRemark.Enabled = true;
                            }
                            this.txtTrgrPrice.Enabled = true;
                        }
                        else if (this.cboExchange.Text == "BSE")
                        {
                            if (this.txtPrice.Text == "MKT")
                            {
                                this.cboTerms.Enabled = true;
                            }
                            this.cboBook.Enabled = true;
                            this.cboOrdType.Enabled = true;
                            this.txtMFQty.Enabled = true;
                            this.txtPrice.Enabled = true;
                            this.txtQty.Enabled = true;
                            if (clsBALCommon.gobjclsLogin.UserType != 'W')
                            {
                                this.txtRemark.Enabled = true;
                            }
                            this.txtTrgrPrice.Enabled = true;
                        }
                        this.chkRetain.Enabled = true;
                    }
                    // Runs for both the new-order and modify cases. Product, book, price and the
                    // Buy, Cancel and KYM buttons therefore end enabled whenever the form is not
                    // in square-off.
                    this.cboProduct.Enabled = true;
                    this.btnBuy.Enabled = true;
                    this.btnCancel.Enabled = true;
                    this.btnKYM.Enabled = true;
                    if (clsBALCommon.gobjclsLogin.UserType == clsBALCommon.gobjclsVariable.OPERATOR_SPEEDEX_USER)
                    {
                        this.cboOC.Enabled = false;
                        this.cboUV.Enabled = false;
                    }
                    else
                    {
                        this.cboOC.Enabled = true;
                        this.cboUV.Enabled = true;
                    }
                    this.cboBook.Enabled = true;
                    this.txtPrice.Enabled = true;
                    this.btnBuy.Enabled = true;
                    this.btnCancel.Enabled = true;
                    this.btnKYM.Enabled = true;
                }
            }
            catch (Exception exception)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.MainLog, "frmOrderEntryDrv", "EnableDisableAfterKYMResp", exception, "", clsConstantsEnums.EnumCriticality.NonCritical, clsConstantsEnums.EnumRespOutputColor.Red, "", clsConstantsEnums.EnumRequestType.Normal);
            }
        }

        /// <summary>
        /// Sends a client validation request through the MDI form, then pumps the UI message loop
        /// with Application.DoEvents until gbClientValidateResReceived becomes true. The outcome
        /// arrives through that shared state, and the method itself returns an empty string.
        /// </summary>
        private string SendClientValidateRequest(string message)
        {
            clsMain.gobjFrmMdi.SendDataToOrs(clsBALCommon.gobjclsFunction.SendClientValidateReq(this.cboExchange.Text.Trim(), "E".Trim(), this.txtClientId.Text.Trim()));
            while (!clsBALCommon.gobjclsVariable.gbClientValidateResReceived)
            {
                Application.DoEvents();
            }
            return string.Empty;
        }

        /// <summary>
        /// Does nothing when the client id is empty. ShowClientSettlementType fills cboSettType
        /// through the ref argument and returns a status text. Empty text with at least one item
        /// shows the settlement combo, "NONNRI" hides it, and any other result hides it and shows
        /// the returned text in lblErrMsg.
        /// </summary>
        private void ShowSettlementType()
        {
            string text = string.Empty;
            try
            {
                if ((this.txtClientId.Text != null) && (this.txtClientId.Text != string.Empty))
                {
                    text = clsBALCommon.gobjclsFunction.ShowClientSettlementType(ref this.cboSettType, this.txtClientId.Text.Trim(), this.cboBuySell.Text.Trim(), this.cboProduct.Text.Trim(), this.cboInstrument.Text.Trim(), this.cboExchange.Text.Trim());
                    if ((text == string.Empty) && (this.cboSettType.Items.Count > 0))
                    {
                        this.cboSettType.Visible = true;
                        this.lblSettType.Visible = true;
                        this.cboSettType.Enabled = true;
                    }
                    else if (text == "NONNRI")
                    {
                        this.cboSettType.Visible = false;
                        this.lblSettType.Visible = false;
                        this.cboSettType.Enabled = false;
                    }
                    else
                    {
                        // Also reached when the text is empty but no items were loaded, in which
                        // case lblErrMsg becomes visible with empty text.
                        this.lblErrMsg.Text = "";
                        this.lblErrMsg.Text = text;
                        this.lblErrMsg.Visible = true;
                        this.cboSettType.Visible = false;
                        this.lblSettType.Visible = false;
                    }
                }
            }
            catch (Exception exception)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.MainLog, "frmOrderEntry", "ShowSettlementType", exception, "", clsConstantsEnums.EnumCriticality.NonCritical, clsConstantsEnums.EnumRespOutputColor.Red, "", clsConstantsEnums.EnumRequestType.Normal);
            }
        }

        /// <summary>
        /// Puts the form into square-off for an existing position. It copies the position's client,
        /// symbol, expiry, strike, option type, product and settlement into the controls, fixes the
        /// price at MKT, and locks product and quantity. cboBuySell is not set here, so the side
        /// already selected stays in effect.
        /// </summary>
        public void LoadDrvSquareoff(string clientId, string exchangeId, string exprydt, string symbol, string lstrProductId, string lsStrikePrice, string lsOptType, double ldQty, string lsSett)
        {
            try
            {
                this.txtClientId.Text = clientId;
                this.txtSecId.Text = symbol;
                this.txtExpDt.Text = exprydt;
                this.txtExchCliId.Enabled = false;
                this.txtQty.Text = ldQty.ToString();
                // Keeps the unsigned size of the position: an ldQty of -50 shows "-50" in txtQty
                // and stores 50 in ldqtyToBeSquaredOff.
                this.ldqtyToBeSquaredOff = Math.Abs(Convert.ToDouble(this.txtQty.Text));
                this.txtPrice.Text = "MKT";
                this.txtQty.Focus();
                this.chkRetain.Enabled = false;
                this.chkRetain.Visible = false;
                this.cboProduct.Text = lstrProductId;
                this.cboProduct.Enabled = false;
                this.txtStkPrc.Text = lsStrikePrice;
                this.cboOptType.Text = lsOptType;
                // For users other than type 'W', the customer id label and box are hidden on both
                // Buy and Sell. The side comparison ignores case through ToUpper.
                if (this.cboBuySell.Text.ToUpper() == "Buy".ToUpper())
                {
                    if (clsBALCommon.gobjclsLogin.UserType != 'W')
                    {
                        this.lblCustId.Visible = false;
                        this.txtCustID.Visible = false;
                    }
                }
                else if ((this.cboBuySell.Text.ToUpper() == "Sell".ToUpper()) && (clsBALCommon.gobjclsLogin.UserType != 'W'))
                {
                    this.txtCustID.Visible = false;
                    this.lblCustId.Visible = false;
                }
                this.cboSettType.Text = lsSett;
                // Quantity is disabled after EnableDisableFields(false), so it ends locked
                // whatever that call sets. isSquareOff is assigned last, so if any earlier step
                // throws, the flag stays false.
                this.EnableDisableFields(false);
                this.txtQty.Enabled = false;
                this.isSquareOff = true;
            }
            catch (Exception exception)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.MainLog, "frmOrderEntryDrv", "LoadSquareoff", exception, "", clsConstantsEnums.EnumCriticality.NonCritical, clsConstantsEnums.EnumRespOutputColor.Red, "", clsConstantsEnums.EnumRequestType.Normal);
            }
        }

        /// <summary>
        /// Filters keys typed into the trigger price. Only digits (0x30 to 0x39), '.' (0x2e) and
        /// backspace (8) pass the first test; anything else beeps and is swallowed. Limits apply
        /// only once the text holds a '.': a second '.' is refused and the fractional part is
        /// capped at 4 digits for segment "F", 2 otherwise. The integer part is capped at 12
        /// digits.
        /// </summary>
        private void txtTrgrPrice_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                if (((Strings.Asc(e.KeyChar) >= 0x30) && (Strings.Asc(e.KeyChar) <= 0x39)) || ((Strings.Asc(e.KeyChar) == 0x2e) || (Strings.Asc(e.KeyChar) == 8)))
                {
                    // With no '.' in the text yet, every allowed key passes, so the integer-part
                    // cap only takes effect once a point has been typed.
                    if (this.txtTrgrPrice.Text.Contains("."))
                    {
                        if (e.KeyChar == '.')
                        {
                            e.Handled = true;
                        }
                        if (clsBALCommon.gobjclsVariable.GetSegment[this.cboInstrument.Text] == "F")
                        {
                            // The fractional part is split[1]. A selection covering the whole text
                            // skips the cap so typing replaces it, and a partial selection lets a
                            // digit overwrite the selected characters.
                            if ((this.txtTrgrPrice.Text.Split(new char[] { Convert.ToChar(".") })[1].Length >= 4) && (this.txtTrgrPrice.SelectedText.Length != this.txtTrgrPrice.Text.Length))
                            {
                                if ((this.txtTrgrPrice.SelectionLength > 0) && (e.KeyChar != '.'))
                                {
                                    e.Handled = false;
                                }
                                else
                                {
                                    e.Handled = true;
                                }
                            }
                            // When the caret sits in the integer part, this later test overrides
                            // the decimal cap. With "123.4567" on segment "F" and the caret after
                            // "1", a digit passes because the integer part has 3 digits, fewer
                            // than 12.
                            if ((this.txtTrgrPrice.SelectionStart <= this.txtTrgrPrice.Text.Split(new char[] { Convert.ToChar(".") })[0].Length) && (e.KeyChar != '.'))
                            {
                                if ((this.txtTrgrPrice.Text.Split(new char[] { Convert.ToChar(".") })[0].Length < 12) || (this.txtTrgrPrice.SelectionLength > 0))
                                {
                                    e.Handled = false;
                                }
                                else
                                {
                                    e.Handled = true;
                                }
                            }
                        }
                        else
                        {
                            // Same rule as the "F" branch but with 2 decimals. For "123.45" with
                            // the caret at the end, split[1] has 2 digits, so a digit is refused.
                            // The caret at position 6 is past the 3-digit integer part, so the
                            // next test leaves the key refused.
                            if ((this.txtTrgrPrice.Text.Split(new char[] { Convert.ToChar(".") })[1].Length >= 2) && (this.txtTrgrPrice.SelectedText.Length != this.txtTrgrPrice.Text.Length))
                            {
                                if ((this.txtTrgrPrice.SelectionLength > 0) && (e.KeyChar != '.'))
                                {
                                    e.Handled = false;
                                }
                                else
                                {
                                    e.Handled = true;
                                }
                            }
                            if ((this.txtTrgrPrice.SelectionStart <= this.txtTrgrPrice.Text.Split(new char[] { Convert.ToChar(".") })[0].Length) && (e.KeyChar != '.'))
                            {
                                if ((this.txtTrgrPrice.Text.Split(new char[] { Convert.ToChar(".") })[0].Length < 12) || (this.txtTrgrPrice.SelectionLength > 0))
                                {
                                    e.Handled = false;
                                }
                                else
                                {
                                    e.Handled = true;
                                }
                            }
                        }
                        // Repeats the integer-part test for both segments; its outcome is the one
                        // that holds for keys typed into the integer part.
                        if ((this.txtTrgrPrice.SelectionStart <= this.txtTrgrPrice.Text.Split(new char[] { Convert.ToChar(".") })[0].Length) && (e.KeyChar != '.'))
                        {
                            if ((this.txtTrgrPrice.Text.Split(new char[] { Convert.ToChar(".") })[0].Length < 12) || (this.txtTrgrPrice.SelectionLength > 0))
                            {
                                e.Handled = false;
                            }
                            else
                            {
                                e.Handled = true;
                            }
                        }
                        // Backspace is let through last, overriding any refusal set above.
                        if (e.KeyChar == '\b')
                        {
                            e.Handled = false;
                        }
                    }
                }
                else
                {
                    Interaction.Beep();
                    e.Handled = true;
                }
            }
            catch (Exception exception)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.MainLog, "frmOrderEntryDrv", "txtTrgrPrice_KeyPress", exception, "", clsConstantsEnums.EnumCriticality.NonCritical, clsConstantsEnums.EnumRespOutputColor.Red, "", clsConstantsEnums.EnumRequestType.Normal);
            }
        }

        /// <summary>
        /// Switches the form to modifying a cover order taken from an order snapshot. Identity
        /// fields, quantity, side, product and client type are locked; product is narrowed to COVER
        /// and book to SL or RL, selected from the snapshot. The order mode is set to Modify on the
        /// instance held by the MDI form as gobjfrmOrderEntryDrv, not through this.
        /// </summary>
        internal void PopulateDataCoverOpenPositions(OrderSnapshot ordSnap)
        {
            try
            {
                this.txtExpDt.Enabled = false;
                this.txtClientId.Enabled = false;
                this.txtSecId.Enabled = false;
                this.cboExchange.Enabled = false;
                if (clsBALCommon.gobjclsLogin.UserType == clsBALCommon.gobjclsVariable.OPERATOR_SPEEDEX_USER)
                {
                    this.cboOC.Visible = false;
                    this.lblOC.Visible = false;
                    this.lblUV.Visible = false;
                    this.cboUV.Visible = false;
                }
                else
                {
                    this.cboOC.Visible = true;
                    this.lblOC.Visible = true;
                    this.lblUV.Visible = true;
                    this.cboUV.Visible = true;
                }
                if (clsBALCommon.gobjclsLogin.UserType != 'W')
                {
                    this.txtCustID.Enabled = false;
                }
                this.cboInstrument.Enabled = false;
                this.txtQty.Enabled = false;
                // DataSource is cleared first because a Windows Forms combo bound to a data source
                // does not allow its Items to be changed directly.
                this.cboProduct.DataSource = null;
                this.cboProduct.Items.Clear();
                this.cboProduct.Items.Add("COVER");
                this.cboProduct.Text = "COVER";
                this.cboBook.DataSource = null;
                this.cboBook.Items.Clear();
                this.cboBook.Items.Add("SL");
                this.cboBook.Items.Add("RL");
                this.cboBook.Text = ordSnap.book;
                // Book RL forces a MKT price and locks it. Book SL clears a leftover MKT so a
                // price must be typed; otherwise the current price stays editable.
                if ("RL".Equals(this.cboBook.Text))
                {
                    this.txtPrice.Text = "MKT";
                    this.txtPrice.Enabled = false;
                }
                else if ("SL".Equals(this.cboBook.Text) && "MKT".Equals(this.txtPrice.Text))
                {
                    this.txtPrice.Text = string.Empty;
                    this.txtPrice.Enabled = true;
                }
                else
                {
                    this.txtPrice.Enabled = true;
                }
                this.cboOrdType.Enabled = false;
                this.cboBuySell.Enabled = false;
                this.cboProduct.Enabled = false;
                this.cboProCli.Enabled = false;
                this.txtPrice.Focus();
                clsMain.gobjFrmMdi.gobjfrmOrderEntryDrv.mobjOrder.orderMode = clsOrderEntry.EnumOrderMode.Modify;
            }
            catch (Exception exception)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.MainLog, "frmOrderEntryDrv", "PopulateDataCoverOpenPositions", exception, "", clsConstantsEnums.EnumCriticality.NonCritical, clsConstantsEnums.EnumRespOutputColor.Red, "", clsConstantsEnums.EnumRequestType.Normal);
            }
        }

        /// <summary>
        /// Runs only in modify mode (gbModCanBuy or gbModCanSELL) and only for product COVER. It
        /// revalidates the security; on success it stores the security id in contractId and the
        /// trigger in ldTriggerPrice, then decides how to obtain the limit price.
        /// </summary>
        private void txtTrgrPrice_Leave(object sender, EventArgs e)
        {
            if (clsVariables.gbModCanBuy || clsVariables.gbModCanSELL)
            {
                if (this.cboProduct.Text.Trim() == "COVER")
                {
                    DataRow row = null;
                    bool secValid = false;
                    string message = string.Empty;
                    contractId = string.Empty;
                    try
                    {
                        double val = 0.0;
                        // An unparsable strike price leaves val at 0, and 0 is what
                        // ValidateSecurity receives.
                        double.TryParse(this.txtStkPrc.Text.Trim(), out val);
                        row = clsBALCommon.gobjclsValidation.ValidateSecurity(this.txtClientId.Text, this.cboExchange.Text.Trim(), this.txtSecId.Text.Trim(), this.cboInstrument.Text.Trim(), this.txtExpDt.Text.Trim(), this.cboOptType.Text.Trim(), val, 0L, out secValid, out message);
                        // On failure contractId stays empty, since it was cleared above.
                        if (!secValid)
                        {
                            this.lblErrMsg.Text = message;
                            this.txtSecId.Focus();
                        }
                        else
                        {
                            contractId = row["SEM_SMST_SECURITY_ID"].ToString();
                            this.ldTriggerPrice = clsBALCommon.gobjclsFunction.ConvertToDouble(this.txtTrgrPrice.Text);
                            this.lblErrMsg.Text = "";
                            if ((this.cboInstrument.Text != string.Empty) && (this.txtClientId.Text != string.Empty))
                            {
                                // Only option instruments can reuse cached parameters; every other
                                // instrument sends a fresh request with the contract id.
                                if (clsBALCommon.gobjclsVariable.coll_OPTIONS[this.cboInstrument.Text])
                                {
                                    // The cached LimitPriceRequestParameters are reused only when
                                    // the indicator sent, the client and the instrument all match,
                                    // and MinInterval and MaxInterval are both non-zero. Example:
                                    // with Min 100 and Max 120, a trigger of 110 computes the
                                    // limit locally through LimitPriceCalculation. A trigger of
                                    // 125, or a changed client, sends a new request.
                                    if ((this.lsIndicatorSent == this.LimitPriceRequestParameters.Indicator) && ((this.txtClientId.Text == this.LimitPriceRequestParameters.ClientId) && (this.cboInstrument.Text == this.LimitPriceRequestParameters.InstrumentId)))
                                    {
                                        if ((this.LimitPriceRequestParameters.MaxInterval != 0.0) && (this.LimitPriceRequestParameters.MinInterval != 0.0))
                                        {
                                            if ((clsBALCommon.gobjclsFunction.ConvertToDouble(this.txtTrgrPrice.Text) <= this.LimitPriceRequestParameters.MaxInterval) && (clsBALCommon.gobjclsFunction.ConvertToDouble(this.txtTrgrPrice.Text) >= this.LimitPriceRequestParameters.MinInterval))
                                            {
                                                this.LimitPriceCalculation(this.cboInstrument.Text, this.SLTPLmtPct, this.LimitPriceRequestParameters.SLTPLmtAbs);
                                            }
                                            else
                                            {
                                                this.SendLimitPriceCalculationRequest(contractId);
                                            }
                                        }
                                        else
                                        {
                                            this.SendLimitPriceCalculationRequest(contractId);
                                        }
                                    }
                                    else
                                    {
                                        this.SendLimitPriceCalculationRequest(contractId);
                                    }
                                }
                                else
                                {
                                    this.SendLimitPriceCalculationRequest(contractId);
                                }
                            }
                            else if (this.cboInstrument.Text == string.Empty)
                            {
                                this.lblErrMsg.Text = "Enter Valid Instrument Id ";
                            }
                            else if (this.txtClientId.Text == string.Empty)
                            {
                                this.lblErrMsg.Text = "Enter Valid Client Id";
                            }
                        }
                    }
                    catch (Exception exception)
                    {
                        clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.MainLog, "frmOrderEnteryDrv", "txtTriggerPrice_Leave", exception, "", clsConstantsEnums.EnumCriticality.NonCritical, clsConstantsEnums.EnumRespOutputColor.Red, "", clsConstantsEnums.EnumRequestType.Normal);
                    }
                }
            }
        }
    }
}
