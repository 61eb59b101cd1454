using System;
using System.Windows.Forms;
using System.Drawing;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;

namespace EvtaNo.BNCSUI
{
	public partial class frmMktByPrice : Form
	{
		/// <summary>
		/// Builds both exchange panels; each order-book grid has six rows and three columns.
		/// </summary>
		void InitializeComponent()
		{
            this.txtNSEWkLow = new System.Windows.Forms.TextBox();
            this.txtNSEWkHigh = new System.Windows.Forms.TextBox();
            this.lblNSEWkHigh = new System.Windows.Forms.Label();
            this.lblNSEWkLow = new System.Windows.Forms.Label();
            this.txtNSEUpCkt = new System.Windows.Forms.TextBox();
            this.lblNSEUpCkt = new System.Windows.Forms.Label();
            this.lblErrMsg = new System.Windows.Forms.Label();
            this.btnClose = new System.Windows.Forms.Button();
            this.btnReQry = new System.Windows.Forms.Button();
            this.txtNSEVol = new System.Windows.Forms.TextBox();
            this.txtNSELTP = new System.Windows.Forms.TextBox();
            this.txtNSEATP = new System.Windows.Forms.TextBox();
            this.txtNSEPctChg = new System.Windows.Forms.TextBox();
            this.txtNSEHigh = new System.Windows.Forms.TextBox();
            this.lblNSETotVol = new System.Windows.Forms.Label();
            this.lblNSEATP = new System.Windows.Forms.Label();
            this.lblNSELTP = new System.Windows.Forms.Label();
            this.lblNSEPctChg = new System.Windows.Forms.Label();
            this.lblNSEHigh = new System.Windows.Forms.Label();
            this.lblNSELow = new System.Windows.Forms.Label();
            this.lblNSEOpen = new System.Windows.Forms.Label();
            this.txtNSELow = new System.Windows.Forms.TextBox();
            this.txtNSEOpen = new System.Windows.Forms.TextBox();
            this.btnRefresh = new System.Windows.Forms.Button();
            this.lblMkt = new System.Windows.Forms.Label();
            this.cboMkt = new System.Windows.Forms.ComboBox();
            this.txtStrikePrice = new System.Windows.Forms.TextBox();
            this.dtpExpDt = new System.Windows.Forms.DateTimePicker();
            this.cboExchId = new System.Windows.Forms.ComboBox();
            this.txtSecurityId = new System.Windows.Forms.TextBox();
            this.cboOptionType = new System.Windows.Forms.ComboBox();
            this.lblSecurityId = new System.Windows.Forms.Label();
            this.cboInstrument = new System.Windows.Forms.ComboBox();
            this.txtNSELastTrdTime = new System.Windows.Forms.TextBox();
            this.lblNSELTTime = new System.Windows.Forms.Label();
            this.txtNSESell = new System.Windows.Forms.TextBox();
            this.txtNSEBuy = new System.Windows.Forms.TextBox();
            this.lblNSETotB = new System.Windows.Forms.Label();
            this.grpNSE = new System.Windows.Forms.GroupBox();
            this.txtNSEClose = new System.Windows.Forms.TextBox();
            this.fpNSESell = new FarPoint.Win.Spread.FpSpread();
            this.fpNSESell_Sheet1 = new FarPoint.Win.Spread.SheetView();
            this.fpNSEBuy = new FarPoint.Win.Spread.FpSpread();
            this.fpNSEBuy_Sheet1 = new FarPoint.Win.Spread.SheetView();
            this.dgNseMBPDtls = new System.Windows.Forms.DataGridView();
            this.lblNSEClose = new System.Windows.Forms.Label();
            this.lblNSETotS = new System.Windows.Forms.Label();
            this.txtExchId = new System.Windows.Forms.TextBox();
            this.grpBSE = new System.Windows.Forms.GroupBox();
            this.txtBSELastTrdTime = new System.Windows.Forms.TextBox();
            this.txtBSEClose = new System.Windows.Forms.TextBox();
            this.fpBSESell = new FarPoint.Win.Spread.FpSpread();
            this.fpBSESell_Sheet1 = new FarPoint.Win.Spread.SheetView();
            this.fpBSEBuy = new FarPoint.Win.Spread.FpSpread();
            this.fpBSEBuy_Sheet1 = new FarPoint.Win.Spread.SheetView();
            this.txtBSEWkLow = new System.Windows.Forms.TextBox();
            this.txtBSEVol = new System.Windows.Forms.TextBox();
            this.txtBSEWkHigh = new System.Windows.Forms.TextBox();
            this.txtBSEATP = new System.Windows.Forms.TextBox();
            this.txtBSELTP = new System.Windows.Forms.TextBox();
            this.txtBSEUpCkt = new System.Windows.Forms.TextBox();
            this.txtBSEOpen = new System.Windows.Forms.TextBox();
            this.txtBSEPctChg = new System.Windows.Forms.TextBox();
            this.txtBSELow = new System.Windows.Forms.TextBox();
            this.txtBSESell = new System.Windows.Forms.TextBox();
            this.txtBSEHigh = new System.Windows.Forms.TextBox();
            this.txtBSEBuy = new System.Windows.Forms.TextBox();
            this.lblBSELTTime = new System.Windows.Forms.Label();
            this.lblBSEClose = new System.Windows.Forms.Label();
            this.lblBSETotS = new System.Windows.Forms.Label();
            this.lblBSEWkHigh = new System.Windows.Forms.Label();
            this.lblBSEWkLow = new System.Windows.Forms.Label();
            this.lblBSETotB = new System.Windows.Forms.Label();
            this.lblBSEUpCkt = new System.Windows.Forms.Label();
            this.lblBSEOpen = new System.Windows.Forms.Label();
            this.lblBSETotVol = new System.Windows.Forms.Label();
            this.lblBSEATP = new System.Windows.Forms.Label();
            this.lblBSELTP = new System.Windows.Forms.Label();
            this.lblBSEPctChg = new System.Windows.Forms.Label();
            this.lblBSEHigh = new System.Windows.Forms.Label();
            this.lblBSELow = new System.Windows.Forms.Label();
            this.dgBseMBPDtls = new System.Windows.Forms.DataGridView();
            this.txtOptionType = new System.Windows.Forms.TextBox();
            this.txtExpDt = new System.Windows.Forms.TextBox();
            this.txtInst = new System.Windows.Forms.TextBox();
            this.txtMkt = new System.Windows.Forms.TextBox();
            this.lblClientId = new System.Windows.Forms.Label();
            this.lblRefId = new System.Windows.Forms.Label();
            this.lblSide = new System.Windows.Forms.Label();
            this.txtIntRefId = new System.Windows.Forms.TextBox();
            this.txtClientId = new System.Windows.Forms.TextBox();
            this.grpNSE.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fpNSESell)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fpNSESell_Sheet1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fpNSEBuy)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fpNSEBuy_Sheet1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgNseMBPDtls)).BeginInit();
            this.grpBSE.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fpBSESell)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fpBSESell_Sheet1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fpBSEBuy)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fpBSEBuy_Sheet1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgBseMBPDtls)).BeginInit();
            this.SuspendLayout();
            // 
            // txtNSEWkLow
            // 
            this.txtNSEWkLow.Font = new System.Drawing.Font("Verdana", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtNSEWkLow.Location = new System.Drawing.Point(156, 236);
            this.txtNSEWkLow.Name = "txtNSEWkLow";
            this.txtNSEWkLow.ReadOnly = true;
            this.txtNSEWkLow.Size = new System.Drawing.Size(70, 18);
            this.txtNSEWkLow.TabIndex = 221;
            this.txtNSEWkLow.TabStop = false;
            this.txtNSEWkLow.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // txtNSEWkHigh
            // 
            this.txtNSEWkHigh.Font = new System.Drawing.Font("Verdana", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtNSEWkHigh.Location = new System.Drawing.Point(81, 236);
            this.txtNSEWkHigh.Name = "txtNSEWkHigh";
            this.txtNSEWkHigh.ReadOnly = true;
            this.txtNSEWkHigh.Size = new System.Drawing.Size(70, 18);
            this.txtNSEWkHigh.TabIndex = 220;
            this.txtNSEWkHigh.TabStop = false;
            this.txtNSEWkHigh.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblNSEWkHigh
            // 
            this.lblNSEWkHigh.AutoSize = true;
            this.lblNSEWkHigh.BackColor = System.Drawing.Color.Transparent;
            this.lblNSEWkHigh.Font = new System.Drawing.Font("Verdana", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblNSEWkHigh.ForeColor = System.Drawing.Color.Black;
            this.lblNSEWkHigh.Location = new System.Drawing.Point(82, 222);
            this.lblNSEWkHigh.Name = "lblNSEWkHigh";
            this.lblNSEWkHigh.Size = new System.Drawing.Size(60, 12);
            this.lblNSEWkHigh.TabIndex = 219;
            this.lblNSEWkHigh.Text = "52 WkHigh";
            // 
            // lblNSEWkLow
            // 
            this.lblNSEWkLow.AutoSize = true;
            this.lblNSEWkLow.BackColor = System.Drawing.Color.Transparent;
            this.lblNSEWkLow.Font = new System.Drawing.Font("Verdana", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblNSEWkLow.ForeColor = System.Drawing.Color.Black;
            this.lblNSEWkLow.Location = new System.Drawing.Point(156, 222);
            this.lblNSEWkLow.Name = "lblNSEWkLow";
            this.lblNSEWkLow.Size = new System.Drawing.Size(56, 12);
            this.lblNSEWkLow.TabIndex = 218;
            this.lblNSEWkLow.Text = "52 WkLow";
            // 
            // txtNSEUpCkt
            // 
            this.txtNSEUpCkt.Font = new System.Drawing.Font("Verdana", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtNSEUpCkt.Location = new System.Drawing.Point(166, 201);
            this.txtNSEUpCkt.Name = "txtNSEUpCkt";
            this.txtNSEUpCkt.ReadOnly = true;
            this.txtNSEUpCkt.Size = new System.Drawing.Size(130, 18);
            this.txtNSEUpCkt.TabIndex = 217;
            this.txtNSEUpCkt.TabStop = false;
            this.txtNSEUpCkt.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblNSEUpCkt
            // 
            this.lblNSEUpCkt.AutoSize = true;
            this.lblNSEUpCkt.BackColor = System.Drawing.Color.Transparent;
            this.lblNSEUpCkt.Font = new System.Drawing.Font("Verdana", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblNSEUpCkt.ForeColor = System.Drawing.Color.Black;
            this.lblNSEUpCkt.Location = new System.Drawing.Point(164, 185);
            this.lblNSEUpCkt.Name = "lblNSEUpCkt";
            this.lblNSEUpCkt.Size = new System.Drawing.Size(45, 12);
            this.lblNSEUpCkt.TabIndex = 216;
            this.lblNSEUpCkt.Text = "Ckt Lmt";
            // 
            // lblErrMsg
            // 
            this.lblErrMsg.Font = new System.Drawing.Font("Verdana", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblErrMsg.ForeColor = System.Drawing.Color.Red;
            this.lblErrMsg.Location = new System.Drawing.Point(5, 272);
            this.lblErrMsg.Name = "lblErrMsg";
            this.lblErrMsg.Size = new System.Drawing.Size(193, 24);
            this.lblErrMsg.TabIndex = 215;
            this.lblErrMsg.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblErrMsg.MouseMove += new System.Windows.Forms.MouseEventHandler(this.lblErrMsg_MouseMove);
            // 
            // btnClose
            // 
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnClose.Font = new System.Drawing.Font("Verdana", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnClose.Location = new System.Drawing.Point(710, 275);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(70, 22);
            this.btnClose.TabIndex = 8;
            this.btnClose.Text = "&Close";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // btnReQry
            // 
            this.btnReQry.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnReQry.Font = new System.Drawing.Font("Verdana", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnReQry.Location = new System.Drawing.Point(566, 275);
            this.btnReQry.Name = "btnReQry";
            this.btnReQry.Size = new System.Drawing.Size(70, 22);
            this.btnReQry.TabIndex = 6;
            this.btnReQry.Text = "Re&query";
            this.btnReQry.UseVisualStyleBackColor = true;
            this.btnReQry.Click += new System.EventHandler(this.btnReQry_Click);
            // 
            // txtNSEVol
            // 
            this.txtNSEVol.Font = new System.Drawing.Font("Verdana", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtNSEVol.Location = new System.Drawing.Point(6, 30);
            this.txtNSEVol.Name = "txtNSEVol";
            this.txtNSEVol.ReadOnly = true;
            this.txtNSEVol.Size = new System.Drawing.Size(75, 18);
            this.txtNSEVol.TabIndex = 212;
            this.txtNSEVol.TabStop = false;
            this.txtNSEVol.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // txtNSELTP
            // 
            this.txtNSELTP.Font = new System.Drawing.Font("Verdana", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtNSELTP.Location = new System.Drawing.Point(321, 30);
            this.txtNSELTP.Name = "txtNSELTP";
            this.txtNSELTP.ReadOnly = true;
            this.txtNSELTP.Size = new System.Drawing.Size(60, 18);
            this.txtNSELTP.TabIndex = 209;
            this.txtNSELTP.TabStop = false;
            this.txtNSELTP.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // txtNSEATP
            // 
            this.txtNSEATP.Font = new System.Drawing.Font("Verdana", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtNSEATP.Location = new System.Drawing.Point(259, 30);
            this.txtNSEATP.Name = "txtNSEATP";
            this.txtNSEATP.ReadOnly = true;
            this.txtNSEATP.Size = new System.Drawing.Size(60, 18);
            this.txtNSEATP.TabIndex = 208;
            this.txtNSEATP.TabStop = false;
            this.txtNSEATP.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // txtNSEPctChg
            // 
            this.txtNSEPctChg.Font = new System.Drawing.Font("Verdana", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtNSEPctChg.Location = new System.Drawing.Point(207, 30);
            this.txtNSEPctChg.Name = "txtNSEPctChg";
            this.txtNSEPctChg.ReadOnly = true;
            this.txtNSEPctChg.Size = new System.Drawing.Size(50, 18);
            this.txtNSEPctChg.TabIndex = 207;
            this.txtNSEPctChg.TabStop = false;
            this.txtNSEPctChg.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // txtNSEHigh
            // 
            this.txtNSEHigh.Font = new System.Drawing.Font("Verdana", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtNSEHigh.Location = new System.Drawing.Point(83, 30);
            this.txtNSEHigh.Name = "txtNSEHigh";
            this.txtNSEHigh.ReadOnly = true;
            this.txtNSEHigh.Size = new System.Drawing.Size(60, 18);
            this.txtNSEHigh.TabIndex = 206;
            this.txtNSEHigh.TabStop = false;
            this.txtNSEHigh.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblNSETotVol
            // 
            this.lblNSETotVol.AutoSize = true;
            this.lblNSETotVol.BackColor = System.Drawing.Color.Transparent;
            this.lblNSETotVol.Font = new System.Drawing.Font("Verdana", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblNSETotVol.ForeColor = System.Drawing.Color.Black;
            this.lblNSETotVol.Location = new System.Drawing.Point(4, 14);
            this.lblNSETotVol.Name = "lblNSETotVol";
            this.lblNSETotVol.Size = new System.Drawing.Size(43, 12);
            this.lblNSETotVol.TabIndex = 205;
            this.lblNSETotVol.Text = "Volume";
            // 
            // lblNSEATP
            // 
            this.lblNSEATP.AutoSize = true;
            this.lblNSEATP.BackColor = System.Drawing.Color.Transparent;
            this.lblNSEATP.Font = new System.Drawing.Font("Verdana", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblNSEATP.ForeColor = System.Drawing.Color.Black;
            this.lblNSEATP.Location = new System.Drawing.Point(257, 14);
            this.lblNSEATP.Name = "lblNSEATP";
            this.lblNSEATP.Size = new System.Drawing.Size(27, 12);
            this.lblNSEATP.TabIndex = 202;
            this.lblNSEATP.Text = "ATP";
            // 
            // lblNSELTP
            // 
            this.lblNSELTP.AutoSize = true;
            this.lblNSELTP.BackColor = System.Drawing.Color.Transparent;
            this.lblNSELTP.Font = new System.Drawing.Font("Verdana", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblNSELTP.ForeColor = System.Drawing.Color.Black;
            this.lblNSELTP.Location = new System.Drawing.Point(319, 14);
            this.lblNSELTP.Name = "lblNSELTP";
            this.lblNSELTP.Size = new System.Drawing.Size(25, 12);
            this.lblNSELTP.TabIndex = 201;
            this.lblNSELTP.Text = "LTP";
            // 
            // lblNSEPctChg
            // 
            this.lblNSEPctChg.AutoSize = true;
            this.lblNSEPctChg.BackColor = System.Drawing.Color.Transparent;
            this.lblNSEPctChg.Font = new System.Drawing.Font("Verdana", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblNSEPctChg.ForeColor = System.Drawing.Color.Black;
            this.lblNSEPctChg.Location = new System.Drawing.Point(205, 14);
            this.lblNSEPctChg.Name = "lblNSEPctChg";
            this.lblNSEPctChg.Size = new System.Drawing.Size(36, 12);
            this.lblNSEPctChg.TabIndex = 200;
            this.lblNSEPctChg.Text = "%Chg";
            // 
            // lblNSEHigh
            // 
            this.lblNSEHigh.AutoSize = true;
            this.lblNSEHigh.BackColor = System.Drawing.Color.Transparent;
            this.lblNSEHigh.Font = new System.Drawing.Font("Verdana", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblNSEHigh.ForeColor = System.Drawing.Color.Black;
            this.lblNSEHigh.Location = new System.Drawing.Point(81, 14);
            this.lblNSEHigh.Name = "lblNSEHigh";
            this.lblNSEHigh.Size = new System.Drawing.Size(28, 12);
            this.lblNSEHigh.TabIndex = 199;
            this.lblNSEHigh.Text = "High";
            // 
            // lblNSELow
            // 
            this.lblNSELow.AutoSize = true;
            this.lblNSELow.BackColor = System.Drawing.Color.Transparent;
            this.lblNSELow.Font = new System.Drawing.Font("Verdana", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblNSELow.ForeColor = System.Drawing.Color.Black;
            this.lblNSELow.Location = new System.Drawing.Point(143, 14);
            this.lblNSELow.Name = "lblNSELow";
            this.lblNSELow.Size = new System.Drawing.Size(24, 12);
            this.lblNSELow.TabIndex = 198;
            this.lblNSELow.Text = "Low";
            // 
            // lblNSEOpen
            // 
            this.lblNSEOpen.AutoSize = true;
            this.lblNSEOpen.BackColor = System.Drawing.Color.Transparent;
            this.lblNSEOpen.Font = new System.Drawing.Font("Verdana", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblNSEOpen.ForeColor = System.Drawing.Color.Black;
            this.lblNSEOpen.Location = new System.Drawing.Point(4, 185);
            this.lblNSEOpen.Name = "lblNSEOpen";
            this.lblNSEOpen.Size = new System.Drawing.Size(32, 12);
            this.lblNSEOpen.TabIndex = 197;
            this.lblNSEOpen.Text = "Open";
            // 
            // txtNSELow
            // 
            this.txtNSELow.Font = new System.Drawing.Font("Verdana", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtNSELow.Location = new System.Drawing.Point(145, 30);
            this.txtNSELow.Name = "txtNSELow";
            this.txtNSELow.ReadOnly = true;
            this.txtNSELow.Size = new System.Drawing.Size(60, 18);
            this.txtNSELow.TabIndex = 196;
            this.txtNSELow.TabStop = false;
            this.txtNSELow.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // txtNSEOpen
            // 
            this.txtNSEOpen.Font = new System.Drawing.Font("Verdana", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtNSEOpen.Location = new System.Drawing.Point(6, 201);
            this.txtNSEOpen.Name = "txtNSEOpen";
            this.txtNSEOpen.ReadOnly = true;
            this.txtNSEOpen.Size = new System.Drawing.Size(70, 18);
            this.txtNSEOpen.TabIndex = 195;
            this.txtNSEOpen.TabStop = false;
            this.txtNSEOpen.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // btnRefresh
            // 
            this.btnRefresh.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnRefresh.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnRefresh.Font = new System.Drawing.Font("Verdana", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnRefresh.Location = new System.Drawing.Point(638, 275);
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.Size = new System.Drawing.Size(70, 22);
            this.btnRefresh.TabIndex = 7;
            this.btnRefresh.Text = "&Refresh";
            this.btnRefresh.UseVisualStyleBackColor = true;
            this.btnRefresh.Click += new System.EventHandler(this.btnRefresh_Click);
            // 
            // lblMkt
            // 
            this.lblMkt.AutoSize = true;
            this.lblMkt.BackColor = System.Drawing.Color.Transparent;
            this.lblMkt.Font = new System.Drawing.Font("Verdana", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMkt.ForeColor = System.Drawing.Color.Black;
            this.lblMkt.Location = new System.Drawing.Point(199, 264);
            this.lblMkt.Name = "lblMkt";
            this.lblMkt.Size = new System.Drawing.Size(24, 12);
            this.lblMkt.TabIndex = 256;
            this.lblMkt.Text = "Mkt";
            // 
            // cboMkt
            // 
            this.cboMkt.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboMkt.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboMkt.FormattingEnabled = true;
            this.cboMkt.Location = new System.Drawing.Point(429, 581);
            this.cboMkt.Name = "cboMkt";
            this.cboMkt.Size = new System.Drawing.Size(47, 21);
            this.cboMkt.TabIndex = 244;
            this.cboMkt.Visible = false;
            // 
            // txtStrikePrice
            // 
            this.txtStrikePrice.AcceptsReturn = true;
            this.txtStrikePrice.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtStrikePrice.Location = new System.Drawing.Point(37, 275);
            this.txtStrikePrice.MaxLength = 8;
            this.txtStrikePrice.Name = "txtStrikePrice";
            this.txtStrikePrice.ReadOnly = true;
            this.txtStrikePrice.Size = new System.Drawing.Size(10, 21);
            this.txtStrikePrice.TabIndex = 248;
            this.txtStrikePrice.Visible = false;
            // 
            // dtpExpDt
            // 
            this.dtpExpDt.CustomFormat = "dd-MMM-yy";
            this.dtpExpDt.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dtpExpDt.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpExpDt.Location = new System.Drawing.Point(307, 583);
            this.dtpExpDt.Name = "dtpExpDt";
            this.dtpExpDt.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.dtpExpDt.Size = new System.Drawing.Size(112, 21);
            this.dtpExpDt.TabIndex = 247;
            this.dtpExpDt.Value = new System.DateTime(2010, 1, 8, 0, 0, 0, 0);
            this.dtpExpDt.Visible = false;
            // 
            // cboExchId
            // 
            this.cboExchId.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboExchId.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboExchId.FormattingEnabled = true;
            this.cboExchId.Location = new System.Drawing.Point(139, 601);
            this.cboExchId.Name = "cboExchId";
            this.cboExchId.Size = new System.Drawing.Size(61, 21);
            this.cboExchId.TabIndex = 243;
            this.cboExchId.Visible = false;
            // 
            // txtSecurityId
            // 
            this.txtSecurityId.BackColor = System.Drawing.SystemColors.Control;
            this.txtSecurityId.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtSecurityId.Cursor = System.Windows.Forms.Cursors.Default;
            this.txtSecurityId.Font = new System.Drawing.Font("Verdana", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtSecurityId.ForeColor = System.Drawing.Color.Black;
            this.txtSecurityId.Location = new System.Drawing.Point(236, 279);
            this.txtSecurityId.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.txtSecurityId.MaxLength = 12;
            this.txtSecurityId.Multiline = true;
            this.txtSecurityId.Name = "txtSecurityId";
            this.txtSecurityId.ReadOnly = true;
            this.txtSecurityId.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtSecurityId.Size = new System.Drawing.Size(115, 18);
            this.txtSecurityId.TabIndex = 3;
            this.txtSecurityId.TabStop = false;
            // 
            // cboOptionType
            // 
            this.cboOptionType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboOptionType.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboOptionType.FormattingEnabled = true;
            this.cboOptionType.Location = new System.Drawing.Point(491, 575);
            this.cboOptionType.Name = "cboOptionType";
            this.cboOptionType.Size = new System.Drawing.Size(47, 21);
            this.cboOptionType.TabIndex = 249;
            this.cboOptionType.Visible = false;
            // 
            // lblSecurityId
            // 
            this.lblSecurityId.AutoSize = true;
            this.lblSecurityId.BackColor = System.Drawing.Color.Transparent;
            this.lblSecurityId.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblSecurityId.Font = new System.Drawing.Font("Verdana", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSecurityId.ForeColor = System.Drawing.Color.Black;
            this.lblSecurityId.Location = new System.Drawing.Point(234, 264);
            this.lblSecurityId.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblSecurityId.Name = "lblSecurityId";
            this.lblSecurityId.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblSecurityId.Size = new System.Drawing.Size(61, 12);
            this.lblSecurityId.TabIndex = 253;
            this.lblSecurityId.Text = "Security Id";
            // 
            // cboInstrument
            // 
            this.cboInstrument.BackColor = System.Drawing.SystemColors.Window;
            this.cboInstrument.Cursor = System.Windows.Forms.Cursors.Default;
            this.cboInstrument.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboInstrument.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboInstrument.ForeColor = System.Drawing.SystemColors.WindowText;
            this.cboInstrument.FormattingEnabled = true;
            this.cboInstrument.Location = new System.Drawing.Point(206, 584);
            this.cboInstrument.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.cboInstrument.Name = "cboInstrument";
            this.cboInstrument.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cboInstrument.Size = new System.Drawing.Size(94, 21);
            this.cboInstrument.TabIndex = 245;
            this.cboInstrument.Visible = false;
            // 
            // txtNSELastTrdTime
            // 
            this.txtNSELastTrdTime.Font = new System.Drawing.Font("Verdana", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtNSELastTrdTime.Location = new System.Drawing.Point(232, 236);
            this.txtNSELastTrdTime.Name = "txtNSELastTrdTime";
            this.txtNSELastTrdTime.ReadOnly = true;
            this.txtNSELastTrdTime.Size = new System.Drawing.Size(150, 18);
            this.txtNSELastTrdTime.TabIndex = 242;
            this.txtNSELastTrdTime.TabStop = false;
            // 
            // lblNSELTTime
            // 
            this.lblNSELTTime.AutoSize = true;
            this.lblNSELTTime.BackColor = System.Drawing.Color.Transparent;
            this.lblNSELTTime.Font = new System.Drawing.Font("Verdana", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblNSELTTime.ForeColor = System.Drawing.Color.Black;
            this.lblNSELTTime.Location = new System.Drawing.Point(230, 222);
            this.lblNSELTTime.Name = "lblNSELTTime";
            this.lblNSELTTime.Size = new System.Drawing.Size(93, 12);
            this.lblNSELTTime.TabIndex = 241;
            this.lblNSELTTime.Text = "Last Traded Time";
            // 
            // txtNSESell
            // 
            this.txtNSESell.Font = new System.Drawing.Font("Verdana", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtNSESell.Location = new System.Drawing.Point(301, 200);
            this.txtNSESell.Name = "txtNSESell";
            this.txtNSESell.ReadOnly = true;
            this.txtNSESell.Size = new System.Drawing.Size(80, 18);
            this.txtNSESell.TabIndex = 240;
            this.txtNSESell.TabStop = false;
            this.txtNSESell.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // txtNSEBuy
            // 
            this.txtNSEBuy.Font = new System.Drawing.Font("Verdana", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtNSEBuy.Location = new System.Drawing.Point(80, 201);
            this.txtNSEBuy.Name = "txtNSEBuy";
            this.txtNSEBuy.ReadOnly = true;
            this.txtNSEBuy.Size = new System.Drawing.Size(80, 18);
            this.txtNSEBuy.TabIndex = 239;
            this.txtNSEBuy.TabStop = false;
            this.txtNSEBuy.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblNSETotB
            // 
            this.lblNSETotB.AutoSize = true;
            this.lblNSETotB.BackColor = System.Drawing.Color.Transparent;
            this.lblNSETotB.Font = new System.Drawing.Font("Verdana", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblNSETotB.ForeColor = System.Drawing.Color.Black;
            this.lblNSETotB.Location = new System.Drawing.Point(77, 185);
            this.lblNSETotB.Name = "lblNSETotB";
            this.lblNSETotB.Size = new System.Drawing.Size(53, 12);
            this.lblNSETotB.TabIndex = 238;
            this.lblNSETotB.Text = "Total Buy";
            // 
            // grpNSE
            // 
            this.grpNSE.Controls.Add(this.txtNSEClose);
            this.grpNSE.Controls.Add(this.fpNSESell);
            this.grpNSE.Controls.Add(this.txtNSESell);
            this.grpNSE.Controls.Add(this.txtNSEBuy);
            this.grpNSE.Controls.Add(this.fpNSEBuy);
            this.grpNSE.Controls.Add(this.txtNSELTP);
            this.grpNSE.Controls.Add(this.dgNseMBPDtls);
            this.grpNSE.Controls.Add(this.txtNSEOpen);
            this.grpNSE.Controls.Add(this.txtNSEWkLow);
            this.grpNSE.Controls.Add(this.txtNSEWkHigh);
            this.grpNSE.Controls.Add(this.txtNSELow);
            this.grpNSE.Controls.Add(this.txtNSELastTrdTime);
            this.grpNSE.Controls.Add(this.txtNSEPctChg);
            this.grpNSE.Controls.Add(this.txtNSEVol);
            this.grpNSE.Controls.Add(this.txtNSEATP);
            this.grpNSE.Controls.Add(this.txtNSEUpCkt);
            this.grpNSE.Controls.Add(this.txtNSEHigh);
            this.grpNSE.Controls.Add(this.lblNSEClose);
            this.grpNSE.Controls.Add(this.lblNSEWkHigh);
            this.grpNSE.Controls.Add(this.lblNSELTTime);
            this.grpNSE.Controls.Add(this.lblNSEWkLow);
            this.grpNSE.Controls.Add(this.lblNSETotS);
            this.grpNSE.Controls.Add(this.lblNSETotB);
            this.grpNSE.Controls.Add(this.lblNSEOpen);
            this.grpNSE.Controls.Add(this.lblNSEUpCkt);
            this.grpNSE.Controls.Add(this.lblNSELTP);
            this.grpNSE.Controls.Add(this.lblNSEPctChg);
            this.grpNSE.Controls.Add(this.lblNSELow);
            this.grpNSE.Controls.Add(this.lblNSETotVol);
            this.grpNSE.Controls.Add(this.lblNSEHigh);
            this.grpNSE.Controls.Add(this.lblNSEATP);
            this.grpNSE.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.grpNSE.ForeColor = System.Drawing.Color.Red;
            this.grpNSE.Location = new System.Drawing.Point(393, 2);
            this.grpNSE.Name = "grpNSE";
            this.grpNSE.Size = new System.Drawing.Size(387, 259);
            this.grpNSE.TabIndex = 1;
            this.grpNSE.TabStop = false;
            this.grpNSE.Text = "NSE";
            this.grpNSE.Enter += new System.EventHandler(this.grpNSE_Enter);
            // 
            // txtNSEClose
            // 
            this.txtNSEClose.Font = new System.Drawing.Font("Verdana", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtNSEClose.Location = new System.Drawing.Point(6, 236);
            this.txtNSEClose.Name = "txtNSEClose";
            this.txtNSEClose.ReadOnly = true;
            this.txtNSEClose.Size = new System.Drawing.Size(70, 18);
            this.txtNSEClose.TabIndex = 275;
            this.txtNSEClose.TabStop = false;
            this.txtNSEClose.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // fpNSESell
            // 
            this.fpNSESell.AccessibleDescription = "fpNSESell, Sheet1, Row 0, Column 0, ";
            this.fpNSESell.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.fpNSESell.HorizontalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.Never;
            this.fpNSESell.Location = new System.Drawing.Point(194, 54);
            this.fpNSESell.Name = "fpNSESell";
            this.fpNSESell.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] {
            this.fpNSESell_Sheet1});
            this.fpNSESell.Size = new System.Drawing.Size(187, 130);
            this.fpNSESell.TabIndex = 1;
            this.fpNSESell.VerticalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.Never;
            this.fpNSESell.CellClick += new FarPoint.Win.Spread.CellClickEventHandler(this.fpNSESell_CellClick);
            this.fpNSESell.CellDoubleClick += new FarPoint.Win.Spread.CellClickEventHandler(this.fpNSESell_CellDoubleClick);
            // 
            // fpNSESell_Sheet1
            // 
            this.fpNSESell_Sheet1.Reset();
            this.fpNSESell_Sheet1.SheetName = "Sheet1";
            // Formulas and custom names must be loaded with R1C1 reference style
            this.fpNSESell_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.R1C1;
            this.fpNSESell_Sheet1.ColumnCount = 3;
            this.fpNSESell_Sheet1.RowCount = 6;
            this.fpNSESell_Sheet1.Columns.Get(0).Width = 65F;
            this.fpNSESell_Sheet1.Columns.Get(1).Width = 65F;
            this.fpNSESell_Sheet1.Columns.Get(2).Width = 55F;
            this.fpNSESell_Sheet1.RowHeader.Columns.Default.Resizable = false;
            this.fpNSESell_Sheet1.RowHeader.Columns.Get(0).Width = 0F;
            this.fpNSESell_Sheet1.Rows.Default.Height = 18F;
            // Formulas and custom names must be loaded with A1 reference style
            this.fpNSESell_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.A1;
            // 
            // fpNSEBuy
            // 
            this.fpNSEBuy.AccessibleDescription = "fpNSEBuy, Sheet1, Row 0, Column 0, ";
            this.fpNSEBuy.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.fpNSEBuy.HorizontalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.Never;
            this.fpNSEBuy.Location = new System.Drawing.Point(6, 54);
            this.fpNSEBuy.Name = "fpNSEBuy";
            this.fpNSEBuy.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] {
            this.fpNSEBuy_Sheet1});
            this.fpNSEBuy.Size = new System.Drawing.Size(187, 130);
            this.fpNSEBuy.TabIndex = 0;
            this.fpNSEBuy.VerticalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.Never;
            this.fpNSEBuy.CellClick += new FarPoint.Win.Spread.CellClickEventHandler(this.fpNSEBuy_CellClick);
            this.fpNSEBuy.CellDoubleClick += new FarPoint.Win.Spread.CellClickEventHandler(this.fpNSEBuy_CellDoubleClick);
            // 
            // fpNSEBuy_Sheet1
            // 
            this.fpNSEBuy_Sheet1.Reset();
            this.fpNSEBuy_Sheet1.SheetName = "Sheet1";
            // Formulas and custom names must be loaded with R1C1 reference style
            this.fpNSEBuy_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.R1C1;
            this.fpNSEBuy_Sheet1.ColumnCount = 3;
            this.fpNSEBuy_Sheet1.RowCount = 6;
            this.fpNSEBuy_Sheet1.Columns.Get(0).Width = 55F;
            this.fpNSEBuy_Sheet1.Columns.Get(1).Width = 65F;
            this.fpNSEBuy_Sheet1.Columns.Get(2).Width = 65F;
            this.fpNSEBuy_Sheet1.RowHeader.Columns.Default.Resizable = false;
            this.fpNSEBuy_Sheet1.RowHeader.Columns.Get(0).Width = 0F;
            this.fpNSEBuy_Sheet1.Rows.Default.Height = 18F;
            // Formulas and custom names must be loaded with A1 reference style
            this.fpNSEBuy_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.A1;
            // 
            // dgNseMBPDtls
            // 
            this.dgNseMBPDtls.AllowUserToAddRows = false;
            this.dgNseMBPDtls.AllowUserToDeleteRows = false;
            this.dgNseMBPDtls.AllowUserToResizeColumns = false;
            this.dgNseMBPDtls.AllowUserToResizeRows = false;
            this.dgNseMBPDtls.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
            this.dgNseMBPDtls.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgNseMBPDtls.ColumnHeadersVisible = false;
            this.dgNseMBPDtls.Location = new System.Drawing.Point(609, -169);
            this.dgNseMBPDtls.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.dgNseMBPDtls.MultiSelect = false;
            this.dgNseMBPDtls.Name = "dgNseMBPDtls";
            this.dgNseMBPDtls.ReadOnly = true;
            this.dgNseMBPDtls.RowHeadersVisible = false;
            this.dgNseMBPDtls.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.dgNseMBPDtls.ShowCellErrors = false;
            this.dgNseMBPDtls.ShowCellToolTips = false;
            this.dgNseMBPDtls.ShowEditingIcon = false;
            this.dgNseMBPDtls.ShowRowErrors = false;
            this.dgNseMBPDtls.Size = new System.Drawing.Size(422, 70);
            this.dgNseMBPDtls.TabIndex = 179;
            // 
            // lblNSEClose
            // 
            this.lblNSEClose.AutoSize = true;
            this.lblNSEClose.BackColor = System.Drawing.Color.Transparent;
            this.lblNSEClose.Font = new System.Drawing.Font("Verdana", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblNSEClose.ForeColor = System.Drawing.Color.Black;
            this.lblNSEClose.Location = new System.Drawing.Point(6, 222);
            this.lblNSEClose.Name = "lblNSEClose";
            this.lblNSEClose.Size = new System.Drawing.Size(34, 12);
            this.lblNSEClose.TabIndex = 276;
            this.lblNSEClose.Text = "Close";
            // 
            // lblNSETotS
            // 
            this.lblNSETotS.AutoSize = true;
            this.lblNSETotS.BackColor = System.Drawing.Color.Transparent;
            this.lblNSETotS.Font = new System.Drawing.Font("Verdana", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblNSETotS.ForeColor = System.Drawing.Color.Black;
            this.lblNSETotS.Location = new System.Drawing.Point(300, 185);
            this.lblNSETotS.Name = "lblNSETotS";
            this.lblNSETotS.Size = new System.Drawing.Size(53, 12);
            this.lblNSETotS.TabIndex = 274;
            this.lblNSETotS.Text = "Total Sell";
            // 
            // txtExchId
            // 
            this.txtExchId.Location = new System.Drawing.Point(69, 275);
            this.txtExchId.Name = "txtExchId";
            this.txtExchId.ReadOnly = true;
            this.txtExchId.Size = new System.Drawing.Size(10, 21);
            this.txtExchId.TabIndex = 262;
            this.txtExchId.Visible = false;
            // 
            // grpBSE
            // 
            this.grpBSE.Controls.Add(this.txtBSELastTrdTime);
            this.grpBSE.Controls.Add(this.txtBSEClose);
            this.grpBSE.Controls.Add(this.fpBSESell);
            this.grpBSE.Controls.Add(this.fpBSEBuy);
            this.grpBSE.Controls.Add(this.txtBSEWkLow);
            this.grpBSE.Controls.Add(this.txtBSEVol);
            this.grpBSE.Controls.Add(this.txtBSEWkHigh);
            this.grpBSE.Controls.Add(this.txtBSEATP);
            this.grpBSE.Controls.Add(this.txtBSELTP);
            this.grpBSE.Controls.Add(this.txtBSEUpCkt);
            this.grpBSE.Controls.Add(this.txtBSEOpen);
            this.grpBSE.Controls.Add(this.txtBSEPctChg);
            this.grpBSE.Controls.Add(this.txtBSELow);
            this.grpBSE.Controls.Add(this.txtBSESell);
            this.grpBSE.Controls.Add(this.txtBSEHigh);
            this.grpBSE.Controls.Add(this.txtBSEBuy);
            this.grpBSE.Controls.Add(this.lblBSELTTime);
            this.grpBSE.Controls.Add(this.lblBSEClose);
            this.grpBSE.Controls.Add(this.lblBSETotS);
            this.grpBSE.Controls.Add(this.lblBSEWkHigh);
            this.grpBSE.Controls.Add(this.lblBSEWkLow);
            this.grpBSE.Controls.Add(this.lblBSETotB);
            this.grpBSE.Controls.Add(this.lblBSEUpCkt);
            this.grpBSE.Controls.Add(this.lblBSEOpen);
            this.grpBSE.Controls.Add(this.lblBSETotVol);
            this.grpBSE.Controls.Add(this.lblBSEATP);
            this.grpBSE.Controls.Add(this.lblBSELTP);
            this.grpBSE.Controls.Add(this.lblBSEPctChg);
            this.grpBSE.Controls.Add(this.lblBSEHigh);
            this.grpBSE.Controls.Add(this.lblBSELow);
            this.grpBSE.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.grpBSE.ForeColor = System.Drawing.Color.Blue;
            this.grpBSE.Location = new System.Drawing.Point(5, 2);
            this.grpBSE.Name = "grpBSE";
            this.grpBSE.Size = new System.Drawing.Size(387, 259);
            this.grpBSE.TabIndex = 0;
            this.grpBSE.TabStop = false;
            this.grpBSE.Text = "BSE";
            // 
            // txtBSELastTrdTime
            // 
            this.txtBSELastTrdTime.Font = new System.Drawing.Font("Verdana", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtBSELastTrdTime.Location = new System.Drawing.Point(232, 236);
            this.txtBSELastTrdTime.Name = "txtBSELastTrdTime";
            this.txtBSELastTrdTime.ReadOnly = true;
            this.txtBSELastTrdTime.Size = new System.Drawing.Size(150, 18);
            this.txtBSELastTrdTime.TabIndex = 280;
            this.txtBSELastTrdTime.TabStop = false;
            this.txtBSELastTrdTime.Visible = false;
            // 
            // txtBSEClose
            // 
            this.txtBSEClose.Font = new System.Drawing.Font("Verdana", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtBSEClose.Location = new System.Drawing.Point(6, 236);
            this.txtBSEClose.Name = "txtBSEClose";
            this.txtBSEClose.ReadOnly = true;
            this.txtBSEClose.Size = new System.Drawing.Size(70, 18);
            this.txtBSEClose.TabIndex = 277;
            this.txtBSEClose.TabStop = false;
            this.txtBSEClose.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // fpBSESell
            // 
            this.fpBSESell.AccessibleDescription = "fpBSESell, Sheet1, Row 0, Column 0, ";
            this.fpBSESell.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.fpBSESell.Font = new System.Drawing.Font("Verdana", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fpBSESell.HorizontalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.Never;
            this.fpBSESell.Location = new System.Drawing.Point(194, 54);
            this.fpBSESell.Name = "fpBSESell";
            this.fpBSESell.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] {
            this.fpBSESell_Sheet1});
            this.fpBSESell.Size = new System.Drawing.Size(187, 130);
            this.fpBSESell.TabIndex = 1;
            this.fpBSESell.VerticalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.Never;
            this.fpBSESell.CellClick += new FarPoint.Win.Spread.CellClickEventHandler(this.fpBSESell_CellClick);
            this.fpBSESell.CellDoubleClick += new FarPoint.Win.Spread.CellClickEventHandler(this.fpBSESell_CellDoubleClick);
            // 
            // fpBSESell_Sheet1
            // 
            this.fpBSESell_Sheet1.Reset();
            this.fpBSESell_Sheet1.SheetName = "Sheet1";
            // Formulas and custom names must be loaded with R1C1 reference style
            this.fpBSESell_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.R1C1;
            this.fpBSESell_Sheet1.ColumnCount = 3;
            this.fpBSESell_Sheet1.RowCount = 6;
            this.fpBSESell_Sheet1.Columns.Get(0).Width = 65F;
            this.fpBSESell_Sheet1.Columns.Get(1).Width = 65F;
            this.fpBSESell_Sheet1.Columns.Get(2).Width = 55F;
            this.fpBSESell_Sheet1.RowHeader.Columns.Default.Resizable = false;
            this.fpBSESell_Sheet1.RowHeader.Columns.Get(0).Width = 0F;
            this.fpBSESell_Sheet1.Rows.Default.Height = 18F;
            // Formulas and custom names must be loaded with A1 reference style
            this.fpBSESell_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.A1;
            // 
            // fpBSEBuy
            // 
            this.fpBSEBuy.AccessibleDescription = "fpBSEBuy, Sheet1, Row 0, Column 0, ";
            this.fpBSEBuy.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.fpBSEBuy.Font = new System.Drawing.Font("Verdana", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fpBSEBuy.HorizontalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.Never;
            this.fpBSEBuy.Location = new System.Drawing.Point(6, 54);
            this.fpBSEBuy.Name = "fpBSEBuy";
            this.fpBSEBuy.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] {
            this.fpBSEBuy_Sheet1});
            this.fpBSEBuy.Size = new System.Drawing.Size(187, 130);
            this.fpBSEBuy.TabIndex = 0;
            this.fpBSEBuy.VerticalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.Never;
            this.fpBSEBuy.CellClick += new FarPoint.Win.Spread.CellClickEventHandler(this.fpBSEBuy_CellClick);
            this.fpBSEBuy.CellDoubleClick += new FarPoint.Win.Spread.CellClickEventHandler(this.fpBSEBuy_CellDoubleClick);
            // 
            // fpBSEBuy_Sheet1
            // 
            this.fpBSEBuy_Sheet1.Reset();
            this.fpBSEBuy_Sheet1.SheetName = "Sheet1";
            // Formulas and custom names must be loaded with R1C1 reference style
            this.fpBSEBuy_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.R1C1;
            this.fpBSEBuy_Sheet1.ColumnCount = 3;
            this.fpBSEBuy_Sheet1.RowCount = 6;
            this.fpBSEBuy_Sheet1.Columns.Get(0).Width = 55F;
            this.fpBSEBuy_Sheet1.Columns.Get(1).Width = 65F;
            this.fpBSEBuy_Sheet1.Columns.Get(2).Width = 65F;
            this.fpBSEBuy_Sheet1.RowHeader.Columns.Default.Resizable = false;
            this.fpBSEBuy_Sheet1.RowHeader.Columns.Get(0).Width = 0F;
            this.fpBSEBuy_Sheet1.Rows.Default.Height = 18F;
            // Formulas and custom names must be loaded with A1 reference style
            this.fpBSEBuy_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.A1;
            // 
            // txtBSEWkLow
            // 
            this.txtBSEWkLow.Font = new System.Drawing.Font("Verdana", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtBSEWkLow.Location = new System.Drawing.Point(156, 236);
            this.txtBSEWkLow.Name = "txtBSEWkLow";
            this.txtBSEWkLow.ReadOnly = true;
            this.txtBSEWkLow.Size = new System.Drawing.Size(70, 18);
            this.txtBSEWkLow.TabIndex = 265;
            this.txtBSEWkLow.TabStop = false;
            this.txtBSEWkLow.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // txtBSEVol
            // 
            this.txtBSEVol.Font = new System.Drawing.Font("Verdana", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtBSEVol.Location = new System.Drawing.Point(6, 30);
            this.txtBSEVol.Name = "txtBSEVol";
            this.txtBSEVol.ReadOnly = true;
            this.txtBSEVol.Size = new System.Drawing.Size(75, 18);
            this.txtBSEVol.TabIndex = 259;
            this.txtBSEVol.TabStop = false;
            this.txtBSEVol.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // txtBSEWkHigh
            // 
            this.txtBSEWkHigh.Font = new System.Drawing.Font("Verdana", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtBSEWkHigh.Location = new System.Drawing.Point(81, 236);
            this.txtBSEWkHigh.Name = "txtBSEWkHigh";
            this.txtBSEWkHigh.ReadOnly = true;
            this.txtBSEWkHigh.Size = new System.Drawing.Size(70, 18);
            this.txtBSEWkHigh.TabIndex = 264;
            this.txtBSEWkHigh.TabStop = false;
            this.txtBSEWkHigh.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // txtBSEATP
            // 
            this.txtBSEATP.Font = new System.Drawing.Font("Verdana", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtBSEATP.Location = new System.Drawing.Point(259, 30);
            this.txtBSEATP.Name = "txtBSEATP";
            this.txtBSEATP.ReadOnly = true;
            this.txtBSEATP.Size = new System.Drawing.Size(60, 18);
            this.txtBSEATP.TabIndex = 257;
            this.txtBSEATP.TabStop = false;
            this.txtBSEATP.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // txtBSELTP
            // 
            this.txtBSELTP.Font = new System.Drawing.Font("Verdana", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtBSELTP.Location = new System.Drawing.Point(321, 30);
            this.txtBSELTP.Name = "txtBSELTP";
            this.txtBSELTP.ReadOnly = true;
            this.txtBSELTP.Size = new System.Drawing.Size(60, 18);
            this.txtBSELTP.TabIndex = 258;
            this.txtBSELTP.TabStop = false;
            this.txtBSELTP.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // txtBSEUpCkt
            // 
            this.txtBSEUpCkt.Font = new System.Drawing.Font("Verdana", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtBSEUpCkt.Location = new System.Drawing.Point(166, 201);
            this.txtBSEUpCkt.Name = "txtBSEUpCkt";
            this.txtBSEUpCkt.ReadOnly = true;
            this.txtBSEUpCkt.Size = new System.Drawing.Size(130, 18);
            this.txtBSEUpCkt.TabIndex = 261;
            this.txtBSEUpCkt.TabStop = false;
            this.txtBSEUpCkt.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // txtBSEOpen
            // 
            this.txtBSEOpen.Font = new System.Drawing.Font("Verdana", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtBSEOpen.Location = new System.Drawing.Point(6, 201);
            this.txtBSEOpen.Name = "txtBSEOpen";
            this.txtBSEOpen.ReadOnly = true;
            this.txtBSEOpen.Size = new System.Drawing.Size(70, 18);
            this.txtBSEOpen.TabIndex = 246;
            this.txtBSEOpen.TabStop = false;
            this.txtBSEOpen.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // txtBSEPctChg
            // 
            this.txtBSEPctChg.Font = new System.Drawing.Font("Verdana", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtBSEPctChg.Location = new System.Drawing.Point(207, 30);
            this.txtBSEPctChg.Name = "txtBSEPctChg";
            this.txtBSEPctChg.ReadOnly = true;
            this.txtBSEPctChg.Size = new System.Drawing.Size(50, 18);
            this.txtBSEPctChg.TabIndex = 256;
            this.txtBSEPctChg.TabStop = false;
            this.txtBSEPctChg.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // txtBSELow
            // 
            this.txtBSELow.Font = new System.Drawing.Font("Verdana", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtBSELow.Location = new System.Drawing.Point(145, 30);
            this.txtBSELow.Name = "txtBSELow";
            this.txtBSELow.ReadOnly = true;
            this.txtBSELow.Size = new System.Drawing.Size(60, 18);
            this.txtBSELow.TabIndex = 247;
            this.txtBSELow.TabStop = false;
            this.txtBSELow.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // txtBSESell
            // 
            this.txtBSESell.Font = new System.Drawing.Font("Verdana", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtBSESell.Location = new System.Drawing.Point(302, 201);
            this.txtBSESell.Name = "txtBSESell";
            this.txtBSESell.ReadOnly = true;
            this.txtBSESell.Size = new System.Drawing.Size(80, 18);
            this.txtBSESell.TabIndex = 245;
            this.txtBSESell.TabStop = false;
            this.txtBSESell.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // txtBSEHigh
            // 
            this.txtBSEHigh.Font = new System.Drawing.Font("Verdana", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtBSEHigh.Location = new System.Drawing.Point(83, 30);
            this.txtBSEHigh.Name = "txtBSEHigh";
            this.txtBSEHigh.ReadOnly = true;
            this.txtBSEHigh.Size = new System.Drawing.Size(60, 18);
            this.txtBSEHigh.TabIndex = 255;
            this.txtBSEHigh.TabStop = false;
            this.txtBSEHigh.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // txtBSEBuy
            // 
            this.txtBSEBuy.Font = new System.Drawing.Font("Verdana", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtBSEBuy.Location = new System.Drawing.Point(81, 201);
            this.txtBSEBuy.Name = "txtBSEBuy";
            this.txtBSEBuy.ReadOnly = true;
            this.txtBSEBuy.Size = new System.Drawing.Size(80, 18);
            this.txtBSEBuy.TabIndex = 244;
            this.txtBSEBuy.TabStop = false;
            this.txtBSEBuy.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblBSELTTime
            // 
            this.lblBSELTTime.AutoSize = true;
            this.lblBSELTTime.BackColor = System.Drawing.Color.Transparent;
            this.lblBSELTTime.Font = new System.Drawing.Font("Verdana", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblBSELTTime.ForeColor = System.Drawing.Color.Black;
            this.lblBSELTTime.Location = new System.Drawing.Point(230, 222);
            this.lblBSELTTime.Name = "lblBSELTTime";
            this.lblBSELTTime.Size = new System.Drawing.Size(93, 12);
            this.lblBSELTTime.TabIndex = 279;
            this.lblBSELTTime.Text = "Last Traded Time";
            this.lblBSELTTime.Visible = false;
            // 
            // lblBSEClose
            // 
            this.lblBSEClose.AutoSize = true;
            this.lblBSEClose.BackColor = System.Drawing.Color.Transparent;
            this.lblBSEClose.Font = new System.Drawing.Font("Verdana", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblBSEClose.ForeColor = System.Drawing.Color.Black;
            this.lblBSEClose.Location = new System.Drawing.Point(6, 222);
            this.lblBSEClose.Name = "lblBSEClose";
            this.lblBSEClose.Size = new System.Drawing.Size(34, 12);
            this.lblBSEClose.TabIndex = 278;
            this.lblBSEClose.Text = "Close";
            // 
            // lblBSETotS
            // 
            this.lblBSETotS.AutoSize = true;
            this.lblBSETotS.BackColor = System.Drawing.Color.Transparent;
            this.lblBSETotS.Font = new System.Drawing.Font("Verdana", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblBSETotS.ForeColor = System.Drawing.Color.Black;
            this.lblBSETotS.Location = new System.Drawing.Point(300, 186);
            this.lblBSETotS.Name = "lblBSETotS";
            this.lblBSETotS.Size = new System.Drawing.Size(53, 12);
            this.lblBSETotS.TabIndex = 275;
            this.lblBSETotS.Text = "Total Sell";
            // 
            // lblBSEWkHigh
            // 
            this.lblBSEWkHigh.AutoSize = true;
            this.lblBSEWkHigh.BackColor = System.Drawing.Color.Transparent;
            this.lblBSEWkHigh.Font = new System.Drawing.Font("Verdana", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblBSEWkHigh.ForeColor = System.Drawing.Color.Black;
            this.lblBSEWkHigh.Location = new System.Drawing.Point(79, 222);
            this.lblBSEWkHigh.Name = "lblBSEWkHigh";
            this.lblBSEWkHigh.Size = new System.Drawing.Size(60, 12);
            this.lblBSEWkHigh.TabIndex = 263;
            this.lblBSEWkHigh.Text = "52 WkHigh";
            // 
            // lblBSEWkLow
            // 
            this.lblBSEWkLow.AutoSize = true;
            this.lblBSEWkLow.BackColor = System.Drawing.Color.Transparent;
            this.lblBSEWkLow.Font = new System.Drawing.Font("Verdana", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblBSEWkLow.ForeColor = System.Drawing.Color.Black;
            this.lblBSEWkLow.Location = new System.Drawing.Point(154, 222);
            this.lblBSEWkLow.Name = "lblBSEWkLow";
            this.lblBSEWkLow.Size = new System.Drawing.Size(56, 12);
            this.lblBSEWkLow.TabIndex = 262;
            this.lblBSEWkLow.Text = "52 WkLow";
            // 
            // lblBSETotB
            // 
            this.lblBSETotB.AutoSize = true;
            this.lblBSETotB.BackColor = System.Drawing.Color.Transparent;
            this.lblBSETotB.Font = new System.Drawing.Font("Verdana", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblBSETotB.ForeColor = System.Drawing.Color.Black;
            this.lblBSETotB.Location = new System.Drawing.Point(79, 186);
            this.lblBSETotB.Name = "lblBSETotB";
            this.lblBSETotB.Size = new System.Drawing.Size(53, 12);
            this.lblBSETotB.TabIndex = 243;
            this.lblBSETotB.Text = "Total Buy";
            // 
            // lblBSEUpCkt
            // 
            this.lblBSEUpCkt.AutoSize = true;
            this.lblBSEUpCkt.BackColor = System.Drawing.Color.Transparent;
            this.lblBSEUpCkt.Font = new System.Drawing.Font("Verdana", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblBSEUpCkt.ForeColor = System.Drawing.Color.Black;
            this.lblBSEUpCkt.Location = new System.Drawing.Point(164, 186);
            this.lblBSEUpCkt.Name = "lblBSEUpCkt";
            this.lblBSEUpCkt.Size = new System.Drawing.Size(45, 12);
            this.lblBSEUpCkt.TabIndex = 260;
            this.lblBSEUpCkt.Text = "Ckt Lmt";
            // 
            // lblBSEOpen
            // 
            this.lblBSEOpen.AutoSize = true;
            this.lblBSEOpen.BackColor = System.Drawing.Color.Transparent;
            this.lblBSEOpen.Font = new System.Drawing.Font("Verdana", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblBSEOpen.ForeColor = System.Drawing.Color.Black;
            this.lblBSEOpen.Location = new System.Drawing.Point(4, 186);
            this.lblBSEOpen.Name = "lblBSEOpen";
            this.lblBSEOpen.Size = new System.Drawing.Size(32, 12);
            this.lblBSEOpen.TabIndex = 248;
            this.lblBSEOpen.Text = "Open";
            // 
            // lblBSETotVol
            // 
            this.lblBSETotVol.AutoSize = true;
            this.lblBSETotVol.BackColor = System.Drawing.Color.Transparent;
            this.lblBSETotVol.Font = new System.Drawing.Font("Verdana", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblBSETotVol.ForeColor = System.Drawing.Color.Black;
            this.lblBSETotVol.Location = new System.Drawing.Point(4, 15);
            this.lblBSETotVol.Name = "lblBSETotVol";
            this.lblBSETotVol.Size = new System.Drawing.Size(43, 12);
            this.lblBSETotVol.TabIndex = 254;
            this.lblBSETotVol.Text = "Volume";
            // 
            // lblBSEATP
            // 
            this.lblBSEATP.AutoSize = true;
            this.lblBSEATP.BackColor = System.Drawing.Color.Transparent;
            this.lblBSEATP.Font = new System.Drawing.Font("Verdana", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblBSEATP.ForeColor = System.Drawing.Color.Black;
            this.lblBSEATP.Location = new System.Drawing.Point(256, 15);
            this.lblBSEATP.Name = "lblBSEATP";
            this.lblBSEATP.Size = new System.Drawing.Size(27, 12);
            this.lblBSEATP.TabIndex = 253;
            this.lblBSEATP.Text = "ATP";
            // 
            // lblBSELTP
            // 
            this.lblBSELTP.AutoSize = true;
            this.lblBSELTP.BackColor = System.Drawing.Color.Transparent;
            this.lblBSELTP.Font = new System.Drawing.Font("Verdana", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblBSELTP.ForeColor = System.Drawing.Color.Black;
            this.lblBSELTP.Location = new System.Drawing.Point(318, 15);
            this.lblBSELTP.Name = "lblBSELTP";
            this.lblBSELTP.Size = new System.Drawing.Size(25, 12);
            this.lblBSELTP.TabIndex = 252;
            this.lblBSELTP.Text = "LTP";
            // 
            // lblBSEPctChg
            // 
            this.lblBSEPctChg.AutoSize = true;
            this.lblBSEPctChg.BackColor = System.Drawing.Color.Transparent;
            this.lblBSEPctChg.Font = new System.Drawing.Font("Verdana", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblBSEPctChg.ForeColor = System.Drawing.Color.Black;
            this.lblBSEPctChg.Location = new System.Drawing.Point(204, 15);
            this.lblBSEPctChg.Name = "lblBSEPctChg";
            this.lblBSEPctChg.Size = new System.Drawing.Size(36, 12);
            this.lblBSEPctChg.TabIndex = 251;
            this.lblBSEPctChg.Text = "%Chg";
            // 
            // lblBSEHigh
            // 
            this.lblBSEHigh.AutoSize = true;
            this.lblBSEHigh.BackColor = System.Drawing.Color.Transparent;
            this.lblBSEHigh.Font = new System.Drawing.Font("Verdana", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblBSEHigh.ForeColor = System.Drawing.Color.Black;
            this.lblBSEHigh.Location = new System.Drawing.Point(80, 15);
            this.lblBSEHigh.Name = "lblBSEHigh";
            this.lblBSEHigh.Size = new System.Drawing.Size(28, 12);
            this.lblBSEHigh.TabIndex = 250;
            this.lblBSEHigh.Text = "High";
            // 
            // lblBSELow
            // 
            this.lblBSELow.AutoSize = true;
            this.lblBSELow.BackColor = System.Drawing.Color.Transparent;
            this.lblBSELow.Font = new System.Drawing.Font("Verdana", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblBSELow.ForeColor = System.Drawing.Color.Black;
            this.lblBSELow.Location = new System.Drawing.Point(142, 15);
            this.lblBSELow.Name = "lblBSELow";
            this.lblBSELow.Size = new System.Drawing.Size(24, 12);
            this.lblBSELow.TabIndex = 249;
            this.lblBSELow.Text = "Low";
            // 
            // dgBseMBPDtls
            // 
            this.dgBseMBPDtls.AllowUserToAddRows = false;
            this.dgBseMBPDtls.AllowUserToDeleteRows = false;
            this.dgBseMBPDtls.AllowUserToResizeColumns = false;
            this.dgBseMBPDtls.AllowUserToResizeRows = false;
            this.dgBseMBPDtls.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
            this.dgBseMBPDtls.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgBseMBPDtls.ColumnHeadersVisible = false;
            this.dgBseMBPDtls.Location = new System.Drawing.Point(552, 536);
            this.dgBseMBPDtls.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.dgBseMBPDtls.MultiSelect = false;
            this.dgBseMBPDtls.Name = "dgBseMBPDtls";
            this.dgBseMBPDtls.ReadOnly = true;
            this.dgBseMBPDtls.RowHeadersVisible = false;
            this.dgBseMBPDtls.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.dgBseMBPDtls.ShowCellErrors = false;
            this.dgBseMBPDtls.ShowCellToolTips = false;
            this.dgBseMBPDtls.ShowEditingIcon = false;
            this.dgBseMBPDtls.ShowRowErrors = false;
            this.dgBseMBPDtls.Size = new System.Drawing.Size(422, 70);
            this.dgBseMBPDtls.TabIndex = 180;
            // 
            // txtOptionType
            // 
            this.txtOptionType.Location = new System.Drawing.Point(21, 275);
            this.txtOptionType.Name = "txtOptionType";
            this.txtOptionType.ReadOnly = true;
            this.txtOptionType.Size = new System.Drawing.Size(10, 21);
            this.txtOptionType.TabIndex = 263;
            this.txtOptionType.Visible = false;
            // 
            // txtExpDt
            // 
            this.txtExpDt.Location = new System.Drawing.Point(5, 275);
            this.txtExpDt.Name = "txtExpDt";
            this.txtExpDt.ReadOnly = true;
            this.txtExpDt.Size = new System.Drawing.Size(10, 21);
            this.txtExpDt.TabIndex = 264;
            this.txtExpDt.Visible = false;
            // 
            // txtInst
            // 
            this.txtInst.Location = new System.Drawing.Point(53, 275);
            this.txtInst.Name = "txtInst";
            this.txtInst.ReadOnly = true;
            this.txtInst.Size = new System.Drawing.Size(10, 21);
            this.txtInst.TabIndex = 265;
            this.txtInst.Visible = false;
            // 
            // txtMkt
            // 
            this.txtMkt.Font = new System.Drawing.Font("Verdana", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtMkt.Location = new System.Drawing.Point(201, 279);
            this.txtMkt.Name = "txtMkt";
            this.txtMkt.ReadOnly = true;
            this.txtMkt.Size = new System.Drawing.Size(30, 18);
            this.txtMkt.TabIndex = 2;
            this.txtMkt.TabStop = false;
            // 
            // lblClientId
            // 
            this.lblClientId.AutoSize = true;
            this.lblClientId.BackColor = System.Drawing.Color.Transparent;
            this.lblClientId.Font = new System.Drawing.Font("Verdana", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblClientId.Location = new System.Drawing.Point(469, 264);
            this.lblClientId.Name = "lblClientId";
            this.lblClientId.Size = new System.Drawing.Size(49, 12);
            this.lblClientId.TabIndex = 267;
            this.lblClientId.Text = "Client Id";
            // 
            // lblRefId
            // 
            this.lblRefId.AutoSize = true;
            this.lblRefId.BackColor = System.Drawing.Color.Transparent;
            this.lblRefId.Font = new System.Drawing.Font("Verdana", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblRefId.Location = new System.Drawing.Point(354, 264);
            this.lblRefId.Name = "lblRefId";
            this.lblRefId.Size = new System.Drawing.Size(80, 12);
            this.lblRefId.TabIndex = 268;
            this.lblRefId.Text = "Internal Ref ID";
            // 
            // lblSide
            // 
            this.lblSide.AutoSize = true;
            this.lblSide.Location = new System.Drawing.Point(192, 279);
            this.lblSide.Name = "lblSide";
            this.lblSide.Size = new System.Drawing.Size(0, 13);
            this.lblSide.TabIndex = 271;
            // 
            // txtIntRefId
            // 
            this.txtIntRefId.Font = new System.Drawing.Font("Verdana", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtIntRefId.Location = new System.Drawing.Point(356, 279);
            this.txtIntRefId.Name = "txtIntRefId";
            this.txtIntRefId.ReadOnly = true;
            this.txtIntRefId.Size = new System.Drawing.Size(109, 18);
            this.txtIntRefId.TabIndex = 4;
            this.txtIntRefId.TabStop = false;
            // 
            // txtClientId
            // 
            this.txtClientId.Font = new System.Drawing.Font("Verdana", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtClientId.Location = new System.Drawing.Point(469, 279);
            this.txtClientId.Name = "txtClientId";
            this.txtClientId.ReadOnly = true;
            this.txtClientId.Size = new System.Drawing.Size(91, 18);
            this.txtClientId.TabIndex = 5;
            this.txtClientId.TabStop = false;
            // 
            // frmMktByPrice
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.AliceBlue;
            this.CancelButton = this.btnClose;
            this.ClientSize = new System.Drawing.Size(783, 300);
            this.Controls.Add(this.lblErrMsg);
            this.Controls.Add(this.txtClientId);
            this.Controls.Add(this.txtIntRefId);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.lblSide);
            this.Controls.Add(this.dgBseMBPDtls);
            this.Controls.Add(this.txtMkt);
            this.Controls.Add(this.txtInst);
            this.Controls.Add(this.txtExpDt);
            this.Controls.Add(this.txtExchId);
            this.Controls.Add(this.txtOptionType);
            this.Controls.Add(this.grpBSE);
            this.Controls.Add(this.grpNSE);
            this.Controls.Add(this.btnRefresh);
            this.Controls.Add(this.cboMkt);
            this.Controls.Add(this.txtStrikePrice);
            this.Controls.Add(this.dtpExpDt);
            this.Controls.Add(this.cboExchId);
            this.Controls.Add(this.txtSecurityId);
            this.Controls.Add(this.cboOptionType);
            this.Controls.Add(this.cboInstrument);
            this.Controls.Add(this.btnReQry);
            this.Controls.Add(this.lblRefId);
            this.Controls.Add(this.lblClientId);
            this.Controls.Add(this.lblMkt);
            this.Controls.Add(this.lblSecurityId);
            this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmMktByPrice";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Market By Price";
            this.Load += new System.EventHandler(this.frmMktByPrice_Load);
            this.Activated += new System.EventHandler(this.frmMktByPrice_Activated);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmMktByPrice_FormClosed);
            this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.frmMktByPrice_KeyUp);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frnMktByPrice_FormClosing);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmMktByPrice_KeyDown);
            this.grpNSE.ResumeLayout(false);
            this.grpNSE.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fpNSESell)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fpNSESell_Sheet1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fpNSEBuy)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fpNSEBuy_Sheet1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgNseMBPDtls)).EndInit();
            this.grpBSE.ResumeLayout(false);
            this.grpBSE.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fpBSESell)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fpBSESell_Sheet1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fpBSEBuy)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fpBSEBuy_Sheet1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgBseMBPDtls)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

		}
	}
}
