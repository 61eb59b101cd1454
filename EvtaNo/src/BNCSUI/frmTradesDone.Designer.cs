namespace EvtaNo.BNCSUI
{
    partial class frmTradesDone
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Windows Form Designer generated code
       
        #endregion

        private System.Windows.Forms.TreeView tvSelect;
        private System.Windows.Forms.Button btnShow;
        private System.Windows.Forms.Button btnSearch;
        private System.Windows.Forms.Button btnExit;
        private System.Windows.Forms.GroupBox gbExchange;
        private System.Windows.Forms.RadioButton rdoAll;
        private System.Windows.Forms.RadioButton rdoBSE;
        private System.Windows.Forms.RadioButton rdoNSE;
        private System.Windows.Forms.TextBox txtSearch;
        private System.Windows.Forms.Label lblErrorMsg;
        private System.Windows.Forms.ComboBox cboSegment;
        private System.Windows.Forms.Label lblSegment;
        private System.Windows.Forms.Label lblSortBy;
        private System.Windows.Forms.ComboBox cboSortBy;
        private System.Windows.Forms.Label lblBookType;
        private System.Windows.Forms.ComboBox cboBookType;
        private System.Windows.Forms.ComboBox cboReportType;
        private System.Windows.Forms.Label lblReportType;
        private System.Windows.Forms.Label lblorderstatus;
        private System.Windows.Forms.ComboBox cboOrderStatus;
        private System.Windows.Forms.Label lblExpDate;
        private RaldeVia.BRAVERELComponentLayer.ExtendedControls.DateTimePickerEx dtpPTToTime;
        private RaldeVia.BRAVERELComponentLayer.ExtendedControls.DateTimePickerEx dtpPTFromTime;
        private System.Windows.Forms.Label lblPTToTime;
        private System.Windows.Forms.Label lblPTFromtime;
        private System.Windows.Forms.ComboBox cboDate;
        private System.Windows.Forms.CheckBox chkRemoteClient;
        private System.Windows.Forms.TextBox txtRemoteClient;
        private System.Windows.Forms.RadioButton rbNote;
        private System.Windows.Forms.RadioButton rbWord;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.GroupBox grpPrintTo;
        private System.Windows.Forms.RadioButton rdPrinter;
        private System.Windows.Forms.RadioButton rdFile;
        private System.Windows.Forms.RadioButton rdWindow;
        private System.Windows.Forms.SaveFileDialog saveFileDialog1;
        private System.Windows.Forms.TextBox txtSecurityID;
        private System.Windows.Forms.Label lblSecurityID;
        private System.Windows.Forms.Label lblClientID;

    }
}
