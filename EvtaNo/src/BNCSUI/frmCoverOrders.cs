/*
 * Runs the cover-order entry form. Loading it attaches key filters, keyboard handling and socket
 * response handlers, fills the exchange, buy/sell, pro/client and session fields, and locks most
 * order fields to fixed values such as DAY validity. A caller can reuse an existing instance
 * through LoadEvents, which resets the hold and series flags, makes Enter press OK and runs the
 * load handler again. PopulateFromOpenPositions prefills the form from an open position to square
 * it off: it copies the exchange, instrument, security, absolute net quantity, side, client and
 * product, locks those fields and switches the order types to the square-off list. State is shared
 * through globals in clsVariables and through the form's own clsOrderEntry.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Timers;
using System.Windows.Forms;
using EvtaNo.BNCSUI;
using RaldeVia.MiraVex;
using RaldeVia.BRAVERELComponentLayer.ExtendedControls;

namespace EvtaNo.BNCSUI {
	public partial class frmCoverOrders : Form {
		/// <summary>
		/// Cleared on every load and by LoadEvents, so a reused form starts with no hold recorded.
		/// </summary>
		private bool isHoldAlreadyPlaced;
		/// <summary>
		/// Socket layer whose response events the load handler subscribes to; only the one-argument
		/// constructor sets it.
		/// </summary>
		private clsSocketLayer mobjSocketLayer;
		public clsConstantsEnums.EnumOrderSide OrderSide;
		/// <summary>
		/// Set true at the start of PopulateFromOpenPositions, where it gates the switch to
		/// square-off order types.
		/// </summary>
		private bool isSqureOff;
		/// <summary>
		/// Absolute net quantity of the open position, so a net of -75 is stored as 75.
		/// </summary>
		private double ldqtyToBeSquaredOff;
		private clsConstantsEnums.EnumInternalTranscode transcode;
		private clsCoverOrders.CoverOrderLimitPrice LimitPriceRequestParameters;
		private int minLot;
		private double dblFundsQty;
		private bool mbHoldClicked;
		private double ldTriggerPrice;
		private bool _CheckOrder;
		private long RandomTokenGen;
		private bool tokenRecieved;
		private Int16 OrderSequenceNo;
		public int TrailReqSeqNo;
		private int LimitPriceReqSeqNo;

		private bool _procli;

		public bool ProCli
		{
			get
			{
				return _procli;
			}
			set
			{
				_procli = value;
			}
		}
		/// <summary>
		/// Progress&lt;T&gt; raises ProgressChanged on the synchronization context it captures when
		/// this field is initialized during construction, so handlers run on the thread that
		/// created the form. The load handler detaches ApiRespProgress_ProgressChanged before
		/// attaching it, so repeated loads keep one subscription.
		/// </summary>
		private System.Progress<clsConstantsEnums.ApiProgressModel> apiRespProgress = new System.Progress<clsConstantsEnums.ApiProgressModel>();
		/// <summary>
		/// Order entry object for this form. The socket constructor attaches its
		/// InvalidCovOrderEntry event, and the load handler sets its TrailingOrderMode to
		/// ORDER_ENTRY.
		/// </summary>
		public clsOrderEntry mobjOrder = new clsOrderEntry();
		private string _confirmOrder = "PRESS CONTROL TO CONFIRM THE ORDER";
		private string _resp = "WAITING FOR RESPONSE";
		private bool msIsTforT;
		private string holdrelease = string.Empty;
		private string ConsolidatedClientID1 = string.Empty;
		/// <summary>
		/// Pairs a UPI id with a check count, starting with an empty id and zero checks.
		/// </summary>
		private (string upi, int checks) upiStatusCheck = (string.Empty, 0);

		private int msDematFlag;
		/// <summary>
		/// Passes lsBuySell through unchanged; the setter stores any text it is given, with no
		/// validation.
		/// </summary>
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

		private string lsBuySell;
		private string lsSegment;
		private bool _isLoaded;

		/// <summary>
		/// PopulateFromOpenPositions records the product and E-MARGIN date here; both stay empty
		/// when the form is not opened from a position.
		/// </summary>
		private string productFromOpenPosition = string.Empty;
		private string eMarginDateFromOpenPosition = string.Empty;
		public string exchFromOrderBook = string.Empty;

		public bool isLoaded
		{
			get
			{
				return _isLoaded;
			}
			set
			{
				_isLoaded = value;
			}
		}

		private double fundsorQuantity;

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


		public int ordSerNum;
		public bool isDataFromOrderBook;
		public bool popExch;
		private string ExchOld = string.Empty;

		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.GroupBox grpATOrders;
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.Button btnOK;
		private System.Windows.Forms.Button btnHold;
		private System.Windows.Forms.CheckBox chkRetain;
		private System.Windows.Forms.ComboBox cbobankDetails;
		private System.Windows.Forms.ComboBox cboBankName;
		private System.Windows.Forms.ComboBox cboSettlementType;
		private System.Windows.Forms.TextBox txtexchclientid;
		private System.Windows.Forms.ComboBox cboProductID;
		private System.Windows.Forms.TextBox txtCustId;
		private System.Windows.Forms.TextBox txtClientId;
		private System.Windows.Forms.ComboBox cboProClient;
		private System.Windows.Forms.TextBox txtLeg2Price;
		private System.Windows.Forms.TextBox txtLeg1Price;
		private System.Windows.Forms.ComboBox cboLeg2ValidTill;
		private System.Windows.Forms.ComboBox cboLeg1ValidTill;
		private System.Windows.Forms.TextBox txtDisclQty;
		private System.Windows.Forms.TextBox txtQty;
		private System.Windows.Forms.TextBox txtExpDate;
		private System.Windows.Forms.ComboBox cboBookType;
		private System.Windows.Forms.ComboBox cboBuySell;
		private System.Windows.Forms.Label lblSession;
		private System.Windows.Forms.Label lblBankDetails;
		private System.Windows.Forms.Label lblBankName;
		private System.Windows.Forms.Label lblSettlementType;
		private System.Windows.Forms.Label lblexchclientid;
		private System.Windows.Forms.Label lblProdID;
		private System.Windows.Forms.Label lblCustId;
		private System.Windows.Forms.Label lblClientId;
		private System.Windows.Forms.Label lblPro;
		private System.Windows.Forms.Label lblTriggerPrice;
		private System.Windows.Forms.Label lblLeg2Price;
		private System.Windows.Forms.Label lblLeg1Price;
		private System.Windows.Forms.Label lblOrdValid;
		private System.Windows.Forms.Label lblDisclQty;
		private System.Windows.Forms.Label lblQty;
		private System.Windows.Forms.Label lblExpDate;
		private System.Windows.Forms.Label lblSecurityId;
		private System.Windows.Forms.Label lblInst;
		private System.Windows.Forms.Label lblMktType;
		private System.Windows.Forms.Label lblExchId;
		private System.Windows.Forms.Label lblBuySell;
		private System.Windows.Forms.Label lblOrdType;
		private System.Windows.Forms.Timer tmrResp;
		private System.Windows.Forms.Button btnKnowYourMargin;
		private System.Windows.Forms.Label lblOptType;
		private System.Windows.Forms.Label lblStrikePrice;
		private System.Windows.Forms.TextBox txtStkPrc;
		private System.Windows.Forms.ComboBox cboOptType;
		private System.Windows.Forms.ComboBox cboLeg3ValidTill;
		private System.Windows.Forms.GroupBox grpBoxCover;
		private System.Windows.Forms.TextBox txtTrlLeg1Price;
		private System.Windows.Forms.Label lblTrlLeg1Price;
		private System.Windows.Forms.Label lblTrlTgPrice;
		private System.Windows.Forms.Label lblTrailAmt;
		private System.Windows.Forms.Label lblLtp;
		private System.Windows.Forms.Label lblBookProfit;
		private System.Windows.Forms.GroupBox grpBoxTrailingSL;
		private DateTimePickerEx dtEmargineDate;
		private System.Windows.Forms.Label lblEmarginDate;
		private System.Windows.Forms.Label lblPassword;
		private System.Windows.Forms.TextBox txtPassword;
		private System.Windows.Forms.Label lblDpDetails;
		private System.Windows.Forms.ComboBox cboDpDetails;
		private System.Windows.Forms.Label lblDpName;
		private System.Windows.Forms.ComboBox cboDpName;
		private System.Windows.Forms.LinkLabel lnklblInfo;
		private System.Windows.Forms.Label lbl2LExch;
		private System.Windows.Forms.ComboBox cbo2LExch;
		private System.Windows.Forms.Label lblTransferMode;
		private System.Windows.Forms.ComboBox cboTransferMode;
		private System.Windows.Forms.Label lblUpiId;
		public System.Windows.Forms.TextBox txtUpiId;
		private System.Windows.Forms.Timer tmrUpiChecks;
		private System.Windows.Forms.LinkLabel lnklblBrokDetails;

		/// <summary>
		/// Demands unmanaged-code permission, then ORs one extra extended-style bit into the base
		/// parameters while keeping every base style.
		/// </summary>
		protected override CreateParams CreateParams
		{
			get
			{
				System.Security.Permissions.SecurityPermission perm = new System.Security.Permissions.SecurityPermission(System.Security.Permissions.SecurityPermissionFlag.UnmanagedCode);
				perm.Demand();
				var value = base.CreateParams;
				value.ExStyle = value.ExStyle | 0x02000000;
				return value;
			}
		}

		/// <summary>
		/// Builds only the designer controls. The socket layer stays unset and the invalid-entry
		/// event is not attached.
		/// </summary>
		public frmCoverOrders()
		{
			InitializeComponent();
			InitializeResources();
		}

		/// <summary>
		/// Stores the socket layer for the load handler to subscribe to, and routes invalid cover
		/// entries from mobjOrder to mobjOrder_InvalidCovOrderEntry.
		/// </summary>
		public frmCoverOrders(clsSocketLayer mobjSocket)
		{
			InitializeComponent();
			InitializeResources();
			mobjSocketLayer = mobjSocket;
			mobjOrder.InvalidCovOrderEntry += new clsOrderEntry.InvalidCovEntry(mobjOrder_InvalidCovOrderEntry);
		}
		private void InitializeResources()
		{
		}

		/// <summary>
		/// Writes the security text straight into the field, with no validation.
		/// </summary>
		public void SetSecurity(string security)
		{
			txtSecurityId.Text = security;
		}

		/// <summary>
		/// Every step runs inside one try block. An exception is logged and not rethrown, so the
		/// form can be left partly configured.
		/// </summary>
		private void frmCoverOrders_Load(object sender, EventArgs e)
		{
			try
			{
				var frm = this as Form;
				// GetFormSettings takes the form by ref, which is why a local copy of this is
				// passed.
				clsUICommon.GetFormSettings(ref frm, clsConstantsEnums.EnumFormWindowType.AT_MARGIN_PLUS_ORDER_ENTRY);
				isHoldAlreadyPlaced = false;
				SetFormPosition();
				// 'W'.ToString() gives "W", so the brokerage link is shown only for user type W.
				if (RaldeVia.MiraVex.clsVariables.gstrUserType == 'W'.ToString())
				{
					lnklblBrokDetails.Visible = true;
				}
				else
				{
					lnklblBrokDetails.Visible = false;
				}
				// Sets the mode on the cover-order form held by the MDI parent as well as on this
				// instance; the two need not be the same object.
				clsMain.gobjFrmMdi.gobjfrmCoverOrders.mobjOrder.TrailingOrderMode = clsOrderEntry.EnumOrderMode.ORDER_ENTRY;
                this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
                mobjOrder.TrailingOrderMode = clsOrderEntry.EnumOrderMode.ORDER_ENTRY;
                // The UPI and transfer-mode controls start hidden and disabled.
                txtUpiId.KeyPress += new KeyPressEventHandler(clsBALCommon.gobjclsFunction.KeyPressUpiId);
                txtUpiId.Enabled = false;
                lblUpiId.Visible = false;
                txtUpiId.Visible = false;
                lblUpiId.Enabled = false;
                lblTransferMode.Enabled = false;
                lblTransferMode.Visible = false;
                cboTransferMode.Enabled = false;
                cboTransferMode.Visible = false;
                // Key filters limit what each box accepts: letters for ids and security, price
                // rules for leg prices, decimals for the trigger price and digits for quantities.
                // Each filter runs in the order it was added.
                txtClientId.KeyPress += new KeyPressEventHandler(clsBALCommon.gobjclsFunction.KeyPressAlphabets);
				txtCustId.KeyPress += new KeyPressEventHandler(clsBALCommon.gobjclsFunction.KeyPressAlphabets);
				txtClientId.KeyPress += new KeyPressEventHandler(clsBALCommon.gobjclsFunction.KeyPressAlphabets);
				txtLeg2Price.KeyPress += new KeyPressEventHandler(clsBALCommon.gobjclsFunction.KeyPressPriceValidation);
				txtLeg2Price.KeyPress += new KeyPressEventHandler(Price_KeyPress);
				txtTriggerPrice.KeyPress += new KeyPressEventHandler(clsBALCommon.gobjclsFunction.KeyPressDecimal);
				txtTriggerPrice.KeyPress += new KeyPressEventHandler(clsBALCommon.gobjclsFunction.KeyPressDecimal2Digit);
				txtLeg1Price.KeyPress += new KeyPressEventHandler(clsBALCommon.gobjclsFunction.KeyPressPriceValidation);
				txtDisclQty.KeyPress += new KeyPressEventHandler(clsBALCommon.gobjclsFunction.KeyPressNumeric);
				txtQty.KeyPress += new KeyPressEventHandler(clsBALCommon.gobjclsFunction.KeyPressNumeric);
				txtSecurityId.KeyPress += new KeyPressEventHandler(clsBALCommon.gobjclsFunction.KeyPressAlphabets);
				// KeyPreview lets the form's KeyDown handler see keys before the focused control
				// does.
				this.KeyPreview = true;
				// Removing the handler before adding it keeps a single KeyDown subscription when
				// the load handler runs again.
				this.KeyDown -= new KeyEventHandler(frmCoverOrders_KeyDown);
				this.KeyDown += new KeyEventHandler(frmCoverOrders_KeyDown);
				// Socket handlers are removed and attached again on every load, so when LoadEvents
				// calls this method again on an existing form, every response still reaches the
				// matching handler once.
				mobjSocketLayer.AT_MARGINPLUS_ORDER_ENTRY_RESP_Received -= new clsSocketLayer.DataReceivedEventHandler(mobjSocketLayer_AT_MARGINPLUS_ORDER_ENTRY_RESP_Received);
				mobjSocketLayer.AT_MARGINPLUS_ORDER_ENTRY_RESP_Received += new clsSocketLayer.DataReceivedEventHandler(mobjSocketLayer_AT_MARGINPLUS_ORDER_ENTRY_RESP_Received);
				mobjSocketLayer.TC_INT_DRV_MRG_PLS_ORDER_ENTRY_RESP_Received -= new clsSocketLayer.DataReceivedEventHandler(mobjSocketLayer_TC_INT_DRV_MRG_PLS_ORDER_ENTRY_RESP_Received);
				mobjSocketLayer.TC_INT_DRV_MRG_PLS_ORDER_ENTRY_RESP_Received += new clsSocketLayer.DataReceivedEventHandler(mobjSocketLayer_TC_INT_DRV_MRG_PLS_ORDER_ENTRY_RESP_Received);
				mobjSocketLayer.TC_INT_CDX_MRG_PLS_ORDER_ENTRY_RESP_Received -= new clsSocketLayer.DataReceivedEventHandler(mobjSocketLayer_TC_INT_CDX_MRG_PLS_ORDER_ENTRY_RESP_Received);
				mobjSocketLayer.TC_INT_CDX_MRG_PLS_ORDER_ENTRY_RESP_Received += new clsSocketLayer.DataReceivedEventHandler(mobjSocketLayer_TC_INT_CDX_MRG_PLS_ORDER_ENTRY_RESP_Received);
				mobjSocketLayer.TC_INT_MARGIN_RESP_Recieved -= new clsSocketLayer.DataReceivedEventHandler(mobjSocketLayer_TC_INT_MARGIN_RESP_Recieved);
				mobjSocketLayer.TC_INT_MARGIN_RESP_Recieved += new clsSocketLayer.DataReceivedEventHandler(mobjSocketLayer_TC_INT_MARGIN_RESP_Recieved);
				mobjSocketLayer.TC_INT_EQU_ORDER_ENTRY_RSP_Recieved -= new clsSocketLayer.DataReceivedEventHandler(mobjMatrixSock_TC_INT_EQU_ORDER_ENTRY_RSP_Recieved);
				mobjSocketLayer.TC_INT_EQU_ORDER_ENTRY_RSP_Recieved += new clsSocketLayer.DataReceivedEventHandler(mobjMatrixSock_TC_INT_EQU_ORDER_ENTRY_RSP_Recieved);
				mobjSocketLayer.TC_INT_EQU_ORDER_MODIFY_RSP_Recieved -= new clsSocketLayer.DataReceivedEventHandler(mobjMatrixSock_TC_INT_EQU_ORDER_MODIFY_RSP_Recieved);
				mobjSocketLayer.TC_INT_EQU_ORDER_MODIFY_RSP_Recieved += new clsSocketLayer.DataReceivedEventHandler(mobjMatrixSock_TC_INT_EQU_ORDER_MODIFY_RSP_Recieved);
				mobjSocketLayer.TC_INT_LTP_NETPOSITION_RESP -= new clsSocketLayer.DataReceivedEventHandler(mobjMatrixSock_TC_INT_LTP_NETPOSITION_RESP_Received);
				mobjSocketLayer.TC_INT_LTP_NETPOSITION_RESP += new clsSocketLayer.DataReceivedEventHandler(mobjMatrixSock_TC_INT_LTP_NETPOSITION_RESP_Received);
				mobjSocketLayer.TC_INT_DRV_ORDER_ENTRY_RSP_Recieved -= new clsSocketLayer.DataReceivedEventHandler(mobjMatrixSock_TC_INT_DRV_ORDER_ENTRY_RSP_Recieved);
				mobjSocketLayer.TC_INT_DRV_ORDER_ENTRY_RSP_Recieved += new clsSocketLayer.DataReceivedEventHandler(mobjMatrixSock_TC_INT_DRV_ORDER_ENTRY_RSP_Recieved);
				mobjSocketLayer.TC_INT_DRV_ORDER_MODIFY_RSP_Recieved -= new clsSocketLayer.DataReceivedEventHandler(mobjMatrixSock_TC_INT_DRV_ORDER_MODIFY_RSP_Recieved);
				mobjSocketLayer.TC_INT_DRV_ORDER_MODIFY_RSP_Recieved += new clsSocketLayer.DataReceivedEventHandler(mobjMatrixSock_TC_INT_DRV_ORDER_MODIFY_RSP_Recieved);
				mobjSocketLayer.TC_INT_TRAILING_ORDER_DTLS_RESP -= new clsSocketLayer.DataReceivedEventHandler(mobjMatrixSock_TC_INT_TRAILING_ORDER_DTLS_RESP_Recieved);
				mobjSocketLayer.TC_INT_TRAILING_ORDER_DTLS_RESP += new clsSocketLayer.DataReceivedEventHandler(mobjMatrixSock_TC_INT_TRAILING_ORDER_DTLS_RESP_Recieved);
				// Commodity entry and modify responses go to the derivative handlers, so both
				// kinds of reply are processed the same way.
				mobjSocketLayer.TC_INT_CMD_ORDER_ENTRY_RSP_Recieved -= new clsSocketLayer.DataReceivedEventHandler(mobjMatrixSock_TC_INT_DRV_ORDER_ENTRY_RSP_Recieved);
				mobjSocketLayer.TC_INT_CMD_ORDER_ENTRY_RSP_Recieved += new clsSocketLayer.DataReceivedEventHandler(mobjMatrixSock_TC_INT_DRV_ORDER_ENTRY_RSP_Recieved);
				mobjSocketLayer.TC_INT_CMD_ORDER_MODIFY_RSP_Recieved -= new clsSocketLayer.DataReceivedEventHandler(mobjMatrixSock_TC_INT_DRV_ORDER_MODIFY_RSP_Recieved);
				mobjSocketLayer.TC_INT_CMD_ORDER_MODIFY_RSP_Recieved += new clsSocketLayer.DataReceivedEventHandler(mobjMatrixSock_TC_INT_DRV_ORDER_MODIFY_RSP_Recieved);
				mobjSocketLayer.TC_INT_CDX_ORDER_MODIFY_RSP_Recieved -= new clsSocketLayer.DataReceivedEventHandler(mobjMatrixSock_TC_INT_CDX_ORDER_MODIFY_RSP_Recieved);
				mobjSocketLayer.TC_INT_CDX_ORDER_MODIFY_RSP_Recieved += new clsSocketLayer.DataReceivedEventHandler(mobjMatrixSock_TC_INT_CDX_ORDER_MODIFY_RSP_Recieved);
				mobjSocketLayer.TC_INT_CURR_NSE_OE_RESP_Recieved -= new clsSocketLayer.DataReceivedEventHandler(mobjMatrixSock_TC_INT_CURR_NSE_OE_RESP_Recieved);
				mobjSocketLayer.TC_INT_CURR_NSE_OE_RESP_Recieved += new clsSocketLayer.DataReceivedEventHandler(mobjMatrixSock_TC_INT_CURR_NSE_OE_RESP_Recieved);
				// Marks the shared order-type global as COVER while this form is loaded.
				clsVariables.gstrCoverOrdType = "COVER";
				apiRespProgress.ProgressChanged -= ApiRespProgress_ProgressChanged;
				apiRespProgress.ProgressChanged += ApiRespProgress_ProgressChanged;
				cbo2LExch.Enabled = false;
				cbo2LExch.Visible = false;
				lbl2LExch.Enabled = false;
				lbl2LExch.Visible = false;
				clsVariables.gblnCoverCdxDisable = false;
				// InitializeProCli reads the instrument and exchange text, so it runs after the
				// populate calls. Removing ALL leaves only specific pro/client choices.
				PopulateData();
				PopulateBuySell();
				EnableHNWClient();
				clsBALCommon.gobjclsFunction.InitializeProCli(ref cboProClient, cboInstrument.Text.ToString(), cboExchId.Text);
				if (cboProClient.Items.Contains("ALL"))
				{
					cboProClient.Items.Remove("ALL");
				}


				// The book type is converted to market form once, then passed with a segment
				// letter: E for EQUITY, D for DERIVATIVE, and F for any other instrument,
				// including an empty one.
				string StrBType = clsBALCommon.gobjclsFunction.ConvertBookStrToMktStr(cboBookType.Text);
				if (cboInstrument.Text == "EQUITY")
				{
					lblSession.Text = clsBALCommon.gobjclsFunction.GetMktStatus(cboExchId.Text, "E", StrBType);
				}
				else if (cboInstrument.Text == "DERIVATIVE")
				{
					lblSession.Text = clsBALCommon.gobjclsFunction.GetMktStatus(cboExchId.Text, "D", StrBType);
				}
				else
				{
					lblSession.Text = clsBALCommon.gobjclsFunction.GetMktStatus(cboExchId.Text, "F", StrBType);
				}
				lblBankName.Visible = false;
				cboBankName.Visible = false;
				lblBankDetails.Visible = false;
				cbobankDetails.Visible = false;
				btnHold.Visible = false;
				// Hides and disables the password controls alongside the bank, hold and settlement
				// controls.
				clsBALCommon.gobjclsFunction.enable_disablePassword(ref lblPassword, ref txtPassword, false, false);
				lblSettlementType.Visible = false;
				cboSettlementType.Visible = false;
				// Operator or IC sessions fix the client to the logged-in client id and hide the
				// retain option. The customer id stays editable only for user type W.
				if (clsBALCommon.gobjclsLogin.UserType == clsBALCommon.gobjclsVariable.OPERATOR_SPEEDEX_USER || RaldeVia.MiraVex.clsVariables.gstrOWSClientType == "IC")
				{
					cboProClient.Enabled = false;
					txtClientId.Text = RaldeVia.MiraVex.clsVariables.gstrClientId;
					txtClientId.Enabled = false;
					PopulateClientDetails();
					if (clsBALCommon.gobjclsLogin.UserType != 'W')
					{
						txtCustId.Enabled = false;
					}
					chkRetain.Enabled = false;
					chkRetain.Visible = false;
				}
				// Retained-client handling runs between the two operator checks.
				CheckForRetainClient();
				txtexchclientid.Enabled = false;
				// Quantity defaults to 1 on every load.
				txtQty.Text = 1.ToString();
				// Repeats the lock after CheckForRetainClient, so in these sessions the session
				// client id wins and the customer id is disabled even for user type W.
				if (clsBALCommon.gobjclsLogin.UserType == clsBALCommon.gobjclsVariable.OPERATOR_SPEEDEX_USER || RaldeVia.MiraVex.clsVariables.gstrOWSClientType == "IC")
				{
					cboProClient.Enabled = false;
					txtClientId.Text = clsVariables.gstrClientId;
					txtClientId.Enabled = false;
					PopulateClientDetails();
					txtCustId.Enabled = false;
					chkRetain.Enabled = false;
					chkRetain.Visible = false;

				}

				lblMktType.Visible = true;
				cboBookType.Enabled = false;
				cboProductID.Enabled = false;
				// Every leg is fixed to DAY validity: the item is added, selected at index 0 and
				// the box disabled.
				cboLeg1ValidTill.Enabled = false;
				cboLeg1ValidTill.Items.Add("DAY");
				cboLeg1ValidTill.SelectedIndex = 0;
				cboLeg2ValidTill.Enabled = false;
				cboLeg2ValidTill.Items.Add("DAY");
				cboLeg2ValidTill.SelectedIndex = 0;
				cboLeg3ValidTill.Enabled = false;
				cboLeg3ValidTill.Items.Add("DAY");
				cboLeg3ValidTill.SelectedIndex = 0;
				txtLtp.Enabled = false;
				cboLeg3ValidTill.Visible = false;
				txtBookProfit.Visible = false;
				lblBookProfit.Visible = false;
				txtDisclQty.Enabled = false;
				txtExpDate.Enabled = false;
				txtStkPrc.Enabled = false;
				cboOptType.Enabled = false;
				// Calls the side-change handler directly, so side-dependent controls match the
				// current buy/sell selection before the user does anything.
				cboBuySell_SelectedIndexChanged(this, new EventArgs());
				// Resets the cover form's series-add and single-security globals.
				clsVariables.gbSeriesCoverAdd = false;
				clsVariables.gbIsSecCountOneCover = true;

				txtQty.Focus();
			}
			catch (Exception ex)
			{
				clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Standard, "frmCoverOrders", "frmCoverOrders_Load", ex);
			}
		}

		/// <summary>
		/// Reuses an existing form. It clears the hold flag and the post-close-price, series-add
		/// and single-security globals, makes Enter press OK, then runs the whole load handler
		/// again.
		/// </summary>
		public void LoadEvents()
        {
			try
			{
				isHoldAlreadyPlaced = false;
				RaldeVia.MiraVex.clsVariables.TcpPOSTCLOSEPRICEFOUND = false;
 				AcceptButton = btnOK;
                RaldeVia.MiraVex.clsVariables.gbSeriesAdd = false;
				RaldeVia.MiraVex.clsVariables.gbIsSecCountOne = true;
				// The load handler catches its own exceptions, so this catch sees only failures
				// from the steps before this call.
				frmCoverOrders_Load(this, new EventArgs());
            }
			catch (Exception ex)
			{
				clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Standard, "frmCoverOrders", "frmCoverOrders_LoadEvents", ex);
			}
        }

		/// <summary>
		/// Fills the form from an open-position row. The instrument decides which branch copies the
		/// fields.
		/// </summary>
		public void PopulateFromOpenPositions(string lsBuySell, string lsExchId, string lsInstrument, string lsSecurityId, string lsNetQty,
				string lsProductId, string lsDate, string lsExpDate, string lsOptionType, string lsStrikePrice, string lsClientId)
		{
			try
			{
				isSqureOff = true;
				// Net quantity is negative for a short position, so the absolute value is used;
				// "-50" gives 50. A non-numeric string throws here, before any field is set, and
				// the catch logs it.
				double tempNetQty = Math.Abs(Convert.ToDouble(lsNetQty));
				if (lsInstrument == "EQUITY")
				{
					cboExchId.Text = lsExchId;
					// The exchange stays changeable only when interoperability is on, and the
					// resulting state is logged.
					if (clsBALCommon.gobjclsVariable.Interoperability)
					{
						cboExchId.Enabled = true;
					}
					else
					{
						cboExchId.Enabled = false;
					}
					clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Standard,"frmCoverOrders : PopulateFromOpenPositions", "Exchange Enabled : " + cboExchId.Enabled.ToString());
					cboInstrument.Text = lsInstrument;
					cboInstrument.Enabled = false;
					txtSecurityId.Text = lsSecurityId;
					txtSecurityId.Enabled = false;
					txtQty.Text = tempNetQty.ToString();
					// Side must be B, BUY, S or SELL, matched exactly with case. Any other value
					// leaves the side box unchanged and enabled.
					if ("B".Equals(lsBuySell) || ("BUY").Equals(lsBuySell))
					{
						cboBuySell.Text = "Buy";
						cboBuySell.Enabled = false;
					}
					else if ("S".Equals(lsBuySell) || ("SELL").Equals(lsBuySell))
					{
						cboBuySell.Text = "Sell";
						cboBuySell.Enabled = false;
					}
					ldqtyToBeSquaredOff = Math.Abs(Convert.ToDouble(lsNetQty));
					txtQty.Enabled = true;
					// An FI client sets the pro/client box to FI; other client types leave it as
					// it is.
					if (clsBALCommon.gobjclsValidation.GetClientType(lsClientId) == "FI")
					{ cboProClient.Text = "FI"; }
					txtClientId.Text = lsClientId;
					txtClientId.Enabled = false;
					cboProductID.Text = lsProductId;
					cboProductID.Enabled = false;
					// For E-MARGIN the date comes from lsDate with whitespace trimmed, and the
					// picker is locked.
					if (cboProductID.Text == "E-MARGIN")
					{
						dtEmargineDate.Text = lsDate.Trim();
						dtEmargineDate.Enabled = false;
					}
					cboProClient.Enabled = false;
					txtCustId.Enabled = false;
				}

				// This lookup runs for every instrument, EQUITY included, because it is not
				// chained to the equity branch. Futures and options are told apart by the trimmed
				// instrument name.
				if (clsBALCommon.gobjclsVariable.coll_FUTURES[lsInstrument.Trim()])
				{
					cboExchId.Text = lsExchId;
					cboExchId.Enabled = false;
					cboInstrument.Text = lsInstrument;
					cboInstrument.Enabled = false;
					txtExpDate.Text = lsExpDate;
					txtExpDate.Enabled = false;
					txtSecurityId.Text = lsSecurityId;
					txtSecurityId.Enabled = false;
					txtQty.Text = tempNetQty.ToString();
					ldqtyToBeSquaredOff = Math.Abs(Convert.ToDouble(lsNetQty));
					txtQty.Enabled = true;
					// Futures take the strike text as given, while the options branch normalizes
					// it through ConvertToDouble.
					txtStkPrc.Text = lsStrikePrice;
					txtStkPrc.Enabled = false;
					if ("B".Equals(lsBuySell) || ("BUY").Equals(lsBuySell))
					{
						cboBuySell.Text = "Buy";
						cboBuySell.Enabled = false;
					}
					else if ("S".Equals(lsBuySell) || ("SELL").Equals(lsBuySell))
					{
						cboBuySell.Text = "Sell";
						cboBuySell.Enabled = false;
					}

					if (clsBALCommon.gobjclsValidation.GetClientType(lsClientId) == "FI")
					{ cboProClient.Text = "FI"; }
					txtClientId.Text = lsClientId;
					txtClientId.Enabled = false;
					cboProductID.Text = lsProductId;
					cboProductID.Enabled = false;
					cboProClient.Enabled = false;
					txtCustId.Enabled = false;
				}
				else if (clsBALCommon.gobjclsVariable.coll_OPTIONS[lsInstrument.Trim()])
				{
					cboExchId.Text = lsExchId;
					cboExchId.Enabled = false;
					cboInstrument.Text = lsInstrument;
					cboInstrument.Enabled = false;
					txtExpDate.Text = lsExpDate;
					txtExpDate.Enabled = false;
					txtSecurityId.Text = lsSecurityId;
					txtSecurityId.Enabled = false;
					txtQty.Text = tempNetQty.ToString();
					ldqtyToBeSquaredOff = Math.Abs(Convert.ToDouble(lsNetQty));
					txtQty.Enabled = true;
					// If ConvertToDouble yields 100.0, for example, the box shows "100".
					txtStkPrc.Text = clsBALCommon.gobjclsFunction.ConvertToDouble(lsStrikePrice).ToString();
					txtStkPrc.Enabled = false;
					cboOptType.Text = lsOptionType;
					cboOptType.Enabled = false;
					if ("B".Equals(lsBuySell) || ("BUY").Equals(lsBuySell))
					{
						cboBuySell.Text = "Buy";
						cboBuySell.Enabled = false;
					}
					else if ("S".Equals(lsBuySell) || ("SELL").Equals(lsBuySell))
					{
						cboBuySell.Text = "Sell";
						cboBuySell.Enabled = false;
					}

					if (clsBALCommon.gobjclsValidation.GetClientType(lsClientId) == "FI")
					{ cboProClient.Text = "FI"; }
					txtClientId.Text = lsClientId;
					txtClientId.Enabled = false;
					cboProductID.Text = lsProductId;
					cboProClient.Enabled = false;
					cboProductID.Enabled = false;
				}
				// Always true at this point, because it was set at the top of the method.
				if (isSqureOff)
				{
					// Clearing DataSource first detaches the previous binding before the
					// square-off order types are bound. The first entry becomes the selected order
					// type.
					cboOrdType.DataSource = null;
					cboOrdType.DataSource = new BindingSource(clsConstantsEnums.dictATSqaureOffOrderType, null);
					cboOrdType.DisplayMember = "Key";
					cboOrdType.ValueMember = "Value";
					cboOrdType.SelectedIndex = 0;
					// Reapplies the product and E-MARGIN date for every instrument branch and
					// keeps them in productFromOpenPosition and eMarginDateFromOpenPosition.
					cboProductID.Text = lsProductId;
					productFromOpenPosition = lsProductId;
					cboProductID.Enabled = false;
					if (cboProductID.Text == "E-MARGIN")
					{
						dtEmargineDate.Text = lsDate.Trim();
						eMarginDateFromOpenPosition = lsDate.Trim();
						dtEmargineDate.Enabled = false;
					}
				}
			}
			catch (Exception ex)
			{
				// Failures are only logged; fields set before the error keep their values.
				clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Standard, "frmCoverOrders", "PopulateFromOpenPositions", ex);
			}
		}
    }
}
