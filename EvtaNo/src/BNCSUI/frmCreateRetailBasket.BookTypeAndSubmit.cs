/*
 * Event handlers for a retail basket order form. When the book type changes, the form rebuilds the
 * order-type list and the fields shown for the exchange, book type and product, then reloads the
 * instrument list. When buy/sell changes, it rebuilds the product list for the client type and
 * refreshes product-dependent fields. Clicks in the client-order grid move check marks and cell
 * locks between the select column (0) and the modify column (23), so the two act as opposing
 * choices per row. Submit sends a create, modify, delete or placement request, chosen by the
 * active tab and radio button.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using RaldeVia.MiraVex;
using System.Linq;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using RaldeVia.BRAVERELComponentLayer.InteractiveLib;
using TraderWorkstation;
using InteractiveStructure = RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure;

namespace EvtaNo.BNCSUI
{
    public partial class frmCreateRetailBasket : Form
    {
        #region Events
        /// <summary>
        /// Rebuilds the order-type list, field visibility, COVER price rules and instrument list
        /// whenever the book type changes. The order matters: order types are rebuilt first so that
        /// a default can be selected before the fields are adjusted. Any exception is logged and
        /// not rethrown, so the form may be left partly updated.
        /// </summary>
        private void cboBookType_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                lblErrorMsg.Text = "";
                // The list is cleared first, so an exchange matching none of NSE, BSE and SOR
                // leaves it empty with nothing selected.
                cboType.Items.Clear();
                string strMarketBook = clsBALCommon.gobjclsFunction.ConvertBookStrToMktStr(cboBookType.Text);
                // On NSE the list is DAY, plus IOC for every book type except SL; so NSE with SL
                // gives just DAY.
                if (cboExch.Text == "NSE")
                {
                    cboType.Items.Add("DAY");
                    if (cboBookType.Text != "SL")
                    {
                        cboType.Items.Add("IOC");
                    }
                }
                // BSE depends on the book type: RL gives DAY, SES, IOC; ST gives only IOC; OL
                // gives only DAY; any other book gives DAY and SES, plus IOC unless it is SL. For
                // example, BSE with SL yields DAY, SES.
                if (cboExch.Text == "BSE")
                {
                    if (cboBookType.Text == "RL")
                    {
                        cboType.Items.Add("DAY");
                        cboType.Items.Add("SES");
                        if (cboBookType.Text != "SL")
                        {
                            cboType.Items.Add("IOC");
                        }
                    }
                    else if (cboBookType.Text == "ST")
                    {
                        cboType.Items.Add("IOC");
                    }
                    else if (cboBookType.Text == "OL")
                    {
                        cboType.Items.Add("DAY");
                    }
                    else
                    {
                        cboType.Items.Add("DAY");
                        cboType.Items.Add("SES");
                        if (cboBookType.Text != "SL")
                        {
                            cboType.Items.Add("IOC");
                        }
                    }
                }

                // SOR uses one combined DAY/SES entry, plus IOC unless the book is SL.
                if (cboExch.Text == "SOR")
                {
                    cboType.Items.Add("DAY/SES");
                    if (cboBookType.Text != "SL")
                    {
                        cboType.Items.Add("IOC");
                    }
                }

                // Selects the first entry as the default, such as DAY on NSE or IOC on BSE with
                // ST; the guard avoids setting an index on an empty list.
                if (cboType.Items.Count > 0)
                {
                    cboType.SelectedIndex = 0;
                }

                // Sets the disclosed-quantity and trigger-price fields for the book type. Hidden
                // fields are also disabled and cleared, so stale values are not carried into the
                // order. SP and unlisted book types leave the fields as they were.
                switch (cboBookType.Text)
                {
                    case "OL":
                        lblDiscQty.Visible = false;
                        txtDiscQty.Visible = false;
                        lblDiscQty.Enabled = false;
                        txtDiscQty.Enabled = false;
                        txtDiscQty.Text = "";

                        txtTriggerPrice.Enabled = false;
                        txtTriggerPrice.Text = "";
                        txtTriggerPrice.Visible = false;
                        lblTriggerPrice.Visible = false;
                        break;
                    // SL is the only case that shows and enables the trigger price. A BSE price of
                    // MKT is cleared here, so the user has to enter a limit price for a stop-loss
                    // on BSE.
                    case "SL":
                        lblDiscQty.Visible = false;
                        txtDiscQty.Visible = false;
                        txtTriggerPrice.Enabled = true;
                        txtTriggerPrice.Visible = true;
                        lblTriggerPrice.Visible = true;
                        if (txtPrice.Text == "MKT" & cboExch.Text == "BSE")
                        {
                            txtPrice.Text = "";
                        }
                        lblDiscQty.Enabled = false;
                        txtDiscQty.Enabled = false;
                        txtDiscQty.Text = "";
                        break;
                    // Disclosed quantity is offered on RL only for equity; for derivative or
                    // currency it is hidden and disabled like the other books.
                    case "RL":
                        if (rdoEquity.Checked)
                        {
                            lblDiscQty.Visible = true;
                            txtDiscQty.Visible = true;
                            lblDiscQty.Enabled = true;
                            txtDiscQty.Enabled = true;
                        }
                        else
                        {
                            lblDiscQty.Visible = false;
                            txtDiscQty.Visible = false;
                            lblDiscQty.Enabled = false;
                            txtDiscQty.Enabled = false;
                        }
                        txtDiscQty.Text = "";
                        txtTriggerPrice.Enabled = false;
                        txtTriggerPrice.Text = "";
                        txtTriggerPrice.Visible = false;
                        lblTriggerPrice.Visible = false;
                        break;
                    // NT hides disclosed quantity without clearing its text, unlike OL and SL, so
                    // any earlier value stays in the hidden box.
                    case "NT":
                        lblDiscQty.Visible = false;
                        txtDiscQty.Visible = false;
                        lblDiscQty.Enabled = false;
                        txtDiscQty.Enabled = false;

                        txtTriggerPrice.Enabled = false;
                        txtTriggerPrice.Text = "";
                        txtTriggerPrice.Visible = false;
                        lblTriggerPrice.Visible = false;
                        break;
                    case "SP":
                        break;
                    default:
                        break;
                }

                // For COVER orders the price follows the book: RL forces MKT and locks the box; SL
                // clears a leftover MKT so a price can be typed; any other book just re-enables
                // the box and keeps its text.
                if (cboProduct.Text == "COVER")
                {
                    if (cboBookType.Text == "RL")
                    {
                        txtPrice.Text = "MKT";
                        txtPrice.Enabled = false;
                    }
                    else if (cboBookType.Text == "SL")
                    {
                        if (txtPrice.Text == "MKT")
                        {
                            txtPrice.Text = "";
                            txtPrice.Enabled = true;
                        }
                        else
                            txtPrice.Enabled = true;
                    }
                    else
                    {
                        txtPrice.Enabled = true;
                    }
                }

                // The combo is passed as an object by ref so the shared helper can fill it; the
                // helper is chosen by the asset-class radio button, and the button's upper-cased
                // caption is passed as the instrument class. With no radio checked the list is not
                // reloaded.
                object loInstList = cboInst;
                if (rdoEquity.Checked)
                {
                    clsBALCommon.gobjclsFunction.PopulateInstrumentForExchAndInst(ref loInstList, rdoEquity.Text.ToUpper(), cboExch.Text);
                }
                else if (rdoDerivative.Checked)
                {
                    clsBALCommon.gobjclsFunction.PopulateInstrumentForExchAndInstDrvCurrency(ref loInstList, rdoDerivative.Text.ToUpper(), cboExch.Text);
                }
                else if (rdoCurrency.Checked)
                {
                    clsBALCommon.gobjclsFunction.PopulateInstrumentForExchAndInstDrvCurrency(ref loInstList, rdoCurrency.Text.ToUpper(), cboExch.Text);
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.frmOrder, "frmCreateRetailBasket-cboBookType_SelectedIndexChanged", "Exception", ex, "", clsConstantsEnums.EnumCriticality.MajorError, clsConstantsEnums.EnumRespOutputColor.White, "", clsConstantsEnums.EnumRequestType.Information);
            }
        }

        /// <summary>
        /// Rebuilds the product list for the chosen side, but only when clsVariables.gstrAFI is
        /// false; otherwise nothing changes, not even the dependent product fields. There is no
        /// try/catch here, so an exception from the helpers goes to the caller.
        /// </summary>
        private void cboBuySell_SelectedIndexChanged(object sender, EventArgs e)
        {
            lblErrorMsg.Text = "";
            string strInstrument = "";
            string strClientType = string.Empty, strTraderType = string.Empty;
            if (!clsVariables.gstrAFI)
            {
                // Detaching the data source leaves a plain item list, which the Remove calls below
                // can edit. WinForms does not allow direct Items edits while a data source is
                // bound.
                cboProduct.DataSource = null;
                // For an operator user, the client type comes from the shared OWS setting instead
                // of a lookup on the client id typed in the form.
                if (clsBALCommon.gobjclsLogin.UserType == clsBALCommon.gobjclsVariable.OPERATOR_SPEEDEX_USER)
                    strClientType = clsVariables.gstrOWSClientType;
                else
                    strClientType = clsBALCommon.gobjclsFunction.GetClientType(txtClientId.Text.Trim());
                // Maps the asset class to a one-letter code for the NRI privilege lookup: equity
                // E, derivative D, currency F. With no radio checked the code stays empty.
                if (rdoEquity.Checked == true)
                    strInstrument = "E";
                else if (rdoDerivative.Checked == true)
                    strInstrument = "D";
                else if (rdoCurrency.Checked == true)
                    strInstrument = "F";
                // An NR client gets products limited by an NRI privilege built from instrument,
                // exchange and side. Every other client gets a default privilege and an empty
                // client type.
                if (strClientType == "NR") //NRI Client
                {
                    InteractiveStructure.ProductPrivilage strProdPriv;
                    strProdPriv = clsBALCommon.gobjclsFunction.InitializeProductPrivForNRI(strInstrument, cboExch.Text.Trim(), cboBuySell.Text.Trim());
                    clsBALCommon.gobjclsFunction.PopulateProduct(ref cboProduct, strProdPriv, cboInst.Text.ToString(), cboBuySell.Text.Trim(), cboExch.Text.Trim(), strClientType);
                }
                else
                {
                    clsBALCommon.gobjclsFunction.PopulateProduct(ref cboProduct, new InteractiveStructure.ProductPrivilage(), cboInst.Text.ToString(), cboBuySell.Text.Trim(), cboExch.Text.Trim(), string.Empty);
                }
                // PLEDGE-SELL is removed in every case, so it is never offered in this basket
                // form.
                if (cboProduct.Items.Contains("PLEDGE-SELL"))
                {
                    cboProduct.Items.Remove("PLEDGE-SELL");
                }
                // E-MARGIN is also removed for sells, so it is offered only on the buy side.
                if (cboBuySell.Text.ToUpper() == "SELL")
                {
                    if (cboProduct.Items.Contains("E-MARGIN"))
                        cboProduct.Items.Remove("E-MARGIN");
                }
                // Calls the product handler directly so the fields that depend on the product are
                // refreshed for the new list.
                cboProduct_SelectedIndexChanged(sender, e);
            }
        }

        private void rdBasketCreate_CheckedChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Header clicks on column 0 or 23 check or uncheck that column in bulk. Body clicks are
        /// passed to CheckSelectedRowManagement. Both bulk paths run only when the grid has rows
        /// and row 0 has a value in column 1.
        /// </summary>
        private void fpBasketClientOrder_CellClick(object sender, FarPoint.Win.Spread.CellClickEventArgs e)
        {
            try
            {
                if (e.ColumnHeader == true)
                {
                    if (e.Column == 0 && fpBasketClientOrder_Sheet1.NonEmptyRowCount > 0 && fpBasketClientOrder_Sheet1.Cells[0, 1].Value != null)
                    {
                        // A locked select header means the modify header has been turned on;
                        // clicking it then does nothing, which keeps the two columns from both
                        // being checked.
                        if (fpBasketClientOrder_Sheet1.ColumnHeader.Cells[0, 0].Locked == false)
                        {
                            // Header values are compared as text: True becomes unchecked and
                            // unlocks the modify header, while False or null become checked and
                            // lock it. So the first click on a never-set header checks everything.
                            if (fpBasketClientOrder_Sheet1.ColumnHeader.Cells[0, 0].Value != null && fpBasketClientOrder_Sheet1.ColumnHeader.Cells[0, 0].Value.ToString() == "True")
                            {
                                fpBasketClientOrder_Sheet1.ColumnHeader.Cells[0, 0].Value = false;
                                fpBasketClientOrder_Sheet1.ColumnHeader.Cells[0, 23].Locked = false;
                                // Rows are walked from 0 up to NonEmptyRowCount, and only rows
                                // whose own select cell is unlocked are touched. Each touched
                                // row's modify cell is locked or unlocked to match, so a row
                                // cannot be both selected and marked for modify.
                                for (int RowCnt = 0; RowCnt < fpBasketClientOrder_Sheet1.NonEmptyRowCount; RowCnt++)
                                {
                                    if (fpBasketClientOrder_Sheet1.Cells[RowCnt, 0].Locked == false)
                                    {
                                        fpBasketClientOrder_Sheet1.Cells[RowCnt, 0].Value = false;
                                        fpBasketClientOrder_Sheet1.Cells[RowCnt, 23].Locked = false;
                                    }
                                }
                            }
                            else if (fpBasketClientOrder_Sheet1.ColumnHeader.Cells[0, 0].Value != null && fpBasketClientOrder_Sheet1.ColumnHeader.Cells[0, 0].Value.ToString() == "False")
                            {
                                fpBasketClientOrder_Sheet1.ColumnHeader.Cells[0, 0].Value = true;
                                fpBasketClientOrder_Sheet1.ColumnHeader.Cells[0, 23].Locked = true;
                                for (int RowCnt = 0; RowCnt < fpBasketClientOrder_Sheet1.NonEmptyRowCount; RowCnt++)
                                {
                                    if (fpBasketClientOrder_Sheet1.Cells[RowCnt, 0].Locked == false)
                                    {
                                        fpBasketClientOrder_Sheet1.Cells[RowCnt, 0].Value = true;
                                        fpBasketClientOrder_Sheet1.Cells[RowCnt, 23].Locked = true;
                                    }
                                }
                            }
                            else if (fpBasketClientOrder_Sheet1.ColumnHeader.Cells[0, 0].Value == null)
                            {
                                fpBasketClientOrder_Sheet1.ColumnHeader.Cells[0, 0].Value = true;
                                fpBasketClientOrder_Sheet1.ColumnHeader.Cells[0, 23].Locked = true;
                                for (int RowCnt = 0; RowCnt < fpBasketClientOrder_Sheet1.NonEmptyRowCount; RowCnt++)
                                {
                                    if (fpBasketClientOrder_Sheet1.Cells[RowCnt, 0].Locked == false)
                                    {
                                        fpBasketClientOrder_Sheet1.Cells[RowCnt, 0].Value = true;
                                        fpBasketClientOrder_Sheet1.Cells[RowCnt, 23].Locked = true;
                                    }
                                }
                            }
                        }
                    }
                    else if (e.Column == 23 && fpBasketClientOrder_Sheet1.NonEmptyRowCount > 0 && fpBasketClientOrder_Sheet1.Cells[0, 1].Value != null)
                    {
                        if (fpBasketClientOrder_Sheet1.ColumnHeader.Cells[0, 23].Locked == false)
                        {
                            if (fpBasketClientOrder_Sheet1.ColumnHeader.Cells[0, 23].Value != null && fpBasketClientOrder_Sheet1.ColumnHeader.Cells[0, 23].Value.ToString() == "True")
                            {
                                fpBasketClientOrder_Sheet1.ColumnHeader.Cells[0, 0].Locked = false;
                                fpBasketClientOrder_Sheet1.ColumnHeader.Cells[0, 23].Value = false;
                                for (int RowCnt = 0; RowCnt < fpBasketClientOrder_Sheet1.NonEmptyRowCount; RowCnt++)
                                {
                                    if (fpBasketClientOrder_Sheet1.Cells[RowCnt, 23].Locked == false)
                                    {
                                        fpBasketClientOrder_Sheet1.Cells[RowCnt, 0].Locked = false;
                                        fpBasketClientOrder_Sheet1.Cells[RowCnt, 23].Value = false;
                                    }
                                }
                            }
                            else if (fpBasketClientOrder_Sheet1.ColumnHeader.Cells[0, 23].Value != null && fpBasketClientOrder_Sheet1.ColumnHeader.Cells[0, 23].Value.ToString() == "False")
                            {
                                fpBasketClientOrder_Sheet1.ColumnHeader.Cells[0, 0].Locked = true;
                                fpBasketClientOrder_Sheet1.ColumnHeader.Cells[0, 23].Value = true;
                                for (int RowCnt = 0; RowCnt < fpBasketClientOrder_Sheet1.NonEmptyRowCount; RowCnt++)
                                {
                                    if (fpBasketClientOrder_Sheet1.Cells[RowCnt, 23].Locked == false)
                                    {
                                        fpBasketClientOrder_Sheet1.Cells[RowCnt, 0].Locked = true;
                                        fpBasketClientOrder_Sheet1.Cells[RowCnt, 23].Value = true;
                                    }
                                }
                            }
                            else if (fpBasketClientOrder_Sheet1.ColumnHeader.Cells[0, 23].Value == null)
                            {
                                fpBasketClientOrder_Sheet1.ColumnHeader.Cells[0, 0].Locked = true;
                                fpBasketClientOrder_Sheet1.ColumnHeader.Cells[0, 23].Value = true;
                                for (int RowCnt = 0; RowCnt < fpBasketClientOrder_Sheet1.NonEmptyRowCount; RowCnt++)
                                {
                                    if (fpBasketClientOrder_Sheet1.Cells[RowCnt, 23].Locked == false)
                                    {
                                        fpBasketClientOrder_Sheet1.Cells[RowCnt, 0].Locked = true;
                                        fpBasketClientOrder_Sheet1.Cells[RowCnt, 23].Value = true;
                                    }
                                }
                            }
                        }
                    }
                }
                else
                {
                    CheckSelectedRowManagement(e.Row, e.Column);
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.frmOrder, "frmCreateRetailBasket", "fpBasketClientOrder_CellClick", ex, string.Empty, clsConstantsEnums.EnumCriticality.MajorError, clsConstantsEnums.EnumRespOutputColor.White, string.Empty, clsConstantsEnums.EnumRequestType.Information);
            }
        }

        /// <summary>
        /// Works like the column-0 path of CheckSelectedRowManagement for the placement grid, but
        /// every state of the row's checkbox (True, False or null) locks columns 10 to 13. So on
        /// this grid those cells are always read-only after a select click. A locked checkbox means
        /// the order was already placed, and the user gets a message instead.
        /// </summary>
        private void CheckSelectedRowPlacement(int row, int column)
        {
            try
            {
                lblErrorMsg.Text = string.Empty;
                // Acts only on column-0 clicks, and only when the grid has rows and row 0 has a
                // value in column 1.
                if (column == 0 && fpBasketPlacement_Sheet1.NonEmptyRowCount > 0 && fpBasketPlacement_Sheet1.Cells[0, 1].Value != null)
                {
                    if (fpBasketPlacement_Sheet1.Cells[row, 0].Locked == false)
                    {
                        if (fpBasketPlacement_Sheet1.Cells[row, 0].Value != null)
                        {
                            if (fpBasketPlacement_Sheet1.Cells[row, 0].Value.ToString() == "True")
                            {
                                fpBasketPlacement_Sheet1.Cells[row, 11].Locked = true;
                                fpBasketPlacement_Sheet1.Cells[row, 10].Locked = true;
                                fpBasketPlacement_Sheet1.Cells[row, 13].Locked = true;
                                fpBasketPlacement_Sheet1.Cells[row, 12].Locked = true;
                            }
                            else if (fpBasketPlacement_Sheet1.Cells[row, 0].Value.ToString() == "False")
                            {
                                fpBasketPlacement_Sheet1.Cells[row, 10].Locked = true;
                                fpBasketPlacement_Sheet1.Cells[row, 11].Locked = true;
                                fpBasketPlacement_Sheet1.Cells[row, 13].Locked = true;
                                fpBasketPlacement_Sheet1.Cells[row, 12].Locked = true;
                            }
                        }
                        else if (fpBasketPlacement_Sheet1.Cells[row, 0].Value == null)
                        {
                            fpBasketPlacement_Sheet1.Cells[row, 10].Locked = true;
                            fpBasketPlacement_Sheet1.Cells[row, 11].Locked = true;
                            fpBasketPlacement_Sheet1.Cells[row, 13].Locked = true;
                            fpBasketPlacement_Sheet1.Cells[row, 12].Locked = true;
                        }
                    }
                    else
                    {
                        lblErrorMsg.Text = "Order once placed cannot be modified in the basket for the particular trading day.";
                    }
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.frmOrder, "frmCreateRetailBasket", "CheckSelectedRowPlacement", ex, string.Empty, clsConstantsEnums.EnumCriticality.MajorError, clsConstantsEnums.EnumRespOutputColor.White, string.Empty, clsConstantsEnums.EnumRequestType.Information);
            }
        }

        /// <summary>
        /// Handles a body click in the client-order grid. It first sets the Clear Row button from
        /// column 1 of the clicked row, then sets cell locks for a click on the select column (0)
        /// or modify column (23). Clicks elsewhere only update the button.
        /// </summary>
        private void CheckSelectedRowManagement(int row, int column)
        {
            try
            {
                lblErrorMsg.Text = string.Empty;

                // Clear Row is enabled when column 1 is empty or holds "0"; any other value, for
                // example "1", disables it.
                if (fpBasketClientOrder_Sheet1.Cells[row, 1].Value == null)
                {
                    btnClearRow.Enabled = true;
                }
                else
                {
                    if (fpBasketClientOrder_Sheet1.Cells[row, 1].Value.ToString() == "0")
                    {
                        btnClearRow.Enabled = true;
                    }
                    else
                    {
                        btnClearRow.Enabled = false;
                    }

                }

                if (column == 0 && fpBasketClientOrder_Sheet1.NonEmptyRowCount > 0 && fpBasketClientOrder_Sheet1.Cells[0, 1].Value != null)
                {
                    // The cast throws InvalidCastException if column 0 of the row is not a
                    // checkbox cell; the catch below logs it, and no locks change.
                    lchkType = (CheckBoxCellType)fpBasketClientOrder_Sheet1.Cells[row, 0].CellType;
                    if (fpBasketClientOrder_Sheet1.Cells[row, 0].Locked == false)
                    {
                        // A True select cell locks the editable columns 10 to 13. False or null
                        // unlock them and lock the modify column 23, so a row is either selected
                        // with fixed values or open for editing, not marked for modify.
                        if (fpBasketClientOrder_Sheet1.Cells[row, 0].Value != null)
                        {
                            if (fpBasketClientOrder_Sheet1.Cells[row, 0].Value.ToString() == "True")
                            {
                                fpBasketClientOrder_Sheet1.Cells[row, 11].Locked = true;
                                fpBasketClientOrder_Sheet1.Cells[row, 10].Locked = true;
                                fpBasketClientOrder_Sheet1.Cells[row, 13].Locked = true;
                                fpBasketClientOrder_Sheet1.Cells[row, 12].Locked = true;
                            }
                            else if (fpBasketClientOrder_Sheet1.Cells[row, 0].Value.ToString() == "False")
                            {
                                fpBasketClientOrder_Sheet1.Cells[row, 23].Locked = true;

                                fpBasketClientOrder_Sheet1.Cells[row, 11].Locked = false;
                                fpBasketClientOrder_Sheet1.Cells[row, 10].Locked = false;
                                fpBasketClientOrder_Sheet1.Cells[row, 13].Locked = false;
                                fpBasketClientOrder_Sheet1.Cells[row, 12].Locked = false;
                            }
                        }
                        else if (fpBasketClientOrder_Sheet1.Cells[row, 0].Value == null)
                        {
                            fpBasketClientOrder_Sheet1.Cells[row, 23].Locked = true;

                            fpBasketClientOrder_Sheet1.Cells[row, 11].Locked = false;
                            fpBasketClientOrder_Sheet1.Cells[row, 10].Locked = false;
                            fpBasketClientOrder_Sheet1.Cells[row, 13].Locked = false;
                            fpBasketClientOrder_Sheet1.Cells[row, 12].Locked = false;
                        }
                    }
                    else
                    {
                        lblErrorMsg.Text = "Order once placed cannot be modified in the basket for the particular trading day.";
                    }
                }
                else if (column == 23 && fpBasketClientOrder_Sheet1.NonEmptyRowCount > 0 && fpBasketClientOrder_Sheet1.Cells[0, 1].Value != null)
                {
                    // A locked modify cell means the row was placed earlier, so editing is refused
                    // with the same message as the select column.
                    if (fpBasketClientOrder_Sheet1.Cells[row, 23].Locked == false)
                    {
                        if (fpBasketClientOrder_Sheet1.Cells[row, 23].Value != null)
                        {
                            if (fpBasketClientOrder_Sheet1.Cells[row, 23].Value.ToString() == "True")
                            {
                                fpBasketClientOrder_Sheet1.Cells[row, 11].Locked = false;
                                fpBasketClientOrder_Sheet1.Cells[row, 10].Locked = false;
                                fpBasketClientOrder_Sheet1.Cells[row, 13].Locked = false;
                                fpBasketClientOrder_Sheet1.Cells[row, 12].Locked = false;
                            }
                            else if (fpBasketClientOrder_Sheet1.Cells[row, 23].Value.ToString() == "False")
                            {
                                fpBasketClientOrder_Sheet1.Cells[row, 0].Locked = true;
                                fpBasketClientOrder_Sheet1.Cells[row, 11].Locked = true;
                                fpBasketClientOrder_Sheet1.Cells[row, 10].Locked = true;
                                fpBasketClientOrder_Sheet1.Cells[row, 13].Locked = true;
                                fpBasketClientOrder_Sheet1.Cells[row, 12].Locked = true;
                            }
                        }
                        else if (fpBasketClientOrder_Sheet1.Cells[row, 23].Value == null)
                        {
                            fpBasketClientOrder_Sheet1.Cells[row, 0].Locked = true;
                            fpBasketClientOrder_Sheet1.Cells[row, 11].Locked = true;
                            fpBasketClientOrder_Sheet1.Cells[row, 10].Locked = true;
                            fpBasketClientOrder_Sheet1.Cells[row, 13].Locked = true;
                            fpBasketClientOrder_Sheet1.Cells[row, 12].Locked = true;
                        }
                    }
                    else
                    {
                        lblErrorMsg.Text = "Order once placed cannot be modified in the basket for the particular trading day.";
                    }
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.frmOrder, "frmCreateRetailBasket", "CheckSelectedRowManagement", ex, string.Empty, clsConstantsEnums.EnumCriticality.MajorError, clsConstantsEnums.EnumRespOutputColor.White, string.Empty, clsConstantsEnums.EnumRequestType.Information);
            }
        }

        /// <summary>
        /// Routes Submit by tab. Tab 0 manages baskets and sets isReqFrom to M; tab 1 places orders
        /// and sets P. isReqFrom is set before any request is sent, so it holds the source of the
        /// request. Failures are logged, not rethrown.
        /// </summary>
        private void btnSubmit_Click(object sender, EventArgs e)
        {
            try
            {
                lblErrorMsg.Text = "";
                if (tbCOB.SelectedIndex == 0)
                {
                    isReqFrom = "M";
                    if (rdBasketCreate.Checked)
                    {
                        // Creation happens only when NEW is chosen; with any existing basket id
                        // selected under Create, Submit does nothing and shows no message.
                        if (cboBasketId.Text == "NEW")
                        {
                            // The limit is checked on the combo's item count: with 6 items the
                            // request stops with the 5-basket message, and with 5 or fewer it goes
                            // on to validation.
                            if (cboBasketId.Items.Count > 5)
                            {
                                lblErrorMsg.Text = "Client can create maximum " + 5 + " baskets";
                                return;
                            }
                            // The create request is sent only if ValidateForSave returns true.
                            if (ValidateForSave())
                            {
                                SendBasketCreationRequest();
                            }
                        }
                    }
                    else if (rdBasketModify.Checked)
                    {
                        if (cboBasketId.Text != "NEW")
                        {
                            // modifyValidate is read right after ValidateAllOrders runs on the
                            // client-order sheet, and a false value stops the modify request.
                            ValidateAllOrders(this.fpBasketClientOrder_Sheet1);
                            if (modifyValidate == false)
                            {
                                // A more specific error already shown is kept; the generic text is
                                // used only when the label is still blank.
                                if (string.IsNullOrEmpty(lblErrorMsg.Text.Trim()))
                                {
                                    lblErrorMsg.Text = "There is some error when modifying the orders. Please verify orders selected for modification.";
                                }
                                return;
                            }
                            sendClientOrderBasketModifyRequest();
                        }
                        else
                        {
                            lblErrorMsg.Text = "Please select valid Basket Id";
                            cboBasketId.Focus();
                            return;
                        }
                    }
                    else if (rdBasketDelete.Checked)
                    {
                        if (cboBasketId.Text != "NEW")
                        {
                            // The delete request is sent unless the confirmation helper returns 2,
                            // which is taken here as the user declining.
                            if (clsBALCommon.gobjclsFunction.MessageBoxShowReturn("Basket " + txtBasketName.Text.Trim() + " will be deleted. Do you want to Proceed?", MessageBoxIcon.Question) == 2)
                            {
                                return;
                            }
                            sendClientOrderBasketDeleteRequest();
                        }
                        else
                        {
                            lblErrorMsg.Text = "Please select valid Basket Id";
                            cboBasketId.Focus();
                            return;
                        }
                    }
                }
                else if (tbCOB.SelectedIndex == 1)
                {
                    isReqFrom = "P";
                    // Orders can be placed only for an existing basket; NEW is refused, since
                    // there is nothing saved to place yet.
                    if (cboBasketId.Text != "NEW")
                    {
                        SendBasketOrderPlacementRequest();
                    }
                    else
                    {
                        if (cboBasketId.Text == "NEW")
                        {
                            lblErrorMsg.Text = "Order cannot be placed for new Basket Id";
                            cboBasketId.Focus();
                            return;
                        }
                        else
                        {
                            lblErrorMsg.Text = "Please select valid Basket Id";
                            cboBasketId.Focus();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.frmOrder, "frmCreateRetailBasket", "btnSubmit_Click", ex, string.Empty, clsConstantsEnums.EnumCriticality.MajorError, clsConstantsEnums.EnumRespOutputColor.White, string.Empty, clsConstantsEnums.EnumRequestType.Information);
            }
        }


        #endregion Events
    }
}
