using RaldeVia.MiraVex;
using RaldeVia.DrataVex.BcastLib;
using RaldeVia.BRAVERELComponentLayer.ExtendedControls;
using RaldeVia.DrataVex.MarketWatch;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace EvtaNo.BNCSUI
{
   public partial class frmBulkAssign : Form
   {
      public void ShowSuccessMsg(string ldOINum)
      {
         var lsMsg = string.Empty;
         try
         {
            // The message is picked by matching the action's text to a menu item name. Any other
            // action leaves the message empty, so the log line shows only the OI number.
            switch (clsBALCommon.gobjclsVariable.OIBulkAction.ToString())
            {
               case "mnuReassign":
                  lsMsg = "Assign/Reassign Successful.";
                  break;
               case "mnuCancelOI":
                  lsMsg = "Cancellation Successful.";
                  break;
               case "mnuRedelegate":
                  lsMsg = "Delegate/Redelegate Successful.";
                  break;
            }
            // The first entry gets no leading line break, so the log never starts with a blank
            // line.
            if (txterror.Text == string.Empty)
            {
               txterror.Text = "OI Number : " + ldOINum + " " + lsMsg;
            } else
            {
               txterror.Text = txterror.Text + "\r\nOI Number : " + ldOINum + " " + lsMsg;
            }
         }
         catch (Exception ex)
         {
            clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.UI, "frmBulkAssign-btnOk_Click", string.Empty, ex, string.Empty, clsConstantsEnums.EnumCriticality.Normal, clsConstantsEnums.EnumRespOutputColor.Red, string.Empty, clsConstantsEnums.EnumRequestType.AmendOrder);
         }
      }

      private void fpsMainSpread_CellDoubleClick(object sender, FarPoint.Win.Spread.CellClickEventArgs e)
      {
         var lsDealerID = string.Empty;
         try
         {
            // This reads the sheet's active row, not the clicked cell's row. Column 0 holds the
            // dealer ID.
            lsDealerID = fpsMainSheet.Cells[fpsMainSheet.ActiveRowIndex, 0].Text;
            // On an empty cell the error is added to the log and the dealer ID box keeps its old
            // value.
            if (lsDealerID == string.Empty)
            {
               if (txterror.Text == string.Empty)
               {
                  txterror.Text = "Please select a row!!!";
               } else
               {
                  txterror.Text = txterror.Text + "\r\nPlease select a row!!!";
               }
               return;
            }
            txtDealerID.Text = lsDealerID;
         }
         catch (Exception ex)
         {
            clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.UI, "frmBulkAssign-fpsMainSpread_CellDoubleClick", string.Empty, ex, string.Empty, clsConstantsEnums.EnumCriticality.Normal, clsConstantsEnums.EnumRespOutputColor.Red, string.Empty, clsConstantsEnums.EnumRequestType.AmendOrder);
         }
      }

      private void frmBulkAssign_Activated(System.Object sender, System.EventArgs e)
      {
         // Runs on every activation, so this dialog becomes the active form each time it gets
         // focus.
         clsBALCommon.gobjclsVariable.ActiveForm = this;
      }

      protected override void Dispose(bool disposing)
      {
         if (disposing && components != null)
         {
            components.Dispose();
         }
         base.Dispose(disposing);
      }
      private void InitializeComponent()
      {
         btnOk = new System.Windows.Forms.Button();
         btnRuleEngine = new System.Windows.Forms.Button();
         btnActiveDealers = new System.Windows.Forms.Button();
         btnCancel = new System.Windows.Forms.Button();
         lblDealerID = new System.Windows.Forms.Label();
         this.txtDealerID = new System.Windows.Forms.TextBox();
         fpsMainSpread = new FarPoint.Win.Spread.FpSpread();
         this.fpsMainSheet = new FarPoint.Win.Spread.SheetView();
         this.txterror = new System.Windows.Forms.TextBox();
         ((System.ComponentModel.ISupportInitialize)(fpsMainSpread)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.fpsMainSheet)).BeginInit();
         this.SuspendLayout();
         // btnOk
         btnOk.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
         btnOk.Font = new System.Drawing.Font("Verdana", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
         btnOk.Location = new System.Drawing.Point(442, 6);
         btnOk.Name = "btnOk";
         btnOk.Size = new System.Drawing.Size(76, 23);
         btnOk.TabIndex = 2;
         btnOk.Text = "&Ok";
         btnOk.UseVisualStyleBackColor = true;
         btnOk.Click += new System.EventHandler(this.btnOk_Click);
         // btnRuleEngine
         btnRuleEngine.DialogResult = System.Windows.Forms.DialogResult.Cancel;
         btnRuleEngine.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
         btnRuleEngine.Font = new System.Drawing.Font("Verdana", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
         btnRuleEngine.Location = new System.Drawing.Point(321, 6);
         btnRuleEngine.Name = "btnRuleEngine";
         btnRuleEngine.Size = new System.Drawing.Size(115, 23);
         btnRuleEngine.TabIndex = 4;
         btnRuleEngine.Text = "&Rule Engine";
         btnRuleEngine.UseVisualStyleBackColor = true;
         btnRuleEngine.Click += new System.EventHandler(this.btnRuleEngine_Click);
         // btnActiveDealers
         btnActiveDealers.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
         btnActiveDealers.Font = new System.Drawing.Font("Verdana", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
         btnActiveDealers.Location = new System.Drawing.Point(200, 6);
         btnActiveDealers.Name = "btnActiveDealers";
         btnActiveDealers.Size = new System.Drawing.Size(115, 23);
         btnActiveDealers.TabIndex = 3;
         btnActiveDealers.Text = "Active &Dealers";
         btnActiveDealers.UseVisualStyleBackColor = true;
         btnActiveDealers.Click += new System.EventHandler(this.btnActiveDealers_Click);
         // btnCancel
         btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
         btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
         btnCancel.Font = new System.Drawing.Font("Verdana", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
         btnCancel.Location = new System.Drawing.Point(524, 6);
         btnCancel.Name = "btnCancel";
         btnCancel.Size = new System.Drawing.Size(71, 23);
         btnCancel.TabIndex = 5;
         btnCancel.Text = "&Cancel";
         btnCancel.UseVisualStyleBackColor = true;
         btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
         // lblDealerID
         lblDealerID.Cursor = System.Windows.Forms.Cursors.Default;
         lblDealerID.Font = new System.Drawing.Font("Verdana", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
         lblDealerID.ForeColor = System.Drawing.SystemColors.ControlText;
         lblDealerID.Location = new System.Drawing.Point(0, 9);
         lblDealerID.Name = "lblDealerID";
         lblDealerID.RightToLeft = System.Windows.Forms.RightToLeft.No;
         lblDealerID.Size = new System.Drawing.Size(90, 17);
         lblDealerID.TabIndex = 0;
         lblDealerID.Text = "Dealer ID :";
         lblDealerID.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
         // txtDealerID
         this.txtDealerID.AcceptsReturn = true;
         this.txtDealerID.BackColor = System.Drawing.SystemColors.Window;
         this.txtDealerID.Cursor = System.Windows.Forms.Cursors.IBeam;
         this.txtDealerID.Font = new System.Drawing.Font("Verdana", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
         this.txtDealerID.ForeColor = System.Drawing.SystemColors.WindowText;
         this.txtDealerID.Location = new System.Drawing.Point(93, 7);
         this.txtDealerID.MaxLength = 0;
         this.txtDealerID.Name = "txtDealerID";
         this.txtDealerID.RightToLeft = System.Windows.Forms.RightToLeft.No;
         this.txtDealerID.Size = new System.Drawing.Size(101, 21);
         this.txtDealerID.TabIndex = 1;
         // fpsMainSpread
         fpsMainSpread.AccessibleDescription = TraderWorkstation.Resources.rsPelvaTec.frmAlgoSwitch_gbSwitch;
         fpsMainSpread.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
         fpsMainSpread.Location = new System.Drawing.Point(0, 35);
         fpsMainSpread.Name = "fpsMainSpread";
         fpsMainSpread.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] {
            this.fpsMainSheet});
         fpsMainSpread.Size = new System.Drawing.Size(595, 127);
         fpsMainSpread.TabIndex = 6;
         fpsMainSpread.CellDoubleClick += new FarPoint.Win.Spread.CellClickEventHandler(this.fpsMainSpread_CellDoubleClick);
         // fpsMainSheet
         this.fpsMainSheet.Reset();
         this.fpsMainSheet.SheetName = "Sheet1";
         // Formulas and custom names must be loaded with R1C1 reference style
         this.fpsMainSheet.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.R1C1;
         this.fpsMainSheet.RowHeader.Columns.Default.Resizable = false;
         // Set row height and header
         this.fpsMainSheet.Rows.Default.Height = 18F;
         // Restore R1C1 reference style to A1
         this.fpsMainSheet.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.A1;
         // txterror
         this.txterror.AcceptsReturn = true;
         this.txterror.BackColor = System.Drawing.SystemColors.Window;
         this.txterror.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
         this.txterror.Cursor = System.Windows.Forms.Cursors.IBeam;
         this.txterror.Font = new System.Drawing.Font("Verdana", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
         this.txterror.ForeColor = System.Drawing.SystemColors.WindowText;
         this.txterror.Location = new System.Drawing.Point(0, 164);
         this.txterror.MaxLength = 0;
         this.txterror.Multiline = true;
         this.txterror.Name = "txterror";
         this.txterror.RightToLeft = System.Windows.Forms.RightToLeft.No;
         this.txterror.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
         this.txterror.Size = new System.Drawing.Size(594, 60);
         this.txterror.TabIndex = 7;
         // frmBulkAssign
         this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
         this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
         this.BackColor = System.Drawing.Color.AliceBlue;
         this.CancelButton = btnCancel;
         this.ClientSize = new System.Drawing.Size(597, 226);
         this.Controls.Add(this.txterror);
         this.Controls.Add(fpsMainSpread);
         this.Controls.Add(this.txtDealerID);
         this.Controls.Add(btnRuleEngine);
         this.Controls.Add(btnActiveDealers);
         this.Controls.Add(btnCancel);
         this.Controls.Add(btnOk);
         this.Controls.Add(lblDealerID);
         this.Font = new System.Drawing.Font("Verdana", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
         this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
         this.Name = "frmBulkAssign";
         this.ShowIcon = false;
         this.ShowInTaskbar = false;
         this.Text = "Bulk Assign";
         this.Load += new System.EventHandler(this.frmBulkAssign_Load);
         this.Activated += new System.EventHandler(this.frmBulkAssign_Activated);
         ((System.ComponentModel.ISupportInitialize)(fpsMainSpread)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(this.fpsMainSheet)).EndInit();
         this.ResumeLayout(false);
         this.PerformLayout();

      }

      private delegate void DelegateForCrossThrading(byte[] bytes);

   }
}
