/*
 * Lets a user pick a client, works out the settlement types that client may use, and fetches and
 * shows the client's fund payout book in the spread sheet. The client id comes from the shared
 * client global for the operator user type, or from the text box, which can also be filled from
 * the shared client list form through ShowClientList and SetClient. On leaving the box,
 * txtClientId_Leave validates the id and, for clients of category "NR", fills the settlement type
 * combo from ENTITY_BANK_DETAILS, in one case after sending a bank detail request and waiting up
 * to 20 s. btnShow_Click builds a servlet query; for some organisation settings it first sends a
 * token request and pumps messages until ITS_Token_Received sets tokenRecieved and RandomTokenGen
 * for the matching OrderSequenceNo. The servlet reply then goes to ProcessResponse, which stops
 * the response timer, re-enables the inputs and binds the parsed rows to the sheet.
 */
namespace EvtaNo.BNCSUI
{
	using System;
	using System.Data;
	using System.Linq;
	using System.Runtime.InteropServices;
	using System.Text;
	using System.Windows.Forms;
	using RaldeVia.MiraVex;
	using BusinessLayer = RaldeVia.MiraVex;
	using BRAVERELComponentLayer = RaldeVia.BRAVERELComponentLayer;
	/// <summary>
	/// The class is used to show the fund payout book of a client.
	/// </summary>
	public partial class frmFundPayoutBook : System.Windows.Forms.Form
	{
		/// <summary>
		/// Settlement type code set from the combo text in cboSettlementType_SelectedIndexChanged;
		/// it stays 0 until a selection is made.
		/// </summary>
		int SettlementType = 0;
		/// <summary>
		/// Socket layer passed to the second constructor; the parameterless constructor leaves it
		/// null, and btnShow_Click then skips wiring the token response event.
		/// </summary>
		private clsSocketLayer mobjSocket = null;
		/// <summary>
		/// Matches the signature of ITS_Token_Received so a response raised off the UI thread can
		/// be re-posted to it with BeginInvoke.
		/// </summary>
		private delegate void ORSResp(byte[] pRelayDataReceived);
		/// <summary>
		/// Parses servlet replies in ProcessResponse; only the constructor taking the socket layer
		/// creates it, so it is null when the parameterless constructor is used.
		/// </summary>
		BusinessLayer.clsFundPayout lclsFundPayout = null;
		/// <summary>
		/// Token copied from a matching token response and appended to the query as RT_TOKEN; reset
		/// to 0 before each request.
		/// </summary>
		private long RandomTokenGen = 0;
		/// <summary>
		/// Polled by the wait loop in btnShow_Click; ITS_Token_Received sets it for any response
		/// whose sequence number matches, on success and on error alike, so the loop ends early
		/// either way.
		/// </summary>
		private bool tokenRecieved = false;
		/// <summary>
		/// Sequence number sent with the token request; ITS_Token_Received ignores responses
		/// carrying any other value.
		/// </summary>
		private short OrderSequenceNo = 0;
		/// <summary>
		/// Constructor
		/// </summary>
		public frmFundPayoutBook()
		{
			this.InitializeComponent();
		}

		/// <summary>
		/// Constructor that also keeps the socket layer and creates the payout parser, both needed
		/// by btnShow_Click and ProcessResponse.
		/// </summary>
		public frmFundPayoutBook(clsSocketLayer mobjSocketLayer)
		{
			this.InitializeComponent();
			this.mobjSocket = mobjSocketLayer;
			lclsFundPayout = new BusinessLayer.clsFundPayout();
		}
		/// <summary>
		/// event OnLoad of the form
		/// used for initializing the data
		/// </summary>
		/// <param name="sender">object</param>
		/// <param name="e">EventArgs</param>
		private void frmFundPayoutBook_Load(System.Object sender, System.EventArgs e)
		{
			try
			{
				// GetFormSettings takes the form by ref, so a local of type Form is needed to pass
				// this instance.
				System.Windows.Forms.Form Me1 = this;
				SettingsManager.SetFormPosition(this, BusinessLayer.clsConstantsEnums.EnumFormPosition.CENTER_SCREEN);
				//load the window setting for theis form
				clsUICommon.GetFormSettings(ref Me1, BusinessLayer.clsConstantsEnums.EnumFormWindowType.ChildWithSetting);
				//load the setting for columns of fpbank
				SettingsManager.LoadFarPointColumnSettting(this.fpsFundPayoutBook_Sheet1, "FundPayoutBook");

				// Settlement controls start hidden; txtClientId_Leave shows them only when the
				// client category is "NR".
				lblSettlementType.Visible = false;
				cboSettlementType.Visible = false;

				// The operator user type gets the client id from the shared global and cannot edit
				// it; because the disabled box never loses focus, Leave is called directly here to
				// validate and load settlement types.
				if (clsBALCommon.gobjclsLogin.UserType==clsBALCommon.gobjclsVariable.OPERATOR_SPEEDEX_USER)
				{
					this.txtClientId.Text = clsVariables.gstrClientId;
					this.txtClientId.Enabled = false;
					txtClientId_Leave(this, new System.EventArgs());
				}
				// Attached at runtime after the preset text is written, so only typed keys pass
				// through the alphabet filter.
				txtClientId.KeyPress += new KeyPressEventHandler(clsBALCommon.gobjclsFunction.KeyPressAlphabets);
			}
			catch (Exception ex)
			{
				clsBALCommon.gobjclsFunction.LogInformation(BusinessLayer.clsConstantsEnums.EnumLogFOR.ApplicationInformation, "frmFundPayoutBook", "txtClientId_Leave", ex, string.Empty, BusinessLayer.clsConstantsEnums.EnumCriticality.L, BusinessLayer.clsConstantsEnums.EnumRespOutputColor.Normal, "To be decided by the user", BusinessLayer.clsConstantsEnums.EnumRequestType.Handled);
			}
		}
		/// <summary>
		/// on lost focus of the txtinvestor id textbox
		/// </summary>
		/// <param name="sender">object</param>
		/// <param name="e">EventArgs</param>
		private void txtClientId_Leave(System.Object sender, System.EventArgs e)
		{
			string clientId = string.Empty;
			string msgToShow = string.Empty;
			string errMsgToShow = string.Empty;
			bool retValue = false;
			string clientCtgry = string.Empty;

			try
			{
				// Emptied on every leave so settlement types from an earlier client never remain
				// in the combo.
				cboSettlementType.Items.Clear();
				// Compares the string form of the user type, while Load compares the login
				// object's user type directly.
				if (clsVariables.gstrUserType == clsBALCommon.gobjclsVariable.OPERATOR_SPEEDEX_USER.ToString())
				{
					clientId = clsVariables.gstrClientId;
					// For the operator, the "NR" category comes from the shared client type global
					// and settlement types are read straight from the table without sending a bank
					// detail request.
					if (clsVariables.gstrOWSClientType == "NR")
					{
						cboSettlementType.Visible = true;
						lblSettlementType.Visible = true;
						cboSettlementType.Items.Clear();
						System.Data.DataTable dtSettType = null;
						// Single quotes are doubled so the id stays inside the SQL literal, and a
						// null id becomes empty; only rows with status 'E' are read.
						dtSettType = clsBALCommon.gobjclsFunction.ExecuteReader("SELECT EBD_RES_STATUS FROM ENTITY_BANK_DETAILS WHERE EBD_EM_ENTITY_ID = '" + (clsVariables.gstrClientId ?? string.Empty).Replace("'", "''") + "'AND EBD_STATUS = 'E' ");
						// A row count is never below zero, so only a null table returns here; a
						// table with no rows simply adds nothing below.
						if (dtSettType == null || dtSettType.Rows.Count < 0)
						{
							return;
						}
						else
						{
							// Each non-empty status is converted to an int and mapped to its
							// display string; the first occurrence is added and a repeat only sets
							// the combo text. Example: statuses 1, 1, 2 give two items, and the
							// second row sets the text to the string for 1.
							for (int i = 0; i < dtSettType.Rows.Count; i++)
							{
								if (!string.IsNullOrEmpty(dtSettType.Rows[i]["EBD_RES_STATUS"].ToString()))
								{
									if (!cboSettlementType.Items.Contains(clsBALCommon.gobjclsFunction.GetSettlementTypeString(Convert.ToInt32(dtSettType.Rows[i]["EBD_RES_STATUS"].ToString()))))
									{
										cboSettlementType.Items.Add(clsBALCommon.gobjclsFunction.GetSettlementTypeString(Convert.ToInt32(dtSettType.Rows[i]["EBD_RES_STATUS"].ToString())));
									}
									else
									{
										cboSettlementType.Text = clsBALCommon.gobjclsFunction.GetSettlementTypeString(Convert.ToInt32(dtSettType.Rows[i]["EBD_RES_STATUS"].ToString()));
									}
								}
							}
						}
						if (cboSettlementType.Items.Count > 0)
						{
							// Selecting the first item raises SelectedIndexChanged, which updates
							// SettlementType from the combo text.
							cboSettlementType.SelectedIndex = 0;
						}
						// Returns before the sheet is cleared at the end of the method, so this
						// path leaves any rows already shown in place.
						return;
					}
					else
					{
						cboSettlementType.Visible = false;
						lblSettlementType.Visible = false;
					}
				}
				else if (clsVariables.gstrUserType == "T")
				{
					clientId = txtClientId.Text;
					if (!string.IsNullOrEmpty(clientId))
					{
						// Client_Validation returns a flag and may fill errMsgToShow: valid with a
						// message shows it and continues; invalid with or without a message shows
						// the inline error, refocuses the box and stops.
						retValue = BusinessLayer.clsBALCommon.gobjclsValidation.Client_Validation(clientId.Trim(), "CLI", ref errMsgToShow);
						if (retValue == true && !string.IsNullOrEmpty(errMsgToShow))
						{
							BusinessLayer.clsBALCommon.gobjclsFunction.MessageBoxShow(errMsgToShow, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
						}
						else if (retValue == false && !string.IsNullOrEmpty(errMsgToShow))
						{

							txtClientId.Enabled = true;
							lblErrorMessage.Text = "Please enter a valid client id";
							lblErrorMessage.Visible = true;
							txtClientId.Focus();
							return;
						}
						else if (retValue == false && string.IsNullOrEmpty(errMsgToShow))
						{

							txtClientId.Enabled = true;
							lblErrorMessage.Text = "Please enter a valid client id";
							txtClientId.Focus();
							lblErrorMessage.Visible = true;
							return;
						}
						// The validated id is stored in the shared client global.
						clsVariables.gstrClientId = txtClientId.Text;
					}
					else
					{
						lblErrorMessage.Text = "Please enter Client ID";
						lblErrorMessage.Visible = true;
						txtClientId.Focus();
						return;
					}
					// Chooses between the local client_master table and REMOTE_CLIENT_MASTER for
					// the client category.
					if (clsBALCommon.gobjclsVariable.LocalClientStatus)
					{
						string strQuery = "select cm_client_type from client_master where cm_entity_id='" + txtClientId.Text.Trim().Replace("'", "''") + "'";
						System.Data.DataTable dtClientType = clsBALCommon.gobjclsFunction.ExecuteReader(strQuery);
						if (dtClientType != null && dtClientType.Rows.Count > 0)
						{
							clientCtgry = dtClientType.Rows[0]["cm_client_type"].ToString();
						}
						else
						{
							// With the local table a missing row is an error and the method stops
							// before the sheet is cleared.
							lblErrorMessage.Text = "There is some problem with the Client Master";
							btnClose.Enabled = true;
							txtClientId.Enabled = true;
							return;
						}
						dtClientType = null;
					}
					else
					{
						// With the remote table the category defaults to the shared global and is
						// replaced only when a row is found, so a missing row is not an error
						// here.
						clientCtgry = clsVariables.gsD2C1ClientType;
						string strQuery = "select cm_client_type from REMOTE_CLIENT_MASTER where CM_ENTITY_ID='" + txtClientId.Text.Replace("'", "''") + "'";
						System.Data.DataTable dtClientType = clsBALCommon.gobjclsFunction.ExecuteReader(strQuery);
						if (dtClientType != null && dtClientType.Rows.Count > 0)
						{
							clientCtgry = dtClientType.Rows[0]["cm_client_type"].ToString();
						}
						dtClientType = null;
					}
					// Only "NR" clients get a bank detail request and a settlement type choice;
					// other categories hide the combo.
					if (clientCtgry == "NR")
					{
						cboSettlementType.Visible = true;
						lblSettlementType.Visible = true;

						string strResponseSocket = string.Empty;
						string strSegment= String.Empty;

						#region ClientBankDetailReq
						RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure.INT_OWS_CLIENT_BANK_DP_REQ objPacket = new RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure.INT_OWS_CLIENT_BANK_DP_REQ();

						// Cleared before sending; the wait loop below ends only when something
						// sets it again or 20 s pass.
						clsVariables.gblnOWSCliBankDone = false;

						// Header length is the marshalled size of the whole request struct, and
						// the transaction code -2300 marks it as a client bank detail request.
						objPacket.IntReqHeader.MsgLength = Convert.ToInt16(Marshal.SizeOf(objPacket));
						objPacket.IntReqHeader.InternalTransCode = -2300;
						objPacket.IntReqHeader.UserIdOrLogPktId = Convert.ToInt32((BusinessLayer.clsBALCommon.gobjclsLogin.UserId));
						objPacket.IntReqHeader.UserTypeOrLogInfoType = Convert.ToString((BusinessLayer.clsBALCommon.gobjclsLogin.UserType)).ToCharArray();

						// Exchange and segment come from the first true flag in this order; if
						// none is true both stay empty and are padded to spaces.
						if (clsVariables.gblnNSE == true)
						{
							strResponseSocket = "NSE";
							strSegment = "E";
						}
						else if (clsVariables.gblnNSEDrv == true)
						{
							strResponseSocket = "NSE";
							strSegment = "D";
						}
						else if (clsVariables.gblnBSE == true)
						{
							strResponseSocket = "BSE";
							strSegment = "E";
						}
						else if (clsVariables.gblnBSEDrv == true)
						{
							strResponseSocket = "BSE";
							strSegment = "D";
						}
						else if (clsVariables.gblnNSEMF == true)
						{
							strResponseSocket = "NSE";
							strSegment = "M";
						}
						else if (clsVariables.gblnBSEMF == true)
						{
							strResponseSocket = "BSE";
							strSegment = "M";
						}

						objPacket.IntReqHeader.SeqNo = 9990;
						// Fields are fixed-width char arrays: exchange padded to 6, segment to 1,
						// client id to 12, so "NSE" becomes "NSE" plus three spaces.
						objPacket.IntReqHeader.ExcgId = strResponseSocket.PadRight(6).ToCharArray();
						objPacket.IntReqHeader.Segment = strSegment.PadRight(1).ToCharArray();
						objPacket.ClientId = this.txtClientId.Text.PadRight(12).ToCharArray();
						// Twiddle is applied before RawSerialize turns the struct into bytes, as
						// ITS_Token_Received does after deserialising a response.
						objPacket.Twiddle();
						byte[] buFFere = BusinessLayer.clsBALCommon.RawSerialize(objPacket);
						clsMain.gobjFrmMdi.SendDataToOrs(buFFere);
						// Pumps messages until gblnOWSCliBankDone is set again, or for 20 s.
						// ENTITY_BANK_DETAILS is read only after this.
						DateTime bankWaitEnd = DateTime.Now.AddMilliseconds(20000);
						while (clsVariables.gblnOWSCliBankDone == false && DateTime.Now < bankWaitEnd)
						{
							// DoEvents lets queued messages, including the response handling and
							// other events of this form, run during the wait; Sleep(1) stops the
							// loop spinning at full CPU. On timeout the code goes on and reads
							// whatever the table holds.
							Application.DoEvents();
							System.Threading.Thread.Sleep(1);
						}

						#endregion ClientBankDetailReq

						// Same de-duplicating fill as the operator path, now from the table after
						// the bank detail exchange.
						cboSettlementType.Items.Clear();
						System.Data.DataTable dtSettQuery = null;
						dtSettQuery = clsBALCommon.gobjclsFunction.ExecuteReader("SELECT EBD_RES_STATUS FROM ENTITY_BANK_DETAILS WHERE EBD_EM_ENTITY_ID = '" + this.txtClientId.Text.Trim().Replace("'", "''") + "'AND EBD_STATUS = 'E' ");
						if (dtSettQuery != null && dtSettQuery.Rows.Count > 0)
						{
							for (int i = 0; i < dtSettQuery.Rows.Count; i++)
							{
								if (!string.IsNullOrEmpty(dtSettQuery.Rows[i]["EBD_RES_STATUS"].ToString()))
								{
									if (!cboSettlementType.Items.Contains(clsBALCommon.gobjclsFunction.GetSettlementTypeString(Convert.ToInt32(dtSettQuery.Rows[i]["EBD_RES_STATUS"].ToString()))))
									{
										cboSettlementType.Items.Add(clsBALCommon.gobjclsFunction.GetSettlementTypeString(Convert.ToInt32(dtSettQuery.Rows[i]["EBD_RES_STATUS"].ToString())));
									}
									else
									{
										cboSettlementType.Text = clsBALCommon.gobjclsFunction.GetSettlementTypeString(Convert.ToInt32(dtSettQuery.Rows[i]["EBD_RES_STATUS"].ToString()));
									}
								}
							}
							if (cboSettlementType.Items.Count > 0)
							{
								cboSettlementType.SelectedIndex = 0;
							}
						}
						else
						{
							// With no enabled rows the combo stays empty and SettlementType keeps
							// its earlier value.
							BusinessLayer.clsBALCommon.gobjclsFunction.MessageBoxShow("Data not found.", MessageBoxButtons.OK, MessageBoxIcon.Information);
						}
					}
					else
					{
						cboSettlementType.Visible = false;
						lblSettlementType.Visible = false;
					}
				}
				else
				{
					// Any user type other than the operator or "T" stops here.
					BusinessLayer.clsBALCommon.gobjclsFunction.MessageBoxShow("There is some error in the application", MessageBoxButtons.OK, MessageBoxIcon.Information);
					return;
				}
				// Unbinding and setting two rows clears the book of any earlier client once a new
				// id is accepted.
				this.fpsFundPayoutBook_Sheet1.DataSource = null;
				this.fpsFundPayoutBook_Sheet1.Rows.Count = 2;
			}
			catch (Exception ex)
			{
				clsBALCommon.gobjclsFunction.LogInformation(BusinessLayer.clsConstantsEnums.EnumLogFOR.ApplicationInformation, "frmFundPayoutBook", "txtClientId_Leave", ex, string.Empty, BusinessLayer.clsConstantsEnums.EnumCriticality.L, BusinessLayer.clsConstantsEnums.EnumRespOutputColor.Normal, "To be decided by the user", BusinessLayer.clsConstantsEnums.EnumRequestType.Handled);
			}
		}

		#region "Events"
		/// <summary>
		/// Event KeyDown from the client id textbox
		/// shows the list of invstor ids
		/// </summary>
		/// <param name="sender">object</param>
		/// <param name="e">KeyEventArgs</param>
		private void txtClientId_KeyDown(System.Object sender, System.Windows.Forms.KeyEventArgs e)
		{
			try
			{
				// Shift+F7 or the Down arrow opens the client list.
				if ((e.Shift && e.KeyCode == System.Windows.Forms.Keys.F7) || (e.KeyCode == System.Windows.Forms.Keys.Down))
				{
					ShowClientList();
				}
			}
			catch (Exception ex)
			{
				clsBALCommon.gobjclsFunction.LogInformation(BusinessLayer.clsConstantsEnums.EnumLogFOR.ApplicationInformation, "frmFundPayout", "txtClientId_KeyDown", ex, string.Empty, BusinessLayer.clsConstantsEnums.EnumCriticality.L, BusinessLayer.clsConstantsEnums.EnumRespOutputColor.Normal, string.Empty, BusinessLayer.clsConstantsEnums.EnumRequestType.Handled);
			}
		}
		/// <summary>
		/// event method for the event mouse double click on the investor id inverstoridlist class
		/// </summary>
		/// <param name="sender">object</param>
		/// <param name="e">MouseEventArgs</param>
		private void txtClientId_MouseDoubleClick(System.Object sender, System.Windows.Forms.MouseEventArgs e)
		{
			try
			{
				ShowClientList();
			}
			catch (Exception ex)
			{
				clsBALCommon.gobjclsFunction.LogInformation(BusinessLayer.clsConstantsEnums.EnumLogFOR.ApplicationInformation, "frmFundPayout", "txtClientId_MouseDoubleClick", ex, string.Empty, BusinessLayer.clsConstantsEnums.EnumCriticality.L, BusinessLayer.clsConstantsEnums.EnumRespOutputColor.Normal, string.Empty, BusinessLayer.clsConstantsEnums.EnumRequestType.Handled);
			}
		}
		/// <summary>
		/// used for freeing up the form from the memoery
		/// </summary>
		/// <param name="sender">object</param>
		/// <param name="e">FormClosedEventArgs</param>
		private void frmFundPayoutBook_FormClosed(System.Object sender, System.Windows.Forms.FormClosedEventArgs e)
		{
			try
			{
				// Drops the MDI parent's reference to this form once it has closed.
				clsMain.gobjFrmMdi.gobjfrmFundPayout = null;
			}
			catch (Exception ex)
			{
				clsBALCommon.gobjclsFunction.LogInformation(BusinessLayer.clsConstantsEnums.EnumLogFOR.ApplicationInformation, "frmFundPayoutBook", "frmFundPayoutBook_FormClosed", ex, string.Empty, BusinessLayer.clsConstantsEnums.EnumCriticality.L, BusinessLayer.clsConstantsEnums.EnumRespOutputColor.Normal, "To be decided by the user", BusinessLayer.clsConstantsEnums.EnumRequestType.Handled);
			}
		}
		/// <summary>
		/// event selectedindex changed on settlementtype combo box
		/// </summary>
		/// <param name="sender">object</param>
		/// <param name="e">EventArgs</param>
		private void cboSettlementType_SelectedIndexChanged(System.Object sender, System.EventArgs e)
		{
			try
			{
				// Kept in step with the combo; btnShow_Click reads the combo text again when it
				// builds the query.
				SettlementType = BusinessLayer.clsBALCommon.gobjclsFunction.GetSettlementType(cboSettlementType.Text);
			}
			catch (Exception ex)
			{
				clsBALCommon.gobjclsFunction.LogInformation(BusinessLayer.clsConstantsEnums.EnumLogFOR.ApplicationInformation, "frmFundPayoutBook", "cboSettlementType_SelectedIndexChanged", ex, string.Empty, BusinessLayer.clsConstantsEnums.EnumCriticality.L, BusinessLayer.clsConstantsEnums.EnumRespOutputColor.Normal, "To be decided by the user", BusinessLayer.clsConstantsEnums.EnumRequestType.Handled);
			}
		}
		/// <summary>
		/// Event OnClick from the button close used for closing the form
		/// </summary>
		/// <param name="sender">object</param>
		/// <param name="e">EventArgs</param>
		private void btnClose_Click(System.Object sender, System.EventArgs e)
		{
			try
			{
				// btnClose is also the form's CancelButton, so Escape reaches this handler too.
				this.Close();
			}
			catch (Exception ex)
			{
				clsBALCommon.gobjclsFunction.LogInformation(BusinessLayer.clsConstantsEnums.EnumLogFOR.ApplicationInformation, "frmFundPayout", "btnClose_Click", ex, string.Empty, BusinessLayer.clsConstantsEnums.EnumCriticality.L, BusinessLayer.clsConstantsEnums.EnumRespOutputColor.Normal, string.Empty, BusinessLayer.clsConstantsEnums.EnumRequestType.Handled);
			}
		}
		/// <summary>
		/// form mouse move event
		/// </summary>
		/// <param name="sender">object</param>
		/// <param name="e">MouseEventArgs</param>
		private void frmFundPayoutBook_MouseMove(System.Object sender, System.Windows.Forms.MouseEventArgs e)
		{
			try
			{
				// Any mouse move over the form surface clears the inline message, so errors
				// disappear once the pointer moves over it.
				lblErrorMessage.Text = string.Empty;
			}
			catch (Exception ex)
			{
				clsBALCommon.gobjclsFunction.LogInformation(BusinessLayer.clsConstantsEnums.EnumLogFOR.ApplicationInformation, "frmFundPayout", "frmFundPayoutBook_MouseMove", ex, string.Empty, BusinessLayer.clsConstantsEnums.EnumCriticality.L, BusinessLayer.clsConstantsEnums.EnumRespOutputColor.Normal, string.Empty, BusinessLayer.clsConstantsEnums.EnumRequestType.Handled);
			}
		}
		/// <summary>
		/// timer used for reporting a missing response after some time
		/// </summary>
		/// <param name="sender">object</param>
		/// <param name="e">EventArgs</param>
		private void tmrAdhocHold_Tick(System.Object sender, System.EventArgs e)
		{
			try
			{
				// The timer, 20 s long, is started in btnShow_Click and stopped by
				// ProcessResponse; it ticks only if messages are pumped before the reply is
				// processed.
				BusinessLayer.clsBALCommon.gobjclsFunction.MessageBoxShow("There is no Response from the Bank/DP.", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
				tmrAdhocHold.Stop();
				tmrAdhocHold.Enabled = false;
			}
			catch (Exception ex)
			{
				clsBALCommon.gobjclsFunction.LogInformation(BusinessLayer.clsConstantsEnums.EnumLogFOR.ApplicationInformation, "frmFundPayout", "frmFundPayoutBook_MouseMove", ex, string.Empty, BusinessLayer.clsConstantsEnums.EnumCriticality.L, BusinessLayer.clsConstantsEnums.EnumRespOutputColor.Normal, string.Empty, BusinessLayer.clsConstantsEnums.EnumRequestType.Handled);
			}
		}

		private void btnShow_Click(object sender, EventArgs e)
		{
			string reqChannel = string.Empty;
			string entityId = string.Empty;

			try
			{
				// Operators use the shared client id; "T" users use the text box; for any other
				// type entityId stays empty.
				if (clsVariables.gstrUserType == clsBALCommon.gobjclsVariable.OPERATOR_SPEEDEX_USER.ToString())
				{
					reqChannel = clsBALCommon.gobjclsVariable.OPERATOR_SPEEDEX_TERMINAL;
					entityId = clsVariables.gstrClientId;
				}
				else if (clsVariables.gstrUserType == "T")
				{
					entityId = this.txtClientId.Text.Trim();
				}

				// This text must be cleared again by ITS_Token_Received on a good token, because
				// the token path returns below while the label holds any text.
				lblErrorMessage.Text = " Request under process, please wait...";

				string query = string.Empty;

				// The token exchange runs only for the public check with one of four organisation
				// names, or the internal check with one of them.
				if ((clsVariables.gbPublicChk && ("NORBENO".Equals(clsVariables.gstrOrganisation) || "AXIS".Equals(clsVariables.gstrOrganisation) || "LANNELIA".Equals(clsVariables.gstrOrganisation) || "FENSANOR".Equals(clsVariables.gstrOrganisation))) || (clsVariables.gbInternalChk && "NORBENO".Equals(clsVariables.gstrOrganisation)))
				{
					if (mobjSocket != null)
					{
						// Removing before adding keeps repeated clicks from registering the
						// handler twice.
						this.mobjSocket.RaiseMFDTokenGenResp -= new clsSocketLayer.DataReceivedEventHandler(ITS_Token_Received);
						this.mobjSocket.RaiseMFDTokenGenResp += new clsSocketLayer.DataReceivedEventHandler(ITS_Token_Received);
					}
					tokenRecieved = false;
					RandomTokenGen = 0;
					// A new sequence number per click makes ITS_Token_Received ignore late
					// responses to an earlier request.
					OrderSequenceNo = clsVariables.GetOrderSequenceNo();
					byte[] lbuffer = clsBALCommon.gobjclsFunction.Send_ITS_Token_Req(txtClientId.Text.Trim(), OrderSequenceNo);
					clsMain.gobjFrmMdi.SendDataToOrs(lbuffer);
					DateTime tokenWaitEnd = DateTime.Now.AddMilliseconds(20000);
					// Pumps messages so the BeginInvoke posted by ITS_Token_Received can run; the
					// IsDisposed check ends the loop if the form closes meanwhile.
					while (tokenRecieved == false && DateTime.Now < tokenWaitEnd && !this.IsDisposed)
					{
						System.Windows.Forms.Application.DoEvents();
						System.Threading.Thread.Sleep(1);
					}

					if (mobjSocket != null)
					{
						// Unsubscribed after the wait so later token responses no longer reach
						// this form.
						this.mobjSocket.RaiseMFDTokenGenResp -= new clsSocketLayer.DataReceivedEventHandler(ITS_Token_Received);
					}
					// Still false after 20 s means no matching response arrived.
					if (!tokenRecieved)
					{
						if (!this.IsDisposed) this.lblErrorMessage.Text = "There is some problem in token generation. Contact System Admin.";
						return;
					}
					// A matching response with an error or a different client id sets the message
					// text, so the request stops here.
					if (lblErrorMessage.Text != "")
					{
						return;
					}
					// Same parameters as the plain query plus RT_TOKEN, e.g. a token 123456 adds
					// "&RT_TOKEN=123456"; the whole URL is then UTF-8 encoded, converted to Base64
					// and passed as PublicNetReq to a second servlet.
					query = clsVariables.gsPayoutServlet + "userId=" + clsBALCommon.gobjclsLogin.UserId + "&entityId=" + entityId + "&reqFor=BookPayout&amount=0&transactionType=Transfer&channel=" + clsVariables.gstrUserType + "&settlementType=" + clsBALCommon.gobjclsFunction.GetSettlementType(cboSettlementType.Text.Trim()) + "&RT_TOKEN=" + RandomTokenGen.ToString();
					query = clsBALCommon.gobjclsLogin.Its_Hold_Rel_Servlet_Ows + "FwdTo=FundTrnsfrPrim&PublicNetReq=" + Convert.ToBase64String(Encoding.UTF8.GetBytes(query));
				}
				else
				{
					query = clsVariables.gsPayoutServlet + "userId=" + clsBALCommon.gobjclsLogin.UserId + "&entityId=" + entityId + "&reqFor=BookPayout&amount=0&transactionType=Transfer&channel=" + clsVariables.gstrUserType + "&settlementType=" + clsBALCommon.gobjclsFunction.GetSettlementType(cboSettlementType.Text.Trim());
				}

				// Inputs are disabled and the timer started before the synchronous call;
				// ProcessResponse stops the timer and re-enables them.
				tmrAdhocHold.Start();
				txtClientId.Enabled = false;
				cboSettlementType.Enabled = false;
				btnShow.Enabled = false;
				// OnlineHoldReqResp is called on the UI thread and its returned string is handed
				// straight to ProcessResponse.
				ProcessResponse(clsBALCommon.gobjclsFunction.OnlineHoldReqResp(query, ""));
			}
			catch (Exception ex)
			{
				clsBALCommon.gobjclsFunction.LogInformation(BusinessLayer.clsConstantsEnums.EnumLogFOR.ApplicationInformation, "frmFundPayoutBook", "btnShow_Click", ex, string.Empty, BusinessLayer.clsConstantsEnums.EnumCriticality.L, BusinessLayer.clsConstantsEnums.EnumRespOutputColor.Normal, "To be decided by the user", BusinessLayer.clsConstantsEnums.EnumRequestType.Handled);
			}
		}

		private void ProcessResponse(string itsResponse)
		{
			string code = string.Empty;
			string msg = string.Empty;
			string respMsg = string.Empty;
			PayoutBookMaster lobjFpbook = new PayoutBookMaster();
			DataTable dtFpbookList = new DataTable();

			try
			{
				// Stopped first so the no-response message cannot follow a reply that did arrive.
				tmrAdhocHold.Stop();
				tmrAdhocHold.Enabled = false;
				// The client box is re-enabled only for non-operator users, whose id is editable.
				if (clsBALCommon.gobjclsLogin.UserType != clsBALCommon.gobjclsVariable.OPERATOR_SPEEDEX_USER)
				{
					txtClientId.Enabled = true;
				}
				cboSettlementType.Enabled = true;
				btnShow.Enabled = true;

				string status = string.Empty;

				clsBALCommon.gobjclsFunction.LogInformation(BusinessLayer.clsConstantsEnums.EnumLogFOR.ApplicationInformation, "frmFundPayoutBook:ProcessResponse", "ITS Response: " + itsResponse);
				// FinalData parses the reply into a payout book object and returns a status text
				// through its out argument.
				lobjFpbook = lclsFundPayout.FinalData(itsResponse, out status);

				// Code "0" means success; the parsed object is then turned into a table for the
				// sheet.
				if (lobjFpbook.code != null && lobjFpbook.code == "0")
				{
					dtFpbookList = lclsFundPayout.getPayoutBookData(lobjFpbook);
					if (dtFpbookList != null && dtFpbookList.Rows.Count > 0)
					{
						lblErrorMessage.Text = string.Empty;
						this.fpsFundPayoutBook_Sheet1.DataSource = dtFpbookList;
						// Each of the first five columns gets its preferred width plus 7, e.g.
						// preferred 60 gives 67.
						this.fpsFundPayoutBook_Sheet1.SetColumnWidth(0, System.Convert.ToInt32(fpsFundPayoutBook_Sheet1.GetPreferredColumnWidth(0)) + 7);
						this.fpsFundPayoutBook_Sheet1.SetColumnWidth(1, System.Convert.ToInt32(fpsFundPayoutBook_Sheet1.GetPreferredColumnWidth(1)) + 7);
						this.fpsFundPayoutBook_Sheet1.SetColumnWidth(2, System.Convert.ToInt32(fpsFundPayoutBook_Sheet1.GetPreferredColumnWidth(2)) + 7);
						this.fpsFundPayoutBook_Sheet1.SetColumnWidth(3, System.Convert.ToInt32(fpsFundPayoutBook_Sheet1.GetPreferredColumnWidth(3)) + 7);
						this.fpsFundPayoutBook_Sheet1.SetColumnWidth(4, System.Convert.ToInt32(fpsFundPayoutBook_Sheet1.GetPreferredColumnWidth(4)) + 7);

						this.Text = "Fund Payout Book for client " + this.txtClientId.Text.Trim();
						if (clsBALCommon.gobjclsLogin.UserType != clsBALCommon.gobjclsVariable.OPERATOR_SPEEDEX_USER)
						{
							txtClientId.Enabled = true;
						}
						btnShow.Enabled = true;
						clsBALCommon.gobjclsFunction.LogInformation(BusinessLayer.clsConstantsEnums.EnumLogFOR.ApplicationInformation, "frmFundPayoutBook:ProcessResponse", "Data populated");
					}
					else if (dtFpbookList != null && dtFpbookList.Rows.Count == 0)
					{
						clsBALCommon.gobjclsFunction.LogInformation(BusinessLayer.clsConstantsEnums.EnumLogFOR.ApplicationInformation, "frmFundPayoutBook:ProcessResponse", "No data found for the query");
						// A successful reply with no rows shows the parser's ItsError text.
						this.lblErrorMessage.Text = lclsFundPayout.ItsError;
					}
					else
					{
						clsBALCommon.gobjclsFunction.LogInformation(BusinessLayer.clsConstantsEnums.EnumLogFOR.ApplicationInformation, "frmFundPayoutBook:ProcessResponse", "Data is null");
						this.lblErrorMessage.Text = lclsFundPayout.ItsError;
					}
				}
				else if (lobjFpbook.code != null)
				{
					// Code "2" shows the status text from FinalData; any other non-null code shows
					// ItsError.
					if (lobjFpbook.code == "2")
					{
						clsBALCommon.gobjclsFunction.LogInformation(BusinessLayer.clsConstantsEnums.EnumLogFOR.ApplicationInformation, "frmFundPayoutBook:ProcessResponse", "No data found. Fund Payout Book with code " + lobjFpbook.code);
						this.lblErrorMessage.Text = status.ToString();
					}
					else
					{
						clsBALCommon.gobjclsFunction.LogInformation(BusinessLayer.clsConstantsEnums.EnumLogFOR.ApplicationInformation, "frmFundPayoutBook:ProcessResponse", "There is some error with fund Payout Book with code " + lobjFpbook.code);
						this.lblErrorMessage.Text = lclsFundPayout.ItsError.ToString();
					}
				}
				else
				{
					// No code at all is treated as a missing reply and shows ItsError.
					clsBALCommon.gobjclsFunction.LogInformation(BusinessLayer.clsConstantsEnums.EnumLogFOR.ApplicationInformation, "frmFundPayoutBook:ProcessResponse", "There is some error with fund Payout Book because the response is null");
					lblErrorMessage.Text = lclsFundPayout.ItsError;
				}
			}
			catch (Exception ex)
			{
				clsBALCommon.gobjclsFunction.LogInformation(BusinessLayer.clsConstantsEnums.EnumLogFOR.ApplicationInformation, "frmFundPayoutBook", "ProcessResponse", ex, string.Empty, BusinessLayer.clsConstantsEnums.EnumCriticality.L, BusinessLayer.clsConstantsEnums.EnumRespOutputColor.Normal, "To be decided by the user", BusinessLayer.clsConstantsEnums.EnumRequestType.Handled);
			}
		}
		public void ITS_Token_Received(byte[] data)
		{
			string clientId = string.Empty;
			string myhost = string.Empty;

			try
			{
				// Socket events may arrive on another thread; the call is re-posted to the UI
				// thread with BeginInvoke and this call returns, and the posted call does the
				// work.
				if (this.InvokeRequired)
				{
					this.BeginInvoke(new ORSResp(ITS_Token_Received), new object[] { data });
					return;
				}
				RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure.RANDOM_TOKEN_GEN_RESP lstruct = new RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure.RANDOM_TOKEN_GEN_RESP();

				// The raw bytes are deserialised from offset 0 into the response struct, then
				// Twiddle is applied to it.
				lstruct = (RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure.RANDOM_TOKEN_GEN_RESP)BusinessLayer.clsVariables.RawDeserialize(data, 0, lstruct.GetType());
				lstruct.Twiddle();
				// Responses with another sequence number leave the token state untouched.
				if (lstruct.RespHeader.SeqNo == OrderSequenceNo)
				{
					// ErrorId 0 is a successful generation; otherwise the error text is shown and
					// the wait still ends.
					if (lstruct.RespHeader.ErrorId == 0)
					{
						if (BusinessLayer.clsBALCommon.gobjclsLogin.UserType == BusinessLayer.clsBALCommon.gobjclsVariable.OPERATOR_SPEEDEX_USER)
						{
							clientId = BusinessLayer.clsVariables.gstrClientId;
						}
						else
						{
							clientId = txtClientId.Text.Trim();
						}
						// The trimmed client id in the response must equal the current client; on
						// a mismatch RandomTokenGen stays 0 and the message text makes
						// btnShow_Click return.
						if (new String(lstruct.ClientId).Trim() == clientId)
						{
							lblErrorMessage.Text = "";
							tokenRecieved = true;
							RandomTokenGen = lstruct.Token;
						}
						else
						{
							this.lblErrorMessage.Text = "Problem in token generation.Contact system admin.";
							this.lblErrorMessage.Visible = true;
							tokenRecieved = true;
						}
					}
					else
					{
						this.lblErrorMessage.Text = "There is some problem in token generation. Contact System Admin.";
						this.lblErrorMessage.Visible = true;
						tokenRecieved = true;
					}
				}
				// Runs for every response that reaches this point, including ones with a
				// non-matching sequence number.
				btnShow.Enabled = true;
			}
			catch (Exception ex)
			{
				clsBALCommon.gobjclsFunction.LogInformation(BusinessLayer.clsConstantsEnums.EnumLogFOR.ApplicationInformation, "frmFundPayoutBook", "ITS_Token_Received", ex, string.Empty, BusinessLayer.clsConstantsEnums.EnumCriticality.L, BusinessLayer.clsConstantsEnums.EnumRespOutputColor.Normal, string.Empty, BusinessLayer.clsConstantsEnums.EnumRequestType.Handled);
			}
		}
		#endregion

		#region "Methods"
		/// <summary>
		/// method for showing the investor list in the form of grid
		/// </summary>
		private void ShowClientList()
		{
			try
			{
				// One shared client list lives on the MDI parent; a new one is created with its
				// owner, the form it serves, the SetClient callback and the current text as a
				// starting id.
				if (clsMain.gobjFrmMdi.gobjfrmClientList == null)
				{
					clsMain.gobjFrmMdi.gobjfrmClientList = new frmClientList();
					clsMain.gobjFrmMdi.gobjfrmClientList.Owner = clsMain.gobjFrmMdi;
					clsMain.gobjFrmMdi.gobjfrmClientList.enumForm = clsConstantsEnums.EnumForms.FundPayoutBook;
					clsMain.gobjFrmMdi.gobjfrmClientList.SetClientSent += new frmClientList.SetClient(SetClient);
					clsMain.gobjFrmMdi.gobjfrmClientList.ClientId = txtClientId.Text.Trim();
					clsMain.gobjFrmMdi.gobjfrmClientList.Show();
				}
				else
				{
					// An existing list is pointed at this form again and brought to the front.
					clsMain.gobjFrmMdi.gobjfrmClientList.ClientId = txtClientId.Text.Trim();
					clsMain.gobjFrmMdi.gobjfrmClientList.enumForm = clsConstantsEnums.EnumForms.FundPayoutBook;
					clsMain.gobjFrmMdi.gobjfrmClientList.SetClientSent += new frmClientList.SetClient(SetClient);
					clsMain.gobjFrmMdi.gobjfrmClientList.Activate();
				}
			}
			catch (Exception ex)
			{
				clsBALCommon.gobjclsFunction.LogInformation(BusinessLayer.clsConstantsEnums.EnumLogFOR.ApplicationInformation, "frmFundPayoutBook", "ShowClientList", ex, string.Empty, BusinessLayer.clsConstantsEnums.EnumCriticality.L, BusinessLayer.clsConstantsEnums.EnumRespOutputColor.Normal, string.Empty, BusinessLayer.clsConstantsEnums.EnumRequestType.Handled);
			}
		}

		/// <summary>
		/// method used for getting the investor id from the investor list class
		/// </summary>
		/// <param name="penumForm">enumeration</param>
		private void SetClient(BusinessLayer.clsConstantsEnums.EnumForms penumForm)
		{
			try
			{
				// The list reports which form the pick is for; only picks for this form are taken.
				if (penumForm == clsConstantsEnums.EnumForms.FundPayoutBook)
				{
					if ((clsMain.gobjFrmMdi.gobjfrmClientList != null))
					{
						// Copies the chosen id, then closes the list and clears the shared
						// reference so ShowClientList creates a new one next time; validation runs
						// only when the box later loses focus.
						txtClientId.Text = clsMain.gobjFrmMdi.gobjfrmClientList.ClientId;
						
						clsMain.gobjFrmMdi.gobjfrmClientList.Close();
						clsMain.gobjFrmMdi.gobjfrmClientList = null;
					}
					this.Focus();
				}
			}
			catch (Exception ex)
			{
				clsBALCommon.gobjclsFunction.LogInformation(BusinessLayer.clsConstantsEnums.EnumLogFOR.ApplicationInformation, "frmFundPayout", "SetClient", ex, string.Empty, BusinessLayer.clsConstantsEnums.EnumCriticality.L, BusinessLayer.clsConstantsEnums.EnumRespOutputColor.Normal, string.Empty, BusinessLayer.clsConstantsEnums.EnumRequestType.Handled);
			}
		}
		#endregion

	}
}
