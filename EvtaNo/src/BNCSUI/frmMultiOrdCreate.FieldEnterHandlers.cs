/*
 * Event handlers for the multiple-order form. Leaving an NSE or BSE order-count field splits that
 * exchange's quantity into a per-order quantity and percentage, rounding down to whole lots from
 * _quantitySnapshot.LotSize unless txtInstrument reads "EQUITY". Other handlers check the seconds
 * part of the time interval, set the from-time from per-exchange offsets when the send exchange
 * changes, select a field's text on entry, confirm closing through a timer, and preview the price
 * increment. lblErrMessage is shared: the interval check and the NSE/BSE percentage handlers write
 * it, and any mouse move over the form clears it. Exceptions are logged under the handler's name
 * rather than shown.
 */
using System;
using System.Windows.Forms;
using RaldeVia.MiraVex;
using RaldeVia.BRAVERELComponentLayer.ExtendedControls;
using Microsoft.VisualBasic;

namespace EvtaNo.BNCSUI
{
    public partial class frmMultiOrdCreate : Form
    {
		

		#region "Event Rutines"

		#region "Panel Quantity Textbox Control Event"

	
		/// <summary>
		/// Runs when the NSE order-count field loses focus and fills the per-order quantity and
		/// percentage fields from it and the NSE quantity.
		/// </summary>
		private void txtPTNoOrdNSE_Leave(object sender, EventArgs e)
		{
			try {
				long lngNSEQty, lngOrders;
				double dblPer;
				long lngMarketLot;
				lngOrders = Convert.ToInt64(clsBALCommon.gobjclsFunction.ConvertToLong(txtPTNoOrdNSE.Text));
				lngNSEQty = clsBALCommon.gobjclsFunction.ConvertToLong(txtPTNseQty.Text);
				// A lot size of zero makes the long divisions below throw DivideByZeroException,
				// which the catch logs, leaving the output fields as they were.
				lngMarketLot = _quantitySnapshot.LotSize;

				// Outside equity, the order count may not exceed the number of whole lots.
				// Example: quantity 1000 with lot 50 gives 20 lots, so 25 orders shows the message
				// with 20, clears the field and returns focus to it.
				if (!string.Equals(txtInstrument.Text, "EQUITY") && txtPTNoOrdNSE.Text != "") {
					// The lot count is divided as longs before conversion, so the message shows
					// only whole lots.
					double dMarketLot = (Convert.ToDouble(lngNSEQty/lngMarketLot));
					if (lngOrders > lngNSEQty / lngMarketLot) {
						clsBALCommon.gobjclsFunction.MessageBoxShow("Number of Orders cannot be more than number of Lots "+ dMarketLot, MessageBoxButtons.OK, MessageBoxIcon.Information);
						txtPTNoOrdNSE.Text = "";
						txtPTNoOrdNSE.Focus();
						return;
					}
				}
				// An emptied count clears both outputs. A zero count or a zero quantity falls to
				// the last branch, which also clears them, so neither division runs.
				if (txtPTNoOrdNSE.Text == "") {
					txtPTOrdNSE.Text = "";
					txtPTPerNSE.Text = "";
				} else if ((lngOrders != 0) && (clsBALCommon.gobjclsFunction.ConvertToInt(txtPTNseQty.Text) != 0)) {
					// The per-order quantity is truncated, so any remainder is not spread across
					// the orders. Example: 1000 split into 3 orders gives 333 each, and the
					// percentage shows 33.30. Other instruments round it down to whole lots.
					long lngOrdQty = (lngNSEQty / lngOrders);
					if (!string.Equals(txtInstrument.Text, "EQUITY")) {
						lngOrdQty = lngOrdQty / lngMarketLot * lngMarketLot;
					}
					txtPTOrdNSE.Text = Convert.ToString(lngOrdQty);
					// The percentage is taken from the rounded per-order quantity, so it can be
					// below 100 divided by the order count.
					dblPer = ((lngOrdQty * 100.0) / lngNSEQty);
					txtPTPerNSE.Text = dblPer.ToString("0.00");
				} else {
					txtPTOrdNSE.Text = "";
					txtPTPerNSE.Text = "";
				}
			} catch (Exception exp) {
				clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.DESKTOP_LOG, string.Empty, "txtPTNoOrdNSE_Leave", exp, string.Empty, clsConstantsEnums.EnumCriticality.Normal,
				clsConstantsEnums.EnumRespOutputColor.Blue, System.DateTime.Now.ToString(), clsConstantsEnums.EnumRequestType.ErrorLogging);
			}
		}

		/// <summary>
		/// Same rules as the NSE handler, applied to the BSE quantity, order-count and output
		/// fields.
		/// </summary>
		private void txtPTNoOrdBSE_Leave(object sender, EventArgs e)
		{
			try {
				long lngBSEQty, lngOrders;
				double dblPer;
				long lngMarketLot;
				lngOrders = Convert.ToInt64(clsBALCommon.gobjclsFunction.ConvertToLong(txtPTNoOrdBSE.Text));
				lngBSEQty = clsBALCommon.gobjclsFunction.ConvertToLong(txtPTBseQty.Text);
				lngMarketLot = _quantitySnapshot.LotSize;

				if (!string.Equals(txtInstrument.Text, "EQUITY") && txtPTNoOrdBSE.Text != "") {
					double dMarketLot = (Convert.ToDouble(lngBSEQty/lngMarketLot));
					if (lngOrders > lngBSEQty / lngMarketLot) {
						clsBALCommon.gobjclsFunction.MessageBoxShow("Number of Orders cannot be more than number of Lots "+ dMarketLot, MessageBoxButtons.OK, MessageBoxIcon.Information);
						txtPTNoOrdBSE.Text = "";
						txtPTNoOrdBSE.Focus();
						return;
					}
				}

				if (txtPTNoOrdBSE.Text == "") {
					txtPTOrdBSE.Text = "";
					txtPTPerBSE.Text = "";
				} else if ((lngOrders != 0) && (clsBALCommon.gobjclsFunction.ConvertToInt(txtPTBseQty.Text) != 0)) {
					long lngOrdQty = (lngBSEQty / lngOrders);
					if (!string.Equals(txtInstrument.Text, "EQUITY")) {
						// Example: 1000 in 3 orders with lot 50 gives 333, rounded down to 6 lots
						// = 300, and the percentage shows 30.00.
						lngOrdQty = lngOrdQty / lngMarketLot * lngMarketLot;
					}
					txtPTOrdBSE.Text = Convert.ToString(lngOrdQty);
					dblPer = ((lngOrdQty * 100.0) / lngBSEQty);
					txtPTPerBSE.Text = dblPer.ToString("0.00");
				} else {
					txtPTOrdBSE.Text = "";
					txtPTPerBSE.Text = "";
				}
			} catch (Exception exp) {
				clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.DESKTOP_LOG, string.Empty, "txtPTNoOrdBSE_Leave", exp, string.Empty, clsConstantsEnums.EnumCriticality.Normal,
				clsConstantsEnums.EnumRespOutputColor.Blue, System.DateTime.Now.ToString(), clsConstantsEnums.EnumRequestType.ErrorLogging);
			}
		}

		/// <summary>
		/// On each edit of the time interval, the text after the position Search_Decimal reports is
		/// read as seconds, and a value that is not a multiple of 15 puts a message in
		/// lblErrMessage.
		/// </summary>
		private void txtPTTimeInt_TextChanged(object sender, EventArgs e)
		{
			try {
				// Empty text, or a -1 result from Search_Decimal, leaves lblErrMessage as it was.
				if (txtPTTimeInt.Text != string.Empty && clsBALCommon.gobjclsFunction.Search_Decimal(txtPTTimeInt.Text) != -1) {
					clsBALCommon.gobjclsFunction.ConvertToDouble(Strings.Mid(txtPTTimeInt.Text, (clsBALCommon.gobjclsFunction.Search_Decimal(txtPTTimeInt.Text) + 1)));
					// Example: a tail of 20 gives 20 % 15 = 5 and shows the message; 30 or 45
					// clear it.
					if ((clsBALCommon.gobjclsFunction.ConvertToDouble(Strings.Mid(txtPTTimeInt.Text, (clsBALCommon.gobjclsFunction.Search_Decimal(txtPTTimeInt.Text) + 1)))) % 15 != 0) {
						lblErrMessage.Text = "Seconds Should be multiple of 15";
					} else {
						lblErrMessage.Text = "";
					}
				}
			} catch (Exception exp) {
				clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.DESKTOP_LOG, string.Empty, "txtPTTimeInt_TextChanged", exp, string.Empty, clsConstantsEnums.EnumCriticality.Normal,
				clsConstantsEnums.EnumRespOutputColor.Blue, System.DateTime.Now.ToString(), clsConstantsEnums.EnumRequestType.ErrorLogging);
			}
		}

		/// <summary>
		/// When the interval field loses focus, a single trailing 3 after the reported position is
		/// padded to 30 by appending a 0.
		/// </summary>
		private void txtPTTimeInt_Leave(object sender, EventArgs e)
		{
			try {
				if ((clsBALCommon.gobjclsFunction.Search_Decimal(txtPTTimeInt.Text) != -1)) {
					if (clsBALCommon.gobjclsFunction.ConvertToLong(Strings.Mid(txtPTTimeInt.Text, (clsBALCommon.gobjclsFunction.Search_Decimal(txtPTTimeInt.Text) + 1), 1)) == 3) {
						// Mid asks for two characters; getting fewer means the 3 is the last
						// character, so only then is the 0 added.
						if (Strings.Len(Strings.Mid(txtPTTimeInt.Text, (clsBALCommon.gobjclsFunction.Search_Decimal(txtPTTimeInt.Text) + 1), 2)) < 2) {
							txtPTTimeInt.Text += Convert.ToString(0);
						}
					}
				}
			} catch (Exception exp) {
				clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.DESKTOP_LOG, string.Empty, "txtPTTimeInt_Leave", exp, string.Empty, clsConstantsEnums.EnumCriticality.Normal,
				clsConstantsEnums.EnumRespOutputColor.Blue, System.DateTime.Now.ToString(), clsConstantsEnums.EnumRequestType.ErrorLogging);
			}
		}


		private void frmMultiOrdCreate_MouseMove(object sender, MouseEventArgs e)
		{
			// Any mouse movement over the form clears the interval or validation message.
			lblErrMessage.Text = "";
		}
		

		/// <summary>
		/// Editing the NSE percentage discards generated order details, and clears the error label
		/// only when Search_Decimal returns -1.
		/// </summary>
		private void txtPTNsePer_TextChanged(object sender, EventArgs e)
		{
			// Called before the try, so an exception from it is not caught by this handler's
			// catch.
			EraseOrderDetails();
			try {
				if (txtPTNsePer.Text != string.Empty) {
					if ((clsBALCommon.gobjclsFunction.Search_Decimal(txtPTNsePer.Text) != -1)) {
						clsBALCommon.gobjclsFunction.ConvertToDouble(Strings.Mid(txtPTNsePer.Text, (clsBALCommon.gobjclsFunction.Search_Decimal(txtPTNsePer.Text) + 1)));
					} else {
						lblErrMessage.Text = "";
					}
				}
			} catch (Exception exp) {
				clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.DESKTOP_LOG, string.Empty, "txtPTNsePer_TextChanged", exp, string.Empty, clsConstantsEnums.EnumCriticality.Normal,
				clsConstantsEnums.EnumRespOutputColor.Blue, System.DateTime.Now.ToString(), clsConstantsEnums.EnumRequestType.ErrorLogging);
			}
		}
		/// <summary>
		/// Mirror of the NSE percentage handler for the BSE field.
		/// </summary>
		private void txtPTBsePer_TextChanged(object sender, EventArgs e)
		{
			EraseOrderDetails();
			try {
				if (txtPTBsePer.Text != string.Empty) {
					if ((clsBALCommon.gobjclsFunction.Search_Decimal(txtPTBsePer.Text) != -1)) {
						clsBALCommon.gobjclsFunction.ConvertToDouble(Strings.Mid(txtPTBsePer.Text, (clsBALCommon.gobjclsFunction.Search_Decimal(txtPTBsePer.Text) + 1)));
					} else {
						lblErrMessage.Text = "";
					}
				}
			} catch (Exception exp) {
				clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.DESKTOP_LOG, string.Empty, "txtPTBsePer_TextChanged", exp, string.Empty, clsConstantsEnums.EnumCriticality.Normal, clsConstantsEnums.EnumRespOutputColor.Blue,
				System.DateTime.Now.ToString(), clsConstantsEnums.EnumRequestType.ErrorLogging);
			}
		}
		#endregion

		//added to set the time
		private void cboVTExchForSend_SelectedIndexChanged(object sender, EventArgs e)
		{
			// Changing the exchange after Send was enabled disables Send and calls ClearRows, so
			// rows from the old exchange cannot be sent.
			if (btnSend.Enabled) {
				btnSend.Enabled = false;
				ClearRows();
			}

			var dtTestTime = new DateTime();
			var dtCurTime = new DateTime();
			// Both start at the current time, so a case that matches no offset below leaves the
			// from-time at now.
			dtTestTime = DateTime.Now;
			dtCurTime = DateTime.Now;

			// In every branch the reference price is reset to the first entry. Offset slots used:
			// 0 for NSE equity, 1 for NSE futures or options, 4 for BSE equity, 5 for BSE futures
			// or options.
			if ((!string.Equals(cboVTExchForSend.Text, "NSE"))) {
				cboVTReferencePrice.SelectedIndex = 0;

				// For ALL, the offset follows the user's default exchange and user instrument
				// rather than txtInstrument.
				if (string.Equals(cboVTExchForSend.Text, "ALL")) {
					if (clsBALCommon.gobjclsVariable.DefaultExchange == "NSE" && clsBALCommon.gobjclsVariable.UserInstrument == "EQUITY") {
						dtCurTime = dtTestTime.AddSeconds(clsVariables.ExchUserDetail[0].ExchOffset);
					} else if (clsBALCommon.gobjclsVariable.DefaultExchange == "NSE") {
						if ((clsBALCommon.gobjclsVariable.coll_FUTURES[clsBALCommon.gobjclsVariable.UserInstrument.Trim()]) || (clsBALCommon.gobjclsVariable.coll_OPTIONS[clsBALCommon.gobjclsVariable.UserInstrument.Trim()])) {
							dtCurTime = dtTestTime.AddSeconds(clsVariables.ExchUserDetail[1].ExchOffset);
						}
					} else if (clsBALCommon.gobjclsVariable.DefaultExchange == "BSE" && clsBALCommon.gobjclsVariable.UserInstrument == "EQUITY") {
						dtCurTime = dtTestTime.AddSeconds(clsVariables.ExchUserDetail[4].ExchOffset);
					} else if (clsBALCommon.gobjclsVariable.DefaultExchange == "BSE") {
						if ((clsBALCommon.gobjclsVariable.coll_FUTURES[clsBALCommon.gobjclsVariable.UserInstrument.Trim()]) || (clsBALCommon.gobjclsVariable.coll_OPTIONS[clsBALCommon.gobjclsVariable.UserInstrument.Trim()])) {
							dtCurTime = dtTestTime.AddSeconds(clsVariables.ExchUserDetail[5].ExchOffset);
						}
					}

					dtpVTFromTimeSheet.Value = dtCurTime;
				}
				// For BSE, the offset follows txtInstrument, and the handler returns once the
				// from-time is set. Exchange values other than ALL, BSE and NSE only reset the
				// reference price.
				if (string.Equals(cboVTExchForSend.Text, "BSE")) {
					if (string.Equals(cboVTExchForSend.Text, "BSE") && string.Equals(txtInstrument.Text, "EQUITY")) {
						dtCurTime = dtTestTime.AddSeconds(clsVariables.ExchUserDetail[4].ExchOffset);
					} else if (string.Equals(cboVTExchForSend.Text, "BSE")) {
						if ((clsBALCommon.gobjclsVariable.coll_FUTURES[txtInstrument.Text.Trim()]) || (clsBALCommon.gobjclsVariable.coll_OPTIONS[txtInstrument.Text.Trim()])) {
							dtCurTime = dtTestTime.AddSeconds(clsVariables.ExchUserDetail[5].ExchOffset);
						}
					}
					dtpVTFromTimeSheet.Value = dtCurTime;
					return;
				}

			} else if (string.Equals(cboVTExchForSend.Text, "NSE")) {
				// For NSE, the offset follows txtInstrument, as in the BSE branch.
				cboVTReferencePrice.SelectedIndex = 0;
				if (string.Equals(cboVTExchForSend.Text, "NSE")) {
					if (string.Equals(cboVTExchForSend.Text, "NSE") && string.Equals(txtInstrument.Text, "EQUITY")) {
						dtCurTime = dtTestTime.AddSeconds(clsVariables.ExchUserDetail[0].ExchOffset);
					} else if (string.Equals(cboVTExchForSend.Text, "NSE")) {
						if ((clsBALCommon.gobjclsVariable.coll_FUTURES[txtInstrument.Text.Trim()]) || (clsBALCommon.gobjclsVariable.coll_OPTIONS[txtInstrument.Text.Trim()])) {
							dtCurTime = dtTestTime.AddSeconds(clsVariables.ExchUserDetail[1].ExchOffset);
						}
					}
					dtpVTFromTimeSheet.Value = dtCurTime;
				}
			}
		}

		/// <summary>
		/// Each of these Enter handlers selects the field's whole text, so typing replaces the
		/// value instead of inserting into it.
		/// </summary>
		private void txtPrice_Enter(object sender, EventArgs e)
		{
			txtPrice.SelectAll();
		}

		private void txtPMKTProt_Enter(object sender, EventArgs e)
		{
			txtPMKTProt.SelectAll();
		}

		private void txtPLimitPrice_Enter(object sender, EventArgs e)
		{
			txtPLimitPrice.SelectAll();
		}

		private void txtInc_Enter(object sender, EventArgs e)
		{
			txtInc.SelectAll();
		}

		private void txtDec_Enter(object sender, EventArgs e)
		{
			txtDec.SelectAll();
		}

		private void txtOrdQty_Enter(object sender, EventArgs e)
		{
			txtOrdQty.SelectAll();
		}

		private void txtQtyPer_Enter(object sender, EventArgs e)
		{
			txtQtyPer.SelectAll();
		}

		private void txtNoOfOrders_Enter(object sender, EventArgs e)
		{
			txtNoOfOrders.SelectAll();
		}

		private void txtPQMKTProt_Enter(object sender, EventArgs e)
		{
			txtPQMKTProt.SelectAll();
		}

		private void txtPQPrice_Enter(object sender, EventArgs e)
		{
			txtPQPrice.SelectAll();
		}

		private void txtPQLimitPrice_Enter(object sender, EventArgs e)
		{
			txtPQLimitPrice.SelectAll();
		}

		private void txtPQPriceInc_Enter(object sender, EventArgs e)
		{
			txtPQPriceInc.SelectAll();
		}

		private void txtPQPriceDec_Enter(object sender, EventArgs e)
		{
			txtPQPriceDec.SelectAll();
		}

		private void txtPQOrdQty_Enter(object sender, EventArgs e)
		{
			txtPQOrdQty.SelectAll();
		}

		private void txtPQQtyPer_Enter(object sender, EventArgs e)
		{
			txtPQQtyPer.SelectAll();
		}

		private void txtPQInc_Enter(object sender, EventArgs e)
		{
			txtPQInc.SelectAll();
		}

		private void txtPQDec_Enter(object sender, EventArgs e)
		{
			txtPQDec.SelectAll();
		}

		private void txtPQNoOfOrders_Enter(object sender, EventArgs e)
		{
			txtPQNoOfOrders.SelectAll();
		}

		private void txtPTNseQty_Enter(object sender, EventArgs e)
		{
			txtPTNseQty.SelectAll();
		}

		private void txtPTBseQty_Enter(object sender, EventArgs e)
		{
			txtPTBseQty.SelectAll();
		}

		private void txtPTNsePer_Enter(object sender, EventArgs e)
		{
			txtPTNsePer.SelectAll();
		}

		private void txtPTBsePer_Enter(object sender, EventArgs e)
		{
			txtPTBsePer.SelectAll();
		}

		private void txtPTMProt_Enter(object sender, EventArgs e)
		{
			txtPTMProt.SelectAll();
		}

		private void txtPTPrice_Enter(object sender, EventArgs e)
		{
			txtPTPrice.SelectAll();
		}

		private void txtPTLmtPrice_Enter(object sender, EventArgs e)
		{
			txtPTLmtPrice.SelectAll();
		}

		private void txtPTTimeInt_Enter(object sender, EventArgs e)
		{
			txtPTTimeInt.SelectAll();
		}

		private void txtPTOrdNSE_Enter(object sender, EventArgs e)
		{
			txtPTOrdNSE.SelectAll();
		}

		private void txtPTPerNSE_Enter(object sender, EventArgs e)
		{
			txtPTPerNSE.SelectAll();
		}

		private void txtPTNoOrdNSE_Enter(object sender, EventArgs e)
		{
			txtPTNoOrdNSE.SelectAll();
		}

		private void txtPTOrdBSE_Enter(object sender, EventArgs e)
		{
			txtPTOrdBSE.SelectAll();
		}

		private void txtPTPerBSE_Enter(object sender, EventArgs e)
		{
			txtPTPerBSE.SelectAll();
		}

		private void txtPTNoOrdBSE_Enter(object sender, EventArgs e)
		{
			txtPTNoOrdBSE.SelectAll();
		}

		private void txtVTIncQuntity_Enter(object sender, EventArgs e)
		{
			txtVTIncQuntity.SelectAll();
		}

		private void txtVTLimitPrice_Enter(object sender, EventArgs e)
		{
			txtVTLimitPrice.SelectAll();
		}

		private void txtVTMProt_Enter(object sender, EventArgs e)
		{
			txtVTMProt.SelectAll();
		}

		private void txtVTIntMin_Enter(object sender, EventArgs e)
		{
			txtVTIntMin.SelectAll();
		}

		/// <summary>
		/// Each tick prompts to close while btnClose is disabled, and stops the timer once it is
		/// enabled.
		/// </summary>
		private void tmrUnload_Tick(object sender, EventArgs e)
		{
			try {
				if (!btnClose.Enabled) {
					// The timer is stopped before the modal prompt, because a Windows Forms timer
					// keeps ticking inside the dialog's message loop and would raise repeated
					// prompts.
					timerFormUnload.Enabled = (false);
					// A result of 0 returns with the timer off and Close still disabled. Any other
					// result re-enables both, so the next tick takes the else branch and stops the
					// timer.
					if (clsBALCommon.gobjclsFunction.MessageBoxShowReturn("Do you want to Unload Generate Multiple Orders Screen? ", MessageBoxIcon.Question) == 0) {
						return;
					} else {
						timerFormUnload.Enabled = (true);
						btnClose.Enabled = (true);
					}
				} else {
					timerFormUnload.Enabled = (false);
				}
			} catch (Exception exp) {
				clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.DESKTOP_LOG, string.Empty, " frmMultiOrdcreate : tmrUnload_Tick", exp, string.Empty, clsConstantsEnums.EnumCriticality.Normal,
				clsConstantsEnums.EnumRespOutputColor.Blue, System.DateTime.Now.ToString(), clsConstantsEnums.EnumRequestType.ErrorLogging);
			}
		}

		/// <summary>
		/// When the increment field loses focus, it and the decrement field are made exclusive, and
		/// a preview of the increment is shown against txtPQPrice.
		/// </summary>
		private void txtPQPriceInc_Leave(object sender, EventArgs e)
		{
			
			double dblVal = 0;
			try {
				// for radio price
				if (txtPQPriceInc.Text == "") {
					// An empty increment re-enables the decrement field. A non-empty one clears
					// and disables it.
					txtPQPriceDec.Enabled = (true);
					lblPQPricePerVal.Text = "";
				} else {
					txtPQPriceDec.Text = "";
					txtPQPriceDec.Enabled = (false);
					// The preview label is cleared first, so a zero increment or a missing or zero
					// price leaves it blank rather than stale.
					lblPQPricePerVal.Text = "";
					if (rdbPQPriceVal.Checked) {
						// In value mode, the increment is shown as a percent of the price.
						// Example: increment 5 on price 200 shows 2.50%.
						if ((clsBALCommon.gobjclsFunction.ConvertToDouble(txtPQPriceInc.Text) != 0) && ((string.IsNullOrEmpty((txtPQPrice.Text)) == false)) && (clsBALCommon.gobjclsFunction.ConvertToDouble(txtPQPrice.Text) != 0)) {
							dblVal = (clsBALCommon.gobjclsFunction.ConvertToDouble(txtPQPriceInc.Text) * 100.0) / clsBALCommon.gobjclsFunction.ConvertToDouble(txtPQPrice.Text);
							lblPQPricePerVal.Text = (dblVal.ToString("0.00") + "%");
						}
					}
					// for radio percentage
					if (rdbPQPricePercent.Checked) {
						// In percent mode, the increment is shown as an amount of the price.
						// Example: 5 on price 200 shows 10.00.
						if ((clsBALCommon.gobjclsFunction.ConvertToDouble(txtPQPriceInc.Text) != 0) && ((string.IsNullOrEmpty((txtPQPrice.Text)) == false)) && (clsBALCommon.gobjclsFunction.ConvertToDouble(txtPQPrice.Text) != 0)) {
							dblVal = (clsBALCommon.gobjclsFunction.ConvertToDouble(txtPQPriceInc.Text) * clsBALCommon.gobjclsFunction.ConvertToDouble(txtPQPrice.Text)) / 100.0;
							lblPQPricePerVal.Text = dblVal.ToString("0.00");
						}
					}
				}
			} catch (Exception exp) {
				clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.DESKTOP_LOG, string.Empty, " frmMultiOrdcreate : txtPQPriceInc_Leave", exp, string.Empty, clsConstantsEnums.EnumCriticality.Normal,
				clsConstantsEnums.EnumRespOutputColor.Blue, System.DateTime.Now.ToString(), clsConstantsEnums.EnumRequestType.ErrorLogging);
			}
		}

		#endregion
	}
}
