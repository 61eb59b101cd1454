namespace EvtaNo.BNCSUI
{
    partial class frmUploadOrders
    {

        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.btnUploadOrders = new System.Windows.Forms.Button();
            this.btnViewOrders = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.lblErrMsg = new System.Windows.Forms.Label();
            this.btnViewPortfolio = new System.Windows.Forms.Button();
            this.grpFileUplaod = new System.Windows.Forms.GroupBox();
            this.rdoNSEEQ = new System.Windows.Forms.RadioButton();
            this.rdoDRVSPREAD = new System.Windows.Forms.RadioButton();
            this.rdoNSEDRV = new System.Windows.Forms.RadioButton();
            this.rdoBSEEQ = new System.Windows.Forms.RadioButton();
            this.btnViewOffLog = new System.Windows.Forms.Button();
            this.btnOfflineUpload = new System.Windows.Forms.Button();
            this.btnViewLog = new System.Windows.Forms.Button();
            this.cboSegment = new System.Windows.Forms.ComboBox();
            this.lblSegment = new System.Windows.Forms.Label();
            this.btnClearLog = new System.Windows.Forms.Button();
            this.grpFileUplaod.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnUploadOrders
            // 
            this.btnUploadOrders.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnUploadOrders.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnUploadOrders.Location = new System.Drawing.Point(5, 59);
            this.btnUploadOrders.Name = "btnUploadOrders";
            this.btnUploadOrders.Size = new System.Drawing.Size(116, 25);
            this.btnUploadOrders.TabIndex = 0;
            this.btnUploadOrders.Text = "&Upload Orders";
            this.btnUploadOrders.UseVisualStyleBackColor = true;
            this.btnUploadOrders.Click += new System.EventHandler(this.btnUploadOrders_Click);
            // 
            // btnViewOrders
            // 
            this.btnViewOrders.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnViewOrders.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnViewOrders.Location = new System.Drawing.Point(5, 89);
            this.btnViewOrders.Name = "btnViewOrders";
            this.btnViewOrders.Size = new System.Drawing.Size(116, 25);
            this.btnViewOrders.TabIndex = 1;
            this.btnViewOrders.Text = "View Orders";
            this.btnViewOrders.UseVisualStyleBackColor = true;
            this.btnViewOrders.Click += new System.EventHandler(this.btnViewOrders_Click);
            // 
            // btnClose
            // 
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnClose.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnClose.Location = new System.Drawing.Point(127, 89);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(116, 25);
            this.btnClose.TabIndex = 4;
            this.btnClose.Text = "Close";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // lblErrMsg
            // 
            this.lblErrMsg.ForeColor = System.Drawing.Color.Red;
            this.lblErrMsg.Location = new System.Drawing.Point(5, 117);
            this.lblErrMsg.Name = "lblErrMsg";
            this.lblErrMsg.Size = new System.Drawing.Size(446, 21);
            this.lblErrMsg.TabIndex = 14;
            // 
            // btnViewPortfolio
            // 
            this.btnViewPortfolio.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnViewPortfolio.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnViewPortfolio.Location = new System.Drawing.Point(312, 59);
            this.btnViewPortfolio.Name = "btnViewPortfolio";
            this.btnViewPortfolio.Size = new System.Drawing.Size(139, 24);
            this.btnViewPortfolio.TabIndex = 3;
            this.btnViewPortfolio.Text = "View &Portfolio Orders";
            this.btnViewPortfolio.UseVisualStyleBackColor = true;
            this.btnViewPortfolio.Click += new System.EventHandler(this.btnViewPortfolio_Click);
            // 
            // grpFileUplaod
            // 
            this.grpFileUplaod.Controls.Add(this.rdoNSEEQ);
            this.grpFileUplaod.Controls.Add(this.rdoDRVSPREAD);
            this.grpFileUplaod.Controls.Add(this.rdoNSEDRV);
            this.grpFileUplaod.Controls.Add(this.rdoBSEEQ);
            this.grpFileUplaod.Enabled = false;
            this.grpFileUplaod.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.grpFileUplaod.ForeColor = System.Drawing.SystemColors.Desktop;
            this.grpFileUplaod.Location = new System.Drawing.Point(5, 2);
            this.grpFileUplaod.Name = "grpFileUplaod";
            this.grpFileUplaod.Size = new System.Drawing.Size(446, 51);
            this.grpFileUplaod.TabIndex = 16;
            this.grpFileUplaod.TabStop = false;
            this.grpFileUplaod.Text = "File Upload";
            this.grpFileUplaod.Visible = false;
            // 
            // rdoNSEEQ
            // 
            this.rdoNSEEQ.AutoSize = true;
            this.rdoNSEEQ.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rdoNSEEQ.ForeColor = System.Drawing.SystemColors.ControlText;
            this.rdoNSEEQ.Location = new System.Drawing.Point(84, 16);
            this.rdoNSEEQ.Name = "rdoNSEEQ";
            this.rdoNSEEQ.Size = new System.Drawing.Size(67, 17);
            this.rdoNSEEQ.TabIndex = 7;
            this.rdoNSEEQ.Text = "NSEEQ";
            this.rdoNSEEQ.UseVisualStyleBackColor = true;
            // 
            // rdoDRVSPREAD
            // 
            this.rdoDRVSPREAD.AutoSize = true;
            this.rdoDRVSPREAD.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rdoDRVSPREAD.ForeColor = System.Drawing.SystemColors.ControlText;
            this.rdoDRVSPREAD.Location = new System.Drawing.Point(239, 16);
            this.rdoDRVSPREAD.Name = "rdoDRVSPREAD";
            this.rdoDRVSPREAD.Size = new System.Drawing.Size(75, 17);
            this.rdoDRVSPREAD.TabIndex = 9;
            this.rdoDRVSPREAD.Text = "SPREAD";
            this.rdoDRVSPREAD.UseVisualStyleBackColor = true;
            // 
            // rdoNSEDRV
            // 
            this.rdoNSEDRV.AutoSize = true;
            this.rdoNSEDRV.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rdoNSEDRV.ForeColor = System.Drawing.SystemColors.ControlText;
            this.rdoNSEDRV.Location = new System.Drawing.Point(159, 16);
            this.rdoNSEDRV.Name = "rdoNSEDRV";
            this.rdoNSEDRV.Size = new System.Drawing.Size(75, 17);
            this.rdoNSEDRV.TabIndex = 8;
            this.rdoNSEDRV.Text = "NSEDRV";
            this.rdoNSEDRV.UseVisualStyleBackColor = true;
            // 
            // rdoBSEEQ
            // 
            this.rdoBSEEQ.AutoSize = true;
            this.rdoBSEEQ.Checked = true;
            this.rdoBSEEQ.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rdoBSEEQ.ForeColor = System.Drawing.SystemColors.ControlText;
            this.rdoBSEEQ.Location = new System.Drawing.Point(10, 16);
            this.rdoBSEEQ.Name = "rdoBSEEQ";
            this.rdoBSEEQ.Size = new System.Drawing.Size(66, 17);
            this.rdoBSEEQ.TabIndex = 6;
            this.rdoBSEEQ.TabStop = true;
            this.rdoBSEEQ.Text = "BSEEQ";
            this.rdoBSEEQ.UseVisualStyleBackColor = true;
            // 
            // btnViewOffLog
            // 
            this.btnViewOffLog.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnViewOffLog.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnViewOffLog.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnViewOffLog.Location = new System.Drawing.Point(328, 18);
            this.btnViewOffLog.Name = "btnViewOffLog";
            this.btnViewOffLog.Size = new System.Drawing.Size(112, 28);
            this.btnViewOffLog.TabIndex = 17;
            this.btnViewOffLog.Text = "View Offline Log";
            this.btnViewOffLog.UseVisualStyleBackColor = true;
            this.btnViewOffLog.Click += new System.EventHandler(this.btnViewOffLog_Click);
            // 
            // btnOfflineUpload
            // 
            this.btnOfflineUpload.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnOfflineUpload.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnOfflineUpload.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnOfflineUpload.Location = new System.Drawing.Point(223, 18);
            this.btnOfflineUpload.Name = "btnOfflineUpload";
            this.btnOfflineUpload.Size = new System.Drawing.Size(99, 28);
            this.btnOfflineUpload.TabIndex = 5;
            this.btnOfflineUpload.Text = "Offline &Upload";
            this.btnOfflineUpload.UseVisualStyleBackColor = true;
            this.btnOfflineUpload.Click += new System.EventHandler(this.btnOfflineUpload_Click);
            // 
            // btnViewLog
            // 
            this.btnViewLog.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnViewLog.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnViewLog.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnViewLog.Location = new System.Drawing.Point(127, 59);
            this.btnViewLog.Name = "btnViewLog";
            this.btnViewLog.Size = new System.Drawing.Size(116, 25);
            this.btnViewLog.TabIndex = 2;
            this.btnViewLog.Text = "View &Log";
            this.btnViewLog.UseVisualStyleBackColor = true;
            this.btnViewLog.Click += new System.EventHandler(this.btnViewLog_Click);
            // 
            // cboSegment
            // 
            this.cboSegment.FormattingEnabled = true;
            this.cboSegment.Location = new System.Drawing.Point(81, 21);
            this.cboSegment.Name = "cboSegment";
            this.cboSegment.Size = new System.Drawing.Size(141, 21);
            this.cboSegment.TabIndex = 18;
            this.cboSegment.SelectedIndexChanged += new System.EventHandler(this.cboSegment_SelectedIndexChanged);
            // 
            // lblSegment
            // 
            this.lblSegment.AutoSize = true;
            this.lblSegment.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.lblSegment.Location = new System.Drawing.Point(12, 26);
            this.lblSegment.Name = "lblSegment";
            this.lblSegment.Size = new System.Drawing.Size(63, 13);
            this.lblSegment.TabIndex = 19;
            this.lblSegment.Text = "Segment:";
            // 
            // btnClearLog
            // 
            this.btnClearLog.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnClearLog.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.btnClearLog.Location = new System.Drawing.Point(312, 89);
            this.btnClearLog.Name = "btnClearLog";
            this.btnClearLog.Size = new System.Drawing.Size(139, 24);
            this.btnClearLog.TabIndex = 20;
            this.btnClearLog.Text = "Clear Floppy Logs";
            this.btnClearLog.UseVisualStyleBackColor = true;
            this.btnClearLog.Click += new System.EventHandler(this.btnClearLog_Click);
            // 
            // frmUploadOrders
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.AliceBlue;
            this.CancelButton = this.btnClose;
            this.ClientSize = new System.Drawing.Size(453, 147);
            this.Controls.Add(this.btnClearLog);
            this.Controls.Add(this.lblSegment);
            this.Controls.Add(this.cboSegment);
            this.Controls.Add(this.btnViewOffLog);
            this.Controls.Add(this.btnViewLog);
            this.Controls.Add(this.btnOfflineUpload);
            this.Controls.Add(this.btnViewPortfolio);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnViewOrders);
            this.Controls.Add(this.btnUploadOrders);
            this.Controls.Add(this.lblErrMsg);
            this.Controls.Add(this.grpFileUplaod);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmUploadOrders";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "Upload Orders";
            this.Load += new System.EventHandler(this.frmUploadOrders_Load);
            this.Activated += new System.EventHandler(this.frmUploadOrders_Activated);
            this.grpFileUplaod.ResumeLayout(false);
            this.grpFileUplaod.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Button btnUploadOrders;
        private System.Windows.Forms.Button btnViewOrders;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.Button btnViewPortfolio;
        private System.Windows.Forms.GroupBox grpFileUplaod;
        private System.Windows.Forms.RadioButton rdoNSEDRV;
        private System.Windows.Forms.RadioButton rdoNSEEQ;
        private System.Windows.Forms.RadioButton rdoBSEEQ;
        private System.Windows.Forms.RadioButton rdoDRVSPREAD;
        private System.Windows.Forms.Button btnOfflineUpload;
        private System.Windows.Forms.Button btnViewLog;
        private System.Windows.Forms.Button btnViewOffLog;
        private System.Windows.Forms.Label lblSegment;
        private System.Windows.Forms.Button btnClearLog;
    }
}
