/*
 * Lets the logged-in dealer link the order held by this form to one open order instruction (OI)
 * picked from a combo box. The constructor stores the order details and the candidate OI table.
 * Load fills the combo with OIs whose blotter status is not finished and subscribes to the link
 * error response on the shared socket layer. OK checks the OI's free quantity, checks that the
 * order belongs to this dealer and is not already linked, asks for confirmation, then builds,
 * twiddles, serializes and sends a link request, disabling OK until a response arrives. FormClosed
 * removes the subscription.
 */
using System;
using RaldeVia.MiraVex;
using RaldeVia.BRAVERELComponentLayer.BRAVERELOrsSocket;
using System.Windows.Forms;
using RaldeVia.BRAVERELComponentLayer.InteractiveLib;
using RaldeVia.BRAVERELComponentLayer.InterLib;
using System.Data;
using RaldeVia.BRAVERELComponentLayer.ExtendedControls;
using System.Runtime.InteropServices;
using System.Text;
using InteractiveStructure = RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure;

namespace EvtaNo.BNCSUI
{
	public partial class frmLinkingOI : Form
	{
		// Private variables
		private double ordernumber = 0;
		private int tradenumber = 0;
		private int srNumber = 0;
		private string ordertradeflage = string.Empty;
		private double quantity = 0;
		private string exchange = string.Empty;
		/// <summary>
		/// Candidate OIs passed in by the caller; only column 0 of each row, the OI id, is read.
		/// </summary>
		private DataTable dataOMSId;
		/// <summary>
		/// Shared socket layer that raises the link error response event; it is set to null once
		/// the form closes.
		/// </summary>
		private clsSocketLayer _socketLayer;

		#region Constructor / Destructor / Event Handlers

		#region (+) Constructor / Destructor

		/// <summary>
		/// Matches the socket event's signature so the response handler can re-invoke itself on the
		/// UI thread.
		/// </summary>
		private delegate void DelegateForCrossThrading(byte[] bytes);

		/// <summary>
		/// Adds an extended window style to the creation parameters; the permission demand runs
		/// before the base parameters are read.
		/// </summary>
		protected override CreateParams CreateParams
		{
			get
			{
				new System.Security.Permissions.SecurityPermission(System.Security.Permissions.SecurityPermissionFlag.UnmanagedCode).Demand();
				CreateParams cp = base.CreateParams;
				cp.ExStyle = cp.ExStyle | 0x02000000;    // Turn on WS_EX_COMPOSITED
				return cp;
			}
		}

		// The constructor which initializes the form
		public frmLinkingOI(clsSocketLayer socketLayer, double orderNo,
			int tradeNo, int srNo, string tradeFlag, double quantity, string exch, string msg, DataTable OMSId)
		{
			// Must run first: lblMsg and the other controls are null until it creates them.
			InitializeComponent();

			_socketLayer = socketLayer;
			this.tradenumber = tradeNo;
			this.ordernumber = orderNo;
			this.srNumber = srNo;
			this.ordertradeflage = tradeFlag;
			this.quantity = quantity;
			this.exchange = exch;
			this.dataOMSId = OMSId;

			// Shown only until an OI is selected, because the selection handler replaces lblMsg's
			// text with that OI's details.
			this.lblMsg.Text = msg;
		}
		#endregion

		#region (+) Form Handlers

		#region (+) frmLinkingOI_Load

		/// <summary>
		/// Any exception here is logged and the form still shows; if it occurs before the
		/// subscription line, link error responses never reach this form.
		/// </summary>
		private void frmLinkingOI_Load(object sender, EventArgs e)
		{
			try
			{
				Form frmMasterForm = this;
				clsUICommon.GetFormSettings(ref frmMasterForm,
					clsConstantsEnums.EnumFormWindowType.SubWindow);

				//Methods to handle controls 
				PopulateOI();

				//socket event register
				_socketLayer.TC_INT_LINK_ORDER_TRADE_ERR_RESP_Received += new clsSocketLayer.DataReceivedEventHandler(_socketLayer_TC_INT_LINK_ORDER_TRADE_ERR_RESP_Received);
				SettingsManager.SetFormPosition(this, clsConstantsEnums.EnumFormPosition.CENTER);

			}
			catch (Exception ex)
			{
				clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.APPLICATION_LOG,
					"frmLinkingOI-frmLinkingOI_Load", string.Empty, ex, string.Empty,
					clsConstantsEnums.EnumCriticality.Severe, clsConstantsEnums.EnumRespOutputColor.Red,
					string.Empty, clsConstantsEnums.EnumRequestType.Error);
			}
		}
		#endregion

		#region (+) PopulateOI
		/// <summary>
		/// Each OI id from the table is looked up in the blotter; ids whose status is DoneForDay,
		/// SentFulToExch, Reported or Cancelled are skipped. A duplicate id in the table is added
		/// twice.
		/// </summary>
		private void PopulateOI()
		{
			try
			{
				//remove items from OI combo  
				cboOMSId.Items.Clear();
				// Loop to select OIs which are not executed
				for (int i = 0; i < dataOMSId.Rows.Count; i++)
				{
					//Check Whether OMSId Items are Executed
					string status = clsMain.gobjFrmMdi.gobjfrmBlotter.GetBlotterStatus(
						Convert.ToDouble(dataOMSId.Rows[i][0]));

					if (status != "DoneForDay" &&
						status != "SentFulToExch" &&
						status != "Reported" &&
						status != "Cancelled")
					{
						//add OI items in OI combo
						this.cboOMSId.Items.Add(dataOMSId.Rows[i][0].ToString());
					}
				}
				// Selecting index 0 raises SelectedIndexChanged, which shows the first OI's
				// details. With no eligible OI the combo stays empty and SelectedIndex stays -1.
				if (this.cboOMSId.Items.Count > 0)
					this.cboOMSId.SelectedIndex = 0;
			}
			catch (Exception ex)
			{
				clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.APPLICATION_LOG,
					"frmLinkingOI-PopulateOI", string.Empty, ex, string.Empty, clsConstantsEnums.EnumCriticality.Severe,
					clsConstantsEnums.EnumRespOutputColor.Red, string.Empty, clsConstantsEnums.EnumRequestType.Error);
			}
		}
		#endregion

		#region (+) btnClose_Click

		//Event to close from
		private void btnClose_Click(object sender, EventArgs e)
		{
			try
			{
				// Close raises FormClosed, which removes the socket subscription; the MDI
				// reference is cleared afterwards so the parent no longer holds this form.
				this.Close();
				clsMain.gobjFrmMdi.gobjfrmLinkingOI = null;

			}
			catch (Exception ex)
			{
				clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.APPLICATION_LOG,
						"frmLinkingOI-btnClose_Click", string.Empty, ex, string.Empty, clsConstantsEnums.EnumCriticality.Severe,
						clsConstantsEnums.EnumRespOutputColor.Red, string.Empty, clsConstantsEnums.EnumRequestType.Error);
			}
		}
		#endregion

		#region (+) btnOK_Click

		/// <summary>
		/// Runs the whole link flow. Each early return leaves OK enabled, so the user can change
		/// the OI and try again; only a successful send disables it.
		/// </summary>
		private void btnOK_Click(object sender, EventArgs e)
		{
			InteractiveStructure.LINK_ORDER_TRADE_REQ objLinkRequest = new InteractiveStructure.LINK_ORDER_TRADE_REQ();
			StringBuilder strBuilder = new StringBuilder();
			byte[] bytes1 = null;
			double oi = 0;
			string OIQuery = string.Empty;
			string clientId = string.Empty;
			string securityId = string.Empty;
			string side = string.Empty;
			int sourceFlag = 0;
			int srNum = 0;
			int salesTradeId = 0;
			DataTable dataTable;
			string segment = string.Empty;
			// OI - Qty
			double balanceInsFileAvlQty = 0;
			string symbol = string.Empty;

			try
			{
				//first get balance ins file qty
				oi = clsBALCommon.gobjclsFunction.ConvertToDouble(cboOMSId.Items[cboOMSId.SelectedIndex].ToString());

				// The OI id is concatenated as a number; only row 0 of the result is used.
				OIQuery = "select * from ORDER_INSTRUCTION where OIB_INT_ORDINSTRUCT_ID = " + oi + " order by  OIB_INT_ORDINSTRUCT_ID desc ";
				dataTable = clsBALCommon.gobjclsFunction.ExecuteReader(OIQuery);

				// If data row is empty
				if ((dataTable == null) || (dataTable.Rows.Count == 0))
				{
					// An unknown OI ends the click silently, with no message.
					return;
				}
				//retrieve security id
				securityId = dataTable.Rows[0]["OIB_SECURITY_ID"].ToString();
				//retrieve side 
				side = dataTable.Rows[0]["OIB_SIDE"].ToString();
				//retrieve client id
				clientId = dataTable.Rows[0]["OIB_CLIENT_ID"].ToString();
				//retrieve source flag
				sourceFlag = clsBALCommon.gobjclsFunction.ConvertToInt(dataTable.Rows[0]["OIB_SOURCE_FLAG"].ToString());
				//retrieve sales trader id
				salesTradeId = clsBALCommon.gobjclsFunction.ConvertToInt(dataTable.Rows[0]["OIB_SALESTRADER_ID"].ToString());
				//retrieve sr number
				srNum = clsBALCommon.gobjclsFunction.ConvertToInt(dataTable.Rows[0]["OIB_SEQNO"].ToString());
				symbol = dataTable.Rows[0]["OIB_SYMBOL"].ToString();
				//retrieve segment
				if ((dataTable.Rows[0]["OIB_INSTRUMENT"].ToString() == "EQUITY"))
					segment = "E";
				else
					segment = "D";
				//get Qty
				balanceInsFileAvlQty = clsBALCommon.gobjclsFunction.ConvertToDouble
						(dataTable.Rows[0]["OIB_QUANTITY"].ToString()) - clsBALCommon.gobjclsFunction.ConvertToDouble
						(dataTable.Rows[0]["OIB_PREV_EXEC_QTY"].ToString()) - clsBALCommon.gobjclsFunction.ConvertToDouble
						(dataTable.Rows[0]["OIB_TOT_EXEC_QTY"].ToString()) - (clsBALCommon.gobjclsFunction.ConvertToDouble(dataTable.Rows[0]["OIB_NSE_OUT_QTY"].ToString()) + clsBALCommon.gobjclsFunction.ConvertToDouble(dataTable.Rows[0]["OIB_BSE_OUT_QTY"].ToString()));

				// Checking Balance Ins File Qty and Quantity
				if (quantity > balanceInsFileAvlQty)
				{
					// Free quantity is OIB_QUANTITY minus both executed quantities minus the NSE
					// and BSE outstanding quantities. For example, 1000 - 100 - 200 - (300 + 100)
					// = 300, so an order quantity of 350 reports a shortfall of 50.
					var insufficientQuantity = quantity - balanceInsFileAvlQty;
					lblMsg.Text = "Quantity Insufficient By " + insufficientQuantity.ToString() + " Amend the OI to required quantity";
					return;
				}
				// The order tables are queried with B/S codes, so the OI side is mapped before the
				// query is built. "1" and "B" become B; every other value becomes S.
				if (side == "1" || side == "B")
					side = "B";
				else
					side = "S";


				//check whether this is a order of dealer
				OIQuery = string.Empty;
				// Segment "E" (instrument EQUITY) reads ORDERS and every other instrument reads
				// DRV_ORDERS; both queries filter on the same four columns.
				if (segment == "E")
				{
					strBuilder.Append("select ORD_UM_USER_ID,ORD_INTERNALREFID FROM ORDERS");
					// The cast to long makes a large order number print as plain digits. For
					// example, 1200000000000000 as a double would print as "1.2E+15".
					strBuilder.Append(" where ORD_ORDER_NO = " + ((long)ordernumber).ToString());
					// Exchange and security id pass through EscapeSqlLiteral; side needs no
					// escaping because it can only be B or S here.
					strBuilder.Append(" and ORD_EXCH_ID = '" + EscapeSqlLiteral(exchange));
					strBuilder.Append("' and ORD_BUY_SELL_IND = '" + side + "'");
					strBuilder.Append(" and ORD_SEM_SMST_SECURITY_ID = '" + EscapeSqlLiteral(securityId) + "'");

					OIQuery = strBuilder.ToString();
				}
				else
				{
					strBuilder.Append("select ORD_UM_USER_ID,ORD_INTERNALREFID FROM DRV_ORDERS");
					strBuilder.Append(" where ORD_ORDER_NO = " + ((long)ordernumber).ToString());
					strBuilder.Append(" and ORD_EXCH_ID = '" + EscapeSqlLiteral(exchange));
					strBuilder.Append("' and ORD_BUY_SELL_IND = '" + side + "'");
					strBuilder.Append(" and ORD_SEM_SMST_SECURITY_ID = '" + EscapeSqlLiteral(securityId) + "'");

					OIQuery = strBuilder.ToString();
				}

				dataTable = clsBALCommon.gobjclsFunction.ExecuteReader(OIQuery);

				// If data row is empty
				if ((dataTable == null) || (dataTable.Rows.Count == 0))
				{
					// No matching order for this number, exchange, side and security ends the
					// click without a message.
					return;
				}
				// Is dealar of order and OI is same
				if (dataTable != null && dataTable.Rows.Count > 0)
				{
					// int.Parse throws on a non-numeric LoginID; the exception is caught and
					// logged below.
					if (clsBALCommon.gobjclsFunction.ConvertToInt(dataTable.Rows[0]["ORD_UM_USER_ID"].ToString()) !=
						int.Parse(clsBALCommon.gobjclsVariable.LoginID))
					{
						lblMsg.Text = "Can not Link this order. It was placed by other dealer ";
						return;
					}

					// A nonzero ORD_INTERNALREFID means the order already carries an OI link.
					if (clsBALCommon.gobjclsFunction.ConvertToDouble(dataTable.Rows[0]["ORD_INTERNALREFID"].ToString()) != 0)
					{
						lblMsg.Text = " Order is already linked with OI ";
						return;
					}
					dataTable = null;
				}
				// Confirmation message box
				if (MessageBox.Show(" You are about to Link an order " + ordernumber.ToString() + " of security " + symbol +
					", qty " + quantity.ToString() + " with OI " + oi.ToString() + ".\n Do you want to Continue?",
					clsBALCommon.gobjclsVariable.MessageboxTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
				{

					// Declining the confirmation leaves the form unchanged.
					return;
				}
				// Text fields are right-padded to fixed widths: exchange 6, segment 1, client and
				// security 12. PadRight never shortens a longer value.
				objLinkRequest.IntReqHeader.ExcgId = exchange.PadRight(6).ToCharArray();
				objLinkRequest.IntReqHeader.InternalTransCode = -8931;
				// The length is the marshalled size of the whole request struct.
				objLinkRequest.IntReqHeader.MsgLength = (short)Marshal.SizeOf(objLinkRequest);
				objLinkRequest.IntReqHeader.Segment = segment.PadRight(1).ToCharArray();
				objLinkRequest.IntReqHeader.SeqNo = srNum;
				objLinkRequest.IntReqHeader.UserIdOrLogPktId = Convert.ToInt32(clsBALCommon.gobjclsVariable.LoginID);
				objLinkRequest.IntReqHeader.UserTypeOrLogInfoType = Convert.ToString(clsBALCommon.gobjclsLogin.UserType).ToCharArray();
				objLinkRequest.LinkReq.ClientId = clientId.PadRight((12)).ToCharArray();
				objLinkRequest.LinkReq.SecurityId = securityId.PadRight(12).ToCharArray();
				// char.TryParse succeeds only for a one-character string. A source flag of 5 gives
				// '5', but 12 fails and leaves HandlInst as '\0'.
				char.TryParse(sourceFlag.ToString(), out objLinkRequest.LinkReq.HandlInst);
				objLinkRequest.LinkReq.InternalRefID = oi;
				// The same one-character rule applies to the order/trade flag passed to the
				// constructor.
				char.TryParse(ordertradeflage.ToString(), out objLinkRequest.LinkReq.LinkOrderTradeFlag);
				objLinkRequest.LinkReq.OrderNumber = ordernumber;
				objLinkRequest.LinkReq.SalesTraderId = salesTradeId;
				// Serial and trade numbers are narrowed to short; in an unchecked context values
				// above 32767 wrap.
				objLinkRequest.LinkReq.SerialNum = (short)srNumber;
				objLinkRequest.LinkReq.TradeNumber = (short)tradenumber;

				// The request is twiddled before serialization, which mirrors the response handler
				// calling Twiddle after reading bytes.
				objLinkRequest.Twiddle();
				bytes1 = clsBALCommon.RawSerialize(objLinkRequest);

				// If the send throws, the catch below logs it and OK stays enabled; otherwise OK
				// is re-enabled only by the link error response handler.
				clsMain.gobjFrmMdi.SendDataToOrs(bytes1);

				//disable buttons
				this.btnOK.Enabled = false;
			}
			catch (Exception ex)
			{
				clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.APPLICATION_LOG,
					"frmLinkingOI-btnOK_Click", string.Empty, ex, string.Empty, clsConstantsEnums.EnumCriticality.Severe,
					clsConstantsEnums.EnumRespOutputColor.Red, string.Empty, clsConstantsEnums.EnumRequestType.Error);
			}
		}

		private static string EscapeSqlLiteral(string value)
		{
			// Doubles each single quote so the value stays inside a SQL string literal; for
			// example, O'Neil becomes O''Neil. Null stays null.
			return value == null ? null : value.Replace("'", "''");
		}

		#endregion

		#region (+) cboOMSId_SelectedIndexChanged
		// Populate OI details like Client Id, Security, Exchange and Side
		private void cboOMSId_SelectedIndexChanged(object sender, EventArgs e)
		{
			string strSQLQuery = string.Empty;
			string strClientDetails = string.Empty;
			double intOI = 0;
			// This local hides the exchange field, so the exchange used by OK is not changed by a
			// selection.
			string exchange = string.Empty;
			string scripName = string.Empty;
			string oisecuritytype = string.Empty;
			string clientId = string.Empty;
			try
			{

				// Getting OI no
				intOI = clsBALCommon.gobjclsFunction.ConvertToDouble(cboOMSId.Text);
				//get OrderInstruction details
				strSQLQuery = "select OIB_CLIENT_ID,OIB_SECURITY_ID,OIB_EXCHANGE_ID,OIB_SIDE from ORDER_INSTRUCTION where OIB_INT_ORDINSTRUCT_ID = " + intOI.ToString();
				// The OI id is read from the combo's Text; if no row comes back, lblMsg keeps its
				// previous text.
				DataTable dtOI = clsBALCommon.gobjclsFunction.ExecuteReader(strSQLQuery);

				// If data row is empty then retun
				if ((dtOI != null) && (dtOI.Rows.Count > 0))
				{
					exchange = dtOI.Rows[0]["OIB_EXCHANGE_ID"].ToString();
					scripName = dtOI.Rows[0]["OIB_SECURITY_ID"].ToString();
					oisecuritytype = dtOI.Rows[0]["OIB_SIDE"].ToString();
					clientId = dtOI.Rows[0]["OIB_CLIENT_ID"].ToString();
					// Side codes 1 and B show as BUY, and 2 and S show as SELL; any other code is
					// shown unchanged.
					if (oisecuritytype == "1")
						oisecuritytype = "BUY";
					else if (oisecuritytype == "2")
						oisecuritytype = "SELL";
					if (oisecuritytype == "B")
						oisecuritytype = "BUY";
					if (oisecuritytype == "S")
						oisecuritytype = "SELL";

					strClientDetails = "Client : " + clientId + ", Security : " + scripName + ", Exchange : " + exchange + ", Side : " + oisecuritytype; ;
					lblMsg.Text = strClientDetails;
				}
			}
			catch (Exception ex)
			{
				clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.APPLICATION_LOG,
					"frmLinkingOI-cboOMSId_SelectedIndexChanged", string.Empty, ex, string.Empty, clsConstantsEnums.EnumCriticality.Severe,
					clsConstantsEnums.EnumRespOutputColor.Red, string.Empty, clsConstantsEnums.EnumRequestType.Error);
			}

		}
		#endregion

		private void frmLinkingOI_FormClosing(object sender, FormClosingEventArgs e)
		{

		}


		#region (+) frmLinkingOI_FormClosed
		/// <summary>
		/// Unsubscribing stops the shared socket layer from calling into this form after it has
		/// closed.
		/// </summary>
		private void frmLinkingOI_FormClosed(object sender, FormClosedEventArgs e)
		{
			try
			{
				_socketLayer.TC_INT_LINK_ORDER_TRADE_ERR_RESP_Received -= _socketLayer_TC_INT_LINK_ORDER_TRADE_ERR_RESP_Received;
				_socketLayer = null;
				this.Close();
				base.Dispose();
			}
			catch (Exception ex)
			{
				clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.APPLICATION_LOG,
					"frmLinkingOI-frmLinkingOI_FormClosed", string.Empty, ex, string.Empty, clsConstantsEnums.EnumCriticality.Severe,
					clsConstantsEnums.EnumRespOutputColor.Red, string.Empty, clsConstantsEnums.EnumRequestType.Error);

			}
		}
		#endregion

		#endregion

		#endregion

		#region (+) _socketLayer_TC_INT_LINK_ORDER_TRADE_ERR_RESP_Received

		/// <summary>
		/// May be raised on a socket thread. Invoke re-enters this method on the UI thread and
		/// waits for it before returning.
		/// </summary>
		private void _socketLayer_TC_INT_LINK_ORDER_TRADE_ERR_RESP_Received(byte[] data)
		{
			InteractiveStructure.INT_ERRORRESPONCESEND objInteractiveData;
			try
			{
				//Thread Check and change 
				if (this.InvokeRequired)
				{
					this.Invoke(new DelegateForCrossThrading(_socketLayer_TC_INT_LINK_ORDER_TRADE_ERR_RESP_Received), new object[] { data });
					return;
				}

				objInteractiveData = new InteractiveStructure.INT_ERRORRESPONCESEND();
				// Builds the error response struct from the raw bytes, then twiddles it before its
				// fields are read.
				objInteractiveData = StructureFactory<InteractiveStructure.INT_ERRORRESPONCESEND>.GetStructure(data);
				objInteractiveData.Twiddle();

				// An ErrorId of zero shows no text; OK is re-enabled in either case, so another
				// link can be sent.
				if (objInteractiveData.IntRespHeader.ErrorId != 0)
				{
					lblMsg.Text = objInteractiveData.ErrorMessage;
				}
				//reenable ok button
				this.btnOK.Enabled = true;
			}
			catch (Exception ex)
			{
				clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.APPLICATION_LOG,
					"frmLinkingOI-_socketLayer_TC_INT_LINK_ORDER_TRADE_ERR_RESP_Received", string.Empty, ex, string.Empty, clsConstantsEnums.EnumCriticality.Severe,
					clsConstantsEnums.EnumRespOutputColor.Red, string.Empty, clsConstantsEnums.EnumRequestType.Error);
			}
		}

		#endregion
	}
}
