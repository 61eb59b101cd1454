/*
 * Resolves values from the active or a given row of the buy or sell trade grid: a security id, a
 * trade serial number, and the activity log for the selected trade. Each reader checks
 * BuySpreadSelected first and then SellSpreadSelected, so the buy grid wins when both are set and
 * nothing is read when neither is. Security ids for most segments come from a query on
 * security_exch_map built from the row's instrument, symbol and expiry, plus strike and option
 * type for option instruments. The activity log button either sends a refresh and query request
 * through the main MDI form, built from the row and the current pending-orders snapshot, or runs a
 * local previous-trade query and hands the result to the activity log form. Each public method and
 * the click handler catch their exceptions and log them instead of throwing.
 */
#region Directives

using System;
using System.Data;
using System.Windows.Forms;

using RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure;
using RaldeVia.BRAVERELComponentLayer.BRAVERELOrsSocket;
using RKLib.ExportData;

using RaldeVia.MiraVex;
using RaldeVia.DrataVex.BcastLib;
using EvtaNo.BNCSUI;
using FarPoint.Win.Spread.Model;

#endregion



namespace EvtaNo.BNCSUI
{ 
	public partial class frmPreviousTrades : System.Windows.Forms.Form
	{
		#region Variable Declaration
		/// <summary>
		/// Single-leg query object, passed by reference to ShowQryResult and PopulateActivityLog in
		/// the local activity log path.
		/// </summary>
		private clsClientQueries mobjQuery;
		/// <summary>
		/// Spread counterpart of mobjQuery, used instead of it when IsSpreadPreviousTrades is set.
		/// </summary>
		private clsSpreadClientQuery mobjSpreadQuery;
		/// <summary>
		/// Pending-orders snapshot used by the activity log button. It supplies client id, segment,
		/// OMS id, exchange segment and market status, and then holds the values returned by
		/// SetPendingRefreshOrdersValues before they are sent.
		/// </summary>
		private PendingOrdersSnapShot PendingRefreshOrders;
		/// <summary>
		/// Column keys looked up through Columns[...].Index; each must match a column key defined
		/// on the grid the value is read from.
		/// </summary>
		private const string colTrdORD_EXCH_ID = "ORD_EXCH_ID";
		private const string colTrdORD_PROD_ID = "ORD_PRODUCTID";
		private const string colTrdORD_INSTR = "INSTRUMENT";
		private const string colTrdORD_SYMBOL = "SYMBOL";
		private const string colTrdORD_OPTTYPE = "OPTION_TYPE";
		private const string colTrdORD_EXP_DATE = "EXPIRY_DATE";
		private const string colTrdORD_STRIKEPRICE = "STRIKE_PRICE";
		private const string colTrdORD_BTM_BOOK_TYPE = "ORD_BTM_BOOK_TYPE";
		private const string colTrdORD_TRD_STATUS = "ORD_TRADE_STATUS";
		private const string colTrdORD_TRD_SERIAL_NO = "ORD_TRD_SERIAL_NO";
		private const string colTrdORD_ORD_EXCH_ORD_NO = "ORD_EXCH_ORDER_NO";
		#endregion
		/// <summary>
		/// Buy and sell trade grids; every reader here picks one of them by checking
		/// BuySpreadSelected and then SellSpreadSelected.
		/// </summary>
		private FarPoint.Win.Spread.SheetView fpSpreadBuy_Sheet1;
		private FarPoint.Win.Spread.SheetView fpSpreadSell_Sheet1;

		#region Properties

		/// <summary>
		/// Doubles each single quote so a value can sit inside a quoted SQL literal, for example
		/// a'b becomes a''b; null becomes an empty string.
		/// </summary>
		private static string SqlEscape(string value)
		{
			return value == null ? string.Empty : value.Replace("'", "''");
		}

		/// <summary>
		/// Resolves the security id for the active row of the selected grid. Instruments whose
		/// segment is E or F return the symbol cell itself as the id. All others are looked up in
		/// security_exch_map, and the first row's SEM_SMST_SECURITY_ID is returned, or an empty
		/// string when the query gives null or no rows.
		/// </summary>
		public string GetSecurityId()
		{
			string securityId = string.Empty;
			string instrName = string.Empty;
			string expDate = string.Empty;
			string query = string.Empty;
			string symbol = string.Empty;
			DataTable sqlResDataTable;
			DateTime tempDateTime;
			string strikePrice = string.Empty;
			string optType = string.Empty;
			try
			{
				// Buy grid is checked first, so it wins if both flags are set; with neither set
				// the method returns an empty string.
				if (BuySpreadSelected)
				{
					// GetSegment is keyed by the instrument cell's text.
					if (clsBALCommon.gobjclsVariable.GetSegment[this.fpSpreadBuy_Sheet1.Cells[this.fpSpreadBuy_Sheet1.ActiveRowIndex, this.fpSpreadBuy_Sheet1.Columns[colTrdORD_INSTR].Index].Value.ToString()] == "E" || clsBALCommon.gobjclsVariable.GetSegment[this.fpSpreadBuy_Sheet1.Cells[this.fpSpreadBuy_Sheet1.ActiveRowIndex, this.fpSpreadBuy_Sheet1.Columns[colTrdORD_INSTR].Index].Value.ToString()] == "F")
					{
						securityId = this.fpSpreadBuy_Sheet1.Cells[this.fpSpreadBuy_Sheet1.ActiveRowIndex, this.fpSpreadBuy_Sheet1.Columns[colTrdORD_SYMBOL].Index].Value.ToString();
					}
					else
					{
						instrName = this.fpSpreadBuy_Sheet1.Cells[this.fpSpreadBuy_Sheet1.ActiveRowIndex, this.fpSpreadBuy_Sheet1.Columns[colTrdORD_INSTR].Index].Value.ToString();
						symbol = this.fpSpreadBuy_Sheet1.Cells[this.fpSpreadBuy_Sheet1.ActiveRowIndex, this.fpSpreadBuy_Sheet1.Columns[colTrdORD_SYMBOL].Index].Value.ToString();
						// The TryParse result is ignored: on failure tempDateTime holds DateTime's
						// default value, and that value is what gets formatted.
						DateTime.TryParse(this.fpSpreadBuy_Sheet1.Cells[this.fpSpreadBuy_Sheet1.ActiveRowIndex, this.fpSpreadBuy_Sheet1.Columns[colTrdORD_EXP_DATE].Index].Value.ToString(), out tempDateTime);
						// Builds day/month/year with two-digit day and month and an unpadded year;
						// for example, day 5 and month 3 give 05/03/ followed by the year. The
						// string is compared to EXPIRY_DATE as text.
						expDate = tempDateTime.Day.ToString("00") + "/" + tempDateTime.Month.ToString("00") + "/" + tempDateTime.Year;
						// Each value is trimmed and quote-escaped before it is placed inside its
						// literal.
						query = " select SEM_SMST_SECURITY_ID from security_exch_map where INSTRUMENT_NAME='" + SqlEscape(instrName.Trim()) + "' and SYMBOL ='" + SqlEscape(symbol.Trim()) + "' and EXPIRY_DATE = '" + SqlEscape(expDate.Trim()) + "'";
						// ContainsKey guards the indexer, so instruments missing from coll_OPTIONS
						// are treated as non-options and queried without strike and option type.
						if (clsBALCommon.gobjclsVariable.coll_OPTIONS.ContainsKey(instrName) && clsBALCommon.gobjclsVariable.coll_OPTIONS[instrName])
						{
							strikePrice = this.fpSpreadBuy_Sheet1.Cells[this.fpSpreadBuy_Sheet1.ActiveRowIndex, this.fpSpreadBuy_Sheet1.Columns[colTrdORD_STRIKEPRICE].Index].Value.ToString();
							optType = this.fpSpreadBuy_Sheet1.Cells[this.fpSpreadBuy_Sheet1.ActiveRowIndex, this.fpSpreadBuy_Sheet1.Columns[colTrdORD_OPTTYPE].Index].Value.ToString();
							query = query + " AND STRIKE_PRICE = '" + SqlEscape(strikePrice) + "' AND OPTION_TYPE = '" + SqlEscape(optType) + "' ";
						}
						// Only the first returned row is used when several rows match.
						sqlResDataTable = clsBALCommon.gobjclsFunction.ExecuteReader(query);
						if (sqlResDataTable != null && sqlResDataTable.Rows.Count > 0)
						{
							securityId = sqlResDataTable.Rows[0]["SEM_SMST_SECURITY_ID"].ToString();
						}
					}
				}
				else if (SellSpreadSelected)
				{
					// Sell grid follows the same steps as the buy branch above.
					if (clsBALCommon.gobjclsVariable.GetSegment[this.fpSpreadSell_Sheet1.Cells[this.fpSpreadSell_Sheet1.ActiveRowIndex, this.fpSpreadSell_Sheet1.Columns[colTrdORD_INSTR].Index].Value.ToString()] == "E" || clsBALCommon.gobjclsVariable.GetSegment[this.fpSpreadSell_Sheet1.Cells[this.fpSpreadSell_Sheet1.ActiveRowIndex, this.fpSpreadSell_Sheet1.Columns[colTrdORD_INSTR].Index].Value.ToString()] == "F")
					{
						securityId = this.fpSpreadSell_Sheet1.Cells[this.fpSpreadSell_Sheet1.ActiveRowIndex, this.fpSpreadSell_Sheet1.Columns[colTrdORD_SYMBOL].Index].Value.ToString();
					}
					else
					{
						instrName = this.fpSpreadSell_Sheet1.Cells[this.fpSpreadSell_Sheet1.ActiveRowIndex, this.fpSpreadSell_Sheet1.Columns[colTrdORD_INSTR].Index].Value.ToString();
						symbol = this.fpSpreadSell_Sheet1.Cells[this.fpSpreadSell_Sheet1.ActiveRowIndex, this.fpSpreadSell_Sheet1.Columns[colTrdORD_SYMBOL].Index].Value.ToString();
						DateTime.TryParse(this.fpSpreadSell_Sheet1.Cells[this.fpSpreadSell_Sheet1.ActiveRowIndex, this.fpSpreadSell_Sheet1.Columns[colTrdORD_EXP_DATE].Index].Value.ToString(), out tempDateTime);
						expDate = tempDateTime.Day.ToString("00") + "/" + tempDateTime.Month.ToString("00") + "/" + tempDateTime.Year;
						query = " select SEM_SMST_SECURITY_ID from security_exch_map where INSTRUMENT_NAME='" + SqlEscape(instrName.Trim()) + "' and SYMBOL ='" + SqlEscape(symbol.Trim()) + "' and EXPIRY_DATE = '" + SqlEscape(expDate.Trim()) + "'";
						if (clsBALCommon.gobjclsVariable.coll_OPTIONS.ContainsKey(instrName) && clsBALCommon.gobjclsVariable.coll_OPTIONS[instrName])
						{
							strikePrice = this.fpSpreadSell_Sheet1.Cells[this.fpSpreadSell_Sheet1.ActiveRowIndex, this.fpSpreadBuy_Sheet1.Columns[colTrdORD_STRIKEPRICE].Index].Value.ToString();
							optType = this.fpSpreadSell_Sheet1.Cells[this.fpSpreadSell_Sheet1.ActiveRowIndex, this.fpSpreadBuy_Sheet1.Columns[colTrdORD_OPTTYPE].Index].Value.ToString();
							query = query + " AND STRIKE_PRICE = '" + SqlEscape(strikePrice) + "' AND OPTION_TYPE = '" + SqlEscape(optType) + "' ";
						}
						sqlResDataTable = new DataTable();
						sqlResDataTable = clsBALCommon.gobjclsFunction.ExecuteReader(query);
						if (sqlResDataTable != null && sqlResDataTable.Rows.Count > 0)
						{
							securityId = sqlResDataTable.Rows[0]["SEM_SMST_SECURITY_ID"].ToString();
						}
					}
				}
			}
			catch (Exception Ex)
			{
				// Exceptions, such as calling ToString on a null cell value, are logged here and
				// the method then returns the empty string.
				clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.OrderLog, "frmPreviousTrades", "GetSecurityId", Ex, string.Empty, clsConstantsEnums.EnumCriticality.critical, clsConstantsEnums.EnumRespOutputColor.red);
			}
			return securityId;
		}
		/// <summary>
		/// Same lookup as GetSecurityId, but for an explicit row index instead of the active row,
		/// so a caller can walk several rows. Only segment E returns the symbol directly; F
		/// instruments go through the security_exch_map query.
		/// </summary>
		public string GetSecurityIdForMultipleProdConversion(int row)
		{
			string securityId = string.Empty;
			string instrName = string.Empty;
			string expDate = string.Empty;
			string query = string.Empty;
			string symbol = string.Empty;
			DataTable sqlResDataTable;
			DateTime tempDateTime;
			string strikePrice = string.Empty;
			string optType = string.Empty;
			try
			{
				if (BuySpreadSelected)
				{
					if (clsBALCommon.gobjclsVariable.GetSegment[this.fpSpreadBuy_Sheet1.Cells[row, this.fpSpreadBuy_Sheet1.Columns[colTrdORD_INSTR].Index].Value.ToString()] == "E")
					{
						securityId = this.fpSpreadBuy_Sheet1.Cells[row, this.fpSpreadBuy_Sheet1.Columns[colTrdORD_SYMBOL].Index].Value.ToString();
					}
					else
					{
						instrName = this.fpSpreadBuy_Sheet1.Cells[row, this.fpSpreadBuy_Sheet1.Columns[colTrdORD_INSTR].Index].Value.ToString();
						symbol = this.fpSpreadBuy_Sheet1.Cells[row, this.fpSpreadBuy_Sheet1.Columns[colTrdORD_SYMBOL].Index].Value.ToString();
						DateTime.TryParse(this.fpSpreadBuy_Sheet1.Cells[row, this.fpSpreadBuy_Sheet1.Columns[colTrdORD_EXP_DATE].Index].Value.ToString(), out tempDateTime);
						expDate = tempDateTime.Day.ToString("00") + "/" + tempDateTime.Month.ToString("00") + "/" + tempDateTime.Year;
						query = " SELECT SEM_SMST_SECURITY_ID FROM SECURITY_EXCH_MAP WHERE INSTRUMENT_NAME ='" + SqlEscape(instrName.Trim()) + "' AND SYMBOL ='" + SqlEscape(symbol.Trim()) + "' AND EXPIRY_DATE = '" + SqlEscape(expDate.Trim()) + "'";
						// Option instruments add strike price and option type filters, narrowing
						// the match by those two columns.
						if (clsBALCommon.gobjclsVariable.coll_OPTIONS.ContainsKey(instrName) && clsBALCommon.gobjclsVariable.coll_OPTIONS[instrName])
						{
							strikePrice = this.fpSpreadBuy_Sheet1.Cells[row, this.fpSpreadBuy_Sheet1.Columns[colTrdORD_STRIKEPRICE].Index].Value.ToString();
							optType = this.fpSpreadBuy_Sheet1.Cells[row, this.fpSpreadBuy_Sheet1.Columns[colTrdORD_OPTTYPE].Index].Value.ToString();
							query = query + " AND STRIKE_PRICE = '" + SqlEscape(strikePrice) + "' AND OPTION_TYPE = '" + SqlEscape(optType) + "' ";
						}
						// A null table or zero rows leaves securityId empty.
						sqlResDataTable = clsBALCommon.gobjclsFunction.ExecuteReader(query);
						if (sqlResDataTable != null && sqlResDataTable.Rows.Count > 0)
						{
							securityId = sqlResDataTable.Rows[0]["SEM_SMST_SECURITY_ID"].ToString();
						}
					}
				}
				else if (SellSpreadSelected)
				{
					if (clsBALCommon.gobjclsVariable.GetSegment[this.fpSpreadSell_Sheet1.Cells[row, this.fpSpreadSell_Sheet1.Columns[colTrdORD_INSTR].Index].Value.ToString()] == "E")
					{
						securityId = this.fpSpreadSell_Sheet1.Cells[row, this.fpSpreadSell_Sheet1.Columns[colTrdORD_SYMBOL].Index].Value.ToString();
					}
					else
					{
						instrName = this.fpSpreadSell_Sheet1.Cells[row, this.fpSpreadSell_Sheet1.Columns[colTrdORD_INSTR].Index].Value.ToString();
						symbol = this.fpSpreadSell_Sheet1.Cells[row, this.fpSpreadSell_Sheet1.Columns[colTrdORD_SYMBOL].Index].Value.ToString();
						DateTime.TryParse(this.fpSpreadSell_Sheet1.Cells[row, this.fpSpreadSell_Sheet1.Columns[colTrdORD_EXP_DATE].Index].Value.ToString(), out tempDateTime);
						expDate = tempDateTime.Day.ToString("00") + "/" + tempDateTime.Month.ToString("00") + "/" + tempDateTime.Year;
						query = " SELECT SEM_SMST_SECURITY_ID FROM SECURITY_EXCH_MAP WHERE INSTRUMENT_NAME='" + SqlEscape(instrName.Trim()) + "' AND SYMBOL ='" + SqlEscape(symbol.Trim()) + "' AND EXPIRY_DATE = '" + SqlEscape(expDate.Trim()) + "'";
						if (clsBALCommon.gobjclsVariable.coll_OPTIONS.ContainsKey(instrName) && clsBALCommon.gobjclsVariable.coll_OPTIONS[instrName])
						{
							strikePrice = this.fpSpreadSell_Sheet1.Cells[row, this.fpSpreadBuy_Sheet1.Columns[colTrdORD_STRIKEPRICE].Index].Value.ToString();
							optType = this.fpSpreadSell_Sheet1.Cells[row, this.fpSpreadBuy_Sheet1.Columns[colTrdORD_OPTTYPE].Index].Value.ToString();
							query = query + " AND STRIKE_PRICE = '" + SqlEscape(strikePrice) + "' AND OPTION_TYPE = '" + SqlEscape(optType) + "' ";
						}
						sqlResDataTable = clsBALCommon.gobjclsFunction.ExecuteReader(query);
						if (sqlResDataTable != null && sqlResDataTable.Rows.Count > 0)
						{
							securityId = sqlResDataTable.Rows[0]["SEM_SMST_SECURITY_ID"].ToString();
						}
					}
				}
			}
			catch (Exception Ex)
			{
				clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.OrderLog, "frmPreviousTrades", "GetSecurityIdForMultipleProdConversion", Ex, string.Empty, clsConstantsEnums.EnumCriticality.critical, clsConstantsEnums.EnumRespOutputColor.red);
			}
			return securityId;
		}
		/// <summary>
		/// Returns the trade serial number text from the active row of the selected grid. It
		/// returns an empty string when neither grid is selected, or when the read throws and is
		/// logged.
		/// </summary>
		public string GetSerialNo()
		{
			string serialNo = string.Empty;
			try
			{
				if (BuySpreadSelected)
				{
					serialNo = this.fpSpreadBuy_Sheet1.Cells[this.fpSpreadBuy_Sheet1.ActiveRowIndex, this.fpSpreadBuy_Sheet1.Columns[colTrdORD_TRD_SERIAL_NO].Index].Value.ToString();
				}
				else if (SellSpreadSelected)
				{
					serialNo = this.fpSpreadSell_Sheet1.Cells[this.fpSpreadSell_Sheet1.ActiveRowIndex, this.fpSpreadSell_Sheet1.Columns[colTrdORD_TRD_SERIAL_NO].Index].Value.ToString();
				}
			}
			catch (Exception Ex)
			{
				clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.OrderLog, "frmPreviousTrades", "GetSerialNo", Ex, string.Empty, clsConstantsEnums.EnumCriticality.critical, clsConstantsEnums.EnumRespOutputColor.red);
			}
			return serialNo;
		}
		#endregion
		
		#region Button Events
		
		#region ACTIVITY LOG Button
		/// <summary>
		/// Opens the activity log for the active trade row. Operator speedex users and remote T
		/// users get a refresh and a query request built from the row and the MDI form's
		/// pending-orders snapshot. Other users run a local previous-trade query and see the result
		/// in the activity log form.
		/// </summary>
		private void btnActivityLog_Click(System.Object sender, System.EventArgs e)
		{
			FarPoint.Win.Spread.SheetView sheetView = null;
			string exchID = string.Empty;
			string bookType = string.Empty;
			string tradeStatus = string.Empty;
			string prodId = string.Empty;
			string instrType = string.Empty; //EQ-PE-CE-XX
			double exchOrderNo = 0.0;
			// Set before the try, so the flag stays raised even when the rest of the handler
			// fails.
			clsVariables.IsActivityLogFromPreviousTrades = "true";
			clsConstantsEnums.EnumInternalTranscode enumIntTransCode = new clsConstantsEnums.EnumInternalTranscode();
			try
			{
				// sheetView stays null if neither grid is selected; in the request path the cell
				// reads then throw, and the catch logs it.
				if (BuySpreadSelected)
				{
					sheetView = fpSpreadBuy_Sheet1;
				}
				else if (SellSpreadSelected)
				{
					sheetView = fpSpreadSell_Sheet1;
				}
				
				// Operator speedex users, and T users when the remote flag is set, take the
				// request path; all others take the local query path.
				if (clsBALCommon.gobjclsLogin.UserType == clsBALCommon.gobjclsVariable.OPERATOR_SPEEDEX_USER || (clsBALCommon.gobjclsLogin.UserType == 'T' && clsVariables.gbRemoteFlag))
				{
					exchID = sheetView.Cells[sheetView.ActiveRowIndex, sheetView.Columns[colTrdORD_EXCH_ID].Index].Value.ToString();
					bookType = sheetView.Cells[sheetView.ActiveRowIndex, sheetView.Columns[colTrdORD_BTM_BOOK_TYPE].Index].Value.ToString();
					// Only the trade status cell is null-checked; when it is empty, tradeStatus
					// stays an empty string.
					if (sheetView.Cells[sheetView.ActiveRowIndex, sheetView.Columns[colTrdORD_TRD_STATUS].Index].Value != null)
					{
						tradeStatus = sheetView.Cells[sheetView.ActiveRowIndex, sheetView.Columns[colTrdORD_TRD_STATUS].Index].Value.ToString();
					}
					prodId = sheetView.Cells[sheetView.ActiveRowIndex, sheetView.Columns[colTrdORD_PROD_ID].Index].Value.ToString();
					exchOrderNo = System.Convert.ToDouble(sheetView.Cells[sheetView.ActiveRowIndex, sheetView.Columns[colTrdORD_ORD_EXCH_ORD_NO].Index].Value.ToString());
					instrType = sheetView.Cells[sheetView.ActiveRowIndex, sheetView.Columns[colTrdORD_INSTR].Index].Value.ToString();
					PendingRefreshOrders = new PendingOrdersSnapShot();
					// Fetched before the transcode is chosen because its market status, client id,
					// segment, OMS id and exchange segment feed the calls below.
					PendingRefreshOrders = clsMain.gobjFrmMdi.GetRefreshParameters();
					// Spread mode takes precedence. Otherwise the trimmed market status must equal
					// Online exactly, with matching case, to select the normal query code; any
					// other value selects the offline code.
					if (clsBALCommon.gobjclsVariable.IsSpreadPreviousTrades)
					{
						enumIntTransCode = clsConstantsEnums.EnumInternalTranscode.SPREAD_REFRESH_MOD_CAN_BOOK;
					}
					else if (PendingRefreshOrders.OnOffMktStatus.Trim().Equals("Online"))
					{
						enumIntTransCode = clsConstantsEnums.EnumInternalTranscode.NORMALORDERBOOK_QUERY;
					}
					else
					{
						enumIntTransCode = clsConstantsEnums.EnumInternalTranscode.OFFLINE_REFRESH_MOD_CAN_BOOK;
					}
					// Combines the row's exchange, book type, product, status, order number and
					// instrument with the snapshot's fields; the result replaces the snapshot
					// before sending.
					PendingRefreshOrders = clsMain.gobjFrmMdi.SetPendingRefreshOrdersValues(enumIntTransCode, exchID, bookType, PendingRefreshOrders.ClientId, PendingRefreshOrders.Segment, prodId, tradeStatus, PendingRefreshOrders.OnOffMktStatus, PendingRefreshOrders.OMSId, PendingRefreshOrders.exchseg, exchOrderNo, instrType, 2);
					// The refresh is sent before the query request, and both use the same
					// transcode and row values.
					clsMain.gobjFrmMdi.SendRefreshOrders(PendingRefreshOrders);
					clsMain.gobjFrmMdi.SendQueryRequest(enumIntTransCode, exchID, bookType, PendingRefreshOrders.ClientId, tradeStatus, "1L", PendingRefreshOrders.Segment, prodId, PendingRefreshOrders.OMSId, PendingRefreshOrders.exchseg, exchOrderNo, 2);
				}
				else
				{
					// The query kind is set ahead of InitializeQryForActivityLog so it is in place
					// when that call runs.
					clsBALCommon.gobjclsVariable.Queries = clsConstantsEnums.EnumQueries.SHOW_PREVTRD_DETAILS;
					// A false result ends the handler without showing anything.
					if (InitializeQryForActivityLog(sheetView) == false)
					{
						return;
					}
					if (clsBALCommon.gobjclsVariable.IsSpreadPreviousTrades)
					{
						string message = string.Empty;
						// The same field is passed by ref to both calls, display first and
						// population second; the returned message is not read.
						clsMain.gobjFrmMdi.ShowQryResultSpread(ref mobjSpreadQuery);
						clsMain.gobjFrmMdi.gobjfrmActivityLog.PopulateSpreadActivityLog(ref mobjSpreadQuery, out message); // SPREAD
                    }
					else
					{
						// Single-leg path: the same two steps as above, using mobjQuery.
						clsMain.gobjFrmMdi.ShowQryResult(ref mobjQuery);
						clsMain.gobjFrmMdi.gobjfrmActivityLog.PopulateActivityLog(ref mobjQuery); // SINGLE LEG
                    }
				}
			}
			catch (Exception Ex)
			{
				// Failures in either path are logged to the order log rather than shown, and
				// IsActivityLogFromPreviousTrades stays set.
				clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.OrderLog, "frmPreviousTrades", "btnActivityLog_Click", Ex, string.Empty, clsConstantsEnums.EnumCriticality.critical, clsConstantsEnums.EnumRespOutputColor.red);
			}
		}
		#endregion
		#endregion
	}
}
