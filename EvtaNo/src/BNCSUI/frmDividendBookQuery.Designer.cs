namespace EvtaNo.BNCSUI
{
    partial class frmDividendBookQuery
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
            this.dtTimePickerFromDate = new System.Windows.Forms.DateTimePicker();
            this.dtTimePickerToDate = new System.Windows.Forms.DateTimePicker();
            this.lblFromDate = new System.Windows.Forms.Label();
            this.lblToDate = new System.Windows.Forms.Label();
            this.btnGo = new System.Windows.Forms.Button();
            this.btCancel = new System.Windows.Forms.Button();
            this.lblError = new System.Windows.Forms.Label();
            this.fpSpread1 = new FarPoint.Win.Spread.FpSpread();
            this.fpSprDividend = new FarPoint.Win.Spread.FpSpread();
            this.fpSprDividendSheet = new FarPoint.Win.Spread.SheetView();
            this.grpDividendList = new System.Windows.Forms.GroupBox();
            this.labelClient = new System.Windows.Forms.Label();
            this.txtClientID = new System.Windows.Forms.TextBox();
            this.lblPassword = new System.Windows.Forms.Label();
            this.txtPassword = new System.Windows.Forms.TextBox();
            ((System.ComponentModel.ISupportInitialize)(this.fpSpread1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fpSprDividend)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fpSprDividendSheet)).BeginInit();
            this.grpDividendList.SuspendLayout();
            this.SuspendLayout();
            // 
            // dtTimePickerFromDate
            // 
            this.dtTimePickerFromDate.CustomFormat = "dd MMM yyyy";
            this.dtTimePickerFromDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtTimePickerFromDate.Location = new System.Drawing.Point(77, 6);
            this.dtTimePickerFromDate.Name = "dtTimePickerFromDate";
            this.dtTimePickerFromDate.Size = new System.Drawing.Size(108, 21);
            this.dtTimePickerFromDate.TabIndex = 0;
            this.dtTimePickerFromDate.ValueChanged += new System.EventHandler(this.dtTimePickerFromDate_ValueChanged);
            // 
            // dtTimePickerToDate
            // 
            this.dtTimePickerToDate.CustomFormat = "dd MMM yyyy";
            this.dtTimePickerToDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtTimePickerToDate.Location = new System.Drawing.Point(243, 6);
            this.dtTimePickerToDate.Name = "dtTimePickerToDate";
            this.dtTimePickerToDate.Size = new System.Drawing.Size(108, 21);
            this.dtTimePickerToDate.TabIndex = 1;
            this.dtTimePickerToDate.ValueChanged += new System.EventHandler(this.dtTimePickerToDate_ValueChanged);
            // 
            // lblFromDate
            // 
            this.lblFromDate.AutoSize = true;
            this.lblFromDate.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.lblFromDate.Location = new System.Drawing.Point(5, 10);
            this.lblFromDate.Name = "lblFromDate";
            this.lblFromDate.Size = new System.Drawing.Size(67, 13);
            this.lblFromDate.TabIndex = 2;
            this.lblFromDate.Text = "From Date";
            // 
            // lblToDate
            // 
            this.lblToDate.AutoSize = true;
            this.lblToDate.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.lblToDate.Location = new System.Drawing.Point(187, 10);
            this.lblToDate.Name = "lblToDate";
            this.lblToDate.Size = new System.Drawing.Size(52, 13);
            this.lblToDate.TabIndex = 3;
            this.lblToDate.Text = "To Date";
            // 
            // btnGo
            // 
            this.btnGo.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnGo.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.btnGo.Location = new System.Drawing.Point(398, 31);
            this.btnGo.Name = "btnGo";
            this.btnGo.Size = new System.Drawing.Size(62, 23);
            this.btnGo.TabIndex = 5;
            this.btnGo.Text = "&Go";
            this.btnGo.UseVisualStyleBackColor = true;
            this.btnGo.Click += new System.EventHandler(this.btnGo_Click);
            // 
            // btCancel
            // 
            this.btCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btCancel.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.btCancel.Location = new System.Drawing.Point(464, 31);
            this.btCancel.Name = "btCancel";
            this.btCancel.Size = new System.Drawing.Size(62, 23);
            this.btCancel.TabIndex = 6;
            this.btCancel.Text = "&Cancel";
            this.btCancel.UseVisualStyleBackColor = true;
            this.btCancel.Click += new System.EventHandler(this.btCancel_Click);
            // 
            // lblError
            // 
            this.lblError.AutoSize = true;
            this.lblError.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.lblError.ForeColor = System.Drawing.Color.Red;
            this.lblError.Location = new System.Drawing.Point(5, 36);
            this.lblError.Name = "lblError";
            this.lblError.Size = new System.Drawing.Size(36, 13);
            this.lblError.TabIndex = 6;
            this.lblError.Text = "Error";
            this.lblError.Visible = false;
            // 
            // fpSpread1
            // 
            this.fpSpread1.AccessibleDescription = TraderWorkstation.Resources.rsPelvaTec.frmAlgoSwitch_gbSwitch;
            this.fpSpread1.Location = new System.Drawing.Point(0, 0);
            this.fpSpread1.Name = "fpSpread1";
            this.fpSpread1.Size = new System.Drawing.Size(200, 100);
            this.fpSpread1.TabIndex = 0;
            // 
            // fpSprDividend
            // 
            this.fpSprDividend.AccessibleDescription = "fpSprDividend, Sheet1, Row 0, Column 0, ";
            this.fpSprDividend.BackColor = System.Drawing.SystemColors.Control;
            this.fpSprDividend.Location = new System.Drawing.Point(-1, -1);
            this.fpSprDividend.Name = "fpSprDividend";
            this.fpSprDividend.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.fpSprDividend.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] {
            this.fpSprDividendSheet});
            this.fpSprDividend.Size = new System.Drawing.Size(527, 129);
            this.fpSprDividend.TabIndex = 7;
            this.fpSprDividend.TabStripRatio = 0.249190938511327D;
            // 
            // fpSprDividendSheet
            // 
            this.fpSprDividendSheet.Reset();
            this.fpSprDividendSheet.SheetName = "Sheet1";
            this.fpSprDividendSheet.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.R1C1;
            this.fpSprDividendSheet.ColumnCount = 10;
            this.fpSprDividendSheet.RowCount = 8;
            this.fpSprDividendSheet.RowHeader.ColumnCount = 0;
            this.fpSprDividendSheet.ActiveSkin = FarPoint.Win.Spread.DefaultSkins.Professional1;
            this.fpSprDividendSheet.ColumnHeader.AutoText = FarPoint.Win.Spread.HeaderAutoText.Blank;
            this.fpSprDividendSheet.ColumnHeader.Columns.Default.VisualStyles = FarPoint.Win.VisualStyles.Off;
            this.fpSprDividendSheet.ColumnHeader.DefaultStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(132)))));
            this.fpSprDividendSheet.ColumnHeader.DefaultStyle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.fpSprDividendSheet.ColumnHeader.DefaultStyle.ForeColor = System.Drawing.Color.White;
            this.fpSprDividendSheet.ColumnHeader.DefaultStyle.NoteIndicatorColor = System.Drawing.Color.Red;
            this.fpSprDividendSheet.ColumnHeader.DefaultStyle.Parent = "HeaderDefault";
            this.fpSprDividendSheet.ColumnHeader.DefaultStyle.VisualStyles = FarPoint.Win.VisualStyles.Off;
            this.fpSprDividendSheet.ColumnHeader.Rows.Default.VisualStyles = FarPoint.Win.VisualStyles.Off;
            this.fpSprDividendSheet.DefaultStyle.BackColor = System.Drawing.Color.White;
            this.fpSprDividendSheet.DefaultStyle.ForeColor = System.Drawing.Color.Black;
            this.fpSprDividendSheet.DefaultStyle.NoteIndicatorColor = System.Drawing.Color.Red;
            this.fpSprDividendSheet.DefaultStyle.Parent = "DataAreaDefault";
            this.fpSprDividendSheet.RowHeader.AutoText = FarPoint.Win.Spread.HeaderAutoText.Blank;
            this.fpSprDividendSheet.RowHeader.Columns.Default.Resizable = false;
            this.fpSprDividendSheet.RowHeader.Columns.Default.VisualStyles = FarPoint.Win.VisualStyles.Off;
            this.fpSprDividendSheet.RowHeader.DefaultStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(132)))));
            this.fpSprDividendSheet.RowHeader.DefaultStyle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.fpSprDividendSheet.RowHeader.DefaultStyle.ForeColor = System.Drawing.Color.White;
            this.fpSprDividendSheet.RowHeader.DefaultStyle.NoteIndicatorColor = System.Drawing.Color.Red;
            this.fpSprDividendSheet.RowHeader.DefaultStyle.Parent = "HeaderDefault";
            this.fpSprDividendSheet.RowHeader.DefaultStyle.VisualStyles = FarPoint.Win.VisualStyles.Off;
            this.fpSprDividendSheet.RowHeader.Rows.Default.VisualStyles = FarPoint.Win.VisualStyles.Off;
            this.fpSprDividendSheet.SheetCornerStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(132)))));
            this.fpSprDividendSheet.SheetCornerStyle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.fpSprDividendSheet.SheetCornerStyle.ForeColor = System.Drawing.Color.White;
            this.fpSprDividendSheet.SheetCornerStyle.NoteIndicatorColor = System.Drawing.Color.Red;
            this.fpSprDividendSheet.SheetCornerStyle.Parent = "HeaderDefault";
            this.fpSprDividendSheet.SheetCornerStyle.VisualStyles = FarPoint.Win.VisualStyles.Off;
            this.fpSprDividendSheet.StartingColumnNumber = 0;
            this.fpSprDividendSheet.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.A1;
            // 
            // grpDividendList
            // 
            this.grpDividendList.Controls.Add(this.fpSprDividend);
            this.grpDividendList.Location = new System.Drawing.Point(2, 59);
            this.grpDividendList.Name = "grpDividendList";
            this.grpDividendList.Size = new System.Drawing.Size(527, 128);
            this.grpDividendList.TabIndex = 8;
            this.grpDividendList.TabStop = false;
            // 
            // labelClient
            // 
            this.labelClient.AutoSize = true;
            this.labelClient.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.labelClient.Location = new System.Drawing.Point(353, 11);
            this.labelClient.Name = "labelClient";
            this.labelClient.Size = new System.Drawing.Size(58, 13);
            this.labelClient.TabIndex = 17;
            this.labelClient.Text = "Client ID";
            // 
            // txtClientID
            // 
            this.txtClientID.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtClientID.Location = new System.Drawing.Point(415, 7);
            this.txtClientID.Name = "txtClientID";
            this.txtClientID.Size = new System.Drawing.Size(114, 21);
            this.txtClientID.TabIndex = 3;
            this.txtClientID.DoubleClick += new System.EventHandler(this.txtClientID_DoubleClick);
            this.txtClientID.TextChanged += new System.EventHandler(this.txtClientID_TextChanged);
            this.txtClientID.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtClientID_KeyDown);
            this.txtClientID.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtClientID_KeyPress);
            // 
            // lblPassword
            // 
            this.lblPassword.AutoSize = true;
            this.lblPassword.Location = new System.Drawing.Point(270, 36);
            this.lblPassword.Name = "lblPassword";
            this.lblPassword.Size = new System.Drawing.Size(35, 13);
            this.lblPassword.TabIndex = 207;
            this.lblPassword.Text = "Pwd:";
            this.lblPassword.Visible = false;
            // 
            // txtPassword
            // 
            this.txtPassword.Location = new System.Drawing.Point(309, 32);
            this.txtPassword.Name = "txtPassword";
            this.txtPassword.PasswordChar = '*';
            this.txtPassword.Size = new System.Drawing.Size(85, 21);
            this.txtPassword.TabIndex = 4;
            this.txtPassword.Visible = false;
            // 
            // frmDividendBookQuery
            // 
            this.AcceptButton = this.btnGo;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.AliceBlue;
            this.CancelButton = this.btCancel;
            this.ClientSize = new System.Drawing.Size(531, 187);
            this.ControlBox = false;
            this.Controls.Add(this.lblPassword);
            this.Controls.Add(this.txtPassword);
            this.Controls.Add(this.txtClientID);
            this.Controls.Add(this.labelClient);
            this.Controls.Add(this.grpDividendList);
            this.Controls.Add(this.lblError);
            this.Controls.Add(this.btCancel);
            this.Controls.Add(this.btnGo);
            this.Controls.Add(this.lblToDate);
            this.Controls.Add(this.lblFromDate);
            this.Controls.Add(this.dtTimePickerToDate);
            this.Controls.Add(this.dtTimePickerFromDate);
            this.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmDividendBookQuery";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Dividend Book Query";
            this.TransparencyKey = System.Drawing.Color.WhiteSmoke;
            this.Load += new System.EventHandler(this.frmDividendBookQuery_Load);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmDividendBookQuery_FormClosed);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmDividendBookQuery_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.fpSpread1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fpSprDividend)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fpSprDividendSheet)).EndInit();
            this.grpDividendList.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.DateTimePicker dtTimePickerToDate;
        private System.Windows.Forms.Label lblFromDate;
        private System.Windows.Forms.Label lblToDate;
        public System.Windows.Forms.Button btnGo;
        private System.Windows.Forms.Button btCancel;
        private System.Windows.Forms.Label lblError;
        public System.Windows.Forms.DateTimePicker dtTimePickerFromDate;
        private FarPoint.Win.Spread.FpSpread fpSpread1;
        private FarPoint.Win.Spread.FpSpread fpSprDividend;
        public FarPoint.Win.Spread.SheetView fpSprDividendSheet;
        private System.Windows.Forms.GroupBox grpDividendList;
        private System.Windows.Forms.Label labelClient;
        public System.Windows.Forms.TextBox txtClientID;
        private System.Windows.Forms.Label lblPassword;
        private System.Windows.Forms.TextBox txtPassword;
    }
}
