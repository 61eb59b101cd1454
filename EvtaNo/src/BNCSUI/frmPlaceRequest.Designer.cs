namespace EvtaNo.BNCSUI
{
    partial class frmPlaceRequest
    {
        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.rdExch = new System.Windows.Forms.RadioButton();
            this.rdDistribution = new System.Windows.Forms.RadioButton();
            this.lblExch = new System.Windows.Forms.Label();
            this.lblAMC = new System.Windows.Forms.Label();
            this.lblFundCat = new System.Windows.Forms.Label();
            this.lblSubCat = new System.Windows.Forms.Label();
            this.lblSchName = new System.Windows.Forms.Label();
            this.cboExch = new System.Windows.Forms.ComboBox();
            this.cboAMCName = new System.Windows.Forms.ComboBox();
            this.cboFundCat = new System.Windows.Forms.ComboBox();
            this.cboSubCat = new System.Windows.Forms.ComboBox();
            this.txtSchName = new System.Windows.Forms.TextBox();
            this.btnSearch = new System.Windows.Forms.Button();
            this.btPurchase = new System.Windows.Forms.Button();
            this.btnRedeem = new System.Windows.Forms.Button();
            this.lblErrMsg = new System.Windows.Forms.Label();
            this.lbAMCId = new System.Windows.Forms.Label();
            this.cboAMCId = new System.Windows.Forms.ComboBox();
            this.txtSchemeId = new System.Windows.Forms.TextBox();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnSIP = new System.Windows.Forms.Button();
            this.btnSWP = new System.Windows.Forms.Button();
            this.btnAddToWatchList = new System.Windows.Forms.Button();
            this.lblISINNo = new System.Windows.Forms.Label();
            this.txtISINNo = new System.Windows.Forms.TextBox();
            this.cboSipAllowed = new System.Windows.Forms.ComboBox();
            this.lblSipAllowed = new System.Windows.Forms.Label();
            this.chkSip = new RaldeVia.BRAVERELComponentLayer.ExtendedControls.CheckBoxEx();
            this.chkSwp = new RaldeVia.BRAVERELComponentLayer.ExtendedControls.CheckBoxEx();
            this.btnExchangeSIP = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // rdExch
            // 
            this.rdExch.AutoSize = true;
            this.rdExch.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rdExch.Location = new System.Drawing.Point(132, 6);
            this.rdExch.Name = "rdExch";
            this.rdExch.Size = new System.Drawing.Size(81, 17);
            this.rdExch.TabIndex = 0;
            this.rdExch.TabStop = true;
            this.rdExch.Text = "Exchange";
            this.rdExch.UseVisualStyleBackColor = true;
            this.rdExch.CheckedChanged += new System.EventHandler(this.rdExch_CheckedChanged);
            // 
            // rdDistribution
            // 
            this.rdDistribution.AutoSize = true;
            this.rdDistribution.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rdDistribution.Location = new System.Drawing.Point(275, 6);
            this.rdDistribution.Name = "rdDistribution";
            this.rdDistribution.Size = new System.Drawing.Size(89, 17);
            this.rdDistribution.TabIndex = 1;
            this.rdDistribution.TabStop = true;
            this.rdDistribution.Text = "Distribution";
            this.rdDistribution.UseVisualStyleBackColor = true;
            this.rdDistribution.CheckedChanged += new System.EventHandler(this.rdDistribution_CheckedChanged);
            // 
            // lblExch
            // 
            this.lblExch.AutoSize = true;
            this.lblExch.Location = new System.Drawing.Point(6, 39);
            this.lblExch.Name = "lblExch";
            this.lblExch.Size = new System.Drawing.Size(34, 13);
            this.lblExch.TabIndex = 2;
            this.lblExch.Text = "Exch";
            // 
            // lblAMC
            // 
            this.lblAMC.AutoSize = true;
            this.lblAMC.Location = new System.Drawing.Point(6, 66);
            this.lblAMC.Name = "lblAMC";
            this.lblAMC.Size = new System.Drawing.Size(70, 13);
            this.lblAMC.TabIndex = 3;
            this.lblAMC.Text = "AMC Name";
            // 
            // lblFundCat
            // 
            this.lblFundCat.AutoSize = true;
            this.lblFundCat.Location = new System.Drawing.Point(6, 93);
            this.lblFundCat.Name = "lblFundCat";
            this.lblFundCat.Size = new System.Drawing.Size(91, 13);
            this.lblFundCat.TabIndex = 4;
            this.lblFundCat.Text = "Fund Category";
            // 
            // lblSubCat
            // 
            this.lblSubCat.AutoSize = true;
            this.lblSubCat.Location = new System.Drawing.Point(6, 120);
            this.lblSubCat.Name = "lblSubCat";
            this.lblSubCat.Size = new System.Drawing.Size(86, 13);
            this.lblSubCat.TabIndex = 5;
            this.lblSubCat.Text = "Sub Category";
            // 
            // lblSchName
            // 
            this.lblSchName.AutoSize = true;
            this.lblSchName.Location = new System.Drawing.Point(6, 147);
            this.lblSchName.Name = "lblSchName";
            this.lblSchName.Size = new System.Drawing.Size(90, 13);
            this.lblSchName.TabIndex = 6;
            this.lblSchName.Text = "Scheme Name";
            // 
            // cboExch
            // 
            this.cboExch.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboExch.FormattingEnabled = true;
            this.cboExch.Location = new System.Drawing.Point(132, 35);
            this.cboExch.Name = "cboExch";
            this.cboExch.Size = new System.Drawing.Size(123, 21);
            this.cboExch.TabIndex = 8;
            this.cboExch.SelectedIndexChanged += new System.EventHandler(this.cboExch_SelectedIndexChanged);
            // 
            // cboAMCName
            // 
            this.cboAMCName.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboAMCName.FormattingEnabled = true;
            this.cboAMCName.Location = new System.Drawing.Point(132, 62);
            this.cboAMCName.Name = "cboAMCName";
            this.cboAMCName.Size = new System.Drawing.Size(318, 21);
            this.cboAMCName.TabIndex = 10;
            this.cboAMCName.SelectedIndexChanged += new System.EventHandler(this.cboAMCName_SelectedIndexChanged);
            // 
            // cboFundCat
            // 
            this.cboFundCat.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboFundCat.FormattingEnabled = true;
            this.cboFundCat.Location = new System.Drawing.Point(132, 89);
            this.cboFundCat.Name = "cboFundCat";
            this.cboFundCat.Size = new System.Drawing.Size(318, 21);
            this.cboFundCat.TabIndex = 11;
            this.cboFundCat.SelectedIndexChanged += new System.EventHandler(this.cboFundCat_SelectedIndexChanged);
            // 
            // cboSubCat
            // 
            this.cboSubCat.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboSubCat.FormattingEnabled = true;
            this.cboSubCat.Location = new System.Drawing.Point(132, 116);
            this.cboSubCat.Name = "cboSubCat";
            this.cboSubCat.Size = new System.Drawing.Size(318, 21);
            this.cboSubCat.TabIndex = 12;
            // 
            // txtSchName
            // 
            this.txtSchName.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtSchName.Location = new System.Drawing.Point(132, 143);
            this.txtSchName.Multiline = true;
            this.txtSchName.Name = "txtSchName";
            this.txtSchName.Size = new System.Drawing.Size(318, 37);
            this.txtSchName.TabIndex = 13;
            this.txtSchName.TextChanged += new System.EventHandler(this.txtSchName_TextChanged);
            this.txtSchName.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtSchName_KeyPress);
            // 
            // btnSearch
            // 
            this.btnSearch.Location = new System.Drawing.Point(476, 185);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new System.Drawing.Size(68, 23);
            this.btnSearch.TabIndex = 16;
            this.btnSearch.Text = "Search";
            this.btnSearch.UseVisualStyleBackColor = true;
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // btPurchase
            // 
            this.btPurchase.Location = new System.Drawing.Point(126, 216);
            this.btPurchase.Name = "btPurchase";
            this.btPurchase.Size = new System.Drawing.Size(80, 23);
            this.btPurchase.TabIndex = 17;
            this.btPurchase.Text = "Purchase";
            this.btPurchase.UseVisualStyleBackColor = true;
            this.btPurchase.Click += new System.EventHandler(this.btPurchase_Click);
            // 
            // btnRedeem
            // 
            this.btnRedeem.Location = new System.Drawing.Point(214, 216);
            this.btnRedeem.Name = "btnRedeem";
            this.btnRedeem.Size = new System.Drawing.Size(80, 23);
            this.btnRedeem.TabIndex = 18;
            this.btnRedeem.Text = "Redeem";
            this.btnRedeem.UseVisualStyleBackColor = true;
            this.btnRedeem.Click += new System.EventHandler(this.btnRedeem_Click);
            // 
            // lblErrMsg
            // 
            this.lblErrMsg.AutoSize = true;
            this.lblErrMsg.ForeColor = System.Drawing.Color.Red;
            this.lblErrMsg.Location = new System.Drawing.Point(6, 242);
            this.lblErrMsg.Name = "lblErrMsg";
            this.lblErrMsg.Size = new System.Drawing.Size(49, 13);
            this.lblErrMsg.TabIndex = 17;
            this.lblErrMsg.Text = "lblError";
            // 
            // lbAMCId
            // 
            this.lbAMCId.AutoSize = true;
            this.lbAMCId.Location = new System.Drawing.Point(272, 39);
            this.lbAMCId.Name = "lbAMCId";
            this.lbAMCId.Size = new System.Drawing.Size(49, 13);
            this.lbAMCId.TabIndex = 18;
            this.lbAMCId.Text = "AMC Id";
            // 
            // cboAMCId
            // 
            this.cboAMCId.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboAMCId.FormattingEnabled = true;
            this.cboAMCId.Location = new System.Drawing.Point(327, 35);
            this.cboAMCId.Name = "cboAMCId";
            this.cboAMCId.Size = new System.Drawing.Size(123, 21);
            this.cboAMCId.TabIndex = 9;
            this.cboAMCId.SelectedIndexChanged += new System.EventHandler(this.cboAMCId_SelectedIndexChanged);
            // 
            // txtSchemeId
            // 
            this.txtSchemeId.Location = new System.Drawing.Point(6, 217);
            this.txtSchemeId.Name = "txtSchemeId";
            this.txtSchemeId.Size = new System.Drawing.Size(110, 21);
            this.txtSchemeId.TabIndex = 15;
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(476, 216);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(68, 23);
            this.btnCancel.TabIndex = 22;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnSIP
            // 
            this.btnSIP.Location = new System.Drawing.Point(302, 216);
            this.btnSIP.Name = "btnSIP";
            this.btnSIP.Size = new System.Drawing.Size(80, 23);
            this.btnSIP.TabIndex = 19;
            this.btnSIP.Text = "SIP";
            this.btnSIP.UseVisualStyleBackColor = true;
            this.btnSIP.Click += new System.EventHandler(this.btnSIP_Click);
            // 
            // btnSWP
            // 
            this.btnSWP.Location = new System.Drawing.Point(390, 216);
            this.btnSWP.Name = "btnSWP";
            this.btnSWP.Size = new System.Drawing.Size(80, 23);
            this.btnSWP.TabIndex = 20;
            this.btnSWP.Text = "SWP";
            this.btnSWP.UseVisualStyleBackColor = true;
            this.btnSWP.Click += new System.EventHandler(this.btnSWP_Click);
            // 
            // btnAddToWatchList
            // 
            this.btnAddToWatchList.Location = new System.Drawing.Point(295, 216);
            this.btnAddToWatchList.Name = "btnAddToWatchList";
            this.btnAddToWatchList.Size = new System.Drawing.Size(163, 23);
            this.btnAddToWatchList.TabIndex = 21;
            this.btnAddToWatchList.Text = "Add To WatchList";
            this.btnAddToWatchList.UseVisualStyleBackColor = true;
            this.btnAddToWatchList.Visible = false;
            this.btnAddToWatchList.Click += new System.EventHandler(this.btnAddToWatchList_Click);
            // 
            // lblISINNo
            // 
            this.lblISINNo.AutoSize = true;
            this.lblISINNo.Location = new System.Drawing.Point(223, 190);
            this.lblISINNo.Name = "lblISINNo";
            this.lblISINNo.Size = new System.Drawing.Size(82, 13);
            this.lblISINNo.TabIndex = 7;
            this.lblISINNo.Text = "ISIN Number";
            // 
            // txtISINNo
            // 
            this.txtISINNo.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtISINNo.Location = new System.Drawing.Point(313, 186);
            this.txtISINNo.Name = "txtISINNo";
            this.txtISINNo.Size = new System.Drawing.Size(158, 21);
            this.txtISINNo.TabIndex = 15;
            this.txtISINNo.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtISINNo_KeyPress);
            // 
            // cboSipAllowed
            // 
            this.cboSipAllowed.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboSipAllowed.FormattingEnabled = true;
            this.cboSipAllowed.Location = new System.Drawing.Point(132, 186);
            this.cboSipAllowed.Name = "cboSipAllowed";
            this.cboSipAllowed.Size = new System.Drawing.Size(64, 21);
            this.cboSipAllowed.TabIndex = 14;
            this.cboSipAllowed.SelectedIndexChanged += new System.EventHandler(this.cboSipAllowed_SelectedIndexChanged);
            // 
            // lblSipAllowed
            // 
            this.lblSipAllowed.AutoSize = true;
            this.lblSipAllowed.Location = new System.Drawing.Point(4, 190);
            this.lblSipAllowed.Name = "lblSipAllowed";
            this.lblSipAllowed.Size = new System.Drawing.Size(106, 13);
            this.lblSipAllowed.TabIndex = 23;
            this.lblSipAllowed.Text = "SIP/SWP Allowed";
            // 
            // chkSip
            // 
            this.chkSip.AutoSize = true;
            this.chkSip.BackColorDisabled = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(250)))), ((int)(((byte)(226)))));
            this.chkSip.ForeColorDisabled = System.Drawing.SystemColors.ControlText;
            this.chkSip.Location = new System.Drawing.Point(115, 189);
            this.chkSip.Name = "chkSip";
            this.chkSip.Size = new System.Drawing.Size(46, 17);
            this.chkSip.TabIndex = 24;
            this.chkSip.Text = "SIP";
            this.chkSip.UseVisualStyleBackColor = true;
            // 
            // chkSwp
            // 
            this.chkSwp.AutoSize = true;
            this.chkSwp.BackColorDisabled = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(250)))), ((int)(((byte)(226)))));
            this.chkSwp.ForeColorDisabled = System.Drawing.SystemColors.ControlText;
            this.chkSwp.Location = new System.Drawing.Point(167, 189);
            this.chkSwp.Name = "chkSwp";
            this.chkSwp.Size = new System.Drawing.Size(52, 17);
            this.chkSwp.TabIndex = 25;
            this.chkSwp.Text = "SWP";
            this.chkSwp.UseVisualStyleBackColor = true;
            this.chkSwp.CheckedChanged += new System.EventHandler(this.chkSwp_CheckedChanged);
            // 
            // btnExchangeSIP
            // 
            this.btnExchangeSIP.Location = new System.Drawing.Point(6, 216);
            this.btnExchangeSIP.Name = "btnExchangeSIP";
            this.btnExchangeSIP.Size = new System.Drawing.Size(110, 23);
            this.btnExchangeSIP.TabIndex = 26;
            this.btnExchangeSIP.Text = "Exchange SIP";
            this.btnExchangeSIP.UseVisualStyleBackColor = true;
            this.btnExchangeSIP.Click += new System.EventHandler(this.btnExchangeSIP_Click);
            // 
            // frmPlaceRequest
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.AliceBlue;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(548, 260);
            this.ControlBox = false;
            this.Controls.Add(this.btnExchangeSIP);
            this.Controls.Add(this.chkSwp);
            this.Controls.Add(this.chkSip);
            this.Controls.Add(this.cboSipAllowed);
            this.Controls.Add(this.lblSipAllowed);
            this.Controls.Add(this.btnSWP);
            this.Controls.Add(this.btnSIP);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.txtSchemeId);
            this.Controls.Add(this.cboAMCId);
            this.Controls.Add(this.lbAMCId);
            this.Controls.Add(this.lblErrMsg);
            this.Controls.Add(this.btnRedeem);
            this.Controls.Add(this.btPurchase);
            this.Controls.Add(this.btnSearch);
            this.Controls.Add(this.txtSchName);
            this.Controls.Add(this.cboSubCat);
            this.Controls.Add(this.cboFundCat);
            this.Controls.Add(this.cboAMCName);
            this.Controls.Add(this.cboExch);
            this.Controls.Add(this.lblSchName);
            this.Controls.Add(this.lblSubCat);
            this.Controls.Add(this.lblFundCat);
            this.Controls.Add(this.lblAMC);
            this.Controls.Add(this.lblExch);
            this.Controls.Add(this.rdDistribution);
            this.Controls.Add(this.rdExch);
            this.Controls.Add(this.lblISINNo);
            this.Controls.Add(this.txtISINNo);
            this.Controls.Add(this.btnAddToWatchList);
            this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmPlaceRequest";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "PlaceRequest";
            this.Activated += new System.EventHandler(this.frmPlaceRequest_Activated);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmPlaceRequest_FormClosed);
            this.Load += new System.EventHandler(this.frmPlaceRequest_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmPlaceRequest_KeyDown);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
