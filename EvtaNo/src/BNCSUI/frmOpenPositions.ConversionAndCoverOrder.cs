/*
 * Lets a user act on the selected row of the open positions grid in three ways: open a prefilled
 * cover order entry form, convert part of a position to another product through an inline panel,
 * and request previous positions and show them in a separate form. Every action reads the grid's
 * active row by fixed column index. The conversion flow depends on call order: btnConvert_Click
 * fills the panel fields and lsCTDExch, btnOK_Click checks and sends them, and btnCancel_Click
 * hides the panel and clears it. The previous-positions request is answered on a socket callback,
 * which collects records in lstDrvCommPosition until a record of type "T" arrives and then opens
 * the result form.
 */
using RKLib.ExportData;
using System;
using System.Windows.Forms;
using FarPoint.Win.Spread;
using System.Runtime.InteropServices;
using RaldeVia.MiraVex;
using RaldeVia.BRAVERELComponentLayer.InterLib;
using RaldeVia.BRAVERELComponentLayer.InteractiveLib;
using INT_EMARGIN_DELIVERY_CONVERT_REQ = RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure.INT_EMARGIN_DELIVERY_CONVERT_REQ;
using INT_DRV_CUMM_POSITION_RESP = RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure.INT_DRV_CUMM_POSITION_RESP;

namespace EvtaNo.BNCSUI
{
    public partial class frmOpenPositions : Form
    {
        /// <summary>
        /// Opens the cover order entry form for the active row, setting its side against the
        /// current position and passing the row's details on. The branch depends on column 4: the
        /// text "EQUITY", a key that maps to true in coll_FUTURES, or a key that maps to true in
        /// coll_OPTIONS. Equity uses "BUY"/"SELL" and segment "E". The derivative branches use
        /// "B"/"S" and look up the segment by the uppercased security. Any exception, such as
        /// non-numeric net quantity text, is logged and nothing opens.
        /// </summary>
        public void OpenCoverOrderEntry(string lsExchId)
        {
            // These stay empty when a branch does not fill them, so PopulateFromOpenPositions gets
            // empty strings for fields that do not apply, such as strike and option type for
            // equity.
            string lsBuySell = string.Empty;
            string lsSecurity = string.Empty;
            string lsSymbol = string.Empty;
            string lsNetQty = string.Empty;
            string lsProductId = string.Empty;
            string lsSettlementDate = string.Empty;
            string lsSeriesExpiry = string.Empty;
            string lsStrikePrice = string.Empty;
            string lsOptionType = string.Empty;

            try
            {
                // Check if sheet is empty
                if (fpOpenPosition_Sheet1.Cells[fpOpenPosition_Sheet1.ActiveRowIndex, 4].Text.Trim() == "" || fpOpenPosition_Sheet1.Cells[fpOpenPosition_Sheet1.ActiveRowIndex, 4].Text.Trim() == null)
                {
                    // The form does not open and only this message shows.
                    lblErrormsg.Text = "Blank row selected";
                }
                else if (fpOpenPosition_Sheet1.Cells[fpOpenPosition_Sheet1.ActiveRowIndex, 4].Text.Trim() == "EQUITY")
                {
                    if ("ALL".Equals(lsExchId))
                    {
                        // In the equity branch, "ALL" is replaced by the logged-in user's
                        // exchange; the derivative branches use "NSE" instead.
                        lsExchId = clsBALCommon.gobjclsVariable.UserExchange;
                    }

                    // The side closes the position: a net quantity of 50 in the dbNetQty column
                    // gives SELL, and -50 gives BUY.
                    if (Convert.ToDouble(fpOpenPosition_Sheet1.Cells[fpOpenPosition_Sheet1.ActiveRowIndex, dbNetQty].Text) > 0)
                    {
                        lsBuySell = "Sell".ToUpper();
                    }
                    else if (Convert.ToDouble(fpOpenPosition_Sheet1.Cells[fpOpenPosition_Sheet1.ActiveRowIndex, dbNetQty].Text) < 0)
                    {
                        lsBuySell = "Buy".ToUpper();
                    }
                    else if (Convert.ToDouble(fpOpenPosition_Sheet1.Cells[fpOpenPosition_Sheet1.ActiveRowIndex, dbNetQty].Text) == 0)
                    {
                        // The return skips the form entirely, so the buttons below stay enabled.
                        lblErrormsg.Text = "Net quantity is zero. Cannot be squared off.";
                        return;
                    }

                    lsSecurity = fpOpenPosition_Sheet1.Cells[fpOpenPosition_Sheet1.ActiveRowIndex, 4].Text.Trim();
                    lsSymbol = fpOpenPosition_Sheet1.Cells[fpOpenPosition_Sheet1.ActiveRowIndex, 2].Text.Trim();
                    // The quantity passed to the cover form comes from column 10 as text, while
                    // the side was chosen from the dbNetQty column.
                    lsNetQty = fpOpenPosition_Sheet1.Cells[fpOpenPosition_Sheet1.ActiveRowIndex, 10].Text.Trim();

                    lsProductId = fpOpenPosition_Sheet1.Cells[fpOpenPosition_Sheet1.ActiveRowIndex, 3].Text.Trim();

                    if (fpOpenPosition_Sheet1.Cells[fpOpenPosition_Sheet1.ActiveRowIndex, 3].Text.Trim() == "E-MARGIN")
                    {
                        // A settlement date, from column 0, is passed only for E-MARGIN rows;
                        // other products send an empty string.
                        lsSettlementDate = fpOpenPosition_Sheet1.Cells[fpOpenPosition_Sheet1.ActiveRowIndex, 0].Text.Trim();
                    }

                    // Square-off buttons are disabled before the cover form opens.
                    btnSquareOff.Enabled = false;
                    btnSqrOffATOrder.Enabled = false;

                    string CoverOrderEntryFormExch = string.Empty;
                    // With interoperability on, the form gets the resolved row exchange; otherwise
                    // it gets the exchange combo's current text.
                    if (clsBALCommon.gobjclsVariable.Interoperability)
                    {
                        CoverOrderEntryFormExch = lsExchId;
                    }
                    else
                    {
                        CoverOrderEntryFormExch = cboExchId.Text.Trim();
                    }


                    if (lsBuySell == "Buy".ToUpper())
                    {
                        clsMain.gobjFrmMdi.ShowCoverOrderEntry("E", CoverOrderEntryFormExch, cboInst.Text.Trim(), frmMDI.EnumLoadUnload.Load, clsConstantsEnums.EnumOrderSide.BUY);
                    }
                    else if (lsBuySell == "Sell".ToUpper())
                    {
                        clsMain.gobjFrmMdi.ShowCoverOrderEntry("E", CoverOrderEntryFormExch, cboInst.Text.Trim(), frmMDI.EnumLoadUnload.Load, clsConstantsEnums.EnumOrderSide.SELL);
                    }

                    // Runs after ShowCoverOrderEntry and fills the cover order form with the row
                    // values and the client id.
                    clsMain.gobjFrmMdi.gobjfrmCoverOrders.PopulateFromOpenPositions(lsBuySell, lsExchId, lsSecurity, lsSymbol, lsNetQty, lsProductId, lsSettlementDate, lsSeriesExpiry, lsStrikePrice, lsOptionType, txtClientId.Text.Trim());
                }
                else if (clsBALCommon.gobjclsVariable.coll_FUTURES[fpOpenPosition_Sheet1.Cells[fpOpenPosition_Sheet1.ActiveRowIndex, 4].Text.Trim()])
                {
                    if ("ALL".Equals(lsExchId))
                    {
                        // Derivative rows with exchange "ALL" are always sent as "NSE".
                        lsExchId = "NSE";
                    }

                    if (Convert.ToDouble(fpOpenPosition_Sheet1.Cells[fpOpenPosition_Sheet1.ActiveRowIndex, dbNetQty].Text) > 0)
                    {
                        lsBuySell = "S";
                    }
                    else if (Convert.ToDouble(fpOpenPosition_Sheet1.Cells[fpOpenPosition_Sheet1.ActiveRowIndex, dbNetQty].Text) < 0)
                    {
                        lsBuySell = "B";
                    }
                    else if (Convert.ToDouble(fpOpenPosition_Sheet1.Cells[fpOpenPosition_Sheet1.ActiveRowIndex, dbNetQty].Text) == 0)
                    {
                        lblErrormsg.Text = "Net quantity is zero. Cannot be squared off.";
                        return;
                    }

                    lsSecurity = fpOpenPosition_Sheet1.Cells[fpOpenPosition_Sheet1.ActiveRowIndex, 4].Text.Trim();
                    lsSymbol = fpOpenPosition_Sheet1.Cells[fpOpenPosition_Sheet1.ActiveRowIndex, 2].Text.Trim();
                    lsNetQty = fpOpenPosition_Sheet1.Cells[fpOpenPosition_Sheet1.ActiveRowIndex, 10].Text.Trim();

                    lsProductId = fpOpenPosition_Sheet1.Cells[fpOpenPosition_Sheet1.ActiveRowIndex, 3].Text.Trim();

                    // Expiry is copied only when column 5 is not blank; otherwise it stays empty.
                    if (fpOpenPosition_Sheet1.Cells[fpOpenPosition_Sheet1.ActiveRowIndex, 5].Text.Trim() != string.Empty)
                    {
                        lsSeriesExpiry = fpOpenPosition_Sheet1.Cells[fpOpenPosition_Sheet1.ActiveRowIndex, 5].Text.Trim();
                    }

                    btnSquareOff.Enabled = false;
                    btnSqrOffATOrder.Enabled = false;

                    if (lsBuySell == "B")
                    {
                        // Unlike the equity branch, the exchange here is always the combo text,
                        // whatever the interoperability setting.
                        clsMain.gobjFrmMdi.ShowCoverOrderEntry(clsBALCommon.gobjclsVariable.GetSegment[lsSecurity.ToUpper()], cboExchId.Text.Trim(), cboInst.Text.Trim(), frmMDI.EnumLoadUnload.Load, clsConstantsEnums.EnumOrderSide.BUY);
                    }
                    else if (lsBuySell == "S")
                    {
                        clsMain.gobjFrmMdi.ShowCoverOrderEntry(clsBALCommon.gobjclsVariable.GetSegment[lsSecurity.ToUpper()], cboExchId.Text.Trim(), cboInst.Text.Trim(), frmMDI.EnumLoadUnload.Load, clsConstantsEnums.EnumOrderSide.SELL);
                    }

                    clsMain.gobjFrmMdi.gobjfrmCoverOrders.PopulateFromOpenPositions(lsBuySell, lsExchId, lsSecurity, lsSymbol, lsNetQty, lsProductId, lsSettlementDate, lsSeriesExpiry, lsStrikePrice, lsOptionType, txtClientId.Text.Trim());
                }
                else if (clsBALCommon.gobjclsVariable.coll_OPTIONS[fpOpenPosition_Sheet1.Cells[fpOpenPosition_Sheet1.ActiveRowIndex, 4].Text.ToString().Trim()])
                {
                    if ("ALL".Equals(lsExchId))
                    {
                        lsExchId = "NSE";
                    }

                    if (Convert.ToDouble(fpOpenPosition_Sheet1.Cells[fpOpenPosition_Sheet1.ActiveRowIndex, dbNetQty].Text) > 0)
                    {
                        lsBuySell = "S";
                    }
                    else if (Convert.ToDouble(fpOpenPosition_Sheet1.Cells[fpOpenPosition_Sheet1.ActiveRowIndex, dbNetQty].Text) < 0)
                    {
                        lsBuySell = "B";
                    }
                    else if (Convert.ToDouble(fpOpenPosition_Sheet1.Cells[fpOpenPosition_Sheet1.ActiveRowIndex, dbNetQty].Text) == 0)
                    {
                        lblErrormsg.Text = "Net quantity is zero. Cannot be squared off.";
                        return;
                    }

                    lsSecurity = fpOpenPosition_Sheet1.Cells[fpOpenPosition_Sheet1.ActiveRowIndex, 4].Text.Trim();
                    lsSymbol = fpOpenPosition_Sheet1.Cells[fpOpenPosition_Sheet1.ActiveRowIndex, 2].Text.Trim();
                    lsNetQty = fpOpenPosition_Sheet1.Cells[fpOpenPosition_Sheet1.ActiveRowIndex, 10].Text.Trim();

                    lsProductId = fpOpenPosition_Sheet1.Cells[fpOpenPosition_Sheet1.ActiveRowIndex, 3].Text.Trim();

                    // Options also pass expiry (column 5), strike (column 7) and option type
                    // (column 6) without a blank check.
                    lsSeriesExpiry = fpOpenPosition_Sheet1.Cells[fpOpenPosition_Sheet1.ActiveRowIndex, 5].Text.Trim();
                    lsStrikePrice = fpOpenPosition_Sheet1.Cells[fpOpenPosition_Sheet1.ActiveRowIndex, 7].Text.Trim();
                    lsOptionType = fpOpenPosition_Sheet1.Cells[fpOpenPosition_Sheet1.ActiveRowIndex, 6].Text.Trim();

                    btnSquareOff.Enabled = false;
                    btnSqrOffATOrder.Enabled = false;


                    if (lsBuySell == "B")
                    {
                        clsMain.gobjFrmMdi.ShowCoverOrderEntry(clsBALCommon.gobjclsVariable.GetSegment[lsSecurity.ToUpper()], cboExchId.Text.Trim(), cboInst.Text.Trim(), frmMDI.EnumLoadUnload.Load, clsConstantsEnums.EnumOrderSide.BUY);
                    }
                    else if (lsBuySell == "S")
                    {
                        clsMain.gobjFrmMdi.ShowCoverOrderEntry(clsBALCommon.gobjclsVariable.GetSegment[lsSecurity.ToUpper()], cboExchId.Text.Trim(), cboInst.Text.Trim(), frmMDI.EnumLoadUnload.Load, clsConstantsEnums.EnumOrderSide.SELL);
                    }

                    clsMain.gobjFrmMdi.gobjfrmCoverOrders.PopulateFromOpenPositions(lsBuySell, lsExchId, lsSecurity, lsSymbol, lsNetQty, lsProductId, lsSettlementDate, lsSeriesExpiry, lsStrikePrice, lsOptionType, txtClientId.Text.Trim());
                }
            }
            catch (Exception exc)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.TRACE, "frmOpenPositions_OpenCoverOrderEntry", "", exc, "", clsConstantsEnums.EnumCriticality.High, clsConstantsEnums.EnumRespOutputColor.OTHER_ERROR, "", clsConstantsEnums.EnumRequestType.SYSTEM);
            }
        }

        /// <summary>
        /// Starts a product conversion for the active row, or opens the consolidated cover
        /// positions view for a COVER row. Operator-type users whose convert-to-delivery flag is
        /// "N" are stopped with a warning before anything changes.
        /// </summary>
        private void btnConvert_Click(object sender, EventArgs e)
        {
            try
            {
                if (clsVariables.gstrUserType == clsBALCommon.gobjclsVariable.OPERATOR_SPEEDEX_USER.ToString() && clsVariables.gstrConvertToDelivery == "N")
                {
                    clsBALCommon.gobjclsFunction.MessageBoxShow("Client does not have privilege to Convert to Delivery", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }

                // The target product list is rebuilt on each click; only an E-MARGIN row gets a
                // choice (DELIVERY), and any other row leaves the combo empty.
                cboToProduct.Items.Clear();

                if (fpOpenPosition_Sheet1.Cells[fpOpenPosition_Sheet1.ActiveRowIndex, 3].Value != null)
                {
                    if ("E-MARGIN".Equals(fpOpenPosition_Sheet1.Cells[fpOpenPosition_Sheet1.ActiveRowIndex, 3].Value.ToString()))
                    {
                        cboToProduct.Items.Add("DELIVERY");
                    }
                }

                if (cboToProduct.Items.Count > 0)
                {
                    // Preselects the single target so btnOK_Click reads "DELIVERY" from the combo
                    // text without the user picking it.
                    cboToProduct.SelectedIndex = 0;
                }


                if ("COVER".Equals(fpOpenPosition_Sheet1.Cells[fpOpenPosition_Sheet1.ActiveRowIndex, 3].Text.Trim()))
                {

                 
                    string lsSymbol = string.Empty;

                    if (fpOpenPosition_Sheet1.Cells[fpOpenPosition_Sheet1.ActiveRowIndex, 2].Value != null)
                    {
                        lsSymbol = fpOpenPosition_Sheet1.Cells[fpOpenPosition_Sheet1.ActiveRowIndex, 2].Value.ToString();
                    }
                    // COVER rows never show the conversion panel; the symbol defaults to empty
                    // when column 2 has no value.
                    OpenConsolidatedCoverOpenPositions(txtClientId.Text.Trim(), lsSymbol, 'C');

                }
                else
                {

                    lblErrormsg.Text = string.Empty;

                    // Enlarges the form to fit the panel; btnCancel_Click undoes this with "DEC".
                    increased_decreased_Height("INC");
                    panelconverttodelivery.Visible = true;
                    btnView.Enabled = false;
                    btnSquareOff.Enabled = false;

                    // Convert controls are disabled while the panel is open so it cannot be
                    // reopened for another row midway.
                    EnableDisableConvert(false, disableBoth, string.Empty, string.Empty);
                    txtCTDClientId.Text = txtClientId.Text;
                    txtCTDProductID.Text = fpOpenPosition_Sheet1.Cells[fpOpenPosition_Sheet1.ActiveRowIndex, 3].Text.Trim();
                    // Kept in a field rather than a text box; btnOK_Click later writes it into the
                    // request header as the exchange id.
                    lsCTDExch = fpOpenPosition_Sheet1.Cells[fpOpenPosition_Sheet1.ActiveRowIndex, 1].Text.Trim();
                    txtCTDSecurityId.Text = fpOpenPosition_Sheet1.Cells[fpOpenPosition_Sheet1.ActiveRowIndex, 2].Text.Trim();
                    txtCTDDate.Text = fpOpenPosition_Sheet1.Cells[fpOpenPosition_Sheet1.ActiveRowIndex, 0].Text.Trim();
                    txtNetQty.Text = fpOpenPosition_Sheet1.Cells[fpOpenPosition_Sheet1.ActiveRowIndex, 10].Text.Trim();
                    // Keeps column 4 of the row in the instrument field as the panel opens.
                    instrument = fpOpenPosition_Sheet1.Cells[fpOpenPosition_Sheet1.ActiveRowIndex, 4].Text.Trim();
                    txtQuantityToBeConverted.Focus();
                }

            }
            catch (Exception exc)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.TRACE, "frmOpenPositions_btnConvert_Click", "", exc, "", clsConstantsEnums.EnumCriticality.High, clsConstantsEnums.EnumRespOutputColor.OTHER_ERROR, "", clsConstantsEnums.EnumRequestType.SYSTEM);
            }
        }

        /// <summary>
        /// Lets the user type quantities in shorthand: L appends five zeros, M six and T three, so
        /// "2" then L gives "200000". Nothing is appended when the box holds exactly "0".
        /// </summary>
        private void txtQuantityToBeConverted_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                lblErrormsg.Text = string.Empty;

                if (txtQuantityToBeConverted.Text.Trim() != "0")
                {
                    switch (e.KeyCode)
                    {
                        case Keys.L:

                            txtQuantityToBeConverted.Text = txtQuantityToBeConverted.Text + "00000";
                            // Moves the caret to the end so further typing continues after the
                            // appended zeros.
                            txtQuantityToBeConverted.Select(txtQuantityToBeConverted.Text.Length, txtQuantityToBeConverted.Text.Length);
                            break;

                        case Keys.M:

                            txtQuantityToBeConverted.Text = txtQuantityToBeConverted.Text + "000000";
                            txtQuantityToBeConverted.Select(txtQuantityToBeConverted.Text.Length, txtQuantityToBeConverted.Text.Length);
                            break;

                        case Keys.T:

                            txtQuantityToBeConverted.Text = txtQuantityToBeConverted.Text + "000";
                            txtQuantityToBeConverted.Select(txtQuantityToBeConverted.Text.Length, txtQuantityToBeConverted.Text.Length);
                            break;
                    }
                }
            }
            catch (Exception exc)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.TRACE, "frmOpenPositions", "txtQuantityToBeConverted_KeyDown", exc, "", clsConstantsEnums.EnumCriticality.High, clsConstantsEnums.EnumRespOutputColor.OTHER_ERROR, "", clsConstantsEnums.EnumRequestType.SYSTEM);
            }
        }

        /// <summary>
        /// Builds a conversion request from the panel fields, serializes it to bytes and sends it.
        /// Nothing is sent if validation fails. If any conversion or lookup throws, the exception
        /// is logged and nothing is sent.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            string outProductId = string.Empty;

            string inProdID = txtCTDProductID.Text.Trim();
            string inToProdId = cboToProduct.Text.Trim();

            try
            {
                // DATA VALIDATION
                if (validateCTDdetails())
                {

                    INT_EMARGIN_DELIVERY_CONVERT_REQ CTDstruct = new INT_EMARGIN_DELIVERY_CONVERT_REQ();
                    byte[] mobjBytes = null;
                    // The exchange is padded to six characters to fill the fixed-width header
                    // field.
                    CTDstruct.IntReqHeader.ExcgId = lsCTDExch.PadRight(6).ToCharArray();

                    CTDstruct.IntReqHeader.InternalTransCode = -5562;
                    // The message length is the marshalled size of the whole request struct, cast
                    // to Int16.
                    CTDstruct.IntReqHeader.MsgLength = (Int16)Marshal.SizeOf(typeof(INT_EMARGIN_DELIVERY_CONVERT_REQ));

                    CTDstruct.IntReqHeader.Segment = "E".PadRight(1).ToCharArray();
                    CTDstruct.IntReqHeader.SeqNo = 123;

                    CTDstruct.IntReqHeader.UserIdOrLogPktId = Convert.ToInt32(clsBALCommon.gobjclsLogin.UserId);
                    CTDstruct.IntReqHeader.UserTypeOrLogInfoType = Convert.ToString(clsBALCommon.gobjclsLogin.UserType).ToCharArray();

                    // Entity, client and security ids are right-padded to twelve characters for
                    // the fixed-width fields.
                    CTDstruct.EntityId = Convert.ToString(clsBALCommon.gobjclsLogin.EntityId).PadRight(12).ToCharArray();
                    CTDstruct.ClientId = txtCTDClientId.Text.Trim().PadRight(12).ToCharArray();
                    CTDstruct.SecurityId = txtCTDSecurityId.Text.Trim().PadRight(12).ToCharArray();

                    // Maps the displayed product text to its one-character code. If the text has
                    // no entry, outProductId stays null and the PadRight below throws, so the
                    // catch logs it and no request goes out.
                    clsConstantsEnums.ProductValues.TryGetValue(inProdID, out outProductId);
                    CTDstruct.ProductID = outProductId.PadRight(1).ToCharArray();

                    CTDstruct.AccType = 0;
                    // The date text is parsed, formatted as eight digits in year-month-day order
                    // and stored as that number.
                    CTDstruct.SettlementDate = Convert.ToDouble((Convert.ToDateTime(txtCTDDate.Text.Trim())).Date.ToString("yyyyMMdd"));

                    CTDstruct.Qty = Convert.ToDouble(txtQuantityToBeConverted.Text.Trim());

                    // BuySellIndicator gives the side of the held position, not the closing side:
                    // positive net quantity is "B", and zero or negative is "S".
                    string buySell = BuySellIndicator(Convert.ToDouble(txtNetQty.Text.Trim()));

                    CTDstruct.BuySellInd = buySell.PadRight(1).ToCharArray();
                    // Twiddle runs after every field is set and before RawSerialize, so the bytes
                    // sent are what it leaves.
                    CTDstruct.Twiddle();

                    mobjBytes = clsBALCommon.RawSerialize(CTDstruct);

                    btnOK.Enabled = true;

                    clsMain.gobjFrmMdi.SendDataToOrs(mobjBytes);
                }
            }
            catch (Exception exc)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.TRACE, "frmOpenPositions_btnOK_Click", "", exc, "", clsConstantsEnums.EnumCriticality.High, clsConstantsEnums.EnumRespOutputColor.OTHER_ERROR, "", clsConstantsEnums.EnumRequestType.SYSTEM);
            }
        }

        private bool validateCTDdetails()
        {
            lblErrormsg.Text = string.Empty;

            if (txtCTDClientId.Text == "")
            {
                lblErrormsg.Text = "ClientID cannot be Blank";
                return false;
            }

            if (txtCTDSecurityId.Text == "")
            {
                lblErrormsg.Text = "Symbol cannot be Blank";
                return false;
            }

            if (txtCTDProductID.Text == "")
            {
                lblErrormsg.Text = "ProductID cannot be Blank";
                return false;
            }

            if (txtCTDDate.Text == "")
            {
                lblErrormsg.Text = "Date cannot be Blank";
                return false;
            }

            if (txtNetQty.Text == "")
            {
                lblErrormsg.Text = "NetQty cannot be Blank";
                return false;
            }

            if (txtQuantityToBeConverted.Text == "")
            {
                lblErrormsg.Text = "Please enter Quantity to be converted";
                return false;
            }

            if (Convert.ToDouble(txtQuantityToBeConverted.Text.Trim()) == 0)
            {
                lblErrormsg.Text = "Please enter valid Quantity to be converted";
                txtQuantityToBeConverted.Focus();
                return false;
            }
            // The limit uses the absolute net quantity, so for net -100 a quantity of 100 passes
            // and 150 is rejected.
            if (Convert.ToDouble(txtQuantityToBeConverted.Text.Trim()) > Math.Abs(Convert.ToDouble(txtNetQty.Text.Trim())))
            {
                lblErrormsg.Text = "Quantity to be converted cannot be greater than Net Quantity";
                txtQuantityToBeConverted.Focus();
                return false;
            }
            return true;
        }

        /// <summary>
        /// Returns "B" only for a strictly positive quantity; zero and negative values both give
        /// "S".
        /// </summary>
        public string BuySellIndicator(double NetQty)
        {
            string lsBuySell = string.Empty;
            if (NetQty > 0)
            {
                return "B";
            }
            else
                return "S";
        }

        /// <summary>
        /// Closes the conversion panel, restores the form height and buttons, and clears the
        /// panel's input fields.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {

            // The net quantity is read before the try block, from the row that is active when
            // Cancel is pressed.
            int intNetQty = clsBALCommon.gobjclsFunction.ConvertToInt(fpOpenPosition_Sheet1.Cells[fpOpenPosition_Sheet1.ActiveRowIndex, dbNetQty].Text.Trim());

            try
            {
                panelconverttodelivery.Visible = false;
                increased_decreased_Height("DEC");

                // A zero net quantity leaves conversion disabled; otherwise one convert control is
                // re-enabled using the row's instrument and product.
                if (intNetQty == 0)
                {
                    EnableDisableConvert(false, disableBoth, fpOpenPosition_Sheet1.Cells[fpOpenPosition_Sheet1.ActiveRowIndex, 4].Text.Trim(), fpOpenPosition_Sheet1.Cells[fpOpenPosition_Sheet1.ActiveRowIndex, 3].Text.Trim());
                }
                else
                {
                    EnableDisableConvert(true, enableOne, fpOpenPosition_Sheet1.Cells[fpOpenPosition_Sheet1.ActiveRowIndex, 4].Text.Trim(), fpOpenPosition_Sheet1.Cells[fpOpenPosition_Sheet1.ActiveRowIndex, 3].Text.Trim());
                }

                btnSquareOff.Enabled = true;
                btnView.Enabled = true;
                btnOK.Enabled = true;

                txtCTDClientId.Text = string.Empty; ;
                txtCTDSecurityId.Text = string.Empty;
                txtCTDDate.Text = string.Empty;
                txtNetQty.Text = string.Empty;
                txtQuantityToBeConverted.Text = string.Empty;
                btnView.Focus();

            }
            catch (System.Exception excp)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.TRACE, "frmOpenPositions_btnCancel_Click", "", excp, "", clsConstantsEnums.EnumCriticality.High, clsConstantsEnums.EnumRespOutputColor.OTHER_ERROR, "", clsConstantsEnums.EnumRequestType.SYSTEM);
            }
        }

        /// <summary>
        /// Returns "N.A." for a blank or "0" date; any other value is returned as passed, without
        /// trimming.
        /// </summary>
        private string GetDate(string lsDate)
        {
            string tradingDate = string.Empty;
            if (lsDate.Trim() == "" || lsDate.Trim() == "0")
            {
                tradingDate = "N.A.";
            }
            else
            {
                tradingDate = lsDate;
            }
            return tradingDate;
        }

        private void txtClientId_Enter(object sender, EventArgs e)
        {
            try
            {
                // Selects the whole client id on focus so typing replaces it.
                txtClientId.SelectAll();
            }
            catch (System.Exception excp)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.TRACE, "frmOpenPositions", "txtClientId_Enter", excp, "", clsConstantsEnums.EnumCriticality.Low, clsConstantsEnums.EnumRespOutputColor.OTHER_ERROR, "", clsConstantsEnums.EnumRequestType.SYSTEM);

            }
        }

        /// <summary>
        /// Requests previous positions and disables the buttons until the response arrives. The
        /// response handler re-enables them on an error or an empty reply, but not when records
        /// arrive.
        /// </summary>
        private void btnConvertPrevPositions_Click(object sender, EventArgs e)
        {
            try
            {
                btnConvertPrevPositions.Enabled = false;
                btnSquareOff.Enabled = false;
                SendRequestForPrevPositionsRecords();
            }
            catch (System.Exception excp)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.TRACE, "frmOpenPositions", "btnConvertPrevPositions_Click", excp, "", clsConstantsEnums.EnumCriticality.High, clsConstantsEnums.EnumRespOutputColor.OTHER_ERROR, "", clsConstantsEnums.EnumRequestType.SYSTEM);
            }
        }

        
        /// <summary>
        /// Handles the previous-positions response from the socket layer. When called off the UI
        /// thread, it posts itself back through BeginInvoke and returns, so all control updates run
        /// on the UI thread.
        /// </summary>
        void mobjSocketLayer_TC_INT_DRV_CUMM_POSITION_RESP(byte[] data)
        {
            if (InvokeRequired)
            {
                this.BeginInvoke(new PopulateOpenPositionResp(mobjSocketLayer_TC_INT_DRV_CUMM_POSITION_RESP), new object[] { data });
                return;
            }

            try
            {
                INT_DRV_CUMM_POSITION_RESP clsDrvCommPositionResp = new INT_DRV_CUMM_POSITION_RESP();

                clsDrvCommPositionResp = StructureFactory<INT_DRV_CUMM_POSITION_RESP>.GetStructure(data);
                // The struct is twiddled after parsing and before any field is read.
                clsDrvCommPositionResp.Twiddle();

                if (clsDrvCommPositionResp.IntRespHeader.ErrorId != 0)
                {
                    // The numeric error id is shown raw and the disabled buttons are re-enabled so
                    // the user can retry.
                    lblErrormsg.Text = "The Error Id is" + clsDrvCommPositionResp.IntRespHeader.ErrorId.ToString();

                    btnConvertPrevPositions.Enabled = true;
                    btnView.Enabled = true;
                    btnSquareOff.Enabled = true;

                    return;
                }

                if (clsDrvCommPositionResp.IntRespHeader.ErrorId == 0 && clsDrvCommPositionResp.NoOfRecords == 0)
                {
                    lblErrormsg.Text = "No records found";
                    btnConvertPrevPositions.Enabled = true;
                    btnView.Enabled = true;
                    btnSquareOff.Enabled = true;
                    return;
                }

                // "D" records only accumulate; a "T" record is also added to the list and triggers
                // the display. Other DataType values are ignored.
                if (clsBALCommon.gobjclsFunction.getString(clsDrvCommPositionResp.DataType) == "D")
                {
                    lstDrvCommPosition.Add(clsDrvCommPositionResp);
                }
                else if (clsBALCommon.gobjclsFunction.getString(clsDrvCommPositionResp.DataType) == "T")
                {
                    lstDrvCommPosition.Add(clsDrvCommPositionResp);

                    // Closes any result form still open so only one exists, then replaces it with
                    // a new one built on the same socket layer.
                    if (clsMain.gobjFrmMdi.gobjfrmConvertPrevPositions != null && !clsMain.gobjFrmMdi.gobjfrmConvertPrevPositions.IsDisposed)
                    {
                        clsMain.gobjFrmMdi.gobjfrmConvertPrevPositions.Close();
                    }


                    clsMain.gobjFrmMdi.gobjfrmConvertPrevPositions = new frmConvertPrevPositions(mobjSocketLayer);

                    // The new form receives the whole accumulated list, including the "T" record
                    // itself.
                    clsMain.gobjFrmMdi.gobjfrmConvertPrevPositions.PopulateToSpread(lstDrvCommPosition);

                    // Owned by this form, centred on screen and kept out of the taskbar.
                    clsMain.gobjFrmMdi.gobjfrmConvertPrevPositions.Owner = this;
                    clsMain.gobjFrmMdi.gobjfrmConvertPrevPositions.StartPosition = FormStartPosition.CenterScreen;
                    clsMain.gobjFrmMdi.gobjfrmConvertPrevPositions.ShowInTaskbar = false;
                    clsMain.gobjFrmMdi.gobjfrmConvertPrevPositions.Show();

                }
            }
            catch (Exception excp)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.TRACE, "frmOpenPositions_mobjSocketLayer_TC_INT_DRV_CUMM_POSITION_RESP", "", excp, "", clsConstantsEnums.EnumCriticality.High, clsConstantsEnums.EnumRespOutputColor.OTHER_ERROR, "", clsConstantsEnums.EnumRequestType.SYSTEM);
            }
        }
    }
}
