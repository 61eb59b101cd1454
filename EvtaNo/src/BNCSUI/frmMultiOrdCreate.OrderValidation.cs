/*
 * Checks every input on the multi-order form before orders are built, and returns whether the
 * order may go ahead. The contract, custodian and client are validated first for every tab. After
 * that, only the checks for the selected tab (index 0 to 3) run. The form's text boxes, radio
 * buttons and date pickers are read directly, together with the market type and price held in
 * _snapshot. Validation rules come from clsBALCommon.gobjclsValidation, and messages, conversions
 * and logging come from clsBALCommon.gobjclsFunction. The first failing check shows its message,
 * and it may clear or focus the offending field before returning false.
 */
namespace EvtaNo.BNCSUI {
    using System;
    using System.Data;
    using System.Windows.Forms;
    using RaldeVia.MiraVex;
    using Microsoft.VisualBasic;

    public partial class frmMultiOrdCreate : Form {
        /// <summary>
        /// Returns true only when every check for the selected tab passes. Each failing check shows
        /// a message, often clears or focuses the field, and returns at once, so only the first
        /// problem is reported. If SelectedIndex is none of 0, 1, 2 or 3, the method returns false
        /// once the common checks are done. Besides validating, it writes lsExpiryDate1 and
        /// lsExpiryDate2, clears rejected fields, and can uncheck chkPTAutoGen.
        /// </summary>
        private bool ValidateOrder() {
            string errMsg;
            bool isValidSecurity;
            double dSTP;
            // The flag starts false, so every early return and the catch path report failure. Each
            // tab sets it to true only as the last step of its own checks.
            bool validateOrderSuccess = false; // return
            System.DateTime currDateTime;
            System.DateTime fromDateTime;
            System.DateTime toDateTime;
            System.DateTime exchTime;
            long timeDiff;
            // maxSlice keeps 0 unless CalculateMaxNoOfSlice runs for an exchange that is in play.
            // The slice-count checks further down compare against this value.
            long maxSlice = 0L;
            // timeInt is the Pro trade interval in seconds. It is filled only when auto-generation
            // is checked and stays 0 otherwise, which lets the later interval-versus-window
            // comparison pass.
            double timeInt = 0d;
            double timeInt1 = 0d;
            double temp = 0d;

            try {
                DataTable dtExchTime;

                // The strike price is converted once here and passed unchanged to every
                // ValidateSecurity call below.
                double strikeprice = clsBALCommon.gobjclsFunction.ConvertToDouble(this.txtStrikePrice.Text);
                // The exchange is read once and reused throughout. The value "ALL" means both NSE
                // and BSE, and later checks use it to decide which per-exchange fields are
                // required.
                string curExchange = this.cboExchange.Text;
                // A single exchange with a market type other than "SS" validates the descriptor on
                // that exchange. An "SS" market validates two expiry legs on NSE. "ALL" validates
                // the same descriptor on both NSE and BSE.
                if (curExchange != "ALL") {
                    if (this._snapshot.MktType != "SS") {
                        // Only isValidSecurity decides the outcome. errMsg is discarded, and the
                        // user always sees the same fixed message.
                        clsBALCommon.gobjclsValidation.ValidateSecurity(string.Empty,
                            curExchange,
                            this.txtSecurity.Text,
                            this.txtInstrument.Text,
                            this.txtExpiry.Text,
                            this.txtOptionType.Text,
                            strikeprice,
                            0L,
                            out isValidSecurity,
                            out errMsg);
                        if (!isValidSecurity) {
                            clsBALCommon.gobjclsFunction.MessageBoxShow("Invalid contract descriptor", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            return validateOrderSuccess;
                        }
                    }
                    else if (this.lsExpiryDate1 == string.Empty || this.lsExpiryDate2 == string.Empty) {
                        // The first column of each returned row is read as a date. A null or empty
                        // table leaves the leg dates as they were, and the validations below then
                        // run with those values.
                        dtExchTime = clsBALCommon.gobjclsValidation.GetSpreadExpiryDate(this.txtSecurity.Text, this.txtInstrument.Text);
                        if (dtExchTime != null && dtExchTime.Rows.Count > 0) {
                            // Each row's date is formatted, upper-cased and searched without
                            // regard to case (CompareMethod.Text) for two three-character pieces
                            // of txtExpiry: characters 1 to 3 and characters 5 to 7. A row
                            // containing neither piece is skipped by the continue.
                            for (int slice = 0; slice < dtExchTime.Rows.Count; slice++) {
                                if (Strings.InStr(Convert.ToDateTime(dtExchTime.Rows[slice][0]).ToString("DD MMM YYYY").ToUpper(),
                                        Strings.Mid(this.txtExpiry.Text, 1, 3),
                                        CompareMethod.Text) == 0) {
                                    if (Strings.InStr(Convert.ToDateTime(dtExchTime.Rows[slice][0]).ToString("DD MMM YYYY").ToUpper(),
                                            Strings.Mid(this.txtExpiry.Text, 5, 3),
                                            CompareMethod.Text) == 0) {
                                        continue;
                                    }
                                }

                                // A row containing the first piece goes to leg 1. That test comes
                                // first, so a row matching both pieces fills only leg 1. When
                                // several rows match, each later one overwrites the earlier value,
                                // so the last match wins.
                                if (Strings.InStr(Convert.ToDateTime(dtExchTime.Rows[slice][0]).ToString("DD MMM YYYY").ToUpper(),
                                            Strings.Mid(this.txtExpiry.Text, 1, 3),
                                            CompareMethod.Text) != 0) {
                                    this.lsExpiryDate1 = dtExchTime.Rows[slice][0].ToString();
                                }
                                else if (Strings.InStr(Convert.ToDateTime(dtExchTime.Rows[slice][0]).ToString("DD MMM YYYY").ToUpper(),
                                        Strings.Mid(this.txtExpiry.Text, 5, 3),
                                        CompareMethod.Text) != 0) {
                                    this.lsExpiryDate2 = dtExchTime.Rows[slice][0].ToString();
                                }
                            }
                        }

                        // Both legs are checked against NSE whatever curExchange holds. Leg 1 is
                        // validated first, and a failure there stops before leg 2 is tried.
                        clsBALCommon.gobjclsValidation.ValidateSecurity(string.Empty,
                            "NSE",
                            this.txtSecurity.Text,
                            this.txtInstrument.Text,
                            this.lsExpiryDate1,
                            this.txtOptionType.Text,
                            strikeprice,
                            0L,
                            out isValidSecurity,
                            out errMsg);
                        if (!isValidSecurity) {
                            clsBALCommon.gobjclsFunction.MessageBoxShow("Invalid contract descriptor", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            return validateOrderSuccess;
                        }

                        clsBALCommon.gobjclsValidation.ValidateSecurity(string.Empty,
                            "NSE",
                            this.txtSecurity.Text,
                            this.txtInstrument.Text,
                            this.lsExpiryDate2,
                            this.txtOptionType.Text,
                            strikeprice,
                            0L,
                            out isValidSecurity,
                            out errMsg);
                        if (!isValidSecurity) {
                            clsBALCommon.gobjclsFunction.MessageBoxShow("Invalid contract descriptor", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            return validateOrderSuccess;
                        }
                    }
                }
                else {
                    // Under "ALL" the same descriptor must exist on NSE and on BSE. NSE is tried
                    // first, and both failures show the same message.
                    clsBALCommon.gobjclsValidation.ValidateSecurity(string.Empty,
                        "NSE",
                        this.txtSecurity.Text,
                        this.txtInstrument.Text,
                        this.txtExpiry.Text,
                        this.txtOptionType.Text,
                        strikeprice,
                        0L,
                        out isValidSecurity,
                        out errMsg);
                    if (!isValidSecurity) {
                        clsBALCommon.gobjclsFunction.MessageBoxShow("Invalid contract descriptor", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        return validateOrderSuccess;
                    }
                    clsBALCommon.gobjclsValidation.ValidateSecurity(string.Empty,
                        "BSE",
                        this.txtSecurity.Text,
                        this.txtInstrument.Text,
                        this.txtExpiry.Text,
                        this.txtOptionType.Text,
                        strikeprice,
                        0L,
                        out isValidSecurity,
                        out errMsg);
                    if (!isValidSecurity) {
                        clsBALCommon.gobjclsFunction.MessageBoxShow("Invalid contract descriptor", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        return validateOrderSuccess;
                    }
                }

                // The custodian id is checked unless the client type is "NC" and the custodian box
                // is blank. For example, an "NC" client with a blank custodian skips the check,
                // but an "NC" client with a custodian typed in is validated. Under "ALL" the check
                // uses NSE only.
                if (curExchange == "ALL") {
                    if ((!(clsBALCommon.gobjclsValidation.GetClientType(this.txtClientId.Text) == "NC") || !(this.txtCustId.Text == string.Empty))
                        && !clsBALCommon.gobjclsValidation.ValidateCustID(this.txtInstrument.Text, this.txtClientId.Text, this.txtCustId.Text, "NSE", out errMsg)) {
                        clsBALCommon.gobjclsFunction.MessageBoxShow("Enter valid custodian id", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                        this.txtCustId.Focus();
                        return validateOrderSuccess;
                    }
                }
                else if (!(clsBALCommon.gobjclsValidation.GetClientType(this.txtClientId.Text) == "NC") || !(this.txtCustId.Text == string.Empty)) {
                    if (!clsBALCommon.gobjclsValidation.ValidateCustID(this.txtInstrument.Text, this.txtClientId.Text, this.txtCustId.Text, curExchange, out errMsg)) {
                        clsBALCommon.gobjclsFunction.MessageBoxShow("Enter valid custodian id", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                        this.txtCustId.Focus();
                        return validateOrderSuccess;
                    }
                }

                // The client id is checked after the custodian, so when both are wrong the
                // custodian message appears first.
                if (!clsBALCommon.gobjclsValidation.ValidateClient(this.txtClientId.Text)) {
                    clsBALCommon.gobjclsFunction.MessageBoxShow("Enter valid Client id", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                    this.txtClientId.Focus();
                    return validateOrderSuccess;
                }

                // Tab 0 runs its checks in a fixed order: price, increment and decrement,
                // quantity, percentage, number of orders, limit price, then the snapshot-price
                // confirmation. That order decides which single message the user sees.
                if (this.tbMultiOrd.SelectedIndex == 0) {
                    // In "MYPRICE" mode the price must be typed in and must convert to a non-zero
                    // value. Other price modes skip these two checks.
                    if (this.cboPrice.Text == "MYPRICE") {
                        if (this.txtPrice.Text == string.Empty && this.cboPrice.Text != "MKT") {
                            clsBALCommon.gobjclsFunction.MessageBoxShow("Price Cannot be Blank", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                            this.txtPrice.Focus();
                            return validateOrderSuccess;
                        }
                        if (clsBALCommon.gobjclsFunction.ConvertToDouble(this.txtPrice.Text) == 0d && this.cboPrice.Text != "MKT") {
                            clsBALCommon.gobjclsFunction.MessageBoxShow("Price cannot be zero", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                            this.txtPrice.Focus();
                            return validateOrderSuccess;
                        }
                    }
                    // Outside the "SS" market type, the price is capped at 100000 and must meet
                    // the tick rule. These checks apply whatever price mode is selected.
                    if (this._snapshot.MktType != "SS") {
                        if (clsBALCommon.gobjclsFunction.ConvertToDouble(this.txtPrice.Text) == 0d
                            && this.cboPrice.Text != "MKT"
                            && this.cboPrice.Text == "MYPRICE") {
                            clsBALCommon.gobjclsFunction.MessageBoxShow("Price Cannot be Blank", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                            this.txtPrice.Text = "";
                            this.txtPrice.Focus();
                            return validateOrderSuccess;
                        }
                        if (clsBALCommon.gobjclsFunction.ConvertToDouble(this.txtPrice.Text) > 100000.0d) {
                            clsBALCommon.gobjclsFunction.MessageBoxShow("Price cannot be more than Rs.100,000", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                            this.txtPrice.Text = "";
                            this.txtPrice.Focus();
                            return validateOrderSuccess;
                        }
                        // Tick rule: the price times 100, rounded, must divide by 5, which means
                        // the price is a multiple of 0.05. For example, 10.05 gives 1005 and
                        // passes, while 10.03 gives 1003 with remainder 3 and fails. Rounding
                        // first absorbs floating-point error in the product.
                        if (Math.Round(clsBALCommon.gobjclsFunction.ConvertToDouble(this.txtPrice.Text) * 100.0d) % 5.0d != 0.0d) {
                            clsBALCommon.gobjclsFunction.MessageBoxShow("Price is not in tick size", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                            this.txtPrice.Text = "";
                            this.txtPrice.Focus();
                            return validateOrderSuccess;
                        }
                    }

                    // An increment is checked only when typed in. In percent mode it may not
                    // exceed 100; in value mode it must meet the 0.05 tick rule. If neither radio
                    // button is checked, no limit applies. A tick failure also clears lblPerVal.
                    if (this.txtInc.Text != "") {
                        if (this.rdbPercent.Checked && clsBALCommon.gobjclsFunction.ConvertToDouble(this.txtInc.Text) > 100.0d) {
                            clsBALCommon.gobjclsFunction.MessageBoxShow("Increment cannot be more than 100%", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                            this.txtInc.Text = "";
                            this.txtInc.Focus();
                            return validateOrderSuccess;
                        }
                        if (this.rdbVal.Checked && Math.Round(clsBALCommon.gobjclsFunction.ConvertToDouble(this.txtInc.Text) * 100.0d) % 5.0d != 0.0d) {
                            clsBALCommon.gobjclsFunction.MessageBoxShow("Increment is not in tick size", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                            this.txtInc.Text = "";
                            this.lblPerVal.Text = "";
                            this.txtInc.Focus();
                            return validateOrderSuccess;
                        }
                    }
                    // Decrement follows the same rules as the increment: at most 100 in percent
                    // mode, the 0.05 tick rule in value mode, and lblPerVal cleared on a tick
                    // failure.
                    if (this.txtDec.Text != "") {
                        if (this.rdbPercent.Checked && clsBALCommon.gobjclsFunction.ConvertToDouble(this.txtDec.Text) > 100.0d) {
                            clsBALCommon.gobjclsFunction.MessageBoxShow("Decrement cannot be more than 100%", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                            this.txtDec.Text = "";
                            this.txtDec.Focus();
                            return validateOrderSuccess;
                        }
                        if (this.rdbVal.Checked && Math.Round(clsBALCommon.gobjclsFunction.ConvertToDouble(this.txtDec.Text) * 100.0d) % 5.0d != 0.0d) {
                            clsBALCommon.gobjclsFunction.MessageBoxShow("Decrement is not in tick size", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                            this.txtDec.Text = "";
                            this.lblPerVal.Text = "";
                            this.txtDec.Focus();
                            return validateOrderSuccess;
                        }
                    }
                    // The order quantity must be non-zero and no more than txtOutQuantity. The
                    // field is cleared on failure, but focus moves to it only when rdbOrdQty is
                    // checked.
                    if (clsBALCommon.gobjclsFunction.ConvertToDouble(this.txtOrdQty.Text) == 0.0d) {
                        clsBALCommon.gobjclsFunction.MessageBoxShow("Order quantity cannot be zero", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                        this.txtOrdQty.Text = "";
                        if (this.rdbOrdQty.Checked) {
                            this.txtOrdQty.Focus();
                        }
                        return validateOrderSuccess;
                    }
                    if (clsBALCommon.gobjclsFunction.ConvertToDouble(this.txtOrdQty.Text) > clsBALCommon.gobjclsFunction.ConvertToDouble(this.txtOutQuantity.Text)) {
                        clsBALCommon.gobjclsFunction.MessageBoxShow("Order quantity cannot be more than outstanding quantity", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                        this.txtOrdQty.Text = "";
                        if (this.rdbOrdQty.Checked) {
                            this.txtOrdQty.Focus();
                        }
                        return validateOrderSuccess;
                    }
                    // The percentage check rejects exactly zero and anything above 100. Focus
                    // moves to the field only when rdbOutOrdPerc is checked.
                    if (clsBALCommon.gobjclsFunction.ConvertToDouble(this.txtQtyPer.Text) == 0.0d) {
                        clsBALCommon.gobjclsFunction.MessageBoxShow("Order percentage cannot be zero", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                        this.txtQtyPer.Text = "";
                        if (this.rdbOutOrdPerc.Checked) {
                            this.txtQtyPer.Focus();
                        }
                        return validateOrderSuccess;
                    }
                    if (clsBALCommon.gobjclsFunction.ConvertToDouble(this.txtQtyPer.Text) > 100.0d) {
                        clsBALCommon.gobjclsFunction.MessageBoxShow("Order percentage cannot be more than 100%", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                        this.txtQtyPer.Text = "";
                        if (this.rdbOutOrdPerc.Checked) {
                            this.txtQtyPer.Focus();
                        }
                        return validateOrderSuccess;
                    }
                    // The number of orders must be typed in, non-zero, no more than the
                    // outstanding quantity, and at most 350. The outstanding check comes first, so
                    // with an outstanding quantity of 200, a count of 250 fails there before the
                    // 350 cap is reached.
                    if (this.txtNoOfOrders.Text == "") {
                        clsBALCommon.gobjclsFunction.MessageBoxShow("No. of orders cannot be blank", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                        this.txtNoOfOrders.Text = "";
                        if (this.rdbNoOfOrders.Checked) {
                            this.txtNoOfOrders.Focus();
                        }
                        return validateOrderSuccess;
                    }
                    if (clsBALCommon.gobjclsFunction.ConvertToDouble(this.txtNoOfOrders.Text) == 0.0d) {
                        clsBALCommon.gobjclsFunction.MessageBoxShow("No. of orders cannot be zero", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                        this.txtNoOfOrders.Text = "";
                        if (this.rdbNoOfOrders.Checked) {
                            this.txtNoOfOrders.Focus();
                        }
                        return validateOrderSuccess;
                    }
                    if (clsBALCommon.gobjclsFunction.ConvertToDouble(this.txtNoOfOrders.Text) > clsBALCommon.gobjclsFunction.ConvertToDouble(this.txtOutQuantity.Text)) {
                        clsBALCommon.gobjclsFunction.MessageBoxShow("No. of orders are more than outstanding quantity", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                        this.txtNoOfOrders.Text = "";
                        if (this.rdbNoOfOrders.Checked) {
                            this.txtNoOfOrders.Focus();
                        }
                        return validateOrderSuccess;
                    }
                    if (clsBALCommon.gobjclsFunction.ConvertToDouble(this.txtNoOfOrders.Text) > 350.0d) {
                        clsBALCommon.gobjclsFunction.MessageBoxShow("Cannot be sliced in to more than 350 orders", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                        this.txtNoOfOrders.Text = "";
                        if (this.rdbNoOfOrders.Checked) {
                            this.txtNoOfOrders.Focus();
                        }
                        return validateOrderSuccess;
                    }
                    // The limit price is checked only when typed in. It must be non-zero outside
                    // "SS", no more than 100000, on the 0.05 tick, and on the correct side of
                    // txtPrice.
                    if(this.txtPLimitPrice.Text != "") {
                        if(_snapshot.MktType != "SS" && clsBALCommon.gobjclsFunction.ConvertToDouble(this.txtPLimitPrice.Text) == 0) {
                            clsBALCommon.gobjclsFunction.MessageBoxShow("Limit price cannot be zero", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                            this.txtPLimitPrice.Focus();
                            return validateOrderSuccess;
                        }
                        if(clsBALCommon.gobjclsFunction.ConvertToDouble(this.txtPLimitPrice.Text) > 100000) {
                            clsBALCommon.gobjclsFunction.MessageBoxShow("Limit price cannot be more than Rs.100,000", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                            this.txtPLimitPrice.Text = "";
                            this.txtPLimitPrice.Focus();
                            return validateOrderSuccess;
                        }
                        if(Math.Round(clsBALCommon.gobjclsFunction.ConvertToDouble(this.txtPLimitPrice.Text) * 100) % 5 != 0) {
                            clsBALCommon.gobjclsFunction.MessageBoxShow("Limit price is not in tick size", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                            this.txtPLimitPrice.Text = "";
                            this.txtPLimitPrice.Focus();
                            return validateOrderSuccess;
                        }
                        // Side rule: buy codes "B" and "BSP" need a limit at or above the price,
                        // and sell codes "S" and "SSP" need a limit at or below it. For example, a
                        // buy at 100.00 with a limit of 99.95 fails, and an equal limit passes.
                        // Any other code skips this rule.
                        if(this.txtBuySell.Text == "B" || this.txtBuySell.Text == "BSP") {
                            if(clsBALCommon.gobjclsFunction.ConvertToDouble(this.txtPLimitPrice.Text) < clsBALCommon.gobjclsFunction.ConvertToDouble(this.txtPrice.Text)) {
                                clsBALCommon.gobjclsFunction.MessageBoxShow("Limit price should be greater than the reference price", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                                this.txtPLimitPrice.Focus();
                                return validateOrderSuccess;
                            }
                        } else if(this.txtBuySell.Text == "S" || this.txtBuySell.Text == "SSP") {
                            if(clsBALCommon.gobjclsFunction.ConvertToDouble(this.txtPLimitPrice.Text) > clsBALCommon.gobjclsFunction.ConvertToDouble(this.txtPrice.Text)) {
                                clsBALCommon.gobjclsFunction.MessageBoxShow("Limit price should be less than the reference price", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                                this.txtPLimitPrice.Focus();
                                return validateOrderSuccess;
                            }
                        }
                    }	//Limit price evaluation
                    // Unless the price mode is "MKT", the limit is compared with _snapshot.Price.
                    // A blank limit with a non-zero snapshot price, or a limit that differs from
                    // it, raises a question. Only a Cancel answer stops validation; any other
                    // answer continues. For example, a snapshot price of 250.00 with a limit of
                    // 251.00 prompts the user.
                    if(this.cboPrice.Text != "MKT") {
                        dSTP = this._snapshot.Price;
                        if(txtPLimitPrice.Text == "" && dSTP != 0) {
                            if(clsBALCommon.gobjclsFunction.MessageBoxShowReturn(" Limit Price is blank, Price Limit will not be Evaluated ! " , MessageBoxIcon.Question) == (int)DialogResult.Cancel) {
                                this.txtPLimitPrice.Focus();
                                return validateOrderSuccess;
                            }
                        } else if(clsBALCommon.gobjclsFunction.ConvertToDouble(this.txtPLimitPrice.Text) != dSTP) {
                            if(clsBALCommon.gobjclsFunction.MessageBoxShowReturn("Limit Price is not same as OI Price. Do you want to continue" , MessageBoxIcon.Question) == (int)DialogResult.Cancel) {
                                this.txtPLimitPrice.Focus();
                                return validateOrderSuccess;
                            }
                        }
                    }
                    // Reached only when every tab 0 check above has passed or been confirmed.
                    validateOrderSuccess = true;
                } else if(this.tbMultiOrd.SelectedIndex == 1) {	//Price quantity
                    if(this.cboPQPrice.Text == "MYPRICE") {
                        if(this.txtPQPrice.Text == string.Empty && this.cboPQPrice.Text != "MKT") {
                            clsBALCommon.gobjclsFunction.MessageBoxShow("Price Cannot be Blank", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            this.txtPQPrice.Focus();
                            return validateOrderSuccess;
                        }
                        if(clsBALCommon.gobjclsFunction.ConvertToDouble(this.txtPQPrice.Text) == 0.0d && this.cboPQPrice.Text != "MKT") {
                            clsBALCommon.gobjclsFunction.MessageBoxShow("Price cannot be zero", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                            this.txtPQPrice.Focus();
                            return validateOrderSuccess;
                        }
                    }
                    // The zero, cap and tick checks run only when the price box is not empty and
                    // the market type is not "SS". A blank price in a mode other than "MYPRICE"
                    // therefore passes.
                    if(this.txtPQPrice.Text != "" && this._snapshot.MktType != "SS") {
                        if(clsBALCommon.gobjclsFunction.ConvertToDouble(this.txtPQPrice.Text) == 0.0d
                            && this.cboPQPrice.Text != "MKT"
                            && this.cboPQPrice.Text == "MYPRICE") {
                            clsBALCommon.gobjclsFunction.MessageBoxShow("Price Cannot be Blank", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                            this.txtPQPrice.Text = "";
                            this.txtPQPrice.Focus();
                            return validateOrderSuccess;
                        }
                        if(clsBALCommon.gobjclsFunction.ConvertToDouble(this.txtPQPrice.Text) > 100000.0d) {
                            clsBALCommon.gobjclsFunction.MessageBoxShow("Price cannot be more than Rs.100,000", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                            this.txtPQPrice.Text = "";
                            this.txtPQPrice.Focus();
                            return validateOrderSuccess;
                        }
                        if(Math.Round(clsBALCommon.gobjclsFunction.ConvertToDouble(this.txtPQPrice.Text) * 100.0d) % 5.0d != 0.0d) {
                            clsBALCommon.gobjclsFunction.MessageBoxShow("Price is not in tick size", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                            this.txtPQPrice.Text = "";
                            this.txtPQPrice.Focus();
                            return validateOrderSuccess;
                        }
                    }
                    // Quantity increments and decrements are capped at 100 only in percent mode;
                    // value mode has no tick rule here.
                    if(this.txtPQInc.Text != "") {
                        if(this.rdbPQPercent.Checked && clsBALCommon.gobjclsFunction.ConvertToDouble(this.txtPQInc.Text) > 100.0d) {
                            clsBALCommon.gobjclsFunction.MessageBoxShow("Increment cannot be more than 100%", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                            this.txtPQInc.Text = "";
                            this.txtPQInc.Focus();
                            return validateOrderSuccess;
                        }
                    }
                    if(this.txtPQDec.Text != "") {
                        if(this.rdbPQPercent.Checked && clsBALCommon.gobjclsFunction.ConvertToDouble(this.txtPQDec.Text) > 100.0d) {
                            clsBALCommon.gobjclsFunction.MessageBoxShow("Decrement cannot be more than 100%", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                            this.txtPQDec.Text = "";
                            this.txtPQDec.Focus();
                            return validateOrderSuccess;
                        }
                    }
                    // Price increments and decrements follow the tab 0 rules: at most 100 in
                    // percent mode, the 0.05 tick rule in value mode, and lblPQPricePerVal cleared
                    // on a tick failure.
                    if(this.txtPQPriceInc.Text != "") {
                        if(this.rdbPQPricePercent.Checked && clsBALCommon.gobjclsFunction.ConvertToDouble(this.txtPQPriceInc.Text) > 100.0d) {
                            clsBALCommon.gobjclsFunction.MessageBoxShow("Increment cannot be more than 100%", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                            this.txtPQPriceInc.Text = "";
                            this.txtPQPriceInc.Focus();
                            return validateOrderSuccess;
                        }
                        if(this.rdbPQPriceVal.Checked && Math.Round(clsBALCommon.gobjclsFunction.ConvertToDouble(this.txtPQPriceInc.Text) * 100.0d) % 5.0d != 0.0d) {
                            clsBALCommon.gobjclsFunction.MessageBoxShow("Increment is not in tick size", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                            this.txtPQPriceInc.Text = "";
                            this.lblPQPricePerVal.Text = "";
                            this.txtPQPriceInc.Focus();
                            return validateOrderSuccess;
                        }
                    }
                    if(this.txtPQPriceDec.Text != "") {
                        if(this.rdbPQPricePercent.Checked && clsBALCommon.gobjclsFunction.ConvertToDouble(this.txtPQPriceDec.Text) > 100.0d) {
                            clsBALCommon.gobjclsFunction.MessageBoxShow("Decrement cannot be more than 100%", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                            this.txtPQPriceDec.Text = "";
                            this.txtPQPriceDec.Focus();
                            return validateOrderSuccess;
                        }
                        if(this.rdbPQPriceVal.Checked && Math.Round(clsBALCommon.gobjclsFunction.ConvertToDouble(this.txtPQPriceDec.Text) * 100.0d) % 5.0d != 0.0d) {
                            clsBALCommon.gobjclsFunction.MessageBoxShow("Decrement is not in tick size", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                            this.txtPQPriceDec.Text = "";
                            this.lblPQPricePerVal.Text = "";
                            this.txtPQPriceDec.Focus();
                            return validateOrderSuccess;
                        }
                    }
                    // The quantity is compared with the same txtOutQuantity box that tab 0 uses.
                    if(clsBALCommon.gobjclsFunction.ConvertToDouble(this.txtPQOrdQty.Text) == 0.0d) {
                        clsBALCommon.gobjclsFunction.MessageBoxShow("Order quantity cannot be zero", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                        this.txtPQOrdQty.Text = "";
                        if(this.rdbPQOrdQty.Checked) {
                            this.txtPQOrdQty.Focus();
                        }
                        return validateOrderSuccess;
                    }
                    if(clsBALCommon.gobjclsFunction.ConvertToDouble(this.txtPQOrdQty.Text) > clsBALCommon.gobjclsFunction.ConvertToDouble(this.txtOutQuantity.Text)) {
                        clsBALCommon.gobjclsFunction.MessageBoxShow("Order quantity cannot be more than outstanding quantity", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                        this.txtPQOrdQty.Text = "";
                        if(this.rdbPQOrdQty.Checked) {
                            this.txtPQOrdQty.Focus();
                        }
                        return validateOrderSuccess;
                    }
                    if(clsBALCommon.gobjclsFunction.ConvertToDouble(this.txtPQQtyPer.Text) == 0.0d) {
                        clsBALCommon.gobjclsFunction.MessageBoxShow("Order percentage cannot be zero", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                        this.txtPQQtyPer.Text = "";
                        if(this.rdbPQOutOrdPerc.Checked) {
                            this.txtPQQtyPer.Focus();
                        }
                        return validateOrderSuccess;
                    }
                    if(clsBALCommon.gobjclsFunction.ConvertToDouble(this.txtPQQtyPer.Text) > 100.0d) {
                        clsBALCommon.gobjclsFunction.MessageBoxShow("Order percentage cannot be more than 100%", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                        this.txtPQQtyPer.Text = "";
                        if(this.rdbPQOutOrdPerc.Checked) {
                            this.txtPQQtyPer.Focus();
                        }
                        return validateOrderSuccess;
                    }
                    // Unlike tab 0, the limit checks are skipped entirely in "MKT" mode, even when
                    // a limit is typed in. The side rule compares against txtPQPrice.
                    if(this.txtPQLimitPrice.Text != "" && this.cboPQPrice.Text != "MKT") {
                        if(_snapshot.MktType != "SS" && clsBALCommon.gobjclsFunction.ConvertToDouble(this.txtPQLimitPrice.Text) == 0) {
                            clsBALCommon.gobjclsFunction.MessageBoxShow("Limit price cannot be zero", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                            this.txtPQLimitPrice.Focus();
                            return validateOrderSuccess;
                        }
                        if(clsBALCommon.gobjclsFunction.ConvertToDouble(this.txtPQLimitPrice.Text) > 100000) {
                            clsBALCommon.gobjclsFunction.MessageBoxShow("Limit price cannot be more than Rs.100,000", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                            this.txtPQLimitPrice.Text = "";
                            this.txtPQLimitPrice.Focus();
                            return validateOrderSuccess;
                        }
                        if(Math.Round(clsBALCommon.gobjclsFunction.ConvertToDouble(this.txtPQLimitPrice.Text) * 100) % 5 != 0) {
                            clsBALCommon.gobjclsFunction.MessageBoxShow("Limit price is not in tick size", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                            this.txtPQLimitPrice.Text = "";
                            this.txtPQLimitPrice.Focus();
                            return validateOrderSuccess;
                        }
                        if(this.txtBuySell.Text == "B" || this.txtBuySell.Text == "BSP") {
                            if(clsBALCommon.gobjclsFunction.ConvertToDouble(this.txtPQLimitPrice.Text) < clsBALCommon.gobjclsFunction.ConvertToDouble(this.txtPQPrice.Text)) {
                                clsBALCommon.gobjclsFunction.MessageBoxShow("Limit price should be greater than the reference price", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                                this.txtPQLimitPrice.Focus();
                                return validateOrderSuccess;
                            }
                        } else if(this.txtBuySell.Text == "S" || this.txtBuySell.Text == "SSP") {
                            if(clsBALCommon.gobjclsFunction.ConvertToDouble(this.txtPQLimitPrice.Text) > clsBALCommon.gobjclsFunction.ConvertToDouble(this.txtPQPrice.Text)) {
                                clsBALCommon.gobjclsFunction.MessageBoxShow("Limit price should be less than the reference price", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                                this.txtPQLimitPrice.Focus();
                                return validateOrderSuccess;
                            }
                        }
                    }
                    // The same snapshot-price confirmation as tab 0, applied to the PQ limit
                    // field.
                    if(this.cboPQPrice.Text != "MKT") {
                        dSTP = this._snapshot.Price;
                        if(txtPQLimitPrice.Text == "" && dSTP != 0) {
                            if(clsBALCommon.gobjclsFunction.MessageBoxShowReturn(" Limit Price is blank, Price Limit will not be Evaluated ! " , MessageBoxIcon.Question) == (int)DialogResult.Cancel) {
                                this.txtPQLimitPrice.Focus();
                                return validateOrderSuccess;
                            }
                        } else if(clsBALCommon.gobjclsFunction.ConvertToDouble(this.txtPQLimitPrice.Text) != dSTP) {
                            if(clsBALCommon.gobjclsFunction.MessageBoxShowReturn("Limit Price is not same as OI Price. Do you want to continue" , MessageBoxIcon.Question) == (int)DialogResult.Cancel) {
                                this.txtPQLimitPrice.Focus();
                                return validateOrderSuccess;
                            }
                        }
                    }
                    validateOrderSuccess = true;
                }	//tbMultiOrd.Tab[1].Selected

                // Tab 2 checks prices, per-exchange totals, slice quantities, percentages, order
                // counts, the time window and the slice interval. Under "ALL", NSE and BSE fields
                // are both required; a single exchange ignores the other exchange's fields.
                if(this.tbMultiOrd.SelectedIndex == 2) {	//Pro trade
                    // The from and to values are captured once here and reused for the window
                    // checks at the end of this tab.
                    fromDateTime = this.dtpPTFromTime.Value;
                    toDateTime = this.dtpPTToTime.Value;
                    currDateTime = System.DateTime.Now;
                    exchTime = currDateTime;
                    // With a single exchange, exchTime is the current time shifted by an offset in
                    // seconds taken from clsVariables.ExchUserDetail. The index is 0 for non-NSE
                    // equity, 1 for NSE non-equity, 4 for BSE non-equity, and 5 otherwise, for
                    // example NSE equity. An index the array does not hold throws into the catch,
                    // which fails validation.
                    if(curExchange != "ALL") {
                        if(this.cboExchange.Text != "NSE" && this.txtInstrument.Text == "EQUITY") {
                            exchTime = currDateTime.AddSeconds(clsVariables.ExchUserDetail[0].ExchOffset);
                        } else if(this.cboExchange.Text == "NSE" && this.txtInstrument.Text != "EQUITY") {
                            exchTime = currDateTime.AddSeconds(clsVariables.ExchUserDetail[1].ExchOffset);
                        } else if(this.cboExchange.Text == "BSE" && this.txtInstrument.Text != "EQUITY") {
                            exchTime = currDateTime.AddSeconds(clsVariables.ExchUserDetail[4].ExchOffset);
                        } else {
                            exchTime = currDateTime.AddSeconds(clsVariables.ExchUserDetail[5].ExchOffset);
                        }
                    } else {
                        if(this.txtInstrument.Text == "EQUITY") {
                            currDateTime.AddSeconds(clsVariables.ExchUserDetail[0].ExchOffset);
                            currDateTime.AddSeconds(clsVariables.ExchUserDetail[4].ExchOffset);
                        } else {
                            currDateTime.AddSeconds(clsVariables.ExchUserDetail[1].ExchOffset);
                            currDateTime.AddSeconds(clsVariables.ExchUserDetail[5].ExchOffset);
                        }
                    }
                    // Price checks here run only for a single exchange in "MYPRICE" mode. The zero
                    // test compares the text with "0" literally, and the cap is 100000.
                    if(curExchange != "ALL" && this.cboPTPrice.Text == "MYPRICE") {
                        if(this.cboPTPrice.Text == "MYPRICE" && this.txtPTPrice.Text == string.Empty && this.cboPTPrice.Text != "MKT") {
                            clsBALCommon.gobjclsFunction.MessageBoxShow("Price Cannot be Blank", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                            this.txtPTPrice.Focus();
                            return validateOrderSuccess;
                        }
                        if(_snapshot.MktType != "SS" && this.txtPTPrice.Text == "0" && this.cboPTPrice.Text != "MKT" && this.cboPTPrice.Text == "MYPRICE") {
                            clsBALCommon.gobjclsFunction.MessageBoxShow("Price Cannot be Blank", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                            this.txtPTPrice.Focus();
                            return validateOrderSuccess;
                        }
                        if(this.txtPTPrice.Text != "" && this.cboPTPrice.Text != "MKT" && clsBALCommon.gobjclsFunction.ConvertToDouble(this.txtPTPrice.Text) > 100000.0d) {
                            clsBALCommon.gobjclsFunction.MessageBoxShow("Price Cannot be more than 100000", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                            this.txtPTPrice.Focus();
                            return validateOrderSuccess;
                        }
                    }
                    // Limit checks are skipped when the box is blank, holds the text "0", or the
                    // price mode is "MKT". Otherwise the limit must be non-zero outside "SS", no
                    // more than 99999, and on the 0.05 tick.
                    if(this.txtPTLmtPrice.Text != "" && this.txtPTLmtPrice.Text != "0" && this.cboPTPrice.Text != "MKT") {
                        if(_snapshot.MktType != "SS" && clsBALCommon.gobjclsFunction.ConvertToDouble(this.txtPTLmtPrice.Text) == 0.0) {
                            clsBALCommon.gobjclsFunction.MessageBoxShow("Limit price cannot be zero", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                            this.txtPTLmtPrice.Focus();
                            return validateOrderSuccess;
                        }
                        if(clsBALCommon.gobjclsFunction.ConvertToDouble(this.txtPTLmtPrice.Text) > 99999.0d) {
                            clsBALCommon.gobjclsFunction.MessageBoxShow("Limit price cannot be more than Rs.100,000", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                            this.txtPTLmtPrice.Focus();
                            return validateOrderSuccess;
                        }
                        if(Math.Round(clsBALCommon.gobjclsFunction.ConvertToDouble(this.txtPTLmtPrice.Text) * 100.0d) % 5.0d != 0.0d) {
                            clsBALCommon.gobjclsFunction.MessageBoxShow("Limit price is not in tick size", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                            this.txtPTLmtPrice.Focus();
                            return validateOrderSuccess;
                        }
                        // The side rule applies for a single exchange or in "MYPRICE" mode. Any
                        // code starting with "B" counts as a buy and needs a limit at or above
                        // txtPTPrice; every other code needs a limit at or below it.
                        if(curExchange != "ALL" || this.cboPTPrice.Text == "MYPRICE") {
                            if(this.txtBuySell.Text.StartsWith("B")) {
                                if(clsBALCommon.gobjclsFunction.ConvertToDouble(this.txtPTLmtPrice.Text) < clsBALCommon.gobjclsFunction.ConvertToDouble(this.txtPTPrice.Text)) {
                                    clsBALCommon.gobjclsFunction.MessageBoxShow("Limit price should be greater than the reference price", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                                    this.txtPTLmtPrice.Focus();
                                    return validateOrderSuccess;
                                }
                            } else {
                                if(clsBALCommon.gobjclsFunction.ConvertToDouble(this.txtPTLmtPrice.Text) > clsBALCommon.gobjclsFunction.ConvertToDouble(this.txtPTPrice.Text)) {
                                    clsBALCommon.gobjclsFunction.MessageBoxShow("Limit price should be less than the reference price", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                                    this.txtPTLmtPrice.Focus();
                                    return validateOrderSuccess;
                                }
                            }
                        }
                    }
                    // The same snapshot-price confirmation as the other tabs, with slightly
                    // different prompt wording.
                    if(this.cboPTPrice.Text != "MKT") {
                        dSTP = this._snapshot.Price;
                        if(this.txtPTLmtPrice.Text == "" && dSTP != 0) {
                            if(clsBALCommon.gobjclsFunction.MessageBoxShowReturn("Limit Price is blank, Price Limit will not be Evaluated. Do you want to continue" , MessageBoxIcon.Question) == (int)DialogResult.Cancel) {
                                this.txtPTLmtPrice.Focus();
                                return validateOrderSuccess;
                            }
                        } else if(clsBALCommon.gobjclsFunction.ConvertToDouble(this.txtPTLmtPrice.Text) != dSTP) {
                            if(clsBALCommon.gobjclsFunction.MessageBoxShowReturn("Limit Price is not same as OI Price. Do you want to continue" , MessageBoxIcon.Question) == (int)DialogResult.Cancel) {
                                this.txtPTLmtPrice.Focus();
                                return validateOrderSuccess;
                            }
                        }
                    }
                    // In quantity mode, the NSE total is required unless the exchange is BSE, and
                    // the BSE total is required unless it is NSE, so "ALL" needs both. A blank box
                    // or the text "0" counts as missing.
                    if(this.rdbPTQty.Checked) {
                        if(this.txtPTNseQty.Text == "" || this.txtPTNseQty.Text == "0") {
                            if(curExchange != "BSE") {
                                clsBALCommon.gobjclsFunction.MessageBoxShow("Enter valid Quantity", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                                this.txtPTNseQty.Focus();
                                return validateOrderSuccess;
                            }
                        }
                        if((this.txtPTBseQty.Text == "" || this.txtPTBseQty.Text == "0") && curExchange != "NSE") {
                            clsBALCommon.gobjclsFunction.MessageBoxShow("Enter valid Quantity", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                            this.txtPTBseQty.Focus();
                            return validateOrderSuccess;
                        }
                    } else if(this.rdbPTPercentage.Checked) {
                        if(this.txtPTNsePer.Text == "" || clsBALCommon.gobjclsFunction.ConvertToDouble(this.txtPTNsePer.Text) == 0.0d) {
                            if(curExchange != "BSE") {
                                clsBALCommon.gobjclsFunction.MessageBoxShow("Enter a valid percentage", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                                this.txtPTNsePer.Focus();
                                return validateOrderSuccess;
                            }
                        }
                        if(this.txtPTBsePer.Text == "" || clsBALCommon.gobjclsFunction.ConvertToDouble(this.txtPTBsePer.Text) == 0.0d) {
                            if(curExchange != "NSE") {
                                clsBALCommon.gobjclsFunction.MessageBoxShow("Enter a valid percentage", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                                this.txtPTBsePer.Focus();
                                return validateOrderSuccess;
                            }
                        }
                    }
                    // Each per-exchange order quantity must be present unless the other exchange
                    // is selected. Each must then be no more than its exchange total, txtPTNseQty
                    // or txtPTBseQty.
                    if(this.txtPTOrdNSE.Text == "" || this.txtPTOrdNSE.Text == "0") {
                        if(curExchange != "BSE") {
                            clsBALCommon.gobjclsFunction.MessageBoxShow("Enter valid Quantity", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                            this.txtPTOrdNSE.Focus();
                            if(this.rdbPTQtyCond.Checked) {
                                this.txtPTOrdNSE.Focus();
                            }
                            return validateOrderSuccess;
                        }
                    }
                    if(this.txtPTOrdBSE.Text == "" || this.txtPTOrdBSE.Text == "0") {
                        if(curExchange != "NSE") {
                            clsBALCommon.gobjclsFunction.MessageBoxShow("Enter valid Quantity", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                            this.txtPTOrdBSE.Focus();
                            if(this.rdbPTQtyCond.Checked) {
                                this.txtPTOrdBSE.Focus();
                            }
                            return validateOrderSuccess;
                        }
                    }
                    // NSE order quantity against the NSE total. The check is skipped when the
                    // exchange is BSE, and a failure clears the field.
                    if(clsBALCommon.gobjclsFunction.ConvertToDouble(this.txtPTOrdNSE.Text) > clsBALCommon.gobjclsFunction.ConvertToDouble(this.txtPTNseQty.Text) && this.cboExchange.Text != "BSE") {
                        clsBALCommon.gobjclsFunction.MessageBoxShow("Order quantity cannot be more than outstanding quantity", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                        this.txtPTOrdNSE.Text = "";
                        this.txtPTOrdNSE.Focus();
                        if(this.rdbPTQtyCond.Checked) {
                            this.txtPTOrdNSE.Focus();
                        }
                        return validateOrderSuccess;
                    }
                    if(clsBALCommon.gobjclsFunction.ConvertToDouble(this.txtPTOrdBSE.Text) > clsBALCommon.gobjclsFunction.ConvertToDouble(this.txtPTBseQty.Text) && this.cboExchange.Text != "NSE") {
                        clsBALCommon.gobjclsFunction.MessageBoxShow("Order quantity cannot be more than outstanding quantity", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                        this.txtPTOrdBSE.Text = "";
                        this.txtPTOrdBSE.Focus();
                        if(this.rdbPTQtyCond.Checked) {
                            this.txtPTOrdBSE.Focus();
                        }
                        return validateOrderSuccess;
                    }
                    // Per-exchange percentages must be present, must not be the text "0", and must
                    // not exceed 100. A field is checked only when its exchange is in play.
                    if(this.txtPTPerNSE.Text == "" || this.txtPTPerNSE.Text == "0") {
                        if(curExchange != "BSE") {
                            clsBALCommon.gobjclsFunction.MessageBoxShow("Enter a valid percentage", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                            this.txtPTPerNSE.Text = "";
                            this.txtPTPerNSE.Focus();
                            if(this.rdbPTPerQtyCond.Checked) {
                                this.txtPTPerNSE.Focus();
                            }
                            return validateOrderSuccess;
                        }
                    }
                    if(this.txtPTPerBSE.Text == "" || this.txtPTPerBSE.Text == "0") {
                        if(curExchange != "NSE") {
                            clsBALCommon.gobjclsFunction.MessageBoxShow("Enter a valid percentage", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                            this.txtPTPerBSE.Text = "";
                            this.txtPTPerBSE.Focus();
                            if(this.rdbPTPerQtyCond.Checked) {
                                this.txtPTPerBSE.Focus();
                            }
                            return validateOrderSuccess;
                        }
                    }
                    if(clsBALCommon.gobjclsFunction.ConvertToDouble(this.txtPTPerNSE.Text) > 100.0d && curExchange != "BSE") {
                        clsBALCommon.gobjclsFunction.MessageBoxShow("Order percentage cannot be more than 100", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                        this.txtPTPerNSE.Text = "";
                        this.txtPTPerNSE.Focus();
                        if(this.rdbPTPerQtyCond.Checked) {
                            this.txtPTPerNSE.Focus();
                        }
                        return validateOrderSuccess;
                    }
                    if(clsBALCommon.gobjclsFunction.ConvertToDouble(this.txtPTPerBSE.Text) > 100.0d && curExchange != "NSE") {
                        clsBALCommon.gobjclsFunction.MessageBoxShow("Order percentage cannot be more than 100", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                        this.txtPTPerBSE.Text = "";
                        this.txtPTPerBSE.Focus();
                        if(this.rdbPTPerQtyCond.Checked) {
                            this.txtPTPerBSE.Focus();
                        }
                        return validateOrderSuccess;
                    }
                    // Per-exchange order counts must be present and no larger than that exchange's
                    // total quantity. For example, an NSE total of 50 with 60 NSE orders fails.
                    if(this.txtPTNoOrdNSE.Text == "" || this.txtPTNoOrdNSE.Text == "0") {
                        if(curExchange != "BSE") {
                            clsBALCommon.gobjclsFunction.MessageBoxShow("Enter a Number of order", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                            this.txtPTNoOrdNSE.Text = "";
                            this.txtPTNoOrdNSE.Focus();
                            if(this.rdbPTPerQtyCond.Checked) {
                                this.txtPTNoOrdNSE.Focus();
                            }
                            return validateOrderSuccess;
                        }
                    }
                    if(this.txtPTNoOrdBSE.Text == "" || this.txtPTNoOrdBSE.Text == "0") {
                        if(curExchange != "NSE") {
                            clsBALCommon.gobjclsFunction.MessageBoxShow("Enter a Number of order", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                            this.txtPTNoOrdBSE.Text = "";
                            this.txtPTNoOrdBSE.Focus();
                            if(this.rdbPTPerQtyCond.Checked) {
                                this.txtPTNoOrdBSE.Focus();
                            }
                            return validateOrderSuccess;
                        }
                    }
                    if(clsBALCommon.gobjclsFunction.ConvertToDouble(this.txtPTNoOrdNSE.Text) > clsBALCommon.gobjclsFunction.ConvertToDouble(this.txtPTNseQty.Text) && curExchange != "BSE") {
                        clsBALCommon.gobjclsFunction.MessageBoxShow("No. of orders cannot be more than NSE outstanding quantity", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                        this.txtPTNoOrdNSE.Text = "";
                        this.txtPTNoOrdNSE.Focus();
                        if(this.rdbPTPerQtyCond.Checked) {
                            this.txtPTNoOrdNSE.Focus();
                        }
                        return validateOrderSuccess;
                    }
                    if(clsBALCommon.gobjclsFunction.ConvertToDouble(this.txtPTNoOrdBSE.Text) > clsBALCommon.gobjclsFunction.ConvertToDouble(this.txtPTBseQty.Text) && curExchange != "NSE") {
                        clsBALCommon.gobjclsFunction.MessageBoxShow("No. of orders cannot be more than BSE outstanding quantity", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                        this.txtPTNoOrdBSE.Text = "";
                        this.txtPTNoOrdBSE.Focus();
                        if(this.rdbPTPerQtyCond.Checked) {
                            this.txtPTNoOrdBSE.Focus();
                        }
                        return validateOrderSuccess;
                    }
                    // A from-time that formats with _timeStringFormat to the same text as
                    // _defaultTime is treated as never set.
                    if(this.dtpPTFromTime.Value.ToString(_timeStringFormat) == _defaultTime) {
                        clsBALCommon.gobjclsFunction.MessageBoxShow("From time cannot be blank", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                        return validateOrderSuccess;
                    }
                    
                    // CheckFromTime shows its own message, so nothing is shown here when it fails.
                    // Under "ALL", NSE is checked first and then BSE.
                    if (curExchange != "ALL") {
                        if (CheckFromTime(curExchange) == false) {
                            return validateOrderSuccess;
                        }
                    } else {
                        if (CheckFromTime("NSE") == false) {
                            return validateOrderSuccess;
                        }
                        if (CheckFromTime("BSE") == false) {
                            return validateOrderSuccess;
                        }
                    }

                    // The interval must be typed in and must not be the text "0".
                    if(this.txtPTTimeInt.Text == "" || this.txtPTTimeInt.Text == "0") {
                        clsBALCommon.gobjclsFunction.MessageBoxShow("Enter a Time Interval", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                        this.txtPTTimeInt.Text = "";
                        this.txtPTTimeInt.Focus();
                        return validateOrderSuccess;
                    }
                    // The interval is read as minutes and seconds around a separator. The text
                    // after the separator position found by Search_Decimal must be a multiple of
                    // 15. For example, "2.30" leaves 30 and passes, while "2.20" leaves 20 with
                    // remainder 5 and fails. This message goes to lblErrMessage rather than a
                    // message box, and the label is cleared when the check passes.
                    if(clsBALCommon.gobjclsFunction.Search_Decimal(this.txtPTTimeInt.Text) != -1) {
                        if((clsBALCommon.gobjclsFunction.ConvertToDouble(Strings.Mid(this.txtPTTimeInt.Text, clsBALCommon.gobjclsFunction.Search_Decimal(this.txtPTTimeInt.Text) + 1)) % 15.0d) != 0) {
                            this.lblErrMessage.Text = "Seconds Should be multiple of 15";
                            this.txtPTTimeInt.Text = "";
                            this.txtPTTimeInt.Focus();
                            return validateOrderSuccess;
                        }
                        lblErrMessage.Text = "";
                    }
                    // With auto-generation on, the interval becomes seconds. For "2.30", Mid from
                    // the separator gives ".30", and 0.30 × 100 = 30; the text before it gives 2,
                    // and 2 × 60 = 120, so the total is 150. A leading separator such as ".45"
                    // gives 45. Without a separator, "3" gives 180.
                    if(this.chkPTAutoGen.Checked) {
                        if(clsBALCommon.gobjclsFunction.Search_Decimal(this.txtPTTimeInt.Text) != -1) {
                            temp = 0;
                            timeInt1 = 0;
                            var sTime_hh = Strings.Mid(this.txtPTTimeInt.Text, clsBALCommon.gobjclsFunction.Search_Decimal(this.txtPTTimeInt.Text));
                            temp = clsBALCommon.gobjclsFunction.ConvertToDouble(sTime_hh) * 100.0;
                            if(clsBALCommon.gobjclsFunction.Search_Decimal(this.txtPTTimeInt.Text) == 1) {
                                timeInt1 = 0.0;
                            } else {
                                sTime_hh = this.txtPTTimeInt.Text.Substring(0, clsBALCommon.gobjclsFunction.Search_Decimal(this.txtPTTimeInt.Text) - 1);
                                timeInt1 = clsBALCommon.gobjclsFunction.ConvertToDouble(sTime_hh);
                            }
                            timeInt = timeInt1 * 60.0 + temp;
                        } else {
                            timeInt = clsBALCommon.gobjclsFunction.ConvertToDouble(this.txtPTTimeInt.Text) * 60.0;
                        }
                        // The interval must fit within the seconds between the from-time and
                        // to-time, both formatted to time text first. For example, from 10:00:00
                        // to 10:02:00 allows 120 seconds, so "2.30" (150) is rejected.
                        if(timeInt > DateAndTime.DateDiff("s", this.dtpPTFromTime.Value.ToString(_timeStringFormat), this.dtpPTToTime.Value.ToString(_timeStringFormat), FirstDayOfWeek.Sunday, FirstWeekOfYear.System)) {
                            clsBALCommon.gobjclsFunction.MessageBoxShow("Time interval is greater than time difference", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                            this.txtPTTimeInt.Text = "";
                            this.txtPTTimeInt.Focus();
                            return validateOrderSuccess;
                        }
                    }
                    // The slice maximum is computed only for exchanges in play, NSE here unless
                    // BSE is selected. An order count above it shows a message, unchecks
                    // auto-generation and clears the count. A maximum of zero or less gets the
                    // minimum-difference message instead of a number.
                    if(this.cboExchange.Text != "BSE") {
                        maxSlice = CalculateMaxNoOfSlice("NSE");
                    }
                    if(clsBALCommon.gobjclsFunction.ConvertToLong(this.txtPTNoOrdNSE.Text) > maxSlice && this.cboExchange.Text != "BSE") {
                        if(maxSlice <= 0) {
                            clsBALCommon.gobjclsFunction.MessageBoxShow("Minimum difference in From Time and NSE Slice End Time in Preferences should be of 15 Sec", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                        } else {
                            clsBALCommon.gobjclsFunction.MessageBoxShow("Cannot be sliced in to more than " + (maxSlice).ToString() + " orders @ NSE", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                        }
                        this.chkPTAutoGen.Checked = false;
                        this.txtPTNoOrdNSE.Text = "";
                        if(this.rdbPTNoOrdCond.Checked) {
                            this.txtPTNoOrdNSE.Focus();
                        }
                        return validateOrderSuccess;
                    }
                    // The BSE maximum is computed unless NSE is selected. It replaces the NSE
                    // value, so the BSE count is compared with the BSE maximum.
                    if(this.cboExchange.Text != "NSE") {
                        maxSlice = CalculateMaxNoOfSlice("BSE");
                    }
                    if(clsBALCommon.gobjclsFunction.ConvertToLong(this.txtPTNoOrdBSE.Text) > maxSlice && this.cboExchange.Text != "NSE") {
                        if(maxSlice <= 0) {
                            clsBALCommon.gobjclsFunction.MessageBoxShow("Minimum difference in From Time and BSE Slice End Time in Preferences should be of 15 Sec", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                        } else {
                            clsBALCommon.gobjclsFunction.MessageBoxShow("Cannot be sliced in to more than " + (maxSlice).ToString() + " orders @ BSE", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                        }
                        this.chkPTAutoGen.Checked = false;
                        this.txtPTNoOrdBSE.Text = "";
                        if(this.rdbPTNoOrdCond.Checked) {
                            this.txtPTNoOrdBSE.Focus();
                        }
                        return validateOrderSuccess;
                    }
                    // With auto-generation on, the to-time must be set, later than the from-time,
                    // and later than now. The interval must also fit between the from-time and
                    // to-time.
                    if(this.chkPTAutoGen.Checked) {
                        if(this.dtpPTToTime.Value.ToString(_timeStringFormat) == _defaultTime) {
                            clsBALCommon.gobjclsFunction.MessageBoxShow("To time cannot be blank", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                            return validateOrderSuccess;
                        }
                        if(toDateTime <= fromDateTime) {
                            clsBALCommon.gobjclsFunction.MessageBoxShow("To time cannot be less than From time", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                            return validateOrderSuccess;
                        }
                        if(toDateTime <= System.DateTime.Now) {
                            clsBALCommon.gobjclsFunction.MessageBoxShow("To time cannot be less than or Equal to current time", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                            return validateOrderSuccess;
                        }
                        // The cast truncates fractional seconds. For example, from 10:00:00 to
                        // 10:05:00 gives 300, and an interval of "6" (360 seconds) is rejected.
                        timeDiff = (long)(toDateTime - fromDateTime).TotalSeconds;
                        if(timeInt > timeDiff) {
                            clsBALCommon.gobjclsFunction.MessageBoxShow("Time interval is greater than time difference", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                            this.txtPTTimeInt.Text = "";
                            this.txtPTTimeInt.Focus();
                            return validateOrderSuccess;
                        }
                    }
                    // Reached only when every tab 2 check has passed.
                    validateOrderSuccess = true;
                } else if(this.tbMultiOrd.SelectedIndex == 3) {
                    // The incremental percentage must convert to more than 0 and must not exceed
                    // 100. A failure resets the field to "0". Text that double.Parse cannot read
                    // throws into the catch and fails validation.
                    if(clsBALCommon.gobjclsFunction.ConvertToDouble(this.txtVTIncQuntity.Text) <= 0.0d || this.txtVTIncQuntity.Text == string.Empty) {
                        clsBALCommon.gobjclsFunction.MessageBoxShow("Enter a valid Incremental %", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        this.txtVTIncQuntity.Text = "0";
                        this.txtVTIncQuntity.Focus();
                        return false;
                    }
                    if(double.Parse(this.txtVTIncQuntity.Text) > 100.0d) {
                        clsBALCommon.gobjclsFunction.MessageBoxShow("Incremental % cannot be greater than 100 ", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        this.txtVTIncQuntity.Text = "0";
                        this.txtVTIncQuntity.Focus();
                        return false;
                    }
                    // A "BSE" or "NSE" base-volume exchange must match the sending exchange. "ALL"
                    // is allowed only for "EQUITY", and the security must exist on BSE and then
                    // NSE. Any other value passes through with no exchange check.
                    switch(this.cboVTExchForBaseVol.Text) {
                    case"BSE":
                        if(this.cboVTExchForSend.Text != "BSE") {
                            clsBALCommon.gobjclsFunction.MessageBoxShow("Incorrect exchange combinations", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                            return false;
                        }
                        break;
                    case"NSE":
                        if(this.cboVTExchForSend.Text != "NSE") {
                            clsBALCommon.gobjclsFunction.MessageBoxShow("Incorrect exchange combinations", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                            return false;
                        }
                        break;
                    case"ALL":
                        if(this.txtInstrument.Text != "EQUITY") {
                            clsBALCommon.gobjclsFunction.MessageBoxShow("Exchange cannot be all for derivatives", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                            return false;
                        }
                        string strWarrant = string.Empty;
                        // This ValidateSecurity overload returns its result directly. strWarrant
                        // is passed by reference and is not read here.
                        if(!clsBALCommon.gobjclsFunction.ValidateSecurity(this.txtSecurity.Text, this.txtInstrument.Text, "", "", "", "BSE", ref strWarrant)) {
                            clsBALCommon.gobjclsFunction.MessageBoxShow("SecurityID doesnot exist for BSE", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                            return false;
                        }
                        if(!clsBALCommon.gobjclsFunction.ValidateSecurity(this.txtSecurity.Text, this.txtInstrument.Text, "", "", "", "NSE", ref strWarrant)) {
                            clsBALCommon.gobjclsFunction.MessageBoxShow("SecurityID doesnot exist for NSE", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                            return false;
                        }
                        break;
                    }	//Switch(this.cboVTExchForBaseVol.Text) {
                    // The interval must be typed in and not "0". The seconds after the separator
                    // must be a multiple of 15, as on tab 2, with the message shown in
                    // lblErrMessage.
                    if(this.txtVTIntMin.Text == "" || this.txtVTIntMin.Text == "0") {
                        clsBALCommon.gobjclsFunction.MessageBoxShow("Enter a Time Interval", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                        this.txtVTIntMin.Text = "";
                        this.txtVTIntMin.Focus();
                        return validateOrderSuccess;
                    }
                    if(clsBALCommon.gobjclsFunction.Search_Decimal(this.txtVTIntMin.Text) != -1) {
                        if((clsBALCommon.gobjclsFunction.ConvertToDouble(Strings.Mid(this.txtVTIntMin.Text, clsBALCommon.gobjclsFunction.Search_Decimal(this.txtVTIntMin.Text) + 1)) % 15.0d) != 0) {
                            this.lblErrMessage.Text = "Seconds Should be multiple of 15";
                            this.txtVTIntMin.Text = "";
                            this.txtVTIntMin.Focus();
                            return validateOrderSuccess;
                        }
                        lblErrMessage.Text = "";
                    }
                    // The interval is parsed with double.Parse and must not exceed 600. For
                    // example, "600.15" is rejected. Text that cannot be parsed throws into the
                    // catch.
                    if(double.Parse(this.txtVTIntMin.Text) > 600) {
                        clsBALCommon.gobjclsFunction.MessageBoxShow("Time interval is too long", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                        this.txtVTIntMin.Text = "";
                        this.txtVTIntMin.Focus();
                        return validateOrderSuccess;
                    }
                    // The from-time is compared with the clock by hour and then by minute only;
                    // seconds and the date are ignored. For example, at 10:30 a from-time of 10:29
                    // fails and 10:30:00 passes. A failure clears the interval box, not the time.
                    fromDateTime = this.dtpVTFromTimeSheet.Value;
                    currDateTime = System.DateTime.Now;
                    exchTime = currDateTime;
                    if(fromDateTime.Hour < exchTime.Hour) {
                        clsBALCommon.gobjclsFunction.MessageBoxShow("From time cannot be less than current time", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                        this.txtVTIntMin.Text = "";
                        this.txtVTIntMin.Focus();
                        return validateOrderSuccess;
                    }
                    if((fromDateTime.Hour == exchTime.Hour) && (fromDateTime.Minute < exchTime.Minute)) {
                        clsBALCommon.gobjclsFunction.MessageBoxShow("From time cannot be less than current time", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                        this.txtVTIntMin.Text = "";
                        this.txtVTIntMin.Focus();
                        return validateOrderSuccess;
                    }
                    // Reached only when every tab 3 check has passed.
                    validateOrderSuccess = true;
                }	//tbMultiOrd.SelectedIndex == 3

            } catch(Exception _ex) {
                // Any exception thrown inside the try is logged with the form name and high
                // criticality. No message is shown to the user, and control falls through to
                // return the flag as it stood when the exception occurred.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.enumDEBUG_FILE, this.Name + "ValidateOrder", this.Name + "AutoGeneration", _ex, string.Empty, clsConstantsEnums.EnumCriticality.enumCRITICALITY_HIGH, clsConstantsEnums.EnumRespOutputColor.Red, string.Empty, clsConstantsEnums.EnumRequestType.InternalRequest);
            }
            return validateOrderSuccess;
        }
    }
}
