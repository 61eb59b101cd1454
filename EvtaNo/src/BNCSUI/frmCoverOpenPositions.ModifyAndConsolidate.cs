/*
 * Supports a cover-position conversion screen: it checks the conversion inputs, fills the
 * order-type and target-product combo boxes to suit the chosen instrument, and maps the target
 * product to an internal transcode. Clicks on the checkbox column of the fpOpenCover grid, either
 * on the header or on a single row, keep the shared NetQty field in step with the open quantities
 * of the selected rows. Under the "Cover Position Conversion" title, those clicks also copy
 * client, security and contract details into the conversion text boxes. A background worker takes
 * a list of row indexes into lstModifytoMKT and sends each order as a market modify through the
 * equity or derivative send routine. The consolidated-convert button raises a flag only for the
 * length of a synchronous OK click.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;

using RaldeVia.MiraVex;
using RaldeVia.BRAVERELComponentLayer.InteractiveLib;
using InteractiveStructure = RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure;

namespace EvtaNo.BNCSUI
{
    public partial class frmCoverOpenPositions : Form
    {
        private bool validateCTDdetails(int linct)
        {
            // Clears any message left from an earlier attempt, so a passing run ends with an empty
            // label.
            lblErrMsg.Text = string.Empty;

            // Check Clinet ID
            if (txtCTDClientId.Text == string.Empty)
            {
                lblErrMsg.Text = "ClientID cannot be Blank";
                return false;
            }
            else
            {
                lblErrMsg.Text = string.Empty;
            }

            // Check Symbol
            if (Convert.ToString(fpOpenCover_Sheet1.Cells[linct, dbContractDetails].Value) == string.Empty)
            {
                // The symbol is read from the dbContractDetails column of the row, not from a text
                // box.
                lblErrMsg.Text = "Symbol cannot be Blank";
                
                return false;
            }
            else
            {
                lblErrMsg.Text = string.Empty;
            }

            // Check ProductID
            if (Convert.ToString(fpOpenCover_Sheet1.Cells[linct, fpOpenCover_Sheet1.Columns["ORD_PRODUCTID"].Index].Value) == string.Empty)
            {
                // The product is looked up by the column key "ORD_PRODUCTID", so a missing column
                // of that name would fail here.
                lblErrMsg.Text = "ProductID cannot be Blank";
                
                return false;
            }
            else
            {
                lblErrMsg.Text = string.Empty;
            }

            // A blank date is allowed for other instruments; only futures and options, judged by
            // the row's dbInstrument value, need it.
            if (txtCTDDate.Text == string.Empty)
            {
                if (clsBALCommon.gobjclsVariable.coll_FUTURES[Convert.ToString(fpOpenCover_Sheet1.Cells[linct, dbInstrument].Value)] || clsBALCommon.gobjclsVariable.coll_OPTIONS[Convert.ToString(fpOpenCover_Sheet1.Cells[linct, dbInstrument].Value)])
                {
                    lblErrMsg.Text = "Date cannot be Blank";
                    
                    return false;
                }
                else
                {
                    lblErrMsg.Text = string.Empty;
                }
            }
             

            // Check Quantity
            if (txtNetQty.Text == string.Empty)
            {
                // Net quantity must be present before the converted quantity can be compared
                // against it below.
                lblErrMsg.Text = "NetQty cannot be Blank";
                return false;
            }
            else
            {
                lblErrMsg.Text = string.Empty;
            }


            // Check QuantityToBeConvert
            if (txtCTDQuantityToBeConverted.Text == string.Empty)
            {
                // An empty field is caught here, before the numeric parse that follows.
                lblErrMsg.Text = "Please enter Quantity to be converted";
                
                return false;
            }
            else
            {
                lblErrMsg.Text = string.Empty;
            }

            // Check qty should not be 0
            if (Convert.ToDouble(txtCTDQuantityToBeConverted.Text.Trim()) == 0)
            {
                // Focus goes back to the quantity box so the user can correct it at once.
                lblErrMsg.Text = "Please enter valid Quantity to be converted";
                txtCTDQuantityToBeConverted.Focus();
                return false;
            }
            else
            {
                lblErrMsg.Text = string.Empty;
            }

            // Check qty should not be greater then netqty
            if (Convert.ToDouble(txtCTDQuantityToBeConverted.Text.Trim()) > Convert.ToDouble(txtNetQty.Text.Trim()))
            {
                // For example, 150 to convert against a net of 100 is rejected, while 100 against
                // 100 passes, because the test is strictly greater.
                lblErrMsg.Text = "Quantity to be converted cannot be greater than Net Quantity";
                txtCTDQuantityToBeConverted.Focus();
                return false;
            }
            else
            {
                lblErrMsg.Text = string.Empty;
            }

            // All checks passed and each success branch has already cleared lblErrMsg.
            return true;
        }

        /// <summary>
        /// Rebuilds the order-type list when the selection changes. It also closes and disposes the
        /// previous-open-position-details form held by the MDI parent, when one is referenced, so
        /// that it does not show data for the old order type. Exceptions are logged rather than
        /// shown.
        /// </summary>
        private void cboOrderType_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {

                lblErrMsg.Text = string.Empty;

                // PopulateOrderType reads the combo's current text before clearing it, so this
                // call has to come while the new selection is still in place.
                PopulateOrderType();

                if (clsMain.gobjFrmMdi.gobjfrmPreviousOpenPositionDetails != null)
                {
                    clsMain.gobjFrmMdi.gobjfrmPreviousOpenPositionDetails.Close();
                    clsMain.gobjFrmMdi.gobjfrmPreviousOpenPositionDetails.Dispose();
                }


            }
            catch (Exception ex)
            {

                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ASSEMBLY, "frmCoverOpenPositions", "frmCoverOpenPositions_cboOrderType_SelectedIndexChanged", ex, string.Empty);

            }
        }

        /// <summary>
        /// Replaces the order-type items according to the selected order type and instrument. For
        /// futures and options, MARGIN or ALL gives Cumm and Day, and INTRADAY gives Day only. For
        /// EQUITY the same rules apply, and E-MARGIN gives Cumm only. Any other combination leaves
        /// the list empty.
        /// </summary>
        private void PopulateOrderType()
        {
            try
            {
                // The text is captured first because clearing the items below also clears the
                // selection and its text.
                string strOrderType = cboOrderType.Text.Trim();
                cboOrderType.Items.Clear();

                if (clsBALCommon.gobjclsVariable.coll_FUTURES[cboInst.Text.Trim()] || clsBALCommon.gobjclsVariable.coll_OPTIONS[cboInst.Text.Trim()])
                {
                    if (strOrderType == "MARGIN" || strOrderType == "ALL")
                    {
                        cboOrderType.Items.Add("Cumm");
                        cboOrderType.Items.Add("Day");
                    }
                    else if (strOrderType == "INTRADAY")
                    {
                        cboOrderType.Items.Add("Day");
                    }
                }
                else if (cboInst.Text.Trim() == "EQUITY")
                {
                    //if value selected is MARGIN//ALL
                    if (strOrderType == "MARGIN" || strOrderType == "ALL")
                    {
                        cboOrderType.Items.Add("Cumm");
                        cboOrderType.Items.Add("Day");
                    }
                    //if value seleccted is INTRADAY
                    else if (strOrderType == "INTRADAY")
                    {
                        cboOrderType.Items.Add("Day");
                    }
                    else if (strOrderType == "E-MARGIN")
                    {
                        cboOrderType.Items.Add("Cumm");
                    }

                }

                // When no item was added, for example an unmatched order type, setting index 0
                // throws, and the catch below logs it.
                cboOrderType.SelectedIndex = 0;
                

            }
            catch (Exception ex)
            {

                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.CLASS, "frmCoverOpenPositions_PopulateOrderType", string.Empty, ex, string.Empty);
            }
        }

        /// <summary>
        /// Offers the products a position can be converted to. EQUITY gets CASH, MARGIN and
        /// E-MARGIN, in that order. Futures and options get MARGIN only. The first entry is then
        /// selected, and FindTranscode later reads that text.
        /// </summary>
        private void PopulateToProduct()
        {
            try
            {
                cboToProductId.Items.Clear();

                if ("EQUITY".Equals(cboInst.Text.Trim()))
                {
                    if (!cboToProductId.Items.Contains("CASH"))
                        cboToProductId.Items.Add("CASH");
                    if (!cboToProductId.Items.Contains("MARGIN"))
                        cboToProductId.Items.Add("MARGIN");
                    if (!cboToProductId.Items.Contains("E-MARGIN"))
                        cboToProductId.Items.Add("E-MARGIN");

                }
                else if (clsBALCommon.gobjclsVariable.coll_FUTURES[cboInst.Text.Trim()] || clsBALCommon.gobjclsVariable.coll_OPTIONS[cboInst.Text.Trim()])
                {
                    if (!cboToProductId.Items.Contains("MARGIN"))
                        cboToProductId.Items.Add("MARGIN");
                }

                // This guard leaves nothing selected for an unmatched instrument instead of
                // throwing.
                if (cboToProductId.Items.Count > 0)
                {
                    cboToProductId.SelectedIndex = 0;
                }
            }
            catch (Exception ex)
            {

                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.CLASS, "frmCoverOpenPositions", "PopulateToProduct", ex, string.Empty);
            }
        }

        /// <summary>
        /// Maps the selected target product text to an internal conversion transcode: CASH, MARGIN
        /// and E-MARGIN each have their own code. Any other text, including an empty selection, is
        /// logged and the method returns the enum's zero value.
        /// </summary>
        private clsConstantsEnums.EnumInternalTranscode FindTranscode()
        {
            string strProductType = string.Empty;
            // Zero is what the caller receives when no case matches or an exception is caught.
            clsConstantsEnums.EnumInternalTranscode enumTranscode = 0;
            try
            {
                strProductType = cboToProductId.Text.Trim();
                switch (strProductType)
                {
                    case "CASH":
                        enumTranscode = clsConstantsEnums.EnumInternalTranscode.CONVERT_TO_CASH;
                        break;
                    case "MARGIN":
                        enumTranscode = clsConstantsEnums.EnumInternalTranscode.CONVERT_TO_MARGIN;
                        break;
                    case "E-MARGIN":
                        enumTranscode = clsConstantsEnums.EnumInternalTranscode.CONVERT_TO_EMARGIN;
                        break;
                    default:
                        clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ASSEMBLY, "frmCoverOpenPositions", "Some error occurred with selected product: " + strProductType);
                        break;
                }
            }
            catch (Exception ex)
            {

                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.CLASS, "frmCoverOpenPositions", "FindTranscode", ex, string.Empty);
            }
            return enumTranscode;
        }

        /// <summary>
        /// Turns the view and convert buttons and the exchange, instrument and security inputs on
        /// or off together. The expiry, strike and option-type controls are changed only when the
        /// current instrument is a future or option; for other instruments they keep their previous
        /// state.
        /// </summary>
        private void EnableDisableForConvert(bool value)
        {
            try
            {
                btnView.Enabled = value;
                btnConvert.Enabled = value;

                cboExchId.Enabled = value;
                cboInst.Enabled = value;
                txtSecurityId.Enabled = value;

                if (clsBALCommon.gobjclsVariable.coll_FUTURES[cboInst.Text.Trim()] || clsBALCommon.gobjclsVariable.coll_OPTIONS[cboInst.Text.Trim()])
                {
                    dtpExpiryDate.Enabled = value;
                    txtStrikePrice.Enabled = value;
                    cboOptType.Enabled = value;
                }
            }
            catch (Exception ex)
            {

                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.CLASS, "frmCoverOpenPositions", "FindTranscode", ex, string.Empty);
            }
        }

        /// <summary>
        /// Any mouse movement over the form clears a shown error message, so messages stay visible
        /// only until the pointer moves.
        /// </summary>
        private void frmCoverOpenPositions_MouseMove(object sender, MouseEventArgs e)
        {
            if (!string.IsNullOrEmpty(lblErrMsg.Text))
            {
                lblErrMsg.Text = string.Empty;
            }

        }

        /// <summary>
        /// A click on the header of column 0 toggles select-all, and a click anywhere else goes to
        /// CheckSelectedRow. If the header box is currently checked, every row is unchecked and
        /// each row's open quantity is subtracted from the net quantity in txtNetQty. Otherwise
        /// every row is checked and the net quantity is rebuilt from zero as the sum of all rows.
        /// For example, rows of 100 and 200 give 300 on select-all and then 0 on deselect.
        /// Quantities and conversion fields change only when the form title is "Cover Position
        /// Conversion".
        /// </summary>
        private void fpOpenCover_CellClick(object sender, FarPoint.Win.Spread.CellClickEventArgs e)
        {
            try
            {
                if (e.ColumnHeader)
                {
                    if (e.Column == 0)
                    {
                        if (Convert.ToBoolean(fpOpenCover_Sheet1.ColumnHeader.Cells[0, dbChkBoxColumn].Value))
                        {
                            if (this.Text == "Cover Position Conversion")
                            {
                                // Starts from the displayed net quantity, so that subtracting each
                                // row below brings it back toward zero.
                                NetQty = clsBALCommon.gobjclsFunction.ConvertToInt(txtNetQty.Text);
                            }
                            fpOpenCover_Sheet1.ColumnHeader.Cells[0, dbChkBoxColumn].Value = false;
                            for (int linct = 0; linct < fpOpenCover_Sheet1.NonEmptyRowCount; linct++)
                            {

                                // Only rows with a value in column 1 have their checkbox changed,
                                // but the quantity loop below still runs over every non-empty row.
                                if (fpOpenCover_Sheet1.Cells[linct, 1].Value != null)
                                {
                                    fpOpenCover_Sheet1.Cells[linct, 0].Value = false;

                                }
                                if (this.Text == "Cover Position Conversion")
                                {
                                    int Quantity = Convert.ToInt32(fpOpenCover_Sheet1.Cells[linct, dbOpenOrderQty].Value);
                                    NetQty -= Quantity;
                                }
                            }

                            if (this.Text == "Cover Position Conversion")
                            {
                                txtCTDClientId.Text = string.Empty;
                                txtCTDSecurityId.Text = string.Empty;
                                txtNetQty.Text = NetQty.ToString();
                                txtCTDQuantityToBeConverted.Text = NetQty.ToString();
                                txtCTDProductID.Text = string.Empty;
                            }
                        }
                        else
                        {
                            if (this.Text == "Cover Position Conversion")
                            {
                                // Select-all rebuilds the total from scratch rather than adding to
                                // the running value, so rows already checked are not counted
                                // twice.
                                NetQty = 0;
                            }
                            fpOpenCover_Sheet1.ColumnHeader.Cells[0, dbChkBoxColumn].Value = true;
                            for (int linct = 0; linct < fpOpenCover_Sheet1.NonEmptyRowCount; linct++)
                            {
                                if (fpOpenCover_Sheet1.Cells[linct, 1].Value != null)
                                {
                                    fpOpenCover_Sheet1.Cells[linct, 0].Value = true;

                                }

                                if (this.Text == "Cover Position Conversion")
                                {
                                    int Quantity = Convert.ToInt32(fpOpenCover_Sheet1.Cells[linct, dbOpenOrderQty].Value);
                                    NetQty += Quantity;
                                }
                            }
                            if (this.Text == "Cover Position Conversion")
                            {
                                // With every row selected, the conversion panel is filled from the
                                // search inputs: client, security and order type.
                                txtCTDClientId.Text = txtClientId.Text;
                                txtCTDSecurityId.Text = txtSecurityId.Text;
                                txtNetQty.Text = NetQty.ToString();
                                txtCTDQuantityToBeConverted.Text = NetQty.ToString();
                                txtCTDProductID.Text = cboOrderType.Text;

                                // Futures need only the expiry date, while options also carry
                                // option type and strike price. The lookup uses the untrimmed
                                // instrument text.
                                if (clsBALCommon.gobjclsVariable.coll_FUTURES[cboInst.Text])
                                {
                                    txtCTDDate.Text = dtpExpiryDate.Text;
                                }
                                else if (clsBALCommon.gobjclsVariable.coll_OPTIONS[cboInst.Text])
                                {
                                    txtCTDDate.Text = dtpExpiryDate.Text;
                                    txtCTDOptType.Text = cboOptType.Text;
                                    txtCTDStrikePrice.Text = txtStrikePrice.Text;
                                }
                            }
                        }
                    }
                }
                else
                {
                    // Row and column indexes are passed on; CheckSelectedRow acts only when the
                    // column is 0.
                    CheckSelectedRow(e.Row, e.Column);

                }
            }
            catch (Exception ex)
            {

                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ASSEMBLY, "fpCoverOpenPositions", "fpOpenCover_CellClick", ex, "");

            }
        }

        /// <summary>
        /// Toggles the checkbox of the clicked row when the click is in column 0 and the cell is
        /// not locked, and adjusts NetQty by that row's open quantity. Unchecking always subtracts,
        /// while checking adds only under the "Cover Position Conversion" title. Afterwards it
        /// counts the checked rows and enables btnView only while fewer than two are checked.
        /// </summary>
        private void CheckSelectedRow(int row, int column)
        {
            // Counts checked rows so the header box can be set once every row is selected.
            int chkBoxCheck = 0;
            try
            {
                for (int linct = 0; linct < fpOpenCover_Sheet1.NonEmptyRowCount; linct++)
                {

                    if (column == 0 && linct == row)
                    {
                        if (fpOpenCover_Sheet1.Cells[linct, 0].Locked == false)
                        {
                            if (Convert.ToBoolean(fpOpenCover_Sheet1.Cells[linct, 0].Value))
                            {
                                fpOpenCover_Sheet1.Cells[linct, 0].Value = false;

                                // Any single unchecked row means select-all no longer holds, so
                                // the header box is cleared.
                                if (Convert.ToBoolean(fpOpenCover_Sheet1.ColumnHeader.Cells[0, dbChkBoxColumn].Value))
                                {
                                    fpOpenCover_Sheet1.ColumnHeader.Cells[0, dbChkBoxColumn].Value = false;
                                }
                                // The row's open quantity is taken off the running total. For
                                // example, a net of 300 less a 100-lot row leaves 100 in both
                                // quantity boxes.
                                int Quantity = Convert.ToInt32(fpOpenCover_Sheet1.Cells[row, dbOpenOrderQty].Value);
                                NetQty -= Quantity;
                                txtNetQty.Text = NetQty.ToString();
                                txtCTDQuantityToBeConverted.Text = NetQty.ToString();
                                if (clsBALCommon.gobjclsVariable.coll_FUTURES[cboInst.Text])
                                {
                                    txtCTDDate.Text = dtpExpiryDate.Text;
                                }
                                else if (clsBALCommon.gobjclsVariable.coll_OPTIONS[cboInst.Text])
                                {
                                    txtCTDDate.Text = dtpExpiryDate.Text;
                                    txtCTDOptType.Text = cboOptType.Text;
                                    txtCTDStrikePrice.Text = txtStrikePrice.Text;
                                }
                            }
                            else
                            {
                                fpOpenCover_Sheet1.Cells[linct, 0].Value = true;

                                for (int j = 0; j < fpOpenCover_Sheet1.NonEmptyRowCount; j++)
                                {
                                    if (Convert.ToBoolean(fpOpenCover_Sheet1.Cells[j, 0].Value))
                                    {
                                        chkBoxCheck += 1;
                                    }
                                }
                                // Locked rows count when their value is true. For example, three
                                // non-empty rows all checked set the header box to checked.
                                if (chkBoxCheck == fpOpenCover_Sheet1.NonEmptyRowCount)
                                {
                                    fpOpenCover_Sheet1.ColumnHeader.Cells[0, dbChkBoxColumn].Value = true;
                                }
                                if (this.Text == "Cover Position Conversion")
                                {
                                    txtCTDClientId.Text = txtClientId.Text;
                                    txtCTDSecurityId.Text = txtSecurityId.Text;
                                    // Adds the newly checked row's open quantity to the running
                                    // total, then shows the total as both net and to-convert
                                    // quantity.
                                    int Quantity = Convert.ToInt32(fpOpenCover_Sheet1.Cells[row, dbOpenOrderQty].Value);
                                    NetQty += Quantity;
                                    txtNetQty.Text = NetQty.ToString();
                                    txtCTDQuantityToBeConverted.Text = NetQty.ToString();
                                    txtCTDProductID.Text = cboOrderType.Text;
                                    if (clsBALCommon.gobjclsVariable.coll_FUTURES[cboInst.Text])
                                    {
                                        txtCTDDate.Text = dtpExpiryDate.Text;
                                    }
                                    else if (clsBALCommon.gobjclsVariable.coll_OPTIONS[cboInst.Text])
                                    {
                                        txtCTDDate.Text = dtpExpiryDate.Text;
                                        txtCTDOptType.Text = cboOptType.Text;
                                        txtCTDStrikePrice.Text = txtStrikePrice.Text;
                                    }
                                }
                            }

                        }
                    }


                }

                // The button state is updated inside the loop, so its final state reflects the
                // full count. For example, three checked rows reach a count of 2 at the second
                // checked row, and the button stays disabled. With no non-empty rows, btnView is
                // left as it was.
                int cnt = 0;
                for (int x = 0; x < fpOpenCover_Sheet1.NonEmptyRowCount; x++)
                {
                    if (Convert.ToBoolean(fpOpenCover_Sheet1.Cells[x, 0].Value))
                    {
                        cnt += 1;
                    }

                    if (cnt >= 2)
                    {
                        btnView.Enabled = false;
                    }
                    else
                    {
                        btnView.Enabled = true;
                    }

                }



            }
            catch (Exception ex)
            {

                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ASSEMBLY, "fpCoverOpenPositions", "CheckSelectedRow", ex, "");

            }
        }

        private void frmCoverOpenPositions_Shown(object sender, EventArgs e)
        {

        }


        /// <summary>
        /// Runs on the background worker and expects e.Argument to be a List&lt;int&gt; of indexes
        /// into lstModifytoMKT. For each order it reads the fixed-length character fields as
        /// trimmed strings and sends a market modify with price 0 and the order's open quantity.
        /// Equity orders go to SendOrderEquity and future or option orders to SendOrderDerivative;
        /// other instruments are skipped. One try wraps the whole loop, so an exception logs and
        /// ends the batch, and the remaining orders are not sent.
        /// </summary>
        private void bwSendModifyToMKT_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                foreach (int rCnt in (List<int>)e.Argument)
                {

                    InteractiveStructure.COVER_ORDERS cOrder = lstModifytoMKT[rCnt];

                    string strSegment = cOrder.IntRespHeader.Segment.ToString();
                    string strOrderSource = (Convert.ToString(lstModifytoMKT[rCnt].IntRespHeader.UserIdOrLogPktId)).Trim();
                    // The order reference sent with the modify is the exchange client id that
                    // GetExhClientId returns for this order's client id.
                    string strOrderRefNo = clsBALCommon.gobjclsFunction.GetExhClientId(new string(lstModifytoMKT[rCnt].ClientId)).Trim();

                    string strUserType = clsBALCommon.gobjclsLogin.UserType.ToString().Trim();


                    string strExch = new string(lstModifytoMKT[rCnt].ExcgId).Trim();
                    // This fixed transaction code is passed both to GetMktType and as the send
                    // call's transaction argument.
                    string strTransaction = "RL";
                    string strSecInfo = new string(lstModifytoMKT[rCnt].SecurityId).Trim();
                    string strClientId = new string(lstModifytoMKT[rCnt].ClientId).Trim();
                    string strProCli = new string(lstModifytoMKT[rCnt].ProCLi).Trim();
                    string strSettlor = new string(lstModifytoMKT[rCnt].Settlor).Trim();
                    string strProduct = new string(lstModifytoMKT[rCnt].ProductID).Trim();
                    string strInst = new string(lstModifytoMKT[rCnt].Instrument).Trim();


                    double dblOrderNo = lstModifytoMKT[rCnt].OrderNo;

                    // The modify carries the next serial number after the stored one. For example,
                    // SerialNum 4 is sent as 5.
                    int intSerialNo = (lstModifytoMKT[rCnt].SerialNum + 1);

                    cOrder = lstModifytoMKT[rCnt];
                    string sbtTransactionType = cOrder.Side.ToString().Trim();

                    int intQuantity = lstModifytoMKT[rCnt].OpenOrderQuantity;
                    // A zero price goes with the "MKT" order type passed in the send calls below.
                    double dblPrice = 0;

                    // The equity test ignores case through ToUpper, but the dictionary lookups
                    // below use the trimmed text exactly as stored.
                    if ("EQUITY".Equals(strInst.ToUpper()))
                    {
                        clsMain.gobjFrmMdi.SendOrderEquity(dblOrderNo, intSerialNo, strExch, strOrderSource, strSecInfo, GetMktType(strExch, strTransaction, strSegment), strTransaction, clsBALCommon.gobjclsLogin.EntityId, strClientId, strProCli, Convert.ToInt64(0), "", "MKT", sbtTransactionType, 0, intQuantity, 0, 1, 0, dblPrice, "", 0, 0, 0, 1, 0, ";", strSettlor, clsConstantsEnums.EnumInternalTranscode.EQUITY_MODIFY_ORDER, 0, "S", "", "", strProduct, "N", "", "", "", "", 0, "", clsBALCommon.gobjclsFunction.GetOrderSequenceNumber(), 0x7f8, 0, "", strOrderRefNo, strUserType, 0, 0);


                    }
                    else if (clsBALCommon.gobjclsVariable.coll_FUTURES.ContainsKey(strInst) && clsBALCommon.gobjclsVariable.coll_FUTURES[strInst] || clsBALCommon.gobjclsVariable.coll_OPTIONS.ContainsKey(strInst) && clsBALCommon.gobjclsVariable.coll_OPTIONS[strInst])
                    {
                        // ContainsKey is checked before indexing, so an instrument missing from
                        // both dictionaries is skipped instead of throwing.
                        clsMain.gobjFrmMdi.SendOrderDerivative(dblOrderNo, intSerialNo, strExch, strOrderSource, strSecInfo, GetMktType(strExch, strTransaction, strSegment), strTransaction, clsBALCommon.gobjclsLogin.EntityId, strClientId, strProCli, Convert.ToInt64(0), "", "MKT", sbtTransactionType, 0, intQuantity, 0, 1, 0, dblPrice, "", 0, 0, 0, 1, 0, ";", strSettlor, clsConstantsEnums.EnumInternalTranscode.DERIVATIVE_MODIFY_ORDER, 0, "S", strProduct, "N", 0, clsBALCommon.gobjclsFunction.GetOrderSequenceNumber(), 0x7f8, 0, "", strOrderRefNo, strUserType, 0, "O", "U");
                    }
                }

            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ASSEMBLY, "fpCoverOpenPositions", "bwSendModifyToMKT_DoWork", ex, "");
            }
        }

        /// <summary>
        /// Runs the OK button's Click logic in consolidated mode. The flag is set before
        /// PerformClick, which calls the Click handlers synchronously, so the OK handler can read
        /// isConsolidatedConvert, and the flag is cleared once that returns. PerformClick raises
        /// Click only when the OK button can be selected. If the OK handler throws, control jumps
        /// to the catch before the reset, and the flag stays true.
        /// </summary>
        private void btnConsolidatedConvert_Click(object sender, EventArgs e)
        {
            try
            {
                if (!isConsolidatedConvert)
                {
                    isConsolidatedConvert = true;
                }
                btnOK.PerformClick();
                isConsolidatedConvert = false;

            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ASSEMBLY, "fpCoverOpenPositions", "btnConsolidatedConvert_Click", ex, "");
            }
        }
    }
}
