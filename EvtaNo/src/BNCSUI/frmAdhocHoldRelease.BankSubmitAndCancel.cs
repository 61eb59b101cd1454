/*
 * Runs the bank tab of the ad hoc hold/release form. The submit handler checks that exactly one
 * grid row is ticked and maps that row's hold type to exchange, product and segment codes. It then
 * looks up the bank code and customer id, checks eligibility, and builds a hold or release request
 * URL. It relies on form state set elsewhere: the bankHold and bankRelease flags, strategy,
 * socketLayer, the token fields and tmrAdhocHold. It disables the form's buttons while a request
 * is pending, and the cancel handler resets the flags, grid and controls for a new request. Two
 * small handlers stop cell sub-editors from opening on two other grids.
 */
using System;
using System.Data;
using System.Diagnostics;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using RaldeVia.MiraVex;
using RaldeVia.BRAVERELComponentLayer.ExtendedControls;
using FarPoint.Win.Spread;


namespace EvtaNo.BNCSUI
{
	public partial class frmAdhocHoldRelease : Form
	{
        /// <summary>
        /// Validates the selection, resolves identifiers, and then sends the request by one of
        /// three routes: opening a URL through the shell, posting through OnlineHoldReqResp after a
        /// token exchange, or posting directly without a token. Validation failures set a message
        /// and return early. For the two organisation values tested throughout, they also re-enable
        /// the bank password field through enable_disablePassword. Any exception is only logged,
        /// and no message box is shown for it.
        /// </summary>
        private void btnBankSubmit_Click(object sender, EventArgs e)
        {
            // Clears the message from the previous attempt, so a stale error is not left showing
            // while this attempt fails or succeeds.
            lblErrorMessage.Text = "";

            try
            {
                string clientId = string.Empty;
                int index = 0;
                bool isCheck = false;
                string sSql = string.Empty;
                DataTable dtTable = null;
                string holdType = string.Empty;
                string holdSegmentType = string.Empty;
                string bankCode = string.Empty;
                string agency_id = string.Empty;
                string accountNumber = string.Empty;
                string requestType = string.Empty; //Either hold or release///////
                // The maximum releasable amount read from column 6 of the selected row, used only
                // on the release path.
                double tradeWiseMarginAmtValue = 0.0;
                // The amount the user entered for the request. It is read from column 7 on release
                // and column 4 on hold, and it is sent as the amount parameter of every request
                // URL.
                double currentMarginValue = 0.0;
                string status = string.Empty;
                string url = string.Empty;
                string productIdOWS = string.Empty;
                string exchOWS = string.Empty;
                string segmentOWS = string.Empty;
                string customerId = string.Empty; //Used for storing the Customer ID

                // Users of the operator type may hold or release only when gstrHoldRel is not "N".
                // The check runs before any grid or database work.
                if (clsVariables.gstrUserType == clsBALCommon.gobjclsVariable.OPERATOR_SPEEDEX_USER.ToString()
                    && clsVariables.gstrHoldRel.Equals("N"))
                {

                    clsBALCommon.gobjclsFunction.MessageBoxShow("Client does not have privilege to perform Hold/Release", MessageBoxButtons.OK,
                        MessageBoxIcon.Asterisk);

                    if (clsVariables.gstrOrganisation == "AXIS" || clsVariables.gstrOrganisation == "FENSANOR")
                    {
                        clsBALCommon.gobjclsFunction.enable_disablePassword(ref lblPasswordBank, ref txtPasswordBank, true, true);
                    }

                    return;
                }

                // The client id comes from the logged-in session for an operator, from the text
                // box for user type "T", and any other user type stops here with a generic error.
                if (clsVariables.gstrUserType == clsBALCommon.gobjclsVariable.OPERATOR_SPEEDEX_USER.ToString())
                {
                    //Getting her ClientID
                    clientId = clsVariables.gstrClientId;
                }
                else if (clsVariables.gstrUserType == 'T'.ToString())
                {
                    clientId = txtClientIDBank.Text;
                }
                else
                {
                    clsBALCommon.gobjclsFunction.MessageBoxShow("There is some error in the application", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    if (clsVariables.gstrOrganisation == "AXIS" || clsVariables.gstrOrganisation == "FENSANOR")
                    {
                        clsBALCommon.gobjclsFunction.enable_disablePassword(ref lblPasswordBank, ref txtPasswordBank, true, true);
                    }
                    return;
                }


                // The first pass only counts ticked rows in column 0, up to NonEmptyRowCount.
                // Convert.ToBoolean returns false for a null cell, so blank rows count as
                // unticked. For example, ticks on rows 0 and 3 give index 2, which is rejected
                // below.
                if (fpsBankRelease.NonEmptyRowCount > 0)
                {
                    for (int i = 0; i < fpsBankRelease.NonEmptyRowCount; i++)
                    {
                        if (!Convert.ToBoolean(fpsBankRelease.Cells[i, 0].Value))
                        {
                            isCheck = false;
                            continue;
                        }
                        bool.TryParse(fpsBankRelease.Cells[i, 0].Value.ToString(), out isCheck);
                        if (isCheck)
                        {
                            index = index + 1;
                        }
                    }
                }


                // Exactly one ticked row is accepted. Two or more ticks, or none at all, end the
                // handler with a message box.
                if (index > 1)
                {
                    clsBALCommon.gobjclsFunction.MessageBoxShow("Select only one a record", MessageBoxButtons.OK,
                        MessageBoxIcon.Asterisk);

                    if (clsVariables.gstrOrganisation == "AXIS" || clsVariables.gstrOrganisation == "FENSANOR")
                    {
                        clsBALCommon.gobjclsFunction.enable_disablePassword(ref lblPasswordBank, ref txtPasswordBank, true, true);
                    }

                    return;
                }
                else if (index == 0)
                {
                    clsBALCommon.gobjclsFunction.MessageBoxShow("Select a record", MessageBoxButtons.OK,
                        MessageBoxIcon.Asterisk);

                    if (clsVariables.gstrOrganisation == "AXIS" || clsVariables.gstrOrganisation == "FENSANOR")
                    {
                        clsBALCommon.gobjclsFunction.enable_disablePassword(ref lblPasswordBank, ref txtPasswordBank, true, true);
                    }

                    return;
                }
                // The second pass finds the first ticked row again and reads all request values
                // from it. The break at the end of the row's block stops the loop there.
                isCheck = false;
                //Get the form valies into the class properties
                for (int i = 0; i < fpsBankRelease.NonEmptyRowCount; i++)
                {
                    if (!Convert.ToBoolean(fpsBankRelease.Cells[i, 0].Value))
                    {
                        isCheck = false;
                    }
                    else
                    {
                        bool.TryParse(fpsBankRelease.Cells[i, 0].Value.ToString(), out isCheck);
                    }
                    if (isCheck)
                    {
                        // Column 1 holds the bank name, which is later matched against
                        // BM_BANK_NAME in BANK_MASTER.
                        holdSegmentType = fpsBankRelease.Cells[i, 1].Text;

                        // Column 5 holds the hold type. The chain below turns it into exchOWS,
                        // productIdOWS and segmentOWS. Text that matches no branch leaves all
                        // three empty.
                        holdType = fpsBankRelease.Cells[i, 5].Text;
                        if (holdType == string.Empty)
                        {
                            lblErrorMessage.Text = "Please Select a hold type type ";
                            return;
                        }
                        else if (holdType.Equals("NSE Equity CASH"))
                        {
                            exchOWS = "ALL";
                            productIdOWS = "C";
                            if (clsVariables.gstrOWSClientType == "NR" || clsVariables.gstrOWSClientType == "CC")
                            {
                                if (strategy == "CMB_AEAS")
                                    segmentOWS = "C";
                                else
                                    segmentOWS = "E";
                            }
                            else
                            {
                                if (strategy == "CMB_AEAS")
                                    segmentOWS = "C";
                                else
                                    segmentOWS = "E";
                            }
                        }
                        else if (holdType.Equals("Combined"))
                        {
                            exchOWS = "ALL";
                            productIdOWS = "C";
                            segmentOWS = "C";
                        }
                        else if (holdType.Equals("Equity Margin"))
                        {
                            exchOWS = "ALL";
                            productIdOWS = "C";
                            segmentOWS = "E";
                        }
                        else if (holdType.Equals("Derivative margin"))
                        {
                            exchOWS = "ALL";
                            productIdOWS = "C";
                            segmentOWS = "D";
                        }
                        else if (holdType.Equals("NSE Equity Margin"))
                        {
                            // This is the only margin type here that sends product "M" rather than
                            // "C".
                            exchOWS = "NSE";
                            productIdOWS = "M";
                            segmentOWS = "E";
                        }
                        else if (holdType.Equals("NSE Derivative Margin"))
                        {
                            exchOWS = "NSE";
                            productIdOWS = "C";
                            segmentOWS = "D";
                        }
                        else if (holdType.Equals("BSE Equity Margin"))
                        {
                            exchOWS = "BSE";
                            productIdOWS = "C";
                            segmentOWS = "E";
                        }
                        else if (holdType.Equals("BSE Derivative Margin"))
                        {
                            exchOWS = "BSE";
                            productIdOWS = "C";
                            segmentOWS = "D";
                        }
                        else if (holdType.Equals("NSE Equity CASH"))
                        {
                            exchOWS = "NSE";
                            productIdOWS = "C";
                            segmentOWS = "E";
                        }
                        else if (holdType.Equals("BSE Equity CASH"))
                        {
                            exchOWS = "BSE";
                            productIdOWS = "C";
                            segmentOWS = "E";
                        }
                        else if (holdType.Equals("MLB"))
                        {
                            // "MLB" maps to exchange BSE, product "L" and segment "E".
                            exchOWS = "BSE";
                            productIdOWS = "L";
                            segmentOWS = "E";
                        }

                        // The account number comes from the bank details combo's selected value,
                        // not from the grid row. It is used in the customer id lookup and in the
                        // URL.
                        accountNumber = cboBankDetails.SelectedValue.ToString();

                        //Account number
                        if (bankRelease)
                        {
                            tradeWiseMarginAmtValue = clsBALCommon.gobjclsFunction.ConvertToDouble(fpsBankRelease.Cells[i, 6].Text);
                            currentMarginValue = clsBALCommon.gobjclsFunction.ConvertToDouble(fpsBankRelease.Cells[i, 7].Text);
                            if (currentMarginValue > tradeWiseMarginAmtValue)
                            {
                                lblErrorMessage.Text = "Can't release more than the Maximum Releasable Amount";

                                if (clsVariables.gstrOrganisation == "AXIS" || clsVariables.gstrOrganisation == "FENSANOR")
                                {
                                    clsBALCommon.gobjclsFunction.enable_disablePassword(ref lblPasswordBank, ref txtPasswordBank, true, true);
                                }
                                return;
                            }

                            if (currentMarginValue <= 0)
                            {
                                lblErrorMessage.Text = "The Amount to be released should be greater than 0";

                                if (clsVariables.gstrOrganisation == "AXIS" || clsVariables.gstrOrganisation == "FENSANOR")
                                {
                                    clsBALCommon.gobjclsFunction.enable_disablePassword(ref lblPasswordBank, ref txtPasswordBank, true, true);
                                }
                                return;
                            }
                            requestType = "RL";
                        }
                        // On hold, only the amount in column 4 is checked, and it must be above
                        // zero. This block runs after the release block, so if both flags were
                        // set, the hold amount and "AH" are what remain.
                        if (bankHold)
                        {
                            currentMarginValue = clsBALCommon.gobjclsFunction.ConvertToDouble(fpsBankRelease.Cells[i, 4].Text);

                            if (currentMarginValue <= 0)
                            {
                                lblErrorMessage.Text = "The amount to be held should be greater than 0 ";

                                if (clsVariables.gstrOrganisation == "AXIS" || clsVariables.gstrOrganisation == "FENSANOR")
                                {
                                    clsBALCommon.gobjclsFunction.enable_disablePassword(ref lblPasswordBank, ref txtPasswordBank, true, true);
                                }
                                return;
                            }
                            requestType = "AH";
                        }
                        // Stops at the first ticked row. The count above has already ensured there
                        // is only one.
                        break;
                    }
                }


                // Gets the bank code and agency id by bank name and the mapped segment code.
                // Single quotes are doubled so the values stay inside the SQL literals. Only the
                // first matching row is read.
                sSql = "SELECT BM_BANK_CODE,BM_AGENCY_ID FROM BANK_MASTER WHERE BM_BANK_NAME = '" + holdSegmentType.Replace("'", "''") + "' AND BM_SEGMENT_TYPE = '" + segmentOWS.Replace("'", "''") + "'";
                dtTable = clsBALCommon.gobjclsFunction.ExecuteReader(sSql);
                if (dtTable != null && dtTable.Rows.Count > 0)
                {
                    bankCode = dtTable.Rows[0]["BM_BANK_CODE"].ToString();
                    agency_id = dtTable.Rows[0]["BM_AGENCY_ID"].ToString();
                }

                else
                {
                    lblErrorMessage.Text = "There is some problem in Bank Master";

                    if (clsVariables.gstrOrganisation == "AXIS" || clsVariables.gstrOrganisation == "FENSANOR")
                    {
                        clsBALCommon.gobjclsFunction.enable_disablePassword(ref lblPasswordBank, ref txtPasswordBank, true, true);
                    }
                    return;
                }

                // Gets the bank customer id for the selected account and bank code. This is sent
                // as custId in most URL forms, and an empty result stops the request.
                sSql = "SELECT EBD_ACC_CUSTOMER_ID FROM ENTITY_BANK_DETAILS WHERE EBD_ACC_NUMBER = '" + accountNumber.Replace("'", "''") + "' AND EBD_BM_BANK_CODE ='" + bankCode.Replace("'", "''") + "'";
				dtTable = clsBALCommon.gobjclsFunction.ExecuteReader(sSql);
				if (dtTable != null && dtTable.Rows.Count > 0)
				{
				    customerId = dtTable.Rows[0]["EBD_ACC_CUSTOMER_ID"].ToString();
				}
				else
				{
					lblErrorMessage.Text = "There is some problem in Entity Bank Details";
					
					if (clsVariables.gstrOrganisation == "AXIS" || clsVariables.gstrOrganisation == "FENSANOR")
					{
						clsBALCommon.gobjclsFunction.enable_disablePassword(ref lblPasswordBank, ref txtPasswordBank, true, true);
					}
					return;
				}

                // status becomes the terminal parameter of the URL: the operator terminal constant
                // for operators, "TWS" for user type "T", and empty otherwise.
                if (clsVariables.gstrUserType == clsBALCommon.gobjclsVariable.OPERATOR_SPEEDEX_USER.ToString())
                {
                    //If the Client is an Operator then we are passing the Speedex terminal here
                    status = clsBALCommon.gobjclsVariable.OPERATOR_SPEEDEX_TERMINAL;
                }
                else if (clsVariables.gstrUserType == 'T'.ToString())
                {
                    //If the Client is an Trader then we are passing the TWS terminal here
                    status = "TWS";
                }
                // From here the form is locked and tmrAdhocHold runs while the request is pending.
                // Every early exit after this point has to turn the timer off and re-enable the
                // buttons itself.
                lblErrorMessage.Text = " Request under process, please wait...";
                btnClose.Enabled = false;
                tbDP.Enabled = false;
                btnBankCancel.Enabled = false;
                btnBankSubmit.Enabled = false;
                tmrAdhocHold.Enabled = true;

                // The client type is looked up by client id for user type "T" and taken from the
                // session for operators. For other user types it stays empty in the URL.
                string clientType = string.Empty;
                if (clsVariables.gstrUserType == 'T'.ToString())
                {
                    clientType = clsBALCommon.gobjclsValidation.GetClientType(clientId);
                }
                else if (clsVariables.gstrUserType == clsBALCommon.gobjclsVariable.OPERATOR_SPEEDEX_USER.ToString())
                {
                    clientType = clsVariables.gstrOWSClientType;
                }


				string sBankDPErrorMessage = string.Empty;
				string sBankDPPOATrackId = string.Empty;
				int nBankDPBalanceCheck = 0;

				// The eligibility check is passed the client id text box value, not the clientId
				// chosen above. The branches below act on its result. A return of 0 with no
				// message means eligible, 1 with no message means no POA linkage, 2 means an error
				// reported by the service, and anything else falls to the default branch.
				nBankDPBalanceCheck = clsBALCommon.gobjclsFunction.GetBankHoldEligibility(txtClientIDBank.Text.Trim(),
					cboSetType.Text.Trim(), cboBankName.Text.Trim(),
					cboBankDetails.SelectedValue.ToString().Trim(), out sBankDPErrorMessage, out sBankDPPOATrackId);

				// Both conditions must hold. A return of 0 that comes with a message goes to the
				// default branch, which shows that message.
				if (string.IsNullOrEmpty(sBankDPErrorMessage) && nBankDPBalanceCheck == 0)
				{
					#region Eligbile User

					// A token exchange is needed for a public-network check under any of the four
					// listed organisation values, or an internal check under one of them. All
					// other cases build the plain URL in the else branch.
					if ((clsVariables.gbPublicChk && ("NORBENO".Equals(clsVariables.gstrOrganisation) || "AXIS".Equals(clsVariables.gstrOrganisation) 
						|| "LANNELIA".Equals(clsVariables.gstrOrganisation) || "FENSANOR".Equals(clsVariables.gstrOrganisation))) || (clsVariables.gbInternalChk && "NORBENO".Equals(clsVariables.gstrOrganisation)))
					{
						// The handler is attached before the token request is sent, so a fast
						// reply cannot arrive with no listener. It is detached again once the wait
						// ends, whatever the outcome.
						socketLayer.RaiseMFDTokenGenResp += new clsSocketLayer.DataReceivedEventHandler(this.ITS_Token_Received);
						tokenRecieved = false;
						// The token is reset so that a value from an earlier request is never
						// placed in this URL.
						RandomTokenGen = 00;
						string strInputUserID = string.Empty;
						strInputUserID = txtClientIDBank.Text.Trim();
						// Each token request is sent with a new order sequence number from the
						// shared counter.
						OrderSequenceNo = clsVariables.GetOrderSequenceNo();

						// The token request is built as bytes and sent to ORS through the MDI
						// form. The reply comes back asynchronously through socketLayer.
						byte[] _objByte = clsBALCommon.gobjclsFunction.Send_ITS_Token_Req(strInputUserID,OrderSequenceNo);
						clsMain.gobjFrmMdi.SendDataToOrs(_objByte);

						// The loop pumps the message queue so ITS_Token_Received can run and set
						// tokenRecieved; RandomTokenGen is read into the URL only after the flag
						// turns true.
						// The wait also ends after the request timer's interval, when the timer stops
						// or when the form closes.
						DateTime tokenWaitEnd = DateTime.Now.AddMilliseconds(tmrAdhocHold.Interval);
						while (tokenRecieved == false && DateTime.Now < tokenWaitEnd && tmrAdhocHold.Enabled && !this.IsDisposed)
						{
							Application.DoEvents();
							// The one-millisecond sleep keeps the polling loop from spinning a CPU
							// core while it waits for the flag.
							System.Threading.Thread.Sleep(1);
						}
						socketLayer.RaiseMFDTokenGenResp -= new clsSocketLayer.DataReceivedEventHandler(this.ITS_Token_Received);
						// No token arrived in time. The controls are restored only if the form
						// still exists, because it may have been closed during DoEvents. The
						// handler then returns in either case.
						if (tokenRecieved == false)
						{
							if (!this.IsDisposed)
							{
								lblErrorMessage.Text = "There is some problem in token generation. Contact System Admin.";
								tmrAdhocHold.Enabled = false;
								tbDP.Enabled = true;
								btnBankSubmit.Enabled = true;
								btnBankCancel.Enabled = true;
								btnClose.Enabled = true;
							}
							return;
						}

						// For this organisation, the per-bank setting Bank_Hold_Release_Auth_Req
						// chooses the route. With "Y", the request opens in the browser, so the
						// final response handling below does not run. Otherwise a forwarded URL is
						// posted like the other organisations' requests.
						if ("NORBENO".Equals(clsVariables.gstrOrganisation))
						{
                            if(clsVariables.Bank_Hold_Release_Auth_Req[bankCode.ToString()]=="Y")
							{
							if (bankHold == true)
						     {
					             // This route uses the names "AdhocHold" and "AdhocRelease" in
					             // place of the "AH" and "RL" flags set earlier.
					             requestType = "AdhocHold";

							 }
							else
							{
							     requestType = "AdhocRelease";

							}
								// The date is written day/month/year with no zero padding. For
								// example, day 5 of month 3 gives "5/3/" followed by the year.
								url = clsBALCommon.gobjclsLogin.Its_Hold_Rel_Servlet_Ows + "userId=" + Uri.EscapeDataString(clsBALCommon.gobjclsLogin.UserId.ToString()) + "&clientId=" + Uri.EscapeDataString(clientId) + "&requestFrom=" + requestType +
                                      "&bankCode=" + Uri.EscapeDataString(bankCode) + "&bankAccNo=" + Uri.EscapeDataString(accountNumber) +
                                      "&EntityID=" + Uri.EscapeDataString(clientId) + "&productId=" + productIdOWS +
                                      "&amount=" + currentMarginValue.ToString() +
                                      "&dtTime=" + DateTime.Today.Day.ToString() + "/" + DateTime.Today.Month.ToString() + "/" + DateTime.Today.Year.ToString() +
                                      "&transactionType=0&messageType=17&RequestType=P&channelId=" + clsVariables.gstrUserType + "&terminal=" + status + "&exch=" + exchOWS + "&segmentId=C&RT_TOKEN=" + RandomTokenGen.ToString();

							// The inner URL is Base64-encoded into PublicNetReq, and FwdTo is set
							// from the channel: "T" to TWS, "O" to OWS and "W" to STW. Any other
							// user type keeps the unwrapped URL.
							if (clsVariables.gstrUserType == 'T'.ToString())
                                {
                                    url = clsBALCommon.gobjclsLogin.Its_Hold_Rel_Servlet_Ows + "FwdTo=TWS&PublicNetReq=" + Convert.ToBase64String(Encoding.UTF8.GetBytes(url));
                                }
                                else if (clsVariables.gstrUserType == 'O'.ToString())
                                {
                                    url = clsBALCommon.gobjclsLogin.Its_Hold_Rel_Servlet_Ows + "FwdTo=OWS&PublicNetReq=" + Convert.ToBase64String(Encoding.UTF8.GetBytes(url));
                                }
                                else if (clsVariables.gstrUserType == 'W'.ToString())
                                {
                                    url = clsBALCommon.gobjclsLogin.Its_Hold_Rel_Servlet_Ows + "FwdTo=STW&PublicNetReq=" + Convert.ToBase64String(Encoding.UTF8.GetBytes(url));
                                }

								// The URL is handed to the shell and no response is read here. The
								// timer is stopped and the controls are re-enabled straight away.
								Process.Start(url);
								tbHRT.Enabled = true;
								tbBank.Enabled = true;
								tmrAdhocHold.Enabled = false;
								btnBankSubmit.Enabled = true;
								btnDpSubmit.Enabled = true;
								btnBankCancel.Enabled = true;
								btnDpCancel.Enabled = true;
								lblErrorMessage.Text = "";
								// After a hold, every row's amount is cleared and every tick is
								// removed. After a release, only the active row is unticked, by
								// the line that follows.
								if (bankHold == true)
								{
									for (int i = 0; i < fpsBankRelease.NonEmptyRowCount; i++)
									{
										fpsBankRelease.Cells[i, 4].Text = string.Empty;
										fpsBankRelease.Cells[i, 0].Value = false;
									}
								}
								fpsBankRelease.Cells[fpsBankRelease.ActiveRowIndex, 0].Value = false;
								return;
							}
							else
							{
								// The non-authorised route for this organisation sends the
								// "AH"/"RL" flag, the OWS password, the customer id and the
								// segment code, and it is forwarded to BankDp.
								url = clsBALCommon.gobjclsLogin.Its_Hold_Rel_Servlet_Ows
								   + "userId=" + Uri.EscapeDataString(clsBALCommon.gobjclsLogin.UserId.ToString()) + "&clientId=" + Uri.EscapeDataString(clientId) + "&bankId=" + Uri.EscapeDataString(bankCode) + "&accountNo=" + Uri.EscapeDataString(accountNumber)
								   + "&productId=" + productIdOWS + "&amount=" + currentMarginValue.ToString() + "&flag=" + requestType + "&clientType=" + Uri.EscapeDataString(clientType)
								   + "&transactionType=0&channel=" + clsVariables.gstrUserType + "&OWSPassword=" + Uri.EscapeDataString(clsBALCommon.gobjclsLogin.ItS_Hold_Rel_Servlet_Pass_Ows.ToString())
								   + "&custId=" + Uri.EscapeDataString(customerId) + "&terminal=" + status + "&exchange=" + exchOWS + "&segment=" + segmentOWS + "&RT_TOKEN=" + RandomTokenGen.ToString();
							    url = clsBALCommon.gobjclsLogin.Its_Hold_Rel_Servlet_Ows + "FwdTo=BankDp&PublicNetReq=" + Convert.ToBase64String(Encoding.UTF8.GetBytes(url));

							}
						}
						else if ("AXIS".Equals(clsVariables.gstrOrganisation))
						{
							// This organisation's URL has the same fields as the next branch. Its
							// wrapper adds "&PublicNetReq=" with no FwdTo parameter.
							url = clsBALCommon.gobjclsLogin.Its_Hold_Rel_Servlet_Ows
                            + "userId=" + Uri.EscapeDataString(clsBALCommon.gobjclsLogin.UserId.ToString()) + "&clientId=" + Uri.EscapeDataString(clientId) + "&bankId=" + Uri.EscapeDataString(bankCode) + "&accountNo=" + Uri.EscapeDataString(accountNumber)
                            + "&productId=" + productIdOWS + "&amount=" + currentMarginValue.ToString() + "&flag=" + requestType + "&clientType=" + Uri.EscapeDataString(clientType)
                            + "&transactionType=0&channel=" + clsVariables.gstrUserType + "&OWSPassword=" + Uri.EscapeDataString(clsBALCommon.gobjclsLogin.ItS_Hold_Rel_Servlet_Pass_Ows.ToString())
                            + "&custId=" + Uri.EscapeDataString(customerId) + "&terminal=" + status + "&exchange=" + exchOWS + "&segment=" + segmentOWS + "&RT_TOKEN=" + RandomTokenGen.ToString();
							url = clsBALCommon.gobjclsLogin.Its_Hold_Rel_Servlet_Ows + "&PublicNetReq=" + Convert.ToBase64String(Encoding.UTF8.GetBytes(url));
						}
						else if ("LANNELIA".Equals(clsVariables.gstrOrganisation) || "FENSANOR".Equals(clsVariables.gstrOrganisation))
						{
							url = clsBALCommon.gobjclsLogin.Its_Hold_Rel_Servlet_Ows
                            + "userId=" + Uri.EscapeDataString(clsBALCommon.gobjclsLogin.UserId.ToString()) + "&clientId=" + Uri.EscapeDataString(clientId) + "&bankId=" + Uri.EscapeDataString(bankCode) + "&accountNo=" + Uri.EscapeDataString(accountNumber)
                            + "&productId=" + productIdOWS + "&amount=" + currentMarginValue.ToString() + "&flag=" + requestType + "&clientType=" + Uri.EscapeDataString(clientType)
                            + "&transactionType=0&channel=" + clsVariables.gstrUserType + "&OWSPassword=" + Uri.EscapeDataString(clsBALCommon.gobjclsLogin.ItS_Hold_Rel_Servlet_Pass_Ows.ToString())
                            + "&custId=" + Uri.EscapeDataString(customerId) + "&terminal=" + status + "&exchange=" + exchOWS + "&segment=" + segmentOWS + "&RT_TOKEN=" + RandomTokenGen.ToString();
							url = clsBALCommon.gobjclsLogin.Its_Hold_Rel_Servlet_Ows + "FwdTo=BankDp&PublicNetReq=" + Convert.ToBase64String(Encoding.UTF8.GetBytes(url));
						}
					}
					else
					{
						// Without a token exchange, the same fields are sent with no RT_TOKEN and
						// no Base64 wrapping.
						url = clsBALCommon.gobjclsLogin.Its_Hold_Rel_Servlet_Ows + "userId=" + Uri.EscapeDataString(clsBALCommon.gobjclsLogin.UserId.ToString()) + "&clientId=" + Uri.EscapeDataString(clientId) + "&bankId=" + Uri.EscapeDataString(bankCode) + "&accountNo=" + Uri.EscapeDataString(accountNumber)
						+ "&productId=" + productIdOWS + "&amount=" + currentMarginValue.ToString() + "&flag=" + requestType + "&clientType=" + Uri.EscapeDataString(clientType)
						+ "&transactionType=0&channel=" + clsVariables.gstrUserType + "&OWSPassword=" + Uri.EscapeDataString(clsBALCommon.gobjclsLogin.ItS_Hold_Rel_Servlet_Pass_Ows.ToString())
						+ "&custId=" + Uri.EscapeDataString(customerId) + "&terminal=" + status + "&exchange=" + exchOWS + "&segment=" + segmentOWS;
					}
					// The amount is stored in shared state, and the two flags mark that the reply
					// is expected from ITS rather than ORS. The timer is restarted before the
					// synchronous call, and ProcessBankResp then handles whatever
					// OnlineHoldReqResp returns.
					clsBALCommon.gobjclsVariable.BankHoldReleaseQuantity = currentMarginValue;
					isResFromITS = true;
					isResFromORS = false;
					tmrAdhocHold.Start();
					this.ProcessBankResp(clsBALCommon.gobjclsFunction.OnlineHoldReqResp(url, ""));
					#endregion
				}
				else if (string.IsNullOrEmpty(sBankDPErrorMessage) && nBankDPBalanceCheck == 1)
				{
					#region Not eligible to fund transfer

					// The account has no POA linkage, so the user is sent to the internet trading
					// site. Buttons are re-enabled and the message is logged.
					lblErrorMessage.Text = "POA linkage for Bank account is under process / not available. Customer can transfer funds from Internet Trading Site (ITS).";
					tmrAdhocHold.Enabled = false;
					btnBankSubmit.Enabled = true;
					btnBankCancel.Enabled = true;
					btnClose.Enabled = true;
					clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.START_UP,
						"frmAdhocHoldRelease:btnBankSubmit_Click", lblErrorMessage.Text.ToString());

					#endregion
				}
				else if (nBankDPBalanceCheck == 2)
				{
					#region Error throhh eligbility webservice

					// The service's own message is shown as it is and logged with the numeric
					// result.
					lblErrorMessage.Text = sBankDPErrorMessage;
					tmrAdhocHold.Enabled = false;
					btnBankSubmit.Enabled = true;
					btnBankCancel.Enabled = true;
					btnClose.Enabled = true;
					clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.START_UP,
						"frmAdhocHoldRelease:btnBankSubmit_Click", "Inside the poa error case. POA Eligibility is: " + nBankDPBalanceCheck.ToString() + " Error: " + sBankDPErrorMessage);

					#endregion
				}
				else
				{
					#region Default case of eligbility web service

					// The default branch covers any other result, or a non-empty message that came
					// with 0 or 1. A generic text replaces an empty message, so the label is never
					// left blank.
					if (string.IsNullOrEmpty(sBankDPErrorMessage))
					{
						sBankDPErrorMessage = "There is some issue in getting data.";
						clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.START_UP,
							"frmAdhocHoldRelease:btnBankSubmit_Click", "Error String is empty.");

					}

					lblErrorMessage.Text = sBankDPErrorMessage;
					tmrAdhocHold.Enabled = false;
					btnBankSubmit.Enabled = true;
					btnBankCancel.Enabled = true;
					btnClose.Enabled = true;
					clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.START_UP,
						"frmAdhocHoldRelease:btnBankSubmit_Click", "Inside the default error case. POA Eligibility is: " + nBankDPBalanceCheck.ToString() + " Error: " + sBankDPErrorMessage);

					#endregion
				}
			}
            catch (Exception ex)
            {
                // The exception is logged under the form and method name only, and nothing is
                // shown on screen.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.START_UP,
                    "frmAdhocHoldRelease", "btnBankSubmit_Click", ex);
            }
        }

        /// <summary>
        /// Resets the bank tab so a new hold or release can start: it clears both mode flags, shows
        /// both mode buttons again, re-enables the inputs and tabs, and clears the message.
        /// Exceptions are logged.
        /// </summary>
        private void btnBankCancel_Click(object sender, EventArgs e)
        {
            try
            {
                bankHold = false;
                bankRelease = false;
                btnBankHold.Visible = true;
                btnBankRelease.Visible = true;

                // The grid's rows are cleared and rebuilt as blank rows, which discards any
                // entered amounts and ticks.
                fpsBankRelease.Rows.Clear();
                fpsBankRelease.RowCount = 500;
                fpsBankRelease.Rows.Add(0, 500);

                cboBankDetails.Enabled = true;
                cboBankName.Enabled = true;
                chkBank.Enabled = true;
                // Transfer mode becomes editable again only for users with the UPI privilege.
                if (clsVariables.gbUpiPriv)
                {
                cboTransferMode.Enabled = true;
                }
                // The settlement type combo is editable only while the bank details combo shows
                // "ALL".
                if (cboBankDetails.Text == "ALL")
                {
                    cboSetType.Enabled = true;
                }
                else if (cboBankDetails.Text != "ALL")
                {
                    cboSetType.Enabled = false;
                }

                // Columns 6 and 7 hold the release-only amounts read by the submit handler. They
                // are hidden until release mode is chosen again.
                fpsBankRelease.Columns[7].Visible = false;
                fpsBankRelease.Columns[6].Visible = false;
                bankHold = false;
                bankRelease = false;

                // Only user type "T" can change the bank name and client id. For operators these
                // stay as they are.
                if (clsVariables.gstrUserType == 'T'.ToString())
                {
                    cboBankName.Enabled = true;
                    txtClientIDBank.Enabled = true;
                }
                Increase_Decrease_Height("DEC");

                tbHRT.Enabled = true;
                tbDP.Enabled = true;
                tbBank.Enabled = true;
                lblErrorMessage.Text = string.Empty;
                btnClose.Enabled = true;

                // For this organisation, the release button's visibility depends on the per-bank
                // setting Bank_Hold_Release_Allowed. The bank code is looked up with segment "C",
                // and a setting of "H" shows the button while any other value hides it.
                if (clsVariables.gstrOrganisation == "NORBENO")
                {
                    DataTable dtTable;
                    string segment = string.Empty;
                    string bankCode = string.Empty;
                     segment = "C";
                    dtTable = clsBALCommon.gobjclsFunction.ExecuteReader("SELECT BM_BANK_CODE FROM BANK_MASTER WHERE BM_BANK_NAME = '" + cboBankName.Text.Trim().Replace("'", "''") + "' AND BM_SEGMENT_TYPE = '" + segment + "'");
                    if (dtTable != null && dtTable.Rows.Count > 0)
                    {
                        bankCode = dtTable.Rows[0]["BM_BANK_CODE"].ToString();
                    }
                    if (clsVariables.Bank_Hold_Release_Allowed[bankCode] == "H")
                    {
                        btnBankRelease.Visible = true;
                    }
                    else
                    {
                        btnBankRelease.Visible = false;
                    }

                }

            }
            catch (Exception ex)
            {
                //Insert the error in the log file also.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.START_UP,
                    "frmAdhocHoldRelease", "btnBankCancel_Click", ex);
            }
        }

        /// <summary>
        /// Cancelling the event stops the sub-editor from opening on this grid's cells.
        /// </summary>
        private void fpsHRTDP_SubEditorOpening(object sender, FarPoint.Win.Spread.SubEditorOpeningEventArgs e)
        {
            e.Cancel = true;
        }

        /// <summary>
        /// Cancelling the event stops the sub-editor from opening on the bank grid's cells, in the
        /// same way as the handler above.
        /// </summary>
        private void fpsHRTBank_SubEditorOpening(object sender, FarPoint.Win.Spread.SubEditorOpeningEventArgs e)
        {
            e.Cancel = true;
        }
    }
}
