/*
 * Drives the nominee and joint-holder part of an order entry form. The Yes radio button shows or
 * hides a nominee panel, moves the error label and the two buttons, and resizes the form. Choosing
 * a nominee fills that nominee's relation box, from a database query when the folio combo reads
 * "New" and otherwise from the cached folio table. Nominees and holders must be picked in order
 * and may not repeat. A percentage is wiped unless its nominee has both a name and a relation. The
 * handlers share state only through control values: lblErrMsg is the single error line, and an
 * empty relation box marks a nominee as unresolved.
 */
using RaldeVia.MiraVex;
using System;
using System.Data;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace EvtaNo.BNCSUI
{
	public partial class frmSIPSWPOrderEntry : Form
	{
		/// <summary>
		/// Switches the layout between the two nominee states. The form height changes relative to
		/// its current size, so the No branch takes away exactly the panel height that a preceding
		/// Yes branch added.
		/// </summary>
		private void EnabledisableNomineefields()
		{
			if (!this.rdbNomineeYes.Checked)
			{
				this.pnlNominee.Visible = false;
				// With the panel hidden, the error label and both buttons move up to where the
				// panel started, so no blank gap is left.
				this.lblErrMsg.Top = this.pnlNominee.Top;
				this.btnSIPSWP.Top = this.pnlNominee.Top;
				this.btnCancel.Top = this.pnlNominee.Top;
				base.Height -= this.pnlNominee.Height;
				this.lblfirstNomineeName.Visible = false;
				this.lblsecondNomineeName.Visible = false;
				this.lblThirdNomineeName.Visible = false;
				this.cboFirstNomineeName.Visible = false;
				this.cboSecondNomineeNme.Visible = false;
				this.cboThirdNomineeName.Visible = false;
				this.lbfirstNomineeRel.Visible = false;
				this.lbSecondNomineeRel.Visible = false;
				this.lbThirdNomineeRel.Visible = false;
				this.txtFirstNomineeRel.Visible = false;
				this.txtSecondNomineeRel.Visible = false;
				this.txtThirdNomineeRel.Visible = false;
				this.lblN1Per.Visible = false;
				this.lblN2Per.Visible = false;
				this.lblN3Per.Visible = false;
				this.TxtN1Per.Visible = false;
				this.TxtN2Per.Visible = false;
				this.TxtN3Per.Visible = false;
				// Resetting to "--" and empty text means a later switch back to Yes starts with no
				// nominee, relation or percentage left over.
				this.cboFirstNomineeName.Text = "--";
				this.cboSecondNomineeNme.Text = "--";
				this.cboThirdNomineeName.Text = "--";
				this.txtFirstNomineeRel.Text = "";
				this.txtSecondNomineeRel.Text = "";
				this.txtThirdNomineeRel.Text = "";
				this.TxtN1Per.Text = "";
				this.TxtN2Per.Text = "";
				this.TxtN3Per.Text = "";
				return;
			}
			if (this.rdbNomineeYes.Checked)
			{
				this.pnlNominee.Visible = true;
				this.pnlNominee.BackColor = this.BackColor;
				// The controls that follow move to just below the panel's bottom edge, undoing the
				// upward move made by the No branch.
				this.lblErrMsg.Top = this.pnlNominee.Top + this.pnlNominee.Height;
				this.btnSIPSWP.Top = this.pnlNominee.Top + this.pnlNominee.Height;
				this.btnCancel.Top = this.pnlNominee.Top + this.pnlNominee.Height;
				base.Height += this.pnlNominee.Height;
				this.lblfirstNomineeName.Visible = true;
				this.lblsecondNomineeName.Visible = true;
				this.lblThirdNomineeName.Visible = true;
				this.cboFirstNomineeName.Visible = true;
				this.cboSecondNomineeNme.Visible = true;
				this.cboThirdNomineeName.Visible = true;
				this.lbfirstNomineeRel.Visible = true;
				this.lbSecondNomineeRel.Visible = true;
				this.lbThirdNomineeRel.Visible = true;
				this.txtThirdNomineeRel.Visible = true;
				this.txtSecondNomineeRel.Visible = true;
				this.txtFirstNomineeRel.Visible = true;
				// Old values are cleared only for a fresh entry: the button does not read "Modify"
				// and the folio is blank or "New". In modify mode, or for an existing folio, the
				// nominee values already on screen are kept.
				if (this.btnSIPSWP.Text != "Modify" && (this.cboFolio.Text == "" || this.cboFolio.Text == "New"))
				{
					this.cboFirstNomineeName.Text = "--";
					this.cboSecondNomineeNme.Text = "--";
					this.cboThirdNomineeName.Text = "--";
					this.txtFirstNomineeRel.Text = "";
					this.txtSecondNomineeRel.Text = "";
					this.txtThirdNomineeRel.Text = "";
					this.TxtN1Per.Text = "";
					this.TxtN2Per.Text = "";
					this.TxtN3Per.Text = "";
					this.cboFirstNomineeName.Focus();
				}
				this.lblN1Per.Visible = true;
				this.lblN2Per.Visible = true;
				this.lblN3Per.Visible = true;
				this.TxtN1Per.Visible = true;
				this.TxtN2Per.Visible = true;
				this.TxtN3Per.Visible = true;
			}
		}

		private void txtAMCName_TextChanged(object sender, EventArgs e)
		{
		}

		private void rdbNomineeYes_CheckedChanged(object sender, EventArgs e)
		{
			this.EnabledisableNomineefields();
		}

		/// <summary>
		/// Resolves the first nominee's relation whenever a name is chosen. The relation and
		/// percentage are cleared first, so a failed lookup leaves both empty, and
		/// TxtN1Per_TextChanged then refuses a percentage for this nominee.
		/// </summary>
		private void cboFirstNomineeName_SelectedIndexChanged(object sender, EventArgs e)
		{
			DataRow[] array = null;
			string text = string.Empty;
			bool flag = true;
			this.lblErrMsg.Text = "";
			this.txtFirstNomineeRel.Text = "";
			this.TxtN1Per.Text = "";
			try
			{
				// Names are compared as displayed text. A non-empty name that equals the second or
				// third nominee is rejected, and the combo is blanked to "" rather than "--".
				if (this.cboSecondNomineeNme.Text == this.cboFirstNomineeName.Text || this.cboFirstNomineeName.Text == this.cboThirdNomineeName.Text)
				{
					if (this.cboFirstNomineeName.Text != "" && this.rdbNomineeYes.Checked)
					{
						this.lblErrMsg.Text = "Please select a valid Nominee Name";
						this.cboFirstNomineeName.Text = "";
						this.txtFirstNomineeRel.Text = "";
						this.cboFirstNomineeName.Focus();
						return;
					}
				}
				this.lblErrMsg.Text = "";
				// The folio combo picks the source: only the exact text "New" queries the
				// database, and any other value looks the name up in the folio table already
				// loaded.
				if (!"New".Equals(this.cboFolio.Text))
				{
					flag = false;
				}
				if (flag)
				{
					// Single quotes are doubled so that a name containing an apostrophe stays
					// inside the SQL literal, for example A'B becomes A''B. The query looks for
					// nominee rows of the current client whose holder name matches the chosen one.
					text = "SELECT NOMINEE_RELATION from REGISTERED_HOLDERS_DETAILS where CLIENT_ID='" + this.txtClientId.Text.Trim().Replace("'", "''") + "' and HOLDER_NOMINEE_TYPE = 'NOMINEE' and HOLDERS_NAME='" + this.cboFirstNomineeName.Text.ToString().Trim().Replace("'", "''") + "'";
					// Only the first returned row's first column is used as the relation. Further
					// matches are ignored.
					array = clsBALCommon.gobjclsFunction.ExecuteReader(text).Select();
					if (array.Length != 0)
					{
						this.txtFirstNomineeRel.Visible = true;
						this.txtFirstNomineeRel.Text = array[0].ItemArray[0].ToString();
					}
					else
					{
						// A missing match is logged only, and the relation stays empty from the
						// clearing at the top.
						clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.BAL, "cboFirstNomineeName_SelectedIndexChanged", "invalid first nominee name");
					}
				}
				else
				{
					// For an existing folio the first nominee's relation comes from the
					// NomineeRelation1 column of the first row whose NomineeName1 matches. The
					// quote doubling keeps the filter expression valid.
					array = clsVariables.tblFolioDetails.Select("NomineeName1='" + this.cboFirstNomineeName.Text.ToString().Trim().Replace("'", "''") + "'");
					if (array.Length != 0)
					{
						this.txtFirstNomineeRel.Text = array[0]["NomineeRelation1"].ToString();
					}
					else
					{
						clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.BAL, "cboFirstNomineeName_SelectedIndexChanged", "invalid first nominee name");
					}
				}
			}
			catch (Exception ex)
			{
				clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.BAL, "frmSIPSWPOrderEntry", "cboFirstNomineeName_SelectedIndexChanged", ex, string.Empty, clsConstantsEnums.EnumCriticality.Critical, clsConstantsEnums.EnumRespOutputColor.Blue, string.Empty, clsConstantsEnums.EnumRequestType.Request);
			}
		}

		/// <summary>
		/// Same lookup as the first nominee, using slot-2 columns. It also refuses a second nominee
		/// while the first is still "--", resets this combo to "--" and sends focus to the first.
		/// </summary>
		private void cboSecondNomineeNme_SelectedIndexChanged(object sender, EventArgs e)
		{
			DataRow[] array = null;
			string text = string.Empty;
			bool flag = true;
			this.lblErrMsg.Text = "";
			this.txtSecondNomineeRel.Text = "";
			this.TxtN2Per.Text = "";
			try
			{
				// This ordering check runs before the duplicate check, so an empty first slot is
				// reported in preference to a repeated name.
				if (this.cboFirstNomineeName.Text == "--" && this.rdbNomineeYes.Checked && this.cboSecondNomineeNme.Text != "--")
				{
					this.lblErrMsg.Text = "Please select valid First Nominee.";
					this.cboSecondNomineeNme.Text = "--";
					this.cboFirstNomineeName.Focus();
					return;
				}
				if (this.cboSecondNomineeNme.Text == this.cboFirstNomineeName.Text || this.cboSecondNomineeNme.Text == this.cboThirdNomineeName.Text)
				{
					if (this.cboSecondNomineeNme.Text != "" && this.rdbNomineeYes.Checked)
					{
						this.lblErrMsg.Text = "Please select a valid Nominee Name";
						this.cboSecondNomineeNme.Text = "";
						this.cboSecondNomineeNme.Focus();
						this.txtSecondNomineeRel.Text = "";
						return;
					}
				}
				this.lblErrMsg.Text = "";
				if (!"New".Equals(this.cboFolio.Text))
				{
					flag = false;
				}
				if (flag)
				{
					text = "SELECT NOMINEE_RELATION from REGISTERED_HOLDERS_DETAILS where CLIENT_ID='" + this.txtClientId.Text.Trim().Replace("'", "''") + "' and HOLDER_NOMINEE_TYPE = 'NOMINEE' and HOLDERS_NAME='" + this.cboSecondNomineeNme.Text.ToString().Trim().Replace("'", "''") + "'";
					array = clsBALCommon.gobjclsFunction.ExecuteReader(text).Select();
					if (array.Length != 0)
					{
						this.txtSecondNomineeRel.Visible = true;
						this.txtSecondNomineeRel.Text = array[0].ItemArray[0].ToString();
					}
					else
					{
						clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.BAL, "cboSecondNomineeNme_SelectedIndexChanged", "invalid second nominee name");
					}
				}
				else
				{
					array = clsVariables.tblFolioDetails.Select("NomineeName2='" + this.cboSecondNomineeNme.Text.ToString().Trim().Replace("'", "''") + "'");
					if (array.Length != 0)
					{
						this.txtSecondNomineeRel.Text = array[0]["NomineeRelation2"].ToString();
					}
					else
					{
						clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.BAL, "cboSecondNomineeNme_SelectedIndexChanged", "invalid second nominee name");
					}
				}
			}
			catch (Exception ex)
			{
				clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.BAL, "frmSIPSWPOrderEntry", "cboSecondNomineeNme_SelectedIndexChanged", ex, string.Empty, clsConstantsEnums.EnumCriticality.Critical, clsConstantsEnums.EnumRespOutputColor.Blue, string.Empty, clsConstantsEnums.EnumRequestType.Request);
			}
		}

		/// <summary>
		/// Same lookup for the third nominee. It needs both earlier slots filled first, and on
		/// failure it focuses the earliest slot that is still "--".
		/// </summary>
		private void cboThirdNomineeName_SelectedIndexChanged(object sender, EventArgs e)
		{
			DataRow[] array = null;
			string text = string.Empty;
			bool flag = true;
			this.lblErrMsg.Text = "";
			this.txtThirdNomineeRel.Text = "";
			this.TxtN3Per.Text = "";
			try
			{
				// An empty or "--" third selection is let through, so clearing the third nominee
				// never triggers the ordering error.
				if ((this.cboFirstNomineeName.Text == "--" || this.cboSecondNomineeNme.Text == "--") && this.cboThirdNomineeName.Text != "" && this.rdbNomineeYes.Checked && this.cboThirdNomineeName.Text != "--")
				{
					this.lblErrMsg.Text = "Please select valid First and Second Nominees.";
					this.cboThirdNomineeName.Text = "--";
					if (this.cboFirstNomineeName.Text == "--")
					{
						this.cboFirstNomineeName.Focus();
					}
					else
					{
						this.cboSecondNomineeNme.Focus();
					}
					return;
				}
				if (this.cboSecondNomineeNme.Text == this.cboThirdNomineeName.Text || this.cboFirstNomineeName.Text == this.cboThirdNomineeName.Text)
				{
					if (this.cboThirdNomineeName.Text != "" && this.rdbNomineeYes.Checked)
					{
						this.lblErrMsg.Text = "Please select a valid Nominee Name";
						this.cboThirdNomineeName.Text = "";
						this.cboThirdNomineeName.Focus();
						this.txtThirdNomineeRel.Text = "";
						return;
					}
				}
				this.lblErrMsg.Text = "";
				if (!"New".Equals(this.cboFolio.Text))
				{
					flag = false;
				}
				if (flag)
				{
					text = "SELECT NOMINEE_RELATION from REGISTERED_HOLDERS_DETAILS where CLIENT_ID='" + this.txtClientId.Text.Trim().Replace("'", "''") + "' and HOLDER_NOMINEE_TYPE = 'NOMINEE' and HOLDERS_NAME='" + this.cboThirdNomineeName.Text.ToString().Trim().Replace("'", "''") + "'";
					array = clsBALCommon.gobjclsFunction.ExecuteReader(text).Select();
					if (array.Length != 0)
					{
						this.txtThirdNomineeRel.Visible = true;
						this.txtThirdNomineeRel.Text = array[0].ItemArray[0].ToString();
					}
					else
					{
						clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.BAL, "cboThirdNomineeName_SelectedIndexChanged", "invalid third nominee name");
					}
				}
				else
				{
					array = clsVariables.tblFolioDetails.Select("NomineeName3='" + this.cboThirdNomineeName.Text.ToString().Trim().Replace("'", "''") + "'");
					if (array.Length != 0)
					{
						this.txtThirdNomineeRel.Text = array[0]["NomineeRelation3"].ToString();
					}
					else
					{
						clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.BAL, "cboThirdNomineeName_SelectedIndexChanged", "invalid third nominee name");
					}
				}
			}
			catch (Exception ex)
			{
				clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.BAL, "frmSIPSWPOrderEntry", "cboThirdNomineeName_SelectedIndexChanged", ex, string.Empty, clsConstantsEnums.EnumCriticality.Critical, clsConstantsEnums.EnumRespOutputColor.Blue, string.Empty, clsConstantsEnums.EnumRequestType.Request);
			}
		}

		/// <summary>
		/// Filters keystrokes for the first percentage box. Allowed keys are digits, '.', space and
		/// backspace (the character class also contains a literal space). Once a decimal point
		/// exists, the rules below tighten.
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
			// KeyPress fires before the character is inserted, so these checks look at the text as
			// it was before this key.
			if (this.TxtN1Per.Text.Contains("."))
			{
				// With exactly four decimals already typed, for example "12.5000", new input is
				// accepted only at or before the point. With the caret at index 1 a digit is
				// accepted, giving "1x2.5000"; with the caret after the point every key except
				// backspace is refused.
				if (Regex.IsMatch(this.TxtN1Per.Text, "^\\d*\\.\\d{4}$"))
				{
					int num = this.TxtN1Per.Text.IndexOf(".");
					if (this.TxtN1Per.SelectionStart <= num)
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
				// A second decimal point is always refused, whatever the earlier checks decided.
				if (e.KeyChar.ToString() == ".")
				{
					e.Handled = true;
				}
				// Backspace is re-allowed last, overriding every refusal above, so deleting always
				// works.
				if (e.KeyChar.ToString() == "\b")
				{
					e.Handled = false;
				}
			}
		}

		/// <summary>
		/// Same keystroke rules as TxtN1Per_KeyPress, applied to the second percentage box.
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
					int num = this.TxtN2Per.Text.IndexOf(".");
					if (this.TxtN2Per.SelectionStart <= num)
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
		/// Same keystroke rules as TxtN1Per_KeyPress, applied to the third percentage box.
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
					int num = this.TxtN3Per.Text.IndexOf(".");
					if (this.TxtN3Per.SelectionStart <= num)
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
		/// On leaving the box, a parsable amount is rewritten with two decimals, for example "12.5"
		/// becomes "12.50". Text that does not parse is left unchanged.
		/// </summary>
		private void txtRdmAmt_Leave(object sender, EventArgs e)
		{
			double value;
			if (double.TryParse(this.txtRdmAmt.Text.Trim(), out value))
			{
				this.txtRdmAmt.Text = value.ToString("0.00");
			}
		}

		/// <summary>
		/// Same two-decimal formatting as txtRdmAmt_Leave, for the amount box.
		/// </summary>
		private void txtAmount_Leave(object sender, EventArgs e)
		{
			double value;
			if (double.TryParse(this.txtAmount.Text.Trim(), out value))
			{
				this.txtAmount.Text = value.ToString("0.00");
			}
		}

		/// <summary>
		/// A second holder needs a holder type first; without one the combo is reset to "--". A
		/// second holder equal to the third, other than "--", only raises the error and takes
		/// focus, and the selection itself is kept.
		/// </summary>
		private void cboHolder2_SelectedIndexChanged(object sender, EventArgs e)
		{
			this.lblErrMsg.Text = "";
			if (this.cboHolderType.Text == "--" && this.cboHolder2.Text != "--")
			{
				this.lblErrMsg.Text = "Please select valid Holder Type.";
				this.cboHolderType.Focus();
				this.cboHolder2.Text = "--";
			}
			else if (this.cboHolder2.Text == this.cboHolder3.Text && this.cboHolder3.Text != "--")
			{
				this.lblErrMsg.Text = "Please select valid Holder Name";
				this.cboHolder2.Focus();
			}
		}

		/// <summary>
		/// Checks the third holder in priority order: holder type chosen, then not equal to the
		/// second holder, then second holder present. The first check that fails sets the message
		/// and returns.
		/// </summary>
		private void cboHolder3_SelectedIndexChanged(object sender, EventArgs e)
		{
			this.lblErrMsg.Text = "";
			if (this.cboHolderType.Text == "--" && this.cboHolder3.Text != "--")
			{
				this.lblErrMsg.Text = "Please select valid Holder Type.";
				this.cboHolderType.Focus();
				this.cboHolder3.Text = "--";
				return;
			}
			if (this.cboHolder2.Text == this.cboHolder3.Text && this.cboHolder3.Text != "--")
			{
				this.lblErrMsg.Text = "Please select valid Holder Name";
				this.cboHolder3.Focus();
				return;
			}
			// A third holder without a second is reset to "--", and focus goes to the second
			// holder combo.
			if (this.cboHolder2.Text == "--" && this.cboHolder3.Text != "--")
			{
				this.lblErrMsg.Text = "Please select valid First Holder.";
				this.cboHolder3.Text = "--";
				this.cboHolder2.Focus();
			}
		}

		/// <summary>
		/// Rejects a first-nominee percentage entered before the nominee is resolved. A missing
		/// relation counts as unresolved, so a name whose lookup found nothing cannot carry a
		/// percentage.
		/// </summary>
		private void TxtN1Per_TextChanged(object sender, EventArgs e)
		{
			try
			{
				// The check applies only when the text converts to a non-zero integer. Clearing
				// the box inside this handler raises TextChanged again on the now-empty text.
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
				clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.BAL, "frmSIPSWPOrderEntry", "TxtN1Per_TextChanged", ex, string.Empty, clsConstantsEnums.EnumCriticality.Critical, clsConstantsEnums.EnumRespOutputColor.Blue, string.Empty, clsConstantsEnums.EnumRequestType.Request);
			}
		}

		/// <summary>
		/// Same check as TxtN1Per_TextChanged, for the second nominee's name, relation and
		/// percentage.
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
				clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.BAL, "frmSIPSWPOrderEntry", "TxtN2Per_TextChanged", ex, string.Empty, clsConstantsEnums.EnumCriticality.Critical, clsConstantsEnums.EnumRespOutputColor.Blue, string.Empty, clsConstantsEnums.EnumRequestType.Request);
			}
		}

		/// <summary>
		/// Same check as TxtN1Per_TextChanged, for the third nominee's name, relation and
		/// percentage.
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
				clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.BAL, "frmSIPSWPOrderEntry", "TxtN3Per_TextChanged", ex, string.Empty, clsConstantsEnums.EnumCriticality.Critical, clsConstantsEnums.EnumRespOutputColor.Blue, string.Empty, clsConstantsEnums.EnumRequestType.Request);
			}
		}

		private void lblRemark_Click(object sender, EventArgs e)
		{
		}

		private void txtRemark_KeyPress(object sender, KeyPressEventArgs e)
		{
		}

		/// <summary>
		/// Disposes the form's component container only on an explicit dispose, and not on the
		/// finalizer path, before handing off to the base Form.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}
	}
}
