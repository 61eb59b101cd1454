namespace EvtaNo.BNCSUI
{
    partial class frmShareProjection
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
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.btngo = new System.Windows.Forms.Button();
            this.cboSettlementType = new System.Windows.Forms.ComboBox();
            this.Label2 = new System.Windows.Forms.Label();
            this.cboProduct = new System.Windows.Forms.ComboBox();
            this.lblproductid = new System.Windows.Forms.Label();
            this.cboSegment = new System.Windows.Forms.ComboBox();
            this.lblsegment = new System.Windows.Forms.Label();
            this.cboExch = new System.Windows.Forms.ComboBox();
            this.lblExchange = new System.Windows.Forms.Label();
            this.lblClientId = new System.Windows.Forms.Label();
            this.txtClientId = new System.Windows.Forms.TextBox();
            this.btnclose = new System.Windows.Forms.Button();
            this.grpDetails = new System.Windows.Forms.GroupBox();
            this.lblsettype = new System.Windows.Forms.Label();
            this.lblexch = new System.Windows.Forms.Label();
            this.lblsettno = new System.Windows.Forms.Label();
            this.fpSPDetails = new FarPoint.Win.Spread.FpSpread();
            this.fpSPDetails_Sheet1 = new FarPoint.Win.Spread.SheetView();
            this.btnBack = new System.Windows.Forms.Button();
            this.lblErrorMessage = new System.Windows.Forms.Label();
            this.fpShareProjection_Sheet1 = new FarPoint.Win.Spread.SheetView();
            this.grpShareProjection = new System.Windows.Forms.GroupBox();
            this.fpShareProjection = new FarPoint.Win.Spread.FpSpread();
            this.groupBox1.SuspendLayout();
            this.grpDetails.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fpSPDetails)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fpSPDetails_Sheet1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fpShareProjection_Sheet1)).BeginInit();
            this.grpShareProjection.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fpShareProjection)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.btngo);
            this.groupBox1.Controls.Add(this.cboSettlementType);
            this.groupBox1.Controls.Add(this.Label2);
            this.groupBox1.Controls.Add(this.cboProduct);
            this.groupBox1.Controls.Add(this.lblproductid);
            this.groupBox1.Controls.Add(this.cboSegment);
            this.groupBox1.Controls.Add(this.lblsegment);
            this.groupBox1.Controls.Add(this.cboExch);
            this.groupBox1.Controls.Add(this.lblExchange);
            this.groupBox1.Controls.Add(this.lblClientId);
            this.groupBox1.Controls.Add(this.txtClientId);
            this.groupBox1.Location = new System.Drawing.Point(3, -3);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(703, 38);
            this.groupBox1.TabIndex = 5;
            this.groupBox1.TabStop = false;
            // 
            // btngo
            // 
            this.btngo.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.btngo.Location = new System.Drawing.Point(635, 11);
            this.btngo.Name = "btngo";
            this.btngo.Size = new System.Drawing.Size(61, 23);
            this.btngo.TabIndex = 8;
            this.btngo.Text = "&Go";
            this.btngo.UseVisualStyleBackColor = true;
            this.btngo.Click += new System.EventHandler(this.btngo_Click);
            // 
            // lblClientId
            // 
            this.lblClientId.AutoSize = true;
            this.lblClientId.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.lblClientId.Location = new System.Drawing.Point(407, 16);
            this.lblClientId.Name = "lblClientId";
            this.lblClientId.Text = "Client Id:";
            // 
            // txtClientId
            // 
            this.txtClientId.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.txtClientId.Location = new System.Drawing.Point(470, 12);
            this.txtClientId.Name = "txtClientId";
            this.txtClientId.Size = new System.Drawing.Size(130, 21);
            this.txtClientId.DoubleClick += new System.EventHandler(this.txtClientId_DoubleClick);
            this.txtClientId.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtClientId_KeyUp);
            // 
            // cboSettlementType
            // 
            this.cboSettlementType.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboSettlementType.FormattingEnabled = true;
            this.cboSettlementType.Location = new System.Drawing.Point(512, 12);
            this.cboSettlementType.Name = "cboSettlementType";
            this.cboSettlementType.Size = new System.Drawing.Size(88, 21);
            this.cboSettlementType.TabIndex = 7;
            this.cboSettlementType.SelectedIndexChanged += new System.EventHandler(this.cboSettlementType_SelectedIndexChanged);
            // 
            // Label2
            // 
            this.Label2.AutoSize = true;
            this.Label2.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.Label2.Location = new System.Drawing.Point(407, 16);
            this.Label2.Name = "Label2";
            this.Label2.Size = new System.Drawing.Size(106, 13);
            this.Label2.TabIndex = 6;
            this.Label2.Text = "Settlement Type:";
            // 
            // cboProduct
            // 
            this.cboProduct.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.cboProduct.FormattingEnabled = true;
            this.cboProduct.Location = new System.Drawing.Point(318, 12);
            this.cboProduct.Name = "cboProduct";
            this.cboProduct.Size = new System.Drawing.Size(83, 21);
            this.cboProduct.TabIndex = 5;
            this.cboProduct.SelectedIndexChanged += new System.EventHandler(this.cboProduct_SelectedIndexChanged);
            // 
            // lblproductid
            // 
            this.lblproductid.AutoSize = true;
            this.lblproductid.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.lblproductid.Location = new System.Drawing.Point(263, 16);
            this.lblproductid.Name = "lblproductid";
            this.lblproductid.Size = new System.Drawing.Size(55, 13);
            this.lblproductid.TabIndex = 4;
            this.lblproductid.Text = "Product:";
            // 
            // cboSegment
            // 
            this.cboSegment.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.cboSegment.FormattingEnabled = true;
            this.cboSegment.Location = new System.Drawing.Point(176, 12);
            this.cboSegment.Name = "cboSegment";
            this.cboSegment.Size = new System.Drawing.Size(83, 21);
            this.cboSegment.TabIndex = 3;
            this.cboSegment.SelectedIndexChanged += new System.EventHandler(this.cboSegment_SelectedIndexChanged);
            // 
            // lblsegment
            // 
            this.lblsegment.AutoSize = true;
            this.lblsegment.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.lblsegment.Location = new System.Drawing.Point(111, 16);
            this.lblsegment.Name = "lblsegment";
            this.lblsegment.Size = new System.Drawing.Size(63, 13);
            this.lblsegment.TabIndex = 2;
            this.lblsegment.Text = "Segment:";
            // 
            // cboExch
            // 
            this.cboExch.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.cboExch.FormattingEnabled = true;
            this.cboExch.Location = new System.Drawing.Point(44, 12);
            this.cboExch.Name = "cboExch";
            this.cboExch.Size = new System.Drawing.Size(57, 21);
            this.cboExch.TabIndex = 1;
            this.cboExch.SelectedIndexChanged += new System.EventHandler(this.cboExch_SelectedIndexChanged);
            // 
            // lblExchange
            // 
            this.lblExchange.AutoSize = true;
            this.lblExchange.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblExchange.Location = new System.Drawing.Point(3, 16);
            this.lblExchange.Name = "lblExchange";
            this.lblExchange.Size = new System.Drawing.Size(39, 13);
            this.lblExchange.TabIndex = 0;
            this.lblExchange.Text = "Exch:";
            // 
            // btnclose
            // 
            this.btnclose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnclose.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.btnclose.Location = new System.Drawing.Point(631, 174);
            this.btnclose.Name = "btnclose";
            this.btnclose.Size = new System.Drawing.Size(61, 23);
            this.btnclose.TabIndex = 7;
            this.btnclose.Text = "&Close";
            this.btnclose.UseVisualStyleBackColor = true;
            this.btnclose.Click += new System.EventHandler(this.btnclose_Click);
            // 
            // grpDetails
            // 
            this.grpDetails.Controls.Add(this.lblsettype);
            this.grpDetails.Controls.Add(this.lblexch);
            this.grpDetails.Controls.Add(this.lblsettno);
            this.grpDetails.Controls.Add(this.fpSPDetails);
            this.grpDetails.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.grpDetails.Location = new System.Drawing.Point(4, 37);
            this.grpDetails.Name = "grpDetails";
            this.grpDetails.Size = new System.Drawing.Size(701, 134);
            this.grpDetails.TabIndex = 9;
            this.grpDetails.TabStop = false;
            this.grpDetails.Text = "Details";
            // 
            // lblsettype
            // 
            this.lblsettype.AutoSize = true;
            this.lblsettype.Location = new System.Drawing.Point(467, 21);
            this.lblsettype.Name = "lblsettype";
            this.lblsettype.Size = new System.Drawing.Size(0, 13);
            this.lblsettype.TabIndex = 4;
            // 
            // lblexch
            // 
            this.lblexch.AutoSize = true;
            this.lblexch.Location = new System.Drawing.Point(250, 21);
            this.lblexch.Name = "lblexch";
            this.lblexch.Size = new System.Drawing.Size(0, 13);
            this.lblexch.TabIndex = 3;
            // 
            // lblsettno
            // 
            this.lblsettno.AutoSize = true;
            this.lblsettno.Location = new System.Drawing.Point(8, 21);
            this.lblsettno.Name = "lblsettno";
            this.lblsettno.Size = new System.Drawing.Size(0, 13);
            this.lblsettno.TabIndex = 2;
            // 
            // fpSPDetails
            // 
            this.fpSPDetails.AccessibleDescription = "";
            this.fpSPDetails.HorizontalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.Always;
            this.fpSPDetails.Location = new System.Drawing.Point(1, 42);
            this.fpSPDetails.Name = "fpSPDetails";
            this.fpSPDetails.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] {
            this.fpSPDetails_Sheet1});
            this.fpSPDetails.Size = new System.Drawing.Size(627, 43);
            this.fpSPDetails.TabIndex = 1;
            this.fpSPDetails.VerticalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.AsNeeded;
            // 
            // fpSPDetails_Sheet1
            // 
            this.fpSPDetails_Sheet1.Reset();
            this.fpSPDetails_Sheet1.SheetName = "Sheet1";
            this.fpSPDetails_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.R1C1;
            this.fpSPDetails_Sheet1.ColumnCount = 6;
            this.fpSPDetails_Sheet1.RowCount = 1;
            this.fpSPDetails_Sheet1.RowHeader.Visible = false;
            this.fpSPDetails_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.A1;
            // 
            // btnBack
            // 
            this.btnBack.Location = new System.Drawing.Point(562, 174);
            this.btnBack.Name = "btnBack";
            this.btnBack.Size = new System.Drawing.Size(61, 23);
            this.btnBack.TabIndex = 1;
            this.btnBack.Text = "&Back";
            this.btnBack.UseVisualStyleBackColor = true;
            this.btnBack.Click += new System.EventHandler(this.btnBack_Click);
            // 
            // lblErrorMessage
            // 
            this.lblErrorMessage.Location = new System.Drawing.Point(7, 173);
            this.lblErrorMessage.Name = "lblErrorMessage";
            this.lblErrorMessage.Size = new System.Drawing.Size(543, 23);
            this.lblErrorMessage.TabIndex = 8;
            // 
            // fpShareProjection_Sheet1
            // 
            this.fpShareProjection_Sheet1.Reset();
            this.fpShareProjection_Sheet1.SheetName = "Sheet1";
            this.fpShareProjection_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.R1C1;
            this.fpShareProjection_Sheet1.ColumnCount = 11;
            this.fpShareProjection_Sheet1.RowCount = 5;
            this.fpShareProjection_Sheet1.RowHeader.Visible = false;
            this.fpShareProjection_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.A1;
            // 
            // grpShareProjection
            // 
            this.grpShareProjection.Controls.Add(this.fpShareProjection);
            this.grpShareProjection.Location = new System.Drawing.Point(3, 37);
            this.grpShareProjection.Name = "grpShareProjection";
            this.grpShareProjection.Size = new System.Drawing.Size(702, 133);
            this.grpShareProjection.TabIndex = 6;
            this.grpShareProjection.TabStop = false;
            // 
            // fpShareProjection
            // 
            this.fpShareProjection.AccessibleDescription = "";
            this.fpShareProjection.HorizontalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.Always;
            this.fpShareProjection.Location = new System.Drawing.Point(1, 6);
            this.fpShareProjection.Name = "fpShareProjection";
            this.fpShareProjection.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] {
            this.fpShareProjection_Sheet1});
            this.fpShareProjection.Size = new System.Drawing.Size(700, 124);
            this.fpShareProjection.TabIndex = 0;
            this.fpShareProjection.VerticalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.AsNeeded;
            this.fpShareProjection.CellDoubleClick += new FarPoint.Win.Spread.CellClickEventHandler(this.fpShareProjection_CellDoubleClick);
            this.fpShareProjection.MouseHover += new System.EventHandler(this.fpShareProjection_MouseHover);
            // 
            // frmShareProjection
            // 
            this.AcceptButton = this.btngo;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.AliceBlue;
            this.CancelButton = this.btnclose;
            this.ClientSize = new System.Drawing.Size(706, 199);
            this.ControlBox = false;
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.lblErrorMessage);
            this.Controls.Add(this.btnclose);
            this.Controls.Add(this.btnBack);
            this.Controls.Add(this.grpShareProjection);
            this.Controls.Add(this.grpDetails);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "frmShareProjection";
            this.ShowIcon = false;
            this.Text = "Share Projection";
            this.Load += new System.EventHandler(this.frmShareProjection_Load);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmShareProjection_FormClosed);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.grpDetails.ResumeLayout(false);
            this.grpDetails.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fpSPDetails)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fpSPDetails_Sheet1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fpShareProjection_Sheet1)).EndInit();
            this.grpShareProjection.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.fpShareProjection)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Button btngo;
        private System.Windows.Forms.ComboBox cboSettlementType;
        private System.Windows.Forms.Label Label2;
        private System.Windows.Forms.ComboBox cboProduct;
        private System.Windows.Forms.Label lblproductid;
        private System.Windows.Forms.ComboBox cboSegment;
        private System.Windows.Forms.Label lblsegment;
        private System.Windows.Forms.ComboBox cboExch;
        private System.Windows.Forms.Label lblExchange;
        private System.Windows.Forms.Label lblClientId;
        private System.Windows.Forms.TextBox txtClientId;
        private System.Windows.Forms.GroupBox grpDetails;
        private System.Windows.Forms.Button btnBack;
        private FarPoint.Win.Spread.FpSpread fpSPDetails;
        private FarPoint.Win.Spread.SheetView fpSPDetails_Sheet1;
        private System.Windows.Forms.Label lblErrorMessage;
        private System.Windows.Forms.Button btnclose;
        private FarPoint.Win.Spread.SheetView fpShareProjection_Sheet1;
        private System.Windows.Forms.GroupBox grpShareProjection;
        private FarPoint.Win.Spread.FpSpread fpShareProjection;
        private System.Windows.Forms.Label lblsettype;
        private System.Windows.Forms.Label lblexch;
        private System.Windows.Forms.Label lblsettno;
    }
}
