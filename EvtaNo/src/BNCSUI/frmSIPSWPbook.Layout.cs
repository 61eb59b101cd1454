namespace EvtaNo.BNCSUI
{
    partial class frmSIPSWPbook
    {
        /// <summary>
        /// Creates the controls that no other piece creates, puts them in plain rows (label and
        /// field side by side, grids across, buttons below) and wires the handlers of the pieces.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.fpSpread1 = new FarPoint.Win.Spread.FpSpread() { Name = "fpSpread1", Bounds = new System.Drawing.Rectangle(8, 68, 309, 200), Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left, TabIndex = 6 };
            this.fpSprSIPSWPBook = new FarPoint.Win.Spread.FpSpread() { Name = "fpSprSIPSWPBook", Bounds = new System.Drawing.Rectangle(323, 68, 309, 200), Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right, TabIndex = 7 };
            this.fpSprSIPSWPBookSheet = new FarPoint.Win.Spread.SheetView();
            this.lblErrorMsg = new System.Windows.Forms.Label() { Name = "lblErrorMsg", Text = "", Bounds = new System.Drawing.Rectangle(8, 13, 270, 20), TabIndex = 0 };
            this.btnViewDetails = new System.Windows.Forms.Button() { Name = "btnViewDetails", Text = "View Details", Bounds = new System.Drawing.Rectangle(8, 493, 112, 25), Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left, TabIndex = 8 };
            this.btnModify = new System.Windows.Forms.Button() { Name = "btnModify", Text = "Modify", Bounds = new System.Drawing.Rectangle(126, 493, 90, 25), Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left, TabIndex = 9 };
            this.btnCancel = new System.Windows.Forms.Button() { Name = "btnCancel", Text = "Cancel", Bounds = new System.Drawing.Rectangle(222, 493, 90, 25), Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left, TabIndex = 10 };
            this.btnSIPSWPQuery = new System.Windows.Forms.Button() { Name = "btnSIPSWPQuery", Text = "SIPSWP Query", Bounds = new System.Drawing.Rectangle(318, 493, 112, 25), Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left, TabIndex = 11 };
            this.btnRefresh = new System.Windows.Forms.Button() { Name = "btnRefresh", Text = "Refresh", Bounds = new System.Drawing.Rectangle(436, 493, 90, 25), Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left, TabIndex = 12 };
            this.btnClose = new System.Windows.Forms.Button() { Name = "btnClose", Text = "Close", Bounds = new System.Drawing.Rectangle(532, 493, 90, 25), Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left, TabIndex = 13 };
            this.btnPrevTrail = new System.Windows.Forms.Button() { Name = "btnPrevTrail", Text = "Prev Trail", Bounds = new System.Drawing.Rectangle(628, 493, 96, 25), Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left, TabIndex = 14 };
            this.lblPassword = new System.Windows.Forms.Label() { Name = "lblPassword", Text = "Password", Bounds = new System.Drawing.Rectangle(8, 39, 110, 20), TabIndex = 2 };
            this.txtPassword = new System.Windows.Forms.TextBox() { Name = "txtPassword", Bounds = new System.Drawing.Rectangle(122, 36, 156, 21), PasswordChar = '*', TabIndex = 1 };
            this.panelOrderCancellation = new System.Windows.Forms.Panel() { Name = "panelOrderCancellation", Bounds = new System.Drawing.Rectangle(8, 314, 316, 173), Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left, TabIndex = 3 };
            this.cboReasonToCancel = new System.Windows.Forms.ComboBox() { Name = "cboReasonToCancel", Bounds = new System.Drawing.Rectangle(122, 6, 156, 21), TabIndex = 0 };
            this.btnNoCancellation = new System.Windows.Forms.Button() { Name = "btnNoCancellation", Text = "No Cancellation", Bounds = new System.Drawing.Rectangle(8, 138, 136, 25), TabIndex = 4 };
            this.btnOK = new System.Windows.Forms.Button() { Name = "btnOK", Text = "OK", Bounds = new System.Drawing.Rectangle(150, 138, 90, 25), TabIndex = 5 };
            this.lblOrderCancel = new System.Windows.Forms.Label() { Name = "lblOrderCancel", Text = "Order Cancel", Bounds = new System.Drawing.Rectangle(8, 35, 270, 20), TabIndex = 1 };
            this.lblOtherReason = new System.Windows.Forms.Label() { Name = "lblOtherReason", Text = "", Bounds = new System.Drawing.Rectangle(8, 61, 270, 20), TabIndex = 2 };
            this.PanelForOtherReason = new System.Windows.Forms.Panel() { Name = "PanelForOtherReason", Bounds = new System.Drawing.Rectangle(8, 90, 300, 42), TabIndex = 3 };
            this.txtReasonForCancellation = new System.Windows.Forms.TextBox() { Name = "txtReasonForCancellation", Bounds = new System.Drawing.Rectangle(122, 6, 156, 21), TabIndex = 0 };
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel() { Name = "tableLayoutPanel1", Bounds = new System.Drawing.Rectangle(330, 68, 100, 24), TabIndex = 4 };
            this.panel1 = new System.Windows.Forms.Panel() { Name = "panel1", Bounds = new System.Drawing.Rectangle(436, 68, 100, 24), TabIndex = 5 };
            this.SuspendLayout();
            this.fpSpread1.Sheets.Add(new FarPoint.Win.Spread.SheetView());
            this.fpSprSIPSWPBook.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] { this.fpSprSIPSWPBookSheet });
            this.PanelForOtherReason.Controls.AddRange(new System.Windows.Forms.Control[] {
                this.txtReasonForCancellation });
            this.panelOrderCancellation.Controls.AddRange(new System.Windows.Forms.Control[] {
                this.cboReasonToCancel, this.btnNoCancellation, this.btnOK, this.lblOrderCancel, this.lblOtherReason, this.PanelForOtherReason });
            this.Controls.AddRange(new System.Windows.Forms.Control[] {
                this.fpSpread1, this.fpSprSIPSWPBook, this.lblErrorMsg, this.btnViewDetails, this.btnModify, this.btnCancel, this.btnSIPSWPQuery,
                this.btnRefresh, this.btnClose, this.btnPrevTrail, this.lblPassword, this.txtPassword, this.panelOrderCancellation,
                this.tableLayoutPanel1, this.panel1 });
            this.panelOrderCancellation.Controls.Add(new System.Windows.Forms.Label() { Text = "Reason To Cancel", Bounds = new System.Drawing.Rectangle(8, 9, 110, 20) });
            this.PanelForOtherReason.Controls.Add(new System.Windows.Forms.Label() { Text = "Reason For Cancellation", Bounds = new System.Drawing.Rectangle(8, 9, 110, 20) });
            this.Load += new System.EventHandler(this.frmSIPSWPbook_Load);
            this.btnSIPSWPQuery.Click += new System.EventHandler(this.btnSIPSWPQuery_Click);
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            this.btnRefresh.Click += new System.EventHandler(this.btnRefresh_Click);
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            this.cboReasonToCancel.SelectedIndexChanged += new System.EventHandler(this.cboReasonToCancel_SelectedIndexChanged);
            this.btnNoCancellation.Click += new System.EventHandler(this.btnNoCancellation_Click);
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            this.fpSprSIPSWPBook.CellClick += new FarPoint.Win.Spread.CellClickEventHandler(this.fpSprSIPSWPBook_CellClick);
            this.btnViewDetails.Click += new System.EventHandler(this.btnViewDetails_Click);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmSIPSWPbook_FormClosed);
            this.btnModify.Click += new System.EventHandler(this.btnModify_Click);
            this.btnPrevTrail.Click += new System.EventHandler(this.btnPrevTrail_Click);
            this.fpSprSIPSWPBook.MouseHover += new System.EventHandler(this.fpSprSIPSWPBook_MouseHover);
            this.fpSprSIPSWPBook.Enter += new System.EventHandler(this.fpSprSIPSWPBook_Enter);
            this.fpSprSIPSWPBook.Leave += new System.EventHandler(this.fpSprSIPSWPBook_Leave);
            this.fpSprSIPSWPBook.EnterCell += new FarPoint.Win.Spread.EnterCellEventHandler(this.fpSprSIPSWPBook_EnterCell);
            this.fpSprSIPSWPBook.LeaveCell += new FarPoint.Win.Spread.LeaveCellEventHandler(this.fpSprSIPSWPBook_LeaveCell);
            this.ClientSize = new System.Drawing.Size(738, 528);
            this.Name = "frmSIPSWPbook";
            this.Text = "SIPSW Pbook";
            this.ResumeLayout(false);
        }
    }
}
