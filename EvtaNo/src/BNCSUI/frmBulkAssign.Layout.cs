/*
 * Declares the controls that the other half of frmBulkAssign fills and wires: a dealer grid, an ID
 * filter box, an error box and four buttons.
 */
namespace EvtaNo.BNCSUI
{
    partial class frmBulkAssign
    {
        private System.Windows.Forms.Button btnActiveDealers;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.Button btnRuleEngine;
        private System.ComponentModel.IContainer components;
        private FarPoint.Win.Spread.SheetView fpsMainSheet;
        private FarPoint.Win.Spread.FpSpread fpsMainSpread;
        private System.Windows.Forms.Label lblDealerID;
        private System.Windows.Forms.TextBox txtDealerID;
        /// <summary>
        /// Made read-only on Load; the response handlers append each error or "No records found" to
        /// it on a new line.
        /// </summary>
        private System.Windows.Forms.TextBox txterror;
    }
}
