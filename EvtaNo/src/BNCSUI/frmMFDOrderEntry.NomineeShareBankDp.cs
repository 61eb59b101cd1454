/*
 * Handles key entry for the nominee percentages and the amounts, and loads the bank and DP choices
 * for the client. The three percentage boxes share one key filter and one rule that clears a
 * percentage typed before its nominee name and relation are filled. Populate_BankDp_Details_tcp
 * sends the client's two bank/DP requests, plus a UPI request when that option is on, to the order
 * server. PopulateClientBankDPDetails fills the bank and DP combos through the shared function.
 * Both re-run themselves on the UI thread when called from another thread. Changing the settlement
 * type reloads bank names for purchases or DP names for redemptions, and choosing a DP name loads
 * its account numbers.
 */
using RaldeVia.MiraVex;
using RaldeVia.BRAVERELComponentLayer.ExtendedControls;
using System;
using System.Data;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace EvtaNo.BNCSUI
{
	public partial class frmMFDOrderEntry : System.Windows.Forms.Form
	{
        /// <summary>
        /// Digits, '.', space and backspace pass the first check, because the character class also
        /// contains a space. The checks read Text and SelectionStart before the key is applied, so
        /// with fewer than four decimals any allowed key is accepted after the point. That caps
        /// typing at four decimals.
        /// </summary>
        private void TxtN1Per_KeyPress(object sender, KeyPressEventArgs e)
		{
			this.lblErrMsg.Text = string.Empty;
			if (Regex.IsMatch(e.KeyChar.ToString(), "[0-9 . \b]"))
			{
				e.Handled = false;
			}
			else
			{
				e.Handled = true;
			}
			if (this.TxtN1Per.Text.Contains("."))
			{
				// Example "12.3456", point at index 2: with the caret at 0 to 2, digits, space and
				// backspace are accepted; at 3 or later every key is refused except backspace.
				if (Regex.IsMatch(this.TxtN1Per.Text, "^\\d*\\.\\d{4}$"))
				{
					int decimalIndex = this.TxtN1Per.Text.IndexOf(".");
					if (this.TxtN1Per.SelectionStart <= decimalIndex)
					{
						if (Regex.IsMatch(e.KeyChar.ToString(), "[0-9 \b]"))
						{
							e.Handled = false;
						}
						else
						{
							e.Handled = true;
						}
					}
					else
					{
						e.Handled = true;
					}
				}
				// Once the text holds a point, a second point is refused wherever the caret is.
				if (e.KeyChar.ToString() == ".")
				{
					e.Handled = true;
				}
				// Backspace is checked last, so it overrides every refusal above.
				if (e.KeyChar.ToString() == "\b")
				{
					e.Handled = false;
				}
			}
		}

		/// <summary>
		/// Same key rules as TxtN1Per_KeyPress, applied to the second percentage box.
		/// </summary>
		private void TxtN2Per_KeyPress(object sender, KeyPressEventArgs e)
		{
			this.lblErrMsg.Text = string.Empty;
			if (Regex.IsMatch(e.KeyChar.ToString(), "[0-9 . \b]"))
			{
				e.Handled = false;
			}
			else
			{
				e.Handled = true;
			}
			if (this.TxtN2Per.Text.Contains("."))
			{
				if (Regex.IsMatch(this.TxtN2Per.Text, "^\\d*\\.\\d{4}$"))
				{
					int decimalIndex = this.TxtN2Per.Text.IndexOf(".");
					if (this.TxtN2Per.SelectionStart <= decimalIndex)
					{
						if (Regex.IsMatch(e.KeyChar.ToString(), "[0-9 \b]"))
						{
							e.Handled = false;
						}
						else
						{
							e.Handled = true;
						}
					}
					else
					{
						e.Handled = true;
					}
				}
				if (e.KeyChar.ToString() == ".")
				{
					e.Handled = true;
				}
				if (e.KeyChar.ToString() == "\b")
				{
					e.Handled = false;
				}
			}
		}

		/// <summary>
		/// Same key rules as TxtN1Per_KeyPress, applied to the third percentage box.
		/// </summary>
		private void TxtN3Per_KeyPress(object sender, KeyPressEventArgs e)
		{
			this.lblErrMsg.Text = string.Empty;
			if (Regex.IsMatch(e.KeyChar.ToString(), "[0-9 . \b]"))
			{
				e.Handled = false;
			}
			else
			{
				e.Handled = true;
			}
			if (this.TxtN3Per.Text.Contains("."))
			{
				if (Regex.IsMatch(this.TxtN3Per.Text, "^\\d*\\.\\d{4}$"))
				{
					int decimalIndex = this.TxtN3Per.Text.IndexOf(".");
					if (this.TxtN3Per.SelectionStart <= decimalIndex)
					{
						if (Regex.IsMatch(e.KeyChar.ToString(), "[0-9 \b]"))
						{
							e.Handled = false;
						}
						else
						{
							e.Handled = true;
						}
					}
					else
					{
						e.Handled = true;
					}
				}
				if (e.KeyChar.ToString() == ".")
				{
					e.Handled = true;
				}
				if (e.KeyChar.ToString() == "\b")
				{
					e.Handled = false;
				}
			}
		}

		/// <summary>
		/// On leaving, an amount that parses is rewritten with two decimals, so "12.5" becomes
		/// "12.50"; text that does not parse is left as typed. Parsing and formatting follow the
		/// current culture.
		/// </summary>
		private void txtAmount_Leave(object sender, EventArgs e)
		{
			double amount;
			if (double.TryParse(this.txtAmount.Text.Trim(), out amount))
			{
				this.txtAmount.Text = amount.ToString("0.00");
			}
		}

		/// <summary>
		/// Same two-decimal rewrite for the redemption amount box.
		/// </summary>
		private void txtRdmAmt_Leave(object sender, EventArgs e)
		{
			double amount;
			if (double.TryParse(this.txtRdmAmt.Text.Trim(), out amount))
			{
				this.txtRdmAmt.Text = amount.ToString("0.00");
			}
		}

		/// <summary>
		/// A nonzero percentage with no first nominee chosen ("" or "--") or no relation typed is
		/// wiped along with the relation, and focus returns to the name combo. Setting Text to ""
		/// raises TextChanged again for this box.
		/// </summary>
		private void TxtN1Per_TextChanged(object sender, EventArgs e)
		{
			try
			{
				if (clsBALCommon.gobjclsFunction.ConvertToInt(this.TxtN1Per.Text) != 0 && (this.cboFirstNomineeName.Text == "" || this.cboFirstNomineeName.Text == "--" || this.txtFirstNomineeRel.Text == ""))
				{
					this.lblErrMsg.Text = "Select Nominee Name Before Entering Percentage.";
					this.cboFirstNomineeName.Focus();
					this.txtFirstNomineeRel.Text = "";
					this.TxtN1Per.Text = "";
				}
			}
			catch (Exception ex)
			{
				clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ForWindowsApplication, "frmMFDOrderEntry", "TxtN1Per_TextChanged", ex, string.Empty, clsConstantsEnums.EnumCriticality.Alert, clsConstantsEnums.EnumRespOutputColor.RESP_RED, string.Empty, clsConstantsEnums.EnumRequestType.IBM);
			}
		}

		/// <summary>
		/// Same check for the second nominee's name, relation and percentage.
		/// </summary>
		private void TxtN2Per_TextChanged(object sender, EventArgs e)
		{
			try
			{
				if (clsBALCommon.gobjclsFunction.ConvertToInt(this.TxtN2Per.Text) != 0 && (this.cboSecondNomineeNme.Text == "" || this.cboSecondNomineeNme.Text == "--" || this.txtSecondNomineeRel.Text == ""))
				{
					this.lblErrMsg.Text = "Select Nominee Name Before Entering Percentage.";
					this.cboSecondNomineeNme.Focus();
					this.txtSecondNomineeRel.Text = "";
					this.TxtN2Per.Text = "";
				}
			}
			catch (Exception ex)
			{
				clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ForWindowsApplication, "frmMFDOrderEntry", "TxtN2Per_TextChanged", ex, string.Empty, clsConstantsEnums.EnumCriticality.Alert, clsConstantsEnums.EnumRespOutputColor.RESP_RED, string.Empty, clsConstantsEnums.EnumRequestType.IBM);
			}
		}

		/// <summary>
		/// Same check for the third nominee's name, relation and percentage.
		/// </summary>
		private void TxtN3Per_TextChanged(object sender, EventArgs e)
		{
			try
			{
				if (clsBALCommon.gobjclsFunction.ConvertToInt(this.TxtN3Per.Text) != 0 && (this.cboThirdNomineeName.Text == "" || this.cboThirdNomineeName.Text == "--" || this.txtThirdNomineeRel.Text == ""))
				{
					this.lblErrMsg.Text = "Select Nominee Name Before Entering Percentage.";
					this.cboThirdNomineeName.Focus();
					this.txtThirdNomineeRel.Text = "";
					this.TxtN3Per.Text = "";
				}
			}
			catch (Exception ex)
			{
				clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ForWindowsApplication, "frmMFDOrderEntry", "TxtN3Per_TextChanged", ex, string.Empty, clsConstantsEnums.EnumCriticality.Alert, clsConstantsEnums.EnumRespOutputColor.RESP_RED, string.Empty, clsConstantsEnums.EnumRequestType.IBM);
			}
		}

		public void Populate_BankDp_Details_tcp()
		{
			// Invoke runs this method again on the UI thread, and the return stops the calling
			// thread from sending a second set of requests.
			if (base.InvokeRequired)
			{
				this.Invoke(new PopulateBankDpDetails(this.Populate_BankDp_Details_tcp));
				return;
			}
			string clientId = this.txtClientId.Text.Trim();
			try
			{
				if (clientId.Length == 0)
				{
					this.lblErrMsg.Text = " Client can not be blank";
					this.txtClientId.Focus();
				}
				string exchangeId = string.Empty;
				string segment = string.Empty;
				RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure.INT_OWS_CLIENT_BANK_DP_REQ bankDpRequest = default(RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure.INT_OWS_CLIENT_BANK_DP_REQ);
				// Both done flags are cleared before either request goes out.
				clsVariables.gblnOWSCliBankDone = false;
				clsVariables.gblnOWSCliDPDone = false;
				// The first request carries trans code -2300 and sequence 50065, the second -2303
				// and 50066; exchange "NSE", segment "M", user fields and client id are the same
				// in both.
				bankDpRequest.IntReqHeader.MsgLength = (short)System.Runtime.InteropServices.Marshal.SizeOf<RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure.INT_OWS_CLIENT_BANK_DP_REQ>(bankDpRequest);
				bankDpRequest.IntReqHeader.InternalTransCode = -2300;
				bankDpRequest.IntReqHeader.UserIdOrLogPktId = Convert.ToInt32(clsBALCommon.gobjclsLogin.UserId);
				bankDpRequest.IntReqHeader.UserTypeOrLogInfoType = Convert.ToString(clsBALCommon.gobjclsLogin.UserType).ToCharArray();
				segment = Convert.ToString('M');
				exchangeId = "NSE";
				bankDpRequest.IntReqHeader.SeqNo = 50065;
				bankDpRequest.IntReqHeader.ExcgId = exchangeId.PadRight(6).ToCharArray();
				bankDpRequest.IntReqHeader.Segment = segment.PadRight(1).ToCharArray();
				bankDpRequest.ClientId = clientId.Trim().PadRight(12).ToCharArray();
				bankDpRequest.Twiddle();
				// bankDpRequest is a struct passed by value, so refilling it below cannot alter
				// the packet built here.
				byte[] buffer = clsBALCommon.RawSerialize(bankDpRequest);
				clsMain.gobjFrmMdi.SendDataToOrs(buffer);
				// The two strings are cleared and then set back to "NSE" and "M" before the second
				// send, and those values also go to GetRequestForUPI.
				exchangeId = string.Empty;
				segment = string.Empty;
				// Every header field and ClientId is assigned again before the second Twiddle.
				bankDpRequest.IntReqHeader.MsgLength = (short)System.Runtime.InteropServices.Marshal.SizeOf<RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure.INT_OWS_CLIENT_BANK_DP_REQ>(bankDpRequest);
				bankDpRequest.IntReqHeader.InternalTransCode = -2303;
				bankDpRequest.IntReqHeader.UserIdOrLogPktId = Convert.ToInt32(clsBALCommon.gobjclsLogin.UserId);
				bankDpRequest.IntReqHeader.UserTypeOrLogInfoType = Convert.ToString(clsBALCommon.gobjclsLogin.UserType).ToCharArray();
				segment = Convert.ToString('M');
				exchangeId = "NSE";
				bankDpRequest.IntReqHeader.SeqNo = 50066;
				bankDpRequest.IntReqHeader.ExcgId = exchangeId.PadRight(6).ToCharArray();
				bankDpRequest.IntReqHeader.Segment = segment.PadRight(1).ToCharArray();
				bankDpRequest.ClientId = clientId.Trim().PadRight(12).ToCharArray();
				bankDpRequest.Twiddle();
				buffer = clsBALCommon.RawSerialize(bankDpRequest);
				clsMain.gobjFrmMdi.SendDataToOrs(buffer);
				// The UPI done flag is cleared whether or not a UPI request is sent.
				clsVariables.gblnOWSCliUPIDone = false;
				if (clsVariables.gbUpiPaymentMethod2)
				{
					clsMain.gobjFrmMdi.SendDataToOrs(clsFunctions.GetRequestForUPI(clientId, segment, exchangeId));
				}
			}
			catch (Exception ex)
			{
				clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ForWindowsApplication, "frmMFDOrderEntry", "Populate_BankDp_Details_tcp", ex, string.Empty, clsConstantsEnums.EnumCriticality.Critical, clsConstantsEnums.EnumRespOutputColor.RESP_WHITE, string.Empty, clsConstantsEnums.EnumRequestType.IBM);
			}
		}

		public void PopulateClientBankDPDetails()
		{
			// Same move to the UI thread as Populate_BankDp_Details_tcp.
			if (base.InvokeRequired)
			{
				this.Invoke(new PopulateBankDpDetails(this.PopulateClientBankDPDetails));
				return;
			}
			// The combos go by ref to the shared function, which receives the client id as typed,
			// without trimming.
			clsBALCommon.gobjclsFunction.Populate_BankDp_Details(ref this.cboBankName, ref this.cboDPName, this.txtClientId.Text);
			this.btnHold.Focus();
		}

		private void cboSettType_SelectedValueChanged(object sender, EventArgs e)
		{
			this.lblErrMsg.Text = string.Empty;
			string query = string.Empty;
			DataTable dataTable = new DataTable();
			// Both lists are emptied first, so the list that does not match purchase or redemption
			// stays empty.
			this.cboBankName.Items.Clear();
			this.cboDPName.Items.Clear();
			try
			{
				if (this.cboPurcRdm.SelectedValue.ToString() == "P")
				{
					// Purchase: distinct bank codes whose EBD_RES_STATUS equals the numeric
					// settlement type from GetSettlementType, each shown by its name from
					// clsVariables.Bank_Name_Colcn.
					string bankQuery = "select distinct EBD_BM_BANK_CODE from entity_bank_details where EBD_RES_STATUS = '";
					int settlementType = clsBALCommon.gobjclsFunction.GetSettlementType(this.cboSettType.Text.Trim());
					query = bankQuery + settlementType.ToString() + "'";
					dataTable = clsBALCommon.gobjclsFunction.ExecuteReader(query);
					if (dataTable != null && dataTable.Rows.Count > 0)
					{
						foreach (DataRow dataRow in dataTable.Rows)
						{
							this.cboBankName.Items.Add(clsVariables.Bank_Name_Colcn[dataRow["EBD_BM_BANK_CODE"].ToString().Trim()].Trim());
						}
					}
					// With one choice, that choice is selected and the combo locked; with two or
					// more the first is selected and the combo left open; with none it stays empty
					// and disabled.
					if (this.cboBankName.Items.Count > 1)
					{
						this.cboBankName.Enabled = true;
					}
					else
					{
						this.cboBankName.Enabled = false;
					}
					if (this.cboBankName.Items.Count > 0)
					{
						this.cboBankName.SelectedIndex = 0;
					}
				}
				else
				{
					string transactionType = this.cboPurcRdm.SelectedValue.ToString();
					// Redemption repeats the same steps on entity_dp_details, skipping DP codes
					// missing from clsVariables.DP_Name_Colcn; any other purchase/redeem value
					// leaves both lists empty.
					if (transactionType != null && transactionType == "R")
					{
						string dpQuery = "select distinct EDD_DP_CODE from entity_dp_details where EDD_RES_STATUS = '";
						int settlementType = clsBALCommon.gobjclsFunction.GetSettlementType(this.cboSettType.Text.Trim());
						query = dpQuery + settlementType.ToString() + "'";
						dataTable = clsBALCommon.gobjclsFunction.ExecuteReader(query);
						if (dataTable != null && dataTable.Rows.Count > 0)
						{
							foreach (DataRow dataRow in dataTable.Rows)
							{
								if (clsVariables.DP_Name_Colcn.ContainsKey(dataRow["EDD_DP_CODE"].ToString().Trim()))
								{
									this.cboDPName.Items.Add(clsVariables.DP_Name_Colcn[dataRow["EDD_DP_CODE"].ToString().Trim()].Trim());
								}
							}
						}
						if (this.cboDPName.Items.Count > 1)
						{
							this.cboDPName.Enabled = true;
						}
						else
						{
							this.cboDPName.Enabled = false;
						}
						if (this.cboDPName.Items.Count > 0)
						{
							this.cboDPName.SelectedIndex = 0;
						}
					}
				}
			}
			catch (Exception ex)
			{
				clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ForWindowsApplication, "frmMFDOrderEntry", "cboSettType_SelectedValueChanged", ex, string.Empty, clsConstantsEnums.EnumCriticality.Alert, clsConstantsEnums.EnumRespOutputColor.RESP_RED, string.Empty, clsConstantsEnums.EnumRequestType.IBM);
			}
		}

		private void cboDPName_Click(object sender, EventArgs e)
		{
			// The account list is rebuilt for the chosen DP name, matched through DP_MASTER with
			// single quotes doubled; the client id goes in as the @ClientId parameter.
			this.lblErrMsg.Text = string.Empty;
			try
			{
				this.cboDPDetails.Items.Clear();
				// NR clients also filter on EDD_RES_STATUS taken from decodeSettlementtype, and
				// the first account is selected.
				if (clsVariables.gstrOWSClientType == "NR")
				{
					short settlementType = clsBALCommon.gobjclsFunction.decodeSettlementtype(this.cboSettType.Text.Trim());
					string query = "SELECT EDD_AC_NO FROM ENTITY_DP_DETAILS WHERE EDD_DP_CODE = (SELECT DM_DP_CODE FROM DP_MASTER WHERE DM_DP_NAME = '" + this.cboDPName.Text.ToString().Replace("'", "''") + "') AND EDD_AC_STATUS = 'E' and  EDD_RES_STATUS = '" + settlementType.ToString() + "' AND EDD_EM_ENTITY_ID = @ClientId";
					object[] clientParam = { this.txtClientId.Text.Trim() };
					DataTable dataTable = new DataTable();
					dataTable = clsBALCommon.gobjSqlLiteDB.ExecuteReaderMasters("frmMFDOrderEntry_DPAccountsNR", query, ref clientParam);
					if (dataTable != null && dataTable.Rows.Count > 0)
					{
						foreach (DataRow dataRow in dataTable.Rows)
						{
							this.cboDPDetails.Items.Add(dataRow["EDD_AC_NO"].ToString());
						}
					}
					dataTable = null;
					if (this.cboDPDetails.Items.Count > 0)
					{
						this.cboDPDetails.Text = this.cboDPDetails.Items[0].ToString();
					}
				}
				else
				{
					string query = "SELECT EDD_AC_NO, EDD_DEFAULT_AC FROM ENTITY_DP_DETAILS WHERE EDD_DP_CODE = (SELECT DM_DP_CODE FROM DP_MASTER WHERE DM_DP_NAME = '" + this.cboDPName.Text.ToString().Replace("'", "''") + "') AND EDD_AC_STATUS = 'E' AND EDD_EM_ENTITY_ID = @ClientId";
					object[] clientParam = { this.txtClientId.Text.Trim() };
					DataTable dataTable = new DataTable();
					dataTable = clsBALCommon.gobjSqlLiteDB.ExecuteReaderMasters("frmMFDOrderEntry_DPAccounts", query, ref clientParam);
					if (dataTable != null && dataTable.Rows.Count > 0)
					{
						// Other clients get the account flagged EDD_DEFAULT_AC "Y", the last one
						// if several are flagged: rows A N, B Y, C Y select C, and with no flag
						// the first row, A, is selected.
						int defaultIndex = 0;
						int rowIndex = 0;
						bool hasDefault = false;
						foreach (DataRow dataRow in dataTable.Rows)
						{
							this.cboDPDetails.Items.Add(dataRow["EDD_AC_NO"].ToString());
							if (dataRow["EDD_DEFAULT_AC"].ToString() == "Y")
							{
								hasDefault = true;
								defaultIndex = rowIndex;
							}
							rowIndex++;
						}
						if (!hasDefault)
						{
							this.cboDPDetails.Text = this.cboDPDetails.Items[0].ToString();
						}
						else
						{
							this.cboDPDetails.Text = this.cboDPDetails.Items[defaultIndex].ToString();
						}
					}
					dataTable = null;
				}
			}
			catch (Exception ex)
			{
				clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ForWindowsApplication, "frmMFDOrderEntry", "cboDPName_Click", ex, string.Empty, clsConstantsEnums.EnumCriticality.Alert, clsConstantsEnums.EnumRespOutputColor.RESP_RED, string.Empty, clsConstantsEnums.EnumRequestType.IBM);
			}
		}

		/// <summary>
		/// Same account lookup as cboDPName_Click, but run through CommonDatabaseQueryMasters with
		/// the client id written into the SQL with its quotes doubled.
		/// </summary>
		private void cboDPName_SelectedValueChanged(object sender, EventArgs e)
		{
			this.lblErrMsg.Text = string.Empty;
			try
			{
				this.cboDPDetails.Items.Clear();
				// A visible settlement type combo sets the shared gstrOWSClientType to "NR"; this
				// handler never sets it back, so cboDPName_Click later sees "NR" too.
				if (this.cboSettType.Visible)
				{
					clsVariables.gstrOWSClientType = "NR";
				}
				if (clsVariables.gstrOWSClientType == "NR")
				{
					short settlementType = clsBALCommon.gobjclsFunction.decodeSettlementtype(this.cboSettType.Text.Trim());
					string query = "SELECT EDD_AC_NO FROM ENTITY_DP_DETAILS WHERE EDD_DP_CODE = (SELECT DM_DP_CODE FROM DP_MASTER WHERE DM_DP_NAME = '" + this.cboDPName.Text.ToString().Replace("'", "''") + "') AND EDD_AC_STATUS = 'E' and  EDD_RES_STATUS = '" + settlementType.ToString() + "' AND EDD_EM_ENTITY_ID = '" + this.txtClientId.Text.Trim().Replace("'", "''") + "'";
					DataTable dataTable = new DataTable();
					dataTable = (DataTable)clsBALCommon.gobjclsFunction.CommonDatabaseQueryMasters(query);
					if (dataTable != null && dataTable.Rows.Count > 0)
					{
						foreach (DataRow dataRow in dataTable.Rows)
						{
							this.cboDPDetails.Items.Add(dataRow["EDD_AC_NO"].ToString());
						}
					}
					dataTable = null;
					if (this.cboDPDetails.Items.Count > 0)
					{
						this.cboDPDetails.Text = this.cboDPDetails.Items[0].ToString();
					}
				}
				else
				{
					string query = "SELECT EDD_AC_NO, EDD_DEFAULT_AC FROM ENTITY_DP_DETAILS WHERE EDD_DP_CODE = (SELECT DM_DP_CODE FROM DP_MASTER WHERE DM_DP_NAME = '" + this.cboDPName.Text.ToString().Replace("'", "''") + "') AND EDD_AC_STATUS = 'E' AND EDD_EM_ENTITY_ID = '" + this.txtClientId.Text.Trim().Replace("'", "''") + "'";
					DataTable dataTable = new DataTable();
					dataTable = (DataTable)clsBALCommon.gobjclsFunction.CommonDatabaseQueryMasters(query);
					if (dataTable != null && dataTable.Rows.Count > 0)
					{
						int defaultIndex = 0;
						int rowIndex = 0;
						bool hasDefault = false;
						foreach (DataRow dataRow in dataTable.Rows)
						{
							this.cboDPDetails.Items.Add(dataRow["EDD_AC_NO"].ToString());
							if (dataRow["EDD_DEFAULT_AC"].ToString() == "Y")
							{
								hasDefault = true;
								defaultIndex = rowIndex;
							}
							rowIndex++;
						}
						if (!hasDefault)
						{
							this.cboDPDetails.Text = this.cboDPDetails.Items[0].ToString();
						}
						else
						{
							this.cboDPDetails.Text = this.cboDPDetails.Items[defaultIndex].ToString();
						}
					}
					dataTable = null;
				}
			}
			catch (Exception ex)
			{
				clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ForWindowsApplication, "frmMFDOrderEntry", "cboDPName_SelectedValueChanged", ex, string.Empty, clsConstantsEnums.EnumCriticality.Alert, clsConstantsEnums.EnumRespOutputColor.RESP_RED, string.Empty, clsConstantsEnums.EnumRequestType.IBM);
			}
		}

		private void frmMFDOrderEntry_MouseMove(object sender, MouseEventArgs e)
		{
			// "WAITING FOR RESPONSE" comes from btnPurcRdm_Click; it and the confirm prompt stay
			// on screen while every other message is cleared when the mouse moves.
			if (this.lblErrMsg.Text != "WAITING FOR RESPONSE" && this.lblErrMsg.Text != "PRESS CONTROL TO CONFIRM THE ORDER")
			{
				this.lblErrMsg.Text = "";
			}
		}

		private void txtRemark_TextChanged(object sender, EventArgs e)
		{
		}

		private void txtRemark_KeyPress(object sender, KeyPressEventArgs e)
		{
		}

		protected override void Dispose(bool disposing)
		{
			// The designer's components container is disposed only when disposing is true and the
			// container exists; base.Dispose always runs.
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}
	}
}
