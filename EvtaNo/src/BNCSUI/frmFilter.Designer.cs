namespace EvtaNo.BNCSUI
{
    partial class frmFilter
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
            this.lstSeletedStock = new System.Windows.Forms.ListBox();
            this.lstSelectStock = new System.Windows.Forms.ListBox();
            this.lstSelectedClient = new System.Windows.Forms.ListBox();
            this.lstSelectClient = new System.Windows.Forms.ListBox();
            this.lstSelectedStatus = new System.Windows.Forms.ListBox();
            this.lstSelectStatus = new System.Windows.Forms.ListBox();
            this.lstSelectedSide = new System.Windows.Forms.ListBox();
            this.LstSelectSide = new System.Windows.Forms.ListBox();
            this.lblSelectedStock = new System.Windows.Forms.Label();
            this.lblSelectStock = new System.Windows.Forms.Label();
            this.lblbSelectedClient = new System.Windows.Forms.Label();
            this.lblSelectClient = new System.Windows.Forms.Label();
            this.lblSelectedStatus = new System.Windows.Forms.Label();
            this.lblSelectStatus = new System.Windows.Forms.Label();
            this.lblSelectedSide = new System.Windows.Forms.Label();
            this.lblSelectSide = new System.Windows.Forms.Label();
            this.lblErrMsg = new System.Windows.Forms.Label();
            this.btnClose = new System.Windows.Forms.Button();
            this.btnShow = new System.Windows.Forms.Button();
            this.btnHide = new System.Windows.Forms.Button();
            this.btnSaveFilter = new System.Windows.Forms.Button();
            this.btnDefault = new System.Windows.Forms.Button();
            this.btnAddSide = new System.Windows.Forms.Button();
            this.btnRemoveSide = new System.Windows.Forms.Button();
            this.btnAddStatus = new System.Windows.Forms.Button();
            this.btnRemoveStatus = new System.Windows.Forms.Button();
            this.btnAddClient = new System.Windows.Forms.Button();
            this.btnRemoveClient = new System.Windows.Forms.Button();
            this.btnAddStock = new System.Windows.Forms.Button();
            this.btnRemoveStock = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lstSeletedStock
            // 
            this.lstSeletedStock.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lstSeletedStock.FormattingEnabled = true;
            this.lstSeletedStock.Location = new System.Drawing.Point(747, 18);
            this.lstSeletedStock.Name = "lstSeletedStock";
            this.lstSeletedStock.Size = new System.Drawing.Size(102, 160);
            this.lstSeletedStock.TabIndex = 102;
            // 
            // lstSelectStock
            // 
            this.lstSelectStock.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lstSelectStock.FormattingEnabled = true;
            this.lstSelectStock.Location = new System.Drawing.Point(599, 18);
            this.lstSelectStock.Name = "lstSelectStock";
            this.lstSelectStock.Size = new System.Drawing.Size(102, 160);
            this.lstSelectStock.TabIndex = 101;
            // 
            // lstSelectedClient
            // 
            this.lstSelectedClient.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lstSelectedClient.FormattingEnabled = true;
            this.lstSelectedClient.Location = new System.Drawing.Point(491, 18);
            this.lstSelectedClient.Name = "lstSelectedClient";
            this.lstSelectedClient.Size = new System.Drawing.Size(102, 160);
            this.lstSelectedClient.TabIndex = 100;
            // 
            // lstSelectClient
            // 
            this.lstSelectClient.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lstSelectClient.FormattingEnabled = true;
            this.lstSelectClient.Location = new System.Drawing.Point(343, 16);
            this.lstSelectClient.Name = "lstSelectClient";
            this.lstSelectClient.Size = new System.Drawing.Size(102, 160);
            this.lstSelectClient.TabIndex = 99;
            // 
            // lstSelectedStatus
            // 
            this.lstSelectedStatus.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lstSelectedStatus.FormattingEnabled = true;
            this.lstSelectedStatus.Location = new System.Drawing.Point(235, 16);
            this.lstSelectedStatus.Name = "lstSelectedStatus";
            this.lstSelectedStatus.Size = new System.Drawing.Size(102, 160);
            this.lstSelectedStatus.TabIndex = 98;
            // 
            // lstSelectStatus
            // 
            this.lstSelectStatus.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lstSelectStatus.FormattingEnabled = true;
            this.lstSelectStatus.Location = new System.Drawing.Point(87, 16);
            this.lstSelectStatus.Name = "lstSelectStatus";
            this.lstSelectStatus.Size = new System.Drawing.Size(102, 160);
            this.lstSelectStatus.TabIndex = 97;
            // 
            // lstSelectedSide
            // 
            this.lstSelectedSide.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lstSelectedSide.FormattingEnabled = true;
            this.lstSelectedSide.Location = new System.Drawing.Point(6, 120);
            this.lstSelectedSide.Name = "lstSelectedSide";
            this.lstSelectedSide.Size = new System.Drawing.Size(74, 56);
            this.lstSelectedSide.TabIndex = 96;
            // 
            // LstSelectSide
            // 
            this.LstSelectSide.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LstSelectSide.FormattingEnabled = true;
            this.LstSelectSide.Location = new System.Drawing.Point(6, 16);
            this.LstSelectSide.Name = "LstSelectSide";
            this.LstSelectSide.Size = new System.Drawing.Size(75, 56);
            this.LstSelectSide.TabIndex = 95;
            // 
            // lblSelectedStock
            // 
            this.lblSelectedStock.AutoSize = true;
            this.lblSelectedStock.BackColor = System.Drawing.Color.Transparent;
            this.lblSelectedStock.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSelectedStock.ForeColor = System.Drawing.Color.Black;
            this.lblSelectedStock.Location = new System.Drawing.Point(752, 2);
            this.lblSelectedStock.Name = "lblSelectedStock";
            this.lblSelectedStock.Size = new System.Drawing.Size(92, 13);
            this.lblSelectedStock.TabIndex = 90;
            this.lblSelectedStock.Text = "Selected Stock";
            this.lblSelectedStock.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblSelectStock
            // 
            this.lblSelectStock.AutoSize = true;
            this.lblSelectStock.BackColor = System.Drawing.Color.Transparent;
            this.lblSelectStock.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSelectStock.ForeColor = System.Drawing.Color.Black;
            this.lblSelectStock.Location = new System.Drawing.Point(611, 2);
            this.lblSelectStock.Name = "lblSelectStock";
            this.lblSelectStock.Size = new System.Drawing.Size(78, 13);
            this.lblSelectStock.TabIndex = 87;
            this.lblSelectStock.Text = "Select Stock";
            this.lblSelectStock.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblbSelectedClient
            // 
            this.lblbSelectedClient.AutoSize = true;
            this.lblbSelectedClient.BackColor = System.Drawing.Color.Transparent;
            this.lblbSelectedClient.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblbSelectedClient.ForeColor = System.Drawing.Color.Black;
            this.lblbSelectedClient.Location = new System.Drawing.Point(496, 2);
            this.lblbSelectedClient.Name = "lblbSelectedClient";
            this.lblbSelectedClient.Size = new System.Drawing.Size(93, 13);
            this.lblbSelectedClient.TabIndex = 86;
            this.lblbSelectedClient.Text = "Selected Client";
            this.lblbSelectedClient.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblSelectClient
            // 
            this.lblSelectClient.AutoSize = true;
            this.lblSelectClient.BackColor = System.Drawing.Color.Transparent;
            this.lblSelectClient.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSelectClient.ForeColor = System.Drawing.Color.Black;
            this.lblSelectClient.Location = new System.Drawing.Point(355, 0);
            this.lblSelectClient.Name = "lblSelectClient";
            this.lblSelectClient.Size = new System.Drawing.Size(79, 13);
            this.lblSelectClient.TabIndex = 83;
            this.lblSelectClient.Text = "Select Client";
            this.lblSelectClient.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblSelectedStatus
            // 
            this.lblSelectedStatus.AutoSize = true;
            this.lblSelectedStatus.BackColor = System.Drawing.Color.Transparent;
            this.lblSelectedStatus.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSelectedStatus.ForeColor = System.Drawing.Color.Black;
            this.lblSelectedStatus.Location = new System.Drawing.Point(238, 0);
            this.lblSelectedStatus.Name = "lblSelectedStatus";
            this.lblSelectedStatus.Size = new System.Drawing.Size(96, 13);
            this.lblSelectedStatus.TabIndex = 82;
            this.lblSelectedStatus.Text = "Selected Status";
            this.lblSelectedStatus.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblSelectStatus
            // 
            this.lblSelectStatus.AutoSize = true;
            this.lblSelectStatus.BackColor = System.Drawing.Color.Transparent;
            this.lblSelectStatus.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSelectStatus.ForeColor = System.Drawing.Color.Black;
            this.lblSelectStatus.Location = new System.Drawing.Point(97, 0);
            this.lblSelectStatus.Name = "lblSelectStatus";
            this.lblSelectStatus.Size = new System.Drawing.Size(82, 13);
            this.lblSelectStatus.TabIndex = 79;
            this.lblSelectStatus.Text = "Select Status";
            this.lblSelectStatus.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblSelectedSide
            // 
            this.lblSelectedSide.AutoSize = true;
            this.lblSelectedSide.BackColor = System.Drawing.Color.Transparent;
            this.lblSelectedSide.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSelectedSide.ForeColor = System.Drawing.Color.Black;
            this.lblSelectedSide.Location = new System.Drawing.Point(3, 104);
            this.lblSelectedSide.Name = "lblSelectedSide";
            this.lblSelectedSide.Size = new System.Drawing.Size(81, 13);
            this.lblSelectedSide.TabIndex = 78;
            this.lblSelectedSide.Text = "Selected B/S";
            this.lblSelectedSide.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblSelectSide
            // 
            this.lblSelectSide.AutoSize = true;
            this.lblSelectSide.BackColor = System.Drawing.Color.Transparent;
            this.lblSelectSide.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSelectSide.ForeColor = System.Drawing.Color.Black;
            this.lblSelectSide.Location = new System.Drawing.Point(10, 0);
            this.lblSelectSide.Name = "lblSelectSide";
            this.lblSelectSide.Size = new System.Drawing.Size(67, 13);
            this.lblSelectSide.TabIndex = 77;
            this.lblSelectSide.Text = "Select B/S";
            this.lblSelectSide.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblErrMsg
            // 
            this.lblErrMsg.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblErrMsg.ForeColor = System.Drawing.Color.Red;
            this.lblErrMsg.Location = new System.Drawing.Point(3, 182);
            this.lblErrMsg.Name = "lblErrMsg";
            this.lblErrMsg.Size = new System.Drawing.Size(471, 23);
            this.lblErrMsg.TabIndex = 105;
            this.lblErrMsg.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnClose
            // 
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnClose.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnClose.Location = new System.Drawing.Point(780, 182);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(69, 23);
            this.btnClose.TabIndex = 13;
            this.btnClose.Text = "&Close";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // btnShow
            // 
            this.btnShow.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnShow.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnShow.Location = new System.Drawing.Point(630, 182);
            this.btnShow.Name = "btnShow";
            this.btnShow.Size = new System.Drawing.Size(69, 23);
            this.btnShow.TabIndex = 11;
            this.btnShow.Text = "&Show";
            this.btnShow.UseVisualStyleBackColor = true;
            this.btnShow.Click += new System.EventHandler(this.btnShow_Click);
            // 
            // btnHide
            // 
            this.btnHide.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnHide.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnHide.Location = new System.Drawing.Point(705, 182);
            this.btnHide.Name = "btnHide";
            this.btnHide.Size = new System.Drawing.Size(69, 23);
            this.btnHide.TabIndex = 12;
            this.btnHide.Text = "&Hide";
            this.btnHide.UseVisualStyleBackColor = true;
            this.btnHide.Click += new System.EventHandler(this.btnHide_Click);
            // 
            // btnSaveFilter
            // 
            this.btnSaveFilter.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSaveFilter.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSaveFilter.Location = new System.Drawing.Point(480, 182);
            this.btnSaveFilter.Name = "btnSaveFilter";
            this.btnSaveFilter.Size = new System.Drawing.Size(69, 23);
            this.btnSaveFilter.TabIndex = 9;
            this.btnSaveFilter.Text = "Sa&ve";
            this.btnSaveFilter.UseVisualStyleBackColor = true;
            this.btnSaveFilter.Click += new System.EventHandler(this.btnSaveFilter_Click);
            // 
            // btnDefault
            // 
            this.btnDefault.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnDefault.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnDefault.Location = new System.Drawing.Point(555, 182);
            this.btnDefault.Name = "btnDefault";
            this.btnDefault.Size = new System.Drawing.Size(69, 23);
            this.btnDefault.TabIndex = 10;
            this.btnDefault.Text = "&Default";
            this.btnDefault.UseVisualStyleBackColor = true;
            this.btnDefault.Click += new System.EventHandler(this.btnDefault_Click);
            // 
            // btnAddSide
            // 
            this.btnAddSide.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnAddSide.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnAddSide.Location = new System.Drawing.Point(6, 78);
            this.btnAddSide.Name = "btnAddSide";
            this.btnAddSide.Size = new System.Drawing.Size(35, 23);
            this.btnAddSide.TabIndex = 1;
            this.btnAddSide.UseVisualStyleBackColor = true;
            this.btnAddSide.Click += new System.EventHandler(this.btnAddSide_Click);
            // 
            // btnRemoveSide
            // 
            this.btnRemoveSide.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnRemoveSide.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnRemoveSide.Location = new System.Drawing.Point(47, 78);
            this.btnRemoveSide.Name = "btnRemoveSide";
            this.btnRemoveSide.Size = new System.Drawing.Size(34, 23);
            this.btnRemoveSide.TabIndex = 2;
            this.btnRemoveSide.UseVisualStyleBackColor = true;
            this.btnRemoveSide.Click += new System.EventHandler(this.btnRemoveSide_Click);
            // 
            // btnAddStatus
            // 
            this.btnAddStatus.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnAddStatus.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnAddStatus.Location = new System.Drawing.Point(195, 64);
            this.btnAddStatus.Name = "btnAddStatus";
            this.btnAddStatus.Size = new System.Drawing.Size(35, 23);
            this.btnAddStatus.TabIndex = 3;
            this.btnAddStatus.UseVisualStyleBackColor = true;
            this.btnAddStatus.Click += new System.EventHandler(this.btnAddStatus_Click);
            // 
            // btnRemoveStatus
            // 
            this.btnRemoveStatus.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnRemoveStatus.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnRemoveStatus.Location = new System.Drawing.Point(195, 93);
            this.btnRemoveStatus.Name = "btnRemoveStatus";
            this.btnRemoveStatus.Size = new System.Drawing.Size(34, 23);
            this.btnRemoveStatus.TabIndex = 4;
            this.btnRemoveStatus.UseVisualStyleBackColor = true;
            this.btnRemoveStatus.Click += new System.EventHandler(this.btnRemoveStaus_Click);
            // 
            // btnAddClient
            // 
            this.btnAddClient.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnAddClient.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnAddClient.Location = new System.Drawing.Point(451, 62);
            this.btnAddClient.Name = "btnAddClient";
            this.btnAddClient.Size = new System.Drawing.Size(35, 23);
            this.btnAddClient.TabIndex = 5;
            this.btnAddClient.UseVisualStyleBackColor = true;
            this.btnAddClient.Click += new System.EventHandler(this.btnAddClient_Click);
            // 
            // btnRemoveClient
            // 
            this.btnRemoveClient.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnRemoveClient.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnRemoveClient.Location = new System.Drawing.Point(451, 91);
            this.btnRemoveClient.Name = "btnRemoveClient";
            this.btnRemoveClient.Size = new System.Drawing.Size(34, 23);
            this.btnRemoveClient.TabIndex = 6;
            this.btnRemoveClient.UseVisualStyleBackColor = true;
            this.btnRemoveClient.Click += new System.EventHandler(this.btnRemoveClient_Click);
            // 
            // btnAddStock
            // 
            this.btnAddStock.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnAddStock.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnAddStock.Location = new System.Drawing.Point(707, 64);
            this.btnAddStock.Name = "btnAddStock";
            this.btnAddStock.Size = new System.Drawing.Size(35, 23);
            this.btnAddStock.TabIndex = 7;
            this.btnAddStock.UseVisualStyleBackColor = true;
            this.btnAddStock.Click += new System.EventHandler(this.btnAddStock_Click);
            // 
            // btnRemoveStock
            // 
            this.btnRemoveStock.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnRemoveStock.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnRemoveStock.Location = new System.Drawing.Point(707, 93);
            this.btnRemoveStock.Name = "btnRemoveStock";
            this.btnRemoveStock.Size = new System.Drawing.Size(34, 23);
            this.btnRemoveStock.TabIndex = 8;
            this.btnRemoveStock.UseVisualStyleBackColor = true;
            this.btnRemoveStock.Click += new System.EventHandler(this.btnRemoveStock_Click);
            // 
            // frmFilter
            // 
            this.AcceptButton = this.btnSaveFilter;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.AliceBlue;
            this.CancelButton = this.btnClose;
            this.ClientSize = new System.Drawing.Size(854, 210);
            this.ControlBox = false;
            this.Controls.Add(this.btnAddStock);
            this.Controls.Add(this.btnRemoveStock);
            this.Controls.Add(this.btnAddClient);
            this.Controls.Add(this.btnRemoveClient);
            this.Controls.Add(this.btnAddStatus);
            this.Controls.Add(this.btnRemoveStatus);
            this.Controls.Add(this.btnAddSide);
            this.Controls.Add(this.btnRemoveSide);
            this.Controls.Add(this.btnSaveFilter);
            this.Controls.Add(this.btnDefault);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnShow);
            this.Controls.Add(this.btnHide);
            this.Controls.Add(this.lblErrMsg);
            this.Controls.Add(this.lstSeletedStock);
            this.Controls.Add(this.lstSelectStock);
            this.Controls.Add(this.lstSelectedClient);
            this.Controls.Add(this.lstSelectClient);
            this.Controls.Add(this.lstSelectedStatus);
            this.Controls.Add(this.lstSelectStatus);
            this.Controls.Add(this.lstSelectedSide);
            this.Controls.Add(this.LstSelectSide);
            this.Controls.Add(this.lblSelectedStock);
            this.Controls.Add(this.lblSelectStock);
            this.Controls.Add(this.lblbSelectedClient);
            this.Controls.Add(this.lblSelectClient);
            this.Controls.Add(this.lblSelectedStatus);
            this.Controls.Add(this.lblSelectStatus);
            this.Controls.Add(this.lblSelectedSide);
            this.Controls.Add(this.lblSelectSide);
            this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmFilter";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Set Filter";
            this.Load += new System.EventHandler(this.frmFilter_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmFilter_FormClosing);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.frmFilter_MouseMove);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmFilter_KeyDown);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        internal System.Windows.Forms.ListBox lstSeletedStock;
        internal System.Windows.Forms.ListBox lstSelectStock;
        internal System.Windows.Forms.ListBox lstSelectedClient;
        internal System.Windows.Forms.ListBox lstSelectClient;
        internal System.Windows.Forms.ListBox lstSelectedStatus;
        internal System.Windows.Forms.ListBox lstSelectStatus;
        internal System.Windows.Forms.ListBox lstSelectedSide;
        internal System.Windows.Forms.ListBox LstSelectSide;
        internal System.Windows.Forms.Label lblSelectedStock;
        internal System.Windows.Forms.Label lblSelectStock;
        internal System.Windows.Forms.Label lblbSelectedClient;
        internal System.Windows.Forms.Label lblSelectClient;
        internal System.Windows.Forms.Label lblSelectedStatus;
        internal System.Windows.Forms.Label lblSelectStatus;
        internal System.Windows.Forms.Label lblSelectedSide;
        internal System.Windows.Forms.Label lblSelectSide;
        private System.Windows.Forms.Label lblErrMsg;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.Button btnShow;
        private System.Windows.Forms.Button btnHide;
        private System.Windows.Forms.Button btnSaveFilter;
        private System.Windows.Forms.Button btnDefault;
        private System.Windows.Forms.Button btnAddSide;
        private System.Windows.Forms.Button btnRemoveSide;
        private System.Windows.Forms.Button btnAddStatus;
        private System.Windows.Forms.Button btnRemoveStatus;
        private System.Windows.Forms.Button btnAddClient;
        private System.Windows.Forms.Button btnRemoveClient;
        private System.Windows.Forms.Button btnAddStock;
        private System.Windows.Forms.Button btnRemoveStock;
    }
}
