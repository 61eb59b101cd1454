using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using FarPoint.Win.Spread.CellType;
using System.Resources;
using TraderWorkstation.Resources;

namespace EvtaNo.BNCSUI
{
    public partial class frmAlgoPreferences : Form
    {
        /// <summary>
        /// Lays out the hot key, appearance, general, order instruction and brokerage tabs.
        /// </summary>
        private void InitializeComponentPart4()
        {
            FarPoint.Win.Spread.CellType.ColorPickerCellType colorPickerCellType1 = new FarPoint.Win.Spread.CellType.ColorPickerCellType();
            this.tbPrefHotKeys.Controls.Add(this.lblSnapQuote);
            this.tbPrefHotKeys.Controls.Add(this.txtNetPos);
            this.tbPrefHotKeys.Controls.Add(this.txtMBO);
            this.tbPrefHotKeys.Controls.Add(this.txtMktWtch);
            this.tbPrefHotKeys.Controls.Add(this.txtBulkPending);
            this.tbPrefHotKeys.Controls.Add(this.txtMBPSummary);
            this.tbPrefHotKeys.Controls.Add(this.txtPrvTrd);
            this.tbPrefHotKeys.Controls.Add(this.txtActLog);
            this.tbPrefHotKeys.Controls.Add(this.txtMBP);
            this.tbPrefHotKeys.Controls.Add(this.txtMI);
            this.tbPrefHotKeys.Controls.Add(this.txtPending);
            this.tbPrefHotKeys.Controls.Add(this.txtSell);
            this.tbPrefHotKeys.Controls.Add(this.txtBuy);
            this.tbPrefHotKeys.Controls.Add(this.lblNetPos);
            this.tbPrefHotKeys.Controls.Add(this.lblMBO);
            this.tbPrefHotKeys.Controls.Add(this.lblMktWtch);
            this.tbPrefHotKeys.Controls.Add(this.lblBulkPending);
            this.tbPrefHotKeys.Controls.Add(this.lblMBPSummary);
            this.tbPrefHotKeys.Controls.Add(this.lblPrvTrd);
            this.tbPrefHotKeys.Controls.Add(this.lblActLog);
            this.tbPrefHotKeys.Controls.Add(this.lblMBP);
            this.tbPrefHotKeys.Controls.Add(this.lblMI);
            this.tbPrefHotKeys.Controls.Add(this.lblPending);
            this.tbPrefHotKeys.Controls.Add(this.lblSell);
            this.tbPrefHotKeys.Controls.Add(this.lblBuy);
            this.tbPrefHotKeys.ForeColor = System.Drawing.Color.Black;
            this.tbPrefHotKeys.Location = new System.Drawing.Point(4, 19);
            this.tbPrefHotKeys.Name = "tbPrefHotKeys";
            this.tbPrefHotKeys.Size = new System.Drawing.Size(681, 369);
            this.tbPrefHotKeys.TabIndex = 3;
            this.tbPrefHotKeys.Text = "Hot Keys";
            this.tbPrefHotKeys.UseVisualStyleBackColor = true;
            // 
            // txtSecDetails
            // 
            this.txtSecDetails.Location = new System.Drawing.Point(537, 152);
            this.txtSecDetails.Name = "txtSecDetails";
            this.txtSecDetails.Size = new System.Drawing.Size(44, 20);
            this.txtSecDetails.TabIndex = 74;
            // 
            // txtSysMsg
            // 
            this.txtSysMsg.Location = new System.Drawing.Point(537, 121);
            this.txtSysMsg.Name = "txtSysMsg";
            this.txtSysMsg.Size = new System.Drawing.Size(44, 20);
            this.txtSysMsg.TabIndex = 73;
            // 
            // txtSnapQuote
            // 
            this.txtSnapQuote.Location = new System.Drawing.Point(537, 86);
            this.txtSnapQuote.Name = "txtSnapQuote";
            this.txtSnapQuote.Size = new System.Drawing.Size(44, 20);
            this.txtSnapQuote.TabIndex = 72;
            // 
            // lblSecDet
            // 
            this.lblSecDet.AutoSize = true;
            this.lblSecDet.Location = new System.Drawing.Point(478, 155);
            this.lblSecDet.Name = "lblSecDet";
            this.lblSecDet.Size = new System.Drawing.Size(46, 13);
            this.lblSecDet.TabIndex = 71;
            this.lblSecDet.Text = "Sec Det";
            // 
            // lblSysMsg
            // 
            this.lblSysMsg.AutoSize = true;
            this.lblSysMsg.Location = new System.Drawing.Point(477, 128);
            this.lblSysMsg.Name = "lblSysMsg";
            this.lblSysMsg.Size = new System.Drawing.Size(47, 13);
            this.lblSysMsg.TabIndex = 70;
            this.lblSysMsg.Text = "Sys Msg";
            // 
            // lblSnapQuote
            // 
            this.lblSnapQuote.AutoSize = true;
            this.lblSnapQuote.Location = new System.Drawing.Point(467, 89);
            this.lblSnapQuote.Name = "lblSnapQuote";
            this.lblSnapQuote.Size = new System.Drawing.Size(64, 13);
            this.lblSnapQuote.TabIndex = 69;
            this.lblSnapQuote.Text = "Snap Quote";
            // 
            // txtNetPos
            // 
            this.txtNetPos.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtNetPos.Location = new System.Drawing.Point(537, 271);
            this.txtNetPos.Name = "txtNetPos";
            this.txtNetPos.Size = new System.Drawing.Size(44, 21);
            this.txtNetPos.TabIndex = 10;
            this.txtNetPos.Visible = false;
            // 
            // txtMBO
            // 
            this.txtMBO.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtMBO.Location = new System.Drawing.Point(537, 190);
            this.txtMBO.Name = "txtMBO";
            this.txtMBO.Size = new System.Drawing.Size(44, 21);
            this.txtMBO.TabIndex = 6;
            this.txtMBO.Visible = false;
            // 
            // txtMktWtch
            // 
            this.txtMktWtch.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtMktWtch.Location = new System.Drawing.Point(278, 128);
            this.txtMktWtch.Name = "txtMktWtch";
            this.txtMktWtch.Size = new System.Drawing.Size(44, 21);
            this.txtMktWtch.TabIndex = 4;
            // 
            // txtBulkPending
            // 
            this.txtBulkPending.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtBulkPending.Location = new System.Drawing.Point(537, 244);
            this.txtBulkPending.Name = "txtBulkPending";
            this.txtBulkPending.Size = new System.Drawing.Size(44, 21);
            this.txtBulkPending.TabIndex = 3;
            this.txtBulkPending.Visible = false;
            // 
            // txtMBPSummary
            // 
            this.txtMBPSummary.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtMBPSummary.Location = new System.Drawing.Point(537, 217);
            this.txtMBPSummary.Name = "txtMBPSummary";
            this.txtMBPSummary.Size = new System.Drawing.Size(44, 21);
            this.txtMBPSummary.TabIndex = 11;
            this.txtMBPSummary.Visible = false;
            // 
            // txtPrvTrd
            // 
            this.txtPrvTrd.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtPrvTrd.Location = new System.Drawing.Point(278, 266);
            this.txtPrvTrd.Name = "txtPrvTrd";
            this.txtPrvTrd.Size = new System.Drawing.Size(44, 21);
            this.txtPrvTrd.TabIndex = 8;
            // 
            // txtActLog
            // 
            this.txtActLog.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtActLog.Location = new System.Drawing.Point(278, 310);
            this.txtActLog.Name = "txtActLog";
            this.txtActLog.Size = new System.Drawing.Size(44, 21);
            this.txtActLog.TabIndex = 9;
            // 
            // txtMBP
            // 
            this.txtMBP.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtMBP.Location = new System.Drawing.Point(278, 172);
            this.txtMBP.Name = "txtMBP";
            this.txtMBP.Size = new System.Drawing.Size(44, 21);
            this.txtMBP.TabIndex = 5;
            // 
            // txtMI
            // 
            this.txtMI.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtMI.Location = new System.Drawing.Point(278, 217);
            this.txtMI.Name = "txtMI";
            this.txtMI.Size = new System.Drawing.Size(44, 21);
            this.txtMI.TabIndex = 7;
            // 
            // txtPending
            // 
            this.txtPending.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtPending.Location = new System.Drawing.Point(278, 86);
            this.txtPending.Name = "txtPending";
            this.txtPending.Size = new System.Drawing.Size(44, 21);
            this.txtPending.TabIndex = 2;
            // 
            // txtSell
            // 
            this.txtSell.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtSell.Location = new System.Drawing.Point(278, 46);
            this.txtSell.Name = "txtSell";
            this.txtSell.Size = new System.Drawing.Size(44, 21);
            this.txtSell.TabIndex = 1;
            // 
            // txtBuy
            // 
            this.txtBuy.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtBuy.Location = new System.Drawing.Point(278, 5);
            this.txtBuy.Name = "txtBuy";
            this.txtBuy.Size = new System.Drawing.Size(44, 21);
            this.txtBuy.TabIndex = 0;
            // 
            // lblNetPos
            // 
            this.lblNetPos.AutoSize = true;
            this.lblNetPos.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblNetPos.Location = new System.Drawing.Point(450, 274);
            this.lblNetPos.Name = "lblNetPos";
            this.lblNetPos.Size = new System.Drawing.Size(74, 13);
            this.lblNetPos.TabIndex = 68;
            this.lblNetPos.Text = "Net Position";
            this.lblNetPos.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblNetPos.Visible = false;
            // 
            // lblMBO
            // 
            this.lblMBO.AutoSize = true;
            this.lblMBO.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMBO.Location = new System.Drawing.Point(429, 194);
            this.lblMBO.Name = "lblMBO";
            this.lblMBO.Size = new System.Drawing.Size(102, 13);
            this.lblMBO.TabIndex = 66;
            this.lblMBO.Text = "Market By Order";
            this.lblMBO.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblMBO.Visible = false;
            // 
            // lblMktWtch
            // 
            this.lblMktWtch.AutoSize = true;
            this.lblMktWtch.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMktWtch.Location = new System.Drawing.Point(166, 131);
            this.lblMktWtch.Name = "lblMktWtch";
            this.lblMktWtch.Size = new System.Drawing.Size(106, 13);
            this.lblMktWtch.TabIndex = 64;
            this.lblMktWtch.Text = "Add/Edit Security";
            this.lblMktWtch.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblBulkPending
            // 
            this.lblBulkPending.AutoSize = true;
            this.lblBulkPending.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblBulkPending.Location = new System.Drawing.Point(412, 248);
            this.lblBulkPending.Name = "lblBulkPending";
            this.lblBulkPending.Size = new System.Drawing.Size(120, 13);
            this.lblBulkPending.TabIndex = 62;
            this.lblBulkPending.Text = "Bulk Pending Query";
            this.lblBulkPending.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblBulkPending.Visible = false;
            // 
            // lblMBPSummary
            // 
            this.lblMBPSummary.AutoSize = true;
            this.lblMBPSummary.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMBPSummary.Location = new System.Drawing.Point(376, 221);
            this.lblMBPSummary.Name = "lblMBPSummary";
            this.lblMBPSummary.Size = new System.Drawing.Size(156, 13);
            this.lblMBPSummary.TabIndex = 60;
            this.lblMBPSummary.Text = "Market by Price Summary";
            this.lblMBPSummary.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblMBPSummary.Visible = false;
            // 
            // lblPrvTrd
            // 
            this.lblPrvTrd.AutoSize = true;
            this.lblPrvTrd.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPrvTrd.Location = new System.Drawing.Point(173, 269);
            this.lblPrvTrd.Name = "lblPrvTrd";
            this.lblPrvTrd.Size = new System.Drawing.Size(99, 13);
            this.lblPrvTrd.TabIndex = 58;
            this.lblPrvTrd.Text = "Previous Trades";
            this.lblPrvTrd.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblActLog
            // 
            this.lblActLog.AutoSize = true;
            this.lblActLog.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblActLog.Location = new System.Drawing.Point(195, 313);
            this.lblActLog.Name = "lblActLog";
            this.lblActLog.Size = new System.Drawing.Size(73, 13);
            this.lblActLog.TabIndex = 56;
            this.lblActLog.Text = "Activity Log";
            this.lblActLog.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblMBP
            // 
            this.lblMBP.AutoSize = true;
            this.lblMBP.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMBP.Location = new System.Drawing.Point(173, 175);
            this.lblMBP.Name = "lblMBP";
            this.lblMBP.Size = new System.Drawing.Size(97, 13);
            this.lblMBP.TabIndex = 54;
            this.lblMBP.Text = "Market By Price";
            this.lblMBP.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblMI
            // 
            this.lblMI.AutoSize = true;
            this.lblMI.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMI.Location = new System.Drawing.Point(138, 220);
            this.lblMI.Name = "lblMI";
            this.lblMI.Size = new System.Drawing.Size(134, 13);
            this.lblMI.TabIndex = 52;
            this.lblMI.Text = "Multiple Index Enquiry";
            this.lblMI.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblPending
            // 
            this.lblPending.AutoSize = true;
            this.lblPending.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPending.Location = new System.Drawing.Point(177, 86);
            this.lblPending.Name = "lblPending";
            this.lblPending.Size = new System.Drawing.Size(91, 13);
            this.lblPending.TabIndex = 50;
            this.lblPending.Text = "Pending Query";
            this.lblPending.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblSell
            // 
            this.lblSell.AutoSize = true;
            this.lblSell.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSell.Location = new System.Drawing.Point(240, 49);
            this.lblSell.Name = "lblSell";
            this.lblSell.Size = new System.Drawing.Size(28, 13);
            this.lblSell.TabIndex = 48;
            this.lblSell.Text = "Sell";
            this.lblSell.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblBuy
            // 
            this.lblBuy.AutoSize = true;
            this.lblBuy.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblBuy.Location = new System.Drawing.Point(239, 9);
            this.lblBuy.Name = "lblBuy";
            this.lblBuy.Size = new System.Drawing.Size(29, 13);
            this.lblBuy.TabIndex = 46;
            this.lblBuy.Text = "Buy";
            this.lblBuy.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // tbPrefAppear
            // 
            this.tbPrefAppear.BackColor = System.Drawing.Color.Transparent;
            this.tbPrefAppear.Controls.Add(this.containerControl1);
            this.tbPrefAppear.Controls.Add(this.cboUIThemes);
            this.tbPrefAppear.Controls.Add(this.lblUITheme);
            this.tbPrefAppear.Controls.Add(this.btnExchTime);
            this.tbPrefAppear.Controls.Add(this.btnToolbar);
            this.tbPrefAppear.Controls.Add(this.grpDisplaySettings);
            this.tbPrefAppear.Controls.Add(this.cboDecimalPrecision);
            this.tbPrefAppear.Controls.Add(this.lblDecimalPrecision);
            this.tbPrefAppear.Controls.Add(this.txtNumberSeparator);
            this.tbPrefAppear.Controls.Add(this.textBox1);
            this.tbPrefAppear.Controls.Add(this.lblNumberSeparator);
            this.tbPrefAppear.Controls.Add(this.btnTicker);
            this.tbPrefAppear.Controls.Add(this.btnClock);
            this.tbPrefAppear.Controls.Add(this.label8);
            this.tbPrefAppear.Controls.Add(this.chkDecimal);
            this.tbPrefAppear.Controls.Add(this.chkClock);
            this.tbPrefAppear.Controls.Add(this.chkTicker);
            this.tbPrefAppear.Controls.Add(this.lblAppBackColorSet);
            this.tbPrefAppear.Controls.Add(this.lblAppBack);
            this.tbPrefAppear.Controls.Add(this.btnLoad);
            this.tbPrefAppear.Controls.Add(this.btnClear);
            this.tbPrefAppear.Controls.Add(this.pboxBackPic);
            this.tbPrefAppear.Controls.Add(this.lblBackPicture);
            this.tbPrefAppear.ForeColor = System.Drawing.Color.Black;
            this.tbPrefAppear.Location = new System.Drawing.Point(4, 19);
            this.tbPrefAppear.Name = "tbPrefAppear";
            this.tbPrefAppear.Size = new System.Drawing.Size(681, 369);
            this.tbPrefAppear.TabIndex = 4;
            this.tbPrefAppear.Text = "Appearance";
            this.tbPrefAppear.UseVisualStyleBackColor = true;
            // 
            // containerControl1
            // 
            this.containerControl1.Location = new System.Drawing.Point(186, 259);
            this.containerControl1.Name = "containerControl1";
            this.containerControl1.Size = new System.Drawing.Size(171, 110);
            this.containerControl1.TabIndex = 74;
            this.containerControl1.Text = "containerControl1";
            // 
            // cboUIThemes
            // 
            this.cboUIThemes.FormattingEnabled = true;
            this.cboUIThemes.Location = new System.Drawing.Point(449, 55);
            this.cboUIThemes.Name = "cboUIThemes";
            this.cboUIThemes.Size = new System.Drawing.Size(126, 21);
            this.cboUIThemes.TabIndex = 73;
            // 
            // lblUITheme
            // 
            this.lblUITheme.AutoSize = true;
            this.lblUITheme.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblUITheme.Location = new System.Drawing.Point(446, 32);
            this.lblUITheme.Name = "lblUITheme";
            this.lblUITheme.Size = new System.Drawing.Size(63, 13);
            this.lblUITheme.TabIndex = 72;
            this.lblUITheme.Text = "UI Theme";
            // 
            // btnExchTime
            // 
            this.btnExchTime.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnExchTime.Location = new System.Drawing.Point(249, 217);
            this.btnExchTime.Name = "btnExchTime";
            this.btnExchTime.Size = new System.Drawing.Size(164, 23);
            this.btnExchTime.TabIndex = 8;
            this.btnExchTime.Text = "Display Clock";
            this.btnExchTime.UseVisualStyleBackColor = true;
            // 
            // btnToolbar
            // 
            this.btnToolbar.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnToolbar.Location = new System.Drawing.Point(419, 187);
            this.btnToolbar.Name = "btnToolbar";
            this.btnToolbar.Size = new System.Drawing.Size(164, 23);
            this.btnToolbar.TabIndex = 7;
            this.btnToolbar.Text = "Display Toolbar";
            this.btnToolbar.UseVisualStyleBackColor = true;
            this.btnToolbar.Visible = false;
            // 
            // grpDisplaySettings
            // 
            this.grpDisplaySettings.Controls.Add(this.rdbCustom);
            this.grpDisplaySettings.Controls.Add(this.rdbRelative);
            this.grpDisplaySettings.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.grpDisplaySettings.Location = new System.Drawing.Point(15, 239);
            this.grpDisplaySettings.Name = "grpDisplaySettings";
            this.grpDisplaySettings.Size = new System.Drawing.Size(122, 67);
            this.grpDisplaySettings.TabIndex = 2;
            this.grpDisplaySettings.TabStop = false;
            this.grpDisplaySettings.Text = "Display Settings";
            // 
            // rdbCustom
            // 
            this.rdbCustom.AutoSize = true;
            this.rdbCustom.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rdbCustom.Location = new System.Drawing.Point(15, 20);
            this.rdbCustom.Name = "rdbCustom";
            this.rdbCustom.Size = new System.Drawing.Size(69, 17);
            this.rdbCustom.TabIndex = 0;
            this.rdbCustom.TabStop = true;
            this.rdbCustom.Text = "Custom";
            this.rdbCustom.UseVisualStyleBackColor = true;
            // 
            // rdbRelative
            // 
            this.rdbRelative.AutoSize = true;
            this.rdbRelative.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rdbRelative.Location = new System.Drawing.Point(15, 43);
            this.rdbRelative.Name = "rdbRelative";
            this.rdbRelative.Size = new System.Drawing.Size(71, 17);
            this.rdbRelative.TabIndex = 1;
            this.rdbRelative.TabStop = true;
            this.rdbRelative.Text = "Relative";
            this.rdbRelative.UseVisualStyleBackColor = true;
            // 
            // cboDecimalPrecision
            // 
            this.cboDecimalPrecision.FormattingEnabled = true;
            this.cboDecimalPrecision.Location = new System.Drawing.Point(532, 242);
            this.cboDecimalPrecision.Name = "cboDecimalPrecision";
            this.cboDecimalPrecision.Size = new System.Drawing.Size(51, 21);
            this.cboDecimalPrecision.TabIndex = 10;
            // 
            // lblDecimalPrecision
            // 
            this.lblDecimalPrecision.AutoSize = true;
            this.lblDecimalPrecision.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDecimalPrecision.Location = new System.Drawing.Point(424, 246);
            this.lblDecimalPrecision.Name = "lblDecimalPrecision";
            this.lblDecimalPrecision.Size = new System.Drawing.Size(108, 13);
            this.lblDecimalPrecision.TabIndex = 71;
            this.lblDecimalPrecision.Text = "Decimal Precision";
            // 
            // txtNumberSeparator
            // 
            this.txtNumberSeparator.Location = new System.Drawing.Point(539, 290);
            this.txtNumberSeparator.Name = "txtNumberSeparator";
            this.txtNumberSeparator.Size = new System.Drawing.Size(44, 20);
            this.txtNumberSeparator.TabIndex = 12;
            this.txtNumberSeparator.Visible = false;
            // 
            // textBox1
            // 
            this.textBox1.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBox1.Location = new System.Drawing.Point(539, 242);
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new System.Drawing.Size(44, 21);
            this.textBox1.TabIndex = 65;
            this.textBox1.Visible = false;
            // 
            // lblNumberSeparator
            // 
            this.lblNumberSeparator.AutoSize = true;
            this.lblNumberSeparator.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblNumberSeparator.Location = new System.Drawing.Point(425, 289);
            this.lblNumberSeparator.Name = "lblNumberSeparator";
            this.lblNumberSeparator.Size = new System.Drawing.Size(113, 13);
            this.lblNumberSeparator.TabIndex = 69;
            this.lblNumberSeparator.Text = "Number Separator";
            this.lblNumberSeparator.Visible = false;
            // 
            // btnTicker
            // 
            this.btnTicker.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnTicker.Location = new System.Drawing.Point(419, 217);
            this.btnTicker.Name = "btnTicker";
            this.btnTicker.Size = new System.Drawing.Size(164, 23);
            this.btnTicker.TabIndex = 9;
            this.btnTicker.Text = "Display Ticker";
            this.btnTicker.UseVisualStyleBackColor = true;
            // 
            // btnClock
            // 
            this.btnClock.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnClock.Location = new System.Drawing.Point(419, 150);
            this.btnClock.Name = "btnClock";
            this.btnClock.Size = new System.Drawing.Size(164, 23);
            this.btnClock.TabIndex = 6;
            this.btnClock.Text = "Display Clock";
            this.btnClock.UseVisualStyleBackColor = true;
            this.btnClock.Visible = false;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label8.Location = new System.Drawing.Point(459, 245);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(58, 13);
            this.label8.TabIndex = 68;
            this.label8.Text = "Tick Size";
            this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.label8.Visible = false;
            // 
            // chkDecimal
            // 
            this.chkDecimal.AutoSize = true;
            this.chkDecimal.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkDecimal.Location = new System.Drawing.Point(419, 267);
            this.chkDecimal.Name = "chkDecimal";
            this.chkDecimal.Size = new System.Drawing.Size(164, 17);
            this.chkDecimal.TabIndex = 11;
            this.chkDecimal.Text = "Client Decimal Precision";
            this.chkDecimal.UseVisualStyleBackColor = true;
            // 
            // chkClock
            // 
            this.chkClock.AutoSize = true;
            this.chkClock.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkClock.Location = new System.Drawing.Point(419, 133);
            this.chkClock.Name = "chkClock";
            this.chkClock.Size = new System.Drawing.Size(168, 17);
            this.chkClock.TabIndex = 5;
            this.chkClock.Text = "Launch Clock at Start Up";
            this.chkClock.UseVisualStyleBackColor = true;
            // 
            // chkTicker
            // 
            this.chkTicker.AutoSize = true;
            this.chkTicker.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkTicker.Location = new System.Drawing.Point(419, 116);
            this.chkTicker.Name = "chkTicker";
            this.chkTicker.Size = new System.Drawing.Size(171, 17);
            this.chkTicker.TabIndex = 4;
            this.chkTicker.Text = "Launch Ticker at Start Up";
            this.chkTicker.UseVisualStyleBackColor = true;
            // 
            // lblAppBackColorSet
            // 
            this.lblAppBackColorSet.BackColor = System.Drawing.Color.Gray;
            this.lblAppBackColorSet.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblAppBackColorSet.ForeColor = System.Drawing.Color.White;
            this.lblAppBackColorSet.Location = new System.Drawing.Point(282, 55);
            this.lblAppBackColorSet.Name = "lblAppBackColorSet";
            this.lblAppBackColorSet.Size = new System.Drawing.Size(138, 19);
            this.lblAppBackColorSet.TabIndex = 3;
            this.lblAppBackColorSet.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblAppBack
            // 
            this.lblAppBack.AutoSize = true;
            this.lblAppBack.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblAppBack.Location = new System.Drawing.Point(279, 32);
            this.lblAppBack.Name = "lblAppBack";
            this.lblAppBack.Size = new System.Drawing.Size(141, 13);
            this.lblAppBack.TabIndex = 54;
            this.lblAppBack.Text = "Application Background";
            this.lblAppBack.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnLoad
            // 
            this.btnLoad.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnLoad.Location = new System.Drawing.Point(20, 178);
            this.btnLoad.Name = "btnLoad";
            this.btnLoad.Size = new System.Drawing.Size(79, 23);
            this.btnLoad.TabIndex = 0;
            this.btnLoad.Text = "&Load";
            this.btnLoad.UseVisualStyleBackColor = true;
            // 
            // btnClear
            // 
            this.btnClear.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnClear.Location = new System.Drawing.Point(105, 178);
            this.btnClear.Name = "btnClear";
            this.btnClear.Size = new System.Drawing.Size(79, 23);
            this.btnClear.TabIndex = 1;
            this.btnClear.Text = "Clea&r";
            this.btnClear.UseVisualStyleBackColor = true;
            // 
            // pboxBackPic
            // 
            this.pboxBackPic.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pboxBackPic.Location = new System.Drawing.Point(15, 32);
            this.pboxBackPic.Name = "pboxBackPic";
            this.pboxBackPic.Size = new System.Drawing.Size(187, 140);
            this.pboxBackPic.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pboxBackPic.TabIndex = 48;
            this.pboxBackPic.TabStop = false;
            // 
            // lblBackPicture
            // 
            this.lblBackPicture.AutoSize = true;
            this.lblBackPicture.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblBackPicture.Location = new System.Drawing.Point(19, 12);
            this.lblBackPicture.Name = "lblBackPicture";
            this.lblBackPicture.Size = new System.Drawing.Size(118, 13);
            this.lblBackPicture.TabIndex = 47;
            this.lblBackPicture.Text = "Background Picture";
            this.lblBackPicture.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.txtRestartInterval);
            this.tabPage1.Controls.Add(this.textBox2);
            this.tabPage1.Controls.Add(this.txtOIBeepInterval);
            this.tabPage1.Controls.Add(this.cboAvgPrcCOB);
            this.tabPage1.Controls.Add(this.cboNetPosDecimal);
            this.tabPage1.Controls.Add(this.lblRestartInterval);
            this.tabPage1.Controls.Add(this.label9);
            this.tabPage1.Controls.Add(this.lblOIBeepInterval);
            this.tabPage1.Controls.Add(this.lblAvgPrc);
            this.tabPage1.Controls.Add(this.lblDecimalPrcNetPostn);
            this.tabPage1.Controls.Add(this.txtDrvTickSize);
            this.tabPage1.Controls.Add(this.lblDrvTickSize);
            this.tabPage1.Controls.Add(this.lblEqTickSize);
            this.tabPage1.Controls.Add(this.txtEqTickSize);
            this.tabPage1.Controls.Add(this.lblTick);
            this.tabPage1.Controls.Add(this.chkDrvLot);
            this.tabPage1.Controls.Add(this.chkQueries);
            this.tabPage1.Controls.Add(this.chkDispSingRowSysMg);
            this.tabPage1.Controls.Add(this.chkSimMBP);
            this.tabPage1.Controls.Add(this.chkDownloadSysMsg);
            this.tabPage1.Controls.Add(this.chkShowPopFrOIVMsg);
            this.tabPage1.Controls.Add(this.chkAutoRefOrd);
            this.tabPage1.ForeColor = System.Drawing.Color.Black;
            this.tabPage1.Location = new System.Drawing.Point(4, 19);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Size = new System.Drawing.Size(681, 369);
            this.tabPage1.TabIndex = 5;
            this.tabPage1.Text = "General";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // txtRestartInterval
            // 
            this.txtRestartInterval.Location = new System.Drawing.Point(216, 316);
            this.txtRestartInterval.Name = "txtRestartInterval";
            this.txtRestartInterval.Size = new System.Drawing.Size(52, 20);
            this.txtRestartInterval.TabIndex = 24;
            // 
            // textBox2
            // 
            this.textBox2.Location = new System.Drawing.Point(216, 290);
            this.textBox2.Name = "textBox2";
            this.textBox2.Size = new System.Drawing.Size(52, 20);
            this.textBox2.TabIndex = 23;
            this.textBox2.Visible = false;
            // 
            // txtOIBeepInterval
            // 
            this.txtOIBeepInterval.Location = new System.Drawing.Point(216, 264);
            this.txtOIBeepInterval.Name = "txtOIBeepInterval";
            this.txtOIBeepInterval.Size = new System.Drawing.Size(52, 20);
            this.txtOIBeepInterval.TabIndex = 22;
            // 
            // cboAvgPrcCOB
            // 
            this.cboAvgPrcCOB.FormattingEnabled = true;
            this.cboAvgPrcCOB.Location = new System.Drawing.Point(216, 237);
            this.cboAvgPrcCOB.Name = "cboAvgPrcCOB";
            this.cboAvgPrcCOB.Size = new System.Drawing.Size(52, 21);
            this.cboAvgPrcCOB.TabIndex = 21;
            this.cboAvgPrcCOB.Visible = false;
            // 
            // cboNetPosDecimal
            // 
            this.cboNetPosDecimal.ForeColor = System.Drawing.SystemColors.WindowText;
            this.cboNetPosDecimal.Location = new System.Drawing.Point(216, 205);
            this.cboNetPosDecimal.Name = "cboNetPosDecimal";
            this.cboNetPosDecimal.Size = new System.Drawing.Size(52, 21);
            this.cboNetPosDecimal.TabIndex = 20;
            // 
            // lblRestartInterval
            // 
            this.lblRestartInterval.AutoSize = true;
            this.lblRestartInterval.Location = new System.Drawing.Point(12, 319);
            this.lblRestartInterval.Name = "lblRestartInterval";
            this.lblRestartInterval.Size = new System.Drawing.Size(154, 13);
            this.lblRestartInterval.TabIndex = 19;
            this.lblRestartInterval.Text = "ReStart After Interval(Seconds)";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(10, 293);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(167, 13);
            this.label9.TabIndex = 18;
            this.label9.Text = "Wait Time (min)  for Hold/Release";
            this.label9.Visible = false;
            // 
            // lblOIBeepInterval
            // 
            this.lblOIBeepInterval.AutoSize = true;
            this.lblOIBeepInterval.Location = new System.Drawing.Point(8, 267);
            this.lblOIBeepInterval.Name = "lblOIBeepInterval";
            this.lblOIBeepInterval.Size = new System.Drawing.Size(199, 13);
            this.lblOIBeepInterval.TabIndex = 17;
            this.lblOIBeepInterval.Text = "Order Instruction Beep Interval(Seconds)";
            // 
            // lblAvgPrc
            // 
            this.lblAvgPrc.AutoSize = true;
            this.lblAvgPrc.Location = new System.Drawing.Point(12, 240);
            this.lblAvgPrc.Name = "lblAvgPrc";
            this.lblAvgPrc.Size = new System.Drawing.Size(152, 13);
            this.lblAvgPrc.TabIndex = 16;
            this.lblAvgPrc.Text = "Avg Price(Round/Trim) in COB";
            this.lblAvgPrc.Visible = false;
            // 
            // lblDecimalPrcNetPostn
            // 
            this.lblDecimalPrcNetPostn.AutoSize = true;
            this.lblDecimalPrcNetPostn.Location = new System.Drawing.Point(10, 208);
            this.lblDecimalPrcNetPostn.Name = "lblDecimalPrcNetPostn";
            this.lblDecimalPrcNetPostn.Size = new System.Drawing.Size(202, 13);
            this.lblDecimalPrcNetPostn.TabIndex = 15;
            this.lblDecimalPrcNetPostn.Text = "Decimal Precision in Net Position Screen ";
            // 
            // txtDrvTickSize
            // 
            this.txtDrvTickSize.Location = new System.Drawing.Point(274, 169);
            this.txtDrvTickSize.Name = "txtDrvTickSize";
            this.txtDrvTickSize.Size = new System.Drawing.Size(69, 20);
            this.txtDrvTickSize.TabIndex = 14;
            // 
            // lblDrvTickSize
            // 
            this.lblDrvTickSize.AutoSize = true;
            this.lblDrvTickSize.Location = new System.Drawing.Point(213, 172);
            this.lblDrvTickSize.Name = "lblDrvTickSize";
            this.lblDrvTickSize.Size = new System.Drawing.Size(55, 13);
            this.lblDrvTickSize.TabIndex = 13;
            this.lblDrvTickSize.Text = "Derivative";
            // 
            // lblEqTickSize
            // 
            this.lblEqTickSize.AutoSize = true;
            this.lblEqTickSize.Location = new System.Drawing.Point(89, 172);
            this.lblEqTickSize.Name = "lblEqTickSize";
            this.lblEqTickSize.Size = new System.Drawing.Size(36, 13);
            this.lblEqTickSize.TabIndex = 12;
            this.lblEqTickSize.Text = "Equity";
            // 
            // txtEqTickSize
            // 
            this.txtEqTickSize.Location = new System.Drawing.Point(141, 169);
            this.txtEqTickSize.Name = "txtEqTickSize";
            this.txtEqTickSize.Size = new System.Drawing.Size(66, 20);
            this.txtEqTickSize.TabIndex = 11;
            // 
            // lblTick
            // 
            this.lblTick.AutoSize = true;
            this.lblTick.Location = new System.Drawing.Point(10, 172);
            this.lblTick.Name = "lblTick";
            this.lblTick.Size = new System.Drawing.Size(79, 13);
            this.lblTick.TabIndex = 10;
            this.lblTick.Text = "Tick Size (Rs) :";
            // 
            // chkDrvLot
            // 
            this.chkDrvLot.AutoSize = true;
            this.chkDrvLot.Location = new System.Drawing.Point(10, 131);
            this.chkDrvLot.Name = "chkDrvLot";
            this.chkDrvLot.Size = new System.Drawing.Size(178, 17);
            this.chkDrvLot.TabIndex = 9;
            this.chkDrvLot.Text = "Enable Drv OI Creation With Lot";
            this.chkDrvLot.UseVisualStyleBackColor = true;
            // 
            // chkQueries
            // 
            this.chkQueries.AutoSize = true;
            this.chkQueries.Location = new System.Drawing.Point(10, 108);
            this.chkQueries.Name = "chkQueries";
            this.chkQueries.Size = new System.Drawing.Size(131, 17);
            this.chkQueries.TabIndex = 8;
            this.chkQueries.Text = "Queries -  Like Search";
            this.chkQueries.UseVisualStyleBackColor = true;
            // 
            // chkDispSingRowSysMg
            // 
            this.chkDispSingRowSysMg.AutoSize = true;
            this.chkDispSingRowSysMg.Location = new System.Drawing.Point(10, 85);
            this.chkDispSingRowSysMg.Name = "chkDispSingRowSysMg";
            this.chkDispSingRowSysMg.Size = new System.Drawing.Size(211, 17);
            this.chkDispSingRowSysMg.TabIndex = 7;
            this.chkDispSingRowSysMg.Text = "Display Single row in System Messages";
            this.chkDispSingRowSysMg.UseVisualStyleBackColor = true;
            // 
            // chkSimMBP
            // 
            this.chkSimMBP.AutoSize = true;
            this.chkSimMBP.Location = new System.Drawing.Point(10, 62);
            this.chkSimMBP.Name = "chkSimMBP";
            this.chkSimMBP.Size = new System.Drawing.Size(115, 17);
            this.chkSimMBP.TabIndex = 6;
            this.chkSimMBP.Text = "Simultaneous MBP";
            this.chkSimMBP.UseVisualStyleBackColor = true;
            // 
            // chkDownloadSysMsg
            // 
            this.chkDownloadSysMsg.AutoSize = true;
            this.chkDownloadSysMsg.Location = new System.Drawing.Point(385, 16);
            this.chkDownloadSysMsg.Name = "chkDownloadSysMsg";
            this.chkDownloadSysMsg.Size = new System.Drawing.Size(213, 17);
            this.chkDownloadSysMsg.TabIndex = 5;
            this.chkDownloadSysMsg.Text = "Download System Messages on Log on";
            this.chkDownloadSysMsg.UseVisualStyleBackColor = true;
            this.chkDownloadSysMsg.Visible = false;
            // 
            // chkShowPopFrOIVMsg
            // 
            this.chkShowPopFrOIVMsg.AutoSize = true;
            this.chkShowPopFrOIVMsg.Location = new System.Drawing.Point(10, 39);
            this.chkShowPopFrOIVMsg.Name = "chkShowPopFrOIVMsg";
            this.chkShowPopFrOIVMsg.Size = new System.Drawing.Size(151, 17);
            this.chkShowPopFrOIVMsg.TabIndex = 4;
            this.chkShowPopFrOIVMsg.Text = "Show Pop-Up for OIV Msg";
            this.chkShowPopFrOIVMsg.UseVisualStyleBackColor = true;
            // 
            // chkAutoRefOrd
            // 
            this.chkAutoRefOrd.AutoSize = true;
            this.chkAutoRefOrd.Location = new System.Drawing.Point(10, 16);
            this.chkAutoRefOrd.Name = "chkAutoRefOrd";
            this.chkAutoRefOrd.Size = new System.Drawing.Size(129, 17);
            this.chkAutoRefOrd.TabIndex = 3;
            this.chkAutoRefOrd.Text = "Auto Refresh Ord/Trd";
            this.chkAutoRefOrd.UseVisualStyleBackColor = true;
            // 
            // tbOrderInstruction
            // 
            this.tbOrderInstruction.Controls.Add(this.gbOiFilter);
            this.tbOrderInstruction.Controls.Add(this.btnSaveBlotterDefault);
            this.tbOrderInstruction.Controls.Add(this.btnLoadBlotterDefault);
            this.tbOrderInstruction.Controls.Add(this.groupBox2);
            this.tbOrderInstruction.Controls.Add(this.grpOIBlotterColumns);
            this.tbOrderInstruction.Controls.Add(this.grpStatusColors);
            this.tbOrderInstruction.ForeColor = System.Drawing.Color.Black;
            this.tbOrderInstruction.Location = new System.Drawing.Point(4, 19);
            this.tbOrderInstruction.Name = "tbOrderInstruction";
            this.tbOrderInstruction.Padding = new System.Windows.Forms.Padding(3);
            this.tbOrderInstruction.Size = new System.Drawing.Size(681, 369);
            this.tbOrderInstruction.TabIndex = 6;
            this.tbOrderInstruction.Text = "Order Instruction";
            this.tbOrderInstruction.UseVisualStyleBackColor = true;
            // 
            // gbOiFilter
            // 
            this.gbOiFilter.Controls.Add(this.chkOIFilter);
            this.gbOiFilter.Location = new System.Drawing.Point(517, 254);
            this.gbOiFilter.Name = "gbOiFilter";
            this.gbOiFilter.Size = new System.Drawing.Size(139, 52);
            this.gbOiFilter.TabIndex = 18;
            this.gbOiFilter.TabStop = false;
            this.gbOiFilter.Text = "OI Filter";
            // 
            // chkOIFilter
            // 
            this.chkOIFilter.AutoSize = true;
            this.chkOIFilter.BackColorDisabled = System.Drawing.Color.Gainsboro;
            this.chkOIFilter.ForeColorDisabled = System.Drawing.SystemColors.ControlText;
            this.chkOIFilter.Location = new System.Drawing.Point(11, 21);
            this.chkOIFilter.Name = "chkOIFilter";
            this.chkOIFilter.Size = new System.Drawing.Size(95, 17);
            this.chkOIFilter.TabIndex = 1;
            this.chkOIFilter.Text = "Enable Sorting";
            this.chkOIFilter.UseVisualStyleBackColor = true;
            // 
            // btnSaveBlotterDefault
            // 
            this.btnSaveBlotterDefault.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSaveBlotterDefault.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSaveBlotterDefault.Location = new System.Drawing.Point(370, 254);
            this.btnSaveBlotterDefault.Name = "btnSaveBlotterDefault";
            this.btnSaveBlotterDefault.Size = new System.Drawing.Size(138, 23);
            this.btnSaveBlotterDefault.TabIndex = 17;
            this.btnSaveBlotterDefault.Text = "Save As Default";
            this.btnSaveBlotterDefault.UseVisualStyleBackColor = true;
            // 
            // btnLoadBlotterDefault
            // 
            this.btnLoadBlotterDefault.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnLoadBlotterDefault.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnLoadBlotterDefault.Location = new System.Drawing.Point(369, 283);
            this.btnLoadBlotterDefault.Name = "btnLoadBlotterDefault";
            this.btnLoadBlotterDefault.Size = new System.Drawing.Size(139, 23);
            this.btnLoadBlotterDefault.TabIndex = 16;
            this.btnLoadBlotterDefault.Text = "Load Default Blotter";
            this.btnLoadBlotterDefault.UseVisualStyleBackColor = true;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.dgvBlotterPreview);
            this.groupBox2.Controls.Add(this.btnForeBlotter);
            this.groupBox2.Controls.Add(this.groupBox3);
            this.groupBox2.Controls.Add(this.btnFontBlotter);
            this.groupBox2.Controls.Add(this.btnBackBlotterColor);
            this.groupBox2.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox2.Location = new System.Drawing.Point(210, 6);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(386, 115);
            this.groupBox2.TabIndex = 15;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Preview";
            // 
            // dgvBlotterPreview
            // 
            this.dgvBlotterPreview.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvBlotterPreview.Location = new System.Drawing.Point(3, 16);
            this.dgvBlotterPreview.Name = "dgvBlotterPreview";
            this.dgvBlotterPreview.RowHeadersVisible = false;
            this.dgvBlotterPreview.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.dgvBlotterPreview.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvBlotterPreview.Size = new System.Drawing.Size(203, 93);
            this.dgvBlotterPreview.TabIndex = 1;
            // 
            // btnForeBlotter
            // 
            this.btnForeBlotter.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnForeBlotter.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnForeBlotter.Location = new System.Drawing.Point(211, 19);
            this.btnForeBlotter.Name = "btnForeBlotter";
            this.btnForeBlotter.Size = new System.Drawing.Size(78, 23);
            this.btnForeBlotter.TabIndex = 2;
            this.btnForeBlotter.Text = "ForeColor";
            this.btnForeBlotter.UseVisualStyleBackColor = true;
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.chkVerticalBlotter);
            this.groupBox3.Controls.Add(this.chkHorizontalBlotter);
            this.groupBox3.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox3.Location = new System.Drawing.Point(291, 16);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(89, 88);
            this.groupBox3.TabIndex = 3;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Grid Lines";
            // 
            // chkVerticalBlotter
            // 
            this.chkVerticalBlotter.AutoSize = true;
            this.chkVerticalBlotter.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkVerticalBlotter.Location = new System.Drawing.Point(4, 51);
            this.chkVerticalBlotter.Name = "chkVerticalBlotter";
            this.chkVerticalBlotter.Size = new System.Drawing.Size(69, 17);
            this.chkVerticalBlotter.TabIndex = 1;
            this.chkVerticalBlotter.Text = "Vertical";
            this.chkVerticalBlotter.UseVisualStyleBackColor = true;
            // 
            // chkHorizontalBlotter
            // 
            this.chkHorizontalBlotter.AutoSize = true;
            this.chkHorizontalBlotter.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkHorizontalBlotter.Location = new System.Drawing.Point(3, 28);
            this.chkHorizontalBlotter.Name = "chkHorizontalBlotter";
            this.chkHorizontalBlotter.Size = new System.Drawing.Size(83, 17);
            this.chkHorizontalBlotter.TabIndex = 0;
            this.chkHorizontalBlotter.Text = "Horizontal";
            this.chkHorizontalBlotter.UseVisualStyleBackColor = true;
            // 
            // btnFontBlotter
            // 
            this.btnFontBlotter.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnFontBlotter.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnFontBlotter.Location = new System.Drawing.Point(210, 77);
            this.btnFontBlotter.Name = "btnFontBlotter";
            this.btnFontBlotter.Size = new System.Drawing.Size(78, 23);
            this.btnFontBlotter.TabIndex = 6;
            this.btnFontBlotter.Text = "Font";
            this.btnFontBlotter.UseVisualStyleBackColor = true;
            // 
            // btnBackBlotterColor
            // 
            this.btnBackBlotterColor.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnBackBlotterColor.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnBackBlotterColor.Location = new System.Drawing.Point(210, 48);
            this.btnBackBlotterColor.Name = "btnBackBlotterColor";
            this.btnBackBlotterColor.Size = new System.Drawing.Size(78, 23);
            this.btnBackBlotterColor.TabIndex = 5;
            this.btnBackBlotterColor.Text = "Backcolor";
            this.btnBackBlotterColor.UseVisualStyleBackColor = true;
            // 
            // grpOIBlotterColumns
            // 
            this.grpOIBlotterColumns.Controls.Add(this.chklstBlotterColumns);
            this.grpOIBlotterColumns.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.grpOIBlotterColumns.Location = new System.Drawing.Point(213, 127);
            this.grpOIBlotterColumns.Name = "grpOIBlotterColumns";
            this.grpOIBlotterColumns.Size = new System.Drawing.Size(150, 185);
            this.grpOIBlotterColumns.TabIndex = 13;
            this.grpOIBlotterColumns.TabStop = false;
            this.grpOIBlotterColumns.Text = "Blotter Columns";
            // 
            // chklstBlotterColumns
            // 
            this.chklstBlotterColumns.FormattingEnabled = true;
            this.chklstBlotterColumns.Location = new System.Drawing.Point(6, 15);
            this.chklstBlotterColumns.Name = "chklstBlotterColumns";
            this.chklstBlotterColumns.Size = new System.Drawing.Size(132, 164);
            this.chklstBlotterColumns.TabIndex = 0;
            // 
            // grpStatusColors
            // 
            this.grpStatusColors.Controls.Add(this.fpsPreferencesOIStatusHeader);
            this.grpStatusColors.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.grpStatusColors.Location = new System.Drawing.Point(10, 6);
            this.grpStatusColors.Name = "grpStatusColors";
            this.grpStatusColors.Size = new System.Drawing.Size(194, 306);
            this.grpStatusColors.TabIndex = 8;
            this.grpStatusColors.TabStop = false;
            this.grpStatusColors.Text = "Status Colors";
            // 
            // fpsPreferencesOIStatusHeader
            // 
            this.fpsPreferencesOIStatusHeader.AccessibleDescription = "fpsPreferencesOIStatusHeader, Sheet1, Row 0, Column 0, ";
            this.fpsPreferencesOIStatusHeader.BackColor = System.Drawing.SystemColors.Control;
            this.fpsPreferencesOIStatusHeader.Location = new System.Drawing.Point(9, 17);
            this.fpsPreferencesOIStatusHeader.Name = "fpsPreferencesOIStatusHeader";
            this.fpsPreferencesOIStatusHeader.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.fpsPreferencesOIStatusHeader.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] {
            this.fpsPreferencesOIStatusHeader_Sheet1});
            this.fpsPreferencesOIStatusHeader.Size = new System.Drawing.Size(176, 283);
            this.fpsPreferencesOIStatusHeader.TabIndex = 2;
            // 
            // fpsPreferencesOIStatusHeader_Sheet1
            // 
            this.fpsPreferencesOIStatusHeader_Sheet1.Reset();
            this.fpsPreferencesOIStatusHeader_Sheet1.SheetName = "Sheet1";
            // Formulas and custom names must be loaded with R1C1 reference style
            this.fpsPreferencesOIStatusHeader_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.R1C1;
            this.fpsPreferencesOIStatusHeader_Sheet1.ColumnHeader.Cells.Get(0, 0).Value = "Style";
            this.fpsPreferencesOIStatusHeader_Sheet1.ColumnHeader.Cells.Get(0, 1).Value = "Colour";
            colorPickerCellType1.BoxWidth = -1;
            colorPickerCellType1.Style = FarPoint.Win.Spread.CellType.ColorPickerStyle.DropDown;
            colorPickerCellType1.UnknownText = TraderWorkstation.Resources.rsPelvaTec.frmAlgoSwitch_gbSwitch;
            this.fpsPreferencesOIStatusHeader_Sheet1.Columns.Get(1).CellType = colorPickerCellType1;
            this.fpsPreferencesOIStatusHeader_Sheet1.Columns.Get(1).Label = "Colour";
            this.fpsPreferencesOIStatusHeader_Sheet1.RowHeader.Columns.Default.Resizable = false;
            this.fpsPreferencesOIStatusHeader_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.A1;
            // 
            // tbBrokerage
            // 
            this.tbBrokerage.Controls.Add(this.lblProfileName);
            this.tbBrokerage.Controls.Add(this.btnSave);
            this.tbBrokerage.Controls.Add(this.btnDelete);
            this.tbBrokerage.Controls.Add(this.btnModify);
            this.tbBrokerage.Controls.Add(this.btnAdd);
            this.tbBrokerage.Controls.Add(this.cboProfileName);
            this.tbBrokerage.Controls.Add(this.grpBSEDerPerc);
            this.tbBrokerage.Controls.Add(this.grpNSEDerPerc);
            this.tbBrokerage.Controls.Add(this.grpBSEEquity);
            this.tbBrokerage.Controls.Add(this.grpNSEEquity);
            this.tbBrokerage.ForeColor = System.Drawing.Color.Black;
            this.tbBrokerage.Location = new System.Drawing.Point(4, 19);
            this.tbBrokerage.Name = "tbBrokerage";
            this.tbBrokerage.Size = new System.Drawing.Size(681, 369);
            this.tbBrokerage.TabIndex = 7;
            this.tbBrokerage.Text = "Brokerage Details";
            this.tbBrokerage.UseVisualStyleBackColor = true;
            // 
            // lblProfileName
            // 
            this.lblProfileName.AutoSize = true;
            this.lblProfileName.Location = new System.Drawing.Point(13, 232);
            this.lblProfileName.Name = "lblProfileName";
            this.lblProfileName.Size = new System.Drawing.Size(67, 13);
            this.lblProfileName.TabIndex = 9;
            this.lblProfileName.Text = "Profile Name";
            // 
            // btnSave
            // 
            this.btnSave.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSave.Location = new System.Drawing.Point(286, 249);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(56, 23);
            this.btnSave.TabIndex = 8;
            this.btnSave.Text = "&Save ";
            this.btnSave.UseVisualStyleBackColor = true;
            // 
            // btnDelete
            // 
            this.btnDelete.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnDelete.Location = new System.Drawing.Point(227, 249);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(56, 23);
            this.btnDelete.TabIndex = 7;
            this.btnDelete.Text = "D&elete";
            this.btnDelete.UseVisualStyleBackColor = true;
            // 
            // btnModify
            // 
            this.btnModify.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnModify.Location = new System.Drawing.Point(168, 249);
            this.btnModify.Name = "btnModify";
            this.btnModify.Size = new System.Drawing.Size(56, 23);
            this.btnModify.TabIndex = 6;
            this.btnModify.Text = "&Modify";
            this.btnModify.UseVisualStyleBackColor = true;
            // 
            // btnAdd
            // 
            this.btnAdd.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnAdd.Location = new System.Drawing.Point(109, 249);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(56, 23);
            this.btnAdd.TabIndex = 5;
            this.btnAdd.Text = "A&dd";
            this.btnAdd.UseVisualStyleBackColor = true;
            // 
            // cboProfileName
            // 
            this.cboProfileName.ForeColor = System.Drawing.SystemColors.WindowText;
            this.cboProfileName.FormattingEnabled = true;
            this.cboProfileName.Location = new System.Drawing.Point(10, 250);
            this.cboProfileName.Name = "cboProfileName";
            this.cboProfileName.Size = new System.Drawing.Size(93, 21);
            this.cboProfileName.TabIndex = 4;
            // 
            // grpBSEDerPerc
            // 
            this.grpBSEDerPerc.Controls.Add(this.lblBrokForBSEDrvOptSell);
            this.grpBSEDerPerc.Controls.Add(this.lblBrokForBSEDrvOptBuy);
            this.grpBSEDerPerc.Controls.Add(this.lblBrokForBSEDrvFutSell);
            this.grpBSEDerPerc.Controls.Add(this.lblBrokForBSEDrvFutBuy);
            this.grpBSEDerPerc.Controls.Add(this.txtBrokForBSEDrvOptSell);
            this.grpBSEDerPerc.Controls.Add(this.txtBrokForBSEDrvOptBuy);
            this.grpBSEDerPerc.Controls.Add(this.txtBrokForBSEDrvFutSell);
            this.grpBSEDerPerc.Controls.Add(this.txtBrokForBSEDrvFutBuy);
            this.grpBSEDerPerc.Location = new System.Drawing.Point(179, 95);
            this.grpBSEDerPerc.Name = "grpBSEDerPerc";
            this.grpBSEDerPerc.Size = new System.Drawing.Size(163, 121);
            this.grpBSEDerPerc.TabIndex = 3;
            this.grpBSEDerPerc.TabStop = false;
            this.grpBSEDerPerc.Text = "BSE Der Percentage";
            // 
            // lblBrokForBSEDrvOptSell
            // 
            this.lblBrokForBSEDrvOptSell.AutoSize = true;
            this.lblBrokForBSEDrvOptSell.Location = new System.Drawing.Point(7, 93);
            this.lblBrokForBSEDrvOptSell.Name = "lblBrokForBSEDrvOptSell";
            this.lblBrokForBSEDrvOptSell.Size = new System.Drawing.Size(73, 13);
            this.lblBrokForBSEDrvOptSell.TabIndex = 7;
            this.lblBrokForBSEDrvOptSell.Text = "Opt Sell Order";
            // 
            // lblBrokForBSEDrvOptBuy
            // 
            this.lblBrokForBSEDrvOptBuy.AutoSize = true;
            this.lblBrokForBSEDrvOptBuy.Location = new System.Drawing.Point(6, 68);
            this.lblBrokForBSEDrvOptBuy.Name = "lblBrokForBSEDrvOptBuy";
            this.lblBrokForBSEDrvOptBuy.Size = new System.Drawing.Size(74, 13);
            this.lblBrokForBSEDrvOptBuy.TabIndex = 6;
            this.lblBrokForBSEDrvOptBuy.Text = "Opt Buy Order";
            // 
            // lblBrokForBSEDrvFutSell
            // 
            this.lblBrokForBSEDrvFutSell.AutoSize = true;
            this.lblBrokForBSEDrvFutSell.Location = new System.Drawing.Point(6, 44);
            this.lblBrokForBSEDrvFutSell.Name = "lblBrokForBSEDrvFutSell";
            this.lblBrokForBSEDrvFutSell.Size = new System.Drawing.Size(71, 13);
            this.lblBrokForBSEDrvFutSell.TabIndex = 5;
            this.lblBrokForBSEDrvFutSell.Text = "Fut Sell Order";
            // 
            // lblBrokForBSEDrvFutBuy
            // 
            this.lblBrokForBSEDrvFutBuy.AutoSize = true;
            this.lblBrokForBSEDrvFutBuy.Location = new System.Drawing.Point(6, 20);
            this.lblBrokForBSEDrvFutBuy.Name = "lblBrokForBSEDrvFutBuy";
            this.lblBrokForBSEDrvFutBuy.Size = new System.Drawing.Size(72, 13);
            this.lblBrokForBSEDrvFutBuy.TabIndex = 4;
            this.lblBrokForBSEDrvFutBuy.Text = "Fut Buy Order";
            // 
            // txtBrokForBSEDrvOptSell
            // 
            this.txtBrokForBSEDrvOptSell.Location = new System.Drawing.Point(100, 90);
            this.txtBrokForBSEDrvOptSell.Name = "txtBrokForBSEDrvOptSell";
            this.txtBrokForBSEDrvOptSell.Size = new System.Drawing.Size(54, 20);
            this.txtBrokForBSEDrvOptSell.TabIndex = 3;
            // 
            // txtBrokForBSEDrvOptBuy
            // 
            this.txtBrokForBSEDrvOptBuy.Location = new System.Drawing.Point(100, 65);
            this.txtBrokForBSEDrvOptBuy.Name = "txtBrokForBSEDrvOptBuy";
            this.txtBrokForBSEDrvOptBuy.Size = new System.Drawing.Size(54, 20);
            this.txtBrokForBSEDrvOptBuy.TabIndex = 2;
            // 
            // txtBrokForBSEDrvFutSell
            // 
            this.txtBrokForBSEDrvFutSell.Location = new System.Drawing.Point(100, 40);
            this.txtBrokForBSEDrvFutSell.Name = "txtBrokForBSEDrvFutSell";
            this.txtBrokForBSEDrvFutSell.Size = new System.Drawing.Size(54, 20);
            this.txtBrokForBSEDrvFutSell.TabIndex = 1;
            // 
            // txtBrokForBSEDrvFutBuy
            // 
            this.txtBrokForBSEDrvFutBuy.Location = new System.Drawing.Point(100, 16);
            this.txtBrokForBSEDrvFutBuy.Name = "txtBrokForBSEDrvFutBuy";
            this.txtBrokForBSEDrvFutBuy.Size = new System.Drawing.Size(54, 20);
            this.txtBrokForBSEDrvFutBuy.TabIndex = 0;
            // 
            // grpNSEDerPerc
            // 
            this.grpNSEDerPerc.Controls.Add(this.lblBrokForDrvOptSell);
            this.grpNSEDerPerc.Controls.Add(this.lblBrokForDrvOptBuy);
            this.grpNSEDerPerc.Controls.Add(this.lblBrokForDrvFutSell);
            this.grpNSEDerPerc.Controls.Add(this.lblBrokForDrvFutBuy);
            this.grpNSEDerPerc.Controls.Add(this.txtBrokForDrvOptSell);
            this.grpNSEDerPerc.Controls.Add(this.txtBrokForDrvOptBuy);
            this.grpNSEDerPerc.Controls.Add(this.txtBrokForDrvFutSell);
            this.grpNSEDerPerc.Controls.Add(this.txtBrokForDrvFutBuy);
            this.grpNSEDerPerc.Location = new System.Drawing.Point(10, 95);
            this.grpNSEDerPerc.Name = "grpNSEDerPerc";
            this.grpNSEDerPerc.Size = new System.Drawing.Size(163, 121);
            this.grpNSEDerPerc.TabIndex = 2;
            this.grpNSEDerPerc.TabStop = false;
            this.grpNSEDerPerc.Text = "NSE Der Percentage";
            // 
            // lblBrokForDrvOptSell
            // 
            this.lblBrokForDrvOptSell.AutoSize = true;
            this.lblBrokForDrvOptSell.Location = new System.Drawing.Point(8, 93);
            this.lblBrokForDrvOptSell.Name = "lblBrokForDrvOptSell";
            this.lblBrokForDrvOptSell.Size = new System.Drawing.Size(73, 13);
            this.lblBrokForDrvOptSell.TabIndex = 7;
            this.lblBrokForDrvOptSell.Text = "Opt Sell Order";
            // 
            // lblBrokForDrvOptBuy
            // 
            this.lblBrokForDrvOptBuy.AutoSize = true;
            this.lblBrokForDrvOptBuy.Location = new System.Drawing.Point(6, 69);
            this.lblBrokForDrvOptBuy.Name = "lblBrokForDrvOptBuy";
            this.lblBrokForDrvOptBuy.Size = new System.Drawing.Size(74, 13);
            this.lblBrokForDrvOptBuy.TabIndex = 6;
        }
    }
}
