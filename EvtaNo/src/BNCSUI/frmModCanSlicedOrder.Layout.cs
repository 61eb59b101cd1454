namespace EvtaNo.BNCSUI
{
    partial class frmModCanSlicedOrder
    {
        /// <summary>
        /// Creates the controls that no other piece creates, puts them in plain rows (label and
        /// field side by side, grids across, buttons below) and wires the handlers of the pieces.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.gbSearch = new System.Windows.Forms.GroupBox() { Name = "gbSearch", Text = "Search", Bounds = new System.Drawing.Rectangle(8, 6, 316, 201), TabIndex = 0 };
            this.lblExch = new System.Windows.Forms.Label() { Name = "lblExch", Text = "Exch", Bounds = new System.Drawing.Rectangle(8, 23, 110, 20), TabIndex = 1 };
            this.gbSearch1 = new System.Windows.Forms.GroupBox() { Name = "gbSearch1", Text = "Search for OI", Bounds = new System.Drawing.Rectangle(8, 52, 300, 108), TabIndex = 1 };
            this.btnSearch = new System.Windows.Forms.Button() { Name = "btnSearch", Text = "Search", Bounds = new System.Drawing.Rectangle(8, 166, 90, 25), TabIndex = 2 };
            this.txtSearch = new System.Windows.Forms.TextBox() { Name = "txtSearch", Bounds = new System.Drawing.Rectangle(122, 20, 156, 21), TabIndex = 0 };
            this.rdoCLI = new System.Windows.Forms.RadioButton() { Name = "rdoCLI", Text = "CLI", Bounds = new System.Drawing.Rectangle(8, 46, 270, 20), TabIndex = 2 };
            this.rdoOI = new System.Windows.Forms.RadioButton() { Name = "rdoOI", Text = "OI", Bounds = new System.Drawing.Rectangle(8, 72, 270, 20), TabIndex = 3 };
            this.cboExchange = new System.Windows.Forms.ComboBox() { Name = "cboExchange", Bounds = new System.Drawing.Rectangle(122, 20, 156, 21), TabIndex = 0 };
            this.ilModCanSliceOrder = new System.Windows.Forms.ImageList(this.components);
            this.tvModCanSlice = new System.Windows.Forms.TreeView() { Name = "tvModCanSlice", Bounds = new System.Drawing.Rectangle(8, 546, 295, 240), TabIndex = 4 };
            this.fpSpread1 = new FarPoint.Win.Spread.FpSpread() { Name = "fpSpread1", Bounds = new System.Drawing.Rectangle(309, 546, 295, 240), TabIndex = 5 };
            this.gbModifyAll = new System.Windows.Forms.GroupBox() { Name = "gbModifyAll", Text = "Modify All", Bounds = new System.Drawing.Rectangle(330, 6, 508, 295), TabIndex = 1 };
            this.lblLimit = new System.Windows.Forms.Label() { Name = "lblLimit", Text = "Limit", Bounds = new System.Drawing.Rectangle(8, 23, 110, 20), TabIndex = 1 };
            this.txtRefPrice = new System.Windows.Forms.TextBox() { Name = "txtRefPrice", Bounds = new System.Drawing.Rectangle(122, 46, 156, 21), TabIndex = 2 };
            this.lblRefPrice = new System.Windows.Forms.Label() { Name = "lblRefPrice", Text = "Ref Price", Bounds = new System.Drawing.Rectangle(8, 49, 110, 20), TabIndex = 3 };
            this.cboPTPrice = new System.Windows.Forms.ComboBox() { Name = "cboPTPrice", Bounds = new System.Drawing.Rectangle(122, 72, 156, 21), TabIndex = 4 };
            this.lblPTRefPrice = new System.Windows.Forms.Label() { Name = "lblPTRefPrice", Text = "PT Ref Price", Bounds = new System.Drawing.Rectangle(8, 101, 270, 20), TabIndex = 5 };
            this.txtLimit = new System.Windows.Forms.TextBox() { Name = "txtLimit", Bounds = new System.Drawing.Rectangle(122, 20, 156, 21), TabIndex = 0 };
            this.btnCancel = new System.Windows.Forms.Button() { Name = "btnCancel", Text = "Cancel", Bounds = new System.Drawing.Rectangle(8, 260, 90, 25), TabIndex = 11 };
            this.btnSave = new System.Windows.Forms.Button() { Name = "btnSave", Text = "Save", Bounds = new System.Drawing.Rectangle(104, 260, 90, 25), TabIndex = 12 };
            this.txtQuantityBefore = new System.Windows.Forms.TextBox() { Name = "txtQuantityBefore", Bounds = new System.Drawing.Rectangle(122, 124, 156, 21), TabIndex = 6 };
            this.lblBefore = new System.Windows.Forms.Label() { Name = "lblBefore", Text = "Before", Bounds = new System.Drawing.Rectangle(8, 153, 270, 20), TabIndex = 7 };
            this.lblAfter = new System.Windows.Forms.Label() { Name = "lblAfter", Text = "After", Bounds = new System.Drawing.Rectangle(8, 179, 270, 20), TabIndex = 8 };
            this.txtQuantityAfter = new System.Windows.Forms.TextBox() { Name = "txtQuantityAfter", Bounds = new System.Drawing.Rectangle(122, 202, 156, 21), TabIndex = 9 };
            this.btnModifyAll = new System.Windows.Forms.Button() { Name = "btnModifyAll", Text = "Modify All", Bounds = new System.Drawing.Rectangle(114, 213, 210, 25), TabIndex = 13 };
            this.btnModify = new System.Windows.Forms.Button() { Name = "btnModify", Text = "Modify", Bounds = new System.Drawing.Rectangle(8, 213, 100, 25), TabIndex = 7 };
            this.btnExit = new System.Windows.Forms.Button() { Name = "btnExit", Text = "Exit", Bounds = new System.Drawing.Rectangle(8, 812, 90, 25), TabIndex = 1 };
            this.btnCancelAll = new System.Windows.Forms.Button() { Name = "btnCancelAll", Text = "Cancel All", Bounds = new System.Drawing.Rectangle(166, 244, 158, 25), TabIndex = 14 };
            this.btnCancel1 = new System.Windows.Forms.Button() { Name = "btnCancel1", Text = "Cancel1", Bounds = new System.Drawing.Rectangle(8, 244, 152, 25), TabIndex = 15 };
            this.lblQty = new System.Windows.Forms.Label() { Name = "lblQty", Text = "Qty", Bounds = new System.Drawing.Rectangle(8, 231, 270, 20), TabIndex = 10 };
            this.fpsModCanSlice = new FarPoint.Win.Spread.FpSpread() { Name = "fpsModCanSlice", Bounds = new System.Drawing.Rectangle(610, 546, 295, 240), TabIndex = 6 };
            this.fpsModCanSlice_Sheet1 = new FarPoint.Win.Spread.SheetView();
            this.gbModify = new System.Windows.Forms.GroupBox() { Name = "gbModify", Text = "Modify", Bounds = new System.Drawing.Rectangle(8, 307, 300, 191), TabIndex = 2 };
            this.btnMSave = new System.Windows.Forms.Button() { Name = "btnMSave", Text = "M Save", Bounds = new System.Drawing.Rectangle(104, 156, 90, 25), TabIndex = 8 };
            this.rdoMmanual = new System.Windows.Forms.RadioButton() { Name = "rdoMmanual", Text = "Mmanual", Bounds = new System.Drawing.Rectangle(8, 20, 270, 20), TabIndex = 0 };
            this.rdoMUniform = new System.Windows.Forms.RadioButton() { Name = "rdoMUniform", Text = "M Uniform", Bounds = new System.Drawing.Rectangle(8, 46, 270, 20), TabIndex = 1 };
            this.rdoMAuto = new System.Windows.Forms.RadioButton() { Name = "rdoMAuto", Text = "M Auto", Bounds = new System.Drawing.Rectangle(8, 72, 270, 20), TabIndex = 2 };
            this.txtMPrice = new System.Windows.Forms.TextBox() { Name = "txtMPrice", Bounds = new System.Drawing.Rectangle(122, 98, 156, 21), TabIndex = 3 };
            this.lblMPrice = new System.Windows.Forms.Label() { Name = "lblMPrice", Text = "M Price", Bounds = new System.Drawing.Rectangle(8, 101, 110, 20), TabIndex = 4 };
            this.txtMQty = new System.Windows.Forms.TextBox() { Name = "txtMQty", Bounds = new System.Drawing.Rectangle(122, 124, 156, 21), TabIndex = 5 };
            this.lblMQty = new System.Windows.Forms.Label() { Name = "lblMQty", Text = "M Qty", Bounds = new System.Drawing.Rectangle(8, 127, 110, 20), TabIndex = 6 };
            this.gbVTPerIncQty = new System.Windows.Forms.GroupBox() { Name = "gbVTPerIncQty", Text = "VT Per Inc Qty", Bounds = new System.Drawing.Rectangle(8, 6, 576, 217), TabIndex = 0 };
            this.lblVTExcchForBaseVal = new System.Windows.Forms.Label() { Name = "lblVTExcchForBaseVal", Text = "VT Excch For Base Val", Bounds = new System.Drawing.Rectangle(8, 23, 270, 20), TabIndex = 0 };
            this.lblVTExchBase = new System.Windows.Forms.Label() { Name = "lblVTExchBase", Text = "VT Exch Base", Bounds = new System.Drawing.Rectangle(8, 49, 270, 20), TabIndex = 2 };
            this.lblVTOINum = new System.Windows.Forms.Label() { Name = "lblVTOINum", Text = "VTOI Num", Bounds = new System.Drawing.Rectangle(8, 75, 270, 20), TabIndex = 4 };
            this.lblVTOI = new System.Windows.Forms.Label() { Name = "lblVTOI", Text = "VTOI", Bounds = new System.Drawing.Rectangle(8, 101, 270, 20), TabIndex = 6 };
            this.lblVTExchSend = new System.Windows.Forms.Label() { Name = "lblVTExchSend", Text = "VT Exch Send", Bounds = new System.Drawing.Rectangle(8, 127, 270, 20), TabIndex = 8 };
            this.txtVTIncPer = new System.Windows.Forms.TextBox() { Name = "txtVTIncPer", Bounds = new System.Drawing.Rectangle(122, 150, 156, 21), TabIndex = 10 };
            this.lblVTIncPer = new System.Windows.Forms.Label() { Name = "lblVTIncPer", Text = "VT Inc Per", Bounds = new System.Drawing.Rectangle(8, 153, 110, 20), TabIndex = 11 };
            this.lblVTRefPrice = new System.Windows.Forms.Label() { Name = "lblVTRefPrice", Text = "VT Ref Price", Bounds = new System.Drawing.Rectangle(288, 23, 270, 20), TabIndex = 1 };
            this.lblVTExchSendVal = new System.Windows.Forms.Label() { Name = "lblVTExchSendVal", Text = "VT Exch Send Val", Bounds = new System.Drawing.Rectangle(288, 49, 270, 20), TabIndex = 3 };
            this.btnVTSave = new System.Windows.Forms.Button() { Name = "btnVTSave", Text = "VT Save", Bounds = new System.Drawing.Rectangle(8, 182, 90, 25), TabIndex = 12 };
            this.lblVTTimeIntervalVal = new System.Windows.Forms.Label() { Name = "lblVTTimeIntervalVal", Text = "VT Time Interval Val", Bounds = new System.Drawing.Rectangle(288, 75, 270, 20), TabIndex = 5 };
            this.lblVTTImeInterval = new System.Windows.Forms.Label() { Name = "lblVTTImeInterval", Text = "VTT Ime Interval", Bounds = new System.Drawing.Rectangle(288, 101, 270, 20), TabIndex = 7 };
            this.lblVTRefPriceVal = new System.Windows.Forms.Label() { Name = "lblVTRefPriceVal", Text = "VT Ref Price Val", Bounds = new System.Drawing.Rectangle(288, 127, 270, 20), TabIndex = 9 };
            this.pnlVTPerIncQty = new System.Windows.Forms.Panel() { Name = "pnlVTPerIncQty", Bounds = new System.Drawing.Rectangle(314, 307, 592, 233), TabIndex = 3 };
            this.toolTipForTree = new System.Windows.Forms.ToolTip(this.components);
            this.pnlMain = new System.Windows.Forms.Panel() { Name = "pnlMain", Bounds = new System.Drawing.Rectangle(8, 10, 914, 796), TabIndex = 0 };
            this.bwModCanSlices = new System.ComponentModel.BackgroundWorker();
            this.SuspendLayout();
            this.fpSpread1.Sheets.Add(new FarPoint.Win.Spread.SheetView());
            this.fpsModCanSlice.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] { this.fpsModCanSlice_Sheet1 });
            this.fpsModCanSlice_Sheet1.DataAutoHeadings = false; // the tick column's header holds the check-all state that each reload reads
            this.gbSearch1.Controls.AddRange(new System.Windows.Forms.Control[] {
                this.lblExch, this.rdoCLI, this.rdoOI, this.cboExchange });
            this.gbSearch.Controls.AddRange(new System.Windows.Forms.Control[] {
                this.gbSearch1, this.btnSearch, this.txtSearch });
            this.gbModifyAll.Controls.AddRange(new System.Windows.Forms.Control[] {
                this.lblLimit, this.txtRefPrice, this.lblRefPrice, this.cboPTPrice, this.lblPTRefPrice, this.txtLimit, this.btnCancel, this.btnSave,
                this.txtQuantityBefore, this.lblBefore, this.lblAfter, this.txtQuantityAfter, this.lblQty });
            this.gbModify.Controls.AddRange(new System.Windows.Forms.Control[] {
                this.btnMSave, this.rdoMmanual, this.rdoMUniform, this.rdoMAuto, this.txtMPrice, this.lblMPrice, this.txtMQty,
                this.lblMQty });
            this.gbVTPerIncQty.Controls.AddRange(new System.Windows.Forms.Control[] {
                this.lblVTExcchForBaseVal, this.lblVTExchBase, this.lblVTOINum, this.lblVTOI, this.lblVTExchSend, this.txtVTIncPer, this.lblVTIncPer,
                this.lblVTRefPrice, this.lblVTExchSendVal, this.btnVTSave, this.lblVTTimeIntervalVal, this.lblVTTImeInterval, this.lblVTRefPriceVal });
            this.pnlVTPerIncQty.Controls.AddRange(new System.Windows.Forms.Control[] {
                this.gbVTPerIncQty });
            this.pnlMain.Controls.AddRange(new System.Windows.Forms.Control[] {
                this.gbSearch, this.tvModCanSlice, this.fpSpread1, this.gbModifyAll, this.fpsModCanSlice, this.gbModify, this.pnlVTPerIncQty,
                this.btnModify, this.btnModifyAll, this.btnCancel1, this.btnCancelAll }); // outside the group boxes that Load hides and they show
            this.Controls.AddRange(new System.Windows.Forms.Control[] {
                this.btnExit, this.pnlMain });
            this.gbSearch.Controls.Add(new System.Windows.Forms.Label() { Text = "Search", Bounds = new System.Drawing.Rectangle(8, 23, 110, 20) });
            this.gbModifyAll.Controls.Add(new System.Windows.Forms.Label() { Text = "PT Price", Bounds = new System.Drawing.Rectangle(8, 75, 110, 20) });
            this.gbModifyAll.Controls.Add(new System.Windows.Forms.Label() { Text = "Quantity Before", Bounds = new System.Drawing.Rectangle(8, 127, 110, 20) });
            this.gbModifyAll.Controls.Add(new System.Windows.Forms.Label() { Text = "Quantity After", Bounds = new System.Drawing.Rectangle(8, 205, 110, 20) });
            this.fpsModCanSlice.CellClick += new FarPoint.Win.Spread.CellClickEventHandler(this.fpsModCanSlice_CellClick);
            this.tvModCanSlice.NodeMouseClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.tvModCanSlice_NodeMouseClick);
            this.btnModify.Click += new System.EventHandler(this.btnModify_Click);
            this.btnModifyAll.Click += new System.EventHandler(this.btnModifyAll_Click);
            this.btnCancel1.Click += new System.EventHandler(this.btnCancel1_Click);
            this.btnCancelAll.Click += new System.EventHandler(this.btnCancelAll_Click);
            this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            this.btnVTSave.Click += new System.EventHandler(this.btnVTSave_Click);
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            this.cboPTPrice.SelectedIndexChanged += new System.EventHandler(this.cboPTPrice_SelectedIndexChanged);
            this.cboExchange.SelectedIndexChanged += new System.EventHandler(this.cboExchange_SelectedIndexChanged);
            this.Activated += new System.EventHandler(this.frmModCanSlicedOrder_Activated);
            this.tvModCanSlice.MouseMove += new System.Windows.Forms.MouseEventHandler(this.tvModCanSlice_MouseMove);
            this.bwModCanSlices.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bwModCanSlices_DoWork);
            this.bwModCanSlices.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bwModCanSlices_RunWorkerCompleted);
            this.fpsModCanSlice.Click += new System.EventHandler(this.fpsModCanSlice_Click);
            this.fpsModCanSlice.CellDoubleClick += new FarPoint.Win.Spread.CellClickEventHandler(this.fpsModCanSlice_CellDoubleClick);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmModCanSlicedOrder_FormClosing_1);
            this.rdoOI.CheckedChanged += new System.EventHandler(this.rdoOI_CheckedChanged);
            this.rdoCLI.CheckedChanged += new System.EventHandler(this.rdoCLI_CheckedChanged);
            this.Load += new System.EventHandler(this.frmModCanSlicedOrder_Load);
            this.btnMSave.Click += new System.EventHandler(this.btnMSave_Click);
            this.ClientSize = new System.Drawing.Size(930, 847);
            this.Name = "frmModCanSlicedOrder";
            this.ResumeLayout(false);
        }
    }
}
