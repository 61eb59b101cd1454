/*
 * Lets the user pick a mutual fund scheme and open a purchase, redemption, SIP, SWP or exchange
 * SIP order for it, either through an exchange (BSE or NSE) or through distribution. Load chooses
 * the source by checking one of two hidden buttons, and that button's handler rebinds the AMC list
 * from shared tables in clsVariables; the AMC and category handlers then narrow the category and
 * sub-category lists. Search builds SQL from the filters and opens an owned result window. Each
 * order button runs InitialValidations and a scheme-master check, and purchase and redemption also
 * run AdditionalSchemeValidation, before the matching order entry form is opened. Static flags in
 * clsVariables and form references on clsMain.gobjFrmMdi are shared state: each step closes and
 * clears the old form before it makes a new one. Text is placed into SQL only after EscapeSql has
 * doubled its quotes.
 */
using System;
using System.Data;
using System.Windows.Forms;
using FarPoint.Win.Spread;
using RaldeVia.MiraVex;
using EvtaNo.BNCSUI;

namespace EvtaNo.BNCSUI
{
    public partial class frmPlaceRequest : Form
    {
        #region Variables

        
        /// <summary>
        /// Socket layer handed in by the creator. It is passed unchanged to every SIP, SWP and
        /// exchange SIP order entry form this dialog creates. Purchase and redemption entries are
        /// opened through the main window without it.
        /// </summary>
        clsSocketLayer mobjSocketLayer;
        /// <summary>
        /// Backing value for PropSource. Load turns a null or empty value into "EXCHANGE", and any
        /// value other than "EXCHANGE" makes Load check the distribution button instead.
        /// </summary>
        string Source;

        #region All Controls

        /// <summary>
        /// The two source buttons. Load hides both and then checks one in code. The checked
        /// button's CheckedChanged handler rebinds the AMC, category and sub-category lists, and
        /// every order and search handler branches on which of the two is checked.
        /// </summary>
        private RadioButton rdExch;
        private RadioButton rdDistribution;
        private Label lblExch;
        private Label lblAMC;
        private Label lblFundCat;
        private Label lblSubCat;
        private Label lblSchName;
        private Label lblISINNo;
        /// <summary>
        /// Bound to the same AMC table as cboAMCId but shows column 1, so the two boxes share one
        /// position. Apart from that binding, it is only tested for being non-empty in
        /// InitialValidations and set from a market watch row.
        /// </summary>
        ComboBox cboAMCName;
        /// <summary>
        /// Category and sub-category lists, filled with the distinct values for the selected AMC
        /// with "ALL" first. btnSearch_Click and the validation methods turn "ALL" into the LIKE
        /// wildcard "%" before the value reaches SQL.
        /// </summary>
        public ComboBox cboFundCat, cboSubCat;
        public TextBox txtSchName;
        Button btnSearch;
        public Button btPurchase;
        public Button btnRedeem;
        Label lblErrMsg;
        private Label lbAMCId;
        public ComboBox cboAMCId;
        /// <summary>
        /// Scheme id of the chosen scheme. Load hides it, so the user cannot type it, and within
        /// this class only PopulateFromMarketWatch fills it. AdditionalSchemeValidation, the watch
        /// list and every order entry identify the scheme by this value, not by the typed name.
        /// </summary>
        public TextBox txtSchemeId;
        /// <summary>
        /// ISIN box, matched as a prefix. InitialValidations requires it, and the scheme checks use
        /// it, only when gbDistributionAllowed is false. The search always passes it, and an empty
        /// value there becomes the pattern "%", which matches every non-null ISIN.
        /// </summary>
        public TextBox txtISINNo;
        private Button btnCancel;
        public Button btnSIP;
        public Button btnSWP;
        public Button btnAddToWatchList;
        /// <summary>
        /// Exchange choice. InitializeExchCombo fills it with BSE and NSE only. The handlers
        /// compare its Text, never its index, against those two strings.
        /// </summary>
        public ComboBox cboExch;
        /// <summary>
        /// Its selected value is not read by any search or check in this class. Only its index is
        /// set, relying on the fixed ALL, YES, NO order from PopulateSipAllowed.
        /// </summary>
        public ComboBox cboSipAllowed;
        public Label lblSipAllowed;
        /// <summary>
        /// Together, the states of the SIP and SWP boxes pick one of the four query sets in the
        /// eight-argument SearchScheme. Nothing else in this class reads them.
        /// </summary>
        private RaldeVia.BRAVERELComponentLayer.ExtendedControls.CheckBoxEx chkSip;
        private RaldeVia.BRAVERELComponentLayer.ExtendedControls.CheckBoxEx chkSwp;
        /// <summary>
        /// Exchange SIP button. It is shown and enabled only while BSE is the chosen exchange; the
        /// NSE and distribution paths hide and disable it.
        /// </summary>
        public Button btnExchangeSIP;

        #endregion

        #endregion

        #region Properites

        /// <summary>
        /// The opener sets this before the form loads to choose the source. PopulateFromMarketWatch
        /// overwrites it from the market watch row.
        /// </summary>
        public string PropSource
        {
            get { return Source; }
            set{Source = value;}
        }
        #endregion

        #region constructor
        /// <summary>
        /// Only stores the socket and builds the controls. The lists, the source and control
        /// visibility are set up later, in Load.
        /// </summary>
        public frmPlaceRequest(clsSocketLayer socket)
        {
            mobjSocketLayer = socket;
            InitializeComponent();
        }
        #endregion

        #region Create Params

        /// <summary>
        /// Windows Forms reads this property when it creates the window handle, so the extended
        /// style is in place before the first paint.
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                // Raising the extended style needs unmanaged-code permission, so it is demanded
                // before the base parameters are read.
                new System.Security.Permissions.SecurityPermission(System.Security.Permissions.SecurityPermissionFlag.UnmanagedCode).Demand();
                CreateParams cp = base.CreateParams;
                // Sets WS_EX_COMPOSITED so the form and all its child controls paint
                // double-buffered together, which stops the many controls flickering while they
                // are shown, hidden and refilled.
                cp.ExStyle |= 0x02000000; // WS_EX_COMPOSITED 
                return cp;
            }
            
        }

        #endregion
        #region Help Methods

        /// <summary>
        /// Doubles every single quote so a value can sit inside a quoted SQL literal, for example
        /// O'NEIL becomes O''NEIL. A null value is returned as null.
        /// </summary>
        private static string EscapeSql(string value)
        {
            // Only quotes are changed. A % or _ typed by the user still acts as a LIKE wildcard,
            // and the "%" made from "ALL" keeps working after escaping.
            return value == null ? value : value.Replace("'", "''");
        }

        /// <summary>
        /// Method to search Scheme
        /// </summary>
        public void SearchScheme(string exch,string AMCId , string FundCat, string SubCat, string SchemeName)
        {
            // Five-argument search. The name is matched as a prefix, categories go straight into
            // LIKE (so the caller must send "%" for all), and there is no ISIN, SIP or SWP filter.
            // btnSearch_Click uses the eight-argument overload instead.
            try
            {
                // Values are escaped here, not by callers. exch is left as it is because it is
                // only compared with fixed strings and never put into the query.
                AMCId = EscapeSql(AMCId);
                FundCat = EscapeSql(FundCat);
                SubCat = EscapeSql(SubCat);
                SchemeName = EscapeSql(SchemeName);

                string sSQL = string.Empty;

                // An exch value other than NSE, BSE or DISTRIBUTION leaves the query empty.
                if (exch == "NSE")
                {                    
                    // NSE: the name is a prefix match. The NFO flag must be N or Y, and the FMP
                    // flag N, empty, a single space or NULL, so FMP schemes flagged Y are left
                    // out. For example, SchemeName "ABC" finds "ABC GROWTH" but not "XYZ ABC".
                    sSQL = "SELECT MSM_AMC_ID ,MSM_SCHEME_ID , MSM_SCHEME_DESC ,MSM_SCH_CAT ,MSM_SCH_SUB_CAT , NM_NAV_VALUE ,NM_NAV_DATE ,MSM_MIN_PUR_AMT_NSE, MSM_ADDTNL_PUR_AMT_NSE ,MSM_NSE_ALLOWED , MSM_BSE_ALLOWED , MSM_DISP_ONL_DTB_ALLOW , AMC_NAME , MSM_ISIN , MSM_NRI_ALLOWED FROM MF_SCHEME_MASTER M ,AMC_MASTER A where M.MSM_AMC_ID = A.AMC_ID " +
                           " and MSM_AMC_ID = '" + AMCId + "' " +
                           " and MSM_SCH_CAT  like '" + FundCat + "' " +
                           " and  MSM_SCH_SUB_CAT  like '" + SubCat + "'" +
                           " and  MSM_SCHEME_DESC like '" + SchemeName + "%' and MSM_NSE_ALLOWED = 'Y' and MSM_NFO_YN in('N','Y') and (MSM_FMP_FLAG IN('N','',' ') OR MSM_FMP_FLAG IS NULL)" +
                           " order by MSM_SCHEME_DESC ";
                }
                else if (exch == "BSE")
                {
                    // BSE: same filters as NSE, but tests MSM_BSE_ALLOWED and returns the BSE
                    // minimum and additional purchase amount columns.
                    sSQL = "SELECT MSM_AMC_ID ,MSM_SCHEME_ID , MSM_SCHEME_DESC ,MSM_SCH_CAT ,MSM_SCH_SUB_CAT , NM_NAV_VALUE ,NM_NAV_DATE ,MSM_MIN_PUR_AMT_BSE, MSM_ADDTNL_PUR_AMT_BSE ,MSM_NSE_ALLOWED , MSM_BSE_ALLOWED , MSM_DISP_ONL_DTB_ALLOW , AMC_NAME , MSM_ISIN , MSM_NRI_ALLOWED FROM MF_SCHEME_MASTER M ,AMC_MASTER A where M.MSM_AMC_ID = A.AMC_ID " +
                           " and MSM_AMC_ID = '" + AMCId + "' " +
                           " and MSM_SCH_CAT like  '" + FundCat + "'" +
                           " and  MSM_SCH_SUB_CAT like  '" + SubCat + "'" +
                           " and  MSM_SCHEME_DESC like '" + SchemeName + "%' and MSM_BSE_ALLOWED = 'Y' and MSM_NFO_YN in('N','Y') and (MSM_FMP_FLAG IN('N','',' ') OR MSM_FMP_FLAG IS NULL)" +
                           " order by MSM_SCHEME_DESC ";
                }
                else if (exch == "DISTRIBUTION")
                {

                    // Distribution: gated by MSM_DISP_ONL_DTB_ALLOW. The NFO and FMP flags accept
                    // Y, N, empty, a space or NULL, so NFO and FMP schemes are included here,
                    // unlike on the exchanges.
                    sSQL = "SELECT MSM_AMC_ID ,MSM_SCHEME_ID , MSM_SCHEME_DESC ,MSM_SCH_CAT ,MSM_SCH_SUB_CAT , NM_NAV_VALUE ,NM_NAV_DATE ,MSM_MIN_PUR_AMT, MSM_ADDTNL_PUR_AMT ,MSM_NSE_ALLOWED , MSM_BSE_ALLOWED , MSM_DISP_ONL_DTB_ALLOW , AMC_NAME , MSM_ISIN , MSM_NRI_ALLOWED FROM MF_SCHEME_MASTER M ,AMC_MASTER A where M.MSM_AMC_ID = A.AMC_ID " +
                        " and MSM_AMC_ID = '" + AMCId + "' " +
                        " and MSM_SCH_CAT like '" + FundCat + "' " +
                        " and  MSM_SCH_SUB_CAT like '" + SubCat + "'" +
                        " and  MSM_SCHEME_DESC like '" + SchemeName + "%'  and MSM_DISP_ONL_DTB_ALLOW = 'Y' and (MSM_NFO_YN IN('Y','N','',' ')OR MSM_NFO_YN IS NULL) and (MSM_FMP_FLAG IN('Y','N','',' ') OR MSM_FMP_FLAG IS NULL)" +
                        " order by MSM_SCHEME_DESC  ";
                }
                DataTable dt = new DataTable();
                // The table from ExecuteReader replaces the empty one just created. An exception
                // from the query goes to the catch below, which only logs it.
                dt = clsBALCommon.gobjclsFunction.ExecuteReader(sSQL);

                // A null table and an empty table are treated the same and only show "No Data
                // Found"; no result window is opened.
                if (dt != null && dt.Rows.Count > 0)
                {
                    // A new result window is created on every search. The flag set below lets the
                    // next search and Cancel close it first.
                    clsMain.gobjFrmMdi.gobjfrmSearchResultMF = new frmSearchResult();
                    // As an owned form, the result window stays above the main window and closes
                    // with it.
                    clsMain.gobjFrmMdi.gobjfrmSearchResultMF.Owner = clsMain.gobjFrmMdi;

                    clsMain.gobjFrmMdi.gobjfrmSearchResultMF.ShowInTaskbar = false;
                    clsMain.gobjFrmMdi.gobjfrmSearchResultMF.StartPosition = FormStartPosition.CenterScreen;

                    // Filled before Show so the window opens with its rows; the source string goes
                    // with the table.
                    clsMain.gobjFrmMdi.gobjfrmSearchResultMF.PopulateSchemeSearchResult(dt, exch);
                    clsMain.gobjFrmMdi.gobjfrmSearchResultMF.Show();
                    clsMain.gobjFrmMdi.gobjfrmSearchResultMF.BringToFront();
                    // btnSearch_Click, btnCancel_Click and FormClosed read this flag to close the
                    // window again.
                    clsVariables.isSearchResultLoaded = true;
                   
                }
                else
                {
                    lblErrMsg.Text = "No Data Found";
                }
            }
            catch (Exception ex)
            {
                // Failures are only logged. No message is shown and the label is left as it was.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.FILELOG,"frmPlaceRequest","SearchScheme",ex);
            }
        }

        /// <summary>
        /// Returns true only when at least one scheme matches the filters and the ISIN prefix. This
        /// overload is used when distribution is not allowed, so exchange schemes must also be
        /// demat-enabled. Any failure is logged and returns false.
        /// </summary>
        public bool SchemeValidations(string exch, string AMCId, string FundCat, string SubCat, string SchemeName, string ISINNo)
        {
            bool status = false;
            // "ALL" in the category boxes stands for no filter, so it becomes the LIKE wildcard
            // "%" before quoting.
            if (FundCat.Trim() == "ALL")
            {
                // Trim runs before the try block, so these two arguments must not be null. Every
                // caller here passes trimmed control Text.
                FundCat = "%";
            }
            if (SubCat.Trim() == "ALL")
            {
                SubCat = "%";
            }
            try
            {
                AMCId = EscapeSql(AMCId);
                FundCat = EscapeSql(FundCat);
                SubCat = EscapeSql(SubCat);
                SchemeName = EscapeSql(SchemeName);
                ISINNo = EscapeSql(ISINNo);

                string sSQL = string.Empty;

                if (exch == "NSE")
                {
                    // NSE, ISIN form: name and ISIN are both prefixes, and the scheme must be
                    // demat-enabled. For example, name "ABC" with ISIN "AB12" accepts "ABC GROWTH"
                    // only if its ISIN starts with AB12. There is no NFO, FMP or ordering clause,
                    // because only the row count is read.
                    sSQL = "SELECT MSM_AMC_ID ,MSM_SCHEME_ID , MSM_SCHEME_DESC ,MSM_SCH_CAT ,MSM_SCH_SUB_CAT , NM_NAV_VALUE ,NM_NAV_DATE ,MSM_MIN_PUR_AMT, MSM_ADDTNL_PUR_AMT ,MSM_NSE_ALLOWED , MSM_BSE_ALLOWED , MSM_DISP_ONL_DTB_ALLOW , AMC_NAME , MSM_ISIN , MSM_NRI_ALLOWED FROM MF_SCHEME_MASTER M ,AMC_MASTER A where M.MSM_AMC_ID = A.AMC_ID " +
                           " and MSM_AMC_ID = '" + AMCId + "' " +
                           " and MSM_SCH_CAT like '" + FundCat + "' " +
                           " and  MSM_SCH_SUB_CAT like '" + SubCat + "'" +
                           " and  MSM_SCHEME_DESC like '" + SchemeName + "%' and MSM_ISIN like '" + ISINNo + "%' and MSM_NSE_ALLOWED = 'Y' and MSM_DEMAT_YN='Y'  ";
                }
                else if (exch == "BSE")
                {
                    // BSE form, identical apart from testing MSM_BSE_ALLOWED.
                    sSQL = "SELECT MSM_AMC_ID ,MSM_SCHEME_ID , MSM_SCHEME_DESC ,MSM_SCH_CAT ,MSM_SCH_SUB_CAT , NM_NAV_VALUE ,NM_NAV_DATE ,MSM_MIN_PUR_AMT, MSM_ADDTNL_PUR_AMT ,MSM_NSE_ALLOWED , MSM_BSE_ALLOWED , MSM_DISP_ONL_DTB_ALLOW , AMC_NAME , MSM_ISIN , MSM_NRI_ALLOWED FROM MF_SCHEME_MASTER M ,AMC_MASTER A where M.MSM_AMC_ID = A.AMC_ID " +
                           " and MSM_AMC_ID = '" + AMCId + "' " +
                           " and MSM_SCH_CAT like  '" + FundCat + "'" +
                           " and  MSM_SCH_SUB_CAT like  '" + SubCat + "'" +
                           " and  MSM_SCHEME_DESC like '" + SchemeName + "%' and MSM_ISIN like '" + ISINNo + "%' and MSM_BSE_ALLOWED = 'Y' and MSM_DEMAT_YN='Y' ";
                }
                else if (exch == "DISTRIBUTION")
                {

                    // Distribution form: no demat filter, only the distribution flag and the two
                    // prefixes.
                    sSQL = "SELECT MSM_AMC_ID ,MSM_SCHEME_ID , MSM_SCHEME_DESC ,MSM_SCH_CAT ,MSM_SCH_SUB_CAT , NM_NAV_VALUE ,NM_NAV_DATE ,MSM_MIN_PUR_AMT, MSM_ADDTNL_PUR_AMT ,MSM_NSE_ALLOWED , MSM_BSE_ALLOWED , MSM_DISP_ONL_DTB_ALLOW , AMC_NAME , MSM_ISIN , MSM_NRI_ALLOWED FROM MF_SCHEME_MASTER M ,AMC_MASTER A where M.MSM_AMC_ID = A.AMC_ID " +
                        " and MSM_AMC_ID = '" + AMCId + "' " +
                        " and MSM_SCH_CAT like '" + FundCat + "' " +
                        " and  MSM_SCH_SUB_CAT like '" + SubCat + "'" +
                        " and  MSM_SCHEME_DESC like '" + SchemeName + "%' and MSM_ISIN like '" + ISINNo + "%' and MSM_DISP_ONL_DTB_ALLOW = 'Y' ";
                }

                DataTable dt = new DataTable();
                // The checks go through CommonDatabaseQueryMasters, while the searches use
                // ExecuteReader. Only whether rows exist is read from the table.
                dt = clsBALCommon.gobjclsFunction.CommonDatabaseQueryMasters(sSQL);

                // Any row at all makes this true, so a short prefix that matches several schemes
                // still passes. The order paths then work on txtSchemeId, not on this match.
                if (dt != null && dt.Rows.Count > 0)
                {
                    status = true;
                }
                else
                {
                    status = false;
                }
            }
            catch (Exception ex)
            {
                // The ":isin" suffix tells this overload apart from the name-only one in the log.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.FILELOG, "frmPlaceRequest", "SchemeValidations:isin", ex);
            }

            return status;
        }
        /// <summary>
        /// Same check as SchemeValidations with ISIN, but the scheme must also allow redemption and
        /// SWP, which an SWP order needs.
        /// </summary>
        public bool SchemeValidationsSWP(string exch, string AMCId, string FundCat, string SubCat, string SchemeName, string ISINNo)
        {
            // Follows the ISIN form of SchemeValidations step by step; only the SQL is stricter.
            bool status = false;
            if (FundCat.Trim() == "ALL")
            {
                FundCat = "%";
            }
            if (SubCat.Trim() == "ALL")
            {
                SubCat = "%";
            }
            try
            {
                AMCId = EscapeSql(AMCId);
                FundCat = EscapeSql(FundCat);
                SubCat = EscapeSql(SubCat);
                SchemeName = EscapeSql(SchemeName);
                ISINNo = EscapeSql(ISINNo);

                string sSQL = string.Empty;

                if (exch == "NSE")
                {
                    // NSE: the ISIN-form NSE check plus MSM_REDEM_ALLOWED and MSM_SWP_YN, both
                    // 'Y'. A scheme that allows SWP but not redemption fails here.
                    sSQL = "SELECT MSM_AMC_ID ,MSM_SCHEME_ID , MSM_REDEM_ALLOWED, MSM_SWP_YN, MSM_SCHEME_DESC ,MSM_SCH_CAT ,MSM_SCH_SUB_CAT , NM_NAV_VALUE ,NM_NAV_DATE ,MSM_MIN_PUR_AMT, MSM_ADDTNL_PUR_AMT ,MSM_NSE_ALLOWED , MSM_BSE_ALLOWED , MSM_DISP_ONL_DTB_ALLOW , AMC_NAME , MSM_ISIN , MSM_NRI_ALLOWED FROM MF_SCHEME_MASTER M ,AMC_MASTER A where M.MSM_AMC_ID = A.AMC_ID " +
                           " and MSM_AMC_ID = '" + AMCId + "' " +
                           " and MSM_SCH_CAT like '" + FundCat + "' " +
                           " and  MSM_SCH_SUB_CAT like '" + SubCat + "'" +
                           " and  MSM_SCHEME_DESC like '" + SchemeName + "%' and MSM_ISIN like '" + ISINNo + "%' and MSM_NSE_ALLOWED = 'Y' and MSM_DEMAT_YN='Y' AND MSM_REDEM_ALLOWED ='Y' AND MSM_SWP_YN ='Y' ";
                }
                else if (exch == "BSE")
                {
                    // BSE form, the same as NSE apart from MSM_BSE_ALLOWED.
                    sSQL = "SELECT MSM_AMC_ID ,MSM_SCHEME_ID , MSM_REDEM_ALLOWED, MSM_SWP_YN, MSM_SCHEME_DESC ,MSM_SCH_CAT ,MSM_SCH_SUB_CAT , NM_NAV_VALUE ,NM_NAV_DATE ,MSM_MIN_PUR_AMT, MSM_ADDTNL_PUR_AMT ,MSM_NSE_ALLOWED , MSM_BSE_ALLOWED , MSM_DISP_ONL_DTB_ALLOW , AMC_NAME , MSM_ISIN , MSM_NRI_ALLOWED FROM MF_SCHEME_MASTER M ,AMC_MASTER A where M.MSM_AMC_ID = A.AMC_ID " +
                           " and MSM_AMC_ID = '" + AMCId + "' " +
                           " and MSM_SCH_CAT like  '" + FundCat + "'" +
                           " and  MSM_SCH_SUB_CAT like  '" + SubCat + "'" +
                           " and  MSM_SCHEME_DESC like '" + SchemeName + "%' and MSM_ISIN like '" + ISINNo + "%' and MSM_BSE_ALLOWED = 'Y' and MSM_DEMAT_YN='Y' AND MSM_REDEM_ALLOWED ='Y' AND MSM_SWP_YN ='Y' ";
                }
                else if (exch == "DISTRIBUTION")
                {

                    // Distribution form: no demat filter, but redemption and SWP must both be
                    // allowed.
                    sSQL = "SELECT MSM_AMC_ID ,MSM_SCHEME_ID , MSM_REDEM_ALLOWED, MSM_SWP_YN, MSM_SCHEME_DESC ,MSM_SCH_CAT ,MSM_SCH_SUB_CAT , NM_NAV_VALUE ,NM_NAV_DATE ,MSM_MIN_PUR_AMT, MSM_ADDTNL_PUR_AMT ,MSM_NSE_ALLOWED , MSM_BSE_ALLOWED , MSM_DISP_ONL_DTB_ALLOW , AMC_NAME , MSM_ISIN , MSM_NRI_ALLOWED FROM MF_SCHEME_MASTER M ,AMC_MASTER A where M.MSM_AMC_ID = A.AMC_ID " +
                        " and MSM_AMC_ID = '" + AMCId + "' " +
                        " and MSM_SCH_CAT like '" + FundCat + "' " +
                        " and  MSM_SCH_SUB_CAT like '" + SubCat + "'" +
                        " and  MSM_SCHEME_DESC like '" + SchemeName + "%' and MSM_ISIN like '" + ISINNo + "%' and MSM_DISP_ONL_DTB_ALLOW = 'Y' AND MSM_REDEM_ALLOWED ='Y' AND MSM_SWP_YN ='Y' ";
                }

                DataTable dt = new DataTable();
                // Result handling is the same as in SchemeValidations: any row gives true, and an
                // exception is logged and leaves false.
                dt = clsBALCommon.gobjclsFunction.CommonDatabaseQueryMasters(sSQL);

                if (dt != null && dt.Rows.Count > 0)
                {
                    status = true;
                }
                else
                {
                    status = false;
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.FILELOG, "frmPlaceRequest", "SchemeValidationsSWP:isin", ex);
            }

            return status;
        }
        
        /// <summary>
        /// Name-only check used when distribution is allowed, so no ISIN is required and there is
        /// no demat filter.
        /// </summary>
        public bool SchemeValidations(string exch, string AMCId, string FundCat, string SubCat, string SchemeName)
        {
            #region ELSS Validation
            // The "(ELSS)" tag shown in the name box is not part of the stored description, so it
            // is removed before the prefix match. For example "ABC TAX SAVER (ELSS)" is matched as
            // "ABC TAX SAVER".
            if (SchemeName.Contains("ELSS"))
            {
                // The test looks for "ELSS" but removes only "(ELSS)", so a name such as "ELSS
                // FUND" keeps its text and is only trimmed.
                SchemeName = SchemeName.Replace("(ELSS)", "").Trim();
            }
            #endregion

            // Same flow as the ISIN form, with no ISIN argument to escape or match.
            bool status=false;
            if (FundCat.Trim()=="ALL")
            {
                FundCat="%";
            }
            if (SubCat.Trim()=="ALL")
            {
                SubCat="%";
            }
            try
            {
                AMCId = EscapeSql(AMCId);
                FundCat = EscapeSql(FundCat);
                SubCat = EscapeSql(SubCat);
                SchemeName = EscapeSql(SchemeName);

                string sSQL = string.Empty;

                if (exch == "NSE")
                {
                    // NSE, name only: no ISIN, demat, NFO or FMP filter. Only the name prefix, the
                    // filters and MSM_NSE_ALLOWED apply.
                    sSQL = "SELECT MSM_AMC_ID ,MSM_SCHEME_ID , MSM_SCHEME_DESC ,MSM_SCH_CAT ,MSM_SCH_SUB_CAT , NM_NAV_VALUE ,NM_NAV_DATE ,MSM_MIN_PUR_AMT_NSE, MSM_ADDTNL_PUR_AMT_NSE ,MSM_NSE_ALLOWED , MSM_BSE_ALLOWED , MSM_DISP_ONL_DTB_ALLOW , AMC_NAME , MSM_ISIN , MSM_NRI_ALLOWED FROM MF_SCHEME_MASTER M ,AMC_MASTER A where M.MSM_AMC_ID = A.AMC_ID " +
                           " and MSM_AMC_ID = '" + AMCId + "' " +
                           " and MSM_SCH_CAT like '" + FundCat + "' " +
                           " and  MSM_SCH_SUB_CAT like '" + SubCat + "'" +
                           " and  MSM_SCHEME_DESC like '" + SchemeName + "%' and MSM_NSE_ALLOWED = 'Y' ";
                }
                else if (exch == "BSE")
                {
                    // BSE, name only: like NSE with MSM_BSE_ALLOWED and the BSE amount columns.
                    sSQL = "SELECT MSM_AMC_ID ,MSM_SCHEME_ID , MSM_SCHEME_DESC ,MSM_SCH_CAT ,MSM_SCH_SUB_CAT , NM_NAV_VALUE ,NM_NAV_DATE ,MSM_MIN_PUR_AMT_BSE, MSM_ADDTNL_PUR_AMT_BSE ,MSM_NSE_ALLOWED , MSM_BSE_ALLOWED , MSM_DISP_ONL_DTB_ALLOW , AMC_NAME , MSM_ISIN , MSM_NRI_ALLOWED FROM MF_SCHEME_MASTER M ,AMC_MASTER A where M.MSM_AMC_ID = A.AMC_ID " +
                           " and MSM_AMC_ID = '" + AMCId + "' " +
                           " and MSM_SCH_CAT like '" + FundCat + "' " +
                           " and  MSM_SCH_SUB_CAT like '" + SubCat + "'" +
                           " and  MSM_SCHEME_DESC like '" + SchemeName + "%' and MSM_BSE_ALLOWED = 'Y' ";
                }
                else if (exch == "DISTRIBUTION")
                {

                    // Distribution, name only: tests just MSM_DISP_ONL_DTB_ALLOW beyond the common
                    // filters.
                    sSQL = "SELECT MSM_AMC_ID ,MSM_SCHEME_ID , MSM_SCHEME_DESC ,MSM_SCH_CAT ,MSM_SCH_SUB_CAT , NM_NAV_VALUE ,NM_NAV_DATE ,MSM_MIN_PUR_AMT, MSM_ADDTNL_PUR_AMT ,MSM_NSE_ALLOWED , MSM_BSE_ALLOWED , MSM_DISP_ONL_DTB_ALLOW , AMC_NAME , MSM_ISIN , MSM_NRI_ALLOWED FROM MF_SCHEME_MASTER M ,AMC_MASTER A where M.MSM_AMC_ID = A.AMC_ID " +
                        " and MSM_AMC_ID = '" + AMCId + "' " +
                        " and MSM_SCH_CAT like '" + FundCat + "' " +
                        " and  MSM_SCH_SUB_CAT like '" + SubCat + "'" +
                        " and  MSM_SCHEME_DESC like '" + SchemeName + "%'  and MSM_DISP_ONL_DTB_ALLOW = 'Y' ";
                }
            
                DataTable dt = new DataTable();
                // Any matching row gives true. An empty table, or an exception that is logged
                // below, leaves false.
                dt = clsBALCommon.gobjclsFunction.CommonDatabaseQueryMasters(sSQL);

                if (dt != null && dt.Rows.Count > 0)
                {
                    status = true;
                }
                else
                {
                    status = false;                        
                }              
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.FILELOG, "frmPlaceRequest", "SchemeValidations", ex);
            }
            
            return status;
        }

        /// <summary>
        /// Name-only form of the SWP check: the scheme must allow redemption and SWP as well as the
        /// chosen source.
        /// </summary>
        public bool SchemeValidationsSWP(string exch, string AMCId, string FundCat, string SubCat, string SchemeName)
        {
            #region ELSS Validation
            // As in the other name-only check, only the bracketed tag is removed before matching.
            if (SchemeName.Contains("ELSS"))
            {
                SchemeName = SchemeName.Replace("(ELSS)", "").Trim();
            }
            #endregion

            bool status = false;
            if (FundCat.Trim() == "ALL")
            {
                FundCat = "%";
            }
            if (SubCat.Trim() == "ALL")
            {
                SubCat = "%";
            }
            try
            {
                AMCId = EscapeSql(AMCId);
                FundCat = EscapeSql(FundCat);
                SubCat = EscapeSql(SubCat);
                SchemeName = EscapeSql(SchemeName);

                string sSQL = string.Empty;

                if (exch == "NSE")
                {
                    // NSE: the name-only NSE check plus redemption and SWP both 'Y'; no ISIN or
                    // demat condition.
                    sSQL = "SELECT MSM_AMC_ID ,MSM_SCHEME_ID , MSM_REDEM_ALLOWED, MSM_SWP_YN , MSM_SCHEME_DESC ,MSM_SCH_CAT ,MSM_SCH_SUB_CAT , NM_NAV_VALUE ,NM_NAV_DATE ,MSM_MIN_PUR_AMT_NSE, MSM_ADDTNL_PUR_AMT_NSE ,MSM_NSE_ALLOWED , MSM_BSE_ALLOWED , MSM_DISP_ONL_DTB_ALLOW , AMC_NAME , MSM_ISIN , MSM_NRI_ALLOWED FROM MF_SCHEME_MASTER M ,AMC_MASTER A where M.MSM_AMC_ID = A.AMC_ID " +
                           " and MSM_AMC_ID = '" + AMCId + "' " +
                           " and MSM_SCH_CAT like '" + FundCat + "' " +
                           " and  MSM_SCH_SUB_CAT like '" + SubCat + "'" +
                           " and  MSM_SCHEME_DESC like '" + SchemeName + "%' and MSM_NSE_ALLOWED = 'Y' AND MSM_REDEM_ALLOWED ='Y' AND MSM_SWP_YN ='Y' ";
                }
                else if (exch == "BSE")
                {
                    // BSE counterpart of the NSE query, with MSM_BSE_ALLOWED.
                    sSQL = "SELECT MSM_AMC_ID ,MSM_SCHEME_ID , MSM_REDEM_ALLOWED, MSM_SWP_YN , MSM_SCHEME_DESC ,MSM_SCH_CAT ,MSM_SCH_SUB_CAT , NM_NAV_VALUE ,NM_NAV_DATE ,MSM_MIN_PUR_AMT_BSE, MSM_ADDTNL_PUR_AMT_BSE ,MSM_NSE_ALLOWED , MSM_BSE_ALLOWED , MSM_DISP_ONL_DTB_ALLOW , AMC_NAME , MSM_ISIN , MSM_NRI_ALLOWED FROM MF_SCHEME_MASTER M ,AMC_MASTER A where M.MSM_AMC_ID = A.AMC_ID " +
                           " and MSM_AMC_ID = '" + AMCId + "' " +
                           " and MSM_SCH_CAT like '" + FundCat + "' " +
                           " and  MSM_SCH_SUB_CAT like '" + SubCat + "'" +
                           " and  MSM_SCHEME_DESC like '" + SchemeName + "%' and MSM_BSE_ALLOWED = 'Y' AND MSM_REDEM_ALLOWED ='Y' AND MSM_SWP_YN ='Y' ";
                }
                else if (exch == "DISTRIBUTION")
                {

                    // Distribution: distribution flag plus redemption and SWP allowed.
                    sSQL = "SELECT MSM_AMC_ID ,MSM_SCHEME_ID , MSM_REDEM_ALLOWED, MSM_SWP_YN , MSM_SCHEME_DESC ,MSM_SCH_CAT ,MSM_SCH_SUB_CAT , NM_NAV_VALUE ,NM_NAV_DATE ,MSM_MIN_PUR_AMT, MSM_ADDTNL_PUR_AMT ,MSM_NSE_ALLOWED , MSM_BSE_ALLOWED , MSM_DISP_ONL_DTB_ALLOW , AMC_NAME , MSM_ISIN , MSM_NRI_ALLOWED FROM MF_SCHEME_MASTER M ,AMC_MASTER A where M.MSM_AMC_ID = A.AMC_ID " +
                        " and MSM_AMC_ID = '" + AMCId + "' " +
                        " and MSM_SCH_CAT like '" + FundCat + "' " +
                        " and  MSM_SCH_SUB_CAT like '" + SubCat + "'" +
                        " and  MSM_SCHEME_DESC like '" + SchemeName + "%'  and MSM_DISP_ONL_DTB_ALLOW = 'Y' AND MSM_REDEM_ALLOWED ='Y' AND MSM_SWP_YN ='Y' ";
                }

                DataTable dt = new DataTable();
                // True on any row, false on none or on a logged exception.
                dt = clsBALCommon.gobjclsFunction.CommonDatabaseQueryMasters(sSQL);

                if (dt != null && dt.Rows.Count > 0)
                {
                    status = true;
                }
                else
                {
                    status = false;
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.FILELOG, "frmPlaceRequest", "SchemeValidationsSWP", ex);
            }

            return status;
        }

        #endregion

        #region Events

        /// <summary>
        /// Checks the form, confirms the scheme in the scheme master, then runs the purchase rules,
        /// and only then opens the order entry for the chosen source with order type 'P'.
        /// </summary>
        private void btPurchase_Click(object sender, EventArgs e)
        {
            // Marks this purchase as started from this dialog rather than from unit holdings.
            clsVariables.isInvokdedFromUnitHolding = false;
            // Holds the refusal message from AdditionalSchemeValidation; empty means the order may
            // go ahead.
            string bOrderTypeMF = string.Empty;
            try
            {
                lblErrMsg.Text = string.Empty;
                // Both checks run before either result is read. A failed form check returns
                // quietly, leaving its own message on the label.
                bool inVal = InitialValidations();

                // Maps the screen to the source string the checks expect. In exchange mode,
                // cboExch text other than BSE or NSE leaves it empty, and the scheme check then
                // builds no query.
                string exchange = string.Empty;
                if (rdDistribution.Checked == true)
                {
                    exchange = "DISTRIBUTION";
                }
                else if (rdExch.Checked == true)
                {
                    if (cboExch.Text == "BSE")
                    {
                        exchange = "BSE";
                    }
                    else if (cboExch.Text == "NSE")
                    {
                        exchange = "NSE";
                    }
                }
                
                bool saveVal;
                // Which overload runs decides whether the ISIN takes part in the match.
                if (clsVariables.gbDistributionAllowed == false)
                {
                    // With gbDistributionAllowed false, the ISIN form requires demat and an ISIN
                    // prefix. With it true, the name-only form ignores txtISINNo.
                    saveVal = SchemeValidations(exchange, cboAMCId.Text.Trim(), cboFundCat.Text.Trim(), cboSubCat.Text.Trim(),
                        txtSchName.Text.Trim(), txtISINNo.Text.Trim());
                }
                else
                {
                    saveVal = SchemeValidations(exchange, cboAMCId.Text.Trim(), cboFundCat.Text.Trim(), cboSubCat.Text.Trim(),
                           txtSchName.Text.Trim());
                }

                if (inVal == false)
                    return;

                // This message names only the scheme, even when the ISIN took part in the check.
                if (saveVal == false)
                {
                    lblErrMsg.Text = "Invalid scheme Name";
                    return;
                }
                // Both flags are true by this point, because each false case has already returned.
                if (inVal && saveVal == true)
                {
                    // 'P' makes the rule check purchase permission and the NFO category. A
                    // non-empty answer is shown on the label and stops the order.
                    bOrderTypeMF = AdditionalSchemeValidation('P');
                    
                    if(bOrderTypeMF != string.Empty)
                    {
                        lblErrMsg.Text = bOrderTypeMF.Trim();
                        return;
                    }
                    else
                    {
                        // Type 1 is read by the order entry as a purchase opened from here.
                        clsVariables.gnPurchaseType = 1;
                
                        if (rdDistribution.Checked == true)
                        {
                            // Any order entry already open is closed and released first, so the
                            // new one always shows the scheme chosen now. The null check that
                            // follows also covers a form that is open while the flag is false.
                            if (clsVariables.isMFDOrderEntryLoaded == true)
                            {
                                clsMain.gobjFrmMdi.gobjfrmMFDOrderEntryMF.Close();
                                clsMain.gobjFrmMdi.gobjfrmMFDOrderEntryMF = null;
                                clsVariables.isMFDOrderEntryLoaded = false;
                            }
                            if (clsMain.gobjFrmMdi.gobjfrmMFDOrderEntryMF != null)
                            {
                                clsMain.gobjFrmMdi.gobjfrmMFDOrderEntryMF.Close();
                                clsMain.gobjFrmMdi.gobjfrmMFDOrderEntryMF = null;
                            }
                            if (clsMain.gobjFrmMdi.gobjfrmMFDOrderEntryMF == null)
                            {
                                // Opens the distribution order entry for the hidden scheme id with
                                // type 'P'; the AMC id and the name go with it.
                                clsMain.gobjFrmMdi.OpenMFDOrderEntryMF(cboAMCId.Text.Trim(), txtSchemeId.Text.Trim(), txtSchName.Text.Trim(), 'P');

                            }

                        }
                        else if (rdExch.Checked == true)
                        {
                            if (clsVariables.isOrderEntryLoaded == true)
                            {
                                // The pending-orders flag is reset together with the loaded flag,
                                // as Load and redemption also do.
                                clsMain.gobjFrmMdi.gobjfrmOrderEntryMF.Close();
                                clsMain.gobjFrmMdi.gobjfrmOrderEntryMF = null;
                                clsVariables.isOrderEntryLoaded = false;
                                clsVariables.isOrderEntryLoadedFromPendingOrders = false;
                            }
                            if (clsMain.gobjFrmMdi.gobjfrmOrderEntryMF != null)
                            {
                                clsMain.gobjFrmMdi.gobjfrmOrderEntryMF.Close();
                                clsMain.gobjFrmMdi.gobjfrmOrderEntryMF = null;
                            }
                            if (clsMain.gobjFrmMdi.gobjfrmOrderEntryMF == null)
                            {
                                // The exchange entry also gets the cboExch text, which the
                                // distribution entry does not take.
                                clsMain.gobjFrmMdi.OpenfrmOrderEntryMF(cboAMCId.Text.Trim(), txtSchemeId.Text.Trim(), txtSchName.Text.Trim(), cboExch.Text.Trim(), 'P');
                                // The flag lets the next request and the form Load close this
                                // order entry.
                                clsVariables.isOrderEntryLoaded = true;
                            }
                        }
 
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception, including one from opening the order entry, is only logged.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.FILELOG, "frmPlaceRequest", "btPurchase_Click", ex);
            }

        }

        /// <summary>
        /// Closes any earlier result window, maps the screen filters to the query form and runs the
        /// search that also honours the SIP and SWP boxes.
        /// </summary>
        private void btnSearch_Click(object sender, EventArgs e)
        {
            string exchange = string.Empty;
            // Cleared first so a new search does not show the previous message.
            lblErrMsg.Text=string.Empty;
            string fundCat = string.Empty;
            string subCat = string.Empty;
            string schemeName = string.Empty;

            try
            {
                // Only one result window is kept; the old one is closed and disposed before a new
                // search makes another.
                if (clsVariables.isSearchResultLoaded == true)
                {

                    // Close, then Dispose, then the reference is cleared, so the next result
                    // window is always a new instance.
                    clsMain.gobjFrmMdi.gobjfrmSearchResultMF.Close();
                    clsMain.gobjFrmMdi.gobjfrmSearchResultMF.Dispose();
                    clsMain.gobjFrmMdi.gobjfrmSearchResultMF = null;
                    clsVariables.isSearchResultLoaded = false;

                }

                // The wait cursor covers both the query and the opening of the result window.
                this.Cursor = Cursors.WaitCursor;
                
                if (rdDistribution.Checked == true)
                {
                    exchange = "DISTRIBUTION";
                }
                else if (rdExch.Checked == true)
                {
                    if (cboExch.Text == "BSE")
                    {
                        exchange = "BSE";
                    }
                    else if (cboExch.Text == "NSE")
                    {
                        exchange = "NSE";
                    }
                }

                // Trimmed values go to the query. The "ALL" mapping below compares against this
                // trimmed text.
                fundCat = cboFundCat.Text.Trim();
                subCat = cboSubCat.Text.Trim();
                schemeName = txtSchName.Text.Trim();
                // "ALL" becomes "%" here because SearchScheme puts these values straight into
                // LIKE.
                if (fundCat == "ALL")
                {
                    fundCat = "%";
                }
                if (subCat == "ALL")
                {
                    subCat = "%";
                }

                
                if(rdDistribution.Checked == true)
                {
                    #region ELSS Validation
                    // Removes the "(ELSS)" tag so the name matches the stored description, for
                    // example "XYZ TAX SAVER (ELSS)" searches for "XYZ TAX SAVER".
                    if (txtSchName.Text.Contains("ELSS"))
                    {
                        schemeName =  schemeName.Replace("(ELSS)", "").Trim();
                    }
                    #endregion

                    // The ISIN text and both boxes go to the eight-argument search, which picks
                    // one of four query sets from the boxes.
                    this.SearchScheme(exchange, cboAMCId.Text.Trim(), fundCat, subCat, schemeName,
                        txtISINNo.Text.Trim(),chkSip.Checked,chkSwp.Checked);
                }
                else
                {
                    // The exchange path calls the same search without the ELSS step, so an
                    // exchange name keeps any "(ELSS)" text in its pattern.
                    this.SearchScheme(exchange, cboAMCId.Text.Trim(), fundCat, subCat, schemeName,
                        txtISINNo.Text.Trim(), chkSip.Checked, chkSwp.Checked);
                }


                // The cursor is also reset in the catch block so a failed search does not leave
                // the wait cursor.
                this.Cursor = Cursors.Default;
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.FILELOG, "frmPlaceRequest", "btnSearch_Click", ex);
                this.Cursor = Cursors.Default;
            }
            
        }

        /// <summary>
        /// Left empty; the AMC lists are driven by cboAMCId_SelectedIndexChanged.
        /// </summary>
        private void cboAMCName_SelectedIndexChanged(object sender, EventArgs e)
        {
        }
        
        /// <summary>
        /// Registers the form once by name, closes any open order entry windows so a fresh request
        /// starts alone, and sets up the source buttons from the user's rights.
        /// </summary>
        private void frmPlaceRequest_Load(object sender, EventArgs e)
        {
        
            // The form is added to the dictionary and pushed on the stack only the first time its
            // name is seen, so a repeated Load does not add it twice.
            if(!clsVariables.dictMFForms.ContainsKey(this.Name))
            {
                // Open Form and add Entry into Dictionary.
                clsVariables.dictMFForms.Add(this.Name, this);
                // Pushed onto the stack under the same condition as the dictionary entry, so both
                // hold the form once.
                clsVariables.mfFormStack.Push(this);
            }

            Form frmThis = this;
            // Saved settings and position are applied before the try block, so an exception here
            // is not caught by this handler.
            clsUICommon.GetFormSettings(ref frmThis, 0);
            SettingsManager.SetFormPosition(this, 0);
            try
            {
                // Both source buttons are hidden; the source is still chosen in code by checking
                // one of them, which fires its CheckedChanged handler.
                rdDistribution.Visible = false;
                rdExch.Visible = false;
                if (clsVariables.isMFDOrderEntryLoaded)
                {
                    clsMain.gobjFrmMdi.gobjfrmMFDOrderEntryMF.Close();
                    clsMain.gobjFrmMdi.gobjfrmMFDOrderEntryMF = null;
                    clsVariables.isMFDOrderEntryLoaded = false;
                }

                if (clsVariables.isOrderEntryLoaded)
                {
                    clsMain.gobjFrmMdi.gobjfrmOrderEntryMF.Close();
                    clsMain.gobjFrmMdi.gobjfrmOrderEntryMF = null;
                    clsVariables.isOrderEntryLoaded = false;
                    clsVariables.isOrderEntryLoadedFromPendingOrders = false;
                }
                // This entry has no loaded flag. It is closed when the reference exists and is not
                // already disposed.
                if (clsMain.gobjFrmMdi.gobfrmMFESIPSWPOrderEntry != null && !clsMain.gobjFrmMdi.gobfrmMFESIPSWPOrderEntry.IsDisposed)
                {
                    clsMain.gobjFrmMdi.gobfrmMFESIPSWPOrderEntry.Close();
                    clsMain.gobjFrmMdi.gobfrmMFESIPSWPOrderEntry = null;
                }
                lblErrMsg.Text = string.Empty;
                // Hidden so the scheme id can only come from code, never from typing.
                txtSchemeId.Visible = false;
                txtSchName.MaxLength = 200;
                // With no source given by the caller, the dialog opens in exchange mode.
                if (string.IsNullOrEmpty(PropSource))
                {
                    PropSource = "EXCHANGE";
                }

                // For this user type, exchange mode also needs the client privilege flag set to
                // "Y" for BSE or NSE, not just the exchange being enabled.
                if (clsBALCommon.gobjclsVariable.OPERATOR_SPEEDEX_USER.Equals(clsBALCommon.gobjclsLogin.UserType))
                {
                    // Example: gblnBSEMF true with the BSE privilege "N", and gblnNSEMF false,
                    // disables exchange mode. This branch never changes rdDistribution.Enabled.
                    if ((clsVariables.gblnBSEMF && "Y".Equals(clsVariables.gstrMFBseClientPriv)) || (clsVariables.gblnNSEMF && "Y".Equals(clsVariables.gstrMFNseClientPriv)))
                    {
                        rdExch.Enabled = true;
                    }
                    else
                    {
                        rdExch.Enabled = false;
                    }
                    // Checked is set even when the button has just been disabled. Because both
                    // buttons are hidden, this is how the source gets chosen, and the handler
                    // still binds the lists.
                    if ("EXCHANGE".Equals(PropSource))
                    {
                        rdExch.Checked = true;
                    }
                    else
                    {
                        rdDistribution.Checked = true;
                    }
                }
                else
                {
                    if (clsVariables.gblnBSEMF || clsVariables.gblnNSEMF)
                    {
                        rdExch.Enabled = true;
                    }
                    else
                    {
                        rdExch.Enabled = false;
                    }
                    // In this branch the distribution button follows gblnMFD alone.
                    if (clsVariables.gblnMFD)
                    {
                        rdDistribution.Enabled = true;
                    }
                    else
                    {
                        rdDistribution.Enabled = false;
                    }
                    if ("EXCHANGE".Equals(PropSource))
                    {
                        rdExch.Checked = true;
                    }
                    else
                    {
                        rdDistribution.Checked = true;
                    }
                }
                // For this organisation value exchange mode is switched off and unchecked even if
                // it was chosen above.
                if (clsVariables.gstrOrganisation == "NORBENO")
                {
                    rdExch.Enabled = false;
                    rdExch.Checked = false;
                }

                // Both conditions must hold, so an EXCHANGE source whose button is disabled does
                // not show the SIP and SWP buttons here.
                if (rdExch.Enabled == true && rdExch.Checked == true)
                {
                    btnSIP.Visible = true;
                    btnSWP.Visible = true;
                }

                // Checking the SIP box makes the first search list SIP schemes only. The
                // SIP-allowed list is filled and then cleared and hidden, so its later selection
                // code only runs when items are present.
                chkSip.Checked = true;                
                PopulateSipAllowed();
                cboSipAllowed.Visible = false;
                cboSipAllowed.Items.Clear();
                chkSip.Visible = true;
                chkSwp.Visible = true;
                chkSip.Enabled = true;
                chkSwp.Enabled = true;
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.FILELOG, "frmPlaceRequest", "frmPlaceRequest_Load", ex);
            }
            
        }

        /// <summary>
        /// Switching to distribution hides the exchange box and refills the AMC lists from the
        /// distribution AMC table. The old bindings and items are cleared first so the combos do
        /// not mix lists.
        /// </summary>
        private void rdDistribution_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (rdDistribution.Checked == true)
                {
                    // btnAddToWatchList_Click reads gsMktSource to decide how the scheme is added.
                    clsVariables.gsMktSource = "DISTRIBUTION";                       
                    lblExch.Visible = false;
                    cboExch.Visible = false;
                    btnSWP.Enabled = true;
                    btnSIP.Enabled = true;
                    
                    // DataSource is cleared before Items.Clear because a bound ComboBox refuses
                    // changes to its Items collection.
                    cboAMCId.DataSource = null;
                    cboAMCName.DataSource = null;
                    cboAMCId.Items.Clear();
                    cboAMCName.Items.Clear();
                    cboFundCat.DataSource = null;
                    cboSubCat.DataSource = null;
                    cboFundCat.Items.Clear();
                    cboSubCat.Items.Clear();

                    btnExchangeSIP.Visible = false;
                    btnExchangeSIP.Enabled = false;

                    // In the distribution AMC table, column 0 is shown in the id box and column 1
                    // in the name box.
                    if (clsVariables.tblSearchDTBNAmc.Rows.Count > 0)
                    {
                        cboAMCId.DisplayMember = clsVariables.tblSearchDTBNAmc.Columns[0].ColumnName;
                        cboAMCId.DataSource = clsVariables.tblSearchDTBNAmc;
                        cboAMCName.DisplayMember = clsVariables.tblSearchDTBNAmc.Columns[1].ColumnName;
                        cboAMCName.DataSource = clsVariables.tblSearchDTBNAmc;

                        // Setting SelectedIndex to 0 raises cboAMCId_SelectedIndexChanged, which
                        // fills the category and sub-category lists for the first AMC.
                        cboAMCId.Text = cboAMCId.Items[0].ToString();
                        cboAMCName.Text = cboAMCName.Items[0].ToString();
                        
                        cboAMCId.SelectedIndex = 0;                        
                    }
                    else
                    {
                        // With no distribution AMCs, every list stays empty (they were cleared
                        // above) and a message is shown.
                        clsBALCommon.gobjclsFunction.MessageBoxShow(this, "No data found for distribution.", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ANY_FILELOG, "frmPlaceRequest:cboAMCId_SelectedIndexChanged", "No data found for distribution");
                    }
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.FILELOG, "frmPlaceRequest", "rdDistribution_CheckedChanged", ex);
            }
        }

        /// <summary>
        /// Lists only BSE and NSE, and only those enabled for MF. The first entry is selected when
        /// either is enabled, which raises cboExch_SelectedIndexChanged.
        /// </summary>
        private void InitializeExchCombo()
        {
            try
            {
                // cboExch is never bound, so its items can be cleared directly.
                cboExch.Items.Clear();

                DataTable dt;
                // Ordering by id puts BSE before NSE. When both are enabled, BSE becomes item 0
                // and is selected first.
                String sSQLExch = "select distinct EXM_EXCH_ID from EXCH_MASTER order by EXM_EXCH_ID";
                dt = clsBALCommon.gobjclsFunction.ExecuteReader(sSQLExch);

                if (dt != null)
                {
                    // Rows other than BSE and NSE are skipped, and so is BSE or NSE when its MF
                    // flag is off.
                    foreach (DataRow drExch in dt.Rows)
                    {
                        if (drExch["EXM_EXCH_ID"].ToString() == "BSE" && clsVariables.gblnBSEMF)
                        {
                            cboExch.Items.Add(drExch["EXM_EXCH_ID"].ToString());
                        }
                        else if (drExch["EXM_EXCH_ID"].ToString() == "NSE" && clsVariables.gblnNSEMF)
                        {
                            cboExch.Items.Add(drExch["EXM_EXCH_ID"].ToString());
                        }
                    }
                    if (clsVariables.gblnBSEMF || clsVariables.gblnNSEMF)
                    {
                        // When an exchange is enabled in the flags but missing from the exchange
                        // master, the list is empty and reading item 0 throws; the catch only logs
                        // it.
                        cboExch.Text = cboExch.Items[0].ToString();

                    }
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.FILELOG, "frmPlaceRequest", "InitializeExchCombo", ex);
            }
        }
        /// <summary>
        /// Turning on exchange mode shows the exchange box. SWP starts enabled only for BSE, and
        /// the exchange list is then rebuilt, which reselects the first exchange.
        /// </summary>
        private void rdExch_CheckedChanged(object sender, EventArgs e)
        {
            if (rdExch.Checked == true)
            {
                // Exchange mode records EXCHANGE in gsMktSource for the watch list button.
                clsVariables.gsMktSource = "EXCHANGE";                              
                lblExch.Visible = true;
                cboExch.Visible = true;
                btnSIP.Enabled = true;
                // This reads cboExch.Text before InitializeExchCombo refills it, so it reflects
                // the previous choice. cboExch_SelectedIndexChanged, raised by the refill, sets
                // SWP and Exchange SIP again for the exchange actually chosen.
                if (cboExch.Text == "BSE")
                {
                    btnExchangeSIP.Visible = false;
                    btnExchangeSIP.Enabled = false;
                }
                if (cboExch.Text.Trim() != "BSE")
                {
                    btnSWP.Enabled = false;
                }
                else
                {
                    btnSWP.Enabled = true;
                }
                // Rebuilding the list reselects the first exchange, which raises
                // cboExch_SelectedIndexChanged and binds its AMC list.
                InitializeExchCombo();                
            }            
        }

        /// <summary>
        /// Rebinds the AMC lists for the chosen exchange. NSE turns off SWP and Exchange SIP; BSE
        /// turns both on. The name box is always cleared, and the ISIN box only when it is
        /// required.
        /// </summary>
        private void cboExch_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Same clearing as in rdDistribution_CheckedChanged, so lists from the previous
                // exchange or source never remain.
                cboAMCId.DataSource = null;
                cboAMCName.DataSource = null;
                cboAMCId.Items.Clear();
                cboAMCName.Items.Clear();
                cboFundCat.DataSource = null;
                cboSubCat.DataSource = null;
                cboFundCat.Items.Clear();
                cboSubCat.Items.Clear();

                if (cboExch.Text.Trim() == "NSE")
                {
                    // gsMktExchange follows the exchange chosen here; this class only writes it.
                    clsVariables.gsMktExchange = "NSE";                    
                    if (clsVariables.tblSearchNSEAmc.Rows.Count > 0)
                    {
                        cboAMCId.DisplayMember = clsVariables.tblSearchNSEAmc.Columns[0].ColumnName;
                        cboAMCId.DataSource = clsVariables.tblSearchNSEAmc;
                        cboAMCName.DisplayMember = clsVariables.tblSearchNSEAmc.Columns[1].ColumnName;
                        cboAMCName.DataSource = clsVariables.tblSearchNSEAmc;
                        
                        // Both texts are set to the first row before the index. The index change
                        // then raises the AMC handler that loads that AMC's categories.
                        cboAMCId.Text = cboAMCId.Items[0].ToString();
                        cboAMCName.Text = cboAMCName.Items[0].ToString();

                        // Setting index 0 raises the AMC handler, which loads the categories of
                        // the first AMC.
                        cboAMCId.SelectedIndex = 0;                        
                    }
                    else
                    {
                        clsBALCommon.gobjclsFunction.MessageBoxShow(this, "No data found for Exchange NSE.", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ANY_FILELOG, "frmPlaceRequest:cboExch_SelectedIndexChanged", "No data found for Exchange NSE");
                    }
                    // SWP and Exchange SIP are switched off for NSE whether or not any AMCs were
                    // found.
                    btnSWP.Enabled = false;
                    btnExchangeSIP.Visible = false;
                    btnExchangeSIP.Enabled = false;
                }

                else if (cboExch.Text.Trim() == "BSE")
                {
                    clsVariables.gsMktExchange = "BSE";                      
                    if (clsVariables.tblSearchBSEAmc.Rows.Count > 0)
                    {
                        cboAMCId.DisplayMember = clsVariables.tblSearchBSEAmc.Columns[0].ColumnName;
                        cboAMCId.DataSource = clsVariables.tblSearchBSEAmc;
                        cboAMCName.DisplayMember = clsVariables.tblSearchBSEAmc.Columns[1].ColumnName;
                        cboAMCName.DataSource = clsVariables.tblSearchBSEAmc;

                        cboAMCId.Text = cboAMCId.Items[0].ToString();
                        cboAMCName.Text = cboAMCName.Items[0].ToString();

                        cboAMCId.SelectedIndex = 0;                        
                    }
                    else
                    {
                        clsBALCommon.gobjclsFunction.MessageBoxShow(this,"No data found for Exchange BSE.", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ANY_FILELOG, "frmPlaceRequest:cboExch_SelectedIndexChanged", "No data found for Exchange BSE");
                    }

                    // For BSE both are switched on, again whether or not the AMC table had rows.
                    btnSWP.Enabled = true;
                    btnExchangeSIP.Visible = true;
                    btnExchangeSIP.Enabled = true;
                }

                // The name is cleared for any exchange text, including text that is neither NSE
                // nor BSE.
                txtSchName.Clear();

                // The ISIN is cleared only while it is a required field.
                if (clsVariables.gbDistributionAllowed == false)
                {
                    txtISINNo.Clear();
                }
               
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.FILELOG, "frmPlaceRequest", "cboExch_SelectedIndexChanged", ex);
            }
            
        }
        /// <summary>
        /// Same flow as purchase, with order type 'R' and the redemption rule; the error text names
        /// the ISIN only when the ISIN took part in the check.
        /// </summary>
        private void btnRedeem_Click(object sender, EventArgs e)
        {
            // Holds the refusal message from AdditionalSchemeValidation; empty means the
            // redemption may go ahead.
            string bOrderTypeMF = string.Empty;
            try
            {
                lblErrMsg.Text = string.Empty;
                bool inVal = InitialValidations();


                string exchange = string.Empty;
                if (rdDistribution.Checked == true)
                {
                    exchange = "DISTRIBUTION";
                }
                else if (rdExch.Checked == true)
                {
                    if (cboExch.Text == "BSE")
                    {
                        exchange = "BSE";
                    }
                    else if (cboExch.Text == "NSE")
                    {
                        exchange = "NSE";
                    }
                }
                

                bool saveVal;
                // Redemption uses the same overload choice as purchase, not the SWP check.
                if (clsVariables.gbDistributionAllowed == false)
                {
                    saveVal = SchemeValidations(exchange, cboAMCId.Text.Trim(), cboFundCat.Text.Trim(), cboSubCat.Text.Trim(),
                        txtSchName.Text.Trim(), txtISINNo.Text.Trim());
                }
                else
                {
                    saveVal = SchemeValidations(exchange, cboAMCId.Text.Trim(), cboFundCat.Text.Trim(), cboSubCat.Text.Trim(),
                            txtSchName.Text.Trim());
                }

                if (inVal == false)
                    return;

                if (saveVal == false)
                {
                    // The message mentions the ISIN only when the ISIN form of the check was used.
                    if (clsVariables.gbDistributionAllowed == true)
                    {
                        lblErrMsg.Text = "Invalid scheme Name";
                    }
                    else
                    {
                        lblErrMsg.Text = "Invalid scheme Name or ISIN number";
                    }
                    return;
                }
                if (inVal && saveVal == true)
                {
                    // 'R' checks redemption permission instead of purchase, and the NFO category
                    // rule still applies.
                    bOrderTypeMF = AdditionalSchemeValidation('R');

                    if (bOrderTypeMF != string.Empty)
                    {
                        lblErrMsg.Text = bOrderTypeMF.Trim();
                        return;
                    }
                    else
                    {
                        if (rdDistribution.Checked == true)
                        {
                            // The distribution entry is closed through its flag; the null check
                            // below then opens a new one only when no reference remains.
                            if (clsVariables.isMFDOrderEntryLoaded == true)
                            {
                                clsMain.gobjFrmMdi.gobjfrmMFDOrderEntryMF.Close();
                                clsMain.gobjFrmMdi.gobjfrmMFDOrderEntryMF = null;
                                clsVariables.isMFDOrderEntryLoaded = false;
                            }

                            if (clsMain.gobjFrmMdi.gobjfrmMFDOrderEntryMF == null)
                            {
                                // Opens the distribution entry for the hidden scheme id with type
                                // 'R'.
                                clsMain.gobjFrmMdi.OpenMFDOrderEntryMF(cboAMCId.Text.Trim(), txtSchemeId.Text.Trim(), txtSchName.Text.Trim(), 'R');

                            }

                        }
                        else if (rdExch.Checked == true)
                        {
                            // Closing the old exchange entry also resets the pending-orders flag,
                            // as purchase does.
                            if (clsVariables.isOrderEntryLoaded == true)
                            {
                                clsMain.gobjFrmMdi.gobjfrmOrderEntryMF.Close();
                                clsMain.gobjFrmMdi.gobjfrmOrderEntryMF = null;
                                clsVariables.isOrderEntryLoaded = false;
                                clsVariables.isOrderEntryLoadedFromPendingOrders = false;
                            }
                            if (clsMain.gobjFrmMdi.gobjfrmOrderEntryMF == null)
                            {
                                clsMain.gobjFrmMdi.OpenfrmOrderEntryMF(cboAMCId.Text.Trim(), txtSchemeId.Text.Trim(), txtSchName.Text.Trim(), cboExch.Text.Trim(), 'R');
                                
                                clsVariables.isOrderEntryLoaded = true;
                            }
                        }
                    }
                }                               

            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.FILELOG, "frmPlaceRequest", "btnRedeem_Click", ex);
            }
        }

        /// <summary>
        /// Checks the required fields in screen order and stops at the first empty one, leaving its
        /// message on the label. The exchange is required only in exchange mode and the ISIN only
        /// when distribution is not allowed.
        /// </summary>
        public bool InitialValidations()
        {
            // Starts true and returns at the first failed field, so only one message is ever
            // shown.
            bool inVal = true;
            // Example: in distribution mode an empty exchange box passes this step, because only
            // exchange mode needs it.
            if ( rdExch.Checked && cboExch.Text.Trim() == string.Empty)
            {
                lblErrMsg.Text = "Please Select Exchange";                
                inVal = false;
                return inVal;
            }
            // AMC id is tested before the AMC name; each empty field gets its own message.
            if (cboAMCId.Text.Trim() == string.Empty)
            {
                lblErrMsg.Text = "Please Select AMCId";                
                inVal = false;
                return inVal;
            }
            if (cboAMCName.Text.Trim() == string.Empty)
            {
                lblErrMsg.Text = "Please Select AMCName";                
                inVal = false;
                return inVal;
            }
            if (cboFundCat.Text.Trim() == string.Empty)
            {
                lblErrMsg.Text = "Please Select Fund Category";                
                inVal = false;
                return inVal;
            }
            if (cboSubCat.Text.Trim() == string.Empty)
            {
                lblErrMsg.Text = "Please Select Sub Category";                
                inVal = false;
                return inVal;
            }
            if (txtSchName.Text.Trim() == string.Empty)
            {
                lblErrMsg.Text = "Scheme Name cannot be blank";                
                inVal = false;
                return inVal;
            }
            // The hidden scheme id must have been filled, by the search result or the market
            // watch; typing a name alone does not fill it.
            if (txtSchemeId.Text.Trim() == string.Empty)
            {
                lblErrMsg.Text = "Invalid Scheme";                
                inVal = false;
                return inVal;
            }
            // The ISIN is tested last and only when distribution is not allowed, matching the ISIN
            // form of the scheme check.
            if (clsVariables.gbDistributionAllowed == false)
            {
                if (txtISINNo.Text.Trim() == string.Empty)
                {
                    lblErrMsg.Text = "ISIN number cannot be blank";
                    inVal = false;
                    return inVal;
                }
            }
            
            return inVal;
        }

        /// <summary>
        /// Fills the category and sub-category lists with the distinct values of the selected AMC,
        /// with "ALL" first. Changing the AMC clears the scheme name, and the ISIN when it is
        /// required.
        /// </summary>
        private void cboAMCId_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Any AMC change clears the typed name, so a name from another AMC is not checked
            // against this one.
            txtSchName.Clear();

            // The ISIN is cleared only while it is required, as in the exchange handler.
            if (clsVariables.gbDistributionAllowed == false)
            {
                txtISINNo.Clear();
            }

            try
            {
                // The source button decides which shared scheme table the categories come from.
                if (rdDistribution.Checked == true)
                {
                    // A copy is filtered so the shared search table keeps its full rows and its
                    // own view filter.
                    DataTable dt = clsVariables.tblSearchDTBN.Copy();
                    if (dt != null && dt.Rows.Count > 0)
                    {
                        // Filters the copy to the selected AMC. ToTable then makes a new table
                        // without that filter, so the "ALL" row inserted next is not hidden by it.
                        dt.DefaultView.RowFilter = "MSM_AMC_ID='" + cboAMCId.Text.Trim() + "'";
                        dt = dt.DefaultView.ToTable();

                        // The "ALL" row is inserted at index 0 before the distinct projection,
                        // which keeps first occurrences in order, so "ALL" is the first choice in
                        // both lists. This relies on columns 0 and 1 of the table being the
                        // category and sub-category.
                        DataRow rowPass = dt.NewRow();
                        // Only the first two columns are set; all other columns of the "ALL" row
                        // stay empty.
                        rowPass[0] = "ALL";
                        rowPass[1] = "ALL";

                        dt.Rows.InsertAt(rowPass, 0);

                        cboFundCat.DisplayMember = dt.Columns[0].ColumnName;
                        // ToTable(true, ...) keeps one row per distinct category. For example,
                        // ALL, EQUITY, DEBT, EQUITY becomes ALL, EQUITY, DEBT.
                        cboFundCat.DataSource = dt.DefaultView.ToTable(true, "MSM_SCH_CAT");

                        cboSubCat.DisplayMember = dt.Columns[1].ColumnName;                        
                        // Sub-categories are built from the same table, so they also start with
                        // "ALL" and cover every category of the AMC.
                        cboSubCat.DataSource = dt.DefaultView.ToTable(true, "MSM_SCH_SUB_CAT");
                        
                    }
                }
                else if (rdExch.Checked == true)
                {
                    if (cboExch.Text.Trim() == "BSE")
                    {
                        // BSE schemes come from the BSE search table; the steps match the
                        // distribution branch.
                        DataTable dt = clsVariables.tblSearchBSE.Copy();
                        if (dt != null && dt.Rows.Count > 0)
                        {
                            dt.DefaultView.RowFilter = "MSM_AMC_ID='" + cboAMCId.Text.Trim() + "'";
                            dt = dt.DefaultView.ToTable();

                            DataRow rowPass = dt.NewRow();
                            rowPass[0] = "ALL";
                            rowPass[1] = "ALL";

                            dt.Rows.InsertAt(rowPass, 0);

                            cboFundCat.DisplayMember = dt.Columns[0].ColumnName;
                            cboFundCat.DataSource = dt.DefaultView.ToTable(true, "MSM_SCH_CAT");

                            cboSubCat.DisplayMember = dt.Columns[1].ColumnName;
                            cboSubCat.DataSource = dt.DefaultView.ToTable(true, "MSM_SCH_SUB_CAT");
                            // For these organisation values the SIP-allowed list is set to YES
                            // (index 1) when coming from SIP, otherwise to ALL (index 0),
                            // following the order set in PopulateSipAllowed.
                            if ((clsVariables.gstrOrganisation == "LANNELIA" || clsVariables.gstrOrganisation == "FENSANOR") && cboSipAllowed.Items.Count > 0)
                            {
                                if (clsVariables.isCalledFromSip)
                                {
                                    if (cboSipAllowed.Items.Contains("YES"))
                                    {
                                        cboSipAllowed.SelectedIndex = 1;
                                    }
                                }
                                else
                                {
                                    cboSipAllowed.SelectedIndex = 0;
                                }
                            }

                        }
                    }
                    else if (cboExch.Text.Trim() == "NSE")
                    {
                        // NSE schemes come from the NSE search table, built the same way as BSE.
                        DataTable dt = clsVariables.tblSearchNSE.Copy();
                        if (dt != null && dt.Rows.Count > 0)
                        {
                            dt.DefaultView.RowFilter = "MSM_AMC_ID='" + cboAMCId.Text.Trim() + "'";
                            dt = dt.DefaultView.ToTable();

                            DataRow rowPass = dt.NewRow();
                            rowPass[0] = "ALL";
                            rowPass[1] = "ALL";

                            dt.Rows.InsertAt(rowPass, 0);


                            cboFundCat.DisplayMember = dt.Columns[0].ColumnName;
                            cboFundCat.DataSource = dt.DefaultView.ToTable(true, "MSM_SCH_CAT");

                            cboSubCat.DisplayMember = dt.Columns[1].ColumnName;
                            cboSubCat.DataSource = dt.DefaultView.ToTable(true, "MSM_SCH_SUB_CAT");
                            // Same SIP-allowed selection as in the BSE branch, written as nested
                            // tests.
                            if (clsVariables.gstrOrganisation == "LANNELIA" || clsVariables.gstrOrganisation == "FENSANOR")
                            {
                                if (cboSipAllowed.Items.Count > 0)
                                {
                                    if (clsVariables.isCalledFromSip)
                                    {
                                        if (cboSipAllowed.Items.Contains("YES"))
                                        {
                                            cboSipAllowed.SelectedIndex = 1;
                                        }
                                    }
                                    else
                                    {
                                        cboSipAllowed.SelectedIndex = 0;
                                    }
                                }
                            }
                            
                        }
                    }
                }
                
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.FILELOG, "frmPlaceRequest", "cboAMCId_SelectedIndexChanged", ex);
            }            
        }

        /// <summary>
        /// Escape is the only key handled; other keys pass through untouched.
        /// </summary>
        private void frmPlaceRequest_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Escape closes and disposes the form; its FormClosed handler clears the shared
                // references.
                if (e.KeyCode == Keys.Escape)
                {
                    // Dispose follows Close so the form's resources are released at once.
                    this.Close();
                    this.Dispose();
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.FILELOG, "frmPlaceRequest", "frmPlaceRequest_KeyDown", ex);
            }
        }

        private void frmPlaceRequest_Activated(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Closes any result window, releases the form from the main window, then closes it through
        /// the shared reference and clears that reference.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            try
            {
                // The result window is closed but not disposed here; FormClosed clears its
                // reference later.
                if (clsVariables.isSearchResultLoaded == true)
                {

                    clsMain.gobjFrmMdi.gobjfrmSearchResultMF.Close();
                    clsVariables.isSearchResultLoaded = false;

                }
                
                // The form is released from the main window before it is closed.
                clsMain.gobjFrmMdi.ReleaseMyForm(this);
                
                // Closes through the shared reference, not through this. If that reference is
                // null, Close throws and the catch only logs it.
                clsMain.gobjFrmMdi.gobjfrmPlaceRequestMF.Close();
                clsMain.gobjFrmMdi.gobjfrmPlaceRequestMF = null;
                
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.FILELOG, "frmPlaceRequest", "btnCancel_Click", ex);
            }
        }

        /// <summary>
        /// Checks the scheme, then opens the SIP order entry with type 'I'. The entry is shown only
        /// when it finds at least one frequency; an empty frequency list means SIP is not allowed
        /// and this dialog stays open.
        /// </summary>
        private void btnSIP_Click(object sender, EventArgs e)
        {
            try
            {
                // SIP runs the form check and the scheme check before reading either result, like
                // purchase.
                lblErrMsg.Text = string.Empty;
                bool inVal = InitialValidations();
                string exchange = string.Empty;

                // Only distribution is fixed here. Otherwise the exchange text is used as it is.
                if (rdDistribution.Checked == true)
                {
                    exchange = "DISTRIBUTION";
                }
                else
                {
                    // Outside distribution the exchange text is passed as is, so it must read NSE
                    // or BSE to build a query.
                    exchange = cboExch.Text.Trim();
                }
                bool saveVal;
                // SIP uses the ordinary scheme check. Whether SIP is allowed is decided by the
                // frequency list of the new entry, not by SQL here.
                if (clsVariables.gbDistributionAllowed == false)
                {
                    saveVal = SchemeValidations(exchange, cboAMCId.Text.Trim(), cboFundCat.Text.Trim(), cboSubCat.Text.Trim(),
                    txtSchName.Text.Trim(), txtISINNo.Text.Trim());
                }
                else
                {
                    saveVal = SchemeValidations(exchange, cboAMCId.Text.Trim(), cboFundCat.Text.Trim(), cboSubCat.Text.Trim(),
                        txtSchName.Text.Trim());
                }
                
                if (inVal == false)
                    return;

                if (saveVal == false)
                {
                    if (clsVariables.gbDistributionAllowed == true)
                    {
                        lblErrMsg.Text = "Invalid scheme Name";
                    }
                    else
                    {
                        lblErrMsg.Text = "Invalid scheme Name or ISIN number";
                    }
                    return;
                }
                if (inVal && saveVal == true)
                {
                    if (rdDistribution.Checked == true)
                    {

                        // Any earlier distribution SIP/SWP entry is closed first, by flag and then
                        // by reference, so only the new one remains.
                        if (clsVariables.isSIPSWPOrderEntryLoaded == true)
                        {
                            clsMain.gobjFrmMdi.gobjfrmSIPSWPOrderEntryMF.Close();
                            clsMain.gobjFrmMdi.gobjfrmSIPSWPOrderEntryMF = null;
                            clsVariables.isSIPSWPOrderEntryLoaded = false;
                        }
                        // Also catches an entry whose reference survived after its flag was
                        // cleared.
                        if (clsMain.gobjFrmMdi.gobjfrmSIPSWPOrderEntryMF != null)
                        {
                            clsMain.gobjFrmMdi.gobjfrmSIPSWPOrderEntryMF.Close();
                            clsMain.gobjFrmMdi.gobjfrmSIPSWPOrderEntryMF = null;
                        }
                        if (clsMain.gobjFrmMdi.gobjfrmSIPSWPOrderEntryMF == null)
                        {
                            // A new entry is created each time and owned by the main window.
                            clsMain.gobjFrmMdi.gobjfrmSIPSWPOrderEntryMF = new frmSIPSWPOrderEntry(mobjSocketLayer);
                            clsMain.gobjFrmMdi.gobjfrmSIPSWPOrderEntryMF.Owner = clsMain.gobjFrmMdi;
                            // 'I' asks for a SIP order for this AMC, scheme id and name.
                            clsMain.gobjFrmMdi.gobjfrmSIPSWPOrderEntryMF.PopulateFromPlaceRequest(cboAMCId.Text.Trim(), txtSchemeId.Text.Trim(), txtSchName.Text.Trim(), 'I');
                            // On success this dialog is closed through the shared reference before
                            // focus moves to the amount box.
                            if (clsMain.gobjFrmMdi.gobjfrmSIPSWPOrderEntryMF.cmbFrequency.Text.Trim() != string.Empty)
                            {
                                clsMain.gobjFrmMdi.gobjfrmSIPSWPOrderEntryMF.Show();
                                clsVariables.isSIPSWPOrderEntryLoaded = true;

                                //Code of Final Close of Place Purchase if Purchase is allowed in the Selected scheme.
                                if (clsMain.gobjFrmMdi.gobjfrmPlaceRequestMF != null)
                                {
                                    clsMain.gobjFrmMdi.gobjfrmPlaceRequestMF.Close();
                                    clsMain.gobjFrmMdi.gobjfrmPlaceRequestMF = null;
                                }
                                clsMain.gobjFrmMdi.gobjfrmSIPSWPOrderEntryMF.txtAmount.Focus();
                            }
                            else
                            {
                                // The unused entry keeps its reference here, and this dialog stays
                                // open for another choice.
                                MessageBox.Show("SIP is not allowed in this scheme.", "OBDAVIO SelneVan Securities Trading", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            }
                        }
                    }
                    else if (rdExch.Checked == true)
                    {
                        // Any earlier exchange SIP/SWP entry is closed before the update check.
                        // While files are updating, no entry stays open.
                        if (clsMain.gobjFrmMdi.gobfrmMFESIPSWPOrderEntry != null)
                        {
                            clsMain.gobjFrmMdi.gobfrmMFESIPSWPOrderEntry.Close();
                            clsMain.gobjFrmMdi.gobfrmMFESIPSWPOrderEntry = null;
                        }
                        // While the SIP files are being updated no exchange SIP entry is opened.
                        if (clsVariables.gbIsFtpFile)
                        {
                            MessageBox.Show("MF SIP files are being updated. Kindly try again later.", "MF SIP Update", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            return;
                        }
                        if (clsMain.gobjFrmMdi.gobfrmMFESIPSWPOrderEntry == null)
                        {
                            // A new exchange entry is created for every request, with the same
                            // socket.
                            clsMain.gobjFrmMdi.gobfrmMFESIPSWPOrderEntry = new frmMFSIPSWPOrderEntry(mobjSocketLayer);
                            clsMain.gobjFrmMdi.gobfrmMFESIPSWPOrderEntry.Owner = clsMain.gobjFrmMdi;
                            // The exchange text goes with 'I' so the entry loads SIP data for that
                            // exchange.
                            clsMain.gobjFrmMdi.gobfrmMFESIPSWPOrderEntry.PopulateFromPlaceRequest(cboAMCId.Text.Trim(), txtSchemeId.Text.Trim(), txtSchName.Text.Trim(), 'I', cboExch.Text.Trim());
                            // The entry is only shown when a scheme id is present.
                            if (txtSchemeId.Text != null && txtSchemeId.Text != string.Empty)
                            {
                                if (clsMain.gobjFrmMdi.gobfrmMFESIPSWPOrderEntry.cmbFrequency.Text.Trim() != string.Empty)
                                {
                                    clsMain.gobjFrmMdi.gobfrmMFESIPSWPOrderEntry.Show();

                                    //Code of Final Close of Place Purchase if Purchase is allowed in the Selected scheme.
                                    if (clsMain.gobjFrmMdi.gobjfrmPlaceRequestMF != null)
                                    {
                                        clsMain.gobjFrmMdi.gobjfrmPlaceRequestMF.Close();
                                        clsMain.gobjFrmMdi.gobjfrmPlaceRequestMF = null;
                                    }
                                    clsMain.gobjFrmMdi.gobfrmMFESIPSWPOrderEntry.txtAmount.Focus();
                                }
                                else
                                {
                                    MessageBox.Show("SIP is not allowed in this scheme.", "OBDAVIO SelneVan Securities Trading", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                    
                                    // The unused entry is closed and its reference cleared so the
                                    // next request starts fresh.
                                    if (clsMain.gobjFrmMdi.gobfrmMFESIPSWPOrderEntry != null)
                                    {
                                        clsMain.gobjFrmMdi.gobfrmMFESIPSWPOrderEntry.Close();
                                        clsMain.gobjFrmMdi.gobfrmMFESIPSWPOrderEntry = null;
                                    }
                                    
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.FILELOG, "frmPlaceRequest", "btnSIP_Click", ex);
            }
        }

        /// <summary>
        /// Same flow as SIP with type 'W', using the SWP check that also needs redemption and SWP
        /// allowed; focus goes to the units box.
        /// </summary>
        private void btnSWP_Click(object sender, EventArgs e)
        {
            try
            {
                lblErrMsg.Text = string.Empty;
                bool inVal = InitialValidations();
                string exchange = string.Empty;
                // As in SIP, only distribution is fixed; otherwise the exchange text is used as it
                // is.
                if (rdDistribution.Checked == true)
                {
                    exchange = "DISTRIBUTION";
                }
                else
                {
                    exchange = cboExch.Text.Trim();
                }
                bool saveVal;
                if (clsVariables.gbDistributionAllowed == false)
                {
                    // The SWP check also needs redemption and SWP allowed. The ISIN form
                    // additionally requires demat and an ISIN prefix.
                    saveVal = SchemeValidationsSWP(exchange, cboAMCId.Text.Trim(), cboFundCat.Text.Trim(), cboSubCat.Text.Trim(),
                        txtSchName.Text.Trim(), txtISINNo.Text.Trim());
                }
                else
                {
                    saveVal = SchemeValidationsSWP(exchange, cboAMCId.Text.Trim(), cboFundCat.Text.Trim(), cboSubCat.Text.Trim(),
                        txtSchName.Text.Trim());
                }

                if (inVal == false)
                    return;

                if (saveVal == false)
                {
                    if (clsVariables.gbDistributionAllowed == true)
                    {
                        lblErrMsg.Text = "Invalid scheme Name";
                    }
                    else
                    {
                        lblErrMsg.Text = "Invalid scheme Name or ISIN number";
                    }
                    return;
                }
                if (inVal && saveVal == true)
                {
                    if (rdDistribution.Checked == true)
                    {

                        // Same clean-up of the distribution SIP/SWP entry as SIP.
                        if (clsVariables.isSIPSWPOrderEntryLoaded == true)
                        {
                            clsMain.gobjFrmMdi.gobjfrmSIPSWPOrderEntryMF.Close();
                            clsMain.gobjFrmMdi.gobjfrmSIPSWPOrderEntryMF = null;
                            clsVariables.isSIPSWPOrderEntryLoaded = false;
                        }
                        if (clsMain.gobjFrmMdi.gobjfrmSIPSWPOrderEntryMF != null)
                        {
                            clsMain.gobjFrmMdi.gobjfrmSIPSWPOrderEntryMF.Close();
                            clsMain.gobjFrmMdi.gobjfrmSIPSWPOrderEntryMF = null;
                        }
                        if (clsMain.gobjFrmMdi.gobjfrmSIPSWPOrderEntryMF == null)
                        {
                            clsMain.gobjFrmMdi.gobjfrmSIPSWPOrderEntryMF = new frmSIPSWPOrderEntry(mobjSocketLayer);
                            clsMain.gobjFrmMdi.gobjfrmSIPSWPOrderEntryMF.Owner = clsMain.gobjFrmMdi;
                            // 'W' asks the shared SIP/SWP entry for an SWP order.
                            clsMain.gobjFrmMdi.gobjfrmSIPSWPOrderEntryMF.PopulateFromPlaceRequest(cboAMCId.Text.Trim(), txtSchemeId.Text.Trim(), txtSchName.Text.Trim(), 'W');
                            if (clsMain.gobjFrmMdi.gobjfrmSIPSWPOrderEntryMF.cmbFrequency.Text.Trim() != string.Empty)
                            {
                                clsMain.gobjFrmMdi.gobjfrmSIPSWPOrderEntryMF.Show();
                                clsVariables.isSIPSWPOrderEntryLoaded = true;

                                //Code of Final Close of Place Purchase if Purchase is allowed in the Selected scheme.
                                if (clsMain.gobjFrmMdi.gobjfrmPlaceRequestMF != null)
                                {
                                    clsMain.gobjFrmMdi.gobjfrmPlaceRequestMF.Close();
                                    clsMain.gobjFrmMdi.gobjfrmPlaceRequestMF = null;
                                }
                                // SWP orders start at the units box; SIP orders start at amount.
                                clsMain.gobjFrmMdi.gobjfrmSIPSWPOrderEntryMF.txtUnits.Focus();
                            }
                            else
                            {
                                MessageBox.Show("SWP is not allowed in this scheme.", "OBDAVIO SelneVan Securities Trading", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            }
                        }
                    }
                    else if (rdExch.Checked == true)
                    {
                        // The old exchange entry is closed before the update check, as in SIP.
                        if (clsMain.gobjFrmMdi.gobfrmMFESIPSWPOrderEntry != null)
                        {
                            clsMain.gobjFrmMdi.gobfrmMFESIPSWPOrderEntry.Close();
                            clsMain.gobjFrmMdi.gobfrmMFESIPSWPOrderEntry = null;
                        }
                        if (clsVariables.gbIsFtpFile)
                        {
                            MessageBox.Show("MF SIP/SWP files are being updated. Kindly try again later.", "MF SIP/SWP Update", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            return;
                        }
                        if (clsMain.gobjFrmMdi.gobfrmMFESIPSWPOrderEntry == null)
                        {
                            clsMain.gobjFrmMdi.gobfrmMFESIPSWPOrderEntry = new frmMFSIPSWPOrderEntry(mobjSocketLayer);
                            clsMain.gobjFrmMdi.gobfrmMFESIPSWPOrderEntry.Owner = clsMain.gobjFrmMdi;
                            // 'W' with the exchange text opens the exchange SWP order.
                            clsMain.gobjFrmMdi.gobfrmMFESIPSWPOrderEntry.PopulateFromPlaceRequest(cboAMCId.Text.Trim(), txtSchemeId.Text.Trim(), txtSchName.Text.Trim(), 'W', cboExch.Text.Trim());
                            if (txtSchemeId.Text != null && txtSchemeId.Text != string.Empty)
                            {
                                if (clsMain.gobjFrmMdi.gobfrmMFESIPSWPOrderEntry.cmbFrequency.Text.Trim() != string.Empty)
                                {
                                    clsMain.gobjFrmMdi.gobfrmMFESIPSWPOrderEntry.Show();

                                    //Code of Final Close of Place Purchase if Purchase is allowed in the Selected scheme.
                                    if (clsMain.gobjFrmMdi.gobjfrmPlaceRequestMF != null)
                                    {
                                        clsMain.gobjFrmMdi.gobjfrmPlaceRequestMF.Close();
                                        clsMain.gobjFrmMdi.gobjfrmPlaceRequestMF = null;
                                    }
                                    clsMain.gobjFrmMdi.gobfrmMFESIPSWPOrderEntry.txtUnits.Focus();
                                }
                                else
                                {
                                    MessageBox.Show("SWP is not allowed in this scheme.", "OBDAVIO SelneVan Securities Trading", MessageBoxButtons.OK, MessageBoxIcon.Information);

                                    if (clsMain.gobjFrmMdi.gobfrmMFESIPSWPOrderEntry != null)
                                    {
                                        clsMain.gobjFrmMdi.gobfrmMFESIPSWPOrderEntry.Close();
                                        clsMain.gobjFrmMdi.gobfrmMFESIPSWPOrderEntry = null;
                                    }

                                }
                            }
                        }
                    }
                }   
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.FILELOG, "frmPlaceRequest", "btnSWP_Click", ex);
            }
        }

        /// <summary>
        /// Narrows the sub-category list to the chosen category. "ALL" rebuilds the full list for
        /// the AMC with "ALL" first; any other category has no "ALL" row.
        /// </summary>
        private void cboFundCat_SelectedIndexChanged(object sender, EventArgs e)
        {
            // A category change always clears both name and ISIN, whether or not the ISIN is
            // required.
            txtSchName.Clear();
            txtISINNo.Clear();

            try
            {
                if (rdDistribution.Checked == true)
                {
                    DataTable dt = clsVariables.tblSearchDTBN.Copy();
                    if (dt != null && dt.Rows.Count > 0)
                    {
                        // "ALL" rebuilds the sub-categories for the whole AMC, again led by "ALL".
                        if (cboFundCat.Text.Trim() == "ALL")
                        {
                            dt.DefaultView.RowFilter = "MSM_AMC_ID ='" + cboAMCId.Text.Trim() + "'";
                            dt = dt.DefaultView.ToTable();

                            DataRow rowPass = dt.NewRow();
                            rowPass[0] = "ALL";
                            rowPass[1] = "ALL";

                            dt.Rows.InsertAt(rowPass, 0);

                            cboSubCat.DisplayMember = dt.Columns[1].ColumnName;
                            cboSubCat.DataSource = dt.DefaultView.ToTable(true, "MSM_SCH_SUB_CAT");
                        }
                        else
                        {
                            // Example: category EQUITY lists only sub-categories found with EQUITY
                            // for this AMC, and no "ALL" entry is added.
                            dt.DefaultView.RowFilter = "MSM_AMC_ID ='" + cboAMCId.Text.Trim() + "' AND MSM_SCH_CAT='" + cboFundCat.Text.Trim() + "'";
                            dt = dt.DefaultView.ToTable();

                            cboSubCat.DisplayMember = dt.Columns[1].ColumnName;
                            cboSubCat.DataSource = dt.DefaultView.ToTable(true, "MSM_SCH_SUB_CAT");
                        }
                    }
                }
                else if (rdExch.Checked == true)
                {
                    if (cboExch.Text.Trim() == "BSE")
                    {
                        DataTable dt = clsVariables.tblSearchBSE.Copy();
                        if (dt != null && dt.Rows.Count > 0)
                        {
                            // The BSE branch repeats the distribution steps and also sets the
                            // SIP-allowed index for the listed organisation values.
                            if (cboFundCat.Text.Trim() == "ALL")
                            {
                                dt.DefaultView.RowFilter = "MSM_AMC_ID ='" + cboAMCId.Text.Trim() + "'";
                                dt = dt.DefaultView.ToTable();

                                DataRow rowPass = dt.NewRow();
                                rowPass[0] = "ALL";
                                rowPass[1] = "ALL";

                                dt.Rows.InsertAt(rowPass, 0);

                                cboSubCat.DisplayMember = dt.Columns[1].ColumnName;
                                cboSubCat.DataSource = dt.DefaultView.ToTable(true, "MSM_SCH_SUB_CAT");
                                if ((clsVariables.gstrOrganisation == "LANNELIA" || clsVariables.gstrOrganisation == "FENSANOR") && cboSipAllowed.Items.Count > 0)
                                {
                                    if (clsVariables.isCalledFromSip)
                                    {
                                        if (cboSipAllowed.Items.Contains("YES"))
                                        {
                                            cboSipAllowed.SelectedIndex = 1;
                                        }
                                    }
                                    else
                                    {
                                        cboSipAllowed.SelectedIndex = 0;
                                    }
                                }

                            }
                            else
                            {
                                // A specific BSE category narrows the sub-categories, and the
                                // SIP-allowed index is left as it is.
                                dt.DefaultView.RowFilter = "MSM_AMC_ID ='" + cboAMCId.Text.Trim() + "' AND MSM_SCH_CAT='" + cboFundCat.Text.Trim() + "'";
                                dt = dt.DefaultView.ToTable();

                                cboSubCat.DisplayMember = dt.Columns[1].ColumnName;
                                cboSubCat.DataSource = dt.DefaultView.ToTable(true, "MSM_SCH_SUB_CAT");
                            }
                        }
                    }
                    else if (cboExch.Text.Trim() == "NSE")
                    {
                        DataTable dt = clsVariables.tblSearchNSE.Copy();
                        if (dt != null && dt.Rows.Count > 0)
                        {
                            if (cboFundCat.Text.Trim() == "ALL")
                            {
                                dt.DefaultView.RowFilter = "MSM_AMC_ID ='" + cboAMCId.Text.Trim() + "'";
                                dt = dt.DefaultView.ToTable();

                                DataRow rowPass = dt.NewRow();
                                rowPass[0] = "ALL";
                                rowPass[1] = "ALL";

                                dt.Rows.InsertAt(rowPass, 0);

                                cboSubCat.DisplayMember = dt.Columns[1].ColumnName;
                                cboSubCat.DataSource = dt.DefaultView.ToTable(true, "MSM_SCH_SUB_CAT");
                                if ((clsVariables.gstrOrganisation == "LANNELIA" || clsVariables.gstrOrganisation == "FENSANOR") && cboSipAllowed.Items.Count > 0)
                                {
                                    if (clsVariables.isCalledFromSip)
                                    {
                                        if (cboSipAllowed.Items.Contains("YES"))
                                        {
                                            cboSipAllowed.SelectedIndex = 1;
                                        }
                                    }
                                    else
                                    {
                                        cboSipAllowed.SelectedIndex = 0;
                                    }
                                }
                            }
                            else
                            {
                                dt.DefaultView.RowFilter = "MSM_AMC_ID ='" + cboAMCId.Text.Trim() + "' AND MSM_SCH_CAT='" + cboFundCat.Text.Trim() + "'";
                                dt = dt.DefaultView.ToTable();

                                cboSubCat.DisplayMember = dt.Columns[1].ColumnName;
                                cboSubCat.DataSource = dt.DefaultView.ToTable(true, "MSM_SCH_SUB_CAT");
                                
                                // Unlike BSE, the NSE branch sets the SIP-allowed index for a
                                // specific category too.
                                if (clsVariables.gstrOrganisation == "LANNELIA" || clsVariables.gstrOrganisation == "FENSANOR")
                                {
                                    if (cboSipAllowed.Items.Count > 0)
                                    {
                                        if (clsVariables.isCalledFromSip)
                                        {
                                            if (cboSipAllowed.Items.Contains("YES"))
                                            {
                                                cboSipAllowed.SelectedIndex = 1;
                                            }
                                        }
                                        else
                                        {
                                            cboSipAllowed.SelectedIndex = 0;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.FILELOG, "frmPlaceRequest", "cboFundCat_SelectedIndexChanged", ex);
            }
            
        }

        /// <summary>
        /// This function is used when schemes is added from market watch
        /// </summary>
        public void PopulateFromMarketWatch(FpSpread fpSpr, int row)
        {
            try
            {
                // With distribution allowed, the row's own source column decides the mode;
                // otherwise the row is always an exchange scheme.
                if (clsVariables.gbDistributionAllowed == true)
                {
                    string exch = string.Empty;
                    // Cleared first, so a row whose source is neither value leaves PropSource
                    // empty rather than stale.
                    PropSource = string.Empty;
                    // Row columns read here: 0 source, 1 exchange, 2 AMC name, 3 category, 4
                    // sub-category, 5 name, 33 scheme id, 35 ISIN, 36 AMC id.
                    string source = fpSpr.ActiveSheet.Cells[row, 0].Text.Trim();
                    exch = fpSpr.ActiveSheet.Cells[row, 1].Text.Trim();

                    // Checking the source button first rebinds the lists, so the AMC, category and
                    // name set below are not cleared by it afterwards.
                    if (source.Trim() == "DISTRIBUTION")
                    {
                        PropSource = "DISTRIBUTION";
                        rdDistribution.Checked = true;
                    }
                    else if (source.Trim() == "EXCHANGE")
                    {
                        PropSource = "EXCHANGE";
                        rdExch.Checked = true;
                        // Set after the button is checked, because checking rebinds the exchange
                        // list. A change of text then rebinds the AMC list for that exchange.
                        cboExch.Text = exch.Trim();
                    }                    
                    
                    // Setting the AMC can raise the AMC handler, which clears the name and rebinds
                    // the categories. That is why the name and ISIN are set last.
                    cboAMCId.Text = fpSpr.ActiveSheet.Cells[row, 36].Text.Trim();
                    cboAMCName.Text = fpSpr.ActiveSheet.Cells[row, 2].Text.Trim();
                    // Setting the category can raise its handler, which clears name and ISIN and
                    // rebuilds the sub-categories before the sub-category is set.
                    cboFundCat.Text = fpSpr.ActiveSheet.Cells[row, 3].Text.Trim();
                    cboSubCat.Text = fpSpr.ActiveSheet.Cells[row, 4].Text.Trim();
                    // Name, scheme id and ISIN come after every list handler, so none of them
                    // clears these values.
                    txtSchName.Text = fpSpr.ActiveSheet.Cells[row, 5].Text.Trim();
                    txtSchemeId.Text = fpSpr.ActiveSheet.Cells[row, 33].Text.Trim();
                    txtISINNo.Text = fpSpr.ActiveSheet.Cells[row, 35].Text.Trim();

                }
                else
                {
                    // Without distribution the row is always treated as an exchange scheme.
                    string exch = fpSpr.ActiveSheet.Cells[row, 1].Text.Trim();
                    // Same order as above: source, exchange, lists, then name, scheme id and ISIN.
                    rdExch.Checked = true;
                    cboExch.Text = exch;

                    cboAMCId.Text = fpSpr.ActiveSheet.Cells[row, 36].Text.Trim();
                    cboAMCName.Text = fpSpr.ActiveSheet.Cells[row, 2].Text.Trim();
                    cboFundCat.Text = fpSpr.ActiveSheet.Cells[row, 3].Text.Trim();
                    cboSubCat.Text = fpSpr.ActiveSheet.Cells[row, 4].Text.Trim();
                    txtSchName.Text = fpSpr.ActiveSheet.Cells[row, 5].Text.Trim();
                    txtSchemeId.Text = fpSpr.ActiveSheet.Cells[row, 33].Text.Trim();
                    txtISINNo.Text = fpSpr.ActiveSheet.Cells[row, 35].Text.Trim();
                }
                               
            }
            catch(Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.FILELOG, "frmPlaceRequest", "PopulateFromMarketWatch", ex);
            }
        }

        /// <summary>
        /// Adds the current scheme to the market watch, either to the open window or through the
        /// common function when the window is not loaded. Distribution schemes go in with segment
        /// DISTRIBUTION and symbol NA; others need an exact name match first and go in as PHYSICAL
        /// with the exchange as symbol.
        /// </summary>
        private void btnAddToWatchList_Click(object sender, EventArgs e)
        {
            string tradMktSeg = string.Empty;
            string tradSymbol = string.Empty;
            try
            {
                lblErrMsg.Text = string.Empty;
                // A blank name stops here whatever the scheme id holds.
                if (!string.IsNullOrEmpty(txtSchName.Text.Trim()))
                {
                    // gsMktSource comes from the source handlers, so it reflects the last source
                    // that was switched on.
                    if("DISTRIBUTION".Equals(clsVariables.gsMktSource))
                    {
                        tradMktSeg = "DISTRIBUTION";
                        tradSymbol = "NA";
                        if (clsVariables.isMKTWatchloaded)
                        {
                            // Distribution schemes go in without a scheme check; only the hidden
                            // scheme id and the fixed segment and symbol are sent.
                            clsMain.gobjFrmMdi.gobjfrmMKTWatch.PopulateMarketWatchDist(txtSchemeId.Text.Trim(), tradMktSeg, tradSymbol);
                        }
                        else
                        {
                            clsBALCommon.gobjclsFunction.PopulateMarketWatchDist(txtSchemeId.Text.Trim(), tradMktSeg, tradSymbol);
                        }
                        
                    }
                    else
                    {
                        // For exchange schemes the exchange text is the symbol passed to the
                        // market watch.
                        tradMktSeg = "PHYSICAL";
                        tradSymbol = cboExch.Text.Trim();
                        // The scheme must match the name exactly and be demat-enabled on that
                        // exchange. The ISIN is not checked.
                        if (ValidateSchemeBeforeAddToWatch(cboExch.Text.Trim(), cboAMCId.Text.Trim(), cboFundCat.Text.Trim(), cboSubCat.Text.Trim(), txtSchName.Text.Trim()))
                        {
                            if (clsVariables.isMKTWatchloaded)
                            {
                                clsMain.gobjFrmMdi.gobjfrmMKTWatch.PopulateMarketWatch(txtSchemeId.Text.Trim(), tradSymbol);
                            }
                            else
                            {
                                clsBALCommon.gobjclsFunction.PopulateMarketWatch(txtSchemeId.Text.Trim(), tradSymbol);
                            }
                        }
                        else
                        {
                            lblErrMsg.Text = "Please enter valid scheme name.";
                        }
                    }                    
                }
                else
                {
                    lblErrMsg.Text = "Scheme name can not be blank, Please select valid Scheme.";
                }
                
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.FILELOG, "frmPlaceRequest", "btnAddToWatchList_Click", ex);
            }
        }

        /// <summary>
        /// Method validate selected schme before add to watch.
        /// </summary>
        public bool ValidateSchemeBeforeAddToWatch(string exch, string AMCId, string FundCat, string SubCat, string SchemeName)
        {
            // Callers pass trimmed text; "ALL" becomes "%" as in the other checks.
            bool status = false;
            if (FundCat.Trim() == "ALL")
            {
                FundCat = "%";
            }
            if (SubCat.Trim() == "ALL")
            {
                SubCat = "%";
            }
            try
            {
                AMCId = EscapeSql(AMCId);
                FundCat = EscapeSql(FundCat);
                SubCat = EscapeSql(SubCat);
                SchemeName = EscapeSql(SchemeName);

                string sSQL = string.Empty;

                if (exch == "NSE")
                {
                    // Exact name equality, unlike the prefix checks. For example, "ABC GROWTH"
                    // does not match a stored "ABC GROWTH FUND".
                    sSQL = "SELECT MSM_AMC_ID ,MSM_SCHEME_ID , MSM_SCHEME_DESC ,MSM_SCH_CAT ,MSM_SCH_SUB_CAT , NM_NAV_VALUE ,NM_NAV_DATE ,MSM_MIN_PUR_AMT, MSM_ADDTNL_PUR_AMT ,MSM_NSE_ALLOWED , MSM_BSE_ALLOWED , MSM_DISP_ONL_DTB_ALLOW , AMC_NAME FROM MF_SCHEME_MASTER M ,AMC_MASTER A where M.MSM_AMC_ID = A.AMC_ID " +
                           " and MSM_AMC_ID = '" + AMCId + "' " +
                           " and MSM_SCH_CAT like '" + FundCat + "' " +
                           " and  MSM_SCH_SUB_CAT like '" + SubCat + "'" +
                           " and  MSM_SCHEME_DESC = '" + SchemeName + "' and MSM_NSE_ALLOWED = 'Y' and MSM_DEMAT_YN='Y' ";                    
                }
                else if (exch == "BSE")
                {
                    sSQL = "SELECT MSM_AMC_ID ,MSM_SCHEME_ID , MSM_SCHEME_DESC ,MSM_SCH_CAT ,MSM_SCH_SUB_CAT , NM_NAV_VALUE ,NM_NAV_DATE ,MSM_MIN_PUR_AMT, MSM_ADDTNL_PUR_AMT ,MSM_NSE_ALLOWED , MSM_BSE_ALLOWED , MSM_DISP_ONL_DTB_ALLOW , AMC_NAME FROM MF_SCHEME_MASTER M ,AMC_MASTER A where M.MSM_AMC_ID = A.AMC_ID " +
                           " and MSM_AMC_ID = '" + AMCId + "' " +
                           " and MSM_SCH_CAT like '" + FundCat + "' " +
                           " and  MSM_SCH_SUB_CAT like '" + SubCat + "'" +
                           " and  MSM_SCHEME_DESC = '" + SchemeName + "' and MSM_BSE_ALLOWED = 'Y' and MSM_DEMAT_YN='Y'";
                }
                else if (exch == "DISTRIBUTION")
                {

                    // Distribution has no demat condition; only the distribution flag is added to
                    // the exact match.
                    sSQL = "SELECT MSM_AMC_ID ,MSM_SCHEME_ID , MSM_SCHEME_DESC ,MSM_SCH_CAT ,MSM_SCH_SUB_CAT , NM_NAV_VALUE ,NM_NAV_DATE ,MSM_MIN_PUR_AMT, MSM_ADDTNL_PUR_AMT ,MSM_NSE_ALLOWED , MSM_BSE_ALLOWED , MSM_DISP_ONL_DTB_ALLOW , AMC_NAME FROM MF_SCHEME_MASTER M ,AMC_MASTER A where M.MSM_AMC_ID = A.AMC_ID " +
                        " and MSM_AMC_ID = '" + AMCId+ "' " +
                        " and MSM_SCH_CAT like '" + FundCat + "' " +
                        " and  MSM_SCH_SUB_CAT like '" + SubCat + "'" +
                        " and  MSM_SCHEME_DESC = '" + SchemeName + "' and MSM_DISP_ONL_DTB_ALLOW = 'Y' " ;
                }

                // Status ends true only when the query returns at least one row; otherwise it
                // stays false.
                DataTable dt = clsBALCommon.gobjclsFunction.CommonDatabaseQueryMasters(sSQL);

                foreach (DataRow dr in dt.Rows)
                {
                    if (dt != null && dt.Rows.Count > 0)
                    {
                        status = true;
                    }
                    else
                    {
                        status = false;                        
                    }
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.FILELOG, "frmPlaceRequest", "ValidateSchemeBeforeAddToWatch", ex);
            }

            return status;
        }

        /// <summary>
        /// Closes the result window, resets the shared flags and reference, and hands focus to the
        /// market watch, or to system messages when it is not open, then to another open MF form
        /// when one is found.
        /// </summary>
        private void frmPlaceRequest_FormClosed(object sender, FormClosedEventArgs e)
        {
            try
            {
                // The result window is closed only when both the flag and the reference are set;
                // both are then cleared.
                if (clsVariables.isSearchResultLoaded == true && clsMain.gobjFrmMdi.gobjfrmSearchResultMF != null)
                {

                    clsMain.gobjFrmMdi.gobjfrmSearchResultMF.Close();
                    clsMain.gobjFrmMdi.gobjfrmSearchResultMF = null;
                    clsVariables.isSearchResultLoaded = false;

                }
                // Resetting this makes the next PopulateSipAllowed choose ALL instead of YES.
                clsVariables.isCalledFromSip = false;
                clsVariables.isPlacePurchaseReqLoaded = false;
                // Clearing the shared reference here also covers Escape, which closes the form
                // without touching it.
                clsMain.gobjFrmMdi.gobjfrmPlaceRequestMF = null;
                // Focus goes to the market watch when it exists, else to system messages. A form
                // found by SetFocusInMFForms then takes focus over either.
                if (clsMain.gobjFrmMdi.gobjfrmMKTWatch == null)
                {
                    clsMain.gobjFrmMdi.gobjfrmSystemMessages.Focus();
                }
                else
                {
                    clsMain.gobjFrmMdi.gobjfrmMKTWatch.Focus();
                }
                Form oMFOpenForms = null;
                oMFOpenForms = clsBALCommon.gobjclsFunction.SetFocusInMFForms(this);
                if (oMFOpenForms != null)
                {
                    oMFOpenForms.Focus();
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.FILELOG, "frmPlaceRequest", "frmPlaceRequest_FormClosed", ex);
            }
        }

        private void txtSchName_TextChanged(object sender, EventArgs e)
        {
        }

        private void txtSchName_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                // Backspace, char 8, is always let through by the check below.
                if (System.Text.RegularExpressions.Regex.IsMatch(e.KeyChar.ToString(), "[A-Za-z0-9'&-/ ]*"))
                {
                    // allow letters
                    e.Handled = false;
                }
                else
                {
                    // deny other characters
                    e.Handled = true;
                }
                if (e.KeyChar == (char)8)
                {
                    e.Handled = false;
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.FILELOG, "frmPlaceRequest", "ValidateSchemeBeforeAddToWatch", ex);
            }
        }

        private void txtISINNo_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Inside the brackets, &-/ is a range, so every character from & to / passes along
            // with letters and digits. A comma or a period is accepted, a space is refused.
            if (System.Text.RegularExpressions.Regex.IsMatch(e.KeyChar.ToString(), "[A-Za-z0-9'&-/]"))
            {
                // allow letters
                e.Handled = false;
            }
            else
            {
                // deny other characters
                e.Handled = true;
            }
            // Backspace does not fit the pattern, so it is let through here to allow deleting.
            if (e.KeyChar == (char)8)
            {
                e.Handled = false;
            }
        }

        /// <summary>
        /// Left empty; choosing a value filters nothing, since no query in this class reads the
        /// box.
        /// </summary>
        private void cboSipAllowed_SelectedIndexChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Fills the list in the fixed order ALL, YES, NO, which the index 1 and index 0 selections
        /// elsewhere depend on. Coming from SIP selects YES, otherwise ALL.
        /// </summary>
        private void PopulateSipAllowed()
        {
            try
            {
                // Cleared first so repeated calls do not duplicate the three items.
                cboSipAllowed.Items.Clear();
                cboSipAllowed.Items.Add("ALL");
                cboSipAllowed.Items.Add("YES");
                cboSipAllowed.Items.Add("NO");

                // The count is 3 at this point. isCalledFromSip picks YES at index 1, otherwise
                // ALL at index 0.
                if (cboSipAllowed.Items.Count > 0)
                {
                    if (clsVariables.isCalledFromSip)
                    {
                        if (cboSipAllowed.Items.Contains("YES"))
                        {
                            cboSipAllowed.SelectedIndex = 1;
                        }
                    }
                    else
                    {
                        cboSipAllowed.SelectedIndex = 0;
                    }
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.FILELOG, "frmPlaceRequest", "PopulateSipAllowed", ex);
            }
        }

        /// <summary>
        /// Search used by the Search button. The SIP and SWP boxes pick one of four queries per
        /// source: SIP only needs a SIP entry with SIP allowed for that exchange; SWP only needs
        /// redemption and SWP allowed; both need all of these; neither needs purchase or redemption
        /// allowed. The name is matched anywhere in the description and the ISIN as a prefix.
        /// </summary>
        public void SearchScheme(string exch, string AMCId, string FundCat, string SubCat, string SchemeName, string ISINNo, bool SipAllowed, bool SwpAllowed)
        {
            // FundCat and SubCat arrive already mapped from "ALL" to "%" by btnSearch_Click. When
            // exch matches none of the three sources, sSQL stays empty.
            try
            {
                // All five text values are escaped before use, including AMCId, which is also
                // placed in the select list as AMC_NAME.
                AMCId = EscapeSql(AMCId);
                FundCat = EscapeSql(FundCat);
                SubCat = EscapeSql(SubCat);
                SchemeName = EscapeSql(SchemeName);
                ISINNo = EscapeSql(ISINNo);

                string sSQL = string.Empty;
                
                // Each of the four flag combinations has its own block, and within it one query
                // per source. Example: "GROWTH" finds "ABC GROWTH FUND" here, because the name is
                // wrapped in % on both sides.
                if (SipAllowed == true && SwpAllowed == false)
                {
                    if (exch == "NSE")
                    {
                        // The SIP master is joined per exchange, so a scheme counts as SIP-enabled
                        // only for the exchange being searched. The AMC id is returned in place of
                        // the AMC name in these queries.
                        sSQL = "SELECT distinct (M.MSM_SCHEME_ID) MSM_SCHEME_ID, MSM_AMC_ID, MSM_PUR_ALLOWED, MSM_REDEM_ALLOWED, MSM_SWP_YN, MSM_SCHEME_DESC ,MSM_SCH_CAT ,MSM_SCH_SUB_CAT , NM_NAV_VALUE ,NM_NAV_DATE ,MSM_MIN_PUR_AMT_NSE, MSM_ADDTNL_PUR_AMT_NSE ,MSM_NSE_ALLOWED , MSM_BSE_ALLOWED , MSM_DISP_ONL_DTB_ALLOW ,'" + AMCId + "' AMC_NAME, MSM_ISIN, MSM_NRI_ALLOWED, MSM_EXIT_LOAD, S.MSM_MF_SIP_ALLOWED MSM_MF_SIP_ALLOWED, S.MSM_SIP_SWP_TYPE MSM_SIP_SWP_TYPE " +
                               "FROM  (select * from MF_SCHEME_MASTER IM where IM.MSM_AMC_ID='" + AMCId + "') M " +
                               "LEFT OUTER JOIN (select distinct(r.MSM_SCHEME_ID) MSM_SCHEME_ID,r.MSM_MF_SIP_ALLOWED MSM_MF_SIP_ALLOWED,r.MSM_SIP_SWP_TYPE MSM_SIP_SWP_TYPE,r.MSM_EXCHANGE_ID MSM_EXCHANGE_ID from MFE_SIP_MASTER r where r.MSM_EXCHANGE_ID='NSE') S "+
                                "ON M.MSM_SCHEME_ID = S.MSM_SCHEME_ID where " +
                                " MSM_AMC_ID = '" + AMCId + "' " +
                               " and MSM_SCH_CAT  like '" + FundCat + "' " +
                               " and  MSM_SCH_SUB_CAT  like '" + SubCat + "'" +
                               " and  MSM_SCHEME_DESC like '%" + SchemeName + "%' and MSM_ISIN like '" + ISINNo + "%' and MSM_NSE_ALLOWED = 'Y' " +
                               "and S.MSM_SIP_SWP_TYPE = 'SIP' and S.MSM_MF_SIP_ALLOWED = 'Y' and MSM_DEMAT_YN='Y' and " +
                               "MSM_NFO_YN in('N','Y') and (MSM_FMP_FLAG IN('N','',' ','Y') OR MSM_FMP_FLAG IS NULL) and S.MSM_EXCHANGE_ID ='NSE' " +
                               " order by MSM_SCHEME_DESC ";
                    }
                    else if (exch == "BSE")
                    {
                        // BSE SIP: the SIP master subquery keeps only BSE rows. The WHERE
                        // conditions on S drop schemes with no such row, so the outer join keeps
                        // only matched schemes.
                        sSQL = "SELECT distinct (M.MSM_SCHEME_ID) MSM_SCHEME_ID, MSM_AMC_ID, MSM_PUR_ALLOWED, MSM_REDEM_ALLOWED, MSM_SWP_YN, MSM_SCHEME_DESC ,MSM_SCH_CAT ,MSM_SCH_SUB_CAT , NM_NAV_VALUE ,NM_NAV_DATE ,MSM_MIN_PUR_AMT_BSE, MSM_ADDTNL_PUR_AMT_BSE ,MSM_NSE_ALLOWED , MSM_BSE_ALLOWED , MSM_DISP_ONL_DTB_ALLOW , '" + AMCId + "' AMC_NAME, MSM_ISIN, MSM_NRI_ALLOWED, MSM_EXIT_LOAD, S.MSM_MF_SIP_ALLOWED MSM_MF_SIP_ALLOWED, S.MSM_SIP_SWP_TYPE MSM_SIP_SWP_TYPE " +
                               "FROM  (select * from MF_SCHEME_MASTER IM where IM.MSM_AMC_ID='" + AMCId + "') M " +
                               "LEFT OUTER JOIN (select distinct(r.MSM_SCHEME_ID) MSM_SCHEME_ID,r.MSM_MF_SIP_ALLOWED MSM_MF_SIP_ALLOWED,r.MSM_SIP_SWP_TYPE MSM_SIP_SWP_TYPE,r.MSM_EXCHANGE_ID MSM_EXCHANGE_ID from MFE_SIP_MASTER r where r.MSM_EXCHANGE_ID='BSE') S " +
                                "ON M.MSM_SCHEME_ID = S.MSM_SCHEME_ID where " +
                                " MSM_AMC_ID = '" + AMCId + "' and " +
                               " MSM_SCH_CAT like  '" + FundCat + "'" +
                               " and  MSM_SCH_SUB_CAT like  '" + SubCat + "'" +
                               " and  MSM_SCHEME_DESC like '%" + SchemeName + "%' and MSM_ISIN like '" + ISINNo + "%' and MSM_BSE_ALLOWED = 'Y' " +
                               "and S.MSM_SIP_SWP_TYPE = 'SIP' and S.MSM_MF_SIP_ALLOWED = 'Y' and MSM_DEMAT_YN='Y' and " +
                               "MSM_NFO_YN in('N','Y') and (MSM_FMP_FLAG IN('N','',' ','Y') OR MSM_FMP_FLAG IS NULL) " +
                               " and S.MSM_EXCHANGE_ID ='BSE' order by MSM_SCHEME_DESC ";
                    }
                    else if (exch == "DISTRIBUTION")
                    {

                        // Distribution SIP joins the whole SIP master with no exchange limit,
                        // takes AMC_NAME from AMC_MASTER, and accepts only NFO 'N' and FMP not
                        // 'Y'.
                        sSQL = "SELECT distinct (M.MSM_SCHEME_ID), MSM_AMC_ID , MSM_REDEM_ALLOWED, MSM_SWP_YN, MSM_SCHEME_DESC ,MSM_SCH_CAT ,MSM_SCH_SUB_CAT , NM_NAV_VALUE ,NM_NAV_DATE ,MSM_MIN_PUR_AMT, MSM_ADDTNL_PUR_AMT ,MSM_NSE_ALLOWED , MSM_BSE_ALLOWED , MSM_DISP_ONL_DTB_ALLOW , AMC_NAME, MSM_ISIN, MSM_NRI_ALLOWED " +
                               "FROM MF_SCHEME_MASTER M ,AMC_MASTER A " +
                               "LEFT OUTER JOIN MFE_SIP_MASTER S ON M.MSM_SCHEME_ID = S.MSM_SCHEME_ID where M.MSM_AMC_ID = A.AMC_ID" +
                                " and MSM_AMC_ID = '" + AMCId + "' " +
                               " and MSM_SCH_CAT like  '" + FundCat + "'" +
                               " and  MSM_SCH_SUB_CAT like  '" + SubCat + "'" +
                               " and  MSM_SCHEME_DESC like '%" + SchemeName + "%' and MSM_ISIN like '" + ISINNo + "%' and MSM_DISP_ONL_DTB_ALLOW = 'Y' " +
                               "and S.MSM_SIP_SWP_TYPE ='SIP' and S.MSM_MF_SIP_ALLOWED = 'Y' and MSM_NFO_YN='N' and (MSM_FMP_FLAG IN('N','',' ') OR MSM_FMP_FLAG IS NULL) " +
                               " order by MSM_SCHEME_DESC";
                    }
                }
                else if (SipAllowed == false && SwpAllowed == true)
                {
                    if (exch == "NSE")
                    {
                        // NSE SWP: the SIP master is joined only to return its columns. No WHERE
                        // condition uses S, so schemes qualify on redemption, SWP and demat alone,
                        // and the S columns may be NULL.
                        sSQL = "SELECT distinct (M.MSM_SCHEME_ID) MSM_SCHEME_ID, MSM_PUR_ALLOWED, MSM_REDEM_ALLOWED, MSM_SWP_YN, MSM_AMC_ID , MSM_SCHEME_DESC ,MSM_SCH_CAT ,MSM_SCH_SUB_CAT , NM_NAV_VALUE ,NM_NAV_DATE ,MSM_MIN_PUR_AMT_NSE, MSM_ADDTNL_PUR_AMT_NSE ,MSM_NSE_ALLOWED , MSM_BSE_ALLOWED , MSM_DISP_ONL_DTB_ALLOW , '" + AMCId + "' AMC_NAME, MSM_ISIN, MSM_NRI_ALLOWED, MSM_EXIT_LOAD, S.MSM_MF_SIP_ALLOWED MSM_MF_SIP_ALLOWED, S.MSM_SIP_SWP_TYPE MSM_SIP_SWP_TYPE " +
                               "FROM  (select * from MF_SCHEME_MASTER IM where IM.MSM_AMC_ID='" + AMCId + "') M " +
                               "LEFT OUTER JOIN (select distinct(r.MSM_SCHEME_ID) MSM_SCHEME_ID,r.MSM_MF_SIP_ALLOWED MSM_MF_SIP_ALLOWED,r.MSM_SIP_SWP_TYPE MSM_SIP_SWP_TYPE,r.MSM_EXCHANGE_ID MSM_EXCHANGE_ID from MFE_SIP_MASTER r where r.MSM_EXCHANGE_ID='NSE') S " +
                                "ON M.MSM_SCHEME_ID = S.MSM_SCHEME_ID where " +
                                " MSM_AMC_ID = '" + AMCId + "' and " +
                               " MSM_SCH_CAT like  '" + FundCat + "'" +
                               " and  MSM_SCH_SUB_CAT like  '" + SubCat + "'" +
                               " and  MSM_SCHEME_DESC like '%" + SchemeName + "%' and MSM_ISIN like '" + ISINNo + "%' and MSM_NSE_ALLOWED = 'Y' " +
                               "and M.MSM_REDEM_ALLOWED = 'Y' and M.MSM_SWP_YN = 'Y' and MSM_DEMAT_YN = 'Y' and " +
                               "MSM_NFO_YN in('N','Y') and (MSM_FMP_FLAG IN('N','',' ','Y') OR MSM_FMP_FLAG IS NULL) order by MSM_SCHEME_DESC ";
                    }
                    else if (exch == "BSE")
                    {
                        // BSE SWP: same as NSE with MSM_BSE_ALLOWED and the BSE amount columns.
                        sSQL = "SELECT distinct (M.MSM_SCHEME_ID) MSM_SCHEME_ID, MSM_PUR_ALLOWED, MSM_REDEM_ALLOWED, MSM_SWP_YN, MSM_AMC_ID , MSM_SCHEME_DESC ,MSM_SCH_CAT ,MSM_SCH_SUB_CAT , NM_NAV_VALUE ,NM_NAV_DATE ,MSM_MIN_PUR_AMT_BSE, MSM_ADDTNL_PUR_AMT_BSE ,MSM_NSE_ALLOWED , MSM_BSE_ALLOWED , MSM_DISP_ONL_DTB_ALLOW , '" + AMCId + "' AMC_NAME, MSM_ISIN, MSM_NRI_ALLOWED, MSM_EXIT_LOAD, S.MSM_MF_SIP_ALLOWED MSM_MF_SIP_ALLOWED, S.MSM_SIP_SWP_TYPE MSM_SIP_SWP_TYPE " +
                               "FROM  (select * from MF_SCHEME_MASTER IM where IM.MSM_AMC_ID='" + AMCId + "') M " +
                               "LEFT OUTER JOIN (select distinct(r.MSM_SCHEME_ID) MSM_SCHEME_ID,r.MSM_MF_SIP_ALLOWED MSM_MF_SIP_ALLOWED,r.MSM_SIP_SWP_TYPE MSM_SIP_SWP_TYPE,r.MSM_EXCHANGE_ID MSM_EXCHANGE_ID from MFE_SIP_MASTER r where r.MSM_EXCHANGE_ID='BSE') S " +
                                "ON M.MSM_SCHEME_ID = S.MSM_SCHEME_ID where " +
                                " MSM_AMC_ID = '" + AMCId + "' and " +
                               " MSM_SCH_CAT like  '" + FundCat + "'" +
                               " and  MSM_SCH_SUB_CAT like  '" + SubCat + "'" +
                               " and  MSM_SCHEME_DESC like '%" + SchemeName + "%' and MSM_ISIN like '" + ISINNo + "%' and MSM_BSE_ALLOWED = 'Y' " +
                               "and M.MSM_REDEM_ALLOWED = 'Y' and M.MSM_SWP_YN = 'Y' and MSM_DEMAT_YN = 'Y' and " +
                               "MSM_NFO_YN in('N','Y') and (MSM_FMP_FLAG IN('N','',' ','Y') OR MSM_FMP_FLAG IS NULL) order by MSM_SCHEME_DESC ";
                    }
                    else if (exch == "DISTRIBUTION")
                    {
                        // Distribution SWP joins MFD_SIP_MASTER and needs an 'SWP' row there, plus
                        // redemption, SWP and demat. The distribution flag is not among its
                        // conditions.
                        sSQL = "SELECT distinct (M.MSM_SCHEME_ID) MSM_SCHEME_ID, MSM_PUR_ALLOWED, MSM_REDEM_ALLOWED, MSM_SWP_YN, MSM_AMC_ID , MSM_SCHEME_DESC ,MSM_SCH_CAT ,MSM_SCH_SUB_CAT , NM_NAV_VALUE ,NM_NAV_DATE ,MSM_MIN_PUR_AMT, MSM_ADDTNL_PUR_AMT, MSM_EXIT_LOAD," +
                               "MSM_NSE_ALLOWED , MSM_BSE_ALLOWED , MSM_DISP_ONL_DTB_ALLOW , '" + AMCId + "' AMC_NAME, MSM_ISIN, MSM_NRI_ALLOWED, S.MSM_SIP_SWP_TYPE MSM_SIP_SWP_TYPE " +
                                "FROM  (select * from MF_SCHEME_MASTER IM where IM.MSM_AMC_ID='" + AMCId + "') M " +
                                "LEFT OUTER JOIN (select distinct(r.MSM_SCHEME_ID) MSM_SCHEME_ID,r.MSM_SIP_SWP_TYPE MSM_SIP_SWP_TYPE from MFD_SIP_MASTER r) S " +
                                "ON M.MSM_SCHEME_ID = S.MSM_SCHEME_ID where " +
                                " MSM_AMC_ID = '" + AMCId + "' and " +
                               " MSM_SCH_CAT like  '" + FundCat + "'" +
                               " and  MSM_SCH_SUB_CAT like  '" + SubCat + "'" +
                               " and  MSM_SCHEME_DESC like '%" + SchemeName + "%' and MSM_ISIN like '" + ISINNo + "%' " +
                               "and M.MSM_REDEM_ALLOWED = 'Y' and S.MSM_SIP_SWP_TYPE ='SWP' and M.MSM_SWP_YN = 'Y' and MSM_DEMAT_YN = 'Y' and " +
                               "MSM_NFO_YN in('N','Y') and (MSM_FMP_FLAG IN('N','',' ','Y') OR MSM_FMP_FLAG IS NULL) order by MSM_SCHEME_DESC ";
                    }
                }
                else if (SipAllowed == false && SwpAllowed == false)
                {
                    if (exch == "NSE")
                    {
                        // NSE, neither box: no SIP master join. A scheme is listed when purchase
                        // or redemption is allowed, so one with purchase 'N' and redemption 'Y'
                        // still appears.
                        sSQL = "SELECT distinct (M.MSM_SCHEME_ID) MSM_SCHEME_ID, MSM_PUR_ALLOWED, MSM_REDEM_ALLOWED, MSM_AMC_ID , MSM_SCHEME_DESC ,MSM_SCH_CAT ,MSM_SCH_SUB_CAT , NM_NAV_VALUE ,NM_NAV_DATE ,MSM_MIN_PUR_AMT_NSE, MSM_ADDTNL_PUR_AMT_NSE ,MSM_NSE_ALLOWED, MSM_EXIT_LOAD , MSM_BSE_ALLOWED , MSM_DISP_ONL_DTB_ALLOW ,'" + AMCId + "' AMC_NAME, MSM_ISIN, MSM_NRI_ALLOWED " +
                               "FROM  (select * from MF_SCHEME_MASTER IM where IM.MSM_AMC_ID='" + AMCId + "') M where " +
                               "MSM_AMC_ID = '" + AMCId + "' " +
                               " and MSM_SCH_CAT like '" + FundCat + "' " +
                               " and  MSM_SCH_SUB_CAT like '" + SubCat + "'" +
                               " and  MSM_SCHEME_DESC like '%" + SchemeName + "%' and MSM_ISIN like '" + ISINNo + "%' and MSM_NSE_ALLOWED = 'Y' and MSM_DEMAT_YN='Y' and " +
                               "MSM_NFO_YN in('N','Y') and (MSM_FMP_FLAG IN('N','', ' ','Y') OR MSM_FMP_FLAG IS NULL) and (MSM_PUR_ALLOWED = 'Y' or MSM_REDEM_ALLOWED ='Y') order by MSM_SCHEME_DESC ";
                    }
                    else if (exch == "BSE")
                    {
                        // BSE, neither box: same as NSE apart from the exchange flag and amount
                        // columns.
                        sSQL = "SELECT distinct (M.MSM_SCHEME_ID) MSM_SCHEME_ID, MSM_PUR_ALLOWED, MSM_REDEM_ALLOWED, MSM_AMC_ID , MSM_SCHEME_DESC ,MSM_SCH_CAT ,MSM_SCH_SUB_CAT , NM_NAV_VALUE ,NM_NAV_DATE ,MSM_MIN_PUR_AMT_BSE, MSM_ADDTNL_PUR_AMT_BSE ,MSM_NSE_ALLOWED, MSM_EXIT_LOAD , MSM_BSE_ALLOWED , MSM_DISP_ONL_DTB_ALLOW , '" + AMCId + "' AMC_NAME, MSM_ISIN, MSM_NRI_ALLOWED " +
                               "FROM  (select * from MF_SCHEME_MASTER IM where IM.MSM_AMC_ID='" + AMCId + "') M where " +
                                " MSM_AMC_ID = '" + AMCId + "' and " +
                               " MSM_SCH_CAT like  '" + FundCat + "'" +
                               " and  MSM_SCH_SUB_CAT like  '" + SubCat + "'" +
                               " and  MSM_SCHEME_DESC like '%" + SchemeName + "%' and MSM_ISIN like '" + ISINNo + "%' and MSM_BSE_ALLOWED = 'Y' and MSM_DEMAT_YN='Y' and " +
                               "MSM_NFO_YN in('N','Y') and (MSM_FMP_FLAG IN('N','',' ','Y') OR MSM_FMP_FLAG IS NULL) and (MSM_PUR_ALLOWED = 'Y' or MSM_REDEM_ALLOWED ='Y') order by MSM_SCHEME_DESC ";
                    }
                    else if (exch == "DISTRIBUTION")
                    {
                        // Distribution, neither box: AMC name from AMC_MASTER, distribution flag
                        // required, NFO 'N' only, and purchase or redemption allowed.
                        sSQL = "SELECT distinct (M.MSM_SCHEME_ID), MSM_PUR_ALLOWED, MSM_REDEM_ALLOWED, MSM_AMC_ID ," +
                               "MSM_SCHEME_DESC ,MSM_SCH_CAT ,MSM_SCH_SUB_CAT , NM_NAV_VALUE ,NM_NAV_DATE ,MSM_MIN_PUR_AMT, MSM_ADDTNL_PUR_AMT ,MSM_NSE_ALLOWED , MSM_BSE_ALLOWED, MSM_EXIT_LOAD , MSM_DISP_ONL_DTB_ALLOW , AMC_NAME, MSM_ISIN, MSM_NRI_ALLOWED " +
                               "FROM MF_SCHEME_MASTER M ,AMC_MASTER A where M.MSM_AMC_ID = A.AMC_ID" +
                                " and MSM_AMC_ID = '" + AMCId + "' " +
                               " and MSM_SCH_CAT like '" + FundCat + "'" +
                               " and  MSM_SCH_SUB_CAT like '" + SubCat + "'" +
                               " and  MSM_SCHEME_DESC like '%" + SchemeName + "%' and MSM_ISIN like '" + ISINNo + "%'  and MSM_DISP_ONL_DTB_ALLOW = 'Y' and MSM_NFO_YN='N' and (MSM_FMP_FLAG IN('N','',' ') OR MSM_FMP_FLAG IS NULL) and (MSM_PUR_ALLOWED = 'Y' or MSM_REDEM_ALLOWED ='Y') " +
                               " order by MSM_SCHEME_DESC";
                    }
                }
                else if (SipAllowed == true && SwpAllowed == true)
                {
                    if (exch == "NSE")
                    {
                        // NSE, both boxes: the scheme needs an NSE SIP entry with SIP allowed and
                        // also redemption and SWP allowed, so it must qualify for both SIP and
                        // SWP.
                        sSQL = "SELECT distinct (M.MSM_SCHEME_ID) MSM_SCHEME_ID, MSM_PUR_ALLOWED, MSM_REDEM_ALLOWED, MSM_SWP_YN, MSM_AMC_ID , MSM_SCHEME_DESC ,MSM_SCH_CAT ,MSM_SCH_SUB_CAT , NM_NAV_VALUE ,NM_NAV_DATE ,MSM_MIN_PUR_AMT_NSE, MSM_ADDTNL_PUR_AMT_NSE ,MSM_NSE_ALLOWED , MSM_BSE_ALLOWED , MSM_DISP_ONL_DTB_ALLOW ,'" + AMCId + "' AMC_NAME, MSM_ISIN, MSM_NRI_ALLOWED, S.MSM_MF_SIP_ALLOWED MSM_MF_SIP_ALLOWED, S.MSM_SIP_SWP_TYPE MSM_SIP_SWP_TYPE, MSM_EXIT_LOAD " +
                               "FROM  (select * from MF_SCHEME_MASTER IM where IM.MSM_AMC_ID='" + AMCId + "') M " +
                               "LEFT OUTER JOIN (select distinct(r.MSM_SCHEME_ID) MSM_SCHEME_ID,r.MSM_MF_SIP_ALLOWED MSM_MF_SIP_ALLOWED,r.MSM_SIP_SWP_TYPE MSM_SIP_SWP_TYPE,r.MSM_EXCHANGE_ID MSM_EXCHANGE_ID from MFE_SIP_MASTER r where r.MSM_EXCHANGE_ID='NSE') S " +
                                "ON M.MSM_SCHEME_ID = S.MSM_SCHEME_ID where " +
                                " MSM_AMC_ID = '" + AMCId + "' " +
                               " and MSM_SCH_CAT  like '" + FundCat + "' " +
                               " and  MSM_SCH_SUB_CAT  like '" + SubCat + "'" +
                               " and  MSM_SCHEME_DESC like '%" + SchemeName + "%' and MSM_ISIN like '" + ISINNo + "%' and MSM_NSE_ALLOWED = 'Y' " +
                               "and (S.MSM_SIP_SWP_TYPE = 'SIP' and S.MSM_MF_SIP_ALLOWED = 'Y') and (M.MSM_REDEM_ALLOWED = 'Y' and M.MSM_SWP_YN ='Y') and MSM_DEMAT_YN='Y' and " +
                               "MSM_NFO_YN in('N','Y') and (MSM_FMP_FLAG IN('N','', ' ','Y') OR MSM_FMP_FLAG IS NULL) and S.MSM_EXCHANGE_ID ='NSE' order by MSM_SCHEME_DESC ";
                    }
                    else if (exch == "BSE")
                    {
                        // BSE, both boxes: the NSE conditions with BSE in place of NSE.
                        sSQL = "SELECT distinct (M.MSM_SCHEME_ID) MSM_SCHEME_ID, MSM_PUR_ALLOWED, MSM_REDEM_ALLOWED, MSM_SWP_YN, MSM_AMC_ID , MSM_SCHEME_DESC ,MSM_SCH_CAT ,MSM_SCH_SUB_CAT , NM_NAV_VALUE ,NM_NAV_DATE ,MSM_MIN_PUR_AMT_BSE, MSM_ADDTNL_PUR_AMT_BSE ,MSM_NSE_ALLOWED , MSM_BSE_ALLOWED , MSM_DISP_ONL_DTB_ALLOW , '" + AMCId + "' AMC_NAME, MSM_ISIN, MSM_NRI_ALLOWED, S.MSM_MF_SIP_ALLOWED MSM_MF_SIP_ALLOWED, S.MSM_SIP_SWP_TYPE MSM_SIP_SWP_TYPE, MSM_EXIT_LOAD " +
                               "FROM  (select * from MF_SCHEME_MASTER IM where IM.MSM_AMC_ID='" + AMCId + "') M " +
                               "LEFT OUTER JOIN (select distinct(r.MSM_SCHEME_ID) MSM_SCHEME_ID,r.MSM_MF_SIP_ALLOWED MSM_MF_SIP_ALLOWED,r.MSM_SIP_SWP_TYPE MSM_SIP_SWP_TYPE,r.MSM_EXCHANGE_ID MSM_EXCHANGE_ID from MFE_SIP_MASTER r where r.MSM_EXCHANGE_ID='BSE') S " +
                                "ON M.MSM_SCHEME_ID = S.MSM_SCHEME_ID where " +
                                " MSM_AMC_ID = '" + AMCId + "' and " +
                               " MSM_SCH_CAT like  '" + FundCat + "'" +
                               " and  MSM_SCH_SUB_CAT like  '" + SubCat + "'" +
                               " and  MSM_SCHEME_DESC like '%" + SchemeName + "%' and MSM_ISIN like '" + ISINNo + "%' and MSM_BSE_ALLOWED = 'Y' " +
                               "and (S.MSM_SIP_SWP_TYPE = 'SIP' and S.MSM_MF_SIP_ALLOWED = 'Y') and (M.MSM_REDEM_ALLOWED = 'Y' and M.MSM_SWP_YN ='Y') and MSM_DEMAT_YN='Y' and " +
                               "MSM_NFO_YN in('N','Y') and (MSM_FMP_FLAG IN('N','',' ','Y') OR MSM_FMP_FLAG IS NULL) " +
                               " and S.MSM_EXCHANGE_ID ='BSE' order by MSM_SCHEME_DESC ";
                    }
                    else if(exch == "DISTRIBUTION")
                    {
                        // Distribution, both boxes: an MFD_SIP_MASTER row of type SIP or SWP is
                        // enough, together with redemption and SWP allowed on the scheme.
                        sSQL = "SELECT distinct (M.MSM_SCHEME_ID), MSM_PUR_ALLOWED, MSM_REDEM_ALLOWED, MSM_SWP_YN, MSM_AMC_ID ,MSM_SCHEME_DESC ,MSM_SCH_CAT ,MSM_SCH_SUB_CAT , NM_NAV_VALUE ,NM_NAV_DATE ,MSM_MIN_PUR_AMT, MSM_ADDTNL_PUR_AMT ,MSM_NSE_ALLOWED , MSM_BSE_ALLOWED , MSM_DISP_ONL_DTB_ALLOW , AMC_NAME, MSM_ISIN, MSM_NRI_ALLOWED, MSM_EXIT_LOAD " +
                               "FROM MF_SCHEME_MASTER M ,AMC_MASTER A " +
                               "LEFT OUTER JOIN MFD_SIP_MASTER S ON M.MSM_SCHEME_ID = S.MSM_SCHEME_ID where M.MSM_AMC_ID = A.AMC_ID" +
                                " and MSM_AMC_ID = '" + AMCId + "' " +
                               " and MSM_SCH_CAT like '" + FundCat + "'" +
                               " and  MSM_SCH_SUB_CAT like '" + SubCat + "'" +
                               " and  MSM_SCHEME_DESC like '%" + SchemeName + "%' and MSM_ISIN like '" + ISINNo + "%' " +
                               "and MSM_DISP_ONL_DTB_ALLOW = 'Y' and S.MSM_SIP_SWP_TYPE in ( 'SIP', 'SWP' )" +
                               "and (M.MSM_REDEM_ALLOWED = 'Y' and M.MSM_SWP_YN ='Y') and MSM_NFO_YN='N' and (MSM_FMP_FLAG IN('N','',' ') OR MSM_FMP_FLAG IS NULL) " +
                               " order by MSM_SCHEME_DESC";
                    }
                }
      
                DataTable dt = new DataTable();
                // From here on the steps repeat the five-argument search: an owned result window
                // when rows exist, "No Data Found" otherwise.
                dt = clsBALCommon.gobjclsFunction.ExecuteReader(sSQL);

                if (dt != null && dt.Rows.Count > 0)
                {
                    clsMain.gobjFrmMdi.gobjfrmSearchResultMF = new frmSearchResult();
                    clsMain.gobjFrmMdi.gobjfrmSearchResultMF.Owner = clsMain.gobjFrmMdi;

                    clsMain.gobjFrmMdi.gobjfrmSearchResultMF.ShowInTaskbar = false;
                    clsMain.gobjFrmMdi.gobjfrmSearchResultMF.StartPosition = FormStartPosition.CenterScreen;

                    clsMain.gobjFrmMdi.gobjfrmSearchResultMF.PopulateSchemeSearchResult(dt, exch);
                    clsMain.gobjFrmMdi.gobjfrmSearchResultMF.Show();
                    clsMain.gobjFrmMdi.gobjfrmSearchResultMF.BringToFront();
                    clsVariables.isSearchResultLoaded = true;

                }
                else
                {
                    lblErrMsg.Text = "No Data Found";
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.FILELOG, "frmPlaceRequest", "SearchScheme:sip", ex);
            }
        }

        /// <summary>
        /// Returns an empty string when the order may go ahead, otherwise the message to show. Type
        /// 'P' checks purchase, 'R' checks redemption. Missing scheme rows and any failure give
        /// "Invalid Scheme Details".
        /// </summary>
        public string AdditionalSchemeValidation(char PurchRedeemInd)
        {
            // Only the scheme in txtSchemeId is checked; the name, filters and ISIN on screen play
            // no part.
            string bOrderTypeMF = string.Empty;
            string PurchaseInd = string.Empty;
            string RedeemInd = string.Empty;
            string scheme_cat = string.Empty;
            try
            {
                // The AMC join means a scheme whose AMC is missing from AMC_MASTER counts as not
                // found.
                string sSQL = "SELECT MSM_PUR_ALLOWED, MSM_REDEM_ALLOWED, MSM_SCH_CAT FROM MF_SCHEME_MASTER M, AMC_MASTER A " +
                             "WHERE M.MSM_AMC_ID = A.AMC_ID AND M.MSM_SCHEME_ID = '" + EscapeSql(txtSchemeId.Text.Trim()) + "'";
                DataTable dt = clsBALCommon.gobjclsFunction.ExecuteReader(sSQL);
                // A null table and an empty one both give "Invalid Scheme Details" before any flag
                // is read.
                if (dt != null)
                {
                    if (dt.Rows.Count > 0)
                    {
                        // Only the first row is read, so any further rows for the same scheme id
                        // are ignored.
                        RedeemInd = dt.Rows[0]["MSM_REDEM_ALLOWED"].ToString().Trim();
                        PurchaseInd = dt.Rows[0]["MSM_PUR_ALLOWED"].ToString().Trim();
                        scheme_cat = dt.Rows[0]["MSM_SCH_CAT"].ToString().Trim();
                    }
                    else
                    {
                        bOrderTypeMF = "Invalid Scheme Details";
                        return bOrderTypeMF;
                    }
                }
                else
                {
                    bOrderTypeMF = "Invalid Scheme Details";
                    return bOrderTypeMF;
                }

                // "NO".Substring(0, 1) is "N", so the order is refused only when the flag is
                // exactly "N"; any other value lets it through.
                if ((PurchRedeemInd == 'R') && (RedeemInd == "NO".Substring(0, 1).Trim()))
                {
                    bOrderTypeMF = "Redemption is not allowed in this scheme.";
                    return bOrderTypeMF;
                }
                // Example: 'P' with purchase flag "N" stops here. 'P' with "Y" and category
                // "EQUITY" passes every test and returns empty.
                if ((PurchRedeemInd == 'P') && (PurchaseInd == "NO".Substring(0, 1).Trim()))
                {
                    bOrderTypeMF = "Purchase is not allowed in this scheme.";
                    return bOrderTypeMF;
                }
                // A category starting with "NFO" is refused for every order type. A category
                // shorter than three characters makes Substring throw, which ends in "Invalid
                // Scheme Details".
                if (scheme_cat != string.Empty && scheme_cat.Substring(0, 3).Contains("NFO"))
                {
                    bOrderTypeMF = "Lumpsum Purchase of NFO should be done from NFO/FMP List Screen.";
                    return bOrderTypeMF;
                }


                // An empty string here means the order may go ahead; the callers compare the
                // result with string.Empty.
                return bOrderTypeMF;
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.FILELOG, "frmPlaceRequest", "AdditionalSchemeValidation", ex);
                bOrderTypeMF = "Invalid Scheme Details";
                return bOrderTypeMF;
            }
        }
        #endregion

        /// <summary>
        /// Same flow as SIP, but the exchange entry opens with type 'X' for Exchange SIP; the
        /// distribution branch opens the normal SIP entry with type 'I'.
        /// </summary>
        private void btnExchangeSIP_Click(object sender, EventArgs e)
        {
            try
            {
                lblErrMsg.Text = string.Empty;
                bool inVal = InitialValidations();
                // Same form and scheme checks as btnSIP_Click, in the same order.
                string exchange = string.Empty;
                if (rdDistribution.Checked == true)
                {
                    exchange = "DISTRIBUTION";
                }
                else
                {
                    exchange = cboExch.Text.Trim();
                }
                bool saveVal;
                if (clsVariables.gbDistributionAllowed == false)
                {
                    saveVal = SchemeValidations(exchange, cboAMCId.Text.Trim(), cboFundCat.Text.Trim(), cboSubCat.Text.Trim(),
                    txtSchName.Text.Trim(), txtISINNo.Text.Trim());
                }
                else
                {
                    saveVal = SchemeValidations(exchange, cboAMCId.Text.Trim(), cboFundCat.Text.Trim(), cboSubCat.Text.Trim(),
                        txtSchName.Text.Trim());
                }

                if (inVal == false)
                    return;

                if (saveVal == false)
                {
                    if (clsVariables.gbDistributionAllowed == true)
                    {
                        lblErrMsg.Text = "Invalid scheme Name";
                    }
                    else
                    {
                        lblErrMsg.Text = "Invalid scheme Name or ISIN number";
                    }
                    return;
                }
                if (inVal && saveVal == true)
                {
                    // The distribution path opens the normal SIP entry with type 'I', only the
                    // message text differs from SIP.
                    if (rdDistribution.Checked == true)
                    {

                        if (clsVariables.isSIPSWPOrderEntryLoaded == true)
                        {
                            clsMain.gobjFrmMdi.gobjfrmSIPSWPOrderEntryMF.Close();
                            clsMain.gobjFrmMdi.gobjfrmSIPSWPOrderEntryMF = null;
                            clsVariables.isSIPSWPOrderEntryLoaded = false;
                        }
                        if (clsMain.gobjFrmMdi.gobjfrmSIPSWPOrderEntryMF != null)
                        {
                            clsMain.gobjFrmMdi.gobjfrmSIPSWPOrderEntryMF.Close();
                            clsMain.gobjFrmMdi.gobjfrmSIPSWPOrderEntryMF = null;
                        }
                        if (clsMain.gobjFrmMdi.gobjfrmSIPSWPOrderEntryMF == null)
                        {
                            clsMain.gobjFrmMdi.gobjfrmSIPSWPOrderEntryMF = new frmSIPSWPOrderEntry(mobjSocketLayer);
                            clsMain.gobjFrmMdi.gobjfrmSIPSWPOrderEntryMF.Owner = clsMain.gobjFrmMdi;
                            // Type 'I', as in btnSIP_Click, for distribution.
                            clsMain.gobjFrmMdi.gobjfrmSIPSWPOrderEntryMF.PopulateFromPlaceRequest(cboAMCId.Text.Trim(), txtSchemeId.Text.Trim(), txtSchName.Text.Trim(), 'I');
                            if (clsMain.gobjFrmMdi.gobjfrmSIPSWPOrderEntryMF.cmbFrequency.Text.Trim() != string.Empty)
                            {
                                clsMain.gobjFrmMdi.gobjfrmSIPSWPOrderEntryMF.Show();
                                clsVariables.isSIPSWPOrderEntryLoaded = true;

                                //Code of Final Close of Place Purchase if Purchase is allowed in the Selected scheme.
                                if (clsMain.gobjFrmMdi.gobjfrmPlaceRequestMF != null)
                                {
                                    clsMain.gobjFrmMdi.gobjfrmPlaceRequestMF.Close();
                                    clsMain.gobjFrmMdi.gobjfrmPlaceRequestMF = null;
                                }
                                clsMain.gobjFrmMdi.gobjfrmSIPSWPOrderEntryMF.txtAmount.Focus();
                            }
                            else
                            {
                                MessageBox.Show("Exchange SIP is not allowed in this scheme.", "OBDAVIO SelneVan Securities Trading", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            }
                        }
                    }
                    else if (rdExch.Checked == true)
                    {
                        if (clsMain.gobjFrmMdi.gobfrmMFESIPSWPOrderEntry != null)
                        {
                            clsMain.gobjFrmMdi.gobfrmMFESIPSWPOrderEntry.Close();
                            clsMain.gobjFrmMdi.gobfrmMFESIPSWPOrderEntry = null;
                        }
                        // Checked after the old entry is closed, so during an update no exchange
                        // SIP entry stays open.
                        if (clsVariables.gbIsFtpFile)
                        {
                            MessageBox.Show("MF SIP files are being updated. Kindly try again later.", "MF SIP Update", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            return;
                        }
                        if (clsMain.gobjFrmMdi.gobfrmMFESIPSWPOrderEntry == null)
                        {
                            clsMain.gobjFrmMdi.gobfrmMFESIPSWPOrderEntry = new frmMFSIPSWPOrderEntry(mobjSocketLayer);
                            clsMain.gobjFrmMdi.gobfrmMFESIPSWPOrderEntry.Owner = clsMain.gobjFrmMdi;
                            // 'X' marks exchange SIP for the exchange entry, where btnSIP_Click
                            // passes 'I'.
                            clsMain.gobjFrmMdi.gobfrmMFESIPSWPOrderEntry.PopulateFromPlaceRequest(cboAMCId.Text.Trim(), txtSchemeId.Text.Trim(), txtSchName.Text.Trim(), 'X', cboExch.Text.Trim());
                            if (txtSchemeId.Text != null && txtSchemeId.Text != string.Empty)
                            {
                                // An empty frequency list is read as Exchange SIP not being
                                // allowed for the scheme.
                                if (clsMain.gobjFrmMdi.gobfrmMFESIPSWPOrderEntry.cmbFrequency.Text.Trim() != string.Empty)
                                {
                                    clsMain.gobjFrmMdi.gobfrmMFESIPSWPOrderEntry.Show();

                                    //Code of Final Close of Place Purchase if Purchase is allowed in the Selected scheme.
                                    if (clsMain.gobjFrmMdi.gobjfrmPlaceRequestMF != null)
                                    {
                                        clsMain.gobjFrmMdi.gobjfrmPlaceRequestMF.Close();
                                        clsMain.gobjFrmMdi.gobjfrmPlaceRequestMF = null;
                                    }
                                    clsMain.gobjFrmMdi.gobfrmMFESIPSWPOrderEntry.txtAmount.Focus();
                                }
                                else
                                {
                                    MessageBox.Show("Exchange SIP is not allowed in this scheme.", "OBDAVIO SelneVan Securities Trading", MessageBoxButtons.OK, MessageBoxIcon.Information);

                                    if (clsMain.gobjFrmMdi.gobfrmMFESIPSWPOrderEntry != null)
                                    {
                                        clsMain.gobjFrmMdi.gobfrmMFESIPSWPOrderEntry.Close();
                                        clsMain.gobjFrmMdi.gobfrmMFESIPSWPOrderEntry = null;
                                    }

                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.FILELOG, "frmPlaceRequest", "btnExchangeSIP_Click", ex);
            }
        }

        /// <summary>
        /// Left empty; the SWP box takes effect only when Search runs.
        /// </summary>
        private void chkSwp_CheckedChanged(object sender, EventArgs e)
        {
        }
    }
}
