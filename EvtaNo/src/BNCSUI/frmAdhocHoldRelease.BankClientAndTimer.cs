/*
 * Handles the client, security and response-timer side of the ad hoc hold/release form. When the
 * client id box loses focus, the form clears its bank and DP lists, validates the client, reads
 * the haircut percentage and client type, and shows or hides the settlement-type controls to
 * match. It then fills the bank and DP combos, either from the database or by sending a TCP
 * request when either list is empty. The grid click handlers allow only one checked row in each
 * release grid. A timer acts on two response flags and clears each one after it handles it. Token
 * responses are matched against OrderSequenceNo and the current client before their token is
 * stored in RandomTokenGen.
 */
using System;
using System.Data;
using System.Windows.Forms;
using RKLib.ExportData;
using RaldeVia.DrataVex.MarketWatch;
using RaldeVia.DrataVex.BcastLib;
using RaldeVia.MiraVex;
using System.Security.Cryptography;
using RaldeVia.BRAVERELComponentLayer.InteractiveLib;
using RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure;

namespace EvtaNo.BNCSUI
{
    public partial class frmAdhocHoldRelease : Form
    {
        /// <summary>
        /// These two flags decide which column fpsHRTBank_CellClick treats as the entry column: 4
        /// for hold, 7 for release. Hold is tested first, so if both are true, release is ignored.
        /// The timer tick also reads them to choose which cancel button it clicks.
        /// </summary>
        private bool bankHold = false;
        private bool bankRelease = false;
        /// <summary>
        /// Set only when gstrColSecFlag is "N". It is cast straight to Double, so the database
        /// column has to come back as a double.
        /// </summary>
        private double hairCutPct = 0.0;
        private clsSocketLayer socketLayer = null;
        /// <summary>
        /// The timer tick reads both flags and resets each one to false after handling it, so each
        /// response is acted on at most once.
        /// </summary>
        bool isResFromORS = false;
        bool isResFromITS = false;
        /// <summary>
        /// Index of the quantity column in the DP release grid. Its text is cleared whenever a row
        /// is unchecked by another row's click.
        /// </summary>
        const int col_dpqtytobereleased = 10;
        /// <summary>
        /// A token response is ignored completely unless its header SeqNo equals this value.
        /// </summary>
        short OrderSequenceNo = 0;
        /// <summary>
        /// Holds the token from the last response whose sequence number and client id both matched.
        /// </summary>
        long RandomTokenGen = 0;
        /// <summary>
        /// Set to true for every response with a matching sequence number, including error
        /// responses. It therefore marks that an answer arrived, not that RandomTokenGen holds a
        /// usable token.
        /// </summary>
        bool tokenRecieved = false;
        #region Client and Security Validation
        /// <summary>
        /// The dependent controls are reset before any validation runs. That way an early return
        /// never leaves the previous client's bank, DP or UPI data on screen. All the remaining
        /// work happens only for user type "T".
        /// </summary>
        private void txtClientIDBank_Leave(object sender, EventArgs e)
        {
            try
            {
                DataTable dtbl = new DataTable();   
                cboSetType.Visible = false;
                cboDpSetType.Visible = false;
                lblSetttype.Visible = false;
                lbldpsetttype.Visible = false;
                chkColateral.Enabled = true;
                string strValidationMaterial = string.Empty;
                bool bIsValidClient = false;
                cboBankDetails.DataSource = null;
                cboBankName.Items.Clear();
                cboDPDetail.Items.Clear();
                cboDPName.Items.Clear();
                cboTransferMode.DataSource = null;
                if (clsVariables.gbUpiPriv)
                {
                    txtUpiAmount.Clear();
                    txtUpiId.Clear();
                }
                // For any other user type, the handler stops after the resets above and changes
                // nothing else.
                if (clsVariables.gstrUserType == 'T'.ToString())
                {
                    if (clsBALCommon.gobjclsVariable.gblnFromMF)
                    {
                        this.Text = "MF AdHoc Hold/Release";
                        lblSecId.Text = "Scheme Id";
                    }
                    else
                    {
                        this.Text = "AdHoc Hold/Release";
                        lblSecId.Text = "Security Id";
                    }
                    if (txtClientIDBank.Text.Trim() != "")
                    {
                        // Client_Validation returns a result and a message, and the branches act
                        // on them like this. If valid with a message, the message box is shown and
                        // processing continues. If invalid with no message, a generic error is
                        // shown and the handler returns. If invalid with a message, that message
                        // is shown and the handler returns. If valid with an empty message,
                        // processing continues silently.
                        bIsValidClient = clsBALCommon.gobjclsValidation.Client_Validation(txtClientIDBank.Text.Trim(), "CLI", ref strValidationMaterial);
                        if (bIsValidClient && strValidationMaterial != string.Empty)
                        {
                            clsBALCommon.gobjclsFunction.MessageBoxShow(strValidationMaterial, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        }
                        else if (!bIsValidClient && strValidationMaterial == string.Empty)
                        {
                            txtClientIDBank.Enabled = true;
                            lblErrorMessage.Text = "Please enter a valid client id";
                            return;
                        }
                        else if (!bIsValidClient && strValidationMaterial != string.Empty)
                        {
                            lblErrorMessage.Text = strValidationMaterial;
                            return;
                        }
                        lblErrorMessage.Text = "";
                        // The global client id is set here and again further down, after the
                        // client-type block.
                        clsVariables.gstrClientId = txtClientIDBank.Text.Trim();  
                    }
                    else
                    {
                        lblErrorMessage.Text = "Please enter the Client Id";
                        return;
                    }
                    // Single quotes are doubled, so an id such as O'Neil becomes O''Neil and stays
                    // inside the quoted literal in each query below.
                    string strClientIdSql = txtClientIDBank.Text.Trim().Replace("'", "''");
                    // LocalClientStatus chooses between the local and the remote client master
                    // table. Both are queried for the same two columns.
                    if (clsBALCommon.gobjclsVariable.LocalClientStatus)
                    {
                        dtbl = clsBALCommon.gobjclsFunction.ExecuteReader("Select ED_DP_HAIRCUT_PCT,CM_CLIENT_TYPE from client_master where cm_entity_id = '" + strClientIdSql + "'");
                    }
                    else
                    {
                        dtbl = clsBALCommon.gobjclsFunction.ExecuteReader("Select ED_DP_HAIRCUT_PCT,CM_CLIENT_TYPE from remote_client_master where cm_entity_id = '" + strClientIdSql + "'");
                    }
                    // If no row comes back, gstrOWSClientType and hairCutPct keep the values they
                    // held before this client was entered.
                    if (dtbl != null && dtbl.Rows.Count > 0)
                    {
                        clsVariables.gstrOWSClientType = dtbl.Rows[0]["CM_CLIENT_TYPE"].ToString();
                        if (clsVariables.gstrColSecFlag == "N")
                        {
                            // If the value is DBNull or not a double, this cast throws. The outer
                            // catch then logs the error, and the rest of the handler, including
                            // the bank/DP population, is skipped.
                            hairCutPct = (Double)dtbl.Rows[0]["ED_DP_HAIRCUT_PCT"];
                            if (chkColateral.Checked)
                            {
                                // The haircut is shown only when the collateral box is already
                                // checked. Otherwise the label keeps the empty text set after
                                // validation.
                                lblErrorMessage.Text = "Haircut Percentage for client is " + hairCutPct;
                            }
                        }
                        else
                        {
                            lblErrorMessage.Text = "";
                        }
                    }
                    dtbl = null;
                    

                    // Client type "NR" shows the settlement-type controls and locks the collateral
                    // check box. Every other type hides them and unlocks it. With the UPI
                    // privilege, the settlement combo and its label are also enabled or disabled
                    // to match.
                    if (clsVariables.gstrOWSClientType == "NR")
                    {
                        if (clsVariables.gbUpiPriv)
                        {
                            cboSetType.Enabled = true;
                            lblSetttype.Enabled = true;
                            cboSetType.Visible = true;
                            lblSetttype.Visible = true;
                            cboDpSetType.Visible = true;
                            lbldpsetttype.Visible = true;
                            chkColateral.Enabled = false;
                        }
                        else
                        {
                            cboSetType.Visible = true;
                            cboDpSetType.Visible = true;
                            lblSetttype.Visible = true;
                            lbldpsetttype.Visible = true;
                            chkColateral.Enabled = false;
                        }
                    }
                    else
                    {
                        if (clsVariables.gbUpiPriv)
                        {
                            cboSetType.Enabled = false;
                            lblSetttype.Enabled = false;
                            cboSetType.Visible = false;
                            lblSetttype.Visible = false;
                            cboSetType.Visible = false;
                            cboDpSetType.Visible = false;
                            lblSetttype.Visible = false;
                            lbldpsetttype.Visible = false;
                            chkColateral.Enabled = true;
                        }
                        else
                        {
                            cboSetType.Visible = false;
                            cboDpSetType.Visible = false;
                            lblSetttype.Visible = false;
                            lbldpsetttype.Visible = false;
                            chkColateral.Enabled = true;
                        }
                    }

                    // This must be set before the population calls below, because both of them
                    // read the global client id rather than the text box.
                    clsVariables.gstrClientId = txtClientIDBank.Text.Trim();
                    cboSetType.Items.Clear();
                    DataTable dtblDPChk = new DataTable();
                    // In MF mode, bank and DP rows are restricted to the three listed status
                    // values and the default-account column is not read. The other mode takes all
                    // rows for the client.
                    if (clsBALCommon.gobjclsVariable.gblnFromMF)
                    {
                        dtbl = clsBALCommon.gobjclsFunction.ExecuteReader("SELECT DISTINCT EBD_BM_BANK_CODE FROM ENTITY_BANK_DETAILS " + "WHERE EBD_EM_ENTITY_ID = '" + strClientIdSql + "' and EBD_RES_STATUS in ('0','2','4')");
                        dtblDPChk = clsBALCommon.gobjclsFunction.ExecuteReader("SELECT DISTINCT EDD_DP_CODE FROM ENTITY_DP_DETAILS " + "WHERE EDD_EM_ENTITY_ID = '" + strClientIdSql + "' and EDD_RES_STATUS in ('0','2','4')");
                    }
                    else
                    {
                        dtbl = clsBALCommon.gobjclsFunction.ExecuteReader("SELECT DISTINCT EBD_BM_BANK_CODE, EBD_DEFAULT_AC FROM ENTITY_BANK_DETAILS " + "WHERE EBD_EM_ENTITY_ID = '" + strClientIdSql + "'");
                        dtblDPChk = clsBALCommon.gobjclsFunction.ExecuteReader("SELECT DISTINCT EDD_DP_CODE, EDD_DEFAULT_AC FROM ENTITY_DP_DETAILS " + "WHERE EDD_EM_ENTITY_ID = '" + strClientIdSql + "'");
                    }
                    
                    // If either table comes back non-null but empty, both lists are requested over
                    // TCP instead of the database. For example, two bank rows and zero DP rows
                    // still trigger the TCP request. If both results are null, the database path
                    // is taken.
                    if ((dtbl != null && dtbl.Rows.Count == 0) || (dtblDPChk != null && dtblDPChk.Rows.Count == 0))
                    {
                        clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.OWI, "frmAdhocHoldRelease:txtClientIDBank_Leave", "Sending ORS request for client id: " + clsVariables.gstrClientId);
                        Populate_BankDp_Details_tcp(clsVariables.gstrClientId);
                    }
                    else
                    {
                        clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.OWI, "frmAdhocHoldRelease:txtClientIDBank_Leave", "Getting data from DB for client id: " + clsVariables.gstrClientId);
                        PopulateClientBankDPDetails();
                    }

                    string strQry = string.Empty;
                    DataTable dtbl1 = new DataTable();
                    // The client's name always comes from client_master, whichever table supplied
                    // the haircut above. If no row is found, the window title keeps the plain text
                    // set earlier.
                    strQry = "Select cm_name from client_master where cm_entity_id = '" + strClientIdSql + "'";
                    dtbl1 = clsBALCommon.gobjclsFunction.ExecuteReader(strQry);
                    if (dtbl1 != null && dtbl1.Rows.Count > 0)
                    {
                        if (clsBALCommon.gobjclsVariable.gblnFromMF)
                            this.Text = "MF AdHoc Hold/Release for Client : " + dtbl1.Rows[0]["cm_name"].ToString();
                        else
                            this.Text = "AdHoc Hold/Release for Client : " + dtbl1.Rows[0]["cm_name"].ToString();
                    }
                    // In MF mode, a client that is not "NR" cannot pick a DP. An "NR" client gets
                    // the DP combos enabled only when they hold more than one item, so a single
                    // entry stays fixed. Outside MF mode, the DP name combo is always enabled.
                    if (clsBALCommon.gobjclsVariable.gblnFromMF == true)
                    {
                        if (clsBALCommon.gobjclsFunction.GetClientType(txtClientIDBank.Text.Trim()) != "NR")
                        {
                            cboDPName.Enabled = false;
                        }
                        else
                        {
                            if (cboDPName.Items.Count > 1)
                            {
                                cboDPName.Enabled = true;
                                cboDPName.Focus();
                            }
                            else
                            {
                                cboDPName.Enabled = false;
                            }
                            if (cboDPDetail.Items.Count > 1)
                            {
                                cboDPDetail.Enabled = true;
                            }
                            else
                            {
                                cboDPDetail.Enabled = false;
                            }
                        }
                    }
                    else
                    {
                        cboDPName.Enabled = true;
                    }                  
                }
            }
            catch (Exception exp)
            {
                // Exceptions are only logged. The user sees no message, and the controls stay as
                // the handler left them when the failure happened.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.OWI, "frmAdhocHoldRelease", "txtClientIDBank_Leave", exp);
            }
        }
        /// <summary>
        /// Returns true only when the id is found in MF_SCHEME_MASTER (in MF mode) or in
        /// security_exch_map. Otherwise it writes the reason to lblErrorMessage and returns false.
        /// An exception is logged and also gives false.
        /// </summary>
        private bool SecurityValidation(string securityId)
        {
            bool retVal = false;
            string strQery = string.Empty;
            DataTable dtbl = new DataTable();
            try
            {
                // The id is upper-cased and its quotes are doubled before it goes into either
                // query. A null id throws here, is caught, and gives false.
                securityId = securityId.ToUpper().Replace("'", "''");
                if (clsBALCommon.gobjclsVariable.gblnFromMF)
                {
                    if (securityId != string.Empty && securityId != null)
                    {
                        strQery = "Select MSM_SCHEME_ID,MSM_SETTLEMENT_TYPE from MF_SCHEME_MASTER where MSM_SCHEME_ID ='" + securityId + "'";
                        dtbl = clsBALCommon.gobjclsFunction.ExecuteReader(strQery);
                        if (dtbl.Rows.Count > 0)
                        {
                            retVal = true;
                            return retVal;
                        }
                        else
                        {
                            lblErrorMessage.Text = "Scheme Id is Invalid";
                        }
                    }
                    else
                    {
                        lblErrorMessage.Text = "Scheme Id should not be blank";
                    }
                }
                else
                {
                    if (securityId != string.Empty)
                    {
                        strQery = " Select sem_smst_security_id,sem_demat_flg from security_exch_map where sem_smst_security_id ='" + securityId + "'";
                        dtbl = clsBALCommon.gobjclsFunction.ExecuteReader(strQery);
                        if (dtbl.Rows.Count > 0 && dtbl != null)
                        {
                            retVal = true;
                            return retVal;
                        }
                        else
                        {
                            lblErrorMessage.Text = "Security Id is Invalid";
                        }
                    }
                    else
                    {
                        lblErrorMessage.Text = "Security id should not be blank";
                    }
                }
            }
            catch (Exception exp)
            {
               clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.OWI, "frmAdhocHoldRelease", "SecurityValidation", exp);
            }
            return retVal;
        }
        #endregion

        #region Events
        /// <summary>
        /// When the box is checked and the combo has an "ALL" entry, "ALL" is selected. In every
        /// other case, the first item is selected. On an empty combo, SelectedIndex = 0 throws
        /// ArgumentOutOfRangeException, which the catch logs.
        /// </summary>
        private void chkBank_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                lblErrorMessage.Text = "";
                if (cboBankDetails.Items.Contains("ALL") && chkBank.Checked)
                {
                    cboBankDetails.Text = "ALL";
                }
                else
                {
                    cboBankDetails.SelectedIndex = 0;
                }
            }
            catch (Exception exp)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.OWI,"frmAdhocHoldRelease", "chkBank_CheckedChanged", exp);
            }
        }
        /// <summary>
        /// Keeps at most one checked row in the DP release grid. Clicking any cell of an unchecked
        /// row clears every checked row and its quantity text. Header clicks and grids with a
        /// single non-empty row are left alone.
        /// </summary>
        private void fpsHRTDP_CellClick(object sender, FarPoint.Win.Spread.CellClickEventArgs e)
        {
            try
            {
                if (!e.ColumnHeader)
                {
                    if (fpsDPRelease.NonEmptyRowCount > 1)
                    {
                        if (!Convert.ToBoolean(fpsDPRelease.Cells[e.Row, 0].Value))
                        {
                            for (int i = 0; i < fpsDPRelease.NonEmptyRowCount; i++)
                            {
                                if (Convert.ToBoolean(fpsDPRelease.Cells[i, 0].Value))
                                {
                                    fpsDPRelease.Cells[i, 0].Value = false;
                                    fpsDPRelease.Cells[i, col_dpqtytobereleased].Text = "";
                                }
                            }
                        }
                    }
                    
                }
            }
            catch (Exception exp)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.OWI,"frmAdhocHoldRelease", "fpsHRTDP_CellClick", exp);
            }
        }
        /// <summary>
        /// The bank grid follows the same single-selection rule, but it is triggered only by a
        /// click in the entry column of an unchecked row. That column is 4 in hold mode and 7 in
        /// release mode. With neither mode set, clicks do nothing here.
        /// </summary>
        private void fpsHRTBank_CellClick(object sender, FarPoint.Win.Spread.CellClickEventArgs e)
        {
            try
            {
                if (!e.ColumnHeader)
                {
                    if (fpsBankRelease.NonEmptyRowCount > 1)
                    {
                        if (bankHold)
                        {
                            if (!Convert.ToBoolean(fpsBankRelease.Cells[e.Row, 0].Value) && e.Column == 4)
                            {
                                for (int i = 0; i < fpsBankRelease.NonEmptyRowCount; i++)
                                {
                                    if (Convert.ToBoolean(fpsBankRelease.Cells[i, 0].Value))
                                    {
                                        fpsBankRelease.Cells[i, 0].Value = false;
                                        fpsBankRelease.Cells[i, 4].Text = "";
                                    }
                                }
                            }
                        }
                        else if (bankRelease)
                        {
                            if (!Convert.ToBoolean(fpsBankRelease.Cells[e.Row, 0].Value) && e.Column == 7)
                            {
                                for (int i = 0; i < fpsBankRelease.NonEmptyRowCount; i++)
                                {
                                    if (Convert.ToBoolean(fpsBankRelease.Cells[i, 0].Value))
                                    {
                                        fpsBankRelease.Cells[i, 0].Value = false;
                                        fpsBankRelease.Cells[i, 7].Text = "";
                                    }
                                }
                            }
                        }
                    }
                    
                }
            }
            catch (Exception exp)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.OWI,"frmAdhocHoldRelease", "fpsHRTBank_CellClick", exp);
            }
        }
        /// <summary>
        /// Runs on the form's timer and acts on whichever response flag is set, checking the ORS
        /// flag before the ITS flag.
        /// </summary>
        private void tmrAdhocHold_Tick(object sender, EventArgs e)
        {
            try
            {
                string strMessageTradTerm = string.Empty;
                if (isResFromORS)
                {
                    // The unload prompt appears when Close is disabled or the login user type is
                    // 'T'. Only an answer of 1 re-enables the tabs and Close and stops the timer.
                    // Any other answer leaves the timer running, but because the flag is cleared
                    // below, later ticks skip this branch.
                    if (btnClose.Enabled == false || clsBALCommon.gobjclsLogin.UserType == 'T')
                    {
                        if (clsBALCommon.gobjclsFunction.MessageBoxShowReturn("Do you want to Unload AdHoc Hold Release Screen? ", MessageBoxIcon.Asterisk) == 1)
                        {
                            btnClose.Enabled = true;
                            tbHRT.Enabled = true;
                            tbBank.Enabled = true;
                            tbDP.Enabled = true;
                            StopTimer();
                        }
                    }
                    else
                    {
                        // If neither condition holds, the timer is simply stopped and no prompt is
                        // shown.
                        tmrAdhocHold.Enabled = false;
                    }
                    isResFromORS = false;
                }
                else if (isResFromITS)
                {
                    // The no-response message appears only while one of the submit buttons is
                    // still disabled. After the message, the form is fully re-enabled and the
                    // timer stopped.
                    if (!btnBankSubmit.Enabled || !btnDpSubmit.Enabled)
                    {
                    // The suffix depends on the login user type. For any type other than the two
                    // checked, it stays empty and only the first sentence is shown.
                    if (clsBALCommon.gobjclsLogin.UserType == clsBALCommon.gobjclsVariable.OPERATOR_SPEEDEX_USER) //operator
                    {
                        strMessageTradTerm = "Please go to  View Limits before placing the Order.";
                    }
                    else if (clsBALCommon.gobjclsLogin.UserType == 'T')  //Client
                    {
                        strMessageTradTerm = "Please go to  Offline Hold Details before placing the Order.";
                    }

                    clsBALCommon.gobjclsFunction.MessageBoxShow("There is no Response from the Bank/DP." + strMessageTradTerm, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

                    tbHRT.Enabled = true;
                    tbBank.Enabled = true;
                    tbDP.Enabled = true;
                    tmrAdhocHold.Enabled = false;
                    btnBankSubmit.Enabled = true;
                    btnDpSubmit.Enabled = true;
                    btnBankCancel.Enabled = true;
                    btnDpCancel.Enabled = true;
                    // The bank cancel is clicked if either bank mode flag is set. Otherwise the DP
                    // cancel is clicked, so exactly one of the two cancel handlers runs.
                    if (bankHold || bankRelease)
                    {
                        btnBankCancel.PerformClick();
                    }
                    else
                    {
                        btnDpCancel.PerformClick();
                    }

                   }
                    isResFromITS = false;
                }
                // This runs on every tick, whatever the flags, but only for the two listed
                // organisation codes. Each time, it re-enables the DP password label and box.
                if ((clsVariables.gstrOrganisation == "AXIS" || clsVariables.gstrOrganisation == "FENSANOR"))
                    clsBALCommon.gobjclsFunction.enable_disablePassword(ref lblPasswordDP, ref txtPasswordDP, true, true);                
            }
            catch (Exception exp)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.OWI,"frmAdhocHoldRelease", "tmrAdhocHold_Tick", exp);
            }
        }
        /// <summary>
        /// Disabling and stopping a Windows Forms timer have the same effect. Either way, no
        /// further ticks are raised after this call.
        /// </summary>
        public void StopTimer()
        {
            tmrAdhocHold.Enabled = false;
            tmrAdhocHold.Stop();
        }
        /// <summary>
        /// Opens a new scheme list form, owned by this form and seeded with the scheme id typed
        /// here. If the global flag says a list is already loaded, that list is closed first, so
        /// only one exists at a time. Both loaded flags are set afterwards.
        /// </summary>
        public void OpenSchemeList()//OpenClientListFromAddHoc
        {
            string strSqlQry = string.Empty; 
            try
            {
                bool isSchemaListLoaded = clsMain.gobjFrmMdi.gbIsMFSchemeListLoaded;
                if (clsVariables.isSchemeListLoaded)
                {
                    clsMain.gobjFrmMdi.gobjfrmSchemeListMF.Close();
                    clsVariables.isSchemeListLoaded = false;
                }
                clsMain.gobjFrmMdi.gobjfrmSchemeListMF = new BNCSUI.frmSchemeList();
                clsMain.gobjFrmMdi.gobjfrmSchemeListMF.Owner = this;
                clsMain.gobjFrmMdi.gobjfrmSchemeListMF.ShowInTaskbar = false;
                clsMain.gobjFrmMdi.gobjfrmSchemeListMF.StartPosition = FormStartPosition.CenterScreen;
                clsMain.gobjFrmMdi.gobjfrmSchemeListMF.Source = "EXCHANGE";
                clsMain.gobjFrmMdi.gobjfrmSchemeListMF.SchemeId = txtSecurityId.Text.Trim();
                clsMain.gobjFrmMdi.gobjfrmSchemeListMF.Exchange = string.Empty;
                clsMain.gobjFrmMdi.gobjfrmSchemeListMF.FORM_TYPE = Convert.ToInt32(clsConstantsEnums.enmfrmType.SELL);
                clsMain.gobjFrmMdi.gobjfrmSchemeListMF.Show();
                clsMain.gobjFrmMdi.gobjfrmSchemeListMF.Focus();
                clsVariables.isSchemeListLoaded = true;
                clsMain.gobjFrmMdi.gbIsMFSchemeListLoaded = true;
            }
            catch (Exception exp)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.OWI, "frmMDI", "OpenClientListFromAddHoc", exp);
            }
        }
        /// <summary>
        /// May be called from the socket thread. In that case, it posts itself to the UI thread
        /// with the same bytes and returns, so the body below always runs on the UI thread and can
        /// touch controls.
        /// </summary>
        public void ITS_Token_Received(byte[] data)
        {
            string strSqlQry = string.Empty;
            string strClientNo = string.Empty;
            try
            {
                if(this.InvokeRequired)
                {
                    this.BeginInvoke(new DelegateForCrossThrading(ITS_Token_Received), new object[] { data });
                    return;
                }

                RANDOM_TOKEN_GEN_RESP RespRandomToken = new RANDOM_TOKEN_GEN_RESP();
                // The raw bytes are mapped onto the response structure, and Twiddle is called on
                // it before any field is read.
                RespRandomToken = (RANDOM_TOKEN_GEN_RESP)clsVariables.RawDeserialize(data, 0, RespRandomToken.GetType());
                RespRandomToken.Twiddle();

                // A response for a different sequence number is dropped with no message, and
                // tokenRecieved is left as it was.
                if (RespRandomToken.RespHeader.SeqNo == OrderSequenceNo)
                {
                    if (RespRandomToken.RespHeader.ErrorId == 0)
                    {
                        // An operator's response is compared with the global client id, while any
                        // other user's is compared with the text typed on this form.
                        if (clsBALCommon.gobjclsLogin.UserType == clsBALCommon.gobjclsVariable.OPERATOR_SPEEDEX_USER) //operator or maker
                        {
                            strClientNo = clsVariables.gstrClientId;
                        }
                        else //Client
                        {
                            strClientNo = txtClientIDBank.Text.Trim();
                        }

                        // The fixed-length char array is turned into a string and trimmed before
                        // it is compared. Only an exact match stores the token.
                        if (new string(RespRandomToken.ClientId).Trim() == strClientNo)
                        {
                            lblErrorMessage.Text = "";
                            tokenRecieved = true;
                            RandomTokenGen = RespRandomToken.Token;
                        }
                        else
                        {

                            // On a client mismatch, RandomTokenGen keeps its old value. The
                            // buttons are re-enabled so the user can retry or close.
                            lblErrorMessage.Text = "Problem in token generation.Contact system admin.";
                            lblErrorMessage.Visible = true;
                            btnBankSubmit.Enabled = true;
                            btnBankCancel.Enabled = true;
                            btnClose.Enabled = true;
                            btnDpCancel.Enabled = true;
                            btnDpSubmit.Enabled = true;

                            tokenRecieved = true;
                        }
                    }
                    else
                    {
                        // A non-zero ErrorId is handled the same way as a mismatch: an error
                        // message, buttons re-enabled, and no token stored.
                        lblErrorMessage.Text = "There is some problem in token generation. Contact System Admin.";
                        lblErrorMessage.Visible = true;
                        btnBankSubmit.Enabled = true;
                        btnBankCancel.Enabled = true;
                        btnClose.Enabled = true;
                        btnDpCancel.Enabled = true;
                        btnDpSubmit.Enabled = true;

                        tokenRecieved = true;
                    }
                }
                
                
                
            }
            catch (Exception exp)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.OWI, "frmAdhocHoldRelease", "ITS_Token_Received", exp);
            }
        }
        public void tabIndexValueDP()
        {
            // Tab index 1 is the DP page.
            tbHRT.SelectedIndex = 1;
        }
        public void tabIndexValueBank()
        {
            // Tab index 0 is the bank page.
            tbHRT.SelectedIndex = 0;
        }
        [System.Security.Permissions.PermissionSetAttribute(System.Security.Permissions.SecurityAction.Demand, Name = "FullTrust")]
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Close is force-enabled before it is clicked, so Escape closes the form even while
            // Close is disabled during a pending request. Returning true stops the key from being
            // processed any further.
            if (keyData == Keys.Escape)
            {
                btnClose.Enabled = true;
                btnClose.PerformClick();
                return true;
            }
            else
            {
                return base.ProcessCmdKey(ref msg, keyData);
            }
        }
        #endregion
        private void fpsHRTBank_Advance(object sender, FarPoint.Win.Spread.AdvanceEventArgs e)
        {
            // Leaves Cancel false, so the grid's default advance is never blocked.
            e.Cancel = false;
        }
        private void fpsHRTDP_Advance(object sender, FarPoint.Win.Spread.AdvanceEventArgs e)
        {
            e.Cancel = false;
        }
        /// <summary>
        /// Unlike the token handler, this uses the synchronous Invoke, so a caller on another
        /// thread waits until the combos are filled. It reads the global client id, which must
        /// already be set.
        /// </summary>
        public void PopulateClientBankDPDetails()
        {
            //    Populate client details (bank,dp) for local and remote
            if (this.InvokeRequired)
            {
                this.Invoke(new PopulateBankDpDetails(PopulateClientBankDPDetails), new object[] { });
                return;
            }
            if (clsBALCommon.gobjclsVariable.gblnFromMF)
            {
                clsBALCommon.gobjclsFunction.PopulateAccDetailsForMF(ref cboBankName, ref cboDPName, clsVariables.gstrClientId);
            }
            else
            {
                clsBALCommon.gobjclsFunction.Populate_BankDp_Details(ref cboBankName, ref cboDPName, clsVariables.gstrClientId);
            }
        }
        /// <summary>
        /// Undoes this form's wiring: events, the token handler and the MDI reference. It also
        /// resets the MF flag, so the next time the form opens it starts in the non-MF mode unless
        /// the flag is set again.
        /// </summary>
        private void frmAdhocHoldRelease_FormClosed(object sender, FormClosedEventArgs e)
        {
            try
            {
                UnSubscribeEvents();
                if (clsBALCommon.gobjclsLogin.UserType == 'T')
                {
                    // The stored client type is cleared only for user type 'T'. For other users,
                    // it carries over to later screens.
                    clsVariables.gstrOWSClientType = "";
                }
                socketLayer.RaiseMFDTokenGenResp -= new clsSocketLayer.DataReceivedEventHandler(ITS_Token_Received);
                clsUICommon.Win32Helper.SetForegroundWindow(this.Handle);
                clsMain.gobjFrmMdi.ReleaseMyForm(this);
                clsMain.gobjFrmMdi.gobjfrmAdhocHoldRelease = null;
                clsBALCommon.gobjclsVariable.gblnFromMF = false;
            }
            catch (Exception E1)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.OWI,"frmAdhocHoldRelease", "frmAdhocHoldRelease_FormClosed", E1);
            }
        }

        private void txtUpiId_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                if (e.Handled == true)
                {
                    return;
                }
                else
                {
                    return;
                }

            }
            catch (Exception exp)
            {
            }
        }
    }
}
