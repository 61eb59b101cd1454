namespace EvtaNo.BNCSUI
{
    partial class frmSORExchPref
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
            this.lblClientId = new System.Windows.Forms.Label();
            this.txtClientId = new System.Windows.Forms.TextBox();
            this.lblExch = new System.Windows.Forms.Label();
            this.cboExch = new System.Windows.Forms.ComboBox();
            this.btnOK = new System.Windows.Forms.Button();
            this.lblError = new System.Windows.Forms.Label();
            this.btnclose = new System.Windows.Forms.Button();
            this.lbExchPopulate1 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // lblClientId
            // 
            this.lblClientId.AutoSize = true;
            this.lblClientId.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblClientId.ForeColor = System.Drawing.Color.Black;
            this.lblClientId.Location = new System.Drawing.Point(3, 10);
            this.lblClientId.Name = "lblClientId";
            this.lblClientId.Size = new System.Drawing.Size(56, 13);
            this.lblClientId.TabIndex = 1;
            this.lblClientId.Text = "Client Id";
            this.lblClientId.Click += new System.EventHandler(this.lblClientId_Click);
            // 
            // txtClientId
            // 
            this.txtClientId.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtClientId.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtClientId.Location = new System.Drawing.Point(75, 6);
            this.txtClientId.Name = "txtClientId";
            this.txtClientId.Size = new System.Drawing.Size(96, 21);
            this.txtClientId.TabIndex = 1;
            this.txtClientId.TextChanged += new System.EventHandler(this.txtClientId_TextChanged);
            this.txtClientId.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtClientid_Keydown);
            this.txtClientId.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.txtClientId_MouseDoubleClick);
            this.txtClientId.Leave += new System.EventHandler(this.txtClientId_Leave);
            this.txtClientId.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtClientId_KeyPress);
            // 
            // lblExch
            // 
            this.lblExch.AutoSize = true;
            this.lblExch.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblExch.ForeColor = System.Drawing.Color.Black;
            this.lblExch.Location = new System.Drawing.Point(179, 10);
            this.lblExch.Name = "lblExch";
            this.lblExch.Size = new System.Drawing.Size(62, 13);
            this.lblExch.TabIndex = 3;
            this.lblExch.Text = "Exchange";
            this.lblExch.Click += new System.EventHandler(this.lblExch_Click);
            // 
            // cboExch
            // 
            this.cboExch.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboExch.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboExch.FormattingEnabled = true;
            this.cboExch.Location = new System.Drawing.Point(243, 6);
            this.cboExch.Name = "cboExch";
            this.cboExch.Size = new System.Drawing.Size(73, 21);
            this.cboExch.TabIndex = 2;
            this.cboExch.SelectedIndexChanged += new System.EventHandler(this.cboExch_SelectedIndexChanged);
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(198, 38);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(56, 23);
            this.btnOK.TabIndex = 3;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // lblError
            // 
            this.lblError.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblError.ForeColor = System.Drawing.Color.Red;
            this.lblError.Location = new System.Drawing.Point(6, 66);
            this.lblError.Name = "lblError";
            this.lblError.Size = new System.Drawing.Size(311, 24);
            this.lblError.TabIndex = 39;
            this.lblError.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnclose
            // 
            this.btnclose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnclose.Location = new System.Drawing.Point(262, 38);
            this.btnclose.Name = "btnclose";
            this.btnclose.Size = new System.Drawing.Size(54, 23);
            this.btnclose.TabIndex = 4;
            this.btnclose.Text = "Cancel";
            this.btnclose.UseVisualStyleBackColor = true;
            this.btnclose.Click += new System.EventHandler(this.btnclose_Click);
            // 
            // lbExchPopulate1
            // 
            this.lbExchPopulate1.AutoSize = true;
            this.lbExchPopulate1.Location = new System.Drawing.Point(4, 43);
            this.lbExchPopulate1.Name = "lbExchPopulate1";
            this.lbExchPopulate1.Size = new System.Drawing.Size(0, 13);
            this.lbExchPopulate1.TabIndex = 40;
            this.lbExchPopulate1.Click += new System.EventHandler(this.label1_Click);
            // 
            // frmSORExchPref
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.AliceBlue;
            this.CancelButton = this.btnclose;
            this.ClientSize = new System.Drawing.Size(319, 95);
            this.ControlBox = false;
            this.Controls.Add(this.lbExchPopulate1);
            this.Controls.Add(this.btnclose);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.cboExch);
            this.Controls.Add(this.lblExch);
            this.Controls.Add(this.lblError);
            this.Controls.Add(this.txtClientId);
            this.Controls.Add(this.lblClientId);
            this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmSORExchPref";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "SOR Preferred Exchange";
            this.Load += new System.EventHandler(this.frmSORExchPref_Load);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmSORExchPref_FormClosed);
            this.MouseHover += new System.EventHandler(this.frmSORExchPref_MouseHover);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblClientId;
        private System.Windows.Forms.TextBox txtClientId;
        private System.Windows.Forms.Label lblExch;
        private System.Windows.Forms.ComboBox cboExch;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnclose;
        private System.Windows.Forms.Label lblError;
        private System.Windows.Forms.Label lbExchPopulate1;
    }
}
