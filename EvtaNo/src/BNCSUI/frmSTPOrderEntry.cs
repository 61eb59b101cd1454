/*
 * Builds, sends and tracks one systematic transfer order that moves holdings from a source mutual
 * fund scheme to a target scheme. A caller sets Src and FreeUnits before Load and calls
 * PopulateSTPOrder. For a physical source, that call binds the target list and the frequency list,
 * and their change events chain into the NAV, start date and period lookups. GetSession then fixes
 * msMode. Confirm runs InitialValidations, serializes the request through SendSTPOrderRequest and
 * waits with the buttons disabled. Socket replies are marshalled to the UI thread and matched on
 * OrderSequenceNo, and several handlers act on the instance registered on the main window.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;
using RaldeVia.BRAVERELComponentLayer.BRAVERELOrsSocket;
using RaldeVia.DrataVex.BcastLib;
using RaldeVia.BRAVERELComponentLayer.InteractiveLib;
using InteractiveStructure = RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure;

namespace EvtaNo.BNCSUI
{
    /// <summary>
    /// Entry form for a systematic transfer order. It moves money from the loaded source scheme to
    /// a target scheme chosen from the switch master, with frequency, period and start date taken
    /// from the scheme's SWP settings.
    /// </summary>
    public class frmSTPOrderEntry : Form
    {
        #region Private Variables

        /// <summary>
        /// Sequence number of the last request sent from this form. Reply handlers accept only
        /// replies carrying this number.
        /// </summary>
        private short OrderSequenceNo;

        /// <summary>
        /// Source scheme id. cmbFrequency_SelectedIndexChanged reads this field directly, while
        /// other methods go through PropSchemeId, so both paths see the same value.
        /// PopulateSTPOrder stores it trimmed. That matters because PopulateDistSchemeNameToCombo
        /// compares it with the switch-master ids without trimming.
        /// </summary>
        private string SchemeId;
        /// <summary>
        /// Target scheme id, taken from the SelectedValue of cboSchemeNameTo each time the
        /// selection changes. SendSTPOrderRequest trims it into the 30-character ToSecurityId, so
        /// it must hold a value before Confirm.
        /// </summary>
        private string SchemeIdNew;
        /// <summary>
        /// AMC id of the source scheme. PopulateSTPOrder stores it trimmed from its AmcId argument,
        /// and SendSTPOrderRequest pads it into both AMC fields of the request.
        /// </summary>
        private string AmcId;
        /// <summary>
        /// Switch-in flag of the currently selected target scheme, overwritten on every target
        /// change by cboSchemeNameTo_SelectedIndexChanged. InitialValidations blocks the order only
        /// when the trimmed value is exactly "N".
        /// </summary>
        private string TransferTo;
        /// <summary>
        /// Stays null until PopulateSTPOrder finds the scheme row. While it is null, the Trim call
        /// in InitialValidations throws, and the catch there returns false without setting any
        /// message.
        /// </summary>
        private string TransferFrom;
        /// <summary>
        /// Normalised by PopulateSTPOrder to "Y" or "N". Any stored value other than "Y" becomes
        /// "N", so readers of PropELSSFlag never see the raw column text.
        /// </summary>
        private string ELSSFlag;
        private string SwitchFlag;

        /// <summary>
        /// Exposed through PropIsSchemeAvailable. PopulateDistSchemeNameToCombo runs only for a
        /// physical source, so for any other source this keeps whatever value it held before.
        /// </summary>
        bool IsSchemeAvailable;

        /// <summary>
        /// Shown trimmed in txtFreeUnitsFrom during Load. The entered amount or units are never
        /// compared with it anywhere in this form.
        /// </summary>
        private string _FreeUnits;
        private string _Folio;
        /// <summary>
        /// Starts empty and is written only by GetSession. That happens only after a
        /// PopulateSTPOrder call finds its scheme row, so before then the order goes out with the
        /// transcode and session type left at their defaults.
        /// </summary>
        string msMode = string.Empty;
        private Dictionary<string, string> PurchaseType = new Dictionary<string, string>();

        /// <summary>
        /// Source kind set through Src. Load, InitialSettings and SendSTPOrderRequest compare only
        /// against the exact text "PHYSICAL", case-sensitively, so null or any other text takes the
        /// demat path.
        /// </summary>
        String Source;
        /// <summary>
        /// When false, txtClientId_TextChanged_1 copies the looked-up client name and KYC into the
        /// exchange client id and KYC boxes. When true, those boxes are left as they are.
        /// </summary>
        private bool _isExchange = false;
        /// <summary>
        /// Last non-empty exchange client id written by txtClientId_TextChanged_1. A later lookup
        /// that returns an empty name clears the text box but leaves this field unchanged.
        /// </summary>
        string lsExchClientId = string.Empty;

        /// <summary>
        /// Socket passed to the constructor. SubscribeEvents attaches every reply handler to it and
        /// UnSubscribeEvents detaches them. Requests do not go through it: they are sent through
        /// the main window's SendDataToOrs. The parameterless constructor leaves it null, so no
        /// replies arrive.
        /// </summary>
        clsSocketLayer mobjMatrixSock = null;
        long RandomTokenGen = 000000;

        bool tokenRecieved = false;

        private clsSocketLayer mobjSocketLayer;

        #endregion Private Variables

        #region Public Properties
        /// <summary>
        /// Only takes effect if set before the form loads. Load reads the field once to check one
        /// source radio button and disable the other, and nothing reapplies it afterwards.
        /// </summary>
        public string Src
        {

            get
            {
                return Source;
            }
            set
            {
                Source = value;
            }
        }
        public string PropSwitchFlag
        {
            get
            {
                return SwitchFlag;
            }

            set
            {
                SwitchFlag = value;
            }
        }

        public bool PropIsSchemeAvailable
        {
            get
            {
                return IsSchemeAvailable;
            }
            set
            {
                IsSchemeAvailable = value;
            }
        }

        public string PropELSSFlag
        {
            get
            {
                return ELSSFlag;
            }
            set
            {
                ELSSFlag = value;
            }
        }

        public string PropTransferFrom
        {
            get
            {
                return TransferFrom;
            }
            set
            {
                TransferFrom = value;
            }
        }

        public string PropTransferTo
        {
            get
            {
                return TransferTo;
            }
            set
            {
                TransferTo = value;
            }
        }

        public string PropAmcId
        {
            get
            {
                return AmcId;
            }
            set
            {
                AmcId = value;
            }
        }

        /// <summary>
        /// Null until a target scheme is selected. SendSTPOrderRequest calls Trim on it, so a null
        /// value makes request building throw, log, and return null.
        /// </summary>
        public string PropSchemeIdNew
        {
            get
            {
                return SchemeIdNew;
            }
            set
            {
                SchemeIdNew = value;
            }
        }

        /// <summary>
        /// Also read by GetSession for the timing-table filter, by SendFolioRequestExchange for the
        /// 30-character scheme field, and by PopulateDistSchemeNameToCombo for both the query and
        /// the self-exclusion test.
        /// </summary>
        public string PropSchemeId
        {
            get
            {
                return SchemeId;
            }
            set
            {
                SchemeId = value;
            }
        }

        public string FreeUnits
        {
            get
            {
                return _FreeUnits;
            }
            set
            {
                _FreeUnits = value;
            }
        }

        public string Folio
        {
            get
            {
                return _Folio;
            }
            set
            {
                _Folio = value;
            }
        }

        public bool isExchange
        {
            get
            {
                return _isExchange;
            }
            set
            {
                _isExchange = value;
            }
        }


        #endregion Public Properties

        #region Constructors
        /// <summary>
        /// Builds no controls and subscribes to nothing. Only the socket constructor calls
        /// InitializeComponent.
        /// </summary>
        public frmSTPOrderEntry()
        {

        }

        /// <summary>
        /// Constructor used to Initialize And Load Controls
        /// </summary>
        public frmSTPOrderEntry(clsSocketLayer socket)
        {
            // No handlers are attached here. SubscribeEvents runs from Load, so socket replies
            // reach this form only after it has loaded.
            mobjMatrixSock = socket;
            InitializeComponent();

            Form frmSTP = this;
            // A ref argument cannot be this inside a class, so a local of type Form is passed
            // instead. InitialSettings applies the same form settings a second time.
            clsUICommon.GetFormSettings(ref frmSTP, RaldeVia.MiraVex.clsConstantsEnums.EnumFormWindowType.Form);
            // These two mouse handlers are attached here rather than in InitializeComponent.
            // Moving the pointer over a label wipes any message it shows, including the waiting
            // text.
            this.lblError.MouseMove += new MouseEventHandler(lblError_MouseMove);
            this.lblError2.MouseMove += new MouseEventHandler(lblError2_MouseMove);
        }
        #endregion Constructors

        #region Form Events
        /// <summary>
        /// Runs once when the form loads. It registers the form, shows the entry controls,
        /// subscribes to replies, applies the initial settings and fixes the source radio buttons.
        /// An exception stops the sequence at that step, and the rest is skipped after being
        /// logged.
        /// </summary>
        private void frmSTPOrderEntry_Load(object sender, EventArgs e)
        {
            try
            {
                // Only the first form with this Name is registered in the shared MF form
                // dictionary and pushed on the form stack.
                if (!RaldeVia.MiraVex.clsVariables.dictMFForms.ContainsKey(Name))
                {
                    RaldeVia.MiraVex.clsVariables.dictMFForms.Add(Name, this);
                    RaldeVia.MiraVex.clsVariables.mfFormStack.Push(this);
                }
       
                // The designer hides several of these controls, such as txtSTPAmt, cmbFrequency
                // and cboUCCFrom, so they are shown here before any data arrives. Settlement type
                // is hidden now and shown again only when txtClientId_TextChanged_1 sees client
                // type NR.
                lblAmcNameFrom.Visible = true;
                txtAmcNameFrom.Visible = true;
                lblSchemeNameFrom.Visible = true;
                txtSchemeNameFrom.Visible = true;
                lblLastNAVFrom.Visible = true;
                txtLastNavFrom.Visible = true;
                lblNAVDateFrom.Visible = true;
                txtNavDateFrom.Visible = true;
                lblFaceValFrom.Visible = true;
                txtFaceValFrom.Visible = true;
                lblFreeUnitsFrom.Visible = true;
                txtFreeUnitsFrom.Visible = true;
                lblFolioFrom.Visible = true;
                cboFolioFrom.Visible = true;
                lblUCCFrom.Visible = true;
                cboUCCFrom.Visible = true;
                // The designer leaves the UCC combo disabled. Enabling it lets the user choose
                // among UCCs added by PopulateUCC or by the UCC reply handler.
                cboUCCFrom.Enabled = true;
                lblSource.Visible = true;
                rdoDemat.Visible = true;
                rdoPhysical.Visible = true; 
                lblSession.Visible = true;
                lblKYC.Visible = true;
                txtKYC.Visible = true;
                lblClientId.Visible = true;
                txtClientId.Visible = true;
                lblExchClientId.Visible = true;
                txtExchClientId.Visible = true;
                lblSettlementType.Visible = false;
                cboSettlementType.Visible = false;

                lblAmcNameTo.Visible = true;
                txtAmcNameTo.Visible = true;
                lblSchemeNameTo.Visible = true;
                txtAmcNameTo.Visible = true;
                lblNAVTo.Visible = true;
                txtNavTo.Visible = true;
                lblStartDate.Visible = true;
                cboSTPStartDate.Visible = true;
                lblSTPPeriod.Visible = true;
                cmbSTPPeriod.Visible = true;
                lblSTPFolioTo.Visible = true;
                cboSTPFolioTo.Visible = true;
                lblSTPAmt.Visible = true;
                txtSTPAmt.Visible = true;
                lblPurMul.Visible = true;
                txtPurMul.Visible = true;
                lblSTPUnits.Visible = true;
                txtSTPUnits.Visible = true;
                lblSTPFreq.Visible = true;
                cmbFrequency.Visible = true;
                lblSTPMinAmt.Visible = true;
                txtSTPMinAmt.Visible = true;
                lblFaceValue.Visible = true;
                txtSTPFaceVal.Visible = true;

                lblRemarks.Visible = true;
                txtRemarks.Visible = true;

                // FreeUnits must be set before the form loads. A null value throws here, and the
                // catch skips subscribing and all later setup.
                txtFreeUnitsFrom.Text = FreeUnits.Trim();
                // SubscribeEvents must run before InitialSettings, because InitialSettings sends
                // the folio request for a physical source. A reply handled before the handlers are
                // attached would not reach this form.
                SubscribeEvents();
                InitialSettings();

                // The source passed in decides which radio button is checked. The other one is
                // disabled, so the source cannot be changed on this form.
                if (Source == "PHYSICAL")
                {
                    this.rdoPhysical.Checked = true;
                    this.rdoDemat.Enabled = false;
                }
                else
                {
                    this.rdoDemat.Checked = true;
                    this.rdoPhysical.Enabled=false;
                }
                
            }
            catch (Exception ex)
            {
                RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.LogInformation(RaldeVia.MiraVex.clsConstantsEnums.EnumLogFOR.TWS_APPLICATION_FOR_UI, "frmSTPOrderEntry", "frmSTPOrderEntry_Load", ex, string.Empty, RaldeVia.MiraVex.clsConstantsEnums.EnumCriticality.E, RaldeVia.MiraVex.clsConstantsEnums.EnumRespOutputColor.C, string.Empty, RaldeVia.MiraVex.clsConstantsEnums.EnumRequestType.STP_ORDER_ENTRY);
            }
        }

        #endregion Form Events

        #region Methods

        /// <summary>
        /// Used for Initialization of values in textboxes and some controls.
        /// </summary>
        ///
        private void InitialSettings()
        {
            try
            {
                Form frmSTP = this;
                EvtaNo.BNCSUI.clsUICommon.GetFormSettings(ref frmSTP, RaldeVia.MiraVex.clsConstantsEnums.EnumFormWindowType.Form);
                SettingsManager.SetFormPosition(this, RaldeVia.MiraVex.clsConstantsEnums.EnumFormPosition.Centre);
                // These colours reverse the designer's pair: Transfer From and the source panel
                // become blue, and Transfer To becomes red.
                grpTransferFrom.BackColor = Color.FromArgb(175, 218, 250);
                grpTransferTo.BackColor = Color.FromArgb(253, 176, 176);
                panelSource.BackColor = Color.FromArgb(175, 218, 250);
                // Clears the designer placeholder texts "Error" and "Error2" so that no message
                // shows on open.
                lblError.Text = string.Empty;
                lblError2.Text = string.Empty;
               
                // Operator users take the client id from the global login values. Traders of type
                // 'T' take it from the open unit-holdings window, and for a physical source they
                // also load UCCs from the database.
                if (RaldeVia.MiraVex.clsBALCommon.gobjclsLogin.UserType == RaldeVia.MiraVex.clsBALCommon.gobjclsVariable.OPERATOR_SPEEDEX_USER)
                {
                    txtClientId.Text = RaldeVia.MiraVex.clsVariables.gstrClientId;
                    // Reset for operator users whether or not a request follows.
                    // OnMFEFolioRespReceived sets it true again when an empty, failed or final
                    // reply arrives.
                    RaldeVia.MiraVex.clsVariables.isFolioRespReceived = false;
                    if (Source== "PHYSICAL")
                    {
                        cboSTPFolioTo.Items.Clear();
                        cboUCCFrom.Items.Clear();
                        // The folio request goes out before the table is cleared below. Because
                        // the reply is handled through Invoke on this UI thread, it cannot add
                        // rows until this method has returned.
                        OnSendData(SendFolioRequestExchange(1));
                    }
                  
                    cboFolioFrom.Items.Clear();
                    cboSTPFolioTo.Items.Clear();
                    // The shared folio table is emptied so that rows added later come only from
                    // this form's request.
                    RaldeVia.MiraVex.clsVariables.tblFolioDetails.Rows.Clear();

                    var dtFolioDetails = RaldeVia.MiraVex.clsVariables.tblFolioDetails.Copy();
                    for (int count = 0; count < dtFolioDetails.Rows.Count; count++)
                    {
                        cboFolioFrom.Items.Add(dtFolioDetails.Rows[count][0].ToString());
                        cboSTPFolioTo.Items.Add(dtFolioDetails.Rows[count][0].ToString());
                        // Column 0 is the folio id and column 3 is the settlement type, as written
                        // by OnMFEFolioRespReceived.
                        cboSTPFolioTo.Items.Add(dtFolioDetails.Rows[count][3].ToString());
                    }
                    if (cboSTPFolioTo.Items.Count > 0)
                    {
                        cboFolioFrom.Text = cboFolioFrom.Items[0].ToString();
                        cboSTPFolioTo.Text = cboSTPFolioTo.Items[0].ToString();
                    }
                }
                else if (RaldeVia.MiraVex.clsBALCommon.gobjclsLogin.UserType == 'T')
                {
                    // Both the unit-holdings window and its client id must be present. Otherwise
                    // txtClientId keeps its current text, and PopulateUCC below queries with that
                    // text.
                    if (clsMain.gobjFrmMdi.gobjfrmUnitHoldingMF != null && !string.IsNullOrEmpty(clsMain.gobjFrmMdi.gobjfrmUnitHoldingMF.PropClientID))
                    {
                        // Writing txtClientId fires txtClientId_TextChanged_1, which fills the
                        // exchange client id, KYC and settlement type visibility.
                        txtClientId.Text = clsMain.gobjFrmMdi.gobjfrmUnitHoldingMF.PropClientID;
                    }
                    if (Source == "PHYSICAL")
                    {
                        cboSTPFolioTo.Items.Clear();
                        OnSendData(SendFolioRequestExchange(1));
                        cboUCCFrom.Items.Clear();

                        // Runs after the client id above has been written, so the UCC lookup uses
                        // the id taken from the unit-holdings window.
                        PopulateUCC(txtClientId.Text);
                    }
                    
                    RaldeVia.MiraVex.clsVariables.tblFolioDetails.Rows.Clear();

                    var dtFolioDetails = RaldeVia.MiraVex.clsVariables.tblFolioDetails.Copy();
                    for (int count = 0; count < dtFolioDetails.Rows.Count; count++)
                    {
                        cboSTPFolioTo.Items.Add(dtFolioDetails.Rows[count][0].ToString());
                    }
                    if (cboSTPFolioTo.Items.Count > 0)
                    {
                        cboSTPFolioTo.Text = cboSTPFolioTo.Items[0].ToString();
                    }
                }
               
                
            }
            catch (Exception ex)
            {
                RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.LogInformation(RaldeVia.MiraVex.clsConstantsEnums.EnumLogFOR.TWS_APPLICATION_FOR_UI, "frmSTPOrderEntry", "InitialSettings", ex, string.Empty, RaldeVia.MiraVex.clsConstantsEnums.EnumCriticality.E, RaldeVia.MiraVex.clsConstantsEnums.EnumRespOutputColor.C, string.Empty, RaldeVia.MiraVex.clsConstantsEnums.EnumRequestType.STP_ORDER_ENTRY);
            }
        }

        /// <summary>
        /// Doubles single quotes so a value can be placed inside a quoted SQL literal.
        /// </summary>
        private static string EscapeSql(string value)
        {
            // Null passes through unchanged, and no character other than the single quote is
            // altered.
            return value == null ? value : value.Replace("'", "''");
        }


        /// <summary>
        /// Loads the source scheme shown in the Transfer From group. PropSchemeId is set first
        /// because PopulateDistSchemeNameToCombo and the folio request read it.
        /// </summary>
        public void PopulateSTPOrder(string AmcId, string SchemeId, string LastNav, string LastNavDate,string lsFolio,string src)
        {
            try
            {
                this.PropSchemeId = SchemeId.Trim();
                this.PropAmcId = AmcId.Trim();

                string Query;
              

                // Only schemes shown online, allowed in physical form and on BSE qualify, and
                // settlement types L0 and L1 are left out. Single quotes in the ids are doubled by
                // EscapeSql.
                Query = "SELECT"
                               + " MSM_AMC_ID"
                               + " ,MSM_SCHEME_ID"
                               + " , MSM_SCHEME_DESC "
                               + " , NM_NAV_VALUE"
                               + " ,NM_NAV_DATE"
                               + " ,MSM_MIN_PUR_AMT"
                               + ",MSM_PURC_AMT_MULTIPLIER"
                               + ", MSM_ADDTNL_PUR_AMT"
                               + " ,MSM_ADD_PUR_AMT_MUL"
                               + " ,MSM_MIN_REDEM_QTY"
                               + ",MSM_REDEM_QTY_MUL"
                               + " ,MSM_MIN_REDEM_AMT"
                               + " ,MSM_PUR_CUT_OFF,MSM_REDEM_CUT_OFF"
                               + ", MSM_UNIT_FACE_VALUE"
                               + " , AMC_NAME,MSM_EXIT_LOAD,MSM_ELSS_FLAG"
                               + ",MSM_SWITCH_OUT"
                               + " FROM MF_SCHEME_MASTER M"
                               + ", AMC_MASTER A"
                               + " WHERE M.MSM_AMC_ID = A.AMC_ID "
                               + " and   MSM_AMC_ID = '" + EscapeSql(AmcId) + "' "
                               + " and MSM_SCHEME_ID = '" + EscapeSql(SchemeId) + "'"
                               + " and MSM_DISP_ONL_DTB_ALLOW = 'Y'"
                               + " and MSM_PHYSICAL_YN = 'Y'"
                               + " and MSM_BSE_ALLOWED = 'Y'"
                               + " and (MSM_SETTLEMENT_TYPE <> 'L0' and MSM_SETTLEMENT_TYPE <> 'L1')";

                DataTable dt;
                // The master query result comes back as a DataTable. A null or empty result leaves
                // every field unchanged and skips GetSession.
                dt = RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.CommonDatabaseQueryMasters(Query);

                RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.LogInformation(RaldeVia.MiraVex.clsConstantsEnums.EnumLogFOR.TWS_APPLICATION_FOR_UI, "frmSTPOrderEntry:PopulateSTPOrder", "Data count for the query. Query " + Query);

                if (dt != null && dt.Rows.Count > 0)
                {
                    RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.LogInformation(RaldeVia.MiraVex.clsConstantsEnums.EnumLogFOR.TWS_APPLICATION_FOR_UI, "frmSTPOrderEntry:PopulateSTPOrder", "Data count for the query. Count " + dt.Rows.Count.ToString());


                    // Every matching row overwrites the same fields, so with more than one row the
                    // last one is shown.
                    foreach (DataRow dr in dt.Rows)
                    {
                        txtAmcNameTo.Text = dr["AMC_NAME"].ToString();
                        txtAmcNameFrom.Text = dr["AMC_NAME"].ToString();
                        // The ELSS flag is stored as "Y" or "N". Any other value is treated as
                        // "N".
                        if (dr["MSM_ELSS_FLAG"].ToString().Trim() == "Y")
                        {
                            PropELSSFlag = dr["MSM_ELSS_FLAG"].ToString().Trim();
                            txtSchemeNameFrom.Text = dr["MSM_SCHEME_DESC"].ToString() + "(ELSS)";
                          
                        }
                        else
                        {
                            PropELSSFlag = "N";
                            txtSchemeNameFrom.Text = dr["MSM_SCHEME_DESC"].ToString();
                        }
                        // NAV and NAV date come from the arguments, not from the query row.
                        // txtLastNavFrom then serves as the divisor for amount-to-units
                        // conversion, the multiplier for units-to-amount conversion, and the
                        // NAVValue sent in the request.
                        txtLastNavFrom.Text = LastNav.Trim();
                        txtNavDateFrom.Text = LastNavDate.Trim();
                        // The folio list holds only the folio passed in, selected at index 0.
                        cboFolioFrom.Items.Clear();cboFolioFrom.Items.Add(lsFolio);
                        cboFolioFrom.SelectedIndex =0;
                        // The face value text is parsed as a double in the current culture and
                        // shown with four decimals. A null column gives an empty string, which
                        // throws here and ends the load in the catch.
                        txtFaceValFrom.Text = Convert.ToDouble(dr["MSM_UNIT_FACE_VALUE"].ToString()).ToString("0.0000");
                        // The source scheme's switch-out flag. InitialValidations requires it to
                        // be "Y".
                        PropTransferFrom = dr["MSM_SWITCH_OUT"].ToString();

                       
                    }
                    // Target schemes and frequencies are loaded only for a physical source. For
                    // any other source these lists stay empty.
                    if (src == "PHYSICAL")
                    {
                        PopulateDistSchemeNameToCombo(PropSchemeId);
                        // Frequencies are read with type "SWP" for the source scheme. Selecting
                        // one then loads start dates and periods for the same scheme and type.
                        PopulateFrequencyType(this.PropSchemeId, "SWP");
                    }
                    // GetSession runs only when the scheme row was found. Otherwise msMode keeps
                    // its previous value.
                    GetSession();
                }
            }
            catch (Exception ex)
            {
                RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.LogInformation(RaldeVia.MiraVex.clsConstantsEnums.EnumLogFOR.TWS_APPLICATION_FOR_UI, "frmSTPOrderEntry", "PopulateSTPOrder", ex, string.Empty, RaldeVia.MiraVex.clsConstantsEnums.EnumCriticality.E, RaldeVia.MiraVex.clsConstantsEnums.EnumRespOutputColor.C, string.Empty, RaldeVia.MiraVex.clsConstantsEnums.EnumRequestType.STP_ORDER_ENTRY);
            }

        }

        /// <summary>
        /// Decides whether the order goes out in the online or the off-market session, and stores
        /// the result in msMode for SendSTPOrderRequest. The exchange is fixed to BSE here.
        /// </summary>
        public void GetSession()
        {
            // Each decision is appended to this trace, which is logged once at the end, or
            // together with the exception if a step throws.
            StringBuilder sb = new StringBuilder();
            
            try
            {
                
                DataRow[] drows = null;
                // Online is the default. If the scheme has no row in the BSE timing table, the
                // mode stays Online whatever the session label says.
                msMode = "Online";
                string exchange = "BSE";
                sb.Append("Time of starting: " + DateTime.Now.ToString("dd/MM/yyyy HH:mm:ss:ff"));
                lblSession.Text = string.Empty;

                // Asks for the BSE market status with the argument "SP". An empty answer leaves
                // the label empty, which later counts as not open. A null answer would throw,
                // leaving msMode at the Online set above.
                string lsSessionNSE = RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.GetMktStatus(exchange, "SP");
                if (lsSessionNSE.Trim() != string.Empty)
                {
                    this.lblSession.Text = lsSessionNSE.Trim();
                }

                sb.Append(Environment.NewLine + "Session on label is: " + lblSession.Text);
                sb.Append(Environment.NewLine + "Scheme Id is: " + PropSchemeId);

                if (exchange == "NSE")
                {
                    drows = RaldeVia.MiraVex.clsVariables.tblNseExchSeriesOpTime.Select("MSM_SCHEME_ID = '" + PropSchemeId.Trim() + "'");
                }
                else
                {
                    // Filters the shared BSE timing table by the trimmed scheme id. Only the first
                    // matching row supplies the start and end times.
                    drows = RaldeVia.MiraVex.clsVariables.tblBseExchSeriesOpTime.Select("MSM_SCHEME_ID = '" + PropSchemeId.Trim() + "'");
                }

                if (drows != null && drows.Length != 0)
                {
                    // Formatting to HH:mm:ss and parsing again drops the date part, so only the
                    // time of day is compared against the scheme's window.
                    DateTime dtStartTime = Convert.ToDateTime(string.Format("{0:HH:mm:ss}", Convert.ToDateTime(drows[0]["MEST_START_TIME"].ToString())));
                    sb.Append(Environment.NewLine + "Start Time: " + dtStartTime.ToString());

                    DateTime dtEndTime = Convert.ToDateTime(string.Format("{0:HH:mm:ss}", Convert.ToDateTime(drows[0]["MEST_END_TIME"].ToString())));
                    sb.Append(Environment.NewLine + "End Time: " + dtEndTime.ToString());

                    DateTime dtCurrentTime = Convert.ToDateTime(string.Format("{0:HH:mm:ss}", DateTime.Now));
                    sb.Append(Environment.NewLine + "Current Time: " + dtCurrentTime.ToString());

                    // Online needs both the exchange status "Open" and a current time strictly
                    // inside the window. A time exactly on the start or end counts as OffMarket.
                    if (lblSession.Text.ToUpper() != "Open".ToUpper())
                    {
                        msMode = "OffMarket";
                    }
                    else if (dtCurrentTime.TimeOfDay > dtStartTime.TimeOfDay && dtCurrentTime.TimeOfDay < dtEndTime.TimeOfDay)
                    {
                        msMode = "Online";
                    }
                    else
                    {
                        msMode = "OffMarket";
                    }
                    sb.Append(Environment.NewLine + "Selected Mode is: " + msMode);
                }

                RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.LogInformation(RaldeVia.MiraVex.clsConstantsEnums.EnumLogFOR.TWS_APPLICATION_FOR_UI, "frmSTPOrderEntry:GetSession", sb.ToString());
            }
            catch (Exception ex)
            {
                RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.LogInformation(RaldeVia.MiraVex.clsConstantsEnums.EnumLogFOR.TWS_APPLICATION_FOR_UI, "frmSTPOrderEntry:GetSession", sb.ToString(), ex, string.Empty, RaldeVia.MiraVex.clsConstantsEnums.EnumCriticality.E, RaldeVia.MiraVex.clsConstantsEnums.EnumRespOutputColor.C, string.Empty, RaldeVia.MiraVex.clsConstantsEnums.EnumRequestType.STP_ORDER_ENTRY);
            }

            return;
        }

        /// <summary>
        /// Must run once per form. Each call adds another copy of every handler, and a second call
        /// would make each reply run twice.
        /// </summary>
        private void SubscribeEvents()
        {
            try
            {
                // Without a socket no reply reaches this form, because all response handling is
                // wired here.
                if (mobjMatrixSock != null)
                {                   
                    mobjMatrixSock.OnInternalErrorReceived += new clsSocketLayer.DataReceivedEventHandler(OnInternalErrorReceived);
                    // Cancellation messages and entry confirmations share one handler, and entry
                    // rejections go to OnMFEErrorReceived.
                    mobjMatrixSock.OnMFESTPOrderCancellationReceived += new clsSocketLayer.DataReceivedEventHandler(OnMFEOrderConfReceived);
                    mobjMatrixSock.OnMFESTPFolioRespReceived += new clsSocketLayer.DataReceivedEventHandler(OnMFEFolioRespReceived);
                    mobjMatrixSock.OnMFESTPOrderEntryReceived += new clsSocketLayer.DataReceivedEventHandler(OnMFEOrderConfReceived);
                    mobjMatrixSock.OnMFESTPOrderEntryRejected += new clsSocketLayer.DataReceivedEventHandler(OnMFEErrorReceived);
                    mobjMatrixSock.TC_INT_UCC_RESP_Received += new clsSocketLayer.DataReceivedEventHandler(mobjMatrixSock_TC_INT_UCC_RESP_Received);
                    
                }
            }
            catch (Exception ex)
            {
                RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.LogInformation(RaldeVia.MiraVex.clsConstantsEnums.EnumLogFOR.TWS_APPLICATION_FOR_UI, "frmSTPOrderEntry", "SubscribeEvents", ex, string.Empty, RaldeVia.MiraVex.clsConstantsEnums.EnumCriticality.E, RaldeVia.MiraVex.clsConstantsEnums.EnumRespOutputColor.C, string.Empty, RaldeVia.MiraVex.clsConstantsEnums.EnumRequestType.STP_ORDER_ENTRY);
            }
        }

        private void UnSubscribeEvents()
        {
            try
            {
                if (mobjMatrixSock != null)
                {
                    // Removing a handler through a new delegate works because delegates compare
                    // equal by target and method. Removing one that is not attached does nothing,
                    // so running this from both Cancel and FormClosed is harmless.
                    mobjMatrixSock.OnInternalErrorReceived -= new clsSocketLayer.DataReceivedEventHandler(OnInternalErrorReceived);
                    mobjMatrixSock.OnMFESTPOrderCancellationReceived -= new clsSocketLayer.DataReceivedEventHandler(OnMFEOrderConfReceived);
                    mobjMatrixSock.OnMFESTPFolioRespReceived -= new clsSocketLayer.DataReceivedEventHandler(OnMFEFolioRespReceived);
                    mobjMatrixSock.OnMFESTPOrderEntryReceived -= new clsSocketLayer.DataReceivedEventHandler(OnMFEOrderConfReceived);
                    mobjMatrixSock.OnMFESTPOrderEntryRejected -= new clsSocketLayer.DataReceivedEventHandler(OnMFEErrorReceived);
                    mobjMatrixSock.TC_INT_UCC_RESP_Received -= new clsSocketLayer.DataReceivedEventHandler(mobjMatrixSock_TC_INT_UCC_RESP_Received);
                  
                }

            }
            catch (Exception ex)
            {
                RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.LogInformation(RaldeVia.MiraVex.clsConstantsEnums.EnumLogFOR.TWS_APPLICATION_FOR_UI, "frmMFDOrderEntry", "UnSubscribeEvents", ex, string.Empty, RaldeVia.MiraVex.clsConstantsEnums.EnumCriticality.E, RaldeVia.MiraVex.clsConstantsEnums.EnumRespOutputColor.C, string.Empty, RaldeVia.MiraVex.clsConstantsEnums.EnumRequestType.STP_ORDER_ENTRY);

            }
        }

        private void frmSTPOrderEntry_FormClosed(object sender, FormClosedEventArgs e)
        {
            try
            {
                // Handlers are removed first, so no socket reply reaches a form that is closing.
                UnSubscribeEvents();
                // The main window's reference is cleared whether or not it pointed to this
                // instance.
                clsMain.gobjFrmMdi.gobjfrmSTPOrderEntryMF = null;
                Form displayForm = null;
                // SetFocusInMFForms returns another form to focus, or null. Only a non-null result
                // gets focus.
                displayForm = RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.SetFocusInMFForms(this);
                if (displayForm != null)
                {
                    displayForm.Focus();
                }
            }
            catch (Exception ex)
            {
                RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.LogInformation(RaldeVia.MiraVex.clsConstantsEnums.EnumLogFOR.TWS_APPLICATION_FOR_UI, "frmSTPOrderEntry", "frmSTPOrderEntry_FormClosed", ex, string.Empty, RaldeVia.MiraVex.clsConstantsEnums.EnumCriticality.E, RaldeVia.MiraVex.clsConstantsEnums.EnumRespOutputColor.C, string.Empty, RaldeVia.MiraVex.clsConstantsEnums.EnumRequestType.STP_ORDER_ENTRY);
            }
        }



        /// <summary>
        /// Loads the chosen target scheme's NAV, switch-in flag, BSE purchase multiplier, face
        /// value and BSE minimum purchase amount. SelectedValue is null until the combo is bound,
        /// so an earlier call ends in the catch.
        /// </summary>
        private void cboSchemeNameTo_SelectedIndexChanged(object sender, EventArgs e)
        {
            string SchemeName = string.Empty;
            string Query = string.Empty;
            // Both are cleared before the try, so even a failed lookup leaves the NAV box and the
            // start date list empty. Start dates are refilled only by
            // cmbFrequency_SelectedIndexChanged.
            txtNavTo.Clear();
            cboSTPStartDate.Items.Clear();

            try
            {
                lblError.Text = lblError2.Text = string.Empty;
                string lsSchemeName = cboSchemeNameTo.Text.ToString();
                SchemeName = cboSchemeNameTo.SelectedValue.ToString();
                // Set before the empty-name check, so the stored target id follows the selection
                // even when the query below is skipped.
                this.PropSchemeIdNew = SchemeName;
                if (lsSchemeName != string.Empty)
                {
                    
                    // The lookup uses the target scheme id alone, with no AMC or exchange filter.
                    // The multiplier and minimum come from the BSE-specific columns.
                    Query = "SELECT NM_NAV_VALUE, NM_NAV_DATE, MSM_SWITCH_IN, MSM_MIN_PUR_AMT_BSE, MSM_PURC_AMT_MULTIPLIER_BSE, MSM_UNIT_FACE_VALUE FROM MF_SCHEME_MASTER WHERE MSM_SCHEME_ID='" + EscapeSql(SchemeName) + "' ";

                    DataTable dt = RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.CommonDatabaseQueryMasters(Query);

                   
                    if (dt != null && dt.Rows.Count > 0)
                    {
                        foreach (DataRow dr in dt.Rows)
                        {
                            // This text later becomes ToNAVValue in the request and must parse as
                            // a double.
                            txtNavTo.Text = dr["NM_NAV_VALUE"].ToString();
                            PropTransferTo = dr["MSM_SWITCH_IN"].ToString();
                            txtPurMul.Text = dr["MSM_PURC_AMT_MULTIPLIER_BSE"].ToString().Trim();
                            // Face value and minimum amount are shown with four decimals, e.g. 10
                            // becomes "10.0000".
                            txtSTPFaceVal.Text = Convert.ToDouble(dr["MSM_UNIT_FACE_VALUE"].ToString()).ToString("0.0000");
                            txtSTPMinAmt.Text = Convert.ToDouble(dr["MSM_MIN_PUR_AMT_BSE"].ToString()).ToString("0.0000");
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.LogInformation(RaldeVia.MiraVex.clsConstantsEnums.EnumLogFOR.TWS_APPLICATION_FOR_UI, "frmSTPOrderEntry", "cboSchemeNameTo_SelectedIndexChanged", ex, string.Empty, RaldeVia.MiraVex.clsConstantsEnums.EnumCriticality.E, RaldeVia.MiraVex.clsConstantsEnums.EnumRespOutputColor.C, string.Empty, RaldeVia.MiraVex.clsConstantsEnums.EnumRequestType.STP_ORDER_ENTRY);
            }
        }

        /// <summary>
        /// Start dates are loaded before periods, both for the source scheme id in SchemeId, using
        /// the frequency text just chosen.
        /// </summary>
        private void cmbFrequency_SelectedIndexChanged(object sender, EventArgs e)
        {
            lblError.Text = string.Empty;

            try
            {
                PopulateStartDate(SchemeId,cmbFrequency.Text.Trim());
                PopulatePeriod(SchemeId,cmbFrequency.Text.Trim());
            }
            catch (Exception ex)
            {
                RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.LogInformation(RaldeVia.MiraVex.clsConstantsEnums.EnumLogFOR.TWS_APPLICATION_FOR_UI, "frmSTPOrderEntry", "cmbFrequency_SelectedIndexChanged", ex, string.Empty, RaldeVia.MiraVex.clsConstantsEnums.EnumCriticality.E, RaldeVia.MiraVex.clsConstantsEnums.EnumRespOutputColor.C, string.Empty, RaldeVia.MiraVex.clsConstantsEnums.EnumRequestType.STP_ORDER_ENTRY);
            }
        }


        private void lblError2_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// populates scheme name in combobox of ToScheme
        /// </summary>
        /// <param name="AmcId"></param>
        private void PopulateDistSchemeNameToCombo(string AmcId)
        {
            // Starts false and becomes true only when at least one target scheme remains.
            this.PropIsSchemeAvailable = false;
            try
            {
                // Joins the switch master to the scheme master so that each row names a scheme
                // listed as allowed for the source scheme. DISTINCT collapses repeated
                // description, id and flag combinations.
                string Query = " SELECT  DISTINCT M.MSM_SCHEME_DESC,M.MSM_SCHEME_ID,M.MSM_ELSS_FLAG"
                                + " FROM MF_SCHEME_MASTER M,MFD_SCHEME_SWITCH_MASTER S"
                                + " WHERE M.MSM_SCHEME_ID=S.MSS_ALLOWED_SWITCH_SCHEME_ID"
                               + " and S.MSS_SCHEME_ID='" + EscapeSql(PropSchemeId) + "' ";
                DataTable dt = RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.CommonDatabaseQueryMasters(Query);
                if (dt != null && dt.Rows.Count > 0)
                {
                    foreach (DataRow rowremove in dt.Rows)
                    {
                        int count = dt.Rows.Count;

                        for (int row = 0; row < dt.Rows.Count; row++)
                        {
                            // Delete only marks a row, which stays in Rows with state Deleted.
                            // Reading a field of such a row throws, which is why it is skipped.
                            if (dt.Rows[row].RowState == DataRowState.Deleted)
                            {
                                continue;
                            }
                            // The source scheme is removed so it cannot be its own target. The
                            // match is exact and untrimmed against PropSchemeId.
                            if (dt.Rows[row]["MSM_SCHEME_ID"].ToString() == PropSchemeId)
                            {
                                dt.Rows[row].Delete();
                                // Counts the rows that remain. For example, four rows with the
                                // source among them leave three.
                                count--;
                                continue;
                            }
                            if (dt.Rows[row]["MSM_ELSS_FLAG"].ToString().Trim() == "Y")
                            {
                                dt.Rows[row]["MSM_SCHEME_DESC"] = dt.Rows[row]["MSM_SCHEME_DESC"].ToString() + " (ELSS)";
                            }
                        }
                        if (count > 0)
                        {
                            this.PropIsSchemeAvailable = true;


                            // DisplayMember and ValueMember are set before DataSource, so the
                            // first binding already uses the right columns.
                            cboSchemeNameTo.DisplayMember = "MSM_SCHEME_DESC";
                            cboSchemeNameTo.ValueMember = "MSM_SCHEME_ID";
                            // Binding goes through the table's default view, which leaves out rows
                            // marked Deleted, so the removed source scheme is not listed.
                            cboSchemeNameTo.DataSource = dt;
                            // Selecting index 0 raises cboSchemeNameTo_SelectedIndexChanged, which
                            // loads the NAV, multiplier, face value and minimum amount for that
                            // target.
                            cboSchemeNameTo.SelectedIndex = 0;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.LogInformation(RaldeVia.MiraVex.clsConstantsEnums.EnumLogFOR.TWS_APPLICATION_FOR_UI, "frmSTPOrderEntry", "PopulateSchemeNameToCombo", ex, string.Empty, RaldeVia.MiraVex.clsConstantsEnums.EnumCriticality.E, RaldeVia.MiraVex.clsConstantsEnums.EnumRespOutputColor.C, string.Empty, RaldeVia.MiraVex.clsConstantsEnums.EnumRequestType.STP_ORDER_ENTRY);
            }
        }

        /// <summary>
        /// Fills the period list for the chosen frequency from MFD_SIP_MASTER rows of type SWP. The
        /// first letter of the frequency text is the stored code: "HALF YEARLY" gives 'H' and
        /// "FORTNIGHTLY" gives 'F'.
        /// </summary>
        private void PopulatePeriod(string schemeId, string freqType)
        {
            try
            {
                int startInstallment = 0;
                int endInstallment = 0;
                int remainder = 0;
                int count = 0;
                // Cleared first, so a failing query or a frequency with no SWP row leaves the
                // period list empty.
                cmbSTPPeriod.Items.Clear();
                string Query;
                // freqType must not be empty. Substring(0, 1) on an empty string throws, and the
                // catch only logs it.
                Query = "select distinct MSM_MIN_PERIOD,MSM_MAX_PERIOD from MFD_SIP_MASTER where MSM_SCHEME_ID = '" + EscapeSql(schemeId) + "'" +
                    "and MSM_FREQUENCY_TYPE = '" + EscapeSql(freqType.Substring(0, 1)) + "' and MSM_SIP_SWP_TYPE='SWP'";

                DataTable dt = new DataTable();
                dt = RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.CommonDatabaseQueryMasters(Query);
                if (dt != null && dt.Rows.Count > 0)
                {
                    // Each distinct minimum and maximum row appends its values to the same list,
                    // which is not cleared between rows.
                    foreach (DataRow dr in dt.Rows)
                    {
                        // A DBNull period column cannot be converted and throws, leaving whatever
                        // was added so far.
                        startInstallment = Convert.ToInt32(dr["MSM_MIN_PERIOD"]);
                        endInstallment = Convert.ToInt32(dr["MSM_MAX_PERIOD"]);

                        // The period limits from the SIP master are in months, as the
                        // "Period(Months)" label shows. For a coarser frequency the minimum is
                        // turned into a whole number of steps, rounding up. Quarterly with a
                        // minimum of 7: remainder 1, add 2, 9 / 3 = 3 steps, so the first choice
                        // offered is 9 months.
                        if (freqType.Trim() == "QUARTERLY")
                        {
                            // A minimum of 2 months is below one quarter, so it becomes a single
                            // quarter. A minimum of 0 or 1 is left unchanged.
                            if (1 < startInstallment && startInstallment < 3)
                            {
                                startInstallment = 1;
                            }
                            if (startInstallment >= 3)
                            {
                                remainder = startInstallment % 3;
                                if (remainder == 0)
                                {
                                    startInstallment = (startInstallment) / 3;
                                }
                                else
                                {
                                    int div = 3 - remainder;
                                    int start_val = startInstallment + div;
                                    startInstallment = (start_val) / 3;
                                }
                            }
                        }
                        else if (freqType.Trim() == "HALF YEARLY")
                        {
                            if (1 < startInstallment && startInstallment < 6)
                            {
                                startInstallment = 1;
                            }
                            // Half yearly with a minimum of 8 gives remainder 2, add 4, then 12 /
                            // 6 = 2 steps, so the first choice is 12 months. A minimum of 4
                            // becomes a single step of 6 months.
                            if (startInstallment >= 6)
                            {
                                remainder = startInstallment % 6;
                                if (remainder == 0)
                                {
                                    startInstallment = (startInstallment) / 6;
                                }
                                else
                                {
                                    int div = 6 - remainder;
                                    int start_val = startInstallment + div;
                                    startInstallment = (start_val) / 6;
                                }
                            }
                        }
                        else if (freqType.Trim() == "YEARLY")
                        {
                            if (1 < startInstallment && startInstallment < 12)
                            {
                                startInstallment = 1;
                            }
                            // Yearly with a minimum of 18 gives remainder 6, add 6, then 24 / 12 =
                            // 2 steps, so the first choice is 24 months. Any minimum from 2 to 11
                            // becomes one year.
                            if (startInstallment >= 12)
                            {
                                remainder = startInstallment % 12;
                                if (remainder == 0)
                                {
                                    startInstallment = (startInstallment) / 12;
                                }
                                else
                                {
                                    int div = 12 - remainder;
                                    int start_val = startInstallment + div;
                                    startInstallment = (start_val) / 12;
                                }
                            }
                        }

                        // Each listed value is the step count times the step size, in months. The
                        // list stops before the maximum is passed. Quarterly with 3 to 24 gives 9,
                        // 12, 15, 18, 21, 24. Monthly, fortnightly, weekly and daily list every
                        // count from the minimum to the maximum.
                        count = startInstallment;
                        for (; count <= endInstallment; count++)
                        {
                            if (freqType.Trim() == "QUARTERLY")
                            {
                                // The value is checked before it is added, so the maximum is
                                // offered only when it is an exact multiple of the step. A minimum
                                // of 0 yields 0 as the first entry, and InitialValidations rejects
                                // that with "Period cannot be Zero".
                                if ((count * 3) > endInstallment)
                                {
                                    break;
                                }
                                cmbSTPPeriod.Items.Add(count * 3);
                            }
                            else if (freqType.Trim() == "MONTHLY")
                            {
                                // Monthly uses the stored minimum and maximum directly. For
                                // example, 6 to 12 lists 6, 7, 8, 9, 10, 11 and 12.
                                cmbSTPPeriod.Items.Add(count);
                            }
                            else if (freqType.Trim() == "HALF YEARLY")
                            {
                                // Half yearly from 12 to 30 starts at 2 steps and lists 12, 18, 24
                                // and 30. Step 6 would give 36, which is past 30, so the loop
                                // stops there.
                                if ((count * 6) > endInstallment)
                                {
                                    break;
                                }
                                cmbSTPPeriod.Items.Add(count * 6);
                            }
                            else if (freqType.Trim() == "YEARLY")
                            {
                                // Yearly from 12 to 36 starts at 1 step and lists 12, 24 and 36.
                                // Step 4 would give 48 and ends the loop.
                                if ((count * 12) > endInstallment)
                                {
                                    break;
                                }
                                cmbSTPPeriod.Items.Add(count * 12);
                            }
                            else if (freqType.Trim() == "FORTNIGHTLY")
                            {
                                // Fortnightly, weekly and daily skip the rounding above and list
                                // the raw counts from minimum to maximum.
                                cmbSTPPeriod.Items.Add(count);
                            }
                            else if (freqType.Trim() == "WEEKLY")
                            {
                                cmbSTPPeriod.Items.Add(count);
                            }
                            else if (freqType.Trim() == "DAILY")
                            {
                                cmbSTPPeriod.Items.Add(count);
                            }

                        }
                       // If no value fits between minimum and maximum, the list is empty and this
                       // throws. The error is only logged.
                       cmbSTPPeriod.SelectedIndex = 0;
                    }
                    
                }

            }
            catch (Exception ex)
            {
                RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.LogInformation(RaldeVia.MiraVex.clsConstantsEnums.EnumLogFOR.TWS_APPLICATION_FOR_UI, "frmSTPOrderEntry", "PopulatePeriod", ex, string.Empty, RaldeVia.MiraVex.clsConstantsEnums.EnumCriticality.E, RaldeVia.MiraVex.clsConstantsEnums.EnumRespOutputColor.C, string.Empty, RaldeVia.MiraVex.clsConstantsEnums.EnumRequestType.STP_ORDER_ENTRY);
            }
        }

        /// <summary>
        /// Parses "day month year", split on single spaces, into a DateTime. It returns false and
        /// logs on a missing part, a non-number or an out-of-range day or month. On failure strdate
        /// keeps its previous value.
        /// </summary>
        private bool ValidateDate(string date, ref DateTime strdate)
        {
            try
            {
                // Splits on single spaces only. A doubled space yields an empty part, which fails
                // conversion and returns false.
                string[] arr = date.Split(' ');
                // Parts 2, 1 and 0 become year, month and day. Any fourth part is ignored.
                DateTime dt = new DateTime(Convert.ToInt32(arr[2]), Convert.ToInt32(arr[1]), Convert.ToInt32(arr[0]));
                strdate = dt;
                return true;
            }
            catch (Exception ex)
            {
                RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.LogInformation(RaldeVia.MiraVex.clsConstantsEnums.EnumLogFOR.TWS_APPLICATION_FOR_UI, "frmSTPOrderEntry", "ValidateDate", ex, string.Empty, RaldeVia.MiraVex.clsConstantsEnums.EnumCriticality.M, RaldeVia.MiraVex.clsConstantsEnums.EnumRespOutputColor.C, "To be decided", RaldeVia.MiraVex.clsConstantsEnums.EnumRequestType.STP_ORDER_ENTRY);
                return false;
            }
        }

        /// <summary>
        /// Offers one start date per MSM_START_DAY for the scheme and frequency. Each date is
        /// counted from the login's current trade date, not the machine clock.
        /// </summary>
        private void PopulateStartDate(string schemeId, string freqType)
        {
            try
            {
                string Query;
                Query = "select distinct MSM_START_DAY from MFD_SIP_MASTER where MSM_SCHEME_ID = '" + EscapeSql(schemeId) + "'and MSM_FREQUENCY_TYPE = '" + EscapeSql(freqType.Substring(0, 1)) + "' and MSM_SIP_SWP_TYPE='SWP' ";
                cboSTPStartDate.Items.Clear();
                // The trade day is read once, before the loop, and every start day is compared
                // against it.
                int currentDay = Convert.ToInt32(RaldeVia.MiraVex.clsBALCommon.gobjclsLogin.CurrentTradeDate.Day);
                RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.LogInformation(RaldeVia.MiraVex.clsConstantsEnums.EnumLogFOR.TWS_APPLICATION_FOR_UI, "frmSTPOrderEntry:PopulateStartDate", "clsGlobal.gsCurrentCmTradeDate : " + RaldeVia.MiraVex.clsBALCommon.gobjclsLogin.CurrentTradeDate.ToString(), null, string.Empty, RaldeVia.MiraVex.clsConstantsEnums.EnumCriticality.E, RaldeVia.MiraVex.clsConstantsEnums.EnumRespOutputColor.C, string.Empty, RaldeVia.MiraVex.clsConstantsEnums.EnumRequestType.STP_ORDER_ENTRY);

                string date = "";
                DateTime dtDate = default(DateTime);
                // A null query result throws on Rows, and the catch leaves the start date list
                // empty.
                foreach (DataRow dr in RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.CommonDatabaseQueryMasters(Query).Rows)
                {
                    // Each row starts again from the trade date, so one row's month shift never
                    // affects the next.
                    DateTime nextOfNextMonth = RaldeVia.MiraVex.clsBALCommon.gobjclsLogin.CurrentTradeDate;
                    int SipStartDay = Convert.ToInt32(dr["MSM_START_DAY"]);
                    RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.LogInformation(RaldeVia.MiraVex.clsConstantsEnums.EnumLogFOR.TWS_APPLICATION_FOR_UI, "frmSTPOrderEntry:PopulateStartDate", "startDate:  " + SipStartDay, null, string.Empty, RaldeVia.MiraVex.clsConstantsEnums.EnumCriticality.E, RaldeVia.MiraVex.clsConstantsEnums.EnumRespOutputColor.C, string.Empty, RaldeVia.MiraVex.clsConstantsEnums.EnumRequestType.STP_ORDER_ENTRY);
                    int month = nextOfNextMonth.Month;
                    int year = nextOfNextMonth.Year;
                    // A start day earlier than the trade day moves to the next month. An equal or
                    // later day stays in this month. With trade day 20, start day 5 becomes day 5
                    // of next month and start day 25 stays in this month. AddMonths carries
                    // December into January of the next year.
                    if (SipStartDay < currentDay)
                    {
                        DateTime nextMonth = nextOfNextMonth.AddMonths(1);
                        month = nextMonth.Month;
                        year = nextMonth.Year;
                        date = SipStartDay + " " + month + " " + year;
                        RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.LogInformation(RaldeVia.MiraVex.clsConstantsEnums.EnumLogFOR.TWS_APPLICATION_FOR_UI, "frmSTPOrderEntry:PopulateStartDate", "date :" + date, null, string.Empty, RaldeVia.MiraVex.clsConstantsEnums.EnumCriticality.E, RaldeVia.MiraVex.clsConstantsEnums.EnumRespOutputColor.C, string.Empty, RaldeVia.MiraVex.clsConstantsEnums.EnumRequestType.STP_ORDER_ENTRY);
                        // The date string is built as "day month year" and checked through
                        // ValidateDate. A start day that does not exist in that month, such as 31
                        // in a 30-day month, fails and is left out of the list.
                        if (ValidateDate(date, ref dtDate))
                        {
                            // The "dd MMM yyyy" text is 11 characters. SendSTPOrderRequest pads it
                            // to the 12-character start date field.
                            cboSTPStartDate.Items.Add(dtDate.ToString("dd MMM yyyy"));
                        }
                    }
                    else
                    {
                        string presentMonth_Date = SipStartDay + " " + month + " " + year;
                        RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.LogInformation(RaldeVia.MiraVex.clsConstantsEnums.EnumLogFOR.TWS_APPLICATION_FOR_UI, "frmSTPOrderEntry:PopulateStartDate", "StartDate :" + presentMonth_Date, null, string.Empty, RaldeVia.MiraVex.clsConstantsEnums.EnumCriticality.E, RaldeVia.MiraVex.clsConstantsEnums.EnumRespOutputColor.C, string.Empty, RaldeVia.MiraVex.clsConstantsEnums.EnumRequestType.STP_ORDER_ENTRY);
                        if (ValidateDate(presentMonth_Date, ref dtDate))
                        {
                            cboSTPStartDate.Items.Add(dtDate.ToString("dd MMM yyyy"));
                        }
                    }
                    // Index 0 is selected again after every row. The choice therefore lands on the
                    // first date added, which follows the query's row order, not calendar order.
                    if (cboSTPStartDate.Items.Count > 0)
                        cboSTPStartDate.SelectedIndex = 0;
                }
            }
            catch (Exception ex)
            {
                RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.LogInformation(RaldeVia.MiraVex.clsConstantsEnums.EnumLogFOR.TWS_APPLICATION_FOR_UI, "frmSTPOrderEntry", "PopulateStartDate", ex, string.Empty, RaldeVia.MiraVex.clsConstantsEnums.EnumCriticality.E, RaldeVia.MiraVex.clsConstantsEnums.EnumRespOutputColor.C, string.Empty, RaldeVia.MiraVex.clsConstantsEnums.EnumRequestType.STP_ORDER_ENTRY);
            }
        }

        /// <summary>
        /// populates the frequency combo with the values for the scheme desc selected
        /// </summary>
        /// <param name="lsSchemeId">scheme id of currently selected Scheme Desc</param>
        private void PopulateFrequencyType(string lsSchemeId, string SipSwpindicator)
        {
            // Codes are compared upper-cased, so a stored lower-case letter also matches. An
            // unknown code adds nothing, and the combo is not cleared here.
            try
            {
                string Query = "select Distinct MSM_FREQUENCY_TYPE from MFD_SIP_MASTER where MSM_SCHEME_ID = '" + EscapeSql(lsSchemeId) + "' and  MSM_SIP_SWP_TYPE = '" + EscapeSql(SipSwpindicator) + "' ";
                DataTable dt = new DataTable();
                dt = RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.CommonDatabaseQueryMasters(Query);
                if (dt != null && dt.Rows.Count > 0)
                {
                    foreach (DataRow dr in dt.Rows)
                    {

                        if (dr["MSM_FREQUENCY_TYPE"].ToString().ToUpper() == "D")
                        {
                            cmbFrequency.Items.Add("DAILY");
                        }
                        else if (dr["MSM_FREQUENCY_TYPE"].ToString().ToUpper() == "M")
                        {
                            cmbFrequency.Items.Add("MONTHLY");
                        }
                        else if (dr["MSM_FREQUENCY_TYPE"].ToString().ToUpper() == "Q")
                        {
                            cmbFrequency.Items.Add("QUARTERLY");
                        }
                        else if (dr["MSM_FREQUENCY_TYPE"].ToString().ToUpper() == "H")
                        {
                            cmbFrequency.Items.Add("HALF YEARLY");
                        }
                        else if (dr["MSM_FREQUENCY_TYPE"].ToString().ToUpper() == "Y")
                        {
                            cmbFrequency.Items.Add("YEARLY");
                        }
                        else if (dr["MSM_FREQUENCY_TYPE"].ToString().ToUpper() == "W")
                        {
                            cmbFrequency.Items.Add("WEEKLY");
                        }
                        else if (dr["MSM_FREQUENCY_TYPE"].ToString().ToUpper() == "F")
                        {
                            cmbFrequency.Items.Add("FORTNIGHTLY");
                        }



                    }
                    // MONTHLY is preferred when offered, otherwise the first entry. Either
                    // assignment raises cmbFrequency_SelectedIndexChanged, which fills the start
                    // dates and periods. With no rows the combo is left untouched.
                    if (cmbFrequency.Items.Contains("MONTHLY"))
                    {
                        cmbFrequency.Text = "MONTHLY";
                    }
                    else
                    {
                        cmbFrequency.SelectedIndex = 0;
                    }
                }
            }
            catch (Exception ex)
            {
                RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.LogInformation(RaldeVia.MiraVex.clsConstantsEnums.EnumLogFOR.TWS_APPLICATION_FOR_UI, "frmSTPOrderEntry", "PopulateFrequencyType", ex, string.Empty, RaldeVia.MiraVex.clsConstantsEnums.EnumCriticality.E, RaldeVia.MiraVex.clsConstantsEnums.EnumRespOutputColor.C, string.Empty, RaldeVia.MiraVex.clsConstantsEnums.EnumRequestType.STP_ORDER_ENTRY);

            }
        }

        /// <summary>
        /// Adds every UCC registered for the client and selects the first one. The combo is cleared
        /// by the caller, not here.
        /// </summary>
        private void PopulateUCC(string lsClientId)
        {
            try
            {
                // UCCs come from the registered holders table. SendClientUCCReq is a separate path
                // that gets a UCC through a socket reply instead.
                string Query = "select UCC from REGISTERED_HOLDERS_DETAILS where CLIENT_ID = '" + EscapeSql(lsClientId) + "'";

                DataTable dt = new DataTable();
                dt = RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.CommonDatabaseQueryMasters(Query);
                if (dt != null && dt.Rows.Count > 0)
                {
                    foreach (DataRow dr in dt.Rows)
                    {
                        cboUCCFrom.Items.Add(dr["UCC"]);
                        // Index 0 is set inside the loop, so the first UCC stays selected however
                        // many rows follow.
                        cboUCCFrom.SelectedIndex = 0;
                    }
                }
            }
            catch (Exception ex)
            {
                RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.LogInformation(RaldeVia.MiraVex.clsConstantsEnums.EnumLogFOR.TWS_APPLICATION_FOR_UI, "frmSTPOrderEntry", "PopulateUCC", ex, string.Empty, RaldeVia.MiraVex.clsConstantsEnums.EnumCriticality.E, RaldeVia.MiraVex.clsConstantsEnums.EnumRespOutputColor.C, string.Empty, RaldeVia.MiraVex.clsConstantsEnums.EnumRequestType.STP_ORDER_ENTRY);

            }
        }
        
        /// <summary>
        /// A null buffer means request building failed and was already logged, so nothing is sent.
        /// </summary>
        public void OnSendData(byte[] data)
        {
            if (data != null)
            {
                // Sending goes through the main window rather than through mobjMatrixSock. Replies
                // are handled only by the handlers that SubscribeEvents attached.
                clsMain.gobjFrmMdi.SendDataToOrs(data);
            }
        }

        /// <summary>
        /// Sends a UCC lookup for the client. The reply is handled in
        /// mobjMatrixSock_TC_INT_UCC_RESP_Received.
        /// </summary>
        public void SendClientUCCReq()
        {
            string lsClientId = txtClientId.Text.Trim();
            string schemeid = string.Empty;
            try
            {
                byte[] data = null;
                InteractiveStructure.MF_UCC_DETAILS_REQ stReq = new InteractiveStructure.MF_UCC_DETAILS_REQ();

                // Taking a new number here replaces that of any order still waiting. A late reply
                // to that order then no longer matches and is ignored.
                OrderSequenceNo = RaldeVia.MiraVex.clsVariables.GetOrderSequenceNo();
                stReq.IntReqHeader.SeqNo = OrderSequenceNo;
                stReq.IntReqHeader.UserIdOrLogPktId = RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.ConvertToInt(RaldeVia.MiraVex.clsBALCommon.gobjclsVariable.LoginID);
                stReq.IntReqHeader.UserTypeOrLogInfoType = Convert.ToString(RaldeVia.MiraVex.clsBALCommon.gobjclsLogin.UserType).ToCharArray();
                stReq.IntReqHeader.Segment = Convert.ToString('M').ToCharArray();
                // The length is the marshalled size of the whole request, taken after the header
                // fields are set and before Twiddle.
                stReq.IntReqHeader.MsgLength = (short)Marshal.SizeOf(stReq);
                stReq.IntReqHeader.InternalTransCode = -9124;
                // An empty client id is padded to 12 spaces and still sent.
                stReq.ClientId = lsClientId.PadRight(12).ToCharArray();

                // The result of Twiddle is assigned back, and that value is what gets serialized.
                stReq = stReq.Twiddle();
                data = RaldeVia.MiraVex.clsBALCommon.RawSerialize(stReq);

                // Sent directly rather than through OnSendData. Any failure above has already
                // jumped to the catch before this line runs.
                clsMain.gobjFrmMdi.SendDataToOrs(data);
            }
            catch (Exception ex)
            {
                RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.LogInformation(RaldeVia.MiraVex.clsConstantsEnums.EnumLogFOR.TWS_APPLICATION_FOR_UI, "frmSTPOrderEntry", "SendClientUCCReq()", ex, string.Empty, RaldeVia.MiraVex.clsConstantsEnums.EnumCriticality.E, RaldeVia.MiraVex.clsConstantsEnums.EnumRespOutputColor.C, string.Empty, RaldeVia.MiraVex.clsConstantsEnums.EnumRequestType.STP_ORDER_ENTRY);
            }
        }

        public void mobjMatrixSock_TC_INT_UCC_RESP_Received(byte[] data)
        {
            try
            {
                if (this.InvokeRequired)
                    this.Invoke(new ORSResp1(mobjMatrixSock_TC_INT_UCC_RESP_Received), new object[] { data });
                else
                {
                    // Unlike the order handlers, this one does not compare the sequence number, so
                    // every UCC reply updates this form.
                    InteractiveStructure.MF_UCC_DETAILS_RESP objResp = new InteractiveStructure.MF_UCC_DETAILS_RESP();
                    objResp = (InteractiveStructure.MF_UCC_DETAILS_RESP)(RaldeVia.MiraVex.clsBALCommon.ConvertByteTOStructure(data, objResp.GetType()));
                    objResp.Twiddle();

                    // A non-zero ErrorId shows a fixed message rather than any text from the
                    // reply.
                    if (objResp.IntRespHeader.ErrorId == 0)
                    {
                            if (objResp.NoOfRecords > 0)
                            {
                            // Only a non-empty UCC from the reply is added. A successful reply
                            // with no usable UCC shows "No Details found for UCC".
                            if(RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.getString(objResp.UCC)!=string.Empty)
                                cboUCCFrom.Items.Add(RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.getString(objResp.UCC).Trim());

                                if(cboUCCFrom.Items.Count==0)
                                    lblError.Text = "No Details found for UCC";
                            }
                            else
                            {
                                lblError.Text = "No Details found for UCC";
                            }
                    }
                    else
                    {
                        lblError.Text = "Data Not Found. Contact System Administrator.";
                    }

                   // Runs on every path. If no UCC was added and the combo is empty, this
                   // assignment throws and the catch logs it.
                   cboUCCFrom.SelectedIndex = 0;
                }
            }
            catch (Exception ex)
            {
                RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.LogInformation(RaldeVia.MiraVex.clsConstantsEnums.EnumLogFOR.TWS_APPLICATION_FOR_UI, "frmSTPOrderEntry", "mobjMatrixSock_TC_INT_UCC_RESP_Received()", ex, string.Empty, RaldeVia.MiraVex.clsConstantsEnums.EnumCriticality.E, RaldeVia.MiraVex.clsConstantsEnums.EnumRespOutputColor.C, string.Empty, RaldeVia.MiraVex.clsConstantsEnums.EnumRequestType.STP_ORDER_ENTRY);
            }
        }

        /// <summary>
        /// Builds the folio query for the client of the unit-holdings window and the current source
        /// scheme. If that window is not set, the exception is logged and null is returned, so
        /// OnSendData sends nothing. The sequence number is fixed at 12, so replies are told apart
        /// by header code only.
        /// </summary>
        public byte[] SendFolioRequestExchange(Int16 identifier)
        {
            string clientid = string.Empty;
            string schemeid = string.Empty;
            try
            {
                InteractiveStructure.MFE_FOLIO_QUERY_REQ request = new InteractiveStructure.MFE_FOLIO_QUERY_REQ();

                clientid = clsMain.gobjFrmMdi.gobjfrmUnitHoldingMF.PropClientID;
                schemeid = PropSchemeId;

                // Exchange id is padded to 6 characters, client id to 12 and scheme id to 30.
                request.IntReqHeader.ExcgId = "BSE".PadRight(6).ToCharArray();
                // The length is the marshalled size of the request type. It is set before Twiddle,
                // like the other headers.
                request.IntReqHeader.MsgLength = (Int16)Marshal.SizeOf(typeof(InteractiveStructure.MFE_FOLIO_QUERY_REQ));
                request.IntReqHeader.Segment = Convert.ToString('M').ToCharArray();
                request.IntReqHeader.SeqNo = 12;
                request.IntReqHeader.UserIdOrLogPktId = RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.ConvertToInt(RaldeVia.MiraVex.clsBALCommon.gobjclsVariable.LoginID);
                request.IntReqHeader.UserTypeOrLogInfoType = Convert.ToString(RaldeVia.MiraVex.clsBALCommon.gobjclsLogin.UserType).ToCharArray();
                request.IntReqHeader.InternalTransCode = -9212;
                request.ClientId = clientid.PadRight(12).ToCharArray();
                request.SchemeId = schemeid.PadRight(30).ToCharArray();
                // Passed through unchanged. Both callers in this form pass 1.
                request.Identifier = identifier;

                request = request.Twiddle();
                return RaldeVia.MiraVex.clsBALCommon.RawSerialize(request);

            }
            catch (Exception ex)
            {
                RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.LogInformation(RaldeVia.MiraVex.clsConstantsEnums.EnumLogFOR.TWS_APPLICATION_FOR_UI, "frmSTPOrderEntry", "SendFolioRequestExchange", ex, string.Empty, RaldeVia.MiraVex.clsConstantsEnums.EnumCriticality.E, RaldeVia.MiraVex.clsConstantsEnums.EnumRespOutputColor.C, string.Empty, RaldeVia.MiraVex.clsConstantsEnums.EnumRequestType.STP_ORDER_ENTRY);
                return null;
            }

        }

        /// <summary>
        /// receives the folio, distributor Details
        /// </summary>
        /// <param name="data"></param>
        public void OnMFEFolioRespReceived(byte[] data)
        {
            try
            {
                string clientId = string.Empty;
                // Read before the thread check and used only in the log message. A missing
                // unit-holdings window throws here, so the reply is dropped.
                clientId = clsMain.gobjFrmMdi.gobjfrmUnitHoldingMF.PropClientID;

                // Socket callbacks arrive off the UI thread. Invoke re-enters this method on the
                // UI thread before any control is touched, and the other reply handlers use the
                // same pattern.
                if (this.InvokeRequired)
                    this.Invoke(new ORSResp1(OnMFEFolioRespReceived), new object[] { data });
                else
                {
                    InteractiveStructure.INT_RESP_HEADER stResponseHeader = new InteractiveStructure.INT_RESP_HEADER();

                    // Only the header is decoded at first, so a reply with any message code other
                    // than -9213 returns before the full structure is read.
                    stResponseHeader = (InteractiveStructure.INT_RESP_HEADER)(RaldeVia.MiraVex.clsVariables.RawDeserialize(data, 0, stResponseHeader.GetType()));
                    stResponseHeader = stResponseHeader.Twiddle();

                    if (stResponseHeader.MsgCode != -9213)
                        return;

                    InteractiveStructure.MFE_FOLIO_QUERY_RESP stResp = new InteractiveStructure.MFE_FOLIO_QUERY_RESP();
                    stResp = (InteractiveStructure.MFE_FOLIO_QUERY_RESP)(RaldeVia.MiraVex.clsVariables.RawDeserialize(data, 0, stResp.GetType()));
                    stResp = stResp.Twiddle();

                    RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.LogInformation(RaldeVia.MiraVex.clsConstantsEnums.EnumLogFOR.TWS_APPLICATION_FOR_UI, "frmSTPOrderEntry:OnMFEFolioRespReceived", RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.StructureToString(stResp));

                    // An error or zero records adds no row. If the entry form is flagged as
                    // loaded, it makes the registered form's error label visible, logs the empty
                    // result and marks the folio reply as received.
                    if (stResp.IntRespHeader.ErrorId != 0 || stResp.TotRecords == 0)
                    {
                        if (RaldeVia.MiraVex.clsVariables.isSTPOrderEntryLoaded)
                        {
                            clsMain.gobjFrmMdi.gobjfrmSTPOrderEntryMF.lblError.Visible = true;

                            RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.LogInformation(RaldeVia.MiraVex.clsConstantsEnums.EnumLogFOR.TWS_APPLICATION_FOR_UI, "frmSTPOrderEntry:OnMFEFolioRespReceived", "No Existing Folio Present for client id " + clientId + " and scheme id " + PropSchemeId);
                            RaldeVia.MiraVex.clsVariables.isFolioRespReceived = true;
                        }
                        return;

                    }

                    // Each reply carries one SubRespRecords entry and adds one row to the shared
                    // folio table.
                    if (stResp.IntRespHeader.ErrorId == 0 && stResp.TotRecords != 0)
                    {
                        // Column order matters: folio id, DP id, DP account code, settlement type.
                        // InitialSettings reads columns 0 and 3 by position.
                        RaldeVia.MiraVex.clsVariables.tblFolioDetails.Rows.Add(new object[] { new string(stResp.SubRespRecords.FolioId).Trim(),
                                new string(stResp.SubRespRecords.DPId).Trim(),new string(stResp.SubRespRecords.DPAccCode).Trim(),RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.fillSettlementtype(stResp.SubRespRecords.Settlementtype)});
                    }

                    // The folio combo is rebound only on a record with MsgType 'T'. Earlier
                    // records only add rows to the table. The update goes to the instance
                    // registered on the main window, which must be set while isSTPOrderEntryLoaded
                    // is true.
                    if (stResp.MsgType == 'T' && RaldeVia.MiraVex.clsVariables.isSTPOrderEntryLoaded)
                    {
                        // A bound ComboBox does not allow its Items to be changed. DataSource is
                        // cleared before Items.Clear for that reason.
                        clsMain.gobjFrmMdi.gobjfrmSTPOrderEntryMF.cboSTPFolioTo.DataSource = null;
                        clsMain.gobjFrmMdi.gobjfrmSTPOrderEntryMF.cboSTPFolioTo.Items.Clear();
                        clsMain.gobjFrmMdi.gobjfrmSTPOrderEntryMF.cboSTPFolioTo.DataSource = RaldeVia.MiraVex.clsVariables.tblFolioDetails;
                        clsMain.gobjFrmMdi.gobjfrmSTPOrderEntryMF.cboSTPFolioTo.DisplayMember = RaldeVia.MiraVex.clsVariables.tblFolioDetails.Columns[0].ColumnName;
                        // Setting the text of a bound DropDownList combo selects the matching
                        // folio if one is present. The source folio combo must hold at least one
                        // item, or this line throws.
                        clsMain.gobjFrmMdi.gobjfrmSTPOrderEntryMF.cboSTPFolioTo.Text = clsMain.gobjFrmMdi.gobjfrmSTPOrderEntryMF.cboFolioFrom.Items[0].ToString();

                        RaldeVia.MiraVex.clsVariables.isFolioRespReceived = true;
                    }

                }
            }
            catch (Exception ex)
            {
                RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.LogInformation(RaldeVia.MiraVex.clsConstantsEnums.EnumLogFOR.TWS_APPLICATION_FOR_UI, "frmSTPOrderEntry", "OnMFEFolioRespReceived", ex, string.Empty, RaldeVia.MiraVex.clsConstantsEnums.EnumCriticality.E, RaldeVia.MiraVex.clsConstantsEnums.EnumRespOutputColor.C, string.Empty, RaldeVia.MiraVex.clsConstantsEnums.EnumRequestType.STP_ORDER_ENTRY);
            }

        }

        /// <summary>
        /// Builds the binary STP order from the form fields and returns it serialized. If any step
        /// throws, it returns null. It relies on PopulateSTPOrder, a target selection and
        /// GetSession having run, because it reads their ids, NAVs and msMode.
        /// </summary>
        public byte[] SendSTPOrderRequest()
        {
            byte[] data = null;
            InteractiveStructure.OE_STP_REQUEST stReq = new InteractiveStructure.OE_STP_REQUEST();

            string clientType = string.Empty;
            string BuyOrSell = string.Empty;
            string txnType = string.Empty;
            string iniaitedBy = string.Empty;
            string osType = string.Empty;

            StringBuilder sb = new StringBuilder();
            try
            {
                sb.Append("Time of starting: " + DateTime.Now.ToString("dd/MM/yyyy HH:mm:ss:ff"));
                // The client type is looked up only for the trace and is not placed in the
                // request.
                clientType = RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.GetClientType(txtClientId.Text);
                sb.Append(Environment.NewLine + "Client Type: " + clientType);

                // The new number is kept in OrderSequenceNo, and every reply handler compares
                // against it. Replies to an earlier request are then ignored by the matching
                // checks. SendClientUCCReq writes the same field.
                OrderSequenceNo = RaldeVia.MiraVex.clsVariables.GetOrderSequenceNo();
                sb.Append(Environment.NewLine + "Order Sequence No:  " + OrderSequenceNo.ToString());
                // The same number is also stored in the shared gnMFOrdSequenceNo.
                RaldeVia.MiraVex.clsVariables.gnMFOrdSequenceNo = OrderSequenceNo;
                
                stReq.IntReqHeader.SeqNo = OrderSequenceNo;

                stReq.IntReqHeader.UserIdOrLogPktId = RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.ConvertToInt(RaldeVia.MiraVex.clsBALCommon.gobjclsVariable.LoginID);
                sb.Append(Environment.NewLine + "User Id: " + stReq.IntReqHeader.UserIdOrLogPktId.ToString());

                stReq.IntReqHeader.UserTypeOrLogInfoType = Convert.ToString(RaldeVia.MiraVex.clsBALCommon.gobjclsLogin.UserType).ToCharArray();
                sb.Append(Environment.NewLine + "User Type:  " + RaldeVia.MiraVex.clsBALCommon.gobjclsLogin.UserType.ToString());

                stReq.IntReqHeader.ExcgId = "BSE".PadRight(6).ToCharArray();
                sb.Append(Environment.NewLine + "Exchange Id:  " + (6).ToString());

                stReq.IntReqHeader.Segment = Convert.ToString('M').ToCharArray();
                sb.Append(Environment.NewLine + "Segment:  M");

                // ExchTcode is the CONST_ORDER_INTERNAL constant, the same for every order from
                // this form.
                stReq.ExchTcode = RaldeVia.MiraVex.clsConstantsEnums.CONST_ORDER_INTERNAL;
                sb.Append(Environment.NewLine + "Exchange Transcode:  " + stReq.ExchTcode.ToString());

                stReq.FromSecurityId = this.PropSchemeId.Trim().PadRight(30).ToCharArray();
                sb.Append(Environment.NewLine + "From Security Id:  " + this.PropSchemeId.Trim());

                stReq.ToSecurityId = this.PropSchemeIdNew.Trim().PadRight(30).ToCharArray();
                sb.Append(Environment.NewLine + "To Security Id:  " + this.PropSchemeIdNew.Trim());

                stReq.FromAmcId = this.PropAmcId.Trim().PadRight(30).ToCharArray();
                sb.Append(Environment.NewLine + "From AMC Id:  " + this.PropAmcId.Trim());

                // The target AMC is sent with the source AMC id.
                stReq.ToAmcId = this.PropAmcId.Trim().PadRight(30).ToCharArray();
                sb.Append(Environment.NewLine + "To AMC Id:  " + this.PropAmcId.Trim());

                stReq.EntityId = RaldeVia.MiraVex.clsVariables.gstrEntityID.PadRight(12).ToCharArray();
                sb.Append(Environment.NewLine + "Entity Id:  " + RaldeVia.MiraVex.clsVariables.gstrEntityID);

                stReq.ClientId = txtClientId.Text.Trim().PadRight(12).ToCharArray();
                sb.Append(Environment.NewLine + "Client Id:  " + txtClientId.Text.Trim());

                // Acccode carries the exchange client id that txtClientId_TextChanged_1 filled
                // from the client lookup.
                stReq.Acccode = txtExchClientId.Text.Trim().PadRight(12).ToCharArray();
                sb.Append(Environment.NewLine + "Acccode:  " + txtExchClientId.Text.Trim());

                // Character fields are padded to their fixed widths: folio 17, client ids 12,
                // security and AMC ids 30. PadRight only widens, so longer text keeps its full
                // length.
                stReq.Folio = cboFolioFrom.Text.Trim().PadRight(17).ToCharArray();
                sb.Append(Environment.NewLine + "Folio:  " + cboFolioFrom.Text.Trim());
                if (!string.IsNullOrEmpty(txtKYC.Text.Trim()))
                { 
                // Only the first character of the KYC text is sent. An empty KYC box sends a
                // space.
                stReq.Kyc = txtKYC.Text.ToCharArray()[0];
                 sb.Append(Environment.NewLine + "KYC:  " + stReq.Kyc.ToString());
                }
                else
                {
                    stReq.Kyc = ' ';
                    sb.Append(Environment.NewLine + "KYC:  " + stReq.Kyc.ToString());
                }
                    
                // OrderNum 0 and SerialNum 1 are fixed values in every request from this form.
                stReq.OrderNum = Convert.ToDouble(0);
                sb.Append(Environment.NewLine + "Order No:  " + stReq.OrderNum.ToString());

                stReq.SerialNum = Convert.ToInt16(1);
                sb.Append(Environment.NewLine + "Serial No:  " + stReq.SerialNum.ToString());

                {
                    // BuyOrSell is always 'T' and PurchaseType always 'F' for this form.
                    stReq.BuyOrSell = "T".ToCharArray()[0];
                    sb.Append(Environment.NewLine + "Buy or Sell:  " + stReq.BuyOrSell.ToString());

                    stReq.PurchaseType = 'F';
                    sb.Append(Environment.NewLine + "Purchase Type:  " + stReq.PurchaseType.ToString());

                    // An amount typed is sent with its quantity. With units entered the amount box
                    // is disabled, so the units go as the quantity and the amount keeps its
                    // default value.
                    if (txtSTPAmt.Text.Trim() != string.Empty)
                    {
                        if (txtSTPAmt.Enabled == true)
                        {
                            stReq.Amount = Convert.ToDouble(txtSTPAmt.Text.Trim());
                            sb.Append(Environment.NewLine + "Amount:  " + stReq.Amount.ToString());

                            // Quantity is the amount divided by the source NAV, rounded to two
                            // places with halves away from zero. For example, 1000 / 23.4567 =
                            // 42.6317... is sent as 42.63. The same formula fills the units box in
                            // txtSTPAmt_TextChanged, so the screen and the order agree.
                            stReq.Qty = Math.Round(Convert.ToDouble(txtSTPAmt.Text.Trim()) / Convert.ToDouble(txtLastNavFrom.Text), 2, MidpointRounding.AwayFromZero);
                            sb.Append(Environment.NewLine + "Quantity:  " + stReq.Qty.ToString());
                        }
                        else
                        {
                            // With 10 units at NAV 23.4567, the disabled amount box shows 234.57.
                            // The request then carries Qty 10, and Amount keeps its default.
                            stReq.Qty = Convert.ToDouble(txtSTPUnits.Text.Trim());
                            sb.Append(Environment.NewLine + "Quantity:  " + stReq.Qty.ToString());
                        }
                    }
                }

                // Original amount and quantity are zero in every request from this form.
                stReq.OrigAmount = 0;
                sb.Append(Environment.NewLine + "Original Amount:  " + stReq.OrigAmount.ToString());

                stReq.OrigQty = 0;
                sb.Append(Environment.NewLine + "Original Quantity:  " + stReq.OrigQty.ToString());

                stReq.OrdAddnFlag = 'F';
                sb.Append(Environment.NewLine + "OrdAddnFlag:  " + stReq.OrdAddnFlag.ToString());

                // If neither radio button is checked, both codes keep their defaults. Load checks
                // one of them.
                if (rdoDemat.Checked)
                {
                    stReq.TxnType = Convert.ToChar("D");
                    sb.Append(Environment.NewLine + "Transaction Type:  " + stReq.TxnType.ToString());

                    stReq.DpTxnType = 'C';
                    sb.Append(Environment.NewLine + "Dp Txn Type:  " + stReq.DpTxnType.ToString());
                }
                else if (rdoPhysical.Checked)
                {
                    stReq.TxnType = Convert.ToChar("P");
                    sb.Append(Environment.NewLine + "Transaction Type:  " + stReq.TxnType.ToString());

                    stReq.DpTxnType = 'P';
                    sb.Append(Environment.NewLine + "Dp Txn Type:  " + stReq.DpTxnType.ToString());
                }

                // SourceFlag carries the login user type, which the header also holds as a
                // character array.
                stReq.SourceFlag = RaldeVia.MiraVex.clsBALCommon.gobjclsLogin.UserType; 
                sb.Append(Environment.NewLine + "Source Flag:  " + stReq.SourceFlag.ToString());

                {
                    // The transcode and the session type are set together from msMode. If msMode
                    // is neither "Online" nor "OffMarket", both keep their default values.
                    if ("Online".Equals(msMode))
                    {
                        stReq.IntReqHeader.InternalTransCode = -9151;
                        sb.Append(Environment.NewLine + "Internal Transcode:  " + stReq.IntReqHeader.InternalTransCode.ToString());

                        stReq.SessionType = 'N';
                        sb.Append(Environment.NewLine + "Session Type: " + stReq.SessionType.ToString());
                    }
                    else if ("OffMarket".Equals(msMode))
                    {
                        stReq.IntReqHeader.InternalTransCode = -9160;
                        sb.Append(Environment.NewLine + "Internal Transcode:  " + stReq.IntReqHeader.InternalTransCode.ToString());

                        stReq.SessionType = 'O';
                        sb.Append(Environment.NewLine + "Session Type:  " + stReq.SessionType.ToString());
                    }
                }

                // The remarks field is 24 characters wide. The remarks box itself accepts at most
                // 10.
                stReq.Remarks = txtRemarks.Text.Trim().PadRight(24).ToCharArray();
                sb.Append(Environment.NewLine + "Remarks: "+ txtRemarks.Text.Trim());

                // The combo text is decoded even when the combo is hidden for non-NR clients, in
                // which case the text may be empty.
                stReq.Settlementtype = RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.decodeSettlementtype(cboSettlementType.Text.Trim().ToString());
                sb.Append(Environment.NewLine + "Settlement Type: " + stReq.Settlementtype.ToString());

                // Maps the frequency name back to the letter PopulateFrequencyType turned into a
                // name. Any other text leaves FreqType at its default.
                if (this.cmbFrequency.Text == "DAILY")
                {
                    stReq.FreqType = Convert.ToChar("D");
                    sb.Append(Environment.NewLine + "Frequency:  " + stReq.FreqType.ToString());
                }
                else if (this.cmbFrequency.Text == "MONTHLY")
                {
                    stReq.FreqType = Convert.ToChar("M");
                    sb.Append(Environment.NewLine + "Frequency:  " + stReq.FreqType.ToString());
                }
                else if (this.cmbFrequency.Text == "QUARTERLY")
                {
                    stReq.FreqType = Convert.ToChar("Q");
                    sb.Append(Environment.NewLine + "Frequency:  " + stReq.FreqType.ToString());
                }
                else if (this.cmbFrequency.Text == "HALF YEARLY")
                {
                    stReq.FreqType = Convert.ToChar("H");
                    sb.Append(Environment.NewLine + "Frequency:  " + stReq.FreqType.ToString());
                }
                else if (this.cmbFrequency.Text == "YEARLY")
                {
                    stReq.FreqType = Convert.ToChar("Y");
                    sb.Append(Environment.NewLine + "Frequency:  " + stReq.FreqType.ToString());
                }
                else if (this.cmbFrequency.Text == "WEEKLY")
                {
                    stReq.FreqType = Convert.ToChar("W");
                    sb.Append(Environment.NewLine + "Frequency:  " + stReq.FreqType.ToString());
                }
                else if (this.cmbFrequency.Text == "FORTNIGHTLY")
                {
                    stReq.FreqType = Convert.ToChar("F");
                    sb.Append(Environment.NewLine + "Frequency:  " + stReq.FreqType.ToString());
                }

                

                // SIPSWPInd is fixed at 'T' for this form.
                stReq.SIPSWPInd = Convert.ToChar("T");
                sb.Append(Environment.NewLine + "SIPSWPInd:  " + stReq.SIPSWPInd.ToString());

                // The period text must parse as a 16-bit integer. An empty selection throws and
                // the request is not built.
                stReq.SIPPeriod = Convert.ToInt16(this.cmbSTPPeriod.Text.Trim());
                sb.Append(Environment.NewLine + "SIP Period:  " + stReq.SIPPeriod.ToString());

                stReq.SIPStartDate = cboSTPStartDate.Text.Trim().PadRight(12).ToCharArray();
                sb.Append(Environment.NewLine + "SIP Start Date:  " + cboSTPStartDate.Text.Trim());

                stReq.FirstChildOrdFlg = ' ';
                sb.Append(Environment.NewLine + "First Child Ord Flag:  " + stReq.FirstChildOrdFlg.ToString());

                // Both NAV texts must parse as doubles. An empty target NAV, left when no target
                // has loaded, throws, and the request is not built.
                stReq.NAVValue = Convert.ToDouble(txtLastNavFrom.Text.Trim());
                sb.Append(Environment.NewLine + "From NAV Value:  " + stReq.NAVValue.ToString());

                stReq.ToNAVValue = Convert.ToDouble(txtNavTo.Text.Trim());
                sb.Append(Environment.NewLine + "To NAV Value:  " + stReq.ToNAVValue.ToString());

                // The UCC comes from the combo text and is empty when no UCC was loaded.
                stReq.UCC = cboUCCFrom.Text.Trim().PadRight(12).ToCharArray();
                sb.Append(Environment.NewLine + "UCC:  " + cboUCCFrom.Text.Trim());

                // AllUnitFlag is fixed at 'N', so the request never asks for all units.
                stReq.AllUnitFlag = 'N';
                sb.Append(Environment.NewLine + "All Unit Flag:  " + stReq.AllUnitFlag.ToString());

                // The length is taken from the marshalled size of the whole structure. It is set
                // after every field and before Twiddle and serialization, as in the other
                // requests.
                stReq.IntReqHeader.MsgLength = (short)Marshal.SizeOf(stReq);

                stReq.Twiddle();

                // This buffer is what OnSendData sends. The trace is logged only after
                // serialization succeeds.
                data = RaldeVia.MiraVex.clsBALCommon.RawSerialize(stReq);
                RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.LogInformation(RaldeVia.MiraVex.clsConstantsEnums.EnumLogFOR.TWS_APPLICATION_FOR_UI, "frmSTPOrderEntry:SendSTPOrderRequest", sb.ToString());
            }
            catch (Exception ex)
            {
                RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.LogInformation(RaldeVia.MiraVex.clsConstantsEnums.EnumLogFOR.TWS_APPLICATION_FOR_UI, "frmSTPOrderEntry", "SendSTPOrderRequest", ex, string.Empty, RaldeVia.MiraVex.clsConstantsEnums.EnumCriticality.E, RaldeVia.MiraVex.clsConstantsEnums.EnumRespOutputColor.C, string.Empty, RaldeVia.MiraVex.clsConstantsEnums.EnumRequestType.STP_ORDER_ENTRY);
            }


            // Any exception above is logged and leaves data null, so OnSendData sends nothing.
            return data;
        }

        /// <summary>
        /// Handles both STP entry confirmations and STP cancellation messages, because
        /// SubscribeEvents routes both events here. Replies whose sequence number does not match
        /// this form's last request are ignored.
        /// </summary>
        public void OnMFEOrderConfReceived(byte[] data)
        {
            String strOutput = string.Empty;
            try
            {
                if (this.InvokeRequired)
                    this.Invoke(new ORSResp1(OnMFEOrderConfReceived), new object[] { data });
                else
                {
                    InteractiveStructure.OE_STP_RESP objResp = new InteractiveStructure.OE_STP_RESP();
                    string strErrorID = string.Empty;

                    // The whole buffer is decoded as the STP response from offset 0, without first
                    // checking the message code.
                    objResp = (InteractiveStructure.OE_STP_RESP)(RaldeVia.MiraVex.clsVariables.RawDeserialize(data, 0, objResp.GetType()));
                    objResp.Twiddle();

                    RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.LogInformation(RaldeVia.MiraVex.clsConstantsEnums.EnumLogFOR.TWS_APPLICATION_FOR_UI, "frmSTPOrder:OnMFEOrderConfReceived", RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.StructureToString(objResp));

                    if (objResp.IntRespHeader.SeqNo == this.OrderSequenceNo)
                    {
                        // Stopping the unload timer and enabling the registered form end the
                        // waiting state that btnConfirm_Click started.
                        tmrSTPOrderUnload.Enabled = false;
                        clsMain.gobjFrmMdi.gobjfrmSTPOrderEntryMF.Enabled = true;
                        // On success the form registered on the main window is closed, and its
                        // reference and the loaded flag are cleared. The Activate call below then
                        // runs only when the reference is still set, which is after a non-zero
                        // ErrorId.
                        if (objResp.IntRespHeader.ErrorId == 0)
                        {
                            if ('O'.Equals(objResp.SessionType))
                            {
                                strOutput = "Offline Switch Order Entry confirmed with order no: " + objResp.OrderNum.ToString() + " Units: " + objResp.Qty.ToString();
                            }
                            else if ('N'.Equals(objResp.SessionType))
                            {
                                strOutput = "Online Switch Order Entry confirmed with order no: " + objResp.OrderNum.ToString() + " Units: " + objResp.Qty.ToString();
                            }
                            clsMain.gobjFrmMdi.gobjfrmSTPOrderEntryMF.Close();
                            clsMain.gobjFrmMdi.gobjfrmSTPOrderEntryMF = null;

                            RaldeVia.MiraVex.clsVariables.isSTPOrderEntryLoaded = false;
                            
                        }
                        strErrorID = objResp.IntRespHeader.MsgCode.ToString().Trim() + ";" + strOutput;

                        // Sent even on a non-zero ErrorId, or with an unknown session type. In
                        // those cases strOutput is still empty.
                        RaldeVia.MiraVex.clsBALCommon.gobjclsSystemMessages.SendSystemMessage(strOutput);
                        // Buttons and cursor are restored on every matching reply, whether it
                        // succeeded or failed.
                        btnConfirm.Enabled = true;
                        btnCancel.Enabled = true;
                        this.Cursor = Cursors.Default;

                        if (clsMain.gobjFrmMdi.gobjfrmSTPOrderEntryMF != null)
                            clsMain.gobjFrmMdi.gobjfrmSTPOrderEntryMF.Activate();
                    }
                }
            }
            catch (Exception ex)
            {
                RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.LogInformation(RaldeVia.MiraVex.clsConstantsEnums.EnumLogFOR.TWS_APPLICATION_FOR_UI, "frmSTPOrderEntry", "OnMFEOrderConfReceived", ex, string.Empty, RaldeVia.MiraVex.clsConstantsEnums.EnumCriticality.E, RaldeVia.MiraVex.clsConstantsEnums.EnumRespOutputColor.C, string.Empty, RaldeVia.MiraVex.clsConstantsEnums.EnumRequestType.STP_ORDER_ENTRY);
            }
        }

        /// <summary>
        /// A message starting with "W|" carries a number after the prefix, shown as the unit
        /// shortfall. That case leaves the unload timer and the form state unchanged, while any
        /// other error stops the timer and re-enables the form.
        /// </summary>
        public void OnInternalErrorReceived(byte[] data)
        {
            string Qty = string.Empty;
            string strErrorID = string.Empty;
            String strOutput = string.Empty;
            try
            {
                if (this.InvokeRequired)
                    this.Invoke(new ORSResp1(OnInternalErrorReceived), new object[] { data });
                else
                {
                    InteractiveStructure.INT_ERRORRESPONCESEND objResp = new InteractiveStructure.INT_ERRORRESPONCESEND();

                    objResp = (InteractiveStructure.INT_ERRORRESPONCESEND)(RaldeVia.MiraVex.clsVariables.RawDeserialize(data, 0, objResp.GetType()));
                    objResp.Twiddle();

                    RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.LogInformation(RaldeVia.MiraVex.clsConstantsEnums.EnumLogFOR.TWS_APPLICATION_FOR_UI, "frmSTPOrderEntry:OnInternalErrorReceived", RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.StructureToString(objResp));
                    if (objResp.IntRespHeader.SeqNo == this.OrderSequenceNo)
                    {

                        // A message shorter than two characters makes Substring throw. The error
                        // is only logged.
                        if (objResp.ErrorMessage.Trim().ToUpper().Substring(0, 2) == "W|")
                        {
                            // The text after "W|" must parse as a double. For example, "W|12.5"
                            // stores 12.5 in the shared gdFundsQty and shows "Units Insufficient
                            // By 12.5".
                            RaldeVia.MiraVex.clsVariables.gdFundsQty = Convert.ToDouble(objResp.ErrorMessage.Trim().ToUpper().Substring(2));
                             lblError.Text = "Units Insufficient By " + RaldeVia.MiraVex.clsVariables.gdFundsQty;
                        }
                        else
                        {
                            tmrSTPOrderUnload.Enabled = false;
                            clsMain.gobjFrmMdi.gobjfrmSTPOrderEntryMF.Enabled = true;
                            lblError.Text = objResp.ErrorMessage.ToString().Trim();
                            strErrorID = objResp.IntRespHeader.MsgCode.ToString();
                            strOutput = objResp.ErrorMessage.ToString().Trim();
                            strErrorID = strErrorID + ";" + strOutput;
                        }

                        // In the "W|" case strOutput is still empty when the system message is
                        // sent.
                        RaldeVia.MiraVex.clsBALCommon.gobjclsSystemMessages.SendSystemMessage(strOutput);
                        // Restored in both branches, so after a "W|" reply the user can submit
                        // again while the unload timer is still running.
                        btnConfirm.Enabled = true;
                        btnCancel.Enabled = true;
                        this.Cursor = Cursors.Default;

                    }
                }
            }
            catch (Exception ex)
            {
                RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.LogInformation(RaldeVia.MiraVex.clsConstantsEnums.EnumLogFOR.TWS_APPLICATION_FOR_UI, "frmSTPOrderEntry", "OnInternalErrorReceived", ex, string.Empty, RaldeVia.MiraVex.clsConstantsEnums.EnumCriticality.E, RaldeVia.MiraVex.clsConstantsEnums.EnumRespOutputColor.C, string.Empty, RaldeVia.MiraVex.clsConstantsEnums.EnumRequestType.STP_ORDER_ENTRY);
            }

        }

        /// <summary>
        /// Rejections are read in two steps. The header is decoded first, and only code -9153 is
        /// decoded as the full rejection structure.
        /// </summary>
        public void OnMFEErrorReceived(byte[] data)
        {
            try
            {
                if (this.InvokeRequired)
                    this.Invoke(new ORSResp1(OnMFEErrorReceived), new object[] { data });
                else
                {
                    InteractiveStructure.INT_RESP_HEADER objResponseHeader = new InteractiveStructure.INT_RESP_HEADER();
                    InteractiveStructure.OE_STP_REJ stResp = new InteractiveStructure.OE_STP_REJ();

                    RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.LogInformation(RaldeVia.MiraVex.clsConstantsEnums.EnumLogFOR.TWS_APPLICATION_FOR_UI, "frmSTPOrderEntry:OnMFEErrorReceived", RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.StructureToString(stResp));
                    objResponseHeader = (InteractiveStructure.INT_RESP_HEADER)(RaldeVia.MiraVex.clsVariables.RawDeserialize(data, 0, objResponseHeader.GetType()));
                    objResponseHeader = objResponseHeader.Twiddle();
                    if (objResponseHeader.MsgCode != -9153)
                        return;

                    stResp = (InteractiveStructure.OE_STP_REJ)(RaldeVia.MiraVex.clsVariables.RawDeserialize(data, 0, stResp.GetType()));
                    stResp = stResp.Twiddle();

                    RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.LogInformation(RaldeVia.MiraVex.clsConstantsEnums.EnumLogFOR.TWS_APPLICATION_FOR_UI, "frmSTPOrderEntry:OnMFEErrorReceived", RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.StructureToString(stResp));
                    // The reply text is shown for any rejection with a non-zero ErrorId, even one
                    // for another sequence number. The system message is sent only for this form's
                    // request with a zero ErrorId.
                    if (objResponseHeader.ErrorId != 0)
                    {

                        lblError.Text = RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.getString(stResp.ReplyText);
                    }

                    if (stResp.IntRespHeader.SeqNo == this.OrderSequenceNo)
                    {
                        string strOutput = string.Empty;
                        // A matching rejection stops the timer and restores the buttons and
                        // cursor, but does not change the registered form's Enabled state.
                        tmrSTPOrderUnload.Enabled = false;
                        btnConfirm.Enabled = true;
                        btnCancel.Enabled = true;
                        this.Cursor = Cursors.Default;
                        if (stResp.IntRespHeader.ErrorId == 0)
                        {
                            if ('O'.Equals(stResp.SessionType))
                            {
                                strOutput = "Offline STP Order Cancellation Rejected with order no: " + stResp.OrderNum.ToString() + " Units: " + stResp.Qty.ToString();
                            }
                            else if ('N'.Equals(stResp.SessionType))
                            {
                                strOutput = "Online STP Order Cancellation Rejected with order no: " + stResp.OrderNum.ToString() + " Units: " + stResp.Qty.ToString();
                            }
                            RaldeVia.MiraVex.clsBALCommon.gobjclsSystemMessages.SendSystemMessage(strOutput);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.LogInformation(RaldeVia.MiraVex.clsConstantsEnums.EnumLogFOR.TWS_APPLICATION_FOR_UI, "frmSTPOrderEntry", "OnMFEErrorReceived", ex, string.Empty, RaldeVia.MiraVex.clsConstantsEnums.EnumCriticality.E, RaldeVia.MiraVex.clsConstantsEnums.EnumRespOutputColor.C, string.Empty, RaldeVia.MiraVex.clsConstantsEnums.EnumRequestType.STP_ORDER_ENTRY);

            }
        }

        /// <summary>
        /// Runs whenever the client id text is set in code, since the box is read-only. The value
        /// returned as the client name fills the exchange client id. A client type of "NR" shows
        /// the settlement type controls.
        /// </summary>
        private void txtClientId_TextChanged_1(object sender, EventArgs e)
        {
            lblError.Text = string.Empty;
            string strClientType = string.Empty;
            string lsClientName = string.Empty;
            string strKYC = string.Empty;

            StringBuilder sb = new StringBuilder();

           
            try
            {
                
                sb.Append("Time of starting: " + DateTime.Now.ToString("dd/MM/yyyy HH:mm:SS:ff"));
                if (txtClientId.Text.Trim() != string.Empty)
                {
                    // The lookup runs only for a non-empty id. On empty text all three outputs
                    // stay empty, which clears the exchange id and KYC below and hides the
                    // settlement type.
                    RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.GetClientType_ExchCliID(ref txtClientId, out strClientType, out lsClientName, out strKYC);
                }
                if (!_isExchange)
                {
                    sb.Append(Environment.NewLine + "Inside Exchange for setting the exch fields.");
                    if (!string.IsNullOrEmpty(lsClientName))
                    {
                        lsExchClientId = lsClientName;
                        txtExchClientId.Text = lsExchClientId;
                        // The exchange id box is disabled on both paths and is never made editable
                        // here.
                        txtExchClientId.Enabled = false;
                    }
                    else
                    {
                        txtExchClientId.Text = string.Empty;
                        txtKYC.Text = string.Empty;
                        txtExchClientId.Enabled = false;
                    }

                    if (!string.IsNullOrEmpty(strKYC))
                    {
                        // A KYC value is copied in and locked. An empty one leaves the box as it
                        // was, unless the empty-name branch above has already cleared it.
                        txtKYC.Text = strKYC;
                        txtKYC.Enabled = false;
                    }
                    sb.Append(Environment.NewLine + "Done setting exchange fields.");
                }
                if (strClientType == "NR")
                {
                    lblSettlementType.Visible = true;
                    cboSettlementType.Visible = true;
                    sb.Append(Environment.NewLine + "Client is NRI client and id is: " + txtClientId.Text);
                }
                else
                {
                    lblSettlementType.Visible = false;
                    cboSettlementType.Visible = false;
                    sb.Append(Environment.NewLine + "Client is not a NRI client and id is: " + txtClientId.Text);
                }

                if (RaldeVia.MiraVex.clsBALCommon.gobjclsLogin.UserType == RaldeVia.MiraVex.clsBALCommon.gobjclsVariable.OPERATOR_SPEEDEX_USER)
                {
                    // An empty client type does not overwrite the stored operator client type.
                    if (strClientType != string.Empty)
                    {
                        RaldeVia.MiraVex.clsVariables.gstrOWSClientType = strClientType;
                    }
                    sb.Append(Environment.NewLine + "Done getting client type for OWS user and the id is : " + txtClientId.Text + " client type is: " + strClientType);
                }

                RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.LogInformation(RaldeVia.MiraVex.clsConstantsEnums.EnumLogFOR.TWS_APPLICATION_FOR_UI, "frmSTPOrderEntry:txtClientId_TextChanged_1", sb.ToString());
            }
            catch (Exception ex)
            {
                RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.LogInformation(RaldeVia.MiraVex.clsConstantsEnums.EnumLogFOR.TWS_APPLICATION_FOR_UI, "frmSTPOrderEntry:txtClientId_TextChanged_1", sb.ToString(), ex, string.Empty, RaldeVia.MiraVex.clsConstantsEnums.EnumCriticality.E, RaldeVia.MiraVex.clsConstantsEnums.EnumRespOutputColor.C, string.Empty, RaldeVia.MiraVex.clsConstantsEnums.EnumRequestType.STP_ORDER_ENTRY);
            }
        }

        /// <summary>
        /// Restricted the textEvent for numeric values with acceptable two decimal pointss.
        /// </summary>
        private void txtSTPAmt_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            // Digits, the decimal point and backspace are accepted, and every other key is
            // dropped.
            if (System.Text.RegularExpressions.Regex.IsMatch(e.KeyChar.ToString(), "[0-9.\b]"))
            {
                e.Handled = false;
            }
            else
            {
                e.Handled = true;
            }
            // After a decimal point is present, a second point is refused. With exactly two
            // decimals already typed, new digits are accepted only at or left of the point.
            // Backspace is always allowed.
            if (txtSTPAmt.Text.Contains(@"."))
            {
                // With "12.34" and the caret after the point, any digit is refused. With the caret
                // at the start, "5" is accepted and gives "512.34".
                if (System.Text.RegularExpressions.Regex.IsMatch(txtSTPAmt.Text, "^\\d*\\.\\d{2}$"))
                {
                    int TempCounter = txtSTPAmt.Text.IndexOf(@".");
                    if (txtSTPAmt.SelectionStart <= TempCounter)
                    {
                        if (System.Text.RegularExpressions.Regex.IsMatch(e.KeyChar.ToString(), "[0-9 \b]"))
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
                        e.Handled = true;
                    }
                }
                if (e.KeyChar.ToString() == ".")
                {
                    e.Handled = true;
                }
                if (e.KeyChar.ToString() == "\b")
                    e.Handled = false;
            }
        }

        /// <summary>
        /// Units follow the amount as amount / source NAV, rounded to 2 places. A source NAV of 0
        /// or an empty NAV throws, and the error is only logged.
        /// </summary>
        private void txtSTPAmt_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // Nothing happens while the box is disabled. This is how txtSTPUnits_TextChanged
                // writes the amount without starting the reverse conversion.
                if (txtSTPAmt.Enabled)
                {
                    if (txtSTPAmt.Text == string.Empty)
                    {
                        // Emptying the amount enables both boxes, so either can be typed next.
                        txtSTPUnits.Enabled = true;
                        txtSTPAmt.Enabled = true;
                    }
                    else if (txtSTPAmt.Text != string.Empty)
                    {
                        txtSTPUnits.Text = string.Empty;
                    }


                    if (!string.IsNullOrEmpty(txtSTPAmt.Text))
                    {
                        // The units box is disabled before it is written. This keeps
                        // txtSTPUnits_TextChanged from writing back into the amount, because that
                        // handler does nothing while its box is disabled.
                        txtSTPUnits.Enabled = false;
                        // Convert.ToString drops trailing zeros, so a rounded 42.60 is shown as
                        // "42.6".
                        txtSTPUnits.Text = Convert.ToString(Math.Round(Convert.ToDouble(txtSTPAmt.Text.Trim()) / Convert.ToDouble(txtLastNavFrom.Text), 2, MidpointRounding.AwayFromZero));
                    }
                    else
                    {
                        txtSTPUnits.Text = string.Empty;
                        txtSTPUnits.Enabled = true;
                    }
                }
            }
            catch (Exception ex)
            {
                RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.LogInformation(RaldeVia.MiraVex.clsConstantsEnums.EnumLogFOR.TWS_APPLICATION_FOR_UI, "frmSTPOrderEntry", "txtSTPAmt_TextChanged", ex, string.Empty, RaldeVia.MiraVex.clsConstantsEnums.EnumCriticality.E, RaldeVia.MiraVex.clsConstantsEnums.EnumRespOutputColor.C, string.Empty, RaldeVia.MiraVex.clsConstantsEnums.EnumRequestType.STP_ORDER_ENTRY);
            }
        }

        /// <summary>
        /// Restricted the textEvent for numeric values with acceptable Four decimal pointss.
        /// </summary>
        private void txtSTPUnits_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (System.Text.RegularExpressions.Regex.IsMatch(e.KeyChar.ToString(), "[0-9.\b]"))
            {
                e.Handled = false;
            }
            else
            {
                e.Handled = true;
            }
            if (txtSTPUnits.Text.Contains(@"."))
            {
                // Same rule as the amount box, but the units box allows four decimals instead of
                // two.
                if (System.Text.RegularExpressions.Regex.IsMatch(txtSTPUnits.Text, "^\\d*\\.\\d{4}$"))
                {
                    int TempCounter = txtSTPUnits.Text.IndexOf(@".");
                    // With "3.1250" and the caret after the point, digits are refused. With the
                    // caret at the start, "2" gives "23.1250".
                    if (txtSTPUnits.SelectionStart <= TempCounter)
                    {
                        if (System.Text.RegularExpressions.Regex.IsMatch(e.KeyChar.ToString(), "[0-9 \b]"))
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
                        e.Handled = true;
                    }
                }
                if (e.KeyChar.ToString() == ".")
                {
                    e.Handled = true;
                }
                if (e.KeyChar.ToString() == "\b")
                    e.Handled = false;
            }
        }

        /// <summary>
        /// Amount follows units as units × source NAV, rounded to 2 places. For example, 42.63 ×
        /// 23.4567 = 999.959... gives 999.96. A round trip through units therefore need not return
        /// the exact amount first typed.
        /// </summary>
        private void txtSTPUnits_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (txtSTPUnits.Enabled)
                {
                    if (txtSTPUnits.Text == string.Empty)
                    {
                        txtSTPAmt.Enabled = true;
                        txtSTPUnits.Enabled = true;
                    }
                    else if (txtSTPUnits.Text != string.Empty)
                    {
                        txtSTPAmt.Text = string.Empty;
                    }

                    if (!string.IsNullOrEmpty(txtSTPUnits.Text))
                    {
                        // The amount box is disabled before it is written, so
                        // txtSTPAmt_TextChanged ignores the change and does not recompute the
                        // units.
                        txtSTPAmt.Enabled = false;
                        // For example, 10 units at NAV 23.4567 is 234.567, which rounds away from
                        // zero to 234.57.
                        txtSTPAmt.Text = Convert.ToString(Math.Round(Convert.ToDouble(txtSTPUnits.Text.Trim()) * Convert.ToDouble(txtLastNavFrom.Text), 2, MidpointRounding.AwayFromZero));
                    }
                    else
                    {
                        txtSTPAmt.Text = string.Empty;
                        txtSTPAmt.Enabled = true;
                    }
                }
            }
            catch (Exception ex)
            {
                RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.LogInformation(RaldeVia.MiraVex.clsConstantsEnums.EnumLogFOR.TWS_APPLICATION_FOR_UI, "frmSTPOrderEntry", "txtSTPUnits_TextChanged", ex, string.Empty, RaldeVia.MiraVex.clsConstantsEnums.EnumCriticality.E, RaldeVia.MiraVex.clsConstantsEnums.EnumRespOutputColor.C, string.Empty, RaldeVia.MiraVex.clsConstantsEnums.EnumRequestType.STP_ORDER_ENTRY);
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            try
            {
                // Events are removed before Close. FormClosed removes them again with no effect.
                UnSubscribeEvents();
                // This closes the form registered on the main window. Closing fires FormClosed,
                // which also clears that reference.
                clsMain.gobjFrmMdi.gobjfrmSTPOrderEntryMF.Close();
                clsMain.gobjFrmMdi.gobjfrmSTPOrderEntryMF = null;

                    if (RaldeVia.MiraVex.clsVariables.isSTPOrderEntryLoaded)
                    {
                        RaldeVia.MiraVex.clsVariables.isSTPOrderEntryLoaded = false;
                    }
            }
            catch (Exception ex)
            {
                RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.LogInformation(RaldeVia.MiraVex.clsConstantsEnums.EnumLogFOR.TWS_APPLICATION_FOR_UI, "frmSTPOrderEntry", "btnCancel_Click", ex, string.Empty, RaldeVia.MiraVex.clsConstantsEnums.EnumCriticality.E, RaldeVia.MiraVex.clsConstantsEnums.EnumRespOutputColor.C, string.Empty, RaldeVia.MiraVex.clsConstantsEnums.EnumRequestType.STP_ORDER_ENTRY);

            }
        }

        /// <summary>
        /// Using this function the different validation on Controls are handled.
        /// </summary>
        public bool InitialValidations()
        {
            bool isValid = true;
            try
            {
                // Checks run in a fixed order and stop at the first failure, so lblError shows
                // only that one message.
                if ((this.txtSchemeNameFrom.Text == string.Empty))
                {
                    lblError.Text = "SchemeName cannot be blank";
                    isValid = false;
                    return isValid;
                }

                if (this.txtClientId.Text == string.Empty)
                {
                    lblError.Text = "Client ID cannot be blank";
                    isValid = false;
                    return isValid;
                }

                // Amount checks run only while the global STP-loaded flag is set. Entering units
                // also fills the amount box, so the zero check sees a number in both cases.
                if (RaldeVia.MiraVex.clsVariables.isSTPOrderEntryLoaded)
                {
                    if (txtSTPAmt.Text == string.Empty && txtSTPUnits.Text == string.Empty)
                    {
                        lblError.Text = "Please enter either Amount or Units";
                        isValid = false;
                        return isValid;
                    }
                    // An amount text that is not a number throws, and the catch returns false with
                    // no message shown.
                    if (Convert.ToDouble(txtSTPAmt.Text.Trim()) == 0)
                    {
                        lblError.Text = "Amount cannot be Zero";
                        isValid = false;
                        return isValid;
                    }
                }
                // The multiplier is checked only for presence. The amount is never tested against
                // it.
                if (txtPurMul.Text.Trim() == string.Empty)
                {
                    lblError.Text = "Purchase Multiplier cannot be blank";
                    isValid = false;
                    return isValid;
                }
               
                if (cboSchemeNameTo.Text == string.Empty)
                {
                    lblError.Text = "Please select scheme to which you want to switch ";
                    isValid = false;
                    return isValid;
                }

                if (Convert.ToDouble(cmbSTPPeriod.Text.Trim()) == 0)
                {
                    lblError.Text = "Period cannot be Zero";
                    isValid = false;
                    return isValid;
                }

                if (cboSTPStartDate.Text.Trim() == string.Empty)
                {
                    lblError.Text = "Start Date cannot be blank";
                    isValid = false;
                    return isValid;
                }

                if (txtSTPAmt.Text.Trim() != string.Empty)
                {
                    if (txtSTPMinAmt.Text.Trim() != string.Empty)
                    {
                        // The amount is compared with the target scheme's BSE minimum purchase
                        // amount loaded in cboSchemeNameTo_SelectedIndexChanged.
                        if (Convert.ToDouble(txtSTPAmt.Text.Trim()) < Convert.ToDouble(txtSTPMinAmt.Text.Trim()))
                        {
                            // An amount of 500 against a minimum of 1000.0000 fails here. Exactly
                            // 1000 passes, because the test is strictly less than.
                            lblError.Text = "Amount is less than Minimum Amount";
                            isValid = false;
                            return isValid;
                        }
                    }
                }

                // The source must allow switch-out ("Y"). The target is refused only when its
                // switch-in flag is exactly "N", so any other value passes. The blocking scheme's
                // name goes into lblError2, beside the message.
                if (this.PropTransferFrom.Trim() == "Y")
                {
                    if (this.PropTransferTo.Trim() == "N")
                    {
                        lblError2.Visible = true;
                        lblError2.Text = cboSchemeNameTo.Text;
                        lblError.Text = "Transfer To is not allowed in Scheme :";
                        isValid = false;
                        return isValid;
                    }
                }
                else
                {
                    lblError2.Visible = true;
                    lblError2.Text = txtSchemeNameFrom.Text;
                    lblError.Text = "Transfer From is not allowed in Scheme :";
                    isValid = false;
                    return isValid;
                }
            }
            catch (Exception ex)
            {
                isValid = false;
                RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.LogInformation(RaldeVia.MiraVex.clsConstantsEnums.EnumLogFOR.TWS_APPLICATION_FOR_UI, "frmSTPOrderEntry", "InitialValidations", ex, string.Empty, RaldeVia.MiraVex.clsConstantsEnums.EnumCriticality.E, RaldeVia.MiraVex.clsConstantsEnums.EnumRespOutputColor.C, string.Empty, RaldeVia.MiraVex.clsConstantsEnums.EnumRequestType.STP_ORDER_ENTRY);
            }
            // Returns true only when every check above passed and both switch flags allow the
            // transfer.
            return isValid;
        }

        /// <summary>
        /// After a valid send, both buttons stay disabled and the unload timer runs until a reply
        /// handler matching this sequence number turns them back on.
        /// </summary>
        private void btnConfirm_Click(object sender, EventArgs e)
        {
            bool addSchemeValid = true;
            bool systemValid = true;
            try
            {
                bool isvalid = InitialValidations();
                if (!isvalid)
                {
                    // Both entry boxes are re-enabled on failure, because entering one of them had
                    // disabled the other.
                    txtSTPAmt.Enabled = true;
                    txtSTPUnits.Enabled = true;
                    return;
                }

                if (isvalid && systemValid && addSchemeValid)
                {
                    OnSendData(SendSTPOrderRequest());
                    // The waiting text stays until a reply handler replaces it or the pointer
                    // passes over the label.
                    lblError.Text = "WAITING FOR RESPONSE";
                    btnConfirm.Enabled = false;
                    btnCancel.Enabled = false;
                    // Both the registered form and this instance get the wait cursor. The reply
                    // handlers reset only this instance's cursor.
                    clsMain.gobjFrmMdi.gobjfrmSTPOrderEntryMF.Cursor = Cursors.WaitCursor;
                    this.Cursor = Cursors.WaitCursor;

                    // The interval is 60000 ms, set in InitializeComponent. Each matching reply
                    // handler turns the timer off, except on the "W|" path.
                    tmrSTPOrderUnload.Enabled = true;
                }
            }
            catch (Exception ex)
            {
                RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.LogInformation(RaldeVia.MiraVex.clsConstantsEnums.EnumLogFOR.TWS_APPLICATION_FOR_UI, "frmSTPOrderEntry", "btnConfirm_Click", ex, string.Empty, RaldeVia.MiraVex.clsConstantsEnums.EnumCriticality.E, RaldeVia.MiraVex.clsConstantsEnums.EnumRespOutputColor.C, string.Empty, RaldeVia.MiraVex.clsConstantsEnums.EnumRequestType.STP_ORDER_ENTRY);
            }
        }

        #endregion Methods

        #region Event Handlers
        /// <summary>
        /// Moving the pointer over either error label clears its text.
        /// </summary>
        private void lblError_MouseMove(object sender, EventArgs e)
        {
            this.lblError.Text = string.Empty;
        }

        private void lblError2_MouseMove(object sender, EventArgs e)
        {
            this.lblError2.Text = string.Empty;
        }

        private void panel2_Paint(object sender, PaintEventArgs e)
        {

        }

        #endregion Event Handlers

        #region Windows Form Designer generated code

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components holds the unload timer, so disposing it also releases the timer.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out three group boxes inside panel1: source details, target details, and the
        /// buttons with the error labels. It also creates the unload timer. It wires the amount,
        /// units, frequency, target scheme and client id handlers, the two buttons, Load and
        /// FormClosed.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.panel1 = new System.Windows.Forms.Panel();
            this.grpControls = new System.Windows.Forms.GroupBox();
            this.btnConfirm = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.lblError2 = new System.Windows.Forms.Label();
            this.lblError = new System.Windows.Forms.Label();
            this.grpTransferTo = new System.Windows.Forms.GroupBox();
            this.lblRemarks = new System.Windows.Forms.Label();
            this.txtRemarks = new System.Windows.Forms.TextBox();
            this.cboSTPFolioTo = new System.Windows.Forms.ComboBox();
            this.lblSTPFolioTo = new System.Windows.Forms.Label();
            this.txtSTPAmt = new System.Windows.Forms.TextBox();
            this.lblSTPAmt = new System.Windows.Forms.Label();
            this.txtSTPMinAmt = new System.Windows.Forms.TextBox();
            this.lblSTPMinAmt = new System.Windows.Forms.Label();
            this.txtSTPUnits = new System.Windows.Forms.TextBox();
            this.lblSTPUnits = new System.Windows.Forms.Label();
            this.txtSTPFaceVal = new System.Windows.Forms.TextBox();
            this.lblFaceValue = new System.Windows.Forms.Label();
            this.cmbSTPPeriod = new System.Windows.Forms.ComboBox();
            this.lblSTPPeriod = new System.Windows.Forms.Label();
            this.cmbFrequency = new System.Windows.Forms.ComboBox();
            this.lblSTPFreq = new System.Windows.Forms.Label();
            this.cboSTPStartDate = new System.Windows.Forms.ComboBox();
            this.lblStartDate = new System.Windows.Forms.Label();
            this.txtPurMul = new System.Windows.Forms.TextBox();
            this.lblPurMul = new System.Windows.Forms.Label();
            this.cboSchemeNameTo = new System.Windows.Forms.ComboBox();
            this.txtAmcNameTo = new System.Windows.Forms.TextBox();
            this.txtNavTo = new System.Windows.Forms.TextBox();
            this.lblNAVTo = new System.Windows.Forms.Label();
            this.lblSchemeNameTo = new System.Windows.Forms.Label();
            this.lblAmcNameTo = new System.Windows.Forms.Label();
            this.grpTransferFrom = new System.Windows.Forms.GroupBox();
            this.txtExchClientId = new System.Windows.Forms.TextBox();
            this.lblExchClientId = new System.Windows.Forms.Label();
            this.txtClientId = new System.Windows.Forms.TextBox();
            this.lblClientId = new System.Windows.Forms.Label();
            this.cboSettlementType = new System.Windows.Forms.ComboBox();
            this.lblSettlementType = new System.Windows.Forms.Label();
            this.txtKYC = new System.Windows.Forms.TextBox();
            this.lblKYC = new System.Windows.Forms.Label();
            this.lblSession = new System.Windows.Forms.Label();
            this.panelSource = new System.Windows.Forms.Panel();
            this.lblSource = new System.Windows.Forms.Label();
            this.rdoDemat = new System.Windows.Forms.RadioButton();
            this.rdoPhysical = new System.Windows.Forms.RadioButton();
            this.lblUCCFrom = new System.Windows.Forms.Label();
            this.cboUCCFrom = new System.Windows.Forms.ComboBox();
            this.cboFolioFrom = new System.Windows.Forms.ComboBox();
            this.lblFolioFrom = new System.Windows.Forms.Label();
            this.txtFreeUnitsFrom = new System.Windows.Forms.TextBox();
            this.lblFreeUnitsFrom = new System.Windows.Forms.Label();
            this.txtFaceValFrom = new System.Windows.Forms.TextBox();
            this.lblFaceValFrom = new System.Windows.Forms.Label();
            this.txtNavDateFrom = new System.Windows.Forms.TextBox();
            this.txtLastNavFrom = new System.Windows.Forms.TextBox();
            this.lblLastNAVFrom = new System.Windows.Forms.Label();
            this.lblNAVDateFrom = new System.Windows.Forms.Label();
            this.txtSchemeNameFrom = new System.Windows.Forms.TextBox();
            this.lblSchemeNameFrom = new System.Windows.Forms.Label();
            this.txtAmcNameFrom = new System.Windows.Forms.TextBox();
            this.lblAmcNameFrom = new System.Windows.Forms.Label();
            this.tmrSTPOrderUnload = new System.Windows.Forms.Timer(this.components);
            this.panel1.SuspendLayout();
            this.grpControls.SuspendLayout();
            this.grpTransferTo.SuspendLayout();
            this.grpTransferFrom.SuspendLayout();
            this.panelSource.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.grpControls);
            this.panel1.Controls.Add(this.grpTransferTo);
            this.panel1.Controls.Add(this.grpTransferFrom);
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(882, 388);
            this.panel1.TabIndex = 1;
            // 
            // grpControls
            // 
            this.grpControls.BackColor = System.Drawing.Color.FromArgb(210, 223, 255);
            this.grpControls.Controls.Add(this.btnConfirm);
            this.grpControls.Controls.Add(this.btnCancel);
            this.grpControls.Controls.Add(this.lblError2);
            this.grpControls.Controls.Add(this.lblError);
            this.grpControls.Location = new System.Drawing.Point(3, 314);
            this.grpControls.Name = "grpControls";
            this.grpControls.Size = new System.Drawing.Size(879, 78);
            this.grpControls.TabIndex = 3;
            this.grpControls.TabStop = false;
            // 
            // btnConfirm
            // 
            this.btnConfirm.FlatAppearance.BorderSize = 2;
            this.btnConfirm.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnConfirm.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnConfirm.Location = new System.Drawing.Point(689, 17);
            this.btnConfirm.Name = "btnConfirm";
            this.btnConfirm.Size = new System.Drawing.Size(87, 23);
            this.btnConfirm.TabIndex = 13;
            this.btnConfirm.Text = "Confirm";
            this.btnConfirm.UseVisualStyleBackColor = true;
            this.btnConfirm.Click += new System.EventHandler(this.btnConfirm_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCancel.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.btnCancel.Location = new System.Drawing.Point(781, 17);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(87, 23);
            this.btnCancel.TabIndex = 16;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // lblError2
            // 
            this.lblError2.AutoSize = true;
            this.lblError2.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.lblError2.ForeColor = System.Drawing.Color.Red;
            this.lblError2.Location = new System.Drawing.Point(3, 39);
            this.lblError2.Name = "lblError2";
            this.lblError2.Size = new System.Drawing.Size(43, 13);
            this.lblError2.TabIndex = 1;
            this.lblError2.Text = "Error2";
            this.lblError2.Click += new System.EventHandler(this.lblError2_Click);
            // 
            // lblError
            // 
            this.lblError.AutoSize = true;
            this.lblError.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.lblError.ForeColor = System.Drawing.Color.Red;
            this.lblError.Location = new System.Drawing.Point(3, 16);
            this.lblError.Name = "lblError";
            this.lblError.Size = new System.Drawing.Size(36, 13);
            this.lblError.TabIndex = 0;
            this.lblError.Text = "Error";
            // 
            // grpTransferTo
            // 
            this.grpTransferTo.BackColor = System.Drawing.Color.FromArgb(175, 218, 250);
            this.grpTransferTo.Controls.Add(this.lblRemarks);
            this.grpTransferTo.Controls.Add(this.txtRemarks);
            this.grpTransferTo.Controls.Add(this.cboSTPFolioTo);
            this.grpTransferTo.Controls.Add(this.lblSTPFolioTo);
            this.grpTransferTo.Controls.Add(this.txtSTPAmt);
            this.grpTransferTo.Controls.Add(this.lblSTPAmt);
            this.grpTransferTo.Controls.Add(this.txtSTPMinAmt);
            this.grpTransferTo.Controls.Add(this.lblSTPMinAmt);
            this.grpTransferTo.Controls.Add(this.txtSTPUnits);
            this.grpTransferTo.Controls.Add(this.lblSTPUnits);
            this.grpTransferTo.Controls.Add(this.txtSTPFaceVal);
            this.grpTransferTo.Controls.Add(this.lblFaceValue);
            this.grpTransferTo.Controls.Add(this.cmbSTPPeriod);
            this.grpTransferTo.Controls.Add(this.lblSTPPeriod);
            this.grpTransferTo.Controls.Add(this.cmbFrequency);
            this.grpTransferTo.Controls.Add(this.lblSTPFreq);
            this.grpTransferTo.Controls.Add(this.cboSTPStartDate);
            this.grpTransferTo.Controls.Add(this.lblStartDate);
            this.grpTransferTo.Controls.Add(this.txtPurMul);
            this.grpTransferTo.Controls.Add(this.lblPurMul);
            this.grpTransferTo.Controls.Add(this.cboSchemeNameTo);
            this.grpTransferTo.Controls.Add(this.txtAmcNameTo);
            this.grpTransferTo.Controls.Add(this.txtNavTo);
            this.grpTransferTo.Controls.Add(this.lblNAVTo);
            this.grpTransferTo.Controls.Add(this.lblSchemeNameTo);
            this.grpTransferTo.Controls.Add(this.lblAmcNameTo);
            this.grpTransferTo.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold);
            this.grpTransferTo.Location = new System.Drawing.Point(3, 184);
            this.grpTransferTo.Name = "grpTransferTo";
            this.grpTransferTo.Size = new System.Drawing.Size(877, 128);
            this.grpTransferTo.TabIndex = 2;
            this.grpTransferTo.TabStop = false;
            this.grpTransferTo.Text = "Transfer To";
            // 
            // lblRemarks
            // 
            this.lblRemarks.AutoSize = true;
            this.lblRemarks.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblRemarks.Location = new System.Drawing.Point(692, 72);
            this.lblRemarks.Name = "lblRemarks";
            this.lblRemarks.Size = new System.Drawing.Size(58, 13);
            this.lblRemarks.TabIndex = 160;
            this.lblRemarks.Text = "Remarks";
            // 
            // txtRemarks
            // 
            this.txtRemarks.BackColor = System.Drawing.Color.White;
            this.txtRemarks.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtRemarks.Location = new System.Drawing.Point(753, 67);
            this.txtRemarks.MaxLength = 10;
            this.txtRemarks.Name = "txtRemarks";
            this.txtRemarks.Size = new System.Drawing.Size(116, 21);
            this.txtRemarks.TabIndex = 159;
            // 
            // cboSTPFolioTo
            // 
            this.cboSTPFolioTo.BackColor = System.Drawing.Color.White;
            this.cboSTPFolioTo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboSTPFolioTo.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboSTPFolioTo.ForeColor = System.Drawing.Color.Black;
            this.cboSTPFolioTo.FormattingEnabled = true;
            this.cboSTPFolioTo.Location = new System.Drawing.Point(753, 40);
            this.cboSTPFolioTo.Name = "cboSTPFolioTo";
            this.cboSTPFolioTo.Size = new System.Drawing.Size(116, 21);
            this.cboSTPFolioTo.TabIndex = 158;
            this.cboSTPFolioTo.Visible = false;
            // 
            // lblSTPFolioTo
            // 
            this.lblSTPFolioTo.AutoSize = true;
            this.lblSTPFolioTo.BackColor = System.Drawing.Color.Transparent;
            this.lblSTPFolioTo.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSTPFolioTo.Location = new System.Drawing.Point(692, 44);
            this.lblSTPFolioTo.Name = "lblSTPFolioTo";
            this.lblSTPFolioTo.Size = new System.Drawing.Size(33, 13);
            this.lblSTPFolioTo.TabIndex = 157;
            this.lblSTPFolioTo.Text = "Folio";
            this.lblSTPFolioTo.Visible = false;
            // 
            // txtSTPAmt
            // 
            this.txtSTPAmt.BackColor = System.Drawing.Color.White;
            this.txtSTPAmt.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtSTPAmt.Location = new System.Drawing.Point(83, 67);
            this.txtSTPAmt.Name = "txtSTPAmt";
            this.txtSTPAmt.Size = new System.Drawing.Size(116, 21);
            this.txtSTPAmt.TabIndex = 152;
            this.txtSTPAmt.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtSTPAmt.Visible = false;
            this.txtSTPAmt.TextChanged += new System.EventHandler(this.txtSTPAmt_TextChanged);
            this.txtSTPAmt.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtSTPAmt_KeyPress);
            // 
            // lblSTPAmt
            // 
            this.lblSTPAmt.AutoSize = true;
            this.lblSTPAmt.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSTPAmt.Location = new System.Drawing.Point(7, 71);
            this.lblSTPAmt.Name = "lblSTPAmt";
            this.lblSTPAmt.Size = new System.Drawing.Size(51, 13);
            this.lblSTPAmt.TabIndex = 156;
            this.lblSTPAmt.Text = "Amount";
            this.lblSTPAmt.Visible = false;
            // 
            // txtSTPMinAmt
            // 
            this.txtSTPMinAmt.BackColor = System.Drawing.Color.White;
            this.txtSTPMinAmt.Enabled = false;
            this.txtSTPMinAmt.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtSTPMinAmt.ForeColor = System.Drawing.Color.Black;
            this.txtSTPMinAmt.Location = new System.Drawing.Point(356, 94);
            this.txtSTPMinAmt.Name = "txtSTPMinAmt";
            this.txtSTPMinAmt.Size = new System.Drawing.Size(116, 21);
            this.txtSTPMinAmt.TabIndex = 155;
            this.txtSTPMinAmt.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtSTPMinAmt.Visible = false;
            // 
            // lblSTPMinAmt
            // 
            this.lblSTPMinAmt.AutoSize = true;
            this.lblSTPMinAmt.BackColor = System.Drawing.Color.Transparent;
            this.lblSTPMinAmt.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSTPMinAmt.Location = new System.Drawing.Point(265, 98);
            this.lblSTPMinAmt.Name = "lblSTPMinAmt";
            this.lblSTPMinAmt.Size = new System.Drawing.Size(74, 13);
            this.lblSTPMinAmt.TabIndex = 154;
            this.lblSTPMinAmt.Text = "Min Amount";
            this.lblSTPMinAmt.Visible = false;
            // 
            // txtSTPUnits
            // 
            this.txtSTPUnits.BackColor = System.Drawing.Color.White;
            this.txtSTPUnits.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtSTPUnits.Location = new System.Drawing.Point(577, 67);
            this.txtSTPUnits.Name = "txtSTPUnits";
            this.txtSTPUnits.Size = new System.Drawing.Size(112, 21);
            this.txtSTPUnits.TabIndex = 153;
            this.txtSTPUnits.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtSTPUnits.Visible = false;
            this.txtSTPUnits.TextChanged += new System.EventHandler(this.txtSTPUnits_TextChanged);
            this.txtSTPUnits.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtSTPUnits_KeyPress);
            // 
            // lblSTPUnits
            // 
            this.lblSTPUnits.AutoSize = true;
            this.lblSTPUnits.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSTPUnits.Location = new System.Drawing.Point(478, 71);
            this.lblSTPUnits.Name = "lblSTPUnits";
            this.lblSTPUnits.Size = new System.Drawing.Size(35, 13);
            this.lblSTPUnits.TabIndex = 151;
            this.lblSTPUnits.Text = "Units";
            this.lblSTPUnits.Visible = false;
            // 
            // txtSTPFaceVal
            // 
            this.txtSTPFaceVal.BackColor = System.Drawing.Color.White;
            this.txtSTPFaceVal.Enabled = false;
            this.txtSTPFaceVal.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtSTPFaceVal.ForeColor = System.Drawing.Color.Black;
            this.txtSTPFaceVal.Location = new System.Drawing.Point(577, 94);
            this.txtSTPFaceVal.Name = "txtSTPFaceVal";
            this.txtSTPFaceVal.Size = new System.Drawing.Size(112, 21);
            this.txtSTPFaceVal.TabIndex = 150;
            this.txtSTPFaceVal.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtSTPFaceVal.Visible = false;
            // 
            // lblFaceValue
            // 
            this.lblFaceValue.AutoSize = true;
            this.lblFaceValue.BackColor = System.Drawing.Color.Transparent;
            this.lblFaceValue.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblFaceValue.Location = new System.Drawing.Point(478, 98);
            this.lblFaceValue.Name = "lblFaceValue";
            this.lblFaceValue.Size = new System.Drawing.Size(67, 13);
            this.lblFaceValue.TabIndex = 149;
            this.lblFaceValue.Text = "Face Value";
            this.lblFaceValue.Visible = false;
            // 
            // cmbSTPPeriod
            // 
            this.cmbSTPPeriod.BackColor = System.Drawing.Color.White;
            this.cmbSTPPeriod.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSTPPeriod.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbSTPPeriod.ForeColor = System.Drawing.Color.Black;
            this.cmbSTPPeriod.FormattingEnabled = true;
            this.cmbSTPPeriod.Location = new System.Drawing.Point(577, 41);
            this.cmbSTPPeriod.Name = "cmbSTPPeriod";
            this.cmbSTPPeriod.Size = new System.Drawing.Size(112, 21);
            this.cmbSTPPeriod.TabIndex = 148;
            this.cmbSTPPeriod.Visible = false;
            // 
            // lblSTPPeriod
            // 
            this.lblSTPPeriod.AutoSize = true;
            this.lblSTPPeriod.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSTPPeriod.Location = new System.Drawing.Point(478, 44);
            this.lblSTPPeriod.Name = "lblSTPPeriod";
            this.lblSTPPeriod.Size = new System.Drawing.Size(93, 13);
            this.lblSTPPeriod.TabIndex = 147;
            this.lblSTPPeriod.Text = "Period(Months)";
            this.lblSTPPeriod.Visible = false;
            // 
            // cmbFrequency
            // 
            this.cmbFrequency.BackColor = System.Drawing.Color.White;
            this.cmbFrequency.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbFrequency.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbFrequency.ForeColor = System.Drawing.Color.Black;
            this.cmbFrequency.FormattingEnabled = true;
            this.cmbFrequency.Location = new System.Drawing.Point(83, 95);
            this.cmbFrequency.Name = "cmbFrequency";
            this.cmbFrequency.Size = new System.Drawing.Size(116, 21);
            this.cmbFrequency.TabIndex = 146;
            this.cmbFrequency.Visible = false;
            this.cmbFrequency.SelectedIndexChanged += new System.EventHandler(this.cmbFrequency_SelectedIndexChanged);
            // 
            // lblSTPFreq
            // 
            this.lblSTPFreq.AutoSize = true;
            this.lblSTPFreq.BackColor = System.Drawing.Color.Transparent;
            this.lblSTPFreq.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSTPFreq.Location = new System.Drawing.Point(7, 98);
            this.lblSTPFreq.Name = "lblSTPFreq";
            this.lblSTPFreq.Size = new System.Drawing.Size(66, 13);
            this.lblSTPFreq.TabIndex = 145;
            this.lblSTPFreq.Text = "Frequency";
            this.lblSTPFreq.Visible = false;
            // 
            // cboSTPStartDate
            // 
            this.cboSTPStartDate.BackColor = System.Drawing.Color.White;
            this.cboSTPStartDate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboSTPStartDate.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboSTPStartDate.ForeColor = System.Drawing.Color.Black;
            this.cboSTPStartDate.FormattingEnabled = true;
            this.cboSTPStartDate.Location = new System.Drawing.Point(356, 40);
            this.cboSTPStartDate.Name = "cboSTPStartDate";
            this.cboSTPStartDate.Size = new System.Drawing.Size(116, 21);
            this.cboSTPStartDate.TabIndex = 144;
            this.cboSTPStartDate.Visible = false;
            // 
            // lblStartDate
            // 
            this.lblStartDate.AutoSize = true;
            this.lblStartDate.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblStartDate.Location = new System.Drawing.Point(265, 44);
            this.lblStartDate.Name = "lblStartDate";
            this.lblStartDate.Size = new System.Drawing.Size(66, 13);
            this.lblStartDate.TabIndex = 143;
            this.lblStartDate.Text = "Start Date";
            this.lblStartDate.Visible = false;
            // 
            // txtPurMul
            // 
            this.txtPurMul.BackColor = System.Drawing.Color.White;
            this.txtPurMul.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtPurMul.Location = new System.Drawing.Point(356, 67);
            this.txtPurMul.Name = "txtPurMul";
            this.txtPurMul.ReadOnly = true;
            this.txtPurMul.Size = new System.Drawing.Size(116, 21);
            this.txtPurMul.TabIndex = 142;
            this.txtPurMul.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblPurMul
            // 
            this.lblPurMul.AutoSize = true;
            this.lblPurMul.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPurMul.Location = new System.Drawing.Point(263, 71);
            this.lblPurMul.Name = "lblPurMul";
            this.lblPurMul.Size = new System.Drawing.Size(82, 13);
            this.lblPurMul.TabIndex = 141;
            this.lblPurMul.Text = "Purchase Mul";
            // 
            // cboSchemeNameTo
            // 
            this.cboSchemeNameTo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboSchemeNameTo.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboSchemeNameTo.FormattingEnabled = true;
            this.cboSchemeNameTo.Location = new System.Drawing.Point(356, 13);
            this.cboSchemeNameTo.Name = "cboSchemeNameTo";
            this.cboSchemeNameTo.Size = new System.Drawing.Size(513, 21);
            this.cboSchemeNameTo.TabIndex = 139;
            this.cboSchemeNameTo.SelectedIndexChanged += new System.EventHandler(this.cboSchemeNameTo_SelectedIndexChanged);
            // 
            // txtAmcNameTo
            // 
            this.txtAmcNameTo.BackColor = System.Drawing.Color.White;
            this.txtAmcNameTo.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtAmcNameTo.Location = new System.Drawing.Point(83, 13);
            this.txtAmcNameTo.Name = "txtAmcNameTo";
            this.txtAmcNameTo.ReadOnly = true;
            this.txtAmcNameTo.Size = new System.Drawing.Size(174, 21);
            this.txtAmcNameTo.TabIndex = 138;
            // 
            // txtNavTo
            // 
            this.txtNavTo.BackColor = System.Drawing.Color.White;
            this.txtNavTo.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtNavTo.Location = new System.Drawing.Point(83, 40);
            this.txtNavTo.Name = "txtNavTo";
            this.txtNavTo.ReadOnly = true;
            this.txtNavTo.Size = new System.Drawing.Size(116, 21);
            this.txtNavTo.TabIndex = 140;
            this.txtNavTo.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblNAVTo
            // 
            this.lblNAVTo.AutoSize = true;
            this.lblNAVTo.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblNAVTo.Location = new System.Drawing.Point(7, 44);
            this.lblNAVTo.Name = "lblNAVTo";
            this.lblNAVTo.Size = new System.Drawing.Size(58, 13);
            this.lblNAVTo.TabIndex = 137;
            this.lblNAVTo.Text = "Last NAV";
            // 
            // lblSchemeNameTo
            // 
            this.lblSchemeNameTo.AutoSize = true;
            this.lblSchemeNameTo.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSchemeNameTo.Location = new System.Drawing.Point(263, 17);
            this.lblSchemeNameTo.Name = "lblSchemeNameTo";
            this.lblSchemeNameTo.Size = new System.Drawing.Size(90, 13);
            this.lblSchemeNameTo.TabIndex = 136;
            this.lblSchemeNameTo.Text = "Scheme Name";
            // 
            // lblAmcNameTo
            // 
            this.lblAmcNameTo.AutoSize = true;
            this.lblAmcNameTo.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblAmcNameTo.Location = new System.Drawing.Point(7, 17);
            this.lblAmcNameTo.Name = "lblAmcNameTo";
            this.lblAmcNameTo.Size = new System.Drawing.Size(74, 13);
            this.lblAmcNameTo.TabIndex = 135;
            this.lblAmcNameTo.Text = "AMC  Name";
            // 
            // grpTransferFrom
            // 
            this.grpTransferFrom.BackColor = System.Drawing.Color.FromArgb(253, 176, 176);
            this.grpTransferFrom.Controls.Add(this.txtExchClientId);
            this.grpTransferFrom.Controls.Add(this.lblExchClientId);
            this.grpTransferFrom.Controls.Add(this.txtClientId);
            this.grpTransferFrom.Controls.Add(this.lblClientId);
            this.grpTransferFrom.Controls.Add(this.cboSettlementType);
            this.grpTransferFrom.Controls.Add(this.lblSettlementType);
            this.grpTransferFrom.Controls.Add(this.txtKYC);
            this.grpTransferFrom.Controls.Add(this.lblKYC);
            this.grpTransferFrom.Controls.Add(this.lblSession);
            this.grpTransferFrom.Controls.Add(this.panelSource);
            this.grpTransferFrom.Controls.Add(this.lblUCCFrom);
            this.grpTransferFrom.Controls.Add(this.cboUCCFrom);
            this.grpTransferFrom.Controls.Add(this.cboFolioFrom);
            this.grpTransferFrom.Controls.Add(this.lblFolioFrom);
            this.grpTransferFrom.Controls.Add(this.txtFreeUnitsFrom);
            this.grpTransferFrom.Controls.Add(this.lblFreeUnitsFrom);
            this.grpTransferFrom.Controls.Add(this.txtFaceValFrom);
            this.grpTransferFrom.Controls.Add(this.lblFaceValFrom);
            this.grpTransferFrom.Controls.Add(this.txtNavDateFrom);
            this.grpTransferFrom.Controls.Add(this.txtLastNavFrom);
            this.grpTransferFrom.Controls.Add(this.lblLastNAVFrom);
            this.grpTransferFrom.Controls.Add(this.lblNAVDateFrom);
            this.grpTransferFrom.Controls.Add(this.txtSchemeNameFrom);
            this.grpTransferFrom.Controls.Add(this.lblSchemeNameFrom);
            this.grpTransferFrom.Controls.Add(this.txtAmcNameFrom);
            this.grpTransferFrom.Controls.Add(this.lblAmcNameFrom);
            this.grpTransferFrom.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold);
            this.grpTransferFrom.Location = new System.Drawing.Point(3, 2);
            this.grpTransferFrom.Name = "grpTransferFrom";
            this.grpTransferFrom.Size = new System.Drawing.Size(877, 181);
            this.grpTransferFrom.TabIndex = 1;
            this.grpTransferFrom.TabStop = false;
            this.grpTransferFrom.Text = "Transfer From";
            // 
            // txtExchClientId
            // 
            this.txtExchClientId.BackColor = System.Drawing.Color.White;
            this.txtExchClientId.Enabled = false;
            this.txtExchClientId.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtExchClientId.Location = new System.Drawing.Point(355, 101);
            this.txtExchClientId.Name = "txtExchClientId";
            this.txtExchClientId.ReadOnly = true;
            this.txtExchClientId.Size = new System.Drawing.Size(116, 21);
            this.txtExchClientId.TabIndex = 243;
            this.txtExchClientId.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblExchClientId
            // 
            this.lblExchClientId.AutoSize = true;
            this.lblExchClientId.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblExchClientId.Location = new System.Drawing.Point(264, 105);
            this.lblExchClientId.Name = "lblExchClientId";
            this.lblExchClientId.Size = new System.Drawing.Size(87, 13);
            this.lblExchClientId.TabIndex = 244;
            this.lblExchClientId.Text = "Exch Client Id";
            // 
            // txtClientId
            // 
            this.txtClientId.BackColor = System.Drawing.Color.White;
            this.txtClientId.Enabled = false;
            this.txtClientId.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtClientId.Location = new System.Drawing.Point(82, 101);
            this.txtClientId.Name = "txtClientId";
            this.txtClientId.ReadOnly = true;
            this.txtClientId.Size = new System.Drawing.Size(174, 21);
            this.txtClientId.TabIndex = 241;
            this.txtClientId.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtClientId.TextChanged += new System.EventHandler(this.txtClientId_TextChanged_1);
            // 
            // lblClientId
            // 
            this.lblClientId.AutoSize = true;
            this.lblClientId.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblClientId.Location = new System.Drawing.Point(6, 105);
            this.lblClientId.Name = "lblClientId";
            this.lblClientId.Size = new System.Drawing.Size(58, 13);
            this.lblClientId.TabIndex = 242;
            this.lblClientId.Text = "Client ID";
            // 
            // cboSettlementType
            // 
            this.cboSettlementType.BackColor = System.Drawing.Color.White;
            this.cboSettlementType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboSettlementType.Enabled = false;
            this.cboSettlementType.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboSettlementType.FormattingEnabled = true;
            this.cboSettlementType.Location = new System.Drawing.Point(82, 129);
            this.cboSettlementType.Name = "cboSettlementType";
            this.cboSettlementType.Size = new System.Drawing.Size(174, 21);
            this.cboSettlementType.TabIndex = 239;
            // 
            // lblSettlementType
            // 
            this.lblSettlementType.AutoSize = true;
            this.lblSettlementType.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSettlementType.Location = new System.Drawing.Point(5, 133);
            this.lblSettlementType.Name = "lblSettlementType";
            this.lblSettlementType.Size = new System.Drawing.Size(61, 13);
            this.lblSettlementType.TabIndex = 240;
            this.lblSettlementType.Text = "Sett Type";
            // 
            // txtKYC
            // 
            this.txtKYC.BackColor = System.Drawing.Color.White;
            this.txtKYC.Enabled = false;
            this.txtKYC.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtKYC.Location = new System.Drawing.Point(537, 101);
            this.txtKYC.Name = "txtKYC";
            this.txtKYC.ReadOnly = true;
            this.txtKYC.Size = new System.Drawing.Size(116, 21);
            this.txtKYC.TabIndex = 237;
            this.txtKYC.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblKYC
            // 
            this.lblKYC.AutoSize = true;
            this.lblKYC.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblKYC.Location = new System.Drawing.Point(480, 105);
            this.lblKYC.Name = "lblKYC";
            this.lblKYC.Size = new System.Drawing.Size(31, 13);
            this.lblKYC.TabIndex = 238;
            this.lblKYC.Text = "KYC";
            // 
            // lblSession
            // 
            this.lblSession.AutoSize = true;
            this.lblSession.Enabled = false;
            this.lblSession.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSession.Location = new System.Drawing.Point(525, 149);
            this.lblSession.Name = "lblSession";
            this.lblSession.Size = new System.Drawing.Size(51, 13);
            this.lblSession.TabIndex = 236;
            this.lblSession.Text = "Session";
            this.lblSession.Visible = false;
            // 
            // panelSource
            // 
            this.panelSource.BackColor = System.Drawing.Color.FromArgb(253, 176, 176);
            this.panelSource.Controls.Add(this.lblSource);
            this.panelSource.Controls.Add(this.rdoDemat);
            this.panelSource.Controls.Add(this.rdoPhysical);
            this.panelSource.Location = new System.Drawing.Point(667, 47);
            this.panelSource.Name = "panelSource";
            this.panelSource.Size = new System.Drawing.Size(201, 24);
            this.panelSource.TabIndex = 235;
            this.panelSource.Paint += new System.Windows.Forms.PaintEventHandler(this.panel2_Paint);
            // 
            // lblSource
            // 
            this.lblSource.AutoSize = true;
            this.lblSource.BackColor = System.Drawing.Color.Transparent;
            this.lblSource.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.lblSource.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblSource.Location = new System.Drawing.Point(4, 6);
            this.lblSource.Name = "lblSource";
            this.lblSource.Size = new System.Drawing.Size(47, 13);
            this.lblSource.TabIndex = 147;
            this.lblSource.Text = "Source";
            // 
            // rdoDemat
            // 
            this.rdoDemat.AutoSize = true;
            this.rdoDemat.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.rdoDemat.Location = new System.Drawing.Point(52, 4);
            this.rdoDemat.Name = "rdoDemat";
            this.rdoDemat.Size = new System.Drawing.Size(67, 17);
            this.rdoDemat.TabIndex = 148;
            this.rdoDemat.TabStop = true;
            this.rdoDemat.Text = "Demat";
            this.rdoDemat.UseVisualStyleBackColor = true;
            // 
            // rdoPhysical
            // 
            this.rdoPhysical.AutoSize = true;
            this.rdoPhysical.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.rdoPhysical.Location = new System.Drawing.Point(119, 4);
            this.rdoPhysical.Name = "rdoPhysical";
            this.rdoPhysical.Size = new System.Drawing.Size(79, 17);
            this.rdoPhysical.TabIndex = 149;
            this.rdoPhysical.TabStop = true;
            this.rdoPhysical.Text = "Physical";
            this.rdoPhysical.UseVisualStyleBackColor = true;
            // 
            // lblUCCFrom
            // 
            this.lblUCCFrom.AutoSize = true;
            this.lblUCCFrom.Enabled = false;
            this.lblUCCFrom.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblUCCFrom.Location = new System.Drawing.Point(480, 78);
            this.lblUCCFrom.Name = "lblUCCFrom";
            this.lblUCCFrom.Size = new System.Drawing.Size(33, 13);
            this.lblUCCFrom.TabIndex = 234;
            this.lblUCCFrom.Text = "UCC";
            this.lblUCCFrom.Visible = false;
            // 
            // cboUCCFrom
            // 
            this.cboUCCFrom.BackColor = System.Drawing.Color.White;
            this.cboUCCFrom.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboUCCFrom.Enabled = false;
            this.cboUCCFrom.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboUCCFrom.FormattingEnabled = true;
            this.cboUCCFrom.Location = new System.Drawing.Point(537, 74);
            this.cboUCCFrom.Name = "cboUCCFrom";
            this.cboUCCFrom.Size = new System.Drawing.Size(116, 21);
            this.cboUCCFrom.TabIndex = 233;
            this.cboUCCFrom.Visible = false;
            // 
            // cboFolioFrom
            // 
            this.cboFolioFrom.BackColor = System.Drawing.Color.White;
            this.cboFolioFrom.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboFolioFrom.Enabled = false;
            this.cboFolioFrom.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboFolioFrom.FormattingEnabled = true;
            this.cboFolioFrom.Location = new System.Drawing.Point(537, 47);
            this.cboFolioFrom.Name = "cboFolioFrom";
            this.cboFolioFrom.Size = new System.Drawing.Size(116, 21);
            this.cboFolioFrom.TabIndex = 231;
            this.cboFolioFrom.Visible = false;
            // 
            // lblFolioFrom
            // 
            this.lblFolioFrom.AutoSize = true;
            this.lblFolioFrom.Enabled = false;
            this.lblFolioFrom.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblFolioFrom.Location = new System.Drawing.Point(480, 51);
            this.lblFolioFrom.Name = "lblFolioFrom";
            this.lblFolioFrom.Size = new System.Drawing.Size(33, 13);
            this.lblFolioFrom.TabIndex = 232;
            this.lblFolioFrom.Text = "Folio";
            this.lblFolioFrom.Visible = false;
            // 
            // txtFreeUnitsFrom
            // 
            this.txtFreeUnitsFrom.BackColor = System.Drawing.Color.White;
            this.txtFreeUnitsFrom.Enabled = false;
            this.txtFreeUnitsFrom.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtFreeUnitsFrom.ForeColor = System.Drawing.Color.Black;
            this.txtFreeUnitsFrom.Location = new System.Drawing.Point(355, 74);
            this.txtFreeUnitsFrom.Name = "txtFreeUnitsFrom";
            this.txtFreeUnitsFrom.Size = new System.Drawing.Size(116, 21);
            this.txtFreeUnitsFrom.TabIndex = 139;
            this.txtFreeUnitsFrom.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtFreeUnitsFrom.Visible = false;
            // 
            // lblFreeUnitsFrom
            // 
            this.lblFreeUnitsFrom.AutoSize = true;
            this.lblFreeUnitsFrom.BackColor = System.Drawing.Color.Transparent;
            this.lblFreeUnitsFrom.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblFreeUnitsFrom.Location = new System.Drawing.Point(264, 78);
            this.lblFreeUnitsFrom.Name = "lblFreeUnitsFrom";
            this.lblFreeUnitsFrom.Size = new System.Drawing.Size(91, 13);
            this.lblFreeUnitsFrom.TabIndex = 138;
            this.lblFreeUnitsFrom.Text = "Units Available";
            this.lblFreeUnitsFrom.Visible = false;
            // 
            // txtFaceValFrom
            // 
            this.txtFaceValFrom.BackColor = System.Drawing.Color.White;
            this.txtFaceValFrom.Enabled = false;
            this.txtFaceValFrom.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtFaceValFrom.ForeColor = System.Drawing.Color.Black;
            this.txtFaceValFrom.Location = new System.Drawing.Point(82, 74);
            this.txtFaceValFrom.Name = "txtFaceValFrom";
            this.txtFaceValFrom.Size = new System.Drawing.Size(174, 21);
            this.txtFaceValFrom.TabIndex = 137;
            this.txtFaceValFrom.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblFaceValFrom
            // 
            this.lblFaceValFrom.AutoSize = true;
            this.lblFaceValFrom.BackColor = System.Drawing.Color.Transparent;
            this.lblFaceValFrom.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblFaceValFrom.Location = new System.Drawing.Point(6, 78);
            this.lblFaceValFrom.Name = "lblFaceValFrom";
            this.lblFaceValFrom.Size = new System.Drawing.Size(67, 13);
            this.lblFaceValFrom.TabIndex = 136;
            this.lblFaceValFrom.Text = "Face Value";
            this.lblFaceValFrom.Visible = false;
            // 
            // txtNavDateFrom
            // 
            this.txtNavDateFrom.BackColor = System.Drawing.Color.White;
            this.txtNavDateFrom.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtNavDateFrom.Location = new System.Drawing.Point(355, 47);
            this.txtNavDateFrom.Name = "txtNavDateFrom";
            this.txtNavDateFrom.ReadOnly = true;
            this.txtNavDateFrom.Size = new System.Drawing.Size(116, 21);
            this.txtNavDateFrom.TabIndex = 16;
            // 
            // txtLastNavFrom
            // 
            this.txtLastNavFrom.BackColor = System.Drawing.Color.White;
            this.txtLastNavFrom.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtLastNavFrom.Location = new System.Drawing.Point(82, 47);
            this.txtLastNavFrom.Name = "txtLastNavFrom";
            this.txtLastNavFrom.ReadOnly = true;
            this.txtLastNavFrom.Size = new System.Drawing.Size(174, 21);
            this.txtLastNavFrom.TabIndex = 15;
            this.txtLastNavFrom.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblLastNAVFrom
            // 
            this.lblLastNAVFrom.AutoSize = true;
            this.lblLastNAVFrom.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblLastNAVFrom.Location = new System.Drawing.Point(6, 51);
            this.lblLastNAVFrom.Name = "lblLastNAVFrom";
            this.lblLastNAVFrom.Size = new System.Drawing.Size(58, 13);
            this.lblLastNAVFrom.TabIndex = 17;
            this.lblLastNAVFrom.Text = "Last NAV";
            // 
            // lblNAVDateFrom
            // 
            this.lblNAVDateFrom.AutoSize = true;
            this.lblNAVDateFrom.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblNAVDateFrom.Location = new System.Drawing.Point(264, 51);
            this.lblNAVDateFrom.Name = "lblNAVDateFrom";
            this.lblNAVDateFrom.Size = new System.Drawing.Size(62, 13);
            this.lblNAVDateFrom.TabIndex = 18;
            this.lblNAVDateFrom.Text = "NAV Date";
            // 
            // txtSchemeNameFrom
            // 
            this.txtSchemeNameFrom.BackColor = System.Drawing.Color.White;
            this.txtSchemeNameFrom.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtSchemeNameFrom.Location = new System.Drawing.Point(354, 20);
            this.txtSchemeNameFrom.Name = "txtSchemeNameFrom";
            this.txtSchemeNameFrom.ReadOnly = true;
            this.txtSchemeNameFrom.Size = new System.Drawing.Size(514, 21);
            this.txtSchemeNameFrom.TabIndex = 5;
            // 
            // lblSchemeNameFrom
            // 
            this.lblSchemeNameFrom.AutoSize = true;
            this.lblSchemeNameFrom.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSchemeNameFrom.Location = new System.Drawing.Point(263, 24);
            this.lblSchemeNameFrom.Name = "lblSchemeNameFrom";
            this.lblSchemeNameFrom.Size = new System.Drawing.Size(90, 13);
            this.lblSchemeNameFrom.TabIndex = 6;
            this.lblSchemeNameFrom.Text = "Scheme Name";
            // 
            // txtAmcNameFrom
            // 
            this.txtAmcNameFrom.BackColor = System.Drawing.Color.White;
            this.txtAmcNameFrom.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtAmcNameFrom.Location = new System.Drawing.Point(82, 20);
            this.txtAmcNameFrom.Name = "txtAmcNameFrom";
            this.txtAmcNameFrom.ReadOnly = true;
            this.txtAmcNameFrom.Size = new System.Drawing.Size(174, 21);
            this.txtAmcNameFrom.TabIndex = 3;
            // 
            // lblAmcNameFrom
            // 
            this.lblAmcNameFrom.AutoSize = true;
            this.lblAmcNameFrom.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblAmcNameFrom.Location = new System.Drawing.Point(6, 24);
            this.lblAmcNameFrom.Name = "lblAmcNameFrom";
            this.lblAmcNameFrom.Size = new System.Drawing.Size(74, 13);
            this.lblAmcNameFrom.TabIndex = 4;
            this.lblAmcNameFrom.Text = "AMC  Name";
            // 
            // tmrSTPOrderUnload
            // 
            this.tmrSTPOrderUnload.Interval = 60000;
            // 
            // frmSTPOrderEntry
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(886, 391);
            this.Controls.Add(this.panel1);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmSTPOrderEntry";
            this.Text = "Place STP Request";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmSTPOrderEntry_FormClosed);
            this.Load += new System.EventHandler(this.frmSTPOrderEntry_Load);
            this.panel1.ResumeLayout(false);
            this.grpControls.ResumeLayout(false);
            this.grpControls.PerformLayout();
            this.grpTransferTo.ResumeLayout(false);
            this.grpTransferTo.PerformLayout();
            this.grpTransferFrom.ResumeLayout(false);
            this.grpTransferFrom.PerformLayout();
            this.panelSource.ResumeLayout(false);
            this.panelSource.PerformLayout();
            this.ResumeLayout(false);

        }

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.GroupBox grpTransferFrom;
        private System.Windows.Forms.GroupBox grpTransferTo;
        private System.Windows.Forms.GroupBox grpControls;
        private System.Windows.Forms.Label lblError2;
        private System.Windows.Forms.Label lblError;
        private System.Windows.Forms.Button btnConfirm;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.TextBox txtAmcNameFrom;
        private System.Windows.Forms.Label lblAmcNameFrom;
        private System.Windows.Forms.TextBox txtSchemeNameFrom;
        private System.Windows.Forms.Label lblSchemeNameFrom;
        private System.Windows.Forms.TextBox txtNavDateFrom;
        /// <summary>
        /// Source NAV text. The amount-to-units and units-to-amount conversions and the request's
        /// NAVValue all parse it.
        /// </summary>
        private System.Windows.Forms.TextBox txtLastNavFrom;
        private System.Windows.Forms.Label lblLastNAVFrom;
        private System.Windows.Forms.Label lblNAVDateFrom;
        private System.Windows.Forms.TextBox txtFreeUnitsFrom;
        private System.Windows.Forms.Label lblFreeUnitsFrom;
        private System.Windows.Forms.TextBox txtFaceValFrom;
        private System.Windows.Forms.Label lblFaceValFrom;
        private System.Windows.Forms.Label lblUCCFrom;
        public System.Windows.Forms.ComboBox cboUCCFrom;
        public System.Windows.Forms.ComboBox cboFolioFrom;
        private System.Windows.Forms.Label lblFolioFrom;
        private System.Windows.Forms.Panel panelSource;
        private System.Windows.Forms.Label lblSource;
        private System.Windows.Forms.RadioButton rdoDemat;
        private System.Windows.Forms.RadioButton rdoPhysical;
        /// <summary>
        /// OnMFEFolioRespReceived binds it to the shared folio table through the main window's
        /// reference, with column 0 as the display member.
        /// </summary>
        public System.Windows.Forms.ComboBox cboSTPFolioTo;
        private System.Windows.Forms.Label lblSTPFolioTo;
        /// <summary>
        /// Amount box. When it is disabled its text came from the units box, and
        /// SendSTPOrderRequest sends the units as the quantity.
        /// </summary>
        public System.Windows.Forms.TextBox txtSTPAmt;
        private System.Windows.Forms.Label lblSTPAmt;
        private System.Windows.Forms.TextBox txtSTPMinAmt;
        private System.Windows.Forms.Label lblSTPMinAmt;
        private System.Windows.Forms.TextBox txtSTPUnits;
        private System.Windows.Forms.Label lblSTPUnits;
        private System.Windows.Forms.TextBox txtSTPFaceVal;
        private System.Windows.Forms.Label lblFaceValue;
        /// <summary>
        /// Items are integers in months. SendSTPOrderRequest parses the selected text back to
        /// Int16.
        /// </summary>
        public System.Windows.Forms.ComboBox cmbSTPPeriod;
        private System.Windows.Forms.Label lblSTPPeriod;
        /// <summary>
        /// Holds full names such as MONTHLY. PopulatePeriod and PopulateStartDate use their first
        /// letter as the stored frequency code.
        /// </summary>
        public System.Windows.Forms.ComboBox cmbFrequency;
        private System.Windows.Forms.Label lblSTPFreq;
        /// <summary>
        /// Holds dates formatted "dd MMM yyyy", in the order the query returned the start days.
        /// </summary>
        public System.Windows.Forms.ComboBox cboSTPStartDate;
        private System.Windows.Forms.Label lblStartDate;
        private System.Windows.Forms.TextBox txtPurMul;
        private System.Windows.Forms.Label lblPurMul;
        /// <summary>
        /// Bound to the switch-master table. DisplayMember is the description and SelectedValue is
        /// the target scheme id.
        /// </summary>
        private System.Windows.Forms.ComboBox cboSchemeNameTo;
        private System.Windows.Forms.TextBox txtAmcNameTo;
        /// <summary>
        /// Target NAV text, cleared on every target change and sent as ToNAVValue.
        /// </summary>
        private System.Windows.Forms.TextBox txtNavTo;
        private System.Windows.Forms.Label lblNAVTo;
        private System.Windows.Forms.Label lblSchemeNameTo;
        private System.Windows.Forms.Label lblAmcNameTo;
        /// <summary>
        /// Hidden by the designer and shown in Load. GetSession writes the market status here and
        /// compares it with "Open".
        /// </summary>
        private System.Windows.Forms.Label lblSession;
        /// <summary>
        /// Enabled by btnConfirm_Click while an order waits for its reply, and disabled by the
        /// matching reply handlers.
        /// </summary>
        private System.Windows.Forms.Timer tmrSTPOrderUnload;
        private System.Windows.Forms.Label lblRemarks;
        private System.Windows.Forms.TextBox txtRemarks;
        private System.Windows.Forms.TextBox txtKYC;
        private System.Windows.Forms.Label lblKYC;
        /// <summary>
        /// Disabled in the designer and visible only for NR clients. Its text is decoded into the
        /// request's settlement type.
        /// </summary>
        public System.Windows.Forms.ComboBox cboSettlementType;
        private System.Windows.Forms.Label lblSettlementType;
        private System.Windows.Forms.TextBox txtExchClientId;
        private System.Windows.Forms.Label lblExchClientId;
        private System.Windows.Forms.TextBox txtClientId;
        private System.Windows.Forms.Label lblClientId;

        #endregion
    }
}
