namespace EvtaNo.BNCSUI
{
    partial class frmSecInfo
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

        private void InitializeComponent()
        {
            this.lblSecName = new System.Windows.Forms.Label();
            this.lblNetChange = new System.Windows.Forms.Label();
            this.lblDPR = new System.Windows.Forms.Label();
            this.lblOpening = new System.Windows.Forms.Label();
            this.lblNetChangeValue = new System.Windows.Forms.Label();
            this.lblEX = new System.Windows.Forms.Label();
            this.lblOpeningValue = new System.Windows.Forms.Label();
            this.lblDPRValue = new System.Windows.Forms.Label();
            this.lblTick = new System.Windows.Forms.Label();
            this.lblRD = new System.Windows.Forms.Label();
            this.lblGroup = new System.Windows.Forms.Label();
            this.lblClosing = new System.Windows.Forms.Label();
            this.lblWeekHigh = new System.Windows.Forms.Label();
            this.lblWeekLow = new System.Windows.Forms.Label();
            this.lblEXValue = new System.Windows.Forms.Label();
            this.lblTickValue = new System.Windows.Forms.Label();
            this.lblRDValue = new System.Windows.Forms.Label();
            this.lblGroupValue = new System.Windows.Forms.Label();
            this.lblClosingValue = new System.Windows.Forms.Label();
            this.lblWeekHighValue = new System.Windows.Forms.Label();
            this.lblTo1 = new System.Windows.Forms.Label();
            this.lblTo2 = new System.Windows.Forms.Label();
            this.lblBC = new System.Windows.Forms.Label();
            this.lblND = new System.Windows.Forms.Label();
            this.lblWeekLowValue = new System.Windows.Forms.Label();
            this.lblNDValue = new System.Windows.Forms.Label();
            this.lblTo1Value = new System.Windows.Forms.Label();
            this.lblTo2Value = new System.Windows.Forms.Label();
            this.lblBCValue = new System.Windows.Forms.Label();
            this.lblErrorMsg = new System.Windows.Forms.Label();
            this.lblRemarks = new System.Windows.Forms.Label();
            this.lblRemarkValue = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // lblSecName
            // 
            this.lblSecName.AutoSize = true;
            this.lblSecName.Location = new System.Drawing.Point(5, 5);
            this.lblSecName.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblSecName.Name = "lblSecName";
            this.lblSecName.Size = new System.Drawing.Size(102, 13);
            this.lblSecName.TabIndex = 0;
            this.lblSecName.Text = "Security Name";
            // 
            // lblNetChange
            // 
            this.lblNetChange.AutoSize = true;
            this.lblNetChange.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(64)))), ((int)(((byte)(0)))));
            this.lblNetChange.Location = new System.Drawing.Point(5, 27);
            this.lblNetChange.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblNetChange.Name = "lblNetChange";
            this.lblNetChange.Size = new System.Drawing.Size(81, 13);
            this.lblNetChange.TabIndex = 1;
            this.lblNetChange.Text = "Net Change";
            // 
            // lblDPR
            // 
            this.lblDPR.AutoSize = true;
            this.lblDPR.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(64)))), ((int)(((byte)(0)))));
            this.lblDPR.Location = new System.Drawing.Point(5, 49);
            this.lblDPR.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblDPR.Name = "lblDPR";
            this.lblDPR.Size = new System.Drawing.Size(32, 13);
            this.lblDPR.TabIndex = 2;
            this.lblDPR.Text = "DPR";
            // 
            // lblOpening
            // 
            this.lblOpening.AutoSize = true;
            this.lblOpening.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(64)))), ((int)(((byte)(0)))));
            this.lblOpening.Location = new System.Drawing.Point(5, 71);
            this.lblOpening.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblOpening.Name = "lblOpening";
            this.lblOpening.Size = new System.Drawing.Size(100, 13);
            this.lblOpening.TabIndex = 3;
            this.lblOpening.Text = "Opening Value";
            // 
            // lblNetChangeValue
            // 
            this.lblNetChangeValue.AutoSize = true;
            this.lblNetChangeValue.Location = new System.Drawing.Point(94, 27);
            this.lblNetChangeValue.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblNetChangeValue.Name = "lblNetChangeValue";
            this.lblNetChangeValue.Size = new System.Drawing.Size(25, 13);
            this.lblNetChangeValue.TabIndex = 4;
            this.lblNetChangeValue.Text = "---";
            // 
            // lblEX
            // 
            this.lblEX.AutoSize = true;
            this.lblEX.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(64)))), ((int)(((byte)(0)))));
            this.lblEX.Location = new System.Drawing.Point(311, 5);
            this.lblEX.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblEX.Name = "lblEX";
            this.lblEX.Size = new System.Drawing.Size(31, 13);
            this.lblEX.TabIndex = 5;
            this.lblEX.Text = "EX :";
            // 
            // lblOpeningValue
            // 
            this.lblOpeningValue.AutoSize = true;
            this.lblOpeningValue.Location = new System.Drawing.Point(113, 71);
            this.lblOpeningValue.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblOpeningValue.Name = "lblOpeningValue";
            this.lblOpeningValue.Size = new System.Drawing.Size(25, 13);
            this.lblOpeningValue.TabIndex = 6;
            this.lblOpeningValue.Text = "---";
            // 
            // lblDPRValue
            // 
            this.lblDPRValue.AutoSize = true;
            this.lblDPRValue.Location = new System.Drawing.Point(45, 49);
            this.lblDPRValue.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblDPRValue.Name = "lblDPRValue";
            this.lblDPRValue.Size = new System.Drawing.Size(25, 13);
            this.lblDPRValue.TabIndex = 7;
            this.lblDPRValue.Text = "---";
            // 
            // lblTick
            // 
            this.lblTick.AutoSize = true;
            this.lblTick.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(64)))), ((int)(((byte)(0)))));
            this.lblTick.Location = new System.Drawing.Point(224, 27);
            this.lblTick.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblTick.Name = "lblTick";
            this.lblTick.Size = new System.Drawing.Size(42, 13);
            this.lblTick.TabIndex = 8;
            this.lblTick.Text = "Tick :";
            // 
            // lblRD
            // 
            this.lblRD.AutoSize = true;
            this.lblRD.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(64)))), ((int)(((byte)(0)))));
            this.lblRD.Location = new System.Drawing.Point(383, 27);
            this.lblRD.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblRD.Name = "lblRD";
            this.lblRD.Size = new System.Drawing.Size(32, 13);
            this.lblRD.TabIndex = 9;
            this.lblRD.Text = "RD :";
            // 
            // lblGroup
            // 
            this.lblGroup.AutoSize = true;
            this.lblGroup.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(64)))), ((int)(((byte)(0)))));
            this.lblGroup.Location = new System.Drawing.Point(224, 49);
            this.lblGroup.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblGroup.Name = "lblGroup";
            this.lblGroup.Size = new System.Drawing.Size(54, 13);
            this.lblGroup.TabIndex = 10;
            this.lblGroup.Text = "Group :";
            // 
            // lblClosing
            // 
            this.lblClosing.AutoSize = true;
            this.lblClosing.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(64)))), ((int)(((byte)(0)))));
            this.lblClosing.Location = new System.Drawing.Point(224, 71);
            this.lblClosing.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblClosing.Name = "lblClosing";
            this.lblClosing.Size = new System.Drawing.Size(102, 13);
            this.lblClosing.TabIndex = 11;
            this.lblClosing.Text = "Closing value :";
            // 
            // lblWeekHigh
            // 
            this.lblWeekHigh.AutoSize = true;
            this.lblWeekHigh.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(64)))), ((int)(((byte)(0)))));
            this.lblWeekHigh.Location = new System.Drawing.Point(430, 71);
            this.lblWeekHigh.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblWeekHigh.Name = "lblWeekHigh";
            this.lblWeekHigh.Size = new System.Drawing.Size(104, 13);
            this.lblWeekHigh.TabIndex = 12;
            this.lblWeekHigh.Text = "52 Week High :";
            // 
            // lblWeekLow
            // 
            this.lblWeekLow.AutoSize = true;
            this.lblWeekLow.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(64)))), ((int)(((byte)(0)))));
            this.lblWeekLow.Location = new System.Drawing.Point(625, 71);
            this.lblWeekLow.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblWeekLow.Name = "lblWeekLow";
            this.lblWeekLow.Size = new System.Drawing.Size(100, 13);
            this.lblWeekLow.TabIndex = 13;
            this.lblWeekLow.Text = "52 Week Low :";
            // 
            // lblEXValue
            // 
            this.lblEXValue.AutoSize = true;
            this.lblEXValue.Location = new System.Drawing.Point(350, 5);
            this.lblEXValue.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblEXValue.Name = "lblEXValue";
            this.lblEXValue.Size = new System.Drawing.Size(25, 13);
            this.lblEXValue.TabIndex = 14;
            this.lblEXValue.Text = "---";
            // 
            // lblTickValue
            // 
            this.lblTickValue.AutoSize = true;
            this.lblTickValue.Location = new System.Drawing.Point(274, 27);
            this.lblTickValue.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblTickValue.Name = "lblTickValue";
            this.lblTickValue.Size = new System.Drawing.Size(25, 13);
            this.lblTickValue.TabIndex = 15;
            this.lblTickValue.Text = "---";
            // 
            // lblRDValue
            // 
            this.lblRDValue.AutoSize = true;
            this.lblRDValue.Location = new System.Drawing.Point(423, 27);
            this.lblRDValue.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblRDValue.Name = "lblRDValue";
            this.lblRDValue.Size = new System.Drawing.Size(25, 13);
            this.lblRDValue.TabIndex = 16;
            this.lblRDValue.Text = "---";
            // 
            // lblGroupValue
            // 
            this.lblGroupValue.AutoSize = true;
            this.lblGroupValue.Location = new System.Drawing.Point(284, 49);
            this.lblGroupValue.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblGroupValue.Name = "lblGroupValue";
            this.lblGroupValue.Size = new System.Drawing.Size(25, 13);
            this.lblGroupValue.TabIndex = 17;
            this.lblGroupValue.Text = "---";
            // 
            // lblClosingValue
            // 
            this.lblClosingValue.AutoSize = true;
            this.lblClosingValue.Location = new System.Drawing.Point(334, 71);
            this.lblClosingValue.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblClosingValue.Name = "lblClosingValue";
            this.lblClosingValue.Size = new System.Drawing.Size(25, 13);
            this.lblClosingValue.TabIndex = 18;
            this.lblClosingValue.Text = "---";
            // 
            // lblWeekHighValue
            // 
            this.lblWeekHighValue.AutoSize = true;
            this.lblWeekHighValue.Location = new System.Drawing.Point(542, 71);
            this.lblWeekHighValue.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblWeekHighValue.Name = "lblWeekHighValue";
            this.lblWeekHighValue.Size = new System.Drawing.Size(25, 13);
            this.lblWeekHighValue.TabIndex = 19;
            this.lblWeekHighValue.Text = "---";
            // 
            // lblTo1
            // 
            this.lblTo1.AutoSize = true;
            this.lblTo1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(64)))), ((int)(((byte)(0)))));
            this.lblTo1.Location = new System.Drawing.Point(679, 5);
            this.lblTo1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblTo1.Name = "lblTo1";
            this.lblTo1.Size = new System.Drawing.Size(31, 13);
            this.lblTo1.TabIndex = 20;
            this.lblTo1.Text = "To :";
            // 
            // lblTo2
            // 
            this.lblTo2.AutoSize = true;
            this.lblTo2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(64)))), ((int)(((byte)(0)))));
            this.lblTo2.Location = new System.Drawing.Point(679, 27);
            this.lblTo2.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblTo2.Name = "lblTo2";
            this.lblTo2.Size = new System.Drawing.Size(31, 13);
            this.lblTo2.TabIndex = 21;
            this.lblTo2.Text = "To :";
            // 
            // lblBC
            // 
            this.lblBC.AutoSize = true;
            this.lblBC.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(64)))), ((int)(((byte)(0)))));
            this.lblBC.Location = new System.Drawing.Point(530, 27);
            this.lblBC.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblBC.Name = "lblBC";
            this.lblBC.Size = new System.Drawing.Size(31, 13);
            this.lblBC.TabIndex = 22;
            this.lblBC.Text = "BC :";
            // 
            // lblND
            // 
            this.lblND.AutoSize = true;
            this.lblND.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(64)))), ((int)(((byte)(0)))));
            this.lblND.Location = new System.Drawing.Point(530, 5);
            this.lblND.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblND.Name = "lblND";
            this.lblND.Size = new System.Drawing.Size(33, 13);
            this.lblND.TabIndex = 23;
            this.lblND.Text = "ND :";
            // 
            // lblWeekLowValue
            // 
            this.lblWeekLowValue.AutoSize = true;
            this.lblWeekLowValue.Location = new System.Drawing.Point(733, 71);
            this.lblWeekLowValue.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblWeekLowValue.Name = "lblWeekLowValue";
            this.lblWeekLowValue.Size = new System.Drawing.Size(25, 13);
            this.lblWeekLowValue.TabIndex = 24;
            this.lblWeekLowValue.Text = "---";
            // 
            // lblNDValue
            // 
            this.lblNDValue.AutoSize = true;
            this.lblNDValue.Location = new System.Drawing.Point(569, 5);
            this.lblNDValue.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblNDValue.Name = "lblNDValue";
            this.lblNDValue.Size = new System.Drawing.Size(25, 13);
            this.lblNDValue.TabIndex = 25;
            this.lblNDValue.Text = "---";
            // 
            // lblTo1Value
            // 
            this.lblTo1Value.AutoSize = true;
            this.lblTo1Value.Location = new System.Drawing.Point(718, 5);
            this.lblTo1Value.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblTo1Value.Name = "lblTo1Value";
            this.lblTo1Value.Size = new System.Drawing.Size(25, 13);
            this.lblTo1Value.TabIndex = 26;
            this.lblTo1Value.Text = "---";
            // 
            // lblTo2Value
            // 
            this.lblTo2Value.AutoSize = true;
            this.lblTo2Value.Location = new System.Drawing.Point(718, 27);
            this.lblTo2Value.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblTo2Value.Name = "lblTo2Value";
            this.lblTo2Value.Size = new System.Drawing.Size(25, 13);
            this.lblTo2Value.TabIndex = 27;
            this.lblTo2Value.Text = "---";
            // 
            // lblBCValue
            // 
            this.lblBCValue.AutoSize = true;
            this.lblBCValue.Location = new System.Drawing.Point(569, 27);
            this.lblBCValue.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblBCValue.Name = "lblBCValue";
            this.lblBCValue.Size = new System.Drawing.Size(25, 13);
            this.lblBCValue.TabIndex = 28;
            this.lblBCValue.Text = "---";
            // 
            // lblErrorMsg
            // 
            this.lblErrorMsg.AutoSize = true;
            this.lblErrorMsg.Location = new System.Drawing.Point(411, 71);
            this.lblErrorMsg.Name = "lblErrorMsg";
            this.lblErrorMsg.Size = new System.Drawing.Size(0, 13);
            this.lblErrorMsg.TabIndex = 29;
            // 
            // lblRemarks
            // 
            this.lblRemarks.AutoSize = true;
            this.lblRemarks.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(64)))), ((int)(((byte)(0)))));
            this.lblRemarks.Location = new System.Drawing.Point(383, 49);
            this.lblRemarks.Name = "lblRemarks";
            this.lblRemarks.Size = new System.Drawing.Size(41, 13);
            this.lblRemarks.TabIndex = 30;
            this.lblRemarks.Text = "REM :";
            // 
            // lblRemarkValue
            // 
            this.lblRemarkValue.AutoSize = true;
            this.lblRemarkValue.Location = new System.Drawing.Point(424, 49);
            this.lblRemarkValue.Name = "lblRemarkValue";
            this.lblRemarkValue.Size = new System.Drawing.Size(25, 13);
            this.lblRemarkValue.TabIndex = 31;
            this.lblRemarkValue.Text = "---";
            // 
            // frmSecInfo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.OldLace;
            this.ClientSize = new System.Drawing.Size(815, 93);
            this.ControlBox = false;
            this.Controls.Add(this.lblRemarkValue);
            this.Controls.Add(this.lblRemarks);
            this.Controls.Add(this.lblErrorMsg);
            this.Controls.Add(this.lblBCValue);
            this.Controls.Add(this.lblTo2Value);
            this.Controls.Add(this.lblTo1Value);
            this.Controls.Add(this.lblNDValue);
            this.Controls.Add(this.lblWeekLowValue);
            this.Controls.Add(this.lblND);
            this.Controls.Add(this.lblBC);
            this.Controls.Add(this.lblTo2);
            this.Controls.Add(this.lblTo1);
            this.Controls.Add(this.lblWeekHighValue);
            this.Controls.Add(this.lblClosingValue);
            this.Controls.Add(this.lblGroupValue);
            this.Controls.Add(this.lblRDValue);
            this.Controls.Add(this.lblTickValue);
            this.Controls.Add(this.lblEXValue);
            this.Controls.Add(this.lblWeekLow);
            this.Controls.Add(this.lblWeekHigh);
            this.Controls.Add(this.lblClosing);
            this.Controls.Add(this.lblGroup);
            this.Controls.Add(this.lblRD);
            this.Controls.Add(this.lblTick);
            this.Controls.Add(this.lblDPRValue);
            this.Controls.Add(this.lblOpeningValue);
            this.Controls.Add(this.lblEX);
            this.Controls.Add(this.lblNetChangeValue);
            this.Controls.Add(this.lblOpening);
            this.Controls.Add(this.lblDPR);
            this.Controls.Add(this.lblNetChange);
            this.Controls.Add(this.lblSecName);
            this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.KeyPreview = true;
            this.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmSecInfo";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Load += new System.EventHandler(this.frmSecInfo_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmSecInfo_KeyDown);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label lblSecName;
        private System.Windows.Forms.Label lblNetChange;
        private System.Windows.Forms.Label lblDPR;
        private System.Windows.Forms.Label lblOpening;
        private System.Windows.Forms.Label lblNetChangeValue;
        private System.Windows.Forms.Label lblEX;
        private System.Windows.Forms.Label lblOpeningValue;
        private System.Windows.Forms.Label lblDPRValue;
        private System.Windows.Forms.Label lblTick;
        private System.Windows.Forms.Label lblRD;
        private System.Windows.Forms.Label lblGroup;
        private System.Windows.Forms.Label lblClosing;
        private System.Windows.Forms.Label lblWeekHigh;
        private System.Windows.Forms.Label lblWeekLow;
        private System.Windows.Forms.Label lblEXValue;
        private System.Windows.Forms.Label lblTickValue;
        private System.Windows.Forms.Label lblRDValue;
        private System.Windows.Forms.Label lblGroupValue;
        private System.Windows.Forms.Label lblClosingValue;
        private System.Windows.Forms.Label lblWeekHighValue;
        private System.Windows.Forms.Label lblTo1;
        private System.Windows.Forms.Label lblTo2;
        private System.Windows.Forms.Label lblBC;
        private System.Windows.Forms.Label lblND;
        private System.Windows.Forms.Label lblWeekLowValue;
        private System.Windows.Forms.Label lblNDValue;
        private System.Windows.Forms.Label lblTo1Value;
        private System.Windows.Forms.Label lblTo2Value;
        private System.Windows.Forms.Label lblBCValue;
        private System.Windows.Forms.Label lblErrorMsg;
        private System.Windows.Forms.Label lblRemarks;
        private System.Windows.Forms.Label lblRemarkValue;
    }
}
