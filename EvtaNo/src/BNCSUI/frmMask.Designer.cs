namespace EvtaNo.BNCSUI
{
    partial class frmMask
    {
        private System.ComponentModel.IContainer components = null;
        public RaldeVia.BRAVERELComponentLayer.ExtendedControls.TextBoxEx txtSecurityId;
        internal System.Windows.Forms.ComboBox cboExchId;
        internal System.Windows.Forms.ComboBox cboMktTpe;
        internal System.Windows.Forms.ComboBox cboInstId;
        internal System.Windows.Forms.ComboBox cboExpDate;
        internal System.Windows.Forms.ComboBox cboOptType;
        internal System.Windows.Forms.ComboBox cboStrikePrice;
        internal System.Windows.Forms.ComboBox cboSecSelection;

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
            this.cboExchId = new System.Windows.Forms.ComboBox();
            this.cboMktTpe = new System.Windows.Forms.ComboBox();
            this.cboInstId = new System.Windows.Forms.ComboBox();
            this.txtSecurityId = new RaldeVia.BRAVERELComponentLayer.ExtendedControls.TextBoxEx();
            this.cboExpDate = new System.Windows.Forms.ComboBox();
            this.cboOptType = new System.Windows.Forms.ComboBox();
            this.cboStrikePrice = new System.Windows.Forms.ComboBox();
            this.cboSecSelection = new System.Windows.Forms.ComboBox();
            this.SuspendLayout();
            // 
            // cboExchId
            // 
            this.cboExchId.BackColor = System.Drawing.Color.Black;
            this.cboExchId.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboExchId.ForeColor = System.Drawing.Color.Yellow;
            this.cboExchId.FormattingEnabled = true;
            this.cboExchId.Location = new System.Drawing.Point(0, 0);
            this.cboExchId.Name = "cboExchId";
            this.cboExchId.Size = new System.Drawing.Size(86, 21);
            this.cboExchId.TabIndex = 0;
            this.cboExchId.SelectedIndexChanged += new System.EventHandler(this.cboExchId_SelectedIndexChanged);
            this.cboExchId.SelectionChangeCommitted += new System.EventHandler(this.cboExchId_SelectionChangeCommitted);
            this.cboExchId.SelectedValueChanged += new System.EventHandler(this.cboExchId_SelectedValueChanged);
            this.cboExchId.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cboExchId_KeyDown);
            this.cboExchId.Leave += new System.EventHandler(this.cboExchId_Leave);
            // 
            // cboMktTpe
            // 
            this.cboMktTpe.BackColor = System.Drawing.Color.Black;
            this.cboMktTpe.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboMktTpe.ForeColor = System.Drawing.Color.Yellow;
            this.cboMktTpe.FormattingEnabled = true;
            this.cboMktTpe.Location = new System.Drawing.Point(86, 0);
            this.cboMktTpe.Name = "cboMktTpe";
            this.cboMktTpe.Size = new System.Drawing.Size(54, 21);
            this.cboMktTpe.TabIndex = 1;
            this.cboMktTpe.SelectedIndexChanged += new System.EventHandler(this.cboMktTpe_SelectedIndexChanged);
            this.cboMktTpe.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cboMktTpe_KeyDown);
            // 
            // cboInstId
            // 
            this.cboInstId.BackColor = System.Drawing.Color.Black;
            this.cboInstId.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboInstId.ForeColor = System.Drawing.Color.Yellow;
            this.cboInstId.FormattingEnabled = true;
            this.cboInstId.Location = new System.Drawing.Point(140, 0);
            this.cboInstId.Name = "cboInstId";
            this.cboInstId.Size = new System.Drawing.Size(96, 21);
            this.cboInstId.TabIndex = 2;
            this.cboInstId.SelectedIndexChanged += new System.EventHandler(this.cboInstId_SelectedIndexChanged);
            this.cboInstId.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cboInstId_KeyDown);
            // 
            // txtSecurityId
            // 
            this.txtSecurityId.BackColorDisabled = System.Drawing.Color.Gainsboro;
            this.txtSecurityId.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtSecurityId.ForeColorDisabled = System.Drawing.SystemColors.ControlText;
            this.txtSecurityId.Location = new System.Drawing.Point(374, 0);
            this.txtSecurityId.Name = "txtSecurityId";
            this.txtSecurityId.Size = new System.Drawing.Size(143, 21);
            this.txtSecurityId.TabIndex = 4;
            this.txtSecurityId.TextChanged += new System.EventHandler(this.txtSecurityId_TextChanged);
            this.txtSecurityId.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtSecurityId_KeyDown);
            this.txtSecurityId.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtSecurityId_KeyPress);
            this.txtSecurityId.Leave += new System.EventHandler(this.txtSecurityId_Leave);
            // 
            // cboExpDate
            // 
            this.cboExpDate.BackColor = System.Drawing.Color.Black;
            this.cboExpDate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboExpDate.ForeColor = System.Drawing.Color.Yellow;
            this.cboExpDate.FormattingEnabled = true;
            this.cboExpDate.Location = new System.Drawing.Point(517, 0);
            this.cboExpDate.Name = "cboExpDate";
            this.cboExpDate.Size = new System.Drawing.Size(133, 21);
            this.cboExpDate.TabIndex = 5;
            this.cboExpDate.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cboExpDate_KeyDown);
            // 
            // cboOptType
            // 
            this.cboOptType.BackColor = System.Drawing.Color.Black;
            this.cboOptType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboOptType.ForeColor = System.Drawing.Color.Yellow;
            this.cboOptType.FormattingEnabled = true;
            this.cboOptType.Location = new System.Drawing.Point(650, 0);
            this.cboOptType.Name = "cboOptType";
            this.cboOptType.Size = new System.Drawing.Size(54, 21);
            this.cboOptType.TabIndex = 6;
            this.cboOptType.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cboOptType_KeyDown);
            // 
            // cboStrikePrice
            // 
            this.cboStrikePrice.BackColor = System.Drawing.Color.Black;
            this.cboStrikePrice.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboStrikePrice.ForeColor = System.Drawing.Color.Yellow;
            this.cboStrikePrice.FormattingEnabled = true;
            this.cboStrikePrice.Location = new System.Drawing.Point(704, 0);
            this.cboStrikePrice.Name = "cboStrikePrice";
            this.cboStrikePrice.Size = new System.Drawing.Size(140, 21);
            this.cboStrikePrice.TabIndex = 7;
            this.cboStrikePrice.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cboStrikePrice_KeyDown);
            // 
            // cboSecSelection
            // 
            this.cboSecSelection.BackColor = System.Drawing.Color.Black;
            this.cboSecSelection.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboSecSelection.ForeColor = System.Drawing.Color.Yellow;
            this.cboSecSelection.FormattingEnabled = true;
            this.cboSecSelection.Location = new System.Drawing.Point(235, 0);
            this.cboSecSelection.Name = "cboSecSelection";
            this.cboSecSelection.Size = new System.Drawing.Size(142, 21);
            this.cboSecSelection.TabIndex = 3;
            this.cboSecSelection.SelectedIndexChanged += new System.EventHandler(this.cboSecSelection_SelectedIndexChanged);
            this.cboSecSelection.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cboSecSelection_KeyDown);
            // 
            // frmMask
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(844, 26);
            this.ControlBox = false;
            this.Controls.Add(this.cboSecSelection);
            this.Controls.Add(this.cboStrikePrice);
            this.Controls.Add(this.cboOptType);
            this.Controls.Add(this.cboExpDate);
            this.Controls.Add(this.txtSecurityId);
            this.Controls.Add(this.cboInstId);
            this.Controls.Add(this.cboMktTpe);
            this.Controls.Add(this.cboExchId);
            this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.MinimizeBox = false;
            this.Name = "frmMask";
            this.ShowInTaskbar = false;
            this.Load += new System.EventHandler(this.frmMask_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmMask_KeyDown);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
