#pragma warning disable 1591

namespace EvtaNo.BNCSUI
{
	partial class frmFixDirect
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

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.fpDetails = new FarPoint.Win.Spread.FpSpread();
			this.fpDetails_Sheet1 = new FarPoint.Win.Spread.SheetView();
			this.lblExch = new System.Windows.Forms.Label();
			this.cboExch = new System.Windows.Forms.ComboBox();
			this.lblStatus = new System.Windows.Forms.Label();
			this.cboStatus = new System.Windows.Forms.ComboBox();
			this.grpId = new System.Windows.Forms.GroupBox();
			this.btnClose = new System.Windows.Forms.Button();
			this.btnOrderCancel = new System.Windows.Forms.Button();
			this.btnRefresh = new System.Windows.Forms.Button();
			this.grpOrderSource = new System.Windows.Forms.GroupBox();
			this.rdoAll = new System.Windows.Forms.RadioButton();
			this.rdoDSA = new System.Windows.Forms.RadioButton();
			this.rdoDealerAlgo = new System.Windows.Forms.RadioButton();
			this.rdoClientDMA = new System.Windows.Forms.RadioButton();
			this.grpSegment = new System.Windows.Forms.GroupBox();
			this.rdoEquity = new System.Windows.Forms.RadioButton();
			this.grpSummary = new System.Windows.Forms.GroupBox();
			this.lblErrMsg = new System.Windows.Forms.Label();
			this.txtTransit = new System.Windows.Forms.TextBox();
			this.txtRejected = new System.Windows.Forms.TextBox();
			this.txtCancelled = new System.Windows.Forms.TextBox();
			this.txtFullyTraded = new System.Windows.Forms.TextBox();
			this.txtSentFullToExch = new System.Windows.Forms.TextBox();
			this.lblTransit = new System.Windows.Forms.Label();
			this.lblRejected = new System.Windows.Forms.Label();
			this.lblCancelled = new System.Windows.Forms.Label();
			this.lblFullyTraded = new System.Windows.Forms.Label();
			this.lbSentFullToExch = new System.Windows.Forms.Label();
			this.Tmr_refresh = new System.Windows.Forms.Timer(this.components);
			((System.ComponentModel.ISupportInitialize)(this.fpDetails)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.fpDetails_Sheet1)).BeginInit();
			this.grpId.SuspendLayout();
			this.grpOrderSource.SuspendLayout();
			this.grpSegment.SuspendLayout();
			this.grpSummary.SuspendLayout();
			this.SuspendLayout();
			// 
			// fpDetails
			// 
			this.fpDetails.AccessibleDescription = TraderWorkstation.Resources.rsPelvaTec.frmSystemMessages_Action;
			this.fpDetails.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.fpDetails.Location = new System.Drawing.Point(3, 49);
			this.fpDetails.Name = "fpDetails";
			this.fpDetails.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] {
            this.fpDetails_Sheet1});
			this.fpDetails.Size = new System.Drawing.Size(891, 127);
			this.fpDetails.TabIndex = 1;
			// 
			// fpDetails_Sheet1
			// 
			this.fpDetails_Sheet1.Reset();
			this.fpDetails_Sheet1.SheetName = "Sheet1";
			this.fpDetails_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.R1C1;
			this.fpDetails_Sheet1.RowHeader.Columns.Default.Resizable = false;
			this.fpDetails_Sheet1.Rows.Default.Height = 18F;
			this.fpDetails_Sheet1.VisualStyles = FarPoint.Win.VisualStyles.Off;
			this.fpDetails_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.A1;
			// 
			// lblExch
			// 
			this.lblExch.AutoSize = true;
			this.lblExch.Location = new System.Drawing.Point(6, 9);
			this.lblExch.Name = "lblExch";
			this.lblExch.Size = new System.Drawing.Size(62, 13);
			this.lblExch.TabIndex = 0;
			this.lblExch.Text = "Exchange";
			// 
			// cboExch
			// 
			this.cboExch.FormattingEnabled = true;
			this.cboExch.Location = new System.Drawing.Point(9, 24);
			this.cboExch.Name = "cboExch";
			this.cboExch.Size = new System.Drawing.Size(59, 21);
			this.cboExch.TabIndex = 1;
			this.cboExch.Text = "cboExch";
			// 
			// lblStatus
			// 
			this.lblStatus.AutoSize = true;
			this.lblStatus.Location = new System.Drawing.Point(74, 9);
			this.lblStatus.Name = "lblStatus";
			this.lblStatus.Size = new System.Drawing.Size(43, 13);
			this.lblStatus.TabIndex = 2;
			this.lblStatus.Text = "Status";
			// 
			// cboStatus
			// 
			this.cboStatus.FormattingEnabled = true;
			this.cboStatus.Location = new System.Drawing.Point(77, 24);
			this.cboStatus.Name = "cboStatus";
			this.cboStatus.Size = new System.Drawing.Size(95, 21);
			this.cboStatus.TabIndex = 3;
			this.cboStatus.Text = "cboStatus";
			// 
			// grpId
			// 
			this.grpId.Controls.Add(this.btnClose);
			this.grpId.Controls.Add(this.btnOrderCancel);
			this.grpId.Controls.Add(this.btnRefresh);
			this.grpId.Controls.Add(this.grpOrderSource);
			this.grpId.Controls.Add(this.grpSegment);
			this.grpId.Controls.Add(this.cboStatus);
			this.grpId.Controls.Add(this.cboExch);
			this.grpId.Controls.Add(this.lblExch);
			this.grpId.Controls.Add(this.lblStatus);
			this.grpId.Location = new System.Drawing.Point(3, -5);
			this.grpId.Name = "grpId";
			this.grpId.Size = new System.Drawing.Size(892, 53);
			this.grpId.TabIndex = 4;
			this.grpId.TabStop = false;
			// 
			// btnClose
			// 
			this.btnClose.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnClose.Location = new System.Drawing.Point(804, 18);
			this.btnClose.Name = "btnClose";
			this.btnClose.Size = new System.Drawing.Size(76, 23);
			this.btnClose.TabIndex = 8;
			this.btnClose.Text = "Close";
			this.btnClose.UseVisualStyleBackColor = true;
			this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
			// 
			// btnOrderCancel
			// 
			this.btnOrderCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnOrderCancel.Location = new System.Drawing.Point(722, 18);
			this.btnOrderCancel.Name = "btnOrderCancel";
			this.btnOrderCancel.Size = new System.Drawing.Size(76, 23);
			this.btnOrderCancel.TabIndex = 7;
			this.btnOrderCancel.Text = "Order Cancel";
			this.btnOrderCancel.UseVisualStyleBackColor = true;
			// 
			// btnRefresh
			// 
			this.btnRefresh.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnRefresh.Location = new System.Drawing.Point(640, 18);
			this.btnRefresh.Name = "btnRefresh";
			this.btnRefresh.Size = new System.Drawing.Size(76, 23);
			this.btnRefresh.TabIndex = 6;
			this.btnRefresh.Text = "Refresh";
			this.btnRefresh.UseVisualStyleBackColor = true;
			// 
			// grpOrderSource
			// 
			this.grpOrderSource.Controls.Add(this.rdoAll);
			this.grpOrderSource.Controls.Add(this.rdoDSA);
			this.grpOrderSource.Controls.Add(this.rdoDealerAlgo);
			this.grpOrderSource.Controls.Add(this.rdoClientDMA);
			this.grpOrderSource.Location = new System.Drawing.Point(261, 10);
			this.grpOrderSource.Name = "grpOrderSource";
			this.grpOrderSource.Size = new System.Drawing.Size(304, 37);
			this.grpOrderSource.TabIndex = 5;
			this.grpOrderSource.TabStop = false;
			this.grpOrderSource.Text = "Order Source";
			// 
			// rdoAll
			// 
			this.rdoAll.AutoSize = true;
			this.rdoAll.Location = new System.Drawing.Point(254, 15);
			this.rdoAll.Name = "rdoAll";
			this.rdoAll.Size = new System.Drawing.Size(39, 17);
			this.rdoAll.TabIndex = 3;
			this.rdoAll.TabStop = true;
			this.rdoAll.Text = "All";
			this.rdoAll.UseVisualStyleBackColor = true;
			this.rdoAll.CheckedChanged += new System.EventHandler(this.rdoAll_CheckedChanged);
			// 
			// rdoDSA
			// 
			this.rdoDSA.AutoSize = true;
			this.rdoDSA.Location = new System.Drawing.Point(198, 14);
			this.rdoDSA.Name = "rdoDSA";
			this.rdoDSA.Size = new System.Drawing.Size(50, 17);
			this.rdoDSA.TabIndex = 2;
			this.rdoDSA.TabStop = true;
			this.rdoDSA.Text = "DSA";
			this.rdoDSA.UseVisualStyleBackColor = true;
			// 
			// rdoDealerAlgo
			// 
			this.rdoDealerAlgo.AutoSize = true;
			this.rdoDealerAlgo.Location = new System.Drawing.Point(100, 14);
			this.rdoDealerAlgo.Name = "rdoDealerAlgo";
			this.rdoDealerAlgo.Size = new System.Drawing.Size(92, 17);
			this.rdoDealerAlgo.TabIndex = 1;
			this.rdoDealerAlgo.TabStop = true;
			this.rdoDealerAlgo.Text = "Dealer Algo";
			this.rdoDealerAlgo.UseVisualStyleBackColor = true;
			// 
			// rdoClientDMA
			// 
			this.rdoClientDMA.AutoSize = true;
			this.rdoClientDMA.Location = new System.Drawing.Point(6, 14);
			this.rdoClientDMA.Name = "rdoClientDMA";
			this.rdoClientDMA.Size = new System.Drawing.Size(88, 17);
			this.rdoClientDMA.TabIndex = 0;
			this.rdoClientDMA.Text = "Client DMA";
			this.rdoClientDMA.UseVisualStyleBackColor = true;
			this.rdoClientDMA.CheckedChanged += new System.EventHandler(this.rdoClientDMA_CheckedChanged);
			// 
			// grpSegment
			// 
			this.grpSegment.Controls.Add(this.rdoEquity);
			this.grpSegment.Location = new System.Drawing.Point(178, 10);
			this.grpSegment.Name = "grpSegment";
			this.grpSegment.Size = new System.Drawing.Size(77, 37);
			this.grpSegment.TabIndex = 4;
			this.grpSegment.TabStop = false;
			this.grpSegment.Text = "Segment";
			// 
			// rdoEquity
			// 
			this.rdoEquity.AutoSize = true;
			this.rdoEquity.Location = new System.Drawing.Point(7, 14);
			this.rdoEquity.Name = "rdoEquity";
			this.rdoEquity.Size = new System.Drawing.Size(60, 17);
			this.rdoEquity.TabIndex = 0;
			this.rdoEquity.TabStop = true;
			this.rdoEquity.Text = "Equity";
			this.rdoEquity.UseVisualStyleBackColor = true;
			// 
			// grpSummary
			// 
			this.grpSummary.Controls.Add(this.txtTransit);
			this.grpSummary.Controls.Add(this.txtRejected);
			this.grpSummary.Controls.Add(this.txtCancelled);
			this.grpSummary.Controls.Add(this.txtFullyTraded);
			this.grpSummary.Controls.Add(this.txtSentFullToExch);
			this.grpSummary.Controls.Add(this.lblTransit);
			this.grpSummary.Controls.Add(this.lblRejected);
			this.grpSummary.Controls.Add(this.lblCancelled);
			this.grpSummary.Controls.Add(this.lblFullyTraded);
			this.grpSummary.Controls.Add(this.lbSentFullToExch);
			this.grpSummary.Controls.Add(this.lblErrMsg);
			this.grpSummary.Location = new System.Drawing.Point(3, 178);
			this.grpSummary.Name = "grpSummary";
			this.grpSummary.Size = new System.Drawing.Size(892, 59);
			this.grpSummary.TabIndex = 9;
			this.grpSummary.TabStop = false;
			this.grpSummary.Text = "Summary";
			// 
			// lblErrMsg
			// 
			this.lblErrMsg.ForeColor = System.Drawing.Color.Red;
			this.lblErrMsg.Location = new System.Drawing.Point(557, 16);
			this.lblErrMsg.Name = "lblErrMsg";
			this.lblErrMsg.Size = new System.Drawing.Size(328, 37);
			this.lblErrMsg.TabIndex = 11;
			// 
			// txtTransit
			// 
			this.txtTransit.Location = new System.Drawing.Point(443, 32);
			this.txtTransit.Name = "txtTransit";
			this.txtTransit.Size = new System.Drawing.Size(100, 21);
			this.txtTransit.TabIndex = 10;
			// 
			// txtRejected
			// 
			this.txtRejected.Location = new System.Drawing.Point(337, 32);
			this.txtRejected.Name = "txtRejected";
			this.txtRejected.Size = new System.Drawing.Size(100, 21);
			this.txtRejected.TabIndex = 9;
			// 
			// txtCancelled
			// 
			this.txtCancelled.Location = new System.Drawing.Point(231, 32);
			this.txtCancelled.Name = "txtCancelled";
			this.txtCancelled.Size = new System.Drawing.Size(100, 21);
			this.txtCancelled.TabIndex = 8;
			// 
			// txtFullyTraded
			// 
			this.txtFullyTraded.Location = new System.Drawing.Point(125, 32);
			this.txtFullyTraded.Name = "txtFullyTraded";
			this.txtFullyTraded.Size = new System.Drawing.Size(100, 21);
			this.txtFullyTraded.TabIndex = 7;
			// 
			// txtSentFullToExch
			// 
			this.txtSentFullToExch.Location = new System.Drawing.Point(10, 32);
			this.txtSentFullToExch.Name = "txtSentFullToExch";
			this.txtSentFullToExch.Size = new System.Drawing.Size(109, 21);
			this.txtSentFullToExch.TabIndex = 6;
			// 
			// lblTransit
			// 
			this.lblTransit.AutoSize = true;
			this.lblTransit.Location = new System.Drawing.Point(443, 16);
			this.lblTransit.Name = "lblTransit";
			this.lblTransit.Size = new System.Drawing.Size(46, 13);
			this.lblTransit.TabIndex = 5;
			this.lblTransit.Text = "Transit";
			// 
			// lblRejected
			// 
			this.lblRejected.AutoSize = true;
			this.lblRejected.Location = new System.Drawing.Point(337, 16);
			this.lblRejected.Name = "lblRejected";
			this.lblRejected.Size = new System.Drawing.Size(57, 13);
			this.lblRejected.TabIndex = 4;
			this.lblRejected.Text = "Rejected";
			// 
			// lblCancelled
			// 
			this.lblCancelled.AutoSize = true;
			this.lblCancelled.Location = new System.Drawing.Point(231, 16);
			this.lblCancelled.Name = "lblCancelled";
			this.lblCancelled.Size = new System.Drawing.Size(63, 13);
			this.lblCancelled.TabIndex = 3;
			this.lblCancelled.Text = "Cancelled";
			// 
			// lblFullyTraded
			// 
			this.lblFullyTraded.AutoSize = true;
			this.lblFullyTraded.Location = new System.Drawing.Point(125, 16);
			this.lblFullyTraded.Name = "lblFullyTraded";
			this.lblFullyTraded.Size = new System.Drawing.Size(77, 13);
			this.lblFullyTraded.TabIndex = 2;
			this.lblFullyTraded.Text = "Fully Traded";
			// 
			// lbSentFullToExch
			// 
			this.lbSentFullToExch.AutoSize = true;
			this.lbSentFullToExch.Location = new System.Drawing.Point(10, 16);
			this.lbSentFullToExch.Name = "lbSentFullToExch";
			this.lbSentFullToExch.Size = new System.Drawing.Size(105, 13);
			this.lbSentFullToExch.TabIndex = 0;
			this.lbSentFullToExch.Text = "Sent Full To Exch";
			// 
			// Tmr_refresh
			// 
			this.Tmr_refresh.Enabled = true;
			this.Tmr_refresh.Interval = 30000;
			// 
			// frmFixDirect
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.AliceBlue;
			this.ClientSize = new System.Drawing.Size(896, 238);
			this.ControlBox = false;
			this.Controls.Add(this.grpId);
			this.Controls.Add(this.fpDetails);
			this.Controls.Add(this.grpSummary);
			this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmFixDirect";
			this.ShowInTaskbar = false;
			this.Text = "FIX Direct Orders Book ";
			this.Load += new System.EventHandler(this.frmFixDirect_Load);
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmFixDirect_FormClosing);
			((System.ComponentModel.ISupportInitialize)(this.fpDetails)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.fpDetails_Sheet1)).EndInit();
			this.grpId.ResumeLayout(false);
			this.grpId.PerformLayout();
			this.grpOrderSource.ResumeLayout(false);
			this.grpOrderSource.PerformLayout();
			this.grpSegment.ResumeLayout(false);
			this.grpSegment.PerformLayout();
			this.grpSummary.ResumeLayout(false);
			this.grpSummary.PerformLayout();
			this.ResumeLayout(false);

		}

		#endregion

		private FarPoint.Win.Spread.FpSpread fpDetails;
		private FarPoint.Win.Spread.SheetView fpDetails_Sheet1;
		private System.Windows.Forms.Label lblExch;
		private System.Windows.Forms.ComboBox cboExch;
		private System.Windows.Forms.ComboBox cboStatus;
		private System.Windows.Forms.Label lblStatus;
		private System.Windows.Forms.GroupBox grpId;
		private System.Windows.Forms.GroupBox grpSegment;
		private System.Windows.Forms.RadioButton rdoEquity;
		private System.Windows.Forms.GroupBox grpOrderSource;
		private System.Windows.Forms.RadioButton rdoAll;
		private System.Windows.Forms.RadioButton rdoDSA;
		private System.Windows.Forms.RadioButton rdoDealerAlgo;
		private System.Windows.Forms.RadioButton rdoClientDMA;
		private System.Windows.Forms.Button btnClose;
		private System.Windows.Forms.Button btnOrderCancel;
		private System.Windows.Forms.Button btnRefresh;
		private System.Windows.Forms.GroupBox grpSummary;
		private System.Windows.Forms.Label lblTransit;
		private System.Windows.Forms.Label lblRejected;
		private System.Windows.Forms.Label lblCancelled;
		private System.Windows.Forms.Label lblFullyTraded;
		private System.Windows.Forms.Label lbSentFullToExch;
		private System.Windows.Forms.TextBox txtTransit;
		private System.Windows.Forms.TextBox txtRejected;
		private System.Windows.Forms.TextBox txtCancelled;
		private System.Windows.Forms.TextBox txtFullyTraded;
		private System.Windows.Forms.TextBox txtSentFullToExch;
		private System.Windows.Forms.Timer Tmr_refresh;
		private System.Windows.Forms.Label lblErrMsg;
	}
}

#pragma warning restore 1591
