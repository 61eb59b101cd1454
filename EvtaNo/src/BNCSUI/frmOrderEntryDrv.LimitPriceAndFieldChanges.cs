/*
 * Turns a trigger price into a tick-aligned limit price for a derivatives order form, sends the
 * related limit-calculation, token and bank/DP requests, and keeps the form's error label and Hold
 * state in step with edits. SendLimitPriceCalculationRequest sends a request and stores its
 * sequence number in SeqNoForDrvCoverOpen. mobjSocketLayer_TC_INT_MARGIN_RESP_Recieved accepts
 * only the reply carrying that number and passes its percent and absolute limits to
 * LimitPriceCalculation, which writes txtPrice. Token replies are matched the same way against
 * OrderSequenceNo once SubscribeEventsforToken has attached the handler. Most field-change
 * handlers clear lblErrMsg, and several also disable btnHold and make btnBuy the Enter-key button.
 */
using RaldeVia.MiraVex;
using RaldeVia.BRAVERELComponentLayer.InteractiveLib;
using RaldeVia.BRAVERELComponentLayer.InterLib;
using System;
using System.CodeDom.Compiler;
using System.Data;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using InteractiveStructure = RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure;

namespace EvtaNo.BNCSUI
{
	public partial class frmOrderEntryDrv : Form
	{
		/// <summary>
		/// Offsets ldTriggerPrice by the limits and writes the result to txtPrice. Sells round down
		/// to the tick and buys round up. Options use the larger of the percent offset and LmtAbs;
		/// other instruments use only LmtPct. Any exception, including no master row for
		/// contractId, is logged and leaves txtPrice as it was.
		/// </summary>
		private void LimitPriceCalculation(string Instrument, double LmtPct, double LmtAbs)
		{
			try
			{
				double limitPrice = 0.0;
				double parsedPrice;
				double tickSize = 0.0;
				string tickSizeText = string.Empty;
				// Looks up the tick size in the security master by the static contractId, with
				// single quotes doubled for the filter expression. Indexing [0] throws when no row
				// matches.
				tickSizeText = clsVariables.gdtSEMMaster.Select("SEM_SMST_SECURITY_ID= '" + (frmOrderEntryDrv.contractId ?? string.Empty).Replace("'", "''") + "'")[0]["SEM_TICK_SIZE"].ToString();
				double.TryParse(tickSizeText.ToString(), out tickSize);
				// Derivative instruments that are neither index nor stock keep the master tick
				// size as stored. Every other case is divided by 100 below.
				if ((clsBALCommon.gobjclsVariable.coll_FUTURES[Instrument.Trim()] || clsBALCommon.gobjclsVariable.coll_OPTIONS[Instrument.Trim()]) && !clsBALCommon.gobjclsVariable.coll_INDEXES[Instrument.Trim()] && !clsBALCommon.gobjclsVariable.coll_STOCKS[Instrument.Trim()])
				{
					double.TryParse(tickSizeText.ToString(), out tickSize);
				}
				else
				{
					// A stored 5 becomes a tick of 0.05.
					tickSize /= 100.0;
				}
				// This lookup uses Instrument untrimmed, unlike the checks above.
				if (!clsBALCommon.gobjclsVariable.coll_OPTIONS[Instrument])
				{
					if (cboBuySell.Text.ToUpper() == "SELL")
					{
						// Example for a sell: trigger 101.3 and 1% give 101.3 - 1.013 = 100.287.
						limitPrice = ldTriggerPrice - ldTriggerPrice * LmtPct / 100.0;
						double.TryParse(limitPrice.ToString(), out parsedPrice);
						// The remainder is taken in decimal to avoid binary-double error in the
						// check. A zero tick makes the decimal remainder throw, and the exception
						// goes to the catch.
						if (Convert.ToDecimal(parsedPrice) % Convert.ToDecimal(tickSize) != 0m)
						{
							// With a 0.05 tick, 100.287 / 0.05 = 2005.74, which floors to 2005 and
							// gives 100.25.
							limitPrice = Math.Floor(limitPrice / tickSize) * tickSize;
							clsBALCommon.gobjclsFunction.Moneyformat(limitPrice.ToString(), 2);
						}
						// Tests the value before rounding. If the offset produced exactly zero,
						// the price falls back to one tick.
						if (parsedPrice == 0.0)
						{
							limitPrice = tickSize;
						}
						txtPrice.Text = clsBALCommon.gobjclsFunction.Moneyformat(limitPrice.ToString(), 2);
					}
					else
					{
						// Example for a buy: trigger 101.3 and 1% give 102.313.
						limitPrice = ldTriggerPrice + ldTriggerPrice * LmtPct / 100.0;
						double.TryParse(limitPrice.ToString(), out parsedPrice);
						if (Convert.ToDecimal(parsedPrice) % Convert.ToDecimal(tickSize) != 0m)
						{
							// With a 0.05 tick, 2046.26 rounds up to 2047 and gives 102.35.
							limitPrice = Math.Ceiling(limitPrice / tickSize) * tickSize;
							clsBALCommon.gobjclsFunction.Moneyformat(limitPrice.ToString(), 2);
						}
						if (parsedPrice == 0.0)
						{
							limitPrice = tickSize;
						}
						txtPrice.Text = clsBALCommon.gobjclsFunction.Moneyformat(limitPrice.ToString(), 2);
					}
				}
				else if (clsBALCommon.gobjclsVariable.coll_OPTIONS[Instrument])
				{
					if (cboBuySell.Text.ToUpper() == "SELL")
					{
						// Takes the larger offset. For trigger 50, 2% is 1; if LmtAbs is 3, then 1
						// <= 3 and the sell price becomes 47.
						limitPrice = ((ldTriggerPrice * LmtPct / 100.0 <= LmtAbs) ? (ldTriggerPrice - LmtAbs) : (ldTriggerPrice - ldTriggerPrice * LmtPct / 100.0));
						double.TryParse(limitPrice.ToString(), out parsedPrice);
						if (Convert.ToDecimal(parsedPrice) % Convert.ToDecimal(tickSize) != 0m)
						{
							limitPrice = Math.Floor(limitPrice / tickSize) * tickSize;
							clsBALCommon.gobjclsFunction.Moneyformat(limitPrice.ToString(), 2);
						}
						if (parsedPrice == 0.0)
						{
							limitPrice = tickSize;
						}
						txtPrice.Text = clsBALCommon.gobjclsFunction.Moneyformat(limitPrice.ToString(), 2);
					}
					else
					{
						// Same choice for a buy: trigger 50, 2% and LmtAbs 3 give 53.
						limitPrice = ((ldTriggerPrice * LmtPct / 100.0 <= LmtAbs) ? (ldTriggerPrice + LmtAbs) : (ldTriggerPrice + ldTriggerPrice * LmtPct / 100.0));
						double.TryParse(limitPrice.ToString(), out parsedPrice);
						if (Convert.ToDecimal(parsedPrice) % Convert.ToDecimal(tickSize) != 0m)
						{
							limitPrice = Math.Ceiling(limitPrice / tickSize) * tickSize;
							clsBALCommon.gobjclsFunction.Moneyformat(limitPrice.ToString(), 2);
						}
						if (parsedPrice == 0.0)
						{
							limitPrice = tickSize;
						}
						txtPrice.Text = clsBALCommon.gobjclsFunction.Moneyformat(limitPrice.ToString(), 2);
					}
				}
				// Stores the displayed text in the static validLimitPrice, which all instances of
				// the form share.
				frmOrderEntryDrv.validLimitPrice = txtPrice.Text;
			}
			catch (Exception ex)
			{
				clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.TRADING_DESKTOP_UI, "frmOrderEnteryDrv", "LimitPriceCalculation", ex, "", clsConstantsEnums.EnumCriticality.CRITICAL, clsConstantsEnums.EnumRespOutputColor.BLUE, "", clsConstantsEnums.EnumRequestType.ONLINE_REQUEST);
			}
		}

		/// <summary>
		/// Asks the server for the cover-order limit parameters of securityId. The reply reaches
		/// mobjSocketLayer_TC_INT_MARGIN_RESP_Recieved.
		/// </summary>
		private void SendLimitPriceCalculationRequest(string securityId)
		{
			try
			{
				// Only the literal text "0" is rejected here, so a trigger such as "0.0" passes
				// this check.
				if (txtTrgrPrice.Text != string.Empty && txtTrgrPrice.Text != "0" && txtClientId.Text != string.Empty)
				{
					InteractiveStructure.COVER_ORDERS_LIMIT_CAL_REQ limitRequest = default(InteractiveStructure.COVER_ORDERS_LIMIT_CAL_REQ);
					byte[] buffer = new byte[Marshal.SizeOf(limitRequest)];
					// Builds the struct from a zeroed buffer, so any field not set below is sent
					// as zeros.
					limitRequest = StructureFactory<InteractiveStructure.COVER_ORDERS_LIMIT_CAL_REQ>.GetStructure(buffer);
					limitRequest.IntReqHeader.InternalTransCode = -2014;
					// The response handler compares against this stored number and ignores replies
					// with any other sequence.
					SeqNoForDrvCoverOpen = (int)clsBALCommon.gobjclsFunction.GetOrderSequenceNumber();
					limitRequest.IntReqHeader.SeqNo = SeqNoForDrvCoverOpen;
					limitRequest.IntReqHeader.MsgLength = (short)Marshal.SizeOf(limitRequest);
					limitRequest.IntReqHeader.ExcgId = cboExchange.Text.PadRight(6).ToCharArray();
					limitRequest.IntReqHeader.UserIdOrLogPktId = Convert.ToInt32(clsBALCommon.gobjclsLogin.UserId);
					limitRequest.IntReqHeader.UserTypeOrLogInfoType = clsBALCommon.gobjclsLogin.UserType.ToString().PadRight(1).ToCharArray();
					limitRequest.Instrument = cboInstrument.Text.PadRight(6).ToCharArray();
					limitRequest.ClientId = txtClientId.Text.PadRight(12).ToCharArray();
					limitRequest.SecurityId = securityId.PadRight(12).ToCharArray();
					// Only the first letter of the side is sent. lsIndicatorSent keeps the full
					// word. If the combo holds neither word, Side2Leg and lsIndicatorSent are left
					// unchanged.
					if (cboBuySell.Text.ToUpper() == "SELL")
					{
						limitRequest.Side2Leg = "SELL".ToCharArray(0, 1);
						lsIndicatorSent = "SELL";
					}
					else if (cboBuySell.Text.ToUpper() == "BUY")
					{
						limitRequest.Side2Leg = "BUY".ToCharArray(0, 1);
						lsIndicatorSent = "BUY";
					}
					limitRequest.TriggerPrice = clsBALCommon.gobjclsFunction.ConvertToDouble(txtTrgrPrice.Text);
					// Twiddle is applied after every field is set and before serialising. The
					// response handlers apply Twiddle again after deserialising.
					limitRequest.Twiddle();
					buffer = clsBALCommon.RawSerialize(limitRequest);
					clsMain.gobjFrmMdi.SendDataToOrs(buffer);
				}
				else
				{
					// The checks run in this order, so a blank trigger is reported first and takes
					// focus. A blank client comes next. The fallback message covers the "0"
					// trigger.
					if (txtTrgrPrice.Text == string.Empty)
					{
						lblErrMsg.Text = "Please enter a valid Trigger Price !!!";
						txtTrgrPrice.Focus();
						return;
					}
					if (txtClientId.Text == string.Empty)
					{
						lblErrMsg.Text = "Client Id cannot be blank";
						return;
					}
					lblErrMsg.Text = "Trigger Price cannot be 0 !!!";
				}
			}
			catch (Exception ex)
			{
				clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.TRADING_DESKTOP_UI, "frmOrderEnteryDrv", "SendLimitPriceCalculationRequest", ex, "", clsConstantsEnums.EnumCriticality.CRITICAL, clsConstantsEnums.EnumRespOutputColor.BLUE, "", clsConstantsEnums.EnumRequestType.ONLINE_REQUEST);
			}
		}

		/// <summary>
		/// Receives the limit-calculation reply. It updates the shared limit fields and, on
		/// success, recomputes txtPrice through LimitPriceCalculation.
		/// </summary>
		private void mobjSocketLayer_TC_INT_MARGIN_RESP_Recieved(byte[] data)
		{
			try
			{
				// Socket callbacks can arrive on another thread. Invoke runs this method again on
				// the UI thread and waits for it to finish.
				if (base.InvokeRequired)
				{
					Invoke(new DelegateCrosThreading(mobjSocketLayer_TC_INT_MARGIN_RESP_Recieved), new object[1]
					{
						data
					});
					return;
				}
				InteractiveStructure.COVER_ORDERS_LIMIT_CAL_RESP limitResponse = default(InteractiveStructure.COVER_ORDERS_LIMIT_CAL_RESP);
				limitResponse = (InteractiveStructure.COVER_ORDERS_LIMIT_CAL_RESP)clsBALCommon.ConvertByteTOStructure(data, limitResponse.GetType());
				limitResponse.Twiddle();
				// Replies to earlier or unrelated requests do not match and are dropped without
				// touching the form.
				if (SeqNoForDrvCoverOpen == limitResponse.IntRespHeader.SeqNo)
				{
					// Stops the response timer so it no longer fires for this request.
					tmrResp.Enabled = false;
					tmrResp.Stop();
					lblErrMsg.Text = "";
					// Only option instruments record the interval and absolute-limit values,
					// together with the client, side and instrument they apply to.
					if (clsBALCommon.gobjclsVariable.coll_OPTIONS[cboInstrument.Text])
					{
						LimitPriceRequestParameters.MinInterval = limitResponse.MinInterval;
						LimitPriceRequestParameters.MaxInterval = limitResponse.MaxInterval;
						LimitPriceRequestParameters.SLTPLmtAbs = limitResponse.SLTPLmtAbs;
						LimitPriceRequestParameters.ClientId = txtClientId.Text;
						LimitPriceRequestParameters.Indicator = cboBuySell.Text;
						LimitPriceRequestParameters.InstrumentId = cboInstrument.Text;
					}
					// SLTPLmtPct is stored even when the reply carries an error.
					SLTPLmtPct = limitResponse.SLTPLmtPct;
					if (limitResponse.IntRespHeader.ErrorId == 0)
					{
						// The reply is applied only if it still matches the client and contract on
						// the form, so a reply for edited fields is ignored.
						if (clsBALCommon.gobjclsFunction.getString(limitResponse.ClientId) == txtClientId.Text && clsBALCommon.gobjclsFunction.getString(limitResponse.SecurityId) == frmOrderEntryDrv.contractId)
						{
							LimitPriceCalculation(clsBALCommon.gobjclsFunction.getString(limitResponse.Instrument), limitResponse.SLTPLmtPct, limitResponse.SLTPLmtAbs);
						}
					}
					else
					{
						// A nonzero ErrorId shows the RMS message and leaves txtPrice unchanged.
						lblErrMsg.Text = clsBALCommon.gobjclsFunction.getString(limitResponse.RmsErrorMsg);
					}
				}
			}
			catch (Exception ex)
			{
				clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.TRADING_DESKTOP_UI, "frmOrderEntryDrv", "mobjSocketLayer_AT_MARGINPLUS_ORDER_ENTRY_RESP_Received", ex, string.Empty, clsConstantsEnums.EnumCriticality.CRITICAL, clsConstantsEnums.EnumRespOutputColor.BLUE, string.Empty, clsConstantsEnums.EnumRequestType.ONLINE_REQUEST);
			}
		}

		/// <summary>
		/// Attaches ITS_Token_Received to token responses. Each call adds another subscription, so
		/// calling it twice without unsubscribing runs the handler twice per response.
		/// </summary>
		private void SubscribeEventsforToken()
		{
			try
			{
				if (mobjMatrixSock != null)
				{
					mobjMatrixSock.RaiseMFDTokenGenResp += ITS_Token_Received;
				}
			}
			catch (Exception ex)
			{
				clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.TRADING_DESKTOP_UI, "frmOrderEntryDrv", "SubscribeEventsforToken", ex, string.Empty, clsConstantsEnums.EnumCriticality.CRITICAL, clsConstantsEnums.EnumRespOutputColor.BLUE, string.Empty, clsConstantsEnums.EnumRequestType.ONLINE_REQUEST);
			}
		}

		/// <summary>
		/// Detaches the handler added by SubscribeEventsforToken. Nothing happens when
		/// mobjMatrixSock is null.
		/// </summary>
		private void UnSubscribeEventsforToken()
		{
			try
			{
				if (mobjMatrixSock != null)
				{
					mobjMatrixSock.RaiseMFDTokenGenResp -= ITS_Token_Received;
				}
			}
			catch (Exception ex)
			{
				clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.TRADING_DESKTOP_UI, "frmOrderEntryDrv", "UnSubscribeEventsforToken", ex, string.Empty, clsConstantsEnums.EnumCriticality.CRITICAL, clsConstantsEnums.EnumRespOutputColor.BLUE, string.Empty, clsConstantsEnums.EnumRequestType.ONLINE_REQUEST);
			}
		}

		/// <summary>
		/// Handles a random-token reply. tokenRecieved is set to true for every reply matching
		/// OrderSequenceNo, success or failure, so it marks that an answer arrived. Only
		/// RandomTokenGen shows a usable token.
		/// </summary>
		public void ITS_Token_Received(byte[] data)
		{
			string clientId = string.Empty;
			try
			{
				if (base.InvokeRequired)
				{
					// BeginInvoke queues the call on the UI thread and returns without waiting,
					// unlike the Invoke used for limit replies.
					BeginInvoke(new ORSResp(ITS_Token_Received), new object[1]
					{
						data
					});
					return;
				}
				InteractiveStructure.RANDOM_TOKEN_GEN_RESP tokenResponse = default(InteractiveStructure.RANDOM_TOKEN_GEN_RESP);
				tokenResponse = (InteractiveStructure.RANDOM_TOKEN_GEN_RESP)clsVariables.RawDeserialize(data, 0, tokenResponse.GetType());
				tokenResponse.Twiddle();
				// Only the reply to the current order sequence is handled; others are ignored.
				if (tokenResponse.RespHeader.SeqNo == OrderSequenceNo)
				{
					if (tokenResponse.RespHeader.ErrorId == 0)
					{
						// Operator users match against the global client id, and other user types
						// against the client text box.
						if (clsBALCommon.gobjclsLogin.UserType == clsBALCommon.gobjclsVariable.OPERATOR_SPEEDEX_USER)
						{
							clientId = clsVariables.gstrClientId;
						}
						else
						{
							clientId = txtClientId.Text.Trim();
						}
						// The token is kept only when the returned client id, trimmed, equals the
						// expected one.
						if (new string(tokenResponse.ClientId).Trim() == clientId)
						{
							lblErrMsg.Text = "";
							tokenRecieved = true;
							RandomTokenGen = tokenResponse.Token;
						}
						else
						{
							lblErrMsg.Text = "Problem in token generation.Contact system admin.";
							lblErrMsg.Visible = true;
							tokenRecieved = true;
						}
					}
					else
					{
						lblErrMsg.Text = "There is some problem in token generation. Contact System Admin.";
						lblErrMsg.Visible = true;
						tokenRecieved = true;
					}
				}
			}
			catch (Exception ex)
			{
				clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.TRADING_DESKTOP_UI, "frmOrderEntryDrv", "ITS_Token_Received", ex, string.Empty, clsConstantsEnums.EnumCriticality.CRITICAL, clsConstantsEnums.EnumRespOutputColor.BLUE, string.Empty, clsConstantsEnums.EnumRequestType.ONLINE_REQUEST);
			}
		}

		/// <summary>
		/// Clears the error. If Hold was available, the edit withdraws it, and for the two listed
		/// organisations also disables and clears the password field.
		/// </summary>
		private void txtQty_TextChanged(object sender, EventArgs e)
		{
			try
			{
				lblErrMsg.Text = "";
				if (btnHold.Enabled)
				{
					btnHold.Enabled = false;
					if (clsVariables.gstrOrganisation == "AXIS" || clsVariables.gstrOrganisation == "SBI")
					{
						clsBALCommon.gobjclsFunction.enable_disablePassword(ref lblPassword, ref txtPassword, enableFlg: false, clearFlg: true);
					}
					// Makes Enter trigger btnBuy once Hold is disabled.
					base.AcceptButton = btnBuy;
				}
			}
			catch (Exception ex)
			{
				clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.TRADING_DESKTOP_UI, "frmOrderEntryDrv", "frmOrderEntryDrv_txtQty_TextChanged", ex, "", clsConstantsEnums.EnumCriticality.CRITICAL, clsConstantsEnums.EnumRespOutputColor.BLUE, "", clsConstantsEnums.EnumRequestType.ONLINE_REQUEST);
			}
		}

		private void txtPrice_TextChanged(object sender, EventArgs e)
		{
			lblErrMsg.Text = "";
			if (btnHold.Enabled)
			{
				btnHold.Enabled = false;
				if (clsVariables.gstrOrganisation == "AXIS" || clsVariables.gstrOrganisation == "SBI")
				{
					clsBALCommon.gobjclsFunction.enable_disablePassword(ref lblPassword, ref txtPassword, enableFlg: false, clearFlg: true);
				}
				base.AcceptButton = btnBuy;
			}
		}

		private void txtDQQty_TextChanged(object sender, EventArgs e)
		{
			lblErrMsg.Text = "";
			if (btnHold.Enabled)
			{
				btnHold.Enabled = false;
				if (clsVariables.gstrOrganisation == "AXIS" || clsVariables.gstrOrganisation == "SBI")
				{
					clsBALCommon.gobjclsFunction.enable_disablePassword(ref lblPassword, ref txtPassword, enableFlg: false, clearFlg: true);
				}
				base.AcceptButton = btnBuy;
			}
		}

		/// <summary>
		/// These handlers only clear the error label and leave Hold and the password as they are.
		/// </summary>
		private void txtMProt_TextChanged(object sender, EventArgs e)
		{
			lblErrMsg.Text = "";
		}

		private void txtExchCliId_TextChanged(object sender, EventArgs e)
		{
			lblErrMsg.Text = "";
		}

		private void cboTerms_SelectedIndexChanged(object sender, EventArgs e)
		{
			lblErrMsg.Text = "";
		}

		private void txtMFQty_TextChanged(object sender, EventArgs e)
		{
			lblErrMsg.Text = "";
		}

		private void cboOC_SelectedIndexChanged(object sender, EventArgs e)
		{
			lblErrMsg.Text = "";
		}

		private void cboUV_SelectedIndexChanged(object sender, EventArgs e)
		{
			lblErrMsg.Text = "";
		}

		private void txtExpDt_TextChanged(object sender, EventArgs e)
		{
			lblErrMsg.Text = "";
			if (btnHold.Enabled)
			{
				btnHold.Enabled = false;
				if (clsVariables.gstrOrganisation == "AXIS" || clsVariables.gstrOrganisation == "SBI")
				{
					clsBALCommon.gobjclsFunction.enable_disablePassword(ref lblPassword, ref txtPassword, enableFlg: false, clearFlg: true);
				}
				base.AcceptButton = btnBuy;
			}
		}

		private void txtStkPrc_TextChanged(object sender, EventArgs e)
		{
			lblErrMsg.Text = "";
			if (btnHold.Enabled)
			{
				btnHold.Enabled = false;
				if (clsVariables.gstrOrganisation == "AXIS" || clsVariables.gstrOrganisation == "SBI")
				{
					clsBALCommon.gobjclsFunction.enable_disablePassword(ref lblPassword, ref txtPassword, enableFlg: false, clearFlg: true);
				}
				base.AcceptButton = btnBuy;
			}
		}

		private void cboOptType_SelectedIndexChanged(object sender, EventArgs e)
		{
			lblErrMsg.Text = "";
			if (btnHold.Enabled)
			{
				btnHold.Enabled = false;
				if (clsVariables.gstrOrganisation == "AXIS" || clsVariables.gstrOrganisation == "SBI")
				{
					clsBALCommon.gobjclsFunction.enable_disablePassword(ref lblPassword, ref txtPassword, enableFlg: false, clearFlg: true);
				}
				base.AcceptButton = btnBuy;
			}
		}

		private void txtTrgrPrice_TextChanged(object sender, EventArgs e)
		{
			lblErrMsg.Text = "";
			if (btnHold.Enabled)
			{
				btnHold.Enabled = false;
				if (clsVariables.gstrOrganisation == "AXIS" || clsVariables.gstrOrganisation == "SBI")
				{
					clsBALCommon.gobjclsFunction.enable_disablePassword(ref lblPassword, ref txtPassword, enableFlg: false, clearFlg: true);
				}
				base.AcceptButton = btnBuy;
			}
		}

		private void txtClientId_TextChanged_1(object sender, EventArgs e)
		{
			lblErrMsg.Text = "";
			if (btnHold.Enabled)
			{
				btnHold.Enabled = false;
				if (clsVariables.gstrOrganisation == "AXIS" || clsVariables.gstrOrganisation == "SBI")
				{
					clsBALCommon.gobjclsFunction.enable_disablePassword(ref lblPassword, ref txtPassword, enableFlg: false, clearFlg: true);
				}
				base.AcceptButton = btnBuy;
			}
		}

		private void txtCustID_TextChanged(object sender, EventArgs e)
		{
			lblErrMsg.Text = "";
		}

		private void cboBankDetails_SelectedIndexChanged(object sender, EventArgs e)
		{
		}

		private void txtRemark_TextChanged(object sender, EventArgs e)
		{
			lblErrMsg.Text = "";
		}

		/// <summary>
		/// The UPI id field is shown and enabled only for "UPI Transfer" and is hidden for any
		/// other mode.
		/// </summary>
		private void cboTransferMode_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (cboTransferMode.Text == "UPI Transfer")
			{
				lblUpiId.Enabled = true;
				lblUpiId.Visible = true;
				txtUpiId.Enabled = true;
				txtUpiId.Visible = true;
			}
			else
			{
				lblUpiId.Enabled = false;
				lblUpiId.Visible = false;
				txtUpiId.Enabled = false;
				txtUpiId.Visible = false;
			}
			// The bank fields are shown and enabled whatever mode is selected.
			lblBankName.Enabled = true;
			lblBankName.Visible = true;
			lblBankxDetals.Enabled = true;
			lblBankxDetals.Visible = true;
			cboBankDetails.Enabled = true;
			cboBankDetails.Visible = true;
			cboBankName.Enabled = true;
			cboBankName.Visible = true;
		}
		/// <summary>
		/// Sends two bank/DP requests for the client and, when gbUpiPaymentMethod2 is set, a UPI
		/// request. The replies arrive elsewhere and are tracked through the three done flags reset
		/// here.
		/// </summary>
		public void Populate_BankDp_Details_tcp()
		{
			// When called off the UI thread, this invokes PopulateClientBankDPDetails rather than
			// this method again.
			if (base.InvokeRequired)
			{
				Invoke(new PopulateBankDpDetails(PopulateClientBankDPDetails));
				return;
			}
			string clientId = txtClientId.Text.Trim();
			try
			{
				if (clientId.Length == 0)
				{
					lblErrMsg.Text = " Client can not be blank";
					txtClientId.Focus();
				}
				string exchange = string.Empty;
				string segment = string.Empty;
				InteractiveStructure.INT_OWS_CLIENT_BANK_DP_REQ bankDpRequest = default(InteractiveStructure.INT_OWS_CLIENT_BANK_DP_REQ);
				// The flags are cleared before sending, so a flag left over from an earlier
				// request cannot be read as done for this one.
				clsVariables.gblnOWSCliBankDone = false;
				clsVariables.gblnOWSCliDPDone = false;
				clsVariables.gblnOWSCliUPIDone = false;
				bankDpRequest.IntReqHeader.MsgLength = (short)Marshal.SizeOf(bankDpRequest);
				bankDpRequest.IntReqHeader.InternalTransCode = -2300;
				bankDpRequest.IntReqHeader.UserIdOrLogPktId = Convert.ToInt32(clsBALCommon.gobjclsLogin.UserId);
				bankDpRequest.IntReqHeader.UserTypeOrLogInfoType = Convert.ToString(clsBALCommon.gobjclsLogin.UserType).ToCharArray();
				// Only EQUITY gives segment "E". Every other instrument sends a blank segment
				// padded to one character.
				segment = (cboInstrument.Text == "EQUITY") ? "E" : string.Empty;
				exchange = cboExchange.Text;
				bankDpRequest.IntReqHeader.SeqNo = 50065;
				bankDpRequest.IntReqHeader.ExcgId = exchange.PadRight(6).ToCharArray();
				bankDpRequest.IntReqHeader.Segment = segment.PadRight(1).ToCharArray();
				bankDpRequest.ClientId = clientId.Trim().PadRight(12).ToCharArray();
				bankDpRequest.Twiddle();
				byte[] buffer = clsBALCommon.RawSerialize(bankDpRequest);
				clsMain.gobjFrmMdi.SendDataToOrs(buffer);
				exchange = string.Empty;
				segment = string.Empty;
				// Reuses the struct for the -2303 request with sequence 50066, so every header
				// field is set again.
				bankDpRequest.IntReqHeader.MsgLength = (short)Marshal.SizeOf(bankDpRequest);
				bankDpRequest.IntReqHeader.InternalTransCode = -2303;
				bankDpRequest.IntReqHeader.UserIdOrLogPktId = Convert.ToInt32(clsBALCommon.gobjclsLogin.UserId);
				bankDpRequest.IntReqHeader.UserTypeOrLogInfoType = Convert.ToString(clsBALCommon.gobjclsLogin.UserType).ToCharArray();
				if (cboInstrument.Text == "EQUITY")
				{
					segment = "E";
				}
				// Here the exchange is sent only when the combo reads "NSE". Any other exchange
				// goes out blank.
				if ("NSE" == cboExchange.Text)
				{
					exchange = "NSE";
				}
				bankDpRequest.IntReqHeader.SeqNo = 50066;
				bankDpRequest.IntReqHeader.ExcgId = exchange.PadRight(6).ToCharArray();
				bankDpRequest.IntReqHeader.Segment = segment.PadRight(1).ToCharArray();
				bankDpRequest.ClientId = clientId.Trim().PadRight(12).ToCharArray();
				bankDpRequest.Twiddle();
				buffer = clsBALCommon.RawSerialize(bankDpRequest);
				clsMain.gobjFrmMdi.SendDataToOrs(buffer);
				clsVariables.gblnOWSCliUPIDone = false;
				// The UPI request uses the segment and exchange worked out for the second request.
				if (clsVariables.gbUpiPaymentMethod2)
				{
					clsMain.gobjFrmMdi.SendDataToOrs(clsFunctions.GetRequestForUPI(clientId, segment, exchange));
				}
			}
			catch (Exception ex)
			{
				clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.TRADING_DESKTOP_UI, "frmOrderEntryDrv", "Populate_BankDp_Details_tcp", ex, string.Empty, clsConstantsEnums.EnumCriticality.ERROR, clsConstantsEnums.EnumRespOutputColor.RED, string.Empty, clsConstantsEnums.EnumRequestType.ONLINE_REQUEST);
			}
		}
	}
}
