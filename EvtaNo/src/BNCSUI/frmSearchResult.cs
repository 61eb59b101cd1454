/*
 * Shows scheme search results in a single-sheet spreadsheet grid and hands the chosen row on to
 * other forms. A caller fills the grid with PopulateSchemeSearchResult, which also stores the
 * exchange that is later passed along when scheme details are fetched. Select and a cell
 * double-click copy the active row's scheme id, name, category and sub-category (and ISIN when
 * distribution is off) into the MDI parent's place-request form, then close this form. Scheme
 * Details rebuilds the parent's scheme-distributor form, and Add To WatchList sends the scheme id
 * to the market watch. Load registers the form in shared global collections, and closing clears
 * the global loaded flag and the MDI reference to it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Security.Permissions;
using System.Windows.Forms;
using RaldeVia.MiraVex;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using FarPoint.Win.Spread.Model;

namespace EvtaNo.BNCSUI
{
    public class frmSearchResult : System.Windows.Forms.Form
    {
        #region Vars

        /// <summary>
        /// Backing store for PropExchange. PopulateSchemeSearchResult sets it, and
        /// btnSchDetails_Click reads it through PropExchange, so scheme details use the exchange of
        /// the last population call.
        /// </summary>
        private string exchange;

        /// <summary>
        /// Exchange code the grid was populated for, for example "BSE", "NSE" or any other value.
        /// Any other value makes the grid show the generic purchase amounts.
        /// </summary>
        public string PropExchange
        {
            set { exchange = value; }
            get { return exchange; }
        }

        /// <summary>
        /// Adds the composited extended style to whatever styles the base form already returns. The
        /// style bit is OR'd in, so the existing bits are kept. With it, Windows paints the form
        /// and its child controls double-buffered, which cuts flicker while the grid redraws.
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                // The demand for unmanaged-code permission runs each time the window parameters
                // are read, before the base values are fetched.
                new SecurityPermission(SecurityPermissionFlag.UnmanagedCode).Demand();
                CreateParams cp = base.CreateParams;
                cp.ExStyle |= 0x02000000; // WS_EX_COMPOSITED
                return cp;
            }
        }

        #endregion

        #region Constructor

        /// <summary>
        /// All layout and event wiring is done in InitializeComponent. Grid labels, widths and
        /// selection rules are applied later, in the Load handler.
        /// </summary>
        public frmSearchResult()
        {
            InitializeComponent();
        }

        #endregion

        #region Function

        /// <summary>
        /// Populate Scheme Search Results on the basis of Exchange
        /// </summary>
        public void PopulateSchemeSearchResult(DataTable data, string exch)
        {
            // Index of the row being written. It is always RowCount - 1, the empty row added at
            // the end of the previous pass.
            int iIndex;
            try
            {
                // Stored before any cell is written, so the exchange is kept even when filling
                // fails partway.
                PropExchange = exch;
                // NAV cells show four decimal places and purchase-amount cells show two, both
                // without a currency symbol. Each of the two cell-type objects is created once and
                // assigned to every row.
                CurrencyCellType curType = new CurrencyCellType();
                curType.DecimalPlaces = 4;
                curType.ShowCurrencySymbol = false;
                // Raises the cell type's upper limit to 10^18, converted from a long literal.
                curType.MaximumValue = Convert.ToDecimal(1000000000000000000);

                CurrencyCellType curType1 = new CurrencyCellType();
                curType1.DecimalPlaces = 2;
                curType1.ShowCurrencySymbol = false;
                curType1.MaximumValue = Convert.ToDecimal(1000000000000000000);

                // Resets the sheet to one row, which drops the rows left from the designer default
                // of 20 or from an earlier call.
                this.fpSprSearch.RowCount = 1;

                foreach (DataRow dr in data.Rows)
                {
                    /// start getting data from scheme master in grid.
                    iIndex = (fpSprSearch.RowCount) - 1;
                    // Columns 0 to 7 are filled the same way for every exchange. ToString gives an
                    // empty string for DBNull, and a column missing from the table throws into the
                    // catch block.
                    fpSprSearch.Cells[iIndex, 0].Text = dr["MSM_AMC_ID"].ToString();
                    fpSprSearch.Cells[iIndex, 1].Text = dr["AMC_NAME"].ToString();
                    fpSprSearch.Cells[iIndex, 2].Text = dr["MSM_SCHEME_ID"].ToString();
                    fpSprSearch.Cells[iIndex, 3].Text = dr["MSM_SCHEME_DESC"].ToString();
                    fpSprSearch.Cells[iIndex, 4].Text = dr["MSM_SCH_CAT"].ToString();
                    fpSprSearch.Cells[iIndex, 5].Text = dr["MSM_SCH_SUB_CAT"].ToString();
                    fpSprSearch.Cells[iIndex, 6].Text = dr["NM_NAV_VALUE"].ToString();
                    fpSprSearch.Cells[iIndex, 7].Text = dr["NM_NAV_DATE"].ToString();
                    // Columns 8 and 9 take exchange-specific purchase amounts. For example, exch
                    // "NSE" reads MSM_MIN_PUR_AMT_NSE and MSM_ADDTNL_PUR_AMT_NSE. The comparison
                    // is exact and case-sensitive, so "nse" falls through to the generic columns.
                    if (exch == "BSE")
                    {
                        fpSprSearch.Cells[iIndex, 8].Text = dr["MSM_MIN_PUR_AMT_BSE"].ToString();
                        fpSprSearch.Cells[iIndex, 9].Text = dr["MSM_ADDTNL_PUR_AMT_BSE"].ToString();
                    }
                    else if (exch == "NSE")
                    {
                        fpSprSearch.Cells[iIndex, 8].Text = dr["MSM_MIN_PUR_AMT_NSE"].ToString();
                        fpSprSearch.Cells[iIndex, 9].Text = dr["MSM_ADDTNL_PUR_AMT_NSE"].ToString();
                    }
                    else
                    {
                        fpSprSearch.Cells[iIndex, 8].Text = dr["MSM_MIN_PUR_AMT"].ToString();
                        fpSprSearch.Cells[iIndex, 9].Text = dr["MSM_ADDTNL_PUR_AMT"].ToString();
                    }
                    /// Start adding extra columns
                    fpSprSearch.Cells[iIndex, 10].Text = dr["MSM_NSE_ALLOWED"].ToString();
                    fpSprSearch.Cells[iIndex, 11].Text = dr["MSM_BSE_ALLOWED"].ToString();
                    fpSprSearch.Cells[iIndex, 12].Text = dr["MSM_DISP_ONL_DTB_ALLOW"].ToString();
                    // Column 14 is written only for two specific organisation codes. For any other
                    // code the table is not read for MSM_ISIN, and the column-14 cell is not
                    // written.
                    if (clsVariables.gstrOrganisation == "LANNELIA" || clsVariables.gstrOrganisation == "FENSANOR")
                    {
                        fpSprSearch.Cells[iIndex, 14].Text = dr["MSM_ISIN"].ToString();
                    }
                    // Column 13 is written after column 14 but does not depend on it. The order
                    // has no effect.
                    fpSprSearch.Cells[iIndex, 13].Text = dr["MSM_NRI_ALLOWED"].ToString();

                    // Cell types are set per cell after the text, so the formatting applies to
                    // this row's NAV and purchase-amount cells.
                    fpSprSearch.Cells[iIndex, 6].CellType = curType;
                    fpSprSearch.Cells[iIndex, 8].CellType = curType1;
                    fpSprSearch.Cells[iIndex, 9].CellType = curType1;

                    // Growing the sheet here is what gives the next record an empty row at index
                    // RowCount - 1.
                    fpSprSearch.RowCount++;
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ERROR_LOGGING, "frmSearchResult", "PopulateSchemeSearchResult", ex, string.Empty, clsConstantsEnums.EnumCriticality.NONCRITICAL, clsConstantsEnums.EnumRespOutputColor.RED, string.Empty, clsConstantsEnums.EnumRequestType.NA);
            }
        }

        #endregion

        #region Form Events

        /// <summary>
        /// Runs on every close path, whether Select, double-click or Cancel. It clears the global
        /// loaded flag and the MDI parent's reference, so the next search builds a fresh form. It
        /// then asks the shared helper for a form to focus, and focuses it only when one comes
        /// back.
        /// </summary>
        private void frmSearchResult_FormClosed(object sender, FormClosedEventArgs e)
        {
            clsVariables.isSearchResultLoaded = false;
            clsMain.gobjFrmMdi.gobjfrmSearchResultMF = null;
            Form frm = null;

            frm = clsBALCommon.gobjclsFunction.SetFocusInMFForms(this);
            if (frm != null)
            {
                frm.Focus();
            }
        }

        /// <summary>
        /// Copies the active row to the MDI parent's place-request form, then closes this form.
        /// Cells are read through fpSpread1.ActiveSheet with fpSprSearch's active row; the designer
        /// adds fpSprSearch as the only sheet, so both refer to the same sheet. When the shared
        /// blank-row check reports the row as blank, only the error label changes and the form
        /// stays open.
        /// </summary>
        private void btnSelect_Click(object sender, EventArgs e)
        {
            try
            {
                if (clsBALCommon.gobjclsFunction.IsRowBlank(fpSpread1,fpSprSearch.ActiveRowIndex))
                    this.lblErrMsg.Text = "No rows selected.";
                else
                {
                    string sName = "";
                    string sId = "";
                    string scatgdesc = "";
                    string scatgsubdesc = "";
                    string sISIN = "";
                    // Columns read here: 3 is the scheme name, 2 the scheme id, 4 the category, 5
                    // the sub-category. Each value is trimmed before it is copied.
                    sName = this.fpSpread1.ActiveSheet.Cells[fpSprSearch.ActiveRowIndex, 3].Text.ToString().Trim();
                    sId = this.fpSpread1.ActiveSheet.Cells[fpSprSearch.ActiveRowIndex, 2].Text.ToString().Trim();
                    scatgdesc = this.fpSpread1.ActiveSheet.Cells[fpSprSearch.ActiveRowIndex, 4].Text.ToString().Trim();
                    scatgsubdesc = this.fpSpread1.ActiveSheet.Cells[fpSprSearch.ActiveRowIndex, 5].Text.ToString().Trim();
                    // Column 14 holds the ISIN and is visible only when distribution is off (see
                    // Initialize_SearchResult), so it is read and copied only in that case.
                    if (!clsVariables.gbDistributionAllowed)
                        sISIN = this.fpSpread1.ActiveSheet.Cells[fpSprSearch.ActiveRowIndex, 14].Text.ToString().Trim();
                    clsMain.gobjFrmMdi.gobjfrmPlaceRequestMF.txtSchemeId.Text = sId;
                    clsMain.gobjFrmMdi.gobjfrmPlaceRequestMF.cboFundCat.Text = scatgdesc;
                    clsMain.gobjFrmMdi.gobjfrmPlaceRequestMF.cboSubCat.Text = scatgsubdesc;
                    clsMain.gobjFrmMdi.gobjfrmPlaceRequestMF.txtSchName.Text = sName;
                    if (!clsVariables.gbDistributionAllowed)
                    {
                        clsMain.gobjFrmMdi.gobjfrmPlaceRequestMF.txtISINNo.Text = sISIN;
                    }
                    // Close goes through the MDI parent's reference to this form. FormClosed then
                    // clears that reference and the loaded flag, so nothing after this line may
                    // use it.
                    clsMain.gobjFrmMdi.gobjfrmSearchResultMF.Close();

                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ERROR_LOGGING, "frmSearchResult", "btnSelect_Click", ex, string.Empty, clsConstantsEnums.EnumCriticality.NONCRITICAL, clsConstantsEnums.EnumRespOutputColor.RED, string.Empty, clsConstantsEnums.EnumRequestType.NA);
            }
        }

        /// <summary>
        /// Applies the shared form settings, centres the form and sets up the grid for single
        /// whole-row selection. It labels and sizes the 15 designer columns, indices 0 to 14. Label
        /// and width calls list column 14 before 13, which does not matter because each call
        /// addresses its index directly.
        /// </summary>
        private void Initialize_SearchResult()
        {

            Form frm = this;
            clsUICommon.GetFormSettings(ref frm, clsConstantsEnums.EnumFormWindowType.NORMAL_WINDOW);
            //Setting form position
            SettingsManager.SetFormPosition(this, clsConstantsEnums.EnumFormPosition.FormCenteered);
            // Clears the designer's placeholder label text, so no error shows until an action sets
            // one.
            this.lblErrMsg.Text = string.Empty;
            this.fpSprSearch.OperationMode = OperationMode.ExtendedSelect;
            this.fpSprSearch.RowHeader.Columns.Default.Resizable = false;
            this.fpSprSearch.SelectionPolicy = SelectionPolicy.Single;
            this.fpSprSearch.SelectionUnit = SelectionUnit.Row;
            this.fpSprSearch.SetColumnLabel(0, 0, "AMC Id");
            this.fpSprSearch.SetColumnLabel(0, 1, "AMC Name");
            this.fpSprSearch.SetColumnLabel(0, 2, "Scheme Id");
            this.fpSprSearch.SetColumnLabel(0, 3, "Scheme Name");
            this.fpSprSearch.SetColumnLabel(0, 4, "Fund Category");
            this.fpSprSearch.SetColumnLabel(0, 5, "Sub Category");
            this.fpSprSearch.SetColumnLabel(0, 6, "NAV");
            this.fpSprSearch.SetColumnLabel(0, 7, "NAV Date");
            this.fpSprSearch.SetColumnLabel(0, 8, "Min Purchase Amt");
            this.fpSprSearch.SetColumnLabel(0, 9, "Min Add Purchase Amt");
            this.fpSprSearch.SetColumnLabel(0, 10, "NSE Allowed");
            this.fpSprSearch.SetColumnLabel(0, 11, "BSE Allowed");
            this.fpSprSearch.SetColumnLabel(0, 12, "Distribution Allowed");
            this.fpSprSearch.SetColumnLabel(0, 14, "ISIN Number");
            this.fpSprSearch.SetColumnLabel(0, 13, "NRI Allowed");
            this.fpSprSearch.Columns[0].Width = 70;
            this.fpSprSearch.Columns[1].Width = 190;
            this.fpSprSearch.Columns[2].Width = 80;
            this.fpSprSearch.Columns[3].Width = 190;
            this.fpSprSearch.Columns[4].Width = 73;
            this.fpSprSearch.Columns[5].Width = 70;
            this.fpSprSearch.Columns[6].Width = 70;
            this.fpSprSearch.Columns[7].Width = 110;
            this.fpSprSearch.Columns[8].Width = 118;
            this.fpSprSearch.Columns[9].Width = 87;
            this.fpSprSearch.Columns[10].Width = 82;
            this.fpSprSearch.Columns[11].Width = 82;
            this.fpSprSearch.Columns[12].Width = 120;
            this.fpSprSearch.Columns[14].Width = 100;
            this.fpSprSearch.Columns[13].Width = 82;
            this.fpSpread1.AllowColumnMove = false;
            // Exactly one of column 12 (distribution allowed) and column 14 (ISIN) is visible.
            // Column 12 is hidden when distribution is off, and column 14 is hidden when it is on.
            // The Select paths read column 14 only when it is visible.
            if (!clsVariables.gbDistributionAllowed)
                this.fpSprSearch.Columns[12].Visible = false;
            else
                this.fpSprSearch.Columns[14].Visible = false;

        }

        /// <summary>
        /// Registers the form in the global form dictionary, keyed by its Name, and pushes it on
        /// the global form stack, but only if that name is not already present. A later instance
        /// with the same name is therefore neither added nor pushed. The grid is initialised either
        /// way.
        /// </summary>
        private void frmSearchResult_Load(object sender, EventArgs e)
        {
            if (!clsVariables.dictMFForms.ContainsKey(this.Name))
            {
                clsVariables.dictMFForms.Add(this.Name, this);
                clsVariables.mfFormStack.Push(this);
            }

            Initialize_SearchResult();
        }

        /// <summary>
        /// Opens the scheme-distributor form for the active row's scheme id. Any existing
        /// distributor form is closed and replaced before the new one is shown. The locals are the
        /// defaults passed to the fetch calls as out or ref arguments. The distribution path fills
        /// one set of values and the other path fills another, and only the matching set is copied
        /// to the new form. Nothing happens when the active row is blank, and exceptions are
        /// logged.
        /// </summary>
        private void btnSchDetails_Click(object sender, EventArgs e)
        {
            try
            {
                String sSchemeId = string.Empty;
                string sScheme_name = "";
                string sAmc_name = "";
                string sISIN = "";
                string sType = "";
                double MinPurhase = 0.0;
                double PurMultiple = 0.0;
                double AddPurMultiple = 0.0;
                double MinAddPur = 0.0;
                double MinRedMutiple = 0.0;
                double MinRedAmt = 0.0;
                double MinRedemQty = 0.0;
                string sPurCutoff = "";
                string sRedCutoff = "";
                double NavValue = 0.0;
                DateTime NavDate = new DateTime();
                string NSEAllow = "";
                string BSEAllow = "";
                string DistAllow = "";
                string NRIAllow = "";
                string PurchAllow = "";
                string RedemAllow = "";
                string sAddlInfo1 = string.Empty;
                string sAddlInfo2 = string.Empty;
                string sAddlInfo3 = string.Empty;
                double dExitLoad = 0.0;
                string NSESip = string.Empty;
                string BSESip = string.Empty;
                string BSESIN = string.Empty;
                string BSESO = string.Empty;
                string BSESWP = string.Empty;
                string NSESWP = string.Empty;
                double dMaxPur = 0.0;
                double dMaxAddPur = 0.0;
                double dMaxRed = 0.0;
                string sELSSFlag = string.Empty;
                string sNSEFundType = string.Empty;
                string sNSEOption = string.Empty;
                if (!clsBALCommon.gobjclsFunction.IsRowBlank(fpSpread1,fpSprSearch.ActiveRowIndex))
                {
                    // Both branches close an existing distributor form and drop the MDI reference.
                    // The first is taken when the global flag says it is loaded; the second
                    // catches a form whose reference is still set while the flag is false. After
                    // either branch the flag is false.
                    if (clsVariables.isSchemeDistLoaded)
                    {
                        clsMain.gobjFrmMdi.gobjfrmSchemeDistributorMF.Close();
                        clsMain.gobjFrmMdi.gobjfrmSchemeDistributorMF = null;
                        clsVariables.isSchemeDistLoaded = false;
                    }
                    else if (clsMain.gobjFrmMdi.gobjfrmSchemeDistributorMF != null)
                    {
                        clsMain.gobjFrmMdi.gobjfrmSchemeDistributorMF.Close();
                        clsMain.gobjFrmMdi.gobjfrmSchemeDistributorMF = null;
                    }
                    
                    if(!clsVariables.isSchemeDistLoaded)
                    {
                        // The new form is owned by the MDI parent, kept off the taskbar and
                        // centred on screen. Its properties are filled before Show.
                        clsMain.gobjFrmMdi.gobjfrmSchemeDistributorMF = new frmSchemeDistributor();
                        clsMain.gobjFrmMdi.gobjfrmSchemeDistributorMF.Owner = clsMain.gobjFrmMdi;
                        clsMain.gobjFrmMdi.gobjfrmSchemeDistributorMF.ShowInTaskbar = false;
                        clsMain.gobjFrmMdi.gobjfrmSchemeDistributorMF.StartPosition = FormStartPosition.CenterScreen;
                        // Reads the untrimmed column-2 text of the active row as the scheme id
                        // used for the fetch and for SCHEME_ID.
                        GetSchId_ExcgIdFromMKTWatch(ref sSchemeId, this.fpSpread1, fpSprSearch.ActiveRowIndex);
                        // The distribution path uses out parameters and also returns an ELSS flag.
                        // The other path uses ref parameters and also returns maximum amounts and
                        // the SIP, switch and SWP flags. Both receive PropExchange, so
                        // PopulateSchemeSearchResult must have run first for the exchange to be
                        // set.
                        if (clsVariables.gbDistributionAllowed)
                            clsBALCommon.gobjclsFunction.FetchSchemeDistributorDataMF(sSchemeId, out sScheme_name, out sAmc_name, out sISIN, out sType, out MinPurhase, out PurMultiple, out AddPurMultiple, out MinAddPur, out MinRedemQty, out MinRedMutiple, out MinRedAmt, out sPurCutoff, out sRedCutoff, out NavValue, out NavDate, out NSEAllow, out BSEAllow, out DistAllow, out NRIAllow, out PurchAllow, out RedemAllow, out sAddlInfo1, out sAddlInfo2, out sAddlInfo3, out dExitLoad, out sELSSFlag, PropExchange, out sNSEFundType, out sNSEOption);
                        else
                            clsBALCommon.gobjclsFunction.FetchSchemeDistributorData(sSchemeId, ref sScheme_name, ref sAmc_name, ref sISIN, ref sType, ref MinPurhase, ref PurMultiple, ref AddPurMultiple, ref MinAddPur, ref MinRedemQty, ref MinRedMutiple, ref MinRedAmt, ref sPurCutoff, ref sRedCutoff, ref NavValue, ref NavDate, ref NSEAllow, ref BSEAllow, ref DistAllow, ref NRIAllow, ref PurchAllow, ref RedemAllow, ref sAddlInfo1, ref sAddlInfo2, ref sAddlInfo3, ref dExitLoad, PropExchange, ref dMaxPur, ref dMaxRed, ref dMaxAddPur, ref NSESip, ref BSESip, ref BSESIN, ref BSESO, ref BSESWP, ref NSESWP);

                        clsMain.gobjFrmMdi.gobjfrmSchemeDistributorMF.SCHEME_ID = sSchemeId;
                        // The distribution branch sets no exchange and no maximum or SIP, switch
                        // and SWP values, because its fetch does not return them. It sets the exit
                        // load and ELSS flag instead.
                        if(clsVariables.gbDistributionAllowed)
                        {
                            clsMain.gobjFrmMdi.gobjfrmSchemeDistributorMF.AMC_NAME = sAmc_name;
                            clsMain.gobjFrmMdi.gobjfrmSchemeDistributorMF.SCHEME_NAME = sScheme_name;
                            clsMain.gobjFrmMdi.gobjfrmSchemeDistributorMF.ISIN_CODE = sISIN;
                            clsMain.gobjFrmMdi.gobjfrmSchemeDistributorMF.SCHEME_TYPE = sType;
                            clsMain.gobjFrmMdi.gobjfrmSchemeDistributorMF.MIN_PUCHASE_AMT = MinPurhase;
                            clsMain.gobjFrmMdi.gobjfrmSchemeDistributorMF.PURCH_MULTIPLE = PurMultiple;
                            clsMain.gobjFrmMdi.gobjfrmSchemeDistributorMF.MIN_ADD_PURCH_AMT = AddPurMultiple;
                            clsMain.gobjFrmMdi.gobjfrmSchemeDistributorMF.MIN_ADD_PURCHASE_MUL = MinAddPur;
                            clsMain.gobjFrmMdi.gobjfrmSchemeDistributorMF.MIN_REDEMP_QTY = MinRedemQty;
                            clsMain.gobjFrmMdi.gobjfrmSchemeDistributorMF.REDEMP_MULTIPLE = MinRedMutiple;
                            clsMain.gobjFrmMdi.gobjfrmSchemeDistributorMF.MIN_REDEM_AMT = MinRedAmt;
                            clsMain.gobjFrmMdi.gobjfrmSchemeDistributorMF.PURCH_CUTOFF = sPurCutoff;
                            clsMain.gobjFrmMdi.gobjfrmSchemeDistributorMF.REDEMP_CUTOFF = sRedCutoff;
                            clsMain.gobjFrmMdi.gobjfrmSchemeDistributorMF.LAST_AVAIL_NAV = NavValue;
                            clsMain.gobjFrmMdi.gobjfrmSchemeDistributorMF.NAV_DATE = NavDate;
                            clsMain.gobjFrmMdi.gobjfrmSchemeDistributorMF.NSE_ALLOWED = NSEAllow;
                            clsMain.gobjFrmMdi.gobjfrmSchemeDistributorMF.BSE_ALLOWED = BSEAllow;
                            clsMain.gobjFrmMdi.gobjfrmSchemeDistributorMF.DIST_ALLOWED = DistAllow;
                            clsMain.gobjFrmMdi.gobjfrmSchemeDistributorMF.NRI_ALLOWED = NRIAllow;
                            clsMain.gobjFrmMdi.gobjfrmSchemeDistributorMF.PURCHASE_ALLOWED = PurchAllow;
                            clsMain.gobjFrmMdi.gobjfrmSchemeDistributorMF.REDEM_ALLOWED = RedemAllow;                           

                            clsMain.gobjFrmMdi.gobjfrmSchemeDistributorMF.EXIT_LOAD = dExitLoad;
                            clsMain.gobjFrmMdi.gobjfrmSchemeDistributorMF.ELSS_FLAG = sELSSFlag;
                        }
                        else
                        {
                            // Only this branch sends the stored exchange to the distributor form,
                            // together with the maximum amounts and the SIP, switch and SWP flags
                            // that only the non-distribution fetch returns.
                            clsMain.gobjFrmMdi.gobjfrmSchemeDistributorMF.EXCHANGE_ID = PropExchange;
                            clsMain.gobjFrmMdi.gobjfrmSchemeDistributorMF.AMC_NAME = sAmc_name;
                            clsMain.gobjFrmMdi.gobjfrmSchemeDistributorMF.SCHEME_NAME = sScheme_name;
                            clsMain.gobjFrmMdi.gobjfrmSchemeDistributorMF.ISIN_CODE = sISIN;
                            clsMain.gobjFrmMdi.gobjfrmSchemeDistributorMF.SCHEME_TYPE = sType;
                            clsMain.gobjFrmMdi.gobjfrmSchemeDistributorMF.MIN_PUCHASE_AMT = MinPurhase;
                            clsMain.gobjFrmMdi.gobjfrmSchemeDistributorMF.MAX_PUCHASE_AMT = dMaxPur;
                            clsMain.gobjFrmMdi.gobjfrmSchemeDistributorMF.PURCH_MULTIPLE = PurMultiple;
                            clsMain.gobjFrmMdi.gobjfrmSchemeDistributorMF.MIN_ADD_PURCH_AMT = AddPurMultiple;
                            clsMain.gobjFrmMdi.gobjfrmSchemeDistributorMF.MAX_ADD_PURCH_AMT = dMaxAddPur;
                            clsMain.gobjFrmMdi.gobjfrmSchemeDistributorMF.MIN_ADD_PURCHASE_MUL = MinAddPur;
                            clsMain.gobjFrmMdi.gobjfrmSchemeDistributorMF.MIN_REDEMP_QTY = MinRedemQty;
                            clsMain.gobjFrmMdi.gobjfrmSchemeDistributorMF.MAX_REDEMP_QTY = dMaxRed;
                            clsMain.gobjFrmMdi.gobjfrmSchemeDistributorMF.REDEMP_MULTIPLE = MinRedMutiple;
                            clsMain.gobjFrmMdi.gobjfrmSchemeDistributorMF.MIN_REDEM_AMT = MinRedAmt;
                            clsMain.gobjFrmMdi.gobjfrmSchemeDistributorMF.PURCH_CUTOFF = sPurCutoff;
                            clsMain.gobjFrmMdi.gobjfrmSchemeDistributorMF.REDEMP_CUTOFF = sRedCutoff;
                            clsMain.gobjFrmMdi.gobjfrmSchemeDistributorMF.LAST_AVAIL_NAV = NavValue;
                            clsMain.gobjFrmMdi.gobjfrmSchemeDistributorMF.NAV_DATE = NavDate;
                            clsMain.gobjFrmMdi.gobjfrmSchemeDistributorMF.NSE_ALLOWED = NSEAllow;
                            clsMain.gobjFrmMdi.gobjfrmSchemeDistributorMF.BSE_ALLOWED = BSEAllow;
                            clsMain.gobjFrmMdi.gobjfrmSchemeDistributorMF.DIST_ALLOWED = DistAllow;
                            clsMain.gobjFrmMdi.gobjfrmSchemeDistributorMF.NRI_ALLOWED = NRIAllow;
                            clsMain.gobjFrmMdi.gobjfrmSchemeDistributorMF.PURCHASE_ALLOWED = PurchAllow;
                            clsMain.gobjFrmMdi.gobjfrmSchemeDistributorMF.REDEM_ALLOWED = RedemAllow;                            
                            clsMain.gobjFrmMdi.gobjfrmSchemeDistributorMF.NSE_SIP_ALLOWED = NSESip;
                            clsMain.gobjFrmMdi.gobjfrmSchemeDistributorMF.BSE_SIP_ALLOWED = BSESip;
                            clsMain.gobjFrmMdi.gobjfrmSchemeDistributorMF.EXIT_LOAD = dExitLoad;
                            clsMain.gobjFrmMdi.gobjfrmSchemeDistributorMF.BSE_Switch_In_ALLOWED = BSESIN;
                            clsMain.gobjFrmMdi.gobjfrmSchemeDistributorMF.BSE_Switch_Out_ALLOWED = BSESO;
                            clsMain.gobjFrmMdi.gobjfrmSchemeDistributorMF.BSE_SWP_ALLOWED = BSESWP;
                            clsMain.gobjFrmMdi.gobjfrmSchemeDistributorMF.NSE_SWP_ALLOWED = NSESWP;
                        }
                        // The flag is set after Show, so the next click closes this instance
                        // before opening another.
                        clsMain.gobjFrmMdi.gobjfrmSchemeDistributorMF.Show();
                        clsVariables.isSchemeDistLoaded = true;
                    }
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ERROR_LOGGING, "frmSearchResult", "btnSchDetails_Click", ex, string.Empty, clsConstantsEnums.EnumCriticality.NONCRITICAL, clsConstantsEnums.EnumRespOutputColor.RED, string.Empty, clsConstantsEnums.EnumRequestType.NA);
            }
        }

        /// <summary>
        /// Writes the text of column 2 (the scheme id column) of the given row of the sheet shown
        /// in spr into SchemeId. The text is not trimmed, and nothing else is read.
        /// </summary>
        public void GetSchId_ExcgIdFromMKTWatch(ref string SchemeId, FpSpread spr, int Row)
        {
            SchemeId = spr.ActiveSheet.Cells[Row, 2].Text.ToString();
        }

        /// <summary>
        /// Sends the active row's trimmed scheme id to the market watch. When the market watch form
        /// is loaded it is updated directly; otherwise the shared helper is called with the same
        /// arguments. The exchange comes from the global market exchange setting, not from
        /// PropExchange. A blank active row only sets the error label.
        /// </summary>
        private void btnAddToWatchList_Click(object sender, EventArgs e)
        {
            string scheme_id = string.Empty;
            string exchange_id = string.Empty;
            string trade_type = string.Empty;
            try
            {
                if (clsBALCommon.gobjclsFunction.IsRowBlank(fpSpread1, fpSprSearch.ActiveRowIndex))
                    this.lblErrMsg.Text = "No rows selected.";
                else
                {
                    scheme_id = this.fpSpread1.ActiveSheet.Cells[fpSprSearch.ActiveRowIndex, 2].Text.ToString();
                    // For the "DISTRIBUTION" source the trade type is DISTRIBUTION and the
                    // exchange is the literal "NA". Every other source value gives PHYSICAL with
                    // the global market exchange.
                    if (clsVariables.gsMktSource == "DISTRIBUTION")
                    {
                        trade_type = "DISTRIBUTION";
                        exchange_id = "NA";
                        if (clsVariables.isMKTWatchloaded)
                        {
                            clsMain.gobjFrmMdi.gobjfrmMKTWatch.PopulateMarketWatchDist(scheme_id.Trim(), trade_type, exchange_id);
                        }
                        else
                        {
                            clsBALCommon.gobjclsFunction.PopulateMarketWatchDist(scheme_id.Trim(), trade_type, exchange_id);
                        }
                    }
                    else
                    {
                        trade_type = "PHYSICAL";
                        exchange_id = clsVariables.gsMktExchange;
                        if(clsVariables.isMKTWatchloaded)
                        {
                            clsMain.gobjFrmMdi.gobjfrmMKTWatch.PopulateMarketWatch(scheme_id.Trim(), exchange_id);
                        }
                        else
                        {
                            clsBALCommon.gobjclsFunction.PopulateMarketWatch(scheme_id.Trim(), exchange_id);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ERROR_LOGGING, "frmSearchResult", "btnAddToWatchList_Click", ex, string.Empty, clsConstantsEnums.EnumCriticality.NONCRITICAL, clsConstantsEnums.EnumRespOutputColor.RED, string.Empty, clsConstantsEnums.EnumRequestType.NA);
            }
        }

        /// <summary>
        /// Same copy as btnSelect_Click, run from a grid double-click. The active row is used
        /// rather than the clicked cell. After closing, it gives focus to the place-request form if
        /// the MDI parent still holds one.
        /// </summary>
        private void fpSpread1_CellDoubleClick(object sender, CellClickEventArgs e)
        {
            try
            {
                if (clsBALCommon.gobjclsFunction.IsRowBlank(fpSpread1, fpSprSearch.ActiveRowIndex))
                    this.lblErrMsg.Text = "No rows selected.";
                else
                {
                    string sName = "";
                    string sId = "";
                    string scatgdesc = "";
                    string scatgsubdesc = "";
                    string sISIN = "";
                    sName = this.fpSpread1.ActiveSheet.Cells[fpSprSearch.ActiveRowIndex, 3].Text.ToString().Trim();
                    sId = this.fpSpread1.ActiveSheet.Cells[fpSprSearch.ActiveRowIndex, 2].Text.ToString().Trim();
                    scatgdesc = this.fpSpread1.ActiveSheet.Cells[fpSprSearch.ActiveRowIndex, 4].Text.ToString().Trim();
                    scatgsubdesc = this.fpSpread1.ActiveSheet.Cells[fpSprSearch.ActiveRowIndex, 5].Text.ToString().Trim();
                    if (!clsVariables.gbDistributionAllowed)
                        sISIN = this.fpSpread1.ActiveSheet.Cells[fpSprSearch.ActiveRowIndex, 14].Text.ToString().Trim();
                    clsMain.gobjFrmMdi.gobjfrmPlaceRequestMF.txtSchemeId.Text = sId;
                    clsMain.gobjFrmMdi.gobjfrmPlaceRequestMF.cboFundCat.Text = scatgdesc;
                    clsMain.gobjFrmMdi.gobjfrmPlaceRequestMF.cboSubCat.Text = scatgsubdesc;
                    clsMain.gobjFrmMdi.gobjfrmPlaceRequestMF.txtSchName.Text = sName;
                    if (!clsVariables.gbDistributionAllowed)
                        clsMain.gobjFrmMdi.gobjfrmPlaceRequestMF.txtISINNo.Text = sISIN;
                    clsMain.gobjFrmMdi.gobjfrmSearchResultMF.Close();
                    if (clsMain.gobjFrmMdi.gobjfrmPlaceRequestMF != null)
                        clsMain.gobjFrmMdi.gobjfrmPlaceRequestMF.Focus();
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ERROR_LOGGING, "frmSearchResult", "fpSpread1_CellDoubleClick", ex, string.Empty, clsConstantsEnums.EnumCriticality.NONCRITICAL, clsConstantsEnums.EnumRespOutputColor.RED, string.Empty, clsConstantsEnums.EnumRequestType.NA);
            }
        }

        /// <summary>
        /// Releases this form from the MDI parent, then closes it through the parent's reference.
        /// Close raises FormClosed, which clears the loaded flag and the reference and moves focus.
        /// The two lines after it set the same flag and reference again. The designer sets this
        /// button as the form's CancelButton, so Escape runs this handler as well.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            try
            {
                clsMain.gobjFrmMdi.ReleaseMyForm(this);
                clsMain.gobjFrmMdi.gobjfrmSearchResultMF.Close();
                clsVariables.isSearchResultLoaded = false;
                clsMain.gobjFrmMdi.gobjfrmSearchResultMF = null;
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ERROR_LOGGING, "frmSearchResult", "btnCancel_Click", ex, string.Empty, clsConstantsEnums.EnumCriticality.NONCRITICAL, clsConstantsEnums.EnumRespOutputColor.RED, string.Empty, clsConstantsEnums.EnumRequestType.NA);
            }
        }

        #endregion

        #region Designer

        /// <summary>
        /// Designer container, disposed in Dispose when it was created.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.GroupBox groupBox1;
        /// <summary>
        /// Grid control whose only sheet is fpSprSearch. Every handler reads the active row through
        /// it.
        /// </summary>
        private FarPoint.Win.Spread.FpSpread fpSpread1;
        /// <summary>
        /// The sheet that holds the results: 15 columns, with the row count set by
        /// PopulateSchemeSearchResult.
        /// </summary>
        private FarPoint.Win.Spread.SheetView fpSprSearch;
        private System.Windows.Forms.Button btnSchDetails;
        private System.Windows.Forms.Button btnSelect;
        /// <summary>
        /// Red status label, set to "No rows selected." when an action finds the active row blank,
        /// and cleared on load.
        /// </summary>
        private System.Windows.Forms.Label lblErrMsg;
        private System.Windows.Forms.Button btnAddToWatchList;
        private System.Windows.Forms.Button btnCancel;

        /// <summary>
        /// Standard designer disposal. The component container is disposed only on explicit
        /// disposal and only when it exists; the base class disposes the controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the grid skin and styles, the buttons and the label. The sheet is created
        /// protected with 15 columns, 20 starting rows and the row header hidden. This method wires
        /// the grid double-click, the four button clicks, Load and FormClosed to the handlers
        /// above. The form has no control box, so it closes through its own buttons, the
        /// double-click or Escape via CancelButton. The sheet's reference style is set to R1C1 at
        /// the start and to A1 at the end, so A1 is in force once setup is done.
        /// </summary>
        private void InitializeComponent()
        {
            FarPoint.Win.Spread.EnhancedFocusIndicatorRenderer enhancedFocusIndicatorRenderer1 = new FarPoint.Win.Spread.EnhancedFocusIndicatorRenderer();
            FarPoint.Win.Spread.EnhancedScrollBarRenderer enhancedScrollBarRenderer1 = new FarPoint.Win.Spread.EnhancedScrollBarRenderer();
            FarPoint.Win.Spread.NamedStyle namedStyle1 = new FarPoint.Win.Spread.NamedStyle("DataAreaDefault");
            FarPoint.Win.Spread.CellType.GeneralCellType generalCellType1 = new FarPoint.Win.Spread.CellType.GeneralCellType();
            FarPoint.Win.Spread.NamedStyle namedStyle2 = new FarPoint.Win.Spread.NamedStyle("Style1");
            FarPoint.Win.Spread.CellType.EnhancedColumnHeaderRenderer enhancedColumnHeaderRenderer1 = new FarPoint.Win.Spread.CellType.EnhancedColumnHeaderRenderer();
            FarPoint.Win.Spread.NamedStyle namedStyle3 = new FarPoint.Win.Spread.NamedStyle("RowHeaderEnhanced");
            FarPoint.Win.Spread.CellType.EnhancedRowHeaderRenderer enhancedRowHeaderRenderer1 = new FarPoint.Win.Spread.CellType.EnhancedRowHeaderRenderer();
            FarPoint.Win.Spread.NamedStyle namedStyle4 = new FarPoint.Win.Spread.NamedStyle("CornerEnhanced");
            FarPoint.Win.Spread.CellType.EnhancedCornerRenderer enhancedCornerRenderer1 = new FarPoint.Win.Spread.CellType.EnhancedCornerRenderer();
            FarPoint.Win.Spread.NamedStyle namedStyle5 = new FarPoint.Win.Spread.NamedStyle("Style2");
            FarPoint.Win.Spread.CellType.GeneralCellType generalCellType2 = new FarPoint.Win.Spread.CellType.GeneralCellType();
            FarPoint.Win.Spread.SpreadSkin spreadSkin1 = new FarPoint.Win.Spread.SpreadSkin();
            FarPoint.Win.Spread.NamedStyle namedStyle6 = new FarPoint.Win.Spread.NamedStyle("Style1");
            FarPoint.Win.Spread.CellType.EnhancedColumnHeaderRenderer enhancedColumnHeaderRenderer2 = new FarPoint.Win.Spread.CellType.EnhancedColumnHeaderRenderer();
            FarPoint.Win.Spread.NamedStyle namedStyle7 = new FarPoint.Win.Spread.NamedStyle("CornerEnhanced");
            FarPoint.Win.Spread.CellType.EnhancedCornerRenderer enhancedCornerRenderer2 = new FarPoint.Win.Spread.CellType.EnhancedCornerRenderer();
            FarPoint.Win.Spread.NamedStyle namedStyle8 = new FarPoint.Win.Spread.NamedStyle("Style2");
            FarPoint.Win.Spread.CellType.GeneralCellType generalCellType3 = new FarPoint.Win.Spread.CellType.GeneralCellType();
            FarPoint.Win.Spread.NamedStyle namedStyle9 = new FarPoint.Win.Spread.NamedStyle("RowHeaderEnhanced");
            FarPoint.Win.Spread.CellType.EnhancedRowHeaderRenderer enhancedRowHeaderRenderer2 = new FarPoint.Win.Spread.CellType.EnhancedRowHeaderRenderer();
            FarPoint.Win.Spread.EnhancedScrollBarRenderer enhancedScrollBarRenderer2 = new FarPoint.Win.Spread.EnhancedScrollBarRenderer();
            FarPoint.Win.Spread.EnhancedScrollBarRenderer enhancedScrollBarRenderer3 = new FarPoint.Win.Spread.EnhancedScrollBarRenderer();
            FarPoint.Win.Spread.NoPrinterPrintInfo noPrinterPrintInfo1 = new FarPoint.Win.Spread.NoPrinterPrintInfo();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.fpSpread1 = new FarPoint.Win.Spread.FpSpread();
            this.fpSprSearch = new FarPoint.Win.Spread.SheetView();
            this.btnSchDetails = new System.Windows.Forms.Button();
            this.btnSelect = new System.Windows.Forms.Button();
            this.lblErrMsg = new System.Windows.Forms.Label();
            this.btnAddToWatchList = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fpSpread1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fpSprSearch)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.fpSpread1);
            this.groupBox1.Location = new System.Drawing.Point(3, -3);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(727, 214);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            // 
            // fpSpread1
            // 
            this.fpSpread1.AccessibleDescription = "fpSpread1, Sheet1, Row 0, Column 0, ";
            this.fpSpread1.BackColor = System.Drawing.Color.White;
            this.fpSpread1.FocusRenderer = enhancedFocusIndicatorRenderer1;
            this.fpSpread1.HorizontalScrollBar.Buttons = new FarPoint.Win.Spread.FpScrollBarButtonCollection("BackwardLineButton,ThumbTrack,ForwardLineButton");
            this.fpSpread1.HorizontalScrollBar.Name = "";
            this.fpSpread1.HorizontalScrollBar.Renderer = enhancedScrollBarRenderer1;
            this.fpSpread1.Location = new System.Drawing.Point(2, 8);
            this.fpSpread1.Name = "fpSpread1";
            namedStyle1.BackColor = System.Drawing.SystemColors.Window;
            namedStyle1.CellType = generalCellType1;
            namedStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            namedStyle1.Renderer = generalCellType1;
            namedStyle2.BackColor = System.Drawing.Color.Empty;
            namedStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            namedStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            namedStyle2.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            namedStyle2.Locked = false;
            enhancedColumnHeaderRenderer1.ActiveBackgroundColor = System.Drawing.Color.White;
            enhancedColumnHeaderRenderer1.BackColor2 = System.Drawing.Color.Empty;
            enhancedColumnHeaderRenderer1.DarkColor = System.Drawing.Color.Empty;
            enhancedColumnHeaderRenderer1.HorizontalAlignment = FarPoint.Win.HorizontalAlignment.Left;
            enhancedColumnHeaderRenderer1.LightColor = System.Drawing.Color.Empty;
            enhancedColumnHeaderRenderer1.Name = null;
            enhancedColumnHeaderRenderer1.NormalGridLineColor = System.Drawing.Color.White;
            enhancedColumnHeaderRenderer1.TextRotationAngle = 0D;
            enhancedColumnHeaderRenderer1.VerticalAlignment = FarPoint.Win.VerticalAlignment.Top;
            namedStyle2.Renderer = enhancedColumnHeaderRenderer1;
            namedStyle2.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            namedStyle3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(228)))), ((int)(((byte)(236)))), ((int)(((byte)(247)))));
            namedStyle3.ForeColor = System.Drawing.SystemColors.ControlText;
            namedStyle3.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            enhancedRowHeaderRenderer1.BackColor2 = System.Drawing.Color.Empty;
            enhancedRowHeaderRenderer1.DarkColor = System.Drawing.Color.Empty;
            enhancedRowHeaderRenderer1.HorizontalAlignment = FarPoint.Win.HorizontalAlignment.Left;
            enhancedRowHeaderRenderer1.LightColor = System.Drawing.Color.Empty;
            enhancedRowHeaderRenderer1.Name = null;
            enhancedRowHeaderRenderer1.TextRotationAngle = 0D;
            enhancedRowHeaderRenderer1.VerticalAlignment = FarPoint.Win.VerticalAlignment.Top;
            namedStyle3.Renderer = enhancedRowHeaderRenderer1;
            namedStyle3.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            namedStyle4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(169)))), ((int)(((byte)(196)))), ((int)(((byte)(233)))));
            namedStyle4.ForeColor = System.Drawing.SystemColors.ControlText;
            namedStyle4.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            namedStyle4.Renderer = enhancedCornerRenderer1;
            namedStyle4.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            namedStyle5.BackColor = System.Drawing.Color.White;
            namedStyle5.CellType = generalCellType2;
            namedStyle5.ForeColor = System.Drawing.SystemColors.WindowText;
            namedStyle5.Locked = false;
            namedStyle5.Renderer = generalCellType2;
            this.fpSpread1.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.fpSpread1.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] {
            this.fpSprSearch});
            this.fpSpread1.Size = new System.Drawing.Size(723, 204);
            namedStyle6.BackColor = System.Drawing.Color.Empty;
            namedStyle6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            namedStyle6.ForeColor = System.Drawing.SystemColors.ControlText;
            namedStyle6.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            namedStyle6.Locked = false;
            enhancedColumnHeaderRenderer2.ActiveBackgroundColor = System.Drawing.Color.White;
            enhancedColumnHeaderRenderer2.BackColor2 = System.Drawing.Color.Empty;
            enhancedColumnHeaderRenderer2.DarkColor = System.Drawing.Color.Empty;
            enhancedColumnHeaderRenderer2.HorizontalAlignment = FarPoint.Win.HorizontalAlignment.Left;
            enhancedColumnHeaderRenderer2.LightColor = System.Drawing.Color.Empty;
            enhancedColumnHeaderRenderer2.Name = null;
            enhancedColumnHeaderRenderer2.NormalGridLineColor = System.Drawing.Color.White;
            enhancedColumnHeaderRenderer2.TextRotationAngle = 0D;
            enhancedColumnHeaderRenderer2.VerticalAlignment = FarPoint.Win.VerticalAlignment.Top;
            namedStyle6.Renderer = enhancedColumnHeaderRenderer2;
            namedStyle6.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            spreadSkin1.ColumnHeaderDefaultStyle = namedStyle6;
            namedStyle7.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(169)))), ((int)(((byte)(196)))), ((int)(((byte)(233)))));
            namedStyle7.ForeColor = System.Drawing.SystemColors.ControlText;
            namedStyle7.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            namedStyle7.Renderer = enhancedCornerRenderer2;
            namedStyle7.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            spreadSkin1.CornerDefaultStyle = namedStyle7;
            namedStyle8.BackColor = System.Drawing.Color.White;
            namedStyle8.CellType = generalCellType3;
            namedStyle8.ForeColor = System.Drawing.SystemColors.WindowText;
            namedStyle8.Locked = false;
            namedStyle8.Renderer = generalCellType3;
            spreadSkin1.DefaultStyle = namedStyle8;
            spreadSkin1.FocusRenderer = enhancedFocusIndicatorRenderer1;
            spreadSkin1.Name = "CustomSkin2";
            namedStyle9.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(228)))), ((int)(((byte)(236)))), ((int)(((byte)(247)))));
            namedStyle9.ForeColor = System.Drawing.SystemColors.ControlText;
            namedStyle9.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            enhancedRowHeaderRenderer2.BackColor2 = System.Drawing.Color.Empty;
            enhancedRowHeaderRenderer2.DarkColor = System.Drawing.Color.Empty;
            enhancedRowHeaderRenderer2.HorizontalAlignment = FarPoint.Win.HorizontalAlignment.Left;
            enhancedRowHeaderRenderer2.LightColor = System.Drawing.Color.Empty;
            enhancedRowHeaderRenderer2.Name = null;
            enhancedRowHeaderRenderer2.TextRotationAngle = 0D;
            enhancedRowHeaderRenderer2.VerticalAlignment = FarPoint.Win.VerticalAlignment.Top;
            namedStyle9.Renderer = enhancedRowHeaderRenderer2;
            namedStyle9.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            spreadSkin1.RowHeaderDefaultStyle = namedStyle9;
            spreadSkin1.ScrollBarRenderer = enhancedScrollBarRenderer2;
            spreadSkin1.SelectionRenderer = new FarPoint.Win.Spread.DefaultSelectionRenderer();
            this.fpSpread1.Skin = spreadSkin1;
            this.fpSpread1.NamedStyles.AddRange(new FarPoint.Win.Spread.NamedStyle[] {
            namedStyle1,
            namedStyle2,
            namedStyle3,
            namedStyle4,
            namedStyle5});
            this.fpSpread1.TabIndex = 2;
            this.fpSpread1.VerticalScrollBar.Buttons = new FarPoint.Win.Spread.FpScrollBarButtonCollection("BackwardLineButton,ThumbTrack,ForwardLineButton");
            this.fpSpread1.VerticalScrollBar.Name = "";
            this.fpSpread1.VerticalScrollBar.Renderer = enhancedScrollBarRenderer3;
            this.fpSpread1.CellDoubleClick += new FarPoint.Win.Spread.CellClickEventHandler(this.fpSpread1_CellDoubleClick);
            // 
            // fpSprSearch
            // 
            this.fpSprSearch.Reset();
            this.fpSprSearch.SheetName = "Sheet1";
            this.fpSprSearch.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.R1C1;
            this.fpSprSearch.ColumnCount = 15;
            this.fpSprSearch.RowCount = 20;
            this.fpSprSearch.ActiveSkin = new FarPoint.Win.Spread.SheetSkin("CustomSkin2", System.Drawing.Color.White, System.Drawing.Color.White, System.Drawing.Color.Empty, System.Drawing.Color.LightGray, FarPoint.Win.Spread.GridLines.Both, System.Drawing.Color.FromArgb(((int)(((byte)(19)))), ((int)(((byte)(32)))), ((int)(((byte)(123))))), System.Drawing.Color.Empty, System.Drawing.Color.White, System.Drawing.Color.Empty, System.Drawing.Color.FromArgb(((int)(((byte)(19)))), ((int)(((byte)(32)))), ((int)(((byte)(123))))), System.Drawing.Color.Empty, System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224))))), System.Drawing.Color.Empty, false, false, false, false, false, true, false, false, "HeaderDefault", "", "HeaderDefault", "DataAreaDefault", "HeaderDefault");
            this.fpSprSearch.Cells.Get(0, 0).BackColor = System.Drawing.SystemColors.Control;
            this.fpSprSearch.Cells.Get(0, 0).Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fpSprSearch.Cells.Get(0, 0).ForeColor = System.Drawing.SystemColors.ControlText;
            this.fpSprSearch.Cells.Get(0, 0).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Left;
            this.fpSprSearch.Cells.Get(0, 1).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Left;
            this.fpSprSearch.Cells.Get(0, 2).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Left;
            this.fpSprSearch.Cells.Get(0, 3).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Left;
            this.fpSprSearch.Cells.Get(0, 4).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Left;
            this.fpSprSearch.Cells.Get(0, 5).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Left;
            this.fpSprSearch.Cells.Get(0, 6).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
            this.fpSprSearch.Cells.Get(0, 7).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Left;
            this.fpSprSearch.Cells.Get(0, 8).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
            this.fpSprSearch.Cells.Get(0, 9).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
            this.fpSprSearch.Cells.Get(0, 10).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Left;
            this.fpSprSearch.Cells.Get(0, 11).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Left;
            this.fpSprSearch.Cells.Get(0, 12).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Left;
            this.fpSprSearch.ColumnFooter.Columns.Default.VisualStyles = FarPoint.Win.VisualStyles.Auto;
            this.fpSprSearch.ColumnFooter.DefaultStyle.BackColor = System.Drawing.Color.Empty;
            this.fpSprSearch.ColumnFooter.DefaultStyle.ForeColor = System.Drawing.Color.Empty;
            this.fpSprSearch.ColumnFooter.DefaultStyle.Locked = false;
            this.fpSprSearch.ColumnFooter.DefaultStyle.VisualStyles = FarPoint.Win.VisualStyles.Auto;
            this.fpSprSearch.ColumnFooter.Rows.Default.VisualStyles = FarPoint.Win.VisualStyles.Auto;
            this.fpSprSearch.ColumnFooterSheetCornerStyle.BackColor = System.Drawing.Color.Empty;
            this.fpSprSearch.ColumnFooterSheetCornerStyle.ForeColor = System.Drawing.Color.Empty;
            this.fpSprSearch.ColumnFooterSheetCornerStyle.Locked = false;
            this.fpSprSearch.ColumnFooterSheetCornerStyle.Parent = "HeaderDefault";
            this.fpSprSearch.ColumnFooterSheetCornerStyle.VisualStyles = FarPoint.Win.VisualStyles.Auto;
            this.fpSprSearch.ColumnHeader.AutoText = FarPoint.Win.Spread.HeaderAutoText.Blank;
            this.fpSprSearch.ColumnHeader.Columns.Default.VisualStyles = FarPoint.Win.VisualStyles.Off;
            this.fpSprSearch.ColumnHeader.DefaultStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(19)))), ((int)(((byte)(32)))), ((int)(((byte)(123)))));
            this.fpSprSearch.ColumnHeader.DefaultStyle.ForeColor = System.Drawing.Color.White;
            this.fpSprSearch.ColumnHeader.DefaultStyle.Locked = false;
            this.fpSprSearch.ColumnHeader.DefaultStyle.Parent = "HeaderDefault";
            this.fpSprSearch.ColumnHeader.DefaultStyle.VisualStyles = FarPoint.Win.VisualStyles.Off;
            this.fpSprSearch.ColumnHeader.Rows.Default.VisualStyles = FarPoint.Win.VisualStyles.Off;
            this.fpSprSearch.Columns.Get(0).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Left;
            this.fpSprSearch.Columns.Get(1).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Left;
            this.fpSprSearch.Columns.Get(2).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Left;
            this.fpSprSearch.Columns.Get(3).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Left;
            this.fpSprSearch.Columns.Get(4).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Left;
            this.fpSprSearch.Columns.Get(5).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Left;
            this.fpSprSearch.Columns.Get(6).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
            this.fpSprSearch.Columns.Get(7).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Left;
            this.fpSprSearch.Columns.Get(8).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
            this.fpSprSearch.Columns.Get(9).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
            this.fpSprSearch.Columns.Get(10).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Left;
            this.fpSprSearch.Columns.Get(11).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Left;
            this.fpSprSearch.Columns.Get(12).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Left;
            this.fpSprSearch.DefaultStyle.BackColor = System.Drawing.Color.White;
            this.fpSprSearch.DefaultStyle.ForeColor = System.Drawing.Color.Empty;
            this.fpSprSearch.DefaultStyle.Locked = false;
            this.fpSprSearch.DefaultStyle.Parent = "DataAreaDefault";
            this.fpSprSearch.FilterBar.DefaultStyle.BackColor = System.Drawing.Color.Empty;
            this.fpSprSearch.FilterBar.DefaultStyle.ForeColor = System.Drawing.Color.Empty;
            this.fpSprSearch.FilterBar.DefaultStyle.Locked = false;
            this.fpSprSearch.FilterBar.DefaultStyle.Parent = "FilterBarDefault";
            this.fpSprSearch.FilterBar.DefaultStyle.VisualStyles = FarPoint.Win.VisualStyles.Auto;
            this.fpSprSearch.FilterBarHeaderStyle.BackColor = System.Drawing.Color.Empty;
            this.fpSprSearch.FilterBarHeaderStyle.ForeColor = System.Drawing.Color.Empty;
            this.fpSprSearch.FilterBarHeaderStyle.Locked = false;
            this.fpSprSearch.FilterBarHeaderStyle.Parent = "RowHeaderDefault";
            this.fpSprSearch.FilterBarHeaderStyle.VisualStyles = FarPoint.Win.VisualStyles.Auto;
            this.fpSprSearch.GrayAreaBackColor = System.Drawing.Color.White;
            noPrinterPrintInfo1.Bounds = new System.Drawing.Rectangle(0, 0, 1, 1);
            noPrinterPrintInfo1.HardMarginX = 0F;
            noPrinterPrintInfo1.HardMarginY = 0F;
            noPrinterPrintInfo1.SupportColor = true;
            this.fpSprSearch.PrintInfo.NoPrinterSetting = noPrinterPrintInfo1;
            this.fpSprSearch.PrintInfo.PdfQualityMode = System.Drawing.Drawing2D.QualityMode.Default;
            this.fpSprSearch.PrintInfo.PdfSecurity = null;
            this.fpSprSearch.PrintInfo.ShowColumnHeader = FarPoint.Win.Spread.PrintHeader.Show;
            this.fpSprSearch.PrintInfo.ShowRowHeader = FarPoint.Win.Spread.PrintHeader.Show;
            this.fpSprSearch.Protect = true;
            this.fpSprSearch.RowHeader.Columns.Default.Resizable = false;
            this.fpSprSearch.RowHeader.Columns.Default.VisualStyles = FarPoint.Win.VisualStyles.Off;
            this.fpSprSearch.RowHeader.DefaultStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(19)))), ((int)(((byte)(32)))), ((int)(((byte)(123)))));
            this.fpSprSearch.RowHeader.DefaultStyle.ForeColor = System.Drawing.Color.White;
            this.fpSprSearch.RowHeader.DefaultStyle.Locked = false;
            this.fpSprSearch.RowHeader.DefaultStyle.Parent = "HeaderDefault";
            this.fpSprSearch.RowHeader.DefaultStyle.VisualStyles = FarPoint.Win.VisualStyles.Off;
            this.fpSprSearch.RowHeader.Rows.Default.VisualStyles = FarPoint.Win.VisualStyles.Off;
            this.fpSprSearch.RowHeader.Visible = false;
            this.fpSprSearch.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(19)))), ((int)(((byte)(32)))), ((int)(((byte)(123)))));
            this.fpSprSearch.SheetCornerStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(19)))), ((int)(((byte)(32)))), ((int)(((byte)(123)))));
            this.fpSprSearch.SheetCornerStyle.ForeColor = System.Drawing.Color.White;
            this.fpSprSearch.SheetCornerStyle.Locked = false;
            this.fpSprSearch.SheetCornerStyle.Parent = "HeaderDefault";
            this.fpSprSearch.SheetCornerStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSprSearch.SheetCornerStyle.VisualStyles = FarPoint.Win.VisualStyles.Off;
            this.fpSprSearch.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.A1;
            // 
            // btnSchDetails
            // 
            this.btnSchDetails.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnSchDetails.Location = new System.Drawing.Point(423, 215);
            this.btnSchDetails.Name = "btnSchDetails";
            this.btnSchDetails.Size = new System.Drawing.Size(142, 23);
            this.btnSchDetails.TabIndex = 2;
            this.btnSchDetails.Text = "View &Scheme Details";
            this.btnSchDetails.UseVisualStyleBackColor = true;
            this.btnSchDetails.Click += new System.EventHandler(this.btnSchDetails_Click);
            // 
            // btnSelect
            // 
            this.btnSelect.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnSelect.Location = new System.Drawing.Point(571, 215);
            this.btnSelect.Name = "btnSelect";
            this.btnSelect.Size = new System.Drawing.Size(76, 23);
            this.btnSelect.TabIndex = 3;
            this.btnSelect.Text = "Se&lect";
            this.btnSelect.UseVisualStyleBackColor = true;
            this.btnSelect.Click += new System.EventHandler(this.btnSelect_Click);
            // 
            // lblErrMsg
            // 
            this.lblErrMsg.AutoSize = true;
            this.lblErrMsg.ForeColor = System.Drawing.Color.Red;
            this.lblErrMsg.Location = new System.Drawing.Point(2, 220);
            this.lblErrMsg.Name = "lblErrMsg";
            this.lblErrMsg.Size = new System.Drawing.Size(41, 13);
            this.lblErrMsg.TabIndex = 3;
            this.lblErrMsg.Text = "label1";
            // 
            // btnAddToWatchList
            // 
            this.btnAddToWatchList.Location = new System.Drawing.Point(275, 215);
            this.btnAddToWatchList.Name = "btnAddToWatchList";
            this.btnAddToWatchList.Size = new System.Drawing.Size(142, 23);
            this.btnAddToWatchList.TabIndex = 1;
            this.btnAddToWatchList.Text = "Add To &WatchList";
            this.btnAddToWatchList.UseVisualStyleBackColor = true;
            this.btnAddToWatchList.Click += new System.EventHandler(this.btnAddToWatchList_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(653, 215);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(76, 23);
            this.btnCancel.TabIndex = 4;
            this.btnCancel.Text = "&Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // frmSearchResult
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.AliceBlue;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(733, 242);
            this.ControlBox = false;
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnAddToWatchList);
            this.Controls.Add(this.lblErrMsg);
            this.Controls.Add(this.btnSelect);
            this.Controls.Add(this.btnSchDetails);
            this.Controls.Add(this.groupBox1);
            this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ForeColor = System.Drawing.SystemColors.ControlText;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmSearchResult";
            this.ShowIcon = false;
            this.Text = "SearchResult";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmSearchResult_FormClosed);
            this.Load += new System.EventHandler(this.frmSearchResult_Load);
            this.groupBox1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.fpSpread1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fpSprSearch)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

    }
}
