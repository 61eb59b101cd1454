/*
 * Builds a Windows Forms dialog that serves both as a switch order entry form and as a Place STP
 * Request form, choosing the mode from two shared static flags when it loads. Callers set
 * properties such as Src, FreeUnits and PropSchemeId before showing the form. The load handler
 * then hides the controls that belong to the other mode, runs InitialSettings to pick the client
 * id and send folio and client-code requests, and finally colours and sizes the window. Outgoing
 * requests pass through OnSendData to the MDI form, and SendFolioRequest builds one such request
 * from the client id and scheme id. Replies arrive in OnMFDFolioRespReceived, which gathers folio
 * rows into the shared clsVariables.tblFolioDetails table and fills the folio combo boxes when a
 * reply of message type 'T' arrives. Form registration, user type, client id and mode flags all
 * come from shared static state, so the order of these steps matters.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using RaldeVia.MiraVex;
using RaldeVia.BRAVERELComponentLayer.InteractiveLib;
using MiraVex = RaldeVia.MiraVex;
using BNCSComponentLayer = RaldeVia.DrataVex;






namespace EvtaNo.BNCSUI
{
    public partial class frmSwitchOrder : System.Windows.Forms.Form
    {
       

        private short OrderSequenceNo;
        /// <summary>
        /// Scheme id sent in folio requests; SendFolioRequest reads it through PropSchemeId and
        /// pads it to 30 characters.
        /// </summary>
        private string SchemeId;
        private string SchemeIdNew;
        private string AmcId;
        private string SwitchIn;
        private string SwitchOut;
        private string ELSSFlag;
        private string SwitchFlag;
        private bool IsSchemeAvailable;
        /// <summary>
        /// Free units text shown in txtFreeUnits in STP mode. It is trimmed there, so it must be
        /// non-null before the form loads in that mode.
        /// </summary>
        private string _FreeUnits;
        private string _Folio;
        /// <summary>
        /// Holding source chosen by the caller through Src. Only the exact upper-case value
        /// "PHYSICAL" selects the physical path; any other value, including null, is treated as
        /// demat.
        /// </summary>
        private string Source;
        private long RandomTokenGen;
        private bool tokenRecieved;

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.GroupBox grpSwitchIn;
        private System.Windows.Forms.ComboBox cboSchemeName;
        private System.Windows.Forms.TextBox txtAmcName;
        private System.Windows.Forms.TextBox txtNav;
        private System.Windows.Forms.TextBox txtNavDate;
        private System.Windows.Forms.Label lblNAVDate;
        private System.Windows.Forms.Label lblNAV;
        private System.Windows.Forms.Label lblSchemeNameTo;
        private System.Windows.Forms.Label lblAmcNameIn;
        private System.Windows.Forms.Button btnConfirm;
        private System.Windows.Forms.Button btnCancel;
        public System.Windows.Forms.Label lblError;
        private System.Windows.Forms.TextBox txtSchemeName;
        private System.Windows.Forms.TextBox txtLastNavFrom;
        private System.Windows.Forms.TextBox txtAmcNameFrom;
        private System.Windows.Forms.Label lblSwitchAmt;
        public System.Windows.Forms.TextBox txtSwitchAmt;
        private System.Windows.Forms.Label lblLastNAV;
        private System.Windows.Forms.Label lblSchemeName;
        private System.Windows.Forms.Label lblAmcName;
        private System.Windows.Forms.Label lblCutOffTime;
        private System.Windows.Forms.TextBox txtCutOfTime;
        private System.Windows.Forms.Label lblNAVDateFrom;
        private System.Windows.Forms.TextBox txtNavDateFrom;
        private System.Windows.Forms.Label lblMinAmount;
        private System.Windows.Forms.Label lblMinUnits;
        private System.Windows.Forms.Label lblUnitsMultiple;
        private System.Windows.Forms.TextBox txtUnitsMultiple;
        private System.Windows.Forms.TextBox txtMinUnits;
        private System.Windows.Forms.TextBox txtMinAmt;
        private System.Windows.Forms.Label lblFolioFrom;
        private System.Windows.Forms.Label lblUnits;
        public System.Windows.Forms.ComboBox cboFolioFrom;
        private System.Windows.Forms.TextBox txtUnits;
        private System.Windows.Forms.CheckBox chkAll;
        private System.Windows.Forms.GroupBox grpSwitchFrom;
        private System.Windows.Forms.Timer tmrOrderUnload;
        private System.Windows.Forms.Label lblSettlementType;
        public System.Windows.Forms.ComboBox cboSettType;
        private System.Windows.Forms.Label lblExitLoad;
        private System.Windows.Forms.Label lblExitLoadName;
        private System.Windows.Forms.Label lblExchange;
        private System.Windows.Forms.TextBox txtKYC;
        private System.Windows.Forms.Label lblKYC;
        private System.Windows.Forms.TextBox txtClientId;
        private System.Windows.Forms.Label lblClientId;
        private System.Windows.Forms.TextBox txtCutOffTimeTo;
        private System.Windows.Forms.Label lblCutOffTimeTo;
        public System.Windows.Forms.ComboBox cboExchange;
        public System.Windows.Forms.ComboBox cboDPDetails;
        public System.Windows.Forms.ComboBox cboDPName;
        private System.Windows.Forms.Label lblDPName;
        private System.Windows.Forms.Label lblDPDetails;
        private System.Windows.Forms.TextBox txtExchClientId;
        private System.Windows.Forms.Label lblExchClientId;
        private System.Windows.Forms.ComboBox cboTxnType;
        private System.Windows.Forms.Label lblTxnType;
        private System.Windows.Forms.TextBox txtFacilitatorCode;
        private System.Windows.Forms.Label lblFacilitatorCode;
        private System.Windows.Forms.TextBox txtRemarks;
        private System.Windows.Forms.Label lblRemarks;
        public System.Windows.Forms.ComboBox cboDPAcNoTo;
        public System.Windows.Forms.ComboBox cboDPIdTo;
        private System.Windows.Forms.Label lblDPIdTo;
        private System.Windows.Forms.Label lblDPAcNoTo;
        public System.Windows.Forms.ComboBox cboFolioTo;
        private System.Windows.Forms.Label lblFolioTo;
        private System.Windows.Forms.Label lblSession;
        private System.Windows.Forms.Button btnHold;
        private System.Windows.Forms.Button btnHoldCncl;
        private System.Windows.Forms.LinkLabel lnkLblTnC;
        private System.Windows.Forms.CheckBox chkAgree;
        private System.Windows.Forms.Panel pnlTnC;
        private System.Windows.Forms.Button btnCloseTnC;
        private System.Windows.Forms.WebBrowser wbSwitchTerms;
        private System.Windows.Forms.TextBox txtPurMul;
        private System.Windows.Forms.Label lblPurMul;
        private System.Windows.Forms.TextBox txtMinPurAmt;
        private System.Windows.Forms.Label lblPurAmt;
        public System.Windows.Forms.Label lblError2;
        private System.Windows.Forms.GroupBox grpControls;
        private System.Windows.Forms.Label lblStartDate;
        public System.Windows.Forms.ComboBox cboSTPStartDate;
        private System.Windows.Forms.Label lblSTPFreq;
        public System.Windows.Forms.ComboBox cmbFrequency;
        private System.Windows.Forms.Label lblSTPPeriod;
        public System.Windows.Forms.ComboBox cmbSTPPeriod;
        private System.Windows.Forms.Label lblFaceValue;
        private System.Windows.Forms.TextBox txtSTPUnits;
        private System.Windows.Forms.Label lblSTPUnits;
        private System.Windows.Forms.TextBox txtSTPFaceVal;
        private System.Windows.Forms.Label lblSTPMinAmt;
        private System.Windows.Forms.TextBox txtSTPMinAmt;
        public System.Windows.Forms.TextBox txtSTPAmt;
        private System.Windows.Forms.Label lblSTPAmt;
        private System.Windows.Forms.TextBox txtFaceValFrom;
        private System.Windows.Forms.Label lblFaceValFrom;
        private System.Windows.Forms.Label lblSTPFolio;
        public System.Windows.Forms.ComboBox cboSTPFolio;
        private System.Windows.Forms.TextBox txtFreeUnits;
        private System.Windows.Forms.Label lblFreeUnits;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label lblSource;
        private System.Windows.Forms.RadioButton rdoDemat;
        private System.Windows.Forms.RadioButton rdoPhysical;
        public System.Windows.Forms.ComboBox cboDP_Details;
        private System.Windows.Forms.Label lblDP_Details;
        private System.Windows.Forms.Label lblUCC;
        public System.Windows.Forms.ComboBox cboUCC;
        #region "Variables"

        //For Physical and Demat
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


        /// <summary>
        /// Plain accessors over the private fields above; none of them validates, trims or copies
        /// its value.
        /// </summary>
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

        public string PropSwitchOut
        {
            get
            {
                return SwitchOut;
            }
            set
            {
                SwitchOut = value;
            }
        }
        public string PropSwitchIn
        {
            get
            {
                return SwitchIn;
            }
            set
            {
                SwitchIn = value;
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
        /// Read by SendFolioRequest when it fills the scheme field, so it must be set before a
        /// folio request is built.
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

        /// <summary>
        /// Adds an extended window style bit to the parameters the base form creates its window
        /// with. Before that it demands the unmanaged-code security permission, so under code
        /// access security a caller without that permission gets a SecurityException instead of a
        /// window.
        /// </summary>
        protected override System.Windows.Forms.CreateParams CreateParams
        {
            get
            {
                System.Security.Permissions.SecurityPermission objSecurity = new System.Security.Permissions.SecurityPermission(System.Security.Permissions.SecurityPermissionFlag.UnmanagedCode);
                objSecurity.Demand();
                CreateParams pStyle;
                pStyle = base.CreateParams;
                // The bitwise OR keeps every style bit already set by the base class and only adds
                // this one.
                pStyle.ExStyle = pStyle.ExStyle | 0x2000000;
                return pStyle;
            }
        }
        bool _isExchange;

        /// <summary>
        /// To check whether it is a exchange form or not
        /// </summary>
        public bool isExchange
        {
            get { return _isExchange; }
            set { _isExchange = value; }
        }

        String msMode = string.Empty;

        Dictionary<string, string> PurchaseType = new Dictionary<string, string>();
        string lsExchClientId = string.Empty;
        #region "Constructor"

        /// <summary>
        /// Parameterless constructor: applies the shared close-only form settings but leaves
        /// mobjMatrixSock null and does not attach the MouseMove handlers of lblError and
        /// lblError2.
        /// </summary>
        public frmSwitchOrder()
        {
            InitializeComponent();
            // Copied into a local because GetFormSettings takes the form by ref, and this cannot
            // be passed by ref inside a class.
            System.Windows.Forms.Form objForm = this;
            clsUICommon.GetFormSettings(ref objForm, MiraVex.clsConstantsEnums.EnumFormWindowType.ONLYCLOSE);
        }

        clsSocketLayer mobjMatrixSock; //For sending muliple orders tgt. 

        /// <summary>
        /// Stores the socket before InitializeComponent runs. It then applies the same form
        /// settings as the parameterless constructor and hooks the MouseMove handlers of both error
        /// labels.
        /// </summary>
        public frmSwitchOrder(clsSocketLayer socket)
        {
            mobjMatrixSock = socket;

            InitializeComponent();
            System.Windows.Forms.Form objForm = this;
            clsUICommon.GetFormSettings(ref objForm, MiraVex.clsConstantsEnums.EnumFormWindowType.ONLYCLOSE);
            lblError.MouseMove += new MouseEventHandler(lblError_MouseMove);
            lblError2.MouseMove += new System.Windows.Forms.MouseEventHandler(lblError2_MouseMove);
        }
        #endregion

        #region Form events

        /// <summary>
        /// Load handler: registers the form, shows the controls of the current mode, runs the
        /// shared setup calls, fixes the holding source, and then sets colours, the terms panel and
        /// the window height.
        /// </summary>
        private void frmSwitchOrder_Load(Object sender, EventArgs e)
        {
            try
            {
                // Registers the form under its Name in the shared dictionary and pushes it on the
                // shared form stack only the first time. A later load of a form with the same Name
                // adds nothing, so the dictionary Add cannot throw on a duplicate key.
                if (!MiraVex.clsVariables.dictMFForms.ContainsKey(this.Name))
                {
                    MiraVex.clsVariables.dictMFForms.Add(this.Name, this);
                    MiraVex.clsVariables.mfFormStack.Push(this);
                }

                #region "STP Request Form Load"

                // STP mode runs only when the STP flag is set and the switch flag is clear; the
                // switch branch needs the reverse. If both flags are set or both are clear,
                // neither branch runs and the controls keep their designer visibility.
                if (MiraVex.clsVariables.isPlaceSTPReqLoaded && !MiraVex.clsVariables.isSwitchOrderLoaded)
                {
                    // STP mode renames the form and both groups, and hides switch-only fields such
                    // as exchange, NAV date, cut-off times, units, amounts, DP, remarks and hold
                    // controls. It then shows the STP amount, units, face value, start date,
                    // frequency, period, folio and free-units controls.
                    this.Text = "Place STP Request";
                    grpSwitchFrom.Text = "Transfer From";
                    // The bold font is built from the form's own name, size and unit, so only the
                    // weight differs.
                    grpSwitchFrom.Font = new Font(this.Font.Name, this.Font.Size, FontStyle.Bold, this.Font.Unit);
                    grpSwitchIn.Text = "Transfer To";
                    grpSwitchIn.Font = new Font(this.Font.Name, this.Font.Size, FontStyle.Bold, this.Font.Unit);

                    lblExchange.Visible = false;
                    cboExchange.Visible = false;
                    lblNAVDate.Visible = false;
                    txtNavDate.Visible = false;
                    lblCutOffTime.Visible = false;
                    txtCutOfTime.Visible = false;
                    lblMinUnits.Visible = false;
                    txtMinUnits.Visible = false;
                    lblUnits.Visible = false;
                    txtUnits.Visible = false;
                    lblExitLoad.Visible = false;
                    lblExitLoadName.Visible = false;
                    lblSwitchAmt.Visible = false;
                    txtSwitchAmt.Visible = false;
                    lblTxnType.Visible = false;
                    cboDPAcNoTo.Visible = false;
                    cboDPDetails.Visible = false;
                    cboTxnType.Visible = false;
                    btnHold.Visible = false;
                    btnHoldCncl.Visible = false;
                    txtClientId.Visible = false;
                    lblClientId.Visible = false;
                    lblCutOffTimeTo.Visible = false;
                    txtCutOffTimeTo.Visible = false;
                    lblDPAcNoTo.Visible = false;
                    cboDPIdTo.Visible = false;
                    lblDPIdTo.Visible = false;

                    lblPurAmt.Visible = false;
                    txtSwitchAmt.Visible = false;
                    chkAll.Visible = false;
                    lblUnitsMultiple.Visible = false;
                    txtUnitsMultiple.Visible = false;

                    lblDPName.Visible = false;
                    cboDPName.Visible = false;
                    lblDPDetails.Visible = false;
                    cboDPDetails.Visible = false;
                    lblRemarks.Visible = false;
                    txtRemarks.Visible = false;
                    lblFacilitatorCode.Visible = false;
                    txtFacilitatorCode.Visible = false;
                    lblKYC.Visible = false;
                    txtKYC.Visible = false;
                    lblExchClientId.Visible = false;
                    txtExchClientId.Visible = false;
                    txtMinPurAmt.Visible = false;
                    lblMinAmount.Visible = false;
                    txtMinAmt.Visible = false;

                    lblFaceValue.Visible = true;
                    lblStartDate.Visible = true;
                    lblSTPAmt.Visible = true;
                    lblSTPMinAmt.Visible = true;
                    lblSTPUnits.Visible = true;
                    lblSTPFreq.Visible = true;
                    lblFaceValFrom.Visible = true;
                    lblSTPPeriod.Visible = true;
                    lblSTPFolio.Visible = true;
                    lblFreeUnits.Visible = true;

                    txtSTPUnits.Visible = true;
                    txtSTPAmt.Visible = true;
                    txtSTPMinAmt.Visible = true;
                    txtSTPFaceVal.Visible = true;
                    cboSTPStartDate.Visible = true;
                    cmbFrequency.Visible = true;
                    txtSTPFaceVal.Visible = true;
                    cmbSTPPeriod.Visible = true;
                    txtFaceValFrom.Visible = true;
                    cboSTPFolio.Visible = true;
                    txtFreeUnits.Visible = true;
                    // Trims FreeUnits, so a null value throws here. The catch at the end of Load
                    // then logs it, and the remaining load steps are skipped.
                    txtFreeUnits.Text = this.FreeUnits.Trim();
                }

                #endregion

                #region "Switch Order Form Load"

                else if (!MiraVex.clsVariables.isPlaceSTPReqLoaded && MiraVex.clsVariables.isSwitchOrderLoaded)
                {
                    // Switch mode keeps the designer layout for the switch fields and hides every
                    // STP-only label and input.
                    this.Text = "Switch Order";
                    lblFaceValue.Visible = false;
                    lblStartDate.Visible = false;
                    lblSTPAmt.Visible = false;
                    lblSTPMinAmt.Visible = false;
                    lblSTPUnits.Visible = false;
                    lblSTPFreq.Visible = false;
                    lblFaceValFrom.Visible = false;
                    lblSTPPeriod.Visible = false;
                    lblSTPFolio.Visible = false;
                    lblFreeUnits.Visible = false;

                    txtSTPUnits.Visible = false;
                    txtSTPAmt.Visible = false;
                    txtSTPMinAmt.Visible = false;
                    txtSTPFaceVal.Visible = false;
                    cboSTPStartDate.Visible = false;
                    cmbFrequency.Visible = false;
                    cmbSTPPeriod.Visible = false;
                    txtSTPFaceVal.Visible = false;
                    txtFaceValFrom.Visible = false;
                    cboSTPFolio.Visible = false;
                    txtFreeUnits.Visible = false;

                }

                #endregion

                // These calls run in this order after the mode-specific visibility is set.
                // InitialSettings reads Source and the login user type, so Src must be assigned
                // before the form is shown.
                rdbNomineeYes_CheckedChanged(sender, e);
                this.txtRemarks.KeyPress += new KeyPressEventHandler(clsBALCommon.gobjclsFunction.KeyPressNumeric);
                SubscribeEvents();
                InitialSettings();
                InitializeTxnTypeCombo();

              

                // Exact, case-sensitive comparison. "PHYSICAL" checks the physical radio button
                // and disables demat; anything else checks demat and disables physical, so the
                // user cannot change the source on this form.
                if (Source == "PHYSICAL")
                {
                    this.rdoPhysical.Checked = true;
                    rdoDemat.Enabled = false;
                    
                }
                else
                {
                    this.rdoDemat.Checked = true;
                    rdoPhysical.Enabled = false;
                }

                // Calls the handler of the checked radio button directly. Setting Checked to the
                // value it already has raises no CheckedChanged event, so this call makes the
                // source-specific setup run either way.
                if (rdoDemat.Checked && !rdoPhysical.Checked)
                {
                    rdoDemat_CheckedChanged(sender, e);
                }
                else if (!rdoDemat.Checked && rdoPhysical.Checked)
                {
                    rdoPhysical_CheckedChanged(sender, e);
                }
                
                // These colours replace the ones InitialSettings has just set. There, the
                // from-group is (175,218,250) and the to-group is (253,176,176). After this step,
                // the from-group and panel1 are (253,176,176), and the to-group, the controls
                // group and the form are (175,218,250).
                grpSwitchFrom.BackColor = Color.FromArgb(253, 176, 176);
                grpSwitchIn.BackColor = Color.FromArgb(175, 218, 250);
                grpControls.BackColor = Color.FromArgb(175, 218, 250);
                this.BackColor = Color.FromArgb(175, 218, 250);
                panel1.BackColor = Color.FromArgb(253, 176, 176);

                // The terms panel, the agree check box and the terms link start hidden and
                // disabled in both modes.
                pnlTnC.Visible = false;
                pnlTnC.Enabled = false;
                chkAgree.Visible = false;
                chkAgree.Enabled = false;
                lnkLblTnC.Visible = false;
                lnkLblTnC.Enabled = false;

                // The height depends on the exchange combo's text at this point. Only the exact
                // text "DISTRIBUTION" selects the distribution height; any other text, including
                // empty, selects the exchange height.
                if ("DISTRIBUTION".Equals(cboExchange.Text))
                {
                    SetHeight(distinctHeight.SwitchDistributionWONominee);
                }
                else
                {
                    SetHeight(distinctHeight.SwitchExchange);
                }
            }
            catch (Exception ex)
            {
                // Any exception in the steps above is logged as a critical UI error and swallowed.
                // Later steps in the try block do not run, so the form can appear with only part
                // of its setup done.
                clsBALCommon.gobjclsFunction.LogInformation(MiraVex.clsConstantsEnums.EnumLogFOR.LOGFORUI, "frmSwitchOrder", "frmSwitchOrder_Load", ex, string.Empty, MiraVex.clsConstantsEnums.EnumCriticality.CRITICALERROR, MiraVex.clsConstantsEnums.EnumRespOutputColor.BROWN, string.Empty, MiraVex.clsConstantsEnums.EnumRequestType.OTHERREQ);
            }
        }

        #endregion

        #region Populate combo boxes, radio buttons and required labels.
        /// <summary>
        /// Gets the list of all folios present for the client and populates them in the combo-box.
        /// Also sets the client id.
        /// </summary>
        private void InitialSettings()
        {
            try
            {
                System.Windows.Forms.Form objForm = this;
                // Repeats the close-only settings from the constructor, then places the form using
                // the shared left position.
                clsUICommon.GetFormSettings(ref objForm, MiraVex.clsConstantsEnums.EnumFormWindowType.ONLYCLOSE);
                SettingsManager.SetFormPosition(this, MiraVex.clsConstantsEnums.EnumFormPosition.Left);
                // These colours are overwritten by frmSwitchOrder_Load after this method returns.
                grpSwitchFrom.BackColor = Color.FromArgb(175, 218, 250);
                grpSwitchIn.BackColor = Color.FromArgb(253, 176, 176);
                lblError.Text = string.Empty;
                lblError2.Text = string.Empty;
                // Two user types are handled: the shared operator user type and 'T'. For any other
                // type neither branch runs, and only the common steps after them apply.
                if (clsBALCommon.gobjclsLogin.UserType == clsBALCommon.gobjclsVariable.OPERATOR_SPEEDEX_USER)
                {
                    // Operator users take the client id from the shared clsVariables.gstrClientId.
                    txtClientId.Text = clsVariables.gstrClientId;
                   
                    // Cleared before any request goes out. OnMFDFolioRespReceived sets it back to
                    // true once a type 'T' folio reply fills the combos.
                    MiraVex.clsVariables.isFolioRespReceived = false;
                  
                   
                    // For physical holdings, folio and client-code requests are sent. The combos
                    // are emptied first, since the folio reply handler adds items without clearing
                    // them.
                    if (Source == "PHYSICAL")
                    {
                        cboUCC.Items.Clear();
                        cboFolioFrom.Items.Clear();
                        //to get the folio list from server
                        OnSendData(SendFolioRequestExchange(1));
                        SendClientUCCReq();
                    }
                    
                    cboFolioFrom.Items.Clear();
                    cboSTPFolio.Items.Clear();
                    // Empties the shared folio cache before copying it, so no rows from an earlier
                    // client remain. Rows are added to the cache by OnMFDFolioRespReceived as
                    // replies arrive.
                    clsVariables.tblFolioDetails.Rows.Clear();
                    DataTable dtFolio = clsVariables.tblFolioDetails.Copy();
                    for (int i = 0; i < dtFolio.Rows.Count; i++)
                    {
                        // Column 0 holds the folio id and column 3 the settlement type text,
                        // matching the row layout built in OnMFDFolioRespReceived.
                        cboFolioFrom.Items.Add(dtFolio.Rows[i][0].ToString());
                        cboSTPFolio.Items.Add(dtFolio.Rows[i][0].ToString());
                        cboSettType.Items.Add(dtFolio.Rows[i][3].ToString());
                    }
                    // Selects the first folio only when at least one exists; an empty list leaves
                    // the text unchanged.
                    if (cboFolioFrom.Items.Count > 0)
                    {
                        cboFolioFrom.Text = cboFolioFrom.Items[0].ToString();
                        cboSTPFolio.Text = cboSTPFolio.Items[0].ToString();
                    }
                   
                    // Settlement type controls are shown only for client type "NR"; for any other
                    // value they are hidden.
                    if (clsVariables.gstrOWSClientType == "NR")
                    {
                        lblSettlementType.Visible = true;
                        cboSettType.Visible = true;
                    }
                    else
                    {
                        lblSettlementType.Visible = false;
                        cboSettType.Visible = false;
                    }
                    btnHold.Visible = false;
                    btnHoldCncl.Visible = false;
                    
                }
                else if (clsBALCommon.gobjclsLogin.UserType == 'T')
                {

                    // For 'T' users the client id comes from the unit holdings form, when that
                    // form exists and has a non-empty client id. Otherwise txtClientId keeps its
                    // current text.
                    if (clsMain.gobjFrmMdi.gobjfrmUnitHoldingMF != null && !String.IsNullOrEmpty(clsMain.gobjFrmMdi.gobjfrmUnitHoldingMF.PropClientID))
                    {
                        txtClientId.Text = clsMain.gobjFrmMdi.gobjfrmUnitHoldingMF.PropClientID;
                    }
                    
                    if (Source == "PHYSICAL")
                    {
                        cboFolioFrom.Items.Clear();
                        //to get the folio list from server
                        OnSendData(SendFolioRequestExchange(1));
                        cboUCC.Items.Clear();
                        // Unlike the operator branch, client codes are filled through PopulateUCC
                        // with the trimmed client id instead of through SendClientUCCReq.
                        PopulateUCC(txtClientId.Text.Trim());
                    }
                    cboFolioFrom.Items.Clear();
                    cboSTPFolio.Items.Clear();
                    clsVariables.tblFolioDetails.Rows.Clear();
                    DataTable dt1 = clsVariables.tblFolioDetails.Copy();
                    for (int j = 0; j < dt1.Rows.Count; j++)
                    {
                        cboFolioFrom.Items.Add(dt1.Rows[j][0].ToString());
                        cboSTPFolio.Items.Add(dt1.Rows[j][0].ToString());
                        cboSettType.Items.Add(dt1.Rows[j][3].ToString());
                    }
                    if (cboFolioFrom.Items.Count > 0)
                    {
                        cboFolioFrom.Text = cboFolioFrom.Items[0].ToString();
                        cboSTPFolio.Text = cboSTPFolio.Items[0].ToString();
                    }
                }
               
                // Common tail for every user type: enables remarks and facilitator code, selects
                // the first client code and hides both hold buttons. SelectedIndex 0 needs at
                // least one item in cboUCC; with none, WinForms throws and the catch below logs
                // it.
                txtRemarks.Enabled = true;
                txtFacilitatorCode.Enabled = true;
                cboUCC.SelectedIndex = 0;
                btnHold.Visible = false;
                btnHoldCncl.Visible = false;
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(MiraVex.clsConstantsEnums.EnumLogFOR.LOGFORUI, "frmSwitchOrder", "InitialSettings", ex, string.Empty, MiraVex.clsConstantsEnums.EnumCriticality.CRITICALERROR, MiraVex.clsConstantsEnums.EnumRespOutputColor.BROWN, string.Empty, MiraVex.clsConstantsEnums.EnumRequestType.OTHERREQ);
            }
        }

    

        #endregion
        #region "function"
        //-----------------------------------------------------------------------------
        // PROCEDURE	: SendFolioRequest
        // DESCRIPTION	: Sending Folio message 
        //-----------------------------------------------------------------------------

        public byte[] SendFolioRequest()
        {
            try
            {

                // Builds the folio query from the trimmed client id and PropSchemeId, fills the
                // fixed-width header and body fields, applies Twiddle and returns the bytes from
                // clsBALCommon.RawSerialize. On any exception it logs and returns null, which
                // OnSendData ignores.
                RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure.MFD_FOLIO_QUERY_REQ structFolioDetReq = new RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure.MFD_FOLIO_QUERY_REQ();
                string strClientId = string.Empty;
                strClientId = txtClientId.Text.Trim();
                string strSchemeId = string.Empty;
                strSchemeId = PropSchemeId;

                // Fixed-width char fields are padded with spaces. "BSE" becomes "BSE" plus three
                // spaces (6 chars), and a client id "C1" becomes 12 chars. PadRight never
                // truncates, so a longer value keeps its full length.
                structFolioDetReq.IntReqHeader.ExcgId = "BSE".PadRight(6).ToCharArray();
                // The message length is the unmanaged size of the whole request structure in
                // bytes, cast to short.
                structFolioDetReq.IntReqHeader.MsgLength = (short)(Marshal.SizeOf(typeof(RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure.MFD_FOLIO_QUERY_REQ)));
                structFolioDetReq.IntReqHeader.Segment = Convert.ToString('M').ToCharArray();
                structFolioDetReq.IntReqHeader.SeqNo = 1;
                structFolioDetReq.IntReqHeader.UserIdOrLogPktId = clsBALCommon.gobjclsFunction.ConvertToInt(clsBALCommon.gobjclsVariable.LoginID);
                structFolioDetReq.IntReqHeader.UserTypeOrLogInfoType = Convert.ToString(clsBALCommon.gobjclsLogin.UserType).ToCharArray();
                // Request code -9112. OnMFDFolioRespReceived accepts only replies whose message
                // code is -9113.
                structFolioDetReq.IntReqHeader.InternalTransCode = -9112;
                structFolioDetReq.ClientId = strClientId.PadRight(12).ToCharArray();
                structFolioDetReq.SchemeId = strSchemeId.PadRight(30).ToCharArray();
                // The settlement type comes from the unit holdings form when that form exists and
                // its trimmed value is non-empty; otherwise it comes from the text of cboSettType.
                if (clsMain.gobjFrmMdi.gobjfrmUnitHoldingMF != null && !String.IsNullOrEmpty(clsMain.gobjFrmMdi.gobjfrmUnitHoldingMF.PropSettlementType.Trim()))
                {
                    structFolioDetReq.Settlementtype = clsBALCommon.gobjclsFunction.decodeSettlementtype(clsMain.gobjFrmMdi.gobjfrmUnitHoldingMF.PropSettlementType.Trim());
                }
                else
                {
                    structFolioDetReq.Settlementtype = clsBALCommon.gobjclsFunction.decodeSettlementtype(cboSettType.Text);
                }
                // Twiddle returns a structure, so its result is assigned back before serializing.
                structFolioDetReq = structFolioDetReq.Twiddle();
                return clsBALCommon.RawSerialize(structFolioDetReq);
            }
            catch (Exception ex)
            {
                //Log Error
                clsBALCommon.gobjclsFunction.LogInformation(MiraVex.clsConstantsEnums.EnumLogFOR.LOGFORUI, "frmSwitchOrder", "SendFolioRequest", ex, string.Empty, MiraVex.clsConstantsEnums.EnumCriticality.CRITICALERROR, MiraVex.clsConstantsEnums.EnumRespOutputColor.BROWN, string.Empty, MiraVex.clsConstantsEnums.EnumRequestType.OTHERREQ);
                return null;
            }
        }

        /// <summary>
        /// This event is raised when the form wants to send any data
        /// </summary>
        public void OnSendData(byte[] data)
        {
            // Null data, such as the result of a failed SendFolioRequest, is dropped without
            // sending anything.
            if (data != null)
            {
                // All outgoing bytes from this form go through the MDI form's SendDataToOrs.
                clsMain.gobjFrmMdi.SendDataToOrs(data);
            }
        }

        /// <summary>
        /// Respose givent by the server will be sent thorugh the function
        /// 
        /// Response structure : Folio Req Response
        /// Flow : Folio request
        /// 
        /// </summary>
        public void OnMFDFolioRespReceived(byte[] data)
        {
            // Handles one folio reply. Replies are accumulated in the shared folio table, and the
            // combos are filled only when a reply of type 'T' arrives.
            try
            {

                // Replies may arrive on a non-UI thread, so the call is re-run on the form's
                // thread through Invoke. The return stops the original call from also touching the
                // controls.
                if (this.InvokeRequired)
                {
                    this.Invoke(new ORSResp1(OnMFDFolioRespReceived), new object[] { data });
                    return;
                }

                RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure.INT_RESP_HEADER structIntRespHeader = new RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure.INT_RESP_HEADER();
                RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure.MFD_FOLIO_QUERY_RESP structFolioResp = new RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure.MFD_FOLIO_QUERY_RESP();

                // The header is read first from offset 0 only to check the message code. The full
                // reply is then read again from the same offset, with its own header as the
                // leading part.
                structIntRespHeader = (RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure.INT_RESP_HEADER)clsVariables.RawDeserialize(data, 0, structIntRespHeader.GetType());
                structIntRespHeader = structIntRespHeader.Twiddle();

                if (structIntRespHeader.MsgCode != -9113) return; //table response check codec
                structFolioResp = (RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure.MFD_FOLIO_QUERY_RESP)clsVariables.RawDeserialize(data, 0, structFolioResp.GetType());
                structFolioResp = structFolioResp.Twiddle();

                // An error id other than 0, or a record count of 0, ends processing. Only in
                // switch-order mode is a message shown, on the switch form registered with the MDI
                // form; in STP mode the reply is dropped silently.
                if (structFolioResp.IntRespHeader.ErrorId != 0 || structFolioResp.TotRecords == 0)
                {
                    if (MiraVex.clsVariables.isSwitchOrderLoaded)
                    {
                        clsMain.gobjFrmMdi.gobjfrmSwitchOrderMF.lblError.Visible = true;
                        clsMain.gobjFrmMdi.gobjfrmSwitchOrderMF.lblError.Text = "No Existing Folio Present";
                    }
                    return;
                }
                if (structFolioResp.IntRespHeader.ErrorId == 0 && structFolioResp.TotRecords != 0)
                {                   
                    // Each accepted reply adds one row: folio id, second holder and third holder
                    // (all trimmed), the settlement type text from fillSettlementtype, and the
                    // additional purchase flag. Columns 0 and 3 are the ones InitialSettings
                    // reads.
                    clsVariables.tblFolioDetails.Rows.Add(new Object[] { new string(structFolioResp.SubRespRecords.FolioId).Trim(), new string(structFolioResp.SubRespRecords.Holder2).Trim(), new string(structFolioResp.SubRespRecords.Holder3).Trim(), clsBALCommon.gobjclsFunction.fillSettlementtype(structFolioResp.SubRespRecords.Settlementtype), structFolioResp.SubRespRecords.AdditionalPurcFlag });
                }
                // Only a reply with message type 'T' copies the gathered rows into the combos;
                // replies of other types just add their row.
                if (structFolioResp.MsgType == 'T')
                {
                    if (clsVariables.isSwitchOrderLoaded || clsVariables.isPlaceSTPReqLoaded)
                    {
                        // DataSource is cleared on the registered switch form's combos before
                        // items are added. The items themselves are added to this instance's
                        // cboFolioFrom and cboSTPFolio.
                        clsMain.gobjFrmMdi.gobjfrmSwitchOrderMF.cboFolioFrom.DataSource = null;
                        clsMain.gobjFrmMdi.gobjfrmSwitchOrderMF.cboSettType.DataSource = null;
                        DataTable dtFolio = clsVariables.tblFolioDetails.Copy();
                        // Every row in the cache is appended, and the combos are not cleared here,
                        // so items added earlier stay in the list.
                        for (int i = 0; i < dtFolio.Rows.Count; i++)
                        {
                            cboFolioFrom.Items.Add(dtFolio.Rows[i][0].ToString());
                            cboSTPFolio.Items.Add(dtFolio.Rows[i][0].ToString());
                        }
                        clsMain.gobjFrmMdi.gobjfrmSwitchOrderMF.SetHolderDataSource();
                        // The first folio becomes the current selection on both the switch-out and
                        // STP folio combos of the registered form.
                        clsMain.gobjFrmMdi.gobjfrmSwitchOrderMF.cboFolioFrom.Text = clsMain.gobjFrmMdi.gobjfrmSwitchOrderMF.cboFolioFrom.Items[0].ToString();
                        clsMain.gobjFrmMdi.gobjfrmSwitchOrderMF.cboSTPFolio.Text = clsMain.gobjFrmMdi.gobjfrmSwitchOrderMF.cboSTPFolio.Items[0].ToString();
                        // Set to true after the combos are filled; InitialSettings clears it for
                        // operator users before sending requests.
                        clsVariables.isFolioRespReceived = true;
                    }

                }



            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(MiraVex.clsConstantsEnums.EnumLogFOR.LOGFORUI, "frmSwitchOrder", "OnMFDFolioRespReceived", ex, string.Empty, MiraVex.clsConstantsEnums.EnumCriticality.CRITICALERROR, MiraVex.clsConstantsEnums.EnumRespOutputColor.BROWN, string.Empty, MiraVex.clsConstantsEnums.EnumRequestType.OTHERREQ);
            }
        }




        #endregion
    }
    #endregion



}
