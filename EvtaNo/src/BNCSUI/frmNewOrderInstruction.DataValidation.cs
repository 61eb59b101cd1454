/*
 * Checks the new or edited order-instruction form before it is sent, in a fixed order: quantity
 * limit, security, lot size, price, client custodian and type, dealer, client, product, stop
 * orders, trigger price, and for edits the changed fields and the executed quantity. The first
 * failed check writes lblErrMessage, usually focuses the field at fault, and returns false. Along
 * the way it stores the resolved security tokens in _tokenid and _tokenid2, may set GrabOI, and
 * calls MinMktLotPopulation to fill minLot. The security check must come before the lot check,
 * because the lot lookup reads _tokenid.
 */
using System;
using System.Data;
using System.Windows.Forms;
using RaldeVia.MiraVex;
using RaldeVia.DrataVex.MarketWatch;
using RaldeVia.FenreNor;
using RaldeVia.BRAVERELComponentLayer.ExtendedControls;
using EnumOIValues = RaldeVia.MiraVex.clsConstantsEnums.EnumOIValues;

namespace EvtaNo.BNCSUI
{
    public partial class frmNewOrderInstruction : Form
    {
        /// <summary>
        /// Returns true only when every check passes. Apart from the message and focus, it also
        /// changes _tokenid, _tokenid2, minLot and possibly GrabOI.
        /// </summary>
        private bool ValidateData()
        {
            // Stays false until the last lines, so every early return reports failure.
            bool functionReturnValue = false;
            double dblTriggerPrice;
            double dblPrice;
            string strTokenId = string.Empty;

            string strExchange = string.Empty;

            double dQty;

            DataTable DtOI;
            string strSQL = string.Empty;

            // The quantity is parsed once here. It may later be scaled by the market lot, and it
            // is then compared with the executed quantity in edit mode.
            dQty = clsBALCommon.gobjclsFunction.ConvertToDouble(txtQuantity.Text);
            // 2147483647 is int.MaxValue. Larger quantities are rejected here.
            if (dQty > 2147483647)
            {
                lblErrMessage.Text = "Quantity cannot be more than 2147483647";
                txtQuantity.Focus();
                return functionReturnValue;
            }
            #region Security validation

            // "ALL" is resolved to NSE only for the spread path. The non-spread "ALL" path below
            // tries NSE and then BSE on its own.
            if (cboExchange.Text == "ALL")
            {
                strExchange = "NSE";
            }
            else
            {
                strExchange = cboExchange.Text.ToString();
            }

            // A spread ("SS") has two legs. The same security is validated once with the
            // date-picker expiry and once with cboExpiryDate2. strTokenId is passed by ref to both
            // calls, so it is copied into _tokenid before the second call overwrites it.
            if (cboMktType.Text == "SS")
            {

                bool blnTemp = clsBALCommon.gobjclsFunction.ValidateSecurity(txtSecurity.Text, cboInstrument.Text, dtpExpiryDate.Text, cboOptType.Text, txtStrikePrice.Text, strExchange, ref strTokenId);
                if (blnTemp == false)
                {
                    lblErrMessage.Text = "Please Enter Valid Security";
                    txtSecurity.Focus();
                    return functionReturnValue;
                }
                _tokenid = strTokenId;

                blnTemp = clsBALCommon.gobjclsFunction.ValidateSecurity(txtSecurity.Text, cboInstrument.Text, cboExpiryDate2.Text, cboOptType.Text, txtStrikePrice.Text, strExchange, ref strTokenId);
                if (blnTemp == false)
                {
                    lblErrMessage.Text = "Please Enter Valid Security";
                    txtSecurity.Focus();
                    return functionReturnValue;
                }
                _tokenid2 = strTokenId;


                // The second expiry is rebuilt as zero-padded day/month/year. For example, day 5
                // and month 3 give "05/03/" followed by the four-digit year. Convert.ToDateTime
                // throws a FormatException if cboExpiryDate2 holds text it cannot parse as a date.
                blnTemp = clsBALCommon.gobjclsFunction.ValidateSpreadSecurity(txtSecurity.Text, cboInstrument.Text,
                       dtpExpiryDate.Text,
                               Convert.ToDateTime(cboExpiryDate2.Text).Day.ToString("00") + "/" + Convert.ToDateTime(cboExpiryDate2.Text).Month.ToString("00") + "/" + Convert.ToDateTime(cboExpiryDate2.Text).Year.ToString()

                       , strExchange);
                if (blnTemp == false)
                {
                    lblErrMessage.Text = "Please Enter Valid Spread Security";
                    txtSecurity.Focus();
                    return functionReturnValue;
                }

            }
            else
            {

                // With "ALL" selected, NSE is tried first and BSE only if NSE fails. The token
                // kept is the one from whichever call succeeded.
                if (cboExchange.Text == "ALL")
                {
                    bool blnTemp = clsBALCommon.gobjclsFunction.ValidateSecurity(txtSecurity.Text, cboInstrument.Text, dtpExpiryDate.Text, cboOptType.Text, txtStrikePrice.Text, "NSE", ref strTokenId);
                    if (blnTemp == false)
                    {
                        blnTemp = clsBALCommon.gobjclsFunction.ValidateSecurity(txtSecurity.Text, cboInstrument.Text, dtpExpiryDate.Text, cboOptType.Text, txtStrikePrice.Text, "BSE", ref strTokenId);
                        if (blnTemp == false)
                        {
                            lblErrMessage.Text = "Please Enter Valid Security";
                            txtSecurity.Focus();
                            return functionReturnValue;
                        }
                    }
                }
                else
                {
                    bool blnTemp = clsBALCommon.gobjclsFunction.ValidateSecurity(txtSecurity.Text, cboInstrument.Text, dtpExpiryDate.Text, cboOptType.Text, txtStrikePrice.Text, strExchange, ref strTokenId);
                    if (blnTemp == false)
                    {
                        lblErrMessage.Text = "Please Enter Valid Security";
                        txtSecurity.Focus();
                        return functionReturnValue;
                    }
                }
                // Only _tokenid is set on the non-spread paths. _tokenid2 keeps whatever value it
                // held before.
                _tokenid = strTokenId;

            }
            #endregion

            #region Quantity Validation

            // The lot checks apply only to non-equity instruments. Equity quantities only need to
            // be non-zero.
            if (cboInstrument.Text != "EQUITY")
            {
                // Fills minLot, the lot size used in the modulo test below.
                MinMktLotPopulation();
                // Empty and zero quantities are rejected before the modulo test. Otherwise 0 %
                // minLot = 0 would pass as a valid multiple.
                if (txtQuantity.Text == string.Empty || clsBALCommon.gobjclsFunction.ConvertToDouble(txtQuantity.Text) == 0)
                {
                    lblErrMessage.Text = "Please Enter Valid Quantity";
                    txtQuantity.Focus();
                    return functionReturnValue;
                }
                // dQty holds the parsed quantity, and a decimal part leaves a remainder here. minLot
                // is filled in by MinMktLotPopulation on the line above.
                if ((dQty % minLot) != 0)
                {
                    // With UserDrvOILot at 0, the quantity must be a whole multiple of the lot.
                    // For example, with minLot 50, a quantity of 120 leaves 120 % 50 = 20 and is
                    // rejected, while 150 passes.
                    if (clsBALCommon.gobjclsVariable.UserDrvOILot == 0)
                    {
                        lblErrMessage.Text = "Enter Quantity in mutiples of lot size : " + minLot.ToString();
                        txtQuantity.Focus();
                        return functionReturnValue;
                    }
                    else if (clsBALCommon.gobjclsVariable.UserDrvOILot == 1 && cboInstrument.Text != "EQUITY")
                    {
                        // With UserDrvOILot at 1, a quantity that is not a lot multiple is read as
                        // a number of lots. The market lot comes from SECURITY_EXCH_MAP for the
                        // token resolved above. For any other UserDrvOILot value, such a quantity
                        // passes unchanged.
                        strSQL = "select MKT_LOT from SECURITY_EXCH_MAP where SEM_EXCH_SECURITY_ID = '" + _tokenid + "'";
                        DataTable dt = clsBALCommon.gobjclsFunction.ExecuteReaderMasters(strSQL);
                        if (dt != null && dt.Rows.Count > 0)
                        {
                            // For example, an entered 3 with MKT_LOT 50 makes dQty 150. Only dQty
                            // changes; txtQuantity still shows 3.
                            dQty = dQty * (clsBALCommon.gobjclsFunction.ConvertToInt(dt.Rows[0]["MKT_LOT"].ToString()));
                        }
                        else
                        {
                            // If no master row is found, validation fails without writing a new
                            // message, so lblErrMessage keeps whatever it already held.
                            return functionReturnValue;
                        }
                    }

                }


            }

            // Runs for all instruments, so equity orders, which skipped the block above, still
            // need a non-zero quantity.
            if (txtQuantity.Text == string.Empty || clsBALCommon.gobjclsFunction.ConvertToDouble(txtQuantity.Text) == 0)
            {
                lblErrMessage.Text = "Enter Valid Quantity";
                txtQuantity.Focus();
                return functionReturnValue;
            }
            #endregion

            #region Price Validation
            // Order types _cd and _remark skip every price check.
            if ((!(cboOIType.Text == _cd)) && (!(cboOIType.Text == _remark)))
            {
                if (txtPrice.Text == string.Empty)
                {
                    // An empty price is rejected only for stop-limit and limit types. Other types
                    // may leave the price blank.
                    if ((cboOIType.Text == _stopLimit) | (cboOIType.Text == _limit))
                    {
                        lblErrMessage.Text = "Enter price";
                        txtPrice.Focus();
                        return functionReturnValue;
                    }
                }
                else if (txtPrice.Text != _market)
                {
                    // A price equal to the _market text is not checked numerically. Otherwise zero
                    // is rejected except for spreads, and anything from 100000 up is rejected:
                    // 99999.95 passes but 100000 fails. The bad price is also cleared from the
                    // box.
                    if (((clsBALCommon.gobjclsFunction.ConvertToDouble(txtPrice.Text) == 0) && (!(cboMktType.Text == "SS"))) || clsBALCommon.gobjclsFunction.ConvertToDouble(txtPrice.Text) >= 100000)
                    {
                        lblErrMessage.Text = "Invalid price";
                        txtPrice.Text = string.Empty;
                        txtPrice.Focus();
                        return functionReturnValue;
                    }
                }
            }
            #endregion
            #region Check Custodian for client is avilable for DRV OI
            // Runs only for non-equity orders with NSE chosen explicitly, so "ALL" skips it. If
            // the client has no CLIENT_MASTER row, nothing is checked here.
            if (cboInstrument.Text != "EQUITY" && cboExchange.Text == "NSE")
            {
                strSQL = "select NSE_Drv_Custodian_Id,cm_client_type from CLIENT_MASTER where CM_ENTITY_ID = '" + txtClientId.Text.Replace("'", "''") + "'";
                DtOI = clsBALCommon.gobjclsorderBlotter.GetResultBulkOI(strSQL);
                if (DtOI != null && DtOI.Rows.Count > 0)
                {
                    if (DtOI.Rows[0]["cm_client_type"].ToString() == "FI")
                    {
                        // DBNull.ToString() returns an empty string, so a database null custodian
                        // is caught by the empty-string test.
                        if (DtOI.Rows[0]["NSE_Drv_Custodian_Id"] == null || DtOI.Rows[0]["NSE_Drv_Custodian_Id"].ToString() == string.Empty)
                        {

                            // The message is appended rather than replaced and tagged with the OI
                            // number, so text already in lblErrMessage is kept on the lines above
                            // it.
                            if (lblErrMessage.Text == string.Empty)
                            {
                                lblErrMessage.Text = "OI Number : " + txtOINumber.Text + " Error : NSE DRV custodian not found for client ID:" + txtClientId.Text;
                            }
                            else
                            {
                                lblErrMessage.Text = lblErrMessage.Text + Environment.NewLine + "OI Number : " + txtOINumber.Text + " Error : NSE DRV custodian not found for client ID:" + txtClientId.Text;
                            }
                            return functionReturnValue;
                        }
                    }
                    else if (DtOI.Rows[0]["cm_client_type"] != null && DtOI.Rows[0]["cm_client_type"].ToString() == "NR")
                    {
                        if (lblErrMessage.Text == string.Empty)
                        {
                            lblErrMessage.Text = "OI Number : " + txtOINumber.Text + " Error : NRI clients can not place DRV Order Instruction.";
                        }
                        else
                        {
                            lblErrMessage.Text = lblErrMessage.Text + Environment.NewLine + "OI Number : " + txtOINumber.Text + " Error : NRI clients can not place DRV Order Instruction.";
                        }
                        return functionReturnValue;
                    }
                }
            }
            #endregion

            #region Dealer Validation
            // GrabOI on gobjclsVariable is a shared flag, separate from the form's own GrabOI
            // field that is set below.
            if (clsBALCommon.gobjclsVariable.GrabOI == true)
            {
                // A blank or "0" dealer is accepted only for a head user ('H') in group-sales
                // mode. In that case the form's GrabOI is set, which exempts it from the dealer-id
                // check further down. Every other mode rejects it, with the message worded by
                // mode.
                if (txtDealer.Text.Trim() == string.Empty || txtDealer.Text.Trim() == "0")
                {
                    if (clsBALCommon.gobjclsLogin.UserType == 'H' && clsBALCommon.gobjclsVariable.OIValues ==
                        EnumOIValues.eGROUPSALES)
                    {
                        GrabOI = true;
                    }
                    else
                    {
                        if (clsBALCommon.gobjclsVariable.OIValues == EnumOIValues.eNEWTL ||
                            clsBALCommon.gobjclsVariable.OIValues == EnumOIValues.eGROUPTL || clsBALCommon.gobjclsVariable.OIValues==EnumOIValues.eSALESEDIT)
                        {
                            lblErrMessage.Text = "  Invalid sales trader Id";
                        }
                        else
                        {
                            lblErrMessage.Text = " Invalid dealer Id";
                        }
                        txtDealer.Focus();
                        return functionReturnValue;
                    }
                }
                else if (txtDealer.Text != string.Empty)
                {
                    // The user type is checked against the string "H" here, not against
                    // gobjclsLogin.UserType as in the branch above.
                    if (clsVariables.gstrUserType == 'H'.ToString())
                    {
                        if (clsBALCommon.gobjclsVariable.OIValues == EnumOIValues.eNEWTL ||
                            clsBALCommon.gobjclsVariable.OIValues == EnumOIValues.eGROUPTL)
                        {
                            // In the new or group sales-trader modes, the new id must differ from
                            // the login id, compared as integers.
                            if (clsBALCommon.gobjclsFunction.ConvertToInt(txtDealer.Text) == int.Parse(clsBALCommon.gobjclsVariable.LoginID))
                            {
                                lblErrMessage.Text = "New sales trader Id can not be same as old sales trader Id";
                                return functionReturnValue;
                            }
                        }

                        // In new-group mode, the new dealer must differ from mlDealerId, the
                        // dealer already held by the form.
                        if (clsBALCommon.gobjclsVariable.OIValues == EnumOIValues.eNEWGROUP)
                        {
                            if (clsBALCommon.gobjclsFunction.ConvertToInt(mlDealerId) ==
                                clsBALCommon.gobjclsFunction.ConvertToInt(txtDealer.Text))
                            {
                                lblErrMessage.Text = "New dealer Id can not be same as old dealer Id";
                                return functionReturnValue;
                            }
                        }
                    }
                }
            }
            // The same head-user comparisons run again whenever the dealer id validates, whether
            // or not the shared GrabOI flag is set.
            if (clsBALCommon.gobjclsValidation.ValidateDealerId(txtDealer.Text) && txtDealer.Text != string.Empty)
            {

                if (clsVariables.gstrUserType == 'H'.ToString())
                {
                    if (clsBALCommon.gobjclsVariable.OIValues == EnumOIValues.eNEWTL ||
                        clsBALCommon.gobjclsVariable.OIValues == EnumOIValues.eGROUPTL)
                    {
                        if (clsBALCommon.gobjclsFunction.ConvertToInt(txtDealer.Text) == int.Parse(clsBALCommon.gobjclsVariable.LoginID))
                        {
                            lblErrMessage.Text = "New sales trader Id can not be same as old sales trader Id";
                            return functionReturnValue;
                        }
                    }
                    if (clsBALCommon.gobjclsVariable.OIValues == EnumOIValues.eNEWGROUP)
                    {
                        if (clsBALCommon.gobjclsFunction.ConvertToInt(mlDealerId) ==
                            clsBALCommon.gobjclsFunction.ConvertToInt(txtDealer.Text))
                        {
                            lblErrMessage.Text = "New dealer Id can not be same as old dealer Id";
                            return functionReturnValue;
                        }
                    }
                }
            }
            // Unless the group-sales branch above set the form's GrabOI, the dealer id must pass
            // ValidateDealerId. The message is worded for sales traders in the TL and sales-edit
            // modes.
            if (GrabOI == false)
            {
                if (!clsBALCommon.gobjclsValidation.ValidateDealerId(txtDealer.Text))
                {
                    if (clsBALCommon.gobjclsVariable.OIValues == EnumOIValues.eNEWTL ||
                        clsBALCommon.gobjclsVariable.OIValues == EnumOIValues.eGROUPTL || clsBALCommon.gobjclsVariable.OIValues==EnumOIValues.eSALESEDIT)
                    {
                        lblErrMessage.Text = "  Invalid sales trader Id";
                    }
                    else
                    {
                        lblErrMessage.Text = " Invalid dealer Id";
                    }
                    txtDealer.Focus();
                    return functionReturnValue;
                }
            }
            #endregion

            #region client Validation
            // The client id is validated together with the pro/client selection.
            if (!clsBALCommon.gobjclsValidation.ValidateClient(txtClientId.Text, cboProCli.Text))
            {
                lblErrMessage.Text = "Enter Valid Client Id";
                txtClientId.Focus();
                return functionReturnValue;
            }
            #endregion

            #region ProductType Validation
            // The product is only required to be non-empty here; its value is not checked.
            if (cboProduct.Text == string.Empty)
            {
                lblErrMessage.Text = "Please Enter Valid Product Type";
                cboProduct.Focus();
                return functionReturnValue;
            }
            #endregion


            #region NSE Related OrderType Validation
            // Stop orders are refused outright when NSE is chosen explicitly.
            if (cboOIType.Text == _stop && cboExchange.Text == "NSE")
            {
                lblErrMessage.Text = "Stop Orders are allowed at MKT price in NSE only";
                return functionReturnValue;
            }
            #endregion

            // For stop-limit orders, a buy needs trigger ≤ price and any other side needs trigger
            // ≥ price. For example, a buy at 100 with trigger 101 fails, and a sell at 100 with
            // trigger 99 fails. TryParse leaves 0 for text it cannot parse, so a blank trigger
            // passes a buy check and fails a sell with a positive price.
            if (cboOIType.Text == _stopLimit)
            {
                double.TryParse(txtTriggerPrice.Text, out dblTriggerPrice);
                double.TryParse(txtPrice.Text, out dblPrice);
                // Only the upper-cased side equal to _buy takes the buy rule. Every other side
                // text takes the sell rule.
                if (cboSide.Text.ToUpper() == _buy)
                {
                    if (dblTriggerPrice > dblPrice)
                    {
                        lblErrMessage.Text = "Trigger price cannot be greater than Order price for SL buy";
                        txtTriggerPrice.Focus();
                        return functionReturnValue;
                    }
                }
                else
                {
                    if (dblTriggerPrice < dblPrice)
                    {
                        lblErrMessage.Text = "Trigger price cannot be lesser than Order price for SL sell";
                        txtTriggerPrice.Focus();
                        return functionReturnValue;
                    }
                }
            }

            #region Updation
            // In edit mode, a request that changes nothing is refused, and the quantity may not
            // fall below what has already executed.
            if (clsBALCommon.gobjclsVariable.OIValues == EnumOIValues.eEDIT)
            {
                double dblOINumber = clsBALCommon.gobjclsFunction.ConvertToDouble(txtOINumber.Text);
                // Both blotter lookups use the OI number parsed from the form.
                BlotterQuantity objBlotterQty = clsMain.gobjFrmMdi.gobjfrmBlotter.GetBlotterQuantity(dblOINumber);
                string strCarryForward = clsMain.gobjFrmMdi.gobjfrmBlotter.GetBlotterSnapShot(dblOINumber).CarryForward;

                // The edit counts as "unchanged" only if order type, quantity text and dealing
                // instruction all match the snapshot and the carry-forward box matches the stored
                // Y/N. Matching uses strings, so a stored 10 against an entered "10.0" counts as a
                // change.
                if (SnapShot.OrderType == cboOIType.Text)
                {
                    if (SnapShot.Quantity.ToString() == txtQuantity.Text)
                    {

                        if (SnapShot.OIB_DEALING_INSTRUCTION == txtDealingInstruction.Text)
                        {
                            // If the stored carry-forward is neither "Y" nor "N", this
                            // unchanged-request check is skipped entirely.
                            if (strCarryForward == "Y")
                            {
                                if (chkCarryForward.Checked)
                                {
                                    // A market order with every field above unchanged is refused
                                    // without looking at price. Other types are refused only if
                                    // the price text also matches.
                                    if (SnapShot.OrderType == _market)
                                    {
                                        lblErrMessage.Text = "Please Modify some Values before Sending Request";
                                        txtQuantity.Focus();
                                        return functionReturnValue;
                                    }
                                    else if (SnapShot.Price.ToString() == txtPrice.Text)
                                    {
                                        lblErrMessage.Text = "Please Modify some Values before Sending Request";
                                        txtQuantity.Focus();
                                        return functionReturnValue;
                                    }
                                }
                            }
                            else if (strCarryForward == "N")
                            {
                                if (!chkCarryForward.Checked)
                                {
                                    if (SnapShot.OrderType == _market)
                                    {
                                        lblErrMessage.Text = "Please Modify some Values before Sending Request";
                                        txtQuantity.Focus();
                                        return functionReturnValue;
                                    }
                                    else if (SnapShot.Price.ToString() == txtPrice.Text)
                                    {
                                        lblErrMessage.Text = "Please Modify some Values before Sending Request";
                                        txtQuantity.Focus();
                                        return functionReturnValue;
                                    }
                                }
                            }
                        }
                    }
                }
                // An OIB_ID of 0 is taken as no blotter quantity record, and the executed-quantity
                // check is skipped. dQty here may already be scaled by the market lot.
                if (objBlotterQty.OIB_ID != 0)
                {
                    if (dQty < objBlotterQty.ExecutedQuantity)
                    {
                        lblErrMessage.Text = "Quantity can not be less than executed quantity";
                        txtQuantity.Focus();
                        return functionReturnValue;

                    }
                }
            }
            #endregion
            // Reached only after every section above has passed.
            functionReturnValue = true;
            return functionReturnValue;
        }
    }
}
