/*
 * Handles input and lookups on the cover-order form. Price text boxes filter keystrokes to digits,
 * one decimal point and backspace, with decimal limits that depend on the segment. Editing several
 * fields turns off btnHold and makes btnOK the Enter-key button. Populate_BankDp_Details_tcp
 * clears three global Done flags, then builds client bank/DP lookup requests from the client id,
 * exchange and instrument controls and sends them through the MDI form's SendDataToOrs;
 * PopulateClientBankDPDetails fills the bank and DP combos on the UI thread. A single
 * price-warning dialog is kept on the MDI form and shown modally, and handler errors are logged
 * through LogInformation rather than rethrown.
 */
using System;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Interaction=Microsoft.VisualBasic.Interaction;
using Microsoft.VisualBasic;
namespace EvtaNo.BNCSUI
{
	using MiraVex = RaldeVia.MiraVex;
	using BRAVERELComponentLayer = RaldeVia.BRAVERELComponentLayer;

	public partial class frmCoverOrders : Form
	{
		
		/// <summary>
		/// Editing the expiry date withdraws the hold option: btnHold is turned off and Enter now
		/// triggers btnOK. The check means only the first edit after btnHold was enabled does this
		/// work.
		/// </summary>
		private void txtExpDate_TextChanged_2(object sender, EventArgs e)
		{
			if (btnHold.Enabled)
			{
				btnHold.Enabled = false;
				this.AcceptButton = btnOK;
			}
		}
		
		
		

		/// <summary>
		/// To Open Price Warning Form if the user has entered OI Quantity that falls in followup session Price Band
		/// </summary>
		/// <param name="anyForm">Form Name</param>
		/// <param name="isOIWarning">True the Warning is for OI</param>
		/// <param name="msg">Msg to be shown in price warning form</param>
		private void OpenPriceWarningForOI(MiraVex.clsConstantsEnums.EnumForms anyForm, bool isOIWarning, string msg)
		{
			try
			{
				// The dialog lives on the MDI form and is shared, so a new one is built only when
				// none exists or the last was disposed; while an undisposed instance exists, this
				// call shows nothing.
				if ((clsMain.gobjFrmMdi.gobjfrmPriceWarning == null) || (clsMain.gobjFrmMdi.gobjfrmPriceWarning.IsDisposed))
				{
					clsMain.gobjFrmMdi.gobjfrmPriceWarning = new frmPriceWarning();
					// Making this form the owner, with no taskbar entry, keeps the warning tied to
					// the order window.
					clsMain.gobjFrmMdi.gobjfrmPriceWarning.Owner = this; 
					clsMain.gobjFrmMdi.gobjfrmPriceWarning.ShowInTaskbar = false;
					clsMain.gobjFrmMdi.gobjfrmPriceWarning.TopLevel =true;
					clsMain.gobjFrmMdi.gobjfrmPriceWarning.enumForm = anyForm;
					clsMain.gobjFrmMdi.gobjfrmPriceWarning.OIMessage = msg;
					clsMain.gobjFrmMdi.gobjfrmPriceWarning.IsOIWarning = true;
					// ShowDialog blocks here until the user closes the warning, so enumForm,
					// OIMessage and IsOIWarning are all assigned before the call.
					clsMain.gobjFrmMdi.gobjfrmPriceWarning.ShowDialog(this);
				}
			}
			catch(Exception ex)
			{
				//Log Error
				MiraVex.clsBALCommon.gobjclsFunction.LogInformation(MiraVex.clsConstantsEnums.EnumLogFOR.Log_Error, "frmCoverOrders", "OpenPriceWarningForOI", ex,"",0,MiraVex.clsConstantsEnums.EnumRespOutputColor.Red,"");
			}
		}

		#region Populate_Bank_Details

		/// <summary>
		/// Sends the client bank/DP lookup requests for the client in txtClientId, plus a UPI
		/// request when gbUpiPaymentMethod2 is set. The three Done flags are set false before
		/// anything is sent.
		/// </summary>
		public void Populate_BankDp_Details_tcp()
		{
			// Off the UI thread, this invokes PopulateClientBankDPDetails, which fills the combos
			// rather than sending requests, and then returns.
			if (this.InvokeRequired)
			{
				this.Invoke(new PopulateBankDpDetails(PopulateClientBankDPDetails));
				return;
			}

			string strClientId = txtClientId.Text.Trim();

			try
			{
				// A blank id sets the error message and puts focus on the client box.
				if (strClientId.Length == 0)
				{
					lblErrMsg.Text = " Client can not be blank";
					txtClientId.Focus();
				}

				string strExchId = string.Empty;
				string strInstType = string.Empty;

				RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure.INT_OWS_CLIENT_BANK_DP_REQ structClientBankDpReq = new RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure.INT_OWS_CLIENT_BANK_DP_REQ();
				MiraVex.clsVariables.gblnOWSCliBankDone = false;
				MiraVex.clsVariables.gblnOWSCliUPIDone = false;
				MiraVex.clsVariables.gblnOWSCliDPDone = false;

				
				// The header carries the struct's marshalled size, plus the logged-in user's id as
				// an int and user type as chars. Convert.ToInt32 throws on a non-numeric id, which
				// lands in the catch below.
				structClientBankDpReq.IntReqHeader.MsgLength = (short) System.Runtime.InteropServices.Marshal.SizeOf(structClientBankDpReq);
				structClientBankDpReq.IntReqHeader.InternalTransCode = -2300;
				structClientBankDpReq.IntReqHeader.UserIdOrLogPktId = Convert.ToInt32(MiraVex.clsBALCommon.gobjclsLogin.UserId);
				structClientBankDpReq.IntReqHeader.UserTypeOrLogInfoType = Convert.ToString(MiraVex.clsBALCommon.gobjclsLogin.UserType).ToCharArray();

				// The first request sends only fixed codes: segment "E" when the instrument is
				// EQUITY and exchange "NSE" when the exchange is NSE. Otherwise each stays empty
				// and is padded to blanks.
				if (cboInstrument.Text == "EQUITY")
				{
					strInstType = "E";
				}
				if ("NSE" == Convert.ToString(cboExchId.Text))
				{
					strExchId = "NSE";
				}

				structClientBankDpReq.IntReqHeader.SeqNo = 50065;
				// Fields are space-padded to fixed widths (exchange 6, segment 1, client 12), so
				// "NSE" becomes "NSE" plus 3 spaces and client "AB12" gains 8 spaces. PadRight
				// never shortens, so longer text keeps its full length.
				structClientBankDpReq.IntReqHeader.ExcgId = (strExchId.PadRight(6).ToCharArray());
				structClientBankDpReq.IntReqHeader.Segment = (strInstType.PadRight(1).ToCharArray());
				structClientBankDpReq.ClientId = (strClientId.Trim().PadRight(12).ToCharArray());
				// Twiddle runs after every field is set and before RawSerialize turns the struct
				// into bytes.
				structClientBankDpReq.Twiddle();

				byte[] bytReq = MiraVex.clsBALCommon.RawSerialize(structClientBankDpReq);
				// Each request is sent as soon as it is serialised, before the next one is built.
				clsMain.gobjFrmMdi.SendDataToOrs(bytReq);

				// The same struct is reused for the second request, so every header field and the
				// client id are assigned again below.
				strExchId = string.Empty;
				strInstType = string.Empty;

				structClientBankDpReq.IntReqHeader.MsgLength = (short) System.Runtime.InteropServices.Marshal.SizeOf(structClientBankDpReq);
				structClientBankDpReq.IntReqHeader.InternalTransCode = -2303;
				structClientBankDpReq.IntReqHeader.UserIdOrLogPktId = Convert.ToInt32(MiraVex.clsBALCommon.gobjclsLogin.UserId);
				structClientBankDpReq.IntReqHeader.UserTypeOrLogInfoType = Convert.ToString(MiraVex.clsBALCommon.gobjclsLogin.UserType).ToCharArray();

				// Unlike the first request, this one sends the raw combo texts. With instrument
				// "EQUITY", the segment becomes the six chars of "EQUITY", because PadRight(1)
				// does not truncate.
				strInstType = cboInstrument.Text;
				strExchId = cboExchId.Text;
				structClientBankDpReq.IntReqHeader.SeqNo = 50066;
				structClientBankDpReq.IntReqHeader.ExcgId = (strExchId.PadRight(6).ToCharArray());
				structClientBankDpReq.IntReqHeader.Segment = (strInstType.PadRight(1).ToCharArray());
				structClientBankDpReq.ClientId = (strClientId.Trim().PadRight(12).ToCharArray());
				structClientBankDpReq.Twiddle();

				bytReq = MiraVex.clsBALCommon.RawSerialize(structClientBankDpReq);
				clsMain.gobjFrmMdi.SendDataToOrs(bytReq);

				// The UPI flag is cleared once more just before the optional UPI request. That
				// request uses the same raw combo texts and the client id trimmed at the start.
				MiraVex.clsVariables.gblnOWSCliUPIDone = false;
				if (MiraVex.clsVariables.gbUpiPaymentMethod2 == true)
				{
					clsMain.gobjFrmMdi.SendDataToOrs(MiraVex.clsFunctions.GetRequestForUPI(strClientId, strInstType, strExchId));
				}									 
			}
			catch (Exception exp)
			{
				MiraVex.clsBALCommon.gobjclsFunction.LogInformation(MiraVex.clsConstantsEnums.EnumLogFOR.Log_Error, "frmCoverOrders", "Populate_BankDp_Details_tcp", exp, string.Empty, MiraVex.clsConstantsEnums.EnumCriticality.High, 0, string.Empty);
			}
		}


		/// <summary>
		/// Fills cboBankName and cboDpName for the current client id through the shared
		/// Populate_BankDp_Details helper, then moves focus to btnHold. Called from another thread,
		/// it re-invokes itself on the UI thread first.
		/// </summary>
		public void PopulateClientBankDPDetails()
		{

			if (this.InvokeRequired)
			{
				this.Invoke(new PopulateBankDpDetails(PopulateClientBankDPDetails));
				return;
			}

			MiraVex.clsBALCommon.gobjclsFunction.Populate_BankDp_Details(ref cboBankName, ref cboDpName, txtClientId.Text);
			this.btnHold.Focus();
			
		}

		#endregion

		#region Events

		#region Form Events

		
		// Called when the mouse moves over form.
		// Clears the message in the error field if it contains a non-error message.
		private void frmCoverOrders_MouseMove(object sender, MouseEventArgs e)
		{
			// Leaves the label alone while it shows _resp or _confirmOrder; any other text is
			// cleared as soon as the mouse moves over the form.
			if (lblErrMsg.Text != _resp)
			{
				if (lblErrMsg.Text != _confirmOrder)
				{
					lblErrMsg.Text = "";
				}
			}
		}


		#endregion

		#region Textbox Events
		private void txtTriggerPrice_TextChanged_1(object sender, EventArgs e)
		{

		}

		/// <summary>
		/// Filters keys for the book-profit price. It allows one point, at most 12 digits before
		/// the point and 4 (segment "F") or 2 digits after it. Backspace always passes once a point
		/// exists.
		/// </summary>
		private void txtBookProfit_KeyPress(object sender, KeyPressEventArgs e)
		{
			try
			{
				// Only digits (48 to 57), '.' (46) and backspace (8) get past here; anything else
				// beeps and is swallowed.
				if ((Strings.Asc(e.KeyChar) >= 48 && Strings.Asc(e.KeyChar) <= 57) || Strings.Asc(e.KeyChar) == 46 || Strings.Asc(e.KeyChar) == 8)
				{
					// All the length rules below apply only once the text contains a point. Until
					// then any allowed key goes through, so the integer part has no cap before a
					// point is typed.
					if (txtBookProfit.Text.Contains(".") == true)
					{
						// A second point stays blocked, because every later check that could clear
						// Handled requires a key other than '.'.
						if (e.KeyChar == '.')
						{
							e.Handled = true;
						}


						// The segment looked up from the instrument text sets the decimal limit:
						// "F" allows 4 places after the point, any other segment 2.
						if (MiraVex.clsBALCommon.gobjclsVariable.GetSegment[Convert.ToString(cboInstrument.Text)] == "F")
						{
							// A full fractional part blocks the key unless some text is selected,
							// in which case typing replaces it; selecting the whole text skips
							// this check. Example: "123.4567" with the caret at the end and '8'
							// typed gives 4 >= 4 with no selection, so the key is blocked.
							if (txtBookProfit.Text.Split(Convert.ToChar("."))[1].Length >= 4 && txtBookProfit.SelectedText.Length != txtBookProfit.Text.Length)
							{
								if (txtBookProfit.SelectionLength > 0 && e.KeyChar != '.')
								{
									e.Handled = false;
								}
								else
								{
									e.Handled = true;
								}
							}
							// A key typed at or before the point is allowed again if the integer
							// part has under 12 digits, which undoes the block above for edits
							// left of the point. Example: caret at index 1 in "123.4567" gives 1
							// <= 3 and 3 < 12, so a digit is accepted.
							if (txtBookProfit.SelectionStart <= txtBookProfit.Text.Split(Convert.ToChar("."))[0].Length && e.KeyChar != '.')
							{
								if (txtBookProfit.Text.Split(Convert.ToChar("."))[0].Length < 12 || txtBookProfit.SelectionLength > 0)
								{
									e.Handled = false;
								}
								else
								{
									e.Handled = true;
								}
							}
						}
						else
						{
							// Same check with a limit of 2, so "10.25" with the caret at the end
							// rejects another digit.
							if (txtBookProfit.Text.Split(Convert.ToChar("."))[1].Length >= 2 && txtBookProfit.SelectedText.Length != txtBookProfit.Text.Length)
							{
								if (txtBookProfit.SelectionLength > 0 && e.KeyChar != '.')
								{
									e.Handled = false;
								}
								else
								{
									e.Handled = true;
								}
							}
							if (txtBookProfit.SelectionStart <= txtBookProfit.Text.Split(Convert.ToChar("."))[0].Length && e.KeyChar != '.')
							{
								if (txtBookProfit.Text.Split(Convert.ToChar("."))[0].Length < 12 || txtBookProfit.SelectionLength > 0)
								{
									e.Handled = false;
								}
								else
								{
									e.Handled = true;
								}
							}
						}
						// The integer-part rule runs again after either branch with the same
						// conditions, so keys left of the point get the same result in every
						// segment.
						if (txtBookProfit.SelectionStart <= txtBookProfit.Text.Split(Convert.ToChar("."))[0].Length && e.KeyChar != '.')
						{
							if (txtBookProfit.Text.Split(Convert.ToChar("."))[0].Length < 12 || txtBookProfit.SelectionLength > 0)
							{
								e.Handled = false;
							}
							else
							{
								e.Handled = true;
							}
						}

						// Backspace is let through last, overriding any block set above, so
						// deleting always works.
						if (e.KeyChar == 8)
						{
							e.Handled = false;
						}
					}
					
				}
				else
				{
					Interaction.Beep();
					e.Handled = true;
				}

			}
			catch (Exception exp)
			{
				// Any exception is logged, and e.Handled keeps the value it had before the throw.
				MiraVex.clsBALCommon.gobjclsFunction.LogInformation(MiraVex.clsConstantsEnums.EnumLogFOR.Log_Error, "frmCoverOrders", "txtBookProfit_KeyPress", exp, "", 0, MiraVex.clsConstantsEnums.EnumRespOutputColor.Red, "");
			}
		}

		/// <summary>
		/// Applies the same filter and limits as txtBookProfit_KeyPress to the LTP box.
		/// </summary>
		private void txtLtp_KeyPress(object sender, KeyPressEventArgs e)
		{
			try
			{
				if ((Strings.Asc(e.KeyChar) >= 48 && Strings.Asc(e.KeyChar) <= 57) || Strings.Asc(e.KeyChar) == 46 || Strings.Asc(e.KeyChar) == 8)
				{
					if (txtLtp.Text.Contains(".") == true)
					{
						if (e.KeyChar == '.')
						{
							e.Handled = true;
						}


						if (MiraVex.clsBALCommon.gobjclsVariable.GetSegment[Convert.ToString(cboInstrument.Text)] == "F")
						{
							if (txtLtp.Text.Split(Convert.ToChar("."))[1].Length >= 4 && txtLtp.SelectedText.Length != txtLtp.Text.Length)
							{
								if (txtLtp.SelectionLength > 0 && e.KeyChar != '.')
								{
									e.Handled = false;
								}
								else
								{
									e.Handled = true;
								}
							}
							if (txtLtp.SelectionStart <= txtLtp.Text.Split(Convert.ToChar("."))[0].Length && e.KeyChar != '.')
							{
								if (txtLtp.Text.Split(Convert.ToChar("."))[0].Length < 12 || txtLtp.SelectionLength > 0)
								{
									e.Handled = false;
								}
								else
								{
									e.Handled = true;
								}
							}
						}
						else
						{
							if (txtLtp.Text.Split(Convert.ToChar("."))[1].Length >= 2 && txtLtp.SelectedText.Length != txtLtp.Text.Length)
							{
								if (txtLtp.SelectionLength > 0 && e.KeyChar != '.')
								{
									e.Handled = false;
								}
								else
								{
									e.Handled = true;
								}
							}
							if (txtLtp.SelectionStart <= txtLtp.Text.Split(Convert.ToChar("."))[0].Length && e.KeyChar != '.') 
							{
								if (txtLtp.Text.Split(Convert.ToChar("."))[0].Length < 12 || txtLtp.SelectionLength > 0)
								{
									e.Handled = false;
								}
								else
								{
									e.Handled = true;
								}
							}
						}
						if (txtLtp.SelectionStart <= txtLtp.Text.Split(Convert.ToChar("."))[0].Length && e.KeyChar != '.')
						{
							if (txtLtp.Text.Split(Convert.ToChar("."))[0].Length < 12 || txtLtp.SelectionLength > 0)
							{
								e.Handled = false;
							}
							else
							{
								e.Handled = true;
							}
						}

						if (e.KeyChar == 8)
						{
							e.Handled = false;
						}
					}
					
				}
				else
				{
					Interaction.Beep();
					e.Handled = true;
				}

			}
			catch (Exception exp)
			{
				MiraVex.clsBALCommon.gobjclsFunction.LogInformation(MiraVex.clsConstantsEnums.EnumLogFOR.Log_Error, "frmCoverOrders", "txtLtp_KeyPress", exp, "", 0, MiraVex.clsConstantsEnums.EnumRespOutputColor.Red, "");
			}
		}

		/// <summary>
		/// Applies the same filter and limits as txtBookProfit_KeyPress to the trigger price box.
		/// </summary>
		private void txtTriggerPrice_KeyPress(object sender, KeyPressEventArgs e)
		{
			try
			{
				if ((Strings.Asc(e.KeyChar) >= 48 && Strings.Asc(e.KeyChar) <= 57) || Strings.Asc(e.KeyChar) == 46 || Strings.Asc(e.KeyChar) == 8)
				{
					if (txtTriggerPrice.Text.Contains(".") == true)
					{
						if (e.KeyChar == '.')
						{
							e.Handled = true;
						}


						if (MiraVex.clsBALCommon.gobjclsVariable.GetSegment[Convert.ToString(cboInstrument.Text)] == "F")
						{
							if (txtTriggerPrice.Text.Split(Convert.ToChar("."))[1].Length >= 4 && txtTriggerPrice.SelectedText.Length != txtTriggerPrice.Text.Length)
							{
								if (txtTriggerPrice.SelectionLength > 0 && e.KeyChar != '.')
								{
									e.Handled = false;
								}
								else
								{
									e.Handled = true;
								}
							}
							if (txtTriggerPrice.SelectionStart <= txtTriggerPrice.Text.Split(Convert.ToChar("."))[0].Length && e.KeyChar != '.')
							{
								if (txtTriggerPrice.Text.Split(Convert.ToChar("."))[0].Length < 12 || txtTriggerPrice.SelectionLength > 0)
								{
									e.Handled = false;
								}
								else
								{
									e.Handled = true;
								}
							}
						}
						else
						{
							if (txtTriggerPrice.Text.Split(Convert.ToChar("."))[1].Length >= 2 && txtTriggerPrice.SelectedText.Length != txtTriggerPrice.Text.Length)
							{
								if (txtTriggerPrice.SelectionLength > 0 && e.KeyChar != '.')
								{
									e.Handled = false;
								}
								else
								{
									e.Handled = true;
								}
							}
							if (txtTriggerPrice.SelectionStart <= txtTriggerPrice.Text.Split(Convert.ToChar("."))[0].Length && e.KeyChar != '.')
							{
								if (txtTriggerPrice.Text.Split(Convert.ToChar("."))[0].Length < 12 || txtTriggerPrice.SelectionLength > 0)
								{
									e.Handled = false;
								}
								else
								{
									e.Handled = true;
								}
							}
						}
						if (txtTriggerPrice.SelectionStart <= txtTriggerPrice.Text.Split(Convert.ToChar("."))[0].Length && e.KeyChar != '.')
						{
							if (txtTriggerPrice.Text.Split(Convert.ToChar("."))[0].Length < 12 || txtTriggerPrice.SelectionLength > 0)
							{
								e.Handled = false;
							}
							else
							{
								e.Handled = true;
							}
						}

						if (e.KeyChar == 8)
						{
							e.Handled = false;
						}
					}
					
				}
				else
				{
					Interaction.Beep();
					e.Handled = true;
				}

			}
			catch (Exception exp)
			{
				MiraVex.clsBALCommon.gobjclsFunction.LogInformation(MiraVex.clsConstantsEnums.EnumLogFOR.Log_Error, "frmCoverOrders", "txtTriggerPrice_KeyPress", exp, "", 0, MiraVex.clsConstantsEnums.EnumRespOutputColor.Red, "");
			}
		}

		/// <summary>
		/// Unlike the other price boxes here, the offset box is checked by the shared
		/// KeyPressPriceValidation helper.
		/// </summary>
		private void txtOffset_KeyPress(object sender, KeyPressEventArgs e)
		{
			MiraVex.clsBALCommon.gobjclsFunction.KeyPressPriceValidation(sender, e);
		}

		/// <summary>
		/// Same hold withdrawal as the expiry date box: the first edit turns off btnHold and makes
		/// btnOK the Enter button.
		/// </summary>
		private void txtTrailAmt_TextChanged(object sender, EventArgs e)
		{
			if (btnHold.Enabled)
			{
				btnHold.Enabled = false;
				this.AcceptButton = btnOK;
			}
		}

		private void txtOffset_TextChanged(object sender, EventArgs e)
		{
			// Unlike the other change handlers, this one also clears the message label on every
			// change.
			lblErrMsg.Text = "";
			if (btnHold.Enabled)
			{
				btnHold.Enabled = false;
				this.AcceptButton = btnOK;
			}
		}

		private void txtBookProfit_TextChanged(object sender, EventArgs e)
		{
			if (btnHold.Enabled)
			{
				btnHold.Enabled = false;
				this.AcceptButton = btnOK;
			}
		}

		/// <summary>
		/// Applies the same filter and limits as txtBookProfit_KeyPress to the trail target price
		/// box.
		/// </summary>
		private void txtTrlTgPrice_KeyPress(object sender, KeyPressEventArgs e)
		{
			try
			{
				if ((Strings.Asc(e.KeyChar) >= 48 && Strings.Asc(e.KeyChar) <= 57) || Strings.Asc(e.KeyChar) == 46 || Strings.Asc(e.KeyChar) == 8)
				{
					if (txtTrlTgPrice.Text.Contains(".") == true)
					{
						if (e.KeyChar == '.')
						{
							e.Handled = true;
						}


						if (MiraVex.clsBALCommon.gobjclsVariable.GetSegment[Convert.ToString(cboInstrument.Text)] == "F")
						{
							if (txtTrlTgPrice.Text.Split(Convert.ToChar("."))[1].Length >= 4 && txtTrlTgPrice.SelectedText.Length != txtTrlTgPrice.Text.Length)
							{
								if (txtTrlTgPrice.SelectionLength > 0 && e.KeyChar != '.')
								{
									e.Handled = false;
								}
								else
								{
									e.Handled = true;
								}
							}
							if (txtTrlTgPrice.SelectionStart <= txtTrlTgPrice.Text.Split(Convert.ToChar("."))[0].Length && e.KeyChar != '.')
							{
								if (txtTrlTgPrice.Text.Split(Convert.ToChar("."))[0].Length < 12 || txtTrlTgPrice.SelectionLength > 0)
								{
									e.Handled = false;
								}
								else
								{
									e.Handled = true;
								}
							}
						}
						else
						{
							if (txtTrlTgPrice.Text.Split(Convert.ToChar("."))[1].Length >= 2 && txtTrlTgPrice.SelectedText.Length != txtTrlTgPrice.Text.Length)
							{
								if (txtTrlTgPrice.SelectionLength > 0 && e.KeyChar != '.')
								{
									e.Handled = false;
								}
								else
								{
									e.Handled = true;
								}
							}
							if (txtTrlTgPrice.SelectionStart <= txtTrlTgPrice.Text.Split(Convert.ToChar("."))[0].Length && e.KeyChar != '.') 
							{
								if (txtTrlTgPrice.Text.Split(Convert.ToChar("."))[0].Length < 12 || txtTrlTgPrice.SelectionLength > 0)
								{
									e.Handled = false;
								}
								else
								{
									e.Handled = true;
								}
							}
						}
						if (txtTrlTgPrice.SelectionStart <= txtTrlTgPrice.Text.Split(Convert.ToChar("."))[0].Length && e.KeyChar != '.')
						{
							if (txtTrlTgPrice.Text.Split(Convert.ToChar("."))[0].Length < 12 || txtTrlTgPrice.SelectionLength > 0)
							{
								e.Handled = false;
							}
							else
							{
								e.Handled = true;
							}
						}

						if (e.KeyChar == 8)
						{
							e.Handled = false;
						}
					}
					
				}
				else
				{
					Interaction.Beep();
					e.Handled = true;
				}

			}
			catch (Exception exp)
			{
				MiraVex.clsBALCommon.gobjclsFunction.LogInformation(MiraVex.clsConstantsEnums.EnumLogFOR.Log_Error, "frmCoverOrders", "txtTrlTgPrice_KeyPress", exp, "", 0, MiraVex.clsConstantsEnums.EnumRespOutputColor.Red, "");
			}
		}

		/// <summary>
		/// Applies the same filter and limits as txtBookProfit_KeyPress to the trail leg 1 price
		/// box.
		/// </summary>
		private void txtTrlLeg1Price_KeyPress(object sender, KeyPressEventArgs e)
		{
			try
			{
				if ((Strings.Asc(e.KeyChar) >= 48 && Strings.Asc(e.KeyChar) <= 57) || Strings.Asc(e.KeyChar) == 46 || Strings.Asc(e.KeyChar) == 8)
				{
					if (txtTrlLeg1Price.Text.Contains(".") == true)
					{
						if (e.KeyChar == '.')
						{
							e.Handled = true;
						}


						if (MiraVex.clsBALCommon.gobjclsVariable.GetSegment[Convert.ToString(cboInstrument.Text)] == "F")
						{
							if (txtTrlLeg1Price.Text.Split(Convert.ToChar("."))[1].Length >= 4 && txtTrlLeg1Price.SelectedText.Length != txtTrlLeg1Price.Text.Length)
							{
								if (txtTrlLeg1Price.SelectionLength > 0 && e.KeyChar != '.')
								{
									e.Handled = false;
								}
								else
								{
									e.Handled = true;
								}
							}
							if (txtTrlLeg1Price.SelectionStart <= txtTrlLeg1Price.Text.Split(Convert.ToChar("."))[0].Length && e.KeyChar != '.')
							{
								if (txtTrlLeg1Price.Text.Split(Convert.ToChar("."))[0].Length < 12 || txtTrlLeg1Price.SelectionLength > 0)
								{
									e.Handled = false;
								}
								else
								{
									e.Handled = true;
								}
							}
						}
						else
						{
							if (txtTrlLeg1Price.Text.Split(Convert.ToChar("."))[1].Length >= 2 && txtTrlLeg1Price.SelectedText.Length != txtTrlLeg1Price.Text.Length)
							{
								if (txtTrlLeg1Price.SelectionLength > 0 && e.KeyChar != '.')
								{
									e.Handled = false;
								}
								else
								{
									e.Handled = true;
								}
							}
							if (txtTrlLeg1Price.SelectionStart <= txtTrlLeg1Price.Text.Split(Convert.ToChar("."))[0].Length && e.KeyChar != '.') 
							{
								if (txtTrlLeg1Price.Text.Split(Convert.ToChar("."))[0].Length < 12 || txtTrlLeg1Price.SelectionLength > 0)
								{
									e.Handled = false;
								}
								else
								{
									e.Handled = true;
								}
							}
						}
						if (txtTrlLeg1Price.SelectionStart <= txtTrlLeg1Price.Text.Split(Convert.ToChar("."))[0].Length && e.KeyChar != '.')
						{
							if (txtTrlLeg1Price.Text.Split(Convert.ToChar("."))[0].Length < 12 || txtTrlLeg1Price.SelectionLength > 0)
							{
								e.Handled = false;
							}
							else
							{
								e.Handled = true;
							}
						}

						if (e.KeyChar == 8)
						{
							e.Handled = false;
						}
					}
					
				}
				else
				{
					Interaction.Beep();
					e.Handled = true;
				}

			}
			catch (Exception exp)
			{
				MiraVex.clsBALCommon.gobjclsFunction.LogInformation(MiraVex.clsConstantsEnums.EnumLogFOR.Log_Error, "frmCoverOrders", "txtTrlLeg1Price_KeyPress", exp, "", 0, MiraVex.clsConstantsEnums.EnumRespOutputColor.Red, "");
			}
		}

		private void txtTrlTgPrice_Enter(object sender, EventArgs e)
		{
			// With the whole text selected, the first keystroke replaces the value. The KeyPress
			// decimal-limit check skips a full selection, and the integer check passes because the
			// selection is non-empty.
			txtTrlTgPrice.SelectAll();
			lblErrMsg.Text = string.Empty;
		}

		#endregion

		#endregion
	}
}
