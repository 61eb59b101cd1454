/*
 * Looks up clients for the MF screens and returns the chosen ID to the screen that opened the
 * window. Load registers the form in the shared MF collections, sets the type boxes, and checks
 * the radios, whose handlers run PopulateClientList. PopulateClientList queries the local or
 * remote master table and stores the result in the shared clsVariables.tblClientList. Typing in
 * txtClientName then filters a copy of that table, with no new query. OK or a double click reads
 * column 0 of the active row and sends it according to PropClientListLoadedFrom, and every close
 * path clears isClientListLoaded and the MDI reference. Many members reach the grid and check
 * boxes through clsMain.gobjFrmMdi.gobjfrmClientListMF, so that reference must point at the
 * instance that is open.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using RaldeVia.MiraVex;
using RaldeVia.DrataVex.BcastLib;


namespace EvtaNo.BNCSUI
{
    /// <summary>
    /// Lookup window that lists clients from CLIENT_MASTER or REMOTE_CLIENT_MASTER, filtered by
    /// client type and exchange, and writes the chosen client ID into the screen named by
    /// PropClientListLoadedFrom.
    /// </summary>
    public class frmClientListMF : Form
    {
        #region Variable Declaration
        /// <summary>
        /// Backing field for PropClientListLoadedFrom. btnOk_Click compares it with the
        /// EnumClientListLoadedFrom values to pick the caller that receives the ID.
        /// </summary>
        private int ClientListLoadedFrom = default(int);
        /// <summary>
        /// Preset ID that PopulateClientList uses as a prefix in the SQL LIKE. Null and empty both
        /// mean no preset, and the radio and type-box handlers set it to empty to list every ID.
        /// </summary>
        private string ClientID;
        /// <summary>
        /// Counts queries that ran with a preset ID. The radio handlers only test whether it is
        /// above zero.
        /// </summary>
        private int rdRemoteCount = 0;
        /// <summary>
        /// Set to true once a query has run with a preset ID, and never set back to false in this
        /// class. It gates the clearing of the preset in rdRemoteClientList_CheckedChanged.
        /// </summary>
        private bool isItFirstTimeCheked = false;
        /// <summary>
        /// Backing field for PropExchange. PopulateClientList compares it with "BSE" and "NSE", and
        /// any other value, including the empty default, takes the branch that accepts either cash
        /// segment.
        /// </summary>
        private string Exchange = string.Empty;
        /// <summary>
        /// Assigned only by the constructor that takes a clsSocketLayer, so it stays null when the
        /// parameterless constructor is used.
        /// </summary>
        private clsSocketLayer mobjMatrixSock = null;
        #endregion Variable Declaration

        #region Construction
        /// <summary>
        /// Adjusts the native window's creation parameters. They are read when the window handle is
        /// created, so the added style applies for the whole life of the window.
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                (new System.Security.Permissions.SecurityPermission(System.Security.Permissions.SecurityPermissionFlag.UnmanagedCode)).Demand();
                // The base parameters already carry the form's own styles. The bitwise OR below
                // adds one extended-style bit and keeps every other flag.
                CreateParams cp = base.CreateParams;
                // WS_EX_COMPOSITED makes the window paint all its child controls in one buffered
                // pass. This reduces flicker when the grid is rebound on every keystroke.
                cp.ExStyle = cp.ExStyle | 0x02000000; // Turn on WS_EX_COMPOSITED
                return cp;
            }
        }

        #region Properties
        /// <summary>
        /// PopulateClientList reads this at query time, so it must be set before the form loads for
        /// the first query to use the right segment test.
        /// </summary>
        public string PropExchange
        {
            get { return Exchange; }
            set { Exchange = value; }
        }
       
        /// <summary>
        /// Setting this before the form is shown preloads both the SQL prefix filter and the search
        /// box text in frmClientListMF_Load.
        /// </summary>
        public string PropClientID
        {
            get { return ClientID; }
            set { ClientID = value; }
        }

        /// <summary>
        /// Must be assigned by the opener before OK is used, because btnOk_Click routes the ID only
        /// through this value.
        /// </summary>
        public int PropClientListLoadedFrom
        {
            get { return ClientListLoadedFrom; }
            set { ClientListLoadedFrom = value; }
        }
        #endregion Properties
        /// <summary>
        /// Used by the designer and by callers with no socket. mobjMatrixSock stays null.
        /// </summary>
        public frmClientListMF()
        {
            InitializeComponent();
        }
        /// <summary>
        /// The socket is stored before the controls are built. Nothing in InitializeComponent
        /// depends on it.
        /// </summary>
        public frmClientListMF(clsSocketLayer socket)
        {
            mobjMatrixSock = socket;
            InitializeComponent();
        }
        #endregion Construction

        #region Event Handling Methods
        #region Form Event Methods
        /// <summary>
        /// Runs once when the form is first shown. The step order sets the type boxes first, then
        /// the local radio, whose handler runs the first query. It then sets the ID radio, which
        /// sorts and clears the box, and finally the preset text, which filters the loaded rows.
        /// </summary>
        private void frmClientListMF_Load(object sender, EventArgs e)
        {

            // Entries are keyed by the form Name, so a second load under the same Name neither
            // adds the form again nor pushes it again.
            if (!clsVariables.dictMFForms.ContainsKey(this.Name))
            {
               // The same instance goes into the shared dictionary under its Name and onto the
               // shared MF form stack.
               clsVariables.dictMFForms.Add(this.Name, this);
                 clsVariables.mfFormStack.Push(this);
               
            }

            Form thisForm = this;
            // GetFormSettings takes its Form by ref, and 'this' cannot be passed by ref inside a
            // class, so a local copy of the reference is passed instead.
            clsUICommon.GetFormSettings(ref thisForm, clsConstantsEnums.EnumFormWindowType.MF);
            // Places the window at the left position defined by SettingsManager, after the saved
            // form settings are applied.
            SettingsManager.SetFormPosition(this, clsConstantsEnums.EnumFormPosition.Left);
            // When an ID is passed in, CC and FC are also checked so the search covers every
            // enabled type. The boxes are set before any radio is checked, so their handlers only
            // clear text and neither query nor clear PropClientID.
            if (PropClientID != string.Empty && PropClientID != null)
            {
                // At this point neither list radio is checked yet, so the type-box handler clears
                // the search box but runs no query.
                chkCC.Checked = true;                
                chkInternet.Checked = true;
                chkFC.Checked = true;
                chkNormal.Checked = true;
                chkNR.Checked = true;
            }
            else
            {
                chkInternet.Checked = true;
                chkNormal.Checked = true;
                chkNR.Checked = true;
            }
            // FI is disabled after the other boxes are set, so the user cannot tick it. The
            // designer leaves it unchecked, so 'FI' stays out of the IN list unless code checks
            // it.
            chkFI.Enabled = false;
            // Checking this radio fires rdLocalClientList_CheckedChanged, which runs the first
            // query. rdRemoteCount is still 0 at that point, so the preset ID is kept as the
            // filter.
            rdLocalClientList.Checked = true;
            // rdID_CheckedChanged also sorts the grid, which the previous step has just bound,
            // ascending on the ID column.
            rdID.Checked = true;

            // Repeats the 30-character limit that rdID_CheckedChanged has already applied.
            // MaxLength limits only typed input, not text assigned from code.
            txtClientName.MaxLength = 30;

            // This has to come after rdID is checked, because rdID_CheckedChanged clears the text
            // box. Setting the text then fires TextChanged, which filters the ID column.
            if (PropClientID != string.Empty && PropClientID != null)
            {
                txtClientName.Text = PropClientID;
            }
            // Single-row selection keeps ActiveRowIndex equal to the one row that btnOk_Click
            // reads.
            fpSprClientListSheet.OperationMode = FarPoint.Win.Spread.OperationMode.ExtendedSelect;
            // Row headers are already hidden by the designer (zero header columns), and this also
            // stops their resizing.
            fpSprClientListSheet.RowHeader.Columns.Default.Resizable = false;
            fpSprClientListSheet.SelectionPolicy = FarPoint.Win.Spread.Model.SelectionPolicy.Single;
            fpSprClientListSheet.SelectionUnit = FarPoint.Win.Spread.Model.SelectionUnit.Row;
            // Called last so the captions and widths are in place even when the first query bound
            // no rows.
            InitializeSpread();
        }
        #endregion Form Event Methods

        #region Control Event Methods
        /// <summary>
        /// To populate the relevant client list in the client list form from either the database or from back-end
        /// </summary>
        /// <param name="tableName">Name of the client list</param>
        public void PopulateClientList(string tableName)
        {
            // All three start empty. clientName is never set to anything else, so the cm_name
            // condition always uses an empty prefix.
            string clientType = string.Empty;
            string clientName = string.Empty;
            string querySQL = string.Empty;
            try
            {
                // Reads the check boxes of the instance registered on the MDI parent, so the type
                // list follows that form's boxes.
                clientType = GetClientTypeFromBoxClick();
                // The name filter is always empty here, so the cm_name condition only drops rows
                // whose name is NULL. Name search is done on the loaded rows in
                // txtClientName_TextChanged.
                clientName = "";

                if (clientType != string.Empty)
                {
                    // Trim removes only surrounding spaces. The quoted codes themselves contain
                    // none.
                    clientType = clientType.Trim();
                    // Every type code is added with a leading comma, so the first character is
                    // dropped to make a valid IN list. For example, Normal and Internet give
                    // ",'NC','IC'", which becomes "'NC','IC'". The removal only runs on a
                    // non-empty string, because Remove(0, 1) on an empty string throws.
                    clientType = clientType.Remove(0, 1);
                }
                // Single quotes are doubled so an ID containing an apostrophe stays inside the SQL
                // string literal. A null ID is treated as empty, and the LIKE then matches every
                // ID.
                string clientIdFilter = (PropClientID ?? string.Empty).Replace("'", "''");
                // The enum value is used as a 1-based character position in EM_INSTRUMENT, and 'Y'
                // at that position marks the client as enabled for that segment. Any exchange
                // other than BSE or NSE accepts clients enabled for either cash segment.
                if (PropExchange == "BSE")
                {
                    // Example: with preset "AB", exchange "BSE" and only Normal checked, the WHERE
                    // keeps IDs starting with AB and type 'NC' whose BSECASH position in
                    // EM_INSTRUMENT is 'Y', and orders them by name. The ID "Dealer" is excluded
                    // in every branch.
                    querySQL = "Select CM_ENTITY_ID ,CM_NAME ,CM_CLIENT_TYPE ,EM_RLTN_MNGR  from " + tableName + " WHERE cm_entity_id like '" + clientIdFilter + "%'and " +
                                   " cm_name like '" + clientName + "%' and cm_entity_id <> 'Dealer' and CM_CLIENT_TYPE in (" + clientType + ") and " +
                                   "substr(EM_INSTRUMENT," + (int)clsConstantsEnums.EnumExchangeSegment.BSECASH + ",1)='Y' order by cm_name";
                }
                else if (PropExchange == "NSE")
                {
                    // Same query as the BSE branch, except that the NSECASH position of
                    // EM_INSTRUMENT is tested.
                    querySQL = "Select CM_ENTITY_ID ,CM_NAME ,CM_CLIENT_TYPE ,EM_RLTN_MNGR  from " + tableName + " WHERE cm_entity_id like '" + clientIdFilter + "%'and " +
                                   " cm_name like '" + clientName + "%' and cm_entity_id <> 'Dealer' and CM_CLIENT_TYPE in (" + clientType + ") and " +
                                  "substr(EM_INSTRUMENT," + (int)clsConstantsEnums.EnumExchangeSegment.NSECASH + ",1)='Y' order by cm_name";
                }
                else
                {
                    // The two segment tests are joined with OR inside parentheses, so the
                    // surrounding AND conditions apply to the pair as a whole and a client enabled
                    // for either cash segment qualifies.
                    querySQL = "Select CM_ENTITY_ID ,CM_NAME ,CM_CLIENT_TYPE ,EM_RLTN_MNGR  from " + tableName + " WHERE cm_entity_id like '" + clientIdFilter + "%'and " +
                                  " cm_name like '" + clientName + "%' and cm_entity_id <> 'Dealer' and CM_CLIENT_TYPE in (" + clientType + ") and " +
                                  "(substr(EM_INSTRUMENT," + (int)clsConstantsEnums.EnumExchangeSegment.BSECASH + ",1)='Y' or " +
                                  "substr(EM_INSTRUMENT," + (int)clsConstantsEnums.EnumExchangeSegment.NSECASH + ",1)='Y') order by cm_name";
                }
                // The result is kept in the shared tblClientList. The text filter always starts
                // again from this full set, not from what is currently shown.
                clsVariables.tblClientList = clsBALCommon.gobjclsFunction.ExecuteReader(querySQL);
                // These calls act on the instance registered on the MDI parent, not on this. They
                // rely on that instance being the form that is open.
                clsMain.gobjFrmMdi.gobjfrmClientListMF.fpSprClientListSheet.Rows.Clear();
                // The grid is unbound first, so after an empty result it holds no data from the
                // previous query.
                clsMain.gobjFrmMdi.gobjfrmClientListMF.fpSprClientList.DataSource = null;
                if (clsVariables.tblClientList != null && clsVariables.tblClientList.Rows.Count > 0)
                {
                    // ColumnCount is taken from the result before binding, which gives four
                    // columns for this SELECT.
                    clsMain.gobjFrmMdi.gobjfrmClientListMF.fpSprClientListSheet.ColumnCount = clsVariables.tblClientList.Columns.Count;
                    clsMain.gobjFrmMdi.gobjfrmClientListMF.fpSprClientList.DataSource = clsVariables.tblClientList;
                   
                }
                else if (PropClientID != string.Empty && clsVariables.tblClientList.Rows.Count == 0)
                {
                    // Checking the remote radio raises rdRemoteClientList_CheckedChanged at once.
                    // That handler reruns this method on REMOTE_CLIENT_MASTER with the preset ID
                    // still set, and it finishes before this call moves on.
                    rdRemoteClientList.Checked = true;
                }

                // This marks that the preset ID has been used for a search. Once rdRemoteCount is
                // above zero, later radio switches clear PropClientID so the full list is shown.
                // On the automatic switch above, the nested call runs first and the counter ends
                // at 2.
                if (PropClientID != string.Empty)
                {
                    isItFirstTimeCheked = true;
                    rdRemoteCount++;
                }
                // Five blank rows are added below the data, matching the five rows the sheet
                // starts with. btnOk_Click uses IsRowBlank so that picking one of these rows is
                // refused.
                clsMain.gobjFrmMdi.gobjfrmClientListMF.fpSprClientListSheet.RowCount = clsMain.gobjFrmMdi.gobjfrmClientListMF.fpSprClientListSheet.RowCount + 5;
                // This runs after every rebind so the captions and widths apply to the columns
                // brought by the new data source.
                this.InitializeSpread();
            }
            catch (Exception ex)
            {
                // A failure anywhere in building, running or binding the query is logged at L2
                // with the method name and then swallowed. The grid keeps whatever state it had
                // reached.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.UI, "frmClientListMF", "PopulateClientList", ex, string.Empty, clsConstantsEnums.EnumCriticality.L2, clsConstantsEnums.EnumRespOutputColor.Red, string.Empty, clsConstantsEnums.EnumRequestType.UI_Action);
            }
        }
        /// <summary>
        /// By checking and unchecking the checkbox, the client list which needs to be displayed will be formed as a string
        /// </summary>
        /// <returns>returns the string which contains the filter for forming the new query</returns>
        private string GetClientTypeFromBoxClick()
        {
            // This returns each checked type as ",'XX'", in the fixed order NC, IC, CC, FC, FI,
            // NR. It returns an empty string when no box is checked.
            string newQryForClientType = string.Empty;
            try
            {
                // Example: with Normal, Internet and NR checked, the result is ",'NC','IC','NR'",
                // and PopulateClientList strips its leading comma.
                if (clsMain.gobjFrmMdi.gobjfrmClientListMF.chkNormal.Checked)
                {
                    newQryForClientType = newQryForClientType + ",'NC'";
                }
                if (clsMain.gobjFrmMdi.gobjfrmClientListMF.chkInternet.Checked)
                {
                    newQryForClientType = newQryForClientType + ",'IC'";
                }
                
                if (clsMain.gobjFrmMdi.gobjfrmClientListMF.chkCC.Checked)
                {
                    newQryForClientType = newQryForClientType + ",'CC'";
                }
                if (clsMain.gobjFrmMdi.gobjfrmClientListMF.chkFC.Checked)
                {
                    newQryForClientType = newQryForClientType + ",'FC'";
                }
                // chkFI is disabled on load and has no CheckedChanged handler, so ticking it never
                // triggers a requery.
                if (clsMain.gobjFrmMdi.gobjfrmClientListMF.chkFI.Checked)
                {
                    newQryForClientType = newQryForClientType + ",'FI'";
                }
                if (clsMain.gobjFrmMdi.gobjfrmClientListMF.chkNR.Checked)
                {
                    newQryForClientType = newQryForClientType + ",'NR'";
                }
            }
            catch (Exception ex)
            {
                // On an exception the codes gathered so far are still returned.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.UI, "frmClientListMF", "GetClientTypeFromBoxClick", ex, string.Empty, clsConstantsEnums.EnumCriticality.L2, clsConstantsEnums.EnumRespOutputColor.Red, string.Empty, clsConstantsEnums.EnumRequestType.UI_Action);
            }
            return newQryForClientType;
        }

        /// <summary>
        /// CheckedChanged fires both when the radio gains its check and when it loses it. Only the
        /// gaining side acts, so one switch between lists runs one query.
        /// </summary>
        private void rdLocalClientList_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (rdLocalClientList.Checked)
                {

                    // A positive count means the preset ID was already searched once. Clearing it
                    // here lists every client of the checked types.
                    if (rdRemoteCount > 0)
                    {                        
                        PropClientID = string.Empty;
                    }
                    // The error text is cleared so a message from an earlier OK attempt does not
                    // stay with the new list.
                    lblError.Text = "";
                    // If the box holds text, clearing it raises TextChanged, which filters the old
                    // table before the new query replaces it.
                    txtClientName.Clear();
                    PopulateClientList("CLIENT_MASTER");
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.UI, "frmClientListMF", "rdLocalClientList_CheckedChanged", ex, string.Empty, clsConstantsEnums.EnumCriticality.L2, clsConstantsEnums.EnumRespOutputColor.Red, string.Empty, clsConstantsEnums.EnumRequestType.UI_Action);
            }
        }

        /// <summary>
        /// Like the local handler, this acts only when its radio becomes checked, and it queries
        /// REMOTE_CLIENT_MASTER.
        /// </summary>
        private void rdRemoteClientList_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (rdRemoteClientList.Checked)
                {
                    // The flag is still false during the automatic switch made by
                    // PopulateClientList. This keeps the preset ID for the remote lookup, and only
                    // later manual switches clear it.
                    if (isItFirstTimeCheked)
                    {
                        // Trace: on the first load with preset X and no local match, the flag is
                        // false, so X is kept for the remote query. Afterwards the flag is true
                        // and the count is 2, so a later manual switch clears X.
                        if (rdRemoteCount > 0)
                        {
                            PropClientID = string.Empty;
                        }
                    }
                    lblError.Text = "";
                    txtClientName.Clear();
                    PopulateClientList("REMOTE_CLIENT_MASTER");
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.UI, "frmClientListMF", "rdRemoteClientList_CheckedChanged", ex, string.Empty, clsConstantsEnums.EnumCriticality.L2, clsConstantsEnums.EnumRespOutputColor.Red, string.Empty, clsConstantsEnums.EnumRequestType.UI_Action);
            }
        }

        /// <summary>
        /// Changing a type box drops the preset ID and reloads whichever list is selected. The two
        /// radios are exclusive, so only one branch runs.
        /// </summary>
        private void chkNormal_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                lblError.Text = "";
                txtClientName.Clear();
                if (rdLocalClientList.Checked)
                {
                    // The preset is dropped before querying, so after any type change the SQL uses
                    // an empty ID prefix and lists every ID of the checked types.
                    PropClientID = string.Empty;
                    PopulateClientList("CLIENT_MASTER");
                    
                }
                if (rdRemoteClientList.Checked)
                {
                    PropClientID = string.Empty;
                    PopulateClientList("REMOTE_CLIENT_MASTER");
                   
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.UI, "frmClientListMF", "chkNormal_CheckedChanged", ex, string.Empty, clsConstantsEnums.EnumCriticality.L2, clsConstantsEnums.EnumRespOutputColor.Red, string.Empty, clsConstantsEnums.EnumRequestType.UI_Action);
            }
        }

        /// <summary>
        /// Same flow as chkNormal_CheckedChanged, for the Internet box ('IC').
        /// </summary>
        private void chkInternet_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                lblError.Text = "";
                txtClientName.Clear();
                if (rdLocalClientList.Checked)
                {

                    PropClientID = string.Empty;
                    PopulateClientList("CLIENT_MASTER");
                }
                if (rdRemoteClientList.Checked)
                {

                    PropClientID = string.Empty;
                    PopulateClientList("REMOTE_CLIENT_MASTER");
                }
                
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.UI, "frmClientListMF", "chkInternet_CheckedChanged", ex, string.Empty, clsConstantsEnums.EnumCriticality.L2, clsConstantsEnums.EnumRespOutputColor.Red, string.Empty, clsConstantsEnums.EnumRequestType.UI_Action);
            }
        }

        /// <summary>
        /// Same flow as chkNormal_CheckedChanged, for the CC box.
        /// </summary>
        private void chkCC_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                lblError.Text = "";
                txtClientName.Clear();
                if (rdLocalClientList.Checked)
                {

                    PropClientID = string.Empty;
                    PopulateClientList("CLIENT_MASTER");
                }
                if (rdRemoteClientList.Checked)
                {

                    PropClientID = string.Empty;
                    PopulateClientList("REMOTE_CLIENT_MASTER");
                }
                
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.UI, "frmClientListMF", "chkCC_CheckedChanged", ex, string.Empty, clsConstantsEnums.EnumCriticality.L2, clsConstantsEnums.EnumRespOutputColor.Red, string.Empty, clsConstantsEnums.EnumRequestType.UI_Action);
            }
        }

        /// <summary>
        /// Same flow as chkNormal_CheckedChanged, for the NR box.
        /// </summary>
        private void chkNR_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                lblError.Text = "";
                txtClientName.Clear();
                if (rdLocalClientList.Checked)
                {

                    PropClientID = string.Empty;
                    PopulateClientList("CLIENT_MASTER");
                }
                if (rdRemoteClientList.Checked)
                {

                    PropClientID = string.Empty;
                    PopulateClientList("REMOTE_CLIENT_MASTER");
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.UI, "frmClientListMF", "chkNR_CheckedChanged", ex, string.Empty, clsConstantsEnums.EnumCriticality.L2, clsConstantsEnums.EnumRespOutputColor.Red, string.Empty, clsConstantsEnums.EnumRequestType.UI_Action);
            }
        }

        /// <summary>
        /// Same flow as chkNormal_CheckedChanged, for the FC box.
        /// </summary>
        private void chkFC_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                lblError.Text = "";
                txtClientName.Clear();
                if (rdLocalClientList.Checked)
                {

                    PropClientID = string.Empty;
                    PopulateClientList("CLIENT_MASTER");
                }
                if (rdRemoteClientList.Checked)
                {

                    PropClientID = string.Empty;
                    PopulateClientList("REMOTE_CLIENT_MASTER");
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.UI, "frmClientListMF", "chkFC_CheckedChanged", ex, string.Empty, clsConstantsEnums.EnumCriticality.L2, clsConstantsEnums.EnumRespOutputColor.Red, string.Empty, clsConstantsEnums.EnumRequestType.UI_Action);
            }
        }
        /// <summary>
        /// Close raises FormClosed, which clears the same MDI reference and restores focus to
        /// another MF form.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Also reached with the Escape key, because the designer makes this button the form's
            // CancelButton.
            clsMain.gobjFrmMdi.gobjfrmClientListMF.Close();
            // Once this is null, every member that goes through gobjfrmClientListMF can no longer
            // reach this form.
            clsMain.gobjFrmMdi.gobjfrmClientListMF = null;
            clsVariables.isClientListLoaded = false;
            Form mffrm = null;
            // The closing form is passed in, and the returned form gets focus. A null result skips
            // the Focus call.
            mffrm = clsBALCommon.gobjclsFunction.SetFocusInMFForms(this);
            if (mffrm != null)
            {
                mffrm.Focus();
            }
        }
        /// <summary>
        /// In ID mode up to 30 characters are accepted and the grid is sorted ascending on column
        /// 0. Switching modes clears the search text, which refilters the grid.
        /// </summary>
        private void rdID_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // This handler does not test rdID.Checked, so it also runs when Name is picked and
                // rdID loses its check.
                txtClientName.MaxLength = 30;
                lblError.Text = "";
                txtClientName.Clear();
                lblClientNameID.Text = "Client ID";
                fpSprClientListSheet.SortRows(0, true, false);
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.UI, "frmClientListMF", "rdID_CheckedChanged", ex, string.Empty, clsConstantsEnums.EnumCriticality.L2, clsConstantsEnums.EnumRespOutputColor.Red, string.Empty, clsConstantsEnums.EnumRequestType.UI_Action);
            }
        }

        /// <summary>
        /// In name mode up to 60 characters are accepted and the grid is sorted ascending on column
        /// 1.
        /// </summary>
        private void rdName_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // Like the ID handler, this runs whether rdName is being checked or unchecked.
                txtClientName.MaxLength = 60;
                lblError.Text = "";
                txtClientName.Clear();
                lblClientNameID.Text = "Client Name";
                fpSprClientListSheet.SortRows(1, true, false);
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.UI, "frmClientListMF", "rdName_CheckedChanged", ex, string.Empty, clsConstantsEnums.EnumCriticality.L2, clsConstantsEnums.EnumRespOutputColor.Red, string.Empty, clsConstantsEnums.EnumRequestType.UI_Action);
            }
        }

        /// <summary>
        /// Fires on every accepted keystroke, and also on Clear or Text assignments from code, such
        /// as the preset ID set in Load and the clears in the radio and type-box handlers.
        /// </summary>
        private void txtClientName_TextChanged(object sender, EventArgs e)
        {
            lblError.Text = "";
            try
            {
                // When the base list is empty the grid is left as it is, and only the captions are
                // reapplied.
                if (clsVariables.tblClientList != null && clsVariables.tblClientList.Rows.Count > 0)
                {
                    // The copy is filtered so the RowFilter never touches the shared
                    // tblClientList. Each keystroke filters from the full loaded set, so deleting
                    // characters widens the result again.
                    DataTable tbltemp = clsVariables.tblClientList.Copy();
                    // If neither mode radio is checked, as happens during Load before rdID is set,
                    // no RowFilter is applied and the copy keeps every row.
                    if (rdID.Checked)
                    {
                        // This is a prefix match. For example, "AB" keeps IDs such as "AB12" and
                        // "ABX" but not "XAB".
                        tbltemp.DefaultView.RowFilter = string.Format("CM_ENTITY_ID LIKE '{0}%'", txtClientName.Text.Trim());
                    }
                    if (rdName.Checked)
                    {
                        // Example: "SH" in name mode keeps "SHAH" but not "ASHA". Whether case
                        // matters follows the copied table's CaseSensitive setting.
                        tbltemp.DefaultView.RowFilter = string.Format("CM_NAME LIKE '{0}%'", txtClientName.Text.Trim());
                    }
                    // ToTable builds a new table holding only the rows that pass the filter, and
                    // that table is what gets bound.
                    tbltemp = tbltemp.DefaultView.ToTable();
                    clsMain.gobjFrmMdi.gobjfrmClientListMF.fpSprClientListSheet.Rows.Clear();
                    clsMain.gobjFrmMdi.gobjfrmClientListMF.fpSprClientList.DataSource = null;
                    // When nothing matches, the grid stays unbound and shows only the five blank
                    // rows.
                    if (tbltemp != null && tbltemp.Rows.Count > 0)
                    {
                        clsMain.gobjFrmMdi.gobjfrmClientListMF.fpSprClientListSheet.ColumnCount = tbltemp.Columns.Count;
                        clsMain.gobjFrmMdi.gobjfrmClientListMF.fpSprClientList.DataSource = tbltemp;
                    }
                    // The five extra rows are added after each refilter, just as after each query.
                    clsMain.gobjFrmMdi.gobjfrmClientListMF.fpSprClientListSheet.RowCount = clsMain.gobjFrmMdi.gobjfrmClientListMF.fpSprClientListSheet.RowCount + 5;
                }
               
                // Runs even when no list is loaded, so the empty sheet still shows its captions
                // and widths.
                this.InitializeSpread();
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.UI, "frmClientListMF", "txtClientName_TextChanged", ex, string.Empty, clsConstantsEnums.EnumCriticality.L2, clsConstantsEnums.EnumRespOutputColor.Red, string.Empty, clsConstantsEnums.EnumRequestType.UI_Action);
            }
        }
        /// <summary>
        /// Reached from the OK button, from Enter (the designer makes this the AcceptButton) and
        /// from a grid double click.
        /// </summary>
        private void btnOk_Click(object sender, EventArgs e)
        {
            try
            {
                // Blank padding rows and empty grids are rejected here with a message, and nothing
                // is written back.
                if (clsBALCommon.gobjclsFunction.IsRowBlank(fpSprClientList, fpSprClientListSheet.ActiveRowIndex) == false)
                {
                    lblError.Text = "";
                    // PropClientListLoadedFrom defaults to 0, and the caller must set it before OK
                    // is used. A value with no case writes nothing, but the window still closes
                    // when the row holds an ID.
                    switch (PropClientListLoadedFrom)
                    {
                        //Order Entry
                        case (int)clsConstantsEnums.EnumClientListLoadedFrom.FromMFOrderEntry:
                            // Column 0 holds CM_ENTITY_ID, because the query selects it first and
                            // columns cannot be moved.
                            clsMain.gobjFrmMdi.gobjfrmOrderEntryMF.txtClientId.Text = fpSprClientListSheet.Cells[fpSprClientListSheet.ActiveRowIndex, 0].Text.Trim();
                            break;

                        //DP Order Entry
                        case (int)clsConstantsEnums.EnumClientListLoadedFrom.FromDPOrderEntry:
                            clsMain.gobjFrmMdi.gobjfrmMFDOrderEntryMF.txtClientId.Text = fpSprClientListSheet.Cells[fpSprClientListSheet.ActiveRowIndex, 0].Text.Trim();
                            break;
                        //SIPSWP DP Order Entry
                        case (int)clsConstantsEnums.EnumClientListLoadedFrom.FromSIPSWPDPOrderEntry:
                            clsMain.gobjFrmMdi.gobjfrmSIPSWPOrderEntryMF.txtClientId.Text = fpSprClientListSheet.Cells[fpSprClientListSheet.ActiveRowIndex, 0].Text.Trim();
                            break;

                        //Adhoc Hold Release
                        case (int)clsConstantsEnums.EnumClientListLoadedFrom.FromAdhocHoldRelease:
                            // Besides filling the caller's field, this stores the ID in
                            // clsVariables.gstrClientId.
                            clsVariables.gstrClientId = fpSprClientListSheet.Cells[fpSprClientListSheet.ActiveRowIndex, 0].Text.Trim();
                            // The ID is written to the global first, and then the text box is
                            // filled from it.
                            clsMain.gobjFrmMdi.gobjfrmAdhocHoldRelease.txtClientIDBank.Text = clsVariables.gstrClientId;
                            break;

                        //Dematerialised Balance Update
                        case (int)clsConstantsEnums.EnumClientListLoadedFrom.FromDemateBalance:
                            clsVariables.gstrClientId = fpSprClientListSheet.Cells[fpSprClientListSheet.ActiveRowIndex, 0].Text.Trim();
                            // Same pattern as hold release: the global is set first, then the
                            // screen's text box.
                            clsMain.gobjFrmMdi.gobjfrmDematBalance.txtClientId.Text = clsVariables.gstrClientId;
                            break;

                        //MF Unit Holding Query
                        case (int)clsConstantsEnums.EnumClientListLoadedFrom.FromUnitHolidngQuery:
                            // For the unit holding query, the ID goes to the text box and to both
                            // gstrClientId and gsMFDClientId.
                            clsMain.gobjFrmMdi.gobjfrmQueryUnitHoldingMF.txtClientId.Text = fpSprClientListSheet.Cells[fpSprClientListSheet.ActiveRowIndex, 0].Text.Trim();
                            clsVariables.gstrClientId = fpSprClientListSheet.Cells[fpSprClientListSheet.ActiveRowIndex, 0].Text.Trim();
                            // Copied from the text box that was just written, so it holds the same
                            // trimmed ID as gstrClientId.
                            clsVariables.gsMFDClientId = clsMain.gobjFrmMdi.gobjfrmQueryUnitHoldingMF.txtClientId.Text;
                            break;

                        //Order Query
                        case (int)clsConstantsEnums.EnumClientListLoadedFrom.FromOrderQuery:
                            // The order query screen receives the ID in its txtClient box.
                            clsMain.gobjFrmMdi.gobjfrmQueryMF.txtClient.Text = fpSprClientListSheet.Cells[fpSprClientListSheet.ActiveRowIndex, 0].Text.Trim();
                            break;

                        //SIP SWP Order Query
                        case (int)clsConstantsEnums.EnumClientListLoadedFrom.FromSIPSWPOrderQuery:
                            // The SIP/SWP query screen receives the ID in its txtClientID box.
                            clsMain.gobjFrmMdi.gobjfrmSIPSWPQueryMF.txtClientID.Text = fpSprClientListSheet.Cells[fpSprClientListSheet.ActiveRowIndex, 0].Text.Trim();
                            break;

                        //Dividend Book Query
                        case (int)clsConstantsEnums.EnumClientListLoadedFrom.FromDividendBookQuery:
                            // Writes to the dividend book query screen's client box.
                            clsMain.gobjFrmMdi.gobjfrmDividendBookQuery.txtClientID.Text = fpSprClientListSheet.Cells[fpSprClientListSheet.ActiveRowIndex, 0].Text.Trim();
                            break;

                        //Cash Flow
                        case (int)clsConstantsEnums.EnumClientListLoadedFrom.FromCashFlow:
                            // Writes to the cash flow screen's client box.
                            clsMain.gobjFrmMdi.gobjfrmCashFlow.txtClientID.Text = fpSprClientListSheet.Cells[fpSprClientListSheet.ActiveRowIndex, 0].Text.Trim();
                            break;
                        // Writes to the MFE SIP/SWP order entry screen, which is held in
                        // gobfrmMFESIPSWPOrderEntry.
                        case (int)clsConstantsEnums.EnumClientListLoadedFrom.FromMFESIPSWPOrderEntry:
                            clsMain.gobjFrmMdi.gobfrmMFESIPSWPOrderEntry.txtClientId.Text = fpSprClientListSheet.Cells[fpSprClientListSheet.ActiveRowIndex, 0].Text.Trim();
                            break;
                        //FATCA
                        case (int)clsConstantsEnums.EnumClientListLoadedFrom.FromFATCA:
                            // Writes to the FATCA screen's client box.
                            clsMain.gobjFrmMdi.gobjfrmFATCA.txtClientId.Text = fpSprClientListSheet.Cells[fpSprClientListSheet.ActiveRowIndex, 0].Text.Trim();
                            break;
                        //Switch Order Query
                        case (int)clsConstantsEnums.EnumClientListLoadedFrom.FromSwitchOrderQuery:
                            // Writes to the switch order query screen's txtClient box.
                            clsMain.gobjFrmMdi.gobjfrmSwitchOrderQueryMF.txtClient.Text = fpSprClientListSheet.Cells[fpSprClientListSheet.ActiveRowIndex, 0].Text.Trim();
                            break;
                        //STP Order Query
                        case (int)clsConstantsEnums.EnumClientListLoadedFrom.FromSTPOrderQuery:
                            // Writes to the STP order query screen's txtClient box.
                            clsMain.gobjFrmMdi.gobjfrmSTPOrderQueryMF.txtClient.Text = fpSprClientListSheet.Cells[fpSprClientListSheet.ActiveRowIndex, 0].Text.Trim();
                            break;
                    }

                    // The window closes only when the active row has a non-empty ID in column 0.
                    // Otherwise it stays open without a message.
                    if (fpSprClientListSheet.Cells[fpSprClientListSheet.ActiveRowIndex, 0].Text.Trim() != string.Empty)
                    {
                        // Close raises FormClosed synchronously, which clears the MDI reference
                        // and moves focus before the next step runs.
                        clsMain.gobjFrmMdi.gobjfrmClientListMF.Close();

                        // FormClosed has already set this flag during Close, so it stays false.
                        clsVariables.isClientListLoaded = false;

                    }
                }
                else
                {
                    // Shown in red by lblError. The form stays open so another row can be picked.
                    lblError.Text = "No Record selected";
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.UI, "frmClientListMF", "btnOk_Click", ex, string.Empty, clsConstantsEnums.EnumCriticality.L2, clsConstantsEnums.EnumRespOutputColor.Red, string.Empty, clsConstantsEnums.EnumRequestType.UI_Action);
            }

        }
        #endregion Control Event Methods

        #region User Defined methods
        /// <summary>
        /// Client list spread initialization
        /// </summary>
        private void InitializeSpread()
        {
            try
            {

                // These indices assume the query's column order: ID, name, type, relationship
                // manager.
                this.fpSprClientListSheet.SetColumnLabel(0, 0, "Client ID");
                // Captions are set by position, so if the query's column order changes, the
                // captions no longer match the data.
                this.fpSprClientListSheet.SetColumnLabel(0, 1, "Client Name");
                this.fpSprClientListSheet.SetColumnLabel(0, 2, "Client Type");
                this.fpSprClientListSheet.SetColumnLabel(0, 3, "Relationship Manager");

                // The widths total 70 + 120 + 80 + 180 = 450 pixels, which is wider than the
                // 396-pixel grid, so the sheet scrolls horizontally.
                this.fpSprClientListSheet.Columns[0].Width = 70;
                this.fpSprClientListSheet.Columns[1].Width = 120;
                this.fpSprClientListSheet.Columns[2].Width = 80;
                this.fpSprClientListSheet.Columns[3].Width = 180;

                // Column moves are blocked, so column 0 stays the ID column that btnOk_Click
                // reads.
                this.fpSprClientList.AllowColumnMove = false;
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.UI, "frmClientListMF", "InitializeSpread", ex, string.Empty, clsConstantsEnums.EnumCriticality.L2, clsConstantsEnums.EnumRespOutputColor.Red, string.Empty, clsConstantsEnums.EnumRequestType.UI_Action);
            }
        }

        /// <summary>
        /// Runs before a character reaches the box. Setting Handled to true drops the character, so
        /// TextChanged does not fire for it.
        /// </summary>
        private void txtClientName_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                if (rdID.Checked)
                {
                    // In ID mode this allows letters, digits, '&' and backspace (char 8). Any
                    // other key, including other control characters, is swallowed.
                    if (Regex.IsMatch(e.KeyChar.ToString(), "[A-Za-z0-9&" + ((char)8) + "]"))
                    {
                        e.Handled = false;
                    }
                    else
                    {
                        e.Handled = true;
                    }
                }
                else
                {
                    // The spaces inside the class are literal, so name mode additionally allows
                    // the space character.
                    if (Regex.IsMatch(e.KeyChar.ToString(), "[A-Z a-z 0-9 & " + ((char)8) + "]"))
                    {
                        e.Handled = false;
                    }
                    else
                    {
                        e.Handled = true;
                    }
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.UI, "frmClientListMF", "txtClientName_KeyPress", ex, string.Empty, clsConstantsEnums.EnumCriticality.L2, clsConstantsEnums.EnumRespOutputColor.Red, string.Empty, clsConstantsEnums.EnumRequestType.UI_Action);
            }
        }
        
        private void frmClientListMF_FormClosed(object sender, FormClosedEventArgs e)
        {
            try
            {
                // This runs on every close path, including the Close in btnOk_Click. It clears the
                // MDI reference and the loaded flag, then hands focus to another MF form.
                clsMain.gobjFrmMdi.gobjfrmClientListMF = null;

                clsVariables.isClientListLoaded = false;
                Form mffrm = null;
                // Same focus hand-off as in btnCancel_Click, so closing through OK or through
                // Cancel leaves focus on the same kind of MF form.
                mffrm = clsBALCommon.gobjclsFunction.SetFocusInMFForms(this);
                if (mffrm != null)
                {
                    mffrm.Focus();
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.UI, "frmClientListMF", "frmClientListMF_FormClosed", ex, string.Empty, clsConstantsEnums.EnumCriticality.L2, clsConstantsEnums.EnumRespOutputColor.Red, string.Empty, clsConstantsEnums.EnumRequestType.UI_Action);
            }
        }

        /// <summary>
        /// btnOk_Click does not read e. It acts on the sheet's ActiveRowIndex, not on the clicked
        /// cell's coordinates.
        /// </summary>
        private void fpSprClientList_CellDoubleClick(object sender, FarPoint.Win.Spread.CellClickEventArgs e)
        {
            try
            {
                // A double click follows the same path as OK, with the same blank-row check and
                // the same write-back.
                btnOk_Click(sender, e);
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.UI, "frmClientListMF", "fpSprClientList_CellDoubleClick", ex, string.Empty, clsConstantsEnums.EnumCriticality.L2, clsConstantsEnums.EnumRespOutputColor.Red, string.Empty, clsConstantsEnums.EnumRequestType.UI_Action);
            }
        }
        #endregion User Defined methods
        #endregion Event Handling Methods

        #region Windows Form Designer generated code
        /// <summary>
        /// Holds designer components. InitializeComponent adds none, so it can stay null.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Disposes the components only when called from Dispose, not from a finalizer, and then
        /// disposes the base form.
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
        /// Builds three panels, the radios, check boxes, grid and buttons, and wires the handlers.
        /// chkFI is the only check box with no CheckedChanged handler. The sheet starts with 4
        /// columns and 5 rows, and the form has no control box.
        /// </summary>
        private void InitializeComponent()
        {
            this.panel1 = new System.Windows.Forms.Panel();
            this.rdRemoteClientList = new System.Windows.Forms.RadioButton();
            this.rdLocalClientList = new System.Windows.Forms.RadioButton();
            this.panel2 = new System.Windows.Forms.Panel();
            this.rdName = new System.Windows.Forms.RadioButton();
            this.rdID = new System.Windows.Forms.RadioButton();
            this.lblClientNameID = new System.Windows.Forms.Label();
            this.txtClientName = new System.Windows.Forms.TextBox();
            this.chkFC = new System.Windows.Forms.CheckBox();
            this.chkNR = new System.Windows.Forms.CheckBox();
            this.chkCC = new System.Windows.Forms.CheckBox();
            this.chkFI = new System.Windows.Forms.CheckBox();
            this.chkInternet = new System.Windows.Forms.CheckBox();
            this.chkNormal = new System.Windows.Forms.CheckBox();
            this.panel3 = new System.Windows.Forms.Panel();
            this.fpSprClientList = new FarPoint.Win.Spread.FpSpread();
            this.fpSprClientListSheet = new FarPoint.Win.Spread.SheetView();
            this.btnOk = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.lblError = new System.Windows.Forms.Label();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fpSprClientList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fpSprClientListSheet)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.rdRemoteClientList);
            this.panel1.Controls.Add(this.rdLocalClientList);
            this.panel1.Location = new System.Drawing.Point(1, 1);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(398, 23);
            this.panel1.TabIndex = 0;
            // 
            // rdRemoteClientList
            // 
            this.rdRemoteClientList.AutoSize = true;
            this.rdRemoteClientList.Location = new System.Drawing.Point(216, 3);
            this.rdRemoteClientList.Name = "rdRemoteClientList";
            this.rdRemoteClientList.Size = new System.Drawing.Size(138, 17);
            this.rdRemoteClientList.TabIndex = 1;
            this.rdRemoteClientList.TabStop = true;
            this.rdRemoteClientList.Text = "Remote - Client List";
            this.rdRemoteClientList.UseVisualStyleBackColor = true;
            this.rdRemoteClientList.CheckedChanged += new System.EventHandler(this.rdRemoteClientList_CheckedChanged);
            // 
            // rdLocalClientList
            // 
            this.rdLocalClientList.AutoSize = true;
            this.rdLocalClientList.Location = new System.Drawing.Point(34, 3);
            this.rdLocalClientList.Name = "rdLocalClientList";
            this.rdLocalClientList.Size = new System.Drawing.Size(123, 17);
            this.rdLocalClientList.TabIndex = 0;
            this.rdLocalClientList.TabStop = true;
            this.rdLocalClientList.Text = "Local - Client List";
            this.rdLocalClientList.UseVisualStyleBackColor = true;
            this.rdLocalClientList.CheckedChanged += new System.EventHandler(this.rdLocalClientList_CheckedChanged);
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.rdName);
            this.panel2.Controls.Add(this.rdID);
            this.panel2.Controls.Add(this.lblClientNameID);
            this.panel2.Controls.Add(this.txtClientName);
            this.panel2.Controls.Add(this.chkFC);
            this.panel2.Controls.Add(this.chkNR);
            this.panel2.Controls.Add(this.chkCC);
            this.panel2.Controls.Add(this.chkFI);
            this.panel2.Controls.Add(this.chkInternet);
            this.panel2.Controls.Add(this.chkNormal);
            this.panel2.Location = new System.Drawing.Point(1, 27);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(398, 47);
            this.panel2.TabIndex = 1;
            // 
            // rdName
            // 
            this.rdName.AutoSize = true;
            this.rdName.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rdName.Location = new System.Drawing.Point(324, 26);
            this.rdName.Name = "rdName";
            this.rdName.Size = new System.Drawing.Size(58, 17);
            this.rdName.TabIndex = 9;
            this.rdName.TabStop = true;
            this.rdName.Text = "Name";
            this.rdName.UseVisualStyleBackColor = true;
            this.rdName.CheckedChanged += new System.EventHandler(this.rdName_CheckedChanged);
            // 
            // rdID
            // 
            this.rdID.AutoSize = true;
            this.rdID.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rdID.Location = new System.Drawing.Point(324, 3);
            this.rdID.Name = "rdID";
            this.rdID.Size = new System.Drawing.Size(39, 17);
            this.rdID.TabIndex = 8;
            this.rdID.TabStop = true;
            this.rdID.Text = "ID";
            this.rdID.UseVisualStyleBackColor = true;
            this.rdID.CheckedChanged += new System.EventHandler(this.rdID_CheckedChanged);
            // 
            // lblClientNameID
            // 
            this.lblClientNameID.AutoSize = true;
            this.lblClientNameID.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblClientNameID.Location = new System.Drawing.Point(213, 4);
            this.lblClientNameID.Name = "lblClientNameID";
            this.lblClientNameID.Size = new System.Drawing.Size(77, 13);
            this.lblClientNameID.TabIndex = 7;
            this.lblClientNameID.Text = "Client Name";
            // 
            // txtClientName
            // 
            this.txtClientName.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtClientName.Location = new System.Drawing.Point(193, 22);
            this.txtClientName.Name = "txtClientName";
            this.txtClientName.Size = new System.Drawing.Size(116, 21);
            this.txtClientName.TabIndex = 6;
            this.txtClientName.TextChanged += new System.EventHandler(this.txtClientName_TextChanged);
            this.txtClientName.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtClientName_KeyPress);
            // 
            // chkFC
            // 
            this.chkFC.AutoSize = true;
            this.chkFC.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkFC.Location = new System.Drawing.Point(136, 26);
            this.chkFC.Name = "chkFC";
            this.chkFC.Size = new System.Drawing.Size(41, 17);
            this.chkFC.TabIndex = 5;
            this.chkFC.Text = "FC";
            this.chkFC.UseVisualStyleBackColor = true;
            this.chkFC.CheckedChanged += new System.EventHandler(this.chkFC_CheckedChanged);
            // 
            // chkNR
            // 
            this.chkNR.AutoSize = true;
            this.chkNR.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkNR.Location = new System.Drawing.Point(136, 3);
            this.chkNR.Name = "chkNR";
            this.chkNR.Size = new System.Drawing.Size(42, 17);
            this.chkNR.TabIndex = 4;
            this.chkNR.Text = "NR";
            this.chkNR.UseVisualStyleBackColor = true;
            this.chkNR.CheckedChanged += new System.EventHandler(this.chkNR_CheckedChanged);
            // 
            // chkCC
            // 
            this.chkCC.AutoSize = true;
            this.chkCC.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkCC.Location = new System.Drawing.Point(86, 26);
            this.chkCC.Name = "chkCC";
            this.chkCC.Size = new System.Drawing.Size(44, 17);
            this.chkCC.TabIndex = 3;
            this.chkCC.Text = "CC";
            this.chkCC.UseVisualStyleBackColor = true;
            this.chkCC.CheckedChanged += new System.EventHandler(this.chkCC_CheckedChanged);
            // 
            // chkFI
            // 
            this.chkFI.AutoSize = true;
            this.chkFI.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkFI.Location = new System.Drawing.Point(86, 3);
            this.chkFI.Name = "chkFI";
            this.chkFI.Size = new System.Drawing.Size(37, 17);
            this.chkFI.TabIndex = 2;
            this.chkFI.Text = "FI";
            this.chkFI.UseVisualStyleBackColor = true;
            // 
            // chkInternet
            // 
            this.chkInternet.AutoSize = true;
            this.chkInternet.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkInternet.Location = new System.Drawing.Point(8, 26);
            this.chkInternet.Name = "chkInternet";
            this.chkInternet.Size = new System.Drawing.Size(72, 17);
            this.chkInternet.TabIndex = 1;
            this.chkInternet.Text = "Internet";
            this.chkInternet.UseVisualStyleBackColor = true;
            this.chkInternet.CheckedChanged += new System.EventHandler(this.chkInternet_CheckedChanged);
            // 
            // chkNormal
            // 
            this.chkNormal.AutoSize = true;
            this.chkNormal.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkNormal.Location = new System.Drawing.Point(8, 3);
            this.chkNormal.Name = "chkNormal";
            this.chkNormal.Size = new System.Drawing.Size(67, 17);
            this.chkNormal.TabIndex = 0;
            this.chkNormal.Text = "Normal";
            this.chkNormal.UseVisualStyleBackColor = true;
            this.chkNormal.CheckedChanged += new System.EventHandler(this.chkNormal_CheckedChanged);
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.fpSprClientList);
            this.panel3.Location = new System.Drawing.Point(1, 77);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(398, 133);
            this.panel3.TabIndex = 2;
            // 
            // fpSprClientList
            // 
            this.fpSprClientList.AccessibleDescription = "fpSprClientList, Sheet1, Row 0, Column 0, ";
            this.fpSprClientList.BackColor = System.Drawing.SystemColors.Control;
            this.fpSprClientList.Location = new System.Drawing.Point(0, 3);
            this.fpSprClientList.Name = "fpSprClientList";
            this.fpSprClientList.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.fpSprClientList.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] {
            this.fpSprClientListSheet});
            this.fpSprClientList.Size = new System.Drawing.Size(396, 128);
            this.fpSprClientList.TabIndex = 0;
            this.fpSprClientList.CellDoubleClick += new FarPoint.Win.Spread.CellClickEventHandler(this.fpSprClientList_CellDoubleClick);
            // 
            // fpSprClientListSheet
            // 
            this.fpSprClientListSheet.Reset();
            this.fpSprClientListSheet.SheetName = "Sheet1";
            this.fpSprClientListSheet.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.R1C1;
            this.fpSprClientListSheet.ColumnCount = 4;
            this.fpSprClientListSheet.RowCount = 5;
            this.fpSprClientListSheet.RowHeader.ColumnCount = 0;
            this.fpSprClientListSheet.ActiveSkin = FarPoint.Win.Spread.DefaultSkins.Professional1;
            this.fpSprClientListSheet.ColumnHeader.AutoText = FarPoint.Win.Spread.HeaderAutoText.Blank;
            this.fpSprClientListSheet.ColumnHeader.Columns.Default.VisualStyles = FarPoint.Win.VisualStyles.Off;
            this.fpSprClientListSheet.ColumnHeader.DefaultStyle.BackColor = System.Drawing.Color.FromArgb(0, 0, 132);
            this.fpSprClientListSheet.ColumnHeader.DefaultStyle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.fpSprClientListSheet.ColumnHeader.DefaultStyle.ForeColor = System.Drawing.Color.White;
            this.fpSprClientListSheet.ColumnHeader.DefaultStyle.NoteIndicatorColor = System.Drawing.Color.Red;
            this.fpSprClientListSheet.ColumnHeader.DefaultStyle.Parent = "HeaderDefault";
            this.fpSprClientListSheet.ColumnHeader.DefaultStyle.VisualStyles = FarPoint.Win.VisualStyles.Off;
            this.fpSprClientListSheet.ColumnHeader.Rows.Default.VisualStyles = FarPoint.Win.VisualStyles.Off;
            this.fpSprClientListSheet.DefaultStyle.BackColor = System.Drawing.Color.White;
            this.fpSprClientListSheet.DefaultStyle.ForeColor = System.Drawing.Color.Black;
            this.fpSprClientListSheet.DefaultStyle.NoteIndicatorColor = System.Drawing.Color.Red;
            this.fpSprClientListSheet.DefaultStyle.Parent = "DataAreaDefault";
            this.fpSprClientListSheet.RowHeader.AutoText = FarPoint.Win.Spread.HeaderAutoText.Blank;
            this.fpSprClientListSheet.RowHeader.Columns.Default.Resizable = false;
            this.fpSprClientListSheet.RowHeader.Columns.Default.VisualStyles = FarPoint.Win.VisualStyles.Off;
            this.fpSprClientListSheet.RowHeader.DefaultStyle.BackColor = System.Drawing.Color.FromArgb(0, 0, 132);
            this.fpSprClientListSheet.RowHeader.DefaultStyle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.fpSprClientListSheet.RowHeader.DefaultStyle.ForeColor = System.Drawing.Color.White;
            this.fpSprClientListSheet.RowHeader.DefaultStyle.NoteIndicatorColor = System.Drawing.Color.Red;
            this.fpSprClientListSheet.RowHeader.DefaultStyle.Parent = "HeaderDefault";
            this.fpSprClientListSheet.RowHeader.DefaultStyle.VisualStyles = FarPoint.Win.VisualStyles.Off;
            this.fpSprClientListSheet.RowHeader.Rows.Default.VisualStyles = FarPoint.Win.VisualStyles.Off;
            this.fpSprClientListSheet.SheetCornerStyle.BackColor = System.Drawing.Color.FromArgb(0, 0, 132);
            this.fpSprClientListSheet.SheetCornerStyle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.fpSprClientListSheet.SheetCornerStyle.ForeColor = System.Drawing.Color.White;
            this.fpSprClientListSheet.SheetCornerStyle.NoteIndicatorColor = System.Drawing.Color.Red;
            this.fpSprClientListSheet.SheetCornerStyle.Parent = "HeaderDefault";
            this.fpSprClientListSheet.SheetCornerStyle.VisualStyles = FarPoint.Win.VisualStyles.Off;
            this.fpSprClientListSheet.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.A1;
            // 
            // btnOk
            // 
            this.btnOk.Location = new System.Drawing.Point(247, 214);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(73, 23);
            this.btnOk.TabIndex = 3;
            this.btnOk.Text = "Ok";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(326, 214);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(73, 23);
            this.btnCancel.TabIndex = 4;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // lblError
            // 
            this.lblError.AutoSize = true;
            this.lblError.ForeColor = System.Drawing.Color.Red;
            this.lblError.Location = new System.Drawing.Point(8, 219);
            this.lblError.Name = "lblError";
            this.lblError.Size = new System.Drawing.Size(0, 13);
            this.lblError.TabIndex = 5;
            // 
            // frmClientListMF
            // 
            this.AcceptButton = this.btnOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.AliceBlue;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(401, 238);
            this.ControlBox = false;
            this.Controls.Add(this.lblError);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmClientListMF";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "Client List";
            this.Load += new System.EventHandler(this.frmClientListMF_Load);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmClientListMF_FormClosed);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.panel3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.fpSprClientList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fpSprClientListSheet)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.Button btnCancel;
        /// <summary>
        /// Its handler queries REMOTE_CLIENT_MASTER. PopulateClientList also checks it when the
        /// local query finds nothing for a preset ID.
        /// </summary>
        private System.Windows.Forms.RadioButton rdRemoteClientList;
        /// <summary>
        /// Public. Its handler queries CLIENT_MASTER, and checking it in Load runs the first query.
        /// </summary>
        public System.Windows.Forms.RadioButton rdLocalClientList;
        private System.Windows.Forms.RadioButton rdName;
        private System.Windows.Forms.RadioButton rdID;
        private System.Windows.Forms.Label lblClientNameID;
        /// <summary>
        /// Public, so assigning its Text from any code runs txtClientName_TextChanged and refilters
        /// the grid.
        /// </summary>
        public System.Windows.Forms.TextBox txtClientName;
        /// <summary>
        /// Type filter boxes. Each checked one adds its code to the IN list built by
        /// GetClientTypeFromBoxClick.
        /// </summary>
        private System.Windows.Forms.CheckBox chkFC;
        private System.Windows.Forms.CheckBox chkNR;
        private System.Windows.Forms.CheckBox chkCC;
        private System.Windows.Forms.CheckBox chkFI;
        private System.Windows.Forms.CheckBox chkInternet;
        private System.Windows.Forms.CheckBox chkNormal;
        /// <summary>
        /// Grid control. fpSprClientListSheet is its only sheet and holds the rows, the selection
        /// and ActiveRowIndex.
        /// </summary>
        private FarPoint.Win.Spread.FpSpread fpSprClientList;
        private FarPoint.Win.Spread.SheetView fpSprClientListSheet;
        /// <summary>
        /// Red label for "No Record selected". Most handlers blank it before they act.
        /// </summary>
        private System.Windows.Forms.Label lblError;
        #endregion Windows Form Designer generated code
    }
}
