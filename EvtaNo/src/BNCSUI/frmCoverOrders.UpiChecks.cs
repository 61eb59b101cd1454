/*
 * Polls a UPI transaction's status on each timer tick and updates the error label. Once the status
 * is final it stops the timer and unlocks the UPI and hold controls, and on success it also stores
 * the typed UPI id against the client and bank. A progress callback applies the same unlock rule
 * to status updates pushed to it. A link click opens a single brokerage-details window filled from
 * the order fields, and Dispose releases the designer components. The tick reads
 * upiStatusCheck.upi and counts its calls in upiStatusCheck.checks.
 */
using System;
using System.Windows.Forms;
using RaldeVia.MiraVex;
using RaldeVia.DrataVex.BcastLib;
using TraderWorkstation.Forms;


namespace EvtaNo.BNCSUI
{
	public partial class frmCoverOrders : System.Windows.Forms.Form
	{
		private void tmrUpiChecks_Tick(object sender, EventArgs e)
		{
			try
			{
				// The counter goes up before the request, so the first tick shows 1 in the
				// in-progress message.
				upiStatusCheck.checks++;
				var oType = string.Empty;
				// For any user type other than the two checked here, oType stays empty and the key
				// ends at the client id.
				if(clsVariables.gstrUserType == clsBALCommon.gobjclsVariable.OPERATOR_SPEEDEX_USER.ToString())
                {
					oType = clsBALCommon.gobjclsVariable.OPERATOR_SPEEDEX_TERMINAL;
				}else if(clsVariables.gstrUserType == 'T'.ToString())
                {
					oType = "TWS";
                }
				// The key joins the current date (dd-MM-yyyy), the login user id, the trimmed
				// client id and the terminal type with no separators, so it is the same for all
				// ticks on one day for the same user and client.
				var uniKeyTrnno = DateTime.Now.ToString("dd-MM-yyyy") + clsBALCommon.gobjclsLogin.UserId + txtClientId.Text.Trim()+oType;



				var statusResp = clsFunctions.ProcessUPIResponse(clsBALCommon.gobjclsFunction.OnlineHoldReqResp(upiStatusCheck.upi, uniKeyTrnno), true, "");

				// A status not handled by any case leaves the label unchanged and the timer
				// running.
				switch (statusResp.status)
				{
					case clsConstantsEnums.enumUpiStatus.Initiated:
						lblErrMsg.Text = string.Format("Transaction in progress...{0}", upiStatusCheck.checks); ;
						// The check is greater-than, so the 31st Initiated tick stops polling; on
						// this path the controls are not re-enabled.
						if (upiStatusCheck.checks > 30)
						{
							lblErrMsg.Text = "Transaction check timeout";
							tmrUpiChecks.Enabled = false;
						}
						break;
					case clsConstantsEnums.enumUpiStatus.Success:

						lblErrMsg.Text = "The transaction has been successful.";

						// The insert runs only when a UPI id was typed. A failed insert is logged
						// and swallowed, so the success message, the unlock and the timer stop
						// still happen.
						if (!string.IsNullOrEmpty(txtUpiId.Text))
						{
							try
							{
								// The bank code comes from a subquery on the bank name; the values
								// are passed in the same order as the @upi, @name, @client and
								// @accNo placeholders.
								string sInsertQry = @"INSERT INTO ENTITY_UPI_DETAILS VALUES( @upi , 'S' ,   (SELECT DISTINCT( BM_BANK_CODE) FROM BANK_MASTER WHERE BM_BANK_NAME = @name ) , @client ,   @accNo )";
								
								clsFunctions.ExecuteReaderMasterParamQuery("tmrUpiChecks_insertUpi", sInsertQry, txtUpiId.Text, cboBankName.Text, txtClientId.Text, cbobankDetails.Text);
								
							}
							catch (Exception ex)
							{
								clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.SPEEDException, "frmAdhocHoldRelease", "tmrUpiChecks_Tick_upi Insertion failed", ex, string.Empty, clsConstantsEnums.EnumCriticality.No, clsConstantsEnums.EnumRespOutputColor.common, string.Empty, clsConstantsEnums.EnumRequestType.MultiSae);
							}
						}
                        EnableDisableforUPI(true);
                        tmrUpiChecks.Enabled = false;
						break;
					case clsConstantsEnums.enumUpiStatus.Failure:
						lblErrMsg.Text = "The transaction has Failed.";
                        EnableDisableforUPI(true);
                        tmrUpiChecks.Enabled = false;

						break;
				}


			}
			catch (Exception ex)
			{
				// Any exception, including one from the status request, ends polling and unlocks
				// the controls so the form is not left locked.
				clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.SPEEDException, "frmAdhocHoldRelease", "tmrUpiChecks_Tick", ex, string.Empty, clsConstantsEnums.EnumCriticality.No, clsConstantsEnums.EnumRespOutputColor.common, string.Empty, clsConstantsEnums.EnumRequestType.MultiSae);
				lblErrMsg.Text = "Unable to check Transaction status.";
                EnableDisableforUPI(true);
                tmrUpiChecks.Enabled = false;
			}
		}
		/// <summary>
		/// Sets the hold button and the UPI, bank, transfer-mode and client inputs together; false
		/// locks them and true unlocks them.
		/// </summary>
		private void EnableDisableforUPI(bool value)
        {
            btnHold.Enabled = value;
            txtUpiId.Enabled = value;
            cboTransferMode.Enabled = value;
            cbobankDetails.Enabled = value;
            cboBankName.Enabled = value;
            txtClientId.Enabled = value;
        }
        /// <summary>
        /// Always shows the pushed message. Success or Failure unlocks the controls, while
        /// Initiated and any other status leave them as they are. This handler does not stop
        /// tmrUpiChecks.
        /// </summary>
        private void ApiRespProgress_ProgressChanged(object sender, clsConstantsEnums.ApiProgressModel e)
		{
			try
			{
				lblErrMsg.Text = e.Message;
				switch (e.Status)
				{
					case clsConstantsEnums.enumUpiStatus.Initiated:
						break;
					case clsConstantsEnums.enumUpiStatus.Failure:
					case clsConstantsEnums.enumUpiStatus.Success:
						EnableDisableforUPI(true);
						break;
				}
			}
			catch (Exception ex)
			{
				clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.SPEEDException, "frmCoverOrders", "ApiRespProgress_ProgressChanged", ex, string.Empty, clsConstantsEnums.EnumCriticality.No, clsConstantsEnums.EnumRespOutputColor.common, string.Empty, clsConstantsEnums.EnumRequestType.MultiSae);
			}
		}

        private void lnklblBrokDetails_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
			try
			{
				// Only one brokerage window is kept; while it is open and not disposed, a click
				// does nothing.
				if (clsMain.gobjFrmMdi.gobjfrmBrokerageDetails == null || clsMain.gobjFrmMdi.gobjfrmBrokerageDetails.IsDisposed)
				{
					
					// The trigger price must be filled in, but the price sent is taken from
					// txtTrlTgPrice.
					if (string.IsNullOrEmpty(txtTrlTgPrice.Text) || string.IsNullOrEmpty(txtTriggerPrice.Text)
					   || string.IsNullOrEmpty(txtQty.Text) || string.IsNullOrEmpty(txtSecurityId.Text))
					{
						lblErrMsg.Text = "Enter Symbol along with Price and Quantity.";
						return;
					}

					// Text that is not a number makes Convert throw. The catch below logs it and
					// sets no label message.
					double price = Convert.ToDouble(txtTrlTgPrice.Text);
					int qty = Convert.ToInt32(txtQty.Text);
					string product = cboProductID.Text;
					string exchange = cboExchId.Text;
					string buysell = cboBuySell.Text;
					string segment = cboInstrument.Text;
					string security = txtSecurityId.Text;


					clsMain.gobjFrmMdi.gobjfrmBrokerageDetails = new frmBrokerageDetails();
					// The owner is set to this form, so the window stays above it while not
					// showing its own taskbar entry.
					clsMain.gobjFrmMdi.gobjfrmBrokerageDetails.Owner = this;
					clsMain.gobjFrmMdi.gobjfrmBrokerageDetails.ShowInTaskbar = false;
					clsMain.gobjFrmMdi.gobjfrmBrokerageDetails.TopLevel = true;
					clsMain.gobjFrmMdi.gobjfrmBrokerageDetails.ShowInTaskbar = false;
					clsMain.gobjFrmMdi.gobjfrmBrokerageDetails.OrderPrice = price;
					clsMain.gobjFrmMdi.gobjfrmBrokerageDetails.Product = product;
					clsMain.gobjFrmMdi.gobjfrmBrokerageDetails.Quantity = qty;
					clsMain.gobjFrmMdi.gobjfrmBrokerageDetails.BuySell = buysell;
					clsMain.gobjFrmMdi.gobjfrmBrokerageDetails.Segment = segment;
					clsMain.gobjFrmMdi.gobjfrmBrokerageDetails.Security = security;
					clsMain.gobjFrmMdi.gobjfrmBrokerageDetails.Show();
				}
			}
			catch (Exception ex)
			{
				clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.SPEEDDisplay, "frmCoverOrders", "lnklblBrokDetail_LinkClicked", ex, string.Empty, clsConstantsEnums.EnumCriticality.No, clsConstantsEnums.EnumRespOutputColor.common, string.Empty, clsConstantsEnums.EnumRequestType.MultiSae);
			}
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Components are released only when disposing is true; the base Dispose runs in both
			// cases.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
	}
}
