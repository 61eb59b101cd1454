using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using RKLib.ExportData;
using RaldeVia.MiraVex;
namespace EvtaNo.BNCSUI
{
    public partial class frmAlgoPreferences : Form
    {
        /// <summary>
        /// Runs last: resumes layout and ends Spread init for every tab.
        /// </summary>
        private void InitializeComponentPart7()
        {

            this.cboQtyCap.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.cboQtyCap.FormattingEnabled = true;
            this.cboQtyCap.Location = new System.Drawing.Point(211, 295);
            this.cboQtyCap.Name = "cboQtyCap";
            this.cboQtyCap.Size = new System.Drawing.Size(160, 21);
            this.cboQtyCap.TabIndex = 15;
            this.cboQtyCap.Visible = false;
            // 
            // txtThresholdQty
            // 
            this.txtThresholdQty.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.txtThresholdQty.Location = new System.Drawing.Point(211, 111);
            this.txtThresholdQty.MaxLength = 10;
            this.txtThresholdQty.Name = "txtThresholdQty";
            this.txtThresholdQty.Size = new System.Drawing.Size(160, 21);
            this.txtThresholdQty.TabIndex = 4;
            this.txtThresholdQty.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtThresholdQty.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtThresholdQty_KeyPress);
            // 
            // txtTickSize
            // 
            this.txtTickSize.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.txtTickSize.Location = new System.Drawing.Point(285, 272);
            this.txtTickSize.MaxLength = 10;
            this.txtTickSize.Name = "txtTickSize";
            this.txtTickSize.Size = new System.Drawing.Size(87, 21);
            this.txtTickSize.TabIndex = 12;
            this.txtTickSize.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtTickSize.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtTickSize_KeyPress);
            // 
            // txtMaxOrderQty
            // 
            this.txtMaxOrderQty.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.txtMaxOrderQty.Location = new System.Drawing.Point(211, 88);
            this.txtMaxOrderQty.MaxLength = 10;
            this.txtMaxOrderQty.Name = "txtMaxOrderQty";
            this.txtMaxOrderQty.Size = new System.Drawing.Size(160, 21);
            this.txtMaxOrderQty.TabIndex = 3;
            this.txtMaxOrderQty.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtMaxOrderQty.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtMaxOrderQty_KeyPress);
            // 
            // txtWaitTime
            // 
            this.txtWaitTime.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.txtWaitTime.Location = new System.Drawing.Point(211, 226);
            this.txtWaitTime.MaxLength = 10;
            this.txtWaitTime.Name = "txtWaitTime";
            this.txtWaitTime.Size = new System.Drawing.Size(160, 21);
            this.txtWaitTime.TabIndex = 9;
            this.txtWaitTime.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtWaitTime.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtWaitTime_KeyPress);
            this.txtWaitTime.Enter += new System.EventHandler(this.txtWaitTime_Enter);
            // 
            // cboAggressionLevel
            // 
            this.cboAggressionLevel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboAggressionLevel.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.cboAggressionLevel.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.cboAggressionLevel.FormattingEnabled = true;
            this.cboAggressionLevel.Location = new System.Drawing.Point(211, 180);
            this.cboAggressionLevel.Name = "cboAggressionLevel";
            this.cboAggressionLevel.Size = new System.Drawing.Size(160, 21);
            this.cboAggressionLevel.TabIndex = 7;
            // 
            // cboTargetDiffType
            // 
            this.cboTargetDiffType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboTargetDiffType.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.cboTargetDiffType.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.cboTargetDiffType.FormattingEnabled = true;
            this.cboTargetDiffType.Location = new System.Drawing.Point(211, 19);
            this.cboTargetDiffType.Name = "cboTargetDiffType";
            this.cboTargetDiffType.Size = new System.Drawing.Size(160, 21);
            this.cboTargetDiffType.TabIndex = 0;
            // 
            // txtCapValue
            // 
            this.txtCapValue.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.txtCapValue.Location = new System.Drawing.Point(211, 296);
            this.txtCapValue.MaxLength = 10;
            this.txtCapValue.Name = "txtCapValue";
            this.txtCapValue.Size = new System.Drawing.Size(160, 21);
            this.txtCapValue.TabIndex = 13;
            this.txtCapValue.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtCapValue.Visible = false;
            this.txtCapValue.Enter += new System.EventHandler(this.txtCapValue_Enter);
            // 
            // txtTargetPriceDiff
            // 
            this.txtTargetPriceDiff.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.txtTargetPriceDiff.Location = new System.Drawing.Point(211, 42);
            this.txtTargetPriceDiff.MaxLength = 10;
            this.txtTargetPriceDiff.Name = "txtTargetPriceDiff";
            this.txtTargetPriceDiff.Size = new System.Drawing.Size(160, 21);
            this.txtTargetPriceDiff.TabIndex = 1;
            this.txtTargetPriceDiff.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtTargetPriceDiff.TextChanged += new System.EventHandler(this.txtTargetPriceDiff_TextChanged);
            this.txtTargetPriceDiff.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtTargetPriceDiff_KeyPress);
            this.txtTargetPriceDiff.Enter += new System.EventHandler(this.txtTargetPriceDiff_Enter);
            // 
            // txtFactorOfLeg2
            // 
            this.txtFactorOfLeg2.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.txtFactorOfLeg2.Location = new System.Drawing.Point(211, 157);
            this.txtFactorOfLeg2.MaxLength = 10;
            this.txtFactorOfLeg2.Name = "txtFactorOfLeg2";
            this.txtFactorOfLeg2.Size = new System.Drawing.Size(160, 21);
            this.txtFactorOfLeg2.TabIndex = 6;
            this.txtFactorOfLeg2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtFactorOfLeg2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtFactorOfLeg2_KeyPress);
            this.txtFactorOfLeg2.Enter += new System.EventHandler(this.txtFactorOfLeg2_Enter);
            // 
            // txtMinTargetPriceDiff
            // 
            this.txtMinTargetPriceDiff.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.txtMinTargetPriceDiff.Location = new System.Drawing.Point(211, 65);
            this.txtMinTargetPriceDiff.MaxLength = 10;
            this.txtMinTargetPriceDiff.Name = "txtMinTargetPriceDiff";
            this.txtMinTargetPriceDiff.Size = new System.Drawing.Size(160, 21);
            this.txtMinTargetPriceDiff.TabIndex = 2;
            this.txtMinTargetPriceDiff.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtMinTargetPriceDiff.TextChanged += new System.EventHandler(this.txtMinTargetPriceDiff_TextChanged);
            this.txtMinTargetPriceDiff.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtMinTargetPriceDiff_KeyPress);
            this.txtMinTargetPriceDiff.Enter += new System.EventHandler(this.txtMinTargetPriceDiff_Enter);
            // 
            // txtVisibleCashQty
            // 
            this.txtVisibleCashQty.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.txtVisibleCashQty.Location = new System.Drawing.Point(211, 134);
            this.txtVisibleCashQty.MaxLength = 10;
            this.txtVisibleCashQty.Name = "txtVisibleCashQty";
            this.txtVisibleCashQty.Size = new System.Drawing.Size(160, 21);
            this.txtVisibleCashQty.TabIndex = 5;
            this.txtVisibleCashQty.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtVisibleCashQty.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtVisibleCashQty_KeyPress);
            this.txtVisibleCashQty.Enter += new System.EventHandler(this.txtVisibleCashQty_Enter);
            // 
            // txtAutoAggressionMonitoringInterval
            // 
            this.txtAutoAggressionMonitoringInterval.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.txtAutoAggressionMonitoringInterval.Location = new System.Drawing.Point(211, 203);
            this.txtAutoAggressionMonitoringInterval.MaxLength = 10;
            this.txtAutoAggressionMonitoringInterval.Name = "txtAutoAggressionMonitoringInterval";
            this.txtAutoAggressionMonitoringInterval.Size = new System.Drawing.Size(160, 21);
            this.txtAutoAggressionMonitoringInterval.TabIndex = 8;
            this.txtAutoAggressionMonitoringInterval.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtAutoAggressionMonitoringInterval.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtAutoAggressionMonitoringInterval_KeyPress);
            this.txtAutoAggressionMonitoringInterval.Enter += new System.EventHandler(this.txtAutoAggressionMonitoringInterval_Enter);

            // 
            // lblTickSize
            // 
            this.lblTickSize.AutoSize = true;
            this.lblTickSize.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTickSize.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblTickSize.Location = new System.Drawing.Point(209, 275);
            this.lblTickSize.Name = "lblTickSize";
            this.lblTickSize.Size = new System.Drawing.Size(58, 13);
            this.lblTickSize.TabIndex = 109;
            this.lblTickSize.Text = "Tick Size";
            // 
            // chkLiquidate
            // 
            this.chkLiquidate.AutoSize = true;
            this.chkLiquidate.Enabled = false;
            this.chkLiquidate.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.chkLiquidate.Location = new System.Drawing.Point(6, 300);
            this.chkLiquidate.Name = "chkLiquidate";
            this.chkLiquidate.Size = new System.Drawing.Size(77, 17);
            this.chkLiquidate.TabIndex = 12;
            this.chkLiquidate.Text = "Liquidate";
            this.chkLiquidate.UseVisualStyleBackColor = true;
            this.chkLiquidate.Visible = false;
            // 
            // lblAlgoProcess
            // 
            this.lblAlgoProcess.AutoSize = true;
            this.lblAlgoProcess.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.lblAlgoProcess.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblAlgoProcess.Location = new System.Drawing.Point(3, 301);
            this.lblAlgoProcess.Name = "lblAlgoProcess";
            this.lblAlgoProcess.Size = new System.Drawing.Size(76, 13);
            this.lblAlgoProcess.TabIndex = 101;
            this.lblAlgoProcess.Text = "AlgoProcess";
            this.lblAlgoProcess.Visible = false;
            // 
            // lblThresholdQty
            // 
            this.lblThresholdQty.AutoSize = true;
            this.lblThresholdQty.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblThresholdQty.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblThresholdQty.Location = new System.Drawing.Point(3, 114);
            this.lblThresholdQty.Name = "lblThresholdQty";
            this.lblThresholdQty.Size = new System.Drawing.Size(114, 13);
            this.lblThresholdQty.TabIndex = 107;
            this.lblThresholdQty.Text = "Threshold Qty % *";
            // 
            // lblMaxOrderQty
            // 
            this.lblMaxOrderQty.AutoSize = true;
            this.lblMaxOrderQty.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMaxOrderQty.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblMaxOrderQty.Location = new System.Drawing.Point(3, 91);
            this.lblMaxOrderQty.Name = "lblMaxOrderQty";
            this.lblMaxOrderQty.Size = new System.Drawing.Size(172, 13);
            this.lblMaxOrderQty.TabIndex = 105;
            this.lblMaxOrderQty.Text = "Max Disc. Qty (No. of Lots) *";
            // 
            // lblWaitTime
            // 
            this.lblWaitTime.AutoSize = true;
            this.lblWaitTime.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.lblWaitTime.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblWaitTime.Location = new System.Drawing.Point(3, 229);
            this.lblWaitTime.Name = "lblWaitTime";
            this.lblWaitTime.Size = new System.Drawing.Size(64, 13);
            this.lblWaitTime.TabIndex = 104;
            this.lblWaitTime.Text = "Wait Time";
            // 
            // lblQtyCap
            // 
            this.lblQtyCap.AutoSize = true;
            this.lblQtyCap.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.lblQtyCap.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblQtyCap.Location = new System.Drawing.Point(3, 301);
            this.lblQtyCap.Name = "lblQtyCap";
            this.lblQtyCap.Size = new System.Drawing.Size(82, 13);
            this.lblQtyCap.TabIndex = 102;
            this.lblQtyCap.Text = "Quantity Cap";
            this.lblQtyCap.Visible = false;
            // 
            // chkStrictPriceDiff
            // 
            this.chkStrictPriceDiff.AutoSize = true;
            this.chkStrictPriceDiff.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.chkStrictPriceDiff.Location = new System.Drawing.Point(7, 274);
            this.chkStrictPriceDiff.Name = "chkStrictPriceDiff";
            this.chkStrictPriceDiff.Size = new System.Drawing.Size(155, 17);
            this.chkStrictPriceDiff.TabIndex = 11;
            this.chkStrictPriceDiff.Text = "Strict Price Difference ";
            this.chkStrictPriceDiff.UseVisualStyleBackColor = true;
            // 
            // lblTargetDiffType
            // 
            this.lblTargetDiffType.AutoSize = true;
            this.lblTargetDiffType.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.lblTargetDiffType.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblTargetDiffType.Location = new System.Drawing.Point(3, 22);
            this.lblTargetDiffType.Name = "lblTargetDiffType";
            this.lblTargetDiffType.Size = new System.Drawing.Size(111, 13);
            this.lblTargetDiffType.TabIndex = 95;
            this.lblTargetDiffType.Text = "Target Diff Type *";
            // 
            // lblCapValue
            // 
            this.lblCapValue.AutoSize = true;
            this.lblCapValue.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.lblCapValue.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblCapValue.Location = new System.Drawing.Point(3, 301);
            this.lblCapValue.Name = "lblCapValue";
            this.lblCapValue.Size = new System.Drawing.Size(66, 13);
            this.lblCapValue.TabIndex = 91;
            this.lblCapValue.Text = "Cap Value";
            this.lblCapValue.Visible = false;
            // 
            // lblTargetPriceDiff
            // 
            this.lblTargetPriceDiff.AutoSize = true;
            this.lblTargetPriceDiff.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.lblTargetPriceDiff.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblTargetPriceDiff.Location = new System.Drawing.Point(3, 46);
            this.lblTargetPriceDiff.Name = "lblTargetPriceDiff";
            this.lblTargetPriceDiff.Size = new System.Drawing.Size(111, 13);
            this.lblTargetPriceDiff.TabIndex = 86;
            this.lblTargetPriceDiff.Text = "Target Price Diff *";
            // 
            // lblFactorOfLeg2
            // 
            this.lblFactorOfLeg2.AutoSize = true;
            this.lblFactorOfLeg2.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.lblFactorOfLeg2.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblFactorOfLeg2.Location = new System.Drawing.Point(3, 160);
            this.lblFactorOfLeg2.Name = "lblFactorOfLeg2";
            this.lblFactorOfLeg2.Size = new System.Drawing.Size(108, 13);
            this.lblFactorOfLeg2.TabIndex = 85;
            this.lblFactorOfLeg2.Text = "Factor of Leg 2 %";
            // 
            // lblMinTargetPriceDiff
            // 
            this.lblMinTargetPriceDiff.AutoSize = true;
            this.lblMinTargetPriceDiff.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.lblMinTargetPriceDiff.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblMinTargetPriceDiff.Location = new System.Drawing.Point(3, 68);
            this.lblMinTargetPriceDiff.Name = "lblMinTargetPriceDiff";
            this.lblMinTargetPriceDiff.Size = new System.Drawing.Size(138, 13);
            this.lblMinTargetPriceDiff.TabIndex = 82;
            this.lblMinTargetPriceDiff.Text = "Min. Target Price Diff *";
            // 
            // lblAggressionLevel
            // 
            this.lblAggressionLevel.AutoSize = true;
            this.lblAggressionLevel.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.lblAggressionLevel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblAggressionLevel.Location = new System.Drawing.Point(3, 183);
            this.lblAggressionLevel.Name = "lblAggressionLevel";
            this.lblAggressionLevel.Size = new System.Drawing.Size(92, 13);
            this.lblAggressionLevel.TabIndex = 81;
            this.lblAggressionLevel.Text = "Ref Price Level";
            // 
            // lblVisibleCashQty
            // 
            this.lblVisibleCashQty.AutoSize = true;
            this.lblVisibleCashQty.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.lblVisibleCashQty.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblVisibleCashQty.Location = new System.Drawing.Point(3, 137);
            this.lblVisibleCashQty.Name = "lblVisibleCashQty";
            this.lblVisibleCashQty.Size = new System.Drawing.Size(198, 13);
            this.lblVisibleCashQty.TabIndex = 78;
            this.lblVisibleCashQty.Text = "Visible Cash Qty (No. of Times) *";
            // 
            // lblAutoAggressionMonitoringInterval
            // 
            this.lblAutoAggressionMonitoringInterval.AutoSize = true;
            this.lblAutoAggressionMonitoringInterval.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.lblAutoAggressionMonitoringInterval.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblAutoAggressionMonitoringInterval.Location = new System.Drawing.Point(3, 206);
            this.lblAutoAggressionMonitoringInterval.Name = "lblAutoAggressionMonitoringInterval";
            this.lblAutoAggressionMonitoringInterval.Size = new System.Drawing.Size(209, 13);
            this.lblAutoAggressionMonitoringInterval.TabIndex = 77;
            this.lblAutoAggressionMonitoringInterval.Text = "Auto Aggression Monitor Int. (Sec) ";
            // 
            // tbRollover
            // 
            this.tbRollover.BackColor = System.Drawing.Color.Transparent;
            this.tbRollover.Controls.Add(this.gbROTime);
            this.tbRollover.Controls.Add(this.gbRollover);
            this.tbRollover.ForeColor = System.Drawing.Color.Black;
            this.tbRollover.Location = new System.Drawing.Point(4, 37);
            this.tbRollover.Name = "tbRollover";
            this.tbRollover.Size = new System.Drawing.Size(390, 387);
            this.tbRollover.TabIndex = 7;
            this.tbRollover.Text = "Rollover";
            // 
            // gbROTime
            // 
            this.gbROTime.Controls.Add(this.dtROEndTime);
            this.gbROTime.Controls.Add(this.dtROStartTime);
            this.gbROTime.Controls.Add(this.lblROStartTime);
            this.gbROTime.Controls.Add(this.lblROEndTime);
            this.gbROTime.Location = new System.Drawing.Point(6, 343);
            this.gbROTime.Name = "gbROTime";
            this.gbROTime.Size = new System.Drawing.Size(380, 39);
            this.gbROTime.TabIndex = 1;
            this.gbROTime.TabStop = false;
            // 
            // dtROEndTime
            // 
            this.dtROEndTime.BackColorDisabled = System.Drawing.Color.Gainsboro;
            this.dtROEndTime.CustomFormat = "HH:mm:ss";
            this.dtROEndTime.ForeColorDisabled = System.Drawing.SystemColors.ControlText;
            this.dtROEndTime.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtROEndTime.Location = new System.Drawing.Point(295, 12);
            this.dtROEndTime.Name = "dtROEndTime";
            this.dtROEndTime.ShowUpDown = true;
            this.dtROEndTime.Size = new System.Drawing.Size(76, 21);
            this.dtROEndTime.TabIndex = 1;
            this.dtROEndTime.Enter += new System.EventHandler(this.dtROEndTime_Enter);
            // 
            // dtROStartTime
            // 
            this.dtROStartTime.BackColorDisabled = System.Drawing.Color.Gainsboro;
            this.dtROStartTime.CustomFormat = "HH:mm:ss";
            this.dtROStartTime.ForeColorDisabled = System.Drawing.SystemColors.ControlText;
            this.dtROStartTime.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtROStartTime.Location = new System.Drawing.Point(113, 12);
            this.dtROStartTime.Name = "dtROStartTime";
            this.dtROStartTime.ShowUpDown = true;
            this.dtROStartTime.Size = new System.Drawing.Size(76, 21);
            this.dtROStartTime.TabIndex = 0;
            this.dtROStartTime.Enter += new System.EventHandler(this.dtROStartTime_Enter);
            // 
            // lblROStartTime
            // 
            this.lblROStartTime.AutoSize = true;
            this.lblROStartTime.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblROStartTime.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblROStartTime.Location = new System.Drawing.Point(4, 16);
            this.lblROStartTime.Name = "lblROStartTime";
            this.lblROStartTime.Size = new System.Drawing.Size(109, 13);
            this.lblROStartTime.TabIndex = 41;
            this.lblROStartTime.Text = "Start (HH:MM:SS)";
            // 
            // lblROEndTime
            // 
            this.lblROEndTime.AutoSize = true;
            this.lblROEndTime.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblROEndTime.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblROEndTime.Location = new System.Drawing.Point(193, 16);
            this.lblROEndTime.Name = "lblROEndTime";
            this.lblROEndTime.Size = new System.Drawing.Size(102, 13);
            this.lblROEndTime.TabIndex = 40;
            this.lblROEndTime.Text = "End (HH:MM:SS)";
            // 
            // gbRollover
            // 
            this.gbRollover.BackColor = System.Drawing.Color.AliceBlue;
            this.gbRollover.Controls.Add(this.txtROMktProtPct);
            this.gbRollover.Controls.Add(this.lblROMktProtPct);
            this.gbRollover.Controls.Add(this.txtROMaxOrderQty);
            this.gbRollover.Controls.Add(this.txtROTickSize);
            this.gbRollover.Controls.Add(this.lblRoWaitTime);
            this.gbRollover.Controls.Add(this.txtROWaitTime);
            this.gbRollover.Controls.Add(this.cboActionSetting);
            this.gbRollover.Controls.Add(this.txtActionSetting);
            this.gbRollover.Controls.Add(this.cboROQtyCap);
            this.gbRollover.Controls.Add(this.cboROAlgoProcess);
            this.gbRollover.Controls.Add(this.cboROAggressionLevel);
            this.gbRollover.Controls.Add(this.cboROTargetDiffType);
            this.gbRollover.Controls.Add(this.lblROCapValue);
            this.gbRollover.Controls.Add(this.txtROCapValue);
            this.gbRollover.Controls.Add(this.txtROTargetPriceDiff);
            this.gbRollover.Controls.Add(this.txtROFactorOfLeg2);
            this.gbRollover.Controls.Add(this.txtROMinTargetPriceDiff);
            this.gbRollover.Controls.Add(this.txtROAutoAggressionMonitoringInterval);
            this.gbRollover.Controls.Add(this.label5);
            this.gbRollover.Controls.Add(this.lblROMaxOrderQty);
            this.gbRollover.Controls.Add(this.lblActionSettingType);
            this.gbRollover.Controls.Add(this.lblActionSetting);
            this.gbRollover.Controls.Add(this.lblROQtyCap);
            this.gbRollover.Controls.Add(this.lblROAlgoProcess);
            this.gbRollover.Controls.Add(this.chkROStrictPriceDiff);
            this.gbRollover.Controls.Add(this.lblROTargetDiffType);
            this.gbRollover.Controls.Add(this.lblROTargetPriceDiff);
            this.gbRollover.Controls.Add(this.lblROFactorOfLeg2);
            this.gbRollover.Controls.Add(this.lblROMinTargetPriceDiff);
            this.gbRollover.Controls.Add(this.lblROAggressionLevel);
            this.gbRollover.Controls.Add(this.lblROAutoAggressionMonitoringInterval);
            this.gbRollover.Location = new System.Drawing.Point(6, 1);
            this.gbRollover.Name = "gbRollover";
            this.gbRollover.Size = new System.Drawing.Size(380, 338);
            this.gbRollover.TabIndex = 0;
            this.gbRollover.TabStop = false;
            // 
            // txtROMktProtPct
            // 
            this.txtROMktProtPct.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.txtROMktProtPct.Location = new System.Drawing.Point(211, 235);
            this.txtROMktProtPct.MaxLength = 10;
            this.txtROMktProtPct.Name = "txtROMktProtPct";
            this.txtROMktProtPct.Size = new System.Drawing.Size(160, 21);
            this.txtROMktProtPct.TabIndex = 8;
            this.txtROMktProtPct.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtROMktProtPct.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtROMktProtPct_KeyPress);
            this.txtROMktProtPct.Enter += new System.EventHandler(this.txtROMktProtPct_Enter);
            // 
            // lblROMktProtPct
            // 
            this.lblROMktProtPct.AutoSize = true;
            this.lblROMktProtPct.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.lblROMktProtPct.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblROMktProtPct.Location = new System.Drawing.Point(3, 238);
            this.lblROMktProtPct.Name = "lblROMktProtPct";
            this.lblROMktProtPct.Size = new System.Drawing.Size(123, 13);
            this.lblROMktProtPct.TabIndex = 135;
            this.lblROMktProtPct.Text = "Market Protection %";
            // 
            // txtROMaxOrderQty
            // 
            this.txtROMaxOrderQty.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.txtROMaxOrderQty.Location = new System.Drawing.Point(211, 127);
            this.txtROMaxOrderQty.MaxLength = 10;
            this.txtROMaxOrderQty.Name = "txtROMaxOrderQty";
            this.txtROMaxOrderQty.Size = new System.Drawing.Size(160, 21);
            this.txtROMaxOrderQty.TabIndex = 4;
            this.txtROMaxOrderQty.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtROMaxOrderQty.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtROMaxOrderQty_KeyPress);
            // 
            // txtROTickSize
            // 
            this.txtROTickSize.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.txtROTickSize.Location = new System.Drawing.Point(284, 262);
            this.txtROTickSize.MaxLength = 10;
            this.txtROTickSize.Name = "txtROTickSize";
            this.txtROTickSize.Size = new System.Drawing.Size(87, 21);
            this.txtROTickSize.TabIndex = 10;
            this.txtROTickSize.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtROTickSize.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtROTickSize_KeyPress);
            // 
            // lblRoWaitTime
            // 
            this.lblRoWaitTime.AutoSize = true;
            this.lblRoWaitTime.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.lblRoWaitTime.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblRoWaitTime.Location = new System.Drawing.Point(3, 211);
            this.lblRoWaitTime.Name = "lblRoWaitTime";
            this.lblRoWaitTime.Size = new System.Drawing.Size(64, 13);
            this.lblRoWaitTime.TabIndex = 130;
            this.lblRoWaitTime.Text = "Wait Time";
            // 
            // txtROWaitTime
            // 
            this.txtROWaitTime.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.txtROWaitTime.Location = new System.Drawing.Point(211, 208);
            this.txtROWaitTime.MaxLength = 10;
            this.txtROWaitTime.Name = "txtROWaitTime";
            this.txtROWaitTime.Size = new System.Drawing.Size(160, 21);
            this.txtROWaitTime.TabIndex = 7;
            this.txtROWaitTime.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtROWaitTime.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtROWaitTime_KeyPress);
            this.txtROWaitTime.Enter += new System.EventHandler(this.txtROWaitTime_Enter);
            // 
            // cboActionSetting
            // 
            this.cboActionSetting.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboActionSetting.Enabled = false;
            this.cboActionSetting.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.cboActionSetting.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.cboActionSetting.FormattingEnabled = true;
            this.cboActionSetting.Location = new System.Drawing.Point(211, 289);
            this.cboActionSetting.Name = "cboActionSetting";
            this.cboActionSetting.Size = new System.Drawing.Size(160, 21);
            this.cboActionSetting.TabIndex = 10;
            this.cboActionSetting.Visible = false;
            // 
            // txtActionSetting
            // 
            this.txtActionSetting.Enabled = false;
            this.txtActionSetting.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.txtActionSetting.Location = new System.Drawing.Point(211, 289);
            this.txtActionSetting.MaxLength = 10;
            this.txtActionSetting.Name = "txtActionSetting";
            this.txtActionSetting.Size = new System.Drawing.Size(160, 21);
            this.txtActionSetting.TabIndex = 11;
            this.txtActionSetting.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtActionSetting.Visible = false;
            this.txtActionSetting.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtActionSetting_KeyPress);
            this.txtActionSetting.Enter += new System.EventHandler(this.txtActionSetting_Enter);
            // 
            // cboROQtyCap
            // 
            this.cboROQtyCap.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboROQtyCap.Enabled = false;
            this.cboROQtyCap.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.cboROQtyCap.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.cboROQtyCap.FormattingEnabled = true;
            this.cboROQtyCap.Location = new System.Drawing.Point(211, 289);
            this.cboROQtyCap.Name = "cboROQtyCap";
            this.cboROQtyCap.Size = new System.Drawing.Size(160, 21);
            this.cboROQtyCap.TabIndex = 12;
            this.cboROQtyCap.Visible = false;
            // 
            // cboROAlgoProcess
            // 
            this.cboROAlgoProcess.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboROAlgoProcess.Enabled = false;
            this.cboROAlgoProcess.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.cboROAlgoProcess.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.cboROAlgoProcess.FormattingEnabled = true;
            this.cboROAlgoProcess.Location = new System.Drawing.Point(211, 289);
            this.cboROAlgoProcess.Name = "cboROAlgoProcess";
            this.cboROAlgoProcess.Size = new System.Drawing.Size(160, 21);
            this.cboROAlgoProcess.TabIndex = 13;
            this.cboROAlgoProcess.Visible = false;
            // 
            // cboROAggressionLevel
            // 
            this.cboROAggressionLevel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboROAggressionLevel.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.cboROAggressionLevel.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.cboROAggressionLevel.FormattingEnabled = true;
            this.cboROAggressionLevel.Location = new System.Drawing.Point(211, 154);
            this.cboROAggressionLevel.Name = "cboROAggressionLevel";
            this.cboROAggressionLevel.Size = new System.Drawing.Size(160, 21);
            this.cboROAggressionLevel.TabIndex = 5;
            // 
            // cboROTargetDiffType
            // 
            this.cboROTargetDiffType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboROTargetDiffType.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.cboROTargetDiffType.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.cboROTargetDiffType.FormattingEnabled = true;
            this.cboROTargetDiffType.Location = new System.Drawing.Point(211, 19);
            this.cboROTargetDiffType.Name = "cboROTargetDiffType";
            this.cboROTargetDiffType.Size = new System.Drawing.Size(160, 21);
            this.cboROTargetDiffType.TabIndex = 0;
            // 
            // lblROCapValue
            // 
            this.lblROCapValue.AutoSize = true;
            this.lblROCapValue.Enabled = false;
            this.lblROCapValue.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.lblROCapValue.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblROCapValue.Location = new System.Drawing.Point(3, 292);
            this.lblROCapValue.Name = "lblROCapValue";
            this.lblROCapValue.Size = new System.Drawing.Size(66, 13);
            this.lblROCapValue.TabIndex = 115;
            this.lblROCapValue.Text = "Cap Value";
            this.lblROCapValue.Visible = false;
            // 
            // txtROCapValue
            // 
            this.txtROCapValue.Enabled = false;
            this.txtROCapValue.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.txtROCapValue.Location = new System.Drawing.Point(211, 289);
            this.txtROCapValue.MaxLength = 10;
            this.txtROCapValue.Name = "txtROCapValue";
            this.txtROCapValue.Size = new System.Drawing.Size(160, 21);
            this.txtROCapValue.TabIndex = 14;
            this.txtROCapValue.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtROCapValue.Visible = false;
            this.txtROCapValue.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtROCapValue_KeyPress);
            this.txtROCapValue.Enter += new System.EventHandler(this.txtROCapValue_Enter);
            // 
            // txtROTargetPriceDiff
            // 
            this.txtROTargetPriceDiff.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.txtROTargetPriceDiff.Location = new System.Drawing.Point(211, 46);
            this.txtROTargetPriceDiff.MaxLength = 10;
            this.txtROTargetPriceDiff.Name = "txtROTargetPriceDiff";
            this.txtROTargetPriceDiff.Size = new System.Drawing.Size(160, 21);
            this.txtROTargetPriceDiff.TabIndex = 1;
            this.txtROTargetPriceDiff.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtROTargetPriceDiff.TextChanged += new System.EventHandler(this.txtROTargetPriceDiff_TextChanged);
            this.txtROTargetPriceDiff.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtROTargetPriceDiff_KeyPress);
            this.txtROTargetPriceDiff.Enter += new System.EventHandler(this.txtROTargetPriceDiff_Enter);
            // 
            // txtROFactorOfLeg2
            // 
            this.txtROFactorOfLeg2.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.txtROFactorOfLeg2.Location = new System.Drawing.Point(211, 100);
            this.txtROFactorOfLeg2.MaxLength = 10;
            this.txtROFactorOfLeg2.Name = "txtROFactorOfLeg2";
            this.txtROFactorOfLeg2.Size = new System.Drawing.Size(160, 21);
            this.txtROFactorOfLeg2.TabIndex = 3;
            this.txtROFactorOfLeg2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtROFactorOfLeg2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtROFactorOfLeg2_KeyPress);
            this.txtROFactorOfLeg2.Enter += new System.EventHandler(this.txtROFactorOfLeg2_Enter);
            // 
            // txtROMinTargetPriceDiff
            // 
            this.txtROMinTargetPriceDiff.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.txtROMinTargetPriceDiff.Location = new System.Drawing.Point(211, 73);
            this.txtROMinTargetPriceDiff.MaxLength = 10;
            this.txtROMinTargetPriceDiff.Name = "txtROMinTargetPriceDiff";
            this.txtROMinTargetPriceDiff.Size = new System.Drawing.Size(160, 21);
            this.txtROMinTargetPriceDiff.TabIndex = 2;
            this.txtROMinTargetPriceDiff.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtROMinTargetPriceDiff.TextChanged += new System.EventHandler(this.txtROMinTargetPriceDiff_TextChanged);
            this.txtROMinTargetPriceDiff.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtROMinTargetPriceDiff_KeyPress);
            this.txtROMinTargetPriceDiff.Enter += new System.EventHandler(this.txtROMinTargetPriceDiff_Enter);
            // 
            // txtROAutoAggressionMonitoringInterval
            // 
            this.txtROAutoAggressionMonitoringInterval.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.txtROAutoAggressionMonitoringInterval.Location = new System.Drawing.Point(211, 181);
            this.txtROAutoAggressionMonitoringInterval.MaxLength = 10;
            this.txtROAutoAggressionMonitoringInterval.Name = "txtROAutoAggressionMonitoringInterval";
            this.txtROAutoAggressionMonitoringInterval.Size = new System.Drawing.Size(160, 21);
            this.txtROAutoAggressionMonitoringInterval.TabIndex = 6;
            this.txtROAutoAggressionMonitoringInterval.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtROAutoAggressionMonitoringInterval.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtROAutoAggressionMonitoringInterval_KeyPress);
            this.txtROAutoAggressionMonitoringInterval.Enter += new System.EventHandler(this.txtROAutoAggressionMonitoringInterval_Enter);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label5.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label5.Location = new System.Drawing.Point(209, 265);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(58, 13);
            this.label5.TabIndex = 133;
            this.label5.Text = "Tick Size";
            // 
            // lblROMaxOrderQty
            // 
            this.lblROMaxOrderQty.AutoSize = true;
            this.lblROMaxOrderQty.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblROMaxOrderQty.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblROMaxOrderQty.Location = new System.Drawing.Point(3, 130);
            this.lblROMaxOrderQty.Name = "lblROMaxOrderQty";
            this.lblROMaxOrderQty.Size = new System.Drawing.Size(168, 13);
            this.lblROMaxOrderQty.TabIndex = 131;
            this.lblROMaxOrderQty.Text = "Max Disc. Qty (No. of Lots)*";
            // 
            // lblActionSettingType
            // 
            this.lblActionSettingType.AutoSize = true;
            this.lblActionSettingType.Enabled = false;
            this.lblActionSettingType.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.lblActionSettingType.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblActionSettingType.Location = new System.Drawing.Point(3, 292);
            this.lblActionSettingType.Name = "lblActionSettingType";
            this.lblActionSettingType.Size = new System.Drawing.Size(118, 13);
            this.lblActionSettingType.TabIndex = 128;
            this.lblActionSettingType.Text = "Action Setting Type";
            this.lblActionSettingType.Visible = false;
            // 
            // lblActionSetting
            // 
            this.lblActionSetting.AutoSize = true;
            this.lblActionSetting.Enabled = false;
            this.lblActionSetting.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.lblActionSetting.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblActionSetting.Location = new System.Drawing.Point(3, 292);
            this.lblActionSetting.Name = "lblActionSetting";
            this.lblActionSetting.Size = new System.Drawing.Size(86, 13);
            this.lblActionSetting.TabIndex = 126;
            this.lblActionSetting.Text = "Action Setting";
            this.lblActionSetting.Visible = false;
            // 
            // lblROQtyCap
            // 
            this.lblROQtyCap.AutoSize = true;
            this.lblROQtyCap.Enabled = false;
            this.lblROQtyCap.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.lblROQtyCap.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblROQtyCap.Location = new System.Drawing.Point(3, 292);
            this.lblROQtyCap.Name = "lblROQtyCap";
            this.lblROQtyCap.Size = new System.Drawing.Size(82, 13);
            this.lblROQtyCap.TabIndex = 124;
            this.lblROQtyCap.Text = "Quantity Cap";
            this.lblROQtyCap.Visible = false;
            // 
            // lblROAlgoProcess
            // 
            this.lblROAlgoProcess.AutoSize = true;
            this.lblROAlgoProcess.Enabled = false;
            this.lblROAlgoProcess.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.lblROAlgoProcess.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblROAlgoProcess.Location = new System.Drawing.Point(3, 292);
            this.lblROAlgoProcess.Name = "lblROAlgoProcess";
            this.lblROAlgoProcess.Size = new System.Drawing.Size(76, 13);
            this.lblROAlgoProcess.TabIndex = 123;
            this.lblROAlgoProcess.Text = "AlgoProcess";
            this.lblROAlgoProcess.Visible = false;
            // 
            // chkROStrictPriceDiff
            // 
            this.chkROStrictPriceDiff.AutoSize = true;
            this.chkROStrictPriceDiff.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.chkROStrictPriceDiff.Location = new System.Drawing.Point(6, 264);
            this.chkROStrictPriceDiff.Name = "chkROStrictPriceDiff";
            this.chkROStrictPriceDiff.Size = new System.Drawing.Size(155, 17);
            this.chkROStrictPriceDiff.TabIndex = 9;
            this.chkROStrictPriceDiff.Text = "Strict Price Difference ";
            this.chkROStrictPriceDiff.UseVisualStyleBackColor = true;
            // 
            // lblROTargetDiffType
            // 
            this.lblROTargetDiffType.AutoSize = true;
            this.lblROTargetDiffType.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.lblROTargetDiffType.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblROTargetDiffType.Location = new System.Drawing.Point(3, 22);
            this.lblROTargetDiffType.Name = "lblROTargetDiffType";
            this.lblROTargetDiffType.Size = new System.Drawing.Size(111, 13);
            this.lblROTargetDiffType.TabIndex = 117;
            this.lblROTargetDiffType.Text = "Target Diff Type *";
            // 
            // lblROTargetPriceDiff
            // 
            this.lblROTargetPriceDiff.AutoSize = true;
            this.lblROTargetPriceDiff.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.lblROTargetPriceDiff.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblROTargetPriceDiff.Location = new System.Drawing.Point(3, 49);
            this.lblROTargetPriceDiff.Name = "lblROTargetPriceDiff";
            this.lblROTargetPriceDiff.Size = new System.Drawing.Size(111, 13);
            this.lblROTargetPriceDiff.TabIndex = 112;
            this.lblROTargetPriceDiff.Text = "Target Price Diff *";
            // 
            // lblROFactorOfLeg2
            // 
            this.lblROFactorOfLeg2.AutoSize = true;
            this.lblROFactorOfLeg2.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.lblROFactorOfLeg2.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblROFactorOfLeg2.Location = new System.Drawing.Point(3, 103);
            this.lblROFactorOfLeg2.Name = "lblROFactorOfLeg2";
            this.lblROFactorOfLeg2.Size = new System.Drawing.Size(119, 13);
            this.lblROFactorOfLeg2.TabIndex = 111;
            this.lblROFactorOfLeg2.Text = "Factor of Leg 2 % *";
            // 
            // lblROMinTargetPriceDiff
            // 
            this.lblROMinTargetPriceDiff.AutoSize = true;
            this.lblROMinTargetPriceDiff.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.lblROMinTargetPriceDiff.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblROMinTargetPriceDiff.Location = new System.Drawing.Point(3, 76);
            this.lblROMinTargetPriceDiff.Name = "lblROMinTargetPriceDiff";
            this.lblROMinTargetPriceDiff.Size = new System.Drawing.Size(138, 13);
            this.lblROMinTargetPriceDiff.TabIndex = 108;
            this.lblROMinTargetPriceDiff.Text = "Min. Target Price Diff *";
            // 
            // lblROAggressionLevel
            // 
            this.lblROAggressionLevel.AutoSize = true;
            this.lblROAggressionLevel.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.lblROAggressionLevel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblROAggressionLevel.Location = new System.Drawing.Point(3, 157);
            this.lblROAggressionLevel.Name = "lblROAggressionLevel";
            this.lblROAggressionLevel.Size = new System.Drawing.Size(92, 13);
            this.lblROAggressionLevel.TabIndex = 107;
            this.lblROAggressionLevel.Text = "Ref Price Level";
            // 
            // lblROAutoAggressionMonitoringInterval
            // 
            this.lblROAutoAggressionMonitoringInterval.AutoSize = true;
            this.lblROAutoAggressionMonitoringInterval.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.lblROAutoAggressionMonitoringInterval.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblROAutoAggressionMonitoringInterval.Location = new System.Drawing.Point(3, 184);
            this.lblROAutoAggressionMonitoringInterval.Name = "lblROAutoAggressionMonitoringInterval";
            this.lblROAutoAggressionMonitoringInterval.Size = new System.Drawing.Size(209, 13);
            this.lblROAutoAggressionMonitoringInterval.TabIndex = 104;
            this.lblROAutoAggressionMonitoringInterval.Text = "Auto Aggression Monitor Int. (Sec) ";
            // 
            // tbSwitch
            // 
            this.tbSwitch.BackColor = System.Drawing.Color.Transparent;
            this.tbSwitch.Controls.Add(this.gbSwitchTime);
            this.tbSwitch.Controls.Add(this.gbSwitch);
            this.tbSwitch.ForeColor = System.Drawing.Color.Black;
            this.tbSwitch.Location = new System.Drawing.Point(4, 37);
            this.tbSwitch.Name = "tbSwitch";
            this.tbSwitch.Size = new System.Drawing.Size(390, 387);
            this.tbSwitch.TabIndex = 8;
            this.tbSwitch.Text = "Switch";
            // 
            // gbSwitchTime
            // 
            this.gbSwitchTime.Controls.Add(this.dtSwitchEndTime);
            this.gbSwitchTime.Controls.Add(this.dtSwitchStartTime);
            this.gbSwitchTime.Controls.Add(this.lblSwitchStartTime);
            this.gbSwitchTime.Controls.Add(this.lblSwitchEndTime);
            this.gbSwitchTime.Enabled = false;
            this.gbSwitchTime.Location = new System.Drawing.Point(6, 343);
            this.gbSwitchTime.Name = "gbSwitchTime";
            this.gbSwitchTime.Size = new System.Drawing.Size(380, 39);
            this.gbSwitchTime.TabIndex = 1;
            this.gbSwitchTime.TabStop = false;
            // 
            // dtSwitchEndTime
            // 
            this.dtSwitchEndTime.BackColorDisabled = System.Drawing.Color.Gainsboro;
            this.dtSwitchEndTime.CustomFormat = "HH:mm:ss";
            this.dtSwitchEndTime.ForeColorDisabled = System.Drawing.SystemColors.ControlText;
            this.dtSwitchEndTime.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtSwitchEndTime.Location = new System.Drawing.Point(295, 10);
            this.dtSwitchEndTime.Name = "dtSwitchEndTime";
            this.dtSwitchEndTime.ShowUpDown = true;
            this.dtSwitchEndTime.Size = new System.Drawing.Size(76, 21);
            this.dtSwitchEndTime.TabIndex = 1;
            this.dtSwitchEndTime.Enter += new System.EventHandler(this.dtSwitchEndTime_Enter);
            // 
            // dtSwitchStartTime
            // 
            this.dtSwitchStartTime.BackColorDisabled = System.Drawing.Color.Gainsboro;
            this.dtSwitchStartTime.CustomFormat = "HH:mm:ss";
            this.dtSwitchStartTime.ForeColorDisabled = System.Drawing.SystemColors.ControlText;
            this.dtSwitchStartTime.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtSwitchStartTime.Location = new System.Drawing.Point(113, 10);
            this.dtSwitchStartTime.Name = "dtSwitchStartTime";
            this.dtSwitchStartTime.ShowUpDown = true;
            this.dtSwitchStartTime.Size = new System.Drawing.Size(76, 21);
            this.dtSwitchStartTime.TabIndex = 0;
            this.dtSwitchStartTime.Enter += new System.EventHandler(this.dtSwitchStartTime_Enter);
            // 
            // lblSwitchStartTime
            // 
            this.lblSwitchStartTime.AutoSize = true;
            this.lblSwitchStartTime.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSwitchStartTime.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblSwitchStartTime.Location = new System.Drawing.Point(4, 16);
            this.lblSwitchStartTime.Name = "lblSwitchStartTime";
            this.lblSwitchStartTime.Size = new System.Drawing.Size(109, 13);
            this.lblSwitchStartTime.TabIndex = 41;
            this.lblSwitchStartTime.Text = "Start (HH:MM:SS)";
            // 
            // lblSwitchEndTime
            // 
            this.lblSwitchEndTime.AutoSize = true;
            this.lblSwitchEndTime.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSwitchEndTime.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblSwitchEndTime.Location = new System.Drawing.Point(193, 16);
            this.lblSwitchEndTime.Name = "lblSwitchEndTime";
            this.lblSwitchEndTime.Size = new System.Drawing.Size(102, 13);
            this.lblSwitchEndTime.TabIndex = 40;
            this.lblSwitchEndTime.Text = "End (HH:MM:SS)";
            // 
            // gbSwitch
            // 
            this.gbSwitch.BackColor = System.Drawing.Color.AliceBlue;
            this.gbSwitch.Controls.Add(this.textBox7);
            this.gbSwitch.Controls.Add(this.textBox8);
            this.gbSwitch.Controls.Add(this.comboBox1);
            this.gbSwitch.Controls.Add(this.lblSwitchQtyCap);
            this.gbSwitch.Controls.Add(this.lblSwitchCharges);
            this.gbSwitch.Controls.Add(this.lblSwitchAlgoStrategy);
            this.gbSwitch.Location = new System.Drawing.Point(6, 1);
            this.gbSwitch.Name = "gbSwitch";
            this.gbSwitch.Size = new System.Drawing.Size(380, 338);
            this.gbSwitch.TabIndex = 0;
            this.gbSwitch.TabStop = false;
            // 
            // textBox7
            // 
            this.textBox7.Enabled = false;
            this.textBox7.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.textBox7.Location = new System.Drawing.Point(211, 46);
            this.textBox7.MaxLength = 10;
            this.textBox7.Name = "textBox7";
            this.textBox7.Size = new System.Drawing.Size(160, 21);
            this.textBox7.TabIndex = 1;
            this.textBox7.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.textBox7.Enter += new System.EventHandler(this.textBox7_Enter);
            // 
            // textBox8
            // 
            this.textBox8.Enabled = false;
            this.textBox8.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.textBox8.Location = new System.Drawing.Point(211, 73);
            this.textBox8.MaxLength = 10;
            this.textBox8.Name = "textBox8";
            this.textBox8.Size = new System.Drawing.Size(160, 21);
            this.textBox8.TabIndex = 2;
            this.textBox8.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.textBox8.EnabledChanged += new System.EventHandler(this.textBox8_Enter);
            // 
            // comboBox1
            // 
            this.comboBox1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox1.Enabled = false;
            this.comboBox1.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.comboBox1.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.comboBox1.FormattingEnabled = true;
            this.comboBox1.Location = new System.Drawing.Point(211, 19);
            this.comboBox1.Name = "comboBox1";
            this.comboBox1.Size = new System.Drawing.Size(160, 21);
            this.comboBox1.TabIndex = 0;
            // 
            // lblSwitchQtyCap
            // 
            this.lblSwitchQtyCap.AutoSize = true;
            this.lblSwitchQtyCap.Enabled = false;
            this.lblSwitchQtyCap.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.lblSwitchQtyCap.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblSwitchQtyCap.Location = new System.Drawing.Point(3, 49);
            this.lblSwitchQtyCap.Name = "lblSwitchQtyCap";
            this.lblSwitchQtyCap.Size = new System.Drawing.Size(103, 13);
            this.lblSwitchQtyCap.TabIndex = 62;
            this.lblSwitchQtyCap.Text = "Value Cap (%) *";
            // 
            // lblSwitchCharges
            // 
            this.lblSwitchCharges.AutoSize = true;
            this.lblSwitchCharges.Enabled = false;
            this.lblSwitchCharges.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.lblSwitchCharges.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblSwitchCharges.Location = new System.Drawing.Point(3, 76);
            this.lblSwitchCharges.Name = "lblSwitchCharges";
            this.lblSwitchCharges.Size = new System.Drawing.Size(103, 13);
            this.lblSwitchCharges.TabIndex = 61;
            this.lblSwitchCharges.Text = "Charges (BPS) *";
            // 
            // lblSwitchAlgoStrategy
            // 
            this.lblSwitchAlgoStrategy.AutoSize = true;
            this.lblSwitchAlgoStrategy.Enabled = false;
            this.lblSwitchAlgoStrategy.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.lblSwitchAlgoStrategy.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblSwitchAlgoStrategy.Location = new System.Drawing.Point(3, 22);
            this.lblSwitchAlgoStrategy.Name = "lblSwitchAlgoStrategy";
            this.lblSwitchAlgoStrategy.Size = new System.Drawing.Size(85, 13);
            this.lblSwitchAlgoStrategy.TabIndex = 60;
            this.lblSwitchAlgoStrategy.Text = "Algo Strategy";
            // 

            this.AcceptButton = this.btnApply;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.AliceBlue;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(402, 456);
            this.Controls.Add(this.btnApply);
            this.Controls.Add(this.lblError);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.tbAlgoPreferences);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmAlgoPreferences";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "Algo Preferences";
            this.Load += new System.EventHandler(this.frmAlgoPreferences_Load);
            this.Activated += new System.EventHandler(this.frmAlgoPreferences_Activated);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmAlgoPreferences_FormClosed);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmAlgoPreferences_FormClosing);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.frmAlgoPreferences_MouseMove);
            this.tbMultiOrd.ResumeLayout(false);
            this.tbPrice.ResumeLayout(false);
            this.gbQty.ResumeLayout(false);
            this.gbQty.PerformLayout();
            this.gbSelection.ResumeLayout(false);
            this.gbSelection.PerformLayout();
            this.gbPriceCond.ResumeLayout(false);
            this.gbPriceCond.PerformLayout();
            this.tbPriceQty.ResumeLayout(false);
            this.gbPQSelection.ResumeLayout(false);
            this.gbPQSelection.PerformLayout();
            this.gbPQPriceCond.ResumeLayout(false);
            this.gbPQPriceCond.PerformLayout();
            this.gbPQQty.ResumeLayout(false);
            this.gbPQQty.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.tbPriceTime.ResumeLayout(false);
            this.tbPriceTime.PerformLayout();
            this.gbPTQuantityCond.ResumeLayout(false);
            this.gbPTQuantityCond.PerformLayout();
            this.gbPTTimeCond.ResumeLayout(false);
            this.gbPTTimeCond.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fpsPTToTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fpsPTFromTime)).EndInit();
            this.gbPTPriceCond.ResumeLayout(false);
            this.gbPTPriceCond.PerformLayout();
            this.gbPTPercentage.ResumeLayout(false);
            this.gbPTPercentage.PerformLayout();
            this.gbPTQuantity.ResumeLayout(false);
            this.gbPTQuantity.PerformLayout();
            this.gbPTSelection.ResumeLayout(false);
            this.gbPTSelection.PerformLayout();
            this.tbVolumeTime.ResumeLayout(false);
            this.tbVolumeTime.PerformLayout();
            this.gbPrice.ResumeLayout(false);
            this.gbPrice.PerformLayout();
            this.gbTime.ResumeLayout(false);
            this.gbTime.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fpSpread1)).EndInit();
            this.gbQuantity.ResumeLayout(false);
            this.gbQuantity.PerformLayout();
            this.tbPrefDfltVal.ResumeLayout(false);
            this.tbPrefDfltVal.PerformLayout();
            this.gboSliceEndTime.ResumeLayout(false);
            this.gboSliceEndTime.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fpSprdBSEDrvSlicetime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fpSprdBSEDrvSlicetime_Sheet1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fpSprdBSEEqSlicetime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fpSprdBSEEqSlicetime_Sheet1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fpSprdNSEDrvSlicetime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fpSprdNSEDrvSlicetime_Sheet1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fpSprdNSEEqSlicetime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fpSprdNSEEqSlicetime_Sheet1)).EndInit();
            this.tbPrefOrdEntry.ResumeLayout(false);
            this.tbPrefOrdEntry.PerformLayout();
            this.grpOrdQty.ResumeLayout(false);
            this.grpOrdQty.PerformLayout();
            this.tbPrefMktWtch.ResumeLayout(false);
            this.tbPrefMktWtch.PerformLayout();
            this.grpExchClr.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgExch)).EndInit();
            this.gbxSingleMWSelect.ResumeLayout(false);
            this.gbxSingleMWSelect.PerformLayout();
            this.grpPreview.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgMktWatch)).EndInit();
            this.grpbxGridLines.ResumeLayout(false);
            this.grpbxGridLines.PerformLayout();
            this.tbPrefHotKeys.ResumeLayout(false);
            this.tbPrefHotKeys.PerformLayout();
            this.tbPrefAppear.ResumeLayout(false);
            this.tbPrefAppear.PerformLayout();
            this.grpDisplaySettings.ResumeLayout(false);
            this.grpDisplaySettings.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pboxBackPic)).EndInit();
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            this.tbOrderInstruction.ResumeLayout(false);
            this.gbOiFilter.ResumeLayout(false);
            this.gbOiFilter.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvBlotterPreview)).EndInit();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.grpOIBlotterColumns.ResumeLayout(false);
            this.grpStatusColors.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.fpsPreferencesOIStatusHeader)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fpsPreferencesOIStatusHeader_Sheet1)).EndInit();
            this.tbBrokerage.ResumeLayout(false);
            this.tbBrokerage.PerformLayout();
            this.grpBSEDerPerc.ResumeLayout(false);
            this.grpBSEDerPerc.PerformLayout();
            this.grpNSEDerPerc.ResumeLayout(false);
            this.grpNSEDerPerc.PerformLayout();
            this.grpBSEEquity.ResumeLayout(false);
            this.grpBSEEquity.PerformLayout();
            this.grpNSEEquity.ResumeLayout(false);
            this.grpNSEEquity.PerformLayout();
            this.tbBroadCast.ResumeLayout(false);
            this.tbBroadCast.PerformLayout();
            this.tbAlgoPreferences.ResumeLayout(false);
            this.tbGeneral.ResumeLayout(false);
            this.gbGeneral.ResumeLayout(false);
            this.gbGeneral.PerformLayout();
            this.gbTickSize.ResumeLayout(false);
            this.gbTickSize.PerformLayout();
            this.gbAlgoBlotter.ResumeLayout(false);
            this.gbAlgoBlotter.PerformLayout();
            this.tbPOV.ResumeLayout(false);
            this.gbPOVTime.ResumeLayout(false);
            this.gbPOVTime.PerformLayout();
            this.gbPOV.ResumeLayout(false);
            this.gbPOV.PerformLayout();
            this.tbTWAP.ResumeLayout(false);
            this.gbTWAPTime.ResumeLayout(false);
            this.gbTWAPTime.PerformLayout();
            this.gbTWAP.ResumeLayout(false);
            this.gbTWAP.PerformLayout();
            this.tbVWAP.ResumeLayout(false);
            this.gbVWAPTime.ResumeLayout(false);
            this.gbVWAPTime.PerformLayout();
            this.gbVWAP.ResumeLayout(false);
            this.gbVWAP.PerformLayout();
            this.tbIceberg.ResumeLayout(false);
            this.gbIcebergTime.ResumeLayout(false);
            this.gbIcebergTime.PerformLayout();
            this.gbIceberg.ResumeLayout(false);
            this.gbIceberg.PerformLayout();
            this.tbCashArb.ResumeLayout(false);
            this.gbCATime.ResumeLayout(false);
            this.gbCATime.PerformLayout();
            this.gbFutCash.ResumeLayout(false);
            this.gbFutCash.PerformLayout();
            this.tbRollover.ResumeLayout(false);
            this.gbROTime.ResumeLayout(false);
            this.gbROTime.PerformLayout();
            this.gbRollover.ResumeLayout(false);
            this.gbRollover.PerformLayout();
            this.tbSwitch.ResumeLayout(false);
            this.gbSwitchTime.ResumeLayout(false);
            this.gbSwitchTime.PerformLayout();
            this.gbSwitch.ResumeLayout(false);
            this.gbSwitch.PerformLayout();
            this.ResumeLayout(false);

        }
    }
}
