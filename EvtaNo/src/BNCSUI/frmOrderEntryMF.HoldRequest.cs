/*
 * Handles the Hold button of the order entry form by sending a hold request to a servlet over
 * HTTP. It finds the client's segment in the master tables, looks up bank or depository codes, and
 * checks hold eligibility. A PURCHASE asks for a funds hold on a bank account and a REDEEM asks
 * for a securities hold on a DP account. For the listed organisations on a public network (or one
 * on an internal network), the click first requests a token over the ORS link. It then pumps the
 * message loop until tokenRecieved is set, and Base64-wraps the whole query. Replies go to
 * ProcessHoldResp, and EncodeQueryValue escapes most query values.
 */
using System;
using System.Data;
using System.IO;
using System.Net;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;
using RaldeVia.MiraVex;

namespace EvtaNo.BNCSUI
{
    public partial class frmOrderEntryMF : Form
	{
        /// <summary>
        /// Runs wholly on the UI thread and exits early with return at each failed lookup or check.
        /// An exception anywhere inside the try is only logged by the final catch; no message box
        /// is shown to the user.
        /// </summary>
        private void cmdHold_Click(object sender, EventArgs e)
		{
			// Stays 0 unless a REDEEM is made for a client whose OWS client type is "NR".
			int settlementType = 0;
			string strTerminalID = string.Empty;
			string strSegmentType = string.Empty;
			string strCMEntityId = string.Empty;
			// Assigned from clsVariables.gdFundsQty in both branches and sent as amount (PURCHASE)
			// or securityQty (REDEEM).
			double dblHoldQty;
			string strBMBankCode = string.Empty;
			string strBankAccNo = string.Empty;
			string strBankCustomerId = string.Empty;
			string strUrl = string.Empty;
			string strQuery = string.Empty;
			// 0 for PURCHASE and 1 for REDEEM; sent as the transactionType query value.
			short TrxType;
			string strSchemeID = string.Empty;


			// An operator user whose global hold/release flag is "N" is stopped before any
			// database access.
			if (clsBALCommon.gobjclsLogin.UserType == clsBALCommon.gobjclsVariable.OPERATOR_SPEEDEX_USER &&
			    clsVariables.gstrHoldRel == "N")
			{
				MessageBox.Show(@"Client does not have privilege to perform Hold", "OBDAVIO BaNCS Securities Trading",
				                MessageBoxButtons.OK);
				return;
			}

			try
			{
				// getting the rmstrategy/limitbasis to determine the segment type

				strQuery = "SELECT RP_LMT_STRATERGY FROM CLIENT_MASTER WHERE CM_ENTITY_ID = '" + txtClientId.Text.Trim().Replace("'", "''") +
				           "'";
				// The local client master is read first; the remote client master is queried only
				// when this returns null or no rows.
				var ds = clsBALCommon.gobjclsFunction.CommonDatabaseQueryMasters(strQuery);

				if (ds != null && ds.Rows.Count > 0)
				{
					// If several rows come back, the last one decides. A trimmed strategy of
					// "CMB_AEAS" gives segment "C" and any other value gives "M"; for example "
					// CMB_AEAS " becomes "C".
					foreach (DataRow drow in ds.Rows)
					{
						if (drow["RP_LMT_STRATERGY"].ToString().Trim() == "CMB_AEAS")
							strSegmentType = "C";
						else
							strSegmentType = "M";
					}
				}
				else
				{
					strQuery = "SELECT RP_LMT_STRATERGY FROM REMOTE_CLIENT_MASTER WHERE CM_ENTITY_ID ='" + txtClientId.Text.Trim().Replace("'", "''") +
					           "'";
					// The remote table is read through ExecuteReader rather than
					// CommonDatabaseQueryMasters.
					ds = clsBALCommon.gobjclsFunction.ExecuteReader(strQuery);
					// A client found in neither table ends the click with a database-problem
					// message.
					if (ds.Rows.Count > 0 && ds != null)
					{
						foreach (DataRow drow in ds.Rows)
						{
							if (drow["RP_LMT_STRATERGY"].ToString().Trim() == "CMB_AEAS")
								strSegmentType = "C";
							else
								strSegmentType = "M";
						}
					}
					else
					{
						MessageBox.Show(@"There is some problem with the database", "OBDAVIO BaNCS Securities Trading", MessageBoxButtons.OK);
						return;
					}
				}
				ds = null;
				var strOWSClientType = string.Empty;

				// User type "T" takes client type from the validation helper, and operator users
				// take the global OWS client type. Any other user type leaves both values empty.
				// Both branches below overwrite strTerminalID with the operator terminal before
				// any URL is built, so only strOWSClientType carries forward from here.
				if (clsVariables.gstrUserType == "T")
				{
					strTerminalID = "TWS";
					strOWSClientType = clsBALCommon.gobjclsValidation.GetClientType(txtClientId.Text);
				}
				else if (clsVariables.gstrUserType == clsBALCommon.gobjclsVariable.OPERATOR_SPEEDEX_USER.ToString())
				{
					strTerminalID = clsBALCommon.gobjclsVariable.OPERATOR_SPEEDEX_TERMINAL;
					strOWSClientType = clsVariables.gstrOWSClientType;
				}

				// The combo text is compared exactly; text other than PURCHASE or REDEEM makes the
				// click do nothing further.
				if (cboPurcRdm.Text == "PURCHASE")
				{
					dblHoldQty = clsVariables.gdFundsQty;


					// A missing bank name or account shows the message on the label, not in a box.
					if (cboBankName.Text.Trim() == string.Empty || cboBankDetails.SelectedValue.ToString().Trim() == string.Empty)
					{
				lblErrMsg.Text = "No Accounts Enabled,Please Contact Sys Administrator.";
						return;
					}

					// Quotes in the bank name are doubled so the name stays inside the SQL
					// literal; only the row of segment 'C' is wanted.
					strQuery =
						"SELECT BM_BANK_CODE FROM BANK_MASTER WHERE BM_BANK_NAME = '" + cboBankName.Text.Trim().Replace("'", "''") +
						"' AND BM_SEGMENT_TYPE = 'C'";
					ds = clsBALCommon.gobjclsFunction.CommonDatabaseQueryMasters(strQuery);
					if (ds != null && ds.Rows.Count > 0)
					{
						// The last matching row gives the bank code; the account number always
						// comes from the selected combo value.
						foreach (DataRow drow in ds.Rows)
						{
							strBMBankCode = drow["BM_BANK_CODE"].ToString();
					        strBankAccNo = cboBankDetails.SelectedValue.ToString().Trim();
						}
					}
					else
					{
						MessageBox.Show(@"There is some problem with the database", "OBDAVIO BaNCS Securities Trading", MessageBoxButtons.OK);
						return;
					}
					ds = null;

					// The customer ID is keyed on the pair of account number and bank code found
					// above.
					strQuery = "SELECT EBD_ACC_CUSTOMER_ID FROM ENTITY_BANK_DETAILS WHERE EBD_ACC_NUMBER = '" + strBankAccNo.Trim().Replace("'", "''") +
					           "' AND EBD_BM_BANK_CODE ='" + strBMBankCode.Trim().Replace("'", "''") + "'";
					ds = clsBALCommon.gobjclsFunction.CommonDatabaseQueryMasters(strQuery);
					if (ds != null && ds.Rows.Count > 0)
					{
						foreach (DataRow drow in ds.Rows)
						{
							strBankCustomerId = drow["EBD_ACC_CUSTOMER_ID"].ToString();
						}
					}
					else
					{
						MessageBox.Show(@"There is some problem with the database", "OBDAVIO BaNCS Securities Trading", MessageBoxButtons.OK);
						return;
					}
					ds = null;

					TrxType = 0;
					strTerminalID = clsBALCommon.gobjclsVariable.OPERATOR_SPEEDEX_TERMINAL;

					var strExchange = string.Empty;
					var strSeg = string.Empty;
					// The eligibility code and out text choose the branch. Code 0 with empty text
					// sends the request, and 1 with empty text shows the linkage message. Code 2
					// shows the returned text, and everything else falls to the default error. For
					// example, code 0 with text "X" goes to the last branch and shows "X". The out
					// segment value is not used here.
					var result = clsBALCommon.gobjclsFunction.GetBankHoldEligibility(txtClientId.Text.Trim(), cboSettType.Text.Trim(),
					                                                                 cboBankName.Text.Trim(),
					                                                                 cboBankDetails.SelectedValue.ToString().Trim(),
					                                                                 out strExchange, out strSeg);
					if (string.IsNullOrEmpty(strExchange) && result == 0)
					{
                        
						// In public Network
						if ((clsVariables.gbPublicChk && 
                            ("NORBENO".Equals(clsVariables.gstrOrganisation) || "AXIS".Equals(clsVariables.gstrOrganisation)|| "LANNELIA".Equals(clsVariables.gstrOrganisation) || "FENSANOR".Equals(clsVariables.gstrOrganisation) ))
                            || (clsVariables.gbInternalChk && "NORBENO".Equals(clsVariables.gstrOrganisation)
                            
							))
						{
							// Subscribing before sending the request means a quick token reply is
							// not missed; the flag and token are reset so a value from an earlier
							// click cannot pass the wait below.
							SubscribeEventsforToken();
							tokenRecieved = false;
							RandomTokenGen = 0;
							// Disabled so the user cannot click Hold again while DoEvents below
							// runs queued input.
							cmdHold.Enabled = false;
							OrderSequenceNo = clsVariables.GetOrderSequenceNo();

							byte[] btRequest = clsBALCommon.gobjclsFunction.Send_ITS_Token_Req(
								txtClientId.Text.Trim(),
								OrderSequenceNo);
							// The token request goes out through the MDI form's ORS connection;
							// the reply is expected to set tokenRecieved and RandomTokenGen.
							clsMain.gobjFrmMdi.SendDataToOrs(btRequest);
							// Loop until the token is received
							DateTime tokenWaitEnd = DateTime.Now.AddMilliseconds(20000);
							// Waits at most 20000 ms, pumping messages so the token handler can
							// run on this thread; the loop also ends if the form is closed
							// meanwhile.
							while (!tokenRecieved && DateTime.Now < tokenWaitEnd && !this.IsDisposed)
							{
								Application.DoEvents();
								System.Threading.Thread.Sleep(1);
							}
							cmdHold.Enabled = true;
							// Unsubscribed on both success and timeout, so a late token reply no
							// longer changes the fields.
							UnSubscribeEventsforToken();
							if (!tokenRecieved)
							{
								// The label is only touched while the form still exists, since the
								// loop may have ended through disposal.
								if (!this.IsDisposed) lblErrMsg.Text = "There is some problem in token generation. Contact System Admin.";
								return;
							}
							// RandomTokenGen is appended last as a plain number; amount and
							// transactionType are also added without escaping.
							strUrl = clsBALCommon.gobjclsLogin.Its_Hold_Rel_Servlet_Ows +
							         "userId=" + EncodeQueryValue(clsBALCommon.gobjclsLogin.UserId) +
							         "&clientId=" + EncodeQueryValue(txtClientId.Text.Trim()) +
							         "&bankId=" + EncodeQueryValue(strBMBankCode) +
							         "&accountNo=" + EncodeQueryValue(strBankAccNo) +
							         "&productId=C"
							         + "&amount=" + dblHoldQty.ToString() +
							         "&flag=OH" +
							         "&clientType=" + EncodeQueryValue(strOWSClientType) +
							         "&transactionType=" + TrxType.ToString() +
							         "&channel=O" +
							         "&OWSPassword=" + EncodeQueryValue(clsBALCommon.gobjclsLogin.ItS_Hold_Rel_Servlet_Pass_Ows) +
							         "&custId=" + EncodeQueryValue(strBankCustomerId.Trim()) +
							         "&terminal=" + EncodeQueryValue(strTerminalID) +
							         "&exchange=ALL" +
							         "&segment=" + EncodeQueryValue(strSegmentType) + "&RT_TOKEN=" + RandomTokenGen;

							// The whole URL, base included, is UTF-8 encoded into Base64 and sent
							// as PublicNetReq to the same base. For example, base "B?" gives
							// "B?FwdTo=BankDp&PublicNetReq=" plus Base64 of "B?userId=...". One
							// organisation omits the FwdTo value.
							if (clsVariables.gstrOrganisation == "NORBENO")
							{
								strUrl = clsBALCommon.gobjclsLogin.Its_Hold_Rel_Servlet_Ows +
								         "FwdTo=BankDp&PublicNetReq=" + Convert.ToBase64String(Encoding.UTF8.GetBytes(strUrl));
							}
                            else if (clsVariables.gstrOrganisation == "AXIS")
                            {
                                strUrl = clsBALCommon.gobjclsLogin.Its_Hold_Rel_Servlet_Ows +
                                        "PublicNetReq=" + Convert.ToBase64String(Encoding.UTF8.GetBytes(strUrl));
    
                            }
                            //Added for LANNELIA
                            else if (clsVariables.gstrOrganisation == "LANNELIA")
                            {
                                strUrl = clsBALCommon.gobjclsLogin.Its_Hold_Rel_Servlet_Ows +
                                        "FwdTo=BankDp&PublicNetReq=" + Convert.ToBase64String(Encoding.UTF8.GetBytes(strUrl));
                            }
                            // Added for FENSANOR
                            else if (clsVariables.gstrOrganisation == "FENSANOR")
                            {
                                strUrl = clsBALCommon.gobjclsLogin.Its_Hold_Rel_Servlet_Ows +
                                        "FwdTo=BankDp&PublicNetReq=" + Convert.ToBase64String(Encoding.UTF8.GetBytes(strUrl));
                            }
						}
						else
						{
							// Without the token step the same query is sent directly, with no
							// RT_TOKEN and no Base64 wrapping.
							strUrl = clsBALCommon.gobjclsLogin.Its_Hold_Rel_Servlet_Ows +
							         "userId=" + EncodeQueryValue(clsBALCommon.gobjclsLogin.UserId) +
							         "&clientId=" + EncodeQueryValue(txtClientId.Text.Trim()) +
							         "&bankId=" + EncodeQueryValue(strBMBankCode) +
							         "&accountNo=" + EncodeQueryValue(strBankAccNo) +
							         "&productId=C"
							         + "&amount=" + dblHoldQty.ToString() +
							         "&flag=OH" +
							         "&clientType=" + EncodeQueryValue(strOWSClientType) +
							         "&transactionType=" + TrxType.ToString() +
							         "&channel=O" +
							         "&OWSPassword=" + EncodeQueryValue(clsBALCommon.gobjclsLogin.ItS_Hold_Rel_Servlet_Pass_Ows) +
							         "&custId=" + EncodeQueryValue(strBankCustomerId.Trim()) +
							         "&terminal=" + EncodeQueryValue(strTerminalID) +
							         "&exchange=ALL" +
							         "&segment=" + EncodeQueryValue(strSegmentType);
						}

						// Inputs are disabled and a 30000 ms timer is armed with mbHoldClicked set
						// before the blocking request; ProcessHoldResp handles whatever reply text
						// comes back.
						Enable_Disable(false);
						cmdHold.Enabled = false;
						tmrOrderUnload.Interval = 30000;
						tmrOrderUnload.Enabled = true;
						mbHoldClicked = true;
						lblErrMsg.Text = @" Request under process, please wait...";
						ProcessHoldResp(clsBALCommon.gobjclsFunction.OnlineHoldReqResp(strUrl, ""));
						// After the reply is processed, the label, timer and flag are reset;
						// Enable_Disable(false) is not reversed in this method.
						lblErrMsg.Text = string.Empty;
						tmrOrderUnload.Enabled = false;
						tmrOrderUnload.Interval = 30000;
						mbHoldClicked = false;
					}
					else if (string.IsNullOrEmpty(strExchange) && 1 == result)
					{
						// Buttons and flag are restored, since no request was sent.
						tmrOrderUnload.Enabled = false;
						cmdHold.Enabled = true;
						btnCancel.Enabled = true;
						mbHoldClicked = false;

						// In this branch the combo always reads PURCHASE, so the bank-account
						// message is the one shown.
						if (cboPurcRdm.Text.ToUpper() == "PURCHASE".ToUpper())
						{
							lblErrMsg.Text = "POA linkage for Bank account is under process / not available. Customer can transfer funds from Internet Trading Site (ITS).";
						}
						else if (cboPurcRdm.Text.ToUpper() == "REDEEM".ToUpper())
						{
							lblErrMsg.Text = "This facility is currently not available for the customer as POA linkage for Demat account is under process / not available. ";
						}
						clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.UI, "frmOrderEntryMF:cmdHold_Click",
						                                               lblErrMsg.Text.ToString());
					}
					else if (2 == result)
					{
						// For code 2 the out text is the error itself and is shown as it was
						// returned.
						lblErrMsg.Text = strExchange;
						tmrOrderUnload.Enabled = false;
						cmdHold.Enabled = true;
						btnCancel.Enabled = true;
						mbHoldClicked = false;
						clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.EXCEPTION,
						                                               "frmOrderEntryMF:cmdHold_Click",
						                                               "Inside the poa error case. POA Eligibility is: " + result.ToString() + " Error: " +
						                                               strExchange);
					}
					else
					{
						// An empty error text is replaced so the user never sees a blank label.
						if (string.IsNullOrEmpty(strExchange))
						{
							strExchange = @"There is some issue in getting data.";
							clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.EXCEPTION,
							                                               "frmOrderEntryMF:cmdHold_Click",
							                                               "Error String is empty.");
						}
						lblErrMsg.Text = strExchange;
						tmrOrderUnload.Enabled = false;
						cmdHold.Enabled = true;
						btnCancel.Enabled = true;
						mbHoldClicked = false;
						clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.EXCEPTION,
						                                               "frmOrderEntryMF:cmdHold_Click",
						                                               "Inside the default error case. POA Eligibility is: " +
						                                               result.ToString() + " Error: " + strExchange);
					}
				}
				else if (cboPurcRdm.Text == "REDEEM")
				{
					// REDEEM uses the DP tables; the bank variables below are reused to hold the
					// DP code and DP account number.
					strTerminalID = clsBALCommon.gobjclsVariable.OPERATOR_SPEEDEX_TERMINAL;

					dblHoldQty = clsVariables.gdFundsQty;
					// Unlike PURCHASE, the DP account is checked by its combo text, not a selected
					// value.
					if (cboDPName.Text.Trim() == string.Empty || cboDPDetails.Text.Trim() == string.Empty)
					{
				lblErrMsg.Text = "No Accounts Enabled,Please Contact Sys Administrator.";
						return;
					}
					// Only the DP row of segment 'E' is used; quotes in the name are doubled.
					strQuery =
						"SELECT DM_DP_CODE FROM DP_MASTER WHERE DM_DP_NAME = '" + cboDPName.Text.Trim().Replace("'", "''") +
						"' AND DM_SEGMENT_TYPE = 'E'";
					ds = clsBALCommon.gobjclsFunction.CommonDatabaseQueryMasters(strQuery);
					if (ds != null && ds.Rows.Count > 0)
					{
						foreach (DataRow drow in ds.Rows)
						{
							strBMBankCode = drow["DM_DP_CODE"].ToString();
							strBankAccNo = cboDPDetails.Text.Trim();
						}
					    // The scheme ID is escaped once here, so the URL later uses it without
					    // calling EncodeQueryValue again; escaping it twice would turn "%" into
					    // "%25".
					    strSchemeID = EncodeQueryValue(txtSchID.Text.Trim());
					    TrxType = 1;
					    // REDEEM always sends segment "M", whatever the client lookup found.
					    strSegmentType = "M";

						if (strOWSClientType == "NR")
						{
							// GetSettlementType maps the settlement combo text to the numeric
							// settlementType query value.
							settlementType = clsBALCommon.gobjclsFunction.GetSettlementType(cboSettType.Text);
						}
						else
						{
							settlementType = 0;
						}

						var strExchange2 = string.Empty;
						// Same code meanings as the bank check, with a single out text.
						var result = clsBALCommon.gobjclsFunction.GetDPHoldEligibility(txtClientId.Text.Trim(), cboSettType.Text.Trim(),
						                                                               cboDPName.Text.Trim(),
						                                                               cboDPDetails.Text.Trim(), out strExchange2);
						if (string.IsNullOrEmpty(strExchange2) && result == 0)
						{
							
							// Uses the same organisation and network test and the same token wait
							// as the PURCHASE branch.
							if ((clsVariables.gbPublicChk && 
                                 ("NORBENO".Equals(clsVariables.gstrOrganisation) || "AXIS".Equals(clsVariables.gstrOrganisation)|| "LANNELIA".Equals(clsVariables.gstrOrganisation) || "FENSANOR".Equals(clsVariables.gstrOrganisation) ))
                                 || (clsVariables.gbInternalChk && "NORBENO".Equals(clsVariables.gstrOrganisation))
								)
							{
								SubscribeEventsforToken();
								tokenRecieved = false;
								RandomTokenGen = 0;
								cmdHold.Enabled = false;
								OrderSequenceNo = clsVariables.GetOrderSequenceNo();

								byte[] btRequest = clsBALCommon.gobjclsFunction.Send_ITS_Token_Req(
									txtClientId.Text.Trim(),
									OrderSequenceNo);
								clsMain.gobjFrmMdi.SendDataToOrs(btRequest);
								// Loop until the token is received
								DateTime tokenWaitEnd = DateTime.Now.AddMilliseconds(20000);
								while (!tokenRecieved && DateTime.Now < tokenWaitEnd && !this.IsDisposed)
								{
									Application.DoEvents();
									System.Threading.Thread.Sleep(1);
								}
								cmdHold.Enabled = true;
								UnSubscribeEventsforToken();
								if (!tokenRecieved)
								{
									if (!this.IsDisposed) lblErrMsg.Text = "There is some problem in token generation. Contact System Admin.";
									return;
								}
								
                                // The DP query sends both productId and ProductID, a fixed ISIN of
                                // 0, and the settlement type before RT_TOKEN.
                                strUrl = clsBALCommon.gobjclsLogin.ITS_DP_URL + "transactionType=" + TrxType.ToString() +
								         "&clientId=" + EncodeQueryValue(txtClientId.Text.Trim()) +
								         "&userId=" + EncodeQueryValue(clsBALCommon.gobjclsLogin.UserId) +
								         "&symbol=" + strSchemeID.Trim() +
								         "&productId=C"
								         + "&DPId=" + EncodeQueryValue(strBMBankCode) + "&DPAccNo=" + EncodeQueryValue(strBankAccNo) +
								         "&securityQty=" + dblHoldQty.ToString() + "&flag=OH" + "&channel=O" + "&ISIN=0"
								         + "&OWSPassword=" + EncodeQueryValue(clsBALCommon.gobjclsLogin.ITS_DP_PASS) +
								         "&terminal=" + EncodeQueryValue(strTerminalID) +
								         "&clientType=" + EncodeQueryValue(strOWSClientType) +
								         "&exchange=ALL" +
								         "&ProductID=C" +
								         "&segment=" + EncodeQueryValue(strSegmentType) + "&settlementType=" + settlementType.ToString()
								         + "&RT_TOKEN=" + RandomTokenGen;

								// The DP base is wrapped the same way as the bank base, and one
								// organisation again omits FwdTo.
								if (clsVariables.gstrOrganisation == "NORBENO")
								{
									strUrl = clsBALCommon.gobjclsLogin.ITS_DP_URL + "FwdTo=BankDp&PublicNetReq=" +
									         Convert.ToBase64String(Encoding.UTF8.GetBytes(strUrl));
								}
                                else if (clsVariables.gstrOrganisation == "AXIS")
                                {
                                    strUrl = clsBALCommon.gobjclsLogin.ITS_DP_URL +
                                            "PublicNetReq=" + Convert.ToBase64String(Encoding.UTF8.GetBytes(strUrl));
        
                                }
                                //Added for LANNELIA
                                else if (clsVariables.gstrOrganisation == "LANNELIA")
                                {
                                    strUrl = clsBALCommon.gobjclsLogin.ITS_DP_URL + "FwdTo=BankDp&PublicNetReq=" +
                                            Convert.ToBase64String(Encoding.UTF8.GetBytes(strUrl));
                                }
                                // Added for FENSANOR
                                else if (clsVariables.gstrOrganisation == "FENSANOR")
                                {
                                    strUrl = clsBALCommon.gobjclsLogin.ITS_DP_URL + "FwdTo=BankDp&PublicNetReq=" +
                                            Convert.ToBase64String(Encoding.UTF8.GetBytes(strUrl));
                                }
							}
							else
							{
								// Same DP query without the token and without wrapping.
								strUrl = clsBALCommon.gobjclsLogin.ITS_DP_URL + "transactionType=" + TrxType.ToString() +
								         "&clientId=" + EncodeQueryValue(txtClientId.Text.Trim()) +
								         "&userId=" + EncodeQueryValue(clsBALCommon.gobjclsLogin.UserId) +
								         "&symbol=" + strSchemeID.Trim() +
								         "&productId=C"
								         + "&DPId=" + EncodeQueryValue(strBMBankCode) + "&DPAccNo=" + EncodeQueryValue(strBankAccNo) +
								         "&securityQty=" + dblHoldQty.ToString() + "&flag=OH" + "&channel=O" + "&ISIN=0"
								         + "&OWSPassword=" + EncodeQueryValue(clsBALCommon.gobjclsLogin.ITS_DP_PASS) +
								         "&terminal=" + EncodeQueryValue(strTerminalID) +
								         "&clientType=" + EncodeQueryValue(strOWSClientType) +
								         "&exchange=ALL" +
								         "&ProductID=C" +
								         "&segment=" + EncodeQueryValue(strSegmentType) + "&settlementType=" + settlementType.ToString();
                                }

						    Enable_Disable(false);
                            cmdHold.Enabled = false;
                            // The timer interval is chosen by organisation, with 30000 ms for
                            // LANNELIA and FENSANOR and 75000 ms for AXIS; any other organisation
                            // keeps whatever interval the timer already had.
                            if (clsVariables.gstrOrganisation == "LANNELIA" ||clsVariables.gstrOrganisation== "FENSANOR")
                            {
						        tmrOrderUnload.Interval = 30000;
                            }
                            else if (clsVariables.gstrOrganisation == "AXIS" ||clsVariables.gstrOrganisation== "FENSANOR")
                            {
						        tmrOrderUnload.Interval = 75000;
                            }
						    // Both Enabled and Start are set; they do the same thing on a Forms
						    // timer.
						    tmrOrderUnload.Enabled = true;
						    tmrOrderUnload.Start();
						    mbHoldClicked = true;
						    lblErrMsg.Text = @" Request under process, please wait...";
						    ProcessHoldResp(clsBALCommon.gobjclsFunction.OnlineHoldReqResp(strUrl, ""));
						    // After the reply the timer is stopped and its interval is set again
						    // by the same organisation rule.
						    tmrOrderUnload.Stop();
						    tmrOrderUnload.Enabled = false;
                            if (clsVariables.gstrOrganisation == "LANNELIA" ||clsVariables.gstrOrganisation== "FENSANOR")
                            {
						        tmrOrderUnload.Interval = 30000;
                            }
                            else if (clsVariables.gstrOrganisation == "AXIS" ||clsVariables.gstrOrganisation== "FENSANOR")
                            {
						        tmrOrderUnload.Interval = 75000;
                            }
						    lblErrMsg.Text = string.Empty;
						    mbHoldClicked = false;
						}
						else if (string.IsNullOrEmpty(strExchange2) && 1 == result)
						{
                            // The combo reads REDEEM in this branch, so the demat-account message
                            // is shown. Only btnCancel is re-enabled; cmdHold and the timer are
                            // left unchanged.
                            if (cboPurcRdm.Text.ToUpper() == "PURCHASE".ToUpper())
                            {
                                lblErrMsg.Text = "POA linkage for Bank account is under process / not available. Customer can transfer funds from Internet Trading Site (ITS).";
                            }
                            else if (cboPurcRdm.Text.ToUpper() == "REDEEM".ToUpper())
                            {
                                lblErrMsg.Text = "This facility is currently not available for the customer as POA linkage for Demat account is under process / not available. ";
                            }

							btnCancel.Enabled = true;
							// Logged under the source name "frmOrderEntryMF:btnHold_Click", not
							// cmdHold_Click.
							clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.UI, "frmOrderEntryMF:btnHold_Click",
							                                               lblErrMsg.Text.ToString());
						}
						else if (2 == result)
						{
							lblErrMsg.Text = strExchange2;

							btnCancel.Enabled = true;
							clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.UI, "frmOrderEntryMF:btnHold_Click",
							                                               "Inside the poa error case. POA Eligibility is: " + result.ToString() +
							                                               " Error: " + strExchange2);
						}
						else
						{
							// The error text gets the same empty-text fallback as in PURCHASE, and
							// here cmdHold is re-enabled as well.
							if (string.IsNullOrEmpty(strExchange2))
							{
								strExchange2 = @"There is some issue in getting data.";
								clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.EXCEPTION,
								                                               "frmOrderEntryMF:cmdHold_Click",
								                                               "Error String is empty.");
							}
							lblErrMsg.Text = strExchange2;
							cmdHold.Enabled = true;
							btnCancel.Enabled = true;

							clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.EXCEPTION, "frmOrderEntryMF:cmdHold_Click",
							                                               "Inside the default error case. POA Eligibility is: " +
							                                               result.ToString() + " Error: " + strExchange2);
						}
					}
					else
					{
						// With no DP code, the click ends here and the DataTable reference is not
						// cleared.
						MessageBox.Show(@"There is some problem with the database", "OBDAVIO BaNCS Securities Trading", MessageBoxButtons.OK);
						return;
					}
					ds = null;
				}
			}
			catch (Exception ex)
			{
				// All failures above, including SQL, conversion and HTTP errors, are only logged
				// as ORDER-type errors.
				clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.EXCEPTION, "frmOrderEntryMF", "cmdHold_Click", ex,
				                                               string.Empty, clsConstantsEnums.EnumCriticality.TYPICAL,
				                                               clsConstantsEnums.EnumRespOutputColor.ERROR, string.Empty,
				                                               clsConstantsEnums.EnumRequestType.ORDER);
			}
		}


		/// <summary>
		/// Posts an empty body to the given URL with a 20000 ms timeout, reads the whole reply,
		/// trims it and passes it to ProcessHoldResp. A timeout, a network failure or an HTTP error
		/// status makes GetResponse throw, so the error is logged and ProcessHoldResp is not
		/// called.
		/// </summary>
		private void OnlineHoldReqREsp(string strURL)
		{
			try
			{
				var objWebRequest = WebRequest.Create(strURL);
				objWebRequest.Method = "POST";
				objWebRequest.ContentLength = 0;
				objWebRequest.Timeout = 20000;

				using (var objResponse = (HttpWebResponse) objWebRequest.GetResponse())
				{
					using (Stream objStream = objResponse.GetResponseStream())
					{
						using (var objStreamReader = new StreamReader(objStream))
						{
							string strResult = objStreamReader.ReadToEnd();
							ProcessHoldResp(strResult.Trim());
						}
					}
				}
			}
			catch (Exception ex)
			{
				clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.EXCEPTION, "frmOrderEntryMF",
				                                               "OnlineHoldReqREsp", ex, string.Empty,
				                                               clsConstantsEnums.EnumCriticality.TYPICAL,
				                                               clsConstantsEnums.EnumRespOutputColor.ERROR, string.Empty,
				                                               clsConstantsEnums.EnumRequestType.ORDER);
			}
		}

		/// <summary>
		/// Null becomes an empty string; otherwise ToString() is percent-encoded by
		/// Uri.EscapeDataString, so "A&amp;B C" becomes "A%26B%20C" and cannot split the query.
		/// </summary>
		private static string EncodeQueryValue(object value)
		{
			return Uri.EscapeDataString(value == null ? string.Empty : value.ToString());
		}
	}
}
