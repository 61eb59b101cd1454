namespace RaldeVia.DrataVex.MarketWatch
{
    partial class frmToolTip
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
            this.tooltip = new System.Windows.Forms.DataGridView();
            ((System.ComponentModel.ISupportInitialize)(this.tooltip)).BeginInit();
            this.SuspendLayout();
            // 
            // tooltip
            // 
            this.tooltip.AllowUserToAddRows = false;
            this.tooltip.AllowUserToDeleteRows = false;
            this.tooltip.AllowUserToResizeColumns = false;
            this.tooltip.AllowUserToResizeRows = false;
            this.tooltip.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.tooltip.Enabled = false;
            this.tooltip.Location = new System.Drawing.Point(0, 0);
            this.tooltip.Name = "tooltip";
            this.tooltip.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.tooltip.Size = new System.Drawing.Size(350, 150);
            this.tooltip.TabIndex = 0;
            // 
            // frmToolTip
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(350, 150);
            this.ControlBox = false;
            this.Controls.Add(this.tooltip);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "frmToolTip";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "frmToolTip";
            this.Load += new System.EventHandler(this.frmToolTip_Load);
            ((System.ComponentModel.ISupportInitialize)(this.tooltip)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.DataGridView tooltip;
    }
}
