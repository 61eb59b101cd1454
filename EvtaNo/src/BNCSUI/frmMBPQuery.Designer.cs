namespace EvtaNo.BNCSUI
{
    partial class frmMBPQuery
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        protected override System.Windows.Forms.CreateParams CreateParams
        {
            [System.Security.Permissions.SecurityPermission(System.Security.Permissions.SecurityAction.Demand, Flags = System.Security.Permissions.SecurityPermissionFlag.UnmanagedCode)]
            get
            {
                System.Windows.Forms.CreateParams cp = base.CreateParams;
                cp.ExStyle |= 0x02000000;		//WS_EX_COMPOSITED
                return cp;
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
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.cboExch = new System.Windows.Forms.ComboBox();
            this.cboInst = new System.Windows.Forms.ComboBox();
            this.txtSymbol = new System.Windows.Forms.TextBox();
            this.cboOptTyp = new System.Windows.Forms.ComboBox();
            this.cboMktTyp = new System.Windows.Forms.ComboBox();
            this.btnShow = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.cboCombExpDt = new System.Windows.Forms.ComboBox();
            this.cboStrikePrice = new System.Windows.Forms.ComboBox();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.ForeColor = System.Drawing.Color.Black;
            this.label1.Location = new System.Drawing.Point(0, 2);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(34, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Exch";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.ForeColor = System.Drawing.Color.Black;
            this.label2.Location = new System.Drawing.Point(147, 2);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(70, 13);
            this.label2.TabIndex = 1;
            this.label2.Text = "Instrument";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(244, 2);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(50, 13);
            this.label3.TabIndex = 2;
            this.label3.Text = "Symbol";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(318, 2);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(45, 13);
            this.label4.TabIndex = 3;
            this.label4.Text = "Exp Dt";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(421, 2);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(63, 13);
            this.label5.TabIndex = 4;
            this.label5.Text = "Strike Prc";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(497, 2);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(31, 13);
            this.label6.TabIndex = 5;
            this.label6.Text = "Opt ";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.ForeColor = System.Drawing.Color.Black;
            this.label7.Location = new System.Drawing.Point(81, 2);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(27, 13);
            this.label7.TabIndex = 6;
            this.label7.Text = "Mkt";
            // 
            // cboExch
            // 
            this.cboExch.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboExch.FormattingEnabled = true;
            this.cboExch.Location = new System.Drawing.Point(3, 18);
            this.cboExch.Name = "cboExch";
            this.cboExch.Size = new System.Drawing.Size(75, 21);
            this.cboExch.TabIndex = 7;
            this.cboExch.SelectedIndexChanged += new System.EventHandler(this.cboExch_SelectedIndexChanged);
            // 
            // cboInst
            // 
            this.cboInst.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboInst.FormattingEnabled = true;
            this.cboInst.Location = new System.Drawing.Point(150, 18);
            this.cboInst.Name = "cboInst";
            this.cboInst.Size = new System.Drawing.Size(91, 21);
            this.cboInst.TabIndex = 8;
            this.cboInst.SelectedIndexChanged += new System.EventHandler(this.cboInst_SelectedIndexChanged);
            // 
            // txtSymbol
            // 
            this.txtSymbol.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtSymbol.Location = new System.Drawing.Point(247, 18);
            this.txtSymbol.Name = "txtSymbol";
            this.txtSymbol.Size = new System.Drawing.Size(68, 21);
            this.txtSymbol.TabIndex = 9;
            this.txtSymbol.TextChanged += new System.EventHandler(this.txtSymbol_TextChanged);
            this.txtSymbol.DoubleClick += new System.EventHandler(this.txtSymbol_DoubleClick);
            this.txtSymbol.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtSymbol_KeyDown);
            this.txtSymbol.Leave += new System.EventHandler(this.txtSymbol_Leave);
            // 
            // cboOptTyp
            // 
            this.cboOptTyp.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboOptTyp.FormattingEnabled = true;
            this.cboOptTyp.Location = new System.Drawing.Point(500, 18);
            this.cboOptTyp.Name = "cboOptTyp";
            this.cboOptTyp.Size = new System.Drawing.Size(60, 21);
            this.cboOptTyp.TabIndex = 12;
            // 
            // cboMktTyp
            // 
            this.cboMktTyp.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboMktTyp.FormattingEnabled = true;
            this.cboMktTyp.Location = new System.Drawing.Point(84, 18);
            this.cboMktTyp.Name = "cboMktTyp";
            this.cboMktTyp.Size = new System.Drawing.Size(60, 21);
            this.cboMktTyp.TabIndex = 13;
            this.cboMktTyp.SelectedIndexChanged += new System.EventHandler(this.cboMktTyp_SelectedIndexChanged);
            // 
            // btnShow
            // 
            this.btnShow.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnShow.Location = new System.Drawing.Point(378, 45);
            this.btnShow.Name = "btnShow";
            this.btnShow.Size = new System.Drawing.Size(87, 23);
            this.btnShow.TabIndex = 14;
            this.btnShow.Text = "&Show";
            this.btnShow.UseVisualStyleBackColor = true;
            this.btnShow.Click += new System.EventHandler(this.btnShow_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCancel.Location = new System.Drawing.Point(471, 45);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(87, 23);
            this.btnCancel.TabIndex = 15;
            this.btnCancel.Text = "&Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // cboCombExpDt
            // 
            this.cboCombExpDt.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboCombExpDt.FormattingEnabled = true;
            this.cboCombExpDt.Location = new System.Drawing.Point(321, 18);
            this.cboCombExpDt.Name = "cboCombExpDt";
            this.cboCombExpDt.Size = new System.Drawing.Size(97, 21);
            this.cboCombExpDt.TabIndex = 16;
            // 
            // cboStrikePrice
            // 
            this.cboStrikePrice.BackColor = System.Drawing.SystemColors.Window;
            this.cboStrikePrice.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboStrikePrice.ForeColor = System.Drawing.Color.Black;
            this.cboStrikePrice.FormattingEnabled = true;
            this.cboStrikePrice.Location = new System.Drawing.Point(424, 18);
            this.cboStrikePrice.Name = "cboStrikePrice";
            this.cboStrikePrice.Size = new System.Drawing.Size(70, 21);
            this.cboStrikePrice.TabIndex = 895;
            // 
            // frmMBPQuery
            // 
            this.AcceptButton = this.btnShow;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.AliceBlue;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(561, 71);
            this.Controls.Add(this.cboStrikePrice);
            this.Controls.Add(this.cboCombExpDt);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnShow);
            this.Controls.Add(this.cboMktTyp);
            this.Controls.Add(this.cboOptTyp);
            this.Controls.Add(this.txtSymbol);
            this.Controls.Add(this.cboInst);
            this.Controls.Add(this.cboExch);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ForeColor = System.Drawing.Color.Black;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmMBPQuery";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "Market by Price Query";
            this.Activated += new System.EventHandler(this.frmMBPQuery_Activated);
            this.Load += new System.EventHandler(this.frmMBPQuery_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.ComboBox cboExch;
        private System.Windows.Forms.ComboBox cboInst;
        private System.Windows.Forms.TextBox txtSymbol;
        private System.Windows.Forms.ComboBox cboOptTyp;
        private System.Windows.Forms.ComboBox cboMktTyp;
        private System.Windows.Forms.Button btnShow;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.ComboBox cboCombExpDt;
        internal System.Windows.Forms.ComboBox cboStrikePrice;


        #endregion
    }
}
