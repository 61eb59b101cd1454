/*
 * Shows a grid of order-instruction rows bound to a DataTable and lets the logged-in user accept,
 * reject or forward the OI in the active row. The constructor binds the table and applies the
 * saved column layout. InitializeData must then be called to set button visibility and to color
 * red each cell that differs from the reference values passed in. Accept and Reject go through
 * SendAcceptRejectRequest, which picks an internal transaction code, serializes a
 * FIX_OI_REQ_ACK_REJ and sends it through the MDI form. Forward goes through ForwardOI, which
 * rebuilds a FIX_LOCAL_OI_REQ from the ORDER_INSTRUCTION table. Most shared state is global: login
 * id, user type, segment flags and the MDI form's references to this window and to the blotter.
 */
using EvtaNo.BNCSUI;
using RaldeVia.MiraVex;
using RaldeVia.BRAVERELComponentLayer.InteractiveLib;
using FarPoint.Win.Spread;
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using TraderWorkstation.Resources;

namespace EvtaNo.BNCSUI
{
    /// <summary>
    /// The MDI form keeps an instance of this window in gobjfrmOIModList. UnloadForm closes that
    /// instance and clears the reference, so every path that closes through UnloadForm relies on
    /// that field being set.
    /// </summary>
    public class frmOIModifyList : Form
    {
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Set by the column width and column drag handlers. FormClosing saves the grid layout only
        /// when this is true, so a form closed without layout changes leaves the stored settings
        /// untouched.
        /// </summary>
        private bool _gridColumnSettingsChanged;
        /// <summary>
        /// The grid control and its single sheet. The sheet is bound to the DataTable's
        /// DefaultView, and every handler reads the active row from it by column key.
        /// </summary>
        private FarPoint.Win.Spread.FpSpread fpMainSpread;
        private FarPoint.Win.Spread.SheetView fpMainSheet;
        private Button btnAccept;
        private Button btnReject;
        private Button btnViewPend;
        private Button btnClose;
        private Button btnForward;
        /// <summary>
        /// Holds the price-change message that InitializeData sets. The designer makes it red, and
        /// the source "3" path also makes it bold.
        /// </summary>
        private Label lblErrMessage;
        /// <summary>
        /// Stored coordinates. Within this class only SetPosition reads them, placing the form at
        /// _left and 150 pixels above _top.
        /// </summary>
        private int _top;
        private int _left;

        /// <summary>
        /// Key of the grid column that receives readable order-type text. InitializeData fills it
        /// from clsConstantsEnums.OITypes, using the numeric OIB_ORDER_TYPE cell of the same row as
        /// the index.
        /// </summary>
        private const string ORDER_TYPE_TEXT = "OIB_ORDER_TYPE_TEXT";

        /// <summary>
        /// Releases the designer component container, when there is one, before the base form
        /// releases its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Runs each time the window handle is created. It demands unmanaged-code permission first,
        /// which throws if the caller lacks it. It then returns the base parameters with the
        /// 0x02000000 bit added to the extended style; every other base value is kept unchanged.
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                System.Security.Permissions.SecurityPermission sp = new System.Security.Permissions.SecurityPermission(System.Security.Permissions.SecurityPermissionFlag.UnmanagedCode);
                sp.Demand();
                CreateParams cp = base.CreateParams;
                cp.ExStyle |= 0x02000000;
                return cp;
            }
        }

        /// <summary>
        /// Binds the grid to data.DefaultView, so the grid shows that view's rows, then applies
        /// form settings and the saved "OIMOD" column layout. Any failure, including a null table,
        /// is logged and leaves the caller with a partly built form instead of an exception.
        /// </summary>
        public frmOIModifyList(DataTable data)
        {
            try
            {
                InitializeComponent();

                DataView gridData = data.DefaultView;
                fpMainSheet.DataSource = gridData;

                // Runs after InitializeComponent and the binding, because it works on
                // fpMainSheet's columns.
                InitializeResources();
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ERROR, "frmOIModifyList", "frmOIModifyList()", ex);
            }
        }

        /// <summary>
        /// Compares every grid row with the reference values passed in and colors each differing
        /// cell red and each matching cell black. For user type "H" it also decides which action
        /// buttons show. internalOINumber and instrument are used only for the pending-order query
        /// when the price differs and source is "3". Any exception, such as a missing column key or
        /// a non-numeric order type, is logged and stops the loop, leaving the remaining rows
        /// uncolored.
        /// </summary>
        public void InitializeData(double internalOINumber, string source,
            string dealerId, string dealInstruction, double oiprice,
            string omsID, Double oiquantity, string oiOrderType, string instrument)
        {

            string actingDealerId = string.Empty;

            try
            {
                // Button visibility changes only for user type "H". Other users keep the designer
                // defaults: Accept, Reject and View Pending visible, Forward hidden.
                if (clsVariables.gstrUserType == "H")
                {
                    // The acting dealer comes from the last dealing row of this OI. When that row
                    // is missing, actingDealerId stays an empty string.
                    DataTable oiData = clsBALCommon.gobjclsorderBlotter.GetLastDealingRow(internalOINumber);
                    if (oiData != null && oiData.Rows.Count > 0)
                    {
                        actingDealerId = oiData.Rows[0]["OIB_DEALER_ID"].ToString();
                    }

                    // Any source other than "3" hides all four action buttons and leaves only
                    // Close.
                    if (source != "3")
                    {
                        this.btnAccept.Visible = false;
                        this.btnReject.Visible = false;
                        this.btnViewPend.Visible = false;
                        this.btnForward.Visible = false;
                    }
                    else
                    {
                        //source Dealer
                        if (dealerId == clsBALCommon.gobjclsVariable.LoginID)
                        {
                            this.btnForward.Visible = true;
                        }
                        else
                        {
                            this.btnForward.Visible = false;
                        }

                        this.btnReject.Visible = true;
                        this.btnViewPend.Visible = true;

                        // Forward ends up visible only when the acting dealer differs from the
                        // login. For example, acting dealer "101" with login "205" shows it, and
                        // equal ids hide it.
                        if (actingDealerId != clsBALCommon.gobjclsVariable.LoginID)
                        {
                            this.btnForward.Visible = true;
                        }
                        else
                        {
                            this.btnForward.Visible = false;
                        }
                    }
                }

                // Each row is checked column by column against the passed-in values. Every cell
                // access uses Rows[row].Index as the row index.
                int rows = fpMainSheet.Rows.Count;
                for (int row = 0; row < rows; row++)
                {
                    // The OIB_ORDER_TYPE cell holds a number used as an index into OITypes.
                    // int.Parse throws on empty or non-numeric text, and so does an index with no
                    // entry; both end in the catch below.
                    string text = fpMainSheet.Cells[fpMainSheet.Rows[row].Index, fpMainSheet.Columns["OIB_ORDER_TYPE"].Index].Text;
                    fpMainSheet.Cells[fpMainSheet.Rows[row].Index, fpMainSheet.Columns[ORDER_TYPE_TEXT].Index].Text = clsConstantsEnums.OITypes[int.Parse(text)];
                    // The comparison uses the mapped text, so oiOrderType must be passed in as
                    // OITypes text, not as the number.
                    if (clsConstantsEnums.OITypes[int.Parse(text)] != oiOrderType)
                    {
                        fpMainSheet.Cells[fpMainSheet.Rows[row].Index, fpMainSheet.Columns[ORDER_TYPE_TEXT].Index].ForeColor = Color.Red;
                    }
                    else
                    {
                        fpMainSheet.Cells[fpMainSheet.Rows[row].Index, fpMainSheet.Columns[ORDER_TYPE_TEXT].Index].ForeColor = Color.Black;
                    }

                    // Dealer id, dealing instruction and OMS id are compared as exact strings, so
                    // any difference in case or trailing spaces turns the cell red.
                    if (fpMainSheet.Cells[fpMainSheet.Rows[row].Index, fpMainSheet.Columns["OIB_DEALER_ID"].Index].Text != dealerId)
                    {
                        fpMainSheet.Cells[fpMainSheet.Rows[row].Index, fpMainSheet.Columns["OIB_DEALER_ID"].Index].ForeColor = Color.Red;
                    }
                    else
                    {
                        fpMainSheet.Cells[fpMainSheet.Rows[row].Index, fpMainSheet.Columns["OIB_DEALER_ID"].Index].ForeColor = Color.Black;
                    }
                    if (fpMainSheet.Cells[fpMainSheet.Rows[row].Index, fpMainSheet.Columns["OIB_DEALING_INSTRUCTION"].Index].Text != dealInstruction)
                    {
                        fpMainSheet.Cells[fpMainSheet.Rows[row].Index, fpMainSheet.Columns["OIB_DEALING_INSTRUCTION"].Index].ForeColor = Color.Red;
                    }
                    else
                    {
                        fpMainSheet.Cells[fpMainSheet.Rows[row].Index, fpMainSheet.Columns["OIB_DEALING_INSTRUCTION"].Index].ForeColor = Color.Black;
                    }

                    if (fpMainSheet.Cells[fpMainSheet.Rows[row].Index, fpMainSheet.Columns["OIB_CLORD_ID"].Index].Text != omsID)
                    {
                        fpMainSheet.Cells[fpMainSheet.Rows[row].Index, fpMainSheet.Columns["OIB_CLORD_ID"].Index].ForeColor = Color.Red;
                    }
                    else
                    {
                        fpMainSheet.Cells[fpMainSheet.Rows[row].Index, fpMainSheet.Columns["OIB_CLORD_ID"].Index].ForeColor = Color.Black;
                    }

                    // Quantity text is parsed with the current culture, and text that fails to
                    // parse counts as 0. So an empty cell matches only when oiquantity is 0. For
                    // example, "100" against 100.0 stays black, and "100" against 150 turns red.
                    double quantity;
                    double Colquantity;
                    if (Double.TryParse(fpMainSheet.Cells[fpMainSheet.Rows[row].Index, fpMainSheet.Columns["OIB_QUANTITY"].Index].Text, out quantity))
                    {
                        Colquantity = quantity;
                    }
                    else
                    {
                        Colquantity = 0;
                    }
                    if (oiquantity != Colquantity)
                    {
                        fpMainSheet.Cells[fpMainSheet.Rows[row].Index, fpMainSheet.Columns["OIB_QUANTITY"].Index].ForeColor = Color.Red;
                    }
                    else
                    {
                        fpMainSheet.Cells[fpMainSheet.Rows[row].Index, fpMainSheet.Columns["OIB_QUANTITY"].Index].ForeColor = Color.Black;
                    }

                    // Price text follows the same rule: unparsable text counts as 0 before it is
                    // compared with oiprice.
                    double price;
                    double PriceInCol;
                    if (Double.TryParse(fpMainSheet.Cells[fpMainSheet.Rows[row].Index, fpMainSheet.Columns["OIB_PRICE"].Index].Text, out price))
                    {
                        PriceInCol = price;
                    }
                    else
                    {
                        PriceInCol = 0;
                    }

                    // A price difference is handled by source. For source "3" the price cell keeps
                    // its current color, and only the message changes, depending on whether
                    // pending orders exist. For any other source the price cell turns red and a
                    // fixed message shows.
                    if (PriceInCol != oiprice)
                    {
                        if (source == "3")
                        {
                            string strSql;
                            // Non-EQUITY instruments query PENDING_DRV_ORDERS and EQUITY queries
                            // pending_orders. Both look for rows with this OI reference, a
                            // remaining quantity that is not zero, status 'C' and transaction code
                            // 2073 or 2074.
                            if (instrument != "EQUITY")
                            {
                                // internalOINumber is concatenated as a double, so its default
                                // text form goes into the SQL. For example, 12345 yields
                                // "ORD_InternalRefId=12345".
                                strSql = " select ORD_SERIAL_NO from PENDING_DRV_ORDERS a where " +
                                " ORD_InternalRefId=" + internalOINumber +
                                " and a.ord_qty_remaining <> 0 " +
                                " and a.ord_status in ('C') And a.ord_trans_code in (2073, 2074)";
                            }
                            else
                            {
                                strSql = " select ORD_SERIAL_NO from pending_orders a where " +
                                " ORD_InternalRefId=" + internalOINumber +
                                " and a.ord_qty_remaining <> 0 " +
                                " and a.ord_status in ('C') And a.ord_trans_code in (2073, 2074)";
                            }
                            DataTable data = clsBALCommon.gobjclsFunction.ExecuteReader(strSql);
                            lblErrMessage.Font = new Font(this.Font, FontStyle.Bold);
                            lblErrMessage.ForeColor = Color.Red;
                            // Any matching pending order selects the pending-order message. No
                            // rows, or a null result, selects the limit-price message.
                            if (data != null && data.Rows.Count > 0)
                            {
                                lblErrMessage.Text = "There are some pending order at different price";
                            }
                            else
                            {
                                lblErrMessage.Text = "Limit price has been changed.";
                            }
                        }
                        else
                        {
                            fpMainSheet.Cells[fpMainSheet.Rows[row].Index, fpMainSheet.Columns["OIB_PRICE"].Index].ForeColor = Color.Red;
                            lblErrMessage.Text = "Limit Price has been changed";
                        }
                    }
                    else
                    {
                        fpMainSheet.Cells[fpMainSheet.Rows[row].Index, fpMainSheet.Columns["OIB_PRICE"].Index].ForeColor = Color.Black;
                    }

                    // Runs once per row of the loop, applying the saved "OIMOD" column layout each
                    // time.
                    SettingsManager.LoadFarPointColumnSettting(fpMainSheet, "OIMOD");
                }
                // Selects row 0 across every column. The button handlers do nothing unless
                // fpMainSheet.IsBlockSelected is true.
                fpMainSheet.AddSelection(0, 0, 1, fpMainSheet.Columns.Count);
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ERROR, "frmOIModifyList-InitializeData", string.Empty, ex);
            }
        }

        /// <summary>
        /// Applies the common title-bar form settings, then loads the settings file at
        /// ApplicationSettingsXMLPath, and only then reads the "OIMOD" column layout from it.
        /// Errors are logged and the form keeps its designer layout.
        /// </summary>
        private void InitializeResources()
        {
            try
            {
                // GetFormSettings takes its form by ref, and `this` cannot be passed by ref, so a
                // local variable carries it.
                Form ofrm = this;
                clsUICommon.GetFormSettings(ref ofrm, clsConstantsEnums.EnumFormWindowType.TITLE_BAR);
                SettingsManager.LoadSettings(clsBALCommon.gobjclsVariable.ApplicationSettingsXMLPath);
                SettingsManager.LoadFarPointColumnSettting(fpMainSheet, "OIMOD");
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ERROR, "frmOIModList-InitializeResources", string.Empty, ex);
            }
        }

        /// <summary>
        /// Centers the form on screen, then moves it 150 pixels up.
        /// </summary>
        private void frmOIModifyList_Load(object sender, EventArgs e)
        {
            SettingsManager.SetFormPosition(this, clsConstantsEnums.EnumFormPosition.CENTER);
            this.Top -= 150;
        }

        /// <summary>
        /// Any column resize marks the layout as changed, so it is saved on close.
        /// </summary>
        private void fpMainSpread_ColumnWidthChanged(object sender, FarPoint.Win.Spread.ColumnWidthChangedEventArgs e)
        {
            _gridColumnSettingsChanged = true;
        }

        /// <summary>
        /// Reordering a column by drag also marks the layout as changed.
        /// </summary>
        private void fpMainSpread_ColumnDragMoveCompleted(object sender, FarPoint.Win.Spread.DragMoveCompletedEventArgs e)
        {
            _gridColumnSettingsChanged = true;
        }

        /// <summary>
        /// Saves only when the layout flag is set. The settings file is reloaded first, so the
        /// "OIMOD" columns are written into freshly loaded settings before they are saved. Errors
        /// are logged and never cancel the close, because e.Cancel is not touched.
        /// </summary>
        private void frmOIModifyList_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                if (_gridColumnSettingsChanged)
                {
                    SettingsManager.LoadSettings(clsBALCommon.gobjclsVariable.ApplicationSettingsXMLPath);
                    SettingsManager.SaveFarPointColumnSettting(fpMainSheet, "OIMOD");
                    SettingsManager.SaveSettings();
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ERROR, "frmOIModList_FormClosing", string.Empty, ex);
            }
        }

        /// <summary>
        /// Moves the form to the stored left coordinate and 150 pixels above the stored top.
        /// </summary>
        private void SetPosition()
        {
            this.Left = _left;
            this.Top = _top - 150;
        }

        /// <summary>
        /// Forwards the active row's OI only when all of these hold: a block is selected, the new
        /// OI instruction window is not open and accessible, the user type is "H", the row's dealer
        /// id is the login, and no earlier row still has the login as dealer. Status "Assigned"
        /// opens the new OI instruction window so remarks can be added. Any other status forwards
        /// at once through ForwardOI.
        /// </summary>
        private void btnForward_Click(object sender, EventArgs e)
        {
            string Status = string.Empty;
            string strdealerID = string.Empty;
            int i = 0;
            try
            {
                if (fpMainSheet.IsBlockSelected)
                {
                    // Returns silently when the new OI instruction form exists and reports
                    // IsAccessible as true.
                    if (clsMain.gobjFrmMdi.gobjfrmNewOrderInstruction != null && clsMain.gobjFrmMdi.gobjfrmNewOrderInstruction.IsAccessible == true)
                    {
                        return;
                    }

                    // Forwarding is limited to user type "H", the same type for which
                    // InitializeData manages the buttons.
                    if (clsVariables.gstrUserType != "H")
                    {
                        return;
                    }
                    // OIValues is set to New before the row checks, so it stays New even when a
                    // check below returns.
                    clsBALCommon.gobjclsVariable.OIValues = clsConstantsEnums.EnumOIValues.New;

                    Status = fpMainSheet.Cells[fpMainSheet.ActiveRowIndex, fpMainSheet.Columns["OIB_STATUS"].Index].Text;
                    strdealerID = fpMainSheet.Cells[fpMainSheet.ActiveRowIndex, fpMainSheet.Columns["OIB_DEALER_ID"].Index].Text;

                    // Only a row whose dealer is the login can be forwarded. Any other dealer id
                    // means the row has already gone on, and the message names that dealer.
                    if (strdealerID != clsBALCommon.gobjclsVariable.LoginID)
                    {
                        clsBALCommon.gobjclsFunction.MessageBoxShow("This OI is already forwarded to dealer = " + strdealerID, MessageBoxButtons.OK, MessageBoxIcon.Information);
                        return;
                    }

                    // Rows above the active one must be forwarded first. For example, with the
                    // active row at index 2, rows 0 and 1 are checked, and either one still
                    // holding the login as dealer stops the forward. With the active row at 0 the
                    // loop does not run.
                    for (i = 0; i <= fpMainSheet.ActiveRowIndex - 1; i++)
                    {
                        strdealerID = fpMainSheet.Cells[i, fpMainSheet.Columns["OIB_DEALER_ID"].Index].Text;

                        if (strdealerID == clsBALCommon.gobjclsVariable.LoginID)
                        {
                            clsBALCommon.gobjclsFunction.MessageBoxShow("Please forward all previous OI.", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            return;
                        }
                    }
                    if (Status == "Assigned")
                    {// DEALER SHOULD ADD/MODIFY REMARKS.
                        clsMain.gobjFrmMdi.ShowNewOIInstruction();
                    }
                    else
                    {//Forward without any changes made by dealer
                        ForwardOI();
                    }
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ERROR, "OIModifyList", "", ex, "", clsConstantsEnums.EnumCriticality.HIGH, clsConstantsEnums.EnumRespOutputColor.RED, "", clsConstantsEnums.EnumRequestType.NONE);
            }
        }

        /// <summary>
        /// Rebuilds the active row's OI from ORDER_INSTRUCTION and sends it as a FIX_LOCAL_OI_REQ
        /// through the MDI form. The dealer is set to the acting dealer's OMS entity id and the
        /// sales trader to the login. It stops with a message when the acting dealer is the login,
        /// and logs and stops when the acting dealer is "0" or empty. With no matching row, nothing
        /// is sent and nothing is shown. Exceptions are logged.
        /// </summary>
        private void ForwardOI()
        {
            RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure.FIX_LOCAL_OI_REQ fix_oi_req = new RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure.FIX_LOCAL_OI_REQ();
            byte[] data;
            string strSql = string.Empty;
            string NSEOMSID = string.Empty;
            DataTable dt;
            string strInternalOINo = string.Empty;
            string strSeqNo = string.Empty;
            string strActingDealerId = string.Empty;
            string cs1 = string.Empty;
            string strseries = string.Empty;
            Int32 intSeqNo = 0;
            string strcarryforward = string.Empty;
            string strautoforward = string.Empty;
            string strproduct = string.Empty;
            string strVWAPtype = string.Empty;
            int intSTID = 0;
            long intOrderReceiptTime = 0;
            string strExchangeID = string.Empty;
            string strAcc = string.Empty;
            string strClOrd = string.Empty;
            string strCurrency = string.Empty;
            string strordertype = string.Empty;
            string strorgClordID = string.Empty;
            string strreassignedid = string.Empty;
            string strside = string.Empty;
            string strrejectreason = string.Empty;
            string strInstruction = string.Empty;
            string strtimeinForce = string.Empty;
            int intOrder = 0;
            double dblPrice = 0;
            int intDisclQty = 0;
            int intTime = 0;
            int intGOrsTime = 0;
            double dblTriggerPrice = 0;
            string strSource = string.Empty;
            short shSpreadInd = 0;
            string strSecId1 = string.Empty;
            try
            {
                // The OI id and serial number come from the active row, and together they form the
                // key of the ORDER_INSTRUCTION query below.
                strInternalOINo = fpMainSheet.Cells[fpMainSheet.ActiveRowIndex, fpMainSheet.Columns["OIB_INT_ORDINSTRUCT_ID"].Index].Text;
                strSeqNo = fpMainSheet.Cells[fpMainSheet.ActiveRowIndex, fpMainSheet.Columns["OIB_SL_NO"].Index].Text;
                strActingDealerId = clsBALCommon.gobjclsFunction.GetActingDealerId(clsBALCommon.gobjclsFunction.ConvertToDouble(strInternalOINo));

                if (strActingDealerId == clsBALCommon.gobjclsVariable.LoginID)
                {
                    clsBALCommon.gobjclsFunction.MessageBoxShow("OI is accepted by sales trader.Can not forward this request.", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }

                // A "0" or empty acting dealer is treated as a failed lookup: it is logged, no
                // message shows, and nothing is sent.
                if (strActingDealerId == "0" || strActingDealerId == string.Empty)
                {
                    clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ERROR, "frmOIModifyList-ForwardOI", " ForwardOI :: UserId got from funtion is either zero or space.");
                    return;
                }

                // Single quotes in the dealer id are doubled so the value stays inside the SQL
                // string literal. For example, ab'c becomes ab''c.
                strSql = "Select DM_EM_OMS_ENTITY_ID from DEALER_MASTER where DM_UM_USER_ID = '" + strActingDealerId.Replace("'", "''") + "'";
                dt = clsBALCommon.gobjclsFunction.CommonDatabaseQueryMasters(strSql);
                // When no dealer row is found, the error is logged but the forward continues with
                // NSEOMSID empty, so DealerId goes out as 12 spaces.
                if (dt != null && dt.Rows.Count > 0)
                {
                    if (dt.Rows[0]["DM_EM_OMS_ENTITY_ID"] == null)
                    {
                        NSEOMSID = "0";
                    }
                    else
                    {
                        NSEOMSID = dt.Rows[0]["DM_EM_OMS_ENTITY_ID"].ToString();
                    }
                }
                else
                {
                    clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ERROR, "frmOIModifyList-ForwardOI", " ForwardOI :: OMS Entity id not found");
                }
                //********* Sets the Values for Forwarded OI
                strSql = "select * From ORDER_INSTRUCTION where" +
                " OIB_INT_ORDINSTRUCT_ID = " + clsBALCommon.gobjclsFunction.ConvertToDouble(strInternalOINo) +
                " and OIB_SL_NO = " + clsBALCommon.gobjclsFunction.ConvertToShort(strSeqNo);

                // Both key values pass through the converters before concatenation, so the SQL
                // receives numeric literals. Only row 0 of the result is used below.
                dt = clsBALCommon.gobjclsFunction.CommonDatabaseQuery(strSql);

                if (dt != null && dt.Rows.Count > 0)
                {
                    // Any instrument other than "EQUITY" is sent in segment "D", and EQUITY in
                    // segment "E".
                    if (dt.Rows[0]["OIB_INSTRUMENT"].ToString() != "EQUITY")
                    {
                        cs1 = "D";
                    }
                    else
                    {
                        cs1 = "E";
                    }

                    if (dt.Rows[0]["OIB_SEQNO"] == null)
                    {
                        intSeqNo = 0;
                    }
                    else
                    {
                        intSeqNo = clsBALCommon.gobjclsFunction.ConvertToInt(dt.Rows[0]["OIB_SEQNO"].ToString());
                    }
                    if (dt.Rows[0]["OIB_CARRY_FORWARD"] == null)
                    {
                        strcarryforward = string.Empty;
                    }
                    else
                    {
                        strcarryforward = dt.Rows[0]["OIB_CARRY_FORWARD"].ToString();
                    }
                    if (dt.Rows[0]["OIB_SOURCE_FLAG"] == null)
                    {
                        strSource = string.Empty;
                    }
                    else
                    {
                        strSource = dt.Rows[0]["OIB_SOURCE_FLAG"].ToString();
                    }

                    // The source flag is read before this check because it decides the
                    // auto-forward value: source "3" overrides whatever is stored.
                    if (dt.Rows[0]["OIB_AUTO_FORWARD"] == null)
                    {
                        strautoforward = string.Empty;
                    }
                    else if (strSource == "3")
                    {
                        strautoforward = "Y"; //Forwarded OI will be Autoforward OI only
                    }
                    else
                    {
                        strautoforward = dt.Rows[0]["OIB_AUTO_FORWARD"].ToString();
                    }
                    if (dt.Rows[0]["OIB_PRODUCT"] == null)
                    {
                        strproduct = string.Empty;
                    }
                    else
                    {
                        strproduct = dt.Rows[0]["OIB_PRODUCT"].ToString();
                    }
                    if (dt.Rows[0]["OIB_VWAP_TYPE"] == null)
                    {
                        strVWAPtype = string.Empty;
                    }
                    else
                    {
                        strVWAPtype = dt.Rows[0]["OIB_VWAP_TYPE"].ToString();
                    }
                    if (dt.Rows[0]["OIB_DSALESTRADER_ID"] == null)
                    {
                        intSTID = 0;
                    }
                    else
                    {
                        intSTID = clsBALCommon.gobjclsFunction.ConvertToInt(dt.Rows[0]["OIB_DSALESTRADER_ID"].ToString());
                    }
                    // Receipt time is converted only when its text has at least 8 characters;
                    // shorter or empty text sends 0. Convert.ToDateTime parses with the current
                    // culture, and text it cannot parse throws into the catch, so nothing is sent.
                    if (dt.Rows[0]["OIB_ORDER_RECEIPT_TIME"].ToString() == string.Empty || dt.Rows[0]["OIB_ORDER_RECEIPT_TIME"].ToString().Length < 8)
                    {
                        intOrderReceiptTime = 0;
                    }
                    else
                    {
                        intOrderReceiptTime = clsBALCommon.gobjclsFunction.GetUnixDate(Convert.ToDateTime(dt.Rows[0]["OIB_ORDER_RECEIPT_TIME"].ToString()));
                    }
                    if (dt.Rows[0]["OIB_EXCHANGE_ID"] == null)
                    {
                        strExchangeID = string.Empty;
                    }
                    else
                    {
                        strExchangeID = dt.Rows[0]["OIB_EXCHANGE_ID"].ToString();
                    }
                    if (dt.Rows[0]["OIB_CLIENT_ID"] == null)
                    {
                        strAcc = string.Empty;
                    }
                    else
                    {
                        strAcc = dt.Rows[0]["OIB_CLIENT_ID"].ToString();
                    }
                    if (dt.Rows[0]["OIB_CLORD_ID"] == null)
                    {
                        strClOrd = string.Empty;
                    }
                    else
                    {
                        strClOrd = dt.Rows[0]["OIB_CLORD_ID"].ToString();
                    }
                    if (dt.Rows[0]["OIB_CURRENCY"] == null)
                    {
                        strCurrency = string.Empty;
                    }
                    else
                    {
                        strCurrency = dt.Rows[0]["OIB_CURRENCY"].ToString();
                    }
                    if (dt.Rows[0]["OIB_SECURITY_ID"] == null)
                    {
                        strseries = string.Empty;
                    }
                    else
                    {
                        strseries = dt.Rows[0]["OIB_SECURITY_ID"].ToString();
                    }
                    if (dt.Rows[0]["OIB_ORDER_TYPE"] == null)
                    {
                        strordertype = string.Empty;
                    }
                    else
                    {
                        strordertype = dt.Rows[0]["OIB_ORDER_TYPE"].ToString();
                    }
                    if (dt.Rows[0]["OIB_ORIGCLORD_ID"] == null)
                    {
                        strorgClordID = string.Empty;
                    }
                    else
                    {
                        strorgClordID = dt.Rows[0]["OIB_ORIGCLORD_ID"].ToString();
                    }
                    if (dt.Rows[0]["OIB_D2"] == null)
                    {
                        strreassignedid = string.Empty;
                    }
                    else
                    {
                        strreassignedid = dt.Rows[0]["OIB_D2"].ToString();
                    }
                    if (dt.Rows[0]["OIB_SIDE"] == null)
                    {
                        strside = string.Empty;
                    }
                    else
                    {
                        strside = dt.Rows[0]["OIB_SIDE"].ToString();
                    }
                    if (dt.Rows[0]["OIB_DEALING_INSTRUCTION"] == null)
                    {
                        strInstruction = string.Empty;
                    }
                    else
                    {
                        strInstruction = dt.Rows[0]["OIB_DEALING_INSTRUCTION"].ToString();
                    }
                    if (dt.Rows[0]["OIB_TIMEINFORCE"] == null)
                    {
                        strtimeinForce = string.Empty;
                    }
                    else
                    {
                        strtimeinForce = dt.Rows[0]["OIB_TIMEINFORCE"].ToString();
                    }
                    if (dt.Rows[0]["OIB_QUANTITY"] == null)
                    {
                        intOrder = 0;
                    }
                    else
                    {
                        intOrder = clsBALCommon.gobjclsFunction.ConvertToInt(dt.Rows[0]["OIB_QUANTITY"].ToString());
                    }
                    if (dt.Rows[0]["OIB_PRICE"] == null)
                    {
                        dblPrice = 0;
                    }
                    else
                    {
                        dblPrice = clsBALCommon.gobjclsFunction.ConvertToDouble(dt.Rows[0]["OIB_PRICE"].ToString());
                    }
                    // Disclosed quantity is always sent as 0.
                    intDisclQty = 0;

                    // The send time is the current local time converted by GetUnixDate. It passes
                    // through ToString and ConvertToInt to fit the int field.
                    intGOrsTime = clsBALCommon.gobjclsFunction.ConvertToInt(clsBALCommon.gobjclsFunction.GetUnixDate(Convert.ToDateTime(System.DateTime.Now.ToString())).ToString());

                    // Transaction time follows the same rule as receipt time: fewer than 8
                    // characters sends 0.
                    if (dt.Rows[0]["OIB_INT_TRANSACTTIME"].ToString() == string.Empty || dt.Rows[0]["OIB_INT_TRANSACTTIME"].ToString().Length < 8)
                    {
                        intTime = 0;
                    }
                    else
                    {
                        intTime = clsBALCommon.gobjclsFunction.ConvertToInt(clsBALCommon.gobjclsFunction.GetUnixDate(Convert.ToDateTime(dt.Rows[0]["OIB_INT_TRANSACTTIME"].ToString())).ToString());
                    }

                    if (dt.Rows[0]["OIB_TRIGGER_PRICE"] == null)
                    {
                        dblTriggerPrice = 0;
                    }
                    else
                    {
                        dblTriggerPrice = clsBALCommon.gobjclsFunction.ConvertToDouble(dt.Rows[0]["OIB_TRIGGER_PRICE"].ToString());
                    }
                    if (dt.Rows[0]["OIB_SECURITY_ID1"] == null)
                    {
                        strSecId1 = string.Empty;
                    }
                    else
                    {
                        strSecId1 = dt.Rows[0]["OIB_SECURITY_ID1"].ToString();
                    }
                    // Only the exact text "SS" sets the spread indicator; any other value,
                    // including "1", gives 0. SendAcceptRejectRequest, by contrast, also treats
                    // "1" as a spread.
                    if (dt.Rows[0]["OIB_SPREAD_IND"].ToString() != "SS")
                    {
                        shSpreadInd = 0;
                    }
                    else
                    {
                        shSpreadInd = 1;
                    }

                    //Set the structure valuse
                    fix_oi_req.IntReqHeader.ExcgId = "NSE".PadRight(6).ToCharArray();
                    fix_oi_req.IntReqHeader.InternalTransCode = -1064;
                    // The message length is the marshalled size of the whole structure, so it does
                    // not depend on how much of each field is filled.
                    fix_oi_req.IntReqHeader.MsgLength = (short)System.Runtime.InteropServices.Marshal.SizeOf(fix_oi_req);
                    fix_oi_req.IntReqHeader.Segment = cs1.PadRight(1).ToCharArray();
                    fix_oi_req.IntReqHeader.SeqNo = intSeqNo;
                    fix_oi_req.IntReqHeader.UserIdOrLogPktId = Convert.ToInt32(clsBALCommon.gobjclsVariable.LoginID);
                    fix_oi_req.IntReqHeader.UserTypeOrLogInfoType = Convert.ToString(clsBALCommon.gobjclsLogin.UserType).ToCharArray();
                    //-----------------------SubOIInfo
                    fix_oi_req.subOIRequest.CarryForward = strcarryforward.PadRight(1).ToCharArray();
                    fix_oi_req.subOIRequest.AutoForwardFlag = strautoforward.PadRight(1).ToCharArray();
                    fix_oi_req.subOIRequest.Product = strproduct.PadRight(1).ToCharArray();
                    fix_oi_req.subOIRequest.Vwap = strVWAPtype.PadRight(1).ToCharArray();
                    fix_oi_req.subOIRequest.DelegatedSalesTraderId = intSTID;
                    fix_oi_req.subOIRequest.OrderReceiptTime = clsBALCommon.gobjclsFunction.ConvertToInt(intOrderReceiptTime.ToString());
                    // The login id is parsed with int.Parse here and with Convert.ToInt32 in the
                    // header above. A non-numeric login throws in either place, and the catch logs
                    // it with nothing sent.
                    fix_oi_req.subOIRequest.SalesTraderId = int.Parse(clsBALCommon.gobjclsVariable.LoginID);
                    fix_oi_req.subOIRequest.ExchangeId = strExchangeID.PadRight(6).ToCharArray();
                    // PadRight widens each text to its fixed field width but never truncates, so a
                    // longer value keeps its full length in the char array. For example,
                    // "NSE".PadRight(6) gives "NSE" followed by three spaces.
                    fix_oi_req.subOIRequest.SubOIData.AccountID = strAcc.PadRight(30).ToCharArray(); // .OIB_client_id
                    fix_oi_req.subOIRequest.SubOIData.ClOrdId = strClOrd.PadRight(68).ToCharArray(); // .OIB_clord_id
                    fix_oi_req.subOIRequest.SubOIData.Currency = strCurrency.PadRight(4).ToCharArray();
                    // The dealer sent is the acting dealer's OMS entity id from DEALER_MASTER, not
                    // the user id itself.
                    fix_oi_req.subOIRequest.SubOIData.DealerId = NSEOMSID.PadRight(12).ToCharArray();
                    // HandleInstruction carries the stored source flag, while Source is set to "4"
                    // on every forwarded request.
                    fix_oi_req.subOIRequest.SubOIData.HandleInstruction = strSource.PadRight(1).ToCharArray();
                    fix_oi_req.subOIRequest.SubOIData.Source = "4".PadRight(1).ToCharArray();
                    fix_oi_req.subOIRequest.SubOIData.SecurityId = strseries.PadRight(12).ToCharArray(); // oib_security_id
                    fix_oi_req.subOIRequest.SubOIData.OrderType = strordertype.PadRight(1).ToCharArray(); // oib_order_type
                    fix_oi_req.subOIRequest.SubOIData.OrgClOrdId = strorgClordID.PadRight(68).ToCharArray(); // oib_original_clord_id
                    fix_oi_req.subOIRequest.SubOIData.ReassignedDealerId = strreassignedid.PadRight(15).ToCharArray(); // oib_d2
                    fix_oi_req.subOIRequest.SubOIData.Side = strside.PadRight(1).ToCharArray(); // oib_side
                    fix_oi_req.subOIRequest.SubOIData.Text = strInstruction.PadRight(255).ToCharArray(); // oib_dealing_instruction
                    fix_oi_req.subOIRequest.SubOIData.TimeInForce = strtimeinForce.PadRight(1).ToCharArray(); // oib_timeinforce
                    // InternalOINumber and SerialNumber are parsed again from the grid text,
                    // giving the same values used as the query key.
                    fix_oi_req.subOIRequest.SubOIData.InternalOINumber = clsBALCommon.gobjclsFunction.ConvertToDouble(strInternalOINo);
                    fix_oi_req.subOIRequest.SubOIData.OrderQuantity = intOrder;
                    fix_oi_req.subOIRequest.SubOIData.Price = dblPrice;
                    fix_oi_req.subOIRequest.SubOIData.DisclosedQuantity = intDisclQty;
                    fix_oi_req.subOIRequest.SubOIData.TranscationTime = intTime;
                    fix_oi_req.subOIRequest.SubOIData.GOrsTranscationTime = intGOrsTime;
                    fix_oi_req.subOIRequest.SubOIData.SerialNumber = clsBALCommon.gobjclsFunction.ConvertToShort(strSeqNo);
                    fix_oi_req.subOIRequest.SubOIData.TriggerPrice = dblTriggerPrice;
                    fix_oi_req.subOIRequest.SubOIData.SpreadIndicator = shSpreadInd;
                    fix_oi_req.subOIRequest.SubOIData.SecurityID1 = strSecId1.PadRight(12).ToCharArray();
                    // Twiddle runs on the fully filled structure just before RawSerialize turns it
                    // into the byte array passed to SendDataToOrs.
                    fix_oi_req.Twiddle();
                    data = clsBALCommon.RawSerialize(fix_oi_req);
                    clsMain.gobjFrmMdi.SendDataToOrs(data);
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ERROR, "frmOIModifyList-ForwardOI", string.Empty, ex);
            }
        }

        /// <summary>
        /// Accepts the active row only when it is row 0, its dealer id is the login, and the acting
        /// dealer in the order blotter is also the login. UnloadForm then runs whether or not a
        /// request went out, because SendAcceptRejectRequest reports its problems by message and
        /// returns normally.
        /// </summary>
        private void btnAccept_Click(object sender, EventArgs e)
        {
            try
            {
                if (fpMainSheet.IsBlockSelected)
                {
                    // ActiveRowIndex + 1 != 1 is true for every index except 0. For example,
                    // active index 2 gives 3, so the message shows and nothing is sent.
                    if (fpMainSheet.ActiveRowIndex + 1 != 1)
                    {
                        clsBALCommon.gobjclsFunction.MessageBoxShow("Please select Row One First", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        return;
                    }
                    string Status = fpMainSheet.Cells[fpMainSheet.ActiveRow.Index, fpMainSheet.Columns["OIB_STATUS"].Index].Text;
                    if (fpMainSheet.Cells[fpMainSheet.ActiveRow.Index, fpMainSheet.Columns["OIB_DEALER_ID"].Index].Text != clsBALCommon.gobjclsVariable.LoginID)
                    {
                        clsBALCommon.gobjclsFunction.MessageBoxShow("Can not ack because this OI is assigned to different dealer", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        return;
                    }
                    double OIId;
                    // An OI id that is not numeric parses to 0, and that 0 is what gets passed to
                    // GetActingDealerId.
                    double.TryParse(fpMainSheet.Cells[fpMainSheet.ActiveRow.Index, fpMainSheet.Columns["OIB_INT_ORDINSTRUCT_ID"].Index].Text, out OIId);
                    if (clsBALCommon.gobjclsorderBlotter.GetActingDealerId(OIId) != clsBALCommon.gobjclsVariable.LoginID)
                    {
                        clsBALCommon.gobjclsFunction.MessageBoxShow("Can not ack because this OI is assigned to different dealer", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        return;
                    }
                    SendAcceptRejectRequest(Status, true);
                    UnloadForm();
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ERROR, "frmOIModifyList-btnAccept_Click", string.Empty, ex);
            }
        }

        /// <summary>
        /// Applies the same row-0 and dealer checks as Accept, but not the acting-dealer check. It
        /// then sends a reject and closes the form whatever the outcome.
        /// </summary>
        private void btnReject_Click(object sender, EventArgs e)
        {
            try
            {
                if (fpMainSheet.IsBlockSelected)
                {
                    if (fpMainSheet.ActiveRowIndex + 1 != 1)
                    {
                        clsBALCommon.gobjclsFunction.MessageBoxShow("Please select one row for acceptance", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        return;
                    }
                    string Status = fpMainSheet.Cells[fpMainSheet.ActiveRow.Index, fpMainSheet.Columns["OIB_STATUS"].Index].Text;
                    if (fpMainSheet.Cells[fpMainSheet.ActiveRow.Index, fpMainSheet.Columns["OIB_DEALER_ID"].Index].Text != clsBALCommon.gobjclsVariable.LoginID)
                    {
                        clsBALCommon.gobjclsFunction.MessageBoxShow("Can not ack because this OI is assigned to different dealer", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        return;
                    }
                    SendAcceptRejectRequest(Status, false);
                    UnloadForm();
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ERROR, "frmOIModifyList-btnReject_Click", string.Empty, ex);
            }
        }

        private void btnViewPend_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Goes through UnloadForm, so the MDI form's reference to this window is cleared as well.
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e)
        {
            UnloadForm();
        }

        /// <summary>
        /// Closes the instance the MDI form holds, clears that reference, then closes this form.
        /// FormClosing runs during the close, so a changed column layout is saved from here too.
        /// </summary>
        private void UnloadForm()
        {
            clsMain.gobjFrmMdi.gobjfrmOIModList.Close();
            clsMain.gobjFrmMdi.gobjfrmOIModList = null;
            this.Close();
        }

        /// <summary>
        /// Builds and sends an accept or reject for the active row's OI. The internal transaction
        /// code is chosen from status, isAccepted, the source flag and the sales trader id; any
        /// combination not covered leaves it 0, and nothing is sent. After a send, the blotter
        /// shows the OI as "Transit" and the order blotter marks the row "E". No path throws to the
        /// caller: early exits show a message or stay silent, and exceptions are logged.
        /// </summary>
        private void SendAcceptRejectRequest(string status, bool isAccepted)
        {
            DataTable dtOrderBook;
            double internalOINumber;
            string instrumentType = string.Empty;
            string source = string.Empty;
            string strSql = string.Empty;
            string tableName = string.Empty;
            string securityId;
            string accountID;
            bool validateScrip = false;
            bool validateESOP = false;
            string clientType = string.Empty;
            RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure.FIX_OI_REQ_ACK_REJ fix_oi_req_ack_Rej = new RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure.FIX_OI_REQ_ACK_REJ();

            string currency;
            string rejectReason;
            string timeInForce;
            double price;
            short shSlNo;
            string strClOrd;
            string securityID1;
            string orderStatus;
            DataTable orderData;
            bool alcStatus;
            double OutStdQtyNSE= 0;
            double OutStdQtyBSE = 0;
            try
            {
                // While a rejection is in progress, any new accept or reject is refused.
                if (clsBALCommon.gobjclsVariable.RejectResponse)
                {
                    clsBALCommon.gobjclsFunction.MessageBoxShow("Rejection in process... Please try again", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }

                // The symbol is also kept in tradingScrip, so a security change made in the
                // decimal dialog below can be detected.
                securityId = fpMainSheet.Cells[fpMainSheet.ActiveRowIndex, fpMainSheet.Columns["OIB_SYMBOL"].Index].Text;

                string tradingScrip = securityId;

                accountID = fpMainSheet.Cells[fpMainSheet.ActiveRowIndex, fpMainSheet.Columns["OIB_CLIENT_ID"].Index].Text;

                double.TryParse(fpMainSheet.Cells[fpMainSheet.ActiveRowIndex, fpMainSheet.Columns["OIB_INT_ORDINSTRUCT_ID"].Index].Text, out internalOINumber);
                // An id that is missing or not numeric parses to 0 and ends the method without a
                // message.
                if (internalOINumber == 0)
                {
                    return;
                }
                dtOrderBook = clsBALCommon.gobjclsorderBlotter.GetOIRow(internalOINumber);
                // A null result shows a message and stops. An empty table passes on without the
                // segment check, leaving source and instrument empty.
                if (dtOrderBook != null)
                {
                    if (dtOrderBook.Rows.Count > 0)
                    {
                        instrumentType = dtOrderBook.Rows[0]["OIB_INSTRUMENT"].ToString();
                        source = dtOrderBook.Rows[0]["OIB_SOURCE_FLAG"].ToString();
                        // tableName is set only when the session has the matching segment enabled: NSE
                        // or BSE for EQUITY, NSE or BSE derivatives otherwise. An empty tableName means
                        // the session lacks that segment.
                        if (instrumentType == "EQUITY")
                        {
                            if ((clsVariables.gblnBSE || clsVariables.gblnNSE))
                                tableName = "ORDERS"; // 'NSE Or BSE
                        }
                        else
                        {
                            if (clsVariables.gblnNSEDrv || clsVariables.gblnBSEDrv)
                                tableName = "DRV_ORDERS"; // 'NSE Or BSE_FO
                        }
                        if (tableName == string.Empty)
                        {
                            clsBALCommon.gobjclsFunction.MessageBoxShow("Segment conflict.Please re-login", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            return;
                        }
                    }
                }
                else
                {
                    clsBALCommon.gobjclsFunction.MessageBoxShow("Some Problem Occured. Update Order Instruction", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }

                // Scrip and ESOP validation apply only when accepting a row in status "Assigned":
                // scrip validation for source "3", ESOP validation for client type "FI".
                if (isAccepted)
                {
                    if (status == "Assigned")
                    {
                        if (source == "3")
                        {
                            validateScrip = true;
                        }
                        else
                        {
                            validateScrip = false;
                        }
                        clientType = string.Empty;
                        if (dtOrderBook != null)
                        {
                            // The client type is looked up for the grid's client id, and "FI" is
                            // the only value that turns on ESOP validation.
                            clientType = clsBALCommon.gobjclsValidation.GetClientType(accountID);
                        }
                        if (!string.IsNullOrEmpty(clientType))
                        {
                            if (clientType == "FI")
                            {
                                validateESOP = true;
                            }
                        }
                        if (validateScrip || validateESOP)
                        {
                            // A new frmDecimal is created each time, and the cancel flag is
                            // cleared before FrmDecimalSetting runs, so only a cancel made during
                            // this call stops the accept.
                            clsMain.gobjFrmMdi.gobjfrmDecimal = new frmDecimal();
                            clsVariables.gbFrmDecimalCancel = false;
                            // The dialog receives series, side and client id from the order-book
                            // row, and the symbol twice, as both security and trading security.
                            clsMain.gobjFrmMdi.gobjfrmDecimal.FrmDecimalSetting(securityId, validateScrip, validateESOP, dtOrderBook.Rows[0]["OIB_SERIES_ID"].ToString(), dtOrderBook.Rows[0]["OIB_SIDE"].ToString(), clientType, internalOINumber, securityId, dtOrderBook.Rows[0]["OIB_CLIENT_ID"].ToString(), instrumentType);
                            if (clsVariables.gbFrmDecimalCancel)
                            {
                                return;
                            }
                            // A non-blank BlotterDefaultSecurity replaces the security id. When
                            // the result differs from the original symbol, the blotter and the OI
                            // are switched to the new series before the request is built.
                            if (clsBALCommon.gobjclsVariable.BlotterDefaultSecurity.Trim() != string.Empty)
                            {
                                securityId = clsBALCommon.gobjclsVariable.BlotterDefaultSecurity;
                            }
                            if (tradingScrip != securityId)
                            {
                                clsMain.gobjFrmMdi.gobjfrmBlotter.UpdateBlotterAndOIForChangeSeries(tradingScrip, securityId, internalOINumber);
                            }
                        }
                    }
                }

                // securityId is empty here when the grid's symbol cell is blank and no default
                // security replaced it.
                if (string.IsNullOrEmpty(securityId))
                {
                    clsBALCommon.gobjclsFunction.MessageBoxShow("Some Problem in security id.", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }

                // Account, currency, text, time in force, price, client order id and serial number
                // come from the grid's active row, not from the order-book row. An unparsable
                // price or serial number becomes 0.
                fix_oi_req_ack_Rej.AccountID = accountID.PadRight(30).ToCharArray();
                currency = fpMainSheet.Cells[fpMainSheet.ActiveRowIndex, fpMainSheet.Columns["OIB_CURRENCY"].Index].Text;
                fix_oi_req_ack_Rej.Currency = currency.PadRight(4).ToCharArray();
                rejectReason = fpMainSheet.Cells[fpMainSheet.ActiveRowIndex, fpMainSheet.Columns["OIB_DEALING_INSTRUCTION"].Index].Text;
                fix_oi_req_ack_Rej.Text = rejectReason.PadRight(255).ToCharArray();

                timeInForce = fpMainSheet.Cells[fpMainSheet.ActiveRowIndex, fpMainSheet.Columns["OIB_TIMEINFORCE"].Index].Text;
                fix_oi_req_ack_Rej.TimeInForce = timeInForce.PadRight(1).ToCharArray();
                double.TryParse(fpMainSheet.Cells[fpMainSheet.ActiveRowIndex, fpMainSheet.Columns["OIB_PRICE"].Index].Text, out price);
                fix_oi_req_ack_Rej.Price = price;
                fix_oi_req_ack_Rej.SchTime = 0;
                strClOrd = fpMainSheet.Cells[fpMainSheet.ActiveRowIndex, fpMainSheet.Columns["OIB_CLORD_ID"].Index].Text;
                fix_oi_req_ack_Rej.ClOrdId = strClOrd.PadRight(68).ToCharArray();
                short.TryParse(fpMainSheet.Cells[fpMainSheet.ActiveRowIndex, fpMainSheet.Columns["OIB_SL_NO"].Index].Text, out shSlNo);
                fix_oi_req_ack_Rej.SerialNumber = shSlNo;

                byte[] arrData;

                // Both "SS" and "1" count as a spread; any other value gives 0.
                if (dtOrderBook.Rows[0]["OIB_SPREAD_IND"] != null)
                {
                    string spreadInd;
                    spreadInd = dtOrderBook.Rows[0]["OIB_SPREAD_IND"].ToString();
                    if (spreadInd == "SS" || spreadInd == "1")
                    {
                        fix_oi_req_ack_Rej.SpreadIndicator = 1;
                    }
                    else
                    {
                        fix_oi_req_ack_Rej.SpreadIndicator = 0;
                    }
                }
                else
                {
                    fix_oi_req_ack_Rej.SpreadIndicator = 0;
                }

                securityID1 = dtOrderBook.Rows[0]["OIB_SECURITY_ID1"].ToString();
                fix_oi_req_ack_Rej.SecurityId1 = securityID1.PadRight(12).ToCharArray();

                // Derivatives send the stored OIB_SECURITY_ID, with DBNull sent as blank. EQUITY
                // sends the symbol, which the default security above may have replaced.
                if (instrumentType != "EQUITY")
                {
                    string secId;
                    if (dtOrderBook.Rows[0]["OIB_SECURITY_ID"] == System.DBNull.Value)
                    {
                        secId = string.Empty;
                    }
                    else
                    {
                        secId = dtOrderBook.Rows[0]["OIB_SECURITY_ID"].ToString();
                    }

                    fix_oi_req_ack_Rej.SecurityId = secId.PadRight(12).ToCharArray();
                }
                else
                {
                    fix_oi_req_ack_Rej.SecurityId = securityId.PadRight(12).ToCharArray();
                }

                dtOrderBook = null;
                // The order-book row is fetched again, this time by id and serial number, and
                // serves only the sales trader lookup below.
                dtOrderBook = clsBALCommon.gobjclsorderBlotter.GetOIRow(internalOINumber, shSlNo);

                // From here on, strSql holds the sales trader id: the stored OIB_SALESTRADER_ID
                // for users who are not "H", and "0" for "H" users. An empty or "0" value selects
                // the alternate reject codes below.
                if (clsVariables.gstrUserType != "H")
                {
                    if (dtOrderBook.Rows[0]["OIB_SALESTRADER_ID"].ToString() == null)
                    {
                        strSql = "0";
                    }
                    else
                    {
                        strSql = dtOrderBook.Rows[0]["OIB_SALESTRADER_ID"].ToString();
                    }
                }
                else
                {
                    strSql = "0";
                }

                // With short-circuit evaluation, showModwarning runs only when an AmendReq is
                // being accepted, and a false result ends the method without sending.
                if (status == "AmendReq" && isAccepted && !clsMain.gobjFrmMdi.gobjfrmBlotter.showModwarning(internalOINumber))
                {
                    return;
                }

                // Codes are chosen by status and by source group ("3"/"1" versus "9"/"4").
                // AmendReq: accept -1151/-1058, reject -1155 or -1059. ReassignReq: accept -1153
                // or -1062, reject -1155 or -1063. CancelReq: accept -1152/-1060, reject -1156 or
                // -1061. Assigned: accept -1150/-1056, reject -1154 or -1057. In each "or" pair,
                // the first code applies only to source "3"/"1" with no sales trader. For example,
                // rejecting a ReassignReq with source "1" as an "H" user gives -1155.
                if (status == "AmendReq")
                {
                    if (isAccepted == true)
                    {
                        if (source == "3" || source == "1")
                        {
                            fix_oi_req_ack_Rej.IntReqHeader.InternalTransCode = -1151;
                        }
                        else if (source == "9" || source == "4")
                        {
                            fix_oi_req_ack_Rej.IntReqHeader.InternalTransCode = -1058;
                        }
                    }
                    else
                    {
                        if (source == "3" || source == "1")
                        {
                            if (strSql == string.Empty || strSql == "0")
                            {
                                fix_oi_req_ack_Rej.IntReqHeader.InternalTransCode = -1155;
                            }
                            else
                            {
                                fix_oi_req_ack_Rej.IntReqHeader.InternalTransCode = -1059;
                            }
                        }
                        else if (source == "9" || source == "4")
                        {
                            fix_oi_req_ack_Rej.IntReqHeader.InternalTransCode = -1059;
                        }
                    }
                }
                else if (status == "ReassignReq")
                {
                    if (isAccepted == true)
                    {
                        if (source == "3" || source == "1")
                        {
                            if (strSql == string.Empty || strSql == "0")
                            {
                                fix_oi_req_ack_Rej.IntReqHeader.InternalTransCode = -1153;
                            }
                            else
                            {
                                fix_oi_req_ack_Rej.IntReqHeader.InternalTransCode = -1062;
                            }
                        }
                        else if (source == "9" || source == "4")
                        {
                            fix_oi_req_ack_Rej.IntReqHeader.InternalTransCode = -1062;
                        }
                    }
                    else
                    {
                        if (source == "3" || source == "1")
                        {
                            if (strSql == string.Empty || strSql == "0")
                            {
                                fix_oi_req_ack_Rej.IntReqHeader.InternalTransCode = -1155;
                            }
                            else
                            {
                                fix_oi_req_ack_Rej.IntReqHeader.InternalTransCode = -1063;
                            }
                        }
                        else if (source == "9" || source == "4")
                        {
                            fix_oi_req_ack_Rej.IntReqHeader.InternalTransCode = -1063;
                        }
                    }
                }
                else if (status == "CancelReq")
                {
                    if (isAccepted == true)
                    {
                        if (source == "3" || source == "1")
                        {
                            fix_oi_req_ack_Rej.IntReqHeader.InternalTransCode = -1152;
                        }
                        else if (source == "9" || source == "4")
                        {
                            fix_oi_req_ack_Rej.IntReqHeader.InternalTransCode = -1060;
                        }
                    }
                    else
                    {
                        if (source == "3" || source == "1")
                        {
                            if (strSql == string.Empty || strSql == "0")
                            {
                                fix_oi_req_ack_Rej.IntReqHeader.InternalTransCode = -1156;
                            }
                            else
                            {
                                fix_oi_req_ack_Rej.IntReqHeader.InternalTransCode = -1061;
                            }
                        }
                        else if (source == "9" || source == "4")
                        {
                            fix_oi_req_ack_Rej.IntReqHeader.InternalTransCode = -1061;
                        }
                    }
                }
                else if (status == "Assigned")
                {// dealers acceptance  or rejection fo OI
                    if (isAccepted == true)
                    {//dealer accepts the OI
                        if (source == "3" || source == "1")
                        {
                            fix_oi_req_ack_Rej.IntReqHeader.InternalTransCode = -1150;
                        }
                        else if (source == "9" || source == "4")
                        {
                            fix_oi_req_ack_Rej.IntReqHeader.InternalTransCode = -1056;
                        }
                    }
                    else
                    {//dealer rejects the OI
                        if (source == "3" || source == "1")
                        {
                            if (strSql == string.Empty || strSql == "0")
                            {
                                fix_oi_req_ack_Rej.IntReqHeader.InternalTransCode = -1154;
                            }
                            else
                            {
                                fix_oi_req_ack_Rej.IntReqHeader.InternalTransCode = -1057;
                            }
                        }
                        else if (source == "9" || source == "4")
                        {
                            fix_oi_req_ack_Rej.IntReqHeader.InternalTransCode = -1057;
                        }
                    }
                }
                else
                {
                    // Any other status shows a message. The code stays 0, so the check below
                    // returns without sending.
                    clsBALCommon.gobjclsFunction.MessageBoxShow("Please try again", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                // Zero also remains for a source outside "1", "3", "4" and "9", which returns here
                // without any message.
                if (fix_oi_req_ack_Rej.IntReqHeader.InternalTransCode == 0)
                {
                    return;
                }
                fix_oi_req_ack_Rej.IntReqHeader.ExcgId = "NSE".PadRight(6).ToCharArray();
                if (instrumentType == "EQUITY")
                {
                    fix_oi_req_ack_Rej.IntReqHeader.Segment = "E".PadRight(1).ToCharArray();  // instrumentType(OIB_INSTRUMENT)
                }
                else
                {
                    fix_oi_req_ack_Rej.IntReqHeader.Segment = "D".PadRight(1).ToCharArray();  // instrumentType(OIB_INSTRUMENT)
                }
                // The user id here comes from gobjclsLogin.UserId, whereas ForwardOI uses
                // gobjclsVariable.LoginID.
                fix_oi_req_ack_Rej.IntReqHeader.UserIdOrLogPktId = System.Convert.ToInt32(clsBALCommon.gobjclsLogin.UserId);
                fix_oi_req_ack_Rej.IntReqHeader.UserTypeOrLogInfoType = System.Convert.ToString(clsBALCommon.gobjclsLogin.UserType).PadRight(1).ToCharArray();
                fix_oi_req_ack_Rej.InternalOINumber = internalOINumber;
                fix_oi_req_ack_Rej.IntReqHeader.MsgLength = ((short)(System.Runtime.InteropServices.Marshal.SizeOf(fix_oi_req_ack_Rej)));

                // Accepting a cancel or reassign first requires the OI to have no live orders. Any
                // outstanding NSE or BSE quantity, or a sliced OI, opens the OI query from the
                // order blotter instead of sending. After that, frozen ("Z") or in-transit ("E")
                // orders in the order table stop it with a message.
                if ((status == "CancelReq" || status == "ReassignReq") && isAccepted)
                {
                    orderData = clsBALCommon.gobjclsorderBlotter.GetLastDealingRow(internalOINumber);
                    alcStatus = clsBALCommon.gobjclsorderBlotter.IsOISliced(internalOINumber);
                    if (orderData != null)
                    {
                        if (orderData.Rows[0]["OIB_NSE_OUT_QTY"] != DBNull.Value)
                        {
                            // The cast unboxes the cell, so it works only when the column's stored
                            // type is double; any other type throws InvalidCastException, which
                            // the catch logs. For example, NSE 0 and BSE 25 sum to 25, which is
                            // not zero, so the query window opens.
                            OutStdQtyNSE = (double)(orderData.Rows[0]["OIB_NSE_OUT_QTY"]);
                        }
                        if (orderData.Rows[0]["OIB_BSE_OUT_QTY"] != DBNull.Value)
                        {
                            OutStdQtyBSE = (double)(orderData.Rows[0]["OIB_BSE_OUT_QTY"]);
                        }
                        if ((OutStdQtyNSE + OutStdQtyBSE != 0 || alcStatus) && isAccepted)
                        {
                            clsMain.gobjFrmMdi.gobjfrmBlotter.SHOW_OIQRY_FROM_ORDERBLOTTER(internalOINumber, instrumentType, false, false, string.Empty, string.Empty);
                            return;
                        }
                        //********************** for show frozen order warining messages
                        if (instrumentType == "EQUITY")
                        {
                            // tableName is set again from the instrument. An empty instrument
                            // leaves the value chosen earlier.
                            tableName = "ORDERS";
                        }//Equity
                        else if (instrumentType != string.Empty)
                        {
                            tableName = "DRV_ORDERS";
                        }//Derivatives

                        orderStatus = "Z";
                        if (clsBALCommon.gobjclsorderBlotter.IsOrderInStatusPresent(internalOINumber, tableName, orderStatus))
                        {
                            // The result of MessageBoxShowReturn is not used: the method returns
                            // whatever the user picks.
                            clsBALCommon.gobjclsFunction.MessageBoxShowReturn("There are frozen orders for this OI in your order book", MessageBoxIcon.Question);
                            return;
                        }
                        orderStatus = "E";
                        if (clsBALCommon.gobjclsorderBlotter.IsOrderInStatusPresent(internalOINumber, tableName, orderStatus))
                        {
                            clsBALCommon.gobjclsFunction.MessageBoxShow("There are orders in transit for this OI in your order book!", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                            return;
                        }
                    }
                    else if (alcStatus && isAccepted)
                    {
                        // With no last dealing row, only the sliced check applies before the
                        // request is sent.
                        clsMain.gobjFrmMdi.gobjfrmBlotter.SHOW_OIQRY_FROM_ORDERBLOTTER(internalOINumber, instrumentType, false, false, string.Empty, string.Empty);
                        return;
                    }
                }
                fix_oi_req_ack_Rej.Twiddle();
                arrData = clsBALCommon.RawSerialize(fix_oi_req_ack_Rej);
                clsMain.gobjFrmMdi.SendDataToOrs(arrData);
                // After the send, the OI shows as "Transit" in the blotter, and its row, keyed by
                // id and serial number, is marked "E" in the order blotter. These updates run
                // straight after the send, without waiting for a reply.
                clsMain.gobjFrmMdi.gobjfrmBlotter.UpdateOIStatus(internalOINumber, "Transit");
                clsBALCommon.gobjclsorderBlotter.UpdateOIStatus(internalOINumber, shSlNo, "E");
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ERROR, "frmOIModifyList-SendAcceptRejectRequest", string.Empty, ex);
            }
        }

        /// <summary>
        /// Registers this form as the globally active form whenever it gains focus.
        /// </summary>
        private void frmOIModifyList_Activated(object sender, EventArgs e)
        {
            clsBALCommon.gobjclsVariable.ActiveForm = this;
        }

        /// <summary>
        /// Builds the layout: the grid fills the top 908 by 127 pixels, and the five buttons sit in
        /// one row at y 130 (Forward, Accept, Reject, View Pending, Close), with the message label
        /// to their left. Forward starts hidden, and within this class only InitializeData shows
        /// it. Close is the CancelButton, so Escape runs btnClose_Click and then UnloadForm. The
        /// column resize and drag events set the layout flag that is saved on close.
        /// </summary>
        private void InitializeComponent()
        {
            this.fpMainSpread = new FarPoint.Win.Spread.FpSpread();
            this.fpMainSheet = new FarPoint.Win.Spread.SheetView();
            this.btnAccept = new System.Windows.Forms.Button();
            this.btnReject = new System.Windows.Forms.Button();
            this.btnViewPend = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.btnForward = new System.Windows.Forms.Button();
            this.lblErrMessage = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.fpMainSpread)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fpMainSheet)).BeginInit();
            this.SuspendLayout();
            // 
            // fpMainSpread
            // 
            this.fpMainSpread.AccessibleDescription = rsPelvaTec.frmSystemMessages_Action;
            this.fpMainSpread.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.fpMainSpread.Location = new System.Drawing.Point(0, 0);
            this.fpMainSpread.Name = "fpMainSpread";
            this.fpMainSpread.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] {
            this.fpMainSheet});
            this.fpMainSpread.Size = new System.Drawing.Size(908, 127);
            this.fpMainSpread.TabIndex = 0;
            this.fpMainSpread.ColumnWidthChanged += new FarPoint.Win.Spread.ColumnWidthChangedEventHandler(this.fpMainSpread_ColumnWidthChanged);
            this.fpMainSpread.ColumnDragMoveCompleted += new FarPoint.Win.Spread.DragMoveCompletedEventHandler(this.fpMainSpread_ColumnDragMoveCompleted);
            // 
            // fpMainSheet
            // 
            this.fpMainSheet.Reset();
            this.fpMainSheet.SheetName = "Sheet1";
            this.fpMainSheet.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.R1C1;
            this.fpMainSheet.RowHeader.Columns.Default.Resizable = false;
            this.fpMainSheet.Rows.Default.Height = 18F;
            this.fpMainSheet.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.A1;
            // 
            // btnAccept
            // 
            this.btnAccept.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnAccept.Location = new System.Drawing.Point(518, 130);
            this.btnAccept.Name = "btnAccept";
            this.btnAccept.Size = new System.Drawing.Size(93, 23);
            this.btnAccept.TabIndex = 1;
            this.btnAccept.Text = "&Accept";
            this.btnAccept.UseVisualStyleBackColor = true;
            this.btnAccept.Click += new System.EventHandler(this.btnAccept_Click);
            // 
            // btnReject
            // 
            this.btnReject.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnReject.Location = new System.Drawing.Point(617, 130);
            this.btnReject.Name = "btnReject";
            this.btnReject.Size = new System.Drawing.Size(93, 23);
            this.btnReject.TabIndex = 2;
            this.btnReject.Text = "&Reject";
            this.btnReject.UseVisualStyleBackColor = true;
            this.btnReject.Click += new System.EventHandler(this.btnReject_Click);
            // 
            // btnViewPend
            // 
            this.btnViewPend.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnViewPend.Location = new System.Drawing.Point(716, 130);
            this.btnViewPend.Name = "btnViewPend";
            this.btnViewPend.Size = new System.Drawing.Size(93, 23);
            this.btnViewPend.TabIndex = 3;
            this.btnViewPend.Text = "&View Pending";
            this.btnViewPend.UseVisualStyleBackColor = true;
            this.btnViewPend.Click += new System.EventHandler(this.btnViewPend_Click);
            // 
            // btnClose
            // 
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnClose.Location = new System.Drawing.Point(815, 130);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(93, 23);
            this.btnClose.TabIndex = 4;
            this.btnClose.Text = "&Close";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // btnForward
            // 
            this.btnForward.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnForward.Location = new System.Drawing.Point(419, 130);
            this.btnForward.Name = "btnForward";
            this.btnForward.Size = new System.Drawing.Size(93, 23);
            this.btnForward.TabIndex = 5;
            this.btnForward.Text = "Forward";
            this.btnForward.UseVisualStyleBackColor = true;
            this.btnForward.Visible = false;
            this.btnForward.Click += new System.EventHandler(this.btnForward_Click);
            // 
            // lblErrMessage
            // 
            this.lblErrMessage.ForeColor = System.Drawing.Color.Red;
            this.lblErrMessage.Location = new System.Drawing.Point(-3, 130);
            this.lblErrMessage.Name = "lblErrMessage";
            this.lblErrMessage.Size = new System.Drawing.Size(416, 23);
            this.lblErrMessage.TabIndex = 6;
            // 
            // frmOIModifyList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.AliceBlue;
            this.CancelButton = this.btnClose;
            this.ClientSize = new System.Drawing.Size(909, 154);
            this.Controls.Add(this.lblErrMessage);
            this.Controls.Add(this.btnForward);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnViewPend);
            this.Controls.Add(this.btnReject);
            this.Controls.Add(this.btnAccept);
            this.Controls.Add(this.fpMainSpread);
            this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmOIModifyList";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "OI Modify Request List";
            this.Load += new System.EventHandler(this.frmOIModifyList_Load);
            this.Activated += new System.EventHandler(this.frmOIModifyList_Activated);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmOIModifyList_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.fpMainSpread)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fpMainSheet)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
