/*
 * Requests a client's cash projection over the socket layer and shows it in two grids: a summary
 * and a per-row detail view. Load fills the exchange and segment combos from global exchange
 * flags, and each filter change cascades to the product and settlement lists and clears both
 * grids. Go sends a fixed-layout request built from the combos, and the summary reply fills the
 * upper grid. Double-clicking a row sends a detail request built from that row's cells; detail
 * replies build up in mlstCPDetails until a T message draws the lower grid. Controls stay disabled
 * while a request is outstanding.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using FarPoint.Win.Spread.Model;
using RaldeVia.MiraVex;
using RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure;
using RaldeVia.BRAVERELComponentLayer.InterLib;

namespace EvtaNo.BNCSUI
{
    /// <summary>
    /// The form reads client and exchange flags from clsVariables, runs queries, logging and
    /// serialization through clsBALCommon, and sends requests through clsMain.gobjFrmMdi, which
    /// also holds a reference to this window. Both reply handlers and the Go and Back buttons
    /// switch the same set of controls on and off, so a change to one of those paths usually needs
    /// the same change in the others.
    /// </summary>
    public class frmCashProjection : Form
    {
        /// <summary>
        /// Counter for the detail grid that holds the number of entries plus one. Load sets it to
        /// 0. Sending a detail request and each reply set it to 1, and D and T detail messages
        /// raise it to mlstCPDetails.Count + 1. Pr_FillSpread reads it only after a T message has
        /// set it.
        /// </summary>
        int TotalRecords;
        /// <summary>
        /// Set from CM_CLIENT_TYPE only when Load's query returns a row. Otherwise it keeps its
        /// default of null. The NR checks in this form read clsVariables.gstrOWSClientType, not
        /// this field.
        /// </summary>
        string msclitype;
        /// <summary>
        /// Set by fpCASHProjection_CellDoubleClick for the row that was clicked. Pr_FillSpread
        /// reads it later, when the T message arrives, so it must still describe that row. Nothing
        /// else writes it between the click and the reply.
        /// </summary>
        private bool ExerciseInd;
        /// <summary>
        /// Set only by the one-argument constructor. Load subscribes to its two reply events, and
        /// btnclose_Click and FormClosed unsubscribe from them, so all three dereference it.
        /// </summary>
        private clsSocketLayer mobjSocketLayer;
        /// <summary>
        /// Owned by the form and reused for every detail request. Pr_FillSpread indexes it from 0,
        /// so grid rows follow the order in which records arrived across the D and T messages.
        /// </summary>
        List<INT_SUB_CASH_PROJECTION_DETAILS_RESP> mlstCPDetails = new List<INT_SUB_CASH_PROJECTION_DETAILS_RESP>();

        /// <summary>
        /// Dispose releases this container only when it is not null. InitializeComponent never
        /// assigns it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Button btngo;
        private System.Windows.Forms.ComboBox cboSettlementType;
        private System.Windows.Forms.Label Label2;
        private System.Windows.Forms.ComboBox cboProduct;
        private System.Windows.Forms.Label lblproductid;
        private System.Windows.Forms.ComboBox cboSegment;
        private System.Windows.Forms.Label lblsegment;
        private System.Windows.Forms.ComboBox cboExch;
        private System.Windows.Forms.Label lblExchange;
        private System.Windows.Forms.GroupBox grpCashProjection;
        private System.Windows.Forms.Button btnBack;
        private System.Windows.Forms.Button btnclose;
        private System.Windows.Forms.Label lblErrorMessage;
        private System.Windows.Forms.GroupBox grpDetails;
        /// <summary>
        /// Summary grid. Cells are read both by column name and by the fixed positions 2, 3 and 8,
        /// so the loaded column settings must put the settlement type, exchange and exercise
        /// indicator at those positions.
        /// </summary>
        private FarPoint.Win.Spread.FpSpread fpCASHProjection;
        private FarPoint.Win.Spread.SheetView fpCASHProjection_Sheet1;
        /// <summary>
        /// Detail grid. Only Pr_FillSpread writes its cells, using the names LowerScrip,
        /// LowerBuyQty, LowerBuyVal, LowerSellQty, LowerSellVal, LowerNetVal and LowerTrans.
        /// </summary>
        private FarPoint.Win.Spread.FpSpread fpDetails;
        private FarPoint.Win.Spread.SheetView fpDetails_Sheet1;

        /// <summary>
        /// Returns the window creation parameters with one extra extended style bit, so this
        /// setting applies each time the native window is created.
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                // Demand throws SecurityException when a caller lacks unmanaged-code permission,
                // before any style is returned.
                new System.Security.Permissions.SecurityPermission(System.Security.Permissions.SecurityPermissionFlag.UnmanagedCode).Demand();
                CreateParams cp = base.CreateParams;
                // The bit is ORed in, so the extended styles set by the base class are kept.
                cp.ExStyle |= 0x02000000;
                return cp;
            }
        }

        /// <summary>
        /// The socket layer passed here is the source of both reply events that Load subscribes to.
        /// Without it, no reply ever reaches this form.
        /// </summary>
        public frmCashProjection(clsSocketLayer mobjSocket)
        {
            // InitializeComponent must run before anything else because it creates every control
            // that the other steps touch.
            InitializeComponent();
            InitializeResources();
            mobjSocketLayer = mobjSocket;
        }

        /// <summary>
        /// Creates and sets up the controls without a socket layer, so mobjSocketLayer stays null.
        /// </summary>
        public frmCashProjection()
        {
            InitializeComponent();
            InitializeResources();
        }

        private void InitializeResources()
        {
        }

        /// <summary>
        /// Stores this form as ActiveForm on the shared clsBALCommon variable object.
        /// </summary>
        private void frmCashProjection_Activated(object sender, System.EventArgs e)
        {
            clsBALCommon.gobjclsVariable.ActiveForm = this;
        }

        /// <summary>
        /// Procedure    : To set Form Position frm Settings
        /// </summary>
        private void SetFormPosition()
        {
            // Applies the eMdi position rule. Load calls this after GetFormSettings has read the
            // saved settings.
            SettingsManager.SetFormPosition(this, clsConstantsEnums.EnumFormPosition.eMdi);
        }
        #region Form Events, Load, Closing

        /// <summary>
        /// Procedure    : 1. Form Load
        /// </summary>
        private void frmCashProjection_Load(object sender, EventArgs e)
        {
            // The whole body sits under one catch, so an exception at any step skips every later
            // step, including the combo fills and the handler wiring below it.
            try
            {
                // GetFormSettings takes the form by ref, and this cannot be passed by ref, so a
                // local copy is used.
                Form lobjfrm = this;
                clsUICommon.GetFormSettings(ref lobjfrm, clsConstantsEnums.EnumFormWindowType.eSubWindow);
                SetFormPosition();
                // The designer gives the sheets 9 and 7 columns without names. The named columns
                // looked up later, such as UpperSegment and LowerScrip, must be present after
                // these loads, or those lookups fail.
                SettingsManager.LoadFarPointColumnSettting(fpDetails_Sheet1, "DetailsCashProj");
                SettingsManager.LoadFarPointColumnSettting(fpCASHProjection_Sheet1, "CashProjection");
                // Column dragging is turned off on both grids, so the fixed positions 2, 3 and 8
                // read by the handlers keep pointing at the same data.
                fpCASHProjection.AllowColumnMove = false;
                fpDetails.AllowColumnMove = false;
                // Without a socket layer, which is the case with the parameterless constructor,
                // Load stops here inside its catch.
                mobjSocketLayer.TC_INT_CASH_PROJECTION_RESP_Received += new clsSocketLayer.DataReceivedEventHandler(this.mobjSocketLayer_TC_INT_CASH_PROJECTION_RESP_Received);
                mobjSocketLayer.TC_INT_CASH_PROJECTION_DETAIL_RESP_Received += new clsSocketLayer.DataReceivedEventHandler(this.mobjSocketLayer_TC_INT_CASH_PROJECTION_DETAIL_RESP_Received);

                // Single-row selection makes ActiveRowIndex the row used for the detail request.
                fpCASHProjection_Sheet1.SelectionPolicy = SelectionPolicy.Single;
                fpCASHProjection_Sheet1.SelectionUnit = SelectionUnit.Row;
                fpCASHProjection_Sheet1.OperationMode = OperationMode.RowMode;

                fpDetails_Sheet1.SelectionPolicy = SelectionPolicy.Single;
                fpDetails_Sheet1.SelectionUnit = SelectionUnit.Row;
                fpDetails_Sheet1.OperationMode = OperationMode.RowMode;

                // The window opens on the summary view. The details group and Back stay hidden
                // until a successful detail reply shows them.
                grpDetails.Visible = false;
                btnBack.Enabled = false;
                btnBack.Visible = false;

                // TotalRecords starts at 0 here. It is raised to at least 1 before any code reads
                // it.
                TotalRecords = 0;
                string strStatement;
                DataTable objdatatable = new DataTable();
                // Single quotes in the client id are doubled so the id stays inside its SQL
                // literal.
                strStatement = "Select CM_CLIENT_TYPE from CLIENT_MASTER where CM_ENTITY_ID = '" + Convert.ToString(clsVariables.gstrClientId).Replace("'", "''") + "'";
                // ExecuteReader returns its own DataTable, which replaces the empty one created
                // above. If no row comes back, msclitype keeps its earlier value.
                objdatatable = clsBALCommon.gobjclsFunction.ExecuteReader(strStatement);
                if (objdatatable.Rows.Count != 0)
                {
                    msclitype = objdatatable.Rows[0]["CM_CLIENT_TYPE"].ToString();
                }
                // The segment list comes from the global exchange flags. EQUITY needs NSE or BSE
                // cash, and DERIVATIVE needs either derivatives flag.
                cboSegment.Items.Clear();
                // CURRENCY is offered only to non-NR clients, and the settlement type controls are
                // shown only to NR clients.
                if (clsVariables.gblnNSE || clsVariables.gblnBSE)
                {
                    cboSegment.Items.Add("EQUITY");
                }
                if (clsVariables.gblnNSEDrv || clsVariables.gblnBSEDrv)
                {
                    cboSegment.Items.Add("DERIVATIVE");
                }
                if (clsVariables.gstrOWSClientType != "NR")
                {
                    Label2.Visible = false;
                    cboSettlementType.Visible = false;
                    if (clsVariables.gblnNSECdx || clsVariables.gblnBSECdx)
                    {
                        cboSegment.Items.Add("CURRENCY");
                    }
                }
                else
                {
                    Label2.Visible = true;
                    cboSettlementType.Visible = true;
                }
                // If no segment was added, index 0 is out of range. The exception lands in the
                // catch below and the exchange list is never filled.
                cboSegment.SelectedIndex = 0;


                // When cboSegment.SelectedIndex was set above, the segment handler ran while
                // cboExch had no text yet, so it built no product list.
                cboExch.Items.Clear();
                // NSE is offered if any NSE flag is set, currency included. BSE needs BSE cash or
                // derivatives, so BSE currency alone does not add BSE here.
                if (clsVariables.gblnNSE || clsVariables.gblnNSEDrv || clsVariables.gblnNSECdx)
                {
                    cboExch.Items.Add("NSE");
                }
                // Example: NSE cash plus BSE derivatives gives NSE and BSE, and then ALL. NSE
                // alone gives a single entry and no ALL.
                if (clsVariables.gblnBSE || clsVariables.gblnBSEDrv)
                {
                    cboExch.Items.Add("BSE");
                }
                
                // ALL is offered only when both NSE and BSE are present.
                if (cboExch.Items.Count == 2)
                {
                    cboExch.Items.Add("ALL");
                }   

                // Selecting index 0 raises cboExch_SelectedIndexChanged. That handler calls the
                // segment handler again, now with both texts set, so the product and settlement
                // lists are first built here. If the exchange list is empty, this line throws
                // instead and the catch logs it.
                cboExch.SelectedIndex = 0;
            }
            catch (Exception ex)
            {
                // A failure is logged to the text file, and the form stays open in whatever state
                // it had reached.
                clsBALCommon.gobjclsFunction.LogInformation (clsConstantsEnums.EnumLogFOR.eLogForTextfile, "frmCashProjection_Load", "frmCashProjection_Load", ex, string.Empty, clsConstantsEnums.EnumCriticality.Critical, clsConstantsEnums.EnumRespOutputColor.eDefaultColor, string.Empty, clsConstantsEnums.EnumRequestType.eDefault) ;
            }
        }

        /// <summary>
        /// Procedure    : To Set the MDI form Object
        /// </summary>
        private void frmCashProjection_FormClosed(object sender, System.EventArgs e)
        {
            try
            {
                clsMain.gobjFrmMdi.gobjfrmCashProjection = null;
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation (clsConstantsEnums.EnumLogFOR.eLogForTextfile, "frmCashProjection", "frmCashProjection_FormClosed", ex, string.Empty, clsConstantsEnums.EnumCriticality.Critical, clsConstantsEnums.EnumRespOutputColor.eDefaultColor, string.Empty, clsConstantsEnums.EnumRequestType.eDefault) ;
            }
        }
        #endregion

        private void cboExch_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Any filter change re-enables Go so that a new request can be sent, even if a
                // previous one was still pending.
                btngo.Enabled = true;
                ClearSpread();
                // BSE is locked to EQUITY. Every later re-enable checks for BSE so the segment
                // stays locked.
                if (cboExch.Text == "BSE")
                {
                    // If assigning the text changes the selection, the segment handler runs once
                    // from the event and once more from the direct call below.
                    cboSegment.Text = "EQUITY";
                    cboSegment.Enabled = false;
                    cboSegment_SelectedIndexChanged(this, new EventArgs());
                
                }
                else
                {
                    cboSegment.Enabled = true;
                    // The segment handler is called directly so the product list is rebuilt for
                    // the new exchange even when the segment text does not change.
                    cboSegment_SelectedIndexChanged(this, new EventArgs());
                }
            }
            catch(Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation (clsConstantsEnums.EnumLogFOR.eLogForTextfile, "frmCashProjection", "cboExch_SelectedIndexChanged", ex, string.Empty, clsConstantsEnums.EnumCriticality.Critical, clsConstantsEnums.EnumRespOutputColor.eDefaultColor, string.Empty, clsConstantsEnums.EnumRequestType.eDefault) ;
            }
        }

        private void cboSegment_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {

                // These defaults are replaced only when both combos have text. With either combo
                // empty, the handler just re-enables Go and clears the grids, and the product list
                // keeps its old entries.
                ProductPrivilage exchangeProudctPrivilage = new ProductPrivilage() ;
                ProductPrivilage clientProudctPrivilage = new ProductPrivilage() ;

                btngo.Enabled = true;
                ClearSpread();
                if (cboExch.Text != "" && cboSegment.Text != "")
                {
                    // The first privilege set depends on the exchange and segment texts, and the
                    // second only on the client id. A product is added only when both sets allow
                    // it.
                    exchangeProudctPrivilage = clsBALCommon.gobjclsFunction.InitProdPriv_InstMaster(cboExch.Text.Trim(), cboSegment.Text.Trim());
                    clientProudctPrivilage = clsBALCommon.gobjclsFunction.InitializeProductPriv(clsVariables.gstrClientId);

                    // The product list is rebuilt from scratch, so a product chosen earlier is not
                    // kept across a segment or exchange change. The first allowed product is
                    // always the one selected.
                    cboProduct.Items.Clear();
                    if (cboSegment.Text == "DERIVATIVE")
                    {
                        // A product is offered only when both the exchange and the client
                        // privileges allow it.
                        if (exchangeProudctPrivilage.marginPriv && clientProudctPrivilage.marginPriv)
                        {
                            cboProduct.Items.Add("MARGIN");
                        }
                        if (exchangeProudctPrivilage.intdayPriv && clientProudctPrivilage.intdayPriv)
                        {
                            cboProduct.Items.Add("INTRADAY");
                        }
                    }
                    else if (cboSegment.Text == "CURRENCY")
                    {
                        // CURRENCY offers the same two products as DERIVATIVE, MARGIN before
                        // INTRADAY, under the same pair of checks.
                        if (exchangeProudctPrivilage.marginPriv && clientProudctPrivilage.marginPriv)
                        {
                            cboProduct.Items.Add("MARGIN");
                        }
                        if (exchangeProudctPrivilage.intdayPriv && clientProudctPrivilage.intdayPriv)
                        {
                            cboProduct.Items.Add("INTRADAY");
                        }
                    }
                    else if (cboSegment.Text == "EQUITY")
                    {
                        // EQUITY is the only segment that offers CASH and COVER. Because CASH is
                        // added first, it is selected whenever it is allowed.
                        if (exchangeProudctPrivilage.ccPriv && clientProudctPrivilage.ccPriv)
                        {
                            cboProduct.Items.Add("CASH");
                        }

                        if (exchangeProudctPrivilage.coverPriv && clientProudctPrivilage.coverPriv)
                        {
                            cboProduct.Items.Add("COVER");
                        }

                        if (exchangeProudctPrivilage.intdayPriv && clientProudctPrivilage.intdayPriv)
                        {
                            cboProduct.Items.Add("INTRADAY");
                        }
                    }
                    // This raises cboProduct_SelectedIndexChanged, which refills the settlement
                    // combo. With no products, index 0 throws and the catch logs it.
                    cboProduct.SelectedIndex = 0;
                }
            }
            catch(Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation (clsConstantsEnums.EnumLogFOR.eLogForTextfile, "frmCashProjection", "cboSegment_SelectedIndexChanged", ex, string.Empty, clsConstantsEnums.EnumCriticality.Critical, clsConstantsEnums.EnumRespOutputColor.eDefaultColor, string.Empty, clsConstantsEnums.EnumRequestType.eDefault) ;
            }
        }

        private void cboProduct_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                btngo.Enabled = true;
                ClearSpread();
                // Settlement types depend on the exchange, segment and product, so they are
                // reloaded after every product change. Reloading selects index 0 again, which
                // clears the grids once more.
                PopulateCashSettlementCmbo();
            }
            catch(Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation (clsConstantsEnums.EnumLogFOR.eLogForTextfile, "frmCashProjection", "cboProduct_SelectedIndexChanged", ex, string.Empty, clsConstantsEnums.EnumCriticality.Critical, clsConstantsEnums.EnumRespOutputColor.eDefaultColor, string.Empty, clsConstantsEnums.EnumRequestType.eDefault) ;
            }
        }

        private void cboSettlementType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Changing the settlement type only clears the results. No other combo is reloaded,
            // and the new value takes effect on the next Go.
            btngo.Enabled = true;
            ClearSpread();
            
        }

        private void fpDetails_CellClick(object sender, CellClickEventArgs e)
        {
        }

        private void btngo_Click(object sender, EventArgs e)
        {
            try
            {
                // The exchange, product and segment combos stay disabled until a response
                // re-enables them. The settlement combo is not disabled.
                btngo.Enabled = false;
                cboExch.Enabled = false;
                cboProduct.Enabled = false;
                cboSegment.Enabled = false;

                ClearSpread();

                // Go always returns to the summary view, even when details were showing, because
                // results for the new request are drawn there.
                grpCashProjection.Visible = true;
                grpDetails.Visible = false;
                btnBack.Visible = false;

                // The request is handed off and the method returns without waiting. Results arrive
                // through mobjSocketLayer_TC_INT_CASH_PROJECTION_RESP_Received, which re-enables
                // the disabled combos.
                pr_getData();
				 
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation (clsConstantsEnums.EnumLogFOR.eLogForTextfile, "frmCashProjection", "btngo_Click", ex, string.Empty, clsConstantsEnums.EnumCriticality.Critical, clsConstantsEnums.EnumRespOutputColor.eDefaultColor, string.Empty, clsConstantsEnums.EnumRequestType.eDefault) ;
            }
        }

        private void btnBack_Click(object sender, EventArgs e)
        {
            try
            {
                // The detail rows are dropped here. mlstCPDetails still holds the last detail
                // records until the next detail request clears it.
                fpDetails_Sheet1.Rows.Clear();
                // The detail grid goes back to its 5 blank rows before the summary view returns.
                fpDetails_Sheet1.RowCount = 5;
                fpDetails_Sheet1.SelectionPolicy = SelectionPolicy.Single;

                grpDetails.Visible = false;
                btnBack.Visible = false;
                grpCashProjection.Visible = true;

                // Back restores the controls that Pr_Show_CASHProjection_Details disabled while it
                // waited for the detail reply.
                cboExch.Enabled = true;
                cboProduct.Enabled = true;
                btngo.Enabled = true;
                // Segment is re-enabled only off BSE, keeping BSE locked to EQUITY.
                if (cboExch.Text != "BSE")
                {
                    cboSegment.Enabled = true;
                }
                // The summary grid is enabled again, which allows another row to be
                // double-clicked.
                fpCASHProjection.Enabled = true;
                fpCASHProjection.Focus();

            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation (clsConstantsEnums.EnumLogFOR.eLogForTextfile, "frmCashProjection", "btnBack_Click", ex, string.Empty, clsConstantsEnums.EnumCriticality.Critical, clsConstantsEnums.EnumRespOutputColor.eDefaultColor, string.Empty, clsConstantsEnums.EnumRequestType.eDefault) ;
            }
        }

        private void btnclose_Click(object sender, EventArgs e)
        {
            try
            {
                // A new delegate with the same target and method removes the one added in Load.
                // FormClosed repeats this, so closing by other means also detaches.
                mobjSocketLayer.TC_INT_CASH_PROJECTION_RESP_Received -= new clsSocketLayer.DataReceivedEventHandler(this.mobjSocketLayer_TC_INT_CASH_PROJECTION_RESP_Received);
                mobjSocketLayer.TC_INT_CASH_PROJECTION_DETAIL_RESP_Received -= new clsSocketLayer.DataReceivedEventHandler(this.mobjSocketLayer_TC_INT_CASH_PROJECTION_DETAIL_RESP_Received);

                // Close raises FormClosed, which detaches the same handlers again and clears the
                // same reference. Removing a delegate that is no longer attached leaves the event
                // unchanged.
                clsMain.gobjFrmMdi.gobjfrmCashProjection.Close();
                clsMain.gobjFrmMdi.gobjfrmCashProjection = null;
            }
            catch(Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation (clsConstantsEnums.EnumLogFOR.eLogForTextfile, "frmCashProjection", "btnclose_Click", ex, string.Empty, clsConstantsEnums.EnumCriticality.Critical, clsConstantsEnums.EnumRespOutputColor.eDefaultColor, string.Empty, clsConstantsEnums.EnumRequestType.eDefault) ;
            }
        }
        private void fpCASHProjection_DblClick(object sender, System.EventArgs e)
        {
            try
            {
                int currentCashRow = fpCASHProjection_Sheet1.ActiveRowIndex;
                int currentCashColumn = fpCASHProjection_Sheet1.ActiveColumnIndex;
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation (clsConstantsEnums.EnumLogFOR.eLogForTextfile, "frmCashProjection", "fpCASHProjection_DblClick", ex, string.Empty, clsConstantsEnums.EnumCriticality.Critical, clsConstantsEnums.EnumRespOutputColor.eDefaultColor, string.Empty, clsConstantsEnums.EnumRequestType.eDefault) ;
            }
        }

        private void fpCASHProjection_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if(e.KeyCode == Keys.Return || e.KeyCode == Keys.Return)
                {
                    fpCASHProjection_DblClick(this, new EventArgs());
                }
            }
            catch(Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation (clsConstantsEnums.EnumLogFOR.eLogForTextfile, "frmCashProjection", "fpCASHProjection_KeyDown", ex, string.Empty, clsConstantsEnums.EnumCriticality.Critical, clsConstantsEnums.EnumRespOutputColor.eDefaultColor, string.Empty, clsConstantsEnums.EnumRequestType.eDefault) ;
            }
        }

        /// <summary>
        /// Resets both grids to 5 blank rows and hides the details. Every filter change calls this
        /// so old results never sit under new filters.
        /// </summary>
        public void ClearSpread()
        {
            try
            {
                // Both grids are emptied and set back to 5 rows, the size a result with 5 or fewer
                // entries is shown in.
                fpCASHProjection_Sheet1.Rows.Clear();
                fpDetails_Sheet1.Rows.Clear();
                fpCASHProjection_Sheet1.RowCount = 5;
                fpDetails_Sheet1.RowCount = 5;
                grpDetails.Visible = false;
                btnBack.Visible = false;
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation (clsConstantsEnums.EnumLogFOR.eLogForTextfile, "frmCashProjection", "ClearSpread", ex, string.Empty, clsConstantsEnums.EnumCriticality.Critical, clsConstantsEnums.EnumRespOutputColor.eDefaultColor, string.Empty, clsConstantsEnums.EnumRequestType.eDefault) ;
            }
        }

        public void PopulateCashSettlementCmbo()
        {
            try
            {
                string strStatement;
                string strexch;

                // ALL looks up settlement types under NSE.
                if (cboExch.Text == "ALL")
                {
                    strexch = "NSE";
                }
                else if (cboExch.Text == "NSE")
                {
                    strexch = "NSE";
                }
                else
                {
                    // Any exchange text other than ALL or NSE, BSE included, is looked up as BSE.
                    strexch = "BSE";
                }

                string strsegment;
                string strproduct;
                // The settlement types are always looked up for the sell side.
                string strbuysell = "S";

                // The letters E, F and D are the same segment codes that pr_getData writes into
                // the request header.
                if (cboSegment.Text == "EQUITY")
                {
                    strsegment = "E";
                }
                else if (cboSegment.Text == "CURRENCY")
                {
                    strsegment = "F";
                }
                else
                {
                    strsegment = "D";
                }
                // If the product text is not a key, TryGetValue leaves strproduct null, which
                // concatenates as an empty string, so the query matches PRODUCT = ''.
                clsConstantsEnums.ProductValues.TryGetValue(cboProduct.Text,out strproduct);

                // strexch, strbuysell and strsegment always hold one of the literals set above.
                // Only strproduct comes from a table lookup.
                strStatement = "select  CLIENT_SETTLEMENT_TYPE from NRI_SETTLEMENT_DETAILS WHERE EXCHANGE='" + strexch + "' AND BUYSELL ='" + strbuysell + "' AND SEGMENT='" + strsegment + "' AND PRODUCT='" + strproduct + "'";

                DataTable resultTable = clsBALCommon.gobjclsFunction.ExecuteReader(strStatement);
                // The combo is enabled first. Each branch that offers only 0 then locks it again,
                // so it stays enabled only when real NR settlement types were found.
                cboSettlementType.Enabled = true;
                if (clsVariables.gstrOWSClientType == "NR")
                {
                    // For an NR client, every matching row becomes an entry, in the order the
                    // query returned them.
                    if (resultTable.Rows.Count != 0)
                    {
                        cboSettlementType.Items.Clear();
                        for (int i = 0; i < resultTable.Rows.Count; i++)
                        {
                            cboSettlementType.Items.Add(resultTable.Rows[i]["CLIENT_SETTLEMENT_TYPE"]);
                        }
                        // Selecting index 0 raises cboSettlementType_SelectedIndexChanged, which
                        // clears the grids again.
                        cboSettlementType.SelectedIndex = 0;
                    }
                    else
                    {
                        // When no NR settlement type applies, or the client is not NR, the single
                        // entry 0 is selected and the combo is locked, so GetSettlementType always
                        // receives a value.
                        cboSettlementType.Items.Clear();
                        cboSettlementType.Items.Add("0");
                        cboSettlementType.SelectedIndex = 0;
                        cboSettlementType.Enabled = false;
                    }
                }
                else
                {
                    cboSettlementType.Items.Clear();
                    cboSettlementType.Items.Add("0");
                    cboSettlementType.SelectedIndex = 0;
                    cboSettlementType.Enabled = false;
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation (clsConstantsEnums.EnumLogFOR.eLogForTextfile, "frmCashProjection", "PopulateCashSettlementCmbo", ex, string.Empty, clsConstantsEnums.EnumCriticality.Critical, clsConstantsEnums.EnumRespOutputColor.eDefaultColor, string.Empty, clsConstantsEnums.EnumRequestType.eDefault) ;
            }
        }
        

        public void pr_getData()
        {
            // This first instance only supplies the size for Marshal.SizeOf. The zero-filled
            // instance built below replaces it.
            INT_SHARE_PROJECTION_REQ objTC_INT_SHARE_PROJECTION_REQ = new INT_SHARE_PROJECTION_REQ();

            try
            {

                // The structure is built from a zero-filled buffer of its own marshalled size, so
                // any field not set below stays zero.
                objTC_INT_SHARE_PROJECTION_REQ = StructureFactory<INT_SHARE_PROJECTION_REQ>.GetStructure(new byte[Marshal.SizeOf(objTC_INT_SHARE_PROJECTION_REQ)]);
                // The combo text is turned into a number. For a non-NR client, the combo holds the
                // single entry 0.
                int NRISettType = clsBALCommon.gobjclsFunction.GetSettlementType(cboSettlementType.Text);
                // Each text field is padded to its fixed width: 12 for client, 6 for exchange, 1
                // for single-letter codes.
                objTC_INT_SHARE_PROJECTION_REQ.ClientId = clsVariables.gstrClientId.PadRight(12).ToCharArray();

                if (cboExch.Text == "ALL")
                {
                    // ALL is sent as the wildcard %, and the security id is always %, so the
                    // server matches every exchange and security.
                    objTC_INT_SHARE_PROJECTION_REQ.ExchangeId = "%".PadRight(6).ToCharArray();
                }
                else
                {
                    // Here the combo text is NSE or BSE, padded to 6 like the wildcard.
                    objTC_INT_SHARE_PROJECTION_REQ.ExchangeId = cboExch.Text.PadRight(6).ToCharArray();
                }
                objTC_INT_SHARE_PROJECTION_REQ.SecurityId = "%".PadRight(12).ToCharArray();
                // If no product is selected, ProductID keeps its zero bytes.
                if (cboProduct.Text == "CASH")
                {
                    objTC_INT_SHARE_PROJECTION_REQ.ProductID = "C".PadRight(1).ToCharArray();
                }
                else
                    if (cboProduct.Text == "MARGIN")
                {
                    objTC_INT_SHARE_PROJECTION_REQ.ProductID = "M".PadRight(1).ToCharArray();
                }
                   else
                        if (cboProduct.Text == "INTRADAY")
                {
                    objTC_INT_SHARE_PROJECTION_REQ.ProductID = "I".PadRight(1).ToCharArray();
                }
                else
                    if (cboProduct.Text == "COVER")
                {
                    objTC_INT_SHARE_PROJECTION_REQ.ProductID = "V".PadRight(1).ToCharArray();
                }
                // As in PopulateCashSettlementCmbo, any segment other than EQUITY or CURRENCY is
                // sent as D.
                if (cboSegment.Text == "EQUITY")
                {
                    objTC_INT_SHARE_PROJECTION_REQ.IntReqHeader.Segment = "E".PadRight(1).ToCharArray();
                }
                else if (cboSegment.Text == "CURRENCY")
                {
                    objTC_INT_SHARE_PROJECTION_REQ.IntReqHeader.Segment = "F".PadRight(1).ToCharArray();
                }
                else
                {
                    objTC_INT_SHARE_PROJECTION_REQ.IntReqHeader.Segment = "D".PadRight(1).ToCharArray();
                }

                // The header exchange comes from the first enabled flag in the order NSE, NSE
                // derivatives, BSE, BSE derivatives, BSE currency, NSE currency, not from the
                // combo. If no flag is set, it stays zero.
                if (clsVariables.gblnNSE)
                {
                    objTC_INT_SHARE_PROJECTION_REQ.IntReqHeader.ExcgId = "NSE".PadRight(6).ToCharArray();
                }
                else
                {
                    if (clsVariables.gblnNSEDrv)
                    {
                        objTC_INT_SHARE_PROJECTION_REQ.IntReqHeader.ExcgId = "NSE".PadRight(6).ToCharArray();
                    }
                    else
                    {
                        if (clsVariables.gblnBSE)
                        {
                            objTC_INT_SHARE_PROJECTION_REQ.IntReqHeader.ExcgId = "BSE".PadRight(6).ToCharArray();
                        }
                        else
                        {
                            if (clsVariables.gblnBSEDrv)
                            {
                                objTC_INT_SHARE_PROJECTION_REQ.IntReqHeader.ExcgId = "BSE".PadRight(6).ToCharArray();
                            }
                            else
                            {
                                if (clsVariables.gblnBSECdx)
                                {
                                    objTC_INT_SHARE_PROJECTION_REQ.IntReqHeader.ExcgId = "BSE".PadRight(6).ToCharArray();
                                }
                                else
                                {
                                    if (clsVariables.gblnNSECdx)
                                    {
                                        objTC_INT_SHARE_PROJECTION_REQ.IntReqHeader.ExcgId = "NSE".PadRight(6).ToCharArray();
                                    }
                                }
                            }
                        }
                    }

                }
                // The enum value is converted to its numeric code. The detail request uses the
                // same structure type with a different code.
                objTC_INT_SHARE_PROJECTION_REQ.IntReqHeader.InternalTransCode = Convert.ToInt16(clsConstantsEnums.EnumInternalTranscode.eShareProjection_Req);
                // MsgLength is the marshalled size of the whole request. Convert.ToInt16 throws
                // OverflowException above 32767.
                objTC_INT_SHARE_PROJECTION_REQ.IntReqHeader.MsgLength = Convert.ToInt16(Marshal.SizeOf(objTC_INT_SHARE_PROJECTION_REQ));
                // If this conversion or any later step throws, nothing is sent and the catch logs
                // the error. The combos that btngo_Click disabled stay disabled until a filter
                // change or Back.
                objTC_INT_SHARE_PROJECTION_REQ.IntReqHeader.UserIdOrLogPktId = Convert.ToInt32(clsBALCommon.gobjclsVariable.LoginID);
                objTC_INT_SHARE_PROJECTION_REQ.IntReqHeader.UserTypeOrLogInfoType = Convert.ToString(clsBALCommon.gobjclsLogin.UserType).PadRight(1).ToCharArray();
                // Convert.ToInt16 throws OverflowException if GetSettlementType returns a value
                // outside the Int16 range, and then no request is sent.
                objTC_INT_SHARE_PROJECTION_REQ.NRISettlementType = Convert.ToInt16(NRISettType);
                // Twiddle runs after every field is set and just before serialization. A field
                // assigned after this line would not go through it.
                objTC_INT_SHARE_PROJECTION_REQ.Twiddle();
                byte[] TxData = clsBALCommon.RawSerialize(objTC_INT_SHARE_PROJECTION_REQ);
                // The method returns once the bytes are handed to the MDI form. Nothing here waits
                // for or matches a reply.
                clsMain.gobjFrmMdi.SendDataToOrs(TxData);

            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation (clsConstantsEnums.EnumLogFOR.eLogForTextfile, "frmCashProjection", "pr_getData", ex, string.Empty, clsConstantsEnums.EnumCriticality.Critical, clsConstantsEnums.EnumRespOutputColor.eDefaultColor, string.Empty, clsConstantsEnums.EnumRequestType.eDefault) ;
            }

        }





        /// <summary>
        /// Has the same signature as both socket handlers, so either one can pass itself to Invoke
        /// and run again on the UI thread.
        /// </summary>
        private delegate void DelegateCrosThreading(byte[] data);

        
        private void  mobjSocketLayer_TC_INT_CASH_PROJECTION_RESP_Received( byte[] data)
        {

            try
            {

                // Socket events arrive off the UI thread. The handler re-enters itself on the UI
                // thread with the same bytes and returns, so the body runs once and only there.
                if (this.InvokeRequired)
                {

                    // Invoke blocks the socket thread until the UI thread has run the handler with
                    // the same bytes.
                    this.Invoke(new DelegateCrosThreading(mobjSocketLayer_TC_INT_CASH_PROJECTION_RESP_Received), new object[] { data });
                    return;

                }
                INT_CASH_PROJECTION_RESP objTC_INT_CASH_PROJECTION_RESP = new INT_CASH_PROJECTION_RESP();
                // The bytes are laid onto the response structure by type. The instance created on
                // the line above only supplies that type.
                objTC_INT_CASH_PROJECTION_RESP = (INT_CASH_PROJECTION_RESP)clsBALCommon.ConvertByteTOStructure(data, objTC_INT_CASH_PROJECTION_RESP.GetType());
                // Twiddle runs straight after decoding, before any numeric field such as ErrorId
                // or No_of_Records is read.
                objTC_INT_CASH_PROJECTION_RESP.Twiddle();
                lblErrorMessage.Text = "";
                // The summary grid is sized from No_of_Records, not from TotalRecords.
                TotalRecords = 1;
                btngo.Enabled = true;
                // ErrorId 1, 5 and 10 show a message and re-enable the combos. Any other value
                // besides 0 leaves the grid empty and the combos disabled, though Go was enabled
                // above.
                if (objTC_INT_CASH_PROJECTION_RESP.IntRespHeader.ErrorId == 1)
                {
                    lblErrorMessage.Text = "Some problem with the database, Contact the system administrator";
                    cboExch.Enabled = true;
                    cboProduct.Enabled = true;

                    if (cboExch.Text != "BSE")
                    {
                        cboSegment.Enabled = true;
                    }
                }
                else
                    if (objTC_INT_CASH_PROJECTION_RESP.IntRespHeader.ErrorId == 5)
                    {
                        lblErrorMessage.Text = "No record found";
                        cboExch.Enabled = true;
                        cboProduct.Enabled = true;

                        if (cboExch.Text != "BSE")
                        {
                            cboSegment.Enabled = true;
                        }
                    }
                    else
                        if (objTC_INT_CASH_PROJECTION_RESP.IntRespHeader.ErrorId == 10)
                        {

                            lblErrorMessage.Text = "Batch processes are running. Please try later";
                            cboExch.Enabled = true;
                            cboProduct.Enabled = true;

                            if (cboExch.Text != "BSE")
                            {
                                cboSegment.Enabled = true;
                            }
                        }
                        else
                            if (objTC_INT_CASH_PROJECTION_RESP.IntRespHeader.ErrorId == 0)
                            {
                                // Header row 0, column 1 is relabelled to match what the loop
                                // writes into UpperSettlement: the trade date for derivative and
                                // currency, the settlement number for equity.
                                if (cboSegment.Text == "DERIVATIVE" || cboSegment.Text == "CURRENCY") 
                                {
                                    fpCASHProjection_Sheet1.SetColumnLabel(0, 1, "Trade Date");
                                }
                                else
                                {
                                    if (cboSegment.Text == "EQUITY")
                                    {
                                        fpCASHProjection_Sheet1.SetColumnLabel(0, 1, "Sett No");
                                    }
                                }

                                // The rows are written at index j, which moves in step with i.
                                int j = 0;
                                for (int i = 0; i < objTC_INT_CASH_PROJECTION_RESP.No_of_Records; i++)
                                {
                                    // Below 6 records the sheet keeps the 5 rows set by
                                    // ClearSpread. Example: 8 records gives 9 rows, and 3 records
                                    // leaves rows 3 and 4 blank.
                                    if (objTC_INT_CASH_PROJECTION_RESP.No_of_Records > 5)
                                    {
                                        fpCASHProjection_Sheet1.RowCount = objTC_INT_CASH_PROJECTION_RESP.No_of_Records + 1;
                                    }
                                    // Any segment code other than E or F is shown as DERIVATIVE.
                                    if (clsBALCommon.gobjclsFunction.getString(objTC_INT_CASH_PROJECTION_RESP.Cashprojection[i].segment) == "E")
                                    {
                                        fpCASHProjection_Sheet1.Cells[j, fpCASHProjection_Sheet1.Columns["UpperSegment"].Index].Text = "EQUITY";
                                    }
                                    else
                                        if (clsBALCommon.gobjclsFunction.getString(objTC_INT_CASH_PROJECTION_RESP.Cashprojection[i].segment) == "F")
                                        {
                                            fpCASHProjection_Sheet1.Cells[j, fpCASHProjection_Sheet1.Columns["UpperSegment"].Index].Text = "CURRENCY";
                                        }
                                        else
                                        {
                                            fpCASHProjection_Sheet1.Cells[j, fpCASHProjection_Sheet1.Columns["UpperSegment"].Index].Text = "DERIVATIVE";
                                        }

                                    // The choice follows the segment combo, not the segment code
                                    // of the record, so a row is filled to match the header label
                                    // set above.
                                    if (cboSegment.Text == "DERIVATIVE" || cboSegment.Text == "CURRENCY")
                                    {
                                        fpCASHProjection_Sheet1.Cells[j, fpCASHProjection_Sheet1.Columns["UpperSettlement"].Index].Text = clsBALCommon.gobjclsFunction.getString(objTC_INT_CASH_PROJECTION_RESP.Cashprojection[i].Cm_Trade_Date);
                                    }
                                    else
                                    {
                                        fpCASHProjection_Sheet1.Cells[j, fpCASHProjection_Sheet1.Columns["UpperSettlement"].Index].Text = clsBALCommon.gobjclsFunction.getString(objTC_INT_CASH_PROJECTION_RESP.Cashprojection[i].Settlement_No);
                                    }
                                    if (clsBALCommon.gobjclsFunction.getString(objTC_INT_CASH_PROJECTION_RESP.Cashprojection[i].SettlementType) == "W")
                                    {
                                        // Settlement type W is shown as TT.
                                        // Pr_Show_CASHProjection_Details reverses this when
                                        // building the detail request, so the two mappings must
                                        // change together.
                                        fpCASHProjection_Sheet1.Cells[j, fpCASHProjection_Sheet1.Columns["UpperSettlementType"].Index].Text = "TT";
                                    }
                                    else
                                    {
                                        fpCASHProjection_Sheet1.Cells[j, fpCASHProjection_Sheet1.Columns["UpperSettlementType"].Index].Text = clsBALCommon.gobjclsFunction.getString(objTC_INT_CASH_PROJECTION_RESP.Cashprojection[i].SettlementType);
                                    }
                                    // The exchange is copied as received.
                                    // Pr_Show_CASHProjection_Details reads it back from position
                                    // 3, not by this name, so UpperExchange must sit at index 3.
                                    fpCASHProjection_Sheet1.Cells[j, fpCASHProjection_Sheet1.Columns["UpperExchange"].Index].Text = clsBALCommon.gobjclsFunction.getString(objTC_INT_CASH_PROJECTION_RESP.Cashprojection[i].exchange);
                                    if (clsBALCommon.gobjclsFunction.getString(objTC_INT_CASH_PROJECTION_RESP.Cashprojection[i].ProductID) == "C")
                                    {
                                        fpCASHProjection_Sheet1.Cells[j, fpCASHProjection_Sheet1.Columns["UpperProduct"].Index].Text = "CASH";
                                    }
                                    else
                                        if (clsBALCommon.gobjclsFunction.getString(objTC_INT_CASH_PROJECTION_RESP.Cashprojection[i].ProductID) == "V")
                                        {
                                            fpCASHProjection_Sheet1.Cells[j, fpCASHProjection_Sheet1.Columns["UpperProduct"].Index].Text = "COVER";
                                        }
                                        else
                                            if (clsBALCommon.gobjclsFunction.getString(objTC_INT_CASH_PROJECTION_RESP.Cashprojection[i].ProductID) == "I")
                                            {
                                                fpCASHProjection_Sheet1.Cells[j, fpCASHProjection_Sheet1.Columns["UpperProduct"].Index].Text = "INTRADAY";
                                            }
                                            else
                                                if (clsBALCommon.gobjclsFunction.getString(objTC_INT_CASH_PROJECTION_RESP.Cashprojection[i].ProductID) == "M")
                                                {
                                                    fpCASHProjection_Sheet1.Cells[j, fpCASHProjection_Sheet1.Columns["UpperProduct"].Index].Text = "MARGIN";
                                                }
                                    fpCASHProjection_Sheet1.Cells[j, fpCASHProjection_Sheet1.Columns["UpperDuedate"].Index].Text = clsBALCommon.gobjclsFunction.getString(objTC_INT_CASH_PROJECTION_RESP.Cashprojection[i].DueDate);
                                    // f2 always shows two decimals. Example: 1234.5 is shown as
                                    // 1234.50.
                                    fpCASHProjection_Sheet1.Cells[j, fpCASHProjection_Sheet1.Columns["UpperAmount"].Index].Text = objTC_INT_CASH_PROJECTION_RESP.Cashprojection[i].Amount.ToString("f2");

                                    // Characters 4 and 5 are compared. A transaction shorter than
                                    // 6 characters is shown as sent, and the length check keeps
                                    // Substring in range.
                                    if (clsBALCommon.gobjclsFunction.getString(objTC_INT_CASH_PROJECTION_RESP.Cashprojection[i].Transaction).Length >= 6)
                                    {
                                        if (clsBALCommon.gobjclsFunction.getString(objTC_INT_CASH_PROJECTION_RESP.Cashprojection[i].Transaction).Substring(4, 2) == "to")
                                        {
                                            fpCASHProjection_Sheet1.Cells[j, fpCASHProjection_Sheet1.Columns["UpperTrans"].Index].Text = "Due to Broker";
                                        }
                                        else
                                            if (clsBALCommon.gobjclsFunction.getString(objTC_INT_CASH_PROJECTION_RESP.Cashprojection[i].Transaction).Substring(4, 2) == "from")
                                            {
                                                fpCASHProjection_Sheet1.Cells[j, fpCASHProjection_Sheet1.Columns["UpperTrans"].Index].Text = "Due from Broker";
                                            }
                                            else
                                            {
                                                fpCASHProjection_Sheet1.Cells[j, fpCASHProjection_Sheet1.Columns["UpperTrans"].Index].Text = clsBALCommon.gobjclsFunction.getString(objTC_INT_CASH_PROJECTION_RESP.Cashprojection[i].Transaction);
                                            }
                                    }
                                    else
                                    {
                                        fpCASHProjection_Sheet1.Cells[j, fpCASHProjection_Sheet1.Columns["UpperTrans"].Index].Text = clsBALCommon.gobjclsFunction.getString(objTC_INT_CASH_PROJECTION_RESP.Cashprojection[i].Transaction);
                                    }

                                    // The exercise indicator is copied as received. The
                                    // double-click handler reads it back from position 8 and
                                    // compares it with Y, so UpperExercise must sit at index 8.
                                    fpCASHProjection_Sheet1.Cells[j, fpCASHProjection_Sheet1.Columns["UpperExercise"].Index].Text = clsBALCommon.gobjclsFunction.getString(objTC_INT_CASH_PROJECTION_RESP.Cashprojection[i].Exercize_Ind);
                                    j++;
                                }
                                // The controls that btngo_Click disabled are re-enabled only after
                                // every record has been written. The segment combo stays locked
                                // for BSE.
                                btngo.Enabled = true;
                                cboExch.Enabled = true;
                                cboProduct.Enabled = true;

                                if (cboExch.Text != "BSE")
                                {
                                    cboSegment.Enabled = true;
                                }
                            }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation (clsConstantsEnums.EnumLogFOR.eLogForTextfile, "frmCashProjection", "mobjSocketLayer_TC_INT_CASH_PROJECTION_RESP_Received", ex, string.Empty, clsConstantsEnums.EnumCriticality.Critical, clsConstantsEnums.EnumRespOutputColor.eDefaultColor, string.Empty, clsConstantsEnums.EnumRequestType.eDefault) ;
            }
        }

        
        private void  mobjSocketLayer_TC_INT_CASH_PROJECTION_DETAIL_RESP_Received( byte[] data)
        {

            try
            {

                // Same re-entry as the summary handler. The body below runs only on the UI thread.
                if (this.InvokeRequired)
                {

                    this.Invoke(new DelegateCrosThreading(mobjSocketLayer_TC_INT_CASH_PROJECTION_DETAIL_RESP_Received), new object[] { data });
                    return;

                }

                int k;
                INT_CASH_PROJECTION_DETAILS_RESP objTC_INT_CASH_PROJECTION_DETAILS_RESP = new INT_CASH_PROJECTION_DETAILS_RESP();
                // The reply is decoded and twiddled the same way as the summary reply, before
                // ErrorId or No_of_Records is read.
                objTC_INT_CASH_PROJECTION_DETAILS_RESP = (INT_CASH_PROJECTION_DETAILS_RESP)clsBALCommon.ConvertByteTOStructure(data, objTC_INT_CASH_PROJECTION_DETAILS_RESP.GetType());
                objTC_INT_CASH_PROJECTION_DETAILS_RESP.Twiddle();
                lblErrorMessage.Text = "";
                // Every detail message starts from 1. The count across the messages of one request
                // is taken from mlstCPDetails below.
                TotalRecords = 1;

                // Each error path re-enables the summary grid as well, since
                // Pr_Show_CASHProjection_Details disabled it while waiting.
                if (objTC_INT_CASH_PROJECTION_DETAILS_RESP.IntRespHeader.ErrorId == 1)
                {
                    lblErrorMessage.Text = "Some problem with the database, Contact the system administrator";
                    cboExch.Enabled = true;
                    cboProduct.Enabled = true;

                    if (cboExch.Text != "BSE")
                    {
                        cboSegment.Enabled = true;
                    }

                    btngo.Enabled = true;
                    fpCASHProjection.Enabled = true;
                }
                else
                    if (objTC_INT_CASH_PROJECTION_DETAILS_RESP.IntRespHeader.ErrorId == 5)
                    {
                        lblErrorMessage.Text = "No record found";
                        cboExch.Enabled = true;
                        cboProduct.Enabled = true;

                        if (cboExch.Text != "BSE")
                        {
                            cboSegment.Enabled = true;
                        }
                        btngo.Enabled = true;
                        fpCASHProjection.Enabled = true;
                    }
                    else
                        if (objTC_INT_CASH_PROJECTION_DETAILS_RESP.IntRespHeader.ErrorId == 10)
                        {

                            lblErrorMessage.Text = "Batch processes are running. Please try later";
                            cboExch.Enabled = true;
                            cboProduct.Enabled = true;

                            if (cboExch.Text != "BSE")
                            {
                                cboSegment.Enabled = true;
                            }
                            btngo.Enabled = true;
                            fpCASHProjection.Enabled = true;
                        }
                        else
                            if (objTC_INT_CASH_PROJECTION_DETAILS_RESP.IntRespHeader.ErrorId == 0)
                            {
                                // On success the summary view is swapped for the details view, and
                                // Back is the way back to it.
                                grpCashProjection.Visible = false;
                                grpDetails.Visible = true;
                                btnBack.Visible = true;

                                // A reply with ErrorId 0 and a type other than D or T still
                                // switches to the details view, but it adds no records and draws
                                // nothing.
                                if (clsBALCommon.gobjclsFunction.getString(objTC_INT_CASH_PROJECTION_DETAILS_RESP.MsgType) == "D" || clsBALCommon.gobjclsFunction.getString(objTC_INT_CASH_PROJECTION_DETAILS_RESP.MsgType) == "T")
                                {
                                    // The list is cleared when the detail request is sent, and
                                    // each D or T message appends its records to it. TotalRecords
                                    // is then the number of entries held plus one. Example: 3
                                    // records in a D message and 2 in the T message give
                                    // TotalRecords 6, and Pr_FillSpread then draws rows 0 to 4.
                                    k = 1;
                                    for (int i = 0; i < objTC_INT_CASH_PROJECTION_DETAILS_RESP.No_of_Records; i++)
                                    {
                                        mlstCPDetails.Add(objTC_INT_CASH_PROJECTION_DETAILS_RESP.cashprojection_details[i]);
                                        k++;
                                    }
                                    TotalRecords = mlstCPDetails.Count + 1;
                                }

                                // Only a T message draws the grid. A D message only stores
                                // entries, and a T message both stores and draws.
                                if (clsBALCommon.gobjclsFunction.getString(objTC_INT_CASH_PROJECTION_DETAILS_RESP.MsgType) == "T")
                                {
                                    Pr_FillSpread();
                                }

                                // Focus moves to Back because the filter controls and the summary
                                // grid stay disabled until Back is pressed.
                                btnBack.Enabled = true;
                                btnBack.Focus();
                            }

            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation (clsConstantsEnums.EnumLogFOR.eLogForTextfile, "frmCashProjection", "mobjSocketLayer_TC_INT_CASH_PROJECTION_DETAIL_RESP_Received", ex, string.Empty, clsConstantsEnums.EnumCriticality.Critical, clsConstantsEnums.EnumRespOutputColor.eDefaultColor, string.Empty, clsConstantsEnums.EnumRequestType.eDefault) ;
            }
        }

        private void fpCASHProjection_CellDoubleClick(object sender, CellClickEventArgs e)
        {

            try
            {

                // The grid is filled cell by cell, never bound, so this branch runs whenever the
                // sheet has no DataSource.
                if (fpCASHProjection_Sheet1.DataSource == null)
                {
                    lblErrorMessage.Text = "";
                    // The row comes from the sheet's active row, not from the event arguments.
                    int currentCashRow = fpCASHProjection_Sheet1.ActiveRowIndex;

                    // Column 8 is read by position. Y switches the detail grid to
                    // assigned/exercise column labels in Pr_FillSpread.
                    if (Convert.ToString(fpCASHProjection_Sheet1.Cells[currentCashRow, 8].Value) == "Y")
                    {
                        ExerciseInd = true;
                    }
                    else
                    {
                        ExerciseInd = false;
                    }

                    Pr_Show_CASHProjection_Details(currentCashRow);
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation (clsConstantsEnums.EnumLogFOR.eLogForTextfile, "frmCashProjection", "fpCASHProjection_CellDoubleClick", ex, string.Empty, clsConstantsEnums.EnumCriticality.Critical, clsConstantsEnums.EnumRespOutputColor.eDefaultColor, string.Empty, clsConstantsEnums.EnumRequestType.eDefault) ;
            }
        }

        private void Pr_Show_CASHProjection_Details(int currentCashRow)
        {
            // As in pr_getData, this instance only supplies the size for the zero-filled buffer
            // below.
            INT_SHARE_PROJECTION_REQ objTC_INT_SHARE_PROJECTION_REQ = new INT_SHARE_PROJECTION_REQ();

            try
            {
                
                // A zero-filled request of the same type as the summary request. Only the
                // transaction code and the row-derived fields differ.
                objTC_INT_SHARE_PROJECTION_REQ = StructureFactory<INT_SHARE_PROJECTION_REQ>.GetStructure(new byte[Marshal.SizeOf(objTC_INT_SHARE_PROJECTION_REQ)]);

                // The detail grid is reset to its 5 empty rows before the request is built, even
                // if nothing ends up being sent.
                fpDetails_Sheet1.Rows.Clear();
                fpDetails_Sheet1.RowCount = 5;
                objTC_INT_SHARE_PROJECTION_REQ.ClientId = clsVariables.gstrClientId.PadRight(12).ToCharArray();

                // The header exchange is chosen by the same flag order as in pr_getData, whatever
                // exchange the row shows.
                if (clsVariables.gblnNSE)
                {
                    objTC_INT_SHARE_PROJECTION_REQ.IntReqHeader.ExcgId = "NSE".PadRight(6).ToCharArray();
                }
                else
                {
                    if (clsVariables.gblnNSEDrv)
                    {
                        objTC_INT_SHARE_PROJECTION_REQ.IntReqHeader.ExcgId = "NSE".PadRight(6).ToCharArray();
                    }
                    else
                    {
                        if (clsVariables.gblnBSE)
                        {
                            objTC_INT_SHARE_PROJECTION_REQ.IntReqHeader.ExcgId = "BSE".PadRight(6).ToCharArray();
                        }
                        else
                        {
                            if (clsVariables.gblnBSEDrv)
                            {
                                objTC_INT_SHARE_PROJECTION_REQ.IntReqHeader.ExcgId = "BSE".PadRight(6).ToCharArray();
                            }
                            else
                            {
                                if (clsVariables.gblnBSECdx)
                                {
                                    objTC_INT_SHARE_PROJECTION_REQ.IntReqHeader.ExcgId = "BSE".PadRight(6).ToCharArray();
                                }
                                else
                                {
                                    if (clsVariables.gblnNSECdx)
                                    {
                                        objTC_INT_SHARE_PROJECTION_REQ.IntReqHeader.ExcgId = "NSE".PadRight(6).ToCharArray();
                                    }
                                }
                            }
                        }
                    }

                }

                // The exchange comes from the clicked row, not the combo, so a row fetched under
                // ALL still gets a real exchange code.
                string exchid = Convert.ToString(fpCASHProjection_Sheet1.Cells[currentCashRow, 3].Value);
                // An empty cell converts to an empty string and becomes six spaces here, which is
                // what the blank-row check below detects.
                objTC_INT_SHARE_PROJECTION_REQ.ExchangeId = exchid.PadRight(6).ToCharArray();
                objTC_INT_SHARE_PROJECTION_REQ.SecurityId = "%".PadRight(12).ToCharArray();

                objTC_INT_SHARE_PROJECTION_REQ.IntReqHeader.InternalTransCode = Convert.ToInt16(clsConstantsEnums.EnumInternalTranscode.eCashProjectionDetails_Req);
                objTC_INT_SHARE_PROJECTION_REQ.IntReqHeader.MsgLength = Convert.ToInt16(Marshal.SizeOf(objTC_INT_SHARE_PROJECTION_REQ));
                objTC_INT_SHARE_PROJECTION_REQ.IntReqHeader.UserIdOrLogPktId = Convert.ToInt32(clsBALCommon.gobjclsVariable.LoginID);
                objTC_INT_SHARE_PROJECTION_REQ.IntReqHeader.UserTypeOrLogInfoType = Convert.ToString(clsBALCommon.gobjclsLogin.UserType).PadRight(1).ToCharArray();

                // The segment is read from the row, not the combo. Derivative and currency rows
                // send their trade date, and equity rows send their settlement number, each padded
                // to 11.
                if (Convert.ToString(fpCASHProjection_Sheet1.Cells[currentCashRow, fpCASHProjection_Sheet1.Columns["UpperSegment"].Index].Value).ToUpper() == "DERIVATIVE")
                {
                    objTC_INT_SHARE_PROJECTION_REQ.Cm_Trade_Date = Convert.ToString(fpCASHProjection_Sheet1.Cells[currentCashRow, fpCASHProjection_Sheet1.Columns["UpperSettlement"].Index].Value).PadRight(11).ToCharArray();
                    objTC_INT_SHARE_PROJECTION_REQ.IntReqHeader.Segment = "D".PadRight(1).ToCharArray();
                }
                else
                {
                    if (Convert.ToString(fpCASHProjection_Sheet1.Cells[currentCashRow, fpCASHProjection_Sheet1.Columns["UpperSegment"].Index].Value).ToUpper() == "CURRENCY")
                    {
                        objTC_INT_SHARE_PROJECTION_REQ.Cm_Trade_Date = Convert.ToString(fpCASHProjection_Sheet1.Cells[currentCashRow, fpCASHProjection_Sheet1.Columns["UpperSettlement"].Index].Value).PadRight(11).ToCharArray();
                        objTC_INT_SHARE_PROJECTION_REQ.IntReqHeader.Segment = "F".PadRight(1).ToCharArray();
                    }
                    else
                    {
                        objTC_INT_SHARE_PROJECTION_REQ.Settlement_No = Convert.ToString(fpCASHProjection_Sheet1.Cells[currentCashRow, fpCASHProjection_Sheet1.Columns["UpperSettlement"].Index].Value).PadRight(11).ToCharArray();
                        objTC_INT_SHARE_PROJECTION_REQ.IntReqHeader.Segment = "E".PadRight(1).ToCharArray();
                    }
                }
                // The summary grid shows the settlement type W as TT. It is turned back into W
                // here, so the server gets the same code it sent.
                if (Convert.ToString(fpCASHProjection_Sheet1.Cells[currentCashRow, fpCASHProjection_Sheet1.Columns["UpperSettlementType"].Index].Value) == "TT") 
                {
                    // W is padded to 2, the width of the settlement type field, as is the raw
                    // value in the other branch.
                    objTC_INT_SHARE_PROJECTION_REQ.SettlementType = "W".PadRight(2).ToCharArray();
                }
                else
                {
                    // The raw type is read from column 2 by position, not by the
                    // UpperSettlementType name used on the line above.
                    objTC_INT_SHARE_PROJECTION_REQ.SettlementType = Convert.ToString(fpCASHProjection_Sheet1.Cells[currentCashRow, 2].Value).PadRight(2).ToCharArray();
                }

                string prodid;
                // Only CASH maps to C here. Every other product, including COVER and INTRADAY, is
                // sent as M.
                if (Convert.ToString(fpCASHProjection_Sheet1.Cells[currentCashRow, fpCASHProjection_Sheet1.Columns["UpperProduct"].Index].Value) == "CASH")
                {
                    prodid = "C";
                }
                else
                {
                    prodid = "M";
                }
                objTC_INT_SHARE_PROJECTION_REQ.ProductID = prodid.PadRight(1).ToCharArray();

                // The due date and exercise indicator are copied from the row text, padded to 11
                // and 1.
                objTC_INT_SHARE_PROJECTION_REQ.ST_Due_Date = Convert.ToString(fpCASHProjection_Sheet1.Cells[currentCashRow, fpCASHProjection_Sheet1.Columns["UpperDuedate"].Index].Value).PadRight(11).ToCharArray();
                objTC_INT_SHARE_PROJECTION_REQ.Exercize_Ind = Convert.ToString(fpCASHProjection_Sheet1.Cells[currentCashRow, fpCASHProjection_Sheet1.Columns["UpperExercise"].Index].Value).PadRight(1).ToCharArray();

                // Changing the settlement type clears the grid, so the combo still holds the value
                // that fetched these rows.
                objTC_INT_SHARE_PROJECTION_REQ.NRISettlementType = Convert.ToInt16(clsBALCommon.gobjclsFunction.GetSettlementType(cboSettlementType.Text));

                // ExchangeId was space-padded to 6, so trimming gives an empty string only when
                // the row had no exchange. This happens on the blank rows that pad the grid to 5,
                // and nothing is sent for them.
                if (clsBALCommon.gobjclsFunction.getString(objTC_INT_SHARE_PROJECTION_REQ.ExchangeId).Trim() == "")
                {
                    // Returning here leaves every control as it was, so a blank row does not put
                    // the form into its waiting state.
                    return;
                }

                // Twiddle runs after the blank-row check and just before serialization, so every
                // field set above goes through it.
                objTC_INT_SHARE_PROJECTION_REQ.Twiddle();
                byte[] TxData = clsBALCommon.RawSerialize(objTC_INT_SHARE_PROJECTION_REQ);
                clsMain.gobjFrmMdi.SendDataToOrs(TxData);

                // Controls stay disabled until a detail reply arrives. The error replies re-enable
                // them, and a success reply leaves that to the Back button.
                mlstCPDetails.Clear();
                TotalRecords = 1;
                // This text stays until one of the reply handlers resets lblErrorMessage.
                lblErrorMessage.Text = "Waiting For Response!!!";
                cboExch.Enabled = false;
                cboProduct.Enabled = false;
                cboSegment.Enabled = false;
                btngo.Enabled = false;
                fpCASHProjection.Enabled = false;
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation (clsConstantsEnums.EnumLogFOR.eLogForTextfile, "frmCashProjection", "Pr_Show_CASHProjection_Details", ex, string.Empty, clsConstantsEnums.EnumCriticality.Critical, clsConstantsEnums.EnumRespOutputColor.eDefaultColor, string.Empty, clsConstantsEnums.EnumRequestType.eDefault) ;
            }
        }


        public void Pr_FillSpread()
        {
            try
            {
                // ExerciseInd reflects the summary row that was double-clicked, since it is set
                // before the request is sent.
                if (ExerciseInd)
                {
                    fpDetails_Sheet1.SetColumnLabel(0, fpDetails_Sheet1.Columns["LowerBuyQty"].Index, "Assigned Qty");
                    fpDetails_Sheet1.SetColumnLabel(0, fpDetails_Sheet1.Columns["LowerBuyVal"].Index, "Assigned Val");
                    fpDetails_Sheet1.SetColumnLabel(0, fpDetails_Sheet1.Columns["LowerSellQty"].Index, "Execrise Qty");
                    fpDetails_Sheet1.SetColumnLabel(0, fpDetails_Sheet1.Columns["LowerSellVal"].Index, "Exercise Val");
                }

                // The label follows the segment combo. The combo is disabled while a detail
                // request is open, so it still matches the request.
                if (cboSegment.Text == "DERIVATIVE" || cboSegment.Text == "CURRENCY")
                {
                    fpDetails_Sheet1.SetColumnLabel(0, fpDetails_Sheet1.Columns["LowerScrip"].Index, "Contract");
                }
                else
                {
                    fpDetails_Sheet1.SetColumnLabel(0, fpDetails_Sheet1.Columns["LowerScrip"].Index, "Scrip Code");
                }

                // The bound is TotalRecords - 1, so the extra entry counted in the response
                // handler is not drawn.
                for (int i = 0; i < TotalRecords - 1; i++)
                {
                    // Example: 7 entries gives 8 rows. Five or fewer keep the 5 rows set before
                    // the request.
                    if (TotalRecords > 5)
                    {
                        fpDetails_Sheet1.RowCount = TotalRecords + 1;
                    }

                    // The summary rows Other Charge and Net Value show their own label instead of
                    // a contract lookup.
                    if (clsBALCommon.gobjclsFunction.getString(mlstCPDetails[i].SecurityId).Trim() == "Other Charge" || clsBALCommon.gobjclsFunction.getString(mlstCPDetails[i].SecurityId).Trim() == "Net Value")
                    {
                        fpDetails_Sheet1.Cells[i, fpDetails_Sheet1.Columns["LowerScrip"].Index].Text = clsBALCommon.gobjclsFunction.getString(mlstCPDetails[i].SecurityId).Trim();
                    }
                    else
                    {
                        // For equity, GetContractDetails returns the id itself. Other segments get
                        // the lookup text, which is empty for an unknown id and null if the lookup
                        // threw.
                        fpDetails_Sheet1.Cells[i, fpDetails_Sheet1.Columns["LowerScrip"].Index].Text = GetContractDetails(clsBALCommon.gobjclsFunction.getString(mlstCPDetails[i].SecurityId).Trim());
                    }

                    // Quantities and values use the default ToString format, unlike the summary
                    // amount, which is formatted with f2.
                    fpDetails_Sheet1.Cells[i, fpDetails_Sheet1.Columns["LowerBuyQty"].Index].Text = mlstCPDetails[i].BuyQty.ToString();
                    fpDetails_Sheet1.Cells[i, fpDetails_Sheet1.Columns["LowerBuyVal"].Index].Text = mlstCPDetails[i].BuyVal.ToString();
                    fpDetails_Sheet1.Cells[i, fpDetails_Sheet1.Columns["LowerSellQty"].Index].Text = mlstCPDetails[i].SellQty.ToString();
                    fpDetails_Sheet1.Cells[i, fpDetails_Sheet1.Columns["LowerSellVal"].Index].Text = mlstCPDetails[i].SellVal.ToString();
                    fpDetails_Sheet1.Cells[i, fpDetails_Sheet1.Columns["LowerNetVal"].Index].Text = mlstCPDetails[i].NetVal.ToString();


                    // A transaction of 4 characters or fewer leaves the cell blank.
                    if (clsBALCommon.gobjclsFunction.getString(mlstCPDetails[i].Transaction).Length > 4)
                    {
                        if (clsBALCommon.gobjclsFunction.getString(mlstCPDetails[i].Transaction).Substring(4, 2) == "to")
                        {
                            fpDetails_Sheet1.Cells[i, fpDetails_Sheet1.Columns["LowerTrans"].Index].Text = "Due to Broker";
                        }
                        else
                        {
                            if (clsBALCommon.gobjclsFunction.getString(mlstCPDetails[i].Transaction).Substring(4, 2) == "from")
                            {
                                fpDetails_Sheet1.Cells[i, fpDetails_Sheet1.Columns["LowerTrans"].Index].Text = "Due from Broker";
                            }
                            else
                            {
                                fpDetails_Sheet1.Cells[i, fpDetails_Sheet1.Columns["LowerTrans"].Index].Text = clsBALCommon.gobjclsFunction.getString(mlstCPDetails[i].Transaction);

                            }
                        }
                    }

                    // Quantities are written first and then blanked for the Net Value row, which
                    // shows only values.
                    if (clsBALCommon.gobjclsFunction.getString(mlstCPDetails[i].SecurityId).Trim() == "Net Value")
                    {
                        fpDetails_Sheet1.Cells[i, fpDetails_Sheet1.Columns["LowerBuyQty"].Index].Text = "";
                        fpDetails_Sheet1.Cells[i, fpDetails_Sheet1.Columns["LowerSellQty"].Index].Text = "";
                    }
                }


            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation (clsConstantsEnums.EnumLogFOR.eLogForTextfile, "frmCashProjection", "Pr_FillSpread", ex, string.Empty, clsConstantsEnums.EnumCriticality.Critical, clsConstantsEnums.EnumRespOutputColor.eDefaultColor, string.Empty, clsConstantsEnums.EnumRequestType.eDefault) ;
            }
        }

        /// <summary>
        /// Turns a security id into the text shown in the contract column. Equity ids are returned
        /// as they are. A non-numeric id or an id with no master row gives an empty string, and an
        /// exception gives null.
        /// </summary>
        public string GetContractDetails(string secId)
        {
            string contractDetails = "";
            try
            {
                if (cboSegment.Text == "EQUITY")
                {
                    return secId;
                }
                int iIndex;
                // Only ids that parse as a 32-bit integer reach the master lookup. Any other id
                // keeps the empty result.
                if (int.TryParse(secId.Trim(), out iIndex))
                {
                    System.Data.DataTable resultTable = new System.Data.DataTable();
                    // The literal has a leading space before the id, and the SQL Trim removes it
                    // before the comparison.
                    string strStatement = "SELECT SYMBOL,INSTRUMENT_NAME,EXPIRY_DATE,STRIKE_PRICE,OPTION_TYPE FROM SECURITY_EXCH_MAP WHERE SEM_SMST_SECURITY_ID = Trim(' " + secId + "')";
                    resultTable = clsBALCommon.gobjclsFunction.ExecuteReaderMasters(strStatement);

                    // A null table or no rows leaves the empty result. When several rows match,
                    // only the first is used.
                    if (resultTable != null && resultTable.Rows.Count > 0)
                    {
                        // Futures show symbol, instrument and expiry. Options also add strike and
                        // option type. Any other instrument shows only the symbol.
                        if (clsBALCommon.gobjclsVariable.coll_FUTURES[resultTable.Rows[0]["INSTRUMENT_NAME"].ToString().Trim()])
                        {
                            // The parts are joined with hyphens as stored. INSTRUMENT_NAME is
                            // trimmed for the lookup but not in the text. Example: SYMBOL ABC,
                            // INSTRUMENT_NAME X and EXPIRY_DATE E give ABC-X-E.
                            contractDetails = resultTable.Rows[0]["SYMBOL"].ToString() + "-" + resultTable.Rows[0]["INSTRUMENT_NAME"].ToString() + "-" + resultTable.Rows[0]["EXPIRY_DATE"].ToString();
                        }
                        else if (clsBALCommon.gobjclsVariable.coll_OPTIONS[resultTable.Rows[0]["INSTRUMENT_NAME"].ToString().Trim()])
                        {
                            contractDetails = resultTable.Rows[0]["SYMBOL"].ToString() + "-" + resultTable.Rows[0]["INSTRUMENT_NAME"].ToString() + "-" + resultTable.Rows[0]["EXPIRY_DATE"].ToString() + "-" + resultTable.Rows[0]["STRIKE_PRICE"].ToString() + "-" + resultTable.Rows[0]["OPTION_TYPE"].ToString();
                        }
                        else
                        {
                            // An instrument in neither collection shows only its symbol.
                            contractDetails = resultTable.Rows[0]["SYMBOL"].ToString();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.eLogForTextfile, "frmCashProjection", "GetContractDetails", ex, string.Empty, clsConstantsEnums.EnumCriticality.Critical, clsConstantsEnums.EnumRespOutputColor.eDefaultColor, string.Empty, clsConstantsEnums.EnumRequestType.eDefault);
                return null;
            }
            return contractDetails;
        }

        private void fpCASHProjection_MouseHover(object sender, EventArgs e)
        {
            // Each hover sets the double-click hint on the summary grid.
            ToolTip tt = new ToolTip();
            tt.SetToolTip(fpCASHProjection, "double click to view Details");
        }

        private void frmCashProjection_FormClosed(object sender, FormClosedEventArgs e)
        {
            try
            {

                // Detaching stops socket events reaching a closed form. The MDI reference is
                // cleared so a later open creates a new window.
                mobjSocketLayer.TC_INT_CASH_PROJECTION_RESP_Received -= new clsSocketLayer.DataReceivedEventHandler(this.mobjSocketLayer_TC_INT_CASH_PROJECTION_RESP_Received);
                mobjSocketLayer.TC_INT_CASH_PROJECTION_DETAIL_RESP_Received -= new clsSocketLayer.DataReceivedEventHandler(this.mobjSocketLayer_TC_INT_CASH_PROJECTION_DETAIL_RESP_Received);

                clsMain.gobjFrmMdi.gobjfrmCashProjection = null;
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation (clsConstantsEnums.EnumLogFOR.eLogForTextfile, "frmCashProjection", "frmCashProjection_FormClosed", ex, string.Empty,clsConstantsEnums.EnumCriticality.Critical, clsConstantsEnums.EnumRespOutputColor.eDefaultColor, string.Empty, clsConstantsEnums.EnumRequestType.eDefault) ;
            }
        }

        protected override void Dispose(bool disposing)
        {
            // The container is released only on an explicit Dispose, not from the finalizer path.
            // The base form then releases its controls.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer setup. It creates the controls, gives the summary grid 9 columns and the detail
        /// grid 7, each with 5 rows, and wires the combo, button, grid, Load and FormClosed events.
        /// The two result groups sit at nearly the same place, so only their visibility decides
        /// which one shows. Enter triggers Go through AcceptButton, and Escape triggers Close
        /// through CancelButton.
        /// </summary>
        private void InitializeComponent()
        {
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.btngo = new System.Windows.Forms.Button();
            this.cboSettlementType = new System.Windows.Forms.ComboBox();
            this.Label2 = new System.Windows.Forms.Label();
            this.cboProduct = new System.Windows.Forms.ComboBox();
            this.lblproductid = new System.Windows.Forms.Label();
            this.cboSegment = new System.Windows.Forms.ComboBox();
            this.lblsegment = new System.Windows.Forms.Label();
            this.cboExch = new System.Windows.Forms.ComboBox();
            this.lblExchange = new System.Windows.Forms.Label();
            this.btnclose = new System.Windows.Forms.Button();
            this.grpCashProjection = new System.Windows.Forms.GroupBox();
            this.fpCASHProjection = new FarPoint.Win.Spread.FpSpread();
            this.fpCASHProjection_Sheet1 = new FarPoint.Win.Spread.SheetView();
            this.btnBack = new System.Windows.Forms.Button();
            this.lblErrorMessage = new System.Windows.Forms.Label();
            this.grpDetails = new System.Windows.Forms.GroupBox();
            this.fpDetails = new FarPoint.Win.Spread.FpSpread();
            this.fpDetails_Sheet1 = new FarPoint.Win.Spread.SheetView();
            this.groupBox1.SuspendLayout();
            this.grpCashProjection.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fpCASHProjection)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fpCASHProjection_Sheet1)).BeginInit();
            this.grpDetails.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fpDetails)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fpDetails_Sheet1)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.btngo);
            this.groupBox1.Controls.Add(this.cboSettlementType);
            this.groupBox1.Controls.Add(this.Label2);
            this.groupBox1.Controls.Add(this.cboProduct);
            this.groupBox1.Controls.Add(this.lblproductid);
            this.groupBox1.Controls.Add(this.cboSegment);
            this.groupBox1.Controls.Add(this.lblsegment);
            this.groupBox1.Controls.Add(this.cboExch);
            this.groupBox1.Controls.Add(this.lblExchange);
            this.groupBox1.Location = new System.Drawing.Point(0, 0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(701, 40);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            // 
            // btngo
            // 
            this.btngo.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.btngo.Location = new System.Drawing.Point(629, 12);
            this.btngo.Name = "btngo";
            this.btngo.Size = new System.Drawing.Size(60, 22);
            this.btngo.TabIndex = 8;
            this.btngo.Text = "&Go";
            this.btngo.UseVisualStyleBackColor = true;
            this.btngo.Click += new System.EventHandler(this.btngo_Click);
            // 
            // cboSettlementType
            // 
            this.cboSettlementType.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboSettlementType.FormattingEnabled = true;
            this.cboSettlementType.Location = new System.Drawing.Point(513, 12);
            this.cboSettlementType.Name = "cboSettlementType";
            this.cboSettlementType.Size = new System.Drawing.Size(88, 21);
            this.cboSettlementType.TabIndex = 7;
            this.cboSettlementType.SelectedIndexChanged += new System.EventHandler(this.cboSettlementType_SelectedIndexChanged);
            // 
            // Label2
            // 
            this.Label2.AutoSize = true;
            this.Label2.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.Label2.Location = new System.Drawing.Point(408, 16);
            this.Label2.Name = "Label2";
            this.Label2.Size = new System.Drawing.Size(106, 13);
            this.Label2.TabIndex = 6;
            this.Label2.Text = "Settlement Type:";
            // 
            // cboProduct
            // 
            this.cboProduct.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.cboProduct.FormattingEnabled = true;
            this.cboProduct.Location = new System.Drawing.Point(317, 12);
            this.cboProduct.Name = "cboProduct";
            this.cboProduct.Size = new System.Drawing.Size(83, 21);
            this.cboProduct.TabIndex = 5;
            this.cboProduct.SelectedIndexChanged += new System.EventHandler(this.cboProduct_SelectedIndexChanged);
            // 
            // lblproductid
            // 
            this.lblproductid.AutoSize = true;
            this.lblproductid.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.lblproductid.Location = new System.Drawing.Point(262, 16);
            this.lblproductid.Name = "lblproductid";
            this.lblproductid.Size = new System.Drawing.Size(55, 13);
            this.lblproductid.TabIndex = 4;
            this.lblproductid.Text = "Product:";
            // 
            // cboSegment
            // 
            this.cboSegment.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.cboSegment.FormattingEnabled = true;
            this.cboSegment.Location = new System.Drawing.Point(169, 12);
            this.cboSegment.Name = "cboSegment";
            this.cboSegment.Size = new System.Drawing.Size(84, 21);
            this.cboSegment.TabIndex = 3;
            this.cboSegment.SelectedIndexChanged += new System.EventHandler(this.cboSegment_SelectedIndexChanged);
            // 
            // lblsegment
            // 
            this.lblsegment.AutoSize = true;
            this.lblsegment.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.lblsegment.Location = new System.Drawing.Point(106, 16);
            this.lblsegment.Name = "lblsegment";
            this.lblsegment.Size = new System.Drawing.Size(63, 13);
            this.lblsegment.TabIndex = 2;
            this.lblsegment.Text = "Segment:";
            // 
            // cboExch
            // 
            this.cboExch.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.cboExch.FormattingEnabled = true;
            this.cboExch.Location = new System.Drawing.Point(42, 12);
            this.cboExch.Name = "cboExch";
            this.cboExch.Size = new System.Drawing.Size(57, 21);
            this.cboExch.TabIndex = 1;
            this.cboExch.SelectedIndexChanged += new System.EventHandler(this.cboExch_SelectedIndexChanged);
            // 
            // lblExchange
            // 
            this.lblExchange.AutoSize = true;
            this.lblExchange.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblExchange.Location = new System.Drawing.Point(3, 16);
            this.lblExchange.Name = "lblExchange";
            this.lblExchange.Size = new System.Drawing.Size(39, 13);
            this.lblExchange.TabIndex = 0;
            this.lblExchange.Text = "Exch:";
            // 
            // btnclose
            // 
            this.btnclose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnclose.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.btnclose.Location = new System.Drawing.Point(635, 181);
            this.btnclose.Name = "btnclose";
            this.btnclose.Size = new System.Drawing.Size(60, 22);
            this.btnclose.TabIndex = 2;
            this.btnclose.Text = "&Close";
            this.btnclose.UseVisualStyleBackColor = true;
            this.btnclose.Click += new System.EventHandler(this.btnclose_Click);
            // 
            // grpCashProjection
            // 
            this.grpCashProjection.Controls.Add(this.fpCASHProjection);
            this.grpCashProjection.Location = new System.Drawing.Point(3, 40);
            this.grpCashProjection.Name = "grpCashProjection";
            this.grpCashProjection.Size = new System.Drawing.Size(696, 137);
            this.grpCashProjection.TabIndex = 1;
            this.grpCashProjection.TabStop = false;
            // 
            // fpCASHProjection
            // 
            this.fpCASHProjection.AccessibleDescription = TraderWorkstation.Resources.rsPelvaTec.frmAlgoSwitch_gbSwitch;
            this.fpCASHProjection.HorizontalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.AsNeeded;
            this.fpCASHProjection.Location = new System.Drawing.Point(1, 7);
            this.fpCASHProjection.Name = "fpCASHProjection";
            this.fpCASHProjection.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] {
            this.fpCASHProjection_Sheet1});
            this.fpCASHProjection.Size = new System.Drawing.Size(695, 131);
            this.fpCASHProjection.TabIndex = 0;
            this.fpCASHProjection.VerticalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.AsNeeded;
            this.fpCASHProjection.KeyDown += new System.Windows.Forms.KeyEventHandler(this.fpCASHProjection_KeyDown);
            this.fpCASHProjection.CellDoubleClick += new FarPoint.Win.Spread.CellClickEventHandler(this.fpCASHProjection_CellDoubleClick);
            this.fpCASHProjection.DoubleClick += new System.EventHandler(this.fpCASHProjection_DblClick);
            this.fpCASHProjection.MouseHover += new System.EventHandler(this.fpCASHProjection_MouseHover);
            // 
            // fpCASHProjection_Sheet1
            // 
            this.fpCASHProjection_Sheet1.Reset();
            this.fpCASHProjection_Sheet1.SheetName = "Sheet1";
            this.fpCASHProjection_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.R1C1;
            this.fpCASHProjection_Sheet1.ColumnCount = 9;
            this.fpCASHProjection_Sheet1.RowCount = 5;
            this.fpCASHProjection_Sheet1.RowHeader.Visible = false;
            this.fpCASHProjection_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.A1;
            // 
            // btnBack
            // 
            this.btnBack.Location = new System.Drawing.Point(561, 181);
            this.btnBack.Name = "btnBack";
            this.btnBack.Size = new System.Drawing.Size(60, 22);
            this.btnBack.TabIndex = 1;
            this.btnBack.Text = "&Back";
            this.btnBack.UseVisualStyleBackColor = true;
            this.btnBack.Click += new System.EventHandler(this.btnBack_Click);
            // 
            // lblErrorMessage
            // 
            this.lblErrorMessage.Location = new System.Drawing.Point(3, 181);
            this.lblErrorMessage.Name = "lblErrorMessage";
            this.lblErrorMessage.Size = new System.Drawing.Size(526, 23);
            this.lblErrorMessage.TabIndex = 3;
            // 
            // grpDetails
            // 
            this.grpDetails.Controls.Add(this.fpDetails);
            this.grpDetails.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.grpDetails.Location = new System.Drawing.Point(2, 40);
            this.grpDetails.Name = "grpDetails";
            this.grpDetails.Size = new System.Drawing.Size(699, 137);
            this.grpDetails.TabIndex = 4;
            this.grpDetails.TabStop = false;
            this.grpDetails.Text = "Details";
            // 
            // fpDetails
            // 
            this.fpDetails.AccessibleDescription = "";
            this.fpDetails.HorizontalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.Never;
            this.fpDetails.Location = new System.Drawing.Point(2, 12);
            this.fpDetails.Name = "fpDetails";
            this.fpDetails.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] {
            this.fpDetails_Sheet1});
            this.fpDetails.Size = new System.Drawing.Size(694, 122);
            this.fpDetails.TabIndex = 1;
            this.fpDetails.VerticalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.AsNeeded;
            this.fpDetails.CellClick += new FarPoint.Win.Spread.CellClickEventHandler(this.fpDetails_CellClick);
            // 
            // fpDetails_Sheet1
            // 
            this.fpDetails_Sheet1.Reset();
            this.fpDetails_Sheet1.SheetName = "Sheet1";
            this.fpDetails_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.R1C1;
            this.fpDetails_Sheet1.ColumnCount = 7;
            this.fpDetails_Sheet1.RowCount = 5;
            this.fpDetails_Sheet1.RowHeader.Visible = false;
            this.fpDetails_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.A1;
            // 
            // frmCashProjection
            // 
            this.AcceptButton = this.btngo;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.AliceBlue;
            this.CancelButton = this.btnclose;
            this.ClientSize = new System.Drawing.Size(702, 210);
            this.ControlBox = false;
            this.Controls.Add(this.btnBack);
            this.Controls.Add(this.lblErrorMessage);
            this.Controls.Add(this.btnclose);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.grpCashProjection);
            this.Controls.Add(this.grpDetails);
            this.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "frmCashProjection";
            this.ShowIcon = false;
            this.Text = "Cash Projection";
            this.Load += new System.EventHandler(this.frmCashProjection_Load);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmCashProjection_FormClosed);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.grpCashProjection.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.fpCASHProjection)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fpCASHProjection_Sheet1)).EndInit();
            this.grpDetails.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.fpDetails)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fpDetails_Sheet1)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
