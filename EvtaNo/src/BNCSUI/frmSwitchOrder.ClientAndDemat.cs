/*
 * Filters keystrokes in the two amount boxes and refreshes client-dependent fields whenever the
 * client ID changes. It also attaches and detaches the socket response handlers, and pre-fills a
 * switch or STP order from a demat holding. PopulateSwitchOrderfromDemat sets _isExchange and the
 * exchange, then reads the scheme master row for the ISIN into the "from" fields. After that it
 * calls PopulateSchemeNameCombo and GetSession, which derives msMode from the market status and
 * the scheme's operating window, and then fills the settlement, transaction type, exchange control
 * and DP parts. Most methods collect steps in a StringBuilder and write one log entry, or log it
 * with the exception and do not rethrow. SubscribeEvents and UnSubscribeEvents attach and detach
 * the same handler set, so they are meant to be called as a pair.
 */
using System;
using System.Data;
using System.Text;
using System.Windows.Forms;
using RaldeVia.MiraVex;
using System.Text.RegularExpressions;

namespace EvtaNo.BNCSUI
{
    public partial class frmSwitchOrder : Form
    {
        #region Text Changed Event For Switched In Amount

        /// <summary>
        /// Decides per key whether the keystroke reaches the box by setting e.Handled (true blocks
        /// it). The checks run against the text as it is before the key is applied, and later
        /// checks overwrite earlier ones, so the last matching rule wins.
        /// </summary>
        private void txtSwitchAmt_KeyPress(object sender, KeyPressEventArgs e)
        {
            //checks if the Amount is in the digit format or not

            if (Regex.IsMatch(e.KeyChar.ToString(), "[0-9.\b]"))
            {
                // First pass: only digits, '.' and backspace get through; every other character is
                // blocked here.
                e.Handled = false;
            }
            else
                e.Handled = true;

            //checks if the Amount is in the correct format or not

            if (txtSwitchAmt.Text.Contains("."))
            {
                // Matches only when exactly two digits follow the dot, e.g. "12.50" or ".50" but
                // not "12.5". Once two decimals exist, no further digit may be typed after the
                // dot.
                if (Regex.IsMatch(txtSwitchAmt.Text, "^\\d*\\.\\d{2}$"))
                {
                    // Index of the dot; for "12.50" this is 2.
                    int newposition = txtSwitchAmt.Text.IndexOf(".");

                    // With "12.50", a caret at 0, 1 or 2 still lets digits go into the whole part,
                    // e.g. typing '3' at 1 gives "132.50". A caret at 3 or later blocks the key.
                    if (txtSwitchAmt.SelectionStart <= newposition)
                    {
                        if (Regex.IsMatch(e.KeyChar.ToString(), "[0-9 \b]"))
                        {
                            e.Handled = false;
                        }
                        else
                            e.Handled = true;
                    }
                    else
                        e.Handled = true;
                }
                // A second dot is always refused once the text already contains one, whatever the
                // earlier checks decided.
                if (e.KeyChar.ToString() == ".")
                {
                    e.Handled = true;
                }

                // Backspace is always allowed last, so a full "12.50" can still be edited down
                // even with the caret after the dot.
                if (e.KeyChar.ToString() == "\b")
                {
                    e.Handled = false;
                }
            }
        }

        /// <summary>
        /// Same key filter as the switch amount box, applied to the STP amount box: digits, one dot
        /// and at most two decimals, with backspace always allowed.
        /// </summary>
        private void txtSTPAmt_KeyPress(object sender, KeyPressEventArgs e)
        {
            //checks if the Amount is in the digit format or not

            if (Regex.IsMatch(e.KeyChar.ToString(), "[0-9.\b]"))
            {
                e.Handled = false;
            }
            else
                e.Handled = true;

            //checks if the Amount is in the correct format or not

            if (txtSTPAmt.Text.Contains("."))
            {
                // "100.25" matches and locks the decimals; "100.2" does not, so one more decimal
                // digit is still accepted.
                if (Regex.IsMatch(txtSTPAmt.Text, "^\\d*\\.\\d{2}$"))
                {
                    int newposition = txtSTPAmt.Text.IndexOf(".");

                    // Caret at or left of the dot may still add whole-number digits; for "100.25"
                    // the dot is at 3, so positions 0 to 3 accept digits.
                    if (txtSTPAmt.SelectionStart <= newposition)
                    {
                        if (Regex.IsMatch(e.KeyChar.ToString(), "[0-9 \b]"))
                        {
                            e.Handled = false;
                        }
                        else
                            e.Handled = true;
                    }
                    else
                        e.Handled = true;
                }
                // Blocks a second decimal point in the STP amount.
                if (e.KeyChar.ToString() == ".")
                {
                    e.Handled = true;
                }

                // Backspace overrides every earlier block so the user can always delete.
                if (e.KeyChar.ToString() == "\b")
                {
                    e.Handled = false;
                }
            }
        }

        #endregion

        #region Text Changed Event For Client ID

        /// <summary>
        /// Runs on every change to the client ID text, including changes made in code by
        /// SetClientId and PopulateSwitchOrderfromDemat. It looks up client type, exchange client
        /// ID and active/KYC status, then updates the dependent controls.
        /// </summary>
        private void txtClientId_TextChanged_1(object sender, EventArgs e)
        {
            // Any previous error message is cleared as soon as the client ID changes.
            lblError.Text = string.Empty;
            string lsClientType = string.Empty; string msActive = string.Empty;
            StringBuilder strLog = new StringBuilder();
            string lsExchCliId = string.Empty;
            try
            {
                strLog.Append("Time of starting: " + DateTime.Now.ToString("dd/MM/yyyy HH:mm:ss:ff"));
                if (txtClientId.Text.Trim() != string.Empty)
                {
                    // Lookup runs only for a non-blank ID; for a blank ID the three out values
                    // stay empty, which clears the exchange ID and KYC and hides the settlement
                    // type below.
                    clsBALCommon.gobjclsFunction.GetClientType_ExchCliID(ref txtClientId, out lsClientType, out lsExchCliId, out msActive);
                }

                // This block runs only when _isExchange is false. PopulateSwitchOrderfromDemat
                // sets it true, so after a demat pre-fill later ID edits no longer touch these
                // fields.
                if (!_isExchange)
                {
                    strLog.Append(Environment.NewLine + "Inside Exchange for setting the exch fields.");
                    if (!String.IsNullOrEmpty(lsExchCliId))
                    {
                        // The looked-up value is kept in lsExchClientId as well as shown, and the
                        // box is locked so the user cannot change it.
                        lsExchClientId = lsExchCliId;
                        txtExchClientId.Text = lsExchClientId;
                        txtExchClientId.Enabled = false;
                    }
                    else
                    {
                        // Without an exchange client ID, both the exchange ID and KYC boxes are
                        // blanked. KYC may still be refilled just below if an active status came
                        // back.
                        txtExchClientId.Text = string.Empty;
                        txtKYC.Text = string.Empty;
                        txtExchClientId.Enabled = false;
                    }
                    if (!String.IsNullOrEmpty(msActive))
                    {
                        // The KYC box shows the active status returned by the lookup and is
                        // locked. When msActive is empty, the box keeps whatever the previous
                        // branch left.
                        txtKYC.Text = msActive;
                        txtKYC.Enabled = false;
                    }
                     
                    // DP names are reloaded for the trimmed client ID each time this block runs.
                    clsBALCommon.gobjclsFunction.PopulateDPDetails(ref cboDPName, txtClientId.Text.Trim());                    
                    strLog.Append(Environment.NewLine + "Done setting exchange fields.");
                }
                // Only client type "NR" shows the settlement type label and combo; any other type,
                // including an empty one from a failed or skipped lookup, hides them.
                if (lsClientType == "NR")
                {
                    lblSettlementType.Visible = true;
                    cboSettType.Visible = true;
                    strLog.Append(Environment.NewLine + "Client is NRI client and id is: " + txtClientId.Text);
                }
                else
                {
                    lblSettlementType.Visible = false;
                    cboSettType.Visible = false;
                    strLog.Append(Environment.NewLine + "Client is not a NRI client and id is: " + txtClientId.Text);
                }
                
                // For this user type the client type is also published to the shared
                // clsVariables.gstrOWSClientType.
                if (clsBALCommon.gobjclsLogin.UserType == clsBALCommon.gobjclsVariable.OPERATOR_SPEEDEX_USER)
                {
                    // An empty type does not overwrite the shared value, so the last known type
                    // survives a blank or unknown ID.
                    if (lsClientType != string.Empty)
                    {
                        clsVariables.gstrOWSClientType = lsClientType;
                    }
                    strLog.Append(Environment.NewLine + "Done getting client type for OWS user and the id is : " + txtClientId.Text + " client type is: " + lsClientType);
                }
                // One log entry holds the whole trace for this change, written only when no
                // exception occurred.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LOGTOUIERRORLOG, "frmSwitchOrder:txtClientId_TextChanged_1", strLog.ToString());
            }
            catch (Exception exp)
            {
                // On failure, the partial trace and the exception are logged and the exception is
                // swallowed, so controls updated before the failure keep their new values.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LOGTOUIERRORLOG, "frmSwitchOrder:txtClientId_TextChanged_1", strLog.ToString(), exp,
                                                       string.Empty, clsConstantsEnums.EnumCriticality.E1, clsConstantsEnums.EnumRespOutputColor.BLACK,
                                                       string.Empty, clsConstantsEnums.EnumRequestType.UpDateRequest);
            }
        }
        #endregion

        #region Subscribe and UnSubscribe Events

        /// <summary>
        /// Attaches this form's handlers to the socket layer's response events; nothing happens
        /// when mobjMatrixSock is null. Calling it twice without UnSubscribeEvents in between
        /// attaches every handler twice, because C# events keep each added delegate.
        /// </summary>
        private void SubscribeEvents()
        {
            try
            {
                if (mobjMatrixSock != null)
                {
                    mobjMatrixSock.OnInternalErrorReceived += new clsSocketLayer.DataReceivedEventHandler(OnInternalErrorReceived);

                    mobjMatrixSock.OnMFDFolioRespReceived += new clsSocketLayer.DataReceivedEventHandler(OnMFDFolioRespReceived);
                    // Cancellation responses for this order type share the confirmation handler.
                    mobjMatrixSock.OnMFDOrderCancellationReceived += new clsSocketLayer.DataReceivedEventHandler(OnMFDOrderConfReceived);
                    mobjMatrixSock.OnMFDStpRespReceived += new clsSocketLayer.DataReceivedEventHandler(OnMFD_STPOrderConfReceived);

                    // Both switch cancellation and switch order entry responses are routed to
                    // OnMFEOrderConfReceived.
                    mobjMatrixSock.OnMFESwitchOrderCancellationReceived += new clsSocketLayer.DataReceivedEventHandler(OnMFEOrderConfReceived);
                    mobjMatrixSock.OnMFESwitchFolioRespReceived += new clsSocketLayer.DataReceivedEventHandler(OnMFEFolioRespReceived);
                    mobjMatrixSock.OnMFESwitchOrderEntryReceived += new clsSocketLayer.DataReceivedEventHandler(OnMFEOrderConfReceived);
                    // Rejected switch entries go to the error handler instead of the confirmation
                    // handler.
                    mobjMatrixSock.OnMFESwitchOrderEntryRejected += new clsSocketLayer.DataReceivedEventHandler(OnMFEErrorReceived);

                    mobjMatrixSock.TC_INT_UCC_RESP_Received += new clsSocketLayer.DataReceivedEventHandler(mobjMatrixSock_TC_INT_UCC_RESP_Received);
                }
            }
            catch (Exception exp)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LOGTOUIERRORLOG, "frmSwitchOrder", "SubscribeEvents", exp,
                                                      string.Empty, clsConstantsEnums.EnumCriticality.E1, clsConstantsEnums.EnumRespOutputColor.BLACK,
                                                      string.Empty, clsConstantsEnums.EnumRequestType.UpDateRequest);
            }
        }

        /// <summary>
        /// Removes the handlers added by SubscribeEvents. Removing a new delegate for the same
        /// method and target detaches the earlier one, so the order of removals here does not
        /// matter.
        /// </summary>
        private void UnSubscribeEvents()
        {
            try
            {
                if (mobjMatrixSock != null)
                {
                    // Each -= must name the same event and handler as its += in SubscribeEvents,
                    // or the old handler stays attached and keeps receiving responses.
                    mobjMatrixSock.OnInternalErrorReceived -= new clsSocketLayer.DataReceivedEventHandler(OnInternalErrorReceived);

                    mobjMatrixSock.OnMFDFolioRespReceived -= new clsSocketLayer.DataReceivedEventHandler(OnMFDFolioRespReceived);
                    mobjMatrixSock.OnMFDOrderCancellationReceived -= new clsSocketLayer.DataReceivedEventHandler(OnMFDOrderConfReceived);

                    mobjMatrixSock.OnMFESwitchOrderCancellationReceived -= new clsSocketLayer.DataReceivedEventHandler(OnMFEOrderConfReceived);
                    mobjMatrixSock.OnMFESwitchFolioRespReceived -= new clsSocketLayer.DataReceivedEventHandler(OnMFEFolioRespReceived);
                    mobjMatrixSock.OnMFESwitchOrderEntryReceived -= new clsSocketLayer.DataReceivedEventHandler(OnMFEOrderConfReceived);
                    mobjMatrixSock.OnMFESwitchOrderEntryRejected -= new clsSocketLayer.DataReceivedEventHandler(OnMFEErrorReceived);
                    mobjMatrixSock.OnMFDStpRespReceived -= new clsSocketLayer.DataReceivedEventHandler(OnMFD_STPOrderConfReceived);

                    mobjMatrixSock.TC_INT_UCC_RESP_Received -= new clsSocketLayer.DataReceivedEventHandler(mobjMatrixSock_TC_INT_UCC_RESP_Received);
                }
            }
            catch (Exception exp)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LOGTOUIERRORLOG, "frmMFDOrderEntry", "UnSubscribeEvents", exp,
                                                      string.Empty, clsConstantsEnums.EnumCriticality.E1, clsConstantsEnums.EnumRespOutputColor.BLACK,
                                                       string.Empty, clsConstantsEnums.EnumRequestType.UpDateRequest);
            }
        }

        #endregion

        #region Populating Switch/STP from Demat Balance

        /// <summary>
        /// Pre-fills the switch form from a demat balance row. It takes the ISIN, the exchange
        /// ("ALL" is treated as BSE) and the holding's settlement type, then locks the exchange and
        /// loads scheme limits for that exchange.
        /// </summary>
        public void PopulateSwitchOrderfromDemat(string ISIN, string Exchange,string lsSett)
        {
            StringBuilder strlog = new StringBuilder();
            string strQuery = string.Empty;
            int count = 0;

            // Assigned before the try block, so this may raise txtClientId_TextChanged_1 while
            // _isExchange still has its earlier value. An exception here is not caught by this
            // method.
            txtClientId.Text = clsVariables.gstrClientId;

            try
            {
                strlog.Append("Time of starting: " + DateTime.Now.ToString("dd/MM/yyyy HH:mm:ss:ff"));
                
                // Marks the form as exchange-driven. The client ID handler checks this and stops
                // refreshing the exchange ID, KYC and DP fields.
                _isExchange = true;
                strlog.Append(Environment.NewLine + "isExchange: " + _isExchange.ToString());

                ISIN = ISIN.Trim();
                lblError.Text = lblError2.Text = string.Empty;

                object objMainCombo1 = cboExchange;
                // The exchange combo is reloaded first so the exchange text set below can match an
                // item.
                clsBALCommon.gobjclsFunction.PopulateExchange(ref objMainCombo1, false);
                if ("ALL".Equals(Exchange))
                {
                    // A holding listed under "ALL" is placed on BSE, so BSE columns are used for
                    // its limits.
                    Exchange = "BSE";
                }
                cboExchange.Text = Exchange;
                cboExchange.Enabled = false;

                     // For these two organisation values the query also requires MSM_BSE_ALLOWED =
                     // 'Y'; otherwise any demat scheme with this ISIN qualifies. Both queries
                     // exclude settlement types L0 and L1.
                     if (clsVariables.gstrOrganisation == "AXIS" || clsVariables.gstrOrganisation == "FENSANOR")
                            {
                                strQuery =
                                    "SELECT MSM_AMC_ID, MSM_SCHEME_ID, MSM_SCHEME_DESC, NM_NAV_VALUE, NM_NAV_DATE, MSM_MIN_PUR_AMT_BSE, MSM_MIN_PUR_AMT_NSE, MSM_PURC_AMT_MULTIPLIER_BSE,MSM_PURC_AMT_MULTIPLIER_NSE,MSM_ADDTNL_PUR_AMT_BSE,MSM_ADDTNL_PUR_AMT_NSE, MSM_ADD_PUR_AMT_MUL_BSE,MSM_ADD_PUR_AMT_MUL_NSE,MSM_MIN_REDEM_QTY_BSE,MSM_MIN_REDEM_QTY_NSE,MSM_REDEM_QTY_MUL_BSE, MSM_REDEM_QTY_MUL_NSE, MSM_MIN_REDEM_AMT_BSE, MSM_MIN_REDEM_AMT_NSE, MSM_MAX_REDEM_AMT_BSE, MSM_MAX_REDEM_AMT_NSE, MSM_PUR_CUT_OFF, MSM_REDEM_CUT_OFF, MSM_UNIT_FACE_VALUE, MSM_EXIT_LOAD,MSM_BSE_PUR_CUT_OFF, MSM_BSE_REDEM_CUT_OFF, MSM_NSE_PUR_CUT_OFF, MSM_NSE_REDEM_CUT_OFF, MSM_MAX_REDEM_QTY_BSE, MSM_MAX_REDEM_QTY_NSE, MSM_MAX_PUR_AMT_BSE, MSM_MAX_PUR_AMT_NSE, MSM_SWITCH_OUT, MSM_ELSS_FLAG";
                                // Single quotes in the ISIN are doubled so the value stays inside
                                // the SQL string literal, e.g. A'B becomes A''B.
                                strQuery += " FROM MF_SCHEME_MASTER M  where  MSM_ISIN= '" + ISIN.Replace("'", "''") + "' and  MSM_DEMAT_YN='Y' and MSM_BSE_ALLOWED = 'Y' and (MSM_SETTLEMENT_TYPE <> 'L0' and MSM_SETTLEMENT_TYPE <> 'L1')";
                            }
                            else
                            {
                                strQuery =
                                    "SELECT MSM_AMC_ID, MSM_SCHEME_ID, MSM_SCHEME_DESC, NM_NAV_VALUE, NM_NAV_DATE, MSM_MIN_PUR_AMT_BSE, MSM_MIN_PUR_AMT_NSE, MSM_PURC_AMT_MULTIPLIER_BSE, MSM_PURC_AMT_MULTIPLIER_NSE, MSM_ADDTNL_PUR_AMT_BSE, MSM_ADDTNL_PUR_AMT_NSE, MSM_ADD_PUR_AMT_MUL_BSE, MSM_ADD_PUR_AMT_MUL_NSE, MSM_MIN_REDEM_QTY_BSE, MSM_MIN_REDEM_QTY_NSE, MSM_REDEM_QTY_MUL_BSE, MSM_REDEM_QTY_MUL_NSE, MSM_MIN_REDEM_AMT_BSE, MSM_MIN_REDEM_AMT_NSE, MSM_MAX_REDEM_AMT_BSE, MSM_MAX_REDEM_AMT_NSE, MSM_PUR_CUT_OFF, MSM_REDEM_CUT_OFF, MSM_UNIT_FACE_VALUE, MSM_EXIT_LOAD, MSM_BSE_PUR_CUT_OFF, MSM_BSE_REDEM_CUT_OFF, MSM_NSE_PUR_CUT_OFF, MSM_NSE_REDEM_CUT_OFF, MSM_MAX_REDEM_QTY_BSE, MSM_MAX_REDEM_QTY_NSE, MSM_MAX_PUR_AMT_BSE, MSM_MAX_PUR_AMT_NSE, MSM_SWITCH_OUT, MSM_ELSS_FLAG";
                                strQuery += " FROM MF_SCHEME_MASTER M  where  MSM_ISIN= '" + ISIN.Replace("'", "''") + "' and  MSM_DEMAT_YN='Y' and (MSM_SETTLEMENT_TYPE <> 'L0' and MSM_SETTLEMENT_TYPE <> 'L1')";
                                strlog.Append(Environment.NewLine + "Query: " + strQuery);
                            }

                            // A null result or zero rows skips the whole fill block, but
                            // transaction type, exchange controls and DP details below still run.
                            DataTable lstblGetAmtList = clsBALCommon.gobjclsFunction.CommonDatabaseQueryMasters(strQuery);
                            if (lstblGetAmtList != null && lstblGetAmtList.Rows.Count > 0)
                            {
                                strlog.Append(Environment.NewLine + "Row Count: " + lstblGetAmtList.Rows.Count.ToString());
                                // With several rows, AMC and scheme ID come from the first row
                                // only (count 0), while every other field is overwritten by each
                                // row, so the last row's values are shown.
                                foreach (DataRow row in lstblGetAmtList.Rows)
                                {
                                    strlog.Append(Environment.NewLine + "*************Start*************");
                                    if (count == 0)
                                    {
                                        txtAmcName.Text = row["MSM_AMC_ID"].ToString();
                                        PropAmcId = txtAmcNameFrom.Text = row["MSM_AMC_ID"].ToString();
                                        PropSchemeId = row["MSM_SCHEME_ID"].ToString();
                                        strlog.Append(Environment.NewLine + "Amc Name: " + PropAmcId);
                                        strlog.Append(Environment.NewLine + "From Scheme Name: " + PropSchemeId);
                                    }
                                    // ELSS schemes get "(ELSS)" appended to the displayed name and
                                    // the flag "Y"; all others get "N".
                                    if (row["MSM_ELSS_FLAG"].ToString().Trim() == "Y")
                                    {
                                        PropELSSFlag = row["MSM_ELSS_FLAG"].ToString().Trim();
                                        strlog.Append(Environment.NewLine + "ELSS Flag: " + PropELSSFlag);

                                        txtSchemeName.Text = row["MSM_SCHEME_DESC"].ToString() + "(ELSS)";
                                        strlog.Append(Environment.NewLine + "Scheme Name: " + txtSchemeName.Text);
                                    }
                                    else
                                    {
                                        PropELSSFlag = "N";
                                        strlog.Append(Environment.NewLine + "ELSS Flag: " + PropELSSFlag);

                                        txtSchemeName.Text = row["MSM_SCHEME_DESC"].ToString();
                                        strlog.Append(Environment.NewLine + "Scheme Name: " + txtSchemeName.Text);
                                    }
                                    PropSwitchFlag = row["MSM_SWITCH_OUT"].ToString().Trim();
                                    strlog.Append(Environment.NewLine + "Switch Flag: " + PropSwitchFlag);

                                    strlog.Append(Environment.NewLine + "Exchange: " + Exchange);
                                    // Limits come from the BSE or NSE columns to match the
                                    // exchange. An exchange that is neither leaves NAV, cut-off
                                    // and limit fields unchanged.
                                    if ("BSE".Equals(Exchange))
                                    {
                                        strlog.Append(Environment.NewLine + "Exchange: BSE");

                                        txtLastNavFrom.Text = row["NM_NAV_VALUE"].ToString().Trim();
                                        strlog.Append(Environment.NewLine + "Last NAV From: " + txtLastNavFrom.Text);

                                        txtNavDateFrom.Text = row["NM_NAV_DATE"].ToString().Trim();
                                        // The stored NAV date is parsed with the current culture
                                        // and shown as day/month/year, e.g. a value for 5 March
                                        // 2024 becomes "05/03/2024". A non-date value throws and
                                        // ends the fill.
                                        txtNavDateFrom.Text = Convert.ToDateTime(txtNavDateFrom.Text).ToString("dd/MM/yyyy");
                                        strlog.Append(Environment.NewLine + "NAV Date From: " + txtNavDateFrom.Text);

                                        txtCutOfTime.Text = row["MSM_BSE_REDEM_CUT_OFF"].ToString();
                                        strlog.Append(Environment.NewLine + "Cut Off Time: " + txtCutOfTime.Text);

                                        // Amounts are shown with two decimals ("500" becomes
                                        // "500.00"); the unit fields below use four ("0.001"
                                        // becomes "0.0010").
                                        txtMinAmt.Text = Convert.ToDouble(row["MSM_MIN_REDEM_AMT_BSE"].ToString()).ToString("0.00");
                                        strlog.Append(Environment.NewLine + "Min Redeem Amount: " + txtMinAmt.Text);

                                        txtMinUnits.Text = Convert.ToDouble(row["MSM_MIN_REDEM_QTY_BSE"].ToString()).ToString("0.0000");
                                        strlog.Append(Environment.NewLine + "Min Redeem Units: " + txtMinUnits.Text);

                                        txtUnitsMultiple.Text = Convert.ToDouble(row["MSM_REDEM_QTY_MUL_BSE"].ToString()).ToString("0.0000");
                                        strlog.Append(Environment.NewLine + "Min Redeem Units Mul: " + txtUnitsMultiple.Text);

                                        // Exit load is shown as a percentage with two decimals,
                                        // e.g. "1" becomes "1.00 %".
                                        lblExitLoad.Text = Convert.ToDouble(row["MSM_EXIT_LOAD"].ToString()).ToString("0.00") + " %";
                                        strlog.Append(Environment.NewLine + "Exit Load: " + lblExitLoad.Text);

                                        PropSwitchOut = row["MSM_SWITCH_OUT"].ToString();
                                        strlog.Append(Environment.NewLine + "Switch Out: " + PropSwitchOut);
                                    }

                                    else if ("NSE".Equals(Exchange))
                                    {
                                        strlog.Append(Environment.NewLine + "Exchange: NSE");

                                        txtLastNavFrom.Text = row["NM_NAV_VALUE"].ToString().Trim();
                                        strlog.Append(Environment.NewLine + "Last NAV From: " + txtLastNavFrom.Text);

                                        txtNavDateFrom.Text = row["NM_NAV_DATE"].ToString().Trim();
                                        txtNavDateFrom.Text = Convert.ToDateTime(txtNavDateFrom.Text).ToString("dd/MM/yyyy");
                                        strlog.Append(Environment.NewLine + "NAV Date From: " + txtNavDateFrom.Text);

                                        txtCutOfTime.Text = row["MSM_NSE_REDEM_CUT_OFF"].ToString();
                                        strlog.Append(Environment.NewLine + "Cut Off Time: " + txtCutOfTime.Text);

                                        txtMinAmt.Text = Convert.ToDouble(row["MSM_MIN_REDEM_AMT_NSE"].ToString()).ToString("0.00");
                                        strlog.Append(Environment.NewLine + "Min Redeem Amount: " + txtMinAmt.Text);

                                        txtMinUnits.Text = Convert.ToDouble(row["MSM_MIN_REDEM_QTY_NSE"].ToString()).ToString("0.0000");
                                        strlog.Append(Environment.NewLine + "Min Redeem Units: " + txtMinUnits.Text);

                                        txtUnitsMultiple.Text = Convert.ToDouble(row["MSM_REDEM_QTY_MUL_NSE"].ToString()).ToString("0.0000");
                                        strlog.Append(Environment.NewLine + "Min Redeem Units Mul: " + txtUnitsMultiple.Text);

                                        lblExitLoad.Text = Convert.ToDouble(row["MSM_EXIT_LOAD"].ToString()).ToString("0.00") + " %";
                                        strlog.Append(Environment.NewLine + "Exit Load: " + lblExitLoad.Text);

                                        PropSwitchOut = row["MSM_SWITCH_OUT"].ToString();
                                        strlog.Append(Environment.NewLine + "Switch Out: " + PropSwitchOut);
                                    }
                                    count++;
                                    strlog.Append(Environment.NewLine + "*************End*************");
                                }
                                // Scheme choices are loaded for the first row's AMC only after the
                                // loop, so PropAmcId is final.
                                PopulateSchemeNameCombo(PropAmcId);
                                strlog.Append(Environment.NewLine + "Completed Populating Scheme");
                                strlog.Append(Environment.NewLine + "Got Exchange as: " + cboExchange.Text);
                                // Needs PropSchemeId and the exchange combo text set above,
                                // because the session lookup uses both.
                                GetSession();
                                strlog.Append(Environment.NewLine + "Got Session as: " + msMode);
                                // DataSource is cleared first because WinForms refuses to change
                                // Items while a data source is bound.
                                cboSettType.DataSource = null;
                                cboSettType.Items.Clear();
                                // The combo ends up holding only the holding's own settlement
                                // type, which is then selected.
                                if (!cboSettType.Items.Contains(lsSett.Trim()))
                                {
                                    cboSettType.Items.Add(lsSett.Trim());
                                }
                                if (cboSettType.Items.Count > 0)
                                    cboSettType.SelectedIndex = 0;
                                strlog.Append(Environment.NewLine + "Settlement Type from Demat Balance: " + lsSett.Trim());
                            }
                strlog.Append(Environment.NewLine + "Initializing Txn Type Combo");
                // Runs whether or not a scheme row was found.
                InitializeTxnTypeCombo();

                strlog.Append(Environment.NewLine + "Enabling Exch Controls");
                EnableDisableExchControls();

                strlog.Append(Environment.NewLine + "Completed Switch order population");
                PopulateDP_Details(txtClientId.Text.Trim());  
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LOGTOUIERRORLOG, "frmSwitchOrder:PopulateSwitchOrderfromDemat", strlog.ToString());

                // Resizes the form to the height used for exchange switch orders, only after every
                // step above succeeded.
                SetHeight(distinctHeight.SwitchExchange);
                
            }
            catch (Exception exp)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LOGTOUIERRORLOG, "frmSwitchOrder:PopulateSwitchOrderfromDemat", strlog.ToString(), exp,
                                                      string.Empty, clsConstantsEnums.EnumCriticality.E1, clsConstantsEnums.EnumRespOutputColor.BLACK,
                                                      string.Empty, clsConstantsEnums.EnumRequestType.UpDateRequest);
            }
        }
       
        #endregion

        #region Get Session for balance (demat)

        /// <summary>
        /// Sets msMode to "Online" or "OffMarket" and shows the exchange market status in
        /// lblSession. It uses cboExchange.Text and PropSchemeId, so both must be set before the
        /// call.
        /// </summary>
        public void GetSession()
        {
            StringBuilder strLog = new StringBuilder(); ;
            try
            {
                DataRow[] laDataRows = null;
                // Default when the scheme has no operating-time row: the mode stays "Online" even
                // if the market status is not open.
                msMode = "Online";
                strLog.Append("Time of starting: " + DateTime.Now.ToString("dd/MM/yyyy HH:mm:ss:ff"));
                lblSession.Text = string.Empty;
                // A blank status leaves the label empty, which later counts as not "Open".
                string msStatus = clsBALCommon.gobjclsFunction.GetMktStatus(cboExchange.Text.Trim(), "SP");
                if (msStatus.Trim() != string.Empty)
                {
                    lblSession.Text = msStatus.Trim();
                }
                strLog.Append(Environment.NewLine + "Session on label is: " + lblSession.Text);
                strLog.Append(Environment.NewLine + "Scheme Id is: " + PropSchemeId);
                strLog.Append(Environment.NewLine + "Exchange is: " + cboExchange.Text);
                // Only "NSE" uses the NSE timing table; any other exchange text falls back to the
                // BSE table.
                if (cboExchange.Text.Trim() == "NSE")
                {
                    // Quotes in the scheme ID are doubled so the DataTable filter expression stays
                    // valid.
                    laDataRows = clsVariables.tblNseExchSeriesOpTime.Select("MSM_SCHEME_ID = '" + PropSchemeId.Trim().Replace("'", "''") + "'");
                }
                else
                {
                    laDataRows = clsVariables.tblBseExchSeriesOpTime.Select("MSM_SCHEME_ID = '" + PropSchemeId.Trim().Replace("'", "''") + "'");
                }
                if (laDataRows != null && laDataRows.Length != 0)
                {
                    // Only the time of day is kept from the stored start time; the string round
                    // trip puts it on today's date. The first matching row wins.
                    DateTime ldtStartTime = Convert.ToDateTime(string.Format("{0:HH:mm:ss}", Convert.ToDateTime(laDataRows[0]["MEST_START_TIME"].ToString())));
                    strLog.Append(Environment.NewLine + "Start Time: " + ldtStartTime);
                    DateTime ldtEndTime = Convert.ToDateTime(string.Format("{0:HH:mm:ss}", Convert.ToDateTime(laDataRows[0]["MEST_END_TIME"].ToString())));
                    strLog.Append(Environment.NewLine + "End Time: " + ldtEndTime);
                    DateTime ldtCurrentTime = Convert.ToDateTime(string.Format("{0:HH:mm:ss}", DateTime.Now));
                    strLog.Append(Environment.NewLine + "Current Time: " + ldtCurrentTime);
                    // Case-insensitive: "OPEN" and "open" both count as open; any other status
                    // forces "OffMarket" whatever the time.
                    if (lblSession.Text.ToUpper() != "Open".ToUpper())
                    {
                        msMode = "OffMarket";
                    }
                    else
                    {
                        // Both bounds are exclusive. With a window of 09:00:00 to 15:00:00,
                        // 14:59:59 gives "Online", but 09:00:00 and 15:00:00 give "OffMarket".
                        if ((ldtCurrentTime.TimeOfDay > ldtStartTime.TimeOfDay) && (ldtCurrentTime.TimeOfDay < ldtEndTime.TimeOfDay))
                        {
                            msMode = "Online";
                        }
                        else
                        {
                            msMode = "OffMarket";
                        }
                    }
                    strLog.Append(Environment.NewLine + "Selected Mode is: " + msMode);
                }
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LOGTOUIERRORLOG, "frmSwitchOrder:GetSession", strLog.ToString());
            }
            catch (Exception exp)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LOGTOUIERRORLOG, "frmSwitchOrder:GetSession", strLog.ToString(), exp,
                                                      string.Empty, clsConstantsEnums.EnumCriticality.E1, clsConstantsEnums.EnumRespOutputColor.BLACK,
                                                      string.Empty, clsConstantsEnums.EnumRequestType.UpDateRequest);
            }
        }

        #endregion

        #region SetClientId

        /// <summary>
        /// Sets the client ID text trimmed, which raises txtClientId_TextChanged_1 when the text
        /// actually changes. A null clientId fails on Trim and is only logged.
        /// </summary>
        public void SetClientId(string clientId)
        {
            StringBuilder strLog = new StringBuilder();
            try
            {
                strLog.Append("Time of starting: " + DateTime.Now.ToString("dd/MM/yyyy HH:mm:ss:ff"));
                txtClientId.Text = clientId.Trim();
                strLog.Append(Environment.NewLine + "Client Id: " + txtClientId.Text);
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LOGTOUIERRORLOG, "frmSwitchOrder:SetClientId", strLog.ToString());
            }
            catch (Exception exp)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LOGTOUIERRORLOG, "frmSwitchOrder:SetClientId", strLog.ToString(), exp,
                                                      string.Empty, clsConstantsEnums.EnumCriticality.E1, clsConstantsEnums.EnumRespOutputColor.BLACK,
                                                      string.Empty, clsConstantsEnums.EnumRequestType.UpDateRequest);
            }
        }


        #endregion

        #region Form Level Events

        /// <summary>
        /// Clicking the form background clears both error labels.
        /// </summary>
        private void frmSwitchOrder_Click(object sender, EventArgs e)
        {
            lblError.Text = "";
            lblError2.Text = "";
        }
        #endregion
    }
}
