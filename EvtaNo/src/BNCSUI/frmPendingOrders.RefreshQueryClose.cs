/*
 * Refreshes, re-queries and closes a pending-orders screen that shows buy and sell orders in two
 * FarPoint grids, and handles checkbox clicks on the sell grid. The active mode comes from shared
 * flags on clsBALCommon.gobjclsVariable: spread pending, spread bulk modify, bulk modify, or plain
 * pending. clsVariables.gbRemoteFlag decides whether a refresh fills the grids locally or sends a
 * query request through the MDI parent, clsMain.gobjFrmMdi. Query reopens the matching selection
 * form, hands it this form's held query object or a fresh snapshot, and then closes this form. In
 * either bulk mode, column 0 of the sell grid acts as a row checkbox with a select-all header.
 */
using System;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using RaldeVia.MiraVex;
using FarPoint.Win;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;

namespace EvtaNo.BNCSUI
{
	public partial class frmPendingOrders : Form
	{
		/// <summary>
		/// Reloads the grids for the current mode. Every path first clears both grids and disables
		/// input, then either binds new data or sends a request.
		/// </summary>
		private void cmdRefresh_Click(object sender, EventArgs e)
		{
			try
			{
				string instrumentname1 = string.Empty;
				// Resets the shared query type to the pending-order query. Both bulk branches
				// below replace it with QueryPendingOrdersSP.
				clsBALCommon.gobjclsVariable.Queries = clsBALCommon.gobjclsVariable.QueriesForPendingOrder;
				// Scrolls both grids back to the top-left cell before their data sources are
				// cleared and rebound.
				this.fpBuy.ShowCell(0, 0, 0, 0, 0, 0);
				this.fpSell.ShowCell(0, 0, 0, 0, 0, 0);
				this.cmdRefresh.Enabled = false;
				string errMsg = string.Empty;
				this.fpBuy_Sheet1.DataSource = null;
				this.fpSell_Sheet1.DataSource = null;
				// These controls are disabled while the refresh runs. This method turns them back
				// on itself only in the local spread branch; the spread bulk branch calls
				// DisableEnableButtons(true) instead.
				this.fpSell.Enabled = false;
				this.fpBuy.Enabled = false;
				this.fpBuy.AllowColumnMove = false;
				this.fpSell.AllowColumnMove = false;
				this.pnlButtons.Enabled = false;
				if (clsBALCommon.gobjclsVariable.IsSpreadPendingOrders)
				{
					if (!clsVariables.gbRemoteFlag)
					{
						// PopulateSpreadPendingOrder fills mobjSpreadClientQuery through ref. Its
						// success flag and errMsg go to isSuccessFullSpreadPendingOrd. The grids
						// are rebound from the same object whether or not the call succeeded.
						if (this.PopulateSpreadPendingOrder(ref this.mobjSpreadClientQuery, out errMsg))
						{
							this.isSuccessFullSpreadPendingOrd(true, string.Empty);
						}
						else
						{
							this.isSuccessFullSpreadPendingOrd(false, errMsg);
						}
						this.fpBuy_Sheet1.DataSource = this.mobjSpreadClientQuery.DtSpreadBuyPendOrd;
						this.fpSell_Sheet1.DataSource = this.mobjSpreadClientQuery.DtSpreadSellPendOrd;
						// Saved column layouts are applied after binding, using layout keys
						// specific to this mode. The spread bulk branch uses different keys.
						SettingsManager.LoadFarPointColumnSettting(this.fpBuy_Sheet1, "PENDING_DRV_ORDERS");
						SettingsManager.LoadFarPointColumnSettting(this.fpSell_Sheet1, "PENDING_DRV_ORDERS_SELL");
						instrumentname1 = "SCM_INSTRUMENT_NAME1";
						this.pnlButtons.Enabled = true;
						this.fpBuy.Enabled = true;
						this.fpSell.Enabled = true;
						this.cmdRefresh.Enabled = true;
						this.DisplayFormCaptionForSpread();
						// For each non-empty buy row, the trimmed instrument name in
						// SCM_INSTRUMENT_NAME1 is looked up in GetSegment. When the segment is
						// "F", that row's price cells get doubleCellTypeForCdx. Rows in other
						// segments keep the column's default cell type.
						for (int i = 0; i < this.fpBuy_Sheet1.NonEmptyRowCount; i++)
						{
							if (clsBALCommon.gobjclsVariable.GetSegment[this.fpBuy_Sheet1.Cells[i, this.fpBuy_Sheet1.Columns[instrumentname1].Index].Text.Trim()] == "F")
							{
								// The spread layout formats ORD_SPREAD_PRICE_DIFF,
								// ORD_TRIGGER_PRICE and SCM_STRIKE_PRICE1. The other layout
								// formats ORD_ORDER_PRICE, STRIKE_PRICE and ORD_TRIGGER_PRICE.
								if (clsBALCommon.gobjclsVariable.IsSpreadPendingOrders || clsBALCommon.gobjclsVariable.IsSpreadBulkModifyClick == 1)
								{
									this.fpBuy_Sheet1.Cells[i, this.fpBuy_Sheet1.Columns["ORD_SPREAD_PRICE_DIFF"].Index].CellType = clsBALCommon.doubleCellTypeForCdx;
									this.fpBuy_Sheet1.Cells[i, this.fpBuy_Sheet1.Columns["ORD_TRIGGER_PRICE"].Index].CellType = clsBALCommon.doubleCellTypeForCdx;
									this.fpBuy_Sheet1.Cells[i, this.fpBuy_Sheet1.Columns["SCM_STRIKE_PRICE1"].Index].CellType = clsBALCommon.doubleCellTypeForCdx;
								}
								else
								{
									this.fpBuy_Sheet1.Cells[i, this.fpBuy_Sheet1.Columns["ORD_ORDER_PRICE"].Index].CellType = clsBALCommon.doubleCellTypeForCdx;
									this.fpBuy_Sheet1.Cells[i, this.fpBuy_Sheet1.Columns["STRIKE_PRICE"].Index].CellType = clsBALCommon.doubleCellTypeForCdx;
									this.fpBuy_Sheet1.Cells[i, this.fpBuy_Sheet1.Columns["ORD_TRIGGER_PRICE"].Index].CellType = clsBALCommon.doubleCellTypeForCdx;
								}
							}
						}
						// Applies the same segment-based formatting to the sell grid, row by row.
						for (int j = 0; j < this.fpSell_Sheet1.NonEmptyRowCount; j++)
						{
							if (clsBALCommon.gobjclsVariable.GetSegment[this.fpSell_Sheet1.Cells[j, this.fpSell_Sheet1.Columns[instrumentname1].Index].Text.Trim()] == "F")
							{
								if (clsBALCommon.gobjclsVariable.IsSpreadPendingOrders || clsBALCommon.gobjclsVariable.IsSpreadBulkModifyClick == 1)
								{
									this.fpSell_Sheet1.Cells[j, this.fpSell_Sheet1.Columns["ORD_SPREAD_PRICE_DIFF"].Index].CellType = clsBALCommon.doubleCellTypeForCdx;
									this.fpSell_Sheet1.Cells[j, this.fpSell_Sheet1.Columns["ORD_TRIGGER_PRICE"].Index].CellType = clsBALCommon.doubleCellTypeForCdx;
									this.fpSell_Sheet1.Cells[j, this.fpSell_Sheet1.Columns["SCM_STRIKE_PRICE1"].Index].CellType = clsBALCommon.doubleCellTypeForCdx;
								}
								else
								{
									this.fpSell_Sheet1.Cells[j, this.fpSell_Sheet1.Columns["ORD_ORDER_PRICE"].Index].CellType = clsBALCommon.doubleCellTypeForCdx;
									this.fpSell_Sheet1.Cells[j, this.fpSell_Sheet1.Columns["STRIKE_PRICE"].Index].CellType = clsBALCommon.doubleCellTypeForCdx;
									this.fpSell_Sheet1.Cells[j, this.fpSell_Sheet1.Columns["ORD_TRIGGER_PRICE"].Index].CellType = clsBALCommon.doubleCellTypeForCdx;
								}
							}
						}
					}
					else
					{
						string timeOut = string.Empty;
						this.PendingRefreshOrders = default(PendingOrdersSnapShot);
						// In remote mode the refresh repeats the last request, using parameters
						// the MDI parent holds.
						this.PendingRefreshOrders = clsMain.gobjFrmMdi.GetRefreshParameters();
						// The trimmed order status is mapped through dictPendingOrderStatus, and
						// the mapped value is passed as the fifth request argument. An unmapped
						// status sends an empty string.
						if (clsConstantsEnums.dictPendingOrderStatus.ContainsKey(this.PendingRefreshOrders.ordstatus.Trim()))
						{
							timeOut = clsConstantsEnums.dictPendingOrderStatus[this.PendingRefreshOrders.ordstatus.Trim()].ToString().Trim();
						}
						// The spread remote request passes 0 as the last argument, where the plain
						// remote request passes clsVariables.orderTypeFilter.
						clsMain.gobjFrmMdi.SendQueryRequest(this.PendingRefreshOrders.lnQryTcode, this.PendingRefreshOrders.Exch, this.PendingRefreshOrders.Book, this.PendingRefreshOrders.ClientId, timeOut, "1L", this.PendingRefreshOrders.Segment, this.PendingRefreshOrders.Product, this.PendingRefreshOrders.OMSId, this.PendingRefreshOrders.exchseg, this.PendingRefreshOrders.requestOrderNo, 0);
					}
				}
				else if (clsBALCommon.gobjclsVariable.IsSpreadBulkModifyClick == 1)
				{
					// Spread bulk modification always fills the grids locally; this branch does
					// not check gbRemoteFlag.
					clsBALCommon.gobjclsVariable.Queries = clsConstantsEnums.EnumQueries.QueryPendingOrdersSP;
					if (this.PopulateSpreadPendingOrder(ref this.mobjSpreadClientQuery, out errMsg))
					{
						this.isSuccessFullSpreadPendingOrd(true, string.Empty);
					}
					else
					{
						this.isSuccessFullSpreadPendingOrd(false, errMsg);
					}
					instrumentname1 = "SCM_INSTRUMENT_NAME1";
					this.fpBuy_Sheet1.DataSource = this.mobjSpreadClientQuery.DtSpreadBuyPendOrd;
					this.fpSell_Sheet1.DataSource = this.mobjSpreadClientQuery.DtSpreadSellPendOrd;
					// Uses the bulk-specific layout keys, so the bulk grid layouts are saved and
					// loaded separately from the spread pending ones.
					SettingsManager.LoadFarPointColumnSettting(this.fpBuy_Sheet1, "SPREAD_PENDING_ORDERS_BULK_BUY");
					SettingsManager.LoadFarPointColumnSettting(this.fpSell_Sheet1, "SPREAD_PENDING_ORDERS_BULK_SELL");
					this.DisplayFormCaptionForSpread();
					this.DisableEnableButtons(true);
					// Applies the same per-row "F" segment formatting as the spread pending
					// branch, to both grids.
					for (int k = 0; k < this.fpBuy_Sheet1.NonEmptyRowCount; k++)
					{
						if (clsBALCommon.gobjclsVariable.GetSegment[this.fpBuy_Sheet1.Cells[k, this.fpBuy_Sheet1.Columns[instrumentname1].Index].Text.Trim()] == "F")
						{
							if (clsBALCommon.gobjclsVariable.IsSpreadPendingOrders || clsBALCommon.gobjclsVariable.IsSpreadBulkModifyClick == 1)
							{
								this.fpBuy_Sheet1.Cells[k, this.fpBuy_Sheet1.Columns["ORD_SPREAD_PRICE_DIFF"].Index].CellType = clsBALCommon.doubleCellTypeForCdx;
								this.fpBuy_Sheet1.Cells[k, this.fpBuy_Sheet1.Columns["ORD_TRIGGER_PRICE"].Index].CellType = clsBALCommon.doubleCellTypeForCdx;
								this.fpBuy_Sheet1.Cells[k, this.fpBuy_Sheet1.Columns["SCM_STRIKE_PRICE1"].Index].CellType = clsBALCommon.doubleCellTypeForCdx;
							}
							else
							{
								this.fpBuy_Sheet1.Cells[k, this.fpBuy_Sheet1.Columns["ORD_ORDER_PRICE"].Index].CellType = clsBALCommon.doubleCellTypeForCdx;
								this.fpBuy_Sheet1.Cells[k, this.fpBuy_Sheet1.Columns["STRIKE_PRICE"].Index].CellType = clsBALCommon.doubleCellTypeForCdx;
								this.fpBuy_Sheet1.Cells[k, this.fpBuy_Sheet1.Columns["ORD_TRIGGER_PRICE"].Index].CellType = clsBALCommon.doubleCellTypeForCdx;
							}
						}
					}
					for (int l = 0; l < this.fpSell_Sheet1.NonEmptyRowCount; l++)
					{
						if (clsBALCommon.gobjclsVariable.GetSegment[this.fpSell_Sheet1.Cells[l, this.fpSell_Sheet1.Columns[instrumentname1].Index].Text.Trim()] == "F")
						{
							if (clsBALCommon.gobjclsVariable.IsSpreadPendingOrders || clsBALCommon.gobjclsVariable.IsSpreadBulkModifyClick == 1)
							{
								this.fpSell_Sheet1.Cells[l, this.fpSell_Sheet1.Columns["ORD_SPREAD_PRICE_DIFF"].Index].CellType = clsBALCommon.doubleCellTypeForCdx;
								this.fpSell_Sheet1.Cells[l, this.fpSell_Sheet1.Columns["ORD_TRIGGER_PRICE"].Index].CellType = clsBALCommon.doubleCellTypeForCdx;
								this.fpSell_Sheet1.Cells[l, this.fpSell_Sheet1.Columns["SCM_STRIKE_PRICE1"].Index].CellType = clsBALCommon.doubleCellTypeForCdx;
							}
							else
							{
								this.fpSell_Sheet1.Cells[l, this.fpSell_Sheet1.Columns["ORD_ORDER_PRICE"].Index].CellType = clsBALCommon.doubleCellTypeForCdx;
								this.fpSell_Sheet1.Cells[l, this.fpSell_Sheet1.Columns["STRIKE_PRICE"].Index].CellType = clsBALCommon.doubleCellTypeForCdx;
								this.fpSell_Sheet1.Cells[l, this.fpSell_Sheet1.Columns["ORD_TRIGGER_PRICE"].Index].CellType = clsBALCommon.doubleCellTypeForCdx;
							}
						}
					}
				}
				else if (clsBALCommon.gobjclsVariable.IsBulkModifyClick == 1)
				{
					clsBALCommon.gobjclsVariable.Queries = clsConstantsEnums.EnumQueries.QueryPendingOrdersSP;
					// The btnLinkOI button is hidden whenever bulk modification is refreshed.
					this.btnLinkOI.Visible = false;
					if (!clsVariables.gbRemoteFlag)
					{
						// PopulatePendingOrder fills the grids through mobjQuery; this method does
						// no formatting or re-enabling afterwards.
						this.PopulatePendingOrder(ref this.mobjQuery);
					}
					else
					{
						this.PendingRefreshOrders = default(PendingOrdersSnapShot);
						this.PendingRefreshOrders = clsMain.gobjFrmMdi.GetRefreshParameters();
						// Unlike the other remote branches, this request passes ordstatus unmapped
						// and untrimmed, together with the order type filter.
						clsMain.gobjFrmMdi.SendQueryRequest(this.PendingRefreshOrders.lnQryTcode, this.PendingRefreshOrders.Exch, this.PendingRefreshOrders.Book, this.PendingRefreshOrders.ClientId, this.PendingRefreshOrders.ordstatus, "1L", this.PendingRefreshOrders.Segment, this.PendingRefreshOrders.Product, this.PendingRefreshOrders.OMSId, this.PendingRefreshOrders.exchseg, this.PendingRefreshOrders.requestOrderNo, clsVariables.orderTypeFilter);
					}
				}
				else if (!clsVariables.gbRemoteFlag)
				{
					this.PopulatePendingOrder(ref this.mobjQuery);
				}
				else
				{
					// The plain remote refresh maps the status the same way as the spread remote
					// branch. It sends orderTypeFilter as the last argument.
					string timeOut2 = string.Empty;
					this.PendingRefreshOrders = default(PendingOrdersSnapShot);
					this.PendingRefreshOrders = clsMain.gobjFrmMdi.GetRefreshParameters();
					if (clsConstantsEnums.dictPendingOrderStatus.ContainsKey(this.PendingRefreshOrders.ordstatus.Trim()))
					{
						timeOut2 = clsConstantsEnums.dictPendingOrderStatus[this.PendingRefreshOrders.ordstatus.Trim()].ToString().Trim();
					}
					clsMain.gobjFrmMdi.SendQueryRequest(this.PendingRefreshOrders.lnQryTcode, this.PendingRefreshOrders.Exch, this.PendingRefreshOrders.Book, this.PendingRefreshOrders.ClientId, timeOut2, "1L", this.PendingRefreshOrders.Segment, this.PendingRefreshOrders.Product, this.PendingRefreshOrders.OMSId, this.PendingRefreshOrders.exchseg, this.PendingRefreshOrders.requestOrderNo, clsVariables.orderTypeFilter);
				}
			}
			catch (Exception ex)
			{
				// Any exception is logged at High criticality as a client query error and is not
				// rethrown out of the click handler.
				clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Client, "frmPendingOrders-cmdRefresh_Click", "frmPendingOrders-cmdRefresh_Click", ex, string.Empty, clsConstantsEnums.EnumCriticality.High, clsConstantsEnums.EnumRespOutputColor.Error, string.Empty, clsConstantsEnums.EnumRequestType.Query);
			}
		}

		/// <summary>
		/// Opens the selection form that matches the current mode, seeds it with this form's
		/// criteria, and then closes this form.
		/// </summary>
		private void cmdQuery_Click(object sender, EventArgs e)
		{
			try
			{
				if (!clsVariables.gbRemoteFlag)
				{
					// In local mode both grid layouts are saved before the form closes, so they
					// can be restored on the next load.
					this.SaveBuySpreadSettings();
					this.SaveSellSpreadSettings();
					if (clsBALCommon.gobjclsVariable.IsSpreadPendingOrders)
					{
						// The selection form is opened first, so _objfrmSpreadClientQuery exists
						// when PopulateDetails receives the held spread query object and the
						// stored spread parameters.
						clsMain.gobjFrmMdi.OpenSpreadClientQuery(clsConstantsEnums.EnumQueries.QueryPendingOrders, "Spread Pending Order Selection");
						clsMain.gobjFrmMdi._objfrmSpreadClientQuery.PopulateDetails(this.mobjSpreadClientQuery);
						clsMain.gobjFrmMdi._objfrmSpreadClientQuery.PopulateClientQueryDetails(clsMain.gobjFrmMdi.GetClientQuerySpreadParameters());
					}
					else if (clsBALCommon.gobjclsVariable.IsSpreadBulkModifyClick == 1)
					{
						clsBALCommon.gobjclsVariable.IsSpreadBulkModifyClick = 1;
						clsMain.gobjFrmMdi.OpenSpreadClientQuery(clsConstantsEnums.EnumQueries.QueryPendingOrdersSP, "Spread Bulk Modification/Cancellation");
						clsMain.gobjFrmMdi._objfrmSpreadClientQuery.PopulateDetails(this.mobjSpreadClientQuery);
						clsMain.gobjFrmMdi._objfrmSpreadClientQuery.PopulateClientQueryDetails(clsMain.gobjFrmMdi.GetClientQuerySpreadParameters());
					}
					else if (clsBALCommon.gobjclsVariable.IsBulkModifyClick == 1)
					{
						clsBALCommon.gobjclsVariable.IsBulkModifyClick = 1;
						clsMain.gobjFrmMdi.OpenClientQuery(clsConstantsEnums.EnumQueries.QueryPendingOrdersSP, "Bulk Modification and Cancellation");
						// The non-spread selection form is seeded from mobjQuery, which holds the
						// criteria used for the last local fill.
						clsMain.gobjFrmMdi._objfrmClientQuery.PopulateDetails(this.mobjQuery);
					}
					else
					{
						clsMain.gobjFrmMdi.OpenClientQuery(clsConstantsEnums.EnumQueries.QueryPendingOrders, "Pending Order Selection");
						clsMain.gobjFrmMdi._objfrmClientQuery.PopulateDetails(this.mobjQuery);
					}
				}
				else if (clsBALCommon.gobjclsVariable.IsBulkModifyClick == 1)
				{
					clsBALCommon.gobjclsVariable.IsBulkModifyClick = 1;
					clsMain.gobjFrmMdi.OpenClientQuery(clsConstantsEnums.EnumQueries.QueryPendingOrdersSP, "Bulk Modification and Cancellation");
					// Remote selection forms are seeded from a parameter snapshot taken from the
					// MDI parent, passed to PopulateD2C1Details.
					this.QuerySnapshot = default(OrdersQuerySnapShot);
					this.QuerySnapshot = clsMain.gobjFrmMdi.GetQueryParameters();
					clsMain.gobjFrmMdi._objfrmClientQuery.PopulateD2C1Details(this.QuerySnapshot);
				}
				else if (clsBALCommon.gobjclsVariable.IsSpreadPendingOrders)
				{
					clsMain.gobjFrmMdi.OpenSpreadClientQuery(clsConstantsEnums.EnumQueries.QueryPendingOrders, "Spread Pending Order Selection");
					clsMain.gobjFrmMdi._objfrmSpreadClientQuery.PopulateClientQueryDetails(clsMain.gobjFrmMdi.GetClientQuerySpreadParameters());
				}
				else
				{
					clsMain.gobjFrmMdi.OpenClientQuery(clsConstantsEnums.EnumQueries.QueryPendingOrders, "Pending Order Selection");
					this.QuerySnapshot = default(OrdersQuerySnapShot);
					this.QuerySnapshot = clsMain.gobjFrmMdi.GetQueryParameters();
					clsMain.gobjFrmMdi._objfrmClientQuery.PopulateD2C1Details(this.QuerySnapshot);
				}
				// Close runs only after the selection form has been populated, because the
				// populate calls read this form's fields.
				this.Close();
				base.Dispose();
			}
			catch (Exception ex)
			{
				clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Client, "frmPendingOrders-cmdQuery_Click", "frmPendingOrders-cmdQuery_Click", ex, string.Empty, clsConstantsEnums.EnumCriticality.High, clsConstantsEnums.EnumRespOutputColor.Error, string.Empty, clsConstantsEnums.EnumRequestType.Query);
			}
		}

		/// <summary>
		/// Closes the form. It saves both grid layouts first only when clsVariables.gsD2C1 is
		/// non-zero.
		/// </summary>
		private void cmdClose_Click(object sender, EventArgs e)
		{
			try
			{
				if (clsVariables.gsD2C1 != 0)
				{
					this.SaveBuySpreadSettings();
					this.SaveSellSpreadSettings();
				}
				this.Close();
			}
			catch (Exception ex)
			{
				clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Client, "frmPendingOrders-cmdClose_Click", "frmPendingOrders-cmdClose_Click", ex, string.Empty, clsConstantsEnums.EnumCriticality.High, clsConstantsEnums.EnumRespOutputColor.Error, string.Empty, clsConstantsEnums.EnumRequestType.Query);
			}
		}

		/// <summary>
		/// Keeps the checkbox column of the sell grid consistent in either bulk mode. In other
		/// modes, clicks do nothing here.
		/// </summary>
		private void fpSell_CellClick(object sender, CellClickEventArgs e)
		{
			try
			{
				if (clsBALCommon.gobjclsVariable.IsBulkModifyClick == 1 || clsBALCommon.gobjclsVariable.IsSpreadBulkModifyClick == 1)
				{
					if (e.ColumnHeader)
					{
						// A click on the header of column 0 flips the select-all value at header
						// cell [0,0] and copies it to every row's checkbox.
						if (e.Column == 0)
						{
							// For example, when the header is true it becomes false, and each row
							// with a value in column 1 is unchecked. Rows with no value in column
							// 1 are left untouched.
							if (Convert.ToBoolean(this.fpSell_Sheet1.ColumnHeader.Cells[0, 0].Value))
							{
								this.fpSell_Sheet1.ColumnHeader.Cells[0, 0].Value = false;
								for (int i = 0; i < this.fpSell_Sheet1.RowCount; i++)
								{
									if (this.fpSell_Sheet1.Cells[i, 1].Value != null)
									{
										this.fpSell_Sheet1.Cells[i, 0].Value = false;
									}
								}
							}
							else
							{
								this.fpSell_Sheet1.ColumnHeader.Cells[0, 0].Value = true;
								for (int j = 0; j < this.fpSell_Sheet1.RowCount; j++)
								{
									if (this.fpSell_Sheet1.Cells[j, 1].Value != null)
									{
										this.fpSell_Sheet1.Cells[j, 0].Value = true;
									}
								}
							}
						}
					}
					else
					{
						// A body click acts only when it lands in column 0 on an unlocked cell.
						// The loop just finds the row matching e.Row.
						for (int k = 0; k < this.fpSell_Sheet1.RowCount; k++)
						{
							if (e.Column == 0 && k == e.Row && !this.fpSell_Sheet1.Cells[k, 0].Locked)
							{
								// Unchecking a row also clears the select-all header, since no
								// longer every row is selected.
								if (Convert.ToBoolean(this.fpSell_Sheet1.Cells[k, 0].Value))
								{
									this.fpSell_Sheet1.Cells[k, 0].Value = false;
									if (Convert.ToBoolean(this.fpSell_Sheet1.ColumnHeader.Cells[0, 0].Value))
									{
										this.fpSell_Sheet1.ColumnHeader.Cells[0, 0].Value = false;
									}
								}
								else
								{
									this.fpSell_Sheet1.Cells[k, 0].Value = true;
									// After a row is checked, the checked boxes among the
									// non-empty rows are counted. For example, with three
									// non-empty rows of which two were already checked, checking
									// the third gives num 3, which equals NonEmptyRowCount 3, so
									// the header is set to true.
									int num = 0;
									int l = 0;
									while (l < this.fpSell_Sheet1.NonEmptyRowCount)
									{
										if (Convert.ToBoolean(this.fpSell_Sheet1.Cells[l, 0].Value))
										{
											num++;
										}
										l++;
									}
									if (num == this.fpSell_Sheet1.NonEmptyRowCount)
									{
										this.fpSell_Sheet1.ColumnHeader.Cells[0, 0].Value = true;
									}
								}
							}
						}
					}
				}
			}
			catch (Exception ex)
			{
				// Click errors are logged the same way as in the other handlers and then
				// swallowed.
				clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Client, "frmPendingOrders-fpSell_CellClick", "frmPendingOrders-fpSell_CellClick", ex, string.Empty, clsConstantsEnums.EnumCriticality.High, clsConstantsEnums.EnumRespOutputColor.Error, string.Empty, clsConstantsEnums.EnumRequestType.Query);
			}
		}
	}
}
