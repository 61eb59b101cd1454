/*
 * Shows NRI maximum holding figures from a response object handed in by the caller, as one
 * read-only record in a grid. The two-argument constructor stores the response and the socket
 * layer, builds the controls, then applies saved column settings and selection rules to the
 * spread. On Load, row 0 is filled with client, settlement type, security and the maximum, total
 * and available hold quantities, and all six columns are locked. Closing the form releases it from
 * the MDI parent and clears that parent's reference to it.
 */
#region Imports
using System;
using System.Windows.Forms;

using RaldeVia.MiraVex;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.Model;
using RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure;
using Microsoft.VisualBasic;
#endregion

namespace EvtaNo.BNCSUI
{
    public class frmNriMaxHldLimit : System.Windows.Forms.Form
    {
        #region Variables
        /// <summary>
        /// Socket layer passed in through the two-argument constructor and held for the form's
        /// lifetime.
        /// </summary>
        private clsSocketLayer mobjSocketLayer = null;
        /// <summary>
        /// Source of every value shown in row 0 on Load. Only the two-argument constructor sets it,
        /// so the parameterless constructor leaves it at its default.
        /// </summary>
        private INT_NRI_MAX_HOLD_RESPONSE IntNriSellResp;
        /// <summary>
        /// Column indices 0 to 5 of the sheet. Each index both places one response field in row 0
        /// and locks that column, so changing one moves the value and the lock together.
        /// </summary>
        private int NDR_EntityId = 0;
        private int NDR_SettleType = 1;
        private int NDR_ScripId = 2;
        private int NDR_MaxHold = 3;
        private int NDR_TotalHold = 4;
        private int NDR_AvailHold = 5;

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Panel pnlMaxHoldSpread;
        private System.Windows.Forms.Button btnCancel;
        private FarPoint.Win.Spread.FpSpread fpsNriMaxHold;
        private FarPoint.Win.Spread.SheetView fpsNriMaxHold_Sheet1;
        #endregion Variables

        #region Constructor
        public frmNriMaxHldLimit()
        {
            this.InitializeComponent();
            Form Me = this;
            clsUICommon.GetFormSettings(ref Me, clsConstantsEnums.EnumFormWindowType.FixedForm);
        }

        /// <summary>
        /// InitializeComponent must run before InitialiseSpread, because the spread and sheet it
        /// configures are created there. Any exception is logged, and construction still completes.
        /// </summary>
        public frmNriMaxHldLimit(clsSocketLayer socketLayer, INT_NRI_MAX_HOLD_RESPONSE IntNriSell)
        {
            try
            {
                Form Me = this;
                clsUICommon.GetFormSettings(ref Me, clsConstantsEnums.EnumFormWindowType.FixedForm);
                this.mobjSocketLayer = socketLayer;
             
                this.IntNriSellResp = new INT_NRI_MAX_HOLD_RESPONSE();
                this.IntNriSellResp = IntNriSell;
                this.InitializeComponent();
                this.InitialiseSpread();
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ApplicationLog, "frmNriMaxHldLimit", string.Empty, ex);
            }
        }
        #endregion Constructor

        #region CancelControl
        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        #endregion CancelControl

        #region Override
        /// <summary>
        /// Adds the Win32 WS_EX_COMPOSITED extended style (0x02000000), so the form and its child
        /// controls are painted double-buffered, which reduces flicker. The UnmanagedCode
        /// permission demand throws if callers lack that permission.
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                System.Security.Permissions.SecurityPermission securityPermission1 = new System.Security.Permissions.SecurityPermission(System.Security.Permissions.SecurityPermissionFlag.UnmanagedCode);
                securityPermission1.Demand();
                CreateParams cp = base.CreateParams;
                cp.ExStyle = cp.ExStyle | 0x02000000;
                return cp;
            }
        }
        #endregion Override

        #region Advance
        /// <summary>
        /// Cancelling Advance stops the spread from moving focus on when navigation runs past the
        /// end of its cells.
        /// </summary>
        private void fpsNriMaxHold_Advance(object sender, AdvanceEventArgs e)
        {
            e.Cancel = true;
        }
        #endregion

        #region FormLoad Events
        /// <summary>
        /// A failure while filling the grid is logged and swallowed, which leaves only the cells
        /// set before the failure.
        /// </summary>
        private void frmNriMaxHldLimit_Load(object sender, EventArgs e)
        {
            try
            {
                Form Me = this;
                clsUICommon.GetFormSettings(ref Me, clsConstantsEnums.EnumFormWindowType.FixedForm);
                SettingsManager.SetFormPosition(this, clsConstantsEnums.EnumFormPosition.Center);

                this.fpsNriMaxHold_Sheet1.RowCount = 2;
                // Row 0 holds the single response record, with one field per NDR_ column; text
                // fields go through getString and the settlement type through fillSettlementtype.
                this.fpsNriMaxHold_Sheet1.Cells[0, NDR_EntityId].Text = Convert.ToString(clsBALCommon.gobjclsFunction.getString(IntNriSellResp.ClientId));
                this.fpsNriMaxHold_Sheet1.Cells[0, NDR_SettleType].Text = clsBALCommon.gobjclsFunction.fillSettlementtype(IntNriSellResp.iSettlementType);
                this.fpsNriMaxHold_Sheet1.Cells[0, NDR_ScripId].Text = clsBALCommon.gobjclsFunction.getString(IntNriSellResp.SecurityId);
                this.fpsNriMaxHold_Sheet1.Cells[0, NDR_MaxHold].Text = Convert.ToString(IntNriSellResp.MaxHoldQty);
                this.fpsNriMaxHold_Sheet1.Cells[0, NDR_TotalHold].Text = Convert.ToString(IntNriSellResp.TotalHoldQty);
                this.fpsNriMaxHold_Sheet1.Cells[0, NDR_AvailHold].Text = Convert.ToString(IntNriSellResp.AvailHoldQty);


                // Locking every column, together with the cancelled sub-editor, keeps the grid
                // display-only.
                this.fpsNriMaxHold_Sheet1.Columns[NDR_EntityId].Locked = true;
                this.fpsNriMaxHold_Sheet1.Columns[NDR_SettleType].Locked = true;
                this.fpsNriMaxHold_Sheet1.Columns[NDR_ScripId].Locked = true;
                this.fpsNriMaxHold_Sheet1.Columns[NDR_MaxHold].Locked = true;
                this.fpsNriMaxHold_Sheet1.Columns[NDR_TotalHold].Locked = true;
                this.fpsNriMaxHold_Sheet1.Columns[NDR_AvailHold].Locked = true;


                this.fpsNriMaxHold.Focus();
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ApplicationLog, "frmNriMaxHldLimit_Load", string.Empty, ex);
            }
        }

        /// <summary>
        /// Releases the form from the MDI parent and clears gobjfrmNriMaxHldLimit so the parent no
        /// longer points at this closed instance. Errors are logged, not rethrown.
        /// </summary>
        private void frmNriMaxHldLimit_FormClosed(object sender, FormClosedEventArgs e)
        {
            try
            {
                clsUICommon.Win32Helper.SetForegroundWindow(this.Handle);
                clsMain.gobjFrmMdi.ReleaseMyForm(this);
                clsMain.gobjFrmMdi.gobjfrmNriMaxHldLimit = null;
            }
            catch(Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ApplicationLog, "frmNriMaxHldLimit_FormClosed", string.Empty, ex);
            }
        }
        #endregion FormLoad Events

        #region  Spread Functionality

        /// <summary>
        /// Loads the saved column layout stored under the key NRI_MAX_HOLD_LIMIT, then sets
        /// scrolling, selection and operation mode on top of it.
        /// </summary>
        private void InitialiseSpread()
        {
            try
            { 
                SettingsManager.LoadFarPointColumnSettting(this.fpsNriMaxHold_Sheet1, "NRI_MAX_HOLD_LIMIT");
                // Overrides the designer's AsNeeded setting, so the horizontal bar is always
                // shown.
                this.fpsNriMaxHold.HorizontalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.Always;
                // Selection works on whole rows, and several separate row ranges may be selected
                // at once.
                this.fpsNriMaxHold_Sheet1.SelectionPolicy = FarPoint.Win.Spread.Model.SelectionPolicy.MultiRange;
                this.fpsNriMaxHold_Sheet1.SelectionUnit = FarPoint.Win.Spread.Model.SelectionUnit.Row;
                this.fpsNriMaxHold_Sheet1.OperationMode = FarPoint.Win.Spread.OperationMode.Normal;

                this.fpsNriMaxHold.SubEditorOpening += new FarPoint.Win.Spread.SubEditorOpeningEventHandler(this.fpsNriMaxHold_SubEditorOpening);
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ApplicationLog, "InitialiseSpread", string.Empty, ex);
            }
        }

        /// <summary>
        /// Cancelling here stops any cell sub-editor popup from opening, so values cannot be
        /// changed through it.
        /// </summary>
        private void fpsNriMaxHold_SubEditorOpening(object sender, FarPoint.Win.Spread.SubEditorOpeningEventArgs e)
        {
            e.Cancel = true;
        }
        #endregion

        #region Designer
        /// <summary>
        /// Disposes designer-owned components only on an explicit dispose, not during finalization.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the panel, the spread and the Cancel button. CancelButton lets Esc trigger
        /// Cancel, which closes the form. ControlBox is off, so the title bar shows no close box.
        /// </summary>
        private void InitializeComponent()
        {
            this.pnlMaxHoldSpread = new System.Windows.Forms.Panel();
            this.btnCancel = new System.Windows.Forms.Button();
            this.fpsNriMaxHold = new FarPoint.Win.Spread.FpSpread();
            this.fpsNriMaxHold_Sheet1 = new FarPoint.Win.Spread.SheetView();
            this.pnlMaxHoldSpread.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fpsNriMaxHold)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fpsNriMaxHold_Sheet1)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlMaxHoldSpread
            // 
            this.pnlMaxHoldSpread.Controls.Add(this.btnCancel);
            this.pnlMaxHoldSpread.Controls.Add(this.fpsNriMaxHold);
            this.pnlMaxHoldSpread.Location = new System.Drawing.Point(1, -2);
            this.pnlMaxHoldSpread.Name = "pnlMaxHoldSpread";
            this.pnlMaxHoldSpread.Size = new System.Drawing.Size(678, 119);
            this.pnlMaxHoldSpread.TabIndex = 122;
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCancel.ForeColor = System.Drawing.Color.Black;
            this.btnCancel.Location = new System.Drawing.Point(592, 93);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(68, 23);
            this.btnCancel.TabIndex = 12;
            this.btnCancel.Text = "&Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // fpsNriMaxHold
            // 
            this.fpsNriMaxHold.AccessibleDescription = "fpsNriMaxHold, Sheet1, Row 0, Column 0, ";
            this.fpsNriMaxHold.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.fpsNriMaxHold.ClipboardPasteToFill = true;
            this.fpsNriMaxHold.ColumnSplitBoxPolicy = FarPoint.Win.Spread.SplitBoxPolicy.Never;
            this.fpsNriMaxHold.HorizontalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.AsNeeded;
            this.fpsNriMaxHold.Location = new System.Drawing.Point(1, 2);
            this.fpsNriMaxHold.Name = "fpsNriMaxHold";
            this.fpsNriMaxHold.RowSplitBoxPolicy = FarPoint.Win.Spread.SplitBoxPolicy.Never;
            this.fpsNriMaxHold.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] { this.fpsNriMaxHold_Sheet1 });
            this.fpsNriMaxHold.Size = new System.Drawing.Size(675, 89);
            this.fpsNriMaxHold.TabIndex = 9;
            this.fpsNriMaxHold.VerticalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.AsNeeded;
            this.fpsNriMaxHold.Advance += new FarPoint.Win.Spread.AdvanceEventHandler(this.fpsNriMaxHold_Advance);
            this.fpsNriMaxHold.SubEditorOpening += new FarPoint.Win.Spread.SubEditorOpeningEventHandler(this.fpsNriMaxHold_SubEditorOpening);
            // 
            // fpsNriMaxHold_Sheet1
            // 
            this.fpsNriMaxHold_Sheet1.Reset();
            this.fpsNriMaxHold_Sheet1.SheetName = "Sheet1";
            this.fpsNriMaxHold_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.R1C1;
            this.fpsNriMaxHold_Sheet1.Cells.Get(0, 0).Locked = false;
            this.fpsNriMaxHold_Sheet1.RowHeader.Columns.Default.Resizable = false;
            this.fpsNriMaxHold_Sheet1.RowHeader.Columns.Get(0).Width = 50F;
            this.fpsNriMaxHold_Sheet1.RowHeader.Visible = false;
            this.fpsNriMaxHold_Sheet1.Rows.Default.Height = 18F;
            this.fpsNriMaxHold_Sheet1.Rows.Get(0).Locked = false;
            this.fpsNriMaxHold_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.A1;
            // 
            // frmNriMaxHldLimit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.AliceBlue;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(680, 117);
            this.ControlBox = false;
            this.Controls.Add(this.pnlMaxHoldSpread);
            this.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmNriMaxHldLimit";
            this.Text = "NRI Max Hold Limit";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmNriMaxHldLimit_FormClosed);
            this.Load += new System.EventHandler(this.frmNriMaxHldLimit_Load);
            this.pnlMaxHoldSpread.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.fpsNriMaxHold)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fpsNriMaxHold_Sheet1)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion Designer
    }
}
