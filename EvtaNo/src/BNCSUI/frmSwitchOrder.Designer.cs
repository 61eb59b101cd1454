using System;
using System.Windows.Forms;
using System.Drawing;
using RaldeVia.MiraVex;
using static System.Net.Mime.MediaTypeNames;
using System.Threading;
using System.Diagnostics.Contracts;
using FarPoint.Win.Spread.Model;

namespace EvtaNo.BNCSUI
{
    public partial class frmSwitchOrder : System.Windows.Forms.Form
    {
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.grpSwitchIn = new System.Windows.Forms.GroupBox();
            this.cboSTPFolio = new System.Windows.Forms.ComboBox();
            this.lblSTPFolio = new System.Windows.Forms.Label();
            this.txtSTPAmt = new System.Windows.Forms.TextBox();
            this.lblSTPAmt = new System.Windows.Forms.Label();
            this.txtSTPMinAmt = new System.Windows.Forms.TextBox();
            this.lblSTPMinAmt = new System.Windows.Forms.Label();
            this.txtSTPUnits = new System.Windows.Forms.TextBox();
            this.lblSTPUnits = new System.Windows.Forms.Label();
            this.txtSTPFaceVal = new System.Windows.Forms.TextBox();
            this.lblFaceValue = new System.Windows.Forms.Label();
            this.cmbSTPPeriod = new System.Windows.Forms.ComboBox();
            this.lblSTPPeriod = new System.Windows.Forms.Label();
            this.cmbFrequency = new System.Windows.Forms.ComboBox();
            this.lblSTPFreq = new System.Windows.Forms.Label();
            this.cboSTPStartDate = new System.Windows.Forms.ComboBox();
            this.lblStartDate = new System.Windows.Forms.Label();
            this.txtPurMul = new System.Windows.Forms.TextBox();
            this.lblPurMul = new System.Windows.Forms.Label();
            this.txtMinPurAmt = new System.Windows.Forms.TextBox();
            this.lblPurAmt = new System.Windows.Forms.Label();
            this.cboDPAcNoTo = new System.Windows.Forms.ComboBox();
            this.cboDPIdTo = new System.Windows.Forms.ComboBox();
            this.lblDPIdTo = new System.Windows.Forms.Label();
            this.lblDPAcNoTo = new System.Windows.Forms.Label();
            this.cboFolioTo = new System.Windows.Forms.ComboBox();
            this.lblFolioTo = new System.Windows.Forms.Label();
            this.cboTxnType = new System.Windows.Forms.ComboBox();
            this.lblTxnType = new System.Windows.Forms.Label();
            this.txtCutOffTimeTo = new System.Windows.Forms.TextBox();
            this.lblCutOffTimeTo = new System.Windows.Forms.Label();
            this.cboSchemeName = new System.Windows.Forms.ComboBox();
            this.txtAmcName = new System.Windows.Forms.TextBox();
            this.txtNav = new System.Windows.Forms.TextBox();
            this.txtNavDate = new System.Windows.Forms.TextBox();
            this.lblNAVDate = new System.Windows.Forms.Label();
            this.lblNAV = new System.Windows.Forms.Label();
            this.lblSchemeNameTo = new System.Windows.Forms.Label();
            this.lblAmcNameIn = new System.Windows.Forms.Label();
            this.btnConfirm = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.lblError = new System.Windows.Forms.Label();
            this.txtSchemeName = new System.Windows.Forms.TextBox();
            this.txtLastNavFrom = new System.Windows.Forms.TextBox();
            this.txtAmcNameFrom = new System.Windows.Forms.TextBox();
            this.lblSwitchAmt = new System.Windows.Forms.Label();
            this.txtSwitchAmt = new System.Windows.Forms.TextBox();
            this.lblLastNAV = new System.Windows.Forms.Label();
            this.lblSchemeName = new System.Windows.Forms.Label();
            this.lblAmcName = new System.Windows.Forms.Label();
            this.lblCutOffTime = new System.Windows.Forms.Label();
            this.txtCutOfTime = new System.Windows.Forms.TextBox();
            this.lblNAVDateFrom = new System.Windows.Forms.Label();
            this.txtNavDateFrom = new System.Windows.Forms.TextBox();
            this.lblMinAmount = new System.Windows.Forms.Label();
            this.lblMinUnits = new System.Windows.Forms.Label();
            this.lblUnitsMultiple = new System.Windows.Forms.Label();
            this.txtUnitsMultiple = new System.Windows.Forms.TextBox();
            this.txtMinUnits = new System.Windows.Forms.TextBox();
            this.txtMinAmt = new System.Windows.Forms.TextBox();
            this.lblFolioFrom = new System.Windows.Forms.Label();
            this.lblUnits = new System.Windows.Forms.Label();
            this.cboFolioFrom = new System.Windows.Forms.ComboBox();
            this.txtUnits = new System.Windows.Forms.TextBox();
            this.chkAll = new System.Windows.Forms.CheckBox();
            this.grpSwitchFrom = new System.Windows.Forms.GroupBox();
            this.lblUCC = new System.Windows.Forms.Label();
            this.cboUCC = new System.Windows.Forms.ComboBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.lblSource = new System.Windows.Forms.Label();
            this.rdoDemat = new System.Windows.Forms.RadioButton();
            this.rdoPhysical = new System.Windows.Forms.RadioButton();
            this.txtFreeUnits = new System.Windows.Forms.TextBox();
            this.lblFreeUnits = new System.Windows.Forms.Label();
            this.txtFaceValFrom = new System.Windows.Forms.TextBox();
            this.lblFaceValFrom = new System.Windows.Forms.Label();
            this.lblRemarks = new System.Windows.Forms.Label();
            this.btnHoldCncl = new System.Windows.Forms.Button();
            this.btnHold = new System.Windows.Forms.Button();
            this.lblSession = new System.Windows.Forms.Label();
            this.txtRemarks = new System.Windows.Forms.TextBox();
            this.txtFacilitatorCode = new System.Windows.Forms.TextBox();
            this.lblFacilitatorCode = new System.Windows.Forms.Label();
            this.txtExchClientId = new System.Windows.Forms.TextBox();
            this.lblExchClientId = new System.Windows.Forms.Label();
            this.cboDPDetails = new System.Windows.Forms.ComboBox();
            this.cboExchange = new System.Windows.Forms.ComboBox();
            this.txtKYC = new System.Windows.Forms.TextBox();
            this.cboDPName = new System.Windows.Forms.ComboBox();
            this.lblKYC = new System.Windows.Forms.Label();
            this.lblExchange = new System.Windows.Forms.Label();
            this.lblExitLoad = new System.Windows.Forms.Label();
            this.lblExitLoadName = new System.Windows.Forms.Label();
            this.txtClientId = new System.Windows.Forms.TextBox();
            this.lblClientId = new System.Windows.Forms.Label();
            this.cboSettType = new System.Windows.Forms.ComboBox();
            this.lblSettlementType = new System.Windows.Forms.Label();
            this.lblDPName = new System.Windows.Forms.Label();
            this.lblDPDetails = new System.Windows.Forms.Label();
            this.lblDP_Details = new System.Windows.Forms.Label();
            this.cboDP_Details = new System.Windows.Forms.ComboBox();
            this.pnlTnC = new System.Windows.Forms.Panel();
            this.wbSwitchTerms = new System.Windows.Forms.WebBrowser();
            this.btnCloseTnC = new System.Windows.Forms.Button();
            this.tmrOrderUnload = new System.Windows.Forms.Timer(this.components);
            this.lblError2 = new System.Windows.Forms.Label();
            this.lnkLblTnC = new System.Windows.Forms.LinkLabel();
            this.chkAgree = new System.Windows.Forms.CheckBox();
            this.grpControls = new System.Windows.Forms.GroupBox();
            this.grpSwitchIn.SuspendLayout();
            this.grpSwitchFrom.SuspendLayout();
            this.panel1.SuspendLayout();
            this.pnlTnC.SuspendLayout();
            this.grpControls.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpSwitchIn
            // 
            this.grpSwitchIn.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(175)))), ((int)(((byte)(218)))), ((int)(((byte)(250)))));
            this.grpSwitchIn.Controls.Add(this.cboSTPFolio);
            this.grpSwitchIn.Controls.Add(this.lblSTPFolio);
            this.grpSwitchIn.Controls.Add(this.txtSTPAmt);
            this.grpSwitchIn.Controls.Add(this.lblSTPAmt);
            this.grpSwitchIn.Controls.Add(this.txtSTPMinAmt);
            this.grpSwitchIn.Controls.Add(this.lblSTPMinAmt);
            this.grpSwitchIn.Controls.Add(this.txtSTPUnits);
            this.grpSwitchIn.Controls.Add(this.lblSTPUnits);
            this.grpSwitchIn.Controls.Add(this.txtSTPFaceVal);
            this.grpSwitchIn.Controls.Add(this.lblFaceValue);
            this.grpSwitchIn.Controls.Add(this.cmbSTPPeriod);
            this.grpSwitchIn.Controls.Add(this.lblSTPPeriod);
            this.grpSwitchIn.Controls.Add(this.cmbFrequency);
            this.grpSwitchIn.Controls.Add(this.lblSTPFreq);
            this.grpSwitchIn.Controls.Add(this.cboSTPStartDate);
            this.grpSwitchIn.Controls.Add(this.lblStartDate);
            this.grpSwitchIn.Controls.Add(this.txtPurMul);
            this.grpSwitchIn.Controls.Add(this.lblPurMul);
            this.grpSwitchIn.Controls.Add(this.txtMinPurAmt);
            this.grpSwitchIn.Controls.Add(this.lblPurAmt);
            this.grpSwitchIn.Controls.Add(this.cboDPAcNoTo);
            this.grpSwitchIn.Controls.Add(this.cboDPIdTo);
            this.grpSwitchIn.Controls.Add(this.lblDPIdTo);
            this.grpSwitchIn.Controls.Add(this.lblDPAcNoTo);
            this.grpSwitchIn.Controls.Add(this.cboFolioTo);
            this.grpSwitchIn.Controls.Add(this.lblFolioTo);
            this.grpSwitchIn.Controls.Add(this.cboTxnType);
            this.grpSwitchIn.Controls.Add(this.lblTxnType);
            this.grpSwitchIn.Controls.Add(this.txtCutOffTimeTo);
            this.grpSwitchIn.Controls.Add(this.lblCutOffTimeTo);
            this.grpSwitchIn.Controls.Add(this.cboSchemeName);
            this.grpSwitchIn.Controls.Add(this.txtAmcName);
            this.grpSwitchIn.Controls.Add(this.txtNav);
            this.grpSwitchIn.Controls.Add(this.txtNavDate);
            this.grpSwitchIn.Controls.Add(this.lblNAVDate);
            this.grpSwitchIn.Controls.Add(this.lblNAV);
            this.grpSwitchIn.Controls.Add(this.lblSchemeNameTo);
            this.grpSwitchIn.Controls.Add(this.lblAmcNameIn);
            this.grpSwitchIn.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.grpSwitchIn.Location = new System.Drawing.Point(5, 184);
            this.grpSwitchIn.Name = "grpSwitchIn";
            this.grpSwitchIn.Size = new System.Drawing.Size(877, 128);
            this.grpSwitchIn.TabIndex = 12;
            this.grpSwitchIn.TabStop = false;
            this.grpSwitchIn.Text = "Switch In";
            // 
            // cboSTPFolio
            // 
            this.cboSTPFolio.BackColor = System.Drawing.Color.White;
            this.cboSTPFolio.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboSTPFolio.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboSTPFolio.ForeColor = System.Drawing.Color.Black;
            this.cboSTPFolio.FormattingEnabled = true;
            this.cboSTPFolio.Location = new System.Drawing.Point(723, 43);
            this.cboSTPFolio.Name = "cboSTPFolio";
            this.cboSTPFolio.Size = new System.Drawing.Size(133, 21);
            this.cboSTPFolio.TabIndex = 134;
            this.cboSTPFolio.Visible = false;
            // 
            // lblSTPFolio
            // 
            this.lblSTPFolio.AutoSize = true;
            this.lblSTPFolio.BackColor = System.Drawing.Color.Transparent;
            this.lblSTPFolio.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSTPFolio.Location = new System.Drawing.Point(681, 47);
            this.lblSTPFolio.Name = "lblSTPFolio";
            this.lblSTPFolio.Size = new System.Drawing.Size(33, 13);
            this.lblSTPFolio.TabIndex = 133;
            this.lblSTPFolio.Text = "Folio";
            this.lblSTPFolio.Visible = false;
            // 
            // txtSTPAmt
            // 
            this.txtSTPAmt.BackColor = System.Drawing.Color.White;
            this.txtSTPAmt.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtSTPAmt.Location = new System.Drawing.Point(83, 70);
            this.txtSTPAmt.Name = "txtSTPAmt";
            this.txtSTPAmt.Size = new System.Drawing.Size(116, 21);
            this.txtSTPAmt.TabIndex = 128;
            this.txtSTPAmt.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtSTPAmt.Visible = false;
            this.txtSTPAmt.TextChanged += new System.EventHandler(this.txtSTPAmt_TextChanged);
            this.txtSTPAmt.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtSTPAmt_KeyPress);
            // 
            // lblSTPAmt
            // 
            this.lblSTPAmt.AutoSize = true;
            this.lblSTPAmt.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSTPAmt.Location = new System.Drawing.Point(7, 74);
            this.lblSTPAmt.Name = "lblSTPAmt";
            this.lblSTPAmt.Size = new System.Drawing.Size(51, 13);
            this.lblSTPAmt.TabIndex = 132;
            this.lblSTPAmt.Text = "Amount";
            this.lblSTPAmt.Visible = false;
            // 
            // txtSTPMinAmt
            // 
            this.txtSTPMinAmt.BackColor = System.Drawing.Color.White;
            this.txtSTPMinAmt.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtSTPMinAmt.ForeColor = System.Drawing.Color.Black;
            this.txtSTPMinAmt.Location = new System.Drawing.Point(356, 97);
            this.txtSTPMinAmt.Name = "txtSTPMinAmt";
            this.txtSTPMinAmt.Size = new System.Drawing.Size(81, 21);
            this.txtSTPMinAmt.TabIndex = 131;
            this.txtSTPMinAmt.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtSTPMinAmt.Visible = false;
            // 
            // lblSTPMinAmt
            // 
            this.lblSTPMinAmt.AutoSize = true;
            this.lblSTPMinAmt.BackColor = System.Drawing.Color.Transparent;
            this.lblSTPMinAmt.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSTPMinAmt.Location = new System.Drawing.Point(265, 101);
            this.lblSTPMinAmt.Name = "lblSTPMinAmt";
            this.lblSTPMinAmt.Size = new System.Drawing.Size(74, 13);
            this.lblSTPMinAmt.TabIndex = 130;
            this.lblSTPMinAmt.Text = "Min Amount";
            this.lblSTPMinAmt.Visible = false;
            // 
            // txtSTPUnits
            // 
            this.txtSTPUnits.BackColor = System.Drawing.Color.White;
            this.txtSTPUnits.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtSTPUnits.Location = new System.Drawing.Point(577, 71);
            this.txtSTPUnits.Name = "txtSTPUnits";
            this.txtSTPUnits.Size = new System.Drawing.Size(85, 21);
            this.txtSTPUnits.TabIndex = 129;
            this.txtSTPUnits.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtSTPUnits.Visible = false;
            this.txtSTPUnits.TextChanged += new System.EventHandler(this.txtSTPUnits_TextChanged);
            this.txtSTPUnits.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtSTPUnits_KeyPress);
            // 
            // lblSTPUnits
            // 
            this.lblSTPUnits.AutoSize = true;
            this.lblSTPUnits.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSTPUnits.Location = new System.Drawing.Point(478, 74);
            this.lblSTPUnits.Name = "lblSTPUnits";
            this.lblSTPUnits.Size = new System.Drawing.Size(35, 13);
            this.lblSTPUnits.TabIndex = 128;
            this.lblSTPUnits.Text = "Units";
            this.lblSTPUnits.Visible = false;
            // 
            // txtSTPFaceVal
            // 
            this.txtSTPFaceVal.BackColor = System.Drawing.Color.White;
            this.txtSTPFaceVal.Enabled = false;
            this.txtSTPFaceVal.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtSTPFaceVal.ForeColor = System.Drawing.Color.Black;
            this.txtSTPFaceVal.Location = new System.Drawing.Point(577, 97);
            this.txtSTPFaceVal.Name = "txtSTPFaceVal";
            this.txtSTPFaceVal.Size = new System.Drawing.Size(91, 21);
            this.txtSTPFaceVal.TabIndex = 127;
            this.txtSTPFaceVal.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtSTPFaceVal.Visible = false;
            // 
            // lblFaceValue
            // 
            this.lblFaceValue.AutoSize = true;
            this.lblFaceValue.BackColor = System.Drawing.Color.Transparent;
            this.lblFaceValue.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblFaceValue.Location = new System.Drawing.Point(478, 101);
            this.lblFaceValue.Name = "lblFaceValue";
            this.lblFaceValue.Size = new System.Drawing.Size(67, 13);
            this.lblFaceValue.TabIndex = 126;
            this.lblFaceValue.Text = "Face Value";
            this.lblFaceValue.Visible = false;
            // 
            // cmbSTPPeriod
            // 
            this.cmbSTPPeriod.BackColor = System.Drawing.Color.White;
            this.cmbSTPPeriod.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSTPPeriod.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbSTPPeriod.ForeColor = System.Drawing.Color.Black;
            this.cmbSTPPeriod.FormattingEnabled = true;
            this.cmbSTPPeriod.Location = new System.Drawing.Point(577, 44);
            this.cmbSTPPeriod.Name = "cmbSTPPeriod";
            this.cmbSTPPeriod.Size = new System.Drawing.Size(72, 21);
            this.cmbSTPPeriod.TabIndex = 125;
            this.cmbSTPPeriod.Visible = false;
            // 
            // lblSTPPeriod
            // 
            this.lblSTPPeriod.AutoSize = true;
            this.lblSTPPeriod.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSTPPeriod.Location = new System.Drawing.Point(478, 47);
            this.lblSTPPeriod.Name = "lblSTPPeriod";
            this.lblSTPPeriod.Size = new System.Drawing.Size(93, 13);
            this.lblSTPPeriod.TabIndex = 124;
            this.lblSTPPeriod.Text = "Period(Months)";
            this.lblSTPPeriod.Visible = false;
            // 
            // cmbFrequency
            // 
            this.cmbFrequency.BackColor = System.Drawing.Color.White;
            this.cmbFrequency.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbFrequency.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbFrequency.ForeColor = System.Drawing.Color.Black;
            this.cmbFrequency.FormattingEnabled = true;
            this.cmbFrequency.Location = new System.Drawing.Point(83, 98);
            this.cmbFrequency.Name = "cmbFrequency";
            this.cmbFrequency.Size = new System.Drawing.Size(83, 21);
            this.cmbFrequency.TabIndex = 123;
            this.cmbFrequency.Visible = false;
            this.cmbFrequency.SelectedIndexChanged += new System.EventHandler(this.cmbFrequency_SelectedIndexChanged);
            // 
            // lblSTPFreq
            // 
            this.lblSTPFreq.AutoSize = true;
            this.lblSTPFreq.BackColor = System.Drawing.Color.Transparent;
            this.lblSTPFreq.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSTPFreq.Location = new System.Drawing.Point(7, 101);
            this.lblSTPFreq.Name = "lblSTPFreq";
            this.lblSTPFreq.Size = new System.Drawing.Size(66, 13);
            this.lblSTPFreq.TabIndex = 122;
            this.lblSTPFreq.Text = "Frequency";
            this.lblSTPFreq.Visible = false;
            // 
            // cboSTPStartDate
            // 
            this.cboSTPStartDate.BackColor = System.Drawing.Color.White;
            this.cboSTPStartDate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboSTPStartDate.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboSTPStartDate.ForeColor = System.Drawing.Color.Black;
            this.cboSTPStartDate.FormattingEnabled = true;
            this.cboSTPStartDate.Location = new System.Drawing.Point(356, 43);
            this.cboSTPStartDate.Name = "cboSTPStartDate";
            this.cboSTPStartDate.Size = new System.Drawing.Size(94, 21);
            this.cboSTPStartDate.TabIndex = 121;
            this.cboSTPStartDate.Visible = false;
            // 
            // lblStartDate
            // 
            this.lblStartDate.AutoSize = true;
            this.lblStartDate.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblStartDate.Location = new System.Drawing.Point(265, 47);
            this.lblStartDate.Name = "lblStartDate";
            this.lblStartDate.Size = new System.Drawing.Size(66, 13);
            this.lblStartDate.TabIndex = 119;
            this.lblStartDate.Text = "Start Date";
            this.lblStartDate.Visible = false;
            // 
            // txtPurMul
            // 
            this.txtPurMul.BackColor = System.Drawing.Color.White;
            this.txtPurMul.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtPurMul.Location = new System.Drawing.Point(356, 70);
            this.txtPurMul.Name = "txtPurMul";
            this.txtPurMul.ReadOnly = true;
            this.txtPurMul.Size = new System.Drawing.Size(116, 21);
            this.txtPurMul.TabIndex = 55;
            this.txtPurMul.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblPurMul
            // 
            this.lblPurMul.AutoSize = true;
            this.lblPurMul.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPurMul.Location = new System.Drawing.Point(263, 74);
            this.lblPurMul.Name = "lblPurMul";
            this.lblPurMul.Size = new System.Drawing.Size(82, 13);
            this.lblPurMul.TabIndex = 54;
            this.lblPurMul.Text = "Purchase Mul";
            // 
            // txtMinPurAmt
            // 
            this.txtMinPurAmt.BackColor = System.Drawing.Color.White;
            this.txtMinPurAmt.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtMinPurAmt.Location = new System.Drawing.Point(98, 70);
            this.txtMinPurAmt.Name = "txtMinPurAmt";
            this.txtMinPurAmt.ReadOnly = true;
            this.txtMinPurAmt.Size = new System.Drawing.Size(159, 21);
            this.txtMinPurAmt.TabIndex = 53;
            this.txtMinPurAmt.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblPurAmt
            // 
            this.lblPurAmt.AutoSize = true;
            this.lblPurAmt.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPurAmt.Location = new System.Drawing.Point(7, 74);
            this.lblPurAmt.Name = "lblPurAmt";
            this.lblPurAmt.Size = new System.Drawing.Size(86, 13);
            this.lblPurAmt.TabIndex = 52;
            this.lblPurAmt.Text = "Purchase Amt";
            // 
            // cboDPAcNoTo
            // 
            this.cboDPAcNoTo.BackColor = System.Drawing.Color.White;
            this.cboDPAcNoTo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboDPAcNoTo.Enabled = false;
            this.cboDPAcNoTo.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboDPAcNoTo.FormattingEnabled = true;
            this.cboDPAcNoTo.Location = new System.Drawing.Point(553, 97);
            this.cboDPAcNoTo.Name = "cboDPAcNoTo";
            this.cboDPAcNoTo.Size = new System.Drawing.Size(116, 21);
            this.cboDPAcNoTo.TabIndex = 49;
            this.cboDPAcNoTo.Visible = false;
            // 
            // cboDPIdTo
            // 
            this.cboDPIdTo.BackColor = System.Drawing.Color.White;
            this.cboDPIdTo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboDPIdTo.Enabled = false;
            this.cboDPIdTo.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboDPIdTo.FormattingEnabled = true;
            this.cboDPIdTo.Location = new System.Drawing.Point(356, 97);
            this.cboDPIdTo.Name = "cboDPIdTo";
            this.cboDPIdTo.Size = new System.Drawing.Size(116, 21);
            this.cboDPIdTo.TabIndex = 48;
            this.cboDPIdTo.Visible = false;
            // 
            // lblDPIdTo
            // 
            this.lblDPIdTo.AutoSize = true;
            this.lblDPIdTo.Enabled = false;
            this.lblDPIdTo.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDPIdTo.Location = new System.Drawing.Point(265, 101);
            this.lblDPIdTo.Name = "lblDPIdTo";
            this.lblDPIdTo.Size = new System.Drawing.Size(41, 13);
            this.lblDPIdTo.TabIndex = 50;
            this.lblDPIdTo.Text = "DP ID";
            this.lblDPIdTo.Visible = false;
            // 
            // lblDPAcNoTo
            // 
            this.lblDPAcNoTo.AutoSize = true;
            this.lblDPAcNoTo.Enabled = false;
            this.lblDPAcNoTo.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDPAcNoTo.Location = new System.Drawing.Point(476, 101);
            this.lblDPAcNoTo.Name = "lblDPAcNoTo";
            this.lblDPAcNoTo.Size = new System.Drawing.Size(65, 13);
            this.lblDPAcNoTo.TabIndex = 51;
            this.lblDPAcNoTo.Text = "DP A/c No";
            this.lblDPAcNoTo.Visible = false;
            // 
            // cboFolioTo
            // 
            this.cboFolioTo.BackColor = System.Drawing.Color.White;
            this.cboFolioTo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboFolioTo.Enabled = false;
            this.cboFolioTo.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboFolioTo.FormattingEnabled = true;
            this.cboFolioTo.Location = new System.Drawing.Point(83, 97);
            this.cboFolioTo.Name = "cboFolioTo";
            this.cboFolioTo.Size = new System.Drawing.Size(174, 21);
            this.cboFolioTo.TabIndex = 46;
            this.cboFolioTo.Visible = false;
            // 
            // lblFolioTo
            // 
            this.lblFolioTo.AutoSize = true;
            this.lblFolioTo.Enabled = false;
            this.lblFolioTo.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblFolioTo.Location = new System.Drawing.Point(7, 101);
            this.lblFolioTo.Name = "lblFolioTo";
            this.lblFolioTo.Size = new System.Drawing.Size(33, 13);
            this.lblFolioTo.TabIndex = 47;
            this.lblFolioTo.Text = "Folio";
            this.lblFolioTo.Visible = false;
            // 
            // cboTxnType
            // 
            this.cboTxnType.BackColor = System.Drawing.SystemColors.Window;
            this.cboTxnType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboTxnType.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.cboTxnType.FormattingEnabled = true;
            this.cboTxnType.Location = new System.Drawing.Point(740, 43);
            this.cboTxnType.Name = "cboTxnType";
            this.cboTxnType.Size = new System.Drawing.Size(130, 21);
            this.cboTxnType.TabIndex = 34;
            // 
            // lblTxnType
            // 
            this.lblTxnType.AutoSize = true;
            this.lblTxnType.BackColor = System.Drawing.Color.Transparent;
            this.lblTxnType.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.lblTxnType.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblTxnType.Location = new System.Drawing.Point(676, 47);
            this.lblTxnType.Name = "lblTxnType";
            this.lblTxnType.Size = new System.Drawing.Size(59, 13);
            this.lblTxnType.TabIndex = 35;
            this.lblTxnType.Text = "Txn Type";
            // 
            // txtCutOffTimeTo
            // 
            this.txtCutOffTimeTo.BackColor = System.Drawing.Color.White;
            this.txtCutOffTimeTo.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtCutOffTimeTo.Location = new System.Drawing.Point(553, 43);
            this.txtCutOffTimeTo.Name = "txtCutOffTimeTo";
            this.txtCutOffTimeTo.ReadOnly = true;
            this.txtCutOffTimeTo.Size = new System.Drawing.Size(116, 21);
            this.txtCutOffTimeTo.TabIndex = 21;
            this.txtCutOffTimeTo.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblCutOffTimeTo
            // 
            this.lblCutOffTimeTo.AutoSize = true;
            this.lblCutOffTimeTo.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCutOffTimeTo.Location = new System.Drawing.Point(476, 47);
            this.lblCutOffTimeTo.Name = "lblCutOffTimeTo";
            this.lblCutOffTimeTo.Size = new System.Drawing.Size(80, 13);
            this.lblCutOffTimeTo.TabIndex = 22;
            this.lblCutOffTimeTo.Text = "Cut Off Time";
            // 
            // cboSchemeName
            // 
            this.cboSchemeName.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboSchemeName.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboSchemeName.FormattingEnabled = true;
            this.cboSchemeName.Location = new System.Drawing.Point(356, 16);
            this.cboSchemeName.Name = "cboSchemeName";
            this.cboSchemeName.Size = new System.Drawing.Size(513, 21);
            this.cboSchemeName.TabIndex = 18;
            this.cboSchemeName.SelectedIndexChanged += new System.EventHandler(this.cboSchemeName_SelectedIndexChanged);
            // 
            // txtAmcName
            // 
            this.txtAmcName.BackColor = System.Drawing.Color.White;
            this.txtAmcName.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtAmcName.Location = new System.Drawing.Point(83, 16);
            this.txtAmcName.Name = "txtAmcName";
            this.txtAmcName.ReadOnly = true;
            this.txtAmcName.Size = new System.Drawing.Size(174, 21);
            this.txtAmcName.TabIndex = 17;
            // 
            // txtNav
            // 
            this.txtNav.BackColor = System.Drawing.Color.White;
            this.txtNav.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtNav.Location = new System.Drawing.Point(83, 43);
            this.txtNav.Name = "txtNav";
            this.txtNav.ReadOnly = true;
            this.txtNav.Size = new System.Drawing.Size(174, 21);
            this.txtNav.TabIndex = 19;
            this.txtNav.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // txtNavDate
            // 
            this.txtNavDate.BackColor = System.Drawing.Color.White;
            this.txtNavDate.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtNavDate.Location = new System.Drawing.Point(356, 43);
            this.txtNavDate.Name = "txtNavDate";
            this.txtNavDate.ReadOnly = true;
            this.txtNavDate.Size = new System.Drawing.Size(116, 21);
            this.txtNavDate.TabIndex = 20;
            // 
            // lblNAVDate
            // 
            this.lblNAVDate.AutoSize = true;
            this.lblNAVDate.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblNAVDate.Location = new System.Drawing.Point(263, 47);
            this.lblNAVDate.Name = "lblNAVDate";
            this.lblNAVDate.Size = new System.Drawing.Size(62, 13);
            this.lblNAVDate.TabIndex = 15;
            this.lblNAVDate.Text = "NAV Date";
            // 
            // lblNAV
            // 
            this.lblNAV.AutoSize = true;
            this.lblNAV.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblNAV.Location = new System.Drawing.Point(7, 47);
            this.lblNAV.Name = "lblNAV";
            this.lblNAV.Size = new System.Drawing.Size(58, 13);
            this.lblNAV.TabIndex = 14;
            this.lblNAV.Text = "Last NAV";
            // 
            // lblSchemeNameTo
            // 
            this.lblSchemeNameTo.AutoSize = true;
            this.lblSchemeNameTo.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSchemeNameTo.Location = new System.Drawing.Point(263, 20);
            this.lblSchemeNameTo.Name = "lblSchemeNameTo";
            this.lblSchemeNameTo.Size = new System.Drawing.Size(90, 13);
            this.lblSchemeNameTo.TabIndex = 13;
            this.lblSchemeNameTo.Text = "Scheme Name";
            // 
            // lblAmcNameIn
            // 
            this.lblAmcNameIn.AutoSize = true;
            this.lblAmcNameIn.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblAmcNameIn.Location = new System.Drawing.Point(7, 20);
            this.lblAmcNameIn.Name = "lblAmcNameIn";
            this.lblAmcNameIn.Size = new System.Drawing.Size(74, 13);
            this.lblAmcNameIn.TabIndex = 12;
            this.lblAmcNameIn.Text = "AMC  Name";
            // 
            // btnConfirm
            // 
            this.btnConfirm.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnConfirm.Location = new System.Drawing.Point(690, 17);
            this.btnConfirm.Name = "btnConfirm";
            this.btnConfirm.Size = new System.Drawing.Size(87, 23);
            this.btnConfirm.TabIndex = 13;
            this.btnConfirm.Text = "Confirm";
            this.btnConfirm.UseVisualStyleBackColor = true;
            this.btnConfirm.Click += new System.EventHandler(this.btnConfirm_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCancel.Location = new System.Drawing.Point(783, 17);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(87, 23);
            this.btnCancel.TabIndex = 14;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // lblError
            // 
            this.lblError.AutoSize = true;
            this.lblError.ForeColor = System.Drawing.Color.Red;
            this.lblError.Location = new System.Drawing.Point(6, 14);
            this.lblError.Name = "lblError";
            this.lblError.Size = new System.Drawing.Size(36, 13);
            this.lblError.TabIndex = 16;
            this.lblError.Text = "Error";
            // 
            // txtSchemeName
            // 
            this.txtSchemeName.BackColor = System.Drawing.Color.White;
            this.txtSchemeName.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtSchemeName.Location = new System.Drawing.Point(356, 13);
            this.txtSchemeName.Name = "txtSchemeName";
            this.txtSchemeName.ReadOnly = true;
            this.txtSchemeName.Size = new System.Drawing.Size(313, 21);
            this.txtSchemeName.TabIndex = 2;
            // 
            // txtLastNavFrom
            // 
            this.txtLastNavFrom.BackColor = System.Drawing.Color.White;
            this.txtLastNavFrom.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtLastNavFrom.Location = new System.Drawing.Point(83, 39);
            this.txtLastNavFrom.Name = "txtLastNavFrom";
            this.txtLastNavFrom.ReadOnly = true;
            this.txtLastNavFrom.Size = new System.Drawing.Size(174, 21);
            this.txtLastNavFrom.TabIndex = 4;
            this.txtLastNavFrom.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // txtAmcNameFrom
            // 
            this.txtAmcNameFrom.BackColor = System.Drawing.Color.White;
            this.txtAmcNameFrom.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtAmcNameFrom.Location = new System.Drawing.Point(83, 13);
            this.txtAmcNameFrom.Name = "txtAmcNameFrom";
            this.txtAmcNameFrom.ReadOnly = true;
            this.txtAmcNameFrom.Size = new System.Drawing.Size(174, 21);
            this.txtAmcNameFrom.TabIndex = 1;
            // 
            // lblSwitchAmt
            // 
            this.lblSwitchAmt.AutoSize = true;
            this.lblSwitchAmt.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSwitchAmt.Location = new System.Drawing.Point(476, 69);
            this.lblSwitchAmt.Name = "lblSwitchAmt";
            this.lblSwitchAmt.Size = new System.Drawing.Size(71, 13);
            this.lblSwitchAmt.TabIndex = 6;
            this.lblSwitchAmt.Text = "Switch Amt";
            // 
            // txtSwitchAmt
            // 
            this.txtSwitchAmt.BackColor = System.Drawing.Color.White;
            this.txtSwitchAmt.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtSwitchAmt.Location = new System.Drawing.Point(553, 65);
            this.txtSwitchAmt.Name = "txtSwitchAmt";
            this.txtSwitchAmt.Size = new System.Drawing.Size(116, 21);
            this.txtSwitchAmt.TabIndex = 10;
            this.txtSwitchAmt.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtSwitchAmt.TextChanged += new System.EventHandler(this.txtSwitchAmt_TextChanged);
            this.txtSwitchAmt.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtSwitchAmt_KeyPress);
            // 
            // lblLastNAV
            // 
            this.lblLastNAV.AutoSize = true;
            this.lblLastNAV.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblLastNAV.Location = new System.Drawing.Point(7, 43);
            this.lblLastNAV.Name = "lblLastNAV";
            this.lblLastNAV.Size = new System.Drawing.Size(58, 13);
            this.lblLastNAV.TabIndex = 5;
            this.lblLastNAV.Text = "Last NAV";
            // 
            // lblSchemeName
            // 
            this.lblSchemeName.AutoSize = true;
            this.lblSchemeName.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSchemeName.Location = new System.Drawing.Point(265, 17);
            this.lblSchemeName.Name = "lblSchemeName";
            this.lblSchemeName.Size = new System.Drawing.Size(90, 13);
            this.lblSchemeName.TabIndex = 3;
            this.lblSchemeName.Text = "Scheme Name";
            // 
            // lblAmcName
            // 
            this.lblAmcName.AutoSize = true;
            this.lblAmcName.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblAmcName.Location = new System.Drawing.Point(7, 17);
            this.lblAmcName.Name = "lblAmcName";
            this.lblAmcName.Size = new System.Drawing.Size(74, 13);
            this.lblAmcName.TabIndex = 2;
            this.lblAmcName.Text = "AMC  Name";
            // 
            // lblCutOffTime
            // 
            this.lblCutOffTime.AutoSize = true;
            this.lblCutOffTime.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCutOffTime.Location = new System.Drawing.Point(476, 43);
            this.lblCutOffTime.Name = "lblCutOffTime";
            this.lblCutOffTime.Size = new System.Drawing.Size(80, 13);
            this.lblCutOffTime.TabIndex = 12;
            this.lblCutOffTime.Text = "Cut Off Time";
            // 
            // txtCutOfTime
            // 
            this.txtCutOfTime.BackColor = System.Drawing.Color.White;
            this.txtCutOfTime.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtCutOfTime.Location = new System.Drawing.Point(553, 39);
            this.txtCutOfTime.Name = "txtCutOfTime";
            this.txtCutOfTime.ReadOnly = true;
            this.txtCutOfTime.Size = new System.Drawing.Size(116, 21);
            this.txtCutOfTime.TabIndex = 6;
            this.txtCutOfTime.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblNAVDateFrom
            // 
            this.lblNAVDateFrom.AutoSize = true;
            this.lblNAVDateFrom.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblNAVDateFrom.Location = new System.Drawing.Point(265, 43);
            this.lblNAVDateFrom.Name = "lblNAVDateFrom";
            this.lblNAVDateFrom.Size = new System.Drawing.Size(62, 13);
            this.lblNAVDateFrom.TabIndex = 14;
            this.lblNAVDateFrom.Text = "NAV Date";
            // 
            // txtNavDateFrom
            // 
            this.txtNavDateFrom.BackColor = System.Drawing.Color.White;
            this.txtNavDateFrom.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtNavDateFrom.Location = new System.Drawing.Point(356, 39);
            this.txtNavDateFrom.Name = "txtNavDateFrom";
            this.txtNavDateFrom.ReadOnly = true;
            this.txtNavDateFrom.Size = new System.Drawing.Size(116, 21);
            this.txtNavDateFrom.TabIndex = 5;
            // 
            // lblMinAmount
            // 
            this.lblMinAmount.AutoSize = true;
            this.lblMinAmount.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMinAmount.Location = new System.Drawing.Point(7, 69);
            this.lblMinAmount.Name = "lblMinAmount";
            this.lblMinAmount.Size = new System.Drawing.Size(74, 13);
            this.lblMinAmount.TabIndex = 16;
            this.lblMinAmount.Text = "Min Amount";
            // 
            // lblMinUnits
            // 
            this.lblMinUnits.AutoSize = true;
            this.lblMinUnits.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMinUnits.Location = new System.Drawing.Point(676, 44);
            this.lblMinUnits.Name = "lblMinUnits";
            this.lblMinUnits.Size = new System.Drawing.Size(58, 13);
            this.lblMinUnits.TabIndex = 18;
            this.lblMinUnits.Text = "Min Units";
            // 
            // lblUnitsMultiple
            // 
            this.lblUnitsMultiple.AutoSize = true;
            this.lblUnitsMultiple.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblUnitsMultiple.Location = new System.Drawing.Point(265, 69);
            this.lblUnitsMultiple.Name = "lblUnitsMultiple";
            this.lblUnitsMultiple.Size = new System.Drawing.Size(82, 13);
            this.lblUnitsMultiple.TabIndex = 19;
            this.lblUnitsMultiple.Text = "Units Multiple";
            // 
            // txtUnitsMultiple
            // 
            this.txtUnitsMultiple.BackColor = System.Drawing.Color.White;
            this.txtUnitsMultiple.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtUnitsMultiple.Location = new System.Drawing.Point(356, 65);
            this.txtUnitsMultiple.Name = "txtUnitsMultiple";
            this.txtUnitsMultiple.ReadOnly = true;
            this.txtUnitsMultiple.Size = new System.Drawing.Size(116, 21);
            this.txtUnitsMultiple.TabIndex = 9;
            this.txtUnitsMultiple.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // txtMinUnits
            // 
            this.txtMinUnits.BackColor = System.Drawing.Color.White;
            this.txtMinUnits.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtMinUnits.Location = new System.Drawing.Point(740, 39);
            this.txtMinUnits.Name = "txtMinUnits";
            this.txtMinUnits.ReadOnly = true;
            this.txtMinUnits.Size = new System.Drawing.Size(129, 21);
            this.txtMinUnits.TabIndex = 7;
            this.txtMinUnits.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // txtMinAmt
            // 
            this.txtMinAmt.BackColor = System.Drawing.Color.White;
            this.txtMinAmt.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtMinAmt.Location = new System.Drawing.Point(83, 65);
            this.txtMinAmt.Name = "txtMinAmt";
            this.txtMinAmt.ReadOnly = true;
            this.txtMinAmt.Size = new System.Drawing.Size(174, 21);
            this.txtMinAmt.TabIndex = 8;
            this.txtMinAmt.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblFolioFrom
            // 
            this.lblFolioFrom.AutoSize = true;
            this.lblFolioFrom.Enabled = false;
            this.lblFolioFrom.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblFolioFrom.Location = new System.Drawing.Point(7, 121);
            this.lblFolioFrom.Name = "lblFolioFrom";
            this.lblFolioFrom.Size = new System.Drawing.Size(33, 13);
            this.lblFolioFrom.TabIndex = 24;
            this.lblFolioFrom.Text = "Folio";
            this.lblFolioFrom.Visible = false;
            // 
            // lblUnits
            // 
            this.lblUnits.AutoSize = true;
            this.lblUnits.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblUnits.Location = new System.Drawing.Point(676, 69);
            this.lblUnits.Name = "lblUnits";
            this.lblUnits.Size = new System.Drawing.Size(35, 13);
            this.lblUnits.TabIndex = 27;
            this.lblUnits.Text = "Units";
            // 
            // cboFolioFrom
            // 
            this.cboFolioFrom.BackColor = System.Drawing.Color.White;
            this.cboFolioFrom.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboFolioFrom.Enabled = false;
            this.cboFolioFrom.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboFolioFrom.FormattingEnabled = true;
            this.cboFolioFrom.Location = new System.Drawing.Point(83, 116);
            this.cboFolioFrom.Name = "cboFolioFrom";
            this.cboFolioFrom.Size = new System.Drawing.Size(174, 21);
            this.cboFolioFrom.TabIndex = 13;
            this.cboFolioFrom.Visible = false;
            // 
            // txtUnits
            // 
            this.txtUnits.BackColor = System.Drawing.Color.White;
            this.txtUnits.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtUnits.Location = new System.Drawing.Point(740, 65);
            this.txtUnits.Name = "txtUnits";
            this.txtUnits.Size = new System.Drawing.Size(85, 21);
            this.txtUnits.TabIndex = 11;
            this.txtUnits.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtUnits.TextChanged += new System.EventHandler(this.txtUnits_TextChanged);
            this.txtUnits.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtUnits_KeyPress);
            // 
            // chkAll
            // 
            this.chkAll.AutoSize = true;
            this.chkAll.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkAll.Location = new System.Drawing.Point(830, 67);
            this.chkAll.Name = "chkAll";
            this.chkAll.Size = new System.Drawing.Size(40, 17);
            this.chkAll.TabIndex = 12;
            this.chkAll.Text = "All";
            this.chkAll.UseVisualStyleBackColor = true;
            this.chkAll.CheckedChanged += new System.EventHandler(this.chkAll_CheckedChanged);
            // 
            // grpSwitchFrom
            // 
            this.grpSwitchFrom.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(253)))), ((int)(((byte)(176)))), ((int)(((byte)(176)))));
            this.grpSwitchFrom.Controls.Add(this.lblUCC);
            this.grpSwitchFrom.Controls.Add(this.cboUCC);
            this.grpSwitchFrom.Controls.Add(this.panel1);
            this.grpSwitchFrom.Controls.Add(this.txtFreeUnits);
            this.grpSwitchFrom.Controls.Add(this.lblFreeUnits);
            this.grpSwitchFrom.Controls.Add(this.lblRemarks);
            this.grpSwitchFrom.Controls.Add(this.btnHoldCncl);
            this.grpSwitchFrom.Controls.Add(this.btnHold);
            this.grpSwitchFrom.Controls.Add(this.lblSession);
            this.grpSwitchFrom.Controls.Add(this.txtRemarks);
            this.grpSwitchFrom.Controls.Add(this.txtFacilitatorCode);
            this.grpSwitchFrom.Controls.Add(this.lblFacilitatorCode);
            this.grpSwitchFrom.Controls.Add(this.txtExchClientId);
            this.grpSwitchFrom.Controls.Add(this.lblExchClientId);
            this.grpSwitchFrom.Controls.Add(this.cboDPDetails);
            this.grpSwitchFrom.Controls.Add(this.cboExchange);
            this.grpSwitchFrom.Controls.Add(this.txtKYC);
            this.grpSwitchFrom.Controls.Add(this.cboDPName);
            this.grpSwitchFrom.Controls.Add(this.lblKYC);
            this.grpSwitchFrom.Controls.Add(this.lblExchange);
            this.grpSwitchFrom.Controls.Add(this.lblExitLoad);
            this.grpSwitchFrom.Controls.Add(this.lblExitLoadName);
            this.grpSwitchFrom.Controls.Add(this.chkAll);
            this.grpSwitchFrom.Controls.Add(this.txtUnits);
            this.grpSwitchFrom.Controls.Add(this.cboFolioFrom);
            this.grpSwitchFrom.Controls.Add(this.txtMinUnits);
            this.grpSwitchFrom.Controls.Add(this.txtUnitsMultiple);
            this.grpSwitchFrom.Controls.Add(this.txtNavDateFrom);
            this.grpSwitchFrom.Controls.Add(this.txtCutOfTime);
            this.grpSwitchFrom.Controls.Add(this.txtSwitchAmt);
            this.grpSwitchFrom.Controls.Add(this.txtAmcNameFrom);
            this.grpSwitchFrom.Controls.Add(this.txtLastNavFrom);
            this.grpSwitchFrom.Controls.Add(this.txtSchemeName);
            this.grpSwitchFrom.Controls.Add(this.txtClientId);
            this.grpSwitchFrom.Controls.Add(this.lblAmcName);
            this.grpSwitchFrom.Controls.Add(this.lblLastNAV);
            this.grpSwitchFrom.Controls.Add(this.lblUnitsMultiple);
            this.grpSwitchFrom.Controls.Add(this.lblNAVDateFrom);
            this.grpSwitchFrom.Controls.Add(this.lblSchemeName);
            this.grpSwitchFrom.Controls.Add(this.lblCutOffTime);
            this.grpSwitchFrom.Controls.Add(this.lblSwitchAmt);
            this.grpSwitchFrom.Controls.Add(this.lblUnits);
            this.grpSwitchFrom.Controls.Add(this.lblMinUnits);
            this.grpSwitchFrom.Controls.Add(this.lblClientId);
            this.grpSwitchFrom.Controls.Add(this.cboSettType);
            this.grpSwitchFrom.Controls.Add(this.lblSettlementType);
            this.grpSwitchFrom.Controls.Add(this.lblDPName);
            this.grpSwitchFrom.Controls.Add(this.lblDPDetails);
            this.grpSwitchFrom.Controls.Add(this.lblFolioFrom);
            this.grpSwitchFrom.Controls.Add(this.lblDP_Details);
            this.grpSwitchFrom.Controls.Add(this.cboDP_Details);
            this.grpSwitchFrom.Controls.Add(this.lblFaceValFrom);
            this.grpSwitchFrom.Controls.Add(this.lblMinAmount);
            this.grpSwitchFrom.Controls.Add(this.txtFaceValFrom);
            this.grpSwitchFrom.Controls.Add(this.txtMinAmt);
            this.grpSwitchFrom.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.grpSwitchFrom.Location = new System.Drawing.Point(5, 3);
            this.grpSwitchFrom.Name = "grpSwitchFrom";
            this.grpSwitchFrom.Size = new System.Drawing.Size(877, 181);
            this.grpSwitchFrom.TabIndex = 0;
            this.grpSwitchFrom.TabStop = false;
            this.grpSwitchFrom.Text = "Switch From";
            // 
            // lblUCC
            // 
            this.lblUCC.AutoSize = true;
            this.lblUCC.Enabled = false;
            this.lblUCC.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblUCC.Location = new System.Drawing.Point(312, 120);
            this.lblUCC.Name = "lblUCC";
            this.lblUCC.Size = new System.Drawing.Size(33, 13);
            this.lblUCC.TabIndex = 230;
            this.lblUCC.Text = "UCC";
            this.lblUCC.Visible = false;
            // 
            // cboUCC
            // 
            this.cboUCC.BackColor = System.Drawing.Color.White;
            this.cboUCC.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboUCC.Enabled = false;
            this.cboUCC.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboUCC.FormattingEnabled = true;
            this.cboUCC.Location = new System.Drawing.Point(356, 116);
            this.cboUCC.Name = "cboUCC";
            this.cboUCC.Size = new System.Drawing.Size(116, 21);
            this.cboUCC.TabIndex = 229;
            this.cboUCC.Visible = false;
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(253)))), ((int)(((byte)(176)))), ((int)(((byte)(176)))));
            this.panel1.Controls.Add(this.lblSource);
            this.panel1.Controls.Add(this.rdoDemat);
            this.panel1.Controls.Add(this.rdoPhysical);
            this.panel1.Location = new System.Drawing.Point(674, 114);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(201, 24);
            this.panel1.TabIndex = 226;
            // 
            // lblSource
            // 
            this.lblSource.AutoSize = true;
            this.lblSource.BackColor = System.Drawing.Color.Transparent;
            this.lblSource.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.lblSource.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblSource.Location = new System.Drawing.Point(4, 6);
            this.lblSource.Name = "lblSource";
            this.lblSource.Size = new System.Drawing.Size(47, 13);
            this.lblSource.TabIndex = 147;
            this.lblSource.Text = "Source";
            // 
            // rdoDemat
            // 
            this.rdoDemat.AutoSize = true;
            this.rdoDemat.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.rdoDemat.Location = new System.Drawing.Point(52, 4);
            this.rdoDemat.Name = "rdoDemat";
            this.rdoDemat.Size = new System.Drawing.Size(67, 17);
            this.rdoDemat.TabIndex = 148;
            this.rdoDemat.TabStop = true;
            this.rdoDemat.Text = "Demat";
            this.rdoDemat.UseVisualStyleBackColor = true;
            this.rdoDemat.CheckedChanged += new System.EventHandler(this.rdoDemat_CheckedChanged);
            // 
            // rdoPhysical
            // 
            this.rdoPhysical.AutoSize = true;
            this.rdoPhysical.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.rdoPhysical.Location = new System.Drawing.Point(119, 4);
            this.rdoPhysical.Name = "rdoPhysical";
            this.rdoPhysical.Size = new System.Drawing.Size(79, 17);
            this.rdoPhysical.TabIndex = 149;
            this.rdoPhysical.TabStop = true;
            this.rdoPhysical.Text = "Physical";
            this.rdoPhysical.UseVisualStyleBackColor = true;
            this.rdoPhysical.CheckedChanged += new System.EventHandler(this.rdoPhysical_CheckedChanged);
            // 
            // txtFreeUnits
            // 
            this.txtFreeUnits.BackColor = System.Drawing.Color.White;
            this.txtFreeUnits.Enabled = false;
            this.txtFreeUnits.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtFreeUnits.ForeColor = System.Drawing.Color.Black;
            this.txtFreeUnits.Location = new System.Drawing.Point(356, 65);
            this.txtFreeUnits.Name = "txtFreeUnits";
            this.txtFreeUnits.Size = new System.Drawing.Size(91, 21);
            this.txtFreeUnits.TabIndex = 135;
            this.txtFreeUnits.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtFreeUnits.Visible = false;
            // 
            // lblFreeUnits
            // 
            this.lblFreeUnits.AutoSize = true;
            this.lblFreeUnits.BackColor = System.Drawing.Color.Transparent;
            this.lblFreeUnits.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblFreeUnits.Location = new System.Drawing.Point(265, 69);
            this.lblFreeUnits.Name = "lblFreeUnits";
            this.lblFreeUnits.Size = new System.Drawing.Size(91, 13);
            this.lblFreeUnits.TabIndex = 134;
            this.lblFreeUnits.Text = "Units Available";
            this.lblFreeUnits.Visible = false;
            // 
            // txtFaceValFrom
            // 
            this.txtFaceValFrom.BackColor = System.Drawing.Color.White;
            this.txtFaceValFrom.Enabled = false;
            this.txtFaceValFrom.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtFaceValFrom.ForeColor = System.Drawing.Color.Black;
            this.txtFaceValFrom.Location = new System.Drawing.Point(83, 65);
            this.txtFaceValFrom.Name = "txtFaceValFrom";
            this.txtFaceValFrom.Size = new System.Drawing.Size(174, 21);
            this.txtFaceValFrom.TabIndex = 133;
            this.txtFaceValFrom.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblFaceValFrom
            // 
            this.lblFaceValFrom.AutoSize = true;
            this.lblFaceValFrom.BackColor = System.Drawing.Color.Transparent;
            this.lblFaceValFrom.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblFaceValFrom.Location = new System.Drawing.Point(7, 69);
            this.lblFaceValFrom.Name = "lblFaceValFrom";
            this.lblFaceValFrom.Size = new System.Drawing.Size(67, 13);
            this.lblFaceValFrom.TabIndex = 128;
            this.lblFaceValFrom.Text = "Face Value";
            this.lblFaceValFrom.Visible = false;
            // 
            // lblRemarks
            // 
            this.lblRemarks.AutoSize = true;
            this.lblRemarks.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblRemarks.Location = new System.Drawing.Point(478, 121);
            this.lblRemarks.Name = "lblRemarks";
            this.lblRemarks.Size = new System.Drawing.Size(58, 13);
            this.lblRemarks.TabIndex = 51;
            this.lblRemarks.Text = "Remarks";
            // 
            // btnHoldCncl
            // 
            this.btnHoldCncl.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnHoldCncl.Location = new System.Drawing.Point(783, 141);
            this.btnHoldCncl.Name = "btnHoldCncl";
            this.btnHoldCncl.Size = new System.Drawing.Size(87, 23);
            this.btnHoldCncl.TabIndex = 54;
            this.btnHoldCncl.Text = "Cancel";
            this.btnHoldCncl.UseVisualStyleBackColor = true;
            // 
            // btnHold
            // 
            this.btnHold.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnHold.Location = new System.Drawing.Point(690, 141);
            this.btnHold.Name = "btnHold";
            this.btnHold.Size = new System.Drawing.Size(87, 23);
            this.btnHold.TabIndex = 18;
            this.btnHold.Text = "Hold";
            this.btnHold.UseVisualStyleBackColor = true;
            this.btnHold.Click += new System.EventHandler(this.btnHold_Click);
            // 
            // lblSession
            // 
            this.lblSession.AutoSize = true;
            this.lblSession.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSession.Location = new System.Drawing.Point(556, 148);
            this.lblSession.Name = "lblSession";
            this.lblSession.Size = new System.Drawing.Size(0, 13);
            this.lblSession.TabIndex = 53;
            // 
            // txtRemarks
            // 
            this.txtRemarks.BackColor = System.Drawing.Color.White;
            this.txtRemarks.Enabled = false;
            this.txtRemarks.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtRemarks.Location = new System.Drawing.Point(553, 116);
            this.txtRemarks.MaxLength = 10;
            this.txtRemarks.Name = "txtRemarks";
            this.txtRemarks.Size = new System.Drawing.Size(116, 21);
            this.txtRemarks.TabIndex = 50;
            this.txtRemarks.TextChanged += new System.EventHandler(this.txtRemarks_TextChanged);
            // 
            // txtFacilitatorCode
            // 
            this.txtFacilitatorCode.BackColor = System.Drawing.Color.White;
            this.txtFacilitatorCode.Enabled = false;
            this.txtFacilitatorCode.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtFacilitatorCode.Location = new System.Drawing.Point(108, 142);
            this.txtFacilitatorCode.Name = "txtFacilitatorCode";
            this.txtFacilitatorCode.Size = new System.Drawing.Size(149, 21);
            this.txtFacilitatorCode.TabIndex = 48;
            this.txtFacilitatorCode.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblFacilitatorCode
            // 
            this.lblFacilitatorCode.AutoSize = true;
            this.lblFacilitatorCode.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblFacilitatorCode.Location = new System.Drawing.Point(7, 147);
            this.lblFacilitatorCode.Name = "lblFacilitatorCode";
            this.lblFacilitatorCode.Size = new System.Drawing.Size(95, 13);
            this.lblFacilitatorCode.TabIndex = 49;
            this.lblFacilitatorCode.Text = "Facilitator Code";
            // 
            // txtExchClientId
            // 
            this.txtExchClientId.BackColor = System.Drawing.Color.White;
            this.txtExchClientId.Enabled = false;
            this.txtExchClientId.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtExchClientId.Location = new System.Drawing.Point(356, 91);
            this.txtExchClientId.Name = "txtExchClientId";
            this.txtExchClientId.ReadOnly = true;
            this.txtExchClientId.Size = new System.Drawing.Size(116, 21);
            this.txtExchClientId.TabIndex = 46;
            this.txtExchClientId.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblExchClientId
            // 
            this.lblExchClientId.AutoSize = true;
            this.lblExchClientId.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblExchClientId.Location = new System.Drawing.Point(265, 95);
            this.lblExchClientId.Name = "lblExchClientId";
            this.lblExchClientId.Size = new System.Drawing.Size(87, 13);
            this.lblExchClientId.TabIndex = 47;
            this.lblExchClientId.Text = "Exch Client Id";
            // 
            // cboDPDetails
            // 
            this.cboDPDetails.BackColor = System.Drawing.Color.White;
            this.cboDPDetails.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboDPDetails.Enabled = false;
            this.cboDPDetails.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboDPDetails.FormattingEnabled = true;
            this.cboDPDetails.Location = new System.Drawing.Point(356, 142);
            this.cboDPDetails.Name = "cboDPDetails";
            this.cboDPDetails.Size = new System.Drawing.Size(116, 21);
            this.cboDPDetails.TabIndex = 43;
            this.cboDPDetails.Visible = false;
            this.cboDPDetails.SelectedIndexChanged += new System.EventHandler(this.cboDPDetails_SelectedIndexChanged);
            // 
            // cboExchange
            // 
            this.cboExchange.BackColor = System.Drawing.Color.White;
            this.cboExchange.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboExchange.Enabled = false;
            this.cboExchange.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboExchange.FormattingEnabled = true;
            this.cboExchange.Location = new System.Drawing.Point(740, 12);
            this.cboExchange.Name = "cboExchange";
            this.cboExchange.Size = new System.Drawing.Size(130, 21);
            this.cboExchange.TabIndex = 41;
            // 
            // txtKYC
            // 
            this.txtKYC.BackColor = System.Drawing.Color.White;
            this.txtKYC.Enabled = false;
            this.txtKYC.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtKYC.Location = new System.Drawing.Point(553, 91);
            this.txtKYC.Name = "txtKYC";
            this.txtKYC.ReadOnly = true;
            this.txtKYC.Size = new System.Drawing.Size(116, 21);
            this.txtKYC.TabIndex = 39;
            this.txtKYC.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // cboDPName
            // 
            this.cboDPName.BackColor = System.Drawing.Color.White;
            this.cboDPName.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboDPName.Enabled = false;
            this.cboDPName.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboDPName.FormattingEnabled = true;
            this.cboDPName.Location = new System.Drawing.Point(83, 142);
            this.cboDPName.Name = "cboDPName";
            this.cboDPName.Size = new System.Drawing.Size(174, 21);
            this.cboDPName.TabIndex = 42;
            this.cboDPName.Visible = false;
            this.cboDPName.SelectedIndexChanged += new System.EventHandler(this.cboDPName_SelectedIndexChanged);
            this.cboDPName.Click += new System.EventHandler(this.cboDPName_Click);
            // 
            // lblKYC
            // 
            this.lblKYC.AutoSize = true;
            this.lblKYC.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblKYC.Location = new System.Drawing.Point(476, 95);
            this.lblKYC.Name = "lblKYC";
            this.lblKYC.Size = new System.Drawing.Size(31, 13);
            this.lblKYC.TabIndex = 40;
            this.lblKYC.Text = "KYC";
            // 
            // lblExchange
            // 
            this.lblExchange.AutoSize = true;
            this.lblExchange.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblExchange.Location = new System.Drawing.Point(676, 17);
            this.lblExchange.Name = "lblExchange";
            this.lblExchange.Size = new System.Drawing.Size(62, 13);
            this.lblExchange.TabIndex = 38;
            this.lblExchange.Text = "Exchange";
            // 
            // lblExitLoad
            // 
            this.lblExitLoad.AutoSize = true;
            this.lblExitLoad.Location = new System.Drawing.Point(741, 95);
            this.lblExitLoad.Name = "lblExitLoad";
            this.lblExitLoad.Size = new System.Drawing.Size(53, 13);
            this.lblExitLoad.TabIndex = 36;
            this.lblExitLoad.Text = "0.00 %";
            // 
            // lblExitLoadName
            // 
            this.lblExitLoadName.AutoSize = true;
            this.lblExitLoadName.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.lblExitLoadName.Location = new System.Drawing.Point(677, 95);
            this.lblExitLoadName.Name = "lblExitLoadName";
            this.lblExitLoadName.Size = new System.Drawing.Size(59, 13);
            this.lblExitLoadName.TabIndex = 35;
            this.lblExitLoadName.Text = "Exit Load";
            // 
            // txtClientId
            // 
            this.txtClientId.BackColor = System.Drawing.Color.White;
            this.txtClientId.Enabled = false;
            this.txtClientId.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtClientId.Location = new System.Drawing.Point(83, 91);
            this.txtClientId.Name = "txtClientId";
            this.txtClientId.ReadOnly = true;
            this.txtClientId.Size = new System.Drawing.Size(174, 21);
            this.txtClientId.TabIndex = 3;
            this.txtClientId.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtClientId.TextChanged += new System.EventHandler(this.txtClientId_TextChanged_1);
            // 
            // lblClientId
            // 
            this.lblClientId.AutoSize = true;
            this.lblClientId.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblClientId.Location = new System.Drawing.Point(7, 95);
            this.lblClientId.Name = "lblClientId";
            this.lblClientId.Size = new System.Drawing.Size(58, 13);
            this.lblClientId.TabIndex = 4;
            this.lblClientId.Text = "Client ID";
            // 
            // cboSettType
            // 
            this.cboSettType.BackColor = System.Drawing.Color.White;
            this.cboSettType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboSettType.Enabled = false;
            this.cboSettType.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboSettType.FormattingEnabled = true;
            this.cboSettType.Location = new System.Drawing.Point(553, 141);
            this.cboSettType.Name = "cboSettType";
            this.cboSettType.Size = new System.Drawing.Size(116, 21);
            this.cboSettType.TabIndex = 16;
            this.cboSettType.SelectedIndexChanged += new System.EventHandler(this.cboSettType_SelectedIndexChanged);
            // 
            // lblSettlementType
            // 
            this.lblSettlementType.AutoSize = true;
            this.lblSettlementType.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSettlementType.Location = new System.Drawing.Point(476, 144);
            this.lblSettlementType.Name = "lblSettlementType";
            this.lblSettlementType.Size = new System.Drawing.Size(61, 13);
            this.lblSettlementType.TabIndex = 34;
            this.lblSettlementType.Text = "Sett Type";
            // 
            // lblDPName
            // 
            this.lblDPName.AutoSize = true;
            this.lblDPName.Enabled = false;
            this.lblDPName.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDPName.Location = new System.Drawing.Point(7, 146);
            this.lblDPName.Name = "lblDPName";
            this.lblDPName.Size = new System.Drawing.Size(60, 13);
            this.lblDPName.TabIndex = 44;
            this.lblDPName.Text = "DP Name";
            this.lblDPName.Visible = false;
            // 
            // lblDPDetails
            // 
            this.lblDPDetails.AutoSize = true;
            this.lblDPDetails.Enabled = false;
            this.lblDPDetails.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDPDetails.Location = new System.Drawing.Point(268, 146);
            this.lblDPDetails.Name = "lblDPDetails";
            this.lblDPDetails.Size = new System.Drawing.Size(66, 13);
            this.lblDPDetails.TabIndex = 45;
            this.lblDPDetails.Text = "DP Details";
            this.lblDPDetails.Visible = false;
            // 
            // lblDP_Details
            // 
            this.lblDP_Details.AutoSize = true;
            this.lblDP_Details.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDP_Details.Location = new System.Drawing.Point(7, 122);
            this.lblDP_Details.Name = "lblDP_Details";
            this.lblDP_Details.Size = new System.Drawing.Size(66, 13);
            this.lblDP_Details.TabIndex = 227;
            this.lblDP_Details.Text = "DP Details";
            this.lblDP_Details.Click += new System.EventHandler(this.lblDP_Details_Click);
            // 
            // cboDP_Details
            // 
            this.cboDP_Details.BackColor = System.Drawing.Color.White;
            this.cboDP_Details.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboDP_Details.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboDP_Details.FormattingEnabled = true;
            this.cboDP_Details.Location = new System.Drawing.Point(83, 116);
            this.cboDP_Details.Name = "cboDP_Details";
            this.cboDP_Details.Size = new System.Drawing.Size(174, 21);
            this.cboDP_Details.TabIndex = 228;
            this.cboDP_Details.SelectedIndexChanged += new System.EventHandler(this.cboDP_Details_SelectedIndexChanged);
            // 
            // pnlTnC
            // 
            this.pnlTnC.BackColor = System.Drawing.Color.AliceBlue;
            this.pnlTnC.Controls.Add(this.wbSwitchTerms);
            this.pnlTnC.Controls.Add(this.btnCloseTnC);
            this.pnlTnC.Location = new System.Drawing.Point(2, 3);
            this.pnlTnC.Name = "pnlTnC";
            this.pnlTnC.Size = new System.Drawing.Size(882, 387);
            this.pnlTnC.TabIndex = 41;
            // 
            // wbSwitchTerms
            // 
            this.wbSwitchTerms.Location = new System.Drawing.Point(3, 4);
            this.wbSwitchTerms.MinimumSize = new System.Drawing.Size(23, 20);
            this.wbSwitchTerms.Name = "wbSwitchTerms";
            this.wbSwitchTerms.Size = new System.Drawing.Size(875, 464);
            this.wbSwitchTerms.TabIndex = 39;
            // 
            // btnCloseTnC
            // 
            this.btnCloseTnC.Location = new System.Drawing.Point(798, 353);
            this.btnCloseTnC.Name = "btnCloseTnC";
            this.btnCloseTnC.Size = new System.Drawing.Size(75, 23);
            this.btnCloseTnC.TabIndex = 40;
            this.btnCloseTnC.Text = "Close";
            this.btnCloseTnC.UseVisualStyleBackColor = true;
            this.btnCloseTnC.Click += new System.EventHandler(this.btnCloseTnC_Click);
            // 
            // tmrOrderUnload
            // 
            this.tmrOrderUnload.Interval = 60000;
            this.tmrOrderUnload.Tick += new System.EventHandler(this.tmrOrderUnload_Tick);
            // 
            // lblError2
            // 
            this.lblError2.AutoSize = true;
            this.lblError2.ForeColor = System.Drawing.Color.Red;
            this.lblError2.Location = new System.Drawing.Point(6, 32);
            this.lblError2.Name = "lblError2";
            this.lblError2.Size = new System.Drawing.Size(43, 13);
            this.lblError2.TabIndex = 17;
            this.lblError2.Text = "Error2";
            // 
            // lnkLblTnC
            // 
            this.lnkLblTnC.AutoSize = true;
            this.lnkLblTnC.Location = new System.Drawing.Point(640, 345);
            this.lnkLblTnC.Name = "lnkLblTnC";
            this.lnkLblTnC.Size = new System.Drawing.Size(239, 13);
            this.lnkLblTnC.TabIndex = 33;
            this.lnkLblTnC.TabStop = true;
            this.lnkLblTnC.Text = "I Agree with all the terms and conditions";
            this.lnkLblTnC.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkLblTnC_LinkClicked);
            // 
            // chkAgree
            // 
            this.chkAgree.AutoSize = true;
            this.chkAgree.Location = new System.Drawing.Point(618, 344);
            this.chkAgree.Name = "chkAgree";
            this.chkAgree.Size = new System.Drawing.Size(15, 14);
            this.chkAgree.TabIndex = 32;
            this.chkAgree.UseVisualStyleBackColor = true;
            // 
            // grpControls
            // 
            this.grpControls.Controls.Add(this.btnConfirm);
            this.grpControls.Controls.Add(this.lblError2);
            this.grpControls.Controls.Add(this.btnCancel);
            this.grpControls.Controls.Add(this.lblError);
            this.grpControls.Location = new System.Drawing.Point(4, 312);
            this.grpControls.Name = "grpControls";
            this.grpControls.Size = new System.Drawing.Size(879, 78);
            this.grpControls.TabIndex = 42;
            this.grpControls.TabStop = false;
            // 
            // frmSwitchOrder
            // 
            this.AcceptButton = this.btnConfirm;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(210)))), ((int)(((byte)(223)))), ((int)(((byte)(255)))));
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(886, 391);
            this.Controls.Add(this.grpControls);
            this.Controls.Add(this.grpSwitchFrom);
            this.Controls.Add(this.lnkLblTnC);
            this.Controls.Add(this.chkAgree);
            this.Controls.Add(this.grpSwitchIn);
            this.Controls.Add(this.pnlTnC);
            this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmSwitchOrder";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "Switch Order";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmSwitchOrder_FormClosed);
            this.Load += new System.EventHandler(this.frmSwitchOrder_Load);
            this.grpSwitchIn.ResumeLayout(false);
            this.grpSwitchIn.PerformLayout();
            this.grpSwitchFrom.ResumeLayout(false);
            this.grpSwitchFrom.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.pnlTnC.ResumeLayout(false);
            this.grpControls.ResumeLayout(false);
            this.grpControls.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
