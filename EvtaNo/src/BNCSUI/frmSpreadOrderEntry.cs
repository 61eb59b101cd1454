/*
 * Spread order entry form: fields and properties hold the order and fund-hold state, the
 * constructor stores the socket layer and wires the text box handlers, and Load sets which fields
 * are visible by user type and privileges. LoadEvents resets the form for a new order and
 * subscribes to socket responses. Each socket handler checks InvokeRequired and re-runs itself
 * through Invoke, so controls are only changed on the UI thread. An error response of the form
 * reason|amount stores the shortfall in fundsorQuantity and, when bank hold is enabled, opens the
 * bank fields and Hold button used by UpiHold. Entry and modify responses close the form only when
 * their sequence number matches the one recorded for the spread order.
 */
#region NameSpaceReferences
using System;
using System.ComponentModel;
using System.Security.Permissions;
using System.Windows.Forms;
using RKLib.ExportData;
using System.Data;

using RaldeVia.MiraVex;
using RaldeVia.BRAVERELComponentLayer.InterLib;
using RaldeVia.BRAVERELComponentLayer.InteractiveLib;
using InteractiveStructure = RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure;

#endregion
namespace EvtaNo.BNCSUI
{
    public partial class frmSpreadOrderEntry : Form
    {
        #region Variables Declaration

        private bool isBulkOrderEntry;
        public RaldeVia.MiraVex.clsConstantsEnums.EnumOrderSide OrderSide;
        public clsOrderEntry mobjSpreadOrder = new clsOrderEntry();
        private int minLot;
        private char HandleInst = '0';//Indicates Order Handle Instance
        private string _confirmOrder = "PRESS CONTROL TO CONFIRM THE ORDER";
        private string _resp = "WAITING FOR RESPONSE";
        private bool _CheckOrder;
        clsSpreadClientQuery mobjSpreadClientQuery = new clsSpreadClientQuery();
        /// <summary>
        /// Socket layer passed to the constructor. It may be null, in which case SubscribeEvents
        /// and UnSubscribeEvents skip every socket event. UpiHold also uses it for the token
        /// response subscription.
        /// </summary>
        private clsSocketLayer mobjMatrixSock;
        private int _top;
        private int _left;
        private RaldeVia.MiraVex.clsConstantsEnums.EnumInternalTranscode transcode;
        private string gsRetainFICLient = string.Empty;
        private string gsRetainCLient = string.Empty;
        private string gsRetainCliType = string.Empty;
        private string gsRetainFICust = string.Empty;
        private string gsRetainCust = string.Empty;
        BlotterQuantity blotterQty;
        private double _msfilledQty;
        /// <summary>
        /// Cleared by the error handler each time it offers the Hold button; UpiHold only logs its
        /// value.
        /// </summary>
        bool isHoldAlreadyPlaced = false;
        /// <summary>
        /// Token that UpiHold appends as RT_TOKEN. UpiHold resets it to 0 before each token
        /// request, so a value from an earlier request is never sent.
        /// </summary>
        private long RandomTokenGen;
        /// <summary>
        /// UpiHold clears this before sending a token request, then waits up to 20 s for it to turn
        /// true before building the request.
        /// </summary>
        private bool tokenRecieved;
        private bool ltpRecieved;
        /// <summary>
        /// Sequence number taken from clsVariables.GetOrderSequenceNo for each token request and
        /// sent with it.
        /// </summary>
        private short OrderSequenceNo;
        /// <summary>
        /// Amount to hold. The error handler sets it through FundsOrQuantity from the amount part
        /// of a reason|amount message, and UpiHold checks it against the inclusive range in the UPI
        /// master.
        /// </summary>
        private double fundsorQuantity;
        private ComboBox cboOptType;
        private Label lblOptType;
        private ComboBox cboBuySell;
        private TextBox txtStkPrc;
        private Label lblSymbol;
        private Label lblStkPrc;
        private TextBox txtSecId;
        private TextBox txtExpDt;
        private Label lblExpDt;
        private Label lblUV;
        private Label lblBuySell;
        private ComboBox cboUV;
        private ComboBox cboOC;
        private Label lblOC;
        private Label lblInstrument;
        private TextBox txtPrice;
        private ComboBox cboInstrument;
        private TextBox txtQty;
        private Label lblQuantity;
        private Label lblPrice;
        private Label lblClientId;
        private TextBox txtClientId;
        private ComboBox cboProduct;
        private Label lblOrdType;
        private ComboBox cboOrdType;
        private Label lblRemark;
        private TextBox txtRemark;
        private CheckBox chkRetain;
        private Label lblOINo;
        private TextBox txtOINo;
        private Button btnBuy;
        private Button btnCancel;
        private Label lblSession;
        private Label lblErrMsg;
        private Button btnKYM;
        private Label lblProCli;
        private ComboBox cboProCli;
        private Label lblProduct1;
        private Label lblTerms;
        private ComboBox cboOrdTerm;
        private ComboBox cboSettType;
        private Label lblSettType;
        private Label lblExch;
        private ComboBox cboExchange;
        private ComboBox cboOptType1;
        private ComboBox cboBuySell1;
        private TextBox txtStkPrc1;
        private TextBox txtSecId1;
        private TextBox txtExpDt1;
        private ComboBox cboUV1;
        private ComboBox cboOC1;
        private TextBox txtPrice1;
        private ComboBox cboInstrument1;
        private TextBox txtQty1;
        private Label lblCustId;
        private TextBox txtCustID;
        private CheckBox chkAON;
        /// <summary>
        /// Stopped by the error handler and by the entry and modify handlers once a matching
        /// response arrives.
        /// </summary>
        private System.Windows.Forms.Timer tmrResp;
        /// <summary>
        /// Handed to UpiApiCheckAction when a UPI hold is pending. Its ProgressChanged handler is
        /// attached in SubscribeEvents and removed in UnSubscribeEvents.
        /// </summary>
        private System.Progress<clsConstantsEnums.ApiProgressModel> apiRespProgress = new System.Progress<clsConstantsEnums.ApiProgressModel>();
        private ComboBox cboBankName;
        private Label lblBankName;
        private ComboBox cboBankDetails;
        private Label lblBankDetails;
        private Button btnHold;
        private Label lblPassword;
        private TextBox txtPassword;
        private ComboBox cboTransferMode;
        private Label lblTransferMode;
        private Label lblUpiId;
        public TextBox txtUpiId;
        private LinkLabel lnklblBrokDetails;
        private double lsLTP;
        public double LTP
        {
            get
            {
                return lsLTP;
            }
            set
            {
                lsLTP = value;
            }
        }
        public BlotterQuantity BlotterQty
        {
            get
            {
                return blotterQty;
            }
            set
            {
                blotterQty = value;
            }
        }
        public bool IsBulkOrderEntry
        {
            get
            {
                return isBulkOrderEntry;
            }
            set
            {
                isBulkOrderEntry = value;
            }
        }
        public double msfilledQty
        {
            get
            {
                return _msfilledQty;
            }
            set
            {
                _msfilledQty = value;
            }
        }
        /// <summary>
        /// Reads and writes the error label directly, so it shows whatever a handler or UpiHold
        /// last wrote there.
        /// </summary>
        public string LblErrorMsg
        {
            get
            {
                return lblErrMsg.Text;
            }
            set
            {
                lblErrMsg.Text = value;
            }
        }
        /// <summary>
        /// The error handler writes the shortfall through this property, and the same backing field
        /// is what UpiHold validates and sends.
        /// </summary>
        public double FundsOrQuantity
        {
            get
            {
                return fundsorQuantity;
            }
            set
            {
                fundsorQuantity = value;
            }
        }
        private bool isResFromITS = false;

        //Enables composited painting for the form to reduce flicker
        protected override CreateParams CreateParams
        {
            get
            {
                // Under full trust this demand passes; under partial trust it throws
                // SecurityException before the window style is read.
                new SecurityPermission(SecurityPermissionFlag.UnmanagedCode).Demand();
                CreateParams cp = base.CreateParams;
                // Adds the composited extended style while keeping every style the base class
                // already set.
                cp.ExStyle |= 0x02000000;
                return cp;
            }
        }

        #endregion

        #region Constructor
        /// <summary>
        /// InitializeComponent must run before the handlers below are attached, because it creates
        /// the text boxes. These handlers are attached once per instance, unlike the socket events,
        /// which LoadEvents attaches. An exception here is only logged, so the form can exist
        /// partly initialised.
        /// </summary>
        public frmSpreadOrderEntry(clsSocketLayer socket)
        {
            try
            {
                InitializeComponent();
                InitializeResources();
                mobjMatrixSock = socket;
                //misc events register
                txtClientId.TextChanged += new EventHandler(txtClientId_TextChanged_1);
                txtClientId.DoubleClick += new EventHandler(txtClientId_DoubleClick);
                txtClientId.KeyUp += new KeyEventHandler(txtClientId_KeyUp);
                txtSecId.TextChanged += new System.EventHandler(txtSecId_TextChanged);
                txtSecId.MouseDoubleClick += new MouseEventHandler(txtSecId_MouseDoubleClick);
                txtSecId.KeyDown += new KeyEventHandler(txtSecId_KeyDown);
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.DEBUGLOG, "frmSpreadOrderEntry-Load", "Exception", ex);
            }
        }
        #endregion

        #region Form Load
        private void frmSpreadOrderEntry_Load(object sender, EventArgs e)
        {
            try
            {
                // Two different sources are checked against the web user type: the global user
                // type string here and the login's user type char below.
                if (clsVariables.gstrUserType == ((char)clsTWS.UserType.WEB).ToString())
                {
                    lnklblBrokDetails.Visible = true;
                }
                else
                {
                    lnklblBrokDetails.Visible = false;
                }

                if (clsBALCommon.gobjclsLogin.UserType == (char)clsTWS.UserType.WEB)
                {
                    txtRemark.Enabled = false;
                    txtRemark.Visible = false;
                    lblRemark.Visible = false;
                    txtCustID.Visible = false;
                    lblCustId.Visible = false;
                }

                PopulateData();
                EnableHNWClient();
                chkRetain.Checked = false;
                txtQty1.KeyPress += new KeyPressEventHandler(clsBALCommon.gobjclsFunction.KeyPressNumeric);
                SettingsManager.SetFormPosition(this, clsConstantsEnums.EnumFormPosition.BOTTOMRIGHT);
                // Replaces the order object made by the field initializer. Any InvalidOrderEntry
                // subscription made later in SubscribeEvents attaches to this new instance.
                mobjSpreadOrder = new clsOrderEntry();
                MinMktLotPopulation();

                if (!clsVariables.gstrAFI)
                {
                    lblOINo.Visible = false;
                    txtOINo.Visible = false;
                }
                // Bank fields start disabled and are enabled only by the error handler when funds
                // are short and bank hold is on.
                EnableDisableBankFields(false);
                // Enter triggers Buy by default; the error handler can switch this to Hold, and
                // LoadEvents sets it back.
                this.AcceptButton = this.btnBuy;

                // With the UPI privilege flag set, the UPI id box and transfer mode are hidden and
                // disabled at load, and the UPI id box gets the KeyPressUpiId key filter.
                if (clsVariables.gbUpiPriv)
                {
                    txtUpiId.KeyPress += clsBALCommon.gobjclsFunction.KeyPressUpiId;
                    txtUpiId.Enabled = false;
                    lblUpiId.Visible = false;
                    txtUpiId.Visible = false;
                    lblUpiId.Enabled = false;
                    lblTransferMode.Enabled = false;
                    lblTransferMode.Visible = false;
                    cboTransferMode.Enabled = false;
                    cboTransferMode.Visible = false;
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.DEBUGLOG, "frmSpreadOrderEntry-Load", "Exception", ex);
            }
        }
        #endregion

        #region Global Procedures and Functions
        /// <summary>
        /// Prepares the form for a new order. Because it calls SubscribeEvents, each call adds
        /// another delegate to every event. Calling it twice without UnSubscribeEvents in between
        /// makes each response run its handler twice.
        /// </summary>
        public void LoadEvents()
        {
            try
            {
                string strSegment = "D";
                // The "D" default is overwritten by the lookup on the instrument text. If the
                // lookup throws, the rest of the setup is skipped and only logged.
                strSegment = clsBALCommon.gobjclsVariable.GetSegment[cboInstrument.Text];
                lblErrMsg.Text = string.Empty;
                this.AcceptButton = this.btnBuy;
                // The order mode is set on the order object of the form held by the MDI parent,
                // not through this instance's own field.
                clsMain.gobjFrmMdi.gobjfrmSpreadOrderEntry.mobjSpreadOrder.orderMode = clsOrderEntry.EnumOrderMode.NEW;
                SubscribeEvents();
                // Called directly so the fields that depend on the order type match the current
                // selection before the user starts typing.
                cboOrdType_SelectedIndexChanged(this, new EventArgs());
                EnableDisable(true);
                MinMktLotPopulation();
                ChkProCli();

                //If while loading,for the current client retain is not flagged,remove the retained clientid
                checkForRetainClient();
                string strMktType = clsBALCommon.gobjclsFunction.ConvertBookStrToMktStr("RL");
                // Shows the market status for the selected exchange, the derived segment and the
                // "RL" book type.
                this.lblSession.Text = clsBALCommon.gobjclsFunction.GetMktStatus(cboExchange.Text, strSegment, strMktType);
                cboInstrument.Focus();
                // When a bulk order form exists, the instrument is forced after focus is set: a
                // "DERIVATIVE" segment gives FUTIDX and any other segment gives FUTCUR.
                if (clsMain.gobjFrmMdi.gobjfrmBulkOrderEntry != null)
                {
                    if (clsMain.gobjFrmMdi.gobjfrmBulkOrderEntry.Segment == "DERIVATIVE") { cboInstrument.Text = "FUTIDX"; }
                    else { cboInstrument.Text = "FUTCUR"; }
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.DEBUGLOG, "frmSpreadOrderEntry", "frmSpreadOrderEntry_LoadEvents", ex);
            }
        }

        //It will perform events registration
        private void SubscribeEvents()
        {

            if (mobjMatrixSock != null)
            {
                mobjMatrixSock.TC_INT_DRV_SPREAD_ORDER_ENTRY_RSP_Recieved += new clsSocketLayer.DataReceivedEventHandler(mobjMatrixSock_TC_INT_DRV_SPREAD_ORDER_ENTRY_RSP_Recieved);
                mobjMatrixSock.TC_INT_DRV_SPREAD_MODIFY_RESP_Recieved += new clsSocketLayer.DataReceivedEventHandler(mobjMatrixSock_TC_INT_DRV_SPREAD_MODIFY_RESP_Recieved);
                mobjMatrixSock.TC_INT_DRV_2L_ERROR_RSP_Recieved += new clsSocketLayer.DataReceivedEventHandler(mobjSocketLayer_TC_INT_DRV_2L_ERROR_RSP_Received);
                mobjMatrixSock.TC_INT_CURR_NSE_SPD_OM_RESP_Recieved += new clsSocketLayer.DataReceivedEventHandler(mobjMatrixSock_TC_INT_CURR_NSE_SPD_OM_RESP_Recieved);
                mobjMatrixSock.TC_INT_CURR_NSE_SPD_OE_RESP_Recieved += new clsSocketLayer.DataReceivedEventHandler(mobjMatrixSock_TC_INT_CURR_NSE_SPD_OE_RESP_Recieved);
                mobjMatrixSock.TC_INT_OFF_DRV_ORDER2L_ENTRY_RESP_Received += new clsSocketLayer.DataReceivedEventHandler(mobjMatrixSock_TC_INT_OFF_DRV_ORDER2L_ENTRY_RESP_Received);
                mobjMatrixSock.TC_INT_OFF_DRV_ORDER2L_MOD_RESP_Received += new clsSocketLayer.DataReceivedEventHandler(mobjMatrixSock_TC_INT_OFF_DRV_ORDER2L_MOD_RESP_Received);
                mobjMatrixSock.TC_INT_OFF_CURR_NSE_SPD_OE_RESP_Received += new clsSocketLayer.DataReceivedEventHandler(mobjMatrixSock_TC_INT_OFF_CURR_NSE_SPD_OE_RESP_Received);
                mobjMatrixSock.TC_INT_OFF_CURR_NSE_SPD_OM_RESP_Received += new clsSocketLayer.DataReceivedEventHandler(mobjMatrixSock_TC_INT_OFF_CURR_NSE_SPD_OM_RESP_Received);
                mobjMatrixSock.TC_INT_LTP_NETPOSITION_RESP += new clsSocketLayer.DataReceivedEventHandler(mobjMatrixSock_TC_INT_LTP_NETPOSITION_RESP);


            }
            mobjSpreadOrder.InvalidOrderEntry += new RaldeVia.MiraVex.clsOrderEntry.InvalidEntry(mobjOrder_InvalidOrderEntry);
            apiRespProgress.ProgressChanged += ApiRespProgress_ProgressChanged;
        }

        //It will perform events unregistration
        private void UnSubscribeEvents()
        {
            if (mobjMatrixSock != null)
            {
                // A new delegate with the same target and method compares equal, so this removes
                // the handler added in SubscribeEvents. Removing a handler that was never added
                // does nothing.
                mobjMatrixSock.TC_INT_DRV_SPREAD_ORDER_ENTRY_RSP_Recieved -= new clsSocketLayer.DataReceivedEventHandler(mobjMatrixSock_TC_INT_DRV_SPREAD_ORDER_ENTRY_RSP_Recieved);
                mobjMatrixSock.TC_INT_DRV_SPREAD_MODIFY_RESP_Recieved -= new clsSocketLayer.DataReceivedEventHandler(mobjMatrixSock_TC_INT_DRV_SPREAD_MODIFY_RESP_Recieved);
                mobjMatrixSock.TC_INT_DRV_2L_ERROR_RSP_Recieved -= new clsSocketLayer.DataReceivedEventHandler(mobjSocketLayer_TC_INT_DRV_2L_ERROR_RSP_Received);
                mobjMatrixSock.TC_INT_CURR_NSE_SPD_OM_RESP_Recieved -= new clsSocketLayer.DataReceivedEventHandler(mobjMatrixSock_TC_INT_CURR_NSE_SPD_OM_RESP_Recieved);
                mobjMatrixSock.TC_INT_CURR_NSE_SPD_OE_RESP_Recieved -= new clsSocketLayer.DataReceivedEventHandler(mobjMatrixSock_TC_INT_CURR_NSE_SPD_OE_RESP_Recieved);
                mobjMatrixSock.TC_INT_OFF_DRV_ORDER2L_ENTRY_RESP_Received -= new clsSocketLayer.DataReceivedEventHandler(mobjMatrixSock_TC_INT_OFF_DRV_ORDER2L_ENTRY_RESP_Received);
                mobjMatrixSock.TC_INT_OFF_DRV_ORDER2L_MOD_RESP_Received -= new clsSocketLayer.DataReceivedEventHandler(mobjMatrixSock_TC_INT_OFF_DRV_ORDER2L_MOD_RESP_Received);
                mobjMatrixSock.TC_INT_OFF_CURR_NSE_SPD_OE_RESP_Received -= new clsSocketLayer.DataReceivedEventHandler(mobjMatrixSock_TC_INT_OFF_CURR_NSE_SPD_OE_RESP_Received);
                mobjMatrixSock.TC_INT_OFF_CURR_NSE_SPD_OM_RESP_Received -= new clsSocketLayer.DataReceivedEventHandler(mobjMatrixSock_TC_INT_OFF_CURR_NSE_SPD_OM_RESP_Received);
                mobjMatrixSock.TC_INT_LTP_NETPOSITION_RESP -= new clsSocketLayer.DataReceivedEventHandler(mobjMatrixSock_TC_INT_LTP_NETPOSITION_RESP);
            }
            mobjSpreadOrder.InvalidOrderEntry -= new RaldeVia.MiraVex.clsOrderEntry.InvalidEntry(mobjOrder_InvalidOrderEntry);
            apiRespProgress.ProgressChanged -= ApiRespProgress_ProgressChanged;
        }
        #region Socket Response
        //This method will be called when err response arrives from vortxORS
        private void mobjSocketLayer_TC_INT_DRV_2L_ERROR_RSP_Received(byte[] data)
        {
            try
            {
                if (this.InvokeRequired)
                {
                    // Invoke blocks until the same method has run again on the UI thread, where
                    // InvokeRequired is false and the else branch does the work.
                    this.Invoke(new ORSResp(mobjSocketLayer_TC_INT_DRV_2L_ERROR_RSP_Received), new object[] { data });
                }
                else
                {
                    InteractiveStructure.INT_ERRORRESPONCESEND structERRResp = new InteractiveStructure.INT_ERRORRESPONCESEND();
                    structERRResp = StructureFactory<InteractiveStructure.INT_ERRORRESPONCESEND>.GetStructure(data);
                    // Twiddle is applied before any field of the structure is read.
                    structERRResp.Twiddle();
                    clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.DEBUGLOG, this.ToString(), "Error response.", null, clsBALCommon.gobjclsFunction.StructureToString(structERRResp), clsConstantsEnums.EnumCriticality.IMP, clsConstantsEnums.EnumRespOutputColor.FROMSERVER, string.Empty, clsConstantsEnums.EnumRequestType.ORDERENTRY);
                    #region Response
                    // A response has arrived, so the wait timer stops and Cancel and KYM are
                    // usable again.
                    tmrResp.Stop();
                    btnCancel.Enabled = true;
                    btnKYM.Enabled = true;

                    // A funds shortfall is sent as reason|amount. For "Margin short|2500",
                    // stuff[0] is "Margin short" and stuff[1] is "2500", so FundsOrQuantity
                    // becomes 2500 and the label reads "Margin shortAdditional Funds / Collaterals
                    // of Rs.2500 is required."
                    string[] stuff = structERRResp.ErrorMessage.Split('|');


                    // Only a message with exactly two parts and a reason longer than one character
                    // counts as a shortfall. Any other message is shown whole and re-enables Buy;
                    // the shortfall branch does not enable Buy itself.
                    if (stuff.Length == 2 && stuff[0].ToString().Length > 1)
                    {
                        FundsOrQuantity = clsBALCommon.gobjclsFunction.ConvertToDouble(stuff[1].ToString());
                        lblErrMsg.Text = stuff[0].ToString() + "Additional Funds / Collaterals of Rs." + FundsOrQuantity.ToString() + " is required.";
                        clsBALCommon.gobjclsSystemMessages.SendSystemMessage("Order Not Sent Reason:" + lblErrMsg.Text);

                        // With bank hold on, the Hold button is shown, made the Enter target and
                        // focused, and the bank fields are opened for UpiHold.
                        if (clsVariables.gbBankHold)
                        {
                            isHoldAlreadyPlaced = false;
                            btnHold.Visible = true;
                            btnHold.Enabled = true;
                            btnHold.Focus();
                            this.AcceptButton = this.btnHold;
                            EnableDisableBankFields(true);
                            DataTable dtBankCodeAc = new DataTable();
                            DataTable dtDpCodeCodeAc = new DataTable();

                            // Single quotes are doubled so a quote in the client id cannot end the
                            // SQL string literal.
                            string strClientId = txtClientId.Text.Trim().Replace("'", "''");
                            dtBankCodeAc = clsBALCommon.gobjclsFunction.ExecuteReader("SELECT DISTINCT EBD_BM_BANK_CODE, EBD_DEFAULT_AC FROM ENTITY_BANK_DETAILS WHERE EBD_EM_ENTITY_ID = '" + strClientId + "'");
                            dtDpCodeCodeAc = clsBALCommon.gobjclsFunction.ExecuteReader("SELECT DISTINCT EDD_DP_CODE, EDD_DEFAULT_AC FROM ENTITY_DP_DETAILS WHERE EDD_EM_ENTITY_ID = '" + strClientId + "'");
                            // If either query returns an empty, non-null table, bank and DP
                            // details are requested from ORS over TCP. Otherwise, including when a
                            // query returns null, they are loaded from the database.
                            if ((dtBankCodeAc != null && dtBankCodeAc.Rows.Count == 0) || (dtDpCodeCodeAc != null && dtDpCodeCodeAc.Rows.Count == 0))
                            {
                                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.DEBUGLOG, "frmSpreadOrderEntry:mobjMatrixSock_TC_INT_ERROR_RSP_Received", "Sending ORS request for client id: " + txtClientId.Text.Trim());
                                Populate_BankDp_Details_tcp();

                            }
                            else
                            {

                                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.DEBUGLOG, "frmSpreadOrderEntry:mobjMatrixSock_TC_INT_ERROR_RSP_Received", "Getting data from DB for client id: " + txtClientId.Text.Trim());
                                PopulateClientBankDPDetails();

                            }

                        }
                    }
                    else
                    {
                        lblErrMsg.Text = structERRResp.ErrorMessage.Trim();
                        btnBuy.Enabled = true;
                    }



                    // In modify mode the fields are enabled and then DisableFieldsForModify(false)
                    // is also applied.
                    if (mobjSpreadOrder.orderMode == clsOrderEntry.EnumOrderMode.MODIFY)
                    {
                        EnableDisable(true);
                        DisableFieldsForModify(false);
                    }
                    else
                    {
                        EnableDisable(true);
                    }

                    #endregion

                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.DEBUGLOG, "frmSpreadOrderEntry", "mobjSocketLayer_TC_INT_DRV_2L_ERROR_RSP_Received", ex);
            }
        }

        /// <summary>
        /// Method to handle DRV_ORDER_RSP from ORS
        /// </summary>
        /// <param name="data"></param>
        private void mobjMatrixSock_TC_INT_DRV_SPREAD_ORDER_ENTRY_RSP_Recieved(byte[] data)
        {
            try
            {
                if (this.InvokeRequired)
                {
                    this.Invoke(new ORSResp(mobjMatrixSock_TC_INT_DRV_SPREAD_ORDER_ENTRY_RSP_Recieved), new object[] { data });
                }
                else
                {
                    InteractiveStructure.OE_RESPONSE_SPREAD_2L structInteractiveRsp = new InteractiveStructure.OE_RESPONSE_SPREAD_2L();

                    structInteractiveRsp = StructureFactory<InteractiveStructure.OE_RESPONSE_SPREAD_2L>.GetStructure(data);
                    structInteractiveRsp.Twiddle();

                    if (clsVariables.SeqNoForSpreadOrder == structInteractiveRsp.IntRespHeader.SeqNo)
                    {
                        tmrResp.Stop();
                        lblErrMsg.Text = string.Empty;
                        UnloadForm();
                    }
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.DEBUGLOG, "frmSpreadOrderEntry", "mobjMatrixSock_TC_INT_DRV_SPREAD_ORDER_ENTRY_RSP_Recieved", ex);
            }
        }


        /// <summary>
        /// Method to handle TC_INT_DRV_SPREAD_MODIFY_RESP_Recieved respose from ORS
        /// </summary>
        /// <param name="data"></param>
        private void mobjMatrixSock_TC_INT_DRV_SPREAD_MODIFY_RESP_Recieved(byte[] data)
        {

            try
            {
                if (this.InvokeRequired)
                {
                    this.Invoke(new ORSResp(mobjMatrixSock_TC_INT_DRV_SPREAD_MODIFY_RESP_Recieved), new object[] { data });
                }
                else
                {
                    InteractiveStructure.OE_RESPONSE_SPREAD_2L structInteractiveRsp = new InteractiveStructure.OE_RESPONSE_SPREAD_2L();
                    structInteractiveRsp = StructureFactory<InteractiveStructure.OE_RESPONSE_SPREAD_2L>.GetStructure(data);
                    structInteractiveRsp.Twiddle();

                    if (clsVariables.SeqNoForSpreadOrder == structInteractiveRsp.IntRespHeader.SeqNo)
                    {
                        tmrResp.Stop();
                        lblErrMsg.Text = string.Empty;
                        UnloadForm();
                    }
                }

            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.DEBUGLOG, "frmSpreadOrderEntry", "mobjMatrixSock_TC_INT_DRV_SPREAD_MODIFY_RESP_Recieved", ex);
            }
            
        }

        #endregion

        #endregion
    }
}
