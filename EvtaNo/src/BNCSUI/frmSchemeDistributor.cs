/*
 * Shows the details of one mutual fund scheme in a fixed tool window that has no control box. A
 * caller fills the public properties, sets IsLoadedFromNFO and shows the form. The Load handler
 * then copies the values once into one of the two panels built by InitializeComponent, sizes the
 * window to that panel and, for the full panel, reads exchange cut-off times through a database
 * query. Load also records the form in the shared clsVariables.dictMFForms dictionary and
 * mfFormStack stack. The close buttons clear clsVariables.isSchemeDistLoaded, pass the form to the
 * MDI parent's ReleaseMyForm and close it. FormClosed clears the flag again and hands focus to
 * another MF form.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using RaldeVia.MiraVex;

namespace EvtaNo.BNCSUI
{
    /// <summary>
    /// Read-only detail window for one mutual fund scheme. The caller sets the properties and then
    /// shows the form; Load copies them into labels once.
    /// </summary>
    public class frmSchemeDistributor : Form
    {
        /// <summary>
        /// Must be set before the form loads. Load reads it once to choose between the short NFO
        /// panel and the full panel; changing it later has no effect.
        /// </summary>
        public bool IsLoadedFromNFO
        {
            get { return isLoadedFromNFO; }
            set { isLoadedFromNFO = value; }
        }
        /// <summary>
        /// Defaults to false, so a caller that never sets IsLoadedFromNFO gets the full layout,
        /// which also runs the database query.
        /// </summary>
        private bool isLoadedFromNFO;

        /// <summary>
        /// All the scheme properties below are plain storage. Values set after Load are not shown,
        /// because the labels are filled only once.
        /// </summary>
        public string SCHEME_ID
        {
            // Load uses it in the window title and in lblSchemeIdValue, which the designer hides.
            // In the full layout it is also the only value placed in the cut-off query.
            get { return _SCHEME_ID; }
            set { _SCHEME_ID = value; }
        }

        /// <summary>
        /// Compared with the exact strings "NSE" and "BSE" using case-sensitive ordinal equality,
        /// so "nse" or a padded value matches neither. It also appears in the window title.
        /// </summary>
        public string EXCHANGE_ID
        {
            get { return _EXCHANGE_ID; }
            set { _EXCHANGE_ID = value; }
        }

        /// <summary>
        /// Both layouts show it upper-cased with the current culture's casing rules.
        /// </summary>
        public string AMC_NAME
        {
            get { return _AMC_NAME; }
            set { _AMC_NAME = value; }
        }

        /// <summary>
        /// In the full layout ELSS_FLAG follows it only when clsVariables.gbDistributionAllowed is
        /// true. The NFO layout shows it alone in txtSchemeName.
        /// </summary>
        public string SCHEME_NAME
        {
            get { return _SCHEME_NAME; }
            set { _SCHEME_NAME = value; }
        }

        public string SCHEME_CODE
        {
            get { return _SCHEME_CODE; }
            set { _SCHEME_CODE = value; }
        }

        /// <summary>
        /// Both layouts wrap it in parentheses, so a null value shows "()".
        /// </summary>
        public string ISIN_CODE
        {
            get { return _ISIN_CODE; }
            set { _ISIN_CODE = value; }
        }

        /// <summary>
        /// Shown only by the full layout, without any formatting.
        /// </summary>
        public string SCHEME_TYPE
        {
            get { return _SCHEME_TYPE; }
            set { _SCHEME_TYPE = value; }
        }

        /// <summary>
        /// Both layouts use the "0.00" format, which has no group separators: 5000 shows "5000.00".
        /// </summary>
        public double MIN_PUCHASE_AMT
        {
            get { return _MIN_PUCHASE_AMT; }
            set { _MIN_PUCHASE_AMT = value; }
        }

        /// <summary>
        /// The NFO layout gives it its own row in "0.00" format, so 1000 shows "1000.00". The full
        /// layout shows it in parentheses after the minimum purchase amount.
        /// </summary>
        public double PURCH_MULTIPLE
        {
            get { return _PURCH_MULTIPLE; }
            set { _PURCH_MULTIPLE = value; }
        }

        /// <summary>
        /// Only the full layout shows it, paired with MIN_ADD_PURCHASE_MUL in parentheses.
        /// </summary>
        public double MIN_ADD_PURCH_AMT
        {
            get { return _MIN_ADD_PURCH_AMT; }
            set { _MIN_ADD_PURCH_AMT = value; }
        }

        /// <summary>
        /// Only the full layout shows it, with four decimals.
        /// </summary>
        public double MIN_REDEMP_QTY
        {
            get { return _MIN_REDEMP_QTY; }
            set { _MIN_REDEMP_QTY = value; }
        }

        public double REDEMP_MULTIPLE
        {
            get { return _REDEMP_MULTIPLE; }
            set { _REDEMP_MULTIPLE = value; }
        }

        /// <summary>
        /// Written to lblRedemAmt, which the designer hides together with its caption
        /// lblMinRedmAmt, so the value is set but never seen.
        /// </summary>
        public double MIN_REDEM_AMT
        {
            get { return _MIN_REDEM_AMT; }
            set { _MIN_REDEM_AMT = value; }
        }

        /// <summary>
        /// Shown as given, with no parsing. The full layout joins it with REDEMP_CUTOFF as
        /// "purchase/redemption".
        /// </summary>
        public string PURCH_CUTOFF
        {
            get { return _PURCH_CUTOFF; }
            set { _PURCH_CUTOFF = value; }
        }

        /// <summary>
        /// Only the full layout shows it, after a slash. When both cut-offs are null the label
        /// reads just "/".
        /// </summary>
        public string REDEMP_CUTOFF
        {
            get { return _REDEMP_CUTOFF; }
            set { _REDEMP_CUTOFF = value; }
        }

        /// <summary>
        /// Both layouts use "0.0000", which rounds: 12.3456789 shows "12.3457".
        /// </summary>
        public double LAST_AVAIL_NAV
        {
            get { return _LAST_AVAIL_NAV; }
            set { _LAST_AVAIL_NAV = value; }
        }

        /// <summary>
        /// Only the full layout shows it, in "0.00" format inside the parentheses on the
        /// additional-purchase row.
        /// </summary>
        public double MIN_ADD_PURCHASE_MUL
        {
            get { return _MIN_ADD_PURCHASE_MUL; }
            set { _MIN_ADD_PURCHASE_MUL = value; }
        }

        /// <summary>
        /// A default DateTime is shown as-is when the caller does not set it.
        /// </summary>
        public DateTime NAV_DATE
        {
            get { return _NAV_DATE; }
            set { _NAV_DATE = value; }
        }

        /// <summary>
        /// The NFO layout always shows it. The full layout writes it only in the NSE branch, which
        /// needs clsVariables.gblnNSEMF and EXCHANGE_ID "NSE".
        /// </summary>
        public string NSE_ALLOWED
        {
            get { return _NSE_ALLOWED; }
            set { _NSE_ALLOWED = value; }
        }

        /// <summary>
        /// The NFO layout always shows it. The full layout writes it only in the BSE branch, which
        /// needs clsVariables.gblnBSEMF and EXCHANGE_ID "BSE".
        /// </summary>
        public string BSE_ALLOWED
        {
            get { return _BSE_ALLOWED; }
            set { _BSE_ALLOWED = value; }
        }

        /// <summary>
        /// Written to lblDistAllowValue, which the designer hides together with its caption, so it
        /// is never visible.
        /// </summary>
        public string DIST_ALLOWED
        {
            get { return _DIST_ALLOWED; }
            set { _DIST_ALLOWED = value; }
        }

        /// <summary>
        /// Only the full layout shows it.
        /// </summary>
        public string NRI_ALLOWED
        {
            get { return _NRI_ALLOWED; }
            set { _NRI_ALLOWED = value; }
        }

        /// <summary>
        /// Both layouts show it as given.
        /// </summary>
        public string PURCHASE_ALLOWED
        {
            get { return _PURCHASE_ALLOWED; }
            set { _PURCHASE_ALLOWED = value; }
        }

        /// <summary>
        /// Only the full layout shows it.
        /// </summary>
        public string REDEM_ALLOWED
        {
            get { return _REDEM_ALLOWED; }
            set { _REDEM_ALLOWED = value; }
        }

        /// <summary>
        /// Both layouts format it the same way, with two decimals and a percent sign.
        /// </summary>
        public double EXIT_LOAD
        {
            get { return _EXIT_LOAD; }
            set { _EXIT_LOAD = value; }
        }

        /// <summary>
        /// Used only in the full layout, and only when clsVariables.gbDistributionAllowed is true.
        /// It is appended directly to SCHEME_NAME.
        /// </summary>
        public string ELSS_FLAG
        {
            get { return _ELSS_FLAG; }
            set { _ELSS_FLAG = value; }
        }

        /// <summary>
        /// Both layouts show it with two decimals.
        /// </summary>
        public double MAX_PUCHASE_AMT
        {
            get { return _MAX_PUCHASE_AMT; }
            set { _MAX_PUCHASE_AMT = value; }
        }

        /// <summary>
        /// Only the full layout shows it, with two decimals.
        /// </summary>
        public double MAX_ADD_PURCH_AMT
        {
            get { return _MAX_ADD_PURCH_AMT; }
            set { _MAX_ADD_PURCH_AMT = value; }
        }

        /// <summary>
        /// Only the full layout shows it, with four decimals, as for the minimum redemption
        /// quantity.
        /// </summary>
        public double MAX_REDEMP_QTY
        {
            get { return _MAX_REDEMP_QTY; }
            set { _MAX_REDEMP_QTY = value; }
        }

        /// <summary>
        /// Only the NFO layout shows it.
        /// </summary>
        public string FUND_CAT
        {
            get { return _FUND_CAT; }
            set { _FUND_CAT = value; }
        }

        /// <summary>
        /// In the full layout it is written only inside the NSE branch.
        /// </summary>
        public string NSE_SIP_ALLOWED
        {
            get { return _NSE_SIP_ALLOWED; }
            set { _NSE_SIP_ALLOWED = value; }
        }
        /// <summary>
        /// In the full layout it is written only inside the BSE branch.
        /// </summary>
        public string BSE_SIP_ALLOWED
        {
            get { return _BSE_SIP_ALLOWED; }
            set { _BSE_SIP_ALLOWED = value; }
        }

        /// <summary>
        /// In the full layout it is written only inside the BSE branch. The NSE branch hides this
        /// row.
        /// </summary>
        public string BSE_Switch_In_ALLOWED
        {
            get { return _BSE_Switch_In_ALLOWED; }
            set { _BSE_Switch_In_ALLOWED = value; }
        }

        /// <summary>
        /// In the full layout it is written only inside the BSE branch. The NSE branch hides this
        /// row.
        /// </summary>
        public string BSE_Switch_Out_ALLOWED
        {
            get { return _BSE_Switch_Out_ALLOWED; }
            set { _BSE_Switch_Out_ALLOWED = value; }
        }

        /// <summary>
        /// In the full layout it is written only inside the BSE branch.
        /// </summary>
        public string BSE_SWP_ALLOWED
        {
            get { return _BSE_SWP_ALLOWED; }
            set { _BSE_SWP_ALLOWED = value; }
        }
        /// <summary>
        /// In the full layout it is written only inside the NSE branch.
        /// </summary>
        public string NSE_SWP_ALLOWED
        {
            get { return _NSE_SWP_ALLOWED; }
            set { _NSE_SWP_ALLOWED = value; }
        }

        /// <summary>
        /// Backing storage for the properties above. Until the caller sets them, strings hold null,
        /// doubles hold 0 and _NAV_DATE holds DateTime.MinValue.
        /// </summary>
        string _SCHEME_ID;
        string _EXCHANGE_ID;
        string _AMC_NAME;
        string _SCHEME_NAME;
        string _SCHEME_CODE;
        string _ISIN_CODE;
        string _SCHEME_TYPE;
        double _MIN_PUCHASE_AMT;
        double _PURCH_MULTIPLE;
        double _MIN_ADD_PURCH_AMT;
        double _MIN_REDEMP_QTY;
        double _REDEMP_MULTIPLE;
        double _MIN_REDEM_AMT;
        string _PURCH_CUTOFF;
        string _REDEMP_CUTOFF;
        double _LAST_AVAIL_NAV;
        double _MIN_ADD_PURCHASE_MUL;
        DateTime _NAV_DATE;
        string _NSE_ALLOWED;
        string _BSE_ALLOWED;
        string _DIST_ALLOWED;
        string _NRI_ALLOWED;
        string _PURCHASE_ALLOWED;
        string _REDEM_ALLOWED;
        double _EXIT_LOAD;
        string _ELSS_FLAG;
        double _MAX_PUCHASE_AMT;
        double _MAX_ADD_PURCH_AMT;
        double _MAX_REDEMP_QTY;
        string _FUND_CAT;
        string _NSE_SIP_ALLOWED;
        string _BSE_SIP_ALLOWED;
        string _BSE_Switch_In_ALLOWED;
        string _BSE_Switch_Out_ALLOWED;
        string _BSE_SWP_ALLOWED;
        string _NSE_SWP_ALLOWED;

        /// <summary>
        /// WinForms reads this when it builds the window handle, so the extended style is in place
        /// from the first paint.
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                // Runs every time the handle is created; under partial trust without UnmanagedCode
                // permission this throws SecurityException and the window cannot be created.
                new System.Security.Permissions.SecurityPermission(
                    System.Security.Permissions.SecurityPermissionFlag.UnmanagedCode).Demand();
                // The base value already carries the styles set by the designer properties. Only
                // one bit is OR-ed in below, so none of those styles are lost.
                CreateParams cp = base.CreateParams;
                // 0x02000000 is WS_EX_COMPOSITED: the window and all its children are painted
                // double-buffered, so swapping the two panels and resizing during Load does not
                // flicker.
                cp.ExStyle |= 0x02000000;
                return cp;
            }
        }
        /// <summary>
        /// Only builds the controls and reads no scheme data. The properties can therefore be set
        /// at any time between construction and Show.
        /// </summary>
        public frmSchemeDistributor()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Fills whichever layout IsLoadedFromNFO selects. Only the full layout queries the
        /// database, for the exchange cut-off times.
        /// </summary>
        private void frmSchemeDistributor_Load(object sender, EventArgs e)
        {
            try
            {
                // The form registers once per Name. If a form with this Name is already in the
                // dictionary, it is not pushed on the stack again.
                if (!clsVariables.dictMFForms.ContainsKey(Name))
                {
                    // Name is the designer value "frmSchemeDistributor", shared by every instance.
                    // A second instance opened while the first is registered finds the key taken,
                    // so it is neither added nor pushed, and the dictionary keeps the first
                    // instance.
                    clsVariables.dictMFForms.Add(Name, this);
                    // The add and the push happen together, so a form registered here appears once
                    // in the dictionary and once on the stack.
                    clsVariables.mfFormStack.Push(this);
                }
                // A ref argument cannot be `this`, so a local copy is passed. Any form the callee
                // assigns back is not used.
                Form tempForm = this;
                // Runs before the layout branch below sets Width and Height.
                clsUICommon.GetFormSettings(ref tempForm, clsConstantsEnums.EnumFormWindowType.NormalForm);
                SettingsManager.SetFormPosition(this, clsConstantsEnums.EnumFormPosition.Center);
                // Collects the NSE end time in the full layout. It stays empty when no NSE row is
                // read, and the empty value later becomes "--".
                string tempTime = string.Empty;
                // The theme colour replaces the designer's AliceBlue on both read-only scheme-name
                // boxes before either panel is shown.
                txtSchemeValue.BackColor = clsBALCommon.gobjclsVariable.ConvertToColor(clsBALCommon.gobjclsVariable.ActiveTheme.FormUIBackColor);
                txtSchemeName.BackColor = clsBALCommon.gobjclsVariable.ConvertToColor(clsBALCommon.gobjclsVariable.ActiveTheme.FormUIBackColor);
                // Holds the BSE end time text, reduced to HH:mm:ss once a BSE row is read. Like
                // tempTime, it becomes "--" if it stays empty.
                string gdtFundAllowDate = string.Empty;
                // Null ids concatenate as empty text, so the title still forms.
                this.Text = "Scheme Details- " + SCHEME_ID + "(" + EXCHANGE_ID + ")";
                // Both panels sit at Location (4,4) inside the form, so the branch shows one panel
                // and hides the other instead of moving them.
                if (IsLoadedFromNFO)
                {
                    pnlNFOSchemeDetails.Visible = true;
                    pnlSchemeDetails.Visible = false;
                    // Width and Height are outer sizes, so the padding covers the border and title
                    // bar around the panel. The 708x278 NFO panel gives a 735x321 window.
                    this.Width = pnlNFOSchemeDetails.Width + 27;
                    this.Height = pnlNFOSchemeDetails.Height + 43;
                    lblSchemeIdValue.Text = SCHEME_ID;
                    txtSchemeName.Text = SCHEME_NAME;
                    // AMC_NAME must be non-null: ToUpper on null throws, and the rest of this
                    // layout stays unfilled.
                    lblPnlAmcName.Text = AMC_NAME.ToUpper();
                    lblPnlFundCat.Text = FUND_CAT;
                    lblPnlISINcode.Text = "(" + ISIN_CODE + ")";
                    // Two-decimal fixed format: 500 shows "500.00", and 99.999 rounds to "100.00".
                    lblPnlMinPurAmt.Text = MIN_PUCHASE_AMT.ToString("0.00");
                    lblPnlMaxPurcAmt.Text = MAX_PUCHASE_AMT.ToString("0.00");
                    lblPnlPurMul.Text = PURCH_MULTIPLE.ToString("0.00");
                    // Shown raw. REDEMP_CUTOFF is not used in this layout.
                    lblPnlNFOCutOff.Text = PURCH_CUTOFF;
                    lblPnlLastNAV.Text = LAST_AVAIL_NAV.ToString("0.0000");
                    // DateTime.ToString() uses the current culture's general format and includes
                    // the time.
                    lblPnlNavDate.Text = "(" + NAV_DATE.ToString() + ")";
                    lblPnlNseAllowed.Text = NSE_ALLOWED;
                    lblPnlBseAllowed.Text = BSE_ALLOWED;
                    lblPnlPurAllowed.Text = PURCHASE_ALLOWED;
                    // EXIT_LOAD is treated as a percentage already: 1 shows "1.00%", and 0.01
                    // would show "0.01%".
                    lblpnlExitLoad.Text = EXIT_LOAD.ToString("0.00") + "%";
                    lblNseSipAllowValue.Text = NSE_SIP_ALLOWED;
                    lblBseSipAllowValue.Text = BSE_SIP_ALLOWED;
                    lblBSESwitchInValue.Text = BSE_Switch_In_ALLOWED;
                    lblBSESwitchOutValue.Text = BSE_Switch_Out_ALLOWED;
                    lblBseSwpAllowValue.Text = BSE_SWP_ALLOWED;
                    lblNseSwpAllowValue.Text = NSE_SWP_ALLOWED;
                    // The designer's CancelButton is btnClose, which sits on the hidden panel in
                    // this layout. Esc must target the visible button so it goes through
                    // btnPnlClose_Click.
                    this.CancelButton = btnPnlClose;
                }
                else
                {
                    pnlNFOSchemeDetails.Visible = false;
                    pnlSchemeDetails.Visible = true;
                    // The 708x556 full panel gives a 735x599 window.
                    this.Width = pnlSchemeDetails.Width + 27;
                    this.Height = pnlSchemeDetails.Height + 43;
                    lblSchemeIdValue.Text = SCHEME_ID;
                    // Both branches set the same maximum values; only the scheme text differs.
                    // ELSS_FLAG is appended directly, with no separator.
                    if (clsVariables.gbDistributionAllowed)
                    {
                        // With SCHEME_NAME "Alpha Fund" and ELSS_FLAG "(ELSS)", the box shows
                        // "Alpha Fund(ELSS)".
                        this.txtSchemeValue.Text = SCHEME_NAME + ELSS_FLAG;
                        this.lblMaxPurAmtValue.Text = MAX_PUCHASE_AMT.ToString("0.00");
                        this.lblMaxAddPurAmtValue.Text = MAX_ADD_PURCH_AMT.ToString("0.00");
                        this.lblMaxRedQtyValue.Text = MAX_REDEMP_QTY.ToString("0.0000");
                    }
                    else
                    {
                        this.txtSchemeValue.Text = SCHEME_NAME;
                        this.lblMaxPurAmtValue.Text = MAX_PUCHASE_AMT.ToString("0.00");
                        this.lblMaxAddPurAmtValue.Text = MAX_ADD_PURCH_AMT.ToString("0.00");
                        this.lblMaxRedQtyValue.Text = MAX_REDEMP_QTY.ToString("0.0000");
                    }
                    // AMC_NAME must be non-null here too, or the cut-off lookup below never runs.
                    lblAmcValue.Text = AMC_NAME.ToUpper();
                    lblIsinCode.Text = "(" + ISIN_CODE + ")";
                    lblSchemeTypeDetail.Text = SCHEME_TYPE;
                    // PURCH_MULTIPLE uses default ToString, not "0.00". For example, 5000 and 1000
                    // show "5000.00(1000)".
                    lblMinPurchAmtDetail.Text = MIN_PUCHASE_AMT.ToString("0.00") + "(" + PURCH_MULTIPLE.ToString() + ")";
                    // Both parts use "0.00": 1000 and 1 show "1000.00(1.00)".
                    lblMinAddPurchAmtDetail.Text = MIN_ADD_PURCH_AMT.ToString("0.00") + "(" + MIN_ADD_PURCHASE_MUL.ToString("0.00") + ")";
                    // MIN_REDEMP_QTY 1 with REDEMP_MULTIPLE 0.001 shows "1.0000(0.001)".
                    lblMinRedQtyDetail.Text = MIN_REDEMP_QTY.ToString("0.0000") + "(" + REDEMP_MULTIPLE.ToString() + ")";
                    lblRedemAmt.Text = MIN_REDEM_AMT.ToString("0.00");
                    // With "15:00" for both cut-offs, the label shows "15:00/15:00".
                    lblPurchCutoffDetail.Text = PURCH_CUTOFF + "/" + REDEMP_CUTOFF;
                    lblLastAvailableNAVDetail.Text = LAST_AVAIL_NAV.ToString("0.0000");
                    // Same culture-dependent general format as the NFO layout, wrapped in
                    // parentheses.
                    lblNAVDateValue.Text = "(" + NAV_DATE.ToString() + ")";
                    lblDistAllowValue.Text = DIST_ALLOWED;
                    lblNRIAllowValue.Text = NRI_ALLOWED;
                    lblPurcAllowValue.Text = PURCHASE_ALLOWED;
                    lblRedmAllowValue.Text = REDEM_ALLOWED;
                    // At most one of these two blocks runs, because EXCHANGE_ID cannot equal both.
                    // If neither matches, every exchange row stays visible with its designer text
                    // "label". Hidden rows leave gaps, because controls use fixed Locations.
                    if (clsVariables.gblnNSEMF == true && EXCHANGE_ID == "NSE")
                    {
                        lblNSEAllowValue.Text = NSE_ALLOWED;
                        lblNseSipAllowValue.Text = NSE_SIP_ALLOWED;
                        lblNseSwpAllowValue.Text = NSE_SWP_ALLOWED;
                        // Each row is both hidden and disabled, label and value alike. Restoring a
                        // row needs both properties reset.
                        lblBSEAllow.Visible = false;
                        lblBSEAllow.Enabled = false;
                        lblBSEAllowValue.Visible = false;
                        lblBSEAllowValue.Enabled = false;
                        lblBseSip.Visible = false;
                        lblBseSip.Enabled = false;
                        lblBseSipAllowValue.Visible = false;
                        lblBseSipAllowValue.Enabled = false;
                        lblBseSwp.Visible = false;
                        lblBseSwp.Enabled = false;
                        lblBseSwpAllowValue.Visible = false;
                        lblBseSwpAllowValue.Enabled = false;
                        lblBSESwitchIn.Visible = false;
                        lblBSESwitchIn.Enabled = false;
                        lblBSESwitchInValue.Visible = false;
                        lblBSESwitchInValue.Enabled = false;
                        lblBSESwitchOut.Visible = false;
                        lblBSESwitchOut.Enabled = false;
                        lblBSESwitchOutValue.Visible = false;
                        lblBSESwitchOutValue.Enabled = false;
                    }
                    // Needs both the flag and an exact "BSE". If gblnBSEMF is false, a BSE scheme
                    // leaves every exchange row visible with its designer text.
                    if (clsVariables.gblnBSEMF == true && EXCHANGE_ID == "BSE")
                    {
                        lblBSEAllowValue.Text = BSE_ALLOWED;
                        lblBseSipAllowValue.Text = BSE_SIP_ALLOWED;
                        lblBseSwpAllowValue.Text = BSE_SWP_ALLOWED;
                        lblBSESwitchInValue.Text = BSE_Switch_In_ALLOWED;
                        lblBSESwitchOutValue.Text = BSE_Switch_Out_ALLOWED;
                        lblNSEAllow.Visible = false;
                        lblNSEAllow.Enabled = false;
                        lblNSEAllowValue.Visible = false;
                        lblNSEAllowValue.Enabled = false;
                        lblNseSip.Visible = false;
                        lblNseSip.Enabled = false;
                        lblNseSipAllowValue.Visible = false;
                        lblNseSipAllowValue.Enabled = false;
                        lblNseSwp.Visible = false;
                        lblNseSwp.Enabled = false;
                        lblNseSwpAllowValue.Visible = false;
                        lblNseSwpAllowValue.Enabled = false;
                    }
                    // Set before the query, so a parse failure in the loop below still leaves the
                    // exit load filled.
                    lblExitLoad.Text = EXIT_LOAD.ToString("0.00") + "%";
                    // Single quotes are doubled so a quote inside the id stays within the SQL
                    // literal; a null SCHEME_ID is queried as an empty id.
                    string SQry = "SELECT S.MEST_END_TIME,S.MEST_EXCH_ID from MF_EXCH_SERIES_OPERATION_TIME S ,MF_SCHEME_MASTER M where S.MEST_SERIES = M.MSM_SETTLEMENT_TYPE and M.MSM_SCHEME_ID='" + (SCHEME_ID ?? string.Empty).Replace("'", "''") + "' ";
                    // The result is tested for null before use, so a null table is handled like an
                    // empty one. Columns are later read by the names in the SELECT list, so those
                    // names must stay in step.
                    DataTable dtMFScheme = clsBALCommon.gobjclsFunction.CommonDatabaseQueryMasters(SQry);

                    if (dtMFScheme != null && dtMFScheme.Rows.Count > 0)
                    {
                        // Each row is inspected once. Only the MEST_EXCH_ID values "BSE" and "NSE"
                        // do anything.
                        foreach (DataRow dr1 in dtMFScheme.Rows)
                        {
                            // Exchange ids are compared exactly and case-sensitively; rows for any
                            // other exchange are ignored. If several rows share an exchange, the
                            // last one read wins.
                            if (dr1["MEST_EXCH_ID"].ToString() == "BSE")
                            {
                                gdtFundAllowDate = dr1["MEST_END_TIME"].ToString();
                                // Convert.ToDateTime throws on an empty or unparsable value (a
                                // DBNull cell gives ""). The outer catch logs it, and every label
                                // not yet filled keeps its designer text.
                                gdtFundAllowDate = string.Format("{0:dd MMM yyyy HH:mm:ss}", Convert.ToDateTime(gdtFundAllowDate));
                                // Offset 12 skips "dd MMM yyyy " (2+1+3+1+4+1 characters), leaving
                                // only "HH:mm:ss". This holds only while MMM gives a three-letter
                                // month under the current culture.
                                gdtFundAllowDate = gdtFundAllowDate.Substring(12, gdtFundAllowDate.Length - 12);
                            }
                            else if (dr1["MEST_EXCH_ID"].ToString() == "NSE")
                            {
                                // Same three steps as the BSE branch, with the same parse
                                // exception and the same 12-character offset rule.
                                tempTime = dr1["MEST_END_TIME"].ToString();
                                tempTime = string.Format("{0:dd MMM yyyy HH:mm:ss}", Convert.ToDateTime(tempTime));
                                tempTime = tempTime.Substring(12, tempTime.Length - 12);
                            }
                        }

                        // A "--" placeholder marks an exchange that had no row, so the label is
                        // never left blank.
                        if (gdtFundAllowDate == string.Empty)
                        {
                            gdtFundAllowDate = "--";
                        }
                        if (tempTime == string.Empty)
                        {
                            tempTime = "--";
                        }
                        // NSE takes precedence when both exchange flags are on. The choice depends
                        // only on these flags, not on EXCHANGE_ID.
                        if (clsVariables.gblnNSEMF)
                        {
                            // With gblnNSEMF on and only a BSE row returned, the label shows "--"
                            // even though a BSE time was read.
                            lblLanneliaLiquidCutOffValue.Text = tempTime;
                        }
                        else if (clsVariables.gblnBSEMF)
                        {
                            // Reached only when gblnNSEMF is false. With both flags false, rows
                            // can be found and the label still keeps its designer text "label".
                            lblLanneliaLiquidCutOffValue.Text = gdtFundAllowDate;
                        }
                    }
                    else
                    {
                        // No rows, or a null table, also shows "--" instead of the designer text
                        // "label".
                        lblLanneliaLiquidCutOffValue.Text = "--";
                    }
                    // Reset to btnClose so Esc runs btnClose_Click, which releases the form.
                    this.CancelButton = this.btnClose;
                }
            }
            catch (Exception ex)
            {
                // Errors are logged at LOW criticality and swallowed. The window stays open with
                // whatever was filled before the throw.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.FORM,"frmSchemeDistributor",
                                                                       "frmSchemeDistributor_Load", ex,
                                                                       string.Empty, 
                                                                       clsConstantsEnums.EnumCriticality.LOW, 
                                                                       clsConstantsEnums.EnumRespOutputColor.RED, 
                                                                       string.Empty,
                                                                       clsConstantsEnums.EnumRequestType.OTHER);
            }
        }
        /// <summary>
        /// Runs on a click of the full panel's button. While btnClose is the CancelButton, Esc
        /// performs the same click.
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e)
        {
            try
            {
                // Order matters: clear the flag, release the form from the MDI parent, then close.
                // Close raises FormClosed, which clears the flag again.
                clsVariables.isSchemeDistLoaded = false;
                // Called while the form is still open, before Close raises the closing events.
                clsMain.gobjFrmMdi.ReleaseMyForm(this);
                this.Close();
            }
            catch (Exception ex)
            { 
                // If ReleaseMyForm throws, Close is skipped and the form stays open with
                // isSchemeDistLoaded already false.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.FORM,"frmSchemeDistributor",
                                                                        "btnClose_Click", ex, 
                                                                        string.Empty,
                                                                        clsConstantsEnums.EnumCriticality.LOW, 
                                                                        clsConstantsEnums.EnumRespOutputColor.RED, 
                                                                        string.Empty,
                                                                        clsConstantsEnums.EnumRequestType.OTHER);
            }
        }
        /// <summary>
        /// KeyCode excludes modifier keys, so Shift+Esc or Ctrl+Esc also closes the form.
        /// </summary>
        private void frmSchemeDistributor_KeyDown(object sender, KeyEventArgs e)
        {
            // Closes directly without calling ReleaseMyForm. FormClosed still clears
            // isSchemeDistLoaded.
            if (e.KeyCode == Keys.Escape)
            {
                this.Close();
            }
        }

        /// <summary>
        /// Raised after the form has closed, whether it was closed by a button, by Esc or by any
        /// other Close call.
        /// </summary>
        private void frmSchemeDistributor_FormClosed(object sender, FormClosedEventArgs e)
        {
            try
            {
                // This runs on every close path, so the flag is reset even when neither close
                // button was used.
                clsVariables.isSchemeDistLoaded = false;
                Form objProp = null;
                // Focus goes back to the MF form that SetFocusInMFForms returns. A null result
                // leaves focus wherever Windows puts it.
                objProp = clsBALCommon.gobjclsFunction.SetFocusInMFForms(this);
                if (objProp != null)
                {
                    // Focus moves only after the flag is cleared. An exception from
                    // SetFocusInMFForms is logged, and the flag stays false.
                    objProp.Focus();
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.FORM,"frmSchemeDistributor",
                                                                      "frmSchemeDistributor_FormClosed", ex, 
                                                                      string.Empty,
                                                                      clsConstantsEnums.EnumCriticality.LOW, 
                                                                      clsConstantsEnums.EnumRespOutputColor.RED,
                                                                      string.Empty, 
                                                                      clsConstantsEnums.EnumRequestType.OTHER);
            }
        }

        /// <summary>
        /// Same close sequence as btnClose_Click, for the NFO panel's button.
        /// </summary>
        private void btnPnlClose_Click(object sender, EventArgs e)
        {
            try
            {
                clsVariables.isSchemeDistLoaded = false;
                clsMain.gobjFrmMdi.ReleaseMyForm(this);
                this.Close();
            }
            catch (Exception ex)
            {
                // Logged under the name btnPnlClose_Click, so the two close paths can be told
                // apart in the log.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.FORM,"frmSchemeDistributor",
                                                                        "btnPnlClose_Click", ex, 
                                                                        string.Empty,
                                                                        clsConstantsEnums.EnumCriticality.LOW, 
                                                                        clsConstantsEnums.EnumRespOutputColor.RED, 
                                                                        string.Empty,
                                                                        clsConstantsEnums.EnumRequestType.OTHER);
            }
        }

        private void pnlSchemeDetails_Paint(object sender, PaintEventArgs e)
        {

        }

        private void lblNseSwpAllowValue_Click(object sender, EventArgs e)
        {

        }

        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            // Child controls are disposed by base.Dispose through the Controls collection. Only
            // the components container is handled here.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds both panels at (4,4): the 708x278 NFO panel and the 708x556 full panel. Each has
        /// caption labels at x 16 and value labels at x 256, whose designer text "label" stays
        /// until Load replaces it. The scheme id, minimum redemption amount and distribution rows
        /// are hidden here, and Load never shows them. SuspendLayout and ResumeLayout(false)
        /// bracket the setup so layout is not run for each property change. The handlers for Load,
        /// FormClosed, KeyDown and both Close buttons are attached here, and CancelButton starts as
        /// btnClose.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblAmcName = new System.Windows.Forms.Label();
            this.lblSchemeName = new System.Windows.Forms.Label();
            this.lblISIN = new System.Windows.Forms.Label();
            this.lblSchemeType = new System.Windows.Forms.Label();
            this.lblAmcValue = new System.Windows.Forms.Label();
            this.lblSchemeTypeDetail = new System.Windows.Forms.Label();
            this.lblMinPurchAmt = new System.Windows.Forms.Label();
            this.lblMinAddPurchAmt = new System.Windows.Forms.Label();
            this.lblMinRedQty = new System.Windows.Forms.Label();
            this.lblPurchCutoff = new System.Windows.Forms.Label();
            this.lblLastAvailableNAV = new System.Windows.Forms.Label();
            this.lblMinPurchAmtDetail = new System.Windows.Forms.Label();
            this.lblMinAddPurchAmtDetail = new System.Windows.Forms.Label();
            this.lblMinRedQtyDetail = new System.Windows.Forms.Label();
            this.lblPurchCutoffDetail = new System.Windows.Forms.Label();
            this.lblLastAvailableNAVDetail = new System.Windows.Forms.Label();
            this.btnClose = new System.Windows.Forms.Button();
            this.lblIsinCode = new System.Windows.Forms.Label();
            this.lblSchemeId = new System.Windows.Forms.Label();
            this.lblMinRedmAmt = new System.Windows.Forms.Label();
            this.lblNavDate = new System.Windows.Forms.Label();
            this.lblNSEAllow = new System.Windows.Forms.Label();
            this.lblBSEAllow = new System.Windows.Forms.Label();
            this.lblDistAllow = new System.Windows.Forms.Label();
            this.lblNRIAllow = new System.Windows.Forms.Label();
            this.lblPurcAllow = new System.Windows.Forms.Label();
            this.lblRedmAllow = new System.Windows.Forms.Label();
            this.lblSchemeIdValue = new System.Windows.Forms.Label();
            this.lblRedemAmt = new System.Windows.Forms.Label();
            this.lblNAVDateValue = new System.Windows.Forms.Label();
            this.lblNSEAllowValue = new System.Windows.Forms.Label();
            this.lblBSEAllowValue = new System.Windows.Forms.Label();
            this.lblDistAllowValue = new System.Windows.Forms.Label();
            this.lblNRIAllowValue = new System.Windows.Forms.Label();
            this.lblPurcAllowValue = new System.Windows.Forms.Label();
            this.lblRedmAllowValue = new System.Windows.Forms.Label();
            this.txtSchemeValue = new System.Windows.Forms.TextBox();
            this.lblExitLoad = new System.Windows.Forms.Label();
            this.lblExit = new System.Windows.Forms.Label();
            this.lblMaxPurAmtValue = new System.Windows.Forms.Label();
            this.lblMaxPurAmt = new System.Windows.Forms.Label();
            this.lblMaxAddPurAmt = new System.Windows.Forms.Label();
            this.lblMaxAddPurAmtValue = new System.Windows.Forms.Label();
            this.lblMaxRedQty = new System.Windows.Forms.Label();
            this.lblMaxRedQtyValue = new System.Windows.Forms.Label();
            this.lblLanneliaLiquidCutOffValue = new System.Windows.Forms.Label();
            this.lblLanneliaLiquidCutOff = new System.Windows.Forms.Label();
            this.pnlNFOSchemeDetails = new System.Windows.Forms.Panel();
            this.btnPnlClose = new System.Windows.Forms.Button();
            this.lblpnlExitLoad = new System.Windows.Forms.Label();
            this.label22 = new System.Windows.Forms.Label();
            this.lblPnlPurAllowed = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.lblPnlBseAllowed = new System.Windows.Forms.Label();
            this.lblPnlNseAllowed = new System.Windows.Forms.Label();
            this.lblPnlNavDate = new System.Windows.Forms.Label();
            this.label23 = new System.Windows.Forms.Label();
            this.label24 = new System.Windows.Forms.Label();
            this.label25 = new System.Windows.Forms.Label();
            this.lblPnlLastNAV = new System.Windows.Forms.Label();
            this.lblPnlNFOCutOff = new System.Windows.Forms.Label();
            this.label29 = new System.Windows.Forms.Label();
            this.label30 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.lblPnlMaxPurcAmt = new System.Windows.Forms.Label();
            this.txtSchemeName = new System.Windows.Forms.TextBox();
            this.lblPnlSchemeName = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.lblPnlISINcode = new System.Windows.Forms.Label();
            this.lblPnlPurMul = new System.Windows.Forms.Label();
            this.lblPnlMinPurAmt = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.lblPnlFundCat = new System.Windows.Forms.Label();
            this.lblPnlAmcName = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.pnlSchemeDetails = new System.Windows.Forms.Panel();
            this.lblBseSwpAllowValue = new System.Windows.Forms.Label();
            this.lblNseSwpAllowValue = new System.Windows.Forms.Label();
            this.lblBseSwp = new System.Windows.Forms.Label();
            this.lblNseSwp = new System.Windows.Forms.Label();
            this.lblBSESwitchOutValue = new System.Windows.Forms.Label();
            this.lblBSESwitchInValue = new System.Windows.Forms.Label();
            this.lblBSESwitchOut = new System.Windows.Forms.Label();
            this.lblBSESwitchIn = new System.Windows.Forms.Label();
            this.lblBseSipAllowValue = new System.Windows.Forms.Label();
            this.lblNseSipAllowValue = new System.Windows.Forms.Label();
            this.lblBseSip = new System.Windows.Forms.Label();
            this.lblNseSip = new System.Windows.Forms.Label();
            this.pnlNFOSchemeDetails.SuspendLayout();
            this.pnlSchemeDetails.SuspendLayout();
            this.SuspendLayout();
            this.lblAmcName.AutoSize = true;
            this.lblAmcName.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblAmcName.ForeColor = System.Drawing.Color.Black;
            this.lblAmcName.Location = new System.Drawing.Point(16, 64);
            this.lblAmcName.MaximumSize = new System.Drawing.Size(85, 0);
            this.lblAmcName.Name = "lblAmcName";
            this.lblAmcName.Size = new System.Drawing.Size(74, 13);
            this.lblAmcName.TabIndex = 0;
            this.lblAmcName.Text = "AMC Name ";
            this.lblSchemeName.AutoSize = true;
            this.lblSchemeName.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSchemeName.ForeColor = System.Drawing.Color.Black;
            this.lblSchemeName.Location = new System.Drawing.Point(16, 37);
            this.lblSchemeName.Name = "lblSchemeName";
            this.lblSchemeName.Size = new System.Drawing.Size(90, 13);
            this.lblSchemeName.TabIndex = 1;
            this.lblSchemeName.Text = "Scheme Name";
            this.lblISIN.AutoSize = true;
            this.lblISIN.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblISIN.ForeColor = System.Drawing.Color.Black;
            this.lblISIN.Location = new System.Drawing.Point(16, 81);
            this.lblISIN.Name = "lblISIN";
            this.lblISIN.Size = new System.Drawing.Size(67, 13);
            this.lblISIN.TabIndex = 2;
            this.lblISIN.Text = "ISIN Code";
            this.lblSchemeType.AutoSize = true;
            this.lblSchemeType.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSchemeType.ForeColor = System.Drawing.Color.Black;
            this.lblSchemeType.Location = new System.Drawing.Point(16, 98);
            this.lblSchemeType.Name = "lblSchemeType";
            this.lblSchemeType.Size = new System.Drawing.Size(84, 13);
            this.lblSchemeType.TabIndex = 3;
            this.lblSchemeType.Text = "Scheme Type";
            this.lblAmcValue.AutoSize = true;
            this.lblAmcValue.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblAmcValue.ForeColor = System.Drawing.Color.Black;
            this.lblAmcValue.Location = new System.Drawing.Point(256, 64);
            this.lblAmcValue.Name = "lblAmcValue";
            this.lblAmcValue.Size = new System.Drawing.Size(34, 13);
            this.lblAmcValue.TabIndex = 4;
            this.lblAmcValue.Text = "label";
            this.lblSchemeTypeDetail.AutoSize = true;
            this.lblSchemeTypeDetail.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSchemeTypeDetail.ForeColor = System.Drawing.Color.Black;
            this.lblSchemeTypeDetail.Location = new System.Drawing.Point(256, 98);
            this.lblSchemeTypeDetail.Name = "lblSchemeTypeDetail";
            this.lblSchemeTypeDetail.Size = new System.Drawing.Size(34, 13);
            this.lblSchemeTypeDetail.TabIndex = 7;
            this.lblSchemeTypeDetail.Text = "label";
            this.lblMinPurchAmt.AutoSize = true;
            this.lblMinPurchAmt.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMinPurchAmt.ForeColor = System.Drawing.Color.Black;
            this.lblMinPurchAmt.Location = new System.Drawing.Point(16, 115);
            this.lblMinPurchAmt.Name = "lblMinPurchAmt";
            this.lblMinPurchAmt.Size = new System.Drawing.Size(167, 13);
            this.lblMinPurchAmt.TabIndex = 8;
            this.lblMinPurchAmt.Text = "Min Purchase Amt(Purc Mul)";
            this.lblMinAddPurchAmt.AutoSize = true;
            this.lblMinAddPurchAmt.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMinAddPurchAmt.ForeColor = System.Drawing.Color.Black;
            this.lblMinAddPurchAmt.Location = new System.Drawing.Point(16, 149);
            this.lblMinAddPurchAmt.Name = "lblMinAddPurchAmt";
            this.lblMinAddPurchAmt.Size = new System.Drawing.Size(219, 13);
            this.lblMinAddPurchAmt.TabIndex = 9;
            this.lblMinAddPurchAmt.Text = "Min Add Purchase Amt(Add Purc Mul)";
            this.lblMinRedQty.AutoSize = true;
            this.lblMinRedQty.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMinRedQty.ForeColor = System.Drawing.Color.Black;
            this.lblMinRedQty.Location = new System.Drawing.Point(16, 183);
            this.lblMinRedQty.Name = "lblMinRedQty";
            this.lblMinRedQty.Size = new System.Drawing.Size(234, 13);
            this.lblMinRedQty.TabIndex = 10;
            this.lblMinRedQty.Text = "Min Redemption Qty(Redeem Multiplier)";
            this.lblPurchCutoff.AutoSize = true;
            this.lblPurchCutoff.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPurchCutoff.ForeColor = System.Drawing.Color.Black;
            this.lblPurchCutoff.Location = new System.Drawing.Point(16, 234);
            this.lblPurchCutoff.Name = "lblPurchCutoff";
            this.lblPurchCutoff.Size = new System.Drawing.Size(210, 13);
            this.lblPurchCutoff.TabIndex = 11;
            this.lblPurchCutoff.Text = "Purchase Cutoff/Redemption Cutoff";
            this.lblLastAvailableNAV.AutoSize = true;
            this.lblLastAvailableNAV.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblLastAvailableNAV.ForeColor = System.Drawing.Color.Black;
            this.lblLastAvailableNAV.Location = new System.Drawing.Point(16, 251);
            this.lblLastAvailableNAV.Name = "lblLastAvailableNAV";
            this.lblLastAvailableNAV.Size = new System.Drawing.Size(114, 13);
            this.lblLastAvailableNAV.TabIndex = 12;
            this.lblLastAvailableNAV.Text = "Last Available NAV";
            this.lblMinPurchAmtDetail.AutoSize = true;
            this.lblMinPurchAmtDetail.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMinPurchAmtDetail.ForeColor = System.Drawing.Color.Black;
            this.lblMinPurchAmtDetail.Location = new System.Drawing.Point(256, 115);
            this.lblMinPurchAmtDetail.Name = "lblMinPurchAmtDetail";
            this.lblMinPurchAmtDetail.Size = new System.Drawing.Size(34, 13);
            this.lblMinPurchAmtDetail.TabIndex = 13;
            this.lblMinPurchAmtDetail.Text = "label";
            this.lblMinAddPurchAmtDetail.AutoSize = true;
            this.lblMinAddPurchAmtDetail.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMinAddPurchAmtDetail.ForeColor = System.Drawing.Color.Black;
            this.lblMinAddPurchAmtDetail.Location = new System.Drawing.Point(256, 149);
            this.lblMinAddPurchAmtDetail.Name = "lblMinAddPurchAmtDetail";
            this.lblMinAddPurchAmtDetail.Size = new System.Drawing.Size(34, 13);
            this.lblMinAddPurchAmtDetail.TabIndex = 14;
            this.lblMinAddPurchAmtDetail.Text = "label";
            this.lblMinRedQtyDetail.AutoSize = true;
            this.lblMinRedQtyDetail.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMinRedQtyDetail.ForeColor = System.Drawing.Color.Black;
            this.lblMinRedQtyDetail.Location = new System.Drawing.Point(256, 183);
            this.lblMinRedQtyDetail.Name = "lblMinRedQtyDetail";
            this.lblMinRedQtyDetail.Size = new System.Drawing.Size(34, 13);
            this.lblMinRedQtyDetail.TabIndex = 15;
            this.lblMinRedQtyDetail.Text = "label";
            this.lblPurchCutoffDetail.AutoSize = true;
            this.lblPurchCutoffDetail.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPurchCutoffDetail.ForeColor = System.Drawing.Color.Black;
            this.lblPurchCutoffDetail.Location = new System.Drawing.Point(256, 234);
            this.lblPurchCutoffDetail.Name = "lblPurchCutoffDetail";
            this.lblPurchCutoffDetail.Size = new System.Drawing.Size(34, 13);
            this.lblPurchCutoffDetail.TabIndex = 16;
            this.lblPurchCutoffDetail.Text = "label";
            this.lblLastAvailableNAVDetail.AutoSize = true;
            this.lblLastAvailableNAVDetail.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblLastAvailableNAVDetail.ForeColor = System.Drawing.Color.Black;
            this.lblLastAvailableNAVDetail.Location = new System.Drawing.Point(256, 251);
            this.lblLastAvailableNAVDetail.Name = "lblLastAvailableNAVDetail";
            this.lblLastAvailableNAVDetail.Size = new System.Drawing.Size(34, 13);
            this.lblLastAvailableNAVDetail.TabIndex = 17;
            this.lblLastAvailableNAVDetail.Text = "label";
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnClose.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnClose.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnClose.Location = new System.Drawing.Point(604, 524);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(96, 23);
            this.btnClose.TabIndex = 21;
            this.btnClose.Text = "Close";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            this.lblIsinCode.AutoSize = true;
            this.lblIsinCode.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblIsinCode.ForeColor = System.Drawing.Color.Black;
            this.lblIsinCode.Location = new System.Drawing.Point(256, 81);
            this.lblIsinCode.Name = "lblIsinCode";
            this.lblIsinCode.Size = new System.Drawing.Size(34, 13);
            this.lblIsinCode.TabIndex = 22;
            this.lblIsinCode.Text = "label";
            this.lblSchemeId.AutoSize = true;
            this.lblSchemeId.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSchemeId.ForeColor = System.Drawing.Color.Black;
            this.lblSchemeId.Location = new System.Drawing.Point(16, 7);
            this.lblSchemeId.Name = "lblSchemeId";
            this.lblSchemeId.Size = new System.Drawing.Size(69, 13);
            this.lblSchemeId.TabIndex = 23;
            this.lblSchemeId.Text = "Scheme Id";
            this.lblSchemeId.Visible = false;
            this.lblMinRedmAmt.AutoSize = true;
            this.lblMinRedmAmt.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMinRedmAmt.ForeColor = System.Drawing.Color.Black;
            this.lblMinRedmAmt.Location = new System.Drawing.Point(16, 200);
            this.lblMinRedmAmt.Name = "lblMinRedmAmt";
            this.lblMinRedmAmt.Size = new System.Drawing.Size(146, 13);
            this.lblMinRedmAmt.TabIndex = 25;
            this.lblMinRedmAmt.Text = "Min Redemption Amount";
            this.lblMinRedmAmt.Visible = false;
            this.lblNavDate.AutoSize = true;
            this.lblNavDate.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblNavDate.ForeColor = System.Drawing.Color.Black;
            this.lblNavDate.Location = new System.Drawing.Point(16, 268);
            this.lblNavDate.Name = "lblNavDate";
            this.lblNavDate.Size = new System.Drawing.Size(62, 13);
            this.lblNavDate.TabIndex = 26;
            this.lblNavDate.Text = "NAV Date";
            this.lblNSEAllow.AutoSize = true;
            this.lblNSEAllow.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblNSEAllow.ForeColor = System.Drawing.Color.Black;
            this.lblNSEAllow.Location = new System.Drawing.Point(16, 285);
            this.lblNSEAllow.Name = "lblNSEAllow";
            this.lblNSEAllow.Size = new System.Drawing.Size(78, 13);
            this.lblNSEAllow.TabIndex = 27;
            this.lblNSEAllow.Text = "NSE Allowed";
            this.lblBSEAllow.AutoSize = true;
            this.lblBSEAllow.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblBSEAllow.ForeColor = System.Drawing.Color.Black;
            this.lblBSEAllow.Location = new System.Drawing.Point(16, 302);
            this.lblBSEAllow.Name = "lblBSEAllow";
            this.lblBSEAllow.Size = new System.Drawing.Size(78, 13);
            this.lblBSEAllow.TabIndex = 28;
            this.lblBSEAllow.Text = "BSE Allowed";
            this.lblDistAllow.AutoSize = true;
            this.lblDistAllow.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDistAllow.ForeColor = System.Drawing.Color.Black;
            this.lblDistAllow.Location = new System.Drawing.Point(16, 336);
            this.lblDistAllow.Name = "lblDistAllow";
            this.lblDistAllow.Size = new System.Drawing.Size(120, 13);
            this.lblDistAllow.TabIndex = 29;
            this.lblDistAllow.Text = "Distribution Allowed";
            this.lblDistAllow.Visible = false;
            this.lblNRIAllow.AutoSize = true;
            this.lblNRIAllow.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblNRIAllow.ForeColor = System.Drawing.Color.Black;
            this.lblNRIAllow.Location = new System.Drawing.Point(16, 319);
            this.lblNRIAllow.Name = "lblNRIAllow";
            this.lblNRIAllow.Size = new System.Drawing.Size(76, 13);
            this.lblNRIAllow.TabIndex = 30;
            this.lblNRIAllow.Text = "NRI Allowed";
            this.lblPurcAllow.AutoSize = true;
            this.lblPurcAllow.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPurcAllow.ForeColor = System.Drawing.Color.Black;
            this.lblPurcAllow.Location = new System.Drawing.Point(16, 353);
            this.lblPurcAllow.Name = "lblPurcAllow";
            this.lblPurcAllow.Size = new System.Drawing.Size(107, 13);
            this.lblPurcAllow.TabIndex = 31;
            this.lblPurcAllow.Text = "Purchase Allowed";
            this.lblRedmAllow.AutoSize = true;
            this.lblRedmAllow.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblRedmAllow.ForeColor = System.Drawing.Color.Black;
            this.lblRedmAllow.Location = new System.Drawing.Point(16, 370);
            this.lblRedmAllow.Name = "lblRedmAllow";
            this.lblRedmAllow.Size = new System.Drawing.Size(102, 13);
            this.lblRedmAllow.TabIndex = 32;
            this.lblRedmAllow.Text = "Redeem Allowed";
            this.lblSchemeIdValue.AutoSize = true;
            this.lblSchemeIdValue.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSchemeIdValue.ForeColor = System.Drawing.Color.Black;
            this.lblSchemeIdValue.Location = new System.Drawing.Point(256, 7);
            this.lblSchemeIdValue.Name = "lblSchemeIdValue";
            this.lblSchemeIdValue.Size = new System.Drawing.Size(34, 13);
            this.lblSchemeIdValue.TabIndex = 33;
            this.lblSchemeIdValue.Text = "label";
            this.lblSchemeIdValue.Visible = false;
            this.lblRedemAmt.AutoSize = true;
            this.lblRedemAmt.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblRedemAmt.ForeColor = System.Drawing.Color.Black;
            this.lblRedemAmt.Location = new System.Drawing.Point(256, 200);
            this.lblRedemAmt.Name = "lblRedemAmt";
            this.lblRedemAmt.Size = new System.Drawing.Size(34, 13);
            this.lblRedemAmt.TabIndex = 34;
            this.lblRedemAmt.Text = "label";
            this.lblRedemAmt.Visible = false;
            this.lblNAVDateValue.AutoSize = true;
            this.lblNAVDateValue.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblNAVDateValue.ForeColor = System.Drawing.Color.Black;
            this.lblNAVDateValue.Location = new System.Drawing.Point(256, 268);
            this.lblNAVDateValue.Name = "lblNAVDateValue";
            this.lblNAVDateValue.Size = new System.Drawing.Size(34, 13);
            this.lblNAVDateValue.TabIndex = 35;
            this.lblNAVDateValue.Text = "label";
            this.lblNSEAllowValue.AutoSize = true;
            this.lblNSEAllowValue.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblNSEAllowValue.ForeColor = System.Drawing.Color.Black;
            this.lblNSEAllowValue.Location = new System.Drawing.Point(256, 285);
            this.lblNSEAllowValue.Name = "lblNSEAllowValue";
            this.lblNSEAllowValue.Size = new System.Drawing.Size(34, 13);
            this.lblNSEAllowValue.TabIndex = 36;
            this.lblNSEAllowValue.Text = "label";
            this.lblBSEAllowValue.AutoSize = true;
            this.lblBSEAllowValue.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblBSEAllowValue.ForeColor = System.Drawing.Color.Black;
            this.lblBSEAllowValue.Location = new System.Drawing.Point(256, 302);
            this.lblBSEAllowValue.Name = "lblBSEAllowValue";
            this.lblBSEAllowValue.Size = new System.Drawing.Size(34, 13);
            this.lblBSEAllowValue.TabIndex = 37;
            this.lblBSEAllowValue.Text = "label";
            this.lblDistAllowValue.AutoSize = true;
            this.lblDistAllowValue.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDistAllowValue.ForeColor = System.Drawing.Color.Black;
            this.lblDistAllowValue.Location = new System.Drawing.Point(256, 336);
            this.lblDistAllowValue.Name = "lblDistAllowValue";
            this.lblDistAllowValue.Size = new System.Drawing.Size(34, 13);
            this.lblDistAllowValue.TabIndex = 38;
            this.lblDistAllowValue.Text = "label";
            this.lblDistAllowValue.Visible = false;
            this.lblNRIAllowValue.AutoSize = true;
            this.lblNRIAllowValue.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblNRIAllowValue.ForeColor = System.Drawing.Color.Black;
            this.lblNRIAllowValue.Location = new System.Drawing.Point(256, 319);
            this.lblNRIAllowValue.Name = "lblNRIAllowValue";
            this.lblNRIAllowValue.Size = new System.Drawing.Size(34, 13);
            this.lblNRIAllowValue.TabIndex = 39;
            this.lblNRIAllowValue.Text = "label";
            this.lblPurcAllowValue.AutoSize = true;
            this.lblPurcAllowValue.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPurcAllowValue.ForeColor = System.Drawing.Color.Black;
            this.lblPurcAllowValue.Location = new System.Drawing.Point(256, 353);
            this.lblPurcAllowValue.Name = "lblPurcAllowValue";
            this.lblPurcAllowValue.Size = new System.Drawing.Size(34, 13);
            this.lblPurcAllowValue.TabIndex = 40;
            this.lblPurcAllowValue.Text = "label";
            this.lblRedmAllowValue.AutoSize = true;
            this.lblRedmAllowValue.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblRedmAllowValue.ForeColor = System.Drawing.Color.Black;
            this.lblRedmAllowValue.Location = new System.Drawing.Point(256, 370);
            this.lblRedmAllowValue.Name = "lblRedmAllowValue";
            this.lblRedmAllowValue.Size = new System.Drawing.Size(34, 13);
            this.lblRedmAllowValue.TabIndex = 41;
            this.lblRedmAllowValue.Text = "label";
            this.txtSchemeValue.BackColor = System.Drawing.Color.AliceBlue;
            this.txtSchemeValue.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtSchemeValue.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtSchemeValue.ForeColor = System.Drawing.Color.Black;
            this.txtSchemeValue.Location = new System.Drawing.Point(256, 26);
            this.txtSchemeValue.Multiline = true;
            this.txtSchemeValue.Name = "txtSchemeValue";
            this.txtSchemeValue.ReadOnly = true;
            this.txtSchemeValue.Size = new System.Drawing.Size(451, 35);
            this.txtSchemeValue.TabIndex = 42;
            this.lblExitLoad.AutoSize = true;
            this.lblExitLoad.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblExitLoad.ForeColor = System.Drawing.Color.Black;
            this.lblExitLoad.Location = new System.Drawing.Point(256, 491);
            this.lblExitLoad.Name = "lblExitLoad";
            this.lblExitLoad.Size = new System.Drawing.Size(34, 13);
            this.lblExitLoad.TabIndex = 46;
            this.lblExitLoad.Text = "label";
            this.lblExit.AutoSize = true;
            this.lblExit.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblExit.ForeColor = System.Drawing.Color.Black;
            this.lblExit.Location = new System.Drawing.Point(16, 491);
            this.lblExit.Name = "lblExit";
            this.lblExit.Size = new System.Drawing.Size(59, 13);
            this.lblExit.TabIndex = 45;
            this.lblExit.Text = "Exit Load";
            this.lblMaxPurAmtValue.AutoSize = true;
            this.lblMaxPurAmtValue.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMaxPurAmtValue.Location = new System.Drawing.Point(256, 132);
            this.lblMaxPurAmtValue.Name = "lblMaxPurAmtValue";
            this.lblMaxPurAmtValue.Size = new System.Drawing.Size(34, 13);
            this.lblMaxPurAmtValue.TabIndex = 47;
            this.lblMaxPurAmtValue.Text = "label";
            this.lblMaxPurAmt.AutoSize = true;
            this.lblMaxPurAmt.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMaxPurAmt.Location = new System.Drawing.Point(16, 132);
            this.lblMaxPurAmt.Name = "lblMaxPurAmt";
            this.lblMaxPurAmt.Size = new System.Drawing.Size(113, 13);
            this.lblMaxPurAmt.TabIndex = 48;
            this.lblMaxPurAmt.Text = "Max Purchase Amt";
            this.lblMaxAddPurAmt.AutoSize = true;
            this.lblMaxAddPurAmt.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMaxAddPurAmt.Location = new System.Drawing.Point(16, 166);
            this.lblMaxAddPurAmt.Name = "lblMaxAddPurAmt";
            this.lblMaxAddPurAmt.Size = new System.Drawing.Size(139, 13);
            this.lblMaxAddPurAmt.TabIndex = 49;
            this.lblMaxAddPurAmt.Text = "Max Add Purchase Amt";
            this.lblMaxAddPurAmtValue.AutoSize = true;
            this.lblMaxAddPurAmtValue.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMaxAddPurAmtValue.Location = new System.Drawing.Point(256, 166);
            this.lblMaxAddPurAmtValue.Name = "lblMaxAddPurAmtValue";
            this.lblMaxAddPurAmtValue.Size = new System.Drawing.Size(34, 13);
            this.lblMaxAddPurAmtValue.TabIndex = 50;
            this.lblMaxAddPurAmtValue.Text = "label";
            this.lblMaxRedQty.AutoSize = true;
            this.lblMaxRedQty.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMaxRedQty.Location = new System.Drawing.Point(16, 217);
            this.lblMaxRedQty.Name = "lblMaxRedQty";
            this.lblMaxRedQty.Size = new System.Drawing.Size(126, 13);
            this.lblMaxRedQty.TabIndex = 51;
            this.lblMaxRedQty.Text = "Max Redemption Qty";
            this.lblMaxRedQtyValue.AutoSize = true;
            this.lblMaxRedQtyValue.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMaxRedQtyValue.Location = new System.Drawing.Point(256, 217);
            this.lblMaxRedQtyValue.Name = "lblMaxRedQtyValue";
            this.lblMaxRedQtyValue.Size = new System.Drawing.Size(34, 13);
            this.lblMaxRedQtyValue.TabIndex = 52;
            this.lblMaxRedQtyValue.Text = "label";
            this.lblLanneliaLiquidCutOffValue.AutoSize = true;
            this.lblLanneliaLiquidCutOffValue.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblLanneliaLiquidCutOffValue.ForeColor = System.Drawing.Color.Black;
            this.lblLanneliaLiquidCutOffValue.Location = new System.Drawing.Point(256, 515);
            this.lblLanneliaLiquidCutOffValue.Name = "lblLanneliaLiquidCutOffValue";
            this.lblLanneliaLiquidCutOffValue.Size = new System.Drawing.Size(34, 13);
            this.lblLanneliaLiquidCutOffValue.TabIndex = 54;
            this.lblLanneliaLiquidCutOffValue.Text = "label";
            this.lblLanneliaLiquidCutOff.AutoSize = true;
            this.lblLanneliaLiquidCutOff.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblLanneliaLiquidCutOff.ForeColor = System.Drawing.Color.Black;
            this.lblLanneliaLiquidCutOff.Location = new System.Drawing.Point(16, 508);
            this.lblLanneliaLiquidCutOff.Name = "lblLanneliaLiquidCutOff";
            this.lblLanneliaLiquidCutOff.Size = new System.Drawing.Size(204, 26);
            this.lblLanneliaLiquidCutOff.TabIndex = 53;
            this.lblLanneliaLiquidCutOff.Text = "System Specified Liquid Scheme \r\nPurchase Cutoff time in NSE / BSE";
            this.pnlNFOSchemeDetails.Controls.Add(this.btnPnlClose);
            this.pnlNFOSchemeDetails.Controls.Add(this.lblpnlExitLoad);
            this.pnlNFOSchemeDetails.Controls.Add(this.label22);
            this.pnlNFOSchemeDetails.Controls.Add(this.lblPnlPurAllowed);
            this.pnlNFOSchemeDetails.Controls.Add(this.label2);
            this.pnlNFOSchemeDetails.Controls.Add(this.lblPnlBseAllowed);
            this.pnlNFOSchemeDetails.Controls.Add(this.lblPnlNseAllowed);
            this.pnlNFOSchemeDetails.Controls.Add(this.lblPnlNavDate);
            this.pnlNFOSchemeDetails.Controls.Add(this.label23);
            this.pnlNFOSchemeDetails.Controls.Add(this.label24);
            this.pnlNFOSchemeDetails.Controls.Add(this.label25);
            this.pnlNFOSchemeDetails.Controls.Add(this.lblPnlLastNAV);
            this.pnlNFOSchemeDetails.Controls.Add(this.lblPnlNFOCutOff);
            this.pnlNFOSchemeDetails.Controls.Add(this.label29);
            this.pnlNFOSchemeDetails.Controls.Add(this.label30);
            this.pnlNFOSchemeDetails.Controls.Add(this.label3);
            this.pnlNFOSchemeDetails.Controls.Add(this.lblPnlMaxPurcAmt);
            this.pnlNFOSchemeDetails.Controls.Add(this.txtSchemeName);
            this.pnlNFOSchemeDetails.Controls.Add(this.lblPnlSchemeName);
            this.pnlNFOSchemeDetails.Controls.Add(this.label6);
            this.pnlNFOSchemeDetails.Controls.Add(this.lblPnlISINcode);
            this.pnlNFOSchemeDetails.Controls.Add(this.lblPnlPurMul);
            this.pnlNFOSchemeDetails.Controls.Add(this.lblPnlMinPurAmt);
            this.pnlNFOSchemeDetails.Controls.Add(this.label10);
            this.pnlNFOSchemeDetails.Controls.Add(this.label11);
            this.pnlNFOSchemeDetails.Controls.Add(this.lblPnlFundCat);
            this.pnlNFOSchemeDetails.Controls.Add(this.lblPnlAmcName);
            this.pnlNFOSchemeDetails.Controls.Add(this.label14);
            this.pnlNFOSchemeDetails.Controls.Add(this.label15);
            this.pnlNFOSchemeDetails.Controls.Add(this.label16);
            this.pnlNFOSchemeDetails.Controls.Add(this.label17);
            this.pnlNFOSchemeDetails.Location = new System.Drawing.Point(4, 4);
            this.pnlNFOSchemeDetails.Name = "pnlNFOSchemeDetails";
            this.pnlNFOSchemeDetails.Size = new System.Drawing.Size(708, 278);
            this.pnlNFOSchemeDetails.TabIndex = 55;
            this.btnPnlClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnPnlClose.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnPnlClose.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnPnlClose.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnPnlClose.Location = new System.Drawing.Point(590, 245);
            this.btnPnlClose.Name = "btnPnlClose";
            this.btnPnlClose.Size = new System.Drawing.Size(96, 23);
            this.btnPnlClose.TabIndex = 85;
            this.btnPnlClose.Text = "Close";
            this.btnPnlClose.UseVisualStyleBackColor = true;
            this.btnPnlClose.Click += new System.EventHandler(this.btnPnlClose_Click);
            this.lblpnlExitLoad.AutoSize = true;
            this.lblpnlExitLoad.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblpnlExitLoad.ForeColor = System.Drawing.Color.Black;
            this.lblpnlExitLoad.Location = new System.Drawing.Point(256, 262);
            this.lblpnlExitLoad.Name = "lblpnlExitLoad";
            this.lblpnlExitLoad.Size = new System.Drawing.Size(34, 13);
            this.lblpnlExitLoad.TabIndex = 84;
            this.lblpnlExitLoad.Text = "label";
            this.label22.AutoSize = true;
            this.label22.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label22.ForeColor = System.Drawing.Color.Black;
            this.label22.Location = new System.Drawing.Point(16, 262);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(59, 13);
            this.label22.TabIndex = 83;
            this.label22.Text = "Exit Load";
            this.lblPnlPurAllowed.AutoSize = true;
            this.lblPnlPurAllowed.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPnlPurAllowed.Location = new System.Drawing.Point(256, 245);
            this.lblPnlPurAllowed.Name = "lblPnlPurAllowed";
            this.lblPnlPurAllowed.Size = new System.Drawing.Size(34, 13);
            this.lblPnlPurAllowed.TabIndex = 82;
            this.lblPnlPurAllowed.Text = "label";
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(16, 245);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(107, 13);
            this.label2.TabIndex = 81;
            this.label2.Text = "Purchase Allowed";
            this.lblPnlBseAllowed.AutoSize = true;
            this.lblPnlBseAllowed.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPnlBseAllowed.ForeColor = System.Drawing.Color.Black;
            this.lblPnlBseAllowed.Location = new System.Drawing.Point(256, 228);
            this.lblPnlBseAllowed.Name = "lblPnlBseAllowed";
            this.lblPnlBseAllowed.Size = new System.Drawing.Size(34, 13);
            this.lblPnlBseAllowed.TabIndex = 80;
            this.lblPnlBseAllowed.Text = "label";
            this.lblPnlNseAllowed.AutoSize = true;
            this.lblPnlNseAllowed.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPnlNseAllowed.ForeColor = System.Drawing.Color.Black;
            this.lblPnlNseAllowed.Location = new System.Drawing.Point(256, 211);
            this.lblPnlNseAllowed.Name = "lblPnlNseAllowed";
            this.lblPnlNseAllowed.Size = new System.Drawing.Size(34, 13);
            this.lblPnlNseAllowed.TabIndex = 79;
            this.lblPnlNseAllowed.Text = "label";
            this.lblPnlNavDate.AutoSize = true;
            this.lblPnlNavDate.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPnlNavDate.ForeColor = System.Drawing.Color.Black;
            this.lblPnlNavDate.Location = new System.Drawing.Point(256, 194);
            this.lblPnlNavDate.Name = "lblPnlNavDate";
            this.lblPnlNavDate.Size = new System.Drawing.Size(34, 13);
            this.lblPnlNavDate.TabIndex = 78;
            this.lblPnlNavDate.Text = "label";
            this.label23.AutoSize = true;
            this.label23.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label23.ForeColor = System.Drawing.Color.Black;
            this.label23.Location = new System.Drawing.Point(16, 228);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(78, 13);
            this.label23.TabIndex = 76;
            this.label23.Text = "BSE Allowed";
            this.label24.AutoSize = true;
            this.label24.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label24.ForeColor = System.Drawing.Color.Black;
            this.label24.Location = new System.Drawing.Point(16, 211);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(78, 13);
            this.label24.TabIndex = 75;
            this.label24.Text = "NSE Allowed";
            this.label25.AutoSize = true;
            this.label25.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label25.ForeColor = System.Drawing.Color.Black;
            this.label25.Location = new System.Drawing.Point(16, 194);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(62, 13);
            this.label25.TabIndex = 74;
            this.label25.Text = "NAV Date";
            this.lblPnlLastNAV.AutoSize = true;
            this.lblPnlLastNAV.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPnlLastNAV.ForeColor = System.Drawing.Color.Black;
            this.lblPnlLastNAV.Location = new System.Drawing.Point(256, 177);
            this.lblPnlLastNAV.Name = "lblPnlLastNAV";
            this.lblPnlLastNAV.Size = new System.Drawing.Size(34, 13);
            this.lblPnlLastNAV.TabIndex = 72;
            this.lblPnlLastNAV.Text = "label";
            this.lblPnlNFOCutOff.AutoSize = true;
            this.lblPnlNFOCutOff.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPnlNFOCutOff.ForeColor = System.Drawing.Color.Black;
            this.lblPnlNFOCutOff.Location = new System.Drawing.Point(256, 160);
            this.lblPnlNFOCutOff.Name = "lblPnlNFOCutOff";
            this.lblPnlNFOCutOff.Size = new System.Drawing.Size(34, 13);
            this.lblPnlNFOCutOff.TabIndex = 71;
            this.lblPnlNFOCutOff.Text = "label";
            this.label29.AutoSize = true;
            this.label29.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label29.ForeColor = System.Drawing.Color.Black;
            this.label29.Location = new System.Drawing.Point(16, 177);
            this.label29.Name = "label29";
            this.label29.Size = new System.Drawing.Size(114, 13);
            this.label29.TabIndex = 70;
            this.label29.Text = "Last Available NAV";
            this.label30.AutoSize = true;
            this.label30.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label30.ForeColor = System.Drawing.Color.Black;
            this.label30.Location = new System.Drawing.Point(16, 160);
            this.label30.Name = "label30";
            this.label30.Size = new System.Drawing.Size(98, 13);
            this.label30.TabIndex = 69;
            this.label30.Text = "Purchase Cutoff";
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.Location = new System.Drawing.Point(16, 126);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(113, 13);
            this.label3.TabIndex = 66;
            this.label3.Text = "Max Purchase Amt";
            this.lblPnlMaxPurcAmt.AutoSize = true;
            this.lblPnlMaxPurcAmt.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPnlMaxPurcAmt.Location = new System.Drawing.Point(256, 126);
            this.lblPnlMaxPurcAmt.Name = "lblPnlMaxPurcAmt";
            this.lblPnlMaxPurcAmt.Size = new System.Drawing.Size(34, 13);
            this.lblPnlMaxPurcAmt.TabIndex = 65;
            this.lblPnlMaxPurcAmt.Text = "label";
            this.txtSchemeName.BackColor = System.Drawing.Color.AliceBlue;
            this.txtSchemeName.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtSchemeName.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtSchemeName.ForeColor = System.Drawing.Color.Black;
            this.txtSchemeName.Location = new System.Drawing.Point(256, 22);
            this.txtSchemeName.Multiline = true;
            this.txtSchemeName.Name = "txtSchemeName";
            this.txtSchemeName.ReadOnly = true;
            this.txtSchemeName.Size = new System.Drawing.Size(448, 35);
            this.txtSchemeName.TabIndex = 64;
            this.lblPnlSchemeName.AutoSize = true;
            this.lblPnlSchemeName.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPnlSchemeName.ForeColor = System.Drawing.Color.Black;
            this.lblPnlSchemeName.Location = new System.Drawing.Point(256, 6);
            this.lblPnlSchemeName.Name = "lblPnlSchemeName";
            this.lblPnlSchemeName.Size = new System.Drawing.Size(34, 13);
            this.lblPnlSchemeName.TabIndex = 63;
            this.lblPnlSchemeName.Text = "label";
            this.lblPnlSchemeName.Visible = false;
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label6.ForeColor = System.Drawing.Color.Black;
            this.label6.Location = new System.Drawing.Point(16, 6);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(69, 13);
            this.label6.TabIndex = 62;
            this.label6.Text = "Scheme Id";
            this.label6.Visible = false;
            this.lblPnlISINcode.AutoSize = true;
            this.lblPnlISINcode.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPnlISINcode.ForeColor = System.Drawing.Color.Black;
            this.lblPnlISINcode.Location = new System.Drawing.Point(256, 75);
            this.lblPnlISINcode.Name = "lblPnlISINcode";
            this.lblPnlISINcode.Size = new System.Drawing.Size(34, 13);
            this.lblPnlISINcode.TabIndex = 61;
            this.lblPnlISINcode.Text = "label";
            this.lblPnlPurMul.AutoSize = true;
            this.lblPnlPurMul.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPnlPurMul.ForeColor = System.Drawing.Color.Black;
            this.lblPnlPurMul.Location = new System.Drawing.Point(256, 143);
            this.lblPnlPurMul.Name = "lblPnlPurMul";
            this.lblPnlPurMul.Size = new System.Drawing.Size(34, 13);
            this.lblPnlPurMul.TabIndex = 60;
            this.lblPnlPurMul.Text = "label";
            this.lblPnlMinPurAmt.AutoSize = true;
            this.lblPnlMinPurAmt.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPnlMinPurAmt.ForeColor = System.Drawing.Color.Black;
            this.lblPnlMinPurAmt.Location = new System.Drawing.Point(256, 109);
            this.lblPnlMinPurAmt.Name = "lblPnlMinPurAmt";
            this.lblPnlMinPurAmt.Size = new System.Drawing.Size(34, 13);
            this.lblPnlMinPurAmt.TabIndex = 59;
            this.lblPnlMinPurAmt.Text = "label";
            this.label10.AutoSize = true;
            this.label10.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label10.ForeColor = System.Drawing.Color.Black;
            this.label10.Location = new System.Drawing.Point(16, 143);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(114, 13);
            this.label10.TabIndex = 58;
            this.label10.Text = "Purchase Multiplier";
            this.label11.AutoSize = true;
            this.label11.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label11.ForeColor = System.Drawing.Color.Black;
            this.label11.Location = new System.Drawing.Point(16, 109);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(109, 13);
            this.label11.TabIndex = 57;
            this.label11.Text = "Min Purchase Amt";
            this.lblPnlFundCat.AutoSize = true;
            this.lblPnlFundCat.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPnlFundCat.ForeColor = System.Drawing.Color.Black;
            this.lblPnlFundCat.Location = new System.Drawing.Point(256, 92);
            this.lblPnlFundCat.Name = "lblPnlFundCat";
            this.lblPnlFundCat.Size = new System.Drawing.Size(34, 13);
            this.lblPnlFundCat.TabIndex = 56;
            this.lblPnlFundCat.Text = "label";
            this.lblPnlAmcName.AutoSize = true;
            this.lblPnlAmcName.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPnlAmcName.ForeColor = System.Drawing.Color.Black;
            this.lblPnlAmcName.Location = new System.Drawing.Point(256, 58);
            this.lblPnlAmcName.Name = "lblPnlAmcName";
            this.lblPnlAmcName.Size = new System.Drawing.Size(34, 13);
            this.lblPnlAmcName.TabIndex = 55;
            this.lblPnlAmcName.Text = "label";
            this.label14.AutoSize = true;
            this.label14.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label14.ForeColor = System.Drawing.Color.Black;
            this.label14.Location = new System.Drawing.Point(16, 92);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(91, 13);
            this.label14.TabIndex = 54;
            this.label14.Text = "Fund Category";
            this.label15.AutoSize = true;
            this.label15.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label15.ForeColor = System.Drawing.Color.Black;
            this.label15.Location = new System.Drawing.Point(16, 75);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(67, 13);
            this.label15.TabIndex = 53;
            this.label15.Text = "ISIN Code";
            this.label16.AutoSize = true;
            this.label16.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label16.ForeColor = System.Drawing.Color.Black;
            this.label16.Location = new System.Drawing.Point(16, 22);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(90, 13);
            this.label16.TabIndex = 52;
            this.label16.Text = "Scheme Name";
            this.label17.AutoSize = true;
            this.label17.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label17.ForeColor = System.Drawing.Color.Black;
            this.label17.Location = new System.Drawing.Point(16, 58);
            this.label17.MaximumSize = new System.Drawing.Size(85, 0);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(74, 13);
            this.label17.TabIndex = 51;
            this.label17.Text = "AMC Name ";
            this.pnlSchemeDetails.Controls.Add(this.lblBseSwpAllowValue);
            this.pnlSchemeDetails.Controls.Add(this.lblNseSwpAllowValue);
            this.pnlSchemeDetails.Controls.Add(this.lblBseSwp);
            this.pnlSchemeDetails.Controls.Add(this.lblNseSwp);
            this.pnlSchemeDetails.Controls.Add(this.lblBSESwitchOutValue);
            this.pnlSchemeDetails.Controls.Add(this.lblBSESwitchInValue);
            this.pnlSchemeDetails.Controls.Add(this.lblBSESwitchOut);
            this.pnlSchemeDetails.Controls.Add(this.lblBSESwitchIn);
            this.pnlSchemeDetails.Controls.Add(this.lblBseSipAllowValue);
            this.pnlSchemeDetails.Controls.Add(this.lblNseSipAllowValue);
            this.pnlSchemeDetails.Controls.Add(this.lblBseSip);
            this.pnlSchemeDetails.Controls.Add(this.lblNseSip);
            this.pnlSchemeDetails.Controls.Add(this.lblSchemeId);
            this.pnlSchemeDetails.Controls.Add(this.btnClose);
            this.pnlSchemeDetails.Controls.Add(this.lblLanneliaLiquidCutOffValue);
            this.pnlSchemeDetails.Controls.Add(this.lblAmcName);
            this.pnlSchemeDetails.Controls.Add(this.lblLanneliaLiquidCutOff);
            this.pnlSchemeDetails.Controls.Add(this.lblSchemeName);
            this.pnlSchemeDetails.Controls.Add(this.lblMaxRedQtyValue);
            this.pnlSchemeDetails.Controls.Add(this.lblISIN);
            this.pnlSchemeDetails.Controls.Add(this.lblMaxRedQty);
            this.pnlSchemeDetails.Controls.Add(this.lblSchemeType);
            this.pnlSchemeDetails.Controls.Add(this.lblMaxAddPurAmtValue);
            this.pnlSchemeDetails.Controls.Add(this.lblAmcValue);
            this.pnlSchemeDetails.Controls.Add(this.lblMaxAddPurAmt);
            this.pnlSchemeDetails.Controls.Add(this.lblSchemeTypeDetail);
            this.pnlSchemeDetails.Controls.Add(this.lblMaxPurAmt);
            this.pnlSchemeDetails.Controls.Add(this.lblMinPurchAmt);
            this.pnlSchemeDetails.Controls.Add(this.lblMaxPurAmtValue);
            this.pnlSchemeDetails.Controls.Add(this.lblMinAddPurchAmt);
            this.pnlSchemeDetails.Controls.Add(this.lblExitLoad);
            this.pnlSchemeDetails.Controls.Add(this.lblExit);
            this.pnlSchemeDetails.Controls.Add(this.lblPurchCutoff);
            this.pnlSchemeDetails.Controls.Add(this.txtSchemeValue);
            this.pnlSchemeDetails.Controls.Add(this.lblLastAvailableNAV);
            this.pnlSchemeDetails.Controls.Add(this.lblRedmAllowValue);
            this.pnlSchemeDetails.Controls.Add(this.lblMinPurchAmtDetail);
            this.pnlSchemeDetails.Controls.Add(this.lblPurcAllowValue);
            this.pnlSchemeDetails.Controls.Add(this.lblMinAddPurchAmtDetail);
            this.pnlSchemeDetails.Controls.Add(this.lblPurchCutoffDetail);
            this.pnlSchemeDetails.Controls.Add(this.lblBSEAllowValue);
            this.pnlSchemeDetails.Controls.Add(this.lblLastAvailableNAVDetail);
            this.pnlSchemeDetails.Controls.Add(this.lblNSEAllowValue);
            this.pnlSchemeDetails.Controls.Add(this.lblIsinCode);
            this.pnlSchemeDetails.Controls.Add(this.lblNAVDateValue);
            this.pnlSchemeDetails.Controls.Add(this.lblNavDate);
            this.pnlSchemeDetails.Controls.Add(this.lblSchemeIdValue);
            this.pnlSchemeDetails.Controls.Add(this.lblNSEAllow);
            this.pnlSchemeDetails.Controls.Add(this.lblRedmAllow);
            this.pnlSchemeDetails.Controls.Add(this.lblBSEAllow);
            this.pnlSchemeDetails.Controls.Add(this.lblPurcAllow);
            this.pnlSchemeDetails.Controls.Add(this.lblNRIAllow);
            this.pnlSchemeDetails.Controls.Add(this.lblDistAllow);
            this.pnlSchemeDetails.Controls.Add(this.lblNRIAllowValue);
            this.pnlSchemeDetails.Controls.Add(this.lblMinRedQty);
            this.pnlSchemeDetails.Controls.Add(this.lblMinRedmAmt);
            this.pnlSchemeDetails.Controls.Add(this.lblMinRedQtyDetail);
            this.pnlSchemeDetails.Controls.Add(this.lblRedemAmt);
            this.pnlSchemeDetails.Controls.Add(this.lblDistAllowValue);
            this.pnlSchemeDetails.Location = new System.Drawing.Point(4, 4);
            this.pnlSchemeDetails.Name = "pnlSchemeDetails";
            this.pnlSchemeDetails.Size = new System.Drawing.Size(708, 556);
            this.pnlSchemeDetails.TabIndex = 56;
            this.pnlSchemeDetails.Paint += new System.Windows.Forms.PaintEventHandler(this.pnlSchemeDetails_Paint);
            this.lblBseSwpAllowValue.AutoSize = true;
            this.lblBseSwpAllowValue.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblBseSwpAllowValue.ForeColor = System.Drawing.Color.Black;
            this.lblBseSwpAllowValue.Location = new System.Drawing.Point(256, 439);
            this.lblBseSwpAllowValue.Name = "lblBseSwpAllowValue";
            this.lblBseSwpAllowValue.Size = new System.Drawing.Size(34, 13);
            this.lblBseSwpAllowValue.TabIndex = 66;
            this.lblBseSwpAllowValue.Text = "label";
            this.lblNseSwpAllowValue.AutoSize = true;
            this.lblNseSwpAllowValue.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblNseSwpAllowValue.ForeColor = System.Drawing.Color.Black;
            this.lblNseSwpAllowValue.Location = new System.Drawing.Point(256, 422);
            this.lblNseSwpAllowValue.Name = "lblNseSwpAllowValue";
            this.lblNseSwpAllowValue.Size = new System.Drawing.Size(34, 13);
            this.lblNseSwpAllowValue.TabIndex = 65;
            this.lblNseSwpAllowValue.Text = "label";
            this.lblNseSwpAllowValue.Click += new System.EventHandler(this.lblNseSwpAllowValue_Click);
            this.lblBseSwp.AutoSize = true;
            this.lblBseSwp.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblBseSwp.ForeColor = System.Drawing.Color.Black;
            this.lblBseSwp.Location = new System.Drawing.Point(16, 439);
            this.lblBseSwp.Name = "lblBseSwp";
            this.lblBseSwp.Size = new System.Drawing.Size(108, 13);
            this.lblBseSwp.TabIndex = 64;
            this.lblBseSwp.Text = "BSE SWP Allowed";
            this.lblNseSwp.AutoSize = true;
            this.lblNseSwp.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblNseSwp.ForeColor = System.Drawing.Color.Black;
            this.lblNseSwp.Location = new System.Drawing.Point(16, 422);
            this.lblNseSwp.Name = "lblNseSwp";
            this.lblNseSwp.Size = new System.Drawing.Size(108, 13);
            this.lblNseSwp.TabIndex = 63;
            this.lblNseSwp.Text = "NSE SWP Allowed";
            this.lblBSESwitchOutValue.AutoSize = true;
            this.lblBSESwitchOutValue.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblBSESwitchOutValue.ForeColor = System.Drawing.Color.Black;
            this.lblBSESwitchOutValue.Location = new System.Drawing.Point(256, 474);
            this.lblBSESwitchOutValue.Name = "lblBSESwitchOutValue";
            this.lblBSESwitchOutValue.Size = new System.Drawing.Size(34, 13);
            this.lblBSESwitchOutValue.TabIndex = 62;
            this.lblBSESwitchOutValue.Text = "label";
            this.lblBSESwitchInValue.AutoSize = true;
            this.lblBSESwitchInValue.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblBSESwitchInValue.ForeColor = System.Drawing.Color.Black;
            this.lblBSESwitchInValue.Location = new System.Drawing.Point(256, 457);
            this.lblBSESwitchInValue.Name = "lblBSESwitchInValue";
            this.lblBSESwitchInValue.Size = new System.Drawing.Size(34, 13);
            this.lblBSESwitchInValue.TabIndex = 61;
            this.lblBSESwitchInValue.Text = "label";
            this.lblBSESwitchOut.AutoSize = true;
            this.lblBSESwitchOut.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblBSESwitchOut.ForeColor = System.Drawing.Color.Black;
            this.lblBSESwitchOut.Location = new System.Drawing.Point(16, 474);
            this.lblBSESwitchOut.Name = "lblBSESwitchOut";
            this.lblBSESwitchOut.Size = new System.Drawing.Size(143, 13);
            this.lblBSESwitchOut.TabIndex = 60;
            this.lblBSESwitchOut.Text = "BSE Switch Out Allowed";
            this.lblBSESwitchIn.AutoSize = true;
            this.lblBSESwitchIn.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblBSESwitchIn.ForeColor = System.Drawing.Color.Black;
            this.lblBSESwitchIn.Location = new System.Drawing.Point(16, 457);
            this.lblBSESwitchIn.Name = "lblBSESwitchIn";
            this.lblBSESwitchIn.Size = new System.Drawing.Size(135, 13);
            this.lblBSESwitchIn.TabIndex = 59;
            this.lblBSESwitchIn.Text = "BSE Switch In Allowed";
            this.lblBseSipAllowValue.AutoSize = true;
            this.lblBseSipAllowValue.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblBseSipAllowValue.ForeColor = System.Drawing.Color.Black;
            this.lblBseSipAllowValue.Location = new System.Drawing.Point(256, 404);
            this.lblBseSipAllowValue.Name = "lblBseSipAllowValue";
            this.lblBseSipAllowValue.Size = new System.Drawing.Size(34, 13);
            this.lblBseSipAllowValue.TabIndex = 58;
            this.lblBseSipAllowValue.Text = "label";
            this.lblNseSipAllowValue.AutoSize = true;
            this.lblNseSipAllowValue.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblNseSipAllowValue.ForeColor = System.Drawing.Color.Black;
            this.lblNseSipAllowValue.Location = new System.Drawing.Point(256, 387);
            this.lblNseSipAllowValue.Name = "lblNseSipAllowValue";
            this.lblNseSipAllowValue.Size = new System.Drawing.Size(34, 13);
            this.lblNseSipAllowValue.TabIndex = 57;
            this.lblNseSipAllowValue.Text = "label";
            this.lblBseSip.AutoSize = true;
            this.lblBseSip.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblBseSip.ForeColor = System.Drawing.Color.Black;
            this.lblBseSip.Location = new System.Drawing.Point(16, 404);
            this.lblBseSip.Name = "lblBseSip";
            this.lblBseSip.Size = new System.Drawing.Size(102, 13);
            this.lblBseSip.TabIndex = 56;
            this.lblBseSip.Text = "BSE SIP Allowed";
            this.lblNseSip.AutoSize = true;
            this.lblNseSip.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblNseSip.ForeColor = System.Drawing.Color.Black;
            this.lblNseSip.Location = new System.Drawing.Point(16, 387);
            this.lblNseSip.Name = "lblNseSip";
            this.lblNseSip.Size = new System.Drawing.Size(102, 13);
            this.lblNseSip.TabIndex = 55;
            this.lblNseSip.Text = "NSE SIP Allowed";
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.AliceBlue;
            this.CancelButton = this.btnClose;
            this.ClientSize = new System.Drawing.Size(716, 565);
            this.ControlBox = false;
            this.Controls.Add(this.pnlSchemeDetails);
            this.Controls.Add(this.pnlNFOSchemeDetails);
            this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmSchemeDistributor";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Scheme Details";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmSchemeDistributor_FormClosed);
            this.Load += new System.EventHandler(this.frmSchemeDistributor_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmSchemeDistributor_KeyDown);
            this.pnlNFOSchemeDetails.ResumeLayout(false);
            this.pnlNFOSchemeDetails.PerformLayout();
            this.pnlSchemeDetails.ResumeLayout(false);
            this.pnlSchemeDetails.PerformLayout();
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Controls of both panels. Labels named Value, Detail or Pnl receive data in Load, while
        /// caption labels such as lblAmcName or label22 keep their designer text.
        /// </summary>
        private System.Windows.Forms.Label lblAmcName;
        private System.Windows.Forms.Label lblSchemeName;
        private System.Windows.Forms.Label lblISIN;
        private System.Windows.Forms.Label lblSchemeType;
        private System.Windows.Forms.Label lblAmcValue;
        private System.Windows.Forms.Label lblSchemeTypeDetail;
        private System.Windows.Forms.Label lblMinPurchAmt;
        private System.Windows.Forms.Label lblMinAddPurchAmt;
        private System.Windows.Forms.Label lblMinRedQty;
        private System.Windows.Forms.Label lblPurchCutoff;
        private System.Windows.Forms.Label lblLastAvailableNAV;
        private System.Windows.Forms.Label lblMinPurchAmtDetail;
        private System.Windows.Forms.Label lblMinAddPurchAmtDetail;
        private System.Windows.Forms.Label lblMinRedQtyDetail;
        private System.Windows.Forms.Label lblPurchCutoffDetail;
        private System.Windows.Forms.Label lblLastAvailableNAVDetail;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.Label lblIsinCode;
        private System.Windows.Forms.Label lblSchemeId;
        private System.Windows.Forms.Label lblMinRedmAmt;
        private System.Windows.Forms.Label lblNavDate;
        private System.Windows.Forms.Label lblNSEAllow;
        private System.Windows.Forms.Label lblBSEAllow;
        private System.Windows.Forms.Label lblDistAllow;
        private System.Windows.Forms.Label lblNRIAllow;
        private System.Windows.Forms.Label lblPurcAllow;
        private System.Windows.Forms.Label lblRedmAllow;
        private System.Windows.Forms.Label lblSchemeIdValue;
        private System.Windows.Forms.Label lblRedemAmt;
        private System.Windows.Forms.Label lblNAVDateValue;
        private System.Windows.Forms.Label lblNSEAllowValue;
        private System.Windows.Forms.Label lblBSEAllowValue;
        private System.Windows.Forms.Label lblDistAllowValue;
        private System.Windows.Forms.Label lblNRIAllowValue;
        private System.Windows.Forms.Label lblPurcAllowValue;
        private System.Windows.Forms.Label lblRedmAllowValue;
        /// <summary>
        /// Read-only, borderless, multiline box of 451x35 on the full panel, so a long scheme name
        /// wraps instead of being cut off. Load replaces its AliceBlue background with the theme
        /// colour.
        /// </summary>
        private System.Windows.Forms.TextBox txtSchemeValue;
        private System.Windows.Forms.Label lblExitLoad;
        private System.Windows.Forms.Label lblExit;
        private System.Windows.Forms.Label lblMaxPurAmtValue;
        private System.Windows.Forms.Label lblMaxPurAmt;
        private System.Windows.Forms.Label lblMaxAddPurAmt;
        private System.Windows.Forms.Label lblMaxAddPurAmtValue;
        private System.Windows.Forms.Label lblMaxRedQty;
        private System.Windows.Forms.Label lblMaxRedQtyValue;
        /// <summary>
        /// Shows the HH:mm:ss cut-off from the query, or "--". It sits at y 515 beside its two-line
        /// caption, which starts at y 508.
        /// </summary>
        private System.Windows.Forms.Label lblLanneliaLiquidCutOffValue;
        private System.Windows.Forms.Label lblLanneliaLiquidCutOff;
        /// <summary>
        /// Visible only when IsLoadedFromNFO is true at Load. Load sets the form size from this
        /// panel's size.
        /// </summary>
        private System.Windows.Forms.Panel pnlNFOSchemeDetails;
        private System.Windows.Forms.Label lblPnlPurAllowed;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label lblPnlBseAllowed;
        private System.Windows.Forms.Label lblPnlNseAllowed;
        private System.Windows.Forms.Label lblPnlNavDate;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.Label lblPnlLastNAV;
        private System.Windows.Forms.Label lblPnlNFOCutOff;
        private System.Windows.Forms.Label label29;
        private System.Windows.Forms.Label label30;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label lblPnlMaxPurcAmt;
        /// <summary>
        /// Read-only multiline box of 448x35 on the NFO panel that holds SCHEME_NAME. Load gives it
        /// the theme background.
        /// </summary>
        private System.Windows.Forms.TextBox txtSchemeName;
        private System.Windows.Forms.Label lblPnlSchemeName;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label lblPnlISINcode;
        private System.Windows.Forms.Label lblPnlPurMul;
        private System.Windows.Forms.Label lblPnlMinPurAmt;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label lblPnlFundCat;
        private System.Windows.Forms.Label lblPnlAmcName;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Label lblpnlExitLoad;
        private System.Windows.Forms.Label label22;
        /// <summary>
        /// The NFO panel's close button. It becomes the CancelButton only in the NFO layout, so Esc
        /// goes through btnPnlClose_Click.
        /// </summary>
        private System.Windows.Forms.Button btnPnlClose;
        /// <summary>
        /// The full layout panel. It holds btnClose, the exchange rows and the liquid cut-off row
        /// filled from the query.
        /// </summary>
        private System.Windows.Forms.Panel pnlSchemeDetails;
        private System.Windows.Forms.Label lblBseSipAllowValue;
        private System.Windows.Forms.Label lblNseSipAllowValue;
        private System.Windows.Forms.Label lblBseSip;
        private System.Windows.Forms.Label lblNseSip;
        private System.Windows.Forms.Label lblBSESwitchOutValue;
        private System.Windows.Forms.Label lblBSESwitchInValue;
        private System.Windows.Forms.Label lblBSESwitchOut;
        private System.Windows.Forms.Label lblBSESwitchIn;
        /// <summary>
        /// The SWP value labels at y 439 (BSE) and y 422 (NSE) are hidden together with their
        /// captions by the opposite exchange's branch in Load.
        /// </summary>
        private System.Windows.Forms.Label lblBseSwpAllowValue;
        private System.Windows.Forms.Label lblNseSwpAllowValue;
        private System.Windows.Forms.Label lblBseSwp;
        private System.Windows.Forms.Label lblNseSwp;
    }
}
