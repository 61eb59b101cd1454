/*
 * Lets a user pick a market segment, exchange, instrument type, ranking criterion and cutoff,
 * sends one top-ten request over a shared socket layer, and shows the replies in a gainers grid
 * and a losers grid. btnShow_Click turns the choices into one-letter codes and calls
 * SendTop_Losers_Gainers_Req. Replies arrive as mobjSocket events, are moved to the UI thread,
 * decoded, filtered and written row by row, with master-table lookups for non-equity securities.
 * Two flags record whether the gainers and losers replies have arrived, and the form controls stay
 * disabled until both are set or an error reply is counted. In report mode, set by btnPrint_Click,
 * reply packets are collected into an array instead, and DisplayTopGainLoss and GetTop10DataString
 * turn them into tab-separated text once the last expected packet arrives.
 */
using System;
using System.Drawing;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using RaldeVia.BRAVERELComponentLayer.InteractiveLib;
using MiraVex = RaldeVia.MiraVex;

namespace EvtaNo.BNCSUI
{
	/// <summary>
	/// Summary description for frmTopGainersLosers.
	/// </summary>
	public class frmTopGainersLosers : System.Windows.Forms.Form
	{
		#region " VARIABLES "
		/// <summary>
		/// Socket layer passed in by the creator. The form subscribes to its reply events on load
		/// and unsubscribes on close, and never creates or disposes it.
		/// </summary>
		private clsSocketLayer mobjSocket;
		/// <summary>
		/// Criterion labels, which InitializeCriteria adds to cboCriteria in this order so that
		/// SelectedIndex matches the index constants below. Open Interest is appended last, and
		/// only for some segments.
		/// </summary>
		private const string LTPPCHG = "LTP %Chg";
		private const string LTPABS = "LTP Absolute";
		private const string TRDVALUE = "Traded Value";
		private const string TRDVOLUMEPCHG = "Traded Volume %Chg";
		private const string TRDVOLUMEABS = "Traded Volume Absolute";
		private const string OPENINTEREST = "Open Interest";
		/// <summary>
		/// Form heights. The short one shows only the selection bar, the medium one adds the
		/// gainers grid, and the tall one shows both grids.
		/// </summary>
		private const int DECREASED_HEIGHT = 115;
		private const int MEDIUM_HEIGHT = 300;
		private const int INCREASED_HEIGHT = 485;

		/// <summary>
		/// Positions of the criteria in cboCriteria. Every handler branches on SelectedIndex
		/// against these, so reordering the items in InitializeCriteria would change what each
		/// branch does. Index 5 exists only when lsRepSegment was D or F when the list was built.
		/// </summary>
		private const int LTPPCHGINDEX = 0;
		private const int LTPABSINDEX = 1;
		private const int TRDVALUEINDEX = 2;
		private const int TRDVOLUMEPCHGINDEX = 3;
		private const int TRDVOLUMEABSINDEX = 4;
		private const int OPENINTERESTINDEX = 5;
		/// <summary>
		/// One-letter instrument code (E, F, O or A) sent in the request, set from the cboInst
		/// text.
		/// </summary>
		private string msInstrumet;
		/// <summary>
		/// One-letter criterion code sent in the request (P, A, V, R, Q or O). DisplayTopGainLoss
		/// picks its report headings from the same code.
		/// </summary>
		private string msCriteria;
		/// <summary>
		/// Exchange name taken from cboExch. It is sent in the request header and reused as the
		/// exchange filter of the master-table lookups when replies arrive.
		/// </summary>
		private string msExchId;
		/// <summary>
		/// Segment letter (E, D, F or G) set by the radio handlers and the Show path.
		/// InitializeCriteria uses it to decide whether Open Interest is offered, and
		/// GetTop10DataString skips master lookups when it is E.
		/// </summary>
		private string lsRepSegment;
		/// <summary>
		/// Short segment tag (EQ, DRV, CDX or CMD) placed in the report file name.
		/// </summary>
		private string lsDrvEqFile;
        /// <summary>
        /// Decimal places passed to every Moneyformat call for prices and changes.
        /// </summary>
        private short mintDecimalCount = 2;

		/// <summary>
		/// Cutoff sent as the request base value, plus the two reply-arrival flags. Controls are
		/// enabled again once both flags are true.
		/// </summary>
		private double mdblCutoff = 0; private bool lbGainersRespReceived = false; private bool lbLosersRespReceived = false;
		private const int CUTOFF = 0;
		/// <summary>
		/// Count of error replies for the current request. The error handler compares it with the
		/// number of replies it expects, two for the LTP criteria and one otherwise, before
		/// reporting and resetting.
		/// </summary>
		private int mnNoofResp = 0;
		/// <summary>
		/// Collects which sides (gainers, losers) came back with an error, so that one combined
		/// message can be shown.
		/// </summary>
		private string errMsg;
		/// <summary>
		/// Report file name built in btnPrint_Click from the segment tag, a criterion label and the
		/// current date text.
		/// </summary>
		private string lsRepFileName;

		/// <summary>
		/// Slot in REP_TOP_TEN_L_G for the next report packet. It is reset to zero before each
		/// report request and advanced after each stored packet.
		/// </summary>
		private int lnNoOfPkt;
		/// <summary>
		/// True while a report request is outstanding, which sends replies to the packet array
		/// instead of the grids. btnShow_Click clears it.
		/// </summary>
		private bool lbPrint;
		/// <summary>
		/// Report packets in arrival order. btnPrint_Click sizes it to one or two entries according
		/// to how many replies the criterion produces.
		/// </summary>
		private RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure.TOP_LOSERS_GAINERS_RESP[] REP_TOP_TEN_L_G;

		#endregion

		#region "FORM ELEMENTS "
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.GroupBox gbTopGainers;
		/// <summary>
		/// Gainers grid. It is also the only grid used for the single-list criteria (traded value,
		/// volume, open interest).
		/// </summary>
		private FarPoint.Win.Spread.FpSpread fpTopGainers;
		private FarPoint.Win.Spread.SheetView fpTopGainers_Sheet;
		private System.Windows.Forms.GroupBox gbTopLosers;
		/// <summary>
		/// Losers grid, written only for replies of type L.
		/// </summary>
		private FarPoint.Win.Spread.FpSpread fpTopLosers;
		private FarPoint.Win.Spread.SheetView fpTopLosers_Sheet;
		private System.Windows.Forms.GroupBox gbSegment;
		private System.Windows.Forms.RadioButton rdoDerivative;
		private System.Windows.Forms.RadioButton rdoEquity;
		private System.Windows.Forms.GroupBox gbExchInstr;
		private System.Windows.Forms.ComboBox cboExch;
		private System.Windows.Forms.Label lblInst;
		private System.Windows.Forms.Label lblExch;
		private System.Windows.Forms.ComboBox cboInst;
		private System.Windows.Forms.GroupBox gbOptions;
		private System.Windows.Forms.ComboBox cboCriteria;
		private System.Windows.Forms.Label lblCutoffVal;
		private System.Windows.Forms.Label lblCriteria;
		private System.Windows.Forms.TextBox txtCutoffVal;
		private System.Windows.Forms.Label lblErrorMsg;
		private System.Windows.Forms.Button btnShow;
		private System.Windows.Forms.Button btnGenerateReport;
		private System.Windows.Forms.Button btnClose;
		private ToolTip toolTip;
		private System.Windows.Forms.RadioButton rdoCurrency;
		private System.Windows.Forms.RadioButton rdoCmd;
		#endregion

		/// <summary>
		/// Delegate used to run the socket reply handlers again on the UI thread with the same byte
		/// array.
		/// </summary>
		private delegate void TopGainerLosersResponse(byte[] bytes);

		#region " WINDOWS FORM GENERATED CODE"

		/// <summary>
		/// Demands unmanaged-code permission, then adds an extended style to the parameters the
		/// window handle is created with.
		/// </summary>
		protected override System.Windows.Forms.CreateParams CreateParams
		{
			get
			{
				(new System.Security.Permissions.SecurityPermission(System.Security.Permissions.SecurityPermissionFlag.UnmanagedCode)).Demand();

				CreateParams tempParams = base.CreateParams;
				// With the composited style, Windows paints the window and its child controls with
				// double buffering, which cuts flicker when the grids repaint.
				tempParams.ExStyle |= 0x02000000; // turn on WS_EX_COMPOSITED

				return tempParams;

			}
		}

		/// <summary>
		/// Stores the socket layer, builds the designer controls, then applies the shared form
		/// settings. Event subscriptions wait until the Load handler.
		/// </summary>
		public frmTopGainersLosers(clsSocketLayer ObjsocketLayer)
		{
			//
			// Required for Windows Form Designer support
			//
			mobjSocket = ObjsocketLayer;
			InitializeComponent();
			InitializeResources();
		}

		private void InitializeResources()
		{
			try
			{
				// GetFormSettings takes the form by ref, and C# cannot pass this by ref, so a
				// local of type Form is passed instead.
				Form MyForm = this; // Security Change
				clsUICommon.GetFormSettings(ref MyForm, MiraVex.clsConstantsEnums.EnumFormWindowType.FormTypeTWS);
			}
			catch (Exception ex)
			{
				// If applying the settings fails, the error is logged and the form still opens.
				MiraVex.clsBALCommon.gobjclsFunction.LogInformation(MiraVex.clsConstantsEnums.EnumLogFOR.Application, "frmTopGainersLosers", "InitializeResources", ex, string.Empty, MiraVex.clsConstantsEnums.EnumCriticality.Critical, MiraVex.clsConstantsEnums.EnumRespOutputColor.Red, string.Empty, MiraVex.clsConstantsEnums.EnumRequestType.Unknown);
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Designer layout. The two grids sit under a bar of three group boxes. Show and Generate
		/// share one position with Generate hidden, Show is the Accept button and Close is the
		/// Cancel button.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.gbTopGainers = new System.Windows.Forms.GroupBox();
			this.fpTopGainers = new FarPoint.Win.Spread.FpSpread();
			this.fpTopGainers_Sheet = new FarPoint.Win.Spread.SheetView();
			this.gbTopLosers = new System.Windows.Forms.GroupBox();
			this.fpTopLosers = new FarPoint.Win.Spread.FpSpread();
			this.fpTopLosers_Sheet = new FarPoint.Win.Spread.SheetView();
			this.gbSegment = new System.Windows.Forms.GroupBox();
			this.rdoCmd = new System.Windows.Forms.RadioButton();
			this.rdoCurrency = new System.Windows.Forms.RadioButton();
			this.rdoDerivative = new System.Windows.Forms.RadioButton();
			this.rdoEquity = new System.Windows.Forms.RadioButton();
			this.gbExchInstr = new System.Windows.Forms.GroupBox();
			this.cboInst = new System.Windows.Forms.ComboBox();
			this.cboExch = new System.Windows.Forms.ComboBox();
			this.lblInst = new System.Windows.Forms.Label();
			this.lblExch = new System.Windows.Forms.Label();
			this.gbOptions = new System.Windows.Forms.GroupBox();
			this.cboCriteria = new System.Windows.Forms.ComboBox();
			this.txtCutoffVal = new System.Windows.Forms.TextBox();
			this.lblCutoffVal = new System.Windows.Forms.Label();
			this.lblCriteria = new System.Windows.Forms.Label();
			this.lblErrorMsg = new System.Windows.Forms.Label();
			this.btnShow = new System.Windows.Forms.Button();
			this.btnGenerateReport = new System.Windows.Forms.Button();
			this.btnClose = new System.Windows.Forms.Button();
			this.toolTip = new System.Windows.Forms.ToolTip(this.components);
			this.gbTopGainers.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.fpTopGainers)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.fpTopGainers_Sheet)).BeginInit();
			this.gbTopLosers.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.fpTopLosers)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.fpTopLosers_Sheet)).BeginInit();
			this.gbSegment.SuspendLayout();
			this.gbExchInstr.SuspendLayout();
			this.gbOptions.SuspendLayout();
			this.SuspendLayout();
			// 
			// gbTopGainers
			// 
			this.gbTopGainers.Controls.Add(this.fpTopGainers);
			this.gbTopGainers.Location = new System.Drawing.Point(5, 67);
			this.gbTopGainers.Name = "gbTopGainers";
			this.gbTopGainers.Size = new System.Drawing.Size(1006, 174);
			this.gbTopGainers.TabIndex = 1;
			this.gbTopGainers.TabStop = false;
			this.gbTopGainers.Text = "Top Gainers";
			// 
			// fpTopGainers
			// 
			this.fpTopGainers.AccessibleDescription = "";
			this.fpTopGainers.Location = new System.Drawing.Point(7, 18);
			this.fpTopGainers.Name = "fpTopGainers";
			this.fpTopGainers.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] { this.fpTopGainers_Sheet });
			this.fpTopGainers.Size = new System.Drawing.Size(993, 156);
			this.fpTopGainers.TabIndex = 0;
			// 
			// fpTopGainers_Sheet
			// 
			this.fpTopGainers_Sheet.Reset();
			this.fpTopGainers_Sheet.SheetName = "Sheet1";
			this.fpTopGainers_Sheet.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.R1C1;
			this.fpTopGainers_Sheet.ColumnFooter.DefaultStyle.BackColor = System.Drawing.Color.Empty;
			this.fpTopGainers_Sheet.ColumnFooter.DefaultStyle.ForeColor = System.Drawing.Color.Empty;
			this.fpTopGainers_Sheet.ColumnFooter.DefaultStyle.Locked = false;
			this.fpTopGainers_Sheet.ColumnFooterSheetCornerStyle.BackColor = System.Drawing.Color.Empty;
			this.fpTopGainers_Sheet.ColumnFooterSheetCornerStyle.ForeColor = System.Drawing.Color.Empty;
			this.fpTopGainers_Sheet.ColumnFooterSheetCornerStyle.Locked = false;
			this.fpTopGainers_Sheet.ColumnHeader.DefaultStyle.BackColor = System.Drawing.Color.Empty;
			this.fpTopGainers_Sheet.ColumnHeader.DefaultStyle.ForeColor = System.Drawing.Color.Empty;
			this.fpTopGainers_Sheet.ColumnHeader.DefaultStyle.Locked = false;
			this.fpTopGainers_Sheet.DefaultStyle.BackColor = System.Drawing.Color.Empty;
			this.fpTopGainers_Sheet.DefaultStyle.ForeColor = System.Drawing.Color.Empty;
			this.fpTopGainers_Sheet.DefaultStyle.Locked = false;
			this.fpTopGainers_Sheet.FilterBar.DefaultStyle.BackColor = System.Drawing.Color.Empty;
			this.fpTopGainers_Sheet.FilterBar.DefaultStyle.ForeColor = System.Drawing.Color.Empty;
			this.fpTopGainers_Sheet.FilterBar.DefaultStyle.Locked = false;
			this.fpTopGainers_Sheet.FilterBarHeaderStyle.BackColor = System.Drawing.Color.Empty;
			this.fpTopGainers_Sheet.FilterBarHeaderStyle.ForeColor = System.Drawing.Color.Empty;
			this.fpTopGainers_Sheet.FilterBarHeaderStyle.Locked = false;
			this.fpTopGainers_Sheet.RowHeader.DefaultStyle.BackColor = System.Drawing.Color.Empty;
			this.fpTopGainers_Sheet.RowHeader.DefaultStyle.ForeColor = System.Drawing.Color.Empty;
			this.fpTopGainers_Sheet.RowHeader.DefaultStyle.Locked = false;
			this.fpTopGainers_Sheet.RowHeader.Visible = false;
			this.fpTopGainers_Sheet.SheetCornerStyle.BackColor = System.Drawing.Color.Empty;
			this.fpTopGainers_Sheet.SheetCornerStyle.ForeColor = System.Drawing.Color.Empty;
			this.fpTopGainers_Sheet.SheetCornerStyle.Locked = false;
			this.fpTopGainers_Sheet.SheetCornerStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
			this.fpTopGainers_Sheet.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.A1;
			// 
			// gbTopLosers
			// 
			this.gbTopLosers.Controls.Add(this.fpTopLosers);
			this.gbTopLosers.Location = new System.Drawing.Point(5, 247);
			this.gbTopLosers.Name = "gbTopLosers";
			this.gbTopLosers.Size = new System.Drawing.Size(1006, 167);
			this.gbTopLosers.TabIndex = 2;
			this.gbTopLosers.TabStop = false;
			this.gbTopLosers.Text = "Top Losers";
			// 
			// fpTopLosers
			// 
			this.fpTopLosers.AccessibleDescription = "";
			this.fpTopLosers.Location = new System.Drawing.Point(7, 18);
			this.fpTopLosers.Name = "fpTopLosers";
			this.fpTopLosers.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] { this.fpTopLosers_Sheet });
			this.fpTopLosers.Size = new System.Drawing.Size(993, 143);
			this.fpTopLosers.TabIndex = 0;
			// 
			// fpTopLosers_Sheet
			// 
			this.fpTopLosers_Sheet.Reset();
			this.fpTopLosers_Sheet.SheetName = "Sheet1";
			this.fpTopLosers_Sheet.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.R1C1;
			this.fpTopLosers_Sheet.ColumnFooter.DefaultStyle.BackColor = System.Drawing.Color.Empty;
			this.fpTopLosers_Sheet.ColumnFooter.DefaultStyle.ForeColor = System.Drawing.Color.Empty;
			this.fpTopLosers_Sheet.ColumnFooter.DefaultStyle.Locked = false;
			this.fpTopLosers_Sheet.ColumnFooterSheetCornerStyle.BackColor = System.Drawing.Color.Empty;
			this.fpTopLosers_Sheet.ColumnFooterSheetCornerStyle.ForeColor = System.Drawing.Color.Empty;
			this.fpTopLosers_Sheet.ColumnFooterSheetCornerStyle.Locked = false;
			this.fpTopLosers_Sheet.ColumnHeader.DefaultStyle.BackColor = System.Drawing.Color.Empty;
			this.fpTopLosers_Sheet.ColumnHeader.DefaultStyle.ForeColor = System.Drawing.Color.Empty;
			this.fpTopLosers_Sheet.ColumnHeader.DefaultStyle.Locked = false;
			this.fpTopLosers_Sheet.DefaultStyle.BackColor = System.Drawing.Color.Empty;
			this.fpTopLosers_Sheet.DefaultStyle.ForeColor = System.Drawing.Color.Empty;
			this.fpTopLosers_Sheet.DefaultStyle.Locked = false;
			this.fpTopLosers_Sheet.FilterBar.DefaultStyle.BackColor = System.Drawing.Color.Empty;
			this.fpTopLosers_Sheet.FilterBar.DefaultStyle.ForeColor = System.Drawing.Color.Empty;
			this.fpTopLosers_Sheet.FilterBar.DefaultStyle.Locked = false;
			this.fpTopLosers_Sheet.FilterBarHeaderStyle.BackColor = System.Drawing.Color.Empty;
			this.fpTopLosers_Sheet.FilterBarHeaderStyle.ForeColor = System.Drawing.Color.Empty;
			this.fpTopLosers_Sheet.FilterBarHeaderStyle.Locked = false;
			this.fpTopLosers_Sheet.RowHeader.DefaultStyle.BackColor = System.Drawing.Color.Empty;
			this.fpTopLosers_Sheet.RowHeader.DefaultStyle.ForeColor = System.Drawing.Color.Empty;
			this.fpTopLosers_Sheet.RowHeader.DefaultStyle.Locked = false;
			this.fpTopLosers_Sheet.RowHeader.Visible = false;
			this.fpTopLosers_Sheet.SheetCornerStyle.BackColor = System.Drawing.Color.Empty;
			this.fpTopLosers_Sheet.SheetCornerStyle.ForeColor = System.Drawing.Color.Empty;
			this.fpTopLosers_Sheet.SheetCornerStyle.Locked = false;
			this.fpTopLosers_Sheet.SheetCornerStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
			this.fpTopLosers_Sheet.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.A1;
			// 
			// gbSegment
			// 
			this.gbSegment.Controls.Add(this.rdoCmd);
			this.gbSegment.Controls.Add(this.rdoCurrency);
			this.gbSegment.Controls.Add(this.rdoDerivative);
			this.gbSegment.Controls.Add(this.rdoEquity);
			this.gbSegment.Location = new System.Drawing.Point(5, 0);
			this.gbSegment.Name = "gbSegment";
			this.gbSegment.Size = new System.Drawing.Size(336, 35);
			this.gbSegment.TabIndex = 3;
			this.gbSegment.TabStop = false;
			// 
			// rdoCmd
			// 
			this.rdoCmd.AutoSize = true;
			this.rdoCmd.Location = new System.Drawing.Point(236, 10);
			this.rdoCmd.Name = "rdoCmd";
			this.rdoCmd.Size = new System.Drawing.Size(91, 17);
			this.rdoCmd.TabIndex = 4;
			this.rdoCmd.TabStop = true;
			this.rdoCmd.Text = "Commodity";
			this.rdoCmd.UseVisualStyleBackColor = true;
			this.rdoCmd.CheckedChanged += new System.EventHandler(this.rdoCmd_CheckedChanged);
			// 
			// rdoCurrency
			// 
			this.rdoCurrency.AutoSize = true;
			this.rdoCurrency.Location = new System.Drawing.Point(161, 9);
			this.rdoCurrency.Name = "rdoCurrency";
			this.rdoCurrency.Size = new System.Drawing.Size(78, 17);
			this.rdoCurrency.TabIndex = 3;
			this.rdoCurrency.TabStop = true;
			this.rdoCurrency.Text = "Currency";
			this.rdoCurrency.UseVisualStyleBackColor = true;
			this.rdoCurrency.CheckedChanged += new System.EventHandler(this.rdoCurrency_CheckedChanged);
			// 
			// rdoDerivative
			// 
			this.rdoDerivative.AutoSize = true;
			this.rdoDerivative.Location = new System.Drawing.Point(71, 9);
			this.rdoDerivative.Name = "rdoDerivative";
			this.rdoDerivative.Size = new System.Drawing.Size(84, 17);
			this.rdoDerivative.TabIndex = 2;
			this.rdoDerivative.TabStop = true;
			this.rdoDerivative.Text = "Derivative";
			this.rdoDerivative.UseVisualStyleBackColor = true;
			this.rdoDerivative.CheckedChanged += new System.EventHandler(this.rdoDerivative_CheckedChanged);
			// 
			// rdoEquity
			// 
			this.rdoEquity.AutoSize = true;
			this.rdoEquity.Location = new System.Drawing.Point(7, 9);
			this.rdoEquity.Name = "rdoEquity";
			this.rdoEquity.Size = new System.Drawing.Size(60, 17);
			this.rdoEquity.TabIndex = 0;
			this.rdoEquity.TabStop = true;
			this.rdoEquity.Text = "Equity";
			this.rdoEquity.UseVisualStyleBackColor = true;
			this.rdoEquity.CheckedChanged += new System.EventHandler(this.rdoEquity_CheckedChanged);
			// 
			// gbExchInstr
			// 
			this.gbExchInstr.Controls.Add(this.cboInst);
			this.gbExchInstr.Controls.Add(this.cboExch);
			this.gbExchInstr.Controls.Add(this.lblInst);
			this.gbExchInstr.Controls.Add(this.lblExch);
			this.gbExchInstr.Location = new System.Drawing.Point(346, 0);
			this.gbExchInstr.Name = "gbExchInstr";
			this.gbExchInstr.Size = new System.Drawing.Size(305, 35);
			this.gbExchInstr.TabIndex = 4;
			this.gbExchInstr.TabStop = false;
			// 
			// cboInst
			// 
			this.cboInst.FormattingEnabled = true;
			this.cboInst.Location = new System.Drawing.Point(206, 10);
			this.cboInst.Name = "cboInst";
			this.cboInst.Size = new System.Drawing.Size(91, 21);
			this.cboInst.TabIndex = 4;
			// 
			// cboExch
			// 
			this.cboExch.FormattingEnabled = true;
			this.cboExch.Location = new System.Drawing.Point(69, 10);
			this.cboExch.Name = "cboExch";
			this.cboExch.Size = new System.Drawing.Size(59, 21);
			this.cboExch.TabIndex = 3;
			// 
			// lblInst
			// 
			this.lblInst.Location = new System.Drawing.Point(134, 12);
			this.lblInst.Name = "lblInst";
			this.lblInst.Size = new System.Drawing.Size(71, 16);
			this.lblInst.TabIndex = 1;
			this.lblInst.Text = "Instrument";
			// 
			// lblExch
			// 
			this.lblExch.Location = new System.Drawing.Point(6, 11);
			this.lblExch.Name = "lblExch";
			this.lblExch.Size = new System.Drawing.Size(62, 16);
			this.lblExch.TabIndex = 0;
			this.lblExch.Text = "Exchange";
			// 
			// gbOptions
			// 
			this.gbOptions.Controls.Add(this.cboCriteria);
			this.gbOptions.Controls.Add(this.txtCutoffVal);
			this.gbOptions.Controls.Add(this.lblCutoffVal);
			this.gbOptions.Controls.Add(this.lblCriteria);
			this.gbOptions.Location = new System.Drawing.Point(657, 0);
			this.gbOptions.Name = "gbOptions";
			this.gbOptions.Size = new System.Drawing.Size(357, 35);
			this.gbOptions.TabIndex = 5;
			this.gbOptions.TabStop = false;
			// 
			// cboCriteria
			// 
			this.cboCriteria.FormattingEnabled = true;
			this.cboCriteria.Location = new System.Drawing.Point(59, 10);
			this.cboCriteria.Name = "cboCriteria";
			this.cboCriteria.Size = new System.Drawing.Size(157, 21);
			this.cboCriteria.TabIndex = 5;
			this.cboCriteria.SelectedIndexChanged += new System.EventHandler(this.cboCriteria_SelectedIndexChanged);
			// 
			// txtCutoffVal
			// 
			this.txtCutoffVal.Location = new System.Drawing.Point(301, 10);
			this.txtCutoffVal.Name = "txtCutoffVal";
			this.txtCutoffVal.Size = new System.Drawing.Size(53, 21);
			this.txtCutoffVal.TabIndex = 6;
			// 
			// lblCutoffVal
			// 
			this.lblCutoffVal.Location = new System.Drawing.Point(222, 13);
			this.lblCutoffVal.Name = "lblCutoffVal";
			this.lblCutoffVal.Size = new System.Drawing.Size(85, 15);
			this.lblCutoffVal.TabIndex = 1;
			this.lblCutoffVal.Text = "Cutoff Value";
			// 
			// lblCriteria
			// 
			this.lblCriteria.Location = new System.Drawing.Point(6, 12);
			this.lblCriteria.Name = "lblCriteria";
			this.lblCriteria.Size = new System.Drawing.Size(56, 16);
			this.lblCriteria.TabIndex = 0;
			this.lblCriteria.Text = "Criteria";
			// 
			// lblErrorMsg
			// 
			this.lblErrorMsg.ForeColor = System.Drawing.Color.Red;
			this.lblErrorMsg.Location = new System.Drawing.Point(8, 38);
			this.lblErrorMsg.Name = "lblErrorMsg";
			this.lblErrorMsg.Size = new System.Drawing.Size(623, 23);
			this.lblErrorMsg.TabIndex = 7;
			// 
			// btnShow
			// 
			this.btnShow.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnShow.Location = new System.Drawing.Point(828, 38);
			this.btnShow.Name = "btnShow";
			this.btnShow.Size = new System.Drawing.Size(87, 23);
			this.btnShow.TabIndex = 7;
			this.btnShow.Text = "&Show";
			this.btnShow.UseVisualStyleBackColor = true;
			this.btnShow.Click += new System.EventHandler(this.btnShow_Click);
			// 
			// btnGenerateReport
			// 
			this.btnGenerateReport.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnGenerateReport.Location = new System.Drawing.Point(828, 38);
			this.btnGenerateReport.Name = "btnGenerateReport";
			this.btnGenerateReport.Size = new System.Drawing.Size(87, 23);
			this.btnGenerateReport.TabIndex = 8;
			this.btnGenerateReport.Text = "&Generate";
			this.btnGenerateReport.UseVisualStyleBackColor = true;
			this.btnGenerateReport.Visible = false;
			this.btnGenerateReport.Click += new System.EventHandler(this.btnPrint_Click);
			// 
			// btnClose
			// 
			this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnClose.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnClose.Location = new System.Drawing.Point(924, 38);
			this.btnClose.Name = "btnClose";
			this.btnClose.Size = new System.Drawing.Size(87, 23);
			this.btnClose.TabIndex = 9;
			this.btnClose.Text = "&Close";
			this.btnClose.UseVisualStyleBackColor = true;
			this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
			// 
			// frmTopGainersLosers
			// 
			this.AcceptButton = this.btnShow;
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.AliceBlue;
			this.CancelButton = this.btnClose;
			this.ClientSize = new System.Drawing.Size(1023, 426);
			this.ControlBox = false;
			this.Controls.Add(this.btnClose);
			this.Controls.Add(this.lblErrorMsg);
			this.Controls.Add(this.gbOptions);
			this.Controls.Add(this.gbExchInstr);
			this.Controls.Add(this.gbSegment);
			this.Controls.Add(this.gbTopLosers);
			this.Controls.Add(this.gbTopGainers);
			this.Controls.Add(this.btnShow);
			this.Controls.Add(this.btnGenerateReport);
			this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmTopGainersLosers";
			this.Text = "Top Gainers & Losers";
			this.Load += new System.EventHandler(this.frmTopGainersLosers_Load);
			this.gbTopGainers.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.fpTopGainers)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.fpTopGainers_Sheet)).EndInit();
			this.gbTopLosers.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.fpTopLosers)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.fpTopLosers_Sheet)).EndInit();
			this.gbSegment.ResumeLayout(false);
			this.gbSegment.PerformLayout();
			this.gbExchInstr.ResumeLayout(false);
			this.gbOptions.ResumeLayout(false);
			this.gbOptions.PerformLayout();
			this.ResumeLayout(false);
		}
		#endregion

		#region " FORM CONTROL EVENTS "
		private void btnClose_Click(object sender, System.EventArgs e)
		{
			// Removes both socket subscriptions made in the Load handler before closing, so the
			// socket layer stops calling into this form. Esc also ends up here, because btnClose
			// is the Cancel button and the form has no control box.
			mobjSocket.TC_INT_LOSSERS_GAINERS_RESP_Received -= new clsSocketLayer.DataReceivedEventHandler(mobjSocket_TC_INT_LOSSERS_GAINERS_RESP);
			mobjSocket.TC_INT_QUERY_ERROR_CODE_Received -= new clsSocketLayer.DataReceivedEventHandler(mobjSocketTC_INT_QUERY_ERROR_CODE_RESP);
			this.Close();
		}

		private void frmTopGainersLosers_Load(System.Object sender, System.EventArgs e)
		{
			// InitializeSegment runs first because checking a radio button there raises its
			// CheckedChanged handler. That handler sets the segment letter and fills the criteria
			// list before the exchange list is rebuilt on the next line.
			InitializeSegment();

			InitializeExchInst();

			// Both sheets load column settings from the same key, so they share one column layout.
			// The reply handler relies on fixed column positions 0 to 14.
			SettingsManager.LoadFarPointColumnSettting(fpTopGainers_Sheet, "Top10GainersLoosers");
			SettingsManager.LoadFarPointColumnSettting(fpTopLosers_Sheet, "Top10GainersLoosers");

			// Column moving is turned off so that dragging a column cannot shift the fixed indexes
			// the handlers write to.
			fpTopGainers.AllowColumnMove = false;
			fpTopLosers.AllowColumnMove = false;


			// Ten rows, matching the ten TopTen entries in each reply. Row i always shows entry i,
			// and an entry that is skipped leaves its row blank.
			fpTopGainers_Sheet.Rows.Count = 10;
			fpTopLosers_Sheet.Rows.Count = 10;

			// default color
			fpTopGainers_Sheet.Columns[0,fpTopGainers_Sheet.Columns.Count - 1].ForeColor = Color.Green;
			fpTopLosers_Sheet.Columns[0,fpTopLosers_Sheet.Columns.Count - 1].ForeColor = Color.Red;

			// Reply and error events are attached here and detached in btnClose_Click, so each
			// open form holds exactly one subscription to each event.
			mobjSocket.TC_INT_LOSSERS_GAINERS_RESP_Received += new clsSocketLayer.DataReceivedEventHandler(mobjSocket_TC_INT_LOSSERS_GAINERS_RESP);
			mobjSocket.TC_INT_QUERY_ERROR_CODE_Received += new clsSocketLayer.DataReceivedEventHandler(mobjSocketTC_INT_QUERY_ERROR_CODE_RESP);

			// The grids stay hidden at the short height until a request is sent.
			// SpreadGainerVisible or SpreadGainerLoserVisible then reveal them.
			gbTopGainers.Visible = false;
			gbTopLosers.Visible = false;
			this.Height = DECREASED_HEIGHT;

			txtCutoffVal.KeyPress += new KeyPressEventHandler(MiraVex.clsBALCommon.gobjclsFunction.KeyPressDecimal2Digit);
		}

		/// <summary>
		/// Shows only the segment buttons whose exchange flags are on and picks a default. A
		/// missing segment hides its button and checks Equity. With no derivative, currency or
		/// commodity flag, the group is disabled on Equity. With neither NSE nor BSE cash, Equity
		/// is hidden, the group is disabled, and the first available of Derivative, Currency and
		/// Commodity is checked.
		/// </summary>
		private void InitializeSegment()
		{

			try
			{
				// An empty branch leaves the button as designed when either exchange supports that
				// segment.
				if (MiraVex.clsVariables.gblnNSEDrv || MiraVex.clsVariables.gblnBSEDrv)
				{
				}
				else
				{
					rdoDerivative.Visible = false;
					rdoEquity.Checked = true;
				}

				if (MiraVex.clsVariables.gblnNSECdx || MiraVex.clsVariables.gblnBSECdx)
				{
				}
				else
				{
					rdoCurrency.Visible = false;
					rdoEquity.Checked = true;
				}
				if (MiraVex.clsVariables.gblnMCXCmd || MiraVex.clsVariables.gblnNCDEXCmd)
				{
				}
				else
				{
					rdoCmd.Visible = false;
					rdoEquity.Checked = true;
				}
				if (!MiraVex.clsVariables.gblnNSEDrv && !MiraVex.clsVariables.gblnBSEDrv && !MiraVex.clsVariables.gblnNSECdx && !MiraVex.clsVariables.gblnBSECdx && !MiraVex.clsVariables.gblnMCXCmd && !MiraVex.clsVariables.gblnNCDEXCmd)
				{
					rdoDerivative.Visible = false;
					rdoCurrency.Visible = false;
					rdoCmd.Visible = false;
					rdoEquity.Checked = true;
					gbSegment.Enabled = false;
				}

				if (MiraVex.clsVariables.gblnNSE || MiraVex.clsVariables.gblnBSE)
				{

				}
				else
				{
					rdoEquity.Visible = false;
					gbSegment.Enabled = false;
					if ((MiraVex.clsVariables.gblnNSEDrv || MiraVex.clsVariables.gblnBSEDrv))
					{
						// Checking a button here raises its CheckedChanged handler, which rebuilds
						// the lists and criteria for that segment.
						rdoDerivative.Checked = true;
					}
					else if ((MiraVex.clsVariables.gblnNSECdx || MiraVex.clsVariables.gblnBSECdx))
					{
						rdoCurrency.Checked = true;
					}
					else if ((MiraVex.clsVariables.gblnMCXCmd || MiraVex.clsVariables.gblnNCDEXCmd))
					{
						rdoCmd.Checked = true;
					}
				}
			}
			catch (Exception ex)
			{
				MiraVex.clsBALCommon.gobjclsFunction.LogInformation(MiraVex.clsConstantsEnums.EnumLogFOR.Application, "frmTopGainersLosers", "InitializeResources", ex, string.Empty, MiraVex.clsConstantsEnums.EnumCriticality.Critical, MiraVex.clsConstantsEnums.EnumRespOutputColor.Red, string.Empty, MiraVex.clsConstantsEnums.EnumRequestType.Unknown);
			}
		}

		/// <summary>
		/// Rebuilds the exchange and instrument lists from the exchange flags and the checked
		/// segment button. cboExch gets NSE, MCX, NCDEX or BSE only where both the flag and the
		/// segment match. Its text is preset only when it equals the user's exchange, except MCX,
		/// which is always preselected.
		/// </summary>
		private void InitializeExchInst()
		{
			try
			{
				cboExch.Items.Clear();
				if ((MiraVex.clsVariables.gblnNSE || MiraVex.clsVariables.gblnNSEDrv || MiraVex.clsVariables.gblnNSECdx))
				{
					// For Equity, an exchange is listed if any of its three flags is on, not only
					// its cash flag.
					if (rdoEquity.Checked)
					{
						cboExch.Items.Add("NSE");

						if (MiraVex.clsBALCommon.gobjclsVariable.UserExchange == "NSE")
						{
							cboExch.Text = "NSE";
						}
					}
				}
				if ((MiraVex.clsVariables.gblnNSEDrv && rdoDerivative.Checked))
				{
					cboExch.Items.Add("NSE");

					if (MiraVex.clsBALCommon.gobjclsVariable.UserExchange == "NSE")
					{
						cboExch.Text = "NSE";
					}
				}
				if ((MiraVex.clsVariables.gblnNSECdx && rdoCurrency.Checked))
				{
					cboExch.Items.Add("NSE");

					if (MiraVex.clsBALCommon.gobjclsVariable.UserExchange == "NSE")
					{
						cboExch.Text = "NSE";
					}
				}
				// MCX is selected whenever it is offered. If NCDEX is also offered and is the
				// user's exchange, the NCDEX block below overrides that selection.
				if ((MiraVex.clsVariables.gblnMCXCmd && rdoCmd.Checked))
				{
					cboExch.Items.Add("MCX");
					cboExch.Text = "MCX";

				}


				if ((MiraVex.clsVariables.gblnNCDEXCmd && rdoCmd.Checked))
				{
					cboExch.Items.Add("NCDEX");

					if (MiraVex.clsBALCommon.gobjclsVariable.UserExchange == "NCDEX")
					{
						cboExch.Text = "NCDEX";
					}
				}

				if ((MiraVex.clsVariables.gblnBSE || MiraVex.clsVariables.gblnBSEDrv || MiraVex.clsVariables.gblnBSECdx))
				{
					if (rdoEquity.Checked)
					{
						cboExch.Items.Add("BSE");
						if (MiraVex.clsBALCommon.gobjclsVariable.UserExchange == "BSE")
						{
							cboExch.Text = "BSE";
						}
					}
				}
				if (MiraVex.clsVariables.gblnBSEDrv && rdoDerivative.Checked)
				{
					cboExch.Items.Add("BSE");
					if (MiraVex.clsBALCommon.gobjclsVariable.UserExchange == "BSE")
					{
						cboExch.Text = "BSE";
					}
				}
				if (MiraVex.clsVariables.gblnBSECdx && rdoCurrency.Checked)
				{
					cboExch.Items.Add("BSE");
					if (MiraVex.clsBALCommon.gobjclsVariable.UserExchange == "BSE")
					{
						cboExch.Text = "BSE";
					}
				}


				// Instrument choices for the checked segment. The first matching branch wins.
				// FUTURES is the default for derivatives and currency, and FUTCOM for commodity.
				// btnShow_Click maps these texts to request codes.
				cboInst.Items.Clear();
				if ((MiraVex.clsVariables.gblnNSE || MiraVex.clsVariables.gblnBSE || MiraVex.clsVariables.gblnNSEDrv || MiraVex.clsVariables.gblnBSEDrv || MiraVex.clsVariables.gblnNSECdx || MiraVex.clsVariables.gblnBSECdx) && rdoEquity.Checked)
				{
					cboInst.Items.Add("EQUITY");
					cboInst.Text = "EQUITY";
				}
				else if ((MiraVex.clsVariables.gblnNSEDrv || MiraVex.clsVariables.gblnBSEDrv) && rdoDerivative.Checked)
				{
					cboInst.Items.Add("FUTURES");
					cboInst.Items.Add("OPTIONS");
					cboInst.Items.Add("ALL");
					cboInst.Text = "FUTURES";
				}
				else if ((MiraVex.clsVariables.gblnNSECdx || MiraVex.clsVariables.gblnBSECdx) && rdoCurrency.Checked == true)
				{
					cboInst.Items.Add("FUTURES");
					cboInst.Items.Add("OPTIONS");
					cboInst.Items.Add("ALL");
					cboInst.Text = "FUTURES";
				}
				else if ((MiraVex.clsVariables.gblnMCXCmd || MiraVex.clsVariables.gblnNCDEXCmd) && rdoCmd.Checked)
				{
					cboInst.Items.Add("OPTFUT");
					cboInst.Items.Add("FUTCOM");
					cboInst.Items.Add("AUCSO");
					cboInst.Text = "FUTCOM";
				}

			}
			catch (Exception ex)
			{
				MiraVex.clsBALCommon.gobjclsFunction.LogInformation(MiraVex.clsConstantsEnums.EnumLogFOR.Application, "frmTopGainersLosers", "InitializeResources", ex, string.Empty, MiraVex.clsConstantsEnums.EnumCriticality.Critical, MiraVex.clsConstantsEnums.EnumRespOutputColor.Red, string.Empty, MiraVex.clsConstantsEnums.EnumRequestType.Unknown);
			}

		}

		/// <summary>
		/// Rebuilds the criteria list and selects the first entry, which raises
		/// cboCriteria_SelectedIndexChanged. Open Interest is offered only when lsRepSegment is D
		/// or F, so the letter must be set before this is called, as every radio handler does.
		/// </summary>
		private void InitializeCriteria()
		{
			cboCriteria.Items.Clear();

			cboCriteria.Items.Add(LTPPCHG);
			cboCriteria.Items.Add(LTPABS);
			cboCriteria.Items.Add(TRDVALUE);
			cboCriteria.Items.Add(TRDVOLUMEPCHG);
			cboCriteria.Items.Add(TRDVOLUMEABS);
			if (lsRepSegment == "D" || lsRepSegment == "F")
			{
				cboCriteria.Items.Add(OPENINTEREST);
			}
			cboCriteria.SelectedIndex = 0;
		}

		/// <summary>
		/// Sets the segment letter and file tag, clears the status text, and rebuilds the exchange,
		/// instrument and criteria lists. Grid text is cleared only if the grids are already
		/// visible.
		/// </summary>
		private void rdoEquity_CheckedChanged(System.Object sender, System.EventArgs e)
		{
			lsRepSegment = "E";
			lsDrvEqFile = "EQ";
			lblErrorMsg.Text = "";
			InitializeExchInst();
			InitializeCriteria();
			if (gbTopGainers.Visible)
			{
				InitializeSpread();
			}
		}

		/// <summary>
		/// Same as the Equity handler but for segment D, and it always clears the grids. Its
		/// criteria list includes Open Interest.
		/// </summary>
		private void rdoDerivative_CheckedChanged(System.Object sender, System.EventArgs e)
		{
			lsRepSegment = "D";
			lsDrvEqFile = "DRV";
			lblErrorMsg.Text = "";
			InitializeExchInst();
			InitializeCriteria();
			InitializeSpread();
		}

		/// <summary>
		/// Segment F with tag CDX. Its criteria list also includes Open Interest.
		/// </summary>
		private void rdoCurrency_CheckedChanged(System.Object sender, System.EventArgs e)
		{
			lsRepSegment = "F";
			lsDrvEqFile = "CDX";
			lblErrorMsg.Text = "";
			InitializeExchInst();
			InitializeCriteria();
			InitializeSpread();
		}

		/// <summary>
		/// The cutoff box is disabled for Traded Value and Open Interest. For the other four
		/// criteria, the tooltip says whether the cutoff is a percentage or an absolute value.
		/// </summary>
		private void cboCriteria_SelectedIndexChanged(System.Object sender, System.EventArgs e)
		{
			if (cboCriteria.SelectedIndex == TRDVALUEINDEX || cboCriteria.SelectedIndex == OPENINTERESTINDEX)
			{
				txtCutoffVal.Enabled = false;
			}
			else
			{
				txtCutoffVal.Enabled = true;
			}

			toolTip.ShowAlways = true;
			if (cboCriteria.SelectedIndex == LTPPCHGINDEX || cboCriteria.SelectedIndex == TRDVOLUMEPCHGINDEX)
			{
				toolTip.SetToolTip(this.txtCutoffVal, "Enter Percentage Value");
			}
			else if (cboCriteria.SelectedIndex == LTPABSINDEX || cboCriteria.SelectedIndex == TRDVOLUMEABSINDEX)
			{
				toolTip.SetToolTip(this.txtCutoffVal, "Enter Absolute Value");
			}
		}

		/// <summary>
		/// Handles one top-ten reply. In report mode it only stores the packet. Otherwise it picks
		/// the target grid from the reply type, sets the column labels and window title for the
		/// chosen criterion, and writes each of the ten entries into row i with a computed change
		/// column. Equity rows come straight from the reply, while other rows are resolved through
		/// the security master table.
		/// </summary>
		private void mobjSocket_TC_INT_LOSSERS_GAINERS_RESP(byte[] pRelayDataReceived)
		{
			// Socket events may arrive off the UI thread. In that case the call is run again
			// through Invoke and this pass returns, so all the code below runs on the UI thread.
			if (this.InvokeRequired)
			{
				this.Invoke(new TopGainerLosersResponse(mobjSocket_TC_INT_LOSSERS_GAINERS_RESP), new object[] { pRelayDataReceived });
				return;
			}
			RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure.TOP_LOSERS_GAINERS_RESP objRES_INT_ERROR_INFO = new RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure.TOP_LOSERS_GAINERS_RESP();
			// Maps the byte array onto the reply structure. Twiddle is called before any field is
			// read, just as the request side calls it before sending.
			objRES_INT_ERROR_INFO = RaldeVia.BRAVERELComponentLayer.InterLib.StructureFactory<RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure.TOP_LOSERS_GAINERS_RESP>.GetStructure(pRelayDataReceived);
			objRES_INT_ERROR_INFO.Twiddle();

			FarPoint.Win.Spread.SheetView fpsheet = null;

			double value = 0;
			double percentCng = 0;
			string strQuery;
			string instrument;
			DataTable dtSecExchMap;
			string recdSymbol;
			string recExpiryDate;
			string strOptType;
			double ltpActual;
			double closingpriceActual;
			int instrumentLot;
			double totalTurnOverOfPrevDay;
			string instrumentName = "";

			try
			{
				// Report mode stores packets in arrival order. When the index reaches the array's
				// last slot (0 when one reply is expected, 1 when two are), the report is built
				// and controls are enabled again. Nothing is written to the grids.
				if (lbPrint)
				{
					lblErrorMsg.Text = "Generating Reports......";
					REP_TOP_TEN_L_G[lnNoOfPkt] = objRES_INT_ERROR_INFO;


					if (lnNoOfPkt == REP_TOP_TEN_L_G.GetUpperBound(0))
					{
						DisplayTopGainLoss(REP_TOP_TEN_L_G, msCriteria, instrumentName);
						EnableDisableFormControl(true);
					}
					lnNoOfPkt = lnNoOfPkt + 1;
				}
				else
				{
					// The equity path is chosen by the instrument text, not by the segment button.
					if (cboInst.Text == "EQUITY")
					{
						// A non-zero error id in the reply header clears both grids, shows the
						// generic not-found message and enables the controls again, without
						// setting any arrival flag.
						if (objRES_INT_ERROR_INFO.IntRespHeader.ErrorId != 0)
						{
							ShowErrorMessage(1);
							InitializeSpread();
							lblErrorMsg.Text = "";
							EnableDisableFormControl(true);
							return;
						}
						// Type G goes to the gainers grid and L to the losers grid. V, Q and R are
						// single-list criteria and also go to the gainers grid.
						if (MiraVex.clsBALCommon.gobjclsFunction.getString(objRES_INT_ERROR_INFO.MsgType).Trim() == "G")
						{
							fpsheet = fpTopGainers_Sheet;
							lbGainersRespReceived = true;
						}
						else if (MiraVex.clsBALCommon.gobjclsFunction.getString(objRES_INT_ERROR_INFO.MsgType).Trim() == "L")
						{
							fpsheet = fpTopLosers_Sheet;
							lbLosersRespReceived = true;
						}
						else if (MiraVex.clsBALCommon.gobjclsFunction.getString(objRES_INT_ERROR_INFO.MsgType).Trim() == "V" || MiraVex.clsBALCommon.gobjclsFunction.getString(objRES_INT_ERROR_INFO.MsgType).Trim() == "Q" || MiraVex.clsBALCommon.gobjclsFunction.getString(objRES_INT_ERROR_INFO.MsgType).Trim() == "R")
						{
							fpsheet = fpTopGainers_Sheet;
							lbGainersRespReceived = true;
						}

						// Equity rows have no instrument name, expiry, strike, option type, open
						// interest or lot count, so those columns are hidden.
						fpsheet.Columns[0].Visible = false;
						fpsheet.Columns[2].Visible = false;
						fpsheet.Columns[3].Visible = false;
						fpsheet.Columns[4].Visible = false;
						fpsheet.Columns[14].Visible = false;
						fpsheet.Columns[12].Visible = false;

						// Traded Value uses only the gainers grid, retitled and drawn in black
						// across all columns. Every other criterion restores the Top Gainers title
						// and green text.
						if ((cboCriteria.SelectedIndex == TRDVALUEINDEX))
						{
							gbTopGainers.Text = "Top Traded Value Scripts";
							fpTopGainers_Sheet.Columns[0,fpTopGainers_Sheet.Columns.Count - 1].ForeColor = Color.Black;
						}
						else
						{
							gbTopGainers.Text = "Top Gainers";
							fpTopGainers_Sheet.Columns[0,fpTopGainers_Sheet.Columns.Count - 1].ForeColor = Color.Green;
						}

						// Column 11 holds volume or traded value and column 13 holds the change,
						// so their labels and the window title follow the criterion.
						if ((cboCriteria.SelectedIndex == LTPPCHGINDEX))
						{
							fpsheet.SetColumnLabel(0, 11, "Volume");
							fpsheet.SetColumnLabel(0, 13, "% Chg");
							this.Text = "For " + cboExch.Text.Trim() + " " + cboInst.Text.Trim() + " Top 10 Gainers and Losers %Ch wise";
						}
						else if ((cboCriteria.SelectedIndex == LTPABSINDEX))
						{
							fpsheet.SetColumnLabel(0, 11, "Volume");
							fpsheet.SetColumnLabel(0, 13, "Chg Val");
							this.Text = "For " + cboExch.Text.Trim() + " " + cboInst.Text.Trim() + " Top 10 Gainers and Losers net change in value wise";
						}
						else if ((cboCriteria.SelectedIndex == TRDVALUEINDEX || cboCriteria.SelectedIndex == TRDVOLUMEPCHGINDEX || cboCriteria.SelectedIndex == TRDVOLUMEABSINDEX))
						{
							if (cboCriteria.SelectedIndex == TRDVOLUMEABSINDEX)
							{
								fpsheet.SetColumnLabel(0, 13, "Chg Val");
							}
							else
							{
								fpsheet.SetColumnLabel(0, 13, "% Chg");
							}
							if (cboCriteria.SelectedIndex == TRDVALUEINDEX)
							{
								fpsheet.SetColumnLabel(0, 11, "Trd. Value");
							}
							else
							{
								fpsheet.SetColumnLabel(0, 11, "Trd. Volume");
							}
							if (cboCriteria.SelectedIndex == TRDVOLUMEPCHGINDEX)
							{
								this.Text = "For " + cboExch.Text.Trim() + " " + cboInst.Text.Trim() + " Top 10 Scrips Traded Volume %Chg Wise";
							}
							else
							{
								this.Text = "For " + cboExch.Text.Trim() + " " + cboInst.Text.Trim() + " Top 10 Scrips Traded Volume net change Wise";
							}
						}
						// Entries are taken by position. For the two LTP criteria, a G entry
						// priced below its close and an L entry priced above it are skipped.
						// Entries with an empty security id are also skipped, leaving that row
						// blank.
						for (int i = 0; i <= 9; i++)
						{
							if ((MiraVex.clsBALCommon.gobjclsFunction.getString(objRES_INT_ERROR_INFO.MsgType).Trim() == "G" && (cboCriteria.SelectedIndex == LTPABSINDEX || cboCriteria.SelectedIndex == LTPPCHGINDEX) && objRES_INT_ERROR_INFO.TopTen[i].LastTradedPrice - objRES_INT_ERROR_INFO.TopTen[i].ClosingPrice < 0))
							{
								continue;
							}
							else if ((MiraVex.clsBALCommon.gobjclsFunction.getString(objRES_INT_ERROR_INFO.MsgType).Trim() == "L" && (cboCriteria.SelectedIndex == LTPPCHGINDEX || cboCriteria.SelectedIndex == LTPABSINDEX) && objRES_INT_ERROR_INFO.TopTen[i].LastTradedPrice - objRES_INT_ERROR_INFO.TopTen[i].ClosingPrice > 0))
							{
								continue;
							}
							else if ((MiraVex.clsBALCommon.gobjclsFunction.getString(objRES_INT_ERROR_INFO.TopTen[i].SecurityId) == string.Empty))
							{
								continue;
							}

							// For equity, the security id itself is shown as the symbol.
							fpsheet.Cells[i, 1].Value = MiraVex.clsBALCommon.gobjclsFunction.getString(objRES_INT_ERROR_INFO.TopTen[i].SecurityId).Trim();

							fpsheet.Cells[i, 5].Value = MiraVex.clsBALCommon.gobjclsFunction.Moneyformat(objRES_INT_ERROR_INFO.TopTen[i].LastTradedPrice.ToString(), mintDecimalCount);
							// LTP and close are read back from the formatted cells, so the
							// percentage below is computed from the displayed values, not the raw
							// reply.
							ltpActual = Convert.ToDouble(fpsheet.Cells[i, 5].Value);
							fpsheet.Cells[i, 6].Value = MiraVex.clsBALCommon.gobjclsFunction.Moneyformat(objRES_INT_ERROR_INFO.TopTen[i].HighPrice.ToString(), mintDecimalCount);
							fpsheet.Cells[i, 7].Value = MiraVex.clsBALCommon.gobjclsFunction.Moneyformat(objRES_INT_ERROR_INFO.TopTen[i].LowPrice.ToString(), mintDecimalCount);
							fpsheet.Cells[i, 8].Value = MiraVex.clsBALCommon.gobjclsFunction.Moneyformat(objRES_INT_ERROR_INFO.TopTen[i].OpeningPrice.ToString(), mintDecimalCount);
							fpsheet.Cells[i, 9].Value = MiraVex.clsBALCommon.gobjclsFunction.Moneyformat(objRES_INT_ERROR_INFO.TopTen[i].ClosingPrice.ToString(), mintDecimalCount);
							closingpriceActual = Convert.ToDouble(fpsheet.Cells[i, 9].Value);
							// A zero close stops the whole reply. The generic message is shown,
							// controls are enabled again, and the rows after this one stay empty.
							if (closingpriceActual == 0)
							{
								EnableDisableFormControl(true);
								ShowErrorMessage(1);
								lblErrorMsg.Text = "";
								return;
							}
							fpsheet.Cells[i, 10].Value = MiraVex.clsBALCommon.gobjclsFunction.Moneyformat(objRES_INT_ERROR_INFO.TopTen[i].AvgTradePrice.ToString(), mintDecimalCount);
							// Column 11 shows volume times average price for Traded Value,
							// otherwise today's volume. For example, 1000 shares traded at 50
							// gives 50000.
							if (cboCriteria.SelectedIndex == TRDVALUEINDEX)
							{
								value = objRES_INT_ERROR_INFO.TopTen[i].VolTradedToday * objRES_INT_ERROR_INFO.TopTen[i].AvgTradePrice;
							}
							else
							{
								value = objRES_INT_ERROR_INFO.TopTen[i].VolTradedToday;
							}
							fpsheet.Cells[i, 11].Value = value.ToString();

							// Column 13 depends on the criterion. LTP Absolute is LTP minus close.
							// Volume %Chg is (today − yesterday) / yesterday × 100, so 2000 and
							// 1000 give 100. Volume Absolute is today minus yesterday. Traded
							// Value %Chg compares 50000 with yesterday's 40000 to give 25. The
							// default, LTP %Chg, turns a close of 100 and an LTP of 105 into 5.
							if ((cboCriteria.SelectedIndex == LTPABSINDEX))
							{
								percentCng = (objRES_INT_ERROR_INFO.TopTen[i].LastTradedPrice - objRES_INT_ERROR_INFO.TopTen[i].ClosingPrice);
							}
							else if ((cboCriteria.SelectedIndex == TRDVOLUMEPCHGINDEX))
							{
								percentCng = ((objRES_INT_ERROR_INFO.TopTen[i].VolTradedToday - objRES_INT_ERROR_INFO.TopTen[i].VolTradedYesterday) / objRES_INT_ERROR_INFO.TopTen[i].VolTradedYesterday) * 100;
							}
							else if ((cboCriteria.SelectedIndex == TRDVOLUMEABSINDEX))
							{
								percentCng = (objRES_INT_ERROR_INFO.TopTen[i].VolTradedToday - objRES_INT_ERROR_INFO.TopTen[i].VolTradedYesterday);
							}
							else if ((cboCriteria.SelectedIndex == TRDVALUEINDEX))
							{
								totalTurnOverOfPrevDay = objRES_INT_ERROR_INFO.TopTen[i].TotalTradeValueYesterday;
								percentCng = (((objRES_INT_ERROR_INFO.TopTen[i].VolTradedToday * objRES_INT_ERROR_INFO.TopTen[i].AvgTradePrice) - totalTurnOverOfPrevDay) / totalTurnOverOfPrevDay) * 100;
							}
							else
							{
								percentCng = ((ltpActual - closingpriceActual) * 100) / closingpriceActual;
							}

							// When the result is infinite or NaN, as a zero divisor in
							// floating-point division produces, the cell shows NA instead of a
							// formatted number.
							if (double.IsInfinity(percentCng) || Double.IsNaN(percentCng))
							{
								fpsheet.Cells[i, 13].Text = "NA";
							}
							else
							{
								fpsheet.Cells[i, 13].Value = MiraVex.clsBALCommon.gobjclsFunction.Moneyformat(percentCng.ToString(), mintDecimalCount);
							}
						}
						fpsheet = null;
					}
					else
					{
						// Non-equity error replies show a plain DATA NOT FOUND box, clear the
						// grids and enable the controls again.
						if (objRES_INT_ERROR_INFO.IntRespHeader.ErrorId != 0)
						{
							MiraVex.clsBALCommon.gobjclsFunction.MessageBoxShow("DATA NOT FOUND", MessageBoxButtons.OK, MessageBoxIcon.Information);
							InitializeSpread();
							EnableDisableFormControl(true);
							return;
						}
						// Same reply routing as the equity path, except that O (Open Interest)
						// also goes to the gainers grid.
						if (MiraVex.clsBALCommon.gobjclsFunction.getString(objRES_INT_ERROR_INFO.MsgType).Trim() == "G")
						{
							fpsheet = fpTopGainers_Sheet;
							lbGainersRespReceived = true;
						}
						else if (MiraVex.clsBALCommon.gobjclsFunction.getString(objRES_INT_ERROR_INFO.MsgType).Trim() == "L")
						{
							fpsheet = fpTopLosers_Sheet;
							lbLosersRespReceived = true;
						}
						else if (MiraVex.clsBALCommon.gobjclsFunction.getString(objRES_INT_ERROR_INFO.MsgType).Trim() == "V" || MiraVex.clsBALCommon.gobjclsFunction.getString(objRES_INT_ERROR_INFO.MsgType).Trim() == "Q" || MiraVex.clsBALCommon.gobjclsFunction.getString(objRES_INT_ERROR_INFO.MsgType).Trim() == "R" || MiraVex.clsBALCommon.gobjclsFunction.getString(objRES_INT_ERROR_INFO.MsgType).Trim() == "O")
						{
							fpsheet = fpTopGainers_Sheet;
							lbGainersRespReceived = true;
						}

						// Column 12 is re-shown here, since the equity branch hides it.
						fpsheet.Columns[12].Visible = true;
						// Non-equity rows show instrument, expiry, strike and option type. The
						// lot-count column 14 stays hidden unless the criterion is Open Interest.
						fpsheet.Columns[0].Visible = true;
						fpsheet.Columns[2].Visible = true;
						fpsheet.Columns[3].Visible = true;
						fpsheet.Columns[4].Visible = true;
						fpsheet.Columns[14].Visible = false;

						if ((cboCriteria.SelectedIndex == LTPPCHGINDEX))
						{
							fpsheet.SetColumnLabel(0, 11, "Volume");
							fpsheet.SetColumnLabel(0, 13, "% Chg");
							this.Text = "For " + cboExch.Text.Trim() + " " + cboInst.Text.Trim() + " Top 10 Gainers and Losers %Ch wise";
						}
						else if ((cboCriteria.SelectedIndex == LTPABSINDEX))
						{
							fpsheet.SetColumnLabel(0, 11, "Volume");
							fpsheet.SetColumnLabel(0, 13, "Chg Val");
							this.Text = "For " + cboExch.Text.Trim() + " " + cboInst.Text.Trim() + " Top 10 Gainers and Losers net change in value wise";
						}
						else if ((cboCriteria.SelectedIndex == TRDVALUEINDEX || cboCriteria.SelectedIndex == TRDVOLUMEPCHGINDEX || cboCriteria.SelectedIndex == TRDVOLUMEABSINDEX || cboCriteria.SelectedIndex == OPENINTERESTINDEX))
						{
							if (cboCriteria.SelectedIndex == TRDVOLUMEABSINDEX)
							{
								fpsheet.SetColumnLabel(0, 13, "Chg Val");
							}
							else
							{
								fpsheet.SetColumnLabel(0, 13, "% Chg");
							}
							if (cboCriteria.SelectedIndex == TRDVALUEINDEX)
							{
								fpsheet.SetColumnLabel(0, 11, "Trd. Value");
							}
							else
							{
								fpsheet.SetColumnLabel(0, 11, "Trd. Volume");
							}
							if (cboCriteria.SelectedIndex == TRDVOLUMEPCHGINDEX)
							{
								this.Text = "For " + cboExch.Text.Trim() + " " + cboInst.Text.Trim() + " Top 10 Scrips Traded Volume %Chg Wise";
							}
							else if (cboCriteria.SelectedIndex == TRDVOLUMEABSINDEX)
							{
								this.Text = "For " + cboExch.Text.Trim() + " " + cboInst.Text.Trim() + " Top 10 Scrips Traded Volume net change Wise";
							}
							else if (cboCriteria.SelectedIndex == OPENINTERESTINDEX)
							{
								// Open Interest reveals column 14, which the loop below fills with
								// open interest divided by the market lot.
								fpsheet.Columns[14].Visible = true;
								this.Text = "For " + cboExch.Text.Trim() + " " + cboInst.Text.Trim() + " Top 10 Scripss OpenInterest Wise";
							}
						}
						for (int i = 0; i <= 9; i++)
						{
							if ((MiraVex.clsBALCommon.gobjclsFunction.getString(objRES_INT_ERROR_INFO.MsgType).Trim() == "G" && (cboCriteria.SelectedIndex == LTPABSINDEX || cboCriteria.SelectedIndex == LTPPCHGINDEX) && objRES_INT_ERROR_INFO.TopTen[i].LastTradedPrice - objRES_INT_ERROR_INFO.TopTen[i].ClosingPrice < 0))
							{
								continue;
							}
							else if ((MiraVex.clsBALCommon.gobjclsFunction.getString(objRES_INT_ERROR_INFO.MsgType).Trim() == "L" && (cboCriteria.SelectedIndex == LTPPCHGINDEX || cboCriteria.SelectedIndex == LTPABSINDEX) && objRES_INT_ERROR_INFO.TopTen[i].LastTradedPrice - objRES_INT_ERROR_INFO.TopTen[i].ClosingPrice > 0))
							{
								continue;
							}
							else if ((MiraVex.clsBALCommon.gobjclsFunction.getString(objRES_INT_ERROR_INFO.TopTen[i].SecurityId) == string.Empty))
							{
								continue;
							}

							// The security id is written first and then used as the lookup key.
							// The master row later replaces it with the symbol and replaces
							// instrument with the instrument name.
							fpsheet.Cells[i, 1].Value = MiraVex.clsBALCommon.gobjclsFunction.getString(objRES_INT_ERROR_INFO.TopTen[i].SecurityId).Trim();
							instrument = fpsheet.Cells[i, 1].Value.ToString();
							// The master lookup filters on the exchange the request was sent for.
							strQuery = " select instrument_name,symbol,expiry_date,strike_price,option_type,MKT_LOT from security_exch_map " + " where sem_smst_security_id = @SecurityId and sem_exm_exch_id = @ExchId";
							// The array holds the security id and then the exchange, in the same
							// order as @SecurityId and @ExchId in the query.
							object[] lobjSecParam = { instrument, msExchId.Trim() };
							dtSecExchMap = MiraVex.clsBALCommon.gobjSqlLiteDB.ExecuteReaderMasters("frmTopGainersLosersSecExchMap", strQuery, ref lobjSecParam);
							// An entry missing from the security master stops the reply with the
							// LDB message. Rows already written stay on screen.
							if (dtSecExchMap.Rows.Count == 0)
							{
								EnableDisableFormControl(true);
								ShowErrorMessage(4);
								lblErrorMsg.Text = "";
								return;
							}

							instrument = dtSecExchMap.Rows[0]["instrument_name"].ToString();
							recdSymbol = dtSecExchMap.Rows[0]["symbol"].ToString();
							recExpiryDate = dtSecExchMap.Rows[0]["expiry_date"].ToString();
							// Instruments flagged as futures get NA as the option type. All others
							// take the option type from the master row.
							if (MiraVex.clsBALCommon.gobjclsVariable.coll_FUTURES[instrument.Trim()])
							{
								strOptType = "NA";
							}
							else
							{
								strOptType = dtSecExchMap.Rows[0]["option_type"].ToString();
							}

							// The market lot is kept for the open-interest lot count below.
							instrumentLot = Convert.ToInt32(dtSecExchMap.Rows[0]["MKT_LOT"]);
							fpsheet.Cells[i, 0].Value = instrument;
							fpsheet.Cells[i, 1].Value = recdSymbol;
							fpsheet.Cells[i, 2].Value = recExpiryDate;
							// A strike is shown only for instruments flagged as options. Segment F
							// strikes get four decimals and others two, so 74.5 becomes 74.5000 or
							// 74.50.
							if (MiraVex.clsBALCommon.gobjclsVariable.coll_OPTIONS.ContainsKey(instrument.Trim()) && MiraVex.clsBALCommon.gobjclsVariable.coll_OPTIONS[instrument.Trim()])
							{
								if (MiraVex.clsBALCommon.gobjclsVariable.GetSegment[instrument.Trim()] == "F")
								{
									fpsheet.Cells[i, 3].Value = MiraVex.clsBALCommon.gobjclsFunction.ConvertToDouble(dtSecExchMap.Rows[0]["strike_price"].ToString()).ToString("f4");
								}
								else
								{
									fpsheet.Cells[i, 3].Value = MiraVex.clsBALCommon.gobjclsFunction.ConvertToDouble(dtSecExchMap.Rows[0]["strike_price"].ToString()).ToString("f2");
								}
							}
							fpsheet.Cells[i, 4].Value = strOptType;

							fpsheet.Cells[i, 5].Value = MiraVex.clsBALCommon.gobjclsFunction.Moneyformat(objRES_INT_ERROR_INFO.TopTen[i].LastTradedPrice.ToString(), mintDecimalCount);
							ltpActual = Convert.ToDouble(fpsheet.Cells[i, 5].Value);
							fpsheet.Cells[i, 6].Value = MiraVex.clsBALCommon.gobjclsFunction.Moneyformat(objRES_INT_ERROR_INFO.TopTen[i].HighPrice.ToString(), mintDecimalCount);
							fpsheet.Cells[i, 7].Value = MiraVex.clsBALCommon.gobjclsFunction.Moneyformat(objRES_INT_ERROR_INFO.TopTen[i].LowPrice.ToString(), mintDecimalCount);
							fpsheet.Cells[i, 8].Value = MiraVex.clsBALCommon.gobjclsFunction.Moneyformat(objRES_INT_ERROR_INFO.TopTen[i].OpeningPrice.ToString(), mintDecimalCount);
							fpsheet.Cells[i, 9].Value = MiraVex.clsBALCommon.gobjclsFunction.Moneyformat(objRES_INT_ERROR_INFO.TopTen[i].ClosingPrice.ToString(), mintDecimalCount);
							closingpriceActual = Convert.ToDouble(fpsheet.Cells[i, 9].Value);
							if (closingpriceActual == 0)
							{
								EnableDisableFormControl(true);
								ShowErrorMessage(1);
								lblErrorMsg.Text = "";
								return;
							}
							fpsheet.Cells[i, 10].Value = MiraVex.clsBALCommon.gobjclsFunction.Moneyformat(objRES_INT_ERROR_INFO.TopTen[i].AvgTradePrice.ToString(), mintDecimalCount);
							if (cboCriteria.SelectedIndex == TRDVALUEINDEX)
							{
								value = objRES_INT_ERROR_INFO.TopTen[i].VolTradedToday * objRES_INT_ERROR_INFO.TopTen[i].AvgTradePrice;
							}
							else
							{
								value = objRES_INT_ERROR_INFO.TopTen[i].VolTradedToday;
							}
							fpsheet.Cells[i, 11].Value = value.ToString();
							// Open interest is written to column 12 for every non-equity row,
							// whatever the criterion.
							fpsheet.Cells[i, 12].Value = objRES_INT_ERROR_INFO.TopTen[i].OPENINTEREST.ToString();

							if ((cboCriteria.SelectedIndex == OPENINTERESTINDEX))
							{
								// Lots are open interest divided by market lot, so 5000 with a lot
								// of 250 gives 20.
								fpsheet.Cells[i, 14].Value = Convert.ToString(objRES_INT_ERROR_INFO.TopTen[i].OPENINTEREST / instrumentLot);
							}
							if ((cboCriteria.SelectedIndex == LTPABSINDEX))
							{
								percentCng = (objRES_INT_ERROR_INFO.TopTen[i].LastTradedPrice - objRES_INT_ERROR_INFO.TopTen[i].ClosingPrice);
							}
							else if ((cboCriteria.SelectedIndex == TRDVOLUMEPCHGINDEX))
							{
								percentCng = ((objRES_INT_ERROR_INFO.TopTen[i].VolTradedToday - objRES_INT_ERROR_INFO.TopTen[i].VolTradedYesterday) / objRES_INT_ERROR_INFO.TopTen[i].VolTradedYesterday) * 100;
							}
							else if ((cboCriteria.SelectedIndex == TRDVOLUMEABSINDEX))
							{
								percentCng = (objRES_INT_ERROR_INFO.TopTen[i].VolTradedToday - objRES_INT_ERROR_INFO.TopTen[i].VolTradedYesterday);
							}
							else if ((cboCriteria.SelectedIndex == TRDVALUEINDEX))
							{
								totalTurnOverOfPrevDay = objRES_INT_ERROR_INFO.TopTen[i].TotalTradeValueYesterday;
								percentCng = (((objRES_INT_ERROR_INFO.TopTen[i].VolTradedToday * objRES_INT_ERROR_INFO.TopTen[i].AvgTradePrice) - totalTurnOverOfPrevDay) / totalTurnOverOfPrevDay) * 100;
							}
							else
							{
								percentCng = ((ltpActual - closingpriceActual) * 100) / closingpriceActual;
							}
							fpsheet.Cells[i, 13].Value = MiraVex.clsBALCommon.gobjclsFunction.Moneyformat(percentCng.ToString(), mintDecimalCount);
						}
						fpsheet = null;
					}
					// For single-list criteria btnShow_Click has already set the losers flag, so
					// one gainers reply is enough. For the LTP criteria, both a G and an L reply
					// must arrive before the controls come back.
					if (lbGainersRespReceived && lbLosersRespReceived)
					{
						EnableDisableFormControl(true);
						lblErrorMsg.Text = "";
					}
				}
			}
			catch (Exception ex)
			{
				MiraVex.clsBALCommon.gobjclsFunction.LogInformation(MiraVex.clsConstantsEnums.EnumLogFOR.Application, "frmTopGainersLosers", "InitializeResources", ex, string.Empty, MiraVex.clsConstantsEnums.EnumCriticality.Critical, MiraVex.clsConstantsEnums.EnumRespOutputColor.Red, string.Empty, MiraVex.clsConstantsEnums.EnumRequestType.Unknown);
			}
		}

		/// <summary>
		/// Handles error replies on the shared socket. Only replies whose transaction code equals
		/// the one SendTop_Losers_Gainers_Req puts in its header are processed. Each is counted,
		/// its error id is shown, and the side named by the header's TimeStamp value has its grid
		/// emptied back to ten blank rows.
		/// </summary>
		private void mobjSocketTC_INT_QUERY_ERROR_CODE_RESP(byte[] pRelayDataReceived)
		{
			try
			{
				if (this.InvokeRequired)
				{
					this.Invoke(new TopGainerLosersResponse(mobjSocketTC_INT_QUERY_ERROR_CODE_RESP), new object[] { pRelayDataReceived });
					return;
				}
				RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure.INT_QUERY_ERROR_RESP objRES_INT_QUERY_ERROR_RESP = new RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure.INT_QUERY_ERROR_RESP();
				objRES_INT_QUERY_ERROR_RESP = RaldeVia.BRAVERELComponentLayer.InterLib.StructureFactory<RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure.INT_QUERY_ERROR_RESP>.GetStructure(pRelayDataReceived);
				objRES_INT_QUERY_ERROR_RESP.Twiddle();
				if (objRES_INT_QUERY_ERROR_RESP.IntTcode == -6615)
				{
					mnNoofResp = mnNoofResp + 1;
					lblErrorMsg.Text = "Error id:" + objRES_INT_QUERY_ERROR_RESP.IntRespHeader.ErrorId.ToString();
					if (objRES_INT_QUERY_ERROR_RESP.IntRespHeader.TimeStamp == 71)
					{
						// Response for Gainers
						errMsg = errMsg + " GAINERS ";
						// Rows.Clear removes the rows, so the count is set back to ten for the
						// next reply.
						fpTopGainers_Sheet.Rows.Clear();
						fpTopGainers_Sheet.Rows.Count = 10;

					}
					else if (objRES_INT_QUERY_ERROR_RESP.IntRespHeader.TimeStamp == 76)
					{
						// Response for Losers
						errMsg = errMsg + " LOSERS ";
						fpTopLosers_Sheet.Rows.Clear();
						fpTopLosers_Sheet.Rows.Count = 10;

					}
					// The LTP criteria (index 0 or 1) expect two replies, so reporting waits for
					// the second. The other criteria report on the first. Both paths reset the
					// counter and the collected message.
					if ((cboCriteria.SelectedIndex < TRDVALUEINDEX && mnNoofResp == 2))
					{
						lblErrorMsg.Text = "";
						// An empty errMsg means neither reply was recognised as gainers or losers,
						// so the generic message is used. Otherwise the box names the sides
						// collected, such as GAINERS and LOSERS.
						if (errMsg == string.Empty)
						{
							ShowErrorMessage(1);
						}
						else
						{
							MiraVex.clsBALCommon.gobjclsFunction.MessageBoxShow("Data Not Found for " + errMsg, MessageBoxButtons.OK, MessageBoxIcon.Information);
						}

						mnNoofResp = 0;
						errMsg = "";

					}
					else if ((cboCriteria.SelectedIndex >= TRDVALUEINDEX && mnNoofResp == 1))
					{
						lblErrorMsg.Text = "";
						ShowErrorMessage(1);
						mnNoofResp = 0;
						errMsg = "";
					}
					// Controls are enabled again after every counted error reply, even when a
					// second reply is still expected.
					EnableDisableFormControl(true);
				}
			}
			catch (Exception ex)
			{
				MiraVex.clsBALCommon.gobjclsFunction.LogInformation(MiraVex.clsConstantsEnums.EnumLogFOR.Application, "frmTopGainersLosers", "InitializeResources", ex, string.Empty, MiraVex.clsConstantsEnums.EnumCriticality.Critical, MiraVex.clsConstantsEnums.EnumRespOutputColor.Red, string.Empty, MiraVex.clsConstantsEnums.EnumRequestType.Unknown);
			}
		}

		/// <summary>
		/// Leaves report mode, clears the grid text, encodes the selections and sends the request.
		/// Only if sending returns true does it show waiting text, disable controls, reset the
		/// arrival flags and reveal the grids the criterion needs.
		/// </summary>
		private void btnShow_Click(object sender, System.EventArgs e)
		{
			try
			{
				lbPrint = false;
				InitializeSpread();
				// FUTCOM and AUCSO both map to F, and OPTFUT maps to O. Text matching none of
				// these leaves the previous code in msInstrumet.
				if (cboInst.Text == "EQUITY")
				{
					msInstrumet = "E";
				}
				else if (cboInst.Text == "FUTURES")
				{
					msInstrumet = "F";
				}
				else if (cboInst.Text == "OPTIONS")
				{
					msInstrumet = "O";
				}
				else if ((cboInst.Text == "FUTCOM"))
				{
					msInstrumet = "F";
				}
				else if ((cboInst.Text == "AUCSO"))
				{
					msInstrumet = "F";
				}
				else if ((cboInst.Text == "OPTFUT"))
				{
					msInstrumet = "O";
				}
				else if (cboInst.Text == "ALL")
				{
					msInstrumet = "A";
				}

				msExchId = cboExch.Text;

				if (cboCriteria.SelectedIndex == LTPPCHGINDEX)
				{
					msCriteria = "P";
				}
				else if (cboCriteria.SelectedIndex == LTPABSINDEX)
				{
					msCriteria = "A";
				}
				else if (cboCriteria.SelectedIndex == TRDVALUEINDEX)
				{
					msCriteria = "V";
				}
				else if (cboCriteria.SelectedIndex == TRDVOLUMEPCHGINDEX)
				{
					msCriteria = "R";
				}
				else if (cboCriteria.SelectedIndex == TRDVOLUMEABSINDEX)
				{
					msCriteria = "Q";
				}
				else if (cboCriteria.SelectedIndex == OPENINTERESTINDEX)
				{
					msCriteria = "O";
				}

                // An empty cutoff sends 0. Otherwise the text is converted, and a non-numeric
                // value throws into the catch below before anything is sent.
                mdblCutoff = (txtCutoffVal.Text == "") ? 0 : Convert.ToDouble(txtCutoffVal.Text);

				// The instrument code, not the segment button, selects equity. After that come
				// currency, then commodity, with derivative as the fallback, each sending its own
				// segment letter.
				if (msInstrumet == "E")
				{
					lsDrvEqFile = "EQ";
					if (SendTop_Losers_Gainers_Req(msExchId, msInstrumet, msCriteria, mdblCutoff, "E"))
					{
						lblErrorMsg.Text = "Waiting For Response....";
						EnableDisableFormControl(false);
						lbGainersRespReceived = false;
						lbLosersRespReceived = false;
						lsRepSegment = "E";
						// Single-list criteria show only the gainers grid and mark losers as
						// already received, so the first reply completes the request. Equity never
						// offers Open Interest, so O is not tested here.
						if (msCriteria == "V" || msCriteria == "Q" || msCriteria == "R")
						{
							SpreadGainerVisible();
							lbLosersRespReceived = true;
						}
						else
						{
							SpreadGainerLoserVisible();
						}
					}
				}
				else if (rdoCurrency.Checked == true)
				{
					lsDrvEqFile = "CDX";
					if (SendTop_Losers_Gainers_Req(msExchId, msInstrumet, msCriteria, mdblCutoff, "F"))
					{
						lblErrorMsg.Text = "Waiting For Response....";
						EnableDisableFormControl(false);

						lbGainersRespReceived = false;
						lbLosersRespReceived = false;
						lsRepSegment = "F";
						if (msCriteria == "V" || msCriteria == "Q" || msCriteria == "R" || msCriteria == "O")
						{
							SpreadGainerVisible();
							lbLosersRespReceived = true;
						}
						else
						{
							SpreadGainerLoserVisible();
						}
					}
				}
				else if (rdoCmd.Checked == true)
				{
					lsDrvEqFile = "CMD";
					if (SendTop_Losers_Gainers_Req(msExchId, msInstrumet, msCriteria, mdblCutoff, "G"))
					{
						lblErrorMsg.Text = "Waiting For Response....";
						EnableDisableFormControl(false);

						lbGainersRespReceived = false;
						lbLosersRespReceived = false;
						lsRepSegment = "G";
						if (msCriteria == "V" || msCriteria == "Q" || msCriteria == "R" || msCriteria == "O")
						{
							SpreadGainerVisible();
							lbLosersRespReceived = true;
						}
						else
						{
							SpreadGainerLoserVisible();
						}
					}
				}
				else
				{
					lsDrvEqFile = "DRV";
					if (SendTop_Losers_Gainers_Req(msExchId, msInstrumet, msCriteria, mdblCutoff, "D"))
					{
						lblErrorMsg.Text = "Waiting For Response....";
						EnableDisableFormControl(false);

						lbGainersRespReceived = false;
						lbLosersRespReceived = false;
						lsRepSegment = "D";
						if (msCriteria == "V" || msCriteria == "Q" || msCriteria == "R" || msCriteria == "O")
						{
							SpreadGainerVisible();
							lbLosersRespReceived = true;
						}
						else
						{
							SpreadGainerLoserVisible();
						}
					}
				}
				// The error counter and collected message are reset after sending, ready for this
				// request's error replies.
				mnNoofResp = 0;
				errMsg = "";
			}
			catch (Exception ex)
			{
				MiraVex.clsBALCommon.gobjclsFunction.LogInformation(MiraVex.clsConstantsEnums.EnumLogFOR.Application, "frmTopGainersLosers", "InitializeResources", ex, string.Empty, MiraVex.clsConstantsEnums.EnumCriticality.Critical, MiraVex.clsConstantsEnums.EnumRespOutputColor.Red, string.Empty, MiraVex.clsConstantsEnums.EnumRequestType.Unknown);
			}
		}

		/// <summary>
		/// Builds the top-ten request, serializes it and hands it to the main MDI form for sending.
		/// The header carries the transaction code the error handler matches, the marshalled size
		/// as length, the exchange padded to six characters (NSE becomes "NSE   "), the login id,
		/// the user type and the one-letter segment. The body carries the instrument, criterion and
		/// cutoff.
		/// </summary>
		private bool SendTop_Losers_Gainers_Req(string Exch, string Instrument, string Criteria, double CutoffVal, string SendSeg)
		{
			bool bResult = false;
			try
			{
				byte[] arrbyteDataToSend = null;
				RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure.TOP_LOSERS_GAINERS_REQ objtopGainLoss = new RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure.TOP_LOSERS_GAINERS_REQ();

				objtopGainLoss.intReqHeader.SeqNo = 0;
				objtopGainLoss.intReqHeader.InternalTransCode = -6615;
				// The length is the marshalled size of the structure, taken before Twiddle and
				// serialization.
				objtopGainLoss.intReqHeader.MsgLength = Convert.ToInt16(System.Runtime.InteropServices.Marshal.SizeOf(objtopGainLoss));
				objtopGainLoss.intReqHeader.ExcgId = Exch.PadRight(6).ToCharArray();
				// Convert.ToInt32 throws if the login id is not numeric, and that exception is
				// rethrown below.
				objtopGainLoss.intReqHeader.UserIdOrLogPktId = Convert.ToInt32(MiraVex.clsBALCommon.gobjclsVariable.LoginID);
				objtopGainLoss.intReqHeader.UserTypeOrLogInfoType = MiraVex.clsBALCommon.gobjclsLogin.UserType.ToString().PadRight(1).ToCharArray();
				objtopGainLoss.intReqHeader.Segment = SendSeg.PadRight(1).ToCharArray();
				objtopGainLoss.InstrumentType = Instrument.PadRight(1).ToCharArray();
				objtopGainLoss.RequestType = Criteria.PadRight(1).ToCharArray();
				objtopGainLoss.BaseValue = CutoffVal;
				// Twiddle is applied just before serialization, matching the call made on received
				// structures.
				objtopGainLoss.Twiddle();
				arrbyteDataToSend = MiraVex.clsBALCommon.RawSerialize(objtopGainLoss);
				clsMain.gobjFrmMdi.SendDataToOrs(arrbyteDataToSend);
				bResult = true;
			}
			catch (Exception ex)
			{
				bResult = false;
				// Errors are rethrown, so callers never receive false. Their own catch blocks log
				// the failure instead.
				throw ex;
			}

			return bResult;
		}

		/// <summary>
		/// Enables or disables the three selection groups and Show together. The Generate button is
		/// hidden and disabled in both cases.
		/// </summary>
		private void EnableDisableFormControl(bool truefalse)
		{
			gbSegment.Enabled = truefalse;
			gbExchInstr.Enabled = truefalse;
			gbOptions.Enabled = truefalse;
			btnShow.Enabled = truefalse;
			btnGenerateReport.Visible = false;
			btnGenerateReport.Enabled = false;
		}

		/// <summary>
		/// Single-list layout: gainers grid only, at medium height.
		/// </summary>
		private void SpreadGainerVisible()
		{
			try
			{
				gbTopGainers.Visible = true;
				gbTopLosers.Visible = false;
				this.Height = MEDIUM_HEIGHT;

			}
			catch (Exception ex)
			{
				MiraVex.clsBALCommon.gobjclsFunction.LogInformation(MiraVex.clsConstantsEnums.EnumLogFOR.Application, "frmTopGainersLosers", "InitializeResources", ex, string.Empty, MiraVex.clsConstantsEnums.EnumCriticality.Critical, MiraVex.clsConstantsEnums.EnumRespOutputColor.Red, string.Empty, MiraVex.clsConstantsEnums.EnumRequestType.Unknown);
			}
		}

		/// <summary>
		/// Both grids at full height, for the LTP criteria.
		/// </summary>
		private void SpreadGainerLoserVisible()
		{
			try
			{
				gbTopGainers.Visible = true;
				gbTopLosers.Visible = true;
				this.Height = INCREASED_HEIGHT;
			}
			catch (Exception ex)
			{
				MiraVex.clsBALCommon.gobjclsFunction.LogInformation(MiraVex.clsConstantsEnums.EnumLogFOR.Application, "frmTopGainersLosers", "InitializeResources", ex, string.Empty, MiraVex.clsConstantsEnums.EnumCriticality.Critical, MiraVex.clsConstantsEnums.EnumRespOutputColor.Red, string.Empty, MiraVex.clsConstantsEnums.EnumRequestType.Unknown);
			}
		}


		/// <summary>
		/// Shows one of four fixed not-found messages. Any other id shows nothing.
		/// </summary>
		private void ShowErrorMessage(int ErrorId)
		{
			switch (ErrorId)
			{
				case 1:
					MiraVex.clsBALCommon.gobjclsFunction.MessageBoxShow("Data Not Found, Please Contact System Administrator", MessageBoxButtons.OK, MessageBoxIcon.Information);
					break;
				case 2:
					MiraVex.clsBALCommon.gobjclsFunction.MessageBoxShow("Data Not Found For Top Ten Losers, Please Contact System Administrator", MessageBoxButtons.OK, MessageBoxIcon.Information);
					break;
				case 3:
					MiraVex.clsBALCommon.gobjclsFunction.MessageBoxShow("Data Not Found For Top Ten Gainers, Please Contact System Administrator", MessageBoxButtons.OK, MessageBoxIcon.Information);
					break;
				case 4:
					MiraVex.clsBALCommon.gobjclsFunction.MessageBoxShow("Data Not Found in LDB, Please Contact System Administrator", MessageBoxButtons.OK, MessageBoxIcon.Information);
					break;
			}
		}

		/// <summary>
		/// Clears cell text across every row and column of both sheets. Row count, labels and
		/// column visibility are kept.
		/// </summary>
		private void InitializeSpread()
		{
			fpTopGainers_Sheet.Cells[0, 0, fpTopGainers_Sheet.RowCount - 1, fpTopGainers_Sheet.ColumnCount - 1].ResetText();
			fpTopLosers_Sheet.Cells[0, 0, fpTopLosers_Sheet.RowCount - 1, fpTopLosers_Sheet.ColumnCount - 1].ResetText();
		}

		/// <summary>
		/// Report request. Sets report mode, builds the file tag and name, sizes the packet array,
		/// resets the packet index and sends the request. The reply handler gathers the packets
		/// that come back.
		/// </summary>
		private void btnPrint_Click(object sender, System.EventArgs e)
		{
			try
			{
				lbPrint = true;

				if (rdoEquity.Checked == true)
				{
					lsDrvEqFile = "EQ";
				}
				else if (rdoCurrency.Checked == true)
				{
					lsDrvEqFile = "CDX";
				}
				else
				{
					lsDrvEqFile = "DRV";
				}

				msExchId = cboExch.Text;



				if (cboCriteria.SelectedIndex == LTPPCHGINDEX)
				{
					msCriteria = "P";
					// The file name is "TOP 10", the segment tag, a criterion label and the date
					// text, for example "TOP 10 EQ Value" followed by the date.
					lsRepFileName = "TOP 10 " + lsDrvEqFile + " Mkt Price PrcntChng " + DateTime.Now.ToString("dd/mmm/yyyy");
				}
				else if (cboCriteria.SelectedIndex == LTPABSINDEX)
				{
					msCriteria = "A";
					lsRepFileName = "TOP 10 " + lsDrvEqFile + " NetChng " + DateTime.Now.ToString("dd/mmm/yyyy");
				}
				else if (cboCriteria.SelectedIndex == TRDVALUEINDEX)
				{
					msCriteria = "V";
					lsRepFileName = "TOP 10 " + lsDrvEqFile + " Value " + DateTime.Now.ToString("dd/mmm/yyyy");
				}
				else if (cboCriteria.SelectedIndex == TRDVOLUMEPCHGINDEX)
				{
					msCriteria = "R";
					lsRepFileName = "TOP 10 " + lsDrvEqFile + " Volume %Chg " + DateTime.Now.ToString("dd/mmm/yyyy");
				}
				else if (cboCriteria.SelectedIndex == TRDVOLUMEABSINDEX)
				{
					msCriteria = "Q";
					lsRepFileName = "TOP 10 " + lsDrvEqFile + " Volume Net Change " + DateTime.Now.ToString("dd/mmm/yyyy");
				}
				else if (cboCriteria.SelectedIndex == OPENINTERESTINDEX)
				{
					msCriteria = "O";
					lsRepFileName = "TOP 10 " + lsDrvEqFile + " Open Interest " + DateTime.Now.ToString("dd/mmm/yyyy");
				}
				mdblCutoff = (txtCutoffVal.Text == "") ? 0 : Convert.ToDouble(txtCutoffVal.Text);

				// One slot for single-list criteria and two for the LTP criteria. The array size
				// decides whether the reply handler builds the report after the first packet or
				// the second.
				if (msCriteria == "V" || msCriteria == "Q" || msCriteria == "R" || msCriteria == "O")
				{
					REP_TOP_TEN_L_G = new RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure.TOP_LOSERS_GAINERS_RESP[1];
				}
				else
				{
					REP_TOP_TEN_L_G = new RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure.TOP_LOSERS_GAINERS_RESP[2];
				}

				lnNoOfPkt = 0;
				if (cboInst.Text == "EQUITY")
				{
					msInstrumet = "E";
				}
				else if (cboInst.Text == "FUTURES")
				{
					msInstrumet = "F";
				}
				else if (cboInst.Text == "OPTIONS")
				{
					msInstrumet = "O";
				}
				else if (cboInst.Text == "ALL")
				{
					msInstrumet = "A";
				}

				lblErrorMsg.Text = "Waiting for Response......";

				if (msInstrumet == "E")
				{
					SendTop_Losers_Gainers_Req(msExchId, msInstrumet, msCriteria, mdblCutoff, "E");
				}
				else if (rdoCurrency.Checked == true)
				{
					SendTop_Losers_Gainers_Req(msExchId, msInstrumet, msCriteria, mdblCutoff, "F");
				}
				else
				{
					SendTop_Losers_Gainers_Req(msExchId, msInstrumet, msCriteria, mdblCutoff, "D");
				}
				// Reached only when sending did not throw. A throw skips this line and is logged
				// below.
				EnableDisableFormControl(false);
			}
			catch (Exception ex)
			{
				MiraVex.clsBALCommon.gobjclsFunction.LogInformation(MiraVex.clsConstantsEnums.EnumLogFOR.Application, "frmTopGainersLosers", "InitializeResources", ex, string.Empty, MiraVex.clsConstantsEnums.EnumCriticality.Critical, MiraVex.clsConstantsEnums.EnumRespOutputColor.Red, string.Empty, MiraVex.clsConstantsEnums.EnumRequestType.Unknown);
			}
		}

		/// <summary>
		/// Builds the report heading and tab-separated column header from the criterion code. It
		/// converts the first packet and then the second into text rows with GetTop10DataString,
		/// and passes both texts with presence flags to GenerateReport. The heading gets "(Equity)"
		/// when the Equity button is checked and "(Derivative)" for any other segment.
		/// </summary>
		private void DisplayTopGainLoss(RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure.TOP_LOSERS_GAINERS_RESP[] topGainLoss, string lsCriteria, string lsPrint)
		{
			try
			{
				string strHead;
				string strColHead1;
				string strColHead2;
				bool bFile1Exists = false, bFile2Exists = false;
				string strGainers = string.Empty;
				string strLosers = string.Empty;

				if ((lsCriteria == "V"))
				{
					strHead = "Top Traded Scrips Traded Value Wise";
					strColHead1 = "Value";
					strColHead2 = "Change";
				}
				else if ((lsCriteria == "Q"))
				{
					strHead = "Top Traded Scrips %age Change in Volume Wise";
					strColHead1 = "Volume";
					strColHead2 = "Change";
				}
				else if ((lsCriteria == "R"))
				{
					strHead = "Top Traded Scrips Net Change in Traded Volume Wise";
					strColHead1 = "Volume";
					strColHead2 = "%Change";
				}
				else if ((lsCriteria == "P"))
				{
					strHead = "Top Gainers / Losers  %age change in Market Price Wise";
					strColHead1 = "Volume";
					strColHead2 = "%Change";
				}
				else if ((lsCriteria == "A"))
				{
					strHead = "Top Gainers / Losers Net Change in Market Price Wise";
					strColHead1 = "Volume";
					strColHead2 = "Change";
				}
				else
				{
					strHead = "Top Traded Scripts  Open Interest Wise";
					strColHead1 = "Volume";
					strColHead2 = "%Change";
				}
				if (rdoEquity.Checked)
				{
					strHead = strHead + " (Equity)";
				}
				else
				{
					strHead = strHead + " (Derivative)";
				}
				// The column header order matches the row text built by GetTop10DataString.
				// No.Lots is appended only for Open Interest.
				string strColHead = "Instrument\tSymbol\tExpiry Date\tStrike Price\tOT\tLTP\tHigh\tLow\tOpen\tClose Price\tATP\t " + strColHead1 + "\t " + strColHead2 + "\tOpen Interest";
				if (lsCriteria == "O")
				{
					strColHead = strColHead + "\tNo.Lots";
				}

				// Presence flags. The first list counts for P, A and O, and the second only for P
				// and A. Either flag is cleared when its text comes back null or empty.
				if (!(lsCriteria == "V") && !(lsCriteria == "Q") && !(lsCriteria == "R"))
				{
					bFile1Exists = true;
					bFile2Exists = false;
				}

				// topGainLoss[0] is whichever packet arrived first. Its reply type is passed along
				// so the gainer and loser skip rules apply.
				System.Text.StringBuilder sb = GetTop10DataString(topGainLoss[0].TopTen, MiraVex.clsBALCommon.gobjclsFunction.getString(topGainLoss[0].MsgType));
				if ((sb != null) && (sb.ToString() != string.Empty))
				{
					strGainers = strColHead + "\n" + sb.ToString();
				}
				else
				{
					bFile1Exists = false;
				}
				if (!(lsCriteria == "V") && !(lsCriteria == "Q") && !(lsCriteria == "R") && !(lsCriteria == "O"))
				{
					bFile2Exists = true;
				}
				sb = GetTop10DataString(topGainLoss[1].TopTen, MiraVex.clsBALCommon.gobjclsFunction.getString(topGainLoss[1].MsgType));
				if ((sb != null) && (sb.ToString() != string.Empty))
				{
					strLosers = strColHead + "\n" + sb.ToString();
				}
				else
				{
					bFile2Exists = false;
				}

				GenerateReport(strHead, bFile1Exists, strGainers, bFile2Exists, strLosers);
				lblErrorMsg.Text = "Reports Generated";
			}
			catch (Exception ex)
			{
				MiraVex.clsBALCommon.gobjclsFunction.LogInformation(MiraVex.clsConstantsEnums.EnumLogFOR.Application, "frmTopGainersLosers", "InitializeResources", ex, string.Empty, MiraVex.clsConstantsEnums.EnumCriticality.Critical, MiraVex.clsConstantsEnums.EnumRespOutputColor.Red, string.Empty, MiraVex.clsConstantsEnums.EnumRequestType.Unknown);
			}
		}
		/// <summary>
		/// Turns up to ten reply entries into tab-separated lines, one per kept entry, each ending
		/// in a newline. The skip rules match the grid path. Equity rows use the security id as the
		/// symbol with NA fields, while other rows come from the security master. Returns null as
		/// soon as a master lookup finds no row, after enabling the controls again and showing the
		/// LDB message.
		/// </summary>
		private System.Text.StringBuilder GetTop10DataString(RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure.SUB_LOSERS_GAINERS[] topTenGainLoss, string LoserGainer)
		{
			string lsInstrument;
			string lsSymbol;
			string lsExpiryDate;
			string lsStrikePrice;
			string lsOptType;
			string lsPrice;
			DataTable miDataTable;
			string lsQuery;
			double value = 0;
			double totalTurnOverOfPrevDay;

			double percentCng = 0;
			int instrumentLot = 0;
			double nummberOfLot;
			System.Text.StringBuilder sbr = new System.Text.StringBuilder();

			try
			{
				for (int i = 0; i <= 9; i++)
				{
					if ((LoserGainer == "G" && (cboCriteria.SelectedIndex == LTPABSINDEX || cboCriteria.SelectedIndex == LTPPCHGINDEX) && topTenGainLoss[i].LastTradedPrice - topTenGainLoss[i].ClosingPrice < 0))
					{
						continue;
					}
					else if ((LoserGainer == "L" && (cboCriteria.SelectedIndex == LTPPCHGINDEX || cboCriteria.SelectedIndex == LTPABSINDEX) && topTenGainLoss[i].LastTradedPrice - topTenGainLoss[i].ClosingPrice > 0))
					{
						continue;
					}
					else if ((MiraVex.clsBALCommon.gobjclsFunction.getString(topTenGainLoss[i].SecurityId) == string.Empty))
					{
						continue;
					}

					// Equity rows need no lookup. NA fills expiry, strike and option type.
					if ((lsRepSegment == "E"))
					{
						lsInstrument = "EQUITY";
						lsSymbol = MiraVex.clsBALCommon.gobjclsFunction.getString(topTenGainLoss[i].SecurityId);
						lsExpiryDate = "NA";
						lsOptType = "NA";
						lsStrikePrice = "NA";
					}
					else
					{
						lsSymbol = MiraVex.clsBALCommon.gobjclsFunction.getString(topTenGainLoss[i].SecurityId);
						lsQuery = " select instrument_name,symbol,expiry_date,strike_price,option_type,MKT_LOT from security_exch_map " + " where sem_smst_security_id = @SecurityId and sem_exm_exch_id = @ExchId";
						object[] lobjSecParam = { lsSymbol, msExchId.Trim() };
						miDataTable = MiraVex.clsBALCommon.gobjSqlLiteDB.ExecuteReaderMasters("frmTopGainersLosersRepSecExchMap", lsQuery, ref lobjSecParam);
						if (miDataTable.Rows.Count == 0)
						{
							EnableDisableFormControl(true);
							ShowErrorMessage(4);
							return null;
						}

						lsInstrument = miDataTable.Rows[0]["instrument_name"].ToString();
						lsSymbol = miDataTable.Rows[0]["symbol"].ToString();
						lsExpiryDate = miDataTable.Rows[0]["expiry_date"].ToString();
						instrumentLot = Convert.ToInt32(miDataTable.Rows[0]["MKT_LOT"]);
						// Futures get NA for option type and strike. All others take the master's
						// option type and a strike formatted like the prices.
						if ((MiraVex.clsBALCommon.gobjclsVariable.coll_FUTURES[lsInstrument.Trim()]))
						{
							lsOptType = "NA";
							lsStrikePrice = "NA";
						}
						else
						{
							lsOptType = miDataTable.Rows[0]["option_type"].ToString();
							lsStrikePrice = MiraVex.clsBALCommon.gobjclsFunction.Moneyformat(miDataTable.Rows[0]["strike_price"].ToString(), mintDecimalCount);
						}
					}
					sbr.Append(lsInstrument + "\t" + lsSymbol + "\t" + lsExpiryDate + "\t" + lsStrikePrice + "\t" + lsOptType + "\t");
					lsPrice = MiraVex.clsBALCommon.gobjclsFunction.Moneyformat(topTenGainLoss[i].LastTradedPrice.ToString(), mintDecimalCount);
					sbr.Append(lsPrice + "\t");
					lsPrice = MiraVex.clsBALCommon.gobjclsFunction.Moneyformat(topTenGainLoss[i].HighPrice.ToString(), mintDecimalCount);
					sbr.Append(lsPrice + "\t");
					lsPrice = MiraVex.clsBALCommon.gobjclsFunction.Moneyformat(topTenGainLoss[i].LowPrice.ToString(), mintDecimalCount);
					sbr.Append(lsPrice + "\t");
					lsPrice = MiraVex.clsBALCommon.gobjclsFunction.Moneyformat(topTenGainLoss[i].OpeningPrice.ToString(), mintDecimalCount);
					sbr.Append(lsPrice + "\t");
					lsPrice = MiraVex.clsBALCommon.gobjclsFunction.Moneyformat(topTenGainLoss[i].ClosingPrice.ToString(), mintDecimalCount);
					sbr.Append(lsPrice + "\t");
					lsPrice = MiraVex.clsBALCommon.gobjclsFunction.Moneyformat(topTenGainLoss[i].AvgTradePrice.ToString(), mintDecimalCount);
					sbr.Append(lsPrice + "\t");
					if ((cboCriteria.SelectedIndex == TRDVALUEINDEX))
					{
						value = topTenGainLoss[i].VolTradedToday * topTenGainLoss[i].AvgTradePrice;
					}
					else
					{
						value = topTenGainLoss[i].VolTradedToday;
					}
					sbr.Append(value.ToString() + "\t");
					// A zero or negative close writes a No Close Price marker and none of the
					// change formulas run for that row. Otherwise the change uses the same
					// formulas as the grid, so an LTP of 105 over a close of 100 gives 5.
					if ((topTenGainLoss[i].ClosingPrice <= 0))
					{
						sbr.Append("No Close Price" + "\t");
					}
					else if ((cboCriteria.SelectedIndex == LTPABSINDEX))
					{
						percentCng = (topTenGainLoss[i].LastTradedPrice - topTenGainLoss[i].ClosingPrice);
					}
					else if ((cboCriteria.SelectedIndex == TRDVOLUMEPCHGINDEX))
					{
						percentCng = ((topTenGainLoss[i].VolTradedToday - topTenGainLoss[i].VolTradedYesterday) / topTenGainLoss[i].VolTradedYesterday) * 100;
					}
					else if ((cboCriteria.SelectedIndex == TRDVOLUMEABSINDEX))
					{
						percentCng = (topTenGainLoss[i].VolTradedToday - topTenGainLoss[i].VolTradedYesterday);
					}
					else if ((cboCriteria.SelectedIndex == TRDVALUEINDEX))
					{
						totalTurnOverOfPrevDay = topTenGainLoss[i].TotalTradeValueYesterday;
						percentCng = (((topTenGainLoss[i].VolTradedToday * topTenGainLoss[i].AvgTradePrice) - totalTurnOverOfPrevDay) / totalTurnOverOfPrevDay) * 100;
					}
					else
					{
						percentCng = ((topTenGainLoss[i].LastTradedPrice - topTenGainLoss[i].ClosingPrice) * 100) / topTenGainLoss[i].ClosingPrice;
					}
					sbr.Append(MiraVex.clsBALCommon.gobjclsFunction.Moneyformat(percentCng.ToString(), mintDecimalCount) + "\t");
					// Equity rows write NA for open interest. Other rows write the open interest
					// from the reply.
					if ((lsRepSegment == "E"))
					{
						#region " equity  "
						sbr.Append("NA");
						#endregion
					}
					else
					{
						#region " Derivative"
						sbr.Append(Convert.ToString(topTenGainLoss[i].OPENINTEREST));
						#endregion
					}
					// Open Interest adds a lot-count column: open interest divided by the master's
					// market lot, so 5000 / 250 gives 20.
					if ((cboCriteria.SelectedIndex == OPENINTERESTINDEX))
					{
						nummberOfLot = topTenGainLoss[i].OPENINTEREST / instrumentLot;
						sbr.Append("\t" + nummberOfLot.ToString());
					}
					sbr.Append("\n");
				}
			}
			catch (Exception ex)
			{
				MiraVex.clsBALCommon.gobjclsFunction.LogInformation(MiraVex.clsConstantsEnums.EnumLogFOR.Application, "frmTopGainersLosers", "InitializeResources", ex, string.Empty, MiraVex.clsConstantsEnums.EnumCriticality.Critical, MiraVex.clsConstantsEnums.EnumRespOutputColor.Red, string.Empty, MiraVex.clsConstantsEnums.EnumRequestType.Unknown);
			}
			// If an exception is caught, the text built so far is still returned.
			return sbr;
		}

		/// <summary>
		/// Builds the report path from the default directory, the TWS/Reports folder and the fixed
		/// name Top10GainerLosers. Errors are logged.
		/// </summary>
		private void GenerateReport(string sDescription, bool bGainers, string sGainers, bool bLosers, string sLosers)
		{
			try
			{
				object sFileName = "Top10GainerLosers";
				object missingValue = System.Reflection.Missing.Value;

				string Book = string.Empty;

				Book = Convert.ToString(MiraVex.clsBALCommon.gobjclsVariable.DefaultDirectory + "/TWS/Reports/" + sFileName).Trim();
			}
			catch (Exception ex)
			{
				MiraVex.clsBALCommon.gobjclsFunction.LogInformation(MiraVex.clsConstantsEnums.EnumLogFOR.Application, "frmTradesDone", "GenerateReport", ex, "", MiraVex.clsConstantsEnums.EnumCriticality.High, MiraVex.clsConstantsEnums.EnumRespOutputColor.Red, "", MiraVex.clsConstantsEnums.EnumRequestType.Unknown);
			}
		}

		/// <summary>
		/// Commodity segment G with tag CMD. Its criteria list has no Open Interest, because
		/// InitializeCriteria adds it only for D and F.
		/// </summary>
		private void rdoCmd_CheckedChanged(object sender, EventArgs e)
		{
			lsRepSegment = "G";
			lsDrvEqFile = "CMD";
			lblErrorMsg.Text = "";
			InitializeExchInst();
			InitializeCriteria();
			InitializeSpread();
		}
		#endregion
	}
}
