/*
 * Submits an ad hoc hold or release of a client's demat securities from the DP tab and shows the
 * reply. btnDpSubmit_Click checks the user type and the selected grid row. It reads the client's
 * limit strategy and the DP code from the database and turns the row's hold type into a product id
 * and market. It then builds a query-string request and passes the reply text straight to
 * ProcessDPResp. The form flags dPRelease and dPHold pick which quantity column is checked and
 * which hold flag is sent. On a success status, ProcessDPResp calls DpSpreadUpdate to reload or
 * clear the grid and untick its rows.
 */
#region Using Directives

using System;
using System.Data;
using System.Windows.Forms;
using RaldeVia.MiraVex;
using FarPoint.Win.Spread;

#endregion 

namespace EvtaNo.BNCSUI
{
    public partial class frmAdhocHoldRelease : System.Windows.Forms.Form
    {

        #region DP

        /// <summary>
        /// Validates the selection, gathers the request fields from the grid and the database,
        /// checks POA eligibility, optionally waits for a token, and sends the hold or release
        /// request. Each validation failure returns early with a message. Failures before the
        /// "Request under process" step leave the buttons as they were. Failures after it re-enable
        /// Submit, Cancel and Close themselves.
        /// </summary>
        private void btnDpSubmit_Click(System.Object sender, System.EventArgs e)
        {
            // Clears the previous attempt's message so that only this attempt's outcome is shown.
            lblErrorMessage.Text = "";
            try
            {
                string strClientId = string.Empty;
                int i = 0;
                int SelectedRow = 0;
                bool Selected = false;
                string strSql = string.Empty;
                DataTable drstrategy = null;
                string strDpType = string.Empty;
                string productId = string.Empty;
                string market = string.Empty;
                string strExchangeCode = string.Empty;
                double DPReleaseQty = 0;
                string strHold = string.Empty;
                string strIsinCode = string.Empty;
                string strScripName = string.Empty;
                string dpCode = string.Empty;
                string accountNumber = string.Empty;
                string terminal = string.Empty;
                string strOrderFlag = string.Empty;
                string strResponse = string.Empty;
                int settlementType = 0;

                // A SPEEDEX operator whose hold/release privilege is "N" is stopped here, before
                // any grid or database work.
                if (string.Equals(clsVariables.gstrUserType, clsBALCommon.gobjclsVariable.OPERATOR_SPEEDEX_USER.ToString()) && string.Equals(clsVariables.gstrHoldRel, "N"))
                {
                    clsBALCommon.gobjclsFunction.MessageBoxShow("Client does not have privilege to perform Hold/Release", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    // For these two organisation codes, every early exit calls
                    // enable_disablePassword with true, true on the DP password label and box
                    // before returning.
                    if(clsVariables.gstrOrganisation == "AXIS" || clsVariables.gstrOrganisation == "FENSANOR")
                    {
                        clsBALCommon.gobjclsFunction.enable_disablePassword(ref lblPasswordDP, ref txtPasswordDP, true, true);
                    }
                    return;
                }

                // The client id comes from the logged-in global for an operator and from the bank
                // tab's text box for user type "T". Any other user type stops with a generic
                // error.
                if (string.Equals(clsVariables.gstrUserType, clsBALCommon.gobjclsVariable.OPERATOR_SPEEDEX_USER.ToString()))
                {
                    strClientId = clsVariables.gstrClientId;
                }
                else if (string.Equals(clsVariables.gstrUserType, "T"))
                {
                    strClientId = txtClientIDBank.Text;
                }
                else
                {
                    clsBALCommon.gobjclsFunction.MessageBoxShow("There is some error in the application", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    if (clsVariables.gstrOrganisation == "AXIS" || clsVariables.gstrOrganisation == "FENSANOR")
                    {
                        clsBALCommon.gobjclsFunction.enable_disablePassword(ref lblPasswordDP, ref txtPasswordDP, true, true);
                    }
                    return;
                }

                if (fpsDPRelease.NonEmptyRowCount > 0)
                {
                    // Scans rows in order. Column 0 holds the row's tick box, and an empty cell
                    // converts to false. The first ticked row sets SelectedRow and ends the scan.
                    for (int row = 0; row < fpsDPRelease.NonEmptyRowCount; row++)
                    {
                        if (!Convert.ToBoolean(fpsDPRelease.Cells[row, 0].Value))
                        {

                            Selected = false;
                        }
                        else
                        {
                            // The cell's text is parsed again. If it does not parse as true, the
                            // scan stops with i still 0, which leads to the "Select a record"
                            // branch.
                            bool.TryParse(fpsDPRelease.Cells[row, 0].Value.ToString(), out Selected);
                            if (Selected == false)
                                break;
                            i = i + 1;
                            SelectedRow = row;
                            break;
                        }
                    }
                }

                if (i > 1)
                {
                    clsBALCommon.gobjclsFunction.MessageBoxShow("Select only one a record", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    if (clsVariables.gstrOrganisation == "AXIS" || clsVariables.gstrOrganisation == "FENSANOR")
                    {
                        clsBALCommon.gobjclsFunction.enable_disablePassword(ref lblPasswordDP, ref txtPasswordDP, true, true);
                    }
                    return;
                }
                else if (i == 0)
                {
                    clsBALCommon.gobjclsFunction.MessageBoxShow("Select a record", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    if (clsVariables.gstrOrganisation == "AXIS" || clsVariables.gstrOrganisation == "FENSANOR")
                    {
                        clsBALCommon.gobjclsFunction.enable_disablePassword(ref lblPasswordDP, ref txtPasswordDP, true, true);
                    }
                    return;
                }
                // Doubles single quotes so the id stays inside the SQL literal: O'B becomes O''B.
                string safeClientId = (strClientId ?? string.Empty).Replace("'", "''");
                // Looks in both client masters. UNION drops duplicate values, so a client stored
                // in both with the same strategy gives one row, and only the first row is read
                // below.
                strSql = "select RP_LMT_STRATERGY from CLIENT_MASTER where CM_ENTITY_ID='" + safeClientId + "' UNION select RP_LMT_STRATERGY from REMOTE_CLIENT_MASTER where CM_ENTITY_ID='" + safeClientId + "'";
                drstrategy = clsBALCommon.gobjclsFunction.ExecuteReader(strSql);

                // When neither master has the client, productId and market stay empty and the
                // submit still goes on.
                if (drstrategy != null && drstrategy.Rows.Count > 0)
                {
                    // For a collateral hold, the product and market come from the row's hold-type
                    // text in column 11. For example, "Derivative margin" gives M and D.
                    if (chkColateral.Checked)
                    {
                        strDpType = fpsDPRelease.Cells[SelectedRow, col_dpholdtype].Text;
                        // The strategy is read from the first row here as well, before the
                        // segment is chosen.
                        strategy = drstrategy.Rows[0]["RP_LMT_STRATERGY"].ToString();
                        // Only this type depends on the strategy. CMB_AEAS gives market C, and any
                        // other strategy gives E. Hold types not listed leave both fields empty.
                        if (strDpType == "NSE Equity CASH")
                        {
                            productId = "C";
                            if (strategy == "CMB_AEAS")
                            {
                                market = "C";
                            }
                            else
                            {
                                market = "E";
                            }
                        }
                        else if (strDpType == "Combined")
                        {
                            productId = "M";
                            market = "C";
                        }
                        else if (strDpType == "Equity Margin")
                        {
                            productId = "M";
                            market = "E";
                        }
                        else if (strDpType == "Derivative margin")
                        {
                            productId = "M";
                            market = "D";
                        }
                        else if (strDpType == "NSE Equity Margin")
                        {
                            productId = "M";
                            market = "E";
                        }
                        else if (strDpType == "NSE Derivative Margin")
                        {
                            productId = "M";
                            market = "D";
                        }
                        else if (strDpType == "BSE Equity Margin")
                        {
                            productId = "M";
                            market = "E";
                        }
                        else if (strDpType == "BSE Derivative Margin")
                        {
                            productId = "M";
                            market = "D";
                        }
                        else if (strDpType == "NSE Equity CASH")
                        {
                            productId = "C";
                            market = "E";
                        }
                        else if (strDpType == "BSE Equity CASH")
                        {
                            productId = "C";
                            market = "E";
                        }
                    }
                    else
                    {
                        // Without collateral, productId is always C. The market is C for strategy
                        // CMB_AEAS and E otherwise, and it becomes M whenever gblnFromMF is set.
                        strategy = drstrategy.Rows[0]["RP_LMT_STRATERGY"].ToString();
                        if (strategy == "CMB_AEAS")
                        {
                            market = "C";
                        }
                        else
                        {
                            market = "E";
                        }
                        if (clsBALCommon.gobjclsVariable.gblnFromMF)
                        {
                            market = "M";
                        }
                        productId = "C";
                    }
                }
                // For a release, the grid is scanned again. The first ticked row supplies the
                // exchange, quantities and identifiers, and the loop then breaks.
                if (dPRelease)
                {
                    Selected = false;
                    for (int row = 0; row < fpsDPRelease.NonEmptyRowCount; row++)
                    {
                        if (!Convert.ToBoolean(fpsDPRelease.Cells[row, 0].Value))
                        {
                            Selected = false;
                        }
                        else
                        {
                            bool.TryParse(fpsDPRelease.Cells[row, 0].Value.ToString(), out Selected);
                        }
                        if (Selected)
                        {
                            strExchangeCode = fpsDPRelease.Cells[row, 1].Text;
                            // The releasable quantity is read from column 9 and the requested
                            // quantity from col_dpqtytobereleased. With 100 held, a request of 150
                            // is rejected, 0 is rejected, and 100 passes both checks.
                            double holdQty = clsBALCommon.gobjclsFunction.ConvertToDouble(fpsDPRelease.Cells[row, 9].Text);
                            DPReleaseQty = clsBALCommon.gobjclsFunction.ConvertToDouble(fpsDPRelease.Cells[row, col_dpqtytobereleased].Text);
                            strExchangeCode = fpsDPRelease.Cells[row, 1].Text;
                            if (holdQty < DPReleaseQty)
                            {
                                lblErrorMessage.Text = "Can't Release More than the Maximum Releasable Qty";
                                if (clsVariables.gstrOrganisation == "AXIS" || clsVariables.gstrOrganisation == "FENSANOR")
                                {
                                    clsBALCommon.gobjclsFunction.enable_disablePassword(ref lblPasswordDP, ref txtPasswordDP, true, true);
                                }
                                return;
                            }
                            else if (DPReleaseQty <= 0)
                            {
                                lblErrorMessage.Text = "The Amount to be released should be greater than 0";
                                if (clsVariables.gstrOrganisation == "AXIS" || clsVariables.gstrOrganisation == "FENSANOR")
                                {
                                    clsBALCommon.gobjclsFunction.enable_disablePassword(ref lblPasswordDP, ref txtPasswordDP, true, true);
                                }
                                return;
                            }
                            // The release flag is RL, or BR when the screen was opened from
                            // buy-back.
                            strHold = "RL";
                            if (clsVariables.gblnAdhocFromBuyBack)
                            {
                                strHold = "BR";
                            }
                            // Column 7 gives the ISIN, column 6 the scrip name and column 3 the
                            // demat account number.
                            strIsinCode = fpsDPRelease.Cells[row, 7].Text;
                            strScripName = fpsDPRelease.Cells[row, 6].Text;
                            accountNumber = fpsDPRelease.Cells[row, 3].Text;
                            break;
                        }
                    }
                }
                else if (dPHold)
                {
                    Selected = false;
                    for (int row = 0; row < fpsDPRelease.NonEmptyRowCount; row++)
                    {
                        if (!Convert.ToBoolean(fpsDPRelease.Cells[row, 0].Value))
                        {
                            Selected = false;
                        }
                        else
                        {
                            bool.TryParse(fpsDPRelease.Cells[row, 0].Value.ToString(), out Selected);
                        }
                        if (Selected)
                        {
                            strExchangeCode = fpsDPRelease.Cells[row, 1].Text;
                            DPReleaseQty = clsBALCommon.gobjclsFunction.ConvertToDouble(fpsDPRelease.Cells[row, 8].Text);
                            strExchangeCode = fpsDPRelease.Cells[row, 1].Text;
                            // A hold quantity of zero stops the submit with a message under the
                            // grid.
                            if (DPReleaseQty == 0)
                            {
                                lblErrorMessage.Text = "The Quantity to be Held cannot be zero";
                                if (clsVariables.gstrOrganisation == "AXIS" || clsVariables.gstrOrganisation == "FENSANOR")
                                {
                                    clsBALCommon.gobjclsFunction.enable_disablePassword(ref lblPasswordDP, ref txtPasswordDP, true, true);
                                }
                                return;
                            }

                            // The hold flag is CH for a collateral hold. Without collateral it is
                            // AB from buy-back and AH otherwise.
                            if (chkColateral.Checked)
                            {
                                strHold = "CH";
                            }
                            else if (!chkColateral.Checked)
                            {
                                if (clsVariables.gblnAdhocFromBuyBack)
                                {
                                    strHold = "AB";
                                }
                                else
                                {
                                    strHold = "AH";
                                }
                            }
                            else
                            {
                                lblErrorMessage.Text = "Error: Abnormal state of colateral hold checkbox.";
                                if (clsVariables.gstrOrganisation == "AXIS" || clsVariables.gstrOrganisation == "FENSANOR")
                                {
                                    clsBALCommon.gobjclsFunction.enable_disablePassword(ref lblPasswordDP, ref txtPasswordDP, true, true);
                                }
                                return;
                            }
                            strIsinCode = fpsDPRelease.Cells[row, 7].Text;
                            strScripName = fpsDPRelease.Cells[row, 6].Text;
                            accountNumber = fpsDPRelease.Cells[row, 3].Text;
                            break;
                        }
                    }
                }
                // These values go into a query string, so they are percent-encoded. For example,
                // "A&B" becomes "A%26B", which keeps the & from starting a new parameter.
                strScripName = Uri.EscapeDataString(strScripName ?? string.Empty);
                strClientId = Uri.EscapeDataString(strClientId ?? string.Empty);
                accountNumber = Uri.EscapeDataString(accountNumber ?? string.Empty);
                strIsinCode = Uri.EscapeDataString(strIsinCode ?? string.Empty);
                // The DP name shown in grid column 1 is mapped to its DP code, with quotes doubled
                // for SQL. A missing row stops the submit before any button is disabled.
                strSql = "SELECT DM_DP_CODE FROM DP_MASTER WHERE DM_DP_NAME = '" + (strExchangeCode ?? string.Empty).Replace("'", "''") + "'";
                drstrategy = clsBALCommon.gobjclsFunction.ExecuteReader(strSql);
                if (drstrategy != null && drstrategy.Rows.Count > 0)
                {
                    dpCode = drstrategy.Rows[0]["DM_DP_CODE"].ToString();
                }
                else
                {
                    lblErrorMessage.Text = "There is some problem in DP Master";
                    if (clsVariables.gstrOrganisation == "AXIS" || clsVariables.gstrOrganisation == "FENSANOR")
                    {
                        clsBALCommon.gobjclsFunction.enable_disablePassword(ref lblPasswordDP, ref txtPasswordDP, true, true);
                    }
                    return;
                }

                // Both user types send the global OWS client type as the clientType parameter.
                // Only the terminal value differs.
                if (string.Equals(clsVariables.gstrUserType, clsBALCommon.gobjclsVariable.OPERATOR_SPEEDEX_USER.ToString()))
                {
                    terminal = clsBALCommon.gobjclsVariable.OPERATOR_SPEEDEX_TERMINAL;
                    strOrderFlag = clsVariables.gstrOWSClientType;
                }
                else if (string.Equals(clsVariables.gstrUserType, "T"))
                {
                    terminal = "TWS";
                    strOrderFlag = clsVariables.gstrOWSClientType;
                }

                // From here Submit, Cancel, Close and the bank tab are disabled and the request
                // timer runs. The later failure branches re-enable the three buttons.
                lblErrorMessage.Text = " Request under process, please wait...";
                btnClose.Enabled = false;
                tbBank.Enabled = false;
                btnDpSubmit.Enabled = false;
                btnDpCancel.Enabled = false;
                tmrAdhocHold.Enabled = true;
                // A settlement type is sent only for "NR" clients, and it is derived from the
                // settlement combo's text. Other clients send 0.
                if (clsVariables.gstrOWSClientType == "NR")
                {
                    settlementType = clsBALCommon.gobjclsFunction.GetSettlementType(cboDpSetType.Text);
                }
                else
                {
                    settlementType = 0;
                }

                string errorMessage = string.Empty;
                int poaEligibility = 0;
                // The eligibility code decides the path. 0 with no error text sends the request. 1
                // with no error text shows the POA notice. 2 shows the returned text. Anything
                // else, or 0 or 1 with error text, falls to the default error branch.
                poaEligibility = clsBALCommon.gobjclsFunction.GetDPHoldEligibility(txtClientIDBank.Text.Trim(), cboDpSetType.Text.Trim(), cboDPName.Text.Trim(), cboDPDetail.Text.Trim(), out errorMessage);
                if (string.IsNullOrEmpty(errorMessage) && poaEligibility == 0)
                {
                    // A token is needed when the public check is set for one of the four
                    // organisation codes, or the internal check is set for one code. Otherwise the
                    // plain URL in the else branch is sent without a token.
                    if ((clsVariables.gbPublicChk && (("NORBENO".Equals(clsVariables.gstrOrganisation) || "AXIS".Equals(clsVariables.gstrOrganisation) || "LANNELIA".Equals(clsVariables.gstrOrganisation) || "FENSANOR".Equals(clsVariables.gstrOrganisation))) || clsVariables.gbInternalChk &&
                        "NORBENO".Equals(clsVariables.gstrOrganisation)))
                    {
                        // The handler is attached before the token request is sent, so a reply
                        // that arrives at once is not missed. RandomTokenGen is reset to 0 here
                        // and is later sent as RT_TOKEN.
                        socketLayer.RaiseMFDTokenGenResp += ITS_Token_Received;
                        tokenRecieved = false;
                        RandomTokenGen = 0;
                        // A fresh order sequence number goes with the client id into the token
                        // request bytes, which the MDI form sends on to ORS.
                        OrderSequenceNo = clsVariables.GetOrderSequenceNo();
                        byte[] TokenReq = clsBALCommon.gobjclsFunction.Send_ITS_Token_Req(txtClientIDBank.Text.Trim(), OrderSequenceNo);
                        clsMain.gobjFrmMdi.SendDataToOrs(TokenReq);
                        // This loop ends once tokenRecieved turns true, after the request timer's
                        // interval or when the form closes. Application.DoEvents keeps pumping UI
                        // messages so that the subscribed handler can run on this thread while the
                        // click handler is still on the stack.
                        DateTime tokenWaitEnd = DateTime.Now.AddMilliseconds(tmrAdhocHold.Interval);
                        while (!tokenRecieved && DateTime.Now < tokenWaitEnd && !this.IsDisposed)
                        {
                            Application.DoEvents();
                            // The short sleep stops the wait loop from spinning the processor at
                            // full speed between message pumps.
                            System.Threading.Thread.Sleep(1);
                        }
                        // The handler is detached on every path after the wait, whether or not a
                        // token arrived.
                        socketLayer.RaiseMFDTokenGenResp -= ITS_Token_Received;
                        // After a timeout, the controls are restored only if the form still
                        // exists. The method returns either way.
                        if (!tokenRecieved)
                        {
                            if (!this.IsDisposed)
                            {
                                lblErrorMessage.Text = "There is some problem in token generation. Contact System Admin.";
                                tmrAdhocHold.Enabled = false;
                                btnDpSubmit.Enabled = true;
                                btnDpCancel.Enabled = true;
                                btnClose.Enabled = true;
                            }
                            return;
                        }
                        // Each organisation builds the full request URL and then sends it again as
                        // UTF-8 Base64 in PublicNetReq, after the same base URL. For example, the
                        // text "x" becomes "eA==".
                        if (clsVariables.gstrOrganisation == "NORBENO")
                        {
                            strResponse = clsBALCommon.gobjclsLogin.Its_Hold_Rel_Servlet_Ows + "transactionType=1&clientId=" + strClientId + "&userId=" + clsBALCommon.gobjclsLogin.UserId + "&symbol=" + strScripName + "&productId=" + productId + "&DPId=" + dpCode + "&DPAccNo=" + accountNumber + "&securityQty=" + DPReleaseQty.ToString() + "&flag=" + strHold + "&channel=" + clsVariables.gstrUserType + "&ISIN=" + strIsinCode + "&OWSPassword=" + clsBALCommon.gobjclsLogin.ItS_Hold_Rel_Servlet_Pass_Ows + "&terminal=" + terminal + "&clientType=" + strOrderFlag + "&exchange=ALL&productId=" + productId + "&segment=" + market + "&RT_TOKEN=" + RandomTokenGen.ToString();
                            strResponse = clsBALCommon.gobjclsLogin.Its_Hold_Rel_Servlet_Ows + "FwdTo=BankDp&PublicNetReq=" + Convert.ToBase64String(System.Text.Encoding.UTF8.GetBytes(strResponse));
                        }
                        else if (clsVariables.gstrOrganisation == "AXIS")
                        {
                            // This variant joins PublicNetReq with a leading "&" and has no FwdTo
                            // parameter.
                            strResponse = clsBALCommon.gobjclsLogin.Its_Hold_Rel_Servlet_Ows + "transactionType=1&clientId=" + strClientId + "&userId=" + clsBALCommon.gobjclsLogin.UserId + "&symbol=" + strScripName + "&productId=" + productId + "&DPId=" + dpCode + "&DPAccNo=" + accountNumber + "&securityQty=" + DPReleaseQty.ToString() + "&flag=" + strHold + "&channel=" + clsVariables.gstrUserType + "&ISIN=" + strIsinCode + "&OWSPassword=" + clsBALCommon.gobjclsLogin.ItS_Hold_Rel_Servlet_Pass_Ows + "&terminal=" + terminal + "&clientType=" + strOrderFlag + "&exchange=ALL&productId=" + productId + "&segment=" + market + "&RT_TOKEN=" + RandomTokenGen.ToString();
                            strResponse = clsBALCommon.gobjclsLogin.Its_Hold_Rel_Servlet_Ows + "&PublicNetReq=" + Convert.ToBase64String(System.Text.Encoding.UTF8.GetBytes(strResponse));
                        }
                        else if (clsVariables.gstrOrganisation == "LANNELIA" || clsVariables.gstrOrganisation == "FENSANOR")
                        {
                            // This variant uses the DP URL and password and also carries
                            // settlementType.
                            strResponse = clsBALCommon.gobjclsLogin.ITS_DP_URL + "transactionType=1&clientId=" + strClientId + "&userId=" + clsBALCommon.gobjclsLogin.UserId + "&symbol=" + strScripName + "&productId=" + productId + "&DPId=" + dpCode + "&DPAccNo=" + accountNumber + "&securityQty=" + DPReleaseQty.ToString() + "&flag=" + strHold + "&channel=" + clsVariables.gstrUserType + "&ISIN=" + strIsinCode + "&OWSPassword=" + clsBALCommon.gobjclsLogin.ITS_DP_PASS + "&terminal=" + terminal + "&clientType=" + strOrderFlag + "&exchange=ALL&productId=" + productId + "&segment=" + market + "&settlementType=" + settlementType.ToString() + "&RT_TOKEN=" + RandomTokenGen.ToString();
                            strResponse = clsBALCommon.gobjclsLogin.ITS_DP_URL + "FwdTo=BankDp&PublicNetReq=" + Convert.ToBase64String(System.Text.Encoding.UTF8.GetBytes(strResponse));
                        }
                    }
                    else
                    {
                        strResponse = clsBALCommon.gobjclsLogin.ITS_DP_URL + "transactionType=1&clientId=" + strClientId + "&userId=" + clsBALCommon.gobjclsLogin.UserId + "&symbol=" + strScripName + "&productId=" + productId + "&DPId=" + dpCode + "&DPAccNo=" + accountNumber + "&securityQty=" + DPReleaseQty.ToString() + "&flag=" + strHold + "&channel=" + clsVariables.gstrUserType + "&ISIN=" + strIsinCode + "&OWSPassword=" + clsBALCommon.gobjclsLogin.ITS_DP_PASS + "&terminal=" + terminal + "&clientType=" + strOrderFlag + "&exchange=ALL&productId=" + productId + "&segment=" + market + "&settlementType=" + settlementType.ToString();
                    }
                    // The quantity is kept in the shared variable so that ProcessDPResp can pass
                    // it on to DpSpreadUpdate after the reply.
                    clsBALCommon.gobjclsVariable.DpHoldReleaseQuantity = DPReleaseQty;
                    isResFromITS = true;
                    isResFromORS = false;
                    tmrAdhocHold.Enabled = true;
                    tmrAdhocHold.Start();
                    // OnlineHoldReqResp returns the reply text, and that text is handled right
                    // away on this thread.
                    ProcessDPResp(clsBALCommon.gobjclsFunction.OnlineHoldReqResp(strResponse, ""));

                }
                else if (string.IsNullOrEmpty(errorMessage) && poaEligibility == 1)
                {
                    // POA linkage is not ready. The notice is shown, the buttons are restored, and
                    // the notice is logged.
                    lblErrorMessage.Text = "This facility is currently not available for the customer as POA linkage for Demat account is under process / not available. ";
                    tmrAdhocHold.Enabled = false;
                    btnDpSubmit.Enabled = true;
                    btnDpCancel.Enabled = true;
                    btnClose.Enabled = true;
                    clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LOGGING, "frmAdhocHoldRelease:btnDpSubmit_Click", lblErrorMessage.Text.ToString());
                }
                else if (poaEligibility == 2)
                {
                    lblErrorMessage.Text = errorMessage;
                    tmrAdhocHold.Enabled = false;
                    btnDpSubmit.Enabled = true;
                    btnDpCancel.Enabled = true;
                    btnClose.Enabled = true;
                    clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LOGGING, "frmAdhocHoldRelease:btnDpSubmit_Click", "Inside the poa error case. POA Eligibility is: " + poaEligibility + " Error: " + errorMessage);
                }
                else
                {
                    // An empty error text is replaced with a generic one, so the user always sees
                    // a message and the log records that the text was empty.
                    if (string.IsNullOrEmpty(errorMessage))
                    {
                        errorMessage = "There is some issue in getting data.";
                        clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LOGGING, "frmAdhocHoldRelease:btnDpSubmit_Click", "Error String is empty.");
                    }
                    lblErrorMessage.Text = errorMessage;
                    tmrAdhocHold.Enabled = false;
                    btnDpSubmit.Enabled = true;
                    btnDpCancel.Enabled = true;
                    btnClose.Enabled = true;
                    clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LOGGING, "frmAdhocHoldRelease:btnDpSubmit_Click", "Inside the default error case. POA Eligibility is: " + poaEligibility + " Error: " + errorMessage);
                }

            }
            catch (Exception ex)
            {
                // ERROR MESSAGE

                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LOGGING, "frmAdhocHoldRelease", "btnDpSubmit_Click", ex, string.Empty, clsConstantsEnums.EnumCriticality.LOW, clsConstantsEnums.EnumRespOutputColor.RED, string.Empty, clsConstantsEnums.EnumRequestType.ERROR);
            }
        }
       
        /// <summary>
        /// Handles the pipe-separated reply "prefix|status|message". Split with a count of 3 keeps
        /// any further pipes in the message. For example, "X|S|Done|ok" gives "X", "S" and
        /// "Done|ok".
        /// </summary>
        private void ProcessDPResp(string RspStr)
        {
            try
            {
                string status = string.Empty;
                string message = string.Empty;
                string[] inpArray;
                char[] splitter = { '|' };

                inpArray = RspStr.Split(splitter, 3);
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LOGGING, "ProcessDPResp: ", "Response from ITS: " + RspStr, null, string.Empty, clsConstantsEnums.EnumCriticality.LOW, clsConstantsEnums.EnumRespOutputColor.BLACK, string.Empty, clsConstantsEnums.EnumRequestType.RESPONSE);
                lblErrorMessage.Text = string.Empty;
                // A reply with fewer than two pipes is treated as an interface failure. The
                // buttons are re-enabled and a notice is shown.
                if ((inpArray.Length - 1 != 2))
                {
                    tmrAdhocHold.Enabled = false;
                    btnDpSubmit.Enabled = true;
                    btnDpCancel.Enabled = true;
                    btnClose.Enabled = true;
                    clsBALCommon.gobjclsFunction.MessageBoxShow("There is some problem in interfacing with the ITS Servlet. Contact the System Administrator", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;

                }
                // Length above 5 makes Substring(0, 6) safe. A first field that starts with
                // "<html>" is reported as a proxy block. The comparison is case-sensitive.
                if (inpArray[0].Length > 5 && inpArray[0].Substring(0, 6).ToString() == "<html>")
                {
                    tmrAdhocHold.Enabled = false;
                    btnDpSubmit.Enabled = true;
                    btnDpCancel.Enabled = true;
                    btnClose.Enabled = true;
                    clsBALCommon.gobjclsFunction.MessageBoxShow("Proxy has denied connection to the ITS web server." + "\r\nPlease contact your network (LAN) administrator.", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;

                }
                tmrAdhocHold.Enabled = false;
                // Status "S" counts as success and refreshes the grid. Any other status shows the
                // third field as the message.
                status = inpArray[1].ToString();
                message = inpArray[2].ToString();
                if ((status == "S"))
                {
                    DpSpreadUpdate(clsBALCommon.gobjclsVariable.DpHoldReleaseQuantity);
                    clsBALCommon.gobjclsFunction.MessageBoxShow("The transaction has been successful.", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else
                {
                    clsBALCommon.gobjclsFunction.MessageBoxShow(message, MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                btnDpSubmit.Enabled = true;
                // Unticks the grid's active row, whatever the outcome.
                fpsDPRelease.Cells[fpsDPRelease.ActiveRowIndex, 0].Value = false;
                btnDpSubmit.Enabled = true;
                btnDpCancel.Enabled = true;
                btnClose.Enabled = true;

                // If the form is no longer visible when the reply arrives, it is unloaded here.
                if (clsMain.gobjFrmMdi.gobjfrmAdhocHoldRelease != null && !clsMain.gobjFrmMdi.gobjfrmAdhocHoldRelease.Visible)
                {
                    UnloadForm();
                }
            }
            catch (Exception ex)
            {
                // ERROR MESSAGE
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LOGGING, "frmAdhocHoldRelease_ProcessBankResp", string.Empty, ex, string.Empty, clsConstantsEnums.EnumCriticality.LOW, clsConstantsEnums.EnumRespOutputColor.BLACK, string.Empty, clsConstantsEnums.EnumRequestType.ERROR);
            }

        }

        /// <summary>
        /// After a successful request, updates the grid. A release reloads the rows by running the
        /// release button's handler with refreshRequired set. A hold clears the entered quantities
        /// in column 8. Both then untick every row.
        /// </summary>
        private void DpSpreadUpdate(double qty)
        {
            try
            {
                if (dPRelease)
                {
                    // refreshRequired is true only while btnDpRelease_Click runs, so that call can
                    // tell a refresh apart from a user click.
                    refreshRequired = true;
                    btnDpRelease_Click(this, new EventArgs());
                    refreshRequired = false;
                }
                else if (dPHold)
                {
                    for (int row = 0; row < fpsDPRelease.NonEmptyRowCount; row++)
                    {
                        fpsDPRelease.Cells[row, 8].Text = string.Empty;
                    }
                }
                // Unticks every row so that the next submit starts with no selection.
                for (int row = 0; row < fpsDPRelease.NonEmptyRowCount; row++)
                {
                    fpsDPRelease.Cells[row, 0].Value = false;
                }
            }
            catch (Exception ex)
            {
                // ERROR MESSAGE
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LOGGING, "frmAdhocHoldRelease_DpSpreadUpdate", string.Empty, ex, string.Empty, clsConstantsEnums.EnumCriticality.LOW, clsConstantsEnums.EnumRespOutputColor.BLACK, string.Empty, clsConstantsEnums.EnumRequestType.ERROR);
            }
        }

        private System.Windows.Forms.ComboBox cboDPName;
		private System.Windows.Forms.ComboBox cboDPDetail;
		private System.Windows.Forms.ComboBox cboDpSetType;
		private System.Windows.Forms.CheckBox chkColateral;
		private System.Windows.Forms.Button btnClose;
        public System.Windows.Forms.TextBox txtClientIDBank;
		private System.Windows.Forms.Timer tmrAdhocHold;
		private System.Windows.Forms.Label lblErrorMessage;
        private System.Windows.Forms.TabPage tbBank;
        private System.Windows.Forms.Button btnDpCancel;
		private System.Windows.Forms.Button btnDpSubmit;
        /// <summary>
        /// Grid columns read in this file are: 0 tick box, 1 DP name, 3 account, 6 scrip, 7 ISIN, 8
        /// hold quantity entry, 9 releasable quantity and 11 hold type.
        /// </summary>
        private SheetView fpsDPRelease;
		private System.Windows.Forms.Label lblPasswordDP;
		private System.Windows.Forms.TextBox txtPasswordDP;

        /// <summary>
        /// Column of the hold-type text that drives the product and market mapping for a collateral
        /// hold.
        /// </summary>
        private const int col_dpholdtype = 11;
        #endregion

        /// <summary>
        /// Holds the last limit strategy read from the client masters. It is overwritten on each
        /// submit that finds the client.
        /// </summary>
        private string strategy;
        /// <summary>
        /// dPHold and dPRelease pick the hold or release branch in both the submit and
        /// DpSpreadUpdate. When both are set, release wins.
        /// </summary>
        private bool dPHold;
        private bool dPRelease;
        private bool refreshRequired;
        private string segment;


    }
}
