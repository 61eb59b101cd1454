/*
 * Opens a brokerage-details window for the derivative order currently typed into this form, and
 * handles the form's disposal. The window instance is kept on the shared MDI form, so repeated
 * clicks reuse that single slot instead of stacking windows.
 */
using System;

using System.Windows.Forms;

using RaldeVia.MiraVex;

namespace EvtaNo.BNCSUI
{
	public partial class frmOrderEntryDrv : System.Windows.Forms.Form
	{
		#region Event Handler Function
		/// <summary>
		/// This function takes the order entered in the derivative order entry window and shows it in the Brokerage Details form.
		/// </summary>
		private void lnklblBrokDetails_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			try
			{	// Display brokerage details form if it isn't already shown.
				// A new window is built only when none exists or the previous one was closed;
				// while one is open, the click does nothing.
				if (clsMain.gobjFrmMdi.gobjfrmBrokerageDetails == null || clsMain.gobjFrmMdi.gobjfrmBrokerageDetails.IsDisposed)
				{
					// Only emptiness is checked here, so text like "abc" passes and then makes the
					// conversions below throw.
					if (string.IsNullOrEmpty(txtPrice.Text) || string.IsNullOrEmpty(txtQty.Text) || string.IsNullOrEmpty(txtSecId.Text))
					{
						lblErrMsg.Text = "Enter Symbol along with Price and Quantity.";
						return;
					}


					// Parsing uses the current culture, so "1,5" and "1.5" may read differently
					// depending on regional settings.
					double Price = Convert.ToDouble(txtPrice.Text);
					int Quantity = Convert.ToInt32(txtQty.Text);
					string Product = cboProduct.Text;
					string Exchange = cboExchange.Text;
					string BuySell = cboBuySell.Text;
					string Segment = cboInstrument.Text;
					string Script = txtSecId.Text;
					string Expiry = txtExpDt.Text;
					string Strike = txtStkPrc.Text;
					string OptType = cboOptType.Text;

					// Storing the form on the MDI field is what lets the check above see it on the
					// next click.
					clsMain.gobjFrmMdi.gobjfrmBrokerageDetails = new TraderWorkstation.Forms.frmBrokerageDetails();
					clsMain.gobjFrmMdi.gobjfrmBrokerageDetails.Owner = this;
					clsMain.gobjFrmMdi.gobjfrmBrokerageDetails.ShowInTaskbar = false;
					clsMain.gobjFrmMdi.gobjfrmBrokerageDetails.TopLevel = true;
					clsMain.gobjFrmMdi.gobjfrmBrokerageDetails.ShowInTaskbar = false;
					clsMain.gobjFrmMdi.gobjfrmBrokerageDetails.OrderPrice = Price;
					clsMain.gobjFrmMdi.gobjfrmBrokerageDetails.Product = Product;
					clsMain.gobjFrmMdi.gobjfrmBrokerageDetails.Quantity = Quantity;
					clsMain.gobjFrmMdi.gobjfrmBrokerageDetails.BuySell = BuySell;
					clsMain.gobjFrmMdi.gobjfrmBrokerageDetails.Segment = Segment;
					clsMain.gobjFrmMdi.gobjfrmBrokerageDetails.Security = Script;
					clsMain.gobjFrmMdi.gobjfrmBrokerageDetails.ExpiryDate = Expiry;
					// Option type and strike are passed only for these two segments; other
					// segments leave them unset.
					if (Segment == "OPTCUR" || Segment == "OPTIDX")
					{
						clsMain.gobjFrmMdi.gobjfrmBrokerageDetails.OptType = OptType;
						clsMain.gobjFrmMdi.gobjfrmBrokerageDetails.StrikePrice = Strike;
					}
					clsMain.gobjFrmMdi.gobjfrmBrokerageDetails.Show();
				}
			}
			catch (Exception ex)
			{
				// Conversion or display failures end up here and are only logged; the user sees no
				// message.
				clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Broadcast, "frmOrderEntryDrv", "lnklblBrokDetail_LinkClicked",
																		ex, string.Empty, clsConstantsEnums.EnumCriticality.Low, clsConstantsEnums.EnumRespOutputColor.Red, string.Empty);
			}
		}
		#endregion

		#region Clean Up Code
		///<summary>
		///Clean up any resources being used.
		///</summary>
		protected override void Dispose(bool disposing)
		{
			// Child components are released only on an explicit Dispose, not from the finalizer
			// path.
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}
		#endregion
	}
}
