/*
 * Holds part of the order-instruction form: it locks fields according to the current OI operation
 * mode, detaches socket handlers when the form closes, looks up the minimum market lot and later
 * expiry dates from master data, and submits the instruction. The mode is a shared global,
 * clsBALCommon.gobjclsVariable.OIValues, so it must be set before DisableControls, UnloadForm or
 * Submit run, since all three branch on it. Submit disables OK/Cancel and starts tmrNewOI, then
 * validates, fills _orderInstruction, runs CheckFields and, in some modes, AlgoCheck before
 * sending through SendDataToOrs. Its validation and check failure paths restore the buttons and
 * stop the timer.
 */
using RaldeVia.MiraVex;
using RaldeVia.BRAVERELComponentLayer.ExtendedControls;
using RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure;
using System;
using System.Data;
using System.Windows.Forms;

namespace EvtaNo.BNCSUI
{
    public partial class frmNewOrderInstruction : Form
    {
        #region DisableControls
        /// <summary>
        /// This function disables controls of frmNewOrderInstruction form based on some conditions.
        /// </summary>
        private void DisableControls()
        {
            // These fields are locked in every mode; the mode blocks below only add restrictions
            // or re-enable specific controls, because they run after this base block.
            cboMktType.Enabled = false;
            cboExchange.Enabled = false;
            cboInstrument.Enabled = false;
            txtSecurity.Enabled = false;
            pnlNormal.Enabled = false;
            cboSide.Enabled = false;
            cboProCli.Enabled = false;
            txtClientId.Enabled = false;
            cboProduct.Enabled = false;
            cboVwapType.Enabled = false;
            txtDealer.Enabled = false;
            chkRetainDealer.Visible = false;
            txtDealingInstruction.Enabled = false;
            cboOIType.Enabled = false;
            // The timestamp picker starts enabled; only the ModifyOI_Deal, Cancel_OI_Deal and
            // SquareOff blocks turn it off.
            dtpTimeStamp.Enabled = true;
            dtpExpiryDate.Enabled = false;
            cboExpiryDate2.Enabled = false;
            // When snapShot.Source equals "3", OI type and carry-forward are locked whatever the
            // mode is.
            if (snapShot.Source == "3")
            {
                cboOIType.Enabled = false;
                chkCarryForward.Enabled = false;
            }
            // Each block compares the same single enum value, so at most one of these independent
            // ifs matches per call.
            if (clsBALCommon.gobjclsVariable.OIValues == clsConstantsEnums.EnumOIValues.RE_ACCEPT_OI_Deal)
            {
                txtDealer.Enabled = true;
                chkRetainDealer.Visible = true;
                txtQuantity.Enabled = false;
                txtPrice.Enabled = false;
            }
            if (clsBALCommon.gobjclsVariable.OIValues == clsConstantsEnums.EnumOIValues.ModifyOI_Deal)
            {
                txtDealer.Enabled = true;
                chkRetainDealer.Visible = true;
                txtQuantity.Enabled = false;
                txtPrice.Enabled = false;
                dtpTimeStamp.Enabled = false;
            }

            if (clsBALCommon.gobjclsVariable.OIValues == clsConstantsEnums.EnumOIValues.Cancel_OI_Deal)
            {
                txtDealer.Enabled = true;
                chkRetainDealer.Visible = true;
                txtQuantity.Enabled = false;
                txtPrice.Enabled = false;
                dtpTimeStamp.Enabled = false;

            }
            if (clsBALCommon.gobjclsVariable.OIValues == clsConstantsEnums.EnumOIValues.FocussedOI_Deal)
            {
                txtQuantity.Enabled = false;
                txtPrice.Enabled = false;
                txtTriggerPrice.Enabled = false;
                cboOIType.Enabled = false;
                chkCarryForward.Enabled = false;
                txtDealingInstruction.Enabled = false;
            }
            if (clsBALCommon.gobjclsVariable.OIValues == clsConstantsEnums.EnumOIValues.REDEALER_Deal)
            {
                txtDealer.Enabled = true;
                chkRetainDealer.Visible = true;
                txtQuantity.Enabled = false;
                txtPrice.Enabled  = false;
                txtTriggerPrice.Enabled = false;
                cboOIType.Enabled = false;
                chkCarryForward.Enabled = false;
                txtDealingInstruction.Enabled = false;
            }
            // GetActiveDealerList is the only mode here that keeps the dealer field locked and
            // also disables btnActiveDealer.
            if (clsBALCommon.gobjclsVariable.OIValues == clsConstantsEnums.EnumOIValues.GetActiveDealerList)
            {
                txtDealer.Enabled = false;
                chkRetainDealer.Visible = false;
                txtQuantity.Enabled = false;
                txtPrice.Enabled = false;
                txtTriggerPrice.Enabled = false;
                cboOIType.Enabled = false;
                chkCarryForward.Enabled = false;
                txtDealingInstruction.Enabled = false;
                btnActiveDealer.Enabled = false;
            }
            // SquareOff re-enables OI type and dealing instruction, overriding the base lock
            // applied earlier in this method.
            if (clsBALCommon.gobjclsVariable.OIValues == clsConstantsEnums.EnumOIValues.SquareOff)
            {
                dtpTimeStamp.Enabled = false;
                cboOIType.Enabled = true;
                txtDealingInstruction.Enabled = true;
            }
            if (clsBALCommon.gobjclsVariable.OIValues == clsConstantsEnums.EnumOIValues.REINITIATE_Deal)
            {
                txtDealer.Enabled = true;
                chkRetainDealer.Visible = true;
                txtQuantity.Enabled = false;
                txtPrice.Enabled = false;
                txtTriggerPrice.Enabled = false;
                cboOIType.Enabled = false;
                chkCarryForward.Enabled = false;
                txtDealingInstruction.Enabled = false;
            }
        }
        #endregion

        #region UnloadForm
        /// <summary>
        /// This function unloads frmNewOrderInstruction.
        /// </summary>
        public void UnloadForm()
        {
            // Removal with a new delegate instance works because delegates compare equal by target
            // and method.
            _socketLayer.TC_INT_LOCAL_OI_ERROR_RESP_Received -= new clsSocketLayer.DataReceivedEventHandler(_socketLayer_TC_INT_LOCAL_OI_ERROR_RESP_Received);
            // The six dealer-list handlers are detached only in these five modes; in every other
            // mode only the error-response handler is removed.
            if (clsBALCommon.gobjclsVariable.OIValues == clsConstantsEnums.EnumOIValues.RE_ACCEPT_OI_Deal || clsBALCommon.gobjclsVariable.OIValues == clsConstantsEnums.EnumOIValues.ModifyOI_Deal || clsBALCommon.gobjclsVariable.OIValues == clsConstantsEnums.EnumOIValues.Cancel_OI_Deal || clsBALCommon.gobjclsVariable.OIValues == clsConstantsEnums.EnumOIValues.REDEALER_Deal || clsBALCommon.gobjclsVariable.OIValues == clsConstantsEnums.EnumOIValues.GetActiveDealerList)
            {
                _socketLayer.TC_INT_ACTIVE_DEALER_LIST_RESP_HEADER -= new clsSocketLayer.DataReceivedEventHandler(_socketLayer_TC_INT_ACTIVE_DEALER_LIST_RESP_HEADER);
                _socketLayer.TC_INT_ACTIVE_DEALER_LIST_ERROR_RESP -= new clsSocketLayer.DataReceivedEventHandler(_socketLayer_TC_INT_ACTIVE_DEALER_LIST_ERROR_RESP);
                _socketLayer.TC_INT_ACTIVE_DEALER_LIST_RESP -= new clsSocketLayer.DataReceivedEventHandler(_socketLayer_TC_INT_ACTIVE_DEALER_LIST_RESP);

                _socketLayer.TC_INT_RE_DEALER_LIST_ERROR_RESP -= new clsSocketLayer.DataReceivedEventHandler(_socketLayer_TC_INT_RE_DEALER_LIST_ERROR_RESP);
                _socketLayer.TC_INT_RE_DEALER_LIST_RESP_HEADER -= new clsSocketLayer.DataReceivedEventHandler(_socketLayer_TC_INT_RE_DEALER_LIST_RESP_HEADER);
                _socketLayer.TC_INT_RE_DEALER_LIST_RESP -= new clsSocketLayer.DataReceivedEventHandler(_socketLayer_TC_INT_RE_DEALER_LIST_RESP);
            }
            lblErrMessage.Text = string.Empty;
            // Stopping tmrNewOI before Close keeps its tick from firing against a closing form.
            tmrNewOI.Enabled = false;
            arrDealerSegStatus.Clear();
            // The MDI parent is asked to close forms registered under this form's name before this
            // form closes itself.
            clsMain.gobjFrmMdi.CloseInvokedForms(this.Name);
            Close();
        }
        #endregion

        #region MinMktLot
        private void MinMktLotPopulation()
        {
            // Equity instruments skip the lookup entirely, so minLot keeps its previous value for
            // them.
            if (cboInstrument.Text != "EQUITY")
            {
                if (txtSecurity.Text == string.Empty || dtpExpiryDate.Text == string.Empty)
                {
                    // A missing security or expiry resets minLot to 0 instead of querying.
                    minLot = 0;
                    return;
                }
                else
                {
                    string strExpiry = string.Empty;
                    DateTime dtExpiry = Convert.ToDateTime(dtpExpiryDate.Text).Date;
                    // The day is not padded but the month is: day 5, month 3 gives "5/03/"
                    // followed by the year.
                    strExpiry = (dtExpiry.Day).ToString() + "/" + (dtExpiry.Month).ToString("00") + "/" + (dtExpiry.Year).ToString();
                    minLot = clsBALCommon.gobjclsFunction.getMinMktLot(this.txtSecurity.Text, this.cboInstrument.Text, strExpiry);
                }
            }
        }
        #endregion

        private static string SqlQuote(object value)
        {
            // Doubles single quotes so a value can be embedded inside a quoted SQL literal, for
            // example a'b becomes a''b; null becomes an empty string.
            return value == null ? string.Empty : value.ToString().Replace("'", "''");
        }

        private void getExpiryDate()
        {
            // Any exception inside, such as a row value that does not parse as a date, ends the
            // method silently and keeps the items added so far.
            try
            {
                // Clearing first stops repeated calls from piling up duplicate entries.
                cboExpiryDate2.Items.Clear();
                DataTable dt;
                string strSql;

                // The expiry selected in the security list is the cutoff; only strictly later
                // dates are offered.
                DateTime expiryDate = DateTime.Parse(clsMain.gobjFrmMdi.gobjfrmSecurityList.Expiry.ToString());
                strSql = "Select Distinct(EXPIRY_DATE) from SECURITY_EXCH_MAP where SYMBOL= '" + SqlQuote(clsMain.gobjFrmMdi.gobjfrmSecurityList.Symbol) + "' and INSTRUMENT_NAME='" + SqlQuote(this.cboInstrument.Text) + "'";
                dt = clsBALCommon.gobjclsFunction.CommonDatabaseQueryMasters(strSql);
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    // The current expiry is skipped by a string comparison, then the date
                    // comparison below drops anything earlier or equal.
                    if (dt.Rows[i][0].ToString() != clsMain.gobjFrmMdi.gobjfrmSecurityList.Expiry.ToString())
                    {
                        if (DateTime.Parse(dt.Rows[i][0].ToString()) > expiryDate)
                        {
                            // Kept dates are reformatted as dd-MMM-yyyy; the query has no ORDER
                            // BY, so the list follows the database's row order.
                            cboExpiryDate2.Items.Add(Convert.ToDateTime(dt.Rows[i][0].ToString()).ToString("dd-MMM-yyyy"));
                        }
                    }
                }

                // The first entry is preselected when any exist; otherwise the combo stays empty
                // with nothing selected.
                if (cboExpiryDate2.Items.Count > 0)
                    cboExpiryDate2.SelectedIndex = 0;
            }
            catch
            { }
        }

        #region Submit
        /// <summary>
        /// This function performs submit action.
        /// </summary>
        private void Submit()
        {
            // Starts true so modes that never run AlgoCheck still reach the send step.
            bool bAlgoCheckValid = true;
            lblErrMessage.Text = string.Empty;
            int iQty = 0;
            try
            {
                // The buttons stay disabled and the timer runs from here on; only the failure
                // branches below undo this before returning.
                btnOk.Enabled = false;
                btnCancel.Enabled = false;
                tmrNewOI.Enabled = true;
                if (ValidateData())
                {
                    FillData();
                    // When CheckFields fails, nothing is sent and the buttons are re-enabled with
                    // the timer stopped.
                    if (_orderInstruction.CheckFields())
                    {
                        // AlgoCheck runs only for SquareOff, FocussedOI_Deal and ModifyOI_Deal.
                        if (clsBALCommon.gobjclsVariable.OIValues == clsConstantsEnums.EnumOIValues.SquareOff || clsBALCommon.gobjclsVariable.OIValues == clsConstantsEnums.EnumOIValues.FocussedOI_Deal || clsBALCommon.gobjclsVariable.OIValues == clsConstantsEnums.EnumOIValues.ModifyOI_Deal)
                        {
                            bAlgoCheckValid = AlgoCheck();
                            if (!bAlgoCheckValid)
                            {
                                btnOk.Enabled = true;
                                btnCancel.Enabled = true;
                                tmrNewOI.Enabled = false;
                                return;
                            }
                            if (clsBALCommon.gobjclsVariable.OIValues == clsConstantsEnums.EnumOIValues.SquareOff)
                            {
                                // The OI number is parsed to a double and used as the blotter key
                                // to fetch outstanding and executed quantities.
                                double dOriginId = clsBALCommon.gobjclsFunction.ConvertToDouble(txtOINumber.Text);
                                BlotterQuantity blQuatities = clsMain.gobjFrmMdi.gobjfrmBlotter.GetBlotterQuantity(dOriginId);

                                // With UserDrvOILot set to 1 on a non-equity instrument, the
                                // entered quantity counts lots and is multiplied by MKT_LOT, for
                                // example 3 lots with a lot of 50 gives 150.
                                if (clsBALCommon.gobjclsVariable.UserDrvOILot == 1 && cboInstrument.Text != "EQUITY")
                                {
                                    string strSql = "select MKT_LOT from SECURITY_EXCH_MAP where SEM_EXCH_SECURITY_ID = '" + SqlQuote(_tokenid) + "'";

                                    DataTable dt = clsBALCommon.gobjclsFunction.ExecuteReaderMasters(strSql);
                                    // When no master row matches the token, the entered quantity
                                    // is used as is.
                                    if (dt != null && dt.Rows.Count > 0)
                                        iQty = clsBALCommon.gobjclsFunction.ConvertToInt(txtQuantity.Text) * clsBALCommon.gobjclsFunction.ConvertToInt(dt.Rows[0]["MKT_LOT"].ToString());
                                    else
                                        iQty = clsBALCommon.gobjclsFunction.ConvertToInt(txtQuantity.Text);
                                }
                                else
                                {
                                    iQty = clsBALCommon.gobjclsFunction.ConvertToInt(txtQuantity.Text);
                                }

                                // Opens the OI query view when the blotter has the entry, the
                                // dealer is the logged-in user, and iQty is below BSE plus NSE
                                // outstanding plus executed, for example 100 against 40 + 30 + 50
                                // = 120; sending still continues afterward.
                                if (blQuatities.OIB_ID != 0 && txtDealer.Text.Trim().ToString() == clsBALCommon.gobjclsVariable.LoginID && iQty < (blQuatities.BseOutQuantity + blQuatities.NseOutQuantity + blQuatities.ExecutedQuantity))
                                {
                                    clsMain.gobjFrmMdi.gobjfrmBlotter.SHOW_OIQRY_FROM_ORDERBLOTTER(dOriginId, cboInstrument.Text, false, false, string.Empty, string.Empty);
                                }
                            }
                        }
                        if (bAlgoCheckValid)
                        {
                            // The request built by SendOIRequest goes to ORS and the waiting text
                            // is shown; the buttons remain disabled here.
                            clsMain.gobjFrmMdi.SendDataToOrs(_orderInstruction.SendOIRequest());
                            lblErrMessage.Text = _waiting;
                        }
                        else if (!bAlgoCheckValid)
                        {
                            return;
                        }
                    }
                    else
                    {
                        btnOk.Enabled = true;
                        btnCancel.Enabled = true;
                        tmrNewOI.Enabled = false;
                    }
                }
                else
                {
                    btnOk.Enabled = true;
                    btnCancel.Enabled = true;
                    tmrNewOI.Enabled = false;
                }
            }
            catch (Exception exc)
            {
                // The exception is only logged; the buttons and timer are left as they were set at
                // the start of Submit.
                clsBALCommon.gobjclsFunction.LogException(clsConstantsEnums.EnumLogFOR.ErrorLog, exc);
            }
        }
        #endregion
    }
}
