/*
 * Lets the user find a security in an in-memory copy of the security master and hands the chosen
 * row back to a caller form. The constructor loads the table once and keeps its DefaultView in
 * _view. Load binds the grid to that view, and every search path only builds a RowFilter string
 * for PopulateSearchSecurityData. The caller sets enumForm and the public properties before
 * showing the form. SetData copies them into the controls; Ok, NSE, BSE or a double-click copy the
 * active row back and raise SetSecurityDataSent or SetSecurityError. BlnIsFormLoaded keeps change
 * handlers from searching while setup code fills controls.
 */
using System;
using System.Data;
using System.Collections;
using System.Windows.Forms;
using RaldeVia.MiraVex;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using System.Linq;

namespace EvtaNo.BNCSUI
{
    public partial class frmSecurityList : Form
    {
        #region "Object Declaration"

        /// <summary>
        /// Symbol passed in by the caller and shown in txtSymbol and txtInternalSecId. A selection
        /// overwrites it with the row's Internal_ID for EQUITY or its Symbol otherwise.
        /// GetExpiryDate also uses it in its query.
        /// </summary>
        private string _symbol = string.Empty;
        /// <summary>
        /// Exchange requested by the caller; SetData uses it to choose cboExchange. btnNSE and
        /// btnBSE overwrite it with "NSE" or "BSE". btnOk may replace "ALL" with the row's EXCHANGE
        /// value.
        /// </summary>
        private string _exchange = string.Empty;
        private string _instType = string.Empty;
        private string _optType = string.Empty;
        private string _strikePrice = string.Empty;
        /// <summary>
        /// Expiry text taken from the selected row's Expiry_Date cell. PopulateExpiry uses it to
        /// preselect the matching date, and GetExpiryDate parses it as the first-leg date.
        /// </summary>
        private string _expiry = string.Empty;
        /// <summary>
        /// Written only by GetExpiryDate, and only when a later expiry exists; otherwise it keeps
        /// whatever value it held before.
        /// </summary>
        private string _expiry2 = string.Empty;
        /// <summary>
        /// Internal_ID of the chosen row for EQUITY, or its Token column value for other
        /// instruments.
        /// </summary>
        private string _securityId = string.Empty;
        /// <summary>
        /// Token of the chosen row, except after btnBSE, which stores the text before the first '-'
        /// of the BSE_Id_Scrip_Grp value.
        /// </summary>
        private string _exchSecId = string.Empty;
        /// <summary>
        /// Outputs of SetFormPosition in the Load handler, then copied to Top and Left.
        /// </summary>
        int _top;
        int _left;
        /// <summary>
        /// Identifies which caller the selection is for and is passed to both events. With the
        /// default SecurityList value the form only browses: SetData skips unless opened from the
        /// menu, and the Ok, NSE and BSE handlers return without raising anything.
        /// </summary>
        private clsConstantsEnums.EnumForms _enumForm = clsConstantsEnums.EnumForms.SecurityList;
        /// <summary>
        /// False while controls are being filled by Load, LoadForm and SetData, and again after
        /// UnloadSecurityList. Key and combo handlers check it so that programmatic changes do not
        /// trigger searches.
        /// </summary>
        private bool _blnIsFormLoaded = false;
        /// <summary>
        /// DefaultView of the table loaded in the constructor and the grid's DataSource after Load.
        /// Searches change its RowFilter and Sort instead of reloading data, so the grid updates in
        /// place.
        /// </summary>
        private DataView _view;
        private bool isSecListFromMenu;
        /// <summary>
        /// Date cell type with a dd/MM/yyyy format, rebuilt in Load and LoadForm and applied to the
        /// single cell of fpExpiryDate.
        /// </summary>
        DateTimeCellType _timeFormat;
        /// <summary>
        /// Result of the last GetExpiryDate call; reset to false at the start of each call.
        /// </summary>
        bool IsContractAvailable = false;
        /// <summary>
        /// Segment code set by the caller. SearchSecurityData reads it when the instrument combo
        /// shows ALL, and PopulateSearchSecurityData reads it to pick the strike cell format.
        /// </summary>
        string _segment;


        /// <summary>
        /// A null value is treated the same as "ALL" by SearchSecurityData; any unrecognised code
        /// adds no instrument restriction.
        /// </summary>
        public string Segment
        {
            get { return _segment; }
            set { _segment = value; }
        }

        #endregion

        #region "Delegate Declaration"
        /// <summary>
        /// Signature of SetSecurityDataSent. Only the caller form id travels in the call; the
        /// handler is expected to read the selection back from this form's public properties.
        /// </summary>
        public delegate void SetSecurityData(clsConstantsEnums.EnumForms penumForm);
        /// <summary>
        /// Signature of SetSecurityError; msg carries the text produced by GetExpiryDate.
        /// </summary>
        public delegate void SecurityError(clsConstantsEnums.EnumForms penumForm, string msg);
        private delegate void UpdateSecMaster();
        #endregion
        #region "Event Declaration"
        /// <summary>
        /// Raised by btnOk, btnNSE and btnBSE after the active row is copied into the fields. The
        /// handlers invoke it directly, so with no subscriber the call throws and only the
        /// handler's catch logs it.
        /// </summary>
        public event SetSecurityData SetSecurityDataSent;
        /// <summary>
        /// Raised instead of SetSecurityDataSent for CustomScrip1 when no later expiry exists for
        /// the second leg.
        /// </summary>
        public event SecurityError SetSecurityError;
        #endregion

        #region "Property Declaration"

        /// <summary>
        /// Set by the caller before the form is shown; see _enumForm for how each value changes
        /// behaviour.
        /// </summary>
        public clsConstantsEnums.EnumForms enumForm
        {
            get { return this._enumForm; }
            set { this._enumForm = value; }
        }
        /// <summary>
        /// The constructor sets it to false and LoadForm clears it after use. Load and LoadForm
        /// read the flag from the MDI's gobjfrmSecurityList instance, which matches this form only
        /// when it is that instance.
        /// </summary>
        public bool IsSecListFromMenu
        {
            get { return isSecListFromMenu; }
            set { isSecListFromMenu = value; }
        }

        /// <summary>
        /// Set true by Load and LoadForm once the combos are filled, and false by
        /// UnloadSecurityList.
        /// </summary>
        public bool BlnIsFormLoaded
        {
            get { return _blnIsFormLoaded; }
            set { _blnIsFormLoaded = value; }
        }

        /// <summary>
        /// Read by the caller after a selection; see _exchSecId for how its value is chosen per
        /// button.
        /// </summary>
        public string ExchSecId
        {
            get { return _exchSecId; }
            set { _exchSecId = value; }
        }

        /// <summary>
        /// Input before the form is shown and output after a selection, both through _symbol.
        /// </summary>
        public string Symbol
        {
            get { return _symbol; }
            set { _symbol = value; }
        }


        public string SecurityId
        {
            get { return _securityId; }
            set { _securityId = value; }
        }

        /// <summary>
        /// btnOk may change it from "ALL" to the row's exchange, or from "NSE" to "BSE" when NSE is
        /// disabled and the row has a BSE id.
        /// </summary>
        public string Exchange
        {
            get { return _exchange; }
            set { _exchange = value; }
        }

        /// <summary>
        /// Besides choosing cboInstType, SetData looks this value up in GetSegment to decide which
        /// exchange to show.
        /// </summary>
        public string InstType
        {
            get { return _instType; }
            set { _instType = value; }
        }

        public string OptionType
        {
            get { return _optType; }
            set { _optType = value; }
        }

        public string StrikePrice
        {
            get { return _strikePrice; }
            set { _strikePrice = value; }
        }

        public string Expiry
        {
            get { return _expiry; }
            set { _expiry = value; }
        }
        /// <summary>
        /// Second-leg expiry found by GetExpiryDate for CustomScrip1; it is the DateTime text of
        /// the first expiry after Expiry.
        /// </summary>
        public string Expiry2
        {
            get { return _expiry2; }
            set { _expiry2 = value; }
        }

        #endregion

        #region Columns
        /// <summary>
        /// These names are used both as grid column keys and inside DataView RowFilter expressions,
        /// so each must match a column of the table returned by getDetailsSecList.
        /// </summary>
        private const string COL_INTERNAL_SEC_ID = "Internal_ID";
        private const string COL_SECURITY_NAME = "Security_Name";
        private const string COL_NSE_SEC_ID = "NSE_Sym_Series";
        private const string COL_BSE_SEC_ID = "BSE_Id_Scrip_Grp";
        private const string COL_NSE_REUTERS_CODE = "NSE_Reuters";
        private const string COL_BSE_REUTERS_CODE = "BSE_Reuters";
        private const string COL_NSE_BLOOMBERG_CODE = "NSE_Bloomberg";
        private const string COL_BSE_BLOOMBERG_CODE = "BSE_Bloomberg";
        /// <summary>
        /// The Token value is read into both _securityId and _exchSecId for non-equity rows.
        /// </summary>
        private const string COL_DRV_SEC_ID = "Token";
        private const string COL_DRV_INSTRUMENT = "Instrument";
        private const string COL_DRV_SYMBOL = "Symbol";
        private const string COL_DRV_EXPIRY_DATE = "Expiry_Date";
        private const string COL_DRV_STRIKE_PRICE = "Strike_Price";
        private const string COL_DRV_OPTION_TYPE = "OptType";
        private const string COL_DRV_UNDERLYING = "Asset";
        /// <summary>
        /// Read by btnOk to resolve an "ALL" exchange into the row's own exchange.
        /// </summary>
        private const string COL_EXCH_TYPE = "EXCHANGE";
        #endregion

        #region FormEvents
        /// <summary>
        /// Builds the controls, applies saved settings and loads the security master once;
        /// everything later filters this single copy.
        /// </summary>
        public frmSecurityList()
        {
            try
            {
                // InitializeComponent must run first because InitializeResource writes to labels
                // and to the spread it creates.
                InitializeComponent();
                InitializeResource();
                //This property restores custom editing abilities of farpoint datetime cell.
                fpExpiryDate.GetInputMap(InputMapMode.WhenAncestorOfFocused).Put(new Keystroke(Keys.Tab, Keys.None), SpreadActions.None);
                // Shift+Tab is given the same empty action as Tab, so neither key is consumed by
                // the spread's own navigation while focus is inside fpExpiryDate.
                fpExpiryDate.GetInputMap(InputMapMode.WhenAncestorOfFocused).Put(new Keystroke(Keys.Tab, Keys.Shift), SpreadActions.None);
                // Full security list; no later search goes back to the database, only to this
                // table through _view.
                DataTable dtSecurity = clsBALCommon.gobjclsClientQueries.getDetailsSecList();
                // A DateTime copy of the expiry so that sorting orders expiries as dates rather
                // than as text. Only non-EQUITY rows with a parseable expiry get a value; the rest
                // stay DBNull.
                dtSecurity.Columns.Add("Expiry_Date_Unix", System.Type.GetType("System.DateTime"));
                // Row counter kept beside the foreach so each parsed value is written back into
                // the same row; dr is only a detached scratch row and is never added to the table.
                Int32 i = 0;
                foreach (DataRow row in dtSecurity.Rows)
                {
                    DataRow dr = dtSecurity.NewRow();

                    DateTime dt;
                    if ((row[COL_DRV_INSTRUMENT].ToString() != "EQUITY"))
                    {
                        dt = new DateTime();
                        // TryParse uses the current culture; text it cannot read leaves
                        // Expiry_Date_Unix empty for that row, which only affects sort order.
                        if (DateTime.TryParse(row[COL_DRV_EXPIRY_DATE].ToString(), out dt))
                        {
                            if (row[COL_DRV_EXPIRY_DATE].ToString() != string.Empty && row[COL_DRV_EXPIRY_DATE].ToString() != null)
                            {
                                dr["Expiry_Date_Unix"] = row[COL_DRV_EXPIRY_DATE];
                                dtSecurity.Rows[i]["Expiry_Date_Unix"] = dr["Expiry_Date_Unix"];
                            }
                        }
                    }
                    i++;
                }
                // Holding the DefaultView means later RowFilter and Sort changes act on the same
                // view that Load binds to the grid.
                _view = dtSecurity.DefaultView;
                IsSecListFromMenu = false;
                // Exchange buttons are disabled for exchanges that are switched off globally; Load
                // and LoadForm repeat this check.
                if (!clsVariables.gblnBSE)
                {
                    btnBSE.Enabled = false;
                }
                if (!clsVariables.gblnNSE)
                {
                    btnNSE.Enabled = false;
                }
            }
            catch (Exception ex)
            {
                // A failure here is only logged, so the form still opens, possibly without a view
                // to search.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ErrorLog, "frmSecurityList", "frmSecurityList()", ex, "", clsConstantsEnums.EnumCriticality.ERROR, clsConstantsEnums.EnumRespOutputColor.RED, "", clsConstantsEnums.EnumRequestType.NONE);
            }
        }


        /// <summary>
        /// Applies window settings, translated captions and the saved grid layout; called once from
        /// the constructor.
        /// </summary>
        private void InitializeResource()
        {
            try
            {
                Form form = this;
                // The helper takes a ref Form, so the form is passed through a local variable of
                // that type.
                clsUICommon.GetFormSettings(ref form, clsConstantsEnums.EnumFormWindowType.SecurityList_Child);
                #region dynamicLanguage

                // Captions come from resource strings and replace the designer text.
                lblExchange.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmSecurityList_lblExchange");
                lblExpiryDate.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmSecurityList_lblExpiryDate");
                lblInstType.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmSecurityList_lblInstType");

                lblInstType.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmSecurityList_lblInstType");
                lblOptType.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmSecurityList_lblOptionType");
                lblStrike.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmSecurityList_lblStrike");
                lblSymbol.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmSecurityList_lblSymbol");
                #endregion

                // The settings XML must be loaded before the spread settings and column layout are
                // read from it.
                SettingsManager.LoadSettings(clsBALCommon.gobjclsVariable.ApplicationSettingsXMLPath);
                SettingsManager.GetFarSpreadSettings(ref fpSecurityList, ref fpSecurityList_Sheet1, false, false);
                // The layout is stored under the key "SecurityList"; UnloadSecurityList saves it
                // back under the same key, so both must stay in step.
                SettingsManager.LoadFarPointColumnSettting(fpSecurityList_Sheet1, "SecurityList");
                // Keeps the configured columns when the DataSource is assigned in Load instead of
                // rebuilding them from the view.
                fpSecurityList_Sheet1.AutoGenerateColumns = false;
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ErrorLog, "frmSecurityList", "InitializeResource", ex, "", clsConstantsEnums.EnumCriticality.ERROR, clsConstantsEnums.EnumRespOutputColor.RED, "", clsConstantsEnums.EnumRequestType.NONE);
            }
        }

        /// <summary>
        /// Fills the exchange, instrument and option type combos. Load and LoadForm call it before
        /// SetData so that SetData can select items by text.
        /// </summary>
        private void PopulateData()
        {
            try
            {
                //Populate Exchange
                PopulateExchange();
                //'Populate Instrument
                PopulateInstrumentType();
                //'Populate Option
                PopulateOptioType();
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ErrorLog, "frmSecurityList", "PopulateData()", ex, "", clsConstantsEnums.EnumCriticality.ERROR, clsConstantsEnums.EnumRespOutputColor.RED, "", clsConstantsEnums.EnumRequestType.NONE);
            }
        }
        /// <summary>
        /// The helper takes a ref object, so the combo is passed through an object variable.
        /// </summary>
        private void PopulateExchange()
        {
            object cbo = cboExchange;
            clsBALCommon.gobjclsFunction.PopulateExchange(ref cbo, false);
        }

        /// <summary>
        /// Chooses which instruments cboInstType offers, from IsSecListFromMenu, Exchange and
        /// InstType.
        /// </summary>
        private void PopulateInstrumentType()
        {


            object cbo = cboInstType;
            // Menu mode: a non-empty Exchange loads its instruments and an empty string loads
            // nothing.
            if (IsSecListFromMenu)
            {
                if ((Exchange != null))
                {
                    if (Exchange != string.Empty)
                    {
                        clsBALCommon.gobjclsFunction.PopulateInstrument(ref cbo, Exchange, false);
                    }
                }
                else
                {
                    // This else pairs with the null check, so it runs only when Exchange is null
                    // and passes that null on.
                    clsBALCommon.gobjclsFunction.PopulateInstrument(ref cbo, Exchange, false);
                }

            }
            else
            {
                // With Exchange "ALL" a segment filter is chosen: "" for ALL, "E" for EQUITY,
                // otherwise whatever GetSegment maps InstType to when that is "D" or "F". For
                // example, an InstType whose GetSegment entry is "D" loads with filter "D". EQUITY
                // is tested first, so it is never looked up in GetSegment.
                if ((Exchange == "ALL"))
                {
                    if ((InstType == "ALL"))
                    {
                        clsBALCommon.gobjclsFunction.PopulateInstrument(ref cbo, Exchange, "", true);
                    }
                    else if ((InstType == "EQUITY"))
                    {
                        clsBALCommon.gobjclsFunction.PopulateInstrument(ref cbo, Exchange, "E", true);
                    }
                    else if ((clsBALCommon.gobjclsVariable.GetSegment[InstType] == "D"))
                    {
                        clsBALCommon.gobjclsFunction.PopulateInstrument(ref cbo, Exchange, "D", true);
                    }
                    else if ((clsBALCommon.gobjclsVariable.GetSegment[InstType] == "F"))
                    {
                        clsBALCommon.gobjclsFunction.PopulateInstrument(ref cbo, Exchange, "F", true);
                    }
                    else
                    {
                        clsBALCommon.gobjclsFunction.PopulateInstrument(ref cbo, Exchange, "", true);
                    }

                }
                else
                {
                    if ((InstType != "ALL"))
                    {
                        // Uses cboExchange's current text. When reached from PopulateData, SetData
                        // has not yet selected the caller's exchange, so this is whatever
                        // PopulateExchange left showing.
                        clsBALCommon.gobjclsFunction.PopulateInstrument(ref cbo, cboExchange.Text, false);
                    }
                    else
                    {
                        clsBALCommon.gobjclsFunction.PopulateInstrument(ref cbo, Exchange, "", true);
                    }
                }

            }
        }

        private void PopulateOptioType()
        {

            object cbo = cboOptType;
            clsBALCommon.gobjclsFunction.PopulateOptionType(ref cbo, false);
        }

        /// <summary>
        /// Refills the expiry combo for the chosen exchange, instrument and symbol, and preselects
        /// _expiry when it is present among them.
        /// </summary>
        private void PopulateExpiry()
        {
            try
            {
                DataTable dtExpiry;
                DataTable dtTemp = new DataTable();
                DateTime maxDate = new DateTime(9999, 12, 31);
                dtTemp.Columns.Add("EXPIRY_DATE");
                dtTemp.Columns["EXPIRY_DATE"].DataType = System.Type.GetType("System.DateTime");
                // ALL and EQUITY have no expiry list, so for them the combo keeps its previous
                // data source.
                if (cboInstType.Text != "ALL" & cboInstType.Text != "EQUITY")
                {


                    dtExpiry = clsBALCommon.gobjclsFunction.GetExpiryDates(cboExchange.Text.ToString(), cboInstType.Text.ToString(), txtSymbol.Text.ToString());
                    if (dtExpiry.Rows.Count > 0)
                    {
                        foreach (DataRow item in dtExpiry.Rows)
                        {
                            DataRow dr = dtTemp.NewRow();
                            // Each first-column value is read with CurrentDateCulture; a value
                            // that does not convert throws, stops the loop and is only logged.
                            dr.ItemArray = new object[] { Convert.ToDateTime(item[0].ToString(), clsBALCommon.gobjclsVariable.CurrentDateCulture) };
                            dtTemp.Rows.Add(dr);
                        }
                        DataView dtTemp1 = new DataView(dtTemp);
                        // The view, not the table, is bound so the combo lists dates in ascending
                        // order.
                        dtTemp1.Sort = "EXPIRY_DATE ASC";
                        cboExpiry.DataSource = dtTemp1;
                        cboExpiry.DisplayMember = "EXPIRY_DATE";
                        cboExpiry.ValueMember = "EXPIRY_DATE";
                        #region  Q30 process
                        // Preselection runs only when the caller or a previous selection supplied
                        // an expiry.
                        if (_expiry != string.Empty)
                        {
                            string strV = string.Empty;
                            DateTime dt;
                            // If _expiry does not parse, dt stays DateTime.MinValue and normally
                            // matches no row.
                            DateTime.TryParse(_expiry, out dt);
                            strV = dt.ToString();
                            for (int i = 0; i < dtTemp1.Count; i++)
                            {
                                // Both sides are DateTime values formatted by ToString, so equal
                                // dates give equal text; break keeps the first match. Changing
                                // SelectedIndex raises cboExpiry_SelectedIndexChanged, which
                                // searches again once the form is loaded.
                                if (strV == dtTemp1[i].Row[0].ToString())
                                {
                                    cboExpiry.SelectedIndex = i;
                                    break;
                                }
                            }
                        }
                        #endregion
                    }
                }

            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ErrorLog, "frmSecurityList", "PopulateExpiry()", ex, "", clsConstantsEnums.EnumCriticality.ERROR, clsConstantsEnums.EnumRespOutputColor.RED, "", clsConstantsEnums.EnumRequestType.NONE);
            }
        }
        /// <summary>
        /// Fills the expiry combo from the global security list rows matching pstrWhere, one entry
        /// per distinct EXPIRY_DATE, showing the original text but ordered by date.
        /// </summary>
        private void PopulateExpiry(string pstrWhere)
        {
            try
            {
                DataTable dtTemp = new DataTable();
                dtTemp.Columns.Add("Expiry", Type.GetType("System.DateTime"));
                dtTemp.Columns.Add("ExpiryDisplay", Type.GetType("System.String"));
                DataRow[] foundRows;
                foundRows = clsBALCommon.gobjclsFunction.GetDataTableResult(clsConstantsEnums.EnumGlobalDataTable.dtSecurityList, pstrWhere);
                // A null result leaves the combo's current list in place.
                if (foundRows == null)
                {
                    return;
                }

                Hashtable htDatesTemp = new Hashtable();
                foreach (DataRow item in foundRows)
                {
                    // Hashtable keys collapse duplicate expiry values; the stored value is unused.
                    if ((htDatesTemp.ContainsKey(item["EXPIRY_DATE"]) == false))
                    {
                        htDatesTemp.Add(item["EXPIRY_DATE"], string.Empty);
                    }
                }

                // Key order in a Hashtable is unspecified, which is why the view below is sorted.
                Object[] arrDates = new Object[htDatesTemp.Keys.Count];
                htDatesTemp.Keys.CopyTo(arrDates, 0);

                foreach (Object item in arrDates)
                {

                    DataRow dr = dtTemp.NewRow();
                    // Each key is cast to string and parsed with the current culture; a non-string
                    // key or unreadable text throws and is logged.
                    dr["Expiry"] = DateTime.Parse((string)item);
                    dr["ExpiryDisplay"] = (string)item;
                    dtTemp.Rows.Add(dr);

                }

                DataView dvTemp = dtTemp.DefaultView;
                // Sorting on the DateTime column orders the displayed text by date, not
                // alphabetically.
                dvTemp.Sort = "Expiry";
                cboExpiry.DataSource = dvTemp;
                cboExpiry.DisplayMember = "ExpiryDisplay";
                cboExpiry.ValueMember = "Expiry";

            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ErrorLog, "frmSecurityList", "PopulateExpiry(string pstrWhere)", ex, "", clsConstantsEnums.EnumCriticality.ERROR, clsConstantsEnums.EnumRespOutputColor.RED, "", clsConstantsEnums.EnumRequestType.NONE);
            }
        }


        /// <summary>
        /// Filters the grid by Bloomberg code prefix. For example, text ABC with the NSE radio
        /// checked gives "NSE_Bloomberg like 'ABC%'". Empty text gives an empty filter, which shows
        /// every row.
        /// </summary>
        private void SearchBloombergData()
        {
            try
            {
                string strBloombergCode = COL_NSE_BLOOMBERG_CODE;
                string strWhere = string.Empty;

                if (txtBloombergID.Text != string.Empty)
                {
                    // The BSE column is used whenever the NSE radio is not checked, including when
                    // neither radio is.
                    if ((rdoNSEBloomberg.Checked == true))
                    {
                        strBloombergCode = COL_NSE_BLOOMBERG_CODE;
                    }
                    else
                    {
                        strBloombergCode = COL_BSE_BLOOMBERG_CODE;
                    }
                    strWhere = strBloombergCode + " like '" + txtBloombergID.Text.Trim() + "%'";
                }
                PopulateSearchSecurityData(strWhere);
                // Labels are refreshed after filtering because InitialiseSpread depends on the
                // current instrument type.
                InitialiseSpread();

            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ErrorLog, "frmSecurityList", "SearchBloombergData", ex, "", clsConstantsEnums.EnumCriticality.ERROR, clsConstantsEnums.EnumRespOutputColor.RED, "", clsConstantsEnums.EnumRequestType.NONE);
            }
        }
        /// <summary>
        /// Same prefix search as SearchBloombergData but on the NSE symbol-series or BSE
        /// id-scrip-group column, chosen by rdoNSEScrip.
        /// </summary>
        private void SearchSecurityEquityData()
        {
            try
            {
                string strWhere = string.Empty;
                string strExchSecId = string.Empty;
                if (txtExchSecID.Text != string.Empty)
                {
                    if ((rdoNSEScrip.Checked == true))
                    {
                        strExchSecId = COL_NSE_SEC_ID;
                    }
                    else
                    {
                        strExchSecId = COL_BSE_SEC_ID;
                    }
                    strWhere = strExchSecId + " like '" + txtExchSecID.Text.Trim() + "%'";
                }
                PopulateSearchSecurityData(strWhere);
                InitialiseSpread();

            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ErrorLog, "frmSecurityList", "SearchSecurityEquityData", ex, "", clsConstantsEnums.EnumCriticality.ERROR, clsConstantsEnums.EnumRespOutputColor.RED, "", clsConstantsEnums.EnumRequestType.NONE);
            }
        }

        /// <summary>
        /// Main search for the derivative panel. Only the instrument type, Segment and txtSymbol
        /// feed the filter, so the option type, strike and expiry handlers that call it re-apply
        /// the same filter.
        /// </summary>
        private void SearchSecurityData()
        {
            try
            {
                string strWhere = string.Empty;
                // The typed text is matched against Internal_ID for EQUITY and against Symbol for
                // every other type, including ALL.
                string strSecId = COL_INTERNAL_SEC_ID;
                if ((cboInstType.Text.ToString() != "EQUITY"))
                {
                    strSecId = COL_DRV_SYMBOL;
                }
                if (cboInstType.Text != "ALL")
                {
                    // Example: OPTSTK with symbol AB gives "Instrument = 'OPTSTK' And Symbol like
                    // '%AB%'" (txtSymbol forces upper case).
                    strWhere = COL_DRV_INSTRUMENT + " = '" + cboInstType.Text + "'";
                }

                // Empty here only when the type is ALL; the caller's Segment then limits the
                // instruments, accepting both the three-letter and one-letter forms of each code.
                if (strWhere.Length == 0)
                {
                    if (cboInstType.Text == "ALL")
                    {
                        if (Segment == null || Segment == "ALL")
                        {
                            strWhere = COL_DRV_INSTRUMENT + " in ('EQUITY','FUTIDX','FUTSTK','OPTIDX','OPTSTK','FUTIVX','FUTCUR','OPTCUR','FUTIRT','FUTIRC')";
                        }
                        else if ((Segment == "DRV" || Segment == "D"))
                        {
                            strWhere = COL_DRV_INSTRUMENT + " in ('FUTIDX','FUTSTK','OPTIDX','OPTSTK','FUTIVX')";
                        }
                        else if ((Segment == "EQU" || Segment == "E"))
                        {
                            strWhere = COL_DRV_INSTRUMENT + " in ('EQUITY')";
                        }
                        else if ((Segment == "CUR" || Segment == "F"))
                        {
                            strWhere = COL_DRV_INSTRUMENT + " in ('FUTCUR','OPTCUR','FUTIRT','FUTIRC')";
                        }
                        else if ((Segment == "CMD" || Segment == "G"))
                        {
                            // Commodity instruments are reachable only through a CMD or G segment;
                            // the ALL list does not include them.
                            strWhere = COL_DRV_INSTRUMENT + " in ('FUTCOM','OPTFUT','OUCSO')";
                        }
                    }
                }

                // The symbol text is matched anywhere in the value (% on both sides), unlike the
                // prefix matches used by the equity panel.
                if ((txtSymbol.Text.Trim() != string.Empty))
                {
                    if (strWhere.Length == 0)
                    {
                        strWhere = strSecId + " like '%" + txtSymbol.Text.Trim() + "%'";
                    }
                    else
                    {
                        strWhere = strWhere + " And " + strSecId + " like '%" + txtSymbol.Text.Trim() + "%'";
                    }
                }
                PopulateSearchSecurityData(strWhere);

                // Unlike the other search paths, this one updates column visibility rather than
                // column labels.
                ColVisibleTrueFalse();

            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ErrorLog, "frmSecurityList", "SearchSecurityData", ex, "", clsConstantsEnums.EnumCriticality.ERROR, clsConstantsEnums.EnumRespOutputColor.RED, "", clsConstantsEnums.EnumRequestType.NONE);
            }
        }

        /// <summary>
        /// Sets fixed widths for the derivative columns, then shows or hides column groups for the
        /// selected instrument type.
        /// </summary>
        private void ColVisibleTrueFalse()
        {
            try
            {
                fpSecurityList_Sheet1.Columns[COL_DRV_SEC_ID].Width = 49;
                fpSecurityList_Sheet1.Columns[COL_DRV_INSTRUMENT].Width = 75;
                fpSecurityList_Sheet1.Columns[COL_DRV_SYMBOL].Width = 90;
                fpSecurityList_Sheet1.Columns[COL_DRV_EXPIRY_DATE].Width = 78;
                fpSecurityList_Sheet1.Columns[COL_DRV_STRIKE_PRICE].Width = 78;
                fpSecurityList_Sheet1.Columns[COL_DRV_OPTION_TYPE].Width = 29;
                fpSecurityList_Sheet1.Columns[COL_DRV_UNDERLYING].Width = 99;
                fpSecurityList_Sheet1.Columns[COL_EXCH_TYPE].Width = 37;
                // Option or future types show the derivative columns and hide every equity
                // identifier column.
                if ((clsBALCommon.gobjclsVariable.coll_OPTIONS[cboInstType.Text] || clsBALCommon.gobjclsVariable.coll_FUTURES[cboInstType.Text]))
                {

                    fpSecurityList_Sheet1.Columns[COL_DRV_SEC_ID].Visible = true;
                    fpSecurityList_Sheet1.Columns[COL_DRV_INSTRUMENT].Visible = true;
                    fpSecurityList_Sheet1.Columns[COL_DRV_SYMBOL].Visible = true;
                    fpSecurityList_Sheet1.Columns[COL_DRV_EXPIRY_DATE].Visible = true;
                    fpSecurityList_Sheet1.Columns[COL_DRV_STRIKE_PRICE].Visible = true;
                    fpSecurityList_Sheet1.Columns[COL_DRV_OPTION_TYPE].Visible = true;
                    fpSecurityList_Sheet1.Columns[COL_DRV_UNDERLYING].Visible = true;
                    fpSecurityList_Sheet1.Columns[COL_EXCH_TYPE].Visible = true;

                    fpSecurityList_Sheet1.Columns[COL_INTERNAL_SEC_ID].Visible = false;
                    fpSecurityList_Sheet1.Columns[COL_SECURITY_NAME].Visible = false;

                    fpSecurityList_Sheet1.Columns[COL_NSE_SEC_ID].Visible = false;
                    fpSecurityList_Sheet1.Columns[COL_BSE_SEC_ID].Visible = false;
                    fpSecurityList_Sheet1.Columns[COL_NSE_REUTERS_CODE].Visible = false;
                    fpSecurityList_Sheet1.Columns[COL_BSE_REUTERS_CODE].Visible = false;
                    fpSecurityList_Sheet1.Columns[COL_NSE_BLOOMBERG_CODE].Visible = false;
                    fpSecurityList_Sheet1.Columns[COL_BSE_BLOOMBERG_CODE].Visible = false;


                }
                else if ((cboInstType.Text == "EQUITY"))
                {

                    fpSecurityList_Sheet1.Columns[COL_DRV_SEC_ID].Visible = false;
                    fpSecurityList_Sheet1.Columns[COL_DRV_INSTRUMENT].Visible = false;
                    fpSecurityList_Sheet1.Columns[COL_DRV_EXPIRY_DATE].Visible = false;
                    fpSecurityList_Sheet1.Columns[COL_DRV_STRIKE_PRICE].Visible = false;
                    fpSecurityList_Sheet1.Columns[COL_DRV_OPTION_TYPE].Visible = false;
                    fpSecurityList_Sheet1.Columns[COL_DRV_UNDERLYING].Visible = false;
                    fpSecurityList_Sheet1.Columns[COL_EXCH_TYPE].Visible = false;

                    if (!clsVariables.gblnNSE)
                    {
                        fpSecurityList_Sheet1.Columns[COL_NSE_SEC_ID].Visible = false;
                        fpSecurityList_Sheet1.Columns[COL_NSE_REUTERS_CODE].Visible = false;
                        fpSecurityList_Sheet1.Columns[COL_NSE_BLOOMBERG_CODE].Visible = false;
                    }
                    else
                    {
                        fpSecurityList_Sheet1.Columns[COL_NSE_SEC_ID].Visible = true;
                        fpSecurityList_Sheet1.Columns[COL_NSE_REUTERS_CODE].Visible = true;
                        fpSecurityList_Sheet1.Columns[COL_NSE_BLOOMBERG_CODE].Visible = true;
                    }
                    if (!clsVariables.gblnBSE)
                    {
                        fpSecurityList_Sheet1.Columns[COL_BSE_SEC_ID].Visible = false;
                        fpSecurityList_Sheet1.Columns[COL_BSE_REUTERS_CODE].Visible = false;
                        fpSecurityList_Sheet1.Columns[COL_BSE_BLOOMBERG_CODE].Visible = false;
                    }
                    else
                    {
                        fpSecurityList_Sheet1.Columns[COL_BSE_SEC_ID].Visible = true;
                        fpSecurityList_Sheet1.Columns[COL_BSE_REUTERS_CODE].Visible = true;
                        fpSecurityList_Sheet1.Columns[COL_BSE_BLOOMBERG_CODE].Visible = true;
                    }
                    fpSecurityList_Sheet1.Columns[COL_INTERNAL_SEC_ID].Visible = true;
                    fpSecurityList_Sheet1.Columns[COL_SECURITY_NAME].Visible = true;



                }

                else
                {
                    fpSecurityList_Sheet1.Columns[COL_DRV_SEC_ID].Visible = true;
                    fpSecurityList_Sheet1.Columns[COL_DRV_INSTRUMENT].Visible = true;
                    fpSecurityList_Sheet1.Columns[COL_DRV_SYMBOL].Visible = true;
                    fpSecurityList_Sheet1.Columns[COL_DRV_EXPIRY_DATE].Visible = true;
                    fpSecurityList_Sheet1.Columns[COL_DRV_STRIKE_PRICE].Visible = true;
                    fpSecurityList_Sheet1.Columns[COL_DRV_OPTION_TYPE].Visible = true;
                    fpSecurityList_Sheet1.Columns[COL_DRV_UNDERLYING].Visible = true;
                    fpSecurityList_Sheet1.Columns[COL_EXCH_TYPE].Visible = true;

                    fpSecurityList_Sheet1.Columns[COL_INTERNAL_SEC_ID].Visible = true;
                    fpSecurityList_Sheet1.Columns[COL_SECURITY_NAME].Visible = true;

                    fpSecurityList_Sheet1.Columns[COL_NSE_SEC_ID].Visible = true;
                    fpSecurityList_Sheet1.Columns[COL_BSE_SEC_ID].Visible = true;
                    fpSecurityList_Sheet1.Columns[COL_NSE_REUTERS_CODE].Visible = true;
                    fpSecurityList_Sheet1.Columns[COL_BSE_REUTERS_CODE].Visible = true;
                    fpSecurityList_Sheet1.Columns[COL_NSE_BLOOMBERG_CODE].Visible = true;
                    fpSecurityList_Sheet1.Columns[COL_BSE_BLOOMBERG_CODE].Visible = true;
                }

            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ErrorLog, "frmSecurityList", "ColVisibleTrueFalse", ex, "", clsConstantsEnums.EnumCriticality.ERROR, clsConstantsEnums.EnumRespOutputColor.RED, "", clsConstantsEnums.EnumRequestType.NONE);
            }
        }

        /// <summary>
        /// Applies a filter to the bound view, sorts it and picks the strike price format; every
        /// search path ends here.
        /// </summary>
        private void PopulateSearchSecurityData(string pstrWhereClause)
        {
            try
            {
                // A filter string that the DataView cannot parse throws here, and the sort and
                // format below are then skipped.
                _view.RowFilter = pstrWhereClause;
                // Expiry_Date_Unix is used instead of the text column so expiries sort by date
                // within each symbol, then by strike.
                _view.Sort = "SYMBOL Asc,Expiry_Date_Unix ASC,Strike_Price ASC";
                // Option types whose GetSegment entry is "F" use the doubleCellTypeForCdx strike
                // format; other options use doubleCellType. Types not in coll_OPTIONS always get
                // doubleCellType.
                if (clsBALCommon.gobjclsVariable.coll_OPTIONS.ContainsKey(cboInstType.Text))
                {
                    if (clsBALCommon.gobjclsVariable.coll_OPTIONS[cboInstType.Text] == true)
                    {
                        if ((clsBALCommon.gobjclsVariable.GetSegment[cboInstType.Text].ToString() == "F"))
                        {

                            fpSecurityList_Sheet1.Columns[COL_DRV_STRIKE_PRICE].CellType = clsBALCommon.doubleCellTypeForCdx;

                        }
                        else
                        {
                            fpSecurityList_Sheet1.Columns[COL_DRV_STRIKE_PRICE].CellType = clsBALCommon.doubleCellType;
                        }
                    }
                    else if (cboInstType.Text == "ALL" && (Segment == "CUR" || clsVariables.gblnNSECdx && Segment == "ALL"))
                    {
                        fpSecurityList_Sheet1.Columns[COL_DRV_STRIKE_PRICE].CellType = clsBALCommon.doubleCellTypeForCdx;
                    }
                    else
                    {
                        fpSecurityList_Sheet1.Columns[COL_DRV_STRIKE_PRICE].CellType = clsBALCommon.doubleCellType;
                    }
                }
                else
                {
                    fpSecurityList_Sheet1.Columns[COL_DRV_STRIKE_PRICE].CellType = clsBALCommon.doubleCellType;
                }

                fpSecurityList.ResumeLayout();
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ErrorLog, "frmSecurityList", "PopulateSearchSecurityData(string pstrWhereClause)", ex, "", clsConstantsEnums.EnumCriticality.ERROR, clsConstantsEnums.EnumRespOutputColor.RED, "", clsConstantsEnums.EnumRequestType.NONE);
            }
        }
        #endregion

        #region TextBox Events

        /// <summary>
        /// Runs the full search on every key release once the form is loaded.
        /// </summary>
        private void txtSymbol_KeyUp(object sender, KeyEventArgs e)
        {
            if ((BlnIsFormLoaded == true))
            {
                SearchSecurityData();
            }
        }
        #endregion
        #region  Combo Button Events

        /// <summary>
        /// Enables the expiry, strike and option type inputs and shows the NSE and BSE buttons
        /// according to the selected instrument type. It does nothing while no item is selected.
        /// </summary>
        private void EnableDisableFields()
        {
            if ((cboInstType.SelectedValue != null))
            {
                // EQUITY clears the option type and shows the exchange buttons, since only equity
                // rows are checked against the NSE and BSE identifier columns.
                if ((cboInstType.Text == "EQUITY"))
                {
                    cboExpiry.Enabled = false;
                    txtStrike.Enabled = false;
                    cboOptType.Enabled = false;
                    cboOptType.SelectedIndex = -1;
                    btnNSE.Visible = true;
                    btnBSE.Visible = true;
                }
                else if (clsBALCommon.gobjclsVariable.coll_OPTIONS[cboInstType.Text])
                {
                    cboExpiry.Enabled = true;
                    txtStrike.Enabled = true;
                    cboOptType.Enabled = true;
                    btnNSE.Visible = false;
                    btnBSE.Visible = false;
                }
                else if (clsBALCommon.gobjclsVariable.coll_FUTURES[cboInstType.Text])
                {
                    cboExpiry.Enabled = true;
                    txtStrike.Enabled = false;
                    cboOptType.Enabled = false;
                    cboOptType.SelectedIndex = -1;
                    btnNSE.Visible = false;
                    btnBSE.Visible = false;
                }
                else
                {
                    // Other types, such as ALL, disable all three inputs and leave the buttons'
                    // visibility unchanged.
                    cboExpiry.Enabled = false;
                    txtStrike.Enabled = false;
                    cboOptType.Enabled = false;
                    cboOptType.SelectedIndex = -1;
                }

                // Whatever branch ran, these four controls end hidden, as the designer created
                // them.
                lblOptType.Visible = false;
                cboOptType.Visible = false;
                lblStrike.Visible = false;
                txtStrike.Visible = false;
            }
        }
        #endregion
        #region FarPoint Events
        /// <summary>
        /// Sets grid column captions, and derivative column widths, for the selected instrument
        /// type.
        /// </summary>
        private void InitialiseSpread()
        {
            if ((cboInstType.Text != "EQUITY"))
            {
                // Derivative captions and widths are applied only once the combo has a selected
                // value.
                if ((cboInstType.SelectedValue != null))
                {
                    fpSecurityList_Sheet1.Columns[COL_DRV_SEC_ID].Label = COL_DRV_SEC_ID;

                    fpSecurityList_Sheet1.Columns[COL_DRV_INSTRUMENT].Label = COL_DRV_INSTRUMENT;

                    fpSecurityList_Sheet1.Columns[COL_DRV_SYMBOL].Label = COL_DRV_SYMBOL;

                    fpSecurityList_Sheet1.Columns[COL_DRV_EXPIRY_DATE].Label = "Expiry Date";

                    fpSecurityList_Sheet1.Columns[COL_DRV_STRIKE_PRICE].Label = "Strike Price";

                    fpSecurityList_Sheet1.Columns[COL_DRV_OPTION_TYPE].Label = COL_DRV_OPTION_TYPE;

                    fpSecurityList_Sheet1.Columns[COL_DRV_UNDERLYING].Label = COL_DRV_UNDERLYING;

                    fpSecurityList_Sheet1.Columns[COL_EXCH_TYPE].Label = COL_EXCH_TYPE;

                    fpSecurityList_Sheet1.Columns[COL_DRV_SEC_ID].Width = 49;
                    fpSecurityList_Sheet1.Columns[COL_DRV_INSTRUMENT].Width = 75;
                    fpSecurityList_Sheet1.Columns[COL_DRV_SYMBOL].Width = 90;
                    fpSecurityList_Sheet1.Columns[COL_DRV_EXPIRY_DATE].Width = 78;
                    fpSecurityList_Sheet1.Columns[COL_DRV_STRIKE_PRICE].Width = 78;
                    fpSecurityList_Sheet1.Columns[COL_DRV_OPTION_TYPE].Width = 29;
                    fpSecurityList_Sheet1.Columns[COL_DRV_UNDERLYING].Width = 99;
                    fpSecurityList_Sheet1.Columns[COL_EXCH_TYPE].Width = 37;
                }
                // ALL shows both column groups, so it also gets the equity captions.
                if ((cboInstType.Text == "ALL"))
                {
                    fpSecurityList_Sheet1.Columns[COL_INTERNAL_SEC_ID].Label = "Internal ID";
                    fpSecurityList_Sheet1.Columns[COL_SECURITY_NAME].Label = "Security Name";
                    fpSecurityList_Sheet1.Columns[COL_NSE_SEC_ID].Label = "NSE Sym-Series";
                    fpSecurityList_Sheet1.Columns[COL_BSE_SEC_ID].Label = "BSE Id-ScripGrp";
                    fpSecurityList_Sheet1.Columns[COL_NSE_REUTERS_CODE].Label = "NSE Reuters";
                    fpSecurityList_Sheet1.Columns[COL_BSE_REUTERS_CODE].Label = "BSE Reuters";
                    fpSecurityList_Sheet1.Columns[COL_NSE_BLOOMBERG_CODE].Label = "NSE Bloomberg";
                    fpSecurityList_Sheet1.Columns[COL_BSE_BLOOMBERG_CODE].Label = "BSE Bloomberg";
                }
            }
            else
            {

                fpSecurityList_Sheet1.Columns[COL_INTERNAL_SEC_ID].Label = "Internal ID";
                fpSecurityList_Sheet1.Columns[COL_SECURITY_NAME].Label = "Security Name";
                fpSecurityList_Sheet1.Columns[COL_NSE_SEC_ID].Label = "NSE Sym-Series";
                fpSecurityList_Sheet1.Columns[COL_BSE_SEC_ID].Label = "BSE Id-ScripGrp";
                fpSecurityList_Sheet1.Columns[COL_NSE_REUTERS_CODE].Label = "NSE Reuters";
                fpSecurityList_Sheet1.Columns[COL_BSE_REUTERS_CODE].Label = "BSE Reuters";
                fpSecurityList_Sheet1.Columns[COL_NSE_BLOOMBERG_CODE].Label = "NSE Bloomberg";
                fpSecurityList_Sheet1.Columns[COL_BSE_BLOOMBERG_CODE].Label = "BSE Bloomberg";
            }
        }
        #endregion


        #region  frmSecurityList events

        /// <summary>
        /// First-show setup. Order matters: combos are filled and set from the caller's values
        /// before BlnIsFormLoaded becomes true. Only then is the grid bound and searched, so the
        /// SelectedIndexChanged events raised by SetData do not search.
        /// </summary>
        private void frmSecurityList_Load(object sender, System.EventArgs e)
        {
            try
            {
                lblErrMsg.Text = string.Empty;
                _timeFormat = new DateTimeCellType();
                _timeFormat.DateTimeFormat = DateTimeFormat.UserDefined;
                _timeFormat.UserDefinedFormat = "dd/MM/yyyy";
                // Only the single cell of fpExpiryDate gets the date format.
                fpExpiryDate_Sheet1.Cells[0, 0].CellType = _timeFormat;
                fpSecurityList.AllowColumnMove = false;
                fpSecurityList.HorizontalScrollBarPolicy = ScrollBarPolicy.AsNeeded;
                // Single selection makes ActiveRowIndex the one row that Ok, NSE and BSE read.
                fpSecurityList_Sheet1.OperationMode = OperationMode.SingleSelect;
                fpExpiryDate_Sheet1.OperationMode = OperationMode.SingleSelect;
                PopulateData();
                SetData();
                // Called again below for non-equity types with a selection; repeating it leaves
                // the same state.
                EnableDisableFields();
                if ((cboInstType.Text != "EQUITY"))
                {
                    if ((cboInstType.SelectedValue != null))
                    {
                        EnableDisableFields();
                    }
                }
                BlnIsFormLoaded = true;
                // The grid is bound here, after the combos are set, so its first filtered view
                // matches them.
                fpSecurityList_Sheet1.DataSource = _view;
                InitialiseSpread();
                // The equity panel and the derivative panel occupy the same place; only one is
                // shown and the other is sent back.
                if ((cboInstType.Text != "EQUITY"))
                {
                    pnlEquitySearch.Visible = false;
                    pnlSearch.Visible = true;
                }
                else
                {
                    pnlSearch.Visible = false;
                    pnlSearch.SendToBack();
                    pnlEquitySearch.Visible = true;
                    pnlEquitySearch.BringToFront();
                    // Setting Text does not raise KeyUp, so the grid is filtered by
                    // SearchSecurityData below rather than by txtInternalSecId_KeyUp.
                    txtInternalSecId.Text = Symbol;
                }

                SearchSecurityData();

                //Enable and Disable the Exchange and Inst Type If Activated From Menu
                if ((clsMain.gobjFrmMdi.gobjfrmSecurityList.IsSecListFromMenu == true))
                {
                    cboExchange.Enabled = true;
                    cboInstType.Enabled = true;
                }
                else if ((_enumForm == clsConstantsEnums.EnumForms.SecurityList_Child))
                {
                    cboExchange.Enabled = true;
                    cboInstType.Enabled = true;
                }
                else
                {
                    cboExchange.Enabled = false;
                    cboInstType.Enabled = false;
                }

                // Places the form at the bottom-left of the MDI window, offset by activeFrmLeft,
                // through the _top and _left out values.
                clsBALCommon.gobjclsFunction.SetFormPosition(this.Height, this.Width, clsMain.gobjFrmMdi.Height, clsMain.gobjFrmMdi.Width, clsConstantsEnums.EnumFormPosition.BottomLeft, clsBALCommon.gobjclsVariable.activeFrmLeft, out _top, out _left);
                this.Left = _left;
                this.Top = _top;
                txtInternalSecId.Focus();

                if (!clsVariables.gblnBSE)
                {
                    btnBSE.Enabled = false;
                }
                if (!clsVariables.gblnNSE)
                {
                    btnNSE.Enabled = false;
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ErrorLog, "frmSecurityList", "frmSecurityList_Load", ex, "", clsConstantsEnums.EnumCriticality.ERROR, clsConstantsEnums.EnumRespOutputColor.RED, "", clsConstantsEnums.EnumRequestType.NONE);
            }
        }
        /// <summary>
        /// Public re-entry used to show the form again after UnloadSecurityList hid it. It repeats
        /// Load's setup but does not reassign the grid's DataSource, so the binding made in
        /// frmSecurityList_Load is what the filter acts on.
        /// </summary>
        public void LoadForm()
        {
            try
            {
                lblErrMsg.Text = string.Empty;
                SettingsManager.SetFormPosition(this, clsConstantsEnums.EnumFormPosition.BottomLeft);
                _timeFormat = new DateTimeCellType();
                _timeFormat.DateTimeFormat = DateTimeFormat.UserDefined;
                _timeFormat.UserDefinedFormat = "dd/MM/yyyy";
                fpExpiryDate_Sheet1.Cells[0, 0].CellType = _timeFormat;
                fpExpiryDate.HorizontalScrollBarPolicy = ScrollBarPolicy.Never;
                fpExpiryDate.VerticalScrollBarPolicy = ScrollBarPolicy.Never;


                PopulateData();
                SetData();
                EnableDisableFields();
                // Unlike Load, an empty instrument text also skips the second EnableDisableFields
                // call.
                if ((cboInstType.Text != "EQUITY") && (cboInstType.Text != string.Empty))
                {
                    if ((cboInstType.SelectedValue != null))
                    {
                        EnableDisableFields();
                    }
                }
                BlnIsFormLoaded = true;
                InitialiseSpread();
                if (cboInstType.Text != "EQUITY")
                {
                    pnlEquitySearch.Visible = false;
                    pnlSearch.Visible = true;
                    // The internal id box receives Symbol even though its panel is hidden in this
                    // branch.
                    txtInternalSecId.Text = Symbol;
                }
                else
                {
                    pnlSearch.Visible = false;
                    pnlSearch.SendToBack();
                    pnlEquitySearch.Visible = true;
                    pnlEquitySearch.BringToFront();
                    txtInternalSecId.Text = Symbol;
                    // Clears the name box left from the previous use so the equity search starts
                    // from the id alone.
                    txtExchSecName.Text = "";
                }

                SearchSecurityData();

                //Enable and Disable the Exchange and Inst Type If Activated From Menu
                if ((clsMain.gobjFrmMdi.gobjfrmSecurityList.IsSecListFromMenu == true))
                {
                    cboExchange.Enabled = true;
                    cboInstType.Enabled = true;
                    // Clears this instance's flag after use, so a later open from a caller does
                    // not stay in menu mode.
                    IsSecListFromMenu = false;
                }
                else if ((_enumForm == clsConstantsEnums.EnumForms.SecurityList_Child))
                {
                    cboExchange.Enabled = true;
                    cboInstType.Enabled = true;
                }
                else
                {
                    cboExchange.Enabled = false;
                    cboInstType.Enabled = false;
                }

                if (!clsVariables.gblnBSE)
                {
                    btnBSE.Enabled = false;
                }
                if (!clsVariables.gblnNSE)
                {
                    btnNSE.Enabled = false;
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ErrorLog, "frmSecurityList", "frmSecurityList_LoadForm", ex, "", clsConstantsEnums.EnumCriticality.ERROR, clsConstantsEnums.EnumRespOutputColor.RED, "", clsConstantsEnums.EnumRequestType.NONE);
            }

        }

        /// <summary>
        /// Copies the caller's values into the search controls; the browse-only mode (SecurityList,
        /// not from the menu) keeps the controls as they are. BlnIsFormLoaded is false whenever
        /// this runs from Load or after UnloadSecurityList, so the combo change handlers do not
        /// search.
        /// </summary>
        private void SetData()
        {
            if (_enumForm == clsConstantsEnums.EnumForms.SecurityList && !IsSecListFromMenu)
            {
                return;
            }
            txtSymbol.Text = _symbol;
            if ((_exchange == string.Empty))
            {
                cboExchange.SelectedIndex = 0;
            }
            else
            {
                // The segment comes from the upper-cased instrument type.
                string segment = clsBALCommon.gobjclsVariable.GetSegment[_instType.ToUpper()];
                if (_instType != "EQUITY") cboExchange.Text = "NSE";
                else cboExchange.Text = _exchange;
                // This if/else always assigns, so the final exchange is MCX for segment "G" and
                // _exchange otherwise; the assignment just above is overwritten.
                if (segment == "G")
                    cboExchange.Text = "MCX";
                else
                    cboExchange.Text = _exchange;
            }
            if ((_instType == string.Empty))
            {
                cboInstType.SelectedIndex = 0;
            }
            else
            {
                cboInstType.Text = _instType;
            }
            // An empty option type selects the first item only if the combo has any items;
            // otherwise the text is set, to empty when _optType is empty.
            if ((_optType == string.Empty)&& cboOptType.Items.Count>0)
            {
                cboOptType.SelectedIndex = 0;
            }
            else
            {
                cboOptType.Text = _optType;
            }
            // The expiry cell starts empty every time the form is set up.
            fpExpiryDate_Sheet1.Cells[0, 0].Value = string.Empty;
            if (_strikePrice != string.Empty)
            {
                txtStrike.Text = _strikePrice;
            }
            if ((_strikePrice == string.Empty))
            {
                txtStrike.Text = string.Empty;
            }
        }
        private void btnClose_Click(object sender, EventArgs e)
        {
            UnloadSecurityList();
        }

        /// <summary>
        /// Saves the grid layout, marks the form unloaded and hands it back to the MDI. It hides
        /// rather than closes, so _view and the field values survive for the next LoadForm.
        /// </summary>
        public void UnloadSecurityList()
        {
            try
            {
                SettingsManager.SaveFarPointColumnSettting(fpSecurityList_Sheet1, "SecurityList");
                SettingsManager.SaveSettings();
                BlnIsFormLoaded = false;
                clsUICommon.Win32Helper.SetForegroundWindow(Handle);
                clsMain.gobjFrmMdi.ReleaseMyForm(this);
                clsMain.gobjFrmMdi.gobjfrmSecurityList.Hide();
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ErrorLog, "frmSecurityList-btn_close", "frmSecurityList-btn_close", ex, "", clsConstantsEnums.EnumCriticality.ERROR, clsConstantsEnums.EnumRespOutputColor.RED, "", clsConstantsEnums.EnumRequestType.NONE);
            }
        }
        /// <summary>
        /// Copies the active row into the result fields and notifies the caller, after checking
        /// that an equity row exists on the requested exchange.
        /// </summary>
        private void btnOk_Click(object sender, EventArgs e)
        {
            int i;
            string msg;
            string exchangeNSE = string.Empty;
            string exchangeBSE = string.Empty;
            lblErrMsg.Text = string.Empty;
            try
            {
                // Nothing happens for an empty or unbound grid, or in browse-only SecurityList
                // mode.
                if ((fpSecurityList_Sheet1.Rows.Count == 0) || ((fpSecurityList_Sheet1.DataSource == null)) || _enumForm == clsConstantsEnums.EnumForms.SecurityList)
                {
                    return;
                }
                i = fpSecurityList_Sheet1.ActiveRowIndex;
                if (cboInstType.Text == "EQUITY")
                {
                    // For equities the internal id serves as both the security id and the symbol.
                    _securityId = System.Convert.ToString(fpSecurityList_Sheet1.Cells[i, fpSecurityList_Sheet1.Columns[COL_INTERNAL_SEC_ID].Index].Value);
                    _symbol = System.Convert.ToString(fpSecurityList_Sheet1.Cells[i, fpSecurityList_Sheet1.Columns[COL_INTERNAL_SEC_ID].Index].Value);
                    if (Exchange == "ALL")
                    {
                        // "ALL" becomes the row's own exchange; an empty EXCHANGE cell makes
                        // Value.ToString throw, which is only logged.
                        Exchange = fpSecurityList_Sheet1.Cells[i, fpSecurityList_Sheet1.Columns[COL_EXCH_TYPE].Index].Value.ToString();
                    }
                    if (Exchange == "NSE")
                    {
                        if ((fpSecurityList_Sheet1.Cells[i, fpSecurityList_Sheet1.Columns[COL_NSE_SEC_ID].Index].Value != null))
                        {
                            exchangeNSE = System.Convert.ToString(fpSecurityList_Sheet1.Cells[i, fpSecurityList_Sheet1.Columns[COL_NSE_SEC_ID].Index].Value);
                        }
                        // A row with no NSE symbol-series is refused while NSE is enabled. With
                        // NSE disabled it is accepted on BSE when it has a BSE id, and Exchange is
                        // switched to "BSE".
                        if (exchangeNSE == string.Empty)
                        {
                            if (clsVariables.gblnNSE)
                            {
                                lblErrMsg.Text = "Security selected is not Valid On NSE Exchange";
                                return;
                            }
                            else
                            {
                                if ((fpSecurityList_Sheet1.Cells[i, fpSecurityList_Sheet1.Columns[COL_BSE_SEC_ID].Index].Value != null))
                                {
                                    exchangeBSE = System.Convert.ToString(fpSecurityList_Sheet1.Cells[i, fpSecurityList_Sheet1.Columns[COL_BSE_SEC_ID].Index].Value);
                                }
                                if (exchangeBSE == string.Empty)
                                {
                                    lblErrMsg.Text = "Security selected is not Valid On BSE Exchange";
                                    return;
                                }
                                else
                                {
                                    Exchange = "BSE";
                                }
                            }
                        }
                    }
                    else if (Exchange == "BSE")
                    {
                        if ((fpSecurityList_Sheet1.Cells[i, fpSecurityList_Sheet1.Columns[COL_BSE_SEC_ID].Index].Value != null))
                        {
                            exchangeBSE = System.Convert.ToString(fpSecurityList_Sheet1.Cells[i, fpSecurityList_Sheet1.Columns[COL_BSE_SEC_ID].Index].Value);
                        }
                        if (exchangeBSE == string.Empty)
                        {
                            lblErrMsg.Text = "Security selected is not Valid On BSE Exchange";
                            return;
                        }
                    }
                }
                else
                {
                    if (Exchange == "ALL")
                    {
                        Exchange = fpSecurityList_Sheet1.Cells[i, fpSecurityList_Sheet1.Columns[COL_EXCH_TYPE].Index].Value.ToString();
                    }
                    _securityId = System.Convert.ToString(fpSecurityList_Sheet1.Cells[i, fpSecurityList_Sheet1.Columns[COL_DRV_SEC_ID].Index].Value);
                    _symbol = fpSecurityList_Sheet1.Cells[i, fpSecurityList_Sheet1.Columns[COL_DRV_SYMBOL].Index].Value.ToString();
                }
                // These derivative columns are read for equity rows too; they carry whatever the
                // row holds there.
                _instType = System.Convert.ToString(fpSecurityList_Sheet1.Cells[i, fpSecurityList_Sheet1.Columns[COL_DRV_INSTRUMENT].Index].Value);
                _optType = System.Convert.ToString(fpSecurityList_Sheet1.Cells[i, fpSecurityList_Sheet1.Columns[COL_DRV_OPTION_TYPE].Index].Value);
                _strikePrice = System.Convert.ToString(fpSecurityList_Sheet1.Cells[i, fpSecurityList_Sheet1.Columns[COL_DRV_STRIKE_PRICE].Index].Value);
                _expiry = System.Convert.ToString(fpSecurityList_Sheet1.Cells[i, fpSecurityList_Sheet1.Columns[COL_DRV_EXPIRY_DATE].Index].Value);
                _exchSecId = System.Convert.ToString(fpSecurityList_Sheet1.Cells[i, fpSecurityList_Sheet1.Columns[COL_DRV_SEC_ID].Index].Value);

                // CustomScrip1 also needs a later expiry for a second leg; GetExpiryDate supplies
                // Expiry2 or the error text.
                if (_enumForm == clsConstantsEnums.EnumForms.CustomScrip1)
                {
                    if (GetExpiryDate(out msg))
                    {
                        SetSecurityDataSent.Invoke(_enumForm);
                    }
                    else
                    {
                        SetSecurityError(_enumForm, msg);
                    }
                }
                else
                {
                    SetSecurityDataSent(_enumForm);
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ErrorLog, "frmSecurityList", "btnOk_Click", ex, "", clsConstantsEnums.EnumCriticality.ERROR, clsConstantsEnums.EnumRespOutputColor.RED, "", clsConstantsEnums.EnumRequestType.NONE);
            }
        }

        /// <summary>
        /// Looks up every expiry of _symbol and _instType and returns true when one is later than
        /// _expiry, storing it in Expiry2. For example, with expiries E1 &lt; E2 &lt; E3 and E1
        /// selected, Expiry2 becomes E2; with E3 selected there is none and msg is set.
        /// </summary>
        private bool GetExpiryDate(out string msg)
        {
            msg = string.Empty;
            try
            {
                IsContractAvailable = false;
                string strSQL;
                string strExpiry = _expiry;
                // A non-date _expiry throws here; the catch logs it and the method returns false
                // with msg still empty.
                DateTime dtExpiry = DateTime.Parse(strExpiry);

                // Single quotes in the symbol and instrument are doubled so they stay inside the
                // SQL string literals.
                strSQL = "Select Distinct(EXPIRY_DATE) from SECURITY_EXCH_MAP where SYMBOL= '" + (_symbol ?? string.Empty).Replace("'", "''") +
                          "' and INSTRUMENT_NAME='" + (_instType ?? string.Empty).Replace("'", "''") + "'";

                DataTable dtResult = clsBALCommon.gobjclsFunction.CommonDatabaseQueryMasters(strSQL);
                DataTable dtSorted = dtResult.Clone();
                // The clone has no rows yet, so its column type can change; imported values are
                // then stored as DateTime, and the sort below is by date.
                dtSorted.Columns[0].DataType = typeof(DateTime);
                foreach (DataRow dr in dtResult.Rows)
                {
                    dtSorted.ImportRow(dr);
                }
                DataView dvSorted = dtSorted.DefaultView;
                dvSorted.Sort = "EXPIRY_DATE ASC";
                dtSorted = dvSorted.ToTable();

                for (int i = 0; i < dtSorted.Rows.Count; i++)
                {
                    // The loop stops at the first expiry strictly after the selected one; Expiry2
                    // receives that DateTime's ToString text rather than the database text.
                    if (dtSorted.Rows[i][0].ToString() != strExpiry && DateTime.Parse(dtSorted.Rows[i][0].ToString()) > dtExpiry)
                    {
                        IsContractAvailable = true;
                        Expiry2 = dtSorted.Rows[i][0].ToString();
                        break;
                    }
                }

                if (!IsContractAvailable)
                    msg = "Contracts are not available for the second leg";
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ErrorLog, "frmSecurityList", "frmSecurityList_GetExpiryDate", ex, "", clsConstantsEnums.EnumCriticality.ERROR, clsConstantsEnums.EnumRespOutputColor.RED, "", clsConstantsEnums.EnumRequestType.NONE);
            }

            return IsContractAvailable;
        }

        private void btnSearch_Click(object sender, EventArgs e)
        {
            SearchSecurityData();
        }
        #endregion

        /// <summary>
        /// Re-asserts visibility on each activation, since the form is hidden rather than closed
        /// between uses.
        /// </summary>
        private void frmSecurityList_Activated(object sender, EventArgs e)
        {
            this.Visible = true;
        }

        /// <summary>
        /// Runs only after loading and when an option type is selected; see SearchSecurityData for
        /// which inputs the filter uses.
        /// </summary>
        private void cboOptType_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (_blnIsFormLoaded && (cboOptType.SelectedValue != null))
            {
                SearchSecurityData();
            }
        }

        /// <summary>
        /// Unlike the other key handlers this one is not gated by BlnIsFormLoaded.
        /// </summary>
        private void txtStrike_KeyUp(object sender, KeyEventArgs e)
        {
            SearchSecurityData();
        }


        /// <summary>
        /// Clears the clipboard for each key the form preprocesses and swallows Ctrl+C, Ctrl+X and
        /// Ctrl+V by returning true, so no control in the form gets copy, cut or paste.
        /// </summary>
        [System.Security.Permissions.PermissionSetAttribute(System.Security.Permissions.SecurityAction.Demand, Name = "FullTrust")]
        protected override bool ProcessCmdKey(ref System.Windows.Forms.Message msg, System.Windows.Forms.Keys keyData)
        {
            Clipboard.Clear();
            switch (keyData)
            {
                case Keys.Control | Keys.C:
                case Keys.Control | Keys.X:
                case Keys.Control | Keys.V:
                    return true;
            }
            // Call the base class
            return base.ProcessCmdKey(ref msg, keyData);
        }
        /// <summary>
        /// Ctrl+Tab asks the MDI to switch to the next window. Both branches still call the base,
        /// so the KeyDown event reaches frmSecurityList_KeyDown as well, since KeyPreview is on.
        /// </summary>
        protected override void OnKeyDown(KeyEventArgs e)
        {
            Clipboard.Clear();
            if ((e.KeyCode == Keys.Tab) && (e.Control))
            {
                clsMain.gobjFrmMdi.NextWin(this.Handle);
                base.OnKeyDown(e);
            }
            else
            {
                base.OnKeyDown(e);
            }
        }

        /// <summary>
        /// A double-click goes through exactly the same checks and notification as Ok.
        /// </summary>
        private void frmSecurityList_CellDoubleClick(object sender, CellClickEventArgs e)
        {
            btnOk_Click(sender, e);
        }

        /// <summary>
        /// Refills the instrument list for the new exchange and picks a default. "ALL" loads the
        /// unfiltered list through "NSE" and selects ALL; NSE picks the first item; any other
        /// exchange picks EQUITY. The resulting instrument change runs
        /// cboInstType_SelectedIndexChanged.
        /// </summary>
        private void cboExchange_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (BlnIsFormLoaded)
                {
                    if (cboExchange.Text == "ALL")
                    {
                        object cbo = cboInstType;
                        clsBALCommon.gobjclsFunction.PopulateInstrument(ref cbo, "NSE", "", true);
                        cboInstType.Text = "ALL";
                    }
                    else
                    {
                        object cbo = cboInstType;
                        clsBALCommon.gobjclsFunction.PopulateInstrument(ref cbo, cboExchange.Text, false);
                        if (cboExchange.Text == "NSE")
                            cboInstType.SelectedIndex = 0;
                        else cboInstType.Text = "EQUITY";
                    }
                }
            }
            catch (Exception ex)
            {

                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ErrorLog, "frmSecurityList", "cboExchange_SelectedIndexChanged", ex, "", clsConstantsEnums.EnumCriticality.ERROR, clsConstantsEnums.EnumRespOutputColor.RED, "", clsConstantsEnums.EnumRequestType.NONE);
            }
        }

        /// <summary>
        /// Order matters: inputs are enabled for the new type, the expiry list is rebuilt, and then
        /// the grid is filtered.
        /// </summary>
        private void cboInstType_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (BlnIsFormLoaded)
                {
                    if ((cboInstType.Text != null) && (cboInstType.Text != string.Empty))
                    {
                        EnableDisableFields();
                        PopulateExpiry();
                        SearchSecurityData();
                    }
                }

            }
            catch (Exception ex)
            {

                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ErrorLog, "frmSecurityList", "cboInstType_SelectedIndexChanged", ex, "", clsConstantsEnums.EnumCriticality.ERROR, clsConstantsEnums.EnumRespOutputColor.RED, "", clsConstantsEnums.EnumRequestType.NONE);
            }
        }

        private void cboExpiry_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (_blnIsFormLoaded == true)
                {
                    SearchSecurityData();
                }

            }
            catch (Exception ex)
            {

                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ErrorLog, "frmSecurityList", "cboExpiry_SelectedIndexChanged", ex, "", clsConstantsEnums.EnumCriticality.ERROR, clsConstantsEnums.EnumRespOutputColor.RED, "", clsConstantsEnums.EnumRequestType.NONE);
            }
        }

        /// <summary>
        /// Escape calls Close; Return clicks Ok so it passes the same checks. Alt+F4 is suppressed
        /// and sent to UnloadSecurityList, which hides the form instead of closing it.
        /// </summary>
        private void frmSecurityList_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Escape)
                {
                    Close();
                }
                if (e.KeyCode == Keys.Return)
                {
                    btnOk.PerformClick();
                }
                if (e.Alt && (e.KeyCode == Keys.F4))
                {
                    e.SuppressKeyPress = true;
                    UnloadSecurityList();
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ErrorLog, "frmSecurityList", "frmSecurityList_KeyDown", ex, "", clsConstantsEnums.EnumCriticality.ERROR, clsConstantsEnums.EnumRespOutputColor.RED, "", clsConstantsEnums.EnumRequestType.NONE);
            }
        }
        #region  New attriubus

        /// <summary>
        /// CheckedChanged fires both for the radio being cleared and for the one being set, so a
        /// switch can run the search twice. Nothing runs while the id box is empty.
        /// </summary>
        private void rdoBSEScrip_CheckedChanged(object sender, EventArgs e)
        {
            if (txtExchSecID.Text != string.Empty)
            {
                SearchSecurityEquityData();
            }
        }
        private void rdoBSEBloomberg_CheckedChanged(object sender, EventArgs e)
        {
            if (txtBloombergID.Text != string.Empty)
            {
                SearchBloombergData();
            }
        }
        private void rdoNSEScrip_CheckedChanged(object sender, EventArgs e)
        {
            if (txtExchSecID.Text != string.Empty)
            {
                SearchSecurityEquityData();
            }
        }
        private void rdoNSEBloomberg_CheckedChanged(object sender, EventArgs e)
        {
            if (txtBloombergID.Text != string.Empty)
            {
                SearchBloombergData();
            }
        }
        /// <summary>
        /// Prefix search on the exchange id column chosen by the NSE/BSE scrip radios.
        /// </summary>
        private void txtExchSecId_KeyUp(object sender, KeyEventArgs e)
        {
            if ((BlnIsFormLoaded == true))
            {
                SearchSecurityEquityData();
            }
        }

        private void txtBloombergId_KeyUp(object sender, KeyEventArgs e)
        {
            if ((BlnIsFormLoaded == true))
            {
                SearchBloombergData();
            }
        }

        /// <summary>
        /// Builds a prefix filter on Internal_ID and, when filled, on Security_Name. For example,
        /// id RE and name RAL give "Internal_ID like 'RE%' and Security_Name like 'RAL%'". With the
        /// id empty, rows are limited to EQUITY; with an id, the instrument is not restricted. This
        /// handler is not gated by BlnIsFormLoaded.
        /// </summary>
        private void txtInternalSecId_KeyUp(object sender, KeyEventArgs e)
        {
            try
            {
                string strWhere = string.Empty;
                string strSecName = string.Empty;
                if (txtInternalSecId.Text != string.Empty)
                {
                    strWhere = COL_INTERNAL_SEC_ID;
                    strWhere = strWhere + " like '" + txtInternalSecId.Text.Trim() + "%'";
                    if ((txtExchSecName.Text != string.Empty))
                    {
                        strSecName = COL_SECURITY_NAME;
                        strWhere = strWhere + " and " + strSecName + " like '" + txtExchSecName.Text.Trim() + "%'";
                    }
                }
                else
                {
                    strWhere = COL_DRV_INSTRUMENT;
                    strWhere = strWhere + " = 'EQUITY'";
                    if ((txtExchSecName.Text != string.Empty))
                    {
                        strSecName = COL_SECURITY_NAME;
                        strWhere = strWhere + " and " + strSecName + " like '" + txtExchSecName.Text.Trim() + "%'";
                    }
                }
                PopulateSearchSecurityData(strWhere);

                InitialiseSpread();
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ErrorLog, "frmSecurityList", "SearchBloombergData", ex, "", clsConstantsEnums.EnumCriticality.ERROR, clsConstantsEnums.EnumRespOutputColor.RED, "", clsConstantsEnums.EnumRequestType.NONE);
            }
        }

        /// <summary>
        /// Mirror of txtInternalSecId_KeyUp with the name as the leading condition. An empty name
        /// falls back to all EQUITY rows, further limited by the id when one is typed.
        /// </summary>
        private void txtExchSecName_KeyUp(object sender, KeyEventArgs e)
        {
            try
            {
                string strWhere = string.Empty;
                string strInternalId = string.Empty;
                if (txtExchSecName.Text != string.Empty)
                {
                    strWhere = COL_SECURITY_NAME;
                    strWhere = strWhere + " like '" + txtExchSecName.Text.Trim() + "%'";
                    if ((txtInternalSecId.Text != string.Empty))
                    {
                        strInternalId = COL_INTERNAL_SEC_ID;
                        strWhere = strWhere + " and " + strInternalId + " like '" + txtInternalSecId.Text.Trim() + "%'";
                    }
                }
                else
                {
                    strWhere = COL_DRV_INSTRUMENT;
                    strWhere = strWhere + " = 'EQUITY'";
                    if ((txtInternalSecId.Text != string.Empty))
                    {
                        strInternalId = COL_INTERNAL_SEC_ID;
                        strWhere = strWhere + " and " + strInternalId + " like '" + txtInternalSecId.Text.Trim() + "%'";
                    }
                }
                PopulateSearchSecurityData(strWhere);

                InitialiseSpread();
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ErrorLog, "frmSecurityList", "SearchBloombergData", ex, "", clsConstantsEnums.EnumCriticality.ERROR, clsConstantsEnums.EnumRespOutputColor.RED, "", clsConstantsEnums.EnumRequestType.NONE);
            }
        }

        /// <summary>
        /// Like Ok but always reports the NSE exchange, without resolving "ALL" or checking
        /// gblnNSE. Equity rows still need an NSE symbol-series. The inner catch logs under the
        /// btnOk_Click name, and the outer one covers only the statements before it.
        /// </summary>
        private void btnNSE_Click(object sender, EventArgs e)
        {
            try
            {
                string msg;
                string exchangeNSE = string.Empty;
                lblErrMsg.Text = string.Empty;
                try
                {
                    if ((fpSecurityList_Sheet1.Rows.Count == 0) || ((fpSecurityList_Sheet1.DataSource == null)) || (_enumForm == clsConstantsEnums.EnumForms.SecurityList))
                    {
                        return;
                    }
                    int i = fpSecurityList_Sheet1.ActiveRowIndex;
                    if ((cboInstType.Text == "EQUITY"))
                    {

                        _securityId = System.Convert.ToString(fpSecurityList_Sheet1.Cells[i, fpSecurityList_Sheet1.Columns[COL_INTERNAL_SEC_ID].Index].Value);
                        _symbol = System.Convert.ToString(fpSecurityList_Sheet1.Cells[i, fpSecurityList_Sheet1.Columns[COL_INTERNAL_SEC_ID].Index].Value);
                        if ((fpSecurityList_Sheet1.Cells[i, fpSecurityList_Sheet1.Columns[COL_NSE_SEC_ID].Index].Value != null))
                        {
                            exchangeNSE = System.Convert.ToString(fpSecurityList_Sheet1.Cells[i, fpSecurityList_Sheet1.Columns[COL_NSE_SEC_ID].Index].Value);
                        }
                        if ((exchangeNSE == string.Empty))
                        {
                            lblErrMsg.Text = "Security selected is not Valid On NSE Exchange";
                            return;
                        }
                    }
                    else
                    {
                        _securityId = System.Convert.ToString(fpSecurityList_Sheet1.Cells[i, fpSecurityList_Sheet1.Columns[COL_DRV_SEC_ID].Index].Value);
                        _symbol = fpSecurityList_Sheet1.Cells[i, fpSecurityList_Sheet1.Columns[COL_DRV_SYMBOL].Index].Value.ToString();
                    }

                    // Set after the row checks, so a refused row leaves the previous exchange in
                    // place.
                    _exchange = "NSE";
                    _instType = System.Convert.ToString(fpSecurityList_Sheet1.Cells[i, fpSecurityList_Sheet1.Columns[COL_DRV_INSTRUMENT].Index].Value);
                    _optType = System.Convert.ToString(fpSecurityList_Sheet1.Cells[i, fpSecurityList_Sheet1.Columns[COL_DRV_OPTION_TYPE].Index].Value);
                    _strikePrice = System.Convert.ToString(fpSecurityList_Sheet1.Cells[i, fpSecurityList_Sheet1.Columns[COL_DRV_STRIKE_PRICE].Index].Value);
                    _expiry = System.Convert.ToString(fpSecurityList_Sheet1.Cells[i, fpSecurityList_Sheet1.Columns[COL_DRV_EXPIRY_DATE].Index].Value);
                    _exchSecId = System.Convert.ToString(fpSecurityList_Sheet1.Cells[i, fpSecurityList_Sheet1.Columns[COL_DRV_SEC_ID].Index].Value);
                    if (_enumForm == clsConstantsEnums.EnumForms.CustomScrip1)
                    {
                        if (GetExpiryDate(out msg))
                        {
                            SetSecurityDataSent.Invoke(_enumForm);
                        }
                        else
                        {
                            SetSecurityError(_enumForm, msg);
                        }
                    }
                    else
                    {
                        SetSecurityDataSent.Invoke(_enumForm);
                    }
                }
                catch (Exception ex)
                {
                    clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ErrorLog, "frmSecurityList", "btnOk_Click", ex, "", clsConstantsEnums.EnumCriticality.ERROR, clsConstantsEnums.EnumRespOutputColor.RED, "", clsConstantsEnums.EnumRequestType.NONE);
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ErrorLog, "frmSecurityList", "btnNSE_Click", ex, "", clsConstantsEnums.EnumCriticality.ERROR, clsConstantsEnums.EnumRespOutputColor.RED, "", clsConstantsEnums.EnumRequestType.NONE);
            }
        }

        /// <summary>
        /// Like btnNSE but reports BSE and requires a BSE id for equity rows. _exchSecId comes from
        /// the BSE id instead of the Token.
        /// </summary>
        private void btnBSE_Click(object sender, EventArgs e)
        {
            try
            {
                string exchangeBSE = string.Empty;
                string msg;
                string[] expSecId;
                expSecId = new string[3];
                lblErrMsg.Text = string.Empty;
                try
                {
                    if ((fpSecurityList_Sheet1.Rows.Count == 0) || ((fpSecurityList_Sheet1.DataSource == null)) || (_enumForm == clsConstantsEnums.EnumForms.SecurityList))
                    {
                        return;
                    }

                    int i = fpSecurityList_Sheet1.ActiveRowIndex;
                    if ((cboInstType.Text == "EQUITY"))
                    {

                        _securityId = System.Convert.ToString(fpSecurityList_Sheet1.Cells[i, fpSecurityList_Sheet1.Columns[COL_INTERNAL_SEC_ID].Index].Value);
                        _symbol = System.Convert.ToString(fpSecurityList_Sheet1.Cells[i, fpSecurityList_Sheet1.Columns[COL_INTERNAL_SEC_ID].Index].Value);
                        if ((fpSecurityList_Sheet1.Cells[i, fpSecurityList_Sheet1.Columns[COL_BSE_SEC_ID].Index].Value != null))
                        {
                            exchangeBSE = System.Convert.ToString(fpSecurityList_Sheet1.Cells[i, fpSecurityList_Sheet1.Columns[COL_BSE_SEC_ID].Index].Value);
                        }
                        if ((exchangeBSE == string.Empty))
                        {
                            lblErrMsg.Text = "Security selected is not Valid On BSE Exchange";
                            return;
                        }
                    }
                    else
                    {
                        _securityId = System.Convert.ToString(fpSecurityList_Sheet1.Cells[i, fpSecurityList_Sheet1.Columns[COL_DRV_SEC_ID].Index].Value);
                        _symbol = fpSecurityList_Sheet1.Cells[i, fpSecurityList_Sheet1.Columns[COL_DRV_SYMBOL].Index].Value.ToString();
                    }
                    _exchange = "BSE";
                    _instType = System.Convert.ToString(fpSecurityList_Sheet1.Cells[i, fpSecurityList_Sheet1.Columns[COL_DRV_INSTRUMENT].Index].Value);
                    _optType = System.Convert.ToString(fpSecurityList_Sheet1.Cells[i, fpSecurityList_Sheet1.Columns[COL_DRV_OPTION_TYPE].Index].Value);
                    _strikePrice = System.Convert.ToString(fpSecurityList_Sheet1.Cells[i, fpSecurityList_Sheet1.Columns[COL_DRV_STRIKE_PRICE].Index].Value);
                    _expiry = System.Convert.ToString(fpSecurityList_Sheet1.Cells[i, fpSecurityList_Sheet1.Columns[COL_DRV_EXPIRY_DATE].Index].Value);
                    // The BSE id is split on '-' and its first part kept, so "A-B-C" gives "A".
                    // For non-equity rows exchangeBSE is still empty, so _exchSecId becomes an
                    // empty string.
                    expSecId = exchangeBSE.Split("-".ToCharArray());
                    if (expSecId.Length != 0)
                    {
                        _exchSecId = expSecId[0];
                    }
                    if (_enumForm == clsConstantsEnums.EnumForms.CustomScrip1)
                    {
                        if (GetExpiryDate(out msg))
                        {
                            SetSecurityDataSent.Invoke(_enumForm);
                        }
                        else
                        {
                            SetSecurityError(_enumForm, msg);
                        }
                    }
                    else
                    {
                        SetSecurityDataSent.Invoke(_enumForm);
                    }
                }
                catch (Exception ex)
                {
                    clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ErrorLog, "frmSecurityList", "btnOk_Click", ex, "", clsConstantsEnums.EnumCriticality.ERROR, clsConstantsEnums.EnumRespOutputColor.RED, "", clsConstantsEnums.EnumRequestType.NONE);
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ErrorLog, "frmSecurityList", "btnBSE_Click", ex, "", clsConstantsEnums.EnumCriticality.ERROR, clsConstantsEnums.EnumRespOutputColor.RED, "", clsConstantsEnums.EnumRequestType.NONE);
            }
        }
        private void fpSecurityList_CellClick(object sender, CellClickEventArgs e)
        {
        }

        /// <summary>
        /// Leaves the advance uncancelled, so the spread's default behaviour applies.
        /// </summary>
        private void fpSecurityList_Advance(object sender, AdvanceEventArgs e)
        {
            e.Cancel = false;
        }

        #endregion
    }

}
