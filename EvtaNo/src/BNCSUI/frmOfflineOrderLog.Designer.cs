using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace EvtaNo.BNCSUI
{
    public partial class frmOfflineOrderLog : Form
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
            this.fpsAllSystemMsgs = new FarPoint.Win.Spread.FpSpread();
            this.fpsOfflineOrderLog = new FarPoint.Win.Spread.FpSpread();
            this.fpsOfflineOrderLog_Sheet = new FarPoint.Win.Spread.SheetView();
            this.gbSegment = new System.Windows.Forms.GroupBox();
            this.rdoDerivative = new System.Windows.Forms.RadioButton();
            this.rdoEquity = new System.Windows.Forms.RadioButton();
            this.gbClient = new System.Windows.Forms.GroupBox();
            this.btnSearch = new System.Windows.Forms.Button();
            this.txtSearch = new System.Windows.Forms.TextBox();
            this.rdoCLI = new System.Windows.Forms.RadioButton();
            this.rdoPRO = new System.Windows.Forms.RadioButton();
            this.btnShow = new System.Windows.Forms.Button();
            this.lblErrorMsg = new System.Windows.Forms.Label();
            this.lblSegment = new System.Windows.Forms.Label();
            this.cboSegment = new System.Windows.Forms.ComboBox();
            ((System.ComponentModel.ISupportInitialize)(this.fpsAllSystemMsgs)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fpsOfflineOrderLog)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fpsOfflineOrderLog_Sheet)).BeginInit();
            this.gbSegment.SuspendLayout();
            this.gbClient.SuspendLayout();
            this.SuspendLayout();
            // 
            // fpsAllSystemMsgs
            // 
            this.fpsAllSystemMsgs.AccessibleDescription = global::TraderWorkstation.Resources.rsPelvaTec.frmBulkAlgoOrderCreator_panel1;
            this.fpsAllSystemMsgs.Location = new System.Drawing.Point(0, 0);
            this.fpsAllSystemMsgs.Name = "fpsAllSystemMsgs";
            this.fpsAllSystemMsgs.Size = new System.Drawing.Size(200, 100);
            this.fpsAllSystemMsgs.TabIndex = 0;
            // 
            // fpsOfflineOrderLog
            // 
            this.fpsOfflineOrderLog.AccessibleDescription = "fpsOfflineOrderLog, Sheet1, Row 0, Column 34, ";
            this.fpsOfflineOrderLog.BackColor = System.Drawing.SystemColors.Control;
            this.fpsOfflineOrderLog.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.fpsOfflineOrderLog.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fpsOfflineOrderLog.Location = new System.Drawing.Point(4, 3);
            this.fpsOfflineOrderLog.Name = "fpsOfflineOrderLog";
            this.fpsOfflineOrderLog.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.fpsOfflineOrderLog.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] {
            this.fpsOfflineOrderLog_Sheet});
            this.fpsOfflineOrderLog.Size = new System.Drawing.Size(777, 163);
            this.fpsOfflineOrderLog.TabIndex = 11;
            this.fpsOfflineOrderLog.TabStrip.ActiveSheetTab.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(76)))), ((int)(((byte)(138)))), ((int)(((byte)(196)))));
            this.fpsOfflineOrderLog.TabStrip.ActiveSheetTab.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fpsOfflineOrderLog.TabStrip.ButtonPolicy = FarPoint.Win.Spread.TabStripButtonPolicy.ShowAlways;
            this.fpsOfflineOrderLog.TabStrip.DefaultSheetTab.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fpsOfflineOrderLog.TabStripInsertTab = false;
            this.fpsOfflineOrderLog.TabStripPolicy = FarPoint.Win.Spread.TabStripPolicy.Always;
            // 
            // fpsOfflineOrderLog_Sheet
            // 
            this.fpsOfflineOrderLog_Sheet.Reset();
            this.fpsOfflineOrderLog_Sheet.SheetName = "Sheet1";
            // Formulas and custom names must be loaded with R1C1 reference style
            this.fpsOfflineOrderLog_Sheet.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.R1C1;
            this.fpsOfflineOrderLog_Sheet.ColumnCount = 35;
            this.fpsOfflineOrderLog_Sheet.RowCount = 10;
            this.fpsOfflineOrderLog_Sheet.ActiveColumnIndex = 34;
            this.fpsOfflineOrderLog_Sheet.Cells.Get(0, 34).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.General;
            this.fpsOfflineOrderLog_Sheet.Cells.Get(0, 34).Locked = false;
            this.fpsOfflineOrderLog_Sheet.ColumnHeader.Cells.Get(0, 0).Value = "RefNo";
            this.fpsOfflineOrderLog_Sheet.ColumnHeader.Cells.Get(0, 1).Value = "Instrument";
            this.fpsOfflineOrderLog_Sheet.ColumnHeader.Cells.Get(0, 2).Value = "Symbol";
            this.fpsOfflineOrderLog_Sheet.ColumnHeader.Cells.Get(0, 3).Value = "Exp. Date";
            this.fpsOfflineOrderLog_Sheet.ColumnHeader.Cells.Get(0, 4).Value = "Str Price";
            this.fpsOfflineOrderLog_Sheet.ColumnHeader.Cells.Get(0, 5).Value = "Opt";
            this.fpsOfflineOrderLog_Sheet.ColumnHeader.Cells.Get(0, 6).Value = "Exch";
            this.fpsOfflineOrderLog_Sheet.ColumnHeader.Cells.Get(0, 7).Value = "O/C";
            this.fpsOfflineOrderLog_Sheet.ColumnHeader.Cells.Get(0, 8).Value = "U/V";
            this.fpsOfflineOrderLog_Sheet.ColumnHeader.Cells.Get(0, 9).Value = "Mkt";
            this.fpsOfflineOrderLog_Sheet.ColumnHeader.Cells.Get(0, 10).Value = "B/S";
            this.fpsOfflineOrderLog_Sheet.ColumnHeader.Cells.Get(0, 11).Value = "Qty";
            this.fpsOfflineOrderLog_Sheet.ColumnHeader.Cells.Get(0, 12).Value = "Disc Qty";
            this.fpsOfflineOrderLog_Sheet.ColumnHeader.Cells.Get(0, 13).Value = "Price";
            this.fpsOfflineOrderLog_Sheet.ColumnHeader.Cells.Get(0, 14).Value = "Client";
            this.fpsOfflineOrderLog_Sheet.ColumnHeader.Cells.Get(0, 15).Value = "Book";
            this.fpsOfflineOrderLog_Sheet.ColumnHeader.Cells.Get(0, 16).Value = "DiscQtyFlg";
            this.fpsOfflineOrderLog_Sheet.ColumnHeader.Cells.Get(0, 17).Value = "GTC";
            this.fpsOfflineOrderLog_Sheet.ColumnHeader.Cells.Get(0, 18).Value = "Day Flg";
            this.fpsOfflineOrderLog_Sheet.ColumnHeader.Cells.Get(0, 19).Value = "IOC";
            this.fpsOfflineOrderLog_Sheet.ColumnHeader.Cells.Get(0, 20).Value = "MFFlg";
            this.fpsOfflineOrderLog_Sheet.ColumnHeader.Cells.Get(0, 21).Value = "MKTFlg";
            this.fpsOfflineOrderLog_Sheet.ColumnHeader.Cells.Get(0, 22).Value = "SLFlg";
            this.fpsOfflineOrderLog_Sheet.ColumnHeader.Cells.Get(0, 23).Value = "MITFlg";
            this.fpsOfflineOrderLog_Sheet.ColumnHeader.Cells.Get(0, 24).Value = "AON";
            this.fpsOfflineOrderLog_Sheet.ColumnHeader.Cells.Get(0, 25).Value = "GT Date";
            this.fpsOfflineOrderLog_Sheet.ColumnHeader.Cells.Get(0, 26).Value = "GTDay";
            this.fpsOfflineOrderLog_Sheet.ColumnHeader.Cells.Get(0, 27).Value = "MF Qty";
            this.fpsOfflineOrderLog_Sheet.ColumnHeader.Cells.Get(0, 28).Value = "Trg Price";
            this.fpsOfflineOrderLog_Sheet.ColumnHeader.Cells.Get(0, 29).Value = "Counter Broker";
            this.fpsOfflineOrderLog_Sheet.ColumnHeader.Cells.Get(0, 30).Value = "Cust ID";
            this.fpsOfflineOrderLog_Sheet.ColumnHeader.Cells.Get(0, 31).Value = "Remarks";
            this.fpsOfflineOrderLog_Sheet.ColumnHeader.Cells.Get(0, 32).Value = "Pro/Cli";
            this.fpsOfflineOrderLog_Sheet.ColumnHeader.Cells.Get(0, 33).Value = "BuyBackFlg";
            this.fpsOfflineOrderLog_Sheet.ColumnHeader.Cells.Get(0, 34).Value = "Order Upload Description";
            this.fpsOfflineOrderLog_Sheet.Columns.Get(0).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.fpsOfflineOrderLog_Sheet.Columns.Get(0).Label = "RefNo";
            this.fpsOfflineOrderLog_Sheet.Columns.Get(0).Width = 50F;
            this.fpsOfflineOrderLog_Sheet.Columns.Get(1).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Left;
            this.fpsOfflineOrderLog_Sheet.Columns.Get(1).Label = "Instrument";
            this.fpsOfflineOrderLog_Sheet.Columns.Get(1).Locked = false;
            this.fpsOfflineOrderLog_Sheet.Columns.Get(1).Resizable = false;
            this.fpsOfflineOrderLog_Sheet.Columns.Get(1).Width = 70F;
            this.fpsOfflineOrderLog_Sheet.Columns.Get(2).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.fpsOfflineOrderLog_Sheet.Columns.Get(2).Label = "Symbol";
            this.fpsOfflineOrderLog_Sheet.Columns.Get(2).Width = 80F;
            this.fpsOfflineOrderLog_Sheet.Columns.Get(3).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Left;
            this.fpsOfflineOrderLog_Sheet.Columns.Get(3).Label = "Exp. Date";
            this.fpsOfflineOrderLog_Sheet.Columns.Get(3).Resizable = false;
            this.fpsOfflineOrderLog_Sheet.Columns.Get(3).Width = 70F;
            this.fpsOfflineOrderLog_Sheet.Columns.Get(4).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
            this.fpsOfflineOrderLog_Sheet.Columns.Get(4).Label = "Str Price";
            this.fpsOfflineOrderLog_Sheet.Columns.Get(4).Resizable = false;
            this.fpsOfflineOrderLog_Sheet.Columns.Get(5).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Left;
            this.fpsOfflineOrderLog_Sheet.Columns.Get(5).Label = "Opt";
            this.fpsOfflineOrderLog_Sheet.Columns.Get(5).Resizable = false;
            this.fpsOfflineOrderLog_Sheet.Columns.Get(5).Width = 30F;
            this.fpsOfflineOrderLog_Sheet.Columns.Get(6).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Left;
            this.fpsOfflineOrderLog_Sheet.Columns.Get(6).Label = "Exch";
            this.fpsOfflineOrderLog_Sheet.Columns.Get(6).Resizable = false;
            this.fpsOfflineOrderLog_Sheet.Columns.Get(6).Width = 40F;
            this.fpsOfflineOrderLog_Sheet.Columns.Get(7).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Left;
            this.fpsOfflineOrderLog_Sheet.Columns.Get(7).Label = "O/C";
            this.fpsOfflineOrderLog_Sheet.Columns.Get(7).Resizable = false;
            this.fpsOfflineOrderLog_Sheet.Columns.Get(7).Width = 30F;
            this.fpsOfflineOrderLog_Sheet.Columns.Get(8).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Left;
            this.fpsOfflineOrderLog_Sheet.Columns.Get(8).Label = "U/V";
            this.fpsOfflineOrderLog_Sheet.Columns.Get(8).Resizable = false;
            this.fpsOfflineOrderLog_Sheet.Columns.Get(8).Width = 30F;
            this.fpsOfflineOrderLog_Sheet.Columns.Get(9).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Left;
            this.fpsOfflineOrderLog_Sheet.Columns.Get(9).Label = "Mkt";
            this.fpsOfflineOrderLog_Sheet.Columns.Get(9).Resizable = false;
            this.fpsOfflineOrderLog_Sheet.Columns.Get(9).Width = 30F;
            this.fpsOfflineOrderLog_Sheet.Columns.Get(10).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Left;
            this.fpsOfflineOrderLog_Sheet.Columns.Get(10).Label = "B/S";
            this.fpsOfflineOrderLog_Sheet.Columns.Get(10).Resizable = false;
            this.fpsOfflineOrderLog_Sheet.Columns.Get(10).Width = 30F;
            this.fpsOfflineOrderLog_Sheet.Columns.Get(11).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
            this.fpsOfflineOrderLog_Sheet.Columns.Get(11).Label = "Qty";
            this.fpsOfflineOrderLog_Sheet.Columns.Get(12).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
            this.fpsOfflineOrderLog_Sheet.Columns.Get(12).Label = "Disc Qty";
            this.fpsOfflineOrderLog_Sheet.Columns.Get(13).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
            this.fpsOfflineOrderLog_Sheet.Columns.Get(13).Label = "Price";
            this.fpsOfflineOrderLog_Sheet.Columns.Get(14).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Left;
            this.fpsOfflineOrderLog_Sheet.Columns.Get(14).Label = "Client";
            this.fpsOfflineOrderLog_Sheet.Columns.Get(15).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Left;
            this.fpsOfflineOrderLog_Sheet.Columns.Get(15).Label = "Book";
            this.fpsOfflineOrderLog_Sheet.Columns.Get(15).Resizable = false;
            this.fpsOfflineOrderLog_Sheet.Columns.Get(15).Width = 40F;
            this.fpsOfflineOrderLog_Sheet.Columns.Get(16).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Left;
            this.fpsOfflineOrderLog_Sheet.Columns.Get(16).Label = "DiscQtyFlg";
            this.fpsOfflineOrderLog_Sheet.Columns.Get(16).Width = 80F;
            this.fpsOfflineOrderLog_Sheet.Columns.Get(17).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Left;
            this.fpsOfflineOrderLog_Sheet.Columns.Get(17).Label = "GTC";
            this.fpsOfflineOrderLog_Sheet.Columns.Get(17).Resizable = false;
            this.fpsOfflineOrderLog_Sheet.Columns.Get(17).Width = 40F;
            this.fpsOfflineOrderLog_Sheet.Columns.Get(18).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Left;
            this.fpsOfflineOrderLog_Sheet.Columns.Get(18).Label = "Day Flg";
            this.fpsOfflineOrderLog_Sheet.Columns.Get(18).Resizable = false;
            this.fpsOfflineOrderLog_Sheet.Columns.Get(18).Width = 50F;
            this.fpsOfflineOrderLog_Sheet.Columns.Get(19).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Left;
            this.fpsOfflineOrderLog_Sheet.Columns.Get(19).Label = "IOC";
            this.fpsOfflineOrderLog_Sheet.Columns.Get(19).Resizable = false;
            this.fpsOfflineOrderLog_Sheet.Columns.Get(19).Width = 50F;
            this.fpsOfflineOrderLog_Sheet.Columns.Get(20).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Left;
            this.fpsOfflineOrderLog_Sheet.Columns.Get(20).Label = "MFFlg";
            this.fpsOfflineOrderLog_Sheet.Columns.Get(20).Resizable = false;
            this.fpsOfflineOrderLog_Sheet.Columns.Get(20).Width = 40F;
            this.fpsOfflineOrderLog_Sheet.Columns.Get(21).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Left;
            this.fpsOfflineOrderLog_Sheet.Columns.Get(21).Label = "MKTFlg";
            this.fpsOfflineOrderLog_Sheet.Columns.Get(21).Resizable = false;
            this.fpsOfflineOrderLog_Sheet.Columns.Get(21).Width = 50F;
            this.fpsOfflineOrderLog_Sheet.Columns.Get(22).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Left;
            this.fpsOfflineOrderLog_Sheet.Columns.Get(22).Label = "SLFlg";
            this.fpsOfflineOrderLog_Sheet.Columns.Get(22).Resizable = false;
            this.fpsOfflineOrderLog_Sheet.Columns.Get(22).VisualStyles = FarPoint.Win.VisualStyles.Off;
            this.fpsOfflineOrderLog_Sheet.Columns.Get(22).Width = 40F;
            this.fpsOfflineOrderLog_Sheet.Columns.Get(23).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Left;
            this.fpsOfflineOrderLog_Sheet.Columns.Get(23).Label = "MITFlg";
            this.fpsOfflineOrderLog_Sheet.Columns.Get(23).Resizable = false;
            this.fpsOfflineOrderLog_Sheet.Columns.Get(23).Width = 50F;
            this.fpsOfflineOrderLog_Sheet.Columns.Get(24).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Left;
            this.fpsOfflineOrderLog_Sheet.Columns.Get(24).Label = "AON";
            this.fpsOfflineOrderLog_Sheet.Columns.Get(24).Resizable = false;
            this.fpsOfflineOrderLog_Sheet.Columns.Get(24).Width = 40F;
            this.fpsOfflineOrderLog_Sheet.Columns.Get(25).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Left;
            this.fpsOfflineOrderLog_Sheet.Columns.Get(25).Label = "GT Date";
            this.fpsOfflineOrderLog_Sheet.Columns.Get(25).Resizable = false;
            this.fpsOfflineOrderLog_Sheet.Columns.Get(25).Width = 80F;
            this.fpsOfflineOrderLog_Sheet.Columns.Get(26).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Left;
            this.fpsOfflineOrderLog_Sheet.Columns.Get(26).Label = "GTDay";
            this.fpsOfflineOrderLog_Sheet.Columns.Get(26).Resizable = false;
            this.fpsOfflineOrderLog_Sheet.Columns.Get(26).Width = 50F;
            this.fpsOfflineOrderLog_Sheet.Columns.Get(27).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
            this.fpsOfflineOrderLog_Sheet.Columns.Get(27).Label = "MF Qty";
            this.fpsOfflineOrderLog_Sheet.Columns.Get(28).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
            this.fpsOfflineOrderLog_Sheet.Columns.Get(28).Label = "Trg Price";
            this.fpsOfflineOrderLog_Sheet.Columns.Get(29).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Left;
            this.fpsOfflineOrderLog_Sheet.Columns.Get(29).Label = "Counter Broker";
            this.fpsOfflineOrderLog_Sheet.Columns.Get(29).Width = 100F;
            this.fpsOfflineOrderLog_Sheet.Columns.Get(30).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Left;
            this.fpsOfflineOrderLog_Sheet.Columns.Get(30).Label = "Cust ID";
            this.fpsOfflineOrderLog_Sheet.Columns.Get(30).Width = 80F;
            this.fpsOfflineOrderLog_Sheet.Columns.Get(31).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.fpsOfflineOrderLog_Sheet.Columns.Get(31).Label = "Remarks";
            this.fpsOfflineOrderLog_Sheet.Columns.Get(31).Width = 80F;
            this.fpsOfflineOrderLog_Sheet.Columns.Get(32).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Left;
            this.fpsOfflineOrderLog_Sheet.Columns.Get(32).Label = "Pro/Cli";
            this.fpsOfflineOrderLog_Sheet.Columns.Get(33).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Left;
            this.fpsOfflineOrderLog_Sheet.Columns.Get(33).Label = "BuyBackFlg";
            this.fpsOfflineOrderLog_Sheet.Columns.Get(33).Resizable = false;
            this.fpsOfflineOrderLog_Sheet.Columns.Get(33).Width = 80F;
            this.fpsOfflineOrderLog_Sheet.Columns.Get(34).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.fpsOfflineOrderLog_Sheet.Columns.Get(34).Label = "Order Upload Description";
            this.fpsOfflineOrderLog_Sheet.Columns.Get(34).Width = 300F;
            this.fpsOfflineOrderLog_Sheet.RowHeader.Columns.Default.Resizable = false;
            this.fpsOfflineOrderLog_Sheet.RowHeader.Columns.Get(0).Width = 0F;
            this.fpsOfflineOrderLog_Sheet.Rows.Default.Height = 18F;
            this.fpsOfflineOrderLog_Sheet.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.A1;
            // 
            // gbSegment
            // 
            this.gbSegment.Controls.Add(this.rdoDerivative);
            this.gbSegment.Controls.Add(this.rdoEquity);
            this.gbSegment.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold);
            this.gbSegment.Location = new System.Drawing.Point(231, 165);
            this.gbSegment.Name = "gbSegment";
            this.gbSegment.Size = new System.Drawing.Size(179, 44);
            this.gbSegment.TabIndex = 15;
            this.gbSegment.TabStop = false;
            this.gbSegment.Visible = false;
            // 
            // rdoDerivative
            // 
            this.rdoDerivative.AutoSize = true;
            this.rdoDerivative.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.rdoDerivative.Location = new System.Drawing.Point(80, 16);
            this.rdoDerivative.Name = "rdoDerivative";
            this.rdoDerivative.Size = new System.Drawing.Size(97, 17);
            this.rdoDerivative.TabIndex = 2;
            this.rdoDerivative.TabStop = true;
            this.rdoDerivative.Text = "DERIVATIVE";
            this.rdoDerivative.TextAlign = System.Drawing.ContentAlignment.TopLeft;
            this.rdoDerivative.UseVisualStyleBackColor = true;
            this.rdoDerivative.CheckedChanged += new System.EventHandler(this.rdoDerivative_CheckedChanged);
            // 
            // rdoEquity
            // 
            this.rdoEquity.AutoSize = true;
            this.rdoEquity.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.rdoEquity.Location = new System.Drawing.Point(6, 16);
            this.rdoEquity.Name = "rdoEquity";
            this.rdoEquity.Size = new System.Drawing.Size(68, 17);
            this.rdoEquity.TabIndex = 1;
            this.rdoEquity.TabStop = true;
            this.rdoEquity.Text = "EQUITY";
            this.rdoEquity.TextAlign = System.Drawing.ContentAlignment.TopLeft;
            this.rdoEquity.UseVisualStyleBackColor = true;
            this.rdoEquity.CheckedChanged += new System.EventHandler(this.rdoEquity_CheckedChanged);
            // 
            // gbClient
            // 
            this.gbClient.Controls.Add(this.btnSearch);
            this.gbClient.Controls.Add(this.txtSearch);
            this.gbClient.Controls.Add(this.rdoCLI);
            this.gbClient.Controls.Add(this.rdoPRO);
            this.gbClient.Controls.Add(this.btnShow);
            this.gbClient.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold);
            this.gbClient.Location = new System.Drawing.Point(416, 165);
            this.gbClient.Name = "gbClient";
            this.gbClient.Size = new System.Drawing.Size(365, 44);
            this.gbClient.TabIndex = 16;
            this.gbClient.TabStop = false;
            // 
            // btnSearch
            // 
            this.btnSearch.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSearch.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.btnSearch.Location = new System.Drawing.Point(204, 13);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new System.Drawing.Size(74, 23);
            this.btnSearch.TabIndex = 20;
            this.btnSearch.Text = "&Search";
            this.btnSearch.UseVisualStyleBackColor = true;
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // txtSearch
            // 
            this.txtSearch.BorderStyle = BorderStyle.FixedSingle;
            this.txtSearch.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtSearch.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtSearch.Location = new System.Drawing.Point(112, 13);
            this.txtSearch.MaxLength = 20;
            this.txtSearch.Name = "txtSearch";
            this.txtSearch.Size = new System.Drawing.Size(86, 23);
            this.txtSearch.TabIndex = 18;
            // 
            // rdoCLI
            // 
            this.rdoCLI.AutoSize = true;
            this.rdoCLI.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.rdoCLI.Location = new System.Drawing.Point(61, 16);
            this.rdoCLI.Name = "rdoCLI";
            this.rdoCLI.Size = new System.Drawing.Size(45, 17);
            this.rdoCLI.TabIndex = 5;
            this.rdoCLI.TabStop = true;
            this.rdoCLI.Text = "CLI";
            this.rdoCLI.TextAlign = System.Drawing.ContentAlignment.TopLeft;
            this.rdoCLI.UseVisualStyleBackColor = true;
            this.rdoCLI.CheckedChanged += new System.EventHandler(this.rdoCLI_CheckedChanged);
            // 
            // rdoPRO
            // 
            this.rdoPRO.AutoSize = true;
            this.rdoPRO.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.rdoPRO.Location = new System.Drawing.Point(6, 16);
            this.rdoPRO.Name = "rdoPRO";
            this.rdoPRO.Size = new System.Drawing.Size(49, 17);
            this.rdoPRO.TabIndex = 4;
            this.rdoPRO.TabStop = true;
            this.rdoPRO.Text = "PRO";
            this.rdoPRO.TextAlign = System.Drawing.ContentAlignment.TopLeft;
            this.rdoPRO.UseVisualStyleBackColor = true;
            this.rdoPRO.CheckedChanged += new System.EventHandler(this.rdoPRO_CheckedChanged);
            // 
            // btnShow
            // 
            this.btnShow.BackColor = System.Drawing.Color.AliceBlue;
            this.btnShow.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnShow.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold);
            this.btnShow.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnShow.Location = new System.Drawing.Point(284, 13);
            this.btnShow.Name = "btnShow";
            this.btnShow.Size = new System.Drawing.Size(74, 23);
            this.btnShow.TabIndex = 19;
            this.btnShow.Text = "&Show All";
            this.btnShow.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnShow.UseVisualStyleBackColor = false;
            this.btnShow.Click += new System.EventHandler(this.btnShow_Click);
            // 
            // lblErrorMsg
            // 
            this.lblErrorMsg.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblErrorMsg.ForeColor = System.Drawing.Color.Red;
            this.lblErrorMsg.Location = new System.Drawing.Point(1, 171);
            this.lblErrorMsg.Name = "lblErrorMsg";
            this.lblErrorMsg.Size = new System.Drawing.Size(224, 38);
            this.lblErrorMsg.TabIndex = 31;
            this.lblErrorMsg.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblSegment
            // 
            this.lblSegment.AutoSize = true;
            this.lblSegment.Location = new System.Drawing.Point(231, 183);
            this.lblSegment.Name = "lblSegment";
            this.lblSegment.Size = new System.Drawing.Size(63, 13);
            this.lblSegment.TabIndex = 32;
            this.lblSegment.Text = "Segment:";
            // 
            // cboSegment
            // 
            this.cboSegment.FormattingEnabled = true;
            this.cboSegment.Location = new System.Drawing.Point(292, 179);
            this.cboSegment.Name = "cboSegment";
            this.cboSegment.Size = new System.Drawing.Size(116, 21);
            this.cboSegment.TabIndex = 33;
            this.cboSegment.SelectedIndexChanged += new System.EventHandler(this.cboSegment_SelectedIndexChanged);
            // 
            // frmOfflineOrderLog
            // 
            this.AcceptButton = this.btnShow;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.AliceBlue;
            this.ClientSize = new System.Drawing.Size(784, 212);
            this.Controls.Add(this.cboSegment);
            this.Controls.Add(this.lblSegment);
            this.Controls.Add(this.fpsOfflineOrderLog);
            this.Controls.Add(this.lblErrorMsg);
            this.Controls.Add(this.gbSegment);
            this.Controls.Add(this.gbClient);
            this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmOfflineOrderLog";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "Offline Order Log";
            this.Load += new System.EventHandler(this.frmOfflineOrderLog_Load);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmOfflineOrderLog_FormClosed);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmOfflineOrderLog_FormClosing);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmOfflineOrderLog_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.fpsAllSystemMsgs)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fpsOfflineOrderLog)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fpsOfflineOrderLog_Sheet)).EndInit();
            this.gbSegment.ResumeLayout(false);
            this.gbSegment.PerformLayout();
            this.gbClient.ResumeLayout(false);
            this.gbClient.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private FarPoint.Win.Spread.FpSpread fpsOfflineOrderLog;
        
        private FarPoint.Win.Spread.SheetView fpsOfflineOrderLog_Sheet;
        private FarPoint.Win.Spread.FpSpread fpsAllSystemMsgs;
        private GroupBox gbSegment;
        private RadioButton rdoDerivative;
        private RadioButton rdoEquity;
        private GroupBox gbClient;
        private RadioButton rdoCLI;
        private RadioButton rdoPRO;
        private Button btnShow;
        private TextBox txtSearch;
        private Button btnSearch;
        internal Label lblErrorMsg;
        private Label lblSegment;
        private ComboBox cboSegment;
    }
}
