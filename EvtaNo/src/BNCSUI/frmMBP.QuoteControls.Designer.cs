namespace EvtaNo.BNCSUI
{
    partial class frmMBP
    {
        private System.Windows.Forms.TextBox txtLTP;
        private System.Windows.Forms.TextBox txtHigh;
        private System.Windows.Forms.TextBox txtLow;
        private System.Windows.Forms.TextBox txtATP;
        private FarPoint.Win.Spread.SheetView fpBuy_Sheet1;
        private FarPoint.Win.Spread.SheetView fpSell_Sheet1;
        private System.Windows.Forms.TextBox txtTotalBuyQty;
        private System.Windows.Forms.TextBox txtTotalTrededVol;
        private System.Windows.Forms.TextBox txtTotalSellQty;
        private System.Windows.Forms.TextBox txtPercentChange;
        private System.Windows.Forms.TextBox txtLTQ;
        private System.Windows.Forms.TextBox txtCirLmtHigh;
        private System.Windows.Forms.TextBox txt52WeekHigh;
        private System.Windows.Forms.TextBox txtOpen;
        private System.Windows.Forms.TextBox txtPrevClose;
        private System.Windows.Forms.TextBox txt52WeekLow;
        private System.Windows.Forms.TextBox txtCirLmtLow;
        internal System.Windows.Forms.TextBox txtLastTrdTime;
        private System.Windows.Forms.ComboBox cboExchId;
        private System.Windows.Forms.ComboBox cboInst;
        private System.Windows.Forms.TextBox txtTERLow;
        private System.Windows.Forms.TextBox txtTERHigh;
        internal System.Windows.Forms.TextBox txtTotalTrdValue;
    }
}
