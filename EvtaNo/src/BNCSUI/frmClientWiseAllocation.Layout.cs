/*
 * Holds the client-wise allocation form's controls and lays them out at fixed positions: an upper
 * 23-column allocation grid, a band of labelled quantity and price fields with the mode choice, a
 * lower 8-column client grid, and bottom-anchored buttons. InitializeComponent also wires click,
 * grid, radio, timer, mouse, activation and closing events to the form's handlers.
 */
namespace EvtaNo.BNCSUI
{
    partial class frmClientWiseAllocation
    {
        private System.Windows.Forms.Button btnDone;
        private System.Windows.Forms.Button btnReport;
        private System.Windows.Forms.Button btnSendAsIs;
        /// <summary>
        /// Both timers are created with this container, which adds them to it.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private FarPoint.Win.Spread.FpSpread fpsLowerAlloc;
        private FarPoint.Win.Spread.FpSpread fpsUpperAlloc;
        private System.Windows.Forms.Label lblIncWAP;
        private System.Windows.Forms.Label lbltxtClientUpper;
        private System.Windows.Forms.Label lblUnallocatedQty;
        /// <summary>
        /// Checking this makes column B the typed percentage and column C the derived quantity; the
        /// quantity button reverses that.
        /// </summary>
        private System.Windows.Forms.RadioButton rdoPercentage;
        private System.Windows.Forms.RadioButton rdoQuantity;
        private System.Windows.Forms.Timer tmr_report;
        private System.Windows.Forms.TextBox txtAddClient;
        private System.Windows.Forms.TextBox txtAllocQty;
        private System.Windows.Forms.TextBox txtIncWAP;
        private System.Windows.Forms.TextBox txtReportedQty;
        private System.Windows.Forms.TextBox txtTradedQty;
        private System.Windows.Forms.TextBox txtTransitQty;
        private System.Windows.Forms.TextBox txtUnallocQty;
        private System.Windows.Forms.TextBox txtVWAP;
        private System.Windows.Forms.TextBox txtWAP;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnAddClient;

        /// <summary>
        /// Creates the controls that no other piece creates, puts them in plain rows (the allocations'
        /// grid on top, which the short form of modes 3 and 5 shows above the buttons; below it what
        /// the tall form shows too: label and field side by side, the clients' grid) and wires the
        /// handlers of the pieces.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.fpsUpperAlloc_Sheet1 = new FarPoint.Win.Spread.SheetView();
            this.fpsLowerAlloc_Sheet1 = new FarPoint.Win.Spread.SheetView();
            this.lblErrMsg = new System.Windows.Forms.Label() { Name = "lblErrMsg", Text = "", Bounds = new System.Drawing.Rectangle(8, 8, 416, 20), TabIndex = 1 };
            this.prgBarTradeAlloc = new System.Windows.Forms.ProgressBar() { Name = "prgBarTradeAlloc", Bounds = new System.Drawing.Rectangle(432, 8, 200, 20), TabIndex = 2 };
            this.tmrResp = new System.Windows.Forms.Timer(this.components);
            this.btnDone = new System.Windows.Forms.Button() { Name = "btnDone", Text = "Done", Bounds = new System.Drawing.Rectangle(8, 470, 90, 25), Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left, TabIndex = 18 };
            this.btnReport = new System.Windows.Forms.Button() { Name = "btnReport", Text = "Report", Bounds = new System.Drawing.Rectangle(104, 470, 90, 25), Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left, TabIndex = 19 };
            this.btnSendAsIs = new System.Windows.Forms.Button() { Name = "btnSendAsIs", Text = "Send As Is", Bounds = new System.Drawing.Rectangle(200, 470, 96, 25), Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left, TabIndex = 20 };
            this.fpsLowerAlloc = new FarPoint.Win.Spread.FpSpread() { Name = "fpsLowerAlloc", Bounds = new System.Drawing.Rectangle(8, 328, 624, 128), Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right, TabIndex = 16 };
            this.fpsUpperAlloc = new FarPoint.Win.Spread.FpSpread() { Name = "fpsUpperAlloc", Bounds = new System.Drawing.Rectangle(8, 32, 624, 164), Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right, TabIndex = 17 };
            this.lblIncWAP = new System.Windows.Forms.Label() { Name = "lblIncWAP", Text = "Inc WAP", Bounds = new System.Drawing.Rectangle(428, 225, 90, 20), TabIndex = 6 };
            this.lbltxtClientUpper = new System.Windows.Forms.Label() { Name = "lbltxtClientUpper", Text = "", Bounds = new System.Drawing.Rectangle(8, 277, 200, 20), TabIndex = 8 };
            this.lblUnallocatedQty = new System.Windows.Forms.Label() { Name = "lblUnallocatedQty", Text = "Unallocated Qty", Bounds = new System.Drawing.Rectangle(218, 225, 90, 20), TabIndex = 10 };
            this.rdoPercentage = new System.Windows.Forms.RadioButton() { Name = "rdoPercentage", Text = "Percentage", Bounds = new System.Drawing.Rectangle(8, 222, 100, 20), TabIndex = 11 };
            this.rdoQuantity = new System.Windows.Forms.RadioButton() { Name = "rdoQuantity", Text = "Quantity", Bounds = new System.Drawing.Rectangle(108, 222, 100, 20), TabIndex = 13 };
            this.tmr_report = new System.Windows.Forms.Timer(this.components);
            this.txtAddClient = new System.Windows.Forms.TextBox() { Name = "txtAddClient", Bounds = new System.Drawing.Rectangle(98, 248, 110, 21), TabIndex = 15 };
            this.txtAllocQty = new System.Windows.Forms.TextBox() { Name = "txtAllocQty", Bounds = new System.Drawing.Rectangle(308, 248, 110, 21), TabIndex = 0 };
            this.txtIncWAP = new System.Windows.Forms.TextBox() { Name = "txtIncWAP", Bounds = new System.Drawing.Rectangle(518, 222, 110, 21), TabIndex = 4 };
            this.txtReportedQty = new System.Windows.Forms.TextBox() { Name = "txtReportedQty", Bounds = new System.Drawing.Rectangle(308, 274, 110, 21), TabIndex = 3 };
            this.txtTradedQty = new System.Windows.Forms.TextBox() { Name = "txtTradedQty", Bounds = new System.Drawing.Rectangle(308, 300, 110, 21), TabIndex = 5 };
            this.txtTransitQty = new System.Windows.Forms.TextBox() { Name = "txtTransitQty", Bounds = new System.Drawing.Rectangle(518, 248, 110, 21), TabIndex = 7 };
            this.txtUnallocQty = new System.Windows.Forms.TextBox() { Name = "txtUnallocQty", Bounds = new System.Drawing.Rectangle(308, 222, 110, 21), TabIndex = 9 };
            this.txtVWAP = new System.Windows.Forms.TextBox() { Name = "txtVWAP", Bounds = new System.Drawing.Rectangle(518, 274, 110, 21), TabIndex = 12 };
            this.txtWAP = new System.Windows.Forms.TextBox() { Name = "txtWAP", Bounds = new System.Drawing.Rectangle(518, 300, 110, 21), TabIndex = 14 };
            this.btnCancel = new System.Windows.Forms.Button() { Name = "btnCancel", Text = "Cancel", Bounds = new System.Drawing.Rectangle(302, 470, 90, 25), Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left, TabIndex = 21 };
            this.btnAddClient = new System.Windows.Forms.Button() { Name = "btnAddClient", Text = "Add Client", Bounds = new System.Drawing.Rectangle(398, 470, 96, 25), Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left, TabIndex = 22 };
            this.SuspendLayout();
            this.fpsLowerAlloc.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] { this.fpsLowerAlloc_Sheet1 });
            // Upper grid: one row per allocation, 23 columns (see the CLW_ALLOC_ constants).
            // Lower grid: total row and client rows, 8 columns (client, %, qty, WAP, remarks,
            // traded qty, qty*WAP, charge %).
            this.fpsUpperAlloc_Sheet1.ColumnCount = 23;
            this.fpsUpperAlloc_Sheet1.RowCount = 10;
            this.fpsLowerAlloc_Sheet1.ColumnCount = 8;
            this.fpsLowerAlloc_Sheet1.RowCount = 10;
            this.fpsUpperAlloc.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] { this.fpsUpperAlloc_Sheet1 });
            this.Controls.AddRange(new System.Windows.Forms.Control[] {
                this.lblErrMsg, this.prgBarTradeAlloc, this.btnDone, this.btnReport, this.btnSendAsIs, this.fpsLowerAlloc, this.fpsUpperAlloc,
                this.lblIncWAP, this.lbltxtClientUpper, this.lblUnallocatedQty, this.rdoPercentage, this.rdoQuantity, this.txtAddClient,
                this.txtAllocQty, this.txtIncWAP, this.txtReportedQty, this.txtTradedQty, this.txtTransitQty, this.txtUnallocQty, this.txtVWAP,
                this.txtWAP, this.btnCancel, this.btnAddClient });
            this.Controls.Add(new System.Windows.Forms.Label() { Text = "Add Client", Bounds = new System.Drawing.Rectangle(8, 251, 90, 20) });
            this.Controls.Add(new System.Windows.Forms.Label() { Text = "Alloc Qty", Bounds = new System.Drawing.Rectangle(218, 251, 90, 20) });
            this.Controls.Add(new System.Windows.Forms.Label() { Text = "Reported Qty", Bounds = new System.Drawing.Rectangle(218, 277, 90, 20) });
            this.Controls.Add(new System.Windows.Forms.Label() { Text = "Traded Qty", Bounds = new System.Drawing.Rectangle(218, 303, 90, 20) });
            this.Controls.Add(new System.Windows.Forms.Label() { Text = "Transit Qty", Bounds = new System.Drawing.Rectangle(428, 251, 90, 20) });
            this.Controls.Add(new System.Windows.Forms.Label() { Text = "VWAP", Bounds = new System.Drawing.Rectangle(428, 277, 90, 20) });
            this.Controls.Add(new System.Windows.Forms.Label() { Text = "WAP", Bounds = new System.Drawing.Rectangle(428, 303, 90, 20) });
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmClientWiseAllocation_FormClosing);
            this.fpsLowerAlloc.CellClick += new FarPoint.Win.Spread.CellClickEventHandler(this.fpsLowerAlloc_CellClick);
            this.rdoPercentage.CheckedChanged += new System.EventHandler(this.rdoPercentage_CheckedChanged);
            this.rdoQuantity.CheckedChanged += new System.EventHandler(this.rdoQuantity_CheckedChanged);
            this.btnAddClient.Click += new System.EventHandler(this.btnAddClient_Click);
            this.txtAddClient.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.txtAddClient_MouseDoubleClick);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.frmClientWiseAllocation_MouseMove);
            this.btnDone.Click += new System.EventHandler(this.btnDone_Click);
            this.btnReport.Click += new System.EventHandler(this.btnReport_Click);
            this.btnSendAsIs.Click += new System.EventHandler(this.btnSendAsIs_Click);
            this.tmr_report.Tick += new System.EventHandler(this.tmr_report_Tick);
            this.fpsUpperAlloc.Paint += new System.Windows.Forms.PaintEventHandler(this.fpsUpperAlloc_Paint);
            this.fpsLowerAlloc.EnterCell += new FarPoint.Win.Spread.EnterCellEventHandler(this.fpsLowerAlloc_EnterCell);
            this.tmrResp.Tick += new System.EventHandler(this.tmrResp_Tick);
            this.Activated += new System.EventHandler(this.frmClientWiseAllocation_Activated);
            this.fpsLowerAlloc.LeaveCell += new FarPoint.Win.Spread.LeaveCellEventHandler(this.fpsLowerAlloc_LeaveCell);
            this.fpsLowerAlloc.Change += new FarPoint.Win.Spread.ChangeEventHandler(this.fpsLowerAlloc_Change);
            this.fpsUpperAlloc.Change += new FarPoint.Win.Spread.ChangeEventHandler(this.fpsUpperAlloc_Change);
            this.ClientSize = new System.Drawing.Size(640, 505);
            this.Name = "frmClientWiseAllocation";
            this.ResumeLayout(false);
        }
    }
}
