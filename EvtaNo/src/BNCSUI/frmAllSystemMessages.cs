/*
 * Drives a query window over stored system messages. The user narrows the search by exchange,
 * segment, instrument, symbol, expiry, pro/client and client id, and Show turns those choices into
 * a SQL SELECT on SYSTEM_MESSAGES whose result is bound to the spread sheet. Selection changes
 * cascade: rebuilding the segment list refills the instrument list, and that change enables or
 * clears the symbol and expiry boxes. The _isFormloaded flag keeps this cascade off until Load has
 * set up the spread. Client and security lookups open shared list forms held on the MDI parent,
 * which report back through events that copy the picked values into this form.
 */
#region Using Directives

using System;
using System.Data;
using System.Text;
using System.Windows.Forms;
using RaldeVia.MiraVex;
#endregion

namespace EvtaNo.BNCSUI
{
    public partial class frmAllSystemMessages : Form
    {
        #region Private Data Members

        /// <summary>
        /// Stays false until Load has positioned the form and set up the spread. The exchange,
        /// segment and instrument change handlers do nothing while it is false, so any selection
        /// events raised before then do not start the refill cascade.
        /// </summary>
        private bool _isFormloaded = false;
        /// <summary>
        /// Holds the SELECT text built by FormQuery. It is kept across Show clicks and emptied at
        /// the start of each build. An empty value after FormQuery means no query should run.
        /// </summary>
        private StringBuilder lsQuery = new StringBuilder();

        /// <summary>
        /// Last result set from the fetch. It becomes the sheet's DataSource, so the grid shows the
        /// columns the built query selects, SM_TIME and SM_GENERAL_MESG.
        /// </summary>
        DataTable dtAllSystemMessages = null;

        #endregion Private Data Members

        #region Constructor

        public frmAllSystemMessages()
        {
            // InitializeComponent has to run first because InitializeResources writes into the
            // title and into the label controls it creates.
            InitializeComponent();
            // call Initialization language routine
            InitializeResources();
        }

        #endregion Constructor

        #region Private Methods

        /// <summary>
        /// Override createParams property to paint the form and its children composited (double buffered)
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                // Demands unmanaged-code permission before the window style is read. Under code
                // access security, a caller without that permission gets a SecurityException here
                // instead of a window.
                new System.Security.Permissions.SecurityPermission(System.Security.Permissions.SecurityPermissionFlag.UnmanagedCode).Demand();
                CreateParams cp = base.CreateParams;
                // The OR adds one extended-style bit while keeping every style the base Form
                // already set; assigning the value instead would drop those styles.
                cp.ExStyle |= 0x2000000;
                return cp;
            }
        }

        /// <summary>
        /// Frameworks calls .NET method for its start Up Process
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void frmAllSystemMessages_Load(object sender, EventArgs e)
        {
            // Call Set Form Position routine
            SetFormPosition();
            // Call Spread initialize
            InitializeSpread();
            // check if Show Query form load
            _isFormloaded = true;
            // call Query form load process
            PopulateData();
        }

        /// <summary>
        /// This Procedure sets the Form Position in the MDI parent Form
        /// </summary>
        private void SetFormPosition()
        {
            // Placement is done by the shared settings helper with the CENTER option; this form
            // keeps no position state of its own.
            SettingsManager.SetFormPosition(this, clsConstantsEnums.EnumFormPosition.CENTER);
        }

        /// <summary>
        /// Initialize all the resources at form loadtime
        /// </summary>
        private void InitializeResources()
        {
            try
            {
                Form frm1 = this;
                // GetFormSettings takes a Form by ref, so the form is first copied into a local of
                // type Form and passed with the DIALOG window type.
                clsUICommon.GetFormSettings(ref frm1, clsConstantsEnums.EnumFormWindowType.DIALOG);

                // Each resource key is the form name followed by the control name. lblError and
                // the two buttons get no resource text and keep their designer captions.
                this.Text = this.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmAllSystemMessages");
                lblExch.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmAllSystemMessages_lblExch");
                lblSegment.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmAllSystemMessages_lblSegment");
                lblInstrument.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmAllSystemMessages_lblInstrument");
                lblSymbol.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmAllSystemMessages_lblSymbol");
                lblExpDate.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmAllSystemMessages_lblExpDate");
                lblProCli.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmAllSystemMessages_lblProCli");
                lblClientId.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmAllSystemMessages_lblClientId");

               
            }
            catch (Exception ex)
            {
                // All captions share one try block, so a failure in any lookup is logged, the
                // captions after it stay as designed, and the form still opens.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.DEBUG, "frmAllSystemMessages", "InitializeResources", ex, string.Empty, clsConstantsEnums.EnumCriticality.SEVERE, clsConstantsEnums.EnumRespOutputColor.BLACK, string.Empty, clsConstantsEnums.EnumRequestType.ALL);
            }
        }

        /// <summary>
        /// Initilaze the Spread by fetching the columns and setting spread for Sorting and Filtering options.
        /// </summary>
        private void InitializeSpread()
        {
            try
            {
                // The saved column layout for the AllSystemMessages key is applied first. The sort
                // and filter flags below are set after it, so they are what remains in effect.
                SettingsManager.LoadFarPointColumnSettting(fpsAllSystemMsgs_Sheet, "AllSystemMessages");

                // Columns cannot be dragged, so the positions 0 and 1 used here and in
                // btnShow_Click keep pointing at the same columns.
                fpsAllSystemMsgs.AllowColumnMove = false;
                // Column 0 can be sorted from its header but not filtered, while column 1 is the
                // reverse.
                fpsAllSystemMsgs_Sheet.Columns[0].AllowAutoSort = true;
                fpsAllSystemMsgs_Sheet.Columns[0].AllowAutoFilter = false;
                fpsAllSystemMsgs_Sheet.Columns[1].AllowAutoSort = false;
                fpsAllSystemMsgs_Sheet.Columns[1].AllowAutoFilter = true;
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.DEBUG, "frmAllSystemMessages", "InitializeSpread", ex, string.Empty, clsConstantsEnums.EnumCriticality.SEVERE, clsConstantsEnums.EnumRespOutputColor.BLACK, string.Empty, clsConstantsEnums.EnumRequestType.ALL);
            }
        }

        /// <summary>
        /// Populate Form Controls with Initial Values
        /// </summary>
        private void PopulateData()
        {
            // Order matters because each step reads the text chosen by the one before: segments
            // depend on the exchange, instruments on exchange and segment, and the pro/client list
            // on the instrument.
            PopulateExchange();
            PopulateSegment();
            PopulateInstrument();
            PopulateProCli();
        }

        /// <summary>
        /// Function to populate Exchange ComboBox
        /// </summary>
        private void PopulateExchange()
        {
            try
            {
                // The shared PopulateExchange takes an object by ref, so the combo is passed
                // through an object local.
                object cboObject = cboExch;
                clsBALCommon.gobjclsFunction.PopulateExchange(ref cboObject, true);
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.DEBUG, "frmAllSystemMessages", "PopulateExchange", ex, string.Empty, clsConstantsEnums.EnumCriticality.SEVERE, clsConstantsEnums.EnumRespOutputColor.BLACK, string.Empty, clsConstantsEnums.EnumRequestType.ALL);
            }
        }

        /// <summary>
        /// Function to populate the Segment depending upon the Exchange Selected
        /// </summary>
        private void PopulateSegment()
        {
            try
            {
                // DataSource is cleared before Items.Clear because a ComboBox bound to a data
                // source does not allow its Items collection to be changed directly.
                cboSegment.DataSource = null;
                cboSegment.Items.Clear();

                // Segments are offered from the global enablement flags. EQU, DRV and CUR each
                // appear when their flag is on, and ALL appears only when at least two of the
                // three are on. For example, NSE with only gblnNSE and gblnNSECdx on gives EQU,
                // CUR, ALL.
                if (cboExch.Text == "NSE")
                {
                    if (clsVariables.gblnNSE == true)
                        cboSegment.Items.Add("EQU");
                    if (clsVariables.gblnNSEDrv == true)
                        cboSegment.Items.Add("DRV");
                    if (clsVariables.gblnNSECdx == true)
                        cboSegment.Items.Add("CUR");
                    if ((clsVariables.gblnNSE == true && clsVariables.gblnNSEDrv == true) || (clsVariables.gblnNSE == true && clsVariables.gblnNSECdx == true) || (clsVariables.gblnNSEDrv == true && clsVariables.gblnNSECdx == true))
                        cboSegment.Items.Add("ALL");
                    // Moving the index from -1 to 0 fires cboSegment_SelectedIndexChanged, which
                    // refills the instrument list. If no NSE flag is on, the list is empty,
                    // setting index 0 throws, and the catch below logs it.
                    cboSegment.SelectedIndex = 0;
                }
                else if (cboExch.Text == "BSE")
                {
                    // Same rule as the NSE branch, using the three BSE flags.
                    if (clsVariables.gblnBSE == true)
                        cboSegment.Items.Add("EQU");
                    if (clsVariables.gblnBSEDrv == true)
                        cboSegment.Items.Add("DRV");
                    if (clsVariables.gblnBSECdx == true)
                        cboSegment.Items.Add("CUR");
                    if ((clsVariables.gblnBSE == true && clsVariables.gblnBSEDrv == true) || (clsVariables.gblnBSE == true && clsVariables.gblnBSECdx == true) || (clsVariables.gblnBSEDrv == true && clsVariables.gblnBSECdx == true))
                        cboSegment.Items.Add("ALL");
                    cboSegment.SelectedIndex = 0;
                }
                else if (cboExch.Text == "ALL")
                {
                    // For ALL, a segment appears when it is enabled on either exchange. ALL is
                    // added only when one exchange has two of its own segments on. Two segments
                    // spread across both exchanges, such as BSE equity with NSE derivatives only,
                    // give EQU and DRV but no ALL.
                    if (clsVariables.gblnBSE == true || clsVariables.gblnNSE == true)
                        cboSegment.Items.Add("EQU");
                    if (clsVariables.gblnBSEDrv == true || clsVariables.gblnNSEDrv == true)
                        cboSegment.Items.Add("DRV");
                    if (clsVariables.gblnBSECdx == true || clsVariables.gblnNSECdx == true)
                        cboSegment.Items.Add("CUR");
                    if ((clsVariables.gblnBSE == true && clsVariables.gblnBSEDrv == true) || (clsVariables.gblnNSE == true && clsVariables.gblnNSEDrv == true) || (clsVariables.gblnNSE == true && clsVariables.gblnNSECdx == true) || (clsVariables.gblnNSEDrv == true && clsVariables.gblnNSECdx == true) || (clsVariables.gblnBSE == true && clsVariables.gblnBSECdx == true) || (clsVariables.gblnBSEDrv == true && clsVariables.gblnBSECdx == true))
                        cboSegment.Items.Add("ALL");

                    // With four items, ALL sits at index 3 and is preselected; with fewer, the
                    // first item is chosen (EQU, DRV, ALL gives index 0, EQU). An exchange text
                    // other than NSE, BSE or ALL leaves the list empty with nothing selected.
                    if (cboSegment.Items.Count >= 4)
                    {
                        cboSegment.SelectedIndex = 3;
                    }
                    else
                    {
                        cboSegment.SelectedIndex = 0;
                    }
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.DEBUG, "frmAllSystemMessages", "PopulateSegment", ex, string.Empty, clsConstantsEnums.EnumCriticality.SEVERE, clsConstantsEnums.EnumRespOutputColor.BLACK, string.Empty, clsConstantsEnums.EnumRequestType.ALL);
            }
        }

        /// <summary>
        /// Function to populate the Instrument depending upon Segment and Exchange selected
        /// </summary>
        private void PopulateInstrument()
        {
            try
            {
                object cboObject = cboInstrument;
                // Fills the instrument combo from the current exchange and segment texts. Here the
                // segment text is passed as shown, while cboSegment_SelectedIndexChanged passes
                // one-letter codes.
                clsBALCommon.gobjclsFunction.PopulateInstrument(ref cboObject, cboExch.Text, cboSegment.Text, false);
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.DEBUG, "frmAllSystemMessages", "PopulateInstrument", ex, string.Empty, clsConstantsEnums.EnumCriticality.SEVERE, clsConstantsEnums.EnumRespOutputColor.BLACK, string.Empty, clsConstantsEnums.EnumRequestType.ALL);
            }
        }

        /// <summary>
        /// Function to Populate ProCli combobox
        /// </summary>
        private void PopulateProCli()
        {
            try
            {
                // InitializeProCli receives the ComboBox by ref together with the current
                // instrument text, so it has to run after the instrument list is filled.
                clsBALCommon.gobjclsFunction.InitializeProCli(ref cboProCli, cboInstrument.Text.ToString());
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.DEBUG, "frmAllSystemMessages", "PopulateProCli", ex, string.Empty, clsConstantsEnums.EnumCriticality.SEVERE, clsConstantsEnums.EnumRespOutputColor.BLACK, string.Empty, clsConstantsEnums.EnumRequestType.ALL);
            }
        }

        /// <summary>
        /// Doubles single quotes so that a value can be placed inside a SQL string literal
        /// </summary>
        private static string EscapeSqlValue(string value)
        {
            // Example: O'Neil becomes O''Neil, which reads back as O'Neil inside quotes. Null
            // becomes an empty string, so callers never concatenate a null.
            return value == null ? string.Empty : value.Replace("'", "''");
        }

        #endregion Private Methods

        #region Public Methods

        /// <summary>
        /// Function to Populate the Values for the Query Type  
        /// </summary>
        public void PopulateQueryType(Int32 liQueryType)
        {
            try
            {
                // Each preset sets the exchange first, then the segment, then pro/client and
                // instrument. Setting a combo's text fires its change handler, which can rebuild
                // the lists below it, so a value set earlier could be overwritten. Any liQueryType
                // other than 0 to 3 leaves the combos untouched.
                if (liQueryType == 0)
                {
                    // All
                    cboExch.Text = "ALL";
                    cboSegment.Text = "ALL";
                    cboProCli.Text = "ALL";
                    cboInstrument.Text = "ALL";
                }
                else if (liQueryType == 1)
                {
                    // Equity
                    cboExch.Text = "ALL";
                    cboSegment.Text = "EQU";
                    cboProCli.Text = "ALL";
                    cboInstrument.Text = "E";
                }
                else if (liQueryType == 2)
                {
                    // Futures and options
                    cboExch.Text = "ALL";
                    cboSegment.Text = "DRV";
                    cboProCli.Text = "ALL";
                    cboInstrument.Text = "ALL";
                }
                else if (liQueryType == 3)
                {
                    // Currency
                    cboExch.Text = "ALL";
                    cboSegment.Text = "CUR";
                    cboProCli.Text = "ALL";
                    cboInstrument.Text = "ALL";
                }
                // An operator-type user flagged as an operator client is locked to their own id:
                // pro/client is forced to CLI and the client id is taken from the global
                // gstrClientId.
                if (clsVariables.gstrUserType == clsBALCommon.gobjclsVariable.OPERATOR_SPEEDEX_USER.ToString() && clsVariables.gblnOperatorClient == true)
                {
                    cboProCli.Text = "CLI";
                    txtClientId.Text = clsVariables.gstrClientId;
                    // Disabling comes after the text is set because setting cboProCli.Text fires
                    // cboProCli_SelectedIndexChanged, which enables txtClientId for any value
                    // other than ALL.
                    cboProCli.Enabled = false;
                    txtClientId.Enabled = false;
                }
                // Focus lands on Show, which is also the AcceptButton, so pressing Enter runs the
                // preset query straight away.
                btnShow.Focus();
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.DEBUG, "frmAllSystemMessages", "PopulateQueryType", ex, string.Empty, clsConstantsEnums.EnumCriticality.SEVERE, clsConstantsEnums.EnumRespOutputColor.BLACK, string.Empty, clsConstantsEnums.EnumRequestType.ALL);
            }
        } //Method:PopulateQueryType()

        /// <summary>
        /// The Function to form the query to be fetched from the System_Messages wrt Giver Definition
        /// </summary>
        private void FormQuery()
        {
            try
            {
                // Replacing the whole current text with an empty string empties the builder, so
                // each call starts a fresh query instead of appending to the last one.
                if (lsQuery.Length != 0)
                    lsQuery.Replace(lsQuery.ToString(), string.Empty);

                // WHERE is always written, so some condition must follow. The exchange clause
                // comes first with no leading "and", and every later clause starts with "and".
                lsQuery.Append("Select SM_TIME, SM_GENERAL_MESG from SYSTEM_MESSAGES where");

                if (cboExch.Text != "ALL")
                {
                    lsQuery.Append(" SM_EXCH = '" + EscapeSqlValue(cboExch.Text) + "'");
                }
                else
                {
                    // LIKE '%' keeps the clause structure fixed while matching every non-null
                    // value of the column.
                    lsQuery.Append(" SM_EXCH LIKE '%'");
                }

                // PRO and OWN both map to SM_CLIENT = 'PRO'. Any other choice, such as CLI, uses
                // the typed client id if there is one, and otherwise selects all non-PRO rows.
                if (cboProCli.Text == "PRO" || cboProCli.Text == "OWN")
                {
                    lsQuery.Append(" and SM_CLIENT = 'PRO'");
                }
                else if (cboProCli.Text == "ALL")
                {
                    lsQuery.Append(" and SM_CLIENT LIKE '%'");
                }
                else
                {
                    if (txtClientId.Text.Trim() != string.Empty)
                        lsQuery.Append(" and SM_CLIENT = '" + EscapeSqlValue(txtClientId.Text.Trim()) + "'");
                    else
                        lsQuery.Append(" and SM_CLIENT <> 'PRO'");
                }

                // Segment choices map to stored codes: EQU to E, DRV to D, CUR to F. Example: NSE,
                // CLI with client AB1, EQU and symbol XYZ builds "... where SM_EXCH = 'NSE' and
                // SM_CLIENT = 'AB1' and SM_SEGMENT = 'E' and SM_SECID = 'XYZ'".
                if (cboSegment.Text == "ALL")
                {
                    lsQuery.Append(" and SM_SEGMENT LIKE '%'");
                }
                else if (cboSegment.Text == "EQU")
                {
                    lsQuery.Append(" and SM_SEGMENT = '" + "E" + "'");
                    // For equity, the typed symbol is compared directly with SM_SECID, with no
                    // lookup.
                    if (txtSymbol.Text.Trim() != string.Empty)
                        lsQuery.Append(" and SM_SECID = '" + EscapeSqlValue(txtSymbol.Text.Trim()) + "'");
                }
                else
                {
                    if (cboSegment.Text == "DRV")
                    {
                        lsQuery.Append(" and SM_SEGMENT = '" + "D" + "'");
                        if (txtSymbol.Text.Trim() != string.Empty)
                        {
                            // For derivatives, the symbol is first turned into a security id
                            // through SECURITY_EXCH_MAP. Instrument and expiry match exactly, or
                            // by LIKE '%' when the instrument is ALL or the expiry is blank. Only
                            // the first returned row's id is used when several rows match.
                            DataTable dtRecord = clsBALCommon.gobjclsSystemMessages.FetchTokenID("Select SEM_SMST_SECURITY_ID from SECURITY_EXCH_MAP where INSTRUMENT_NAME " + ((cboInstrument.Text == "ALL") ? "LIKE '%'" : " = '" + EscapeSqlValue(cboInstrument.Text) + "'") + " and SYMBOL = '" + EscapeSqlValue(txtSymbol.Text.Trim()) + "' and EXPIRY_DATE " + ((txtExpDt.Text.Trim() == string.Empty) ? "LIKE '%'" : " = '" + EscapeSqlValue(txtExpDt.Text.Trim()) + "'"));
                            if (dtRecord != null && dtRecord.Rows.Count > 0)
                            {
                                lsQuery.Append(" and SM_SECID = '" + EscapeSqlValue(dtRecord.Rows[0]["SEM_SMST_SECURITY_ID"].ToString()) + "'");
                            }
                            else
                            {
                                // With no matching security, the error is shown, the partly built
                                // query is emptied and the method returns. btnShow_Click then sees
                                // an empty query and skips the fetch.
                                lblError.Text = "Invalid Security ID";
                                lsQuery.Replace(lsQuery.ToString(), string.Empty);
                                return;
                            }
                        }
                    }
                    else if (cboSegment.Text == "CUR")
                    {
                        lsQuery.Append(" and SM_SEGMENT = '" + "F" + "'");
                        if (txtSymbol.Text.Trim() != string.Empty)
                        {
                            // Currency uses the same security lookup as derivatives, under segment
                            // code F.
                            DataTable dtRecord = clsBALCommon.gobjclsSystemMessages.FetchTokenID("Select SEM_SMST_SECURITY_ID from SECURITY_EXCH_MAP where INSTRUMENT_NAME " + ((cboInstrument.Text == "ALL") ? "LIKE '%'" : " = '" + EscapeSqlValue(cboInstrument.Text) + "'") + " and SYMBOL = '" + EscapeSqlValue(txtSymbol.Text.Trim()) + "' and EXPIRY_DATE " + ((txtExpDt.Text.Trim() == string.Empty) ? "LIKE '%'" : " = '" + EscapeSqlValue(txtExpDt.Text.Trim()) + "'"));
                            if (dtRecord != null && dtRecord.Rows.Count > 0)
                            {
                                lsQuery.Append(" and SM_SECID = '" + EscapeSqlValue(dtRecord.Rows[0]["SEM_SMST_SECURITY_ID"].ToString()) + "'");
                            }
                            else
                            {
                                // Nothing is appended after this branch, so the emptied query also
                                // makes btnShow_Click skip the fetch.
                                lblError.Text = "Invalid Security ID";
                                lsQuery.Replace(lsQuery.ToString(), string.Empty);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.DEBUG, "frmAllSystemMessages", "InitializeSpread", ex, string.Empty, clsConstantsEnums.EnumCriticality.SEVERE, clsConstantsEnums.EnumRespOutputColor.BLACK, string.Empty, clsConstantsEnums.EnumRequestType.ALL);
            }
        }

        /// <summary>
        /// Function to get details of All Client Id's
        /// </summary>
        private void ShowClientList()
        {
            try
            {
                // One client list window is shared through the MDI parent. When absent it is
                // created, owned by the MDI parent and shown; otherwise it is reused with the
                // current client id and activated.
                if (clsMain.gobjFrmMdi.gobjfrmClientList == null)
                {
                    clsMain.gobjFrmMdi.gobjfrmClientList = new frmClientList();
                    clsMain.gobjFrmMdi.gobjfrmClientList.Owner = clsMain.gobjFrmMdi;
                    clsMain.gobjFrmMdi.gobjfrmClientList.enumForm = clsConstantsEnums.EnumForms.ALLSYSTEMMESSAGES;
                    // SetClient is the callback. The enumForm value lets it tell its own requests
                    // apart from those of other forms that share the same list window.
                    clsMain.gobjFrmMdi.gobjfrmClientList.SetClientSent += new frmClientList.SetClient(SetClient);
                    clsMain.gobjFrmMdi.gobjfrmClientList.ClientId = txtClientId.Text.Trim();
                    clsMain.gobjFrmMdi.gobjfrmClientList.Show();
                }
                else
                {
                    clsMain.gobjFrmMdi.gobjfrmClientList.ClientId = txtClientId.Text.Trim();
                    clsMain.gobjFrmMdi.gobjfrmClientList.enumForm = clsConstantsEnums.EnumForms.ALLSYSTEMMESSAGES;
                    clsMain.gobjFrmMdi.gobjfrmClientList.SetClientSent += new frmClientList.SetClient(SetClient);
                    clsMain.gobjFrmMdi.gobjfrmClientList.Activate();
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.DEBUG, "frmAllSystemMessages", "ShowClientList", ex, string.Empty, clsConstantsEnums.EnumCriticality.INFO, clsConstantsEnums.EnumRespOutputColor.BLACK, string.Empty, clsConstantsEnums.EnumRequestType.ALL);
            }
        }

        /// <summary>
        /// Function to get the value from the Client List form and Change this form accordingly
        /// </summary>
        /// <param name="penumForm"></param>
        private void SetClient(clsConstantsEnums.EnumForms penumForm)
        {
            try
            {
                if (penumForm == clsConstantsEnums.EnumForms.ALLSYSTEMMESSAGES && clsMain.gobjFrmMdi.gobjfrmClientList != null)
                {
                    // The picked id is copied in, then the list is closed and its MDI reference
                    // cleared, so the next lookup builds a new list window.
                    txtClientId.Text = clsMain.gobjFrmMdi.gobjfrmClientList.ClientId;
                    clsMain.gobjFrmMdi.gobjfrmClientList.Close();
                    clsMain.gobjFrmMdi.gobjfrmClientList = null;
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.DEBUG, "frmAllSystemMessages", "SetClient", ex, string.Empty, clsConstantsEnums.EnumCriticality.SEVERE, clsConstantsEnums.EnumRespOutputColor.BLACK, string.Empty, clsConstantsEnums.EnumRequestType.ALL);
            }
        }

        /// <summary>
        /// Function to get details of All Security
        /// </summary>
        private void ShowSecurityList()
        {
            try
            {
                // The security list is likewise one shared instance on the MDI parent. It receives
                // exchange, symbol and instrument type, plus the expiry text unless the instrument
                // is EQUITY.
                if (clsMain.gobjFrmMdi.gobjfrmSecurityList == null)
                {
                    clsMain.gobjFrmMdi.gobjfrmSecurityList = new frmSecurityList();
                    clsMain.gobjFrmMdi.gobjfrmSecurityList.Owner = clsMain.gobjFrmMdi;
                    clsMain.gobjFrmMdi.gobjfrmSecurityList.enumForm = clsConstantsEnums.EnumForms.ALLSYSMSG;
                    clsMain.gobjFrmMdi.gobjfrmSecurityList.SetSecurityDataSent += new frmSecurityList.SetSecurityData(SetSecurityDataSent);
                    clsMain.gobjFrmMdi.gobjfrmSecurityList.Exchange = cboExch.Text.ToString();
                    clsMain.gobjFrmMdi.gobjfrmSecurityList.Symbol = txtSymbol.Text.ToString();

                    clsMain.gobjFrmMdi.gobjfrmSecurityList.InstType = cboInstrument.Text.ToString();

                    if (cboInstrument.Text.ToString() != "EQUITY")
                    {
                        clsMain.gobjFrmMdi.gobjfrmSecurityList.Expiry = txtExpDt.Text;
                        clsMain.gobjFrmMdi.gobjfrmSecurityList.InstType = cboInstrument.Text.ToString();
                    }
                    clsMain.gobjFrmMdi.gobjfrmSecurityList.Show();
                }
                else
                {
                    clsMain.gobjFrmMdi.gobjfrmSecurityList.enumForm = clsConstantsEnums.EnumForms.ALLSYSMSG;
                    clsMain.gobjFrmMdi.gobjfrmSecurityList.SetSecurityDataSent += new frmSecurityList.SetSecurityData(SetSecurityDataSent);
                    clsMain.gobjFrmMdi.gobjfrmSecurityList.Exchange = cboExch.Text.ToString();
                    clsMain.gobjFrmMdi.gobjfrmSecurityList.Symbol = txtSymbol.Text.ToString();

                    clsMain.gobjFrmMdi.gobjfrmSecurityList.InstType = cboInstrument.Text.ToString();

                    // When the window is reused, the expiry box is enabled for non-equity
                    // instruments, and LoadForm is called after the new criteria have been
                    // assigned and the window shown.
                    if (cboInstrument.Text.ToString() != "EQUITY")
                    {
                        txtExpDt.Enabled = true;
                        clsMain.gobjFrmMdi.gobjfrmSecurityList.Expiry = txtExpDt.Text;
                    }
                    clsMain.gobjFrmMdi.gobjfrmSecurityList.Show();
                    clsMain.gobjFrmMdi.gobjfrmSecurityList.LoadForm();
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.DEBUG, "frmAllSystemMessages", "ShowSecurityList", ex, string.Empty, clsConstantsEnums.EnumCriticality.SEVERE, clsConstantsEnums.EnumRespOutputColor.BLACK, string.Empty, clsConstantsEnums.EnumRequestType.ALL);
            }
        }

        /// <summary>
        /// Function to get the value from the Security List form and Change this form accordingly
        /// </summary>
        /// <param name="penumForm"></param>
        private void SetSecurityDataSent(clsConstantsEnums.EnumForms penumForm)
        {
            try
            {
                if (penumForm == clsConstantsEnums.EnumForms.ALLSYSMSG && clsMain.gobjFrmMdi.gobjfrmSecurityList != null)
                {
                    // Exchange and symbol come back from the list; the expiry is copied only when
                    // the current instrument is not EQUITY.
                    cboExch.Text = clsMain.gobjFrmMdi.gobjfrmSecurityList.Exchange;
                    txtSymbol.Text = clsMain.gobjFrmMdi.gobjfrmSecurityList.Symbol;

                    if (cboInstrument.Text.ToString() != "EQUITY")
                    {
                        txtExpDt.Text = clsMain.gobjFrmMdi.gobjfrmSecurityList.Expiry.ToString();
                    }
                    // Removing with a new delegate works because delegates to the same method on
                    // the same instance compare equal. The list is hidden rather than closed, so
                    // ShowSecurityList reuses it and attaches the handler again.
                    clsMain.gobjFrmMdi.gobjfrmSecurityList.SetSecurityDataSent -= new frmSecurityList.SetSecurityData(SetSecurityDataSent);
                    clsMain.gobjFrmMdi.gobjfrmSecurityList.Hide();
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.DEBUG, "frmAllSystemMessages", "SetSecurityDataSent", ex, string.Empty, clsConstantsEnums.EnumCriticality.SEVERE, clsConstantsEnums.EnumRespOutputColor.BLACK, string.Empty, clsConstantsEnums.EnumRequestType.ALL);
            }
        }

        /// <summary>
        /// Code to unload the form
        /// </summary>
        private void UnloadForm()
        {
            try
            {
                //Bring application forcus to this form
                clsUICommon.Win32Helper.SetForegroundWindow(this.Handle);

                // Releases this form from the MDI parent before Close. Close raises FormClosing,
                // which performs the same release and clears the same MDI reference.
                clsMain.gobjFrmMdi.ReleaseMyForm(this);
                Close();
                clsMain.gobjFrmMdi.gobjfrmAllSystemMessages = null;
            }
            catch (Exception ex)
            {
                //Log the Exception
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.DEBUG, "frmAllSystemMessages", "UnloadForm", ex, string.Empty, clsConstantsEnums.EnumCriticality.SEVERE, clsConstantsEnums.EnumRespOutputColor.BLACK, string.Empty, clsConstantsEnums.EnumRequestType.ALL);
            }
        }

        #endregion Public Methods

        #region Eventhandlers

        private void btnShow_Click(object sender, EventArgs e)
        {
            try
            {
                // Clearing first empties the grid, so a failed or empty search never leaves the
                // previous results on screen.
                btnClear_Click(sender, e);
                lblError.Text = string.Empty;

                FormQuery();
                // An empty query means FormQuery could not resolve the security and has already
                // set the error text, so nothing is fetched.
                if (lsQuery.ToString() != string.Empty)
                {
                    dtAllSystemMessages = clsBALCommon.gobjclsSystemMessages.FetchAllSytemMessages(lsQuery.ToString());
                    if (dtAllSystemMessages.Rows.Count != 0 && dtAllSystemMessages != null)
                    {
                        fpsAllSystemMsgs_Sheet.DataSource = dtAllSystemMessages;

                        // Saved column formatting is applied again once the new table is bound.
                        SettingsManager.FormatFarPointColumnSettting(fpsAllSystemMsgs_Sheet, "AllSystemMessages", 10);

                        // Column 1 gets a multiline, word-wrapping text cell capped at 255 * 4 =
                        // 1020 characters. The default row height is then taken from the first
                        // row's preferred height, and every row shares that height.
                        FarPoint.Win.Spread.CellType.TextCellType TextCellType1 = new FarPoint.Win.Spread.CellType.TextCellType();
                        TextCellType1.Multiline = true;
                        TextCellType1.WordWrap = true;
                        TextCellType1.MaxLength = 255 * 4;
                        fpsAllSystemMsgs_Sheet.Columns[1].CellType = TextCellType1;
                        fpsAllSystemMsgs_Sheet.Rows.Default.Height = fpsAllSystemMsgs_Sheet.Rows[0].GetPreferredHeight();
                    }
                    else
                    {
                        // When no rows come back, the default height goes back to 18, the designer
                        // value.
                        lblError.Text = "No Records Found";
                        fpsAllSystemMsgs_Sheet.Rows.Default.Height = 18;
                    }
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.DEBUG, "frmAllSystemMessages", "btnShow_Click", ex, string.Empty, clsConstantsEnums.EnumCriticality.SEVERE, clsConstantsEnums.EnumRespOutputColor.BLACK, string.Empty, clsConstantsEnums.EnumRequestType.ALL);
            }
        }

        private void btnClear_Click(object sender, EventArgs e)
        {
            try
            {
                // Rows are removed and the saved column formatting is applied again; btnShow_Click
                // calls this before every search.
                fpsAllSystemMsgs_Sheet.Rows.Clear();
                SettingsManager.FormatFarPointColumnSettting(fpsAllSystemMsgs_Sheet, "AllSystemMessages", 10);
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.DEBUG, "frmAllSystemMessages", "btnClear_Click", ex, string.Empty, clsConstantsEnums.EnumCriticality.SEVERE, clsConstantsEnums.EnumRespOutputColor.BLACK, string.Empty, clsConstantsEnums.EnumRequestType.ALL);
            }
        }

        private void cboExch_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Only the segment list is rebuilt here; the segment index change it causes refills
            // the instruments in turn.
            if (_isFormloaded)
            {
                PopulateSegment();
            }
        }

        private void cboSegment_SelectedIndexChanged(object sender, EventArgs e)
        {
            string lsSegment = string.Empty;
            try
            {
                if (_isFormloaded)
                {
                    object cboObject = cboInstrument;
                    // Each segment choice refills the instruments with a one-letter code and then
                    // preselects a default: EQUITY for E, FUTSTK for D, FUTCUR for F.
                    if (cboSegment.Text == "EQU")
                    {
                        lsSegment = "E";
                        clsBALCommon.gobjclsFunction.PopulateInstrument(ref cboObject, cboExch.Text, lsSegment, false);
                        cboInstrument.Text = "EQUITY";
                    }
                    else if (cboSegment.Text == "DRV")
                    {
                        lsSegment = "D";
                        clsBALCommon.gobjclsFunction.PopulateInstrument(ref cboObject, cboExch.Text, lsSegment, false);
                        cboInstrument.Text = "FUTSTK";
                    }
                    else if (cboSegment.Text == "CUR")
                    {
                        lsSegment = "F";
                        clsBALCommon.gobjclsFunction.PopulateInstrument(ref cboObject, cboExch.Text, lsSegment, false);
                        cboInstrument.Text = "FUTCUR";
                    }
                    else if (cboSegment.Text == "ALL")
                    {
                        lsSegment = "ALL";
                        clsBALCommon.gobjclsFunction.PopulateInstrument(ref cboObject, cboExch.Text, lsSegment, false);
                        // For ALL, the ALL item is chosen when the refilled list has one,
                        // otherwise the first item. Either choice fires
                        // cboInstrument_SelectedIndexChanged.
                        if (cboInstrument.Items.Contains("ALL"))
                        {
                            cboInstrument.Text = "ALL";
                        }
                        else
                        {
                            cboInstrument.SelectedIndex = 0;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.DEBUG, "frmAllSystemMessages", "cboSegment_SelectedIndexChanged", ex, string.Empty, clsConstantsEnums.EnumCriticality.INFO, clsConstantsEnums.EnumRespOutputColor.BLACK, string.Empty, clsConstantsEnums.EnumRequestType.ALL);
            }
        }

        private void cboInstrument_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (_isFormloaded)
                {
                    // Expiry can only be edited for a specific non-equity instrument. ALL also
                    // clears and locks the symbol, so no leftover symbol reaches FormQuery.
                    if (cboInstrument.Text == "ALL" || cboInstrument.Text == "EQUITY")
                    {
                        txtExpDt.Enabled = false;
                    }
                    else
                    {
                        txtExpDt.Enabled = true;
                    }

                    if (cboInstrument.Text == "ALL")
                    {
                        txtSymbol.Enabled = false;
                        txtSymbol.Text = string.Empty;
                    }
                    else
                    {
                        txtSymbol.Enabled = true;
                    }
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.DEBUG, "frmAllSystemMessages", "cboInstrument_SelectedIndexChanged", ex, string.Empty, clsConstantsEnums.EnumCriticality.SEVERE, clsConstantsEnums.EnumRespOutputColor.BLACK, string.Empty, clsConstantsEnums.EnumRequestType.ALL);
            }
        }

        private void txtClientId_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Shift+F7 opens the client lookup, as does a double click in the box.
                if (e.Shift == true && e.KeyCode == Keys.F7)
                {
                    ShowClientList();
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.DEBUG, "frmAllSystemMessages", "txtClientId_KeyDown", ex, string.Empty, clsConstantsEnums.EnumCriticality.SEVERE, clsConstantsEnums.EnumRespOutputColor.BLACK, string.Empty, clsConstantsEnums.EnumRequestType.ALL);
            }
        }

        private void txtClientId_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            ShowClientList();
        }

        private void txtSymbol_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Shift+F7 opens the security lookup, as does a double click in the box.
                if (e.Shift == true && e.KeyCode == Keys.F7)
                    ShowSecurityList();
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.DEBUG, "frmAllSystemMessages", "txtSymbol_KeyDown", ex, string.Empty, clsConstantsEnums.EnumCriticality.SEVERE, clsConstantsEnums.EnumRespOutputColor.BLACK, string.Empty, clsConstantsEnums.EnumRequestType.ALL);
            }
        }

        private void txtSymbol_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            ShowSecurityList();
        }

        private void frmAllSystemMessages_MouseMove(object sender, MouseEventArgs e)
        {
            // Any mouse move over the form surface clears the error line, so the message from the
            // last Show disappears once the user moves on.
            lblError.Text = string.Empty;
        }

        private void cboProCli_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Not gated by _isFormloaded. Choosing ALL empties and disables the client id at
                // any time, and FormQuery then turns that choice into SM_CLIENT LIKE '%'.
                if (cboProCli.Text.Trim() == "ALL")
                {
                    txtClientId.Text = string.Empty;
                    txtClientId.Enabled = false;
                }
                else
                {
                    txtClientId.Enabled = true;
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.DEBUG, "frmAllSystemMessages", "cboProCli_SelectedIndexChanged", ex, string.Empty, clsConstantsEnums.EnumCriticality.SEVERE, clsConstantsEnums.EnumRespOutputColor.BLACK, string.Empty, clsConstantsEnums.EnumRequestType.ALL);
            }
        }

        private void frmAllSystemMessages_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // KeyPreview is on, so Escape reaches this handler even while a child control has
                // focus.
                if (e.KeyCode == Keys.Escape)
                    UnloadForm();
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.DEBUG, "frmAllSystemMessages", "frmAllSystemMessages_KeyDown", ex, string.Empty, clsConstantsEnums.EnumCriticality.SEVERE, clsConstantsEnums.EnumRespOutputColor.BLACK, string.Empty, clsConstantsEnums.EnumRequestType.ALL);
            }
        }

        private void frmAllSystemMessages_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                //Bring application forcus to this form
                clsUICommon.Win32Helper.SetForegroundWindow(this.Handle);

                // Runs on every close path, including Close from UnloadForm and the window's own
                // close box. It releases the form from the MDI parent and clears the parent's
                // reference to it.
                clsMain.gobjFrmMdi.ReleaseMyForm(this);
                clsMain.gobjFrmMdi.gobjfrmAllSystemMessages = null;
            }
            catch (Exception ex)
            {
                //Log the Exception
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.DEBUG, "frmAllSystemMessages", "frmAllSystemMessages_FormClosing", ex, string.Empty, clsConstantsEnums.EnumCriticality.SEVERE, clsConstantsEnums.EnumRespOutputColor.BLACK, string.Empty, clsConstantsEnums.EnumRequestType.ALL);
            }
        }

        private void frmAllSystemMessages_Activated(object sender, EventArgs e)
        {
            // Records this form as the active one in the shared variables each time it is
            // activated.
            clsBALCommon.gobjclsVariable.ActiveForm = this;
        }

        #endregion Eventhandlers
    }
}
