/*
 * Implements a Windows Forms screen for placing a new tender into an offer (Buy Back, Take Over or
 * Delisting types appear in the code) or for modifying an existing one, chosen by
 * clsVariables.gnOfferOrderType. Load lists the active offer types, and the type and company
 * combos feed CallQueryforOfferDetails. That method fills offerPlaceRequestParams, which later
 * drives the labels, InitialValidations and the arrow-key stepping. Typing a client id loads the
 * DP and settlement combos, either from local tables or from reply packets whose handlers fill
 * three parallel arrays. Submit sends a fixed-layout request, and the confirmation and error
 * handlers act only on replies whose sequence number matches OrderSequenceNo. An "S|" error
 * enables Hold, which may wait for a token, calls the online hold service and on success sends the
 * order again, with tmrOrderUnload guarding each wait.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Text;
using System.Runtime.InteropServices;
using System.Xml.Serialization;

using RaldeVia.MiraVex;
using RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure;
using RaldeVia.BRAVERELComponentLayer.ExtendedControls;
using MiraVex = RaldeVia.MiraVex;
using BNCSComponentLayer = RaldeVia.BRAVERELComponentLayer;


namespace EvtaNo.BNCSUI
{
    public class frmOfferToBuyOrderEntry : Form

    {
        #region constructor and constants
        /// <summary>
        /// Parameterless constructor: mobjMatrixSock stays null here, so SubscribeEvents and the
        /// token subscription do nothing and this instance never receives socket replies.
        /// </summary>
        public frmOfferToBuyOrderEntry()
        {
            InitializeComponent();
        }


        private IContainer components;
        private Panel pnlOfferDetails;
        private Label lblOfferPrice;
        private Label lblCutOfftime;
        private Label lblInvestRange;
        private Label lblEndDate;
        private Label lblLotSize;
        private Label lblTickSize;
        private Label lblStartDate;
        private Timer tmrOrderUnload;
        private GroupBox grpOnlineHold;
        private ComboBox cboDPDetails;
        private Label lblDPName;
        private GroupBox grpOfferSelection;
        private ComboBox cboOfferType;
        private ComboBox cboCompanyName;
        private Label lblOfferType;
        private Label lblCompanyName;
        private ComboBox cboSettType;
        private Label lblSettType;
        private TextBoxEx txtClientId;
        private Label lblClientID;
        private GroupBox grpOfferDetails;
        private Label lblMinShares;
        private Label lblIssueType;
        private Label lblLastDayCutoff;
        private Label lblError;
        public Button btnHold;
        public Button btnProceed;
        public Button btnCancel;
        public Button btnSubmit;
        public Button btnBack;
        private TextBoxEx txtFacilitatorCode;
        private Label lblFacilitatorCode;
        private GroupBox grpOrderDetails;
        private TextBoxEx txtRemarks;
        private Label lblRemarks;
        private Label lblPrice;
        private TextBoxEx txtPriceI;
        private Label lblOfferQty;
        private TextBoxEx txtOfferQty;
        /// <summary>
        /// Exchange and internal order numbers of the order being modified; SendOfferRequest copies
        /// them into the request only when gnOfferOrderType is 4 and sends 0 for both otherwise.
        /// </summary>
        private string ExchOrderNum;
        private string IntOrdNo;
        private Label lblExchClientId;
        private Label lblAcquirerName;
        private TextBox txtAcquirerName;
        private Label lblSettDate;
        private Label lblRecordDate;
        private Label lblOfferValue;
        private TextBoxEx txtOfferValue;

        /// <summary>
        /// Values handed in by the opening screen through the Prop properties: the offer type and
        /// company name preselect the combos when isPlaceOrderLoadedFromList is set, and
        /// PopulateOfferDetails copies the rest into the inputs in modify mode.
        /// </summary>
        private string CompanyNameTypeFromList;
        private string OfferTypeFromList;
        private string ClientId;
        private string DpDetails;
        private string Sett;
        /// <summary>
        /// The original quantity and price also act as the baseline for the modification rules in
        /// btnSubmit_Click once clsVariables.isPayDone is set.
        /// </summary>
        private string Qty;
        private string Price;
        private string FaciCode;
        private string Remarks;
        /// <summary>
        /// Serial number of the order being modified; a modify request carries SerialNo + 1, so a
        /// stored 3 is sent as 4.
        /// </summary>
        private short SerialNo;
        private Label lblPassword;
        private TextBox txtPassword;
        private string AcquirerName;
        private string OfferAmt;
        /// <summary>
        /// Socket layer supplied by the second constructor; every event subscription in this form
        /// goes through it, so it must be set before Load runs.
        /// </summary>
        private clsSocketLayer mobjMatrixSock;
        /// <summary>
        /// Token from the last matching token reply; btnHold_Click resets it to 0 before each
        /// request and appends it to the hold URL as RT_TOKEN.
        /// </summary>
        private long RandomTokenGen;
        /// <summary>
        /// True from the moment btnHold_Click starts the hold call until the reply is processed or
        /// the timer gives up; tmrOrderUnload_Tick uses it to tell a hold wait from an order wait.
        /// </summary>
        private bool mbHoldClicked;
        /// <summary>
        /// Array length used while copying the records of one DP packet; it restarts at 1 for each
        /// packet, so the arrays always end up sized to that packet alone.
        /// </summary>
        private int counter;
        /// <summary>
        /// Packet count from the latest DP header; SendClientDPDetailsReq resets it to 0, and the
        /// record handler fills the settlement combo only while it is positive.
        /// </summary>
        private int NoOfPacs;
        /// <summary>
        /// Parallel arrays where index i holds the account number, DP code and settlement type of
        /// one DP record; cboSettType_SelectedIndexChanged filters on them and treats a null
        /// DPSettlementType as no packet data.
        /// </summary>
        private string[] DpAcc;
        private string[] DPCode;
        private string[] DPSettlementType;
        /// <summary>
        /// Sequence number of the last token or order request; the token, confirmation and error
        /// handlers ignore any reply whose header SeqNo differs from it.
        /// </summary>
        private short OrderSequenceNo;
        /// <summary>
        /// Result of splitting the DP combo text in btnHold_Click: element 0 is the DP name and
        /// element 1 the account number.
        /// </summary>
        private string[] Substrings;
        /// <summary>
        /// Set by ITS_Token_Received for every reply carrying the matching sequence number, whether
        /// good or bad, so the wait loop in btnHold_Click ends as soon as any such reply is
        /// handled.
        /// </summary>
        private bool tokenRecieved;
        /// <summary>
        /// Offer parameters rebuilt by each CallQueryforOfferDetails call; validation, the
        /// arrow-key handlers and the modify checks read them, so those paths rely on Proceed
        /// having run first.
        /// </summary>
        private OfferPlaceRequestParams offerPlaceRequestParams;

        /// <summary>
        /// Plain accessors over the fields above; the opening screen sets them before Show so that
        /// Load and PopulateOfferDetails can use them.
        /// </summary>
        public string PropExchOrderNum
        {
            get { return ExchOrderNum; }
            set { ExchOrderNum = value; }
        }

        public string InternalOrdNo
        {
            get { return IntOrdNo; }
            set { IntOrdNo = value; }
        }

        public string PropCompanyNameTypeFromList
        {
            get { return CompanyNameTypeFromList; }
            set { CompanyNameTypeFromList = value; }
        }

        public string PropOfferTypeFromList
        {
            get { return OfferTypeFromList; }
            set { OfferTypeFromList = value; }
        }

        public string PropClientId
        {
            get { return ClientId; }
            set { ClientId = value; }
        }

        public string PropDpDetails
        {
            get { return DpDetails; }
            set { DpDetails = value; }
        }

        public string PropSett
        {
            get { return Sett; }
            set { Sett = value; }
        }

        public string PropQty
        {
            get { return Qty; }
            set { Qty = value; }
        }

        public string PropPrice
        {
            get { return Price; }
            set { Price = value; }
        }

        public string PropFaciCode
        {
            get { return FaciCode; }
            set { FaciCode = value; }
        }

        public string PropRemarks
        {
            get { return Remarks; }
            set {  Remarks = value; }
        }

        public short PropSerialNo
        {
            get { return SerialNo; }
            set { SerialNo = value; }
        }

        public string PropAcquirerName
        {
            get { return AcquirerName; }
            set { AcquirerName = value; }
        }

        public string PropOfferAmt
        {
            get { return OfferAmt; }
            set { OfferAmt = value; }
        }

        #region CreateParams
        /// <summary>
        /// Demands the unmanaged-code permission before reading the base parameters, then adds the
        /// composited style so that child controls are painted together, which reduces flicker when
        /// the group boxes appear or disappear.
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                new System.Security.Permissions.SecurityPermission(System.Security.Permissions.SecurityPermissionFlag.UnmanagedCode).Demand();

                CreateParams cp = base.CreateParams;
                cp.ExStyle |= 0x02000000; //WS_EX_COMPOSITED
                return cp;
            }
        }
        #endregion

        #endregion

        #region private data members

        /// <summary>
        /// Working values for the hold request: btnHold_Click fills lsDpName and lsDpAcc from the
        /// DP combo, lsDpCode from the DP master, lsClientType from the strategy lookup and
        /// lsTerminal from the user type.
        /// </summary>
        private string lsDpName = string.Empty;

        string lsDpAcc = string.Empty;

        /// <summary>
        /// Scratch table reused by successive lookups in btnHold_Click; each lookup replaces the
        /// reference, so no rows carry over between calls.
        /// </summary>
        DataTable dtTble = new DataTable();

        string lsDpCode = string.Empty;

        string lsQuery = string.Empty;

        string lsSettType = string.Empty;

        string lsClientType = string.Empty;

        string lsTerminal = string.Empty;

        /// <summary>
        /// Every DP detail packet received since the form opened; each new packet is appended and
        /// TcpUpdateEntityDPDetails then writes the whole list to ENTITY_DP_DETAILS.
        /// </summary>
        private List<INT_DP_ACC_DETAILS_RESP> mlstArrOWSCliDPdl = new List<INT_DP_ACC_DETAILS_RESP>();
        #endregion

        #region constructor with socket
        /// <summary>
        /// Stores the socket before building controls so that Load can subscribe to it; an
        /// exception is logged and not rethrown.
        /// </summary>
        public frmOfferToBuyOrderEntry(clsSocketLayer socket)
        {
            try
            {
                mobjMatrixSock = socket;
                InitializeComponent();
               
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(MiraVex.clsConstantsEnums.EnumLogFOR.General,
                    "frmOfferToBuyOrderEntry", "frmOfferToBuyOrderEntry", ex, string.Empty,
                    MiraVex.clsConstantsEnums.EnumCriticality.Low,
                    MiraVex.clsConstantsEnums.EnumRespOutputColor.Green, string.Empty,
                    MiraVex.clsConstantsEnums.EnumRequestType.Internal);
            }
        }
        #endregion

        #region EscapeSqlValue
        /// <summary>
        /// Doubles each single quote so a value can sit inside a '...' SQL literal, e.g. A'B
        /// becomes A''B; null stays null.
        /// </summary>
        private static string EscapeSqlValue(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }
        #endregion

        #region frmOfferToBuyOrderEntry_Load

        /// <summary>
        /// Load sets up input filters and subscriptions, then either fills the offer-type list for
        /// a new application or jumps straight to Proceed for a modification.
        /// </summary>
        private void frmOfferToBuyOrderEntry_Load(object sender, EventArgs e)
        {
            try
            {
                Form frmThis = this;
                // Passed by ref as the shared helper's signature requires; it applies the common
                // window settings before the form is centred.
                clsUICommon.GetFormSettings(ref frmThis, MiraVex.clsConstantsEnums.EnumFormWindowType.NormalWindow);

                SettingsManager.SetFormPosition(this, clsConstantsEnums.EnumFormPosition.CenterScreen);

                pnlOfferDetails.BackColor = System.Drawing.Color.LightBlue;

                //attaching EventHandler for data validation/sanitization
                txtClientId.KeyPress += new KeyPressEventHandler(clsBALCommon.gobjclsFunction.KeyPressClientId);
                txtOfferQty.KeyPress += new KeyPressEventHandler(clsBALCommon.gobjclsFunction.KeyPressNumeric);
                txtPriceI.KeyPress += new KeyPressEventHandler(clsBALCommon.gobjclsFunction.KeyPressDecimal2Digit);
                txtFacilitatorCode.KeyPress += new KeyPressEventHandler(clsBALCommon.gobjclsFunction.KeyPressAplhaNumericSpace);
                txtRemarks.KeyPress += new KeyPressEventHandler(clsBALCommon.gobjclsFunction.KeyPressIsin);

                // Subscribing here, before any DP request is sent, ensures DP, confirmation and
                // error packets reach this form; FormClosed removes the same handlers.
                SubscribeEvents();

                // InitialSettings hides the detail groups and sets the default button by mode, so
                // it has to run before the mode branch below shows or fills anything.
                InitialSettings();

                // Value 3 is the new-application path; any other value treats the offer as
                // preselected by the caller.
                if (clsVariables.gnOfferOrderType == 3)
                {
                    this.Text = "New Application Form";

                    // The login's current date is formatted dd-MM-yyyy, the same text layout as
                    // the stored start and end dates.
                    string dt = clsBALCommon.gobjclsLogin.CurrentCmDate.ToString("dd-MM-yyyy");

                    // substr picks year, month and day out of the dd-MM-yyyy text and || joins
                    // them as yyyy-MM-dd, so date() can compare the values chronologically instead
                    // of as strings.
                    string querydt = "date(substr('" + dt + "', 7, 4) || '-' || substr('" + dt + "', 4, 2) || '-' || substr('" + dt + "', 1, 2))";

                    // Keeps only offer types having an offer whose start date is on or before
                    // today and whose end date is on or after today.
                    string squery = "SELECT DISTINCT OSM_OFB_TYPE FROM OFB_SECURITY_MASTER where date(substr(OSM_END_DATE, 7, 4) || '-' || substr(OSM_END_DATE, 4, 2) || '-' || substr(OSM_END_DATE, 1, 2)) >=" + querydt + " and date(substr(OSM_START_DATE, 7, 4) || '-' || substr(OSM_START_DATE, 4, 2) || '-' || substr(OSM_START_DATE, 1, 2))  <=" + querydt + "";

                    DataTable dtblType = new DataTable();

                    dtblType = clsBALCommon.gobjclsFunction.ExecuteReader(squery);

                    
                    if (dtblType != null)
                    {
                        if (dtblType.Rows.Count >0)
                        {
                            foreach (DataRow dr in dtblType.Rows)
                            {
                                // Stored type codes are converted to display text here;
                                // cboOfferType_SelectedIndexChanged and SendOfferRequest use
                                // GetOfferType to turn the text back into a code.
                                cboOfferType.Items.Add(clsBALCommon.gobjclsFunction.decodeOfferType(dr["OSM_OFB_TYPE"].ToString().Trim()));
                            }
                            if (cboOfferType.Items.Count >0)
                            {
                                // Either assignment raises cboOfferType_SelectedIndexChanged,
                                // which loads the company list for the chosen type.
                                if (clsVariables.isPlaceOrderLoadedFromList)
                                {
                                    cboOfferType.Text = PropOfferTypeFromList;
                                }
                                else
                                {
                                    cboOfferType.SelectedIndex = 0;
                                }
                            }

                            // Proceed and Back become usable only once at least one active offer
                            // type exists.
                            btnProceed.Enabled = true;
                            btnBack.Enabled = true;
                        }
                        else
                        {
                            // With no active offers both navigation buttons stay disabled and the
                            // method returns early, so isOTBOrderEntryLoaded is not set.
                            btnProceed.Enabled = false;
                            btnBack.Enabled = false;
                            clsBALCommon.gobjclsFunction.MessageBoxShow("Offer Master details not found. Contact System Administrator.", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            return;
                        }
                    }
                    else
                    {
                        btnProceed.Enabled = false;
                        btnBack.Enabled = false;
                        clsBALCommon.gobjclsFunction.MessageBoxShow("Offer Master details not found. Contact System Administrator.", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        return;
                    }
                }
                else
                {
                    // A demat-originated entry is captioned as a new application even though it
                    // follows the preselected path.
                    if (clsVariables.gblnOfferSellFromDemat)
                    {
                        this.Text = "New Application Form";
                    }
                    else
                    {
                        this.Text = "Update Application Form";
                    }
                    // The combo is reduced to the single type passed in and locked, so the user
                    // cannot switch offers during a modification.
                    cboOfferType.Items.Clear();
                    cboOfferType.Items.Add(PropOfferTypeFromList);
                    cboOfferType.SelectedIndex = 0;
                    cboOfferType.Enabled = false;
                    // Runs Proceed at once so the offer details and the caller's order values
                    // appear without a click.
                    btnProceed_Click(e, new EventArgs());
                }
                // Marks the screen as open for other parts of the program; FormClosed clears it.
                clsVariables.isOTBOrderEntryLoaded = true;

            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(MiraVex.clsConstantsEnums.EnumLogFOR.General,
                                 "frmOfferToBuyOrderEntry", "frmOfferToBuyOrderEntry_Load", ex, string.Empty,
                                 MiraVex.clsConstantsEnums.EnumCriticality.Low,
                                 MiraVex.clsConstantsEnums.EnumRespOutputColor.Green, string.Empty,
                                 MiraVex.clsConstantsEnums.EnumRequestType.Internal);
            }
        }

        #endregion


        #region InitialSettings
        /// <summary>
        /// Hides the detail groups and chooses the default button and client-id editability from
        /// the user type and order mode.
        /// </summary>
        private void InitialSettings()
        {
            try
            {
                // Hold stays disabled until the error handler reports a security shortfall.
                btnHold.Enabled = false;
                if (clsVariables.gstrOrganisation == "AXIS" || clsVariables.gstrOrganisation == "FENSANOR")
                {
                    // For the two organisation codes checked here, the helper's false argument
                    // turns the password field off until Hold becomes relevant.
                    clsBALCommon.gobjclsFunction.enable_disablePassword(ref this.lblPassword, ref this.txtPassword, false, true);
                }
                btnSubmit.Enabled = false;

                
                // These groups are shown by PopulateOfferDetails only after an offer has been
                // loaded successfully.
                grpOfferDetails.Visible = false;
                grpOnlineHold.Visible = false;
                grpOrderDetails.Visible = false;

                // While the settlement combo is hidden, the DP label takes its slot and the DP
                // combo sits 65 pixels to the right of the label.
                lblDPName.Left = lblSettType.Left;
                cboDPDetails.Left = lblDPName.Left + 65;

                // Operator-type users act on one fixed client, so the id comes from the login-time
                // global and cannot be edited.
                if (clsBALCommon.gobjclsLogin.UserType == clsBALCommon.gobjclsVariable.OPERATOR_SPEEDEX_USER)
                {
                    this.txtClientId.Text = clsVariables.gstrClientId;
                    this.txtClientId.Enabled = false;
                }
                else if (clsVariables.gnOfferOrderType == 3)
                {
                    // Clearing AcceptButton before setting it makes Enter trigger the button
                    // chosen for the current mode.
                    AcceptButton = null;
                    AcceptButton = btnProceed;
                    this.txtClientId.Enabled = true;
                }
                else if (clsVariables.gnOfferOrderType == 4)
                {
                    AcceptButton = null;
                    AcceptButton = btnSubmit;
                    this.txtClientId.Enabled = false;
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(MiraVex.clsConstantsEnums.EnumLogFOR.General,
                                 "frmOfferToBuyOrderEntry", "InitialSettings", ex, string.Empty,
                                 MiraVex.clsConstantsEnums.EnumCriticality.Low,
                                 MiraVex.clsConstantsEnums.EnumRespOutputColor.Green, string.Empty,
                                 MiraVex.clsConstantsEnums.EnumRequestType.Internal);
            }
        }
        #endregion

        #region btnSubmit_Click
        /// <summary>
        /// Validates the entry, applies the extra rules for a modification after payin, sends the
        /// request and starts the response timer.
        /// </summary>
        private void btnSubmit_Click(object sender, EventArgs e)
        {
            try
            {
                lblError.Text = string.Empty;

                // InitialValidations writes its own message to lblError and returns false on the
                // first failing rule, so nothing is sent in that case.
                if (InitialValidations())
                {
                    
                    //Calculate the offer amount which is Qty * Price
                    txtOfferValue_Enter(this, e);
                    
                    // When payin is not done, the user only has to confirm the demat-availability
                    // warning; once payin is done, the changes are checked against the original
                    // price and quantity and the offer's modification flags.
                    if (!clsVariables.isPayDone)
                    {
                        if (MessageBox.Show("Please ensure that quantity tendered was available in the demat account selected on the record date (Check booklet if sent by company or any communication from company or RTA). Any quantity more than the quantity available may be rejected by depositories/company.", "OBDAVIO BaNCS Securities Trading", MessageBoxButtons.YesNo) == DialogResult.No)
                        {
                            return;
                        }
                    }
                    else
                    {

                        // Validations for Online Modification by NRI & RI (WIth Block Mechanism)
                        // Validation 1 if Price modified is Higher or Lower?
                        if (Convert.ToDouble(txtPriceI.Text.Trim()) > Convert.ToDouble(PropPrice))
                        {
                            //Price is modified to Higher Value should be allowed only if Upper Price Modify is Y
                            if (offerPlaceRequestParams.UpperPriceModify.Trim() != "Y")
                            {
                                MessageBox.Show("Upper Price modification is not allowed for this offer.", "Offer Modification failed", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                return;
                            }
                        }
                        else if (Convert.ToDouble(txtPriceI.Text.Trim()) < Convert.ToDouble(PropPrice))
                        {
                            //Lower Price Modify Should be Y
                            if (offerPlaceRequestParams.LowerPriceModify.Trim() != "Y")
                            {
                                MessageBox.Show("Lower Price modification is not allowed for this offer.", "Offer Modification failed", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                return;
                            }
                           
                        }
                        

                        // Validation 2 : if Quantity modified is Higher or Lower?
                        if (Convert.ToDouble(txtOfferQty.Text.Trim()) > Convert.ToDouble(PropQty))
                        {
                            MessageBox.Show("Please place a new order for additional quantity to be tendered for Buyback. Payin process for earlier tendered shares has been completed and hence upward modification of this order is not allowed.", "Offer Modification", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            return;
                        }
                        else if (Convert.ToDouble(txtOfferQty.Text.Trim()) < Convert.ToDouble(PropQty))
                        {
                            //Lower Qty Modify Should be Y
                            if (offerPlaceRequestParams.LowerQtyModify.Trim() == "Y")
                            {
                                // Shows the released quantity, e.g. original 100 and new 60 gives
                                // 40, together with the offer's settlement date before asking for
                                // confirmation.
                                if (MessageBox.Show("The differential shares (" + (Convert.ToDouble(PropQty) - Convert.ToDouble(txtOfferQty.Text.Trim()))+ ") on lower modification of this order will be available for any further transactions only after settlement cycle (" + Convert.ToDateTime(offerPlaceRequestParams.SettlementDate.Trim()).ToString("dd-MMM-yyyy") + ") of this Buyback. Are you sure, you want to reduce the quantity tendered for buyback?", "OBDAVIO BaNCS Securities Trading", MessageBoxButtons.YesNo) == DialogResult.No)
                                {
                                    return;
                                }
                            }
                            else
                            {
                                MessageBox.Show("Lower Quantity modification is not allowed for this offer.", "Offer Modification failed", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                return;
                            }
                        }

                    }

                    //send the Ins order
                    SendOfferRequest();
                    // The wait cursor and message remain until the confirmation or error handler
                    // resets them, or the timer fires after its interval.
                    lblError.Text = "WAITING FOR RESPONSE";
                    this.Cursor = Cursors.WaitCursor;
                    tmrOrderUnload.Enabled = true;
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(MiraVex.clsConstantsEnums.EnumLogFOR.General,
                                 "frmOfferToBuyOrderEntry", "btnSubmit_Click", ex, string.Empty,
                                 MiraVex.clsConstantsEnums.EnumCriticality.Low,
                                 MiraVex.clsConstantsEnums.EnumRespOutputColor.Green, string.Empty,
                                 MiraVex.clsConstantsEnums.EnumRequestType.Internal);
            }
        }
        #endregion

        #region InitialValidations

        /// <summary>
        /// Runs the order-entry rules in a fixed order; the first failure sets lblError, moves
        /// focus to the offending control and returns false.
        /// </summary>
        private bool InitialValidations()
        {
            bool bflag;
            string CltType = string.Empty;
            

            try
            {
                // Client id must be present and accepted by ClientValidation before any DP or
                // settlement check means anything.
                if (txtClientId.Text.Trim() == string.Empty)
                {
                    lblError.Text = "Client ID cannot be blank";
                    txtClientId.Focus();
                    return false;
                }
                if (clsBALCommon.gobjclsFunction.ClientValidation(txtClientId.Text.Trim()) == false)
                {
                    lblError.Text = "Invalid Client ID";
                    txtClientId.Focus();
                    return false;
                }
                // An empty DP combo means neither the local tables nor a DP packet produced any
                // account for this client.
                if (cboDPDetails.Items.Count == 0)
                {
                    lblError.Text = "DP Details are not available for this client";
                    cboDPDetails.Focus();
                    return false;
                }
                if (cboDPDetails.Text.Trim() == string.Empty)
                {
                    lblError.Text = "Please select proper DP Details";
                    cboDPDetails.Focus();
                    return false;
                }

                //Get the client Type
                if (clsBALCommon.gobjclsLogin.UserType == clsBALCommon.gobjclsVariable.OPERATOR_SPEEDEX_USER)
                {
                    // Operator-type users take the client type from the global set at login; other
                    // users look it up by client id.
                    CltType = clsVariables.gstrOWSClientType;
                }
                else
                {
                    clsBALCommon.gobjclsFunction.GetClientType(txtClientId.Text.Trim(), out bflag, out CltType);
                }

                // For NRI clients the offer must allow them and a settlement type must be chosen,
                // because btnHold_Click and SendOfferRequest both send the selected settlement
                // type.
                if (CltType == "NR")
                {
                    if (offerPlaceRequestParams.NriAllowed == "N")
                    {
                        lblError.Text = "Order placement for NRI client is not allowed in the selected offer";
                        if (clsBALCommon.gobjclsLogin.UserType == clsBALCommon.gobjclsVariable.OPERATOR_SPEEDEX_USER)
                        {
                            btnCancel.Focus();
                        }
                        else
                        {
                            txtClientId.Focus();
                        }
                        return false;
                    }

                    if (cboSettType.Items.Count == 0)
                    {
                        lblError.Text = "Settlement account details are not available for this client";
                        cboSettType.Focus();
                        return false;
                    }
                    if (cboSettType.Text.Trim() == string.Empty)
                    {
                        lblError.Text = "Please select proper Settlement type";
                        cboSettType.Focus();
                        return false;
                    }
                }

                if (txtOfferQty.Text == string.Empty)
                {
                    lblError.Text = "Quantity cannot be blank";
                    txtOfferQty.Focus();
                    return false;
                }
                if (Convert.ToDouble(txtOfferQty.Text.Trim()) == 0)
                {
                    lblError.Text = "Quantity can not be Zero";
                    txtOfferQty.Focus();
                    return false;
                }
                if (txtPriceI.Text == string.Empty)
                {
                    lblError.Text = "Price can not be blank";
                    txtPriceI.Focus();
                    return false;
                }
                if (Convert.ToDouble(txtPriceI.Text.Trim()) == 0)
                {
                    lblError.Text = "Price can not be Zero";
                    txtPriceI.Focus();
                    return false;
                }

                //Validation1: Condition for Minimum shares
                if (clsBALCommon.gobjclsFunction.ConvertToInt(txtOfferQty.Text) < offerPlaceRequestParams.MinShares && (txtOfferQty.Text != string.Empty))
                {
                    // The quantity is compared with the offer's minimum shares as a whole number,
                    // e.g. 40 against a minimum of 50 fails here.
                    lblError.Text = "Minimum value for Offered Shares is " + offerPlaceRequestParams.MinShares.ToString();
                    txtOfferQty.Focus();
                    return false;
                }

                //Validation2: Condition for Quantity is not multiple of lot size.
                if (!isMultipleOfLot((long)clsBALCommon.gobjclsFunction.ConvertStringToPriceRounded(clsBALCommon.gobjclsFunction.ConvertToDouble(txtOfferQty.Text)), Convert.ToDouble(offerPlaceRequestParams.Lot)))
                {
                    // isMultipleOfLot compares its first argument against lot * 100, so both the
                    // quantity and the price are first passed through ConvertStringToPriceRounded
                    // to get their values onto that scale.
                    lblError.Text = "The quantity should be a multiple of lot size. " + Environment.NewLine + "The Lot size is " + offerPlaceRequestParams.Lot.ToString() + " for this Offer.";
                    txtOfferQty.Focus();
                    return false;
                }

                //Validation3: Condition for Price is not multiple of Tick size.
                if (isMultipleOfLot((long)clsBALCommon.gobjclsFunction.ConvertStringToPriceRounded(clsBALCommon.gobjclsFunction.ConvertToDouble(txtPriceI.Text)), offerPlaceRequestParams.Tick) == false)
                {
                    lblError.Text = "The price should be in multiples of Tick size." + Environment.NewLine + "The Tick size is " + offerPlaceRequestParams.Tick.ToString() + " for this Offer.";
                    txtPriceI.Focus();
                    return false;
                }

                //Validation4: Check for Buyback price
                if (cboOfferType.Text.Trim() == "Buy Back" || cboOfferType.Text.Trim() == "Take Over")
                {
                    //Validation1: Condition for price which is higher than floor price for buyback orders.
                    // Validation2: Condition for price which is lower than floor price for buyback orders.
                    if (clsBALCommon.gobjclsFunction.ConvertToDouble(txtPriceI.Text.Trim()) > offerPlaceRequestParams.FloorPrice || clsBALCommon.gobjclsFunction.ConvertToDouble(txtPriceI.Text.Trim()) < offerPlaceRequestParams.FloorPrice)
                    {
                        // Buy Back and Take Over tenders must equal the floor price exactly: with
                        // a floor of 120, a price of 121 gets the greater-than message and 119 the
                        // lower-than message.
                        if (clsBALCommon.gobjclsFunction.ConvertToDouble(txtPriceI.Text.Trim()) > offerPlaceRequestParams.FloorPrice)
                        {
                            clsBALCommon.gobjclsFunction.MessageBoxShow("Price entered is greater than Floor Price.", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            txtPriceI.Focus();
                            return false;
                        }
                        if (clsBALCommon.gobjclsFunction.ConvertToDouble(txtPriceI.Text.Trim()) < offerPlaceRequestParams.FloorPrice)
                        {
                            clsBALCommon.gobjclsFunction.MessageBoxShow("Price entered is lower than Floor Price.", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            txtPriceI.Focus();
                            return false;
                        }
                    }
                }
                else
                {
                    //Validation:-Buyout price is less than floor and for application form order type should be equal 
                    if (clsBALCommon.gobjclsFunction.ConvertToDouble(txtPriceI.Text.Trim()) < offerPlaceRequestParams.FloorPrice)
                    {
                        // Other offer types accept any price at or above the floor.
                        clsBALCommon.gobjclsFunction.MessageBoxShow("Please enter price greater than or equal to Floor Price.", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        txtPriceI.Focus();
                        return false;
                    }
                }

                //Validation5: Condition for Investment range
                double dtInvestRange = clsBALCommon.gobjclsFunction.ConvertToDouble(txtOfferQty.Text) * clsBALCommon.gobjclsFunction.ConvertToDouble(txtPriceI.Text);

                // Order value is quantity times price, e.g. 100 x 50 = 5000, and it must lie
                // within MinAmt and MaxAmt inclusive.
                if (dtInvestRange < offerPlaceRequestParams.MinAmt || dtInvestRange > offerPlaceRequestParams.MaxAmt)
                {
                    lblError.Text = "Investment Range should be within Rs." + offerPlaceRequestParams.MinAmt.ToString() + "-" + offerPlaceRequestParams.MaxAmt.ToString();
                    return false;
                }
            #endregion

            // All rules passed; the caller may send the order.
            return true;
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(MiraVex.clsConstantsEnums.EnumLogFOR.General,
                                 "frmOfferToBuyOrderEntry", "InitialValidations", ex, string.Empty,
                                 MiraVex.clsConstantsEnums.EnumCriticality.Low,
                                 MiraVex.clsConstantsEnums.EnumRespOutputColor.Green, string.Empty,
                                 MiraVex.clsConstantsEnums.EnumRequestType.Internal);
                // Any exception during validation, such as non-numeric input, blocks submission.
                return false;
            }
        }

        #region BidValueCheck
        /// <summary>
        /// Returns true when bidValue is an exact multiple of lot * 100: bidValue 5000 with lot 5
        /// gives 5000 % 500 = 0, so true, while 5100 leaves 100 and gives false.
        /// </summary>
        private bool isMultipleOfLot(Int64 bidValue, double lot)
        {
            bool flag = false;

            try
            {
                if ((bidValue % (lot*100)) == 0)
                {
                    flag = true;
                }
                else
                {
                    flag = false;
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(MiraVex.clsConstantsEnums.EnumLogFOR.General,
                                "frmOfferToBuyOrderEntry", "isMultipleOfLot", ex, string.Empty,
                                MiraVex.clsConstantsEnums.EnumCriticality.Low, MiraVex.clsConstantsEnums.EnumRespOutputColor.Green, DateTime.Now.ToString(), MiraVex.clsConstantsEnums.EnumRequestType.Internal);

            }
            return flag;
        }

        #endregion


        #region btnCancel_Click
        /// <summary>
        /// Cancel just closes the form; FormClosed does the cleanup of globals and subscriptions.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            try
            {

                lblError.Text = string.Empty;
                Close();


            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(MiraVex.clsConstantsEnums.EnumLogFOR.General,
                                 "frmOfferToBuyOrderEntry", "btnCancel_Click", ex, string.Empty,
                                 MiraVex.clsConstantsEnums.EnumCriticality.Low,
                                 MiraVex.clsConstantsEnums.EnumRespOutputColor.Green, string.Empty,
                                 MiraVex.clsConstantsEnums.EnumRequestType.Internal);
            }
        }
        #endregion

        #region btnHold_Click
        /// <summary>
        /// Builds the online-hold request for the shortfall quantity, fetching a token first when
        /// the public or selective check is on, and hands the service reply to ProcessHoldResp.
        /// </summary>
        private void btnHold_Click(object sender, EventArgs e)
        {
            string Segment = string.Empty;
            int iTransType;
            string url = string.Empty;
            string CompanyName = string.Empty;
            int tmpSettlementType = 0;

            try
            {
                lblError.Text = string.Empty;
                // Operator-type users need the hold privilege flag from login; without it no
                // request is made.
                if (clsBALCommon.gobjclsLogin.UserType == clsBALCommon.gobjclsVariable.OPERATOR_SPEEDEX_USER && clsVariables.gstrHoldRel == "N")
                {
                    MessageBox.Show("Client does not have privilege to perform Hold", "OBDAVIO BaNCS Securities Trading", MessageBoxButtons.OK);
                    return;
                }
                // Cleared first so a failed lookup cannot reuse rows from a previous click.
                dtTble = null; //In case there is more than 1 call
                lsClientType = string.Empty;
                //Make the Query from clsQueries.cs
                dtTble = MiraVex.clsQueries.GetClientStrategy(txtClientId.Text.Trim());
                // The strategy is looked up in the local client tables first and in the remote
                // client tables when the local lookup has no row or returns null.
                if (dtTble != null)
                {
                    if (dtTble.Rows.Count != 0)
                    {
                        lsClientType = dtTble.Rows[0]["CM_CLIENT_TYPE"].ToString();
                        // The strategy value decides the segment letter sent in the hold URL: the
                        // one matched code gives C, any other strategy gives E.
                        if (dtTble.Rows[0]["RP_LMT_STRATERGY"].ToString() == "CMB_AEAS")
                        {
                            Segment = "C";
                        }
                        else
                        {
                            Segment = "E";
                        }
                    }
                    else  // means it is not a local client
                    {
                        dtTble = MiraVex.clsQueries.GetRemoteClientStrategy(txtClientId.Text.Trim());
                        if (dtTble != null)
                        {
                            if (dtTble.Rows.Count != 0)
                            {
                                lsClientType = dtTble.Rows[0]["CM_CLIENT_TYPE"].ToString();
                                if (dtTble.Rows[0]["RP_LMT_STRATERGY"].ToString() == "CMB_AEAS")
                                {
                                    Segment = "C";
                                }
                                else
                                {
                                    Segment = "E";
                                }
                            }
                        }
                    }
                }
                else
                {
                    dtTble = MiraVex.clsQueries.GetRemoteClientStrategy(txtClientId.Text.Trim());
                    if (dtTble != null)
                    {
                        if (dtTble.Rows.Count != 0)
                        {
                            lsClientType = dtTble.Rows[0]["CM_CLIENT_TYPE"].ToString();
                            if (dtTble.Rows[0]["RP_LMT_STRATERGY"].ToString() == "CMB_AEAS")
                            {
                                Segment = "C";
                            }
                            else
                            {
                                Segment = "E";
                            }
                        }
                    }
                }
                // With no DP account selected there is nothing to hold against.
                if (cboDPDetails.Text == string.Empty)
                {
                    lblError.Text = "No Accounts Enabled,Please Contact Sys Administrator.";
                    return;
                }
                // The terminal name depends on the user type: T gives TWS and operator-type users
                // get their configured terminal; other types leave the previous value.
                if (clsVariables.gstrUserType == Convert.ToChar('T').ToString())
                {
                    lsTerminal = "TWS";
                }
                else if (clsVariables.gstrUserType == MiraVex.clsBALCommon.gobjclsVariable.OPERATOR_SPEEDEX_USER.ToString())
                {
                    lsTerminal = MiraVex.clsBALCommon.gobjclsVariable.OPERATOR_SPEEDEX_TERMINAL.ToString();
                }

                // Split with a count of 2 cuts only at the first '-', e.g. NAME-12345 gives NAME
                // and 12345; the combo text must therefore keep the name-account form.
                Substrings = cboDPDetails.Text.Split(new Char[] { '-' }, 2);
                lsDpName = Substrings[0];
                lsDpAcc = Substrings[1];

                //Make the Query from clsQueries.cs
                dtTble = MiraVex.clsQueries.GetDpCode(lsDpName);
                // The DP name from the combo is mapped to its DP code; without that code the
                // request cannot be built.
                if (dtTble != null)
                {
                    if (dtTble.Rows.Count != 0)
                    {
                        lsDpCode = dtTble.Rows[0]["DM_DP_CODE"].ToString();
                        // Transaction type 1 marks a buy request for the hold service and is only
                        // assigned once the DP code is known.
                        iTransType = 1; //Buy Rquest  
                    }
                    else
                    {
                        clsBALCommon.gobjclsFunction.MessageBoxShow("There is some problem with the database.",
                           MessageBoxButtons.OK, MessageBoxIcon.Information);
                        return;
                    }
                }
                else
                {
                    clsBALCommon.gobjclsFunction.MessageBoxShow("There is some problem with the database.",
                        MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
                // Only NRI clients send a real settlement type; everyone else sends 0.
                if (lsClientType == "NR")
                {
                    tmpSettlementType = clsBALCommon.gobjclsFunction.GetSettlementType(cboSettType.Text);
                }
                else
                {
                    tmpSettlementType = 0;
                }

                // The company combo's value is the offer symbol; & is escaped as %26 so it is not
                // read as a URL parameter separator.
                CompanyName = cboCompanyName.SelectedValue.ToString().Trim().Replace("&", "%26");

                // Disabled before any network work so a second click cannot start a parallel hold.
                btnHold.Enabled = false;

                // Under the public or selective check the password is validated and a token is
                // requested before the hold URL is built.
                if (clsVariables.gbPublicChk || clsVariables.gbSelectiveChk)
                {
                    if (clsBALCommon.gobjclsFunction.ValidatePassword(ref this.lblPassword, ref this.txtPassword, true, true) == false)
                    {
                        this.txtPassword.Focus();
                        return;
                    }
                    // Unsubscribing first keeps a single handler attached even when Hold is
                    // clicked repeatedly.
                    this.UnSubscribeEventsforToken();
                    SubscribeEventsforToken();
                    tokenRecieved = false;
                    this.RandomTokenGen = 0;
                    // The sequence number stored here is what ITS_Token_Received compares against,
                    // so stale replies to earlier clicks are ignored.
                    OrderSequenceNo = clsVariables.GetOrderSequenceNo();
                    byte[] bytTosend = clsBALCommon.gobjclsFunction.Send_ITS_Token_Req(txtClientId.Text.Trim(), OrderSequenceNo);
                    clsMain.gobjFrmMdi.SendDataToOrs(bytTosend);
                    // Waits up to 20000 ms for the token reply.
                    DateTime tokenWaitEnd = DateTime.Now.AddMilliseconds(20000);
                    // DoEvents lets the token handler's BeginInvoke message run on this same UI
                    // thread; the loop also ends if the form is disposed meanwhile.
                    while (!tokenRecieved && DateTime.Now < tokenWaitEnd && !this.IsDisposed)
                    {
                        System.Windows.Forms.Application.DoEvents();
                        System.Threading.Thread.Sleep(1);
                    }
                    this.UnSubscribeEventsforToken();
                    // No matching reply arrived within the wait: the error is shown and Hold is
                    // enabled again for a retry.
                    if (!tokenRecieved)
                    {
                        if (!this.IsDisposed) lblError.Text = "There is some problem in token generation. Contact System Admin.";
                        if (!this.IsDisposed) btnHold.Enabled = true;
                        return;
                    }

                    // ITS_Token_Received sets a non-empty lblError for a client mismatch or an
                    // error reply, so a non-empty label here means the token cannot be used.
                    if (lblError.Text != "")
                    {
                        return;
                    }
                    // The plain query string carries client, DP, quantity and settlement data; the
                    // quantity is the shortfall stored by the error handler.
                    url = MiraVex.clsBALCommon.gobjclsLogin.ITS_DP_URL.Trim() + "transactionType="
                                + iTransType + "&clientId=" + txtClientId.Text.Trim() + "&userId="
                                + MiraVex.clsBALCommon.gobjclsLogin.UserId + "&symbol="
                                + CompanyName + "&productId=C" + "&DPId=" + lsDpCode + "&DPAccNo="
                                + lsDpAcc + "&securityQty=" + clsVariables.gdFundsQty.ToString() + "&flag=OB&" +
                                "channel=" + clsVariables.gstrUserType + "&ISIN=0&OWSPassword=" + clsBALCommon.gobjclsLogin.ITS_DP_PASS + "" +
                               "&terminal=" + lsTerminal + "&clientType=" + lsClientType + "&exchange=ALL" + "&ProductID=C" +
                               "&segment=" + Segment + "&settlementType=" + tmpSettlementType + "&RT_TOKEN=" + this.RandomTokenGen.ToString();

                    // Under the check the whole query string is UTF-8 encoded, then Base64, and
                    // sent as one PublicNetReq value with FwdTo=BankDp.
                    url = clsBALCommon.gobjclsLogin.ITS_DP_URL.Trim() + "FwdTo=BankDp" + "&PublicNetReq="
                      + System.Convert.ToBase64String(Encoding.UTF8.GetBytes(url));

                }
                else
                {
                    // Without the check the same parameters are sent directly, without the
                    // RT_TOKEN value.
                    url = MiraVex.clsBALCommon.gobjclsLogin.ITS_DP_URL.Trim() + "transactionType="
                               + iTransType + "&clientId=" + txtClientId.Text.Trim() + "&userId="
                               + MiraVex.clsBALCommon.gobjclsLogin.UserId + "&symbol="
                               + CompanyName + "&productId=C" + "&DPId=" + lsDpCode + "&DPAccNo="
                               + lsDpAcc + "&securityQty=" + clsVariables.gdFundsQty.ToString() + "&flag=OB&" +
                               "channel=" + clsVariables.gstrUserType + "&ISIN=0&OWSPassword=" + clsBALCommon.gobjclsLogin.ITS_DP_PASS + "" +
                              "&terminal=" + lsTerminal + "&clientType=" + lsClientType + "&exchange=ALL" + "&ProductID=C" +
                              "&segment=" + Segment + "&settlementType=" + tmpSettlementType;
                }

                // Mode 2 locks the inputs and disables Submit, Cancel and Back while the hold
                // request is outstanding.
                EnableDisable(false, 2);
                btnHold.Enabled = false;
                // A 30000 ms timer is armed, and tmrOrderUnload_Tick treats mbHoldClicked as a
                // hold that got no answer.
                tmrOrderUnload.Interval = 30000;
                tmrOrderUnload.Enabled = true;
                mbHoldClicked = true;
                lblError.Text = " Request under process, please wait...";
                // OnlineHoldReqResp returns the reply string, and ProcessHoldResp consumes it
                // before the next line runs. On success that includes sending the order and
                // restarting the timer, so the reset below runs only when ProcessHoldResp did not
                // clear mbHoldClicked itself.
                ProcessHoldResp(clsBALCommon.gobjclsFunction.OnlineHoldReqResp(url, ""));
                if (mbHoldClicked)
                {
                    lblError.Text = string.Empty;
                    tmrOrderUnload.Enabled = false;
                    tmrOrderUnload.Interval = 30000;
                    mbHoldClicked = false;
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(MiraVex.clsConstantsEnums.EnumLogFOR.General,
                                 "frmOfferToBuyOrderEntry", "btnHold_Click", ex, string.Empty,
                                 MiraVex.clsConstantsEnums.EnumCriticality.Low,
                                 MiraVex.clsConstantsEnums.EnumRespOutputColor.Green, string.Empty,
                                 MiraVex.clsConstantsEnums.EnumRequestType.Internal);
            }
        }

        #endregion


        #region ProcessHoldResp
        /// <summary>
        /// Parses a reply of the form first|status|message: status S means the hold succeeded and
        /// the order is sent again; anything else shows the message.
        /// </summary>
        private void ProcessHoldResp(string lsResponseFromITSServer)
        {
            string lsResult;
            char[] cSeparator = { '|' };
            try
            {
                lblError.Text = string.Empty;
                // A count of 3 keeps any further '|' inside the message, e.g. A|S|done|x gives A,
                // S and done|x.
                string[] lsResultSplit = lsResponseFromITSServer.Split(cSeparator, 3);

                clsBALCommon.gobjclsFunction.LogInformation(MiraVex.clsConstantsEnums.EnumLogFOR.General, "Offer ProcessHoldResp: ",
                                           "Response from ITS: " + lsResponseFromITSServer,
                                           null, string.Empty,
                                           MiraVex.clsConstantsEnums.EnumCriticality.Medium,
                                           MiraVex.clsConstantsEnums.EnumRespOutputColor.Green, string.Empty,
                                           MiraVex.clsConstantsEnums.EnumRequestType.Error);

                // Fewer than three parts means the reply did not come from the hold service in the
                // expected form.
                if (lsResultSplit.GetUpperBound(0) != 2)
                {
                    tmrOrderUnload.Enabled = false;
                    if (clsVariables.gstrOrganisation == "LANNELIA" || clsVariables.gstrOrganisation == "FENSANOR")
                    {
                        tmrOrderUnload.Interval = 30000;
                    }
                    else if (clsVariables.gstrOrganisation == "AXIS")
                    {
                        tmrOrderUnload.Interval = 75000;
                    }
                    mbHoldClicked = false;
                    MessageBox.Show("There is some problem in interfacing with the ITS Servlet. " + "Contact the System Administrator",
                    "OBDAVIO BaNCS Securities Trading", MessageBoxButtons.OK);
                   
                    btnCancel.Enabled = true;
                    btnCancel.Focus();
                    return;
                }
                // A first part starting with <html> is an HTML page rather than a service reply,
                // which the message attributes to a proxy.
                if (lsResultSplit[0].Length >= 6)
                {
                    if (lsResultSplit[0].Trim().ToLower().StartsWith("<html>"))
                    {
                        tmrOrderUnload.Enabled = false;
                        if (clsVariables.gstrOrganisation == "LANNELIA" || clsVariables.gstrOrganisation == "FENSANOR")
                        {
                            tmrOrderUnload.Interval = 30000;
                        }
                        else if (clsVariables.gstrOrganisation == "AXIS")
                        {
                            tmrOrderUnload.Interval = 75000;
                        }
                        mbHoldClicked = false;
                        MessageBox.Show("Proxy has denied connection to the ITS web server.", "OBDAVIO BaNCS Securities Trading", MessageBoxButtons.OK);
                        
                        btnCancel.Enabled = true;
                        btnCancel.Focus();
                        return;
                    }
                }

                // The message part is kept for the failure message shown below.
                lsResult = lsResultSplit[2].ToString();
                tmrOrderUnload.Enabled = false;
                // The timer is stopped and its interval reset by organisation code; other codes
                // keep the current interval.
                if (clsVariables.gstrOrganisation == "LANNELIA" || clsVariables.gstrOrganisation == "FENSANOR")
                {
                    tmrOrderUnload.Interval = 30000;
                }
                else if (clsVariables.gstrOrganisation == "AXIS")
                {
                    tmrOrderUnload.Interval = 75000;
                }
                mbHoldClicked = false;
                // On success the order is sent again with the same inputs, now that the shortfall
                // quantity is held.
                if (lsResultSplit[1].Trim().ToUpper() == "S")
                {
                    MessageBox.Show("The Online Hold has been successful.",
                    "OBDAVIO BaNCS Securities Trading", MessageBoxButtons.OK);
                    // SendOfferRequest takes a fresh sequence number, so only replies to this new
                    // request will close or update the form.
                    SendOfferRequest();

                    if (clsVariables.gstrOrganisation == "AXIS" || clsVariables.gstrOrganisation == "FENSANOR")
                    {
                        clsBALCommon.gobjclsFunction.enable_disablePassword(ref this.lblPassword, ref this.txtPassword, false, true);
                    }
                    lblError.Text = "WAITING FOR RESPONSE";
                    btnHold.Enabled = false;
                    btnSubmit.Enabled = false;
                    btnCancel.Enabled = false;
                    this.Cursor = Cursors.WaitCursor;
                    tmrOrderUnload.Enabled = true;

                }
                else
                {
                    // The service's own text is shown, and Cancel is re-enabled so the user can
                    // leave.
                    MessageBox.Show(lsResult + ".", "OBDAVIO BaNCS Securities Trading", MessageBoxButtons.OK);
                    btnCancel.Enabled = true;
                    btnCancel.Focus();
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(MiraVex.clsConstantsEnums.EnumLogFOR.General,
                                 "frmOfferToBuyOrderEntry", "btnHold_Click", ex, string.Empty,
                                 MiraVex.clsConstantsEnums.EnumCriticality.Low,
                                 MiraVex.clsConstantsEnums.EnumRespOutputColor.Green, string.Empty,
                                 MiraVex.clsConstantsEnums.EnumRequestType.Internal);
            }
        }
        #endregion

        #region btnProceed_Click
        /// <summary>
        /// Loads the selected offer and moves focus to the first field the user is expected to
        /// fill.
        /// </summary>
        private void btnProceed_Click(object sender, EventArgs e)
        {
            try
            {
                lblError.Text = string.Empty;
                //if order entry window is called for new order then populate offer details
                if (PopulateOfferDetails())
                {
                    if (clsVariables.gnOfferOrderType == 3)
                    {
                        if (clsBALCommon.gobjclsLogin.UserType == clsBALCommon.gobjclsVariable.OPERATOR_SPEEDEX_USER)
                        {
                            txtOfferQty.Focus();
                        }
                        else
                        {
                            txtClientId.Focus();
                        }
                    }
                    else
                    {
                        txtOfferQty.Focus();
                    }
                    
                }
                
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(MiraVex.clsConstantsEnums.EnumLogFOR.General,
                                 "frmOfferToBuyOrderEntry", "btnProceed_Click", ex, string.Empty,
                                 MiraVex.clsConstantsEnums.EnumCriticality.Low,
                                 MiraVex.clsConstantsEnums.EnumRespOutputColor.Green, string.Empty,
                                 MiraVex.clsConstantsEnums.EnumRequestType.Internal);
            }

        }
        #endregion

        #region cboOfferType_SelectedIndexChanged
        /// <summary>
        /// Reloads the company list for the chosen offer type and binds it so the display is the
        /// company name and the value is the symbol.
        /// </summary>
        private void cboOfferType_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                lblError.Text = string.Empty;

                // The display text is converted back to the stored type code and escaped before
                // being put into the query.
                string Squery = "select distinct OSM_COMPANY_NAME,OSM_SYMBOL from OFB_SECURITY_MASTER where OSM_OFB_TYPE='" + EscapeSqlValue(clsBALCommon.gobjclsFunction.GetOfferType(cboOfferType.Text.Trim())) + "' ";

                DataTable dtblCName = new DataTable();

                dtblCName = clsBALCommon.gobjclsFunction.ExecuteReader(Squery);

                if (dtblCName != null)
                {
                    if (dtblCName.Rows.Count > 0)
                    {
                        // DataSource is cleared before DisplayMember and ValueMember change, then
                        // rebound, so the combo rebuilds with the new columns.
                        cboCompanyName.DataSource = null;
                        cboCompanyName.DisplayMember = "OSM_COMPANY_NAME";
                        cboCompanyName.ValueMember = "OSM_SYMBOL";
                        cboCompanyName.DataSource = dtblCName;

                        // In list-driven mode the company passed in is selected by its text;
                        // otherwise the first row is selected, which raises
                        // cboCompanyName_SelectedIndexChanged.
                        if (clsVariables.isPlaceOrderLoadedFromList)
                        {
                            cboCompanyName.Text = PropCompanyNameTypeFromList;
                        }
                        else
                        {
                            cboCompanyName.SelectedIndex = 0;
                        }
                    }
                }
                else
                {
                    clsBALCommon.gobjclsFunction.MessageBoxShow("Offer Security Master details not found. Contact System Administrator.", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }

            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(MiraVex.clsConstantsEnums.EnumLogFOR.General,
                                 "frmOfferToBuyOrderEntry", "cboOfferType_SelectedIndexChanged", ex, string.Empty,
                                 MiraVex.clsConstantsEnums.EnumCriticality.Low,
                                 MiraVex.clsConstantsEnums.EnumRespOutputColor.Green, string.Empty,
                                 MiraVex.clsConstantsEnums.EnumRequestType.Internal);
            }

        }
        #endregion

        #region cboCompanyName_SelectedIndexChanged
        /// <summary>
        /// Shows the acquirer name of the selected symbol, taken from the first matching row.
        /// </summary>
        private void cboCompanyName_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                lblError.Text = string.Empty;
                if (cboCompanyName.Text.Trim() != "")
                {
                    // SelectedValue is the symbol because ValueMember is OSM_SYMBOL.
                    string Squery = "select distinct OSM_ACQUIRER_NAME from OFB_SECURITY_MASTER where OSM_SYMBOL='" + EscapeSqlValue(cboCompanyName.SelectedValue.ToString()) + "' ";

                    DataTable dtblCName = new DataTable();

                    dtblCName = clsBALCommon.gobjclsFunction.ExecuteReader(Squery);

                    if (dtblCName != null)
                    {
                        if (dtblCName.Rows.Count > 0)
                        {
                            txtAcquirerName.Text = dtblCName.Rows[0]["OSM_ACQUIRER_NAME"].ToString().Trim();
                        }
                        else
                        {
                            txtAcquirerName.Text = "";
                            clsBALCommon.gobjclsFunction.MessageBoxShow("Offer Security Master details not found. Contact System Administrator.", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            return;
                        }
                    }
                    else
                    {
                        txtAcquirerName.Text = "";
                        clsBALCommon.gobjclsFunction.MessageBoxShow("Offer Security Master details not found. Contact System Administrator.", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                }


            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(MiraVex.clsConstantsEnums.EnumLogFOR.General,
                                 "frmOfferToBuyOrderEntry", "cboCompanyName_SelectedIndexChanged", ex, string.Empty,
                                 MiraVex.clsConstantsEnums.EnumCriticality.Low,
                                 MiraVex.clsConstantsEnums.EnumRespOutputColor.Green, string.Empty,
                                 MiraVex.clsConstantsEnums.EnumRequestType.Internal);
            }
        }
        #endregion

        #region PopulateOfferDetails
        /// <summary>
        /// Loads the offer, fills the order fields for a new or modified order and reveals the
        /// detail groups; returns false when the offer cannot be used.
        /// </summary>
        private bool PopulateOfferDetails()
        {

            try
            {
                // Offer selection is locked while details are shown; EnableDisableFieldsOnBack
                // unlocks it when Back is pressed.
                btnProceed.Enabled = false;
                cboCompanyName.Enabled = false;
                cboOfferType.Enabled = false;

                if (CallQueryforOfferDetails())
                {
                    if (clsVariables.gnOfferOrderType == 3)
                    {
                        // Users of type T enter the client themselves, so the id is cleared for a
                        // new order.
                        if (clsBALCommon.gobjclsLogin.UserType == 'T')
                        {
                            txtClientId.Text = "";
                        }
                        // A new order starts at the floor price, which the Buy Back and Take Over
                        // rules require exactly.
                        txtPriceI.Text = offerPlaceRequestParams.FloorPrice.ToString();
                        txtOfferQty.Text = "";
                        txtFacilitatorCode.Text = "";
                        txtRemarks.Text = "";
                    }
                    else
                    {
                        // In modify mode the caller's order values are shown, and mode 1 locks
                        // client, DP, settlement and facilitator code while quantity and remarks
                        // stay editable.
                        txtClientId.Text = PropClientId;
                        txtOfferQty.Text = PropQty;
                        txtPriceI.Text = PropPrice;
                        txtOfferValue.Text = PropOfferAmt;
                        txtFacilitatorCode.Text = PropFaciCode;
                        txtRemarks.Text = PropRemarks;

                        EnableDisable(false, 1);

                        // Demat-originated orders allow the facilitator code after the mode 1
                        // lock.
                        if (clsVariables.gblnOfferSellFromDemat)
                        {
                            txtFacilitatorCode.Enabled = true;
                        }
                        
                    }
                    // The groups appear only after CallQueryforOfferDetails has succeeded.
                    grpOfferDetails.Visible = true;
                    grpOnlineHold.Visible = true;
                    grpOrderDetails.Visible = true;
                    btnSubmit.Enabled = true;
                    AcceptButton = null;
                    AcceptButton = btnSubmit;

                    if (clsVariables.gstrOrganisation == "AXIS" || clsVariables.gstrOrganisation == "FENSANOR")
                    {
                        clsBALCommon.gobjclsFunction.enable_disablePassword(ref this.lblPassword, ref this.txtPassword, false, true);
                    }

                    return true;
                }

                return false;

            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(MiraVex.clsConstantsEnums.EnumLogFOR.General,
                                 "frmOfferToBuyOrderEntry", "PopulateOfferDetails", ex, string.Empty,
                                 MiraVex.clsConstantsEnums.EnumCriticality.Low,
                                 MiraVex.clsConstantsEnums.EnumRespOutputColor.Green, string.Empty,
                                 MiraVex.clsConstantsEnums.EnumRequestType.Internal);
                return false;
            }
        }
        #endregion

        #region CallQueryforOfferDetails
        /// <summary>
        /// Reads the offer row for the selected company into a fresh offerPlaceRequestParams and
        /// shows its values in the detail labels.
        /// </summary>
        private Boolean CallQueryforOfferDetails()
        {
            Boolean bCalled = true;

            try
            {
                // A new object is created every time, so nothing from a previously selected offer
                // is kept.
                offerPlaceRequestParams = new OfferPlaceRequestParams();


                if (cboOfferType.Text.Trim() == "Buy Back" || cboOfferType.Text.Trim() == "Take Over" || cboOfferType.Text.Trim() == "Delisting")
                {
                    // The offer is matched by company display name, escaped for the SQL literal.
                    string Squery = "select OSM_MIN_SHARES,OSM_FLOOR_PRICE,OSM_DAILY_CUT_OFF_TIME,OSM_START_DATE,OSM_END_DATE,  "
                    + "OSM_LAST_DAY_CUT_OFF_TIME,OSM_LOT_SIZE,OSM_TICK_SIZE,OSM_ISSUE_TYPE,OSM_MIN_INVESTMENT_VAL,OSM_MAX_INVESTMENT_VAL,"
                    + "OSM_ISSUE_TYPE,OSM_OFB_TYPE,OSM_MOD_ALLWD_UPPER_QTY_FLG,OSM_MOD_ALLWD_LOW_QTY_FLG,OSM_CANCEL_ALLWD_FLG,"
                    + "OSM_NRI_ALLOWED,OSM_STATUS,OSM_LAST_DAY_MOD_FLG,OSM_LAST_DAY_CAN_FLG,OSM_SETTLEMENT_DATE,OSM_MOD_ALLWD_UPPER_PRCE_FLG,OSM_MOD_ALLWD_LOW_PRCE_FLG,OSM_RECORD_DATE from OFB_SECURITY_MASTER where " +
                       " OSM_COMPANY_NAME = '" + EscapeSqlValue(cboCompanyName.Text) + "'";

                    DataTable dtblOffer = clsBALCommon.gobjclsFunction.ExecuteReader(Squery);

                    if (dtblOffer != null)
                    {
                        if (dtblOffer.Rows.Count > 0)
                        {
                            // Every row overwrites the same object, so with several matching rows
                            // the last one read decides the values.
                            foreach (DataRow dr in dtblOffer.Rows)
                            {
                                offerPlaceRequestParams.MinShares = clsBALCommon.gobjclsFunction.ConvertToInt(dr["OSM_MIN_SHARES"].ToString());
                                offerPlaceRequestParams.MinAmt = clsBALCommon.gobjclsFunction.ConvertToDouble(dr["OSM_MIN_INVESTMENT_VAL"].ToString());
                                offerPlaceRequestParams.MaxAmt = clsBALCommon.gobjclsFunction.ConvertToDouble(dr["OSM_MAX_INVESTMENT_VAL"].ToString());
                                offerPlaceRequestParams.FloorPrice = clsBALCommon.gobjclsFunction.ConvertToDouble(dr["OSM_FLOOR_PRICE"].ToString());
                                offerPlaceRequestParams.StartDate = dr["OSM_START_DATE"].ToString();
                                offerPlaceRequestParams.EndDate = dr["OSM_END_DATE"].ToString();
                                offerPlaceRequestParams.CutOffTime = dr["OSM_DAILY_CUT_OFF_TIME"].ToString();
                                offerPlaceRequestParams.LastCutOffTime = dr["OSM_LAST_DAY_CUT_OFF_TIME"].ToString();
                                offerPlaceRequestParams.RecordDate = dr["OSM_RECORD_DATE"].ToString();
                                offerPlaceRequestParams.Tick = clsBALCommon.gobjclsFunction.ConvertToDouble(dr["OSM_TICK_SIZE"].ToString());
                                offerPlaceRequestParams.Lot = clsBALCommon.gobjclsFunction.ConvertToInt(dr["OSM_LOT_SIZE"].ToString());
                                offerPlaceRequestParams.offerType = dr["OSM_OFB_TYPE"].ToString();
                                offerPlaceRequestParams.IssueType = clsBALCommon.gobjclsFunction.getIssueType(dr["OSM_ISSUE_TYPE"].ToString());
                                offerPlaceRequestParams.UpperQtyModify = dr["OSM_MOD_ALLWD_UPPER_QTY_FLG"].ToString();
                                offerPlaceRequestParams.LowerQtyModify = dr["OSM_MOD_ALLWD_LOW_QTY_FLG"].ToString();
                                offerPlaceRequestParams.CancelledAllowed = dr["OSM_CANCEL_ALLWD_FLG"].ToString();
                                offerPlaceRequestParams.NriAllowed = dr["OSM_NRI_ALLOWED"].ToString();
                                offerPlaceRequestParams.Status = dr["OSM_STATUS"].ToString();
                                offerPlaceRequestParams.LastDayModAllowed = dr["OSM_LAST_DAY_MOD_FLG"].ToString();
                                offerPlaceRequestParams.LastDayCanAllowed = dr["OSM_LAST_DAY_CAN_FLG"].ToString();
                                offerPlaceRequestParams.UpperPriceModify = dr["OSM_MOD_ALLWD_UPPER_PRCE_FLG"].ToString();
                                offerPlaceRequestParams.LowerPriceModify = dr["OSM_MOD_ALLWD_LOW_PRCE_FLG"].ToString();
                                offerPlaceRequestParams.SettlementDate = dr["OSM_SETTLEMENT_DATE"].ToString();
                            }
                        }
                        else
                        {
                            clsBALCommon.gobjclsFunction.MessageBoxShow("No details found for Selected Offer.", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            return false;
                        }

                        // Only offers with status E are accepted; any other status stops Proceed.
                        if (offerPlaceRequestParams.Status.Trim() != "E")
                        {
                            clsBALCommon.gobjclsFunction.MessageBoxShow("Orders can be placed only on 'Enabled' Offer.", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                            return false;
                        }

                        // Labels show the loaded values; the checks below keep the caption text
                        // alone when a date or time field is empty.
                        lblOfferPrice.Text = "Offer Price:Rs."
                            + offerPlaceRequestParams.FloorPrice.ToString();
                        lblTickSize.Text = "Tick Size: " + offerPlaceRequestParams.Tick.ToString();
                        lblMinShares.Text = "Min Shares: " + offerPlaceRequestParams.MinShares.ToString();
                        lblLotSize.Text = "Lot Size: " + offerPlaceRequestParams.Lot.ToString();
                        lblInvestRange.Text = "Investment Range:Rs." + offerPlaceRequestParams.MinAmt.ToString() + "-" + offerPlaceRequestParams.MaxAmt.ToString() + " ";
                        lblStartDate.Text = "Start Date: " + offerPlaceRequestParams.StartDate;
                        lblEndDate.Text = "End Date: " + offerPlaceRequestParams.EndDate;
                        lblCutOfftime.Text = "CutOff time: " + offerPlaceRequestParams.CutOffTime;
                        lblLastDayCutoff.Text = "Last day cutoff time: " + offerPlaceRequestParams.LastCutOffTime;
                        lblIssueType.Text = "Issue Type: " + offerPlaceRequestParams.IssueType;
                        lblSettDate.Text = "Settlement Date: " + offerPlaceRequestParams.SettlementDate;
                        lblRecordDate.Text = "Record Date: " + offerPlaceRequestParams.RecordDate;

                        if (offerPlaceRequestParams.StartDate == string.Empty)
                        {
                            lblStartDate.Text = "Start Date: ";
                        }
                        if (offerPlaceRequestParams.EndDate == string.Empty)
                        {
                            lblEndDate.Text = "End Date: ";
                        }
                        if (offerPlaceRequestParams.CutOffTime == string.Empty)
                        {
                            lblCutOfftime.Text = "CutOff Time: ";
                        }
                        if (offerPlaceRequestParams.LastCutOffTime == string.Empty)
                        {
                            lblLastDayCutoff.Text = "Last day cutoff time: ";
                        }
                        if (offerPlaceRequestParams.RecordDate == string.Empty)
                        {
                            lblRecordDate.Text = "Record Date: ";
                        }
                        if (offerPlaceRequestParams.SettlementDate == string.Empty)
                        {
                            lblSettDate.Text = "Settlement Date: ";
                        }
                    }
                    else
                    {
                        clsBALCommon.gobjclsFunction.MessageBoxShow("No details found for Selected Offer.", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        return false;
                    }
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(MiraVex.clsConstantsEnums.EnumLogFOR.General,
                                 "frmOfferToBuyOrderEntry", "CallQueryforOfferDetails", ex, string.Empty,
                                 MiraVex.clsConstantsEnums.EnumCriticality.Low,
                                 MiraVex.clsConstantsEnums.EnumRespOutputColor.Green, string.Empty,
                                 MiraVex.clsConstantsEnums.EnumRequestType.Internal);
            }

            return bCalled;
        }
        #endregion

        #region txtClientId_TextChanged
        /// <summary>
        /// Fires on every change of the client id: validates it, arranges the settlement combo by
        /// client type and loads the DP accounts.
        /// </summary>
        private void txtClientId_TextChanged(object sender, EventArgs e)
        {
            string CltId = string.Empty;
            Boolean bflag = false;
            string exClientID = string.Empty;
            try
            {
                lblError.Text = string.Empty;
                // Settlement data is cleared at once so an earlier client's entries cannot stay
                // selected while the new id is checked.
                cboSettType.Items.Clear();
                cboSettType.Visible = false;
                lblSettType.Visible = false;
                if (txtClientId.Text.Trim() != string.Empty)
                {
                    // The id is accepted if either the local or the remote client check passes.
                    if (MiraVex.clsBALCommon.gobjclsValidation.ValidateClient(txtClientId.Text) == false)
                    {
                        if (MiraVex.clsBALCommon.gobjclsValidation.ValidateRemoteClient(txtClientId.Text) == false)
                        {
                            lblError.Text = "Please enter a valid client id.";
                            cboDPDetails.Items.Clear();
                            cboSettType.Items.Clear();
                            lblClientID.Enabled = true;
                            this.txtClientId.Enabled = true;
                            txtClientId.Focus();

                            lblDPName.Left = 161;
                            cboDPDetails.Left = lblDPName.Left + 65;

                            return;
                        }
                    }

                    // Also returns the exchange client id, kept in a hidden label that
                    // SendOfferRequest sends as Acccode.
                    MiraVex.clsBALCommon.gobjclsFunction.GetClientTypeExchCliId(txtClientId.Text.Trim(), out bflag, out CltId, out exClientID);
                    lblExchClientId.Text = exClientID;

                    // NRI clients get the visible settlement combo, so the DP label and combo
                    // shift right to make room.
                    if (CltId == "NR")
                    {
                        cboSettType.Visible = true;
                        lblSettType.Visible = true;
                        cboSettType.Enabled = true;

                        this.lblSettType.Left = 161;
                        this.cboSettType.Left = 193;
                        this.lblDPName.Left = 277;
                        this.cboDPDetails.Left = 345;
                    }
                    else
                    {
                        cboSettType.Enabled = false;
                        cboSettType.Visible = false;
                        lblSettType.Visible = false;
                        this.lblDPName.Left = 161;
                        this.cboDPDetails.Left = lblDPName.Left + 65;
                    }

                    // New orders look up the DP accounts; a modification reuses the DP and
                    // settlement strings passed by the caller.
                    if (clsVariables.gnOfferOrderType == 3)
                    {
                        SendClientDPDetailsReq();
                    }
                    else
                    {
                        cboDPDetails.Items.Clear();
                        cboDPDetails.Items.Add(PropDpDetails);
                        cboDPDetails.SelectedIndex = 0;
                        cboSettType.Items.Clear();
                        cboSettType.Items.Add(PropSett);
                        cboSettType.SelectedIndex = 0;
                    }
                }
                else
                {
                    // An empty id clears both combos and puts the DP controls back into the
                    // settlement slot.
                    this.lblDPName.Left = this.lblSettType.Left;
                    this.cboDPDetails.Left = lblDPName.Left + 65;
                    cboDPDetails.Items.Clear();
                    cboSettType.Items.Clear();
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(MiraVex.clsConstantsEnums.EnumLogFOR.General,
                                 "frmOfferToBuyOrderEntry", "txtClientId_TextChanged", ex, string.Empty,
                                 MiraVex.clsConstantsEnums.EnumCriticality.Low,
                                 MiraVex.clsConstantsEnums.EnumRespOutputColor.Green, string.Empty,
                                 MiraVex.clsConstantsEnums.EnumRequestType.Internal);
            }
        }
        #endregion

        #region cboSettType_SelectedIndexChanged
        /// <summary>
        /// For new orders, refills the DP combo with only those packet records whose settlement
        /// type equals the selected one.
        /// </summary>
        private void cboSettType_SelectedIndexChanged(object sender, EventArgs e)
        {
            short i16SettType = 0;
            try
            {
                if (clsVariables.gnOfferOrderType == 3)
                {
                    lblError.Text = string.Empty;
                    // The settlement text is decoded to its numeric code, which is then compared
                    // as a string with the packet values.
                    i16SettType = MiraVex.clsBALCommon.gobjclsFunction.decodeSettlementtype(cboSettType.Text.Trim());
                    // For users of type "O", or when the DP combo was filled from the local tables
                    // rather than a DP packet, the combo stays as it is and the settlement choice
                    // does not filter it.
                    if (clsVariables.gstrUserType != 'O'.ToString() && DPSettlementType != null)
                    {
                        cboDPDetails.Items.Clear();

                        // An entry is added when the DP code has a known name and the same
                        // name-account pair is not already listed; e.g. codes with types 1, 2, 1
                        // and selection 1 list records 0 and 2.
                        for (int i = 0; i < DPSettlementType.Length; i++)
                        {
                            if (i16SettType.ToString() == DPSettlementType[i] && MiraVex.clsVariables.DP_Name_Colcn.ContainsKey(DPCode[i]) && !cboDPDetails.Items.Contains(MiraVex.clsVariables.DP_Name_Colcn[DPCode[i]] + @"-" + DpAcc[i]))
                            {
                                cboDPDetails.Items.Add(MiraVex.clsVariables.DP_Name_Colcn[DPCode[i]] + @"-" + DpAcc[i]);
                            }
                        }
                        if (cboDPDetails.Items.Count > 0)
                        {
                            cboDPDetails.SelectedIndex = 0;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(MiraVex.clsConstantsEnums.EnumLogFOR.General,
                                 "frmOfferToBuyOrderEntry", "cboSettType_SelectedIndexChanged", ex, string.Empty,
                                 MiraVex.clsConstantsEnums.EnumCriticality.Low,
                                 MiraVex.clsConstantsEnums.EnumRespOutputColor.Green, string.Empty,
                                 MiraVex.clsConstantsEnums.EnumRequestType.Internal);
            }
        }
        #endregion

        #region cboDPDetails_SelectedIndexChanged
        private void cboDPDetails_SelectedIndexChanged(object sender, EventArgs e)
        {

        }
        #endregion

        #region btnBack_Click
        /// <summary>
        /// Returns to offer selection by resetting the detail fields.
        /// </summary>
        private void btnBack_Click(object sender, EventArgs e)
        {
            try
            {
                lblError.Text = string.Empty;
                EnableDisableFieldsOnBack();
                btnProceed.Focus();
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(MiraVex.clsConstantsEnums.EnumLogFOR.General,
                                 "frmOfferToBuyOrderEntry", "btnBack_Click", ex, string.Empty,
                                 MiraVex.clsConstantsEnums.EnumCriticality.Low,
                                 MiraVex.clsConstantsEnums.EnumRespOutputColor.Green, string.Empty,
                                 MiraVex.clsConstantsEnums.EnumRequestType.Internal);
            }
        }
        #endregion

        #region  EnableDisableFieldsOnBack
        /// <summary>
        /// Restores the state before Proceed: selection enabled, detail groups hidden and order
        /// inputs cleared.
        /// </summary>
        private void EnableDisableFieldsOnBack()
        {
            try
            {
                btnProceed.Enabled = true;
                btnSubmit.Enabled = false;
                cboCompanyName.Enabled = true;
                cboOfferType.Enabled = true;
                grpOfferDetails.Visible = false;
                grpOnlineHold.Visible = false;
                grpOrderDetails.Visible = false;
                txtOfferQty.Text = "";
                txtPriceI.Text = "";

                // Users of type T also lose the client id and the DP and settlement lists, so the
                // next client starts clean.
                if (clsBALCommon.gobjclsLogin.UserType == 'T')
                {
                    txtClientId.Text = "";
                    txtClientId.Enabled = true;
                    cboDPDetails.Items.Clear();
                    cboSettType.Items.Clear();
                }
                if (clsVariables.gstrOrganisation == "AXIS" || clsVariables.gstrOrganisation == "FENSANOR")
                {
                    clsBALCommon.gobjclsFunction.enable_disablePassword(ref this.lblPassword, ref this.txtPassword, false, true);
                }
                btnHold.Enabled = false;
                txtFacilitatorCode.Text = "";
                txtRemarks.Text = "";
                // Enter goes back to Proceed only if Proceed is enabled; otherwise there is no
                // default button.
                AcceptButton = null;
                if (btnProceed.Enabled)
                {
                    AcceptButton = btnProceed;
                }

            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(MiraVex.clsConstantsEnums.EnumLogFOR.General,
                                 "frmOfferToBuyOrderEntry", "EnableDisableFieldsOnBack", ex, string.Empty,
                                 MiraVex.clsConstantsEnums.EnumCriticality.Low,
                                 MiraVex.clsConstantsEnums.EnumRespOutputColor.Green, DateTime.Now.ToString(),
                                 MiraVex.clsConstantsEnums.EnumRequestType.Internal);
            }
        }

        #endregion



        #region frmOfferToBuyOrderEntry_FormClosed

        /// <summary>
        /// Resets the shared clsVariables flags so the next instance starts in its default mode,
        /// and drops socket handlers and the MDI reference to this form.
        /// </summary>
        private void frmOfferToBuyOrderEntry_FormClosed(object sender, FormClosedEventArgs e)
        {
            try
            {
                clsVariables.gblnOfferSellFromDemat = false;
                clsVariables.isOTBOrderEntryLoaded = false;
                clsVariables.isPlaceOrderLoadedFromList = false;
                clsVariables.isPayDone = false;
                // Without this the socket layer would keep calling handlers on a closed form.
                UnSubscribeEvents();
                clsMain.gobjFrmMdi.gobjfrmOfferToBuyOrderEntry = null;
                clsMain.gobjFrmMdi.ReleaseMyForm(this);
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(MiraVex.clsConstantsEnums.EnumLogFOR.General,
                                "frmOfferToBuyOrderEntry", "EnableDisableFieldsOnBack", ex, string.Empty,
                                MiraVex.clsConstantsEnums.EnumCriticality.Low,
                                MiraVex.clsConstantsEnums.EnumRespOutputColor.Green, DateTime.Now.ToString(),
                                MiraVex.clsConstantsEnums.EnumRequestType.Internal);
            }
        }
        #endregion

        #region SubscribeEvents
        /// <summary>
        /// Attaches the DP header, DP record, order confirmation and error handlers; it does
        /// nothing when there is no socket.
        /// </summary>
        private void SubscribeEvents()
        {
            try
            {
                if(mobjMatrixSock != null)
                {
                    mobjMatrixSock.TC_INT_BANK_DP_HOLD_DETAILS_RESP_HDR_Received += new clsSocketLayer.DataReceivedEventHandler(mobjSocketLayer_TC_INT_BANK_DP_HOLD_DETAILS_RESP_HDR_Received);
                    mobjMatrixSock.TC_INT_DP_HOLD_DETAILS_RESP_Received += new clsSocketLayer.DataReceivedEventHandler(mobjSocketLayer_TC_INT_DP_HOLD_DETAILS_RESP_Received);
                    mobjMatrixSock.OnInternalOfferOrderConfReceived += new clsSocketLayer.DataReceivedEventHandler(mobjMatrixSock_OnIntOrderConfReceived);
                    mobjMatrixSock.OnInternalOfferErrorReceived += new clsSocketLayer.DataReceivedEventHandler(mobjMatrixSock_OnIntErrorReceived);

                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(MiraVex.clsConstantsEnums.EnumLogFOR.General,
                                "frmOfferToBuyOrderEntry", "SubscribeEvents", ex, string.Empty,
                                MiraVex.clsConstantsEnums.EnumCriticality.Low,
                                MiraVex.clsConstantsEnums.EnumRespOutputColor.Green, DateTime.Now.ToString(),
                                MiraVex.clsConstantsEnums.EnumRequestType.Internal);
            }
        }
        #endregion

        #region UnSubscribeEvents
        /// <summary>
        /// Removing with a new delegate instance works because delegates compare equal when they
        /// refer to the same method on the same object.
        /// </summary>
        private void UnSubscribeEvents()
        {
            try
            {
                if (mobjMatrixSock != null)
                {
                    mobjMatrixSock.TC_INT_BANK_DP_HOLD_DETAILS_RESP_HDR_Received -= new clsSocketLayer.DataReceivedEventHandler(mobjSocketLayer_TC_INT_BANK_DP_HOLD_DETAILS_RESP_HDR_Received);
                    mobjMatrixSock.TC_INT_DP_HOLD_DETAILS_RESP_Received -= new clsSocketLayer.DataReceivedEventHandler(mobjSocketLayer_TC_INT_DP_HOLD_DETAILS_RESP_Received);
                    mobjMatrixSock.OnInternalOfferOrderConfReceived -= new clsSocketLayer.DataReceivedEventHandler(mobjMatrixSock_OnIntOrderConfReceived);
                    mobjMatrixSock.OnInternalOfferErrorReceived -= new clsSocketLayer.DataReceivedEventHandler(mobjMatrixSock_OnIntErrorReceived);
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(MiraVex.clsConstantsEnums.EnumLogFOR.General,
                                "frmOfferToBuyOrderEntry", "UnSubscribeEvents", ex, string.Empty,
                                MiraVex.clsConstantsEnums.EnumCriticality.Low,
                                MiraVex.clsConstantsEnums.EnumRespOutputColor.Green, DateTime.Now.ToString(),
                                MiraVex.clsConstantsEnums.EnumRequestType.Internal);
            }
        }
        #endregion

        #region txtClientId_DoubleClick
        private void txtClientId_DoubleClick(object sender, EventArgs e)
        {
            try
            {
                ShowClientList();
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(MiraVex.clsConstantsEnums.EnumLogFOR.General,
                                 "frmOfferToBuyOrderEntry", "txtClientId_DoubleClick", ex, string.Empty,
                                 MiraVex.clsConstantsEnums.EnumCriticality.Low,
                                 MiraVex.clsConstantsEnums.EnumRespOutputColor.Green, string.Empty,
                                 MiraVex.clsConstantsEnums.EnumRequestType.Internal);
            }
        }
        #endregion

        #region ShowClientList
        /// <summary>
        /// Opens the shared client list, or reuses it if it is already open, and asks it to call
        /// SetClient when a client is chosen.
        /// </summary>
        private void ShowClientList()
        {
            try
            {
                if (clsMain.gobjFrmMdi.gobjfrmClientList == null)
                {
                    clsMain.gobjFrmMdi.gobjfrmClientList = new frmClientList();
                    clsMain.gobjFrmMdi.gobjfrmClientList.Owner = clsMain.gobjFrmMdi;
                    clsMain.gobjFrmMdi.gobjfrmClientList.enumForm = clsConstantsEnums.EnumForms.frmOfferToBuyOrderEntry;
                    clsMain.gobjFrmMdi.gobjfrmClientList.SetClientSent += new frmClientList.SetClient(SetClient);
                    clsMain.gobjFrmMdi.gobjfrmClientList.ClientId = txtClientId.Text.Trim();
                    clsMain.gobjFrmMdi.gobjfrmClientList.Show();

                }
                else
                {
                    clsMain.gobjFrmMdi.gobjfrmClientList.ClientId = txtClientId.Text.Trim();
                    clsMain.gobjFrmMdi.gobjfrmClientList.enumForm = clsConstantsEnums.EnumForms.frmOfferToBuyOrderEntry;
                    clsMain.gobjFrmMdi.gobjfrmClientList.SetClientSent += new frmClientList.SetClient(SetClient);
                    clsMain.gobjFrmMdi.gobjfrmClientList.Activate();
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(MiraVex.clsConstantsEnums.EnumLogFOR.General,
                                 "frmOfferToBuyOrderEntry", "frmOrderEntry_ShowClientList", ex, string.Empty,
                                 MiraVex.clsConstantsEnums.EnumCriticality.Low,
                                 MiraVex.clsConstantsEnums.EnumRespOutputColor.Green, string.Empty,
                                 MiraVex.clsConstantsEnums.EnumRequestType.Internal);
            }
        }
        #endregion

        #region SetClient
        /// <summary>
        /// Acts only when the list was opened for this form: it copies the chosen id, closes the
        /// list and returns focus here.
        /// </summary>
        private void SetClient(clsConstantsEnums.EnumForms penumForm)
        {
            try
            {
                if (penumForm == clsConstantsEnums.EnumForms.frmOfferToBuyOrderEntry)
                {
                    if (clsMain.gobjFrmMdi.gobjfrmClientList != null)
                    {
                        // Setting Text raises txtClientId_TextChanged, which validates the id and
                        // loads its DP details.
                        txtClientId.Text = clsMain.gobjFrmMdi.gobjfrmClientList.ClientId;
                        clsMain.gobjFrmMdi.gobjfrmClientList.Close();
                        clsMain.gobjFrmMdi.gobjfrmClientList = null;
                    }
                    this.Focus();
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(MiraVex.clsConstantsEnums.EnumLogFOR.General,
                                "frmOfferToBuyOrderEntry", "SetClient", ex, string.Empty,
                                MiraVex.clsConstantsEnums.EnumCriticality.Low,
                                MiraVex.clsConstantsEnums.EnumRespOutputColor.Green, string.Empty,
                                MiraVex.clsConstantsEnums.EnumRequestType.Internal);
            }
        }
        #endregion

        /// <summary>
        /// Handles the header that precedes DP record packets: it records the packet count or
        /// reports an error or an empty result.
        /// </summary>
        private void mobjSocketLayer_TC_INT_BANK_DP_HOLD_DETAILS_RESP_HDR_Received(byte[] DematHdr)
        {
            try
            {
                // Socket events can come from another thread, so the handler re-queues itself on
                // the UI thread before touching controls.
                if (this.InvokeRequired)
                {
                    this.BeginInvoke(new PopulateDpHoldResponse(mobjSocketLayer_TC_INT_BANK_DP_HOLD_DETAILS_RESP_HDR_Received), new object[] { DematHdr });
                    return;
                }

                INT_MDI_ESMM_RESP_HDR stDematHdr = new INT_MDI_ESMM_RESP_HDR();
                stDematHdr = BNCSComponentLayer.InterLib.StructureFactory<INT_MDI_ESMM_RESP_HDR>.GetStructure(DematHdr);
                stDematHdr.Twiddle();

                // A header with sequence number 0 is ignored.
                if (stDematHdr.IntRespHeader.SeqNo == 0)
                {
                    return;
                }
                if (stDematHdr.IntRespHeader.ErrorId != 0)
                {
                    lblError.Text = "The Error Id is" + stDematHdr.IntRespHeader.ErrorId.ToString();
                    return;
                }
                // NoOfPacs decides later whether record packets fill the settlement combo.
                NoOfPacs = stDematHdr.NoOfPackets;
                lblError.Text = "";
                if (NoOfPacs == 0)
                {
                    lblClientID.Enabled = true;
                    this.txtClientId.Enabled = true;
                    lblError.Text = "No DP details present for the client.";
                    cboDPDetails.Items.Clear();
                    cboSettType.Items.Clear();
                    txtClientId.Focus();
                    return;
                }
                counter = 0;
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(MiraVex.clsConstantsEnums.EnumLogFOR.General,
                               "frmOfferToBuyOrderEntry", "mobjSocketLayer_TC_INT_BANK_DP_HOLD_DETAILS_RESP_HDR_Received", ex, string.Empty,
                               MiraVex.clsConstantsEnums.EnumCriticality.Medium,
                               MiraVex.clsConstantsEnums.EnumRespOutputColor.Green, string.Empty,
                               MiraVex.clsConstantsEnums.EnumRequestType.Internal);
            }


        }

        /// <summary>
        /// Handles one DP record packet: copies its records into the parallel arrays, stores it
        /// locally and refreshes the combos.
        /// </summary>
        private void mobjSocketLayer_TC_INT_DP_HOLD_DETAILS_RESP_Received(byte[] demat)
        {

            try
            {
                if (this.InvokeRequired)
                {
                    this.BeginInvoke(new PopulateDpHoldResponse(mobjSocketLayer_TC_INT_DP_HOLD_DETAILS_RESP_Received), new object[] { demat });
                    return;
                }
                INT_DP_ACC_DETAILS_RESP stDematDetails = new INT_DP_ACC_DETAILS_RESP();


                stDematDetails = BNCSComponentLayer.InterLib.StructureFactory<INT_DP_ACC_DETAILS_RESP>.GetStructure(demat);
                stDematDetails.Twiddle();

                clsBALCommon.gobjclsFunction.LogInformation(MiraVex.clsConstantsEnums.EnumLogFOR.General, "frmOfferToBuyOrderEntry:mobjSocketLayer_TC_INT_DP_HOLD_DETAILS_RESP_Received", clsBALCommon.gobjclsFunction.StructureToString(stDematDetails));


                // A packet with timestamp 0 is ignored.
                if (stDematDetails.IntRespHeader.TimeStamp == 0)
                {
                    return;
                }
                if (stDematDetails.IntRespHeader.ErrorId != 0)
                {
                    lblError.Text = "The Error Id is" + stDematDetails.IntRespHeader.ErrorId.ToString();
                    lblClientID.Enabled = true;
                    this.txtClientId.Enabled = true;
                    return;
                }
                // Restarting at 1 means the arrays are resized to 1, 2, ... up to this packet's
                // record count, e.g. old length 5 and a 2-record packet leave 2 entries, both from
                // this packet.
                counter = 1;
                if (stDematDetails.NoOfRecs > 0)
                {

                    for (int z = 0; z < stDematDetails.NoOfRecs; z++)
                    {
                        Array.Resize<string>(ref DpAcc, counter);
                        Array.Resize<string>(ref DPCode, counter);
                        Array.Resize<string>(ref DPSettlementType, counter);
                        DPCode[z] = Convert.ToString(clsBALCommon.gobjclsFunction.getString(stDematDetails.AccDetail[z].DPCode));
                        DpAcc[z] = Convert.ToString(clsBALCommon.gobjclsFunction.getString(stDematDetails.AccDetail[z].AccountNo));
                        DPSettlementType[z] = Convert.ToString(clsBALCommon.gobjclsFunction.getString(stDematDetails.AccDetail[z].ResStatus));
                        counter++;

                    }
                    // The packet is added to the full list before TcpUpdateEntityDPDetails writes
                    // it out, so local tables hold it for the next DP lookup.
                    mlstArrOWSCliDPdl.Add(stDematDetails);
                    if (stDematDetails.MsgType != 'D')
                    {
                        //stDematDetails.MsgType - D Means Delete Packet. Delete for Client Bank Details will never be recieved.
                        TcpUpdateEntityDPDetails(ref mlstArrOWSCliDPdl);
                        PopulateClientBankDPDetails();

                    }
                    // A positive header count fills the settlement list from the new arrays; a
                    // negative one is shown as a packet error.
                    if (NoOfPacs > 0)
                    {
                        LoadDpDetailsTWS();
                    }
                    else if (NoOfPacs < 0)
                    {
                        lblError.Text = "There is some Error in the packet: " + NoOfPacs.ToString();
                        lblClientID.Enabled = true;
                        this.txtClientId.Enabled = true;
                    }
                }

            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(MiraVex.clsConstantsEnums.EnumLogFOR.General,
                               "frmOfferToBuyOrderEntry", "mobjSocketLayer_TC_INT_DP_HOLD_DETAILS_RESP_Received", ex, string.Empty,
                               MiraVex.clsConstantsEnums.EnumCriticality.Medium,
                               MiraVex.clsConstantsEnums.EnumRespOutputColor.Green, string.Empty,
                               MiraVex.clsConstantsEnums.EnumRequestType.Internal);
                lblClientID.Enabled = true;
                this.txtClientId.Enabled = true;

            }
        }


        /// <summary>
        /// Fills the settlement combo with the distinct settlement types of the current DP arrays
        /// and clears the DP combo for refilling.
        /// </summary>
        private void LoadDpDetailsTWS()
        {
            try
            {
                cboDPDetails.Items.Clear();
                cboSettType.Items.Clear();

                for (int i = DPSettlementType.GetLowerBound(0); i <= DPSettlementType.GetUpperBound(0); i++)
                {
                    // Each code is shown as text once, e.g. codes 0, 0 and 2 give two entries.
                    if (!cboSettType.Items.Contains(clsBALCommon.gobjclsFunction.GetSettlementTypeString(Convert.ToInt32(DPSettlementType[i]))))
                    {
                        cboSettType.Items.Add(clsBALCommon.gobjclsFunction.GetSettlementTypeString(Convert.ToInt32(DPSettlementType[i])));
                    }
                }
                if (cboSettType.Items.Count > 0)
                {
                    // Selecting the first entry raises cboSettType_SelectedIndexChanged, which
                    // refills the DP combo for that settlement type.
                    cboSettType.SelectedIndex = 0;
                }
                cboSettType.Enabled = true;

            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(MiraVex.clsConstantsEnums.EnumLogFOR.General,
                              "frmOfferToBuyOrderEntry", "LoadDpDetailsTWS", ex, string.Empty,
                              MiraVex.clsConstantsEnums.EnumCriticality.Medium,
                              MiraVex.clsConstantsEnums.EnumRespOutputColor.Green, string.Empty,
                              MiraVex.clsConstantsEnums.EnumRequestType.Internal);
            }
        }

        //Fetch and populate the dp details only for client entered
        private void SendClientDPDetailsReq()
        {
            // The exchange and segment come from the first enabled market flag; if none is set
            // both stay empty.
            string strExch = string.Empty, strSegment = string.Empty;

            try
            {
                if (clsVariables.gblnNSE)
                {
                    strExch = "NSE";
                    strSegment = "E";
                }
                else if (clsVariables.gblnNSEDrv)
                {
                    strExch = "NSE";
                    strSegment = "D";
                }
                else if (clsVariables.gblnBSE)
                {
                    strExch = "BSE";
                    strSegment = "E";
                }
                else if (clsVariables.gblnNSECdx)
                {
                    strExch = "NSE";
                    strSegment = "F";
                }
                DataTable dtBankDetails = new DataTable();
                DataTable dtDpDetails = new DataTable();
                // Clearing the arrays makes cboSettType_SelectedIndexChanged skip filtering until
                // a new packet arrives.
                DpAcc = null;
                DPCode = null;
                DPSettlementType = null;
                // The MF variant limits rows to resident status 0, 2 or 4; the other variant also
                // reads the default-account column.
                if (clsBALCommon.gobjclsVariable.gblnFromMF)
                {
                    dtBankDetails = clsBALCommon.gobjclsFunction.ExecuteReader("SELECT DISTINCT EBD_BM_BANK_CODE FROM ENTITY_BANK_DETAILS WHERE EBD_EM_ENTITY_ID = '" + EscapeSqlValue(this.txtClientId.Text.Trim()) + "' and EBD_RES_STATUS in ('0','2','4')");
                    dtDpDetails = clsBALCommon.gobjclsFunction.ExecuteReader("SELECT DISTINCT EDD_DP_CODE FROM ENTITY_DP_DETAILS WHERE EDD_EM_ENTITY_ID = '" + EscapeSqlValue(this.txtClientId.Text.Trim()) + "' and EDD_RES_STATUS in ('0','2','4')");
                }
                else
                {
                    dtBankDetails = clsBALCommon.gobjclsFunction.ExecuteReader("SELECT DISTINCT EBD_BM_BANK_CODE, EBD_DEFAULT_AC FROM ENTITY_BANK_DETAILS WHERE EBD_EM_ENTITY_ID = '" + EscapeSqlValue(this.txtClientId.Text.Trim()) + "'");
                    dtDpDetails = clsBALCommon.gobjclsFunction.ExecuteReader("SELECT DISTINCT EDD_DP_CODE, EDD_DEFAULT_AC FROM ENTITY_DP_DETAILS WHERE EDD_EM_ENTITY_ID = '" + EscapeSqlValue(this.txtClientId.Text.Trim()) + "'");
                }
                // If either local table has no rows for the client, a DP request is sent and the
                // reply arrives through the DP handlers; otherwise both combos are filled from the
                // local tables.
                if ((dtBankDetails != null && dtBankDetails.Rows.Count == 0) || (dtDpDetails != null && dtDpDetails.Rows.Count == 0))
                {
                    clsBALCommon.gobjclsFunction.LogInformation(MiraVex.clsConstantsEnums.EnumLogFOR.General, "frmOfferToBuyOrderEntry:SendClienDPDetailsReq", "Sending ORS request for client id: " + this.txtClientId.Text.Trim());
                    clsMain.gobjFrmMdi.SendDataToOrs(MiraVex.clsBALCommon.gobjclsFunction.GetDPDetailsReq(strExch, strSegment, this.txtClientId.Text));
                }
                else
                {
                    clsBALCommon.gobjclsFunction.LogInformation(MiraVex.clsConstantsEnums.EnumLogFOR.General, "frmOfferToBuyOrderEntry:SendClienDPDetailsReq", "Getting data from DB for client id: " + this.txtClientId.Text.Trim());
                    PopulateClientBankDPDetails();
                    PopulateClientSettType();
                }
                // The header of the expected reply sets this again, so the record handler waits
                // for a fresh count.
                NoOfPacs = default(short);
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(MiraVex.clsConstantsEnums.EnumLogFOR.General,
                               "frmOfferToBuyOrderEntry", "SendClienDPDetailsReq", ex, string.Empty,
                               MiraVex.clsConstantsEnums.EnumCriticality.Medium,
                               MiraVex.clsConstantsEnums.EnumRespOutputColor.Green, string.Empty,
                               MiraVex.clsConstantsEnums.EnumRequestType.Internal);
            }
        }

        private void chkRetain_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // Clears the previous message when the checkbox changes.
                lblError.Text = string.Empty;
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(MiraVex.clsConstantsEnums.EnumLogFOR.General,
                               "frmOfferToBuyOrderEntry", "chkRetain_CheckedChanged", ex, string.Empty,
                               MiraVex.clsConstantsEnums.EnumCriticality.Medium,
                               MiraVex.clsConstantsEnums.EnumRespOutputColor.Green, string.Empty,
                               MiraVex.clsConstantsEnums.EnumRequestType.Internal);

            }
        }


        /// <summary>
        /// Any quantity edit after a shortfall disables Hold and makes Submit the default button,
        /// so the changed order is validated and sent again before any hold.
        /// </summary>
        private void txtOfferQty_TextChanged(object sender, EventArgs e)
        {
            lblError.Text = string.Empty;
            if (btnHold.Enabled)
            {
                if (clsVariables.gstrOrganisation == "AXIS" || clsVariables.gstrOrganisation == "FENSANOR")
                {
                    clsBALCommon.gobjclsFunction.enable_disablePassword(ref this.lblPassword, ref this.txtPassword, false, true);
                }
                btnHold.Enabled = false;
                AcceptButton = btnSubmit;
            }
        }

        private void txtPriceI_TextChanged(object sender, EventArgs e)
        {
            // Same rule as the quantity box: a price change cancels the pending hold option.
            lblError.Text = string.Empty;
            if (btnHold.Enabled)
            {
                if (clsVariables.gstrOrganisation == "AXIS" || clsVariables.gstrOrganisation == "FENSANOR")
                {
                    clsBALCommon.gobjclsFunction.enable_disablePassword(ref this.lblPassword, ref this.txtPassword, false, true);
                }
                btnHold.Enabled = false;
                AcceptButton = btnSubmit;
            }
        }

       

        #region mobjMatrixSock_OnIntOrderConfReceived
        /// <summary>
        /// OnIntOrderConfReceived
        /// </summary>
        /// <param name="data"></param>
        public void mobjMatrixSock_OnIntOrderConfReceived(byte[] data)
        {
            // Runs on the UI thread via Invoke; a matching confirmation without error closes this
            // form and refreshes the order book.
            try
            {
                if (this.InvokeRequired)
                {
                    this.Invoke(new PopulateDpHoldResponse(mobjMatrixSock_OnIntOrderConfReceived), new object[] { data });
                    return;
                }

                //Offer Conf
                BUYBACK_APPLICATION_RESP stOrderConfirmation = new BUYBACK_APPLICATION_RESP();
                stOrderConfirmation = (BUYBACK_APPLICATION_RESP)clsBALCommon.ConvertByteTOStructure(data, stOrderConfirmation.GetType());
                stOrderConfirmation.Twiddle();
                
                // Replies for other requests, including earlier ones from this form, are ignored.
                if (stOrderConfirmation.IntRespHeader.SeqNo == OrderSequenceNo)
                {
                    tmrOrderUnload.Enabled = false;
                    clsMain.gobjFrmMdi.gobjfrmOfferToBuyOrderEntry.Enabled = true;

                    // A confirmation with a non-zero error id only stops the timer and re-enables
                    // the form.
                    if (stOrderConfirmation.IntRespHeader.ErrorId == 0)
                    {
                        btnSubmit.Enabled = true;
                        btnCancel.Enabled = true;
                        this.Cursor = Cursors.Default;
                        lblError.Text = string.Empty;

                        // The MDI reference points to this form, so Close runs FormClosed and the
                        // MDI reference is cleared there.
                        if (clsMain.gobjFrmMdi.gobjfrmOfferToBuyOrderEntry != null) { clsMain.gobjFrmMdi.gobjfrmOfferToBuyOrderEntry.Close(); }

                        if (clsMain.gobjFrmMdi.gobjfrmOfferToBuyOrderBook != null) { clsMain.gobjFrmMdi.gobjfrmOfferToBuyOrderBook.RefreshForm(); }
                    }
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(MiraVex.clsConstantsEnums.EnumLogFOR.General,
                               "frmOfferToBuyOrderEntry", "mobjMatrixSock_OnIntOrderConfReceived", ex, string.Empty,
                               MiraVex.clsConstantsEnums.EnumCriticality.Low,
                               MiraVex.clsConstantsEnums.EnumRespOutputColor.Green, string.Empty,
                               MiraVex.clsConstantsEnums.EnumRequestType.Internal);
            }
        }
        #endregion
        #region mobjMatrixSock_OnIntErrorReceived
        /// <summary>
        /// Handles an order error: an S| prefix marks a security shortfall and enables Hold; any
        /// other text is shown as it is.
        /// </summary>
        public void mobjMatrixSock_OnIntErrorReceived(byte[] data)
        {
            try
            {
                if (this.InvokeRequired)
                {
                    this.Invoke(new PopulateDpHoldResponse(mobjMatrixSock_OnIntErrorReceived), new object[] { data });
                    return;
                }
                INT_ERRORRESPONCESEND stError;
                stError = (INT_ERRORRESPONCESEND)clsVariables.RawDeserialize(data, 0, typeof(INT_ERRORRESPONCESEND));
                stError.Twiddle();

                // Only an error for the current request is acted on.
                if (stError.IntRespHeader.SeqNo == OrderSequenceNo)
                {
                    tmrOrderUnload.Enabled = false;
                    lblError.Text = stError.ErrorMessage.ToString().Trim();
                    btnCancel.Enabled = true;
                    btnSubmit.Enabled = true;
                    lblError.Text = "";
                    if (stError.ErrorMessage.Trim() != "")
                    {
                        // The text after S| is the shortfall quantity, e.g. S|250 stores 250,
                        // which btnHold_Click sends as securityQty.
                        if (stError.ErrorMessage.Trim().ToUpper().Substring(0, 2) == "S|")
                        {
                            clsVariables.gdFundsQty = Convert.ToDouble(stError.ErrorMessage.Trim().ToUpper().Substring(2));
                            lblError.Text = "There is a security limit shortfall of quantity " + clsVariables.gdFundsQty.ToString() + " for this order. Please mark Online Security Hold and place order.";
                            MiraVex.clsBALCommon.gobjclsSystemMessages.SendSystemMessage("Order Not Sent Reason:" + lblError.Text);
                            btnHold.Enabled = true;
                            btnHold.Focus();
                            AcceptButton = btnHold;

                            if (clsVariables.gstrOrganisation == "AXIS" || clsVariables.gstrOrganisation == "FENSANOR")
                            {
                                clsBALCommon.gobjclsFunction.enable_disablePassword(ref this.lblPassword, ref this.txtPassword, true, true);
                            }
                        }
                        else
                        {
                            lblError.Text = stError.ErrorMessage.Trim();
                            btnCancel.Focus();
                        }
                    }
                    else
                    {
                        lblError.Text = "Some error has occurred. Please contact system administrator";
                        btnCancel.Focus();
                    }
                    // The inputs are re-enabled in the mode for the order type: 0 for a new order,
                    // 1 for a modification.
                    if ( clsVariables.gnOfferOrderType == 3)
                    {
                        EnableDisable(true, 0);
                    }
                    else
                    {
                        EnableDisable(true, 1);
                    }
                    if (clsBALCommon.gobjclsLogin.UserType == clsBALCommon.gobjclsVariable.OPERATOR_SPEEDEX_USER)
                    {
                        txtClientId.Enabled = false;
                    }
                    // While a hold is pending the client id stays locked, so the hold and the
                    // resent order refer to the same client.
                    if (btnHold.Enabled)
                    {
                        txtClientId.Enabled = false;
                    }

                    this.Cursor = Cursors.Default;
                }
            }

            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(MiraVex.clsConstantsEnums.EnumLogFOR.General,
                               "frmOfferToBuyOrderEntry", "mobjMatrixSock_OnInternalErrorReceived", ex, string.Empty,
                               MiraVex.clsConstantsEnums.EnumCriticality.Medium,
                               MiraVex.clsConstantsEnums.EnumRespOutputColor.Green, string.Empty,
                               MiraVex.clsConstantsEnums.EnumRequestType.Internal);
            }
        }
        #endregion

        /// <summary>
        /// Sets the editability of the order inputs; lintValue 0 also enables Back, 1 keeps only
        /// quantity and remarks editable, 2 disables Submit, Cancel and Back, and any value other
        /// than 2 enables Submit and Cancel.
        /// </summary>
        private void EnableDisable(bool value, int lintValue)
        {
            try
            {
                this.txtOfferQty.Enabled = value;
                this.cboDPDetails.Enabled = value;
                this.cboSettType.Enabled = value;
                this.txtFacilitatorCode.Enabled = value;
                this.txtRemarks.Enabled = value;
                this.txtClientId.Enabled = value;

                if (lintValue == 0)
                {
                    btnBack.Enabled = true;
                }
                else
                {
                    btnBack.Enabled = false;
                }
                if (lintValue == 1)
                {
                    this.txtClientId.Enabled = false;
                    this.txtOfferQty.Enabled = true;
                    this.txtRemarks.Enabled = true;
                    this.cboDPDetails.Enabled = false;
                    this.cboSettType.Enabled = false;
                    this.txtFacilitatorCode.Enabled = false;
                }
                if (lintValue == 2)
                {
                    btnSubmit.Enabled = false;
                    btnCancel.Enabled = false;
                    btnBack.Enabled = false;
                }
                else
                {
                    btnSubmit.Enabled = true;
                    btnCancel.Enabled = true;
                }

                // Demat-originated orders always lock client, DP, settlement and Back, whatever
                // the mode.
                if (clsVariables.gblnOfferSellFromDemat)
                {
                    btnBack.Enabled = false;
                    this.txtClientId.Enabled = false;
                    this.cboDPDetails.Enabled = false;
                    this.cboSettType.Enabled = false;
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(MiraVex.clsConstantsEnums.EnumLogFOR.General,
                              "frmOfferToBuyOrderEntry", "EnableDisable", ex, string.Empty,
                               MiraVex.clsConstantsEnums.EnumCriticality.Medium,
                               MiraVex.clsConstantsEnums.EnumRespOutputColor.Green, string.Empty,
                               MiraVex.clsConstantsEnums.EnumRequestType.Internal);
            }


        }
        #region SendOfferRequest
        /// <summary>
        /// Builds the fixed-width application request from the form, sends it through SendDataToOrs
        /// and locks the inputs.
        /// </summary>
        private void SendOfferRequest()
        {
            try
            {
                BUYBACK_APPLICATION_REQ stBuyback = new BUYBACK_APPLICATION_REQ();
                // The structure is built from a zero-filled buffer of its exact marshalled size,
                // so fields not set below go out as zeros.
                stBuyback = BNCSComponentLayer.InterLib.StructureFactory<BUYBACK_APPLICATION_REQ>.GetStructure(new byte[System.Runtime.InteropServices.Marshal.SizeOf(stBuyback)]);

                stBuyback.IntReqHeader.ExcgId = ("IPO".PadRight(6)).ToCharArray();
                stBuyback.IntReqHeader.Segment = "I".ToCharArray();
                stBuyback.IntReqHeader.MsgLength = (short)System.Runtime.InteropServices.Marshal.SizeOf(typeof(BUYBACK_APPLICATION_REQ));
                // The stored sequence number is what the confirmation and error handlers match
                // against.
                OrderSequenceNo = (short)clsBALCommon.gobjclsFunction.GetOrderSequenceNumber();
                stBuyback.IntReqHeader.SeqNo = OrderSequenceNo;
                stBuyback.IntReqHeader.UserIdOrLogPktId = Convert.ToInt32(clsBALCommon.gobjclsVariable.LoginID);
                stBuyback.IntReqHeader.UserTypeOrLogInfoType = (Convert.ToString(clsBALCommon.gobjclsLogin.UserType).PadRight(1)).ToCharArray();
                // Mode 4 sends a modification that carries the existing order numbers and the next
                // serial; otherwise a new order with zero order numbers and serial 1 is sent.
                if (clsVariables.gnOfferOrderType == 4)
                {
                    stBuyback.IntReqHeader.InternalTransCode = -5103;
                    stBuyback.ExchTcode = MiraVex.clsConstantsEnums.CONST_ORDER_MODIFY_INTERNAL;
                    stBuyback.IntOrderNo = clsBALCommon.gobjclsFunction.ConvertToDouble(IntOrdNo);
                    stBuyback.ExchOrderNo = clsBALCommon.gobjclsFunction.ConvertToDouble(PropExchOrderNum);
                    stBuyback.SerialNum = Convert.ToInt16(PropSerialNo + 1);
                }
                else
                {
                    stBuyback.IntReqHeader.InternalTransCode = -5102;
                    stBuyback.ExchTcode = MiraVex.clsConstantsEnums.CONST_ORDER_INTERNAL;
                    stBuyback.IntOrderNo = 0;
                    stBuyback.ExchOrderNo = 0;
                    stBuyback.SerialNum = Convert.ToInt16(1);
                }
                stBuyback.ApplicationNo = (string.Empty.PadRight(16)).ToCharArray(); //It will be generated at Order router level
                stBuyback.EntityId = (clsVariables.gstrEntityID.PadRight(12)).ToCharArray();                
                stBuyback.OfferType = (clsBALCommon.gobjclsFunction.GetOfferType(cboOfferType.Text.ToString()).PadRight(2)).ToCharArray();
                // Each text field is right-padded to its fixed width before conversion to a char
                // array, e.g. the symbol is padded to 30.
                stBuyback.Symbol = (cboCompanyName.SelectedValue.ToString().PadRight(30)).ToCharArray();
                stBuyback.BuyOrSell = Convert.ToChar("S");

                stBuyback.Client_Id = (txtClientId.Text.Trim().PadRight(12)).ToCharArray();

                stBuyback.Acccode = lblExchClientId.Text.PadRight(12).ToCharArray(); 


                stBuyback.ProductID = 'C';
                // The DP id and account are taken from the name-account combo text; without a '-'
                // both fields stay zeroed.
                if (cboDPDetails.Text.Contains("-"))
                {
                    String[] strDP = cboDPDetails.Text.Split('-');
                    stBuyback.DP_Id = strDP[0].PadRight(18).ToCharArray();
                    stBuyback.DpAccNo = strDP[1].PadRight(20).ToCharArray();
                }
                stBuyback.OfferedQty = clsBALCommon.gobjclsFunction.ConvertToInt(txtOfferQty.Text.Trim());
                stBuyback.OfferedPrice = clsBALCommon.gobjclsFunction.ConvertToDouble(txtPriceI.Text.Trim());                
                // The settlement code is sent for every client; for non-NRI clients the combo may
                // be empty.
                stBuyback.Settlementtype = clsBALCommon.gobjclsFunction.decodeSettlementtype(cboSettType.Text.Trim().ToString());
                stBuyback.Source_Flg = clsBALCommon.gobjclsLogin.UserType;
                stBuyback.FacilitatorCode = this.txtFacilitatorCode.Text.PadRight(30).ToCharArray();                
                stBuyback.Remarks = this.txtRemarks.Text.PadRight(80).ToCharArray();
                stBuyback.SessionType = 'O';
                stBuyback.MktType = ("RL".PadRight(5)).ToCharArray();
                stBuyback.c_aPan_No = "".PadRight(25).ToCharArray();
                stBuyback.c_aDateOfBirth = "".PadRight(20).ToCharArray();


                // Twiddle is applied before serialising, just as each received structure here is
                // twiddled after deserialising.
                stBuyback.Twiddle();

                Byte[] buffer = clsBALCommon.RawSerialize(stBuyback);

                clsMain.gobjFrmMdi.SendDataToOrs(buffer);

                // Mode 2 keeps Submit and Cancel disabled until a reply or the timer releases
                // them.
                EnableDisable(false, 2);

            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(MiraVex.clsConstantsEnums.EnumLogFOR.General,
                              "frmOfferToBuyOrderEntry", "SendOfferRequest", ex, string.Empty,
                               MiraVex.clsConstantsEnums.EnumCriticality.Medium,
                               MiraVex.clsConstantsEnums.EnumRespOutputColor.Green, string.Empty,
                               MiraVex.clsConstantsEnums.EnumRequestType.Internal);
            }

        }
        #endregion

        #region tmrOrderUnload_Tick
        /// <summary>
        /// Fires when a wait runs too long: a hold without an answer, an order without a response
        /// while Cancel is disabled, or neither.
        /// </summary>
        private void tmrOrderUnload_Tick(object sender, EventArgs e)
        {
            try
            {
                // Hold timeout: the user decides whether to send the order anyway (Submit) or give
                // up (Cancel).
                if (mbHoldClicked)
                {
                    tmrOrderUnload.Enabled = false;
                    if (MessageBox.Show("There is no response from " + cboDPDetails.Text + ".Do you still want to send the order?", "OBDAVIO BaNCS Securities Trading", MessageBoxButtons.YesNo) == DialogResult.Yes)
                    {
                        btnSubmit.Enabled = true;
                    }
                    else
                    {
                        btnCancel.Enabled = true;
                    }
                    if (clsVariables.gnOfferOrderType == 3)
                    {
                        EnableDisable(true, 0);
                    }
                    else
                    {
                        EnableDisable(true, 1);
                    }

                    if (clsVariables.gstrOrganisation == "LANNELIA" || clsVariables.gstrOrganisation == "FENSANOR")
                    {
                        tmrOrderUnload.Interval = 30000;
                    }
                    else if (clsVariables.gstrOrganisation == "AXIS")
                    {
                        tmrOrderUnload.Interval = 75000;
                    }
                    mbHoldClicked = false;
                }
                else if (btnCancel.Enabled == false)
                {
                    // Order timeout: when the helper returns 1 for the unload question, Cancel is
                    // enabled and the timer stopped; otherwise the timer keeps running and asks
                    // again.
                    lblError.Text = "";
                    if (clsBALCommon.gobjclsFunction.MessageBoxShowReturn("Do you want to Unload Order Entry Screen? ", MessageBoxIcon.Information) == 1)
                    {
                        btnCancel.Enabled = true;
                        tmrOrderUnload.Enabled = false;
                        if (clsVariables.gstrOrganisation == "LANNELIA" || clsVariables.gstrOrganisation == "FENSANOR")
                        {
                            tmrOrderUnload.Interval = 30000;
                        }
                        else if (clsVariables.gstrOrganisation == "AXIS")
                        {
                            tmrOrderUnload.Interval = 75000;
                        }
                    }
                    this.Cursor = Cursors.Default;
                }
                else
                {
                    // Nothing is pending, so the timer is stopped and the cursor restored.
                    tmrOrderUnload.Enabled = false;
                    this.Cursor = Cursors.Default;
                    if (clsVariables.gstrOrganisation == "LANNELIA" || clsVariables.gstrOrganisation == "FENSANOR")
                    {
                        tmrOrderUnload.Interval = 30000;
                    }
                    else if (clsVariables.gstrOrganisation == "AXIS")
                    {
                        tmrOrderUnload.Interval = 75000;
                    }
                }
            }

            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(MiraVex.clsConstantsEnums.EnumLogFOR.General,
                             "frmOfferToBuyOrderEntry", "tmrOrderUnload_Tick", ex, string.Empty,
                              MiraVex.clsConstantsEnums.EnumCriticality.Medium,
                              MiraVex.clsConstantsEnums.EnumRespOutputColor.Green, string.Empty,
                              MiraVex.clsConstantsEnums.EnumRequestType.Internal);
            }
        }
        #endregion

        /// <summary>
        /// Up and Down step the price by the offer's tick, e.g. tick 0.05: Down from 10.00 gives
        /// 9.95, and Up from an empty box gives 0.05.
        /// </summary>
        private void txtPriceI_KeyDown(object sender, KeyEventArgs e)
        {

            try
            {

                if (e.KeyCode == Keys.Up || e.KeyCode == Keys.Down)
                {
                    double dblPrice, dblCorrPrice;

                    if (e.KeyCode == Keys.Down)
                    {
                        if (txtPriceI.Text != "" && txtPriceI.Text != "0")
                        {
                            double.TryParse(txtPriceI.Text, out dblPrice);
                            // A step that would go below zero is ignored, so the price never turns
                            // negative.
                            if ((dblPrice - this.offerPlaceRequestParams.Tick) >= 0)
                            {
                                dblCorrPrice = dblPrice - this.offerPlaceRequestParams.Tick;
                                this.txtPriceI.Text = dblCorrPrice.ToString("f2");
                            }
                        }

                    }
                    else if (e.KeyCode == Keys.Up)
                    {
                        double.TryParse(txtPriceI.Text, out dblPrice);
                        dblCorrPrice = dblPrice + this.offerPlaceRequestParams.Tick;
                        this.txtPriceI.Text = dblCorrPrice.ToString("f2");
                    }
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(MiraVex.clsConstantsEnums.EnumLogFOR.General,
                         "frmOfferToBuyOrderEntry", "txtPriceI_KeyDown", ex, string.Empty,
                         MiraVex.clsConstantsEnums.EnumCriticality.Medium,
                         MiraVex.clsConstantsEnums.EnumRespOutputColor.Green, string.Empty,
                         MiraVex.clsConstantsEnums.EnumRequestType.Internal);
            }

        }

        /// <summary>
        /// Up and Down move the quantity to lot multiples, e.g. lot 10: 25 goes to 20 (Down) or 30
        /// (Up), 30 goes to 20 or 40, and 5 goes to 10 either way.
        /// </summary>
        private void txtOfferQty_KeyDown(object sender, KeyEventArgs e)
        {
            int ureturn = 0;

            try
            {

                if (e.KeyCode == Keys.Up || e.KeyCode == Keys.Down)
                {
                    ureturn = 0;

                    if (e.KeyCode == Keys.Down)
                    {
                        if (txtOfferQty.Text != "")
                        {
                            int.TryParse(txtOfferQty.Text, out ureturn);
                            if (ureturn != 0 && this.offerPlaceRequestParams.Lot != 0)
                            {
                                if ((ureturn % this.offerPlaceRequestParams.Lot) == 0)
                                {
                                    // Down never goes below one lot: 10 with lot 10 stays 10.
                                    if ((ureturn - this.offerPlaceRequestParams.Lot) > 0)
                                    {
                                        ureturn = ureturn - this.offerPlaceRequestParams.Lot;
                                        txtOfferQty.Text = ureturn.ToString();
                                    }

                                }
                                else
                                {
                                    int luMultiplier = ureturn / this.offerPlaceRequestParams.Lot;
                                    if (luMultiplier == 0)
                                    {

                                        txtOfferQty.Text = offerPlaceRequestParams.Lot.ToString();
                                    }
                                    else
                                    {
                                        ureturn = luMultiplier * this.offerPlaceRequestParams.Lot;
                                        txtOfferQty.Text = ureturn.ToString();
                                    }

                                }
                            }
                        }

                    }
                    else if (e.KeyCode == Keys.Up)
                    {
                        if (txtOfferQty.Text != string.Empty)
                        {
                            int.TryParse(txtOfferQty.Text, out ureturn);

                            if (ureturn != 0 && this.offerPlaceRequestParams.Lot != 0)
                            {
                                if ((ureturn % this.offerPlaceRequestParams.Lot) == 0)
                                {
                                    ureturn = ureturn + this.offerPlaceRequestParams.Lot;
                                    txtOfferQty.Text = ureturn.ToString();
                                }
                                else
                                {
                                    int luMultiplier = ureturn / this.offerPlaceRequestParams.Lot;
                                    if (luMultiplier == 0)
                                    {
                                        txtOfferQty.Text = offerPlaceRequestParams.Lot.ToString();
                                    }
                                    else
                                    {
                                        ureturn = (luMultiplier + 1) * this.offerPlaceRequestParams.Lot;
                                        txtOfferQty.Text = ureturn.ToString();
                                    }

                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(MiraVex.clsConstantsEnums.EnumLogFOR.General,
                       "frmOfferToBuyOrderEntry", "txtOfferQty_KeyDown", ex, string.Empty,
                       MiraVex.clsConstantsEnums.EnumCriticality.Medium,
                       MiraVex.clsConstantsEnums.EnumRespOutputColor.Green, string.Empty,
                       MiraVex.clsConstantsEnums.EnumRequestType.Internal);
            }
        }

        #region delegate
        /// <summary>
        /// Delegates used to re-enter handlers on the UI thread through Invoke or BeginInvoke.
        /// </summary>
        public delegate void DelegateForCrossThrading(byte[] bytes);


        public delegate void PopulateBankDpDetails();

        private delegate void PopulateDpHoldResponse(byte[] pDemat);

        public delegate void PopulateSettType();
        #endregion

        #region ITS Token Received

        /// <summary>
        /// Handles the token reply: a matching sequence number always sets tokenRecieved; only a
        /// matching client id stores the token and clears lblError.
        /// </summary>
        public void ITS_Token_Received(byte[] data)
        {
            string strClientId = string.Empty;

            try
            {
                if (this.InvokeRequired)
                {
                    // BeginInvoke only posts the call; the DoEvents loop in btnHold_Click lets it
                    // run while that loop waits.
                    this.BeginInvoke(new DelegateForCrossThrading(ITS_Token_Received), new object[] { data });
                    return;
                }
                RANDOM_TOKEN_GEN_RESP stOrderConfirmation;
                stOrderConfirmation = (RANDOM_TOKEN_GEN_RESP)clsVariables.RawDeserialize(data, 0, typeof(RANDOM_TOKEN_GEN_RESP));
                stOrderConfirmation.Twiddle();

                if (stOrderConfirmation.RespHeader.SeqNo == this.OrderSequenceNo)
                {
                    if (stOrderConfirmation.RespHeader.ErrorId == 0)
                    {
                        if (MiraVex.clsBALCommon.gobjclsLogin.UserType == MiraVex.clsBALCommon.gobjclsVariable.OPERATOR_SPEEDEX_USER)
                        {
                            strClientId = MiraVex.clsVariables.gstrClientId;
                        }
                        else
                        {
                            strClientId = this.txtClientId.Text.Trim();
                        }
                        // The reply's client id must equal the client being held, which for
                        // operator-type users is the login-time client.
                        if ((new string(stOrderConfirmation.ClientId)).Trim() == strClientId)
                        {
                            lblError.Text = "";
                            tokenRecieved = true;
                            this.RandomTokenGen = stOrderConfirmation.Token;
                        }
                        else
                        {

                            // A mismatch shows an error and re-enables the buttons; the non-empty
                            // lblError makes btnHold_Click stop after the wait.
                            lblError.Text = "Problem in token generation.Contact system admin.";
                            lblError.Visible = true;
                            btnHold.Enabled = true;
                            if (MiraVex.clsVariables.gstrOrganisation == "AXIS" || MiraVex.clsVariables.gstrOrganisation == "FENSANOR")
                            {
                                clsBALCommon.gobjclsFunction.enable_disablePassword(ref this.lblPassword, ref this.txtPassword, true, true);
                            }
                            btnSubmit.Enabled = true;
                            btnCancel.Enabled = true;
                            tokenRecieved = true;
                        }
                    }
                    else
                    {
                        lblError.Text = "There is some problem in token generation. Contact System Admin.";                        
                        lblError.Visible = true;
                        btnSubmit.Enabled = true;
                        btnHold.Enabled = true;
                        if (MiraVex.clsVariables.gstrOrganisation == "AXIS" || MiraVex.clsVariables.gstrOrganisation == "FENSANOR")
                        {
                            clsBALCommon.gobjclsFunction.enable_disablePassword(ref this.lblPassword, ref this.txtPassword, true, true);
                        }
                        btnCancel.Enabled = true;
                   
                        tokenRecieved = true;
                    }
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(MiraVex.clsConstantsEnums.EnumLogFOR.General,
                            "frmOfferToBuyOrderEntry", "ITS_Token_Received", ex, string.Empty,
                             MiraVex.clsConstantsEnums.EnumCriticality.Low,
                             MiraVex.clsConstantsEnums.EnumRespOutputColor.Green, string.Empty,
                             MiraVex.clsConstantsEnums.EnumRequestType.Internal);
            }

        }

        #endregion

        /// <summary>
        /// Shows quantity times price, e.g. 100 and 50.5 give 5050; also called when either field
        /// loses focus and before each submit.
        /// </summary>
        private void txtOfferValue_Enter(object sender, EventArgs e)
        {
            try
            {
                txtOfferValue.Text = Convert.ToString(clsBALCommon.gobjclsFunction.ConvertToDouble(txtOfferQty.Text) * clsBALCommon.gobjclsFunction.ConvertToDouble(txtPriceI.Text));
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(MiraVex.clsConstantsEnums.EnumLogFOR.General,
                            "frmOfferToBuyOrderEntry", "txtOfferValue_Enter", ex, string.Empty,
                             MiraVex.clsConstantsEnums.EnumCriticality.Medium,
                             MiraVex.clsConstantsEnums.EnumRespOutputColor.Green, string.Empty,
                             MiraVex.clsConstantsEnums.EnumRequestType.Internal);
            }
        }

        private void txtOfferQty_Leave(object sender, EventArgs e)
        {
            try
            {
                txtOfferValue_Enter(this, e);
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(MiraVex.clsConstantsEnums.EnumLogFOR.General,
                            "frmOfferToBuyOrderEntry", "txtOfferQty_Leave", ex, string.Empty,
                             MiraVex.clsConstantsEnums.EnumCriticality.Medium,
                             MiraVex.clsConstantsEnums.EnumRespOutputColor.Green, string.Empty,
                             MiraVex.clsConstantsEnums.EnumRequestType.Internal);
            }
        }

        private void txtPriceI_Leave(object sender, EventArgs e)
        {
            try
            {
                txtOfferValue_Enter(this, e);
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(MiraVex.clsConstantsEnums.EnumLogFOR.General,
                            "frmOfferToBuyOrderEntry", "txtPriceI_Leave", ex, string.Empty,
                             MiraVex.clsConstantsEnums.EnumCriticality.Medium,
                             MiraVex.clsConstantsEnums.EnumRespOutputColor.Green, string.Empty,
                             MiraVex.clsConstantsEnums.EnumRequestType.Internal);
            }
        }

        

        #region  TcpUpdateEntityDPDetails
        
        /// <summary>
        /// Writes every record of every received packet into ENTITY_DP_DETAILS, then records the
        /// update in the history table.
        /// </summary>
        public void TcpUpdateEntityDPDetails(ref List<INT_DP_ACC_DETAILS_RESP> lstArrOWSCliDPdl)
        {

            try
            {
                int llCloop = 0;
                int llcount = 0;
                object[] parameterList = null;
                try
                {

                    if (clsBALCommon.gobjclsLogin.UserType == clsBALCommon.gobjclsVariable.OPERATOR_SPEEDEX_USER)
                    {
                        // For operator-type users the table is emptied first, so it holds only
                        // what this list writes.
                        clsBALCommon.gobjclsFunction.ExecuteNonQuery("delete from ENTITY_DP_DETAILS");
                    }
                    int llindex = 0;

                    for (llCloop = 0; llCloop <= lstArrOWSCliDPdl.Count - 1; llCloop++)
                    {
                        for (llcount = 0; llcount <= lstArrOWSCliDPdl[llCloop].NoOfRecs - 1; llcount++)
                        {
                            llindex = llindex + 1;

                            // The values are in the same order as the insert's column list, and
                            // the order must stay in step with it.
                            parameterList = new object[]{
                            clsBALCommon.gobjclsFunction.getString(lstArrOWSCliDPdl[llCloop].AccDetail[llcount].EntityId),
                            clsBALCommon.gobjclsFunction.getString(lstArrOWSCliDPdl[llCloop].AccDetail[llcount].DPCode),
                            clsBALCommon.gobjclsFunction.getString(lstArrOWSCliDPdl[llCloop].AccDetail[llcount].AccountNo),
                            clsBALCommon.gobjclsFunction.getString(lstArrOWSCliDPdl[llCloop].AccDetail[llcount].AccountType),
                            clsBALCommon.gobjclsFunction.getString(lstArrOWSCliDPdl[llCloop].AccDetail[llcount].DefaultAcc),
                            clsBALCommon.gobjclsFunction.getString(lstArrOWSCliDPdl[llCloop].AccDetail[llcount].AccountStatus),
                            clsBALCommon.gobjclsFunction.getString(lstArrOWSCliDPdl[llCloop].AccDetail[llcount].ResStatus),
                            lstArrOWSCliDPdl[llCloop].AccDetail[llcount].POAEligibility.ToString()
                                                   };
                            // A failed record is logged with its packet and the loop goes on with
                            // the next one.
                            try
                            {
                                //INSERT POA Status                                
                                clsBALCommon.gobjclsFunction.ExecuteNonQuery("mstrTcpUpdtEntDPDet", "insert into ENTITY_DP_DETAILS " +
                                                "( EDD_EM_ENTITY_ID , EDD_DP_CODE , EDD_AC_NO , EDD_AC_TYPE , " +
                                                "EDD_DEFAULT_AC , EDD_AC_STATUS , EDD_RES_STATUS , " +
                                                "EDD_POA_STATUS ) " +
                                                "values ( @EDD_EM_ENTITY_ID ,  @EDD_DP_CODE ,  " +
                                                "@EDD_AC_NO ,  @EDD_AC_TYPE ,  " +
                                                "@EDD_DEFAULT_AC ,  @EDD_AC_STATUS ,  @EDD_RES_STATUS ,  @EDD_POA_STATUS  ) ", ref parameterList);
                            }
                            catch (Exception ex)
                            {
                                clsBALCommon.gobjclsFunction.LogInformation(MiraVex.clsConstantsEnums.EnumLogFOR.General,
                                   "TcpUpdateEntityDPDetails", "TcpUpdateEntityDPDetails Record failed:"
                                       + clsBALCommon.gobjclsFunction.StructureToString(lstArrOWSCliDPdl[llCloop])
                                       + Environment.NewLine + "Error:" + ex.Message);
                            }

                        }

                    }
                    // Runs after the loop even if some inserts failed.
                    clsBALCommon.gobjclsFunction.UpdateHistoryTable("ENTITY_DP_DETAILS", true, 0, DateTime.Today.ToString());

                }
                catch (Exception ex)
                {
                    clsBALCommon.gobjclsFunction.LogInformation(MiraVex.clsConstantsEnums.EnumLogFOR.General,
                              "frmOfferToBuyOrderEntry", "TcpUpdateEntityDPDetails", ex, string.Empty,
                              MiraVex.clsConstantsEnums.EnumCriticality.Low,
                              MiraVex.clsConstantsEnums.EnumRespOutputColor.Green, DateTime.Now.ToString(),
                              MiraVex.clsConstantsEnums.EnumRequestType.Internal);
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(MiraVex.clsConstantsEnums.EnumLogFOR.General,
                             "frmOfferToBuyOrderEntry", "TcpUpdateEntityBankDetails", ex, string.Empty,
                             MiraVex.clsConstantsEnums.EnumCriticality.Low,
                             MiraVex.clsConstantsEnums.EnumRespOutputColor.Green, DateTime.Now.ToString(),
                             MiraVex.clsConstantsEnums.EnumRequestType.Internal);
            }
        }
        #endregion

        #region Populate the client Bank DP details

        /// <summary>
        /// Fills the DP combo from the local tables for the current client, marshalling to the UI
        /// thread when needed.
        /// </summary>
        public void PopulateClientBankDPDetails()
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new PopulateBankDpDetails(PopulateClientBankDPDetails), null);
                return;
            }
            //Now populate the DP details
            clsBALCommon.gobjclsFunction.Populate_Dp_Details_Demat(ref this.cboDPDetails, txtClientId.Text.Trim(), clsBALCommon.gobjclsVariable.gblnFromMF);
        }
        #endregion

        #region UnSubscribeEventsforToken

        /// <summary>
        /// Removes the token handler; the new delegate compares equal to the one added.
        /// </summary>
        private void UnSubscribeEventsforToken()
        {
            try
            {
                if (mobjMatrixSock != null)
                { 
                    mobjMatrixSock.RaiseMFDTokenGenResp -= new clsSocketLayer.DataReceivedEventHandler(ITS_Token_Received);
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(MiraVex.clsConstantsEnums.EnumLogFOR.General,
                                 "frmOrderEntry", "UnSubscribeEventsforToken", ex, string.Empty,
                                 MiraVex.clsConstantsEnums.EnumCriticality.Low,
                                 MiraVex.clsConstantsEnums.EnumRespOutputColor.Green, string.Empty,
                                 MiraVex.clsConstantsEnums.EnumRequestType.Internal);
            }
        }

        #endregion

        #region SubscribeEventsforToken

        /// <summary>
        /// Attaches ITS_Token_Received to the socket's token event; btnHold_Click removes it again
        /// after each wait.
        /// </summary>
        private void SubscribeEventsforToken()
        {
            try
            {
                if (mobjMatrixSock != null)
                {
                    mobjMatrixSock.RaiseMFDTokenGenResp += new clsSocketLayer.DataReceivedEventHandler(ITS_Token_Received);
                }

            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(MiraVex.clsConstantsEnums.EnumLogFOR.General,
                                 "frmOrderEntry", "SubscribeEventsforToken", ex, string.Empty,
                                 MiraVex.clsConstantsEnums.EnumCriticality.Low,
                                 MiraVex.clsConstantsEnums.EnumRespOutputColor.Green, string.Empty,
                                 MiraVex.clsConstantsEnums.EnumRequestType.Internal);
            }
        }
        #endregion

        #region PopulateClientSettType
        /// <summary>
        /// Fills the settlement combo from the local tables for the current client, on the UI
        /// thread.
        /// </summary>
        public void PopulateClientSettType()
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new PopulateSettType(PopulateClientSettType), null);
                return;
            }
            //Populate the Settlement type
            clsBALCommon.gobjclsFunction.PopulateClientSettType(ref this.cboSettType, this.txtClientId.Text.Trim(), clsBALCommon.gobjclsVariable.gblnFromMF);
        }

        #endregion


        #region Designer generated code

        /// <summary>
        /// Disposes the designer component container, which owns the timer, then the base form.
        /// </summary>
        protected override void Dispose(bool disposing)
		{
			if( disposing )
			{
                if (components != null)
                {
                    components.Dispose();
                }
			}
			base.Dispose( disposing );
		}
		
		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private  void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            this.pnlOfferDetails = new System.Windows.Forms.Panel();
            this.lblSettDate = new System.Windows.Forms.Label();
            this.lblRecordDate = new System.Windows.Forms.Label();
            this.lblLastDayCutoff = new System.Windows.Forms.Label();
            this.lblIssueType = new System.Windows.Forms.Label();
            this.lblOfferPrice = new System.Windows.Forms.Label();
            this.lblCutOfftime = new System.Windows.Forms.Label();
            this.lblInvestRange = new System.Windows.Forms.Label();
            this.lblEndDate = new System.Windows.Forms.Label();
            this.lblLotSize = new System.Windows.Forms.Label();
            this.lblTickSize = new System.Windows.Forms.Label();
            this.lblStartDate = new System.Windows.Forms.Label();
            this.lblMinShares = new System.Windows.Forms.Label();
            this.tmrOrderUnload = new System.Windows.Forms.Timer(this.components);
            this.grpOnlineHold = new System.Windows.Forms.GroupBox();
            this.txtPassword = new System.Windows.Forms.TextBox();
            this.lblPassword = new System.Windows.Forms.Label();
            this.btnHold = new System.Windows.Forms.Button();
            this.cboSettType = new System.Windows.Forms.ComboBox();
            this.cboDPDetails = new System.Windows.Forms.ComboBox();
            this.txtClientId = new RaldeVia.BRAVERELComponentLayer.ExtendedControls.TextBoxEx();
            this.lblSettType = new System.Windows.Forms.Label();
            this.lblClientID = new System.Windows.Forms.Label();
            this.lblDPName = new System.Windows.Forms.Label();
            this.grpOfferSelection = new System.Windows.Forms.GroupBox();
            this.txtAcquirerName = new System.Windows.Forms.TextBox();
            this.lblAcquirerName = new System.Windows.Forms.Label();
            this.btnProceed = new System.Windows.Forms.Button();
            this.cboOfferType = new System.Windows.Forms.ComboBox();
            this.cboCompanyName = new System.Windows.Forms.ComboBox();
            this.lblOfferType = new System.Windows.Forms.Label();
            this.lblCompanyName = new System.Windows.Forms.Label();
            this.lblExchClientId = new System.Windows.Forms.Label();
            this.grpOfferDetails = new System.Windows.Forms.GroupBox();
            this.lblError = new System.Windows.Forms.Label();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnSubmit = new System.Windows.Forms.Button();
            this.btnBack = new System.Windows.Forms.Button();
            this.lblFacilitatorCode = new System.Windows.Forms.Label();
            this.grpOrderDetails = new System.Windows.Forms.GroupBox();
            this.lblOfferValue = new System.Windows.Forms.Label();
            this.txtOfferValue = new RaldeVia.BRAVERELComponentLayer.ExtendedControls.TextBoxEx();
            this.lblPrice = new System.Windows.Forms.Label();
            this.txtRemarks = new RaldeVia.BRAVERELComponentLayer.ExtendedControls.TextBoxEx();
            this.txtPriceI = new RaldeVia.BRAVERELComponentLayer.ExtendedControls.TextBoxEx();
            this.txtFacilitatorCode = new RaldeVia.BRAVERELComponentLayer.ExtendedControls.TextBoxEx();
            this.lblOfferQty = new System.Windows.Forms.Label();
            this.txtOfferQty = new RaldeVia.BRAVERELComponentLayer.ExtendedControls.TextBoxEx();
            this.lblRemarks = new System.Windows.Forms.Label();
            this.pnlOfferDetails.SuspendLayout();
            this.grpOnlineHold.SuspendLayout();
            this.grpOfferSelection.SuspendLayout();
            this.grpOfferDetails.SuspendLayout();
            this.grpOrderDetails.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlOfferDetails
            // 
            this.pnlOfferDetails.BackColor = System.Drawing.Color.LightBlue;
            this.pnlOfferDetails.Controls.Add(this.lblSettDate);
            this.pnlOfferDetails.Controls.Add(this.lblRecordDate);
            this.pnlOfferDetails.Controls.Add(this.lblLastDayCutoff);
            this.pnlOfferDetails.Controls.Add(this.lblIssueType);
            this.pnlOfferDetails.Controls.Add(this.lblOfferPrice);
            this.pnlOfferDetails.Controls.Add(this.lblCutOfftime);
            this.pnlOfferDetails.Controls.Add(this.lblInvestRange);
            this.pnlOfferDetails.Controls.Add(this.lblEndDate);
            this.pnlOfferDetails.Controls.Add(this.lblLotSize);
            this.pnlOfferDetails.Controls.Add(this.lblTickSize);
            this.pnlOfferDetails.Controls.Add(this.lblStartDate);
            this.pnlOfferDetails.Controls.Add(this.lblMinShares);
            this.pnlOfferDetails.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.pnlOfferDetails.Location = new System.Drawing.Point(2, 15);
            this.pnlOfferDetails.Name = "pnlOfferDetails";
            this.pnlOfferDetails.Size = new System.Drawing.Size(554, 109);
            this.pnlOfferDetails.TabIndex = 0;
            // 
            // lblSettDate
            // 
            this.lblSettDate.AutoSize = true;
            this.lblSettDate.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSettDate.Location = new System.Drawing.Point(189, 69);
            this.lblSettDate.Name = "lblSettDate";
            this.lblSettDate.Size = new System.Drawing.Size(105, 13);
            this.lblSettDate.TabIndex = 35;
            this.lblSettDate.Text = "Settlement Date:";
            // 
            // lblRecordDate
            // 
            this.lblRecordDate.AutoSize = true;
            this.lblRecordDate.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblRecordDate.Location = new System.Drawing.Point(1, 69);
            this.lblRecordDate.Name = "lblRecordDate";
            this.lblRecordDate.Size = new System.Drawing.Size(83, 13);
            this.lblRecordDate.TabIndex = 34;
            this.lblRecordDate.Text = "Record Date:";
            // 
            // lblLastDayCutoff
            // 
            this.lblLastDayCutoff.AutoSize = true;
            this.lblLastDayCutoff.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblLastDayCutoff.Location = new System.Drawing.Point(361, 48);
            this.lblLastDayCutoff.Name = "lblLastDayCutoff";
            this.lblLastDayCutoff.Size = new System.Drawing.Size(125, 13);
            this.lblLastDayCutoff.TabIndex = 32;
            this.lblLastDayCutoff.Text = "Last day cutoff time:";
            // 
            // lblIssueType
            // 
            this.lblIssueType.AutoSize = true;
            this.lblIssueType.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblIssueType.Location = new System.Drawing.Point(361, 27);
            this.lblIssueType.Name = "lblIssueType";
            this.lblIssueType.Size = new System.Drawing.Size(74, 13);
            this.lblIssueType.TabIndex = 31;
            this.lblIssueType.Text = "Issue Type:";
            // 
            // lblOfferPrice
            // 
            this.lblOfferPrice.AutoSize = true;
            this.lblOfferPrice.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblOfferPrice.Location = new System.Drawing.Point(189, 6);
            this.lblOfferPrice.Name = "lblOfferPrice";
            this.lblOfferPrice.Size = new System.Drawing.Size(106, 13);
            this.lblOfferPrice.TabIndex = 29;
            this.lblOfferPrice.Text = "Floor/Offer Price:";
            // 
            // lblCutOfftime
            // 
            this.lblCutOfftime.AutoSize = true;
            this.lblCutOfftime.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCutOfftime.Location = new System.Drawing.Point(361, 6);
            this.lblCutOfftime.Name = "lblCutOfftime";
            this.lblCutOfftime.Size = new System.Drawing.Size(78, 13);
            this.lblCutOfftime.TabIndex = 27;
            this.lblCutOfftime.Text = "CutOff time:";
            // 
            // lblInvestRange
            // 
            this.lblInvestRange.AutoSize = true;
            this.lblInvestRange.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblInvestRange.Location = new System.Drawing.Point(1, 90);
            this.lblInvestRange.Name = "lblInvestRange";
            this.lblInvestRange.Size = new System.Drawing.Size(117, 13);
            this.lblInvestRange.TabIndex = 26;
            this.lblInvestRange.Text = "Investment Range:";
            // 
            // lblEndDate
            // 
            this.lblEndDate.AutoSize = true;
            this.lblEndDate.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblEndDate.Location = new System.Drawing.Point(1, 48);
            this.lblEndDate.Name = "lblEndDate";
            this.lblEndDate.Size = new System.Drawing.Size(64, 13);
            this.lblEndDate.TabIndex = 24;
            this.lblEndDate.Text = "End Date:";
            // 
            // lblLotSize
            // 
            this.lblLotSize.AutoSize = true;
            this.lblLotSize.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblLotSize.Location = new System.Drawing.Point(189, 48);
            this.lblLotSize.Name = "lblLotSize";
            this.lblLotSize.Size = new System.Drawing.Size(57, 13);
            this.lblLotSize.TabIndex = 23;
            this.lblLotSize.Text = "Lot Size:";
            // 
            // lblTickSize
            // 
            this.lblTickSize.AutoSize = true;
            this.lblTickSize.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTickSize.Location = new System.Drawing.Point(189, 27);
            this.lblTickSize.Name = "lblTickSize";
            this.lblTickSize.Size = new System.Drawing.Size(63, 13);
            this.lblTickSize.TabIndex = 22;
            this.lblTickSize.Text = "Tick Size:";
            // 
            // lblStartDate
            // 
            this.lblStartDate.AutoSize = true;
            this.lblStartDate.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblStartDate.Location = new System.Drawing.Point(1, 27);
            this.lblStartDate.Name = "lblStartDate";
            this.lblStartDate.Size = new System.Drawing.Size(71, 13);
            this.lblStartDate.TabIndex = 20;
            this.lblStartDate.Text = "Start Date:";
            // 
            // lblMinShares
            // 
            this.lblMinShares.AutoSize = true;
            this.lblMinShares.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMinShares.Location = new System.Drawing.Point(1, 6);
            this.lblMinShares.Name = "lblMinShares";
            this.lblMinShares.Size = new System.Drawing.Size(75, 13);
            this.lblMinShares.TabIndex = 19;
            this.lblMinShares.Text = "Min Shares:";
            // 
            // tmrOrderUnload
            // 
            this.tmrOrderUnload.Interval = 30000;
            this.tmrOrderUnload.Tick += new System.EventHandler(this.tmrOrderUnload_Tick);
            // 
            // grpOnlineHold
            // 
            this.grpOnlineHold.Controls.Add(this.txtPassword);
            this.grpOnlineHold.Controls.Add(this.lblPassword);
            this.grpOnlineHold.Controls.Add(this.btnHold);
            this.grpOnlineHold.Controls.Add(this.cboSettType);
            this.grpOnlineHold.Controls.Add(this.cboDPDetails);
            this.grpOnlineHold.Controls.Add(this.txtClientId);
            this.grpOnlineHold.Controls.Add(this.lblSettType);
            this.grpOnlineHold.Controls.Add(this.lblClientID);
            this.grpOnlineHold.Controls.Add(this.lblDPName);
            this.grpOnlineHold.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.grpOnlineHold.Location = new System.Drawing.Point(5, 197);
            this.grpOnlineHold.Name = "grpOnlineHold";
            this.grpOnlineHold.Size = new System.Drawing.Size(560, 69);
            this.grpOnlineHold.TabIndex = 2;
            this.grpOnlineHold.TabStop = false;
            this.grpOnlineHold.Text = "Client Details";
            // 
            // txtPassword
            // 
            this.txtPassword.Enabled = false;
            this.txtPassword.Location = new System.Drawing.Point(56, 42);
            this.txtPassword.Name = "txtPassword";
            this.txtPassword.Size = new System.Drawing.Size(103, 21);
            this.txtPassword.TabIndex = 6;
            this.txtPassword.Visible = false;
            // 
            // lblPassword
            // 
            this.lblPassword.AutoSize = true;
            this.lblPassword.Enabled = false;
            this.lblPassword.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPassword.Location = new System.Drawing.Point(2, 46);
            this.lblPassword.Name = "lblPassword";
            this.lblPassword.Size = new System.Drawing.Size(35, 13);
            this.lblPassword.TabIndex = 29;
            this.lblPassword.Text = "Pwd:";
            this.lblPassword.Visible = false;
            // 
            // btnHold
            // 
            this.btnHold.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnHold.Enabled = false;
            this.btnHold.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnHold.Location = new System.Drawing.Point(491, 41);
            this.btnHold.Name = "btnHold";
            this.btnHold.Size = new System.Drawing.Size(56, 23);
            this.btnHold.TabIndex = 6;
            this.btnHold.Text = "&Hold";
            this.btnHold.UseVisualStyleBackColor = true;
            this.btnHold.Click += new System.EventHandler(this.btnHold_Click);
            // 
            // cboSettType
            // 
            this.cboSettType.BackColor = System.Drawing.Color.White;
            this.cboSettType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboSettType.FormattingEnabled = true;
            this.cboSettType.Location = new System.Drawing.Point(193, 17);
            this.cboSettType.Name = "cboSettType";
            this.cboSettType.Size = new System.Drawing.Size(82, 21);
            this.cboSettType.TabIndex = 4;
            this.cboSettType.Visible = false;
            this.cboSettType.SelectedIndexChanged += new System.EventHandler(this.cboSettType_SelectedIndexChanged);
            // 
            // cboDPDetails
            // 
            this.cboDPDetails.BackColor = System.Drawing.Color.White;
            this.cboDPDetails.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboDPDetails.FormattingEnabled = true;
            this.cboDPDetails.Location = new System.Drawing.Point(345, 17);
            this.cboDPDetails.Name = "cboDPDetails";
            this.cboDPDetails.Size = new System.Drawing.Size(203, 21);
            this.cboDPDetails.TabIndex = 5;
            this.cboDPDetails.SelectedIndexChanged += new System.EventHandler(this.cboDPDetails_SelectedIndexChanged);
            // 
            // txtClientId
            // 
            this.txtClientId.BackColorDisabled = System.Drawing.Color.White;
            this.txtClientId.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtClientId.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtClientId.ForeColorDisabled = System.Drawing.SystemColors.ControlText;
            this.txtClientId.Location = new System.Drawing.Point(56, 17);
            this.txtClientId.Name = "txtClientId";
            this.txtClientId.Size = new System.Drawing.Size(103, 21);
            this.txtClientId.TabIndex = 1;
            this.txtClientId.TextChanged += new System.EventHandler(this.txtClientId_TextChanged);
            this.txtClientId.DoubleClick += new System.EventHandler(this.txtClientId_DoubleClick);
            // 
            // lblSettType
            // 
            this.lblSettType.AutoSize = true;
            this.lblSettType.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSettType.Location = new System.Drawing.Point(161, 21);
            this.lblSettType.Name = "lblSettType";
            this.lblSettType.Size = new System.Drawing.Size(30, 13);
            this.lblSettType.TabIndex = 5;
            this.lblSettType.Text = "Sett";
            this.lblSettType.Visible = false;
            // 
            // lblClientID
            // 
            this.lblClientID.AutoSize = true;
            this.lblClientID.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblClientID.Location = new System.Drawing.Point(2, 21);
            this.lblClientID.Name = "lblClientID";
            this.lblClientID.Size = new System.Drawing.Size(52, 13);
            this.lblClientID.TabIndex = 0;
            this.lblClientID.Text = "ClientId";
            // 
            // lblDPName
            // 
            this.lblDPName.AutoSize = true;
            this.lblDPName.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDPName.Location = new System.Drawing.Point(277, 21);
            this.lblDPName.Name = "lblDPName";
            this.lblDPName.Size = new System.Drawing.Size(66, 13);
            this.lblDPName.TabIndex = 28;
            this.lblDPName.Text = "DP Details";
            // 
            // grpOfferSelection
            // 
            this.grpOfferSelection.Controls.Add(this.txtAcquirerName);
            this.grpOfferSelection.Controls.Add(this.lblAcquirerName);
            this.grpOfferSelection.Controls.Add(this.btnProceed);
            this.grpOfferSelection.Controls.Add(this.cboOfferType);
            this.grpOfferSelection.Controls.Add(this.cboCompanyName);
            this.grpOfferSelection.Controls.Add(this.lblOfferType);
            this.grpOfferSelection.Controls.Add(this.lblCompanyName);
            this.grpOfferSelection.Controls.Add(this.lblExchClientId);
            this.grpOfferSelection.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.grpOfferSelection.Location = new System.Drawing.Point(5, 0);
            this.grpOfferSelection.Name = "grpOfferSelection";
            this.grpOfferSelection.Size = new System.Drawing.Size(560, 71);
            this.grpOfferSelection.TabIndex = 0;
            this.grpOfferSelection.TabStop = false;
            this.grpOfferSelection.Text = "Offer Selection";
            // 
            // txtAcquirerName
            // 
            this.txtAcquirerName.Enabled = false;
            this.txtAcquirerName.Location = new System.Drawing.Point(133, 43);
            this.txtAcquirerName.Name = "txtAcquirerName";
            this.txtAcquirerName.Size = new System.Drawing.Size(352, 21);
            this.txtAcquirerName.TabIndex = 3;
            // 
            // lblAcquirerName
            // 
            this.lblAcquirerName.AutoSize = true;
            this.lblAcquirerName.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblAcquirerName.Location = new System.Drawing.Point(2, 46);
            this.lblAcquirerName.Name = "lblAcquirerName";
            this.lblAcquirerName.Size = new System.Drawing.Size(125, 13);
            this.lblAcquirerName.TabIndex = 127;
            this.lblAcquirerName.Text = "Offer Acquirer Name";
            // 
            // btnProceed
            // 
            this.btnProceed.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnProceed.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnProceed.Location = new System.Drawing.Point(491, 41);
            this.btnProceed.Name = "btnProceed";
            this.btnProceed.Size = new System.Drawing.Size(66, 23);
            this.btnProceed.TabIndex = 4;
            this.btnProceed.Text = "&Proceed";
            this.btnProceed.UseVisualStyleBackColor = true;
            this.btnProceed.Click += new System.EventHandler(this.btnProceed_Click);
            // 
            // cboOfferType
            // 
            this.cboOfferType.BackColor = System.Drawing.Color.White;
            this.cboOfferType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboOfferType.FormattingEnabled = true;
            this.cboOfferType.Location = new System.Drawing.Point(37, 18);
            this.cboOfferType.Name = "cboOfferType";
            this.cboOfferType.Size = new System.Drawing.Size(88, 21);
            this.cboOfferType.TabIndex = 1;
            this.cboOfferType.SelectedIndexChanged += new System.EventHandler(this.cboOfferType_SelectedIndexChanged);
            // 
            // cboCompanyName
            // 
            this.cboCompanyName.BackColor = System.Drawing.Color.White;
            this.cboCompanyName.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboCompanyName.FormattingEnabled = true;
            this.cboCompanyName.Location = new System.Drawing.Point(224, 18);
            this.cboCompanyName.Name = "cboCompanyName";
            this.cboCompanyName.Size = new System.Drawing.Size(333, 21);
            this.cboCompanyName.TabIndex = 2;
            this.cboCompanyName.SelectedIndexChanged += new System.EventHandler(this.cboCompanyName_SelectedIndexChanged);
            // 
            // lblOfferType
            // 
            this.lblOfferType.AutoSize = true;
            this.lblOfferType.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblOfferType.Location = new System.Drawing.Point(2, 22);
            this.lblOfferType.Name = "lblOfferType";
            this.lblOfferType.Size = new System.Drawing.Size(34, 13);
            this.lblOfferType.TabIndex = 12;
            this.lblOfferType.Text = "Type";
            // 
            // lblCompanyName
            // 
            this.lblCompanyName.AutoSize = true;
            this.lblCompanyName.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCompanyName.Location = new System.Drawing.Point(125, 22);
            this.lblCompanyName.Name = "lblCompanyName";
            this.lblCompanyName.Size = new System.Drawing.Size(99, 13);
            this.lblCompanyName.TabIndex = 10;
            this.lblCompanyName.Text = "Company Name";
            // 
            // lblExchClientId
            // 
            this.lblExchClientId.AutoSize = true;
            this.lblExchClientId.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblExchClientId.Location = new System.Drawing.Point(9, 216);
            this.lblExchClientId.Name = "lblExchClientId";
            this.lblExchClientId.Size = new System.Drawing.Size(0, 13);
            this.lblExchClientId.TabIndex = 125;
            this.lblExchClientId.Visible = false;
            // 
            // grpOfferDetails
            // 
            this.grpOfferDetails.Controls.Add(this.pnlOfferDetails);
            this.grpOfferDetails.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.grpOfferDetails.Location = new System.Drawing.Point(5, 71);
            this.grpOfferDetails.Name = "grpOfferDetails";
            this.grpOfferDetails.Size = new System.Drawing.Size(560, 126);
            this.grpOfferDetails.TabIndex = 1;
            this.grpOfferDetails.TabStop = false;
            this.grpOfferDetails.Text = "Offer Details";
            // 
            // lblError
            // 
            this.lblError.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblError.ForeColor = System.Drawing.Color.Red;
            this.lblError.Location = new System.Drawing.Point(5, 351);
            this.lblError.Name = "lblError";
            this.lblError.Size = new System.Drawing.Size(360, 30);
            this.lblError.TabIndex = 33;
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCancel.Location = new System.Drawing.Point(503, 356);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(56, 23);
            this.btnCancel.TabIndex = 6;
            this.btnCancel.Text = "&Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnSubmit
            // 
            this.btnSubmit.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnSubmit.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSubmit.Location = new System.Drawing.Point(369, 356);
            this.btnSubmit.Name = "btnSubmit";
            this.btnSubmit.Size = new System.Drawing.Size(56, 23);
            this.btnSubmit.TabIndex = 4;
            this.btnSubmit.Text = "&Submit";
            this.btnSubmit.UseVisualStyleBackColor = true;
            this.btnSubmit.Click += new System.EventHandler(this.btnSubmit_Click);
            // 
            // btnBack
            // 
            this.btnBack.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnBack.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnBack.Location = new System.Drawing.Point(431, 356);
            this.btnBack.Name = "btnBack";
            this.btnBack.Size = new System.Drawing.Size(66, 23);
            this.btnBack.TabIndex = 5;
            this.btnBack.Text = "<<&Back";
            this.btnBack.UseVisualStyleBackColor = true;
            this.btnBack.Click += new System.EventHandler(this.btnBack_Click);
            // 
            // lblFacilitatorCode
            // 
            this.lblFacilitatorCode.AutoSize = true;
            this.lblFacilitatorCode.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblFacilitatorCode.Location = new System.Drawing.Point(8, 51);
            this.lblFacilitatorCode.Name = "lblFacilitatorCode";
            this.lblFacilitatorCode.Size = new System.Drawing.Size(100, 13);
            this.lblFacilitatorCode.TabIndex = 0;
            this.lblFacilitatorCode.Text = "Facilitator Code:";
            // 
            // grpOrderDetails
            // 
            this.grpOrderDetails.Controls.Add(this.lblOfferValue);
            this.grpOrderDetails.Controls.Add(this.txtOfferValue);
            this.grpOrderDetails.Controls.Add(this.lblPrice);
            this.grpOrderDetails.Controls.Add(this.txtRemarks);
            this.grpOrderDetails.Controls.Add(this.txtPriceI);
            this.grpOrderDetails.Controls.Add(this.txtFacilitatorCode);
            this.grpOrderDetails.Controls.Add(this.lblOfferQty);
            this.grpOrderDetails.Controls.Add(this.txtOfferQty);
            this.grpOrderDetails.Controls.Add(this.lblRemarks);
            this.grpOrderDetails.Controls.Add(this.lblFacilitatorCode);
            this.grpOrderDetails.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.grpOrderDetails.Location = new System.Drawing.Point(5, 272);
            this.grpOrderDetails.Name = "grpOrderDetails";
            this.grpOrderDetails.Size = new System.Drawing.Size(560, 76);
            this.grpOrderDetails.TabIndex = 3;
            this.grpOrderDetails.TabStop = false;
            this.grpOrderDetails.Text = "Order Details";
            // 
            // lblOfferValue
            // 
            this.lblOfferValue.AutoSize = true;
            this.lblOfferValue.BackColor = System.Drawing.Color.AliceBlue;
            this.lblOfferValue.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblOfferValue.Location = new System.Drawing.Point(345, 22);
            this.lblOfferValue.Name = "lblOfferValue";
            this.lblOfferValue.Size = new System.Drawing.Size(89, 13);
            this.lblOfferValue.TabIndex = 39;
            this.lblOfferValue.Text = "Offer Amount:";
            // 
            // txtOfferValue
            // 
            this.txtOfferValue.BackColor = System.Drawing.Color.White;
            this.txtOfferValue.BackColorDisabled = System.Drawing.Color.White;
            this.txtOfferValue.Enabled = false;
            this.txtOfferValue.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtOfferValue.ForeColorDisabled = System.Drawing.SystemColors.ControlText;
            this.txtOfferValue.Location = new System.Drawing.Point(437, 18);
            this.txtOfferValue.Name = "txtOfferValue";
            this.txtOfferValue.Size = new System.Drawing.Size(111, 21);
            this.txtOfferValue.TabIndex = 2;
            this.txtOfferValue.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtOfferValue.Enter += new System.EventHandler(this.txtOfferValue_Enter);
            // 
            // lblPrice
            // 
            this.lblPrice.AutoSize = true;
            this.lblPrice.BackColor = System.Drawing.Color.AliceBlue;
            this.lblPrice.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPrice.Location = new System.Drawing.Point(162, 22);
            this.lblPrice.Name = "lblPrice";
            this.lblPrice.Size = new System.Drawing.Size(73, 13);
            this.lblPrice.TabIndex = 37;
            this.lblPrice.Text = "Offer Price:";
            // 
            // txtRemarks
            // 
            this.txtRemarks.BackColorDisabled = System.Drawing.Color.White;
            this.txtRemarks.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtRemarks.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtRemarks.ForeColorDisabled = System.Drawing.SystemColors.ControlText;
            this.txtRemarks.Location = new System.Drawing.Point(437, 47);
            this.txtRemarks.Name = "txtRemarks";
            this.txtRemarks.Size = new System.Drawing.Size(111, 21);
            this.txtRemarks.TabIndex = 4;
            // 
            // txtPriceI
            // 
            this.txtPriceI.BackColor = System.Drawing.Color.White;
            this.txtPriceI.BackColorDisabled = System.Drawing.Color.White;
            this.txtPriceI.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtPriceI.ForeColorDisabled = System.Drawing.SystemColors.ControlText;
            this.txtPriceI.Location = new System.Drawing.Point(238, 18);
            this.txtPriceI.Name = "txtPriceI";
            this.txtPriceI.Size = new System.Drawing.Size(104, 21);
            this.txtPriceI.TabIndex = 1;
            this.txtPriceI.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtPriceI.TextChanged += new System.EventHandler(this.txtPriceI_TextChanged);
            this.txtPriceI.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtPriceI_KeyDown);
            this.txtPriceI.Leave += new System.EventHandler(this.txtPriceI_Leave);
            // 
            // txtFacilitatorCode
            // 
            this.txtFacilitatorCode.BackColorDisabled = System.Drawing.Color.White;
            this.txtFacilitatorCode.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtFacilitatorCode.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtFacilitatorCode.ForeColorDisabled = System.Drawing.SystemColors.ControlText;
            this.txtFacilitatorCode.Location = new System.Drawing.Point(112, 47);
            this.txtFacilitatorCode.MaxLength = 10;
            this.txtFacilitatorCode.Name = "txtFacilitatorCode";
            this.txtFacilitatorCode.Size = new System.Drawing.Size(112, 21);
            this.txtFacilitatorCode.TabIndex = 3;
            // 
            // lblOfferQty
            // 
            this.lblOfferQty.AutoSize = true;
            this.lblOfferQty.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblOfferQty.Location = new System.Drawing.Point(8, 22);
            this.lblOfferQty.Name = "lblOfferQty";
            this.lblOfferQty.Size = new System.Drawing.Size(65, 13);
            this.lblOfferQty.TabIndex = 36;
            this.lblOfferQty.Text = "Offer Qty:";
            // 
            // txtOfferQty
            // 
            this.txtOfferQty.BackColor = System.Drawing.Color.White;
            this.txtOfferQty.BackColorDisabled = System.Drawing.Color.White;
            this.txtOfferQty.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtOfferQty.ForeColorDisabled = System.Drawing.SystemColors.ControlText;
            this.txtOfferQty.Location = new System.Drawing.Point(76, 18);
            this.txtOfferQty.Name = "txtOfferQty";
            this.txtOfferQty.Size = new System.Drawing.Size(83, 21);
            this.txtOfferQty.TabIndex = 0;
            this.txtOfferQty.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtOfferQty.TextChanged += new System.EventHandler(this.txtOfferQty_TextChanged);
            this.txtOfferQty.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtOfferQty_KeyDown);
            this.txtOfferQty.Leave += new System.EventHandler(this.txtOfferQty_Leave);
            // 
            // lblRemarks
            // 
            this.lblRemarks.AutoSize = true;
            this.lblRemarks.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblRemarks.Location = new System.Drawing.Point(345, 51);
            this.lblRemarks.Name = "lblRemarks";
            this.lblRemarks.Size = new System.Drawing.Size(63, 13);
            this.lblRemarks.TabIndex = 2;
            this.lblRemarks.Text = "Remarks:";
            // 
            // frmOfferToBuyOrderEntry
            // 
            this.AcceptButton = this.btnProceed;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.AliceBlue;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(566, 390);
            this.ControlBox = false;
            this.Controls.Add(this.grpOrderDetails);
            this.Controls.Add(this.btnBack);
            this.Controls.Add(this.btnSubmit);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.lblError);
            this.Controls.Add(this.grpOfferSelection);
            this.Controls.Add(this.grpOfferDetails);
            this.Controls.Add(this.grpOnlineHold);
            this.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmOfferToBuyOrderEntry";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "Application Form";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmOfferToBuyOrderEntry_FormClosed);
            this.Load += new System.EventHandler(this.frmOfferToBuyOrderEntry_Load);
            this.pnlOfferDetails.ResumeLayout(false);
            this.pnlOfferDetails.PerformLayout();
            this.grpOnlineHold.ResumeLayout(false);
            this.grpOnlineHold.PerformLayout();
            this.grpOfferSelection.ResumeLayout(false);
            this.grpOfferSelection.PerformLayout();
            this.grpOfferDetails.ResumeLayout(false);
            this.grpOrderDetails.ResumeLayout(false);
            this.grpOrderDetails.PerformLayout();
            this.ResumeLayout(false);

		}
		#endregion
		#endregion

    }
}
