#pragma warning disable 108,114,612,618
#pragma warning disable 162,649,1635
namespace EvtaNo.BNCSUI
{
	using System;
	using System.ComponentModel;
	using System.Drawing;
	using System.IO.Compression;
	using System.Resources;
	using System.Threading;
	using System.Windows.Forms;

	using RKLib.ExportData;
	
	
	using RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure;	
	using RaldeVia.MiraVex;
	
	using FarPoint.Win.Spread;
	using FarPoint.Win.Spread.CellType;
	
	using RaldeVia.BRAVERELComponentLayer.ExtendedControls;	
	
	using System.Runtime.InteropServices;

	
	
	
	public partial class frmMultiOrdCreate : Form
	{
		/// <summary>
		/// Designer layout for the four slicing tabs, the slice grid and the action buttons. Three
		/// background workers are created, but no DoWork handler is attached to bwGenerateSlices
		/// here. tmrMultiOrd starts enabled at 50 ms, while timerFormUnload starts disabled at 30
		/// s.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.pnlData = new System.Windows.Forms.Panel();
			this.txtProductID = new RaldeVia.BRAVERELComponentLayer.ExtendedControls.TextBoxEx();
			this.txtOptionType = new RaldeVia.BRAVERELComponentLayer.ExtendedControls.TextBoxEx();
			this.txtInstrument = new RaldeVia.BRAVERELComponentLayer.ExtendedControls.TextBoxEx();
			this.txtCustId = new RaldeVia.BRAVERELComponentLayer.ExtendedControls.TextBoxEx();
			this.txtClientId = new RaldeVia.BRAVERELComponentLayer.ExtendedControls.TextBoxEx();
			this.txtOmsId = new RaldeVia.BRAVERELComponentLayer.ExtendedControls.TextBoxEx();
			this.txtBuySell = new RaldeVia.BRAVERELComponentLayer.ExtendedControls.TextBoxEx();
			this.txtOutQuantity = new RaldeVia.BRAVERELComponentLayer.ExtendedControls.TextBoxEx();
			this.txtStrikePrice = new RaldeVia.BRAVERELComponentLayer.ExtendedControls.TextBoxEx();
			this.txtExpiry = new RaldeVia.BRAVERELComponentLayer.ExtendedControls.TextBoxEx();
			this.txtSecurity = new RaldeVia.BRAVERELComponentLayer.ExtendedControls.TextBoxEx();
			this.cboExchange = new RaldeVia.BRAVERELComponentLayer.ExtendedControls.ComboBoxEx();
			this.lblCustId = new System.Windows.Forms.Label();
			this.lblOmsId = new System.Windows.Forms.Label();
			this.lblStrikePrice = new System.Windows.Forms.Label();
			this.lblSecurity = new System.Windows.Forms.Label();
			this.lblClient = new System.Windows.Forms.Label();
			this.lblBuySell = new System.Windows.Forms.Label();
			this.lblOptType = new System.Windows.Forms.Label();
			this.lblInstrument = new System.Windows.Forms.Label();
			this.lblProduct = new System.Windows.Forms.Label();
			this.lblOutQty = new System.Windows.Forms.Label();
			this.lblExpiry = new System.Windows.Forms.Label();
			this.lblExchange = new System.Windows.Forms.Label();
			this.tbMultiOrd = new RaldeVia.BRAVERELComponentLayer.ExtendedControls.TabControlEx();
			this.tbPrice = new System.Windows.Forms.TabPage();
			this.grpPriceStrategy = new System.Windows.Forms.GroupBox();
			this.cboPriceStrategy = new RaldeVia.BRAVERELComponentLayer.ExtendedControls.ComboBoxEx();
			this.lblPriceStrategy = new System.Windows.Forms.Label();
			this.gbDQP = new System.Windows.Forms.GroupBox();
			this.txtDQPerP = new System.Windows.Forms.TextBox();
			this.lblDQPerP = new System.Windows.Forms.Label();
			this.txtDQAbsP = new System.Windows.Forms.TextBox();
			this.lblDQAbsP = new System.Windows.Forms.Label();
			this.gbQty = new System.Windows.Forms.GroupBox();
			this.txtNoOfOrders = new RaldeVia.BRAVERELComponentLayer.ExtendedControls.TextBoxEx();
			this.txtQtyPer = new RaldeVia.BRAVERELComponentLayer.ExtendedControls.TextBoxEx();
			this.txtOrdQty = new RaldeVia.BRAVERELComponentLayer.ExtendedControls.TextBoxEx();
			this.rdbNoOfOrders = new RaldeVia.BRAVERELComponentLayer.ExtendedControls.RadioButtonEx();
			this.rdbOutOrdPerc = new RaldeVia.BRAVERELComponentLayer.ExtendedControls.RadioButtonEx();
			this.rdbOrdQty = new RaldeVia.BRAVERELComponentLayer.ExtendedControls.RadioButtonEx();
			this.gbSelection = new System.Windows.Forms.GroupBox();
			this.gbPriceCond = new System.Windows.Forms.GroupBox();
			this.rdbVal = new RaldeVia.BRAVERELComponentLayer.ExtendedControls.RadioButtonEx();
			this.rdbPercent = new RaldeVia.BRAVERELComponentLayer.ExtendedControls.RadioButtonEx();
			this.lblPerVal = new System.Windows.Forms.Label();
			this.txtDec = new RaldeVia.BRAVERELComponentLayer.ExtendedControls.TextBoxEx();
			this.txtInc = new RaldeVia.BRAVERELComponentLayer.ExtendedControls.TextBoxEx();
			this.lblInc = new System.Windows.Forms.Label();
			this.lblDec = new System.Windows.Forms.Label();
			this.txtPLimitPrice = new RaldeVia.BRAVERELComponentLayer.ExtendedControls.TextBoxEx();
			this.txtPrice = new RaldeVia.BRAVERELComponentLayer.ExtendedControls.TextBoxEx();
			this.txtPMKTProt = new RaldeVia.BRAVERELComponentLayer.ExtendedControls.TextBoxEx();
			this.cboPrice = new RaldeVia.BRAVERELComponentLayer.ExtendedControls.ComboBoxEx();
			this.lblPLimitPrice = new System.Windows.Forms.Label();
			this.lblPrice = new System.Windows.Forms.Label();
			this.lblPMKTProt = new System.Windows.Forms.Label();
			this.lblRefPrice = new System.Windows.Forms.Label();
			this.tbPriceQty = new System.Windows.Forms.TabPage();
			this.gbDQPQ = new System.Windows.Forms.GroupBox();
			this.txtDQPerPQ = new System.Windows.Forms.TextBox();
			this.lblDQPerPQ = new System.Windows.Forms.Label();
			this.txtDQAbsPQ = new System.Windows.Forms.TextBox();
			this.lblDQAbsolutePQ = new System.Windows.Forms.Label();
			this.gbPQSelection = new System.Windows.Forms.GroupBox();
			this.gbPQPriceCond = new System.Windows.Forms.GroupBox();
			this.rdbPQPriceVal = new RaldeVia.BRAVERELComponentLayer.ExtendedControls.RadioButtonEx();
			this.rdbPQPricePercent = new RaldeVia.BRAVERELComponentLayer.ExtendedControls.RadioButtonEx();
			this.lblPQPricePerVal = new System.Windows.Forms.Label();
			this.txtPQPriceDec = new RaldeVia.BRAVERELComponentLayer.ExtendedControls.TextBoxEx();
			this.txtPQPriceInc = new RaldeVia.BRAVERELComponentLayer.ExtendedControls.TextBoxEx();
			this.lblPQIncPrice = new System.Windows.Forms.Label();
			this.lblPQDecPrice = new System.Windows.Forms.Label();
			this.txtPQLimitPrice = new RaldeVia.BRAVERELComponentLayer.ExtendedControls.TextBoxEx();
			this.txtPQPrice = new RaldeVia.BRAVERELComponentLayer.ExtendedControls.TextBoxEx();
			this.txtPQMKTProt = new RaldeVia.BRAVERELComponentLayer.ExtendedControls.TextBoxEx();
			this.cboPQPrice = new RaldeVia.BRAVERELComponentLayer.ExtendedControls.ComboBoxEx();
			this.lblPQLimitPrice = new System.Windows.Forms.Label();
			this.lblPQPrice = new System.Windows.Forms.Label();
			this.lblPQMProt = new System.Windows.Forms.Label();
			this.lblPQRefPrice = new System.Windows.Forms.Label();
			this.gbPQQty = new System.Windows.Forms.GroupBox();
			this.grpPQIncDecQty = new System.Windows.Forms.GroupBox();
			this.txtPQDec = new RaldeVia.BRAVERELComponentLayer.ExtendedControls.TextBoxEx();
			this.txtPQInc = new RaldeVia.BRAVERELComponentLayer.ExtendedControls.TextBoxEx();
			this.lblPQPerVal = new System.Windows.Forms.Label();
			this.rdbPQVal = new RaldeVia.BRAVERELComponentLayer.ExtendedControls.RadioButtonEx();
			this.rdbPQPercent = new RaldeVia.BRAVERELComponentLayer.ExtendedControls.RadioButtonEx();
			this.lblPQIncQty = new System.Windows.Forms.Label();
			this.lblPQDecQty = new System.Windows.Forms.Label();
			this.txtPQNoOfOrders = new RaldeVia.BRAVERELComponentLayer.ExtendedControls.TextBoxEx();
			this.txtPQQtyPer = new RaldeVia.BRAVERELComponentLayer.ExtendedControls.TextBoxEx();
			this.txtPQOrdQty = new RaldeVia.BRAVERELComponentLayer.ExtendedControls.TextBoxEx();
			this.lblPQNoOfOrders = new System.Windows.Forms.Label();
			this.rdbPQOutOrdPerc = new RaldeVia.BRAVERELComponentLayer.ExtendedControls.RadioButtonEx();
			this.rdbPQOrdQty = new RaldeVia.BRAVERELComponentLayer.ExtendedControls.RadioButtonEx();
			this.tbPriceTime = new System.Windows.Forms.TabPage();
			this.gbDQPT = new System.Windows.Forms.GroupBox();
			this.txtDQPerPT = new System.Windows.Forms.TextBox();
			this.lblDQPerPT = new System.Windows.Forms.Label();
			this.txtDQBseAbsPT = new System.Windows.Forms.TextBox();
			this.lblDQBSEAbsolutePT = new System.Windows.Forms.Label();
			this.lblDQNSEAbsolutePT = new System.Windows.Forms.Label();
			this.txtDQNseAbsPT = new System.Windows.Forms.TextBox();
			this.gbPTQuantityCond = new System.Windows.Forms.GroupBox();
			this.txtPTOrdNSE = new RaldeVia.BRAVERELComponentLayer.ExtendedControls.TextBoxEx();
			this.txtPTNoOrdBSE = new RaldeVia.BRAVERELComponentLayer.ExtendedControls.TextBoxEx();
			this.txtPTPerBSE = new RaldeVia.BRAVERELComponentLayer.ExtendedControls.TextBoxEx();
			this.txtPTOrdBSE = new RaldeVia.BRAVERELComponentLayer.ExtendedControls.TextBoxEx();
			this.txtPTNoOrdNSE = new RaldeVia.BRAVERELComponentLayer.ExtendedControls.TextBoxEx();
			this.txtPTPerNSE = new RaldeVia.BRAVERELComponentLayer.ExtendedControls.TextBoxEx();
			this.lblPTBSEQtyCond = new System.Windows.Forms.Label();
			this.lblPTNSEQtyCond = new System.Windows.Forms.Label();
			this.rdbPTNoOrdCond = new RaldeVia.BRAVERELComponentLayer.ExtendedControls.RadioButtonEx();
			this.rdbPTPerQtyCond = new RaldeVia.BRAVERELComponentLayer.ExtendedControls.RadioButtonEx();
			this.rdbPTQtyCond = new RaldeVia.BRAVERELComponentLayer.ExtendedControls.RadioButtonEx();
			this.chkPTSendDirect = new RaldeVia.BRAVERELComponentLayer.ExtendedControls.CheckBoxEx();
			this.chkPTAutoGen = new RaldeVia.BRAVERELComponentLayer.ExtendedControls.CheckBoxEx();
			this.cboPTStrategy = new RaldeVia.BRAVERELComponentLayer.ExtendedControls.ComboBoxEx();
			this.gbPTTimeCond = new System.Windows.Forms.GroupBox();
			this.dtpPTToTime = new RaldeVia.BRAVERELComponentLayer.ExtendedControls.DateTimePickerEx();
			this.dtpPTFromTime = new RaldeVia.BRAVERELComponentLayer.ExtendedControls.DateTimePickerEx();
			this.txtPTTimeInt = new RaldeVia.BRAVERELComponentLayer.ExtendedControls.TextBoxEx();
			this.lblPTTimeInt = new System.Windows.Forms.Label();
			this.lblPTToTime = new System.Windows.Forms.Label();
			this.lblPTFromtime = new System.Windows.Forms.Label();
			this.gbPTPriceCond = new System.Windows.Forms.GroupBox();
			this.txtPTLmtPrice = new RaldeVia.BRAVERELComponentLayer.ExtendedControls.TextBoxEx();
			this.txtPTPrice = new RaldeVia.BRAVERELComponentLayer.ExtendedControls.TextBoxEx();
			this.txtPTMProt = new RaldeVia.BRAVERELComponentLayer.ExtendedControls.TextBoxEx();
			this.cboPTPrice = new RaldeVia.BRAVERELComponentLayer.ExtendedControls.ComboBoxEx();
			this.lblPTLmtPrice = new System.Windows.Forms.Label();
			this.lblPTPrice = new System.Windows.Forms.Label();
			this.lblPTMProt = new System.Windows.Forms.Label();
			this.lblPTRefPrice = new System.Windows.Forms.Label();
			this.gbPTPercentage = new System.Windows.Forms.GroupBox();
			this.txtPTBsePer = new RaldeVia.BRAVERELComponentLayer.ExtendedControls.TextBoxEx();
			this.txtPTNsePer = new RaldeVia.BRAVERELComponentLayer.ExtendedControls.TextBoxEx();
			this.lblPTBSEPer = new System.Windows.Forms.Label();
			this.lblPTNSEPer = new System.Windows.Forms.Label();
			this.gbPTQuantity = new System.Windows.Forms.GroupBox();
			this.txtPTBseQty = new RaldeVia.BRAVERELComponentLayer.ExtendedControls.TextBoxEx();
			this.txtPTNseQty = new RaldeVia.BRAVERELComponentLayer.ExtendedControls.TextBoxEx();
			this.lblBSEPTQty = new System.Windows.Forms.Label();
			this.lblPTNSEQty = new System.Windows.Forms.Label();
			this.gbPTSelection = new System.Windows.Forms.GroupBox();
			this.rdbPTPercentage = new RaldeVia.BRAVERELComponentLayer.ExtendedControls.RadioButtonEx();
			this.rdbPTQty = new RaldeVia.BRAVERELComponentLayer.ExtendedControls.RadioButtonEx();
			this.lblPTStrategy = new System.Windows.Forms.Label();
			this.tbVolumeTime = new System.Windows.Forms.TabPage();
			this.gbDQVT = new System.Windows.Forms.GroupBox();
			this.lblDQPerVT = new System.Windows.Forms.Label();
			this.txtDQPerVT = new System.Windows.Forms.TextBox();
			this.chkDirectExchange = new RaldeVia.BRAVERELComponentLayer.ExtendedControls.CheckBoxEx();
			this.gbPrice = new System.Windows.Forms.GroupBox();
			this.txtVTMProt = new RaldeVia.BRAVERELComponentLayer.ExtendedControls.TextBoxEx();
			this.txtVTLimitPrice = new RaldeVia.BRAVERELComponentLayer.ExtendedControls.TextBoxEx();
			this.cboVTReferencePrice = new RaldeVia.BRAVERELComponentLayer.ExtendedControls.ComboBoxEx();
			this.chkRestrict = new RaldeVia.BRAVERELComponentLayer.ExtendedControls.CheckBoxEx();
			this.lblVTMProt = new System.Windows.Forms.Label();
			this.lblVTLimitPrice = new System.Windows.Forms.Label();
			this.lblVTRefPrice = new System.Windows.Forms.Label();
			this.gbTime = new System.Windows.Forms.GroupBox();
			this.dtpVTFromTimeSheet = new RaldeVia.BRAVERELComponentLayer.ExtendedControls.DateTimePickerEx();
			this.txtVTIntMin = new RaldeVia.BRAVERELComponentLayer.ExtendedControls.TextBoxEx();
			this.lblVTIntMin = new System.Windows.Forms.Label();
			this.lblVTFomTime = new System.Windows.Forms.Label();
			this.gbQuantity = new System.Windows.Forms.GroupBox();
			this.cboVTExchForSend = new RaldeVia.BRAVERELComponentLayer.ExtendedControls.ComboBoxEx();
			this.txtVTIncQuntity = new RaldeVia.BRAVERELComponentLayer.ExtendedControls.TextBoxEx();
			this.cboVTExchForBaseVol = new RaldeVia.BRAVERELComponentLayer.ExtendedControls.ComboBoxEx();
			this.lblVTExchForSend = new System.Windows.Forms.Label();
			this.lblVTIncQuantity = new System.Windows.Forms.Label();
			this.lblVTExchBaseVol = new System.Windows.Forms.Label();
			this.lblErrMessage = new System.Windows.Forms.Label();
			this.fpsMainSpread = new FarPoint.Win.Spread.FpSpread();
			this.fpsMainSheet = new FarPoint.Win.Spread.SheetView();
			this.tmrMultiOrd = new System.Windows.Forms.Timer(this.components);
			this.timerFormUnload = new System.Windows.Forms.Timer(this.components);
			this.btnGenerate = new System.Windows.Forms.Button();
			this.btnClose = new System.Windows.Forms.Button();
			this.btnClear = new System.Windows.Forms.Button();
			this.btnSend = new System.Windows.Forms.Button();
			this.pnlFrmComponent = new System.Windows.Forms.Panel();
			this.bwGenerateSlices = new System.ComponentModel.BackgroundWorker();
			this.bwSlicesSend = new System.ComponentModel.BackgroundWorker();
			this.bwSaveSlices = new System.ComponentModel.BackgroundWorker();
			this.pnlData.SuspendLayout();
			this.tbMultiOrd.SuspendLayout();
			this.tbPrice.SuspendLayout();
			this.grpPriceStrategy.SuspendLayout();
			this.gbDQP.SuspendLayout();
			this.gbQty.SuspendLayout();
			this.gbSelection.SuspendLayout();
			this.gbPriceCond.SuspendLayout();
			this.tbPriceQty.SuspendLayout();
			this.gbDQPQ.SuspendLayout();
			this.gbPQSelection.SuspendLayout();
			this.gbPQPriceCond.SuspendLayout();
			this.gbPQQty.SuspendLayout();
			this.grpPQIncDecQty.SuspendLayout();
			this.tbPriceTime.SuspendLayout();
			this.gbDQPT.SuspendLayout();
			this.gbPTQuantityCond.SuspendLayout();
			this.gbPTTimeCond.SuspendLayout();
			this.gbPTPriceCond.SuspendLayout();
			this.gbPTPercentage.SuspendLayout();
			this.gbPTQuantity.SuspendLayout();
			this.gbPTSelection.SuspendLayout();
			this.tbVolumeTime.SuspendLayout();
			this.gbDQVT.SuspendLayout();
			this.gbPrice.SuspendLayout();
			this.gbTime.SuspendLayout();
			this.gbQuantity.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.fpsMainSpread)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.fpsMainSheet)).BeginInit();
			this.pnlFrmComponent.SuspendLayout();
			this.SuspendLayout();
			// 
			// pnlData
			// 
			this.pnlData.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pnlData.Controls.Add(this.txtProductID);
			this.pnlData.Controls.Add(this.txtOptionType);
			this.pnlData.Controls.Add(this.txtInstrument);
			this.pnlData.Controls.Add(this.txtCustId);
			this.pnlData.Controls.Add(this.txtClientId);
			this.pnlData.Controls.Add(this.txtOmsId);
			this.pnlData.Controls.Add(this.txtBuySell);
			this.pnlData.Controls.Add(this.txtOutQuantity);
			this.pnlData.Controls.Add(this.txtStrikePrice);
			this.pnlData.Controls.Add(this.txtExpiry);
			this.pnlData.Controls.Add(this.txtSecurity);
			this.pnlData.Controls.Add(this.cboExchange);
			this.pnlData.Controls.Add(this.lblCustId);
			this.pnlData.Controls.Add(this.lblOmsId);
			this.pnlData.Controls.Add(this.lblStrikePrice);
			this.pnlData.Controls.Add(this.lblSecurity);
			this.pnlData.Controls.Add(this.lblClient);
			this.pnlData.Controls.Add(this.lblBuySell);
			this.pnlData.Controls.Add(this.lblOptType);
			this.pnlData.Controls.Add(this.lblInstrument);
			this.pnlData.Controls.Add(this.lblProduct);
			this.pnlData.Controls.Add(this.lblOutQty);
			this.pnlData.Controls.Add(this.lblExpiry);
			this.pnlData.Controls.Add(this.lblExchange);
			this.pnlData.Location = new System.Drawing.Point(3, 3);
			this.pnlData.Name = "pnlData";
			this.pnlData.Size = new System.Drawing.Size(514, 107);
			this.pnlData.TabIndex = 1;
			// 
			// txtProductID
			// 
			this.txtProductID.BackColorDisabled = System.Drawing.SystemColors.Window;
			this.txtProductID.ForeColorDisabled = System.Drawing.SystemColors.ControlText;
			this.txtProductID.Location = new System.Drawing.Point(65, 80);
			this.txtProductID.Name = "txtProductID";
			this.txtProductID.Size = new System.Drawing.Size(85, 21);
			this.txtProductID.TabIndex = 10;
			// 
			// txtOptionType
			// 
			this.txtOptionType.BackColorDisabled = System.Drawing.SystemColors.Window;
			this.txtOptionType.Enabled = false;
			this.txtOptionType.ForeColorDisabled = System.Drawing.SystemColors.ControlText;
			this.txtOptionType.Location = new System.Drawing.Point(230, 30);
			this.txtOptionType.Name = "txtOptionType";
			this.txtOptionType.Size = new System.Drawing.Size(85, 21);
			this.txtOptionType.TabIndex = 5;
			// 
			// txtInstrument
			// 
			this.txtInstrument.BackColorDisabled = System.Drawing.SystemColors.Window;
			this.txtInstrument.Enabled = false;
			this.txtInstrument.ForeColorDisabled = System.Drawing.SystemColors.ControlText;
			this.txtInstrument.Location = new System.Drawing.Point(230, 5);
			this.txtInstrument.Name = "txtInstrument";
			this.txtInstrument.Size = new System.Drawing.Size(85, 21);
			this.txtInstrument.TabIndex = 1;
			// 
			// txtCustId
			// 
			this.txtCustId.BackColorDisabled = System.Drawing.Color.Gainsboro;
			this.txtCustId.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
			this.txtCustId.ForeColorDisabled = System.Drawing.SystemColors.ControlText;
			this.txtCustId.Location = new System.Drawing.Point(391, 80);
			this.txtCustId.Name = "txtCustId";
			this.txtCustId.Size = new System.Drawing.Size(117, 21);
			this.txtCustId.TabIndex = 12;
			this.txtCustId.DoubleClick += new System.EventHandler(this.txtCustId_DoubleClick);
			this.txtCustId.Click += new System.EventHandler(this.txtCustId_Click);
			// 
			// txtClientId
			// 
			this.txtClientId.BackColorDisabled = System.Drawing.SystemColors.Window;
			this.txtClientId.ForeColorDisabled = System.Drawing.SystemColors.ControlText;
			this.txtClientId.Location = new System.Drawing.Point(230, 80);
			this.txtClientId.Name = "txtClientId";
			this.txtClientId.Size = new System.Drawing.Size(85, 21);
			this.txtClientId.TabIndex = 11;
			// 
			// txtOmsId
			// 
			this.txtOmsId.BackColorDisabled = System.Drawing.SystemColors.Window;
			this.txtOmsId.ForeColorDisabled = System.Drawing.SystemColors.ControlText;
			this.txtOmsId.Location = new System.Drawing.Point(391, 55);
			this.txtOmsId.Name = "txtOmsId";
			this.txtOmsId.Size = new System.Drawing.Size(117, 21);
			this.txtOmsId.TabIndex = 9;
			// 
			// txtBuySell
			// 
			this.txtBuySell.BackColorDisabled = System.Drawing.SystemColors.Window;
			this.txtBuySell.ForeColorDisabled = System.Drawing.SystemColors.ControlText;
			this.txtBuySell.Location = new System.Drawing.Point(230, 55);
			this.txtBuySell.Name = "txtBuySell";
			this.txtBuySell.Size = new System.Drawing.Size(85, 21);
			this.txtBuySell.TabIndex = 8;
			// 
			// txtOutQuantity
			// 
			this.txtOutQuantity.BackColorDisabled = System.Drawing.SystemColors.Window;
			this.txtOutQuantity.ForeColorDisabled = System.Drawing.SystemColors.ControlText;
			this.txtOutQuantity.Location = new System.Drawing.Point(65, 55);
			this.txtOutQuantity.Name = "txtOutQuantity";
			this.txtOutQuantity.Size = new System.Drawing.Size(85, 21);
			this.txtOutQuantity.TabIndex = 7;
			this.txtOutQuantity.TextChanged += new System.EventHandler(this.txtOutQuantity_TextChanged);
			this.txtOutQuantity.Click += new System.EventHandler(this.txtOutQuantity_Click);
			this.txtOutQuantity.Leave += new System.EventHandler(this.txtOutQuantity_Leave);
			this.txtOutQuantity.Enter += new System.EventHandler(this.txtOutQuantity_Enter);
			// 
			// txtStrikePrice
			// 
			this.txtStrikePrice.BackColorDisabled = System.Drawing.SystemColors.Window;
			this.txtStrikePrice.Enabled = false;
			this.txtStrikePrice.ForeColorDisabled = System.Drawing.SystemColors.ControlText;
			this.txtStrikePrice.Location = new System.Drawing.Point(391, 30);
			this.txtStrikePrice.Name = "txtStrikePrice";
			this.txtStrikePrice.Size = new System.Drawing.Size(117, 21);
			this.txtStrikePrice.TabIndex = 6;
			// 
			// txtExpiry
			// 
			this.txtExpiry.BackColorDisabled = System.Drawing.SystemColors.Window;
			this.txtExpiry.Enabled = false;
			this.txtExpiry.ForeColorDisabled = System.Drawing.SystemColors.ControlText;
			this.txtExpiry.Location = new System.Drawing.Point(65, 30);
			this.txtExpiry.Name = "txtExpiry";
			this.txtExpiry.Size = new System.Drawing.Size(85, 21);
			this.txtExpiry.TabIndex = 3;
			// 
			// txtSecurity
			// 
			this.txtSecurity.BackColorDisabled = System.Drawing.SystemColors.Window;
			this.txtSecurity.Enabled = false;
			this.txtSecurity.ForeColorDisabled = System.Drawing.SystemColors.ControlText;
			this.txtSecurity.Location = new System.Drawing.Point(391, 5);
			this.txtSecurity.Name = "txtSecurity";
			this.txtSecurity.Size = new System.Drawing.Size(117, 21);
			this.txtSecurity.TabIndex = 2;
			// 
			// cboExchange
			// 
			this.cboExchange.BackColorDisabled = System.Drawing.Color.Gainsboro;
			this.cboExchange.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboExchange.ForeColorDisabled = System.Drawing.SystemColors.ControlText;
			this.cboExchange.FormattingEnabled = true;
			this.cboExchange.Location = new System.Drawing.Point(65, 5);
			this.cboExchange.Name = "cboExchange";
			this.cboExchange.Size = new System.Drawing.Size(85, 21);
			this.cboExchange.TabIndex = 0;
			this.cboExchange.SelectedIndexChanged += new System.EventHandler(this.cboExchange_SelectedIndexChanged);
			// 
			// lblCustId
			// 
			this.lblCustId.AutoSize = true;
			this.lblCustId.Location = new System.Drawing.Point(318, 84);
			this.lblCustId.Name = "lblCustId";
			this.lblCustId.Size = new System.Drawing.Size(49, 13);
			this.lblCustId.TabIndex = 94;
			this.lblCustId.Text = "Cust Id";
			// 
			// lblOmsId
			// 
			this.lblOmsId.AutoSize = true;
			this.lblOmsId.Location = new System.Drawing.Point(318, 59);
			this.lblOmsId.Name = "lblOmsId";
			this.lblOmsId.Size = new System.Drawing.Size(49, 13);
			this.lblOmsId.TabIndex = 91;
			this.lblOmsId.Text = "OMS Id";
			// 
			// lblStrikePrice
			// 
			this.lblStrikePrice.AutoSize = true;
			this.lblStrikePrice.Location = new System.Drawing.Point(318, 34);
			this.lblStrikePrice.Name = "lblStrikePrice";
			this.lblStrikePrice.Size = new System.Drawing.Size(73, 13);
			this.lblStrikePrice.TabIndex = 88;
			this.lblStrikePrice.Text = "Strike Price";
			// 
			// lblSecurity
			// 
			this.lblSecurity.AutoSize = true;
			this.lblSecurity.Location = new System.Drawing.Point(318, 9);
			this.lblSecurity.Name = "lblSecurity";
			this.lblSecurity.Size = new System.Drawing.Size(54, 13);
			this.lblSecurity.TabIndex = 85;
			this.lblSecurity.Text = "Security";
			// 
			// lblClient
			// 
			this.lblClient.AutoSize = true;
			this.lblClient.Location = new System.Drawing.Point(153, 84);
			this.lblClient.Name = "lblClient";
			this.lblClient.Size = new System.Drawing.Size(40, 13);
			this.lblClient.TabIndex = 93;
			this.lblClient.Text = "Client";
			// 
			// lblBuySell
			// 
			this.lblBuySell.AutoSize = true;
			this.lblBuySell.Location = new System.Drawing.Point(153, 59);
			this.lblBuySell.Name = "lblBuySell";
			this.lblBuySell.Size = new System.Drawing.Size(59, 13);
			this.lblBuySell.TabIndex = 90;
			this.lblBuySell.Text = "Buy /Sell";
			// 
			// lblOptType
			// 
			this.lblOptType.AutoSize = true;
			this.lblOptType.Location = new System.Drawing.Point(153, 34);
			this.lblOptType.Name = "lblOptType";
			this.lblOptType.Size = new System.Drawing.Size(76, 13);
			this.lblOptType.TabIndex = 87;
			this.lblOptType.Text = "Option Type";
			// 
			// lblInstrument
			// 
			this.lblInstrument.AutoSize = true;
			this.lblInstrument.Location = new System.Drawing.Point(153, 9);
			this.lblInstrument.Name = "lblInstrument";
			this.lblInstrument.Size = new System.Drawing.Size(70, 13);
			this.lblInstrument.TabIndex = 84;
			this.lblInstrument.Text = "Instrument";
			// 
			// lblProduct
			// 
			this.lblProduct.AutoSize = true;
			this.lblProduct.Location = new System.Drawing.Point(2, 84);
			this.lblProduct.Name = "lblProduct";
			this.lblProduct.Size = new System.Drawing.Size(50, 13);
			this.lblProduct.TabIndex = 92;
			this.lblProduct.Text = "Product";
			// 
			// lblOutQty
			// 
			this.lblOutQty.AutoSize = true;
			this.lblOutQty.Location = new System.Drawing.Point(2, 59);
			this.lblOutQty.Name = "lblOutQty";
			this.lblOutQty.Size = new System.Drawing.Size(51, 13);
			this.lblOutQty.TabIndex = 89;
			this.lblOutQty.Text = "Out Qty";
			// 
			// lblExpiry
			// 
			this.lblExpiry.AutoSize = true;
			this.lblExpiry.Location = new System.Drawing.Point(2, 34);
			this.lblExpiry.Name = "lblExpiry";
			this.lblExpiry.Size = new System.Drawing.Size(43, 13);
			this.lblExpiry.TabIndex = 86;
			this.lblExpiry.Text = "Expiry";
			// 
			// lblExchange
			// 
			this.lblExchange.AutoSize = true;
			this.lblExchange.Location = new System.Drawing.Point(2, 9);
			this.lblExchange.Name = "lblExchange";
			this.lblExchange.Size = new System.Drawing.Size(62, 13);
			this.lblExchange.TabIndex = 83;
			this.lblExchange.Text = "Exchange";
			// 
			// tbMultiOrd
			// 
			this.tbMultiOrd.Controls.Add(this.tbPrice);
			this.tbMultiOrd.Controls.Add(this.tbPriceQty);
			this.tbMultiOrd.Controls.Add(this.tbPriceTime);
			this.tbMultiOrd.Controls.Add(this.tbVolumeTime);
			this.tbMultiOrd.ItemSize = new System.Drawing.Size(0, 15);
			this.tbMultiOrd.Location = new System.Drawing.Point(3, 111);
			this.tbMultiOrd.Name = "tbMultiOrd";
			this.tbMultiOrd.Padding = new System.Drawing.Point(9, 0);
			this.tbMultiOrd.SelectedIndex = 0;
			this.tbMultiOrd.Size = new System.Drawing.Size(522, 280);
			this.tbMultiOrd.TabIndex = 13;
			this.tbMultiOrd.Selected += new System.Windows.Forms.TabControlEventHandler(this.tbMultiOrd_Selected);
			this.tbMultiOrd.Click += new System.EventHandler(this.tbMultiOrd_Click);
			this.tbMultiOrd.SelectedIndexChanged += new System.EventHandler(this.tbMultiOrd_SelectedIndexChanged);
			// 
			// tbPrice
			// 
			this.tbPrice.BackColor = System.Drawing.Color.AliceBlue;
			this.tbPrice.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.tbPrice.Controls.Add(this.grpPriceStrategy);
			this.tbPrice.Controls.Add(this.gbDQP);
			this.tbPrice.Controls.Add(this.gbQty);
			this.tbPrice.Controls.Add(this.gbSelection);
			this.tbPrice.ForeColor = System.Drawing.Color.Black;
			this.tbPrice.Location = new System.Drawing.Point(4, 19);
			this.tbPrice.Name = "tbPrice";
			this.tbPrice.Padding = new System.Windows.Forms.Padding(3);
			this.tbPrice.Size = new System.Drawing.Size(514, 257);
			this.tbPrice.TabIndex = 0;
			this.tbPrice.Text = "Price";
			// 
			// grpPriceStrategy
			// 
			this.grpPriceStrategy.Controls.Add(this.cboPriceStrategy);
			this.grpPriceStrategy.Controls.Add(this.lblPriceStrategy);
			this.grpPriceStrategy.Location = new System.Drawing.Point(350, 115);
			this.grpPriceStrategy.Name = "grpPriceStrategy";
			this.grpPriceStrategy.Size = new System.Drawing.Size(156, 67);
			this.grpPriceStrategy.TabIndex = 139;
			this.grpPriceStrategy.TabStop = false;
			// 
			// cboPriceStrategy
			// 
			this.cboPriceStrategy.BackColorDisabled = System.Drawing.Color.Gainsboro;
			this.cboPriceStrategy.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboPriceStrategy.ForeColorDisabled = System.Drawing.SystemColors.ControlText;
			this.cboPriceStrategy.FormattingEnabled = true;
			this.cboPriceStrategy.Location = new System.Drawing.Point(10, 31);
			this.cboPriceStrategy.Name = "cboPriceStrategy";
			this.cboPriceStrategy.Size = new System.Drawing.Size(130, 21);
			this.cboPriceStrategy.TabIndex = 137;
			// 
			// lblPriceStrategy
			// 
			this.lblPriceStrategy.AutoSize = true;
			this.lblPriceStrategy.BackColor = System.Drawing.Color.Transparent;
			this.lblPriceStrategy.Location = new System.Drawing.Point(7, 15);
			this.lblPriceStrategy.Name = "lblPriceStrategy";
			this.lblPriceStrategy.Size = new System.Drawing.Size(88, 13);
			this.lblPriceStrategy.TabIndex = 138;
			this.lblPriceStrategy.Text = "Price Strategy";
			// 
			// gbDQP
			// 
			this.gbDQP.Controls.Add(this.txtDQPerP);
			this.gbDQP.Controls.Add(this.lblDQPerP);
			this.gbDQP.Controls.Add(this.txtDQAbsP);
			this.gbDQP.Controls.Add(this.lblDQAbsP);
			this.gbDQP.Location = new System.Drawing.Point(15, 188);
			this.gbDQP.Name = "gbDQP";
			this.gbDQP.Size = new System.Drawing.Size(287, 44);
			this.gbDQP.TabIndex = 25;
			this.gbDQP.TabStop = false;
			this.gbDQP.Text = "Disclosed Quantity";
			// 
			// txtDQPerP
			// 
			this.txtDQPerP.Location = new System.Drawing.Point(214, 14);
			this.txtDQPerP.MaxLength = 3;
			this.txtDQPerP.Name = "txtDQPerP";
			this.txtDQPerP.Size = new System.Drawing.Size(67, 21);
			this.txtDQPerP.TabIndex = 31;
			this.txtDQPerP.TextChanged += new System.EventHandler(this.txtDQPerP_TextChanged);
			this.txtDQPerP.Leave += new System.EventHandler(this.txtDQPerP_Leave);
			this.txtDQPerP.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtDQPerP_KeyPress);
			this.txtDQPerP.Enter += new System.EventHandler(this.txtDQPerP_Enter);
			// 
			// lblDQPerP
			// 
			this.lblDQPerP.AutoSize = true;
			this.lblDQPerP.Location = new System.Drawing.Point(168, 17);
			this.lblDQPerP.Name = "lblDQPerP";
			this.lblDQPerP.Size = new System.Drawing.Size(47, 13);
			this.lblDQPerP.TabIndex = 2;
			this.lblDQPerP.Text = "DQ(%)";
			// 
			// txtDQAbsP
			// 
			this.txtDQAbsP.Location = new System.Drawing.Point(84, 14);
			this.txtDQAbsP.Name = "txtDQAbsP";
			this.txtDQAbsP.Size = new System.Drawing.Size(80, 21);
			this.txtDQAbsP.TabIndex = 1;
			this.txtDQAbsP.TabStop = false;
			// 
			// lblDQAbsP
			// 
			this.lblDQAbsP.AutoSize = true;
			this.lblDQAbsP.Location = new System.Drawing.Point(6, 17);
			this.lblDQAbsP.Name = "lblDQAbsP";
			this.lblDQAbsP.Size = new System.Drawing.Size(74, 13);
			this.lblDQAbsP.TabIndex = 0;
			this.lblDQAbsP.Text = "DQAbsolute";
			// 
			// gbQty
			// 
			this.gbQty.Controls.Add(this.txtNoOfOrders);
			this.gbQty.Controls.Add(this.txtQtyPer);
			this.gbQty.Controls.Add(this.txtOrdQty);
			this.gbQty.Controls.Add(this.rdbNoOfOrders);
			this.gbQty.Controls.Add(this.rdbOutOrdPerc);
			this.gbQty.Controls.Add(this.rdbOrdQty);
			this.gbQty.Location = new System.Drawing.Point(15, 113);
			this.gbQty.Name = "gbQty";
			this.gbQty.Size = new System.Drawing.Size(327, 69);
			this.gbQty.TabIndex = 24;
			this.gbQty.TabStop = false;
			this.gbQty.Text = "Quantity";
			// 
			// txtNoOfOrders
			// 
			this.txtNoOfOrders.BackColorDisabled = System.Drawing.Color.Gainsboro;
			this.txtNoOfOrders.ForeColorDisabled = System.Drawing.SystemColors.ControlText;
			this.txtNoOfOrders.Location = new System.Drawing.Point(219, 45);
			this.txtNoOfOrders.Name = "txtNoOfOrders";
			this.txtNoOfOrders.Size = new System.Drawing.Size(101, 21);
			this.txtNoOfOrders.TabIndex = 30;
			this.txtNoOfOrders.Click += new System.EventHandler(this.txtNoOfOrders_Click);
			this.txtNoOfOrders.Leave += new System.EventHandler(this.txtNoOfOrders_Leave);
			this.txtNoOfOrders.Enter += new System.EventHandler(this.txtNoOfOrders_Enter);
			// 
			// txtQtyPer
			// 
			this.txtQtyPer.BackColorDisabled = System.Drawing.Color.Gainsboro;
			this.txtQtyPer.ForeColorDisabled = System.Drawing.SystemColors.ControlText;
			this.txtQtyPer.Location = new System.Drawing.Point(112, 45);
			this.txtQtyPer.Name = "txtQtyPer";
			this.txtQtyPer.Size = new System.Drawing.Size(101, 21);
			this.txtQtyPer.TabIndex = 29;
			this.txtQtyPer.Click += new System.EventHandler(this.txtQtyPer_Click);
			this.txtQtyPer.Leave += new System.EventHandler(this.txtQtyPer_Leave);
			this.txtQtyPer.Enter += new System.EventHandler(this.txtQtyPer_Enter);
			// 
			// txtOrdQty
			// 
			this.txtOrdQty.BackColorDisabled = System.Drawing.Color.Gainsboro;
			this.txtOrdQty.ForeColorDisabled = System.Drawing.SystemColors.ControlText;
			this.txtOrdQty.Location = new System.Drawing.Point(5, 45);
			this.txtOrdQty.Name = "txtOrdQty";
			this.txtOrdQty.Size = new System.Drawing.Size(101, 21);
			this.txtOrdQty.TabIndex = 28;
			this.txtOrdQty.TextChanged += new System.EventHandler(this.txtOrdQty_TextChanged);
			this.txtOrdQty.Click += new System.EventHandler(this.txtOrdQty_Click);
			this.txtOrdQty.Leave += new System.EventHandler(this.txtOrdQty_Leave);
			this.txtOrdQty.Enter += new System.EventHandler(this.txtOrdQty_Enter);
			// 
			// rdbNoOfOrders
			// 
			this.rdbNoOfOrders.AutoSize = true;
			this.rdbNoOfOrders.BackColorDisabled = System.Drawing.Color.Gainsboro;
			this.rdbNoOfOrders.ForeColorDisabled = System.Drawing.SystemColors.ControlText;
			this.rdbNoOfOrders.Location = new System.Drawing.Point(219, 22);
			this.rdbNoOfOrders.Name = "rdbNoOfOrders";
			this.rdbNoOfOrders.Size = new System.Drawing.Size(92, 17);
			this.rdbNoOfOrders.TabIndex = 27;
			this.rdbNoOfOrders.TabStop = true;
			this.rdbNoOfOrders.Text = "No of Order";
			this.rdbNoOfOrders.UseVisualStyleBackColor = true;
			this.rdbNoOfOrders.CheckedChanged += new System.EventHandler(this.rdbNoOfOrders_CheckedChanged);
			// 
			// rdbOutOrdPerc
			// 
			this.rdbOutOrdPerc.AutoSize = true;
			this.rdbOutOrdPerc.BackColorDisabled = System.Drawing.Color.Gainsboro;
			this.rdbOutOrdPerc.ForeColorDisabled = System.Drawing.SystemColors.ControlText;
			this.rdbOutOrdPerc.Location = new System.Drawing.Point(112, 22);
			this.rdbOutOrdPerc.Name = "rdbOutOrdPerc";
			this.rdbOutOrdPerc.Size = new System.Drawing.Size(95, 17);
			this.rdbOutOrdPerc.TabIndex = 26;
			this.rdbOutOrdPerc.TabStop = true;
			this.rdbOutOrdPerc.Text = "Out Qty (%)";
			this.rdbOutOrdPerc.UseVisualStyleBackColor = true;
			this.rdbOutOrdPerc.CheckedChanged += new System.EventHandler(this.rdbOutOrdPerc_CheckedChanged);
			// 
			// rdbOrdQty
			// 
			this.rdbOrdQty.AutoSize = true;
			this.rdbOrdQty.BackColorDisabled = System.Drawing.Color.Gainsboro;
			this.rdbOrdQty.ForeColorDisabled = System.Drawing.SystemColors.ControlText;
			this.rdbOrdQty.Location = new System.Drawing.Point(5, 22);
			this.rdbOrdQty.Name = "rdbOrdQty";
			this.rdbOrdQty.Size = new System.Drawing.Size(70, 17);
			this.rdbOrdQty.TabIndex = 25;
			this.rdbOrdQty.TabStop = true;
			this.rdbOrdQty.Text = "Ord Qty";
			this.rdbOrdQty.UseVisualStyleBackColor = true;
			this.rdbOrdQty.CheckedChanged += new System.EventHandler(this.rdbOrdQty_CheckedChanged);
			// 
			// gbSelection
			// 
			this.gbSelection.Controls.Add(this.gbPriceCond);
			this.gbSelection.Controls.Add(this.txtPLimitPrice);
			this.gbSelection.Controls.Add(this.txtPrice);
			this.gbSelection.Controls.Add(this.txtPMKTProt);
			this.gbSelection.Controls.Add(this.cboPrice);
			this.gbSelection.Controls.Add(this.lblPLimitPrice);
			this.gbSelection.Controls.Add(this.lblPrice);
			this.gbSelection.Controls.Add(this.lblPMKTProt);
			this.gbSelection.Controls.Add(this.lblRefPrice);
			this.gbSelection.Location = new System.Drawing.Point(15, 38);
			this.gbSelection.Name = "gbSelection";
			this.gbSelection.Size = new System.Drawing.Size(480, 75);
			this.gbSelection.TabIndex = 14;
			this.gbSelection.TabStop = false;
			this.gbSelection.Text = "Price";
			// 
			// gbPriceCond
			// 
			this.gbPriceCond.Controls.Add(this.rdbVal);
			this.gbPriceCond.Controls.Add(this.rdbPercent);
			this.gbPriceCond.Controls.Add(this.lblPerVal);
			this.gbPriceCond.Controls.Add(this.txtDec);
			this.gbPriceCond.Controls.Add(this.txtInc);
			this.gbPriceCond.Controls.Add(this.lblInc);
			this.gbPriceCond.Controls.Add(this.lblDec);
			this.gbPriceCond.Location = new System.Drawing.Point(271, 11);
			this.gbPriceCond.Name = "gbPriceCond";
			this.gbPriceCond.Size = new System.Drawing.Size(201, 60);
			this.gbPriceCond.TabIndex = 19;
			this.gbPriceCond.TabStop = false;
			this.gbPriceCond.Text = "Inc / Dec Price";
			// 
			// rdbVal
			// 
			this.rdbVal.AutoSize = true;
			this.rdbVal.BackColorDisabled = System.Drawing.Color.Gainsboro;
			this.rdbVal.ForeColorDisabled = System.Drawing.SystemColors.ControlText;
			this.rdbVal.Location = new System.Drawing.Point(6, 36);
			this.rdbVal.Name = "rdbVal";
			this.rdbVal.Size = new System.Drawing.Size(57, 17);
			this.rdbVal.TabIndex = 1;
			this.rdbVal.TabStop = true;
			this.rdbVal.Text = "Value";
			this.rdbVal.UseVisualStyleBackColor = true;
			this.rdbVal.CheckedChanged += new System.EventHandler(this.rdbVal_CheckedChanged);
			// 
			// rdbPercent
			// 
			this.rdbPercent.AutoSize = true;
			this.rdbPercent.BackColorDisabled = System.Drawing.Color.Gainsboro;
			this.rdbPercent.ForeColorDisabled = System.Drawing.SystemColors.ControlText;
			this.rdbPercent.Location = new System.Drawing.Point(6, 17);
			this.rdbPercent.Name = "rdbPercent";
			this.rdbPercent.Size = new System.Drawing.Size(37, 17);
			this.rdbPercent.TabIndex = 0;
			this.rdbPercent.TabStop = true;
			this.rdbPercent.Text = "%";
			this.rdbPercent.UseVisualStyleBackColor = true;
			this.rdbPercent.CheckedChanged += new System.EventHandler(this.rdbPercent_CheckedChanged);
			// 
			// lblPerVal
			// 
			this.lblPerVal.AutoSize = true;
			this.lblPerVal.BackColor = System.Drawing.Color.Transparent;
			this.lblPerVal.Location = new System.Drawing.Point(203, 29);
			this.lblPerVal.Name = "lblPerVal";
			this.lblPerVal.Size = new System.Drawing.Size(0, 13);
			this.lblPerVal.TabIndex = 104;
			// 
			// txtDec
			// 
			this.txtDec.BackColorDisabled = System.Drawing.Color.Gainsboro;
			this.txtDec.ForeColorDisabled = System.Drawing.SystemColors.ControlText;
			this.txtDec.Location = new System.Drawing.Point(134, 35);
			this.txtDec.Name = "txtDec";
			this.txtDec.Size = new System.Drawing.Size(60, 21);
			this.txtDec.TabIndex = 23;
			this.txtDec.Click += new System.EventHandler(this.txtDec_Click);
			this.txtDec.Leave += new System.EventHandler(this.txtDec_Leave);
			this.txtDec.Enter += new System.EventHandler(this.txtDec_Enter);
			// 
			// txtInc
			// 
			this.txtInc.BackColorDisabled = System.Drawing.Color.Gainsboro;
			this.txtInc.ForeColorDisabled = System.Drawing.SystemColors.ControlText;
			this.txtInc.Location = new System.Drawing.Point(68, 35);
			this.txtInc.Name = "txtInc";
			this.txtInc.Size = new System.Drawing.Size(60, 21);
			this.txtInc.TabIndex = 22;
			this.txtInc.Click += new System.EventHandler(this.txtInc_Click);
			this.txtInc.Leave += new System.EventHandler(this.txtInc_Leave);
			this.txtInc.Enter += new System.EventHandler(this.txtInc_Enter);
			// 
			// lblInc
			// 
			this.lblInc.AutoSize = true;
			this.lblInc.BackColor = System.Drawing.Color.Transparent;
			this.lblInc.Location = new System.Drawing.Point(71, 17);
			this.lblInc.Name = "lblInc";
			this.lblInc.Size = new System.Drawing.Size(25, 13);
			this.lblInc.TabIndex = 102;
			this.lblInc.Text = "Inc";
			// 
			// lblDec
			// 
			this.lblDec.AutoSize = true;
			this.lblDec.BackColor = System.Drawing.Color.Transparent;
			this.lblDec.Location = new System.Drawing.Point(134, 17);
			this.lblDec.Name = "lblDec";
			this.lblDec.Size = new System.Drawing.Size(29, 13);
			this.lblDec.TabIndex = 103;
			this.lblDec.Text = "Dec";
			// 
			// txtPLimitPrice
			// 
			this.txtPLimitPrice.BackColorDisabled = System.Drawing.Color.Gainsboro;
			this.txtPLimitPrice.ForeColorDisabled = System.Drawing.SystemColors.ControlText;
			this.txtPLimitPrice.Location = new System.Drawing.Point(192, 44);
			this.txtPLimitPrice.Name = "txtPLimitPrice";
			this.txtPLimitPrice.Size = new System.Drawing.Size(70, 21);
			this.txtPLimitPrice.TabIndex = 18;
			this.txtPLimitPrice.Click += new System.EventHandler(this.txtPLimitPrice_Click);
			this.txtPLimitPrice.Enter += new System.EventHandler(this.txtPLimitPrice_Enter);
			// 
			// txtPrice
			// 
			this.txtPrice.BackColorDisabled = System.Drawing.Color.Gainsboro;
			this.txtPrice.ForeColorDisabled = System.Drawing.SystemColors.ControlText;
			this.txtPrice.Location = new System.Drawing.Point(123, 44);
			this.txtPrice.Name = "txtPrice";
			this.txtPrice.Size = new System.Drawing.Size(63, 21);
			this.txtPrice.TabIndex = 17;
			this.txtPrice.Click += new System.EventHandler(this.txtPrice_Click);
			this.txtPrice.Enter += new System.EventHandler(this.txtPrice_Enter);
			// 
			// txtPMKTProt
			// 
			this.txtPMKTProt.BackColorDisabled = System.Drawing.Color.Gainsboro;
			this.txtPMKTProt.ForeColorDisabled = System.Drawing.SystemColors.ControlText;
			this.txtPMKTProt.Location = new System.Drawing.Point(79, 44);
			this.txtPMKTProt.Name = "txtPMKTProt";
			this.txtPMKTProt.Size = new System.Drawing.Size(38, 21);
			this.txtPMKTProt.TabIndex = 16;
			this.txtPMKTProt.Click += new System.EventHandler(this.txtPMKTProt_Click);
			this.txtPMKTProt.Enter += new System.EventHandler(this.txtPMKTProt_Enter);
			// 
			// cboPrice
			// 
			this.cboPrice.BackColorDisabled = System.Drawing.Color.Gainsboro;
			this.cboPrice.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboPrice.ForeColorDisabled = System.Drawing.SystemColors.ControlText;
			this.cboPrice.FormattingEnabled = true;
			this.cboPrice.Location = new System.Drawing.Point(5, 44);
			this.cboPrice.Name = "cboPrice";
			this.cboPrice.Size = new System.Drawing.Size(68, 21);
			this.cboPrice.TabIndex = 15;
			this.cboPrice.SelectedIndexChanged += new System.EventHandler(this.cboPrice_SelectedIndexChanged);
			// 
			// lblPLimitPrice
			// 
			this.lblPLimitPrice.AutoSize = true;
			this.lblPLimitPrice.BackColor = System.Drawing.Color.Transparent;
			this.lblPLimitPrice.Location = new System.Drawing.Point(192, 25);
			this.lblPLimitPrice.Name = "lblPLimitPrice";
			this.lblPLimitPrice.Size = new System.Drawing.Size(66, 13);
			this.lblPLimitPrice.TabIndex = 101;
			this.lblPLimitPrice.Text = "Limit Price";
			// 
			// lblPrice
			// 
			this.lblPrice.AutoSize = true;
			this.lblPrice.BackColor = System.Drawing.Color.Transparent;
			this.lblPrice.Location = new System.Drawing.Point(123, 25);
			this.lblPrice.Name = "lblPrice";
			this.lblPrice.Size = new System.Drawing.Size(35, 13);
			this.lblPrice.TabIndex = 100;
			this.lblPrice.Text = "Price";
			// 
			// lblPMKTProt
			// 
			this.lblPMKTProt.AutoSize = true;
			this.lblPMKTProt.BackColor = System.Drawing.Color.Transparent;
			this.lblPMKTProt.Location = new System.Drawing.Point(79, 25);
			this.lblPMKTProt.Name = "lblPMKTProt";
			this.lblPMKTProt.Size = new System.Drawing.Size(39, 13);
			this.lblPMKTProt.TabIndex = 99;
			this.lblPMKTProt.Text = "MProt";
			// 
			// lblRefPrice
			// 
			this.lblRefPrice.AutoSize = true;
			this.lblRefPrice.BackColor = System.Drawing.Color.Transparent;
			this.lblRefPrice.Location = new System.Drawing.Point(5, 25);
			this.lblRefPrice.Name = "lblRefPrice";
			this.lblRefPrice.Size = new System.Drawing.Size(58, 13);
			this.lblRefPrice.TabIndex = 98;
			this.lblRefPrice.Text = "Ref Price";
			// 
			// tbPriceQty
			// 
			this.tbPriceQty.BackColor = System.Drawing.Color.AliceBlue;
			this.tbPriceQty.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.tbPriceQty.Controls.Add(this.gbDQPQ);
			this.tbPriceQty.Controls.Add(this.gbPQSelection);
			this.tbPriceQty.Controls.Add(this.gbPQQty);
			this.tbPriceQty.ForeColor = System.Drawing.Color.Black;
			this.tbPriceQty.Location = new System.Drawing.Point(4, 19);
			this.tbPriceQty.Name = "tbPriceQty";
			this.tbPriceQty.Padding = new System.Windows.Forms.Padding(3);
			this.tbPriceQty.Size = new System.Drawing.Size(514, 257);
			this.tbPriceQty.TabIndex = 1;
			this.tbPriceQty.Text = "Price-Qty";
			// 
			// gbDQPQ
			// 
			this.gbDQPQ.Controls.Add(this.txtDQPerPQ);
			this.gbDQPQ.Controls.Add(this.lblDQPerPQ);
			this.gbDQPQ.Controls.Add(this.txtDQAbsPQ);
			this.gbDQPQ.Controls.Add(this.lblDQAbsolutePQ);
			this.gbDQPQ.Location = new System.Drawing.Point(5, 210);
			this.gbDQPQ.Name = "gbDQPQ";
			this.gbDQPQ.Size = new System.Drawing.Size(310, 40);
			this.gbDQPQ.TabIndex = 42;
			this.gbDQPQ.TabStop = false;
			this.gbDQPQ.Text = "Disclosed Quantity";
			// 
			// txtDQPerPQ
			// 
			this.txtDQPerPQ.Location = new System.Drawing.Point(235, 14);
			this.txtDQPerPQ.MaxLength = 3;
			this.txtDQPerPQ.Name = "txtDQPerPQ";
			this.txtDQPerPQ.Size = new System.Drawing.Size(69, 21);
			this.txtDQPerPQ.TabIndex = 52;
			this.txtDQPerPQ.TextChanged += new System.EventHandler(this.txtDQPerPQ_TextChanged);
			this.txtDQPerPQ.Leave += new System.EventHandler(this.txtDQPerPQ_Leave);
			this.txtDQPerPQ.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtDQPerPQ_KeyPress);
			this.txtDQPerPQ.Enter += new System.EventHandler(this.txtDQPerPQ_Enter);
			// 
			// lblDQPerPQ
			// 
			this.lblDQPerPQ.AutoSize = true;
			this.lblDQPerPQ.Location = new System.Drawing.Point(182, 17);
			this.lblDQPerPQ.Name = "lblDQPerPQ";
			this.lblDQPerPQ.Size = new System.Drawing.Size(47, 13);
			this.lblDQPerPQ.TabIndex = 44;
			this.lblDQPerPQ.Text = "DQ(%)";
			// 
			// txtDQAbsPQ
			// 
			this.txtDQAbsPQ.Location = new System.Drawing.Point(85, 15);
			this.txtDQAbsPQ.Name = "txtDQAbsPQ";
			this.txtDQAbsPQ.Size = new System.Drawing.Size(94, 21);
			this.txtDQAbsPQ.TabIndex = 43;
			this.txtDQAbsPQ.TabStop = false;
			// 
			// lblDQAbsolutePQ
			// 
			this.lblDQAbsolutePQ.AutoSize = true;
			this.lblDQAbsolutePQ.Location = new System.Drawing.Point(6, 18);
			this.lblDQAbsolutePQ.Name = "lblDQAbsolutePQ";
			this.lblDQAbsolutePQ.Size = new System.Drawing.Size(74, 13);
			this.lblDQAbsolutePQ.TabIndex = 43;
			this.lblDQAbsolutePQ.Text = "DQAbsolute";
			// 
			// gbPQSelection
			// 
			this.gbPQSelection.Controls.Add(this.gbPQPriceCond);
			this.gbPQSelection.Controls.Add(this.txtPQLimitPrice);
			this.gbPQSelection.Controls.Add(this.txtPQPrice);
			this.gbPQSelection.Controls.Add(this.txtPQMKTProt);
			this.gbPQSelection.Controls.Add(this.cboPQPrice);
			this.gbPQSelection.Controls.Add(this.lblPQLimitPrice);
			this.gbPQSelection.Controls.Add(this.lblPQPrice);
			this.gbPQSelection.Controls.Add(this.lblPQMProt);
			this.gbPQSelection.Controls.Add(this.lblPQRefPrice);
			this.gbPQSelection.Location = new System.Drawing.Point(5, 14);
			this.gbPQSelection.Name = "gbPQSelection";
			this.gbPQSelection.Size = new System.Drawing.Size(501, 76);
			this.gbPQSelection.TabIndex = 31;
			this.gbPQSelection.TabStop = false;
			this.gbPQSelection.Text = "Price";
			// 
			// gbPQPriceCond
			// 
			this.gbPQPriceCond.Controls.Add(this.rdbPQPriceVal);
			this.gbPQPriceCond.Controls.Add(this.rdbPQPricePercent);
			this.gbPQPriceCond.Controls.Add(this.lblPQPricePerVal);
			this.gbPQPriceCond.Controls.Add(this.txtPQPriceDec);
			this.gbPQPriceCond.Controls.Add(this.txtPQPriceInc);
			this.gbPQPriceCond.Controls.Add(this.lblPQIncPrice);
			this.gbPQPriceCond.Controls.Add(this.lblPQDecPrice);
			this.gbPQPriceCond.Location = new System.Drawing.Point(290, 9);
			this.gbPQPriceCond.Name = "gbPQPriceCond";
			this.gbPQPriceCond.Size = new System.Drawing.Size(203, 62);
			this.gbPQPriceCond.TabIndex = 36;
			this.gbPQPriceCond.TabStop = false;
			this.gbPQPriceCond.Text = "Inc / Dec Price";
			// 
			// rdbPQPriceVal
			// 
			this.rdbPQPriceVal.AutoSize = true;
			this.rdbPQPriceVal.BackColorDisabled = System.Drawing.Color.Gainsboro;
			this.rdbPQPriceVal.ForeColorDisabled = System.Drawing.SystemColors.ControlText;
			this.rdbPQPriceVal.Location = new System.Drawing.Point(5, 36);
			this.rdbPQPriceVal.Name = "rdbPQPriceVal";
			this.rdbPQPriceVal.Size = new System.Drawing.Size(57, 17);
			this.rdbPQPriceVal.TabIndex = 1;
			this.rdbPQPriceVal.TabStop = true;
			this.rdbPQPriceVal.Text = "Value";
			this.rdbPQPriceVal.UseVisualStyleBackColor = true;
			this.rdbPQPriceVal.CheckedChanged += new System.EventHandler(this.rdbPQPriceVal_CheckedChanged);
			// 
			// rdbPQPricePercent
			// 
			this.rdbPQPricePercent.AutoSize = true;
			this.rdbPQPricePercent.BackColorDisabled = System.Drawing.Color.Gainsboro;
			this.rdbPQPricePercent.ForeColorDisabled = System.Drawing.SystemColors.ControlText;
			this.rdbPQPricePercent.Location = new System.Drawing.Point(5, 18);
			this.rdbPQPricePercent.Name = "rdbPQPricePercent";
			this.rdbPQPricePercent.Size = new System.Drawing.Size(37, 17);
			this.rdbPQPricePercent.TabIndex = 0;
			this.rdbPQPricePercent.TabStop = true;
			this.rdbPQPricePercent.Text = "%";
			this.rdbPQPricePercent.UseVisualStyleBackColor = true;
			this.rdbPQPricePercent.CheckedChanged += new System.EventHandler(this.rdbPQPricePercent_CheckedChanged);
			// 
			// lblPQPricePerVal
			// 
			this.lblPQPricePerVal.AutoSize = true;
			this.lblPQPricePerVal.BackColor = System.Drawing.Color.Transparent;
			this.lblPQPricePerVal.Location = new System.Drawing.Point(203, 29);
			this.lblPQPricePerVal.Name = "lblPQPricePerVal";
			this.lblPQPricePerVal.Size = new System.Drawing.Size(0, 13);
			this.lblPQPricePerVal.TabIndex = 9;
			// 
			// txtPQPriceDec
			// 
			this.txtPQPriceDec.BackColorDisabled = System.Drawing.Color.Gainsboro;
			this.txtPQPriceDec.ForeColorDisabled = System.Drawing.SystemColors.ControlText;
			this.txtPQPriceDec.Location = new System.Drawing.Point(134, 35);
			this.txtPQPriceDec.Name = "txtPQPriceDec";
			this.txtPQPriceDec.Size = new System.Drawing.Size(60, 21);
			this.txtPQPriceDec.TabIndex = 40;
			this.txtPQPriceDec.Click += new System.EventHandler(this.txtPQPriceDec_Click);
			this.txtPQPriceDec.Leave += new System.EventHandler(this.txtPQPriceDec_Leave);
			this.txtPQPriceDec.Enter += new System.EventHandler(this.txtPQPriceDec_Enter);
			// 
			// txtPQPriceInc
			// 
			this.txtPQPriceInc.BackColorDisabled = System.Drawing.Color.Gainsboro;
			this.txtPQPriceInc.ForeColorDisabled = System.Drawing.SystemColors.ControlText;
			this.txtPQPriceInc.Location = new System.Drawing.Point(68, 35);
			this.txtPQPriceInc.Name = "txtPQPriceInc";
			this.txtPQPriceInc.Size = new System.Drawing.Size(60, 21);
			this.txtPQPriceInc.TabIndex = 39;
			this.txtPQPriceInc.Click += new System.EventHandler(this.txtPQPriceInc_Click);
			this.txtPQPriceInc.Leave += new System.EventHandler(this.txtPQPriceInc_Leave);
			this.txtPQPriceInc.Enter += new System.EventHandler(this.txtPQPriceInc_Enter);
			// 
			// lblPQIncPrice
			// 
			this.lblPQIncPrice.AutoSize = true;
			this.lblPQIncPrice.BackColor = System.Drawing.Color.Transparent;
			this.lblPQIncPrice.Location = new System.Drawing.Point(68, 18);
			this.lblPQIncPrice.Name = "lblPQIncPrice";
			this.lblPQIncPrice.Size = new System.Drawing.Size(25, 13);
			this.lblPQIncPrice.TabIndex = 112;
			this.lblPQIncPrice.Text = "Inc";
			// 
			// lblPQDecPrice
			// 
			this.lblPQDecPrice.AutoSize = true;
			this.lblPQDecPrice.BackColor = System.Drawing.Color.Transparent;
			this.lblPQDecPrice.Location = new System.Drawing.Point(134, 18);
			this.lblPQDecPrice.Name = "lblPQDecPrice";
			this.lblPQDecPrice.Size = new System.Drawing.Size(29, 13);
			this.lblPQDecPrice.TabIndex = 113;
			this.lblPQDecPrice.Text = "Dec";
			// 
			// txtPQLimitPrice
			// 
			this.txtPQLimitPrice.BackColorDisabled = System.Drawing.Color.Gainsboro;
			this.txtPQLimitPrice.ForeColorDisabled = System.Drawing.SystemColors.ControlText;
			this.txtPQLimitPrice.Location = new System.Drawing.Point(201, 39);
			this.txtPQLimitPrice.Name = "txtPQLimitPrice";
			this.txtPQLimitPrice.Size = new System.Drawing.Size(73, 21);
			this.txtPQLimitPrice.TabIndex = 35;
			this.txtPQLimitPrice.Click += new System.EventHandler(this.txtPQLimitPrice_Click);
			this.txtPQLimitPrice.Enter += new System.EventHandler(this.txtPQLimitPrice_Enter);
			// 
			// txtPQPrice
			// 
			this.txtPQPrice.BackColorDisabled = System.Drawing.Color.Gainsboro;
			this.txtPQPrice.ForeColorDisabled = System.Drawing.SystemColors.ControlText;
			this.txtPQPrice.Location = new System.Drawing.Point(129, 39);
			this.txtPQPrice.Name = "txtPQPrice";
			this.txtPQPrice.Size = new System.Drawing.Size(66, 21);
			this.txtPQPrice.TabIndex = 34;
			this.txtPQPrice.Click += new System.EventHandler(this.txtPQPrice_Click);
			this.txtPQPrice.Enter += new System.EventHandler(this.txtPQPrice_Enter);
			// 
			// txtPQMKTProt
			// 
			this.txtPQMKTProt.BackColorDisabled = System.Drawing.Color.Gainsboro;
			this.txtPQMKTProt.ForeColorDisabled = System.Drawing.SystemColors.ControlText;
			this.txtPQMKTProt.Location = new System.Drawing.Point(85, 39);
			this.txtPQMKTProt.Name = "txtPQMKTProt";
			this.txtPQMKTProt.Size = new System.Drawing.Size(38, 21);
			this.txtPQMKTProt.TabIndex = 33;
			this.txtPQMKTProt.Click += new System.EventHandler(this.txtPQMKTProt_Click);
			this.txtPQMKTProt.Enter += new System.EventHandler(this.txtPQMKTProt_Enter);
			// 
			// cboPQPrice
			// 
			this.cboPQPrice.BackColorDisabled = System.Drawing.Color.Gainsboro;
			this.cboPQPrice.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboPQPrice.ForeColorDisabled = System.Drawing.SystemColors.ControlText;
			this.cboPQPrice.FormattingEnabled = true;
			this.cboPQPrice.Location = new System.Drawing.Point(8, 39);
			this.cboPQPrice.Name = "cboPQPrice";
			this.cboPQPrice.Size = new System.Drawing.Size(71, 21);
			this.cboPQPrice.TabIndex = 32;
			this.cboPQPrice.SelectedIndexChanged += new System.EventHandler(this.cboPQPrice_SelectedIndexChanged);
			// 
			// lblPQLimitPrice
			// 
			this.lblPQLimitPrice.AutoSize = true;
			this.lblPQLimitPrice.BackColor = System.Drawing.Color.Transparent;
			this.lblPQLimitPrice.Location = new System.Drawing.Point(201, 21);
			this.lblPQLimitPrice.Name = "lblPQLimitPrice";
			this.lblPQLimitPrice.Size = new System.Drawing.Size(66, 13);
			this.lblPQLimitPrice.TabIndex = 110;
			this.lblPQLimitPrice.Text = "Limit Price";
			// 
			// lblPQPrice
			// 
			this.lblPQPrice.AutoSize = true;
			this.lblPQPrice.BackColor = System.Drawing.Color.Transparent;
			this.lblPQPrice.Location = new System.Drawing.Point(129, 21);
			this.lblPQPrice.Name = "lblPQPrice";
			this.lblPQPrice.Size = new System.Drawing.Size(35, 13);
			this.lblPQPrice.TabIndex = 109;
			this.lblPQPrice.Text = "Price";
			// 
			// lblPQMProt
			// 
			this.lblPQMProt.AutoSize = true;
			this.lblPQMProt.BackColor = System.Drawing.Color.Transparent;
			this.lblPQMProt.Location = new System.Drawing.Point(85, 21);
			this.lblPQMProt.Name = "lblPQMProt";
			this.lblPQMProt.Size = new System.Drawing.Size(39, 13);
			this.lblPQMProt.TabIndex = 108;
			this.lblPQMProt.Text = "MProt";
			// 
			// lblPQRefPrice
			// 
			this.lblPQRefPrice.AutoSize = true;
			this.lblPQRefPrice.BackColor = System.Drawing.Color.Transparent;
			this.lblPQRefPrice.Location = new System.Drawing.Point(8, 21);
			this.lblPQRefPrice.Name = "lblPQRefPrice";
			this.lblPQRefPrice.Size = new System.Drawing.Size(58, 13);
			this.lblPQRefPrice.TabIndex = 107;
			this.lblPQRefPrice.Text = "Ref Price";
			// 
			// gbPQQty
			// 
			this.gbPQQty.Controls.Add(this.grpPQIncDecQty);
			this.gbPQQty.Controls.Add(this.txtPQNoOfOrders);
			this.gbPQQty.Controls.Add(this.txtPQQtyPer);
			this.gbPQQty.Controls.Add(this.txtPQOrdQty);
			this.gbPQQty.Controls.Add(this.lblPQNoOfOrders);
			this.gbPQQty.Controls.Add(this.rdbPQOutOrdPerc);
			this.gbPQQty.Controls.Add(this.rdbPQOrdQty);
			this.gbPQQty.Location = new System.Drawing.Point(5, 96);
			this.gbPQQty.Name = "gbPQQty";
			this.gbPQQty.Size = new System.Drawing.Size(500, 111);
			this.gbPQQty.TabIndex = 41;
			this.gbPQQty.TabStop = false;
			this.gbPQQty.Text = "Quantity";
			// 
			// grpPQIncDecQty
			// 
			this.grpPQIncDecQty.Controls.Add(this.txtPQDec);
			this.grpPQIncDecQty.Controls.Add(this.txtPQInc);
			this.grpPQIncDecQty.Controls.Add(this.lblPQPerVal);
			this.grpPQIncDecQty.Controls.Add(this.rdbPQVal);
			this.grpPQIncDecQty.Controls.Add(this.rdbPQPercent);
			this.grpPQIncDecQty.Controls.Add(this.lblPQIncQty);
			this.grpPQIncDecQty.Controls.Add(this.lblPQDecQty);
			this.grpPQIncDecQty.Location = new System.Drawing.Point(114, 18);
			this.grpPQIncDecQty.Name = "grpPQIncDecQty";
			this.grpPQIncDecQty.Size = new System.Drawing.Size(272, 86);
			this.grpPQIncDecQty.TabIndex = 46;
			this.grpPQIncDecQty.TabStop = false;
			this.grpPQIncDecQty.Text = "Inc / Dec Qty";
			// 
			// txtPQDec
			// 
			this.txtPQDec.BackColorDisabled = System.Drawing.Color.Gainsboro;
			this.txtPQDec.ForeColorDisabled = System.Drawing.SystemColors.ControlText;
			this.txtPQDec.Location = new System.Drawing.Point(139, 45);
			this.txtPQDec.Name = "txtPQDec";
			this.txtPQDec.Size = new System.Drawing.Size(60, 21);
			this.txtPQDec.TabIndex = 50;
			this.txtPQDec.Click += new System.EventHandler(this.txtPQDec_Click);
			this.txtPQDec.Leave += new System.EventHandler(this.txtPQDec_Leave);
			this.txtPQDec.Enter += new System.EventHandler(this.txtPQDec_Enter);
			// 
			// txtPQInc
			// 
			this.txtPQInc.BackColorDisabled = System.Drawing.Color.Gainsboro;
			this.txtPQInc.ForeColorDisabled = System.Drawing.SystemColors.ControlText;
			this.txtPQInc.Location = new System.Drawing.Point(73, 45);
			this.txtPQInc.Name = "txtPQInc";
			this.txtPQInc.Size = new System.Drawing.Size(60, 21);
			this.txtPQInc.TabIndex = 49;
			this.txtPQInc.Click += new System.EventHandler(this.txtPQInc_Click);
			this.txtPQInc.Leave += new System.EventHandler(this.txtPQInc_Leave);
			this.txtPQInc.Enter += new System.EventHandler(this.txtPQInc_Enter);
			// 
			// lblPQPerVal
			// 
			this.lblPQPerVal.AutoSize = true;
			this.lblPQPerVal.BackColor = System.Drawing.Color.Transparent;
			this.lblPQPerVal.Location = new System.Drawing.Point(205, 49);
			this.lblPQPerVal.Name = "lblPQPerVal";
			this.lblPQPerVal.Size = new System.Drawing.Size(0, 13);
			this.lblPQPerVal.TabIndex = 51;
			// 
			// rdbPQVal
			// 
			this.rdbPQVal.AutoSize = true;
			this.rdbPQVal.BackColorDisabled = System.Drawing.Color.Gainsboro;
			this.rdbPQVal.ForeColorDisabled = System.Drawing.SystemColors.ControlText;
			this.rdbPQVal.Location = new System.Drawing.Point(8, 47);
			this.rdbPQVal.Name = "rdbPQVal";
			this.rdbPQVal.Size = new System.Drawing.Size(57, 17);
			this.rdbPQVal.TabIndex = 48;
			this.rdbPQVal.TabStop = true;
			this.rdbPQVal.Text = "Value";
			this.rdbPQVal.UseVisualStyleBackColor = true;
			this.rdbPQVal.CheckedChanged += new System.EventHandler(this.rdbPQVal_CheckedChanged);
			// 
			// rdbPQPercent
			// 
			this.rdbPQPercent.AutoSize = true;
			this.rdbPQPercent.BackColorDisabled = System.Drawing.Color.Gainsboro;
			this.rdbPQPercent.ForeColorDisabled = System.Drawing.SystemColors.ControlText;
			this.rdbPQPercent.Location = new System.Drawing.Point(8, 23);
			this.rdbPQPercent.Name = "rdbPQPercent";
			this.rdbPQPercent.Size = new System.Drawing.Size(37, 17);
			this.rdbPQPercent.TabIndex = 47;
			this.rdbPQPercent.TabStop = true;
			this.rdbPQPercent.Text = "%";
			this.rdbPQPercent.UseVisualStyleBackColor = true;
			this.rdbPQPercent.CheckedChanged += new System.EventHandler(this.rdbPQPercent_CheckedChanged);
			// 
			// lblPQIncQty
			// 
			this.lblPQIncQty.AutoSize = true;
			this.lblPQIncQty.BackColor = System.Drawing.Color.Transparent;
			this.lblPQIncQty.Location = new System.Drawing.Point(73, 25);
			this.lblPQIncQty.Name = "lblPQIncQty";
			this.lblPQIncQty.Size = new System.Drawing.Size(25, 13);
			this.lblPQIncQty.TabIndex = 116;
			this.lblPQIncQty.Text = "Inc";
			// 
			// lblPQDecQty
			// 
			this.lblPQDecQty.AutoSize = true;
			this.lblPQDecQty.BackColor = System.Drawing.Color.Transparent;
			this.lblPQDecQty.Location = new System.Drawing.Point(139, 25);
			this.lblPQDecQty.Name = "lblPQDecQty";
			this.lblPQDecQty.Size = new System.Drawing.Size(29, 13);
			this.lblPQDecQty.TabIndex = 117;
			this.lblPQDecQty.Text = "Dec";
			// 
			// txtPQNoOfOrders
			// 
			this.txtPQNoOfOrders.BackColorDisabled = System.Drawing.Color.Gainsboro;
			this.txtPQNoOfOrders.ForeColorDisabled = System.Drawing.SystemColors.ControlText;
			this.txtPQNoOfOrders.Location = new System.Drawing.Point(414, 65);
			this.txtPQNoOfOrders.Name = "txtPQNoOfOrders";
			this.txtPQNoOfOrders.Size = new System.Drawing.Size(71, 21);
			this.txtPQNoOfOrders.TabIndex = 51;
			this.txtPQNoOfOrders.Enter += new System.EventHandler(this.txtPQNoOfOrders_Enter);
			// 
			// txtPQQtyPer
			// 
			this.txtPQQtyPer.BackColorDisabled = System.Drawing.Color.Gainsboro;
			this.txtPQQtyPer.ForeColorDisabled = System.Drawing.SystemColors.ControlText;
			this.txtPQQtyPer.Location = new System.Drawing.Point(8, 83);
			this.txtPQQtyPer.Name = "txtPQQtyPer";
			this.txtPQQtyPer.Size = new System.Drawing.Size(95, 21);
			this.txtPQQtyPer.TabIndex = 45;
			this.txtPQQtyPer.Click += new System.EventHandler(this.txtPQQtyPer_Click);
			this.txtPQQtyPer.Leave += new System.EventHandler(this.txtPQQtyPer_Leave);
			this.txtPQQtyPer.Enter += new System.EventHandler(this.txtPQQtyPer_Enter);
			// 
			// txtPQOrdQty
			// 
			this.txtPQOrdQty.BackColorDisabled = System.Drawing.Color.Gainsboro;
			this.txtPQOrdQty.ForeColorDisabled = System.Drawing.SystemColors.ControlText;
			this.txtPQOrdQty.Location = new System.Drawing.Point(8, 38);
			this.txtPQOrdQty.Name = "txtPQOrdQty";
			this.txtPQOrdQty.Size = new System.Drawing.Size(95, 21);
			this.txtPQOrdQty.TabIndex = 44;
			this.txtPQOrdQty.TextChanged += new System.EventHandler(this.txtPQOrdQty_TextChanged);
			this.txtPQOrdQty.Click += new System.EventHandler(this.txtPQOrdQty_Click);
			this.txtPQOrdQty.Leave += new System.EventHandler(this.txtPQOrdQty_Leave);
			this.txtPQOrdQty.Enter += new System.EventHandler(this.txtPQOrdQty_Enter);
			// 
			// lblPQNoOfOrders
			// 
			this.lblPQNoOfOrders.AutoSize = true;
			this.lblPQNoOfOrders.BackColor = System.Drawing.Color.Transparent;
			this.lblPQNoOfOrders.Location = new System.Drawing.Point(412, 46);
			this.lblPQNoOfOrders.Name = "lblPQNoOfOrders";
			this.lblPQNoOfOrders.Size = new System.Drawing.Size(74, 13);
			this.lblPQNoOfOrders.TabIndex = 119;
			this.lblPQNoOfOrders.Text = "No of Order";
			// 
			// rdbPQOutOrdPerc
			// 
			this.rdbPQOutOrdPerc.AutoSize = true;
			this.rdbPQOutOrdPerc.BackColorDisabled = System.Drawing.Color.Gainsboro;
			this.rdbPQOutOrdPerc.ForeColorDisabled = System.Drawing.SystemColors.ControlText;
			this.rdbPQOutOrdPerc.Location = new System.Drawing.Point(8, 62);
			this.rdbPQOutOrdPerc.Name = "rdbPQOutOrdPerc";
			this.rdbPQOutOrdPerc.Size = new System.Drawing.Size(95, 17);
			this.rdbPQOutOrdPerc.TabIndex = 43;
			this.rdbPQOutOrdPerc.TabStop = true;
			this.rdbPQOutOrdPerc.Text = "Out Qty (%)";
			this.rdbPQOutOrdPerc.UseVisualStyleBackColor = true;
			this.rdbPQOutOrdPerc.CheckedChanged += new System.EventHandler(this.rdbPQOutOrdPerc_CheckedChanged);
			// 
			// rdbPQOrdQty
			// 
			this.rdbPQOrdQty.AutoSize = true;
			this.rdbPQOrdQty.BackColorDisabled = System.Drawing.Color.Gainsboro;
			this.rdbPQOrdQty.ForeColorDisabled = System.Drawing.SystemColors.ControlText;
			this.rdbPQOrdQty.Location = new System.Drawing.Point(8, 18);
			this.rdbPQOrdQty.Name = "rdbPQOrdQty";
			this.rdbPQOrdQty.Size = new System.Drawing.Size(70, 17);
			this.rdbPQOrdQty.TabIndex = 42;
			this.rdbPQOrdQty.TabStop = true;
			this.rdbPQOrdQty.Text = "Ord Qty";
			this.rdbPQOrdQty.UseVisualStyleBackColor = true;
			this.rdbPQOrdQty.CheckedChanged += new System.EventHandler(this.rdbPQOrdQty_CheckedChanged);
			// 
			// tbPriceTime
			// 
			this.tbPriceTime.BackColor = System.Drawing.Color.AliceBlue;
			this.tbPriceTime.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.tbPriceTime.Controls.Add(this.gbDQPT);
			this.tbPriceTime.Controls.Add(this.gbPTQuantityCond);
			this.tbPriceTime.Controls.Add(this.chkPTSendDirect);
			this.tbPriceTime.Controls.Add(this.chkPTAutoGen);
			this.tbPriceTime.Controls.Add(this.cboPTStrategy);
			this.tbPriceTime.Controls.Add(this.gbPTTimeCond);
			this.tbPriceTime.Controls.Add(this.gbPTPriceCond);
			this.tbPriceTime.Controls.Add(this.gbPTPercentage);
			this.tbPriceTime.Controls.Add(this.gbPTQuantity);
			this.tbPriceTime.Controls.Add(this.gbPTSelection);
			this.tbPriceTime.Controls.Add(this.lblPTStrategy);
			this.tbPriceTime.ForeColor = System.Drawing.Color.Black;
			this.tbPriceTime.Location = new System.Drawing.Point(4, 19);
			this.tbPriceTime.Name = "tbPriceTime";
			this.tbPriceTime.Padding = new System.Windows.Forms.Padding(3);
			this.tbPriceTime.Size = new System.Drawing.Size(514, 257);
			this.tbPriceTime.TabIndex = 2;
			this.tbPriceTime.Text = "Price-Time";
			// 
			// gbDQPT
			// 
			this.gbDQPT.Controls.Add(this.txtDQPerPT);
			this.gbDQPT.Controls.Add(this.lblDQPerPT);
			this.gbDQPT.Controls.Add(this.txtDQBseAbsPT);
			this.gbDQPT.Controls.Add(this.lblDQBSEAbsolutePT);
			this.gbDQPT.Controls.Add(this.lblDQNSEAbsolutePT);
			this.gbDQPT.Controls.Add(this.txtDQNseAbsPT);
			this.gbDQPT.Location = new System.Drawing.Point(5, 213);
			this.gbDQPT.Name = "gbDQPT";
			this.gbDQPT.Size = new System.Drawing.Size(503, 41);
			this.gbDQPT.TabIndex = 102;
			this.gbDQPT.TabStop = false;
			this.gbDQPT.Text = "Dislosed Quantity";
			// 
			// txtDQPerPT
			// 
			this.txtDQPerPT.Location = new System.Drawing.Point(431, 14);
			this.txtDQPerPT.MaxLength = 3;
			this.txtDQPerPT.Name = "txtDQPerPT";
			this.txtDQPerPT.Size = new System.Drawing.Size(65, 21);
			this.txtDQPerPT.TabIndex = 81;
			this.txtDQPerPT.TextChanged += new System.EventHandler(this.txtDQPerPT_TextChanged);
			this.txtDQPerPT.Leave += new System.EventHandler(this.txtDQPerPT_Leave);
			this.txtDQPerPT.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtDQPerPT_KeyPress);
			this.txtDQPerPT.Enter += new System.EventHandler(this.txtDQPerPT_Enter);
			// 
			// lblDQPerPT
			// 
			this.lblDQPerPT.AutoSize = true;
			this.lblDQPerPT.Location = new System.Drawing.Point(385, 18);
			this.lblDQPerPT.Name = "lblDQPerPT";
			this.lblDQPerPT.Size = new System.Drawing.Size(47, 13);
			this.lblDQPerPT.TabIndex = 4;
			this.lblDQPerPT.Text = "DQ(%)";
			// 
			// txtDQBseAbsPT
			// 
			this.txtDQBseAbsPT.Location = new System.Drawing.Point(294, 14);
			this.txtDQBseAbsPT.Name = "txtDQBseAbsPT";
			this.txtDQBseAbsPT.Size = new System.Drawing.Size(91, 21);
			this.txtDQBseAbsPT.TabIndex = 3;
			this.txtDQBseAbsPT.TabStop = false;
			// 
			// lblDQBSEAbsolutePT
			// 
			this.lblDQBSEAbsolutePT.AutoSize = true;
			this.lblDQBSEAbsolutePT.Location = new System.Drawing.Point(192, 18);
			this.lblDQBSEAbsolutePT.Name = "lblDQBSEAbsolutePT";
			this.lblDQBSEAbsolutePT.Size = new System.Drawing.Size(97, 13);
			this.lblDQBSEAbsolutePT.TabIndex = 2;
			this.lblDQBSEAbsolutePT.Text = "DQBSEAbsolute";
			// 
			// lblDQNSEAbsolutePT
			// 
			this.lblDQNSEAbsolutePT.AutoSize = true;
			this.lblDQNSEAbsolutePT.Location = new System.Drawing.Point(2, 18);
			this.lblDQNSEAbsolutePT.Name = "lblDQNSEAbsolutePT";
			this.lblDQNSEAbsolutePT.Size = new System.Drawing.Size(97, 13);
			this.lblDQNSEAbsolutePT.TabIndex = 1;
			this.lblDQNSEAbsolutePT.Text = "DQNSEAbsolute";
			// 
			// txtDQNseAbsPT
			// 
			this.txtDQNseAbsPT.Location = new System.Drawing.Point(99, 14);
			this.txtDQNseAbsPT.Name = "txtDQNseAbsPT";
			this.txtDQNseAbsPT.Size = new System.Drawing.Size(88, 21);
			this.txtDQNseAbsPT.TabIndex = 0;
			this.txtDQNseAbsPT.TabStop = false;
			// 
			// gbPTQuantityCond
			// 
			this.gbPTQuantityCond.Controls.Add(this.txtPTOrdNSE);
			this.gbPTQuantityCond.Controls.Add(this.txtPTNoOrdBSE);
			this.gbPTQuantityCond.Controls.Add(this.txtPTPerBSE);
			this.gbPTQuantityCond.Controls.Add(this.txtPTOrdBSE);
			this.gbPTQuantityCond.Controls.Add(this.txtPTNoOrdNSE);
			this.gbPTQuantityCond.Controls.Add(this.txtPTPerNSE);
			this.gbPTQuantityCond.Controls.Add(this.lblPTBSEQtyCond);
			this.gbPTQuantityCond.Controls.Add(this.lblPTNSEQtyCond);
			this.gbPTQuantityCond.Controls.Add(this.rdbPTNoOrdCond);
			this.gbPTQuantityCond.Controls.Add(this.rdbPTPerQtyCond);
			this.gbPTQuantityCond.Controls.Add(this.rdbPTQtyCond);
			this.gbPTQuantityCond.Location = new System.Drawing.Point(143, 125);
			this.gbPTQuantityCond.Name = "gbPTQuantityCond";
			this.gbPTQuantityCond.Size = new System.Drawing.Size(365, 88);
			this.gbPTQuantityCond.TabIndex = 73;
			this.gbPTQuantityCond.TabStop = false;
			this.gbPTQuantityCond.Text = "Quantity";
			// 
			// txtPTOrdNSE
			// 
			this.txtPTOrdNSE.BackColorDisabled = System.Drawing.Color.Gainsboro;
			this.txtPTOrdNSE.ForeColorDisabled = System.Drawing.SystemColors.ControlText;
			this.txtPTOrdNSE.Location = new System.Drawing.Point(57, 33);
			this.txtPTOrdNSE.Name = "txtPTOrdNSE";
			this.txtPTOrdNSE.Size = new System.Drawing.Size(95, 21);
			this.txtPTOrdNSE.TabIndex = 77;
			this.txtPTOrdNSE.TextChanged += new System.EventHandler(this.txtPTOrdNSE_TextChanged);
			this.txtPTOrdNSE.Click += new System.EventHandler(this.txtPTOrdNSE_Click);
			this.txtPTOrdNSE.Leave += new System.EventHandler(this.txtPTOrdNSE_Leave);
			this.txtPTOrdNSE.Enter += new System.EventHandler(this.txtPTOrdNSE_Enter);
			// 
			// txtPTNoOrdBSE
			// 
			this.txtPTNoOrdBSE.BackColorDisabled = System.Drawing.Color.Gainsboro;
			this.txtPTNoOrdBSE.ForeColorDisabled = System.Drawing.SystemColors.ControlText;
			this.txtPTNoOrdBSE.Location = new System.Drawing.Point(261, 60);
			this.txtPTNoOrdBSE.Name = "txtPTNoOrdBSE";
			this.txtPTNoOrdBSE.Size = new System.Drawing.Size(95, 21);
			this.txtPTNoOrdBSE.TabIndex = 82;
			this.txtPTNoOrdBSE.Click += new System.EventHandler(this.txtPTNoOrdBSE_Click);
			this.txtPTNoOrdBSE.Leave += new System.EventHandler(this.txtPTNoOrdBSE_Leave);
			this.txtPTNoOrdBSE.Enter += new System.EventHandler(this.txtPTNoOrdBSE_Enter);
			// 
			// txtPTPerBSE
			// 
			this.txtPTPerBSE.BackColorDisabled = System.Drawing.Color.Gainsboro;
			this.txtPTPerBSE.ForeColorDisabled = System.Drawing.SystemColors.ControlText;
			this.txtPTPerBSE.Location = new System.Drawing.Point(159, 60);
			this.txtPTPerBSE.Name = "txtPTPerBSE";
			this.txtPTPerBSE.Size = new System.Drawing.Size(95, 21);
			this.txtPTPerBSE.TabIndex = 81;
			this.txtPTPerBSE.Click += new System.EventHandler(this.txtPTPerBSE_Click);
			this.txtPTPerBSE.Leave += new System.EventHandler(this.txtPTPerBSE_Leave);
			this.txtPTPerBSE.Enter += new System.EventHandler(this.txtPTPerBSE_Enter);
			// 
			// txtPTOrdBSE
			// 
			this.txtPTOrdBSE.BackColorDisabled = System.Drawing.Color.Gainsboro;
			this.txtPTOrdBSE.ForeColorDisabled = System.Drawing.SystemColors.ControlText;
			this.txtPTOrdBSE.Location = new System.Drawing.Point(57, 60);
			this.txtPTOrdBSE.Name = "txtPTOrdBSE";
			this.txtPTOrdBSE.Size = new System.Drawing.Size(95, 21);
			this.txtPTOrdBSE.TabIndex = 80;
			this.txtPTOrdBSE.TextChanged += new System.EventHandler(this.txtPTOrdBSE_TextChanged);
			this.txtPTOrdBSE.Click += new System.EventHandler(this.txtPTOrdBSE_Click);
			this.txtPTOrdBSE.Leave += new System.EventHandler(this.txtPTOrdBSE_Leave);
			this.txtPTOrdBSE.Enter += new System.EventHandler(this.txtPTOrdBSE_Enter);
			// 
			// txtPTNoOrdNSE
			// 
			this.txtPTNoOrdNSE.BackColorDisabled = System.Drawing.Color.Gainsboro;
			this.txtPTNoOrdNSE.ForeColorDisabled = System.Drawing.SystemColors.ControlText;
			this.txtPTNoOrdNSE.Location = new System.Drawing.Point(261, 33);
			this.txtPTNoOrdNSE.Name = "txtPTNoOrdNSE";
			this.txtPTNoOrdNSE.Size = new System.Drawing.Size(95, 21);
			this.txtPTNoOrdNSE.TabIndex = 79;
			this.txtPTNoOrdNSE.Click += new System.EventHandler(this.txtPTNoOrdNSE_Click);
			this.txtPTNoOrdNSE.Leave += new System.EventHandler(this.txtPTNoOrdNSE_Leave);
			this.txtPTNoOrdNSE.Enter += new System.EventHandler(this.txtPTNoOrdNSE_Enter);
			// 
			// txtPTPerNSE
			// 
			this.txtPTPerNSE.BackColorDisabled = System.Drawing.Color.Gainsboro;
			this.txtPTPerNSE.ForeColorDisabled = System.Drawing.SystemColors.ControlText;
			this.txtPTPerNSE.Location = new System.Drawing.Point(159, 33);
			this.txtPTPerNSE.Name = "txtPTPerNSE";
			this.txtPTPerNSE.Size = new System.Drawing.Size(95, 21);
			this.txtPTPerNSE.TabIndex = 78;
			this.txtPTPerNSE.Click += new System.EventHandler(this.txtPTPerNSE_Click);
			this.txtPTPerNSE.Leave += new System.EventHandler(this.txtPTPerNSE_Leave);
			this.txtPTPerNSE.Enter += new System.EventHandler(this.txtPTPerNSE_Enter);
			// 
			// lblPTBSEQtyCond
			// 
			this.lblPTBSEQtyCond.AutoSize = true;
			this.lblPTBSEQtyCond.Location = new System.Drawing.Point(15, 63);
			this.lblPTBSEQtyCond.Name = "lblPTBSEQtyCond";
			this.lblPTBSEQtyCond.Size = new System.Drawing.Size(30, 13);
			this.lblPTBSEQtyCond.TabIndex = 139;
			this.lblPTBSEQtyCond.Text = "BSE";
			// 
			// lblPTNSEQtyCond
			// 
			this.lblPTNSEQtyCond.AutoSize = true;
			this.lblPTNSEQtyCond.Location = new System.Drawing.Point(15, 36);
			this.lblPTNSEQtyCond.Name = "lblPTNSEQtyCond";
			this.lblPTNSEQtyCond.Size = new System.Drawing.Size(30, 13);
			this.lblPTNSEQtyCond.TabIndex = 138;
			this.lblPTNSEQtyCond.Text = "NSE";
			// 
			// rdbPTNoOrdCond
			// 
			this.rdbPTNoOrdCond.AutoSize = true;
			this.rdbPTNoOrdCond.BackColorDisabled = System.Drawing.Color.Gainsboro;
			this.rdbPTNoOrdCond.ForeColorDisabled = System.Drawing.SystemColors.ControlText;
			this.rdbPTNoOrdCond.Location = new System.Drawing.Point(266, 13);
			this.rdbPTNoOrdCond.Name = "rdbPTNoOrdCond";
			this.rdbPTNoOrdCond.Size = new System.Drawing.Size(92, 17);
			this.rdbPTNoOrdCond.TabIndex = 76;
			this.rdbPTNoOrdCond.TabStop = true;
			this.rdbPTNoOrdCond.Text = "No of Order";
			this.rdbPTNoOrdCond.UseVisualStyleBackColor = true;
			this.rdbPTNoOrdCond.CheckedChanged += new System.EventHandler(this.rdbPTNoOrdCond_CheckedChanged);
			// 
			// rdbPTPerQtyCond
			// 
			this.rdbPTPerQtyCond.AutoSize = true;
			this.rdbPTPerQtyCond.BackColorDisabled = System.Drawing.Color.Gainsboro;
			this.rdbPTPerQtyCond.ForeColorDisabled = System.Drawing.SystemColors.ControlText;
			this.rdbPTPerQtyCond.Location = new System.Drawing.Point(165, 13);
			this.rdbPTPerQtyCond.Name = "rdbPTPerQtyCond";
			this.rdbPTPerQtyCond.Size = new System.Drawing.Size(95, 17);
			this.rdbPTPerQtyCond.TabIndex = 75;
			this.rdbPTPerQtyCond.TabStop = true;
			this.rdbPTPerQtyCond.Text = "Out Qty (%)";
			this.rdbPTPerQtyCond.UseVisualStyleBackColor = true;
			this.rdbPTPerQtyCond.CheckedChanged += new System.EventHandler(this.rdbPTPerQtyCond_CheckedChanged);
			// 
			// rdbPTQtyCond
			// 
			this.rdbPTQtyCond.AutoSize = true;
			this.rdbPTQtyCond.BackColorDisabled = System.Drawing.Color.Gainsboro;
			this.rdbPTQtyCond.ForeColorDisabled = System.Drawing.SystemColors.ControlText;
			this.rdbPTQtyCond.Location = new System.Drawing.Point(64, 13);
			this.rdbPTQtyCond.Name = "rdbPTQtyCond";
			this.rdbPTQtyCond.Size = new System.Drawing.Size(70, 17);
			this.rdbPTQtyCond.TabIndex = 74;
			this.rdbPTQtyCond.TabStop = true;
			this.rdbPTQtyCond.Text = "Ord Qty";
			this.rdbPTQtyCond.UseVisualStyleBackColor = true;
			this.rdbPTQtyCond.CheckedChanged += new System.EventHandler(this.rdbPTQtyCond_CheckedChanged);
			// 
			// chkPTSendDirect
			// 
			this.chkPTSendDirect.AutoSize = true;
			this.chkPTSendDirect.BackColorDisabled = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(250)))), ((int)(((byte)(226)))));
			this.chkPTSendDirect.ForeColorDisabled = System.Drawing.SystemColors.ControlText;
			this.chkPTSendDirect.Location = new System.Drawing.Point(5, 193);
			this.chkPTSendDirect.Name = "chkPTSendDirect";
			this.chkPTSendDirect.Size = new System.Drawing.Size(129, 17);
			this.chkPTSendDirect.TabIndex = 83;
			this.chkPTSendDirect.Text = "Send to Exchange";
			this.chkPTSendDirect.UseVisualStyleBackColor = true;
			this.chkPTSendDirect.Visible = false;
			// 
			// chkPTAutoGen
			// 
			this.chkPTAutoGen.AutoSize = true;
			this.chkPTAutoGen.BackColorDisabled = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(250)))), ((int)(((byte)(226)))));
			this.chkPTAutoGen.ForeColorDisabled = System.Drawing.SystemColors.ControlText;
			this.chkPTAutoGen.Location = new System.Drawing.Point(5, 170);
			this.chkPTAutoGen.Name = "chkPTAutoGen";
			this.chkPTAutoGen.Size = new System.Drawing.Size(109, 17);
			this.chkPTAutoGen.TabIndex = 72;
			this.chkPTAutoGen.Text = "Auto Generate";
			this.chkPTAutoGen.UseVisualStyleBackColor = true;
			this.chkPTAutoGen.CheckedChanged += new System.EventHandler(this.chkPTAutoGen_CheckedChanged);
			// 
			// cboPTStrategy
			// 
			this.cboPTStrategy.BackColorDisabled = System.Drawing.Color.Gainsboro;
			this.cboPTStrategy.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboPTStrategy.ForeColorDisabled = System.Drawing.SystemColors.ControlText;
			this.cboPTStrategy.FormattingEnabled = true;
			this.cboPTStrategy.Location = new System.Drawing.Point(5, 143);
			this.cboPTStrategy.Name = "cboPTStrategy";
			this.cboPTStrategy.Size = new System.Drawing.Size(130, 21);
			this.cboPTStrategy.TabIndex = 71;
			// 
			// gbPTTimeCond
			// 
			this.gbPTTimeCond.Controls.Add(this.dtpPTToTime);
			this.gbPTTimeCond.Controls.Add(this.dtpPTFromTime);
			this.gbPTTimeCond.Controls.Add(this.txtPTTimeInt);
			this.gbPTTimeCond.Controls.Add(this.lblPTTimeInt);
			this.gbPTTimeCond.Controls.Add(this.lblPTToTime);
			this.gbPTTimeCond.Controls.Add(this.lblPTFromtime);
			this.gbPTTimeCond.Location = new System.Drawing.Point(283, 63);
			this.gbPTTimeCond.Name = "gbPTTimeCond";
			this.gbPTTimeCond.Size = new System.Drawing.Size(225, 61);
			this.gbPTTimeCond.TabIndex = 67;
			this.gbPTTimeCond.TabStop = false;
			this.gbPTTimeCond.Text = "Time";
			// 
			// dtpPTToTime
			// 
			this.dtpPTToTime.BackColorDisabled = System.Drawing.Color.Gainsboro;
			this.dtpPTToTime.CustomFormat = _timeStringFormat;
			this.dtpPTToTime.ForeColorDisabled = System.Drawing.SystemColors.ControlText;
			this.dtpPTToTime.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
			this.dtpPTToTime.Location = new System.Drawing.Point(87, 34);
			this.dtpPTToTime.Name = "dtpPTToTime";
			this.dtpPTToTime.ShowUpDown = true;
			this.dtpPTToTime.Size = new System.Drawing.Size(76, 21);
			this.dtpPTToTime.TabIndex = 69;
			this.dtpPTToTime.Leave += new System.EventHandler(this.dtpfpsPTToTime_Leave);
			this.dtpPTToTime.Enter += new System.EventHandler(this.dtpPTToTime_Enter);
			// 
			// dtpPTFromTime
			// 
			this.dtpPTFromTime.BackColorDisabled = System.Drawing.Color.Gainsboro;
			this.dtpPTFromTime.CustomFormat = _timeStringFormat;
			this.dtpPTFromTime.ForeColorDisabled = System.Drawing.SystemColors.ControlText;
			this.dtpPTFromTime.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
			this.dtpPTFromTime.Location = new System.Drawing.Point(5, 34);
			this.dtpPTFromTime.Name = "dtpPTFromTime";
			this.dtpPTFromTime.ShowUpDown = true;
			this.dtpPTFromTime.Size = new System.Drawing.Size(76, 21);
			this.dtpPTFromTime.TabIndex = 68;
			this.dtpPTFromTime.Enter += new System.EventHandler(this.dtpPTFromTime_Enter);
			// 
			// txtPTTimeInt
			// 
			this.txtPTTimeInt.BackColorDisabled = System.Drawing.Color.Gainsboro;
			this.txtPTTimeInt.ForeColorDisabled = System.Drawing.SystemColors.ControlText;
			this.txtPTTimeInt.Location = new System.Drawing.Point(169, 34);
			this.txtPTTimeInt.Name = "txtPTTimeInt";
			this.txtPTTimeInt.Size = new System.Drawing.Size(49, 21);
			this.txtPTTimeInt.TabIndex = 70;
			this.txtPTTimeInt.TextChanged += new System.EventHandler(this.txtPTTimeInt_TextChanged);
			this.txtPTTimeInt.Click += new System.EventHandler(this.txtPTTimeInt_Click);
			this.txtPTTimeInt.Leave += new System.EventHandler(this.txtPTTimeInt_Leave);
			this.txtPTTimeInt.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtPTTimeInt_KeyUp);
			this.txtPTTimeInt.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtPTTimeInt_KeyPress);
			this.txtPTTimeInt.Enter += new System.EventHandler(this.txtPTTimeInt_Enter);
			// 
			// lblPTTimeInt
			// 
			this.lblPTTimeInt.AutoSize = true;
			this.lblPTTimeInt.BackColor = System.Drawing.Color.Transparent;
			this.lblPTTimeInt.Location = new System.Drawing.Point(169, 17);
			this.lblPTTimeInt.Name = "lblPTTimeInt";
			this.lblPTTimeInt.Size = new System.Drawing.Size(52, 13);
			this.lblPTTimeInt.TabIndex = 135;
			this.lblPTTimeInt.Text = "Int(Min)";
			// 
			// lblPTToTime
			// 
			this.lblPTToTime.AutoSize = true;
			this.lblPTToTime.BackColor = System.Drawing.Color.Transparent;
			this.lblPTToTime.Location = new System.Drawing.Point(87, 17);
			this.lblPTToTime.Name = "lblPTToTime";
			this.lblPTToTime.Size = new System.Drawing.Size(21, 13);
			this.lblPTToTime.TabIndex = 134;
			this.lblPTToTime.Text = "To";
			// 
			// lblPTFromtime
			// 
			this.lblPTFromtime.AutoSize = true;
			this.lblPTFromtime.BackColor = System.Drawing.Color.Transparent;
			this.lblPTFromtime.Location = new System.Drawing.Point(5, 17);
			this.lblPTFromtime.Name = "lblPTFromtime";
			this.lblPTFromtime.Size = new System.Drawing.Size(36, 13);
			this.lblPTFromtime.TabIndex = 133;
			this.lblPTFromtime.Text = "From";
			// 
			// gbPTPriceCond
			// 
			this.gbPTPriceCond.Controls.Add(this.txtPTLmtPrice);
			this.gbPTPriceCond.Controls.Add(this.txtPTPrice);
			this.gbPTPriceCond.Controls.Add(this.txtPTMProt);
			this.gbPTPriceCond.Controls.Add(this.cboPTPrice);
			this.gbPTPriceCond.Controls.Add(this.lblPTLmtPrice);
			this.gbPTPriceCond.Controls.Add(this.lblPTPrice);
			this.gbPTPriceCond.Controls.Add(this.lblPTMProt);
			this.gbPTPriceCond.Controls.Add(this.lblPTRefPrice);
			this.gbPTPriceCond.Location = new System.Drawing.Point(5, 63);
			this.gbPTPriceCond.Name = "gbPTPriceCond";
			this.gbPTPriceCond.Size = new System.Drawing.Size(272, 61);
			this.gbPTPriceCond.TabIndex = 62;
			this.gbPTPriceCond.TabStop = false;
			this.gbPTPriceCond.Text = "Price";
			// 
			// txtPTLmtPrice
			// 
			this.txtPTLmtPrice.BackColorDisabled = System.Drawing.Color.Gainsboro;
			this.txtPTLmtPrice.ForeColorDisabled = System.Drawing.SystemColors.ControlText;
			this.txtPTLmtPrice.Location = new System.Drawing.Point(195, 34);
			this.txtPTLmtPrice.Name = "txtPTLmtPrice";
			this.txtPTLmtPrice.Size = new System.Drawing.Size(67, 21);
			this.txtPTLmtPrice.TabIndex = 66;
			this.txtPTLmtPrice.Click += new System.EventHandler(this.txtPTLmtPrice_Click);
			this.txtPTLmtPrice.Enter += new System.EventHandler(this.txtPTLmtPrice_Enter);
			// 
			// txtPTPrice
			// 
			this.txtPTPrice.BackColorDisabled = System.Drawing.Color.Gainsboro;
			this.txtPTPrice.ForeColorDisabled = System.Drawing.SystemColors.ControlText;
			this.txtPTPrice.Location = new System.Drawing.Point(122, 34);
			this.txtPTPrice.Name = "txtPTPrice";
			this.txtPTPrice.Size = new System.Drawing.Size(67, 21);
			this.txtPTPrice.TabIndex = 65;
			this.txtPTPrice.Click += new System.EventHandler(this.txtPTPrice_Click);
			this.txtPTPrice.Enter += new System.EventHandler(this.txtPTPrice_Enter);
			// 
			// txtPTMProt
			// 
			this.txtPTMProt.BackColorDisabled = System.Drawing.Color.Gainsboro;
			this.txtPTMProt.ForeColorDisabled = System.Drawing.SystemColors.ControlText;
			this.txtPTMProt.Location = new System.Drawing.Point(78, 34);
			this.txtPTMProt.Name = "txtPTMProt";
			this.txtPTMProt.Size = new System.Drawing.Size(38, 21);
			this.txtPTMProt.TabIndex = 64;
			this.txtPTMProt.Click += new System.EventHandler(this.txtPTMProt_Click);
			this.txtPTMProt.Enter += new System.EventHandler(this.txtPTMProt_Enter);
			// 
			// cboPTPrice
			// 
			this.cboPTPrice.BackColorDisabled = System.Drawing.Color.Gainsboro;
			this.cboPTPrice.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboPTPrice.ForeColorDisabled = System.Drawing.SystemColors.ControlText;
			this.cboPTPrice.FormattingEnabled = true;
			this.cboPTPrice.Location = new System.Drawing.Point(5, 34);
			this.cboPTPrice.Name = "cboPTPrice";
			this.cboPTPrice.Size = new System.Drawing.Size(68, 21);
			this.cboPTPrice.TabIndex = 63;
			this.cboPTPrice.SelectedIndexChanged += new System.EventHandler(this.cboPTPrice_SelectedIndexChanged);
			// 
			// lblPTLmtPrice
			// 
			this.lblPTLmtPrice.AutoSize = true;
			this.lblPTLmtPrice.BackColor = System.Drawing.Color.Transparent;
			this.lblPTLmtPrice.Location = new System.Drawing.Point(195, 17);
			this.lblPTLmtPrice.Name = "lblPTLmtPrice";
			this.lblPTLmtPrice.Size = new System.Drawing.Size(66, 13);
			this.lblPTLmtPrice.TabIndex = 131;
			this.lblPTLmtPrice.Text = "Limit Price";
			// 
			// lblPTPrice
			// 
			this.lblPTPrice.AutoSize = true;
			this.lblPTPrice.BackColor = System.Drawing.Color.Transparent;
			this.lblPTPrice.Location = new System.Drawing.Point(122, 17);
			this.lblPTPrice.Name = "lblPTPrice";
			this.lblPTPrice.Size = new System.Drawing.Size(35, 13);
			this.lblPTPrice.TabIndex = 130;
			this.lblPTPrice.Text = "Price";
			// 
			// lblPTMProt
			// 
			this.lblPTMProt.AutoSize = true;
			this.lblPTMProt.BackColor = System.Drawing.Color.Transparent;
			this.lblPTMProt.Location = new System.Drawing.Point(78, 17);
			this.lblPTMProt.Name = "lblPTMProt";
			this.lblPTMProt.Size = new System.Drawing.Size(39, 13);
			this.lblPTMProt.TabIndex = 129;
			this.lblPTMProt.Text = "MProt";
			// 
			// lblPTRefPrice
			// 
			this.lblPTRefPrice.AutoSize = true;
			this.lblPTRefPrice.BackColor = System.Drawing.Color.Transparent;
			this.lblPTRefPrice.Location = new System.Drawing.Point(4, 17);
			this.lblPTRefPrice.Name = "lblPTRefPrice";
			this.lblPTRefPrice.Size = new System.Drawing.Size(58, 13);
			this.lblPTRefPrice.TabIndex = 128;
			this.lblPTRefPrice.Text = "Ref Price";
			// 
			// gbPTPercentage
			// 
			this.gbPTPercentage.Controls.Add(this.txtPTBsePer);
			this.gbPTPercentage.Controls.Add(this.txtPTNsePer);
			this.gbPTPercentage.Controls.Add(this.lblPTBSEPer);
			this.gbPTPercentage.Controls.Add(this.lblPTNSEPer);
			this.gbPTPercentage.Location = new System.Drawing.Point(338, 2);
			this.gbPTPercentage.Name = "gbPTPercentage";
			this.gbPTPercentage.Size = new System.Drawing.Size(170, 60);
			this.gbPTPercentage.TabIndex = 59;
			this.gbPTPercentage.TabStop = false;
			this.gbPTPercentage.Text = "Percentage";
			// 
			// txtPTBsePer
			// 
			this.txtPTBsePer.BackColorDisabled = System.Drawing.Color.Gainsboro;
			this.txtPTBsePer.ForeColorDisabled = System.Drawing.SystemColors.ControlText;
			this.txtPTBsePer.Location = new System.Drawing.Point(88, 35);
			this.txtPTBsePer.Name = "txtPTBsePer";
			this.txtPTBsePer.Size = new System.Drawing.Size(74, 21);
			this.txtPTBsePer.TabIndex = 61;
			this.txtPTBsePer.TextChanged += new System.EventHandler(this.txtPTBsePer_TextChanged);
			this.txtPTBsePer.Click += new System.EventHandler(this.txtPTBsePer_Click);
			this.txtPTBsePer.Leave += new System.EventHandler(this.txtPTBsePer_Leave);
			this.txtPTBsePer.Enter += new System.EventHandler(this.txtPTBsePer_Enter);
			this.txtPTBsePer.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtPTBsePer_Keypress);
			// 
			// txtPTNsePer
			// 
			this.txtPTNsePer.BackColorDisabled = System.Drawing.Color.Gainsboro;
			this.txtPTNsePer.ForeColorDisabled = System.Drawing.SystemColors.ControlText;
			this.txtPTNsePer.Location = new System.Drawing.Point(8, 35);
			this.txtPTNsePer.Name = "txtPTNsePer";
			this.txtPTNsePer.Size = new System.Drawing.Size(74, 21);
			this.txtPTNsePer.TabIndex = 60;
			this.txtPTNsePer.TextChanged += new System.EventHandler(this.txtPTNsePer_TextChanged);
			this.txtPTNsePer.Click += new System.EventHandler(this.txtPTNsePer_Click);
			this.txtPTNsePer.Leave += new System.EventHandler(this.txtPTNsePer_Leave);
			this.txtPTNsePer.Enter += new System.EventHandler(this.txtPTNsePer_Enter);
			this.txtPTNsePer.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtPTNsePer_Keypress);
			// 
			// lblPTBSEPer
			// 
			this.lblPTBSEPer.AutoSize = true;
			this.lblPTBSEPer.BackColor = System.Drawing.Color.Transparent;
			this.lblPTBSEPer.Location = new System.Drawing.Point(93, 19);
			this.lblPTBSEPer.Name = "lblPTBSEPer";
			this.lblPTBSEPer.Size = new System.Drawing.Size(30, 13);
			this.lblPTBSEPer.TabIndex = 126;
			this.lblPTBSEPer.Text = "BSE";
			// 
			// lblPTNSEPer
			// 
			this.lblPTNSEPer.AutoSize = true;
			this.lblPTNSEPer.BackColor = System.Drawing.Color.Transparent;
			this.lblPTNSEPer.Location = new System.Drawing.Point(8, 19);
			this.lblPTNSEPer.Name = "lblPTNSEPer";
			this.lblPTNSEPer.Size = new System.Drawing.Size(30, 13);
			this.lblPTNSEPer.TabIndex = 125;
			this.lblPTNSEPer.Text = "NSE";
			// 
			// gbPTQuantity
			// 
			this.gbPTQuantity.Controls.Add(this.txtPTBseQty);
			this.gbPTQuantity.Controls.Add(this.txtPTNseQty);
			this.gbPTQuantity.Controls.Add(this.lblBSEPTQty);
			this.gbPTQuantity.Controls.Add(this.lblPTNSEQty);
			this.gbPTQuantity.Location = new System.Drawing.Point(143, 2);
			this.gbPTQuantity.Name = "gbPTQuantity";
			this.gbPTQuantity.Size = new System.Drawing.Size(189, 60);
			this.gbPTQuantity.TabIndex = 56;
			this.gbPTQuantity.TabStop = false;
			this.gbPTQuantity.Text = "Quantity";
			// 
			// txtPTBseQty
			// 
			this.txtPTBseQty.BackColorDisabled = System.Drawing.Color.Gainsboro;
			this.txtPTBseQty.ForeColorDisabled = System.Drawing.SystemColors.ControlText;
			this.txtPTBseQty.Location = new System.Drawing.Point(97, 35);
			this.txtPTBseQty.Name = "txtPTBseQty";
			this.txtPTBseQty.Size = new System.Drawing.Size(83, 21);
			this.txtPTBseQty.TabIndex = 58;
			this.txtPTBseQty.TextChanged += new System.EventHandler(this.txtPTBseQty_TextChanged);
			this.txtPTBseQty.Click += new System.EventHandler(this.txtPTBseQty_Click);
			this.txtPTBseQty.Leave += new System.EventHandler(this.txtPTBseQty_Leave);
			this.txtPTBseQty.Enter += new System.EventHandler(this.txtPTBseQty_Enter);
			// 
			// txtPTNseQty
			// 
			this.txtPTNseQty.BackColorDisabled = System.Drawing.Color.Gainsboro;
			this.txtPTNseQty.ForeColorDisabled = System.Drawing.SystemColors.ControlText;
			this.txtPTNseQty.Location = new System.Drawing.Point(8, 35);
			this.txtPTNseQty.Name = "txtPTNseQty";
			this.txtPTNseQty.Size = new System.Drawing.Size(83, 21);
			this.txtPTNseQty.TabIndex = 57;
			this.txtPTNseQty.TextChanged += new System.EventHandler(this.txtPTNseQty_TextChanged);
			this.txtPTNseQty.Click += new System.EventHandler(this.txtPTNseQty_Click);
			this.txtPTNseQty.Leave += new System.EventHandler(this.txtPTNseQty_Leave);
			this.txtPTNseQty.Enter += new System.EventHandler(this.txtPTNseQty_Enter);
			// 
			// lblBSEPTQty
			// 
			this.lblBSEPTQty.AutoSize = true;
			this.lblBSEPTQty.BackColor = System.Drawing.Color.Transparent;
			this.lblBSEPTQty.Location = new System.Drawing.Point(97, 19);
			this.lblBSEPTQty.Name = "lblBSEPTQty";
			this.lblBSEPTQty.Size = new System.Drawing.Size(30, 13);
			this.lblBSEPTQty.TabIndex = 123;
			this.lblBSEPTQty.Text = "BSE";
			// 
			// lblPTNSEQty
			// 
			this.lblPTNSEQty.AutoSize = true;
			this.lblPTNSEQty.BackColor = System.Drawing.Color.Transparent;
			this.lblPTNSEQty.Location = new System.Drawing.Point(8, 19);
			this.lblPTNSEQty.Name = "lblPTNSEQty";
			this.lblPTNSEQty.Size = new System.Drawing.Size(30, 13);
			this.lblPTNSEQty.TabIndex = 122;
			this.lblPTNSEQty.Text = "NSE";
			// 
			// gbPTSelection
			// 
			this.gbPTSelection.Controls.Add(this.rdbPTPercentage);
			this.gbPTSelection.Controls.Add(this.rdbPTQty);
			this.gbPTSelection.Location = new System.Drawing.Point(5, 2);
			this.gbPTSelection.Name = "gbPTSelection";
			this.gbPTSelection.Size = new System.Drawing.Size(132, 60);
			this.gbPTSelection.TabIndex = 53;
			this.gbPTSelection.TabStop = false;
			this.gbPTSelection.Text = "Qty/Percent";
			// 
			// rdbPTPercentage
			// 
			this.rdbPTPercentage.AutoSize = true;
			this.rdbPTPercentage.BackColorDisabled = System.Drawing.Color.Gainsboro;
			this.rdbPTPercentage.ForeColorDisabled = System.Drawing.SystemColors.ControlText;
			this.rdbPTPercentage.Location = new System.Drawing.Point(62, 25);
			this.rdbPTPercentage.Name = "rdbPTPercentage";
			this.rdbPTPercentage.Size = new System.Drawing.Size(66, 17);
			this.rdbPTPercentage.TabIndex = 55;
			this.rdbPTPercentage.TabStop = true;
			this.rdbPTPercentage.Text = "Per(%)";
			this.rdbPTPercentage.UseVisualStyleBackColor = true;
			this.rdbPTPercentage.CheckedChanged += new System.EventHandler(this.rdbPTPercentage_CheckedChanged);
			// 
			// rdbPTQty
			// 
			this.rdbPTQty.AutoSize = true;
			this.rdbPTQty.BackColorDisabled = System.Drawing.Color.Gainsboro;
			this.rdbPTQty.ForeColorDisabled = System.Drawing.SystemColors.ControlText;
			this.rdbPTQty.Location = new System.Drawing.Point(5, 25);
			this.rdbPTQty.Name = "rdbPTQty";
			this.rdbPTQty.Size = new System.Drawing.Size(45, 17);
			this.rdbPTQty.TabIndex = 54;
			this.rdbPTQty.TabStop = true;
			this.rdbPTQty.Text = "Qty";
			this.rdbPTQty.UseVisualStyleBackColor = true;
			this.rdbPTQty.CheckedChanged += new System.EventHandler(this.rdbPTQty_CheckedChanged);
			// 
			// lblPTStrategy
			// 
			this.lblPTStrategy.AutoSize = true;
			this.lblPTStrategy.BackColor = System.Drawing.Color.Transparent;
			this.lblPTStrategy.Location = new System.Drawing.Point(2, 127);
			this.lblPTStrategy.Name = "lblPTStrategy";
			this.lblPTStrategy.Size = new System.Drawing.Size(74, 13);
			this.lblPTStrategy.TabIndex = 136;
			this.lblPTStrategy.Text = "PT Strategy";
			// 
			// tbVolumeTime
			// 
			this.tbVolumeTime.BackColor = System.Drawing.Color.AliceBlue;
			this.tbVolumeTime.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.tbVolumeTime.Controls.Add(this.gbDQVT);
			this.tbVolumeTime.Controls.Add(this.chkDirectExchange);
			this.tbVolumeTime.Controls.Add(this.gbPrice);
			this.tbVolumeTime.Controls.Add(this.gbTime);
			this.tbVolumeTime.Controls.Add(this.gbQuantity);
			this.tbVolumeTime.Cursor = System.Windows.Forms.Cursors.Default;
			this.tbVolumeTime.ForeColor = System.Drawing.Color.Black;
			this.tbVolumeTime.Location = new System.Drawing.Point(4, 19);
			this.tbVolumeTime.Name = "tbVolumeTime";
			this.tbVolumeTime.Padding = new System.Windows.Forms.Padding(3);
			this.tbVolumeTime.Size = new System.Drawing.Size(514, 257);
			this.tbVolumeTime.TabIndex = 3;
			this.tbVolumeTime.Text = "Volume-Time";
			// 
			// gbDQVT
			// 
			this.gbDQVT.Controls.Add(this.lblDQPerVT);
			this.gbDQVT.Controls.Add(this.txtDQPerVT);
			this.gbDQVT.Location = new System.Drawing.Point(6, 190);
			this.gbDQVT.Name = "gbDQVT";
			this.gbDQVT.Size = new System.Drawing.Size(200, 38);
			this.gbDQVT.TabIndex = 95;
			this.gbDQVT.TabStop = false;
			// 
			// lblDQPerVT
			// 
			this.lblDQPerVT.AutoSize = true;
			this.lblDQPerVT.Location = new System.Drawing.Point(10, 15);
			this.lblDQPerVT.Name = "lblDQPerVT";
			this.lblDQPerVT.Size = new System.Drawing.Size(107, 13);
			this.lblDQPerVT.TabIndex = 93;
			this.lblDQPerVT.Text = "Disclosed Qty(%)";
			// 
			// txtDQPerVT
			// 
			this.txtDQPerVT.Location = new System.Drawing.Point(123, 12);
			this.txtDQPerVT.MaxLength = 3;
			this.txtDQPerVT.Name = "txtDQPerVT";
			this.txtDQPerVT.Size = new System.Drawing.Size(64, 21);
			this.txtDQPerVT.TabIndex = 97;
			this.txtDQPerVT.Leave += new System.EventHandler(this.txtDQPerVT_Leave);
			this.txtDQPerVT.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtDQPerVT_KeyPress);
			this.txtDQPerVT.Enter += new System.EventHandler(this.txtDQPerVT_Enter);
			// 
			// chkDirectExchange
			// 
			this.chkDirectExchange.AutoSize = true;
			this.chkDirectExchange.BackColorDisabled = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(250)))), ((int)(((byte)(226)))));
			this.chkDirectExchange.ForeColorDisabled = System.Drawing.SystemColors.ControlText;
			this.chkDirectExchange.Location = new System.Drawing.Point(6, 174);
			this.chkDirectExchange.Name = "chkDirectExchange";
			this.chkDirectExchange.Size = new System.Drawing.Size(180, 17);
			this.chkDirectExchange.TabIndex = 91;
			this.chkDirectExchange.Text = "Send Directly To Exchange";
			this.chkDirectExchange.UseVisualStyleBackColor = true;
			this.chkDirectExchange.Visible = false;
			// 
			// gbPrice
			// 
			this.gbPrice.Controls.Add(this.txtVTMProt);
			this.gbPrice.Controls.Add(this.txtVTLimitPrice);
			this.gbPrice.Controls.Add(this.cboVTReferencePrice);
			this.gbPrice.Controls.Add(this.chkRestrict);
			this.gbPrice.Controls.Add(this.lblVTMProt);
			this.gbPrice.Controls.Add(this.lblVTLimitPrice);
			this.gbPrice.Controls.Add(this.lblVTRefPrice);
			this.gbPrice.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.gbPrice.Location = new System.Drawing.Point(295, 86);
			this.gbPrice.Name = "gbPrice";
			this.gbPrice.Size = new System.Drawing.Size(210, 111);
			this.gbPrice.TabIndex = 92;
			this.gbPrice.TabStop = false;
			this.gbPrice.Text = "Price";
			// 
			// txtVTMProt
			// 
			this.txtVTMProt.BackColorDisabled = System.Drawing.Color.Gainsboro;
			this.txtVTMProt.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.txtVTMProt.ForeColorDisabled = System.Drawing.SystemColors.ControlText;
			this.txtVTMProt.Location = new System.Drawing.Point(157, 35);
			this.txtVTMProt.Name = "txtVTMProt";
			this.txtVTMProt.Size = new System.Drawing.Size(46, 21);
			this.txtVTMProt.TabIndex = 95;
			this.txtVTMProt.Click += new System.EventHandler(this.txtVTMProt_Click);
			this.txtVTMProt.Enter += new System.EventHandler(this.txtVTMProt_Enter);
			// 
			// txtVTLimitPrice
			// 
			this.txtVTLimitPrice.BackColorDisabled = System.Drawing.Color.Gainsboro;
			this.txtVTLimitPrice.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.txtVTLimitPrice.ForeColorDisabled = System.Drawing.SystemColors.ControlText;
			this.txtVTLimitPrice.Location = new System.Drawing.Point(75, 62);
			this.txtVTLimitPrice.Name = "txtVTLimitPrice";
			this.txtVTLimitPrice.Size = new System.Drawing.Size(76, 21);
			this.txtVTLimitPrice.TabIndex = 94;
			this.txtVTLimitPrice.Click += new System.EventHandler(this.txtVTLimitPrice_Click);
			this.txtVTLimitPrice.Enter += new System.EventHandler(this.txtVTLimitPrice_Enter);
			// 
			// cboVTReferencePrice
			// 
			this.cboVTReferencePrice.BackColorDisabled = System.Drawing.Color.Gainsboro;
			this.cboVTReferencePrice.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboVTReferencePrice.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.cboVTReferencePrice.ForeColorDisabled = System.Drawing.SystemColors.ControlText;
			this.cboVTReferencePrice.FormattingEnabled = true;
			this.cboVTReferencePrice.Location = new System.Drawing.Point(8, 35);
			this.cboVTReferencePrice.Name = "cboVTReferencePrice";
			this.cboVTReferencePrice.Size = new System.Drawing.Size(143, 21);
			this.cboVTReferencePrice.TabIndex = 93;
			this.cboVTReferencePrice.SelectedIndexChanged += new System.EventHandler(this.cboVTReferencePrice_SelectedIndexChanged);
			// 
			// chkRestrict
			// 
			this.chkRestrict.AutoSize = true;
			this.chkRestrict.BackColorDisabled = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(250)))), ((int)(((byte)(226)))));
			this.chkRestrict.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.chkRestrict.ForeColorDisabled = System.Drawing.SystemColors.ControlText;
			this.chkRestrict.Location = new System.Drawing.Point(8, 90);
			this.chkRestrict.Name = "chkRestrict";
			this.chkRestrict.Size = new System.Drawing.Size(156, 17);
			this.chkRestrict.TabIndex = 96;
			this.chkRestrict.Text = "Restrict with limit price";
			this.chkRestrict.UseVisualStyleBackColor = true;
			// 
			// lblVTMProt
			// 
			this.lblVTMProt.AutoSize = true;
			this.lblVTMProt.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblVTMProt.Location = new System.Drawing.Point(157, 19);
			this.lblVTMProt.Name = "lblVTMProt";
			this.lblVTMProt.Size = new System.Drawing.Size(39, 13);
			this.lblVTMProt.TabIndex = 150;
			this.lblVTMProt.Text = "MProt";
			// 
			// lblVTLimitPrice
			// 
			this.lblVTLimitPrice.AutoSize = true;
			this.lblVTLimitPrice.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblVTLimitPrice.Location = new System.Drawing.Point(5, 66);
			this.lblVTLimitPrice.Name = "lblVTLimitPrice";
			this.lblVTLimitPrice.Size = new System.Drawing.Size(66, 13);
			this.lblVTLimitPrice.TabIndex = 149;
			this.lblVTLimitPrice.Text = "Limit Price";
			// 
			// lblVTRefPrice
			// 
			this.lblVTRefPrice.AutoSize = true;
			this.lblVTRefPrice.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblVTRefPrice.Location = new System.Drawing.Point(8, 19);
			this.lblVTRefPrice.Name = "lblVTRefPrice";
			this.lblVTRefPrice.Size = new System.Drawing.Size(136, 13);
			this.lblVTRefPrice.TabIndex = 148;
			this.lblVTRefPrice.Text = "Select Reference Price";
			// 
			// gbTime
			// 
			this.gbTime.Controls.Add(this.dtpVTFromTimeSheet);
			this.gbTime.Controls.Add(this.txtVTIntMin);
			this.gbTime.Controls.Add(this.lblVTIntMin);
			this.gbTime.Controls.Add(this.lblVTFomTime);
			this.gbTime.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.gbTime.Location = new System.Drawing.Point(295, 23);
			this.gbTime.Name = "gbTime";
			this.gbTime.Size = new System.Drawing.Size(210, 62);
			this.gbTime.TabIndex = 88;
			this.gbTime.TabStop = false;
			this.gbTime.Text = "Time";
			// 
			// dtpVTFromTimeSheet
			// 
			this.dtpVTFromTimeSheet.BackColorDisabled = System.Drawing.Color.Gainsboro;
			this.dtpVTFromTimeSheet.CustomFormat = _timeStringFormat;
			this.dtpVTFromTimeSheet.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.dtpVTFromTimeSheet.ForeColorDisabled = System.Drawing.SystemColors.ControlText;
			this.dtpVTFromTimeSheet.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
			this.dtpVTFromTimeSheet.Location = new System.Drawing.Point(8, 32);
			this.dtpVTFromTimeSheet.Name = "dtpVTFromTimeSheet";
			this.dtpVTFromTimeSheet.ShowUpDown = true;
			this.dtpVTFromTimeSheet.Size = new System.Drawing.Size(76, 21);
			this.dtpVTFromTimeSheet.TabIndex = 89;
			this.dtpVTFromTimeSheet.Enter += new System.EventHandler(this.dtpVTFromTimeSheet_Enter);
			// 
			// txtVTIntMin
			// 
			this.txtVTIntMin.BackColorDisabled = System.Drawing.Color.Gainsboro;
			this.txtVTIntMin.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.txtVTIntMin.ForeColorDisabled = System.Drawing.SystemColors.ControlText;
			this.txtVTIntMin.Location = new System.Drawing.Point(90, 32);
			this.txtVTIntMin.Name = "txtVTIntMin";
			this.txtVTIntMin.Size = new System.Drawing.Size(61, 21);
			this.txtVTIntMin.TabIndex = 90;
			this.txtVTIntMin.Click += new System.EventHandler(this.txtVTIntMin_Click);
			this.txtVTIntMin.Leave += new System.EventHandler(this.txtVTIntMin_Leave);
			this.txtVTIntMin.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtVTIntMin_KeyPress);
			this.txtVTIntMin.Enter += new System.EventHandler(this.txtVTIntMin_Enter);
			// 
			// lblVTIntMin
			// 
			this.lblVTIntMin.AutoSize = true;
			this.lblVTIntMin.BackColor = System.Drawing.Color.Transparent;
			this.lblVTIntMin.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblVTIntMin.Location = new System.Drawing.Point(90, 16);
			this.lblVTIntMin.Name = "lblVTIntMin";
			this.lblVTIntMin.Size = new System.Drawing.Size(52, 13);
			this.lblVTIntMin.TabIndex = 146;
			this.lblVTIntMin.Text = "Int(Min)";
			// 
			// lblVTFomTime
			// 
			this.lblVTFomTime.AutoSize = true;
			this.lblVTFomTime.BackColor = System.Drawing.Color.Transparent;
			this.lblVTFomTime.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblVTFomTime.Location = new System.Drawing.Point(8, 16);
			this.lblVTFomTime.Name = "lblVTFomTime";
			this.lblVTFomTime.Size = new System.Drawing.Size(36, 13);
			this.lblVTFomTime.TabIndex = 145;
			this.lblVTFomTime.Text = "From";
			// 
			// gbQuantity
			// 
			this.gbQuantity.Controls.Add(this.cboVTExchForSend);
			this.gbQuantity.Controls.Add(this.txtVTIncQuntity);
			this.gbQuantity.Controls.Add(this.cboVTExchForBaseVol);
			this.gbQuantity.Controls.Add(this.lblVTExchForSend);
			this.gbQuantity.Controls.Add(this.lblVTIncQuantity);
			this.gbQuantity.Controls.Add(this.lblVTExchBaseVol);
			this.gbQuantity.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.gbQuantity.Location = new System.Drawing.Point(6, 23);
			this.gbQuantity.Name = "gbQuantity";
			this.gbQuantity.Size = new System.Drawing.Size(283, 140);
			this.gbQuantity.TabIndex = 84;
			this.gbQuantity.TabStop = false;
			this.gbQuantity.Text = "Quantity";
			// 
			// cboVTExchForSend
			// 
			this.cboVTExchForSend.BackColorDisabled = System.Drawing.Color.Gainsboro;
			this.cboVTExchForSend.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboVTExchForSend.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.cboVTExchForSend.ForeColorDisabled = System.Drawing.SystemColors.ControlText;
			this.cboVTExchForSend.FormattingEnabled = true;
			this.cboVTExchForSend.Location = new System.Drawing.Point(210, 106);
			this.cboVTExchForSend.Name = "cboVTExchForSend";
			this.cboVTExchForSend.Size = new System.Drawing.Size(65, 21);
			this.cboVTExchForSend.TabIndex = 87;
			this.cboVTExchForSend.SelectedIndexChanged += new System.EventHandler(this.cboVTExchForSend_SelectedIndexChanged);
			// 
			// txtVTIncQuntity
			// 
			this.txtVTIncQuntity.BackColorDisabled = System.Drawing.Color.Gainsboro;
			this.txtVTIncQuntity.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.txtVTIncQuntity.ForeColorDisabled = System.Drawing.SystemColors.ControlText;
			this.txtVTIncQuntity.Location = new System.Drawing.Point(210, 65);
			this.txtVTIncQuntity.Name = "txtVTIncQuntity";
			this.txtVTIncQuntity.Size = new System.Drawing.Size(65, 21);
			this.txtVTIncQuntity.TabIndex = 86;
			this.txtVTIncQuntity.Click += new System.EventHandler(this.txtVTIncQuntity_Click);
			this.txtVTIncQuntity.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtVTIncQuntity_KeyPress);
			this.txtVTIncQuntity.Enter += new System.EventHandler(this.txtVTIncQuntity_Enter);
			// 
			// cboVTExchForBaseVol
			// 
			this.cboVTExchForBaseVol.BackColorDisabled = System.Drawing.Color.Gainsboro;
			this.cboVTExchForBaseVol.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboVTExchForBaseVol.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.cboVTExchForBaseVol.ForeColorDisabled = System.Drawing.SystemColors.ControlText;
			this.cboVTExchForBaseVol.FormattingEnabled = true;
			this.cboVTExchForBaseVol.Location = new System.Drawing.Point(210, 24);
			this.cboVTExchForBaseVol.Name = "cboVTExchForBaseVol";
			this.cboVTExchForBaseVol.Size = new System.Drawing.Size(65, 21);
			this.cboVTExchForBaseVol.TabIndex = 85;
			this.cboVTExchForBaseVol.SelectedIndexChanged += new System.EventHandler(this.cboVTExchForBaseVol_SelectedIndexChanged);
			// 
			// lblVTExchForSend
			// 
			this.lblVTExchForSend.AutoSize = true;
			this.lblVTExchForSend.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblVTExchForSend.Location = new System.Drawing.Point(4, 110);
			this.lblVTExchForSend.Name = "lblVTExchForSend";
			this.lblVTExchForSend.Size = new System.Drawing.Size(156, 13);
			this.lblVTExchForSend.TabIndex = 143;
			this.lblVTExchForSend.Text = "Select Exchange For Send";
			// 
			// lblVTIncQuantity
			// 
			this.lblVTIncQuantity.AutoSize = true;
			this.lblVTIncQuantity.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblVTIncQuantity.Location = new System.Drawing.Point(4, 69);
			this.lblVTIncQuantity.Name = "lblVTIncQuantity";
			this.lblVTIncQuantity.Size = new System.Drawing.Size(144, 13);
			this.lblVTIncQuantity.TabIndex = 142;
			this.lblVTIncQuantity.Text = "% Incremental Quantity";
			// 
			// lblVTExchBaseVol
			// 
			this.lblVTExchBaseVol.AutoSize = true;
			this.lblVTExchBaseVol.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblVTExchBaseVol.Location = new System.Drawing.Point(4, 28);
			this.lblVTExchBaseVol.Name = "lblVTExchBaseVol";
			this.lblVTExchBaseVol.Size = new System.Drawing.Size(200, 13);
			this.lblVTExchBaseVol.TabIndex = 141;
			this.lblVTExchBaseVol.Text = "Select Exchange for Base Volume";
			// 
			// lblErrMessage
			// 
			this.lblErrMessage.ForeColor = System.Drawing.Color.Red;
			this.lblErrMessage.Location = new System.Drawing.Point(1, 507);
			this.lblErrMessage.Name = "lblErrMessage";
			this.lblErrMessage.Size = new System.Drawing.Size(508, 13);
			this.lblErrMessage.TabIndex = 17;
			// 
			// fpsMainSpread
			// 
			this.fpsMainSpread.AccessibleDescription = TraderWorkstation.Resources.rsPelvaTec.String2;
			this.fpsMainSpread.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.fpsMainSpread.Location = new System.Drawing.Point(4, 394);
			this.fpsMainSpread.Name = "fpsMainSpread";
			this.fpsMainSpread.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] {
            this.fpsMainSheet});
			this.fpsMainSpread.Size = new System.Drawing.Size(435, 109);
			this.fpsMainSpread.TabIndex = 97;
			this.fpsMainSpread.KeyDown += new System.Windows.Forms.KeyEventHandler(this.fpsMainSpread_KeyDown);
			// 
			// fpsMainSheet
			// 
			this.fpsMainSheet.Reset();
			this.fpsMainSheet.SheetName = "Sheet1";
			// Formulas and custom names must be loaded with R1C1 reference style
			this.fpsMainSheet.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.R1C1;
			this.fpsMainSheet.RowHeader.Columns.Default.Resizable = false;
			this.fpsMainSheet.Rows.Default.Height = 18F;
			this.fpsMainSheet.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.A1;
			// 
			// tmrMultiOrd
			// 
			this.tmrMultiOrd.Enabled = true;
			this.tmrMultiOrd.Interval = 50;
			this.tmrMultiOrd.Tick += new System.EventHandler(this.tmrMultiOrd_Tick);
			// 
			// timerFormUnload
			// 
			this.timerFormUnload.Interval = 30000;
			this.timerFormUnload.Tick += new System.EventHandler(this.tmrUnload_Tick);
			// 
			// btnGenerate
			// 
			this.btnGenerate.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnGenerate.Location = new System.Drawing.Point(445, 394);
			this.btnGenerate.Name = "btnGenerate";
			this.btnGenerate.Size = new System.Drawing.Size(73, 23);
			this.btnGenerate.TabIndex = 98;
			this.btnGenerate.Text = "&Generate";
			this.btnGenerate.UseVisualStyleBackColor = true;
			this.btnGenerate.Click += new System.EventHandler(this.btnGenerate_Click);
			// 
			// btnClose
			// 
			this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnClose.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnClose.Location = new System.Drawing.Point(445, 481);
			this.btnClose.Name = "btnClose";
			this.btnClose.Size = new System.Drawing.Size(73, 23);
			this.btnClose.TabIndex = 101;
			this.btnClose.Text = "&Close";
			this.btnClose.UseVisualStyleBackColor = true;
			this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
			// 
			// btnClear
			// 
			this.btnClear.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnClear.Location = new System.Drawing.Point(445, 452);
			this.btnClear.Name = "btnClear";
			this.btnClear.Size = new System.Drawing.Size(73, 23);
			this.btnClear.TabIndex = 100;
			this.btnClear.Text = "C&lear";
			this.btnClear.UseVisualStyleBackColor = true;
			this.btnClear.Click += new System.EventHandler(this.btnClear_Click);
			// 
			// btnSend
			// 
			this.btnSend.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnSend.Location = new System.Drawing.Point(445, 423);
			this.btnSend.Name = "btnSend";
			this.btnSend.Size = new System.Drawing.Size(73, 23);
			this.btnSend.TabIndex = 99;
			this.btnSend.Text = _sendText;
			this.btnSend.UseVisualStyleBackColor = true;
			this.btnSend.Click += new System.EventHandler(this.btnSend_Click);
			// 
			// pnlFrmComponent
			// 
			this.pnlFrmComponent.Controls.Add(this.pnlData);
			this.pnlFrmComponent.Controls.Add(this.fpsMainSpread);
			this.pnlFrmComponent.Controls.Add(this.tbMultiOrd);
			this.pnlFrmComponent.Controls.Add(this.btnSend);
			this.pnlFrmComponent.Controls.Add(this.btnGenerate);
			this.pnlFrmComponent.Controls.Add(this.btnClear);
			this.pnlFrmComponent.Controls.Add(this.btnClose);
			this.pnlFrmComponent.Location = new System.Drawing.Point(4, 3);
			this.pnlFrmComponent.Name = "pnlFrmComponent";
			this.pnlFrmComponent.Size = new System.Drawing.Size(526, 508);
			this.pnlFrmComponent.TabIndex = 102;
			// 
			// bwSlicesSend
			// 
			this.bwSlicesSend.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bwSlicesSend_DoWork);
			this.bwSlicesSend.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bwSlicesSend_RunWorkerCompleted);
			// 
			// bwSaveSlices
			// 
			this.bwSaveSlices.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bwSaveSlices_DoWork);
			this.bwSaveSlices.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bwSaveSlices_RunWorkerCompleted);
			// 
			// frmMultiOrdCreate
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.AliceBlue;
			this.CancelButton = this.btnClose;
			this.ClientSize = new System.Drawing.Size(530, 523);
			this.ControlBox = false;
			this.Controls.Add(this.pnlFrmComponent);
			this.Controls.Add(this.lblErrMessage);
			this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.KeyPreview = true;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmMultiOrdCreate";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Generate Multiple Order";
			this.Load += new System.EventHandler(this.frmMultiOrdCreate_Load);
			this.Activated += new System.EventHandler(this.frmMultiOrdCreate_Activated);
			this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.frmMultiOrdCreate_MouseMove);
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmMultiOrdCreate_KeyDown);
			this.pnlData.ResumeLayout(false);
			this.pnlData.PerformLayout();
			this.tbMultiOrd.ResumeLayout(false);
			this.tbPrice.ResumeLayout(false);
			this.grpPriceStrategy.ResumeLayout(false);
			this.grpPriceStrategy.PerformLayout();
			this.gbDQP.ResumeLayout(false);
			this.gbDQP.PerformLayout();
			this.gbQty.ResumeLayout(false);
			this.gbQty.PerformLayout();
			this.gbSelection.ResumeLayout(false);
			this.gbSelection.PerformLayout();
			this.gbPriceCond.ResumeLayout(false);
			this.gbPriceCond.PerformLayout();
			this.tbPriceQty.ResumeLayout(false);
			this.gbDQPQ.ResumeLayout(false);
			this.gbDQPQ.PerformLayout();
			this.gbPQSelection.ResumeLayout(false);
			this.gbPQSelection.PerformLayout();
			this.gbPQPriceCond.ResumeLayout(false);
			this.gbPQPriceCond.PerformLayout();
			this.gbPQQty.ResumeLayout(false);
			this.gbPQQty.PerformLayout();
			this.grpPQIncDecQty.ResumeLayout(false);
			this.grpPQIncDecQty.PerformLayout();
			this.tbPriceTime.ResumeLayout(false);
			this.tbPriceTime.PerformLayout();
			this.gbDQPT.ResumeLayout(false);
			this.gbDQPT.PerformLayout();
			this.gbPTQuantityCond.ResumeLayout(false);
			this.gbPTQuantityCond.PerformLayout();
			this.gbPTTimeCond.ResumeLayout(false);
			this.gbPTTimeCond.PerformLayout();
			this.gbPTPriceCond.ResumeLayout(false);
			this.gbPTPriceCond.PerformLayout();
			this.gbPTPercentage.ResumeLayout(false);
			this.gbPTPercentage.PerformLayout();
			this.gbPTQuantity.ResumeLayout(false);
			this.gbPTQuantity.PerformLayout();
			this.gbPTSelection.ResumeLayout(false);
			this.gbPTSelection.PerformLayout();
			this.tbVolumeTime.ResumeLayout(false);
			this.tbVolumeTime.PerformLayout();
			this.gbDQVT.ResumeLayout(false);
			this.gbDQVT.PerformLayout();
			this.gbPrice.ResumeLayout(false);
			this.gbPrice.PerformLayout();
			this.gbTime.ResumeLayout(false);
			this.gbTime.PerformLayout();
			this.gbQuantity.ResumeLayout(false);
			this.gbQuantity.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.fpsMainSpread)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.fpsMainSheet)).EndInit();
			this.pnlFrmComponent.ResumeLayout(false);
			this.ResumeLayout(false);

		}
	}
}
