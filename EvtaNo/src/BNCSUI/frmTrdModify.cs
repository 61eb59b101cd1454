using System;
using System.Windows.Forms;
using RaldeVia.MiraVex;
using System.Data.SqlClient;
using RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure;

namespace EvtaNo.BNCSUI
{
    public partial class frmTrdModify : System.Windows.Forms.Form
    {
        #region "Private Declarations"
        private clsSocketLayer mobjSocket;
        /// <summary>
        /// The hand instruction is stored as passed in. It can also be set from outside because the
        /// field is public.
        /// </summary>
        public string HandInst="";
        private double lTrdExchNo=0.0;
        private double lTrdSerialNo=0.0;
        private long SeqTrade=0;
        private TRD_MOD_RESP tradeModifyResp;
        private string serialNoFromSnapshot;
        private string secIdFromSnapshot;
        #endregion "Private Declarations"

        #region "Controls"
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label lblExch;
        private System.Windows.Forms.Label lblMktType;
        private System.Windows.Forms.Label lblBuySell;
        private System.Windows.Forms.Label lblOpenClose;
        private System.Windows.Forms.Label lblCoverUncover;
        private System.Windows.Forms.Label lblInstr;
        private System.Windows.Forms.Label lblSymbol;
        private System.Windows.Forms.Label lblExpdate;
        private System.Windows.Forms.Label lblStrikePrice;
        private System.Windows.Forms.Label lblOptType;
        private System.Windows.Forms.ComboBox cboOpenClose;
        private System.Windows.Forms.ComboBox cboCoverUncover;
        private System.Windows.Forms.ComboBox cboOptType;
        private System.Windows.Forms.ComboBox cboInstr;
        private System.Windows.Forms.Label lblClientId;
        private System.Windows.Forms.Label lblSettler;
        private System.Windows.Forms.Label lblTrdNo;
        private System.Windows.Forms.Label lblOrdNo;
        private System.Windows.Forms.Label lblTrdQty;
        private System.Windows.Forms.Label lblTrdPrice;
        private System.Windows.Forms.TextBox txtClientId;
        private System.Windows.Forms.TextBox txtsettler;
        private System.Windows.Forms.TextBox txtTradeNo;
        private System.Windows.Forms.TextBox txtTrdQty;
        private System.Windows.Forms.TextBox txtTradePrice;
        private System.Windows.Forms.TextBox txtNewClientId;
        private System.Windows.Forms.ComboBox cboSubClient;
        private System.Windows.Forms.Label lblNewClientId;
        private System.Windows.Forms.Label lblNewSettler;
        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.TextBox txtBuySell;
        private System.Windows.Forms.TextBox txtMktType;
        private System.Windows.Forms.TextBox txtExch;
        private System.Windows.Forms.TextBox txtSymbol;
        private System.Windows.Forms.TextBox txtExpDate;
        private System.Windows.Forms.TextBox txtStrikePrice;
        private System.Windows.Forms.Label lblErrorMsg;
        private System.Windows.Forms.TextBox txtNewSettler;
        private System.Windows.Forms.Timer tmr_ReqClientCode;
        #endregion "Controls"

        /// <summary>
        /// This property lets callers enable or disable the Close button, for example to block
        /// closing while a client-code request is pending.
        /// </summary>
        public bool EnableDisalebtnCloseCCC
        {
            get { return btnClose.Enabled; }
            set { btnClose.Enabled = value; }
        }
        /// <summary>
        /// Setting this to true starts the client-code request timer, and setting it to false stops
        /// it.
        /// </summary>
        public bool EnableDisaleTimerCCC
        {
            get { return tmr_ReqClientCode.Enabled; }
            set { tmr_ReqClientCode.Enabled = value; }
        }

        protected override CreateParams CreateParams
        {
            // The getter demands UnmanagedCode permission because CreateParams feeds native window
            // creation; the base Form property carries the same demand, so the override keeps it.
            [System.Security.Permissions.SecurityPermission(System.Security.Permissions.SecurityAction.Demand, Flags = System.Security.Permissions.SecurityPermissionFlag.UnmanagedCode)]
            get
            {
                CreateParams cp = base.CreateParams;
                // WS_EX_COMPOSITED makes Windows paint the form and all its child controls
                // bottom-to-top in one double-buffered pass, which stops the flicker when many
                // fields change Enabled or Visible state at once during load. Removing the flag
                // brings the flicker back but changes no behaviour.
                cp.ExStyle |= 0x02000000;  // Turn on WS_EX_COMPOSITED
                return cp;
            }
        }
        #region "Constructor"
        /// <summary>
        /// Any exception here is logged and swallowed, so a caller can get back a half-built form.
        /// If InitializeComponent fails, the controls that later code uses may be null.
        /// </summary>
        public frmTrdModify(clsSocketLayer pobjSocket, string mHandInst)
        {
            try
            {
                mobjSocket = pobjSocket;
                HandInst = mHandInst;
                InitializeComponent();
                InitializeResources();
                lblErrorMsg.MouseMove += new System.Windows.Forms.MouseEventHandler(lblError_Mousemove);                
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Application, "frmTrdModify", "frmTrdModify()", ex, "", clsConstantsEnums.EnumCriticality.Unknown,clsConstantsEnums.EnumRespOutputColor.Red);
            }
        }

        /// <summary>
        /// Label and button captions come from resource strings. The window title, however, is set
        /// in Load from literal strings.
        /// </summary>
        private void InitializeResources()
        {
            btnClose.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmTrdModify_btnClose");
            btnOk.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmTrdModify_btnOk");
            lblBuySell.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmTrdModify_lblBuySell");
            lblClientId.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmTrdModify_lblClientId");
            lblCoverUncover.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmTrdModify_lblCoverUncover");
            lblExch.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmTrdModify_lblExch");
            lblExpdate.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmTrdModify_lblExpdate");
            lblInstr.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmTrdModify_lblInstr");
            lblMktType.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmTrdModify_lblMktType");
            lblNewClientId.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmTrdModify_lblNewClientId");
            lblNewSettler.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmTrdModify_lblNewSettler");
            lblOpenClose.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmTrdModify_lblOpenClose");
            lblOptType.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmTrdModify_lblOptType");
            lblOrdNo.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmTrdModify_lblOrdNo");
            lblSettler.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmTrdModify_lblSettler");
            lblStrikePrice.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmTrdModify_lblStrikePrice");
            lblSymbol.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmTrdModify_lblSymbol");
            lblTrdNo.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmTrdModify_lblTrdNo");
            lblTrdPrice.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmTrdModify_lblTrdPrice");
            lblTrdQty.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmTrdModify_lblTrdQty"); 
        }

        #endregion "Constructor"
        #region "Form Events"
        private string lProductId = string.Empty;
        private string lOrdSessionType = string.Empty;
        private string lQty = string.Empty;
        private string lClientId = string.Empty;
        private string lSecId = string.Empty;
        private string lBuySellInd = string.Empty;
        private string lProCli = string.Empty;
        /// <summary>
        /// This holds nine sub-client type slots. Every element starts as null, not as an empty
        /// string.
        /// </summary>
        private string[] SubCliType = new string[9];
        private string mstrTokenId = string.Empty;
        private void frmTrdModify_Load(object sender, System.EventArgs e)
        {
            try
            {
                // Positioning happens before the socket handlers are attached. Subscribing in Load
                // rather than in the constructor means the replies are only handled once the form
                // is actually shown.
                SetPositionTrdModify();

                SubscribeEvents();
                // ModCan decides the operation: 1 means modify ("M"), and any other value,
                // including 0 or an unset default, means cancel ("D"). TrdOperation is a shared
                // static, so other screens that read it after this form opens will see this form's
                // choice.
                if (clsVariables.ModCan == 1)
                {
                    clsVariables.TrdOperation = "M";
                }
                else
                {
                    clsVariables.TrdOperation = "D";
                }
                if (clsVariables.TrdOperation == "M")
                {
                    this.Text = "Trade Modification";
                    txtTrdQty.Enabled = true;
                    txtsettler.Enabled = true;
                    cboCoverUncover.Enabled = true;
                    cboOpenClose.Enabled = true;
                }
                else if (clsVariables.TrdOperation == "D")
                {
                    this.Text = "Trade Cancellation";
                    txtTrdQty.Enabled = false;
                    txtsettler.Enabled = false;
                    cboCoverUncover.Enabled = false;
                    cboOpenClose.Enabled = false;
                    // In cancel mode nothing is editable, so the OK button is enabled right away.
                    // Modify mode leaves it in its designer state.
                    btnOk.Enabled = true;
                }
                // These identifying fields are disabled for every operation, so that only the
                // fields each branch enables can be edited.
                cboInstr.Enabled = false;
                txtStrikePrice.Enabled = false;
                txtMktType.Enabled = false;
                cboOptType.Enabled = false;
                txtSymbol.Enabled = false;
                txtExpDate.Enabled = false;
                txtExch.Enabled = false;
                txtBuySell.Enabled = false;
                txtClientId.Enabled = false;
                txtTradeNo.Enabled = false;
                txtTradePrice.Enabled = false;
                // The correction and conversion branches run after the modify/cancel setup and
                // override its title and field states. So a client code correction still sets
                // TrdOperation to "M" or "D" above, and only the title and fields change here. If
                // more than one flag is set, only the first one that matches in this chain
                // applies.
                if (clsVariables.ClientCodeCorrection)
                {
                    this.Text = "Client Code Correction";
                    txtTrdQty.Enabled = false;
                    txtsettler.Enabled = false;
                    cboCoverUncover.Enabled = false;
                    cboOpenClose.Enabled = false;
                    btnOk.Enabled = true;
                    lblNewClientId.Visible = true;
                    txtNewClientId.Visible = true;
                    lblNewSettler.Visible = true;
                    txtNewSettler.Visible = true;
                    txtNewSettler.Enabled = true;
                }
                else if (clsVariables.ClientTypeCorrection)
                {
                    this.Text = "Client Type Correction";
                    txtTrdQty.Enabled = false;
                    txtsettler.Enabled = false;
                    cboCoverUncover.Enabled = false;
                    cboOpenClose.Enabled = false;
                    btnOk.Enabled = true;
                    lblNewClientId.Visible = true;
                    txtNewClientId.Visible = true;
                    lblNewSettler.Visible = true;
                    txtNewSettler.Visible = true;
                    txtNewSettler.Enabled = true;
                }
                else if (clsVariables.MarktoDelivery)
                {
                    this.Text = "Convert Trade";
                    cboCoverUncover.Enabled = false;
                    cboOpenClose.Enabled = false;
                    btnOk.Enabled = true;
                    lblNewClientId.Visible = false;
                    txtNewClientId.Visible = false;
                    txtTrdQty.Enabled = false;
                    txtsettler.Enabled = false;
                    lblNewSettler.Text = "Product Id";
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Application, "frmTrdModify", "frmTrdModify_Load", ex, "", clsConstantsEnums.EnumCriticality.Unknown,clsConstantsEnums.EnumRespOutputColor.Red);
            }
        }
        /// <summary>
        /// Every handler attached here must be removed in UnSubscribeEvents with the same event and
        /// method pair. Otherwise the socket layer keeps a reference to this closed form and keeps
        /// calling it. The TRADE_MODIFY_RSP and TRD_MOD_RESP handlers are each shared by three
        /// market segments, and two error events share one handler.
        /// </summary>
        public void SubscribeEvents()
        {
            // The socket events are probably raised on the socket's receive thread, so the
            // handlers they call would have to marshal onto the UI thread before touching any
            // control.
            mobjSocket.TC_INT_EQU_CA_CLASS_RECTIFY_RESP_Recieved += new clsSocketLayer.DataReceivedEventHandler(mobjSocket_TC_INT_EQU_CA_CLASS_RECTIFY_RESP_Recieved);
            mobjSocket.TC_INT_EQU_CLIENT_CODE_TRDMODIFY_RESP_Recieved += new clsSocketLayer.DataReceivedEventHandler(mobjSocket_TC_INT_EQU_CLIENT_CODE_TRDMODIFY_RESP_Recieved);
            mobjSocket.TC_INT_TRADE_ERROR_Recieved += new clsSocketLayer.DataReceivedEventHandler(mobjSocket_TC_INT_ERROR_TRADE_RSP_Recieved);
            mobjSocket.TC_INT_EQU_ERROR_TRADE_RSP_Recieved += new clsSocketLayer.DataReceivedEventHandler(mobjSocket_TC_INT_ERROR_TRADE_RSP_Recieved);
            mobjSocket.TC_INT_EQU_TRADE_MODIFY_RSP_Recieved += new clsSocketLayer.DataReceivedEventHandler(mobjSocket_TC_INT_TRADE_MODIFY_RSP_Recieved);
            mobjSocket.TC_INT_DRV_TRADE_MODIFY_RSP_Recieved += new clsSocketLayer.DataReceivedEventHandler(mobjSocket_TC_INT_TRADE_MODIFY_RSP_Recieved);
            mobjSocket.TC_INT_CDX_TRADE_MODIFY_RSP_Received += new clsSocketLayer.DataReceivedEventHandler(mobjSocket_TC_INT_TRADE_MODIFY_RSP_Recieved);

            mobjSocket.TC_INT_EQU_TRD_MOD_RESP_Received += new clsSocketLayer.DataReceivedEventHandler(mobjSocket_TC_INT_TRD_MOD_RESP_Received);
            mobjSocket.TC_INT_DRV_TRD_MOD_RESP_Received += new clsSocketLayer.DataReceivedEventHandler(mobjSocket_TC_INT_TRD_MOD_RESP_Received);
            mobjSocket.TC_INT_CDX_TRD_MOD_RESP_Received += new clsSocketLayer.DataReceivedEventHandler(mobjSocket_TC_INT_TRD_MOD_RESP_Received);

            mobjSocket.TC_INT_TRADE_CONVERSION_RESP_Recieved += new clsSocketLayer.DataReceivedEventHandler(mobjSocket_TC_INT_TRADE_CONVERSION_RESP_Recieved);
            mobjSocket.TC_INT_PRODUCT_CONVERSION_RESP_Recieved += new clsSocketLayer.DataReceivedEventHandler(mobjSocket_TC_INT_PRODUCT_CONVERSION_RESP_Recieved);
            mobjSocket.TC_INT_ERROR_RSP_Received += new clsSocketLayer.DataReceivedEventHandler(mobjSocketLayer_TC_INT_ERROR_RSP_Received);
        }
        /// <summary>
        /// Removing a delegate works because delegates compare equal when they have the same target
        /// and method, so the new instance matches the one that was added. Calling this when
        /// nothing is subscribed is harmless.
        /// </summary>
        public void UnSubscribeEvents()
        {
            mobjSocket.TC_INT_EQU_CA_CLASS_RECTIFY_RESP_Recieved -= new clsSocketLayer.DataReceivedEventHandler(mobjSocket_TC_INT_EQU_CA_CLASS_RECTIFY_RESP_Recieved);
            mobjSocket.TC_INT_EQU_CLIENT_CODE_TRDMODIFY_RESP_Recieved -= new clsSocketLayer.DataReceivedEventHandler(mobjSocket_TC_INT_EQU_CLIENT_CODE_TRDMODIFY_RESP_Recieved);
            mobjSocket.TC_INT_TRADE_ERROR_Recieved -= new clsSocketLayer.DataReceivedEventHandler(mobjSocket_TC_INT_ERROR_TRADE_RSP_Recieved);
            mobjSocket.TC_INT_EQU_ERROR_TRADE_RSP_Recieved -= new clsSocketLayer.DataReceivedEventHandler(mobjSocket_TC_INT_ERROR_TRADE_RSP_Recieved);
            mobjSocket.TC_INT_EQU_TRADE_MODIFY_RSP_Recieved -= new clsSocketLayer.DataReceivedEventHandler(mobjSocket_TC_INT_TRADE_MODIFY_RSP_Recieved);
            mobjSocket.TC_INT_DRV_TRADE_MODIFY_RSP_Recieved -= new clsSocketLayer.DataReceivedEventHandler(mobjSocket_TC_INT_TRADE_MODIFY_RSP_Recieved);
            mobjSocket.TC_INT_CDX_TRADE_MODIFY_RSP_Received -= new clsSocketLayer.DataReceivedEventHandler(mobjSocket_TC_INT_TRADE_MODIFY_RSP_Recieved);

            mobjSocket.TC_INT_EQU_TRD_MOD_RESP_Received -= new clsSocketLayer.DataReceivedEventHandler(mobjSocket_TC_INT_TRD_MOD_RESP_Received);
            mobjSocket.TC_INT_DRV_TRD_MOD_RESP_Received -= new clsSocketLayer.DataReceivedEventHandler(mobjSocket_TC_INT_TRD_MOD_RESP_Received);
            mobjSocket.TC_INT_CDX_TRD_MOD_RESP_Received -= new clsSocketLayer.DataReceivedEventHandler(mobjSocket_TC_INT_TRD_MOD_RESP_Received);
            mobjSocket.TC_INT_TRADE_CONVERSION_RESP_Recieved -= new clsSocketLayer.DataReceivedEventHandler(mobjSocket_TC_INT_TRADE_CONVERSION_RESP_Recieved);
            mobjSocket.TC_INT_PRODUCT_CONVERSION_RESP_Recieved -= new clsSocketLayer.DataReceivedEventHandler(mobjSocket_TC_INT_PRODUCT_CONVERSION_RESP_Recieved);
            mobjSocket.TC_INT_ERROR_RSP_Received -= new clsSocketLayer.DataReceivedEventHandler(mobjSocketLayer_TC_INT_ERROR_RSP_Received);
        }
        /// <summary>
        /// Moving the mouse over the error label clears it, which dismisses the last server error
        /// message.
        /// </summary>
        private void lblError_Mousemove(object s, System.Windows.Forms.MouseEventArgs e)
        {
            lblErrorMsg.Text = string.Empty;
        }
        #endregion "Form Events"

        #region "Button Events"

        /// <summary>
        /// The form is closed before the parent lists are re-enabled. Close raises the closing
        /// events right away, but the code after it still runs because the method continues.
        /// </summary>
        private void btnClose_Click(object sender, System.EventArgs e)
        {
            this.Close();
            // Either trade list may be absent, so each one is checked for null before its controls
            // are turned back on. Only the previous-trades list has its height restored as well.
            if (clsMain.gobjFrmMdi.gobjfrmPreviousTrades != null)
            {
                clsMain.gobjFrmMdi.gobjfrmPreviousTrades.EnableControls(true);
                clsMain.gobjFrmMdi.gobjfrmPreviousTrades.IncDecHeight(false);
            }
            if (clsMain.gobjFrmMdi.gobjfrmPendingTrades != null)
            {
                clsMain.gobjFrmMdi.gobjfrmPendingTrades.EnableControls(true);
            }
        }


        #endregion "Button Events"
    }
}
