#region Namespaces

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Printing;
using System.IO.Compression;
using System.Windows.Forms;
using EvtaNo.BNCSUI;
using RaldeVia.MiraVex;

#endregion Namespaces

namespace EvtaNo.BNCSUI
{
    public partial class frmDematBalance : Form
    {
        #region Windows Form Designer generated code
        /// <summary>
        /// Designer-maintained layout; Buy/AdditionalPurchase and Sell/Redeem share the same
        /// locations, so only one of each pair should be visible at a time.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.CboDpName = new System.Windows.Forms.ComboBox();
            this.CboDPSettlType = new System.Windows.Forms.ComboBox();
            this.txtClientId = new System.Windows.Forms.TextBox();
            this.cmdRelease = new System.Windows.Forms.Button();
            this.cmdHold = new System.Windows.Forms.Button();
            this.cmdClose = new System.Windows.Forms.Button();
            this.fpsDematBlnc = new FarPoint.Win.Spread.FpSpread();
            this.fpsDematBlnc_Sheet1 = new FarPoint.Win.Spread.SheetView();
            this.cmdPrevious = new System.Windows.Forms.Button();
            this.cmdNext = new System.Windows.Forms.Button();
            this.cmdAddPurch = new System.Windows.Forms.Button();
            this.cmdRedeem = new System.Windows.Forms.Button();
            this.cmdSubmit = new System.Windows.Forms.Button();
            this.cmdCancel = new System.Windows.Forms.Button();
            this.lblClientId = new System.Windows.Forms.Label();
            this.lblDpName = new System.Windows.Forms.Label();
            this.lblDpSettlType = new System.Windows.Forms.Label();
            this.tmrOrderUnload = new System.Windows.Forms.Timer(this.components);
            this.pnlDemat = new System.Windows.Forms.Panel();
            this.btnHoldLimit = new System.Windows.Forms.Button();
            this.btnSell = new System.Windows.Forms.Button();
            this.btnBuy = new System.Windows.Forms.Button();
            this.btnSwitch = new System.Windows.Forms.Button();
            this.pnlOuter = new System.Windows.Forms.Panel();
            this.ErrorMsg = new System.Windows.Forms.Label();
            this.lblPassword = new System.Windows.Forms.Label();
            this.txtPassword = new System.Windows.Forms.TextBox();
            ((System.ComponentModel.ISupportInitialize)(this.fpsDematBlnc)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fpsDematBlnc_Sheet1)).BeginInit();
            this.pnlDemat.SuspendLayout();
            this.pnlOuter.SuspendLayout();
            this.SuspendLayout();
            // 
            // CboDpName
            // 
            this.CboDpName.FormattingEnabled = true;
            this.CboDpName.Location = new System.Drawing.Point(140, 19);
            this.CboDpName.Name = "CboDpName";
            this.CboDpName.Size = new System.Drawing.Size(156, 21);
            this.CboDpName.TabIndex = 202;
            this.CboDpName.Text = "DPName";
            this.CboDpName.SelectedIndexChanged += new System.EventHandler(this.CboDpName_SelectedIndexChanged);
            // 
            // CboDPSettlType
            // 
            this.CboDPSettlType.FormattingEnabled = true;
            this.CboDPSettlType.Location = new System.Drawing.Point(300, 19);
            this.CboDPSettlType.Name = "CboDPSettlType";
            this.CboDPSettlType.Size = new System.Drawing.Size(136, 21);
            this.CboDPSettlType.TabIndex = 203;
            this.CboDPSettlType.Text = "Settlement Type";
            // 
            // txtClientId
            // 
            this.txtClientId.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtClientId.Location = new System.Drawing.Point(11, 19);
            this.txtClientId.Name = "txtClientId";
            this.txtClientId.Size = new System.Drawing.Size(125, 21);
            this.txtClientId.TabIndex = 201;
            this.txtClientId.TextChanged += new System.EventHandler(this.txtClientId_TextChanged);
            this.txtClientId.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtClientId_KeyDown);
            this.txtClientId.Leave += new System.EventHandler(this.txtClientId_Leave);
            this.txtClientId.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.txtClientId_MouseDoubleClick);
            // 
            // cmdRelease
            // 
            this.cmdRelease.Location = new System.Drawing.Point(599, 17);
            this.cmdRelease.Name = "cmdRelease";
            this.cmdRelease.Size = new System.Drawing.Size(83, 23);
            this.cmdRelease.TabIndex = 205;
            this.cmdRelease.Text = "&Release";
            this.cmdRelease.UseVisualStyleBackColor = true;
            this.cmdRelease.Click += new System.EventHandler(this.cmdRelease_Click);
            // 
            // cmdHold
            // 
            this.cmdHold.Location = new System.Drawing.Point(685, 17);
            this.cmdHold.Name = "cmdHold";
            this.cmdHold.Size = new System.Drawing.Size(83, 23);
            this.cmdHold.TabIndex = 206;
            this.cmdHold.Text = "&Hold";
            this.cmdHold.UseVisualStyleBackColor = true;
            this.cmdHold.Click += new System.EventHandler(this.cmdHold_Click);
            // 
            // cmdClose
            // 
            this.cmdClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cmdClose.Location = new System.Drawing.Point(773, 17);
            this.cmdClose.Name = "cmdClose";
            this.cmdClose.Size = new System.Drawing.Size(83, 23);
            this.cmdClose.TabIndex = 207;
            this.cmdClose.Text = "Clos&e";
            this.cmdClose.UseVisualStyleBackColor = true;
            this.cmdClose.Click += new System.EventHandler(this.cmdClose_Click);
            // 
            // fpsDematBlnc
            // 
            this.fpsDematBlnc.AccessibleDescription = "fpsDematBlnc, Sheet1, Row 0, Column 0, ";
            this.fpsDematBlnc.Location = new System.Drawing.Point(2, 2);
            this.fpsDematBlnc.Name = "fpsDematBlnc";
            this.fpsDematBlnc.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] {
            this.fpsDematBlnc_Sheet1});
            this.fpsDematBlnc.Size = new System.Drawing.Size(860, 151);
            this.fpsDematBlnc.TabIndex = 208;
            this.fpsDematBlnc.SelectionChanged += new FarPoint.Win.Spread.SelectionChangedEventHandler(this.fpsDematBlnc_SelectionChanged);
            this.fpsDematBlnc.Advance += new FarPoint.Win.Spread.AdvanceEventHandler(this.fpsDematBlnc_Advance);
            this.fpsDematBlnc.CellClick += new FarPoint.Win.Spread.CellClickEventHandler(this.fpsDematBlnc_CellClick);
            this.fpsDematBlnc.ComboSelChange += new FarPoint.Win.Spread.EditorNotifyEventHandler(this.FpsDematBlnc_ComboSelChange);
            this.fpsDematBlnc.KeyDown += new System.Windows.Forms.KeyEventHandler(this.fpsDematBlnc_KeyDown);
            this.fpsDematBlnc.SetViewportLeftColumn(0, 0, 1);
            this.fpsDematBlnc.SetActiveViewport(0, 0, -1);
            // 
            // fpsDematBlnc_Sheet1
            // 
            this.fpsDematBlnc_Sheet1.Reset();
            this.fpsDematBlnc_Sheet1.SheetName = "Sheet1";
            this.fpsDematBlnc_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.R1C1;
            this.fpsDematBlnc_Sheet1.ColumnCount = 24;
            this.fpsDematBlnc_Sheet1.RowCount = 5;
            this.fpsDematBlnc_Sheet1.ColumnFooter.DefaultStyle.BackColor = System.Drawing.Color.Empty;
            this.fpsDematBlnc_Sheet1.ColumnFooter.DefaultStyle.ForeColor = System.Drawing.Color.Empty;
            this.fpsDematBlnc_Sheet1.ColumnFooter.DefaultStyle.Locked = false;
            this.fpsDematBlnc_Sheet1.ColumnFooterSheetCornerStyle.BackColor = System.Drawing.Color.Empty;
            this.fpsDematBlnc_Sheet1.ColumnFooterSheetCornerStyle.ForeColor = System.Drawing.Color.Empty;
            this.fpsDematBlnc_Sheet1.ColumnFooterSheetCornerStyle.Locked = false;
            this.fpsDematBlnc_Sheet1.ColumnHeader.AutoText = FarPoint.Win.Spread.HeaderAutoText.Blank;
            this.fpsDematBlnc_Sheet1.ColumnHeader.DefaultStyle.BackColor = System.Drawing.Color.Empty;
            this.fpsDematBlnc_Sheet1.ColumnHeader.DefaultStyle.ForeColor = System.Drawing.Color.Empty;
            this.fpsDematBlnc_Sheet1.ColumnHeader.DefaultStyle.Locked = false;
            this.fpsDematBlnc_Sheet1.ColumnHeader.Rows.Get(0).Height = 18F;
            this.fpsDematBlnc_Sheet1.Columns.Get(0).Width = 32F;
            this.fpsDematBlnc_Sheet1.Columns.Get(1).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Left;
            this.fpsDematBlnc_Sheet1.Columns.Get(2).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Left;
            this.fpsDematBlnc_Sheet1.Columns.Get(3).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
            this.fpsDematBlnc_Sheet1.Columns.Get(4).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
            this.fpsDematBlnc_Sheet1.Columns.Get(5).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
            this.fpsDematBlnc_Sheet1.Columns.Get(6).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
            this.fpsDematBlnc_Sheet1.Columns.Get(7).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
            this.fpsDematBlnc_Sheet1.Columns.Get(8).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
            this.fpsDematBlnc_Sheet1.DefaultStyle.BackColor = System.Drawing.Color.Empty;
            this.fpsDematBlnc_Sheet1.DefaultStyle.ForeColor = System.Drawing.Color.Empty;
            this.fpsDematBlnc_Sheet1.DefaultStyle.Locked = false;
            this.fpsDematBlnc_Sheet1.FilterBar.DefaultStyle.BackColor = System.Drawing.Color.Empty;
            this.fpsDematBlnc_Sheet1.FilterBar.DefaultStyle.ForeColor = System.Drawing.Color.Empty;
            this.fpsDematBlnc_Sheet1.FilterBar.DefaultStyle.Locked = false;
            this.fpsDematBlnc_Sheet1.FilterBarHeaderStyle.BackColor = System.Drawing.Color.Empty;
            this.fpsDematBlnc_Sheet1.FilterBarHeaderStyle.ForeColor = System.Drawing.Color.Empty;
            this.fpsDematBlnc_Sheet1.FilterBarHeaderStyle.Locked = false;
            this.fpsDematBlnc_Sheet1.FrozenColumnCount = 1;
            this.fpsDematBlnc_Sheet1.RowHeader.AutoText = FarPoint.Win.Spread.HeaderAutoText.Blank;
            this.fpsDematBlnc_Sheet1.RowHeader.Columns.Default.Resizable = false;
            this.fpsDematBlnc_Sheet1.RowHeader.DefaultStyle.BackColor = System.Drawing.Color.Empty;
            this.fpsDematBlnc_Sheet1.RowHeader.DefaultStyle.ForeColor = System.Drawing.Color.Empty;
            this.fpsDematBlnc_Sheet1.RowHeader.DefaultStyle.Locked = false;
            this.fpsDematBlnc_Sheet1.RowHeader.Visible = false;
            this.fpsDematBlnc_Sheet1.SheetCornerStyle.BackColor = System.Drawing.Color.Empty;
            this.fpsDematBlnc_Sheet1.SheetCornerStyle.ForeColor = System.Drawing.Color.Empty;
            this.fpsDematBlnc_Sheet1.SheetCornerStyle.Locked = false;
            this.fpsDematBlnc_Sheet1.SheetCornerStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpsDematBlnc_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.A1;
            // 
            // cmdPrevious
            // 
            this.cmdPrevious.Location = new System.Drawing.Point(158, 157);
            this.cmdPrevious.Name = "cmdPrevious";
            this.cmdPrevious.Size = new System.Drawing.Size(83, 23);
            this.cmdPrevious.TabIndex = 209;
            this.cmdPrevious.Text = "<<&Previous";
            this.cmdPrevious.UseVisualStyleBackColor = true;
            this.cmdPrevious.Click += new System.EventHandler(this.cmdPrevious_Click);
            // 
            // cmdNext
            // 
            this.cmdNext.Location = new System.Drawing.Point(254, 157);
            this.cmdNext.Name = "cmdNext";
            this.cmdNext.Size = new System.Drawing.Size(83, 23);
            this.cmdNext.TabIndex = 210;
            this.cmdNext.Text = "&Next>>";
            this.cmdNext.UseVisualStyleBackColor = true;
            this.cmdNext.Click += new System.EventHandler(this.cmdNext_Click);
            // 
            // cmdAddPurch
            // 
            this.cmdAddPurch.Location = new System.Drawing.Point(448, 157);
            this.cmdAddPurch.Name = "cmdAddPurch";
            this.cmdAddPurch.Size = new System.Drawing.Size(124, 23);
            this.cmdAddPurch.TabIndex = 211;
            this.cmdAddPurch.Text = "AdditionalPurchase";
            this.cmdAddPurch.UseVisualStyleBackColor = true;
            this.cmdAddPurch.Click += new System.EventHandler(this.cmdAddPurch_Click);
            // 
            // cmdRedeem
            // 
            this.cmdRedeem.Location = new System.Drawing.Point(584, 157);
            this.cmdRedeem.Name = "cmdRedeem";
            this.cmdRedeem.Size = new System.Drawing.Size(83, 23);
            this.cmdRedeem.TabIndex = 212;
            this.cmdRedeem.Text = "Redeem";
            this.cmdRedeem.UseVisualStyleBackColor = true;
            this.cmdRedeem.Click += new System.EventHandler(this.cmdRedeem_Click);
            // 
            // cmdSubmit
            // 
            this.cmdSubmit.Location = new System.Drawing.Point(679, 157);
            this.cmdSubmit.Name = "cmdSubmit";
            this.cmdSubmit.Size = new System.Drawing.Size(83, 23);
            this.cmdSubmit.TabIndex = 216;
            this.cmdSubmit.Text = "&Submit";
            this.cmdSubmit.UseVisualStyleBackColor = true;
            this.cmdSubmit.Click += new System.EventHandler(this.cmdSubmit_Click);
            // 
            // cmdCancel
            // 
            this.cmdCancel.Location = new System.Drawing.Point(775, 157);
            this.cmdCancel.Name = "cmdCancel";
            this.cmdCancel.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.cmdCancel.Size = new System.Drawing.Size(83, 23);
            this.cmdCancel.TabIndex = 217;
            this.cmdCancel.Text = "&Cancel";
            this.cmdCancel.UseVisualStyleBackColor = true;
            this.cmdCancel.Click += new System.EventHandler(this.cmdCancel_Click);
            // 
            // lblClientId
            // 
            this.lblClientId.AutoSize = true;
            this.lblClientId.Location = new System.Drawing.Point(11, 3);
            this.lblClientId.Name = "lblClientId";
            this.lblClientId.Size = new System.Drawing.Size(56, 13);
            this.lblClientId.TabIndex = 14;
            this.lblClientId.Text = "Client Id";
            // 
            // lblDpName
            // 
            this.lblDpName.AutoSize = true;
            this.lblDpName.Location = new System.Drawing.Point(140, 3);
            this.lblDpName.Name = "lblDpName";
            this.lblDpName.Size = new System.Drawing.Size(78, 13);
            this.lblDpName.TabIndex = 15;
            this.lblDpName.Text = "DP Accounts";
            // 
            // lblDpSettlType
            // 
            this.lblDpSettlType.AutoSize = true;
            this.lblDpSettlType.Location = new System.Drawing.Point(300, 3);
            this.lblDpSettlType.Name = "lblDpSettlType";
            this.lblDpSettlType.Size = new System.Drawing.Size(100, 13);
            this.lblDpSettlType.TabIndex = 16;
            this.lblDpSettlType.Text = "Settlement Type";
            // 
            // tmrOrderUnload
            // 
            this.tmrOrderUnload.Interval = 10000;
            // 
            // pnlDemat
            // 
            this.pnlDemat.Controls.Add(this.btnHoldLimit);
            this.pnlDemat.Controls.Add(this.btnSell);
            this.pnlDemat.Controls.Add(this.btnBuy);
            this.pnlDemat.Controls.Add(this.cmdRedeem);
            this.pnlDemat.Controls.Add(this.cmdPrevious);
            this.pnlDemat.Controls.Add(this.cmdNext);
            this.pnlDemat.Controls.Add(this.cmdAddPurch);
            this.pnlDemat.Controls.Add(this.cmdCancel);
            this.pnlDemat.Controls.Add(this.cmdSubmit);
            this.pnlDemat.Controls.Add(this.fpsDematBlnc);
            this.pnlDemat.Controls.Add(this.btnSwitch);
            this.pnlDemat.Location = new System.Drawing.Point(1, 65);
            this.pnlDemat.Name = "pnlDemat";
            this.pnlDemat.Size = new System.Drawing.Size(863, 185);
            this.pnlDemat.TabIndex = 18;
            // 
            // btnHoldLimit
            // 
            this.btnHoldLimit.Location = new System.Drawing.Point(34, 157);
            this.btnHoldLimit.Name = "btnHoldLimit";
            this.btnHoldLimit.Size = new System.Drawing.Size(102, 23);
            this.btnHoldLimit.TabIndex = 218;
            this.btnHoldLimit.Text = "Max Hold Limit";
            this.btnHoldLimit.UseVisualStyleBackColor = true;
            this.btnHoldLimit.Click += new System.EventHandler(this.btnHoldLimit_Click);
            // 
            // btnSell
            // 
            this.btnSell.Location = new System.Drawing.Point(584, 157);
            this.btnSell.Name = "btnSell";
            this.btnSell.Size = new System.Drawing.Size(83, 23);
            this.btnSell.TabIndex = 214;
            this.btnSell.Text = "S&ell";
            this.btnSell.UseVisualStyleBackColor = true;
            this.btnSell.Click += new System.EventHandler(this.btnSell_Click);
            // 
            // btnBuy
            // 
            this.btnBuy.Location = new System.Drawing.Point(448, 157);
            this.btnBuy.Name = "btnBuy";
            this.btnBuy.Size = new System.Drawing.Size(124, 23);
            this.btnBuy.TabIndex = 213;
            this.btnBuy.Text = "&Buy";
            this.btnBuy.UseVisualStyleBackColor = true;
            this.btnBuy.Click += new System.EventHandler(this.btnBuy_Click);
            // 
            // btnSwitch
            // 
            this.btnSwitch.Location = new System.Drawing.Point(348, 157);
            this.btnSwitch.Name = "btnSwitch";
            this.btnSwitch.Size = new System.Drawing.Size(83, 23);
            this.btnSwitch.TabIndex = 216;
            this.btnSwitch.Text = "S&witch";
            this.btnSwitch.UseVisualStyleBackColor = true;
            this.btnSwitch.Click += new System.EventHandler(this.btnSwitch_Click);
            // 
            // pnlOuter
            // 
            this.pnlOuter.Controls.Add(this.cmdClose);
            this.pnlOuter.Controls.Add(this.cmdHold);
            this.pnlOuter.Controls.Add(this.txtClientId);
            this.pnlOuter.Controls.Add(this.CboDPSettlType);
            this.pnlOuter.Controls.Add(this.CboDpName);
            this.pnlOuter.Controls.Add(this.ErrorMsg);
            this.pnlOuter.Controls.Add(this.lblDpSettlType);
            this.pnlOuter.Controls.Add(this.lblDpName);
            this.pnlOuter.Controls.Add(this.lblClientId);
            this.pnlOuter.Controls.Add(this.lblPassword);
            this.pnlOuter.Controls.Add(this.txtPassword);
            this.pnlOuter.Controls.Add(this.cmdRelease);
            this.pnlOuter.Location = new System.Drawing.Point(1, 1);
            this.pnlOuter.Name = "pnlOuter";
            this.pnlOuter.Size = new System.Drawing.Size(863, 59);
            this.pnlOuter.TabIndex = 19;
            // 
            // ErrorMsg
            // 
            this.ErrorMsg.AutoSize = true;
            this.ErrorMsg.ForeColor = System.Drawing.Color.Red;
            this.ErrorMsg.Location = new System.Drawing.Point(12, 40);
            this.ErrorMsg.Name = "ErrorMsg";
            this.ErrorMsg.Size = new System.Drawing.Size(0, 13);
            this.ErrorMsg.TabIndex = 18;
            // 
            // lblPassword
            // 
            this.lblPassword.AutoSize = true;
            this.lblPassword.Location = new System.Drawing.Point(527, 22);
            this.lblPassword.Name = "lblPassword";
            this.lblPassword.Size = new System.Drawing.Size(66, 13);
            this.lblPassword.TabIndex = 116;
            this.lblPassword.Text = "Password:";
            this.lblPassword.Visible = false;
            // 
            // txtPassword
            // 
            this.txtPassword.Location = new System.Drawing.Point(597, 18);
            this.txtPassword.Name = "txtPassword";
            this.txtPassword.PasswordChar = '*';
            this.txtPassword.Size = new System.Drawing.Size(85, 21);
            this.txtPassword.TabIndex = 204;
            this.txtPassword.Visible = false;
            // 
            // frmDematBalance
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.AliceBlue;
            this.CancelButton = this.cmdClose;
            this.ClientSize = new System.Drawing.Size(866, 252);
            this.ControlBox = false;
            this.Controls.Add(this.pnlOuter);
            this.Controls.Add(this.pnlDemat);
            this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ForeColor = System.Drawing.SystemColors.ControlText;
            this.Name = "frmDematBalance";
            this.Text = "Demat Balance";
            this.ShowInTaskbar = false; // as the Load sets it (GetFormSettings), so Mono does not recreate the window there
            this.Load += new System.EventHandler(this.frmDematBalance_Load);
            ((System.ComponentModel.ISupportInitialize)(this.fpsDematBlnc)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fpsDematBlnc_Sheet1)).EndInit();
            this.pnlDemat.ResumeLayout(false);
            this.pnlOuter.ResumeLayout(false);
            this.pnlOuter.PerformLayout();
            this.ResumeLayout(false);
        }
        #endregion Windows Form Designer generated code

        #region Data Members
        /// <summary>
        /// Values start at 1, not 0, so a default-initialised field matches no member.
        /// </summary>
        public enum HoldReleaseFlag
        {
            None = 1,
            Hold = 2,
            Release = 3,
        }
        #endregion Data Members
        #region Delegate
        public delegate void PopulateBankDpDetails();
       /// <summary>
       /// Handler signature for a raw byte response.
       /// </summary>
       delegate void PopulateDpHoldResponse(byte[] pDemat);
        #endregion Delegate
    }
}
