namespace EvtaNo.BNCSUI
{
    partial class frmOverdraft
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.tvClient = new System.Windows.Forms.TreeView();
            this.gbClientDetails = new System.Windows.Forms.GroupBox();
            this.fpsDetails = new FarPoint.Win.Spread.FpSpread();
            this.fpsDetails_Sheet = new FarPoint.Win.Spread.SheetView();
            this.gbDealerDetails = new System.Windows.Forms.GroupBox();
            this.lblDlrODLimitValue = new System.Windows.Forms.Label();
            this.lblDlrODUtilizedValue = new System.Windows.Forms.Label();
            this.lblDlrPctUtilizedValue = new System.Windows.Forms.Label();
            this.lblDlrODLimit = new System.Windows.Forms.Label();
            this.lblDlrODUtilized = new System.Windows.Forms.Label();
            this.lblDlrPctUtilized = new System.Windows.Forms.Label();
            this.txtSearch = new System.Windows.Forms.TextBox();
            this.btnClose = new System.Windows.Forms.Button();
            this.btnSearch = new System.Windows.Forms.Button();
            this.lblErrorMsg = new System.Windows.Forms.Label();
            this.btnAllocate = new System.Windows.Forms.Button();
            this.gbOverdraftDetails = new System.Windows.Forms.GroupBox();
            this.gbOverdraftModification = new System.Windows.Forms.GroupBox();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.lblErrorMsgModify = new System.Windows.Forms.Label();
            this.lblMarginPct = new System.Windows.Forms.Label();
            this.txtMarginPct = new System.Windows.Forms.TextBox();
            this.lblM2MPct = new System.Windows.Forms.Label();
            this.txtM2MPct = new System.Windows.Forms.TextBox();
            this.lblOverdraft = new System.Windows.Forms.Label();
            this.txtOverdraft = new System.Windows.Forms.TextBox();
            this.gbClientDetails.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fpsDetails)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fpsDetails_Sheet)).BeginInit();
            this.gbDealerDetails.SuspendLayout();
            this.gbOverdraftDetails.SuspendLayout();
            this.gbOverdraftModification.SuspendLayout();
            this.SuspendLayout();
            // 
            // tvClient
            // 
            this.tvClient.BackColor = System.Drawing.Color.White;
            this.tvClient.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tvClient.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tvClient.Location = new System.Drawing.Point(6, 48);
            this.tvClient.Name = "tvClient";
            this.tvClient.Size = new System.Drawing.Size(196, 195);
            this.tvClient.TabIndex = 2;
            this.tvClient.NodeMouseClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.tvClient_NodeMouseClick);
            // 
            // gbClientDetails
            // 
            this.gbClientDetails.Controls.Add(this.fpsDetails);
            this.gbClientDetails.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gbClientDetails.Location = new System.Drawing.Point(210, 67);
            this.gbClientDetails.Name = "gbClientDetails";
            this.gbClientDetails.Size = new System.Drawing.Size(642, 147);
            this.gbClientDetails.TabIndex = 4;
            this.gbClientDetails.TabStop = false;
            this.gbClientDetails.Text = " Client Details ";
            // 
            // fpsDetails
            // 
            this.fpsDetails.AccessibleDescription = TraderWorkstation.Resources.rsPelvaTec.String3;
            this.fpsDetails.BackColor = System.Drawing.SystemColors.Control;
            this.fpsDetails.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.fpsDetails.Location = new System.Drawing.Point(6, 18);
            this.fpsDetails.Name = "fpsDetails";
            this.fpsDetails.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] {
            this.fpsDetails_Sheet});
            this.fpsDetails.Size = new System.Drawing.Size(629, 122);
            this.fpsDetails.TabIndex = 0;
            this.fpsDetails.CellDoubleClick += new FarPoint.Win.Spread.CellClickEventHandler(this.fpsDetails_CellDoubleClick);
            this.fpsDetails.MouseMove += new System.Windows.Forms.MouseEventHandler(this.fpsDetails_MouseMove);
            this.fpsDetails.EnterCell += new FarPoint.Win.Spread.EnterCellEventHandler(this.fpsDetails_EnterCell);
            // 
            // fpsDetails_Sheet
            // 
            this.fpsDetails_Sheet.Reset();
            this.fpsDetails_Sheet.SheetName = "Sheet1";
            this.fpsDetails_Sheet.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.R1C1;
            this.fpsDetails_Sheet.ActiveSkin = new FarPoint.Win.Spread.SheetSkin("CustomSkin1", System.Drawing.SystemColors.Control, System.Drawing.Color.Empty, System.Drawing.Color.Blue, System.Drawing.Color.LightGray, FarPoint.Win.Spread.GridLines.Both, System.Drawing.Color.Empty, System.Drawing.Color.Empty, System.Drawing.Color.Empty, System.Drawing.Color.Empty, System.Drawing.Color.Empty, System.Drawing.Color.Empty, false, false, false, true, true, "ColumnHeaderEnhanced", "RowHeaderEnhanced", "DataAreaDefault", "CornerEnhanced");
            this.fpsDetails_Sheet.ColumnHeader.Columns.Default.VisualStyles = FarPoint.Win.VisualStyles.Off;
            this.fpsDetails_Sheet.ColumnHeader.DefaultStyle.NoteIndicatorColor = System.Drawing.Color.Red;
            this.fpsDetails_Sheet.ColumnHeader.DefaultStyle.Parent = "ColumnHeaderEnhanced";
            this.fpsDetails_Sheet.ColumnHeader.Rows.Default.VisualStyles = FarPoint.Win.VisualStyles.Off;
            this.fpsDetails_Sheet.DefaultStyle.ForeColor = System.Drawing.Color.Black;
            this.fpsDetails_Sheet.DefaultStyle.NoteIndicatorColor = System.Drawing.Color.Red;
            this.fpsDetails_Sheet.DefaultStyle.Parent = "DataAreaDefault";
            this.fpsDetails_Sheet.RowHeader.Columns.Default.Resizable = false;
            this.fpsDetails_Sheet.RowHeader.Columns.Default.VisualStyles = FarPoint.Win.VisualStyles.Off;
            this.fpsDetails_Sheet.RowHeader.DefaultStyle.NoteIndicatorColor = System.Drawing.Color.Red;
            this.fpsDetails_Sheet.RowHeader.DefaultStyle.Parent = "RowHeaderEnhanced";
            this.fpsDetails_Sheet.RowHeader.Rows.Default.VisualStyles = FarPoint.Win.VisualStyles.Off;
            this.fpsDetails_Sheet.Rows.Default.Height = 18F;
            this.fpsDetails_Sheet.SheetCornerStyle.NoteIndicatorColor = System.Drawing.Color.Red;
            this.fpsDetails_Sheet.SheetCornerStyle.Parent = "CornerEnhanced";
            this.fpsDetails_Sheet.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.A1;
            // 
            // gbDealerDetails
            // 
            this.gbDealerDetails.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.gbDealerDetails.Controls.Add(this.lblDlrODLimitValue);
            this.gbDealerDetails.Controls.Add(this.lblDlrODUtilizedValue);
            this.gbDealerDetails.Controls.Add(this.lblDlrPctUtilizedValue);
            this.gbDealerDetails.Controls.Add(this.lblDlrODLimit);
            this.gbDealerDetails.Controls.Add(this.lblDlrODUtilized);
            this.gbDealerDetails.Controls.Add(this.lblDlrPctUtilized);
            this.gbDealerDetails.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gbDealerDetails.Location = new System.Drawing.Point(210, 14);
            this.gbDealerDetails.Name = "gbDealerDetails";
            this.gbDealerDetails.Size = new System.Drawing.Size(642, 47);
            this.gbDealerDetails.TabIndex = 3;
            this.gbDealerDetails.TabStop = false;
            this.gbDealerDetails.Text = " Dealer Details ";
            // 
            // lblDlrODLimitValue
            // 
            this.lblDlrODLimitValue.AutoSize = true;
            this.lblDlrODLimitValue.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDlrODLimitValue.Location = new System.Drawing.Point(78, 20);
            this.lblDlrODLimitValue.Name = "lblDlrODLimitValue";
            this.lblDlrODLimitValue.Size = new System.Drawing.Size(0, 13);
            this.lblDlrODLimitValue.TabIndex = 1;
            // 
            // lblDlrODUtilizedValue
            // 
            this.lblDlrODUtilizedValue.AutoSize = true;
            this.lblDlrODUtilizedValue.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDlrODUtilizedValue.Location = new System.Drawing.Point(301, 20);
            this.lblDlrODUtilizedValue.Name = "lblDlrODUtilizedValue";
            this.lblDlrODUtilizedValue.Size = new System.Drawing.Size(0, 13);
            this.lblDlrODUtilizedValue.TabIndex = 3;
            // 
            // lblDlrPctUtilizedValue
            // 
            this.lblDlrPctUtilizedValue.AutoSize = true;
            this.lblDlrPctUtilizedValue.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDlrPctUtilizedValue.Location = new System.Drawing.Point(518, 20);
            this.lblDlrPctUtilizedValue.Name = "lblDlrPctUtilizedValue";
            this.lblDlrPctUtilizedValue.Size = new System.Drawing.Size(0, 13);
            this.lblDlrPctUtilizedValue.TabIndex = 5;
            // 
            // lblDlrODLimit
            // 
            this.lblDlrODLimit.AutoSize = true;
            this.lblDlrODLimit.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDlrODLimit.Location = new System.Drawing.Point(15, 20);
            this.lblDlrODLimit.Name = "lblDlrODLimit";
            this.lblDlrODLimit.Size = new System.Drawing.Size(56, 13);
            this.lblDlrODLimit.TabIndex = 0;
            this.lblDlrODLimit.Text = "OD Limit";
            // 
            // lblDlrODUtilized
            // 
            this.lblDlrODUtilized.AutoSize = true;
            this.lblDlrODUtilized.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDlrODUtilized.Location = new System.Drawing.Point(224, 20);
            this.lblDlrODUtilized.Name = "lblDlrODUtilized";
            this.lblDlrODUtilized.Size = new System.Drawing.Size(70, 13);
            this.lblDlrODUtilized.TabIndex = 2;
            this.lblDlrODUtilized.Text = "OD Utilized";
            // 
            // lblDlrPctUtilized
            // 
            this.lblDlrPctUtilized.AutoSize = true;
            this.lblDlrPctUtilized.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDlrPctUtilized.Location = new System.Drawing.Point(447, 20);
            this.lblDlrPctUtilized.Name = "lblDlrPctUtilized";
            this.lblDlrPctUtilized.Size = new System.Drawing.Size(64, 13);
            this.lblDlrPctUtilized.TabIndex = 4;
            this.lblDlrPctUtilized.Text = "% Utilized";
            // 
            // txtSearch
            // 
            this.txtSearch.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtSearch.Location = new System.Drawing.Point(6, 20);
            this.txtSearch.Name = "txtSearch";
            this.txtSearch.Size = new System.Drawing.Size(133, 21);
            this.txtSearch.TabIndex = 0;
            // 
            // btnClose
            // 
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnClose.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnClose.Location = new System.Drawing.Point(790, 220);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(62, 23);
            this.btnClose.TabIndex = 7;
            this.btnClose.Text = "&Close";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // btnSearch
            // 
            this.btnSearch.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSearch.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSearch.Location = new System.Drawing.Point(145, 19);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new System.Drawing.Size(57, 23);
            this.btnSearch.TabIndex = 1;
            this.btnSearch.Text = "&Search";
            this.btnSearch.UseVisualStyleBackColor = true;
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // lblErrorMsg
            // 
            this.lblErrorMsg.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblErrorMsg.ForeColor = System.Drawing.Color.Red;
            this.lblErrorMsg.Location = new System.Drawing.Point(210, 222);
            this.lblErrorMsg.Name = "lblErrorMsg";
            this.lblErrorMsg.Size = new System.Drawing.Size(506, 18);
            this.lblErrorMsg.TabIndex = 5;
            // 
            // btnAllocate
            // 
            this.btnAllocate.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnAllocate.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnAllocate.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnAllocate.Location = new System.Drawing.Point(722, 220);
            this.btnAllocate.Name = "btnAllocate";
            this.btnAllocate.Size = new System.Drawing.Size(62, 23);
            this.btnAllocate.TabIndex = 6;
            this.btnAllocate.Text = "&Allocate";
            this.btnAllocate.UseVisualStyleBackColor = true;
            this.btnAllocate.Click += new System.EventHandler(this.btnAllocate_Click);
            // 
            // gbOverdraftDetails
            // 
            this.gbOverdraftDetails.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.gbOverdraftDetails.Controls.Add(this.txtSearch);
            this.gbOverdraftDetails.Controls.Add(this.btnAllocate);
            this.gbOverdraftDetails.Controls.Add(this.tvClient);
            this.gbOverdraftDetails.Controls.Add(this.lblErrorMsg);
            this.gbOverdraftDetails.Controls.Add(this.gbClientDetails);
            this.gbOverdraftDetails.Controls.Add(this.gbDealerDetails);
            this.gbOverdraftDetails.Controls.Add(this.btnClose);
            this.gbOverdraftDetails.Controls.Add(this.btnSearch);
            this.gbOverdraftDetails.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gbOverdraftDetails.Location = new System.Drawing.Point(5, 4);
            this.gbOverdraftDetails.Name = "gbOverdraftDetails";
            this.gbOverdraftDetails.Size = new System.Drawing.Size(858, 249);
            this.gbOverdraftDetails.TabIndex = 1;
            this.gbOverdraftDetails.TabStop = false;
            this.gbOverdraftDetails.Text = "Overdraft Details ";
            // 
            // gbOverdraftModification
            // 
            this.gbOverdraftModification.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.gbOverdraftModification.Controls.Add(this.btnOK);
            this.gbOverdraftModification.Controls.Add(this.btnCancel);
            this.gbOverdraftModification.Controls.Add(this.lblErrorMsgModify);
            this.gbOverdraftModification.Controls.Add(this.lblMarginPct);
            this.gbOverdraftModification.Controls.Add(this.txtMarginPct);
            this.gbOverdraftModification.Controls.Add(this.lblM2MPct);
            this.gbOverdraftModification.Controls.Add(this.txtM2MPct);
            this.gbOverdraftModification.Controls.Add(this.lblOverdraft);
            this.gbOverdraftModification.Controls.Add(this.txtOverdraft);
            this.gbOverdraftModification.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gbOverdraftModification.Location = new System.Drawing.Point(5, 260);
            this.gbOverdraftModification.Name = "gbOverdraftModification";
            this.gbOverdraftModification.Size = new System.Drawing.Size(858, 74);
            this.gbOverdraftModification.TabIndex = 0;
            this.gbOverdraftModification.TabStop = false;
            this.gbOverdraftModification.Text = "Allocate Overdraft ";
            // 
            // btnOK
            // 
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnOK.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnOK.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnOK.Location = new System.Drawing.Point(716, 18);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(62, 23);
            this.btnOK.TabIndex = 15;
            this.btnOK.Text = "&OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCancel.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCancel.Location = new System.Drawing.Point(784, 18);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(62, 23);
            this.btnCancel.TabIndex = 16;
            this.btnCancel.Text = "&Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // lblErrorMsgModify
            // 
            this.lblErrorMsgModify.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblErrorMsgModify.ForeColor = System.Drawing.Color.Red;
            this.lblErrorMsgModify.Location = new System.Drawing.Point(13, 44);
            this.lblErrorMsgModify.Name = "lblErrorMsgModify";
            this.lblErrorMsgModify.Size = new System.Drawing.Size(833, 18);
            this.lblErrorMsgModify.TabIndex = 17;
            // 
            // lblMarginPct
            // 
            this.lblMarginPct.AutoSize = true;
            this.lblMarginPct.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMarginPct.Location = new System.Drawing.Point(219, 23);
            this.lblMarginPct.Name = "lblMarginPct";
            this.lblMarginPct.Size = new System.Drawing.Size(61, 13);
            this.lblMarginPct.TabIndex = 11;
            this.lblMarginPct.Text = "Margin %";
            // 
            // txtMarginPct
            // 
            this.txtMarginPct.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtMarginPct.Location = new System.Drawing.Point(291, 19);
            this.txtMarginPct.Name = "txtMarginPct";
            this.txtMarginPct.Size = new System.Drawing.Size(106, 21);
            this.txtMarginPct.TabIndex = 12;
            this.txtMarginPct.TextChanged += new System.EventHandler(this.txtMarginPct_TextChanged);
            this.txtMarginPct.Leave += new System.EventHandler(this.txtMarginPct_Leave);
            this.txtMarginPct.Enter += new System.EventHandler(this.txtMarginPct_Enter);
            // 
            // lblM2MPct
            // 
            this.lblM2MPct.AutoSize = true;
            this.lblM2MPct.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblM2MPct.Location = new System.Drawing.Point(424, 23);
            this.lblM2MPct.Name = "lblM2MPct";
            this.lblM2MPct.Size = new System.Drawing.Size(48, 13);
            this.lblM2MPct.TabIndex = 13;
            this.lblM2MPct.Text = "M2M %";
            // 
            // txtM2MPct
            // 
            this.txtM2MPct.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtM2MPct.Location = new System.Drawing.Point(483, 19);
            this.txtM2MPct.Name = "txtM2MPct";
            this.txtM2MPct.Size = new System.Drawing.Size(106, 21);
            this.txtM2MPct.TabIndex = 14;
            this.txtM2MPct.Enter += new System.EventHandler(this.txtM2MPct_Enter);
            // 
            // lblOverdraft
            // 
            this.lblOverdraft.AutoSize = true;
            this.lblOverdraft.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblOverdraft.Location = new System.Drawing.Point(13, 23);
            this.lblOverdraft.Name = "lblOverdraft";
            this.lblOverdraft.Size = new System.Drawing.Size(62, 13);
            this.lblOverdraft.TabIndex = 9;
            this.lblOverdraft.Text = "Overdraft";
            // 
            // txtOverdraft
            // 
            this.txtOverdraft.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtOverdraft.Location = new System.Drawing.Point(86, 19);
            this.txtOverdraft.Name = "txtOverdraft";
            this.txtOverdraft.Size = new System.Drawing.Size(106, 21);
            this.txtOverdraft.TabIndex = 10;
            this.txtOverdraft.Enter += new System.EventHandler(this.txtOverdraft_Enter);
            // 
            // frmOverdraft
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.AliceBlue;
            this.CancelButton = this.btnClose;
            this.ClientSize = new System.Drawing.Size(866, 338);
            this.ControlBox = false;
            this.Controls.Add(this.gbOverdraftModification);
            this.Controls.Add(this.gbOverdraftDetails);
            this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "frmOverdraft";
            this.ShowInTaskbar = false;
            this.Text = "frmOverdraft";
            this.Load += new System.EventHandler(this.frmOverdraft_Load);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmOverdraft_FormClosed);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.frmOverdraft_MouseMove);
            this.gbClientDetails.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.fpsDetails)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fpsDetails_Sheet)).EndInit();
            this.gbDealerDetails.ResumeLayout(false);
            this.gbDealerDetails.PerformLayout();
            this.gbOverdraftDetails.ResumeLayout(false);
            this.gbOverdraftDetails.PerformLayout();
            this.gbOverdraftModification.ResumeLayout(false);
            this.gbOverdraftModification.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TreeView tvClient;
        private System.Windows.Forms.GroupBox gbClientDetails;
        private System.Windows.Forms.GroupBox gbDealerDetails;
        private System.Windows.Forms.Label lblDlrODLimit;
        private System.Windows.Forms.Label lblDlrODUtilized;
        private System.Windows.Forms.Label lblDlrPctUtilized;
        private System.Windows.Forms.TextBox txtSearch;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.Button btnSearch;
        private FarPoint.Win.Spread.FpSpread fpsDetails;
        private FarPoint.Win.Spread.SheetView fpsDetails_Sheet;
        private System.Windows.Forms.Label lblDlrODLimitValue;
        private System.Windows.Forms.Label lblDlrODUtilizedValue;
        private System.Windows.Forms.Label lblDlrPctUtilizedValue;
        private System.Windows.Forms.Label lblErrorMsg;
        private System.Windows.Forms.Button btnAllocate;
        private System.Windows.Forms.GroupBox gbOverdraftDetails;
        private System.Windows.Forms.GroupBox gbOverdraftModification;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Label lblErrorMsgModify;
        private System.Windows.Forms.Label lblMarginPct;
        private System.Windows.Forms.TextBox txtMarginPct;
        private System.Windows.Forms.Label lblM2MPct;
        private System.Windows.Forms.TextBox txtM2MPct;
        private System.Windows.Forms.Label lblOverdraft;
        private System.Windows.Forms.TextBox txtOverdraft;
    }
}
