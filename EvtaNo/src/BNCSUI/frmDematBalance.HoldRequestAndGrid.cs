/*
 * Runs the hold and release flow of the demat balance form and sets up its grid and DP list.
 * SendHoldRequest checks hold eligibility and may wait for a one-time token from the socket layer.
 * It then builds a query-string request, sends it and passes the reply to ProcessHoldResponse
 * while tmrOrderUnload runs. InitialiseSpread shows, hides and locks grid columns by hold or
 * release mode and pagination privilege. LoadDpDetailsTWS fills the DP combo with "name-account"
 * entries, which SendHoldRequest later splits. The button handlers cancel the flow, move to the
 * next page, or open order entry for one checked row.
 */
using System;
using System.Text;
using System.Windows.Forms;

using RaldeVia.MiraVex;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.Model;

namespace EvtaNo.BNCSUI
{
    public partial class frmDematBalance : Form
    {
        #region Functions
        #region GlobalCode- Dont make changes
        /// <summary>
        /// Returns the request string it built. If no request is sent, it returns the lsRequest the
        /// caller passed in: that happens on an eligibility refusal, a token timeout, or an
        /// exception thrown before the URL is built. The segment, settlement type, product, ISIN,
        /// flag and quantity arguments all go into the query string.
        /// </summary>
        private string SendHoldRequest(string lssegment, int settlementType, string lsProductID, string lsISIN, string lsHoldRelease, string lsRequest, string lsQty)
        {
            try
            {
                string lsDpEligError = string.Empty;
                string lsCiBioUpdationError = string.Empty;
                // Eligibility flag values as the branches below read them: 0 with no error text
                // means go ahead, 1 with no error text means POA linkage is pending, 2 means show
                // the returned error, and any other case goes to the default message box. The
                // eligibility call splits the DP combo text on '-' into name and account, matching
                // the "name-account" items LoadDpDetailsTWS adds. A text without '-' makes index 1
                // throw, and the catch handles it.
                int lnIsPOAEligibleFlag = 0;

                // First order eligibility.
                lnIsPOAEligibleFlag = clsBALCommon.gobjclsFunction.GetDPHoldEligibility(txtClientId.Text.Trim(),
                        CboDPSettlType.Text.Trim(), CboDpName.Text.Split('-')[0].Trim(), CboDpName.Text.Split('-')[1].Trim(), out lsDpEligError);

                // if not hold then no need to check for eligibility.
                if(lsHoldRelease != "CH")
                {
                    // The eligibility call above still runs for every flag. For any flag other
                    // than "CH", its result is overwritten here, so release and other flags always
                    // reach the request branch.
                    lnIsPOAEligibleFlag = 0;
                    lsDpEligError = string.Empty;
                }

                // The request runs only when both conditions hold. A flag of 0 that comes with
                // error text does not match 1 or 2, so it falls to the final else. For example,
                // flag 0 with error "X" shows a message box saying "X".
                if (string.IsNullOrEmpty(lsDpEligError) && lnIsPOAEligibleFlag == 0)
                {
                    //Do not add demat.transtype in ITS/DP api URL.
                    if ((clsVariables.gbPublicChk || clsVariables.gbSelectiveChk) && ((clsVariables.gstrOrganisation == "AXIS") || (clsVariables.gstrOrganisation == "NORBENO")) || (clsVariables.gbInternalChk && clsVariables.gstrOrganisation == "NORBENO" || clsVariables.gbPublicChk && clsVariables.gstrOrganisation == "FENSANOR"))
                    {
                        // Removing the handler before adding it keeps exactly one subscription,
                        // even if an earlier call left one attached.
                        mobjSocketLayer.RaiseMFDTokenGenResp -= new clsSocketLayer.DataReceivedEventHandler(ITS_Token_Received);
                        mobjSocketLayer.RaiseMFDTokenGenResp += new clsSocketLayer.DataReceivedEventHandler(ITS_Token_Received);
                        // Resetting tokenRecieved and RandomTokenGen makes the wait below stop
                        // only on a fresh token. Disabling Submit stops a click pumped through
                        // DoEvents from starting a second request.
                        tokenRecieved = false;
                        RandomTokenGen = 0;
                        cmdSubmit.Enabled = false;

                        // The sequence number is kept in the OrderSequenceNo field and sent with
                        // the token request to the order server.
                        OrderSequenceNo = clsVariables.GetOrderSequenceNo();
                        Byte[] bMFDReqData = clsBALCommon.gobjclsFunction.Send_ITS_Token_Req(txtClientId.Text.Trim(), OrderSequenceNo);
                        clsMain.gobjFrmMdi.SendDataToOrs(bMFDReqData);

                        // This busy-waits on the UI thread until ITS_Token_Received sets
                        // tokenRecieved. DoEvents keeps the form pumping messages, and the wait
                        // also ends after 20 s or when the form closes.
                        DateTime tokenWaitEnd = DateTime.Now.AddMilliseconds(20000);
                        while (!tokenRecieved && DateTime.Now < tokenWaitEnd && !this.IsDisposed)
                        {
                            Application.DoEvents();
                            // The one-millisecond sleep stops the loop from spinning at full CPU
                            // between message pumps.
                            System.Threading.Thread.Sleep(1);
                        }
                        // Submit is re-enabled whether the token arrived or the wait timed out.
                        cmdSubmit.Enabled = true;

                        // Detaching here means a token reply that arrives after the timeout no
                        // longer reaches ITS_Token_Received.
                        mobjSocketLayer.RaiseMFDTokenGenResp -= new clsSocketLayer.DataReceivedEventHandler(ITS_Token_Received);
                        if (!tokenRecieved)
                        {
                            // The form may have been closed while DoEvents was pumping, so its
                            // controls are touched only if it still exists.
                            if (!this.IsDisposed)
                            {
                                ErrorMsg.Text = "There is some problem in token generation. Contact System Admin.";
                                cmdClose.Enabled = true;
                            }
                            // On timeout nothing is sent, and the caller gets back the lsRequest
                            // it passed in.
                            return lsRequest;
                        }

                        // The token path adds RT_TOKEN, taken from RandomTokenGen after the wait.
                        // lsDpCode, lsDpAcc, lsTerminal and lsClientType are form fields that this
                        // method does not assign. productId appears twice in the query.
                        lsRequest = clsBALCommon.gobjclsLogin.ITS_DP_URL + "transactionType=1&clientId=" + txtClientId.Text + "&userId=" + clsBALCommon.gobjclsLogin.UserId + "&symbol=&productId=" + lsProductID + "&DPId=" + lsDpCode + "&DPAccNo=" + lsDpAcc + "&securityQty=" + lsQty + "&flag=" + lsHoldRelease + "&channel=" + clsVariables.gstrUserType + "&ISIN=" + lsISIN.Trim() + "&OWSPassword=" + clsBALCommon.gobjclsLogin.ITS_DP_PASS + "&terminal=" + lsTerminal + "&clientType=" + lsClientType + "&exchange=ALL&productId=" + lsProductID + "&segment=" + lssegment + "&settlementType=" + settlementType + "&RT_TOKEN=" + RandomTokenGen;
                        // For the organisations matched in this chain, the whole URL is UTF-8
                        // encoded to Base64 and sent as PublicNetReq. It goes either to the OWS
                        // servlet URL or back to ITS_DP_URL, with or without FwdTo=BankDp. An
                        // organisation that passed the outer test but matches no branch here sends
                        // the plain URL unchanged.
                        if ("NORBENO".Equals(clsVariables.gstrOrganisation))
                        {
                            lsRequest = clsBALCommon.gobjclsLogin.Its_Hold_Rel_Servlet_Ows + "FwdTo=BankDp&PublicNetReq=" + Convert.ToBase64String(Encoding.UTF8.GetBytes(lsRequest));
                        }
                        else if ("AXIS".Equals(clsVariables.gstrOrganisation))
                        { lsRequest = clsBALCommon.gobjclsLogin.Its_Hold_Rel_Servlet_Ows + "&PublicNetReq=" + Convert.ToBase64String(Encoding.UTF8.GetBytes(lsRequest)); }
                        else if ("LANNELIA".Equals(clsVariables.gstrOrganisation) || "FENSANOR".Equals(clsVariables.gstrOrganisation))
                        { lsRequest = clsBALCommon.gobjclsLogin.ITS_DP_URL + "FwdTo=BankDp&PublicNetReq=" + Convert.ToBase64String(Encoding.UTF8.GetBytes(lsRequest)); }
                    }
                    else
                    {
                        // This path has no token and no Base64 wrapping: the plain query string
                        // goes straight to ITS_DP_URL.
                        lsRequest = clsBALCommon.gobjclsLogin.ITS_DP_URL + "transactionType=1&clientId=" + txtClientId.Text + "&userId=" + clsBALCommon.gobjclsLogin.UserId + "&symbol=&productId=" + lsProductID + "&DPId=" + lsDpCode + "&DPAccNo=" + lsDpAcc + "&securityQty=" + lsQty + "&flag=" + lsHoldRelease + "&channel=" + clsVariables.gstrUserType + "&ISIN=" + lsISIN.Trim() + "&OWSPassword=" + clsBALCommon.gobjclsLogin.ITS_DP_PASS + "&terminal=" + lsTerminal + "&clientType=" + lsClientType + "&exchange=ALL&productId=" + lsProductID + "&segment=" + lssegment + "&settlementType=" + settlementType;
                    }

                    // AXIS and FENSANOR are the only ones that re-enable the password label and box
                    // before the call.
                    if (clsVariables.gstrOrganisation == "AXIS" || clsVariables.gstrOrganisation == "FENSANOR")
                    {
                        clsBALCommon.gobjclsFunction.enable_disablePassword(ref lblPassword, ref txtPassword, true, true);
                    }

                    // The status text and the disabled Submit button stay in place until the
                    // response has been processed below.
                    ErrorMsg.Text = "Request under process, please wait...";
                    cmdSubmit.Enabled = false;

                    if (clsVariables.gstrOrganisation == "LANNELIA" || clsVariables.gstrOrganisation == "FENSANOR")
                    {
                        // The timer interval depends on the organisation: 30 s for LANNELIA and
                        // FENSANOR, 75 s for AXIS. Other organisations keep whatever interval was
                        // already set.
                        tmrOrderUnload.Interval = 30000;
                    }
                    else if (clsVariables.gstrOrganisation == "AXIS")
                    { tmrOrderUnload.Interval = 75000; }

                    // The timer is started before the blocking request call and stopped again once
                    // the response has been handled.
                    tmrOrderUnload.Enabled = true;
                    tmrOrderUnload.Start();

                    // Users whose UserType is 'W' get no URL log line.
                    if (!'W'.Equals(clsBALCommon.gobjclsLogin.UserType))
                    {
                        // Only the part before '?' is logged, so the query values, including
                        // OWSPassword, stay out of the log. A URL without '?' logs the placeholder
                        // text instead.
                        int lnQueryStart = lsRequest.IndexOf('?');
                        clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LogusFile, "frmDematBalance", "URL " + (lnQueryStart >= 0 ? lsRequest.Substring(0, lnQueryStart) : "[request hidden]"));
                    }

                    // The request and response are synchronous here, and the reply string is
                    // handed straight to ProcessHoldResponse.
                    string lsResponse = clsBALCommon.gobjclsFunction.OnlineHoldReqResp(lsRequest, "");

                    ProcessHoldResponse(lsResponse);

                    // below code is place is it was not stopping the timer in case of default org and because of this function
                    // was not able to release the butoon after processing. Also, balance was not getting loaded.
                    tmrOrderUnload.Stop();
                    tmrOrderUnload.Enabled = false;

                    // After stopping, the interval is set back to the same organisation-specific
                    // value, so the next call starts from it.
                    if (clsVariables.gstrOrganisation == "LANNELIA" || clsVariables.gstrOrganisation == "FENSANOR")
                    { tmrOrderUnload.Interval = 30000; }
                    else if (clsVariables.gstrOrganisation == "AXIS")
                    { tmrOrderUnload.Interval = 75000; }
                }
                else if(string.IsNullOrEmpty(lsDpEligError) && lnIsPOAEligibleFlag == 1)
                {
                    // Flag 1 with no error text gets a fixed message instead of a message from the
                    // eligibility service.
                    ErrorMsg.Text = "This facility is currently not available for the customer as POA linkage for Demat account is under process / not available. ";
                    cmdClose.Enabled = true;
                    clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LogusFile, "frmDematBalance:cmdSubmit_Click", ErrorMsg.Text.ToString());
                }
                else if (lnIsPOAEligibleFlag == 2)
                {
                    // Flag 2 shows whatever text came back. If that text is empty, the label is
                    // cleared.
                    ErrorMsg.Text = lsDpEligError;
                    cmdClose.Enabled = true;
                    clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LogusFile, "frmDematBalance:cmdSubmit_Click", 
                        "Inside the poa error case. POA Eligibility is: " + lnIsPOAEligibleFlag + " Error: " + lsDpEligError);
                }
                else
                {
                    // This branch covers any flag other than 0, 1 or 2, and flags 0 or 1 that came
                    // with error text. For example, flag 3 with no text shows the generic "some
                    // issue" message.
                    if(string.IsNullOrEmpty(lsDpEligError))
                    {
                        lsDpEligError = "There is some issue in getting data.";
                        clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LogusFile, "frmDematBalance:cmdSubmit_Click",
                        "Error String is empty.");
                    }

                    clsBALCommon.gobjclsFunction.MessageBoxShow(this, lsDpEligError, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

                    clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LogusFile, "frmDematBalance:cmdSubmit_Click",
                        "Inside the default error case. POA Eligibility is: " + lnIsPOAEligibleFlag + " Error: " + lsDpEligError);
                }
            }
            catch (Exception ex)
            {
                // After logging, control continues to the return below. lsRequest then holds
                // whatever it held when the exception was thrown, which may already be the built
                // URL.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LogusFile, "frmDematBalance", "cmdSubmit_Click", ex);
            }

            return lsRequest;
        }

        /// <summary>
        /// Resets the hold or release state to "None" and cancels a loaded order entry form. It
        /// restores focus for the user type, closes the NRI max-holding form, re-enables Hold and
        /// Close, and hides the demat panel.
        /// </summary>
        private void cmdCancel_Click(object sender, EventArgs e)
        {
            try
            {
                CboDpName.Enabled = true;
                if (clsVariables.isOrderEntryLoaded)
                {
                    // Forwards the same sender and event arguments to the order entry form's
                    // cancel handler, so that form resets as well.
                    clsMain.gobjFrmMdi.gobjfrmOrderEntryMF.btnCancel_Click(sender, e);
                }

                clsBALCommon.gobjclsVariable.GsflgHoldRelease = "None";

                // 'T'.ToString() is "T", so this is a plain string comparison with the user type.
                if (clsVariables.gstrUserType == 'T'.ToString())
                {
                    txtClientId.Enabled = true;
                    txtClientId.Focus();
                }
                else if (clsVariables.gstrUserType == clsBALCommon.gobjclsVariable.OPERATOR_SPEEDEX_USER.ToString())
                {
                    CboDpName.Focus();
                }
 
                if (clsMain.gobjFrmMdi.gobjfrmNriMaxHldLimit != null && !clsMain.gobjFrmMdi.gobjfrmNriMaxHldLimit.IsDisposed)
                {
                    clsMain.gobjFrmMdi.gobjfrmNriMaxHldLimit.Close();
                }
                // The reference is dropped only when the form is no longer visible. A form that is
                // still showing after Close stays referenced.
                if (clsMain.gobjFrmMdi.gobjfrmNriMaxHldLimit != null && !clsMain.gobjFrmMdi.gobjfrmNriMaxHldLimit.Visible)
                {
                    clsMain.gobjFrmMdi.gobjfrmNriMaxHldLimit = null;
                }

                cmdHold.Enabled = true;
                cmdClose.Enabled = true;
                // getHeight(false) goes with hiding the panel, the same pairing InitialiseSpread
                // uses when no mode is set.
                getHeight(false);
                pnlDemat.Visible = false;
                pnlDemat.Enabled = false;

            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LogusFile, "frmDematBalance_cmdCancel", "", ex);
            }
        }

        private void cmdNext_Click(object sender, EventArgs e)
        {
            try
            {
                // Moves forward by one page from mnPageNo; any range handling is left to ShowPage.
                ShowPage(mnPageNo + 1);
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LogusFile, "frmDematBalance_cmdNext_Click", "", ex);
            }
        }

        /// <summary>
        /// Opens order entry with the redeem flag "R" for exactly one checked row, and only in Hold
        /// mode. The first pass counts checked rows and the second pass reads the checked row's
        /// symbol and quantity.
        /// </summary>
        private void cmdRedeem_Click(object sender, EventArgs e)
        {
            try
            {
                string lsSupperMFId = string.Empty;
                double ldQuantity = 0;
                string lsSymbol = string.Empty;
                string flagRedeem = string.Empty;
                string lsRequest = string.Empty;
                string lsError = string.Empty;
                // The lsclientId field gets the untrimmed text, while the order entry call below
                // passes the trimmed text.
                lsclientId = txtClientId.Text;
                flagRedeem = "R";
                // counter and blresult are form fields, so each click resets the count before
                // scanning.
                counter = 0;
                for (int i = 0; i < fpsDematBlnc_Sheet1.NonEmptyRowCount; i++)
                {
                    if (fpsDematBlnc_Sheet1.Cells[i, 0].Value != null)
                    {
                        // Boolean.TryParse accepts "True" or "true". A value that fails to parse
                        // leaves blresult false, so that row is not counted.
                        Boolean.TryParse(fpsDematBlnc_Sheet1.Cells[i, 0].Value.ToString(), out blresult);
                        if (blresult)
                        {
                            counter = counter + 1;
                        }
                    }
                }

                // With no checked rows, or with more than one (for example rows 2 and 5 both
                // checked gives counter 2), a message is shown and nothing opens.
                if (counter < 1)
                {
                    clsBALCommon.gobjclsFunction.MessageBoxShow("Please select a row.", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
                else if (counter > 1)
                {
                    clsBALCommon.gobjclsFunction.MessageBoxShow("Please select only one row.", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }

                // Outside Hold mode the click does nothing after the count check passes.
                if (gsflgHoldRelease == HoldReleaseFlag.Hold)
                {
                    for (int i = 0; i < fpsDematBlnc_Sheet1.NonEmptyRowCount; i++)
                    {
                        if (fpsDematBlnc_Sheet1.Cells[i, 0].Value != null)
                        {
                            // A boolean cell value converts to "True", so this check picks the
                            // same row the TryParse count matched.
                            if (fpsDematBlnc_Sheet1.Cells[i, 0].Value.ToString().Trim() == "True")
                            {
                                lsSymbol = fpsDematBlnc_Sheet1.Cells[i, 2].Value.ToString();
                                // The quantity comes from the cell's displayed text in column 8,
                                // converted with ConvertToDouble; the symbol comes from column 2's
                                // value.
                                ldQuantity = clsBALCommon.gobjclsFunction.ConvertToDouble(fpsDematBlnc_Sheet1.Cells[i, 8].Text);
                            }
                        }
                    }
                    clsMain.gobjFrmMdi.OpenOrderEntryFromDemat(lsSymbol, ldQuantity, flagRedeem, txtClientId.Text.Trim(), CboDPSettlType.Text);
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LogusFile, "frmDematBalance_cmdRedeem", "", ex);
            }
        }

        /// <summary>
        /// Loads the saved column layout first, then overrides column visibility and locking by
        /// mode. Any saved setting for the columns touched here is replaced on each call.
        /// </summary>
        private void InitialiseSpread()
        {
            try
            {

                #region Columns Header

                SettingsManager.LoadFarPointColumnSettting(fpsDematBlnc_Sheet1, "DEMATBALANCE");

                #endregion

                if (gsflgHoldRelease == HoldReleaseFlag.Hold)
                {
                    // The non-privileged hold layout shows the request, quantity and valuation
                    // columns and hides the internal hold, segment, DP and symbol columns.
                    if (clsVariables.gblnPrivPagination == false)
                    {
                        fpsDematBlnc_Sheet1.Columns[NPHoldType].Visible = false;
                        fpsDematBlnc_Sheet1.Columns[dbNetHold].Visible = false;
                        fpsDematBlnc_Sheet1.Columns[dbReleasable].Visible = false;
                        fpsDematBlnc_Sheet1.Columns[16].Visible = false;
                        fpsDematBlnc_Sheet1.Columns[NPsegtype].Visible = false;
                        fpsDematBlnc_Sheet1.Columns[NPSerialNo].Visible = false;
                        fpsDematBlnc_Sheet1.Columns[NPQtyToBeHeld].Visible = false;
                        fpsDematBlnc_Sheet1.Columns[dbDpAccNo].Visible = false;
                        fpsDematBlnc_Sheet1.Columns[dbDPId].Visible = false;
                        fpsDematBlnc_Sheet1.Columns[NPQtyToBeHeld].Visible = false;
                        fpsDematBlnc_Sheet1.Columns[dbSymbol].Visible = false;
                        fpsDematBlnc_Sheet1.Columns[dbLTPvalue].Visible = false; //(LTP Value)
                        fpsDematBlnc_Sheet1.Columns[3].Visible = false; // depository
                        fpsDematBlnc_Sheet1.Columns[5].Visible = false; // Bank
                        fpsDematBlnc_Sheet1.Columns[1].Visible = true; // requested
                        fpsDematBlnc_Sheet1.Columns[2].Visible = true; 
                        fpsDematBlnc_Sheet1.Columns[dbValuation].Visible = true;
                        fpsDematBlnc_Sheet1.Columns[4].Visible = true;
                        fpsDematBlnc_Sheet1.Columns[8].Visible = true;
                        fpsDematBlnc_Sheet1.Columns[6].Visible = true;
                    }
                    else
                    {
                        #region To enable privileged field.

                        // The privileged layout shows columns 1 to 9 and the quantity-to-be-held
                        // column. It locks all of them except column 9 and dBQTYTOBE_HELD, which
                        // stay editable.
                        fpsDematBlnc_Sheet1.Columns[1].Visible = true;
                        fpsDematBlnc_Sheet1.Columns[2].Visible = true;
                        fpsDematBlnc_Sheet1.Columns[3].Visible = true;
                        fpsDematBlnc_Sheet1.Columns[5].Visible = true;
                        fpsDematBlnc_Sheet1.Columns[6].Visible = true;
                        fpsDematBlnc_Sheet1.Columns[7].Visible = true;

                        fpsDematBlnc_Sheet1.Columns[4].Visible = true;
                        fpsDematBlnc_Sheet1.Columns[8].Visible = true;
                        fpsDematBlnc_Sheet1.Columns[9].Visible = true;
                        fpsDematBlnc_Sheet1.Columns[dBQTYTOBE_HELD].Visible = true;

                        fpsDematBlnc_Sheet1.Columns[1].Locked = true;
                        fpsDematBlnc_Sheet1.Columns[2].Locked = true;
                        fpsDematBlnc_Sheet1.Columns[3].Locked = true;
                        fpsDematBlnc_Sheet1.Columns[5].Locked = true;
                        fpsDematBlnc_Sheet1.Columns[6].Locked = true;
                        fpsDematBlnc_Sheet1.Columns[7].Locked = true;

                        fpsDematBlnc_Sheet1.Columns[4].Locked = true;
                        fpsDematBlnc_Sheet1.Columns[8].Locked = true;
                        fpsDematBlnc_Sheet1.Columns[9].Locked = false;
                        fpsDematBlnc_Sheet1.Columns[dBQTYTOBE_HELD].Locked = false;

                        if (clsVariables.gbDematValuation)
                        { fpsDematBlnc_Sheet1.Columns[dbValuation].Visible = true; }
                        else
                        { fpsDematBlnc_Sheet1.Columns[dbValuation].Visible = false; }

                        fpsDematBlnc_Sheet1.Columns[NPHoldType].Visible = false;
                        fpsDematBlnc_Sheet1.Columns[dbNetHold].Visible = false;
                        fpsDematBlnc_Sheet1.Columns[dbReleasable].Visible = false;
                        fpsDematBlnc_Sheet1.Columns[16].Visible = false;
                        fpsDematBlnc_Sheet1.Columns[NPsegtype].Visible = false;
                        fpsDematBlnc_Sheet1.Columns[NPSerialNo].Visible = false;
                        fpsDematBlnc_Sheet1.Columns[NPQtyToBeHeld].Visible = false;
                        fpsDematBlnc_Sheet1.Columns[dbValuation].Visible = false;
                        fpsDematBlnc_Sheet1.Columns[dbDpAccNo].Visible = false;
                        fpsDematBlnc_Sheet1.Columns[dbDPId].Visible = false;
                        fpsDematBlnc_Sheet1.Columns[NPQtyToBeHeld].Visible = false;
                        fpsDematBlnc_Sheet1.Columns[dbSymbol].Visible = false;
                        fpsDematBlnc_Sheet1.Columns[dbLTPvalue].Visible = false;//(LTP Value)

                        #endregion
                    }


                    // Both the hold and release layouts enlarge the form with getHeight(true) and
                    // show the panel.
                    getHeight(true);
                    pnlDemat.Visible = true;
                    pnlDemat.Enabled = true;
                }
                else if (gsflgHoldRelease == HoldReleaseFlag.Release)
                {
                    // The release layout shows the DP id, account, symbol, LTP, net hold and
                    // releasable columns and column 16, and hides the hold-entry columns 1 to 9
                    // and quantity-to-be-held.
                    fpsDematBlnc_Sheet1.Columns[dbDPId].Visible = true;
                    fpsDematBlnc_Sheet1.Columns[dbDpAccNo].Visible = true;
                    fpsDematBlnc_Sheet1.Columns[2].Visible = true;
                    fpsDematBlnc_Sheet1.Columns[dbSymbol].Visible = true;
                    fpsDematBlnc_Sheet1.Columns[dbLTPvalue].Visible = true; //(LTP Value)
                    fpsDematBlnc_Sheet1.Columns[dbNetHold].Visible = true;
                    fpsDematBlnc_Sheet1.Columns[dbReleasable].Visible = true;
                    fpsDematBlnc_Sheet1.Columns[16].Visible = true;
                    fpsDematBlnc_Sheet1.Columns[1].Visible = false;
                    fpsDematBlnc_Sheet1.Columns[2].Visible = false;
                    fpsDematBlnc_Sheet1.Columns[3].Visible = false;
                    fpsDematBlnc_Sheet1.Columns[5].Visible = false;
                    fpsDematBlnc_Sheet1.Columns[6].Visible = false;
                    fpsDematBlnc_Sheet1.Columns[7].Visible = false;
                    fpsDematBlnc_Sheet1.Columns[4].Visible = false;
                    fpsDematBlnc_Sheet1.Columns[8].Visible = false;
                    fpsDematBlnc_Sheet1.Columns[9].Visible = false;
                    fpsDematBlnc_Sheet1.Columns[dBQTYTOBE_HELD].Visible = false;
                    getHeight(true);
                    pnlDemat.Visible = true;
                    pnlDemat.Enabled = true;
                }
                else
                {
                    // Any other mode collapses the form and hides the panel, as cmdCancel_Click
                    // does.
                    getHeight(false);
                    pnlDemat.Visible = false;
                    pnlDemat.Enabled = false;
                }

                fpsDematBlnc.HorizontalScrollBarPolicy = ScrollBarPolicy.AsNeeded;
                // Selection works on whole rows and allows several separate ranges at once.
                fpsDematBlnc_Sheet1.SelectionPolicy = SelectionPolicy.MultiRange;
                fpsDematBlnc_Sheet1.SelectionUnit = SelectionUnit.Row;
                fpsDematBlnc_Sheet1.OperationMode = OperationMode.Normal;
                fpsDematBlnc_Sheet1.ColumnHeader.Rows[0].HorizontalAlignment = CellHorizontalAlignment.Center;
                fpsDematBlnc_Sheet1.Rows.Default.HorizontalAlignment = CellHorizontalAlignment.Center;
                // Data Formatting for the numeric columns, set the number of decimal places desired for display
                EquityNoFormat.DecimalPlaces = 0;
                // Equity quantities show as whole numbers and mutual fund units with four
                // decimals. Both formats are capped at 99999999999 in the integer part.
                EquityNoFormat.MaximumValue = 99999999999;
                MFNoFormat.DecimalPlaces = 4;
                MFNoFormat.MaximumValue = 99999999999.9999;
                fpsDematBlnc.SubEditorOpening += new SubEditorOpeningEventHandler(fpsDematBlnc_SubEditorOpening);
                // Locks the column range from 1 through NPHoldType as one block. Because it runs
                // after the per-mode settings, it takes precedence for any column in that range.
                fpsDematBlnc.ActiveSheet.Columns[1, NPHoldType].Locked = true;
            }
            catch (Exception e)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LogusFile, "frmDematBalance_InitialiseSpread", "", e);
            }
        }

        /// <summary>
        /// Rebuilds the DP combo from DPCode, DpAcc and DPSettlementType, read at the same index.
        /// It then decides which of the client id box, DP combo and buttons are enabled.
        /// CboDPSettlType is cleared here but not refilled.
        /// </summary>
        private void LoadDpDetailsTWS()
        {
            string lsDPDetails = string.Empty;

            try
            {
                CboDpName.Items.Clear();
                CboDPSettlType.Items.Clear();
                // DpAcc and DPSettlementType are indexed with DPCode's index i, so each must have
                // at least as many elements as DPCode.
                for (int i = DPCode.GetLowerBound(0); i <= DPCode.GetUpperBound(0); i++)
                {
                    // A DP code with no entry in DP_Name_Colcn is skipped and adds no item.
                    if (clsVariables.DP_Name_Colcn.ContainsKey(DPCode[i]))
                    {
                        if (!clsBALCommon.gobjclsVariable.gblnDematFromMF)
                        {
                            // The Contains check keeps one entry per name-account pair. For
                            // example, two rows with the same code and account add a single item.
                            if (!CboDpName.Items.Contains(clsVariables.DP_Name_Colcn[DPCode[i]] + "-" + DpAcc[i]))
                            {
                                CboDpName.Items.Add(clsVariables.DP_Name_Colcn[DPCode[i]] + "-" + DpAcc[i]);

                            }
                        }
                        else
                        {

                            // From MF, only settlement types 0, 2 and 4 are listed, so type 1 or 3
                            // is left out. A value that Convert.ToInt32 cannot parse throws, which
                            // ends the loop in the catch.
                            if ((Convert.ToInt32(DPSettlementType[i]) == 0) || ((Convert.ToInt32(DPSettlementType[i]) == 2) || (Convert.ToInt32(DPSettlementType[i]) == 4)))
                            {
                                if (!CboDpName.Items.Contains(clsVariables.DP_Name_Colcn[DPCode[i]] + "-" + DpAcc[i]))
                                {
                                    CboDpName.Items.Add(clsVariables.DP_Name_Colcn[DPCode[i]] + "-" + DpAcc[i]);
                                }
                            }
                        }
                    }
                }
                if (CboDpName.Items.Count > 0)
                {
                    // The first entry is preselected, so SendHoldRequest has combo text to split
                    // even if the user never picks one.
                    CboDpName.SelectedIndex = 0;
                }

                lblClientId.Enabled = true;
                txtClientId.Enabled = true;
                lblDpName.Enabled = true;
                cmdHold.Enabled = true;
                cmdClose.Enabled = true;

                // From MF with distribution and either MF exchange flag set, the combo is locked
                // and focus goes to Hold. The client-type block below then decides the combo's
                // final state.
                if (clsBALCommon.gobjclsVariable.gblnDematFromMF)
                {
                    if (clsVariables.gbDistributionAllowed && (clsVariables.gblnBSEMF || clsVariables.gblnNSEMF))
                    {
                        CboDpName.Enabled = false;
                        cmdHold.Focus();
                    }
                }
                else
                {
                    CboDpName.Enabled = true;
                    CboDpName.Focus();
                }

                if (clsBALCommon.gobjclsVariable.gblnDematFromMF)
                {
                    // For the organisations listed, the client id cannot be edited when the form
                    // is opened from MF.
                    if (clsVariables.gstrOrganisation == "AXIS" || clsVariables.gstrOrganisation == "FENSANOR" || "NORBENO".Equals(clsVariables.gstrOrganisation))
                    {
                        txtClientId.Enabled = false;
                        lblClientId.Enabled = false;
                    }
                }

                if (clsBALCommon.gobjclsVariable.gblnDematFromMF)
                {
                    // Non-"NR" clients get the same distribution-based lock. "NR" clients can
                    // choose a DP only when more than one entry exists; with one or none, the
                    // combo is disabled.
                    if (clsBALCommon.gobjclsFunction.GetClientType(txtClientId.Text.Trim()) != "NR")
                    {
                        if (clsVariables.gbDistributionAllowed && (clsVariables.gblnBSEMF || clsVariables.gblnNSEMF))
                        {
                            CboDpName.Enabled = false;
                        }
                    }
                    else if (CboDpName.Items.Count > 1)
                    {
                        CboDpName.Enabled = true;
                        CboDpName.Focus();
                    }
                    else
                    {
                        CboDpName.Enabled = false;
                    }
                }
                else
                {
                    CboDpName.Enabled = true;
                }
            }
            catch (Exception ex)
            {
                // A failure partway through leaves the combo with whatever items were added before
                // the exception.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LogusFile, "frmDematBalance_LoadDpDetailsTWS", "", ex);
            }
        }
        #endregion
        #endregion
    }
}
