/*
 * Lets the user filter securities by exchange, market type, instrument, symbol, expiry, strike and
 * option type, list the matches in the left grid, move chosen rows to the right grid, and on OK
 * push each chosen row into the active market watch window. Load fills the exchange, market-type
 * and instrument combos in that order, because each later list is built from the text of the
 * earlier combos; afterwards the exchange and instrument change handlers re-run that chain, and
 * both do nothing until isFormLoaded is set. Normal market types filter the in-memory SEM master
 * table with a DataTable.Select expression, while market type "SS" builds a SQL query on
 * SPREAD_CMB_MASTER and joins the two leg IDs into one value. Both search paths rebuild the shared
 * ldtSecurityList with the column names that Add, Add All and OK later read by name from the
 * grids. OK either fills the market watch directly (UDP mode) or also sends details and streamer
 * registrations, counting new tokens against SecuritiesAllowed.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Security.Permissions;
using System.Windows.Forms;
using RaldeVia.MiraVex;
using RaldeVia.BRAVERELComponentLayer.ExtendedControls;

namespace EvtaNo.BNCSUI
{
    public partial class frmAddMulSecurity : Form
    {
        /// <summary>
        /// Table that the left grid is bound to after a search; PopulateSearchSecurityData and
        /// PopulateSpreadSecurityData each replace it with a new instance on every call.
        /// </summary>
        private DataTable ldtSecurityList = null;
        /// <summary>
        /// Market type seen on the previous run of cboMktType_SelectedIndexChanged; the right grid
        /// is emptied only when the newly selected market type differs from this value, so
        /// reselecting the same type keeps the chosen rows.
        /// </summary>
        private String mktType = string.Empty;
        /// <summary>
        /// Set to true only at the end of a successful Load; the exchange and instrument change
        /// handlers return at once until then, so the combo events raised while PopulateControls
        /// fills the lists do not start a second round of population. If PopulateControls throws,
        /// Load's catch leaves it false and those handlers stay inert.
        /// </summary>
        private Boolean isFormLoaded = false;
        /// <summary>
        /// Counts securities placed into the market watch by this form instance; it starts at 0, is
        /// only incremented in btnOk_Click and is never reset in this class, so it keeps counting
        /// across OK clicks.
        /// </summary>
        private Int32 mktWatchindex;
        
        /// <summary>
        /// Enables composited painting to reduce flicker
        /// </summary>
        protected override CreateParams CreateParams
        {
            // Callers of this getter must hold unmanaged-code permission under code access
            // security before the window creation parameters are returned.
            [SecurityPermission(SecurityAction.Demand, UnmanagedCode = true)]
            get
            {
                // Starts from the framework's own parameters so that only the extended style
                // changes and every other window setting stays as the base form built it.
                CreateParams cp = base.CreateParams;
                // The bit is ORed in rather than assigned so any extended styles already present
                // on the form are kept.
                cp.ExStyle |= 0x02000000;	// Turn on WS_EX_COMPOSITED
                return cp;
            }
        }
        
        /// <summary>
        /// InitializeComponent must run first because InitializeResource reads and changes the
        /// grids and the form it creates; settings applied in InitializeResource therefore override
        /// the designer values.
        /// </summary>
        public frmAddMulSecurity()
        {
            InitializeComponent();
            InitializeResource();
        }
        /// <summary>
        /// Runs PopulateControls, positions the form, then sets isFormLoaded last so that change
        /// events raised while the combos are being filled are ignored; an exception is logged and
        /// the form stays open with the flag still false.
        /// </summary>
        private void frmAddMulSecurity_Load(Object sender, EventArgs e)
        {
            try
            {
                PopulateControls();
                SettingsManager.SetFormPosition(this, clsConstantsEnums.EnumFormPosition.TOP_CENTRE);
                  isFormLoaded = true;
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.UI, "frmAddMulSecurity",
                                                            "frmAddMulSecurity_Load",
                                                            ex, "", clsConstantsEnums.EnumCriticality.S,
                                                            clsConstantsEnums.EnumRespOutputColor.Red, 
                                                            String.Empty,
                                                            clsConstantsEnums.EnumRequestType.CD);
            }
        }
        /// <summary>
        /// Populates all the Combo boxex fo searching
        /// </summary>
        private void PopulateControls()
        {
            // The order matters: the market-type query filters on the exchange text, and the
            // instrument list depends on both the exchange text and whether the market type is
            // "SS".
            PopulateExchange();
            PopulateMKTType();
            PopulateInstrumentType();
        }

        /// <summary>
        /// Populates all the exchange's
        /// </summary>
        private void PopulateExchange()
        {
            try
            {
                // The helper takes a ref Object parameter, so the combo is assigned to an Object
                // local before the call.
                Object lobjcomboBox = cboExchId;
                clsBALCommon.gobjclsFunction.PopulateExchange(ref lobjcomboBox, false);
                // Preselects the user's default exchange only when one is configured and the list
                // is not empty; setting Text can raise cboExchId_SelectedIndexChanged, which
                // returns early here because isFormLoaded is still false.
                if (clsBALCommon.gobjclsVariable.UserExchange != "" && (cboExchId.Items.Count > 0))
                {
                    cboExchId.Text = clsBALCommon.gobjclsVariable.UserExchange;
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.UI, "frmAddMulSecurity",
                                                                  "PopulateExchange",
                                                                  ex, "", clsConstantsEnums.EnumCriticality.S,
                                                                  clsConstantsEnums.EnumRespOutputColor.Red,
                                                                  String.Empty,
                                                                  clsConstantsEnums.EnumRequestType.CD);
            }
        }
        /// <summary>
        /// Populates the Market Type based on the Exchange selected in Combobox
        /// </summary>
        private void PopulateMKTType()
        {
            // Receives at most one query from the cascade below; if no segment flag is set at all
            // it stays empty and that empty text is passed to the query helper.
            string lstrQuery = string.Empty;
            string storeQuery = string.Empty;
            // Set to 1 by each branch whose query includes drv_book_type_master.
            int isIndex = 0;
            // Set to 1 by the branches that add CDX_BOOK_TYPE_MASTER or CMD_MCX_BOOK_MASTER,
            // except the derivatives-plus-commodity branch, which sets only isIndex.
            int isL = 0;
            try
            {
                // "ALL" maps to an empty prefix, so every LIKE 'prefix%' condition below becomes
                // LIKE '%' and matches all exchanges; any other exchange text has its single
                // quotes doubled so it stays inside the SQL string literal.
                if (cboExchId.Text.Trim() == "ALL")
                {
                    storeQuery = string.Empty;
                }
                else
                {
                    storeQuery = cboExchId.Text.Trim().Replace("'", "''");
                }
                // The blocks below try the widest combination first, and each later block runs
                // only while lstrQuery is still empty, so at most one UNION query is chosen.
                // Example: with NSE, NSE derivatives and MCX enabled but currency off, this block
                // fails at gblnNSECdx and the next block unions the derivatives, equity and
                // commodity tables.
                if (clsVariables.gblnNSE || clsVariables.gblnBSE)
                {
                    if (clsVariables.gblnNSEDrv || clsVariables.gblnBSEDrv)
                    {
                        if (clsVariables.gblnNSECdx)
                        {
                            if (clsVariables.gblnMCXCmd || clsVariables.gblnNCDEXCmd)
                            {
                                isIndex = 1;
                                isL = 1;
                                lstrQuery = "select distinct BTM_EMM_MKT_TYPE from drv_book_type_master where BTM_EMM_EXM_EXCH_ID like '" + storeQuery + "%'  " +
                                                             "UNION select distinct BTM_EMM_MKT_TYPE from equity_book_type_master where BTM_EMM_EXM_EXCH_ID like '" + storeQuery + "%' " +
                                                             "UNION select distinct BTM_EMM_MKT_TYPE from CDX_BOOK_TYPE_MASTER where btm_emm_exm_exch_id like '" + storeQuery + "%' " +
                                                             "UNION select distinct BTM_EMM_MKT_TYPE from CMD_MCX_BOOK_MASTER where btm_emm_exm_exch_id like '" + storeQuery + "%' ";
                            }
                        }
                    }
                }
                if (lstrQuery.Length == 0 && (clsVariables.gblnNSE || clsVariables.gblnBSE))
                {
                    if (clsVariables.gblnNSEDrv || clsVariables.gblnBSEDrv)
                    {
                        if (clsVariables.gblnMCXCmd || clsVariables.gblnNCDEXCmd)
                        {
                            isIndex = 1;
                            lstrQuery = "select distinct BTM_EMM_MKT_TYPE from drv_book_type_master where BTM_EMM_EXM_EXCH_ID like '" + storeQuery + "%'  " +
                                                       "UNION select distinct BTM_EMM_MKT_TYPE from equity_book_type_master where BTM_EMM_EXM_EXCH_ID like '" + storeQuery + "%' " +
                                                       "UNION select distinct BTM_EMM_MKT_TYPE from CMD_MCX_BOOK_MASTER where btm_emm_exm_exch_id like '" + storeQuery + "%' ";
                        }
                    }
                }
                if (lstrQuery.Length == 0 && (clsVariables.gblnNSE || clsVariables.gblnBSE))
                {
                    if (clsVariables.gblnNSECdx)
                    {
                        if (clsVariables.gblnMCXCmd || clsVariables.gblnNCDEXCmd)
                        {
                            isL = 1;
                            lstrQuery = "select distinct BTM_EMM_MKT_TYPE from equity_book_type_master where BTM_EMM_EXM_EXCH_ID like '" + storeQuery + "%' " +
                                                       "UNION select distinct BTM_EMM_MKT_TYPE from CDX_BOOK_TYPE_MASTER where btm_emm_exm_exch_id like '" + storeQuery + "%' " +
                                                       "UNION select distinct BTM_EMM_MKT_TYPE from CMD_MCX_BOOK_MASTER where btm_emm_exm_exch_id like '" + storeQuery + "%' ";
                        }
                    }
                }
                // From here on each block pairs the equity table with just one other segment, in
                // the order derivatives, currency, commodity.
                if (lstrQuery.Length == 0 && (clsVariables.gblnNSE || clsVariables.gblnBSE))
                {
                    if (clsVariables.gblnNSEDrv || clsVariables.gblnBSEDrv)
                    {
                        isIndex = 1;
                        lstrQuery = "select distinct BTM_EMM_MKT_TYPE from drv_book_type_master where BTM_EMM_EXM_EXCH_ID like '" + storeQuery + "%'  " +
                                                   "UNION select distinct BTM_EMM_MKT_TYPE from equity_book_type_master where BTM_EMM_EXM_EXCH_ID like '" + storeQuery + "%' ";
                    }
                }
                if (lstrQuery.Length == 0 && (clsVariables.gblnNSE || clsVariables.gblnBSE))
                {
                    if (clsVariables.gblnNSECdx)
                    {
                        isL = 1;
                        lstrQuery = "select distinct BTM_EMM_MKT_TYPE from equity_book_type_master where BTM_EMM_EXM_EXCH_ID like '" + storeQuery + "%' " +
                                                   "UNION select distinct BTM_EMM_MKT_TYPE from CDX_BOOK_TYPE_MASTER where btm_emm_exm_exch_id like '" + storeQuery + "%' ";
                    }
                }
                if (lstrQuery.Length == 0 && (clsVariables.gblnNSE || clsVariables.gblnBSE))
                {
                    if (clsVariables.gblnMCXCmd || clsVariables.gblnNCDEXCmd)
                    {
                        isL = 1;
                        lstrQuery = "select distinct BTM_EMM_MKT_TYPE from equity_book_type_master where BTM_EMM_EXM_EXCH_ID like '" + storeQuery + "%' " +
                                                   "UNION select distinct BTM_EMM_MKT_TYPE from CMD_MCX_BOOK_MASTER where btm_emm_exm_exch_id like '" + storeQuery + "%' ";
                    }
                }
                // Reached only when no combination matched. If an equity flag is on, only the
                // equity table is queried; otherwise the first enabled single segment in the order
                // derivatives, currency, commodity is used.
                if (lstrQuery.Length == 0)
                {
                    if (clsVariables.gblnNSE || clsVariables.gblnBSE)
                    {
                        lstrQuery = "select distinct BTM_EMM_MKT_TYPE from equity_book_type_master where BTM_EMM_EXM_EXCH_ID like '" + storeQuery + "%' ";
                    }
                    else if (clsVariables.gblnNSEDrv || clsVariables.gblnBSEDrv)
                    {
                        isIndex = 1;
                        lstrQuery = "select distinct BTM_EMM_MKT_TYPE from drv_book_type_master where BTM_EMM_EXM_EXCH_ID like '" + storeQuery + "%' ";
                    }
                    else if (clsVariables.gblnNSECdx)
                    {
                        isL = 1;
                        lstrQuery = "select distinct BTM_EMM_MKT_TYPE from CDX_BOOK_TYPE_MASTER where btm_emm_exm_exch_id like '" + storeQuery + "%' ";
                    }
                    else if (clsVariables.gblnMCXCmd || clsVariables.gblnNCDEXCmd)
                    {
                        isL = 1;
                        lstrQuery = "select distinct BTM_EMM_MKT_TYPE from CMD_MCX_BOOK_MASTER where btm_emm_exm_exch_id like '" + storeQuery + "%' ";
                    }
                }
                // The market-type list is cleared only when a table comes back, so a null result
                // leaves the previously loaded market types in the combo.
                DataTable ldtType = clsBALCommon.gobjclsFunction.CommonDatabaseQueryMasters(lstrQuery);
                if (ldtType != null)
                {
                    cboMktType.Items.Clear();
                    if (ldtType.Rows.Count > 0)
                    {
                        for (int i = 0; i < ldtType.Rows.Count; i++)
                        {
                            // Rows are filtered by exchange: NSE drops "SP", BSE drops "AU", MCX
                            // and NCDEX keep every row, and any other exchange text, including
                            // "ALL", adds nothing to the list.
                            if (cboExchId.Text == "NSE")
                            {
                                if (ldtType.Rows[i][0].ToString() != "SP")
                                {
                                    cboMktType.Items.Add(ldtType.Rows[i][0]);
                                }
                            }
                            else if (cboExchId.Text == "BSE" && ldtType.Rows[i][0].ToString() != "AU")
                            {
                                cboMktType.Items.Add(ldtType.Rows[i][0]);
                            }
                            else if (cboExchId.Text == "MCX" || cboExchId.Text == "NCDEX")
                            {
                                cboMktType.Items.Add(ldtType.Rows[i][0]);
                            }
                        }
                    }
                }

                // "NL" is preferred as the default; otherwise the first item is chosen. Setting
                // SelectedItem raises cboMktType_SelectedIndexChanged, which rebuilds the
                // instrument list and empties the left grid.
                if (cboMktType.Items.Count > 0)
                {
                    if (cboMktType.Items.Contains("NL"))
                    {
                        cboMktType.SelectedItem = "NL";
                    }
                    else
                    {
                        cboMktType.SelectedItem = cboMktType.Items[0];
                    }
                }
                // Every branch except the equity-only one sets one of the two flags, so for NSE
                // "SS" is appended whenever a derivatives, currency or commodity table was
                // queried. It is added after the default was chosen, so it is never auto-selected
                // and sits at the end of the list.
                if (isIndex == 1 || isL == 1)
                {
                    if (cboExchId.Text.Trim() == "NSE")
                    {
                        cboMktType.Items.Add("SS");
                    }
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogException(clsConstantsEnums.EnumLogFOR.UI, ex);
            }
        }
        /// <summary>
        /// Populates the Instruments for drv or equity based on the Exchange selected in Combobox
        /// </summary>
        private void PopulateInstrumentType()
        {
            // Only the "SS" branch executes a query here; it replaces this text when a derivatives
            // or currency flag is on, otherwise this instrument-master query runs as its fallback.
            // Quotes in the exchange text are doubled.
            string lstrQuery = "select * from INSTRUMENT_MASTER where ins_exch_id = '" + cboExchId.Text.Replace("'", "''") + "' and ins_instrument_id <> 'ALL'";
            try
            {
                Object lobjcomboBox = cboInstType;
                if (cboMktType.Text != "SS")
                {
                    // The shared flag is set before every non-spread population and is not reset
                    // anywhere in this form.
                    clsVariables.gblnUNDCdx = true;
                    if (cboExchId.Text != "ALL")
                    {
                        clsBALCommon.gobjclsFunction.PopulateInstrument(ref lobjcomboBox, cboExchId.Text, false);
                    }
                    else
                    {
                        clsBALCommon.gobjclsFunction.PopulateInstrument(ref lobjcomboBox, cboExchId.Text, false);
                    }
                }
                else
                {
                    // Spread instruments come from SPREAD_CMB_MASTER: segment 'D' when a
                    // derivatives flag is on, 'F' when the currency flag is on, and both when both
                    // are on.
                    if ((clsVariables.gblnNSEDrv || clsVariables.gblnBSEDrv) && clsVariables.gblnNSECdx)
                    {
                        lstrQuery = "select distinct SCM_INSTRUMENT_NAME1 from SPREAD_CMB_MASTER where SCM_SEGMENT='D' OR SCM_SEGMENT='F'";
                    }
                    else if (clsVariables.gblnNSEDrv || clsVariables.gblnBSEDrv)
                    {
                        lstrQuery = "select distinct SCM_INSTRUMENT_NAME1 from SPREAD_CMB_MASTER where SCM_SEGMENT='D'";
                    }
                    else if (clsVariables.gblnNSECdx)
                    {
                        lstrQuery = "select distinct SCM_INSTRUMENT_NAME1 from SPREAD_CMB_MASTER where SCM_SEGMENT='F'";
                    }
                    DataTable ldtInst = clsBALCommon.gobjclsFunction.CommonDatabaseQueryMasters(lstrQuery);

                    // Clearing DataSource first detaches the previous list before the member names
                    // change; assigning the table last binds it once with DisplayMember and
                    // ValueMember already set.
                    cboInstType.DataSource = null;
                    cboInstType.DisplayMember = "SCM_INSTRUMENT_NAME1";
                    cboInstType.ValueMember = "SCM_INSTRUMENT_NAME1";
                    cboInstType.DataSource = ldtInst;
                    if (cboInstType.Items.Count != 0)
                    {
                        cboInstType.SelectedItem = cboInstType.Items[0];
                    }
                }
                // Runs for both branches; with a bound table the selected item is a row view
                // rather than a string, which is why the EQUITY test below reads Text instead of
                // SelectedItem.
                if (cboInstType.Items.Count != 0)
                {
                    cboInstType.SelectedItem = cboInstType.Items[0];
                }
                // Equity has no option type, strike or expiry, so those inputs are disabled and
                // option types left from an earlier instrument are removed; DataSource is cleared
                // first because Items cannot be cleared while the combo is bound.
                if (cboInstType.SelectedItem != null && cboInstType.Text == "EQUITY")
                {
                    cboOpType.Enabled = false;
                    numStrikePrice.Enabled = false;
                    cboExpiryDate.Enabled = false;
                    txtexpdt1.Enabled = false;
                    if (cboOpType.Items.Count > 0)
                    {
                        cboOpType.DataSource = null;
                        cboOpType.Items.Clear();
                    }
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.UI,
                                                                 "MDI", "PopulateInstrumentType" + Name,
                                                                 ex, "", clsConstantsEnums.EnumCriticality.S,
                                                                 clsConstantsEnums.EnumRespOutputColor.Red,
                                                                 String.Empty,
                                                                 clsConstantsEnums.EnumRequestType.CD);
            }
        }

        /// <summary>
        /// Populate the Option type
        /// </summary>
        private void PopulateOptioType()
        {
            try
            {
                // Fills the option-type combo for the current exchange and instrument text; it is
                // called only from the instrument change handler when the selected instrument is
                // listed in coll_OPTIONS.
                Object lobjcomboBox = cboOpType;
                clsBALCommon.gobjclsFunction.PopulateOptionType(ref lobjcomboBox, cboExchId.Text, cboInstType.Text, false);
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.UI,
                                                                "frmAddMulSecurity",
                                                                "PopulateOptioType",
                                                                ex, "", clsConstantsEnums.EnumCriticality.S,
                                                                clsConstantsEnums.EnumRespOutputColor.Red,
                                                                String.Empty,
                                                                clsConstantsEnums.EnumRequestType.CD);
            }
        }

        private void ClearSymbol()
        {
            txtSymbol.Text = "";
        }

        /// <summary>
        /// Empties both grids and unbinds them; the instrument change handler calls it when
        /// switching to an option instrument, so results and chosen rows from the previous
        /// instrument are dropped.
        /// </summary>
        private void ClearAllGrid()
        {
            try
            {
                dgvSelect.Rows.Clear();
                dgvSelected.Rows.Clear();
                dgvSelect.DataSource = null;
                dgvSelected.DataSource = null;
                dgvSelected.Rows.Clear();
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.UI, "frmAddMulSecurity",
                                                                "ClearAllGrid",
                                                                ex, "", clsConstantsEnums.EnumCriticality.S,
                                                                clsConstantsEnums.EnumRespOutputColor.Red, 
                                                                String.Empty,
                                                                clsConstantsEnums.EnumRequestType.CD);
            }
        }

        private void ClearExpiry()
        {

        }
        /// <summary>
        /// Intializes the color and Font of the Screen according to the Setting
        /// </summary>
        private void InitializeResource()
        {
            try
            {
                // GetFormSettings takes a ref Form, so this form is assigned to a local before the
                // call.
                Form lfrmFormObject = this;
                clsUICommon.GetFormSettings(ref lfrmFormObject, clsConstantsEnums.EnumFormWindowType.CHILD);
                // Both grids share the saved "MultipleSecurityList" layout; the right grid is
                // never bound to data in this form, so the named cells that Add, Add All and OK
                // write and read must exist in that layout.
                SettingsManager.LoadGridColumnSettings(ref dgvSelect, "MultipleSecurityList");
                SettingsManager.LoadGridColumnSettings(ref dgvSelected, "MultipleSecurityList");
                // Multi-select lets Add and Remove act on several highlighted rows in one click.
                dgvSelect.MultiSelect = true;
                dgvSelected.MultiSelect = true;
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.UI,
                                                                "frmAddMulSecurity",
                                                                "InitializeResource",
                                                                ex, "", clsConstantsEnums.EnumCriticality.S,
                                                                clsConstantsEnums.EnumRespOutputColor.Red,
                                                                String.Empty,
                                                                clsConstantsEnums.EnumRequestType.CD);
            }
        }

        /// <summary>
        /// Searches Security according to the combination entered in the combo box
        /// Returns a datatable containing the result obtained from the sem table based on the combination
        /// </summary>
        private void SearchSecurityData()
        {
            try
            {
                String lstrWhereClause = string.Empty;

                // Non-spread market types filter the in-memory master table with a DataTable
                // expression; "SS" instead builds a SQL query against the spread master.
                if (cboMktType.Text != "SS")
                {
                    // Equity is matched on SEM_SMST_SECURITY_ID and every other instrument on
                    // SYMBOL, the same fields that SecuritySearch lists for the symbol lookup.
                    String lstrSearchField = "SEM_SMST_SECURITY_ID";
                    if (cboInstType.Text.ToString() != "EQUITY")
                    {
                        lstrSearchField = "SYMBOL";
                    }
                    // A typed symbol becomes a prefix match, so "INF" gives SYMBOL like 'INF%'; an
                    // empty box gives like '%'. Either way the clause is not empty afterwards, so
                    // the later filters are appended to it.
                    if (txtSymbol.Text.Trim() != string.Empty)
                    {
                        if (lstrWhereClause.Length == 0)
                        {
                            lstrWhereClause = lstrSearchField + " like " + "'" + txtSymbol.Text.Trim().Replace("'", "''") + "%'";
                        }
                        else
                        {
                            lstrWhereClause = lstrWhereClause + " And " + lstrSearchField + " like " + "'%" + txtSymbol.Text.Trim().Replace("'", "''") + "%'";
                        }
                    }
                    else
                    {
                        if (lstrWhereClause.Length == 0)
                        {
                            lstrWhereClause = lstrSearchField + " like " + "'%'";
                        }
                        else
                        {
                            lstrWhereClause = lstrWhereClause + " And " + lstrSearchField + " like " + "'%'";
                        }
                    }
                    // With an exchange selected its text is added as a quoted equality test, or
                    // SEM_EXM_EXCH_ID <> 0 when its SelectedValue is "-1"; with no selection no
                    // exchange condition is added.
                    if (cboExchId.SelectedIndex != -1)
                    {
                        if (cboExchId.SelectedValue.ToString() != "-1")
                        {
                            if (lstrWhereClause.Length == 0)
                            {
                                lstrWhereClause = "SEM_EXM_EXCH_ID = " + cboExchId.SelectedValue.ToString();
                            }
                            else
                            {
                                lstrWhereClause = lstrWhereClause + " And SEM_EXM_EXCH_ID = " + "'" + cboExchId.Text.Replace("'", "''") + "'";
                            }
                        }
                        else
                        {
                            if (lstrWhereClause.Length == 0)
                            {
                                lstrWhereClause = "SEM_EXM_EXCH_ID <> 0";
                            }
                            else
                            {
                                lstrWhereClause = lstrWhereClause + " And SEM_EXM_EXCH_ID <> 0";
                            }
                        }
                    }
                    if (lstrWhereClause.Length != 0)
                    {
                        if (lstrWhereClause.Length == 0)
                        {
                            lstrWhereClause = "INSTRUMENT_NAME = " + cboInstType.SelectedValue.ToString();
                        }
                        else
                        {
                            // The instrument's display text, with quotes doubled, is compared
                            // against INSTRUMENT_NAME.
                            lstrWhereClause = lstrWhereClause + " And INSTRUMENT_NAME = " + "'" + cboInstType.Text.Replace("'", "''") + "'";
                        }

                        // For non-equity instruments each extra filter is added only when set:
                        // option type only for instruments in coll_OPTIONS with a selected type
                        // other than "-1", strike only when non-zero, expiry only when the combo
                        // has text.
                        if (cboInstType.Text != "EQUITY")
                        {
                            if (clsBALCommon.gobjclsVariable.coll_OPTIONS[cboInstType.Text] && cboOpType.SelectedItem != null && cboOpType.Text != "-1")
                            {
                                lstrWhereClause = lstrWhereClause + " And OPTION_TYPE = '" + cboOpType.Text.Trim().Replace("'", "''") + "' ";
                            }

                            // The decimal is written unquoted with the current culture's ToString,
                            // so a strike of 1500.50 appends STRIKE_PRICE = 1500.50 where the
                            // culture uses a dot.
                            if (numStrikePrice.Value != 0)
                            {
                                lstrWhereClause = lstrWhereClause + " And STRIKE_PRICE = " + numStrikePrice.Value.ToString();
                            }
                            if (cboExpiryDate.Text != "")
                            {
                                // The expiry text is parsed with the current culture and rewritten
                                // as two-digit day, two-digit month and four-digit year joined by
                                // slashes, so day 5 of month 3 starts '05/03/'; text that cannot
                                // be parsed throws, the exception is logged and the grid keeps its
                                // previous binding.
                                DateTime dt = Convert.ToDateTime(cboExpiryDate.Text).Date;
                                string dtExpiry = dt.Day.ToString("00") + "/" + dt.Month.ToString("00") + "/" + dt.Year;
                                lstrWhereClause = lstrWhereClause + " And EXPIRY_DATE = " + "'" + dtExpiry + "'";
                            }
                        }

                        // Any checked future box limits results to rows with a non-zero
                        // SEM_VOLATILITY; checking a box also forces the instrument to EQUITY
                        // through the check-box handlers.
                        if (chkFarFt.Checked || chkNearFt.Checked || chkNextFt.Checked)
                        {
                            lstrWhereClause += " And SEM_VOLATILITY <> 0 ";
                        }

                    }
                    // An empty clause makes PopulateSearchSecurityData return null, which unbinds
                    // the left grid.
                    dgvSelect.DataSource = PopulateSearchSecurityData(lstrWhereClause);
                }
                else
                {
                    // The spread path ignores the clause built above and takes all its filters
                    // from the controls in CallSpreadQuery.
                    String lstrSpreadQuery = CallSpreadQuery();
                    dgvSelect.DataSource = PopulateSpreadSecurityData(lstrSpreadQuery);
                }
                // The exchange security ID is hidden in both grids. For non-equity the left grid
                // also hides SEM_SMST_SECURITY_ID and shows SYMBOL; for equity that column stays
                // visible because PopulateSearchSecurityData filled it with the exchange ID. A
                // missing column throws here and is logged.
                if (cboInstType.Text.ToString() != "EQUITY")
                {
                    dgvSelect.Columns["SEM_EXCH_SECURITY_ID"].Visible = false;
                    dgvSelected.Columns["SEM_EXCH_SECURITY_ID"].Visible = false;
                    dgvSelect.Columns["SEM_SMST_SECURITY_ID"].Visible = false;
                    dgvSelect.Columns["SYMBOL"].Visible = true;
                    dgvSelected.Columns["SEM_SMST_SECURITY_ID"].Visible = true;
                    dgvSelected.Columns["SYMBOL"].Visible = true;
                }
                else
                {
                    dgvSelect.Columns["SEM_EXCH_SECURITY_ID"].Visible = false;
                    dgvSelected.Columns["SEM_EXCH_SECURITY_ID"].Visible = false;
                    dgvSelect.Columns["SEM_SMST_SECURITY_ID"].Visible = true;
                    dgvSelect.Columns["SYMBOL"].Visible = true;
                    dgvSelected.Columns["SEM_SMST_SECURITY_ID"].Visible = true;
                    dgvSelected.Columns["SYMBOL"].Visible = true;
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.UI, "frmAddMulSecurity",
                                                                    "SearchSecurityData",
                                                                    ex, "", clsConstantsEnums.EnumCriticality.S,
                                                                    clsConstantsEnums.EnumRespOutputColor.Red,
                                                                    String.Empty,
                                                                    clsConstantsEnums.EnumRequestType.CD);
            }
        }

        /// <summary>
        /// Builds the SQL for spread combinations, aliasing the first leg's columns to the names
        /// the normal search uses so PopulateSpreadSecurityData can read both paths the same way;
        /// every filter starts with " and " because the WHERE clause always begins with an
        /// instrument condition.
        /// </summary>
        private string CallSpreadQuery()
        {
            string strQuery = string.Empty;
            try
            {
                // For "ALL" the instrument condition is LIKE '*' instead of an equality on the
                // selected spread instrument.
                if (cboInstType.Text != "ALL")
                {
                    strQuery = " select a.SCM_SECURITY_ID1 as SEM_SMST_SECURITY_ID,a.SCM_SECURITY_ID2 as SCM_SECURITY_ID2,'NSE' as SEM_EXM_EXCH_ID,a.SCM_INSTRUMENT_NAME1 as INSTRUMENT_NAME,a.SCM_SYMBOL1 as SYMBOL,a.SCM_SYMBOL2, a.SCM_COMB_EXP as EXPIRY_DATE,a.SCM_STRIKE_PRICE1 as STRIKE_PRICE ,a.SCM_OPTION_TYPE1 as OPTION_TYPE FROM  SPREAD_CMB_MASTER a WHERE  a.SCM_INSTRUMENT_NAME1 = '" + cboInstType.Text.Replace("'", "''") + "' ";
                }
                else
                {
                    strQuery = " select a.SCM_SECURITY_ID1 as SEM_SMST_SECURITY_ID,a.SCM_SECURITY_ID2 as SCM_SECURITY_ID2,'NSE' as SEM_EXM_EXCH_ID,a.SCM_INSTRUMENT_NAME1 as INSTRUMENT_NAME,a.SCM_SYMBOL1 as SYMBOL,a.SCM_SYMBOL2, a.SCM_COMB_EXP as EXPIRY_DATE,a.SCM_STRIKE_PRICE1 as STRIKE_PRICE ,a.SCM_OPTION_TYPE1 as OPTION_TYPE FROM  SPREAD_CMB_MASTER a WHERE  a.SCM_INSTRUMENT_NAME1 like '*'  ";
                }
                // The symbol must equal the first leg's symbol exactly, unlike the prefix match of
                // the non-spread search.
                if (txtSymbol.Text != "")
                {
                    strQuery = strQuery + " and a.SCM_SYMBOL1 = '" + txtSymbol.Text.Replace("'", "''") + "' ";
                }
                if (cboExpiryDate.Text != "")
                {
                    strQuery = strQuery + " and a.SCM_COMB_EXP =  '" + cboExpiryDate.Text.Trim().Replace("'", "''") + "' ";
                }
                // The second-expiry picker's text is parsed and rewritten as two-digit day,
                // two-digit month and year with slashes, then compared with SCM_EXPIRY_DATE2.
                if (txtexpdt2.Text !=null && txtexpdt2.Text!="")
                {
                    DateTime dt = Convert.ToDateTime(txtexpdt2.Text).Date;
                    string dtExpiry = dt.Day.ToString("00") + "/" + dt.Month.ToString("00") + "/" + dt.Year;
                    strQuery = strQuery + " and a.SCM_EXPIRY_DATE2 =  '" + dtExpiry + "' ";
                }
                // A non-zero strike is compared with the first leg's strike price, written
                // unquoted with the current culture's decimal format.
                if (numStrikePrice.Value != 0)
                {
                    strQuery = strQuery + " and a.SCM_STRIKE_PRICE1 like " + numStrikePrice.Value.ToString() + " ";
                }
                if (cboOpType.Text != null && cboOpType.Text != "")
                {
                    strQuery = strQuery + " and a.SCM_OPTION_TYPE1 like '" + cboOpType.Text.Replace("'", "''") + "' ";
                }
                // The ORDER BY is added whenever the exchange combo shows text, sorting by symbol,
                // instrument, both expiries, strike and option type.
                if (cboExchId.Text != "")
                {
                    strQuery += "ORDER BY SCM_SYMBOL1,SCM_INSTRUMENT_NAME1,SCM_EXPIRY_DATE1,SCM_EXPIRY_DATE2,SCM_STRIKE_PRICE1,SCM_OPTION_TYPE1  asc";
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.UI, "Add Multiple Security Add All", this.Text + "CallSpreadQuery",
                                                           ex, "", clsConstantsEnums.EnumCriticality.S,
                                                           clsConstantsEnums.EnumRespOutputColor.Red, 
                                                           String.Empty,
                                                           clsConstantsEnums.EnumRequestType.CD);
            }
            // After an exception the partly built query is still returned, and the caller runs
            // whatever text it holds.
            return strQuery;
        }

        /// <summary>
        /// Builds the left-grid table for spread rows with the same columns as
        /// PopulateSearchSecurityData plus SCM_SECURITY_ID2; an empty query returns null, and a
        /// query returning no rows gives an empty table that still has its columns.
        /// </summary>
        private DataTable PopulateSpreadSecurityData(string query)
        {
            // The shared field is replaced before filling, so the previous search table is dropped
            // even if this call fails partway.
            ldtSecurityList = new DataTable();
            try
            {
                ldtSecurityList.Columns.Add("SEM_EXCH_SECURITY_ID");
                ldtSecurityList.Columns.Add("SYMBOL");
                ldtSecurityList.Columns.Add("SEM_SMST_SECURITY_ID");
                ldtSecurityList.Columns.Add("EXCHANGE");
                ldtSecurityList.Columns.Add("SEM_EXM_EXCH_ID");
                ldtSecurityList.Columns.Add("INSTRUMENT_NAME");
                ldtSecurityList.Columns.Add("OPTION_TYPE");
                ldtSecurityList.Columns.Add("STRIKE_PRICE");
                ldtSecurityList.Columns.Add("EXPIRY_DATE");
                ldtSecurityList.Columns.Add("SCM_SECURITY_ID2");
                if (query.Length != 0)
                {
                    DataTable ldtQueryTable = clsBALCommon.gobjclsFunction.CommonDatabaseQueryMasters(query);
                    if (ldtQueryTable != null && ldtQueryTable.Rows.Count > 0)
                    {
                        foreach (DataRow lresultRow in ldtQueryTable.Rows)
                        {
                            DataRow ldtTemprow = ldtSecurityList.NewRow();
                            // The two leg IDs are joined with a hyphen, so legs 101 and 202 give
                            // "101-202"; for "SS" btnOk_Click sends this combined value as the
                            // security ID. SEM_EXCH_SECURITY_ID, EXCHANGE and SCM_SECURITY_ID2 are
                            // not filled for spread rows.
                            ldtTemprow["SEM_SMST_SECURITY_ID"] = lresultRow["SEM_SMST_SECURITY_ID"] + "-" + lresultRow["SCM_SECURITY_ID2"];
                            ldtTemprow["SYMBOL"] = lresultRow["SYMBOL"];
                            ldtTemprow["SEM_EXM_EXCH_ID"] = lresultRow["SEM_EXM_EXCH_ID"];
                            ldtTemprow["INSTRUMENT_NAME"] = lresultRow["INSTRUMENT_NAME"];
                            ldtTemprow["OPTION_TYPE"] = lresultRow["OPTION_TYPE"];
                            ldtTemprow["STRIKE_PRICE"] = lresultRow["STRIKE_PRICE"];
                            ldtTemprow["EXPIRY_DATE"] = lresultRow["EXPIRY_DATE"];
                            ldtSecurityList.Rows.Add(ldtTemprow);

                        }
                    }
                }
                else
                {
                    return null;
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.UI,
                                                              "PopulateSpreadSecurityData",
                                                              this.Text + " PopulateSpreadSecurityData",
                                                              ex, "", clsConstantsEnums.EnumCriticality.S,
                                                              clsConstantsEnums.EnumRespOutputColor.Red,
                                                              String.Empty,
                                                              clsConstantsEnums.EnumRequestType.CD);
            }
            return ldtSecurityList;
        }

        /// <summary>
        /// Filters the shared SEM master table with the given clause and copies the matches into a
        /// fresh table for the left grid; an empty clause returns null instead of matching every
        /// row.
        /// </summary>
        private DataTable PopulateSearchSecurityData(String pstrWhereClause)
        {
            ldtSecurityList = new DataTable();
            try
            {
                ldtSecurityList.Columns.Add("SEM_EXCH_SECURITY_ID");
                ldtSecurityList.Columns.Add("SYMBOL");
                ldtSecurityList.Columns.Add("SEM_SMST_SECURITY_ID");
                ldtSecurityList.Columns.Add("EXCHANGE");
                ldtSecurityList.Columns.Add("SEM_EXM_EXCH_ID");
                ldtSecurityList.Columns.Add("INSTRUMENT_NAME");
                ldtSecurityList.Columns.Add("OPTION_TYPE");
                ldtSecurityList.Columns.Add("STRIKE_PRICE");
                ldtSecurityList.Columns.Add("EXPIRY_DATE");
                if (pstrWhereClause.Length != 0)
                {
                    // Select takes DataColumn expression syntax, not SQL, so the LIKE patterns,
                    // quoted strings and And joins built in SearchSecurityData must follow that
                    // syntax; a malformed clause throws, is logged, and the method returns the
                    // table with columns but no rows.
                    DataRow[] ldrRowCollections = clsVariables.gdtSEMMaster.Select(pstrWhereClause);
                    foreach (DataRow lresultRow in ldrRowCollections)
                    {
                        DataRow ldtTemprow = ldtSecurityList.NewRow();
                        ldtTemprow["SEM_EXCH_SECURITY_ID"] = lresultRow["SEM_EXCH_SECURITY_ID"];
                        // For equity rows SEM_SMST_SECURITY_ID receives the exchange security ID,
                        // so the visible ID column shows the exchange code for equities; other
                        // instruments keep the master's own value.
                        if (lresultRow["INSTRUMENT_NAME"].ToString() == "EQUITY")
                        {
                            ldtTemprow["SEM_SMST_SECURITY_ID"] = lresultRow["SEM_EXCH_SECURITY_ID"];
                        }
                        else
                        {
                            ldtTemprow["SEM_SMST_SECURITY_ID"] = lresultRow["SEM_SMST_SECURITY_ID"];
                        }
                        ldtTemprow["SYMBOL"] = lresultRow["SYMBOL"];
                        ldtTemprow["SEM_EXM_EXCH_ID"] = lresultRow["SEM_EXM_EXCH_ID"];
                        ldtTemprow["INSTRUMENT_NAME"] = lresultRow["INSTRUMENT_NAME"];
                        ldtTemprow["OPTION_TYPE"] = lresultRow["OPTION_TYPE"];
                        ldtTemprow["STRIKE_PRICE"] = lresultRow["STRIKE_PRICE"];
                        ldtTemprow["EXPIRY_DATE"] = lresultRow["EXPIRY_DATE"];
                        ldtSecurityList.Rows.Add(ldtTemprow);
                    }
                }
                else
                {
                    return null;
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.UI,
                                                                 "PopulateSearchSecurityData " + Name,
                                                                 "PopulateSearchSecurityData",
                                                                 ex, string.Empty, clsConstantsEnums.EnumCriticality.S,
                                                                 clsConstantsEnums.EnumRespOutputColor.Red,
                                                                 String.Empty,
                                                                 clsConstantsEnums.EnumRequestType.CD);
            }
            return ldtSecurityList;
        }

        

        /// <summary>
        /// When the instrument combo box value is changed it repopulates the Option and Expiry combo boxes
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cboInstType_SelectedIndexChanged(Object sender, EventArgs e)
        {
            try
            {
                // Does nothing during load; afterwards it first unbinds and empties the left grid
                // so results for the old instrument cannot be added under the new one.
                if (isFormLoaded)
                {
                    dgvSelect.DataSource = null;
                    dgvSelect.Rows.Clear();
                    // coll_OPTIONS and coll_FUTURES are looked up by instrument text and tested in
                    // that order. Options clear the symbol and both grids and enable option type,
                    // strike and expiry; futures enable expiry only and remove option types;
                    // equity disables all three and empties the expiry list. Any other instrument
                    // leaves the controls as they were.
                    if (cboInstType.SelectedItem != null && clsBALCommon.gobjclsVariable.coll_OPTIONS[cboInstType.Text] == true)
                    {
                        ClearSymbol();
                        ClearExpiry();
                        ClearAllGrid();
                        PopulateOptioType();
                        cboOpType.Enabled = true;
                        numStrikePrice.Enabled = true;
                        txtexpdt1.Enabled = true;
                        cboExpiryDate.Enabled = true;
                        // Expiries are filtered by exchange, instrument, market type and symbol
                        // text; the symbol was just cleared, and clearing it may already have run
                        // this same reload once through txtSymbol_TextChanged.
                        clsBALCommon.gobjclsFunction.PopulateExpiry(ref cboExpiryDate, cboExchId.Text.Trim(), cboInstType.Text.Trim(), cboMktType.Text.Trim(), txtSymbol.Text.Trim());
                    }
                    else if (cboInstType.SelectedItem != null && clsBALCommon.gobjclsVariable.coll_FUTURES[cboInstType.Text] == true)
                    {
                        cboOpType.Enabled = false;
                        numStrikePrice.Enabled = false;
                        txtexpdt1.Enabled = true;
                        cboExpiryDate.Enabled = true;
                        if (cboOpType.Items.Count > 0)
                        {
                            cboOpType.DataSource = null;
                            cboOpType.Items.Clear();
                        }
                        clsBALCommon.gobjclsFunction.PopulateExpiry(ref cboExpiryDate, cboExchId.Text.Trim(), cboInstType.Text.Trim(), cboMktType.Text.Trim(), txtSymbol.Text.Trim());
                    }
                    else if (cboInstType.SelectedItem != null && cboInstType.Text == "EQUITY")
                    {
                        cboOpType.Enabled = false;
                        numStrikePrice.Enabled = false;
                        txtexpdt1.Enabled = false;
                        if (cboOpType.Items.Count > 0)
                        {
                            cboOpType.DataSource = null;
                            cboOpType.Items.Clear();
                        }
                        cboExpiryDate.Enabled = false;
                        cboExpiryDate.Items.Clear();
                    }
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.UI, 
                                                                "frmAddMulSecurity",
                                                                "cboInstType_SelectedIndexChanged",
                                                                ex, "", clsConstantsEnums.EnumCriticality.S,
                                                                clsConstantsEnums.EnumRespOutputColor.Red,
                                                                String.Empty,
                                                                clsConstantsEnums.EnumRequestType.CD);
            }
        }

        /// <summary>
        /// When the exchange combo box value is changed it repopulates the market type, instruent and expiry combo boxes
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cboExchId_SelectedIndexChanged(Object sender, EventArgs e)
        {
            try
            {
                // The null check skips the change while the combo has no selected value.
                // PopulateMKTType selects a default market type, whose handler already calls
                // PopulateInstrumentType for non-spread types, so the instrument list can be built
                // twice on one exchange change.
                if (isFormLoaded && cboExchId.SelectedValue != null)
                {
                    PopulateMKTType();
                    PopulateInstrumentType();
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.UI,
                                                               "frmAddMulSecurity",
                                                               "cboExchId_SelectedIndexChanged",
                                                               ex, "", clsConstantsEnums.EnumCriticality.S,
                                                               clsConstantsEnums.EnumRespOutputColor.Red,
                                                               String.Empty,
                                                               clsConstantsEnums.EnumRequestType.CD);
            }
        }

        private void btnRemAll_Click(object sender, EventArgs e)
        {
            // Clearing raises RowsRemoved, which disables both remove buttons once the grid is
            // empty.
            dgvSelected.Rows.Clear();
        }

        private void btnSearch_Click(Object sender, EventArgs e)
        {
            SearchSecurityData();
        }

        /// <summary>
        /// Copies every left row to the end of the right grid by column name, converting each value
        /// to text; a security already in the right grid is added again as a separate row.
        /// </summary>
        private void btnAddAll_Click(object sender, EventArgs e)
        {
            try
            {
                // iCount starts at the right grid's current row count and is advanced after each
                // copy, so each new row is addressed by index just after the rows already chosen.
                Int32 iSCount = dgvSelect.Rows.Count;
                Int32 iCount = dgvSelected.Rows.Count;
                if (iSCount > 0)
                {
                    for (int i = 0; i < dgvSelect.Rows.Count; i++)
                    {
                        // The count is checked before each row is added, so copying stops with a
                        // message once the right grid holds more than 500 rows; rows copied before
                        // that point stay.
                        if (dgvSelected.Rows.Count > 500)
                        {
                            lblErrMsg.Text = "Can not Add more than 500 Security";
                            return;
                        }
                        dgvSelected.Rows.Add();
                        dgvSelected.Rows[iCount].Cells["SEM_EXCH_SECURITY_ID"].Value = dgvSelect.Rows[i].Cells["SEM_EXCH_SECURITY_ID"].Value.ToString();
                        dgvSelected.Rows[iCount].Cells["SEM_SMST_SECURITY_ID"].Value = dgvSelect.Rows[i].Cells["SEM_SMST_SECURITY_ID"].Value.ToString();
                        dgvSelected.Rows[iCount].Cells["SYMBOL"].Value = dgvSelect.Rows[i].Cells["SYMBOL"].Value.ToString();
                        dgvSelected.Rows[iCount].Cells["SEM_EXM_EXCH_ID"].Value = dgvSelect.Rows[i].Cells["SEM_EXM_EXCH_ID"].Value.ToString();
                        dgvSelected.Rows[iCount].Cells["INSTRUMENT_NAME"].Value = dgvSelect.Rows[i].Cells["INSTRUMENT_NAME"].Value.ToString();
                        dgvSelected.Rows[iCount].Cells["OPTION_TYPE"].Value = dgvSelect.Rows[i].Cells["OPTION_TYPE"].Value.ToString();
                        dgvSelected.Rows[iCount].Cells["STRIKE_PRICE"].Value = dgvSelect.Rows[i].Cells["STRIKE_PRICE"].Value.ToString();
                        dgvSelected.Rows[iCount].Cells["EXPIRY_DATE"].Value = dgvSelect.Rows[i].Cells["EXPIRY_DATE"].Value.ToString();
                        iCount++;
                    }
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.UI, "Add Multiple Security Add All", "",
                                             ex, "", clsConstantsEnums.EnumCriticality.S,
                                             clsConstantsEnums.EnumRespOutputColor.Red, 
                                             String.Empty,
                                             clsConstantsEnums.EnumRequestType.CD);
            }
        }

        /// <summary>
        /// Same per-column copy as Add All but only for the highlighted rows and without the
        /// row-count check; the right grid is then sorted by SYMBOL ascending.
        /// </summary>
        private void btnAdd_Click(object sender, EventArgs e)
        {
            try
            {
                Int32 iCount = dgvSelected.Rows.Count;
                foreach (DataGridViewRow lobjdgvr in dgvSelect.SelectedRows)
                {
                    dgvSelected.Rows.Add();
                    dgvSelected.Rows[iCount].Cells["SEM_EXCH_SECURITY_ID"].Value = lobjdgvr.Cells["SEM_EXCH_SECURITY_ID"].Value.ToString();
                    dgvSelected.Rows[iCount].Cells["SEM_SMST_SECURITY_ID"].Value = lobjdgvr.Cells["SEM_SMST_SECURITY_ID"].Value.ToString();
                    dgvSelected.Rows[iCount].Cells["SYMBOL"].Value = lobjdgvr.Cells["SYMBOL"].Value.ToString();
                    dgvSelected.Rows[iCount].Cells["SEM_EXM_EXCH_ID"].Value = lobjdgvr.Cells["SEM_EXM_EXCH_ID"].Value.ToString();
                    dgvSelected.Rows[iCount].Cells["INSTRUMENT_NAME"].Value = lobjdgvr.Cells["INSTRUMENT_NAME"].Value.ToString();
                    dgvSelected.Rows[iCount].Cells["OPTION_TYPE"].Value = lobjdgvr.Cells["OPTION_TYPE"].Value.ToString();
                    dgvSelected.Rows[iCount].Cells["STRIKE_PRICE"].Value = lobjdgvr.Cells["STRIKE_PRICE"].Value.ToString();
                    dgvSelected.Rows[iCount].Cells["EXPIRY_DATE"].Value = lobjdgvr.Cells["EXPIRY_DATE"].Value.ToString();
                    iCount++;
                }
                // Sorting runs after the loop so the row indexes tracked by iCount stay valid
                // while copying.
                dgvSelected.Sort(dgvSelected.Columns["SYMBOL"], ListSortDirection.Ascending);
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.UI, "btnAdd_Click",
                                                                  "btnAdd_Click",
                                                                  ex, "", clsConstantsEnums.EnumCriticality.S,
                                                                  clsConstantsEnums.EnumRespOutputColor.Red,
                                                                  String.Empty,
                                                                  clsConstantsEnums.EnumRequestType.CD);
            }
        }

        private void btnRemove_Click(Object sender, EventArgs e)
        {
            try
            {
                // Each highlighted row is removed; when the last row goes, RowsRemoved disables
                // both remove buttons.
                foreach (DataGridViewRow lobjdgvr in dgvSelected.SelectedRows)
                {
                    dgvSelected.Rows.Remove(lobjdgvr);
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.UI, "btnRemove_Click",
                                                                "btnRemove_Click",
                                                                ex, "", clsConstantsEnums.EnumCriticality.S,
                                                                clsConstantsEnums.EnumRespOutputColor.Red,
                                                                String.Empty,
                                                                clsConstantsEnums.EnumRequestType.CD);
            }
        }

        private void btnClose_Click_1(object sender, EventArgs e)
        {
            try
            {
                // The MDI's stored reference to this dialog is cleared first, so it no longer
                // points at this form after Close and Dispose release it.
                clsMain.gobjFrmMdi.gobjfrmAddMulSecurity = null;
                this.Close();
                this.Dispose();
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.UI,
                                                                "frmAddMulSecurity",
                                                                "btnClose_Click_1",
                                                                ex, "", clsConstantsEnums.EnumCriticality.S,
                                                                clsConstantsEnums.EnumRespOutputColor.Red, 
                                                                String.Empty, 
                                                                clsConstantsEnums.EnumRequestType.CD);
            }
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            String storeExchange;
            String storeSecid,storeSymbol;
            String storeExp;
            String storeInstrument;
            String storeMktType;
            String storeStrikePrice = string.Empty;
            String storeOptionType = string.Empty;
            DateTime Expiry;
            string lstrSegment=string.Empty;
            Int32 liCount = 0;
            Int32 liSecErrCnt = 0;
            String lstrToken = string.Empty;
            try
            {
                // Only a market watch registered in gobjMarketWatchCollection receives the rows;
                // for any other active child nothing is sent but the chosen list is still cleared.
                // With no active child GetType throws, the error is logged and the list is kept.
                Form lfrmActiveForm = clsMain.gobjFrmMdi.ActiveMdiChild;
                if (lfrmActiveForm.GetType() == typeof(frmMarketWatch))
                {
                    if (clsBALCommon.gobjclsVariable.gobjMarketWatchCollection.ContainsValue(lfrmActiveForm))
                    {
                        // That window becomes the MDI's current market watch, which every call
                        // below targets.
                        clsMain.gobjFrmMdi.gobjMarketWatch = (frmMarketWatch) lfrmActiveForm;
                        // In streamer and ORS modes initializeArrays runs before the loop and
                        // SendStreamerRequest after it, bracketing the per-row
                        // MaxTokenArray_SendBulkReq calls.
                        if (clsVariables.RegistryBCastMode == clsConstantsEnums.EnumBCastMode.STREAMER || clsVariables.RegistryBCastMode == clsConstantsEnums.EnumBCastMode.ORS)
                        {
                            clsMain.gobjFrmMdi.initializeArrays();
                        }

                        for (int liGridRowIndex = 0; liGridRowIndex < dgvSelected.Rows.Count; liGridRowIndex++)
                        {
                            storeExchange = dgvSelected.Rows[liGridRowIndex].Cells["SEM_EXM_EXCH_ID"].Value.ToString();
                            // Non-spread types send the exchange security ID, with a blank expiry
                            // for equity and for instruments whose segment is "C", otherwise the
                            // row's expiry reformatted; "SS" sends the combined leg ID and the
                            // expiry text unchanged.
                            if (cboMktType.Text.Trim() != "SS")
                            {
                                if (cboInstType.Text != "EQUITY")
                                {
                                    if (clsBALCommon.gobjclsVariable.GetSegment[cboInstType.Text.Trim()] == "C")
                                    {
                                        storeExp = "";
                                    }
                                    else
                                    {
                                        // The parse result is not checked; text that cannot be
                                        // parsed leaves Expiry at DateTime.MinValue, and that
                                        // value is what gets formatted and sent.
                                        DateTime.TryParse(dgvSelected.Rows[liGridRowIndex].Cells["EXPIRY_DATE"].Value.ToString(), out Expiry);
                                        // MMM gives the current culture's abbreviated month, so
                                        // day 7 of month 3 formats as "07-Mar-" followed by the
                                        // year in an English culture.
                                        storeExp = Expiry.ToString("dd-MMM-yyyy");
                                    }
                                }
                                else
                                {
                                    storeExp = "";
                                }
                                storeSecid = dgvSelected.Rows[liGridRowIndex].Cells["SEM_EXCH_SECURITY_ID"].Value.ToString();
                            }
                            else
                            {
                                storeExp = dgvSelected.Rows[liGridRowIndex].Cells["EXPIRY_DATE"].Value.ToString();
                                storeSecid = dgvSelected.Rows[liGridRowIndex].Cells["SEM_SMST_SECURITY_ID"].Value.ToString();
                            }
                            storeSymbol = dgvSelected.Rows[liGridRowIndex].Cells["SEM_SMST_SECURITY_ID"].Value.ToString();
                            storeInstrument = dgvSelected.Rows[liGridRowIndex].Cells["INSTRUMENT_NAME"].Value.ToString();
                            // Market type, the equity test and the segment test come from the
                            // combos' current values, while the instrument sent comes from the
                            // row, so rows chosen under another instrument are handled by the
                            // current instrument's rules.
                            storeMktType = cboMktType.Text.Trim();

                            if (cboInstType.SelectedItem.ToString() != "EQUITY")
                            {
                                storeSymbol = dgvSelected.Rows[liGridRowIndex].Cells["SYMBOL"].Value.ToString();
                            }
                            else
                            {
                                storeSymbol = dgvSelected.Rows[liGridRowIndex].Cells["SYMBOL"].Value.ToString();
                            }

                              // The test uses the instrument combo, so it gives the same answer
                              // for every row in one click: either each row supplies its own
                              // strike and option type, or both stay empty.
                              if (clsBALCommon.gobjclsVariable.coll_OPTIONS[cboInstType.Text.Trim()] == true)
                              {
                                storeStrikePrice = dgvSelected.Rows[liGridRowIndex].Cells["STRIKE_PRICE"].Value.ToString();
                                storeOptionType = dgvSelected.Rows[liGridRowIndex].Cells["OPTION_TYPE"].Value.ToString();
                             }

                            // Rows 0 to 499 have already been sent, so the 501st row stops the
                            // batch. For example, with 520 rows chosen, the first 500 are added.
                            // Leaving the loop here still runs the streamer request and the
                            // broadcast handling below, and the chosen list is cleared afterwards.
                            if (liGridRowIndex >= 500)
                            {
                                lblErrMsg.Text = "Security in MarketWatch is More than 500.Can not Add More than 500";
                                clsBALCommon.gobjclsFunction.MessageBoxShow("Security in MarketWatch is More than 500.Can not Add More than 500.Only First 500 Securities added to Market Watch", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                break;
                            }

                            if (mktWatchindex > 0)
                            {
                                //we have to add the row if it is not the 1st row else we get duplicates
                                clsMain.gobjFrmMdi.gobjMarketWatch.mwControl1.AddRow();
                            }

                            mktWatchindex++;

                            // UDP mode only fills the market-watch row; the other modes also send
                            // the details and register the security's token with the streamer.
                            if (clsVariables.RegistryBCastMode == clsConstantsEnums.EnumBCastMode.UDP)
                            {
                                //(Exchange, exchsecid, Smstsecid, strikeprice,expdt,optiontype,instrument , marketwatchid)
                                clsMain.gobjFrmMdi.gobjMarketWatch.PopulateMKTWatch(storeExchange, storeSecid, storeSymbol, storeStrikePrice, storeExp, storeOptionType, storeInstrument, storeMktType);
                            }
                            else
                            {
                                clsMain.gobjFrmMdi.gobjMarketWatch.sendDetailsForMultipleSecurities(storeExchange, storeSecid, storeSymbol, storeStrikePrice, storeExp, storeOptionType, storeInstrument, storeMktType);

                                // The token key joins exchange, segment and security ID with no
                                // separator, so "NSE", "D" and "1234" give "NSED1234"; it is
                                // looked up in Streamer_Token_RegUnReg_Coll.
                                lstrSegment = clsBALCommon.gobjclsVariable.GetSegment[storeInstrument];
                                lstrToken = storeExchange + lstrSegment + storeSecid;
                                // Current registrations are the sum of the two streamer
                                // collections, recomputed for every row.
                                liCount = clsVariables.Streamer_Token_RegUnReg_Coll.Count + clsVariables.Streamer_MBP_RegUnReg_Coll.Count;

                                // A token not yet registered is counted and sent only if the total
                                // stays within SecuritiesAllowed; otherwise the count is rolled
                                // back and one error is recorded for displayMessages. Example:
                                // with 100 registered and 100 allowed, a new token makes 101, is
                                // not sent and adds 1 to liSecErrCnt.
                                if (!clsVariables.Streamer_Token_RegUnReg_Coll.ContainsKey(lstrToken))
                                {
                                    liCount += 1;
                                    if (liCount <= clsVariables.SecuritiesAllowed)
                                    {
                                        clsMain.gobjFrmMdi.MaxTokenArray_SendBulkReq(
                                            storeExchange,
                                            lstrSegment,
                                            storeMktType,
                                            storeSecid, "R",
                                            ref clsVariables.liStreamerEqNSECnt,
                                            ref clsVariables.liStreamerDrvNSECnt,
                                            ref clsVariables.liStreamerEqBSECnt,
                                            ref clsVariables.liStreamerDrvBSECnt,
                                            storeSymbol,
                                            storeInstrument,
                                            ref clsVariables.liStreamerDrvSPREADCnt,
                                            ref clsVariables.liStreamerCDXNSECnt,
                                            ref clsVariables.liStreamerCDXSPREADCnt,
                                            ref clsVariables.liStreamerCDXUNDCnt);
                                    }
                                    else
                                    {
                                        liCount -= 1;
                                        liSecErrCnt += 1;
                                    }
                                }
                                else
                                {
                                    // A token already registered is sent again without being
                                    // counted against the limit.
                                    clsMain.gobjFrmMdi.MaxTokenArray_SendBulkReq(storeExchange, lstrSegment, storeMktType, storeSecid, "R", ref clsVariables.liStreamerEqNSECnt, ref clsVariables.liStreamerDrvNSECnt, ref clsVariables.liStreamerEqBSECnt, ref clsVariables.liStreamerDrvBSECnt,storeSymbol, storeInstrument, ref clsVariables.liStreamerDrvSPREADCnt, ref clsVariables.liStreamerCDXNSECnt, ref clsVariables.liStreamerCDXSPREADCnt, ref clsVariables.liStreamerCDXUNDCnt);
                                }
                            }

                            // Advances the market watch to its next row after both the UDP and
                            // streamer paths.
                            clsMain.gobjFrmMdi.gobjMarketWatch.SetNextSecurityRow();
                        }

                        // The streamer request and the error summary are issued once for the whole
                        // batch, and only when rows were chosen.
                        if (clsVariables.RegistryBCastMode == clsConstantsEnums.EnumBCastMode.STREAMER || clsVariables.RegistryBCastMode == clsConstantsEnums.EnumBCastMode.ORS)
                        {
                            if (dgvSelected.Rows.Count > 0)
                            {
                                clsMain.gobjFrmMdi.SendStreamerRequest();
                                clsMain.gobjFrmMdi.displayMessages(liSecErrCnt, 1);
                            }
                        }

                        // Broadcast handling runs in every mode after the batch, even when no rows
                        // were chosen.
                        clsMain.gobjFrmMdi.gobjMarketWatch.mwControl1.MWBcastHandling();
                    }
                }
                // The chosen list is emptied after every OK that does not throw, whether or not a
                // market watch was active.
                this.dgvSelected.Rows.Clear();
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.UI, "btnOk_Click",
                                                               "", ex, "",
                                                               clsConstantsEnums.EnumCriticality.S,
                                                               clsConstantsEnums.EnumRespOutputColor.Red,
                                                               String.Empty,
                                                               clsConstantsEnums.EnumRequestType.CD);
            }
        }

        private void frmAddMulSecurity_MouseMove(object sender, MouseEventArgs e)
        {
            // Any mouse movement over the form's own surface clears the red message, so limit
            // messages disappear on the next move.
            lblErrMsg.Text = "";
        }
        /// <summary>
        ///This function is called when the selected index of market type combo box has changed
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cboMktType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Unlike the exchange and instrument handlers this one has no isFormLoaded check, so
            // it also runs during load when PopulateMKTType selects its default.
            try
            {
                string lstrQuery = string.Empty;
                // For "SS" the future boxes are cleared and their group disabled, and the
                // instrument list is rebuilt as plain items from SPREAD_CMB_MASTER using the same
                // segment rules as PopulateInstrumentType.
                if (cboMktType.Text == "SS")
                {
                    cboInstType.Enabled = true;
                    chkNearFt.Checked = false;
                    chkNextFt.Checked = false;
                    chkFarFt.Checked = false;
                    gbFuture.Enabled = false;
                    ExpDate2Controls(true);
                    if ((clsVariables.gblnNSEDrv || clsVariables.gblnBSEDrv) && clsVariables.gblnNSECdx)
                    {
                        lstrQuery = "select distinct SCM_INSTRUMENT_NAME1 from SPREAD_CMB_MASTER where SCM_SEGMENT='D' OR SCM_SEGMENT='F'";
                    }
                    else if (clsVariables.gblnNSEDrv || clsVariables.gblnBSEDrv)
                    {
                        lstrQuery = "select distinct SCM_INSTRUMENT_NAME1 from SPREAD_CMB_MASTER where SCM_SEGMENT='D'";
                    }
                    else if (clsVariables.gblnNSECdx)
                    {
                        lstrQuery = "select distinct SCM_INSTRUMENT_NAME1 from SPREAD_CMB_MASTER where SCM_SEGMENT='F'";
                    }
                    DataTable ldtInst = clsBALCommon.gobjclsFunction.CommonDatabaseQueryMasters(lstrQuery);
                    if (ldtInst != null)
                    {
                        // Unbinding lets Items be cleared and filled by hand; both steps happen
                        // only when the query returns a table, so a null result leaves the old
                        // instruments in place.
                        cboInstType.DataSource = null;
                        cboInstType.Items.Clear();
                        if (ldtInst.Rows.Count > 0)
                        {
                            for (int i = 0; i < ldtInst.Rows.Count; i++)
                            {
                                cboInstType.Items.Add(ldtInst.Rows[i][0]);
                            }
                        }
                    }
                    if (cboInstType.Items.Count != 0)
                    {
                        // Selecting the first spread instrument raises the instrument handler,
                        // which after load updates the option, strike and expiry controls for it.
                        cboInstType.SelectedItem = cboInstType.Items[0];
                    }
                }
                else
                {
                    // Other market types re-enable the future boxes, hide the second-expiry
                    // controls and rebuild the instrument list through PopulateInstrumentType.
                    gbFuture.Enabled = true;
                    ExpDate2Controls(false);
                    PopulateInstrumentType();
                }
                // The left grid is always emptied; the right grid is emptied only when the market
                // type actually changed, because OK sends every chosen row with the market type
                // shown in the combo.
                dgvSelect.DataSource = null;
                dgvSelect.Rows.Clear();
                if (mktType != cboMktType.Text)
                {
                    dgvSelected.DataSource = null;
                    dgvSelected.Rows.Clear();
                }
                mktType = cboMktType.Text;
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.UI,
                                                                "frmAddMulSecurity",
                                                                "cboMktType_SelectedIndexChanged",
                                                                ex, "", clsConstantsEnums.EnumCriticality.S,
                                                                clsConstantsEnums.EnumRespOutputColor.Red,
                                                                String.Empty,
                                                                clsConstantsEnums.EnumRequestType.CD);
            }

        }

        /// <summary>
        /// This function is called when the row in RHS is added 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgvSelected_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
        {
            try
            {
                // Both remove buttons are enabled as soon as the right grid has any row;
                // dgvSelected_RowsRemoved disables them again when it empties.
                if (dgvSelected.Rows.Count > 0)
                {
                    btnRemAll.Enabled = true;
                    btnRemove.Enabled = true;
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.UI,
                                                                "frmAddMulSecurity",
                                                                "cboMktType_SelectedIndexChanged",
                                                                ex, "", clsConstantsEnums.EnumCriticality.S,
                                                                clsConstantsEnums.EnumRespOutputColor.Red,
                                                                String.Empty,
                                                                clsConstantsEnums.EnumRequestType.CD);
            }
        }
        /// <summary>
        /// this function is called when rows in RHS are removed
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgvSelected_RowsRemoved(object sender, DataGridViewRowsRemovedEventArgs e)
        {
            try
            {
                // Buttons are disabled only when the removal leaves no rows, so removing some of
                // several rows keeps them enabled.
                if (dgvSelected.Rows.Count == 0)
                {
                    btnRemAll.Enabled = false;
                    btnRemove.Enabled = false;
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.UI,
                                                                "frmAddMulSecurity",
                                                                "dgvSelected_RowsRemoved",
                                                                ex, "", clsConstantsEnums.EnumCriticality.S,
                                                                clsConstantsEnums.EnumRespOutputColor.Red,
                                                                String.Empty,
                                                                clsConstantsEnums.EnumRequestType.CD);
            }
        }


        /// <summary>
        /// This function is called when the near future check box is checked or not
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void chkNearFt_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // All three future handlers test the combined state, so the instrument combo stays
                // locked on EQUITY while any box is checked and is unlocked only when all three
                // are clear; setting Text selects EQUITY when that item is in the list and raises
                // the instrument handler.
                if (chkNearFt.Checked || chkNextFt.Checked || chkFarFt.Checked)
                {
                    cboInstType.Text = "EQUITY";
                    cboInstType.Enabled = false;
                }
                else
                {
                    cboInstType.Enabled = true;
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.UI,
                                                                "frmAddMulSecurity",
                                                                "chkNearFt_CheckedChanged",
                                                                ex, "", clsConstantsEnums.EnumCriticality.S,
                                                                clsConstantsEnums.EnumRespOutputColor.Red,
                                                                String.Empty,
                                                                clsConstantsEnums.EnumRequestType.CD);
            }
        }

        /// <summary>
        ///  This function is called when the next future check box is checked or not
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void chkNextFt_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // Same combined rule as chkNearFt_CheckedChanged, applied when the next-future box
                // changes.
                if (chkNextFt.Checked || chkFarFt.Checked || chkNearFt.Checked)
                {
                    cboInstType.Text = "EQUITY";
                    cboInstType.Enabled = false;
                }
                else
                {
                    cboInstType.Enabled = true;
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.UI,
                                                                "frmAddMulSecurity",
                                                                "chkNextFt_CheckedChanged",
                                                                ex, "", clsConstantsEnums.EnumCriticality.S,
                                                                clsConstantsEnums.EnumRespOutputColor.Red,
                                                                String.Empty,
                                                                clsConstantsEnums.EnumRequestType.CD);
            }
        }

       /// <summary>
       ///  This function is called when the far future check box is checked or not
       /// </summary>
       /// <param name="sender"></param>
       /// <param name="e"></param>
        private void chkFarFt_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // Same combined rule as chkNearFt_CheckedChanged, applied when the far-future box
                // changes.
                if (chkFarFt.Checked || chkNextFt.Checked || chkNearFt.Checked)
                {
                    cboInstType.Text = "EQUITY";
                    cboInstType.Enabled = false;
                }
                else
                {
                    cboInstType.Enabled = true;
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.UI,
                                                                "frmAddMulSecurity",
                                                                "chkFarFt_CheckedChanged",
                                                                ex, "", clsConstantsEnums.EnumCriticality.S,
                                                                clsConstantsEnums.EnumRespOutputColor.Red,
                                                                String.Empty,
                                                                clsConstantsEnums.EnumRequestType.CD);
            }
        }


        /// <summary>
        /// This function is called for hiding the expiry 2 controls
        /// </summary>
        /// <param name="flag"></param>
        public void ExpDate2Controls(bool flag)
        {
            try
            {
                // Hides the second-expiry picker and its label when flag is false;
                // cboMktType_SelectedIndexChanged passes false for every market type other than
                // "SS".
                if (flag == false)
                {
                    txtexpdt2.Visible = false;
                    lblexpdt2.Visible = false;
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.UI,
                                                                "frmAddMulSecurity",
                                                                "ExpDate2Controls",
                                                                ex, "", clsConstantsEnums.EnumCriticality.S,
                                                                clsConstantsEnums.EnumRespOutputColor.Red,
                                                                String.Empty,
                                                                clsConstantsEnums.EnumRequestType.CD);
            }
        }

        /// <summary>
        /// This function is called for setting the global variable 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void frmAddMulSecurity_Activated(object sender, EventArgs e)
        {
            // Records this form as the application's active form each time it is activated.
            clsBALCommon.gobjclsVariable.ActiveForm = this;
        }

        private void txtSymbol_TextChanged(object sender, EventArgs e)
        {
            // Reloads the expiry list on every text change, including the one raised by
            // ClearSymbol, using the current exchange, instrument, market type and symbol.
            clsBALCommon.gobjclsFunction.PopulateExpiry(ref cboExpiryDate, cboExchId.Text.Trim(), cboInstType.Text.Trim(), cboMktType.Text.Trim(), txtSymbol.Text.Trim());
        }

        private void txtSymbol_KeyDown(object sender, KeyEventArgs e)
        {
            // The Down arrow in the symbol box opens the symbol lookup list.
            if (e.KeyCode == Keys.Down)
            {
                SecuritySearch();
            }
        }

       

        private void SecuritySearch()
        {
            string lstrQuery;
            string lstrInstrument = string.Empty;
            string lstrExchange = string.Empty;
            try
            {
                // A new list form replaces the MDI's stored one on each call.
                clsMain.gobjFrmMdi.gobjfrmList = new frmList();
                lstrInstrument = cboInstType.Text.Replace("'", "''");
                lstrExchange = cboExchId.Text.Replace("'", "''");
                // Equity looks up distinct SEM_SMST_SECURITY_ID values and other instruments
                // distinct SYMBOL values, both as a prefix match on the typed text, with
                // instrument and exchange compared exactly and quotes doubled.
                if (cboInstType.Text.ToString () == "EQUITY")
                {
                    lstrQuery = "SELECT DISTINCT SEM_SMST_SECURITY_ID FROM SECURITY_EXCH_MAP where SEM_SMST_SECURITY_ID like '" + txtSymbol.Text.Replace("'", "''") + "%' and INSTRUMENT_NAME='" + lstrInstrument + "' and SEM_EXM_EXCH_ID = '" + lstrExchange + "' ";
                }
                else
                {
                    lstrQuery = "SELECT DISTINCT SYMBOL FROM SECURITY_EXCH_MAP where SYMBOL like '" + txtSymbol.Text.Replace("'", "''") + "%' and INSTRUMENT_NAME='" + lstrInstrument + "' and SEM_EXM_EXCH_ID = '" + lstrExchange + "' ";
                }
                // This lookup queries SECURITY_EXCH_MAP through the database helper, while the
                // search button filters the in-memory master table instead.
                DataTable ldtSecurityData = clsBALCommon.gobjclsFunction.CommonDatabaseQueryMasters(lstrQuery);
                if (ldtSecurityData != null)
                {
                    clsMain.gobjFrmMdi.gobjfrmList.lstDisplay.Items.Clear();
                    if (ldtSecurityData.Rows.Count > 0)
                    {
                        for (int liRowIndex = 0; liRowIndex < ldtSecurityData.Rows.Count; liRowIndex++)
                        {
                            clsMain.gobjFrmMdi.gobjfrmList.lstDisplay.Items.Add(ldtSecurityData.Rows[liRowIndex][0]);
                        }
                    }
                }

                // The list opens just below the form and aligned with the symbol box: its top is
                // the form's top plus its height plus 2, so a form at top 100 with height 270 puts
                // the list at 372, and its left and width follow txtSymbol.
                clsMain.gobjFrmMdi.gobjfrmList.Top = Top + Height + 2;
                clsMain.gobjFrmMdi.gobjfrmList.Left = Left + txtSymbol.Left;
                clsMain.gobjFrmMdi.gobjfrmList.Width = txtSymbol.Width;
                // The list is shown modally with its first item selected only when there is at
                // least one match, so this call blocks until it closes; with no matches nothing is
                // shown.
                if(clsMain.gobjFrmMdi.gobjfrmList.lstDisplay.Items.Count > 0)
                {
                clsMain.gobjFrmMdi.gobjfrmList.lstDisplay.SelectedItem = clsMain.gobjFrmMdi.gobjfrmList.lstDisplay.Items[0];
                clsMain.gobjFrmMdi.gobjfrmList.TopLevel = true;
                clsMain.gobjFrmMdi.gobjfrmList.EnumForm = clsConstantsEnums.EnumForms.FRMLIST;
                clsMain.gobjFrmMdi.gobjfrmList.ShowDialog(clsMain.gobjFrmMdi);
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogException(clsConstantsEnums.EnumLogFOR.UI, ex);
            }
        }
    }
}
