/*
 * Drives a one-row entry strip placed over a frmMarketWatch: the user picks exchange, market type
 * and instrument, types or searches a security, and for futures and options chooses expiry, option
 * type and strike; Enter then validates the entry and hands it to the market watch. Selecting an
 * exchange refills market types, instruments and the Security Id/Security Name choice, and
 * changing instrument or security text clears and reloads the expiry, option type and strike lists
 * from database queries. The frmMarketWatch set through ActiveMktWatch is read by Load, SetFocus
 * and PopulateMktWatch. dicSeries carries id-to-name pairs from the last equity search into
 * PopulateMktWatch, which copies the matching value into Series. Escape on any control closes the
 * strip and clears clsMain.gobjFrmMdi.gobjfrmMask.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using RaldeVia.MiraVex;
using RaldeVia.DrataVex.MarketWatch;
using System.Data;
using System.Text.RegularExpressions;

namespace EvtaNo.BNCSUI
{
    public partial class frmMask : Form
    {
        /// <summary>
        /// Market watch the strip is attached to. It must be set through ActiveMktWatch before the
        /// form loads, because Load reads its position and current row without a null check.
        /// </summary>
        frmMarketWatch lobjMarketWatch = null;
        /// <summary>
        /// Token filled through ref by the validation calls. It is reset to empty before and after
        /// each attempt, so a failed or later entry never starts with an old value.
        /// </summary>
        string _TokenId = string.Empty;
        /// <summary>
        /// Set to true on the first exchange change and never set back to false in this class. It
        /// decides whether an instrument change keeps the typed security text.
        /// </summary>
        bool _isExchangeChanged;
        /// <summary>
        /// Receives the second column paired with the resolved id from the last equity search. It
        /// is left unchanged when that id was not in the search.
        /// </summary>
        public string Series = string.Empty;
        /// <summary>
        /// Id-to-name pairs from the last equity search, keyed by the first query column;
        /// SecuritySearch rebuilds it on every call.
        /// </summary>
        private Dictionary<string, string> dicSeries = new Dictionary<string, string>();

        public frmMask()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Places the strip just inside the market watch, fills the lists, applies user defaults,
        /// then copies the market watch's current row so the strip opens on that security.
        /// </summary>
        private void frmMask_Load(object sender, EventArgs e)
        {
            // The vertical offset depends on whether toolbars are shown: 105 pixels below the
            // market watch top with them, 45 without. Both cases indent 5 pixels from its left
            // edge.
            if (clsVariables.isToolBarsVisible == true)
            {
                Top = lobjMarketWatch.Top + 105;
                Left = lobjMarketWatch.Left + 5;
            }
            else if (clsVariables.isToolBarsVisible == false)
            {
                Top = lobjMarketWatch.Top + 45;
                Left = lobjMarketWatch.Left + 5;
            }

            PopulateMask();

            // With every derivative, currency and commodity flag off, only exchange, market type,
            // selection and security remain. The other four combos are hidden and the rest are
            // packed side by side; with the designer sizes the width becomes 86 + 54 + 143 + 142 =
            // 425.
            if ((clsVariables.gblnBSEDrv == false) && (clsVariables.gblnNSEDrv == false) && (clsVariables.gblnNSECdx == false) && (clsVariables.gblnBSECdx == false) && (clsVariables.gblnMCXCmd == false) && (clsVariables.gblnNCDEXCmd == false))
            {
                cboInstId.Visible = false;
                cboExpDate.Visible = false;
                cboStrikePrice.Visible = false;
                cboOptType.Visible = false;
                cboSecSelection.Left = cboMktTpe.Right;
                txtSecurityId.Left = cboSecSelection.Right;
                Width = cboExchId.Width + cboMktTpe.Width + txtSecurityId.Width + cboSecSelection.Width;
            }

            // Defaults are applied before the current row so the row's values override them.
            // Setting Text on these drop-down lists selects a matching item, which raises the
            // SelectedIndexChanged handlers that refill the dependent lists.
            SetDefaultValues();

            MarketWatchSnapShot lcurrentRow = lobjMarketWatch.mwControl1.GetDetailsOfCurrentRow();
            if ((lcurrentRow.SecurityName != string.Empty) && (lcurrentRow.SecurityName != null))
            {
                // The exchange goes first because its change handler rebuilds the market type and
                // instrument lists. The later assignments can only pick items that exist after
                // that rebuild.
                cboExchId.Text = lcurrentRow.ExchID;
                cboMktTpe.Text = lcurrentRow.MktType;
                cboInstId.Text = lcurrentRow.InstrumentType;
                txtSecurityId.Text = lcurrentRow.SecurityName;

                // Rewrites the security text into the same display form the search list uses,
                // found by exact match.
                PopulateSecurityFrmMktWtch();

                // Expiry is copied for futures and options, and option type and strike only for
                // options; equity rows leave these combos untouched.
                if (cboInstId.Text != "EQUITY")
                {
                    if (clsBALCommon.gobjclsVariable.coll_FUTURES[cboInstId.Text])
                    {
                        cboExpDate.Text = lcurrentRow.ExpiryDate;
                    }
                    else if (clsBALCommon.gobjclsVariable.coll_OPTIONS[cboInstId.Text])
                    {
                        cboExpDate.Text = lcurrentRow.ExpiryDate;
                        cboOptType.Text = lcurrentRow.OptionType;
                        cboStrikePrice.Text = lcurrentRow.StrikePrice;
                    }
                }
            }

            // Initial focus depends on gstrOrganisation: the exchange combo, or the security box
            // for "FENSANOR".
            if (clsVariables.gstrOrganisation != "FENSANOR")
            {
                cboExchId.Select();
            }
            else
            {
                txtSecurityId.Select();
            }
        }

        #region Methods

        /// <summary>
        /// Doubles each single quote so the value can sit inside a quoted SQL literal; for example
        /// O'K becomes O''K. A null input returns null.
        /// </summary>
        private static string EscapeSql(string pstrValue)
        {
            return pstrValue?.Replace("'", "''");
        }

        /// <summary>
        /// Order matters here: market types and instruments are both filtered by the exchange text,
        /// so the exchange list is filled first.
        /// </summary>
        private void PopulateMask()
        {
            PopulateExchange();
            PopulateMKTType();
            PopulateInstrumentType();
        }

        private void PopulateExchange()
        {
            // The shared filler takes the combo by ref as object, so the combo is first held in an
            // object local.
            object objTemp = cboExchId;
            clsBALCommon.gobjclsFunction.PopulateExchange(ref objTemp, false);
        }

        /// <summary>
        /// Finds securities whose id, name or symbol starts with the typed text, fills a new pick
        /// list with them and shows it modally just below the security box. Equity rows appear as
        /// id(name) or name(id) depending on cboSecSelection, and each equity id is also stored in
        /// dicSeries. Other instruments list distinct symbols only.
        /// </summary>
        private void SecuritySearch()
        {
            string lstrQuery = string.Empty; string lstrInstId = string.Empty; string strMktTpe = string.Empty;
            try
            {
            
                // A fresh list form is stored on the MDI object each time, so its item list starts
                // empty.
                clsMain.gobjFrmMdi.gobjfrmList = new frmList();

                lstrInstId = EscapeSql(cboInstId.Text);
                // strMktTpe holds the exchange text here; the queries compare it with
                // SEM_EXM_EXCH_ID.
                strMktTpe = EscapeSql(cboExchId.Text);
                string lstrSecurityText = EscapeSql(txtSecurityId.Text);
                // Replaced on every search so that it holds only the ids from this result set.
                dicSeries = new Dictionary<string, string>();

                // With EQUITY and a selection text other than the two checked below, lstrQuery
                // stays empty.
                if (cboInstId.Text.ToString() == "EQUITY")
                {
                    if (cboSecSelection.Text == "Security Id")
                    {
                        // The trailing % after the typed text makes this a prefix match: typing AB
                        // finds every id starting with AB for this instrument and exchange.
                        lstrQuery = "SELECT SEM_SMST_SECURITY_ID,SMST_SECURITY_NAME FROM SECURITY_EXCH_MAP where SEM_SMST_SECURITY_ID like '" + lstrSecurityText + "%' and INSTRUMENT_NAME='" + lstrInstId + "' and SEM_EXM_EXCH_ID = '" + strMktTpe + "' ";
                    }
                    else if (cboSecSelection.Text == "Security Name")
                    {
                        lstrQuery = "SELECT SEM_SMST_SECURITY_ID,SMST_SECURITY_NAME FROM SECURITY_EXCH_MAP where SMST_SECURITY_NAME like '" + lstrSecurityText + "%' and INSTRUMENT_NAME='" + lstrInstId + "' and SEM_EXM_EXCH_ID = '" + strMktTpe + "' ";
                    }
                }
                else if(cboInstId.Text.ToString() != "OPTFUT" && cboInstId.Text.ToString() != "FUTCOM" && cboInstId.Text.ToString() != "AUCSO")
                {
                    lstrQuery = "SELECT DISTINCT SYMBOL FROM SECURITY_EXCH_MAP where SYMBOL like '" + lstrSecurityText + "%' and INSTRUMENT_NAME='" + lstrInstId + "' and SEM_EXM_EXCH_ID = '" + strMktTpe + "' ";
                }
                else
                {
                    lstrQuery = "SELECT DISTINCT SYMBOL FROM SECURITY_EXCH_MAP where SYMBOL like '" + lstrSecurityText + "%' and INSTRUMENT_NAME='" + lstrInstId + "' and SEM_EXM_EXCH_ID = '" + strMktTpe + "' ";
                }

                DataTable objDataTable = clsBALCommon.gobjclsFunction.CommonDatabaseQueryMasters(lstrQuery);

                if (objDataTable != null)
                {
                    clsMain.gobjFrmMdi.gobjfrmList.lstDisplay.Items.Clear();

                    if (cboInstId.Text.ToString() == "EQUITY")
                    {
                        if (cboSecSelection.Text == "Security Id")
                        {
                            if (objDataTable.Rows.Count > 0)
                            {
                                for (int ix = 0; ix < objDataTable.Rows.Count; ix++)
                                {
                                    // Id-first display: a row with id 500 and name ABC shows as
                                    // 500(ABC), and PopulateMktWatch later keeps the part before
                                    // the parenthesis.
                                    clsMain.gobjFrmMdi.gobjfrmList.lstDisplay.Items.Add(objDataTable.Rows[ix][0]?.ToString() + "(" + objDataTable.Rows[ix][1]?.ToString() + ")");
                                    // Dictionary.Add throws on a repeated id. The exception goes
                                    // to the catch block, which logs it, and the list is then not
                                    // shown.
                                    dicSeries.Add(objDataTable.Rows[ix][0].ToString(), objDataTable.Rows[ix][1].ToString());
                                }

                            }
                        }
                        else if (cboSecSelection.Text == "Security Name")
                        {
                            if (objDataTable.Rows.Count > 0)
                            {
                                for (int ix = 0; ix < objDataTable.Rows.Count; ix++)
                                {
                                    // Name-first display: the same row shows as ABC(500), and
                                    // PopulateMktWatch later takes the part inside the parentheses
                                    // back out as the id.
                                    clsMain.gobjFrmMdi.gobjfrmList.lstDisplay.Items.Add(objDataTable.Rows[ix][1]?.ToString() + "(" + objDataTable.Rows[ix][0]?.ToString() + ")");
                                    dicSeries.Add(objDataTable.Rows[ix][0].ToString(), objDataTable.Rows[ix][1].ToString());
                                }
                            }
                        }
                    }
                    else
                    {
                        if (objDataTable.Rows.Count > 0)
                        {
                            for (int ix = 0; ix < objDataTable.Rows.Count; ix++)
                            {
                                clsMain.gobjFrmMdi.gobjfrmList.lstDisplay.Items.Add(objDataTable.Rows[ix][0]);
                            }
                        }
                    }
                
                    // Puts the list 2 pixels below the strip, lined up with the security box and
                    // as wide as it. With the strip at Left 5 and the box at 374, the list's Left
                    // is 379.
                    clsMain.gobjFrmMdi.gobjfrmList.Top = Top + Height + 2;
                    clsMain.gobjFrmMdi.gobjfrmList.Left = Left + txtSecurityId.Left;
                    clsMain.gobjFrmMdi.gobjfrmList.Width = txtSecurityId.Width;
            
                    // The list is shown only when something matched, with the first item
                    // preselected.
                    if (clsMain.gobjFrmMdi.gobjfrmList.lstDisplay.Items.Count > 0)
                    {
                        clsMain.gobjFrmMdi.gobjfrmList.lstDisplay.SelectedItem = clsMain.gobjFrmMdi.gobjfrmList.lstDisplay.Items[0];
                        clsMain.gobjFrmMdi.gobjfrmList.TopLevel = true;
                        clsMain.gobjFrmMdi.gobjfrmList.EnumForm = clsConstantsEnums.EnumForms.frmMask;
                        // ShowDialog blocks this method until the list closes; the MDI object is
                        // the owner.
                        clsMain.gobjFrmMdi.gobjfrmList.ShowDialog(clsMain.gobjFrmMdi);
                    }

                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogException(clsConstantsEnums.EnumLogFOR.CLIENT, ex);
            }
        }

        #region DataRetrieval

        /// <summary>
        /// Must be called before the form is shown. The explicit cast throws InvalidCastException
        /// if the form passed is not a frmMarketWatch.
        /// </summary>
        public void ActiveMktWatch(Form pactiveform)
        {
            lobjMarketWatch = (frmMarketWatch)pactiveform;
        }

        /// <summary>
        /// Refills the instrument combo for the current exchange text through the shared filler,
        /// setting gblnUNDCdx to true before each call.
        /// </summary>
        private void PopulateInstrumentType()
        {
            object objTemp = cboInstId;
            clsVariables.gblnUNDCdx = true;
            clsBALCommon.gobjclsFunction.PopulateInstrument(ref objTemp, cboExchId.Text, false); 
        }


        /// <summary>
        /// Builds a UNION query over the book type master tables that match the enabled segment
        /// flags and fills the market type combo for the chosen exchange. It picks NL when present
        /// and can append SS for NSE.
        /// </summary>
        private void PopulateMKTType()
        {
            string lstrQuery = string.Empty;
            string strEexId = string.Empty;
            int  intDrv = 0;
            int intCdx = 0;

            try
            {
                // ALL becomes an empty prefix, so each LIKE 'x%' turns into LIKE '%' and matches
                // every exchange id.
                if (cboExchId.Text.Trim() == "ALL")
                {
                    strEexId = string.Empty;
                }
                else
                {
                    strEexId = EscapeSql(cboExchId.Text.Trim());
                }

                // The branches run from the widest flag combination to the narrowest, and only the
                // first match is used. intDrv and intCdx record whether a derivative or currency
                // table part was chosen, which later decides the SS entry. For example, NSE with
                // NSE derivatives and MCX but no currency skips this branch and takes the next
                // one, which sets only intDrv.
                if ((clsVariables.gblnNSE == true || clsVariables.gblnBSE == true) && (clsVariables.gblnNSEDrv == true || clsVariables.gblnBSEDrv == true) && clsVariables.gblnNSECdx == true && (clsVariables.gblnMCXCmd == true || clsVariables.gblnNCDEXCmd == true))
                {
                    intDrv = 1;
                    intCdx = 1;
                    lstrQuery = "select distinct BTM_EMM_MKT_TYPE from " +
                        "drv_book_type_master where BTM_EMM_EXM_EXCH_ID like '" + strEexId +
                        "%'  UNION select distinct BTM_EMM_MKT_TYPE " +
                        "from equity_book_type_master where BTM_EMM_EXM_EXCH_ID like '" +
                        strEexId + "%' UNION select distinct BTM_EMM_MKT_TYPE from " +
                        "CDX_BOOK_TYPE_MASTER where btm_emm_exm_exch_id like '" + strEexId +
                        "%' UNION select distinct BTM_EMM_MKT_TYPE from CMD_MCX_BOOK_MASTER " +
                        "where btm_emm_exm_exch_id like '" + strEexId + "%' ";
                }
                else if ((clsVariables.gblnNSE == true || clsVariables.gblnBSE == true) && (clsVariables.gblnNSEDrv == true || clsVariables.gblnBSEDrv == true) && (clsVariables.gblnMCXCmd == true || clsVariables.gblnNCDEXCmd == true))
                {
                    intDrv = 1;
                    lstrQuery = "select distinct BTM_EMM_MKT_TYPE from " +
                            "drv_book_type_master where BTM_EMM_EXM_EXCH_ID like '" + strEexId +
                            "%'  UNION select distinct BTM_EMM_MKT_TYPE " +
                            "from equity_book_type_master where BTM_EMM_EXM_EXCH_ID like '" +
                            strEexId + "%' UNION select distinct BTM_EMM_MKT_TYPE from CMD_MCX_BOOK_MASTER " +
                            "where btm_emm_exm_exch_id like '" + strEexId + "%' ";
                }
                else if ((clsVariables.gblnNSE == true || clsVariables.gblnBSE == true) && clsVariables.gblnNSECdx == true && (clsVariables.gblnMCXCmd == true || clsVariables.gblnNCDEXCmd == true))
                {
                    intCdx = 1;
                    lstrQuery = "select distinct BTM_EMM_MKT_TYPE from " +
                            "equity_book_type_master where BTM_EMM_EXM_EXCH_ID like '" +
                            strEexId + "%' UNION select distinct BTM_EMM_MKT_TYPE from " +
                            "CDX_BOOK_TYPE_MASTER where btm_emm_exm_exch_id like '" + strEexId +
                            "%' UNION select distinct BTM_EMM_MKT_TYPE from CMD_MCX_BOOK_MASTER " +
                            "where btm_emm_exm_exch_id like '" + strEexId + "%' ";
                }
                else if ((clsVariables.gblnNSE == true || clsVariables.gblnBSE == true) && (clsVariables.gblnNSEDrv == true || clsVariables.gblnBSEDrv == true))
                {
                    intDrv = 1;
                    lstrQuery = "select distinct BTM_EMM_MKT_TYPE from " +
                                "drv_book_type_master where BTM_EMM_EXM_EXCH_ID like '" + strEexId +
                                "%'  UNION select distinct BTM_EMM_MKT_TYPE " +
                                "from equity_book_type_master where BTM_EMM_EXM_EXCH_ID like '" +
                                strEexId + "%' ";
                }
                else if ((clsVariables.gblnNSE == true || clsVariables.gblnBSE == true) && clsVariables.gblnNSECdx == true)
                {
                    intCdx = 1;
                    lstrQuery = "select distinct BTM_EMM_MKT_TYPE from " +
                                "equity_book_type_master where BTM_EMM_EXM_EXCH_ID like '" +
                                strEexId + "%' UNION select distinct BTM_EMM_MKT_TYPE from " +
                                "CDX_BOOK_TYPE_MASTER where btm_emm_exm_exch_id like '" + strEexId +
                                "%' ";
                }
                else if ((clsVariables.gblnNSE == true || clsVariables.gblnBSE == true) && (clsVariables.gblnMCXCmd == true || clsVariables.gblnNCDEXCmd == true))
                {
                    // This equity-plus-commodity branch also sets intCdx, so it allows SS below as
                    // well.
                    intCdx = 1;
                    lstrQuery = "select distinct BTM_EMM_MKT_TYPE from " +
                                "equity_book_type_master where BTM_EMM_EXM_EXCH_ID like '" +
                                strEexId + "%' " +
                                "UNION select distinct BTM_EMM_MKT_TYPE from CMD_MCX_BOOK_MASTER " +
                                "where btm_emm_exm_exch_id like '" + strEexId + "%' ";
                }
                else if (clsVariables.gblnNSE == true || clsVariables.gblnBSE == true)
                {
                    // Equity alone sets neither intDrv nor intCdx, so SS is not appended in this
                    // case.
                    lstrQuery = "select distinct BTM_EMM_MKT_TYPE from " +
                                "equity_book_type_master where BTM_EMM_EXM_EXCH_ID like '" +
                                strEexId + "%' ";
                }

                else if (clsVariables.gblnNSEDrv == true || clsVariables.gblnBSEDrv == true)
                {
                    intDrv = 1;
                    lstrQuery = "select distinct BTM_EMM_MKT_TYPE from " +
                                "drv_book_type_master where BTM_EMM_EXM_EXCH_ID like '" +strEexId + "%' ";
                }
                else if (clsVariables.gblnNSECdx == true)
                {
                    intCdx = 1;
                    lstrQuery = "select distinct BTM_EMM_MKT_TYPE from " +
                                "CDX_BOOK_TYPE_MASTER where btm_emm_exm_exch_id like '" + strEexId +
                                "%' ";
                }
                else if (clsVariables.gblnMCXCmd == true || clsVariables.gblnNCDEXCmd == true)
                {
                    lstrQuery = "select distinct BTM_EMM_MKT_TYPE from CMD_MCX_BOOK_MASTER " +
                                "where btm_emm_exm_exch_id like '" + strEexId + "%' ";
                }

                DataTable objDataTable = clsBALCommon.gobjclsFunction.CommonDatabaseQueryMasters(lstrQuery);

                if (objDataTable != null)
                {
                    // Items are cleared only when the query returned a table, so a null result
                    // leaves the earlier items in place.
                    cboMktTpe.Items.Clear();
                    if (objDataTable.Rows.Count > 0)
                    {
                        for (int ix = 0; ix < objDataTable.Rows.Count; ix++)
                        {
                            // Filtering goes by the exchange text: NSE rows drop SP, BSE rows drop
                            // AU, and MCX and NCDEX keep every row. Any other text, such as ALL,
                            // adds nothing.
                            if (cboExchId.Text == "NSE")
                            {
                                if (objDataTable.Rows[ix][0].ToString() != "SP")
                                {
                                    cboMktTpe.Items.Add(objDataTable.Rows[ix][0]);
                                }
                            }
                            else if (cboExchId.Text == "BSE")
                            {
                                if (objDataTable.Rows[ix][0].ToString() != "AU")
                                {
                                    cboMktTpe.Items.Add(objDataTable.Rows[ix][0]);
                                }
                            }
                            else if (cboExchId.Text == "MCX" || cboExchId.Text == "NCDEX")
                            {
                                cboMktTpe.Items.Add(objDataTable.Rows[ix][0]);
                            }
                        }
                    }
                }
                // NL is preferred as the default, otherwise the first item is chosen. Selecting
                // here raises cboMktTpe_SelectedIndexChanged, which refills the instruments.
                if (cboMktTpe.Items.Count > 0)
                {
                    if (cboMktTpe.Items.Contains("NL"))
                    {
                        cboMktTpe.SelectedItem = "NL";
                    }
                    else
                        cboMktTpe.SelectedItem = cboMktTpe.Items[0];
                }
                // SS is appended after the default was picked, so it is never the default. It
                // appears only for NSE, only when a derivative or currency branch ran, and only
                // when gstrUserType is not W.
                if (intDrv == 1 || intCdx == 1)
                {
                    if (cboExchId.Text.Trim() == "NSE")
                    {
                        if (clsVariables.gstrUserType != 'W'.ToString())
                        {
                            cboMktTpe.Items.Add("SS");
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogException(clsConstantsEnums.EnumLogFOR.CLIENT, ex);
            }

        }

        #endregion

        #endregion

        #region Events

        /// <summary>
        /// Escape closes the strip and clears the MDI object's gobjfrmMask reference; Enter tries
        /// to add the entry. Each combo's KeyDown handler below treats these two keys the same way.
        /// </summary>
        private void frmMask_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                this.Close();
                clsMain.gobjFrmMdi.gobjfrmMask = null;
            }
            else if (e.KeyCode == Keys.Enter)
            {
                PopulateMktWatch();
            }
        }

        private void cboExchId_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                PopulateMktWatch();
            }

            else if (e.KeyCode == Keys.Escape)
            {
                Close();
                clsMain.gobjFrmMdi.gobjfrmMask = null;
            }
        }

        private void cboMktTpe_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                PopulateMktWatch();
            }

            else if (e.KeyCode == Keys.Escape)
            {
                Close();
                clsMain.gobjFrmMdi.gobjfrmMask = null;
            }
        }

        private void cboInstId_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                PopulateMktWatch();
            }
            else if (e.KeyCode == Keys.Escape)
            {
                Close();
                clsMain.gobjFrmMdi.gobjfrmMask = null;
            }
        }

        private void txtSecurityId_KeyDown(object sender, KeyEventArgs e)
        {
            switch (e.KeyCode)
            {
                case Keys.Escape:
                    Close();
                    clsMain.gobjFrmMdi.gobjfrmMask = null;
                    break;
                // The down arrow opens the prefix search list for the current text.
                case Keys.Down:
                    SecuritySearch();
                    break;
                case Keys.Enter:
                    PopulateMktWatch();
                    break;
            }
        }

        /// <summary>
        /// Resolves the typed or picked text to a security id and checks that futures and options
        /// have an expiry. It then validates the entry, as a spread when the market type is SS. On
        /// success it sends the entry to the market watch and closes the strip; on failure it shows
        /// a message and leaves the strip open.
        /// </summary>
        private void PopulateMktWatch()
        {
            try
            {
                _TokenId = string.Empty;
                string lstrSecurityId = txtSecurityId.Text ;
                string lstrInstrumentId = cboInstId.Text;
                string lstrExpDt = cboExpDate.Text;
                string lstrOptType = cboOptType.Text;
                string lstrExchId = cboExchId.Text;
                string lstrStrike = cboStrikePrice.Text;
                string  lstrCDXSeriesFlag = cboMktTpe.Text.Trim();
                // Text with an opening parenthesis came from the equity list format. For 500(ABC)
                // in Security Id mode the split gives 500 and ABC), so the id is 500. For ABC(500)
                // in Security Name mode the second part, 500), is trimmed of ')' to give 500. Text
                // without a parenthesis is used as typed.
                string[] strTokenArr=lstrSecurityId.Split(Convert.ToChar("("));
                if (strTokenArr.Length < 2)
                {
                    lstrSecurityId = txtSecurityId.Text;
                }
                else
                {
                    if(cboInstId.Text =="EQUITY")
                    {
                        if (cboSecSelection.Text == "Security Id")
                        {
                            lstrSecurityId = strTokenArr[0].ToString();
                        }
                        else if (cboSecSelection.Text == "Security Name")
                        {
                            lstrSecurityId = strTokenArr[1].Trim(new char[] { ')' });
                        }
                        
                    }
                    else
                        lstrSecurityId = txtSecurityId.Text;
                }
                // Series is replaced only when the id came from the last equity search; otherwise
                // it keeps its earlier value.
                if (dicSeries.ContainsKey(lstrSecurityId))
                {
                    dicSeries.TryGetValue(lstrSecurityId, out Series);
                }
                // Futures and options cannot be validated without an expiry, so an empty expiry
                // stops here with a message and focus goes back to the security box.
                if (clsBALCommon.gobjclsVariable.coll_FUTURES[cboInstId.Text] || clsBALCommon.gobjclsVariable.coll_OPTIONS[cboInstId.Text])
                {
                    if (cboExpDate.Text == "")
                    {
                        clsBALCommon.gobjclsFunction.MessageBoxShow("Contract Descriptor cannot be null",
                            MessageBoxButtons.OK, MessageBoxIcon.Error);
                        txtSecurityId.Focus();
                        return;
                    }
                }

                // SS entries go through spread validation. With BSE the method just returns with
                // focus on the exchange combo and shows no message.
                if (lstrCDXSeriesFlag == "SS")
                {
                    if (lstrExchId == "BSE")
                    {
                        cboExchId.Focus();
                        return;
                    }
                    else
                    {
                        if (clsBALCommon.gobjclsFunction.ValidateSpreadSecurity(lstrSecurityId, lstrInstrumentId, lstrExpDt, lstrOptType, lstrStrike, lstrExchId, ref _TokenId))
                        {
                            // On success the market watch receives exchange, token, id, strike,
                            // expiry, option type, instrument and market type. The strip then
                            // closes and the MDI reference is cleared.
                            lobjMarketWatch.PopulateMKTWatch(lstrExchId, _TokenId, lstrSecurityId, lstrStrike, lstrExpDt, lstrOptType, lstrInstrumentId, lstrCDXSeriesFlag);
                            _TokenId = string.Empty;
                            this.Close();
                            clsMain.gobjFrmMdi.gobjfrmMask = null;
                        }
                        else
                        {
                            clsBALCommon.gobjclsFunction.MessageBoxShow("Invalid Security",
                                MessageBoxButtons.OK, MessageBoxIcon.Error);
                            _TokenId = string.Empty;
                        }                        
                    }
                }
                else
                {
                    if (clsBALCommon.gobjclsFunction.ValidateSecurity(lstrSecurityId, lstrInstrumentId, lstrExpDt, lstrOptType, lstrStrike, lstrExchId, ref _TokenId))
                    {
                        lobjMarketWatch.PopulateMKTWatch(lstrExchId, _TokenId, lstrSecurityId, lstrStrike, lstrExpDt, lstrOptType, lstrInstrumentId, lstrCDXSeriesFlag);
                        _TokenId = string.Empty;
                        this.Close();
                        clsMain.gobjFrmMdi.gobjfrmMask = null;
                    }
                    else
                    {
                        clsBALCommon.gobjclsFunction.MessageBoxShow("Invalid Security",
                            MessageBoxButtons.OK, MessageBoxIcon.Error);
                        _TokenId = string.Empty;
                    }
                    // Runs after both outcomes of the normal validation, including after the strip
                    // has been closed.
                    cboInstId.Focus();
                }

                // Reached after every validation attempt except the two early returns above.
                lobjMarketWatch.mwControl1.MWBcastHandling();
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.CLIENT, "frmMarketWatch", "PopulateMktWatch", 
                    ex, string.Empty,clsConstantsEnums.EnumCriticality.Critical, clsConstantsEnums.EnumRespOutputColor.Red, 
                    string.Empty,clsConstantsEnums.EnumRequestType.COMMON_DB_REQ);
            }
        }

        private void cboExpDate_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                Close();
                clsMain.gobjFrmMdi.gobjfrmMask = null;
            }
            else if (e.KeyCode == Keys.Enter)
            {
                PopulateMktWatch();
            }
        }

        private void cboOptType_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                Close();
                clsMain.gobjFrmMdi.gobjfrmMask = null;
            }
            else if (e.KeyCode == Keys.Enter)
            {
                PopulateMktWatch();
            }
        }

        private void cboStrikePrice_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                Close();
                clsMain.gobjFrmMdi.gobjfrmMask = null;
            }
            else if (e.KeyCode == Keys.Enter)
            {
                PopulateMktWatch();
            }
        }

        private void cboExchId_SelectionChangeCommitted(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Resets the security text and the three dependent combos, then enables and fills them
        /// according to whether the shared collections mark the instrument as a future, an option
        /// or an equity. Finally it lays the strip out again.
        /// </summary>
        private void cboInstId_SelectedIndexChanged(object sender, EventArgs e)
        {

            // Before any exchange change the text is always cleared. Afterwards, EQUITY or an
            // empty instrument keeps it, which lets the equity text survive the instrument refill
            // that an exchange change triggers.
            if (_isExchangeChanged)
            {
                if (cboInstId.Text != "EQUITY" && cboInstId.Text != string.Empty)
                {
                    txtSecurityId.Text = string.Empty;
                }

            }
            else
            {
                txtSecurityId.Text = "";

            }


            // DataSource is set to null first because a combo's Items cannot be modified while it
            // is bound, and PopulateExpiry and PopulateStrikePrice can leave these combos bound.
            cboStrikePrice.DataSource = null;
            cboStrikePrice.Items.Clear();
            cboOptType.DataSource = null;
            cboOptType.Items.Clear();
            cboExpDate.DataSource = null;
            cboExpDate.Items.Clear();
            // Futures get only an expiry, options get expiry, option type and strike, and equities
            // get none. An instrument in none of the three collections leaves the enabled states
            // as they were.
            if (clsBALCommon.gobjclsVariable.coll_FUTURES[cboInstId.Text])
            {
                cboStrikePrice.Items.Clear();
                cboOptType.Items.Clear();
                cboExpDate.Enabled = true;
                cboStrikePrice.Enabled = false;
                cboOptType.Enabled = false;
                // Only the expiry is filled here; option type and strike are filled once the
                // security text is known, in the TextChanged and Leave handlers.
                PopulateExpiry();
            }
            else if (clsBALCommon.gobjclsVariable.coll_OPTIONS[cboInstId.Text])
            {
                cboExpDate.Enabled = true;
                cboStrikePrice.Enabled = true;
                cboOptType.Enabled = true;
                PopulateExpiry();
            }
            else if (clsBALCommon.gobjclsVariable.coll_EQUITIES[cboInstId.Text])
            {
                cboExpDate.Enabled = false;
                cboStrikePrice.Enabled = false;
                cboOptType.Enabled = false;
            }

            SetPositionSecSelCbo();
        }

        private void cboExchId_Leave(object sender, EventArgs e)
        {
        }

        private void cboExchId_SelectedValueChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Applies the user's stored exchange and instrument when they are not empty; an empty
        /// value leaves whatever the list fillers selected.
        /// </summary>
        private void SetDefaultValues()
        {
            if (clsBALCommon.gobjclsVariable.UserExchange != string.Empty)
            {
                cboExchId.Text = clsBALCommon.gobjclsVariable.UserExchange;
            }
            if (clsBALCommon.gobjclsVariable.UserInstrument != string.Empty)
            {
                cboInstId.Text = clsBALCommon.gobjclsVariable.UserInstrument;
            }
        }

        /// <summary>
        /// Repeats the TextChanged work when focus leaves the box, so the expiry and option lists
        /// match the final text.
        /// </summary>
        private void txtSecurityId_Leave(object sender, EventArgs e)
        {
            PopulateExpiry();

            if (clsBALCommon.gobjclsVariable.coll_OPTIONS[cboInstId.Text])
            {
                PopulateOptioType();
                PopulateStrikePrice();
            }
        }

        /// <summary>
        /// Fills the expiry combo for the current exchange, instrument and security. For ordinary
        /// market types the dates are sorted ascending and listed as text; for SS the spread
        /// combinations are bound as a sorted view.
        /// </summary>
        private void PopulateExpiry()
        {
            cboExpDate.DataSource = null;
            cboExpDate.Items.Clear();

            try
            {
                DataTable objDataTable;
                if (cboMktTpe.Text.Trim() != "SS")
                {
                    // ALL, EQUITY and instruments starting with UND get no expiry list; the combo
                    // stays empty from the reset above.
                    if ((cboExchId.Text != "ALL") & (cboInstId.Text != "EQUITY") & (cboInstId.Text.Substring(0, 3) != "UND"))
                    {
                        objDataTable = clsBALCommon.gobjclsFunction.GetExpiryDates(cboExchId.Text.ToString(), cboInstId.Text.ToString(), txtSecurityId.Text.ToString());
                        if (objDataTable != null)
                        {
                            DateTime[] dateTimeInput = new DateTime[objDataTable.Rows.Count];
                            for (int ix = 0; ix < objDataTable.Rows.Count; ix++)
                            {
                                dateTimeInput[ix] = Convert.ToDateTime(objDataTable.Rows[ix]["EXPIRY_DATE"]);
                            }

                            // An in-place exchange sort: each position i3 is swapped with any
                            // later, smaller date, so expiries in months 3, 1 and 2 end up ordered
                            // 1, 2, 3.
                            for (int i3 = 0; i3 < dateTimeInput.Length; i3++)
                            {
                                for (int i4 = i3 + 1; i4 < dateTimeInput.Length; i4++)
                                {
                                    if (dateTimeInput[i3] > dateTimeInput[i4])
                                    {
                                        DateTime Temp = dateTimeInput[i3];
                                        dateTimeInput[i3] = dateTimeInput[i4];
                                        dateTimeInput[i4] = Temp;
                                    }
                                }
                            }
                            for (int ix = 0; ix < dateTimeInput.Length; ix++)
                            {
                                // A detached scratch row from the same table formats each date as
                                // day, short month name and four-digit year. Only the formatted
                                // value goes into the combo; the row itself is never added to the
                                // table.
                                DataRow dr = objDataTable.NewRow();
                                dr["EXPIRY_DATE"] = dateTimeInput[ix].ToString("dd-MMM-yyyy");

                                cboExpDate.Items.Add(dr["EXPIRY_DATE"]);
                            }
                            if ((cboExpDate.Items.Count) > 0)
                            {
                                // The earliest expiry becomes the selection.
                                cboExpDate.SelectedIndex = 0;
                            }
                        }
                    }
                }
                else
                {
                    objDataTable = clsBALCommon.gobjclsFunction.GetSpreadExpiryDates(cboInstId.Text.ToString(), txtSecurityId.Text.ToString());
                    if (objDataTable != null)
                    {
                        // Typed date columns are added so the view can sort by real dates rather
                        // than by their text.
                        objDataTable.Columns.Add("Expiry_Date_Type", System.Type.GetType("System.DateTime"));
                        objDataTable.Columns.Add("Expiry_Date_Type_1", System.Type.GetType("System.DateTime"));
                        objDataTable.Columns.Add("month", System.Type.GetType("System.Int16"));

                        int ix = 0;
                        foreach (DataRow dr1 in objDataTable.Rows)
                        {
                            DataRow dr = objDataTable.NewRow();
                            DateTime a;
                            // Rows whose first expiry does not parse keep empty date columns. ix
                            // still advances, so it stays equal to the row's position in the
                            // table.
                            if (DateTime.TryParse(dr1["SCM_EXPIRY_DATE1"].ToString(), out a) && dr1["SCM_EXPIRY_DATE1"].ToString() != string.Empty && dr1["SCM_EXPIRY_DATE1"].ToString() != null)
                            {
                                dr["Expiry_Date_Type"] = dr1["SCM_EXPIRY_DATE1"];
                                dr["Expiry_Date_Type_1"] = dr1["SCM_EXPIRY_DATE2"];
                                objDataTable.Rows[ix]["Expiry_Date_Type"] = dr["Expiry_Date_Type"];
                                objDataTable.Rows[ix]["Expiry_Date_Type_1"] = dr["Expiry_Date_Type_1"];
                                // month is the difference of the two calendar month numbers. A
                                // first expiry in month 1 and a second in month 3 give 2; years
                                // are ignored, so month 11 to month 2 gives -9.
                                int diffDate = Convert.ToDateTime(objDataTable.Rows[ix]["Expiry_Date_Type_1"]).Month - Convert.ToDateTime(objDataTable.Rows[ix]["Expiry_Date_Type"]).Month;
                                objDataTable.Rows[ix]["month"] = diffDate;
                            }
                            ix++;
                        }

                        // Sorting by both expiries orders the combinations by nearest first leg,
                        // then nearest second leg. The combo both shows and returns SCM_COMB_EXP.
                        objDataTable.DefaultView.Sort = "Expiry_Date_Type ASC,Expiry_Date_Type_1 ASC";
                        cboExpDate.DataSource = objDataTable.DefaultView;
                        cboExpDate.DisplayMember = "SCM_COMB_EXP";
                        cboExpDate.ValueMember = "SCM_COMB_EXP";
                    }
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogException(clsConstantsEnums.EnumLogFOR.CLIENT, ex);
            }
        }

        /// <summary>
        /// Fills option types for the exchange and instrument. The user's stored option type is
        /// applied when it is set; otherwise the first item is selected.
        /// </summary>
        private void PopulateOptioType()
        {
            object objTemp = cboOptType;
            clsBALCommon.gobjclsFunction.PopulateOptionType(ref objTemp, cboExchId.Text, cboInstId.Text, false);
            if (cboOptType.Items.Count > 0)
            {
                if (clsBALCommon.gobjclsVariable.UserOptionType == string.Empty)
                {
                    cboOptType.SelectedIndex = 0;
                }
                else
                {
                    cboOptType.Text = clsBALCommon.gobjclsVariable.UserOptionType;
                }
            }
        }

        /// <summary>
        /// Binds the strike prices for the exchange, instrument and security; ALL and EQUITY get
        /// nothing. While the table is bound, Items cannot change until DataSource is set back to
        /// null, which the reset handlers do first.
        /// </summary>
        private void PopulateStrikePrice()
        {
            try
            {
                if ((cboExchId.Text != "ALL") & (cboInstId.Text != "EQUITY"))
                {
                    DataTable objDataTable = clsBALCommon.gobjclsFunction.GetStrikePrices(cboExchId.Text.ToString(), cboInstId.Text.ToString(), txtSecurityId.Text.ToString());
                    if (objDataTable != null)
                    {
                        cboStrikePrice.DataSource = objDataTable;
                        cboStrikePrice.DisplayMember = "STRIKE_PRICE";
                        cboStrikePrice.ValueMember = "STRIKE_PRICE";
                    }

                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogException(clsConstantsEnums.EnumLogFOR.CLIENT, ex);
            }
        }

        /// <summary>
        /// SS swaps the instrument list for spread instruments from SPREAD_CMB_MASTER by segment: D
        /// with derivatives enabled, F with currency enabled, both when both are enabled. Any other
        /// market type restores the normal instrument list.
        /// </summary>
        private void cboMktTpe_SelectedIndexChanged(object sender, EventArgs e)
        {
            string lstrQuery = string.Empty;

            if (cboMktTpe.Text == "SS")
            {
                if ((clsVariables.gblnNSEDrv == true || clsVariables.gblnBSEDrv == true) && (clsVariables.gblnNSECdx == true))
                {
                    lstrQuery = "select distinct SCM_INSTRUMENT_NAME1 from SPREAD_CMB_MASTER where SCM_SEGMENT='D' or SCM_SEGMENT='F'";
                }
                else if ((clsVariables.gblnNSEDrv == true || clsVariables.gblnBSEDrv == true))
                {
                    lstrQuery = "select distinct SCM_INSTRUMENT_NAME1 from SPREAD_CMB_MASTER where SCM_SEGMENT='D'";
                }


                else if (clsVariables.gblnNSECdx == true)
                {
                    lstrQuery = "select distinct SCM_INSTRUMENT_NAME1 from SPREAD_CMB_MASTER where SCM_SEGMENT='F'";
                }


                DataTable objDataTable = clsBALCommon.gobjclsFunction.CommonDatabaseQueryMasters(lstrQuery);

                if (objDataTable != null)
                {
                    cboInstId.DataSource = null;
                    cboInstId.Items.Clear();
                    if (objDataTable.Rows.Count > 0)
                    {
                        for (int ix = 0; ix < objDataTable.Rows.Count; ix++)
                        {
                            cboInstId.Items.Add(objDataTable.Rows[ix][0]);
                        }
                    }
                }
                // Picking the first spread instrument raises cboInstId_SelectedIndexChanged, which
                // resets and reloads the dependent combos.
                if (cboInstId.Items.Count != 0)
                {
                    cboInstId.SelectedItem = cboInstId.Items[0];
                }
            }
            else
            {
                PopulateInstrumentType();
            }
        }

        /// <summary>
        /// Every change of the text reloads the expiry list from the database, and for options also
        /// the option types and strikes. This includes each keystroke and each assignment from
        /// code.
        /// </summary>
        private void txtSecurityId_TextChanged(object sender, EventArgs e)
        {
            PopulateExpiry();

            if (clsBALCommon.gobjclsVariable.coll_OPTIONS[cboInstId.Text])
            {
                PopulateOptioType();
                PopulateStrikePrice();
            }
        }

        /// <summary>
        /// Re-applies the market watch's current row and focuses the security box. With no current
        /// security it focuses the instrument combo when that is visible, else the security box.
        /// Unlike Load, it does not copy market type, expiry, option type or strike.
        /// </summary>
        public void SetFocus()
        {
            MarketWatchSnapShot lcurrentRow = lobjMarketWatch.mwControl1.GetDetailsOfCurrentRow();
            if ((lcurrentRow.SecurityName != string.Empty) && (lcurrentRow.SecurityName != null))
            {
                cboExchId.Text = lcurrentRow.ExchID;
                cboInstId.Text = lcurrentRow.InstrumentType;
                txtSecurityId.Text = lcurrentRow.SecurityName;
                txtSecurityId.Select();
            }
            else if (cboInstId.Visible)
            {
                cboInstId.Select();
            }
            else
            {
                txtSecurityId.Select();
            }
        }

        #endregion

        /// <summary>
        /// An exchange change cascades in order: market types first (their selection can itself
        /// refill instruments), then the normal instrument list, then the selection combo for
        /// equities.
        /// </summary>
        private void cboExchId_SelectedIndexChanged(object sender, EventArgs e)
        {
            _isExchangeChanged = true;
            PopulateMKTType();
            PopulateInstrumentType();

            PopulateSecuritySelection();
        }

        /// <summary>
        /// Only EQUITY gets the Security Id and Security Name choices, with Security Id as the
        /// default; for other instruments the combo keeps its previous items.
        /// </summary>
        private void PopulateSecuritySelection()
        {
            try
            {
                if (cboInstId.Text == "EQUITY")
                {
                    cboSecSelection.Items.Clear();
                    cboSecSelection.Items.Add("Security Id");
                    cboSecSelection.Items.Add("Security Name");
                    cboSecSelection.SelectedIndex = 0;
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogException(clsConstantsEnums.EnumLogFOR.CLIENT, ex);
            }
        }

        private void cboSecSelection_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Enter)
                {
                    PopulateMktWatch();
                }
                else if (e.KeyCode == Keys.Escape)
                {
                    Close();
                    clsMain.gobjFrmMdi.gobjfrmMask = null;
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogException(clsConstantsEnums.EnumLogFOR.CLIENT, ex);
            }
        }

        /// <summary>
        /// Switching between id and name clears the typed text, because the two modes use different
        /// display text and parsing in PopulateMktWatch. Here options are detected by the OPT
        /// prefix and equities by EQ, not by the collection lookups used in
        /// cboInstId_SelectedIndexChanged.
        /// </summary>
        private void cboSecSelection_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                txtSecurityId.Text = "";

                cboStrikePrice.DataSource = null;
                cboStrikePrice.Items.Clear();
                cboOptType.DataSource = null;
                cboOptType.Items.Clear();
                cboExpDate.DataSource = null;
                cboExpDate.Items.Clear();
                if (clsBALCommon.gobjclsVariable.coll_FUTURES[cboInstId.Text])
                {
                    cboStrikePrice.Items.Clear();
                    cboOptType.Items.Clear();
                    cboExpDate.Enabled = true;
                    cboStrikePrice.Enabled = false;
                    cboOptType.Enabled = false;
                    PopulateExpiry();
                }
                else if (cboInstId.Text.StartsWith("OPT"))
                {
                    cboExpDate.Enabled = true;
                    cboStrikePrice.Enabled = true;
                    cboOptType.Enabled = true;
                    PopulateExpiry();
                }
                else if (cboInstId.Text.StartsWith("EQ"))
                {
                    cboExpDate.Enabled = false;
                    cboStrikePrice.Enabled = false;
                    cboOptType.Enabled = false;
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogException(clsConstantsEnums.EnumLogFOR.CLIENT, ex);
            }
        }

        /// <summary>
        /// Looks up the current security text by exact match and rewrites the box into the list
        /// display form. For EQUITY that is id(SEM_EXCH_IDENT) or SEM_EXCH_IDENT(id), depending on
        /// the selection mode; for other instruments it is the symbol. With several rows the last
        /// one wins, and with none the text is left unchanged. Each rewrite also raises TextChanged
        /// and its reloads.
        /// </summary>
        public void PopulateSecurityFrmMktWtch()
        {
            try
            {
                string lstrQuery = string.Empty; string lstrInstId = string.Empty; string strMktTpe = string.Empty;
                clsMain.gobjFrmMdi.gobjfrmList = new frmList();

                lstrInstId = EscapeSql(cboInstId.Text);
                strMktTpe = EscapeSql(cboExchId.Text);
                string lstrSecurityText = EscapeSql(txtSecurityId.Text);

                if (cboInstId.Text.ToString() == "EQUITY")
                {
                    lstrQuery = "SELECT SEM_SMST_SECURITY_ID,SEM_EXCH_IDENT FROM SECURITY_EXCH_MAP where SEM_SMST_SECURITY_ID = '" + lstrSecurityText + "' and INSTRUMENT_NAME='" + lstrInstId + "' and SEM_EXM_EXCH_ID = '" + strMktTpe + "' ";
                }
                else
                {
                    lstrQuery = "SELECT DISTINCT SYMBOL FROM SECURITY_EXCH_MAP where SYMBOL = '" + lstrSecurityText + "' and INSTRUMENT_NAME='" + lstrInstId + "' and SEM_EXM_EXCH_ID = '" + strMktTpe + "' ";
                }

                DataTable  objDataTable = clsBALCommon.gobjclsFunction.CommonDatabaseQueryMasters(lstrQuery);

                if (objDataTable != null)
                {
                    if (cboInstId.Text.ToString() == "EQUITY")
                    {
                        if (cboSecSelection.Text == "Security Id")
                        {
                            if (objDataTable.Rows.Count > 0)
                            {
                                for (int ix = 0; ix < objDataTable.Rows.Count; ix++)
                                {
                                    txtSecurityId.Text = objDataTable.Rows[ix][0]?.ToString() + "(" + objDataTable.Rows[ix][1]?.ToString() + ")";
                                }
                            }
                        }
                        else if (cboSecSelection.Text == "Security Name")
                        {
                            if (objDataTable.Rows.Count > 0)
                            {
                                for (int ix = 0; ix < objDataTable.Rows.Count; ix++)
                                {
                                    txtSecurityId.Text = objDataTable.Rows[ix][1]?.ToString() + "(" + objDataTable.Rows[ix][0]?.ToString() + ")";
                                }
                            }
                        }
                    }
                    else
                    {
                        if (objDataTable.Rows.Count > 0)
                        {
                            for (int ix = 0; ix < objDataTable.Rows.Count; ix++)
                            {
                                txtSecurityId.Text = objDataTable.Rows[ix][0].ToString();
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogException(clsConstantsEnums.EnumLogFOR.CLIENT, ex);
            }
        }

        /// <summary>
        /// Lays the strip out for the instrument. EQ-prefixed instruments show the selection combo
        /// and chain the later controls after it; others hide it and move the security box into its
        /// slot. With the designer sizes the width is 848 with the selection combo and 706 without.
        /// </summary>
        public void SetPositionSecSelCbo()
        {
            try
            {
                if (cboInstId.Text.StartsWith("EQ"))
                {
                    Width = cboExchId.Width + cboMktTpe.Width + cboInstId.Width + cboSecSelection.Width + txtSecurityId.Width + cboExpDate.Width + cboOptType.Width + cboStrikePrice.Width;
                    cboSecSelection.Visible = true;
                    txtSecurityId.Left = cboSecSelection.Right;
                    cboExpDate.Left = txtSecurityId.Right;
                    cboOptType.Left = cboExpDate.Right;
                    cboStrikePrice.Left = cboOptType.Right;
                }
                else
                {
                    cboSecSelection.Visible = false;
                    // cboSecSelection.Left is not moved, so the hidden combo's slot is reused by
                    // the security box.
                    txtSecurityId.Left = cboSecSelection.Left;
                    cboExpDate.Left = txtSecurityId.Right;
                    cboOptType.Left = cboExpDate.Right;
                    cboStrikePrice.Left = cboOptType.Right;
                    Width = cboExchId.Width + cboMktTpe.Width + cboInstId.Width + txtSecurityId.Width + cboExpDate.Width + cboOptType.Width + cboStrikePrice.Width;
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogException(clsConstantsEnums.EnumLogFOR.CLIENT, ex);
            }
        }

        /// <summary>
        /// Only letters, digits, &amp; and backspace get through; inside a character class \b means
        /// backspace. Every other key, including space and parentheses, is swallowed by setting
        /// Handled, so the id(name) form only arrives through text set from code.
        /// </summary>
        private void txtSecurityId_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                if (Regex.IsMatch(e.KeyChar.ToString(), @"[A-Za-z0-9&\b]"))
                {
                    e.Handled = false;
                }
                else
                {
                    e.Handled = true;
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.CLIENT, "frmOpenPositions", "frmOpenPositions_txtSecurityId_KeyPress", ex, string.Empty,
                    clsConstantsEnums.EnumCriticality.Critical, clsConstantsEnums.EnumRespOutputColor.Red, string.Empty, clsConstantsEnums.EnumRequestType.COMMON_DB_REQ);
            }
        }
    }
}
