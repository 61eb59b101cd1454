/*
 * Handles selection and actions on the buy and sell grids of the pending-orders form. The two
 * LeaveCell handlers record which grid was used last in buyGridSelected and sellGridSelected. They
 * also set the View Details, cancel, modify and password controls from the row's good-till-date
 * and status. btnActivityLog_Click reads those flags to choose a sheet, then either sends a
 * refresh and query request for operator or remote users, or builds and shows a client
 * activity-log query. SendBulkRemoteOrderModification copies one row into a market-price modify
 * request, serialises it and hands the bytes to SendDataToOrs.
 */
using System;
using System.Diagnostics;
using System.Net.Sockets;
using System.Security.Authentication;
using RaldeVia.MiraVex;
using FarPoint.Win;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure;
using System.Windows.Forms;
using FarPoint.Win.Spread.Model;


namespace EvtaNo.BNCSUI
{
	public partial class frmPendingOrders : System.Windows.Forms.Form
	{

		private void btnActivityLog_Click(object sender, System.EventArgs e)
		{
			// Stays null if neither LeaveCell handler has run yet, which sends the click into the
			// error branch below.
			FarPoint.Win.Spread.SheetView fp = null;
			string exchng = string.Empty, booktype = string.Empty, status = string.Empty, productID = string.Empty, inst = string.Empty;
			double ordNo = 0;
			RaldeVia.MiraVex.clsVariables.IsActivityLogFromPreviousTrades = "false";
			clsConstantsEnums.EnumInternalTranscode transcode = default(clsConstantsEnums.EnumInternalTranscode);
			try
			{

				// These flags are set only by fpBuy_LeaveCell and fpSell_LeaveCell, so the sheet
				// used is the one whose cell was last left.
				if (buyGridSelected)
				{
					fp = fpBuy_Sheet1;
				}
				else if (sellGridSelected)
				{
					fp = fpSell_Sheet1;
				}

				// An empty or unchosen grid shows a message, clears the password box and returns
				// before any request is built.
				if (fp == null || fp.NonEmptyRowCount == 0)
				{
					lblErrMsg.Text = "Please select Proper row";
					txtPwd.Text = "";
					return;
				}

				clsVariables.orderTypeFilter = 2;
				// Operator users, and 'T' users while the remote flag is on, take the server
				// refresh path. Every other user type takes the local activity-log path.
				if (clsBALCommon.gobjclsLogin.UserType == clsBALCommon.gobjclsVariable.OPERATOR_SPEEDEX_USER || (clsBALCommon.gobjclsLogin.UserType == 'T' && clsVariables.gbRemoteFlag))
				{
					// Calling ToString on an empty cell throws. That exception is caught and
					// logged below. Only status is null-checked, so an empty status cell leaves
					// status as string.Empty.
					exchng = fp.Cells[fp.ActiveRowIndex, fp.Columns["ORD_EXCH_ID"].Index].Value.ToString();
					booktype = fp.Cells[fp.ActiveRowIndex, fp.Columns["ORD_BTM_BOOK_TYPE"].Index].Value.ToString();
					if (fp.Cells[fp.ActiveRowIndex, fp.Columns["ORD_STATUS"].Index].Value != null)
					{
						status = fp.Cells[fp.ActiveRowIndex, fp.Columns["ORD_STATUS"].Index].Value.ToString();
					}
					productID = fp.Cells[fp.ActiveRowIndex, fp.Columns["ORD_PRODUCTID"].Index].Value.ToString();
					ordNo = Convert.ToDouble(fp.Cells[fp.ActiveRowIndex, fp.Columns["EXCH_ORD_ORDER_NO"].Index].Value.ToString());
					inst = fp.Cells[fp.ActiveRowIndex, fp.Columns["INSTRUMENT"].Index].Value.ToString();

					PendingRefreshOrders = default(RaldeVia.MiraVex.PendingOrdersSnapShot);
					// The MDI snapshot supplies client, segment, OMS id and market status. The
					// selected row supplies exchange, book type, product, status, order number and
					// instrument.
					PendingRefreshOrders = clsMain.gobjFrmMdi.GetRefreshParameters();
					// The spread flags take precedence. Otherwise a trimmed market status of
					// exactly "Online" picks PendingOrderRefresh, and any other text picks the
					// Saturday variant.
					if (clsBALCommon.gobjclsVariable.IsSpreadPreviousTrades || clsBALCommon.gobjclsVariable.IsSpreadPendingOrders)
					{
						transcode = clsConstantsEnums.EnumInternalTranscode.SpPendingOrder;
					}
					else
					{
						if (PendingRefreshOrders.OnOffMktStatus.Trim().Equals("Online"))
						{
							transcode = clsConstantsEnums.EnumInternalTranscode.PendingOrderRefresh;
						}
						else
						{
							transcode = clsConstantsEnums.EnumInternalTranscode.PendingOrderRefreshSaturday;
						}
					}
					// Replaces the snapshot with the merged values, so the refresh sent next
					// carries the row's fields.
					PendingRefreshOrders = clsMain.gobjFrmMdi.SetPendingRefreshOrdersValues(transcode, exchng, booktype, PendingRefreshOrders.ClientId, PendingRefreshOrders.Segment, productID, status, PendingRefreshOrders.OnOffMktStatus, PendingRefreshOrders.OMSId, PendingRefreshOrders.exchseg, ordNo, inst, 2);

					// The refresh goes out before the query request, and both use the same
					// transcode.
					clsMain.gobjFrmMdi.SendRefreshOrders(PendingRefreshOrders);
					clsMain.gobjFrmMdi.SendQueryRequest(transcode, exchng, booktype, PendingRefreshOrders.ClientId, status, "1L", PendingRefreshOrders.Segment, productID, PendingRefreshOrders.OMSId, PendingRefreshOrders.exchseg, ordNo, 2);
				}
				else
				{
					// For Client Activity Log
					clsBALCommon.gobjclsVariable.Queries = clsConstantsEnums.EnumQueries.ActivityLog;
					// Returns without a message when the query could not be prepared from the
					// sheet.
					if (!InitializeQryForActivityLog(fp))
					{
						return;
					}
					// Spread mode shows mobjSpreadClientQuery. Otherwise mobjQuery is shown first
					// and then passed to the activity log form to fill it.
					if (clsBALCommon.gobjclsVariable.IsSpreadPendingOrders)
					{
						clsMain.gobjFrmMdi.ShowQryResultSpread(ref mobjSpreadClientQuery);
					}
					else
					{
						clsMain.gobjFrmMdi.ShowQryResult(ref mobjQuery);
						clsMain.gobjFrmMdi.gobjfrmActivityLog.PopulateActivityLog(ref mobjQuery);
					}
				}
			}
			catch (Exception ex)
			{
				// Exceptions are logged at LOW_VOLTAGE and not rethrown, so a failed click leaves
				// the form as it was.
				clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.GUI, "frmPendingOrders", "btnActivityLog_Click", ex, string.Empty, clsConstantsEnums.EnumCriticality.LOW_VOLTAGE, clsConstantsEnums.EnumRespOutputColor.Blue, string.Empty, clsConstantsEnums.EnumRequestType.ClientQuery);
			}
		}
		/// <summary>
		/// Mirrors fpBuy_LeaveCell for the sell grid. The selection flags are set first, so they
		/// hold even if a later step throws.
		/// </summary>
		private void fpSell_LeaveCell(object sender, FarPoint.Win.Spread.LeaveCellEventArgs e)
		{
			try
			{
				buyGridSelected = false;
				sellGridSelected = true;

				// NewRow is the row being entered, so button states reflect the destination row
				// rather than the row being left.
				int sell = e.NewRow;
				// With no non-empty rows, every button keeps its previous state.
				if (fpSell_Sheet1.NonEmptyRowCount != 0)
				{
					// View Details depends on the row only outside bulk-modify and spread modes.
					if ((clsBALCommon.gobjclsVariable.IsBulkModifyClick != 1) && (clsBALCommon.gobjclsVariable.IsSpreadBulkModifyClick != 1) && clsBALCommon.gobjclsVariable.IsSpreadPendingOrders == false)
					{
						// A good-till-date of "NA" disables View Details and the password box. Any
						// other text enables both.
						if (fpSell_Sheet1.Cells[sell, fpSell_Sheet1.Columns["ORD_GOOD_TILL_DATE"].Index].Text == "NA")
						{
							this.btnViewDetails.Enabled = false;

							// The non-short-circuit | evaluates both comparisons but gives the
							// same result as ||. The password controls are toggled only for these
							// two organisation values.
							if (clsVariables.gstrOrganisation == "AXIS" | clsVariables.gstrOrganisation == "FENSANOR")
							{
								clsBALCommon.gobjclsFunction.enable_disablePassword(ref lblPwd, ref txtPwd ,false , false);
								
							}
						}
						else
						{
							this.btnViewDetails.Enabled = true;
							if (clsVariables.gstrOrganisation == "AXIS" | clsVariables.gstrOrganisation == "FENSANOR")
							{
								clsBALCommon.gobjclsFunction.enable_disablePassword(ref lblPwd, ref txtPwd, true, true);
							}
						}
					}
					else
					{
						// In bulk-modify or spread mode, View Details and the password box are
						// always disabled.
						this.btnViewDetails.Enabled = false;
						if (clsVariables.gstrOrganisation == "AXIS" | clsVariables.gstrOrganisation == "FENSANOR")
						{
							clsBALCommon.gobjclsFunction.enable_disablePassword(ref lblPwd, ref txtPwd, false, false);
						}
					}

					// The trimmed status text decides which order actions are available.
					switch (fpSell_Sheet1.Cells[sell, fpBuy_Sheet1.Columns["ORD_STATUS"].Index].Text.Trim())
					{
						// NEW, MOD and C fall through to one block. Cancel is enabled, and modify
						// is enabled unless offline orders are shown during a bulk modify
						// (gbOnlineOrders false, IsBulkModifyClick 1).
						case "NEW":

						case "MOD":

						case "C":
							this.cmdOrderCancel.Enabled = true;
							this.cmdOrderModify.Enabled = true;
							if (clsBALCommon.gobjclsVariable.gbOnlineOrders == false && clsBALCommon.gobjclsVariable.IsBulkModifyClick == 1)
							{
								this.cmdOrderModify.Enabled = false;
								break;
							}
							else
							{
								this.cmdOrderModify.Enabled = true;
							}
							break;
						// A blocked good-till-date order can be cancelled but not modified.
						case "GTDt Blocked":
							this.cmdOrderCancel.Enabled = true;
							this.cmdOrderModify.Enabled = false;
							break;
						// Any other status, including an empty one, disables both cancel and
						// modify.
						default:
							this.cmdOrderCancel.Enabled = false;
							this.cmdOrderModify.Enabled = false;
							break;
					}

				}
			}
			catch (Exception ex)
			{
				clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.GUI, "frmPendingOrders", "fpSell_LeaveCell", ex, string.Empty, clsConstantsEnums.EnumCriticality.LOW_VOLTAGE, clsConstantsEnums.EnumRespOutputColor.Blue, string.Empty, clsConstantsEnums.EnumRequestType.ClientQuery);
			}
		}
		/// <summary>
		/// Same rules as fpSell_LeaveCell, applied to the buy grid, with the buy flag set first.
		/// </summary>
		private void fpBuy_LeaveCell(object sender, FarPoint.Win.Spread.LeaveCellEventArgs e)
		{
			try
			{
				buyGridSelected = true;
				sellGridSelected = false;

				int buy = e.NewRow;
				if (fpBuy_Sheet1.NonEmptyRowCount != 0)
				{
					if ((clsBALCommon.gobjclsVariable.IsBulkModifyClick != 1) && (clsBALCommon.gobjclsVariable.IsSpreadBulkModifyClick != 1) && clsBALCommon.gobjclsVariable.IsSpreadPendingOrders == false)
					{
						if (fpBuy_Sheet1.Cells[buy, fpBuy_Sheet1.Columns["ORD_GOOD_TILL_DATE"].Index].Text == "NA")
						{
							this.btnViewDetails.Enabled = false;

							if (clsVariables.gstrOrganisation == "AXIS" | clsVariables.gstrOrganisation == "FENSANOR")
							{
								clsBALCommon.gobjclsFunction.enable_disablePassword(ref lblPwd, ref txtPwd, false , false);
							}
						}
						else
						{
							this.btnViewDetails.Enabled = true;

							if (clsVariables.gstrOrganisation == "AXIS" | clsVariables.gstrOrganisation == "FENSANOR")
							{
								clsBALCommon.gobjclsFunction.enable_disablePassword(ref lblPwd, ref txtPwd ,true , true);
							}
						}
					}
					else
					{
						this.btnViewDetails.Enabled = false;

						if (clsVariables.gstrOrganisation == "AXIS" | clsVariables.gstrOrganisation == "FENSANOR")
						{
							clsBALCommon.gobjclsFunction.enable_disablePassword(ref lblPwd, ref txtPwd ,false , false);
						}
					}
					// Uses the same status-to-button mapping as the sell handler.
					switch (fpBuy_Sheet1.Cells[buy, fpBuy_Sheet1.Columns["ORD_STATUS"].Index].Text.Trim())
					{
						case "NEW":

						case "MOD":

						case "C":
							this.cmdOrderCancel.Enabled = true;
							this.cmdOrderModify.Enabled = true;
							if (clsBALCommon.gobjclsVariable.gbOnlineOrders == false && clsBALCommon.gobjclsVariable.IsBulkModifyClick == 1)
							{
								this.cmdOrderModify.Enabled = false;
								break;
							}
							else
							{
								this.cmdOrderModify.Enabled = true;
							}
							break;
						case "GTDt Blocked":
							this.cmdOrderCancel.Enabled = true;
							this.cmdOrderModify.Enabled = false;
							break;
						default:
							this.cmdOrderCancel.Enabled = false;
							this.cmdOrderModify.Enabled = false;
							break;

					}
				}

			}
			catch (Exception ex)
			{
				clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.GUI, "frmPendingOrders", "fpBuy_LeaveCell", ex, string.Empty, clsConstantsEnums.EnumCriticality.LOW_VOLTAGE, clsConstantsEnums.EnumRespOutputColor.Blue, string.Empty, clsConstantsEnums.EnumRequestType.ClientQuery);
			}
		}
		/// <summary>
		/// Puts the form into a no-records state and clears the totals. Cancel, modify and activity
		/// log end up disabled even when enableDisable is true.
		/// </summary>
		public void EnableAllontrolsWithErrorMessage(bool enableDisable)
		{
			pnlButtons.Enabled = enableDisable;
			cmdOrderCancel.Enabled = enableDisable;
			cmdOrderModify.Enabled = enableDisable;
			cmdQuery.Enabled = enableDisable;
			cmdRefresh.Enabled = enableDisable;
			cmdClose.Enabled = enableDisable;
			txtTotalBuyQty.Text = string.Empty;
			txtAvgBuyPrice.Text = string.Empty;
			txtAvgSellPrice.Text = string.Empty;
			lblTotSellQty.Text = string.Empty;
			lblErrMsg.Text = "No Records Found";
			// These assignments override the enableDisable values set a few lines above.
			cmdOrderCancel.Enabled = false;
			cmdOrderModify.Enabled = false;
			btnActivityLog.Enabled = false;
		}

		/// <summary>
		/// Fills one clsOrderEntry from the sheet row that is active after the lookup below. Every
		/// later field read uses Sheet.ActiveRowIndex, so that row must be set first.
		/// </summary>
		private void SendBulkRemoteOrderModification(string segment, double orderNo, int srNo, string inst, string symbol, FarPoint.Win.Spread.SheetView Sheet)
		{
			double doubleTemp;
			int intTemp;
			short sTemp;
			char charTemp;
			RaldeVia.MiraVex.clsOrderEntry objOrdEntry = new RaldeVia.MiraVex.clsOrderEntry();
			objOrdEntry.orderMode = RaldeVia.MiraVex.clsOrderEntry.EnumOrderMode.Modify;
			string tempProductID, tempOrdStatus;
			byte[] buffer;
			// During a bulk modify, this makes the first row whose order number equals orderNo the
			// active row. If no row matches, the active row stays where it was. A number that
			// fails to parse compares as 0.
			if (clsBALCommon.gobjclsVariable.IsBulkModifyClick == 1)
			{
				for (int BulkrowCnt = 0; BulkrowCnt < Sheet.RowCount; BulkrowCnt++)
				{
					double.TryParse(Sheet.Cells[BulkrowCnt, Sheet.Columns["EXCH_ORD_ORDER_NO"].Index].Value.ToString(), out doubleTemp);
					if (orderNo == doubleTemp)
					{
						Sheet.ActiveRowIndex = BulkrowCnt;
						break;
					}
				}
			}
			// Segment picks the transcode and the derivative-only fields. A segment other than E,
			// D, F or G leaves Transcode, OC and UV at clsOrderEntry's defaults.
			switch (segment)
			{
				case "E":
					{
						objOrdEntry.Transcode = (int)clsConstantsEnums.EnumInternalTranscode.Equity_Modify;
						objOrdEntry.OC = 'O';
						objOrdEntry.UV = 'U';
						objOrdEntry.GiveUpFlg = "0";
						break;
					}

				case "D":
				case "F":
				case "G":
					{
						// D, G and F each map to their own modify transcode. The fields after this
						// are shared by all three.
						if (segment == "D")
						{
							objOrdEntry.Transcode = (int)clsConstantsEnums.EnumInternalTranscode.FutFutModifyOrder;
						}
						else if (segment == "G")
						{
							objOrdEntry.Transcode = (int)clsConstantsEnums.EnumInternalTranscode.CdCdModifyOrder;
						}
						else if (segment == "F")
						{
							objOrdEntry.Transcode = (int)clsConstantsEnums.EnumInternalTranscode.FoFoModifyOrder;
						}

						// Accepts only 'O' or 'C'. Text that is not a single character fails
						// TryParse and gives '\0', which falls back to 'O'.
						char.TryParse(Sheet.Cells[Sheet.ActiveRowIndex, Sheet.Columns["ORD_OPEN_CLOSE"].Index].Value.ToString(), out charTemp);
						if ((charTemp == 'O') || (charTemp == 'C'))
						{
							objOrdEntry.OC = charTemp;
						}
						else
						{
							objOrdEntry.OC = 'O';
						}
						objOrdEntry.GiveUpFlg = "P";

						// Same pattern for cover/uncover, with 'U' as the fallback.
						char.TryParse(Sheet.Cells[Sheet.ActiveRowIndex, Sheet.Columns["ORD_COVER_UNCOVER"].Index].Value.ToString(), out charTemp);
						if (charTemp == 'V' || charTemp == 'U')
						{
							objOrdEntry.UV = charTemp;
						}
						else
						{
							objOrdEntry.UV = 'U';
						}

						objOrdEntry.ExpDt = Sheet.Cells[Sheet.ActiveRowIndex, Sheet.Columns["EXPIRY_DATE"].Index].Value.ToString();

						// Instruments starting with "FUT" send strike 0 and no option type. Other
						// instruments read both from the row, and an unparsable strike becomes 0.
						if (!inst.StartsWith("FUT"))
						{
							double price = 0;

							double.TryParse(Sheet.Cells[Sheet.ActiveRowIndex, Sheet.Columns["STRIKE_PRICE"].Index].Value.ToString(), out price);
							objOrdEntry.StrikePrice = price;
							objOrdEntry.OptType = Sheet.Cells[Sheet.ActiveRowIndex, Sheet.Columns["OPTION_TYPE"].Index].Value.ToString();
						}
						else
						{
							objOrdEntry.StrikePrice = 0;
							objOrdEntry.OptType = string.Empty;
						}

						break;
					}
			}
			objOrdEntry.SettType = 0;
			objOrdEntry.Instrument = inst;
			objOrdEntry.Symbol = symbol;
			objOrdEntry.Exchange = Sheet.Cells[Sheet.ActiveRowIndex, Sheet.Columns["ORD_EXCH_ID"].Index].Value.ToString();
			objOrdEntry.Segment = segment;
			// Equity rows send the symbol as the security id. All others send the security id
			// column.
			if (Sheet.Cells[Sheet.ActiveRowIndex, Sheet.Columns["INSTRUMENT"].Index].Value.ToString() == "EQUITY")
			{
				objOrdEntry.SecurityID = Sheet.Cells[Sheet.ActiveRowIndex, Sheet.Columns["SYMBOL"].Index].Value.ToString();
			}
			else
			{
				objOrdEntry.SecurityID = Sheet.Cells[Sheet.ActiveRowIndex, Sheet.Columns["ORD_SEM_SMST_SECURITY_ID"].Index].Value.ToString();
			}
			// Pads the entity id on the right to 12 characters.
			objOrdEntry.EntityID = RaldeVia.MiraVex.clsBALCommon.gobjclsLogin.EntityId.PadRight(12).ToString();
			objOrdEntry.ClientID = Sheet.Cells[Sheet.ActiveRowIndex, Sheet.Columns["ORD_CLIENT_ID"].Index].Value.ToString();
			objOrdEntry.ProCli = Sheet.Cells[Sheet.ActiveRowIndex, Sheet.Columns["ORD_PRO_CLIENT_COL"].Index].Value.ToString();
			objOrdEntry.ParticipantType = Sheet.Cells[Sheet.ActiveRowIndex, Sheet.Columns["ORD_PARTICIPANT_TYPE_COL"].Index].Value.ToString();
			objOrdEntry.MFFlg = Sheet.Cells[Sheet.ActiveRowIndex, Sheet.Columns["MINFILL_FLG"].Index].Value.ToString();

			// On BSE the counter broker code comes from the row only for book type "NT", otherwise
			// two spaces. Other exchanges always send "CB".
			if (objOrdEntry.Exchange == "BSE")
			{
				if (Sheet.Cells[Sheet.ActiveRowIndex, Sheet.Columns["ORD_BTM_BOOK_TYPE"].Index].Value.ToString() == "NT")
				{
					objOrdEntry.CBrokerCode = Sheet.Cells[Sheet.ActiveRowIndex, Sheet.Columns["ORD_COUNTER_BROKER_CODE_COL"].Index].Value.ToString();
				}
				else
				{
					objOrdEntry.CBrokerCode = "  ";
				}
			}
			else
			{
				objOrdEntry.CBrokerCode = "CB";
			}

			objOrdEntry.OrdSessType = 'N';
			objOrdEntry.OrderNo = (long)orderNo;
			// The serial number sent is one more than srNo, cast to short.
			objOrdEntry.SerialNo = (short)(srNo + 1);
			objOrdEntry.SourceFlg = RaldeVia.MiraVex.clsBALCommon.gobjclsLogin.UserType;
			objOrdEntry.D2C1Flg = "Y";
			objOrdEntry.RetailFiFlg = "L";
			objOrdEntry.AccCode = Sheet.Cells[Sheet.ActiveRowIndex, Sheet.Columns["ORD_ACC_CODE"].Index].Value.ToString();
			// Book type is fixed at "RL", so the MT check below always sets MITFlg to "0".
			objOrdEntry.BookType = "RL";
			char.TryParse(Sheet.Cells[Sheet.ActiveRowIndex, Sheet.Columns["ORD_BUY_SELL_IND"].Index].Value.ToString(), out charTemp);
			if (charTemp == 'B' || charTemp == 'S')
			{
				objOrdEntry.BuySellIndicator = charTemp;
			}
			else
			{
				objOrdEntry.BuySellIndicator = ' ';
			}
			// The modification is sent as a market order with price 0, whatever price the row
			// shows.
			objOrdEntry.PriceType = "MKT";
			objOrdEntry.OrdPrice = 0;
			objOrdEntry.MKTFlg = "1";
			objOrdEntry.AuctionNo = 0;
			objOrdEntry.DQFlg = Sheet.Cells[Sheet.ActiveRowIndex, Sheet.Columns["ORD_DQ_FLG_COL"].Index].Value.ToString();
			objOrdEntry.AONFlg = Sheet.Cells[Sheet.ActiveRowIndex, Sheet.Columns["AON_MF_COl"].Index].Value.ToString();
			objOrdEntry.MktType = Sheet.Cells[Sheet.ActiveRowIndex, Sheet.Columns["ORD_MKT_TYPE_ORD_COL"].Index].Value.ToString();
			objOrdEntry.Settler = Sheet.Cells[Sheet.ActiveRowIndex, Sheet.Columns["ORD_SETTLER_COL"].Index].Value.ToString();
			objOrdEntry.StopLossFlg = "0";
			objOrdEntry.DayFlg = "1";
			if (objOrdEntry.BookType == "MT")
			{
				objOrdEntry.MITFlg = "1";
			}
			else
			{
				objOrdEntry.MITFlg = "0";
			}
			// An AON flag of "1" zeroes minimum fill and disclosed quantities. The disclosed
			// fields are set again below.
			if (objOrdEntry.AONFlg == "1")
			{
				objOrdEntry.MinFillQty = 0;
				objOrdEntry.DiscQty = 0;
				objOrdEntry.DiscQtyRem = 0;
			}
			double.TryParse(Sheet.Cells[Sheet.ActiveRowIndex, Sheet.Columns["ORD_TRIGGER_PRICE"].Index].Value.ToString(), out doubleTemp);
			// The trigger price is sent as 0.
			objOrdEntry.TrgPrice = 0;
			// A non-numeric good-till value such as "NA" parses to 0 days. The date is a fixed
			// literal.
			short.TryParse(Sheet.Cells[Sheet.ActiveRowIndex, Sheet.Columns["ORD_GOOD_TILL_DATE"].Index].Value.ToString(), out sTemp);
			objOrdEntry.GoodTillDays = sTemp;
			objOrdEntry.GoodTillDt = "01/01/1900";
			// A PreOpen market status sets BuyBackFlg to "P". Any other status sets "N".
			if (clsBALCommon.gobjclsFunction.GetMktStatus(objOrdEntry.Exchange, objOrdEntry.Segment, objOrdEntry.MktType) == "PreOpen")
			{
				objOrdEntry.BuyBackFlg = "P";
			}
			else
			{
				objOrdEntry.BuyBackFlg = "N";
			}
			objOrdEntry.SecSeriesInd = 'N';
			
			objOrdEntry.CAClientType = (short)clsBALCommon.gobjclsValidation.GetCAClientType(Sheet.Cells[Sheet.ActiveRowIndex, Sheet.Columns["ORD_CLIENT_ID"].Index].Value.ToString());
			objOrdEntry.Remarks = Sheet.Cells[Sheet.ActiveRowIndex, Sheet.Columns["ORD_REMARKS"].Index].Value.ToString();
			// TotQty and TotQtyRem both come from the remaining quantity. For example, an order of
			// 100 with 40 filled is sent with TotQty 60 and TotQtyRem 60.
			int.TryParse(Sheet.Cells[Sheet.ActiveRowIndex, Sheet.Columns["ORD_QTY_DISC"].Index].Value.ToString(), out intTemp);
			objOrdEntry.DiscQty = intTemp;
			int.TryParse(Sheet.Cells[Sheet.ActiveRowIndex, Sheet.Columns["ORD_QTY_REMAINING"].Index].Value.ToString(), out intTemp);
			objOrdEntry.TotQtyRem = intTemp;
			int.TryParse(Sheet.Cells[Sheet.ActiveRowIndex, Sheet.Columns["ORD_QTY_DISC_REMAINING"].Index].Value.ToString(), out intTemp);
			objOrdEntry.DiscQtyRem = intTemp;
			int.TryParse(Sheet.Cells[Sheet.ActiveRowIndex, Sheet.Columns["ORD_QTY_REMAINING"].Index].Value.ToString(), out intTemp);
			objOrdEntry.TotQty = intTemp;

			// Disclosed quantity is forced to 0 after being read, and remaining disclosed quantity
			// follows it.
			objOrdEntry.DiscQty = 0;
			objOrdEntry.DiscQtyRem = objOrdEntry.DiscQty;
			
			double.TryParse(Sheet.Cells[Sheet.ActiveRowIndex, Sheet.Columns["ORD_INTERNALREFID"].Index].Value.ToString(), out doubleTemp);
			objOrdEntry.InternalRefID = doubleTemp;
			objOrdEntry.HandleInst = '0';
			tempProductID = Sheet.Cells[Sheet.ActiveRowIndex, Sheet.Columns["ORD_PRODUCTID"].Index].Value.ToString();
			// ProdID is set only when the product text is a key in ProductValues. Otherwise it
			// keeps clsOrderEntry's default.
			if (clsConstantsEnums.ProductValues.ContainsKey(tempProductID))
			{
				objOrdEntry.ProdID = Convert.ToChar(clsConstantsEnums.ProductValues[tempProductID]);
			}
			objOrdEntry.MProtPctg = 0;

			objOrdEntry.Leg2Price = clsBALCommon.gobjclsFunction.ConvertToShort(Sheet.Cells[Sheet.ActiveRowIndex, Sheet.Columns["ORD_LEG2_PRICE"].Index].Value.ToString());
			objOrdEntry.TrailPrice = clsBALCommon.gobjclsFunction.ConvertToShort(Sheet.Cells[Sheet.ActiveRowIndex, Sheet.Columns["ORD_TRAIL_PRICE"].Index].Value.ToString());
			objOrdEntry.TrailAmt = clsBALCommon.gobjclsFunction.ConvertToShort(Sheet.Cells[Sheet.ActiveRowIndex, Sheet.Columns["ORD_TRAIL_AMOUNT"].Index].Value.ToString());
			objOrdEntry.BookProfit = clsBALCommon.gobjclsFunction.ConvertToShort(Sheet.Cells[Sheet.ActiveRowIndex, Sheet.Columns["ORD_BOOK_PROFIT"].Index].Value.ToString());

			tempOrdStatus = string.Empty;
			// A key missing from dictOrderType leaves tempOrdStatus null before it reaches
			// ConvertToShort.
			clsConstantsEnums.dictOrderType.TryGetValue(Sheet.Cells[Sheet.ActiveRowIndex, Sheet.Columns["ORD_AT_ORDER_TYPE"].Index].Value.ToString(), out tempOrdStatus);
			objOrdEntry.ATOrderType = clsBALCommon.gobjclsFunction.ConvertToShort(tempOrdStatus);
			objOrdEntry.TrailingOrderRefID = clsBALCommon.gobjclsFunction.ConvertToShort(Sheet.Cells[Sheet.ActiveRowIndex, Sheet.Columns["ORD_TRL_ORD_REFID"].Index].Value.ToString());
			// Only "Y" is copied. Any other value is sent as 'N'.
			if ((Sheet.Cells[Sheet.ActiveRowIndex, Sheet.Columns["ORD_TRL_AT_MKT_FLAG"].Index].Value.ToString() == "Y"))
			{
				objOrdEntry.TrlAtMktFlag = Convert.ToChar(Sheet.Cells[Sheet.ActiveRowIndex, Sheet.Columns["ORD_TRL_AT_MKT_FLAG"].Index].Value.ToString());
			}
			else
			{
				objOrdEntry.TrlAtMktFlag = 'N';
			}

			// The transcode chosen by the segment switch drives serialisation. The bytes are sent
			// and nothing is returned or checked.
			buffer = objOrdEntry.SetOrderReqData((clsConstantsEnums.EnumInternalTranscode)objOrdEntry.Transcode);
			clsMain.gobjFrmMdi.SendDataToOrs(buffer);

		}
	}
}
