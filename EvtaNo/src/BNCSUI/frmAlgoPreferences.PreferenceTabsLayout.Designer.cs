namespace EvtaNo.BNCSUI
{
    public partial class frmAlgoPreferences
    {
        private void InitializeComponentPart3()
        {
            this.txtVTIncQuntity.BackColorDisabled = System.Drawing.Color.Gainsboro;
            this.txtVTIncQuntity.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtVTIncQuntity.ForeColorDisabled = System.Drawing.SystemColors.ControlText;
            this.txtVTIncQuntity.Location = new System.Drawing.Point(214, 42);
            this.txtVTIncQuntity.Name = "txtVTIncQuntity";
            this.txtVTIncQuntity.Size = new System.Drawing.Size(65, 21);
            this.txtVTIncQuntity.TabIndex = 86;
            // 
            // cboVTExchForBaseVol
            // 
            this.cboVTExchForBaseVol.BackColorDisabled = System.Drawing.Color.Gainsboro;
            this.cboVTExchForBaseVol.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboVTExchForBaseVol.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboVTExchForBaseVol.ForeColorDisabled = System.Drawing.SystemColors.ControlText;
            this.cboVTExchForBaseVol.FormattingEnabled = true;
            this.cboVTExchForBaseVol.Location = new System.Drawing.Point(214, 14);
            this.cboVTExchForBaseVol.Name = "cboVTExchForBaseVol";
            this.cboVTExchForBaseVol.Size = new System.Drawing.Size(65, 21);
            this.cboVTExchForBaseVol.TabIndex = 85;
            // 
            // lblVTExchForSend
            // 
            this.lblVTExchForSend.AutoSize = true;
            this.lblVTExchForSend.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblVTExchForSend.Location = new System.Drawing.Point(5, 73);
            this.lblVTExchForSend.Name = "lblVTExchForSend";
            this.lblVTExchForSend.Size = new System.Drawing.Size(161, 13);
            this.lblVTExchForSend.TabIndex = 143;
            this.lblVTExchForSend.Text = "Select Exchange For Send:";
            // 
            // lblVTIncQuantity
            // 
            this.lblVTIncQuantity.AutoSize = true;
            this.lblVTIncQuantity.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblVTIncQuantity.Location = new System.Drawing.Point(5, 44);
            this.lblVTIncQuantity.Name = "lblVTIncQuantity";
            this.lblVTIncQuantity.Size = new System.Drawing.Size(149, 13);
            this.lblVTIncQuantity.TabIndex = 142;
            this.lblVTIncQuantity.Text = "% Incremental Quantity:";
            // 
            // lblVTExchBaseVol
            // 
            this.lblVTExchBaseVol.AutoSize = true;
            this.lblVTExchBaseVol.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblVTExchBaseVol.Location = new System.Drawing.Point(5, 17);
            this.lblVTExchBaseVol.Name = "lblVTExchBaseVol";
            this.lblVTExchBaseVol.Size = new System.Drawing.Size(213, 13);
            this.lblVTExchBaseVol.TabIndex = 141;
            this.lblVTExchBaseVol.Text = "Select Exchange for Base Volume:  ";
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCancel.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCancel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnCancel.Location = new System.Drawing.Point(339, 429);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(60, 23);
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Text = "&Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // lblError
            // 
            this.lblError.ForeColor = System.Drawing.Color.Red;
            this.lblError.Location = new System.Drawing.Point(6, 429);
            this.lblError.Name = "lblError";
            this.lblError.Size = new System.Drawing.Size(261, 23);
            this.lblError.TabIndex = 60;
            // 
            // btnApply
            // 
            this.btnApply.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnApply.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnApply.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnApply.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnApply.Location = new System.Drawing.Point(273, 429);
            this.btnApply.Name = "btnApply";
            this.btnApply.Size = new System.Drawing.Size(60, 23);
            this.btnApply.TabIndex = 2;
            this.btnApply.Text = "&Apply";
            this.btnApply.UseVisualStyleBackColor = true;
            this.btnApply.Click += new System.EventHandler(this.btnApply_Click);
            // 
            // tbPrefDfltVal
            // 
            this.tbPrefDfltVal.BackColor = System.Drawing.Color.Transparent;
            this.tbPrefDfltVal.Controls.Add(this.gboSliceEndTime);
            this.tbPrefDfltVal.Controls.Add(this.cboStrategies);
            this.tbPrefDfltVal.Controls.Add(this.lblPTStrategies);
            this.tbPrefDfltVal.Controls.Add(this.lblFlushtimeMin);
            this.tbPrefDfltVal.Controls.Add(this.txtFlushoutInterval);
            this.tbPrefDfltVal.Controls.Add(this.lblFlushtimerInterval);
            this.tbPrefDfltVal.Controls.Add(this.cboSecList);
            this.tbPrefDfltVal.Controls.Add(this.lblSecList);
            this.tbPrefDfltVal.Controls.Add(this.cboProCli);
            this.tbPrefDfltVal.Controls.Add(this.lblProCli);
            this.tbPrefDfltVal.Controls.Add(this.lblVWAPTyp);
            this.tbPrefDfltVal.Controls.Add(this.lblOptTyp);
            this.tbPrefDfltVal.Controls.Add(this.cboVWAPTyp);
            this.tbPrefDfltVal.Controls.Add(this.cboOptType);
            this.tbPrefDfltVal.Controls.Add(this.lblPreferedLanguage);
            this.tbPrefDfltVal.Controls.Add(this.txtClientId);
            this.tbPrefDfltVal.Controls.Add(this.cboOIType);
            this.tbPrefDfltVal.Controls.Add(this.lblOIType);
            this.tbPrefDfltVal.Controls.Add(this.cboProduct);
            this.tbPrefDfltVal.Controls.Add(this.lblProduct);
            this.tbPrefDfltVal.Controls.Add(this.lblClientId);
            this.tbPrefDfltVal.Controls.Add(this.cboInstrument);
            this.tbPrefDfltVal.Controls.Add(this.lblInstrument);
            this.tbPrefDfltVal.Controls.Add(this.cboExchangeList);
            this.tbPrefDfltVal.Controls.Add(this.lblExchange);
            this.tbPrefDfltVal.ForeColor = System.Drawing.Color.Black;
            this.tbPrefDfltVal.Location = new System.Drawing.Point(4, 19);
            this.tbPrefDfltVal.Name = "tbPrefDfltVal";
            this.tbPrefDfltVal.Padding = new System.Windows.Forms.Padding(3);
            this.tbPrefDfltVal.Size = new System.Drawing.Size(681, 369);
            this.tbPrefDfltVal.TabIndex = 0;
            this.tbPrefDfltVal.Text = "Default Values";
            this.tbPrefDfltVal.UseVisualStyleBackColor = true;
            // 
            // gboSliceEndTime
            // 
            this.gboSliceEndTime.Controls.Add(this.dtNSEEqu);
            this.gboSliceEndTime.Controls.Add(this.dtBSEEqu);
            this.gboSliceEndTime.Controls.Add(this.dtNSEDrv);
            this.gboSliceEndTime.Controls.Add(this.dtBSEDrv);
            this.gboSliceEndTime.Controls.Add(this.chkSliceReAdjust);
            this.gboSliceEndTime.Controls.Add(this.fpSprdBSEDrvSlicetime);
            this.gboSliceEndTime.Controls.Add(this.fpSprdBSEEqSlicetime);
            this.gboSliceEndTime.Controls.Add(this.fpSprdNSEDrvSlicetime);
            this.gboSliceEndTime.Controls.Add(this.fpSprdNSEEqSlicetime);
            this.gboSliceEndTime.Controls.Add(this.lblNseDrvEndTime);
            this.gboSliceEndTime.Controls.Add(this.lblBseDrvEndTime);
            this.gboSliceEndTime.Controls.Add(this.lblBseEquEndTime);
            this.gboSliceEndTime.Controls.Add(this.lblNseEquEndTime);
            this.gboSliceEndTime.Location = new System.Drawing.Point(107, 275);
            this.gboSliceEndTime.Name = "gboSliceEndTime";
            this.gboSliceEndTime.Size = new System.Drawing.Size(287, 91);
            this.gboSliceEndTime.TabIndex = 11;
            this.gboSliceEndTime.TabStop = false;
            this.gboSliceEndTime.Text = "Slice End Time";
            // 
            // dtNSEEqu
            // 
            this.dtNSEEqu.CustomFormat = "HH:mm:ss";
            this.dtNSEEqu.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtNSEEqu.Location = new System.Drawing.Point(63, 16);
            this.dtNSEEqu.Name = "dtNSEEqu";
            this.dtNSEEqu.ShowUpDown = true;
            this.dtNSEEqu.Size = new System.Drawing.Size(77, 20);
            this.dtNSEEqu.TabIndex = 11;
            // 
            // dtBSEEqu
            // 
            this.dtBSEEqu.CustomFormat = "HH:mm:ss";
            this.dtBSEEqu.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtBSEEqu.Location = new System.Drawing.Point(64, 43);
            this.dtBSEEqu.Name = "dtBSEEqu";
            this.dtBSEEqu.ShowUpDown = true;
            this.dtBSEEqu.Size = new System.Drawing.Size(76, 20);
            this.dtBSEEqu.TabIndex = 12;
            // 
            // dtNSEDrv
            // 
            this.dtNSEDrv.CustomFormat = "HH:mm:ss";
            this.dtNSEDrv.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtNSEDrv.Location = new System.Drawing.Point(204, 16);
            this.dtNSEDrv.Name = "dtNSEDrv";
            this.dtNSEDrv.ShowUpDown = true;
            this.dtNSEDrv.Size = new System.Drawing.Size(77, 20);
            this.dtNSEDrv.TabIndex = 13;
            // 
            // dtBSEDrv
            // 
            this.dtBSEDrv.CustomFormat = "HH:mm:ss";
            this.dtBSEDrv.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtBSEDrv.Location = new System.Drawing.Point(203, 42);
            this.dtBSEDrv.Name = "dtBSEDrv";
            this.dtBSEDrv.ShowUpDown = true;
            this.dtBSEDrv.Size = new System.Drawing.Size(78, 20);
            this.dtBSEDrv.TabIndex = 14;
            this.dtBSEDrv.Visible = false;
            // 
            // chkSliceReAdjust
            // 
            this.chkSliceReAdjust.AutoSize = true;
            this.chkSliceReAdjust.Location = new System.Drawing.Point(15, 66);
            this.chkSliceReAdjust.Name = "chkSliceReAdjust";
            this.chkSliceReAdjust.Size = new System.Drawing.Size(140, 17);
            this.chkSliceReAdjust.TabIndex = 15;
            this.chkSliceReAdjust.Text = "Slice AutoReAdjustment";
            this.chkSliceReAdjust.UseVisualStyleBackColor = true;
            // 
            // fpSprdBSEDrvSlicetime
            // 
            this.fpSprdBSEDrvSlicetime.AccessibleDescription = global::TraderWorkstation.Resources.rsPelvaTec.String1;
            this.fpSprdBSEDrvSlicetime.Enabled = false;
            this.fpSprdBSEDrvSlicetime.HorizontalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.Never;
            this.fpSprdBSEDrvSlicetime.Location = new System.Drawing.Point(203, 41);
            this.fpSprdBSEDrvSlicetime.Name = "fpSprdBSEDrvSlicetime";
            this.fpSprdBSEDrvSlicetime.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] {
            this.fpSprdBSEDrvSlicetime_Sheet1});
            this.fpSprdBSEDrvSlicetime.Size = new System.Drawing.Size(55, 24);
            this.fpSprdBSEDrvSlicetime.TabIndex = 7;
            this.fpSprdBSEDrvSlicetime.VerticalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.Never;
            this.fpSprdBSEDrvSlicetime.Visible = false;
            // 
            // fpSprdBSEDrvSlicetime_Sheet1
            // 
            this.fpSprdBSEDrvSlicetime_Sheet1.Reset();
            this.fpSprdBSEDrvSlicetime_Sheet1.SheetName = "Sheet1";
            // Formulas and custom names must be loaded with R1C1 reference style
            this.fpSprdBSEDrvSlicetime_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.R1C1;
            this.fpSprdBSEDrvSlicetime_Sheet1.ColumnHeader.Visible = false;
            this.fpSprdBSEDrvSlicetime_Sheet1.RowHeader.Visible = false;
            this.fpSprdBSEDrvSlicetime_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.A1;
            // 
            // fpSprdBSEEqSlicetime
            // 
            this.fpSprdBSEEqSlicetime.AccessibleDescription = global::TraderWorkstation.Resources.rsPelvaTec.frmAlgoSwitch_gbSwitch;
            this.fpSprdBSEEqSlicetime.Enabled = false;
            this.fpSprdBSEEqSlicetime.HorizontalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.Never;
            this.fpSprdBSEEqSlicetime.Location = new System.Drawing.Point(67, 41);
            this.fpSprdBSEEqSlicetime.Name = "fpSprdBSEEqSlicetime";
            this.fpSprdBSEEqSlicetime.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] {
            this.fpSprdBSEEqSlicetime_Sheet1});
            this.fpSprdBSEEqSlicetime.Size = new System.Drawing.Size(53, 24);
            this.fpSprdBSEEqSlicetime.TabIndex = 6;
            this.fpSprdBSEEqSlicetime.VerticalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.Never;
            this.fpSprdBSEEqSlicetime.Visible = false;
            // 
            // fpSprdBSEEqSlicetime_Sheet1
            // 
            this.fpSprdBSEEqSlicetime_Sheet1.Reset();
            this.fpSprdBSEEqSlicetime_Sheet1.SheetName = "Sheet1";
            // Formulas and custom names must be loaded with R1C1 reference style
            this.fpSprdBSEEqSlicetime_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.R1C1;
            this.fpSprdBSEEqSlicetime_Sheet1.ColumnHeader.Visible = false;
            this.fpSprdBSEEqSlicetime_Sheet1.DataAutoCellTypes = false;
            this.fpSprdBSEEqSlicetime_Sheet1.DataAutoHeadings = false;
            this.fpSprdBSEEqSlicetime_Sheet1.DataAutoSizeColumns = false;
            this.fpSprdBSEEqSlicetime_Sheet1.RowHeader.Visible = false;
            this.fpSprdBSEEqSlicetime_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.A1;
            // 
            // fpSprdNSEDrvSlicetime
            // 
            this.fpSprdNSEDrvSlicetime.AccessibleDescription = global::TraderWorkstation.Resources.rsPelvaTec.frmAlgoSwitch_gbSwitch;
            this.fpSprdNSEDrvSlicetime.Enabled = false;
            this.fpSprdNSEDrvSlicetime.HorizontalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.Never;
            this.fpSprdNSEDrvSlicetime.Location = new System.Drawing.Point(204, 16);
            this.fpSprdNSEDrvSlicetime.Name = "fpSprdNSEDrvSlicetime";
            this.fpSprdNSEDrvSlicetime.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] {
            this.fpSprdNSEDrvSlicetime_Sheet1});
            this.fpSprdNSEDrvSlicetime.Size = new System.Drawing.Size(54, 24);
            this.fpSprdNSEDrvSlicetime.TabIndex = 5;
            this.fpSprdNSEDrvSlicetime.VerticalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.Never;
            this.fpSprdNSEDrvSlicetime.Visible = false;
            // 
            // fpSprdNSEDrvSlicetime_Sheet1
            // 
            this.fpSprdNSEDrvSlicetime_Sheet1.Reset();
            this.fpSprdNSEDrvSlicetime_Sheet1.SheetName = "Sheet1";
            // Formulas and custom names must be loaded with R1C1 reference style
            this.fpSprdNSEDrvSlicetime_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.R1C1;
            this.fpSprdNSEDrvSlicetime_Sheet1.ColumnHeader.Visible = false;
            this.fpSprdNSEDrvSlicetime_Sheet1.DataAutoCellTypes = false;
            this.fpSprdNSEDrvSlicetime_Sheet1.DataAutoHeadings = false;
            this.fpSprdNSEDrvSlicetime_Sheet1.DataAutoSizeColumns = false;
            this.fpSprdNSEDrvSlicetime_Sheet1.RowHeader.Visible = false;
            this.fpSprdNSEDrvSlicetime_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.A1;
            // 
            // fpSprdNSEEqSlicetime
            // 
            this.fpSprdNSEEqSlicetime.AccessibleDescription = global::TraderWorkstation.Resources.rsPelvaTec.frmAlgoSwitch_gbSwitch;
            this.fpSprdNSEEqSlicetime.Enabled = false;
            this.fpSprdNSEEqSlicetime.HorizontalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.Never;
            this.fpSprdNSEEqSlicetime.Location = new System.Drawing.Point(67, 16);
            this.fpSprdNSEEqSlicetime.Name = "fpSprdNSEEqSlicetime";
            this.fpSprdNSEEqSlicetime.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] {
            this.fpSprdNSEEqSlicetime_Sheet1});
            this.fpSprdNSEEqSlicetime.Size = new System.Drawing.Size(53, 24);
            this.fpSprdNSEEqSlicetime.TabIndex = 4;
            this.fpSprdNSEEqSlicetime.VerticalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.Never;
            this.fpSprdNSEEqSlicetime.Visible = false;
            // 
            // fpSprdNSEEqSlicetime_Sheet1
            // 
            this.fpSprdNSEEqSlicetime_Sheet1.Reset();
            this.fpSprdNSEEqSlicetime_Sheet1.SheetName = "Sheet1";
            // Formulas and custom names must be loaded with R1C1 reference style
            this.fpSprdNSEEqSlicetime_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.R1C1;
            this.fpSprdNSEEqSlicetime_Sheet1.ColumnHeader.Visible = false;
            this.fpSprdNSEEqSlicetime_Sheet1.DataAutoCellTypes = false;
            this.fpSprdNSEEqSlicetime_Sheet1.DataAutoHeadings = false;
            this.fpSprdNSEEqSlicetime_Sheet1.DataAutoSizeColumns = false;
            this.fpSprdNSEEqSlicetime_Sheet1.RowHeader.Visible = false;
            this.fpSprdNSEEqSlicetime_Sheet1.SelectionPolicy = FarPoint.Win.Spread.Model.SelectionPolicy.Single;
            this.fpSprdNSEEqSlicetime_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.A1;
            // 
            // lblNseDrvEndTime
            // 
            this.lblNseDrvEndTime.AutoSize = true;
            this.lblNseDrvEndTime.Location = new System.Drawing.Point(145, 20);
            this.lblNseDrvEndTime.Name = "lblNseDrvEndTime";
            this.lblNseDrvEndTime.Size = new System.Drawing.Size(49, 13);
            this.lblNseDrvEndTime.TabIndex = 3;
            this.lblNseDrvEndTime.Text = "NSE Drv";
            // 
            // lblBseDrvEndTime
            // 
            this.lblBseDrvEndTime.AutoSize = true;
            this.lblBseDrvEndTime.Location = new System.Drawing.Point(142, 43);
            this.lblBseDrvEndTime.Name = "lblBseDrvEndTime";
            this.lblBseDrvEndTime.Size = new System.Drawing.Size(48, 13);
            this.lblBseDrvEndTime.TabIndex = 2;
            this.lblBseDrvEndTime.Text = "BSE Drv";
            this.lblBseDrvEndTime.Visible = false;
            // 
            // lblBseEquEndTime
            // 
            this.lblBseEquEndTime.AutoSize = true;
            this.lblBseEquEndTime.Location = new System.Drawing.Point(6, 43);
            this.lblBseEquEndTime.Name = "lblBseEquEndTime";
            this.lblBseEquEndTime.Size = new System.Drawing.Size(50, 13);
            this.lblBseEquEndTime.TabIndex = 1;
            this.lblBseEquEndTime.Text = "BSE Equ";
            // 
            // lblNseEquEndTime
            // 
            this.lblNseEquEndTime.AutoSize = true;
            this.lblNseEquEndTime.Location = new System.Drawing.Point(5, 16);
            this.lblNseEquEndTime.Name = "lblNseEquEndTime";
            this.lblNseEquEndTime.Size = new System.Drawing.Size(51, 13);
            this.lblNseEquEndTime.TabIndex = 0;
            this.lblNseEquEndTime.Text = "NSE Equ";
            // 
            // cboStrategies
            // 
            this.cboStrategies.FormattingEnabled = true;
            this.cboStrategies.Location = new System.Drawing.Point(206, 229);
            this.cboStrategies.Name = "cboStrategies";
            this.cboStrategies.Size = new System.Drawing.Size(158, 21);
            this.cboStrategies.TabIndex = 9;
            // 
            // lblPTStrategies
            // 
            this.lblPTStrategies.AutoSize = true;
            this.lblPTStrategies.Location = new System.Drawing.Point(100, 234);
            this.lblPTStrategies.Name = "lblPTStrategies";
            this.lblPTStrategies.Size = new System.Drawing.Size(83, 13);
            this.lblPTStrategies.TabIndex = 68;
            this.lblPTStrategies.Text = "P.T. Statergies :";
            // 
            // lblFlushtimeMin
            // 
            this.lblFlushtimeMin.AutoSize = true;
            this.lblFlushtimeMin.Location = new System.Drawing.Point(298, 184);
            this.lblFlushtimeMin.Name = "lblFlushtimeMin";
            this.lblFlushtimeMin.Size = new System.Drawing.Size(55, 13);
            this.lblFlushtimeMin.TabIndex = 67;
            this.lblFlushtimeMin.Text = "in Minutes";
            // 
            // txtFlushoutInterval
            // 
            this.txtFlushoutInterval.Location = new System.Drawing.Point(208, 181);
            this.txtFlushoutInterval.Name = "txtFlushoutInterval";
            this.txtFlushoutInterval.Size = new System.Drawing.Size(84, 20);
            this.txtFlushoutInterval.TabIndex = 7;
            // 
            // lblFlushtimerInterval
            // 
            this.lblFlushtimerInterval.AutoSize = true;
            this.lblFlushtimerInterval.Location = new System.Drawing.Point(69, 187);
            this.lblFlushtimerInterval.Name = "lblFlushtimerInterval";
            this.lblFlushtimerInterval.Size = new System.Drawing.Size(108, 13);
            this.lblFlushtimerInterval.TabIndex = 65;
            this.lblFlushtimerInterval.Text = "Flush out time stamps";
            // 
            // cboSecList
            // 
            this.cboSecList.FormattingEnabled = true;
            this.cboSecList.Location = new System.Drawing.Point(208, 156);
            this.cboSecList.Name = "cboSecList";
            this.cboSecList.Size = new System.Drawing.Size(157, 21);
            this.cboSecList.TabIndex = 6;
            // 
            // lblSecList
            // 
            this.lblSecList.AutoSize = true;
            this.lblSecList.Location = new System.Drawing.Point(123, 162);
            this.lblSecList.Name = "lblSecList";
            this.lblSecList.Size = new System.Drawing.Size(64, 13);
            this.lblSecList.TabIndex = 63;
            this.lblSecList.Text = "Security List";
            // 
            // cboProCli
            // 
            this.cboProCli.FormattingEnabled = true;
            this.cboProCli.Location = new System.Drawing.Point(209, 106);
            this.cboProCli.Name = "cboProCli";
            this.cboProCli.Size = new System.Drawing.Size(155, 21);
            this.cboProCli.TabIndex = 4;
            // 
            // lblProCli
            // 
            this.lblProCli.AutoSize = true;
            this.lblProCli.Location = new System.Drawing.Point(143, 111);
            this.lblProCli.Name = "lblProCli";
            this.lblProCli.Size = new System.Drawing.Size(39, 13);
            this.lblProCli.TabIndex = 61;
            this.lblProCli.Text = "Pro/Cli";
            // 
            // lblVWAPTyp
            // 
            this.lblVWAPTyp.AutoSize = true;
            this.lblVWAPTyp.Location = new System.Drawing.Point(128, 85);
            this.lblVWAPTyp.Name = "lblVWAPTyp";
            this.lblVWAPTyp.Size = new System.Drawing.Size(66, 13);
            this.lblVWAPTyp.TabIndex = 60;
            this.lblVWAPTyp.Text = "VWAP Type";
            // 
            // lblOptTyp
            // 
            this.lblOptTyp.AutoSize = true;
            this.lblOptTyp.Location = new System.Drawing.Point(126, 59);
            this.lblOptTyp.Name = "lblOptTyp";
            this.lblOptTyp.Size = new System.Drawing.Size(65, 13);
            this.lblOptTyp.TabIndex = 59;
            this.lblOptTyp.Text = "Option Type";
            // 
            // cboVWAPTyp
            // 
            this.cboVWAPTyp.FormattingEnabled = true;
            this.cboVWAPTyp.Location = new System.Drawing.Point(208, 80);
            this.cboVWAPTyp.Name = "cboVWAPTyp";
            this.cboVWAPTyp.Size = new System.Drawing.Size(156, 21);
            this.cboVWAPTyp.TabIndex = 3;
            // 
            // cboOptType
            // 
            this.cboOptType.FormattingEnabled = true;
            this.cboOptType.Location = new System.Drawing.Point(208, 54);
            this.cboOptType.Name = "cboOptType";
            this.cboOptType.Size = new System.Drawing.Size(158, 21);
            this.cboOptType.TabIndex = 2;
            // 
            // lblPreferedLanguage
            // 
            this.lblPreferedLanguage.AutoSize = true;
            this.lblPreferedLanguage.Location = new System.Drawing.Point(76, 291);
            this.lblPreferedLanguage.Name = "lblPreferedLanguage";
            this.lblPreferedLanguage.Size = new System.Drawing.Size(0, 13);
            this.lblPreferedLanguage.TabIndex = 55;
            this.lblPreferedLanguage.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // txtClientId
            // 
            this.txtClientId.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtClientId.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtClientId.Location = new System.Drawing.Point(208, 130);
            this.txtClientId.Name = "txtClientId";
            this.txtClientId.Size = new System.Drawing.Size(157, 21);
            this.txtClientId.TabIndex = 5;
            // 
            // cboOIType
            // 
            this.cboOIType.BackColor = System.Drawing.SystemColors.Window;
            this.cboOIType.Cursor = System.Windows.Forms.Cursors.Default;
            this.cboOIType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboOIType.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboOIType.ForeColor = System.Drawing.SystemColors.WindowText;
            this.cboOIType.Location = new System.Drawing.Point(206, 253);
            this.cboOIType.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cboOIType.Name = "cboOIType";
            this.cboOIType.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cboOIType.Size = new System.Drawing.Size(158, 21);
            this.cboOIType.TabIndex = 10;
            // 
            // lblOIType
            // 
            this.lblOIType.AutoSize = true;
            this.lblOIType.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblOIType.Location = new System.Drawing.Point(144, 257);
            this.lblOIType.Name = "lblOIType";
            this.lblOIType.Size = new System.Drawing.Size(53, 13);
            this.lblOIType.TabIndex = 43;
            this.lblOIType.Text = "OI Type";
            this.lblOIType.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // cboProduct
            // 
            this.cboProduct.BackColor = System.Drawing.SystemColors.Window;
            this.cboProduct.Cursor = System.Windows.Forms.Cursors.Default;
            this.cboProduct.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboProduct.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboProduct.ForeColor = System.Drawing.SystemColors.WindowText;
            this.cboProduct.Location = new System.Drawing.Point(207, 205);
            this.cboProduct.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cboProduct.Name = "cboProduct";
            this.cboProduct.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cboProduct.Size = new System.Drawing.Size(158, 21);
            this.cboProduct.TabIndex = 8;
            // 
            // lblProduct
            // 
            this.lblProduct.AutoSize = true;
            this.lblProduct.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblProduct.Location = new System.Drawing.Point(139, 210);
            this.lblProduct.Name = "lblProduct";
            this.lblProduct.Size = new System.Drawing.Size(50, 13);
            this.lblProduct.TabIndex = 43;
            this.lblProduct.Text = "Product";
            this.lblProduct.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblClientId
            // 
            this.lblClientId.AutoSize = true;
            this.lblClientId.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblClientId.Location = new System.Drawing.Point(93, 136);
            this.lblClientId.Name = "lblClientId";
            this.lblClientId.Size = new System.Drawing.Size(101, 13);
            this.lblClientId.TabIndex = 39;
            this.lblClientId.Text = "Default Client Id";
            this.lblClientId.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // cboInstrument
            // 
            this.cboInstrument.BackColor = System.Drawing.SystemColors.Window;
            this.cboInstrument.Cursor = System.Windows.Forms.Cursors.Default;
            this.cboInstrument.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboInstrument.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboInstrument.ForeColor = System.Drawing.SystemColors.WindowText;
            this.cboInstrument.Location = new System.Drawing.Point(209, 29);
            this.cboInstrument.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cboInstrument.Name = "cboInstrument";
            this.cboInstrument.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cboInstrument.Size = new System.Drawing.Size(158, 21);
            this.cboInstrument.TabIndex = 1;
            // 
            // lblInstrument
            // 
            this.lblInstrument.AutoSize = true;
            this.lblInstrument.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblInstrument.Location = new System.Drawing.Point(127, 33);
            this.lblInstrument.Name = "lblInstrument";
            this.lblInstrument.Size = new System.Drawing.Size(70, 13);
            this.lblInstrument.TabIndex = 35;
            this.lblInstrument.Text = "Instrument";
            this.lblInstrument.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // cboExchangeList
            // 
            this.cboExchangeList.BackColor = System.Drawing.SystemColors.Window;
            this.cboExchangeList.Cursor = System.Windows.Forms.Cursors.Default;
            this.cboExchangeList.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboExchangeList.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboExchangeList.ForeColor = System.Drawing.SystemColors.WindowText;
            this.cboExchangeList.Location = new System.Drawing.Point(209, 4);
            this.cboExchangeList.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cboExchangeList.Name = "cboExchangeList";
            this.cboExchangeList.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cboExchangeList.Size = new System.Drawing.Size(158, 21);
            this.cboExchangeList.TabIndex = 0;
            // 
            // lblExchange
            // 
            this.lblExchange.AutoSize = true;
            this.lblExchange.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblExchange.Location = new System.Drawing.Point(133, 9);
            this.lblExchange.Name = "lblExchange";
            this.lblExchange.Size = new System.Drawing.Size(62, 13);
            this.lblExchange.TabIndex = 33;
            this.lblExchange.Text = "Exchange";
            this.lblExchange.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // tbPrefOrdEntry
            // 
            this.tbPrefOrdEntry.BackColor = System.Drawing.Color.Transparent;
            this.tbPrefOrdEntry.Controls.Add(this.chkEquLot);
            this.tbPrefOrdEntry.Controls.Add(this.chkilliquid);
            this.tbPrefOrdEntry.Controls.Add(this.chkWeightageDistribution);
            this.tbPrefOrdEntry.Controls.Add(this.chkRestrictLimitOrd);
            this.tbPrefOrdEntry.Controls.Add(this.chkLimitPrice);
            this.tbPrefOrdEntry.Controls.Add(this.chkDisplayMktPrice);
            this.tbPrefOrdEntry.Controls.Add(this.chkSeriesSelect);
            this.tbPrefOrdEntry.Controls.Add(this.chkColorQryAsOE);
            this.tbPrefOrdEntry.Controls.Add(this.txtNSEProt);
            this.tbPrefOrdEntry.Controls.Add(this.txtBSEProt);
            this.tbPrefOrdEntry.Controls.Add(this.lblBSEProt);
            this.tbPrefOrdEntry.Controls.Add(this.lblNSEProt);
            this.tbPrefOrdEntry.Controls.Add(this.lblBSESellColorSet);
            this.tbPrefOrdEntry.Controls.Add(this.lblBSEBuyColorSet);
            this.tbPrefOrdEntry.Controls.Add(this.lblBSESellColor);
            this.tbPrefOrdEntry.Controls.Add(this.lBLBSEBuyColor);
            this.tbPrefOrdEntry.Controls.Add(this.lblNSESellColorSet);
            this.tbPrefOrdEntry.Controls.Add(this.lblNSEBuyColorSet);
            this.tbPrefOrdEntry.Controls.Add(this.btnResetColor);
            this.tbPrefOrdEntry.Controls.Add(this.lblSellColor);
            this.tbPrefOrdEntry.Controls.Add(this.lblBuyColor);
            this.tbPrefOrdEntry.Controls.Add(this.lblPerWarn);
            this.tbPrefOrdEntry.Controls.Add(this.grpOrdQty);
            this.tbPrefOrdEntry.Controls.Add(this.txtPerWarn);
            this.tbPrefOrdEntry.Controls.Add(this.chkDiscQty);
            this.tbPrefOrdEntry.Controls.Add(this.chkConfOrder);
            this.tbPrefOrdEntry.Controls.Add(this.chkPrcWarn);
            this.tbPrefOrdEntry.ForeColor = System.Drawing.Color.Black;
            this.tbPrefOrdEntry.Location = new System.Drawing.Point(4, 19);
            this.tbPrefOrdEntry.Name = "tbPrefOrdEntry";
            this.tbPrefOrdEntry.Padding = new System.Windows.Forms.Padding(3);
            this.tbPrefOrdEntry.Size = new System.Drawing.Size(681, 369);
            this.tbPrefOrdEntry.TabIndex = 1;
            this.tbPrefOrdEntry.Text = "Order Entry";
            this.tbPrefOrdEntry.UseVisualStyleBackColor = true;
            // 
            // chkEquLot
            // 
            this.chkEquLot.AutoSize = true;
            this.chkEquLot.Location = new System.Drawing.Point(299, 343);
            this.chkEquLot.Name = "chkEquLot";
            this.chkEquLot.Size = new System.Drawing.Size(135, 17);
            this.chkEquLot.TabIndex = 58;
            this.chkEquLot.Text = "Pick Lot Size for Equity";
            this.chkEquLot.UseVisualStyleBackColor = true;
            // 
            // chkilliquid
            // 
            this.chkilliquid.AutoSize = true;
            this.chkilliquid.Location = new System.Drawing.Point(23, 58);
            this.chkilliquid.Name = "chkilliquid";
            this.chkilliquid.Size = new System.Drawing.Size(139, 17);
            this.chkilliquid.TabIndex = 57;
            this.chkilliquid.Text = "Illiquid Security Warning";
            this.chkilliquid.UseVisualStyleBackColor = true;
            // 
            // chkWeightageDistribution
            // 
            this.chkWeightageDistribution.AutoSize = true;
            this.chkWeightageDistribution.Location = new System.Drawing.Point(23, 343);
            this.chkWeightageDistribution.Name = "chkWeightageDistribution";
            this.chkWeightageDistribution.Size = new System.Drawing.Size(229, 17);
            this.chkWeightageDistribution.TabIndex = 56;
            this.chkWeightageDistribution.Text = "Portfolio Weightage Redistribution Warning";
            this.chkWeightageDistribution.UseVisualStyleBackColor = true;
            // 
            // chkRestrictLimitOrd
            // 
            this.chkRestrictLimitOrd.AutoSize = true;
            this.chkRestrictLimitOrd.Location = new System.Drawing.Point(43, 320);
            this.chkRestrictLimitOrd.Name = "chkRestrictLimitOrd";
            this.chkRestrictLimitOrd.Size = new System.Drawing.Size(287, 17);
            this.chkRestrictLimitOrd.TabIndex = 17;
            this.chkRestrictLimitOrd.Text = "Restrict Non Benefit Price Difference Orders for Limit OI";
            this.chkRestrictLimitOrd.UseVisualStyleBackColor = true;
            // 
            // chkLimitPrice
            // 
            this.chkLimitPrice.AutoSize = true;
            this.chkLimitPrice.Location = new System.Drawing.Point(22, 297);
            this.chkLimitPrice.Name = "chkLimitPrice";
            this.chkLimitPrice.Size = new System.Drawing.Size(131, 17);
            this.chkLimitPrice.TabIndex = 16;
            this.chkLimitPrice.Text = "Limit OI Price Warning";
            this.chkLimitPrice.UseVisualStyleBackColor = true;
            // 
            // chkDisplayMktPrice
            // 
            this.chkDisplayMktPrice.AutoSize = true;
            this.chkDisplayMktPrice.Location = new System.Drawing.Point(22, 274);
            this.chkDisplayMktPrice.Name = "chkDisplayMktPrice";
            this.chkDisplayMktPrice.Size = new System.Drawing.Size(133, 17);
            this.chkDisplayMktPrice.TabIndex = 15;
            this.chkDisplayMktPrice.Text = "MKT OI Price Warning";
            this.chkDisplayMktPrice.UseVisualStyleBackColor = true;
            // 
            // chkSeriesSelect
            // 
            this.chkSeriesSelect.AutoSize = true;
            this.chkSeriesSelect.Location = new System.Drawing.Point(23, 251);
            this.chkSeriesSelect.Name = "chkSeriesSelect";
            this.chkSeriesSelect.Size = new System.Drawing.Size(236, 17);
            this.chkSeriesSelect.TabIndex = 14;
            this.chkSeriesSelect.Text = "Show Available Series Before Sending Order";
            this.chkSeriesSelect.UseVisualStyleBackColor = true;
            // 
            // chkColorQryAsOE
            // 
            this.chkColorQryAsOE.AutoSize = true;
            this.chkColorQryAsOE.Location = new System.Drawing.Point(22, 228);
            this.chkColorQryAsOE.Name = "chkColorQryAsOE";
            this.chkColorQryAsOE.Size = new System.Drawing.Size(173, 17);
            this.chkColorQryAsOE.TabIndex = 13;
            this.chkColorQryAsOE.Text = "Apply Color Change for Queries";
            this.chkColorQryAsOE.UseVisualStyleBackColor = true;
            this.chkColorQryAsOE.Visible = false;
            // 
            // txtNSEProt
            // 
            this.txtNSEProt.Location = new System.Drawing.Point(97, 153);
            this.txtNSEProt.Name = "txtNSEProt";
            this.txtNSEProt.Size = new System.Drawing.Size(68, 20);
            this.txtNSEProt.TabIndex = 6;
            // 
            // txtBSEProt
            // 
            this.txtBSEProt.Location = new System.Drawing.Point(256, 153);
            this.txtBSEProt.Name = "txtBSEProt";
            this.txtBSEProt.Size = new System.Drawing.Size(84, 20);
            this.txtBSEProt.TabIndex = 7;
            // 
            // lblBSEProt
            // 
            this.lblBSEProt.AutoSize = true;
            this.lblBSEProt.Location = new System.Drawing.Point(191, 156);
            this.lblBSEProt.Name = "lblBSEProt";
            this.lblBSEProt.Size = new System.Drawing.Size(50, 13);
            this.lblBSEProt.TabIndex = 55;
            this.lblBSEProt.Text = "BSE Prot";
            // 
            // lblNSEProt
            // 
            this.lblNSEProt.AutoSize = true;
            this.lblNSEProt.Location = new System.Drawing.Point(19, 156);
            this.lblNSEProt.Name = "lblNSEProt";
            this.lblNSEProt.Size = new System.Drawing.Size(51, 13);
            this.lblNSEProt.TabIndex = 54;
            this.lblNSEProt.Text = "NSE Prot";
            // 
            // lblBSESellColorSet
            // 
            this.lblBSESellColorSet.BackColor = System.Drawing.Color.Red;
            this.lblBSESellColorSet.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblBSESellColorSet.ForeColor = System.Drawing.Color.White;
            this.lblBSESellColorSet.Location = new System.Drawing.Point(256, 206);
            this.lblBSESellColorSet.Name = "lblBSESellColorSet";
            this.lblBSESellColorSet.Size = new System.Drawing.Size(64, 19);
            this.lblBSESellColorSet.TabIndex = 11;
            this.lblBSESellColorSet.Text = "Sell";
            this.lblBSESellColorSet.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblBSEBuyColorSet
            // 
            this.lblBSEBuyColorSet.BackColor = System.Drawing.Color.Blue;
            this.lblBSEBuyColorSet.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblBSEBuyColorSet.ForeColor = System.Drawing.Color.White;
            this.lblBSEBuyColorSet.Location = new System.Drawing.Point(256, 186);
            this.lblBSEBuyColorSet.Name = "lblBSEBuyColorSet";
            this.lblBSEBuyColorSet.Size = new System.Drawing.Size(64, 19);
            this.lblBSEBuyColorSet.TabIndex = 1;
            this.lblBSEBuyColorSet.Text = "Buy";
            this.lblBSEBuyColorSet.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblBSESellColor
            // 
            this.lblBSESellColor.AutoSize = true;
            this.lblBSESellColor.Location = new System.Drawing.Point(192, 209);
            this.lblBSESellColor.Name = "lblBSESellColor";
            this.lblBSESellColor.Size = new System.Drawing.Size(48, 13);
            this.lblBSESellColor.TabIndex = 51;
            this.lblBSESellColor.Text = "BSE Sell";
            // 
            // lBLBSEBuyColor
            // 
            this.lBLBSEBuyColor.AutoSize = true;
            this.lBLBSEBuyColor.Location = new System.Drawing.Point(192, 186);
            this.lBLBSEBuyColor.Name = "lBLBSEBuyColor";
            this.lBLBSEBuyColor.Size = new System.Drawing.Size(49, 13);
            this.lBLBSEBuyColor.TabIndex = 50;
            this.lBLBSEBuyColor.Text = "BSE Buy";
            // 
            // lblNSESellColorSet
            // 
            this.lblNSESellColorSet.BackColor = System.Drawing.Color.Red;
            this.lblNSESellColorSet.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblNSESellColorSet.ForeColor = System.Drawing.Color.White;
            this.lblNSESellColorSet.Location = new System.Drawing.Point(97, 206);
            this.lblNSESellColorSet.Name = "lblNSESellColorSet";
            this.lblNSESellColorSet.Size = new System.Drawing.Size(68, 19);
            this.lblNSESellColorSet.TabIndex = 9;
            this.lblNSESellColorSet.Text = "Sell";
            this.lblNSESellColorSet.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblNSEBuyColorSet
            // 
            this.lblNSEBuyColorSet.BackColor = System.Drawing.Color.Blue;
            this.lblNSEBuyColorSet.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblNSEBuyColorSet.ForeColor = System.Drawing.Color.White;
            this.lblNSEBuyColorSet.Location = new System.Drawing.Point(97, 186);
            this.lblNSEBuyColorSet.Name = "lblNSEBuyColorSet";
            this.lblNSEBuyColorSet.Size = new System.Drawing.Size(68, 19);
            this.lblNSEBuyColorSet.TabIndex = 8;
            this.lblNSEBuyColorSet.Text = "Buy";
            this.lblNSEBuyColorSet.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnResetColor
            // 
            this.btnResetColor.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnResetColor.Location = new System.Drawing.Point(354, 202);
            this.btnResetColor.Name = "btnResetColor";
            this.btnResetColor.Size = new System.Drawing.Size(93, 33);
            this.btnResetColor.TabIndex = 12;
            this.btnResetColor.Text = "Reset Colors";
            this.btnResetColor.UseVisualStyleBackColor = true;
            // 
            // lblSellColor
            // 
            this.lblSellColor.AutoSize = true;
            this.lblSellColor.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSellColor.Location = new System.Drawing.Point(20, 212);
            this.lblSellColor.Name = "lblSellColor";
            this.lblSellColor.Size = new System.Drawing.Size(55, 13);
            this.lblSellColor.TabIndex = 49;
            this.lblSellColor.Text = "NSE Sell";
            this.lblSellColor.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblBuyColor
            // 
            this.lblBuyColor.AutoSize = true;
            this.lblBuyColor.BackColor = System.Drawing.Color.Transparent;
            this.lblBuyColor.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblBuyColor.ForeColor = System.Drawing.Color.Black;
            this.lblBuyColor.Location = new System.Drawing.Point(19, 186);
            this.lblBuyColor.Name = "lblBuyColor";
            this.lblBuyColor.Size = new System.Drawing.Size(56, 13);
            this.lblBuyColor.TabIndex = 48;
            this.lblBuyColor.Text = "NSE Buy";
            this.lblBuyColor.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblPerWarn
            // 
            this.lblPerWarn.AutoSize = true;
            this.lblPerWarn.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPerWarn.Location = new System.Drawing.Point(19, 130);
            this.lblPerWarn.Name = "lblPerWarn";
            this.lblPerWarn.Size = new System.Drawing.Size(70, 13);
            this.lblPerWarn.TabIndex = 46;
            this.lblPerWarn.Text = "% Warning";
            this.lblPerWarn.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // grpOrdQty
            // 
            this.grpOrdQty.Controls.Add(this.rbtnAvailableLot);
            this.grpOrdQty.Controls.Add(this.rbtnMinLot);
            this.grpOrdQty.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.grpOrdQty.Location = new System.Drawing.Point(22, 10);
            this.grpOrdQty.Name = "grpOrdQty";
            this.grpOrdQty.Size = new System.Drawing.Size(318, 39);
            this.grpOrdQty.TabIndex = 0;
            this.grpOrdQty.TabStop = false;
            this.grpOrdQty.Text = "Default Order Quantity";
            // 
            // rbtnAvailableLot
            // 
            this.rbtnAvailableLot.AutoSize = true;
            this.rbtnAvailableLot.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rbtnAvailableLot.Location = new System.Drawing.Point(204, 16);
            this.rbtnAvailableLot.Name = "rbtnAvailableLot";
            this.rbtnAvailableLot.Size = new System.Drawing.Size(98, 17);
            this.rbtnAvailableLot.TabIndex = 1;
            this.rbtnAvailableLot.TabStop = true;
            this.rbtnAvailableLot.Text = "Available Lot";
            this.rbtnAvailableLot.UseVisualStyleBackColor = true;
            // 
            // rbtnMinLot
            // 
            this.rbtnMinLot.AutoSize = true;
            this.rbtnMinLot.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rbtnMinLot.Location = new System.Drawing.Point(19, 16);
            this.rbtnMinLot.Name = "rbtnMinLot";
            this.rbtnMinLot.Size = new System.Drawing.Size(97, 17);
            this.rbtnMinLot.TabIndex = 0;
            this.rbtnMinLot.TabStop = true;
            this.rbtnMinLot.Text = "Minimum Lot";
            this.rbtnMinLot.UseVisualStyleBackColor = true;
            // 
            // txtPerWarn
            // 
            this.txtPerWarn.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtPerWarn.Location = new System.Drawing.Point(97, 127);
            this.txtPerWarn.Name = "txtPerWarn";
            this.txtPerWarn.Size = new System.Drawing.Size(67, 21);
            this.txtPerWarn.TabIndex = 4;
            // 
            // chkDiscQty
            // 
            this.chkDiscQty.AutoSize = true;
            this.chkDiscQty.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkDiscQty.Location = new System.Drawing.Point(185, 130);
            this.chkDiscQty.Name = "chkDiscQty";
            this.chkDiscQty.Size = new System.Drawing.Size(155, 17);
            this.chkDiscQty.TabIndex = 5;
            this.chkDiscQty.Text = "Full Quantity Disclosed";
            this.chkDiscQty.UseVisualStyleBackColor = true;
            // 
            // chkConfOrder
            // 
            this.chkConfOrder.AutoSize = true;
            this.chkConfOrder.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkConfOrder.Location = new System.Drawing.Point(22, 104);
            this.chkConfOrder.Name = "chkConfOrder";
            this.chkConfOrder.Size = new System.Drawing.Size(207, 17);
            this.chkConfOrder.TabIndex = 3;
            this.chkConfOrder.Text = "Confirm Before Sending Orders";
            this.chkConfOrder.UseVisualStyleBackColor = true;
            // 
            // chkPrcWarn
            // 
            this.chkPrcWarn.AutoSize = true;
            this.chkPrcWarn.Location = new System.Drawing.Point(22, 81);
            this.chkPrcWarn.Name = "chkPrcWarn";
            this.chkPrcWarn.Size = new System.Drawing.Size(269, 17);
            this.chkPrcWarn.TabIndex = 2;
            this.chkPrcWarn.Text = "Price Warning Before Sending the Orders (Equ,Drv)";
            this.chkPrcWarn.UseVisualStyleBackColor = true;
            // 
            // tbPrefMktWtch
            // 
            this.tbPrefMktWtch.BackColor = System.Drawing.Color.Transparent;
            this.tbPrefMktWtch.Controls.Add(this.chkAllowBPSCalc);
            this.tbPrefMktWtch.Controls.Add(this.btnGridLineColor);
            this.tbPrefMktWtch.Controls.Add(this.rbtnDec);
            this.tbPrefMktWtch.Controls.Add(this.grpExchClr);
            this.tbPrefMktWtch.Controls.Add(this.gbxSingleMWSelect);
            this.tbPrefMktWtch.Controls.Add(this.rbtnAsc);
            this.tbPrefMktWtch.Controls.Add(this.btnDefMWSetting);
            this.tbPrefMktWtch.Controls.Add(this.cboSortColumns);
            this.tbPrefMktWtch.Controls.Add(this.btnSaveAsDefault);
            this.tbPrefMktWtch.Controls.Add(this.chkEnableAutoSort);
            this.tbPrefMktWtch.ForeColor = System.Drawing.Color.Black;
            this.tbPrefMktWtch.Location = new System.Drawing.Point(4, 19);
            this.tbPrefMktWtch.Name = "tbPrefMktWtch";
            this.tbPrefMktWtch.Size = new System.Drawing.Size(681, 369);
            this.tbPrefMktWtch.TabIndex = 2;
            this.tbPrefMktWtch.Text = "Market Watch";
            this.tbPrefMktWtch.UseVisualStyleBackColor = true;
            // 
            // chkAllowBPSCalc
            // 
            this.chkAllowBPSCalc.AutoSize = true;
            this.chkAllowBPSCalc.Location = new System.Drawing.Point(397, 220);
            this.chkAllowBPSCalc.Name = "chkAllowBPSCalc";
            this.chkAllowBPSCalc.Size = new System.Drawing.Size(138, 17);
            this.chkAllowBPSCalc.TabIndex = 8;
            this.chkAllowBPSCalc.Text = "Enable BPS Calculation";
            this.chkAllowBPSCalc.UseVisualStyleBackColor = true;
            // 
            // btnGridLineColor
            // 
            this.btnGridLineColor.Location = new System.Drawing.Point(538, 337);
            this.btnGridLineColor.Name = "btnGridLineColor";
            this.btnGridLineColor.Size = new System.Drawing.Size(15, 23);
            this.btnGridLineColor.TabIndex = 4;
            this.btnGridLineColor.Text = "Color";
            this.btnGridLineColor.UseVisualStyleBackColor = true;
            this.btnGridLineColor.Visible = false;
            // 
            // rbtnDec
            // 
            this.rbtnDec.AutoSize = true;
            this.rbtnDec.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rbtnDec.Location = new System.Drawing.Point(563, 332);
            this.rbtnDec.Name = "rbtnDec";
            this.rbtnDec.Size = new System.Drawing.Size(85, 17);
            this.rbtnDec.TabIndex = 4;
            this.rbtnDec.TabStop = true;
            this.rbtnDec.Text = "Decending";
            this.rbtnDec.UseVisualStyleBackColor = true;
            this.rbtnDec.Visible = false;
            // 
            // grpExchClr
            // 
            this.grpExchClr.Controls.Add(this.dgExch);
            this.grpExchClr.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.grpExchClr.Location = new System.Drawing.Point(391, 4);
            this.grpExchClr.Name = "grpExchClr";
            this.grpExchClr.Size = new System.Drawing.Size(223, 210);
            this.grpExchClr.TabIndex = 6;
            this.grpExchClr.TabStop = false;
            this.grpExchClr.Text = "Exchangewise Color Settings";
            // 
            // dgExch
            // 
            this.dgExch.AllowUserToAddRows = false;
            this.dgExch.AllowUserToDeleteRows = false;
            this.dgExch.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgExch.Location = new System.Drawing.Point(4, 19);
            this.dgExch.Name = "dgExch";
            this.dgExch.ReadOnly = true;
            this.dgExch.RowHeadersVisible = false;
            this.dgExch.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.dgExch.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgExch.Size = new System.Drawing.Size(214, 185);
            this.dgExch.TabIndex = 0;
            // 
            // gbxSingleMWSelect
            // 
            this.gbxSingleMWSelect.Controls.Add(this.chkApplyToAll);
            this.gbxSingleMWSelect.Controls.Add(this.grpPreview);
            this.gbxSingleMWSelect.Controls.Add(this.chklstbxColumns);
            this.gbxSingleMWSelect.Controls.Add(this.cboMW);
            this.gbxSingleMWSelect.Controls.Add(this.lblMWSelect);
            this.gbxSingleMWSelect.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gbxSingleMWSelect.Location = new System.Drawing.Point(5, 4);
            this.gbxSingleMWSelect.Name = "gbxSingleMWSelect";
            this.gbxSingleMWSelect.Size = new System.Drawing.Size(386, 362);
            this.gbxSingleMWSelect.TabIndex = 2;
            this.gbxSingleMWSelect.TabStop = false;
            this.gbxSingleMWSelect.Text = "Selection for Individual Market Watch";
            // 
            // chkApplyToAll
            // 
            this.chkApplyToAll.AutoSize = true;
            this.chkApplyToAll.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkApplyToAll.Location = new System.Drawing.Point(287, 17);
            this.chkApplyToAll.Name = "chkApplyToAll";
            this.chkApplyToAll.Size = new System.Drawing.Size(94, 17);
            this.chkApplyToAll.TabIndex = 16;
            this.chkApplyToAll.Text = "Apply To All";
            this.chkApplyToAll.UseVisualStyleBackColor = true;
            // 
            // grpPreview
            // 
            this.grpPreview.Controls.Add(this.dgMktWatch);
            this.grpPreview.Controls.Add(this.btnHeaderFont);
            this.grpPreview.Controls.Add(this.grpbxGridLines);
            this.grpPreview.Controls.Add(this.btnFont);
            this.grpPreview.Controls.Add(this.btnBackcolor);
            this.grpPreview.Location = new System.Drawing.Point(7, 241);
            this.grpPreview.Name = "grpPreview";
            this.grpPreview.Size = new System.Drawing.Size(375, 115);
            this.grpPreview.TabIndex = 9;
            this.grpPreview.TabStop = false;
            this.grpPreview.Text = "Preview";
            // 
            // dgMktWatch
            // 
            this.dgMktWatch.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgMktWatch.Location = new System.Drawing.Point(3, 16);
            this.dgMktWatch.Name = "dgMktWatch";
            this.dgMktWatch.RowHeadersVisible = false;
            this.dgMktWatch.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.dgMktWatch.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgMktWatch.Size = new System.Drawing.Size(203, 93);
            this.dgMktWatch.TabIndex = 1;
            // 
            // btnHeaderFont
            // 
            this.btnHeaderFont.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnHeaderFont.Location = new System.Drawing.Point(211, 19);
            this.btnHeaderFont.Name = "btnHeaderFont";
            this.btnHeaderFont.Size = new System.Drawing.Size(78, 23);
            this.btnHeaderFont.TabIndex = 2;
            this.btnHeaderFont.Text = "Header Font";
            this.btnHeaderFont.UseVisualStyleBackColor = true;
            // 
            // grpbxGridLines
            // 
            this.grpbxGridLines.Controls.Add(this.chkVert);
            this.grpbxGridLines.Controls.Add(this.chkHori);
            this.grpbxGridLines.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.grpbxGridLines.Location = new System.Drawing.Point(291, 16);
            this.grpbxGridLines.Name = "grpbxGridLines";
            this.grpbxGridLines.Size = new System.Drawing.Size(82, 88);
            this.grpbxGridLines.TabIndex = 3;
            this.grpbxGridLines.TabStop = false;
            this.grpbxGridLines.Text = "Grid Lines";
            // 
            // chkVert
            // 
            this.chkVert.AutoSize = true;
            this.chkVert.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkVert.Location = new System.Drawing.Point(4, 51);
            this.chkVert.Name = "chkVert";
            this.chkVert.Size = new System.Drawing.Size(69, 17);
            this.chkVert.TabIndex = 1;
            this.chkVert.Text = "Vertical";
            this.chkVert.UseVisualStyleBackColor = true;
            // 
            // chkHori
            // 
            this.chkHori.AutoSize = true;
            this.chkHori.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkHori.Location = new System.Drawing.Point(3, 28);
            this.chkHori.Name = "chkHori";
            this.chkHori.Size = new System.Drawing.Size(83, 17);
            this.chkHori.TabIndex = 0;
            this.chkHori.Text = "Horizontal";
            this.chkHori.UseVisualStyleBackColor = true;
            // 
            // btnFont
            // 
            this.btnFont.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnFont.Location = new System.Drawing.Point(210, 77);
            this.btnFont.Name = "btnFont";
            this.btnFont.Size = new System.Drawing.Size(78, 23);
            this.btnFont.TabIndex = 6;
            this.btnFont.Text = "Font";
            this.btnFont.UseVisualStyleBackColor = true;
            // 
            // btnBackcolor
            // 
            this.btnBackcolor.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnBackcolor.Location = new System.Drawing.Point(210, 48);
            this.btnBackcolor.Name = "btnBackcolor";
            this.btnBackcolor.Size = new System.Drawing.Size(78, 23);
            this.btnBackcolor.TabIndex = 5;
            this.btnBackcolor.Text = "Backcolor";
            this.btnBackcolor.UseVisualStyleBackColor = true;
            // 
            // chklstbxColumns
            // 
            this.chklstbxColumns.CheckOnClick = true;
            this.chklstbxColumns.ColumnWidth = 10;
            this.chklstbxColumns.FormattingEnabled = true;
            this.chklstbxColumns.Location = new System.Drawing.Point(3, 42);
            this.chklstbxColumns.Name = "chklstbxColumns";
            this.chklstbxColumns.Size = new System.Drawing.Size(377, 196);
            this.chklstbxColumns.TabIndex = 7;
            // 
            // cboMW
            // 
            this.cboMW.FormattingEnabled = true;
            this.cboMW.Location = new System.Drawing.Point(93, 16);
            this.cboMW.Name = "cboMW";
            this.cboMW.Size = new System.Drawing.Size(186, 21);
            this.cboMW.TabIndex = 1;
            // 
            // lblMWSelect
            // 
            this.lblMWSelect.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMWSelect.Location = new System.Drawing.Point(8, 17);
            this.lblMWSelect.Name = "lblMWSelect";
            this.lblMWSelect.Size = new System.Drawing.Size(86, 21);
            this.lblMWSelect.TabIndex = 0;
            this.lblMWSelect.Text = "Market Watch :";
            this.lblMWSelect.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // rbtnAsc
            // 
            this.rbtnAsc.AutoSize = true;
            this.rbtnAsc.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rbtnAsc.Location = new System.Drawing.Point(563, 314);
            this.rbtnAsc.Name = "rbtnAsc";
            this.rbtnAsc.Size = new System.Drawing.Size(83, 17);
            this.rbtnAsc.TabIndex = 3;
            this.rbtnAsc.TabStop = true;
            this.rbtnAsc.Text = "Ascending";
            this.rbtnAsc.UseVisualStyleBackColor = true;
            this.rbtnAsc.Visible = false;
            // 
            // btnDefMWSetting
            // 
            this.btnDefMWSetting.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnDefMWSetting.Location = new System.Drawing.Point(393, 343);
            this.btnDefMWSetting.Name = "btnDefMWSetting";
            this.btnDefMWSetting.Size = new System.Drawing.Size(139, 23);
            this.btnDefMWSetting.TabIndex = 5;
            this.btnDefMWSetting.Text = "Load Def MW Settings";
            this.btnDefMWSetting.UseVisualStyleBackColor = true;
            // 
            // cboSortColumns
            // 
            this.cboSortColumns.FormattingEnabled = true;
            this.cboSortColumns.Location = new System.Drawing.Point(559, 287);
            this.cboSortColumns.Name = "cboSortColumns";
            this.cboSortColumns.Size = new System.Drawing.Size(87, 21);
            this.cboSortColumns.TabIndex = 2;
            // 
            // btnSaveAsDefault
            // 
            this.btnSaveAsDefault.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSaveAsDefault.Location = new System.Drawing.Point(394, 314);
            this.btnSaveAsDefault.Name = "btnSaveAsDefault";
            this.btnSaveAsDefault.Size = new System.Drawing.Size(138, 23);
            this.btnSaveAsDefault.TabIndex = 7;
            this.btnSaveAsDefault.Text = "Save As Default";
            this.btnSaveAsDefault.UseVisualStyleBackColor = true;
            // 
            // chkEnableAutoSort
            // 
            this.chkEnableAutoSort.AutoSize = true;
            this.chkEnableAutoSort.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkEnableAutoSort.Location = new System.Drawing.Point(447, 289);
            this.chkEnableAutoSort.Name = "chkEnableAutoSort";
            this.chkEnableAutoSort.Size = new System.Drawing.Size(109, 17);
            this.chkEnableAutoSort.TabIndex = 1;
            this.chkEnableAutoSort.Text = "Enable Sorting";
            this.chkEnableAutoSort.UseVisualStyleBackColor = true;
            // 
            // tbPrefHotKeys
            // 
            this.tbPrefHotKeys.BackColor = System.Drawing.Color.Transparent;
            this.tbPrefHotKeys.Controls.Add(this.txtSecDetails);
            this.tbPrefHotKeys.Controls.Add(this.txtSysMsg);
            this.tbPrefHotKeys.Controls.Add(this.txtSnapQuote);
            this.tbPrefHotKeys.Controls.Add(this.lblSecDet);
            this.tbPrefHotKeys.Controls.Add(this.lblSysMsg);
        }
    }
}
