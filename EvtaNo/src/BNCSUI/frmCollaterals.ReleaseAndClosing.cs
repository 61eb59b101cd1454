/*
 * Submits a collateral release for the one row ticked in the release grid, handles the reply, and
 * covers the form's reset, close and labelling events. btnCollReleaseSubmit_Click validates the
 * row and quantity and checks DP hold eligibility. For some organisation and check-flag settings
 * it first gets a token over the socket layer, then builds a query-string URL, passes it to
 * OnlineHoldReqResp and hands the reply to processCollateralReleaseResponse. The fields
 * tokenRecieved, RandomTokenGen and OrderSequenceNo are shared between the submit handler and
 * ITS_Token_Received. tmrCollateral is started before each request and stopped by the reply
 * handler; its Tick restores the buttons when no reply came.
 */
using System;
using System.Windows.Forms;
using FarPoint.Win.Spread.CellType;
using FarPoint.Win.Spread;
using RaldeVia.MiraVex;
using System.Text;
using RaldeVia.BRAVERELComponentLayer.InteractiveLib;
using System.Xml.Serialization;
using InteractiveStructure = RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure;

namespace EvtaNo.BNCSUI
{
    public partial class frmCollaterals : System.Windows.Forms.Form
    {
        #region Method

        #region btnCollReleaseSubmit_Click
        private void btnCollReleaseSubmit_Click(object sender, System.EventArgs e)
        {
            try
            {
                //Variables
                string strSymbol = string.Empty;
                string strProductCode = string.Empty;
                string strDPID = string.Empty;
                string strDPAccountNo = string.Empty;
                string strISIN = string.Empty;
                string strAction = string.Empty;
                string strMarket = string.Empty;
                double dblQty = 0;
                double dblReleasableQty = 0;
                string strResponse = string.Empty;
                int iSelectedRow = 0, iCountRow = 0;
                string strClientType = string.Empty;
                string strPOAError;
                int iPOAEligibility;
                string strSettlementType;

                // Scans only up to NonEmptyRowCount and keeps the last ticked row; for example,
                // with only row 3 ticked this ends with iSelectedRow = 3 and iCountRow = 1.
                for (int iRow = 0; iRow < fpsCollReleaseDetails_Sheet.NonEmptyRowCount; iRow++)
                {
                    // Convert.ToBoolean turns an unset (null) check-box cell into false, so
                    // unticked and never-touched rows both count as not selected.
                    if (Convert.ToBoolean(fpsCollReleaseDetails_Sheet.Cells[iRow, fpsCollReleaseDetails_Sheet.Columns[Selection].Index].Value) == true)
                    {
                        //Counts the number of records selected.
                        iSelectedRow = iRow;
                        iCountRow = iCountRow + 1;
                    }
                }

                // No selection and more than one selection are both rejected before any other
                // work, so everything below reads exactly one row.
                if (iCountRow == 0)
                {
                    lblCollReleaseErrorMsg.Text = "Select a record";
                    return;
                }

                if (iCountRow > 1)
                {
                    lblCollReleaseErrorMsg.Text = "Select only one a record";
                    return;
                }

                //To get the Terminal Id if User is Spdx/TWS
                if (clsVariables.gstrUserType == clsBALCommon.gobjclsVariable.OPERATOR_SPEEDEX_USER.ToString())
                {
                    // The terminal value is sent later as the terminal parameter of the request
                    // URL.
                    strClientType = clsBALCommon.gobjclsVariable.OPERATOR_SPEEDEX_TERMINAL;
                }
                else if (clsVariables.gstrUserType == 'T'.ToString())
                {
                    strClientType = "TWS";
                }
                else
                {
                    // Only a message is shown here; execution continues with strClientType left
                    // empty.
                    clsBALCommon.gobjclsFunction.MessageBoxShow("There is some error in the application.", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }

                //To get Symbol
                strSymbol = fpsCollReleaseDetails_Sheet.Cells[iSelectedRow, fpsCollReleaseDetails_Sheet.Columns[SecurityID].Index].Text.ToString();

                // Any segment text other than these two leaves strProductCode empty, and it is
                // sent empty.
                if (cboSegment.Text == "Non-MF")
                    strProductCode = "M";
                else if (cboSegment.Text == "MF")
                    strProductCode = "C";

                strDPID = fpsCollReleaseDetails_Sheet.Cells[iSelectedRow, fpsCollReleaseDetails_Sheet.Columns[DPID].Index].Text.ToString();
                strDPAccountNo = fpsCollReleaseDetails_Sheet.Cells[iSelectedRow, fpsCollReleaseDetails_Sheet.Columns[DPAccountNo].Index].Text.ToString();

                // The emptiness check uses the cell's Text, while the conversion below uses Value,
                // so an empty cell is rejected here before Value.ToString() is reached.
                if (fpsCollReleaseDetails_Sheet.Cells[iSelectedRow, fpsCollReleaseDetails_Sheet.Columns[QuantityToRelease].Index].Text.ToString() == string.Empty)
                {
                    lblCollReleaseErrorMsg.Text = "Please enter Quantity to be released";
                    return;
                }

                dblQty = clsBALCommon.gobjclsFunction.ConvertToDouble(fpsCollReleaseDetails_Sheet.Cells[iSelectedRow, fpsCollReleaseDetails_Sheet.Columns[QuantityToRelease].Index].Value.ToString());
                dblReleasableQty = clsBALCommon.gobjclsFunction.ConvertToDouble(fpsCollReleaseDetails_Sheet.Cells[iSelectedRow, fpsCollReleaseDetails_Sheet.Columns[ReleasableQuantity].Index].Value.ToString());
                // With a releasable quantity of 100, entering 150 stops here. Entering 0 or a
                // negative number passes this test and is caught by the next check.
                if (dblReleasableQty < dblQty)
                {
                    lblCollReleaseErrorMsg.Text = "Cannot release More than the Maximum Releasable Qty";
                    return;
                }

                if (dblQty <= 0)
                {
                    lblCollReleaseErrorMsg.Text = "The Quantity to be released cannot be Zero";
                    return;
                }

                // An ampersand in the symbol would otherwise start a new query-string parameter in
                // the URL built below, so it is percent-encoded as %26.
                strSymbol = strSymbol.Replace("&", "%26");

                strISIN = fpsCollReleaseDetails_Sheet.Cells[iSelectedRow, fpsCollReleaseDetails_Sheet.Columns[ISIN].Index].Text.ToString();
                // Every request from this handler uses the fixed flag CR and exchange ALL.
                strAction = "CR";
                strMarket = "ALL";
                string strSegment = "";

                // The segment mapping is separate from the product code above: Non-MF gives
                // product M and segment C, and MF gives product C and segment M.
                if (cboSegment.Text == "Non-MF")
                {
                    strSegment = "C";
                }
                else if (cboSegment.Text == "MF")
                {
                    strSegment = "M";
                }

                strPOAError = string.Empty;
                iPOAEligibility = 0;
                // The settlement type found for this client and DP account is passed into the
                // eligibility check on the next line.
                strSettlementType = clsBALCommon.gobjclsFunction.GetClientDPSettlementType(txtClientId.Text.Trim(), strDPID, strDPAccountNo, true);
                // The returned code and the out error string together pick one of the four
                // branches below.
                iPOAEligibility = clsBALCommon.gobjclsFunction.GetDPHoldEligibility(txtClientId.Text.Trim(), strSettlementType, strDPID, strDPAccountNo, out strPOAError);

                // The request goes out only for code 0 with no error text. Code 0 or 1 that comes
                // with error text falls through to the final else branch.
                if (string.IsNullOrEmpty(strPOAError) && iPOAEligibility == 0)
                {
                    // Only these organisation and public or internal check-flag combinations use
                    // the token flow. All other cases build a direct ITS_DP_URL request without
                    // RT_TOKEN.
                    if ((clsVariables.gbPublicChk && ("NORBENO".Equals(clsVariables.gstrOrganisation) || "AXIS".Equals(clsVariables.gstrOrganisation) || "LANNELIA".Equals(clsVariables.gstrOrganisation) || "FENSANOR".Equals(clsVariables.gstrOrganisation)))
                        || (clsVariables.gbInternalChk && "NORBENO".Equals(clsVariables.gstrOrganisation)))
                    {
                        // The handler is subscribed just for this request and removed again after
                        // the wait. UnSubscribeEventsforToken also removes it.
                        mobjSocketLayer.RaiseMFDTokenGenResp += new clsSocketLayer.DataReceivedEventHandler(ITS_Token_Received);
                        // Both fields are reset before sending, so a flag or token left over from
                        // an earlier request cannot end this wait or be sent with this request.
                        tokenRecieved = false;

                        RandomTokenGen = 0;
                        // Disabled while Application.DoEvents runs below, so a second click on
                        // this button cannot start another request while this one waits.
                        btnCollReleaseSubmit.Enabled = false;
                        // A fresh sequence number per request lets ITS_Token_Received ignore
                        // replies meant for other requests.
                        OrderSequenceNo = clsVariables.GetOrderSequenceNo();
                        byte[] req = clsBALCommon.gobjclsFunction.Send_ITS_Token_Req(txtClientId.Text.Trim(), OrderSequenceNo);
                        clsMain.gobjFrmMdi.SendDataToOrs(req);

                        // This loop ends once ITS_Token_Received sets tokenRecieved for a
                        // reply whose sequence number matches OrderSequenceNo, after 20 s or
                        // when the form closes.
                        // Application.DoEvents keeps the UI thread pumping messages so that
                        // handler, which is queued by BeginInvoke, can actually run here.
                        DateTime tokenWaitEnd = DateTime.Now.AddMilliseconds(20000);
                        while (tokenRecieved == false && DateTime.Now < tokenWaitEnd && !this.IsDisposed)
                        {
                            Application.DoEvents();
                            System.Threading.Thread.Sleep(1);
                        }
                        // Removing a newly built delegate works because delegates for the same
                        // method and target compare equal, so this removes the subscription added
                        // before the wait.
                        btnCollReleaseSubmit.Enabled = true;

                        mobjSocketLayer.RaiseMFDTokenGenResp -= new clsSocketLayer.DataReceivedEventHandler(ITS_Token_Received);
                        // This fails only on timeout or when the form closes. A reply with an
                        // error also sets tokenRecieved, so that case continues to the request
                        // below.
                        if (!tokenRecieved)
                        {
                            if (!this.IsDisposed) lblCollReleaseErrorMsg.Text = "There is some problem in token generation. Contact System Admin.";
                            return;
                        }

                        // Only the client id goes through Uri.EscapeDataString. The other values
                        // are appended as they are, apart from the ampersand replacement done on
                        // the symbol.
                        strResponse = clsBALCommon.gobjclsLogin.Its_Hold_Rel_Servlet_Ows + "transactionType=1&clientId=" + Uri.EscapeDataString(txtClientId.Text.Trim()) + "&userId=" + clsBALCommon.gobjclsLogin.UserId + "&symbol=" + strSymbol + "&productId=" + strProductCode + "&DPId=" + strDPID + "&DPAccNo=" + strDPAccountNo + "&securityQty=" + dblQty.ToString() + "&ISIN=" + strISIN + "&flag=" + strAction + "&channel=" + clsVariables.gstrUserType + "&OWSPassword=" + clsBALCommon.gobjclsLogin.ItS_Hold_Rel_Servlet_Pass_Ows + "&terminal=" + strClientType + "&clientType=" + clientType + "&exchange=" + strMarket + "&segment=" + strSegment + "&RT_TOKEN=" + RandomTokenGen;

                        //The request is forwarded Base64 encoded.
                        if (clsVariables.gstrOrganisation == "NORBENO" || clsVariables.gstrOrganisation == "FENSANOR")
                        {
                            // For these organisations the whole URL built above, including its
                            // base address, is UTF-8 encoded, turned into Base64 and sent as
                            // PublicNetReq with FwdTo=BankDp; for example, the text ab becomes
                            // YWI=.
                            strResponse = clsBALCommon.gobjclsLogin.Its_Hold_Rel_Servlet_Ows + "FwdTo=BankDp&PublicNetReq=" + System.Convert.ToBase64String(System.Text.Encoding.UTF8.GetBytes(strResponse));
                        }
                        else if (clsVariables.gstrOrganisation == "AXIS")
                        {
                            strResponse = clsBALCommon.gobjclsLogin.Its_Hold_Rel_Servlet_Ows + "PublicNetReq=" + System.Convert.ToBase64String(System.Text.Encoding.UTF8.GetBytes(strResponse));
                        }
                    }
                    else
                    {
                        // The non-token route uses ITS_DP_URL and ITS_DP_PASS instead of the Ows
                        // servlet settings and sends no RT_TOKEN.
                        strResponse = clsBALCommon.gobjclsLogin.ITS_DP_URL + "transactionType=1&clientId=" + Uri.EscapeDataString(txtClientId.Text.Trim()) + "&userId=" + clsBALCommon.gobjclsLogin.UserId + "&symbol=" + strSymbol + "&productId=" + strProductCode + "&DPId=" + strDPID + "&DPAccNo=" + strDPAccountNo + "&securityQty=" + dblQty.ToString() + "&ISIN=" + strISIN + "&flag=" + strAction + "&channel=" + clsVariables.gstrUserType + "&OWSPassword=" + clsBALCommon.gobjclsLogin.ITS_DP_PASS + "&terminal=" + strClientType + "&clientType=" + clientType + "&exchange=" + strMarket + "&segment=" + strSegment;
                    }

                    lblCollReleaseErrorMsg.Text = "Request under process, please wait....";

                    // These buttons stay disabled until processCollateralReleaseResponse or
                    // tmrCollateral_Tick turns them back on.
                    btnClose.Enabled = false;
                    btnCollReleaseSubmit.Enabled = false;
                    btnCollReleaseCancel.Enabled = false;
                    btnCollRelease.Enabled = false;

                    // The timer is started before the request, so if no reply arrives its Tick
                    // restores the form and reports the missing response.
                    tmrCollateral.Enabled = true;
                    tmrCollateral.Start();

                    // The reply string is passed straight to the parser. If either call throws,
                    // the catch below only logs it, and the still-running timer is what re-enables
                    // the buttons.
                    processCollateralReleaseResponse(clsBALCommon.gobjclsFunction.OnlineHoldReqResp(strResponse, ""));
                }
                else if (string.IsNullOrEmpty(strPOAError) && 1 == iPOAEligibility)
                {
                    // The timer is not started on this path. Its interval is set to 30000 ms for
                    // later use.
                    lblCollReleaseErrorMsg.Text = "This facility is currently not available for the customer as POA linkage for Demat account is under process / not available. ";
                    btnClose.Enabled = true;
                    tmrCollateral.Enabled = false;
                    tmrCollateral.Interval = 30000;
                    clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ORGANISATION, "frmCollaterals:btnCollReleaseSubmit_Click", lblCollReleaseErrorMsg.Text.ToString());
                }
                else if (2 == iPOAEligibility)
                {
                    // Code 2 shows whatever error text the eligibility check returned, even if
                    // that text is empty.
                    lblCollReleaseErrorMsg.Text = strPOAError;
                    btnClose.Enabled = true;
                    tmrCollateral.Enabled = false;
                    tmrCollateral.Interval = 30000;
                    clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ORGANISATION, "frmCollaterals:btnCollReleaseSubmit_Click", "Inside the poa error case. POA Eligibility is: " + iPOAEligibility.ToString() + " Error: " + strPOAError);
                }
                else
                {
                    // Any other combination ends here, such as an unknown code or code 0 or 1 with
                    // error text. A generic message replaces an empty error string.
                    if (string.IsNullOrEmpty(strPOAError))
                    {
                        strPOAError = "There is some issue in getting data.";
                        clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ORGANISATION, "frmCollaterals:btnCollReleaseSubmit_Click", "Error String is empty.");
                    }
                    // This branch writes to lblErrorMsg, not to lblCollReleaseErrorMsg as the
                    // other branches do.
                    lblErrorMsg.Text = strPOAError;
                    btnClose.Enabled = true;
                    clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ORGANISATION, "frmCollaterals:btnCollReleaseSubmit_Click", "Inside the default error case. POA Eligibility is: " + iPOAEligibility.ToString() + " Error: " + strPOAError);
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.USER, "frmCollaterals", "btnCollReleaseSubmit_Click", ex, "", clsConstantsEnums.EnumCriticality.HIGH, clsConstantsEnums.EnumRespOutputColor.BLACK, "", clsConstantsEnums.EnumRequestType.OTHERS);
            }
        }
        #endregion

        /// <summary>
        /// Removes the token reply handler from the socket layer. The null check covers the case
        /// where the socket layer object is not set.
        /// </summary>
        private void UnSubscribeEventsforToken()
        {
            try
            {
                if (mobjSocketLayer != null)
                {
                    mobjSocketLayer.RaiseMFDTokenGenResp -= new clsSocketLayer.DataReceivedEventHandler(ITS_Token_Received);
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ORGANISATION, "frmCollaterals", "UnSubscribeEventsforToken", ex, string.Empty, clsConstantsEnums.EnumCriticality.HIGH, clsConstantsEnums.EnumRespOutputColor.BLACK, string.Empty, clsConstantsEnums.EnumRequestType.OTHERS);
            }
        }

        #region tmrCollateral_Tick
        /// <summary>
        /// Runs only if tmrCollateral is still enabled when its interval ends, meaning
        /// processCollateralReleaseResponse did not stop it first. The tick acts once and then
        /// stops the timer.
        /// </summary>
        private void tmrCollateral_Tick(System.Object sender, System.EventArgs e)
        {
            try
            {
                // The timer is stopped first so that the message box shown below cannot be
                // followed by repeat ticks.
                tmrCollateral.Enabled = false;
                tmrCollateral.Stop();
                btnClose.Enabled = true;
                btnCollReleaseSubmit.Enabled = true;
                btnCollReleaseCancel.Enabled = true;
                btnCollRelease.Enabled = true;

                // For these two organisations the password label and box are switched back on
                // through enable_disablePassword, as collReleaseCancel_Click also does.
                if (clsVariables.gstrOrganisation == "AXIS" || clsVariables.gstrOrganisation == "FENSANOR")
                     clsBALCommon.gobjclsFunction.enable_disablePassword(ref lblPassword, ref txtPassword, true, true);

                clsBALCommon.gobjclsFunction.MessageBoxShow("There is no response from ITS Server.", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ORGANISATION, "frmCollaterals", "tmrCollateral_Tick", ex, "", clsConstantsEnums.EnumCriticality.LOW, clsConstantsEnums.EnumRespOutputColor.BLACK, "", clsConstantsEnums.EnumRequestType.OTHERS);
            }
        }
        #endregion

        #region processCollateralReleaseResponse
        /// <summary>
        /// Parses a pipe-separated reply of the form operation|status|message. A status of S means
        /// success and shows the operation part as the DP transaction number; any other status
        /// shows the message part as a warning.
        /// </summary>
        private void processCollateralReleaseResponse(string response)
        {
            try
            {
                string strfailOrSuccess = string.Empty;
                string strMessage = string.Empty;
                string strOperation = string.Empty;
                char[] splitter = { '|' };
                // The limit of 3 keeps any later pipes inside the message. For example,
                // 123|F|bad|data gives 123, F and bad|data.
                string[] arrResponse = response.Split(splitter, 3);

                // The label is cleared before the parts are read. A reply with fewer than two
                // pipes makes the indexing below throw, which leaves the timer running and the
                // buttons disabled until the Tick.
                lblCollReleaseErrorMsg.Text = string.Empty;
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ORGANISATION, "processCollateralReleaseResponse: ", "Response from ITS: " + response, null, string.Empty, clsConstantsEnums.EnumCriticality.LOW, clsConstantsEnums.EnumRespOutputColor.BLACK, string.Empty, clsConstantsEnums.EnumRequestType.ITS);

                strOperation = arrResponse[0].ToString();
                strfailOrSuccess = arrResponse[1].ToString();
                strMessage = arrResponse[2].ToString();

                if (strfailOrSuccess == "S")
                {
                    clsBALCommon.gobjclsFunction.MessageBoxShow("The Collateral Release has been successful." + Environment.NewLine + "DP Transaction No. " + strOperation, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    // After a success, collaterals_Click is called and the release panel is reset
                    // through collReleaseCancel_Click.
                    collaterals_Click();
                    collReleaseCancel_Click();
                }
                else
                {
                    clsBALCommon.gobjclsFunction.MessageBoxShow(strMessage, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }

                // Disabling the timer here stops the no-response Tick from firing after a reply
                // has been handled.
                tmrCollateral.Enabled = false;
                btnClose.Enabled = true;
                btnCollReleaseSubmit.Enabled = true;
                btnCollReleaseCancel.Enabled = true;
                btnCollRelease.Enabled = true;

                // If the form was hidden while the request ran, it is unloaded once the reply has
                // been shown. If the global reference is already null, nothing more happens.
                if (clsMain.gobjFrmMdi.gobjfrmCollaterals != null)
                {
                    if (!clsMain.gobjFrmMdi.gobjfrmCollaterals.Visible)
                    {
                        UnloadForm();
                    }
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ORGANISATION, "frmCollaterals", "processCollateralReleaseResponse", ex, "", clsConstantsEnums.EnumCriticality.LOW, clsConstantsEnums.EnumRespOutputColor.BLACK, "", clsConstantsEnums.EnumRequestType.OTHERS);
            }
        }
        #endregion

        #region btnCollReleaseCancel_Click
        /// <summary>
        /// Delegates to collReleaseCancel_Click, which processCollateralReleaseResponse also calls
        /// after a successful release.
        /// </summary>
        private void btnCollReleaseCancel_Click(object sender, System.EventArgs e)
        {
            try
            {
                collReleaseCancel_Click();
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ORGANISATION, "frmCollaterals", "btnCollReleaseCancel_Click", ex, "", clsConstantsEnums.EnumCriticality.HIGH, clsConstantsEnums.EnumRespOutputColor.BLACK, "", clsConstantsEnums.EnumRequestType.OTHERS);
            }
        }

        /// <summary>
        /// Re-enables the submit, release, withdrawal and cancel buttons. For two organisations it
        /// also turns the password controls back on, then calls SetFormSize with
        /// EnumGreater.enmMax.
        /// </summary>
        private void collReleaseCancel_Click()
        {
            try
            {
                btnCollReleaseSubmit.Enabled = true;

                if (clsVariables.gstrOrganisation == "AXIS" || clsVariables.gstrOrganisation == "FENSANOR")
                    clsBALCommon.gobjclsFunction.enable_disablePassword(ref lblPassword, ref txtPassword, true, true);

                btnCollRelease.Enabled = true;
                btnCollWithdrawl.Enabled = true;
                btnCollCancel.Enabled = true;
                SetFormSize(EnumGreater.enmMax);
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ORGANISATION, "frmCollaterals", "collReleaseCancel_Click", ex, "", clsConstantsEnums.EnumCriticality.HIGH, clsConstantsEnums.EnumRespOutputColor.BLACK, "", clsConstantsEnums.EnumRequestType.OTHERS);
            }
        }
        #endregion

        #region btnClose_Click
        /// <summary>
        /// Closing by the button goes through UnloadForm, which is also used when a reply arrives
        /// while the form is hidden.
        /// </summary>
        private void btnClose_Click(object sender, System.EventArgs e)
        {
            try
            {
                UnloadForm();
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ORGANISATION, "frmCollaterals", "btnClose_Click", ex, "", clsConstantsEnums.EnumCriticality.LOW, clsConstantsEnums.EnumRespOutputColor.BLACK, "", clsConstantsEnums.EnumRequestType.OTHERS);
            }
        }

        public void UnloadForm()
        {
            try
            {
                // The timer is disabled first, so a pending no-response Tick cannot fire on a form
                // that is closing.
                tmrCollateral.Enabled = false;
                clsUICommon.Win32Helper.SetForegroundWindow(this.Handle);
                // The form is released from the MDI parent before Close, and the global reference
                // is cleared afterwards.
                clsMain.gobjFrmMdi.ReleaseMyForm(this);
                this.Close();
                clsMain.gobjFrmMdi.gobjfrmCollaterals = null;
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ORGANISATION, "frmCollaterals", "UnloadForm", ex, "", clsConstantsEnums.EnumCriticality.LOW, clsConstantsEnums.EnumRespOutputColor.BLACK, "", clsConstantsEnums.EnumRequestType.OTHERS);
            }
        }
        #endregion

        #region frmCollaterals_FormClosed
        /// <summary>
        /// Unsubscribes events and clears the MDI parent's reference to this form, repeating the
        /// release steps of UnloadForm for closes that do not go through it.
        /// </summary>
        private void frmCollaterals_FormClosed(object sender, FormClosedEventArgs e)
        {
            try
            {
                UnSubscribeEvents();
                clsUICommon.Win32Helper.SetForegroundWindow(this.Handle);
                clsMain.gobjFrmMdi.ReleaseMyForm(this);
                clsMain.gobjFrmMdi.gobjfrmCollaterals = null;
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ORGANISATION, "frmCollaterals", "FormClosed", ex, "", clsConstantsEnums.EnumCriticality.HIGH, clsConstantsEnums.EnumRespOutputColor.BLACK, "", clsConstantsEnums.EnumRequestType.OTHERS);
            }

        }
        #endregion

        #region frmCollaterals_MouseMove
        /// <summary>
        /// Clears all three message labels on mouse movement, so a validation or status message
        /// stays visible only until the pointer next moves over the form.
        /// </summary>
        private void frmCollaterals_MouseMove(object sender, MouseEventArgs e)
        {
            try
            {
                lblErrorMsg.Text = string.Empty;
                lblCollErrorMsg.Text = string.Empty;
                lblCollReleaseErrorMsg.Text = string.Empty;
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ORGANISATION, "frmCollaterals", "frmCollaterals_MouseMove", ex, "", clsConstantsEnums.EnumCriticality.HIGH, clsConstantsEnums.EnumRespOutputColor.BLACK, "", clsConstantsEnums.EnumRequestType.OTHERS);
            }
        }
        #endregion

        #region fpsCollDetails_MouseMove
        /// <summary>
        /// Same label clearing as the form's MouseMove, for movement over the collateral details
        /// grid.
        /// </summary>
        private void fpsCollDetails_MouseMove(object sender, MouseEventArgs e)
        {
            try
            {
                lblErrorMsg.Text = string.Empty;
                lblCollErrorMsg.Text = string.Empty;
                lblCollReleaseErrorMsg.Text = string.Empty;
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ORGANISATION, "frmCollaterals", "fpsCollDetails_MouseMove", ex, "", clsConstantsEnums.EnumCriticality.HIGH, clsConstantsEnums.EnumRespOutputColor.BLACK, "", clsConstantsEnums.EnumRequestType.OTHERS);
            }
        }
        #endregion

        #region fpsCollReleaseDetails_MouseMove
        /// <summary>
        /// Same label clearing, for movement over the release grid.
        /// </summary>
        private void fpsCollReleaseDetails_MouseMove(object sender, MouseEventArgs e)
        {
            try
            {
                lblErrorMsg.Text = string.Empty;
                lblCollErrorMsg.Text = string.Empty;
                lblCollReleaseErrorMsg.Text = string.Empty;
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ORGANISATION, "frmCollaterals", "fpsCollReleaseDetails_MouseMove", ex, "", clsConstantsEnums.EnumCriticality.HIGH, clsConstantsEnums.EnumRespOutputColor.BLACK, "", clsConstantsEnums.EnumRequestType.OTHERS);
            }

        }

        /// <summary>
        /// Handles a token reply from the socket layer and moves it onto the UI thread. A reply
        /// whose sequence number matches OrderSequenceNo sets the fields that end the wait loop in
        /// btnCollReleaseSubmit_Click.
        /// </summary>
        public void ITS_Token_Received(byte[] data)
        {
            string strClientId = string.Empty;

            try
            {
                // Socket events can arrive on another thread. BeginInvoke queues this call on the
                // UI thread, and the wait loop's Application.DoEvents lets it run.
                if (this.InvokeRequired)
                {
                    this.BeginInvoke(new DelegateForCrossThrading(ITS_Token_Received), new object[] { data });
                    return;
                }

                // The raw bytes are read into the reply structure starting at offset 0, and then
                // Twiddle is called on it before any field is read.
                InteractiveStructure.RANDOM_TOKEN_GEN_RESP stuRandomTokenGenResp = new InteractiveStructure.RANDOM_TOKEN_GEN_RESP();
                stuRandomTokenGenResp = (InteractiveStructure.RANDOM_TOKEN_GEN_RESP)clsVariables.RawDeserialize(data, 0, stuRandomTokenGenResp.GetType());
                stuRandomTokenGenResp.Twiddle();

                // A reply with a different sequence number is ignored, and tokenRecieved is left
                // unchanged so the submit handler keeps waiting.
                if (stuRandomTokenGenResp.RespHeader.SeqNo == OrderSequenceNo)
                {
                    if (stuRandomTokenGenResp.RespHeader.ErrorId == 0)
                    {
                        // Speedex operators take the client id from the global variable and other
                        // users take it from the form, and the reply's client id must match that
                        // value.
                        if (clsBALCommon.gobjclsLogin.UserType == clsBALCommon.gobjclsVariable.OPERATOR_SPEEDEX_USER)
                        {
                            strClientId = clsVariables.gstrClientId;
                        }
                        else
                        {
                            strClientId = txtClientId.Text.Trim();
                        }

                        // The client id arrives as a char array, so it is turned into a string and
                        // trimmed before the comparison.
                        if ((new string(stuRandomTokenGenResp.ClientId).Trim() == strClientId))
                        {
                            lblCollReleaseErrorMsg.Text = "";

                            // RandomTokenGen is set only on this path. The next URL sends it as
                            // RT_TOKEN.
                            tokenRecieved = true;
                            RandomTokenGen = stuRandomTokenGenResp.Token;
                        }
                        else
                        {
                            // A client id mismatch still sets tokenRecieved, so the wait ends and
                            // the submit handler goes on with RandomTokenGen still 0.
                            lblCollReleaseErrorMsg.Text = ("Problem in token generation.Contact system admin.");
                            lblErrorMsg.Visible = true;
                            tokenRecieved = true;
                        }
                        return;
                    }
                    else
                    {
                        // A nonzero ErrorId also ends the wait, with RandomTokenGen still 0.
                        lblCollReleaseErrorMsg.Text = ("There is some problem in token generation. Contact System Admin.");
                        lblCollReleaseErrorMsg.Visible = true;
                        tokenRecieved = true;
                    }
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ORGANISATION, "frmCollaterals", "ITS_Token_Received", ex, string.Empty, clsConstantsEnums.EnumCriticality.HIGH, clsConstantsEnums.EnumRespOutputColor.BLACK, string.Empty, clsConstantsEnums.EnumRequestType.OTHERS);
            }

        }

        /// <summary>
        /// The advance event is left uncancelled, so the Spread control carries on with its own
        /// handling of moving past the grid's cells.
        /// </summary>
        private void fpsCollReleaseDetails_Advance(object sender, FarPoint.Win.Spread.AdvanceEventArgs e)
        {
            e.Cancel = false;
        }

        #endregion

        #region cboSegment_SelectedIndexChanged
        /// <summary>
        /// Updates labels and both grids' security column headers to match the chosen segment. The
        /// selection ALL only disables the security id box, and every change clears that box.
        /// </summary>
        private void cboSegment_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            try
            {
                txtSecurityId.Enabled = true;

                // Any text other than MF, including ALL, sets this label to Security Id.
                if (cboSegment.Text.Equals("MF"))
                {
                    lblSecurityId.Text = "Scheme ID";
                }
                else
                {
                    lblSecurityId.Text = "Security Id";
                }

                // For ALL, the withdrawal label and the grid headers keep whatever text they had
                // before.
                if (cboSegment.Text == "MF")
                {
                    lblCollWithdrawlSecurityId.Text = "Scheme Id";

                    fpsCollDetails_Sheet.ColumnHeader.Cells[0, fpsCollDetails_Sheet.Columns[SecurityID].Index].Value = "Scheme Id";
                    fpsCollReleaseDetails_Sheet.ColumnHeader.Cells[0, fpsCollReleaseDetails_Sheet.Columns[SecurityID].Index].Value = "Scheme Id";
                }
                else if (cboSegment.Text == "Non-MF")
                {
                    lblCollWithdrawlSecurityId.Text = "Security Id";

                    fpsCollDetails_Sheet.ColumnHeader.Cells[0, fpsCollDetails_Sheet.Columns[SecurityID].Index].Value = "Security Id";
                    fpsCollReleaseDetails_Sheet.ColumnHeader.Cells[0, fpsCollReleaseDetails_Sheet.Columns[SecurityID].Index].Value = "Security Id";
                }
                else if (cboSegment.Text == "ALL")
                {
                    txtSecurityId.Enabled = false;
                }

                // The security id is cleared on every segment change, so an id typed for one
                // segment is not kept for another.
                txtSecurityId.Text = string.Empty;
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ORGANISATION, "frmCollaterals", "cboSegment_SelectedIndexChanged", ex, string.Empty, clsConstantsEnums.EnumCriticality.HIGH, clsConstantsEnums.EnumRespOutputColor.BLACK, string.Empty, clsConstantsEnums.EnumRequestType.OTHERS);
            }
        }
        #endregion

        #endregion
    }
}
