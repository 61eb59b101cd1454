using RaldeVia.BRAVERELComponentLayer.ExtendedControls;
using RaldeVia.BRAVERELComponentLayer.BRAVERELOrsSocket;
namespace EvtaNo.BNCSUI
{
	partial class frmQuickSIPTemplate: System.Windows.Forms.Form
	{
		//Form overrides dispose to clean up the component list.
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		//Required by the Windows Form Designer
		private System.ComponentModel.IContainer components;
		private FarPoint.Win.Spread.FpSpread fpsQuickSIPTemplate;
		private FarPoint.Win.Spread.SheetView fpsQuickSIPTemplate_Sheet1;
		private System.Windows.Forms.Button btnQuickSIP;
		private System.Windows.Forms.Button btnClose;
		//NOTE: The following procedure is required by the Windows Form Designer
		//It can be modified using the Windows Form Designer.  
		//Do not modify it using the code editor.
		[System.Diagnostics.DebuggerStepThrough()]
		private void InitializeComponent()
		{
            this.fpsQuickSIPTemplate = new FarPoint.Win.Spread.FpSpread();
            this.fpsQuickSIPTemplate_Sheet1 = new FarPoint.Win.Spread.SheetView();
            this.btnQuickSIP = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.fpsQuickSIPTemplate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fpsQuickSIPTemplate_Sheet1)).BeginInit();
            this.SuspendLayout();
            // 
            // fpsQuickSIPTemplate
            // 
            this.fpsQuickSIPTemplate.AccessibleDescription = "fpsHRTBank, Sheet1, Row 0, Column 0, ";
            this.fpsQuickSIPTemplate.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.fpsQuickSIPTemplate.Location = new System.Drawing.Point(5, 10);
            this.fpsQuickSIPTemplate.Name = "fpsQuickSIPTemplate";
            this.fpsQuickSIPTemplate.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] {
            this.fpsQuickSIPTemplate_Sheet1});
            this.fpsQuickSIPTemplate.Size = new System.Drawing.Size(849, 155);
            this.fpsQuickSIPTemplate.TabIndex = 7;
            // 
            // fpsQuickSIPTemplate_Sheet1
            // 
            this.fpsQuickSIPTemplate_Sheet1.Reset();
            this.fpsQuickSIPTemplate_Sheet1.SheetName = "Sheet1";
            // Formulas and custom names must be loaded with R1C1 reference style
            this.fpsQuickSIPTemplate_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.R1C1;
            this.fpsQuickSIPTemplate_Sheet1.RowHeader.AutoText = FarPoint.Win.Spread.HeaderAutoText.Blank;
            this.fpsQuickSIPTemplate_Sheet1.RowHeader.Columns.Default.Resizable = false;
            this.fpsQuickSIPTemplate_Sheet1.RowHeader.Visible = false;
            this.fpsQuickSIPTemplate_Sheet1.Rows.Default.Height = 18F;
            this.fpsQuickSIPTemplate_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.A1;
            // 
            // btnQuickSIP
            // 
            this.btnQuickSIP.AccessibleDescription = "e";
            this.btnQuickSIP.Location = new System.Drawing.Point(672, 177);
            this.btnQuickSIP.Name = "btnQuickSIP";
            this.btnQuickSIP.Size = new System.Drawing.Size(94, 24);
            this.btnQuickSIP.TabIndex = 131;
            this.btnQuickSIP.Text = "&Quick SIP";
            this.btnQuickSIP.UseVisualStyleBackColor = true;
            this.btnQuickSIP.Click += new System.EventHandler(this.btnQuickSIP_Click);
            // 
            // btnClose
            // 
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.Location = new System.Drawing.Point(772, 177);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(78, 24);
            this.btnClose.TabIndex = 130;
            this.btnClose.Text = "Cl&ose";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // frmQuickSIPTemplate
            // 
            this.AcceptButton = this.btnQuickSIP;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnClose;
            this.ClientSize = new System.Drawing.Size(857, 207);
            this.ControlBox = false;
            this.Controls.Add(this.btnQuickSIP);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.fpsQuickSIPTemplate);
            this.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.Name = "frmQuickSIPTemplate";
            this.Text = "Quick SIP Templates";
            this.ShowInTaskbar = false; // as the Load sets it (GetFormSettings), so Mono does not recreate the window there
            this.Load += new System.EventHandler(this.frmQuickSIPTemplate_Load);
            ((System.ComponentModel.ISupportInitialize)(this.fpsQuickSIPTemplate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fpsQuickSIPTemplate_Sheet1)).EndInit();
            this.ResumeLayout(false);
	
		}
	}
}
