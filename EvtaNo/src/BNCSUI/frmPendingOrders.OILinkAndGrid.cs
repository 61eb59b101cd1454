/*
 * Drives the pending-orders form's buy and sell FarPoint grids. The Enter handlers record which
 * grid is current in buyGridSelected/sellGridSelected, and they set the details, cancel and modify
 * buttons from the active row's status and the bulk-modify and spread flags. The Link OI button
 * and the key handler read those two fields to pick a sheet. Linking reads the active row, finds a
 * serial number, queries order_instruction for matching instructions and hands the result to the
 * MDI form's linking dialog. The socket response handlers move themselves onto the UI thread,
 * re-enable buttons and can trigger an automatic refresh.
 */
using System;
using System.Data;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using RaldeVia;
using RaldeVia.MiraVex;
using RaldeVia.DrataVex.BcastLib;
using RaldeVia.BRAVERELComponentLayer.InteractiveLib;
using RaldeVia.BRAVERELComponentLayer.InterLib;
using EvtaNo.BNCSUI;
using FarPoint.Win.Spread;

namespace EvtaNo.BNCSUI
{
	public partial class frmPendingOrders : Form
	{
		/// <summary>
		/// Acts only while either bulk-modify flag equals 1. A header click on column 0 flips the
		/// header checkbox and copies the new value to every row whose column 1 has a value. A
		/// click on column 0 of an unlocked row toggles that row. Unchecking a row clears the
		/// header. Checking a row counts the checked rows among the first NonEmptyRowCount rows and
		/// checks the header when all are ticked. For example, with 3 non-empty rows, 2 already
		/// checked and the third clicked, the count reaches 3, which equals 3, so the header turns
		/// on.
		/// </summary>
		private void fpBuy_CellClick(object sender, CellClickEventArgs e)
		{
			try
			{
				// Only one row can match the clicked row, so this counter is filled at most once
				// per click and needs no reset inside the loop.
				int checkedCount = 0;
				if (clsBALCommon.gobjclsVariable.IsBulkModifyClick == 1 || clsBALCommon.gobjclsVariable.IsSpreadBulkModifyClick == 1)
				{
					if (e.ColumnHeader)
					{
						if (e.Column == 0)
						{
							// The header's current value sets the direction: true means clear
							// every row, and false or empty means check every row.
							if (Convert.ToBoolean(this.fpBuy_Sheet1.ColumnHeader.Cells[0, 0].Value))
							{
								this.fpBuy_Sheet1.ColumnHeader.Cells[0, 0].Value = false;
								for (int i = 0; i < this.fpBuy_Sheet1.RowCount; i++)
								{
									// A null in column 1 marks a row with no order, so its
									// checkbox is left as it is.
									if (this.fpBuy_Sheet1.Cells[i, 1].Value != null)
									{
										this.fpBuy_Sheet1.Cells[i, 0].Value = false;
									}
								}
							}
							else
							{
								this.fpBuy_Sheet1.ColumnHeader.Cells[0, 0].Value = true;
								for (int j = 0; j < this.fpBuy_Sheet1.RowCount; j++)
								{
									if (this.fpBuy_Sheet1.Cells[j, 1].Value != null)
									{
										this.fpBuy_Sheet1.Cells[j, 0].Value = true;
									}
								}
							}
						}
					}
					else
					{
						for (int k = 0; k < this.fpBuy_Sheet1.RowCount; k++)
						{
							// The loop walks every row, but only the clicked row in column 0
							// passes, and a locked checkbox cell is never toggled.
							if (e.Column == 0 && k == e.Row && !this.fpBuy_Sheet1.Cells[k, 0].Locked)
							{
								if (Convert.ToBoolean(this.fpBuy_Sheet1.Cells[k, 0].Value))
								{
									this.fpBuy_Sheet1.Cells[k, 0].Value = false;
									if (Convert.ToBoolean(this.fpBuy_Sheet1.ColumnHeader.Cells[0, 0].Value))
									{
										this.fpBuy_Sheet1.ColumnHeader.Cells[0, 0].Value = false;
									}
								}
								else
								{
									this.fpBuy_Sheet1.Cells[k, 0].Value = true;
									// The count covers only the first NonEmptyRowCount rows, so
									// this assumes the filled rows sit at the top of the sheet.
									for (int l = 0; l < this.fpBuy_Sheet1.NonEmptyRowCount; l++)
									{
										if (Convert.ToBoolean(this.fpBuy_Sheet1.Cells[l, 0].Value))
										{
											checkedCount++;
										}
									}
									if (checkedCount == this.fpBuy_Sheet1.NonEmptyRowCount)
									{
										this.fpBuy_Sheet1.ColumnHeader.Cells[0, 0].Value = true;
									}
								}
							}
						}
					}
				}
			}
			catch (Exception ex)
			{
				clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Error, "frmPendingOrders-fpBuy_CellClick", "frmPendingOrders-fpBuy_CellClick", ex, "", clsConstantsEnums.EnumCriticality.Low, clsConstantsEnums.EnumRespOutputColor.Red, "", clsConstantsEnums.EnumRequestType.OrderBook);
			}
		}

		/// <summary>
		/// buysell is "1" or "2". It goes straight into the OIB_SIDE filter and also picks the
		/// BUY/SELL text in the description. Each early exit leaves a message in lblErrMsg, except
		/// a zero order number, which does nothing. Only an order with a nonzero order number, a
		/// zero internal reference, a nonzero serial number and at least one matching instruction
		/// reaches ShowLinkingOI.
		/// </summary>
		private void LinkOrderToOI(string buysell, SheetView sheet)
		{
			// parsedValue is reused for several parses. TryParse sets it to 0 on failure, so a
			// blank or non-numeric cell reads as 0.
			double parsedValue = 0.0;
			int maxSerialNo = 0;
			double orderNo = 0.0;
			double originalQty = 0.0;
			int serialNo = 0;
			string exchangeId = string.Empty;
			string clientId = string.Empty;
			string symbol = string.Empty;
			string orderStatus = string.Empty;
			string securityId = string.Empty;
			string query = string.Empty;
			string orderType = string.Empty;
			string description = string.Empty;
			string side = string.Empty;
			try
			{
				// ActiveRowIndex is negative when no row is active. That is the only case in which
				// the label is made visible here.
				if (sheet.ActiveRowIndex < 0)
				{
					this.lblErrMsg.Visible = true;
					this.lblErrMsg.Text = "Select a record to Link with OI";
				}
				else
				{
					double.TryParse(sheet.Cells[sheet.ActiveRowIndex, sheet.Columns["ORD_ORDER_NO"].Index].Value.ToString(), out parsedValue);
					orderNo = parsedValue;
					// An order number of 0, whether blank or unparsable, ends the method without
					// any message.
					if (orderNo != 0.0)
					{
						double.TryParse(sheet.Cells[sheet.ActiveRowIndex, sheet.Columns["ORD_INTERNALREFID"].Index].Value.ToString(), out parsedValue);
						// A nonzero ORD_INTERNALREFID is taken to mean the order already has an
						// instruction linked.
						if (parsedValue != 0.0)
						{
							this.lblErrMsg.Text = "Order is already linked with OI";
						}
						else
						{
							securityId = sheet.Cells[sheet.ActiveRowIndex, sheet.Columns["ORD_SEM_SMST_SECURITY_ID"].Index].Value.ToString();
							double.TryParse(sheet.Cells[sheet.ActiveRowIndex, sheet.Columns["ORD_QTY_ORIGINAL"].Index].Value.ToString(), out parsedValue);
							originalQty = parsedValue;
							sheet.Cells[sheet.ActiveRowIndex, sheet.Columns["INSTRUMENT"].Index].Value.ToString();
							exchangeId = sheet.Cells[sheet.ActiveRowIndex, sheet.Columns["ORD_EXCH_ID"].Index].Value.ToString();
							clientId = sheet.Cells[sheet.ActiveRowIndex, sheet.Columns["ORD_CLIENT_ID"].Index].Value.ToString();
							symbol = sheet.Cells[sheet.ActiveRowIndex, sheet.Columns["SYMBOL"].Index].Value.ToString();
							orderStatus = sheet.Cells[sheet.ActiveRowIndex, sheet.Columns["ORD_STATUS"].Index].Value.ToString();
							// The instrument decides the kind code passed to GetMaxSerialNo: "E"
							// for EQUITY and "D" for anything else.
							if (sheet.Cells[sheet.ActiveRowIndex, sheet.Columns["INSTRUMENT"].Index].Value.ToString() == "EQUITY")
							{
								// The result goes through ToString and int.TryParse. A value that
								// does not parse becomes 0 and is reported the same way as having
								// no pending order.
								int.TryParse(this.mobjQuery.GetMaxSerialNo(orderNo, "E").ToString(), out maxSerialNo);
								serialNo = maxSerialNo;
								if (serialNo == 0)
								{
									this.lblErrMsg.Text = "No pending orders found for order. Please refresh the screen.";
									return;
								}
							}
							else
							{
								int.TryParse(this.mobjQuery.GetMaxSerialNo(orderNo, "D").ToString(), out maxSerialNo);
								serialNo = maxSerialNo;
								if (serialNo == 0)
								{
									this.lblErrMsg.Text = "No pending orders found for order. Please refresh the screen.";
									return;
								}
							}
							// Single quotes are doubled in the client, security and exchange
							// values so they stay inside the SQL string literals. Rows stored with
							// exchange 'ALL' match any exchange.
							query = " select distinct OIB_INT_ORDINSTRUCT_ID from order_instruction where OIB_CLIENT_ID ='" + clientId.Replace("'", "''") + "' and OIB_SECURITY_ID = '" + securityId.Replace("'", "''") + "' and (OIB_EXCHANGE_ID ='ALL' or OIB_EXCHANGE_ID ='" + exchangeId.Replace("'", "''") + "' ) and OIB_SIDE = '" + buysell + "' ";
							DataTable dataTable = clsBALCommon.gobjclsFunction.ExecuteReader(query);
							// A null table and an empty table both lead to the "no OI created"
							// message.
							if (dataTable == null || dataTable.Rows.Count == 0)
							{
								this.lblErrMsg.Text = "There is no OI created for the client " + clientId + " with security " + symbol;
							}
							else
							{
								// A status of TRD gives order type "T". Every other status gives
								// "O".
								if (orderStatus == "TRD")
								{
									orderType = "T";
								}
								else
								{
									orderType = "O";
								}
								if (buysell == "1")
								{
									side = "BUY";
								}
								else
								{
									side = "SELL";
								}
								// For example, client C1, security 500, exchange X1 and side "1"
								// produce "Client : C1, Security : 500, Exchange : X1, Side :
								// BUY".
								description = string.Concat(new string[]
								{
									"Client : ",
									clientId,
									", Security : ",
									securityId,
									", Exchange : ",
									exchangeId,
									", Side : ",
									side
								});
								// The query result is passed whole, so the dialog receives every
								// distinct instruction id that matched.
								clsMain.gobjFrmMdi.ShowLinkingOI(orderNo, 0, serialNo, orderType, originalQty, exchangeId, description, dataTable);
							}
						}
					}
				}
			}
			catch (Exception ex)
			{
				clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Error, "frmPendingOrders", "LinkOrderToOI", ex, string.Empty, clsConstantsEnums.EnumCriticality.Low, clsConstantsEnums.EnumRespOutputColor.Red, string.Empty, clsConstantsEnums.EnumRequestType.Orders);
			}
		}

		/// <summary>
		/// Linking works only outside spread pending-orders mode. It acts on whichever grid was
		/// entered last, passing "1" for the buy grid and "2" for the sell grid. If neither grid
		/// has been entered, the click does nothing.
		/// </summary>
		private void btnLinkOI_Click(object sender, EventArgs e)
		{
			try
			{
				if (!clsBALCommon.gobjclsVariable.IsSpreadPendingOrders && this.buyGridSelected)
				{
					this.LinkOrderToOI("1", this.fpBuy.ActiveSheet);
				}
				else if (!clsBALCommon.gobjclsVariable.IsSpreadPendingOrders && this.sellGridSelected)
				{
					this.LinkOrderToOI("2", this.fpSell.ActiveSheet);
				}
			}
			catch (Exception ex)
			{
				clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Error, "frmPendingOrders", "btnLinkOI_Click", ex, string.Empty, clsConstantsEnums.EnumCriticality.Low, clsConstantsEnums.EnumRespOutputColor.Red, string.Empty, clsConstantsEnums.EnumRequestType.Orders);
			}
		}

		/// <summary>
		/// Makes the buy grid current and sets the buttons from its active row when the sheet has
		/// rows. Details are enabled only outside bulk-modify and spread modes and only when the
		/// good-till-date is not "NA". For the two organisations named in the code, the password
		/// label and box follow the details button. Status NEW, MOD or C enables cancel and modify.
		/// "GTDt Blocked" enables only cancel. Any other status disables both.
		/// </summary>
		private void fpBuy_Enter(object sender, EventArgs e)
		{
			try
			{
				this.btnViewTrail.Enabled = true;
				// These two flags are the shared state that btnLinkOI_Click and
				// frmPendingOrders_keDown use to choose a sheet.
				this.buyGridSelected = true;
				this.sellGridSelected = false;
				int activeRowIndex = this.fpBuy_Sheet1.ActiveRowIndex;
				if (this.fpBuy_Sheet1.NonEmptyRowCount != 0)
				{
					this.fpBuy_Sheet1.Cells[activeRowIndex, this.fpBuy_Sheet1.Columns["ORD_STATUS"].Index].Text.Trim();
					// Bulk-modify or spread mode always turns the details button off, whatever the
					// row holds.
					if (clsBALCommon.gobjclsVariable.IsBulkModifyClick != 1 && clsBALCommon.gobjclsVariable.IsSpreadBulkModifyClick != 1 && !clsBALCommon.gobjclsVariable.IsSpreadPendingOrders)
					{
						if (this.fpBuy_Sheet1.Cells[activeRowIndex, this.fpBuy_Sheet1.Columns["ORD_GOOD_TILL_DATE"].Index].Text == "NA")
						{
							this.btnViewDetails.Enabled = false;
							if (clsVariables.gstrOrganisation == "AXIS" || clsVariables.gstrOrganisation == "FENSANOR")
							{
								clsBALCommon.gobjclsFunction.enable_disablePassword(ref this.lblPwd, ref this.txtPwd, false, false);
							}
						}
						else
						{
							this.btnViewDetails.Enabled = true;
							if (clsVariables.gstrOrganisation == "AXIS" || clsVariables.gstrOrganisation == "FENSANOR")
							{
								clsBALCommon.gobjclsFunction.enable_disablePassword(ref this.lblPwd, ref this.txtPwd, true, true);
							}
						}
					}
					else
					{
						this.btnViewDetails.Enabled = false;
						if (clsVariables.gstrOrganisation == "AXIS" || clsVariables.gstrOrganisation == "FENSANOR")
						{
							clsBALCommon.gobjclsFunction.enable_disablePassword(ref this.lblPwd, ref this.txtPwd, false, false);
						}
					}
					string status = this.fpBuy_Sheet1.Cells[activeRowIndex, this.fpBuy_Sheet1.Columns["ORD_STATUS"].Index].Text.Trim();
					if (status != null)
					{
						// NEW, MOD and C all fall through to the block after this chain. Only the
						// GTDt Blocked branch and the all-other branch return early.
						if (!(status == "NEW"))
						{
							if (!(status == "MOD"))
							{
								if (!(status == "C"))
								{
									if (!(status == "GTDt Blocked"))
									{
										this.cmdOrderCancel.Enabled = false;
										this.cmdOrderModify.Enabled = false;
										return;
									}
									this.cmdOrderCancel.Enabled = true;
									this.cmdOrderModify.Enabled = false;
									return;
								}
							}
						}
						this.cmdOrderCancel.Enabled = true;
						this.cmdOrderModify.Enabled = true;
						// While bulk modify is active and gbOnlineOrders is false, modify is
						// turned back off and only cancel stays enabled.
						if (!clsBALCommon.gobjclsVariable.gbOnlineOrders && clsBALCommon.gobjclsVariable.IsBulkModifyClick == 1)
						{
							this.cmdOrderModify.Enabled = false;
							return;
						}
						this.cmdOrderModify.Enabled = true;
						return;
					}
					this.cmdOrderCancel.Enabled = false;
					this.cmdOrderModify.Enabled = false;
				}
			}
			catch (Exception ex)
			{
				clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Error, "frmPendingOrders-fpBuy_Enter", "frmPendingOrders-fpBuy_Enter", ex, "", clsConstantsEnums.EnumCriticality.Low, clsConstantsEnums.EnumRespOutputColor.Red, "", clsConstantsEnums.EnumRequestType.OrderBook);
			}
		}

		/// <summary>
		/// Does for the sell grid what fpBuy_Enter does for the buy grid, with the same
		/// status-to-button rules. It marks the sell grid as current for the link and key handlers.
		/// </summary>
		private void fpSell_Enter(object sender, EventArgs e)
		{
			try
			{
				this.btnViewTrail.Enabled = true;
				this.buyGridSelected = false;
				this.sellGridSelected = true;
				int activeRowIndex = this.fpSell_Sheet1.ActiveRowIndex;
				if (this.fpSell_Sheet1.NonEmptyRowCount != 0)
				{
					if (clsBALCommon.gobjclsVariable.IsBulkModifyClick != 1 && clsBALCommon.gobjclsVariable.IsSpreadBulkModifyClick != 1 && !clsBALCommon.gobjclsVariable.IsSpreadPendingOrders)
					{
						if (this.fpSell_Sheet1.Cells[activeRowIndex, this.fpSell_Sheet1.Columns["ORD_GOOD_TILL_DATE"].Index].Text == "NA")
						{
							this.btnViewDetails.Enabled = false;
							if (clsVariables.gstrOrganisation == "AXIS" || clsVariables.gstrOrganisation == "FENSANOR")
							{
								clsBALCommon.gobjclsFunction.enable_disablePassword(ref this.lblPwd, ref this.txtPwd, false, false);
							}
						}
						else
						{
							this.btnViewDetails.Enabled = true;
							if (clsVariables.gstrOrganisation == "AXIS" || clsVariables.gstrOrganisation == "FENSANOR")
							{
								clsBALCommon.gobjclsFunction.enable_disablePassword(ref this.lblPwd, ref this.txtPwd, true, true);
							}
						}
					}
					else
					{
						this.btnViewDetails.Enabled = false;
						if (clsVariables.gstrOrganisation == "AXIS" || clsVariables.gstrOrganisation == "FENSANOR")
						{
							clsBALCommon.gobjclsFunction.enable_disablePassword(ref this.lblPwd, ref this.txtPwd, false, false);
						}
					}
					string status = this.fpSell_Sheet1.Cells[activeRowIndex, this.fpBuy_Sheet1.Columns["ORD_STATUS"].Index].Text.Trim();
					if (status != null)
					{
						if (!(status == "NEW"))
						{
							if (!(status == "MOD"))
							{
								if (!(status == "C"))
								{
									if (!(status == "GTDt Blocked"))
									{
										this.cmdOrderCancel.Enabled = false;
										this.cmdOrderModify.Enabled = false;
										return;
									}
									this.cmdOrderCancel.Enabled = true;
									this.cmdOrderModify.Enabled = false;
									return;
								}
							}
						}
						this.cmdOrderCancel.Enabled = true;
						this.cmdOrderModify.Enabled = true;
						if (!clsBALCommon.gobjclsVariable.gbOnlineOrders && clsBALCommon.gobjclsVariable.IsBulkModifyClick == 1)
						{
							this.cmdOrderModify.Enabled = false;
							return;
						}
						this.cmdOrderModify.Enabled = true;
						return;
					}
					this.cmdOrderCancel.Enabled = false;
					this.cmdOrderModify.Enabled = false;
				}
			}
			catch (Exception ex)
			{
				clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Error, "frmPendingOrders-fpSell_Enter", "frmPendingOrders-fpSell_Enter", ex, "", clsConstantsEnums.EnumCriticality.Low, clsConstantsEnums.EnumRespOutputColor.Red, "", clsConstantsEnums.EnumRequestType.OrderBook);
			}
		}

		private void frmPendingOrders_FormClosing(object sender, FormClosingEventArgs e)
		{
		}

		/// <summary>
		/// Runs the form's keyboard shortcuts. The key checks are separate, so one key event can
		/// run more than one action. Space in bulk-modify mode toggles the current grid's row
		/// through CellClick. Shift+F1 cancels and Shift+F2 modifies. Plain F1 or F2 with a grid
		/// selected hides any open order entry form and loads a snapshot. Ctrl+Tab moves the
		/// selection between the grids. Delete cancels.
		/// </summary>
		private void frmPendingOrders_keDown(object sender, KeyEventArgs e)
		{
			try
			{
				if (e.KeyCode == Keys.Space && (clsBALCommon.gobjclsVariable.IsBulkModifyClick == 1 || clsBALCommon.gobjclsVariable.IsSpreadBulkModifyClick == 1))
				{
					if (this.buyGridSelected)
					{
						this.CellClick(this.fpBuy_Sheet1);
					}
					else if (this.sellGridSelected)
					{
						this.CellClick(this.fpSell_Sheet1);
					}
				}
				if (e.Shift)
				{
					if (e.KeyCode == Keys.F1)
					{
						this.cmdOrderCancel_Click(sender, e);
					}
					else if (e.KeyCode == Keys.F2)
					{
						this.cmdOrderModify_Click(sender, e);
					}
				}
				else if (this.buyGridSelected || this.sellGridSelected)
				{
					if (e.KeyCode == Keys.F1 || e.KeyCode == Keys.F2)
					{
						if (clsMain.gobjFrmMdi.gobjfrmOrderEntry != null)
						{
							clsMain.gobjFrmMdi.gobjfrmOrderEntry.Hide();
						}
						if (clsMain.gobjFrmMdi.gobjfrmOrderEntryDrv != null)
						{
							clsMain.gobjFrmMdi.gobjfrmOrderEntryDrv.Hide();
						}
						if (clsMain.gobjFrmMdi.gobjfrmSpreadOrderEntry != null)
						{
							clsMain.gobjFrmMdi.gobjfrmSpreadOrderEntry.Hide();
						}
						// These flags are cleared before a new snapshot entry. The error handler
						// checks them to decide whether an error belongs to a modify or cancel
						// sent from this form.
						clsVariables.gbModCanBuy = false;
						clsVariables.gbModCanSELL = false;
					}
					if (this.buyGridSelected)
					{
						// The key, not the grid, picks the side: F1 always gives "BUY" and F2
						// always gives "SELL", on either sheet.
						if (e.KeyCode == Keys.F1)
						{
							this.PopulateSnapshot(this.fpBuy_Sheet1, "BUY");
						}
						if (e.KeyCode == Keys.F2)
						{
							this.PopulateSnapshot(this.fpBuy_Sheet1, "SELL");
						}
					}
					else if (this.sellGridSelected)
					{
						if (e.KeyCode == Keys.F1)
						{
							this.PopulateSnapshot(this.fpSell_Sheet1, "BUY");
						}
						if (e.KeyCode == Keys.F2)
						{
							this.PopulateSnapshot(this.fpSell_Sheet1, "SELL");
						}
					}
				}
				// Whichever grid has the first cell of its active row selected loses its selection
				// and focus. The other grid gets focus and a one-cell selection at its own active
				// row.
				if (e.Control && e.KeyCode == Keys.Tab)
				{
					int buyRowIndex = this.fpBuy_Sheet1.ActiveRowIndex;
					int sellRowIndex = this.fpSell_Sheet1.ActiveRowIndex;
					if (this.fpBuy_Sheet1.IsSelected(buyRowIndex, 0))
					{
						buyRowIndex = this.fpBuy_Sheet1.ActiveRowIndex;
						this.fpBuy_Sheet1.ClearSelection();
						this.fpSell.Focus();
						this.fpSell_Sheet1.AddSelection(sellRowIndex, 0, 1, 1);
					}
					else if (this.fpSell_Sheet1.IsSelected(sellRowIndex, 0))
					{
						sellRowIndex = this.fpSell_Sheet1.ActiveRowIndex;
						this.fpSell_Sheet1.ClearSelection();
						this.fpBuy.Focus();
						this.fpBuy_Sheet1.AddSelection(buyRowIndex, 0, 1, 1);
					}
				}
				// This check comes after the Shift branch, so Shift+Delete also reaches the
				// cancel.
				if (e.KeyCode == Keys.Delete)
				{
					this.cmdOrderCancel_Click(this, new EventArgs());
				}
			}
			catch (Exception ex)
			{
				clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Error, "frmPendingOrders_keDown", "frmPendingOrders_keDown", ex, string.Empty, clsConstantsEnums.EnumCriticality.Low, clsConstantsEnums.EnumRespOutputColor.Red, string.Empty, clsConstantsEnums.EnumRequestType.Orders);
			}
		}

		/// <summary>
		/// Socket callbacks can arrive off the UI thread, so the handler calls itself again through
		/// Invoke with the ORSResp delegate and does its UI work only on the second, UI-thread
		/// pass. It then re-enables the buttons. When automatic refresh is on and gbRemoteFlag is
		/// false, it clicks refresh and gives the refresh focus back.
		/// </summary>
		private void mobjMatrixSock_TC_INT_DRV_SPREAD_CANCEL_RESP_Recieved(byte[] data)
		{
			try
			{
				if (base.InvokeRequired)
				{
					base.Invoke(new frmPendingOrders.ORSResp(this.mobjMatrixSock_TC_INT_DRV_SPREAD_CANCEL_RESP_Recieved), new object[] { data });
				}
				else
				{
					this.DisableEnableButtons(true);
					if (clsBALCommon.gobjclsVariable.UserAutoRefOrdersTrd == 1 && !clsVariables.gbRemoteFlag)
					{
						this.cmdRefresh.PerformClick();
						clsMain.gobjFrmMdi.SetAutoRefreshFocus();
					}
				}
			}
			catch (Exception ex)
			{
				clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Error, "frmPendingOrders-mobjMatrixSock_TC_INT_DRV_SPREAD_CANCEL_RESP_Recieved", "frmPendingOrders-mobjMatrixSock_TC_INT_DRV_SPREAD_CANCEL_RESP_Recieved", ex, "", clsConstantsEnums.EnumCriticality.Low, clsConstantsEnums.EnumRespOutputColor.Red, "", clsConstantsEnums.EnumRequestType.OrderBook);
			}
		}

		/// <summary>
		/// Turns the raw bytes into the error structure, shows its message and re-enables the
		/// buttons. When the header sequence number matches the last equity or derivative sequence
		/// and a modify or cancel flag is set, the handler returns before any automatic refresh.
		/// Otherwise it refreshes under the same conditions as the other response handlers.
		/// </summary>
		private void mobjMatrixSock_TC_INT_ERROR_RSP_Received(byte[] data)
		{
			try
			{
				if (base.InvokeRequired)
				{
					base.Invoke(new frmPendingOrders.ORSResp(this.mobjMatrixSock_TC_INT_ERROR_RSP_Received), new object[] { data });
				}
				else
				{
					RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure.INT_ERRORRESPONCESEND errorResponse = default(RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure.INT_ERRORRESPONCESEND);
					errorResponse = StructureFactory<RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure.INT_ERRORRESPONCESEND>.GetStructure(data);
					// Twiddle is called on the structure before any field is read, so the sequence
					// number and message are read only after that call.
					errorResponse.Twiddle();
					if ((clsVariables.SeqNoForEq == errorResponse.IntRespHeader.SeqNo || clsVariables.SeqNoForDrv == errorResponse.IntRespHeader.SeqNo) && (clsVariables.gbModCanBuy || clsVariables.gbModCanSELL))
					{
						this.lblErrMsg.Text = errorResponse.ErrorMessage;
						this.DisableEnableButtons(true);
						return;
					}
					else
					{
						this.lblErrMsg.Text = errorResponse.ErrorMessage;
						this.DisableEnableButtons(true);
					}
					if (clsBALCommon.gobjclsVariable.UserAutoRefOrdersTrd == 1 && !clsVariables.gbRemoteFlag)
					{
						this.cmdRefresh.PerformClick();
						clsMain.gobjFrmMdi.SetAutoRefreshFocus();
					}
				}
			}
			catch (Exception ex)
			{
				clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Error, "frmPendingOrders", "frmPendingOrders_mobjMatrixSock_TC_INT_ERROR_RSP_Received", ex, string.Empty, clsConstantsEnums.EnumCriticality.Low, clsConstantsEnums.EnumRespOutputColor.Red, string.Empty, clsConstantsEnums.EnumRequestType.Orders);
			}
		}

		/// <summary>
		/// Follows the same marshal, re-enable and optional refresh steps as the spread cancel
		/// response, here for a spread modify response.
		/// </summary>
		private void mobjMatrixSock_TC_INT_DRV_SPREAD_MODIFY_RESP_Recieved(byte[] data)
		{
			try
			{
				if (base.InvokeRequired)
				{
					base.Invoke(new frmPendingOrders.ORSResp(this.mobjMatrixSock_TC_INT_DRV_SPREAD_MODIFY_RESP_Recieved), new object[] { data });
				}
				else
				{
					this.DisableEnableButtons(true);
					if (clsBALCommon.gobjclsVariable.UserAutoRefOrdersTrd == 1 && !clsVariables.gbRemoteFlag)
					{
						this.cmdRefresh.PerformClick();
						clsMain.gobjFrmMdi.SetAutoRefreshFocus();
					}
				}
			}
			catch (Exception ex)
			{
				clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Error, "frmPendingOrders", "frmPendingOrders_mobjMatrixSock_TC_INT_DRV_SPREAD_MODIFY_RESP_Recieved", ex, string.Empty, clsConstantsEnums.EnumCriticality.Low, clsConstantsEnums.EnumRespOutputColor.Red, string.Empty, clsConstantsEnums.EnumRequestType.Orders);
			}
		}

		/// <summary>
		/// Follows the same marshal, re-enable and optional refresh steps for an equity order
		/// cancel response. The bytes are not parsed here.
		/// </summary>
		private void mobjMatrixSock_TC_INT_EQU_ORDER_CANCEL_RSP_Recieved(byte[] data)
		{
			try
			{
				if (base.InvokeRequired)
				{
					base.Invoke(new frmPendingOrders.ORSResp(this.mobjMatrixSock_TC_INT_EQU_ORDER_CANCEL_RSP_Recieved), new object[] { data });
				}
				else
				{
					this.DisableEnableButtons(true);
					if (clsBALCommon.gobjclsVariable.UserAutoRefOrdersTrd == 1 && !clsVariables.gbRemoteFlag)
					{
						this.cmdRefresh.PerformClick();
						clsMain.gobjFrmMdi.SetAutoRefreshFocus();
					}
				}
			}
			catch (Exception ex)
			{
				clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Error, "frmPendingOrders", "frmPendingOrders_mobjMatrixSock_TC_INT_EQU_ORDER_CANCEL_RSP_Recieved", ex, string.Empty, clsConstantsEnums.EnumCriticality.Low, clsConstantsEnums.EnumRespOutputColor.Red, string.Empty, clsConstantsEnums.EnumRequestType.Orders);
			}
		}
	}
}
