/*
 * A Windows Forms dialog for entering and modifying derivative orders. The constructor builds the
 * controls and keeps the socket layer. The Load handler sets which controls are visible and which
 * key filters apply, and LoadEvents resets the form before each new order. Socket callbacks arrive
 * as raw byte arrays and are moved onto the UI thread before they are parsed. When a modify
 * response matches the sequence number held in clsVariables.SeqNoForDrv, or any non-'M' offline
 * response arrives, the response timer stops, the error labels are cleared and unloadForm is
 * called.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using RaldeVia.MiraVex;
using Interactive = RaldeVia.BRAVERELComponentLayer;

namespace EvtaNo.BNCSUI
{
    public partial class frmOrderEntryDrv : Form
    {
        #region "Member Variables"
        private char HandleInst='0';
        private bool populateInstrument;
        /// <summary>
        /// The constructor subscribes InvalidOrderEntry on the instance created here. The Load
        /// handler later assigns a fresh clsOrderEntry to this field, and LoadEvents reads its
        /// orderMode.
        /// </summary>
        public clsOrderEntry mobjOrder = new clsOrderEntry();
        private bool isBulkOrderEntry;
        public clsConstantsEnums.EnumOrderSide OrderSide;
        private bool isFormLoaded;
        private int minLot;
        // Added for checking order
        private bool _CheckOrder;
        private BlotterQuantity blotterQty;
        private int _top;
        private int _left;
        /// <summary>
        /// The socket layer passed to the constructor. Its order responses reach the handlers below
        /// as byte arrays, often on a thread other than the UI thread.
        /// </summary>
        clsSocketLayer mobjMatrixSock;
        private clsConstantsEnums.EnumInternalTranscode transcode;
        private double ldqtyToBeSquaredOff;
        private bool isSqureOff;
        private bool isResFromITS;
        private double ldTriggerPrice;
        private int SeqNoForDrvCoverOpen = 0;//Cover Order
        private double SLTPLmtPct;//CoverOrder
        private clsCoverOrders.CoverOrderLimitPrice LimitPriceRequestParameters;
        private string _confirmOrder = "PRESS CONTROL TO CONFIRM THE ORDER";
        private string _resp = "WAITING FOR RESPONSE";
        private long RandomTokenGen;
        private bool tokenRecieved;
        private short OrderSequenceNo = 0;
        private bool isHoldAlreadyPlaced;
        #endregion "End Of Member Variables"
        #region "Public Properties"
        public double Leg2Price = 0;
        public double TrailPrice = 0;
        public double TrailAmt = 0;
        public double BookProfit = 0;
        public short ATOrderType = 0;
        public double TrailingOrderRefID = 0;
        public char TrlAtMktFlag = 'N';
        private string lsBuySell, lsSegment;
        public string msBuySell
        {
            get
            {
                return lsBuySell;
            }
            set
            {
                lsBuySell = value;
            }
        }
        public string msSegment
        {
            get
            {
                return lsSegment;
            }
            set
            {
                lsSegment = value;
            }
        }

        private bool _isLoaded;

        public bool isLoaded
        {
            get { return _isLoaded; }
            set { _isLoaded = value; }
        }
        public BlotterQuantity BlotterQty
        {
            get { return blotterQty; }
            set { blotterQty = value; }
        }


        /// <summary>
        /// Reads and writes the price-freeze label directly, so outside code can show or clear that
        /// message. LoadEvents and the matching modify response both set it to empty.
        /// </summary>
        public string LblPriceFreezeErrMsg
        {
            get
            {
                return lblPriceFreezeErrMsg.Text;
            }
            set
            {
                lblPriceFreezeErrMsg.Text = value;
            }

        }
        /// <summary>
        /// Same pass-through as above, for the general error label.
        /// </summary>
        public string LblErrorMsg
        {
            get {  return lblErrMsg.Text; }
            set { lblErrMsg.Text = value; }

        }

        public bool IsBulkOrderEntry
        {
            get { return isBulkOrderEntry; }
            set { isBulkOrderEntry = value; }
        }

        private bool validateRemoteModifyResp;
        private Interactive.InteractiveLib.InteractiveStructure.DRV_ORDERS_RESP checkRemoteModifyResp;

        private double _msfilledQty;

        public double msfilledQty
        {
            get { return _msfilledQty; }
            set { _msfilledQty = value; }
        }
        private string lsIndicatorSent = string.Empty;
        private double fundsorQuantity;
        public bool isSquareOff;

        public double FundsOrQuantity
        {
            get { return fundsorQuantity; }
            set { fundsorQuantity = value; }
        }

        /// <summary>
        /// Progress&lt;T&gt; captures the synchronization context that is current when the form
        /// object is constructed. Its ProgressChanged handlers are posted back to that context.
        /// </summary>
        private System.Progress<clsConstantsEnums.ApiProgressModel> apiRespProgress = new System.Progress<clsConstantsEnums.ApiProgressModel>();

        /// <summary>
        /// Adds WS_EX_COMPOSITED to the extended window style. Windows then paints the form and all
        /// its child controls together through one off-screen buffer, which reduces flicker when
        /// many controls redraw at once.
        /// </summary>
        protected override CreateParams CreateParams

        {

            [System.Security.Permissions.SecurityPermission(System.Security.Permissions.SecurityAction.LinkDemand, Flags = System.Security.Permissions.SecurityPermissionFlag.UnmanagedCode)]

            get

            {
                CreateParams cp = base.CreateParams;

                cp.ExStyle = cp.ExStyle | 0x02000000;  // Turn on WS_EX_COMPOSITED

                return cp;
            }
        }

        #endregion "End Of Properties"
        #region "Constructor"

        string gsRetainFICLient = string.Empty;
        string gsRetainCLient = string.Empty;
        string gsRetainCliType = string.Empty;
        string gsRetainFICust = string.Empty;
        string gsRetainCust = string.Empty;
        /// <summary>
        /// InitializeComponent must run first because it creates the text boxes and labels that the
        /// handlers below attach to. If anything here throws, the exception is logged and
        /// swallowed, so the form can exist with only some handlers wired.
        /// </summary>
        public frmOrderEntryDrv(clsSocketLayer socket)
        {
            try
            {
                InitializeComponent();
                InitializeResources();
                mobjMatrixSock = socket;
                txtClientId.TextChanged += new EventHandler(txtClientId_TextChanged);
                txtSecId.MouseDoubleClick += new MouseEventHandler(txtSecId_MouseDoubleClick);
                //adding event in txtClientId double click or key up
                txtClientId.DoubleClick += new EventHandler(txtClientId_DoubleClick);
                txtClientId.KeyUp += new KeyEventHandler(txtClientId_KeyUp);
                txtCustID.KeyUp += new KeyEventHandler(txtCustID_KeyUp);
                mobjOrder.InvalidOrderEntry += new clsOrderEntry.InvalidEntry(mobjOrder_InvalidOrderEntry);
                lblErrMsg.MouseMove += new MouseEventHandler(lblErrMsg_MouseMove);
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Error, "frmOrderEntryDrv-Load", "Exception", ex);
            }

        }

        #endregion "End Of Constructor"
        #region "Form Events"
        /// <summary>
        /// Visibility is set by user type, then data is populated and default control states and
        /// input filters are applied. An exception at any step is logged, and every later step in
        /// the handler is skipped, including setting isFormLoaded.
        /// </summary>
        private void frmOrderEntryDrv_Load(object sender, EventArgs e)
        {
            try
            {               
              
                // 'W'.ToString() yields "W", so the string-typed user type is compared here. The
                // next check compares the login's char-typed UserType against the same letter.
                if (clsVariables.gstrUserType == 'W'.ToString())
                {
                    lnklblBrokDetails.Visible = true;
                }
                else
                {
                    lnklblBrokDetails.Visible = false;
                }
                if (clsBALCommon.gobjclsLogin.UserType == 'W')
                {
                    txtRemark.Enabled = false;
                    txtRemark.Visible = false;
                    lblRemark.Visible = false;
                    txtCustID.Visible = false;
                    lblCustId.Visible = false;
                }
                // PopulateData runs before the SelectedIndex = 0 assignments below. Setting
                // SelectedIndex to 0 on a combo box with no items throws, and that would jump
                // straight to the catch.
                PopulateData();                         
                EnableHNWClient();
                txtExchCliId.Enabled = false;
                chkBuyBack.Visible = false;
                chkRetain.Visible = true;
                chkRetain.Checked = false;
                txtMProt.Enabled = false;
                cboOC.SelectedIndex = 0;
                cboUV.SelectedIndex = 0;
                // Handlers added to the same KeyPress event run in the order they were added and
                // share one KeyPressEventArgs. So txtPrice runs both the decimal filter and
                // Price_KeyPress, and txtStkPrc runs two decimal filters.
                txtQty.KeyPress += new KeyPressEventHandler(clsBALCommon.gobjclsFunction.KeyPressNumeric);
                txtMProt.KeyPress += new KeyPressEventHandler(clsBALCommon.gobjclsFunction.KeyPressNumeric);
                txtPrice.KeyPress += new KeyPressEventHandler(clsBALCommon.gobjclsFunction.KeyPressDecimal);
                txtPrice.KeyPress += new KeyPressEventHandler(Price_KeyPress);
                txtStkPrc.KeyPress += new KeyPressEventHandler(clsBALCommon.gobjclsFunction.KeyPressDecimal);
                txtStkPrc.KeyPress += new KeyPressEventHandler(clsBALCommon.gobjclsFunction.KeyPressDecimal2Digit);
                // When the UPI privilege flag is set, the UPI id and transfer-mode controls are
                // hidden and disabled. The UPI key filter is still attached so it is in place if
                // they are shown later.
                if (clsVariables.gbUpiPriv)
                {
                    txtUpiId.KeyPress += new KeyPressEventHandler(clsBALCommon.gobjclsFunction.KeyPressUpiId);
                    txtUpiId.Enabled = false;
                    lblUpiId.Visible = false;
                    txtUpiId.Visible = false;
                    lblUpiId.Enabled = false;
                    lblTransferMode.Enabled = false;
                    lblTransferMode.Visible = false;
                    cboTransferMode.Enabled = false;
                    cboTransferMode.Visible = false;
                }
                if (clsVariables.gbUpiPriv)
                {
                    txtUpiId.KeyPress += new KeyPressEventHandler(clsBALCommon.gobjclsFunction.KeyPressUpiId);
                    txtUpiId.Enabled = false;
                    lblUpiId.Visible = false;
                    txtUpiId.Visible = false;
                    lblUpiId.Enabled = false;
                    lblTransferMode.Enabled = false;
                    lblTransferMode.Visible = false;
                    cboTransferMode.Enabled = false;
                    cboTransferMode.Visible = false;
                }

                this.KeyDown += new KeyEventHandler(frmOrderEntryDrv_KeyDown);
                SettingsManager.SetFormPosition(this, clsConstantsEnums.EnumFormPosition.Mid);
                // Replaces the order object with a fresh one, so no state from an earlier order
                // carries into this load.
                mobjOrder = new clsOrderEntry();
                // Becomes true only when every earlier step in the try block has completed without
                // an exception.
                isFormLoaded = true;
                // Assigning an empty ContextMenu replaces the text box's built-in edit menu. A
                // right-click on quantity or price therefore offers no cut or paste items.
                txtQty.ContextMenu = new System.Windows.Forms.ContextMenu();
                txtPrice.ContextMenu = new System.Windows.Forms.ContextMenu();

                // For the operator user type the OC and UV selectors stay at the index 0 chosen
                // above and cannot be changed. All other users can change them.
                if (clsBALCommon.gobjclsLogin.UserType == clsBALCommon.gobjclsVariable.OPERATOR_SPEEDEX_USER)
                {
                    lblOC.Enabled = false;
                    cboOC.Enabled = false;
                    lblUV.Enabled = false;
                    cboUV.Enabled = false;
                }
                else
                {
                    lblOC.Enabled = true;
                    cboOC.Enabled = true;
                    lblUV.Enabled = true;
                    cboUV.Enabled = true;
                }               
               
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Error, "frmOrderEntryDrv-Load", "Exception", ex);
            }
        }
        #endregion "End Of Form Events"
        #region "Function"
        /// <summary>
        /// Resets the form for a new order and refreshes segment-dependent settings. If the
        /// instrument combo is blank the method returns at once. By then isHoldAlreadyPlaced has
        /// already been cleared and the InvalidOrderEntry handler removed, but nothing else on the
        /// form has been reset.
        /// </summary>
        public void LoadEvents()
        {
            try
            {
                isHoldAlreadyPlaced = false;
                string inst = "D";
                // Removing with a newly built delegate detaches any existing handler with the same
                // target and method. If none is attached, nothing happens.
                mobjOrder.InvalidOrderEntry -= new clsOrderEntry.InvalidEntry(mobjOrder_InvalidOrderEntry);
                if (string.IsNullOrEmpty(cboInstrument.Text.Trim()))
                {
                    return;
                }
                // The segment code is looked up from the instrument text. "F" selects the CDX
                // digit filter for the trigger price, and every other code selects the two-digit
                // filter. Each branch removes the opposite filter first, so changing segment swaps
                // one filter for the other instead of leaving both attached.
                inst = clsBALCommon.gobjclsVariable.GetSegment[cboInstrument.Text];
                if (inst == "F")
                {
                    txtTrgrPrice.KeyPress -= new KeyPressEventHandler(clsBALCommon.gobjclsFunction.KeyPressDecimal2Digit);
                    txtTrgrPrice.KeyPress += new KeyPressEventHandler(clsBALCommon.gobjclsFunction.KeyPressDecimalDigitForCdx);
                }
                else
                {
                    txtTrgrPrice.KeyPress -= new KeyPressEventHandler(clsBALCommon.gobjclsFunction.KeyPressDecimalDigitForCdx);
                    txtTrgrPrice.KeyPress += new KeyPressEventHandler(clsBALCommon.gobjclsFunction.KeyPressDecimal2Digit);
                }
                // Sets New mode on the order object of the form held by
                // clsMain.gobjFrmMdi.gobjfrmOrderEntryDrv. The mode check at the end of this
                // method reads this form's own mobjOrder.
                clsMain.gobjFrmMdi.gobjfrmOrderEntryDrv.mobjOrder.orderMode = clsOrderEntry.EnumOrderMode.New;
                // Pressing Enter anywhere on the form clicks btnBuy.
                this.AcceptButton = btnBuy;
                cboOC.SelectedIndex = 0;
                cboUV.SelectedIndex = 0;
                MinMktLotPopulation();
                EnableDisable(true);
                SetDefaultValues();
                txtMProt.Text = string.Empty;
                // Calls the buy/sell selection handler directly, so controls that depend on the
                // side refresh as if the user had just changed it.
                cboBuySell_SelectedIndexChanged(this, new EventArgs());
                // Defaults for a new order: the RL book and the DAY order type. Market protection
                // stays disabled until something else enables it.
                cboBook.Text = "RL";
                cboOrdType.Text = "DAY";
                chkMProt.Enabled = false;
                txtMProt.Enabled = false;
                checkForRetainClient();
                SubscribeEvents();
                lblErrMsg.Text = string.Empty;
                lblPriceFreezeErrMsg.Text = string.Empty;
                // For an SL book, the disclosed quantity is disabled and the trigger price is
                // cleared and shown.
                if ((cboBook.Items.Count > 0) && (cboBook.Text == "SL"))
                {
                    txtDQQty.Enabled = false;
                    txtTrgrPrice.Text = string.Empty;
                    txtTrgrPrice.Visible = true;
                }
                ChkInst();
                // Converts the book text to a market string. The session label is then filled from
                // the exchange, the segment code found above and that market string.
                string inst1 = clsBALCommon.gobjclsFunction.ConvertBookStrToMktStr(cboBook.Text);
                lblSession.Text = clsBALCommon.gobjclsFunction.GetMktStatus(cboExchange.Text, inst, inst1);
                
                txtSecId.Focus();  

                FISettings(clsVariables.gstrAFI);
                EnableDisableControlsForRetail();
                // The button caption follows the mode. In New mode, any side text other than "BUY"
                // (compared case-insensitively), even an empty one, gives "&Sell". The ampersand
                // makes Alt+B or Alt+S press the button.
                if (mobjOrder.orderMode == clsOrderEntry.EnumOrderMode.Modify)
                {
                    btnBuy.Text = "Modify";
                }
                else if (mobjOrder.orderMode == clsOrderEntry.EnumOrderMode.New)
                {
                    if (cboBuySell.Text.ToUpper() == "BUY")
                    {
                        btnBuy.Text = "&Buy";
                    }
                    else
                    {
                        btnBuy.Text = "&Sell";
                    }               
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Error, "frmOrderEntry", "frmOrderEntry_LoadEvents", ex); ;
            }
        }
        #endregion "End Of Functions"
        #region "Events Rised from ORS Server Layer"

        /// <summary>
        /// Modify response. When called from a socket thread, it re-enters itself on the UI thread
        /// through Invoke and returns. Invoke is synchronous, so the socket thread waits until the
        /// UI-thread call finishes.
        /// </summary>
        private void mobjMatrixSock_TC_INT_DRV_ORDER_MODIFY_RSP_Recieved(byte[] data)
        {
            try
            {
                if (this.InvokeRequired)
                {
                    this.Invoke(new ORSResp(mobjMatrixSock_TC_INT_DRV_ORDER_MODIFY_RSP_Recieved), new object[] { data });
                    return;
                }
                // When oldORS is 1 the payload is read as the OE_RESPONSE_OLD layout, otherwise as
                // OE_RESPONSE. Twiddle is called on the parsed structure before any field is read.
                if (clsVariables.oldORS == 1)
                {
                    Interactive.InteractiveLib.InteractiveStructure.OE_RESPONSE_OLD intResp;
                    intResp = new Interactive.InteractiveLib.InteractiveStructure.OE_RESPONSE_OLD();
                    intResp = Interactive.InterLib.StructureFactory<Interactive.InteractiveLib.InteractiveStructure.OE_RESPONSE_OLD>.GetStructure(data);
                    intResp.Twiddle();
                    // Only the response whose header sequence number equals the one stored for
                    // this order closes the form. For example, with SeqNoForDrv at 17, a response
                    // carrying 16 is ignored and the timer keeps running.
                    if (clsVariables.SeqNoForDrv == intResp.IntRespHeader.SeqNo)
                    {
                        tmrResp.Stop();
                        lblErrMsg.Text = string.Empty;
                        lblPriceFreezeErrMsg.Text = string.Empty;
                        unloadForm();
                    }
                }
                else
                {
                    Interactive.InteractiveLib.InteractiveStructure.OE_RESPONSE intResp;
                    intResp = new Interactive.InteractiveLib.InteractiveStructure.OE_RESPONSE();
                    intResp = Interactive.InterLib.StructureFactory<Interactive.InteractiveLib.InteractiveStructure.OE_RESPONSE>.GetStructure(data);
                    intResp.Twiddle();
                    // Same sequence-number match as the old-layout branch, applied to the current
                    // layout.
                    if (clsVariables.SeqNoForDrv == intResp.IntRespHeader.SeqNo)
                    {
                        tmrResp.Stop();
                        lblErrMsg.Text = string.Empty;
                        lblPriceFreezeErrMsg.Text = string.Empty;
                        unloadForm();
                    }
                }

            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Error, "frmOrderEntry", "frmOrderEntry_mobjMatrixSock_TC_INT_DRV_ORDER_MODIFY_RSP_Recieved", ex);
            }
        }
        /// <summary>
        /// Offline order-entry response. The marshaling check sits outside the try, so an exception
        /// from Invoke itself goes back to the socket-layer caller. The marshaled call does its own
        /// catching.
        /// </summary>
        private void mobjSocketLayer_TC_INT_DRV_OFFLINE_ORDER_ENTRY_RSP_Received(byte[] data)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new ORSResp(mobjSocketLayer_TC_INT_DRV_OFFLINE_ORDER_ENTRY_RSP_Received), new object[] { data });
                return;
            }
            try
            {
                Interactive.InteractiveLib.InteractiveStructure.INT_ERRORRESPONCESEND intErrResp;
                intErrResp = new Interactive.InteractiveLib.InteractiveStructure.INT_ERRORRESPONCESEND();
                intErrResp = Interactive.InterLib.StructureFactory<Interactive.InteractiveLib.InteractiveStructure.INT_ERRORRESPONCESEND>.GetStructure(data);
                intErrResp.Twiddle();
                // A response for segment 'M' returns at once and leaves the timer, labels and form
                // untouched.
                if (intErrResp.IntRespHeader.Segment == 'M')
                {
                    return;
                }
                // The internal order number is read as the first 14 characters of ErrorMessage. A
                // shorter message is used whole.
                clsBALCommon.gobjclsSystemMessages.SendSystemMessage("OFFMARKET ORDER ENTRY ON " + clsBALCommon.gobjclsFunction.getString(intErrResp.IntRespHeader.ExcgId) + ". Internal Order No : "
                    + intErrResp.ErrorMessage.Substring(0, Math.Min(14, intErrResp.ErrorMessage.Length)) + " for Client: " + txtClientId.Text);
                // In this handler the timer is disabled after the system message has been sent.
                tmrResp.Enabled = false;
                // No sequence number is compared here. Any non-'M' response of this kind closes
                // the form.
                unloadForm();
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Error, "frmOrderEntryDrv", "mobjSocketLayer_TC_INT_DRV_OFFLINE_ORDER_ENTRY_RSP_Received", ex);
            }
        }
        /// <summary>
        /// Offline order-modify response. It is parsed and filtered in the same way as the offline
        /// entry handler.
        /// </summary>
        private void mobjSocketLayer_TC_INT_DRV_OFFLINE_ORDER_MODIFY_RSP_Received(byte[] data)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new ORSResp(mobjSocketLayer_TC_INT_DRV_OFFLINE_ORDER_MODIFY_RSP_Received), new object[] { data });
                return;
            }
            try
            {
                Interactive.InteractiveLib.InteractiveStructure.INT_ERRORRESPONCESEND intErrResp;
                intErrResp = new Interactive.InteractiveLib.InteractiveStructure.INT_ERRORRESPONCESEND();
                intErrResp = Interactive.InterLib.StructureFactory<Interactive.InteractiveLib.InteractiveStructure.INT_ERRORRESPONCESEND>.GetStructure(data);
                intErrResp.Twiddle();
                // Segment 'M' responses are ignored, exactly as in the entry handler.
                if (intErrResp.IntRespHeader.Segment == 'M')
                {
                    return;
                }
                // Unlike the entry handlers, this one disables the timer before building the
                // message.
                tmrResp.Enabled = false;
                // The client id comes from the form's text box at the time the response arrives,
                // not from the response.
                clsBALCommon.gobjclsSystemMessages.SendSystemMessage("OFFMARKET ORDER MODIFICATION ON " + clsBALCommon.gobjclsFunction.getString(intErrResp.IntRespHeader.ExcgId) + ". Internal Order No : "
                    + intErrResp.ErrorMessage.Substring(0, Math.Min(14, intErrResp.ErrorMessage.Length)) + " for Client: " + txtClientId.Text);
                // As with offline entry, there is no sequence-number check before the form is
                // unloaded.
                unloadForm();
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Error, "frmOrderEntryDrv", "mobjSocketLayer_TC_INT_DRV_OFFLINE_ORDER_MODIFY_RSP_Received", ex);
            }
        }
        /// <summary>
        /// CDX offline entry response. It is handled in the same way as the derivative offline
        /// entry handler and sends the same "OFFMARKET ORDER ENTRY" message text.
        /// </summary>
        private void mobjSocketLayer_TC_INT_CDX_OFFLINE_ORDER_ENTRY_RSP_Received(byte[] data)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new ORSResp(mobjSocketLayer_TC_INT_CDX_OFFLINE_ORDER_ENTRY_RSP_Received), new object[] { data });
                return;
            }
            try
            {
                Interactive.InteractiveLib.InteractiveStructure.INT_ERRORRESPONCESEND intErrResp;
                intErrResp = new Interactive.InteractiveLib.InteractiveStructure.INT_ERRORRESPONCESEND();
                intErrResp = Interactive.InterLib.StructureFactory<Interactive.InteractiveLib.InteractiveStructure.INT_ERRORRESPONCESEND>.GetStructure(data);
                intErrResp.Twiddle();  
                // Segment 'M' responses return before any message is sent or the timer is touched.
                if (intErrResp.IntRespHeader.Segment == 'M')
                {
                    return;
                }
                // The internal order number is the first 14 characters of ErrorMessage, or the
                // whole message when it is shorter, as in the other offline handlers.
                clsBALCommon.gobjclsSystemMessages.SendSystemMessage("OFFMARKET ORDER ENTRY ON " + clsBALCommon.gobjclsFunction.getString(intErrResp.IntRespHeader.ExcgId) + ". Internal Order No : "
                    + intErrResp.ErrorMessage.Substring(0, Math.Min(14, intErrResp.ErrorMessage.Length)) + " for Client: " + txtClientId.Text);
                // Here too the timer is disabled after the message has been sent and before the
                // form unloads.
                tmrResp.Enabled = false;
                unloadForm();
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Error, "frmOrderEntryDrv", "mobjSocketLayer_TC_INT_CDX_OFFLINE_ORDER_ENTRY_RSP_Received", ex);
            }
        }
        #endregion "End Of ORS Response"

    }
}
