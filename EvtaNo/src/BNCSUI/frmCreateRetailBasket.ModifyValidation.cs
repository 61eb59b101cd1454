/*
 * Validates edits in the retail basket order grids: price, quantity, trigger price and disclosed
 * quantity. ValidateOrderOnModification checks one cell when the user leaves it, and
 * ValidateAllOrders runs the same checks over every filled row. Both report a failure in
 * lblErrorMsg and can put a bad cell back to the saved values in objTempDataRow. Both leave their
 * result in the modifyValidate field. The remaining handlers set the lostFocus flag when a grid
 * loses focus, turn '/' or '\' in the price column into zero, and enable or disable the disclosed
 * quantity box by order type.
 */
using System;
using System.Windows.Forms;
using RaldeVia.MiraVex;

namespace EvtaNo.BNCSUI
{
    public partial class frmCreateRetailBasket : Form
    {
        /// <summary>
        /// Checks the one cell the user has just left, chosen by e.Column, and writes the outcome
        /// to modifyValidate: false with a message in lblErrorMsg when a check fails, true
        /// otherwise. On most failures the cell is put back to the value saved in objTempDataRow
        /// and the method returns at once. Only one column block can match a given column, so each
        /// call runs at most one set of checks. Any exception, such as a null cell read through
        /// ToString, is logged and leaves modifyValidate false.
        /// </summary>
        private void ValidateOrderOnModification(FarPoint.Win.Spread.LeaveCellEventArgs e, FarPoint.Win.Spread.SheetView basketSheet)
        {
            try
            {
                // Price column. Its checks run only in basket create or modify mode, and only on
                // rows whose column 0 cell reads "True".
                if (e.Column == 11)//price
                {
                    if (rdBasketModify.Checked || rdBasketCreate.Checked)
                    {
                        // Column 0 is compared as text, so only a value whose ToString is exactly
                        // "True" lets the checks run. A null cell here throws and ends in the
                        // catch.
                        if (basketSheet.Cells[e.Row, 0].Value.ToString() == "True")
                        {
                            // A blank price is refused and the saved price restored. Returning
                            // here skips the final assignment of true.
                            if (basketSheet.Cells[e.Row, e.Column].Value == null)
                            {
                                lblErrorMsg.Text = "Price cannot be blank.";
                                basketSheet.Cells[e.Row, e.Column].Value = objTempDataRow.price;
                                modifyValidate = false;
                                return;
                            }
                            // The price and the price type in column 21 must agree, with a zero
                            // price standing for market. A zero price on a row whose type is not
                            // MKT asks the user before anything changes.
                            if (clsBALCommon.gobjclsFunction.ConvertToDouble(basketSheet.Cells[e.Row, e.Column].Value.ToString()) == 0 && basketSheet.Cells[e.Row, 21].Value.ToString() != "MKT")
                            {
                                // A dialog return of 2 puts back the saved price and keeps the
                                // type. Any other return sets the type to MKT. Either way the edit
                                // counts as valid.
                                if (2 == clsBALCommon.gobjclsFunction.MessageBoxShowReturn("Price Type will be changed to MKT. Do you want to Proceed?", MessageBoxIcon.Question))
                                {
                                    basketSheet.Cells[e.Row, e.Column].Value = objTempDataRow.price;
                                    modifyValidate = true;
                                }
                                else
                                {
                                    basketSheet.Cells[e.Row, 21].Value = "MKT";
                                    modifyValidate = true;
                                }
                            }
                            else if (clsBALCommon.gobjclsFunction.ConvertToDouble(basketSheet.Cells[e.Row, e.Column].Value.ToString()) != 0 && basketSheet.Cells[e.Row, 21].Value.ToString() == "MKT")
                            {
                                // This is the reverse case, a nonzero price on an MKT row, for
                                // example 0 changed to 101.5. A return of 2 restores the saved
                                // price; otherwise the type becomes LMT.
                                if (2 == clsBALCommon.gobjclsFunction.MessageBoxShowReturn("Price Type will be changed to LMT. Do you want to Proceed?", MessageBoxIcon.Question))
                                {
                                    basketSheet.Cells[e.Row, e.Column].Value = objTempDataRow.price;
                                    modifyValidate = true;
                                }
                                else
                                {
                                    basketSheet.Cells[e.Row, 21].Value = "LMT";
                                    modifyValidate = true;
                                }
                            }
                        }
                    }
                }
                // Quantity column, under the same mode and row gates as price. The checks run in
                // order: blank, zero, ValidateQty, then whole lots for non-equity rows. The first
                // one that fails restores the saved quantity and returns.
                if (e.Column == 10)//qty
                {
                    if (rdBasketModify.Checked || rdBasketCreate.Checked)
                    {
                        if (basketSheet.Cells[e.Row, 0].Value.ToString() == "True")
                        {
                            if (basketSheet.Cells[e.Row, e.Column].Value == null)
                            {
                                lblErrorMsg.Text = "Quantity cannot be blank.";
                                basketSheet.Cells[e.Row, e.Column].Value = objTempDataRow.quantity;
                                modifyValidate = false;
                                return;
                            }
                            // Zero is refused here with its own message, before ValidateQty is
                            // consulted.
                            if (clsBALCommon.gobjclsFunction.ConvertToInt(basketSheet.Cells[e.Row, e.Column].Value.ToString()) == 0)
                            {
                                lblErrorMsg.Text = "Quantity cannot be zero.";
                                basketSheet.Cells[e.Row, e.Column].Value = objTempDataRow.quantity;
                                modifyValidate = false;
                                return;
                            }
                            string strMessage = string.Empty;
                            // ValidateQty's own message comes back in strMessage but is not shown;
                            // the label gets a fixed text instead.
                            if (!clsBALCommon.gobjclsValidation.ValidateQty(clsBALCommon.gobjclsFunction.ConvertToDouble(basketSheet.Cells[e.Row, e.Column].Value.ToString().Trim()), out strMessage))
                            {
                                lblErrorMsg.Text = "Invalid Quantity.";
                                basketSheet.Cells[e.Row, e.Column].Value = objTempDataRow.quantity;
                                modifyValidate = false;
                                return;
                            }
                            bool lupdateSettlBalance;
                            // Looks up the security from the client id and the row's segment,
                            // instrument type, symbol, expiry, option type and strike (columns 4,
                            // 6, 5, 7, 9 and 8). The result is stored in the SecDtls field. This
                            // method reads only its MKT_LOT entry and ignores both out values.
                            SecDtls = clsBALCommon.gobjclsValidation.ValidateSecurity(txtClientId.Text.Trim(), //clientId
                                                                   basketSheet.Cells[e.Row, 4].Value.ToString(), //segment
                                                                   basketSheet.Cells[e.Row, 6].Value.ToString(), //instType
                                                                   basketSheet.Cells[e.Row, 5].Value.ToString(), //symbol
                                                                   basketSheet.Cells[e.Row, 7].Value.ToString(), //expiryDate
                                                                   basketSheet.Cells[e.Row, 9].Value.ToString(), //optionType
                                                                   clsBALCommon.gobjclsFunction.ConvertToDouble(basketSheet.Cells[e.Row, 8].Value.ToString()), //strikePrice
                                                                   0,
                                                                   out lupdateSettlBalance,
                                                                   out strMessage);
                            // Any column 3 value other than "EQUITY" requires the quantity to be a
                            // whole number of lots.
                            if (basketSheet.Cells[e.Row, 3].Value.ToString() != "EQUITY")
                            {
                                int lotSize = 0;
                                // If MKT_LOT does not parse as an int, lotSize stays 0.
                                int.TryParse(SecDtls["MKT_LOT"].ToString(), out lotSize);
                                int MKT_Lot = lotSize;
                                // A quantity of 75 with a lot of 50 leaves 75 % 50 = 25, so it
                                // fails; 100 leaves 0 and passes. With a lot of 0 the double
                                // remainder is NaN, which never equals 0, so every quantity fails
                                // with "RL is 0".
                                if ((clsBALCommon.gobjclsFunction.ConvertToDouble(basketSheet.Cells[e.Row, e.Column].Value.ToString()) % MKT_Lot) != 0)
                                {
                                    lblErrorMsg.Text = "Order qty: " + basketSheet.Cells[e.Row, e.Column].Value.ToString() + " is not Regular Lot(RL), RL is " + MKT_Lot;
                                    basketSheet.Cells[e.Row, e.Column].Value = objTempDataRow.quantity;
                                    modifyValidate = false;
                                    return;
                                }
                            }
                        }
                    }
                }
                // Trigger price column. It is checked only when the text of columns 17 and 18 is
                // non-empty for the row; otherwise any trigger value is accepted. A null cell in
                // either column throws into the catch.
                if (e.Column == 13)//trigger price
                {
                    if (rdBasketModify.Checked || rdBasketCreate.Checked)
                    {
                        if (basketSheet.Cells[e.Row, 0].Value.ToString() == "True")
                        {
                            if (basketSheet.Cells[e.Row, 17].Value.ToString() != string.Empty && basketSheet.Cells[e.Row, 18].Value.ToString() != string.Empty)
                            {
                                // A blank trigger price is refused, and so is a zero one just
                                // below. Each restores the saved trigger price and returns with
                                // modifyValidate false.
                                if (basketSheet.Cells[e.Row, e.Column].Value == null)
                                {
                                    lblErrorMsg.Text = "Trigger Price cannot be blank.";
                                    basketSheet.Cells[e.Row, e.Column].Value = objTempDataRow.triggerPrice;
                                    modifyValidate = false;
                                    return;
                                }

                                if (clsBALCommon.gobjclsFunction.ConvertToDouble(basketSheet.Cells[e.Row, e.Column].Value.ToString()) == 0)
                                {
                                    lblErrorMsg.Text = "Trigger Price cannot be zero.";
                                    basketSheet.Cells[e.Row, e.Column].Value = objTempDataRow.triggerPrice;
                                    modifyValidate = false;
                                    return;
                                }
                            }
                        }
                    }
                }
                // Disclosed quantity column, under the same gates. A blank value is refused, and
                // non-equity rows may hold only 0.
                if (e.Column == 12)//disc qty
                {
                    if (rdBasketModify.Checked || rdBasketCreate.Checked)
                    {
                        if (basketSheet.Cells[e.Row, 0].Value.ToString() == "True")
                        {
                            if (basketSheet.Cells[e.Row, e.Column].Value == null)
                            {
                                lblErrorMsg.Text = "Disclosed quantity cannot be blank.";
                                basketSheet.Cells[e.Row, e.Column].Value = objTempDataRow.discQuantity;
                                modifyValidate = false;
                                return;
                            }
                            // A non-equity row with a disclosed quantity of 25 fails here and is
                            // restored, while 0 passes on to the next checks.
                            if ((basketSheet.Cells[e.Row, 3].Value.ToString() != "EQUITY") && (clsBALCommon.gobjclsFunction.ConvertToDouble(basketSheet.Cells[e.Row, e.Column].Value.ToString()) != 0))
                            {
                                lblErrorMsg.Text = "Disclosed Quantity can be set for Equity only.";
                                basketSheet.Cells[e.Row, e.Column].Value = objTempDataRow.discQuantity;
                                modifyValidate = false;
                                return;
                            }
                            string strMessage = string.Empty;
                            // Both numbers are read from Text, the displayed string, rather than
                            // from Value as above. ConvertToDouble turns them into numbers for the
                            // comparisons that follow.
                            double l_DiscQty = clsBALCommon.gobjclsFunction.ConvertToDouble(basketSheet.Cells[e.Row, e.Column].Text);
                            double l_QTY = clsBALCommon.gobjclsFunction.ConvertToDouble(basketSheet.Cells[e.Row, 10].Text);
                            if (!string.IsNullOrEmpty(l_DiscQty.ToString().Trim()))
                            {
                                // A disclosed quantity above the order quantity, such as 500
                                // against 100, fails. Unlike the earlier checks, the cell is left
                                // as typed.
                                if (l_DiscQty > l_QTY)
                                {
                                    lblErrorMsg.Text = "Disclosed Qty can not be higher than Order Qty";
                                    modifyValidate = false;
                                    return;
                                }
                                // Here the message returned by ValidateQty is shown as it stands.
                                if (!clsBALCommon.gobjclsValidation.ValidateQty(l_DiscQty, out strMessage))
                                {
                                    lblErrorMsg.Text = strMessage;
                                    modifyValidate = false;
                                    return;
                                }

                                // The results of indexing coll_OPTIONS and coll_FUTURES by the
                                // column 5 symbol are combined with ||, so they are used as flags.
                                // When either is true, the disclosed quantity must be a multiple
                                // of the MktLot field, not of the lot just read from SecDtls. The
                                // message quotes txtDiscQty rather than the cell.
                                if ((clsBALCommon.gobjclsVariable.coll_OPTIONS[basketSheet.Cells[e.Row, 5].Text] || clsBALCommon.gobjclsVariable.coll_FUTURES[basketSheet.Cells[e.Row, 5].Text]))
                                {
                                    if ((l_DiscQty % MktLot) != 0)
                                    {
                                        lblErrorMsg.Text = "DiscQty qty: " + txtDiscQty.Text.Trim() + " is not Regular Lot(RL), RL is " + MktLot;
                                        modifyValidate = false;
                                        return;
                                    }
                                }
                            }
                        }
                    }
                }
                // Reached only when no check returned early, including after either price-type
                // prompt.
                modifyValidate = true;
            }
            catch (Exception ex)
            {
                // The failure is logged under this form and method name, and the result is forced
                // to false so a check that threw counts as failed.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Normal, "frmCreateRetailBasket", "ValidateOrderOnModification", ex, string.Empty, clsConstantsEnums.EnumCriticality.Normal, clsConstantsEnums.EnumRespOutputColor.Black, string.Empty, clsConstantsEnums.EnumRequestType.Response);
                modifyValidate = false;
            }
        }

        /// <summary>
        /// Runs the same four checks as ValidateOrderOnModification on every row. Two differences:
        /// column 0 is not consulted, and a failure uses break, so scanning stops at the first bad
        /// row and only that error is shown. A cell is put back from objTempDataRow only on the
        /// active row, the row whose values it saved.
        /// </summary>
        private void ValidateAllOrders(FarPoint.Win.Spread.SheetView basketSheet)
        {
            // This text is appended to each message, counting rows from 1; for i = 2 it reads "
            // Row No. 3".
            string rowNo = " Row No. {0}";
            try
            {
                // The scan starts as valid, and each failed check sets false and breaks. The
                // prompt branches set true again, which changes nothing because no earlier row can
                // have failed by then.
                modifyValidate = true;
                // Rows are scanned from 0 up to NonEmptyRowCount, reading fixed column indexes
                // instead of an event's column.
                for (int i = 0; i < basketSheet.NonEmptyRowCount; i++)
                {
                    {
                        // The four bare blocks run the price, quantity, trigger price and
                        // disclosed quantity checks in that order for each row. A break inside any
                        // of them leaves the for loop itself, because a bare block is not a loop,
                        // so later rows are never checked.
                        if (rdBasketModify.Checked || rdBasketCreate.Checked)
                        {
                            if (basketSheet.Cells[i, 11].Value == null)
                            {
                                lblErrorMsg.Text = "Price cannot be blank." + string.Format(rowNo, i + 1);
                                if (i == basketSheet.ActiveRowIndex) basketSheet.Cells[i, 11].Value = objTempDataRow.price;
                                modifyValidate = false;
                                break;
                            }
                            if (clsBALCommon.gobjclsFunction.ConvertToDouble(basketSheet.Cells[i, 11].Value.ToString()) == 0 && basketSheet.Cells[i, 21].Value.ToString() != "MKT")
                            {
                                // As with the single-cell check, a return of 2 restores the saved
                                // price (on the active row). Any other answer switches the price type.
                                if (2 == clsBALCommon.gobjclsFunction.MessageBoxShowReturn("Price Type will be changed to MKT. Do you want to Proceed?", MessageBoxIcon.Question))
                                {
                                    if (i == basketSheet.ActiveRowIndex) basketSheet.Cells[i, 11].Value = objTempDataRow.price;
                                    modifyValidate = true;
                                }
                                else
                                {
                                    basketSheet.Cells[i, 21].Value = "MKT";
                                    modifyValidate = true;
                                }
                            }
                            else if (clsBALCommon.gobjclsFunction.ConvertToDouble(basketSheet.Cells[i, 11].Value.ToString()) != 0 && basketSheet.Cells[i, 21].Value.ToString() == "MKT")
                            {
                                // This is the LMT counterpart. A prompt can appear for every row
                                // whose price and type disagree, so one scan may show several
                                // dialogs.
                                if (2 == clsBALCommon.gobjclsFunction.MessageBoxShowReturn("Price Type will be changed to LMT. Do you want to Proceed?", MessageBoxIcon.Question))
                                {
                                    if (i == basketSheet.ActiveRowIndex) basketSheet.Cells[i, 11].Value = objTempDataRow.price;
                                    modifyValidate = true;
                                }
                                else
                                {
                                    basketSheet.Cells[i, 21].Value = "LMT";
                                    modifyValidate = true;
                                }
                            }
                        }
                    }
                    {
                        if (rdBasketModify.Checked || rdBasketCreate.Checked)
                        {
                            // The quantity checks mirror the single-cell ones. ValidateSecurity
                            // runs once per row and overwrites SecDtls each time, so after the
                            // scan SecDtls holds the last row that reached it.
                            if (basketSheet.Cells[i, 10].Value == null)
                            {
                                lblErrorMsg.Text = "Quantity cannot be blank." + string.Format(rowNo, i + 1);
                                if (i == basketSheet.ActiveRowIndex) basketSheet.Cells[i, 10].Value = objTempDataRow.quantity;
                                modifyValidate = false;
                                break;
                            }
                            if (clsBALCommon.gobjclsFunction.ConvertToInt(basketSheet.Cells[i, 10].Value.ToString()) == 0)
                            {
                                lblErrorMsg.Text = "Quantity cannot be zero." + string.Format(rowNo, i + 1);
                                if (i == basketSheet.ActiveRowIndex) basketSheet.Cells[i, 10].Value = objTempDataRow.quantity;
                                modifyValidate = false;
                                break;
                            }
                            string strMessage = string.Empty;
                            if (!clsBALCommon.gobjclsValidation.ValidateQty(clsBALCommon.gobjclsFunction.ConvertToDouble(basketSheet.Cells[i, 10].Value.ToString().Trim()), out strMessage))
                            {
                                lblErrorMsg.Text = "Invalid Quantity." + string.Format(rowNo, i + 1);
                                if (i == basketSheet.ActiveRowIndex) basketSheet.Cells[i, 10].Value = objTempDataRow.quantity;
                                modifyValidate = false;
                                break;
                            }
                            bool lupdateSettlBalance;
                            SecDtls = clsBALCommon.gobjclsValidation.ValidateSecurity(txtClientId.Text.Trim(), //clientId
                                                                   basketSheet.Cells[i, 4].Value.ToString(), //segment
                                                                   basketSheet.Cells[i, 6].Value.ToString(), //instType
                                                                   basketSheet.Cells[i, 5].Value.ToString(), //symbol
                                                                   basketSheet.Cells[i, 7].Value.ToString(), //expiryDate
                                                                   basketSheet.Cells[i, 9].Value.ToString(), //optionType
                                                                   clsBALCommon.gobjclsFunction.ConvertToDouble(basketSheet.Cells[i, 8].Value.ToString()), //strikePrice
                                                                   0,
                                                                   out lupdateSettlBalance,
                                                                   out strMessage);
                            if (basketSheet.Cells[i, 3].Value.ToString() != "EQUITY")
                            {
                                int lotSize = 0;
                                int.TryParse(SecDtls["MKT_LOT"].ToString(), out lotSize);
                                int MKT_Lot = lotSize;
                                // The same lot rule applies here: with a lot of 25, a quantity of
                                // 60 leaves 10 and stops the scan at this row.
                                if ((clsBALCommon.gobjclsFunction.ConvertToDouble(basketSheet.Cells[i, 10].Value.ToString()) % MKT_Lot) != 0)
                                {
                                    lblErrorMsg.Text = "Order qty: " + basketSheet.Cells[i, 10].Value.ToString() + " is not Regular Lot(RL), RL is " + MKT_Lot + "." + string.Format(rowNo, i + 1);
                                    if (i == basketSheet.ActiveRowIndex) basketSheet.Cells[i, 10].Value = objTempDataRow.quantity;
                                    modifyValidate = false;
                                    break;
                                }
                            }
                        }
                    }
                    {
                        if (rdBasketModify.Checked || rdBasketCreate.Checked)
                        {
                            // As in the single-cell check, trigger price is tested only where
                            // columns 17 and 18 both hold non-empty text.
                            if (basketSheet.Cells[i, 17].Value.ToString() != string.Empty && basketSheet.Cells[i, 18].Value.ToString() != string.Empty)
                            {
                                if (basketSheet.Cells[i, 13].Value == null)
                                {
                                    lblErrorMsg.Text = "Trigger Price cannot be blank." + string.Format(rowNo, i + 1);
                                    if (i == basketSheet.ActiveRowIndex) basketSheet.Cells[i, 13].Value = objTempDataRow.triggerPrice;
                                    modifyValidate = false;
                                    break;
                                }
                                if (clsBALCommon.gobjclsFunction.ConvertToDouble(basketSheet.Cells[i, 13].Value.ToString()) == 0)
                                {
                                    lblErrorMsg.Text = "Trigger Price cannot be zero." + string.Format(rowNo, i + 1);
                                    if (i == basketSheet.ActiveRowIndex) basketSheet.Cells[i, 13].Value = objTempDataRow.triggerPrice;
                                    modifyValidate = false;
                                    break;
                                }
                            }
                        }
                    }
                    {
                        if (rdBasketModify.Checked || rdBasketCreate.Checked)
                        {
                            // The disclosed quantity rules match the single-cell version: not
                            // blank, equity only unless 0, at most the order quantity, and
                            // lot-sized for options or futures symbols.
                            if (basketSheet.Cells[i, 12].Value == null)
                            {
                                lblErrorMsg.Text = "Disclosed quantity cannot be blank." + string.Format(rowNo, i + 1);
                                if (i == basketSheet.ActiveRowIndex) basketSheet.Cells[i, 12].Value = objTempDataRow.discQuantity;
                                modifyValidate = false;
                                break;
                            }
                            if ((basketSheet.Cells[i, 3].Value.ToString() != "EQUITY") && (clsBALCommon.gobjclsFunction.ConvertToDouble(basketSheet.Cells[i, 12].Value.ToString()) != 0))
                            {
                                lblErrorMsg.Text = "Disclosed Quantity can be set for Equity only." + string.Format(rowNo, i + 1);
                                if (i == basketSheet.ActiveRowIndex) basketSheet.Cells[i, 12].Value = objTempDataRow.discQuantity;
                                modifyValidate = false;
                                break;
                            }
                            string strMessage = string.Empty;
                            double l_DiscQty = clsBALCommon.gobjclsFunction.ConvertToDouble(basketSheet.Cells[i, 12].Text);
                            double l_QTY = clsBALCommon.gobjclsFunction.ConvertToDouble(basketSheet.Cells[i, 10].Text);
                            if (!string.IsNullOrEmpty(l_DiscQty.ToString().Trim()))
                            {
                                // The failures from here on restore no cell, even on the active
                                // row.
                                if (l_DiscQty > l_QTY)
                                {
                                    lblErrorMsg.Text = "Disclosed Qty can not be higher than Order Qty." + string.Format(rowNo, i + 1);
                                    modifyValidate = false;
                                    break;
                                }
                                if (!clsBALCommon.gobjclsValidation.ValidateQty(l_DiscQty, out strMessage))
                                {
                                    // strMessage from ValidateQty is shown without the row number
                                    // suffix.
                                    lblErrorMsg.Text = strMessage;
                                    modifyValidate = false;
                                    break;
                                }

                                if ((clsBALCommon.gobjclsVariable.coll_OPTIONS[basketSheet.Cells[i, 5].Text] || clsBALCommon.gobjclsVariable.coll_FUTURES[basketSheet.Cells[i, 5].Text]))
                                {
                                    if ((l_DiscQty % MktLot) != 0)
                                    {
                                        lblErrorMsg.Text = "DiscQty qty: " + txtDiscQty.Text.Trim() + " is not Regular Lot(RL), RL is " + MktLot + "." + string.Format(rowNo, i + 1);
                                        modifyValidate = false;
                                        break;
                                    }
                                }

                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // An exception, such as a null cell in column 3, 4 or 21 read through ToString,
                // ends the scan and leaves modifyValidate false.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Normal, "frmCreateRetailBasket", "ValidateAllOrders", ex, string.Empty, clsConstantsEnums.EnumCriticality.Normal, clsConstantsEnums.EnumRespOutputColor.Black, string.Empty, clsConstantsEnums.EnumRequestType.Response);
                modifyValidate = false;
            }
        }

        /// <summary>
        /// Fpspread cell leave event is not fired on closing of the form
        /// Hence included lostFocus property
        /// </summary>
        private void fpBasketClientOrder_Leave(object sender, EventArgs e)
        {
            try
            {
                // Only raises the flag; this method never clears it.
                lostFocus = true;
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Normal, "frmCreateRetailBasket", "fpBasketClientOrder_Leave", ex, string.Empty, clsConstantsEnums.EnumCriticality.Normal, clsConstantsEnums.EnumRespOutputColor.Black, string.Empty, clsConstantsEnums.EnumRequestType.Response);
            }
        }

        /// <summary>
        /// Runs the single-cell checks on the placement grid's sheet each time a cell there is
        /// left. Exceptions are logged inside the called method.
        /// </summary>
        private void fpBasketPlacement_LeaveCell(object sender, FarPoint.Win.Spread.LeaveCellEventArgs e)
        {
            ValidateOrderOnModification(e, fpBasketPlacement_Sheet1);
        }

        /// <summary>
        /// Fpspread cell leave event is not fired on closing of the form
        /// Hence included lostFocus property
        /// </summary>
        private void fpBasketPlacement_Leave(object sender, EventArgs e)
        {
            try
            {
                // Same flag as the client order grid's Leave handler, raised when the placement
                // grid loses focus.
                lostFocus = true;
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Normal, "frmCreateRetailBasket", "fpBasketPlacement_Leave", ex, string.Empty, clsConstantsEnums.EnumCriticality.Normal, clsConstantsEnums.EnumRespOutputColor.Black, string.Empty, clsConstantsEnums.EnumRequestType.Response);
            }
        }

        /// <summary>
        /// Provides a shortcut in the client order grid's price column (index 11): typing '/' or
        /// '\' sets the active cell's value to 0.
        /// </summary>
        private void fpBasketClientOrder_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                if (fpBasketClientOrder_Sheet1.ActiveColumnIndex == 11)
                {
                    if (e.KeyChar == '/' || e.KeyChar == '\\')
                    {
                        // A price of 0 is the value the price checks above treat as market.
                        fpBasketClientOrder_Sheet1.Cells[fpBasketClientOrder_Sheet1.ActiveRowIndex, fpBasketClientOrder_Sheet1.ActiveColumnIndex].Value = 0;
                    }
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Normal, "frmCreateRetailBasket", "fpBasketClientOrder_KeyPress", ex, string.Empty, clsConstantsEnums.EnumCriticality.Normal, clsConstantsEnums.EnumRespOutputColor.Black, string.Empty, clsConstantsEnums.EnumRequestType.Response);
            }
        }

        /// <summary>
        /// Sets the disclosed quantity box by order type (cboType) and book type (cboBookType).
        /// </summary>
        private void cboType_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // IOC clears and disables the box and its label whatever the book type.
                if (cboType.Text == "IOC")
                {
                    txtDiscQty.Text = "";
                    txtDiscQty.Enabled = false;
                    lblDiscQty.Enabled = false;
                }
                else if (((cboType.Text == "DAY" || cboType.Text == "DAY/SES") && cboBookType.Text == "RL"))
                {
                    // DAY or DAY/SES with book type RL enables the box. Each branch also empties
                    // it, so a type change discards any disclosed quantity typed earlier.
                    txtDiscQty.Text = "";
                    txtDiscQty.Enabled = true;
                    lblDiscQty.Enabled = true;
                }
                else if ((cboType.Text == "SES" && cboBookType.Text == "RL"))
                {
                    // SES with RL does the same. Any other combination, for example DAY with a
                    // book type other than RL, leaves the text and enabled state unchanged.
                    txtDiscQty.Text = "";
                    txtDiscQty.Enabled = true;
                    lblDiscQty.Enabled = true;
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Normal, "frmCreateRetailBasket", "cboType_SelectedIndexChanged", ex, string.Empty, clsConstantsEnums.EnumCriticality.Normal, clsConstantsEnums.EnumRespOutputColor.Black, string.Empty, clsConstantsEnums.EnumRequestType.Response);
            }
        }

    }
}
