/*
 * Handles the price/time condition controls of the multi-order form, switching which per-exchange
 * input boxes the user may fill. The exchange combo text ("ALL", "NSE" or "BSE") decides whether
 * the NSE box, the BSE box or both are enabled. The three condition radio handlers follow one
 * pattern: clear and disable the boxes of the other two conditions, then enable the selected
 * condition's boxes for the current exchange. The auto-generation checkbox asks AutoGeneration()
 * whether to lock the quantity and time condition groups.
 */
using System;
using System.Windows.Forms;
using RaldeVia.DrataVex.MarketWatch;
using RaldeVia.BRAVERELComponentLayer.ExtendedControls;

namespace EvtaNo.BNCSUI
{
	public partial class frmMultiOrdCreate : System.Windows.Forms.Form
    {
        #region " Private Function/Handler to Handle Multiple  Orders" 

        /// <summary>
        /// Only when the exchange is "ALL" does this move input from the quantity group to the
        /// percentage group; for any other exchange text nothing changes. The body does not read
        /// the button's Checked state.
        /// </summary>
        private void rdbPTPercentage_CheckedChanged(object sender, System.EventArgs e)
		{
            if (this.cboExchange.Text == "ALL")
            {
                this.gbPTQuantity.Enabled = false;
                this.gbPTPercentage.Enabled = true;
            }
        }

		/// <summary>
		/// The quantity and time condition groups stay disabled only while the box is checked and
		/// AutoGeneration() returned true.
		/// </summary>
		private void chkPTAutoGen_CheckedChanged(object sender, System.EventArgs e)
		{
            if( this.chkPTAutoGen.Checked ) 
			{
                if (AutoGeneration()) 
				{
                    this.gbPTQuantityCond.Enabled = false;
                    this.gbPTTimeCond.Enabled = false;
                }
                else 
				{
                    this.gbPTQuantityCond.Enabled = true;
                    this.gbPTTimeCond.Enabled = true;
                    // When AutoGeneration() returns false the box is unchecked; if this handler is
                    // wired to CheckedChanged, that re-enters it through the else branch, which
                    // enables the same groups, so the end state is unchanged.
                    this.chkPTAutoGen.Checked = false;
                }
            }
            else 
			{
                this.gbPTQuantityCond.Enabled = true;
                this.gbPTTimeCond.Enabled = true;
            }
        }

		/// <summary>
		/// Selecting the quantity condition empties and disables the number-of-orders and
		/// percentage boxes for both exchanges.
		/// </summary>
		private void rdbPTQtyCond_CheckedChanged(object sender, System.EventArgs e)
		{
            this.txtPTNoOrdNSE.Text = "";
            this.txtPTNoOrdNSE.Enabled = false;
            this.txtPTNoOrdBSE.Text = "";
            this.txtPTNoOrdBSE.Enabled = false;
            this.txtPTPerBSE.Enabled = false;
            this.txtPTPerBSE.Text = ""; 
            this.txtPTPerNSE.Enabled = false;
            this.txtPTPerNSE.Text = "";
            // The quantity boxes are not touched before this check, so an exchange text other than
            // the three handled values leaves them in their earlier state and text.
            if (this.cboExchange.Text == "ALL")
            {
                this.txtPTOrdNSE.Enabled = true;
                this.txtPTOrdBSE.Enabled = true;
                this.txtPTOrdNSE.Text = "";
                this.txtPTOrdBSE.Text = "";
            }
            else 
                if (this.cboExchange.Text == "NSE")
                {
                    this.txtPTOrdNSE.Enabled = true;
                    this.txtPTOrdBSE.Enabled = false;
                    this.txtPTOrdNSE.Text = "";
                    this.txtPTOrdBSE.Text = "";
                }
                else if (this.cboExchange.Text == "BSE")
            {
                this.txtPTOrdNSE.Enabled = false;
                this.txtPTOrdBSE.Enabled = true;
                this.txtPTOrdNSE.Text = "";
                this.txtPTOrdBSE.Text = "";
            }
        }

		/// <summary>
		/// Same pattern as the quantity handler, but the percentage boxes are the ones enabled, and
		/// an unhandled exchange text leaves them as they were.
		/// </summary>
		private void rdbPTPerQtyCond_CheckedChanged(object sender, System.EventArgs e)
		{
            this.txtPTNoOrdNSE.Text = "";
            this.txtPTNoOrdNSE.Enabled = false;
            this.txtPTNoOrdBSE.Text = "";
            this.txtPTNoOrdBSE.Enabled = false;
            this.txtPTOrdNSE.Enabled = false;
            this.txtPTOrdNSE.Text = "";
            this.txtPTOrdBSE.Enabled = false;
            this.txtPTOrdBSE.Text = "";
            if (this.cboExchange.Text == "ALL")
            {
                this.txtPTPerNSE.Enabled = true;
                this.txtPTPerBSE.Enabled = true;
                this.txtPTPerNSE.Text = "";
                this.txtPTPerBSE.Text = "";
            }
            else 
			if (this.cboExchange.Text == "NSE") 
			{
                this.txtPTPerNSE.Enabled = true;
                this.txtPTPerBSE.Enabled = false;
                this.txtPTPerNSE.Text = "";
                this.txtPTPerBSE.Text = "";
            }
		else 
			if (this.cboExchange.Text == "BSE") 
			{
                this.txtPTPerNSE.Enabled = false;
                this.txtPTPerBSE.Enabled = true;
                this.txtPTPerNSE.Text = "";
                this.txtPTPerBSE.Text = "";
            }
        }

		/// <summary>
		/// Same pattern again for the number-of-orders boxes, with the percentage and quantity
		/// boxes cleared and disabled first.
		/// </summary>
		private void rdbPTNoOrdCond_CheckedChanged(object sender, System.EventArgs e)
		{
            this.txtPTPerNSE.Text = "";
            this.txtPTPerNSE.Enabled = false;
            this.txtPTPerBSE.Text = "";
            this.txtPTPerBSE.Enabled = false;
            this.txtPTOrdNSE.Enabled= false;
            this.txtPTOrdNSE.Text = "";
            this.txtPTOrdBSE.Enabled = false;
            this.txtPTOrdBSE.Text = ""; 
            if (this.cboExchange.Text == "ALL") 
			{
                this.txtPTNoOrdBSE.Enabled = true;
                this.txtPTNoOrdNSE.Enabled = true;
                this.txtPTNoOrdBSE.Text = "";
                this.txtPTNoOrdNSE.Text = "";
            }
            else 
				if (this.cboExchange.Text == "NSE") 
				{
                    this.txtPTNoOrdNSE.Enabled = true;
                    this.txtPTNoOrdBSE.Enabled = false;
                    this.txtPTNoOrdNSE.Text = "";
                    this.txtPTNoOrdBSE.Text = "";
                }
            else 
				if (this.cboExchange.Text == "BSE") 
				{
                    this.txtPTNoOrdNSE.Enabled = false;
                    this.txtPTNoOrdBSE.Enabled = true;
                    this.txtPTNoOrdNSE.Text = "";
                    this.txtPTNoOrdBSE.Text = "";
                }
        }
		#endregion

    }
}
