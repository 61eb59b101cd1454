using RaldeVia.BRAVERELComponentLayer.ExtendedControls;
namespace EvtaNo.BNCSUI
{
    partial class frmCreateRetailBasket
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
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

        private System.Windows.Forms.GroupBox grpBasketDetails;
        private System.Windows.Forms.Label lblBasketName;
        private System.Windows.Forms.Label lblBasketId;
        private System.Windows.Forms.TextBox txtBasketName;
        private FarPoint.Win.Spread.FpSpread fpBuy;
        private System.Windows.Forms.Timer tmrCreateBasket;
        private System.Windows.Forms.ComboBox cboBasketId;
        private System.Windows.Forms.Label lblSettlementType;
        private System.Windows.Forms.ComboBox cboSettlementType;
        private System.Windows.Forms.TextBox txtClientId;
        private System.Windows.Forms.Label lblClientId;
        private System.IO.FileSystemWatcher fileSystemWatcher1;
        private System.Windows.Forms.GroupBox grpButton;
        private RaldeVia.BRAVERELComponentLayer.ExtendedControls.TabControlEx tbCOB;
        private System.Windows.Forms.TabPage tbBasketManagement;
        private System.Windows.Forms.Panel pnlBM;
        private System.Windows.Forms.TabPage tbBasketPlacement;
        private System.Windows.Forms.Panel pnlBP;
        private FarPoint.Win.Spread.FpSpread fpBasketPlacement;
        private FarPoint.Win.Spread.SheetView fpBasketPlacement_Sheet1;
        private System.Windows.Forms.ComboBox cboBankName;
        private System.Windows.Forms.Button btnHold;
        private System.Windows.Forms.ComboBox cboBankDetails;
        private System.Windows.Forms.Label lblBankName;
        private System.Windows.Forms.Label lblBankDetails;
        private System.Windows.Forms.ComboBox cboDpName;
        private System.Windows.Forms.Label lblDpName;
        private System.Windows.Forms.ComboBox cboDpDetails;
        private System.Windows.Forms.Label lblDpDetails;
        private System.Windows.Forms.GroupBox grpFundUnitShotfall;
        private System.Windows.Forms.Label lblQuantity;
        private System.Windows.Forms.Label lblExchange;
        private System.Windows.Forms.Label lblInstrument;
        private System.Windows.Forms.Label lblSymbol;
        private System.Windows.Forms.Label lblOrdType;
        private System.Windows.Forms.Label lblBuySell;
        private System.Windows.Forms.RadioButton rdoDerivative;
        private System.Windows.Forms.RadioButton rdoEquity;
        private System.Windows.Forms.GroupBox grpSegment;
        private System.Windows.Forms.ComboBox cboExch;
        private System.Windows.Forms.ComboBox cboInst;
        private System.Windows.Forms.TextBox txtSecId;
        private System.Windows.Forms.ComboBox cboOptType;
        private System.Windows.Forms.ComboBox cboBuySell;
        private System.Windows.Forms.TextBox txtQuantity;
        private System.Windows.Forms.Label lblProduct;
        private System.Windows.Forms.ComboBox cboProduct;
        private System.Windows.Forms.Label lblStrikePrice;
        private System.Windows.Forms.TextBox txtStrikePrice;
        private System.Windows.Forms.GroupBox grpExpDate;
        private System.Windows.Forms.Label lblDiscQty;
        private System.Windows.Forms.Label lblTriggerPrice;
        private System.Windows.Forms.TextBox txtDiscQty;
        private System.Windows.Forms.TextBox txtTriggerPrice;
        private System.Windows.Forms.Label lblMktType;
        private System.Windows.Forms.ComboBox cboMktType;
        private System.Windows.Forms.Label lbltype;
        private System.Windows.Forms.ComboBox cboType;
        private System.Windows.Forms.Label lblPrice;
        private System.Windows.Forms.TextBox txtPrice;
        private System.Windows.Forms.Label lblBookType;
        private System.Windows.Forms.ComboBox cboBookType;
        private System.Windows.Forms.RadioButton rdBasketCreate;
        private System.Windows.Forms.RadioButton rdBasketModify;
        private System.Windows.Forms.RadioButton rdBasketDelete;
        private System.Windows.Forms.RadioButton rdBasketSave;
        private System.Windows.Forms.GroupBox grpBasketActions;
        private System.Windows.Forms.Button btnAdd;
        private System.Windows.Forms.GroupBox grpFrame;
        private FarPoint.Win.Spread.SheetView fpBasketClientOrder_Sheet1;
        private FarPoint.Win.Spread.FpSpread fpBasketClientOrder;
        private System.Windows.Forms.Label lblErrorMsg;
        private System.Windows.Forms.Button btnClearRow;
        private System.Windows.Forms.Button btnReset;
        private System.Windows.Forms.Button btnUpload;
        private System.Windows.Forms.Button btnSubmit;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.RadioButton rdoCurrency;
        private System.Windows.Forms.Label lblEmarginDate;
        private System.Windows.Forms.Button btnDownloadTemplate;
        private System.Windows.Forms.MaskedTextBox txtExpDt1;
        private System.Windows.Forms.MaskedTextBox txtExpDt2;
        private RaldeVia.BRAVERELComponentLayer.ExtendedControls.DateTimePickerEx dtEmargineDate;
        private System.Windows.Forms.Label lblNote;
    }
}
