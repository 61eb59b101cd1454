/*
 * Lists sliced orders in a FarPoint Spread grid so they can be searched, modified or cancelled. A
 * caller passes a blotter snapshot to PopulateData, which sets the exchange, puts the snapshot's
 * OIB_ID in the search box and clicks Search. DisplayRecords then empties the grid and hands the
 * order, client and security keys to a BackgroundWorker. Clicking a grid row copies its quantity
 * and price into the modify fields. Double-clicking a VT slice row reads its slicing settings from
 * ORDER_SLICING into a side panel. The Load handler and PopulateData share lsShowTreeViewCalled so
 * the tree view is built only once for a multi-selected blotter with exchange "ALL".
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Security.Permissions;
using System.Windows.Forms;
using RaldeVia.MiraVex;
using RaldeVia.BRAVERELComponentLayer.ExtendedControls;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;

namespace EvtaNo.BNCSUI
{
    public partial class frmModCanSlicedOrder : Form
    {
        /// <summary>
        /// Column positions in fpsModCanSlice_Sheet1, used as the second index in Cells[row,
        /// column]. The handlers read cells by these numbers, so they must match the sheet's column
        /// order. Load turns off column moving so the user cannot drag columns out of these
        /// positions.
        /// </summary>
        const int miSELECT_ORDERS_TO_CANCEL = 0;
        const int mi_OS_SERIAL_NO = 1;
        const int miINTREF_ID = 2;
        const int miCLIENT_ID = 3;
        const int miEXCH_ID = 4;
        const int miINSTRUMENT = 5;
        const int miSEC_ID = 6;
        const int miSYMBOL = 7;
        const int miEXPDATE = 8;
        const int miSTRIKEPRICE = 9;
        const int miOPTTYPE = 10;
        const int miBUY_SELL = 11;
        const int miQTY = 12;
        const int miDiscQty = 13;
        const int miPRICE = 14;
        const int miLIMIT_PRICE = 15;
        const int miTIME = 16;
        const int miSLICETYPE = 17;
        const int miDIRECT = 18;

        /// <summary>
        /// Set to true only as the last step of the Load handler, so it stays false if any earlier
        /// step in Load throws.
        /// </summary>
        private bool _isFormloaded;

        private const string _mcOI = "TCSID(OMSID)";
        private const string _mcCLI = "CLIENT";
        private const string _mcSEC = "SECURITY";
        private const string _mcBID = "BID";
        private const string _mcASK = "ASK";
        private const string _mcLTP = "LTP";
        private const string _mcMYPRICE = "MYPRICE";
        private const string _mcTICKFAVOUR = "TICKFAVOUR";
        private const string _mcTICKADVERSE = "TICKADVERSE";
        private const string _mMKT = "MKT";
        private const string _mcMIDPRICE = "MIDPRICE";

        /// <summary>
        /// Backing fields for the public properties below. The two selected values start as empty
        /// strings; _bulkOINumberList starts as null until a caller sets it.
        /// </summary>
        private string _selectedOINumber = string.Empty;
        private string _selectedOMSID = string.Empty;
        private string _bulkOINumberList;

        private int _NoofCan;
        private double _SliQty;
        private double _TotQty;
        private bool modifyAllFlag;

        int miNoofOrdSel;
        bool singleRowModify;
        /// <summary>
        /// Set by Load when it has already built the tree view for a multi-selected blotter with
        /// exchange "ALL". PopulateData reads it once to skip a second ShowTreeView and then clears
        /// it; FormClosing clears it as well.
        /// </summary>
        private bool lsShowTreeViewCalled;
        private bool lsFromCboExch;
        private bool isParentNodeClicked;
        private bool isBtnMSaveClicked;

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.GroupBox gbSearch;
        private System.Windows.Forms.Label lblExch;
        private System.Windows.Forms.GroupBox gbSearch1;
        private System.Windows.Forms.Button btnSearch;
        private System.Windows.Forms.TextBox txtSearch;
        private System.Windows.Forms.RadioButton rdoCLI;
        private System.Windows.Forms.RadioButton rdoOI;
        private System.Windows.Forms.ComboBox cboExchange;
        private System.Windows.Forms.ImageList ilModCanSliceOrder;
        private System.Windows.Forms.TreeView tvModCanSlice;
        private FarPoint.Win.Spread.FpSpread fpSpread1;
        private System.Windows.Forms.GroupBox gbModifyAll;
        private System.Windows.Forms.Label lblLimit;
        private System.Windows.Forms.TextBox txtRefPrice;
        private System.Windows.Forms.Label lblRefPrice;
        private System.Windows.Forms.ComboBox cboPTPrice;
        private System.Windows.Forms.Label lblPTRefPrice;
        private System.Windows.Forms.TextBox txtLimit;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.TextBox txtQuantityBefore;
        private System.Windows.Forms.Label lblBefore;
        private System.Windows.Forms.Label lblAfter;
        private System.Windows.Forms.TextBox txtQuantityAfter;
        private System.Windows.Forms.Button btnModifyAll;
        private System.Windows.Forms.Button btnModify;
        private System.Windows.Forms.Button btnExit;
        private System.Windows.Forms.Button btnCancelAll;
        private System.Windows.Forms.Button btnCancel1;
        private System.Windows.Forms.Label lblQty;
        private FarPoint.Win.Spread.FpSpread fpsModCanSlice;
        private FarPoint.Win.Spread.SheetView fpsModCanSlice_Sheet1;
        private System.Windows.Forms.GroupBox gbModify;
        private System.Windows.Forms.Button btnMSave;
        private System.Windows.Forms.RadioButton rdoMmanual;
        private System.Windows.Forms.RadioButton rdoMUniform;
        private System.Windows.Forms.RadioButton rdoMAuto;
        private System.Windows.Forms.TextBox txtMPrice;
        private System.Windows.Forms.Label lblMPrice;
        private System.Windows.Forms.TextBox txtMQty;
        private System.Windows.Forms.Label lblMQty;
        private System.Windows.Forms.GroupBox gbVTPerIncQty;
        private System.Windows.Forms.Label lblVTExcchForBaseVal;
        private System.Windows.Forms.Label lblVTExchBase;
        private System.Windows.Forms.Label lblVTOINum;
        private System.Windows.Forms.Label lblVTOI;
        private System.Windows.Forms.Label lblVTExchSend;
        private System.Windows.Forms.TextBox txtVTIncPer;
        private System.Windows.Forms.Label lblVTIncPer;
        private System.Windows.Forms.Label lblVTRefPrice;
        private System.Windows.Forms.Label lblVTExchSendVal;
        private System.Windows.Forms.Button btnVTSave;
        private System.Windows.Forms.Label lblVTTimeIntervalVal;
        private System.Windows.Forms.Label lblVTTImeInterval;
        private System.Windows.Forms.Label lblVTRefPriceVal;
        private System.Windows.Forms.Panel pnlVTPerIncQty;
        private System.Windows.Forms.ToolTip toolTipForTree;
        private System.Windows.Forms.Panel pnlMain;
        private System.ComponentModel.BackgroundWorker bwModCanSlices;

        /// <summary>
        /// Plain pass-through property with no checks; it returns null until a caller assigns a
        /// value.
        /// </summary>
        public string BulkOINumberList
        {
            get
            {
                return _bulkOINumberList;
            }
            set
            {
                _bulkOINumberList = value;
            }
        }

        public string SelectedOINumber
        {
            get
            {
                return _selectedOINumber;
            }
            set
            {
                _selectedOINumber = value;
            }
        }

        public string SelectedOMSID
        {
            get
            {
                return _selectedOMSID;
            }
            set
            {
                _selectedOMSID = value;
            }
        }
        /// <summary>
        /// Runs whenever the window handle is created and ORs an extra bit into the extended window
        /// style. The Demand attribute makes the getter require unmanaged-code permission under
        /// code access security.
        /// </summary>
        protected override CreateParams CreateParams
        {
            [SecurityPermissionAttribute(SecurityAction.Demand, UnmanagedCode = true)]
            get
            {
                CreateParams cp = base.CreateParams;
                // Bitwise OR keeps every extended style the base class already set and only adds
                // this bit.
                cp.ExStyle |= 0x02000000;
                return cp;
            }
        }

        /// <summary>
        /// InitializeComponent must run first, because InitializeResources writes Text on controls
        /// that InitializeComponent creates. Swapping the two calls would dereference null control
        /// fields.
        /// </summary>
        public frmModCanSlicedOrder()
        {
            InitializeComponent();
            InitializeResources();
        }

        /// <summary>
        /// Drives a full search from a blotter row. It sets the exchange, builds the tree view
        /// unless Load already did, puts the snapshot's OIB_ID into the search box and fires
        /// btnSearch's Click handler. The search runs through that handler rather than through a
        /// direct call.
        /// </summary>
        public void PopulateData(BlotterSnapShot blotter)
        {
            try
            {
                cboExchange.Text = blotter.Exchange;
                // The flag works as a one-shot: the first PopulateData after a Load that built the
                // tree view skips ShowTreeView, and every later call builds it again because the
                // flag is cleared here.
                if (!lsShowTreeViewCalled) { ShowTreeView(); }
                lsShowTreeViewCalled = false;
                txtSearch.Text = blotter.OIB_ID.ToString();
                // PerformClick raises the button's Click event, so any search logic wired to
                // btnSearch runs with the text set on the line above.
                btnSearch.PerformClick();
            }
            catch (Exception err)
            {
                // Errors are logged as critical and swallowed, so the form stays open in whatever
                // state the failing step left it.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.eLogTWS, "frmModCanSliceOrder-PopulateData", "Exception", err, "", clsConstantsEnums.EnumCriticality.eCRITICAL, clsConstantsEnums.EnumRespOutputColor.eRespOutputFormmul, "", clsConstantsEnums.EnumRequestType.eTWS_TWS);
            }
        }

        /// <summary>
        /// Sets the exchange combo text and, when the grid has data, selects the whole first row.
        /// It also shows the before/after quantity controls that Load hid.
        /// </summary>
        public void SetExchnage(string exchang)
        {
            try
            {
                cboExchange.Text = exchang;
                // AddSelection(0, 0, 1, Columns.Count) selects one row starting at row 0, column
                // 0, across every column. NonEmptyRowCount guards this so an empty grid gets no
                // selection.
                if (fpsModCanSlice_Sheet1.NonEmptyRowCount > 0)
                    fpsModCanSlice_Sheet1.AddSelection(0, 0, 1, fpsModCanSlice_Sheet1.Columns.Count);

                lblAfter.Visible = true;
                lblBefore.Visible = true;
                lblQty.Visible = true;
                txtQuantityAfter.Visible = true;
                txtQuantityBefore.Visible = true;
            }
            catch (Exception err)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.eLogTWS, "frmModCanSliceOrder-SetExchnage", "Exception", err, "", clsConstantsEnums.EnumCriticality.eCRITICAL, clsConstantsEnums.EnumRespOutputColor.eRespOutputFormmul, "", clsConstantsEnums.EnumRequestType.eTWS_TWS);
            }
        }

        /// <summary>
        /// Only switches the Modify button on or off; no other control changes.
        /// </summary>
        public void EnableDisableModify(bool flag)
        {
            btnModify.Enabled = flag;
        }

        /// <summary>
        /// Starts an asynchronous load of grid rows. The three keys travel as one string array in
        /// RunWorkerAsync's argument, in the order oinumber, clientID, secID. If the worker is
        /// already busy, the request is ignored and the grid keeps its current rows.
        /// </summary>
        public void DisplayRecords(string oinumber, string clientID, string secID)
        {
            try
            {
                string[] searchArgs = new string[] { oinumber, clientID, secID };
                if (!bwModCanSlices.IsBusy)
                {
                    // pnlMain is disabled and the grid emptied before the worker starts, so the
                    // user cannot act on rows from the previous search while the new one loads.
                    pnlMain.Enabled = false;
                    // DataSource is detached before Rows.Clear so the sheet is not still bound to
                    // the old data while its rows are removed.
                    fpsModCanSlice.DataSource = null;
                    fpsModCanSlice_Sheet1.Rows.Clear();
                    bwModCanSlices.RunWorkerAsync(searchArgs);
                }
            }
            catch (Exception err)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.eLogTWS, "DisplayRecords", "Exception", err, "", clsConstantsEnums.EnumCriticality.eCRITICAL, clsConstantsEnums.EnumRespOutputColor.eRespOutputFormmul, "", clsConstantsEnums.EnumRequestType.eTWS_TWS);
            }
        }

        /// <summary>
        /// Applies the sub-window form settings and then sets each caption from the resource table.
        /// Several controls share a key: btnSave and btnVTSave use btnMSave's text, btnModify and
        /// btnModifyAll use the group box keys, lblPTRefPrice uses the lblLimit key and lblQty uses
        /// the lblMQty key.
        /// </summary>
        private void InitializeResources()
        {
            // C# cannot pass this by ref, so a local Form variable carries the reference into
            // GetFormSettings.
            Form frm = this;
            clsUICommon.GetFormSettings(ref frm, clsConstantsEnums.EnumFormWindowType.eSubWindow);

            this.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmModCanSlicedOrder_Text");
            lblExch.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmModCanSlicedOrder_Exch");
            gbSearch1.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmModCanSlicedOrder_gbSearch1");
            rdoCLI.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmModCanSlicedOrder_rdoCLI");
            rdoOI.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmModCanSlicedOrder_rdoOI");
            btnSearch.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmModCanSlicedOrder_btnSearch");
            gbVTPerIncQty.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmModCanSlicedOrder_gbVTPerIncQty");
            lblVTOI.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmModCanSlicedOrder_lblVTOI");
            lblVTRefPrice.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmModCanSlicedOrder_lblVTRefPrice");
            lblVTTImeInterval.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmModCanSlicedOrder_lblVTTImeInterval");
            lblVTExchBase.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmModCanSlicedOrder_lblVTExchBase");
            lblVTIncPer.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmModCanSlicedOrder_lblVTIncPer");
            lblVTExchSend.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmModCanSlicedOrder_lblVTExchSend");
            btnMSave.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmModCanSlicedOrder_btnMSave");
            btnSave.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmModCanSlicedOrder_btnMSave");
            btnVTSave.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmModCanSlicedOrder_btnMSave");
            btnCancel.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmModCanSlicedOrder_btnCancel");
            btnCancel1.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmModCanSlicedOrder_btnCancel1");
            btnCancelAll.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmModCanSlicedOrder_btnCancelAll");
            btnExit.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmModCanSlicedOrder_btnExit");
            gbModify.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmModCanSlicedOrder_gbModify");
            gbModifyAll.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmModCanSlicedOrder_gbModifyAll");
            lblRefPrice.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmModCanSlicedOrder_lblRefPrice");
            lblPTRefPrice.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmModCanSlicedOrder_lblLimit");
            rdoMAuto.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmModCanSlicedOrder_rdoMAuto");
            rdoMUniform.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmModCanSlicedOrder_rdoMUniform");
            rdoMmanual.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmModCanSlicedOrder_rdoMmanual");
            lblMPrice.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmModCanSlicedOrder_lblMPrice");
            lblQty.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmModCanSlicedOrder_lblMQty");
            lblBefore.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmModCanSlicedOrder_lblBefore");
            lblAfter.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmModCanSlicedOrder_lblAfter");
            btnModify.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmModCanSlicedOrder_gbModify");
            btnModifyAll.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmModCanSlicedOrder_gbModifyAll");

        }

        /// <summary>
        /// Handles a click anywhere in the grid. It always hides the VT panel first. When the
        /// active row has an internal reference ID and the modify group is showing, it copies that
        /// row's quantity and price into the modify text boxes. A row with no reference ID hides
        /// the modify group instead.
        /// </summary>
        private void fpsModCanSlice_Click(object sender, EventArgs e)
        {
            try
            {
                if (pnlVTPerIncQty.Visible == true)
                {
                    pnlVTPerIncQty.Visible = false;
                }
                // An empty internal reference cell marks a row with no order, such as one of the
                // blank rows Load creates, so nothing is copied from it.
                if (fpsModCanSlice_Sheet1.Cells[fpsModCanSlice_Sheet1.ActiveRowIndex, miINTREF_ID].Text != string.Empty)
                {
                    if (gbModify.Visible == true)
                    {
                        txtMQty.Text = fpsModCanSlice_Sheet1.Cells[fpsModCanSlice_Sheet1.ActiveRowIndex, miQTY].Text;
                        int price;
                        // The price must parse as a whole number. A cell reading "150" puts "150"
                        // in txtMPrice; a cell reading "12.50" fails int.TryParse and leaves
                        // txtMPrice empty.
                        if (int.TryParse(fpsModCanSlice_Sheet1.Cells[fpsModCanSlice_Sheet1.ActiveRowIndex, miPRICE].Text.ToString(), out price))
                        {
                            txtMPrice.Text = price.ToString();
                        }
                        else
                        {
                            txtMPrice.Text = string.Empty;
                        }
                        txtMQty.Focus();
                    }
                }
                else
                {
                    gbModify.Visible = false;
                    return;
                }
            }
            catch (Exception err)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.eLogTWS, "frmModCanSliceOrder-fpsModCanSlice_Click", "Exception", err, "", clsConstantsEnums.EnumCriticality.eCRITICAL, clsConstantsEnums.EnumRespOutputColor.eRespOutputFormmul, "", clsConstantsEnums.EnumRequestType.eTWS_TWS);
            }
        }

        /// <summary>
        /// On a double-click it first runs CheckPTSlice when modify-all mode is on. Then it reads
        /// the active row's internal reference ID as a double. Only rows whose slice-type cell is
        /// exactly "VT" open the VT panel; any other type does nothing more here.
        /// </summary>
        private void fpsModCanSlice_CellDoubleClick(object sender, CellClickEventArgs e)
        {
            DataTable lodtblRecord;
            double oiId = 0;
            string strQuery = string.Empty;
            try
            {
                if (modifyAllFlag)
                {
                    CheckPTSlice();
                }
                oiId = clsBALCommon.gobjclsFunction.ConvertToDouble(fpsModCanSlice_Sheet1.Cells[fpsModCanSlice_Sheet1.ActiveRowIndex, miINTREF_ID].Text.ToString());
                if (fpsModCanSlice_Sheet1.Cells[fpsModCanSlice_Sheet1.ActiveRowIndex, miSLICETYPE].Text == "VT")
                {
                    // The panel fields are blanked before the query, so a lookup that returns no
                    // row shows empty values rather than the previous order's.
                    lblVTOINum.Text = string.Empty;
                    lblVTExcchForBaseVal.Text = string.Empty;
                    lblVTIncPer.Visible = true;
                    txtVTIncPer.Visible = true;
                    btnVTSave.Visible = true;
                    txtVTIncPer.Text = string.Empty;
                    lblVTExchSendVal.Text = string.Empty;
                    lblVTRefPriceVal.Text = string.Empty;
                    if (pnlVTPerIncQty.Visible == false)
                    {
                        pnlVTPerIncQty.Visible = true;
                    }
                    // The ID is concatenated into the SQL as a number. For an ID of 12345 the
                    // filter reads OS_InternalRefId=12345, limited to VT slices whose
                    // OS_BULK_SLICE is 'N'.
                    strQuery = " select OS_InternalRefId,OS_EXCHID_BASE_VOL,OS_INC_PERC_QTY,OS_EXCH_ID,OS_ORDER_PRICE,OS_TIME_INTERVAL from ORDER_SLICING where OS_InternalRefId=" + oiId + " and OS_SLICE_TYPE ='VT' and OS_BULK_SLICE='N'";
                    lodtblRecord = clsBALCommon.gobjclsorderBlotter.GetSliceData(strQuery);
                    // Only the first returned row is shown. A null or empty result leaves the
                    // blanked fields, and focus still moves to the percentage box.
                    if (lodtblRecord != null && lodtblRecord.Rows.Count > 0)
                    {
                        lblVTOINum.Text = lodtblRecord.Rows[0]["OS_InternalRefId"].ToString();
                        lblVTExcchForBaseVal.Text = lodtblRecord.Rows[0]["OS_EXCHID_BASE_VOL"].ToString();
                        txtVTIncPer.Text = lodtblRecord.Rows[0]["OS_INC_PERC_QTY"].ToString();
                        lblVTExchSendVal.Text = lodtblRecord.Rows[0]["OS_EXCH_ID"].ToString();
                        lblVTRefPriceVal.Text = lodtblRecord.Rows[0]["OS_ORDER_PRICE"].ToString();
                        // Appends the unit text " Mins" after the stored interval, so a stored
                        // value of 5 displays as "5 Mins".
                        lblVTTimeIntervalVal.Text = lodtblRecord.Rows[0]["OS_TIME_INTERVAL"].ToString() + " Mins";
                    }
                    txtVTIncPer.Focus();
                }
            }
            catch (Exception err)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.eLogTWS, "frmModCanSliceOrder-fpsModCanSlice_CellDoubleClick", "Exception", err, "", clsConstantsEnums.EnumCriticality.eCRITICAL, clsConstantsEnums.EnumRespOutputColor.eRespOutputFormmul, "", clsConstantsEnums.EnumRequestType.eTWS_TWS);
            }

        }

        /// <summary>
        /// Brings the window to the foreground and asks the MDI parent to release this form. It
        /// also clears the tree-view flag so a reused instance builds its tree view again.
        /// </summary>
        private void frmModCanSlicedOrder_FormClosing_1(object sender, FormClosingEventArgs e)
        {
            try
            {
                clsUICommon.Win32Helper.SetForegroundWindow(this.Handle);
                clsMain.gobjFrmMdi.ReleaseMyForm(this);
                lsShowTreeViewCalled = false;
            }
            catch (Exception err)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.eLogTWS, "CLosing " + this.Name, string.Empty, err, string.Empty,
                clsConstantsEnums.EnumCriticality.eHIGH, clsConstantsEnums.EnumRespOutputColor.eRespOutputFormmul,
                string.Empty, clsConstantsEnums.EnumRequestType.eTWS_TWS);
            }

        }

        /// <summary>
        /// Turns a disclosed-quantity percentage into an absolute quantity by rounding the result
        /// up. For QtyOriginal 250 and discQty 3, 0.03 × 250 = 7.5, which gives 8. For QtyOriginal
        /// 50 and discQty 1, the result is 0.5; anything below 1 gives 0.
        /// </summary>
        private double CalcAbsoluteDisc(double QtyOriginal, int discQty, string Exchange)
        {
            double absDisc = 0;
            try
            {
                // A discQty of 0 already yields 0 here, so the exchange checks below only change
                // that case.
                absDisc = (((discQty * .01) * QtyOriginal) < 1) ? 0 : Convert.ToDouble(Math.Ceiling(((discQty * .01) * QtyOriginal)));

                if (Exchange == "NSE")
                {
                    if (discQty == 0)
                        absDisc = 0;
                }
                else if (Exchange == "BSE")
                {
                    // On "BSE" a zero percentage means the whole quantity is disclosed, so 0% of
                    // 250 returns 250. "NSE" and every other exchange keep 0.
                    if (discQty == 0)
                        absDisc = QtyOriginal;
                }
            }
            catch (Exception err)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.eLogTWS, "CalcAbsoluteDisc " + this.Name, "", err, "",
                    clsConstantsEnums.EnumCriticality.eHIGH, clsConstantsEnums.EnumRespOutputColor.eRespOutputFormmul,
                    "", clsConstantsEnums.EnumRequestType.eTWS_TWS);
            }
            return absDisc;
        }


        /// <summary>
        /// CheckedChanged also fires on the radio button that loses its check, so the caption and
        /// search-box reset happen only for the one that became checked. The caption here is fixed
        /// English text, not a resource string.
        /// </summary>
        private void rdoOI_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (rdoOI.Checked)
                {
                    gbSearch1.Text = "Search for OI";
                    txtSearch.Text = string.Empty;
                }
            }
            catch (Exception err)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.eLogTWS, "rdoOI_Click " + this.Name, string.Empty, err, string.Empty,
                clsConstantsEnums.EnumCriticality.eHIGH, clsConstantsEnums.EnumRespOutputColor.eRespOutputFormmul,
                   string.Empty, clsConstantsEnums.EnumRequestType.eTWS_TWS);
            }
        }

        private void rdoCLI_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (rdoCLI.Checked)
                {
                    gbSearch1.Text = "Search for CLI";
                    txtSearch.Text = string.Empty;
                }
            }
            catch (Exception err)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.eLogTWS, "rdoCLI_CheckedChanged " + this.Name, string.Empty, err, string.Empty,
                clsConstantsEnums.EnumCriticality.eHIGH, clsConstantsEnums.EnumRespOutputColor.eRespOutputFormmul,
                   string.Empty, clsConstantsEnums.EnumRequestType.eTWS_TWS);
            }
        }

        /// <summary>
        /// Sets up the grid, icons, tree view and reference-price combo, then hides every edit
        /// panel and attaches the key filters. Column settings are loaded under the key
        /// "MODCANCELSLICEORDER" before the sheet is adjusted, so the settings below take effect
        /// after the saved ones.
        /// </summary>
        private void frmModCanSlicedOrder_Load(object sender, EventArgs e)
        {
            try
            {
                SettingsManager.LoadFarPointColumnSettting(this.fpsModCanSlice_Sheet1, "MODCANCELSLICEORDER");
                int index;
                // miOPTTYPE is 10, so the sheet starts with 10 rows and the lock loop covers rows
                // 0 through 9.
                fpsModCanSlice_Sheet1.RowCount = miOPTTYPE;
                fpsModCanSlice.AllowColumnMove = false;
                fpsModCanSlice.HorizontalScrollBarPolicy = ScrollBarPolicy.AsNeeded;
                fpsModCanSlice_Sheet1.ColumnHeader.Rows[0].HorizontalAlignment = CellHorizontalAlignment.Center;
                fpsModCanSlice_Sheet1.Rows.Default.HorizontalAlignment = CellHorizontalAlignment.Center;
                for (index = 0; index < fpsModCanSlice_Sheet1.RowCount; index++)
                {
                    // Marks the column-0 cell of each starting row as Locked; rows added later do
                    // not go through this loop.
                    fpsModCanSlice_Sheet1.Cells[index, 0].Locked = true;

                }

                PopulateData();
                GetImageList();
                // The tree view is built here only for a multi-selected blotter with exchange
                // "ALL". The flag set afterwards tells the next PopulateData(blotter) call to skip
                // building it again.
                if (clsVariables.isBlotterMultiselected && cboExchange.Text == "ALL")
                {
                    ShowTreeView();
                    lsShowTreeViewCalled = true;
                }
                Load_RefPrice_Combo();
                // The before/after quantity controls and all edit groups start hidden; SetExchnage
                // and the modify actions make them visible later.
                lblAfter.Visible = false;
                txtQuantityAfter.Visible = false;
                txtQuantityBefore.Visible = false;
                lblBefore.Visible = false;
                lblQty.Visible = false;
                btnSave.Enabled = false;
                gbModify.Visible = false;
                pnlVTPerIncQty.Visible = false;
                gbModifyAll.Visible = false;
                modifyAllFlag = false;
                // Price, VT percentage and limit boxes get the two-decimal key filter, and the
                // quantity box gets the digits-only filter. These are attached once here because
                // Load runs once per form instance.
                txtMPrice.KeyPress += new KeyPressEventHandler(clsBALCommon.gobjclsFunction.KeyPressDecimal2Digit);
                txtMQty.KeyPress += new KeyPressEventHandler(clsBALCommon.gobjclsFunction.KeyPressNumeric);
                txtVTIncPer.KeyPress += new KeyPressEventHandler(clsBALCommon.gobjclsFunction.KeyPressDecimal2Digit);
                txtLimit.KeyPress += new KeyPressEventHandler(clsBALCommon.gobjclsFunction.KeyPressDecimal2Digit);
                SettingsManager.SetFormPosition(this, clsConstantsEnums.EnumFormPosition.eCenterScreen);
                // Reached only when no earlier step in Load threw, because the catch block skips
                // this line.
                _isFormloaded = true;
            }
            catch (Exception err)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.eLogTWS, "frmTradeAllocation_Load", string.Empty, err, string.Empty,
                    clsConstantsEnums.EnumCriticality.eHIGH, clsConstantsEnums.EnumRespOutputColor.eRespOutputFormmul,
                    string.Empty, clsConstantsEnums.EnumRequestType.eTWS_TWS);
            }
        }
        /// <summary>
        /// Appends six images, so their order here fixes their positions in the list: "oi" is 0,
        /// "oi1" is 1, "cli" is 2, "cli1" is 3, "sec" is 4 and "sec1" is 5. Each call appends
        /// again, so a second call would leave twelve images.
        /// </summary>
        private void GetImageList()
        {
            ilModCanSliceOrder.Images.Add((Image)clsBALCommon.gobjclsVariable.TWSResMgr.GetObject("oi", clsBALCommon.gobjclsVariable.CurrentCultureInfo));
            ilModCanSliceOrder.Images.Add((Image)clsBALCommon.gobjclsVariable.TWSResMgr.GetObject("oi1", clsBALCommon.gobjclsVariable.CurrentCultureInfo));
            ilModCanSliceOrder.Images.Add((Image)clsBALCommon.gobjclsVariable.TWSResMgr.GetObject("cli", clsBALCommon.gobjclsVariable.CurrentCultureInfo));
            ilModCanSliceOrder.Images.Add((Image)clsBALCommon.gobjclsVariable.TWSResMgr.GetObject("cli1", clsBALCommon.gobjclsVariable.CurrentCultureInfo));
            ilModCanSliceOrder.Images.Add((Image)clsBALCommon.gobjclsVariable.TWSResMgr.GetObject("sec", clsBALCommon.gobjclsVariable.CurrentCultureInfo));
            ilModCanSliceOrder.Images.Add((Image)clsBALCommon.gobjclsVariable.TWSResMgr.GetObject("sec1", clsBALCommon.gobjclsVariable.CurrentCultureInfo));
            // The list is attached only after all six images are added, so the tree view sees the
            // full set.
            tvModCanSlice.ImageList = ilModCanSliceOrder;
        }
    }
}
