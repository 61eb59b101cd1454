/*
 * Turns a list of order query responses into rows of two caller-supplied tables, one for buys and
 * one for sells, and returns both in a new DataSet. Each response record is copied field by field
 * into a row built from the table that matches its buy/sell indicator. Status, advanced order type
 * and market-flag codes are turned into display text, and some columns are overwritten when spread
 * views are active or for particular organisations. Any exception is logged instead of thrown, and
 * whatever DataSet exists at that point is returned.
 */
using RaldeVia.MiraVex;
using RaldeVia.MiraVex;
using RaldeVia.DrataVex.MarketWatch;
using RKLib.ExportData;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data;
using static RaldeVia.MiraVex.clsConstantsEnums;
using DateTime = System.DateTime; // not clsConstantsEnums.DateTime, the "Datetime" column name
using RaldeVia.BRAVERELComponentLayer;
using RaldeVia.DrataVex.BcastLib;
using RaldeVia.BRAVERELComponentLayer.BRAVERELOrsSocket;
using FarPoint.Win.Spread;
using RaldeVia.BRAVERELComponentLayer.ExtendedControls;
using FarPoint.Win.Spread.CellType;
using RaldeVia.BRAVERELComponentLayer.InteractiveLib;


namespace EvtaNo.BNCSUI
{
	public partial class frmMDI : Form
	{
		#region PICKLIST ORDERS - Populate DataSet
		/// <summary>
		/// The two tables must already hold every column named below, because each assignment looks
		/// the column up by name. Rows are added to the caller's own table objects, which are then
		/// renamed and placed in the returned DataSet.
		/// </summary>
		public DataSet PopulateTableForOrders(DataTable dtRemoteBuyTbl, DataTable dtRemoteSellTbl, List<RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure.INT_ORD_MOD_CAN_QRY_RESP> mlstModCanRespData)
		{
			DataSet ds = new DataSet();
			string buypendingOrders = "BuyPending";
			string sellPendingOrders = "SellPending";
			try
			{
				// The loop runs from 1 to Count and reads element i - 1, so it visits each record
				// once. An empty list adds no rows, but both tables are still renamed and added. A
				// null list throws here, and the exception is logged by the catch.
				for (int i = 1; i <= mlstModCanRespData.Count; i++)
				{
					DataRow dr = null;
					// A row is created from both tables on every pass, but only the one chosen
					// below is filled. NewRow does not attach a row to its table, so the unused
					// row is simply dropped.
					DataRow drBuy = dtRemoteBuyTbl.NewRow();
					DataRow drSell = dtRemoteSellTbl.NewRow();
					// Only "B" picks the buy table's schema; every other indicator fills a
					// sell-table row.
					if (clsBALCommon.gobjclsFunction.getString(mlstModCanRespData[i - 1].SubRespRecords.BuySellInd) == "B")
					{
						dr = drBuy;
					}
					else
					{
						dr = drSell;
					}

					dr["ORD_EXCH_ID"] = clsBALCommon.gobjclsFunction.getString(mlstModCanRespData[i - 1].SubRespRecords.ExcgId);
					dr["ORD_CLIENT_ID"] = clsBALCommon.gobjclsFunction.getString(mlstModCanRespData[i - 1].SubRespRecords.ClientId);
					// The raw product id is replaced by its mapped value from ProductValuesRev
					// when a mapping exists; otherwise the raw string is stored.
					if (clsConstantsEnums.ProductValuesRev.ContainsKey(clsBALCommon.gobjclsFunction.getString(mlstModCanRespData[i - 1].SubRespRecords.ProductID)))
					{
						dr["ORD_PRODUCTID"] = clsConstantsEnums.ProductValuesRev[clsBALCommon.gobjclsFunction.getString(mlstModCanRespData[i - 1].SubRespRecords.ProductID)];
					}
					else
					{
						dr["ORD_PRODUCTID"] = clsBALCommon.gobjclsFunction.getString(mlstModCanRespData[i - 1].SubRespRecords.ProductID);
					}
					dr["ORD_SEM_SMST_SECURITY_ID"] = clsBALCommon.gobjclsFunction.getString(mlstModCanRespData[i - 1].SubRespRecords.SecurityId);
					dr["INSTRUMENT"] = clsBALCommon.gobjclsFunction.getString(mlstModCanRespData[i - 1].SubRespRecords.Instrument);
					dr["SYMBOL"] = clsBALCommon.gobjclsFunction.getString(mlstModCanRespData[i - 1].SubRespRecords.Symbol);

					// When TryParse fails, iExpirydate stays DateTime.MinValue. Formatted as "dd
					// MMM yyyy" with spaces turned into hyphens, that gives the sentinel string
					// checked next, so an unparsable expiry shows as an empty cell.
					DateTime.TryParse(clsBALCommon.gobjclsFunction.getString(mlstModCanRespData[i - 1].SubRespRecords.ExpiryDate), out DateTime iExpirydate);
					var strExpiryDate = iExpirydate.ToString("dd MMM yyyy").Replace(' ', '-');
					if (strExpiryDate == "01-Jan-0001")
					{
						strExpiryDate = string.Empty;
						dr["EXPIRY_DATE"] = strExpiryDate;
					}
					else
					{
						dr["EXPIRY_DATE"] = strExpiryDate;
					}
					var drimstrument = dr["INSTRUMENT"].ToString().Trim();
					// Strike price and option type are filled only for an instrument found in the
					// options collection and also in either the index or the stock collection; all
					// other instruments get empty strings.
					if (clsBALCommon.gobjclsVariable.coll_OPTIONS[drimstrument.Trim()] == true && (clsBALCommon.gobjclsVariable.coll_INDEXES[drimstrument.Trim()] == true || clsBALCommon.gobjclsVariable.coll_STOCKS[drimstrument.Trim()] == true))

					{
						dr["STRIKE_PRICE"] = mlstModCanRespData[i - 1].SubRespRecords.strikeprice.ToString();
						dr["OPTION_TYPE"] = clsBALCommon.gobjclsFunction.getString(mlstModCanRespData[i - 1].SubRespRecords.OptionType);
					}
					else
					{
						dr["STRIKE_PRICE"] = "";
						dr["OPTION_TYPE"] = "";
					}

					dr["ORD_QTY_ORIGINAL"] = mlstModCanRespData[i - 1].SubRespRecords.Qty;
					dr["ORD_BTM_BOOK_TYPE"] = clsBALCommon.gobjclsFunction.getString(mlstModCanRespData[i - 1].SubRespRecords.BookType);
					dr["LAST_UPDT_TIME"] = mlstModCanRespData[i - 1].IntRespHeader.TimeStamp;
					dr["ORD_QTY_REMAINING"] = mlstModCanRespData[i - 1].SubRespRecords.QtyRemaining;
					// A market flag of "1" stores a price of 0 rather than the record's price.
					if (clsBALCommon.gobjclsFunction.getString(mlstModCanRespData[i - 1].SubRespRecords.MKTFlag) == "1")
					{
						dr["ORD_ORDER_PRICE"] = clsBALCommon.gobjclsFunction.ConvertToDouble("0");
					}
					else
					{
						dr["ORD_ORDER_PRICE"] = clsBALCommon.gobjclsFunction.ConvertToDouble(mlstModCanRespData[i - 1].SubRespRecords.Price.ToString());
					}
					dr["ORD_TRIGGER_PRICE"] = clsBALCommon.gobjclsFunction.ConvertToDouble(mlstModCanRespData[i - 1].SubRespRecords.TriggerPrice.ToString());
					dr["ORD_REMARKS"] = clsBALCommon.gobjclsFunction.getString(mlstModCanRespData[i - 1].SubRespRecords.Remarks);
					dr["ORD_QTY_DISC_REMAINING"] = mlstModCanRespData[i - 1].SubRespRecords.QtyDiscRem;
					dr["ORD_ORDER_TIME"] = clsBALCommon.gobjclsFunction.getString(mlstModCanRespData[i - 1].SubRespRecords.OrdTrdDateTime);
					dr["EXCH_ORD_ORDER_NO"] = mlstModCanRespData[i - 1].SubRespRecords.IntOrderNo.ToString();
					// Single-letter status codes become display text. Any code not listed leaves
					// ORD_STATUS unassigned, so it keeps the column's default.
					if (clsBALCommon.gobjclsFunction.getString(mlstModCanRespData[i - 1].SubRespRecords.status).Trim() == "C")
						dr["ORD_STATUS"] = "NEW";
					else if (clsBALCommon.gobjclsFunction.getString(mlstModCanRespData[i - 1].SubRespRecords.status).Trim() == "M")
						dr["ORD_STATUS"] = "MOD";
					else if (clsBALCommon.gobjclsFunction.getString(mlstModCanRespData[i - 1].SubRespRecords.status).Trim() == "D")
						dr["ORD_STATUS"] = "CXL";
					else if (clsBALCommon.gobjclsFunction.getString(mlstModCanRespData[i - 1].SubRespRecords.status).Trim() == "W")
						dr["ORD_STATUS"] = "EXPIRED";
					else if (clsBALCommon.gobjclsFunction.getString(mlstModCanRespData[i - 1].SubRespRecords.status).Trim() == "E")
						dr["ORD_STATUS"] = "TRANS";
					else if (clsBALCommon.gobjclsFunction.getString(mlstModCanRespData[i - 1].SubRespRecords.status).Trim() == "T")
						dr["ORD_STATUS"] = "TRD";
					else if (clsBALCommon.gobjclsFunction.getString(mlstModCanRespData[i - 1].SubRespRecords.status).Trim() == "R")
						dr["ORD_STATUS"] = "RET";
					else if (clsBALCommon.gobjclsFunction.getString(mlstModCanRespData[i - 1].SubRespRecords.status).Trim() == "Z")
						dr["ORD_STATUS"] = "FROZ";
					else if (clsBALCommon.gobjclsFunction.getString(mlstModCanRespData[i - 1].SubRespRecords.status).Trim() == "G")
						dr["ORD_STATUS"] = "GTDt Blocked";
					dr["ORD_SERIAL_NO"] = mlstModCanRespData[i - 1].SubRespRecords.SerialNo;
					dr["ORD_QTY_DISC"] = mlstModCanRespData[i - 1].SubRespRecords.DiscQty;
					// These constants are written for every row, but ORD_ALGO_FLAG can be replaced
					// by "SOR" further down.
					dr["ORD_INTERNALREFID"] = "0";
					dr["ORD_ALGO_FLAG"] = "Manual";
					dr["ORD_OPEN_CLOSE"] = clsBALCommon.gobjclsFunction.getString(mlstModCanRespData[i - 1].SubRespRecords.OpenCloseFlg);

					dr["ORD_COVER_UNCOVER"] = clsBALCommon.gobjclsFunction.getString(mlstModCanRespData[i - 1].SubRespRecords.CoverUncoverFlg);


					dr["ORD_ORDERTYPE_COL"] = clsBALCommon.gobjclsFunction.getString(mlstModCanRespData[i - 1].SubRespRecords.OrderType);
					dr["ORD_MKT_FLG"] = clsBALCommon.gobjclsFunction.getString(mlstModCanRespData[i - 1].SubRespRecords.MKTFlag);
					dr["ORD_MKT_TYPE_ORD_COL"] = clsBALCommon.gobjclsFunction.getString(mlstModCanRespData[i - 1].SubRespRecords.MktType);
					dr["AON_MF_COl"] = clsBALCommon.gobjclsFunction.getString(mlstModCanRespData[i - 1].SubRespRecords.AON_MF);
					dr["MINFILL_FLG"] = clsBALCommon.gobjclsFunction.getString(mlstModCanRespData[i - 1].SubRespRecords.MINFillFlg);

					dr["ORD_COUNTER_BROKER_CODE_COL"] = clsBALCommon.gobjclsFunction.getString(mlstModCanRespData[i - 1].SubRespRecords.CBrokerCode);
					dr["ORD_LEG_NO"] = mlstModCanRespData[i - 1].SubRespRecords.LegNo;
					dr["ORD_SETTLER_COL"] = clsBALCommon.gobjclsFunction.getString(mlstModCanRespData[i - 1].SubRespRecords.Settlor);
					dr["ORD_ACC_CODE"] = clsBALCommon.gobjclsFunction.getString(mlstModCanRespData[i - 1].SubRespRecords.Acccode);
					dr["ORD_STOP_LOSS_FLG_COL"] = clsBALCommon.gobjclsFunction.getString(mlstModCanRespData[i - 1].SubRespRecords.StopLossFlag);
					dr["ORD_PRO_CLIENT_COL"] = clsBALCommon.gobjclsFunction.getString(mlstModCanRespData[i - 1].SubRespRecords.ProCLi);
					dr["ORD_DQ_FLG_COL"] = clsBALCommon.gobjclsFunction.getString(mlstModCanRespData[i - 1].SubRespRecords.DQFlag);
					dr["ORD_EPM_EM_ENTITY_ID_COL"] = clsBALCommon.gobjclsFunction.getString(mlstModCanRespData[i - 1].SubRespRecords.EntityId);
					dr["ORD_PARTICIPANT_TYPE_COL"] = clsBALCommon.gobjclsFunction.getString(mlstModCanRespData[i - 1].SubRespRecords.ParticipantType);
					dr["SOURCE_FLAG_COL"] = clsBALCommon.gobjclsFunction.getString(mlstModCanRespData[i - 1].SubRespRecords.SourceFlg);
					dr["ORD_CLIENT_SETTLEMENT_TYPE"] = clsBALCommon.gobjclsFunction.GetSettlementTypeString(mlstModCanRespData[i - 1].SubRespRecords.ClientSettlemenType);
					dr["ORD_BUY_SELL_IND"] = clsBALCommon.gobjclsFunction.getString(mlstModCanRespData[i - 1].SubRespRecords.BuySellInd);
					dr["MULTIPLIER_FACTOR"] = mlstModCanRespData[i - 1].SubRespRecords.MultiplierFactor;
					// A good-till date equal to "01 01 0001", or "0" once trimmed, is shown as
					// "NA"; any other value is copied unchanged.
					if (clsBALCommon.gobjclsFunction.getString(mlstModCanRespData[i - 1].SubRespRecords.GTDayDate) == "01 01 0001" || clsBALCommon.gobjclsFunction.getString(mlstModCanRespData[i - 1].SubRespRecords.GTDayDate).Trim() == "0")
					{
						dr["ORD_GOOD_TILL_DATE"] = "NA";
					}
					else
					{
						dr["ORD_GOOD_TILL_DATE"] = clsBALCommon.gobjclsFunction.getString(mlstModCanRespData[i - 1].SubRespRecords.GTDayDate);
					}
					// The SOR columns are set only for these two organisation values. Order type
					// "8" marks the row as SOR and stores the record's strikeprice field as the
					// SOR reference. Other order types get 0, and other organisations leave
					// ORD_SOR_REFID unassigned.
					if (clsVariables.gstrOrganisation == "LANNELIA" || clsVariables.gstrOrganisation == "FENSANOR")
					{
						if (clsBALCommon.gobjclsFunction.getString(mlstModCanRespData[i - 1].SubRespRecords.OrderType) == "8")
						{
							dr["ORD_ALGO_FLAG"] = "SOR";
							dr["ORD_SOR_REFID"] = mlstModCanRespData[i - 1].SubRespRecords.strikeprice;
						}
						else
							dr["ORD_SOR_REFID"] = 0;
					}

					dr["ORD_LEG2_PRICE"] = clsBALCommon.gobjclsFunction.ConvertToDouble(mlstModCanRespData[i - 1].SubRespRecords.Leg2Price.ToString());
					dr["ORD_TRAIL_PRICE"] = clsBALCommon.gobjclsFunction.ConvertToDouble(mlstModCanRespData[i - 1].SubRespRecords.TrailPrice.ToString());
					dr["ORD_TRAIL_AMOUNT"] = clsBALCommon.gobjclsFunction.ConvertToDouble(mlstModCanRespData[i - 1].SubRespRecords.TrailAmt.ToString());
					dr["ORD_BOOK_PROFIT"] = clsBALCommon.gobjclsFunction.ConvertToDouble(mlstModCanRespData[i - 1].SubRespRecords.BookProfit.ToString());
					dr["ORD_TRL_ORD_REFID"] = clsBALCommon.gobjclsFunction.ConvertToDouble(mlstModCanRespData[i - 1].SubRespRecords.TrailingOrderRefID.ToString());
					// ATOrderType values 1 to 4 map to the four trailing, bracket or cover labels;
					// any other value, including one ConvertToShort cannot parse, becomes "NA".
					if (clsBALCommon.gobjclsFunction.ConvertToShort(mlstModCanRespData[i - 1].SubRespRecords.ATOrderType.ToString()) == 1)
					{
						dr["ORD_AT_ORDER_TYPE"] = "Trail SL Lmt";
					}
					else if (clsBALCommon.gobjclsFunction.ConvertToShort(mlstModCanRespData[i - 1].SubRespRecords.ATOrderType.ToString()) == 2)
					{
						dr["ORD_AT_ORDER_TYPE"] = "Trail SL Mkt";
					}
					else if (clsBALCommon.gobjclsFunction.ConvertToShort(mlstModCanRespData[i - 1].SubRespRecords.ATOrderType.ToString()) == 3)
					{
						dr["ORD_AT_ORDER_TYPE"] = "Bracket";
					}
					else if (clsBALCommon.gobjclsFunction.ConvertToShort(mlstModCanRespData[i - 1].SubRespRecords.ATOrderType.ToString()) == 4)
					{
						dr["ORD_AT_ORDER_TYPE"] = "Cover";
					}
					else
					{
						dr["ORD_AT_ORDER_TYPE"] = "NA";
					}
					// Convert.ToChar(string) needs exactly one character. A flag value of two or
					// more digits throws here, the outer catch ends the whole loop, and no tables
					// are added to the DataSet.
					dr["ORD_TRL_AT_MKT_FLAG"] = Convert.ToChar(mlstModCanRespData[i - 1].SubRespRecords.TrlAtMktFlag.ToString());
					// In spread views the trigger price is moved into ORD_SPREAD_PRICE_DIFF (0 for
					// market orders), and ORD_TRIGGER_PRICE, set earlier from the same field, is
					// reset to 0. ORD_ORDER_NO is also filled from the exchange order number,
					// which non-spread views leave unset.
					if (clsBALCommon.gobjclsVariable.IsSpreadActivityLog == true || clsBALCommon.gobjclsVariable.IsSpreadPendingOrders == true)
					{
						if (clsBALCommon.gobjclsFunction.getString(mlstModCanRespData[i - 1].SubRespRecords.MKTFlag) == "1")
						{
							dr["ORD_SPREAD_PRICE_DIFF"] = clsBALCommon.gobjclsFunction.ConvertToDouble("0");
						}
						else
						{
							dr["ORD_SPREAD_PRICE_DIFF"] = clsBALCommon.gobjclsFunction.ConvertToDouble(mlstModCanRespData[i - 1].SubRespRecords.TriggerPrice.ToString());
						}
						dr["SCM_COMB_EXP"] = string.Empty;
						dr["ORD_TRIGGER_PRICE"] = 0;

						dr["ORD_ORDER_NO"] = clsBALCommon.gobjclsFunction.getString(mlstModCanRespData[i - 1].SubRespRecords.ExchOrdTrdNo);
					}

					// Only "B" and "S" rows are attached. A record with any other indicator was
					// filled into a sell-table row above but is never added, so it disappears from
					// the output.
					if (clsBALCommon.gobjclsFunction.getString(mlstModCanRespData[i - 1].SubRespRecords.BuySellInd) == "B")

					{
						dtRemoteBuyTbl.Rows.Add(dr);
					}
					else if (clsBALCommon.gobjclsFunction.getString(mlstModCanRespData[i - 1].SubRespRecords.BuySellInd) == "S")
					{
						dtRemoteSellTbl.Rows.Add(dr);
					}

				}
				// Renaming happens after the loop, so the caller's tables are renamed only if
				// every record converted without an exception.
				dtRemoteBuyTbl.TableName = buypendingOrders;
				dtRemoteSellTbl.TableName = sellPendingOrders;
				// A DataTable can belong to only one DataSet at a time. If the caller's table is
				// already in another DataSet, Add throws an ArgumentException, which is logged
				// below; rows added in the loop stay in the caller's tables either way.
				ds.Tables.Add(dtRemoteBuyTbl);
				ds.Tables.Add(dtRemoteSellTbl);
			}
			catch (Exception ex)
			{
				clsBALCommon.gobjclsFunction.LogInformation(EnumLogFOR.FAT, "PopulateTableForOrders", "", ex, "", EnumCriticality.X, EnumRespOutputColor.BLACK, "", EnumRequestType.FatTimeStamp);
			}
			// After an exception, ds has both tables, only the first, or none, depending on where
			// it happened. Callers should check Tables before reading "BuyPending" or
			// "SellPending".
			return ds;
		}



		#endregion
	}
}
