/*
 * Event handlers for the bulk order form that keep the pre-trade split fields for NSE and BSE in
 * step and filter what users type. Leaving a percentage box turns a share of the exchange quantity
 * into an order size and an order count; leaving an order-count box works the other way and writes
 * the order size and percentage. For non-EQUITY instruments, sizes are rounded to whole lots from
 * _quantitySnapshot.LotSize, while the order-count check reads lot size from the blotter's
 * listOfOis at index mcount and reports through _errmsg and mbdrvlot. KeyPress and Leave handlers
 * cap percentages at 100, raise disclosed percentages to at least 10 and allow at most two
 * decimals in interval boxes.
 */
using System;
using System.Security.Permissions;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using RaldeVia.MiraVex;
using RaldeVia.BRAVERELComponentLayer.ExtendedControls;
using Microsoft.VisualBasic;
using static RaldeVia.MiraVex.clsConstantsEnums;
using DateTime = System.DateTime; // not clsConstantsEnums.DateTime, the "Datetime" column name

namespace EvtaNo.BNCSUI
{
	public partial class frmBulkOrderCreate : System.Windows.Forms.Form
	{
        #region -------------Pre Trade Validation Events-----
        /// <summary>
        /// Turns the NSE percentage into a per-order quantity in txtPTOrdNSE and an order count in
        /// txtPTNoOrdNSE, both based on the total in txtPTNseQty.
        /// </summary>
        private void txtPTPerNSE_Leave_1(object sender, EventArgs e)
		{
			// An empty percentage clears both dependent fields, so no stale size or count stays
			// behind.
			if (txtPTPerNSE.Text == "")
			{
				txtPTOrdNSE.Text = "";
				txtPTNoOrdNSE.Text = "";
				return;
			}
			double nPerAllowed = 0;
			double nQuantity = 0;
			nPerAllowed = clsBALCommon.gobjclsFunction.ConvertToDouble(txtPTPerNSE.Text);
			nQuantity = clsBALCommon.gobjclsFunction.ConvertToDouble(txtPTNseQty.Text);
			// A value above 100 is rejected with a message, cleared and refocused before any field
			// is recalculated.
			if (nPerAllowed > 100)
			{
				clsBALCommon.gobjclsFunction.MessageBoxShow(("Percentage cannot be more than 100"), MessageBoxButtons.OK, MessageBoxIcon.Information);
				txtPTPerNSE.Text = "";
				txtPTPerNSE.Focus();
				return;
			}
			// EQUITY sizes are plain truncation with no lot rounding, and nothing is written when
			// the total quantity box is empty.
			if (txtInstrument.Text == "EQUITY")
			{
				if (txtPTNseQty.Text != "")
				{
					// The cast truncates, e.g. total 1000 at 15.5% gives 155.
					long recalqty = (long)(nQuantity * nPerAllowed / 100);
					txtPTOrdNSE.Text = Convert.ToString(recalqty);
					if (recalqty != 0)
					{
						// Integer division drops any partial order: 1000 / 155 gives 6.
						long quant = (long)nQuantity / recalqty;
						txtPTNoOrdNSE.Text = Convert.ToString(quant);
					}
					else
					{
						txtPTNoOrdNSE.Text = "";
					}
				}
			}
			else
			{
				double value;
				// Lot must be non-zero, because the long division and remainder below divide by
				// it.
				long Lot = _quantitySnapshot.LotSize;
				// Example with total 1000, 23% and lot 50: the raw size is 230, so val is 4 whole
				// lots and rem is 230 % 50 = 30.
				long val = (long)(nPerAllowed * nQuantity / 100);
				val = val / Lot;
				long rem = (long)(nPerAllowed * nQuantity / 100 % Lot);
				// A share smaller than one lot is raised to exactly one lot, e.g. 2% of 1000 with
				// lot 50 becomes 50.
				if (val == 0)
				{
					val = 1;
					rem = 0;
				}
				long recalqty;
				long quant;
				// Half a lot, using integer division (lot 75 gives 37). A remainder at or above it
				// rounds up to the next lot: in the example, 30 >= 25 gives 5 * 50 = 250.
				long mod = Lot / 2;
				if (rem < mod)
				{
					recalqty = val * Lot;
					txtPTOrdNSE.Text = Convert.ToString(recalqty);
				}
				else
				{
					recalqty = ((val + 1) * Lot);
					txtPTOrdNSE.Text = Convert.ToString(recalqty);
				}
				if (recalqty != 0)
				{
					 // Double division and then ceiling count the last partial order, e.g. 1000 /
					 // 300 = 3.33 gives 4 orders.
					 value = nQuantity / recalqty;
					quant = (long)Math.Ceiling(value);
					txtPTNoOrdNSE.Text = Convert.ToString(quant);
				}
				else
				{
					txtPTNoOrdNSE.Text = "";
				}
				// The percentage is recomputed from the rounded size so the box shows the
				// effective share: 250 / 1000 gives 25.00.
				double newper = (clsBALCommon.gobjclsFunction.ConvertToDouble(txtPTOrdNSE.Text) / clsBALCommon.gobjclsFunction.ConvertToDouble(txtPTNseQty.Text)) * 100;
				txtPTPerNSE.Text = newper.ToString("f2");
			}
		}
		/// <summary>
		/// Selecting all on entry lets the first keystroke replace the old value.
		/// </summary>
		private void txtPTPerBSE_Enter_1(object sender, EventArgs e)
		{
			txtPTPerBSE.SelectAll();
		}
		/// <summary>
		/// BSE counterpart of the NSE percentage handler, using txtPTBseQty and the BSE size and
		/// count boxes with the same truncation and lot rounding.
		/// </summary>
		private void txtPTPerBSE_Leave_1(object sender, EventArgs e)
		{
			if (txtPTPerBSE.Text == "")
			{
				txtPTOrdBSE.Text = "";
				txtPTNoOrdBSE.Text = "";
				return;
			}
			double nPerAllowed = 0;
			double nQuantity = 0;
			nPerAllowed = clsBALCommon.gobjclsFunction.ConvertToDouble(txtPTPerBSE.Text);
			nQuantity = clsBALCommon.gobjclsFunction.ConvertToDouble(txtPTBseQty.Text);
			if (nPerAllowed > 100)
			{
				clsBALCommon.gobjclsFunction.MessageBoxShow(("Percentage cannot be more than 100"), MessageBoxButtons.OK, MessageBoxIcon.Information);
				txtPTPerBSE.Text = "";
				txtPTPerBSE.Focus();
				return;
			}
			if (txtInstrument.Text == "EQUITY")
			{
				if (txtPTBseQty.Text != "")
				{
					long recalqty = (long)(nQuantity * nPerAllowed / 100);
					txtPTOrdBSE.Text = Convert.ToString(recalqty);
					if (recalqty != 0)
					{
						long quant = (long)nQuantity / recalqty;
						txtPTNoOrdBSE.Text = Convert.ToString(quant);
					}
					else
					{
						txtPTNoOrdBSE.Text = "";
					}
				}
			}
			else
			{
				double value2;
				long Lot = _quantitySnapshot.LotSize;
				long val = (long)(nPerAllowed * nQuantity / 100);
				val = val / Lot;
				long rem = (long)(nPerAllowed * nQuantity / 100 % Lot);
				if (val == 0)
				{
					val = 1;
					rem = 0;
				}
				long recalqty;
				long quant;
				long mod = Lot / 2;
				if (rem < mod)
				{
					recalqty = val * Lot;
					txtPTOrdBSE.Text = Convert.ToString(recalqty);
				}
				else
				{
					recalqty = (val + 1) * Lot;
					txtPTOrdBSE.Text = Convert.ToString(recalqty);
				}
				if (recalqty != 0)
				{
					value2 = (nQuantity / recalqty);
					quant = (long)Math.Ceiling(value2);
					txtPTNoOrdBSE.Text = Convert.ToString(quant);
				}
				else
				{
					txtPTNoOrdNSE.Text = "";
				}

				double newper = (clsBALCommon.gobjclsFunction.ConvertToDouble(txtPTOrdBSE.Text) / clsBALCommon.gobjclsFunction.ConvertToDouble(txtPTBseQty.Text)) * 100;
				// Written with default double formatting rather than two fixed decimals.
				txtPTPerBSE.Text = newper.ToString();
			}

		}
		private void txtPTNoOrdNSE_Enter_1(object sender, EventArgs e)
		{
			txtPTNoOrdNSE.SelectAll();
		}
		/// <summary>
		/// Derives the NSE per-order quantity and percentage from the number of orders typed in
		/// txtPTNoOrdNSE.
		/// </summary>
		private void txtPTNoOrdNSE_Leave_1(object sender, EventArgs e)
		{
			try
			{
				// Off the UI thread, the handler re-runs itself through Invoke with the same
				// arguments and returns, so every control is read and written on the UI thread.
				if (InvokeRequired)
				{
					this.Invoke(new SwitchToUIThread(txtPTNoOrdNSE_Leave_1), new object[] { sender, e });
					return;
				}
				long amountCal, noOfOrders;
				long nSeQty = clsBALCommon.gobjclsFunction.ConvertToLong(txtPTNoOrdNSE.Text);
				long totalQty = clsBALCommon.gobjclsFunction.ConvertToLong(txtPTNseQty.Text);
				// For non-EQUITY instruments the count may not exceed the whole lots in the total:
				// 1000 with lot 50 allows 20. A larger count sets _errmsg and clears mbdrvlot,
				// leaving the other fields unchanged.
				if (txtInstrument.Text != "EQUITY" && txtPTNoOrdNSE.Text != "")
				{
					long nFQty = clsMain.gobjFrmMdi.gobjfrmBlotter.listOfOis[mcount].LotSize;
					amountCal = totalQty / nFQty;
					if (nSeQty > amountCal)
					{
						_errmsg = "Number of Orders cannot be more than number of Lots " + amountCal;
						mbdrvlot = false;
						return;
					}
				}
				if (txtPTNoOrdNSE.Text == "")
				{
					txtPTOrdNSE.Text = "";
					txtPTPerNSE.Text = "";
				}
				else if (nSeQty != 0 && clsBALCommon.gobjclsFunction.ConvertToInt(txtPTNseQty.Text) != 0)
				{
					// Despite its name, noOfOrders holds the per-order quantity: 1000 / 3 gives
					// 333 by integer division, and the percentage shown is 33.30.
					noOfOrders = totalQty / nSeQty;
					txtPTOrdNSE.Text = noOfOrders.ToString();
					double nseper = (noOfOrders * 100d) / totalQty;
					txtPTPerNSE.Text = nseper.ToString("0.00");
				}
				else
				{
					txtPTOrdNSE.Text = "";
					txtPTPerNSE.Text = "";
				}
			}
			catch (Exception ex)
			{
				clsBALCommon.gobjclsFunction.LogInformation(EnumLogFOR.Exception, String.Empty, "txtPTNoOrdNSE_Leave", ex, String.Empty, EnumCriticality.None, EnumRespOutputColor.Red, DateTime.Now.ToString(), EnumRequestType.Other);
			}
		}
		private void txtPTNoOrdBSE_Enter_1(object sender, EventArgs e)
		{
			txtPTNoOrdBSE.SelectAll();
		}
		/// <summary>
		/// BSE counterpart of the order-count handler. Here the thread check sits outside the try
		/// block, so only the calculation is covered by the logging catch.
		/// </summary>
		private void txtPTNoOrdBSE_Leave_1(object sender, EventArgs e)
		{
			if (InvokeRequired)
			{
				this.Invoke(new SwitchToUIThread(txtPTNoOrdBSE_Leave_1), new object[] { sender, e });
				return;
			}
			try
			{
				long amountCal, noOfOrders;
				long nSeQty = clsBALCommon.gobjclsFunction.ConvertToLong(txtPTNoOrdBSE.Text);
				long totalQty = clsBALCommon.gobjclsFunction.ConvertToLong(txtPTBseQty.Text);
				if (txtInstrument.Text != "EQUITY" && txtPTNoOrdBSE.Text != "")
				{
					long nFQty = clsMain.gobjFrmMdi.gobjfrmBlotter.listOfOis[mcount].LotSize;
					amountCal = totalQty / nFQty;
					if (nSeQty > amountCal)
					{
						_errmsg = "Number of Orders cannot be more than number of Lots " + amountCal;
						mbdrvlot = false;
						return;
					}
				}
				if (txtPTNoOrdBSE.Text == "")
				{
					txtPTOrdBSE.Text = "";
					txtPTPerBSE.Text = "";
				}
				else if (nSeQty != 0 && clsBALCommon.gobjclsFunction.ConvertToInt(txtPTBseQty.Text) != 0)
				{
					noOfOrders = totalQty / nSeQty;
					txtPTOrdBSE.Text = noOfOrders.ToString();
					double nsbsper = (noOfOrders * 100d) / totalQty;
					txtPTPerBSE.Text = nsbsper.ToString("0.00");
				}
				else
				{
					txtPTOrdBSE.Text = "";
					txtPTPerBSE.Text = "";
				}
			}
			catch (Exception ex)
			{
				clsBALCommon.gobjclsFunction.LogInformation(EnumLogFOR.Exception, String.Empty, "txtPTNoOrdNSE_Leave", ex, String.Empty, EnumCriticality.None, EnumRespOutputColor.Red, DateTime.Now.ToString(), EnumRequestType.Other);
			}
		}
		/// <summary>
		/// When the interval holds a decimal point, as found by Search_Decimal (-1 means none), the
		/// text from that position plus one (Strings.Mid is one-based) is read as seconds. It must
		/// be a multiple of 15, or lblErrMessage shows the message and focus returns to the box.
		/// </summary>
		private void txtPTTimeInt_TextChanged_1(object sender, EventArgs e)
		{
			try
			{
				if (txtPTTimeInt.Text != String.Empty)
				{
					if (clsBALCommon.gobjclsFunction.Search_Decimal(txtPTTimeInt.Text) != -1)
					{
						double amountInSec = clsBALCommon.gobjclsFunction.ConvertToDouble(Strings.Mid(txtPTTimeInt.Text, clsBALCommon.gobjclsFunction.Search_Decimal(txtPTTimeInt.Text) + 1));
						double mod = clsBALCommon.gobjclsFunction.ConvertToDouble(Strings.Mid(txtPTTimeInt.Text, clsBALCommon.gobjclsFunction.Search_Decimal(txtPTTimeInt.Text) + 1)) % 15;
						if (mod != 0)
						{
							lblErrMessage.Text = "Seconds Should be multiple of 15";
							txtPTTimeInt.Focus();
						}
						else
						{
							lblErrMessage.Text = "";
						}
					}
				}
			}
			catch (Exception ex)
			{
				clsBALCommon.gobjclsFunction.LogInformation(EnumLogFOR.Exception, String.Empty, "txtPTTimeInt_TextChanged_1", ex, String.Empty, EnumCriticality.None, EnumRespOutputColor.Red, DateTime.Now.ToString(), EnumRequestType.Other);
			}
		}
		#endregion

		#region ---------Bulk Order Events---------

		#region ---------Protected Trade Bulk Order------------
		/// <summary>
		/// Disclosed quantity percentages below 10 are raised to 10 (e.g. "5" becomes "10"), and an
		/// empty box is left empty.
		/// </summary>
		private void txtDQPerPT_Leave(object sender, EventArgs e)
		{
			try
			{
				if ((txtDQPerPT.Text.Trim() != string.Empty)
					&& (clsBALCommon.gobjclsFunction.ConvertToDouble(txtDQPerPT.Text.Trim()) < 10))
				{
					txtDQPerPT.Text = Convert.ToString(10);
				}
			}
			catch (Exception ex)
			{
				clsBALCommon.gobjclsFunction.LogInformation(EnumLogFOR.Exception, string.Empty, " txtDQPerPT_Leave : txtDQPerPT_Leave", ex, string.Empty, EnumCriticality.None, EnumRespOutputColor.Red, DateTime.Now.ToString(), EnumRequestType.Other);
			}
		}
		/// <summary>
		/// Backspace always passes. Keys that trim to empty, such as space, are blocked. A digit is
		/// accepted only if the resulting number stays at or below 100: "10" followed by "1" gives
		/// 101 and is blocked.
		/// </summary>
		private void txtDQPerPT_KeyPress(object sender, KeyPressEventArgs e)
		{
			try
			{
				if (e.KeyChar.ToString() == "\b")
				{
					e.Handled = false;
					return;
				}
				else
				{
					if (e.KeyChar.ToString().Trim() == string.Empty)
					{
						e.Handled = true;
						return;
					}
					else
					{
						if (txtDQPerPT.Text.Length > 0)
						{
							// An empty box skips this check, so the first digit is always
							// accepted.
							if (Regex.IsMatch(e.KeyChar.ToString(), "[0-9]"))
							{
								if (Convert.ToInt32(txtDQPerPT.Text + e.KeyChar.ToString()) <= 100)
								{
									e.Handled = false;
								}
								else
								{
									e.Handled = true;
								}
							}
						}
						// When the whole text is selected the key replaces it, so the key is
						// allowed even after the 100 check refused it.
						if (txtDQPerPT.SelectionLength == txtDQPerPT.Text.Length)
						{
							e.Handled = false;
						}
					}
				}
			}
			catch (Exception ex)
			{
				clsBALCommon.gobjclsFunction.LogInformation(EnumLogFOR.Exception, string.Empty, " txtDQPerPT_KeyPress : txtDQPerPT_KeyPress", ex, string.Empty, EnumCriticality.None, EnumRespOutputColor.Red, DateTime.Now.ToString(), EnumRequestType.Other);
			}
        }
        #endregion

        #region --------Venom Trade Bulk Order---------
        /// <summary>
        /// Same minimum of 10, but parsed with Convert.ToInt32, so text with a decimal point
        /// throws; the exception is logged and the text is left unchanged.
        /// </summary>
        private void txtDQPerVT_Leave(object sender, EventArgs e)
		{
			try
			{
				if ((txtDQPerVT.Text.Trim() != string.Empty)
					&& (Convert.ToInt32(txtDQPerVT.Text.Trim()) < 10))
				{
					txtDQPerVT.Text = Convert.ToString(10);
				}
			}
			catch (Exception ex)
			{
				clsBALCommon.gobjclsFunction.LogInformation(EnumLogFOR.Exception, string.Empty, " txtDQPerVT_Leave : txtDQPerVT_Leave", ex, string.Empty, EnumCriticality.None, EnumRespOutputColor.Red, DateTime.Now.ToString(), EnumRequestType.Other);
			}
		}
		/// <summary>
		/// Same keystroke rules as the protected trade percentage box: backspace passes, blank keys
		/// are blocked, and digits may not push the value above 100.
		/// </summary>
		private void txtDQPerVT_KeyPress(object sender, KeyPressEventArgs e)
		{
			try
			{
				if (e.KeyChar.ToString() == "\b")
				{
					e.Handled = false;
					return;
				}
				else
				{
					if (e.KeyChar.ToString().Trim() == string.Empty)
					{
						e.Handled = true;
						return;
					}
					else
					{
						if (txtDQPerVT.Text.Length > 0)
						{
							if (Regex.IsMatch(e.KeyChar.ToString(), "[0-9]"))
							{
								if (Convert.ToInt32(txtDQPerVT.Text + e.KeyChar.ToString()) <= 100)
								{
									e.Handled = false;
								}
								else
								{
									e.Handled = true;
								}
							}
						}
						if (txtDQPerVT.SelectionLength == txtDQPerVT.Text.Length)
						{
							e.Handled = false;
						}
					}
				}
			}
			catch (Exception ex)
			{
				clsBALCommon.gobjclsFunction.LogInformation(EnumLogFOR.Exception, string.Empty, " txtDQPerVT_KeyPress : txtDQPerVT_KeyPress", ex, string.Empty, EnumCriticality.None, EnumRespOutputColor.Red, DateTime.Now.ToString(), EnumRequestType.Other);
			}
		}
		#endregion
		#endregion

		#region ---------General Events---------
		/// <summary>
		/// Records this form as the application's active form in the shared variable holder each
		/// time it gains activation.
		/// </summary>
		private void frmBulkOrderCreate_Activated(object sender, System.EventArgs e)
		{
			clsBALCommon.gobjclsVariable.ActiveForm = this;
		}

		protected override CreateParams CreateParams
		{
			get
			{
				// Unmanaged code permission is demanded before the base window parameters are read
				// and changed.
				new SecurityPermission(SecurityPermissionFlag.UnmanagedCode).Demand();
				CreateParams windowClass = base.CreateParams;
				windowClass.ExStyle |= 0x02000000;   // Turn on WS_EX_COMPOSITED

				return windowClass;
			}
		}

        #region ---------Venom Trade Events---------
        private void txtDQPerVT_Enter(object sender, EventArgs e)
		{
			txtDQPerVT.SelectAll();
		}
        #endregion

        #region ----------Protected Trade Events----------

        private void txtDQPerPT_Enter(object sender, EventArgs e)
		{
			txtDQPerPT.SelectAll();
		}
        #endregion

        #endregion

        #region ---------Pre Trade Validation Control Events-------

        #region ------------Validation Time Interval events-------
        /// <summary>
        /// Accepts only digits, '.' and backspace (character codes 48 to 57, 46 and 8); any other
        /// key beeps and is dropped.
        /// </summary>
        private void txtVTIntMin_KeyPress(object sender, KeyPressEventArgs e)
		{
			try
			{
				if ((Strings.Asc(e.KeyChar) >= 48 && Strings.Asc(e.KeyChar) <= 57) || Strings.Asc(e.KeyChar) == 46 || Strings.Asc(e.KeyChar) == 8)
				{
					// Once a '.' is present, a second one is refused. With two digits already
					// after the point and no selection, typing past the point is blocked: in
					// "1.25" with the caret at the end, '3' is refused.
					if (txtVTIntMin.Text.Contains("."))
					{
						if ((Strings.Asc(e.KeyChar) >= 48 && Strings.Asc(e.KeyChar) <= 57) || Strings.Asc(e.KeyChar) == 46 || Strings.Asc(e.KeyChar) == 8)
						{
							if (e.KeyChar == 46) e.Handled = true;

							int SelStart = txtVTIntMin.SelectionStart;
							int indexOfDecimal = txtVTIntMin.Text.IndexOf('.') + 1;

							if (txtVTIntMin.Text.Split(Convert.ToChar("."))[1].Length >= 2 && txtVTIntMin.SelectedText.Length == 0)
							{
								if (SelStart > indexOfDecimal && e.KeyChar != 8) { e.Handled = true; }
							}

							// Backspace is re-allowed after the checks above so the user can
							// always delete.
							if (e.KeyChar == 8) { e.Handled = false; }
						}
						else
						{
							Interaction.Beep();
							e.Handled = true;
						}
					}
					// A full selection is about to be replaced, so the key is allowed regardless
					// of the decimal rules.
					if (txtVTIntMin.SelectionLength == txtVTIntMin.Text.Length)
					{
						e.Handled = false;
					}
				}
				else
				{
					Interaction.Beep();
					e.Handled = true;
				}
			}
			catch (Exception ex)
			{
				clsBALCommon.gobjclsFunction.LogInformation(EnumLogFOR.Exception, "frmBulkOrderCreate", "txtVTIntMin_KeyPress", ex, string.Empty, EnumCriticality.High, EnumRespOutputColor.Red, "To be decided", EnumRequestType.Other);
			}
		}
		/// <summary>
		/// Allows backspace, blocks blank keys, and accepts a digit only while the resulting value,
		/// read as a double, is at most 100.
		/// </summary>
		private void txtVTIncQuntity_KeyPress(object sender, KeyPressEventArgs e)
		{
			try
			{
				if (e.KeyChar.ToString() == "\b")
				{
					e.Handled = false;
					return;
				}
				else
				{
					if (e.KeyChar.ToString().Trim() == "")
					{
						e.Handled = true;
						return;
					}
					else
					{
						if (txtVTIncQuntity.Text.Length > 0)
						{
							if (Regex.IsMatch(e.KeyChar.ToString(), "[0-9]"))
							{
								string strQty = txtVTIncQuntity.Text + e.KeyChar.ToString();
								if (clsBALCommon.gobjclsFunction.ConvertToDouble(strQty) <= 100)
								{
									e.Handled = false;
								}
								else
								{
									e.Handled = true;
								}
							}
						}
						if (txtVTIncQuntity.SelectionLength == txtVTIncQuntity.Text.Length)
						{
							e.Handled = false;
						}
					}
				}
			}
			catch (Exception ex)
			{
				clsBALCommon.gobjclsFunction.LogInformation(EnumLogFOR.Exception, "frmBulkOrderCreate", "txtVTIncQuntity_KeyPress", ex, string.Empty, EnumCriticality.High, EnumRespOutputColor.Red, "To be decided", EnumRequestType.Other);
			}
		}
        #endregion

        #region ----------Protected Trade Events----------
        /// <summary>
        /// Same rules as the validation interval box: only digits, a single '.', backspace, and at
        /// most two digits after the point unless text is selected or the key is backspace.
        /// </summary>
        private void txtPTTimeInt_KeyPress(object sender, KeyPressEventArgs e)
		{
			try
			{

                   if ((Strings.Asc(e.KeyChar) >= 48 && Strings.Asc(e.KeyChar) <= 57) || Strings.Asc(e.KeyChar) == 46 || Strings.Asc(e.KeyChar) == 8)
		             {
		                  if (txtPTTimeInt.Text.Contains("."))
		                  {
		                      if ((Strings.Asc(e.KeyChar) >= 48 && Strings.Asc(e.KeyChar) <= 57) || Strings.Asc(e.KeyChar) == 46 || Strings.Asc(e.KeyChar) == 8)
		                      {
		                          if (e.KeyChar == 46) e.Handled = true;

		                          int SelStart = txtPTTimeInt.SelectionStart;
		                          int indexOfDecimal = txtPTTimeInt.Text.IndexOf('.') + 1;

		                          if (txtPTTimeInt.Text.Split(Convert.ToChar("."))[1].Length >= 2 && txtPTTimeInt.SelectedText.Length == 0)
		                          {
		                              if (SelStart > indexOfDecimal && e.KeyChar != 8) { e.Handled = true; }

		                          }

		                          if (e.KeyChar == 8) { e.Handled = false; }
		                      }
		                      else
		                      {
		                          Interaction.Beep();
		                          e.Handled = true;
		                      }
		                  }
		                  if (txtPTTimeInt.SelectionLength == txtPTTimeInt.Text.Length)
		                  {
		                      e.Handled = false;
		                  }
		              }
		              else
		              {
		                  Interaction.Beep();
		                  e.Handled = true;
		              }
		      }
		      catch (Exception ex)
		      {
		          clsBALCommon.gobjclsFunction.LogInformation(EnumLogFOR.Exception, "frmBulkOrderCreate", "txtPTTimeInt_KeyPress", ex, string.Empty, EnumCriticality.High, EnumRespOutputColor.Red, "To be decided", EnumRequestType.Other);
		      }
		}
        #endregion

        #endregion

        #region ---------DateTimePicker Events----------
        /// <summary>
        /// On entry, each time picker is handed to SetDateTimePickerFocus with the Time format.
        /// </summary>
        private void dtpPTFromTime_Enter(object sender, EventArgs e)
		{
			clsBALCommon.gobjclsFunction.SetDateTimePickerFocus(dtpPTFromTime, clsConstantsEnums.DateTimePickerFormat.Time);
		}

		private void dtpPTToTime_Enter(object sender, EventArgs e)
		{
			clsBALCommon.gobjclsFunction.SetDateTimePickerFocus(dtpPTToTime, clsConstantsEnums.DateTimePickerFormat.Time);
		}
		private void dtpVTFromTimeSheet_Enter(object sender, EventArgs e)
		{
			clsBALCommon.gobjclsFunction.SetDateTimePickerFocus(dtpVTFromTimeSheet, clsConstantsEnums.DateTimePickerFormat.Time);
		}
		#endregion

		/// <summary>
		/// Alt+F4 is suppressed and routed to btnClose_Click, so keyboard closing follows the same
		/// path as the Close button.
		/// </summary>
		private void frmBulkOrderCreate_KeyDown(object sender, KeyEventArgs e)
		{
			try
			{
				if ((e.Alt && e.KeyCode == Keys.F4))
				{
					e.SuppressKeyPress = true;
					btnClose_Click(sender, new EventArgs());

				}
			}
			catch (Exception ex)
			{
				clsBALCommon.gobjclsFunction.LogInformation(EnumLogFOR.Exception, string.Empty, " frmBulkOrderCreate: frmBulkOrderCreate_KeyDown", ex, string.Empty, EnumCriticality.None, EnumRespOutputColor.Red, DateTime.Now.ToString(), EnumRequestType.Other);
			}
		}
	}
}
