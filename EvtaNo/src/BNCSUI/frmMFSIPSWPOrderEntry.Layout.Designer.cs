#region NameSpaces

using System;
using System.Drawing;
using System.Windows.Forms;

using FarPoint.Win.Spread;

using RaldeVia.DrataVex.MarketWatch;
using RaldeVia.DrataVex.BcastLib;

using RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure;
using RaldeVia.BRAVERELComponentLayer.ExtendedControls;
using FarPoint.Win.Spread.CellType;
using System.ComponentModel;
using RaldeVia.MiraVex;

#endregion


namespace EvtaNo.BNCSUI
{
    /// <summary>
    /// The form for creating SIP/SWP orders for mutual funds.
    /// </summary>
    public partial class frmMFSIPSWPOrderEntry : Form
    {
        /// <summary>
        /// Several controls share one position, such as the start-date combo and the withdrawal
        /// date picker, so visibility decides which shows. Enter presses Submit and Escape presses
        /// Cancel.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.cboSIPSWP = new System.Windows.Forms.ComboBox();
            this.lblSIPSWP = new System.Windows.Forms.Label();
            this.txtClientId = new System.Windows.Forms.TextBox();
            this.lblClientId = new System.Windows.Forms.Label();
            this.btnSIPSWP = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.lblErrMsg = new System.Windows.Forms.Label();
            this.tmrOrderUnload = new System.Windows.Forms.Timer(this.components);
            this.blSchemeName = new System.Windows.Forms.Label();
            this.txtSchemeName = new System.Windows.Forms.TextBox();
            this.txtCutoff = new System.Windows.Forms.TextBox();
            this.lblcutoff = new System.Windows.Forms.Label();
            this.pnlPurchase = new System.Windows.Forms.Panel();
            this.txtMaxPurAmt = new System.Windows.Forms.TextBox();
            this.lblMaxAmt = new System.Windows.Forms.Label();
            this.txtAmount = new System.Windows.Forms.TextBox();
            this.lblAmount = new System.Windows.Forms.Label();
            this.txtPurchaseMultiple = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.txtMinPurAmt = new System.Windows.Forms.TextBox();
            this.lblMinAmt = new System.Windows.Forms.Label();
            this.txtNAV = new System.Windows.Forms.TextBox();
            this.lblNAV = new System.Windows.Forms.Label();
            this.lblNavDate = new System.Windows.Forms.Label();
            this.txtNavDate = new System.Windows.Forms.TextBox();
            this.txtSchID = new System.Windows.Forms.TextBox();
            this.lblSchId = new System.Windows.Forms.Label();
            this.txtFaceVal = new System.Windows.Forms.TextBox();
            this.lblFaceValue = new System.Windows.Forms.Label();
            this.txtAMCName = new System.Windows.Forms.TextBox();
            this.lblAMCName = new System.Windows.Forms.Label();
            this.pnlRedeem = new System.Windows.Forms.Panel();
            this.pnlAmount = new System.Windows.Forms.Panel();
            this.txtRdmAmt = new System.Windows.Forms.TextBox();
            this.txtMinRdmAmt = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.rdUnits = new System.Windows.Forms.RadioButton();
            this.rdAmount = new System.Windows.Forms.RadioButton();
            this.pnlUnits = new System.Windows.Forms.Panel();
            this.txtUnits = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.txtMinUnits = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.cmbFrequency = new System.Windows.Forms.ComboBox();
            this.label6 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.cboSIPStartDate = new System.Windows.Forms.ComboBox();
            this.cmbPeriod = new System.Windows.Forms.ComboBox();
            this.lblPeriodMonths = new System.Windows.Forms.Label();
            this.dtSWPPicker = new System.Windows.Forms.DateTimePicker();
            this.cboSettType = new System.Windows.Forms.ComboBox();
            this.lblSettType = new System.Windows.Forms.Label();
            this.lblExitloadName = new System.Windows.Forms.Label();
            this.lblExitLoad = new System.Windows.Forms.Label();
            this.chkRetain = new System.Windows.Forms.CheckBox();
            this.cboExch = new System.Windows.Forms.ComboBox();
            this.lblExchange = new System.Windows.Forms.Label();
            this.txtKYC = new System.Windows.Forms.TextBox();
            this.txtExchClientId = new System.Windows.Forms.TextBox();
            this.lblKYC = new System.Windows.Forms.Label();
            this.lblExchClientID = new System.Windows.Forms.Label();
            this.txtRemarks = new System.Windows.Forms.TextBox();
            this.lblRemarks = new System.Windows.Forms.Label();
            this.txtFacilitatorCode = new System.Windows.Forms.TextBox();
            this.lblFacilator = new System.Windows.Forms.Label();
            this.lblSession = new System.Windows.Forms.Label();
            this.lblEndDate = new System.Windows.Forms.Label();
            this.lblMaxPeriodLabel = new System.Windows.Forms.Label();
            this.lblMaxPeriodValue = new System.Windows.Forms.Label();
            this.cboMandateID = new System.Windows.Forms.ComboBox();
            this.lblMandateID = new System.Windows.Forms.Label();
            this.cboDpPhysical = new System.Windows.Forms.ComboBox();
            this.lblDpPhysical = new System.Windows.Forms.Label();
            this.dtpSIPEndDate = new RaldeVia.BRAVERELComponentLayer.ExtendedControls.DateTimePickerEx();
            this.pnlSource = new System.Windows.Forms.Panel();
            this.rdoDemat = new System.Windows.Forms.RadioButton();
            this.rdoPhysical = new System.Windows.Forms.RadioButton();
            this.lblSource = new System.Windows.Forms.Label();
            this.cboFolio = new System.Windows.Forms.ComboBox();
            this.lblFolio = new System.Windows.Forms.Label();
            this.lblUCC = new System.Windows.Forms.Label();
            this.cboUCC = new System.Windows.Forms.ComboBox();
            this.cboTxnMode = new System.Windows.Forms.ComboBox();
            this.lblTxnMode = new System.Windows.Forms.Label();
            this.cmdHold = new System.Windows.Forms.Button();
            this.lblDPName = new System.Windows.Forms.Label();
            this.cboDPName = new System.Windows.Forms.ComboBox();
            this.lblBankName = new System.Windows.Forms.Label();
            this.lblDPDetails = new System.Windows.Forms.Label();
            this.cboDPDetails = new System.Windows.Forms.ComboBox();
            this.lblBankDetails = new System.Windows.Forms.Label();
            this.cboBankDetails = new System.Windows.Forms.ComboBox();
            this.cboBankName = new System.Windows.Forms.ComboBox();
            this.pnlPurchase.SuspendLayout();
            this.pnlRedeem.SuspendLayout();
            this.pnlAmount.SuspendLayout();
            this.pnlUnits.SuspendLayout();
            this.pnlSource.SuspendLayout();
            this.SuspendLayout();
            // 
            // cboSIPSWP
            // 
            this.cboSIPSWP.BackColor = System.Drawing.Color.White;
            this.cboSIPSWP.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboSIPSWP.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.cboSIPSWP.ForeColor = System.Drawing.Color.Black;
            this.cboSIPSWP.FormattingEnabled = true;
            this.cboSIPSWP.Location = new System.Drawing.Point(75, 5);
            this.cboSIPSWP.Name = "cboSIPSWP";
            this.cboSIPSWP.Size = new System.Drawing.Size(54, 21);
            this.cboSIPSWP.TabIndex = 1;
            this.cboSIPSWP.Visible = false;
            this.cboSIPSWP.SelectedIndexChanged += new System.EventHandler(this.cboSIPSWP_SelectedIndexChanged);
            // 
            // lblSIPSWP
            // 
            this.lblSIPSWP.AutoSize = true;
            this.lblSIPSWP.BackColor = System.Drawing.Color.Transparent;
            this.lblSIPSWP.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.lblSIPSWP.Location = new System.Drawing.Point(64, 10);
            this.lblSIPSWP.Name = "lblSIPSWP";
            this.lblSIPSWP.Size = new System.Drawing.Size(58, 13);
            this.lblSIPSWP.TabIndex = 5;
            this.lblSIPSWP.Text = "SIP/SWP";
            this.lblSIPSWP.Visible = false;
            // 
            // txtClientId
            // 
            this.txtClientId.BackColor = System.Drawing.Color.White;
            this.txtClientId.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtClientId.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.txtClientId.ForeColor = System.Drawing.Color.Black;
            this.txtClientId.Location = new System.Drawing.Point(60, 93);
            this.txtClientId.Name = "txtClientId";
            this.txtClientId.Size = new System.Drawing.Size(94, 21);
            this.txtClientId.TabIndex = 27;
            this.txtClientId.TextChanged += new System.EventHandler(this.txtClientId_TextChanged);
            this.txtClientId.DoubleClick += new System.EventHandler(this.txtClientId_DoubleClick);
            this.txtClientId.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtClientId_KeyDown);
            this.txtClientId.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtClientId_KeyPress);
            this.txtClientId.Leave += new System.EventHandler(this.txtClientId_Leave);
            // 
            // lblClientId
            // 
            this.lblClientId.AutoSize = true;
            this.lblClientId.BackColor = System.Drawing.Color.Transparent;
            this.lblClientId.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.lblClientId.Location = new System.Drawing.Point(-3, 97);
            this.lblClientId.Name = "lblClientId";
            this.lblClientId.Size = new System.Drawing.Size(54, 13);
            this.lblClientId.TabIndex = 25;
            this.lblClientId.Text = "ClientID";
            // 
            // btnSIPSWP
            // 
            this.btnSIPSWP.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSIPSWP.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.btnSIPSWP.Location = new System.Drawing.Point(951, 173);
            this.btnSIPSWP.Name = "btnSIPSWP";
            this.btnSIPSWP.Size = new System.Drawing.Size(81, 23);
            this.btnSIPSWP.TabIndex = 33;
            this.btnSIPSWP.Text = "Submit";
            this.btnSIPSWP.UseVisualStyleBackColor = true;
            this.btnSIPSWP.Click += new System.EventHandler(this.btnSIPSWP_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCancel.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.btnCancel.Location = new System.Drawing.Point(1052, 173);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(70, 23);
            this.btnCancel.TabIndex = 34;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // lblErrMsg
            // 
            this.lblErrMsg.BackColor = System.Drawing.Color.Transparent;
            this.lblErrMsg.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold);
            this.lblErrMsg.ForeColor = System.Drawing.Color.Red;
            this.lblErrMsg.Location = new System.Drawing.Point(62, 178);
            this.lblErrMsg.Name = "lblErrMsg";
            this.lblErrMsg.Size = new System.Drawing.Size(580, 25);
            this.lblErrMsg.TabIndex = 44;
            this.lblErrMsg.Text = "Error";
            this.lblErrMsg.Click += new System.EventHandler(this.lblErrMsg_Click);
            // 
            // tmrOrderUnload
            // 
            this.tmrOrderUnload.Interval = 30000;
            this.tmrOrderUnload.Tick += new System.EventHandler(this.tmrOrderUnload_Tick);
            // 
            // blSchemeName
            // 
            this.blSchemeName.AutoSize = true;
            this.blSchemeName.BackColor = System.Drawing.Color.Transparent;
            this.blSchemeName.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.blSchemeName.Location = new System.Drawing.Point(628, 9);
            this.blSchemeName.Name = "blSchemeName";
            this.blSchemeName.Size = new System.Drawing.Size(90, 13);
            this.blSchemeName.TabIndex = 66;
            this.blSchemeName.Text = "Scheme Name";
            // 
            // txtSchemeName
            // 
            this.txtSchemeName.BackColor = System.Drawing.Color.White;
            this.txtSchemeName.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.txtSchemeName.ForeColor = System.Drawing.Color.Black;
            this.txtSchemeName.Location = new System.Drawing.Point(720, 5);
            this.txtSchemeName.Name = "txtSchemeName";
            this.txtSchemeName.Size = new System.Drawing.Size(401, 21);
            this.txtSchemeName.TabIndex = 3;
            // 
            // txtCutoff
            // 
            this.txtCutoff.BackColor = System.Drawing.Color.White;
            this.txtCutoff.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.txtCutoff.ForeColor = System.Drawing.Color.Black;
            this.txtCutoff.Location = new System.Drawing.Point(646, 67);
            this.txtCutoff.Name = "txtCutoff";
            this.txtCutoff.Size = new System.Drawing.Size(92, 21);
            this.txtCutoff.TabIndex = 25;
            // 
            // lblcutoff
            // 
            this.lblcutoff.AutoSize = true;
            this.lblcutoff.BackColor = System.Drawing.Color.Transparent;
            this.lblcutoff.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.lblcutoff.Location = new System.Drawing.Point(568, 69);
            this.lblcutoff.Name = "lblcutoff";
            this.lblcutoff.Size = new System.Drawing.Size(74, 13);
            this.lblcutoff.TabIndex = 72;
            this.lblcutoff.Text = "Cutoff Time";
            // 
            // pnlPurchase
            // 
            this.pnlPurchase.Controls.Add(this.txtMaxPurAmt);
            this.pnlPurchase.Controls.Add(this.lblMaxAmt);
            this.pnlPurchase.Controls.Add(this.txtAmount);
            this.pnlPurchase.Controls.Add(this.lblAmount);
            this.pnlPurchase.Controls.Add(this.txtPurchaseMultiple);
            this.pnlPurchase.Controls.Add(this.label1);
            this.pnlPurchase.Controls.Add(this.txtMinPurAmt);
            this.pnlPurchase.Controls.Add(this.lblMinAmt);
            this.pnlPurchase.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.pnlPurchase.Location = new System.Drawing.Point(348, 27);
            this.pnlPurchase.Name = "pnlPurchase";
            this.pnlPurchase.Size = new System.Drawing.Size(774, 36);
            this.pnlPurchase.TabIndex = 6;
            // 
            // txtMaxPurAmt
            // 
            this.txtMaxPurAmt.BackColor = System.Drawing.Color.White;
            this.txtMaxPurAmt.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.txtMaxPurAmt.ForeColor = System.Drawing.Color.Black;
            this.txtMaxPurAmt.Location = new System.Drawing.Point(479, 8);
            this.txtMaxPurAmt.Name = "txtMaxPurAmt";
            this.txtMaxPurAmt.Size = new System.Drawing.Size(113, 21);
            this.txtMaxPurAmt.TabIndex = 9;
            this.txtMaxPurAmt.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblMaxAmt
            // 
            this.lblMaxAmt.AutoSize = true;
            this.lblMaxAmt.BackColor = System.Drawing.Color.Transparent;
            this.lblMaxAmt.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.lblMaxAmt.Location = new System.Drawing.Point(416, 12);
            this.lblMaxAmt.Name = "lblMaxAmt";
            this.lblMaxAmt.Size = new System.Drawing.Size(57, 13);
            this.lblMaxAmt.TabIndex = 82;
            this.lblMaxAmt.Text = "Max Amt";
            // 
            // txtAmount
            // 
            this.txtAmount.BackColor = System.Drawing.Color.White;
            this.txtAmount.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.txtAmount.ForeColor = System.Drawing.Color.Black;
            this.txtAmount.Location = new System.Drawing.Point(658, 7);
            this.txtAmount.Name = "txtAmount";
            this.txtAmount.Size = new System.Drawing.Size(112, 21);
            this.txtAmount.TabIndex = 10;
            this.txtAmount.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtAmount.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtAmount_KeyDown);
            this.txtAmount.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtAmount_KeyPress);
            this.txtAmount.Leave += new System.EventHandler(this.txtAmount_Leave);
            // 
            // lblAmount
            // 
            this.lblAmount.AutoSize = true;
            this.lblAmount.BackColor = System.Drawing.Color.Transparent;
            this.lblAmount.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.lblAmount.Location = new System.Drawing.Point(617, 11);
            this.lblAmount.Name = "lblAmount";
            this.lblAmount.Size = new System.Drawing.Size(30, 13);
            this.lblAmount.TabIndex = 80;
            this.lblAmount.Text = "Amt";
            // 
            // txtPurchaseMultiple
            // 
            this.txtPurchaseMultiple.BackColor = System.Drawing.Color.White;
            this.txtPurchaseMultiple.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.txtPurchaseMultiple.ForeColor = System.Drawing.Color.Black;
            this.txtPurchaseMultiple.Location = new System.Drawing.Point(298, 8);
            this.txtPurchaseMultiple.Name = "txtPurchaseMultiple";
            this.txtPurchaseMultiple.Size = new System.Drawing.Size(109, 21);
            this.txtPurchaseMultiple.TabIndex = 8;
            this.txtPurchaseMultiple.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.label1.Location = new System.Drawing.Point(180, 12);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(114, 13);
            this.label1.TabIndex = 78;
            this.label1.Text = "Purchase Multiplier";
            // 
            // txtMinPurAmt
            // 
            this.txtMinPurAmt.BackColor = System.Drawing.Color.White;
            this.txtMinPurAmt.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.txtMinPurAmt.ForeColor = System.Drawing.Color.Black;
            this.txtMinPurAmt.Location = new System.Drawing.Point(65, 8);
            this.txtMinPurAmt.Name = "txtMinPurAmt";
            this.txtMinPurAmt.Size = new System.Drawing.Size(107, 21);
            this.txtMinPurAmt.TabIndex = 7;
            this.txtMinPurAmt.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblMinAmt
            // 
            this.lblMinAmt.AutoSize = true;
            this.lblMinAmt.BackColor = System.Drawing.Color.Transparent;
            this.lblMinAmt.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.lblMinAmt.Location = new System.Drawing.Point(4, 12);
            this.lblMinAmt.Name = "lblMinAmt";
            this.lblMinAmt.Size = new System.Drawing.Size(53, 13);
            this.lblMinAmt.TabIndex = 76;
            this.lblMinAmt.Text = "Min Amt";
            // 
            // txtNAV
            // 
            this.txtNAV.BackColor = System.Drawing.Color.White;
            this.txtNAV.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.txtNAV.ForeColor = System.Drawing.Color.Black;
            this.txtNAV.Location = new System.Drawing.Point(60, 34);
            this.txtNAV.Name = "txtNAV";
            this.txtNAV.ReadOnly = true;
            this.txtNAV.Size = new System.Drawing.Size(92, 21);
            this.txtNAV.TabIndex = 4;
            this.txtNAV.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblNAV
            // 
            this.lblNAV.AutoSize = true;
            this.lblNAV.BackColor = System.Drawing.Color.Transparent;
            this.lblNAV.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.lblNAV.Location = new System.Drawing.Point(-3, 37);
            this.lblNAV.Name = "lblNAV";
            this.lblNAV.Size = new System.Drawing.Size(31, 13);
            this.lblNAV.TabIndex = 100;
            this.lblNAV.Text = "NAV";
            // 
            // lblNavDate
            // 
            this.lblNavDate.AutoSize = true;
            this.lblNavDate.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.lblNavDate.Location = new System.Drawing.Point(159, 38);
            this.lblNavDate.Name = "lblNavDate";
            this.lblNavDate.Size = new System.Drawing.Size(62, 13);
            this.lblNavDate.TabIndex = 108;
            this.lblNavDate.Text = "NAV Date";
            // 
            // txtNavDate
            // 
            this.txtNavDate.BackColor = System.Drawing.Color.White;
            this.txtNavDate.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.txtNavDate.ForeColor = System.Drawing.Color.Black;
            this.txtNavDate.Location = new System.Drawing.Point(225, 34);
            this.txtNavDate.Name = "txtNavDate";
            this.txtNavDate.ReadOnly = true;
            this.txtNavDate.Size = new System.Drawing.Size(108, 21);
            this.txtNavDate.TabIndex = 5;
            // 
            // txtSchID
            // 
            this.txtSchID.BackColor = System.Drawing.Color.White;
            this.txtSchID.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.txtSchID.ForeColor = System.Drawing.Color.Black;
            this.txtSchID.Location = new System.Drawing.Point(826, 94);
            this.txtSchID.Name = "txtSchID";
            this.txtSchID.Size = new System.Drawing.Size(92, 21);
            this.txtSchID.TabIndex = 110;
            this.txtSchID.Visible = false;
            this.txtSchID.TextChanged += new System.EventHandler(this.txtSchID_TextChanged);
            // 
            // lblSchId
            // 
            this.lblSchId.AutoSize = true;
            this.lblSchId.BackColor = System.Drawing.Color.Transparent;
            this.lblSchId.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.lblSchId.Location = new System.Drawing.Point(836, 98);
            this.lblSchId.Name = "lblSchId";
            this.lblSchId.Size = new System.Drawing.Size(71, 13);
            this.lblSchId.TabIndex = 111;
            this.lblSchId.Text = "Scheme ID";
            this.lblSchId.Visible = false;
            // 
            // txtFaceVal
            // 
            this.txtFaceVal.BackColor = System.Drawing.Color.White;
            this.txtFaceVal.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.txtFaceVal.ForeColor = System.Drawing.Color.Black;
            this.txtFaceVal.Location = new System.Drawing.Point(826, 66);
            this.txtFaceVal.Name = "txtFaceVal";
            this.txtFaceVal.Size = new System.Drawing.Size(92, 21);
            this.txtFaceVal.TabIndex = 26;
            this.txtFaceVal.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblFaceValue
            // 
            this.lblFaceValue.AutoSize = true;
            this.lblFaceValue.BackColor = System.Drawing.Color.Transparent;
            this.lblFaceValue.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.lblFaceValue.Location = new System.Drawing.Point(746, 70);
            this.lblFaceValue.Name = "lblFaceValue";
            this.lblFaceValue.Size = new System.Drawing.Size(67, 13);
            this.lblFaceValue.TabIndex = 112;
            this.lblFaceValue.Text = "Face Value";
            // 
            // txtAMCName
            // 
            this.txtAMCName.BackColor = System.Drawing.Color.White;
            this.txtAMCName.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.txtAMCName.ForeColor = System.Drawing.Color.Black;
            this.txtAMCName.Location = new System.Drawing.Point(225, 5);
            this.txtAMCName.Name = "txtAMCName";
            this.txtAMCName.Size = new System.Drawing.Size(391, 21);
            this.txtAMCName.TabIndex = 2;
            // 
            // lblAMCName
            // 
            this.lblAMCName.AutoSize = true;
            this.lblAMCName.BackColor = System.Drawing.Color.Transparent;
            this.lblAMCName.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.lblAMCName.Location = new System.Drawing.Point(151, 9);
            this.lblAMCName.Name = "lblAMCName";
            this.lblAMCName.Size = new System.Drawing.Size(70, 13);
            this.lblAMCName.TabIndex = 114;
            this.lblAMCName.Text = "AMC Name";
            // 
            // pnlRedeem
            // 
            this.pnlRedeem.BackColor = System.Drawing.Color.Transparent;
            this.pnlRedeem.Controls.Add(this.pnlAmount);
            this.pnlRedeem.Controls.Add(this.rdUnits);
            this.pnlRedeem.Controls.Add(this.rdAmount);
            this.pnlRedeem.Controls.Add(this.pnlUnits);
            this.pnlRedeem.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.pnlRedeem.Location = new System.Drawing.Point(391, 29);
            this.pnlRedeem.Name = "pnlRedeem";
            this.pnlRedeem.Size = new System.Drawing.Size(728, 33);
            this.pnlRedeem.TabIndex = 6;
            this.pnlRedeem.Visible = false;
            // 
            // pnlAmount
            // 
            this.pnlAmount.BackColor = System.Drawing.Color.Transparent;
            this.pnlAmount.Controls.Add(this.txtRdmAmt);
            this.pnlAmount.Controls.Add(this.txtMinRdmAmt);
            this.pnlAmount.Controls.Add(this.label4);
            this.pnlAmount.Controls.Add(this.label2);
            this.pnlAmount.Location = new System.Drawing.Point(376, 2);
            this.pnlAmount.Name = "pnlAmount";
            this.pnlAmount.Size = new System.Drawing.Size(358, 27);
            this.pnlAmount.TabIndex = 17;
            // 
            // txtRdmAmt
            // 
            this.txtRdmAmt.BackColor = System.Drawing.Color.White;
            this.txtRdmAmt.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.txtRdmAmt.ForeColor = System.Drawing.Color.Black;
            this.txtRdmAmt.Location = new System.Drawing.Point(238, 3);
            this.txtRdmAmt.Name = "txtRdmAmt";
            this.txtRdmAmt.Size = new System.Drawing.Size(116, 21);
            this.txtRdmAmt.TabIndex = 15;
            this.txtRdmAmt.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtRdmAmt.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtRdmAmt_KeyPress);
            // 
            // txtMinRdmAmt
            // 
            this.txtMinRdmAmt.BackColor = System.Drawing.Color.White;
            this.txtMinRdmAmt.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.txtMinRdmAmt.ForeColor = System.Drawing.Color.Black;
            this.txtMinRdmAmt.Location = new System.Drawing.Point(83, 3);
            this.txtMinRdmAmt.Name = "txtMinRdmAmt";
            this.txtMinRdmAmt.Size = new System.Drawing.Size(92, 21);
            this.txtMinRdmAmt.TabIndex = 14;
            this.txtMinRdmAmt.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.BackColor = System.Drawing.Color.Transparent;
            this.label4.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.label4.Location = new System.Drawing.Point(3, 7);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(74, 13);
            this.label4.TabIndex = 85;
            this.label4.Text = "Min Amount";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.label2.Location = new System.Drawing.Point(181, 7);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(51, 13);
            this.label2.TabIndex = 80;
            this.label2.Text = "Amount";
            // 
            // rdUnits
            // 
            this.rdUnits.AutoSize = true;
            this.rdUnits.Location = new System.Drawing.Point(5, -2);
            this.rdUnits.Name = "rdUnits";
            this.rdUnits.Size = new System.Drawing.Size(53, 17);
            this.rdUnits.TabIndex = 7;
            this.rdUnits.TabStop = true;
            this.rdUnits.Text = "Units";
            this.rdUnits.UseVisualStyleBackColor = true;
            this.rdUnits.CheckedChanged += new System.EventHandler(this.rdUnits_CheckedChanged);
            // 
            // rdAmount
            // 
            this.rdAmount.AutoSize = true;
            this.rdAmount.Location = new System.Drawing.Point(5, 13);
            this.rdAmount.Name = "rdAmount";
            this.rdAmount.Size = new System.Drawing.Size(69, 17);
            this.rdAmount.TabIndex = 8;
            this.rdAmount.TabStop = true;
            this.rdAmount.Text = "Amount";
            this.rdAmount.UseVisualStyleBackColor = true;
            this.rdAmount.CheckedChanged += new System.EventHandler(this.rdAmount_CheckedChanged);
            // 
            // pnlUnits
            // 
            this.pnlUnits.BackColor = System.Drawing.Color.Transparent;
            this.pnlUnits.Controls.Add(this.txtUnits);
            this.pnlUnits.Controls.Add(this.label5);
            this.pnlUnits.Controls.Add(this.txtMinUnits);
            this.pnlUnits.Controls.Add(this.label3);
            this.pnlUnits.Location = new System.Drawing.Point(81, 2);
            this.pnlUnits.Name = "pnlUnits";
            this.pnlUnits.Size = new System.Drawing.Size(293, 27);
            this.pnlUnits.TabIndex = 16;
            // 
            // txtUnits
            // 
            this.txtUnits.BackColor = System.Drawing.Color.White;
            this.txtUnits.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.txtUnits.ForeColor = System.Drawing.Color.Black;
            this.txtUnits.Location = new System.Drawing.Point(198, 3);
            this.txtUnits.Name = "txtUnits";
            this.txtUnits.Size = new System.Drawing.Size(92, 21);
            this.txtUnits.TabIndex = 11;
            this.txtUnits.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtUnits.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtUnits_KeyPress);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.BackColor = System.Drawing.Color.Transparent;
            this.label5.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.label5.Location = new System.Drawing.Point(158, 7);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(35, 13);
            this.label5.TabIndex = 87;
            this.label5.Text = "Units";
            // 
            // txtMinUnits
            // 
            this.txtMinUnits.BackColor = System.Drawing.Color.White;
            this.txtMinUnits.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.txtMinUnits.ForeColor = System.Drawing.Color.Black;
            this.txtMinUnits.Location = new System.Drawing.Point(61, 3);
            this.txtMinUnits.Name = "txtMinUnits";
            this.txtMinUnits.Size = new System.Drawing.Size(92, 21);
            this.txtMinUnits.TabIndex = 10;
            this.txtMinUnits.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.BackColor = System.Drawing.Color.Transparent;
            this.label3.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.label3.Location = new System.Drawing.Point(2, 7);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(54, 13);
            this.label3.TabIndex = 85;
            this.label3.Text = "MinUnits";
            // 
            // cmbFrequency
            // 
            this.cmbFrequency.BackColor = System.Drawing.Color.White;
            this.cmbFrequency.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbFrequency.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.cmbFrequency.ForeColor = System.Drawing.Color.Black;
            this.cmbFrequency.FormattingEnabled = true;
            this.cmbFrequency.Location = new System.Drawing.Point(60, 66);
            this.cmbFrequency.Name = "cmbFrequency";
            this.cmbFrequency.Size = new System.Drawing.Size(94, 21);
            this.cmbFrequency.TabIndex = 20;
            this.cmbFrequency.SelectedIndexChanged += new System.EventHandler(this.cmbFrequency_SelectedIndexChanged);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.BackColor = System.Drawing.Color.Transparent;
            this.label6.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.label6.Location = new System.Drawing.Point(-3, 70);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(66, 13);
            this.label6.TabIndex = 116;
            this.label6.Text = "Frequency";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.label7.Location = new System.Drawing.Point(158, 70);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(66, 13);
            this.label7.TabIndex = 118;
            this.label7.Text = "Start Date";
            // 
            // cboSIPStartDate
            // 
            this.cboSIPStartDate.BackColor = System.Drawing.Color.White;
            this.cboSIPStartDate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboSIPStartDate.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.cboSIPStartDate.ForeColor = System.Drawing.Color.Black;
            this.cboSIPStartDate.FormattingEnabled = true;
            this.cboSIPStartDate.Location = new System.Drawing.Point(225, 66);
            this.cboSIPStartDate.Name = "cboSIPStartDate";
            this.cboSIPStartDate.Size = new System.Drawing.Size(135, 21);
            this.cboSIPStartDate.TabIndex = 23;
            this.cboSIPStartDate.SelectedIndexChanged += new System.EventHandler(this.cboSIPStartDate_SelectedIndexChanged);
            // 
            // cmbPeriod
            // 
            this.cmbPeriod.BackColor = System.Drawing.Color.White;
            this.cmbPeriod.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbPeriod.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.cmbPeriod.ForeColor = System.Drawing.Color.Black;
            this.cmbPeriod.FormattingEnabled = true;
            this.cmbPeriod.Location = new System.Drawing.Point(480, 66);
            this.cmbPeriod.Name = "cmbPeriod";
            this.cmbPeriod.Size = new System.Drawing.Size(82, 21);
            this.cmbPeriod.TabIndex = 24;
            this.cmbPeriod.SelectedIndexChanged += new System.EventHandler(this.cmbPeriod_SelectedIndexChanged);
            // 
            // lblPeriodMonths
            // 
            this.lblPeriodMonths.AutoSize = true;
            this.lblPeriodMonths.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.lblPeriodMonths.Location = new System.Drawing.Point(382, 70);
            this.lblPeriodMonths.Name = "lblPeriodMonths";
            this.lblPeriodMonths.Size = new System.Drawing.Size(93, 13);
            this.lblPeriodMonths.TabIndex = 120;
            this.lblPeriodMonths.Text = "Period(Months)";
            // 
            // dtSWPPicker
            // 
            this.dtSWPPicker.CalendarMonthBackground = System.Drawing.Color.White;
            this.dtSWPPicker.CalendarTrailingForeColor = System.Drawing.Color.White;
            this.dtSWPPicker.CustomFormat = "dd MMM yyyy";
            this.dtSWPPicker.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.dtSWPPicker.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtSWPPicker.Location = new System.Drawing.Point(225, 66);
            this.dtSWPPicker.MinDate = new System.DateTime(2011, 11, 1, 0, 0, 0, 0);
            this.dtSWPPicker.Name = "dtSWPPicker";
            this.dtSWPPicker.Size = new System.Drawing.Size(135, 21);
            this.dtSWPPicker.TabIndex = 22;
            this.dtSWPPicker.Value = new System.DateTime(2011, 11, 1, 0, 0, 0, 0);
            this.dtSWPPicker.Visible = false;
            this.dtSWPPicker.ValueChanged += new System.EventHandler(this.dtSWPPicker_ValueChanged);
            // 
            // cboSettType
            // 
            this.cboSettType.BackColor = System.Drawing.Color.White;
            this.cboSettType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboSettType.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.cboSettType.ForeColor = System.Drawing.Color.Black;
            this.cboSettType.FormattingEnabled = true;
            this.cboSettType.Location = new System.Drawing.Point(985, 95);
            this.cboSettType.Name = "cboSettType";
            this.cboSettType.Size = new System.Drawing.Size(136, 21);
            this.cboSettType.TabIndex = 33;
            this.cboSettType.SelectedIndexChanged += new System.EventHandler(this.cboSettType_SelectedIndexChanged);
            // 
            // lblSettType
            // 
            this.lblSettType.AutoSize = true;
            this.lblSettType.BackColor = System.Drawing.Color.Transparent;
            this.lblSettType.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.lblSettType.Location = new System.Drawing.Point(922, 97);
            this.lblSettType.Name = "lblSettType";
            this.lblSettType.Size = new System.Drawing.Size(61, 13);
            this.lblSettType.TabIndex = 122;
            this.lblSettType.Text = "SettType ";
            // 
            // lblExitloadName
            // 
            this.lblExitloadName.AutoSize = true;
            this.lblExitloadName.Location = new System.Drawing.Point(599, 98);
            this.lblExitloadName.Name = "lblExitloadName";
            this.lblExitloadName.Size = new System.Drawing.Size(67, 13);
            this.lblExitloadName.TabIndex = 123;
            this.lblExitloadName.Text = "Exit Load";
            // 
            // lblExitLoad
            // 
            this.lblExitLoad.AutoSize = true;
            this.lblExitLoad.Location = new System.Drawing.Point(665, 98);
            this.lblExitLoad.Name = "lblExitLoad";
            this.lblExitLoad.Size = new System.Drawing.Size(53, 13);
            this.lblExitLoad.TabIndex = 124;
            this.lblExitLoad.Text = "0.00 %";
            // 
            // chkRetain
            // 
            this.chkRetain.AutoSize = true;
            this.chkRetain.Location = new System.Drawing.Point(60, 120);
            this.chkRetain.Name = "chkRetain";
            this.chkRetain.Size = new System.Drawing.Size(67, 17);
            this.chkRetain.TabIndex = 28;
            this.chkRetain.Text = "Retain";
            this.chkRetain.UseVisualStyleBackColor = true;
            this.chkRetain.CheckedChanged += new System.EventHandler(this.chkRetain_CheckedChanged);
            // 
            // cboExch
            // 
            this.cboExch.BackColor = System.Drawing.Color.White;
            this.cboExch.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboExch.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.cboExch.ForeColor = System.Drawing.Color.Black;
            this.cboExch.FormattingEnabled = true;
            this.cboExch.Location = new System.Drawing.Point(60, 5);
            this.cboExch.Name = "cboExch";
            this.cboExch.Size = new System.Drawing.Size(74, 21);
            this.cboExch.TabIndex = 125;
            this.cboExch.SelectedValueChanged += new System.EventHandler(this.cboExch_SelectedValueChanged);
            // 
            // lblExchange
            // 
            this.lblExchange.AutoSize = true;
            this.lblExchange.BackColor = System.Drawing.Color.Transparent;
            this.lblExchange.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.lblExchange.Location = new System.Drawing.Point(-3, 8);
            this.lblExchange.Name = "lblExchange";
            this.lblExchange.Size = new System.Drawing.Size(38, 13);
            this.lblExchange.TabIndex = 126;
            this.lblExchange.Text = "Exch.";
            // 
            // txtKYC
            // 
            this.txtKYC.BackColor = System.Drawing.SystemColors.Window;
            this.txtKYC.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.txtKYC.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtKYC.Location = new System.Drawing.Point(198, 93);
            this.txtKYC.Name = "txtKYC";
            this.txtKYC.Size = new System.Drawing.Size(75, 21);
            this.txtKYC.TabIndex = 28;
            // 
            // txtExchClientId
            // 
            this.txtExchClientId.BackColor = System.Drawing.SystemColors.Window;
            this.txtExchClientId.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.txtExchClientId.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtExchClientId.Location = new System.Drawing.Point(367, 93);
            this.txtExchClientId.Name = "txtExchClientId";
            this.txtExchClientId.Size = new System.Drawing.Size(91, 21);
            this.txtExchClientId.TabIndex = 29;
            // 
            // lblKYC
            // 
            this.lblKYC.AutoSize = true;
            this.lblKYC.BackColor = System.Drawing.Color.Transparent;
            this.lblKYC.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.lblKYC.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblKYC.Location = new System.Drawing.Point(159, 97);
            this.lblKYC.Name = "lblKYC";
            this.lblKYC.Size = new System.Drawing.Size(31, 13);
            this.lblKYC.TabIndex = 129;
            this.lblKYC.Text = "KYC";
            // 
            // lblExchClientID
            // 
            this.lblExchClientID.AutoSize = true;
            this.lblExchClientID.BackColor = System.Drawing.Color.Transparent;
            this.lblExchClientID.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.lblExchClientID.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblExchClientID.Location = new System.Drawing.Point(278, 97);
            this.lblExchClientID.Name = "lblExchClientID";
            this.lblExchClientID.Size = new System.Drawing.Size(89, 13);
            this.lblExchClientID.TabIndex = 128;
            this.lblExchClientID.Text = "Exch Client ID";
            // 
            // txtRemarks
            // 
            this.txtRemarks.BackColor = System.Drawing.SystemColors.Window;
            this.txtRemarks.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.txtRemarks.Location = new System.Drawing.Point(985, 66);
            this.txtRemarks.Name = "txtRemarks";
            this.txtRemarks.Size = new System.Drawing.Size(136, 21);
            this.txtRemarks.TabIndex = 30;
            // 
            // lblRemarks
            // 
            this.lblRemarks.AutoSize = true;
            this.lblRemarks.BackColor = System.Drawing.Color.Transparent;
            this.lblRemarks.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.lblRemarks.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblRemarks.Location = new System.Drawing.Point(924, 70);
            this.lblRemarks.Name = "lblRemarks";
            this.lblRemarks.Size = new System.Drawing.Size(58, 13);
            this.lblRemarks.TabIndex = 133;
            this.lblRemarks.Text = "Remarks";
            // 
            // txtFacilitatorCode
            // 
            this.txtFacilitatorCode.BackColor = System.Drawing.Color.White;
            this.txtFacilitatorCode.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtFacilitatorCode.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.txtFacilitatorCode.ForeColor = System.Drawing.Color.Black;
            this.txtFacilitatorCode.Location = new System.Drawing.Point(826, 94);
            this.txtFacilitatorCode.MaxLength = 10;
            this.txtFacilitatorCode.Name = "txtFacilitatorCode";
            this.txtFacilitatorCode.Size = new System.Drawing.Size(92, 21);
            this.txtFacilitatorCode.TabIndex = 32;
            // 
            // lblFacilator
            // 
            this.lblFacilator.AutoSize = true;
            this.lblFacilator.BackColor = System.Drawing.Color.Transparent;
            this.lblFacilator.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.lblFacilator.Location = new System.Drawing.Point(727, 97);
            this.lblFacilator.Name = "lblFacilator";
            this.lblFacilator.Size = new System.Drawing.Size(95, 13);
            this.lblFacilator.TabIndex = 134;
            this.lblFacilator.Text = "Facilitator Code";
            // 
            // lblSession
            // 
            this.lblSession.AutoSize = true;
            this.lblSession.BackColor = System.Drawing.Color.Transparent;
            this.lblSession.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.lblSession.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblSession.Location = new System.Drawing.Point(711, 180);
            this.lblSession.Name = "lblSession";
            this.lblSession.Size = new System.Drawing.Size(60, 13);
            this.lblSession.TabIndex = 136;
            this.lblSession.Text = "SESSION";
            this.lblSession.Click += new System.EventHandler(this.lblSession_Click);
            // 
            // lblEndDate
            // 
            this.lblEndDate.AutoSize = true;
            this.lblEndDate.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.lblEndDate.Location = new System.Drawing.Point(382, 69);
            this.lblEndDate.Name = "lblEndDate";
            this.lblEndDate.Size = new System.Drawing.Size(59, 13);
            this.lblEndDate.TabIndex = 137;
            this.lblEndDate.Text = "End Date";
            // 
            // lblMaxPeriodLabel
            // 
            this.lblMaxPeriodLabel.AutoSize = true;
            this.lblMaxPeriodLabel.Location = new System.Drawing.Point(461, 97);
            this.lblMaxPeriodLabel.Name = "lblMaxPeriodLabel";
            this.lblMaxPeriodLabel.Size = new System.Drawing.Size(79, 13);
            this.lblMaxPeriodLabel.TabIndex = 140;
            this.lblMaxPeriodLabel.Text = "Max Period";
            // 
            // lblMaxPeriodValue
            // 
            this.lblMaxPeriodValue.AutoSize = true;
            this.lblMaxPeriodValue.Location = new System.Drawing.Point(538, 97);
            this.lblMaxPeriodValue.Name = "lblMaxPeriodValue";
            this.lblMaxPeriodValue.Size = new System.Drawing.Size(31, 13);
            this.lblMaxPeriodValue.TabIndex = 141;
            this.lblMaxPeriodValue.Text = "999";
            // 
            // cboMandateID
            // 
            this.cboMandateID.BackColor = System.Drawing.Color.White;
            this.cboMandateID.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboMandateID.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.cboMandateID.ForeColor = System.Drawing.Color.Black;
            this.cboMandateID.FormattingEnabled = true;
            this.cboMandateID.Location = new System.Drawing.Point(1026, 143);
            this.cboMandateID.Name = "cboMandateID";
            this.cboMandateID.Size = new System.Drawing.Size(95, 21);
            this.cboMandateID.TabIndex = 142;
            this.cboMandateID.SelectedIndexChanged += new System.EventHandler(this.cboMandateID_SelectedIndexChanged);
            // 
            // lblMandateID
            // 
            this.lblMandateID.AutoSize = true;
            this.lblMandateID.BackColor = System.Drawing.Color.Transparent;
            this.lblMandateID.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.lblMandateID.Location = new System.Drawing.Point(947, 147);
            this.lblMandateID.Name = "lblMandateID";
            this.lblMandateID.Size = new System.Drawing.Size(73, 13);
            this.lblMandateID.TabIndex = 143;
            this.lblMandateID.Text = "Mandate ID";
            // 
            // cboDpPhysical
            // 
            this.cboDpPhysical.FormattingEnabled = true;
            this.cboDpPhysical.Location = new System.Drawing.Point(281, 143);
            this.cboDpPhysical.Name = "cboDpPhysical";
            this.cboDpPhysical.Size = new System.Drawing.Size(148, 21);
            this.cboDpPhysical.TabIndex = 147;
            this.cboDpPhysical.SelectedIndexChanged += new System.EventHandler(this.cboDpPhysical_SelectedIndexChanged);
            // 
            // lblDpPhysical
            // 
            this.lblDpPhysical.AutoSize = true;
            this.lblDpPhysical.BackColor = System.Drawing.Color.Transparent;
            this.lblDpPhysical.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.lblDpPhysical.Location = new System.Drawing.Point(217, 147);
            this.lblDpPhysical.Name = "lblDpPhysical";
            this.lblDpPhysical.Size = new System.Drawing.Size(60, 13);
            this.lblDpPhysical.TabIndex = 150;
            this.lblDpPhysical.Text = "DP Name";
            // 
            // dtpSIPEndDate
            // 
            this.dtpSIPEndDate.BackColorDisabled = System.Drawing.Color.Gainsboro;
            this.dtpSIPEndDate.CustomFormat = "\"dd/mm/yyyy\"";
            this.dtpSIPEndDate.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.dtpSIPEndDate.ForeColorDisabled = System.Drawing.SystemColors.ControlText;
            this.dtpSIPEndDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpSIPEndDate.Location = new System.Drawing.Point(436, 66);
            this.dtpSIPEndDate.MinDate = new System.DateTime(2017, 11, 23, 0, 0, 0, 0);
            this.dtpSIPEndDate.Name = "dtpSIPEndDate";
            this.dtpSIPEndDate.Size = new System.Drawing.Size(126, 21);
            this.dtpSIPEndDate.TabIndex = 24;
            this.dtpSIPEndDate.Value = new System.DateTime(2017, 11, 24, 0, 0, 0, 0);
            this.dtpSIPEndDate.ValueChanged += new System.EventHandler(this.dtpSIPEndDate_ValueChanged);
            // 
            // pnlSource
            // 
            this.pnlSource.Controls.Add(this.rdoDemat);
            this.pnlSource.Controls.Add(this.rdoPhysical);
            this.pnlSource.Location = new System.Drawing.Point(60, 140);
            this.pnlSource.Name = "pnlSource";
            this.pnlSource.Size = new System.Drawing.Size(152, 28);
            this.pnlSource.TabIndex = 155;
            // 
            // rdoDemat
            // 
            this.rdoDemat.AutoSize = true;
            this.rdoDemat.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.rdoDemat.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.rdoDemat.Location = new System.Drawing.Point(5, 5);
            this.rdoDemat.Name = "rdoDemat";
            this.rdoDemat.Size = new System.Drawing.Size(63, 17);
            this.rdoDemat.TabIndex = 156;
            this.rdoDemat.TabStop = true;
            this.rdoDemat.Text = "Demat";
            this.rdoDemat.UseVisualStyleBackColor = true;
            this.rdoDemat.CheckedChanged += new System.EventHandler(this.rdoDemat_CheckedChanged);
            // 
            // rdoPhysical
            // 
            this.rdoPhysical.AutoSize = true;
            this.rdoPhysical.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.rdoPhysical.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.rdoPhysical.Location = new System.Drawing.Point(72, 5);
            this.rdoPhysical.Name = "rdoPhysical";
            this.rdoPhysical.Size = new System.Drawing.Size(71, 17);
            this.rdoPhysical.TabIndex = 157;
            this.rdoPhysical.TabStop = true;
            this.rdoPhysical.Text = "Physical";
            this.rdoPhysical.UseVisualStyleBackColor = true;
            this.rdoPhysical.CheckedChanged += new System.EventHandler(this.rdoPhysical_CheckedChanged);
            // 
            // lblSource
            // 
            this.lblSource.AutoSize = true;
            this.lblSource.BackColor = System.Drawing.Color.Transparent;
            this.lblSource.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.lblSource.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblSource.Location = new System.Drawing.Point(-3, 146);
            this.lblSource.Name = "lblSource";
            this.lblSource.Size = new System.Drawing.Size(47, 13);
            this.lblSource.TabIndex = 156;
            this.lblSource.Text = "Source";
            // 
            // cboFolio
            // 
            this.cboFolio.BackColor = System.Drawing.Color.White;
            this.cboFolio.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboFolio.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.cboFolio.ForeColor = System.Drawing.Color.Black;
            this.cboFolio.FormattingEnabled = true;
            this.cboFolio.Location = new System.Drawing.Point(282, 143);
            this.cboFolio.Name = "cboFolio";
            this.cboFolio.Size = new System.Drawing.Size(147, 21);
            this.cboFolio.TabIndex = 157;
            // 
            // lblFolio
            // 
            this.lblFolio.AutoSize = true;
            this.lblFolio.BackColor = System.Drawing.Color.Transparent;
            this.lblFolio.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.lblFolio.Location = new System.Drawing.Point(225, 148);
            this.lblFolio.Name = "lblFolio";
            this.lblFolio.Size = new System.Drawing.Size(33, 13);
            this.lblFolio.TabIndex = 158;
            this.lblFolio.Text = "Folio";
            // 
            // lblUCC
            // 
            this.lblUCC.AutoSize = true;
            this.lblUCC.BackColor = System.Drawing.Color.Transparent;
            this.lblUCC.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.lblUCC.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblUCC.Location = new System.Drawing.Point(479, 146);
            this.lblUCC.Name = "lblUCC";
            this.lblUCC.Size = new System.Drawing.Size(33, 13);
            this.lblUCC.TabIndex = 229;
            this.lblUCC.Text = "UCC";
            // 
            // cboUCC
            // 
            this.cboUCC.BackColor = System.Drawing.Color.White;
            this.cboUCC.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboUCC.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.cboUCC.ForeColor = System.Drawing.Color.Black;
            this.cboUCC.FormattingEnabled = true;
            this.cboUCC.Location = new System.Drawing.Point(518, 143);
            this.cboUCC.Name = "cboUCC";
            this.cboUCC.Size = new System.Drawing.Size(124, 21);
            this.cboUCC.TabIndex = 228;
            // 
            // cboTxnMode
            // 
            this.cboTxnMode.BackColor = System.Drawing.Color.White;
            this.cboTxnMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboTxnMode.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.cboTxnMode.ForeColor = System.Drawing.Color.Black;
            this.cboTxnMode.FormattingEnabled = true;
            this.cboTxnMode.Location = new System.Drawing.Point(985, 95);
            this.cboTxnMode.Name = "cboTxnMode";
            this.cboTxnMode.Size = new System.Drawing.Size(136, 21);
            this.cboTxnMode.TabIndex = 230;
            // 
            // lblTxnMode
            // 
            this.lblTxnMode.AutoSize = true;
            this.lblTxnMode.BackColor = System.Drawing.Color.Transparent;
            this.lblTxnMode.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.lblTxnMode.Location = new System.Drawing.Point(924, 98);
            this.lblTxnMode.Name = "lblTxnMode";
            this.lblTxnMode.Size = new System.Drawing.Size(62, 13);
            this.lblTxnMode.TabIndex = 231;
            this.lblTxnMode.Text = "Txn Mode";
            // 
            // cmdHold
            // 
            this.cmdHold.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmdHold.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.cmdHold.Location = new System.Drawing.Point(867, 173);
            this.cmdHold.Name = "cmdHold";
            this.cmdHold.Size = new System.Drawing.Size(62, 23);
            this.cmdHold.TabIndex = 232;
            this.cmdHold.Text = "Hold";
            this.cmdHold.UseVisualStyleBackColor = true;
            this.cmdHold.Click += new System.EventHandler(this.cmdHold_Click);
            // 
            // lblDPName
            // 
            this.lblDPName.AutoSize = true;
            this.lblDPName.BackColor = System.Drawing.Color.Transparent;
            this.lblDPName.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.lblDPName.Location = new System.Drawing.Point(217, 122);
            this.lblDPName.Name = "lblDPName";
            this.lblDPName.Size = new System.Drawing.Size(60, 13);
            this.lblDPName.TabIndex = 233;
            this.lblDPName.Text = "DP Name";
            // 
            // cboDPName
            // 
            this.cboDPName.FormattingEnabled = true;
            this.cboDPName.Location = new System.Drawing.Point(281, 118);
            this.cboDPName.Name = "cboDPName";
            this.cboDPName.Size = new System.Drawing.Size(148, 21);
            this.cboDPName.TabIndex = 234;
            // 
            // lblBankName
            // 
            this.lblBankName.AutoSize = true;
            this.lblBankName.BackColor = System.Drawing.Color.Transparent;
            this.lblBankName.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.lblBankName.Location = new System.Drawing.Point(204, 121);
            this.lblBankName.Name = "lblBankName";
            this.lblBankName.Size = new System.Drawing.Size(73, 13);
            this.lblBankName.TabIndex = 235;
            this.lblBankName.Text = "Bank Name";
            // 
            // lblDPDetails
            // 
            this.lblDPDetails.AutoSize = true;
            this.lblDPDetails.BackColor = System.Drawing.Color.Transparent;
            this.lblDPDetails.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.lblDPDetails.Location = new System.Drawing.Point(439, 121);
            this.lblDPDetails.Name = "lblDPDetails";
            this.lblDPDetails.Size = new System.Drawing.Size(66, 13);
            this.lblDPDetails.TabIndex = 236;
            this.lblDPDetails.Text = "DP Details";
            // 
            // cboDPDetails
            // 
            this.cboDPDetails.FormattingEnabled = true;
            this.cboDPDetails.Location = new System.Drawing.Point(517, 118);
            this.cboDPDetails.Name = "cboDPDetails";
            this.cboDPDetails.Size = new System.Drawing.Size(125, 21);
            this.cboDPDetails.TabIndex = 237;
            // 
            // lblBankDetails
            // 
            this.lblBankDetails.AutoSize = true;
            this.lblBankDetails.BackColor = System.Drawing.Color.Transparent;
            this.lblBankDetails.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.lblBankDetails.Location = new System.Drawing.Point(435, 121);
            this.lblBankDetails.Name = "lblBankDetails";
            this.lblBankDetails.Size = new System.Drawing.Size(79, 13);
            this.lblBankDetails.TabIndex = 238;
            this.lblBankDetails.Text = "Bank Details";
            // 
            // cboBankDetails
            // 
            this.cboBankDetails.FormattingEnabled = true;
            this.cboBankDetails.Location = new System.Drawing.Point(517, 118);
            this.cboBankDetails.Name = "cboBankDetails";
            this.cboBankDetails.Size = new System.Drawing.Size(125, 21);
            this.cboBankDetails.TabIndex = 239;
            // 
            // cboBankName
            // 
            this.cboBankName.FormattingEnabled = true;
            this.cboBankName.Location = new System.Drawing.Point(281, 118);
            this.cboBankName.Name = "cboBankName";
            this.cboBankName.Size = new System.Drawing.Size(148, 21);
            this.cboBankName.TabIndex = 240;
            this.cboBankName.SelectedValueChanged += new System.EventHandler(this.cboBankName_SelectedValueChanged);
            this.cboBankName.Click += new System.EventHandler(this.cboBankName_Click);
            // 
            // frmMFSIPSWPOrderEntry
            // 
            this.AcceptButton = this.btnSIPSWP;
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.AliceBlue;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(1127, 208);
            this.Controls.Add(this.cboBankName);
            this.Controls.Add(this.cboBankDetails);
            this.Controls.Add(this.lblBankDetails);
            this.Controls.Add(this.cboDPDetails);
            this.Controls.Add(this.lblDPDetails);
            this.Controls.Add(this.lblBankName);
            this.Controls.Add(this.cboDPName);
            this.Controls.Add(this.lblDPName);
            this.Controls.Add(this.cmdHold);
            this.Controls.Add(this.lblUCC);
            this.Controls.Add(this.cboUCC);
            this.Controls.Add(this.lblSource);
            this.Controls.Add(this.pnlSource);
            this.Controls.Add(this.lblDpPhysical);
            this.Controls.Add(this.cboDpPhysical);
            this.Controls.Add(this.lblMandateID);
            this.Controls.Add(this.cboMandateID);
            this.Controls.Add(this.lblFacilator);
            this.Controls.Add(this.lblMaxPeriodValue);
            this.Controls.Add(this.lblMaxPeriodLabel);
            this.Controls.Add(this.lblSession);
            this.Controls.Add(this.txtRemarks);
            this.Controls.Add(this.lblRemarks);
            this.Controls.Add(this.cboExch);
            this.Controls.Add(this.cboSettType);
            this.Controls.Add(this.txtKYC);
            this.Controls.Add(this.txtExchClientId);
            this.Controls.Add(this.lblKYC);
            this.Controls.Add(this.lblExchClientID);
            this.Controls.Add(this.lblExchange);
            this.Controls.Add(this.chkRetain);
            this.Controls.Add(this.lblExitLoad);
            this.Controls.Add(this.lblExitloadName);
            this.Controls.Add(this.lblSettType);
            this.Controls.Add(this.cmbPeriod);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.cmbFrequency);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.txtAMCName);
            this.Controls.Add(this.lblAMCName);
            this.Controls.Add(this.txtFaceVal);
            this.Controls.Add(this.lblFaceValue);
            this.Controls.Add(this.txtNavDate);
            this.Controls.Add(this.lblNavDate);
            this.Controls.Add(this.lblNAV);
            this.Controls.Add(this.txtNAV);
            this.Controls.Add(this.txtCutoff);
            this.Controls.Add(this.lblcutoff);
            this.Controls.Add(this.txtSchemeName);
            this.Controls.Add(this.blSchemeName);
            this.Controls.Add(this.lblErrMsg);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnSIPSWP);
            this.Controls.Add(this.txtClientId);
            this.Controls.Add(this.lblClientId);
            this.Controls.Add(this.cboSIPSWP);
            this.Controls.Add(this.lblSIPSWP);
            this.Controls.Add(this.pnlRedeem);
            this.Controls.Add(this.lblEndDate);
            this.Controls.Add(this.lblPeriodMonths);
            this.Controls.Add(this.dtpSIPEndDate);
            this.Controls.Add(this.dtSWPPicker);
            this.Controls.Add(this.cboSIPStartDate);
            this.Controls.Add(this.txtFacilitatorCode);
            this.Controls.Add(this.lblSchId);
            this.Controls.Add(this.txtSchID);
            this.Controls.Add(this.lblFolio);
            this.Controls.Add(this.cboFolio);
            this.Controls.Add(this.pnlPurchase);
            this.Controls.Add(this.lblTxnMode);
            this.Controls.Add(this.cboTxnMode);
            this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "frmMFSIPSWPOrderEntry";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "frmSIPSWPOrderEntry";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmMFESIPSWPOrderEntry_FormClosed);
            this.Load += new System.EventHandler(this.frmMFESIPSWPOrderEntry_Load);
            this.pnlPurchase.ResumeLayout(false);
            this.pnlPurchase.PerformLayout();
            this.pnlRedeem.ResumeLayout(false);
            this.pnlRedeem.PerformLayout();
            this.pnlAmount.ResumeLayout(false);
            this.pnlAmount.PerformLayout();
            this.pnlUnits.ResumeLayout(false);
            this.pnlUnits.PerformLayout();
            this.pnlSource.ResumeLayout(false);
            this.pnlSource.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
