/*
 * Lets the user pick a spread combination from a master table and passes the chosen row back to
 * the form that opened it through the SetSecurityDataSent event. The constructor loads
 * spread_cmb_master once into ldt and keeps its default view. Load fills the combos, copies any
 * preset properties into the inputs, binds the grid to that view and applies the first filter,
 * then sets BlnIsFormLoaded so the symbol and instrument handlers start refiltering. OK and a
 * double-click copy the active row's columns into the backing fields and raise the event. NSE does
 * the same, but for enumSpreadOrderSecurity it first replaces the second expiry with the next
 * later expiry found in SECURITY_EXCH_MAP.
 */
using System;
using System.Data;
using System.Windows.Forms;
using RaldeVia.MiraVex;
using TraderWorkstation;
using static RaldeVia.MiraVex.clsConstantsEnums;
using DateTime = System.DateTime; // not clsConstantsEnums.DateTime, the "Datetime" column name

namespace EvtaNo.BNCSUI
{
    public partial class frmSpreadSecList : Form
    {
        /// <summary>
        /// The argument is this form's _enumForm value, passed back unchanged when a row is chosen.
        /// </summary>
        public delegate void SetSecurityData(EnumForms penumForm);

        /// <summary>
        /// Raised without a null check, so a subscriber must be attached before OK or NSE is used;
        /// otherwise the call throws and the exception is only logged.
        /// </summary>
        public event SetSecurityData SetSecurityDataSent;
        #region "--Local Variables--"
        /// <summary>
        /// These fields hold the caller's preset values before Load, and the selected row's values
        /// after OK or NSE.
        /// </summary>
        private String _symbol = string.Empty;
        private String _exchange = string.Empty;
        private String _instType = string.Empty;
        private String _optType = string.Empty;       
        private String _strikePrice = string.Empty;
        private String _expiryDate1 = string.Empty;
        private String _expiryDate2 = string.Empty;
        private String _securityId = string.Empty;
        /// <summary>
        /// Stays false while the combos are filled and preset during Load, so the
        /// SelectedIndexChanged and KeyUp handlers do not refilter or clear fields too early.
        /// </summary>
        private bool _blnIsFormLoaded = false;
        /// <summary>
        /// Compared against "D"/"DRV" and "F"/"CUR", so it must be set before the form loads for
        /// the instrument list and filter to be narrowed.
        /// </summary>
        String segment = String.Empty;
        /// <summary>
        /// Filled once in the constructor and never reloaded; if that query fails, the empty
        /// initializer remains.
        /// </summary>
        DataTable ldt = new DataTable();
        /// <summary>
        /// Becomes ldt's DefaultView and is the grid's DataSource, so rewriting its RowFilter
        /// refilters the grid directly.
        /// </summary>
        DataView _view = new DataView();
        /// <summary>
        /// The default enumAll makes both OK and NSE return without doing anything, so the opener
        /// must assign another value.
        /// </summary>
        EnumForms _enumForm = EnumForms.enumAll;
        bool IsContractAvailable = false;
        private int _top, _left;
        #endregion

        #region "--Public Properties--"
        public Boolean BlnIsFormLoaded
        {
            get { return _blnIsFormLoaded; }
            set { _blnIsFormLoaded = value; }
        }

        public String Segment
        {
            get { return segment; }
            set { segment = value; }
        }
        public String Symbol
        {
            get { return _symbol; }
            set { _symbol = value; }
        }
        public String SecurityId
        {
            get { return _securityId; }
            set { _securityId = value; }
        }
        public String Exchange
        {
            get { return _exchange; }
            set { _exchange = value; }
        }
        public String InstType
        {
            get { return _instType; }
            set { _instType = value; }
        }
        public String OptionType
        {
            get { return _optType; }
            set { _optType = value; }
        }       
        public String StrikePrice
        {
            get { return _strikePrice; }
            set { _strikePrice = value; }
        }
        public String ExpiryDate1
        { 
            get { return _expiryDate1; }
            set { _expiryDate1 = value; }
        }
        public String ExpiryDate2
        {
            get { return _expiryDate2; }
            set { _expiryDate2 = value; }
        }
        public EnumForms enumForm
        {
            get { return _enumForm; }
            set { _enumForm = value; }
        }

        protected override CreateParams CreateParams
        {
            get
            {
                System.Security.Permissions.SecurityPermission clsSecPerm = new System.Security.Permissions.SecurityPermission(System.Security.Permissions.SecurityPermissionFlag.UnmanagedCode);
                clsSecPerm.Demand();
                CreateParams cp = base.CreateParams;
                // Adds the WS_EX_COMPOSITED extended style, which makes Windows paint the form and
                // its child controls double-buffered and reduces flicker when the grid refilters.
                cp.ExStyle |= 0x02000000;
                return cp;
            }
        }
        #endregion

        #region "--Events--"

        /// <summary>
        /// InitializeComponent must run before InitializeResources, because the column settings are
        /// applied to the sheet it creates.
        /// </summary>
        public frmSpreadSecList()
        {
            try
            {
               
                InitializeComponent();
                InitializeResources();
                // These six column names are the ones the row filter and the OK/NSE cell lookups
                // refer to.
                ldt = clsBALCommon.gobjclsFunction.CommonDatabaseQueryMasters(" select SCM_INSTRUMENT_NAME1,SCM_SYMBOL1, SCM_EXPIRY_DATE1, SCM_EXPIRY_DATE2,SCM_STRIKE_PRICE1,SCM_OPTION_TYPE1 from spread_cmb_master");
                _view = ldt.DefaultView; 
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(EnumLogFOR.Application, "frmSpreadSecList", "frmSpreadSecList()", ex, string.Empty, EnumCriticality.Critical);
            }
        }

        /// <summary>
        /// PopulateData runs before SetData so the preset exchange and instrument texts can match
        /// items already in the combos. The flag is raised only after binding and filtering, so
        /// that presetting cboInst does not fire the clearing handler.
        /// </summary>
        private void frmSpreadSecList_Load(object sender, EventArgs e)
        {
            try
            {
                PopulateData();
                SetData();
                sprDrvSecuity.DataSource = _view;
                GetSpreadSecurityList();
                BlnIsFormLoaded = true;
                // Computes a centered position relative to the MDI parent and applies it through
                // the _top and _left out values.
                clsBALCommon.gobjclsFunction.SetFormPosition(this.Height, this.Width, clsMain.gobjFrmMdi.Height, clsMain.gobjFrmMdi.Width, EnumFormPosition.eCenter, clsBALCommon.gobjclsVariable.activeFrmLeft, out _top, out _left);
                this.Left = _left;
                this.Top = _top; 

            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(EnumLogFOR.Application, "frmSpreadSecList", "frmSpreadSecList_Load", ex, string.Empty, EnumCriticality.Critical);
            }

        }

        private void InitializeResources()
        {
            try
            {
                Form oForm = this;
                clsUICommon.GetFormSettings(ref oForm, EnumFormWindowType.MDIChild);
                SettingsManager.LoadSettings(clsBALCommon.gobjclsVariable.ApplicationSettingsXMLPath);
                // Loads the stored column layout kept under the "SPREAD_SECURITY_LIST" key into
                // the sheet.
                SettingsManager.LoadFarPointColumnSettting(sprDrvSecuity_Sheet1, "SPREAD_SECURITY_LIST");
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(EnumLogFOR.Application, "frmSpreadSecList", "InitializeResources", ex, string.Empty, EnumCriticality.Critical);
            }

        }
        #endregion

        #region "--User Defined Method--"
        public void PopulateExchange()
        {
            // The DataSource is cleared first because Items cannot be modified while the combo is
            // data-bound.
            this.cboExch.DataSource = null;
            this.cboExch.Items.Clear();
            this.cboExch.Items.Add("NSE");
            this.cboExch.SelectedIndex = 0;
        }

        /// <summary>
        /// Segment and segment refer to the same field. An unrecognized or empty segment requests
        /// both the D and F instrument lists. If the combo ends up empty, SelectedIndex = 0 throws,
        /// and the exception is logged by PopulateData.
        /// </summary>
        private void PopulateInstrument()
        {
            Object oControl = cboInst;
            if (Segment == "D" || segment == "DRV")
            {
                clsBALCommon.gobjclsFunction.PopulateInstrumentType(ref oControl, "FUT", "D");
            }
            else if (Segment == "F" || segment == "CUR")
            {
                clsBALCommon.gobjclsFunction.PopulateInstrumentType(ref oControl, "FUT", "F");
            }
            else
            {
                clsBALCommon.gobjclsFunction.PopulateInstrumentType(ref oControl, "FUT", "D");
                clsBALCommon.gobjclsFunction.PopulateInstrumentType(ref oControl, "FUT", "F");
            }
            cboInst.SelectedIndex = 0;
        }

        public void PopulateData()
        {
            try
            {
                PopulateExchange();
                PopulateInstrument();
                // Option type and strike price are disabled here and are not re-enabled anywhere
                // in this form.
                this.cboOpt.Enabled = false;
                this.txtStrikePrice.Enabled = false;
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(EnumLogFOR.Application, "frmSpreadSecList", "PopulateData()", ex, string.Empty, EnumCriticality.Critical);
            }
        }

        /// <summary>
        /// Rebuilds _view.RowFilter from the symbol box, the instrument combo and Segment. For
        /// example, symbol "NIFTY" with instrument "FUTIDX" gives "SCM_SYMBOL1 like 'NIFTY%' And
        /// SCM_INSTRUMENT_NAME1 = 'FUTIDX'". With "ALL", segment "CUR" and an empty symbol, the
        /// filter is "SCM_INSTRUMENT_NAME1 in ('FUTCUR','OPTCUR','FUTIRT','FUTIRC')".
        /// </summary>
        public void GetSpreadSecurityList()
        {
            try
            {
                string sFilter = string.Empty;
                string filter = "SCM_SYMBOL1";
                // Doubling single quotes keeps a typed apostrophe from closing the filter's string
                // literal.
                string symbolText = txtSymbol.Text.Trim().Replace("'", "''");
                
                if (txtSymbol.Text.Trim() != string.Empty)
                {
                    // sFilter is always empty at this point, so the symbol is matched as a prefix.
                    if (sFilter.Length == 0)
                        sFilter = filter + " like '" + symbolText + "%'";
                    else
                        sFilter = sFilter + " And " + filter + " like '%" + symbolText + "%'";
                }

                if (cboInst.Text != "ALL")
                {
                    if (sFilter.Length == 0)
                        sFilter = "SCM_INSTRUMENT_NAME1 = '" + cboInst.Text + "'";
                    else
                        sFilter = sFilter + " And SCM_INSTRUMENT_NAME1 = '" + cboInst.Text + "'";
                }
                else
                {
                    // When "ALL" is chosen and the segment matches neither group, no instrument
                    // condition is added and every instrument type is shown.
                    if (Segment == "DRV" || Segment == "D")
                    { sFilter = (sFilter.Length == 0 ? string.Empty : sFilter + " And ") + "SCM_INSTRUMENT_NAME1 in ('FUTIDX','FUTSTK','OPTIDX','OPTSTK','FUTIVX')"; }
                    if (Segment == "CUR" || Segment == "F")
                    { sFilter = (sFilter.Length == 0 ? string.Empty : sFilter + " And ") + "SCM_INSTRUMENT_NAME1 in ('FUTCUR','OPTCUR','FUTIRT','FUTIRC')"; }
                }

                // An empty filter removes all filtering and shows every row.
                _view.RowFilter = sFilter;
               
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(EnumLogFOR.Application, "frmSpreadSecList", "GetSpreadSecurityList", ex, string.Empty, EnumCriticality.Critical);
            }
        }

        private void SetData()
        {
            try
            {             
                    // For leg-by-leg spread orders the presets are ignored, and the defaults
                    // chosen by PopulateData stay in place.
                    if (_enumForm == EnumForms.enumSpreadOrderLegbyLeg)
                    { return; }
                    txtSymbol.Text = _symbol;
                    if (_exchange == string.Empty) { cboExch.SelectedIndex = 0; } else { cboExch.Text = _exchange; }
                    if (_instType == string.Empty) { cboInst.SelectedIndex = 0; } else { cboInst.Text = _instType; }
                    if (_expiryDate1 != string.Empty)
                        txtExpDt1.Text = _expiryDate1;
                    if (_expiryDate2 != string.Empty)
                        txtExpDt2.Text = _expiryDate2;
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(EnumLogFOR.Application, "frmSpreadSecList", "SetData", ex, string.Empty, EnumCriticality.Critical);
            }
        }
        #endregion

        #region "--Button Click--"

        /// <summary>
        /// Reads the active row's cells by column name, so the grid columns must carry the query's
        /// column names. A missing column gives a null lookup, which throws and is logged. The form
        /// stays open after the event is raised.
        /// </summary>
        private void btnOk_Click(object sender, EventArgs e)
        {        
            try
            {
                if (sprDrvSecuity.DataSource == null || _enumForm == EnumForms.enumAll)
                { return; }
                _symbol = sprDrvSecuity_Sheet1.Cells[sprDrvSecuity_Sheet1.ActiveRowIndex, sprDrvSecuity_Sheet1.Columns["SCM_SYMBOL1"].Index].Text;
                _instType = sprDrvSecuity_Sheet1.Cells[sprDrvSecuity_Sheet1.ActiveRowIndex, sprDrvSecuity_Sheet1.Columns["SCM_INSTRUMENT_NAME1"].Index].Text;
                _optType = sprDrvSecuity_Sheet1.Cells[sprDrvSecuity_Sheet1.ActiveRowIndex, sprDrvSecuity_Sheet1.Columns["SCM_OPTION_TYPE1"].Index].Text;
                _strikePrice = sprDrvSecuity_Sheet1.Cells[sprDrvSecuity_Sheet1.ActiveRowIndex, sprDrvSecuity_Sheet1.Columns["SCM_STRIKE_PRICE1"].Index].Text.ToString();
                _expiryDate1 = sprDrvSecuity_Sheet1.Cells[sprDrvSecuity_Sheet1.ActiveRowIndex, sprDrvSecuity_Sheet1.Columns["SCM_EXPIRY_DATE1"].Index].Text;
                _expiryDate2 = sprDrvSecuity_Sheet1.Cells[sprDrvSecuity_Sheet1.ActiveRowIndex, sprDrvSecuity_Sheet1.Columns["SCM_EXPIRY_DATE2"].Index].Text;
                SetSecurityDataSent(_enumForm);
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(EnumLogFOR.Application, "frmSpreadSecList", "frmSpreadSecList_btnOk_Click", ex, string.Empty, EnumCriticality.Critical);
            }

        }

        /// <summary>
        /// Closes the instance held by the MDI parent rather than this, then drops that reference
        /// so the next request creates a new form. Esc also reaches here, because btnExit is the
        /// CancelButton.
        /// </summary>
        private void btnExit_Click(object sender, EventArgs e)
        {
            try
            {
                clsMain.gobjFrmMdi.gobjfrmSpreadSecurityList.Close();
                clsMain.gobjFrmMdi.gobjfrmSpreadSecurityList = null;
                BlnIsFormLoaded = false;
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(EnumLogFOR.Application, "frmSpreadSecList", "frmSpreadSecList_btnExit_Click", ex, string.Empty, EnumCriticality.Critical);
            }
        }

        /// <summary>
        /// Both grid double-click events go through the same OK path, including its enumAll and
        /// DataSource checks.
        /// </summary>
        private void sprDrvSecuity_DoubleClick(object sender, EventArgs e)
        {
            btnOk_Click(sender, e);
        }

        /// <summary>
        /// Refilters on every key release once the form has loaded, so the grid narrows as the user
        /// types.
        /// </summary>
        private void txtSymbol_KeyUp(object sender, KeyEventArgs e)
        {
            try
            {
                if (BlnIsFormLoaded)
                    GetSpreadSecurityList();
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(EnumLogFOR.Application, "frmSpreadSecList", "frmSpreadSecList_txtSymbol_KeyUp", ex, string.Empty, EnumCriticality.Critical);
            }
        }

        /// <summary>
        /// Changing the instrument clears the symbol, strike and both expiries before refiltering,
        /// so any typed symbol condition is dropped.
        /// </summary>
        private void cboInst_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (BlnIsFormLoaded)
                {
                    if (cboInst.Text != null)
                    {
                        txtSymbol.Text = "";
                        txtStrikePrice.Text = "";
                        txtExpDt2.Text = "";
                        txtExpDt1.Text = "";
                        GetSpreadSecurityList();
                    }
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(EnumLogFOR.Application, "frmSpreadSecList", "frmSpreadSecList_cboInst_SelectedIndexChanged", ex, string.Empty, EnumCriticality.Critical);
            }
        }

        /// <summary>
        /// Unlike OK, this also returns when the grid has no rows. The error label is cleared at
        /// the start of each click, so only the latest failure is shown.
        /// </summary>
        private void btnNse_Click(object sender, EventArgs e)
        {
            string errMsg = string.Empty;
            lblError.Text = string.Empty;
            try
            {
                if (sprDrvSecuity_Sheet1.Rows.Count ==0 || sprDrvSecuity_Sheet1.DataSource == null || _enumForm == EnumForms.enumAll)
                { return; }
                int rowIndex = sprDrvSecuity_Sheet1.ActiveRowIndex;
                _symbol = sprDrvSecuity_Sheet1.Cells[rowIndex, sprDrvSecuity_Sheet1.Columns["SCM_SYMBOL1"].Index].Text.ToString();
                _instType = sprDrvSecuity_Sheet1.Cells[rowIndex, sprDrvSecuity_Sheet1.Columns["SCM_INSTRUMENT_NAME1"].Index].Text;
                _optType = sprDrvSecuity_Sheet1.Cells[rowIndex, sprDrvSecuity_Sheet1.Columns["SCM_OPTION_TYPE1"].Index].Text;
                _strikePrice = Convert.ToString(sprDrvSecuity_Sheet1.Cells[rowIndex, sprDrvSecuity_Sheet1.Columns["SCM_STRIKE_PRICE1"].Index].Text).ToString();
                _expiryDate1 = sprDrvSecuity_Sheet1.Cells[sprDrvSecuity_Sheet1.ActiveRowIndex, sprDrvSecuity_Sheet1.Columns["SCM_EXPIRY_DATE1"].Index].Text;
                _expiryDate2 = sprDrvSecuity_Sheet1.Cells[sprDrvSecuity_Sheet1.ActiveRowIndex, sprDrvSecuity_Sheet1.Columns["SCM_EXPIRY_DATE2"].Index].Text;

                // Only spread-order security requests have their second expiry recomputed; other
                // callers get the row's own second expiry.
                if (_enumForm == EnumForms.enumSpreadOrderSecurity)
                {
                    if (GetExpiryDate(out errMsg) == true)
                        SetSecurityDataSent(_enumForm);
                    else
                    {
                        lblError.Text = errMsg;
                        return;
                    }
                }
                else
                    SetSecurityDataSent(_enumForm);
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(EnumLogFOR.Application, "frmSpreadSecList", "btnNse_Click", ex, string.Empty, EnumCriticality.Critical);

            }
        }

        /// <summary>
        /// Sets _expiryDate2 to the earliest expiry in SECURITY_EXCH_MAP for the same symbol and
        /// instrument that is later than _expiryDate1. If the expiries are A &lt; B &lt; C and the
        /// first leg is A, the result is B; if the first leg is C, nothing qualifies and msg is
        /// set.
        /// </summary>
        private Boolean GetExpiryDate(out String msg)
        {
            msg = string.Empty;
            try
            {
                string date = string.Empty;
                IsContractAvailable = false;
                // Parsed with the current culture. An unparsable value throws, is logged, and
                // returns false with msg still empty, so no text appears in lblError.
                DateTime dat = DateTime.Parse(_expiryDate1);
                date = "Select Distinct(EXPIRY_DATE) from SECURITY_EXCH_MAP where SYMBOL= '" + (_symbol ?? string.Empty).Replace("'", "''") + "' and INSTRUMENT_NAME='" + (_instType ?? string.Empty).Replace("'", "''") + "'";
                DataTable dt = clsBALCommon.gobjclsFunction.CommonDatabaseQueryMasters(date);
                // The clone has no rows, which allows its column type to change to DateTime.
                // ImportRow then converts each value, so the sort below is chronological rather
                // than textual.
                DataTable geekTable = dt.Clone();
                geekTable.Columns[0].DataType = typeof(DateTime);
                foreach (DataRow row in dt.Rows)
                {
                    geekTable.ImportRow(row);
                }
                DataView myDView = geekTable.DefaultView;
                myDView.Sort = "EXPIRY_DATE ASC";
                geekTable = myDView.ToTable();
                for (int i = 0; i < geekTable.Rows.Count; i++)
                {
                    // Compares the DateTime's current-culture string against the row text, and
                    // also requires a strictly later date; after the ascending sort, the first
                    // match is the nearest later expiry.
                    if ((geekTable.Rows[i][0].ToString() != _expiryDate1) && (DateTime.Parse(geekTable.Rows[i][0].ToString()) > dat))
                    {
                        IsContractAvailable = true;
                        _expiryDate2 = geekTable.Rows[i][0].ToString();
                        break;
                    }
                }
                if (!IsContractAvailable)
                {
                    msg = "Contracts are not available for the second leg";
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(EnumLogFOR.Application, "frmSpreadSecList", "frmSpreadSecList_GetExpiryDate", ex, string.Empty, EnumCriticality.Critical);
            }
            // Returns false both when no later contract exists and when any step above throws.
            return IsContractAvailable;
        }

        private void sprDrvSecuity_CellDoubleClick(object sender, FarPoint.Win.Spread.CellClickEventArgs e)
        {
            btnOk_Click(sender, e);
        }
        #endregion
    }
}
