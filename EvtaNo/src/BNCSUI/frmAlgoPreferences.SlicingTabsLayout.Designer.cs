using System.Drawing;
using System.Windows.Forms;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;

namespace EvtaNo.BNCSUI
{
    public partial class frmAlgoPreferences : Form
    {
        /// <summary>
        /// All controls must exist before this runs; it only sets their properties.
        /// </summary>
        private void InitializeComponentPart2()
        {
            this.txtPrice.ForeColorDisabled = System.Drawing.SystemColors.ControlText;
            this.txtPrice.Location = new System.Drawing.Point(124, 33);
            this.txtPrice.Name = "txtPrice";
            this.txtPrice.Size = new System.Drawing.Size(63, 20);
            this.txtPrice.TabIndex = 17;
            // 
            // txtPMKTProt
            // 
            this.txtPMKTProt.BackColorDisabled = System.Drawing.Color.Gainsboro;
            this.txtPMKTProt.ForeColorDisabled = System.Drawing.SystemColors.ControlText;
            this.txtPMKTProt.Location = new System.Drawing.Point(80, 33);
            this.txtPMKTProt.Name = "txtPMKTProt";
            this.txtPMKTProt.Size = new System.Drawing.Size(38, 20);
            this.txtPMKTProt.TabIndex = 16;
            // 
            // lblPMKTProt
            // 
            this.lblPMKTProt.AutoSize = true;
            this.lblPMKTProt.BackColor = System.Drawing.Color.Transparent;
            this.lblPMKTProt.Location = new System.Drawing.Point(80, 15);
            this.lblPMKTProt.Name = "lblPMKTProt";
            this.lblPMKTProt.Size = new System.Drawing.Size(35, 13);
            this.lblPMKTProt.TabIndex = 99;
            this.lblPMKTProt.Text = "MProt";
            // 
            // cboPrice
            // 
            this.cboPrice.BackColorDisabled = System.Drawing.Color.Gainsboro;
            this.cboPrice.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboPrice.ForeColorDisabled = System.Drawing.SystemColors.ControlText;
            this.cboPrice.FormattingEnabled = true;
            this.cboPrice.Location = new System.Drawing.Point(6, 33);
            this.cboPrice.Name = "cboPrice";
            this.cboPrice.Size = new System.Drawing.Size(68, 21);
            this.cboPrice.TabIndex = 15;
            // 
            // lblRefPrice
            // 
            this.lblRefPrice.AutoSize = true;
            this.lblRefPrice.BackColor = System.Drawing.Color.Transparent;
            this.lblRefPrice.Location = new System.Drawing.Point(6, 15);
            this.lblRefPrice.Name = "lblRefPrice";
            this.lblRefPrice.Size = new System.Drawing.Size(51, 13);
            this.lblRefPrice.TabIndex = 98;
            this.lblRefPrice.Text = "Ref Price";
            // 
            // tbPriceQty
            // 
            this.tbPriceQty.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tbPriceQty.Controls.Add(this.gbPQSelection);
            this.tbPriceQty.Controls.Add(this.gbPQQty);
            this.tbPriceQty.ForeColor = System.Drawing.Color.Black;
            this.tbPriceQty.Location = new System.Drawing.Point(4, 19);
            this.tbPriceQty.Name = "tbPriceQty";
            this.tbPriceQty.Padding = new System.Windows.Forms.Padding(3);
            this.tbPriceQty.Size = new System.Drawing.Size(192, 77);
            this.tbPriceQty.TabIndex = 1;
            this.tbPriceQty.Text = "Price-Qty";
            this.tbPriceQty.UseVisualStyleBackColor = true;
            // 
            // gbPQSelection
            // 
            this.gbPQSelection.Controls.Add(this.gbPQPriceCond);
            this.gbPQSelection.Controls.Add(this.lblPQLimitPrice);
            this.gbPQSelection.Controls.Add(this.lblPQPrice);
            this.gbPQSelection.Controls.Add(this.txtPQLimitPrice);
            this.gbPQSelection.Controls.Add(this.txtPQPrice);
            this.gbPQSelection.Controls.Add(this.txtPQMKTProt);
            this.gbPQSelection.Controls.Add(this.lblPQMProt);
            this.gbPQSelection.Controls.Add(this.cboPQPrice);
            this.gbPQSelection.Controls.Add(this.lblPQRefPrice);
            this.gbPQSelection.Location = new System.Drawing.Point(6, 6);
            this.gbPQSelection.Name = "gbPQSelection";
            this.gbPQSelection.Size = new System.Drawing.Size(538, 69);
            this.gbPQSelection.TabIndex = 31;
            this.gbPQSelection.TabStop = false;
            this.gbPQSelection.Text = "Price";
            // 
            // gbPQPriceCond
            // 
            this.gbPQPriceCond.Controls.Add(this.lblPQPricePerVal);
            this.gbPQPriceCond.Controls.Add(this.txtPQPriceDec);
            this.gbPQPriceCond.Controls.Add(this.txtPQPriceInc);
            this.gbPQPriceCond.Controls.Add(this.rdbPQPriceVal);
            this.gbPQPriceCond.Controls.Add(this.rdbPQPricePercent);
            this.gbPQPriceCond.Controls.Add(this.label6);
            this.gbPQPriceCond.Controls.Add(this.label7);
            this.gbPQPriceCond.Location = new System.Drawing.Point(272, 6);
            this.gbPQPriceCond.Name = "gbPQPriceCond";
            this.gbPQPriceCond.Size = new System.Drawing.Size(260, 57);
            this.gbPQPriceCond.TabIndex = 36;
            this.gbPQPriceCond.TabStop = false;
            this.gbPQPriceCond.Text = "Inc / Dec Price";
            // 
            // lblPQPricePerVal
            // 
            this.lblPQPricePerVal.AutoSize = true;
            this.lblPQPricePerVal.BackColor = System.Drawing.Color.Transparent;
            this.lblPQPricePerVal.Location = new System.Drawing.Point(204, 27);
            this.lblPQPricePerVal.Name = "lblPQPricePerVal";
            this.lblPQPricePerVal.Size = new System.Drawing.Size(0, 13);
            this.lblPQPricePerVal.TabIndex = 9;
            // 
            // txtPQPriceDec
            // 
            this.txtPQPriceDec.BackColorDisabled = System.Drawing.Color.Gainsboro;
            this.txtPQPriceDec.ForeColorDisabled = System.Drawing.SystemColors.ControlText;
            this.txtPQPriceDec.Location = new System.Drawing.Point(138, 27);
            this.txtPQPriceDec.Name = "txtPQPriceDec";
            this.txtPQPriceDec.Size = new System.Drawing.Size(60, 20);
            this.txtPQPriceDec.TabIndex = 40;
            // 
            // txtPQPriceInc
            // 
            this.txtPQPriceInc.BackColorDisabled = System.Drawing.Color.Gainsboro;
            this.txtPQPriceInc.ForeColorDisabled = System.Drawing.SystemColors.ControlText;
            this.txtPQPriceInc.Location = new System.Drawing.Point(72, 27);
            this.txtPQPriceInc.Name = "txtPQPriceInc";
            this.txtPQPriceInc.Size = new System.Drawing.Size(60, 20);
            this.txtPQPriceInc.TabIndex = 39;
            // 
            // rdbPQPriceVal
            // 
            this.rdbPQPriceVal.AutoSize = true;
            this.rdbPQPriceVal.BackColorDisabled = System.Drawing.Color.Gainsboro;
            this.rdbPQPriceVal.ForeColorDisabled = System.Drawing.SystemColors.ControlText;
            this.rdbPQPriceVal.Location = new System.Drawing.Point(9, 31);
            this.rdbPQPriceVal.Name = "rdbPQPriceVal";
            this.rdbPQPriceVal.Size = new System.Drawing.Size(52, 17);
            this.rdbPQPriceVal.TabIndex = 38;
            this.rdbPQPriceVal.TabStop = true;
            this.rdbPQPriceVal.Text = "Value";
            this.rdbPQPriceVal.UseVisualStyleBackColor = true;
            // 
            // rdbPQPricePercent
            // 
            this.rdbPQPricePercent.AutoSize = true;
            this.rdbPQPricePercent.BackColorDisabled = System.Drawing.Color.Gainsboro;
            this.rdbPQPricePercent.ForeColorDisabled = System.Drawing.SystemColors.ControlText;
            this.rdbPQPricePercent.Location = new System.Drawing.Point(9, 14);
            this.rdbPQPricePercent.Name = "rdbPQPricePercent";
            this.rdbPQPricePercent.Size = new System.Drawing.Size(33, 17);
            this.rdbPQPricePercent.TabIndex = 37;
            this.rdbPQPricePercent.TabStop = true;
            this.rdbPQPricePercent.Text = "%";
            this.rdbPQPricePercent.UseVisualStyleBackColor = true;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.BackColor = System.Drawing.Color.Transparent;
            this.label6.Location = new System.Drawing.Point(71, 14);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(22, 13);
            this.label6.TabIndex = 112;
            this.label6.Text = "Inc";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.BackColor = System.Drawing.Color.Transparent;
            this.label7.Location = new System.Drawing.Point(135, 14);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(27, 13);
            this.label7.TabIndex = 113;
            this.label7.Text = "Dec";
            // 
            // lblPQLimitPrice
            // 
            this.lblPQLimitPrice.AutoSize = true;
            this.lblPQLimitPrice.BackColor = System.Drawing.Color.Transparent;
            this.lblPQLimitPrice.Location = new System.Drawing.Point(200, 15);
            this.lblPQLimitPrice.Name = "lblPQLimitPrice";
            this.lblPQLimitPrice.Size = new System.Drawing.Size(55, 13);
            this.lblPQLimitPrice.TabIndex = 110;
            this.lblPQLimitPrice.Text = "Limit Price";
            // 
            // lblPQPrice
            // 
            this.lblPQPrice.AutoSize = true;
            this.lblPQPrice.BackColor = System.Drawing.Color.Transparent;
            this.lblPQPrice.Location = new System.Drawing.Point(125, 15);
            this.lblPQPrice.Name = "lblPQPrice";
            this.lblPQPrice.Size = new System.Drawing.Size(31, 13);
            this.lblPQPrice.TabIndex = 109;
            this.lblPQPrice.Text = "Price";
            // 
            // txtPQLimitPrice
            // 
            this.txtPQLimitPrice.BackColorDisabled = System.Drawing.Color.Gainsboro;
            this.txtPQLimitPrice.ForeColorDisabled = System.Drawing.SystemColors.ControlText;
            this.txtPQLimitPrice.Location = new System.Drawing.Point(196, 33);
            this.txtPQLimitPrice.Name = "txtPQLimitPrice";
            this.txtPQLimitPrice.Size = new System.Drawing.Size(70, 20);
            this.txtPQLimitPrice.TabIndex = 35;
            // 
            // txtPQPrice
            // 
            this.txtPQPrice.BackColorDisabled = System.Drawing.Color.Gainsboro;
            this.txtPQPrice.ForeColorDisabled = System.Drawing.SystemColors.ControlText;
            this.txtPQPrice.Location = new System.Drawing.Point(124, 33);
            this.txtPQPrice.Name = "txtPQPrice";
            this.txtPQPrice.Size = new System.Drawing.Size(63, 20);
            this.txtPQPrice.TabIndex = 34;
            // 
            // txtPQMKTProt
            // 
            this.txtPQMKTProt.BackColorDisabled = System.Drawing.Color.Gainsboro;
            this.txtPQMKTProt.ForeColorDisabled = System.Drawing.SystemColors.ControlText;
            this.txtPQMKTProt.Location = new System.Drawing.Point(80, 33);
            this.txtPQMKTProt.Name = "txtPQMKTProt";
            this.txtPQMKTProt.Size = new System.Drawing.Size(38, 20);
            this.txtPQMKTProt.TabIndex = 33;
            // 
            // lblPQMProt
            // 
            this.lblPQMProt.AutoSize = true;
            this.lblPQMProt.BackColor = System.Drawing.Color.Transparent;
            this.lblPQMProt.Location = new System.Drawing.Point(80, 15);
            this.lblPQMProt.Name = "lblPQMProt";
            this.lblPQMProt.Size = new System.Drawing.Size(35, 13);
            this.lblPQMProt.TabIndex = 108;
            this.lblPQMProt.Text = "MProt";
            // 
            // cboPQPrice
            // 
            this.cboPQPrice.BackColorDisabled = System.Drawing.Color.Gainsboro;
            this.cboPQPrice.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboPQPrice.ForeColorDisabled = System.Drawing.SystemColors.ControlText;
            this.cboPQPrice.FormattingEnabled = true;
            this.cboPQPrice.Location = new System.Drawing.Point(6, 33);
            this.cboPQPrice.Name = "cboPQPrice";
            this.cboPQPrice.Size = new System.Drawing.Size(68, 21);
            this.cboPQPrice.TabIndex = 32;
            // 
            // lblPQRefPrice
            // 
            this.lblPQRefPrice.AutoSize = true;
            this.lblPQRefPrice.BackColor = System.Drawing.Color.Transparent;
            this.lblPQRefPrice.Location = new System.Drawing.Point(6, 15);
            this.lblPQRefPrice.Name = "lblPQRefPrice";
            this.lblPQRefPrice.Size = new System.Drawing.Size(51, 13);
            this.lblPQRefPrice.TabIndex = 107;
            this.lblPQRefPrice.Text = "Ref Price";
            // 
            // gbPQQty
            // 
            this.gbPQQty.Controls.Add(this.lblPQNoOfOrders);
            this.gbPQQty.Controls.Add(this.groupBox1);
            this.gbPQQty.Controls.Add(this.txtPQNoOfOrders);
            this.gbPQQty.Controls.Add(this.txtPQQtyPer);
            this.gbPQQty.Controls.Add(this.txtPQOrdQty);
            this.gbPQQty.Controls.Add(this.rdbPQOutOrdPerc);
            this.gbPQQty.Controls.Add(this.rdbPQOrdQty);
            this.gbPQQty.Location = new System.Drawing.Point(9, 81);
            this.gbPQQty.Name = "gbPQQty";
            this.gbPQQty.Size = new System.Drawing.Size(535, 74);
            this.gbPQQty.TabIndex = 41;
            this.gbPQQty.TabStop = false;
            this.gbPQQty.Text = "Quantity";
            // 
            // lblPQNoOfOrders
            // 
            this.lblPQNoOfOrders.AutoSize = true;
            this.lblPQNoOfOrders.BackColor = System.Drawing.Color.Transparent;
            this.lblPQNoOfOrders.Location = new System.Drawing.Point(456, 20);
            this.lblPQNoOfOrders.Name = "lblPQNoOfOrders";
            this.lblPQNoOfOrders.Size = new System.Drawing.Size(62, 13);
            this.lblPQNoOfOrders.TabIndex = 119;
            this.lblPQNoOfOrders.Text = "No of Order";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.lblPQPerVal);
            this.groupBox1.Controls.Add(this.txtPQDec);
            this.groupBox1.Controls.Add(this.txtPQInc);
            this.groupBox1.Controls.Add(this.rdbPQVal);
            this.groupBox1.Controls.Add(this.rdbPQPercent);
            this.groupBox1.Controls.Add(this.label13);
            this.groupBox1.Controls.Add(this.label14);
            this.groupBox1.Location = new System.Drawing.Point(190, 9);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(260, 57);
            this.groupBox1.TabIndex = 46;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Inc / Dec Price";
            // 
            // lblPQPerVal
            // 
            this.lblPQPerVal.AutoSize = true;
            this.lblPQPerVal.BackColor = System.Drawing.Color.Transparent;
            this.lblPQPerVal.Location = new System.Drawing.Point(204, 27);
            this.lblPQPerVal.Name = "lblPQPerVal";
            this.lblPQPerVal.Size = new System.Drawing.Size(22, 13);
            this.lblPQPerVal.TabIndex = 51;
            this.lblPQPerVal.Text = "Inc";
            // 
            // txtPQDec
            // 
            this.txtPQDec.BackColorDisabled = System.Drawing.Color.Gainsboro;
            this.txtPQDec.ForeColorDisabled = System.Drawing.SystemColors.ControlText;
            this.txtPQDec.Location = new System.Drawing.Point(138, 27);
            this.txtPQDec.Name = "txtPQDec";
            this.txtPQDec.Size = new System.Drawing.Size(60, 20);
            this.txtPQDec.TabIndex = 50;
            // 
            // txtPQInc
            // 
            this.txtPQInc.BackColorDisabled = System.Drawing.Color.Gainsboro;
            this.txtPQInc.ForeColorDisabled = System.Drawing.SystemColors.ControlText;
            this.txtPQInc.Location = new System.Drawing.Point(72, 27);
            this.txtPQInc.Name = "txtPQInc";
            this.txtPQInc.Size = new System.Drawing.Size(60, 20);
            this.txtPQInc.TabIndex = 49;
            // 
            // rdbPQVal
            // 
            this.rdbPQVal.AutoSize = true;
            this.rdbPQVal.BackColorDisabled = System.Drawing.Color.Gainsboro;
            this.rdbPQVal.ForeColorDisabled = System.Drawing.SystemColors.ControlText;
            this.rdbPQVal.Location = new System.Drawing.Point(9, 31);
            this.rdbPQVal.Name = "rdbPQVal";
            this.rdbPQVal.Size = new System.Drawing.Size(52, 17);
            this.rdbPQVal.TabIndex = 48;
            this.rdbPQVal.TabStop = true;
            this.rdbPQVal.Text = "Value";
            this.rdbPQVal.UseVisualStyleBackColor = true;
            // 
            // rdbPQPercent
            // 
            this.rdbPQPercent.AutoSize = true;
            this.rdbPQPercent.BackColorDisabled = System.Drawing.Color.Gainsboro;
            this.rdbPQPercent.ForeColorDisabled = System.Drawing.SystemColors.ControlText;
            this.rdbPQPercent.Location = new System.Drawing.Point(9, 14);
            this.rdbPQPercent.Name = "rdbPQPercent";
            this.rdbPQPercent.Size = new System.Drawing.Size(33, 17);
            this.rdbPQPercent.TabIndex = 47;
            this.rdbPQPercent.TabStop = true;
            this.rdbPQPercent.Text = "%";
            this.rdbPQPercent.UseVisualStyleBackColor = true;
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.BackColor = System.Drawing.Color.Transparent;
            this.label13.Location = new System.Drawing.Point(71, 14);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(22, 13);
            this.label13.TabIndex = 116;
            this.label13.Text = "Inc";
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.BackColor = System.Drawing.Color.Transparent;
            this.label14.Location = new System.Drawing.Point(135, 14);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(27, 13);
            this.label14.TabIndex = 117;
            this.label14.Text = "Dec";
            // 
            // txtPQNoOfOrders
            // 
            this.txtPQNoOfOrders.BackColorDisabled = System.Drawing.Color.Gainsboro;
            this.txtPQNoOfOrders.ForeColorDisabled = System.Drawing.SystemColors.ControlText;
            this.txtPQNoOfOrders.Location = new System.Drawing.Point(456, 40);
            this.txtPQNoOfOrders.Name = "txtPQNoOfOrders";
            this.txtPQNoOfOrders.Size = new System.Drawing.Size(63, 20);
            this.txtPQNoOfOrders.TabIndex = 52;
            // 
            // txtPQQtyPer
            // 
            this.txtPQQtyPer.BackColorDisabled = System.Drawing.Color.Gainsboro;
            this.txtPQQtyPer.ForeColorDisabled = System.Drawing.SystemColors.ControlText;
            this.txtPQQtyPer.Location = new System.Drawing.Point(89, 43);
            this.txtPQQtyPer.Name = "txtPQQtyPer";
            this.txtPQQtyPer.Size = new System.Drawing.Size(73, 20);
            this.txtPQQtyPer.TabIndex = 45;
            // 
            // txtPQOrdQty
            // 
            this.txtPQOrdQty.BackColorDisabled = System.Drawing.Color.Gainsboro;
            this.txtPQOrdQty.ForeColorDisabled = System.Drawing.SystemColors.ControlText;
            this.txtPQOrdQty.Location = new System.Drawing.Point(6, 43);
            this.txtPQOrdQty.Name = "txtPQOrdQty";
            this.txtPQOrdQty.Size = new System.Drawing.Size(76, 20);
            this.txtPQOrdQty.TabIndex = 44;
            // 
            // rdbPQOutOrdPerc
            // 
            this.rdbPQOutOrdPerc.AutoSize = true;
            this.rdbPQOutOrdPerc.BackColorDisabled = System.Drawing.Color.Gainsboro;
            this.rdbPQOutOrdPerc.ForeColorDisabled = System.Drawing.SystemColors.ControlText;
            this.rdbPQOutOrdPerc.Location = new System.Drawing.Point(89, 20);
            this.rdbPQOutOrdPerc.Name = "rdbPQOutOrdPerc";
            this.rdbPQOutOrdPerc.Size = new System.Drawing.Size(78, 17);
            this.rdbPQOutOrdPerc.TabIndex = 43;
            this.rdbPQOutOrdPerc.TabStop = true;
            this.rdbPQOutOrdPerc.Text = "Out Qty (%)";
            this.rdbPQOutOrdPerc.UseVisualStyleBackColor = true;
            // 
            // rdbPQOrdQty
            // 
            this.rdbPQOrdQty.AutoSize = true;
            this.rdbPQOrdQty.BackColorDisabled = System.Drawing.Color.Gainsboro;
            this.rdbPQOrdQty.ForeColorDisabled = System.Drawing.SystemColors.ControlText;
            this.rdbPQOrdQty.Location = new System.Drawing.Point(6, 20);
            this.rdbPQOrdQty.Name = "rdbPQOrdQty";
            this.rdbPQOrdQty.Size = new System.Drawing.Size(61, 17);
            this.rdbPQOrdQty.TabIndex = 42;
            this.rdbPQOrdQty.TabStop = true;
            this.rdbPQOrdQty.Text = "Ord Qty";
            this.rdbPQOrdQty.UseVisualStyleBackColor = true;
            // 
            // tbPriceTime
            // 
            this.tbPriceTime.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tbPriceTime.Controls.Add(this.gbPTQuantityCond);
            this.tbPriceTime.Controls.Add(this.chkPTSendDirect);
            this.tbPriceTime.Controls.Add(this.chkPTAutoGen);
            this.tbPriceTime.Controls.Add(this.lblPTStrategy);
            this.tbPriceTime.Controls.Add(this.cboPTStrategy);
            this.tbPriceTime.Location = new System.Drawing.Point(0, 0);
            this.tbPriceTime.Name = "tbPriceTime";
            this.tbPriceTime.Size = new System.Drawing.Size(200, 100);
            this.tbPriceTime.TabIndex = 0;
            // 
            // gbPTQuantityCond
            // 
            this.gbPTQuantityCond.Controls.Add(this.txtPTOrdNSE);
            this.gbPTQuantityCond.Controls.Add(this.lblPTBSEQtyCond);
            this.gbPTQuantityCond.Controls.Add(this.lblPTNSEQtyCond);
            this.gbPTQuantityCond.Controls.Add(this.txtPTNoOrdBSE);
            this.gbPTQuantityCond.Controls.Add(this.txtPTPerBSE);
            this.gbPTQuantityCond.Controls.Add(this.txtPTOrdBSE);
            this.gbPTQuantityCond.Controls.Add(this.txtPTNoOrdNSE);
            this.gbPTQuantityCond.Controls.Add(this.txtPTPerNSE);
            this.gbPTQuantityCond.Controls.Add(this.rdbPTNoOrdCond);
            this.gbPTQuantityCond.Controls.Add(this.rdbPTPerQtyCond);
            this.gbPTQuantityCond.Controls.Add(this.rdbPTQtyCond);
            this.gbPTQuantityCond.Location = new System.Drawing.Point(180, 139);
            this.gbPTQuantityCond.Name = "gbPTQuantityCond";
            this.gbPTQuantityCond.Size = new System.Drawing.Size(365, 92);
            this.gbPTQuantityCond.TabIndex = 71;
            this.gbPTQuantityCond.TabStop = false;
            this.gbPTQuantityCond.Text = "Quantity";
            // 
            // txtPTOrdNSE
            // 
            this.txtPTOrdNSE.BackColorDisabled = System.Drawing.Color.Gainsboro;
            this.txtPTOrdNSE.ForeColorDisabled = System.Drawing.SystemColors.ControlText;
            this.txtPTOrdNSE.Location = new System.Drawing.Point(73, 36);
            this.txtPTOrdNSE.Name = "txtPTOrdNSE";
            this.txtPTOrdNSE.Size = new System.Drawing.Size(85, 20);
            this.txtPTOrdNSE.TabIndex = 75;
            // 
            // lblPTBSEQtyCond
            // 
            this.lblPTBSEQtyCond.AutoSize = true;
            this.lblPTBSEQtyCond.Location = new System.Drawing.Point(32, 66);
            this.lblPTBSEQtyCond.Name = "lblPTBSEQtyCond";
            this.lblPTBSEQtyCond.Size = new System.Drawing.Size(28, 13);
            this.lblPTBSEQtyCond.TabIndex = 139;
            this.lblPTBSEQtyCond.Text = "BSE";
            // 
            // lblPTNSEQtyCond
            // 
            this.lblPTNSEQtyCond.AutoSize = true;
            this.lblPTNSEQtyCond.Location = new System.Drawing.Point(32, 40);
            this.lblPTNSEQtyCond.Name = "lblPTNSEQtyCond";
            this.lblPTNSEQtyCond.Size = new System.Drawing.Size(29, 13);
            this.lblPTNSEQtyCond.TabIndex = 138;
            this.lblPTNSEQtyCond.Text = "NSE";
            // 
            // txtPTNoOrdBSE
            // 
            this.txtPTNoOrdBSE.BackColorDisabled = System.Drawing.Color.Gainsboro;
            this.txtPTNoOrdBSE.ForeColorDisabled = System.Drawing.SystemColors.ControlText;
            this.txtPTNoOrdBSE.Location = new System.Drawing.Point(267, 63);
            this.txtPTNoOrdBSE.Name = "txtPTNoOrdBSE";
            this.txtPTNoOrdBSE.Size = new System.Drawing.Size(85, 20);
            this.txtPTNoOrdBSE.TabIndex = 80;
            // 
            // txtPTPerBSE
            // 
            this.txtPTPerBSE.BackColorDisabled = System.Drawing.Color.Gainsboro;
            this.txtPTPerBSE.ForeColorDisabled = System.Drawing.SystemColors.ControlText;
            this.txtPTPerBSE.Location = new System.Drawing.Point(166, 63);
            this.txtPTPerBSE.Name = "txtPTPerBSE";
            this.txtPTPerBSE.Size = new System.Drawing.Size(85, 20);
            this.txtPTPerBSE.TabIndex = 79;
            // 
            // txtPTOrdBSE
            // 
            this.txtPTOrdBSE.BackColorDisabled = System.Drawing.Color.Gainsboro;
            this.txtPTOrdBSE.ForeColorDisabled = System.Drawing.SystemColors.ControlText;
            this.txtPTOrdBSE.Location = new System.Drawing.Point(73, 63);
            this.txtPTOrdBSE.Name = "txtPTOrdBSE";
            this.txtPTOrdBSE.Size = new System.Drawing.Size(85, 20);
            this.txtPTOrdBSE.TabIndex = 78;
            // 
            // txtPTNoOrdNSE
            // 
            this.txtPTNoOrdNSE.BackColorDisabled = System.Drawing.Color.Gainsboro;
            this.txtPTNoOrdNSE.ForeColorDisabled = System.Drawing.SystemColors.ControlText;
            this.txtPTNoOrdNSE.Location = new System.Drawing.Point(267, 36);
            this.txtPTNoOrdNSE.Name = "txtPTNoOrdNSE";
            this.txtPTNoOrdNSE.Size = new System.Drawing.Size(85, 20);
            this.txtPTNoOrdNSE.TabIndex = 77;
            // 
            // txtPTPerNSE
            // 
            this.txtPTPerNSE.BackColorDisabled = System.Drawing.Color.Gainsboro;
            this.txtPTPerNSE.ForeColorDisabled = System.Drawing.SystemColors.ControlText;
            this.txtPTPerNSE.Location = new System.Drawing.Point(166, 36);
            this.txtPTPerNSE.Name = "txtPTPerNSE";
            this.txtPTPerNSE.Size = new System.Drawing.Size(85, 20);
            this.txtPTPerNSE.TabIndex = 76;
            // 
            // rdbPTNoOrdCond
            // 
            this.rdbPTNoOrdCond.AutoSize = true;
            this.rdbPTNoOrdCond.BackColorDisabled = System.Drawing.Color.Gainsboro;
            this.rdbPTNoOrdCond.ForeColorDisabled = System.Drawing.SystemColors.ControlText;
            this.rdbPTNoOrdCond.Location = new System.Drawing.Point(267, 13);
            this.rdbPTNoOrdCond.Name = "rdbPTNoOrdCond";
            this.rdbPTNoOrdCond.Size = new System.Drawing.Size(80, 17);
            this.rdbPTNoOrdCond.TabIndex = 74;
            this.rdbPTNoOrdCond.TabStop = true;
            this.rdbPTNoOrdCond.Text = "No of Order";
            this.rdbPTNoOrdCond.UseVisualStyleBackColor = true;
            // 
            // rdbPTPerQtyCond
            // 
            this.rdbPTPerQtyCond.AutoSize = true;
            this.rdbPTPerQtyCond.BackColorDisabled = System.Drawing.Color.Gainsboro;
            this.rdbPTPerQtyCond.ForeColorDisabled = System.Drawing.SystemColors.ControlText;
            this.rdbPTPerQtyCond.Location = new System.Drawing.Point(166, 13);
            this.rdbPTPerQtyCond.Name = "rdbPTPerQtyCond";
            this.rdbPTPerQtyCond.Size = new System.Drawing.Size(78, 17);
            this.rdbPTPerQtyCond.TabIndex = 73;
            this.rdbPTPerQtyCond.TabStop = true;
            this.rdbPTPerQtyCond.Text = "Out Qty (%)";
            this.rdbPTPerQtyCond.UseVisualStyleBackColor = true;
            // 
            // rdbPTQtyCond
            // 
            this.rdbPTQtyCond.AutoSize = true;
            this.rdbPTQtyCond.BackColorDisabled = System.Drawing.Color.Gainsboro;
            this.rdbPTQtyCond.ForeColorDisabled = System.Drawing.SystemColors.ControlText;
            this.rdbPTQtyCond.Location = new System.Drawing.Point(73, 13);
            this.rdbPTQtyCond.Name = "rdbPTQtyCond";
            this.rdbPTQtyCond.Size = new System.Drawing.Size(61, 17);
            this.rdbPTQtyCond.TabIndex = 72;
            this.rdbPTQtyCond.TabStop = true;
            this.rdbPTQtyCond.Text = "Ord Qty";
            this.rdbPTQtyCond.UseVisualStyleBackColor = true;
            // 
            // chkPTSendDirect
            // 
            this.chkPTSendDirect.AutoSize = true;
            this.chkPTSendDirect.BackColorDisabled = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(250)))), ((int)(((byte)(226)))));
            this.chkPTSendDirect.ForeColorDisabled = System.Drawing.SystemColors.ControlText;
            this.chkPTSendDirect.Location = new System.Drawing.Point(6, 206);
            this.chkPTSendDirect.Name = "chkPTSendDirect";
            this.chkPTSendDirect.Size = new System.Drawing.Size(114, 17);
            this.chkPTSendDirect.TabIndex = 83;
            this.chkPTSendDirect.Text = "Send to Exchange";
            this.chkPTSendDirect.UseVisualStyleBackColor = true;
            this.chkPTSendDirect.Visible = false;
            // 
            // chkPTAutoGen
            // 
            this.chkPTAutoGen.AutoSize = true;
            this.chkPTAutoGen.BackColorDisabled = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(250)))), ((int)(((byte)(226)))));
            this.chkPTAutoGen.ForeColorDisabled = System.Drawing.SystemColors.ControlText;
            this.chkPTAutoGen.Location = new System.Drawing.Point(6, 183);
            this.chkPTAutoGen.Name = "chkPTAutoGen";
            this.chkPTAutoGen.Size = new System.Drawing.Size(95, 17);
            this.chkPTAutoGen.TabIndex = 82;
            this.chkPTAutoGen.Text = "Auto Generate";
            this.chkPTAutoGen.UseVisualStyleBackColor = true;
            // 
            // lblPTStrategy
            // 
            this.lblPTStrategy.AutoSize = true;
            this.lblPTStrategy.BackColor = System.Drawing.Color.Transparent;
            this.lblPTStrategy.Location = new System.Drawing.Point(6, 137);
            this.lblPTStrategy.Name = "lblPTStrategy";
            this.lblPTStrategy.Size = new System.Drawing.Size(63, 13);
            this.lblPTStrategy.TabIndex = 136;
            this.lblPTStrategy.Text = "PT Strategy";
            // 
            // cboPTStrategy
            // 
            this.cboPTStrategy.BackColorDisabled = System.Drawing.Color.Gainsboro;
            this.cboPTStrategy.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboPTStrategy.ForeColorDisabled = System.Drawing.SystemColors.ControlText;
            this.cboPTStrategy.FormattingEnabled = true;
            this.cboPTStrategy.Location = new System.Drawing.Point(5, 157);
            this.cboPTStrategy.Name = "cboPTStrategy";
            this.cboPTStrategy.Size = new System.Drawing.Size(130, 21);
            this.cboPTStrategy.TabIndex = 81;
            // 
            // gbPTTimeCond
            // 
            this.gbPTTimeCond.Controls.Add(this.lblPTTimeInt);
            this.gbPTTimeCond.Controls.Add(this.lblPTToTime);
            this.gbPTTimeCond.Controls.Add(this.lblPTFromtime);
            this.gbPTTimeCond.Controls.Add(this.txtPTTimeInt);
            this.gbPTTimeCond.Location = new System.Drawing.Point(0, 0);
            this.gbPTTimeCond.Name = "gbPTTimeCond";
            this.gbPTTimeCond.Size = new System.Drawing.Size(200, 100);
            this.gbPTTimeCond.TabIndex = 0;
            this.gbPTTimeCond.TabStop = false;
            // 
            // lblPTTimeInt
            // 
            this.lblPTTimeInt.AutoSize = true;
            this.lblPTTimeInt.BackColor = System.Drawing.Color.Transparent;
            this.lblPTTimeInt.Location = new System.Drawing.Point(159, 15);
            this.lblPTTimeInt.Name = "lblPTTimeInt";
            this.lblPTTimeInt.Size = new System.Drawing.Size(42, 13);
            this.lblPTTimeInt.TabIndex = 135;
            this.lblPTTimeInt.Text = "Int(Min)";
            // 
            // lblPTToTime
            // 
            this.lblPTToTime.AutoSize = true;
            this.lblPTToTime.BackColor = System.Drawing.Color.Transparent;
            this.lblPTToTime.Location = new System.Drawing.Point(88, 15);
            this.lblPTToTime.Name = "lblPTToTime";
            this.lblPTToTime.Size = new System.Drawing.Size(20, 13);
            this.lblPTToTime.TabIndex = 134;
            this.lblPTToTime.Text = "To";
            // 
            // lblPTFromtime
            // 
            this.lblPTFromtime.AutoSize = true;
            this.lblPTFromtime.BackColor = System.Drawing.Color.Transparent;
            this.lblPTFromtime.Location = new System.Drawing.Point(13, 15);
            this.lblPTFromtime.Name = "lblPTFromtime";
            this.lblPTFromtime.Size = new System.Drawing.Size(30, 13);
            this.lblPTFromtime.TabIndex = 133;
            this.lblPTFromtime.Text = "From";
            // 
            // txtPTTimeInt
            // 
            this.txtPTTimeInt.BackColorDisabled = System.Drawing.Color.Gainsboro;
            this.txtPTTimeInt.ForeColorDisabled = System.Drawing.SystemColors.ControlText;
            this.txtPTTimeInt.Location = new System.Drawing.Point(162, 33);
            this.txtPTTimeInt.Name = "txtPTTimeInt";
            this.txtPTTimeInt.Size = new System.Drawing.Size(49, 20);
            this.txtPTTimeInt.TabIndex = 70;
            // 
            // fpsPTToTime
            // 
            this.fpsPTToTime.AccessibleDescription = TraderWorkstation.Resources.rsPelvaTec.frmAlgoOrderCreator_gbPOVMandatory;
            this.fpsPTToTime.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fpsPTToTime.HorizontalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.Never;
            this.fpsPTToTime.Location = new System.Drawing.Point(82, 33);
            this.fpsPTToTime.Name = "fpsPTToTime";
            this.fpsPTToTime.Size = new System.Drawing.Size(200, 100);
            this.fpsPTToTime.TabIndex = 0;
            // 
            // fpsPTFromTime
            // 
            this.fpsPTFromTime.AccessibleDescription = TraderWorkstation.Resources.rsPelvaTec.frmAlgoOrderCreator_gbPOVMandatory;
            this.fpsPTFromTime.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fpsPTFromTime.HorizontalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.Never;
            this.fpsPTFromTime.Location = new System.Drawing.Point(6, 33);
            this.fpsPTFromTime.Name = "fpsPTFromTime";
            this.fpsPTFromTime.Size = new System.Drawing.Size(75, 21);
            this.fpsPTFromTime.TabIndex = 68;
            this.fpsPTFromTime.TabStripPolicy = FarPoint.Win.Spread.TabStripPolicy.Always;
            this.fpsPTFromTime.VerticalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.Never;
            // 
            // gbPTPriceCond
            // 
            this.gbPTPriceCond.Controls.Add(this.lblPTLmtPrice);
            this.gbPTPriceCond.Controls.Add(this.lblPTPrice);
            this.gbPTPriceCond.Controls.Add(this.txtPTLmtPrice);
            this.gbPTPriceCond.Controls.Add(this.txtPTPrice);
            this.gbPTPriceCond.Controls.Add(this.txtPTMProt);
            this.gbPTPriceCond.Controls.Add(this.lblPTMProt);
            this.gbPTPriceCond.Controls.Add(this.cboPTPrice);
            this.gbPTPriceCond.Controls.Add(this.lblPTRefPrice);
            this.gbPTPriceCond.Location = new System.Drawing.Point(7, 66);
            this.gbPTPriceCond.Name = "gbPTPriceCond";
            this.gbPTPriceCond.Size = new System.Drawing.Size(306, 67);
            this.gbPTPriceCond.TabIndex = 62;
            this.gbPTPriceCond.TabStop = false;
            this.gbPTPriceCond.Text = "Price";
            // 
            // lblPTLmtPrice
            // 
            this.lblPTLmtPrice.AutoSize = true;
            this.lblPTLmtPrice.BackColor = System.Drawing.Color.Transparent;
            this.lblPTLmtPrice.Location = new System.Drawing.Point(218, 15);
            this.lblPTLmtPrice.Name = "lblPTLmtPrice";
            this.lblPTLmtPrice.Size = new System.Drawing.Size(55, 13);
            this.lblPTLmtPrice.TabIndex = 131;
            this.lblPTLmtPrice.Text = "Limit Price";
            // 
            // lblPTPrice
            // 
            this.lblPTPrice.AutoSize = true;
            this.lblPTPrice.BackColor = System.Drawing.Color.Transparent;
            this.lblPTPrice.Location = new System.Drawing.Point(125, 15);
            this.lblPTPrice.Name = "lblPTPrice";
            this.lblPTPrice.Size = new System.Drawing.Size(31, 13);
            this.lblPTPrice.TabIndex = 130;
            this.lblPTPrice.Text = "Price";
            // 
            // txtPTLmtPrice
            // 
            this.txtPTLmtPrice.BackColorDisabled = System.Drawing.Color.Gainsboro;
            this.txtPTLmtPrice.ForeColorDisabled = System.Drawing.SystemColors.ControlText;
            this.txtPTLmtPrice.Location = new System.Drawing.Point(214, 33);
            this.txtPTLmtPrice.Name = "txtPTLmtPrice";
            this.txtPTLmtPrice.Size = new System.Drawing.Size(82, 20);
            this.txtPTLmtPrice.TabIndex = 66;
            // 
            // txtPTPrice
            // 
            this.txtPTPrice.BackColorDisabled = System.Drawing.Color.Gainsboro;
            this.txtPTPrice.ForeColorDisabled = System.Drawing.SystemColors.ControlText;
            this.txtPTPrice.Location = new System.Drawing.Point(124, 33);
            this.txtPTPrice.Name = "txtPTPrice";
            this.txtPTPrice.Size = new System.Drawing.Size(79, 20);
            this.txtPTPrice.TabIndex = 65;
            // 
            // txtPTMProt
            // 
            this.txtPTMProt.BackColorDisabled = System.Drawing.Color.Gainsboro;
            this.txtPTMProt.ForeColorDisabled = System.Drawing.SystemColors.ControlText;
            this.txtPTMProt.Location = new System.Drawing.Point(80, 33);
            this.txtPTMProt.Name = "txtPTMProt";
            this.txtPTMProt.Size = new System.Drawing.Size(38, 20);
            this.txtPTMProt.TabIndex = 64;
            // 
            // lblPTMProt
            // 
            this.lblPTMProt.AutoSize = true;
            this.lblPTMProt.BackColor = System.Drawing.Color.Transparent;
            this.lblPTMProt.Location = new System.Drawing.Point(80, 15);
            this.lblPTMProt.Name = "lblPTMProt";
            this.lblPTMProt.Size = new System.Drawing.Size(35, 13);
            this.lblPTMProt.TabIndex = 129;
            this.lblPTMProt.Text = "MProt";
            // 
            // cboPTPrice
            // 
            this.cboPTPrice.BackColorDisabled = System.Drawing.Color.Gainsboro;
            this.cboPTPrice.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboPTPrice.ForeColorDisabled = System.Drawing.SystemColors.ControlText;
            this.cboPTPrice.FormattingEnabled = true;
            this.cboPTPrice.Location = new System.Drawing.Point(6, 33);
            this.cboPTPrice.Name = "cboPTPrice";
            this.cboPTPrice.Size = new System.Drawing.Size(68, 21);
            this.cboPTPrice.TabIndex = 63;
            // 
            // lblPTRefPrice
            // 
            this.lblPTRefPrice.AutoSize = true;
            this.lblPTRefPrice.BackColor = System.Drawing.Color.Transparent;
            this.lblPTRefPrice.Location = new System.Drawing.Point(6, 15);
            this.lblPTRefPrice.Name = "lblPTRefPrice";
            this.lblPTRefPrice.Size = new System.Drawing.Size(51, 13);
            this.lblPTRefPrice.TabIndex = 128;
            this.lblPTRefPrice.Text = "Ref Price";
            // 
            // gbPTPercentage
            // 
            this.gbPTPercentage.Controls.Add(this.label4);
            this.gbPTPercentage.Controls.Add(this.label3);
            this.gbPTPercentage.Controls.Add(this.txtPTBsePer);
            this.gbPTPercentage.Controls.Add(this.txtPTNsePer);
            this.gbPTPercentage.Location = new System.Drawing.Point(315, 0);
            this.gbPTPercentage.Name = "gbPTPercentage";
            this.gbPTPercentage.Size = new System.Drawing.Size(180, 60);
            this.gbPTPercentage.TabIndex = 59;
            this.gbPTPercentage.TabStop = false;
            this.gbPTPercentage.Text = "Percentage";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.BackColor = System.Drawing.Color.Transparent;
            this.label4.Location = new System.Drawing.Point(85, 13);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(28, 13);
            this.label4.TabIndex = 126;
            this.label4.Text = "BSE";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.BackColor = System.Drawing.Color.Transparent;
            this.label3.Location = new System.Drawing.Point(6, 13);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(29, 13);
            this.label3.TabIndex = 125;
            this.label3.Text = "NSE";
            // 
            // txtPTBsePer
            // 
            this.txtPTBsePer.BackColorDisabled = System.Drawing.Color.Gainsboro;
            this.txtPTBsePer.ForeColorDisabled = System.Drawing.SystemColors.ControlText;
            this.txtPTBsePer.Location = new System.Drawing.Point(88, 31);
            this.txtPTBsePer.Name = "txtPTBsePer";
            this.txtPTBsePer.Size = new System.Drawing.Size(83, 20);
            this.txtPTBsePer.TabIndex = 61;
            // 
            // txtPTNsePer
            // 
            this.txtPTNsePer.BackColorDisabled = System.Drawing.Color.Gainsboro;
            this.txtPTNsePer.ForeColorDisabled = System.Drawing.SystemColors.ControlText;
            this.txtPTNsePer.Location = new System.Drawing.Point(4, 31);
            this.txtPTNsePer.Name = "txtPTNsePer";
            this.txtPTNsePer.Size = new System.Drawing.Size(83, 20);
            this.txtPTNsePer.TabIndex = 60;
            // 
            // gbPTQuantity
            // 
            this.gbPTQuantity.Controls.Add(this.label2);
            this.gbPTQuantity.Controls.Add(this.label1);
            this.gbPTQuantity.Controls.Add(this.txtPTBseQty);
            this.gbPTQuantity.Controls.Add(this.txtPTNseQty);
            this.gbPTQuantity.Location = new System.Drawing.Point(127, 0);
            this.gbPTQuantity.Name = "gbPTQuantity";
            this.gbPTQuantity.Size = new System.Drawing.Size(186, 60);
            this.gbPTQuantity.TabIndex = 56;
            this.gbPTQuantity.TabStop = false;
            this.gbPTQuantity.Text = "Quantity";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Location = new System.Drawing.Point(93, 13);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(28, 13);
            this.label2.TabIndex = 123;
            this.label2.Text = "BSE";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Location = new System.Drawing.Point(6, 13);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(29, 13);
            this.label1.TabIndex = 122;
            this.label1.Text = "NSE";
            // 
            // txtPTBseQty
            // 
            this.txtPTBseQty.BackColorDisabled = System.Drawing.Color.Gainsboro;
            this.txtPTBseQty.ForeColorDisabled = System.Drawing.SystemColors.ControlText;
            this.txtPTBseQty.Location = new System.Drawing.Point(96, 31);
            this.txtPTBseQty.Name = "txtPTBseQty";
            this.txtPTBseQty.Size = new System.Drawing.Size(83, 20);
            this.txtPTBseQty.TabIndex = 58;
            // 
            // txtPTNseQty
            // 
            this.txtPTNseQty.BackColorDisabled = System.Drawing.Color.Gainsboro;
            this.txtPTNseQty.ForeColorDisabled = System.Drawing.SystemColors.ControlText;
            this.txtPTNseQty.Location = new System.Drawing.Point(4, 31);
            this.txtPTNseQty.Name = "txtPTNseQty";
            this.txtPTNseQty.Size = new System.Drawing.Size(83, 20);
            this.txtPTNseQty.TabIndex = 57;
            // 
            // gbPTSelection
            // 
            this.gbPTSelection.Controls.Add(this.rdbPTPercentage);
            this.gbPTSelection.Controls.Add(this.rdbPTQty);
            this.gbPTSelection.Location = new System.Drawing.Point(7, 14);
            this.gbPTSelection.Name = "gbPTSelection";
            this.gbPTSelection.Size = new System.Drawing.Size(121, 46);
            this.gbPTSelection.TabIndex = 53;
            this.gbPTSelection.TabStop = false;
            // 
            // rdbPTPercentage
            // 
            this.rdbPTPercentage.AutoSize = true;
            this.rdbPTPercentage.BackColorDisabled = System.Drawing.Color.Gainsboro;
            this.rdbPTPercentage.ForeColorDisabled = System.Drawing.SystemColors.ControlText;
            this.rdbPTPercentage.Location = new System.Drawing.Point(49, 20);
            this.rdbPTPercentage.Name = "rdbPTPercentage";
            this.rdbPTPercentage.Size = new System.Drawing.Size(55, 17);
            this.rdbPTPercentage.TabIndex = 55;
            this.rdbPTPercentage.TabStop = true;
            this.rdbPTPercentage.Text = "Per(%)";
            this.rdbPTPercentage.UseVisualStyleBackColor = true;
            // 
            // rdbPTQty
            // 
            this.rdbPTQty.AutoSize = true;
            this.rdbPTQty.BackColorDisabled = System.Drawing.Color.Gainsboro;
            this.rdbPTQty.ForeColorDisabled = System.Drawing.SystemColors.ControlText;
            this.rdbPTQty.Location = new System.Drawing.Point(3, 20);
            this.rdbPTQty.Name = "rdbPTQty";
            this.rdbPTQty.Size = new System.Drawing.Size(41, 17);
            this.rdbPTQty.TabIndex = 54;
            this.rdbPTQty.TabStop = true;
            this.rdbPTQty.Text = "Qty";
            this.rdbPTQty.UseVisualStyleBackColor = true;
            // 
            // tbVolumeTime
            // 
            this.tbVolumeTime.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tbVolumeTime.Controls.Add(this.cboVTExchForSend);
            this.tbVolumeTime.Controls.Add(this.chkDirectExchange);
            this.tbVolumeTime.Controls.Add(this.gbPrice);
            this.tbVolumeTime.Controls.Add(this.gbTime);
            this.tbVolumeTime.Controls.Add(this.gbQuantity);
            this.tbVolumeTime.Cursor = System.Windows.Forms.Cursors.Default;
            this.tbVolumeTime.ForeColor = System.Drawing.Color.Black;
            this.tbVolumeTime.Location = new System.Drawing.Point(4, 19);
            this.tbVolumeTime.Name = "tbVolumeTime";
            this.tbVolumeTime.Padding = new System.Windows.Forms.Padding(3);
            this.tbVolumeTime.Size = new System.Drawing.Size(550, 256);
            this.tbVolumeTime.TabIndex = 3;
            this.tbVolumeTime.Text = "Volume-Time";
            this.tbVolumeTime.UseVisualStyleBackColor = true;
            // 
            // cboVTExchForSend
            // 
            this.cboVTExchForSend.BackColorDisabled = System.Drawing.Color.Gainsboro;
            this.cboVTExchForSend.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboVTExchForSend.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboVTExchForSend.ForeColorDisabled = System.Drawing.SystemColors.ControlText;
            this.cboVTExchForSend.FormattingEnabled = true;
            this.cboVTExchForSend.Location = new System.Drawing.Point(221, 77);
            this.cboVTExchForSend.Name = "cboVTExchForSend";
            this.cboVTExchForSend.Size = new System.Drawing.Size(65, 21);
            this.cboVTExchForSend.TabIndex = 87;
            // 
            // chkDirectExchange
            // 
            this.chkDirectExchange.AutoSize = true;
            this.chkDirectExchange.BackColorDisabled = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(250)))), ((int)(((byte)(226)))));
            this.chkDirectExchange.ForeColorDisabled = System.Drawing.SystemColors.ControlText;
            this.chkDirectExchange.Location = new System.Drawing.Point(7, 112);
            this.chkDirectExchange.Name = "chkDirectExchange";
            this.chkDirectExchange.Size = new System.Drawing.Size(156, 17);
            this.chkDirectExchange.TabIndex = 91;
            this.chkDirectExchange.Text = "Send Directly To Exchange";
            this.chkDirectExchange.UseVisualStyleBackColor = true;
            this.chkDirectExchange.Visible = false;
            // 
            // gbPrice
            // 
            this.gbPrice.Controls.Add(this.txtVTMProt);
            this.gbPrice.Controls.Add(this.lblVTMProt);
            this.gbPrice.Controls.Add(this.txtVTLimitPrice);
            this.gbPrice.Controls.Add(this.cboVTReferencePrice);
            this.gbPrice.Controls.Add(this.lblVTLimitPrice);
            this.gbPrice.Controls.Add(this.lblVTRefPrice);
            this.gbPrice.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gbPrice.Location = new System.Drawing.Point(298, 69);
            this.gbPrice.Name = "gbPrice";
            this.gbPrice.Size = new System.Drawing.Size(250, 89);
            this.gbPrice.TabIndex = 92;
            this.gbPrice.TabStop = false;
            this.gbPrice.Text = "Price";
            // 
            // txtVTMProt
            // 
            this.txtVTMProt.BackColorDisabled = System.Drawing.Color.Gainsboro;
            this.txtVTMProt.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtVTMProt.ForeColorDisabled = System.Drawing.SystemColors.ControlText;
            this.txtVTMProt.Location = new System.Drawing.Point(198, 58);
            this.txtVTMProt.Name = "txtVTMProt";
            this.txtVTMProt.Size = new System.Drawing.Size(46, 21);
            this.txtVTMProt.TabIndex = 95;
            // 
            // lblVTMProt
            // 
            this.lblVTMProt.AutoSize = true;
            this.lblVTMProt.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblVTMProt.Location = new System.Drawing.Point(153, 63);
            this.lblVTMProt.Name = "lblVTMProt";
            this.lblVTMProt.Size = new System.Drawing.Size(39, 13);
            this.lblVTMProt.TabIndex = 150;
            this.lblVTMProt.Text = "MProt";
            // 
            // txtVTLimitPrice
            // 
            this.txtVTLimitPrice.BackColorDisabled = System.Drawing.Color.Gainsboro;
            this.txtVTLimitPrice.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtVTLimitPrice.ForeColorDisabled = System.Drawing.SystemColors.ControlText;
            this.txtVTLimitPrice.Location = new System.Drawing.Point(81, 60);
            this.txtVTLimitPrice.Name = "txtVTLimitPrice";
            this.txtVTLimitPrice.Size = new System.Drawing.Size(66, 21);
            this.txtVTLimitPrice.TabIndex = 94;
            // 
            // cboVTReferencePrice
            // 
            this.cboVTReferencePrice.BackColorDisabled = System.Drawing.Color.Gainsboro;
            this.cboVTReferencePrice.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboVTReferencePrice.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboVTReferencePrice.ForeColorDisabled = System.Drawing.SystemColors.ControlText;
            this.cboVTReferencePrice.FormattingEnabled = true;
            this.cboVTReferencePrice.Location = new System.Drawing.Point(147, 31);
            this.cboVTReferencePrice.Name = "cboVTReferencePrice";
            this.cboVTReferencePrice.Size = new System.Drawing.Size(97, 21);
            this.cboVTReferencePrice.TabIndex = 93;
            // 
            // lblVTLimitPrice
            // 
            this.lblVTLimitPrice.AutoSize = true;
            this.lblVTLimitPrice.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblVTLimitPrice.Location = new System.Drawing.Point(6, 63);
            this.lblVTLimitPrice.Name = "lblVTLimitPrice";
            this.lblVTLimitPrice.Size = new System.Drawing.Size(71, 13);
            this.lblVTLimitPrice.TabIndex = 149;
            this.lblVTLimitPrice.Text = "Limit Price:";
            // 
            // lblVTRefPrice
            // 
            this.lblVTRefPrice.AutoSize = true;
            this.lblVTRefPrice.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblVTRefPrice.Location = new System.Drawing.Point(6, 36);
            this.lblVTRefPrice.Name = "lblVTRefPrice";
            this.lblVTRefPrice.Size = new System.Drawing.Size(141, 13);
            this.lblVTRefPrice.TabIndex = 148;
            this.lblVTRefPrice.Text = "Select Reference Price:";
            // 
            // gbTime
            // 
            this.gbTime.Controls.Add(this.lblVTIntMin);
            this.gbTime.Controls.Add(this.lblVTFomTime);
            this.gbTime.Controls.Add(this.txtVTIntMin);
            this.gbTime.Controls.Add(this.fpSpread1);
            this.gbTime.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gbTime.Location = new System.Drawing.Point(298, 6);
            this.gbTime.Name = "gbTime";
            this.gbTime.Size = new System.Drawing.Size(250, 57);
            this.gbTime.TabIndex = 88;
            this.gbTime.TabStop = false;
            this.gbTime.Text = "Time";
            // 
            // lblVTIntMin
            // 
            this.lblVTIntMin.AutoSize = true;
            this.lblVTIntMin.BackColor = System.Drawing.Color.Transparent;
            this.lblVTIntMin.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblVTIntMin.Location = new System.Drawing.Point(145, 9);
            this.lblVTIntMin.Name = "lblVTIntMin";
            this.lblVTIntMin.Size = new System.Drawing.Size(52, 13);
            this.lblVTIntMin.TabIndex = 146;
            this.lblVTIntMin.Text = "Int(Min)";
            // 
            // lblVTFomTime
            // 
            this.lblVTFomTime.AutoSize = true;
            this.lblVTFomTime.BackColor = System.Drawing.Color.Transparent;
            this.lblVTFomTime.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblVTFomTime.Location = new System.Drawing.Point(51, 9);
            this.lblVTFomTime.Name = "lblVTFomTime";
            this.lblVTFomTime.Size = new System.Drawing.Size(36, 13);
            this.lblVTFomTime.TabIndex = 145;
            this.lblVTFomTime.Text = "From";
            // 
            // txtVTIntMin
            // 
            this.txtVTIntMin.BackColorDisabled = System.Drawing.Color.Gainsboro;
            this.txtVTIntMin.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtVTIntMin.ForeColorDisabled = System.Drawing.SystemColors.ControlText;
            this.txtVTIntMin.Location = new System.Drawing.Point(148, 28);
            this.txtVTIntMin.Name = "txtVTIntMin";
            this.txtVTIntMin.Size = new System.Drawing.Size(49, 21);
            this.txtVTIntMin.TabIndex = 90;
            // 
            // fpSpread1
            // 
            this.fpSpread1.AccessibleDescription = TraderWorkstation.Resources.rsPelvaTec.frmAlgoOrderCreator_gbPOVMandatory;
            this.fpSpread1.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fpSpread1.HorizontalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.Never;
            this.fpSpread1.Location = new System.Drawing.Point(44, 28);
            this.fpSpread1.Name = "fpSpread1";
            this.fpSpread1.Size = new System.Drawing.Size(70, 21);
            this.fpSpread1.TabIndex = 89;
            this.fpSpread1.VerticalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.Never;
            // 
            // gbQuantity
            // 
            this.gbQuantity.Controls.Add(this.txtVTIncQuntity);
            this.gbQuantity.Controls.Add(this.cboVTExchForBaseVol);
            this.gbQuantity.Controls.Add(this.lblVTExchForSend);
            this.gbQuantity.Controls.Add(this.lblVTIncQuantity);
            this.gbQuantity.Controls.Add(this.lblVTExchBaseVol);
            this.gbQuantity.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gbQuantity.Location = new System.Drawing.Point(7, 6);
            this.gbQuantity.Name = "gbQuantity";
            this.gbQuantity.Size = new System.Drawing.Size(285, 100);
            this.gbQuantity.TabIndex = 84;
            this.gbQuantity.TabStop = false;
            this.gbQuantity.Text = "Quantity";
        }
    }
}
