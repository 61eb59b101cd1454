/*
 * Shows the quick SIP templates in a FarPoint grid and opens a new SIP order entry from the row
 * the user picks. The constructor builds the controls and loads the saved column layout. Load
 * applies the window settings and position, then fills the grid from the business layer's template
 * table. The Quick SIP button reads the active row back out of the grid into QuickSipParameters
 * and hands it to the MDI parent. The column-name constants tie the fill and the read together, so
 * both sides must use the same names. Every method logs its exceptions instead of rethrowing them,
 * so a failure leaves the form open and unchanged from that point.
 */
using System;
using System.Data;
using System.Windows.Forms;
using RaldeVia.MiraVex;
using RaldeVia.BRAVERELComponentLayer.ExtendedControls;
using RaldeVia.BRAVERELComponentLayer.BRAVERELOrsSocket;
using System.Security.Permissions;

namespace EvtaNo.BNCSUI
{
	public partial class frmQuickSIPTemplate : System.Windows.Forms.Form
	{
		#region " Spread Constants "

		/// <summary>
		/// Column keys used to find a sheet column by name through Columns[...], both when filling
		/// the grid and when reading the selected row back; renaming one here breaks both sides
		/// unless the loaded column settings use the same name.
		/// </summary>
		private const string colRefNo = "Ref.No";
		private const string colSIPName = "SIP Name";
		private const string colSymbol = "Symbol";
		private const string colType = "Type";
		private const string colStartDate = "Start Date";
		private const string colDefaultDate = "Default Date";
		/// <summary>
		/// Also reused as the display text for SIP type "A" in PopulateQuickSIP.
		/// </summary>
		private const string colAmount = "Amount";
		private const string colDefaultAmount = "Minimum Amount";
		private const string colFrequency = "Frequency";
		private const string colExchange = "Exchange";
		private const string colPeriod = "Period";
		private const string colMinPeriod = "Minimum Period";
		private const string colStepUp = "Step Up";

		#endregion

		#region " Variable Declaration "

		/// <summary>
		/// Filled field by field from the selected row in btnQuickSIP_Click and then passed to the
		/// MDI parent's LoadQuickSIPOrderEntry.
		/// </summary>
		private RaldeVia.MiraVex.QuickSIPParameters QuickSipParameters;

		#endregion

		public frmQuickSIPTemplate()
		{
			InitializeComponent();
			// Runs after InitializeComponent, because it needs the sheet object the designer code
			// creates.
			InitializeSpread();
		}

		#region " Over Rides "

		protected override System.Windows.Forms.CreateParams CreateParams
		{
			// The Demand requires callers to hold unmanaged-code permission before they can read
			// the window creation parameters.
			[SecurityPermission(SecurityAction.Demand, Flags = SecurityPermissionFlag.UnmanagedCode)]
			get
			{
				System.Windows.Forms.CreateParams oCrearteParams = base.CreateParams;
				// 0x02000000 is the Win32 WS_EX_COMPOSITED extended style, which paints the window
				// and its child controls double-buffered as one surface, cutting flicker when the
				// grid redraws.
				oCrearteParams.ExStyle = oCrearteParams.ExStyle | 0x02000000;
				return oCrearteParams;
			}
		}

		#endregion

		#region " Events & Methods "

		/// <summary>
		/// Method to Initialize Spread
		/// </summary>
		/// <remarks></remarks>
		private void InitializeSpread()
		{
			try
			{
				// Restores the column definitions saved under the key "QuickSIPTemplate"; the
				// Columns[...] lookups by name in the other methods depend on these columns being
				// present.
				SettingsManager.LoadFarPointColumnSettting(this.fpsQuickSIPTemplate_Sheet1, "QuickSIPTemplate");
				this.fpsQuickSIPTemplate.AllowColumnMove = false;
                // Starts with 10 visible rows; PopulateQuickSIP only adds rows when there are more
                // than 10 templates.
                this.fpsQuickSIPTemplate_Sheet1.RowCount = 10;
            }
			catch (Exception ex)
			{
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.UI, "frmQuickSIPTemplate", "InitializeSpread", ex, String.Empty, clsConstantsEnums.EnumCriticality.Normal, clsConstantsEnums.EnumRespOutputColor.White, string.Empty, clsConstantsEnums.EnumRequestType.StandingInstruction);
			}
		}

		/// <summary>
		/// Method to Perform Activities on Load of form
		/// </summary>
		/// <remarks></remarks>
		private void frmQuickSIPTemplate_Load(System.Object sender, System.EventArgs e)
		{
			try
			{
				// Copied into a local variable because GetFormSettings takes the form by ref, and
				// "this" cannot be passed by ref.
				Form objForm = this;

				clsUICommon.GetFormSettings(ref objForm, clsConstantsEnums.EnumFormWindowType.ChildWindow);

				SettingsManager.SetFormPosition(this, clsConstantsEnums.EnumFormPosition.TopRight);

			    // Runs last, after the window settings and position are applied, so the grid is
			    // filled on the form in its final layout.
			    PopulateQuickSIP();
			}
			catch (Exception ex)
			{
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.UI, "frmQuickSIPTemplate_Load", "frmSIPRequest_Load", ex, String.Empty, clsConstantsEnums.EnumCriticality.Normal, clsConstantsEnums.EnumRespOutputColor.White, string.Empty, clsConstantsEnums.EnumRequestType.StandingInstruction);
			}
		}

		/// <summary>
		/// Method to close Form
		/// </summary>
		/// <remarks></remarks>
		public void UnloadForm()
		{
			try
			{
				// Brings this window to the front before it is released and closed.
				clsUICommon.Win32Helper.SetForegroundWindow(this.Handle);
				clsMain.gobjFrmMdi.ReleaseMyForm(this);
				this.Close();
				// Cleared after Close so the MDI parent drops its reference to this instance; a
				// later request then has to create a new form rather than reuse this closed one.
				clsMain.gobjFrmMdi.gobjfrmQuickSIPTemplate = null;
			}
			catch (Exception ex)
			{
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.UI, "frmQuickSIPTemplate", "UnloadForm", ex, "", clsConstantsEnums.EnumCriticality.Critical, clsConstantsEnums.EnumRespOutputColor.White, "", clsConstantsEnums.EnumRequestType.StandingInstruction);
			}
		}

		public void PopulateQuickSIP()
		{
			DataTable quickSIPDetails = new DataTable();
			try
			{
                // A null or empty table leaves the grid as it is, because of the check below.
                quickSIPDetails = clsBALCommon.gobjclsQuickSip.GetQuickSIPdetail();

			    var strFrequency = string.Empty;
				var strSIPType =  string.Empty;

                if (quickSIPDetails != null && quickSIPDetails.Rows.Count > 0)
				{
                    // Grows the sheet only past its starting 10 rows, adding one spare blank row;
                    // for example, 12 templates give 13 rows, while 4 templates keep 10 rows with
                    // 6 of them empty.
                    if (quickSIPDetails.Rows.Count > 10)
                    {
                        fpsQuickSIPTemplate_Sheet1.Rows.Count = quickSIPDetails.Rows.Count + 1;
                    }
                    for (int iRow = 0; iRow < quickSIPDetails.Rows.Count; iRow++)
					{
                        // Ref.No is stored through Value, while every other column is written
                        // through Text.
                        fpsQuickSIPTemplate_Sheet1.Cells[iRow, fpsQuickSIPTemplate_Sheet1.Columns[colRefNo].Index].Value = quickSIPDetails.Rows[iRow]["qstm_sip_order_ref_id"].ToString().Trim();
                        fpsQuickSIPTemplate_Sheet1.Cells[iRow, fpsQuickSIPTemplate_Sheet1.Columns[colSIPName].Index].Text = quickSIPDetails.Rows[iRow]["qstm_template_name"].ToString().Trim();
                        fpsQuickSIPTemplate_Sheet1.Cells[iRow, fpsQuickSIPTemplate_Sheet1.Columns[colSymbol].Index].Text = quickSIPDetails.Rows[iRow]["qstd_security_id"].ToString().Trim();

                        // Turns the one-letter type code into display text: "Q" becomes Quantity,
                        // "A" becomes Amount, and any other code is shown as it is.
                        // btnQuickSIP_Click later passes this display text, not the code, as
                        // SIPType.
                        strSIPType = quickSIPDetails.Rows[iRow]["qstm_sip_type"].ToString().Trim();
                        if (strSIPType == "Q")
                        {
                            fpsQuickSIPTemplate_Sheet1.Cells[iRow, fpsQuickSIPTemplate_Sheet1.Columns[colType].Index].Text = "Quantity";
                        }
                        else if (strSIPType == "A")
                        {
                            fpsQuickSIPTemplate_Sheet1.Cells[iRow, fpsQuickSIPTemplate_Sheet1.Columns[colType].Index].Text = colAmount;
                        }
                        else
                        {
                            fpsQuickSIPTemplate_Sheet1.Cells[iRow, fpsQuickSIPTemplate_Sheet1.Columns[colType].Index].Text = strSIPType;
                        }

                        fpsQuickSIPTemplate_Sheet1.Cells[iRow, fpsQuickSIPTemplate_Sheet1.Columns[colStartDate].Index].Text = quickSIPDetails.Rows[iRow]["qstm_start_date"].ToString().Trim();
                        // Default Date gets the same start-date field as Start Date;
                        // btnQuickSIP_Click later parses it and keeps only the day of the month.
                        fpsQuickSIPTemplate_Sheet1.Cells[iRow, fpsQuickSIPTemplate_Sheet1.Columns[colDefaultDate].Index].Text = quickSIPDetails.Rows[iRow]["qstm_start_date"].ToString().Trim();
                        fpsQuickSIPTemplate_Sheet1.Cells[iRow, fpsQuickSIPTemplate_Sheet1.Columns[colAmount].Index].Text = quickSIPDetails.Rows[iRow]["qstd_amount"].ToString().Trim();
                        fpsQuickSIPTemplate_Sheet1.Cells[iRow, fpsQuickSIPTemplate_Sheet1.Columns[colDefaultAmount].Index].Text = quickSIPDetails.Rows[iRow]["qstm_minimum_value"].ToString().Trim();

                        // Maps the frequency code to the word shown in the grid (for example, "H"
                        // becomes HALF YEARLY); an unknown code is shown unchanged. This text is
                        // what btnQuickSIP_Click sends on as Frequency.
                        strFrequency = quickSIPDetails.Rows[iRow]["qstm_frequency_type"].ToString().Trim();
                        if (strFrequency == "M")
                        {
                            fpsQuickSIPTemplate_Sheet1.Cells[iRow, fpsQuickSIPTemplate_Sheet1.Columns[colFrequency].Index].Text = "MONTHLY";
                        }
                        else if (strFrequency == "D")
                        {
                            fpsQuickSIPTemplate_Sheet1.Cells[iRow, fpsQuickSIPTemplate_Sheet1.Columns[colFrequency].Index].Text = "DAILY";
                        }
                        else if (strFrequency == "Y")
                        {
                            fpsQuickSIPTemplate_Sheet1.Cells[iRow, fpsQuickSIPTemplate_Sheet1.Columns[colFrequency].Index].Text = "YEARLY";
                        }
                        else if (strFrequency == "W")
                        {
                            fpsQuickSIPTemplate_Sheet1.Cells[iRow, fpsQuickSIPTemplate_Sheet1.Columns[colFrequency].Index].Text = "WEEKLY";
                        }
                        else if (strFrequency == "H")
                        {
                            fpsQuickSIPTemplate_Sheet1.Cells[iRow, fpsQuickSIPTemplate_Sheet1.Columns[colFrequency].Index].Text = "HALF YEARLY";
                        }
                        else if (strFrequency == "F")
                        {
                            fpsQuickSIPTemplate_Sheet1.Cells[iRow, fpsQuickSIPTemplate_Sheet1.Columns[colFrequency].Index].Text = "FORTNIGHTLY";
                        }
                        else if (strFrequency == "Q")
                        {
                            fpsQuickSIPTemplate_Sheet1.Cells[iRow, fpsQuickSIPTemplate_Sheet1.Columns[colFrequency].Index].Text = "QUARTERLY";
                        }
                        else
                        {
                            fpsQuickSIPTemplate_Sheet1.Cells[iRow, fpsQuickSIPTemplate_Sheet1.Columns[colFrequency].Index].Text = strFrequency;
                        }

                        fpsQuickSIPTemplate_Sheet1.Cells[iRow, fpsQuickSIPTemplate_Sheet1.Columns[colExchange].Index].Text = quickSIPDetails.Rows[iRow]["qstd_exch_id"].ToString().Trim();

                        fpsQuickSIPTemplate_Sheet1.Cells[iRow, fpsQuickSIPTemplate_Sheet1.Columns[colPeriod].Index].Text = quickSIPDetails.Rows[iRow]["qstm_valid_period"].ToString().Trim();
                        fpsQuickSIPTemplate_Sheet1.Cells[iRow, fpsQuickSIPTemplate_Sheet1.Columns[colMinPeriod].Index].Text = quickSIPDetails.Rows[iRow]["qstm_minimum_tenure"].ToString().Trim();
                        fpsQuickSIPTemplate_Sheet1.Cells[iRow, fpsQuickSIPTemplate_Sheet1.Columns[colStepUp].Index].Text = quickSIPDetails.Rows[iRow]["qstm_step_up"].ToString().Trim();

                    }
				}
			}
			catch (Exception ex)
			{
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.UI, "frmQuickSIPTemplate", "PopulateQuickSIP", ex, "", clsConstantsEnums.EnumCriticality.Critical, clsConstantsEnums.EnumRespOutputColor.White, "", clsConstantsEnums.EnumRequestType.StandingInstruction);
			}
		}

		/// <summary>
		/// Method to Handle Click Event of Close Button
		/// </summary>
		/// <remarks></remarks>
		private void btnClose_Click(System.Object sender, System.EventArgs e)
		{
			try
			{
				// Also reached with the Esc key, because the designer makes btnClose the form's
				// CancelButton.
				UnloadForm();
			}
			catch (Exception ex)
			{
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.UI, "frmQuickSIPTemplate", "btnClose_Click", ex, "", clsConstantsEnums.EnumCriticality.Critical, clsConstantsEnums.EnumRespOutputColor.White, "", clsConstantsEnums.EnumRequestType.StandingInstruction);
			}
		}

		/// <summary>
		/// Method to Handle Click Event of Quick SIP Button
		/// </summary>
		/// <remarks></remarks>
		private void btnQuickSIP_Click(System.Object sender, System.EventArgs e)
		{
			var strSIPName = string.Empty;
			var strSIPSymbol = string.Empty;
			var strSIPType = string.Empty;
			var strSIPStartDate = string.Empty;
			// These starting values are all replaced when a valid row is selected; on the else
			// path they are never used.
			var iDefaultDate = 7;
			var dbSIPAmount = 0.0;
			var dbDefaultAmount = 1000.0;
			var strSIPFrequency = "MONTHLY";
			var strExchange = string.Empty;
			var iSIPPeriod = 999;
			var iMinimumTenure = 999;
			var iStepUp = 0;
			DateTime dtDate = new DateTime();

            try
			{
                // NonEmptyRowCount counts rows up to the last one holding data, so with 3
                // templates, rows 0 to 2 pass this test, while a click on blank row 5 shows the
                // message instead.
                if (fpsQuickSIPTemplate_Sheet1.ActiveRowIndex < fpsQuickSIPTemplate_Sheet1.NonEmptyRowCount)
				{
					strSIPName = fpsQuickSIPTemplate_Sheet1.Cells[fpsQuickSIPTemplate_Sheet1.ActiveRowIndex, fpsQuickSIPTemplate_Sheet1.Columns[colSIPName].Index].Text;
					strSIPSymbol = fpsQuickSIPTemplate_Sheet1.Cells[fpsQuickSIPTemplate_Sheet1.ActiveRowIndex, fpsQuickSIPTemplate_Sheet1.Columns[colSymbol].Index].Text;
					strSIPType = fpsQuickSIPTemplate_Sheet1.Cells[fpsQuickSIPTemplate_Sheet1.ActiveRowIndex, fpsQuickSIPTemplate_Sheet1.Columns[colType].Index].Text;
					strSIPStartDate = fpsQuickSIPTemplate_Sheet1.Cells[fpsQuickSIPTemplate_Sheet1.ActiveRowIndex, fpsQuickSIPTemplate_Sheet1.Columns[colStartDate].Index].Text;

					// Parsed with Convert.ToDateTime using the current culture; empty or
					// unparsable text throws, and the catch logs it, so no order entry opens.
					dtDate = Convert.ToDateTime(fpsQuickSIPTemplate_Sheet1.Cells[fpsQuickSIPTemplate_Sheet1.ActiveRowIndex, fpsQuickSIPTemplate_Sheet1.Columns[colDefaultDate].Index].Text);
					// Only the day of the month is kept; a start date falling on the 15th gives
					// DefaultDate 15.
					iDefaultDate = dtDate.Day;

					// Amount and minimum amount go through the shared ConvertToDouble helper, and
					// the period, tenure and step-up columns through ConvertToInt.
					dbSIPAmount = clsBALCommon.gobjclsFunction.ConvertToDouble(fpsQuickSIPTemplate_Sheet1.Cells[fpsQuickSIPTemplate_Sheet1.ActiveRowIndex, fpsQuickSIPTemplate_Sheet1.Columns[colAmount].Index].Text.ToString());
					dbDefaultAmount = clsBALCommon.gobjclsFunction.ConvertToDouble(fpsQuickSIPTemplate_Sheet1.Cells[fpsQuickSIPTemplate_Sheet1.ActiveRowIndex, fpsQuickSIPTemplate_Sheet1.Columns[colDefaultAmount].Index].Text.ToString());
					strSIPFrequency = fpsQuickSIPTemplate_Sheet1.Cells[fpsQuickSIPTemplate_Sheet1.ActiveRowIndex, fpsQuickSIPTemplate_Sheet1.Columns[colFrequency].Index].Text;
					strExchange = fpsQuickSIPTemplate_Sheet1.Cells[fpsQuickSIPTemplate_Sheet1.ActiveRowIndex, fpsQuickSIPTemplate_Sheet1.Columns[colExchange].Index].Text;

					iSIPPeriod = clsBALCommon.gobjclsFunction.ConvertToInt(fpsQuickSIPTemplate_Sheet1.Cells[fpsQuickSIPTemplate_Sheet1.ActiveRowIndex, fpsQuickSIPTemplate_Sheet1.Columns[colPeriod].Index].Text);
					iMinimumTenure = clsBALCommon.gobjclsFunction.ConvertToInt(fpsQuickSIPTemplate_Sheet1.Cells[fpsQuickSIPTemplate_Sheet1.ActiveRowIndex, fpsQuickSIPTemplate_Sheet1.Columns[colMinPeriod].Index].Text);
					iStepUp = clsBALCommon.gobjclsFunction.ConvertToInt(fpsQuickSIPTemplate_Sheet1.Cells[fpsQuickSIPTemplate_Sheet1.ActiveRowIndex, fpsQuickSIPTemplate_Sheet1.Columns[colStepUp].Index].Text);

					this.QuickSipParameters.TemplateName = strSIPName;
					this.QuickSipParameters.SecurityId = strSIPSymbol;
					this.QuickSipParameters.SIPType = strSIPType;
					this.QuickSipParameters.StartDate = strSIPStartDate;
					this.QuickSipParameters.DefaultDate = iDefaultDate;
					this.QuickSipParameters.Amount = dbSIPAmount;
					this.QuickSipParameters.MinimumAmount = dbDefaultAmount;
					this.QuickSipParameters.Frequency = strSIPFrequency;
					this.QuickSipParameters.Exchange = strExchange;
					this.QuickSipParameters.Period = iSIPPeriod;
					this.QuickSipParameters.MinimumTenure = iMinimumTenure;
					this.QuickSipParameters.SteupUp = iStepUp;

					// Every field of QuickSipParameters is set just above, so the order entry
					// always receives values from the selected row only.
					clsMain.gobjFrmMdi.LoadQuickSIPOrderEntry(this.QuickSipParameters, clsConstantsEnums.EnumSIPRequestType.NewRequest);
				}
				else
				{
					clsBALCommon.gobjclsFunction.MessageBoxShow("Please Select Valid Template Id", MessageBoxButtons.OK, MessageBoxIcon.Information);
				}
			}
			catch (Exception ex)
			{
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.UI, "frmQuickSIPTemplate", "btnQuickSIP_Click", ex, "", clsConstantsEnums.EnumCriticality.Critical, clsConstantsEnums.EnumRespOutputColor.White, "", clsConstantsEnums.EnumRequestType.StandingInstruction);
			}
		}

		/// <summary>
		/// Method to SetFocus
		/// </summary>
		/// <remarks></remarks>
		public void SetFocus()
		{
			try
			{
                // Highlights the whole first row across all columns, but only when the grid holds
                // at least one template.
                if (fpsQuickSIPTemplate_Sheet1.NonEmptyRowCount > 0)
				{
                    fpsQuickSIPTemplate_Sheet1.AddSelection(0, 0, 1, fpsQuickSIPTemplate_Sheet1.Columns.Count);
				}

				// Puts focus on the Quick SIP button, which is also the form's AcceptButton, so
				// Enter opens the order for the active row.
				this.btnQuickSIP.Focus();
			}
			catch (Exception ex)
			{
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.UI, "frmQuickSIPTemplate", "SetFocus", ex, string.Empty, clsConstantsEnums.EnumCriticality.Normal, clsConstantsEnums.EnumRespOutputColor.White, string.Empty, clsConstantsEnums.EnumRequestType.StandingInstruction);
			}
		}

		#endregion
	}
}
