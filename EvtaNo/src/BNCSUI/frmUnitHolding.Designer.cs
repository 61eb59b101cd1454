namespace EvtaNo.BNCSUI
{
    partial class frmUnitHolding
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        protected override System.Windows.Forms.CreateParams CreateParams
        {
            get
            {
                new System.Security.Permissions.SecurityPermission(System.Security.Permissions.SecurityPermissionFlag.UnmanagedCode).Demand();
                System.Windows.Forms.CreateParams createParams = base.CreateParams;
                createParams.ExStyle = createParams.ExStyle | 0x2000000;
                return createParams;
            }
        }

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
            this.fpSprUnitHolding = new FarPoint.Win.Spread.FpSpread();
            this.fpSprUnitHoldingSheet = new FarPoint.Win.Spread.SheetView();
            this.btnChangeDividendOption = new System.Windows.Forms.Button();
            this.btnPurchase = new System.Windows.Forms.Button();
            this.btnRedeem = new System.Windows.Forms.Button();
            this.lblError = new System.Windows.Forms.Label();
            this.btnSwitch = new System.Windows.Forms.Button();
            this.btnSWP = new System.Windows.Forms.Button();
            this.lblPassword = new System.Windows.Forms.Label();
            this.txtPassword = new System.Windows.Forms.TextBox();
            this.btnClose = new System.Windows.Forms.Button();
            this.lnkPlaceSTPReq = new System.Windows.Forms.LinkLabel();
            this.btnSTP = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.fpSprUnitHolding)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fpSprUnitHoldingSheet)).BeginInit();
            this.SuspendLayout();
            // 
            // fpSprUnitHolding
            // 
            this.fpSprUnitHolding.AccessibleDescription = "fpSprUnitHolding, Sheet1, Row 0, Column 0, ";
            this.fpSprUnitHolding.BackColor = System.Drawing.SystemColors.Control;
            this.fpSprUnitHolding.Location = new System.Drawing.Point(3, 3);
            this.fpSprUnitHolding.Name = "fpSprUnitHolding";
            this.fpSprUnitHolding.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.fpSprUnitHolding.ScrollBarShowMax = false;
            this.fpSprUnitHolding.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] {
            this.fpSprUnitHoldingSheet});
            this.fpSprUnitHolding.Size = new System.Drawing.Size(822, 129);
            this.fpSprUnitHolding.TabIndex = 0;
            this.fpSprUnitHolding.CellClick += new FarPoint.Win.Spread.CellClickEventHandler(this.fpSprUnitHolding_CellClick);
            // 
            // fpSprUnitHoldingSheet
            // 
            this.fpSprUnitHoldingSheet.Reset();
            this.fpSprUnitHoldingSheet.SheetName = "Sheet1";
            // Formulas and custom names must be loaded with R1C1 reference style
            this.fpSprUnitHoldingSheet.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.R1C1;
            this.fpSprUnitHoldingSheet.ColumnCount = 17;
            this.fpSprUnitHoldingSheet.RowCount = 10;
            this.fpSprUnitHoldingSheet.ActiveSkin = FarPoint.Win.Spread.DefaultSkins.Professional1;
            this.fpSprUnitHoldingSheet.ColumnFooter.Columns.Default.VisualStyles = FarPoint.Win.VisualStyles.On;
            this.fpSprUnitHoldingSheet.ColumnFooter.DefaultStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(132)))));
            this.fpSprUnitHoldingSheet.ColumnFooter.DefaultStyle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.fpSprUnitHoldingSheet.ColumnFooter.DefaultStyle.ForeColor = System.Drawing.Color.White;
            this.fpSprUnitHoldingSheet.ColumnFooter.DefaultStyle.Locked = false;
            this.fpSprUnitHoldingSheet.ColumnFooter.DefaultStyle.Parent = "HeaderDefault";
            this.fpSprUnitHoldingSheet.ColumnFooter.DefaultStyle.VisualStyles = FarPoint.Win.VisualStyles.On;
            this.fpSprUnitHoldingSheet.ColumnFooter.HorizontalGridLine = new FarPoint.Win.Spread.GridLine(FarPoint.Win.Spread.GridLineType.Flat, System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(153)))), ((int)(((byte)(153))))));
            this.fpSprUnitHoldingSheet.ColumnFooter.Rows.Default.VisualStyles = FarPoint.Win.VisualStyles.On;
            this.fpSprUnitHoldingSheet.ColumnFooter.VerticalGridLine = new FarPoint.Win.Spread.GridLine(FarPoint.Win.Spread.GridLineType.Flat, System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(153)))), ((int)(((byte)(153))))));
            this.fpSprUnitHoldingSheet.ColumnFooterSheetCornerHorizontalGridLine = new FarPoint.Win.Spread.GridLine(FarPoint.Win.Spread.GridLineType.Flat, System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(153)))), ((int)(((byte)(153))))));
            this.fpSprUnitHoldingSheet.ColumnFooterSheetCornerStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(132)))));
            this.fpSprUnitHoldingSheet.ColumnFooterSheetCornerStyle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.fpSprUnitHoldingSheet.ColumnFooterSheetCornerStyle.ForeColor = System.Drawing.Color.White;
            this.fpSprUnitHoldingSheet.ColumnFooterSheetCornerStyle.Locked = false;
            this.fpSprUnitHoldingSheet.ColumnFooterSheetCornerStyle.Parent = "HeaderDefault";
            this.fpSprUnitHoldingSheet.ColumnFooterSheetCornerStyle.VisualStyles = FarPoint.Win.VisualStyles.On;
            this.fpSprUnitHoldingSheet.ColumnFooterSheetCornerVerticalGridLine = new FarPoint.Win.Spread.GridLine(FarPoint.Win.Spread.GridLineType.Flat, System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(153)))), ((int)(((byte)(153))))));
            this.fpSprUnitHoldingSheet.ColumnHeader.Columns.Default.VisualStyles = FarPoint.Win.VisualStyles.On;
            this.fpSprUnitHoldingSheet.ColumnHeader.DefaultStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(132)))));
            this.fpSprUnitHoldingSheet.ColumnHeader.DefaultStyle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.fpSprUnitHoldingSheet.ColumnHeader.DefaultStyle.ForeColor = System.Drawing.Color.White;
            this.fpSprUnitHoldingSheet.ColumnHeader.DefaultStyle.Locked = false;
            this.fpSprUnitHoldingSheet.ColumnHeader.DefaultStyle.Parent = "HeaderDefault";
            this.fpSprUnitHoldingSheet.ColumnHeader.DefaultStyle.VisualStyles = FarPoint.Win.VisualStyles.On;
            this.fpSprUnitHoldingSheet.ColumnHeader.HorizontalGridLine = new FarPoint.Win.Spread.GridLine(FarPoint.Win.Spread.GridLineType.Flat, System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(153)))), ((int)(((byte)(153))))));
            this.fpSprUnitHoldingSheet.ColumnHeader.Rows.Default.VisualStyles = FarPoint.Win.VisualStyles.On;
            this.fpSprUnitHoldingSheet.ColumnHeader.VerticalGridLine = new FarPoint.Win.Spread.GridLine(FarPoint.Win.Spread.GridLineType.Flat, System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(153)))), ((int)(((byte)(153))))));
            this.fpSprUnitHoldingSheet.Columns.Get(5).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
            this.fpSprUnitHoldingSheet.Columns.Get(6).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Left;
            this.fpSprUnitHoldingSheet.Columns.Get(9).Width = 151F;
            this.fpSprUnitHoldingSheet.DefaultStyle.BackColor = System.Drawing.Color.White;
            this.fpSprUnitHoldingSheet.DefaultStyle.ForeColor = System.Drawing.Color.Black;
            this.fpSprUnitHoldingSheet.DefaultStyle.Locked = false;
            this.fpSprUnitHoldingSheet.DefaultStyle.Parent = "DataAreaDefault";
            this.fpSprUnitHoldingSheet.FilterBar.DefaultStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(132)))));
            this.fpSprUnitHoldingSheet.FilterBar.DefaultStyle.ForeColor = System.Drawing.Color.White;
            this.fpSprUnitHoldingSheet.FilterBar.DefaultStyle.Locked = false;
            this.fpSprUnitHoldingSheet.FilterBar.DefaultStyle.Parent = "FilterBarDefault";
            this.fpSprUnitHoldingSheet.FilterBar.DefaultStyle.VisualStyles = FarPoint.Win.VisualStyles.On;
            this.fpSprUnitHoldingSheet.FilterBar.HorizontalGridLine = new FarPoint.Win.Spread.GridLine(FarPoint.Win.Spread.GridLineType.Flat, System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(153)))), ((int)(((byte)(153))))));
            this.fpSprUnitHoldingSheet.FilterBar.VerticalGridLine = new FarPoint.Win.Spread.GridLine(FarPoint.Win.Spread.GridLineType.Flat, System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(153)))), ((int)(((byte)(153))))));
            this.fpSprUnitHoldingSheet.FilterBarHeaderHorizontalGridLine = new FarPoint.Win.Spread.GridLine(FarPoint.Win.Spread.GridLineType.Flat, System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(153)))), ((int)(((byte)(153))))));
            this.fpSprUnitHoldingSheet.FilterBarHeaderStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(132)))));
            this.fpSprUnitHoldingSheet.FilterBarHeaderStyle.ForeColor = System.Drawing.Color.Empty;
            this.fpSprUnitHoldingSheet.FilterBarHeaderStyle.Locked = false;
            this.fpSprUnitHoldingSheet.FilterBarHeaderStyle.Parent = "RowHeaderDefault";
            this.fpSprUnitHoldingSheet.FilterBarHeaderStyle.VisualStyles = FarPoint.Win.VisualStyles.On;
            this.fpSprUnitHoldingSheet.FilterBarHeaderVerticalGridLine = new FarPoint.Win.Spread.GridLine(FarPoint.Win.Spread.GridLineType.Flat, System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(153)))), ((int)(((byte)(153))))));
            this.fpSprUnitHoldingSheet.GrayAreaBackColor = System.Drawing.SystemColors.AppWorkspace;
            this.fpSprUnitHoldingSheet.HorizontalGridLine = new FarPoint.Win.Spread.GridLine(FarPoint.Win.Spread.GridLineType.None);
            this.fpSprUnitHoldingSheet.RowHeader.Columns.Default.Resizable = false;
            this.fpSprUnitHoldingSheet.RowHeader.Columns.Default.VisualStyles = FarPoint.Win.VisualStyles.On;
            this.fpSprUnitHoldingSheet.RowHeader.Columns.Get(0).Width = 0F;
            this.fpSprUnitHoldingSheet.RowHeader.DefaultStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(132)))));
            this.fpSprUnitHoldingSheet.RowHeader.DefaultStyle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.fpSprUnitHoldingSheet.RowHeader.DefaultStyle.ForeColor = System.Drawing.Color.White;
            this.fpSprUnitHoldingSheet.RowHeader.DefaultStyle.Locked = false;
            this.fpSprUnitHoldingSheet.RowHeader.DefaultStyle.Parent = "HeaderDefault";
            this.fpSprUnitHoldingSheet.RowHeader.DefaultStyle.VisualStyles = FarPoint.Win.VisualStyles.On;
            this.fpSprUnitHoldingSheet.RowHeader.HorizontalGridLine = new FarPoint.Win.Spread.GridLine(FarPoint.Win.Spread.GridLineType.Flat, System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(153)))), ((int)(((byte)(153))))));
            this.fpSprUnitHoldingSheet.RowHeader.Rows.Default.VisualStyles = FarPoint.Win.VisualStyles.On;
            this.fpSprUnitHoldingSheet.RowHeader.VerticalGridLine = new FarPoint.Win.Spread.GridLine(FarPoint.Win.Spread.GridLineType.Flat, System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(153)))), ((int)(((byte)(153))))));
            this.fpSprUnitHoldingSheet.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(138)))), ((int)(((byte)(140)))));
            this.fpSprUnitHoldingSheet.SelectionForeColor = System.Drawing.Color.White;
            this.fpSprUnitHoldingSheet.SelectionUnit = FarPoint.Win.Spread.Model.SelectionUnit.Row;
            this.fpSprUnitHoldingSheet.SheetCornerHorizontalGridLine = new FarPoint.Win.Spread.GridLine(FarPoint.Win.Spread.GridLineType.Flat, System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(153)))), ((int)(((byte)(153))))));
            this.fpSprUnitHoldingSheet.SheetCornerStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(132)))));
            this.fpSprUnitHoldingSheet.SheetCornerStyle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.fpSprUnitHoldingSheet.SheetCornerStyle.ForeColor = System.Drawing.Color.White;
            this.fpSprUnitHoldingSheet.SheetCornerStyle.Locked = false;
            this.fpSprUnitHoldingSheet.SheetCornerStyle.Parent = "HeaderDefault";
            this.fpSprUnitHoldingSheet.SheetCornerStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Bottom;
            this.fpSprUnitHoldingSheet.SheetCornerStyle.VisualStyles = FarPoint.Win.VisualStyles.On;
            this.fpSprUnitHoldingSheet.SheetCornerVerticalGridLine = new FarPoint.Win.Spread.GridLine(FarPoint.Win.Spread.GridLineType.Flat, System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(153)))), ((int)(((byte)(153))))));
            this.fpSprUnitHoldingSheet.VerticalGridLine = new FarPoint.Win.Spread.GridLine(FarPoint.Win.Spread.GridLineType.Dashed, System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(153)))), ((int)(((byte)(153))))));
            this.fpSprUnitHoldingSheet.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.A1;
            // 
            // btnChangeDividendOption
            // 
            this.btnChangeDividendOption.Location = new System.Drawing.Point(296, 137);
            this.btnChangeDividendOption.Name = "btnChangeDividendOption";
            this.btnChangeDividendOption.Size = new System.Drawing.Size(154, 23);
            this.btnChangeDividendOption.TabIndex = 2;
            this.btnChangeDividendOption.Text = "Change Dividend Option";
            this.btnChangeDividendOption.UseVisualStyleBackColor = true;
            this.btnChangeDividendOption.Click += new System.EventHandler(this.btnChangeDividendOption_Click);
            // 
            // btnPurchase
            // 
            this.btnPurchase.Location = new System.Drawing.Point(455, 137);
            this.btnPurchase.Name = "btnPurchase";
            this.btnPurchase.Size = new System.Drawing.Size(127, 23);
            this.btnPurchase.TabIndex = 3;
            this.btnPurchase.Text = "Additional Purchase";
            this.btnPurchase.UseVisualStyleBackColor = true;
            this.btnPurchase.Click += new System.EventHandler(this.btnPurchase_Click);
            // 
            // btnRedeem
            // 
            this.btnRedeem.Location = new System.Drawing.Point(587, 137);
            this.btnRedeem.Name = "btnRedeem";
            this.btnRedeem.Size = new System.Drawing.Size(62, 23);
            this.btnRedeem.TabIndex = 4;
            this.btnRedeem.Text = "Redeem";
            this.btnRedeem.UseVisualStyleBackColor = true;
            this.btnRedeem.Click += new System.EventHandler(this.btnRedeem_Click);
            // 
            // lblError
            // 
            this.lblError.ForeColor = System.Drawing.Color.Red;
            this.lblError.Location = new System.Drawing.Point(0, 135);
            this.lblError.Name = "lblError";
            this.lblError.Size = new System.Drawing.Size(172, 28);
            this.lblError.TabIndex = 6;
            // 
            // btnSwitch
            // 
            this.btnSwitch.Location = new System.Drawing.Point(767, 137);
            this.btnSwitch.Name = "btnSwitch";
            this.btnSwitch.Size = new System.Drawing.Size(55, 23);
            this.btnSwitch.TabIndex = 6;
            this.btnSwitch.Text = "Switch";
            this.btnSwitch.UseVisualStyleBackColor = true;
            this.btnSwitch.Click += new System.EventHandler(this.btnSwitch_Click);
            // 
            // btnSWP
            // 
            this.btnSWP.Location = new System.Drawing.Point(654, 137);
            this.btnSWP.Name = "btnSWP";
            this.btnSWP.Size = new System.Drawing.Size(51, 23);
            this.btnSWP.TabIndex = 5;
            this.btnSWP.Text = "SWP";
            this.btnSWP.UseVisualStyleBackColor = true;
            this.btnSWP.Click += new System.EventHandler(this.btnSWP_Click);
            // 
            // lblPassword
            // 
            this.lblPassword.AutoSize = true;
            this.lblPassword.Location = new System.Drawing.Point(231, 143);
            this.lblPassword.Name = "lblPassword";
            this.lblPassword.Size = new System.Drawing.Size(35, 13);
            this.lblPassword.TabIndex = 205;
            this.lblPassword.Text = "Pwd:";
            this.lblPassword.Visible = false;
            // 
            // txtPassword
            // 
            this.txtPassword.Location = new System.Drawing.Point(210, 138);
            this.txtPassword.Name = "txtPassword";
            this.txtPassword.PasswordChar = '*';
            this.txtPassword.Size = new System.Drawing.Size(81, 21);
            this.txtPassword.TabIndex = 1;
            this.txtPassword.Visible = false;
            // 
            // btnClose
            // 
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.Location = new System.Drawing.Point(768, 140);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(33, 19);
            this.btnClose.TabIndex = 206;
            this.btnClose.TabStop = false;
            this.btnClose.Text = "Close";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Visible = false;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // lnkPlaceSTPReq
            // 
            this.lnkPlaceSTPReq.AutoSize = true;
            this.lnkPlaceSTPReq.Location = new System.Drawing.Point(178, 142);
            this.lnkPlaceSTPReq.Name = "lnkPlaceSTPReq";
            this.lnkPlaceSTPReq.Size = new System.Drawing.Size(113, 13);
            this.lnkPlaceSTPReq.TabIndex = 207;
            this.lnkPlaceSTPReq.TabStop = true;
            this.lnkPlaceSTPReq.Text = "Place STP Request";
            this.lnkPlaceSTPReq.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkPlaceSTPReq_LinkClicked);
            // 
            // btnSTP
            // 
            this.btnSTP.Location = new System.Drawing.Point(711, 137);
            this.btnSTP.Name = "btnSTP";
            this.btnSTP.Size = new System.Drawing.Size(51, 23);
            this.btnSTP.TabIndex = 208;
            this.btnSTP.Text = "STP";
            this.btnSTP.UseVisualStyleBackColor = true;
            this.btnSTP.Click += new System.EventHandler(this.btnSTP_Click);
            // 
            // frmUnitHolding
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.AliceBlue;
            this.CancelButton = this.btnClose;
            this.ClientSize = new System.Drawing.Size(826, 167);
            this.Controls.Add(this.btnSTP);
            this.Controls.Add(this.lnkPlaceSTPReq);
            this.Controls.Add(this.lblPassword);
            this.Controls.Add(this.txtPassword);
            this.Controls.Add(this.btnSwitch);
            this.Controls.Add(this.btnSWP);
            this.Controls.Add(this.lblError);
            this.Controls.Add(this.btnRedeem);
            this.Controls.Add(this.btnPurchase);
            this.Controls.Add(this.btnChangeDividendOption);
            this.Controls.Add(this.fpSprUnitHolding);
            this.Controls.Add(this.btnClose);
            this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmUnitHolding";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "Unit Holding";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmUnitHolding_FormClosed);
            this.Load += new System.EventHandler(this.frmUnitHolding_Load);
            ((System.ComponentModel.ISupportInitialize)(this.fpSprUnitHolding)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fpSprUnitHoldingSheet)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Button btnChangeDividendOption;
        private System.Windows.Forms.Button btnPurchase;
        private System.Windows.Forms.Button btnRedeem;
        public FarPoint.Win.Spread.FpSpread fpSprUnitHolding;
        public FarPoint.Win.Spread.SheetView fpSprUnitHoldingSheet;
        private System.Windows.Forms.Label lblError;
        private System.Windows.Forms.Button btnSwitch;
        private System.Windows.Forms.Button btnSWP;
        private System.Windows.Forms.Label lblPassword;
        private System.Windows.Forms.TextBox txtPassword;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.LinkLabel lnkPlaceSTPReq;
        private System.Windows.Forms.Button btnSTP;
    }
}
