/*
 * Searches mutual fund schemes and opens follow-up windows for the chosen row. Combo events
 * cascade from source to exchange to AMC to fund category and sub-category, drawing on cached
 * search tables in clsVariables. Go builds one SQL query from those choices and the SIP and SWP
 * checkboxes. It converts the result into the form-owned dtRecords table and binds a filtered,
 * sorted copy to the grid through _view. Typing in the name, id or ISIN boxes re-filters that copy
 * without a new query. The buttons read fixed cell indexes of the active row and open order,
 * SIP/SWP, details or market-watch windows through shared global references and loaded flags.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using RaldeVia.DrataVex.MarketWatch;
using RaldeVia.BRAVERELComponentLayer.BRAVERELOrsSocket;
using RaldeVia.MiraVex;

namespace EvtaNo.BNCSUI
{
    /// <summary>
    /// The search results live in two places: dtRecords, which the form owns, and the sheet
    /// fpSprSearch, which is bound to a snapshot of dtRecords. Window lifetime is shared with the
    /// rest of the program through clsVariables flags and clsMain.gobjFrmMdi references, which the
    /// load, close and button handlers set and clear. Keep each flag in step with its reference
    /// when changing any of them. cboSource is public and InitializeSourceCombo only ever adds
    /// EXCHANGE to it, yet every handler also has a DISTRIBUTION branch for a source set by other
    /// means.
    /// </summary>
    public class frmMFSchemeList : Form
    {
        /// <summary>
        /// Passed to every order-entry window; null when the parameterless constructor was used.
        /// </summary>
        private clsSocketLayer mobjMatrixSock;
        /// <summary>
        /// Collapsed height, used whenever no results are shown.
        /// </summary>
        private const int Form_ACTUAL_HEIGHT = 109;
        /// <summary>
        /// 109 + 257 = 366, the same as the designer's client height.
        /// </summary>
        private const int Form_EXTENDED_HEIGHT = 109 + 257;
        /// <summary>
        /// Pixel gap between the exchange combo's right edge and gbInput when EXCHANGE is chosen.
        /// </summary>
        private const int gbInput_Left = 10;
        /// <summary>
        /// View over dtRecords that the filter boxes narrow; it is replaced on every search.
        /// </summary>
        DataView _view;
        /// <summary>
        /// Column order is an invariant shared with three other places: the positional Rows.Add
        /// calls, the header labels in Initialize_MFSchemeList, and the fixed cell indexes the
        /// buttons read. Those indexes are 0 for the name, 3 for purchase, 4 for redemption, 15 for
        /// the scheme id, 16 for the AMC id and 17 for the ISIN. Inserting or moving a column
        /// shifts all of them.
        /// </summary>
        DataTable dtRecords;

        /// <summary>
        /// Designer component container. Dispose releases it only when it has been set.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private GroupBox groupBox1;
        private FpSpread fpSpread1;
        /// <summary>
        /// The single sheet of fpSpread1. Almost every cell read in this class goes through it
        /// directly. btnAddToWatchList_Click is the exception: it goes through
        /// fpSpread1.ActiveSheet and relies on this being the only sheet.
        /// </summary>
        private SheetView fpSprSearch;
        private Button btnCancel;
        private GroupBox gpSearch;
        private Label lblSource;
        private ComboBox cboExch;
        private Label lblExch;
        private Label lblErrMsg;
        private Button btnPurchase;
        private Button btnRedeem;
        private Button btnSIP;
        private Button btnSWP;
        private Label lblErr2;
        private Button btnGo;
        private Button btnClose;
        private ComboBox cboSubCat;
        private Label lblSubCat;
        private ComboBox cboFundCat;
        private Label lblFundCat;
        private ComboBox cboAMCName;
        private Label lblAMC;
        private Label lblTitle;
        /// <summary>
        /// Public, so code outside the form can read or set the source. The handlers compare its
        /// Text with the exact strings "EXCHANGE" and "DISTRIBUTION", so any other text makes most
        /// branches do nothing.
        /// </summary>
        public ComboBox cboSource;
        private GroupBox gbInput;
        private Button btnAddToWatchList;
        /// <summary>
        /// Also public. Load fills it through PopulateSipAllowed and then hides and empties it at
        /// once. The Items.Count guards in cboFundCat_SelectedIndexChanged therefore skip it after
        /// Load.
        /// </summary>
        public ComboBox cboSipAllowed;
        private Label lblSipAllowed;
        private TextBox txtSchemeName;
        private Label lblSchemeName;
        private TextBox txtSchemeId;
        private Label lblSchemeId;
        private TextBox txtIsin;
        private Label lblIsin;
        private Button btnSchDetails;
        /// <summary>
        /// Together with chkSip, this checkbox picks one of the four query families in
        /// SearchSchemeList. Load starts with SIP checked and SWP unchecked, so the first search
        /// uses the SIP-only queries unless the user changes them.
        /// </summary>
        private RaldeVia.BRAVERELComponentLayer.ExtendedControls.CheckBoxEx chkSwp;
        private RaldeVia.BRAVERELComponentLayer.ExtendedControls.CheckBoxEx chkSip;

        
        /// <summary>
        /// Leaves the socket and dtRecords unset and attaches no key handlers; only the socket
        /// constructor prepares the form for searching.
        /// </summary>
        public frmMFSchemeList()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The socket is stored before InitializeComponent and passed to every order-entry window
        /// opened here. The key handlers can only be attached after InitializeComponent has created
        /// the text boxes.
        /// </summary>
        public frmMFSchemeList(clsSocketLayer socket)
        {
            mobjMatrixSock = socket;
            InitializeComponent();
            Form frm = this;
            // The same window settings are applied here and again by Initialize_MFSchemeList
            // during Load. The parameterless constructor skips this call, so such an instance gets
            // the settings only at Load.
            clsUICommon.GetFormSettings(ref frm, clsConstantsEnums.EnumFormWindowType.FormWithMenu);

            // These typing handlers are attached only in the socket constructor.
            txtSchemeName.KeyPress += new KeyPressEventHandler(clsBALCommon.gobjclsFunction.KeyPressAlphaNumberSpace);
            txtSchemeId.KeyPress += new KeyPressEventHandler(clsBALCommon.gobjclsFunction.KeyPressAlphaNumberSpace);
            // The ISIN box gets its own key filter, KeyPressIsin, and not the one shared by the
            // name and id boxes. All three boxes are also forced to upper case by the designer,
            // which the RowFilter comparisons rely on.
            txtIsin.KeyPress += new KeyPressEventHandler(clsBALCommon.gobjclsFunction.KeyPressIsin);

            // Created once per form. Its columns are defined only here; each search clears its
            // rows.
            dtRecords = new DataTable();
            // The table is brand new, so Clear removes nothing here. The Adds that follow fix
            // positions 0 to 17, and the positional Rows.Add calls and the grid's fixed indexes
            // depend on those positions.
            dtRecords.Columns.Clear();
            // Every column is typed String. Values copied with ToString() fit without conversion,
            // including the empty string a DBNull produces. NAV, dates and amounts are therefore
            // held as text in dtRecords.
            dtRecords.Columns.Add("MSM_SCHEME_DESC", typeof(String));
            dtRecords.Columns.Add("MSM_SCH_CAT", typeof(String));
            dtRecords.Columns.Add("MSM_SCH_SUB_CAT", typeof(String));
            dtRecords.Columns.Add("MSM_PUR_ALLOWED", typeof(String));
            dtRecords.Columns.Add("MSM_REDEM_ALLOWED", typeof(String));
            // Column 5 is named lsSwitchAllowed. Both populate methods fill it with the computed
            // switch flag, not with a value read straight from the query.
            dtRecords.Columns.Add("lsSwitchAllowed", typeof(String));
            dtRecords.Columns.Add("MSM_MF_SIP_ALLOWED", typeof(String));
            dtRecords.Columns.Add("MSM_MF_SWP_ALLOWED", typeof(String));
            dtRecords.Columns.Add("MSM_NRI_ALLOWED", typeof(String));
            dtRecords.Columns.Add("NM_NAV_VALUE", typeof(String));
            dtRecords.Columns.Add("NM_NAV_DATE", typeof(String));
            dtRecords.Columns.Add("MSM_MIN_PUR_AMT", typeof(String));
            dtRecords.Columns.Add("MSM_ADDTNL_PUR_AMT", typeof(String));
            // Both populate methods put an empty string in this column, and
            // Initialize_MFSchemeList hides grid column 13 where it would appear.
            dtRecords.Columns.Add("MF_MIN_SIP_AMT", typeof(String));
            dtRecords.Columns.Add("MSM_EXIT_LOAD", typeof(String));
            dtRecords.Columns.Add("MSM_SCHEME_ID", typeof(String));
            dtRecords.Columns.Add("MSM_AMC_ID", typeof(String));
            // Position 17 is reached in two ways. The filter expressions in the key handlers use
            // the name MSM_ISIN, and the grid code uses index 17.
            dtRecords.Columns.Add("MSM_ISIN", typeof(String));

        }


        /// <summary>
        /// WS_EX_COMPOSITED makes Windows paint the form and all its child controls back to front
        /// through an off-screen buffer. This reduces flicker when the grid and many controls
        /// redraw together.
        /// </summary>
        protected override CreateParams CreateParams
        {
            // WinForms reads this property when it creates the window handle. The extended style
            // therefore applies from the form's first paint and cannot be toggled later by
            // changing the property.
            get
            {
                // Demands unmanaged-code permission on every read of CreateParams; code running
                // without that permission gets a SecurityException here.
                new System.Security.Permissions.SecurityPermission(System.Security.Permissions.SecurityPermissionFlag.UnmanagedCode).Demand();
                // The base parameters are modified and returned, not built anew. Every style Form
                // itself sets is kept, and only the one extra bit is ORed into ExStyle.
                CreateParams cp = base.CreateParams;
                cp.ExStyle |= 0x02000000;    // Turn on WS_EX_COMPOSITED                
                return cp;
            }
        }

        /// <summary>
        /// Doubles every single quote so the value can sit between quotes in a SQL literal; for
        /// example O'NEIL becomes O''NEIL. A null stays null, and concatenating null into a query
        /// string adds nothing.
        /// </summary>
        private static string EscapeSqlLiteral(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// Writes rows straight into the grid cells and also appends them to dtRecords. RowCount is
        /// reset to 1 and grows by one after each source row, so a spare empty row always follows
        /// the data. For example, 3 data rows fill rows 0 to 2 and leave RowCount at 4. The
        /// blank-row checks in the button handlers guard against acting on that row.
        /// </summary>
        public void PopulateSchemeList(DataTable data)
        {
            // These strings live outside the loop. Each branch sets all three flags for every row.
            // The two amounts are assigned only in the BSE and NSE branches, and the combo texts
            // cannot change during the loop, so a call that takes neither branch leaves both
            // amounts empty for every row.
            String lsSipAllowed = string.Empty;
            String lsSwpAllowed = string.Empty;
            String lsSwitchAllowed = string.Empty;
            String lsMinPur = string.Empty;
            String lsMinAdditionalPur = string.Empty;

            try
            {
                CurrencyCellType objCurrType1 = new CurrencyCellType();
                objCurrType1.DecimalPlaces = 4;
                objCurrType1.FixedPoint = true;
                objCurrType1.ShowCurrencySymbol = false;
                // The limit is written as a double literal. A double cannot hold that many digits,
                // so the value is rounded before Convert.ToDecimal runs; the nearest double to the
                // written number is 1E18. The 4-decimal type is used for NAV and exit load, and
                // the 2-decimal type for the amount columns.
                objCurrType1.MaximumValue = Convert.ToDecimal(999999999999999999.9999);

                CurrencyCellType objCurrType2 = new CurrencyCellType();
                objCurrType2.DecimalPlaces = 2;
                objCurrType2.FixedPoint = true;
                objCurrType2.ShowCurrencySymbol = false;
                objCurrType2.MaximumValue = Convert.ToDecimal(999999999999999999.9999);

                fpSprSearch.RowCount = 1;
                int lnRow = 0;
                // A null or empty table leaves just the one blank row written by the reset above.
                // Focus is not moved in that case.
                if ((data != null) && (data.Rows.Count > 0))
                {
                    foreach (DataRow dr in data.Rows)
                    {

                        // This branch indexes MSM_EXCHANGE_ID without checking that the column
                        // exists. A result without it throws ArgumentException, and the catch ends
                        // the load after logging, with the rows already written left in place.
                        if (cboSource.Text.Trim() == "EXCHANGE")
                        {
                            // The stored exchange id is compared untrimmed with the trimmed combo
                            // text. An id stored with padding therefore counts as a different
                            // exchange, and the row falls to the else branch with SIP shown as N.
                            if (dr["MSM_EXCHANGE_ID"].ToString() == cboExch.Text.Trim())
                            {
                                // RowCount - 1 is the spare row left by the reset or by the
                                // previous iteration's RowCount++. For the first source row this
                                // is 0, for the second 1, and so on.
                                lnRow = fpSprSearch.RowCount - 1;
                                if (dr["MSM_MF_SIP_ALLOWED"].ToString() == "Y")
                                {
                                    fpSprSearch.Cells[lnRow, 6].Text = "Y";
                                    lsSipAllowed = "Y";
                                }
                                else
                                {
                                    fpSprSearch.Cells[lnRow, 6].Text = "N";
                                    lsSipAllowed = "N";
                                }

                                // Exchange rows show NA for switching. SWP is recorded as NA in
                                // dtRecords whether or not the exchange matched.
                                fpSprSearch.Cells[lnRow, 5].Text = "NA";
                                lsSwpAllowed = "NA";
                                lsSwitchAllowed = "NA";
                            }
                            else
                            {
                                lnRow = fpSprSearch.RowCount - 1;
                                // A row from another exchange is still written to the grid, only
                                // with SIP N and switch and SWP NA. The grid is therefore not
                                // narrowed to the selected exchange by this method.
                                fpSprSearch.Cells[lnRow, 6].Text = "N";
                                fpSprSearch.Cells[lnRow, 5].Text = "NA";
                                fpSprSearch.Cells[lnRow, 7].Text = "NA";
                                lsSipAllowed = "N";
                                lsSwpAllowed = "NA";
                                lsSwitchAllowed = "NA";
                            }
                        }
                        else
                        {
                            lnRow = fpSprSearch.RowCount - 1;
                            // Switching counts as allowed when either direction is allowed.
                            if (dr["MSM_SWITCH_OUT"].ToString() == "Y" || dr["MSM_SWITCH_IN"].ToString() == "Y")
                            {
                                fpSprSearch.Cells[lnRow, 5].Text = "Y";
                                lsSwitchAllowed = "Y";
                            }
                            else
                            {
                                fpSprSearch.Cells[lnRow, 5].Text = "N";
                                lsSwitchAllowed = "N";
                            }
                            // The distribution branch copies the SIP and SWP flags exactly as
                            // stored. A DBNull shows as an empty cell rather than as N, and the
                            // same empty string goes into dtRecords.
                            fpSprSearch.Cells[lnRow, 6].Text = dr["MSM_SIP_YN"].ToString();
                            fpSprSearch.Cells[lnRow, 7].Text = dr["MSM_SWP_YN"].ToString();
                            lsSipAllowed = dr["MSM_SIP_YN"].ToString();
                            lsSwpAllowed = dr["MSM_SWP_YN"].ToString();
                        }

                        // These columns come straight from the source row for every source. Grid
                        // column 8 is not written by this method, although dtRecords receives
                        // MSM_NRI_ALLOWED in that slot.
                        fpSprSearch.Cells[lnRow, 0].Text = dr["MSM_SCHEME_DESC"].ToString();
                        fpSprSearch.Cells[lnRow, 1].Text = dr["MSM_SCH_CAT"].ToString();
                        fpSprSearch.Cells[lnRow, 2].Text = dr["MSM_SCH_SUB_CAT"].ToString();
                        fpSprSearch.Cells[lnRow, 3].Text = dr["MSM_PUR_ALLOWED"].ToString();
                        fpSprSearch.Cells[lnRow, 4].Text = dr["MSM_REDEM_ALLOWED"].ToString();

                        fpSprSearch.Cells[lnRow, 9].Text = dr["NM_NAV_VALUE"].ToString();
                        fpSprSearch.Cells[lnRow, 10].Text = dr["NM_NAV_DATE"].ToString();

                        // The exchange text is compared here without Trim, unlike the match above.
                        // For a DISTRIBUTION load neither branch runs, so grid columns 11 and 12
                        // stay empty and the amount strings stay empty.
                        if (cboSource.Text.Trim() == "EXCHANGE" && cboExch.Text.ToString() == "BSE")
                        {
                            fpSprSearch.Cells[lnRow, 11].Text = dr["MSM_MIN_PUR_AMT_BSE"].ToString();
                            fpSprSearch.Cells[lnRow, 12].Text = dr["MSM_ADDTNL_PUR_AMT_BSE"].ToString();
                            lsMinPur = dr["MSM_MIN_PUR_AMT_BSE"].ToString();
                            lsMinAdditionalPur = dr["MSM_ADDTNL_PUR_AMT_BSE"].ToString();
                        }
                        else if (cboSource.Text.Trim() == "EXCHANGE" && cboExch.Text.ToString() == "NSE")
                        {
                            fpSprSearch.Cells[lnRow, 11].Text = dr["MSM_MIN_PUR_AMT_NSE"].ToString();
                            fpSprSearch.Cells[lnRow, 12].Text = dr["MSM_ADDTNL_PUR_AMT_NSE"].ToString();
                            lsMinPur = dr["MSM_MIN_PUR_AMT_NSE"].ToString();
                            lsMinAdditionalPur = dr["MSM_ADDTNL_PUR_AMT_NSE"].ToString();
                        }

                        fpSprSearch.Cells[lnRow, 14].Text = dr["MSM_EXIT_LOAD"].ToString();
                        // Columns 15 to 17 carry the scheme id, AMC id and ISIN. The order,
                        // details and watch-list handlers later read them back by these exact
                        // indexes.
                        fpSprSearch.Cells[lnRow, 15].Text = dr["MSM_SCHEME_ID"].ToString();
                        fpSprSearch.Cells[lnRow, 16].Text = dr["MSM_AMC_ID"].ToString();
                        fpSprSearch.Cells[lnRow, 17].Text = dr["MSM_ISIN"].ToString();

                        // Formatting is applied per row as it is written, reusing the two
                        // cell-type objects built before the loop. Column 13 gets a type even
                        // though this method writes no text to it.
                        fpSprSearch.Cells[lnRow, 9].CellType = objCurrType1;
                        fpSprSearch.Cells[lnRow, 14].CellType = objCurrType1;
                        fpSprSearch.Cells[lnRow, 11].CellType = objCurrType2;
                        fpSprSearch.Cells[lnRow, 12].CellType = objCurrType2;
                        fpSprSearch.Cells[lnRow, 13].CellType = objCurrType2;
                        // Grows the sheet only after the current row is fully written, so the next
                        // iteration's RowCount - 1 lands on a fresh row.
                        fpSprSearch.RowCount++;

                        // dtRecords gets the same row in its own positional order. It uses the
                        // computed flags and amounts, not the grid cell text, and puts an empty
                        // string in the minimum SIP slot.
                        dtRecords.Rows.Add(dr["MSM_SCHEME_DESC"].ToString(),
                                           dr["MSM_SCH_CAT"].ToString(),
                                           dr["MSM_SCH_SUB_CAT"].ToString(),
                                           dr["MSM_PUR_ALLOWED"].ToString(),
                                           dr["MSM_REDEM_ALLOWED"].ToString(),
                                           lsSwitchAllowed,
                                           lsSipAllowed,
                                           lsSwpAllowed,
                                           dr["MSM_NRI_ALLOWED"].ToString(),
                                           dr["NM_NAV_VALUE"].ToString(),
                                           dr["NM_NAV_DATE"].ToString(),
                                           lsMinPur,
                                           lsMinAdditionalPur,
                                           "",
                                           dr["MSM_EXIT_LOAD"].ToString(),
                                           dr["MSM_SCHEME_ID"].ToString(),
                                           dr["MSM_AMC_ID"].ToString(),
                                           dr["MSM_ISIN"].ToString());
                    }
                    // Focus moves to the name box only when the loop ran, so the user can start
                    // typing a filter straight away.
                    txtSchemeName.Focus();
                }
            }
            catch (Exception ex)
            {
                // An exception on any row ends the whole load. Rows already written to the grid
                // and dtRecords stay in place, and nothing tells the user that the list is
                // partial.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ERROR, "frmMFSchemeList", "PopulateSchemeList",
                                      ex, string.Empty, clsConstantsEnums.EnumCriticality.NA, clsConstantsEnums.EnumRespOutputColor.BLACK, string.Empty, clsConstantsEnums.EnumRequestType.INTERNAL);
            }
        }

        /// <summary>
        /// Converts a query result into dtRecords rows without touching the grid; the grid is bound
        /// later from _view. Rows are appended, so the caller must clear dtRecords first, as
        /// btnGo_Click does. Exchange queries select no MSM_EXCHANGE_ID column, so the exchange
        /// match falls back to the MSM_BSE_ALLOWED or MSM_NSE_ALLOWED flag. A row whose exchange
        /// does not match is still added, with SIP and SWP "N" and switch "NA".
        /// </summary>
        public void PopulateOptimizedSchemeList(DataTable data)
        {
            // The per-row flags are all assigned in every path below. sColName is recomputed for
            // each row from the same combo text, so it holds the same value for every row of one
            // call.
            String lsSipAllowed = string.Empty;
            String lsSwpAllowed = string.Empty;
            String lsSwitchAllowed = string.Empty;
            String lsMinPur = string.Empty;
            String lsMinAdditionalPur = string.Empty;
            bool isExchangeMatched = false;
            String sColName = string.Empty;

            try
            {
                if ((data != null) && (data.Rows.Count > 0))
                {
                    foreach (DataRow dr in data.Rows)
                    {
                        // Reset for each row, so a match found on one row cannot carry over to the
                        // next.
                        isExchangeMatched = false;
                        if (cboSource.Text.Trim() == "EXCHANGE")
                        {
                            if (data.Columns.Contains("MSM_EXCHANGE_ID"))
                            {
                                if (dr["MSM_EXCHANGE_ID"].ToString() == cboExch.Text.Trim())
                                {
                                    isExchangeMatched = true;
                                }
                            }
                            else
                            {
                                // For example, with BSE chosen, sColName is MSM_BSE_ALLOWED and a
                                // row matches when that value, trimmed, is Y. A row with Y only in
                                // MSM_NSE_ALLOWED is still added, but with SIP and SWP N.
                                if("BSE".Equals(cboExch.Text.Trim()))
                                {
                                    sColName = "MSM_BSE_ALLOWED";
                                }
                                else if ("NSE".Equals(cboExch.Text.Trim()))
                                {
                                    sColName = "MSM_NSE_ALLOWED";
                                }
                                
                                // An empty sColName means the exchange text is neither BSE nor
                                // NSE, which includes an empty exchange combo.
                                if (!string.IsNullOrEmpty(sColName))
                                {
                                    if ("Y".Equals(dr[sColName].ToString().Trim()))
                                    {
                                        isExchangeMatched = true;
                                    }
                                }
                                else
                                {
                                    // No single exchange selected: both NSE and BSE must be allowed
                                    if ("Y".Equals(dr["MSM_BSE_ALLOWED"].ToString().Trim()) &&
                                        "Y".Equals(dr["MSM_NSE_ALLOWED"].ToString().Trim()))
                                    {
                                        isExchangeMatched = true;
                                    }
                                }
                            }

                            if (isExchangeMatched)
                            {
                                // The Columns.Contains checks are needed because the query with
                                // neither SIP nor SWP selects no SIP master columns. Without them,
                                // the DataRow indexer would throw ArgumentException for the whole
                                // load. SIP is "Y" only when the joined SIP master row says
                                // allowed and its type is exactly "SIP".
                                if (data.Columns.Contains("MSM_MF_SIP_ALLOWED") &&
                                    data.Columns.Contains("MSM_SIP_SWP_TYPE") &&
                                    dr["MSM_MF_SIP_ALLOWED"].ToString() == "Y" &&
                                    dr["MSM_SIP_SWP_TYPE"].ToString() == "SIP")
                                {
                                    lsSipAllowed = "Y";
                                }
                                else
                                {
                                    lsSipAllowed = "N";
                                }

                                // SWP is "Y" only when redemption and SWP_YN are both "Y". Any
                                // other value, including an empty string from a DBNull, gives "N".
                                if (data.Columns.Contains("MSM_REDEM_ALLOWED") &&
                                    data.Columns.Contains("MSM_SWP_YN") &&
                                    dr["MSM_REDEM_ALLOWED"].ToString() == "Y" &&
                                    dr["MSM_SWP_YN"].ToString() == "Y")
                                {
                                    lsSwpAllowed = "Y";
                                }
                                else
                                {
                                    lsSwpAllowed = "N";
                                }
                                // Switching is not tracked for exchange rows, so it is always NA
                                // in this path.
                                lsSwitchAllowed = "NA";
                            }
                            else
                            {
                                lsSipAllowed = "N";
                                lsSwpAllowed = "N";
                                lsSwitchAllowed = "NA";
                            }
                        }
                        else
                        {
                            // Either direction being Y makes switching Y. A DBNull in both columns
                            // compares as an empty string and gives N.
                            if (dr["MSM_SWITCH_OUT"].ToString() == "Y" || dr["MSM_SWITCH_IN"].ToString() == "Y")
                            {
                                lsSwitchAllowed = "Y";
                            }
                            else
                            {
                                lsSwitchAllowed = "N";
                            }

                            // The stored SIP and SWP flags are copied as text. A DBNull becomes an
                            // empty string here, not N.
                            lsSipAllowed = dr["MSM_SIP_YN"].ToString();
                            lsSwpAllowed = dr["MSM_SWP_YN"].ToString();
                        }

                        // Minimum amounts are filled only for EXCHANGE with BSE or NSE. For a
                        // DISTRIBUTION search they stay empty in every row, even though the
                        // distribution queries select MSM_MIN_PUR_AMT.
                        if (cboSource.Text.Trim() == "EXCHANGE" && cboExch.Text.ToString() == "BSE")
                        {
                            lsMinPur = dr["MSM_MIN_PUR_AMT_BSE"].ToString();
                            lsMinAdditionalPur = dr["MSM_ADDTNL_PUR_AMT_BSE"].ToString();
                        }
                        else if (cboSource.Text.Trim() == "EXCHANGE" && cboExch.Text.ToString() == "NSE")
                        {
                            lsMinPur = dr["MSM_MIN_PUR_AMT_NSE"].ToString();
                            lsMinAdditionalPur = dr["MSM_ADDTNL_PUR_AMT_NSE"].ToString();
                        }

                        // Values are added by position, so this list must follow the column order
                        // set in the constructor, in 18 slots. The 14th value, "", fills
                        // MF_MIN_SIP_AMT. Each value goes through ToString(), so a DBNull is
                        // stored as an empty string, never as null.
                        dtRecords.Rows.Add(dr["MSM_SCHEME_DESC"].ToString(),
                                           dr["MSM_SCH_CAT"].ToString(),
                                           dr["MSM_SCH_SUB_CAT"].ToString(),
                                           dr["MSM_PUR_ALLOWED"].ToString(),
                                           dr["MSM_REDEM_ALLOWED"].ToString(),
                                           lsSwitchAllowed,
                                           lsSipAllowed,
                                           lsSwpAllowed,
                                           dr["MSM_NRI_ALLOWED"].ToString(),
                                           dr["NM_NAV_VALUE"].ToString(),
                                           dr["NM_NAV_DATE"].ToString(),
                                           lsMinPur,
                                           lsMinAdditionalPur,
                                           "",
                                           dr["MSM_EXIT_LOAD"].ToString(),
                                           dr["MSM_SCHEME_ID"].ToString(),
                                           dr["MSM_AMC_ID"].ToString(),
                                           dr["MSM_ISIN"].ToString());
                    }
                }
            }
            catch (Exception ex)
            {
                // A failure stops the conversion at that row. Rows appended before it stay in
                // dtRecords, and SearchSchemeList still expands the form and binds them, because
                // it only checks whether dtRecords has rows.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ERROR, "frmMFSchemeList", "PopulateOptimizedSchemeList",
                                      ex, string.Empty, clsConstantsEnums.EnumCriticality.NA, clsConstantsEnums.EnumRespOutputColor.BLACK, string.Empty, clsConstantsEnums.EnumRequestType.INTERNAL);
            }
        }

        /// <summary>
        /// Adds the form to the MF form stack unless it is already there, applies the shared window
        /// settings and starts collapsed. It then labels all 18 grid columns in dtRecords order.
        /// </summary>
        private void Initialize_MFSchemeList()
        {
            if (!clsVariables.mfFormStack.Contains(this))
            {
                clsVariables.mfFormStack.Push(this);
            }

            Form frm = this;
            // These settings were already applied in the socket constructor. Applying them again
            // here also covers an instance made with the parameterless constructor, which skips
            // that call.
            clsUICommon.GetFormSettings(ref frm, clsConstantsEnums.EnumFormWindowType.FormWithMenu);
            SettingsManager.SetFormPosition(this, clsConstantsEnums.EnumFormPosition.TC);
            // The form starts at the collapsed 109-pixel height. SearchSchemeList expands it only
            // when a search returns rows, and Cancel, a source change or an empty search collapse
            // it again.
            Height = Form_ACTUAL_HEIGHT;
            // The designer leaves both error labels reading "label1". Clearing them here keeps
            // that placeholder text from showing when the form opens.
            lblErrMsg.Text = String.Empty;
            lblErr2.Text = string.Empty;
            // Single-row selection: every button reads the row at ActiveRowIndex, so only one
            // scheme can be acted on at a time.
            fpSprSearch.OperationMode = OperationMode.ExtendedSelect;
            fpSprSearch.RowHeader.Columns.Default.Resizable = false;
            fpSprSearch.SelectionPolicy = FarPoint.Win.Spread.Model.SelectionPolicy.Single;
            fpSprSearch.SelectionUnit = FarPoint.Win.Spread.Model.SelectionUnit.Row;
            // Header labels are placed by index and must match the dtRecords column order. Label 8
            // is set last, but it still belongs to the NRI column between SWP and Last NAV.
            fpSprSearch.SetColumnLabel(0, 0, "Scheme Name");
            fpSprSearch.SetColumnLabel(0, 1, "Fund Category");
            fpSprSearch.SetColumnLabel(0, 2, "Sub Category");
            fpSprSearch.SetColumnLabel(0, 3, "Purchase Allowed");
            fpSprSearch.SetColumnLabel(0, 4, "Redeem Allowed");
            fpSprSearch.SetColumnLabel(0, 5, "Switch Allowed");
            fpSprSearch.SetColumnLabel(0, 6, "SIP Allowed");
            fpSprSearch.SetColumnLabel(0, 7, "SWP Allowed");
            fpSprSearch.SetColumnLabel(0, 9, "Last NAV");
            fpSprSearch.SetColumnLabel(0, 10, "NAV Date");
            fpSprSearch.SetColumnLabel(0, 11, "Initial Minimum Amount");
            fpSprSearch.SetColumnLabel(0, 12, "Subsequent Minimum Amount");
            fpSprSearch.SetColumnLabel(0, 13, "Minimum SIP Amount");
            fpSprSearch.SetColumnLabel(0, 14, "Exit Load");
            fpSprSearch.SetColumnLabel(0, 15, "Scheme Id");
            fpSprSearch.SetColumnLabel(0, 16, "AMC Id");
            fpSprSearch.SetColumnLabel(0, 17, "ISIN");
            fpSprSearch.SetColumnLabel(0, 8, "NRI Allowed");
            // These first widths do not last. AdjustFilteredSchemeList runs after every bind and
            // sets most columns to other widths, so a lasting width change has to be made there.
            fpSprSearch.Columns[0].Width = 190;
            fpSprSearch.Columns[1].Width = 90;
            fpSprSearch.Columns[2].Width = 80;
            fpSprSearch.Columns[3].Width = 100;
            fpSprSearch.Columns[4].Width = 100;
            fpSprSearch.Columns[5].Width = 100;
            fpSprSearch.Columns[6].Width = 80;
            fpSprSearch.Columns[7].Width = 80;
            fpSprSearch.Columns[9].Width = 100;
            fpSprSearch.Columns[10].Width = 140;
            fpSprSearch.Columns[11].Width = 150;
            fpSprSearch.Columns[12].Width = 180;
            fpSprSearch.Columns[13].Width = 150;
            fpSprSearch.Columns[14].Width = 90;
            fpSprSearch.Columns[15].Width = 30;
            fpSprSearch.Columns[16].Width = 30;
            fpSprSearch.Columns[17].Width = 110;
            fpSprSearch.Columns[8].Width = 95;
            // Columns 15 and 16 hold the scheme id and AMC id. They are hidden but must stay in
            // the grid because the order, details and watch-list handlers read them. Switch (5)
            // and minimum SIP (13) are also hidden.
            fpSprSearch.Columns[15].Visible = false;
            fpSprSearch.Columns[16].Visible = false;
            fpSprSearch.Columns[5].Visible = false;
            fpSprSearch.Columns[13].Visible = false;
            // Column 7, SWP, is made visible explicitly, while columns 5, 13, 15 and 16 are hidden
            // just above.
            fpSprSearch.Columns[7].Visible = true;
            fpSpread1.AllowColumnMove = false;
            // Column range 0 to 17 covers all 18 columns.
            fpSprSearch.Columns[0, 17].AllowAutoSort = true;
            // The header colour set here replaces the one given in InitializeComponent, because
            // Load runs after the designer code.
            fpSprSearch.ColumnHeader.DefaultStyle.BackColor = Color.Red;

        }

        /// <summary>
        /// Fills the exchange list from EXCH_MASTER, skipping the "ALL" entry. Choosing the first
        /// item fires cboExch_SelectedIndexChanged, which loads that exchange's AMC list. If every
        /// row is "ALL", Items[0] throws and the catch logs it with the combo left empty.
        /// </summary>
        private void InitializeExchCombo()
        {
            DataTable odbtable;
            try
            {
                // Clearing first means each switch to EXCHANGE, which calls this method again,
                // does not duplicate entries.
                cboExch.Items.Clear();
                string sqry = "select distinct EXM_EXCH_ID from EXCH_MASTER order by EXM_EXCH_ID";
                odbtable = clsBALCommon.gobjclsFunction.CommonDatabaseQueryMasters(sqry);                   
                if (odbtable != null)
                {
                    if (odbtable.Rows.Count > 0)
                    {
                        foreach (DataRow row1 in odbtable.Rows)
                        {
                            // The ALL test trims the stored value, but the item added keeps the
                            // raw text. Any padding in the stored id would therefore reach
                            // cboExch.Text and every later comparison with "NSE" or "BSE".
                            if (!"ALL".Equals(row1["EXM_EXCH_ID"].ToString().Trim()))
                            {
                                cboExch.Items.Add(row1["EXM_EXCH_ID"].ToString());
                            }
                        }
                        cboExch.Text = cboExch.Items[0].ToString();

                        // When NSE MF is off, NSE is removed; otherwise, when BSE MF is off, BSE
                        // is removed. Index 0 is then selected again so the AMC list follows the
                        // remaining item.
                        if (clsVariables.gblnNSEMF == false)
                        {
                            // Remove does nothing when NSE is not in the list. If the removal
                            // leaves the list empty, setting SelectedIndex to 0 throws, and the
                            // catch logs it with the combo empty.
                            cboExch.Items.Remove("NSE");
                            cboExch.SelectedIndex = 0;
                        }
                        else if (clsVariables.gblnBSEMF == false)
                        {
                            cboExch.Items.Remove("BSE");
                            cboExch.SelectedIndex = 0;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ERROR, "frmMFSchemeList", "InitializeExchCombo",
                                                                            ex, string.Empty, clsConstantsEnums.EnumCriticality.NA, clsConstantsEnums.EnumRespOutputColor.BLACK, string.Empty, clsConstantsEnums.EnumRequestType.INTERNAL);
            }
        }

        //function added to check banking user with NR client
        private void InitializeSourceCombo()
        {
            // EXCHANGE is offered only to the operator user type when the client type is not "NR",
            // or to user type 'T'. Either way at least one of the NSE or BSE MF flags must be set.
            // If nothing was added, Items[0] throws and the catch logs it with the source combo
            // empty. Setting Text fires cboSource_SelectedIndexChanged, which sets up the rest of
            // the search strip.
            try
            {
                cboSource.Items.Clear();
                // The user type is checked against OPERATOR_SPEEDEX_USER first, and against 'T'
                // only when that fails. A user of any other type gets an empty list, so Items[0]
                // below throws and no source is selected.
                if (clsBALCommon.gobjclsLogin.UserType == clsBALCommon.gobjclsVariable.OPERATOR_SPEEDEX_USER)
                {
                    if (clsBALCommon.gobjclsValidation.GetClientType(clsVariables.gstrClientId) != "NR")
                    {
                        if (clsVariables.gblnNSEMF || clsVariables.gblnBSEMF)
                        {
                            cboSource.Items.Add("EXCHANGE");
                        }
                    }
                }
                else if (clsBALCommon.gobjclsLogin.UserType == 'T')
                {
                    if (clsVariables.gblnNSEMF || clsVariables.gblnBSEMF)
                    {
                        cboSource.Items.Add("EXCHANGE");
                    }
                }
                cboSource.Text = cboSource.Items[0].ToString();
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ERROR, "frmMFSchemeList", "InitializeSourceCombo",
                                      ex, string.Empty, clsConstantsEnums.EnumCriticality.NA, clsConstantsEnums.EnumRespOutputColor.BLACK, string.Empty, clsConstantsEnums.EnumRequestType.INTERNAL);
            }
        }

        /// <summary>
        /// Opens the scheme-details window for the active grid row. The scheme id comes from hidden
        /// column 15 and the exchange from cboExch. One of two fetch calls fills the locals with
        /// the scheme's limits, cut-offs, NAV and flags, which are then copied onto a new window's
        /// properties before it is shown.
        /// </summary>
        private void btnSchDetails_Click(object sender, EventArgs e)
        {
            try
            {
                String loSchID = string.Empty;
                String loSchName = string.Empty;
                String loAmcName = string.Empty;
                String loIsinCode = string.Empty;
                String loSchType = string.Empty;
                // Numeric locals start at zero and the NAV date at the current time. The exchange
                // path passes them by ref, so these are the values that fetch receives. Any it
                // leaves unchanged are what the window shows.
                double lnMinPurchAmt = 0;
                double lnPurchMul = 0;
                double lnMinAddPurch = 0;
                double lnMinAddPurchMul = 0;
                double lnMinRedAmt = 0;
                double lnRedMul = 0;
                double lnMinRedem = 0;
                String loPurchCutOff = string.Empty;
                String loRedCutOff = string.Empty;
                double RDledLastNav = 0.0000;
                DateTime RDldNavDate = DateTime.Now;
                String lsNseAllowed = string.Empty;
                String lsBseAllowed = string.Empty;
                String lsDirAllowed = string.Empty;
                String lsNRIAllowed = string.Empty;
                String lsPurchaseAllowed = string.Empty;
                String lsRedeemAllowed = string.Empty;
                String lsSwitchAllowed = string.Empty;
                String lsSipAllowed = string.Empty;
                String lsSwpAllowed = string.Empty;
                double lssExitLoad = 0.00;
                string lsExchangeID = string.Empty;
                string lsIsELSS = string.Empty;
                String LoNSESIPAllowed = string.Empty;
                String LoBSESIPAllowed = string.Empty;
                String lsBseSwitchIn = string.Empty;
                String lsBseswitchout = string.Empty;
                String LoBSESWPINAllowed=string.Empty;
                String LoNSESWPINAllowed=string.Empty;
                double maxMinPurchAmt=0;
                double maxMinaddPurchAmt = 0;
                double maxMinRedemQty = 0;
                string FMPInd=string.Empty;

                // Acts only on a row that IsRowBlank reports as filled. Column 15 of an empty row
                // would give an empty scheme id.
                if (!clsBALCommon.gobjclsFunction.IsRowBlank(fpSpread1, fpSprSearch.ActiveRowIndex))
                {
                    // Both checks close any existing details window, one keyed on the flag and one
                    // on the reference. After them the flag is false, so a new window is built on
                    // every click with a filled row.
                    if (clsVariables.isSchemeDistLoaded)
                    {
                        clsMain.gobjFrmMdi.gobjfrmSchemeDistributorMF.Close();
                        clsMain.gobjFrmMdi.gobjfrmSchemeDistributorMF = null;
                        clsVariables.isSchemeDistLoaded = false;
                    }
                    if (clsMain.gobjFrmMdi.gobjfrmSchemeDistributorMF != null)
                    {
                        clsMain.gobjFrmMdi.gobjfrmSchemeDistributorMF.Close();
                        clsMain.gobjFrmMdi.gobjfrmSchemeDistributorMF = null;
                    }
                    if (!clsVariables.isSchemeDistLoaded)
                    {
                        clsMain.gobjFrmMdi.gobjfrmSchemeDistributorMF = new frmSchemeDistributor();
                        // Set the parent form of the child window.
                        clsMain.gobjFrmMdi.gobjfrmSchemeDistributorMF.Owner = clsMain.gobjFrmMdi;
                        // The exchange text is read even for DISTRIBUTION, where cboExch is
                        // hidden, because both fetch calls take it as an argument.
                        lsExchangeID = cboExch.Text.Trim();
                        loSchID = fpSprSearch.Cells[fpSprSearch.ActiveRowIndex, 15].Text.ToString();
                        // DISTRIBUTION uses the MF fetch, which also returns an ELSS flag. Other
                        // sources use the exchange fetch, which adds maximum limits and
                        // per-exchange SIP, SWP and switch flags. Both receive the exchange from
                        // cboExch.
                        if ("DISTRIBUTION".Equals(cboSource.Text.Trim()))
                        {
                            clsBALCommon.gobjclsFunction.FetchSchemeDistributorDataMF(loSchID, out loSchName, out loAmcName, out loIsinCode, out loSchType, out lnMinPurchAmt, out lnPurchMul, out lnMinAddPurch,
                                     out lnMinAddPurchMul, out lnMinRedAmt, out lnRedMul, out lnMinRedem, out loPurchCutOff, out loRedCutOff, out RDledLastNav, out RDldNavDate, out lsNseAllowed,out lsBseAllowed,
                                     out lsDirAllowed, out lsNRIAllowed, out lsPurchaseAllowed, out lsRedeemAllowed, out lsSwitchAllowed, out lsSipAllowed, out lsSwpAllowed, out lssExitLoad, out lsIsELSS, lsExchangeID, out FMPInd, out LoNSESWPINAllowed);
                            // The distribution path sets no exchange id, maximum limits, or
                            // per-exchange SIP, SWP and switch properties on the window. Only the
                            // exchange path below assigns those.
                            clsMain.gobjFrmMdi.gobjfrmSchemeDistributorMF.SCHEME_ID = loSchID;
                            clsMain.gobjFrmMdi.gobjfrmSchemeDistributorMF.AMC_NAME = loAmcName;
                            clsMain.gobjFrmMdi.gobjfrmSchemeDistributorMF.SCHEME_NAME = loSchName;
                            clsMain.gobjFrmMdi.gobjfrmSchemeDistributorMF.ISIN_CODE = loIsinCode;
                            clsMain.gobjFrmMdi.gobjfrmSchemeDistributorMF.SCHEME_TYPE = loSchType;
                            clsMain.gobjFrmMdi.gobjfrmSchemeDistributorMF.MIN_PUCHASE_AMT = lnMinPurchAmt;
                            clsMain.gobjFrmMdi.gobjfrmSchemeDistributorMF.PURCH_MULTIPLE = lnPurchMul;
                            clsMain.gobjFrmMdi.gobjfrmSchemeDistributorMF.MIN_ADD_PURCH_AMT = lnMinAddPurch;
                            clsMain.gobjFrmMdi.gobjfrmSchemeDistributorMF.MIN_ADD_PURCHASE_MUL = lnMinAddPurchMul;
                            clsMain.gobjFrmMdi.gobjfrmSchemeDistributorMF.MIN_REDEMP_QTY = lnMinRedAmt;
                            clsMain.gobjFrmMdi.gobjfrmSchemeDistributorMF.REDEMP_MULTIPLE = lnRedMul;
                            clsMain.gobjFrmMdi.gobjfrmSchemeDistributorMF.MIN_REDEM_AMT = lnMinRedem;
                            clsMain.gobjFrmMdi.gobjfrmSchemeDistributorMF.PURCH_CUTOFF = loPurchCutOff;
                            clsMain.gobjFrmMdi.gobjfrmSchemeDistributorMF.REDEMP_CUTOFF = loRedCutOff;
                            clsMain.gobjFrmMdi.gobjfrmSchemeDistributorMF.LAST_AVAIL_NAV = RDledLastNav;
                            clsMain.gobjFrmMdi.gobjfrmSchemeDistributorMF.NAV_DATE = RDldNavDate;
                            clsMain.gobjFrmMdi.gobjfrmSchemeDistributorMF.NSE_ALLOWED = lsNseAllowed;
                            clsMain.gobjFrmMdi.gobjfrmSchemeDistributorMF.BSE_ALLOWED = lsBseAllowed;
                            clsMain.gobjFrmMdi.gobjfrmSchemeDistributorMF.DIST_ALLOWED = lsDirAllowed;
                            clsMain.gobjFrmMdi.gobjfrmSchemeDistributorMF.NRI_ALLOWED = lsNRIAllowed;
                            clsMain.gobjFrmMdi.gobjfrmSchemeDistributorMF.PURCHASE_ALLOWED = lsPurchaseAllowed;
                            clsMain.gobjFrmMdi.gobjfrmSchemeDistributorMF.REDEM_ALLOWED = lsRedeemAllowed;
                            clsMain.gobjFrmMdi.gobjfrmSchemeDistributorMF.EXIT_LOAD = lssExitLoad;
                            clsMain.gobjFrmMdi.gobjfrmSchemeDistributorMF.ELSS_FLAG = lsIsELSS;
                        }
                        else
                        {
                            clsBALCommon.gobjclsFunction.FetchSchemeDistributorData(loSchID,ref loSchName, ref loAmcName, ref loIsinCode, ref loSchType, ref lnMinPurchAmt, ref lnPurchMul, ref lnMinAddPurch,
                                     ref lnMinAddPurchMul, ref lnMinRedAmt, ref lnRedMul, ref lnMinRedem, ref loPurchCutOff, ref loRedCutOff, ref RDledLastNav, ref RDldNavDate, ref lsNseAllowed, ref lsBseAllowed,
                                     ref lsDirAllowed, ref lsNRIAllowed, ref lsPurchaseAllowed, ref lsRedeemAllowed, ref lsSwitchAllowed, ref lsSipAllowed, ref lsSwpAllowed, ref lssExitLoad, lsExchangeID,ref maxMinPurchAmt ,
                                     ref maxMinRedemQty , ref maxMinaddPurchAmt , ref LoNSESIPAllowed ,ref LoBSESIPAllowed , ref lsBseSwitchIn , ref lsBseswitchout , ref LoBSESWPINAllowed , ref LoNSESWPINAllowed);
                            clsMain.gobjFrmMdi.gobjfrmSchemeDistributorMF.SCHEME_ID = loSchID;
                            clsMain.gobjFrmMdi.gobjfrmSchemeDistributorMF.EXCHANGE_ID = lsExchangeID;
                            clsMain.gobjFrmMdi.gobjfrmSchemeDistributorMF.AMC_NAME = loAmcName;
                            clsMain.gobjFrmMdi.gobjfrmSchemeDistributorMF.SCHEME_NAME = loSchName;
                            clsMain.gobjFrmMdi.gobjfrmSchemeDistributorMF.ISIN_CODE = loIsinCode;
                            clsMain.gobjFrmMdi.gobjfrmSchemeDistributorMF.SCHEME_TYPE = loSchType;
                            clsMain.gobjFrmMdi.gobjfrmSchemeDistributorMF.MIN_PUCHASE_AMT = lnMinPurchAmt;
                            // The three maximum limits, for purchase, additional purchase and
                            // redemption, come only from the exchange fetch.
                            clsMain.gobjFrmMdi.gobjfrmSchemeDistributorMF.MAX_PUCHASE_AMT = maxMinPurchAmt;
                            clsMain.gobjFrmMdi.gobjfrmSchemeDistributorMF.PURCH_MULTIPLE = lnPurchMul;
                            clsMain.gobjFrmMdi.gobjfrmSchemeDistributorMF.MIN_ADD_PURCH_AMT = lnMinAddPurch;
                            clsMain.gobjFrmMdi.gobjfrmSchemeDistributorMF.MAX_ADD_PURCH_AMT = maxMinaddPurchAmt;
                            clsMain.gobjFrmMdi.gobjfrmSchemeDistributorMF.MIN_ADD_PURCHASE_MUL = lnMinAddPurchMul;
                            clsMain.gobjFrmMdi.gobjfrmSchemeDistributorMF.MIN_REDEMP_QTY = lnMinRedAmt;
                            clsMain.gobjFrmMdi.gobjfrmSchemeDistributorMF.MAX_REDEMP_QTY = maxMinRedemQty;
                            clsMain.gobjFrmMdi.gobjfrmSchemeDistributorMF.REDEMP_MULTIPLE = lnRedMul;
                            clsMain.gobjFrmMdi.gobjfrmSchemeDistributorMF.MIN_REDEM_AMT = lnMinRedem;
                            clsMain.gobjFrmMdi.gobjfrmSchemeDistributorMF.PURCH_CUTOFF = loPurchCutOff;
                            clsMain.gobjFrmMdi.gobjfrmSchemeDistributorMF.REDEMP_CUTOFF = loRedCutOff;
                            clsMain.gobjFrmMdi.gobjfrmSchemeDistributorMF.LAST_AVAIL_NAV = RDledLastNav;
                            clsMain.gobjFrmMdi.gobjfrmSchemeDistributorMF.NAV_DATE = RDldNavDate;
                            clsMain.gobjFrmMdi.gobjfrmSchemeDistributorMF.NSE_ALLOWED = lsNseAllowed;
                            clsMain.gobjFrmMdi.gobjfrmSchemeDistributorMF.BSE_ALLOWED = lsBseAllowed;
                            clsMain.gobjFrmMdi.gobjfrmSchemeDistributorMF.DIST_ALLOWED = lsDirAllowed;
                            clsMain.gobjFrmMdi.gobjfrmSchemeDistributorMF.NRI_ALLOWED = lsNRIAllowed;
                            clsMain.gobjFrmMdi.gobjfrmSchemeDistributorMF.PURCHASE_ALLOWED = lsPurchaseAllowed;
                            clsMain.gobjFrmMdi.gobjfrmSchemeDistributorMF.REDEM_ALLOWED = lsRedeemAllowed;
                            clsMain.gobjFrmMdi.gobjfrmSchemeDistributorMF.EXIT_LOAD = lssExitLoad;
                            clsMain.gobjFrmMdi.gobjfrmSchemeDistributorMF.NSE_SIP_ALLOWED = LoNSESIPAllowed;
                            clsMain.gobjFrmMdi.gobjfrmSchemeDistributorMF.BSE_SIP_ALLOWED = LoBSESIPAllowed;
                            clsMain.gobjFrmMdi.gobjfrmSchemeDistributorMF.BSE_Switch_In_ALLOWED = lsBseSwitchIn;
                            clsMain.gobjFrmMdi.gobjfrmSchemeDistributorMF.BSE_Switch_Out_ALLOWED = lsBseswitchout;
                            clsMain.gobjFrmMdi.gobjfrmSchemeDistributorMF.BSE_SWP_ALLOWED = LoBSESWPINAllowed;
                            clsMain.gobjFrmMdi.gobjfrmSchemeDistributorMF.NSE_SWP_ALLOWED = LoNSESWPINAllowed;
                        }
                        // The loaded flag is set only after Show, so a throw before this point
                        // leaves it false and the next click starts clean.
                        clsMain.gobjFrmMdi.gobjfrmSchemeDistributorMF.Show();
                        clsVariables.isSchemeDistLoaded = true;
                    }
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ERROR, "frmMFSchemeList", "btnSchDetails_Click", ex, string.Empty, clsConstantsEnums.EnumCriticality.NA, clsConstantsEnums.EnumRespOutputColor.BLACK, string.Empty, clsConstantsEnums.EnumRequestType.INTERNAL);
            }
        }

        /// <summary>
        /// The scheme id comes from column 15 of the passed grid's active sheet, so that grid must
        /// use this form's column layout. The exchange always comes from this form's cboExch, not
        /// from spr.
        /// </summary>
        public void GetSchId_ExcgIdFromMKTWatch(ref string SchemeId, ref string ExchgId, FpSpread spr, int Row)
        {
            ExchgId = cboExch.Text.Trim();
            SchemeId = spr.ActiveSheet.Cells[Row, 15].Text.ToString();
        }

        /// <summary>
        /// Collapses the form and disables the result controls. dtRecords and _view are kept, and
        /// the next Go rebuilds them.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            try
            {
                // Only the height, the filter text and the enabled states change. The grid keeps
                // its bound rows, and dtRecords keeps its data for the filter boxes once a later
                // search enables them again.
                Height = Form_ACTUAL_HEIGHT;
                txtSchemeName.Text = "";
                txtSchemeId.Text = "";
                txtIsin.Text = "";
                // Disabling groupBox1 also disables the grid and the three filter boxes inside it.
                // btnSWP and btnSchDetails are not in this list and keep their current state.
                groupBox1.Enabled = false;
                btnAddToWatchList.Enabled = false;
                btnPurchase.Enabled = false;
                btnRedeem.Enabled = false;
                btnSIP.Enabled = false;
                btnCancel.Enabled = false;
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ERROR, "frmMFSchemeList", "btnCancel_Click",
                                                                            ex, string.Empty, clsConstantsEnums.EnumCriticality.NA, clsConstantsEnums.EnumRespOutputColor.BLACK, string.Empty, clsConstantsEnums.EnumRequestType.INTERNAL);
            }
        }

        /// <summary>
        /// Registers the form under its Name. The designer sets that to "frmMFSchemeList", so only
        /// the first instance enters dictMFForms and is pushed here. Initialize_MFSchemeList pushes
        /// only when the stack lacks this form, so it is not pushed twice.
        /// </summary>
        private void frmMFSchemeList_Load(object sender, EventArgs e)
        {
            try
            {
                if (!clsVariables.dictMFForms.ContainsKey(this.Name))
                {
                    clsVariables.dictMFForms.Add(this.Name, this);
                    clsVariables.mfFormStack.Push(this);
                }
                // Order matters here. The grid and window are set up before InitializeSourceCombo,
                // whose Text assignment starts the source, exchange, AMC and category cascade that
                // fills the search combos.
                Initialize_MFSchemeList();
                InitializeSourceCombo();
                // PopulateSipAllowed fills cboSipAllowed with ALL, YES and NO. The next two lines
                // then hide that combo and empty it again.
                PopulateSipAllowed();

                cboSipAllowed.Visible = false;
                cboSipAllowed.Items.Clear();
                chkSwp.Checked = false;
                // The first search defaults to the SIP-only queries.
                chkSip.Checked = true;
                // Result controls stay disabled until a search returns rows.
                groupBox1.Enabled = false;
                btnAddToWatchList.Enabled = false;
                btnPurchase.Enabled = false;
                btnRedeem.Enabled = false;
                btnSIP.Enabled = false;
                btnCancel.Enabled = false;
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ERROR, "frmMFSchemeList", "frmMFSchemeList_Load",
                                                                            ex, string.Empty, clsConstantsEnums.EnumCriticality.NA, clsConstantsEnums.EnumRespOutputColor.BLACK, string.Empty, clsConstantsEnums.EnumRequestType.INTERNAL);
            }
        }

        /// <summary>
        /// Clears the global reference and loaded flag, so the next request builds a new list form,
        /// then hands focus to another MF form when SetFocusInMFForms returns one.
        /// </summary>
        private void frmMFSchemeList_FormClosed(object sender, FormClosedEventArgs e)
        {
            clsVariables.isMFSchemeListLoaded = false;
            clsMain.gobjFrmMdi.gobjfrmMFSchemeList = null;
            Form frm = null;
            frm = clsBALCommon.gobjclsFunction.SetFocusInMFForms(this);
            if (frm != null) frm.Focus();
        }

        /// <summary>
        /// DISTRIBUTION hides the exchange controls and moves gbInput left to lblExch.Left, which
        /// is 172. EXCHANGE places gbInput 10 px right of the exchange combo. With the designer
        /// layout that is 211 + 59 + 10 = 280.
        /// </summary>
        private void cboSource_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Any change of source collapses the form. The previous results stay bound but are
                // hidden until the next search.
                Height = Form_ACTUAL_HEIGHT;
                if (cboSource.Text == "DISTRIBUTION")
                {
                    gbInput.Left = lblExch.Left;
                    lblExch.Visible = false;
                    cboExch.Visible = false;
                    btnSWP.Enabled = true;
                    btnSIP.Enabled = true;
                    // DataSource is cleared before Items.Clear because WinForms refuses to modify
                    // Items while a DataSource is set. Without that order, the Clear calls would
                    // throw and the catch would stop the setup.
                    cboAMCName.DataSource = null;
                    cboAMCName.Items.Clear();
                    cboFundCat.DataSource = null;
                    cboSubCat.DataSource = null;
                    cboFundCat.Items.Clear();
                    cboSubCat.Items.Clear();
                    // The AMC display text comes from column 1 of the cached distribution AMC
                    // table.
                    if (clsVariables.tblSearchDTBNAmc.Rows.Count > 0)
                    {
                        // Binding the AMC table selects its first row and raises
                        // cboAMCName_SelectedIndexChanged. That handler fills the category combos
                        // for that AMC before the lines below run.
                        cboAMCName.DataSource = clsVariables.tblSearchDTBNAmc;
                        cboAMCName.DisplayMember = clsVariables.tblSearchDTBNAmc.Columns[1].ColumnName;
                        cboAMCName.Text = cboAMCName.Items[0].ToString();
                    }
                    else
                    {
                        cboAMCName.DataSource = null;
                        cboAMCName.Items.Clear();
                    }

                    // FundCategory and Subcategory Combo starts

                    if (clsVariables.tblSearchDTBN.Rows.Count > 0)
                    {
                        // ToTable(true, ...) returns the distinct values of one column. The
                        // DisplayMember lines borrow names from the full table's columns 0 and 1,
                        // so those must be MSM_SCH_CAT and MSM_SCH_SUB_CAT in that order. "ALL" is
                        // the value GoButtonClcik maps to the SQL wildcard.
                        cboFundCat.DataSource = clsVariables.tblSearchDTBN.DefaultView.ToTable(true, "MSM_SCH_CAT");
                        cboFundCat.DisplayMember = clsVariables.tblSearchDTBN.Columns[0].ColumnName;
                        // These distribution-wide lists are assigned after the AMC binding above.
                        // They replace the AMC-filtered lists that the cascade just produced, so
                        // here the categories are not narrowed to the chosen AMC.
                        cboSubCat.DataSource = clsVariables.tblSearchDTBN.DefaultView.ToTable(true, "MSM_SCH_SUB_CAT");
                        cboSubCat.DisplayMember = clsVariables.tblSearchDTBN.Columns[1].ColumnName;
                        cboFundCat.Text = "ALL";
                        cboSubCat.Text = "ALL";
                    }
                    else
                    {
                        cboFundCat.DataSource = null;
                        cboSubCat.DataSource = null;
                        cboFundCat.Items.Clear();
                        cboSubCat.Items.Clear();
                    }
                    // FundCategory and Subcategory Combo ends   

                }
                else if (cboSource.Text == "EXCHANGE")
                {
                    gbInput.Left = cboExch.Right + gbInput_Left;
                    lblExch.Visible = true;
                    cboExch.Visible = true;
                    btnSIP.Enabled = true;
                    // InitializeExchCombo selects the first exchange, and
                    // cboExch_SelectedIndexChanged then disables btnSWP again. Once an exchange is
                    // selected, SWP therefore ends up disabled under EXCHANGE even though it is
                    // enabled here.
                    btnSWP.Enabled = true;
                    InitializeExchCombo();
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ERROR, "frmMFSchemeList", "cboSource_SelectedIndexChanged",
                                      ex, string.Empty, clsConstantsEnums.EnumCriticality.NA, clsConstantsEnums.EnumRespOutputColor.BLACK, string.Empty, clsConstantsEnums.EnumRequestType.INTERNAL);
            }
        }

        /// <summary>
        /// Clears the AMC and category combos before loading the AMC list for the new exchange; any
        /// other exchange text leaves them empty. Binding a list that has rows selects its first
        /// item and fires cboAMCName_SelectedIndexChanged, which rebuilds the category combos. SWP
        /// stays disabled after every exchange change.
        /// </summary>
        private void cboExch_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                cboAMCName.DataSource = null;
                cboAMCName.Items.Clear();
                cboFundCat.DataSource = null;
                cboSubCat.DataSource = null;
                cboFundCat.Items.Clear();
                cboSubCat.Items.Clear();
                btnSWP.Enabled = false;
                if (cboExch.Text.Trim() == "NSE")
                {
                    if (clsVariables.tblSearchNSEAmc.Rows.Count > 0)
                    {
                        cboAMCName.DisplayMember = clsVariables.tblSearchNSEAmc.Columns[1].ColumnName;
                        cboAMCName.ValueMember = clsVariables.tblSearchNSEAmc.Columns[0].ColumnName;
                        cboAMCName.DataSource = clsVariables.tblSearchNSEAmc;
                        if (cboAMCName.Items.Count > 0)
                        {
                            cboAMCName.Text = cboAMCName.Items[0].ToString();
                            cboAMCName.SelectedIndex = 0;
                        }
                    }
                    else
                    {
                        cboAMCName.DataSource = null;
                        cboAMCName.Items.Clear();
                    }
                }
                else if (cboExch.Text.Trim() == "BSE")
                {
                    if (clsVariables.tblSearchBSEAmc.Rows.Count > 0)
                    {
                        cboAMCName.DataSource = clsVariables.tblSearchBSEAmc;
                        cboAMCName.DisplayMember = clsVariables.tblSearchBSEAmc.Columns[1].ColumnName;
                        cboAMCName.ValueMember = clsVariables.tblSearchBSEAmc.Columns[0].ColumnName;
                        if (cboAMCName.Items.Count > 0)
                        {
                            cboAMCName.Text = cboAMCName.Items[0].ToString();
                            cboAMCName.SelectedIndex = 0;
                        }
                    }
                    else
                    {
                        cboAMCName.DataSource = null;
                        cboAMCName.Items.Clear();
                    }
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ERROR, "frmMFSchemeList", "cboSource_SelectedIndexChanged",
                                      ex, string.Empty, clsConstantsEnums.EnumCriticality.NA, clsConstantsEnums.EnumRespOutputColor.BLACK, string.Empty, clsConstantsEnums.EnumRequestType.INTERNAL);
            }

        }

        /// <summary>
        /// Sets purchase type and order type to 1 in the shared variables before the order window
        /// reads them.
        /// </summary>
        private void btnPurchase_Click(object sender, EventArgs e)
        {
            try
            {
                String lnSchId = string.Empty;
                clsVariables.gnPurchaseType = 1;
                clsVariables.gnOrderType = 1;
                CallMFOrderEntryFromSchemeList('P');
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ERROR, "frmMFSchemeList", "btnPurchase_Click",
                                                                            ex, string.Empty, clsConstantsEnums.EnumCriticality.NA, clsConstantsEnums.EnumRespOutputColor.BLACK, string.Empty, clsConstantsEnums.EnumRequestType.INTERNAL);
            }
        }

        /// <summary>
        /// Exchange purchase and redemption entry. Any distributor order window and any exchange
        /// order window are closed first, so one order-entry window is open at a time, and a new
        /// one is built with this form's socket for the chosen row.
        /// </summary>
        private void CallMFExchOrderEntryFromSchemeList(string AmcId,string SchemeId, char PurchRedeemInd,String SchemeName,String Exchange)
        {
            try
            {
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
                }

                if (clsMain.gobjFrmMdi.gobjfrmOrderEntryMF != null)
                {
                    clsMain.gobjFrmMdi.gobjfrmOrderEntryMF.Close();
                    clsMain.gobjFrmMdi.gobjfrmOrderEntryMF = null;
                }
                // The blocks above always leave the reference null here, so the window is rebuilt
                // on every call.
                if (clsMain.gobjFrmMdi.gobjfrmOrderEntryMF == null)
                {
                    clsMain.gobjFrmMdi.gobjfrmOrderEntryMF = new frmOrderEntryMF(mobjMatrixSock);
                    clsMain.gobjFrmMdi.gobjfrmOrderEntryMF.Owner = clsMain.gobjFrmMdi;
                    // Values are trimmed before population, so padding from the grid cells does
                    // not reach the order window.
                    clsMain.gobjFrmMdi.gobjfrmOrderEntryMF.PopulateFromPlaceRequest(AmcId.Trim(), SchemeId.Trim(),SchemeName.Trim(),Exchange.Trim(), PurchRedeemInd);
                    clsMain.gobjFrmMdi.gobjfrmOrderEntryMF.Show();
                    
                    // Setting ShowInTaskbar on a form that is already shown makes WinForms
                    // recreate its window handle. The focus calls below come after this, so they
                    // act on the recreated window.
                    clsMain.gobjFrmMdi.gobjfrmOrderEntryMF.ShowInTaskbar = false;

                    clsMain.gobjFrmMdi.gobjfrmOrderEntryMF.TopMost = false;

                    // Focus is set after Show because a control on a form that is not yet visible
                    // cannot take focus. 'P' focuses the amount and 'R' the quantity; any other
                    // indicator leaves focus unset.
                    if (PurchRedeemInd == 'P')
                        clsMain.gobjFrmMdi.gobjfrmOrderEntryMF.txtAmt.Focus();
                    else if (PurchRedeemInd == 'R')
                        clsMain.gobjFrmMdi.gobjfrmOrderEntryMF.txtQty.Focus();
                    // The flag is set only after population and Show both succeed. If either
                    // throws, the flag stays false while the reference may be set, and the next
                    // call still closes that window through the reference check above.
                    clsVariables.isOrderEntryLoaded = true;
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ERROR, "frmMFSchemeList", "CallMFExchOrderEntryFromSchemeList",
                                                                            ex, string.Empty, clsConstantsEnums.EnumCriticality.NA, clsConstantsEnums.EnumRespOutputColor.BLACK, string.Empty, clsConstantsEnums.EnumRequestType.INTERNAL);
            }
        }

        /// <summary>
        /// Opens purchase or redemption entry for the active row. Columns 16, 15 and 0 give the AMC
        /// id, scheme id and name; column 1 gives the category used in the NFO check.
        /// </summary>
        private void CallMFOrderEntryFromSchemeList(char PurchRedeemInd)
        {
            // Set outside the try, so the shared order type changes even when the row check below
            // fails.
            clsVariables.gnOrderType = 1;
            try
            {
                // Any earlier "Please select a row" message is cleared before the row is checked
                // again.
                lblErr2.Text = String.Empty;
                if (!clsBALCommon.gobjclsFunction.IsRowBlank(fpSpread1, fpSprSearch.ActiveRowIndex))
                {
                    String sCategoryId = fpSprSearch.Cells[fpSprSearch.ActiveRowIndex, 16].Text;
                    String sSchemeId = fpSprSearch.Cells[fpSprSearch.ActiveRowIndex, 15].Text;
                    String sSchemeName = fpSprSearch.Cells[fpSprSearch.ActiveRowIndex, 0].Text;
                    // The purchase and redemption flags are trimmed. Only the EXCHANGE path below
                    // checks them; the DISTRIBUTION path opens its window without these checks.
                    var sRedeemAllowed = fpSprSearch.Cells[fpSprSearch.ActiveRowIndex, 4].Text.Trim();
                    var sPurchaseAllowed = fpSprSearch.Cells[fpSprSearch.ActiveRowIndex, 3].Text.Trim();
                    String sExchId = string.Empty;
                    String sExchName = string.Empty;
                    String loSchType = fpSprSearch.Cells[fpSprSearch.ActiveRowIndex, 1].Text.Trim();
                    // DISTRIBUTION closes any exchange order window first, then always builds a
                    // new distributor order window. When one is already open, it is closed and
                    // rebuilt so the window reflects the current row.
                    if (cboSource.Text == "DISTRIBUTION")
                    {

                        if (clsVariables.isOrderEntryLoaded)
                        {
                            clsMain.gobjFrmMdi.gobjfrmOrderEntryMF.Close();
                            clsMain.gobjFrmMdi.gobjfrmOrderEntryMF = null;
                            clsVariables.isOrderEntryLoaded = false;
                        }
                        if (!clsVariables.isMFDOrderEntryLoaded)
                        {
                            clsMain.gobjFrmMdi.gobjfrmMFDOrderEntryMF = new frmMFDOrderEntry(mobjMatrixSock);
                            // Set the parent form of the child window.
                            clsMain.gobjFrmMdi.gobjfrmMFDOrderEntryMF.Owner = clsMain.gobjFrmMdi;
                            // The AMC id is put on the window before PopulateMFDOrderEntry runs,
                            // and is set even when the empty-name check below stops the
                            // population.
                            clsMain.gobjFrmMdi.gobjfrmMFDOrderEntryMF.PropAMCId = sCategoryId;
                            // With an empty scheme name the window is created but never shown and
                            // the loaded flag stays false.
                            if (sSchemeName.Trim() != string.Empty)
                            {
                                // In this path the loaded flag is set before population. If
                                // PopulateMFDOrderEntry throws, the flag is already true, and the
                                // next click takes the close-and-rebuild branch below.
                                clsVariables.isMFDOrderEntryLoaded = true;
                                clsMain.gobjFrmMdi.gobjfrmMFDOrderEntryMF.PopulateMFDOrderEntry(sCategoryId.Trim(), sSchemeId.Trim(), PurchRedeemInd, out sExchName);
                                clsMain.gobjFrmMdi.gobjfrmMFDOrderEntryMF.txtSchemeName.Text = sSchemeName.Trim();
                                clsMain.gobjFrmMdi.gobjfrmMFDOrderEntryMF.txtSchID.Text = sSchemeId.Trim();
                                // The purchase/redeem combo is fixed to its first item and locked;
                                // the P or R choice reaches the window through
                                // PopulateMFDOrderEntry.
                                clsMain.gobjFrmMdi.gobjfrmMFDOrderEntryMF.cboPurcRdm.Text = clsMain.gobjFrmMdi.gobjfrmMFDOrderEntryMF.cboPurcRdm.Items[0].ToString();
                                clsMain.gobjFrmMdi.gobjfrmMFDOrderEntryMF.cboPurcRdm.Enabled = false;
                                clsMain.gobjFrmMdi.gobjfrmMFDOrderEntryMF.Show();
                                if (PurchRedeemInd == 'P')
                                {
                                    clsMain.gobjFrmMdi.gobjfrmMFDOrderEntryMF.txtAmount.Focus();
                                }
                                else if (PurchRedeemInd == 'R')
                                {
                                    clsMain.gobjFrmMdi.gobjfrmMFDOrderEntryMF.txtUnits.Focus();
                                }

                            }
                        }
                        else
                        {

                            // The loaded flag was true, so the open window is closed and the same
                            // steps repeat on a new instance. The null check right after always
                            // passes.
                            clsMain.gobjFrmMdi.gobjfrmMFDOrderEntryMF.Close();
                            clsMain.gobjFrmMdi.gobjfrmMFDOrderEntryMF = null;
                            clsVariables.isMFDOrderEntryLoaded = false;
                            if (clsMain.gobjFrmMdi.gobjfrmMFDOrderEntryMF == null)
                            {
                                clsMain.gobjFrmMdi.gobjfrmMFDOrderEntryMF = new frmMFDOrderEntry(mobjMatrixSock);
                                // Set the parent form of the child window.
                                clsMain.gobjFrmMdi.gobjfrmMFDOrderEntryMF.Owner = clsMain.gobjFrmMdi;
                                clsMain.gobjFrmMdi.gobjfrmMFDOrderEntryMF.PropAMCId = sCategoryId;
                                if (sSchemeName.Trim() != string.Empty)
                                {
                                    clsMain.gobjFrmMdi.gobjfrmMFDOrderEntryMF.PopulateMFDOrderEntry(sCategoryId.Trim(), sSchemeId.Trim(), PurchRedeemInd, out sExchName);
                                    clsMain.gobjFrmMdi.gobjfrmMFDOrderEntryMF.txtSchemeName.Text = sSchemeName.Trim();
                                    clsMain.gobjFrmMdi.gobjfrmMFDOrderEntryMF.txtSchID.Text = sSchemeId.Trim();
                                    clsMain.gobjFrmMdi.gobjfrmMFDOrderEntryMF.cboPurcRdm.Text = clsMain.gobjFrmMdi.gobjfrmMFDOrderEntryMF.cboPurcRdm.Items[0].ToString();
                                    clsMain.gobjFrmMdi.gobjfrmMFDOrderEntryMF.cboPurcRdm.Enabled = false;
                                    // Here the flag is set after population and just before Show,
                                    // unlike the first branch above.
                                    clsVariables.isMFDOrderEntryLoaded = true;
                                    clsMain.gobjFrmMdi.gobjfrmMFDOrderEntryMF.Show();
                                    if (PurchRedeemInd == 'P')
                                    {
                                        clsMain.gobjFrmMdi.gobjfrmMFDOrderEntryMF.txtAmount.Focus();
                                    }
                                    else if (PurchRedeemInd == 'R')
                                    {
                                        clsMain.gobjFrmMdi.gobjfrmMFDOrderEntryMF.txtUnits.Focus();
                                    }
                                }
                            }
                        }
                    }
                    else if (cboSource.Text == "EXCHANGE")
                    {
                        // Any other exchange text leaves sExchName empty when passed on.
                        if (cboExch.Text == "BSE")
                        {
                            sExchName = "BSE";
                        }
                        else if (cboExch.Text == "NSE")
                        {
                            sExchName = "NSE";
                        }

                        // Only an explicit "N" blocks the order. A blank or any other value lets
                        // it through.
                        if (PurchRedeemInd == 'R' && sRedeemAllowed == "N")
                        {
                            MessageBox.Show("Redemption is not allowed in this scheme.", "Fund Order Desk", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            return;
                        }
                        if (PurchRedeemInd == 'P' && sPurchaseAllowed == "N")
                        {
                            MessageBox.Show("Purchase is not allowed in this scheme.", "Fund Order Desk", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            return;
                        }
                        // Only the first three characters of the category are checked. For
                        // example, a category starting "NFO" is blocked, while one with NFO later
                        // in the text is not.
                        if (loSchType.Substring(0,3).Contains("NFO"))
                        {
                            MessageBox.Show("Lumpsum Purchase of NFO should be done from NFO/FMP List Screen.", "Fund Order Desk", MessageBoxButtons.OK);
                            return;
                        }
                        // A category shorter than three characters makes the Substring above
                        // throw. The catch logs it, and no window opens.
                        CallMFExchOrderEntryFromSchemeList(sCategoryId.Trim(), sSchemeId.Trim(), PurchRedeemInd, sSchemeName.Trim(),sExchName);
                    }
                }
                else
                {
                    // This message uses lblErr2. The watch-list button reports its row errors
                    // through lblErrMsg instead.
                    lblErr2.Text = "Please select a row";
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ERROR, "frmMFSchemeList", "CallMFOrderEntryFromSchemeList",
                                      ex, string.Empty, clsConstantsEnums.EnumCriticality.NA, clsConstantsEnums.EnumRespOutputColor.BLACK, string.Empty, clsConstantsEnums.EnumRequestType.INTERNAL);
            }                       
        }

        /// <summary>
        /// SIP or SWP entry for the active row; 'I' means SIP and 'W' means SWP. The order window
        /// is populated before it is shown. An empty frequency after population is taken to mean
        /// the scheme has no schedule of that kind, and a message is shown instead of the window.
        /// </summary>
        private void CallMFDSIPSWPOrderEntryFromSchemeList(char SIPSWPInd)
        {
            try
            {
                lblErr2.Text = String.Empty;
                if (!clsBALCommon.gobjclsFunction.IsRowBlank(fpSpread1, fpSprSearch.ActiveRowIndex))
                {
                    string sCategoryId = fpSprSearch.Cells[fpSprSearch.ActiveRowIndex, 16].Text;
                    string sSchemeId = fpSprSearch.Cells[fpSprSearch.ActiveRowIndex, 15].Text;
                    string sSchemeName = fpSprSearch.Cells[fpSprSearch.ActiveRowIndex, 0].Text;
                    string sMinSIPAmount = fpSprSearch.Cells[fpSprSearch.ActiveRowIndex, 13].Text;

                    // A source other than the two named ones does nothing, apart from clearing
                    // lblErr2.
                    if (cboSource.Text == "DISTRIBUTION")
                    {

                        // Two closes cover a window tracked by flag and one tracked only by
                        // reference, so the population below always starts from a new window.
                        if (clsVariables.isSIPSWPOrderEntryLoaded)
                        {
                            clsMain.gobjFrmMdi.gobjfrmSIPSWPOrderEntryMF.Close();
                            clsMain.gobjFrmMdi.gobjfrmSIPSWPOrderEntryMF = null;
                            clsVariables.isSIPSWPOrderEntryLoaded = false;
                        }

                        if (clsMain.gobjFrmMdi.gobjfrmSIPSWPOrderEntryMF != null)
                        {
                            clsMain.gobjFrmMdi.gobjfrmSIPSWPOrderEntryMF.Close();
                            clsMain.gobjFrmMdi.gobjfrmSIPSWPOrderEntryMF = null;
                            clsVariables.isSIPSWPOrderEntryLoaded = false;
                        }
                        if (clsMain.gobjFrmMdi.gobjfrmSIPSWPOrderEntryMF == null)
                        {
                            clsMain.gobjFrmMdi.gobjfrmSIPSWPOrderEntryMF = new frmSIPSWPOrderEntry(mobjMatrixSock);
                            // Set the parent form of the child window.
                            clsMain.gobjFrmMdi.gobjfrmSIPSWPOrderEntryMF.Owner = clsMain.gobjFrmMdi;

                            // The window fills itself from these values before it is shown. This
                            // lets the frequency combo be checked first, so a window with no
                            // schedule is never displayed.
                            clsMain.gobjFrmMdi.gobjfrmSIPSWPOrderEntryMF.PopulateFromPlaceRequest(sCategoryId, sSchemeId, sSchemeName, SIPSWPInd);
                            if (clsMain.gobjFrmMdi.gobjfrmSIPSWPOrderEntryMF.cmbFrequency.Text.Trim() != string.Empty)
                            {
                                // The DISTRIBUTION path tracks its window with
                                // isSIPSWPOrderEntryLoaded. The EXCHANGE path below relies on the
                                // reference alone.
                                clsVariables.isSIPSWPOrderEntryLoaded = true;
                                clsMain.gobjFrmMdi.gobjfrmSIPSWPOrderEntryMF.Show();
                                // Convert.ToChar of a one-character string gives that character,
                                // so this is a plain comparison with 'I'.
                                if (SIPSWPInd == Convert.ToChar( "I"))
                                   clsMain.gobjFrmMdi.gobjfrmSIPSWPOrderEntryMF.txtAmount.Focus();
                                else if (SIPSWPInd == Convert.ToChar("W"))
                                    clsMain.gobjFrmMdi.gobjfrmSIPSWPOrderEntryMF.txtUnits.Focus();

                                // The place-request window is closed only after the SIP/SWP window
                                // is shown.
                                if (clsMain.gobjFrmMdi.gobjfrmPlaceRequestMF != null)
                                {
                                    // Only Close is called. The gobjfrmPlaceRequestMF reference
                                    // itself is not cleared here.
                                    clsMain.gobjFrmMdi.gobjfrmPlaceRequestMF.Close();
                                }
                            }
                            else
                            {
                                // In this path the unshown window stays referenced. The two close
                                // checks at the start of the DISTRIBUTION branch discard it on the
                                // next click.
                                if (SIPSWPInd == Convert.ToChar("I"))
                                    MessageBox.Show("SIP is not allowed in this scheme.", "Fund Order Desk", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                else if (SIPSWPInd == Convert.ToChar("W"))
                                    MessageBox.Show("SWP is not allowed in this scheme.", "Fund Order Desk", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            }
                        }
                    }
                    else if (cboSource.Text == "EXCHANGE")
                    {
                        if (clsMain.gobjFrmMdi.gobfrmMFESIPSWPOrderEntry != null)
                        {
                            clsMain.gobjFrmMdi.gobfrmMFESIPSWPOrderEntry.Close();
                            clsMain.gobjFrmMdi.gobfrmMFESIPSWPOrderEntry = null;
                        }
                        
                        // While gbIsFtpFile is set, exchange SIP/SWP entry is refused. Any open
                        // exchange SIP/SWP window has already been closed above.
                        if (clsVariables.gbIsFtpFile)
                        {
                            MessageBox.Show("MF SIP files are being updated. Kindly try again.", "MF SIP Update", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            return;
                        }
                        // Always null here after the close above, so a new exchange window is
                        // built on each request.
                        if (clsMain.gobjFrmMdi.gobfrmMFESIPSWPOrderEntry == null)
                        {
                            clsMain.gobjFrmMdi.gobfrmMFESIPSWPOrderEntry = new frmMFSIPSWPOrderEntry(mobjMatrixSock);
                            // Set the parent form of the child window.
                            clsMain.gobjFrmMdi.gobfrmMFESIPSWPOrderEntry.Owner = clsMain.gobjFrmMdi;

                            // The exchange window also receives the trimmed exchange text, which
                            // the distribution window does not.
                            clsMain.gobjFrmMdi.gobfrmMFESIPSWPOrderEntry.PopulateFromPlaceRequest(sCategoryId, sSchemeId, sSchemeName, SIPSWPInd, cboExch.Text.Trim());
                            if (clsMain.gobjFrmMdi.gobfrmMFESIPSWPOrderEntry.cmbFrequency.Text.Trim() != string.Empty)
                            {
                                clsMain.gobjFrmMdi.gobfrmMFESIPSWPOrderEntry.Show();
                                if (SIPSWPInd == Convert.ToChar("I"))
                                    clsMain.gobjFrmMdi.gobfrmMFESIPSWPOrderEntry.txtAmount.Focus();
                                else if (SIPSWPInd == Convert.ToChar("W"))
                                    clsMain.gobjFrmMdi.gobfrmMFESIPSWPOrderEntry.txtUnits.Focus();
                                if (clsMain.gobjFrmMdi.gobjfrmPlaceRequestMF != null)
                                {
                                    clsMain.gobjFrmMdi.gobjfrmPlaceRequestMF.Close();
                                }
                            }
                            else
                            {
                                if (SIPSWPInd == Convert.ToChar("I"))
                                    MessageBox.Show("SIP is not allowed in this scheme.", "Fund Order Desk", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                else if (SIPSWPInd == Convert.ToChar("W"))
                                    MessageBox.Show("SWP is not allowed in this scheme.", "Fund Order Desk", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                // The window that was populated but not shown is discarded, so the
                                // next click starts from scratch.
                                if (clsMain.gobjFrmMdi.gobfrmMFESIPSWPOrderEntry != null)
                                {
                                    clsMain.gobjFrmMdi.gobfrmMFESIPSWPOrderEntry.Close();
                                    clsMain.gobjFrmMdi.gobfrmMFESIPSWPOrderEntry = null;
                                }
                            }
                        }
                    }
                }
                else
                {
                    lblErr2.Text = "Please select a row";
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ERROR, "frmMFSchemeList", "CallMFDSIPSWPOrderEntryFromSchemeList",
                                                                            ex, string.Empty, clsConstantsEnums.EnumCriticality.NA, clsConstantsEnums.EnumRespOutputColor.BLACK, string.Empty, clsConstantsEnums.EnumRequestType.INTERNAL);
            }
        }

        /// <summary>
        /// Closes through the global reference. FormClosed clears the same reference and flag
        /// again.
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e)
        {
            try
            {
                // If the global reference is null, Close throws and the catch logs it, and the
                // form stays open.
                clsMain.gobjFrmMdi.gobjfrmMFSchemeList.Close();
                clsVariables.isMFSchemeListLoaded = false;
                clsMain.gobjFrmMdi.gobjfrmMFSchemeList = null;
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ERROR, "frmMFSchemeList", "btnClose_Click",
                                      ex, string.Empty, clsConstantsEnums.EnumCriticality.NA, clsConstantsEnums.EnumRespOutputColor.BLACK, string.Empty, clsConstantsEnums.EnumRequestType.INTERNAL);
            }

        }

        /// <summary>
        /// The reset order matters. The filter boxes are cleared so the first FilterSchemes pass
        /// after the search matches everything. The grid is unbound so old rows are not shown.
        /// dtRecords is emptied because PopulateOptimizedSchemeList only appends.
        /// </summary>
        private void btnGo_Click(object sender, EventArgs e)
        {
            try
            {
                // The cursor reset below is reached only when GoButtonClcik returns normally.
                // GoButtonClcik and SearchSchemeList catch their own exceptions, so an exception
                // inside them does not skip that reset.
                this.Cursor = Cursors.WaitCursor;
                txtSchemeId.Text = "";
                txtSchemeName.Text = "";
                txtIsin.Text = "";
                // A view with no table is a placeholder. SearchSchemeList points _view at
                // dtRecords.DefaultView when the search returns rows.
                _view = new DataView();
                fpSprSearch.DataSource = null;
                dtRecords.Rows.Clear();
                txtSchemeName.Text = "";
                GoButtonClcik();
                this.Cursor = Cursors.Default;
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ERROR, "frmMFSchemeList", "btnGo_Click",
                                      ex, string.Empty, clsConstantsEnums.EnumCriticality.NA, clsConstantsEnums.EnumRespOutputColor.BLACK, string.Empty, clsConstantsEnums.EnumRequestType.INTERNAL);
            }
        }

        /// <summary>
        /// Maps the "ALL" choice to "%" so the LIKE conditions in SearchSchemeList match any
        /// category. A LIKE condition never matches NULL, so schemes with a NULL category or
        /// sub-category are left out even with "ALL".
        /// </summary>
        private void GoButtonClcik()
        {
            try
            {
                lblErrMsg.Text = string.Empty;
                // The title is cleared here and set again after a successful search from
                // exchangeType, which SearchSchemeList leaves empty.
                lblTitle.Text = string.Empty;
                string fundCategory = string.Empty;
                string subCategory = string.Empty;
                fundCategory = cboFundCat.Text.Trim();
                subCategory = cboSubCat.Text.Trim();
                // For example, fund category ALL and sub-category EQUITY become "%" and "EQUITY".
                // Only the sub-category then narrows the LIKE tests.
                if (fundCategory == "ALL")
                {
                    fundCategory = "%";
                }
                if (subCategory == "ALL")
                {
                    subCategory = "%";
                }
                // The exchange text is passed even for DISTRIBUTION, where SearchSchemeList does
                // not use it.
                SearchSchemeList(cboSource.Text.Trim(), cboExch.Text.Trim(), cboAMCName.Text.Trim(), fundCategory, subCategory, chkSip.Checked, chkSwp.Checked);
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ERROR, "frmMFSchemeList", "GoButtonClcik",
                                                                            ex, string.Empty, clsConstantsEnums.EnumCriticality.NA, clsConstantsEnums.EnumRespOutputColor.BLACK, string.Empty, clsConstantsEnums.EnumRequestType.INTERNAL);
            }

        }

        private void btnRedeem_Click(object sender, EventArgs e)
        {
            try
            {
                String lnSchId = string.Empty;
                // Redemption sets the same shared values as purchase. Only the 'R' indicator
                // differs, and it decides the checks and the field that gets focus in the order
                // window.
                clsVariables.gnPurchaseType = 1;
                clsVariables.gnOrderType = 1;
                CallMFOrderEntryFromSchemeList('R');
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ERROR, "frmMFSchemeList", "btnRedeem_Click",
                                      ex, string.Empty, clsConstantsEnums.EnumCriticality.NA, clsConstantsEnums.EnumRespOutputColor.BLACK, string.Empty, clsConstantsEnums.EnumRequestType.INTERNAL);
            }
        }

        private void btnSIP_Click(object sender, EventArgs e)
        {
            try
            {
                // SIP requests set the shared order type but leave the purchase type as it was.
                clsVariables.gnOrderType = 1;
                CallMFDSIPSWPOrderEntryFromSchemeList(Convert.ToChar("I"));
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ERROR, "frmMFSchemeList", "btnSIP_Click",
                                      ex, string.Empty, clsConstantsEnums.EnumCriticality.NA, clsConstantsEnums.EnumRespOutputColor.BLACK, string.Empty, clsConstantsEnums.EnumRequestType.INTERNAL);
            }
        }

        private void btnSWP_Click(object sender, EventArgs e)
        {
            try
            {
                // SWP passes 'W'. The same method then chooses the distribution or exchange
                // SIP/SWP window from the source combo.
                clsVariables.gnOrderType = 1;
                CallMFDSIPSWPOrderEntryFromSchemeList(Convert.ToChar("W"));
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ERROR, "frmMFSchemeList", "btnSWP_Click",
                                      ex, string.Empty, clsConstantsEnums.EnumCriticality.NA, clsConstantsEnums.EnumRespOutputColor.BLACK, string.Empty, clsConstantsEnums.EnumRequestType.INTERNAL);

            }
        }


        /// <summary>
        /// Rebuilds the sub-category list for the chosen fund category. It works on a Copy of the
        /// shared search table, so setting DefaultView.RowFilter here never changes the filter
        /// other forms see on the global table.
        /// </summary>
        private void cboFundCat_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                DataTable tbl = new DataTable();
                string lsAmcId = string.Empty;
                string sqry = "";
                // Resolves the AMC id from the displayed AMC name. If several ids share the name,
                // only the first row is used. If none matches, lsAmcId stays empty, the filter
                // "MSM_AMC_ID =''" keeps no rows, and only the inserted "ALL" row remains.
                sqry = "SELECT DISTINCT AMC_ID FROM AMC_MASTER A where A.AMC_NAME= '" + EscapeSqlLiteral(cboAMCName.Text.Trim()) + "'";
                tbl = clsBALCommon.gobjclsFunction.ExecuteReader(sqry);
                if (tbl != null && tbl.Rows.Count > 0)
                {
                    lsAmcId = tbl.Rows[0]["AMC_ID"].ToString();
                }

                

                // The source is checked first. Otherwise the exchange text decides which cached
                // table is copied, and any other exchange text leaves cboSubCat as it was.
                if (cboSource.Text.Trim() == "DISTRIBUTION")
                {
                    DataTable tblSub = clsVariables.tblSearchDTBN.Copy();
                    if (cboFundCat.Text.Trim() == "ALL")
                    {
                        // For example, AMC id 12 gives the filter MSM_AMC_ID ='12', and the copy
                        // keeps only that AMC's schemes before ALL is added.
                        tblSub.DefaultView.RowFilter = "MSM_AMC_ID ='" + lsAmcId + "'";
                        tblSub = tblSub.DefaultView.ToTable();
                        // dr[0] and dr[1] assume column 0 of the search table is MSM_SCH_CAT and
                        // column 1 is MSM_SCH_SUB_CAT. The row is inserted at position 0 so the
                        // distinct sub-category list starts with "ALL". The branch for a specific
                        // fund category adds no "ALL", so the user must pick a real sub-category
                        // there.
                        DataRow dr = tblSub.NewRow();
                        dr[0] = "ALL";
                        dr[1] = "ALL";

                        //Adding ALL in cboSubCat
                        tblSub.Rows.InsertAt(dr, 0);
                        cboSubCat.DisplayMember = tblSub.Columns[1].ColumnName;
                        cboSubCat.DataSource = tblSub.DefaultView.ToTable(true, "MSM_SCH_SUB_CAT");
                    }
                    else
                    {
                        // The chosen category is added to the filter as text, so both the AMC and
                        // the category must match. For example, category EQUITY keeps only that
                        // AMC's equity rows.
                        tblSub.DefaultView.RowFilter = "MSM_AMC_ID ='" + lsAmcId + "' AND MSM_SCH_CAT='" + cboFundCat.Text.Trim() + "'";
                        tblSub = tblSub.DefaultView.ToTable();
                        cboSubCat.DisplayMember = tblSub.Columns[1].ColumnName;
                        cboSubCat.DataSource = tblSub.DefaultView.ToTable(true, "MSM_SCH_SUB_CAT");
                    }
                }
                else if (cboExch.Text.Trim() == "BSE")
                {
                    // The exchange branches test cboExch without checking the source. DISTRIBUTION
                    // is handled first, so they run only for other sources.
                    DataTable tblSub = clsVariables.tblSearchBSE.Copy();
                    if (cboFundCat.Text.Trim() == "ALL")
                    {
                        tblSub.DefaultView.RowFilter = "MSM_AMC_ID ='" + lsAmcId + "'";
                        tblSub = tblSub.DefaultView.ToTable();
                        DataRow dr = tblSub.NewRow();
                        dr[0] = "ALL";
                        dr[1] = "ALL";
                        //Adding ALL in cboSubCat
                        tblSub.Rows.InsertAt(dr, 0);

                        cboSubCat.DisplayMember = tblSub.Columns[1].ColumnName;
                        cboSubCat.DataSource = tblSub.DefaultView.ToTable(true, "MSM_SCH_SUB_CAT");
                        // cboSipAllowed is emptied during Load, so after Load this guard skips the
                        // selection.
                        if(cboSipAllowed.Items.Count>0)
                        cboSipAllowed.SelectedIndex = 0;
                    }
                    else
                    {
                        tblSub.DefaultView.RowFilter = "MSM_AMC_ID ='" + lsAmcId + "' AND MSM_SCH_CAT='" + cboFundCat.Text.Trim() + "'";
                        tblSub = tblSub.DefaultView.ToTable();
                        cboSubCat.DisplayMember = tblSub.Columns[1].ColumnName;
                        cboSubCat.DataSource = tblSub.DefaultView.ToTable(true, "MSM_SCH_SUB_CAT");
                        if (cboSipAllowed.Items.Count > 0)
                            cboSipAllowed.SelectedIndex = 0;
                    }
                }
                else if (cboExch.Text.Trim() == "NSE")
                {
                    DataTable tblSub = clsVariables.tblSearchNSE.Copy();
                    if (cboFundCat.Text.Trim() == "ALL")
                    {
                        tblSub.DefaultView.RowFilter = "MSM_AMC_ID ='" + lsAmcId + "'";
                        tblSub = tblSub.DefaultView.ToTable();
                        DataRow dr = tblSub.NewRow();
                        dr[0] = "ALL";
                        dr[1] = "ALL";

                        //Adding ALL in cboSubCat
                        tblSub.Rows.InsertAt(dr, 0);
                        cboSubCat.DisplayMember = tblSub.Columns[1].ColumnName;
                        cboSubCat.DataSource = tblSub.DefaultView.ToTable(true, "MSM_SCH_SUB_CAT");
                        if (cboSipAllowed.Items.Count > 0)
                            cboSipAllowed.SelectedIndex = 0;
                    }
                    else
                    {
                        tblSub.DefaultView.RowFilter = "MSM_AMC_ID ='" + lsAmcId + "' AND MSM_SCH_CAT='" + cboFundCat.Text.Trim() + "'";
                        tblSub = tblSub.DefaultView.ToTable();
                        cboSubCat.DisplayMember = tblSub.Columns[1].ColumnName;
                        cboSubCat.DataSource = tblSub.DefaultView.ToTable(true, "MSM_SCH_SUB_CAT");
                        if (cboSipAllowed.Items.Count > 0)
                            cboSipAllowed.SelectedIndex = 0;
                    }
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ERROR, "frmMFSchemeList", "cboFundCat_SelectedIndexChanged",
                                      ex, string.Empty, clsConstantsEnums.EnumCriticality.NA, clsConstantsEnums.EnumRespOutputColor.BLACK, string.Empty, clsConstantsEnums.EnumRequestType.INTERNAL);
            }
        }

        /// <summary>
        /// Reloads both category combos for the selected AMC. Each list starts with "ALL" because
        /// the extra row sits at index 0 before the distinct projection. The source and exchange
        /// decide which cached search table is copied and filtered.
        /// </summary>
        private void cboAMCName_SelectedIndexChanged(object sender, EventArgs e)
        {
            DataTable tbl = new DataTable();
            string lsAmcId = string.Empty;    
            string sqry = "";
            try
            {
                // The AMC id is looked up by name on every change, and the first matching id is
                // used. With no matching AMC the filters below keep no cached rows, and both
                // combos end up holding just ALL.
                sqry = "SELECT DISTINCT AMC_ID FROM AMC_MASTER A where A.AMC_NAME= '" + EscapeSqlLiteral(cboAMCName.Text.Trim()) + "'";
                tbl = clsBALCommon.gobjclsFunction.ExecuteReader(sqry);
                if (tbl != null && tbl.Rows.Count > 0)
                {
                    lsAmcId = tbl.Rows[0]["AMC_ID"].ToString();
                }

                
                
                if (cboSource.Text.Trim() == "DISTRIBUTION")
                {
                    DataTable tblSub = clsVariables.tblSearchDTBN.Copy();
                    tblSub.DefaultView.RowFilter = "MSM_AMC_ID='" + lsAmcId + "'";
                    // ToTable produces a new table holding only the filtered rows, so InsertAt
                    // below places ALL ahead of them.
                    tblSub = tblSub.DefaultView.ToTable();
                    DataRow dr = tblSub.NewRow();
                    dr[0] = "ALL";
                    dr[1] = "ALL";
                    tblSub.Rows.InsertAt(dr, 0);
                    // Set before DataSource so the combo displays the category name. The distinct
                    // table holds only MSM_SCH_CAT, so column 0 of the full table must carry that
                    // same name.
                    cboFundCat.DisplayMember = tblSub.Columns[0].ColumnName;
                    cboFundCat.DataSource = tblSub.DefaultView.ToTable(true, "MSM_SCH_CAT");
                    cboSubCat.DisplayMember = tblSub.Columns[1].ColumnName;
                    // Binding cboFundCat with ALL first raises cboFundCat_SelectedIndexChanged,
                    // whose ALL branch binds cboSubCat for this AMC. This line then binds
                    // cboSubCat again from the same AMC rows, with the same result.
                    cboSubCat.DataSource = tblSub.DefaultView.ToTable(true, "MSM_SCH_SUB_CAT");
                }
                // A separate if, not an else-if. When the source is DISTRIBUTION this test is
                // false, so only one block runs.
                if (cboSource.Text.Trim() == "EXCHANGE")
                {
                    if (cboExch.Text.Trim() == "BSE")
                    {
                        DataTable tblSub = clsVariables.tblSearchBSE.Copy();
                        tblSub.DefaultView.RowFilter = "MSM_AMC_ID='" + lsAmcId + "'";
                        tblSub = tblSub.DefaultView.ToTable();
                        DataRow dr = tblSub.NewRow();
                        dr[0] = "ALL";
                        dr[1] = "ALL";
                        tblSub.Rows.InsertAt(dr, 0);
                        cboFundCat.DisplayMember = tblSub.Columns[0].ColumnName;
                        cboFundCat.DataSource = tblSub.DefaultView.ToTable(true, "MSM_SCH_CAT");
                        cboSubCat.DisplayMember = tblSub.Columns[1].ColumnName;
                        cboSubCat.DataSource = tblSub.DefaultView.ToTable(true, "MSM_SCH_SUB_CAT");
                    }
                    else if (cboExch.Text.Trim() == "NSE")
                    {
                        DataTable tblSub = clsVariables.tblSearchNSE.Copy();
                        tblSub.DefaultView.RowFilter = "MSM_AMC_ID='" + lsAmcId + "'";
                        tblSub = tblSub.DefaultView.ToTable();
                        DataRow dr = tblSub.NewRow();
                        dr[0] = "ALL";
                        dr[1] = "ALL";
                        tblSub.Rows.InsertAt(dr, 0);
                        cboFundCat.DisplayMember = tblSub.Columns[0].ColumnName;
                        cboFundCat.DataSource = tblSub.DefaultView.ToTable(true, "MSM_SCH_CAT");
                        cboSubCat.DisplayMember = tblSub.Columns[1].ColumnName;
                        cboSubCat.DataSource = tblSub.DefaultView.ToTable(true, "MSM_SCH_SUB_CAT");
                    }
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ERROR, "frmMFSchemeList", "cboAMCName_SelectedIndexChanged",
                                      ex, string.Empty, clsConstantsEnums.EnumCriticality.NA, clsConstantsEnums.EnumRespOutputColor.BLACK, string.Empty, clsConstantsEnums.EnumRequestType.INTERNAL);
            }
        }


        private void lblSubCat_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Adds the active row's scheme to the market watch. The row must exist and be filled.
        /// DISTRIBUTION passes exchange "NA"; EXCHANGE passes the "EXCHANGE" category and the
        /// selected exchange. The open market-watch window is used when loaded, otherwise the
        /// shared function.
        /// </summary>
        private void btnAddToWatchList_Click(object sender, EventArgs e)
        {
            string lsSchemeID = string.Empty;
            string exchangeID = string.Empty;
            string scheme_cat = string.Empty;
            try
            {

                // ActiveRowIndex is -1 when the sheet has no active row. The message then comes
                // from the resource string.
                if (fpSprSearch.ActiveRowIndex < 0)
                {

                    lblErrMsg.Text = clsBALCommon.gobjclsFunction.GetResourceString("SELECTROW_ERRMSG");
                    return;
                }
                // A blank row, such as the spare row after the data, gets a fixed message instead
                // of the resource string.
                if (clsBALCommon.gobjclsFunction.IsRowBlank(fpSpread1, fpSprSearch.ActiveRowIndex))
                {
                    lblErrMsg.Text = "No rows selected.";
                    return;
                }
                // The grid has a single sheet, so ActiveSheet is fpSprSearch and column 15 is the
                // scheme id.
                lsSchemeID = fpSpread1.ActiveSheet.Cells[fpSprSearch.ActiveRowIndex, 15].Text.ToString();

                if (cboSource.Text.Trim() == "DISTRIBUTION")
                {
                    scheme_cat = "DISTRIBUTION";
                    exchangeID = "NA";
                    if (clsVariables.isMKTWatchloaded)
                    {
                        clsMain.gobjFrmMdi.gobjfrmMKTWatch.PopulateMarketWatch(lsSchemeID.Trim(), exchangeID);
                    }
                        
                    else
                    {
                        clsBALCommon.gobjclsFunction.PopulateMarketWatch(lsSchemeID.Trim(), exchangeID);
                    }
                }
                else
                {
                    scheme_cat = "EXCHANGE";
                    exchangeID = cboExch.Text.Trim();
                    if (clsVariables.isMKTWatchloaded)
                    {
                        clsMain.gobjFrmMdi.gobjfrmMKTWatch.PopulateMarketWatchDist(lsSchemeID.Trim(), scheme_cat, exchangeID);
                    }
                        
                    else
                    {
                        clsBALCommon.gobjclsFunction.PopulateMarketWatchDist(lsSchemeID.Trim(), scheme_cat, exchangeID);
                    }
                        
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ERROR, "frmMFSchemeList", "btnAddToWatchList_Click",
                                                                            ex, string.Empty, clsConstantsEnums.EnumCriticality.NA, clsConstantsEnums.EnumRespOutputColor.BLACK, string.Empty, clsConstantsEnums.EnumRequestType.INTERNAL);
            }
        }

        private void cboSipAllowed_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Fills the SIP-allowed combo with ALL, YES and NO, with ALL selected.
        /// </summary>
        private void PopulateSipAllowed()
        {
            try
            {
                cboSipAllowed.Items.Clear();
                cboSipAllowed.Items.Add("ALL");
                cboSipAllowed.Items.Add("YES");
                cboSipAllowed.Items.Add("NO");
                cboSipAllowed.SelectedIndex = 0;

            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ERROR, "frmMFSchemeList", "PopulateSipAllowed",
                                                                            ex, string.Empty, clsConstantsEnums.EnumCriticality.NA, clsConstantsEnums.EnumRespOutputColor.BLACK, string.Empty, clsConstantsEnums.EnumRequestType.INTERNAL);
            }
        }

        /// <summary>
        /// Runs the database search for the chosen source, exchange, AMC, category and SIP/SWP
        /// checkboxes, then shows the results. Nothing happens unless Source, AMCName, FundCat and
        /// SubCat are all non-empty: no message, and the form keeps its height. Category and
        /// sub-category reach this method already mapped from "ALL" to "%". The SIP and SWP
        /// checkboxes pick one of four query families. Within each family, Source and exch pick the
        /// exact text.
        /// </summary>
        private void SearchSchemeList(string Source, String exch, String AMCName, String FundCat,
                                     String SubCat, Boolean SipAllowed, Boolean SwpAllowed)
        {
            try
            {
                // When this guard fails, btnGo_Click has already unbound the grid and emptied
                // dtRecords. The height, labels and enabled buttons, however, keep their previous
                // state.
                if (Source != String.Empty && AMCName != String.Empty && FundCat != String.Empty && SubCat != String.Empty)
                {
                    string Qry = string.Empty;
                    String flag = String.Empty;
                    string exchangeType = string.Empty;
                    // Each value passes through EscapeSqlLiteral before it is placed inside
                    // quotes. FundCat and SubCat are used with LIKE, so "%" from an "ALL" choice
                    // acts as a wildcard. A literal % or _ inside a real category name also acts
                    // as a wildcard.
                    AMCName = EscapeSqlLiteral(AMCName);
                    FundCat = EscapeSqlLiteral(FundCat);
                    SubCat = EscapeSqlLiteral(SubCat);
                    // This is the AMC combo text escaped a second time. It is emitted as a
                    // constant AMC_NAME column in the exchange queries, so every result row
                    // carries the name shown in the combo.
                    string amcNameText = EscapeSqlLiteral(cboAMCName.Text.Trim());

                    // SIP only. Both sources require a SIP master row of type SIP with SIP
                    // allowed, and neither source tests redemption or SWP.
                    if (SipAllowed == true && SwpAllowed == false)
                    {
                        switch (Source)
                        {
                            case "EXCHANGE":
                            {
                                // In the exchange SQL, the SIP master is pre-filtered to one
                                // exchange and LEFT OUTER JOINed. The WHERE clause then tests
                                // S.MSM_SIP_SWP_TYPE and S.MSM_MF_SIP_ALLOWED, and NULL fails
                                // those tests. So schemes with no SIP master row for that exchange
                                // drop out, as if the join were inner. DISTINCT applies to the
                                // whole selected row, not only the parenthesised scheme id.
                                // Exchange queries accept MSM_NFO_YN 'N' or 'Y' and an FMP flag of
                                // 'Y'.
                                if (exch == "NSE")
                                {
                                    // Query for NSE
                                   Qry = "SELECT distinct (M.MSM_SCHEME_ID) MSM_SCHEME_ID, MSM_AMC_ID, MSM_PUR_ALLOWED, MSM_REDEM_ALLOWED, MSM_SWP_YN, MSM_SCHEME_DESC ,MSM_SCH_CAT ,MSM_SCH_SUB_CAT , NM_NAV_VALUE ,NM_NAV_DATE ,MSM_MIN_PUR_AMT_NSE, MSM_ADDTNL_PUR_AMT_NSE ,MSM_NSE_ALLOWED , MSM_BSE_ALLOWED , MSM_DISP_ONL_DTB_ALLOW ,'" + amcNameText + "' AMC_NAME, MSM_ISIN, MSM_NRI_ALLOWED, MSM_EXIT_LOAD, S.MSM_MF_SIP_ALLOWED MSM_MF_SIP_ALLOWED, S.MSM_SIP_SWP_TYPE MSM_SIP_SWP_TYPE , MSM_SWITCH_OUT , MSM_SIP_YN , MSM_SWITCH_IN FROM (select * from MF_SCHEME_MASTER IM, AMC_MASTER AM where AM.AMC_NAME='" + AMCName + "' and AM.AMC_ID = IM.MSM_AMC_ID ) M " +
                                              " LEFT OUTER JOIN (select distinct(r.MSM_SCHEME_ID) MSM_SCHEME_ID,r.MSM_MF_SIP_ALLOWED MSM_MF_SIP_ALLOWED,r.MSM_SIP_SWP_TYPE MSM_SIP_SWP_TYPE,r.MSM_EXCHANGE_ID MSM_EXCHANGE_ID from MFE_SIP_MASTER r where r.MSM_EXCHANGE_ID='NSE') S ON M.MSM_SCHEME_ID = S.MSM_SCHEME_ID" + 
                                              " where  AMC_NAME = '" + AMCName + "'  and MSM_SCH_CAT  like '" + FundCat + "'  and  MSM_SCH_SUB_CAT  like '" + SubCat + "' " +
                                              " and MSM_NSE_ALLOWED = 'Y' and S.MSM_SIP_SWP_TYPE = 'SIP' and S.MSM_MF_SIP_ALLOWED = 'Y' and MSM_DEMAT_YN='Y' and MSM_NFO_YN in('N','Y') and (MSM_FMP_FLAG IN('N','', ' ','Y') OR MSM_FMP_FLAG IS NULL) and S.MSM_EXCHANGE_ID ='NSE'" +
                                              " order by MSM_SCHEME_DESC ";
                                }
                                else
                                {
                                    // Query for BSE
                                    if (exch == "BSE")
                                    {
                                        Qry = "SELECT distinct (M.MSM_SCHEME_ID) MSM_SCHEME_ID, MSM_AMC_ID, MSM_PUR_ALLOWED, MSM_REDEM_ALLOWED, MSM_SWP_YN, MSM_SCHEME_DESC ,MSM_SCH_CAT ,MSM_SCH_SUB_CAT , NM_NAV_VALUE ,NM_NAV_DATE ,MSM_MIN_PUR_AMT_BSE, MSM_ADDTNL_PUR_AMT_BSE ,MSM_NSE_ALLOWED , MSM_BSE_ALLOWED , MSM_DISP_ONL_DTB_ALLOW , '" + amcNameText + "' AMC_NAME, MSM_ISIN, MSM_NRI_ALLOWED, MSM_EXIT_LOAD, S.MSM_MF_SIP_ALLOWED MSM_MF_SIP_ALLOWED, S.MSM_SIP_SWP_TYPE MSM_SIP_SWP_TYPE , MSM_SWITCH_OUT , MSM_SIP_YN , MSM_SWITCH_IN  FROM (select * from MF_SCHEME_MASTER IM, AMC_MASTER AM where AM.AMC_NAME='" + AMCName + "' and AM.AMC_ID = IM.MSM_AMC_ID ) M " +
                                                  " LEFT OUTER JOIN (select distinct(r.MSM_SCHEME_ID) MSM_SCHEME_ID,r.MSM_MF_SIP_ALLOWED MSM_MF_SIP_ALLOWED,r.MSM_SIP_SWP_TYPE MSM_SIP_SWP_TYPE,r.MSM_EXCHANGE_ID MSM_EXCHANGE_ID from MFE_SIP_MASTER r where r.MSM_EXCHANGE_ID='BSE') S ON M.MSM_SCHEME_ID = S.MSM_SCHEME_ID" +
                                                  " where  AMC_NAME = '" + AMCName + "' and  MSM_SCH_CAT like  '" + FundCat + "'  and  MSM_SCH_SUB_CAT like  '" + SubCat + "' " +
                                                  " and MSM_BSE_ALLOWED = 'Y' and S.MSM_SIP_SWP_TYPE = 'SIP' and S.MSM_MF_SIP_ALLOWED = 'Y' and MSM_DEMAT_YN='Y' and MSM_NFO_YN in('N','Y') and (MSM_FMP_FLAG IN('N','',' ','Y') OR MSM_FMP_FLAG IS NULL)  and S.MSM_EXCHANGE_ID ='BSE'" +
                                                  " order by MSM_SCHEME_DESC ";
                                    }
                                }
                                break;
                            }
                            // Distribution queries are stricter than exchange ones. They need
                            // MSM_DISP_ONL_DTB_ALLOW = 'Y' and MSM_NFO_YN = 'N', and they reject
                            // an FMP flag of 'Y'. The SIP master is joined without an exchange
                            // filter. A scheme with SIP master rows that differ in MSM_EXCHANGE_ID
                            // can therefore come back once per distinct row.
                            case "DISTRIBUTION":
                                {
                                    Qry = "SELECT distinct (M.MSM_SCHEME_ID), MSM_AMC_ID, MSM_PUR_ALLOWED, MSM_REDEM_ALLOWED, MSM_SWP_YN, MSM_SCHEME_DESC ,MSM_SCH_CAT ,MSM_SCH_SUB_CAT , NM_NAV_VALUE ,NM_NAV_DATE ,MSM_MIN_PUR_AMT, MSM_ADDTNL_PUR_AMT ,MSM_NSE_ALLOWED , MSM_BSE_ALLOWED , MSM_DISP_ONL_DTB_ALLOW , AMC_NAME, MSM_ISIN, MSM_NRI_ALLOWED,S.MSM_EXCHANGE_ID MSM_EXCHANGE_ID, MSM_EXIT_LOAD , MSM_SWITCH_OUT , MSM_SIP_YN , MSM_SWITCH_IN FROM MF_SCHEME_MASTER M ,AMC_MASTER A LEFT OUTER JOIN MFE_SIP_MASTER S ON M.MSM_SCHEME_ID = S.MSM_SCHEME_ID where M.MSM_AMC_ID = A.AMC_ID" +
                                          " and AMC_NAME = '" + AMCName + "'  and MSM_SCH_CAT like '" + FundCat + "'  and  MSM_SCH_SUB_CAT like '" + SubCat + "'" +
                                          " and MSM_DISP_ONL_DTB_ALLOW = 'Y' and S.MSM_SIP_SWP_TYPE = 'SIP' and S.MSM_MF_SIP_ALLOWED = 'Y' and MSM_NFO_YN='N' and (MSM_FMP_FLAG IN('N','',' ') OR MSM_FMP_FLAG IS NULL)" +
                                          " order by MSM_SCHEME_DESC";
                                    break;
                                }
                            // Any other source leaves Qry empty, as does an exchange other than
                            // NSE or BSE. The empty string is still passed to
                            // CommonDatabaseQueryMasters below.
                            default:
                                break;
                        }
                    }
                   else if (SipAllowed == false && SwpAllowed == true)
                     {
                         switch (Source)
                         {
                             case "EXCHANGE":
                                 {
                                     if (exch == "NSE")
                                     {
                                         // Query for NSE
                                         Qry = "SELECT distinct (M.MSM_SCHEME_ID) MSM_SCHEME_ID, MSM_PUR_ALLOWED, MSM_REDEM_ALLOWED, MSM_SWP_YN, MSM_AMC_ID , MSM_SCHEME_DESC ,MSM_SCH_CAT ,MSM_SCH_SUB_CAT , NM_NAV_VALUE ,NM_NAV_DATE ,MSM_MIN_PUR_AMT_NSE, MSM_ADDTNL_PUR_AMT_NSE ,MSM_NSE_ALLOWED , MSM_BSE_ALLOWED , MSM_DISP_ONL_DTB_ALLOW , '" + amcNameText + "' AMC_NAME, MSM_ISIN, MSM_NRI_ALLOWED, MSM_EXIT_LOAD, S.MSM_MF_SIP_ALLOWED MSM_MF_SIP_ALLOWED, S.MSM_SIP_SWP_TYPE MSM_SIP_SWP_TYPE , MSM_SWITCH_OUT , MSM_SIP_YN , MSM_SWITCH_IN  FROM (select * from MF_SCHEME_MASTER IM, AMC_MASTER AM where AM.AMC_NAME='" + AMCName + "' and AM.AMC_ID = IM.MSM_AMC_ID ) M LEFT OUTER JOIN (select distinct(r.MSM_SCHEME_ID) MSM_SCHEME_ID,r.MSM_MF_SIP_ALLOWED MSM_MF_SIP_ALLOWED,r.MSM_SIP_SWP_TYPE MSM_SIP_SWP_TYPE,r.MSM_EXCHANGE_ID MSM_EXCHANGE_ID from MFE_SIP_MASTER r where r.MSM_EXCHANGE_ID='NSE') S ON M.MSM_SCHEME_ID = S.MSM_SCHEME_ID" +
                                                  " where  AMC_NAME = '" + AMCName + "' and  MSM_SCH_CAT like  '" + FundCat + "'  and  MSM_SCH_SUB_CAT like  '" + SubCat + "' " +
                                                  " and MSM_NSE_ALLOWED = 'Y' and M.MSM_REDEM_ALLOWED = 'Y' and M.MSM_SWP_YN = 'Y' and MSM_DEMAT_YN = 'Y' and MSM_SWP_YN = 'Y' and MSM_NFO_YN in('N','Y') and (MSM_FMP_FLAG IN('N','',' ','Y') OR MSM_FMP_FLAG IS NULL)" +
                                                  " order by MSM_SCHEME_DESC ";
                                     }
                                     else
                                     {
                                         // Query for BSE
                                         if (exch == "BSE")
                                         {
                                             Qry = "SELECT distinct (M.MSM_SCHEME_ID) MSM_SCHEME_ID, MSM_PUR_ALLOWED, MSM_REDEM_ALLOWED, MSM_SWP_YN, MSM_AMC_ID , MSM_SCHEME_DESC ,MSM_SCH_CAT ,MSM_SCH_SUB_CAT , NM_NAV_VALUE ,NM_NAV_DATE ,MSM_MIN_PUR_AMT_BSE, MSM_ADDTNL_PUR_AMT_BSE ,MSM_NSE_ALLOWED , MSM_BSE_ALLOWED , MSM_DISP_ONL_DTB_ALLOW , '" + amcNameText + "' AMC_NAME, MSM_ISIN, MSM_NRI_ALLOWED, MSM_EXIT_LOAD, S.MSM_MF_SIP_ALLOWED MSM_MF_SIP_ALLOWED, S.MSM_SIP_SWP_TYPE MSM_SIP_SWP_TYPE , MSM_SWITCH_OUT , MSM_SIP_YN , MSM_SWITCH_IN  FROM (select * from MF_SCHEME_MASTER IM, AMC_MASTER AM where AM.AMC_NAME='" + AMCName + "' and AM.AMC_ID = IM.MSM_AMC_ID ) M LEFT OUTER JOIN (select distinct(r.MSM_SCHEME_ID) MSM_SCHEME_ID,r.MSM_MF_SIP_ALLOWED MSM_MF_SIP_ALLOWED,r.MSM_SIP_SWP_TYPE MSM_SIP_SWP_TYPE,r.MSM_EXCHANGE_ID MSM_EXCHANGE_ID from MFE_SIP_MASTER r where r.MSM_EXCHANGE_ID='BSE') S ON M.MSM_SCHEME_ID = S.MSM_SCHEME_ID" +
                                                       " where  AMC_NAME = '" + AMCName + "' and  MSM_SCH_CAT like  '" + FundCat + "'  and  MSM_SCH_SUB_CAT like  '" + SubCat + "' " +
                                                       " and MSM_BSE_ALLOWED = 'Y' and M.MSM_REDEM_ALLOWED = 'Y' and M.MSM_SWP_YN = 'Y' and MSM_DEMAT_YN = 'Y' and MSM_NFO_YN in('N','Y') and (MSM_FMP_FLAG IN('N','',' ','Y') OR MSM_FMP_FLAG IS NULL)" +
                                                       " order by MSM_SCHEME_DESC ";
                                         }
                                     }
                                     break;
                                 }
                             case "DISTRIBUTION":
                                 {
                                     // The distribution SWP query joins a distinct SIP subquery
                                     // with no exchange filter. It requires redemption and SWP to
                                     // be allowed on the scheme row itself.
                                     Qry = "SELECT distinct (M.MSM_SCHEME_ID), MSM_PUR_ALLOWED, MSM_REDEM_ALLOWED, MSM_SWP_YN, MSM_AMC_ID ,MSM_SCHEME_DESC ,MSM_SCH_CAT ,MSM_SCH_SUB_CAT , NM_NAV_VALUE ,NM_NAV_DATE ,MSM_MIN_PUR_AMT, MSM_ADDTNL_PUR_AMT ,MSM_NSE_ALLOWED , MSM_BSE_ALLOWED , MSM_DISP_ONL_DTB_ALLOW , AMC_NAME, MSM_ISIN, MSM_NRI_ALLOWED, MSM_EXIT_LOAD, S.MSM_MF_SIP_ALLOWED MSM_MF_SIP_ALLOWED, S.MSM_SIP_SWP_TYPE MSM_SIP_SWP_TYPE , MSM_SWITCH_OUT , MSM_SIP_YN , MSM_SWITCH_IN FROM MF_SCHEME_MASTER M ,AMC_MASTER A LEFT OUTER JOIN (select distinct(r.MSM_SCHEME_ID) MSM_SCHEME_ID,r.MSM_MF_SIP_ALLOWED MSM_MF_SIP_ALLOWED,r.MSM_SIP_SWP_TYPE MSM_SIP_SWP_TYPE,r.MSM_EXCHANGE_ID MSM_EXCHANGE_ID from MFE_SIP_MASTER r) S ON M.MSM_SCHEME_ID = S.MSM_SCHEME_ID where M.MSM_AMC_ID = A.AMC_ID" +
                                           " and AMC_NAME = '" + AMCName + "'  and MSM_SCH_CAT like '" + FundCat + "'  and  MSM_SCH_SUB_CAT like '" + SubCat + "'" +
                                           " and MSM_DISP_ONL_DTB_ALLOW = 'Y' and M.MSM_REDEM_ALLOWED = 'Y' and M.MSM_SWP_YN ='Y' and MSM_NFO_YN='N' and (MSM_FMP_FLAG IN('N','',' ') OR MSM_FMP_FLAG IS NULL)" +
                                           " order by MSM_SCHEME_DESC";
                                     break;
                                 }
                             default:
                                 break;
                         }
                     }
                    else if (SipAllowed == false && SwpAllowed == false)
                     {
                         switch (Source)
                         {
                             case "EXCHANGE":
                                 {
                                     if (exch == "NSE")
                                     {
                                         // Query for NSE
                                         Qry = "SELECT distinct (M.MSM_SCHEME_ID) MSM_SCHEME_ID, MSM_PUR_ALLOWED, MSM_REDEM_ALLOWED, MSM_AMC_ID , MSM_SCHEME_DESC ,MSM_SCH_CAT ,MSM_SCH_SUB_CAT , NM_NAV_VALUE ,NM_NAV_DATE ,MSM_MIN_PUR_AMT_NSE, MSM_ADDTNL_PUR_AMT_NSE ,MSM_NSE_ALLOWED , MSM_BSE_ALLOWED , MSM_DISP_ONL_DTB_ALLOW ,'" + amcNameText + "' AMC_NAME, MSM_ISIN, MSM_NRI_ALLOWED, MSM_EXIT_LOAD , MSM_SWITCH_OUT , MSM_SIP_YN , MSM_SWP_YN , MSM_SWITCH_IN  FROM (select * from MF_SCHEME_MASTER IM, AMC_MASTER AM where AM.AMC_NAME='" + AMCName + "' and AM.AMC_ID = IM.MSM_AMC_ID ) M" +
                                                   " where  AMC_NAME = '" + AMCName + "'  and MSM_SCH_CAT  like '" + FundCat + "'  and  MSM_SCH_SUB_CAT  like '" + SubCat + "' " +
                                                   " and MSM_NSE_ALLOWED = 'Y' and MSM_DEMAT_YN='Y' and MSM_NFO_YN in('N','Y') and (MSM_FMP_FLAG IN('N','', ' ','Y') OR MSM_FMP_FLAG IS NULL) and (MSM_PUR_ALLOWED = 'Y' or MSM_REDEM_ALLOWED ='Y') order by MSM_SCHEME_DESC ";
                                     }
                                     else
                                     {
                                         // Query for BSE
                                         if (exch == "BSE")
                                         {
                                             Qry = "SELECT distinct (M.MSM_SCHEME_ID) MSM_SCHEME_ID, MSM_PUR_ALLOWED, MSM_REDEM_ALLOWED, MSM_AMC_ID , MSM_SCHEME_DESC ,MSM_SCH_CAT ,MSM_SCH_SUB_CAT , NM_NAV_VALUE ,NM_NAV_DATE ,MSM_MIN_PUR_AMT_BSE, MSM_ADDTNL_PUR_AMT_BSE ,MSM_NSE_ALLOWED , MSM_BSE_ALLOWED , MSM_DISP_ONL_DTB_ALLOW , '" + amcNameText + "' AMC_NAME, MSM_ISIN, MSM_NRI_ALLOWED, MSM_EXIT_LOAD , MSM_SWITCH_OUT , MSM_SIP_YN , MSM_SWP_YN , MSM_SWITCH_IN  FROM (select * from MF_SCHEME_MASTER IM, AMC_MASTER AM where AM.AMC_NAME='" + AMCName + "' and AM.AMC_ID = IM.MSM_AMC_ID ) M where" +
                                                       " AMC_NAME = '" + AMCName + "' and  MSM_SCH_CAT like  '" + FundCat + "'  and  MSM_SCH_SUB_CAT like  '" + SubCat + "' " +
                                                       " and MSM_BSE_ALLOWED = 'Y' and MSM_DEMAT_YN='Y' and MSM_NFO_YN in('N','Y') and (MSM_FMP_FLAG IN('N','',' ','Y') OR MSM_FMP_FLAG IS NULL) and (MSM_PUR_ALLOWED = 'Y' or MSM_REDEM_ALLOWED ='Y') order by MSM_SCHEME_DESC ";
                                         }
                                     }
                                     break;
                                 }
                             case "DISTRIBUTION":
                                 {
                                     Qry = "SELECT distinct (M.MSM_SCHEME_ID), MSM_PUR_ALLOWED, MSM_REDEM_ALLOWED, MSM_AMC_ID ,MSM_SCHEME_DESC ,MSM_SCH_CAT ,MSM_SCH_SUB_CAT , NM_NAV_VALUE ,NM_NAV_DATE ,MSM_MIN_PUR_AMT, MSM_ADDTNL_PUR_AMT ,MSM_NSE_ALLOWED , MSM_BSE_ALLOWED , MSM_DISP_ONL_DTB_ALLOW , AMC_NAME, MSM_ISIN, MSM_NRI_ALLOWED, MSM_EXIT_LOAD , MSM_SWITCH_OUT , MSM_SIP_YN , MSM_SWP_YN , MSM_SWITCH_IN  FROM MF_SCHEME_MASTER M, AMC_MASTER A where M.MSM_AMC_ID = A.AMC_ID" +
                                           " and AMC_NAME = '" + AMCName + "'  and MSM_SCH_CAT like '" + FundCat + "'  and  MSM_SCH_SUB_CAT like '" + SubCat + "'" +
                                           " and MSM_DISP_ONL_DTB_ALLOW = 'Y' and MSM_NFO_YN='N' and (MSM_FMP_FLAG IN('N','',' ') OR MSM_FMP_FLAG IS NULL) and (MSM_PUR_ALLOWED = 'Y' or MSM_REDEM_ALLOWED ='Y') " +
                                           " order by MSM_SCHEME_DESC";
                                     break;
                                 }
                             default:
                                 break;
                         }
                     }
                     else if (SipAllowed == true && SwpAllowed == true)
                     {
                         switch (Source)
                         {
                             case "EXCHANGE":
                                 {
                                     if (exch == "NSE")
                                     {
                                         // Query for NSE
                                         Qry = "SELECT distinct (M.MSM_SCHEME_ID) MSM_SCHEME_ID, MSM_PUR_ALLOWED, MSM_REDEM_ALLOWED, MSM_SWP_YN, MSM_AMC_ID , MSM_SCHEME_DESC ,MSM_SCH_CAT ,MSM_SCH_SUB_CAT , NM_NAV_VALUE ,NM_NAV_DATE ,MSM_MIN_PUR_AMT_NSE, MSM_ADDTNL_PUR_AMT_NSE ,MSM_NSE_ALLOWED , MSM_BSE_ALLOWED , MSM_DISP_ONL_DTB_ALLOW ,'" + amcNameText + "' AMC_NAME, MSM_ISIN, MSM_NRI_ALLOWED, S.MSM_MF_SIP_ALLOWED MSM_MF_SIP_ALLOWED, S.MSM_SIP_SWP_TYPE MSM_SIP_SWP_TYPE, MSM_EXIT_LOAD , MSM_SWITCH_OUT , MSM_SIP_YN , MSM_SWITCH_IN FROM (select * from MF_SCHEME_MASTER IM, AMC_MASTER AM where AM.AMC_NAME='" + AMCName + "' and AM.AMC_ID = IM.MSM_AMC_ID ) M LEFT OUTER JOIN (select distinct(r.MSM_SCHEME_ID) MSM_SCHEME_ID,r.MSM_MF_SIP_ALLOWED MSM_MF_SIP_ALLOWED,r.MSM_SIP_SWP_TYPE MSM_SIP_SWP_TYPE,r.MSM_EXCHANGE_ID MSM_EXCHANGE_ID from MFE_SIP_MASTER r where r.MSM_EXCHANGE_ID='NSE') S ON M.MSM_SCHEME_ID = S.MSM_SCHEME_ID" +
                                                   " where  AMC_NAME = '" + AMCName + "'  and MSM_SCH_CAT  like '" + FundCat + "'  and  MSM_SCH_SUB_CAT  like '" + SubCat + "'" +
                                                   " and MSM_NSE_ALLOWED = 'Y' and (S.MSM_SIP_SWP_TYPE = 'SIP' and S.MSM_MF_SIP_ALLOWED = 'Y') and (M.MSM_REDEM_ALLOWED = 'Y' and M.MSM_SWP_YN ='Y') and MSM_DEMAT_YN='Y' and MSM_NFO_YN in('N','Y') and (MSM_FMP_FLAG IN('N','', ' ','Y') OR MSM_FMP_FLAG IS NULL) and S.MSM_EXCHANGE_ID ='NSE'" +
                                                   " order by MSM_SCHEME_DESC ";
                                     }
                                     else
                                     {
                                         // Query for BSE
                                         if (exch == "BSE")
                                         {
                                             Qry = "SELECT distinct (M.MSM_SCHEME_ID) MSM_SCHEME_ID, MSM_PUR_ALLOWED, MSM_REDEM_ALLOWED, MSM_SWP_YN, MSM_AMC_ID , MSM_SCHEME_DESC ,MSM_SCH_CAT ,MSM_SCH_SUB_CAT , NM_NAV_VALUE ,NM_NAV_DATE ,MSM_MIN_PUR_AMT_BSE, MSM_ADDTNL_PUR_AMT_BSE ,MSM_NSE_ALLOWED , MSM_BSE_ALLOWED , MSM_DISP_ONL_DTB_ALLOW , '" + amcNameText + "' AMC_NAME, MSM_ISIN, MSM_NRI_ALLOWED, S.MSM_MF_SIP_ALLOWED MSM_MF_SIP_ALLOWED, S.MSM_SIP_SWP_TYPE MSM_SIP_SWP_TYPE, MSM_EXIT_LOAD , MSM_SWITCH_OUT , MSM_SIP_YN , MSM_SWITCH_IN FROM (select * from MF_SCHEME_MASTER IM, AMC_MASTER AM where AM.AMC_NAME='" + AMCName + "' and AM.AMC_ID = IM.MSM_AMC_ID ) M  LEFT OUTER JOIN (select distinct(r.MSM_SCHEME_ID) MSM_SCHEME_ID,r.MSM_MF_SIP_ALLOWED MSM_MF_SIP_ALLOWED,r.MSM_SIP_SWP_TYPE MSM_SIP_SWP_TYPE,r.MSM_EXCHANGE_ID MSM_EXCHANGE_ID from MFE_SIP_MASTER r where r.MSM_EXCHANGE_ID='BSE') S ON M.MSM_SCHEME_ID = S.MSM_SCHEME_ID" +
                                                       " where  AMC_NAME = '" + AMCName + "' and  MSM_SCH_CAT like  '" + FundCat + "'  and  MSM_SCH_SUB_CAT like  '" + SubCat + "'" +
                                                       " and MSM_BSE_ALLOWED = 'Y' and (S.MSM_SIP_SWP_TYPE = 'SIP' and S.MSM_MF_SIP_ALLOWED = 'Y') and (M.MSM_REDEM_ALLOWED = 'Y' and M.MSM_SWP_YN ='Y') and MSM_DEMAT_YN='Y' and MSM_NFO_YN in('N','Y') and (MSM_FMP_FLAG IN('N','',' ','Y') OR MSM_FMP_FLAG IS NULL)  and S.MSM_EXCHANGE_ID ='BSE'" +
                                                       " order by MSM_SCHEME_DESC ";
                                         }
                                     }
                                     break;
                                 }
                             case "DISTRIBUTION":
                                 {
                                     Qry = "SELECT distinct (M.MSM_SCHEME_ID), MSM_PUR_ALLOWED, MSM_REDEM_ALLOWED, MSM_SWP_YN, MSM_AMC_ID ,MSM_SCHEME_DESC ,MSM_SCH_CAT ,MSM_SCH_SUB_CAT , NM_NAV_VALUE ,NM_NAV_DATE ,MSM_MIN_PUR_AMT, MSM_ADDTNL_PUR_AMT ,MSM_NSE_ALLOWED , MSM_BSE_ALLOWED , MSM_DISP_ONL_DTB_ALLOW , AMC_NAME, MSM_ISIN, MSM_NRI_ALLOWED, MSM_EXCHANGE_ID, MSM_EXIT_LOAD , MSM_SWITCH_OUT , MSM_SIP_YN , MSM_SWITCH_IN FROM MF_SCHEME_MASTER M ,AMC_MASTER A LEFT OUTER JOIN MFE_SIP_MASTER S ON M.MSM_SCHEME_ID = S.MSM_SCHEME_ID where M.MSM_AMC_ID = A.AMC_ID" +
                                           " and AMC_NAME = '" + AMCName + "'  and MSM_SCH_CAT like '" + FundCat + "'  and  MSM_SCH_SUB_CAT like '" + SubCat + "'" +
                                           "and MSM_DISP_ONL_DTB_ALLOW = 'Y' and (S.MSM_SIP_SWP_TYPE = 'SIP' and S.MSM_MF_SIP_ALLOWED = 'Y') and (M.MSM_REDEM_ALLOWED = 'Y' and M.MSM_SWP_YN ='Y') and MSM_NFO_YN='N' and (MSM_FMP_FLAG IN('N','',' ') OR MSM_FMP_FLAG IS NULL)" +
                                           " order by MSM_SCHEME_DESC";
                                     break;
                                 }
                             default:
                                 break;
                         }
                     }

                    // A null result is handled below the same way as an empty one.
                    DataTable tbl = clsBALCommon.gobjclsFunction.CommonDatabaseQueryMasters(Qry);

                    // Only a non-empty result expands the form. The order matters. dtRecords is
                    // filled first, then _view is pointed at it, then FilterSchemes binds the grid
                    // through that view.
                    if (tbl != null && tbl.Rows.Count > 0)
                    {
                        PopulateOptimizedSchemeList(tbl);
                        // Height is the outer window height, including border and caption. The 396
                        // here and the designer's 366 client height are therefore different
                        // measures.
                        Height = 396;
                        // exchangeType is never assigned in this method, so the title label stays
                        // empty.
                        lblTitle.Text = exchangeType;
                        // _view is reset first so it never keeps pointing at an earlier view.
                        // dtRecords.DefaultView is the table's single default view, so its filter
                        // and sort persist between searches until FilterSchemes sets a new filter.
                        _view = new DataView();
                        if (dtRecords != null)
                        {
                            if (dtRecords.Rows.Count > 0)
                                _view = dtRecords.DefaultView;
                        }
                        // Must follow the _view assignment, because PopulateSearchSchemeData
                        // filters and binds whatever _view holds. The name box was cleared in
                        // btnGo_Click, so this first pass matches every row.
                        FilterSchemes();
                        // Activate brings the form forward before focus moves to the name box for
                        // filtering.
                        this.Activate();
                        txtSchemeName.Focus();
                        // btnSWP is not enabled here. Its state comes from the source and exchange
                        // handlers.
                        groupBox1.Enabled = true;
                        btnAddToWatchList.Enabled = true;
                        btnPurchase.Enabled = true;
                        btnRedeem.Enabled = true;
                        btnSIP.Enabled = true;
                        btnCancel.Enabled = true;
                    }
                    else
                    {
                        // An empty or failed query collapses the form and disables the result
                        // controls, so order buttons cannot act on rows from an earlier search.
                        lblErrMsg.Text = "No Data Found";
                        Height = Form_ACTUAL_HEIGHT;
                        groupBox1.Enabled = false;
                        btnAddToWatchList.Enabled = false;
                        btnPurchase.Enabled = false;
                        btnRedeem.Enabled = false;
                        btnSIP.Enabled = false;
                        btnCancel.Enabled = false;
                    }
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ERROR, "frmMFSchemeList", "SearchSchemeList",
                                      ex, string.Empty, clsConstantsEnums.EnumCriticality.NA, clsConstantsEnums.EnumRespOutputColor.BLACK, string.Empty, clsConstantsEnums.EnumRequestType.INTERNAL);
            }
        }

        /// <summary>
        /// pstrWhereClause is a DataView RowFilter expression, not SQL. In that syntax a wildcard
        /// in the middle of a LIKE pattern throws, and the catch below only logs it. Comparisons
        /// ignore case unless the table's CaseSensitive is set, and the text boxes already force
        /// upper case.
        /// </summary>
        private void PopulateSearchSchemeData(String pstrWhereClause)
        {
            DataTable tblSchemeSearchList = new DataTable();

            try
            {
                // The filter and sort are set on the shared view on every call, so the most recent
                // call decides what the grid shows.
                _view.RowFilter = pstrWhereClause;
                // Sorting by name replaces the ORDER BY of the query, so the displayed order comes
                // from this view, not from the database.
                _view.Sort = "MSM_SCHEME_DESC Asc";
                // ToTable copies the filtered and sorted rows, so the grid is bound to a snapshot.
                // Later changes to dtRecords do not appear until the next filter pass.
                tblSchemeSearchList = _view.ToTable();
                if (tblSchemeSearchList != null)
                {
                    if (tblSchemeSearchList.Rows.Count != 0)
                    {
                        // ClearSelection runs before binding, so no selection from the old rows
                        // stays over the new ones.
                        fpSprSearch.ClearSelection();
                        fpSprSearch.DataSource = tblSchemeSearchList;
                    }
                    else
                    {
                        // No match clears the grid rows instead of binding an empty table.
                        fpSprSearch.Rows.Clear();
                    }

                    // Runs after every bind, so the widths and numeric cell types apply to the
                    // rows just bound. It also runs when zero rows matched.
                    AdjustFilteredSchemeList();

                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ERROR, "frmMFSchemeList", "PopulateSearchSchemeData(string pstrWhereClause)",
                                      ex, string.Empty, clsConstantsEnums.EnumCriticality.NA, clsConstantsEnums.EnumRespOutputColor.BLACK, string.Empty, clsConstantsEnums.EnumRequestType.INTERNAL);
            }
        }

        private void txtSchemeName_KeyDown(object sender, KeyEventArgs e)
        {
        }

        /// <summary>
        /// Re-applies widths and numeric cell types after each bind. Columns 9 and 14 use four
        /// decimals; columns 11, 12 and 13 use two. Only rows up to NonEmptyRowCount are formatted.
        /// </summary>
        public void AdjustFilteredSchemeList()
        {
            try
            {
                // New cell-type objects are built on every call, which means on every key release
                // in the filter boxes as well as after each search.
                CurrencyCellType objCurrType1 = new CurrencyCellType();
                objCurrType1.DecimalPlaces = 4;
                objCurrType1.FixedPoint = true;
                objCurrType1.ShowCurrencySymbol = false;
                objCurrType1.MaximumValue = Convert.ToDecimal(999999999999999999.9999);

                CurrencyCellType objCurrType2 = new CurrencyCellType();
                objCurrType2.DecimalPlaces = 2;
                objCurrType2.FixedPoint = true;
                objCurrType2.ShowCurrencySymbol = false;
                objCurrType2.MaximumValue = Convert.ToDecimal(999999999999999999.9999);
                // These widths differ from the ones in Initialize_MFSchemeList and take effect,
                // because this method runs after each bind.
                fpSprSearch.Columns[0].Width = 190;
                fpSprSearch.Columns[1].Width = 108;
                fpSprSearch.Columns[2].Width = 100;
                fpSprSearch.Columns[3].Width = 130;
                fpSprSearch.Columns[4].Width = 122;
                fpSprSearch.Columns[5].Width = 120;
                fpSprSearch.Columns[6].Width = 93;
                fpSprSearch.Columns[7].Width = 120;
                fpSprSearch.Columns[9].Width = 80;
                fpSprSearch.Columns[10].Width = 105;
                fpSprSearch.Columns[11].Width = 115;
                fpSprSearch.Columns[12].Width = 105;
                fpSprSearch.Columns[13].Width = 150;
                fpSprSearch.Columns[14].Width = 78;
                fpSprSearch.Columns[15].Width = 110;
                fpSprSearch.Columns[16].Width = 30;
                fpSprSearch.Columns[17].Width = 110;
                fpSprSearch.Columns[8].Width = 95;
                for (int lnCounter = 0; lnCounter < fpSprSearch.NonEmptyRowCount; lnCounter++)
                {
                    fpSprSearch.Cells[lnCounter, 9].CellType = objCurrType1;
                    fpSprSearch.Cells[lnCounter, 14].CellType = objCurrType1;
                    fpSprSearch.Cells[lnCounter, 11].CellType = objCurrType2;
                    fpSprSearch.Cells[lnCounter, 12].CellType = objCurrType2;
                    fpSprSearch.Cells[lnCounter, 13].CellType = objCurrType2;
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ERROR, "frmMFSchemeList", "PopulateSchemeList",
                                                                            ex, string.Empty, clsConstantsEnums.EnumCriticality.NA, clsConstantsEnums.EnumRespOutputColor.BLACK, string.Empty, clsConstantsEnums.EnumRequestType.INTERNAL);
            }
        }

        /// <summary>
        /// Rebuilds the grid filter from all three boxes on every key release. The ID and ISIN
        /// boxes have identical handlers, so any box re-applies all three conditions. An empty box
        /// becomes "like '%'". dtRecords never holds null, so that condition keeps every row. For
        /// example, name "AB" with the other boxes empty gives "MSM_SCHEME_DESC like '%AB%' and
        /// MSM_SCHEME_ID like '%' and MSM_ISIN like '%'".
        /// </summary>
        private void txtSchemeName_KeyUp(object sender, KeyEventArgs e)
        {
            string semiFilterName = string.Empty;
            string semiFilter = string.Empty;
            String schemeNameField = "MSM_SCHEME_DESC";
            String schemeIdField = "MSM_SCHEME_ID";
            String isinField = "MSM_ISIN";
            try
            {
                // Emptiness is tested on the raw Text while the value inserted is trimmed. A box
                // holding only spaces counts as filled and produces "like '%%'", which matches
                // every row. The eight branches cover every combination of empty and filled.
                if ((txtSchemeName.Text != string.Empty) && (txtSchemeId.Text != string.Empty) && (txtIsin.Text != string.Empty))
                {
                    semiFilterName = schemeNameField + " like '%" + txtSchemeName.Text.Trim() + "%' and " + schemeIdField + " like '%" + txtSchemeId.Text.Trim() + "%' and " + isinField + " like '%" + txtIsin.Text.Trim() + "%'";
                }
                else if ((txtSchemeName.Text != string.Empty) && (txtSchemeId.Text != string.Empty) && (txtIsin.Text == string.Empty))
                {
                    semiFilterName = schemeNameField + " like '%" + txtSchemeName.Text.Trim() + "%' and " + schemeIdField + " like '%" + txtSchemeId.Text.Trim() + "%' and " + isinField + " like '%'";
                }
                else if ((txtSchemeName.Text == string.Empty) && (txtSchemeId.Text != string.Empty) && (txtIsin.Text != string.Empty))
                {
                    semiFilterName = schemeNameField + " like '%' and " + schemeIdField + " like '%" + txtSchemeId.Text.Trim() + "%' and " + isinField + " like '%" + txtIsin.Text.Trim() + "%'";
                }
                else if ((txtSchemeName.Text != string.Empty) && (txtSchemeId.Text == string.Empty) && (txtIsin.Text != string.Empty))
                {
                    semiFilterName = schemeNameField + " like '%" + txtSchemeName.Text.Trim() + "%' and " + schemeIdField + " like '%' and " + isinField + " like '%" + txtIsin.Text.Trim() + "%'";
                }
                else if ((txtSchemeName.Text == string.Empty) && (txtSchemeId.Text == string.Empty) && (txtIsin.Text == string.Empty))
                {
                    // With all three boxes empty the expression keeps every row, the same result
                    // FilterSchemes gives right after a search.
                    semiFilterName = schemeNameField + " like '%' and " + schemeIdField + " like '%' and " + isinField + " like '%'";
                }
                else if ((txtSchemeName.Text != string.Empty) && (txtSchemeId.Text == string.Empty) && (txtIsin.Text == string.Empty))
                {
                    semiFilterName = schemeNameField + " like '%" + txtSchemeName.Text.Trim() + "%' and " + schemeIdField + " like '%' and " + isinField + " like '%'";
                }
                else if ((txtSchemeName.Text == string.Empty) && (txtSchemeId.Text != string.Empty) && (txtIsin.Text == string.Empty))
                {
                    semiFilterName = schemeNameField + " like '%' and " + schemeIdField + " like '%" + txtSchemeId.Text.Trim() + "%' and " + isinField + " like '%'";
                }
                else if ((txtSchemeName.Text == string.Empty) && (txtSchemeId.Text == string.Empty) && (txtIsin.Text != string.Empty))
                {
                    semiFilterName = schemeNameField + " like '%' and " + schemeIdField + " like '%' and " + isinField + " like '%" + txtIsin.Text.Trim() + "%'";
                }
                // KeyUp fires for every key, including arrows and Shift, so the filter and bind
                // run again even when the text did not change.
                PopulateSearchSchemeData(semiFilterName);
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ERROR, "frmMFSchemeList", "txtSchemeName_KeyUp",
                                      ex, string.Empty, clsConstantsEnums.EnumCriticality.NA, clsConstantsEnums.EnumRespOutputColor.BLACK, string.Empty, clsConstantsEnums.EnumRequestType.INTERNAL);
            }
        }

        /// <summary>
        /// Applies only the scheme-name condition. SearchSchemeList calls it right after the boxes
        /// were cleared, so it binds every fetched row.
        /// </summary>
        private void FilterSchemes()
        {
            string semiFilterName = string.Empty;
            String fieldFilterName = "MSM_SCHEME_DESC";
            try
            {
                // The else-if test is the exact opposite of the if, so one of the two always runs
                // and the expression is never empty.
                if (txtSchemeName.Text != string.Empty)
                {
                    semiFilterName = fieldFilterName;
                    semiFilterName = semiFilterName + " like '%" + txtSchemeName.Text.Trim() + "%'";
                }
                else if (txtSchemeName.Text == string.Empty)
                {
                    semiFilterName = fieldFilterName;
                    semiFilterName = semiFilterName + " like '%'";
                }
                PopulateSearchSchemeData(semiFilterName);
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ERROR, "frmMFSchemeList", "FilterSchemes",
                                      ex, string.Empty, clsConstantsEnums.EnumCriticality.NA, clsConstantsEnums.EnumRespOutputColor.BLACK, string.Empty, clsConstantsEnums.EnumRequestType.INTERNAL);
            }
        }

        /// <summary>
        /// Builds the same expression as txtSchemeName_KeyUp. For example, id 10 with the other
        /// boxes empty gives MSM_SCHEME_DESC like '%' and MSM_SCHEME_ID like '%10%' and MSM_ISIN
        /// like '%', which keeps ids containing 10 anywhere, such as 210 or 1005.
        /// </summary>
        private void txtSchemeId_KeyUp(object sender, KeyEventArgs e)
        {
            string semiFilterId = string.Empty;
            String schemeNameField = "MSM_SCHEME_DESC";
            String schemeIdField = "MSM_SCHEME_ID";
            String isinField = "MSM_ISIN";
            try
            {
                if ((txtSchemeName.Text != string.Empty) && (txtSchemeId.Text != string.Empty) && (txtIsin.Text != string.Empty))
                {
                    semiFilterId = schemeNameField + " like '%" + txtSchemeName.Text.Trim() + "%' and " + schemeIdField + " like '%" + txtSchemeId.Text.Trim() + "%' and " + isinField + " like '%" + txtIsin.Text.Trim() + "%'";
                }
                else if ((txtSchemeName.Text != string.Empty) && (txtSchemeId.Text != string.Empty) && (txtIsin.Text == string.Empty))
                {
                    semiFilterId = schemeNameField + " like '%" + txtSchemeName.Text.Trim() + "%' and " + schemeIdField + " like '%" + txtSchemeId.Text.Trim() + "%' and " + isinField + " like '%'";
                }
                else if ((txtSchemeName.Text == string.Empty) && (txtSchemeId.Text != string.Empty) && (txtIsin.Text != string.Empty))
                {
                    semiFilterId = schemeNameField + " like '%' and " + schemeIdField + " like '%" + txtSchemeId.Text.Trim() + "%' and " + isinField + " like '%" + txtIsin.Text.Trim() + "%'";
                }
                else if ((txtSchemeName.Text != string.Empty) && (txtSchemeId.Text == string.Empty) && (txtIsin.Text != string.Empty))
                {
                    semiFilterId = schemeNameField + " like '%" + txtSchemeName.Text.Trim() + "%' and " + schemeIdField + " like '%' and " + isinField + " like '%" + txtIsin.Text.Trim() + "%'";
                }
                else if ((txtSchemeName.Text == string.Empty) && (txtSchemeId.Text == string.Empty) && (txtIsin.Text == string.Empty))
                {
                    semiFilterId = schemeNameField + " like '%' and " + schemeIdField + " like '%' and " + isinField + " like '%'";
                }
                else if ((txtSchemeName.Text != string.Empty) && (txtSchemeId.Text == string.Empty) && (txtIsin.Text == string.Empty))
                {
                    semiFilterId = schemeNameField + " like '%" + txtSchemeName.Text.Trim() + "%' and " + schemeIdField + " like '%' and " + isinField + " like '%'";
                }
                else if ((txtSchemeName.Text == string.Empty) && (txtSchemeId.Text != string.Empty) && (txtIsin.Text == string.Empty))
                {
                    semiFilterId = schemeNameField + " like '%' and " + schemeIdField + " like '%" + txtSchemeId.Text.Trim() + "%' and " + isinField + " like '%'";
                }
                else if ((txtSchemeName.Text == string.Empty) && (txtSchemeId.Text == string.Empty) && (txtIsin.Text != string.Empty))
                {
                    semiFilterId = schemeNameField + " like '%' and " + schemeIdField + " like '%' and " + isinField + " like '%" + txtIsin.Text.Trim() + "%'";
                }
                PopulateSearchSchemeData(semiFilterId);
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ERROR, "frmMFSchemeList", "txtSchemeId_KeyUp",
                                      ex, string.Empty, clsConstantsEnums.EnumCriticality.NA, clsConstantsEnums.EnumRespOutputColor.BLACK, string.Empty, clsConstantsEnums.EnumRequestType.INTERNAL);
            }
        }

        /// <summary>
        /// Builds the same expression again, this time from the ISIN box. For example, ISIN AB12
        /// with name XYZ and an empty id gives MSM_SCHEME_DESC like '%XYZ%' and MSM_SCHEME_ID like
        /// '%' and MSM_ISIN like '%AB12%'.
        /// </summary>
        private void txtIsin_KeyUp(object sender, KeyEventArgs e)
        {
            string semiFilterIsin = string.Empty;
            String schemeNameField = "MSM_SCHEME_DESC";
            String schemeIdField = "MSM_SCHEME_ID";
            String isinField = "MSM_ISIN";
            try
            {
                if ((txtSchemeName.Text != string.Empty) && (txtSchemeId.Text != string.Empty) && (txtIsin.Text != string.Empty))
                {
                    semiFilterIsin = schemeNameField + " like '%" + txtSchemeName.Text.Trim() + "%' and " + schemeIdField + " like '%" + txtSchemeId.Text.Trim() + "%' and " + isinField + " like '%" + txtIsin.Text.Trim() + "%'";
                }
                else if ((txtSchemeName.Text != string.Empty) && (txtSchemeId.Text != string.Empty) && (txtIsin.Text == string.Empty))
                {
                    semiFilterIsin = schemeNameField + " like '%" + txtSchemeName.Text.Trim() + "%' and " + schemeIdField + " like '%" + txtSchemeId.Text.Trim() + "%' and " + isinField + " like '%'";
                }
                else if ((txtSchemeName.Text == string.Empty) && (txtSchemeId.Text != string.Empty) && (txtIsin.Text != string.Empty))
                {
                    semiFilterIsin = schemeNameField + " like '%' and " + schemeIdField + " like '%" + txtSchemeId.Text.Trim() + "%' and " + isinField + " like '%" + txtIsin.Text.Trim() + "%'";
                }
                else if ((txtSchemeName.Text != string.Empty) && (txtSchemeId.Text == string.Empty) && (txtIsin.Text != string.Empty))
                {
                    semiFilterIsin = schemeNameField + " like '%" + txtSchemeName.Text.Trim() + "%' and " + schemeIdField + " like '%' and " + isinField + " like '%" + txtIsin.Text.Trim() + "%'";
                }
                else if ((txtSchemeName.Text == string.Empty) && (txtSchemeId.Text == string.Empty) && (txtIsin.Text == string.Empty))
                {
                    semiFilterIsin = schemeNameField + " like '%' and " + schemeIdField + " like '%' and " + isinField + " like '%'";
                }
                else if ((txtSchemeName.Text != string.Empty) && (txtSchemeId.Text == string.Empty) && (txtIsin.Text == string.Empty))
                {
                    semiFilterIsin = schemeNameField + " like '%" + txtSchemeName.Text.Trim() + "%' and " + schemeIdField + " like '%' and " + isinField + " like '%'";
                }
                else if ((txtSchemeName.Text == string.Empty) && (txtSchemeId.Text != string.Empty) && (txtIsin.Text == string.Empty))
                {
                    semiFilterIsin = schemeNameField + " like '%' and " + schemeIdField + " like '%" + txtSchemeId.Text.Trim() + "%' and " + isinField + " like '%'";
                }
                else if ((txtSchemeName.Text == string.Empty) && (txtSchemeId.Text == string.Empty) && (txtIsin.Text != string.Empty))
                {
                    semiFilterIsin = schemeNameField + " like '%' and " + schemeIdField + " like '%' and " + isinField + " like '%" + txtIsin.Text.Trim() + "%'";
                }
                PopulateSearchSchemeData(semiFilterIsin);
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ERROR, "frmMFSchemeList", "txtIsin_KeyUp",
                                      ex, string.Empty, clsConstantsEnums.EnumCriticality.NA, clsConstantsEnums.EnumRespOutputColor.BLACK, string.Empty, clsConstantsEnums.EnumRequestType.INTERNAL);
            }
        }

        /// <summary>
        /// Returns true when at least one scheme for the AMC id and categories has a description
        /// that starts with SchemeName, under the exchange or distribution condition. "(ELSS)" is
        /// removed from the name first, so "ABC TAX SAVER (ELSS)" matches "ABC TAX SAVER - GROWTH".
        /// A query failure is logged and reported as false.
        /// </summary>
        public bool SchemeValidationsSWP(string exch, string AMCId, string FundCat, string SubCat, string SchemeName)
        {
            // The test looks for ELSS, but only the bracketed form is removed. A name ending in
            // ELSS without brackets is therefore passed on unchanged, and the prefix match must
            // then include that text.
            if (SchemeName.Contains("ELSS"))
            {
                SchemeName = SchemeName.Replace("(ELSS)", "").Trim();
            }
            bool Sch_Val = false;
            // These "ALL" checks run before the try, so a null FundCat or SubCat throws to the
            // caller instead of being logged.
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
                string Qry = string.Empty;
                // Values are escaped after the ALL mapping, so the "%" wildcard passes through
                // escaping unchanged and still acts as a wildcard in LIKE.
                AMCId = EscapeSqlLiteral(AMCId);
                FundCat = EscapeSqlLiteral(FundCat);
                SubCat = EscapeSqlLiteral(SubCat);
                SchemeName = EscapeSqlLiteral(SchemeName);
                // Any exch value other than the three cases leaves Qry empty when it is sent.
                switch (exch)
                {
                    case "NSE":
                        // The trailing "%" makes this a prefix match on the description. The AMC
                        // is matched by id here, while SearchSchemeList matches by name.
                        Qry = "SELECT MSM_AMC_ID ,MSM_SCHEME_ID , MSM_REDEM_ALLOWED, MSM_SWP_YN , MSM_SCHEME_DESC ,MSM_SCH_CAT ,MSM_SCH_SUB_CAT , NM_NAV_VALUE ,NM_NAV_DATE ,MSM_MIN_PUR_AMT_NSE, MSM_ADDTNL_PUR_AMT_NSE ,MSM_NSE_ALLOWED , MSM_BSE_ALLOWED , MSM_DISP_ONL_DTB_ALLOW , AMC_NAME FROM MF_SCHEME_MASTER M ,AMC_MASTER A where M.MSM_AMC_ID = A.AMC_ID  and MSM_AMC_ID = '" + AMCId + "'  and MSM_SCH_CAT like '" + FundCat + "'  and  MSM_SCH_SUB_CAT like '" + SubCat + "' and  MSM_SCHEME_DESC like '" + SchemeName + "%' and MSM_NSE_ALLOWED = 'Y' AND MSM_REDEM_ALLOWED ='Y' AND MSM_SWP_YN ='Y' ";
                        break;
                    case "BSE":
                        Qry = "SELECT MSM_AMC_ID ,MSM_SCHEME_ID , MSM_REDEM_ALLOWED, MSM_SWP_YN , MSM_SCHEME_DESC ,MSM_SCH_CAT ,MSM_SCH_SUB_CAT , NM_NAV_VALUE ,NM_NAV_DATE ,MSM_MIN_PUR_AMT_BSE, MSM_ADDTNL_PUR_AMT_BSE ,MSM_NSE_ALLOWED , MSM_BSE_ALLOWED , MSM_DISP_ONL_DTB_ALLOW , AMC_NAME FROM MF_SCHEME_MASTER M ,AMC_MASTER A where M.MSM_AMC_ID = A.AMC_ID  and MSM_AMC_ID = '" + AMCId + "'  and MSM_SCH_CAT like '" + FundCat + "'  and  MSM_SCH_SUB_CAT like '" + SubCat + "' and  MSM_SCHEME_DESC like '" + SchemeName + "%' and MSM_BSE_ALLOWED = 'Y' AND MSM_REDEM_ALLOWED ='Y' AND MSM_SWP_YN ='Y' ";
                        break;
                    case "DISTRIBUTION":
                        Qry = "SELECT MSM_AMC_ID ,MSM_SCHEME_ID , MSM_REDEM_ALLOWED, MSM_SWP_YN , MSM_SCHEME_DESC ,MSM_SCH_CAT ,MSM_SCH_SUB_CAT , NM_NAV_VALUE ,NM_NAV_DATE ,MSM_MIN_PUR_AMT, MSM_ADDTNL_PUR_AMT ,MSM_NSE_ALLOWED , MSM_BSE_ALLOWED , MSM_DISP_ONL_DTB_ALLOW , AMC_NAME FROM MF_SCHEME_MASTER M ,AMC_MASTER A where M.MSM_AMC_ID = A.AMC_ID  and MSM_AMC_ID = '" + AMCId + "'  and MSM_SCH_CAT like '" + FundCat + "'  and  MSM_SCH_SUB_CAT like '" + SubCat + "' and  MSM_SCHEME_DESC like '" + SchemeName + "%'  and MSM_DISP_ONL_DTB_ALLOW = 'Y' AND MSM_REDEM_ALLOWED ='Y' AND MSM_SWP_YN ='Y' ";
                        break;

                }

                DataTable tbl = new DataTable();
                tbl = clsBALCommon.gobjclsFunction.CommonDatabaseQueryMasters(Qry);
                if (tbl != null && tbl.Rows.Count > 0)
                {
                    Sch_Val = true;
                }
                else
                    Sch_Val = false;
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ERROR, "frmPlaceRequest", "SchemeValidationsSWP",
                                                                            ex, string.Empty, clsConstantsEnums.EnumCriticality.NA, clsConstantsEnums.EnumRespOutputColor.BLACK, string.Empty, clsConstantsEnums.EnumRequestType.INTERNAL);
            }
            return Sch_Val;
        }

        /// <summary>
        /// This overload also requires the ISIN to start with ISINNo. The exchange cases add
        /// MSM_DEMAT_YN = 'Y', and no "(ELSS)" stripping is done. A null SchemeName or ISINNo stays
        /// null after escaping, and a null adds nothing to the concatenated query, so that part
        /// matches any value.
        /// </summary>
        public bool SchemeValidationsSWP(string exch, string AMCId, string FundCat, string SubCat, string SchemeName, string ISINNo)
        {
            bool Sch_Val = false;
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
                string Qry = string.Empty;
                AMCId = EscapeSqlLiteral(AMCId);
                FundCat = EscapeSqlLiteral(FundCat);
                SubCat = EscapeSqlLiteral(SubCat);
                SchemeName = EscapeSqlLiteral(SchemeName);
                // The ISIN is also prefix-matched with a trailing "%". An empty ISIN therefore
                // matches every scheme.
                ISINNo = EscapeSqlLiteral(ISINNo);
                switch (exch)
                {
                    case "NSE":
                        // Here the exchange queries select the plain minimum amount columns, not
                        // the per-exchange ones. The result rows are only counted, so the selected
                        // columns do not affect the answer.
                        Qry = "SELECT MSM_AMC_ID ,MSM_SCHEME_ID , MSM_REDEM_ALLOWED, MSM_SWP_YN, MSM_SCHEME_DESC ,MSM_SCH_CAT ,MSM_SCH_SUB_CAT , NM_NAV_VALUE ,NM_NAV_DATE ,MSM_MIN_PUR_AMT, MSM_ADDTNL_PUR_AMT ,MSM_NSE_ALLOWED , MSM_BSE_ALLOWED , MSM_DISP_ONL_DTB_ALLOW , AMC_NAME FROM MF_SCHEME_MASTER M ,AMC_MASTER A where M.MSM_AMC_ID = A.AMC_ID  and MSM_AMC_ID = '" + AMCId + "'  and MSM_SCH_CAT like '" + FundCat + "'  and  MSM_SCH_SUB_CAT like '" + SubCat + "' and  MSM_SCHEME_DESC like '" + SchemeName + "%' and MSM_ISIN like '" + ISINNo + "%' and MSM_NSE_ALLOWED = 'Y' and MSM_DEMAT_YN='Y' AND MSM_REDEM_ALLOWED ='Y' AND MSM_SWP_YN ='Y' ";
                        break;
                    case "BSE":
                        Qry = "SELECT MSM_AMC_ID ,MSM_SCHEME_ID , MSM_REDEM_ALLOWED, MSM_SWP_YN, MSM_SCHEME_DESC ,MSM_SCH_CAT ,MSM_SCH_SUB_CAT , NM_NAV_VALUE ,NM_NAV_DATE ,MSM_MIN_PUR_AMT, MSM_ADDTNL_PUR_AMT ,MSM_NSE_ALLOWED , MSM_BSE_ALLOWED , MSM_DISP_ONL_DTB_ALLOW , AMC_NAME FROM MF_SCHEME_MASTER M ,AMC_MASTER A where M.MSM_AMC_ID = A.AMC_ID  and MSM_AMC_ID = '" + AMCId + "'  and MSM_SCH_CAT like '" + FundCat + "'  and  MSM_SCH_SUB_CAT like '" + SubCat + "' and  MSM_SCHEME_DESC like '" + SchemeName + "%' and MSM_ISIN like '" + ISINNo + "%' and MSM_BSE_ALLOWED = 'Y' and MSM_DEMAT_YN='Y' AND MSM_REDEM_ALLOWED ='Y' AND MSM_SWP_YN ='Y' ";
                        break;
                    case "DISTRIBUTION":
                        Qry = "SELECT MSM_AMC_ID ,MSM_SCHEME_ID , MSM_REDEM_ALLOWED, MSM_SWP_YN, MSM_SCHEME_DESC ,MSM_SCH_CAT ,MSM_SCH_SUB_CAT , NM_NAV_VALUE ,NM_NAV_DATE ,MSM_MIN_PUR_AMT, MSM_ADDTNL_PUR_AMT ,MSM_NSE_ALLOWED , MSM_BSE_ALLOWED , MSM_DISP_ONL_DTB_ALLOW , AMC_NAME FROM MF_SCHEME_MASTER M ,AMC_MASTER A where M.MSM_AMC_ID = A.AMC_ID  and MSM_AMC_ID = '" + AMCId + "'  and MSM_SCH_CAT like '" + FundCat + "'  and  MSM_SCH_SUB_CAT like '" + SubCat + "' and  MSM_SCHEME_DESC like '" + SchemeName + "%' and MSM_ISIN like '" + ISINNo + "%' and MSM_DISP_ONL_DTB_ALLOW = 'Y' AND MSM_REDEM_ALLOWED ='Y' AND MSM_SWP_YN ='Y' ";
                        break;

                }

                DataTable tbl = new DataTable();
                tbl = clsBALCommon.gobjclsFunction.CommonDatabaseQueryMasters(Qry);
                if (tbl != null && tbl.Rows.Count > 0)
                {
                    Sch_Val = true;
                }
                else
                    Sch_Val = false;
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ERROR, "frmPlaceRequest", "SchemeValidationsSWP:isin",
                                                                            ex, string.Empty, clsConstantsEnums.EnumCriticality.NA, clsConstantsEnums.EnumRespOutputColor.BLACK, string.Empty, clsConstantsEnums.EnumRequestType.INTERNAL);
            }
            return Sch_Val;
        }

        private void fpSpread1_ComboSelChange(object sender, EditorNotifyEventArgs e)
        {

        }

        private void txtIsin_TextChanged(object sender, EventArgs e)
        {

        }

        private void fpSpread1_CellClick(object sender, CellClickEventArgs e)
        {

        }
        #region Dispose
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // base.Dispose runs in both cases. When disposing is true it also releases the form's
            // child controls, including the grid.
            base.Dispose(disposing);
        }
        #endregion Dispose

        #region Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            FarPoint.Win.Spread.EnhancedFocusIndicatorRenderer enhancedFocusIndicatorRenderer1 = new FarPoint.Win.Spread.EnhancedFocusIndicatorRenderer();
            FarPoint.Win.Spread.EnhancedScrollBarRenderer enhancedScrollBarRenderer1 = new FarPoint.Win.Spread.EnhancedScrollBarRenderer();
            FarPoint.Win.Spread.NamedStyle namedStyle27 = new FarPoint.Win.Spread.NamedStyle("DataAreaDefault");
            FarPoint.Win.Spread.CellType.GeneralCellType generalCellType19 = new FarPoint.Win.Spread.CellType.GeneralCellType();
            FarPoint.Win.Spread.NamedStyle namedStyle28 = new FarPoint.Win.Spread.NamedStyle("Style1");
            FarPoint.Win.Spread.CellType.EnhancedColumnHeaderRenderer enhancedColumnHeaderRenderer7 = new FarPoint.Win.Spread.CellType.EnhancedColumnHeaderRenderer();
            FarPoint.Win.Spread.NamedStyle namedStyle34 = new FarPoint.Win.Spread.NamedStyle("RowHeaderEnhanced");
            FarPoint.Win.Spread.CellType.EnhancedRowHeaderRenderer enhancedRowHeaderRenderer4 = new FarPoint.Win.Spread.CellType.EnhancedRowHeaderRenderer();
            FarPoint.Win.Spread.NamedStyle namedStyle35 = new FarPoint.Win.Spread.NamedStyle("CornerEnhanced");
            FarPoint.Win.Spread.CellType.EnhancedCornerRenderer enhancedCornerRenderer4 = new FarPoint.Win.Spread.CellType.EnhancedCornerRenderer();
            FarPoint.Win.Spread.NamedStyle namedStyle36 = new FarPoint.Win.Spread.NamedStyle("Style2");
            FarPoint.Win.Spread.CellType.GeneralCellType generalCellType20 = new FarPoint.Win.Spread.CellType.GeneralCellType();
            FarPoint.Win.Spread.SpreadSkin spreadSkin4 = new FarPoint.Win.Spread.SpreadSkin();
            FarPoint.Win.Spread.NamedStyle namedStyle43 = new FarPoint.Win.Spread.NamedStyle("Style1");
            FarPoint.Win.Spread.CellType.EnhancedColumnHeaderRenderer enhancedColumnHeaderRenderer8 = new FarPoint.Win.Spread.CellType.EnhancedColumnHeaderRenderer();
            FarPoint.Win.Spread.NamedStyle namedStyle47 = new FarPoint.Win.Spread.NamedStyle("CornerEnhanced");
            FarPoint.Win.Spread.CellType.EnhancedCornerRenderer enhancedCornerRenderer5 = new FarPoint.Win.Spread.CellType.EnhancedCornerRenderer();
            FarPoint.Win.Spread.NamedStyle namedStyle48 = new FarPoint.Win.Spread.NamedStyle("Style2");
            FarPoint.Win.Spread.CellType.GeneralCellType generalCellType21 = new FarPoint.Win.Spread.CellType.GeneralCellType();
            FarPoint.Win.Spread.NamedStyle namedStyle49 = new FarPoint.Win.Spread.NamedStyle("RowHeaderEnhanced");
            FarPoint.Win.Spread.CellType.EnhancedRowHeaderRenderer enhancedRowHeaderRenderer5 = new FarPoint.Win.Spread.CellType.EnhancedRowHeaderRenderer();
            FarPoint.Win.Spread.EnhancedScrollBarRenderer enhancedScrollBarRenderer2 = new FarPoint.Win.Spread.EnhancedScrollBarRenderer();
            FarPoint.Win.Spread.NoPrinterPrintInfo noPrinterPrintInfo2 = new FarPoint.Win.Spread.NoPrinterPrintInfo();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.txtIsin = new System.Windows.Forms.TextBox();
            this.lblIsin = new System.Windows.Forms.Label();
            this.txtSchemeId = new System.Windows.Forms.TextBox();
            this.lblSchemeId = new System.Windows.Forms.Label();
            this.txtSchemeName = new System.Windows.Forms.TextBox();
            this.lblSchemeName = new System.Windows.Forms.Label();
            this.lblTitle = new System.Windows.Forms.Label();
            this.fpSpread1 = new FarPoint.Win.Spread.FpSpread();
            this.fpSprSearch = new FarPoint.Win.Spread.SheetView();
            this.btnCancel = new System.Windows.Forms.Button();
            this.gpSearch = new System.Windows.Forms.GroupBox();
            this.chkSwp = new RaldeVia.BRAVERELComponentLayer.ExtendedControls.CheckBoxEx();
            this.chkSip = new RaldeVia.BRAVERELComponentLayer.ExtendedControls.CheckBoxEx();
            this.cboSipAllowed = new System.Windows.Forms.ComboBox();
            this.gbInput = new System.Windows.Forms.GroupBox();
            this.cboSubCat = new System.Windows.Forms.ComboBox();
            this.cboAMCName = new System.Windows.Forms.ComboBox();
            this.lblSubCat = new System.Windows.Forms.Label();
            this.lblAMC = new System.Windows.Forms.Label();
            this.cboFundCat = new System.Windows.Forms.ComboBox();
            this.lblFundCat = new System.Windows.Forms.Label();
            this.lblSipAllowed = new System.Windows.Forms.Label();
            this.btnGo = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.lblErrMsg = new System.Windows.Forms.Label();
            this.cboExch = new System.Windows.Forms.ComboBox();
            this.lblExch = new System.Windows.Forms.Label();
            this.cboSource = new System.Windows.Forms.ComboBox();
            this.lblSource = new System.Windows.Forms.Label();
            this.btnPurchase = new System.Windows.Forms.Button();
            this.btnRedeem = new System.Windows.Forms.Button();
            this.btnSIP = new System.Windows.Forms.Button();
            this.btnSWP = new System.Windows.Forms.Button();
            this.lblErr2 = new System.Windows.Forms.Label();
            this.btnAddToWatchList = new System.Windows.Forms.Button();
            this.btnSchDetails = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.fpSpread1)).BeginInit();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fpSprSearch)).BeginInit();
            this.gpSearch.SuspendLayout();
            this.gbInput.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.txtIsin);
            this.groupBox1.Controls.Add(this.lblIsin);
            this.groupBox1.Controls.Add(this.txtSchemeId);
            this.groupBox1.Controls.Add(this.lblSchemeId);
            this.groupBox1.Controls.Add(this.txtSchemeName);
            this.groupBox1.Controls.Add(this.lblSchemeName);
            this.groupBox1.Controls.Add(this.lblTitle);
            this.groupBox1.Controls.Add(this.fpSpread1);
            this.groupBox1.Location = new System.Drawing.Point(5, 64);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(974, 261);
            this.groupBox1.TabIndex = 16;
            this.groupBox1.TabStop = false;
            // 
            // txtIsin
            // 
            this.txtIsin.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtIsin.Location = new System.Drawing.Point(794, 27);
            this.txtIsin.Name = "txtIsin";
            this.txtIsin.Size = new System.Drawing.Size(171, 21);
            this.txtIsin.TabIndex = 15;
            this.txtIsin.TextChanged += new System.EventHandler(this.txtIsin_TextChanged);
            this.txtIsin.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtIsin_KeyUp);
            // 
            // lblIsin
            // 
            this.lblIsin.AutoSize = true;
            this.lblIsin.Location = new System.Drawing.Point(750, 31);
            this.lblIsin.Name = "lblIsin";
            this.lblIsin.Size = new System.Drawing.Size(38, 13);
            this.lblIsin.TabIndex = 25;
            this.lblIsin.Text = "ISIN:";
            // 
            // txtSchemeId
            // 
            this.txtSchemeId.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtSchemeId.Location = new System.Drawing.Point(573, 27);
            this.txtSchemeId.Name = "txtSchemeId";
            this.txtSchemeId.Size = new System.Drawing.Size(171, 21);
            this.txtSchemeId.TabIndex = 14;
            this.txtSchemeId.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtSchemeId_KeyUp);
            // 
            // lblSchemeId
            // 
            this.lblSchemeId.AutoSize = true;
            this.lblSchemeId.Location = new System.Drawing.Point(493, 31);
            this.lblSchemeId.Name = "lblSchemeId";
            this.lblSchemeId.Size = new System.Drawing.Size(74, 13);
            this.lblSchemeId.TabIndex = 23;
            this.lblSchemeId.Text = "Scheme Id:";
            // 
            // txtSchemeName
            // 
            this.txtSchemeName.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtSchemeName.Location = new System.Drawing.Point(112, 27);
            this.txtSchemeName.Name = "txtSchemeName";
            this.txtSchemeName.Size = new System.Drawing.Size(375, 21);
            this.txtSchemeName.TabIndex = 13;
            this.txtSchemeName.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtSchemeName_KeyDown);
            this.txtSchemeName.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtSchemeName_KeyUp);
            // 
            // lblSchemeName
            // 
            this.lblSchemeName.AutoSize = true;
            this.lblSchemeName.Location = new System.Drawing.Point(7, 31);
            this.lblSchemeName.Name = "lblSchemeName";
            this.lblSchemeName.Size = new System.Drawing.Size(99, 13);
            this.lblSchemeName.TabIndex = 21;
            this.lblSchemeName.Text = "Scheme Name: ";
            // 
            // lblTitle
            // 
            this.lblTitle.AutoSize = true;
            this.lblTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTitle.Location = new System.Drawing.Point(7, 12);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(41, 13);
            this.lblTitle.TabIndex = 20;
            this.lblTitle.Text = "label1";
            // 
            // fpSpread1
            // 
            this.fpSpread1.AccessibleDescription = "fpSpread1, Sheet1, Row 0, Column 0";
            this.fpSpread1.BackColor = System.Drawing.Color.White;
            this.fpSpread1.FocusRenderer = enhancedFocusIndicatorRenderer1;
            this.fpSpread1.HorizontalScrollBar.Buttons = new FarPoint.Win.Spread.FpScrollBarButtonCollection("BackwardLineButton,ThumbTrack,ForwardLineButton");
            this.fpSpread1.HorizontalScrollBar.Name = "";
            this.fpSpread1.HorizontalScrollBar.Renderer = enhancedScrollBarRenderer1;
            this.fpSpread1.Location = new System.Drawing.Point(5, 51);
            this.fpSpread1.Name = "fpSpread1";
            namedStyle27.BackColor = System.Drawing.SystemColors.Window;
            namedStyle27.CellType = generalCellType19;
            namedStyle27.ForeColor = System.Drawing.SystemColors.WindowText;
            namedStyle27.Renderer = generalCellType19;
            namedStyle28.BackColor = System.Drawing.Color.Empty;
            namedStyle28.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            namedStyle28.ForeColor = System.Drawing.SystemColors.ControlText;
            namedStyle28.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            namedStyle28.Locked = false;
            enhancedColumnHeaderRenderer7.ActiveBackgroundColor = System.Drawing.Color.White;
            enhancedColumnHeaderRenderer7.BackColor2 = System.Drawing.Color.Empty;
            enhancedColumnHeaderRenderer7.DarkColor = System.Drawing.Color.Empty;
            enhancedColumnHeaderRenderer7.HorizontalAlignment = FarPoint.Win.HorizontalAlignment.Left;
            enhancedColumnHeaderRenderer7.LightColor = System.Drawing.Color.Empty;
            enhancedColumnHeaderRenderer7.Name = null;
            enhancedColumnHeaderRenderer7.NormalGridLineColor = System.Drawing.Color.White;
            enhancedColumnHeaderRenderer7.TextRotationAngle = 0D;
            enhancedColumnHeaderRenderer7.VerticalAlignment = FarPoint.Win.VerticalAlignment.Top;
            namedStyle28.Renderer = enhancedColumnHeaderRenderer7;
            namedStyle28.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            namedStyle34.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(228)))), ((int)(((byte)(236)))), ((int)(((byte)(247)))));
            namedStyle34.ForeColor = System.Drawing.SystemColors.ControlText;
            namedStyle34.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            enhancedRowHeaderRenderer4.BackColor2 = System.Drawing.Color.Empty;
            enhancedRowHeaderRenderer4.DarkColor = System.Drawing.Color.Empty;
            enhancedRowHeaderRenderer4.HorizontalAlignment = FarPoint.Win.HorizontalAlignment.Left;
            enhancedRowHeaderRenderer4.LightColor = System.Drawing.Color.Empty;
            enhancedRowHeaderRenderer4.Name = null;
            enhancedRowHeaderRenderer4.TextRotationAngle = 0D;
            enhancedRowHeaderRenderer4.VerticalAlignment = FarPoint.Win.VerticalAlignment.Top;
            namedStyle34.Renderer = enhancedRowHeaderRenderer4;
            namedStyle34.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            namedStyle35.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(169)))), ((int)(((byte)(196)))), ((int)(((byte)(233)))));
            namedStyle35.ForeColor = System.Drawing.SystemColors.ControlText;
            namedStyle35.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            namedStyle35.Renderer = enhancedCornerRenderer4;
            namedStyle35.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            namedStyle36.BackColor = System.Drawing.Color.White;
            namedStyle36.CellType = generalCellType20;
            namedStyle36.ForeColor = System.Drawing.SystemColors.WindowText;
            namedStyle36.Locked = false;
            namedStyle36.Renderer = generalCellType20;
            this.fpSpread1.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.fpSpread1.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] {
            this.fpSprSearch});
            this.fpSpread1.Size = new System.Drawing.Size(967, 204);
            namedStyle43.BackColor = System.Drawing.Color.Empty;
            namedStyle43.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            namedStyle43.ForeColor = System.Drawing.SystemColors.ControlText;
            namedStyle43.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            namedStyle43.Locked = false;
            enhancedColumnHeaderRenderer8.ActiveBackgroundColor = System.Drawing.Color.White;
            enhancedColumnHeaderRenderer8.BackColor2 = System.Drawing.Color.Empty;
            enhancedColumnHeaderRenderer8.DarkColor = System.Drawing.Color.Empty;
            enhancedColumnHeaderRenderer8.HorizontalAlignment = FarPoint.Win.HorizontalAlignment.Left;
            enhancedColumnHeaderRenderer8.LightColor = System.Drawing.Color.Empty;
            enhancedColumnHeaderRenderer8.Name = null;
            enhancedColumnHeaderRenderer8.NormalGridLineColor = System.Drawing.Color.White;
            enhancedColumnHeaderRenderer8.TextRotationAngle = 0D;
            enhancedColumnHeaderRenderer8.VerticalAlignment = FarPoint.Win.VerticalAlignment.Top;
            namedStyle43.Renderer = enhancedColumnHeaderRenderer8;
            namedStyle43.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            spreadSkin4.ColumnHeaderDefaultStyle = namedStyle43;
            namedStyle47.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(169)))), ((int)(((byte)(196)))), ((int)(((byte)(233)))));
            namedStyle47.ForeColor = System.Drawing.SystemColors.ControlText;
            namedStyle47.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            namedStyle47.Renderer = enhancedCornerRenderer5;
            namedStyle47.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            spreadSkin4.CornerDefaultStyle = namedStyle47;
            namedStyle48.BackColor = System.Drawing.Color.White;
            namedStyle48.CellType = generalCellType21;
            namedStyle48.ForeColor = System.Drawing.SystemColors.WindowText;
            namedStyle48.Locked = false;
            namedStyle48.Renderer = generalCellType21;
            spreadSkin4.DefaultStyle = namedStyle48;
            spreadSkin4.FocusRenderer = enhancedFocusIndicatorRenderer1;
            spreadSkin4.Name = "CustomSkin2";
            namedStyle49.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(228)))), ((int)(((byte)(236)))), ((int)(((byte)(247)))));
            namedStyle49.ForeColor = System.Drawing.SystemColors.ControlText;
            namedStyle49.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            enhancedRowHeaderRenderer5.BackColor2 = System.Drawing.Color.Empty;
            enhancedRowHeaderRenderer5.DarkColor = System.Drawing.Color.Empty;
            enhancedRowHeaderRenderer5.HorizontalAlignment = FarPoint.Win.HorizontalAlignment.Left;
            enhancedRowHeaderRenderer5.LightColor = System.Drawing.Color.Empty;
            enhancedRowHeaderRenderer5.Name = null;
            enhancedRowHeaderRenderer5.TextRotationAngle = 0D;
            enhancedRowHeaderRenderer5.VerticalAlignment = FarPoint.Win.VerticalAlignment.Top;
            namedStyle49.Renderer = enhancedRowHeaderRenderer5;
            namedStyle49.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            spreadSkin4.RowHeaderDefaultStyle = namedStyle49;
            spreadSkin4.ScrollBarRenderer = enhancedScrollBarRenderer2;
            spreadSkin4.SelectionRenderer = new FarPoint.Win.Spread.DefaultSelectionRenderer();
            this.fpSpread1.Skin = spreadSkin4;
            this.fpSpread1.NamedStyles.AddRange(new FarPoint.Win.Spread.NamedStyle[] {
            namedStyle27,
            namedStyle28,
            namedStyle34,
            namedStyle35,
            namedStyle36});
            this.fpSpread1.TabIndex = 15;
            this.fpSpread1.CellClick += new FarPoint.Win.Spread.CellClickEventHandler(this.fpSpread1_CellClick);
            this.fpSpread1.ComboSelChange += new FarPoint.Win.Spread.EditorNotifyEventHandler(this.fpSpread1_ComboSelChange);
            // 
            // fpSprSearch
            // 
            this.fpSprSearch.Reset();
            this.fpSprSearch.SheetName = "Sheet1";
            // Formulas and custom names must be loaded with R1C1 reference style
            this.fpSprSearch.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.R1C1;
            this.fpSprSearch.ColumnCount = 18;
            this.fpSprSearch.RowCount = 20;
            this.fpSprSearch.ActiveSkin = new FarPoint.Win.Spread.SheetSkin("CustomSkin2", System.Drawing.Color.White, System.Drawing.Color.White, System.Drawing.Color.Empty, System.Drawing.Color.LightGray, FarPoint.Win.Spread.GridLines.Both, System.Drawing.Color.FromArgb(((int)(((byte)(19)))), ((int)(((byte)(32)))), ((int)(((byte)(123))))), System.Drawing.Color.Empty, System.Drawing.Color.White, System.Drawing.Color.Empty, System.Drawing.Color.FromArgb(((int)(((byte)(19)))), ((int)(((byte)(32)))), ((int)(((byte)(123))))), System.Drawing.Color.Empty, System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224))))), System.Drawing.Color.Empty, false, false, false, false, false, true, false, false, "HeaderDefault", "", "HeaderDefault", "DataAreaDefault", "HeaderDefault");
            this.fpSprSearch.Cells.Get(0, 0).BackColor = System.Drawing.SystemColors.Control;
            this.fpSprSearch.Cells.Get(0, 0).Font = new System.Drawing.Font("Verdana", 8.25F);
            this.fpSprSearch.Cells.Get(0, 0).ForeColor = System.Drawing.SystemColors.ControlText;
            this.fpSprSearch.Cells.Get(0, 0).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Left;
            this.fpSprSearch.Cells.Get(0, 1).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Left;
            this.fpSprSearch.ColumnFooter.Columns.Default.VisualStyles = FarPoint.Win.VisualStyles.Off;
            this.fpSprSearch.ColumnFooter.DefaultStyle.BackColor = System.Drawing.Color.Empty;
            this.fpSprSearch.ColumnFooter.DefaultStyle.ForeColor = System.Drawing.Color.Empty;
            this.fpSprSearch.ColumnFooter.DefaultStyle.Locked = false;
            this.fpSprSearch.ColumnFooter.DefaultStyle.VisualStyles = FarPoint.Win.VisualStyles.Off;
            this.fpSprSearch.ColumnFooter.Rows.Default.VisualStyles = FarPoint.Win.VisualStyles.Off;
            this.fpSprSearch.ColumnFooterSheetCornerStyle.BackColor = System.Drawing.Color.Empty;
            this.fpSprSearch.ColumnFooterSheetCornerStyle.ForeColor = System.Drawing.Color.Empty;
            this.fpSprSearch.ColumnFooterSheetCornerStyle.Locked = false;
            this.fpSprSearch.ColumnFooterSheetCornerStyle.Parent = "HeaderDefault";
            this.fpSprSearch.ColumnFooterSheetCornerStyle.VisualStyles = FarPoint.Win.VisualStyles.Off;
            this.fpSprSearch.ColumnHeader.AutoText = FarPoint.Win.Spread.HeaderAutoText.Blank;
            this.fpSprSearch.ColumnHeader.Columns.Default.VisualStyles = FarPoint.Win.VisualStyles.Auto;
            this.fpSprSearch.ColumnHeader.DefaultStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(19)))), ((int)(((byte)(32)))), ((int)(((byte)(123)))));
            this.fpSprSearch.ColumnHeader.DefaultStyle.ForeColor = System.Drawing.Color.White;
            this.fpSprSearch.ColumnHeader.DefaultStyle.Locked = false;
            this.fpSprSearch.ColumnHeader.DefaultStyle.Parent = "HeaderDefault";
            this.fpSprSearch.ColumnHeader.DefaultStyle.VisualStyles = FarPoint.Win.VisualStyles.Auto;
            this.fpSprSearch.ColumnHeader.Rows.Default.VisualStyles = FarPoint.Win.VisualStyles.Auto;
            this.fpSprSearch.Columns.Get(0).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Left;
            this.fpSprSearch.Columns.Get(1).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Left;
            this.fpSprSearch.DefaultStyle.BackColor = System.Drawing.Color.White;
            this.fpSprSearch.DefaultStyle.ForeColor = System.Drawing.Color.Empty;
            this.fpSprSearch.DefaultStyle.Locked = false;
            this.fpSprSearch.DefaultStyle.Parent = "DataAreaDefault";
            this.fpSprSearch.FilterBar.DefaultStyle.BackColor = System.Drawing.Color.Empty;
            this.fpSprSearch.FilterBar.DefaultStyle.ForeColor = System.Drawing.Color.Empty;
            this.fpSprSearch.FilterBar.DefaultStyle.Locked = false;
            this.fpSprSearch.FilterBar.DefaultStyle.Parent = "FilterBarDefaultEnhanced";
            this.fpSprSearch.FilterBar.DefaultStyle.VisualStyles = FarPoint.Win.VisualStyles.Off;
            this.fpSprSearch.FilterBarHeaderStyle.BackColor = System.Drawing.Color.Empty;
            this.fpSprSearch.FilterBarHeaderStyle.ForeColor = System.Drawing.Color.Empty;
            this.fpSprSearch.FilterBarHeaderStyle.Locked = false;
            this.fpSprSearch.FilterBarHeaderStyle.Parent = "RowHeaderDefaultEnhanced";
            this.fpSprSearch.FilterBarHeaderStyle.VisualStyles = FarPoint.Win.VisualStyles.Off;
            this.fpSprSearch.GrayAreaBackColor = System.Drawing.Color.White;
            noPrinterPrintInfo2.Bounds = new System.Drawing.Rectangle(0, 0, 1, 1);
            noPrinterPrintInfo2.HardMarginX = 0F;
            noPrinterPrintInfo2.HardMarginY = 0F;
            noPrinterPrintInfo2.SupportColor = true;
            this.fpSprSearch.PrintInfo.NoPrinterSetting = noPrinterPrintInfo2;
            this.fpSprSearch.PrintInfo.PdfQualityMode = System.Drawing.Drawing2D.QualityMode.Default;
            this.fpSprSearch.PrintInfo.PdfSecurity = null;
            this.fpSprSearch.PrintInfo.ShowColumnHeader = FarPoint.Win.Spread.PrintHeader.Show;
            this.fpSprSearch.PrintInfo.ShowRowHeader = FarPoint.Win.Spread.PrintHeader.Show;
            this.fpSprSearch.Protect = true;
            this.fpSprSearch.RowHeader.Columns.Default.Resizable = false;
            this.fpSprSearch.RowHeader.Columns.Default.VisualStyles = FarPoint.Win.VisualStyles.Auto;
            this.fpSprSearch.RowHeader.DefaultStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(19)))), ((int)(((byte)(32)))), ((int)(((byte)(123)))));
            this.fpSprSearch.RowHeader.DefaultStyle.ForeColor = System.Drawing.Color.White;
            this.fpSprSearch.RowHeader.DefaultStyle.Locked = false;
            this.fpSprSearch.RowHeader.DefaultStyle.Parent = "HeaderDefault";
            this.fpSprSearch.RowHeader.DefaultStyle.VisualStyles = FarPoint.Win.VisualStyles.Auto;
            this.fpSprSearch.RowHeader.Rows.Default.VisualStyles = FarPoint.Win.VisualStyles.Auto;
            this.fpSprSearch.RowHeader.Visible = false;
            this.fpSprSearch.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(19)))), ((int)(((byte)(32)))), ((int)(((byte)(123)))));
            this.fpSprSearch.SheetCornerStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(19)))), ((int)(((byte)(32)))), ((int)(((byte)(123)))));
            this.fpSprSearch.SheetCornerStyle.ForeColor = System.Drawing.Color.White;
            this.fpSprSearch.SheetCornerStyle.Locked = false;
            this.fpSprSearch.SheetCornerStyle.Parent = "HeaderDefault";
            this.fpSprSearch.SheetCornerStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSprSearch.SheetCornerStyle.VisualStyles = FarPoint.Win.VisualStyles.Auto;
            this.fpSprSearch.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.A1;
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(892, 327);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 22);
            this.btnCancel.TabIndex = 23;
            this.btnCancel.Text = "&Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // gpSearch
            // 
            this.gpSearch.Controls.Add(this.chkSwp);
            this.gpSearch.Controls.Add(this.chkSip);
            this.gpSearch.Controls.Add(this.cboSipAllowed);
            this.gpSearch.Controls.Add(this.gbInput);
            this.gpSearch.Controls.Add(this.lblSipAllowed);
            this.gpSearch.Controls.Add(this.btnGo);
            this.gpSearch.Controls.Add(this.btnClose);
            this.gpSearch.Controls.Add(this.lblErrMsg);
            this.gpSearch.Controls.Add(this.cboExch);
            this.gpSearch.Controls.Add(this.lblExch);
            this.gpSearch.Controls.Add(this.cboSource);
            this.gpSearch.Controls.Add(this.lblSource);
            this.gpSearch.Location = new System.Drawing.Point(5, -2);
            this.gpSearch.Name = "gpSearch";
            this.gpSearch.Size = new System.Drawing.Size(973, 70);
            this.gpSearch.TabIndex = 0;
            this.gpSearch.TabStop = false;
            // 
            // chkSwp
            // 
            this.chkSwp.AutoSize = true;
            this.chkSwp.BackColorDisabled = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(250)))), ((int)(((byte)(226)))));
            this.chkSwp.ForeColorDisabled = System.Drawing.SystemColors.ControlText;
            this.chkSwp.Location = new System.Drawing.Point(716, 45);
            this.chkSwp.Name = "chkSwp";
            this.chkSwp.Size = new System.Drawing.Size(52, 17);
            this.chkSwp.TabIndex = 27;
            this.chkSwp.Text = "SWP";
            this.chkSwp.UseVisualStyleBackColor = true;
            // 
            // chkSip
            // 
            this.chkSip.AutoSize = true;
            this.chkSip.BackColorDisabled = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(250)))), ((int)(((byte)(226)))));
            this.chkSip.ForeColorDisabled = System.Drawing.SystemColors.ControlText;
            this.chkSip.Location = new System.Drawing.Point(665, 45);
            this.chkSip.Name = "chkSip";
            this.chkSip.Size = new System.Drawing.Size(46, 17);
            this.chkSip.TabIndex = 26;
            this.chkSip.Text = "SIP";
            this.chkSip.UseVisualStyleBackColor = true;
            // 
            // cboSipAllowed
            // 
            this.cboSipAllowed.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboSipAllowed.FormattingEnabled = true;
            this.cboSipAllowed.Location = new System.Drawing.Point(694, 42);
            this.cboSipAllowed.Name = "cboSipAllowed";
            this.cboSipAllowed.Size = new System.Drawing.Size(64, 21);
            this.cboSipAllowed.TabIndex = 10;
            this.cboSipAllowed.SelectedIndexChanged += new System.EventHandler(this.cboSipAllowed_SelectedIndexChanged);
            // 
            // gbInput
            // 
            this.gbInput.Controls.Add(this.cboSubCat);
            this.gbInput.Controls.Add(this.cboAMCName);
            this.gbInput.Controls.Add(this.lblSubCat);
            this.gbInput.Controls.Add(this.lblAMC);
            this.gbInput.Controls.Add(this.cboFundCat);
            this.gbInput.Controls.Add(this.lblFundCat);
            this.gbInput.Location = new System.Drawing.Point(274, 7);
            this.gbInput.Name = "gbInput";
            this.gbInput.Size = new System.Drawing.Size(693, 33);
            this.gbInput.TabIndex = 4;
            this.gbInput.TabStop = false;
            // 
            // cboSubCat
            // 
            this.cboSubCat.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboSubCat.FormattingEnabled = true;
            this.cboSubCat.Location = new System.Drawing.Point(579, 8);
            this.cboSubCat.Name = "cboSubCat";
            this.cboSubCat.Size = new System.Drawing.Size(112, 21);
            this.cboSubCat.TabIndex = 9;
            // 
            // cboAMCName
            // 
            this.cboAMCName.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboAMCName.FormattingEnabled = true;
            this.cboAMCName.Location = new System.Drawing.Point(38, 9);
            this.cboAMCName.Name = "cboAMCName";
            this.cboAMCName.Size = new System.Drawing.Size(228, 21);
            this.cboAMCName.TabIndex = 6;
            this.cboAMCName.SelectedIndexChanged += new System.EventHandler(this.cboAMCName_SelectedIndexChanged);
            // 
            // lblSubCat
            // 
            this.lblSubCat.AutoSize = true;
            this.lblSubCat.Location = new System.Drawing.Point(491, 12);
            this.lblSubCat.Name = "lblSubCat";
            this.lblSubCat.Size = new System.Drawing.Size(86, 13);
            this.lblSubCat.TabIndex = 9;
            this.lblSubCat.Text = "Sub Category";
            this.lblSubCat.Click += new System.EventHandler(this.lblSubCat_Click);
            // 
            // lblAMC
            // 
            this.lblAMC.AutoSize = true;
            this.lblAMC.Location = new System.Drawing.Point(2, 12);
            this.lblAMC.Name = "lblAMC";
            this.lblAMC.Size = new System.Drawing.Size(33, 13);
            this.lblAMC.TabIndex = 5;
            this.lblAMC.Text = "AMC";
            // 
            // cboFundCat
            // 
            this.cboFundCat.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboFundCat.FormattingEnabled = true;
            this.cboFundCat.Location = new System.Drawing.Point(362, 9);
            this.cboFundCat.Name = "cboFundCat";
            this.cboFundCat.Size = new System.Drawing.Size(122, 21);
            this.cboFundCat.TabIndex = 8;
            this.cboFundCat.SelectedIndexChanged += new System.EventHandler(this.cboFundCat_SelectedIndexChanged);
            // 
            // lblFundCat
            // 
            this.lblFundCat.AutoSize = true;
            this.lblFundCat.Location = new System.Drawing.Point(268, 12);
            this.lblFundCat.Name = "lblFundCat";
            this.lblFundCat.Size = new System.Drawing.Size(91, 13);
            this.lblFundCat.TabIndex = 7;
            this.lblFundCat.Text = "Fund Category";
            // 
            // lblSipAllowed
            // 
            this.lblSipAllowed.AutoSize = true;
            this.lblSipAllowed.Location = new System.Drawing.Point(584, 47);
            this.lblSipAllowed.Name = "lblSipAllowed";
            this.lblSipAllowed.Size = new System.Drawing.Size(75, 13);
            this.lblSipAllowed.TabIndex = 25;
            this.lblSipAllowed.Text = "SIP Allowed";
            // 
            // btnGo
            // 
            this.btnGo.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnGo.Location = new System.Drawing.Point(766, 42);
            this.btnGo.Name = "btnGo";
            this.btnGo.Size = new System.Drawing.Size(91, 22);
            this.btnGo.TabIndex = 11;
            this.btnGo.Text = "Go";
            this.btnGo.UseVisualStyleBackColor = true;
            this.btnGo.Click += new System.EventHandler(this.btnGo_Click);
            // 
            // btnClose
            // 
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.Location = new System.Drawing.Point(874, 42);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(91, 22);
            this.btnClose.TabIndex = 12;
            this.btnClose.Text = "Close";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // lblErrMsg
            // 
            this.lblErrMsg.AutoSize = true;
            this.lblErrMsg.ForeColor = System.Drawing.Color.Red;
            this.lblErrMsg.Location = new System.Drawing.Point(7, 46);
            this.lblErrMsg.Name = "lblErrMsg";
            this.lblErrMsg.Size = new System.Drawing.Size(41, 13);
            this.lblErrMsg.TabIndex = 19;
            this.lblErrMsg.Text = "label1";
            // 
            // cboExch
            // 
            this.cboExch.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboExch.FormattingEnabled = true;
            this.cboExch.Location = new System.Drawing.Point(211, 16);
            this.cboExch.Name = "cboExch";
            this.cboExch.Size = new System.Drawing.Size(59, 21);
            this.cboExch.TabIndex = 3;
            this.cboExch.SelectedIndexChanged += new System.EventHandler(this.cboExch_SelectedIndexChanged);
            // 
            // lblExch
            // 
            this.lblExch.AutoSize = true;
            this.lblExch.Location = new System.Drawing.Point(172, 20);
            this.lblExch.Name = "lblExch";
            this.lblExch.Size = new System.Drawing.Size(34, 13);
            this.lblExch.TabIndex = 2;
            this.lblExch.Text = "Exch";
            // 
            // cboSource
            // 
            this.cboSource.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboSource.FormattingEnabled = true;
            this.cboSource.Location = new System.Drawing.Point(58, 16);
            this.cboSource.Name = "cboSource";
            this.cboSource.Size = new System.Drawing.Size(112, 21);
            this.cboSource.TabIndex = 1;
            this.cboSource.SelectedIndexChanged += new System.EventHandler(this.cboSource_SelectedIndexChanged);
            // 
            // lblSource
            // 
            this.lblSource.AutoSize = true;
            this.lblSource.Location = new System.Drawing.Point(4, 20);
            this.lblSource.Name = "lblSource";
            this.lblSource.Size = new System.Drawing.Size(47, 13);
            this.lblSource.TabIndex = 0;
            this.lblSource.Text = "Source";
            // 
            // btnPurchase
            // 
            this.btnPurchase.Location = new System.Drawing.Point(524, 327);
            this.btnPurchase.Name = "btnPurchase";
            this.btnPurchase.Size = new System.Drawing.Size(94, 22);
            this.btnPurchase.TabIndex = 19;
            this.btnPurchase.Text = "&Purchase";
            this.btnPurchase.UseVisualStyleBackColor = true;
            this.btnPurchase.Click += new System.EventHandler(this.btnPurchase_Click);
            // 
            // btnRedeem
            // 
            this.btnRedeem.Location = new System.Drawing.Point(629, 327);
            this.btnRedeem.Name = "btnRedeem";
            this.btnRedeem.Size = new System.Drawing.Size(94, 22);
            this.btnRedeem.TabIndex = 20;
            this.btnRedeem.Text = "&Redeem";
            this.btnRedeem.UseVisualStyleBackColor = true;
            this.btnRedeem.Click += new System.EventHandler(this.btnRedeem_Click);
            // 
            // btnSIP
            // 
            this.btnSIP.Location = new System.Drawing.Point(734, 327);
            this.btnSIP.Name = "btnSIP";
            this.btnSIP.Size = new System.Drawing.Size(69, 22);
            this.btnSIP.TabIndex = 21;
            this.btnSIP.Text = "S&IP";
            this.btnSIP.UseVisualStyleBackColor = true;
            this.btnSIP.Click += new System.EventHandler(this.btnSIP_Click);
            // 
            // btnSWP
            // 
            this.btnSWP.Location = new System.Drawing.Point(814, 327);
            this.btnSWP.Name = "btnSWP";
            this.btnSWP.Size = new System.Drawing.Size(67, 22);
            this.btnSWP.TabIndex = 22;
            this.btnSWP.Text = "S&WP";
            this.btnSWP.UseVisualStyleBackColor = true;
            this.btnSWP.Click += new System.EventHandler(this.btnSWP_Click);
            // 
            // lblErr2
            // 
            this.lblErr2.AutoSize = true;
            this.lblErr2.ForeColor = System.Drawing.Color.Red;
            this.lblErr2.Location = new System.Drawing.Point(10, 331);
            this.lblErr2.Name = "lblErr2";
            this.lblErr2.Size = new System.Drawing.Size(41, 13);
            this.lblErr2.TabIndex = 20;
            this.lblErr2.Text = "label1";
            // 
            // btnAddToWatchList
            // 
            this.btnAddToWatchList.Location = new System.Drawing.Point(400, 327);
            this.btnAddToWatchList.Name = "btnAddToWatchList";
            this.btnAddToWatchList.Size = new System.Drawing.Size(113, 22);
            this.btnAddToWatchList.TabIndex = 18;
            this.btnAddToWatchList.Text = "&Add To WatchList";
            this.btnAddToWatchList.UseVisualStyleBackColor = true;
            this.btnAddToWatchList.Click += new System.EventHandler(this.btnAddToWatchList_Click);
            // 
            // btnSchDetails
            // 
            this.btnSchDetails.Location = new System.Drawing.Point(253, 327);
            this.btnSchDetails.Name = "btnSchDetails";
            this.btnSchDetails.Size = new System.Drawing.Size(136, 22);
            this.btnSchDetails.TabIndex = 17;
            this.btnSchDetails.Text = "View &Scheme Details";
            this.btnSchDetails.UseVisualStyleBackColor = true;
            this.btnSchDetails.Click += new System.EventHandler(this.btnSchDetails_Click);
            // 
            // frmMFSchemeList
            // 
            this.AcceptButton = this.btnGo;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.AliceBlue;
            this.CancelButton = this.btnClose;
            this.ClientSize = new System.Drawing.Size(979, 366);
            this.ControlBox = false;
            this.Controls.Add(this.btnSchDetails);
            this.Controls.Add(this.btnAddToWatchList);
            this.Controls.Add(this.lblErr2);
            this.Controls.Add(this.btnSWP);
            this.Controls.Add(this.btnSIP);
            this.Controls.Add(this.btnRedeem);
            this.Controls.Add(this.btnPurchase);
            this.Controls.Add(this.gpSearch);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.groupBox1);
            this.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.ForeColor = System.Drawing.SystemColors.ControlText;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmMFSchemeList";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "Scheme List";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmMFSchemeList_FormClosed);
            this.Load += new System.EventHandler(this.frmMFSchemeList_Load);
            ((System.ComponentModel.ISupportInitialize)(this.fpSpread1)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fpSprSearch)).EndInit();
            this.gpSearch.ResumeLayout(false);
            this.gpSearch.PerformLayout();
            this.gbInput.ResumeLayout(false);
            this.gbInput.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

    }
}
