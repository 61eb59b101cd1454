/*
 * Validates and sends a pair of simultaneous orders (two legs) entered on this form.
 * ValidateSimultaneousOrder checks both legs' quantities, lot multiples, prices, strike prices,
 * BSE price bands, clients and custodians against the master tables, and stops at the first
 * failure, which it writes to lblErrMsg. The KeyDown handler sends the pair when Control is
 * pressed, but only while _CheckOrder is true and lblErrMsg still shows the confirmation prompt.
 * It does this by calling FireSimultaineousOrders, which submits the legs in an order set by
 * rdoSentToExch, locks the entry buttons and starts tmrSimultaneous. The methods share lblErrMsg,
 * _CheckOrder, _DualResponceCalled and _NoofOrdsSameExchSent.
 */
#region Namespace References
using System;
using System.Windows.Forms;
using System.Data;
using FarPoint.Win.Spread;
using RaldeVia.MiraVex;
using RaldeVia.BRAVERELComponentLayer;
using RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure;
using System.Net.Sockets;
using Microsoft.VisualBasic.CompilerServices;
using RaldeVia.BRAVERELComponentLayer.ExtendedControls;
#endregion
namespace EvtaNo.BNCSUI
{
    public partial class frmSimultaneousOrderEntry : System.Windows.Forms.Form
    {
        #region Functions

        /// <summary>
        /// Makes user text fit inside a single-quoted SQL literal by doubling each quote, so "A'B"
        /// becomes "A''B" and the literal cannot end early. A null value yields an empty string, so
        /// the query then matches an empty id.
        /// </summary>
        private static string EscapeSqlLiteral(string value)
        {
            return value == null ? string.Empty : value.Replace("'", "''");
        }

        /// <summary>
        /// Checks both legs of the simultaneous order against the form fields and the master
        /// tables. It stops at the first failure, shows that failure in lblErrMsg and usually
        /// focuses the offending box. It returns true only when every check passes. Any exception
        /// is logged and the result is false, so an order is never treated as valid after an error.
        /// securityId and securityId1 are the legs' exchange security ids, for the lot checks.
        /// </summary>
        private bool ValidateSimultaneousOrder(string securityId, string securityId1)
        {
            // The result starts as false, so each early return below reports failure. Only the
            // final assignment after every check turns it true.
            bool functionReturnValue = false;
            DataTable rs;
            string strSQL;
            // Holds CM_CLIENT_TYPE from the client lookups. The custodian rules further down
            // branch on it ("NC" or "FI"); any other value, or empty, skips the custodian checks
            // that depend on it.
            string clientType = string.Empty;
            try
            {
                #region First Order Validation
                // The quantity checks run in this order: blank, then zero, then not numeric. A
                // blank box never reaches the numeric conversions.
                if (txtQty.Text == string.Empty)
                {
                    lblErrMsg.Text = " Quantity can not be blank";
                    txtQty.Focus();
                    return functionReturnValue;
                }
                if (clsBALCommon.gobjclsFunction.ConvertToDouble(txtQty.Text) == 0)
                {
                    lblErrMsg.Text = "Qty should not be zero";
                    txtQty.Focus();
                    return functionReturnValue;
                }
                double _Qty;
                // TryParse writes into _Qty, but the lot checks below read the quantity again
                // rather than rely on this value.
                if (double.TryParse(txtQty.Text, out _Qty) == false)
                {
                    lblErrMsg.Text = "Enter a valid quantity";
                    txtQty.Text = "";
                    txtQty.Focus();
                    return functionReturnValue;
                }
                if (cboProduct.Text == string.Empty)
                {
                    lblErrMsg.Text = "Product ID cannot be empty.";
                    return functionReturnValue;
                }
                if (cboProduct1.Text == String.Empty)
                {
                    lblErrMsg.Text = "Product ID cannot be empty.";
                    return functionReturnValue;
                }
                // Lot-size rules apply only to non-equity instruments. The lot is looked up by the
                // leg's exchange security id; when no row is found, the quantity passes.
                if (cboInstrument.Text != "EQUITY")
                {
                    // The lookup is parameterised by the leg's exchange security id and the leg's
                    // exchange. Only the first returned row's MKT_LOT is used.
                    strSQL = "Select mkt_lot from SECURITY_EXCH_MAP where SEM_EXCH_SECURITY_ID = @SecurityId and SEM_EXM_EXCH_ID = @Exchange";
                    object[] lotParameters = { securityId, cboExchange.Text };
                    rs = clsBALCommon.gobjclsFunction.ExecuteReaderMasters("SimultaneousMktLot", strSQL, ref lotParameters);
                    if ((rs != null && rs.Rows.Count > 0))
                    {
                        // At this point txtQty is known to be non-blank, so the empty-string
                        // fallback to 0 is not reached on this path.
                        _Qty = txtQty.Text == "" ? 0 : clsBALCommon.gobjclsFunction.ConvertToDouble(txtQty.Text);
                        // The quantity must be an exact multiple of the lot. For example, with a
                        // lot of 50, a quantity of 150 gives 150 % 50 = 0 and passes, while 120
                        // gives 20 and fails. With a lot of 0 the double remainder is NaN, which
                        // is not 0, so the check fails.
                        if (_Qty % clsBALCommon.gobjclsFunction.ConvertToDouble(rs.Rows[0]["MKT_LOT"].ToString()) != 0)
                        {
                            lblErrMsg.Text = "Order Qty: " + _Qty.ToString() + " is not Regular Lot(RL), RL is " + rs.Rows[0]["MKT_LOT"].ToString();
                            txtQty.Focus();
                            return functionReturnValue;
                        }
                        // The disclosed quantity is optional: blank or 0 skips the lot check.
                        // Otherwise it must also be a multiple of the lot, so with a lot of 50, 75
                        // fails and 100 passes.
                        _Qty = txtDQQty.Text == "" ? 0 : clsBALCommon.gobjclsFunction.ConvertToDouble(txtDQQty.Text);
                        if (_Qty != 0 && _Qty % clsBALCommon.gobjclsFunction.ConvertToDouble(rs.Rows[0]["MKT_LOT"].ToString()) != 0)
                        {
                            lblErrMsg.Text = " Disclosed Qty: " + _Qty.ToString() + " is not Regular Lot(RL), RL is " + rs.Rows[0]["MKT_LOT"].ToString();
                            txtDQQty.Focus();
                            return functionReturnValue;
                        }

                    }
                }
                #endregion
                #region Second Order Validation

                // The second leg repeats the same blank, zero and numeric checks on its own boxes.
                // It reuses _Qty as a scratch value.
                if (txtQty1.Text == string.Empty)
                {
                    lblErrMsg.Text = " Quantity can not be blank";
                    txtQty1.Focus();
                    return functionReturnValue;
                }
                if (clsBALCommon.gobjclsFunction.ConvertToDouble(txtQty1.Text) == 0)
                {
                    lblErrMsg.Text = "Qty should not be zero";
                    txtQty1.Focus();
                    return functionReturnValue;
                }
                if (double.TryParse(txtQty1.Text, out _Qty) == false)
                {
                    lblErrMsg.Text = "Enter a valid quantity";
                    txtQty1.Text = "";
                    txtQty1.Focus();
                    return functionReturnValue;
                }
                // The second leg's lot is looked up with its own security id (securityId1) and its
                // own exchange box. Its instrument may therefore differ from the first leg's.
                if (cboInstrument1.Text != "EQUITY")
                {
                    strSQL = "Select mkt_lot from SECURITY_EXCH_MAP where SEM_EXCH_SECURITY_ID = @SecurityId and SEM_EXM_EXCH_ID = @Exchange";
                    object[] lotParameters = { securityId1, cboExchange1.Text };
                    rs = clsBALCommon.gobjclsFunction.ExecuteReaderMasters("SimultaneousMktLot", strSQL, ref lotParameters);
                    if ((rs != null && rs.Rows.Count > 0))
                    {
                        _Qty = txtQty1.Text == "" ? 0 : clsBALCommon.gobjclsFunction.ConvertToDouble(txtQty1.Text);
                        if (_Qty % clsBALCommon.gobjclsFunction.ConvertToDouble(rs.Rows[0]["MKT_LOT"].ToString()) != 0)
                        {
                            lblErrMsg.Text = "Order Qty: " + _Qty.ToString() + " is not Regular Lot(RL), RL is " + rs.Rows[0]["MKT_LOT"].ToString();
                            txtQty1.Focus();
                            return functionReturnValue;
                        }
                        _Qty = txtDQQty1.Text == "" ? 0 : clsBALCommon.gobjclsFunction.ConvertToDouble(txtDQQty1.Text);
                        if (_Qty != 0 && _Qty % clsBALCommon.gobjclsFunction.ConvertToDouble(rs.Rows[0]["MKT_LOT"].ToString()) != 0)
                        {
                            lblErrMsg.Text = " Disclosed Qty: " + _Qty.ToString() + " is not Regular Lot(RL), RL is " + rs.Rows[0]["MKT_LOT"].ToString();
                            txtDQQty1.Focus();
                            return functionReturnValue;
                        }
                    }
                }


                #endregion
                #region Primary Price Validation
                // A blank price stops validation without moving focus. The later price checks
                // leave the box cleared and focused.
                if (txtPrice.Text == string.Empty)
                {
                    lblErrMsg.Text = " Price can not be blank";
                    return functionReturnValue;
                }
                double _price;
                if (txtPrice.Text == "MKT")
                {
                    if (double.TryParse(txtPrice.Text, out _price) == false && txtPrice.Text != "MKT")
                    {
                        lblErrMsg.Text = "Enter a valid price";
                        txtPrice.Text = "";
                        txtPrice.Focus();
                        return functionReturnValue;
                    }
                }
                else if (txtPrice.Text == "MLT")
                {
                    if (double.TryParse(txtPrice.Text, out _price) == false && txtPrice.Text != "MLT")
                    {
                        lblErrMsg.Text = "Enter a valid price";
                        txtPrice.Text = "";
                        txtPrice.Focus();
                        return functionReturnValue;
                    }
                }
                else if (double.TryParse(txtPrice.Text, out _price) == false && txtPrice.Text != "MKT")
                {
                    lblErrMsg.Text = "Enter a valid price";
                    txtPrice.Text = "";
                    txtPrice.Focus();
                    return functionReturnValue;
                }

                // Apart from the _MKT and _MLT keywords, a numeric price of zero is rejected, for
                // example "0" or "0.00".
                if (txtPrice.Text != _MKT && txtPrice.Text != _MLT && clsBALCommon.gobjclsFunction.ConvertToDouble(txtPrice.Text) == 0)
                {
                    lblErrMsg.Text = "Price can not be zero";
                    txtPrice.Text = "";
                    txtPrice.Focus();
                    return functionReturnValue;
                }
                #endregion
                #region Secondary Price Validation
                // The second leg's price goes through the same blank, keyword, numeric and zero
                // checks as the first.
                if (txtPrice1.Text == string.Empty)
                {
                    lblErrMsg.Text = " Price can not be blank";
                    return functionReturnValue;
                }
                if (txtPrice1.Text == "MKT")
                {
                    if (double.TryParse(txtPrice1.Text, out _price) == false && txtPrice1.Text != "MKT")
                    {
                        lblErrMsg.Text = "Enter a valid price";
                        txtPrice1.Text = "";
                        txtPrice1.Focus();
                        return functionReturnValue;
                    }
                }
                else if (txtPrice1.Text == "MLT")
                {
                    if (double.TryParse(txtPrice1.Text, out _price) == false && txtPrice1.Text != "MLT")
                    {
                        lblErrMsg.Text = "Enter a valid price";
                        txtPrice1.Text = "";
                        txtPrice1.Focus();
                        return functionReturnValue;
                    }
                }
                else if (double.TryParse(txtPrice1.Text, out _price) == false && txtPrice1.Text != "MKT")
                {
                    lblErrMsg.Text = "Enter a valid price";
                    txtPrice1.Text = "";
                    txtPrice1.Focus();
                    return functionReturnValue;
                }

                if (txtPrice1.Text != _MKT && txtPrice1.Text != _MLT && clsBALCommon.gobjclsFunction.ConvertToDouble(txtPrice1.Text) == 0)
                {
                    lblErrMsg.Text = "Price can not be zero";
                    txtPrice1.Text = "";
                    txtPrice1.Focus();
                    return functionReturnValue;
                }
                #endregion
                // Strike prices are checked only when their box is enabled. A disabled box,
                // whatever its text, is skipped.
                if (txtStkPrc.Enabled)
                {
                    if (txtStkPrc.Text == string.Empty)
                    {
                        lblErrMsg.Text = " Strike Price can not be blank";
                        return functionReturnValue;
                    }
                    // A strike price must be numeric or equal _MKT. These failures clear the box
                    // but do not move focus.
                    if (double.TryParse(txtStkPrc.Text, out _price) == false && txtStkPrc.Text != _MKT)
                    {
                        lblErrMsg.Text = "Enter a valid price";
                        txtStkPrc.Text = "";
                        return functionReturnValue;
                    }
                    if (txtStkPrc.Text != _MKT && clsBALCommon.gobjclsFunction.ConvertToDouble(txtStkPrc.Text) == 0)
                    {
                        lblErrMsg.Text = "Price can not be zero";
                        txtStkPrc.Text = "";
                        return functionReturnValue;
                    }
                }
                if (txtStkPrc1.Enabled)
                {
                    if (txtStkPrc1.Text == string.Empty)
                    {
                        lblErrMsg.Text = " Strike Price can not be blank";
                        return functionReturnValue;
                    }
                    if (double.TryParse(txtStkPrc1.Text, out _price) == false && txtStkPrc1.Text != _MKT)
                    {
                        lblErrMsg.Text = "Enter a valid price";
                        txtStkPrc1.Text = "";
                        return functionReturnValue;
                    }
                    if (txtStkPrc1.Text != _MKT && clsBALCommon.gobjclsFunction.ConvertToDouble(txtStkPrc1.Text) == 0)
                    {
                        lblErrMsg.Text = "Price can not be zero";
                        txtStkPrc1.Text = "";
                        return functionReturnValue;
                    }
                }
                // For a BSE leg whose price is not _MKT, the price must lie within _BSE_MIN_PRICE
                // to _BSE_MAX_PRICE inclusive. The comparisons use < and >, so both limits are
                // allowed. The second leg is checked before the first here.
                if (cboExchange1.Text == "BSE" && txtPrice1.Text != _MKT)
                {
                    if (clsBALCommon.gobjclsFunction.ConvertToDouble(txtPrice1.Text) < _BSE_MIN_PRICE || clsBALCommon.gobjclsFunction.ConvertToDouble(txtPrice1.Text) > _BSE_MAX_PRICE)
                    {
                        lblErrMsg.Text = "Price should be between " + _BSE_MIN_PRICE.ToString() + " and " + _BSE_MAX_PRICE.ToString();
                        txtPrice1.Text = ("");
                        txtPrice1.Focus();
                        return functionReturnValue;
                    }

                }
                if (cboExchange.Text == "BSE" && txtPrice.Text != _MKT)
                {
                    if (clsBALCommon.gobjclsFunction.ConvertToDouble(txtPrice.Text) < _BSE_MIN_PRICE || clsBALCommon.gobjclsFunction.ConvertToDouble(txtPrice.Text) > _BSE_MAX_PRICE)
                    {
                        lblErrMsg.Text = "Price should be between " + _BSE_MIN_PRICE.ToString() + " and " + _BSE_MAX_PRICE.ToString();
                        txtPrice.Text = "";
                        txtPrice.Focus();
                        return functionReturnValue;
                    }
                }
                // The client checks use a concatenated query, so the id is passed through
                // EscapeSqlLiteral before it is embedded.
                if (txtClientId.Text == string.Empty)
                {
                    lblErrMsg.Text = " ClientId can not be blank";
                    return functionReturnValue;
                }
                strSQL = "SELECT cm_entity_id,CM_CLIENT_TYPE,em_exch_client_id,em_acc_type from client_master WHERE cm_entity_id = '" + EscapeSqlLiteral(txtClientId.Text) + "' ";
                rs = clsBALCommon.gobjclsFunction.ExecuteReaderMasters(strSQL);
                if ((rs != null && rs.Rows.Count > 0))
                {
                    // The client type of this lookup is kept in clientType for the custodian
                    // checks below.
                    clientType = rs.Rows[0]["CM_CLIENT_TYPE"].ToString() == null ? "" : rs.Rows[0]["CM_CLIENT_TYPE"].ToString();
                    // An account type of "B" is refused for this form.
                    if (rs.Rows[0]["EM_ACC_TYPE"].ToString() == "B")
                    {
                        lblErrMsg.Text = "Invalid client type";
                        return functionReturnValue;
                    }
                    // The exchange client id typed in txtAcc must match the master row exactly.
                    // The comparison is an ordinal, case-sensitive string comparison, so a
                    // difference in case or spacing fails.
                    if (txtAcc.Text != rs.Rows[0]["EM_EXCH_CLIENT_ID"].ToString())
                    {
                        lblErrMsg.Text = "Invalid combination of client id and exch client id";
                        return functionReturnValue;
                    }

                }
                else
                {
                    // No client_master row for the id, or a null result, means the client is
                    // unknown.
                    lblErrMsg.Text = "Enter a valid client id";
                    return functionReturnValue;
                }
                if (txtClientId1.Text == string.Empty)
                {
                    lblErrMsg.Text = " ClientId can not be blank";
                    return functionReturnValue;
                }
                // The second leg's client goes through the same lookup. From here on, clientType
                // holds this lookup's value.
                strSQL = "SELECT cm_entity_id,CM_CLIENT_TYPE,em_exch_client_id,em_acc_type from client_master WHERE cm_entity_id = '" + EscapeSqlLiteral(txtClientId1.Text) + "' ";
                rs = clsBALCommon.gobjclsFunction.ExecuteReaderMasters(strSQL);
                if ((rs != null && rs.Rows.Count > 0))
                {
                    clientType = rs.Rows[0]["CM_CLIENT_TYPE"].ToString() == null ? "" : rs.Rows[0]["CM_CLIENT_TYPE"].ToString();
                    if (rs.Rows[0]["EM_ACC_TYPE"].ToString() == "B")
                    {
                        lblErrMsg.Text = "Invalid client type";
                        return functionReturnValue;
                    }
                    if (txtAcc1.Text != rs.Rows[0]["EM_EXCH_CLIENT_ID"].ToString())
                    {
                        lblErrMsg.Text = "Invalid combination of client id and exch client id";
                        return functionReturnValue;
                    }

                }
                else
                {
                    lblErrMsg.Text = "Enter a valid client id";
                    return functionReturnValue;
                }

                // The custodian rules split by instrument. Equity legs use PARTICIPANT_MASTER.
                // Non-equity legs are checked only on NSE and use DRV_PARTICIPANT_MASTER.
                // Non-equity legs on other exchanges get no custodian check.
                if (cboInstrument.Text == "EQUITY")
                {
                    #region Primary Custodian validation
                    // For "NC" clients a custodian is optional. When one is given, "INST" is
                    // refused for the MARGIN product before any lookup.
                    if (clientType == "NC" && txtCustID.Text != "")
                    {
                        if (txtCustID.Text == "INST" && cboProduct.Text == "MARGIN")
                        {
                            lblErrMsg.Text = " Enter valid custodian id";
                            return functionReturnValue;
                        }
                        // A participant counts only if it is active for the leg's exchange: status
                        // not 'S' and delete flag not 'Y'. The id is trimmed and upper-cased for
                        // the query.
                        strSQL = "Select PM_PARTICIPANT_ID from PARTICIPANT_MASTER " +
                                    "where PM_PARTICIPANT_ID = '" + EscapeSqlLiteral(txtCustID.Text.Trim().ToUpper()) + "' " +
                                    "and PM_EXM_EXCH_ID = '" + EscapeSqlLiteral(cboExchange.Text) + "'" +
                                    "and PM_STATUS <>'S' and PM_DELETE_FLG <>'Y'";
                        rs = clsBALCommon.gobjclsFunction.ExecuteReaderMasters(strSQL);
                        // When no participant matches, the id is still accepted if it equals the
                        // exchange's Settlor. NSE uses ExchUserDetail entry 0 and BSE uses entry
                        // 4. Other exchanges accept the id without this fallback. The fallback
                        // compares the raw box text, not the trimmed, upper-cased form.
                        if ((rs == null || rs.Rows.Count <= 0))
                        {
                            if (cboExchange.Text == "NSE")
                            {
                                if (txtCustID.Text != clsVariables.ExchUserDetail[0].Settlor.ToString())
                                {
                                    lblErrMsg.Text = " Enter valid custodian id";
                                    return functionReturnValue;
                                }
                            }
                            else if (cboExchange.Text == "BSE")
                            {
                                if (txtCustID.Text != clsVariables.ExchUserDetail[4].Settlor.ToString())
                                {
                                    lblErrMsg.Text = " Enter valid custodian id";
                                    return functionReturnValue;
                                }
                            }
                        }
                    }
                    // For "FI" clients with a custodian given, an unmatched id is still accepted
                    // on NSE only if it is "INST", and on BSE only if it equals ExchUserDetail
                    // entry 4's Settlor.
                    if ((clientType == "FI" && txtCustID.Text != ""))
                    {
                        strSQL = "Select PM_PARTICIPANT_ID from PARTICIPANT_MASTER " +
                                    "where PM_PARTICIPANT_ID = '" + EscapeSqlLiteral(txtCustID.Text.Trim().ToUpper()) + "' " +
                                    "and PM_EXM_EXCH_ID = '" + EscapeSqlLiteral(cboExchange.Text) + "'" +
                                    "and PM_STATUS <>'S' and PM_DELETE_FLG <>'Y'";
                        rs = clsBALCommon.gobjclsFunction.ExecuteReaderMasters(strSQL);
                        if ((rs == null || rs.Rows.Count <= 0))
                        {
                            if (cboExchange.Text == "NSE")
                            {
                                if (txtCustID.Text != "INST")
                                {
                                    lblErrMsg.Text = " Enter valid custodian id";
                                    return functionReturnValue;
                                }
                            }
                            else if (cboExchange.Text == "BSE")
                            {
                                if (txtCustID.Text != clsVariables.ExchUserDetail[4].Settlor.ToString())
                                {
                                    lblErrMsg.Text = " Enter valid custodian id";
                                    return functionReturnValue;
                                }
                            }
                        }
                    }
                    else if (clientType == "FI" && cboExchange.Text != "BSE" && txtCustID.Text == "")
                    {
                        lblErrMsg.Text = " Please enter custodian id";
                        return functionReturnValue;
                    }
                    #endregion
                }
                else if (cboExchange.Text == "NSE")
                {
                    if (clientType == "FI")
                    {
                        if (txtCustID.Text == "")
                        {
                            lblErrMsg.Text = "Custodian can not be blank";
                            return functionReturnValue;
                        }
                        else
                        {
                            if (txtCustID.Text != "")
                            {
                                if (txtCustID.Text != clsVariables.ExchUserDetail[1].Settlor.ToString())
                                {
                                    strSQL = "Select PM_PARTICIPANT_ID from DRV_PARTICIPANT_MASTER " +
                                            "where PM_PARTICIPANT_ID = '" + EscapeSqlLiteral(txtCustID.Text.Trim().ToUpper()) + "' " +
                                            "and PM_EXM_EXCH_ID = '" + EscapeSqlLiteral(cboExchange.Text) + "'" +
                                            "and PM_STATUS <>'S' and PM_DELETE_FLG <>'Y'";
                                    rs = clsBALCommon.gobjclsFunction.ExecuteReaderMasters(strSQL);
                                    if ((rs == null || rs.Rows.Count <= 0))
                                    {
                                        lblErrMsg.Text = " Enter valid custodian id";
                                        return functionReturnValue;
                                    }
                                }
                            }
                        }
                    }
                    else if (clientType == "NC" && txtCustID.Text != "")
                    {
                        strSQL = "Select PM_PARTICIPANT_ID from DRV_PARTICIPANT_MASTER " +
                                  "where PM_PARTICIPANT_ID = '" + EscapeSqlLiteral(txtCustID.Text.Trim().ToUpper()) + "' " +
                                  "and PM_EXM_EXCH_ID = '" + EscapeSqlLiteral(cboExchange.Text) + "'" +
                                  "and PM_STATUS <>'S' and PM_DELETE_FLG <>'Y'";
                        rs = clsBALCommon.gobjclsFunction.ExecuteReaderMasters(strSQL);
                        if ((rs == null || rs.Rows.Count <= 0))
                        {
                            if (txtCustID.Text != clsVariables.ExchUserDetail[1].Settlor.ToString())
                            {
                                lblErrMsg.Text = " Enter valid custodian id";
                                return functionReturnValue;
                            }
                        }
                    }
                }

                // The second leg's custodian rules mirror the first leg's. They use txtCustID1,
                // cboProduct1 and cboExchange1, and the same clientType.
                if (cboInstrument1.Text == "EQUITY")
                {
                    #region Secondary Custodian validation
                    if (clientType == "NC" && txtCustID1.Text != "")
                    {
                        if (txtCustID1.Text == "INST" && cboProduct1.Text == "MARGIN")
                        {
                            lblErrMsg.Text = " Enter valid custodian id";
                            return functionReturnValue;
                        }
                        strSQL = "Select PM_PARTICIPANT_ID from PARTICIPANT_MASTER " +
                                    "where PM_PARTICIPANT_ID = '" + EscapeSqlLiteral(txtCustID1.Text.Trim().ToUpper()) + "' " +
                                    "and PM_EXM_EXCH_ID = '" + EscapeSqlLiteral(cboExchange1.Text) + "'" +
                                    "and PM_STATUS <>'S' and PM_DELETE_FLG <>'Y'";
                        rs = clsBALCommon.gobjclsFunction.ExecuteReaderMasters(strSQL);
                        if ((rs == null || rs.Rows.Count <= 0))
                        {
                            if (cboExchange1.Text == "NSE")
                            {
                                if (txtCustID1.Text != clsVariables.ExchUserDetail[0].Settlor.ToString())
                                {
                                    lblErrMsg.Text = " Enter valid custodian id";
                                    return functionReturnValue;
                                }
                            }
                            else if (cboExchange1.Text == "BSE")
                            {
                                if (txtCustID1.Text != clsVariables.ExchUserDetail[4].Settlor.ToString())
                                {
                                    lblErrMsg.Text = " Enter valid custodian id";
                                    return functionReturnValue;
                                }
                            }
                        }
                    }
                    if (clientType == "FI" && txtCustID1.Text != "")
                    {
                        strSQL = "Select PM_PARTICIPANT_ID from PARTICIPANT_MASTER " +
                                    "where PM_PARTICIPANT_ID = '" + EscapeSqlLiteral(txtCustID1.Text.Trim().ToUpper()) + "' " +
                                    "and PM_EXM_EXCH_ID = '" + EscapeSqlLiteral(cboExchange1.Text) + "'" +
                                    "and PM_STATUS <>'S' and PM_DELETE_FLG <>'Y'";
                        rs = clsBALCommon.gobjclsFunction.ExecuteReaderMasters(strSQL);
                        if ((rs == null || rs.Rows.Count <= 0))
                        {
                            if (cboExchange1.Text == "NSE")
                            {
                                if (txtCustID1.Text != "INST")
                                {
                                    lblErrMsg.Text = " Enter valid custodian id";
                                    return functionReturnValue;
                                }
                            }
                            else if (cboExchange1.Text == "BSE")
                            {
                                if (txtCustID1.Text != clsVariables.ExchUserDetail[4].Settlor.ToString())
                                {
                                    lblErrMsg.Text = " Enter valid custodian id";
                                    return functionReturnValue;
                                }
                            }
                        }
                    }
                    else if (clientType == "FI" && cboExchange1.Text != "BSE" && txtCustID1.Text == "")
                    {
                        lblErrMsg.Text = " Please enter custodian id";
                        return functionReturnValue;
                    }
                    #endregion

                }
                else if (cboExchange1.Text == "NSE")
                {
                    if (clientType == "FI")
                    {
                        if (txtCustID1.Text == "")
                        {
                            lblErrMsg.Text = "Custodian can not be blank";
                            return functionReturnValue;
                        }
                        else
                        {
                            if (txtCustID1.Text != "")
                            {
                                if (txtCustID1.Text != clsVariables.ExchUserDetail[1].Settlor.ToString())
                                {
                                    strSQL = "Select PM_PARTICIPANT_ID from DRV_PARTICIPANT_MASTER " +
                                            "where PM_PARTICIPANT_ID = '" + EscapeSqlLiteral(txtCustID1.Text.Trim().ToUpper()) + "' " +
                                            "and PM_EXM_EXCH_ID = '" + EscapeSqlLiteral(cboExchange1.Text) + "'" +
                                            "and PM_STATUS <>'S' and PM_DELETE_FLG <>'Y'";
                                    rs = clsBALCommon.gobjclsFunction.ExecuteReaderMasters(strSQL);
                                    if ((rs == null || rs.Rows.Count <= 0))
                                    {
                                        lblErrMsg.Text = " Enter valid custodian id";
                                        return functionReturnValue;
                                    }
                                }
                            }
                        }
                    }
                    else if (clientType == "NC" && txtCustID1.Text != "")
                    {
                        strSQL = "Select PM_PARTICIPANT_ID from DRV_PARTICIPANT_MASTER " +
                                  "where PM_PARTICIPANT_ID = '" + EscapeSqlLiteral(txtCustID1.Text.Trim().ToUpper()) + "' " +
                                  "and PM_EXM_EXCH_ID = '" + EscapeSqlLiteral(cboExchange1.Text) + "'" +
                                  "and PM_STATUS <>'S' and PM_DELETE_FLG <>'Y'";
                        rs = clsBALCommon.gobjclsFunction.ExecuteReaderMasters(strSQL);
                        if ((rs == null || rs.Rows.Count <= 0))
                        {
                            if (txtCustID1.Text != clsVariables.ExchUserDetail[1].Settlor.ToString())
                            {
                                lblErrMsg.Text = " Enter valid custodian id";
                                return functionReturnValue;
                            }
                        }
                    }
                }
                // A disclosed quantity, when given, must be nonzero and not greater than the order
                // quantity. For example, an order of 100 with 150 disclosed is rejected and the
                // box cleared.
                if (txtDQQty.Text != string.Empty)
                {
                    if (clsBALCommon.gobjclsFunction.ConvertToDouble(txtDQQty.Text) == 0)
                    {
                        lblErrMsg.Text = " Disclosed Qty cannot be zero";
                        txtDQQty.Text = "";
                        return functionReturnValue;
                    }

                    if (txtDQQty.Text != "")
                    {
                        if (clsBALCommon.gobjclsFunction.ConvertToDouble(txtDQQty.Text) > clsBALCommon.gobjclsFunction.ConvertToDouble(txtQty.Text))
                        {
                            lblErrMsg.Text = " Disclosed Qty can not be higher or equal to the Order Qty";
                            txtDQQty.Text = "";
                            return functionReturnValue;
                        }
                    }
                }
                // The second leg's disclosed quantity is compared against txtQty1 in the same way.
                if (txtDQQty1.Text != string.Empty)
                {
                    if (clsBALCommon.gobjclsFunction.ConvertToDouble(txtDQQty1.Text) == 0)
                    {
                        lblErrMsg.Text = " Disclosed Qty cannot be zero";
                        txtDQQty1.Text = ("");
                        return functionReturnValue;
                    }

                    if (txtDQQty1.Text != "")
                    {
                        if (clsBALCommon.gobjclsFunction.ConvertToDouble(txtDQQty1.Text) > clsBALCommon.gobjclsFunction.ConvertToDouble(txtQty1.Text))
                        {
                            lblErrMsg.Text = " Disclosed Qty can not be higher or equal to the Order Qty";
                            txtDQQty1.Text = "";
                            return functionReturnValue;
                        }
                    }
                }
                // Reached only after every check above has passed.
                functionReturnValue = true;
            }
            catch (Exception ex)
            {
                // A lookup or conversion failure is logged and the method returns false. lblErrMsg
                // keeps whatever text it had.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.APPLICATION, "ValidateSimultaneousOrder", "", ex, string.Empty, clsConstantsEnums.EnumCriticality.Medium);
            }
            return functionReturnValue;

        }

        #endregion

        #region Control Events
        private void frmSimultaneousOrderEntry_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            try
            {
                // Escape closes the form in every state, even while the entry buttons are
                // disabled.
                if (e.KeyCode == Keys.Escape)
                {
                    UnloadForm();
                    return;
                }

                // While btnCancel is disabled, for example after the orders were sent, every key
                // except Escape is ignored.
                if (btnCancel.Enabled == false)
                {
                    return;
                }

                // Any other key clears the message unless it is the confirmation prompt. So when
                // Control arrives, the check below sees either that exact prompt or an empty
                // label.
                if (lblErrMsg.Text != " PRESS CONTROL TO CONFIRM THE ORDER")
                {
                    lblErrMsg.Text = "";
                }
                if (e.KeyCode == Keys.Delete)
                {
                    lblErrMsg.Text = "";
                }


                // Control sends the pair only when _CheckOrder is true and the label equals
                // _confirmOrder. Otherwise the user is told to press Enter, which sets up the
                // confirmation.
                if (btnCancel.Enabled == true && e.KeyCode == Keys.ControlKey)
                {
                    if (_CheckOrder == false || lblErrMsg.Text != _confirmOrder)
                    {
                        lblErrMsg.Text = " Press enter to send order";
                        return;
                    }
                    FireSimultaineousOrders();
                }

                // Alt+F4 is suppressed and handled as a form close through UnloadForm. This branch
                // is reached only while btnCancel is enabled.
                if (e.Alt == true && e.KeyCode == Keys.F4)
                {
                    e.SuppressKeyPress = true;
                    UnloadForm();
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.APPLICATION, "frmSimultaneousOrderEntry_KeyDown", "", ex, string.Empty, clsConstantsEnums.EnumCriticality.Medium);
            }

        }
        /// <summary>
        /// Submits the two legs of the pair. Any exception is logged and the controls keep their
        /// state, since lblErrMsg is cleared first.
        /// </summary>
        private void FireSimultaineousOrders()
        {
            lblErrMsg.Text = "";
            try
            {
                // When _DualResponceCalled is false, only legs whose lblYesNo/lblYesNo1 label
                // equals _no are formed and sent, so either leg may be skipped.
                if (_DualResponceCalled == false)
                {
                    // rdoSentToExch decides the sending order: when checked, the first leg goes
                    // first; otherwise the second leg goes first.
                    if (rdoSentToExch.Checked == true)
                    {
                        if (lblYesNo.Text == _no)
                        {
                            FormOrder_First();
                        }
                        if (lblYesNo1.Text == _no)
                        {
                            FormOrder_Second();
                        }
                    }
                    else
                    {
                        if (lblYesNo1.Text == _no)
                        {
                            FormOrder_Second();
                        }
                        if (lblYesNo.Text == _no)
                        {
                            FormOrder_First();
                        }
                    }

                    // _CheckOrder is reset so that a second Control press cannot resend. It is set
                    // back to true only when _NoofOrdsSameExchSent is 0.
                    _CheckOrder = false;
                    if (_NoofOrdsSameExchSent == 0)
                    {
                        btnOk.Enabled = true;
                        btnCancel.Enabled = true;
                        if (isLoadedBlotter == false)
                        {
                            cboExchange1.Enabled = true;
                        }
                        _CheckOrder = true;
                    }

                    // After sending, the OK and Cancel buttons and both txtMProt boxes are
                    // disabled. The disabled Cancel button also makes the KeyDown handler ignore
                    // further keys.
                    btnOk.Enabled = false;
                    btnCancel.Enabled = false;
                    txtMProt.Enabled = false;
                    txtMProt1.Enabled = false;
                }
                else
                {
                    // When _DualResponceCalled is true, both legs are formed and sent without
                    // checking the YesNo labels. The rdoSentToExch order rule still applies.
                    if (rdoSentToExch.Checked == true)
                    {
                        FormOrder_First();
                        FormOrder_Second();

                    }
                    else
                    {
                        FormOrder_Second();
                        FormOrder_First();
                    }
                    btnOk.Enabled = false;
                    btnCancel.Enabled = false;
                    txtMProt.Enabled = false;
                    txtMProt1.Enabled = false;
                }

                // The timer is started on both paths, after the sends have been issued.
                tmrSimultaneous.Enabled = true;
                tmrSimultaneous.Start();
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.APPLICATION, "FireSimultaineousOrders", "", ex, string.Empty, clsConstantsEnums.EnumCriticality.Medium);
            }
        }
        #endregion
    }
}
