/*
 * Runs the mutual fund order entry form: it holds the order's state fields, connects the form to
 * socket response events and sets up its controls. A constructor fills the combos, and the Load
 * handler registers the form, adds key filters, runs InitialSettings, subscribes to the socket,
 * and may load the client's details at once. InitialSettings picks which controls are shown,
 * enabled and coloured from the purchase/redeem choice, the order type (type 2 is the modify path,
 * whose button reads Modify), the user type, the organisation code, the transaction mode and the
 * client's NRI status. Cancel undoes the subscription, releases the form from the MDI parent and
 * resets the shared order-entry flags.
 */
using System;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using RaldeVia.MiraVex;
using RaldeVia.DrataVex.MarketWatch;
using RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure;
using RKLib.ExportData;
using System.IO.Compression;
using Microsoft.VisualBasic;
using System.Windows.Forms;
using System.ComponentModel;
using System.Collections.Generic;
using static RaldeVia.MiraVex.clsConstantsEnums;
using System.Threading;
using System.Security.Cryptography;

namespace EvtaNo.BNCSUI
{
    public partial class frmOrderEntryMF : System.Windows.Forms.Form
    {
        #region "Global Variables"
        /// <summary>
        /// Order state kept on the form instance; the public fields below start at 0 and are read
        /// or written by code outside this method set.
        /// </summary>
        private short OrderSequenceNo;
        private bool mbHoldClicked;
        private bool isNRIClient;
        string lsExchClientId = string.Empty;
        bool isLoadedFromNFO = false;
        public double lnOrderNo;
        public short lnSerNum;
        public double lnQtyAmt;
        /// <summary>
        /// Scheme purchase and redemption limits are kept as public doubles, so any holder of the
        /// form can assign them; until assigned they are 0.
        /// </summary>
        public double ldFreshPurAmtMul;
        public double ldAddPurAmtMul;
        public double ldMinRedeemQty;
        public double ldRedempQtyMul;
        public double ldMinAddRedeemQty;
        public double ldMinAddPurAmt;
        public double ldMinFreshPurAmt;
        public double ldMaxPurAmt;
        public double ldMaxRedempQty;
        bool isLoadedFromDemat = false;

        string _purchaseType = string.Empty;
        #endregion


        #region "Properties"
        /// <summary>
        /// Plain wrapper over isLoadedFromNFO with no side effects; setting it does not reconfigure
        /// any control.
        /// </summary>
        public bool IsLoadedFromNFO
        {
            get { return isLoadedFromNFO; }
            set { isLoadedFromNFO = value; }
        }

        public string PropPurchaseType
        {
            get { return _purchaseType; }
            set { _purchaseType = value; }
        }
        /// <summary>
        /// Read by InitialSettings in demat mode: when true, the transaction type combo stays
        /// disabled even for a new purchase, so set it before the form loads.
        /// </summary>
        public bool PropIsLoadedFromDemat
        {
            get { return isLoadedFromDemat; }
            set { isLoadedFromDemat = value; }
        }

        private long RandomTokenGen;
        private bool tokenRecieved;
        /// <summary>
        /// Assigned only by the constructor that takes a socket; with the parameterless constructor
        /// it stays null and the subscribe and unsubscribe methods do nothing.
        /// </summary>
        private clsSocketLayer mobjMatrixSock;
        string _dematClientID = null;

        /// <summary>
        /// Null by default; InitialSettings treats null and empty alike, so only a non-empty value
        /// fixes the client id, and only if set before Load.
        /// </summary>
        public string dematClientID
        {
            get
            {
                return _dematClientID;
            }
            set
            {
                _dematClientID = value;
            }
        }

        /// <summary>
        /// Adds an extended window style to the parameters used when the form's window handle is
        /// created, so it takes effect only for handles created after this getter runs.
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                // Demands unmanaged-code permission before the parameters are built; if the demand
                // fails, a security exception leaves the getter and handle creation fails.
                new System.Security.Permissions.SecurityPermission(System.Security.Permissions.SecurityPermissionFlag.UnmanagedCode).Demand();

                // Starts from the base parameters so that only the style bit OR-ed in below
                // changes; composited painting draws the form and its children double-buffered,
                // which cuts flicker when many controls are shown or hidden together.
                CreateParams cp = base.CreateParams;
                cp.ExStyle |= 0x02000000;  // Turn on WS_EX_COMPOSITED
                return cp;
            }
        }
        #endregion

        #region "Subscribe & UnSubscribe Events"
        /// <summary>
        /// Attaches the form's handlers for error, order confirmation, folio, offline order entry
        /// and modify, and UCC responses; each call adds another copy of every handler, so it must
        /// run once per subscription, as Load does.
        /// </summary>
        void SubscribeEvents()
        {
            try
            {
                // Without a socket, the parameterless constructor's case, there is nothing to
                // attach to and the form gets no responses.
                if (mobjMatrixSock != null)
                {
                    mobjMatrixSock.OnInternalErrorReceived += new clsSocketLayer.DataReceivedEventHandler(mobjMatrixSock_OnInternalErrorReceived);
                    mobjMatrixSock.OnInternalOrderConfReceived += new clsSocketLayer.DataReceivedEventHandler(mobjMatrixSock_OnInternalOrderConfReceived);
                    mobjMatrixSock.OnMFDFolioRespReceived += new clsSocketLayer.DataReceivedEventHandler(OnMFDFolioRespReceived);
                    mobjMatrixSock.TC_INT_EQU_OFFLINE_ORDER_ENTRY_RSP_Received += new clsSocketLayer.DataReceivedEventHandler(mobjSocketLayer_TC_INT_MF_OFFLINE_ORDER_RSP_Received);
                    mobjMatrixSock.TC_INT_EQU_OFFLINE_ORDER_MODIFY_RSP_Received += new clsSocketLayer.DataReceivedEventHandler(mobjSocketLayer_TC_INT_MF_OFFLINE_MODIFY_ORDER_RSP_Received);
                    mobjMatrixSock.TC_INT_UCC_RESP_Received += new clsSocketLayer.DataReceivedEventHandler(mobjMatrixSock_TC_INT_UCC_RESP_Received);
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Exceptions, "frmOrderEntryMF", "SubscribeEvents", ex, string.Empty, EnumCriticality.Normal, EnumRespOutputColor.Error);
            }
        }

        /// <summary>
        /// Detaches the same six handlers that SubscribeEvents attached; passing new delegate
        /// instances works because delegates are matched by target object and method, not by
        /// reference.
        /// </summary>
        void UnSubscribeEvents()
        {
            try
            {
                if (mobjMatrixSock != null)
                {
                    mobjMatrixSock.OnInternalErrorReceived -= new clsSocketLayer.DataReceivedEventHandler(mobjMatrixSock_OnInternalErrorReceived);
                    mobjMatrixSock.OnInternalOrderConfReceived -= new clsSocketLayer.DataReceivedEventHandler(mobjMatrixSock_OnInternalOrderConfReceived);
                    mobjMatrixSock.TC_INT_EQU_OFFLINE_ORDER_ENTRY_RSP_Received -= new clsSocketLayer.DataReceivedEventHandler(mobjSocketLayer_TC_INT_MF_OFFLINE_ORDER_RSP_Received);
                    mobjMatrixSock.TC_INT_EQU_OFFLINE_ORDER_MODIFY_RSP_Received -= new clsSocketLayer.DataReceivedEventHandler(mobjSocketLayer_TC_INT_MF_OFFLINE_MODIFY_ORDER_RSP_Received);
                    mobjMatrixSock.OnMFDFolioRespReceived -= new clsSocketLayer.DataReceivedEventHandler(OnMFDFolioRespReceived);
                    mobjMatrixSock.TC_INT_UCC_RESP_Received -= new clsSocketLayer.DataReceivedEventHandler(mobjMatrixSock_TC_INT_UCC_RESP_Received);
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Exceptions, "frmOrderEntryMF", "UnSubscribeEvents", ex, string.Empty, EnumCriticality.Normal, EnumRespOutputColor.Error);
            }
        }
        #endregion

        #region "Form Designer Generated Code"
        private System.ComponentModel.IContainer components;
        public System.Windows.Forms.ComboBox cboSettType;
        private System.Windows.Forms.Label lblMinAmt;
        private System.Windows.Forms.TextBox txtMaxUnits;
        private System.Windows.Forms.TextBox txtFacilitatorCode;
        private System.Windows.Forms.Label lblFacilitatorCode;
        private System.Windows.Forms.TextBox txtCutOffTime;
        private System.Windows.Forms.Label lblcutoff;
        private System.Windows.Forms.TextBox txtMultiplier;
        private System.Windows.Forms.Label lblMultiplier;
        private System.Windows.Forms.TextBox txtNavDate;
        private System.Windows.Forms.Label lblNavDate;
        private System.Windows.Forms.TextBox txtNavValue;
        private System.Windows.Forms.Label lblNAV;
        private System.Windows.Forms.TextBox txtSchemeName;
        private System.Windows.Forms.Label lblSchemeName;
        private System.Windows.Forms.TextBox txtKYC;
        public System.Windows.Forms.TextBox txtQty;
        public System.Windows.Forms.TextBox txtAmt;
        private System.Windows.Forms.Button cmdHold;
        private System.Windows.Forms.TextBox txtExchClientId;
        private System.Windows.Forms.ComboBox cboBankName;
        private System.Windows.Forms.TextBox txtRemarks;
        private System.Windows.Forms.ComboBox cboTxnType;
        public System.Windows.Forms.Button btnCancel;
        public System.Windows.Forms.Button btnPurcRdm;
        public System.Windows.Forms.TextBox txtClientId;
        private System.Windows.Forms.TextBox txtFolio;
        private System.Windows.Forms.ComboBox cboTxnMode;
        public System.Windows.Forms.ComboBox cboPurcRdm;
        public System.Windows.Forms.ComboBox cboExch;
        private System.Windows.Forms.CheckBox chkRetain;
        private System.Windows.Forms.Label lblFolio;
        private System.Windows.Forms.Label lblDPName;
        private System.Windows.Forms.Label lblBankName;
        private System.Windows.Forms.Label lblClientId;
        private System.Windows.Forms.Label lblPurcRdm;
        private System.Windows.Forms.Label lblErrMsg;
        private System.Windows.Forms.Label lblKYC;
        private System.Windows.Forms.Label lblExch;
        private System.Windows.Forms.Label lblBankDetails;
        private System.Windows.Forms.Label lblDPDetails;
        private System.Windows.Forms.Label lblExchClientID;
        private System.Windows.Forms.Label lblSettType;
        private System.Windows.Forms.Label lblQty;
        private System.Windows.Forms.Label lblAmt;
        private System.Windows.Forms.Label lblRemarks;
        private System.Windows.Forms.Label lblTxnType;
        private System.Windows.Forms.Label lblExitLoad;
        private System.Windows.Forms.Label lblExitLoadName;
        public System.Windows.Forms.Label lblSession;
        public System.Windows.Forms.TextBox txtSchID;
        private System.Windows.Forms.Label lblSchId;
        private System.Windows.Forms.TextBox txtMinUnits;
        private System.Windows.Forms.Label lblTxnMode;
        private System.Windows.Forms.Label lblMaxUnits;
        private System.Windows.Forms.Label lblMinUnits;
        private System.Windows.Forms.Timer tmrOrderUnload;
        private System.Windows.Forms.Label lblMaxAmt;
        private System.Windows.Forms.TextBox txtMaxAmount;
        private System.Windows.Forms.TextBox txtMinAmount;
        private System.Windows.Forms.ComboBox cboDPName;
        private System.Windows.Forms.ComboBox cboDPDetails;
        private System.Windows.Forms.ComboBox cboBankDetails;
        private System.Windows.Forms.Label lblPassword;
        private System.Windows.Forms.TextBox txtPassword;
        private System.Windows.Forms.Label lblDpPhysical;
        private System.Windows.Forms.ComboBox cboDpPhysical;
        public System.Windows.Forms.ComboBox cboFolio;
        private Panel panel1;
        private Label lblSource;
        private RadioButton rdoDemat;
        private RadioButton rdoPhysical;
        public ComboBox cboUCC;
        private Label lblUCC;
        #endregion


        #region "Data Members"
        /// <summary>
        /// Key/value maps used as combo data sources: PurchaseType is bound to the transaction type
        /// combo with the key shown and the value returned as SelectedValue.
        /// </summary>
        Dictionary<string, string> OrderType = new Dictionary<string, string>();
        Dictionary<string, string> PurchaseType = new Dictionary<string, string>();
        Dictionary<string, string> TxnMode = new Dictionary<string, string>();
        #endregion

        #region "Constructor"
        /// <summary>
        /// Builds a normal (non-child) window with no socket, so this form instance never receives
        /// socket responses and lblErrMsg gets no MouseMove handler.
        /// </summary>
        public frmOrderEntryMF()
        {
            InitializeComponent();
            Form oForm = this;
            // Form settings are applied after InitializeComponent, so they override designer
            // values; the combos are filled afterwards and are ready before Load runs
            // InitialSettings.
            clsUICommon.GetFormSettings(ref oForm, EnumFormWindowType.Normal);
            InitializePurcRdmCombo();
            InitializeTxnTypeCombo();
            InitializeExchCombo();
            InitializeTxnModeCombo();
        }
        /// <summary>
        /// Builds the form as an MDI child bound to the given socket; the socket is stored first so
        /// that it is already set when Load calls SubscribeEvents.
        /// </summary>
        public frmOrderEntryMF(clsSocketLayer socket)
        {
            mobjMatrixSock = socket;
            InitializeComponent();
            Form oForm = this;
            clsUICommon.GetFormSettings(ref oForm, EnumFormWindowType.Child);
            // Only this constructor wires the error label's mouse-move handler.
            lblErrMsg.MouseMove += new System.Windows.Forms.MouseEventHandler(lblErrMsg_MouseMove);
            InitializePurcRdmCombo();
            InitializeTxnTypeCombo();
            InitializeExchCombo();
            InitializeTxnModeCombo();
        }
        #endregion

        #region "Button Clicks"
        /// <summary>
        /// Tears the form down in order: handlers are removed first so that no socket response
        /// reaches a closing form, then the MDI parent releases and closes the form and drops its
        /// reference.
        /// </summary>
        public void btnCancel_Click(System.Object sender, System.EventArgs e)
        {
            try
            {
                UnSubscribeEvents();
                clsMain.gobjFrmMdi.ReleaseMyForm(this);
                clsMain.gobjFrmMdi.gobjfrmOrderEntryMF.Close();
                clsMain.gobjFrmMdi.gobjfrmOrderEntryMF = null;

                // Clears the shared flags that Load set, so other code sees no order entry open;
                // the client list window is hidden if one exists.
                clsVariables.isOrderEntryLoaded = false;
                clsVariables.isOrderEntryLoadedFromPendingOrders = false;
                if (clsMain.gobjFrmMdi.gobjfrmClientListMF != null)
                {
                    clsMain.gobjFrmMdi.gobjfrmClientListMF.Visible = false;
                }
            }
            catch (Exception ex)
            {
                // Any exception is logged and not rethrown, and the steps after the failing one
                // are skipped, so the shared flags may stay set.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Exceptions, "frmOrderEntryMF", "btnCancel_Click", ex, string.Empty, EnumCriticality.Normal, EnumRespOutputColor.Error);
            }
        }
        #endregion


        #region "Form Load Events"
        /// <summary>
        /// Order matters here: key filters are attached before InitialSettings, InitialSettings
        /// must fill the client id before the optional Leave call below, and the socket is
        /// subscribed only after the controls are configured.
        /// </summary>
        private void frmOrderEntry_Load(System.Object sender, System.EventArgs e)
        {
            // Registers the form under its Name in the shared form dictionary and pushes it on the
            // form stack only the first time, which keeps the dictionary and the stack in step if
            // Load runs again for the same name.
            if (!clsVariables.dictMFForms.ContainsKey(this.Name))
            {
                clsVariables.dictMFForms.Add(this.Name, this);
                clsVariables.mfFormStack.Push(this);
            }
            // For the two organisation codes checked here, the password label and box are
            // configured through the shared helper; InitialSettings repeats this per branch
            // afterwards, so its call wins.
            if (clsVariables.gstrOrganisation == "AXIS" || clsVariables.gstrOrganisation == "FENSANOR")
            {
                clsBALCommon.gobjclsFunction.enable_disablePassword(ref lblPassword, ref txtPassword, false, true);
            }
            // Restricts quantity and amount typing to decimal input through the shared filter.
            txtQty.KeyPress += new System.Windows.Forms.KeyPressEventHandler(clsBALCommon.gobjclsFunction.KeyPressDecimal);
            txtAmt.KeyPress += new System.Windows.Forms.KeyPressEventHandler(clsBALCommon.gobjclsFunction.KeyPressDecimal);
            // The amount box has two KeyPress handlers, run in the order they are added: the
            // shared decimal filter first, then the form's own handler.
            txtAmt.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtAmt_KeyPress);
            txtFacilitatorCode.KeyPress += new System.Windows.Forms.KeyPressEventHandler(clsBALCommon.gobjclsFunction.KeyPressAplhaNumericSpace);

            // InitialSettings logs its own exceptions, so a failure there still lets subscription
            // and the rest of Load go ahead.
            InitialSettings();
            SubscribeEvents();
            // Marks the order entry as open for other code; btnCancel_Click clears this flag.
            clsVariables.isOrderEntryLoaded = true;
            SettingsManager.SetFormPosition(this, EnumFormPosition.Center);

            // On the modify path (type 2) the scheme name box keeps whatever state InitialSettings
            // gave it; every other order type disables it here.
            if (clsVariables.gnOrderType != 2)
            {
                txtSchemeName.Enabled = false;
            }
            txtNavDate.Enabled = false;   //NAV Date will not change in order entry
            txtNavValue.Enabled = false;  //NAV Value will not change in order entry
            txtCutOffTime.Enabled = false;

            // For a speedex operator the client id was set in InitialSettings, as was a client retained
            // from the last order, and an order to modify brings its own. Running the Leave handler here
            // loads the client's details (for demat, the DP account the order carries) without the user
            // having to tab out of the field.
            if (clsVariables.gstrUserType == clsBALCommon.gobjclsVariable.OPERATOR_SPEEDEX_USER.ToString() || rdoDemat.Checked && txtClientId.Text.Trim() != string.Empty)
            {
                // Because && binds tighter than ||, a speedex operator always reaches this call,
                // even with demat unchecked or a blank client id; every other user needs demat
                // checked and a non-blank id.
                txtClientId_Leave(sender, e);
            }

            // The physical DP combo and its label are hidden and disabled unless the demat radio
            // button is checked.
            if (!rdoDemat.Checked)
            {
                cboDpPhysical.Enabled = false;
                cboDpPhysical.Visible = false;
                lblDpPhysical.Visible = false;
            }

            // The panel takes the same buy or sell colour that InitialSettings gave the form; if
            // the purchase/redeem text is neither value, the panel keeps its designer colour.
            if (cboPurcRdm.Text == "PURCHASE")
            {
                panel1.BackColor = clsVariables.buyColor;
            }
            else if (cboPurcRdm.Text == "REDEEM")
            {
                panel1.BackColor = clsVariables.sellColor;
            }
        }
        #endregion
        #region "Private Functions"
        /// <summary>
        /// Configures every control before the user types: it hides defaults first, then applies
        /// the purchase or redeem branch, the transaction mode, letter casing, the client id
        /// source, NRI settlement types and field limits, each step able to override earlier ones.
        /// </summary>
        private void InitialSettings()
        {
            string orgUserType = string.Empty;
            bool retValue = false;

            try
            {
                // Folio, transaction mode, settlement type and exchange start hidden or disabled;
                // the branches below show or enable only what each case needs.
                txtFolio.Visible = false;
                lblTxnMode.Visible = false;
                cboTxnMode.Visible = false;
                cboExch.Enabled = false;
                txtSchID.Enabled = false;
                lblSettType.Visible = false;
                cboSettType.Visible = false;
                txtKYC.Enabled = false;
                txtExchClientId.Enabled = false;

                // The hold flag is reset each time settings are applied, so a reconfigured form
                // starts with no hold pending.
                mbHoldClicked = false;
                //Set form type for Purchase & Redeem
                if (cboPurcRdm.Text == "PURCHASE")
                {
                    // The button caption follows the order type: 1 gives Purchase, 2 gives Modify,
                    // and any other value keeps the designer caption.
                    if (clsVariables.gnOrderType == 1)
                    {
                        btnPurcRdm.Text = "Purchase";
                    }
                    else if (clsVariables.gnOrderType == 2)
                    {
                        btnPurcRdm.Text = "Modify";
                    }
                    this.BackColor = clsVariables.buyColor;
                    btnCancel.BackColor = clsVariables.buyColor;
                    btnPurcRdm.BackColor = clsVariables.buyColor;

                    // The transaction type combo is bound only once; Items is cleared before the
                    // first binding because a combo with a DataSource cannot also hold manual
                    // items, and later calls keep the existing binding.
                    if (cboTxnType.DataSource == null)
                    {
                        cboTxnType.Items.Clear();
                        cboTxnType.DataSource = new BindingSource(PurchaseType, null);
                        cboTxnType.DisplayMember = "Key";
                        cboTxnType.ValueMember = "Value";
                    }
                    // Setting Text on the bound combo selects the entry whose key matches;
                    // purchase type 2 forces ADDITIONAL and locks it, otherwise FRESH is selected.
                    if (clsVariables.gnPurchaseType == 2)
                    {
                        cboTxnType.Text = "ADDITIONAL";
                        cboTxnType.Enabled = false;
                    }
                    else if (clsVariables.gnOrderType == 1)
                    {
                        cboTxnType.Text = "FRESH";
                        cboTxnType.Enabled = true;
                    }
                    else
                    {
                        cboTxnType.Text = "FRESH";
                    }


                    // Purchases are entered as an amount, so the amount, minimum and maximum
                    // amount fields are shown read-only, and the unit, quantity and exit-load
                    // fields are hidden.
                    lblAmt.Visible = true;
                    txtAmt.Visible = true;
                    lblMinAmt.Visible = true;
                    txtMinAmount.Visible = true;
                    txtMinAmount.Enabled = false;
                    txtMaxAmount.Visible = true;
                    txtMaxAmount.Enabled = false;
                    txtMultiplier.Enabled = false;
                    lblMinUnits.Visible = false;
                    txtMinUnits.Visible = false;
                    lblMaxUnits.Visible = false;
                    txtMaxUnits.Visible = false;
                    txtSchemeName.Visible = true;
                    txtSchemeName.Enabled = false;
                    // Whatever the branch above chose, the combo is disabled at this point; the
                    // transaction-mode block below decides whether it is enabled again.
                    cboTxnType.Enabled = false;
                    lblTxnType.Enabled = true;
                    lblQty.Visible = false;
                    txtQty.Visible = false;
                    lblExitLoadName.Visible = false;
                    lblExitLoad.Visible = false;
                    txtCutOffTime.Enabled = false;

                    // A speedex operator's purchase shows the bank name and bank details and a
                    // visible but disabled hold button, and hides the retain checkbox; other users
                    // get the reverse, with no bank fields and no hold button.
                    if (clsBALCommon.gobjclsLogin.UserType == clsBALCommon.gobjclsVariable.OPERATOR_SPEEDEX_USER)
                    {
                        lblDPName.Visible = false;
                        cboDPName.Visible = false;
                        lblDPDetails.Visible = false;
                        cboDPDetails.Visible = false;
                        lblBankName.Visible = true;
                        cboBankName.Visible = true;
                        lblBankDetails.Visible = true;
                        cboBankDetails.Visible = true;
                        cmdHold.Visible = true;
                        cmdHold.Enabled = false;
                        chkRetain.Visible = false;
                        // The last argument to the password helper differs by user type: true for
                        // the speedex operator, false for other users.
                        if (clsVariables.gstrOrganisation == "AXIS" || clsVariables.gstrOrganisation == "FENSANOR")
                        {
                            clsBALCommon.gobjclsFunction.enable_disablePassword(ref lblPassword, ref txtPassword, false, true);
                        }
                    }
                    else
                    {
                        lblDPName.Visible = false;
                        lblDPDetails.Visible = false;
                        cboDPName.Visible = false;
                        cboDPDetails.Visible = false;
                        lblBankName.Visible = false;
                        lblBankDetails.Visible = false;
                        cboBankName.Visible = false;
                        cboBankDetails.Visible = false;
                        cmdHold.Visible = false;
                        chkRetain.Visible = true;
                        if (clsVariables.gstrOrganisation == "AXIS" || clsVariables.gstrOrganisation == "FENSANOR")
                        {
                            clsBALCommon.gobjclsFunction.enable_disablePassword(ref lblPassword, ref txtPassword, false, false);
                        }
                    }
                }

                else if (cboPurcRdm.Text == "REDEEM")
                {

                    // Redeem mirrors the purchase setup with the sell colour: quantity and unit
                    // limits are shown in place of amounts, exit load is shown, and the
                    // transaction type is fixed to FRESH.
                    if (clsVariables.gnOrderType == 1)
                    {
                        btnPurcRdm.Text = "Redeem";
                    }
                    else if (clsVariables.gnOrderType == 2)
                    {
                        btnPurcRdm.Text = "Modify";
                    }
                    this.BackColor = clsVariables.sellColor;
                    btnCancel.BackColor = clsVariables.sellColor;
                    btnPurcRdm.BackColor = clsVariables.sellColor;

                    lblQty.Visible = true;
                    txtQty.Visible = true;
                    lblAmt.Visible = false;
                    txtAmt.Visible = false;
                    lblMinUnits.Visible = true;
                    txtMinUnits.Enabled = false;
                    lblMaxUnits.Visible = true;
                    txtMaxUnits.Enabled = false;
                    txtSchemeName.Visible = true;
                    txtSchemeName.Enabled = false;
                    txtMultiplier.Enabled = false;
                    lblMinAmt.Visible = false;
                    txtMinAmount.Visible = false;
                    lblMaxAmt.Visible = false;
                    txtMaxAmount.Visible = false;
                    cboTxnType.Text = "FRESH";
                    cboTxnType.Enabled = false;
                    lblExitLoadName.Visible = true;
                    lblExitLoad.Visible = true;

                    // A speedex operator's redeem hides the bank and DP fields; the hold button is
                    // shown, disabled, only when the physical radio button is not checked.
                    if (clsBALCommon.gobjclsLogin.UserType == clsBALCommon.gobjclsVariable.OPERATOR_SPEEDEX_USER)
                    {
                        lblBankName.Visible = false;
                        cboBankName.Visible = false;
                        lblBankDetails.Visible = false;
                        cboBankDetails.Visible = false;
                        lblDPName.Visible = false;
                        cboDPName.Visible = false;
                        lblDPDetails.Visible = false;
                        cboDPDetails.Visible = false;

                        if (rdoPhysical.Checked)
                        {
                            cmdHold.Visible = false;
                            cmdHold.Enabled = false;
                        }
                        else
                        {
                            cmdHold.Visible = true;
                            cmdHold.Enabled = false;
                        }
                        chkRetain.Visible = false;
                        if (clsVariables.gstrOrganisation == "LANNELIA" || clsVariables.gstrOrganisation == "FENSANOR")
                        {
                            cboDPName.Enabled = false;
                        }
                        else if (clsVariables.gstrOrganisation == "AXIS" || clsVariables.gstrOrganisation == "FENSANOR")
                        {
                            clsBALCommon.gobjclsFunction.enable_disablePassword(ref lblPassword, ref txtPassword, false, true);
                        }
                        // The retain checkbox is disabled for speedex redeems, as well as hidden.
                        chkRetain.Enabled = false;
                    }
                    else
                    {
                        // Other users redeeming get no bank, DP or hold controls, but an enabled
                        // and visible retain checkbox.
                        lblDPName.Visible = false;
                        lblDPDetails.Visible = false;
                        cboDPName.Visible = false;
                        cboDPDetails.Visible = false;
                        lblBankName.Visible = false;
                        lblBankDetails.Visible = false;
                        cboBankName.Visible = false;
                        cboBankDetails.Visible = false;
                        chkRetain.Enabled = true;
                        cmdHold.Visible = false;
                        chkRetain.Visible = true;
                        cmdHold.Enabled = false;
                        if (clsVariables.gstrOrganisation == "AXIS" || clsVariables.gstrOrganisation == "FENSANOR")
                        {
                            clsBALCommon.gobjclsFunction.enable_disablePassword(ref lblPassword, ref txtPassword, false, false);
                        }
                    }
                }

                //Set form for transaction mode
                if (cboTxnMode.Text == "PHYSICAL")
                {
                    lblFolio.Enabled = true;
                    txtFolio.Enabled = true;
                    cboTxnType.Enabled = true;
                }
                else if (cboTxnMode.Text == "CDSL-DEMAT" || cboTxnMode.Text == "NSDL-DEMAT")
                {
                    txtFolio.Enabled = false;
                    // In demat mode only a new purchase (type 1) that was not opened from the
                    // demat view leaves the transaction type editable; any other case, redeems
                    // included, disables it.
                    if (cboPurcRdm.Text == "PURCHASE" && clsVariables.gnOrderType == 1 && !PropIsLoadedFromDemat)
                        cboTxnType.Enabled = true;
                    else
                        cboTxnType.Enabled = false;
                }

                //Capitalize
                txtSchID.CharacterCasing = CharacterCasing.Upper;
                // Upper-casing is applied as the user types, so the values read later are already
                // upper case.
                txtKYC.CharacterCasing = CharacterCasing.Upper;
                txtClientId.CharacterCasing = CharacterCasing.Upper;
                txtRemarks.CharacterCasing = CharacterCasing.Upper;

                // Any earlier error message is cleared before the client checks below can set a
                // new one.
                lblErrMsg.Text = string.Empty;
                // A speedex operator always trades for the global client id, which is locked; an
                // NR client type also shows the settlement combo, filled here unless on the modify
                // path.
                if (clsBALCommon.gobjclsLogin.UserType == clsBALCommon.gobjclsVariable.OPERATOR_SPEEDEX_USER)
                {
                    if (clsVariables.gstrOWSClientType == "NR")
                    {
                        lblSettType.Visible = true;
                        cboSettType.Visible = true;
                        if (clsVariables.gnOrderType != 2)
                            clsBALCommon.gobjclsFunction.GetNRISettlemetType(ref cboSettType, cboExch.Text.Trim(), cboPurcRdm.SelectedValue.ToString(), 'M', 'C');  //Product code is hardcoded for this version to MUTUAL FUNDS
                    }
                    txtClientId.Text = clsVariables.gstrClientId;
                    txtClientId.Enabled = false;
                }
                else
                {
                    // A non-empty demat client id fills and locks the client box, but for type 1
                    // the next block unlocks it again: with dematClientID "X" and a retained
                    // client "Y", the box ends up enabled and holding "Y".
                    if (dematClientID != null && dematClientID != string.Empty)
                    {
                        txtClientId.Text = dematClientID;
                        txtClientId.Enabled = false;
                    }
                    else
                    {
                        txtClientId.Enabled = true;
                    }
                    if (clsVariables.gnOrderType == 1)
                    {
                        txtClientId.Enabled = true;
                        chkRetain.Enabled = true;
                        // A client retained from the last order is loaded and the retain box
                        // checked; with none retained, the box is unchecked and the client id
                        // keeps its current text.
                        if (!string.IsNullOrEmpty(clsVariables.gsRetainedClient))
                        {
                            txtClientId.Text = clsVariables.gsRetainedClient;
                            chkRetain.Checked = true;
                        }
                        else
                        {
                            chkRetain.Checked = false;
                        }
                    }
                    else if (clsVariables.gnOrderType == 2)
                    {
                        txtClientId.Enabled = false;
                        chkRetain.Enabled = false;
                    }
                }
                // The client type comes from the global setting for a speedex operator; for other
                // users GetClientType looks it up from the client id and also sets retValue, which
                // is passed to the settlement lookup below.
                if (clsBALCommon.gobjclsLogin.UserType == clsBALCommon.gobjclsVariable.OPERATOR_SPEEDEX_USER)
                {
                    orgUserType = clsVariables.gstrOWSClientType;
                }
                else
                {
                    clsBALCommon.gobjclsFunction.GetClientType(txtClientId.Text.Trim(), out retValue, out orgUserType);
                }
                // For new orders only, an NR client gets the settlement type list; any other type
                // empties and hides the settlement combo.
                if (clsVariables.gnOrderType == 1)
                {
                    if (orgUserType == "NR")
                    {
                        var errorDesc = clsBALCommon.gobjclsFunction.GetNRISettlementType(ref cboSettType, cboExch.Text.Trim(), cboPurcRdm.SelectedValue.ToString(), 'M', 'C', txtClientId.Text.Trim(), retValue);  //Product code is hardcoded for this version to MUTUAL FUNDS
                        // The settlement combo is shown only when the lookup returns an empty
                        // error and at least one item; otherwise the error text is shown and the
                        // combo is emptied and hidden.
                        if (errorDesc == string.Empty && cboSettType.Items.Count > 0)
                        {
                            cboSettType.Visible = true;
                            lblSettType.Visible = true;
                            cboSettType.Enabled = true;
                        }
                        else
                        {
                            lblErrMsg.Text = "";
                            lblErrMsg.Text = errorDesc;
                            lblErrMsg.Visible = true;
                            cboSettType.Items.Clear();
                            cboSettType.Visible = false;
                            lblSettType.Visible = false;
                        }
                    }
                    else
                    {
                        cboSettType.Items.Clear();
                        cboSettType.Visible = false;
                        lblSettType.Visible = false;
                    }
                }
                // On the modify path the client id is locked and the settlement type is never
                // editable: it is shown read-only if it already has text, and hidden if it is
                // empty.
                if (clsVariables.gnOrderType == 2)
                {
                    txtClientId.Enabled = false;
                    if (string.IsNullOrEmpty(cboSettType.Text))
                    {
                        cboSettType.Visible = false;
                        lblSettType.Visible = false;
                        cboSettType.Enabled = false;
                    }
                    else
                    {
                        cboSettType.Visible = true;
                        lblSettType.Visible = true;
                        cboSettType.Enabled = false;
                    }
                }

                // Typing limits and alignment are applied last, so they hold whichever branch ran
                // above; amount and quantity are right-aligned like numbers.
                txtAmt.MaxLength = 21;
                txtQty.MaxLength = 23;
                txtRemarks.MaxLength = 24;
                txtClientId.MaxLength = 30;
                txtAmt.TextAlign = HorizontalAlignment.Right;
                txtQty.TextAlign = HorizontalAlignment.Right;
                txtSchemeName.TextAlign = HorizontalAlignment.Left;
                // Puts the caret at the start of the scheme name box.
                txtSchemeName.SelectionStart = 0;
            }

            catch (Exception ex)
            {
                // An exception stops the remaining steps, so controls after the failing step keep
                // their earlier state; it is logged, not rethrown, and the form still loads.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Exceptions, "frmOrderEntryMF", "InitialiseSettings()", ex, string.Empty, EnumCriticality.Normal, EnumRespOutputColor.Error);
            }

        }
        #endregion
    }
}
