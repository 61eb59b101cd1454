using RaldeVia.MiraVex;
using System;

namespace EvtaNo.BNCSUI
{
    partial class frmDecimal
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.GroupBox gbOIDetails;
        private System.Windows.Forms.GroupBox gbExDetails;
        private System.Windows.Forms.GroupBox gbSelectSeries;
        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.RadioButton rdoIL;
        private System.Windows.Forms.RadioButton rdoEQ;
        private System.Windows.Forms.Label lblOINumber;
        private System.Windows.Forms.Label lbltxtClientId;
        private System.Windows.Forms.Label lbltxtSecurity;
        private System.Windows.Forms.Label lbltxtOINumber;
        private System.Windows.Forms.Label lblClientId;
        private System.Windows.Forms.Label lblSecurityId;
        private System.Windows.Forms.Label lblMin;
        private System.Windows.Forms.ComboBox cboMin;
        private System.Windows.Forms.GroupBox gbAggrDetail;
        private System.Windows.Forms.RadioButton rdoManual;
        private System.Windows.Forms.GroupBox gbRealTime;
        private System.Windows.Forms.RadioButton rdoRealTime;
        private RaldeVia.BRAVERELComponentLayer.ExtendedControls.CheckBoxEx chkTrdAggregation;
        private System.Windows.Forms.RadioButton rdoInterval;
        private System.Windows.Forms.RadioButton rdoEOD;
        private System.Windows.Forms.RadioButton rdoUserInterval;
        private System.Windows.Forms.Label label1;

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
            this.gbOIDetails = new System.Windows.Forms.GroupBox();
            this.label1 = new System.Windows.Forms.Label();
            this.lblOINumber = new System.Windows.Forms.Label();
            this.lbltxtClientId = new System.Windows.Forms.Label();
            this.lbltxtSecurity = new System.Windows.Forms.Label();
            this.lbltxtOINumber = new System.Windows.Forms.Label();
            this.lblClientId = new System.Windows.Forms.Label();
            this.lblSecurityId = new System.Windows.Forms.Label();
            this.gbExDetails = new System.Windows.Forms.GroupBox();
            this.chkTrdAggregation = new RaldeVia.BRAVERELComponentLayer.ExtendedControls.CheckBoxEx();
            this.lblMin = new System.Windows.Forms.Label();
            this.gbRealTime = new System.Windows.Forms.GroupBox();
            this.rdoUserInterval = new System.Windows.Forms.RadioButton();
            this.rdoEOD = new System.Windows.Forms.RadioButton();
            this.rdoRealTime = new System.Windows.Forms.RadioButton();
            this.cboMin = new System.Windows.Forms.ComboBox();
            this.gbAggrDetail = new System.Windows.Forms.GroupBox();
            this.rdoManual = new System.Windows.Forms.RadioButton();
            this.rdoInterval = new System.Windows.Forms.RadioButton();
            this.gbSelectSeries = new System.Windows.Forms.GroupBox();
            this.rdoIL = new System.Windows.Forms.RadioButton();
            this.rdoEQ = new System.Windows.Forms.RadioButton();
            this.btnOk = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.gbOIDetails.SuspendLayout();
            this.gbExDetails.SuspendLayout();
            this.gbRealTime.SuspendLayout();
            this.gbAggrDetail.SuspendLayout();
            this.gbSelectSeries.SuspendLayout();
            this.SuspendLayout();
            // 
            // gbOIDetails
            // 
            this.gbOIDetails.Controls.Add(this.label1);
            this.gbOIDetails.Controls.Add(this.lblOINumber);
            this.gbOIDetails.Controls.Add(this.lbltxtClientId);
            this.gbOIDetails.Controls.Add(this.lbltxtSecurity);
            this.gbOIDetails.Controls.Add(this.lbltxtOINumber);
            this.gbOIDetails.Controls.Add(this.lblClientId);
            this.gbOIDetails.Controls.Add(this.lblSecurityId);
            this.gbOIDetails.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gbOIDetails.Location = new System.Drawing.Point(4, 3);
            this.gbOIDetails.Name = "gbOIDetails";
            this.gbOIDetails.Size = new System.Drawing.Size(250, 79);
            this.gbOIDetails.TabIndex = 0;
            this.gbOIDetails.TabStop = false;
            this.gbOIDetails.Text = "OI Details";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(4, 17);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(75, 13);
            this.label1.TabIndex = 5;
            this.label1.Text = "OI Number:";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblOINumber
            // 
            this.lblOINumber.AutoSize = true;
            this.lblOINumber.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblOINumber.Location = new System.Drawing.Point(6, 17);
            this.lblOINumber.Name = "lblOINumber";
            this.lblOINumber.Size = new System.Drawing.Size(75, 13);
            this.lblOINumber.TabIndex = 5;
            this.lblOINumber.Text = "OI Number:";
            this.lblOINumber.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbltxtClientId
            // 
            this.lbltxtClientId.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbltxtClientId.Location = new System.Drawing.Point(87, 57);
            this.lbltxtClientId.Name = "lbltxtClientId";
            this.lbltxtClientId.Size = new System.Drawing.Size(157, 13);
            this.lbltxtClientId.TabIndex = 4;
            this.lbltxtClientId.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbltxtSecurity
            // 
            this.lbltxtSecurity.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbltxtSecurity.Location = new System.Drawing.Point(87, 37);
            this.lbltxtSecurity.Name = "lbltxtSecurity";
            this.lbltxtSecurity.Size = new System.Drawing.Size(157, 13);
            this.lbltxtSecurity.TabIndex = 3;
            this.lbltxtSecurity.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbltxtOINumber
            // 
            this.lbltxtOINumber.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbltxtOINumber.Location = new System.Drawing.Point(87, 17);
            this.lbltxtOINumber.Name = "lbltxtOINumber";
            this.lbltxtOINumber.Size = new System.Drawing.Size(157, 13);
            this.lbltxtOINumber.TabIndex = 2;
            this.lbltxtOINumber.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblClientId
            // 
            this.lblClientId.AutoSize = true;
            this.lblClientId.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblClientId.Location = new System.Drawing.Point(6, 57);
            this.lblClientId.Name = "lblClientId";
            this.lblClientId.Size = new System.Drawing.Size(57, 13);
            this.lblClientId.TabIndex = 1;
            this.lblClientId.Text = "ClientId:";
            this.lblClientId.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblSecurityId
            // 
            this.lblSecurityId.AutoSize = true;
            this.lblSecurityId.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSecurityId.Location = new System.Drawing.Point(6, 37);
            this.lblSecurityId.Name = "lblSecurityId";
            this.lblSecurityId.Size = new System.Drawing.Size(59, 13);
            this.lblSecurityId.TabIndex = 0;
            this.lblSecurityId.Text = "Security:";
            this.lblSecurityId.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // gbExDetails
            // 
            this.gbExDetails.Controls.Add(this.chkTrdAggregation);
            this.gbExDetails.Controls.Add(this.lblMin);
            this.gbExDetails.Controls.Add(this.gbRealTime);
            this.gbExDetails.Controls.Add(this.cboMin);
            this.gbExDetails.Controls.Add(this.gbAggrDetail);
            this.gbExDetails.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gbExDetails.Location = new System.Drawing.Point(4, 83);
            this.gbExDetails.Name = "gbExDetails";
            this.gbExDetails.Size = new System.Drawing.Size(140, 126);
            this.gbExDetails.TabIndex = 1;
            this.gbExDetails.TabStop = false;
            this.gbExDetails.Text = "Execution Details";
            // 
            // chkTrdAggregation
            // 
            this.chkTrdAggregation.AutoSize = true;
            this.chkTrdAggregation.BackColorDisabled = System.Drawing.Color.FromArgb(242, 250, 226);
            this.chkTrdAggregation.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkTrdAggregation.ForeColorDisabled = System.Drawing.SystemColors.ControlText;
            this.chkTrdAggregation.Location = new System.Drawing.Point(6, 15);
            this.chkTrdAggregation.Name = "chkTrdAggregation";
            this.chkTrdAggregation.Size = new System.Drawing.Size(132, 17);
            this.chkTrdAggregation.TabIndex = 0;
            this.chkTrdAggregation.Text = "Trade Aggregation";
            this.chkTrdAggregation.UseVisualStyleBackColor = true;
            this.chkTrdAggregation.CheckedChanged += new System.EventHandler(this.chkTrdAggregation_CheckedChanged);
            // 
            // lblMin
            // 
            this.lblMin.AutoSize = true;
            this.lblMin.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMin.Location = new System.Drawing.Point(84, 104);
            this.lblMin.Name = "lblMin";
            this.lblMin.Size = new System.Drawing.Size(50, 13);
            this.lblMin.TabIndex = 3;
            this.lblMin.Text = "Minutes";            
            // 
            // gbRealTime
            // 
            this.gbRealTime.Controls.Add(this.rdoUserInterval);
            this.gbRealTime.Controls.Add(this.rdoEOD);
            this.gbRealTime.Controls.Add(this.rdoRealTime);
            this.gbRealTime.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gbRealTime.Location = new System.Drawing.Point(6, 31);
            this.gbRealTime.Name = "gbRealTime";
            this.gbRealTime.Size = new System.Drawing.Size(130, 70);
            this.gbRealTime.TabIndex = 5;
            this.gbRealTime.TabStop = false;
            // 
            // rdoUserInterval
            // 
            this.rdoUserInterval.AutoSize = true;
            this.rdoUserInterval.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rdoUserInterval.Location = new System.Drawing.Point(9, 47);
            this.rdoUserInterval.Name = "rdoUserInterval";
            this.rdoUserInterval.Size = new System.Drawing.Size(100, 17);
            this.rdoUserInterval.TabIndex = 3;
            this.rdoUserInterval.TabStop = true;
            this.rdoUserInterval.Text = "User Interval";
            this.rdoUserInterval.UseVisualStyleBackColor = true;
            this.rdoUserInterval.CheckedChanged += new System.EventHandler(this.rdoUserInterval_CheckedChanged_1);
            // 
            // rdoEOD
            // 
            this.rdoEOD.AutoSize = true;
            this.rdoEOD.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rdoEOD.Location = new System.Drawing.Point(9, 29);
            this.rdoEOD.Name = "rdoEOD";
            this.rdoEOD.Size = new System.Drawing.Size(88, 17);
            this.rdoEOD.TabIndex = 2;
            this.rdoEOD.TabStop = true;
            this.rdoEOD.Text = "End of Day";
            this.rdoEOD.UseVisualStyleBackColor = true;
            this.rdoEOD.CheckedChanged += new System.EventHandler(this.rdoEOD_CheckedChanged_1);
            // 
            // rdoRealTime
            // 
            this.rdoRealTime.AutoSize = true;
            this.rdoRealTime.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rdoRealTime.Location = new System.Drawing.Point(9, 10);
            this.rdoRealTime.Name = "rdoRealTime";
            this.rdoRealTime.Size = new System.Drawing.Size(82, 17);
            this.rdoRealTime.TabIndex = 1;
            this.rdoRealTime.TabStop = true;
            this.rdoRealTime.Text = "Real Time";
            this.rdoRealTime.UseVisualStyleBackColor = true;
            this.rdoRealTime.CheckedChanged += new System.EventHandler(this.rdoRealTime_CheckedChanged_2);
            // 
            // cboMin
            // 
            this.cboMin.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboMin.FormattingEnabled = true;
            this.cboMin.Location = new System.Drawing.Point(6, 101);
            this.cboMin.Name = "cboMin";
            this.cboMin.Size = new System.Drawing.Size(75, 21);
            this.cboMin.TabIndex = 6;
            // 
            // gbAggrDetail
            // 
            this.gbAggrDetail.Controls.Add(this.rdoManual);
            this.gbAggrDetail.Controls.Add(this.rdoInterval);
            this.gbAggrDetail.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gbAggrDetail.Location = new System.Drawing.Point(7, 33);
            this.gbAggrDetail.Name = "gbAggrDetail";
            this.gbAggrDetail.Size = new System.Drawing.Size(129, 63);
            this.gbAggrDetail.TabIndex = 4;
            this.gbAggrDetail.TabStop = false;
            this.gbAggrDetail.Text = "Trade Aggregation";
            // 
            // rdoManual
            // 
            this.rdoManual.AutoSize = true;
            this.rdoManual.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rdoManual.Location = new System.Drawing.Point(10, 16);
            this.rdoManual.Name = "rdoManual";
            this.rdoManual.Size = new System.Drawing.Size(65, 17);
            this.rdoManual.TabIndex = 4;
            this.rdoManual.Text = "Manual";
            this.rdoManual.UseVisualStyleBackColor = true;
            this.rdoManual.CheckedChanged += new System.EventHandler(this.rdoManual_CheckedChanged);
            // 
            // rdoInterval
            // 
            this.rdoInterval.AutoSize = true;
            this.rdoInterval.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rdoInterval.Location = new System.Drawing.Point(10, 39);
            this.rdoInterval.Name = "rdoInterval";
            this.rdoInterval.Size = new System.Drawing.Size(70, 17);
            this.rdoInterval.TabIndex = 5;
            this.rdoInterval.Text = "Interval";
            this.rdoInterval.UseVisualStyleBackColor = true;
            this.rdoInterval.CheckedChanged += new System.EventHandler(this.rdoInterval_CheckedChanged);
            // 
            // gbSelectSeries
            // 
            this.gbSelectSeries.Controls.Add(this.rdoIL);
            this.gbSelectSeries.Controls.Add(this.rdoEQ);
            this.gbSelectSeries.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gbSelectSeries.Location = new System.Drawing.Point(146, 84);
            this.gbSelectSeries.Name = "gbSelectSeries";
            this.gbSelectSeries.Size = new System.Drawing.Size(108, 67);
            this.gbSelectSeries.TabIndex = 0;
            this.gbSelectSeries.TabStop = false;
            this.gbSelectSeries.Text = "Select Series";
            // 
            // rdoIL
            // 
            this.rdoIL.AutoSize = true;
            this.rdoIL.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rdoIL.Location = new System.Drawing.Point(5, 21);
            this.rdoIL.Name = "rdoIL";
            this.rdoIL.Size = new System.Drawing.Size(76, 17);
            this.rdoIL.TabIndex = 7;
            this.rdoIL.Text = "IL Series";
            this.rdoIL.UseVisualStyleBackColor = true;
            // 
            // rdoEQ
            // 
            this.rdoEQ.AutoSize = true;
            this.rdoEQ.Checked = true;
            this.rdoEQ.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rdoEQ.Location = new System.Drawing.Point(5, 44);
            this.rdoEQ.Name = "rdoEQ";
            this.rdoEQ.Size = new System.Drawing.Size(81, 17);
            this.rdoEQ.TabIndex = 8;
            this.rdoEQ.TabStop = true;
            this.rdoEQ.Text = "EQ Series";
            this.rdoEQ.UseVisualStyleBackColor = true;
            // 
            // btnOk
            // 
            this.btnOk.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnOk.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnOk.Location = new System.Drawing.Point(146, 157);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(108, 23);
            this.btnOk.TabIndex = 9;
            this.btnOk.Text = "&Ok";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCancel.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCancel.Location = new System.Drawing.Point(146, 186);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(108, 23);
            this.btnCancel.TabIndex = 10;
            this.btnCancel.Text = "&Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // frmDecimal
            // 
            this.AcceptButton = this.btnOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.AliceBlue;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(254, 208);
            this.ControlBox = false;
            this.Controls.Add(this.gbExDetails);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.gbSelectSeries);
            this.Controls.Add(this.gbOIDetails);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmDecimal";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "OI Parameter";
            this.Load += new System.EventHandler(this.frmDecimal_Load);
            this.gbOIDetails.ResumeLayout(false);
            this.gbOIDetails.PerformLayout();
            this.gbExDetails.ResumeLayout(false);
            this.gbExDetails.PerformLayout();
            this.gbRealTime.ResumeLayout(false);
            this.gbRealTime.PerformLayout();
            this.gbAggrDetail.ResumeLayout(false);
            this.gbAggrDetail.PerformLayout();
            this.gbSelectSeries.ResumeLayout(false);
            this.gbSelectSeries.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
