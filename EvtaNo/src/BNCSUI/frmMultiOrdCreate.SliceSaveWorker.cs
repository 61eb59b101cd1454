/*
 * Writes one ORDER_SLICING row for each non-empty row of the main slice sheet, as the background
 * work behind saving a multi-order. It first loads the client master for the typed client ID and
 * works out the BSE custodian, the NSE custodian and the client category, checking the typed
 * custodian ID where one is needed. It then derives the instrument fields and transaction code,
 * and checks the security against the database. Each sheet row is turned into either a VT slice
 * (tab 3) or a PT slice, with exchange-specific fields set, and sent to InsertSlice as one INSERT
 * statement. Validation failures show a message and stop the work, and any exception is logged.
 */
#region References

using System;
using System.Windows.Forms;
using System.Data;
using System.ComponentModel;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using RaldeVia.MiraVex; 

using RaldeVia.DrataVex.BcastLib;
using System.Collections.Concurrent;
using RaldeVia.DrataVex.MarketWatch;
using RaldeVia.BRAVERELComponentLayer.ExtendedControls;

#endregion
#region NameSpace

namespace EvtaNo.BNCSUI
{
    public partial class frmMultiOrdCreate : System.Windows.Forms.Form
    {
        #region Private Methods
        /// <summary>
        /// DoWork handler for the slice-save worker. It reads form controls, the _snapshot order
        /// and the form fields lsExpiryDate1, lsExpiryDate2 and _ssExpiryDate1, so those must be
        /// filled before the worker starts. Most validation exits set e.Cancel, which the
        /// BackgroundWorker reports through RunWorkerCompletedEventArgs.Cancelled.
        /// </summary>
        private void bwSaveSlices_DoWork(object sender, DoWorkEventArgs e)
        {
                // Doubles every single quote so a value can sit inside a quoted SQL literal, and
                // passes null through unchanged: "O'Neil" becomes "O''Neil".
                Func<string, string> sqlText = value => value == null ? null : value.Replace("'", "''");
                // Client master rows for txtClientId; only the first row is read below.
                System.Data.DataTable ldtblcust;
                // BSE custodian; written for BSE rows as custodianid.
                string custodianID = string.Empty;
                // NSE custodian; used for NSE rows and for rows whose exchange is neither BSE nor
                // NSE.
                string custodianidNSE = string.Empty;
                string custodianid = string.Empty;
                // "FI" or "CLI" from CM_CLIENT_TYPE, or empty when that column is empty; used as
                // the pro/client value on BSE rows.
                string fi = string.Empty;
                string clientTypeNSE = string.Empty;
                string proClient = string.Empty;
                // Never changed here, so every row gets "N" in OS_D2C1Flag.
                string sliceFlag = "N";
                string retailFI = string.Empty;
                double lsInterval = 0;
                double incrementQtyPer = 0;
                string sliceType = string.Empty;
                string VtBaseVolExch = string.Empty;
                double valBaseNseVol = 0;
                double valBaseBseVol = 0;
                // Never changed here, so every row gets "0" in OS_Settlement_Type.
                string settlementType = "0";
                string insname = string.Empty;
                string symbol = string.Empty;
                string orderType = string.Empty;
                string expDate = string.Empty;
                string combExpDate = string.Empty;
                string strikePrice = string.Empty;
                string isin = string.Empty;
                string securityId1 = string.Empty;
                short transCode = 0;
                string productId = string.Empty;
                string exchange = string.Empty;
                string price = string.Empty;
                int prstatus = 0;
                int exchangeId = 0;
                double price1 = 0;
                int quantity = 0;
                int discQtyRemaining = 0;
                double mktProtection = 0;
                long ordSeg = 0;
                string strTime = string.Empty;
                string exchangesubscript = string.Empty;
                // Running serial number; starts from the current maximum and goes up by one per
                // inserted row.
                int serailleNumber = 0;
                string lsSourceFlag = string.Empty;
                bool directSend = false;
                string query;
                // Only set on the VT tab, so PT rows keep the empty string.
                string LimitPriceFlag = string.Empty;
                // Every inserted slice starts with status "O".
                string status = "O";
                try
                {
                    // Cleared first so that only a failed custodian check below leaves a control
                    // marked for focus.
                    mobjControlToFocus = ControlsToFocus.None;
                    // Without a client master row none of the custodian or client-type columns
                    // below can be read, so the save is cancelled at once.
                    ldtblcust = clsBALCommon.gobjclsorderBlotter.GetCustList(txtClientId.Text);
                    if (ldtblcust == null || ldtblcust.Rows.Count == 0)
                    {
                        clsBALCommon.gobjclsFunction.MessageBoxShow("There is data problem in client master. Please refresh",
                        MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        // Clears the local reference before leaving; nothing else uses it after
                        // this point.
                        ldtblcust = null;
                        e.Cancel = true;
                        return;
                    }
                    // With exchange ALL on tab index 2, the typed custodian is checked against
                    // NSE. Otherwise, in the else branch, it is checked against the selected
                    // exchange. Apart from that argument, both branches resolve the custodians the
                    // same way.
                    if (cboExchange.Text == "ALL" && tbMultiOrd.SelectedIndex == 2)
                    {
                        // The custodian check is skipped only for a client of type "NC" with no
                        // custodian typed; every other case must pass ValidateCustID.
                        if (!((clsBALCommon.gobjclsValidation.GetClientType(txtClientId.Text) == "NC") && (txtCustId.Text == string.Empty)))
                        {
                            // The out value from ValidateCustID is replaced by the BSE custodian
                            // chosen just below, so here the call acts only as a pass/fail check.
                            if (!clsBALCommon.gobjclsValidation.ValidateCustID(txtInstrument.Text, txtClientId.Text, txtCustId.Text, "NSE", out custodianID))
                            {
                                mobjControlToFocus = ControlsToFocus.txtCustID;
                                clsBALCommon.gobjclsFunction.MessageBoxShow("Enter valid custodian id", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                e.Cancel = true;
                                return;
                            }
                        }

                        // BSE custodian comes from the client master column for the instrument
                        // kind. When that column is empty it falls back to the settlor of
                        // ExchUserDetail[4] for equity or ExchUserDetail[5] otherwise.
                        if (txtInstrument.Text == "EQUITY")
                        {
                            if (ldtblcust.Rows[0]["BSE_Eq_Custodian_Id"].ToString() == string.Empty)
                            {
                                custodianID = clsVariables.ExchUserDetail[4].Settlor.ToString();
                            }
                            else
                            {

                                custodianID = ldtblcust.Rows[0]["BSE_Eq_Custodian_Id"].ToString();
                            }
                        }
                        else
                        {
                            if (ldtblcust.Rows[0]["BSE_Drv_Custodian_Id"].ToString() == string.Empty)
                            {
                                custodianID = clsVariables.ExchUserDetail[5].Settlor.ToString();
                            }
                            else
                            {
                                custodianID = ldtblcust.Rows[0]["BSE_Drv_Custodian_Id"].ToString();
                            }


                        }
                        // An empty client type leaves fi empty. Any non-empty type other than "FI"
                        // becomes "CLI".
                        if (ldtblcust.Rows[0]["CM_CLIENT_TYPE"].ToString() != string.Empty)
                        {
                            if (ldtblcust.Rows[0]["CM_CLIENT_TYPE"].ToString() == "FI")
                            {
                                fi = "FI";
                            }
                            else
                            {
                                fi = "CLI";
                            }
                        }
                        // A typed custodian ID is used as the NSE custodian as-is. Without one,
                        // the NSE custodian is taken from the client master, with the fallbacks
                        // below.
                        if (txtCustId.Text == string.Empty)
                        {
                            if (txtInstrument.Text == "EQUITY")
                            {
                                // No NSE equity custodian on file: FI clients get "INST", all
                                // others get the settlor of ExchUserDetail[0].
                                if (ldtblcust.Rows[0]["NSE_Eq_Custodian_Id"].ToString() == string.Empty)
                                {
                                    if (ldtblcust.Rows[0]["CM_CLIENT_TYPE"].ToString() == "FI")
                                    {
                                        custodianidNSE = "INST";
                                    }
                                    else
                                    {
                                        custodianidNSE = clsVariables.ExchUserDetail[0].Settlor.ToString();
                                    }
                                }
                                else
                                {
                                    // Even with an NSE equity custodian on file, an FI client gets
                                    // "INST" unless UserDefaultCustId is set. For example, FI with
                                    // the flag off gives "INST", and FI with the flag on gives the
                                    // stored column value.
                                    if (((ldtblcust.Rows[0]["CM_CLIENT_TYPE"].ToString() == "FI") && !clsBALCommon.gobjclsVariable.UserDefaultCustId))
                                    {
                                        custodianidNSE = "INST";
                                    }
                                    else
                                    {
                                        custodianidNSE = ldtblcust.Rows[0]["NSE_Eq_Custodian_Id"].ToString();
                                    }
                                }
                            }
                            else
                            {
                                // For derivatives there is no "INST" fallback. Non-FI clients fall
                                // back to the settlor of ExchUserDetail[1].
                                if (ldtblcust.Rows[0]["NSE_Drv_Custodian_Id"].ToString() == string.Empty)
                                {
                                    if (ldtblcust.Rows[0]["CM_CLIENT_TYPE"].ToString() == "FI")
                                    {
                                        clsBALCommon.gobjclsFunction.MessageBoxShow("NSE DRV custodian not found for client ID " + txtClientId.Text, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                        // Leaves before any slice is inserted.
                                        return;
                                    }
                                    else
                                    {
                                        custodianidNSE = clsVariables.ExchUserDetail[1].Settlor.ToString();
                                    }
                                }
                                else
                                {
                                    custodianidNSE = ldtblcust.Rows[0]["NSE_Drv_Custodian_Id"].ToString();
                                }


                            }
                        }
                        else
                        {
                            // A typed custodian applies only to NSE; the BSE custodian above
                            // always comes from the client master or settlor.
                            custodianidNSE = (txtCustId.Text);
                        }
                    }
                    else
                    {

                        // Same custodian resolution as the ALL branch, except that the custodian
                        // ID is checked against the exchange selected in cboExchange.
                        if (!((clsBALCommon.gobjclsValidation.GetClientType(txtClientId.Text) == "NC") && (txtCustId.Text == string.Empty)))
                        {
                            if (!clsBALCommon.gobjclsValidation.ValidateCustID(txtInstrument.Text, txtClientId.Text, txtCustId.Text, cboExchange.Text, out custodianID))
                            {
                                mobjControlToFocus = ControlsToFocus.txtCustID;
                                clsBALCommon.gobjclsFunction.MessageBoxShow("Enter valid custodian id", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                e.Cancel = true;
                                return;
                            }
                        }
                        // BSE custodian: the client master column, or the settlor of
                        // ExchUserDetail[4] for equity or [5] otherwise when the column is empty.
                        if (txtInstrument.Text == "EQUITY")
                        {
                            if (ldtblcust.Rows[0]["BSE_Eq_Custodian_Id"].ToString() == string.Empty)
                            {
                                custodianID = clsVariables.ExchUserDetail[4].Settlor.ToString();
                            }
                            else
                            {

                                custodianID = ldtblcust.Rows[0]["BSE_Eq_Custodian_Id"].ToString();
                            }
                        }
                        else
                        {
                            if (ldtblcust.Rows[0]["BSE_Drv_Custodian_Id"].ToString() == string.Empty)
                            {
                                custodianID = clsVariables.ExchUserDetail[5].Settlor.ToString();
                            }
                            else
                            {
                                custodianID = ldtblcust.Rows[0]["BSE_Drv_Custodian_Id"].ToString();
                            }


                        }
                        if (ldtblcust.Rows[0]["CM_CLIENT_TYPE"].ToString() != string.Empty)
                        {
                            if (ldtblcust.Rows[0]["CM_CLIENT_TYPE"].ToString() == "FI")
                            {
                                fi = "FI";
                            }
                            else
                            {
                                fi = "CLI";
                            }
                        }
                        // NSE custodian resolution, with the same rules as the ALL branch: typed
                        // value first, then the client master column, then "INST" or a settlor
                        // fallback.
                        if (txtCustId.Text == string.Empty)
                        {
                            if (txtInstrument.Text == "EQUITY")
                            {
                                if (ldtblcust.Rows[0]["NSE_Eq_Custodian_Id"].ToString() == string.Empty)
                                {
                                    if (ldtblcust.Rows[0]["CM_CLIENT_TYPE"].ToString() == "FI")
                                    {
                                        custodianidNSE = "INST";
                                    }
                                    else
                                    {
                                        custodianidNSE = clsVariables.ExchUserDetail[0].Settlor.ToString();
                                    }
                                }
                                else
                                {
                                    if (((ldtblcust.Rows[0]["CM_CLIENT_TYPE"].ToString() == "FI") && !clsBALCommon.gobjclsVariable.UserDefaultCustId))
                                    {
                                        custodianidNSE = "INST";
                                    }
                                    else
                                    {
                                        custodianidNSE = ldtblcust.Rows[0]["NSE_Eq_Custodian_Id"].ToString();
                                    }
                                }
                            }
                            else
                            {
                                if (ldtblcust.Rows[0]["NSE_Drv_Custodian_Id"].ToString() == string.Empty)
                                {
                                    if (ldtblcust.Rows[0]["CM_CLIENT_TYPE"].ToString() == "FI")
                                    {
                                        clsBALCommon.gobjclsFunction.MessageBoxShow("NSE DRV custodian not found for client ID " + txtClientId.Text, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                        // Leaves before any slice is inserted.
                                        return;
                                    }
                                    else
                                    {
                                        custodianidNSE = clsVariables.ExchUserDetail[1].Settlor.ToString();
                                    }
                                }
                                else
                                {
                                    custodianidNSE = ldtblcust.Rows[0]["NSE_Drv_Custodian_Id"].ToString();
                                }


                            }
                        }
                        else
                        {
                            custodianidNSE = (txtCustId.Text);
                        }
                    }


                    // Rows routed to NSE, or to any exchange other than BSE, always carry "CLI" as
                    // the pro/client value, whatever fi holds.
                    clientTypeNSE = "CLI";

                    // Retail/FI flag for the client; written unchanged into OS_RetailFIFlag on
                    // every row.
                    retailFI = clsBALCommon.gobjclsFunction.GetRetailFIFlg(txtClientId.Text);
                    // Derivative path: the contract fields come from the text boxes and are
                    // checked against the database before any row is written.
                    if (txtInstrument.Text != "EQUITY")
                    {
                        insname = txtInstrument.Text;
                        symbol = (txtSecurity.Text);
                        orderType = txtOptionType.Text;
                        expDate = (txtExpiry.Text);
                        strikePrice = (txtStrikePrice.Text);
                        // The transaction code depends on whether GetSegment maps the instrument
                        // to "G". Equity uses its own code further down.
                        if (clsBALCommon.gobjclsVariable.GetSegment[txtInstrument.Text.ToString()] == "G")
                        {
                            transCode = -6201;
                        }
                        else
                        {
                            transCode = -4402;
                        }
                        productId = txtProductID.Text;
                        // A known product text is mapped through ProductValues. Anything else is
                        // cut to its first character, so an unknown "ABC" becomes "A".
                        if (clsConstantsEnums.ProductValues.ContainsKey(productId))
                        {
                            productId = clsConstantsEnums.ProductValues[txtProductID.Text];
                        }
                        else
                        {
                            // An empty product ID makes Substring throw; the outer catch then logs
                            // it and nothing is inserted.
                            productId = txtProductID.Text.Substring(0, 1);
                        }
                        // For non-SS orders the typed expiry is validated, and ValidateSecurity
                        // fills isin by ref. On failure the save is cancelled.
                        if (_snapshot.MktType != "SS")
                        {
                            if (!clsBALCommon.gobjclsFunction.ValidateSecurity(symbol, insname, expDate, orderType, strikePrice, cboExchange.Text, ref isin))
                            {
                                clsBALCommon.gobjclsFunction.MessageBoxShow("There is a problem in the database.Please refresh",
                            MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                e.Cancel = true;
                                return;
                            }
                        }
                        else
                        {
                            // For SS orders on a futures instrument with symbol and expiry
                            // present, both legs are validated. lsExpiryDate1 fills isin and
                            // lsExpiryDate2 fills securityId1. Otherwise no database check is made
                            // and both stay empty.
                            if ((clsBALCommon.gobjclsVariable.coll_FUTURES[insname.Trim()]) && (symbol != "") && (expDate != ""))
                            {
                                if (!clsBALCommon.gobjclsFunction.ValidateSecurity(symbol, insname, lsExpiryDate1, orderType, strikePrice, cboExchange.Text, ref isin))
                                {
                                    clsBALCommon.gobjclsFunction.MessageBoxShow("There is a problem in the database.Please refresh",
                                MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                    e.Cancel = true;
                                    return;
                                }
                                if (!clsBALCommon.gobjclsFunction.ValidateSecurity(symbol, insname, lsExpiryDate2, orderType, strikePrice, cboExchange.Text, ref securityId1))
                                {
                                    clsBALCommon.gobjclsFunction.MessageBoxShow("There is a problem in the database.Please refresh",
                                MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                    e.Cancel = true;
                                    return;
                                }
                            }
                        }
                    }
                    else
                    {
                        // Equity uses the security text as both security ID and symbol, with no
                        // database validation step; expiry, strike and option type stay empty.
                        insname = "EQUITY";
                        isin = (txtSecurity.Text);
                        symbol = (txtSecurity.Text);
                        transCode = -5102;
                        productId = txtProductID.Text;
                        if (clsConstantsEnums.ProductValues.ContainsKey(productId))
                        {
                            productId = clsConstantsEnums.ProductValues[txtProductID.Text];
                        }
                        else
                        {
                            productId = txtProductID.Text.Substring(0, 1);
                        }
                    }
                    // Serial numbers continue from the stored maximum. If it returns 40 and the
                    // sheet has three non-empty rows, the rows get 41, 42 and 43.
                    serailleNumber = clsBALCommon.gobjclsorderBlotter.GetMaxSliceSerialNumber();
                    // One INSERT per non-empty sheet row. A validation exit partway through leaves
                    // the rows already passed to InsertSlice in place.
                    for (int i = 0; i < fpsMainSheet.NonEmptyRowCount; i++)
                    {
                        // Tab index 3 builds VT slices from the VT controls plus each row's
                        // exchange, price, time, increment and interval. Any other tab builds PT
                        // slices mostly from the row's own cells.
                        if (tbMultiOrd.SelectedIndex == 3)
                        {
                            exchange = fpsMainSheet.Cells[i, fpsMainSheet.Columns[col_EXCHANGE].Index].Text;
                            price = fpsMainSheet.Cells[i, fpsMainSheet.Columns[col_PRICE].Index].Text;

                            // prstatus goes into OS_MKT_FLG: 1 for a "MKT" price, 0 for anything
                            // else.
                            if (price == "MKT")
                                prstatus = 1;
                            else
                                prstatus = 0;


                            // Market protection applies only to equity MKT orders when the VT send
                            // exchange is not NSE. It uses the typed value, or 10 when the box is
                            // empty.
                            if ((cboVTExchForSend.Text != "NSE") && (price == "MKT") && (insname == "EQUITY"))
                            {
                                if (txtVTMProt.Text != string.Empty)
                                {
                                    mktProtection = clsBALCommon.gobjclsFunction.ConvertToDouble(txtVTMProt.Text);
                                }
                                else
                                {
                                    mktProtection = 10;
                                }
                            }
                            else
                            {
                                mktProtection = 0;
                            }
                            // Every VT row gets the same quantity from txtOutQuantity. int.Parse
                            // throws on a non-numeric value, which ends the loop in the catch
                            // block.
                            quantity = int.Parse(txtOutQuantity.Text);
                            strTime = fpsMainSheet.Cells[i, fpsMainSheet.Columns[col_ORDERTIME].Index].Text;
                            // The row's order time is parsed to a DateTime, converted to seconds
                            // by ConvertTime2Seconds, then passed through a string to
                            // ConvertToLong to give OS_ORDER_TIME_SEC.
                            ordSeg = clsBALCommon.gobjclsFunction.ConvertToLong(clsBALCommon.gobjclsFunction.ConvertTime2Seconds(Convert.ToDateTime(strTime)).ToString());
                            // double.Parse throws if the increment or interval cell is not
                            // numeric, in the same way as the quantity above.
                            incrementQtyPer = double.Parse(fpsMainSheet.Cells[i, fpsMainSheet.Columns[col_INCQTYPER].Index].Text);
                            lsInterval = double.Parse(fpsMainSheet.Cells[i, fpsMainSheet.Columns[col_TIMEINTERVAL].Index].Text);
                            sliceType = "VT";
                            // A blank VT limit price becomes 0 for non-SS orders and 999999 for SS
                            // orders. Otherwise the typed value is converted.
                            if (_snapshot.MktType != "SS")
                            {
                                if (txtVTLimitPrice.Text == string.Empty)
                                {
                                    price1 = 0;
                                }
                                else
                                {
                                    price1 = clsBALCommon.gobjclsFunction.ConvertToDouble(txtVTLimitPrice.Text);
                                }
                            }
                            else
                            {
                                if (txtVTLimitPrice.Text == string.Empty)
                                {
                                    price1 = 999999;
                                }
                                else
                                {
                                    price1 = clsBALCommon.gobjclsFunction.ConvertToDouble(txtVTLimitPrice.Text);
                                }
                            }

                            if (chkDirectExchange.Checked)
                            {
                                directSend = true;
                            }
                            else
                            {
                                directSend = false;
                            }
                            // Base volumes are read from the snapshot only when the OMS ID matches
                            // the snapshot's ClordId. Otherwise they keep their earlier value, 0
                            // before any assignment.
                            if (txtOmsId.Text == _snapshot.ClordId)
                            {
                                valBaseNseVol = _snapshot.NSEVolumeTraded;
                                valBaseBseVol = _snapshot.BSEVolumeTraded;
                            }
                            DateTime dtFromTime = dtpVTFromTimeSheet.Value;
                            DateTime dtpOITime;
                            // Exchange time is the local clock shifted by the ExchOffset seconds
                            // of the exchange user detail chosen below.
                            DateTime dtExchTime = DateTime.Now;
                            dtpOITime = dtExchTime;
                            // Offset index by send exchange and instrument: NSE equity 0, NSE
                            // other 1, BSE equity 4, BSE other 5. With ALL, cboExchange decides
                            // the exchange and anything other than NSE uses the BSE entries. An
                            // unmatched send exchange keeps the unshifted local time.
                            if (cboVTExchForSend.Text == "ALL")
                            {
                                if ((cboExchange.Text == "NSE") && (txtInstrument.Text == "EQUITY"))
                                {
                                    dtpOITime = dtExchTime.AddSeconds(clsVariables.ExchUserDetail[0].ExchOffset);
                                }
                                else if ((cboExchange.Text == "NSE") && (txtInstrument.Text != "EQUITY"))
                                {
                                    dtpOITime = dtExchTime.AddSeconds(clsVariables.ExchUserDetail[1].ExchOffset);
                                }
                                else if ((cboExchange.Text == "BSE") && (txtInstrument.Text == "EQUITY"))
                                {
                                    dtpOITime = dtExchTime.AddSeconds(clsVariables.ExchUserDetail[4].ExchOffset);
                                }
                                else
                                {
                                    dtpOITime = dtExchTime.AddSeconds(clsVariables.ExchUserDetail[5].ExchOffset);
                                }
                            }
                            else if (cboVTExchForSend.Text == "BSE")
                            {
                                if (txtInstrument.Text == "EQUITY")
                                {
                                    dtpOITime = dtExchTime.AddSeconds(clsVariables.ExchUserDetail[4].ExchOffset);
                                }
                                else
                                {
                                    dtpOITime = dtExchTime.AddSeconds(clsVariables.ExchUserDetail[5].ExchOffset);
                                }
                            }
                            else if (cboVTExchForSend.Text == "NSE")
                            {
                                if (txtInstrument.Text == "EQUITY")
                                {
                                    dtpOITime = dtExchTime.AddSeconds(clsVariables.ExchUserDetail[0].ExchOffset);
                                }
                                else
                                {
                                    dtpOITime = dtExchTime.AddSeconds(clsVariables.ExchUserDetail[1].ExchOffset);
                                }
                            }
                            // If the VT start time has already passed at exchange time, a base
                            // volume must be present (at least 1) for the exchanges chosen for
                            // base volume. Otherwise the save is cancelled.
                            if (cboVTExchForBaseVol.Text == "ALL")
                            {
                                // Example: local time 10:00:00 with an ExchOffset of 5 gives
                                // 10:00:05. A 09:30 start time is not later, so base volume is
                                // required. A 10:30 start time is later, so the else branch zeroes
                                // the volumes and times the row at 10:30.
                                if (dtFromTime <= dtpOITime)
                                {
                                    if ((valBaseNseVol < 1) && (valBaseBseVol < 1))
                                    {
                                        clsBALCommon.gobjclsFunction.MessageBoxShow("Please refresh the client order book for exchange volume for the OI " + _snapshot.OIB_ID.ToString(), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                        e.Cancel = true;
                                        return;
                                    }
                                }
                                else
                                {
                                    // A start time still in the future means no base volume
                                    // applies yet. The order time and its seconds are rebuilt from
                                    // the start-time picker, replacing the values read from the
                                    // row.
                                    valBaseNseVol = 0;
                                    valBaseBseVol = 0;
                                    strTime = dtpVTFromTimeSheet.Value.ToString(_timeStringFormat);
                                    ordSeg = clsBALCommon.gobjclsFunction.ConvertToLong(clsBALCommon.gobjclsFunction.ConvertTime2Seconds(Convert.ToDateTime(strTime)).ToString());
                                }
                                // ALL needs at least one of the two volumes to be 1 or more; only
                                // both below 1 fails.
                                VtBaseVolExch = "ALL";
                            }
                            else
                            {
                                // BSE checks only the BSE volume. Any other choice falls to the
                                // NSE-only check below.
                                if (cboVTExchForBaseVol.Text == "BSE")
                                {
                                    if (dtFromTime <= dtpOITime)
                                    {
                                        if (valBaseBseVol < 1)
                                        {
                                            clsBALCommon.gobjclsFunction.MessageBoxShow("Please refresh the client order book for exchange volume for the OI " + _snapshot.OIB_ID.ToString(), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                            e.Cancel = true;
                                            return;
                                        }
                                    }
                                    else
                                    {
                                        valBaseNseVol = 0;
                                        valBaseBseVol = 0;
                                        strTime = dtpVTFromTimeSheet.Value.ToString(_timeStringFormat);
                                        ordSeg = clsBALCommon.gobjclsFunction.ConvertToLong(clsBALCommon.gobjclsFunction.ConvertTime2Seconds(Convert.ToDateTime(strTime)).ToString());
                                    }
                                }
                                else
                                {
                                    if (dtFromTime <= dtpOITime)
                                    {
                                        if (valBaseNseVol < 1)
                                        {
                                            clsBALCommon.gobjclsFunction.MessageBoxShow("Please refresh the client order book for exchange volume for the OI " + _snapshot.OIB_ID.ToString(), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                            e.Cancel = true;
                                            return;
                                        }
                                    }
                                    else
                                    {
                                        valBaseNseVol = 0;
                                        valBaseBseVol = 0;
                                        strTime = dtpVTFromTimeSheet.Value.ToString(_timeStringFormat);
                                        ordSeg = clsBALCommon.gobjclsFunction.ConvertToLong(clsBALCommon.gobjclsFunction.ConvertTime2Seconds(Convert.ToDateTime(strTime)).ToString());
                                    }
                                }
                                // The base-volume exchange text is stored as selected, for example
                                // "BSE".
                                VtBaseVolExch = cboVTExchForBaseVol.Text;
                            }
                            if (txtInstrument.Text == "EQUITY")
                            {
                                // Disclosed quantity applies only to equity. A blank box gives 0,
                                // and a non-numeric value makes Convert.ToInt32 throw.
                                discQtyRemaining = txtDQPerVT.Text != string.Empty ? Convert.ToInt32(txtDQPerVT.Text) : 0;
                            }
                            else
                            {
                                discQtyRemaining = 0;
                            }
                        }
                        else
                        {
                            // PT slices take exchange, price, limit price, time, time in seconds
                            // and quantity from the row's own cells.
                            exchange = fpsMainSheet.Cells[i, fpsMainSheet.Columns[col_EXCHANGE].Index].Text;
                            price = fpsMainSheet.Cells[i, fpsMainSheet.Columns[col_PRICE].Index].Text;

                            if (price == "MKT")
                                prstatus = 1;
                            else
                                prstatus = 0;
                            price1 = clsBALCommon.gobjclsFunction.ConvertToDouble(fpsMainSheet.Cells[i, fpsMainSheet.Columns[col_LIMITPRICE].Index].Text);
                            strTime = fpsMainSheet.Cells[i, fpsMainSheet.Columns[col_ORDERTIME].Index].Text;
                            // Unlike VT, the seconds value is read directly from the ORDERTIMESEC
                            // column rather than computed from the time text.
                            ordSeg = clsBALCommon.gobjclsFunction.ConvertToLong(fpsMainSheet.Cells[i, fpsMainSheet.Columns[col_ORDERTIMESEC].Index].Text);
                            quantity = clsBALCommon.gobjclsFunction.ConvertToInt(fpsMainSheet.Cells[i, fpsMainSheet.Columns[col_QUANTITY].Index].Text);
                            if (txtInstrument.Text == "EQUITY")
                            {
                                discQtyRemaining = txtDQPerPT.Text != string.Empty ? Convert.ToInt32(txtDQPerPT.Text) : 0;
                            }
                            else
                            {
                                discQtyRemaining = 0;
                            }
                            // PT market protection follows the same rule as VT, but the exchange
                            // is decided by the row's exchange cell rather than the VT send combo.
                            if ((exchange != "NSE") && (price == "MKT") && (insname == "EQUITY"))
                            {
                                if (txtPTMProt.Text != string.Empty)
                                {
                                    mktProtection = clsBALCommon.gobjclsFunction.ConvertToDouble(txtPTMProt.Text);
                                }
                                else
                                {
                                    mktProtection = 10;
                                }
                            }
                            else
                            {
                                mktProtection = 0;
                            }
                            // PT slices carry no increment percentage or time interval.
                            incrementQtyPer = 0;
                            lsInterval = 0;
                            sliceType = "PT";
                        }
                        // BSE rows use the BSE custodian, the fi client category, subscript "C"
                        // and an exchange ID of 0. NSE rows use the NSE custodian, "CLI", an empty
                        // subscript and ID 1.
                        if (exchange == "BSE")
                        {
                            exchangesubscript = "C";
                            custodianid = custodianID;
                            proClient = fi;
                            exchangeId = 0;
                        }
                        else if (exchange == "NSE")
                        {
                            if (discQtyRemaining == 0)
                            {
                                discQtyRemaining = 0;
                            }

                            exchangesubscript = string.Empty;
                            custodianid = custodianidNSE;
                            proClient = clientTypeNSE;
                            exchangeId = 1;
                        }
                        else
                        {
                            // Any other exchange text, such as an empty cell, is treated like NSE
                            // for custodian, client type and ID.
                            exchangeId = 1;
                            custodianid = custodianidNSE;
                            proClient = clientTypeNSE;
                        }
                        // Incremented before the insert, so the first row gets the stored maximum
                        // plus one.
                        serailleNumber++;
                        lsSourceFlag = _snapshot.Source;
                        // The expiry written to the row always comes from the snapshot, not from
                        // the expiry typed for validation.
                        expDate = _snapshot.ExpiryDate;
                        // For SS orders the snapshot expiry moves to the combined-expiry column,
                        // and _ssExpiryDate1 becomes the row's own expiry.
                        if (_snapshot.MktType == "SS")
                        {
                            combExpDate = expDate;
                            expDate = _ssExpiryDate1;
                        }
                        else
                        {
                            combExpDate = string.Empty;
                            // Non-SS rows clear the form-level leg expiries, so later code reading
                            // lsExpiryDate1 or lsExpiryDate2 sees them empty.
                            lsExpiryDate1 = string.Empty;
                            lsExpiryDate2 = string.Empty;
                        }

                        /////////////// Limit Price flag ///////////////

                        if (tbMultiOrd.SelectedIndex == 3)
                        {
                            // VT limit-price flag: a blank limit gives "F" unless Restrict is
                            // checked, which cancels the save. A filled limit gives "T" with
                            // Restrict and "F" without. The inputs are the same for every row, so
                            // a cancel here happens on the first row, before any insert.
                            if ((txtVTLimitPrice.Text.Trim() == "") && (chkRestrict.Checked == false))
                            {
                                LimitPriceFlag = "F";
                            }
                            else if ((txtVTLimitPrice.Text.Trim() == "") && (chkRestrict.Checked == true))
                            {
                                clsBALCommon.gobjclsFunction.MessageBoxShow("Limit Price can not be blank", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                e.Cancel = true;
                                return;
                            }
                            else if (chkRestrict.Checked == true)
                            {
                                LimitPriceFlag = "T";
                            }
                            else if ((txtVTLimitPrice.Text.Trim() != "") && (chkRestrict.Checked != true))
                            {
                                LimitPriceFlag = "F";
                            }
                        }

                        // 72 columns and 72 values are paired by position, so any added or removed
                        // column needs a matching value in the same place. By that pairing,
                        // custodianid lands in OS_SETTLER, exchangeId in OS_DAY_FLG and
                        // exchangesubscript in OS_CARRY_FORWARD_FLAG. Numbers and the entry date
                        // use the current culture's default ToString, and directSend is written as
                        // "True" or "False".
                        query = ("Insert into ORDER_SLICING" +
             "(OS_ORDER_NO , OS_SERIAL_NO, OS_SEM_SMST_SECURITY_ID," +
             "OS_INSTRUMENT_NAME, OS_SYMBOL, OS_EXPIRY_DATE, OS_STRIKE_PRICE, OS_OPTION_TYPE, OS_BTM_EMM_MKT_TYPE, OS_BTM_BOOK_TYPE, OS_EXCH_ID, OS_EPM_EM_ENTITY_ID, OS_EXCH_ORDER_NO," +
             " OS_CLIENT_ID, OS_BUY_SELL_IND, OS_TRANS_CODE, OS_STATUS, OS_ENTRY_DATE, OS_ORDER_TIME"
             + ",OS_ORDER_TIME_SEC, OS_QTY_ORIGINAL, OS_QTY_REMAINING, OS_QTY_DISC, OS_QTY_DISC_REMAINING, OS_QTY_FILLED_TODAY, OS_ORDER_PRICE," +
             "OS_ORDER_LIMIT_PRICE, OS_TRIGGER_PRICE, OS_DISC_QTY_FLG, OS_GTC_FLG, OS_DAY_FLG, OS_IOC_FLG, OS_MIN_FILL_FLG, OS_MKT_FLG, OS_STOP_LOSS_FLG, OS_AON_FLG, OS_GOOD_TILL_DAYS,OS_GOOD_TILL_DATE," +
             "  OS_ACC_CODE, OS_UM_USER_ID, OS_MIN_FILL_QTY, OS_SETTLEMENT_DAYS, OS_COMPETITOR_PERIOD,OS_SOLICITOR_PERIOD, OS_PRO_CLIENT, OS_PARTICIPANT_TYPE, OS_PARTICIPANT_CODE, OS_COUNTER_BROKER_CODE, OS_CUSTODIAN_CODE, OS_SETTLER, OS_REMARKS, OS_SOURCE_FLG,"
             + "OS_BUY_BACK_FLG,OS_CARRY_FORWARD_FLAG,OS_D2C1Flag,OS_RetailFIFlag,OS_InternalRefId,OS_INC_PERC_QTY,OS_SLICE_TYPE,OS_TIME_INTERVAL, OS_DIRECT_SEND, OS_EXCHID_BASE_VOL, OS_NSE_BASE_VOL, OS_BSE_BASE_VOL, OS_PRODUCT_ID,OS_MKTPROT, OS_Settlement_Type,OS_SECURITY_ID1,OS_COMB_EXPDATE," +
             "OS_VT_POPUP_APPEAR ,OS_Bulk_Slice,OS_Limit_Price_Flag) " +
             "values(" + 0 + "," + serailleNumber.ToString() + ",'" + sqlText(isin)
             + "','" + sqlText(insname) + "','" + sqlText(symbol) + "','" + sqlText(expDate)
             + "', '" + sqlText(strikePrice) + "','" + sqlText(orderType) + "','NL','RL','" + sqlText(exchange)
             + "','" + sqlText(clsVariables.gstrEntityID) + "',0,'"
             + sqlText(txtClientId.Text) + "','" + sqlText(txtBuySell.Text) + "'," + transCode.ToString() + ",'" + status + "','" + DateTime.Now.ToString() + "','" + sqlText(strTime) + "'," + ordSeg
             + "," + quantity + "," + quantity + "," + discQtyRemaining + "," + (0) + "," + quantity + ",'" + sqlText(price)
             + "'," + price1 + "," + (0) + ",0 ,0," + exchangeId + "," + (0) + "," + (0) + "," + prstatus
             + "," + (0) + "," + (0) + "," + (0) + ",' ','" + sqlText(txtClientId.Text) + "','" + clsBALCommon.gobjclsLogin.UserId + "',0,7,0,0,'"
             + sqlText(proClient) + "','A','898',' ','1442','" + sqlText(custodianid) + "',';','" + sqlText(lsSourceFlag)
             + "','N','" + sqlText(exchangesubscript) + "','" + sqlText(sliceFlag) + "','" + sqlText(retailFI) + "'," + _snapshot.OIB_ID + "," + incrementQtyPer + ",'" + sqlText(sliceType) + "'," +
             lsInterval + ",'" + directSend.ToString() + "','" + sqlText(VtBaseVolExch) + "'," + valBaseNseVol + "," + valBaseBseVol + ",'" + sqlText(productId) + "'," + mktProtection +
             ",'" + sqlText(settlementType) + "','" + sqlText(securityId1) + "','" + sqlText(combExpDate) + "','N','N','" + sqlText(LimitPriceFlag) + "')");
                        // Each row is inserted on its own as soon as it is built, not as one batch
                        // at the end.
                        clsBALCommon.gobjclsorderBlotter.InsertSlice(query);
                    }


                }
                catch (Exception ex)
                {
                    // Any exception ends the loop and is logged under the label "SaveSplitOrders";
                    // e.Cancel is not set here.
                    clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.GLOBALEXCEPTION, string.Empty, this.Name + "" + " SaveSplitOrders", ex, string.Empty, clsConstantsEnums.EnumCriticality.High, clsConstantsEnums.EnumRespOutputColor.eRed, System.DateTime.Now.ToString(), clsConstantsEnums.EnumRequestType.ePlaceOrder);
                }   

        }

        #endregion Private Methods



        
    }
}
#endregion NameSpace
