/*
 * Loads the buy and sell pending orders into two grids, starts a market-data subscription for
 * every listed order, and cancels the order in a grid's active row. GetPendingOrdersForNetPosition
 * runs the two queries, reshapes the date columns, binds the tables and then walks the bound rows
 * to set cell types and start subscriptions. Cancellation starts in btnOrderCancel_Click, reached
 * by a click or through the Shift+F1 key handlers, which first set buySheetSelected and
 * sellSheetSelected to choose the grid. Both cancel paths read the active row and pass
 * CheckModCanStatus and CheckSession before sending through the main window; DisableEnableButtons
 * locks and unlocks the net-position controls around those steps. UpdateForm lets other threads
 * request an auto refresh on the UI thread.
 */
using System;
using System.CodeDom.Compiler;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using RaldeVia.MiraVex;
using FarPoint.Win.Spread;

namespace EvtaNo.BNCSUI
{
	public partial class frmNetPosition : Form
	{
		#region CODE FOR GETTING PENDING ORDERS WHICH WILL LATER BE MONITORED
		
		/// <summary>
		/// Any exception in the query, formatting or subscription steps is logged to file and the
		/// method returns, so the grids can be left partly bound or partly subscribed.
		/// </summary>
		private void GetPendingOrdersForNetPosition()
		{
			try
			{
				System.Data.DataTable dtbl = new System.Data.DataTable();
				System.Data.DataTable dtbl1 = new System.Data.DataTable();
				string strSQL = string.Empty;
					// Switches the shared query mode to part queries before the pending-order text
					// is built. The previous sort list is kept in SortingList, and then both the
					// buy and sell sorts are forced to last update time, then symbol.
					clsBALCommon.gobjclsVariable.Queries = clsConstantsEnums.EnumQueries.PartQueries;
					mobjQuery.GetPartQueriesPendingOrders();
					SortingList = mobjQuery.sortlist;
					mobjQuery.sortlist = "LAST_UPDT_TIME,SYMBOL";
					mobjQuery.sortlistSell = "LAST_UPDT_TIME,SYMBOL";
					
					// 'B' builds the buy-side query; the same object later builds the 'S' sell
					// query with the sort set above.
					strSQL = mobjQuery.GetOrderWholeQuery("B");
					dtbl = clsBALCommon.gobjclsFunction.ExecuteReader(strSQL);
					
					for (int iRow = 0; iRow <= dtbl.Rows.Count - 1; iRow++)
					{
						// Non-blank expiry values are reparsed and rewritten as day, abbreviated
						// month and four-digit year joined by hyphens; blank ones become empty
						// strings. If parsing fails, TryParse leaves the default DateTime, and
						// that default is what gets written.
						if (!string.IsNullOrEmpty(dtbl.Rows[iRow]["EXPIRY_DATE"].ToString().Trim()))
						{
							System.DateTime expiryDate;
							DateTime.TryParse(dtbl.Rows[iRow]["EXPIRY_DATE"].ToString(), out expiryDate);
							dtbl.Rows[iRow]["EXPIRY_DATE"] = expiryDate.ToString("dd MMM yyyy").Replace(' ', '-');
						}
						else
						{
							dtbl.Rows[iRow]["EXPIRY_DATE"] = string.Empty;
						}

						// Only a GTC flag of exactly '1' keeps a good-till date, written with
						// spaces rather than hyphens; a blank or any other flag shows 'NA'. Both
						// columns are overwritten in place, so the bound table no longer holds the
						// raw values.
						if (string.IsNullOrEmpty(dtbl.Rows[iRow]["ORD_GTC_FLG"].ToString().Trim()) || dtbl.Rows[iRow]["ORD_GTC_FLG"].ToString().Trim() != "1")
						{
							dtbl.Rows[iRow]["ORD_GOOD_TILL_DATE"] = "NA";
						}
						else
						{
							System.DateTime goodTillDate;
							DateTime.TryParse(dtbl.Rows[iRow]["ORD_GOOD_TILL_DATE"].ToString(), out goodTillDate);
							dtbl.Rows[iRow]["ORD_GOOD_TILL_DATE"] = goodTillDate.ToString("dd MMM yyyy");
						}
					}
				
				strSQL = string.Empty;
				strSQL = mobjQuery.GetOrderWholeQuery("S");
				dtbl1 = clsBALCommon.gobjclsFunction.ExecuteReader(strSQL);
					
				// The sell rows get the same reshaping as the buy rows.
				for (int iRow = 0; iRow <= dtbl1.Rows.Count - 1; iRow++)
				{
					if (!string.IsNullOrEmpty(dtbl1.Rows[iRow]["EXPIRY_DATE"].ToString().Trim()))
					{
						System.DateTime expiryDate;
						DateTime.TryParse(dtbl1.Rows[iRow]["EXPIRY_DATE"].ToString(), out expiryDate);
						dtbl1.Rows[iRow]["EXPIRY_DATE"] = expiryDate.ToString("dd MMM yyyy").Replace(' ', '-');
					}
					else
					{
						dtbl1.Rows[iRow]["EXPIRY_DATE"] = string.Empty;
					}

					if (string.IsNullOrEmpty(dtbl1.Rows[iRow]["ORD_GTC_FLG"].ToString().Trim()) || dtbl1.Rows[iRow]["ORD_GTC_FLG"].ToString().Trim() != "1")
					{
						dtbl1.Rows[iRow]["ORD_GOOD_TILL_DATE"] = "NA";
					}
					else
					{
						System.DateTime goodTillDate;
						DateTime.TryParse(dtbl1.Rows[iRow]["ORD_GOOD_TILL_DATE"].ToString(), out goodTillDate);
						dtbl1.Rows[iRow]["ORD_GOOD_TILL_DATE"] = goodTillDate.ToString("dd MMM yyyy");
					}
				}
					
				// Binding replaces the rows shown before, and every loop below reads from the
				// bound grids rather than from the tables.
				fpBuySpread_Sheet1.DataSource = dtbl;
				fpSellSpread_Sheet1.DataSource = dtbl1;
					
				// Column settings are applied after binding, under separate keys for the buy and
				// sell grids.
				SettingsManager.LoadFarPointColumnSettting(this.fpBuySpread_Sheet1, "PENDING_ORDERS");
				SettingsManager.LoadFarPointColumnSettting(this.fpSellSpread_Sheet1, "PENDING_ORDERS_SELL");
				
				for (int iRow1 = 0; iRow1 <= fpBuySpread_Sheet1.NonEmptyRowCount - 1; iRow1++)
				{
					// Rows whose instrument maps to segment 'F' get
					// clsBALCommon.doubleCellTypeForCdx on the order, strike and trigger price
					// columns; other rows keep the column's cell type.
					if (clsBALCommon.gobjclsVariable.GetSegment[fpBuySpread_Sheet1.Cells[iRow1, fpBuySpread_Sheet1.Columns["INSTRUMENT"].Index].Text.Trim()] == "F")
					{
						fpBuySpread_Sheet1.Cells[iRow1, fpBuySpread_Sheet1.Columns["ORD_ORDER_PRICE"].Index].CellType = clsBALCommon.doubleCellTypeForCdx;
						fpBuySpread_Sheet1.Cells[iRow1, fpBuySpread_Sheet1.Columns["STRIKE_PRICE"].Index].CellType = clsBALCommon.doubleCellTypeForCdx;
						fpBuySpread_Sheet1.Cells[iRow1, fpBuySpread_Sheet1.Columns["ORD_TRIGGER_PRICE"].Index].CellType = clsBALCommon.doubleCellTypeForCdx;
					}
				}
					
				for (int iRow1 = 0; iRow1 <= fpSellSpread_Sheet1.NonEmptyRowCount - 1; iRow1++)
				{
					if (clsBALCommon.gobjclsVariable.GetSegment[fpSellSpread_Sheet1.Cells[iRow1, fpSellSpread_Sheet1.Columns["INSTRUMENT"].Index].Text.Trim()] == "F")
					{
						fpSellSpread_Sheet1.Cells[iRow1, fpSellSpread_Sheet1.Columns["ORD_ORDER_PRICE"].Index].CellType = clsBALCommon.doubleCellTypeForCdx;
						fpSellSpread_Sheet1.Cells[iRow1, fpSellSpread_Sheet1.Columns["STRIKE_PRICE"].Index].CellType = clsBALCommon.doubleCellTypeForCdx;
						fpSellSpread_Sheet1.Cells[iRow1, fpSellSpread_Sheet1.Columns["ORD_TRIGGER_PRICE"].Index].CellType = clsBALCommon.doubleCellTypeForCdx;
					}
				}
				
				// Two organisation codes show the ORD_ALGO_FLAG column in both grids and relabel
				// it 'SOR Status'; for any other organisation the column is left unchanged here.
				if (clsVariables.gstrOrganisation == "LANNELIA" || clsVariables.gstrOrganisation == "FENSANOR")
				{
					fpBuySpread_Sheet1.Columns["ORD_ALGO_FLAG"].Visible = true;
					fpBuySpread_Sheet1.Columns["ORD_ALGO_FLAG"].Label = "SOR Status";
					fpSellSpread_Sheet1.Columns["ORD_ALGO_FLAG"].Visible = true;
					fpSellSpread_Sheet1.Columns["ORD_ALGO_FLAG"].Label = "SOR Status";
				}

				if (fpBuySpread_Sheet1.Rows.Count > 0)
				{

					string strExchangeID = string.Empty;
					string strSplitStrtegy = string.Empty;
					string strSecurityID = string.Empty;
					string strBookType = string.Empty;

					// Each buy row starts a market-watch subscription keyed by exchange, security
					// ID, book type and instrument. Book type RL is sent as NL, SS rows go to the
					// spread feed and all other rows go to the regular feed. A null cell in any of
					// these columns throws on ToString and ends the whole method through the
					// catch.
					for (int Temp = 0; Temp <= fpBuySpread_Sheet1.Rows.Count - 1; Temp++)
					{
						strExchangeID = (fpBuySpread_Sheet1.Cells[Temp, fpBuySpread_Sheet1.Columns["ORD_EXCH_ID"].Index].Value).ToString();
						strSplitStrtegy = (fpBuySpread_Sheet1.Cells[Temp, fpBuySpread_Sheet1.Columns["INSTRUMENT"].Index].Value).ToString();
						strSecurityID = (fpBuySpread_Sheet1.Cells[Temp, fpBuySpread_Sheet1.Columns["ORD_SEM_SMST_SECURITY_ID"].Index].Value).ToString();
						strBookType = (fpBuySpread_Sheet1.Cells[Temp, fpBuySpread_Sheet1.Columns["ORD_BTM_BOOK_TYPE"].Index].Value).ToString();

						if (strBookType == "RL")
						{
							strBookType = "NL";
						}

						if (strBookType != "SS")
						{
							Start_MktWatch_Tcp(strExchangeID, strSecurityID, strBookType, strSplitStrtegy);
						}
						else
						{
							Start_SpreadMktWatch_Tcp(strExchangeID, strSecurityID, strBookType, strSplitStrtegy);
						}
					}
				}

				if (fpSellSpread_Sheet1.Rows.Count > 0)
				{
					string strExchangeID = string.Empty;
					string strSplitStrtegy = string.Empty;
					string strSecurityID = string.Empty;
					string strBookType = string.Empty;

					// Sell rows are subscribed the same way as buy rows.
					for (int Temp = 0; Temp <= fpSellSpread_Sheet1.Rows.Count - 1; Temp++)
					{
						strExchangeID = (fpSellSpread_Sheet1.Cells[Temp, fpSellSpread_Sheet1.Columns["ORD_EXCH_ID"].Index].Value).ToString();
						strSplitStrtegy = (fpSellSpread_Sheet1.Cells[Temp, fpSellSpread_Sheet1.Columns["INSTRUMENT"].Index].Value).ToString();
						strSecurityID = (fpSellSpread_Sheet1.Cells[Temp, fpSellSpread_Sheet1.Columns["ORD_SEM_SMST_SECURITY_ID"].Index].Value).ToString();
						strBookType = (fpSellSpread_Sheet1.Cells[Temp, fpSellSpread_Sheet1.Columns["ORD_BTM_BOOK_TYPE"].Index].Value).ToString();

						if (strBookType == "RL")
						{
							strBookType = "NL";
						}

						if (strBookType != "SS")
						{
							Start_MktWatch_Tcp(strExchangeID, strSecurityID, strBookType, strSplitStrtegy);
						}
						else
						{
							Start_SpreadMktWatch_Tcp(strExchangeID, strSecurityID, strBookType, strSplitStrtegy);
						}
					}
				}
			}
			catch (Exception objException)
			{
				clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.FileLOG, "frmNetPositions", "frmNetPositions_GetPendingOrdersForNetPosition", objException, string.Empty, clsConstantsEnums.EnumCriticality.NonCritical, clsConstantsEnums.EnumRespOutputColor.RED, string.Empty, clsConstantsEnums.EnumRequestType.Database);
			}
		}
		#endregion
		#region shortcuts for ord cancel and modify
		
		/// <summary>
		/// Shift+F1 cancels and Shift+F2 modifies. For Shift+F1 the sheet flags are set before the
		/// click, so the cancel acts on this sheet.
		/// </summary>
		private void fpBuySpread_KeyUp(object sender, KeyEventArgs e)
		{
			if (e.Shift)
			{
				if (e.KeyCode == Keys.F1)
				{
					buySheetSelected = true;
					sellSheetSelected = false;
					btnOrderCancel.PerformClick();
					return;
				}
				else if (e.KeyCode == Keys.F2)
				{
					// For Shift+F2 the click runs before the flags change, so the modify handler
					// sees the sheet flags as they were before this key press.
					btnOrdModify.PerformClick();
					buySheetSelected = true;
					sellSheetSelected = false;
					return;
				}
			}

		}
		#endregion
		#region ORDER CANCEL
		
		/// <summary>
		/// With neither sheet flag set, the buy grid is used for the plain cancel and no spread
		/// cancel is tried. When IsSpreadPendingOrders is set, the same active row is also passed
		/// to the spread cancel after the plain cancel, so both paths run their own checks and
		/// messages on it.
		/// </summary>
		private void btnOrderCancel_Click(System.Object eventSender, System.EventArgs eventArgs)
		{
			try
			{
				if (buySheetSelected == true)
				{
					PopulateOrderCancellation(fpBuySpread.ActiveSheet);
				}
				else if (sellSheetSelected == true)
				{
					PopulateOrderCancellation(fpSellSpread.ActiveSheet);
				}
				else
				{
					PopulateOrderCancellation(fpBuySpread.ActiveSheet);
				}
				
				if (clsBALCommon.gobjclsVariable.IsSpreadPendingOrders && buySheetSelected == true)
				{
					PopulateSpreadOrderCancellation(clsConstantsEnums.EnumOrderMode.DIRECT_STR, fpBuySpread.ActiveSheet);
				}
				else if (clsBALCommon.gobjclsVariable.IsSpreadPendingOrders && sellSheetSelected == true)
				{
					PopulateSpreadOrderCancellation(clsConstantsEnums.EnumOrderMode.DIRECT_STR, fpSellSpread.ActiveSheet);
				}
			}
			catch (Exception objException)
			{
				clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.FileLOG, "frmNetPosition_btnOrderCancel_Click", "frmNetPosition_PopulateOrderCancellation", objException, "", clsConstantsEnums.EnumCriticality.NonCritical, clsConstantsEnums.EnumRespOutputColor.RED, "", clsConstantsEnums.EnumRequestType.GUI);
			}
			finally
			{
			}
		}
		/// <summary>
		/// Cancels both legs of a spread order from the active row. The leg '1' and leg '2' serial
		/// numbers are looked up by the order number, and a cancel is sent only when both legs
		/// report the same quantity; with unequal quantities nothing is sent and no message is
		/// shown.
		/// </summary>
		private void PopulateSpreadOrderCancellation(clsConstantsEnums.EnumOrderMode orderModer, SheetView sheet)
		{
			double modifiedPrice = 0;
			int maxSerialNoBuy = 0;
			double internalRefFrom = 0;
			int maxSerialNoSell = 0;
			int lngMaxSerialNo = 0;
			string exchange = string.Empty;
			string bookType = string.Empty;
			string fromOrdSegment = string.Empty;
			string contractDate = string.Empty;
			string strikePrice = string.Empty;
			string optiontype = string.Empty;
			string exchOrderID = string.Empty;

			try
			{
				if (sheet.ActiveRowIndex < 0)
				{
					lblErrorMsg.Text = clsBALCommon.gobjclsFunction.GetResourceString("SELECTROW_ERRMSG");
					return;
				}
				if (sheet.NonEmptyRowCount == 0)
				{
					return;
				}
				// ORD_ORDER_NO is parsed through modifiedPrice and copied to internalRefFrom, the
				// reference passed to every lookup and to the send call. maxSerialNoBuy serves as
				// a scratch variable for each parsed value below.
				double.TryParse(sheet.Cells[sheet.ActiveRowIndex, sheet.Columns["ORD_ORDER_NO"].Index].Value.ToString(), out modifiedPrice);
				internalRefFrom = modifiedPrice;
				int.TryParse(sheet.Cells[sheet.ActiveRowIndex, sheet.Columns["ORD_SERIAL_NO"].Index].Value.ToString(), out maxSerialNoBuy);
				// The segment comes from SCM_INSTRUMENT_NAME1, trimmed and upper-cased and then
				// looked up in GetSegment; the same cell is also passed unchanged as contractDate.
				fromOrdSegment = sheet.Cells[sheet.ActiveRowIndex, sheet.Columns["SCM_INSTRUMENT_NAME1"].Index].Value.ToString();
				fromOrdSegment = clsBALCommon.gobjclsVariable.GetSegment[fromOrdSegment.Trim().ToUpper()];
				exchange = sheet.Cells[sheet.ActiveRowIndex, sheet.Columns["ORD_EXCH_ID"].Index].Value.ToString();
				
				double.TryParse(sheet.Cells[sheet.ActiveRowIndex, sheet.Columns["ORD_INTERNALREFID"].Index].Value.ToString(), out modifiedPrice);
				bookType = sheet.Cells[sheet.ActiveRowIndex, sheet.Columns["ORD_BTM_BOOK_TYPE"].Index].Value.ToString();
				
				contractDate = sheet.Cells[sheet.ActiveRowIndex, sheet.Columns["SCM_INSTRUMENT_NAME1"].Index].Value.ToString();
				strikePrice = sheet.Cells[sheet.ActiveRowIndex, sheet.Columns["SCM_STRIKE_PRICE1"].Index].Text.ToString();
				optiontype = sheet.Cells[sheet.ActiveRowIndex, sheet.Columns["SCM_OPTION_TYPE1"].Index].Value.ToString();

				// CheckModCanStatus accepts rows with status NEW, MOD or C; any other status stops
				// here with the controls enabled.
				if (CheckModCanStatus(sheet) != true)
				{
					lblErrorMsg.Text = "Orders with confirmed status C only can be  Modified ";
					DisableEnableButtons(true);
					return;
				}

				// An empty symbol is passed, so for an E segment order in a PreOpenEnd market the
				// pre-open lookup runs without a symbol.
				if (CheckSession(exchange, bookType, fromOrdSegment, "Cancellation", string.Empty) == false)
				{
					DisableEnableButtons(true);
					return;
				}
				// After these two lookups maxSerialNoSell holds the leg '1' serial and
				// lngMaxSerialNo the leg '2' serial, whatever their names say. A failed parse
				// leaves zero.
				int.TryParse(mobjQuerySpread.GetMaxSerialNo(internalRefFrom, "1", fromOrdSegment).ToString(), out maxSerialNoBuy);
				maxSerialNoSell = maxSerialNoBuy;
				int.TryParse(mobjQuerySpread.GetMaxSerialNo(internalRefFrom, "2", fromOrdSegment).ToString(), out maxSerialNoBuy);
				lngMaxSerialNo = maxSerialNoBuy;

				// The net-position controls are disabled from here on. This method enables them
				// again on the early return and once the send step is done.
				DisableEnableButtons(false);
				// Regular local users need a non-zero serial for both legs. Operator users and
				// remote sessions skip this check, so a zero serial can reach the send call for
				// them.
				if (clsBALCommon.gobjclsLogin.UserType != clsBALCommon.gobjclsVariable.OPERATOR_SPEEDEX_USER && !clsVariables.gbRemoteFlag)
				{
					if (maxSerialNoSell == 0 || lngMaxSerialNo == 0)
					{
						lblErrorMsg.Text = "No pending orders found for order. Please refresh the screen.";
						DisableEnableButtons(true);
						return;
					}
				}
				// Leg quantities are read the same way. For example, 50 on leg '1' and 50 on leg
				// '2' sends the cancel and resets IsBulkCancel to 0, while 50 against 25 sends
				// nothing.
				int.TryParse(mobjQuerySpread.getOrderQuantity(internalRefFrom, "1", fromOrdSegment).ToString(), out maxSerialNoBuy);
				int buyQty = maxSerialNoBuy;
				int.TryParse(mobjQuerySpread.getOrderQuantity(internalRefFrom, "2", fromOrdSegment).ToString(), out maxSerialNoBuy);
				int sellQty = maxSerialNoBuy;
				if (buyQty == sellQty)
				{
					clsMain.gobjFrmMdi.SendSpreadOrderCancellation(fromOrdSegment, internalRefFrom, maxSerialNoSell, lngMaxSerialNo, contractDate, strikePrice, optiontype, bookType);
					clsBALCommon.gobjclsVariable.IsBulkCancel = 0;
				}
				// Controls are re-enabled whether or not a cancel was sent; an exception after the
				// disable step goes to the catch, which does not re-enable them.
				DisableEnableButtons(true);


			}
			catch (Exception objException)
			{
				clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.FileLOG, "frmNetPosition", "frmPendingOrders-PopulateSpreadOrderCancellation", objException, string.Empty, clsConstantsEnums.EnumCriticality.NonCritical, clsConstantsEnums.EnumRespOutputColor.RED, string.Empty, clsConstantsEnums.EnumRequestType.Database);
			}
			finally
			{
			}
		}
		/// <summary>
		/// Reads ORD_STATUS of the active row; a null cell throws here, and the exception reaches
		/// the caller's handler.
		/// </summary>
		private bool CheckModCanStatus(SheetView sheet)
		{
			string ordStatus = sheet.Cells[sheet.ActiveRowIndex, sheet.Columns["ORD_STATUS"].Index].Value.ToString();
			if (ordStatus == "NEW" || ordStatus == "MOD" || ordStatus == "C")
			{
				return true;
			}
			else
			{
				return false;
			}
		}
		/// <summary>
		/// Returns whether a cancel or modify may go out in the current market session; before
		/// returning false it writes the reason to lblErrorMsg. OrdType is used only in the message
		/// text.
		/// </summary>
		private bool CheckSession(string exch, string bookType, string ordSegment, string OrdType, string symbol)
		{
			try
			{
				// The book type is converted to its market-status form, and the status is then
				// fetched for this exchange and segment.
				string sBookType = clsBALCommon.gobjclsFunction.ConvertBookStrToMktStr(bookType);
				string sMarketStatus = clsBALCommon.gobjclsFunction.GetMktStatus(exch, ordSegment, sBookType);
				// The Close and PreOpenEnd checks apply only to segment E orders from non-operator
				// users; every other case skips to the SL rule below.
				if (ordSegment != "E" || clsBALCommon.gobjclsLogin.UserType == clsBALCommon.gobjclsVariable.OPERATOR_SPEEDEX_USER)
				{
				}
				else
				{
					if (sMarketStatus == ("Close"))
					{
						lblErrorMsg.Text = "Order " + OrdType + " Not Allowed In " + sMarketStatus + " Session";
						return false;
					}
					else if (sMarketStatus == ("PreOpenEnd"))
					{
						// In PreOpenEnd the symbol's pre-open setting is fetched and stored in the
						// shared gsPreOpenStatus. Both 'N' and 'Y' reject the request, so only
						// some other value lets it through.
						clsBALCommon.gobjclsVariable.gsPreOpenStatus = clsBALCommon.gobjclsFunction.Get_PreOpen_Enable(symbol, exch);
						if (clsBALCommon.gobjclsVariable.gsPreOpenStatus == "N" || clsBALCommon.gobjclsVariable.gsPreOpenStatus == "Y")
						{
							lblErrorMsg.Text = "Order " + OrdType + " Not Allowed In " + sMarketStatus + " Session";
							return false;
						}
					}
				}
				// In PostClose or PreOpen, SL book orders are refused for every segment and user;
				// any other status or book type is allowed.
				if (sMarketStatus == "PostClose" || sMarketStatus == "PreOpen")
				{
					if (bookType == "SL")
					{
						lblErrorMsg.Text = "SL Order " + OrdType + " not allowed in " + sMarketStatus + " session";
						DisableEnableButtons(true);
						return false;
					}
					else
					{
						return true;
					}
				}
				else
				{
					return true;
				}

			}
			catch (Exception objException)
			{
				clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.FileLOG, "frmPendingOrders-CheckSession", "frmPendingOrders-CheckSession", objException, "", clsConstantsEnums.EnumCriticality.NonCritical, clsConstantsEnums.EnumRespOutputColor.RED, "", clsConstantsEnums.EnumRequestType.GUI);
			}
			finally
			{
			}
			// Reached only after an exception has been logged, so a failure in the status lookup
			// lets the request go ahead.
			return true;
		}

		/// <summary>
		/// Cancels one regular order from the active row. After the row, product and status checks
		/// it picks a serial number and a send route by segment and user. Segments E, D and F are
		/// handled alike; rows in any other segment pass the checks but send nothing.
		/// </summary>
		private void PopulateOrderCancellation(SheetView sheet)
		{
			double modifiedPrice;
			int maxSerialNo;
			double internalRefFrom = 0;
			string exchange = string.Empty;
			string bookType = string.Empty;
			int serialno = 0;
			string strOrdSegment = string.Empty;
			string strsymbol = string.Empty;
			try
			{
				if (sheet.ActiveRowIndex < 0)
				{
					lblErrorMsg.Text = clsBALCommon.gobjclsFunction.GetResourceString("SELECTROW_ERRMSG");
					return;
				}
				if (sheet.NonEmptyRowCount == 0)
				{
					lblErrorMsg.Text = "Please select Proper row";
					return;
				}

				// COVER product orders are refused with a message box rather than through the
				// error label.
				if (sheet.Cells[sheet.ActiveRowIndex, sheet.Columns["ORD_PRODUCTID"].Index].Value.ToString() == "COVER")
				{
					clsBALCommon.gobjclsFunction.MessageBoxShow("COVER Orders cancellation not allowed", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
					return;
				}

				// Local sessions identify the order by ORD_ORDER_NO and remote ones by
				// EXCH_ORD_ORDER_NO; a value that fails to parse becomes 0.
				if (clsVariables.gbRemoteFlag == false)
				{
					double.TryParse(sheet.Cells[sheet.ActiveRowIndex, sheet.Columns["ORD_ORDER_NO"].Index].Value.ToString(), out modifiedPrice);
					internalRefFrom = modifiedPrice;
				}
				else if (clsVariables.gbRemoteFlag == true)
				{
					double.TryParse(sheet.Cells[sheet.ActiveRowIndex, sheet.Columns["EXCH_ORD_ORDER_NO"].Index].Value.ToString(), out modifiedPrice);
					internalRefFrom = modifiedPrice;
				}

				// strsymbol first holds the INSTRUMENT text for the segment lookup, then is
				// overwritten with SYMBOL for the session check.
				strsymbol = sheet.Cells[sheet.ActiveRowIndex, sheet.Columns["INSTRUMENT"].Index].Value.ToString();
				strOrdSegment = clsBALCommon.gobjclsVariable.GetSegment[strsymbol];
				exchange = sheet.Cells[sheet.ActiveRowIndex, sheet.Columns["ORD_EXCH_ID"].Index].Value.ToString();
				double.TryParse(sheet.Cells[sheet.ActiveRowIndex, sheet.Columns["ORD_INTERNALREFID"].Index].Value.ToString(), out modifiedPrice);
				bookType = sheet.Cells[sheet.ActiveRowIndex, sheet.Columns["ORD_BTM_BOOK_TYPE"].Index].Value.ToString();

				strsymbol = sheet.Cells[sheet.ActiveRowIndex, sheet.Columns["SYMBOL"].Index].Value.ToString();

				if (CheckModCanStatus(sheet) != true)
				{
					lblErrorMsg.Text = "Orders with confirmed status C only can be Cancelled ";
					DisableEnableButtons(true);
					return;
				}

				if (CheckSession(exchange, bookType, strOrdSegment, "Cancellation", strsymbol) == false)
				{
					DisableEnableButtons(true);
					return;
				}

				if (strOrdSegment == "E")
				{
					// Regular local users get the latest serial from the database; zero means no
					// pending row remains, and the user is told to refresh. Operator users and
					// remote sessions take the serial shown in the grid and send through the
					// remote cancel path together with the sheet.
					if (clsBALCommon.gobjclsLogin.UserType != clsBALCommon.gobjclsVariable.OPERATOR_SPEEDEX_USER && !clsVariables.gbRemoteFlag)
					{
						int.TryParse(mobjQuery.GetMaxSerialNo(internalRefFrom, "E").ToString(), out maxSerialNo);
						serialno = maxSerialNo;
						if (serialno == 0)
						{

							lblErrorMsg.Text = "No pending orders found for order. Please refresh the screen.";
							DisableEnableButtons(true);
							return;
						}

						clsMain.gobjFrmMdi.SendOrderCancellation(strOrdSegment, internalRefFrom, serialno);
						clsBALCommon.gobjclsVariable.IsBulkCancel = 0;
					}
					else
					{
						int.TryParse(sheet.Cells[sheet.ActiveRowIndex, sheet.Columns["ORD_SERIAL_NO"].Index].Value.ToString(), out maxSerialNo);
						serialno = maxSerialNo;
						clsMain.gobjFrmMdi.Send_Remote_Ord_Cancel(strOrdSegment, internalRefFrom, serialno, sheet, "");
					}
				}
				else if (strOrdSegment == "D" || strOrdSegment == "F")
				{
					if (clsBALCommon.gobjclsLogin.UserType != clsBALCommon.gobjclsVariable.OPERATOR_SPEEDEX_USER && !clsVariables.gbRemoteFlag)
					{
						// Same as the E branch, except that the segment code itself is passed to
						// the serial lookup.
						int.TryParse(mobjQuery.GetMaxSerialNo(internalRefFrom, strOrdSegment).ToString(), out maxSerialNo);
						serialno = maxSerialNo;

						if (serialno == 0)
						{

							lblErrorMsg.Text = "No pending orders found for order. Please refresh the screen.";
							DisableEnableButtons(true);
							return;
						}
						clsMain.gobjFrmMdi.SendOrderCancellation(strOrdSegment, internalRefFrom, serialno);
						clsBALCommon.gobjclsVariable.IsBulkCancel = 0;
					}
					else
					{
						int.TryParse(sheet.Cells[sheet.ActiveRowIndex, sheet.Columns["ORD_SERIAL_NO"].Index].Value.ToString(), out maxSerialNo);
						serialno = maxSerialNo;
						clsMain.gobjFrmMdi.Send_Remote_Ord_Cancel(strOrdSegment, internalRefFrom, serialno, sheet, "");
					}
				}
			}
			catch (Exception objException)
			{
				clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.FileLOG, "frmNetPosition_PopulateOrderCancellation", "frmNetPosition_PopulateOrderCancellation", objException, "", clsConstantsEnums.EnumCriticality.NonCritical, clsConstantsEnums.EnumRespOutputColor.RED, "", clsConstantsEnums.EnumRequestType.GUI);
			}
			finally
			{
			}
		}

		#endregion
		/// <summary>
		/// Locks or unlocks the square-off, bulk square-off, query, refresh and close buttons, the
		/// net-position panel and its grid. The order cancel and modify buttons are not touched
		/// here.
		/// </summary>
		public void DisableEnableButtons(bool enableDisable)
		{
			btnSquareOff.Enabled = enableDisable;
			btnBulkSquareOff.Enabled = enableDisable;
			btnQuery.Enabled = enableDisable;
			btnRefresh.Enabled = enableDisable;
			btnClose.Enabled = enableDisable;
			pnlNetPosition.Enabled = enableDisable;
			fpNetPosition.Enabled = enableDisable;
		}
		
		//-----for shortcuts
		private void fpSellSpread_KeyDown(object sender, KeyEventArgs e)
		{
			// Mirrors the buy grid shortcuts, but on KeyDown. Shift+F1 marks the sell sheet before
			// clicking, so the cancel uses the sell grid, while Shift+F2 clicks before updating
			// the flags.
			if (e.Shift)
			{
				if (e.KeyCode == Keys.F1)
				{
					buySheetSelected = false;
					sellSheetSelected = true;
					btnOrderCancel.PerformClick();
					return;
				}
				else if (e.KeyCode == Keys.F2)
				{
					btnOrdModify.PerformClick();
					buySheetSelected = false;
					sellSheetSelected = true;
					return;
				}
			}

		}
		
		#region UpdateForm
		/// <summary>
		/// Can be called from any thread. Exceptions from either branch, including those the
		/// invoked call passes back through Invoke, are logged rather than raised.
		/// </summary>
		public void UpdateForm()
		{
			try
			{
				if (this.InvokeRequired)
				{
					// it's on a different thread, so use Invoke
					// This thread will wait for the call to finish
					this.Invoke(new UpdateOrders(this.UpdateForm));
				}
				else
				{
					// Only when the orders and trades auto-refresh setting is 1 and the session is
					// local does it click Refresh and hand focus back through the main window;
					// otherwise the call does nothing.
					if(clsBALCommon.gobjclsVariable.UserAutoRefOrdersTrd == 1 && clsVariables.gbRemoteFlag == false)
					{
						btnRefresh.PerformClick();
						clsMain.gobjFrmMdi.SetAutoRefreshFocus();
					}
				}
			}
			catch (Exception objException)
			{
				clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.FileLOG, "frmPendingOrders_UpdateForm", "frmPendingOrders_UpdateForm", objException, "", clsConstantsEnums.EnumCriticality.NonCritical, clsConstantsEnums.EnumRespOutputColor.RED, "", clsConstantsEnums.EnumRequestType.Database);
			}
			finally
			{
			}
		}
		#endregion

	}
}
