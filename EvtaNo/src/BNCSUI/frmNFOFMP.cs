/*
 * Lists the open new fund offers and fixed-maturity plans and lets the user act on the selected
 * row. The parameterised constructor builds an 11-column DataTable. PopulateNFOFMPList, called
 * from outside, runs one SQL query, drops offers whose closing time has passed and those the
 * user's privileges exclude, then writes each kept row to both the grid and that table. The two
 * search boxes filter that table through a shared DataView and rebind the grid to the result.
 * Purchase, View Scheme Details and Cancel read the hidden ID columns of the active row and open
 * or close other forms held by the main MDI window.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using FarPoint.Win;
using FarPoint.Win.Spread.CellType;
using RaldeVia.MiraVex;
using System.Security.Permissions;

namespace EvtaNo.BNCSUI
{
    public partial class frmNFOFMP : System.Windows.Forms.Form
    {
        /// <summary>
        /// Held only so it can be passed on to the distribution order entry form that Purchase
        /// opens.
        /// </summary>
        clsSocketLayer mobjSocketLayer = null;
        /// <summary>
        /// The default view of dtRecords. It is set only after PopulateNFOFMPList keeps at least
        /// one row, and the search handlers use it to filter.
        /// </summary>
        private DataView _view;
        /// <summary>
        /// Holds a copy of every row shown after loading. Its column order matches grid columns 0
        /// to 10, so binding a filtered copy back to the grid keeps the column indexes that the
        /// button handlers read.
        /// </summary>
        private DataTable dtRecords;

        /// <summary>
        /// Overridden so that window creation adds an extended style to the form.
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                // Demands unmanaged-code permission before base.CreateParams is read. If callers
                // lack it, a SecurityException is thrown here.
                new SecurityPermission(SecurityPermissionFlag.UnmanagedCode).Demand();
                CreateParams createParams = base.CreateParams;
                // With composited painting, Windows draws the form and its child controls
                // off-screen in one pass. This cuts flicker while the grid is cleared and refilled
                // on each keystroke.
                createParams.ExStyle |= 0x02000000; // WS_EX_COMPOSITED
                return createParams;
            }
        }

        /// <summary>
        /// Sets up only the designer controls. dtRecords and the socket layer stay null, so the
        /// search handlers do nothing until data exists.
        /// </summary>
        public frmNFOFMP()
        {
            InitializeComponent();
            // For two organisation codes the scheme details button is hidden, so that path cannot
            // be reached from this form.
            if ((RaldeVia.MiraVex.clsVariables.gstrOrganisation == "AXIS") || (RaldeVia.MiraVex.clsVariables.gstrOrganisation == "FENSANOR"))
            {
                btnViewSchemeDetails.Visible = false;
            }
        }

        /// <summary>
        /// The constructor used when the form will be filled. It keeps the socket layer for order
        /// entry and builds the empty record table.
        /// </summary>
        public frmNFOFMP(clsSocketLayer mobjSocketLayer)
        {
            InitializeComponent();
            if ((RaldeVia.MiraVex.clsVariables.gstrOrganisation == "AXIS") || (RaldeVia.MiraVex.clsVariables.gstrOrganisation == "FENSANOR"))
            {
                btnViewSchemeDetails.Visible = false;
            }
            this.mobjSocketLayer = mobjSocketLayer;
            // Built once per form instance. PopulateNFOFMPList clears its rows before refilling,
            // so calling it again does not duplicate entries.
            dtRecords = new DataTable();
            dtRecords.Columns.Clear();
            // Order matters: index 0 Source, 1 Exchange, 2 AMC name, 3 scheme name, through 9
            // scheme ID and 10 AMC ID. It must match InitializeSpreadSetting and the cell reads in
            // the button handlers.
            dtRecords.Columns.Add("Source", typeof(System.String));
            dtRecords.Columns.Add("Exchange", typeof(System.String));
            dtRecords.Columns.Add("AMC_NAME", typeof(System.String));
            dtRecords.Columns.Add("MSM_SCHEME_DESC", typeof(System.String));
            dtRecords.Columns.Add("MSM_SCH_CAT", typeof(System.String));
            dtRecords.Columns.Add("MSM_NFO_FROM_DATE", typeof(System.String));
            dtRecords.Columns.Add("MSM_NFO_TO_DATE", typeof(System.String));
            dtRecords.Columns.Add("MSM_NFO_TIME", typeof(System.String));
            dtRecords.Columns.Add("MSM_NFO_ALLOTMENT_DATE", typeof(System.String));
            dtRecords.Columns.Add("MSM_SCHEME_ID", typeof(System.String));
            dtRecords.Columns.Add("MSM_AMC_ID", typeof(System.String));
        }

        #region "Events"

        /// <summary>
        /// On Load of Screen set up the Scheme NFO List.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void frmNFOFMP_Load(object sender, EventArgs e)
        {
            try
            {
                // Registers the form in the shared dictionary keyed by Name and pushes it onto the
                // form stack only once. A second Load of a form with the same name does not add a
                // duplicate.
                if (!RaldeVia.MiraVex.clsVariables.dictMFForms.ContainsKey(this.Name))
                {
                    RaldeVia.MiraVex.clsVariables.dictMFForms.Add(this.Name, this);
                    RaldeVia.MiraVex.clsVariables.mfFormStack.Push(this);
                }
                Form baseForm = this;
                // Passed by ref because GetFormSettings takes a Form variable; a local copy of
                // this is used since this cannot be passed by ref.
                clsUICommon.GetFormSettings(ref baseForm, clsConstantsEnums.EnumFormWindowType.MF_FORMS);
                SettingsManager.SetFormPosition(this, clsConstantsEnums.EnumFormPosition.TOP_LEFT);
                // The title includes the time the form was loaded, so the list reads as a
                // snapshot.
                this.Text = "NFO/FMP List as on " + DateTime.Now.ToString();
                InitializeSpreadSetting();
                // Both boxes start empty, so the first keystroke builds a filter that matches all
                // rows in the unfilled box.
                txtSchemeName.Text = "";
                txtAmcName.Text = "";
                txtAmcName.Focus();
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.FRONTEND, this.Name, "frmNFOFMP_Load", ex, string.Empty, clsConstantsEnums.EnumCriticality.HIGH, clsConstantsEnums.EnumRespOutputColor.DEBUG, string.Empty, clsConstantsEnums.EnumRequestType.MF);
            }
        }

        public void InitializeSpreadSetting()
        {
            try
            {
                // ExtendedSelect combined with Single policy and Row unit lets exactly one whole
                // row be selected. The Purchase and Details buttons act on ActiveRowIndex.
                fpSprNFOFMPSheet.OperationMode = FarPoint.Win.Spread.OperationMode.ExtendedSelect;
                fpSprNFOFMPSheet.RowHeader.Columns.Default.Resizable = false;
                fpSprNFOFMPSheet.SelectionPolicy = FarPoint.Win.Spread.Model.SelectionPolicy.Single;
                fpSprNFOFMPSheet.SelectionUnit = FarPoint.Win.Spread.Model.SelectionUnit.Row;
                fpSprNFOFMPSheet.SetColumnLabel(0, 0, "Source");
                fpSprNFOFMPSheet.SetColumnLabel(0, 1, "Exchange");
                fpSprNFOFMPSheet.SetColumnLabel(0, 2, "AMC Name");
                fpSprNFOFMPSheet.SetColumnLabel(0, 3, "Scheme Name");
                fpSprNFOFMPSheet.SetColumnLabel(0, 4, "Fund Category");
                fpSprNFOFMPSheet.SetColumnLabel(0, 5, "Start Date");
                fpSprNFOFMPSheet.SetColumnLabel(0, 6, "End Date");
                fpSprNFOFMPSheet.SetColumnLabel(0, 7, "Cut-off Time");
                fpSprNFOFMPSheet.SetColumnLabel(0, 9, "Scheme Id");
                fpSprNFOFMPSheet.SetColumnLabel(0, 10, "Amc ID");
                // Labels are set by column index and need not run in order. Column 8 is set last
                // here but still sits between End Date and the hidden Scheme Id.
                fpSprNFOFMPSheet.SetColumnLabel(0, 8, "Allotment Date");

                // Widths are set only for visible columns 0 to 8. Columns 9 and 10 are hidden just
                // below.
                fpSprNFOFMPSheet.Columns[0].Width = 80;
                fpSprNFOFMPSheet.Columns[1].Width = 70;
                fpSprNFOFMPSheet.Columns[2].Width = 200;
                fpSprNFOFMPSheet.Columns[3].Width = 260;
                fpSprNFOFMPSheet.Columns[4].Width = 100;
                fpSprNFOFMPSheet.Columns[5].Width = 140;
                fpSprNFOFMPSheet.Columns[6].Width = 140;
                fpSprNFOFMPSheet.Columns[7].Width = 100;
                fpSprNFOFMPSheet.Columns[8].Width = 130;

                // Columns 9 and 10 keep the scheme and AMC IDs. They stay hidden but are still
                // read from the cells by Purchase and View Scheme Details.
                fpSprNFOFMPSheet.Columns[10].Visible = false;
                fpSprNFOFMPSheet.Columns[9].Visible = false;
                // Tab order puts the scheme search box first, then the grid, then the buttons. The
                // details and purchase buttons both get index 2.
                txtSchemeName.TabIndex = 0;
                fpSprNFOFMP.TabIndex = 1;
                this.btnViewSchemeDetails.TabIndex = 2;
                this.btnPurchase.TabIndex = 2;
                this.btnCancelNew.TabIndex = 3;
                // Stops users dragging columns, which would shift the fixed indexes the handlers
                // read.
                fpSprNFOFMP.AllowColumnMove = false;
                fpSprNFOFMP.AllowCellOverflow = false;
            }
            catch (Exception myex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.FRONTEND, this.Name, "InitializeSpreadSetting", myex, string.Empty, clsConstantsEnums.EnumCriticality.HIGH, clsConstantsEnums.EnumRespOutputColor.DEBUG, string.Empty, clsConstantsEnums.EnumRequestType.MF);
            }
        }

        /// <summary>
        /// On Closing of Screen .
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void frmNFOFMP_FormClosed(object sender, FormClosedEventArgs e)
        {
            try
            {
                // Clearing the shared flag and the MDI reference lets the next request create a
                // fresh list form instead of reusing this closed one.
                RaldeVia.MiraVex.clsVariables.isNFOFMPLoaded = false;
                clsMain.gobjFrmMdi.gobjfrmNFOFMPListMF = null;
                // Moves focus to market watch when it is open, otherwise to the system messages
                // window.
                if (clsMain.gobjFrmMdi.gobjfrmMKTWatch == null)
                    clsMain.gobjFrmMdi.gobjfrmSystemMessages.Focus();
                else
                    clsMain.gobjFrmMdi.gobjfrmMKTWatch.Focus();
                Form baseForm = null;
                // SetFocusInMFForms may return another open form to focus. A null result leaves
                // the focus set just above.
                baseForm = clsBALCommon.gobjclsFunction.SetFocusInMFForms(this);
                if (baseForm != null)
                    baseForm.Focus();
            }
            catch (Exception myex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.FRONTEND, this.Name, "frmNFOFMP_FormClosed", myex, string.Empty, clsConstantsEnums.EnumCriticality.HIGH, clsConstantsEnums.EnumRespOutputColor.DEBUG, string.Empty, clsConstantsEnums.EnumRequestType.MF);
            }
        }

        /// <summary>
        /// Populate data in the NFO/FMP list.
        /// </summary>
        /// <param name="NoOfSchemes"></param>
        public void PopulateNFOFMPList(out Int32 NoOfSchemes)
        {
            // One multiline, word-wrapping text cell type, capped at 120 characters, is shared by
            // the AMC and scheme name columns so long names wrap inside the cell.
            TextCellType txtCellType = new FarPoint.Win.Spread.CellType.TextCellType();
            txtCellType.Multiline = true;
            txtCellType.WordWrap = true;
            txtCellType.MaxLength = 120;

            fpSprNFOFMPSheet.Columns[2].CellType = txtCellType;
            fpSprNFOFMPSheet.Columns[3].CellType = txtCellType;

            // Stays 0 if the query returns nothing or an exception is raised before the count is
            // assigned.
            NoOfSchemes = 0;
            string StrSource = string.Empty;
            string StrExchangeId = string.Empty;
            int NoOfRows = 0;
            string StrAllotDate = string.Empty;
            string StrNFOtime = string.Empty;
            string StrSchemeName = string.Empty;

            try
            {
                // Three branches joined by UNION ALL each take NFO or FMP schemes for one channel:
                // NSE-allowed, BSE-allowed, or distribution-allowed. Each branch turns 'Y' to 'N'
                // in the other two flags, so a scheme open on all three channels appears as three
                // rows, each with a single 'Y'. The first two branches also require demat; the
                // third does not. "order by 3" sorts on the scheme description.
                string strQry = "SELECT M.MSM_AMC_ID, M.MSM_SCHEME_ID, M.MSM_SCHEME_DESC,A.AMC_NAME, M.MSM_SCH_CAT,M.MSM_SCH_SUB_CAT, " + "M.MSM_NFO_FROM_DATE, M.MSM_NFO_TO_DATE, M.MSM_NFO_TIME, M.MSM_NSE_ALLOWED as MSM_NSE_ALLOWED, " + "case M.MSM_BSE_ALLOWED when 'Y' then 'N' else M.MSM_BSE_ALLOWED end "
                    + " MSM_BSE_ALLOWED " + ",case M.MSM_DISP_ONL_DTB_ALLOW when 'Y' then 'N' else M.MSM_DISP_ONL_DTB_ALLOW end " + "MSM_DISP_ONL_DTB_ALLOW" + ", MSM_NFO_ETF_YN,MSM_NFO_ALLOTMENT_DATE FROM MF_SCHEME_MASTER M, AMC_MASTER A " + "WHERE M.MSM_AMC_ID = A.AMC_ID and (MSM_FMP_FLAG = 'Y' OR MSM_NFO_YN = 'Y')  and MSM_NSE_ALLOWED = 'Y' and MSM_DEMAT_YN = 'Y' " +
                    "Union All " +
                             "SELECT M.MSM_AMC_ID, M.MSM_SCHEME_ID, M.MSM_SCHEME_DESC, A.AMC_NAME, M.MSM_SCH_CAT, M.MSM_SCH_SUB_CAT," +
                             "M.MSM_NFO_FROM_DATE, M.MSM_NFO_TO_DATE, M.MSM_NFO_TIME, case M.MSM_NSE_ALLOWED when 'Y' then 'N' else M.MSM_NSE_ALLOWED end " +
                             "MSM_NSE_ALLOWED, M.MSM_BSE_ALLOWED as MSM_BSE_ALLOWED," +
                             "case M.MSM_DISP_ONL_DTB_ALLOW when 'Y' then 'N' else M.MSM_DISP_ONL_DTB_ALLOW end " +
                             "MSM_DISP_ONL_DTB_ALLOW" +
                             ", MSM_NFO_ETF_YN,MSM_NFO_ALLOTMENT_DATE " +
                             "FROM MF_SCHEME_MASTER M, AMC_MASTER A " +
                             "WHERE M.MSM_AMC_ID = A.AMC_ID and (MSM_FMP_FLAG = 'Y' OR MSM_NFO_YN = 'Y') and MSM_BSE_ALLOWED = 'Y'  and MSM_DEMAT_YN = 'Y' " +
                              " Union all " +
                               "SELECT M.MSM_AMC_ID, M.MSM_SCHEME_ID, M.MSM_SCHEME_DESC, A.AMC_NAME, M.MSM_SCH_CAT, M.MSM_SCH_SUB_CAT," +
                               "M.MSM_NFO_FROM_DATE, M.MSM_NFO_TO_DATE, M.MSM_NFO_TIME, case M.MSM_NSE_ALLOWED when 'Y' then 'N' else M.MSM_NSE_ALLOWED end " +
                             "MSM_NSE_ALLOWED, case M.MSM_BSE_ALLOWED when 'Y' then 'N' else M.MSM_BSE_ALLOWED end " +
                             " MSM_BSE_ALLOWED," +
                              "M.MSM_DISP_ONL_DTB_ALLOW as MSM_DISP_ONL_DTB_ALLOW " +
                              ", MSM_NFO_ETF_YN,MSM_NFO_ALLOTMENT_DATE " +
                             "FROM MF_SCHEME_MASTER M, AMC_MASTER A " +
                             "WHERE M.MSM_AMC_ID = A.AMC_ID and (MSM_FMP_FLAG = 'Y' OR MSM_NFO_YN = 'Y') and MSM_DISP_ONL_DTB_ALLOW = 'Y'   order by 3";

                DataTable dtNFOList = new DataTable();
                // ExecuteReader returns a DataTable; the empty table created on the line above is
                // replaced by it.
                dtNFOList = clsBALCommon.gobjclsFunction.ExecuteReader(strQry);
                // When the query yields nothing, dtRecords and the grid are left untouched and
                // NoOfSchemes stays 0.
                if ((dtNFOList != null) && (dtNFOList.Rows.Count > 0))
                {
                    // Cleared only once new rows are known to exist, so old search data survives
                    // an empty reload.
                    dtRecords.Rows.Clear();
                    foreach (DataRow dr in dtNFOList.Rows)
                    {
                        // Builds the closing moment from the date part of MSM_NFO_TO_DATE plus the
                        // MSM_NFO_TIME text. An offer closing today at 15:00 stays listed until
                        // 15:00 and is skipped after that. A date that cannot be parsed throws,
                        // and the whole load then goes to the catch block.
                        if (Convert.ToDateTime(String.Format("{0:yyyy-MM-dd}", Convert.ToDateTime(dr["MSM_NFO_TO_DATE"].ToString())) + " " + dr["MSM_NFO_TIME"].ToString()) >= DateTime.Now)
                        {
                            StrExchangeId = string.Empty;
                            // A 'Y' in the distribution flag can only come from the third query
                            // branch, so the row is treated as a distribution offer.
                            if (dr["MSM_DISP_ONL_DTB_ALLOW"].ToString() == "Y")
                            {
                                // A distribution row is kept if any one of three things holds:
                                // distribution client privilege is not "N", distribution is
                                // allowed globally, or the user type is not 'O'. Otherwise the row
                                // is skipped and gets no grid row.
                                if (RaldeVia.MiraVex.clsVariables.gstrMFDClientPriv != "N"
                                  || RaldeVia.MiraVex.clsVariables.gbDistributionAllowed
                                  || RaldeVia.MiraVex.clsBALCommon.gobjclsLogin.UserType != 'O')
                                {
                                    StrSource = "DISTRIBUTION";
                                }
                                else
                                {
                                    continue;
                                }
                            }
                            else
                            {
                                // All other rows come from the NSE or BSE branch and are labelled
                                // EXCHANGE.
                                StrSource = "EXCHANGE";
                                // A user of type 'O' whose BSE and NSE client privileges are both
                                // "N" gets no exchange rows. Other user types see them regardless
                                // of those privileges.
                                if (RaldeVia.MiraVex.clsVariables.gstrMFBseClientPriv == "N"
                                && RaldeVia.MiraVex.clsVariables.gstrMFNseClientPriv == "N")
                                {
                                    if (RaldeVia.MiraVex.clsBALCommon.gobjclsLogin.UserType == 'O')
                                    {
                                        continue;
                                    }
                                }
                                // The exchange is named only when exactly one exchange flag is 'Y'
                                // and that exchange's global switch is on. For example, an
                                // NSE-branch row while gblnNSEMF is false keeps an empty Exchange
                                // cell.
                                if (dr["MSM_NSE_ALLOWED"].ToString() == "Y" && dr["MSM_BSE_ALLOWED"].ToString() != "Y" && RaldeVia.MiraVex.clsVariables.gblnNSEMF == true)
                                {
                                    StrExchangeId = "NSE";
                                }
                                else if (dr["MSM_BSE_ALLOWED"].ToString() == "Y" && dr["MSM_NSE_ALLOWED"].ToString() != "Y" && RaldeVia.MiraVex.clsVariables.gblnBSEMF == true)
                                {
                                    StrExchangeId = "BSE";
                                }
                            }

                            // NoOfRows counts only kept rows, so skipped query rows leave no gaps
                            // in the grid.
                            fpSprNFOFMPSheet.Cells[NoOfRows, 0].Text = StrSource;
                            fpSprNFOFMPSheet.Cells[NoOfRows, 1].Text = StrExchangeId;
                            fpSprNFOFMPSheet.Cells[NoOfRows, 2].Text = dr["AMC_NAME"].ToString();
                            StrSchemeName = string.Empty;
                            // ETF offers get " (ETF)" appended. The same text goes into dtRecords,
                            // so the scheme search also matches that suffix.
                            if (dr["MSM_NFO_ETF_YN"].ToString().Trim() == "Y")
                            {
                                fpSprNFOFMPSheet.Cells[NoOfRows, 3].Text = dr["MSM_SCHEME_DESC"].ToString() + " (ETF)";
                                StrSchemeName = dr["MSM_SCHEME_DESC"].ToString() + " (ETF)";
                            }
                            else
                            {
                                fpSprNFOFMPSheet.Cells[NoOfRows, 3].Text = dr["MSM_SCHEME_DESC"].ToString();
                                StrSchemeName = dr["MSM_SCHEME_DESC"].ToString();
                            }
                            fpSprNFOFMPSheet.Cells[NoOfRows, 4].Text = dr["MSM_SCH_CAT"].ToString();
                            // Both dates are re-rendered as, for example, "05 Mar 2021" style day,
                            // short month and year, in the grid and in dtRecords alike.
                            fpSprNFOFMPSheet.Cells[NoOfRows, 5].Text = Convert.ToDateTime(dr["MSM_NFO_FROM_DATE"].ToString()).ToString("dd MMM yyyy");
                            fpSprNFOFMPSheet.Cells[NoOfRows, 6].Text = Convert.ToDateTime(dr["MSM_NFO_TO_DATE"].ToString()).ToString("dd MMM yyyy");
                            StrNFOtime = string.Empty;
                            // An empty cut-off time is shown as "--" in both the grid and the
                            // record table.
                            if (dr["MSM_NFO_TIME"].ToString() != string.Empty)
                            {
                                fpSprNFOFMPSheet.Cells[NoOfRows, 7].Text = dr["MSM_NFO_TIME"].ToString();
                                StrNFOtime = dr["MSM_NFO_TIME"].ToString();
                            }
                            else
                            {
                                fpSprNFOFMPSheet.Cells[NoOfRows, 7].Text = "--";
                                StrNFOtime = "--";
                            }
                            StrAllotDate = string.Empty;
                            // An empty allotment date is shown as "--". Otherwise it is parsed and
                            // formatted like the other dates.
                            if (dr["MSM_NFO_ALLOTMENT_DATE"].ToString() == string.Empty)
                            {
                                fpSprNFOFMPSheet.Cells[NoOfRows, 8].Text = "--";
                                StrAllotDate = "--";
                            }
                            else
                            {
                                fpSprNFOFMPSheet.Cells[NoOfRows, 8].Text = Convert.ToDateTime(dr["MSM_NFO_ALLOTMENT_DATE"].ToString()).ToString("dd MMM yyyy");
                                StrAllotDate = Convert.ToDateTime(dr["MSM_NFO_ALLOTMENT_DATE"].ToString()).ToString("dd MMM yyyy");
                            }
                            fpSprNFOFMPSheet.Cells[NoOfRows, 9].Text = dr["MSM_SCHEME_ID"].ToString();
                            fpSprNFOFMPSheet.Cells[NoOfRows, 10].Text = dr["MSM_AMC_ID"].ToString();
                            // RowCount starts at the designer's 8 and grows by one per kept row.
                            // With 3 kept rows it ends at 11, leaving rows 3 to 10 blank;
                            // IsRowBlank later rejects a purchase on those.
                            fpSprNFOFMPSheet.RowCount++;
                            // Sets the row to a third of its preferred height. A preferred height
                            // of 45 gives 15.
                            fpSprNFOFMPSheet.SetRowHeight(NoOfRows, (Convert.ToInt32(fpSprNFOFMPSheet.Rows[NoOfRows].GetPreferredHeight()) / 3));
                            NoOfRows++;
                            // Added after the grid row, with the same derived values, so dtRecords
                            // stays in step with the grid row for row.
                            dtRecords.Rows.Add(new object[] { StrSource, StrExchangeId, dr["AMC_NAME"].ToString(), StrSchemeName, dr["MSM_SCH_CAT"].ToString(), Convert.ToDateTime(dr["MSM_NFO_FROM_DATE"].ToString()).ToString("dd MMM yyyy"), Convert.ToDateTime(dr["MSM_NFO_TO_DATE"].ToString()).ToString("dd MMM yyyy"), StrNFOtime, StrAllotDate, dr["MSM_SCHEME_ID"].ToString(), dr["MSM_AMC_ID"].ToString() });
                        }
                    }
                    // The caller learns how many offers passed the date and privilege checks.
                    NoOfSchemes = NoOfRows;
                    if (NoOfSchemes > 0)
                    {
                        // Re-applies labels, widths, hidden ID columns and tab order once rows are
                        // present.
                        InitializeSpreadSetting();
                        txtAmcName.Focus();
                        
                        #region "Code for sorting grid npn colum clickwise"
                        if (dtRecords != null && dtRecords.Rows.Count > 0)
                        {
                            // The new DataView object is replaced at once by the table's
                            // DefaultView. Filters set later therefore act on dtRecords' own
                            // default view.
                            _view = new DataView();
                            _view = dtRecords.DefaultView;
                        }
                        #endregion "Code for sorting grid npn colum clickwise"
                    }
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.FRONTEND, this.Name, "PopulateNFOFMPList", ex, string.Empty, clsConstantsEnums.EnumCriticality.HIGH, clsConstantsEnums.EnumRespOutputColor.DEBUG, string.Empty, clsConstantsEnums.EnumRequestType.MF);
            }
        }

        /// <summary>
        /// Event of purchase button. Open next screen based on selection.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnPurchase_Click(object sender, EventArgs e)
        {
            // Any earlier "Please select a row" text is cleared, but the label's visibility is
            // left as it was.
            lblError.Text = "";
            // Shared order globals are set to 1 before either order entry form is opened,
            // presumably for that form to read.
            RaldeVia.MiraVex.clsVariables.gnPurchaseType = 1;
            RaldeVia.MiraVex.clsVariables.gnOrderType = 1;
            char cPuchRedm = 'P';
            try
            {
                // IsRowBlank guards against the trailing empty rows that PopulateNFOFMPList leaves
                // in the grid.
                if (clsBALCommon.gobjclsFunction.IsRowBlank(fpSprNFOFMP, fpSprNFOFMPSheet.ActiveRowIndex) == false)
                {
                    // Reads Source, Exchange, scheme name and the hidden IDs by fixed column index
                    // from the active row.
                    string strSource = fpSprNFOFMPSheet.Cells[fpSprNFOFMPSheet.ActiveRowIndex, 0].Text;
                    string amcId = fpSprNFOFMPSheet.Cells[fpSprNFOFMPSheet.ActiveRowIndex, 10].Text;
                    string schemeId = fpSprNFOFMPSheet.Cells[fpSprNFOFMPSheet.ActiveRowIndex, 9].Text;
                    string schemeName = fpSprNFOFMPSheet.Cells[fpSprNFOFMPSheet.ActiveRowIndex, 3].Text;
                    string exchange = fpSprNFOFMPSheet.Cells[fpSprNFOFMPSheet.ActiveRowIndex, 1].Text;
                    // The Source text written during population decides the route: DISTRIBUTION
                    // opens the distribution order form, and any other value opens the exchange
                    // order form.
                    if (strSource == "DISTRIBUTION")
                    {
                        PopulateMFDNFOOrderEntry(amcId.Trim(), schemeId.Trim(), cPuchRedm, schemeName.Trim());
                    }
                    else
                    {
                        PopulateMFENFOOrderEntry(amcId.Trim(), schemeId.Trim(), cPuchRedm, schemeName.Trim(), exchange);
                    }
                }
                else
                {
                    lblError.Visible = true;
                    lblError.Text = "Please select a row";
                }
            }
            catch (Exception myex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.FRONTEND, this.Name, "btnPurchase_Click", myex, string.Empty, clsConstantsEnums.EnumCriticality.HIGH, clsConstantsEnums.EnumRespOutputColor.DEBUG, string.Empty, clsConstantsEnums.EnumRequestType.MF);
            }

        }

        /// <summary>
        /// Open MFD Order Entry if open close.
        /// </summary>
        /// <param name="AmcId"></param>
        /// <param name="SchemeId"></param>
        /// <param name="PurchRedeemInd"></param>
        /// <param name="SchemeName"></param>
        private void PopulateMFDNFOOrderEntry(string AmcId, string SchemeId, char PurchRedeemInd, string SchemeName)
        {
            try
            {
                // Any existing distribution order form is closed, whether it is tracked by the
                // flag or only by the reference. The new form then always receives the selected
                // scheme.
                if (RaldeVia.MiraVex.clsVariables.isMFDOrderEntryLoaded == true)
                {
                    clsMain.gobjFrmMdi.gobjfrmMFDOrderEntryMF.Close();
                    clsMain.gobjFrmMdi.gobjfrmMFDOrderEntryMF = null;
                    RaldeVia.MiraVex.clsVariables.isMFDOrderEntryLoaded = false;
                }
                if (clsMain.gobjFrmMdi.gobjfrmMFDOrderEntryMF != null)
                {
                    clsMain.gobjFrmMdi.gobjfrmMFDOrderEntryMF.Close();
                    clsMain.gobjFrmMdi.gobjfrmMFDOrderEntryMF = null;
                }
                // Reached with the reference null unless a Close call above threw into the catch
                // block.
                if (clsMain.gobjFrmMdi.gobjfrmMFDOrderEntryMF == null)
                {
                    clsMain.gobjFrmMdi.gobjfrmMFDOrderEntryMF = new frmMFDOrderEntry(mobjSocketLayer);
                    clsMain.gobjFrmMdi.gobjfrmMFDOrderEntryMF.Owner = clsMain.gobjFrmMdi;
                    // The scheme is pushed into the new form before Show, and focus is then put on
                    // its amount box.
                    clsMain.gobjFrmMdi.gobjfrmMFDOrderEntryMF.PopulateFromPlaceRequest(AmcId.Trim(), SchemeId.Trim(), SchemeName, PurchRedeemInd);
                    clsMain.gobjFrmMdi.gobjfrmMFDOrderEntryMF.Show();
                    clsMain.gobjFrmMdi.gobjfrmMFDOrderEntryMF.txtAmount.Focus();
                    // Set last, so the flag is true only once the form has been shown.
                    RaldeVia.MiraVex.clsVariables.isMFDOrderEntryLoaded = true;

                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.FRONTEND, this.Name, "PopulateMFDNFOOrderEntry", ex, string.Empty, clsConstantsEnums.EnumCriticality.HIGH, clsConstantsEnums.EnumRespOutputColor.DEBUG, string.Empty, clsConstantsEnums.EnumRequestType.MF);
            }

        }

        /// <summary>
        /// Open Exchange Order Entry if open close.
        /// </summary>
        /// <param name="AmcId"></param>
        /// <param name="SchemeId"></param>
        /// <param name="PurchRedeemInd"></param>
        /// <param name="SchemeName"></param>
        private void PopulateMFENFOOrderEntry(string AmcId, string SchemeId, char PurchRedeemInd, string SchemeName, string Exchange)
        {
            try
            {
                // Same close-then-recreate sequence as the distribution path, applied to the
                // exchange order form.
                if (RaldeVia.MiraVex.clsVariables.isOrderEntryLoaded == true)
                {
                    clsMain.gobjFrmMdi.gobjfrmOrderEntryMF.Close();
                    clsMain.gobjFrmMdi.gobjfrmOrderEntryMF = null;
                    RaldeVia.MiraVex.clsVariables.isOrderEntryLoaded = false;
                }
                if (clsMain.gobjFrmMdi.gobjfrmOrderEntryMF != null)
                {
                    clsMain.gobjFrmMdi.gobjfrmOrderEntryMF.Close();
                    clsMain.gobjFrmMdi.gobjfrmOrderEntryMF = null;
                }
                if (clsMain.gobjFrmMdi.gobjfrmOrderEntryMF == null)
                {
                    // The MDI helper creates and shows the exchange order form for this scheme and
                    // exchange as a purchase ('P'). Exchange can be empty when no single exchange
                    // was named.
                    clsMain.gobjFrmMdi.OpenfrmOrderEntryMF(AmcId.Trim(), SchemeId.Trim(), SchemeName.Trim(), Exchange.Trim(), Convert.ToChar("P"));
                    // Set after opening, so the order form's later behaviour can tell it was
                    // opened from this list.
                    clsMain.gobjFrmMdi.gobjfrmOrderEntryMF.IsLoadedFromNFO = true;
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.FRONTEND, this.Name, "PopulateMFENFOOrderEntry", ex, string.Empty, clsConstantsEnums.EnumCriticality.HIGH, clsConstantsEnums.EnumRespOutputColor.DEBUG, string.Empty, clsConstantsEnums.EnumRequestType.MF);
            }
        }

        private void btnCancelNew_Click(object sender, EventArgs e)
        {
            try
            {
                // Closes through the MDI's stored reference. FormClosed then also clears the
                // loaded flag and the reference, which the next two lines set again.
                clsMain.gobjFrmMdi.ReleaseMyForm(this);
                clsMain.gobjFrmMdi.gobjfrmNFOFMPListMF.Close();
                RaldeVia.MiraVex.clsVariables.isNFOFMPLoaded = false;
                clsMain.gobjFrmMdi.gobjfrmNFOFMPListMF = null;
            }
            catch (Exception myex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.FRONTEND, this.Name, "btnCancelNew_Click", myex, string.Empty, clsConstantsEnums.EnumCriticality.HIGH, clsConstantsEnums.EnumRespOutputColor.DEBUG, string.Empty, clsConstantsEnums.EnumRequestType.MF);
            }
        }

        private void btnViewSchemeDetails_Click(object sender, EventArgs e)
        {
            lblError.Text = string.Empty;
            try
            {
                // These locals only receive values by ref from FetchSchemeDistributorData and are
                // then copied onto the details form.
                string strSchemeId = string.Empty;
                string strExchgId = string.Empty;
                string strFundCatg = string.Empty;
                string strSchName = string.Empty;
                string StrAMCName = string.Empty;
                string StrISINNo = string.Empty;
                string StrFundType = string.Empty;
                double dbMinPurchAmt = 0.00;
                double dbPurchMul = 0.00;
                double dbMinAddPurchAmt = 0.00;
                double dbMinAddPurchMul = 0.00;
                double dbMinRedeemQty = 0.00;
                double dbMinRedeemMul = 0.00;
                double dbMinRedeemAmt = 0.00;
                string StrPurcase_Cutoff = string.Empty;
                string StrRedemption_Cutoff = string.Empty;
                double dbLastAvlNAV = 0.00;
                DateTime datNAVDate = new DateTime();
                string strNSE_Allowed = string.Empty;
                string strBSE_Allowed = string.Empty;
                string strDist_Allowed = string.Empty;
                string strNRI_Allowed = string.Empty;
                string strPurchase_Allowed = string.Empty;
                string strRedemption_Allowed = string.Empty;
                string strOtherFlag1 = string.Empty;
                string strOtherFlag2 = string.Empty;
                string strOtherFlag3 = string.Empty;
                double dbEntryLoadAmt = 0.00;
                double dbMinImmedPurchAmt_Upper = 0.00;
                double dbMinRedeemQty_Upper = 0.00;
                double dbMinImmedAddPurchAmt_Upper = 0.00;
                string strNSE_SIP_Allowed = string.Empty;
                string strBSE_SIP_Allowed = string.Empty;
                string strBSE_Switch_In_Allowed = string.Empty;
                string strBSE_Switch_Out_Allowed = string.Empty;
                string strBSE_SWP_Allowed = string.Empty;
                string strNSE_SWP_Allowed = string.Empty;

                if (clsBALCommon.gobjclsFunction.IsRowBlank(fpSprNFOFMP, fpSprNFOFMPSheet.ActiveRowIndex) == false)
                {
                    // A details form already open is closed, whether it is tracked by the flag or
                    // only by the reference, so a fresh one shows the selected scheme.
                    if (RaldeVia.MiraVex.clsVariables.isSchemeDistLoaded == true)
                    {
                        clsMain.gobjFrmMdi.gobjfrmSchemeDistributorMF.Close();
                        clsMain.gobjFrmMdi.gobjfrmSchemeDistributorMF = null;
                        RaldeVia.MiraVex.clsVariables.isSchemeDistLoaded = false;
                    }
                    else if (clsMain.gobjFrmMdi.gobjfrmSchemeDistributorMF != null)
                    {
                        clsMain.gobjFrmMdi.gobjfrmSchemeDistributorMF.Close();
                        clsMain.gobjFrmMdi.gobjfrmSchemeDistributorMF = null;
                    }
                    // After the branch above the flag is false in every path, so a new details
                    // form is always created here.
                    if (RaldeVia.MiraVex.clsVariables.isSchemeDistLoaded == false)
                    {
                        clsMain.gobjFrmMdi.gobjfrmSchemeDistributorMF = new frmSchemeDistributor();
                        clsMain.gobjFrmMdi.gobjfrmSchemeDistributorMF.Owner = clsMain.gobjFrmMdi;
                        clsMain.gobjFrmMdi.gobjfrmSchemeDistributorMF.ShowInTaskbar = false;
                        clsMain.gobjFrmMdi.gobjfrmSchemeDistributorMF.IsLoadedFromNFO = true;
                        // Scheme ID, exchange and fund category come from grid columns 9, 1 and 4
                        // of the active row.
                        GetSchId_ExcgIdFromNFOList(ref strSchemeId, ref strExchgId, ref strFundCatg, fpSprNFOFMP, fpSprNFOFMPSheet.ActiveRowIndex);
                        // Looks up the full scheme record by scheme ID and exchange. Results
                        // arrive only through the ref parameters, in the order the helper declares
                        // them.
                        clsBALCommon.gobjclsFunction.FetchSchemeDistributorData(strSchemeId, ref strSchName, ref StrAMCName, ref StrISINNo, ref StrFundType, ref dbMinPurchAmt,
                             ref dbPurchMul, ref dbMinAddPurchAmt, ref dbMinAddPurchMul, ref dbMinRedeemQty, ref dbMinRedeemMul, ref dbMinRedeemAmt,
                             ref StrPurcase_Cutoff, ref StrRedemption_Cutoff, ref dbLastAvlNAV, ref datNAVDate, ref strNSE_Allowed, ref strBSE_Allowed,
                             ref strDist_Allowed, ref strNRI_Allowed, ref strPurchase_Allowed, ref strRedemption_Allowed, ref strOtherFlag1, ref strOtherFlag2, ref strOtherFlag3,
                             ref dbEntryLoadAmt, strExchgId, ref dbMinImmedPurchAmt_Upper, ref dbMinRedeemQty_Upper, ref dbMinImmedAddPurchAmt_Upper,
                             ref strNSE_SIP_Allowed, ref strBSE_SIP_Allowed, ref strBSE_Switch_In_Allowed, ref strBSE_Switch_Out_Allowed, ref strBSE_SWP_Allowed, ref strNSE_SWP_Allowed);
                        clsMain.gobjFrmMdi.gobjfrmSchemeDistributorMF.SCHEME_ID = strSchemeId;
                        clsMain.gobjFrmMdi.gobjfrmSchemeDistributorMF.EXCHANGE_ID = strExchgId;
                        clsMain.gobjFrmMdi.gobjfrmSchemeDistributorMF.AMC_NAME = StrAMCName;
                        clsMain.gobjFrmMdi.gobjfrmSchemeDistributorMF.SCHEME_NAME = strSchName;
                        clsMain.gobjFrmMdi.gobjfrmSchemeDistributorMF.ISIN_CODE = StrISINNo;
                        clsMain.gobjFrmMdi.gobjfrmSchemeDistributorMF.SCHEME_TYPE = StrFundType;
                        clsMain.gobjFrmMdi.gobjfrmSchemeDistributorMF.MIN_PUCHASE_AMT = dbMinPurchAmt;
                        // The form's MAX_ properties are fed from the "_Upper" values returned by
                        // the lookup.
                        clsMain.gobjFrmMdi.gobjfrmSchemeDistributorMF.MAX_PUCHASE_AMT = dbMinImmedPurchAmt_Upper;
                        clsMain.gobjFrmMdi.gobjfrmSchemeDistributorMF.PURCH_MULTIPLE = dbPurchMul;
                        clsMain.gobjFrmMdi.gobjfrmSchemeDistributorMF.MIN_ADD_PURCH_AMT = dbMinAddPurchAmt;
                        clsMain.gobjFrmMdi.gobjfrmSchemeDistributorMF.MAX_ADD_PURCH_AMT = dbMinImmedAddPurchAmt_Upper;
                        clsMain.gobjFrmMdi.gobjfrmSchemeDistributorMF.MIN_ADD_PURCHASE_MUL = dbMinAddPurchMul;
                        clsMain.gobjFrmMdi.gobjfrmSchemeDistributorMF.MIN_REDEMP_QTY = dbMinRedeemQty;
                        clsMain.gobjFrmMdi.gobjfrmSchemeDistributorMF.MAX_REDEMP_QTY = dbMinRedeemQty_Upper;
                        clsMain.gobjFrmMdi.gobjfrmSchemeDistributorMF.REDEMP_MULTIPLE = dbMinRedeemMul;
                        clsMain.gobjFrmMdi.gobjfrmSchemeDistributorMF.MIN_REDEM_AMT = dbMinRedeemAmt;
                        clsMain.gobjFrmMdi.gobjfrmSchemeDistributorMF.PURCH_CUTOFF = StrPurcase_Cutoff;
                        clsMain.gobjFrmMdi.gobjfrmSchemeDistributorMF.REDEMP_CUTOFF = StrRedemption_Cutoff;
                        clsMain.gobjFrmMdi.gobjfrmSchemeDistributorMF.LAST_AVAIL_NAV = dbLastAvlNAV;
                        clsMain.gobjFrmMdi.gobjfrmSchemeDistributorMF.NAV_DATE = datNAVDate;
                        clsMain.gobjFrmMdi.gobjfrmSchemeDistributorMF.NSE_ALLOWED = strNSE_Allowed;
                        clsMain.gobjFrmMdi.gobjfrmSchemeDistributorMF.BSE_ALLOWED = strBSE_Allowed;
                        clsMain.gobjFrmMdi.gobjfrmSchemeDistributorMF.DIST_ALLOWED = strDist_Allowed;
                        clsMain.gobjFrmMdi.gobjfrmSchemeDistributorMF.NRI_ALLOWED = strNRI_Allowed;
                        clsMain.gobjFrmMdi.gobjfrmSchemeDistributorMF.PURCHASE_ALLOWED = strPurchase_Allowed;
                        clsMain.gobjFrmMdi.gobjfrmSchemeDistributorMF.REDEM_ALLOWED = strRedemption_Allowed;
                        clsMain.gobjFrmMdi.gobjfrmSchemeDistributorMF.FUND_CAT = strFundCatg;
                        clsMain.gobjFrmMdi.gobjfrmSchemeDistributorMF.EXIT_LOAD = dbEntryLoadAmt;
                        clsMain.gobjFrmMdi.gobjfrmSchemeDistributorMF.NSE_SIP_ALLOWED = strNSE_SIP_Allowed;
                        clsMain.gobjFrmMdi.gobjfrmSchemeDistributorMF.BSE_SIP_ALLOWED = strBSE_SIP_Allowed;
                        clsMain.gobjFrmMdi.gobjfrmSchemeDistributorMF.BSE_Switch_In_ALLOWED = strBSE_Switch_In_Allowed;
                        clsMain.gobjFrmMdi.gobjfrmSchemeDistributorMF.BSE_Switch_Out_ALLOWED = strBSE_Switch_Out_Allowed;
                        clsMain.gobjFrmMdi.gobjfrmSchemeDistributorMF.BSE_SWP_ALLOWED = strBSE_SWP_Allowed;
                        clsMain.gobjFrmMdi.gobjfrmSchemeDistributorMF.NSE_SWP_ALLOWED = strNSE_SWP_Allowed;
                        clsMain.gobjFrmMdi.gobjfrmSchemeDistributorMF.Show();
                        // The flag is set only after Show, matching the checks at the top of this
                        // handler.
                        RaldeVia.MiraVex.clsVariables.isSchemeDistLoaded = true;
                    }
                }
                else
                {
                    // Shown when the active row is one of the blank trailing rows or the grid is
                    // empty.
                    lblError.Visible = true;
                    lblError.Text = "Please select a row";
                }
            }
            catch (Exception myex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.FRONTEND, this.Name, "btnViewSchemeDetails_Click", myex, string.Empty, clsConstantsEnums.EnumCriticality.HIGH, clsConstantsEnums.EnumRespOutputColor.DEBUG, string.Empty, clsConstantsEnums.EnumRequestType.MF);
            }
        }

        public void GetSchId_ExcgIdFromNFOList(ref string SchemeId, ref string ExchgId, ref string FundCat, FarPoint.Win.Spread.FpSpread spr, int Row)
        {
            try
            {
                // Reads from the spread's ActiveSheet rather than the sheet field, using column 1
                // for exchange, 9 for scheme ID and 4 for fund category.
                ExchgId = spr.ActiveSheet.Cells[Row, 1].Text.ToString();
                SchemeId = spr.ActiveSheet.Cells[Row, 9].Text.ToString();
                FundCat = spr.ActiveSheet.Cells[Row, 4].Text.ToString();
            }
            catch (Exception myex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.FRONTEND, this.Name, "GetSchId_ExcgIdFromNFOList", myex, string.Empty, clsConstantsEnums.EnumCriticality.HIGH, clsConstantsEnums.EnumRespOutputColor.DEBUG, string.Empty, clsConstantsEnums.EnumRequestType.MF);
            }
        }

        private void frmNFOFMP_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // The designer sets KeyPreview, so Alt+D reaches this handler even while the grid
                // or a text box has focus.
                if (e.Alt && e.KeyCode == Keys.D)
                {
                    // An operator-type user must have a client selected first. With no client ID
                    // the shortcut is ignored.
                    if (clsBALCommon.gobjclsLogin.UserType == clsBALCommon.gobjclsVariable.OPERATOR_SPEEDEX_USER)
                    {
                        if (RaldeVia.MiraVex.clsVariables.gstrClientId == string.Empty
                                            || RaldeVia.MiraVex.clsVariables.gstrClientId == null)
                        {
                            return;
                        }
                    }
                    // Users of type 'Q' cannot use this shortcut at all.
                    if (clsBALCommon.gobjclsLogin.UserType == 'Q')
                    {
                        return;
                    }
                    // The key press is suppressed so the focused control does not also receive the
                    // D, and the MDI's hold/release menu action runs instead.
                    e.SuppressKeyPress = true;
                    clsMain.gobjFrmMdi.mnuHoldRel_Click1();
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.FRONTEND, this.Name, "frmNFOFMP_KeyDown", ex, string.Empty, clsConstantsEnums.EnumCriticality.HIGH, clsConstantsEnums.EnumRespOutputColor.DEBUG, string.Empty, clsConstantsEnums.EnumRequestType.MF);
            }
        }

        #endregion "Events"

        private void txtSchemeName_KeyUp(object sender, KeyEventArgs e)
        {
            // The DataColumn names in dtRecords that the row filter targets.
            string strColSchemeName = "MSM_SCHEME_DESC";
            string strColAMC = "AMC_NAME";
            string strWhereClause = string.Empty;
            try
            {
                // Does nothing until PopulateNFOFMPList has stored rows, which is also when _view
                // is set.
                if (dtRecords != null && dtRecords.Rows.Count > 0)
                {
                    // Both boxes feed the filter whichever one was typed in. An empty box becomes
                    // "like '%'", which matches every row. The emptiness test uses untrimmed text,
                    // so a box holding only spaces trims to "" and yields "%%", which also matches
                    // everything.
                    if (txtSchemeName.Text != string.Empty && txtAmcName.Text != string.Empty)
                    {
                        strWhereClause = strColSchemeName + " like '%" + EscapeLikeValue(txtSchemeName.Text.Trim()) + "%' and " + strColAMC + " like '%" + EscapeLikeValue(txtAmcName.Text.Trim()) + "%'";
                    }
                    else if (txtSchemeName.Text != string.Empty && txtAmcName.Text == string.Empty)
                    {
                        // For example, typing EQUITY in the scheme box alone gives MSM_SCHEME_DESC
                        // like '%EQUITY%' and AMC_NAME like '%'.
                        strWhereClause = strColSchemeName + " like '%" + EscapeLikeValue(txtSchemeName.Text.Trim()) + "%' and " + strColAMC + " like '%'";
                    }
                    else if (txtSchemeName.Text == string.Empty && txtAmcName.Text != string.Empty)
                    {
                        strWhereClause = strColSchemeName + " like '%' and " + strColAMC + " like '%" + EscapeLikeValue(txtAmcName.Text.Trim()) + "%'";
                    }
                    else if (txtSchemeName.Text == string.Empty && txtAmcName.Text == string.Empty)
                    {
                        strWhereClause = strColSchemeName + " like '%' and " + strColAMC + " like '%'";
                    }
                    // The same clause is built by txtAmcName_KeyUp, so both boxes filter
                    // identically.
                    PopulateSearchSchemeData(strWhereClause);
                }
            }
            catch (Exception myex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.FRONTEND, this.Name, "txtSchemeName_KeyUp", myex, string.Empty, clsConstantsEnums.EnumCriticality.HIGH, clsConstantsEnums.EnumRespOutputColor.DEBUG, string.Empty, clsConstantsEnums.EnumRequestType.MF);
            }
        }

        private void PopulateSearchSchemeData(string pstrWhereClause)
        {
            DataTable dtDRs = new DataTable();
            try
            {
                // Setting RowFilter on the shared default view narrows what ToTable returns.
                // dtRecords itself is not changed.
                _view.RowFilter = pstrWhereClause;
                // Sorts by scheme name, the same order the SQL query produced.
                _view.Sort = "MSM_SCHEME_DESC Asc";
                // ToTable copies the visible rows with dtRecords' column order, so grid indexes 0
                // to 10 keep their meaning after binding.
                dtDRs = _view.ToTable();
                //Clear data of spread.
                if (dtDRs != null)
                {
                    // No match leaves the grid with its rows cleared, and the Purchase and Details
                    // buttons then report that no row is selected.
                    if (dtDRs.Rows.Count == 0)
                    {
                        fpSprNFOFMPSheet.Rows.Clear();
                    }
                    else
                    {
                        
                        TextCellType txtCellType = new FarPoint.Win.Spread.CellType.TextCellType();
                        txtCellType.Multiline = true;
                        txtCellType.WordWrap = true;
                        txtCellType.MaxLength = 120;

                            
                        // The old selection and data binding are dropped before rows are cleared,
                        // so no stale row stays active.
                        fpSprNFOFMPSheet.ClearSelection();
                        fpSprNFOFMPSheet.DataSource = null;
                        fpSprNFOFMPSheet.Rows.Clear();
                        // This pass runs over whatever non-empty rows remain after clearing,
                        // applying the wrapped text type and a third of the preferred height.
                        for (int row = 0; row < fpSprNFOFMPSheet.NonEmptyRowCount; row++)
                        {
                            fpSprNFOFMPSheet.Cells[row, 2].CellType = txtCellType;
                            fpSprNFOFMPSheet.Cells[row, 3].CellType = txtCellType;
                            fpSprNFOFMPSheet.SetRowHeight(row, (Convert.ToInt32(fpSprNFOFMPSheet.Rows[row].GetPreferredHeight()) / 3));
                        }
                        // Binding the filtered copy fills the grid with one row per matching
                        // record, with no blank trailing rows.
                        fpSprNFOFMPSheet.DataSource = dtDRs;
                        // After binding, the name columns get the wrapping text type again and
                        // each row is set to its full preferred height.
                        for (int row = 0; row < fpSprNFOFMPSheet.NonEmptyRowCount; row++)
                        {
                            fpSprNFOFMPSheet.Cells[row, 2].CellType = txtCellType;
                            fpSprNFOFMPSheet.Cells[row, 3].CellType = txtCellType;
                            fpSprNFOFMPSheet.SetRowHeight(row, (Convert.ToInt32(fpSprNFOFMPSheet.Rows[row].GetPreferredHeight())));
                        }
                        // Re-applies headings, widths, hidden ID columns and tab order to the
                        // newly bound grid.
                        InitializeSpreadSetting();
                    }

                }
            }
            catch (Exception myex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.FRONTEND, "frmMFSchemeList", "PopulateSearchSchemeData(string pstrWhereClause)", myex, string.Empty, clsConstantsEnums.EnumCriticality.HIGH, clsConstantsEnums.EnumRespOutputColor.DEBUG, string.Empty, clsConstantsEnums.EnumRequestType.MF);
            }
        }

        /// <summary>
        /// Same clause building as txtSchemeName_KeyUp, run when a key is released in the AMC box.
        /// </summary>
        private void txtAmcName_KeyUp(object sender, KeyEventArgs e)
        {
            string strColSchemeName = "MSM_SCHEME_DESC";
            string strColAMC = "AMC_NAME";
            string strWhereClause = string.Empty;
            try
            {
                // Skips filtering until data exists, so _view is not used while it is null.
                if (dtRecords != null && dtRecords.Rows.Count > 0)
                {
                    if (txtSchemeName.Text != string.Empty && txtAmcName.Text != string.Empty)
                    {
                        strWhereClause = strColSchemeName + " like '%" + EscapeLikeValue(txtSchemeName.Text.Trim()) + "%' and " + strColAMC + " like '%" + EscapeLikeValue(txtAmcName.Text.Trim()) + "%'";
                    }
                    else if (txtSchemeName.Text != string.Empty && txtAmcName.Text == string.Empty)
                    {
                        strWhereClause = strColSchemeName + " like '%" + EscapeLikeValue(txtSchemeName.Text.Trim()) + "%' and " + strColAMC + " like '%'";
                    }
                    else if (txtSchemeName.Text == string.Empty && txtAmcName.Text != string.Empty)
                    {
                        strWhereClause = strColSchemeName + " like '%' and " + strColAMC + " like '%" + EscapeLikeValue(txtAmcName.Text.Trim()) + "%'";
                    }
                    else if (txtSchemeName.Text == string.Empty && txtAmcName.Text == string.Empty)
                    {
                        strWhereClause = strColSchemeName + " like '%' and " + strColAMC + " like '%'";
                    }
                    PopulateSearchSchemeData(strWhereClause);
                }
            }
            catch (Exception myex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.FRONTEND, this.Name, "txtAmcName_KeyUp", myex, string.Empty, clsConstantsEnums.EnumCriticality.HIGH, clsConstantsEnums.EnumRespOutputColor.DEBUG, string.Empty, clsConstantsEnums.EnumRequestType.MF);
            }
        }

        /// <summary>
        /// Escape a value for use inside a LIKE pattern of a row filter.
        /// </summary>
        /// <param name="pstrValue"></param>
        private static string EscapeLikeValue(string pstrValue)
        {
            // Null and empty input both become "", which the callers wrap as '%%' to match
            // everything.
            if (string.IsNullOrEmpty(pstrValue))
                return string.Empty;
            StringBuilder sbValue = new StringBuilder(pstrValue.Length);
            foreach (char chr in pstrValue)
            {
                // Brackets, % and * are wrapped in brackets so the row filter's LIKE treats them
                // as literal characters. A single quote is doubled so it stays inside the quoted
                // literal. For example, 50% becomes 50[%] and O'BRIEN becomes O''BRIEN.
                if (chr == '[' || chr == ']' || chr == '%' || chr == '*')
                    sbValue.Append('[').Append(chr).Append(']');
                else if (chr == '\'')
                    sbValue.Append("''");
                else
                    sbValue.Append(chr);
            }
            // The escaped text only goes inside the callers' '%...%' pattern and is never used on
            // its own.
            return sbValue.ToString();
        }
    }
}
