/*
 * Fills and checks the quantity, percentage, time and market protection fields of the algo order
 * form when it handles DSA orders. Leave and TextChanged handlers turn a percentage typed into a
 * box into a quantity taken from txtTotalQty. They round it up and, unless txtInst reads "EQUITY",
 * round it to a multiple of MktLotSize and cap it at freezeqty. PopulateDataForDSA and
 * PopulateDataForDSAModify load a '|'-separated parameter string (start time, end time, volume
 * percentage) into the controls and turn the labels of loaded or changed values red. KeyPress
 * filters hold the four market protection boxes to a percentage with at most two decimals. The
 * accept, reject and create entry points set a flag or the button caption, then hand control to
 * the blotter or to btnCreate_Click.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Drawing;
using System.Windows.Forms;
using RaldeVia.MiraVex;
using Microsoft.VisualBasic;

namespace EvtaNo.BNCSUI
{
    public partial class frmAlgoOrderCreater : Form
    {
        /// <summary>
        /// Recomputes txtTWAPMaxOrderQty from the percentage in txtTWAPMaxOrderQtyPer when focus
        /// leaves that box, so the quantity box always reflects the last percentage entered against
        /// the current txtTotalQty.
        /// </summary>
        private void txtTWAPMaxOrderQtyPer_Leave(object sender, EventArgs e)
        {
            // An empty box or a literal "0" skips the recalculation and falls through to the zero
            // check below; other text, such as "0.0", is converted and used.
            if (txtTWAPMaxOrderQtyPer.Text != string.Empty && txtTWAPMaxOrderQtyPer.Text != "0")
            {
                if (txtInst.Text != "EQUITY")
                {
                    // Percentage of the total, rounded up to a whole unit: 12.5% of 1000 gives
                    // 125, and 0.01% of 1000 gives 0.1, which rounds up to 1.
                    txtTWAPMaxOrderQty.Text = Convert.ToString(Math.Ceiling((clsBALCommon.gobjclsFunction.ConvertToDouble(txtTWAPMaxOrderQtyPer.Text) * clsBALCommon.gobjclsFunction.ConvertToDouble(txtTotalQty.Text)) / 100));

                    // The quotient is nonzero for any nonzero quantity, so every such quantity is
                    // rounded up to the next multiple of MktLotSize. With MktLotSize 50, 125
                    // becomes ceiling(2.5) * 50 = 150, while 150 stays 150.
                    if ((clsBALCommon.gobjclsFunction.ConvertToDouble(txtTWAPMaxOrderQty.Text) / MktLotSize) != 0)
                    {
                        txtTWAPMaxOrderQty.Text = Convert.ToString(Math.Ceiling(clsBALCommon.gobjclsFunction.ConvertToDouble(txtTWAPMaxOrderQty.Text) / MktLotSize) * MktLotSize);
                    }

                    // After rounding, the quantity is capped at freezeqty. The percentage box is
                    // cleared because it no longer matches the capped quantity, and the method
                    // returns early.
                    if (clsBALCommon.gobjclsFunction.ConvertToDouble(txtTWAPMaxOrderQty.Text) > freezeqty)
                    {
                        txtTWAPMaxOrderQty.Text = freezeqty.ToString();
                        txtTWAPMaxOrderQtyPer.Text = "";
                        return;
                    }
                }
                else
                {
                    // EQUITY quantities get only the ceiling rounding; no lot-size rounding or
                    // freezeqty cap is applied on this path.
                    txtTWAPMaxOrderQty.Text = Convert.ToString(Math.Ceiling((clsBALCommon.gobjclsFunction.ConvertToDouble(txtTWAPMaxOrderQtyPer.Text) * clsBALCommon.gobjclsFunction.ConvertToDouble(txtTotalQty.Text)) / 100));
                    return;
                }
            }
            else if (clsBALCommon.gobjclsFunction.ConvertToDouble(txtTWAPMaxOrderQty.Text) == 0 && clsBALCommon.gobjclsFunction.ConvertToDouble(txtTWAPMaxOrderQtyPer.Text) == 0)
            {
                // Reached only when the percentage box is empty or "0" and both the quantity and
                // the percentage convert to zero. The box is reset to "0" so the next Leave takes
                // this path again until a real value is typed.
                lblErrorMsg.Text = "Max Order Qty(%) should be entered a value between .01 to 100";
                txtTWAPMaxOrderQtyPer.Text = "0";
            }
        }

        /// <summary>
        /// Same percentage-to-quantity rule as the TWAP handler, applied to the iceberg max order
        /// quantity. Its result is the upper bound that txtIcebergMinDisclosedQty_Leave applies to
        /// the minimum disclosed quantity. That bound is checked only when the min disclosed box is
        /// left, not when this box changes later.
        /// </summary>
        private void txtIcebergMaxOrderQtyPer_Leave(object sender, EventArgs e)
        {
            if (txtIcebergMaxOrderQtyPer.Text != string.Empty && txtIcebergMaxOrderQtyPer.Text != "0")
            {
                if (txtInst.Text != "EQUITY")
                {
                    txtIcebergMaxOrderQty.Text = Convert.ToString(Math.Ceiling((clsBALCommon.gobjclsFunction.ConvertToDouble(txtIcebergMaxOrderQtyPer.Text) * clsBALCommon.gobjclsFunction.ConvertToDouble(txtTotalQty.Text)) / 100));

                    if ((clsBALCommon.gobjclsFunction.ConvertToDouble(txtIcebergMaxOrderQty.Text) / MktLotSize) != 0)
                    {
                        txtIcebergMaxOrderQty.Text = Convert.ToString(Math.Ceiling(clsBALCommon.gobjclsFunction.ConvertToDouble(txtIcebergMaxOrderQty.Text) / MktLotSize) * MktLotSize);
                    }

                    if (clsBALCommon.gobjclsFunction.ConvertToDouble(txtIcebergMaxOrderQty.Text) > freezeqty)
                    {
                        // Capped at freezeqty, with the percentage box cleared so it no longer
                        // shows a value that contradicts the quantity.
                        txtIcebergMaxOrderQty.Text = freezeqty.ToString();
                        txtIcebergMaxOrderQtyPer.Text = "";
                        return;
                    }
                }
                else
                {
                    // EQUITY path: ceiling of the percentage of the total only, with no lot or
                    // freezeqty adjustment.
                    txtIcebergMaxOrderQty.Text = Convert.ToString(Math.Ceiling((clsBALCommon.gobjclsFunction.ConvertToDouble(txtIcebergMaxOrderQtyPer.Text) * clsBALCommon.gobjclsFunction.ConvertToDouble(txtTotalQty.Text)) / 100));
                    return;
                }
            }
            else if (clsBALCommon.gobjclsFunction.ConvertToDouble(txtIcebergMaxOrderQty.Text) == 0 && clsBALCommon.gobjclsFunction.ConvertToDouble(txtIcebergMaxOrderQtyPer.Text) == 0)
            {
                // Both iceberg max values are zero, so the percentage box is forced back to "0"
                // and the message is shown.
                lblErrorMsg.Text = "Max Order Qty(%) should be entered a value between .01 to 100";
                txtIcebergMaxOrderQtyPer.Text = "0";
            }
        }

        /// <summary>
        /// Computes the iceberg minimum disclosed quantity from its percentage, then caps it at the
        /// current iceberg max order quantity for all instrument types. Enter the max order
        /// quantity first, because the cap reads whatever txtIcebergMaxOrderQty holds at this
        /// moment.
        /// </summary>
        private void txtIcebergMinDisclosedQtyPer_Leave(object sender, EventArgs e)
        {
            if (txtIcebergMinDisclosedQtyPer.Text != string.Empty && txtIcebergMinDisclosedQtyPer.Text != "0")
            {
                if (txtInst.Text != "EQUITY")
                {
                    txtIcebergMinDisclosedQty.Text = Convert.ToString(Math.Ceiling((clsBALCommon.gobjclsFunction.ConvertToDouble(txtIcebergMinDisclosedQtyPer.Text) * clsBALCommon.gobjclsFunction.ConvertToDouble(txtTotalQty.Text)) / 100));

                    if ((clsBALCommon.gobjclsFunction.ConvertToDouble(txtIcebergMinDisclosedQty.Text) / MktLotSize) != 0)
                    {
                        txtIcebergMinDisclosedQty.Text = Convert.ToString(Math.Ceiling(clsBALCommon.gobjclsFunction.ConvertToDouble(txtIcebergMinDisclosedQty.Text) / MktLotSize) * MktLotSize);
                    }

                    // Unlike the max order handlers, there is no early return after the freezeqty
                    // cap, so the result still goes through the max order comparison below.
                    if (clsBALCommon.gobjclsFunction.ConvertToDouble(txtIcebergMinDisclosedQty.Text) > freezeqty)
                    {
                        txtIcebergMinDisclosedQty.Text = freezeqty.ToString();
                        txtIcebergMinDisclosedQtyPer.Text = "";
                    }
                }
                else
                {
                    // EQUITY path: ceiling only, then on to the same max order comparison.
                    txtIcebergMinDisclosedQty.Text = Convert.ToString(Math.Ceiling((clsBALCommon.gobjclsFunction.ConvertToDouble(txtIcebergMinDisclosedQtyPer.Text) * clsBALCommon.gobjclsFunction.ConvertToDouble(txtTotalQty.Text)) / 100));
                }

                // The minimum disclosed quantity may not exceed the max order quantity. With a max
                // of 150 and 20% of 1000 = 200, the box becomes 150 and the percentage box is
                // cleared.
                if (clsBALCommon.gobjclsFunction.ConvertToDouble(txtIcebergMinDisclosedQty.Text) > clsBALCommon.gobjclsFunction.ConvertToDouble(txtIcebergMaxOrderQty.Text))
                {
                    txtIcebergMinDisclosedQtyPer.Text = "";
                    txtIcebergMinDisclosedQty.Text = txtIcebergMaxOrderQty.Text;
                }

            }
        }

        /// <summary>
        /// Prepares the form to create a DSA order. It shows the accept and reject buttons and sets
        /// the Create caption. When the order is in AmendReq status, it reloads the remaining
        /// quantity and the limit price from the database. It then applies the start time, end time
        /// and volume percentage carried in the '|'-separated parameter.
        /// </summary>
        public void PopulateDataForDSA(string strategyName, string parameter, bool isCreate)
        {
            btnAcceptManual.Visible = true;
            btnReject.Visible = true;
            btnCreate.Text = "Cre&ate";
            try
            {
                string strSQL;

                // Only an order whose blotter status is "AmendReq" has its quantity and price
                // refreshed; other statuses keep whatever the form already holds.
                if (clsMain.gobjFrmMdi.gobjfrmBlotter.GetBlotterStatus(Convert.ToDouble(OINumber)) == "AmendReq")
                {
                    // OINumber is formatted with the invariant culture so the numeric literal in
                    // the SQL does not depend on the regional decimal separator. The descending
                    // sort makes Rows[0] the AmendReq row with the highest oib_sl_no.
                    strSQL = "SELECT OIB_QUANTITY,OIB_PREV_EXEC_QTY,OIB_TOT_EXEC_QTY,OIB_NSE_OUT_QTY,OIB_BSE_OUT_QTY,OIB_PRICE FROM ORDER_INSTRUCTION where OIB_INT_ORDINSTRUCT_ID = " + Convert.ToDouble(OINumber).ToString(CultureInfo.InvariantCulture) + " and (OIB_STATUS= " + "'" + "AmendReq" + "'" + " ) order by oib_sl_no desc ";
                    System.Data.DataTable objDataTable = clsBALCommon.gobjclsFunction.ExecuteReader(strSQL);
                    if (objDataTable != null && objDataTable.Rows.Count > 0)
                    {
                        // Remaining quantity = ordered minus previously executed, total executed
                        // and the NSE and BSE outstanding quantities. For example, 1000 - 0 - 300
                        // - 100 - 50 = 550. The result is kept in TotalQtyForAmendReqDSA as well
                        // as the text box.
                        txtTotalQty.Text = Convert.ToString(Convert.ToInt32(objDataTable.Rows[0]["OIB_QUANTITY"]) - Convert.ToInt32(objDataTable.Rows[0]["OIB_PREV_EXEC_QTY"]) - Convert.ToInt32(objDataTable.Rows[0]["OIB_TOT_EXEC_QTY"]) - Convert.ToInt32(objDataTable.Rows[0]["OIB_NSE_OUT_QTY"]) - Convert.ToInt32(objDataTable.Rows[0]["OIB_BSE_OUT_QTY"]));
                        TotalQtyForAmendReqDSA = txtTotalQty.Text;
                        // The database price is copied only when the order type combo already
                        // reads LIMIT, and it is mirrored into the LimitPrice field.
                        if (cboOrderType.Text.Trim() == "LIMIT")
                        {
                            txtLimitPrice.Text = Convert.ToString(objDataTable.Rows[0]["OIB_PRICE"].ToString());
                            LimitPrice = txtLimitPrice.Text;
                        }
                    }
                }
                // Set before the parameter is parsed, so it is "Y" even when the parameter is
                // empty or parsing fails.
                FixalgoFlag = "Y";
                if (parameter != null && parameter != string.Empty)
                {
                    // Expected layout is start|end|percentage. Fewer than three parts raises an
                    // index error that the catch below logs. Values set before the failure stay on
                    // the form.
                    string[] aa = parameter.Split('|');
                    // A start value that converts to zero or less leaves the start time picker
                    // unchanged. Positive values are converted through Convert_To_Date, and only
                    // the time of day is shown.
                    if (aa[0] != null && aa[0] != string.Empty && clsBALCommon.gobjclsFunction.ConvertToDouble(aa[0]) > 0)
                    {
                        dtStartTime.Text = clsBALCommon.gobjclsFunction.Convert_To_Date(Convert.ToInt32(aa[0])).TimeOfDay.ToString();
                        lblROStartTime.ForeColor = Color.Red;
                    }
                    if (aa[1] != null && aa[1] != string.Empty && clsBALCommon.gobjclsFunction.ConvertToDouble(aa[1]) > 0)
                    {
                        dtEndTime.Text = clsBALCommon.gobjclsFunction.Convert_To_Date(Convert.ToInt32(aa[1])).TimeOfDay.ToString();
                        lblROEndTime.ForeColor = Color.Red;
                    }
                    if (strategyName == "TWAP")
                    {
                        if (aa[2] != null && Convert.ToDouble(aa[2]) > 0 && Convert.ToDouble(aa[2]) < 100)
                        {
                            txtTWAPMaxPerVolume.Text = RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.Moneyformat(aa[2].ToString(), 2);
                            lblTWAPMaxPerVolume.ForeColor = Color.Red;
                        }
                    }
                    else if (strategyName == "POV")
                    {
                        // POV accepts any nonzero value below 100, so a negative percentage also
                        // passes this check.
                        if (aa[2] != null && Convert.ToDouble(aa[2]) != 0 && Convert.ToDouble(aa[2]) < 100)
                        {
                            txtPOVTargetPerVolume.Text = RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.Moneyformat(aa[2].ToString(), 2);
                            lblPOVTargetPerVolume.ForeColor = Color.Red;
                        }
                    }
                    else if (strategyName == "ICEBERG")
                    {

                    }
                    else
                    {
                        // Any strategy other than TWAP, POV or ICEBERG only shows a message; the
                        // times already applied above remain.
                        clsBALCommon.gobjclsFunction.MessageBoxShow("Invalid strategy Id", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors are logged at low criticality and swallowed, so the caller gets no signal
                // that population stopped partway.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.FOR_CONFIG_FILE, "frmOrderBlotter-PopulateDataForDSA", string.Empty, ex, string.Empty, clsConstantsEnums.EnumCriticality.CRITICALITY_LOW, clsConstantsEnums.EnumRespOutputColor.COLOR_BLACK, string.Empty, clsConstantsEnums.EnumRequestType.TRNS_REQ);
            }
        }

        /// <summary>
        /// Prepares the form for a DSA create or modify from values supplied by the caller. Label
        /// captions first record the values the form held before, then the controls are overwritten
        /// with the new ones. Labels turn red wherever the previous order instruction differs from
        /// the new one.
        /// </summary>
        public void PopulateDataForDSAModify(string strategyName, string parameter, bool isCreate, double algoNseQty, double algoBseQty, double algoQty, string algoOrdType, double algoLmtPrice, string PrevOIOrderType, string NewOIOrderType, double PrevOIQty, double NewOIQty, double PrevOILimitPrice, double NewOILimitPrice)
        {
            btnAcceptManual.Visible = true;
            btnReject.Visible = true;
            // In modify mode the caption becomes Modify and the manual accept button is hidden;
            // reject stays visible in both modes.
            if (isCreate)
            {
                btnCreate.Text = "Cre&ate";
            }
            else
            {
                btnCreate.Text = "&Modify";
                btnAcceptManual.Visible = false;
            }
            try
            {
                FixalgoFlag = "Y";
                if (parameter != null && parameter != string.Empty)
                {
                    // Same start|end|percentage layout as in PopulateDataForDSA; missing parts or
                    // unparsable numbers end in the catch block.
                    string[] ss = parameter.Split('|');
                    if (ss[0] != null && ss[0] != string.Empty && Convert.ToDouble(ss[0]) > 0)
                    {
                        // The caption is built before the picker is overwritten, so it shows the
                        // old time; swapping these two lines would show the new time twice.
                        lblROStartTime.Text = "Start Time(" + dtStartTime.Text + ")";
                        dtStartTime.Text = clsBALCommon.gobjclsFunction.Convert_To_Date(Convert.ToInt32(ss[0])).TimeOfDay.ToString();
                    }
                    if (ss[1] != null && ss[1] != string.Empty && Convert.ToDouble(ss[1]) > 0)
                    {
                        lblROEndTime.Text = "End Time(" + dtEndTime.Text + ")";
                        dtEndTime.Text = clsBALCommon.gobjclsFunction.Convert_To_Date(Convert.ToInt32(ss[1])).TimeOfDay.ToString();
                    }
                    // Both time labels turn red whenever a parameter is present, even if neither
                    // time was replaced.
                    lblROStartTime.ForeColor = Color.Red;
                    lblROEndTime.ForeColor = Color.Red;

                    if (strategyName == "TWAP")
                    {
                        if (ss[2] != null && Convert.ToDouble(ss[2]) > 0 && Convert.ToDouble(ss[2]) < 100)
                        {
                            // As with the times, the old percentage goes into the label before the
                            // box is overwritten.
                            lblTWAPMaxPerVolume.Text = "Max% Vol(" + txtTWAPMaxPerVolume.Text + ")";
                            txtTWAPMaxPerVolume.Text = clsBALCommon.gobjclsFunction.Moneyformat(ss[2].ToString(), 2);
                            lblTWAPMaxPerVolume.ForeColor = Color.Red;
                        }
                        // Whatever the parameter contained, the TWAP max order quantity is capped
                        // at algoQty. With algoQty 400 and a box holding 500, the box becomes 400.
                        if (clsBALCommon.gobjclsFunction.ConvertToInt(txtTWAPMaxOrderQty.Text) > algoQty)
                        {
                            txtTWAPMaxOrderQty.Text = algoQty.ToString();
                        }
                    }
                    else if (strategyName == "POV")
                    {
                        if (ss[2] != null && Convert.ToDouble(ss[2]) != 0 && Convert.ToDouble(ss[2]) < 100)
                        {
                            lblPOVTargetPerVolume.Text = "Target% Vol(" + txtPOVTargetPerVolume.Text + ")";
                            txtPOVTargetPerVolume.Text = clsBALCommon.gobjclsFunction.Moneyformat(ss[2].ToString(), 2);
                            lblPOVTargetPerVolume.ForeColor = Color.Red;
                        }
                        // The POV max order quantity gets the same cap at algoQty.
                        if (clsBALCommon.gobjclsFunction.ConvertToInt(txtPOVMaxOrderQty.Text) > algoQty)
                        {
                            txtPOVMaxOrderQty.Text = algoQty.ToString();
                        }
                    }
                    else if (strategyName == "ICEBERG")
                    {
                        // ICEBERG uses only the max order quantity cap; the parameter's percentage
                        // is not read.
                        if (clsBALCommon.gobjclsFunction.ConvertToInt(txtIcebergMaxOrderQty.Text) > algoQty)
                        {
                            txtIcebergMaxOrderQty.Text = algoQty.ToString();
                        }
                    }
                    else
                    {
                        clsBALCommon.gobjclsFunction.MessageBoxShow("Invalid strategy Id", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                }
                // Quantities, order type and price come from the arguments and are applied after
                // the parameter block, so they are set even when the parameter is empty. The max
                // order caps above compare against algoQty rather than against this box.
                ActualQty = algoQty;
                txtTotalQty.Text = algoQty.ToString();
                txtNSEQty.Text = algoNseQty.ToString();
                txtBSEQty.Text = algoBseQty.ToString();
                // Order type code "1" maps to MKT; any other code shows LIMIT.
                cboOrderType.Text = algoOrdType == "1" ? "MKT" : "LIMIT";

                // A limit price of zero is shown as the text "MKT" instead of a number.
                txtLimitPrice.Text = algoLmtPrice == 0 ? "MKT" : algoLmtPrice.ToString();

                // Each difference between the previous and new order instruction is flagged with a
                // red label whose caption holds the previous value and an asterisk, using the same
                // "1" = MKT and 0 = MKT mappings.
                if (PrevOIOrderType != NewOIOrderType)
                {
                    lblOrderType.ForeColor = Color.Red;
                    string OIOrderType = PrevOIOrderType == "1" ? "MKT" : "LIMIT";
                    lblOrderType.Text = "OrdType(" + OIOrderType + ")*";
                }
                if (NewOIQty != PrevOIQty)
                {
                    lblTotalQty.ForeColor = Color.Red;
                    lblTotalQty.Text = "Qty(" + PrevOIQty.ToString() + ")*";
                }
                if (NewOILimitPrice != PrevOILimitPrice)
                {
                    lblLimitPrice.ForeColor = Color.Red;
                    // Only a changed limit price updates the LimitPrice field; when the price is
                    // unchanged, the field keeps its earlier value.
                    LimitPrice = NewOILimitPrice.ToString();
                    string OILimitPrice = PrevOILimitPrice == 0 ? "MKT" : PrevOILimitPrice.ToString();
                    lblLimitPrice.Text = "Price(" + OILimitPrice + ")*";
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.FOR_CONFIG_FILE, "frmOrderBlotter-PopulateDataForDSAModify", string.Empty, ex, string.Empty, clsConstantsEnums.EnumCriticality.CRITICALITY_LOW, clsConstantsEnums.EnumRespOutputColor.COLOR_BLACK, string.Empty, clsConstantsEnums.EnumRequestType.TRNS_REQ);
            }
        }

        /// <summary>
        /// Recomputes the NSE quantity on every text change of its percentage box. Clearing the box
        /// leaves the last computed quantity in place.
        /// </summary>
        private void txtNSEQtyPer_TextChanged(object sender, EventArgs e)
        {
            if (txtNSEQtyPer.Text.Trim() != "")
            {
                double dblQty;
                if (txtInst.Text != "EQUITY")
                {
                    // Ceiling of the percentage of the total, for example 33% of 1000 = 330.
                    dblQty = Math.Ceiling((clsBALCommon.gobjclsFunction.ConvertToDouble(txtNSEQtyPer.Text) * clsBALCommon.gobjclsFunction.ConvertToDouble(txtTotalQty.Text)) / 100);
                    txtNSEQty.Text = dblQty.ToString();
                    // A quantity that is not a multiple of MktLotSize is rounded up to the next
                    // one: with lot 50, 330 % 50 = 30, so 330 becomes ceiling(6.6) * 50 = 350.
                    if (clsBALCommon.gobjclsFunction.ConvertToInt(txtNSEQty.Text) % (MktLotSize) != 0)
                    {
                        dblQty = Math.Ceiling(clsBALCommon.gobjclsFunction.ConvertToDouble(txtNSEQty.Text) / MktLotSize) * MktLotSize;
                        txtNSEQty.Text = dblQty.ToString();
                    }
                }
                else
                {
                    // EQUITY path: no lot rounding.
                    dblQty = Math.Ceiling((clsBALCommon.gobjclsFunction.ConvertToDouble(txtNSEQtyPer.Text) * clsBALCommon.gobjclsFunction.ConvertToDouble(txtTotalQty.Text)) / 100);
                    txtNSEQty.Text = dblQty.ToString();
                }
            }
        }

        /// <summary>
        /// Same rule as the NSE handler, applied to the BSE split. Each side is rounded up on its
        /// own, so the two quantities can add up to more than the total: 50% each of 1010 with lot
        /// 50 gives 550 + 550.
        /// </summary>
        private void txtBSEQtyPer_TextChanged(object sender, EventArgs e)
        {
            if (txtBSEQtyPer.Text.Trim() != "")
            {
                double dblQty;
                if (txtInst.Text != "EQUITY")
                {
                    dblQty = Math.Ceiling((clsBALCommon.gobjclsFunction.ConvertToDouble(txtBSEQtyPer.Text) * clsBALCommon.gobjclsFunction.ConvertToDouble(txtTotalQty.Text)) / 100);
                    txtBSEQty.Text = dblQty.ToString();
                    if (clsBALCommon.gobjclsFunction.ConvertToInt(txtBSEQty.Text) % (MktLotSize) != 0)
                    {
                        dblQty = Math.Ceiling(clsBALCommon.gobjclsFunction.ConvertToDouble(txtBSEQty.Text) / MktLotSize) * MktLotSize;
                        txtBSEQty.Text = dblQty.ToString();
                    }
                }
                else
                {
                    dblQty = Math.Ceiling((clsBALCommon.gobjclsFunction.ConvertToDouble(txtBSEQtyPer.Text) * clsBALCommon.gobjclsFunction.ConvertToDouble(txtTotalQty.Text)) / 100);
                    txtBSEQty.Text = dblQty.ToString();
                }
            }
        }


        /// <summary>
        /// Restricts keystrokes in the TWAP market protection box to a percentage of the form dd.dd
        /// or 100. It accepts digits, '.' and backspace, and beeps and swallows any other key.
        /// </summary>
        private void txtTWAPMktProtPct_KeyPress(object sender, KeyPressEventArgs e)
        {
            if ((Strings.Asc(e.KeyChar) >= 48 && (Strings.Asc(e.KeyChar) <= 57)) || Strings.Asc(e.KeyChar) == 46 || Strings.Asc(e.KeyChar) == 8)
            {
                // A second '.' is blocked. Once two digits follow the point, every further key
                // except backspace is blocked, so "12.34" cannot grow to "12.345".
                if (txtTWAPMktProtPct.Text.Contains("."))
                {
                    if (e.KeyChar == 46)
                    {
                        Interaction.Beep();
                        e.Handled = true;
                    }
                    if (txtTWAPMktProtPct.Text.Split(Convert.ToChar("."))[1].Length >= 2)
                    {
                        Interaction.Beep();
                        e.Handled = true;
                    }
                    // Backspace is always let through, even when the checks above have just marked
                    // the key handled.
                    if (e.KeyChar == 8)
                    {
                        e.Handled = false;
                        return;
                    }
                }
                else
                {
                    // With no point and two or more characters, only a few keys get through.
                    // Backspace and '.' pass while the text is shorter than 3, for example "25" +
                    // '.'. Any allowed key also passes while some text is selected in a short box,
                    // or more than one character is selected in a three-character box.
                    if (txtTWAPMktProtPct.Text.Length >= 2)
                    {
                        if (Strings.Asc(e.KeyChar) == 8 || ((e.KeyChar == '.') && txtTWAPMktProtPct.Text.Length < 3 || ((txtTWAPMktProtPct.Text.Length < 3) && txtTWAPMktProtPct.SelectionLength > 0 || ((txtTWAPMktProtPct.Text.Length == 3) && (txtTWAPMktProtPct.SelectionLength > 1)))))
                        {
                            e.Handled = false;
                            return;
                        }
                        // The only third whole digit allowed is the '0' that turns "10" into
                        // "100"; "25" followed by '3' reaches the beep below. Once the box holds
                        // "100", a '.' is blocked unless more than one character is selected.
                        if (txtTWAPMktProtPct.Text == "10" && e.KeyChar == 48)
                        {
                            e.Handled = false;
                            return;
                        }
                        Interaction.Beep();
                        e.Handled = true;
                        return;
                    }
                }
            }
            else
            {
                Interaction.Beep();
                e.Handled = true;
            }
        }


        /// <summary>
        /// Same keystroke rule as the TWAP market protection box, applied to the iceberg box.
        /// </summary>
        private void txtIcebergMktProtPct_KeyPress(object sender, KeyPressEventArgs e)
        {
            if ((Strings.Asc(e.KeyChar) >= 48 && (Strings.Asc(e.KeyChar) <= 57)) || Strings.Asc(e.KeyChar) == 46 || Strings.Asc(e.KeyChar) == 8)
            {
                if (txtIcebergMktProtPct.Text.Contains("."))
                {
                    if (e.KeyChar == 46)
                    {
                        Interaction.Beep();
                        e.Handled = true;
                    }
                    if (txtIcebergMktProtPct.Text.Split(Convert.ToChar("."))[1].Length >= 2)
                    {
                        Interaction.Beep();
                        e.Handled = true;
                    }
                    if (e.KeyChar == 8)
                    {
                        e.Handled = false;
                        return;
                    }
                }
                else
                {
                    if (txtIcebergMktProtPct.Text.Length >= 2)
                    {
                        if (Strings.Asc(e.KeyChar) == 8 || ((e.KeyChar == '.') && txtIcebergMktProtPct.Text.Length < 3 || ((txtIcebergMktProtPct.Text.Length < 3) && txtIcebergMktProtPct.SelectionLength > 0 || ((txtIcebergMktProtPct.Text.Length == 3) && (txtIcebergMktProtPct.SelectionLength > 1)))))
                        {
                            e.Handled = false;
                            return;
                        }
                        if (txtIcebergMktProtPct.Text == "10" && e.KeyChar == 48)
                        {
                            e.Handled = false;
                            return;
                        }
                        Interaction.Beep();
                        e.Handled = true;
                        return;
                    }
                }
            }
            else
            {
                Interaction.Beep();
                e.Handled = true;
            }
        }


        /// <summary>
        /// Same keystroke rule as the TWAP market protection box, applied to the VWAP box.
        /// </summary>
        private void txtVWAPMktProtPct_KeyPress(object sender, KeyPressEventArgs e)
        {
            if ((Strings.Asc(e.KeyChar) >= 48 && (Strings.Asc(e.KeyChar) <= 57)) || Strings.Asc(e.KeyChar) == 46 || Strings.Asc(e.KeyChar) == 8)
            {
                if (txtVWAPMktProtPct.Text.Contains("."))
                {
                    if (e.KeyChar == 46)
                    {
                        Interaction.Beep();
                        e.Handled = true;
                    }
                    if (txtVWAPMktProtPct.Text.Split(Convert.ToChar("."))[1].Length >= 2)
                    {
                        Interaction.Beep();
                        e.Handled = true;
                    }
                    if (e.KeyChar == 8)
                    {
                        e.Handled = false;
                        return;
                    }
                }
                else
                {
                    if (txtVWAPMktProtPct.Text.Length >= 2)
                    {
                        if (Strings.Asc(e.KeyChar) == 8 || ((e.KeyChar == '.') && txtVWAPMktProtPct.Text.Length < 3 || ((txtVWAPMktProtPct.Text.Length < 3) && txtVWAPMktProtPct.SelectionLength > 0 || ((txtVWAPMktProtPct.Text.Length == 3) && (txtVWAPMktProtPct.SelectionLength > 1)))))
                        {
                            e.Handled = false;
                            return;
                        }
                        if (txtVWAPMktProtPct.Text == "10" && e.KeyChar == 48)
                        {
                            e.Handled = false;
                            return;
                        }
                        Interaction.Beep();
                        e.Handled = true;
                        return;
                    }
                }
            }
            else
            {
                Interaction.Beep();
                e.Handled = true;
            }
        }


        /// <summary>
        /// Same keystroke rule as the TWAP market protection box, applied to the POV box.
        /// </summary>
        private void txtPOVMktProtPct_KeyPress(object sender, KeyPressEventArgs e)
        {
            if ((Strings.Asc(e.KeyChar) >= 48 && (Strings.Asc(e.KeyChar) <= 57)) || Strings.Asc(e.KeyChar) == 46 || Strings.Asc(e.KeyChar) == 8)
            {
                if (txtPOVMktProtPct.Text.Contains("."))
                {
                    if (e.KeyChar == 46)
                    {
                        Interaction.Beep();
                        e.Handled = true;
                    }
                    if (txtPOVMktProtPct.Text.Split(Convert.ToChar("."))[1].Length >= 2)
                    {
                        Interaction.Beep();
                        e.Handled = true;
                    }
                    if (e.KeyChar == 8)
                    {
                        e.Handled = false;
                        return;
                    }
                }
                else
                {
                    if (txtPOVMktProtPct.Text.Length >= 2)
                    {
                        if (Strings.Asc(e.KeyChar) == 8 || ((e.KeyChar == '.') && txtPOVMktProtPct.Text.Length < 3 || ((txtPOVMktProtPct.Text.Length < 3) && txtPOVMktProtPct.SelectionLength > 0 || ((txtPOVMktProtPct.Text.Length == 3) && (txtPOVMktProtPct.SelectionLength > 1)))))
                        {
                            e.Handled = false;
                            return;
                        }
                        if (txtPOVMktProtPct.Text == "10" && e.KeyChar == 48)
                        {
                            e.Handled = false;
                            return;
                        }
                        Interaction.Beep();
                        e.Handled = true;
                        return;
                    }
                }
            }
            else
            {
                Interaction.Beep();
                e.Handled = true;
            }
        }

        /// <summary>
        /// The flag is set before the blotter request is sent, so it is already true while
        /// SendAcceptRejectRequestForDSA runs with the order instruction number.
        /// </summary>
        private void btnAcceptManual_Click(object sender, EventArgs e)
        {
            FixAlgoAcceptManualOrReject = true;
            clsMain.gobjFrmMdi.gobjfrmBlotter.SendAcceptRejectRequestForDSA(-8081, Convert.ToDouble(OINumber));
        }

        /// <summary>
        /// Lets other code trigger the create or modify action. The caption is chosen first, then
        /// the same handler a user click on btnCreate would run is invoked, with this form as
        /// sender.
        /// </summary>
        public void CreateButtonClickForDSA(bool isCreate)
        {
            if (isCreate)
            {
                btnCreate.Text = "Cre&ate";
            }
            else
            {
                btnCreate.Text = "&Modify";
            }
            btnCreate_Click(this, new EventArgs());
        }

        /// <summary>
        /// Sets the same flag as the manual accept, then asks the blotter to send a request with
        /// false and an empty string.
        /// </summary>
        private void btnReject_Click(object sender, EventArgs e)
        {
            FixAlgoAcceptManualOrReject = true;
            clsMain.gobjFrmMdi.gobjfrmBlotter.SendAcceptRejectRequest(false, string.Empty);
        }
    }
}
