/*
 * Lets the user build a market-by-price request from exchange, market type, instrument, symbol,
 * expiry, strike and option type, then validates the security and hands it with its token to the
 * MDI parent, which opens the depth view. Load fills exchanges and market types, and every later
 * selection clears and reloads the fields that depend on it: exchange reloads instruments and
 * market types, market type "SS" swaps in spread instruments and spread expiries, instrument
 * resets the symbol-dependent lists and enables fields, and symbol edits reload expiries, option
 * types and strikes. A security list form, kept on the MDI parent and reused, can fill these
 * fields through a callback. Show runs ValidateSecurity or ValidateSpreadSecurity and, on success,
 * opens the depth view and closes this form.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using RaldeVia;
using RaldeVia.MiraVex;

namespace EvtaNo.BNCSUI
{
    public partial class frmMBPQuery : Form
    {
        #region Local variables
        /// <summary>
        /// Token id of the validated security
        /// </summary>
        private string tokenId;
        #endregion
        /// <summary>
        /// Builds the controls and wires their events. No list is filled until the Load event, so
        /// every combo starts empty.
        /// </summary>
        public frmMBPQuery()
        {
            InitializeComponent();
        }
        #region Set Form Position
        /// <summary>
        /// Set Default position of form to center
        /// Add all common code for createing a new form
        /// </summary>
        private void SetPosition()
        {
            // GetFormSettings takes the form by ref, and `this` cannot be passed by ref, so it is
            // copied into a local first.
            System.Windows.Forms.Form tmpForm = this;
            clsUICommon.GetFormSettings(ref tmpForm, clsConstantsEnums.EnumFormWindowType.MDIChildFormWindow);
            SettingsManager.SetFormPosition(this, clsConstantsEnums.EnumFormPosition.Center);
        }
        #endregion

        #region Form Load
        /// <summary>
        /// Data is loaded before the key filters are attached. Load runs once per form instance, so
        /// each filter is added only once.
        /// </summary>
        private void frmMBPQuery_Load(object sender, EventArgs e)
        {
            //Set Form position
            SetPosition();
            //Populate data
            PopulateData();

            // The three shared KeyPress handlers named for price length and decimal input all run
            // on each key press in the strike combo, in the order they are added here.
            this.cboStrikePrice.KeyPress += new KeyPressEventHandler(clsBALCommon.gobjclsFunction.KeyPressPriceMaxLength);
            this.cboStrikePrice.KeyPress += new KeyPressEventHandler(clsBALCommon.gobjclsFunction.KeyPressDecimal);
            this.cboStrikePrice.KeyPress += new KeyPressEventHandler(clsBALCommon.gobjclsFunction.KeyPressDecimal2Digit);
            txtSymbol.KeyPress += new KeyPressEventHandler(clsBALCommon.gobjclsFunction.KeyPressSecurityId);
        }
        #endregion

        #region Show despth
        /// <summary>
        /// make a request to server
        /// if request is valid then open new form to show depth
        /// else prompt an error message via message box
        /// Check the Opened market by price form, if opened then unload
        /// </summary>
        private void btnShow_Click(object sender, EventArgs e)
        {
            // Any depth window the MDI parent still holds in either of these two fields is
            // unloaded first, even when the validation below then fails.
            if (clsMain.gobjFrmMdi.gobjfrmMktByPrice != null)
                clsMain.gobjFrmMdi.gobjfrmMktByPrice.UnloadForm();

            if (clsMain.gobjFrmMdi.gobjfrmMBP != null)
                clsMain.gobjFrmMdi.gobjfrmMBP.UnloadForm();

            // Market type "SS" takes the spread path. It passes the same arguments, but calls
            // ValidateSpreadSecurity in place of ValidateSecurity and shows its own message on
            // failure.
            if (cboMktTyp.Text != "SS")
            {
                // tokenId is filled by ref during validation and is passed on only when validation
                // returns true.
                if (clsBALCommon.gobjclsFunction.ValidateSecurity(txtSymbol.Text, cboInst.Text, cboCombExpDt.Text, cboOptTyp.Text, cboStrikePrice.Text, cboExch.Text, ref tokenId))
                {
                    // The raw combo and text values, the token and the market type go to the MDI
                    // parent together. This form then closes.
                    clsMain.gobjFrmMdi.OpenMBPFrmQuery(cboExch.Text, cboInst.Text, txtSymbol.Text, cboCombExpDt.Text, cboOptTyp.Text, cboStrikePrice.Text, tokenId, cboMktTyp.Text);
                    this.Close();
                }
                else
                {
                    // On failure the form stays open, and the symbol is selected and focused so
                    // the user can retype it at once.
                    clsBALCommon.gobjclsFunction.MessageBoxShow("Invalid Security", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    txtSymbol.SelectAll();
                    txtSymbol.Focus();
                }
            }
            else
            {
                if (clsBALCommon.gobjclsFunction.ValidateSpreadSecurity(txtSymbol.Text, cboInst.Text, cboCombExpDt.Text, cboOptTyp.Text, cboStrikePrice.Text, cboExch.Text, ref tokenId))
                {
                    clsMain.gobjFrmMdi.OpenMBPFrmQuery(cboExch.Text, cboInst.Text, txtSymbol.Text, cboCombExpDt.Text, cboOptTyp.Text, cboStrikePrice.Text, tokenId, cboMktTyp.Text);
                    this.Close();
                }
                else
                {
                    clsBALCommon.gobjclsFunction.MessageBoxShow("Invalid Spread Security", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    txtSymbol.SelectAll();
                    txtSymbol.Focus();
                }
            }

        }
        #endregion

        #region Cancel form
        /// <summary>
        /// Close form and unload it
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            // btnCancel is also the form's CancelButton, so pressing Escape reaches this handler
            // too.
            this.Close();
            this.Dispose();
        }
        #endregion

        #region Populate Data
        /// <summary>
        /// Populate exchanges and market types
        /// </summary>
        private void PopulateData()
        {

            // PopulateMKTType filters its query on cboExch.Text, so the exchanges must be loaded
            // first.
            PopulateExch();
            PopulateMKTType();

        }
        #endregion

        #region populate marketType
        /// <summary>
        /// populate market type
        /// </summary>
        private void PopulateMKTType()
        {
            // If no segment flag matches any branch, this stays empty and the empty string is
            // still sent to the query call.
            string strQueryString = string.Empty;
            string strExch = string.Empty;
            // Some of the branches below set these flags. They are read only at the end, to decide
            // whether "SS" is appended to the list.
            Int32 intDrvFlag = 0;
            Int32 intCddFlag = 0;

            try
            {
                #region populate data
                // For "ALL" the prefix is empty, so each LIKE 'prefix%' becomes LIKE '%' and
                // matches every non-null exchange id. Any other value has its single quotes
                // doubled so that it stays inside the SQL literal.
                if (cboExch.Text.Trim() == "ALL")
                {
                    strExch = string.Empty;
                }
                else
                {
                    strExch = cboExch.Text.Trim().Replace("'", "''");
                }

                // The tests run from the widest mix of enabled segment flags down to single
                // segments, and the first match wins. For example, with the equity, derivative and
                // commodity flags on but the CDX flag off, this test fails and the next one picks
                // the derivative, equity and commodity tables. UNION removes duplicate market
                // types across the tables.
                if ((clsVariables.gblnNSE || clsVariables.gblnBSE) && (clsVariables.gblnNSEDrv || clsVariables.gblnBSEDrv) && (clsVariables.gblnNSECdx) && (clsVariables.gblnMCXCmd || clsVariables.gblnNCDEXCmd))
                {
                    intDrvFlag = 1; intCddFlag = 1;
                    strQueryString = "select distinct BTM_EMM_MKT_TYPE from drv_book_type_master where BTM_EMM_EXM_EXCH_ID like '" + strExch + "%'  " +
                                             "UNION select distinct BTM_EMM_MKT_TYPE from equity_book_type_master where BTM_EMM_EXM_EXCH_ID like '" + strExch + "%' " +
                                             "UNION select distinct BTM_EMM_MKT_TYPE from CDX_BOOK_TYPE_MASTER where btm_emm_exm_exch_id like '" + strExch + "%' "+
                                             "UNION select distinct BTM_EMM_MKT_TYPE from CMD_MCX_BOOK_MASTER where btm_emm_exm_exch_id like '" + strExch + "%' ";
                }
                else if ((clsVariables.gblnNSE || clsVariables.gblnBSE) && (clsVariables.gblnNSEDrv || clsVariables.gblnBSEDrv) && (clsVariables.gblnMCXCmd || clsVariables.gblnNCDEXCmd))
                {
                    intDrvFlag = 1;
                    strQueryString = "select distinct BTM_EMM_MKT_TYPE from drv_book_type_master where BTM_EMM_EXM_EXCH_ID like '" + strExch + "%'  " +
                                             "UNION select distinct BTM_EMM_MKT_TYPE from equity_book_type_master where BTM_EMM_EXM_EXCH_ID like '" + strExch + "%' " +                            
                                             "UNION select distinct BTM_EMM_MKT_TYPE from CMD_MCX_BOOK_MASTER where btm_emm_exm_exch_id like '" + strExch + "%' ";
                }
                else if ((clsVariables.gblnNSE || clsVariables.gblnBSE) && (clsVariables.gblnNSECdx) && (clsVariables.gblnMCXCmd || clsVariables.gblnNCDEXCmd))
                {
                    intCddFlag = 1;
                    strQueryString = "select distinct BTM_EMM_MKT_TYPE from equity_book_type_master where BTM_EMM_EXM_EXCH_ID like '" + strExch + "%' " +
                                             "UNION select distinct BTM_EMM_MKT_TYPE from CDX_BOOK_TYPE_MASTER where btm_emm_exm_exch_id like '" + strExch + "%' " +
                                             "UNION select distinct BTM_EMM_MKT_TYPE from CMD_MCX_BOOK_MASTER where btm_emm_exm_exch_id like '" + strExch + "%' ";
                }
                else if ((clsVariables.gblnNSE || clsVariables.gblnBSE) && (clsVariables.gblnNSEDrv || clsVariables.gblnBSEDrv))
                {
                    intDrvFlag = 1;
                    strQueryString = "select distinct BTM_EMM_MKT_TYPE from drv_book_type_master where BTM_EMM_EXM_EXCH_ID like '" + strExch + "%'  " +
                                             "UNION select distinct BTM_EMM_MKT_TYPE from equity_book_type_master where BTM_EMM_EXM_EXCH_ID like '" + strExch + "%' ";
                }
                else if ((clsVariables.gblnNSE || clsVariables.gblnBSE) && (clsVariables.gblnNSECdx))
                {
                    intCddFlag = 1;
                    strQueryString = "select distinct BTM_EMM_MKT_TYPE from equity_book_type_master where BTM_EMM_EXM_EXCH_ID like '" + strExch + "%' " +
                                             "UNION select distinct BTM_EMM_MKT_TYPE from CDX_BOOK_TYPE_MASTER where btm_emm_exm_exch_id like '" + strExch + "%' ";
                }
                else if ((clsVariables.gblnNSE || clsVariables.gblnBSE) && (clsVariables.gblnMCXCmd || clsVariables.gblnNCDEXCmd))
                {
                    intCddFlag = 1;
                    strQueryString = "select distinct BTM_EMM_MKT_TYPE from equity_book_type_master where BTM_EMM_EXM_EXCH_ID like '" + strExch + "%' " +
                                             "UNION select distinct BTM_EMM_MKT_TYPE from CMD_MCX_BOOK_MASTER where btm_emm_exm_exch_id like '" + strExch + "%' ";
                }
                //if only equity is on
                else if ((clsVariables.gblnNSE || clsVariables.gblnBSE))
                {
                    // Only equity flags are on here. Neither marker flag is set, so "SS" is never
                    // appended in this case.
                    strQueryString = "select distinct BTM_EMM_MKT_TYPE from equity_book_type_master where BTM_EMM_EXM_EXCH_ID like '" + strExch + "%' ";
                }
                //if only drv is on
                else if ((clsVariables.gblnNSEDrv || clsVariables.gblnBSEDrv))
                {
                    intDrvFlag = 1;
                    strQueryString = "select distinct BTM_EMM_MKT_TYPE from drv_book_type_master where BTM_EMM_EXM_EXCH_ID like '" + strExch + "%' ";
                }
                //if only cdx is on
                else if (clsVariables.gblnNSECdx)
                {
                    intCddFlag = 1;
                    strQueryString = "select distinct BTM_EMM_MKT_TYPE from CDX_BOOK_TYPE_MASTER where btm_emm_exm_exch_id like '" + strExch + "%' ";
                }
                else if (clsVariables.gblnMCXCmd || clsVariables.gblnNCDEXCmd)
                {
                    // Only commodity flags are on. This branch also leaves both marker flags at
                    // zero.
                    strQueryString = "select distinct BTM_EMM_MKT_TYPE from CMD_MCX_BOOK_MASTER where btm_emm_exm_exch_id like '" + strExch + "%' ";
                }
                #endregion
                // If the call returns null, the old items stay in place, because the list is
                // cleared only inside this check.
                DataTable dtTable = RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.CommonDatabaseQueryMasters(strQueryString);
                if (dtTable != null)
                {
                    cboMktTyp.Items.Clear();

                    if (dtTable.Rows.Count > 0)
                    {
                        // Rows are filtered by exchange text. For "NSE" the value "SP" is dropped
                        // and for "BSE" the value "AU" is dropped. Every other exchange, "ALL"
                        // included, keeps every row. The raw cell object is added unchanged.
                        for (int intCount = 0; intCount < dtTable.Rows.Count; intCount++)
                        {
                            //if nse then don't populate sp
                            if (cboExch.Text == "NSE")
                            {
                                if (dtTable.Rows[intCount][0].ToString() != "SP")
                                {
                                    cboMktTyp.Items.Add(dtTable.Rows[intCount][0]);
                                }
                            }
                            //if bse then don't populate au
                            else if (cboExch.Text == "BSE")
                            {
                                if (dtTable.Rows[intCount][0].ToString() != "AU")
                                {
                                    cboMktTyp.Items.Add(dtTable.Rows[intCount][0]);
                                }
                            }
                            else
                            {
                                cboMktTyp.Items.Add(dtTable.Rows[intCount][0]);
                            }
                        }
                    }
                }

                // The default selection is "NL" when present, otherwise the first item. Setting it
                // raises cboMktTyp_SelectedIndexChanged, which reloads instruments.
                if (cboMktTyp.Items.Count > 0)
                {
                    if (cboMktTyp.Items.Contains("NL"))
                    {
                        cboMktTyp.SelectedItem = "NL";
                    }
                    else
                    {
                        cboMktTyp.SelectedItem = cboMktTyp.Items[0];
                    }
                }

                // "SS" is appended after the default is chosen, so it is never preselected. It is
                // added only for exchange "NSE", and only when a branch set one of the marker
                // flags.
                if (intDrvFlag == 1 || intCddFlag == 1)
                {
                    if (this.cboExch.Text.Trim() == "NSE")
                    {
                        cboMktTyp.Items.Add("SS");
                    }
                }
            }
            catch (Exception errExp)
            {
                // Errors are logged to file and swallowed, so the combo may keep whatever items
                // were added before the failure.
                clsBALCommon.gobjclsFunction.LogException(clsConstantsEnums.EnumLogFOR.File, errExp);
            }
        }
        #endregion

        #region populate exch
        /// <summary>
        /// populate all exchange based upon flags 
        /// </summary>
        private void PopulateExch()
        {
            object objCombo = cboExch;
            // PopulateExchange takes the combo as a ref object, so it is passed through an object
            // local.
            clsBALCommon.gobjclsFunction.PopulateExchange(ref objCombo, false);
        }
        #endregion

        #region populate instruments
        /// <summary>
        /// populate instruments 
        /// </summary>
        private void PopulateInst()
        {
            object objCombo = cboInst;
            // The instruments loaded here depend on the current exchange text.
            clsBALCommon.gobjclsFunction.PopulateInstrument(ref objCombo,
                cboExch.Text, false);
            // Selecting the first instrument raises cboInst_SelectedIndexChanged. That resets the
            // symbol, expiry, strike and option fields and reloads expiries for the new
            // instrument.
            if (cboInst.Items.Count > 0)
            {
                cboInst.SelectedItem = cboInst.Items[0];
            }
        }
        #endregion

        #region Poulate Option Type
        /// <summary>
        /// populate option type based upon exch and inst
        /// </summary>
        private void PopulateOptTyp()
        {
            object objCombo = cboOptTyp;
            // The option types loaded here depend on both the exchange text and the instrument
            // text.
            clsBALCommon.gobjclsFunction.PopulateOptionType(ref objCombo,
                cboExch.Text, cboInst.Text, false);
        }
        #endregion

        #region Inst SelectedIndexChanged
        /// <summary>
        /// populates instrumenttype and optiontype based upon instrument selected
        /// </summary>
        private void cboInst_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Clearing a symbol that was not already empty raises txtSymbol_TextChanged. That
                // handler reloads expiries, and for options also reloads option types and strikes,
                // before the resets below run.
                txtSymbol.Text = string.Empty;
                this.cboCombExpDt.Text = string.Empty;
                cboStrikePrice.Text = string.Empty;

                // DataSource must be null before Items.Clear. WinForms refuses to change Items on
                // a data-bound combo and throws instead.
                cboCombExpDt.DataSource = null;
                cboStrikePrice.DataSource = null;
                cboStrikePrice.Items.Clear();
                cboOptTyp.DataSource = null;
                cboOptTyp.Items.Clear();
                this.cboCombExpDt.DataSource = null;
                this.cboCombExpDt.Items.Clear();

                // The instrument text indexes the shared option and futures collections as a bool.
                // Options enable expiry, strike and option type. Futures enable only expiry.
                // Anything else disables all three. Exceptions from these lookups end in the catch
                // below.
                if (clsBALCommon.gobjclsVariable.coll_OPTIONS[cboInst.Text])
                {
                    cboCombExpDt.Enabled = true;
                    cboStrikePrice.Enabled = true;
                    cboOptTyp.Enabled = true;

                    // Expiries load only for option and futures instruments. The other branch
                    // leaves the expiry list empty and disabled.
                    PopulateExpiry();
                }
                else if (clsBALCommon.gobjclsVariable.coll_FUTURES[cboInst.Text])
                {
                    cboCombExpDt.Enabled = true;
                    cboStrikePrice.Enabled = false;
                    cboOptTyp.Enabled = false;
                    cboOptTyp.DataSource = null;
                    cboOptTyp.Items.Clear();
                    cboOptTyp.Enabled = false;

                    PopulateExpiry();

                }
                else
                {
                    cboCombExpDt.Enabled = false;
                    cboStrikePrice.Enabled = false;
                    cboOptTyp.Enabled = false;
                    cboOptTyp.DataSource = null;
                    cboOptTyp.Items.Clear();
                    cboOptTyp.Enabled = false;
                }
            }
            catch (Exception errExp)
            {
                clsBALCommon.gobjclsFunction.LogException(clsConstantsEnums.EnumLogFOR.File, errExp);
            }
        }
        #endregion

        #region ExchComboSelectedIndexChanged
        /// <summary>
        /// populates instrumenttype  based upon exch selected
        /// </summary>
        private void cboExch_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Instruments reload first and market types second. Setting the default market type
            // raises cboMktTyp_SelectedIndexChanged, which for a non-"SS" type calls PopulateInst
            // a second time.
            PopulateInst();
            PopulateMKTType();
        }
        #endregion

        #region cboMktTyp_SelectedIndexChanged
        /// <summary>
        /// When market type "SS" is selected instrument field
        /// should be loaded with spread script only.
        /// </summary>
        private void cboMktTyp_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                string rstrQueryString = string.Empty;
                // For "SS" the instrument list is replaced with distinct spread instrument names.
                // The segment filter depends on the flags: 'D' when a derivative flag is on, 'F'
                // when the CDX flag is on, and both when both are on. If none of these flags is
                // on, the query string stays empty.
                if (cboMktTyp.Text == "SS")
                {
                    if ((clsVariables.gblnNSEDrv || clsVariables.gblnBSEDrv) && clsVariables.gblnNSECdx)
                    {
                        rstrQueryString = "select distinct SCM_INSTRUMENT_NAME1 from SPREAD_CMB_MASTER where SCM_SEGMENT='D' OR SCM_SEGMENT='F'";
                    }
                    else if (clsVariables.gblnNSEDrv || clsVariables.gblnBSEDrv)
                    {
                        rstrQueryString = "select distinct SCM_INSTRUMENT_NAME1 from SPREAD_CMB_MASTER where SCM_SEGMENT='D'";
                    }
                    else if (clsVariables.gblnNSECdx)
                    {
                        rstrQueryString = "select distinct SCM_INSTRUMENT_NAME1 from SPREAD_CMB_MASTER where SCM_SEGMENT='F'";
                    }

                    DataTable drTable = RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.CommonDatabaseQueryMasters(rstrQueryString);

                    if (drTable != null)
                    {
                        //Clear instrument combo items
                        cboInst.DataSource = null;
                        // The same order applies here as in the instrument handler: unbind first,
                        // then clear, or Items.Clear throws.
                        cboInst.Items.Clear();

                        if (drTable.Rows.Count > 0)
                        {
                            for (int intCount = 0; intCount < drTable.Rows.Count; intCount++)
                            {
                                cboInst.Items.Add(drTable.Rows[intCount][0]);
                            }
                        }
                    }

                    if (cboInst.Items.Count > 0)
                    {
                        // Selecting the first spread instrument raises
                        // cboInst_SelectedIndexChanged, which clears the dependent fields and
                        // disables or enables them according to the instrument collections.
                        cboInst.SelectedItem = cboInst.Items[0];
                    }

                    // Set combo expiry visible.
                    cboCombExpDt.Visible = true;
                    // This runs after the instrument is set, so the spread expiries match the
                    // chosen instrument and the current symbol.
                    PopulateExpiry();
                }
                else
                {
                    // Any non-"SS" market type puts back the normal instrument list for the
                    // current exchange.
                    PopulateInst();
                }
            }
            catch (Exception errExp)
            {
                clsBALCommon.gobjclsFunction.LogException(clsConstantsEnums.EnumLogFOR.File, errExp);
            }
        }
        #endregion

        #region Populate Expiry Date
        /// <summary>
        /// Populate Expiry Date
        /// </summary>
        private void PopulateExpiry()
        {
            // The list is emptied before either path runs, so a skipped case or a failed load
            // leaves it empty.
            this.cboCombExpDt.DataSource = null;
            this.cboCombExpDt.Items.Clear();
            try
            {
                if (cboMktTyp.Text.Trim() != "SS")
                {
                    // Nothing is loaded for exchange "ALL", for instrument "EQUITY" or for
                    // instruments whose first three letters are "UND". The & operator evaluates
                    // all three tests.
                    if (this.cboExch.Text != "ALL" & cboInst.Text != "EQUITY" & cboInst.Text.Substring(0, 3) != "UND")
                    {
                        DataTable dttbl;
                        dttbl = RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.GetExpiryDates(this.cboExch.Text.ToString(), this.cboInst.Text.ToString(), this.txtSymbol.Text.ToString());
                        if (dttbl != null)
                        {
                            // The expiries are copied into a DateTime array and then sorted
                            // ascending by swapping pairs. For expiries C, A, B with A < B < C:
                            // i=0 swaps to A, C, B; then i=1 swaps to A, B, C. Duplicate dates are
                            // kept.
                            DateTime[] Temp = new DateTime[dttbl.Rows.Count];
                            for (int i = 0; i < dttbl.Rows.Count; i++)
                            {
                                Temp[i] = Convert.ToDateTime(dttbl.Rows[i]["EXPIRY_DATE"]);
                            }

                            for (int i = 0; i < Temp.Length; i++)
                            {
                                for (int j = i + 1; j < Temp.Length; j++)
                                {
                                    if (Temp[i] > Temp[j])
                                    {
                                        DateTime dt = Temp[i];
                                        Temp[i] = Temp[j];
                                        Temp[j] = dt;
                                    }
                                }
                            }
                            for (int i = 0; i < Temp.Length; i++)
                            {
                                // The new row is never added to the table. It only holds the
                                // "dd-MMM-yyyy" string that becomes the combo item.
                                DataRow dr = dttbl.NewRow();
                                dr["EXPIRY_DATE"] = Temp[i].ToString("dd-MMM-yyyy");
                                this.cboCombExpDt.Items.Add(dr["EXPIRY_DATE"]);
                            }
                            if (this.cboCombExpDt.Items.Count > 0)
                            {
                                // After the sort, index 0 is the earliest expiry.
                                this.cboCombExpDt.SelectedIndex = 0;
                            }
                        }
                    }
                }
                else
                {
                    DataTable dttbl;
                    // The spread path loads combination expiries by instrument and symbol only.
                    // The exchange is not passed.
                    dttbl = RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.GetSpreadExpiryDates(this.cboInst.Text.ToString(), this.txtSymbol.Text.ToString());

                    if (dttbl != null)
                    {
                        // Three helper columns are added: DateTime copies of SCM_EXPIRY_DATE1 and
                        // SCM_EXPIRY_DATE2, used for sorting, and a month count.
                        dttbl.Columns.Add("Expiry_Date_Type", System.Type.GetType("System.DateTime"));
                        dttbl.Columns.Add("Expiry_Date_Type_1", System.Type.GetType("System.DateTime"));
                        dttbl.Columns.Add("month", System.Type.GetType("System.Int16"));
                        int i = 0;
                        foreach (DataRow dr1 in dttbl.Rows)
                        {
                            DataRow dr = dttbl.NewRow();
                            DateTime value;
                            // Only rows whose first expiry parses as a date get the helper values.
                            // The other rows keep DBNull in all three new columns.
                            if (DateTime.TryParse(dr1["SCM_EXPIRY_DATE1"].ToString(), out value) && dr1["SCM_EXPIRY_DATE1"].ToString() != string.Empty && dr1["SCM_EXPIRY_DATE1"].ToString() != null)
                            {
                                dr["Expiry_Date_Type"] = dr1["SCM_EXPIRY_DATE1"];
                                dr["Expiry_Date_Type_1"] = dr1["SCM_EXPIRY_DATE2"];
                                dttbl.Rows[i]["Expiry_Date_Type"] = dr["Expiry_Date_Type"];
                                dttbl.Rows[i]["Expiry_Date_Type_1"] = dr["Expiry_Date_Type_1"];
                                // This takes only the difference of the calendar month numbers and
                                // ignores the year. First month 1 and second month 3 give 2, while
                                // month 12 followed by month 1 gives -11.
                                int month = Convert.ToDateTime(dttbl.Rows[i]["Expiry_Date_Type_1"]).Month - Convert.ToDateTime(dttbl.Rows[i]["Expiry_Date_Type"]).Month;
                                dttbl.Rows[i]["month"] = month;
                            }
                            // i moves in step with the foreach, so Rows[i] is always the row dr1
                            // currently being read.
                            i++;
                        }
                        // The view is sorted by first expiry, then by second expiry. The combo
                        // binds to this view and shows and returns SCM_COMB_EXP.
                        dttbl.DefaultView.Sort = "Expiry_Date_Type ASC,Expiry_Date_Type_1 ASC";
                        cboCombExpDt.DataSource = dttbl.DefaultView;
                        this.cboCombExpDt.DisplayMember = "SCM_COMB_EXP";
                        this.cboCombExpDt.ValueMember = "SCM_COMB_EXP";
                    }
                }
            }
            catch (Exception errExp)
            {
                RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.LogException(clsConstantsEnums.EnumLogFOR.File , errExp);
            }
        }
        #endregion

        #region SelectSecurity
        /// <summary>
        /// Show Security List Form
        /// </summary>
        private void ShowSecurityList()
        {
            // One security list form is kept on the MDI parent. The first call creates it, sets
            // its owner and search fields, and shows it. Later calls reuse it and also call
            // LoadForm so it picks up the new criteria.
            if (clsMain.gobjFrmMdi.gobjfrmSecurityList == null)
            {
                clsMain.gobjFrmMdi.gobjfrmSecurityList = new frmSecurityList();
                clsMain.gobjFrmMdi.gobjfrmSecurityList.Owner = clsMain.gobjFrmMdi;
                clsMain.gobjFrmMdi.gobjfrmSecurityList.enumForm = clsConstantsEnums.EnumForms.Frm_SearchSecurity;
                // Each call subscribes this form's callback. The callback unsubscribes itself once
                // a selection arrives.
                clsMain.gobjFrmMdi.gobjfrmSecurityList.SetSecurityDataSent += new frmSecurityList.SetSecurityData(SetSecurityDataSent);
                clsMain.gobjFrmMdi.gobjfrmSecurityList.Exchange = this.cboExch.Text.ToString();
                clsMain.gobjFrmMdi.gobjfrmSecurityList.Symbol = this.txtSymbol.Text.ToString();
                clsMain.gobjFrmMdi.gobjfrmSecurityList.InstType = this.cboInst.Text.ToString();
                // Strike, expiry and option type are sent only for non-"EQUITY" instruments.
                if (cboInst.Text.ToString() != "EQUITY")
                {
                    clsMain.gobjFrmMdi.gobjfrmSecurityList.StrikePrice = this.cboStrikePrice.Text.ToString();
                    clsMain.gobjFrmMdi.gobjfrmSecurityList.Expiry = this.cboCombExpDt.Text.ToString();
                    clsMain.gobjFrmMdi.gobjfrmSecurityList.OptionType = this.cboOptTyp.Text.ToString();
                }
                clsMain.gobjFrmMdi.gobjfrmSecurityList.Show();
            }
            else
            {
                clsMain.gobjFrmMdi.gobjfrmSecurityList.enumForm = clsConstantsEnums.EnumForms.Frm_SearchSecurity;
                clsMain.gobjFrmMdi.gobjfrmSecurityList.SetSecurityDataSent += new frmSecurityList.SetSecurityData(SetSecurityDataSent);
                clsMain.gobjFrmMdi.gobjfrmSecurityList.Exchange = this.cboExch.Text.ToString();
                clsMain.gobjFrmMdi.gobjfrmSecurityList.Symbol = this.txtSymbol.Text.ToString();
                clsMain.gobjFrmMdi.gobjfrmSecurityList.InstType = this.cboInst.Text.ToString();
                if (cboInst.Text.ToString() != "EQUITY")
                {
                    clsMain.gobjFrmMdi.gobjfrmSecurityList.StrikePrice = this.cboStrikePrice.Text.ToString();

                    clsMain.gobjFrmMdi.gobjfrmSecurityList.Expiry = this.cboCombExpDt.Text.ToString();
                    clsMain.gobjFrmMdi.gobjfrmSecurityList.OptionType = this.cboOptTyp.Text.ToString();
                }
                clsMain.gobjFrmMdi.gobjfrmSecurityList.Show();
                // Only the reused form gets LoadForm here. A newly created form is only shown.
                clsMain.gobjFrmMdi.gobjfrmSecurityList.LoadForm();
            }
        }

        /// <summary>
        /// On security selection , set on this form its exchange , symbol , type etc.
        /// </summary>
        private void SetSecurityDataSent(clsConstantsEnums.EnumForms penumForm)
        {
            // Callbacks for any other form are ignored. Setting cboExch.Text on the drop-down list
            // selects the matching item and raises the exchange change. Setting the symbol raises
            // TextChanged, so expiries, option types and strikes reload before the expiry, strike
            // and option values below are applied.
            if (penumForm == clsConstantsEnums.EnumForms.Frm_SearchSecurity)
            {
                if (clsMain.gobjFrmMdi.gobjfrmSecurityList != null)
                {
                    this.cboExch.Text = clsMain.gobjFrmMdi.gobjfrmSecurityList.Exchange;
                    this.txtSymbol.Text = clsMain.gobjFrmMdi.gobjfrmSecurityList.Symbol;
                    if (cboInst.Text.ToString() != "EQUITY")
                    {
                        // In "SS" mode the spread expiry list from PopulateExpiry is kept, and the
                        // list's expiry text is not applied.
                        if (cboMktTyp.Text != "SS")
                        {

                            this.cboCombExpDt.Text = clsMain.gobjFrmMdi.gobjfrmSecurityList.Expiry.ToString();

                        }
                        this.cboStrikePrice.Text = clsMain.gobjFrmMdi.gobjfrmSecurityList.StrikePrice;
                        this.cboOptTyp.Text = clsMain.gobjFrmMdi.gobjfrmSecurityList.OptionType;
                    }
                    // The form is unsubscribed and hidden rather than closed, so the instance
                    // stays in the MDI field for reuse.
                    clsMain.gobjFrmMdi.gobjfrmSecurityList.SetSecurityDataSent -= new frmSecurityList.SetSecurityData(SetSecurityDataSent);
                    clsMain.gobjFrmMdi.gobjfrmSecurityList.Hide();
                }
            }
        }

        /// <summary>
        /// Open Select Security Form
        /// </summary>
        private void txtSymbol_KeyDown(object sender, KeyEventArgs e)
        {
            // F7 in the symbol box opens the security list, the same as a double-click does.
            if (e.KeyCode == Keys.F7)
            {
                this.ShowSecurityList();
            }
        }

        /// <summary>
        /// Open security Form
        /// </summary>
        private void txtSymbol_DoubleClick(object sender, EventArgs e)
        {
            this.ShowSecurityList();
        }
        #endregion

        /// <summary>
        /// Every change to the symbol text, including each keystroke, reloads expiries, and for
        /// option instruments also reloads option types and strikes. Each reload runs a fresh
        /// lookup.
        /// </summary>
        private void txtSymbol_TextChanged(object sender, EventArgs e)
        {
            PopulateExpiry();

            if (RaldeVia.MiraVex.clsBALCommon.gobjclsVariable.coll_OPTIONS[cboInst.Text])
            {
                PopulateOptTyp();
                PopulateStrikePrice();
            }
        }

        /// <summary>
        /// Leaving the symbol box repeats the same refresh that TextChanged runs.
        /// </summary>
        private void txtSymbol_Leave(object sender, EventArgs e)
        {
            PopulateExpiry();
            if (RaldeVia.MiraVex.clsBALCommon.gobjclsVariable.coll_OPTIONS[cboInst.Text])
            {
                PopulateOptTyp();
                PopulateStrikePrice();
            }
        }

        #region Populate Strik Prices
        /// <summary>
        /// Populate Strike Price
        /// </summary>
        private void PopulateStrikePrice()
        {
            try
            {
                // Strikes are skipped for exchange "ALL" and instrument "EQUITY". A null result
                // leaves the previous binding in place. Otherwise the table is bound, showing and
                // returning STRIKE_PRICE.
                if (this.cboExch.Text != "ALL" & cboInst.Text != "EQUITY")
                {
                    DataTable dttbl;
                    dttbl = RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.GetStrikePrices(this.cboExch.Text.ToString(), this.cboInst.Text.ToString(), this.txtSymbol.Text.ToString());
                    if (dttbl != null)
                    {
                        cboStrikePrice.DataSource = dttbl;
                        this.cboStrikePrice.DisplayMember = "STRIKE_PRICE";
                        this.cboStrikePrice.ValueMember = "STRIKE_PRICE";
                    }
                }
            }
            catch (Exception errExp)
            {
                RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.LogException(clsConstantsEnums.EnumLogFOR.File , errExp);
            }
        }
        #endregion

        private void frmMBPQuery_Activated(object sender, EventArgs e)
        {
            // The shared variable object records this form as the active one each time it gains
            // activation.
            clsBALCommon.gobjclsVariable.ActiveForm = this;
        }

    }
}
