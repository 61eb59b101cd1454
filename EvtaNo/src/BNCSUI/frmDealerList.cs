/*
 * Shows a dialog that lists dealers in a FarPoint spread so the user can pick one for the new
 * order instruction form. The constructor builds a three-column table, filters the global dealer
 * master by id prefix and user type, and binds the result to the sheet. Other callers can fill the
 * sheet row by row instead: SetRows sizes it, then ShowActiveDealerList (callable from any thread)
 * or ShowREDealerList writes each row, unbinding the table first. OK and a cell double-click close
 * the form only when the active row holds a non-empty id, while Close and Escape always close it;
 * closing also releases the form from the MDI parent. The static dealerThread lock serializes the
 * prefix fill and the active-dealer row writes.
 */
using System;
using System.Data;
using System.Drawing;
using System.Security.Permissions;
using System.Threading;
using System.Windows.Forms;
using RaldeVia.MiraVex;

namespace EvtaNo.BNCSUI
{
    /// <summary>
    /// Dealer selection list
    /// </summary>
    public class frmDealerList : Form
    {
        #region Members
        /// <summary>
        /// Dealers shown in the list
        /// </summary>
        private DataTable gdtDealerList;
        private System.ComponentModel.IContainer components;
        private Button btnOk;
        private Button btnClose;
        private FarPoint.Win.Spread.FpSpread fpSpread1;
        private FarPoint.Win.Spread.FpSpread fpsDealer;
        /// <summary>
        /// Sheet written by the row fillers; columns 0 to 6 hold user id, name, user type and four
        /// exchange status values.
        /// </summary>
        private FarPoint.Win.Spread.SheetView fpsDealer_Sheet1;
        /// <summary>
        /// Lock for filling the dealer list
        /// </summary>
        private static object dealerThread = new object();
        /// <summary>
        /// Signature matches ShowActiveDealerList exactly, so that method can hand itself to
        /// Control.Invoke when called off the UI thread.
        /// </summary>
        private delegate void delegateToAvoid(int rowcnt, string userId, string emName, string lsUserType, string lsNseEqStatus, string lsNseDrvStatus, string lsBseEqStatus, string lsBseDrvStatus);
        #endregion

        /// <summary>
        /// Paint the form composited to avoid flicker
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                // Demand throws a SecurityException if a caller lacks unmanaged code permission,
                // so the style is never returned to such callers.
                new SecurityPermission(SecurityPermissionFlag.UnmanagedCode).Demand();
                CreateParams cp = base.CreateParams;
                // 0x02000000 is the Win32 WS_EX_COMPOSITED extended style; OR-ing it in keeps
                // every style the base class already set.
                cp.ExStyle = cp.ExStyle | 0x02000000;
                return cp;
            }
        }

        /// <summary>
        /// Creates the list for the given dealer id prefix
        /// </summary>
        /// <param name="dealerID"></param>
        public frmDealerList(string dealerID)
        {
            // Controls must exist before the spread settings and data binding below touch
            // fpsDealer and fpsDealer_Sheet1.
            InitializeComponent();
            Form frm = this;
            // Passed by ref because the helper takes a Form reference; the dialog window type is
            // applied to this instance.
            clsUICommon.GetFormSettings(ref frm, clsConstantsEnums.EnumFormWindowType.Dialog);
            // Any failure below is only logged, so the form is still constructed and may show an
            // empty or partly filled list.
            try
            {
                InitializeSpread();
                LoadDealerListSettings();
                // The columns must be added before ShowDealerList, because ImportRow copies values
                // only into columns this table already has.
                gdtDealerList = new DataTable();
                gdtDealerList.Columns.Add("DM_UM_USER_ID");
                gdtDealerList.Columns.Add("DM_EM_NAME");
                gdtDealerList.Columns.Add("DM_UM_USER_TYPE");
                // Runs before ShowDealerList so the prefix query has dealer master data to filter.
                clsLogin.GetDealerMasterData();
                ShowDealerList(dealerID);
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.UI, "DealerList", "", ex, "", clsConstantsEnums.EnumCriticality.High, clsConstantsEnums.EnumRespOutputColor.Red, "", clsConstantsEnums.EnumRequestType.Other);
            }
        }

        /// <summary>
        /// Load the column settings of the spread
        /// </summary>
        private void InitializeSpread()
        {
            try
            {
                SettingsManager.LoadFarPointColumnSettting(fpsDealer_Sheet1, "DealerList");
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.UI, "frmDealerList-InitializeSpread", "frmDealerList-InitializeSpread", ex, string.Empty, clsConstantsEnums.EnumCriticality.Low, clsConstantsEnums.EnumRespOutputColor.Red, string.Empty, clsConstantsEnums.EnumRequestType.Other);
            }
        }

        private void frmDealerList_Load(object sender, EventArgs e)
        {
            try
            {
                // Runs again after the constructor's call, so the lock-down settings are reapplied
                // when the window first loads.
                LoadDealerListSettings();
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.UI, "frmDealerList-frmDealerList_Load", "frmDealerList-frmDealerList_Load", ex, string.Empty, clsConstantsEnums.EnumCriticality.Low, clsConstantsEnums.EnumRespOutputColor.Red, string.Empty, clsConstantsEnums.EnumRequestType.Other);
            }
        }

        /// <summary>
        /// Lock the spread against moving and resizing
        /// </summary>
        private void LoadDealerListSettings()
        {
            try
            {
                // The guard makes the method a no-op before InitializeComponent has created the
                // spread.
                if (fpsDealer == null)
                {
                    return;
                }
                fpsDealer.AllowColumnMove = false;
                fpsDealer.AllowRowMove = false;
                fpsDealer.AllowDragDrop = false;
                fpsDealer.AllowUndo = false;
                // Only the default column is set, which stops resizing for every column that keeps
                // the default setting.
                fpsDealer.Sheets[0].Columns.Default.Resizable = false;
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.UI, "frmDealerList-LoadDealerListSettings", "frmDealerList-LoadDealerListSettings", ex, string.Empty, clsConstantsEnums.EnumCriticality.Low, clsConstantsEnums.EnumRespOutputColor.Red, string.Empty, clsConstantsEnums.EnumRequestType.Other);
            }
        }

        private void frmDealerList_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // KeyPreview is set in InitializeComponent, so Escape reaches this handler even
                // while the spread has focus.
                if (e.KeyCode == Keys.Escape)
                {
                    btnClose_Click(sender, e);
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.UI, "frmDealerList-frmDealerList_KeyDown", "frmDealerList-frmDealerList_KeyDown", ex, string.Empty, clsConstantsEnums.EnumCriticality.Low, clsConstantsEnums.EnumRespOutputColor.Red, string.Empty, clsConstantsEnums.EnumRequestType.Other);
            }
        }

        /// <summary>
        /// Pass the selected dealer to the order entry and close
        /// </summary>
        private void btnOk_Click(object sender, EventArgs e)
        {
            try
            {
                // Reads column 0 of the active row. A null cell, for example on an empty sheet,
                // returns without closing the form.
                if (fpsDealer_Sheet1.Cells[fpsDealer_Sheet1.ActiveRowIndex, 0].Value == null)
                {
                    return;
                }
                string dealerId = fpsDealer_Sheet1.Cells[fpsDealer_Sheet1.ActiveRowIndex, 0].Value.ToString();
                // An empty id also leaves the form open, so the user can choose another row.
                if (dealerId != string.Empty)
                {
                    // The dealer id is passed on only when an order instruction form is open; the
                    // list closes either way.
                    if (clsMain.gobjFrmMdi.gobjfrmNewOrderInstruction != null)
                    {
                        clsMain.gobjFrmMdi.gobjfrmNewOrderInstruction.SetDealerId(dealerId);
                    }
                    // Closes the instance stored on the MDI parent, not necessarily this one, and
                    // clears that reference so a later request builds a new list.
                    clsMain.gobjFrmMdi.gobjfrmDealerList.Close();
                    clsMain.gobjFrmMdi.gobjfrmDealerList = null;
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.UI, "frmDealerList-btnOk_Click", "frmDealerList-btnOk_Click", ex, string.Empty, clsConstantsEnums.EnumCriticality.Low, clsConstantsEnums.EnumRespOutputColor.Red, string.Empty, clsConstantsEnums.EnumRequestType.Other);
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            try
            {
                // Same close-and-clear sequence as the OK path, without passing any dealer id.
                clsMain.gobjFrmMdi.gobjfrmDealerList.Close();
                clsMain.gobjFrmMdi.gobjfrmDealerList = null;
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.UI, "frmDealerList-btnClose_Click", "frmDealerList-btnClose_Click", ex, string.Empty, clsConstantsEnums.EnumCriticality.Low, clsConstantsEnums.EnumRespOutputColor.Red, string.Empty, clsConstantsEnums.EnumRequestType.Other);
            }
        }

        private void frmDealerList_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                // Brings this window to the front as it closes, then asks the MDI parent to drop
                // its tracking of the form.
                clsUICommon.Win32Helper.SetForegroundWindow(this.Handle);
                clsMain.gobjFrmMdi.ReleaseMyForm(this);
            }
            catch (Exception ex)
            {
                // Logged through LogException, unlike the other handlers, which use
                // LogInformation.
                clsBALCommon.gobjclsFunction.LogException(clsConstantsEnums.EnumLogFOR.UI, ex);
            }
        }

        private void fpsDealer_CellDoubleClick(object sender, FarPoint.Win.Spread.CellClickEventArgs e)
        {
            try
            {
                // Reuses the OK logic, which reads the active row; the clicked cell's coordinates
                // in e are not used.
                btnOk_Click(sender, e);
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.UI, "frmDealerList-fpsDealer_CellDoubleClick", "frmDealerList-fpsDealer_CellDoubleClick", ex, string.Empty, clsConstantsEnums.EnumCriticality.Low, clsConstantsEnums.EnumRespOutputColor.Red, string.Empty, clsConstantsEnums.EnumRequestType.Other);
            }
        }

        /// <summary>
        /// Fill one row of the active dealers list
        /// </summary>
        public void ShowActiveDealerList(int rowcnt, string userId, string emName, string lsUserType, string lsNseEqStatus, string lsNseDrvStatus, string lsBseEqStatus, string lsBseDrvStatus)
        {
            // When called from a worker thread, Invoke runs the same call on the UI thread and
            // blocks until it finishes, so the lock is taken only on the UI thread.
            if (this.InvokeRequired)
            {
                this.Invoke(new delegateToAvoid(ShowActiveDealerList), new object[] { rowcnt, userId, emName, lsUserType, lsNseEqStatus, lsNseDrvStatus, lsBseEqStatus, lsBseDrvStatus });
                return;
            }
            try
            {
                Monitor.Enter(dealerThread);
                this.Text = "Active Dealers List";
                // Unbinding drops the table set by ShowDealerList so the cell writes below go to
                // the sheet's own rows.
                if (fpsDealer_Sheet1.DataSource != null)
                {
                    fpsDealer_Sheet1.DataSource = null;
                }
                // rowcnt must be below the row count set by SetRows; an index outside that range
                // throws and the exception is only logged.
                fpsDealer_Sheet1.Cells[rowcnt, 0].Text = userId;
                fpsDealer_Sheet1.Cells[rowcnt, 1].Text = emName;
                fpsDealer_Sheet1.Cells[rowcnt, 2].Text = lsUserType;
                fpsDealer_Sheet1.Cells[rowcnt, 3].Text = lsNseEqStatus;
                fpsDealer_Sheet1.Cells[rowcnt, 4].Text = lsNseDrvStatus;
                fpsDealer_Sheet1.Cells[rowcnt, 5].Text = lsBseEqStatus;
                fpsDealer_Sheet1.Cells[rowcnt, 6].Text = lsBseDrvStatus;
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.UI, "frmDealerList-ShowActiveDealerList", "frmDealerList-ShowActiveDealerList", ex, string.Empty, clsConstantsEnums.EnumCriticality.Low, clsConstantsEnums.EnumRespOutputColor.Red, string.Empty, clsConstantsEnums.EnumRequestType.Other);
            }
            finally
            {
                Monitor.Exit(dealerThread);
            }
        }

        /// <summary>
        /// Fill one row of the dealers list
        /// </summary>
        public void ShowREDealerList(int rowcnt, DataTable DealerInfo, string lsUserType)
        {
            // Has no Invoke check and no lock, so callers must already be on the UI thread.
            try
            {
                this.Text = "Dealers List";
                if (fpsDealer_Sheet1.DataSource != null)
                {
                    fpsDealer_Sheet1.DataSource = null;
                }
                // rowcnt indexes both DealerInfo and the sheet. For example, rowcnt 2 copies the
                // third DataTable row into the third sheet row.
                fpsDealer_Sheet1.Cells[rowcnt, 0].Text = DealerInfo.Rows[rowcnt]["DM_UM_USER_ID"].ToString();
                fpsDealer_Sheet1.Cells[rowcnt, 1].Text = DealerInfo.Rows[rowcnt]["DM_EM_NAME"].ToString();
                fpsDealer_Sheet1.Cells[rowcnt, 2].Text = lsUserType;
                // Hides status columns 3 to 5 on every call; column 6 is not hidden here.
                fpsDealer_Sheet1.Columns[3].Visible = false;
                fpsDealer_Sheet1.Columns[4].Visible = false;
                fpsDealer_Sheet1.Columns[5].Visible = false;
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.UI, "frmDealerList-ShowREDealerList", "frmDealerList-ShowREDealerList", ex, string.Empty, clsConstantsEnums.EnumCriticality.Low, clsConstantsEnums.EnumRespOutputColor.Red, string.Empty, clsConstantsEnums.EnumRequestType.Other);
            }
        }

        /// <summary>
        /// Reset the spread to the given row count
        /// </summary>
        public void SetRows(int rowcnt)
        {
            try
            {
                // Clearing first, then loading the ACTIVEDEALER layout, then setting the count
                // gives the row fillers a fresh sheet with exactly rowcnt empty rows.
                fpsDealer_Sheet1.Rows.Clear();
                SettingsManager.LoadFarPointColumnSettting(fpsDealer_Sheet1, "ACTIVEDEALER");
                fpsDealer_Sheet1.Rows.Count = rowcnt;
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.UI, "frmDealerList-ShowREDealerList", "frmDealerList-ShowREDealerList", ex, string.Empty, clsConstantsEnums.EnumCriticality.Low, clsConstantsEnums.EnumRespOutputColor.Red, string.Empty, clsConstantsEnums.EnumRequestType.Other);
            }
        }

        /// <summary>
        /// Show the dealers whose id starts with the given text
        /// </summary>
        public void ShowDealerList(string dealerID)
        {
            string strDealerId = string.Empty;
            string strUserType = string.Empty;
            string strFilter = string.Empty;
            try
            {
                Monitor.Enter(dealerThread);
                // Trim throws on a null dealerID; the exception is caught and logged, and the list
                // stays empty.
                strDealerId = dealerID.Trim();
                // Head office, branch office and sub-broker logins look up dealers of type H; all
                // other logins look up type T.
                if (clsBALCommon.gobjclsVariable.OIValues == clsConstantsEnums.EnumOIValues.HeadOffice || clsBALCommon.gobjclsVariable.OIValues == clsConstantsEnums.EnumOIValues.BranchOffice || clsBALCommon.gobjclsVariable.OIValues == clsConstantsEnums.EnumOIValues.SubBroker)
                {
                    strUserType = 'H'.ToString();
                }
                else
                {
                    strUserType = 'T'.ToString();
                }
                if (strDealerId != null)
                {
                    // Prefix match with doubled single quotes. For example, " AB'1 " on a
                    // head-office login gives "DM_UM_USER_ID like 'AB''1%' and  DM_UM_USER_TYPE =
                    // 'H'".
                    strFilter = "DM_UM_USER_ID like '" + strDealerId.Replace("'", "''") + "%' and  DM_UM_USER_TYPE = '" + strUserType + "'";
                }
                DataRow[] rows = clsBALCommon.gobjclsFunction.GetDataTableResult(clsConstantsEnums.EnumGlobalDataTable.DealerMaster, strFilter);
                if (rows != null)
                {
                    // Matches are appended; nothing here empties gdtDealerList, so a second call
                    // adds its rows to those already shown.
                    foreach (DataRow row in rows)
                    {
                        gdtDealerList.ImportRow(row);
                    }
                    // Binding replaces any rows written by the row fillers. An empty result still
                    // binds an empty table and leaves OK enabled.
                    fpsDealer_Sheet1.DataSource = gdtDealerList;
                }
                else
                {
                    // OK is disabled only when the lookup returns null, not when it returns zero
                    // rows.
                    btnOk.Enabled = false;
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.UI, "frmDealerList-ShowDealerList", "frmDealerList-ShowDealerList", ex, string.Empty, clsConstantsEnums.EnumCriticality.Low, clsConstantsEnums.EnumRespOutputColor.Red, string.Empty, clsConstantsEnums.EnumRequestType.Other);
            }
            finally
            {
                Monitor.Exit(dealerThread);
            }
        }

        protected override void Dispose(bool disposing)
        {
            // Disposes the designer components container when disposing is true, then lets the
            // base form release its handle.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout and wires Click, CellDoubleClick, Load, FormClosing and KeyDown.
        /// ControlBox is off, so the buttons, Escape and a double-click are the only ways to close
        /// the form.
        /// </summary>
        private void InitializeComponent()
        {
            this.btnOk = new Button();
            this.btnClose = new Button();
            this.fpSpread1 = new FarPoint.Win.Spread.FpSpread();
            this.fpsDealer = new FarPoint.Win.Spread.FpSpread();
            this.fpsDealer_Sheet1 = new FarPoint.Win.Spread.SheetView();
            ((System.ComponentModel.ISupportInitialize)(this.fpSpread1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fpsDealer)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fpsDealer_Sheet1)).BeginInit();
            this.SuspendLayout();
            // 
            // btnOk
            // 
            this.btnOk.FlatStyle = FlatStyle.Flat;
            this.btnOk.Font = new Font("Verdana", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.btnOk.Location = new Point(249, 130);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new Size(83, 23);
            this.btnOk.TabIndex = 1;
            this.btnOk.Text = "&Ok";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new EventHandler(this.btnOk_Click);
            // 
            // btnClose
            // 
            this.btnClose.FlatStyle = FlatStyle.Flat;
            this.btnClose.Font = new Font("Verdana", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.btnClose.Location = new Point(338, 130);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new Size(84, 23);
            this.btnClose.TabIndex = 2;
            this.btnClose.Text = "&Close";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new EventHandler(this.btnClose_Click);
            // 
            // fpSpread1
            // 
            this.fpSpread1.AccessibleDescription = TraderWorkstation.Resources.rsPelvaTec.String3;
            this.fpSpread1.Location = new Point(0, 0);
            this.fpSpread1.Name = "fpSpread1";
            this.fpSpread1.Size = new Size(200, 100);
            this.fpSpread1.TabIndex = 0;
            // 
            // fpsDealer
            // 
            this.fpsDealer.AccessibleDescription = TraderWorkstation.Resources.rsPelvaTec.String3;
            this.fpsDealer.BorderStyle = BorderStyle.FixedSingle;
            this.fpsDealer.Location = new Point(1, 1);
            this.fpsDealer.Name = "fpsDealer";
            this.fpsDealer.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] { this.fpsDealer_Sheet1 });
            this.fpsDealer.Size = new Size(421, 127);
            this.fpsDealer.TabIndex = 3;
            this.fpsDealer.CellDoubleClick += new FarPoint.Win.Spread.CellClickEventHandler(this.fpsDealer_CellDoubleClick);
            // 
            // fpsDealer_Sheet1
            // 
            this.fpsDealer_Sheet1.Reset();
            this.fpsDealer_Sheet1.SheetName = "Sheet1";
            this.fpsDealer_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.R1C1;
            this.fpsDealer_Sheet1.RowHeader.Columns.Default.Resizable = false;
            this.fpsDealer_Sheet1.Rows.Default.Height = 18F;
            this.fpsDealer_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.A1;
            // 
            // frmDealerList
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.AliceBlue;
            this.ClientSize = new Size(423, 155);
            this.ControlBox = false;
            this.Controls.Add(this.fpsDealer);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnOk);
            this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmDealerList";
            this.ShowInTaskbar = false;
            this.Text = "Dealer List";
            this.Load += new EventHandler(this.frmDealerList_Load);
            this.FormClosing += new FormClosingEventHandler(this.frmDealerList_FormClosing);
            this.KeyDown += new KeyEventHandler(this.frmDealerList_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.fpSpread1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fpsDealer)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fpsDealer_Sheet1)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
