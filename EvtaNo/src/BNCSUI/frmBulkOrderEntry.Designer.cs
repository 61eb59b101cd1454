namespace EvtaNo.BNCSUI
{
    public partial class frmBulkOrderEntry
    {


        ///<summary>
        ///Required designer variable.
        ///</summary>
        private System.ComponentModel.IContainer components = null;

        ///<summary>
        /// Clean up any resources being used.
        ///</summary>
        ///<param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code


        #endregion

        private System.Windows.Forms.Label lblExch;
        private System.Windows.Forms.ComboBox cboExchange;
        private System.Windows.Forms.Label lblBuySell;
        private System.Windows.Forms.ComboBox cboBuySell;
        private System.Windows.Forms.GroupBox grpSegment;
        private System.Windows.Forms.RadioButton rdoEquity;
        private System.Windows.Forms.RadioButton rdoBoth;
        private System.Windows.Forms.RadioButton rdoDerivative;
        private System.Windows.Forms.GroupBox grpSortBy;
        private System.Windows.Forms.RadioButton rdoClient;
        private System.Windows.Forms.RadioButton rdoSymbol;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.Button btnSend;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Button btnOrdCancel;
        private System.Windows.Forms.Button btnOrdModify;
        private System.Windows.Forms.Button btnAdd;
        private System.Windows.Forms.Label lblMsg;
        private FarPoint.Win.Spread.FpSpread fpsBulkOrder;
        private FarPoint.Win.Spread.SheetView fpsBulkOrder_Sheet1;
        private System.Windows.Forms.Timer tmr_portfolio_LTP;
        private System.Windows.Forms.ComboBox cboMktType;
        private System.Windows.Forms.Label lblMktType;
        private System.Windows.Forms.ComboBox cboExchSend;
        private System.Windows.Forms.Label lblExchSend;
        private System.Windows.Forms.ProgressBar prgBrOrderSent;
        private System.Windows.Forms.ComboBox cboSegment;
        private System.Windows.Forms.Label lblSegment;
        private System.Windows.Forms.Label lblDpDetails;
        private System.Windows.Forms.ComboBox cboDpName;
        private System.Windows.Forms.Label lblBankxDetals;
        private System.Windows.Forms.Button btnHold;
        private System.Windows.Forms.ComboBox cboBankDetails;
        private System.Windows.Forms.ComboBox cboBankName;
        private System.Windows.Forms.ComboBox cboDpDetails;
        private System.Windows.Forms.Label lblDpName;
        private System.Windows.Forms.Label lblBankName;
        private System.Windows.Forms.Panel pnlBankDp;
        private System.Windows.Forms.GroupBox grpDP;
        private System.Windows.Forms.GroupBox grpBank;
        private System.Windows.Forms.Label lblPassword;
        private System.Windows.Forms.TextBox txtPassword;
        private System.Windows.Forms.Timer tmrResp;
        private System.Windows.Forms.ComboBox cboSettType;
        private System.Windows.Forms.Label lblSettType;
    }
}
