/*
 * Validates a UPI hold request from the order entry form and then starts the payment through one
 * of two methods chosen by global flags. It checks the user's hold privilege, the UPI id, the
 * amount against the UPI master limits, and the bank selection. It then resolves the bank code and
 * agency id. Method 1 shows a disclaimer and launches a query-string URL. Method 2 requests a
 * token from the order server and waits for the token event handler to set tokenRecieved and
 * RandomTokenGen. It then sends a Base64-wrapped request and acts on the parsed status. Any
 * exception is logged and swallowed.
 */
using System;
using System.Data;
using System.Diagnostics;
using System.Windows.Forms;
using RaldeVia.MiraVex;
using RaldeVia.DrataVex.BcastLib;
using RaldeVia.FenreNor;
using FarPoint.Win.Spread;
using RKLib.ExportData;

namespace EvtaNo.BNCSUI
{
	public partial class frmOrderEntry : System.Windows.Forms.Form
	{
		void UpiHold()
		{
			try
			{
				clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LogError, nameof(frmOrderEntry) + "-" + "btnHoldUPI_Click", "isHoldAlreadyPlaced" + this.isHoldAlreadyPlaced.ToString());

				// Operator users are blocked when the hold/release setting is "N"; every other
				// user type passes this check.
				if (clsBALCommon.gobjclsLogin.UserType == clsBALCommon.gobjclsVariable.OPERATOR_SPEEDEX_USER &&
					clsVariables.gstrHoldRel == "N")
				{
					clsBALCommon.gobjclsFunction.MessageBoxShow("Client does not have privilege to perform Hold.", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
					return;
				}
				bool isValidData = false;
				// Failing validation returns, so isValidData is always true past this point.
				if (!clsBALCommon.gobjclsFunction.ValidateUpiId(txtUpiId.Text))
				{
					lblErrMsg.Text = "Please enter a valid UPI id";
					txtUpiId.Focus();
					return;
				}
				isValidData = true;
				double upiMinAmt, upiMaxAmt;
				bool isValidUPIAmt = false;
				// Only the first row of the master is read. If the table is null or empty, the
				// range check is skipped and isValidUPIAmt stays false, so neither payment method
				// proceeds.
				string upiAmtQry = "SELECT UIM_MIN_TRANSFER, UIM_MAX_TRANSFER FROM UPI_INTERFACE_MASTER";
				DataTable dtUpiAmt = clsBALCommon.gobjclsFunction.ExecuteReader(upiAmtQry);
				if (dtUpiAmt != null && dtUpiAmt.Rows.Count > 0)
				{
					try
					{
						upiMinAmt = double.Parse(dtUpiAmt.Rows[0]["UIM_MIN_TRANSFER"].ToString());
						upiMaxAmt = double.Parse(dtUpiAmt.Rows[0]["UIM_MAX_TRANSFER"].ToString());
					}
					catch (Exception ex)
					{
						clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LogError, nameof(frmOrderEntry), "UpiHold Failed to parse UPI master values", ex, string.Empty,
							clsConstantsEnums.EnumCriticality.Normal, clsConstantsEnums.EnumRespOutputColor.Black, string.Empty, clsConstantsEnums.EnumRequestType.OnlineHold);
						lblErrMsg.Text = "There is some problem with the UPI master";
						isValidUPIAmt = false;
						return;
					}

					// The range is inclusive at both ends: with min 1 and max 100000, an amount of
					// 100000 passes and 100000.5 is rejected.
					if (fundsorQuantity <= upiMaxAmt && fundsorQuantity >= upiMinAmt)
					{
						isValidUPIAmt = true;
					}
					else
					{
						lblErrMsg.Text = "UPI amount outside the allowed range " + upiMinAmt.ToString() + " - " + upiMaxAmt.ToString();
						return;
					}
				}

				if (cboBankName.Text == string.Empty || cboBankDetails.Text == string.Empty)
				{
					lblErrMsg.Text = "No Accounts Enabled,Please Contact Sys Administrator.";
					return;
				}

				string bankCode = string.Empty, agencyId = string.Empty, bankAccNumber = string.Empty, upiPaymentURLOrParamForUPIMet2 = string.Empty;
				int transactionType;

				// A Buy always proceeds; a Sell proceeds only for products other than CASH,
				// COLLATERAL and ENCASH. Any other case falls through with no message.
				if (cboBuySell.Text.ToUpper() == "Buy".ToUpper() || (cboBuySell.Text.ToUpper() == "Sell".ToUpper() && cboProduct.Text != "CASH" &&
					cboProduct.Text != "COLLATERAL" && cboProduct.Text != "ENCASH"))
				{
					DataTable dtRes = null;
					string settlementType = string.Empty;
					// Single quotes in the bank name are doubled so the name stays a valid SQL
					// literal.
					string strQry = "select BM_BANK_CODE , BM_AGENCY_ID  from BANK_MASTER where BM_BANK_NAME='" + cboBankName.Text.Trim().Replace("'", "''") + "' and BM_SEGMENT_TYPE='C'";
					dtRes = clsBALCommon.gobjclsFunction.ExecuteReader(strQry);

					if (dtRes.Rows.Count > 0 && dtRes != null)
					{
						// If several rows match, the values from the last row are the ones kept.
						foreach (DataRow dr in dtRes.Rows)
						{
							bankCode = dr["BM_BANK_CODE"].ToString();
							agencyId = dr["BM_AGENCY_ID"].ToString();
						}

						// The account number comes from the combo's bound value, not its displayed
						// text; transactionType is fixed at 0 for this path.
						bankAccNumber = cboBankDetails.SelectedValue.ToString().Trim();
						transactionType = 0;
					}
					else
					{
						clsBALCommon.gobjclsFunction.MessageBoxShow("There is some problem with the database.", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
						return;
					}
					dtRes = null;
					settlementType = clsBALCommon.gobjclsFunction.GetSettlementType(cboSettType.Text).ToString();

					// The "ALL" entry is rejected only after the bank lookup, so the database is
					// queried even for this selection.
					if (cboBankDetails.Text == "ALL")
					{
						lblErrMsg.Text = "Select Proper Bank Details";
						cboBankDetails.Focus();
						return;
					}

					DataRow[] objRows;
					objRows = clsVariables.gdtClientMaster.Select("CM_ENTITY_ID='" + txtClientId.Text.Replace("'", "''") + "'");
					string persoDetail = string.Empty;
					if (objRows.Length > 0)
					{
						persoDetail = objRows[0]["CM_NAME"].ToString();
					}
					string channel = string.Empty;
					// A user type of "T" maps to the TWS channel and an operator maps to the
					// operator terminal constant; any other type leaves the channel empty.
					if (clsVariables.gstrUserType == 'T'.ToString())
					{
						channel = "TWS";
					}
					else if (clsVariables.gstrUserType == clsBALCommon.gobjclsVariable.OPERATOR_SPEEDEX_USER.ToString())
					{
						channel = clsBALCommon.gobjclsVariable.OPERATOR_SPEEDEX_TERMINAL;
					}

					if (clsVariables.gbUpiPaymentMethod1)
					{
						if (isValidUPIAmt && isValidData)
						{
							string warningStr = "Please note that providing sufficient details of the bank account being " +
												"used for UPI funds transfer to Northwind Broking is " +
												"entirely the clients responsibility. UPI payments from bank accounts for which the client " +
												"has not provided sufficient documentation (to Northwind Broking) to indicate that the bank account " +
												"belongs to the client, will be treated as a third party account transfers at the verification stage " +
												"and such funds transfers will be rejected without any liability on Northwind Broking.\n\n" +
												"Do you want to proceed?";

							// A return value of 1 is treated as the user choosing to proceed;
							// anything else only logs the refusal.
							if (clsBALCommon.gobjclsFunction.MessageBoxShowReturn(warningStr, MessageBoxIcon.Exclamation) == 1)
							{

								// The Channel parameter carries the raw user type, while terminal
								// always carries the operator terminal constant.
								upiPaymentURLOrParamForUPIMet2 = clsBALCommon.gobjclsLogin.ITS_UPI_Hold_URL +
									"UserId=" + clsBALCommon.gobjclsLogin.UserId + "&BankId=" + bankCode + "&AccountNo=" +
									bankAccNumber + "&ProductId=C" + "&Amount=" +
									fundsorQuantity + "&Flag=OU" +
									"&TransactionType=" + transactionType + "&Channel=" + clsVariables.gstrUserType +
									"&terminal=" + clsBALCommon.gobjclsVariable.OPERATOR_SPEEDEX_TERMINAL +
									"&theForm=fundholdreleaseform" + "&bankCode=" + bankCode + "&requestFrom=OnlineHold" + "&upiID=" + txtUpiId.Text + "&EntityID=" + clsVariables.gstrClientId;

								// The Hold button is disabled before the browser is launched and
								// is not re-enabled in this method.
								btnHold.Enabled = false;

								lblErrMsg.Text = "Please complete the transaction in the browser windows";
								Process.Start(upiPaymentURLOrParamForUPIMet2);
								clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ProgramLog, nameof(frmOrderEntry), " UPI url launched:" + DateTime.Now.ToString("dd MMM yyyy HH:mm:ss:ffff") + "\n" + upiPaymentURLOrParamForUPIMet2, null, string.Empty,
									clsConstantsEnums.EnumCriticality.Normal, clsConstantsEnums.EnumRespOutputColor.Black, string.Empty, clsConstantsEnums.EnumRequestType.UPITransaction);
							}
							else
							{
								clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ProgramLog, nameof(frmOrderEntry), "UPI url launch: User responed with NO", null, string.Empty,
									clsConstantsEnums.EnumCriticality.Normal, clsConstantsEnums.EnumRespOutputColor.Black, string.Empty, clsConstantsEnums.EnumRequestType.UPITransaction);
							}
						}
					}
					else if (clsVariables.gbUpiPaymentMethod2)
					{
						if (isValidUPIAmt && isValidData)
						{

							// The account type is the settlement type converted to an int. The
							// string built here is the inner request that is later Base64-encoded,
							// not the URL that is sent.
							upiPaymentURLOrParamForUPIMet2 = string.Format("{0}UserId={1}&ClientType={2}&accType={3}&ClientId={4}&BankId={5}&AccountNo={6}&ProductId=M&AgencyId={7}&Exch=ALL&Amount={8}&Pmethod=upi&upiId={9}&Flag=AT&reqFrom=Request&Channel={10}&terminal={11}",
								clsBALCommon.gobjclsLogin.Its_UPI_Hold_URL, clsBALCommon.gobjclsLogin.UserId, clsBALCommon.gobjclsLogin.ClientType,
							clsBALCommon.gobjclsFunction.ConvertToInt(settlementType), this.txtClientId.Text.Trim(), bankCode, cboBankDetails.SelectedValue, agencyId, fundsorQuantity, txtUpiId.Text?.ToString() ?? this.txtUpiId.Text, clsVariables.gstrUserType,
							channel);

							// Unsubscribing first keeps the token handler from being attached
							// twice when Hold is pressed again.
							UnSubscribeEventsforToken();
							SubscribeEventsforToken();// subscribe the event

							// Both flags are reset before the request is sent, so a token left
							// over from an earlier request cannot end the wait below.
							this.tokenRecieved = false; //initalize the token recieved flag to false
							this.RandomTokenGen = 0;//random token

							// A fresh sequence number is taken for each token request.
							this.OrderSequenceNo = clsVariables.GetOrderSequenceNo();
							byte[] senddata = clsBALCommon.gobjclsFunction.Send_ITS_Token_Req(this.txtClientId.Text.Trim(), this.OrderSequenceNo);
							clsMain.gobjFrmMdi.SendDataToOrs(senddata);

							// Busy-waits on the UI thread until the token event handler sets
							// tokenRecieved. DoEvents keeps the form pumping so that handler can
							// run. The wait also ends after 20 s or when the form closes.
							DateTime tokenWaitEnd = DateTime.Now.AddMilliseconds(20000);
							while (!this.tokenRecieved && DateTime.Now < tokenWaitEnd && !this.IsDisposed)
							{
								System.Windows.Forms.Application.DoEvents();
								System.Threading.Thread.Sleep(1);
							}

							// The handler is detached on every outcome: token received, timeout,
							// or form closed.
							UnSubscribeEventsforToken();//unsubscribe the subscirbe event
							if (!this.tokenRecieved)
							{
								if (!this.IsDisposed) lblErrMsg.Text = "There is some problem in token generation. Contact System Admin.";
								return;
							}

							// Text set in the label during the wait, such as an order
							// acknowledgement error, stops the request even though a token
							// arrived.
							if (!string.IsNullOrEmpty(lblErrMsg.Text))//added this check.. suppose if error comes from OrderAck.
							{
								return;
							}


							// The token is appended to the inner request. The whole inner string
							// is then UTF-8 encoded and Base64 encoded into PublicNetReq, behind
							// reqFrom=payment.
							upiPaymentURLOrParamForUPIMet2 = upiPaymentURLOrParamForUPIMet2 + "&RT_TOKEN=" + this.RandomTokenGen.ToString();
							upiPaymentURLOrParamForUPIMet2 = clsBALCommon.gobjclsLogin.Its_UPI_Hold_URL + "reqFrom=payment" + "&publicnet=true" + "&PublicNetReq=" + Convert.ToBase64String(System.Text.ASCIIEncoding.UTF8.GetBytes(upiPaymentURLOrParamForUPIMet2));
							// The UPI controls stay disabled until the outcome is known; only the
							// failed branch below re-enables them.
							EnableDisableforUPI(false);
							// The checksum input is the current date as dd-MM-yyyy, followed by
							// the user id, the client id and the channel, with no separators.
							string reqChecksum = DateTime.Now.ToString("dd-MM-yyyy") + clsBALCommon.gobjclsLogin.UserId + this.txtClientId.Text.Trim() + channel;

							string strItsUPIResp = clsBALCommon.gobjclsFunction.OnlineHoldReqResp(upiPaymentURLOrParamForUPIMet2, reqChecksum);
							clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LogError, " frmOrderEntry", "ITS Resp for upi Transaction Req: " + strItsUPIResp,
								null, string.Empty,
								clsConstantsEnums.EnumCriticality.Debug, clsConstantsEnums.EnumRespOutputColor.Blue, string.Empty, clsConstantsEnums.EnumRequestType.UPITransaction);

							//******Check UPI Response Status method
							var resultStringIndex = clsFunctions.ProcessUPIResponse(strItsUPIResp, false, txtClientId.Text.Trim());
							// On waiting, follow-up checking is handed to UpiApiCheckAction with
							// apiRespProgress. On failed, the controls are re-enabled and the raw
							// response is shown. Any other status changes nothing and leaves the
							// controls disabled.
							if (resultStringIndex.Item2 == clsConstantsEnums.enumUpiStatus.waiting)
							{
								clsFunctions.UpiApiCheckAction(resultStringIndex.Item1, txtUpiId.Text?.ToString() ?? this.txtUpiId.Text,
								cboBankName.Text, txtClientId.Text, cboBankDetails.SelectedValue.ToString(), apiRespProgress);

								lblErrMsg.Text = "Transaction in progress...";

							}
							else if (resultStringIndex.Item2 == clsConstantsEnums.enumUpiStatus.failed)
							{
								EnableDisableforUPI(true);
								lblErrMsg.Text = "Transaction has failed";

								if (!string.IsNullOrEmpty(strItsUPIResp))
									clsBALCommon.gobjclsFunction.MessageBoxShow(strItsUPIResp, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
							}

						}
						else
						{
							clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LogError, nameof(frmOrderEntry), "UPI id or amount validation error", null, "",
								clsConstantsEnums.EnumCriticality.Debug, clsConstantsEnums.EnumRespOutputColor.Blue, "", clsConstantsEnums.EnumRequestType.UPITransaction);
						}
					}
					else
					{
						// Reached when neither UPI payment method flag is set.
						clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LogError, nameof(frmOrderEntry), "UPI id or amount validation error", null, "",
							clsConstantsEnums.EnumCriticality.Debug, clsConstantsEnums.EnumRespOutputColor.Blue, "", clsConstantsEnums.EnumRequestType.UPITransaction);
					}
				}
			}
			catch (Exception ex)
			{
				// Errors are logged only. Controls disabled earlier in this method stay disabled
				// after an exception.
				clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LogError, nameof(frmOrderEntry), "btnHoldUPI_Click",
					ex, string.Empty, clsConstantsEnums.EnumCriticality.Debug,
					clsConstantsEnums.EnumRespOutputColor.Blue, string.Empty, clsConstantsEnums.EnumRequestType.OnlineHold);
			}
		}
	}
}
