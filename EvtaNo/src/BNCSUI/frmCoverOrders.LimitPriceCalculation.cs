/*
 * Drives price entry on the cover-order form: it filters keystrokes in price boxes, disables Hold
 * whenever an order input changes, shows the settlement types that apply to a client, and answers
 * exchange/segment privilege questions from global flags. When the trigger price box loses focus
 * on a Cover order, the security is validated and its id stored in clsVariables.contractId. The
 * second-leg limit price is then either worked out locally by LimitPriceCalculation from the
 * cached LimitPriceRequestParameters or requested from the server by
 * SendLimitPriceCalculationRequest. The local path is taken only when the side recorded in
 * clsVariables.lsIndicatorSent by the last request, the client and the instrument all match the
 * cache. LimitPriceCalculation needs contractId set first, because it reads the tick size by that
 * id, and it leaves its result in clsVariables.validLimitPrice.
 */
using System;
using System.Data;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using RaldeVia.BRAVERELComponentLayer.InterLib;
using RaldeVia.BRAVERELComponentLayer.InteractiveLib;
using RaldeVia.MiraVex;
using MiraVex = RaldeVia.MiraVex;
using InteractiveLib = RaldeVia.BRAVERELComponentLayer.InteractiveLib;
using Microsoft.VisualBasic;

namespace EvtaNo.BNCSUI
{
    public partial class frmCoverOrders : Form
    {
        /// <summary>
        /// Turns the OK, Cancel and btnKnowYourMargin buttons back on and stops tmrResp, so the
        /// form accepts input again once the KYM step is over.
        /// </summary>
        public void EnableDisableAfterKYM()
        {
            btnOK.Enabled = true;
            btnCancel.Enabled = true;
            btnKnowYourMargin.Enabled = true;
            tmrResp.Enabled = false;
        }

        /// <summary>
        /// Keystroke filter for price boxes: only ASCII digits 48-57, '.' (46) and backspace (8)
        /// reach the text box. The '/' and '\' keys are accepted by the outer test only so that
        /// they skip the beep, then swallowed below. Repeated dots are not rejected here.
        /// </summary>
        private void Price_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                if (((Strings.Asc(e.KeyChar) >= 48 && Strings.Asc(e.KeyChar) <= 57) ||
                    (Strings.Asc(e.KeyChar) == 46) || (Strings.Asc(e.KeyChar) == 8))
                    || e.KeyChar=='/' || e.KeyChar=='\\')
                {
                    // Slash keys are not typed into the box; they only clear the error label.
                    if (e.KeyChar == '/' || e.KeyChar == '\\')
                    {
                        lblErrMsg.Text = "";
                        e.Handled = true;
                    }
                }
                else
                {
                    // Any other key is dropped and the user hears a beep.
                    e.Handled = true;
                    Interaction.Beep();
                }
            }
            catch (Exception exc)
            {
                clsBALCommon.gobjclsFunction.LogInformation(MiraVex.clsConstantsEnums.EnumLogFOR.Log2, "frmCoverOrders", "Price_KeyPress", exc, String.Empty, MiraVex.clsConstantsEnums.EnumCriticality.Critical, MiraVex.clsConstantsEnums.EnumRespOutputColor.Pink, string.Empty,
                    MiraVex.clsConstantsEnums.EnumRequestType.UnHandledExceptions);
            }
        }

        /// <summary>
        /// Maps an exchange and segment to a global permission flag. "D" uses the derivative flags,
        /// "M" the MF flags, and any other segment (including null) uses the plain exchange flags.
        /// An exchange other than "NSE" or "BSE" falls through to false, and so does any exception.
        /// </summary>
        public Boolean returnPrivelege(string Exchng, string Sgmnt)
        {
            try
            {
                if (Sgmnt == "D")
                {
                    // A "CC" client type never gets derivative access, whatever the exchange.
                    if (clsVariables.gstrOWSClientType == "CC")
                    {
                        return false;
                    }
                    else
                    {
                        if (Exchng == "NSE")
                        {
                            return RaldeVia.MiraVex.clsVariables.gblnNSEDrv;
                        }
                        if (Exchng == "BSE")
                        {
                            return RaldeVia.MiraVex.clsVariables.gblnBSEDrv;
                        }
                    }
                }
                else if (Sgmnt == "M")
                {
                    if (Exchng == "NSE")
                    {
                        return RaldeVia.MiraVex.clsVariables.gblnNSEMF;
                    }
                    if (Exchng == "BSE")
                    {
                        return RaldeVia.MiraVex.clsVariables.gblnBSEMF;
                    }
                }
                else
                {
                    if (Exchng == "NSE")
                    {
                        return RaldeVia.MiraVex.clsVariables.gblnNSE;
                    }
                    if (Exchng == "BSE")
                    {
                        return RaldeVia.MiraVex.clsVariables.gblnBSE;
                    }
                }
            }
            catch (Exception Exc)
            {
                clsBALCommon.gobjclsFunction.LogInformation(MiraVex.clsConstantsEnums.EnumLogFOR.Log2, "frmCoverOrders", "returnPrivelege", Exc, "", MiraVex.clsConstantsEnums.EnumCriticality.Error, MiraVex.clsConstantsEnums.EnumRespOutputColor.Pink, "",
                    MiraVex.clsConstantsEnums.EnumRequestType.UnHandledExceptions);
            }
            // Reached for an unmatched exchange or after a logged exception.
            return false;
        }

        /// <summary>
        /// Clears the error, refreshes the lot data through MinMktLotPopulation, then disables Hold
        /// and makes OK the Enter-key button. Most change handlers below repeat this Hold reset, so
        /// that an edited order cannot be put on hold with stale values.
        /// </summary>
        private void txtExpDate_TextChanged(object sender, EventArgs e)
        {
            lblErrMsg.Text = "";
            MinMktLotPopulation();
            if (btnHold.Enabled)
            {
                btnHold.Enabled = false;
                this.AcceptButton = btnOK;
            }
        }

        #region Impllementation Methods
        /// <summary>
        /// Asks the shared function layer to fill cboSettlementType for the current client, side,
        /// product, instrument and exchange, then shows or hides the combo based on the returned
        /// error text. Nothing happens while the client id is blank.
        /// </summary>
        private void ShowSettlementType()
        {
            string strErrType = string.Empty;
            try
            {
                if ((txtClientId.Text != null) && (txtClientId.Text != string.Empty))
                {
                    // The combo is passed by ref and filled by the callee; the return value is an
                    // error code or message, and it is empty on success.
                    strErrType = clsBALCommon.gobjclsFunction.ShowClientSettlementType(ref cboSettlementType, txtClientId.Text
                                                            , cboBuySell.Text, cboProductID.Text.Trim(), cboInstrument.Text, cboExchId.Text);
                    // Success needs both an empty error and at least one item. An empty error with
                    // zero items goes to the else branch. Because "" is not "NONNRI", that case
                    // writes an empty message and hides the combo.
                    if (strErrType == string.Empty && cboSettlementType.Items.Count > 0)
                    {
                        cboSettlementType.Visible = true;
                        lblSettlementType.Visible = true;
                        cboSettlementType.Enabled = true;
                    }
                    else
                    {
                        // "NONNRI" is an expected outcome, not a failure: the combo is hidden and
                        // no error is shown.
                        if (strErrType == "NONNRI")
                        {
                            cboSettlementType.Visible = false;
                            lblSettlementType.Visible = false;
                            cboSettlementType.Enabled = false;
                        }
                        else
                        {
                            // Any other return value is shown to the user as the error text.
                            lblErrMsg.Text = "";
                            lblErrMsg.Text = strErrType;
                            lblErrMsg.Visible = true;
                            cboSettlementType.Visible = false;
                            lblSettlementType.Visible = false;
                        }
                    }
                }
            }
            catch (Exception Exc)
            {
                clsBALCommon.gobjclsFunction.LogInformation(MiraVex.clsConstantsEnums.EnumLogFOR.Log2, "frmCoverOrders", "ShowSettlementType", Exc, "", MiraVex.clsConstantsEnums.EnumCriticality.Critical, MiraVex.clsConstantsEnums.EnumRespOutputColor.Pink, string.Empty,
                    MiraVex.clsConstantsEnums.EnumRequestType.UnHandledExceptions);
            }
        }
        #endregion

        /// <summary>
        /// On leaving the trigger price box for a Cover order, validates the security and fills the
        /// second-leg limit price, either locally or by a server request. For other order types it
        /// only warns when clsVariables.oldORS is 1, and otherwise does nothing.
        /// </summary>
        private void txtTriggerPrice_Leave(object sender, EventArgs e)
        {
            DataRow objDrPoll = null;
            bool blnValid = false;
            string lstrMessage = string.Empty;
            // Reset first, so that a failed validation leaves no earlier contract id for
            // LimitPriceCalculation or the request to use.
            clsVariables.contractId = string.Empty;

            try
            {
                if (cboOrdType.Text == "Cover")
                {
                    double ltPrice = 0;
                    // An unparsable strike price is passed as 0 rather than failing.
                    double.TryParse(txtStkPrc.Text.Trim(), out ltPrice);

                    objDrPoll = clsBALCommon.gobjclsValidation.ValidateSecurity((txtClientId.Text), cboExchId.Text.Trim(), txtSecurityId.Text.Trim(), cboInstrument.Text.Trim(), txtExpDate.Text.Trim(), cboOptType.Text.Trim(), ltPrice, 0, out blnValid, out lstrMessage);

                    // On an invalid security the message is shown and focus moves to the security
                    // id, so the user fixes that before any price work.
                    if (!blnValid)
                    {
                        lblErrMsg.Text = lstrMessage;
                        this.txtSecurityId.Focus();
                        return;
                    }

                    // LimitPriceCalculation later looks up the tick size by this id, so it must be
                    // set before either price path runs.
                    clsVariables.contractId = objDrPoll["SEM_SMST_SECURITY_ID"].ToString();
                    // Kept in the form field ldTriggerPrice because LimitPriceCalculation reads
                    // the Cover trigger from there rather than from the text box.
                    ldTriggerPrice = clsBALCommon.gobjclsFunction.ConvertToDouble(txtTriggerPrice.Text);
                    lblErrMsg.Text = "";
                    // Both instrument and client are required; the branches below report whichever
                    // is missing, checking instrument first.
                    if (cboInstrument.Text != string.Empty && (txtClientId.Text != String.Empty))
                    {
                        // Only option instruments can use the locally cached limit parameters;
                        // every other instrument always goes to the server.
                        if (clsBALCommon.gobjclsVariable.coll_OPTIONS[cboInstrument.Text])
                        {
                            // The cache is reused only when it was built for the same side (as
                            // recorded when the last request was sent), the same client and the
                            // same instrument.
                            if ((clsVariables.lsIndicatorSent == LimitPriceRequestParameters.Indicator) &&
                                (txtClientId.Text == LimitPriceRequestParameters.ClientId) &&
                                (cboInstrument.Text == LimitPriceRequestParameters.InstrumentId))
                            {
                                // A zero in either bound means the cache holds no usable range, so
                                // a fresh request is sent.
                                if (LimitPriceRequestParameters.MaxInterval != 0 && LimitPriceRequestParameters.MinInterval != 0)
                                {
                                    // The trigger must lie inside [MinInterval, MaxInterval]
                                    // inclusive. For example, with bounds 100 and 120, a trigger
                                    // of 110 is priced locally and 125 triggers a new request.
                                    if ((clsBALCommon.gobjclsFunction.ConvertToDouble(txtTriggerPrice.Text)) <= (LimitPriceRequestParameters.MaxInterval) &&
                                        (clsBALCommon.gobjclsFunction.ConvertToDouble(txtTriggerPrice.Text)) >= (LimitPriceRequestParameters.MinInterval))
                                    {
                                        // The percentage comes from the global SLTPLmtPct, while
                                        // the absolute floor comes from the cached request
                                        // parameters.
                                        LimitPriceCalculation(cboInstrument.Text, clsBALCommon.gobjclsVariable.SLTPLmtPct, LimitPriceRequestParameters.SLTPLmtAbs);
                                    }
                                    else
                                    {
                                        SendLimitPriceCalculationRequest(clsVariables.contractId);
                                    }
                                }
                                else
                                {
                                    SendLimitPriceCalculationRequest(clsVariables.contractId);
                                }
                            }
                            else
                            {
                                SendLimitPriceCalculationRequest(clsVariables.contractId);
                            }
                        }
                        else
                        {
                            SendLimitPriceCalculationRequest(clsVariables.contractId);
                        }
                    }
                    else if (cboInstrument.Text == string.Empty)
                    {
                        lblErrMsg.Text = "Enter Valid Instrument Id ";
                    }
                    else if (txtClientId.Text == string.Empty)
                    {
                        lblErrMsg.Text = "Enter Valid Client Id";
                    }
                }
                else if (clsVariables.oldORS == 1 && cboOrdType.Text != "Cover")
                {
                    // Only non-Cover order types reach this warning, and only when oldORS equals
                    // 1.
                    lblErrMsg.Text = "This functionality is not available. Please contact System Administrator.";
                }
            }
            catch (Exception Exc)
            {
                clsBALCommon.gobjclsFunction.LogInformation(MiraVex.clsConstantsEnums.EnumLogFOR.Log2, "frmCoverOrders", "txtTriggerPrice_Leave", Exc, "", MiraVex.clsConstantsEnums.EnumCriticality.Critical, MiraVex.clsConstantsEnums.EnumRespOutputColor.Pink, string.Empty,
                    MiraVex.clsConstantsEnums.EnumRequestType.UnHandledExceptions);
            }
        }

        /// <summary>
        /// Works out the second-leg limit price from a trigger price, a percentage offset and, for
        /// options, an absolute offset. The result is snapped to the tick grid, written to
        /// txtLeg2Price or txtTrlLeg2Price, and then copied to clsVariables.validLimitPrice. Cover
        /// orders take their trigger from ldTriggerPrice and their side from cboBuySell; trail-type
        /// orders take their trigger from txtTrlTgPrice and their side from the lblTrlLeg2Price
        /// caption.
        /// </summary>
        private void LimitPriceCalculation(string Instrument, double LmtPct, double LmtAbs)
        {
            try
            {
                double dblValue = 0;
                double dblLimitPrice = 0;
                double dblTemp;
                double dblPrice = 0;
                string strticksize = string.Empty;
                // Reads the tick size from the security master row for clsVariables.contractId. If
                // no row matches, indexing [0] throws, the catch logs it, and no price box is
                // changed.
                strticksize = (clsVariables.gdtSEMMaster.Select("SEM_SMST_SECURITY_ID= '" + clsVariables.contractId + "'"))[0]["SEM_TICK_SIZE"].ToString();

                // An unparsable tick size leaves dblPrice at 0.
                double.TryParse(strticksize.ToString(), out dblPrice);

                // Futures or options that are neither index nor stock use the master tick size as
                // stored. Otherwise it is scaled by the segment, below.
                if (((clsBALCommon.gobjclsVariable.coll_FUTURES[Instrument.Trim()]) || (clsBALCommon.gobjclsVariable.coll_OPTIONS[Instrument.Trim()])) && !(clsBALCommon.gobjclsVariable.coll_INDEXES[Instrument.Trim()]) && !(clsBALCommon.gobjclsVariable.coll_STOCKS[Instrument.Trim()]))
                {
                    double.TryParse(strticksize.ToString(), out dblPrice);
                }
                else if ((clsBALCommon.gobjclsVariable.GetSegment[cboInstrument.Text]) == "F")
                {
                    // Segment "F" ticks are scaled down by 10000, and prices for that segment are
                    // shown with 4 decimals.
                    dblPrice = dblPrice / 10000;
                }
                else
                {
                    // Other ticks are scaled down by 100; for example, a stored 5 becomes 0.05.
                    dblPrice = dblPrice / 100;
                }

                // Trigger price used by the trail-type branch; an empty box converts through
                // ConvertToDouble.
                dblTemp = clsBALCommon.gobjclsFunction.ConvertToDouble(txtTrlTgPrice.Text);
                if (cboOrdType.Text == "Cover")
                {
                    // Non-option Cover: the limit is the trigger moved by LmtPct percent only, and
                    // LmtAbs plays no part.
                    if (!(clsBALCommon.gobjclsVariable.coll_OPTIONS[Instrument]))
                    {
                        if (cboBuySell.Text.ToUpper() == "BUY")
                        {
                            // A buy moves the limit below the trigger and rounds down to the tick.
                            // For example, trigger 201.3 and 3% gives 195.261; with tick 0.05 it
                            // floors to 3905 ticks, which is 195.25.
                            dblLimitPrice = ldTriggerPrice - ((ldTriggerPrice) * LmtPct / 100);
                            double.TryParse(dblLimitPrice.ToString(), out dblValue);
                            if ((clsBALCommon.gobjclsVariable.GetSegment[cboInstrument.Text]) == "F")
                            {
                                // The remainder is taken in decimal so that a price already on the
                                // tick grid is left unchanged. A tick size of 0 makes this throw a
                                // DivideByZeroException, which is logged, and no price is written.
                                if (Convert.ToDecimal(dblValue) % Convert.ToDecimal(dblPrice) != 0)
                                {
                                    dblLimitPrice = Math.Floor(dblLimitPrice / dblPrice) * dblPrice;
                                    clsBALCommon.gobjclsFunction.Moneyformat(dblLimitPrice.ToString(), 4);
                                }
                            }
                            else
                            {
                                if (Convert.ToDecimal(dblValue) % Convert.ToDecimal(dblPrice) != 0)
                                {
                                    dblLimitPrice = Math.Floor(dblLimitPrice / dblPrice) * dblPrice;
                                    clsBALCommon.gobjclsFunction.Moneyformat(dblLimitPrice.ToString(), 2);
                                }
                            }
                            // A computed price of exactly 0 is replaced by one tick, so the field
                            // never shows a zero limit.
                            if (dblValue == 0)
                            {
                                dblLimitPrice = dblPrice;
                            }
                            // Already inside the Cover branch, so the txtLeg2Price path is the one
                            // taken here.
                            if (cboOrdType.Text == "Cover")
                            {
                                if ((clsBALCommon.gobjclsVariable.GetSegment[cboInstrument.Text]) == "F")
                                {
                                    txtLeg2Price.Text = clsBALCommon.gobjclsFunction.Moneyformat(dblLimitPrice.ToString(), 4);
                                }
                                else
                                {
                                    txtLeg2Price.Text = clsBALCommon.gobjclsFunction.Moneyformat(dblLimitPrice.ToString(), 2);
                                }
                            }
                            else
                            {
                                if ((clsBALCommon.gobjclsVariable.GetSegment[cboInstrument.Text]) == "F")
                                {
                                    txtTrlLeg2Price.Text = clsBALCommon.gobjclsFunction.Moneyformat(dblLimitPrice.ToString(), 4);
                                }
                                else
                                {
                                    txtLeg2Price.Text = clsBALCommon.gobjclsFunction.Moneyformat(dblLimitPrice.ToString(), 2);
                                }
                            }
                        }
                        else
                        {
                            // A sell moves the limit above the trigger and rounds up to the tick,
                            // the mirror image of the buy case.
                            dblLimitPrice = ldTriggerPrice + ((ldTriggerPrice) * LmtPct / 100);
                            double.TryParse(dblLimitPrice.ToString(), out dblValue);
                            if ((clsBALCommon.gobjclsVariable.GetSegment[cboInstrument.Text]) == "F")
                            {
                                if (Convert.ToDecimal(dblValue) % Convert.ToDecimal(dblPrice) != 0)
                                {
                                    dblLimitPrice = Math.Ceiling(dblLimitPrice / dblPrice) * dblPrice;
                                    clsBALCommon.gobjclsFunction.Moneyformat(dblLimitPrice.ToString(), 4);
                                }
                            }
                            else
                            {
                                if (Convert.ToDecimal(dblValue) % Convert.ToDecimal(dblPrice) != 0)
                                {
                                    dblLimitPrice = Math.Ceiling(dblLimitPrice / dblPrice) * dblPrice;
                                    clsBALCommon.gobjclsFunction.Moneyformat(dblLimitPrice.ToString(), 2);
                                }
                            }
                            if (dblValue == 0)
                            {
                                dblLimitPrice = dblPrice;
                            }
                            if (cboOrdType.Text == "Cover")
                            {
                                if ((clsBALCommon.gobjclsVariable.GetSegment[cboInstrument.Text]) == "F")
                                {
                                    txtLeg2Price.Text = clsBALCommon.gobjclsFunction.Moneyformat(dblLimitPrice.ToString(), 4);
                                }
                                else
                                {
                                    txtLeg2Price.Text = clsBALCommon.gobjclsFunction.Moneyformat(dblLimitPrice.ToString(), 2);
                                }
                            }
                            else
                            {
                                if ((clsBALCommon.gobjclsVariable.GetSegment[cboInstrument.Text]) == "F")
                                {
                                    txtTrlLeg2Price.Text = clsBALCommon.gobjclsFunction.Moneyformat(dblLimitPrice.ToString(), 4);
                                }
                                else
                                {
                                    txtTrlLeg2Price.Text = clsBALCommon.gobjclsFunction.Moneyformat(dblLimitPrice.ToString(), 2);
                                }
                            }
                        }
                    }
                    else if (clsBALCommon.gobjclsVariable.coll_OPTIONS[Instrument])
                    {
                        if (cboBuySell.Text.ToUpper() == "BUY")
                        {
                            // Options use whichever offset is larger: the percentage of the
                            // trigger or LmtAbs. For example, trigger 50 at 10% gives 5, which
                            // beats an LmtAbs of 2, so the limit is 45; trigger 10 at 10% gives 1,
                            // which does not beat 2, so the limit is 8.
                            dblLimitPrice = ldTriggerPrice * LmtPct / 100 > LmtAbs ? ldTriggerPrice - ((ldTriggerPrice) * LmtPct / 100) : ldTriggerPrice - LmtAbs;
                            double.TryParse(dblLimitPrice.ToString(), out dblValue);

                            // Option prices are always rounded and formatted to 2 decimals,
                            // whatever the segment.
                            if (Convert.ToDecimal(dblValue) % Convert.ToDecimal(dblPrice) != 0)
                            {
                                dblLimitPrice = Math.Floor(dblLimitPrice / dblPrice) * dblPrice;
                                clsBALCommon.gobjclsFunction.Moneyformat(dblLimitPrice.ToString(), 2);
                            }

                            if (dblValue == 0)
                            {
                                dblLimitPrice = dblPrice;
                            }
                            if (cboOrdType.Text == "Cover")
                            {
                                txtLeg2Price.Text = clsBALCommon.gobjclsFunction.Moneyformat(dblLimitPrice.ToString(), 2);
                            }
                            else
                            {
                                txtTrlLeg2Price.Text = clsBALCommon.gobjclsFunction.Moneyformat(dblLimitPrice.ToString(), 2);
                            }
                        }
                        else
                        {
                            // Sell-side option: the same larger-offset rule, added to the trigger
                            // and rounded up to the tick.
                            dblLimitPrice = ldTriggerPrice * LmtPct / 100 > LmtAbs ? ldTriggerPrice + ((ldTriggerPrice) * LmtPct / 100) : ldTriggerPrice + LmtAbs;
                            double.TryParse(dblLimitPrice.ToString(), out dblValue);

                            if (Convert.ToDecimal(dblValue) % Convert.ToDecimal(dblPrice) != 0)
                            {
                                dblLimitPrice = Math.Ceiling(dblLimitPrice / dblPrice) * dblPrice;
                                clsBALCommon.gobjclsFunction.Moneyformat(dblLimitPrice.ToString(), 2);
                            }

                            if (dblValue == 0)
                            {
                                dblLimitPrice = dblPrice;
                            }
                            if (cboOrdType.Text == "Cover")
                            {
                                txtLeg2Price.Text = clsBALCommon.gobjclsFunction.Moneyformat(dblLimitPrice.ToString(), 2);
                            }
                            else
                            {
                                txtTrlLeg2Price.Text = clsBALCommon.gobjclsFunction.Moneyformat(dblLimitPrice.ToString(), 2);
                            }
                        }
                    }
                }
                //if trail order type
                else if (cboOrdType.Text == "Trail SL Lmt" || cboOrdType.Text == "Trail SL Mkt" || cboOrdType.Text == "Bracket" || cboOrdType.Text == "TSL Lmt with Book Profit" || cboOrdType.Text == "TSL Mkt with Book Profit")
                {
                    // Trail-type non-option: the side comes from the lblTrlLeg2Price caption, not
                    // from cboBuySell. A "BUY PRICE" caption raises the price and rounds up; any
                    // other caption lowers it and rounds down.
                    if (!(clsBALCommon.gobjclsVariable.coll_OPTIONS[Instrument]))
                    {
                        if (lblTrlLeg2Price.Text.ToUpper() == "BUY PRICE")
                        {
                            // For example, trail trigger 100 at 1.5% gives 101.5, which is already
                            // on a 0.05 grid and so stays 101.5.
                            dblLimitPrice = dblTemp + (dblTemp * LmtPct / 100);
                            double.TryParse(dblLimitPrice.ToString(), out dblValue);
                            if (Convert.ToDecimal(dblValue) % Convert.ToDecimal(dblPrice) != 0)
                            {
                                dblLimitPrice = Math.Ceiling(dblLimitPrice / dblPrice) * dblPrice;
                                clsBALCommon.gobjclsFunction.Moneyformat(dblLimitPrice.ToString(), 2);
                            }
                            if (dblValue == 0)
                            {
                                dblLimitPrice = dblPrice;
                            }
                            if (cboOrdType.Text == "Cover")
                            {
                                txtLeg2Price.Text = clsBALCommon.gobjclsFunction.Moneyformat(dblLimitPrice.ToString(), 2);
                            }
                            else
                            {
                                // A box holding "MKT" is left as it is, so a market second leg is
                                // not turned into a limit price.
                                if (txtTrlLeg2Price.Text != "MKT")
                                {
                                    txtTrlLeg2Price.Text = clsBALCommon.gobjclsFunction.Moneyformat(dblLimitPrice.ToString(), 2);
                                }
                            }
                        }
                        else
                        {
                            // Any caption other than "BUY PRICE" takes this lowering,
                            // floor-rounded path.
                            dblLimitPrice = dblTemp - (dblTemp * LmtPct / 100);
                            double.TryParse(dblLimitPrice.ToString(), out dblValue);
                            if (Convert.ToDecimal(dblValue) % Convert.ToDecimal(dblPrice) != 0)
                            {
                                dblLimitPrice = Math.Floor(dblLimitPrice / dblPrice) * dblPrice;
                                clsBALCommon.gobjclsFunction.Moneyformat(dblLimitPrice.ToString(), 2);
                            }
                            if (dblValue == 0)
                            {
                                dblLimitPrice = dblPrice;
                            }
                            if (cboOrdType.Text == "Cover")
                            {
                                txtLeg2Price.Text = clsBALCommon.gobjclsFunction.Moneyformat(dblLimitPrice.ToString(), 2);
                            }
                            else
                            {
                                if (txtTrlLeg2Price.Text != "MKT")
                                {
                                    txtTrlLeg2Price.Text = clsBALCommon.gobjclsFunction.Moneyformat(dblLimitPrice.ToString(), 2);
                                }
                            }
                        }
                    }
                    else if (clsBALCommon.gobjclsVariable.coll_OPTIONS[Instrument])
                    {
                        // Trail-type options use the larger of the percentage and LmtAbs offsets.
                        // Only "SELL PRICE" and "BUY PRICE" captions are handled; with any other
                        // caption no price is written.
                        if (lblTrlLeg2Price.Text.ToUpper() == "Sell Price".ToUpper())
                        {
                            dblLimitPrice = (dblTemp * LmtPct / 100 > LmtAbs) ? (dblTemp - ((dblTemp) * LmtPct / 100)) : (dblTemp - LmtAbs);
                            double.TryParse(dblLimitPrice.ToString(), out dblValue);

                            if (Convert.ToDecimal(dblValue) % Convert.ToDecimal(dblPrice) != 0)
                            {
                                dblLimitPrice = Math.Floor(dblLimitPrice / dblPrice) * dblPrice;
                                clsBALCommon.gobjclsFunction.Moneyformat(dblLimitPrice.ToString(), 2);
                            }
                            if (dblValue == 0)
                            {
                                dblLimitPrice = dblPrice;
                            }
                            if (cboOrdType.Text == "Cover")
                            {
                                txtLeg2Price.Text = clsBALCommon.gobjclsFunction.Moneyformat(dblLimitPrice.ToString(), 2);
                            }
                            else
                            {
                                if (txtTrlLeg2Price.Text != "MKT")
                                {
                                    txtTrlLeg2Price.Text = clsBALCommon.gobjclsFunction.Moneyformat(dblLimitPrice.ToString(), 2);
                                }
                            }
                        }
                        else if (lblTrlLeg2Price.Text.ToUpper() == "Buy Price".ToUpper())
                        {
                            // The buy side adds the larger offset and rounds up to the tick.
                            dblLimitPrice = (dblTemp * LmtPct / 100 > LmtAbs) ? (dblTemp + ((dblTemp) * LmtPct / 100)) : (dblTemp + LmtAbs);
                            double.TryParse(dblLimitPrice.ToString(), out dblValue);

                            if (Convert.ToDecimal(dblValue) % Convert.ToDecimal(dblPrice) != 0)
                            {
                                dblLimitPrice = Math.Ceiling(dblLimitPrice / dblPrice) * dblPrice;
                                clsBALCommon.gobjclsFunction.Moneyformat(dblLimitPrice.ToString(), 2);
                            }

                            if (dblValue == 0)
                            {
                                dblLimitPrice = dblPrice;
                            }
                            if (cboOrdType.Text == "Cover")
                            {
                                txtLeg2Price.Text = clsBALCommon.gobjclsFunction.Moneyformat(dblLimitPrice.ToString(), 2);
                            }
                            else
                            {
                                if (txtTrlLeg2Price.Text != "MKT")
                                {
                                    txtTrlLeg2Price.Text = clsBALCommon.gobjclsFunction.Moneyformat(dblLimitPrice.ToString(), 2);
                                }
                            }
                        }
                    }
                }

                // Cover and Bracket store whatever txtLeg2Price holds, and every other order type
                // stores txtTrlLeg2Price. This runs even when no branch above computed a price.
                if ((("Cover".Equals(cboOrdType.Text))) || (("Bracket".Equals(cboOrdType.Text))))
                {
                    clsVariables.validLimitPrice = txtLeg2Price.Text;
                }
                else
                {
                    clsVariables.validLimitPrice = txtTrlLeg2Price.Text;
                }
            }
            catch (Exception Exc)
            {
                clsBALCommon.gobjclsFunction.LogInformation(MiraVex.clsConstantsEnums.EnumLogFOR.Log2, "frmCoverOrders", "LimitPriceCalculation", Exc, "", MiraVex.clsConstantsEnums.EnumCriticality.Critical, MiraVex.clsConstantsEnums.EnumRespOutputColor.Pink, string.Empty,
                    MiraVex.clsConstantsEnums.EnumRequestType.UnHandledExceptions);
            }
        }

        /// <summary>
        /// Builds a fixed-layout limit-price request for the given security and sends it through
        /// the MDI form to the ORS link. It also records which second-leg side was asked for, which
        /// txtTriggerPrice_Leave compares against the cached parameters later.
        /// </summary>
        void SendLimitPriceCalculationRequest(string securityId)
        {
            try
            {
                // Cover orders read txtTriggerPrice and every other type reads txtTrlTgPrice.
                string lsTriggerPrice = string.Empty;
                if (cboOrdType.Text == "Cover")
                {
                    lsTriggerPrice = txtTriggerPrice.Text;
                }
                else
                {
                    lsTriggerPrice = txtTrlTgPrice.Text;
                }
                // Only the exact text "0" is rejected; something like "0.00" passes here and is
                // sent as a zero trigger.
                if (lsTriggerPrice != string.Empty && lsTriggerPrice != "0" && txtClientId.Text != String.Empty)
                {
                    InteractiveLib.InteractiveStructure.COVER_ORDERS_LIMIT_CAL_REQ udtCOVER_ORDERS_LIMIT_CAL_REQ = new InteractiveLib.InteractiveStructure.COVER_ORDERS_LIMIT_CAL_REQ();
                    // The buffer is sized from the marshalled struct, and the struct is then
                    // created from that buffer.
                    Byte[] bytBuffer = new Byte[Marshal.SizeOf(udtCOVER_ORDERS_LIMIT_CAL_REQ)];
                    udtCOVER_ORDERS_LIMIT_CAL_REQ = StructureFactory<InteractiveLib.InteractiveStructure.COVER_ORDERS_LIMIT_CAL_REQ>.GetStructure(bytBuffer);

                    udtCOVER_ORDERS_LIMIT_CAL_REQ.IntReqHeader.InternalTransCode = -2014;
                    // The sequence number is kept in LimitPriceReqSeqNo as well as in the header.
                    LimitPriceReqSeqNo = (int)(clsBALCommon.gobjclsFunction.GetOrderSequenceNumber());
                    udtCOVER_ORDERS_LIMIT_CAL_REQ.IntReqHeader.SeqNo = LimitPriceReqSeqNo; 
                    // The message length is the marshalled size of the whole request, header
                    // included, cast to 16 bits.
                    udtCOVER_ORDERS_LIMIT_CAL_REQ.IntReqHeader.MsgLength = (Int16)Marshal.SizeOf(udtCOVER_ORDERS_LIMIT_CAL_REQ);

                    // Char fields are fixed width and space-padded: 6 for exchange and instrument,
                    // 12 for client and security. PadRight does not shorten longer input.
                    udtCOVER_ORDERS_LIMIT_CAL_REQ.IntReqHeader.ExcgId = cboExchId.Text.PadRight(6).ToCharArray();

                    udtCOVER_ORDERS_LIMIT_CAL_REQ.IntReqHeader.UserIdOrLogPktId = Convert.ToInt32(clsBALCommon.gobjclsLogin.UserId);
                    udtCOVER_ORDERS_LIMIT_CAL_REQ.IntReqHeader.UserTypeOrLogInfoType = clsBALCommon.gobjclsLogin.UserType.ToString().PadRight(1).ToCharArray();

                    // Instrument, client and security go into the body, while exchange and user
                    // details go into IntReqHeader.
                    udtCOVER_ORDERS_LIMIT_CAL_REQ.Instrument = cboInstrument.Text.PadRight(6).ToCharArray();
                    udtCOVER_ORDERS_LIMIT_CAL_REQ.ClientId = txtClientId.Text.PadRight(12).ToCharArray();
                    udtCOVER_ORDERS_LIMIT_CAL_REQ.SecurityId = securityId.PadRight(12).ToCharArray();

                    // The second leg takes the opposite side of the main order, sent as a single
                    // character ('B' or 'S'), with the full word kept in lsIndicatorSent. If the
                    // side is neither BUY nor SELL, both stay as they were.
                    if (cboBuySell.Text.ToUpper() == "SELL")
                    {
                        udtCOVER_ORDERS_LIMIT_CAL_REQ.Side2Leg = "BUY".ToCharArray(0, 1);
                        clsVariables.lsIndicatorSent = "BUY";
                    }
                    else if (cboBuySell.Text.ToUpper() == "BUY")
                    {
                        udtCOVER_ORDERS_LIMIT_CAL_REQ.Side2Leg = "SELL".ToCharArray(0, 1);
                        clsVariables.lsIndicatorSent = "SELL";
                    }

                    udtCOVER_ORDERS_LIMIT_CAL_REQ.TriggerPrice = Convert.ToDouble(lsTriggerPrice);
                    udtCOVER_ORDERS_LIMIT_CAL_REQ.Twiddle();
                    // The struct is serialized after Twiddle, and the bytes replace the earlier
                    // buffer.
                    bytBuffer = clsBALCommon.RawSerialize(udtCOVER_ORDERS_LIMIT_CAL_REQ);
                    
                    clsMain.gobjFrmMdi.SendDataToOrs(bytBuffer);
                }
                else
                {
                    // The messages are checked in this order: empty trigger, then blank client,
                    // and only then the "0" trigger case.
                    if (lsTriggerPrice == string.Empty)
                    {
                        lblErrMsg.Text = "Please enter a valid Trigger Price !!!";
                    }
                    else if (txtClientId.Text == String.Empty)
                    {
                        lblErrMsg.Text = "Client Id cannot be blank";
                    }
                    else
                    {
                        lblErrMsg.Text = "Trigger Price cannot be 0 !!!";

                    }
                }
            }
            catch (Exception Exc)
            {
                clsBALCommon.gobjclsFunction.LogInformation(MiraVex.clsConstantsEnums.EnumLogFOR.Log2, "frmCoverOrders", "SendLimitPriceCalculationRequest", Exc, "", MiraVex.clsConstantsEnums.EnumCriticality.Critical, MiraVex.clsConstantsEnums.EnumRespOutputColor.Pink, string.Empty,
                    MiraVex.clsConstantsEnums.EnumRequestType.UnHandledExceptions);
            }
        }

        /// <summary>
        /// Same Hold reset as txtExpDate_TextChanged, but it skips the lot refresh.
        /// </summary>
        private void txtExpDate_TextChanged_1(object sender, EventArgs e)
        {
            lblErrMsg.Text = "";
            if (btnHold.Enabled)
            {
                btnHold.Enabled = false;
                this.AcceptButton = btnOK;
            }
        }

        /// <summary>
        /// Resets Hold when the strike price changes; the error is cleared after the Hold reset
        /// rather than before.
        /// </summary>
        private void txtStkPrc_TextChanged(object sender, EventArgs e)
        {
            if (btnHold.Enabled)
            {
                btnHold.Enabled = false;
                this.AcceptButton = btnOK;
            }
            lblErrMsg.Text = "";
        }

        /// <summary>
        /// Changing the option type clears the error and resets Hold.
        /// </summary>
        private void cboOptType_SelectedIndexChanged(object sender, EventArgs e)
        {
            lblErrMsg.Text = "";
            if (btnHold.Enabled)
            {
                btnHold.Enabled = false;
                this.AcceptButton = btnOK;
            }
        }

        private void txtTriggerPrice_TextChanged(object sender, EventArgs e)
        {
            lblErrMsg.Text = "";
            if (btnHold.Enabled)
            {
                btnHold.Enabled = false;
                this.AcceptButton = btnOK;
            }
        }

        private void txtLeg1Price_TextChanged(object sender, EventArgs e)
        {
            lblErrMsg.Text = "";
            if (btnHold.Enabled)
            {
                btnHold.Enabled = false;
                this.AcceptButton = btnOK;
            }
        }

        private void txtLeg3Price_TextChanged(object sender, EventArgs e)
        {
            if (btnHold.Enabled)
            {
                btnHold.Enabled = false;
                this.AcceptButton = btnOK;
            }
            lblErrMsg.Text = "";
        }

        /// <summary>
        /// Editing the customer id only clears the error; Hold is left as it is.
        /// </summary>
        private void txtCustId_TextChanged(object sender, EventArgs e)
        {
            lblErrMsg.Text = "";
        }

        /// <summary>
        /// Hold reset only; unlike cboOptType_SelectedIndexChanged, the error label is kept.
        /// </summary>
        private void cboOptType_SelectedIndexChanged_1(object sender, EventArgs e)
        {
            if (btnHold.Enabled)
            {
                btnHold.Enabled = false;
                this.AcceptButton = btnOK;
            }
        }

        /// <summary>
        /// Hold reset only; unlike txtStkPrc_TextChanged, the error label is kept.
        /// </summary>
        private void txtStkPrc_TextChanged_1(object sender, EventArgs e)
        {
            if (btnHold.Enabled)
            {
                btnHold.Enabled = false;
                this.AcceptButton = btnOK;
            }
        }
    }
}
