/*
 * Handles the order form's margin-check button and the reply to an online hold request. It also
 * pre-fills the form for a single stock, or for squaring off an open equity position. btnKYM_Click
 * checks the product, security and series before it calls SendKnowYourMarginReq; a missing series
 * opens frmSelectSeries instead. ProcessHoldRelResponse reads a pipe-separated reply: on a
 * successful hold the user confirmed, it builds a transcode and calls SendOrder, and every failure
 * path re-enables buttons, clears isResFromITS and stops tmrResp. The global flags gbSeriesAdd,
 * gbModCanBuy and gbModCanSELL, and the fields isHoldAlreadyPlaced, isResFromITS and tmrResp, tie
 * these steps to the rest of the form.
 */
#region namespaces
using System;
using System.Data;
using System.Windows.Forms;
using RaldeVia.MiraVex;
using RaldeVia.BRAVERELComponentLayer.ExtendedControls;
using FarPoint.Win.Spread;
using static RaldeVia.MiraVex.clsConstantsEnums;
using System.Linq;
#endregion

namespace EvtaNo.BNCSUI
{
    public partial class frmOrderEntry : System.Windows.Forms.Form
    {
        #region Knowyourmargin click
        /// <summary>
        /// Checks run in a fixed order (product, security, series), and each failure writes
        /// lblErrMsg and returns before any request is sent. Exceptions are only logged, so the
        /// user gets no message when one occurs.
        /// </summary>
        private void btnKYM_Click(object sender, EventArgs e)
        {
            try
            {
                string lsHoldAvailable = string.Empty;
                DataRow ldrrResult;
                System.Data.DataTable ldtResult = new System.Data.DataTable();
                string lsIsin = string.Empty;
                lblErrMsg.Text = "";
                // Only these three exact, case-sensitive product texts may ask for a margin check,
                // so "Margin" in lower case is rejected.
                if (cboProduct.Text != "MARGIN" && cboProduct.Text != "INTRADAY" && cboProduct.Text != "E-MARGIN")
                {
                    lblErrMsg.Text = "Know Your Margin is allowed only for MARGIN , INTRADAY and E-MARGIN Product";
                    return;
                }
                // For the SOR exchange under two organisation codes, the security must validate on
                // both NSE and BSE, and a failure on either stops the check. lsHoldAvailable is
                // overwritten by the second call.
                if (cboExchange.Text == "SOR" && (clsVariables.gstrOrganisation == "HSL" || clsVariables.gstrOrganisation == "SBI"))
                {
                    // Validation is skipped once a series has been added or when a modify-buy or
                    // modify-sell flag is set.
                    if (!clsVariables.gbSeriesAdd && !clsVariables.gbModCanBuy && !clsVariables.gbModCanSELL)
                    {
                        if (!clsBALCommon.gobjclsFunction.ValidateSecurity(txtSecId.Text, cboInstrument.Text, string.Empty, string.Empty, string.Empty, "NSE", ref lsHoldAvailable))
                        {
                            txtSecId.Focus();
                            lblErrMsg.Text = "Invalid security";
                            return;
                        }
                        if (!clsBALCommon.gobjclsFunction.ValidateSecurity(txtSecId.Text, cboInstrument.Text, string.Empty, string.Empty, string.Empty, "BSE", ref lsHoldAvailable))
                        {
                            txtSecId.Focus();
                            lblErrMsg.Text = "Invalid security";
                            return;
                        }
                    }
                }
                else
                {
                    if (!clsVariables.gbSeriesAdd && !clsVariables.gbModCanBuy && !clsVariables.gbModCanSELL)
                    {
                        if (!clsBALCommon.gobjclsFunction.ValidateSecurity(txtSecId.Text, cboInstrument.Text, string.Empty, string.Empty, string.Empty, cboExchange.Text, ref lsHoldAvailable))
                        {
                            txtSecId.Focus();
                            lblErrMsg.Text = "Invalid security";
                            return;
                        }
                    }
                }
                // Series resolution either sets gbSeriesAdd directly or opens the series selection
                // form and leaves the flag false.
                if (!clsVariables.gbSeriesAdd)
                {
                    string lsQuery = string.Empty;
                    string Str_temp = string.Empty;
                    bool lbIsDpAllowedForSecurity;
                    // The returned row supplies ISIN and SERIES below; the out values are not read
                    // here.
                    ldrrResult = clsBALCommon.gobjclsValidation.ValidateEqSecurity(txtSecId.Text, cboExchange.Text, 0, txtClientId.Text, out lbIsDpAllowedForSecurity, out Str_temp);
                    // When UserAvSeries is 0 or the order already has an internal reference, the
                    // lookup is by security id on the selected exchange. Otherwise the lookup is
                    // by ISIN on mobjOrder.Exchange, which can return several series. Single
                    // quotes are doubled so that they stay inside the SQL string literals.
                    if (clsBALCommon.gobjclsVariable.UserAvSeries == 0 || mobjOrder.InternalRefID != 0)
                    {
                        lsQuery = "Select sem_smst_security_id,sem_demat_flg,series from security_exch_map where sem_smst_security_id ='" + txtSecId.Text.Trim().Replace("'", "''") + "' and SEM_EXM_EXCH_ID = '" + cboExchange.Text.Trim().Replace("'", "''") + "'";
                        ldtResult = clsBALCommon.gobjclsFunction.CommonDatabaseQueryMasters(lsQuery);
                    }
                    else
                    {
                        lsIsin = ldrrResult["ISIN"].ToString();
                        // An empty ISIN falls back to the lookup by security id.
                        if (lsIsin == "")   // For Td stock 
                        {
                            lsQuery = "Select sem_smst_security_id,sem_demat_flg,series from security_exch_map where sem_smst_security_id ='" + txtSecId.Text.Trim().Replace("'", "''") + "' and SEM_EXM_EXCH_ID = '" + cboExchange.Text.Trim().Replace("'", "''") + "'";
                            ldtResult = clsBALCommon.gobjclsFunction.CommonDatabaseQueryMasters(lsQuery);
                        }
                        else
                        {
                            lsQuery = "Select sem_smst_security_id,sem_demat_flg,isin,series from security_exch_map where isin ='" + lsIsin.Replace("'", "''") + "' and SEM_EXM_EXCH_ID = '" + (mobjOrder.Exchange + "").Replace("'", "''") + "'";
                            ldtResult = clsBALCommon.gobjclsFunction.CommonDatabaseQueryMasters(lsQuery);
                        }
                    }
                    // lsIsin is filled only in the ISIN branch, so this path runs only after that
                    // lookup. Example: one row whose series passes IsSecTradeForTrade sets the
                    // flag, while three rows always open the selection form listing them.
                    // Otherwise the series of ldrrResult decides.
                    if (clsBALCommon.gobjclsVariable.UserAvSeries == 1 && lsIsin != "")
                    {
                        int iRows = ldtResult.Rows.Count;
                        if (iRows == 1)
                        {
                            if (clsBALCommon.gobjclsFunction.IsSecTradeForTrade(ldtResult.Rows[iRows - 1]["SERIES"].ToString(), cboExchange.Text.Trim()))
                                clsVariables.gbSeriesAdd = true;
                            else
                                OpenFrmSelectSeries(EnumForms.frmSelectSeries, ldtResult, cboExchange.Text.Trim());
                        }
                        else
                        {
                            OpenFrmSelectSeries(EnumForms.frmSelectSeries, ldtResult, cboExchange.Text.Trim());
                        }
                    }
                    else if (clsBALCommon.gobjclsFunction.IsSecTradeForTrade(ldrrResult["SERIES"].ToString(), cboExchange.Text.Trim()))
                        clsVariables.gbSeriesAdd = true;
                    else
                        OpenFrmSelectSeries(EnumForms.frmSelectSeries, ldtResult, cboExchange.Text.Trim());
                }
                // Without a resolved series, no margin request is sent on this click; an open
                // selection form is brought to the front first.
                if (!clsVariables.gbSeriesAdd)
                {
                    if (clsMain.gobjFrmMdi.gobjfrmSelectSeries != null && clsMain.gobjFrmMdi.gobjfrmSelectSeries.Visible)
                    {
                        clsMain.gobjFrmMdi.gobjfrmSelectSeries.Focus();
                    }
                    return;
                }
                if (clsVariables.gbSeriesAdd || clsVariables.gbModCanBuy || clsVariables.gbModCanSELL)
                {
                    SendKnowYourMarginReq();
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(EnumLogFOR.LogFOR_GUI, "frmOrderEntry", "btnKYM_Click", ex, "", EnumCriticality.LOW, EnumRespOutputColor.COLOR_BLUE, "", EnumRequestType.LOG_WITHOUT_STKTRACE);
            }
        }
        #endregion

        #region ProcessHoldRelResponse

        /// <summary>
        /// Expects at least three pipe-separated parts: the second is the status and the third is
        /// the message. The split limit of three keeps any further pipes inside the message.
        /// Example: "X|F|E01|Low balance" gives status "F" and message "E01|Low balance", which is
        /// shown as "E01 - Low balance".
        /// </summary>
        public void ProcessHoldRelResponse(string lresponse)
        {
            lblErrMsg.Text = "";
            string lsHoldResStatus = string.Empty;
            string lsHoldResMsg = string.Empty;
            string[] lsHoldRes;
            string[] lshArray = null;
            char[] charArray = new char[] { '|' };
            // The raw reply is logged before any parsing, so malformed replies are recorded too.
            clsBALCommon.gobjclsFunction.LogInformation(EnumLogFOR.LogFOR_GUI, "ProcessHoldRelResponse: ", "Response from ITS: " + lresponse);
            try
            {
                if (!string.IsNullOrEmpty(lresponse))
                {
                    lsHoldRes = lresponse.Split(charArray, 3);
                    // A reply with fewer than three parts is rejected. This path re-enables only
                    // btnCancel and sets the timer interval to 30000 for every organisation.
                    if (lsHoldRes.Length <= 2)
                    {
                        clsBALCommon.gobjclsFunction.MessageBoxShow("Response is not Proper from ITS Servlet.", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        btnCancel.Enabled = true;
                        isResFromITS = false;  // To resolve duplicate order
                        tmrResp.Enabled = false;
                        tmrResp.Interval = 30000;
                        isHoldAlreadyPlaced = false;
                        return;
                    }
                    else
                    {
                        // After trimming, a first part that starts with "<html>" in any case means
                        // an HTML page came back instead of a status reply.
                        if (lsHoldRes[0].Length > 5)
                        {
                            if (lsHoldRes[0].ToString().Trim().Substring(0, 6).ToLower() == "<html>")
                            {
                                clsBALCommon.gobjclsFunction.MessageBoxShow("Proxy has denied connection to the ITS web server,Please contact your network (LAN) administrator.", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                btnCancel.Enabled = true;
                                isResFromITS = false;  // To resolve duplicate order
                                tmrResp.Enabled = false;
                                tmrResp.Interval = 30000;
                                isHoldAlreadyPlaced = false;
                                return;
                            }
                        }
                        string lsStatus = lsHoldRes[1].ToString().Trim();
                        lsHoldResMsg = lsHoldRes[2].ToString().Trim();
                        // The status is compared without regard to case. isHoldAlreadyPlaced is
                        // set before the prompt and stays true even if the user declines to send.
                        if (lsStatus.ToUpper() == "S")
                        {
                            isHoldAlreadyPlaced = true;

                            // The order goes out only when MessageBoxShowReturn returns 1.
                            if (clsBALCommon.gobjclsFunction.MessageBoxShowReturn("Online Hold has been successful.Continue sending order?", MessageBoxIcon.Asterisk) == 1)
                            {
                                Boolean lbIsIPVariable = false;
                                char lcIsBeingMod = 'N';
                                // Square-off mode passes true to getOrderTranscode. The transcode
                                // field is stored and then sent, and the out values are not used
                                // here.
                                if (mobjOrder.orderMode == clsOrderEntry.EnumOrderMode.SQUAREOFF)
                                {
                                    transcode = getOrderTranscode(true, out lcIsBeingMod, out lbIsIPVariable);
                                }
                                else
                                {
                                    transcode = getOrderTranscode(false, out lcIsBeingMod, out lbIsIPVariable);
                                }
                                SendOrder(transcode);
                            }

                            else
                            {
                                // When the user declines, the buttons are re-enabled and the
                                // response timer stops. Its interval is reset to 30000 for two
                                // organisation codes, 75000 for a third, and left unchanged
                                // otherwise.
                                btnBuy.Enabled = true;
                                btnCancel.Enabled = true;
                                btnKYM.Enabled = true;
                                isResFromITS = false;  // To resolve duplicate order
                                tmrResp.Enabled = false;
                                if (clsVariables.gstrOrganisation == "HSL" || clsVariables.gstrOrganisation == "SBI")
                                    tmrResp.Interval = 30000;
                                else if (clsVariables.gstrOrganisation == "AXIS")
                                    tmrResp.Interval = 75000;
                            }
                        }
                        else
                        {
                            // Any status other than "S" counts as a hold failure.
                            isHoldAlreadyPlaced = false;
                            // A message that still contains a pipe is split once into code and
                            // text for display.
                            if (lsHoldResMsg.Contains("|"))
                            {
                                lshArray = lsHoldResMsg.Split(charArray, 2);
                                clsBALCommon.gobjclsFunction.MessageBoxShow(lshArray[0] + " - " + lshArray[1], MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            }
                            else
                            {
                                clsBALCommon.gobjclsFunction.MessageBoxShow(lsHoldResMsg, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            }
                            //if Hold Failure , enable button and controls and exit
                            btnBuy.Enabled = true;
                            btnCancel.Enabled = true;
                            btnKYM.Enabled = true;
                            isResFromITS = false;  // To resolve duplicate order
                            tmrResp.Enabled = false;
                            if (clsVariables.gstrOrganisation == "HSL" || clsVariables.gstrOrganisation == "SBI")
                                tmrResp.Interval = 30000;
                            else if (clsVariables.gstrOrganisation == "AXIS")
                                tmrResp.Interval = 75000;
                            return;
                        }
                    }
                }
                else
                {
                    // A null or empty reply also re-enables btnHold, which the other failure paths
                    // leave as it is.
                    isHoldAlreadyPlaced = false;
                    clsBALCommon.gobjclsFunction.MessageBoxShow("There is some problem in interfacing with the ITS Servlet. Contact the System Administrator.", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    //if Hold Failure , enable button and controls and exit
                    btnBuy.Enabled = true;
                    btnCancel.Enabled = true;
                    btnKYM.Enabled = true;
                    isResFromITS = false;  // To resolve duplicate order
                    tmrResp.Enabled = false;
                    if (clsVariables.gstrOrganisation == "HSL" || clsVariables.gstrOrganisation == "SBI")
                        tmrResp.Interval = 30000;
                    else if (clsVariables.gstrOrganisation == "AXIS")
                        tmrResp.Interval = 75000;
                    btnHold.Enabled = true;
                    return;
                }
            }
            catch (Exception ex)
            {
                // Exceptions are only logged, so controls disabled before this call stay as they
                // were.
                clsBALCommon.gobjclsFunction.LogInformation(EnumLogFOR.LogFOR_GUI, "frmOrderEntry", "ProcessHoldRelResponse", ex, "", EnumCriticality.LOW, EnumRespOutputColor.COLOR_BLUE, "", EnumRequestType.LOG_WITHOUT_STKTRACE);
            }
        }
        #endregion

        #region LoadStockDetails

        /// <summary>
        /// Sets client and security, locks txtExchCliId, and defaults quantity to 1 and price to
        /// MKT before focusing the quantity box.
        /// </summary>
        public void LoadStockDetails(String clientId, String SecurityId, String exchangeId)
        {
            try
            {
                this.txtClientId.Text = clientId;
                this.txtSecId.Text = SecurityId;
                txtExchCliId.Enabled = false;
                // Bank and DP combos are filled only for the operator user type combined with one
                // of five OWS client types.
                if (clsBALCommon.gobjclsLogin.UserType == clsBALCommon.gobjclsVariable.OPERATOR_SPEEDEX_USER)
                {
                    if (clsVariables.gstrOWSClientType == "NR" || clsVariables.gstrOWSClientType == "CC" || clsVariables.gstrOWSClientType == "FC" || clsVariables.gstrOWSClientType == "IC" || clsVariables.gstrOWSClientType == "NC")
                        clsBALCommon.gobjclsFunction.Populate_BankDp_Details(ref cboBankName, ref cboDpName, clientId);
                }
                txtQty.Text = "1";
                txtPrice.Text = "MKT";
                txtQty.Focus();
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(EnumLogFOR.LogFOR_GUI, "frmOrderEntry", "loadStockDetails", ex, "", EnumCriticality.LOW, EnumRespOutputColor.COLOR_BLUE, "", EnumRequestType.LOG_WITHOUT_STKTRACE);
                return;
            }
        }
        #endregion

        #region Square Off From Open Positions
        /// <summary>
        /// Only the EQUITY instrument changes any control; for other instruments the method just
        /// sets isSqureOff and parses the quantity.
        /// </summary>
        public void PopulateFromOpenPositions(String lsBuySell, String lsExchId, String lsInstrument,
            String lsSecurityId, String lsNetQty, String lsProductId, String lsDate, String lsExpDate, String lsOptionType, String lsStrikePrice, String lsClientId)
        {
            try
            {
                isSqureOff = true;
                // The net quantity may be negative, so its absolute value is used: "-25" gives 25.
                // A non-numeric value throws, and the exception is logged after isSqureOff has
                // already been set.
                double ldblqty = Math.Abs(Convert.ToDouble(lsNetQty));
                if (lsInstrument == "EQUITY")
                {
                    // Trailing and second-leg values are zeroed so none carry over into the
                    // square-off order.
                    Leg2Price = 0;
                    TrailPrice = 0;
                    TrailAmt = 0;
                    BookProfit = 0;
                    ATOrderType = 0;
                    TrailingOrderRefID = 0;
                    TrlAtMktFlag = 'N';

                    cboExchange.Text = lsExchId;
                    // The exchange stays editable only when Interoperability is on; the resulting
                    // state is logged.
                    if (clsBALCommon.gobjclsVariable.Interoperability == true)
                        cboExchange.Enabled = true;
                    else
                        cboExchange.Enabled = false;
                    clsBALCommon.gobjclsFunction.LogInformation(EnumLogFOR.LogFOR_GUI, "PopulateFromOpenPositions", "Exch Enabled : " + cboExchange.Enabled.ToString());
                    cboInstrument.Text = lsInstrument;
                    cboInstrument.Enabled = false;
                    txtSecId.Text = lsSecurityId;
                    txtSecId.Enabled = false;
                    txtQty.Text = ldblqty.ToString();
                    // Accepts "B" or "S", or the words Buy and Sell in any case. Any other value
                    // leaves cboBuySell unchanged and editable.
                    if (lsBuySell == "B" || lsBuySell.ToUpper() == "Buy".ToUpper())
                    {
                        cboBuySell.Text = "Buy";
                        cboBuySell.Enabled = false;
                    }
                    else if (lsBuySell == "S" || lsBuySell.ToUpper() == "Sell".ToUpper())
                    {
                        cboBuySell.Text = "Sell";
                        cboBuySell.Enabled = false;
                    }
                    // ldqtyToBeSquaredOff holds the full position size while txtQty stays
                    // editable.
                    ldqtyToBeSquaredOff = Math.Abs(Convert.ToDouble(lsNetQty));
                    txtQty.Enabled = true;
                    txtPrice.Text = "MKT";
                    // For BSE, market protection is pre-filled from the user's BSE setting and
                    // left editable.
                    if (lsExchId == "BSE")
                    {
                        txtMProt.Text = clsBALCommon.gobjclsVariable.UserBSEProt.ToString();
                        txtMProt.Enabled = true;
                    }
                    // FI clients get the FI pro/client value before the combo is locked.
                    if (clsBALCommon.gobjclsValidation.GetClientType(lsClientId) == "FI")
                    {
                        cboProCli.Text = "FI";
                    }
                    txtClientId.Text = lsClientId;
                    txtClientId.Enabled = false;
                    cboProduct.Text = lsProductId;
                    cboProduct.Enabled = false;
                    // prodFromOP keeps the product taken from the position.
                    prodFromOP = lsProductId;
                    // An E-MARGIN position also carries its date, which is fixed here.
                    if (cboProduct.Text == "E-MARGIN")
                    {
                        this.dtEmargineDate.Text = lsDate.Trim();
                        this.dtEmargineDate.Enabled = false;
                    }
                    cboProCli.Enabled = false;
                    // Only user type 'W' can still edit txtCustID.
                    if (clsBALCommon.gobjclsLogin.UserType != 'W')
                    {
                        txtCustID.Enabled = false;
                    }
                }

            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(EnumLogFOR.LogFOR_GUI, "frmOrderEntry", "Square Off", ex, "", EnumCriticality.LOW, EnumRespOutputColor.COLOR_BLUE, "", EnumRequestType.LOG_WITHOUT_STKTRACE);
            }
        }
        #endregion
    }
}
