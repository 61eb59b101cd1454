/*
 * Declares the controls of the hold/release form as fields: bank and DP panels with their buttons,
 * combos, check boxes, labels and text boxes, a tab control, and spreadsheet controls for the bank
 * and DP grids.
 */
namespace EvtaNo.BNCSUI
{
    partial class frmAdhocHoldRelease
    {
        private System.Windows.Forms.Button btnBankCancel;
        private System.Windows.Forms.Button btnBankHold;
        private System.Windows.Forms.Button btnBankRelease;
        private System.Windows.Forms.Button btnBankSubmit;
        private System.Windows.Forms.Button btnDPHold;
        private System.Windows.Forms.Button btnDpRelease;
        private System.Windows.Forms.ComboBox cboBankDetails;
        private System.Windows.Forms.ComboBox cboBankName;
        private System.Windows.Forms.ComboBox cboSetType;
        private System.Windows.Forms.ComboBox cboTransferMode;
        private System.Windows.Forms.CheckBox chkBank;
        private System.Windows.Forms.CheckBox chkDP;
        private System.Windows.Forms.ComboBox comboBox1;
        private System.Windows.Forms.ComboBox comboBox2;
        private System.Windows.Forms.ComboBox comboBox3;
        private System.Windows.Forms.ComboBox comboBox4;
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// This field is a SheetView, one sheet inside a spread, while fpsHRTBank and fpsHRTDP
        /// below are FpSpread controls. The two kinds take different members, so a change of type
        /// here affects every use of this field.
        /// </summary>
        private FarPoint.Win.Spread.SheetView fpsBankRelease;
        private FarPoint.Win.Spread.FpSpread fpsHRTBank;
        private FarPoint.Win.Spread.FpSpread fpsHRTDP;
        private System.Windows.Forms.Label lblBankDetails;
        private System.Windows.Forms.Label lblBankName;
        private System.Windows.Forms.Label lblClientID;
        private System.Windows.Forms.Label lblDpDetails;
        private System.Windows.Forms.Label lblDpName;
        private System.Windows.Forms.Label lbldpsetttype;
        private System.Windows.Forms.Label lblPasswordBank;
        private System.Windows.Forms.Label lblSecId;
        private System.Windows.Forms.Label lblSetttype;
        private System.Windows.Forms.Label lblTransferMode;
        private System.Windows.Forms.Label lblUpiAmount;
        private System.Windows.Forms.Label lblUpiId;
        private System.Windows.Forms.Panel pnlBank;
        private System.Windows.Forms.Panel pnlBankSpread;
        private System.Windows.Forms.Panel pnlDP;
        private System.Windows.Forms.Panel pnlDpSpread;
        private System.Windows.Forms.TabPage tbDP;
        /// <summary>
        /// The tab control comes from the RaldeVia extended-controls library, not
        /// System.Windows.Forms, while tbDP above is a standard TabPage.
        /// </summary>
        private RaldeVia.BRAVERELComponentLayer.ExtendedControls.TabControlEx tbHRT;
        private System.Windows.Forms.TextBox txtPasswordBank;
        /// <summary>
        /// This is the only field declared internal, so any code in the same assembly can reach
        /// this text box. Narrowing it to private would stop such code from compiling.
        /// </summary>
        internal System.Windows.Forms.TextBox txtSecurityId;
        private System.Windows.Forms.TextBox txtUpiAmount;
        private System.Windows.Forms.TextBox txtUpiId;
    }
}
