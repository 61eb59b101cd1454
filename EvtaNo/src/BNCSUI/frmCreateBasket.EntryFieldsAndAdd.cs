/*
 * Handles entry and adding of one basket row on the basket form. The quantity and value radio
 * buttons switch the quantity box between a plain quantity and a percentage of basket value, with
 * its own price types and grid column. The instrument choice decides which of the expiry, strike
 * and option-type fields are active. Double-clicking the client or symbol box opens a client or
 * security list form that the MDI parent holds. That form hands its choice back through an event
 * tagged with this form's enum. Add runs a chain of validators against shared state
 * (tokenId2rowMap, mstrTokenId, mintGridRowCounter) before ShowDataInGrid and SettingsAfterAdd.
 */
using RaldeVia.MiraVex;
using RaldeVia.DrataVex.MarketWatch;
using RaldeVia.BRAVERELComponentLayer.BRAVERELOrsSocket;
using System;
using System.Windows.Forms;
using Microsoft.VisualBasic;

namespace EvtaNo.BNCSUI
{
	public partial class frmCreateBasket : System.Windows.Forms.Form
	{

		#region "Radio Button Events"

		private void rdoQuantity_CheckedChanged(System.Object sender, System.EventArgs e)
		{
			try
			{
				if (rdoQuantity.Checked)
				{
					// Quantity mode offers three price types and defaults to MKT. It shows grid
					// column 6 and hides column 7, the reverse of value mode. The KeyPress handler
					// swap back is done by rdoValue_CheckedChanged's else branch when rdoValue
					// becomes unchecked.
					lblQuantity.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmCreateBasket_rdoQuantity");
					cboPriceType.Items.Clear();
					cboPriceType.Items.Add("MKT");
					cboPriceType.Items.Add("Order Spec");
					cboPriceType.Items.Add("User Spec");
					cboPriceType.Text = "MKT";

					lblRemainingPercentage.Visible = false;
					fpBasketOrder_Sheet1.Columns[6].Visible = true;
					fpBasketOrder_Sheet1.Columns[7].Visible = false;
				}
			}
			catch (Exception ex)
			{
				clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ORDERENTRY, "frmCreateBasket", "rdoQuantity_CheckedChanged", ex, "");
			}
		}

		private void rdoValue_CheckedChanged(System.Object sender, System.EventArgs e)
		{
			try
			{
				if (rdoValue.Checked)
				{
					// Value mode allows only LTP or MKT. It resets the used percentage to 0 so the
					// remaining-percentage label starts at 100.
					lblQuantity.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmCreateBasket_Value");
					cboPriceType.Items.Clear();
					cboPriceType.Items.Add("LTP");
					cboPriceType.Items.Add("MKT");
					cboPriceType.Text = "LTP";
					mdblPercentage = 0;
					lblRemainingPercentage.Visible = true;
					lblRemainingPercentage.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmCreateBasket_lblRemainingPercentage") + "100";
					fpBasketOrder_Sheet1.Columns[6].Visible = false;
					fpBasketOrder_Sheet1.Columns[7].Visible = true;
					// Removing before adding keeps exactly one of the two KeyPress helpers
					// attached. Removing a handler that isn't attached does nothing, so repeated
					// toggling never stacks handlers.
					txtQuantity.KeyPress -= clsBALCommon.gobjclsFunction.KeyPressNumericAndEnterKey;
					txtQuantity.KeyPress += clsBALCommon.gobjclsFunction.KeyPerQty5MaxLength;
				}
				else
				{
					// Leaving value mode puts back the plain numeric key filter.
					txtQuantity.KeyPress -= clsBALCommon.gobjclsFunction.KeyPerQty5MaxLength;
					txtQuantity.KeyPress += clsBALCommon.gobjclsFunction.KeyPressNumericAndEnterKey;
				}
			}
			catch (Exception ex)
			{
				clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ORDERENTRY, "frmCreateBasket", "rdoValue_CheckedChanged", ex, "");
			}
		}
		#endregion

		#region "KeyPress Event Of TextBox"

		private void txtQuantity_KeyPress(System.Object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			try
			{
				//this is for the value based only
				//to allow client to enter decimal value
				if (rdoValue.Checked)
				{
					//to allow numbers, 'ba' ie backspace and 'decimal'
					if (Microsoft.VisualBasic.Strings.Asc(e.KeyChar) >= 48 && Microsoft.VisualBasic.Strings.Asc(e.KeyChar) <= 57 || Microsoft.VisualBasic.Strings.Asc(e.KeyChar) == 46 || Microsoft.VisualBasic.Strings.Asc(e.KeyChar) == 8)
					{
						if (txtQuantity.SelectionLength > 0)
						{
							e.Handled = false;
						}
						if (txtQuantity.Text != null && txtQuantity.Text != string.Empty && !txtQuantity.Text.Contains("."))
						{
							// A whole number of exactly 100 can't take a decimal point, so "100."
							// is blocked at once.
							if (Convert.ToInt32(txtQuantity.Text) == 100 && e.KeyChar == '.')
							{
								e.Handled = true;
								return;
							}
							else if (e.KeyChar == 8)
							{
								e.Handled = false;
							}
						}
						//if decimal already entered
						//don't allow for second time
						//and also don't allow more than
						//two numbers after it
						if (txtQuantity.Text.Contains("."))
						{
							if (e.KeyChar == '.')
							{
								e.Handled = true;
							}
							// With two digits already after the point, a new digit is blocked
							// unless it replaces a selection. For example, in "12.34" with the
							// caret at the end, '5' is blocked.
							if (txtQuantity.Text.Split(Convert.ToChar("."))[1].Length >= 2)
							{
								if (txtQuantity.SelectionLength > 0)
								{
									e.Handled = false;
								}
								else
								{
									e.Handled = true;
								}
							}
							// A digit typed at or before the point goes into the whole part. It is
							// allowed while that part has fewer than three digits. In "12.34" with
							// the caret at 1, '5' is allowed and gives "152.34", even though the
							// fraction check above had blocked it.
							if (txtQuantity.SelectionStart <= txtQuantity.Text.Split(Convert.ToChar("."))[0].Length & e.KeyChar != '.')
							{
								if (txtQuantity.Text.Split(Convert.ToChar("."))[0].Length < 3 || txtQuantity.SelectionLength > 0)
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
							//if text entered is already 10 or more
							//then only allow a zero to be added
							if (txtQuantity.Text != null && txtQuantity.Text != string.Empty && Convert.ToInt32(txtQuantity.Text) >= 10 && e.KeyChar != '.')
							{
								if (e.KeyChar == '0')
								{
									e.Handled = false;
								}
								else
								{
									e.Handled = true;
								}
							}
							//also restricting 3 digits to be entered before putting first decimal
							if (txtQuantity.Text.Length > 2)
							{
								if (txtQuantity.SelectionLength > 0)
								{
									e.Handled = false;
								}
								else
								{
									e.Handled = true;
								}
							}
							//always allow the first decimal
							if (e.KeyChar == '.')
							{
								e.Handled = false;
							}
						}
						// Backspace is always let through, whatever the checks above decided.
						if (e.KeyChar == 8)
						{
							e.Handled = false;
						}
					}
					else
					{
						// Any key other than a digit, '.' or backspace is dropped in value mode.
						e.Handled = true;
					}
				}
			}
			catch (Exception ex)
			{
				clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ORDERENTRY, "frmCreateBasket", "frmCreateBasket_TxtQuantity_KeyPress", ex, "");
			}
		}
		#endregion

		#region "Leave Event"

		//to check if the percentage entered is valid
		//it shouldn't be greater than the 100
		private void txtQuantity_Leave(object sender, EventArgs e)
		{
			try
			{
				//to check if the percentage is valid
				//or not if not then clear the text box
				if (rdoValue.Checked)
				{
					// This is a second guard after the key filter, which can still let through
					// three-digit values such as 450. Such a value is cleared and focus is kept in
					// the box.
					if (clsBALCommon.gobjclsFunction.ConvertToLong(txtQuantity.Text) > 100)
					{
						clsBALCommon.gobjclsFunction.MessageBoxShow("Percentage cannot be greater than 100", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
						txtQuantity.Text = "";
						txtQuantity.Focus();
					}
				}
			}
			catch (Exception ex)
			{
				clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ORDERENTRY, "frmCreateBasket", "frmCreateBasket_txtQuantity_Leave", ex, "");
			}
		}
		#endregion

		#region "Combo Box Events"

		private void cboExch_SelectedIndexChanged(System.Object sender, System.EventArgs e)
		{
			try
			{
                // The helper takes the combo by ref as object, so an object-typed local is needed.
                // A field typed as the combo can't be passed to that parameter.
                object cboInstRef = cboInst;
                if (rdoEquity.Checked == true)
				{
					// The instrument list depends on both the segment, taken from the checked
					// radio's upper-cased text, and the chosen exchange.
					clsBALCommon.gobjclsFunction.PopulateInstrumentForExchAndInst(ref cboInstRef, rdoEquity.Text.ToUpper().ToString(), cboExch.Text);
				}
				else
				{
					clsBALCommon.gobjclsFunction.PopulateInstrumentForExchAndInst(ref cboInstRef, rdoDerivative.Text.ToUpper().ToString(), cboExch.Text);
				}
				//To initialise available values for clientcode
				PopulateProCli();
			}
			catch (Exception ex)
			{
				clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ORDERENTRY, "frmCreateBasket", "cboExch_SelectedIndexChanged", ex, "");
			}
		}

		private void cboPriceType_SelectedIndexChanged(System.Object sender, System.EventArgs e)
		{
			try
			{
                if (cboPriceType.Text == "User Spec")
				{
					lblUserPrice.Enabled = true;
					txtUserPrice.Enabled = true;
				}
				else
				{
					// Any other price type clears and locks the user price, so a stale price isn't
					// carried into the row.
					txtUserPrice.Text = string.Empty;
					lblUserPrice.Enabled = false;
					txtUserPrice.Enabled = false;
				}
			}
			catch (Exception ex)
			{
				clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ORDERENTRY, "frmCreateBasket", "cboPriceType_SelectedIndexChanged", ex);
			}
		}

		private void cboInst_SelectedIndexChanged(System.Object sender, System.EventArgs e)
		{
			try
			{
				// Changing the instrument clears security-specific inputs, because the old symbol,
				// expiry and strike don't fit the new instrument.
				txtSymbol.Text = string.Empty;
				dtpExpDate.Text = string.Empty;
				txtQuantity.Text = string.Empty;
				cboOptType.DataSource = null;
				txtStrikePrice.Text = string.Empty;

				// EQUITY needs no derivative fields, an instrument listed as futures in
				// coll_FUTURES needs only expiry, and any other instrument is treated as an option
				// needing all three.
				if (cboInst.Text == "EQUITY")
				{
					lblExpDate.Enabled = false;
					dtpExpDate.Enabled = false;
					lblStrikePrice.Enabled = false;
					txtStrikePrice.Enabled = false;
					lblOptType.Enabled = false;
					cboOptType.Enabled = false;
				}
				else if (clsBALCommon.gobjclsVariable.coll_FUTURES[cboInst.Text])
				{
					lblExpDate.Enabled = true;
					dtpExpDate.Enabled = true;
					lblStrikePrice.Enabled = false;
					txtStrikePrice.Enabled = false;
					lblOptType.Enabled = false;
					cboOptType.Enabled = false;
				}
				else
				{
					lblExpDate.Enabled = true;
					dtpExpDate.Enabled = true;
					lblStrikePrice.Enabled = true;
					txtStrikePrice.Enabled = true;
					lblOptType.Enabled = true;
					cboOptType.Enabled = true;
					// The option types are filled only in the option branch, after
					// cboOptType.DataSource was cleared above.
					InitializeOptionType();
				}
			}
			catch (Exception ex)
			{
				clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ORDERENTRY, "frmCreateBasket", "cboInst_SelectedIndexChanged", ex, "");
			}
		}

		private void InitializeOptionType()
		{
			try
			{
                object cboOptTypeRef = cboOptType;
                clsBALCommon.gobjclsFunction.PopulateOptionType(ref cboOptTypeRef, cboExch.Text, cboInst.Text, false);
			}
			catch (Exception ex)
			{
				clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ORDERENTRY, "frmCreateBasket", "InitializeOptType", ex);
			}
		}
		#endregion

		#region "Radio Button CheckedChanged"

		private void rdoEquity_CheckedChanged(System.Object sender, System.EventArgs e)
		{
			try
			{
                object cboExchRef = cboExch;
                
                if (rdoEquity.Checked == true)
				{
					// The exchanges listed depend on the upper-cased text of the segment radio.
					clsBALCommon.gobjclsFunction.PopulateExchangeForInst(ref cboExchRef, rdoEquity.Text.ToUpper().ToString());

					lblExpDate.Enabled = false;
					dtpExpDate.Enabled = false;
					dtpExpDate.Text = string.Empty;
					// In equity mode the disabled dummy box is raised in z-order and the date
					// picker is cleared and disabled.
					txtDummyExpDate.BringToFront();
					txtDummyExpDate.Enabled = false;
				}
			}
			catch (Exception ex)
			{
				clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ORDERENTRY, "frmCreateBasket", "rdoEquity_CheckedChanged", ex);
			}
		}

		private void rdoDerivative_CheckedChanged(System.Object sender, System.EventArgs e)
		{
			try
			{
                object cboExchRef = cboExch;
                if (rdoDerivative.Checked == true)
				{
					clsBALCommon.gobjclsFunction.PopulateExchangeForInst(ref cboExchRef, rdoDerivative.Text.ToUpper().ToString());

					lblExpDate.Enabled = true;
					dtpExpDate.Enabled = true;
					dtpExpDate.Text = string.Empty;
					// In derivative mode the dummy box goes behind the other controls and the real
					// date picker is enabled.
					txtDummyExpDate.SendToBack();
					txtDummyExpDate.Enabled = false;
				}
			}
			catch (Exception ex)
			{
				clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ORDERENTRY, "frmCreateBasket", "rdoDerivative_CheckedChanged", ex);
			}
		}
		#endregion

		private void frmCreateBasket_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
		{
		}
		//To Show client list while double clicking on the client id
		private void txtClientId_MouseDoubleClick(System.Object sender, System.Windows.Forms.MouseEventArgs e)
		{
			ShowClientList();
		}


		private void ShowClientList()
		{
			
			try
			{
				
				// One client list form is shared through the MDI parent. It is created on first
				// use; otherwise the open instance is refreshed and activated.
				if (clsMain.gobjFrmMdi.gobjfrmClientList == null)
				{
					clsMain.gobjFrmMdi.gobjfrmClientList = new frmClientList();
					clsMain.gobjFrmMdi.gobjfrmClientList.Owner = clsMain.gobjFrmMdi;
					// enumForm tags the request, so SetClient can tell this form's selection from
					// that of other forms using the same list.
					clsMain.gobjFrmMdi.gobjfrmClientList.enumForm = clsConstantsEnums.EnumForms.frmCreateBasket;
					clsMain.gobjFrmMdi.gobjfrmClientList.SetClientSent += SetClient;
					clsMain.gobjFrmMdi.gobjfrmClientList.ClientId = txtClientId.Text.Trim();
					// For pro/cli type "FI", IsNormal is set false; for any other type it is true.
					if (cboProCli.Text.ToString() == "FI")
					{
						clsMain.gobjFrmMdi.gobjfrmClientList.IsNormal = false;
					}
					else
					{
						clsMain.gobjFrmMdi.gobjfrmClientList.IsNormal = true;
					}
					clsMain.gobjFrmMdi.gobjfrmClientList.Show();
				}
				else
				{
					// The reused instance gets the current client id and this form's tag before it
					// is brought forward.
					clsMain.gobjFrmMdi.gobjfrmClientList.ClientId = txtClientId.Text.Trim();
					clsMain.gobjFrmMdi.gobjfrmClientList.enumForm = clsConstantsEnums.EnumForms.frmCreateBasket;
					clsMain.gobjFrmMdi.gobjfrmClientList.SetClientSent += SetClient;
					clsMain.gobjFrmMdi.gobjfrmClientList.Activate();
				}
            }
			catch (Exception ex)
			{
				clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ORDERENTRY, "frmCreateBasket", "ShowClientList", ex, "");
			}
		}
		private void SetClient(clsConstantsEnums.EnumForms penumForm)
		{
			try
			{
				// A selection raised for another form is ignored. After copying the id, the list
				// is closed and its shared reference nulled, so the next double-click creates a
				// fresh one.
				if (penumForm == clsConstantsEnums.EnumForms.frmCreateBasket && clsMain.gobjFrmMdi.gobjfrmClientList != null)
				{
					txtClientId.Text = clsMain.gobjFrmMdi.gobjfrmClientList.ClientId;
					clsMain.gobjFrmMdi.gobjfrmClientList.Close();
					clsMain.gobjFrmMdi.gobjfrmClientList = null;
				}
			}
			catch (Exception ex)
			{
				clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ORDERENTRY, "frmCreateBasket", "SetClient", ex, "");
			}
		}

		//To Show security list while double clicking on top of symbol controls
		private void txtSymbol_MouseDoubleClick(System.Object sender, System.Windows.Forms.MouseEventArgs e)
		{
			ShowSecurityList();
		}

		private void ShowSecurityList()
		{
			try
			{
				// The security list is also shared through the MDI parent. It is created once and
				// later only hidden by SetSecurityDataSent, so a later call takes the reuse
				// branch.
				if (clsMain.gobjFrmMdi.gobjfrmSecurityList == null)
				{
					clsMain.gobjFrmMdi.gobjfrmSecurityList = new frmSecurityList();
					clsMain.gobjFrmMdi.gobjfrmSecurityList.Owner = clsMain.gobjFrmMdi;
					clsMain.gobjFrmMdi.gobjfrmSecurityList.enumForm = clsConstantsEnums.EnumForms.frmCreateBasket;
					clsMain.gobjFrmMdi.gobjfrmSecurityList.SetSecurityDataSent += SetSecurityDataSent;
					// The current exchange, symbol and instrument are handed to the list as search
					// criteria.
					clsMain.gobjFrmMdi.gobjfrmSecurityList.Exchange = cboExch.Text.ToString();
					clsMain.gobjFrmMdi.gobjfrmSecurityList.Symbol = txtSymbol.Text.ToString();

					clsMain.gobjFrmMdi.gobjfrmSecurityList.InstType = cboInst.Text.ToString();

					if (cboInst.Text.ToString() != "EQUITY")
					{
						clsMain.gobjFrmMdi.gobjfrmSecurityList.InstType = cboInst.Text.ToString();
					}
					clsMain.gobjFrmMdi.gobjfrmSecurityList.Show();
				}
				else
				{
					clsMain.gobjFrmMdi.gobjfrmSecurityList.enumForm = clsConstantsEnums.EnumForms.frmCreateBasket;
					clsMain.gobjFrmMdi.gobjfrmSecurityList.SetSecurityDataSent += SetSecurityDataSent;
					clsMain.gobjFrmMdi.gobjfrmSecurityList.Exchange = cboExch.Text.ToString();
					clsMain.gobjFrmMdi.gobjfrmSecurityList.Symbol = txtSymbol.Text.ToString();

					clsMain.gobjFrmMdi.gobjfrmSecurityList.InstType = cboInst.Text.ToString();

					if (cboInst.Text.ToString() != "EQUITY")
					{
						clsMain.gobjFrmMdi.gobjfrmSecurityList.InstType = cboInst.Text.ToString();
					}
					clsMain.gobjFrmMdi.gobjfrmSecurityList.Show();
					// A hidden instance is shown again and then LoadForm is called, once the new
					// criteria have been set.
					clsMain.gobjFrmMdi.gobjfrmSecurityList.LoadForm();
				}
            }
			catch (Exception ex)
			{
				clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ORDERENTRY, "frmCreateBasket", "txtSymbol_MouseDoubleClick", ex, "");
			}
		}

		private void SetSecurityDataSent(clsConstantsEnums.EnumForms penumForm)
		{
			try
			{
				if (penumForm == clsConstantsEnums.EnumForms.frmCreateBasket && clsMain.gobjFrmMdi.gobjfrmSecurityList != null)
				{
					cboExch.Text = clsMain.gobjFrmMdi.gobjfrmSecurityList.Exchange;
					txtSymbol.Text = clsMain.gobjFrmMdi.gobjfrmSecurityList.Symbol;
					// Only non-equity instruments carry option type, strike and expiry. A strike
					// of "0" is shown as an empty box.
					if ((cboInst.Text != "EQUITY"))
					{
						cboOptType.Text = clsMain.gobjFrmMdi.gobjfrmSecurityList.OptionType;
						if (clsMain.gobjFrmMdi.gobjfrmSecurityList.StrikePrice == "0")
						{
							txtStrikePrice.Text = string.Empty;
						}
						else
						{
							txtStrikePrice.Text = clsMain.gobjFrmMdi.gobjfrmSecurityList.StrikePrice;
						}
						dtpExpDate.Text = clsMain.gobjFrmMdi.gobjfrmSecurityList.Expiry.ToString();
					}
					// The handler is removed before hiding, because ShowSecurityList subscribes
					// again each time it reuses the form.
					clsMain.gobjFrmMdi.gobjfrmSecurityList.SetSecurityDataSent -= SetSecurityDataSent;
					clsMain.gobjFrmMdi.gobjfrmSecurityList.Hide();
				}
			}
			catch (Exception ex)
			{
				clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ORDERENTRY, "frmCreateBasket", "SetSecurityDataSent", ex, "");
			}
		}

		#region "ADD/MODIFY/DELETE BUTTON EVENT"
		private void btnAdd_Click(System.Object sender, System.EventArgs e)
		{
			try
			{
				//checking for all the validation
				if (ValidateForAdd())
				{
					//give the row number
					//to populate the values
					//it count for the row count
					ShowDataInGrid(mintGridRowCounter);
					SettingsAfterAdd();
				}
			}
			catch (Exception ex)
			{
				clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ORDERENTRY, "frmCreateBasket", "btnAdd_Click", ex);
			}
		}
        #endregion

        private bool ValidateForAdd()
        {
            try
            {
                //validation before add
                lblErrorMsg.Text = string.Empty;

                //to validate the symbol
                if (!ValidateSymbol())
                {
                    return false;
                }

                //to validate whether the added value is similar to any previous values
                if (!ValidateDuplicateEntry())
				{
					return false;
				}

				//to validate the client type
				if (!ValidateClientID())
				{
					return false;
				}

				if (!ValidateClientTypePrivilege())
				{
					// Unlike the other validators, the privilege check has its message set here.
					lblErrorMsg.Text = "Invalid ClientType Privilege for NSE/BSE Exchange";
					return false;
				}

				//to validate the quantity based on certain conditions
				if (!ValidateQuantity())
				{
					return false;
				}

				//to validate the expiry date
				if (!ValidateExpDate())
				{
					return false;
				}

				//to validte the User price
				if (!ValidateUserPrice())
				{
					return false;
				}

				if (!CheckForPercentage())
				{
					return false;
				}
				return true;
			}
			catch (Exception ex)
			{
				clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ORDERENTRY, "frmCreateBasket", "ValidateForAdd", ex);
				// Any exception while validating counts as failure, so no row is added.
				return false;
			}
		}

		private bool ValidateClientTypePrivilege()
		{
			// The result starts false, so a client-specific entry with an empty client id fails
			// this check.
			bool lblnClientType = false;
			try
			{
				// When a basket id is already present the privilege check is skipped.
				if (txtBasketId.Text!=string.Empty)
				{
					return true;
				}
                if (ckbClientSpecific.Checked)
                {
                    if (txtClientId.Text != string.Empty)
                    {
                        if (rdoEquity.Checked)
                        {
                            // && binds tighter than ||, so equity needs both NSE and BSE equity
                            // rights for FI, or both for CLI. FI rights can't be mixed with CLI
                            // rights.
                            if (FiNseEq && FiBseEq || CliNseEq && CliBseEq)
                            {
                                lblnClientType = true;
                            }
                            else
                            {
                                lblnClientType = false;
                            }
                        }
                        else
                        {
                            // Derivatives need NSE derivative rights on top of both equity rights,
                            // within the same FI or CLI group. For example, FiNseEq, FiBseEq and
                            // FiNseDrv all true passes.
                            if (FiNseEq && FiBseEq && FiNseDrv || CliNseEq && CliBseEq && CliNseDrv)
                            {
                                lblnClientType = true;
                            }
                            else
                            {
                                lblnClientType = false;
                            }
                        }
                    }
                }
                else
                {
                    // A basket that isn't client specific passes without checking privileges.
                    lblnClientType = true;
                }
			}
			catch (Exception ex)
			{
				clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ORDERENTRY, "frmCreateBasket", "ValidateClientTypePrivilege", ex);
			}
			// After an exception the method returns whatever value had been set so far.
			return lblnClientType;
		}
        private bool ValidateDuplicateEntry()
        {
            bool lstrDulicateEntry = false;
            //in this method we are going to make sure that the entry
            //for additional lot and the previously added values are different
            try
            {
                //to make sure that the previous entry and the
                //new entry is different
                if (tokenId2rowMap.ContainsKey(mstrTokenId))
                {
                    lblErrorMsg.Text = "Security is already added";
                    txtSymbol.Text = "";
                    txtQuantity.Text = "";
                    dtpExpDate.Text = "";
                    txtSymbol.Focus();
                    lstrDulicateEntry = false;
                }
                else
                {
                    lstrDulicateEntry = true;
                }
                // When the grid row counter is zero the check passes whatever the map holds. This
                // happens even after the fields above were cleared.
                if (mintGridRowCounter == 0)
                {
                    lstrDulicateEntry = true;
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ORDERENTRY, "frmCreateBasket", "ValidateDuplicateEntry", ex);
                return lstrDulicateEntry;
            }
            return lstrDulicateEntry;
        }
    }
}
