/*
 * Registers a bank mandate for a client through a fixed-layout dialog. Load sets the defaults. For
 * operator users it also fills in and checks the client ID at once. Leaving the client ID box
 * checks the ID, records the client type and fills the bank list, either from the database or by
 * sending a binary request to the ORS through the MDI form. Choosing a bank binds that client's
 * enabled accounts, and choosing an account fills in the IFSC code and PANNo. Submit looks up the
 * bank code and account type, builds a query-string request for the mandate URL and hands the
 * reply to ProcessMandateResponse, which expects "RESULT|text". The steps share the global
 * clsVariables.gstrClientId and gstrOWSClientType and the public fields PANNo, dt and startDate.
 */
using InteractiveStructure = RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure;
namespace EvtaNo.BNCSUI
{
    #region USING DIRECTIVES

    using System;
    using System.Data;
    using System.Text;
    using System.Windows.Forms;
    using RaldeVia.MiraVex;
    using RaldeVia.BRAVERELComponentLayer.InteractiveLib;
    using System.Runtime.InteropServices;
    using static RaldeVia.MiraVex.clsConstantsEnums;
    using DateTimePickerFormat = System.Windows.Forms.DateTimePickerFormat;
    using DateTime = System.DateTime; // not clsConstantsEnums.DateTime, the "Datetime" column name

    #endregion USING DIRECTIVES

    /// <summary>
    /// Mandate Registration Form
    /// </summary>
    public partial class frmMandateRegistration : Form
    {

        #region PRIVATE OBJECTS

        /// <summary>
        /// Socket layer handed in by the caller; it is stored before InitializeComponent runs.
        /// </summary>
        clsSocketLayer mobjSocketLayer;
        #endregion PRIVATE OBJECTS

        #region Public Variables

        /// <summary>
        /// Set once, when the form instance is created. Submit sends this as the mandate startDate,
        /// so the start is the time the form was opened, not the time of submission.
        /// </summary>
        public DateTime startDate = DateTime.Now;
        /// <summary>
        /// End-date text. Load first sets it in dd-MM-yyyy HH:mm:ss form; Submit overwrites it in
        /// yyyy-MM-dd HH:mm:ss form just before building the request URL.
        /// </summary>
        public string dt = string.Empty;
        /// <summary>
        /// Filled from EM_EXCH_CLIENT_ID when an account is chosen, and sent as panNo. It is
        /// cleared after each register request, so a later submit sends an empty panNo unless an
        /// account is chosen again.
        /// </summary>
        public string PANNo = string.Empty;
        #endregion Public Variables

        /// <summary>
        /// Signature used with Control.Invoke so PopulateClientBankDetails can be moved onto the UI
        /// thread when it is called from another thread.
        /// </summary>
        public delegate void PopulateBankDetails();

        #region CONSTRUCTOR
        /// <summary>
        /// Constructor of frmMandateRegistration
        /// </summary>
        /// <param name="socket">Socket layer object(clsSocketLayer)</param>
        public frmMandateRegistration(clsSocketLayer socket)
        {
            mobjSocketLayer = socket;
            InitializeComponent();
        }

        #endregion CONSTRUCTOR

        /// <summary>
        /// Escapes single quotes of a value placed inside a SQL string literal
        /// </summary>
        private static string SqlSafe(string pstrValue)
        {
            // Doubles every single quote so the value can sit inside a '...' SQL literal; for
            // example AB'1 becomes AB''1. A null input returns null, and other characters pass
            // through unchanged.
            return pstrValue == null ? null : pstrValue.Replace("'", "''");
        }

        #region EVENTS

      
        #region Button Events

        /// <summary>
        /// Closes this dialog through the MDI form's gobjfrmMadatereg reference. After that
        /// reference is set to null, the MDI form has to create a new instance the next time it
        /// needs this dialog.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            try
            {

                // When a search result was loaded, the flag is reset to false so the next form
                // does not see a stale true value.
                if (clsVariables.isSearchResultLoaded)
                {
                    clsMain.gobjFrmMdi.gobjfrmMadatereg.Close();
                    clsVariables.isSearchResultLoaded = false;
                }
                // The form is released from the MDI form's tracking before the reference is closed
                // and cleared.
                clsMain.gobjFrmMdi.ReleaseMyForm(this);
                clsMain.gobjFrmMdi.gobjfrmMadatereg.Close();
                clsMain.gobjFrmMdi.gobjfrmMadatereg = null;
            }
            catch (Exception ex)
            {
                //Create log instance
                clsBALCommon.gobjclsFunction.LogInformation(EnumLogFOR.ApplicationPerformance, "frmMandateReg", "btnCancel_Click", ex);
            }


        }

         #endregion Button Events

        private void label4_Click(object sender, EventArgs e)
        {
           
        }

        private void txtAmount_TextChanged(object sender, EventArgs e)
        {

        }


        /// <summary>
        /// Sets the starting state. Hides the plain text boxes, fixes the mandate type, sets the
        /// date range and the default amount, and for operator users loads the client at once.
        /// </summary>
        private void frmMandateRegistration_Load(object sender, EventArgs e)
        {

            // The bank-name and account-number text boxes share their positions with cboBankName
            // and cboAccountDetails (see the designer). They are hidden and disabled so only the
            // combo boxes are seen and used.
            txtBankName.Enabled = false;
            txtBankName.Visible = false;

            txtAccNum.Enabled = false;
            txtAccNum.Visible = false;
           
            lblErrMsg.Text = "";

            // Default amount. Submit sends the box's text as it is, with no numeric parsing, so
            // whatever the user types here becomes the amount parameter.
            txtAmount.Text = "100000";
           cboDatePick.Format = DateTimePickerFormat.Custom;
            cboDatePick.CustomFormat = ("dd MMM yyyy");

            // Records the picker's first value, the current date-time, before the range is set.
            // Submit replaces this string later.
            dt = cboDatePick.Value.ToString("dd-MM-yyyy HH:mm:ss");

           
            // Only today or later can be picked as the end date.
            cboDatePick.MinDate = DateTime.Today;
            DateTime ldtDate = cboDatePick.Value;

            // Upper limit is 30 years from the picker's starting value. If the picker starts on
            // day D, MaxDate becomes D plus 30 years.
            ldtDate = ldtDate.AddYears(30);
            cboDatePick.MaxDate = ldtDate;

            // Then one day earlier: D plus 30 years minus 1 day. MaxDate is lowered first and
            // Value is set afterwards, so Value is never assigned outside the allowed range.
            ldtDate = ldtDate.AddDays(-1);
            cboDatePick.MaxDate = ldtDate;
            cboDatePick.Value = ldtDate;
         
            // Both mandate types are listed, but the combo is fixed to E-Mandate and disabled, so
            // the user cannot change it.
            cboMandateType.Items.Add("Physical Mandate");
            cboMandateType.Items.Add("E-Mandate");
            cboMandateType.Text = "E-Mandate";
            cboMandateType.Enabled = false;

            // Setting Checked to true and then false raises CheckedChanged twice. The final state
            // is unchecked, so the date picker stays enabled and Submit uses the picked date as
            // the end date.
            chkUntilCanceled.Checked = true;

            chkUntilCanceled.Visible = false;
            chkUntilCanceled.Enabled = false;

            chkUntilCanceled.Checked = false;

            // The settlement type controls stay hidden until txtClientIDMandate_Leave finds the
            // client type "NR".
            cboSetType.Visible = false;
            lblSetttype.Visible = false;


            // Operator ('O') and Speedex operator users are fixed to the global client ID. The box
            // is locked, so the Leave handler is called directly to check the ID and load the
            // banks. Setting Text first raises TextChanged, which clears any bank and account
            // data.
            if (clsVariables.gstrUserType == 'O'.ToString() || clsVariables.gstrUserType == clsBALCommon.gobjclsVariable.OPERATOR_SPEEDEX_USER.ToString())
            {
                txtClientIDMandate.Text = clsVariables.gstrClientId;
                txtClientIDMandate.Enabled = false;
                txtClientIDMandate_Leave(sender, e);
            }
            else
            {
                // All other user types start with an empty box. Setting it to empty also raises
                // TextChanged, which clears the bank and account controls.
                txtClientIDMandate.Text = string.Empty;
            }
        }

        private void frmMandateRegistration_FormClosed(object sender, FormClosedEventArgs e)
        {

        }

        private void frmMandateRegistration_Activated(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Checks the client ID and loads its banks. Only user types 'T', 'O' and the Speedex
        /// operator get past the first check; for any other type, leaving the box does nothing.
        /// </summary>
        private void txtClientIDMandate_Leave(object sender, EventArgs e)
        {
            try
            {
              
                if (clsVariables.gstrUserType == 'T'.ToString() || clsVariables.gstrUserType == 'O'.ToString() ||
                      clsVariables.gstrUserType == clsBALCommon.gobjclsVariable.OPERATOR_SPEEDEX_USER.ToString())
                {

                    bool blnIsValid = false;
                    string lstrErrorMsg = string.Empty;
                    DataTable ldtbl = new DataTable();

                    // A blank or whitespace-only ID stops here with "Please enter the Client Id".
                    if ((txtClientIDMandate.Text.Trim() != ""))
                    {
                        // Client_Validation has four outcomes. Valid with a message shows the
                        // message in a box and continues. Valid with no message continues quietly.
                        // Invalid with no message shows the generic label text and stops. Invalid
                        // with a message puts that message in the label and stops.
                        blnIsValid = clsBALCommon.gobjclsValidation.Client_Validation(txtClientIDMandate.Text.Trim(), "CLI", ref lstrErrorMsg);

                        if (blnIsValid && (lstrErrorMsg != string.Empty))
                        {
                            clsBALCommon.gobjclsFunction.MessageBoxShow(lstrErrorMsg, MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                        else if (!blnIsValid && (lstrErrorMsg == string.Empty))
                        {
                            txtClientIDMandate.Enabled = true;
                            lblErrMsg.Text = "Please enter a valid client id";
                            return;

                        }
                        else if (!blnIsValid && (lstrErrorMsg != string.Empty))
                        {
                            lblErrMsg.Text = lstrErrorMsg;
                            return;
                        }
                        // Reached only for a valid ID. The trimmed ID becomes the global client
                        // ID, which PopulateBankDetailsTcp, the bank lookups and Submit (for
                        // operators) all read.
                        lblErrMsg.Text = "";

                        //GET THE TYPE OF CLIENT
                        clsVariables.gstrClientId = txtClientIDMandate.Text.Trim();
                    }
                    else
                    {
                        lblErrMsg.Text = "Please enter the Client Id";
                        return;
                    }


                    // LocalClientStatus decides whether the client type is read from client_master
                    // or from remote_client_master.
                    if (clsBALCommon.gobjclsVariable.LocalClientStatus)
                    {
                        ldtbl = clsBALCommon.gobjclsFunction.ExecuteReader("Select CM_CLIENT_TYPE from client_master where cm_entity_id = '" + SqlSafe(txtClientIDMandate.Text.Trim()) + "'");
                    }
                    else
                    {
                        ldtbl = clsBALCommon.gobjclsFunction.ExecuteReader("Select CM_CLIENT_TYPE from remote_client_master where cm_entity_id = '" + SqlSafe(txtClientIDMandate.Text.Trim()) + "'");
                    }

                 // gstrOWSClientType changes only when a row is found. If no row is found, it
                 // keeps the value from the previous client.
                 if (ldtbl != null && ldtbl.Rows.Count > 0)
                    {
                        RaldeVia.MiraVex.clsVariables.gstrOWSClientType = ldtbl.Rows[0]["CM_CLIENT_TYPE"].ToString();
                    }
                    ldtbl = null;

                    // Only clients of type "NR" see the settlement type selector, and
                    // cboAccountDetails_SelectedIndexChanged fills it only for them.
                    if (clsVariables.gstrOWSClientType == "NR")
                    {

                        cboSetType.Visible = true;
                        lblSetttype.Visible = true;
                    }
                    else
                    {
                        cboSetType.Visible = false;
                        lblSetttype.Visible = false;
                    }



                    RaldeVia.MiraVex.clsVariables.gstrClientId = txtClientIDMandate.Text.Trim();

                    // Old settlement types are removed, because they belonged to the previous
                    // client's accounts.
                    cboSetType.Items.Clear();
                    DataTable ldtbl1 = new DataTable();

                    // In MF mode only bank rows with EBD_RES_STATUS 0, 2 or 4 count. Otherwise all
                    // the client's bank rows count. The number of rows decides the path below.
                    if (clsBALCommon.gobjclsVariable.gblnFromMF)
                    {
                        ldtbl1 = clsBALCommon.gobjclsFunction.ExecuteReader("SELECT DISTINCT EBD_BM_BANK_CODE FROM ENTITY_BANK_DETAILS WHERE EBD_EM_ENTITY_ID = '" + SqlSafe(txtClientIDMandate.Text.Trim()) + "' and EBD_RES_STATUS in ('0','2','4')");
                    }
                    else
                    {
                        ldtbl1 = clsBALCommon.gobjclsFunction.ExecuteReader("SELECT DISTINCT EBD_BM_BANK_CODE, EBD_DEFAULT_AC FROM ENTITY_BANK_DETAILS WHERE EBD_EM_ENTITY_ID = '" + SqlSafe(txtClientIDMandate.Text.Trim()) + "'");
                    }

                    // A non-null but empty result means the database has no banks for this client,
                    // so they are requested from the ORS over TCP. A null result falls to the
                    // database path instead.
                    if (ldtbl1 != null && ldtbl1.Rows.Count == 0)
                    {
                        clsBALCommon.gobjclsFunction.LogInformation(EnumLogFOR.ApplicationPerformance, "frmAdhocHoldRelease:txtClientIDBank_Leave", "Sending ORS request for client id: " + txtClientIDMandate.Text.Trim());
                        PopulateBankDetailsTcp(clsVariables.gstrClientId);
                    }
                    else
                    {
                        clsBALCommon.gobjclsFunction.LogInformation(EnumLogFOR.ApplicationPerformance, "frmAdhocHoldRelease:txtClientIDBank_Leave", "Getting data from DB for client id: " + txtClientIDMandate.Text.Trim());
                        PopulateClientBankDetails();
                    }
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(EnumLogFOR.ApplicationPerformance, "frmMandateRegistration", "txtClientIDMandate_Leave", ex);
            }
        }

        /// <summary>
        /// Populates the Available Banks and EntityDp ids
        /// </summary>
        public void PopulateClientBankDetails()
        {
            // lcmbBankDetails is a temporary second target for the shared populate routines. Only
            // cboBankName is on the form.
            ComboBox lcmbBankDetails = new ComboBox();

            // When called from a non-UI thread, the call is re-run on the UI thread and this pass
            // returns, so the combo is filled only once.
            if (InvokeRequired)
            {
                this.Invoke(new PopulateBankDetails(PopulateClientBankDetails));
                return;
            }

            //POPULATE THE BANK AND DP DETAILS (VARIABLES GSTRCLIENTID AND GSTRCLIENTSERIAL WILL GET UPDATED FOR THE GIVEN CLIENT
            if (clsBALCommon.gobjclsVariable.gblnFromMF)
            {
                // MF mode uses the MF-specific populate routine; all other modes use the general
                // bank/DP routine. Both fill cboBankName for the global client ID.
                clsBALCommon.gobjclsFunction.PopulateAccDetailsForMF(ref cboBankName, ref lcmbBankDetails, clsVariables.gstrClientId);
            }
            else
            {
                clsBALCommon.gobjclsFunction.Populate_BankDp_Details(ref cboBankName, ref lcmbBankDetails, clsVariables.gstrClientId);
            }
        }

        //Popultes Bank and Dp details based on Tcp requests

        /// <summary>
        /// Sends the request to the ORS for DP and bank details
        /// </summary>
        /// <param name="clientID"></param>
        public void PopulateBankDetailsTcp(string clientID)
        {
            if (InvokeRequired)
            {
                this.Invoke(new PopulateBankDetails(PopulateClientBankDetails));
                return;
            }

            try
            {
                string lstrExchg = string.Empty;
                string lstrSeg = string.Empty;
                InteractiveStructure.INT_OWS_CLIENT_BANK_DP_REQ linObj;
                linObj = new InteractiveStructure.INT_OWS_CLIENT_BANK_DP_REQ();


                DataTable dt = new DataTable();

                clsVariables.gblnOWSCliBankDone = false;
                clsVariables.gblnOWSCliDPDone = false;

                //FILL THE STRUCTURE
                linObj.IntReqHeader.MsgLength = (short)Marshal.SizeOf(linObj);
                // The header carries the request transcode and the logged-in user's ID and type.
                // MsgLength, set just before, is the unmanaged size of the whole structure as
                // worked out by Marshal.SizeOf.
                linObj.IntReqHeader.InternalTransCode = (short)clsConstantsEnums.EnumInternalTranscode.TC_INT_OWS_CLIENT_BANK_DETAILS_REQ;
                linObj.IntReqHeader.UserIdOrLogPktId = Convert.ToInt32(clsBALCommon.gobjclsLogin.UserId);
                linObj.IntReqHeader.UserTypeOrLogInfoType = Convert.ToString(clsBALCommon.gobjclsLogin.UserType).ToCharArray();

                // The first flag that is true, checked in this order, sets the exchange and
                // segment: NSE "E", NSE "D", BSE "E", BSE "D", NSE "F". If none is set, both stay
                // empty.
                if (clsVariables.gblnNSE)
                {
                    lstrExchg = "NSE";
                    lstrSeg = "E";
                }
                else if (clsVariables.gblnNSEDrv)
                {
                    lstrExchg = "NSE";
                    lstrSeg = "D";
                }
                else if (clsVariables.gblnBSE)
                {
                    lstrExchg = "BSE";
                    lstrSeg = "E";
                }
                else if (clsVariables.gblnBSEDrv)
                {
                    lstrExchg = "BSE";
                    lstrSeg = "D";
                }
                else if (clsVariables.gblnNSECdx)
                {
                    lstrExchg = "NSE";
                    lstrSeg = "F";
                }

                // In MF mode an NSE or BSE MF flag overrides the choice above with segment "M".
                // With neither MF flag set, the earlier values stay.
                if (clsBALCommon.gobjclsVariable.gblnFromMF)
                {
                    if (clsVariables.gblnNSEMF)
                    {
                        lstrExchg = "NSE";
                        lstrSeg = "M";
                    }
                    else if (clsVariables.gblnBSEMF)
                    {
                        lstrExchg = "BSE";
                        lstrSeg = "M";
                    }
                }

                linObj.IntReqHeader.SeqNo = 50055;
                // Fixed-width character fields. "NSE" is padded to six characters, and an empty
                // segment becomes one space. The client ID is padded to 12, but PadRight does not
                // shorten an ID longer than 12.
                linObj.IntReqHeader.ExcgId = lstrExchg.PadRight(6).ToCharArray();
                linObj.IntReqHeader.Segment = lstrSeg.PadRight(1).ToCharArray();
                linObj.ClientId = clsVariables.gstrClientId.PadRight(12).ToCharArray();

                // Twiddle is called after every field is set and before serialization, so it works
                // on the finished structure.
                linObj.Twiddle();


                //CONVERT THE STRUCTURE TO BYTE ARRAY
                byte[] lbyteArray = clsBALCommon.RawSerialize(linObj);

                //SEND THE REQUEST TO THE ORS
                clsMain.gobjFrmMdi.SendDataToOrs(lbyteArray);
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(EnumLogFOR.ApplicationPerformance, "frmMandateRegistration", "PopulateBankDetailsTcp", ex, string.Empty, EnumCriticality.Critical, EnumRespOutputColor.Green, string.Empty, EnumRequestType.Response);
            }
        }

        /// <summary>
        /// Binds the chosen bank's accounts for the current client. The bank code appears as a
        /// tooltip, and the accounts are shown masked while their real numbers are kept as values.
        /// </summary>
        private void cboBankName_SelectedIndexChanged(object sender, EventArgs e)
        {
            lblErrMsg.Text = "";
            try
            {
                DataTable ldt = new DataTable();

                int lintAccs = 0;

                DataTable ldtBnkRecord = new DataTable();
                clsBALCommon.gobjclsFunction.InitializeBankDT(ref ldtBnkRecord);
                DataRow ldr;



                // Segment code "C" limits both BANK_MASTER lookups in this handler.
                string lstrSegCode = "C";
                

                ldt = clsBALCommon.gobjclsFunction.ExecuteReader("SELECT BM_BANK_CODE FROM BANK_MASTER WHERE BM_BANK_NAME = '" + SqlSafe(cboBankName.Text.Trim())
                            + "' AND BM_SEGMENT_TYPE = '" + lstrSegCode + "'");

                if (ldt != null && ldt.Rows.Count > 0)
                {
                    ToolTip t = new ToolTip();
                    t.SetToolTip(cboBankName, "Bank Id: " + ldt.Rows[0]["BM_BANK_CODE"]?.ToString());
                }

                string bankCode = ldt.Rows[0]["BM_BANK_CODE"].ToString();

                ldt = null;

                

                // The old binding is removed before the new account query runs, so the previous
                // bank's accounts are not shown.
                cboAccountDetails.DataSource = null;

                // Accounts must belong to the bank with this name and segment "C" and to the
                // global client ID, and must have EBD_STATUS 'E'.
                ldt = clsBALCommon.gobjclsFunction.ExecuteReader("SELECT EBD_ACC_NUMBER, EBD_DEFAULT_AC,EBD_RES_STATUS FROM ENTITY_BANK_DETAILS"
                                                        + " WHERE EBD_BM_BANK_CODE = (SELECT BM_BANK_CODE FROM BANK_MASTER WHERE BM_BANK_NAME = '"
                                                        + SqlSafe(cboBankName.Text.Trim()) + "' AND BM_SEGMENT_TYPE = '"
                                                        + lstrSegCode + "' ) and EBD_EM_ENTITY_ID = '" +
                                                        SqlSafe(RaldeVia.MiraVex.clsVariables.gstrClientId) + "'" +
                                                        "AND EBD_STATUS = 'E' ");

                if (ldt == null || ldt.Rows.Count < 0)
                    return;

                lintAccs = 0;
                string lstrDefaultAccount = string.Empty;
                string lstrInputType = string.Empty;
                string lstrDefAccNo = string.Empty;
                lintAccs = ldt.Rows.Count;

                for (int i = 0; i < ldt.Rows.Count; i++)
                {
                    ldr = ldtBnkRecord.NewRow();
                    // Each account gets two columns: the MaskString form for display and the real
                    // number as the value. SelectedValue then returns the real number that Submit
                    // and the account handler put in their queries.
                    ldr["EBD_ACC_NUM_MASKED"] = clsBALCommon.gobjclsFunction.MaskString(ldt.Rows[i]["EBD_ACC_NUMBER"].ToString());
                    ldr["EBD_ACC_NUM_ACTUAL"] = ldt.Rows[i]["EBD_ACC_NUMBER"].ToString();
                    ldtBnkRecord.Rows.Add(ldr);

                    // DisplayMember and ValueMember point at the two columns of ldtBnkRecord, so
                    // the combo lists masked numbers while returning real ones.
                    cboAccountDetails.DataSource = ldtBnkRecord;
                    cboAccountDetails.ValueMember = "EBD_ACC_NUM_ACTUAL";
                    cboAccountDetails.DisplayMember = "EBD_ACC_NUM_MASKED";

                    if (ldt.Rows[i]["EBD_DEFAULT_AC"].ToString() == "Y")
                    {
                        string s = ldt.Rows[i]["EBD_ACC_NUMBER"].ToString();

                    }

                }
                ldt = null;

            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(EnumLogFOR.ApplicationPerformance, "frmMandateRegistration", "cboBankName_SelectedIndexChanged", ex, string.Empty, EnumCriticality.Critical, EnumRespOutputColor.Green, string.Empty, EnumRequestType.Response);
            }
        }

        /// <summary>
        /// In MF mode the MDI form opens its shared client list under the AdHoc_Hold_Release form
        /// code. In other modes this form opens its own client list.
        /// </summary>
        private void txtClientIDMandate_DoubleClick(object sender, EventArgs e)
        {
            try
            {
                if (clsBALCommon.gobjclsVariable.gblnFromMF)
                {
                    clsMain.gobjFrmMdi.OpenClientListFromAddHoc((int)clsConstantsEnums.EnumForms.AdHoc_Hold_Release, txtClientIDMandate.Text.Trim());
                }
                else
                {
                    ShowClientList();
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(EnumLogFOR.ApplicationPerformance, "frmMandateRegistration", "txtClientIDBank_DoubleClick", ex);
            }
        }
        /// <summary>
        /// Opens the client list, or reuses the one the MDI form already holds. Either way it sets
        /// the list's form code and the typed ID, and subscribes SetClient so a choice comes back
        /// here.
        /// </summary>
        private void ShowClientList()
        {
            try
            {
                if (clsMain.gobjFrmMdi.gobjfrmClientList == null)
                {
                    clsMain.gobjFrmMdi.gobjfrmClientList = new frmClientList();
                    clsMain.gobjFrmMdi.gobjfrmClientList.Owner = clsMain.gobjFrmMdi;

                    // The form code goes with the list and comes back to SetClient, which acts
                    // only on MandateRegID.
                    clsMain.gobjFrmMdi.gobjfrmClientList.enumForm = clsConstantsEnums.EnumForms.MandateRegID;
                    clsMain.gobjFrmMdi.gobjfrmClientList.SetClientSent += new frmClientList.SetClient(SetClient);
                    clsMain.gobjFrmMdi.gobjfrmClientList.ClientId = txtClientIDMandate.Text.Trim();
                    clsMain.gobjFrmMdi.gobjfrmClientList.Show();
                }
                else
                {
                    clsMain.gobjFrmMdi.gobjfrmClientList.ClientId = txtClientIDMandate.Text.Trim();
                    clsMain.gobjFrmMdi.gobjfrmClientList.enumForm = clsConstantsEnums.EnumForms.MandateRegID;
                    clsMain.gobjFrmMdi.gobjfrmClientList.SetClientSent += new frmClientList.SetClient(SetClient);
                    clsMain.gobjFrmMdi.gobjfrmClientList.Activate();
                }

            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(EnumLogFOR.ApplicationPerformance, "frmMandateRegistration", "ShowClientList", ex);
            }
        }
        /// <summary>
        /// Takes the client chosen in the list. Copying it into the box raises TextChanged, which
        /// clears the bank and account controls. The list is then closed and the MDI form's
        /// reference to it is cleared, so ShowClientList makes a new list next time.
        /// </summary>
        private void SetClient(clsConstantsEnums.EnumForms penumForm)
        {
            try
            {
                if (penumForm == clsConstantsEnums.EnumForms.MandateRegID)
                {
                    if (clsMain.gobjFrmMdi.gobjfrmClientList != null)
                    {
                        txtClientIDMandate.Text = clsMain.gobjFrmMdi.gobjfrmClientList.ClientId;

                        //after this event is fired close the form and erase the pointer
                        clsMain.gobjFrmMdi.gobjfrmClientList.Close();
                        clsMain.gobjFrmMdi.gobjfrmClientList = null;
                    }
                    //This is to set the focus on the main form
                    this.Focus();



                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(EnumLogFOR.ApplicationPerformance, "frmMandateRegistration", "SetClient", ex);
            }
        }


        /// <summary>
        /// Checks the inputs, resolves the bank code and account type from the database, builds the
        /// end date and sends the register request over HTTP. The reply goes to
        /// ProcessMandateResponse.
        /// </summary>
        private void btnSubmit_Click(object sender, EventArgs e)
        {
            lblErrMsg.Text = "";

            try
            {

                string lstrClientCode = string.Empty;
                string lstrSelect = string.Empty;
                DataTable ldt = null;
                string lstrAccountNumber = string.Empty;
                string lstrDefaultAccount = string.Empty;
                string lstrIntMandateReqTcp = string.Empty;
                string lstrUrl = string.Empty;
                string lstrIfscCode = string.Empty;
                string lstrTemp = string.Empty;

                string linsfixedDate = string.Empty;

                string lEntityId = string.Empty;

                string lstrTerminal = string.Empty;
                string latMandateResult = string.Empty;
                string latMandateResult2 = string.Empty;

                // The start date comes from when the form was created, not from the picker.
                string linsStartDate = startDate.ToString("yyyy-MM-dd HH:mm:ss");
                DateTime l_selectedenddate = cboDatePick.Value;

                // Operator (O) and Speedex operator: global client ID and the Speedex terminal, as
                // Load locks the box to it. Type T: the typed client ID and terminal "TWS".
                if(clsVariables.gstrUserType == 'O'.ToString() || clsVariables.gstrUserType==clsBALCommon.gobjclsVariable.OPERATOR_SPEEDEX_USER.ToString())
                {
                    // The terminal is the Speedex terminal for operator types and "TWS" for type
                    // 'T'.
                    lstrTerminal = clsBALCommon.gobjclsVariable.OPERATOR_SPEEDEX_TERMINAL;
                }
                else if (clsVariables.gstrUserType == 'T'.ToString())
                {
                    lstrTerminal = "TWS";
                }
                //FOR OPERATOR
                if (clsVariables.gstrUserType == 'O'.ToString() || clsVariables.gstrUserType == clsBALCommon.gobjclsVariable.OPERATOR_SPEEDEX_USER.ToString())
                {
                    // Operators submit for the global client ID. Type 'T' uses the box's text
                    // untrimmed. Any other type gets an error box and nothing is sent.
                    lEntityId = clsVariables.gstrClientId;
                }
                    //FOR TERMINAL
                else if (clsVariables.gstrUserType == 'T'.ToString())
                {
                    lEntityId = txtClientIDMandate.Text;
                }
                else
                {
                    clsBALCommon.gobjclsFunction.MessageBoxShow("There is some error in the application", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                    return;
                }

                // Checks run in this order: bank, account, amount, IFSC. The first empty one sets
                // the label and stops. The amount is only checked for being non-empty.
                if (cboBankName.Text.Trim() == string.Empty)
                {
                    lblErrMsg.Text = "Please Enter Bank Name.";
                    return;
                }
                else
                {
                    lstrClientCode = cboBankName.Text.ToString();
                }

                if (cboAccountDetails.Text.Trim() == string.Empty)
                {
                    lblErrMsg.Text = "Please Enter Account Number.";
                    return;
                }

                if (txtAmount.Text.Trim() == string.Empty)
                {
                    lblErrMsg.Text = "Please enter Amount.";
                    return;
                }

                if (txtIFSC.Text.Trim() != string.Empty || txtIFSC.Text.Trim() !="")
                {
                    lstrIfscCode = txtIFSC.Text.Trim();

                }
                else 
                { 
                    lblErrMsg.Text="Please enter valid IFSC Code";
                    return;
                }

                // The real account number, from the bound table's value column, not the masked
                // text that is shown.
                lstrAccountNumber = cboAccountDetails.SelectedValue.ToString().Trim();

                latMandateResult = txtAmount.Text.ToString();
                // The cancel button is disabled while the request runs. Every early return from
                // here on, and ProcessMandateResponse, enables it again.
                lblErrMsg.Text = " Request under process, please wait...";

                btnCancel.Enabled = false;
                // Spaces are removed from the bank name sent in bankName; for example "Some Bank"
                // becomes "SomeBank".
                lstrTemp = cboBankName.Text.Trim();
                lstrTemp = lstrTemp.Replace(" ", string.Empty);
                string lstrError = string.Empty;
                string lstrNSEClientId = string.Empty;

                int lintpoa = 0;

                // The bank code is found by name alone, with no segment filter; the first row's
                // code is used.
                lstrSelect = "SELECT BM_BANK_CODE,BM_AGENCY_ID FROM BANK_MASTER WHERE BM_BANK_NAME = '" + SqlSafe(lstrClientCode) + "'";
                ldt = clsBALCommon.gobjclsFunction.ExecuteReader(lstrSelect);

                if (ldt != null && ldt.Rows.Count > 0)
                {
                    lstrClientCode = ldt.Rows[0]["BM_BANK_CODE"].ToString();
                }
                else
                {
                    lblErrMsg.Text = "There is some problem in Bank Master";
                    btnCancel.Enabled = true;
                    return;
                }

                // The account type (EBD_ACC_TYPE) found here is sent as accType. A missing row
                // stops the submit with an error in the label.
                lstrSelect = "SELECT EBD_ACC_CUSTOMER_ID,EBD_ACC_TYPE FROM ENTITY_BANK_DETAILS WHERE EBD_ACC_NUMBER = '" + SqlSafe(lstrAccountNumber) + "' AND EBD_BM_BANK_CODE ='" + SqlSafe(lstrClientCode) + "'";
                ldt = clsBALCommon.gobjclsFunction.ExecuteReader(lstrSelect);

                if (ldt != null && ldt.Rows.Count > 0)
                {
                    string linsCustomerId = ldt.Rows[0]["EBD_ACC_CUSTOMER_ID"].ToString();
                    lstrDefaultAccount = ldt.Rows[0]["EBD_ACC_TYPE"].ToString();

                }
                else
                {
                    lblErrMsg.Text = "There is some problem in Entity Bank Details";
                    btnCancel.Enabled = true;
                    return;
                }

                dt = l_selectedenddate.ToString("yyyy-MM-dd HH:mm:ss");

                // With "until cancelled" ticked, the end date is the picked date plus 100 years;
                // otherwise it is the picked date. Both keep the picker's time of day in
                // yyyy-MM-dd HH:mm:ss form.
                if (chkUntilCanceled.Checked)
                {
                    
                    l_selectedenddate = l_selectedenddate.AddYears(100);
                    dt = l_selectedenddate.ToString("yyyy-MM-dd HH:mm:ss");

                }
                else
                {
                    dt = l_selectedenddate.ToString("yyyy-MM-dd HH:mm:ss");
                }

                if (string.IsNullOrEmpty(lstrError) && lintpoa == 0)
                {
                    // On the public network with the matching organisation code, the whole
                    // register URL is UTF-8 encoded, Base64 wrapped and sent as PublicNetReq with
                    // FwdTo=BankDp on the same base URL.
                    if (clsVariables.gbPublicChk && "SBI".Equals((clsVariables.gstrOrganisation)))
                    {
                        lstrUrl = clsBALCommon.gobjclsLogin.ITS_Mandate_URL + "method=register&userID=" + clsBALCommon.gobjclsLogin.UserId + "&clientId=" + lEntityId + "&amount=" + latMandateResult + "&accountNo=" + lstrAccountNumber + "&accType=" + lstrDefaultAccount + "&codeIFSC=" + lstrIfscCode + "&startDate=" + linsStartDate.Trim() + "&endDate=" + dt.Trim() + "&terminal=" + lstrTerminal + "&panNo=" + PANNo +  "&bankName=" + lstrTemp+"&setType=0";
                        lstrUrl = clsBALCommon.gobjclsLogin.ITS_Mandate_URL + "FwdTo=BankDp&PublicNetReq=" + Convert.ToBase64String(System.Text.Encoding.UTF8.GetBytes(lstrUrl));

                    }
                    else
                    {
                        lstrUrl = clsBALCommon.gobjclsLogin.ITS_Mandate_URL + "method=register&userID=" + clsBALCommon.gobjclsLogin.UserId + "&clientId=" + lEntityId + "&amount=" + latMandateResult + "&accountNo=" + lstrAccountNumber + "&accType=" + lstrDefaultAccount + "&codeIFSC=" + lstrIfscCode + "&startDate=" + linsStartDate.Trim() + "&endDate=" + dt.Trim() + "&terminal=" + lstrTerminal + "&panNo=" + PANNo + "&bankName=" + lstrTemp+"&setType=0";
                    }

                    // The server reply is handled here, and PANNo is cleared after every register
                    // attempt.
                    ProcessMandateResponse(clsBALCommon.gobjclsFunction.OnlineHoldReqResp(lstrUrl, ""));
                    PANNo = string.Empty;
                }
                    //case for poa not allowed
                else if (string.IsNullOrEmpty(lstrError) && 1 == lintpoa)
                {
                    clsBALCommon.gobjclsFunction.LogInformation(EnumLogFOR.ApplicationPerformance, "frmAdhocHoldRelease:btnBankSubmit_Click", lblErrMsg.Text.ToString());
                }
                    //case for poa allowed and error
                else if (2 == lintpoa)
                {
                    clsBALCommon.gobjclsFunction.LogInformation(EnumLogFOR.ApplicationPerformance, "frmAdhocHoldRelease:btnBankSubmit_Click", "Inside the poa error case. POA Eligibility is: " + lintpoa.ToString() + " Error: " + lstrError);
                }
                    //case for default - no such case happpens
                else
                {
                    //log procedure error
                    if (string.IsNullOrEmpty(lstrError))
                    {
                        lstrError = "There is some issue in getting data.";
                        clsBALCommon.gobjclsFunction.LogInformation(EnumLogFOR.ApplicationPerformance, "frmAdhocHoldRelease:btnBankSubmit_Click", "Error String is empty.");
                    }

                    clsBALCommon.gobjclsFunction.LogInformation(EnumLogFOR.ApplicationPerformance, "frmAdhocHoldRelease:btnBankSubmit_Click", "Inside the default error case. POA Eligibility is: " + lintpoa.ToString() + " Error: " + lstrError);
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(EnumLogFOR.ApplicationPerformance, "frmMandateRegistration", "btnSubmit_Click", ex, string.Empty, EnumCriticality.Critical, EnumRespOutputColor.Green, string.Empty, EnumRequestType.Response);
            }

        }

        /// <summary>
        /// Reads a reply of the form "RESULT|text", splitting at the first '|' only. For example,
        /// "Success|M1|x" gives RESULT "Success" and text "M1|x". The UI controls are enabled again
        /// on each outcome path.
        /// </summary>
        private void ProcessMandateResponse(string RspStr)
        {
            try
            {
                string RESULT = string.Empty;
                string StrResult = string.Empty;
                string ClientMobile = string.Empty;

                // With no reply, the progress text is cleared and cancel is enabled again, with no
                // message shown.
                if (RspStr == null)
                {
                    lblErrMsg.Text = "";
                    btnCancel.Enabled = true;
                    return;
                }

                string[] ChuckedData;

                // At most two parts. A reply with no '|' gives one part, which is treated below as
                // an interface error.
                ChuckedData = RspStr.Split(new char[] { '|' }, 2);

                clsBALCommon.gobjclsFunction.LogInformation(EnumLogFOR.ApplicationPerformance, "ProcessBankResp: ", "Response from ITS: " + RspStr, null, string.Empty, EnumCriticality.Critical, EnumRespOutputColor.Black, string.Empty, EnumRequestType.WebResponse);
                lblErrMsg.Text = string.Empty;

                //SUCCESS

                //Empty Record
                if ((ChuckedData.Length - 1) != 1)
                {
                    btnSubmit.Enabled = true;
                    btnCancel.Enabled = true;
                    clsBALCommon.gobjclsFunction.MessageBoxShow("There is some problem in interfacing with the ITS Servlet. Contact the System Administrator", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }

                //HTML RESPONSE
                if (ChuckedData[0].Length > 5)
                {
                    // The first part has to be longer than five characters before Substring(0, 6)
                    // can be read. A first part starting with "<html>" is taken to be a proxy
                    // page.
                    if (ChuckedData[0].Substring(0, 6).ToString() == "<html>")
                    {
                        btnSubmit.Enabled = true;
                        btnCancel.Enabled = true;
                        clsBALCommon.gobjclsFunction.MessageBoxShow("Proxy has denied connection to the ITS web server.\r\nPlease contact your network (LAN) administrator.", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        return;
                    }
                }

                RESULT = ChuckedData[0].ToString();
                StrResult = ChuckedData[1].ToString();

                // Only "Success" or "success" counts as success, and the text is shown as the
                // mandate ID. Any other result is shown as RESULT and text joined with no
                // separator.
                if (RESULT == "Success" || RESULT == "success")
                {
                        clsBALCommon.gobjclsFunction.MessageBoxShow("Mandate ID Generation Successful. The Mandate ID is : " + StrResult, MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else
                {
                    clsBALCommon.gobjclsFunction.MessageBoxShow(RESULT + StrResult, MessageBoxButtons.OK, MessageBoxIcon.Information);
                }

                //RESTORE THE UI

                btnSubmit.Enabled = true;
                btnCancel.Enabled = true;
                lblErrMsg.Text = string.Empty;
                if (clsMain.gobjFrmMdi.gobjfrmAdhocHoldRelease != null)
                {
                    bool ls =clsMain.gobjFrmMdi.gobjfrmMadatereg.Visible;
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(EnumLogFOR.ApplicationPerformance, "frmAdhocHoldRelease_ProcessDPResp", string.Empty, ex, string.Empty, EnumCriticality.Critical);
            }
        }

        /// <summary>
        /// Ticking "until cancelled" disables the date picker, because Submit then ignores the
        /// picked limit and adds 100 years.
        /// </summary>
        private void chkUntilCanceled_CheckChanged(object sender, EventArgs e)
        {
            if (chkUntilCanceled.Checked)
            {
                this.cboDatePick.Enabled = false;
            }
            else
            {
                this.cboDatePick.Enabled = true;
            }
        }


        /// <summary>
        /// For "NR" clients, fills the settlement types. Then, for one chosen account, fills the
        /// IFSC code and PANNo from the database.
        /// </summary>
        private void cboAccountDetails_SelectedIndexChanged(object sender, EventArgs e)
        {
            lblErrMsg.Text = "";
            try
            {

                // Settlement types come from EBD_RES_STATUS, turned into text by
                // GetSettlementTypeString. Empty statuses are skipped, duplicates are added once
                // and the first type is selected. A status that is not a number makes
                // Convert.ToInt32 throw, and the outer catch logs it.
                if (clsVariables.gstrOWSClientType == "NR")
                {
                    DataTable ldt = new DataTable();
                    cboSetType.Enabled = true;

                    string lstrSegCode = "C";


                    if (cboAccountDetails.Text != "ALL")
                    {
                        ldt = clsBALCommon.gobjclsFunction.ExecuteReader("SELECT EBD_RES_STATUS FROM ENTITY_BANK_DETAILS"
                                                         + " WHERE EBD_BM_BANK_CODE = (SELECT BM_BANK_CODE FROM BANK_MASTER WHERE BM_BANK_NAME = '"
                                                         + SqlSafe(cboBankName.Text.Trim()) + "' AND BM_SEGMENT_TYPE = '"
                                                         + lstrSegCode + "' ) and EBD_ACC_NUMBER = '" + SqlSafe(cboAccountDetails.SelectedValue.ToString().Trim()) + "' and EBD_EM_ENTITY_ID = '" +
                                                               SqlSafe(RaldeVia.MiraVex.clsVariables.gstrClientId) + "'" +
                                                         "AND EBD_STATUS = 'E' ");

                        // For an "NR" client with no matching row, the handler returns here, so
                        // the IFSC and PANNo steps below do not run.
                        if (ldt == null || ldt.Rows.Count <= 0)
                            return;

                        cboSetType.Items.Clear();

                        for (int i = 0; i < ldt.Rows.Count; i++)
                        {
                            if (ldt.Rows[i]["EBD_RES_STATUS"].ToString() != string.Empty && !cboSetType.Items.Contains(clsBALCommon.gobjclsFunction.GetSettlementTypeString(Convert.ToInt32(ldt.Rows[i]["EBD_RES_STATUS"].ToString()))))
                            {
                                cboSetType.Items.Add(clsBALCommon.gobjclsFunction.GetSettlementTypeString(Convert.ToInt32(ldt.Rows[i]["EBD_RES_STATUS"].ToString())));
                            }
                        }
                        if (cboSetType.Items.Count > 0)
                        {
                            cboSetType.SelectedIndex = 0;
                        }
                    }
                    else if (cboAccountDetails.Text == "ALL")
                    {
                        // "ALL" lists the settlement types of all the client's enabled accounts at
                        // this bank, not just one account.
                        lblErrMsg.Text = "Please Choose the Settlement type for which all accounts are to be shown.";
                        cboSetType.Enabled = true;

                        ldt = clsBALCommon.gobjclsFunction.ExecuteReader("SELECT EBD_RES_STATUS FROM ENTITY_BANK_DETAILS"
                                                         + " WHERE EBD_BM_BANK_CODE = (SELECT BM_BANK_CODE FROM BANK_MASTER WHERE BM_BANK_NAME = '"
                                                         + SqlSafe(cboBankName.Text.Trim()) + "' AND BM_SEGMENT_TYPE = '"
                                                         + lstrSegCode + "' ) and EBD_EM_ENTITY_ID = '" + SqlSafe(RaldeVia.MiraVex.clsVariables.gstrClientId) + "'" +
                                                         "AND EBD_STATUS = 'E' ");

                        if (ldt == null || ldt.Rows.Count < 0)
                            return;

                        cboSetType.Items.Clear();
                        for (int i = 0; i < ldt.Rows.Count; i++)
                        {
                            if (ldt.Rows[i]["EBD_RES_STATUS"].ToString() != string.Empty && !cboSetType.Items.Contains(clsBALCommon.gobjclsFunction.GetSettlementTypeString(Convert.ToInt32(ldt.Rows[i]["EBD_RES_STATUS"].ToString()))))
                            {
                                cboSetType.Items.Add(clsBALCommon.gobjclsFunction.GetSettlementTypeString(Convert.ToInt32(ldt.Rows[i]["EBD_RES_STATUS"].ToString())));
                            }
                        }
                        if (cboSetType.Items.Count > 0)
                        {
                            cboSetType.SelectedIndex = 0;
                        }

                    }
                }



                DataTable ldtClient = new DataTable();
                DataTable ldt1 = new DataTable();
                string lStrIfscCode = string.Empty;
                string ClientPANCode = string.Empty;

                // For a single account, the IFSC code is read from the account's row, with the
                // bank matched by name in any segment. The exchange client ID is read from
                // client_master, or from remote_client_master when that finds nothing. If either
                // lookup fails, the handler returns and the IFSC box and PANNo keep their old
                // values.
                if (cboAccountDetails.Text != "ALL")
                {
                    ldt1 = clsBALCommon.gobjclsFunction.ExecuteReader("SELECT EBD_IFSC_CODE, EBD_PAN_NO FROM ENTITY_BANK_DETAILS"
                                                            + " WHERE EBD_BM_BANK_CODE IN (SELECT BM_BANK_CODE FROM BANK_MASTER WHERE BM_BANK_NAME = '"
                                                            + SqlSafe(cboBankName.Text.Trim()) + "' ) and EBD_ACC_NUMBER = '" + SqlSafe(cboAccountDetails.SelectedValue.ToString().Trim()) + "' and EBD_EM_ENTITY_ID = '" +
                                                             SqlSafe(txtClientIDMandate.Text.Trim()) + "'");

                    ldtClient = clsBALCommon.gobjclsFunction.ExecuteReader("Select EM_EXCH_CLIENT_ID from client_master where cm_entity_id = '" + SqlSafe(txtClientIDMandate.Text.Trim()) + "'");

                    if (ldt1 == null || ldt1.Rows.Count <= 0)
                        return;

                    if (ldtClient == null || ldtClient.Rows.Count <= 0)
                    {
                        ldtClient = clsBALCommon.gobjclsFunction.ExecuteReader("Select EM_EXCH_CLIENT_ID from remote_client_master where cm_entity_id = '" + SqlSafe(txtClientIDMandate.Text.Trim()) + "'");
                    }

                    if (ldtClient == null || ldtClient.Rows.Count <= 0)
                        return;

                    txtIFSC.Clear();

                    lStrIfscCode = ldt1.Rows[0]["EBD_IFSC_CODE"].ToString();
                    ClientPANCode = ldtClient.Rows[0]["EM_EXCH_CLIENT_ID"].ToString();

                    txtIFSC.Text = lStrIfscCode;

                    PANNo = ClientPANCode;
                }

            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(EnumLogFOR.ApplicationPerformance, "frmHRT", "cboBankDetails_SelectedIndexChanged", ex, string.Empty, EnumCriticality.Critical, EnumRespOutputColor.Green, string.Empty, EnumRequestType.Response);
            }
        }

        /// <summary>
        /// Any edit to the client ID clears the account binding, the bank list and the IFSC code,
        /// so bank data from the last client cannot be submitted under a new ID. Leaving the box
        /// loads them again.
        /// </summary>
        private void txtClientIDMandate_TextChanged(object sender, EventArgs e)
        {
            // The data binding is removed before Text is cleared, so the account combo is left
            // empty.
            cboAccountDetails.DataSource= null;
            cboAccountDetails.Text = string.Empty;
            cboBankName.Items.Clear();
            cboBankName.Text = string.Empty;
            txtIFSC.Text = string.Empty;
        }

        #endregion Events


    }
}
