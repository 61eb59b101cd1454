/*
 * Fills and wires the derivatives order-entry form. SubscribeEvents and UnSubscribeEvents attach
 * and detach the socket-layer response handlers and the progress handler, so the two calls need to
 * be paired. The two NSE response handlers move themselves onto the UI thread, decode the reply in
 * the old or new layout, and close the form only when the reply's sequence number matches the one
 * the form is waiting for. The prefill methods load the combo boxes and text fields from user
 * defaults, a market snapshot, a caller-chosen exchange and instrument, or a bulk order.
 */
using System;
using System.Data;
using System.Windows.Forms;


using System.Collections.Generic;
using RaldeVia.MiraVex;
using RaldeVia.BRAVERELComponentLayer.InteractiveLib;
using RaldeVia.BRAVERELComponentLayer.InterLib;
using InteractiveStructure = RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure;
using InterLib = RaldeVia.BRAVERELComponentLayer.InterLib;
namespace EvtaNo.BNCSUI
{
	public partial class frmOrderEntryDrv : System.Windows.Forms.Form
	{

		#region Event Subscription / UnSubscrption
		/// <summary>
		/// Attaches every socket handler only when the socket object exists; the invalid-entry
		/// handler on mobjOrder sits inside the same check. The progress handler is attached either
		/// way. Calling this twice without UnSubscribeEvents in between would run each handler
		/// twice per message.
		/// </summary>
		private void SubscribeEvents()
		{
			try
			{
				if ((mobjMatrixSock != null))
				{
					mobjMatrixSock.TC_INT_LTP_NETPOSITION_RESP += new clsSocketLayer.DataReceivedEventHandler(mobjMatrixSock_TC_INT_LTP_NETPOSITION_RESP);

					mobjMatrixSock.TC_INT_ERROR_RSP_Received += new clsSocketLayer.DataReceivedEventHandler(mobjMatrixSock_TC_INT_ERROR_RSP_Received);
					mobjMatrixSock.TC_INT_DRV_ORDER_ENTRY_RSP_Recieved += new clsSocketLayer.DataReceivedEventHandler(this.mobjMatrixSock_TC_INT_DRV_ORDER_ENTRY_RSP_Recieved);
					mobjMatrixSock.TC_INT_DRV_ORDER_MODIFY_RSP_Recieved += new clsSocketLayer.DataReceivedEventHandler(this.mobjMatrixSock_TC_INT_DRV_ORDER_MODIFY_RSP_Recieved);

					mobjOrder.InvalidOrderEntry += new clsOrderEntry.InvalidEntry(mobjOrder_InvalidOrderEntry);
					mobjMatrixSock.TC_INT_CURR_NSE_OE_RESP_Recieved += new clsSocketLayer.DataReceivedEventHandler(this.mobjMatrixSock_TC_INT_CURR_NSE_OE_RESP_Recieved);
					mobjMatrixSock.TC_INT_CURR_NSE_OM_RESP_Recieved += new clsSocketLayer.DataReceivedEventHandler(this.mobjMatrixSock_TC_INT_CURR_NSE_OM_RESP_Recieved);

					mobjMatrixSock.TC_INT_MARGIN_RESP_Recieved += new clsSocketLayer.DataReceivedEventHandler(this.mobjSocketLayer_TC_INT_MARGIN_RESP_Recieved);
					//Optimization Commands
					mobjMatrixSock.TC_INT_CMD_ORDER_ENTRY_RSP_Recieved += new clsSocketLayer.DataReceivedEventHandler(this.mobjMatrixSock_TC_INT_CMD_ORDER_ENTRY_RSP_Recieved);
					mobjMatrixSock.TC_INT_CMD_ORDER_MODIFY_RSP_Recieved += new clsSocketLayer.DataReceivedEventHandler(this.mobjMatrixSock_TC_INT_CMD_ORDER_MODIFY_RSP_Recieved);

					mobjMatrixSock.TC_INT_DRV_OFFLINE_ORDER_ENTRY_RSP_Received += new clsSocketLayer.DataReceivedEventHandler(mobjSocketLayer_TC_INT_DRV_OFFLINE_ORDER_ENTRY_RSP_Received);
					mobjMatrixSock.TC_INT_DRV_OFFLINE_ORDER_MODIFY_RSP_Received += new clsSocketLayer.DataReceivedEventHandler(mobjSocketLayer_TC_INT_DRV_OFFLINE_ORDER_MODIFY_RSP_Received);
					mobjMatrixSock.TC_INT_CDX_OFFLINE_ORDER_ENTRY_RSP_Received += new clsSocketLayer.DataReceivedEventHandler(mobjSocketLayer_TC_INT_CDX_OFFLINE_ORDER_ENTRY_RSP_Received);
					mobjMatrixSock.TC_INT_CDX_OFFLINE_ORDER_MODIFY_RSP_Received += new clsSocketLayer.DataReceivedEventHandler(mobjSocketLayer_TC_INT_CDX_OFFLINE_ORDER_MODIFY_RSP_Received);

					mobjMatrixSock.TC_INT_DRV_ORDERS_RESP_Received += new clsSocketLayer.DataReceivedEventHandler(mobjSocketLayer_TC_INT_DRV_ORDERS_RESP_Received);
					mobjMatrixSock.TC_INT_CDX_ORDERS_RESP_Received += new clsSocketLayer.DataReceivedEventHandler(mobjSocketLayer_TC_INT_CDX_ORDERS_RESP_Received);
				}
				// Runs outside the socket null check, so progress updates are handled even without
				// a socket.
				apiRespProgress.ProgressChanged += ApiRespProgress_ProgressChanged;
			}
			catch (Exception ex)
			{
				clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.MESSAGE_LOG, "frmOrderEntryDrv", "frmOrderEntryDrv_SubscribeEvents", ex);
			}
		}





		#region "NSE ORDER ENTRY"


		/// <summary>
		/// Handles an order-modify reply. Replies for other sequence numbers are only logged and
		/// leave the form open and the response timer running.
		/// </summary>
		private void mobjMatrixSock_TC_INT_CURR_NSE_OM_RESP_Recieved(byte[] data)
		{
			try
			{
				// Socket events can arrive on a non-UI thread. Invoke runs this same method again,
				// synchronously, on the UI thread, where InvokeRequired is false and the else
				// branch runs.
				if (this.InvokeRequired == true)
				{
					this.Invoke(new clsSocketLayer.DataReceivedEventHandler(mobjMatrixSock_TC_INT_CURR_NSE_OM_RESP_Recieved), new object[] { data });
					return;
				}
				else
				{
					// The global oldORS flag picks the byte layout used to decode the reply. Only
					// a value of exactly 1 selects the old layout.
					if (clsVariables.oldORS == 1)
					{
						InteractiveStructure.OE_RESPONSE_OLD gstOeRespVar;
						gstOeRespVar = InterLib.StructureFactory<InteractiveStructure.OE_RESPONSE_OLD>.GetStructure(data);
						gstOeRespVar.Twiddle();
						clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.MESSAGE_LOG, "frmOrderEntryDrv:mobjMatrixSock_TC_INT_CURR_NSE_OM_RESP_Recieved", clsBALCommon.gobjclsFunction.StructureToString(gstOeRespVar));


						// Matches the reply to this form's request through the header sequence
						// number. On a match the timeout timer is stopped before the labels are
						// cleared and the form is unloaded, so the timer cannot fire against a
						// closed form.
						if (clsVariables.SeqNoForDrv == gstOeRespVar.IntRespHeader.SeqNo)
						{
							tmrResp.Stop();
							lblErrMsg.Text = string.Empty;
							lblPriceFreezeErrMsg.Text = string.Empty;
							this.unloadForm();
						}
					}
					else
					{
						InteractiveStructure.OE_RESPONSE gstOeRespVar;
						gstOeRespVar = InterLib.StructureFactory<InteractiveStructure.OE_RESPONSE>.GetStructure(data);
						gstOeRespVar.Twiddle();
						clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.MESSAGE_LOG, "frmOrderEntryDrv:mobjMatrixSock_TC_INT_CURR_NSE_OM_RESP_Recieved", clsBALCommon.gobjclsFunction.StructureToString(gstOeRespVar));
						if (clsVariables.SeqNoForDrv == gstOeRespVar.IntRespHeader.SeqNo)
						{
							tmrResp.Stop();
							lblErrMsg.Text = string.Empty;
							lblPriceFreezeErrMsg.Text = string.Empty;
							this.unloadForm();
						}
					}
				}
			}
			catch (Exception exc)
			{
				clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.MESSAGE_LOG, "frmOrderEntryDrv", "mobjMatrixSock_TC_INT_CURR_NSE_OM_RESP_Recieved", exc);
			}
		}
		/// <summary>
		/// Handles an order-entry reply in the same way as the modify handler above: marshal to the
		/// UI thread, decode according to oldORS, log, and unload only on a sequence-number match.
		/// </summary>
		private void mobjMatrixSock_TC_INT_CURR_NSE_OE_RESP_Recieved(byte[] data)
		{
			try
			{
				if (this.InvokeRequired == true)
				{
					this.Invoke(new clsSocketLayer.DataReceivedEventHandler(mobjMatrixSock_TC_INT_CURR_NSE_OE_RESP_Recieved), new object[] { data });
					return;
				}
				else
				{
					if (clsVariables.oldORS == 1)
					{
						InteractiveStructure.OE_RESPONSE_OLD gstOeRespVar;
						gstOeRespVar = InterLib.StructureFactory<InteractiveStructure.OE_RESPONSE_OLD>.GetStructure(data);
						gstOeRespVar.Twiddle();
						clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.MESSAGE_LOG, "frmOrderEntryDrv:mobjMatrixSock_TC_INT_CURR_NSE_OE_RESP_Recieved", clsBALCommon.gobjclsFunction.StructureToString(gstOeRespVar));

						if (clsVariables.SeqNoForDrv == gstOeRespVar.IntRespHeader.SeqNo)
						{
							tmrResp.Stop();
							lblErrMsg.Text = string.Empty;
							lblPriceFreezeErrMsg.Text = string.Empty;
							this.unloadForm();
						}
					}
					else
					{
						InteractiveStructure.OE_RESPONSE gstOeRespVar;
						gstOeRespVar = InterLib.StructureFactory<InteractiveStructure.OE_RESPONSE>.GetStructure(data);
						gstOeRespVar.Twiddle();
						clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.MESSAGE_LOG, "frmOrderEntryDrv:mobjMatrixSock_TC_INT_CURR_NSE_OE_RESP_Recieved", clsBALCommon.gobjclsFunction.StructureToString(gstOeRespVar));
						if (clsVariables.SeqNoForDrv == gstOeRespVar.IntRespHeader.SeqNo)
						{
							tmrResp.Stop();
							lblErrMsg.Text = string.Empty;
							lblPriceFreezeErrMsg.Text = string.Empty;
							this.unloadForm();
						}
					}
				}
			}
			catch (Exception exc)
			{
				clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.MESSAGE_LOG, "frmOrderEntryDrv", "mobjMatrixSock_TC_INT_CURR_NSE_OE_RESP_Recieved", exc);
			}
		}

		/// <summary>
		/// Removes each handler that SubscribeEvents added. Removing with a new delegate instance
		/// works because delegates compare equal on target and method.
		/// </summary>
		private void UnSubscribeEvents()
		{
			try
			{
				if ((mobjMatrixSock != null))
				{
					mobjMatrixSock.TC_INT_LTP_NETPOSITION_RESP -= new clsSocketLayer.DataReceivedEventHandler(mobjMatrixSock_TC_INT_LTP_NETPOSITION_RESP);
					mobjMatrixSock.TC_INT_ERROR_RSP_Received -= new clsSocketLayer.DataReceivedEventHandler(mobjMatrixSock_TC_INT_ERROR_RSP_Received);
					mobjMatrixSock.TC_INT_DRV_ORDER_ENTRY_RSP_Recieved -= new clsSocketLayer.DataReceivedEventHandler(this.mobjMatrixSock_TC_INT_DRV_ORDER_ENTRY_RSP_Recieved);
					mobjMatrixSock.TC_INT_DRV_ORDER_MODIFY_RSP_Recieved -= new clsSocketLayer.DataReceivedEventHandler(this.mobjMatrixSock_TC_INT_DRV_ORDER_MODIFY_RSP_Recieved);

					mobjOrder.InvalidOrderEntry -= new clsOrderEntry.InvalidEntry(mobjOrder_InvalidOrderEntry);
					//Optimization Commands
					mobjMatrixSock.TC_INT_CMD_ORDER_ENTRY_RSP_Recieved -= new clsSocketLayer.DataReceivedEventHandler(this.mobjMatrixSock_TC_INT_CMD_ORDER_ENTRY_RSP_Recieved);
					mobjMatrixSock.TC_INT_CMD_ORDER_MODIFY_RSP_Recieved -= new clsSocketLayer.DataReceivedEventHandler(this.mobjMatrixSock_TC_INT_CMD_ORDER_MODIFY_RSP_Recieved);
					mobjMatrixSock.TC_INT_CURR_NSE_OE_RESP_Recieved -= new clsSocketLayer.DataReceivedEventHandler(this.mobjMatrixSock_TC_INT_CURR_NSE_OE_RESP_Recieved);
					mobjMatrixSock.TC_INT_CURR_NSE_OM_RESP_Recieved -= new clsSocketLayer.DataReceivedEventHandler(this.mobjMatrixSock_TC_INT_CURR_NSE_OM_RESP_Recieved);


					mobjMatrixSock.TC_INT_MARGIN_RESP_Recieved -= new clsSocketLayer.DataReceivedEventHandler(this.mobjSocketLayer_TC_INT_MARGIN_RESP_Recieved);

					mobjMatrixSock.TC_INT_DRV_OFFLINE_ORDER_ENTRY_RSP_Received -= new clsSocketLayer.DataReceivedEventHandler(mobjSocketLayer_TC_INT_DRV_OFFLINE_ORDER_ENTRY_RSP_Received);
					mobjMatrixSock.TC_INT_DRV_OFFLINE_ORDER_MODIFY_RSP_Received -= new clsSocketLayer.DataReceivedEventHandler(mobjSocketLayer_TC_INT_DRV_OFFLINE_ORDER_MODIFY_RSP_Received);
					mobjMatrixSock.TC_INT_CDX_OFFLINE_ORDER_ENTRY_RSP_Received -= new clsSocketLayer.DataReceivedEventHandler(mobjSocketLayer_TC_INT_CDX_OFFLINE_ORDER_ENTRY_RSP_Received);
					mobjMatrixSock.TC_INT_CDX_OFFLINE_ORDER_MODIFY_RSP_Received -= new clsSocketLayer.DataReceivedEventHandler(mobjSocketLayer_TC_INT_CDX_OFFLINE_ORDER_MODIFY_RSP_Received);

					mobjMatrixSock.TC_INT_DRV_ORDERS_RESP_Received -= new clsSocketLayer.DataReceivedEventHandler(mobjSocketLayer_TC_INT_DRV_ORDERS_RESP_Received);
					mobjMatrixSock.TC_INT_CDX_ORDERS_RESP_Received -= new clsSocketLayer.DataReceivedEventHandler(mobjSocketLayer_TC_INT_CDX_ORDERS_RESP_Received);
				}
				apiRespProgress.ProgressChanged -= ApiRespProgress_ProgressChanged;
			}
			catch (Exception ex)
			{
				clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.MESSAGE_LOG, "frmOrderEntryDrv", "frmOrderEntryDrv_UnSubscribeEvents", ex);
			}
		}
		#endregion SubscribeEvents
		#endregion Event Subscription

		#region Private Functions
		/// <summary>
		/// Applies the user's saved defaults. A closed session forces NSE and locks the exchange
		/// box. Otherwise a non-empty saved exchange is used.
		/// </summary>
		private void SetDefaultValues()
		{
			try
			{
				if ((lblSession.Text == "Close"))
				{
					cboExchange.Text = "NSE";
					cboExchange.Enabled = false;
				}
				else if (!(clsBALCommon.gobjclsVariable.UserExchange == string.Empty))
				{
					cboExchange.Text = clsBALCommon.gobjclsVariable.UserExchange;
				}

				// Client defaults apply only when neither retained-client string is set, so a
				// retained client is not overwritten.
				if ((gsRetainCLient == string.Empty && gsRetainFICLient == string.Empty))
				{
					// The saved Pro/Cli value is set only if the combo box already offers it.
					if (!(clsBALCommon.gobjclsVariable.UserProCli == string.Empty) && cboProCli.Items.Contains(clsBALCommon.gobjclsVariable.UserProCli))
					{
						cboProCli.Text = clsBALCommon.gobjclsVariable.UserProCli;
					}
					// The client id is filled only when the combo now shows the saved Pro/Cli
					// value. If that value was missing from the list, the box keeps its old text
					// and no client id is filled.
					if (!(clsBALCommon.gobjclsVariable.UserClientId == string.Empty) && cboProCli.Text == clsBALCommon.gobjclsVariable.UserProCli)
					{
						txtClientId.Text = clsBALCommon.gobjclsVariable.UserClientId;
					}
				}
			}
			catch (Exception ex)
			{
				clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.MESSAGE_LOG, "frmOrderEntryDrv", "frmOrderEntryDrv_SetDefaultValues", ex);
			}
		}
		/// <summary>
		/// Copies a market snapshot into the order fields. Some fields are null-checked first.
		/// Exchange, instrument, security, quantity and client id are assigned as they come.
		/// </summary>
		public void PopulateOrderData(MBPSnapshot mobjOrderSnapshot)
		{
			double optVal = 0;
			string status = string.Empty;

			try
			{
				if (!(mobjOrderSnapshot.VWAP == null))
				{
					txtPrice.Text = mobjOrderSnapshot.VWAP;
				}
				cboExchange.Text = mobjOrderSnapshot.exchID;
				cboInstrument.Text = mobjOrderSnapshot.instrument;

				if (!(mobjOrderSnapshot.expDt1 == null))
				{
					txtExpDt.Text = mobjOrderSnapshot.expDt1;
				}
				txtSecId.Text = mobjOrderSnapshot.security;
				txtQty.Text = mobjOrderSnapshot.cumQty;
				if (!(mobjOrderSnapshot.proCli == null))
				{
					cboProCli.Text = mobjOrderSnapshot.proCli;
				}
				txtClientId.Text = mobjOrderSnapshot.clientId;
				if (!(mobjOrderSnapshot.internalRefId == null))
				{
					// A non-zero reference id is checked against the blotter. If that order's
					// status is "Reported" or "SentFulToExch", the snapshot's own internalRefId is
					// overwritten with "0". For example, "12345" with status "Reported" shows as
					// "0" in txtOINo. Any other status, a zero id, or no blotter keeps the id.
					optVal = clsBALCommon.gobjclsFunction.ConvertToDouble(mobjOrderSnapshot.internalRefId);
					if (optVal != 0)
					{
						if (!(clsMain.gobjFrmMdi.gobjfrmBlotter == null))
						{
							status = clsMain.gobjFrmMdi.gobjfrmBlotter.GetBlotterStatus(optVal);
							if (status == "Reported" || status == "SentFulToExch")
							{
								mobjOrderSnapshot.internalRefId = "0";
							}
						}
					}
					txtOINo.Text = mobjOrderSnapshot.internalRefId;
				}
				if (!(mobjOrderSnapshot.strikePrc == null))
				{
					txtStkPrc.Text = mobjOrderSnapshot.strikePrc;
				}
				if (!(mobjOrderSnapshot.optTyp == null))
				{
					cboOptType.Text = mobjOrderSnapshot.optTyp;
				}


				// After the fields are set, the retained client is reapplied and the Pro/Cli list
				// is rebuilt for the chosen instrument and exchange. "ALL" is then removed so it
				// cannot be chosen on this form.
				checkForRetainClient();
				txtQty.Focus();
				clsBALCommon.gobjclsFunction.InitializeProCli(ref cboProCli, cboInstrument.Text.ToString(), cboExchange.Text);

				if (cboProCli.Items.Contains("ALL"))
					cboProCli.Items.Remove("ALL");
			}
			catch (Exception ex)
			{
				clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.MESSAGE_LOG, "Cum MBP-ORDER  ENTRY", "", ex, "", clsConstantsEnums.EnumCriticality.HIGH);
			}
		}

		/// <summary>
		/// When the HNW flag is exactly "Y", Pro/Cli is locked to CLI and the client id is set to
		/// the logged-in entity id. Any other value leaves the controls unchanged.
		/// </summary>
		private void EnableHNWClient()
		{
			if (clsVariables.gstrHNWClientflg == "Y")
			{
				cboProCli.Enabled = false;
				cboProCli.Text = "CLI";
				txtClientId.Text = clsBALCommon.gobjclsLogin.EntityId;
			}
		}
		/// <summary>
		/// Loads the exchange, buy/sell and instrument lists, then selects NSE only if the loaded
		/// exchanges include it.
		/// </summary>
		public void PopulateData()
		{
			try
			{
				PopulateExchange();
				PopulateBuySell();
				PopulateInstrumentType();
				if (cboExchange.Items.Contains("NSE"))
					cboExchange.Text = "NSE";
			}
			catch (Exception ex)
			{
				clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.MESSAGE_LOG, "frmOrderEntryDrv-PopulateData", "Exception", ex);
			}
		}
		/// <summary>
		/// isValid starts false and is set true if either the exchange or the instrument is found,
		/// so true does not mean both matched. An exception is logged and isValid keeps whatever
		/// value it had reached.
		/// </summary>
		public void SetExchInstrument(string exch, string inst, clsConstantsEnums.EnumOrderSide orderSide, out bool isValid)
		{
			isValid = false;
			try
			{
				// FindStringExact returns -1 when there is no match. In that case the exchange
				// selection is left as it was.
				if (cboExchange.FindStringExact(exch) >= 0)
				{
					cboExchange.SelectedIndex = cboExchange.FindStringExact(exch);
					isValid = true;
				}

				int i = 0;
				// Instrument items are read as DataRowView rows and compared on the DisplayMember
				// column. The loop does not stop at a match, so the last matching row is the one
				// selected.
				for (i = 0; i <= cboInstrument.Items.Count - 1; i++)
				{
					if (((DataRowView)cboInstrument.Items[i])[cboInstrument.DisplayMember].ToString() == inst )
					{
						cboInstrument.SelectedIndex = i;
						cboInstrument.Text = inst;
						isValid = true;
					}
				}
				// When option types are loaded, the first one is picked unless the user has a
				// saved option type.
				if (cboOptType.Items.Count > 0)
				{
					if (clsBALCommon.gobjclsVariable.UserOptionType == string.Empty)
					{
						cboOptType.SelectedIndex = 0;
					}
					else
					{
						cboOptType.Text = clsBALCommon.gobjclsVariable.UserOptionType;
					}
				}
				// The enum's name becomes the buy/sell text, so the names must match the combo
				// entries.
				cboBuySell.Text = orderSide.ToString();
				clsBALCommon.gobjclsFunction.InitializeProCli(ref cboProCli, cboInstrument.Text.ToString(), cboExchange.Text);
				if (cboProCli.Items.Contains("ALL"))
					cboProCli.Items.Remove("ALL");
			}
			catch (Exception ex)
			{
				clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.MESSAGE_LOG, "frmOrderEntryDrv-SetExchInstrument", "", ex);
			}
		}
		/// <summary>
		/// Prefills from a bulk order. It first resets the trailing and leg fields to zero and the
		/// market flag to 'N' so values from an earlier order do not carry over.
		/// </summary>
		public void PopulateDataFromBulkOrder()
		{

			try
			{
				Leg2Price = 0.0;
				TrailPrice = 0.0;
				TrailAmt = 0.0;
				BookProfit = 0.0;
				ATOrderType = 0;
				TrailingOrderRefID = 0.0;
				TrlAtMktFlag = 'N';
				//Populate all the comboboxes
				PopulateData();
				if ((isBulkOrderEntry == true))
				{
					// In bulk mode an EQUITY default instrument is shown as OPTSTK. Any other
					// saved instrument is used as it is.
					if (clsBALCommon.gobjclsVariable.UserInstrument == "EQUITY")
					{
						cboInstrument.Text = "OPTSTK";
					}
					else
					{
						cboInstrument.Text = clsBALCommon.gobjclsVariable.UserInstrument;
					}
				}

				//getting exchange details from bulk order
				if ((mobjOrder.Exchange == "ALL"))
				{
					// An "ALL" exchange on the bulk order selects by value "1" instead of by text.
					cboExchange.SelectedValue = "1";
				}
				else
				{
					cboExchange.Text = mobjOrder.Exchange;
				}
				//checking whether buy or sell
				switch (mobjOrder.BuySellIndicator)
				{
					case 'B':
						cboBuySell.Text = "BUY";
						break;
					case 'S':
						cboBuySell.Text = "SELL";
						break;
					// Any indicator other than 'B' or 'S' falls back to BUY.
					default:
						cboBuySell.Text = "BUY";
						break;
				}

				// The reference number is reset to 0, and then the retained client is reapplied.
				txtOINo.Text = 0.ToString();
				//Retaining the retainClient

				checkForRetainClient();
			}
			catch (Exception ex)
			{
				clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.MESSAGE_LOG, "frmOrderEntryDrv-PopulatedataFromBulkOrder", "Exception", ex);
			}
		}



		#endregion
	}

}
