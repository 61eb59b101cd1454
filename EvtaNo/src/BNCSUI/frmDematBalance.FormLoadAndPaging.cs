/*
 * Looks up a client's depository accounts, fetches demat balance pages from a servlet over HTTP
 * and hands each reply to a processing step, while release requests go out as a byte message over
 * the order connection. Load sets up controls by user type and, for the operator user type, fills
 * the DP combo through LoadDpDetailsOWS. A hold click may require a password and then calls
 * ShowPage(1). ShowPage splits the combo text "name-account", finds the DP code and client type,
 * and under the public or internal check flags first waits for a socket token before building the
 * URL. Fields such as Substrings, lsDpCode, lsDpAcc and dtTble are shared scratch state, and each
 * step overwrites them.
 */
using RaldeVia.MiraVex;
using RaldeVia.BRAVERELComponentLayer.InteractiveLib;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Security.Permissions;
using System.Text;
using System.Windows.Forms;
using RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure;
namespace EvtaNo.BNCSUI
{
    public partial class frmDematBalance: Form
    {
        /// <summary>
        /// DP name, account and code from the latest combo split or query row; ShowPage and
        /// LoadDpDetailsOWS both overwrite these, so each holds only the most recent value.
        /// </summary>
        string lsDpName = string.Empty;
        string lsDpAcc = string.Empty;
        string lsDpCode = string.Empty;
        /// <summary>
        /// SQL text reused for both queries in LoadDpDetailsOWS.
        /// </summary>
        string lsQuery = string.Empty;
        private int counter;
        private int NoOfPacs;
        /// <summary>
        /// Set only by the constructor that takes a socket layer, and left null by the
        /// parameterless one; the token path in ShowPage subscribes to its event.
        /// </summary>
        private clsSocketLayer mobjSocketLayer;
        /// <summary>
        /// Assigned once per matching row in LoadDpDetailsOWS, so after the loop it holds the
        /// settlement type of the last matching row.
        /// </summary>
        string lsSettType = string.Empty;
        /// <summary>
        /// Result of splitting the DP combo text on its first '-', with at most two parts.
        /// </summary>
        private string[] Substrings;
        private string[] DpAcc;
        private string[] DPCode;
        private string[] DPSettlementType;
        /// <summary>
        /// Builds the release request bytes from the properties cmdRelease_Click sets on it.
        /// </summary>
        clsDematBalance mObjDemat = new clsDematBalance();
        FarPoint.Win.Spread.CellType.NumberCellType EquityNoFormat = new FarPoint.Win.Spread.CellType.NumberCellType();
        FarPoint.Win.Spread.CellType.NumberCellType MFNoFormat = new FarPoint.Win.Spread.CellType.NumberCellType();
        FarPoint.Win.Spread.CellType.ComboBoxCellType cmbocell = new FarPoint.Win.Spread.CellType.ComboBoxCellType();
        FarPoint.Win.Spread.CellType.ComboBoxCellType cmbocellMF = new FarPoint.Win.Spread.CellType.ComboBoxCellType();
        private bool blresult;
        string msDefName = string.Empty;
        private long mnPageNo;
        private long mnLastPageNo;
        private bool lbClientModified;
        /// <summary>
        /// Set to Release or Hold by the two button handlers before any request is made.
        /// </summary>
        public HoldReleaseFlag gsflgHoldRelease;
        string lsTerminal = string.Empty;
        string lsclientId = string.Empty;
        string lsClientType = string.Empty;
        /// <summary>
        /// Encoded into the flag parameter of the servlet URL by ShowPage.
        /// </summary>
        string holdrelease = string.Empty;
        /// <summary>
        /// Scratch table reused by every query in LoadDpDetailsOWS and ShowPage, so its contents
        /// are valid only right after the query that filled it.
        /// </summary>
        DataTable dtTble = new DataTable();
        List<INT_DP_ACC_DETAILS_RESP> mlstArrOWSCliDPdl = new List<INT_DP_ACC_DETAILS_RESP>();
        private const int HeightMax = 282;
        private const int HeightMin = 86;
        private System.ComponentModel.IContainer components;
        private ComboBox CboDpName;
        private ComboBox CboDPSettlType;
        public TextBox txtClientId;
        private Button cmdRelease;
        private Button cmdHold;
        private Button cmdClose;
        private FpSpread fpsDematBlnc;
        private SheetView fpsDematBlnc_Sheet1;
        private Button cmdPrevious;
        private Button cmdNext;
        private Button cmdAddPurch;
        private Button cmdRedeem;
        private Button cmdSubmit;
        private Button cmdCancel;
        private Label lblClientId;
        private Label lblDpName;
        private Label lblDpSettlType;
        private System.Windows.Forms.Timer tmrOrderUnload;
        private Panel pnlDemat;
        private Panel pnlOuter;
        private Label ErrorMsg;
        private Button btnBuy;
        private Button btnSell;
        private Label lblPassword;
        private TextBox txtPassword;
        private Button btnHoldLimit;
        private Button btnSwitch;
        /// <summary>
        /// Demands unmanaged-code permission, which throws a SecurityException when it is not
        /// granted, and then ORs an extra extended-style bit into the base window creation
        /// parameters.
        /// </summary>
        protected override System.Windows.Forms.CreateParams CreateParams
        {
            get
            {
                new SecurityPermission(SecurityPermissionFlag.UnmanagedCode).Demand();
                System.Windows.Forms.CreateParams createParams;
                createParams = base.CreateParams;
                createParams.ExStyle |= 0x02000000;
                return createParams;
            }
        }
        #region Form Events

        /// <summary>
        /// Fixed indexes 0 to 22, one for each name below.
        /// </summary>
        private const int dbChekBox = 0;
        private const int dbCOMP_NAME = 1;
        private const int dbISIN = 2;
        private const int dbFREE_BAL = 3;
        private const int dbONHOLD = 4;
        private const int dbUNDER_PROCESS = 5;
        private const int dbLTPNAV = 6;
        private const int dbSEGTYPE = 7;
        private const int dbAVAILQTY = 8;
        private const int dbHoldType = 9;
        private const int dBQTYTOBE_HELD = 10;
        private const int dbDPId = 11;
        private const int dbDpAccNo = 12;
        private const int dbSymbol = 13;
        private const int dbNetHold = 14;
        private const int dbReleasable = 15;
        private const int dbQtyToBeRel = 16;
        private const int dbLTPvalue = 17;
        private const int dbValuation = 18;
        private const int NPQtyToBeHeld = 19;
        private const int NPsegtype = 20;
        private const int NPSerialNo = 21;
        private const int NPHoldType = 22;


        /// <summary>
        /// InitialiseSpread runs here and again in the Load handler, so a shown form goes through
        /// the spread setup twice.
        /// </summary>
        public frmDematBalance()
        {
            InitializeComponent();
            InitialiseSpread();
        }
        /// <summary>
        /// Any exception during setup is logged and not rethrown, so the caller still gets a form
        /// object, even if only part of it was initialised.
        /// </summary>
        public frmDematBalance(clsSocketLayer socketLayer)
        {
            try
            {
                mobjSocketLayer = socketLayer;
                this.InitializeComponent();
                this.InitialiseSpread();
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.CFILE, "frmDematBalance", "frmDematBalance", ex, string.Empty, clsConstantsEnums.EnumCriticality.CRITICAL);
            }
        }
        //Release of Demat holding
        private void cmdRelease_Click(System.Object sender, System.EventArgs e)
        {
            try
            {
                gsflgHoldRelease = HoldReleaseFlag.Release;
                // A limit of 2 keeps any later '-' inside the account part: "ABC-12-34" gives
                // "ABC" and "12-34". Text with no '-' gives a single element, so Substrings[1]
                // throws, the catch logs it and nothing is sent.
                Substrings = this.CboDpName.Text.Split(new char[] { '-' }, 2);
                mObjDemat.CboDpName = this.CboDpName.Text;
                mObjDemat.DPName = Substrings[0];
                mObjDemat.DpAcc = Substrings[1];
                // The flag is sent as "R", the one-character release value the server reads.
                mObjDemat.HldRelFlag = "R";
                mObjDemat.DpSettlType = this.CboDPSettlType.Text;
                // The request bytes come from the DP name, account, flag and settlement type set
                // just above, and the MDI form sends them to the order server.
                byte[] Vetting_Code = mObjDemat.SetHoldReqData();
                clsMain.gobjFrmMdi.SendDataToOrs(Vetting_Code);
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.CFILE, "frmDematBalance_cmdRelease", string.Empty, ex, string.Empty, clsConstantsEnums.EnumCriticality.CRITICAL);
            }
        }
        /// <summary>
        /// Method : frmDematBalance Load
        /// </summary>
        private void frmDematBalance_Load(object senser, System.EventArgs e)
        {
            try
            {
                if (clsBALCommon.gobjclsVariable.gblnDematFromMF == true)
                {
                    // The ContainsKey check registers the form only once under its Name; a second
                    // Add with the same key would throw.
                    if (clsVariables.dictMFForms.ContainsKey(this.Name) == false)
                    {
                        clsVariables.dictMFForms.Add(this.Name, this);
                        clsVariables.mfFormStack.Push(this);
                    }
                }
                Form form = this;
                SettingsManager.SetFormPosition(this, clsConstantsEnums.EnumFormPosition.CENTER_SCREEN);
                clsUICommon.GetFormSettings(ref form, clsConstantsEnums.EnumFormWindowType.SECONDARY);
                SubscribeEvents();
                this.InitialiseSpread();
                this.fpsDematBlnc_Sheet1.OperationMode = OperationMode.MultiSelect;
                this.fpsDematBlnc.AllowColumnMove = false;
                // For these two organisation values the password label and box are enabled.
                if (clsVariables.gstrOrganisation == "AXIS" || clsVariables.gstrOrganisation == "FENSANOR")
                    clsBALCommon.gobjclsFunction.enable_disablePassword(ref this.lblPassword, ref this.txtPassword, true, true);

                // For user type "T", release is hidden, hold is disabled and the settlement type
                // controls are hidden. With both MF flags set and either exchange flag on, the
                // client id is fixed to the global id and the Leave handler is called directly.
                if (clsVariables.gstrUserType == 'T'.ToString())
                {
                    this.cmdRelease.Visible = false;
                    this.cmdHold.Enabled = false;
                    this.lblDpSettlType.Enabled = false;
                    this.lblDpSettlType.Visible = false;
                    this.CboDPSettlType.Visible = false;
                    this.CboDPSettlType.Enabled = false;
                    if (clsBALCommon.gobjclsVariable.gblnDematFromMF == true && clsVariables.gbDistributionAllowed == true)
                    {
                        if (clsVariables.gblnBSEMF == true || clsVariables.gblnNSEMF == true)
                        {
                            this.txtClientId.Text = clsVariables.gstrClientId;
                            this.txtClientId_Leave(senser, e);
                            this.txtClientId.Enabled = false;
                            this.lblClientId.Enabled = false;
                        }
                    }
                    this.txtClientId.Focus();
                }
                else if (clsVariables.gstrUserType == clsBALCommon.gobjclsVariable.OPERATOR_SPEEDEX_USER.ToString())
                {
                    this.cmdRelease.Visible = false;

                    this.lblClientId.Enabled = false;
                    this.txtClientId.Text = clsVariables.gstrClientId;
                    this.txtClientId.Enabled = false;
                    if (clsVariables.gstrOWSClientType == "NR")
                    {
                        this.lblDpSettlType.Visible = true;
                        this.CboDPSettlType.Visible = true;
                        this.CboDPSettlType.Enabled = true;
                    }
                    else
                    {
                        this.lblDpSettlType.Visible = false;
                        this.CboDPSettlType.Visible = false;
                        this.CboDPSettlType.Enabled = false;
                    }
                    // Fills CboDpName after the controls are set up; the enable rules below depend
                    // on how many items it added.
                    LoadDpDetailsOWS();
                    if (clsBALCommon.gobjclsVariable.gblnDematFromMF == true)
                    {
                        // From the MF screen, a non-NR client cannot change the DP, and an NR
                        // client can change it only when there is more than one entry.
                        if (clsBALCommon.gobjclsFunction.GetClientType(clsVariables.gstrClientId) != "NR")
                        {
                            CboDpName.Enabled = false;
                        }
                        else
                        {
                            if (CboDpName.Items.Count > 1)
                                CboDpName.Enabled = true;
                            else
                                CboDpName.Enabled = false;
                        }
                    }
                    else
                    {
                        CboDpName.Enabled = true;
                    }
                }
                else
                {
                    // Every other user type returns here, so it skips the enable at the end of the
                    // try block.
                    return;
                }
                // Runs for both the "T" and the operator paths, so the DP combo ends up enabled
                // whatever the branches above chose.
                this.CboDpName.Enabled = true;
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.CFILE, "frmDematBalance_Load", string.Empty, ex, string.Empty, clsConstantsEnums.EnumCriticality.CRITICAL);
            }
        }
        //Put on Hold
        private void cmdHold_Click(System.Object sender, System.EventArgs e)
        {
            try
            {
                gsflgHoldRelease = HoldReleaseFlag.Hold;
                // The DP combo stays disabled from here on; ShowPage enables it again only after
                // an empty reply for a non-NR client, or it stays disabled if the password check
                // below fails.
                CboDpName.Enabled = false;
                // A password is needed when the public or selective check is on for one of three
                // organisations, or when the internal check is on for one organisation. A failed
                // check puts focus on the password box, and no page is requested.
                if((((clsVariables.gbPublicChk || clsVariables.gbSelectiveChk) && ("NORBENO".Equals(clsVariables.gstrOrganisation) || "AXIS".Equals(clsVariables.gstrOrganisation) || "FENSANOR".Equals(clsVariables.gstrOrganisation))) ||
                    (clsVariables.gbInternalChk && "NORBENO".Equals(clsVariables.gstrOrganisation))))
                {
                    if (!clsBALCommon.gobjclsFunction.ValidatePassword(ref this.lblPassword, ref this.txtPassword, true, true))
                    {
                        this.txtPassword.Focus();
                        return;
                    }
                }
                // A hold always starts from page 1.
                ShowPage(1);
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.CFILE, "frmDematBalance_cmdHold_Click", string.Empty, ex, string.Empty, clsConstantsEnums.EnumCriticality.MAJOR);
            }
        }

        /// <summary>
        /// Fills the DP combo with "DPName-Account" entries from the client's enabled DP rows and
        /// then picks the default entry. Only the operator user type gets past the first check, and
        /// the client must exist in CLIENT_MASTER.
        /// </summary>
        private void LoadDpDetailsOWS()
        {
            string lsTemp = string.Empty;
            string lsResStatus = string.Empty;
            try
            {
                if (clsVariables.gstrUserType != clsBALCommon.gobjclsVariable.OPERATOR_SPEEDEX_USER.ToString())
                {
                    return;
                }
                // Doubling single quotes escapes the id for a SQL string literal, so "AB'C"
                // becomes "AB''C"; a null id becomes empty.
                string lsSafeClientId = (clsVariables.gstrClientId ?? string.Empty).Replace("'", "''");
                lsQuery = "SELECT CM_ENTITY_ID FROM CLIENT_MASTER WHERE CM_ENTITY_ID = '" + lsSafeClientId + "'";
                dtTble = clsBALCommon.gobjclsFunction.CommonDatabaseQueryMasters(lsQuery);
                if ((dtTble == null) || dtTble.Rows.Count == 0)
                {
                    return;
                }
                // Opened from the MF screen, the query keeps only rows whose residential status is
                // '0', '2' or '4'.
                if (clsBALCommon.gobjclsVariable.gblnDematFromMF == false)
                {
                    lsQuery = "select EDD_RES_STATUS, EDD_DP_CODE, EDD_AC_NO, EDD_DEFAULT_AC from ENTITY_DP_DETAILS where EDD_EM_ENTITY_ID = '"
                        + lsSafeClientId + "' and EDD_AC_STATUS = 'E' order by EDD_DP_CODE";
                }
                else
                {
                    lsQuery = "select EDD_RES_STATUS, EDD_DP_CODE, EDD_AC_NO, EDD_DEFAULT_AC from ENTITY_DP_DETAILS where EDD_EM_ENTITY_ID = '"
                        + lsSafeClientId + "' and EDD_AC_STATUS = 'E' and EDD_RES_STATUS in ('0','2','4') order by EDD_DP_CODE";
                }
                dtTble = clsBALCommon.gobjclsFunction.CommonDatabaseQueryMasters(lsQuery);
                if ((dtTble != null) && (dtTble.Rows.Count != 0))
                {
                    for (int i = 0; i < dtTble.Rows.Count; i++)
                    {
                        lsDpCode = dtTble.Rows[i]["EDD_DP_CODE"].ToString();
                        // A DP code of "0" gives an empty account, so its entry reads "Name-".
                        if (lsDpCode == "0")
                            lsDpAcc = "";
                        else
                        {
                            if (lsDpAcc != "0")
                                lsDpAcc = dtTble.Rows[i]["EDD_AC_NO"].ToString();
                        }
                        // Rows whose DP code is not in DP_Name_Colcn are skipped. Entries already
                        // present are not added again, so two rows with the same name and account
                        // give one item.
                        if (clsVariables.DP_Name_Colcn.ContainsKey(lsDpCode))
                        {
                            lsTemp = clsVariables.DP_Name_Colcn[lsDpCode] + "-" + lsDpAcc;
                            lsResStatus = dtTble.Rows[i]["EDD_RES_STATUS"].ToString();
                            lsSettType = clsBALCommon.gobjclsFunction.GetSettlementTypeString(clsBALCommon.gobjclsFunction.ConvertToInt(lsResStatus));
                            if (!CboDpName.Items.Contains(lsTemp))
                            {
                                CboDpName.Items.Add(lsTemp);
                            }

                            // msDefName is overwritten on each "Y" row, so the last default row
                            // wins. It is a field that is never cleared, so a value from an
                            // earlier call stays in place.
                            if (dtTble.Rows[i]["EDD_DEFAULT_AC"].ToString() == "Y")
                            {
                                msDefName = lsTemp;
                            }
                        }
                    }
                }
                if (msDefName != "")
                {
                    CboDpName.Text = msDefName;
                }

                // With no default selected, the first entry is chosen when there is one.
                if (CboDpName.SelectedIndex == -1 && CboDpName.Items.Count > 0)
                {
                    CboDpName.SelectedIndex = 0;
                }
                CboDpName.Focus();
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.CFILE, "frmDematBalance_LoadDpDetails", string.Empty, ex, string.Empty, clsConstantsEnums.EnumCriticality.MAJOR);
            }
        }
        /// <summary>
        /// Requests one balance page for the chosen DP account and client, waits for the HTTP reply
        /// and passes a non-empty reply to ProcessQryRspStr. On an empty reply it restores the
        /// buttons. The status text and timer are set while the request is in progress.
        /// </summary>
        private void ShowPage(long PageNo)
        {
            string lsPath = string.Empty;
            string lsResult = "";
            string clientId = string.Empty;
            int lnSettlementType = 0;
            try
            {
                clientId = txtClientId.Text;
                // The same "name-account" split as in release; text with no '-' throws here and is
                // logged.
                Substrings = this.CboDpName.Text.Split(new char[] { '-' }, 2);
                lsDpName = Substrings[0];
                lsDpAcc = Substrings[1];
                // If no DP row matches the name, lsDpCode keeps whatever value it held before.
                dtTble = clsQueries.GetDpCode(lsDpName);
                if (dtTble != null && dtTble.Rows.Count != 0)
                {
                    lsDpCode = dtTble.Rows[0]["DM_DP_CODE"].ToString();
                }
                lsTerminal = mObjDemat.GetUserTerminal();
                dtTble = null;
                lsClientType = string.Empty;
                lsclientId = this.txtClientId.Text;
                // The client type is read from the local strategy query first and from the remote
                // one when the local query returns null or no rows. If both find nothing it stays
                // empty and is treated as non-NR.
                dtTble = clsQueries.GetClientStrategy(lsclientId);
                if (dtTble != null)
                {
                    if (dtTble.Rows.Count != 0)
                    {
                        lsClientType = dtTble.Rows[0]["CM_CLIENT_TYPE"].ToString();
                    }
                    else
                    {
                        dtTble = clsQueries.GetRemoteClientStrategy(lsclientId);
                        if (dtTble != null && dtTble.Rows.Count != 0)
                        {
                            lsClientType = dtTble.Rows[0]["CM_CLIENT_TYPE"].ToString();
                        }
                    }
                }
                else
                {
                    dtTble = clsQueries.GetRemoteClientStrategy(lsclientId);
                    if (dtTble != null && dtTble.Rows.Count != 0)
                    {
                        lsClientType = dtTble.Rows[0]["CM_CLIENT_TYPE"].ToString();
                    }
                }
                // Only NR clients send a settlement type, parsed from the combo text; for every
                // other client it is 0.
                if (lsClientType.Trim() == "NR")
                {
                    lnSettlementType = clsBALCommon.gobjclsFunction.GetSettlementType(CboDPSettlType.Text);
                }
                else
                {
                    lnSettlementType = 0;
                }
                // && binds tighter than ||, so this reads as (public check and one of four
                // organisations) or (internal check and one organisation).
                if (clsVariables.gbPublicChk && ("NORBENO".Equals(clsVariables.gstrOrganisation) || "AXIS".Equals(clsVariables.gstrOrganisation) || "LANNELIA".Equals(clsVariables.gstrOrganisation) || "FENSANOR".Equals(clsVariables.gstrOrganisation)) ||
                    (clsVariables.gbInternalChk && "NORBENO".Equals(clsVariables.gstrOrganisation)))
                {
                    // Removing before adding keeps exactly one subscription; removing a handler
                    // that is not attached does nothing.
                    mobjSocketLayer.RaiseMFDTokenGenResp -= new clsSocketLayer.DataReceivedEventHandler(ITS_Token_Received);
                    mobjSocketLayer.RaiseMFDTokenGenResp += new clsSocketLayer.DataReceivedEventHandler(ITS_Token_Received);
                    // Cleared before sending, so a token from an earlier request cannot satisfy
                    // this wait.
                    tokenRecieved = false;
                    RandomTokenGen = 0;
                    OrderSequenceNo = clsVariables.GetOrderSequenceNo();
                    byte[] bytMsg;
                    bytMsg = clsBALCommon.gobjclsFunction.Send_ITS_Token_Req(txtClientId.Text.Trim(), OrderSequenceNo);
                    clsMain.gobjFrmMdi.SendDataToOrs(bytMsg);
                    // Blocks the UI thread until ITS_Token_Received sets tokenRecieved;
                    // Application.DoEvents keeps messages pumping so the socket callback and timer
                    // can run. The wait also ends after 20 s or when the form
                    // closes.
                    DateTime tokenWaitEnd = DateTime.Now.AddMilliseconds(20000);
                    while (tokenRecieved == false && DateTime.Now < tokenWaitEnd && !this.IsDisposed)
                    {
                        Application.DoEvents();
                        System.Threading.Thread.Sleep(1);
                    }
                    // Unsubscribed after the wait, so tokens that arrive later do not set the flag
                    // outside a wait.
                    mobjSocketLayer.RaiseMFDTokenGenResp -= new clsSocketLayer.DataReceivedEventHandler(ITS_Token_Received);
                    if (!tokenRecieved)
                    {
                        // The IsDisposed check is there because DoEvents can let the form close
                        // during the wait.
                        if (!this.IsDisposed) ErrorMsg.Text = "There is some problem in token generation. Contact System Admin.";
                        return;
                    }

                    // The token path sends RT_TOKEN and no settlementType; the DP code, account,
                    // terminal, flag and client id are percent-encoded.
                    lsPath = clsBALCommon.gobjclsLogin.Its_Demat_Bal_Servlet + "transactionType=" + '2' + "&channel=" + clsVariables.gstrUserType + "&userId=" + clsBALCommon.gobjclsVariable.LoginID + "&DPId=" + EncodeQueryValue(lsDpCode) + "&DPAccNo=" + EncodeQueryValue(lsDpAcc) + "&OWSPassword=" + clsBALCommon.gobjclsLogin.ItS_Demat_Bal_Pass + "&terminal=" + EncodeQueryValue(lsTerminal)
                    + "&flag=" + EncodeQueryValue(holdrelease) + "&clientId=" + EncodeQueryValue(clientId) + "&PageNo=" + PageNo + "&RT_TOKEN=" + RandomTokenGen;
                    if (clsVariables.gblnDematFromBuyBack)
                    {
                        lsPath += "&reqFromBuyBack=BUYBACK";
                    }
                    // For these organisations the whole URL is turned into UTF-8 bytes,
                    // Base64-encoded and sent as PublicNetReq on the servlet base; one
                    // organisation leaves out FwdTo=BankDp.
                    if ("NORBENO".Equals(clsVariables.gstrOrganisation))
                    {
                        lsPath = clsBALCommon.gobjclsLogin.Its_Demat_Bal_Servlet + "FwdTo=BankDp&PublicNetReq=" + System.Convert.ToBase64String(System.Text.Encoding.UTF8.GetBytes(lsPath));
                    }
                    else if ("AXIS".Equals(clsVariables.gstrOrganisation))
                    {
                        lsPath = clsBALCommon.gobjclsLogin.Its_Demat_Bal_Servlet + "PublicNetReq=" + System.Convert.ToBase64String(System.Text.Encoding.UTF8.GetBytes(lsPath));
                    }
                    else if ("LANNELIA".Equals(clsVariables.gstrOrganisation) || "FENSANOR".Equals(clsVariables.gstrOrganisation))
                    {
                        lsPath = clsBALCommon.gobjclsLogin.Its_Demat_Bal_Servlet + "FwdTo=BankDp&PublicNetReq=" + System.Convert.ToBase64String(System.Text.Encoding.UTF8.GetBytes(lsPath));
                    }
                }
                else
                {
                    // Without the token checks, the URL sends settlementType and no token.
                    lsPath = clsBALCommon.gobjclsLogin.Its_Demat_Bal_Servlet + "transactionType=" + '2' + "&channel=" + clsVariables.gstrUserType + "&userId=" + clsBALCommon.gobjclsVariable.LoginID + "&DPId=" + EncodeQueryValue(lsDpCode) + "&DPAccNo=" + EncodeQueryValue(lsDpAcc) + "&OWSPassword=" + clsBALCommon.gobjclsLogin.ItS_Demat_Bal_Pass + "&terminal=" + EncodeQueryValue(lsTerminal)
                        + "&flag=" + EncodeQueryValue(holdrelease) + "&clientId=" + EncodeQueryValue(clientId) + "&PageNo=" + PageNo + "&settlementType=" + lnSettlementType;
                    if (clsVariables.gblnDematFromBuyBack)
                    {
                        lsPath += "&reqFromBuyBack=BUYBACK";
                    }
                }

                // The timer runs only during the synchronous call below: 60 s for two
                // organisations, 75 s for one, and the current interval for the rest.
                if (clsVariables.gstrOrganisation == "LANNELIA" || clsVariables.gstrOrganisation == "FENSANOR")
                {
                    tmrOrderUnload.Interval = 60000;
                }
                else if (clsVariables.gstrOrganisation == "AXIS")
                {
                    tmrOrderUnload.Interval = 75000;
                }
                tmrOrderUnload.Enabled = true;
                ErrorMsg.Text = " Request under process, please wait...";
                // Only the servlet base is logged, never the full query, and nothing is logged for
                // user type 'W'.
                if (!('W'.Equals(clsBALCommon.gobjclsLogin.UserType)))
                {
                    clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.CFILE, "frmDematBalance", "URL " + clsBALCommon.gobjclsLogin.Its_Demat_Bal_Servlet);
                }
                // A blocking HTTP call; an empty or null result takes the else branch, which
                // enables Close and Hold again and turns Submit and Cancel off.
                lsResult = clsBALCommon.gobjclsFunction.OnlineHoldReqResp(lsPath);
                if (!string.IsNullOrEmpty(lsResult))
                {
                    ProcessQryRspStr(lsResult);
                }
                else
                {
                    cmdClose.Enabled = true;
                    cmdHold.Enabled = true;
                    if (lsClientType.Trim() != "NR")
                    {
                        this.CboDpName.Enabled = true;
                    }
                    this.cmdCancel.Enabled = false;
                    this.cmdSubmit.Enabled = false;
                }
                // Runs after either reply outcome. Resetting to 75 s sets the interval for the
                // next call unless an organisation branch changes it.
                ErrorMsg.Text = string.Empty;
                tmrOrderUnload.Enabled = false;
                tmrOrderUnload.Interval = 75000;
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.CFILE, "frmDematBalance_ShowPage", string.Empty, ex, string.Empty, clsConstantsEnums.EnumCriticality.MAJOR);
            }
        }
        /// <summary>
        /// Percent-encodes reserved characters for one query value, for example "A&amp;B" becomes
        /// "A%26B"; null is sent as an empty string.
        /// </summary>
        private static string EncodeQueryValue(string value)
        {
            return Uri.EscapeDataString(value ?? string.Empty);
        }
        /// <summary>
        /// Token handshake state shared by ShowPage and the ITS_Token_Received handler; ShowPage
        /// resets it before each token request.
        /// </summary>
        private short OrderSequenceNo = 0;
        private long RandomTokenGen = 0;
        private bool tokenRecieved = false;

        #endregion
    }
}
