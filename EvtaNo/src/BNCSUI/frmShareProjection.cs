/*
 * Shows a client's share projection: the user picks exchange, segment, product and, for NR
 * clients, a settlement type, and Go sends one request through the main window's SendDataToOrs.
 * Replies come back on the socket layer's events and are drawn into a summary grid. Load
 * subscribes to those events and fills the combos, and every combo change clears the grids and
 * reruns PopulateShareCombo, which reads settlement types from a local table. pr_getData clears
 * mlstShareProjResp before sending, and the response handler, run on the UI thread, appends the
 * records of each D and T packet and calls Pr_FillSpread once a T packet arrives. Double-clicking
 * a filled summary row hands it to pr_Detail_fill, which swaps the summary group for a one-row
 * details grid until Back is clicked.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using FarPoint.Win.Spread;
using RaldeVia.MiraVex;
using RaldeVia.BRAVERELComponentLayer.InterLib;
using RaldeVia.BRAVERELComponentLayer.InteractiveLib;
using RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure;

namespace EvtaNo.BNCSUI
{
    public partial class frmShareProjection : System.Windows.Forms.Form
    {
        #region "Declare Variables"

        /// <summary>
        /// Socket layer used to receive the share projection responses
        /// </summary>
        private clsSocketLayer mobjSocketLayer;

        /// <summary>
        /// Declare variable to store the total number of records 
        /// </summary>
        int TotalRecords;


        /// <summary>
        /// Holds the records of the D and T packets of the latest response and is cleared when a request is sent.
        /// </summary>
        List<INT_SUB_SHARE_PROJECTION_RESP> mlstShareProjResp = new List<INT_SUB_SHARE_PROJECTION_RESP>();
        #endregion

        #region "Protected properties"
        /// <summary>
        /// Adds one extended window style bit to the styles the base Form builds. It first demands
        /// unmanaged-code permission; if that demand fails it throws a SecurityException, and the
        /// getter throws instead of returning.
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp;
                new System.Security.Permissions.SecurityPermission(System.Security.Permissions.SecurityPermissionFlag.UnmanagedCode).Demand();
                cp = base.CreateParams;
                // A bitwise OR keeps every extended style the base class already set and only adds
                // this one bit.
                cp.ExStyle = cp.ExStyle | 0x02000000;
                return cp;
            }
        }
        #endregion

        #region "Constructor"

        /// <summary>
        /// Main constructor: builds the designer controls, then keeps the socket layer whose
        /// response events Load subscribes to. Load needs this field set before it runs.
        /// </summary>
        public frmShareProjection(clsSocketLayer mobjSocket)
        {
            InitializeComponent();
            InitializeResources();

            mobjSocketLayer = mobjSocket;
        }

        #endregion

        #region "Public Constructor"

        /// <summary>
        /// Initialize its components.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
        public frmShareProjection()
        {
            // This constructor leaves mobjSocketLayer null. When Load reaches the event
            // subscription it throws, its catch logs the error, and the combos are left unfilled.
            InitializeComponent();
        }

        #endregion

        #region "Resource Manager"

        private void InitializeResources()
        {
        }
        #endregion

        #region "frmShareProjection EventHandler"

        private void frmShareProjection_Activated(System.Object sender, System.EventArgs e)
        {
            // Records this form in the shared variable object as the active form.
            clsBALCommon.gobjclsVariable.ActiveForm = this;
        }

        /// <summary>
        /// Centres the form on its MDI parent through the shared settings manager.
        /// </summary>
        private void SetFormPosition()
        {
            SettingsManager.SetFormPosition(this, clsConstantsEnums.EnumFormPosition.CenterOnMDIParent);
        }

        /// <summary>
        /// This event is raised when the frmShareProjection is loaded
        /// </summary>
        /// <remarks>
        /// Loads the form and spread settings, subscribes to the share projection response
        /// and fills the combos according to the exchange privileges
        /// </remarks>
        private void frmShareProjection_Load(object sender, System.EventArgs e)
        {
            try
            {
                // GetFormSettings takes the form by ref, so the form is first copied into a local
                // of type Form, which a ref argument of that type requires.
                Form objForm = this;
                clsUICommon.GetFormSettings(ref objForm, clsConstantsEnums.EnumFormWindowType.SMALL_WINDOW);
                SetFormPosition();
                // Column settings are loaded for each sheet under its own key. Pr_FillSpread and
                // pr_Detail_fill later look columns up by names such as UpperScripCode and
                // LowerScrip, so the sheets must carry those column names.
                SettingsManager.LoadFarPointColumnSettting(fpSPDetails_Sheet1, "DetailsShareProj");
                SettingsManager.LoadFarPointColumnSettting(fpShareProjection_Sheet1, "ShareProjection");
                fpSPDetails.AllowColumnMove = false;
                fpShareProjection.AllowColumnMove = false;
                // Subscribes to both response events. btnclose_Click and the FormClosed handler
                // remove the same handlers, so that a closed form stops receiving socket data.
                mobjSocketLayer.TC_INT_SHARE_PROJECTION_RESP_Received += new clsSocketLayer.DataReceivedEventHandler(mobjSocketLayer_TC_INT_SHARE_PROJECTION_RESP_Received);
                mobjSocketLayer.TC_INT_SHARE_PROJECTION_DETAIL_RESP_Received += new clsSocketLayer.DataReceivedEventHandler(mobjSocketLayer_TC_INT_SHARE_PROJECTION_DETAIL_RESP_Received);
                // Both grids use single, whole-row selection. The summary grid's active row and
                // column are what the double-click handler reads.
                fpShareProjection_Sheet1.SelectionPolicy = FarPoint.Win.Spread.Model.SelectionPolicy.Single;
                fpShareProjection_Sheet1.SelectionUnit = FarPoint.Win.Spread.Model.SelectionUnit.Row;
                fpShareProjection_Sheet1.OperationMode = FarPoint.Win.Spread.OperationMode.SingleSelect;

                fpSPDetails_Sheet1.SelectionPolicy = FarPoint.Win.Spread.Model.SelectionPolicy.Single;
                fpSPDetails_Sheet1.SelectionUnit = FarPoint.Win.Spread.Model.SelectionUnit.Row;
                fpSPDetails_Sheet1.OperationMode = FarPoint.Win.Spread.OperationMode.SingleSelect;
                // The form starts in summary mode: the details group and the Back button stay
                // hidden until pr_Detail_fill shows them.
                grpDetails.Visible = false;
                btnBack.Enabled = false;
                btnBack.Visible = false;
                TotalRecords = 0;
                cboSegment.Items.Clear();

                //If privilege is on NSE or BSE cash then add Equity to combo.
                if(clsVariables.gblnNSE || clsVariables.gblnBSE)
				{
                    cboSegment.Items.Add("EQUITY");
                    // Only EQUITY is ever added, and only with NSE or BSE cash privilege. Setting
                    // SelectedIndex raises cboSegment_SelectedIndexChanged while cboExch is still
                    // empty, so PopulateShareCombo first runs with an empty exchange text, which
                    // falls to BSE. The product and exchange selections below rerun it with the
                    // real values.
                    cboSegment.SelectedIndex = 0;
                }
                else
                {
                    // Without either cash privilege the segment combo stays empty.
                    // PopulateShareCombo then sees a segment other than EQUITY and queries with
                    // segment D.
                    clsBALCommon.gobjclsFunction.MessageBoxShow(clsBALCommon.gobjclsFunction.GetResourceString("You Do not have Privilege on Equity  Segment,You Cannot see Cash Projection"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                // Product is fixed to CASH. Its selection raises cboProduct_SelectedIndexChanged,
                // which is another clear-and-repopulate pass.
                cboProduct.Items.Add("CASH");
                cboProduct.SelectedIndex = 0;
                // The exchange list follows the privileges. NSE is added for NSE cash or
                // derivatives, BSE for BSE cash or derivatives, and ALL only when both were added.
                // For example, a user with NSE cash and BSE derivatives gets NSE, BSE and ALL.
                cboExch.Items.Clear();

                if (clsVariables.gblnNSE || clsVariables.gblnNSEDrv)
                {
                    cboExch.Items.Add("NSE");
                }
                if (clsVariables.gblnBSE || clsVariables.gblnBSEDrv )
                {
                    cboExch.Items.Add("BSE");
                }
                if (cboExch.Items.Count == 2)
                {
                    cboExch.Items.Add("ALL");
                }
                // Selecting the exchange raises cboExch_SelectedIndexChanged, which clears the
                // grid and reruns PopulateShareCombo. If neither exchange was added, the
                // list is empty and this assignment throws. The catch then logs it, and the NR
                // settings below are skipped.
                cboExch.SelectedIndex = 0;


                // A user with no client of his own (a dealer or trader) names the client here.
                lblClientId.Visible = txtClientId.Visible = string.IsNullOrEmpty(clsVariables.gstrClientId);

                #region "Apply NR/NRO settings"
                // The settlement type label and combo are shown only for clients of type NR.
                // PopulateShareCombo likewise lists real types only for NR, and otherwise adds a
                // disabled 0 entry.
                if (clsVariables.gstrOWSClientType != "NR")
                {
                    Label2.Visible = false;
                    cboSettlementType.Visible = false;
                }
                else
                {
                    Label2.Visible = true;
                    cboSettlementType.Visible = true;
                }
                #endregion

            }
            //Error Trap for frmShareProjection
            catch (Exception ex)
            {
                // Any failure in Load is logged, not shown to the user, and the steps after the
                // failing one are skipped.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.APPLICATIONLOG, this.Name, System.Reflection.MethodBase.GetCurrentMethod().Name, ex, string.Empty, clsConstantsEnums.EnumCriticality.HIGH, clsConstantsEnums.EnumRespOutputColor.MAGENTA, string.Empty, clsConstantsEnums.EnumRequestType.NA);
            }
        }

        #endregion

        #region "Control Event"

        /// <summary>
        /// Each selection change re-enables Go, empties both grids and rebuilds the settlement type
        /// list for the new exchange, segment and product.
        /// </summary>
        private void cboExch_SelectedIndexChanged(System.Object sender, System.EventArgs e)
        {
            try
            {
                btngo.Enabled = true;
                ClearSpread();
                PopulateShareCombo();
            }
            //Error Trap for cboExch
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.APPLICATIONLOG, this.Name, System.Reflection.MethodBase.GetCurrentMethod().Name, ex, string.Empty, clsConstantsEnums.EnumCriticality.HIGH, clsConstantsEnums.EnumRespOutputColor.MAGENTA, string.Empty, clsConstantsEnums.EnumRequestType.NA);
            }
        }


        /// <summary>
        /// Same steps as cboExch_SelectedIndexChanged, run for a new segment.
        /// </summary>
        private void cboSegment_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                btngo.Enabled = true;
                ClearSpread();
                PopulateShareCombo();
            }
            //Error Trap for cboSegment
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.APPLICATIONLOG, this.Name, System.Reflection.MethodBase.GetCurrentMethod().Name, ex, string.Empty, clsConstantsEnums.EnumCriticality.HIGH, clsConstantsEnums.EnumRespOutputColor.MAGENTA, string.Empty, clsConstantsEnums.EnumRequestType.NA);
            }
        }

        /// <summary>
        /// Same steps as cboExch_SelectedIndexChanged, run for a new product.
        /// </summary>
        private void cboProduct_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                btngo.Enabled = true;
                ClearSpread();
                PopulateShareCombo();
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.APPLICATIONLOG, this.Name, System.Reflection.MethodBase.GetCurrentMethod().Name, ex, string.Empty, clsConstantsEnums.EnumCriticality.HIGH, clsConstantsEnums.EnumRespOutputColor.MAGENTA, string.Empty, clsConstantsEnums.EnumRequestType.NA);
            }
        }

        /// <summary>
        /// A new settlement type only clears the grids and re-enables Go; it does not rebuild the
        /// list it came from. PopulateShareCombo's own SelectedIndex assignments also land here.
        /// </summary>
        private void cboSettlementType_SelectedIndexChanged(System.Object sender, System.EventArgs e)
        {
            btngo.Enabled = true;
            ClearSpread();
        }

        #endregion

        #region "Control Events"

        /// <summary>
        /// These Event is raised when button btngo is clicked for getData
        /// </summary>
        /// <remarks>
        ///  1. Disable the selection controls and clear the spreads
        ///  2. Send the request to the server
        /// </remarks>
        private void btngo_Click(object sender, System.EventArgs e)
        {
            try
            {
                // Go, exchange, product and segment are locked while a request is out. The
                // response handler unlocks them on error replies 1, 5 and 10, or after any packet
                // with error id 0.
                btngo.Enabled = false;
                cboExch.Enabled = false;
                cboProduct.Enabled = false;
                cboSegment.Enabled = false;
                // The grids are cleared and the summary view shown before sending, so that a reply
                // fills an empty summary grid.
                ClearSpread();
                grpShareProjection.Visible = true;
                grpDetails.Visible = false;
                btnBack.Visible = false;
                pr_getData();
            }
            //Error Trap for GO button
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.APPLICATIONLOG, this.Name, System.Reflection.MethodBase.GetCurrentMethod().Name, ex, string.Empty, clsConstantsEnums.EnumCriticality.HIGH, clsConstantsEnums.EnumRespOutputColor.MAGENTA, string.Empty, clsConstantsEnums.EnumRequestType.NA);
            }
        }


      

        /// <summary>
        /// These Event is raised when button btnBack is clicked
        /// </summary>
        /// <remarks>
        /// 1.Hide the details and show the share projection spread again
        /// </remarks>		
        private void btnBack_Click(object sender, EventArgs e)
        {

            try
            {
                // Reverses pr_Detail_fill: it goes back to the summary grid and unlocks the
                // selection controls and Go. The summary rows are kept, so another row can be
                // double-clicked without sending a new request.
                grpDetails.Visible = false;
                btnBack.Visible = false;
                grpShareProjection.Visible = true;
                cboExch.Enabled = true;
                cboProduct.Enabled = true;
                cboSegment.Enabled = true;
                btngo.Enabled = true;

                fpShareProjection.Enabled = true;
                fpShareProjection.Focus();
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.APPLICATIONLOG, this.Name, System.Reflection.MethodBase.GetCurrentMethod().Name, ex, string.Empty, clsConstantsEnums.EnumCriticality.HIGH, clsConstantsEnums.EnumRespOutputColor.MAGENTA, string.Empty, clsConstantsEnums.EnumRequestType.NA);
            }

        }

        /// <summary>
        /// These Event is raised when button btnclose is clicked
        /// </summary>
        /// <remarks>
        ///  1 .Unsubscribe the socket event and close the Form
        /// </remarks>
        private void btnclose_Click(object sender, System.EventArgs e)
        {
            try
            {
                // Removing delegates built from the same methods on this instance undoes the
                // subscriptions made in Load.
                mobjSocketLayer.TC_INT_SHARE_PROJECTION_RESP_Received -= new clsSocketLayer.DataReceivedEventHandler(mobjSocketLayer_TC_INT_SHARE_PROJECTION_RESP_Received);
                mobjSocketLayer.TC_INT_SHARE_PROJECTION_DETAIL_RESP_Received -= new clsSocketLayer.DataReceivedEventHandler(mobjSocketLayer_TC_INT_SHARE_PROJECTION_DETAIL_RESP_Received);
                // Closes the form through the main window's reference to it, then clears that
                // reference.
                clsMain.gobjFrmMdi.gobjfrmShareProjection.Close();
                clsMain.gobjFrmMdi.gobjfrmShareProjection = null;
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.APPLICATIONLOG, this.Name, System.Reflection.MethodBase.GetCurrentMethod().Name, ex, string.Empty, clsConstantsEnums.EnumCriticality.HIGH, clsConstantsEnums.EnumRespOutputColor.MAGENTA, string.Empty, clsConstantsEnums.EnumRequestType.NA);
            }
        }

        private void fpShareProjection_CellDoubleClick(object sender, FarPoint.Win.Spread.CellClickEventArgs e)
        {
            // Acts only when the sheet has no data source, because Pr_FillSpread fills the rows
            // cell by cell.
            if (fpShareProjection.Sheets[0].DataSource == null)
            {
                int row = fpShareProjection_Sheet1.ActiveRowIndex;
                int col = fpShareProjection_Sheet1.ActiveColumnIndex;
                // Blank cells do nothing, such as those in the padding rows that Pr_FillSpread and
                // ClearSpread leave. The check uses the active cell, so a double-click on an empty
                // cell of a filled row is also ignored.
                if (Convert.ToString(fpShareProjection_Sheet1.Cells[row, col].Value) != "")
                {
                    // The details grid is reset to its single row before pr_Detail_fill writes
                    // into row 0.
                    fpSPDetails_Sheet1.Rows.Clear();
                    fpSPDetails_Sheet1.RowCount = 1;
                    pr_Detail_fill(row);
                }
            }
        }

        private void frmShareProjection_FormClosed(System.Object sender, System.EventArgs e)
        {
            try
            {
                // Clears the main window's reference to this form, and logs any failure.
                clsMain.gobjFrmMdi.gobjfrmShareProjection = null;
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.APPLICATIONLOG, "frmShareProjection", "frmCashProjection_FormClosed", ex, string.Empty, clsConstantsEnums.EnumCriticality.HIGH, clsConstantsEnums.EnumRespOutputColor.MAGENTA, string.Empty, clsConstantsEnums.EnumRequestType.NA);
            }
        }
        #endregion

        #region "UserDefined Functions"


        /// <summary>
        /// This function is used to clear the Spread
        /// </summary>
        public void ClearSpread()
        {
            try
            {
                // Leaves 5 empty summary rows and 1 empty details row, which are the sizes the
                // designer gives the sheets. It also switches the form back from the details view.
                fpShareProjection_Sheet1.Rows.Clear();
                fpSPDetails_Sheet1.Rows.Clear();
                fpShareProjection_Sheet1.RowCount = 5;
                fpSPDetails_Sheet1.RowCount = 1;

                grpDetails.Visible = false;
                btnBack.Visible = false;

            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.APPLICATIONLOG, "frmCashProjection", System.Reflection.MethodBase.GetCurrentMethod().Name, ex, string.Empty, clsConstantsEnums.EnumCriticality.HIGH, clsConstantsEnums.EnumRespOutputColor.MAGENTA, string.Empty, clsConstantsEnums.EnumRequestType.NA);
            }
        }

        /// <summary>
        /// This function is used to Populate the Settlement Combo
        /// </summary>
        public void PopulateShareCombo()
        {
            try
            {
                // ALL and NSE both query with NSE. Any other text queries with BSE, including the
                // empty text seen before cboExch has items.
                string strExchange = "";
                if (cboExch.Text == "ALL")
                    strExchange = "NSE";
                else if (cboExch.Text == "NSE")
                    strExchange = "NSE";
                else
                    strExchange = "BSE";

                // Only sell-side rows are read from the settlement table.
                string strBuySell = "S";
                string strPro = "";
                string strSegment = "";
                string strSQL = "";

                #region "Apply paramater according to Segment,Exchange and Market Product"
                if (cboSegment.Text == "EQUITY")
                    strSegment = "E";
                else
                    strSegment = "D";

                // Maps the product text to its code. If the text is not a key, TryGetValue sets
                // strPro to null, and the concatenation below turns that into an empty PRODUCT
                // value.
                clsConstantsEnums.ProductValues.TryGetValue(cboProduct.Text, out strPro);
                #endregion

                // The query is built from the values chosen above. For example, NSE, EQUITY and
                // CASH give EXCHANGE='NSE', BUYSELL='S', SEGMENT='E' and PRODUCT set to the code
                // found for CASH.
                strSQL = "select  CLIENT_SETTLEMENT_TYPE from NRI_SETTLEMENT_DETAILS WHERE EXCHANGE='" + strExchange + "' AND BUYSELL ='" + strBuySell + "' AND SEGMENT='" + strSegment + "' AND PRODUCT='" + strPro + "'";
                DataTable dtblSettlementType = clsBALCommon.gobjclsFunction.ExecuteReader(strSQL);


                // For NR clients with matching rows, the list is replaced by the returned types
                // and the first one is picked. Otherwise a 0 entry is added, index 0 is selected
                // and the combo is disabled.
                cboSettlementType.Enabled = true;
                if (clsVariables.gstrOWSClientType == "NR")
                {

                    if (dtblSettlementType.Rows.Count != 0)
                    {
                        cboSettlementType.Items.Clear();
                        for (int i = 0; i < dtblSettlementType.Rows.Count; i++)
                        {
                            cboSettlementType.Items.Add(dtblSettlementType.Rows[i]["CLIENT_SETTLEMENT_TYPE"]);
                        }
                        // Selecting index 0 raises cboSettlementType_SelectedIndexChanged, which
                        // clears the grids again.
                        cboSettlementType.SelectedIndex = 0;
                    }
                    else
                    {
                        cboSettlementType.Items.Add("0");
                        cboSettlementType.SelectedIndex = 0;
                        cboSettlementType.Enabled = false;
                    }

                }
                else
                {
                    cboSettlementType.Items.Add("0");
                    cboSettlementType.SelectedIndex = 0;
                    cboSettlementType.Enabled = false;
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.APPLICATIONLOG, "frmCashProjection", "PopulateCashSettlementCmbo", ex, string.Empty, clsConstantsEnums.EnumCriticality.HIGH, clsConstantsEnums.EnumRespOutputColor.MAGENTA, string.Empty, clsConstantsEnums.EnumRequestType.NA);
            }

        }

        /// <summary>
        /// This function is used to send data to the Server to get the Share Projection Details
        /// </summary>
        /// <remarks>
        /// 1.Send the Data To Server
        /// </remarks>
        
        public void pr_getData()
        {
            // The request is rebuilt from a zeroed byte array of the structure's marshalled size.
            // Fields not assigned below keep whatever StructureFactory builds from those zero
            // bytes.
            INT_SHARE_PROJECTION_REQ objIntReq = new INT_SHARE_PROJECTION_REQ();
            try
            {
                // Clearing here starts a fresh list for the D and T packets of this request's
                // reply, which the response handler appends to.
                mlstShareProjResp.Clear();
                objIntReq = StructureFactory<INT_SHARE_PROJECTION_REQ>.GetStructure(new byte[Marshal.SizeOf(objIntReq)]);
                // The settlement type text, either a table value for NR clients or 0, is mapped to
                // a number that is later stored in NRISettlementType.
                int iSettlementMappedValue = clsBALCommon.gobjclsFunction.GetSettlementType(cboSettlementType.Text);

                // A logged-in client sends its own id; otherwise the typed id is trimmed and sent.
                // PadRight(12) fills a short id with spaces, while a longer id stays longer and is
                // not cut.
                objIntReq.ClientId = (string.IsNullOrEmpty(clsVariables.gstrClientId) ? txtClientId.Text.Trim() : clsVariables.gstrClientId).PadRight(12).ToCharArray();
               
                // ALL sends % instead of a single exchange name. Any other exchange name is padded
                // to 6 characters.
                if (cboExch.Text == "ALL")
                    objIntReq.ExchangeId = "%".PadRight(6).ToCharArray();
                else
                    objIntReq.ExchangeId = (cboExch.Text.PadRight(6)).ToCharArray() ;

                objIntReq.SecurityId = "%".PadRight(12).ToCharArray();

                // The header's exchange and segment come from the first privilege flag that is
                // set, checked in this order: gblnNSE, gblnNSEDrv, gblnBSE, gblnBSEDrv,
                // gblnBSECdx, gblnNSECdx. They do not follow cboExch, so a user with NSE and BSE
                // cash who picks BSE still sends NSE with segment E. With no flag set, these two
                // header fields are not assigned.
                if (clsVariables.gblnNSE)
                {
                    objIntReq.IntReqHeader.ExcgId = "NSE".PadRight(6).ToCharArray();
                    objIntReq.IntReqHeader.Segment = "E".PadRight(1).ToCharArray();
                }
                else if (clsVariables.gblnNSEDrv)
                {
                    objIntReq.IntReqHeader.ExcgId = "NSE".PadRight(6).ToCharArray();
                    objIntReq.IntReqHeader.Segment = "D".PadRight(1).ToCharArray();
                }
                    
                else if (clsVariables.gblnBSE)
                {
                    objIntReq.IntReqHeader.ExcgId = "BSE".PadRight(6).ToCharArray();
                    objIntReq.IntReqHeader.Segment = "E".PadRight(1).ToCharArray();
                }
                
                else if (clsVariables.gblnBSEDrv)
                {
                    objIntReq.IntReqHeader.ExcgId = "BSE".PadRight(6).ToCharArray();
                    objIntReq.IntReqHeader.Segment = "D".PadRight(1).ToCharArray();
                }
                else if (clsVariables.gblnBSECdx)
                {
                    objIntReq.IntReqHeader.ExcgId = "BSE".PadRight(6).ToCharArray();
                    objIntReq.IntReqHeader.Segment = "F".PadRight(1).ToCharArray();
                }
                else if (clsVariables.gblnNSECdx)
                {
                    objIntReq.IntReqHeader.ExcgId = "NSE".PadRight(6).ToCharArray();
                    objIntReq.IntReqHeader.Segment = "F".PadRight(1).ToCharArray();
                }
               

                //Header
                objIntReq.IntReqHeader.InternalTransCode = Convert.ToInt16(clsConstantsEnums.EnumInternalTranscode.TC_INT_SHARE_PROJECTION_REQ);
                // MsgLength is the marshalled size of the whole request, header included, as a
                // 16-bit value.
                objIntReq.IntReqHeader.MsgLength = Convert.ToInt16(Marshal.SizeOf(objIntReq));
                objIntReq.IntReqHeader.UserIdOrLogPktId = Convert.ToInt32(clsBALCommon.gobjclsVariable.LoginID);
                objIntReq.IntReqHeader.UserTypeOrLogInfoType = Convert.ToString(clsBALCommon.gobjclsLogin.UserType).PadRight(1).ToCharArray();
                objIntReq.NRISettlementType = Convert.ToInt16(iSettlementMappedValue);

                // Twiddle runs after every field is set and before RawSerialize, so the bytes sent
                // carry its result. A field set after this point would miss it.
                objIntReq.Twiddle();
                byte[] arrbytSendData = clsBALCommon.RawSerialize(objIntReq);
                // The reply arrives later on mobjSocketLayer's events, not as a return value from
                // this call.
                clsMain.gobjFrmMdi.SendDataToOrs(arrbytSendData);
            }
            //Error Trap for  Get_data method
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.APPLICATIONLOG, this.Name, System.Reflection.MethodBase.GetCurrentMethod().Name, ex, string.Empty, clsConstantsEnums.EnumCriticality.HIGH, clsConstantsEnums.EnumRespOutputColor.MAGENTA, string.Empty, clsConstantsEnums.EnumRequestType.NA);
            }
        }



        /// <summary>
        /// A delegate with the handlers' signature, used to call them again on the UI thread.
        /// </summary>
        private delegate void DelegateCrosThreading(byte[] data);

        /// <summary>
        /// Show the Data which is received from Server
        /// Show if Error in validating User
        /// </summary>
        private void mobjSocketLayer_TC_INT_SHARE_PROJECTION_RESP_Received(byte[] data)
        {
            try
            {
                // Socket data may arrive on another thread. Invoke runs this handler again on the
                // UI thread and waits until it finishes, and the return stops the off-thread call
                // from running the body as well.
                if (this.InvokeRequired)
                {
                    this.Invoke(new DelegateCrosThreading(mobjSocketLayer_TC_INT_SHARE_PROJECTION_RESP_Received), new object[] { data });
                    return;
                }
                INT_SHARE_PROJECTION_RESP objIntResp = new INT_SHARE_PROJECTION_RESP();

                // The bytes are converted to the response structure, and Twiddle is applied before
                // any field is read.
                objIntResp = (INT_SHARE_PROJECTION_RESP)clsBALCommon.ConvertByteTOStructure(data, objIntResp.GetType());
                objIntResp.Twiddle();

                lblErrorMessage.Text = "";
                // TotalRecords is reset to 1 on every packet, and Go is re-enabled for any reply.
                TotalRecords = 1;
                btngo.Enabled = true;

                // Error ids 1, 5 and 10 each show their own message and unlock exchange, product
                // and segment, plus the settlement combo for NR clients, then stop. Any other
                // non-zero id only clears the message and enables Go, leaving the combos locked.
                if (objIntResp.IntRespHeader.ErrorId == 1)
                {
                    lblErrorMessage.Text = "Some problem with the database, Contact the system administrator";
                    cboExch.Enabled = true;
                    cboProduct.Enabled = true;
                    cboSegment.Enabled = true;
                    if (clsVariables.gstrOWSClientType == "NR")
                    {
                        cboSettlementType.Enabled = true;
                    }
                    return;
                }
                if (objIntResp.IntRespHeader.ErrorId == 5)
                {
                    lblErrorMessage.Text = "No record found";
                    cboExch.Enabled = true;
                    cboProduct.Enabled = true;
                    cboSegment.Enabled = true;
                    if (clsVariables.gstrOWSClientType == "NR")
                    {
                        cboSettlementType.Enabled = true;
                    }
                    return;
                }
                if (objIntResp.IntRespHeader.ErrorId == 10)
                {
                    lblErrorMessage.Text = "Batch processes are running. Please try later";
                    cboExch.Enabled = true;
                    cboProduct.Enabled = true;
                    cboSegment.Enabled = true;
                    if (clsVariables.gstrOWSClientType == "NR")
                    {
                        cboSettlementType.Enabled = true;
                    }
                    return;
                }

                // On success, D and T packets add their records to the list, and only a T packet
                // fills the grid.
                if (objIntResp.IntRespHeader.ErrorId == 0)
                {
                    btngo.Enabled = true;//enable the send button

                    if (clsBALCommon.gobjclsFunction.getString(objIntResp.MsgType) == "D" 
                        || clsBALCommon.gobjclsFunction.getString(objIntResp.MsgType) == "T")
                    {
                        // With No_of_Records 3, TotalRecords becomes 1 + 3 = 4. Three entries are
                        // copied below and added to those of earlier packets.
                        TotalRecords = TotalRecords + objIntResp.No_of_Records;

                        // The list is cleared when a request is sent, so when a T packet arrives
                        // it holds the records of every packet of that response.
                        mlstShareProjResp.Capacity = mlstShareProjResp.Count + objIntResp.No_of_Records;
                        // Shareprojection must hold at least No_of_Records entries. A shorter array
                        // throws here, the catch below logs it, and the grid is left unfilled.
                        for (int iCount = 0; iCount < objIntResp.No_of_Records; iCount++)
                        {
                            mlstShareProjResp.Add(objIntResp.Shareprojection[iCount]);
                        }
                    }
                    // Only a T packet fills the grid. A D packet just adds to mlstShareProjResp.
                    if (clsBALCommon.gobjclsFunction.getString(objIntResp.MsgType) == "T")
                    {
                        // Passes Count + 1 because Pr_FillSpread loops to index - 1. With 7
                        // records it gets 8, sizes the sheet to 12 rows and fills rows 0 to 6,
                        // which leaves 5 blank rows.
                        Pr_FillSpread(mlstShareProjResp.Count + 1);
                    }
                    // The combos are unlocked after every success packet, D included, even before
                    // a T packet fills the grid.
                    cboExch.Enabled = true;
                    cboProduct.Enabled = true;
                    cboSegment.Enabled = true;
                }
            }
            //Error Trap for totalrecords
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.APPLICATIONLOG, this.Name, System.Reflection.MethodBase.GetCurrentMethod().Name, ex, string.Empty, clsConstantsEnums.EnumCriticality.HIGH, clsConstantsEnums.EnumRespOutputColor.MAGENTA, string.Empty, clsConstantsEnums.EnumRequestType.NA);
            }
        }

        /// <summary>
        /// Handler for the share projection detail response
        /// </summary>

        private void mobjSocketLayer_TC_INT_SHARE_PROJECTION_DETAIL_RESP_Received(byte[] data)
        {

            try
            {
                if (this.InvokeRequired)
                {
                    // Runs this handler again on the UI thread when it is called from another
                    // thread.
                    this.Invoke(new DelegateCrosThreading(mobjSocketLayer_TC_INT_SHARE_PROJECTION_DETAIL_RESP_Received), new object[] { data });
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.APPLICATIONLOG, this.Name, "mobjSocketLayer_TC_INT_SHARE_PROJECTION_RESP_Received", ex, string.Empty, clsConstantsEnums.EnumCriticality.HIGH, clsConstantsEnums.EnumRespOutputColor.MAGENTA, string.Empty, clsConstantsEnums.EnumRequestType.NA);
            }
        }
        /// <summary>
        /// This function is used to Fill the Spread
        /// </summary>
        public void Pr_FillSpread(int index)
        {
            try
            {
                int j = 0;
                // index is the record count plus 1, so the sheet gets the records plus 5 empty
                // rows, the same 5 blank rows ClearSpread leaves.
                fpShareProjection_Sheet1.RowCount = index + 4;
                for (int i = 0; i < index - 1; i++)
                {
                    fpShareProjection_Sheet1.Cells[i, fpShareProjection_Sheet1.Columns["UpperSettlement"].Index].Text = clsBALCommon.gobjclsFunction.getString(mlstShareProjResp[i].Settlement_No);
                    fpShareProjection_Sheet1.Cells[i, fpShareProjection_Sheet1.Columns["UpperSettlementType"].Index].Text = clsBALCommon.gobjclsFunction.getString(mlstShareProjResp[i].SettlementType);

                    fpShareProjection_Sheet1.Cells[i, fpShareProjection_Sheet1.Columns["UpperDuedate"].Index].Text = clsBALCommon.gobjclsFunction.getString(mlstShareProjResp[i].DueDate);
                    fpShareProjection_Sheet1.Cells[i, fpShareProjection_Sheet1.Columns["UpperExchange"].Index].Text = clsBALCommon.gobjclsFunction.getString(mlstShareProjResp[i].exchange);

                    // Product is written as CASH on every row and is not read from the record.
                    fpShareProjection_Sheet1.Cells[i, fpShareProjection_Sheet1.Columns["UpperProduct"].Index].Text = "CASH";
                    fpShareProjection_Sheet1.Cells[i, fpShareProjection_Sheet1.Columns["UpperScripCode"].Index].Text = clsBALCommon.gobjclsFunction.getString(mlstShareProjResp[i].Security_Id);

                    fpShareProjection_Sheet1.Cells[i, fpShareProjection_Sheet1.Columns["UpperQty"].Index].Text = mlstShareProjResp[i].Net_Qty.ToString();
                    fpShareProjection_Sheet1.Cells[i, fpShareProjection_Sheet1.Columns["UpperISQty"].Index].Text = mlstShareProjResp[i].IS_Qty.ToString();
                    fpShareProjection_Sheet1.Cells[i, fpShareProjection_Sheet1.Columns["UpperISQty"].Index].Text = mlstShareProjResp[i].IS_Qty.ToString();
                    // Only the part of Transaction before the first comma is shown. A value with
                    // no comma is shown whole, and an empty value gives an empty cell.
                    string[] strSplit = clsBALCommon.gobjclsFunction.getString(mlstShareProjResp[i].Transaction).Split(',');
                    fpShareProjection_Sheet1.Cells[i, fpShareProjection_Sheet1.Columns["UpperTrans"].Index].Text = strSplit[0];
                    fpShareProjection_Sheet1.Cells[i, fpShareProjection_Sheet1.Columns["UpperBuyQty"].Index].Text = mlstShareProjResp[i].Buy_Qty.ToString();
                    fpShareProjection_Sheet1.Cells[i, fpShareProjection_Sheet1.Columns["UpperSellQty"].Index].Text = mlstShareProjResp[i].Sell_Qty.ToString();

                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.APPLICATIONLOG, this.Name, System.Reflection.MethodBase.GetCurrentMethod().Name, ex, string.Empty, clsConstantsEnums.EnumCriticality.HIGH, clsConstantsEnums.EnumRespOutputColor.MAGENTA, string.Empty, clsConstantsEnums.EnumRequestType.NA);
            }
        }

        public void pr_Detail_fill(int row)
        {
            try
            {
                // Locks exchange, product, segment and Go while the details view is open;
                // btnBack_Click unlocks them.
                cboExch.Enabled = false;
                cboProduct.Enabled = false;
                cboSegment.Enabled = false;
                btngo.Enabled = false;
                btnBack.Enabled = true;
                string strScripCode, strSettlement, strSettType, strExch, strBuy, strSell, strIS, strQty, strTrans;
                // Every value is read from the clicked summary row's cells, not from
                // mlstShareProjResp. The details therefore show what Pr_FillSpread wrote, such as
                // only the transaction text before the comma.
                strScripCode = Convert.ToString(fpShareProjection_Sheet1.Cells[row, fpShareProjection_Sheet1.Columns["UpperScripCode"].Index].Value);
                strSettlement = Convert.ToString(fpShareProjection_Sheet1.Cells[row, fpShareProjection_Sheet1.Columns["UpperSettlement"].Index].Value);
                strSettType = Convert.ToString(fpShareProjection_Sheet1.Cells[row, fpShareProjection_Sheet1.Columns["UpperSettlementType"].Index].Value);
                strExch = Convert.ToString(fpShareProjection_Sheet1.Cells[row, fpShareProjection_Sheet1.Columns["UpperExchange"].Index].Value);
                strBuy = Convert.ToString(fpShareProjection_Sheet1.Cells[row, fpShareProjection_Sheet1.Columns["UpperBuyQty"].Index].Value);
                strSell = Convert.ToString(fpShareProjection_Sheet1.Cells[row, fpShareProjection_Sheet1.Columns["UpperSellQty"].Index].Value);
                strIS = Convert.ToString(fpShareProjection_Sheet1.Cells[row, fpShareProjection_Sheet1.Columns["UpperISQty"].Index].Value);
                strQty = Convert.ToString(fpShareProjection_Sheet1.Cells[row, fpShareProjection_Sheet1.Columns["UpperQty"].Index].Value);
                strTrans = Convert.ToString(fpShareProjection_Sheet1.Cells[row, fpShareProjection_Sheet1.Columns["UpperTrans"].Index].Value);

                // The three labels sit above the details grid inside the Details group.
                lblsettno.Text = "Settlement No: " + strSettlement;
                lblsettype.Text = "Settlement Type: " + strSettType;
                lblexch.Text = "Exchange: " + strExch;

                // Swaps the summary group for the details group; the two groups sit at nearly the
                // same place on the form.
                grpShareProjection.Visible = false;
                grpDetails.Visible = true;
                btnBack.Visible = true;
                // Row 0 is the details grid's only row, set by the double-click handler before
                // this call.
                fpSPDetails_Sheet1.Cells[0, fpSPDetails_Sheet1.Columns["LowerScrip"].Index].Text = strScripCode;
                fpSPDetails_Sheet1.Cells[0, fpSPDetails_Sheet1.Columns["LowerBuyQty"].Index].Text = strBuy;
                fpSPDetails_Sheet1.Cells[0, fpSPDetails_Sheet1.Columns["LowerSellQty"].Index].Text = strSell;
                fpSPDetails_Sheet1.Cells[0, fpSPDetails_Sheet1.Columns["LowerISSold"].Index].Text = strIS;
                fpSPDetails_Sheet1.Cells[0, fpSPDetails_Sheet1.Columns["LowerNetQty"].Index].Text = strQty;
                fpSPDetails_Sheet1.Cells[0, fpSPDetails_Sheet1.Columns["LowerTrans"].Index].Text = strTrans;
            }
            //Error Trap for fpShareProjection_CellClick
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.APPLICATIONLOG, this.Name, System.Reflection.MethodBase.GetCurrentMethod().Name, ex, string.Empty, clsConstantsEnums.EnumCriticality.HIGH, clsConstantsEnums.EnumRespOutputColor.MAGENTA, string.Empty, clsConstantsEnums.EnumRequestType.NA);
            }

        }

        private void txtClientId_KeyUp(object sender, KeyEventArgs e)
        {
            // The Down arrow, like a double-click, opens the client list.
            if (e.KeyCode == Keys.Down)
                ShowClientList();
        }

        private void txtClientId_DoubleClick(object sender, EventArgs e)
        {
            ShowClientList();
        }

        // The main window's one client list, opened for this form; SetClient takes the client picked.
        private void ShowClientList()
        {
            // The list window is shared through the main window. It is created and owned by the
            // main window only if none exists yet, then pointed at this form and preloaded with
            // the typed id.
            try
            {
                if (clsMain.gobjFrmMdi.gobjfrmClientList == null)
                {
                    clsMain.gobjFrmMdi.gobjfrmClientList = new frmClientList();
                    clsMain.gobjFrmMdi.gobjfrmClientList.Owner = clsMain.gobjFrmMdi;
                }
                clsMain.gobjFrmMdi.gobjfrmClientList.enumForm = clsConstantsEnums.EnumForms.frmShareProjection;
                clsMain.gobjFrmMdi.gobjfrmClientList.ClientId = txtClientId.Text.Trim();
                // SetClient is called back when a client is chosen. It checks the form value it
                // receives, because the same list window serves other forms.
                clsMain.gobjFrmMdi.gobjfrmClientList.SetClientSent += new frmClientList.SetClient(SetClient);
                clsMain.gobjFrmMdi.gobjfrmClientList.Show();
                clsMain.gobjFrmMdi.gobjfrmClientList.Activate();
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.APPLICATIONLOG, this.Name, "ShowClientList", ex, string.Empty, clsConstantsEnums.EnumCriticality.HIGH, clsConstantsEnums.EnumRespOutputColor.MAGENTA, string.Empty, clsConstantsEnums.EnumRequestType.NA);
            }
        }

        private void SetClient(clsConstantsEnums.EnumForms penumForm)
        {
            // Acts only on a pick meant for this form while the list still exists. It copies the
            // id, closes the list and clears the shared reference, so the next ShowClientList
            // creates a new window.
            if (penumForm == clsConstantsEnums.EnumForms.frmShareProjection && clsMain.gobjFrmMdi.gobjfrmClientList != null)
            {
                txtClientId.Text = clsMain.gobjFrmMdi.gobjfrmClientList.ClientId;
                clsMain.gobjFrmMdi.gobjfrmClientList.Close();
                clsMain.gobjFrmMdi.gobjfrmClientList = null;
            }
        }

        private void fpShareProjection_MouseHover(System.Object sender, System.EventArgs e)
        {
            // On hover, the summary grid gets a hint that a double-click opens the details.
            ToolTip tip = new ToolTip();
            tip.SetToolTip(fpShareProjection, "double click to view Details");
        }

        /// <summary>
        /// Unsubscribe the socket layer event on formClosed 
        /// </summary>
        private void frmShareProjection_FormClosed(object sender, FormClosedEventArgs e)
        {
            try
            {
                // Removes the two socket subscriptions made in Load and clears the main window's
                // reference, so no response handler runs for a closed form.
                mobjSocketLayer.TC_INT_SHARE_PROJECTION_RESP_Received -= new clsSocketLayer.DataReceivedEventHandler(mobjSocketLayer_TC_INT_SHARE_PROJECTION_RESP_Received);
                mobjSocketLayer.TC_INT_SHARE_PROJECTION_DETAIL_RESP_Received -= new clsSocketLayer.DataReceivedEventHandler(mobjSocketLayer_TC_INT_SHARE_PROJECTION_DETAIL_RESP_Received);
                clsMain.gobjFrmMdi.gobjfrmShareProjection = null;
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.APPLICATIONLOG, this.Name, "pr_Detail_fill", ex, string.Empty, clsConstantsEnums.EnumCriticality.HIGH, clsConstantsEnums.EnumRespOutputColor.MAGENTA, string.Empty, clsConstantsEnums.EnumRequestType.NA);
            }
        }
        #endregion
    }
}
