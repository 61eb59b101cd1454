/*
 * Applies a stop-loss trigger confirmation from the exchange to the local order tables. The
 * received bytes are decoded into an ORDER structure, messages whose D2C1Flag is 'Y' are dropped,
 * and the rest are converted to a TCP_ORDER and routed by segment code. For the derivative,
 * currency and commodity segments, the latest history row is read, the pending row is updated, and
 * the latest history row itself is moved to the next serial number. Equity uses the EQ_ORDERS
 * query builders instead: it updates or inserts the pending row, then appends a copy of the latest
 * history row. EscapeSqlText quotes the text values placed inside the SQL strings.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows.Forms;


using FarPoint.Win;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;



using RaldeVia.BRAVERELComponentLayer.InteractiveLib;

namespace RaldeVia.MiraVex
{
    public partial class DbUpdate
	{
		/// <summary>
		/// The transcode parameter is not read anywhere in the body. The segment code on the
		/// converted order alone decides which set of tables is written.
		/// </summary>
		private void ExchSLTriggerConfResp(dbEntry dbDataReceived, clsConstantsEnums.EnumInternalTranscode transcode)
		{
             
			string strQuery = "";
			DataTable dtblOrderData = new DataTable();
			DataTable dtblOrderDataSE_Chech = new DataTable();
			DataRow drEqDataNew;
			DataRow drEqDataOld = null;
			DataTable dtOrder = new DataTable();
			DataTable dtOrderOld = new DataTable();
			DataRow drNew, drOld;
			string strTransFlag;
			int intTransCode;
			string strCpCode = string.Empty;
			string strUserOrgName = string.Empty;
			string strCustodianCode = string.Empty;
			string strBrokerCode = string.Empty;
			string strCounterbrokerCode = string.Empty;
			string strRetailFIFlag = string.Empty;
			string strD2C1Flag = string.Empty;
			string strActionType = string.Empty;
			DataTable dtblOrderDataNew = new DataTable();
			int intOrderSerialNo, intAckSerialNo;
			DataRow drEqData;
			string strCarryForwardFlag, strBuyBackOrder;
			double dblQtyRemaining, dblQtyDiscRemaining;
		
			long lngAuctionNo;
			// The ORDER structure is built straight from the raw received bytes. It is also the
			// source of every trigger, trail and book-profit value written below, and it is dumped
			// into the log if an exception occurs.
			RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure.ORDER bcOrderMessage = default(RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure.ORDER);
			bcOrderMessage = RaldeVia.BRAVERELComponentLayer.InterLib.StructureFactory<RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure.ORDER>.GetStructure(dbDataReceived.pbyteReceived);

			bcOrderMessage.Twiddle();

			// The return comes before the try block, so a 'Y' message leaves every table untouched
			// and writes no log entry.
			if (bcOrderMessage.D2C1Flag == 'Y')
			{
				return;
			}
			// Any exception in the segment branches, such as a missing history row, is caught
			// below and logged with the decoded message. It is not rethrown, and statements that
			// have already run are not undone here.
			try
			{
				TCP_ORDER TcpOrderData = new TCP_ORDER();

				TcpOrderData = (ConvertTcpDataToOrder(bcOrderMessage));

				// The stop-loss flag is cleared on the converted order before the segment-specific
				// detail objects are taken from it. The equity history copy further down also
				// writes 0 directly.
				TcpOrderData.ORD_STOP_LOSS_FLG = 0;

				// Segment codes other than D, E, F and G match no branch, so the message is
				// accepted but nothing is written.
				if (TcpOrderData.SEGMENT == "D") //DERIVATIVES
				{
					DRV_ORDERS drvOrderData = new DRV_ORDERS();
					drvOrderData = TcpOrderData.GetDrvOrdDtl();

					strQuery = "select * from drv_orders where ord_serial_no = (select max(ord_serial_no) from drv_orders where ord_order_no = " + drvOrderData.ORD_ORDER_NO + ") and ord_order_no = " + drvOrderData.ORD_ORDER_NO + "";

					// Indexing Rows[0] throws when the order has no history row. The branch stops
					// there and falls into the catch with nothing updated.
					drEqDataOld = clsBALCommon.gobjSqlLiteDB.ExecuteReader(strQuery).Rows[0];

					//Update Drv Orders
					strQuery = "Update pending_drv_Orders set "
							 + "ORD_BTM_BOOK_TYPE  = 'RL'"
							 + ",Ord_Entry_Date ='" + EscapeSqlText(drvOrderData.ORD_ENTRY_DATE) + "'"
							 + ",Ord_Order_time = '" + EscapeSqlText(drvOrderData.ORD_ORDER_TIME) + "'"
							 + ",ORD_TRIGGER_PRICE = " + bcOrderMessage.TriggerPrice
							 + ",ORD_LEG2_PRICE = " + bcOrderMessage.Leg2Price
							 + ",ORD_TRAIL_PRICE = " + bcOrderMessage.TrailPrice
							 + ",ORD_TRAIL_AMOUNT = " + bcOrderMessage.TrailAmt
							 + ",ORD_BOOK_PROFIT = " + bcOrderMessage.BookProfit
							 + ",ORD_AT_ORDER_TYPE = " + bcOrderMessage.ATOrderType
							 + ",ORD_TRL_ORD_REFID = " + bcOrderMessage.TrailingOrderRefID
							 + ",ORD_TRL_AT_MKT_FLAG = '" + EscapeSqlText(bcOrderMessage.TrlAtMktFlag)
							 + "', ORD_STOP_LOSS_FLG = " + drvOrderData.ORD_STOP_LOSS_FLG
							 + ",ORD_SERIAL_NO = " + (clsBALCommon.gobjclsFunction.ConvertToInt(drEqDataOld["ORD_SERIAL_NO"].ToString()) + 1).ToString()
							 + " Where Ord_Order_no =" + drvOrderData.ORD_ORDER_NO + "";

					// The pending row is matched on order number alone. Its serial becomes the
					// latest history serial plus one, so a history maximum of 3 gives the pending
					// row serial 4.
					clsBALCommon.gobjSqlLiteDB.ExecuteNonQuery(strQuery);

					strQuery = "Update drv_Orders set "
							 + "ORD_BTM_BOOK_TYPE  = 'RL'"
							 + ",Ord_Entry_Date ='" + EscapeSqlText(drvOrderData.ORD_ENTRY_DATE) + "'"
							 + ",Ord_Order_time = '" + EscapeSqlText(drvOrderData.ORD_ORDER_TIME) + "'"
							 + ",ORD_TRIGGER_PRICE = " + bcOrderMessage.TriggerPrice
							 + ",ORD_LEG2_PRICE = " + bcOrderMessage.Leg2Price
							 + ",ORD_TRAIL_PRICE = " + bcOrderMessage.TrailPrice
							 + ",ORD_TRAIL_AMOUNT = " + bcOrderMessage.TrailAmt
							 + ",ORD_BOOK_PROFIT = " + bcOrderMessage.BookProfit
							 + ",ORD_AT_ORDER_TYPE = " + bcOrderMessage.ATOrderType
							 + ",ORD_TRL_ORD_REFID = " + bcOrderMessage.TrailingOrderRefID
							 + ",ORD_TRL_AT_MKT_FLAG = '" + EscapeSqlText(bcOrderMessage.TrlAtMktFlag)
							 + "', ORD_STOP_LOSS_FLG = " + drvOrderData.ORD_STOP_LOSS_FLG
							 + ",ORD_SERIAL_NO = " + (clsBALCommon.gobjclsFunction.ConvertToInt(drEqDataOld["ORD_SERIAL_NO"].ToString()) + 1).ToString()
							 + " Where Ord_Order_no =" + drvOrderData.ORD_ORDER_NO + ""
							 + " and Ord_serial_no = (select max(Ord_serial_no) from drv_orders where Ord_order_no=" + drvOrderData.ORD_ORDER_NO + ")";

					// This renumbers the existing max-serial history row instead of inserting a
					// new one. With a maximum of 3, row 3 becomes row 4 with the new trigger
					// values, matching the pending row.
					clsBALCommon.gobjSqlLiteDB.ExecuteNonQuery(strQuery);
				}

				else if (TcpOrderData.SEGMENT == "E") //EQUITY
				{
					EQ_ORDERS eqOrderData = new EQ_ORDERS();
					eqOrderData = TcpOrderData.GetEqOrdDtl();

					strQuery = "select * from orders where ord_serial_no = (select max(ord_serial_no) from orders where ord_order_no = " + eqOrderData.ORD_ORDER_NO + ") and ord_order_no = " + eqOrderData.ORD_ORDER_NO + "";

					// Unlike the other segments, the whole table is kept as well as the row. This
					// lets the history copy at the end reuse its schema through NewRow.
					dtOrderOld = clsBALCommon.gobjSqlLiteDB.ExecuteReader(strQuery);
					drOld = dtOrderOld.Rows[0];

					strTransFlag = "C";
					intTransCode = clsConstantsEnums.CONST_ORDER_CONFIRM;
					// For example, a latest history serial of 7 gives intOrderSerialNo 8. This
					// value goes to the pending update and to the appended history row.
					intOrderSerialNo = clsBALCommon.gobjclsFunction.ConvertToInt(drOld["ORD_SERIAL_NO"].ToString()) + 1;

					if (drOld["ORD_COUNTER_BROKER_CODE"].ToString() == null)
					{
						if (drOld["ORD_COUNTER_BROKER_CODE"].ToString() == "")
						{
							strCounterbrokerCode = "CB";
						}
						else
						{
							strCounterbrokerCode = drEqDataOld["ORD_CUSTODIAN_CODE"].ToString();
						}
					}
					// An empty custodian code in the history row falls back to "C"; otherwise the
					// code from the history row is kept.
					if (string.IsNullOrEmpty(drOld["ORD_CUSTODIAN_CODE"].ToString()))
					{
						strCustodianCode = "C";
					}
					else
					{
						strCustodianCode = drOld["ORD_CUSTODIAN_CODE"].ToString();
					}
					// strBrokerCode is never assigned in this method, so the pending update
					// builder receives an empty string for it.
					strCpCode = "T";
					strUserOrgName = eqOrderData.ORD_D2C1FLAG;
					strRetailFIFlag = drOld["ORD_RETAILFIFLAG"].ToString();

					strCarryForwardFlag = "";
					// The order counts as a buy-back only when its account code is exactly
					// "BUYBACKORD"; any other value gives "N".
					if (drOld["ORD_ACC_CODE"].ToString() == "BUYBACKORD")
					{
						strBuyBackOrder = "Y";
					}
					else
					{
						strBuyBackOrder = "N";
					}
					// The carry-forward flag is taken from the history row when it holds one.
					if (drOld["ORD_CARRY_FORWARD_FLAG"] != null)
					{
						strCarryForwardFlag = drOld["ORD_CARRY_FORWARD_FLAG"].ToString();
					}

					// The auction number is parsed from the history row's text with the shared
					// conversion helper before being handed to the pending update builder.
					lngAuctionNo = clsBALCommon.gobjclsFunction.ConvertToLong(drOld["ORD_AUCTION_NO"].ToString());

					// The edits to drOld only change the in-memory DataTable. They reach the
					// database solely through the statement that UpdatePendingEqOrdersForRej
					// builds from this row.
					drOld["ORD_BTM_BOOK_TYPE"] = "RL";
					dblQtyDiscRemaining = clsBALCommon.gobjclsFunction.ConvertToDouble(drOld["ORD_QTY_DISC_REMAINING"].ToString());
					dblQtyRemaining = clsBALCommon.gobjclsFunction.ConvertToDouble(drOld["ORD_QTY_REMAINING"].ToString());
					drOld["ORD_TRIGGER_PRICE"] = bcOrderMessage.TriggerPrice;
					drOld["ORD_LEG2_PRICE"] = bcOrderMessage.Leg2Price;
					drOld["ORD_TRAIL_PRICE"] = bcOrderMessage.TrailPrice;
					drOld["ORD_TRAIL_AMOUNT"] = bcOrderMessage.TrailAmt;
					drOld["ORD_BOOK_PROFIT"] = bcOrderMessage.BookProfit;
					drOld["ORD_AT_ORDER_TYPE"] = bcOrderMessage.ATOrderType;
					drOld["ORD_TRL_ORD_REFID"] = bcOrderMessage.TrailingOrderRefID;
					drOld["ORD_TRL_AT_MKT_FLAG"] = bcOrderMessage.TrlAtMktFlag;
					drOld["ORD_STOP_LOSS_FLG"] = eqOrderData.ORD_STOP_LOSS_FLG;

					strQuery = eqOrderData.UpdatePendingEqOrdersForRej(drOld, intTransCode, intOrderSerialNo, strCpCode, lngAuctionNo,
										strUserOrgName, strRetailFIFlag, strCustodianCode, strBrokerCode,
									strCounterbrokerCode, strTransFlag, eqOrderData.ORD_QTY_DISC,
									dblQtyDiscRemaining, dblQtyRemaining, strCarryForwardFlag, strBuyBackOrder);

					// Zero affected rows means no pending row exists for the order. In that case a
					// confirmed pending row is inserted with trans code CONST_ORDER_CONFIRM and
					// status "C", and its serial is set to intOrderSerialNo plus one.
					if (clsBALCommon.gobjSqlLiteDB.ExecuteNRowsAffected(strQuery) == 0)
					{
						//INSERT ROW
						eqOrderData.ORD_SERIAL_NO = intOrderSerialNo + 1;
						eqOrderData.ORD_TRANS_CODE = clsConstantsEnums.CONST_ORDER_CONFIRM;
						eqOrderData.ORD_STATUS = "C";
						strQuery = eqOrderData.InsertPendOrder();
						clsBALCommon.gobjSqlLiteDB.ExecuteNonQuery(strQuery);
					}

					if (dtOrderOld != null && dtOrderOld.Rows.Count > 0)
					{
						// NewRow gives a row with the orders table schema, and copying the
						// ItemArray carries over every column of the latest history row. Only the
						// serial, book type, trans code, status and trigger fields are then
						// overwritten.
						drEqDataNew = dtOrderOld.NewRow();
						drEqDataNew.ItemArray = dtOrderOld.Rows[0].ItemArray;

						// The appended history row takes the serial computed earlier, one above
						// the previous maximum, so it becomes the latest row for the order.
						drEqDataNew["ORD_SERIAL_NO"] = intOrderSerialNo;
						drEqDataNew["ORD_BTM_BOOK_TYPE"] = "RL";
						drEqDataNew["ORD_TRANS_CODE"] = 2073;
						drEqDataNew["ORD_STATUS"] = "C";

						drEqDataNew["ORD_TRIGGER_PRICE"] = bcOrderMessage.TriggerPrice;
						drEqDataNew["ORD_LEG2_PRICE"] = bcOrderMessage.Leg2Price;
						drEqDataNew["ORD_TRAIL_PRICE"] = bcOrderMessage.TrailPrice;
						drEqDataNew["ORD_TRAIL_AMOUNT"] = bcOrderMessage.TrailAmt;
						drEqDataNew["ORD_BOOK_PROFIT"] = bcOrderMessage.BookProfit;
						drEqDataNew["ORD_AT_ORDER_TYPE"] = bcOrderMessage.ATOrderType;
						drEqDataNew["ORD_TRL_ORD_REFID"] = bcOrderMessage.TrailingOrderRefID;
						drEqDataNew["ORD_TRL_AT_MKT_FLAG"] = bcOrderMessage.TrlAtMktFlag;
						drEqDataNew["ORD_STOP_LOSS_FLG"] = 0;
						strQuery = eqOrderData.InsertOrdDataRow(drEqDataNew);
						// This insert goes through gobjclsFunction.ExecuteNonQuery rather than the
						// gobjSqlLiteDB object used for the other statements in this method.
						clsBALCommon.gobjclsFunction.ExecuteNonQuery(strQuery);
					}
				}

				else if (TcpOrderData.SEGMENT == "F") //CURRENCY
				{
					CDX_ORDERS cdxOrderData = new CDX_ORDERS();
					cdxOrderData = TcpOrderData.GetCDXOrdDtl();

					strQuery = "select * from cdx_orders where ord_serial_no = (select max(ord_serial_no) from cdx_orders where ord_order_no = " + cdxOrderData.ORD_ORDER_NO.ToString() + ") and ord_order_no = " + cdxOrderData.ORD_ORDER_NO.ToString() + "";

					// The currency lookup follows the same latest-serial pattern as derivatives.
					// It uses cdx_orders, and a missing row likewise ends the branch in the catch.
					drEqDataOld = clsBALCommon.gobjSqlLiteDB.ExecuteReader(strQuery).Rows[0];

					//Update CDX Orders
					strQuery = "Update pending_cdx_Orders set "
							 + "ORD_BTM_BOOK_TYPE  = 'RL'"
							 + ",Ord_Entry_Date ='" + EscapeSqlText(cdxOrderData.ORD_ENTRY_DATE) + "'"
							 + ",Ord_Order_time = '" + EscapeSqlText(cdxOrderData.ORD_ORDER_TIME) + "'"
							 + ", ORD_STOP_LOSS_FLG = " + cdxOrderData.ORD_STOP_LOSS_FLG
							 + ",ORD_SERIAL_NO = " + (clsBALCommon.gobjclsFunction.ConvertToInt(drEqDataOld["ORD_SERIAL_NO"].ToString()) + 1).ToString()
							 + " Where Ord_Order_no =" + cdxOrderData.ORD_ORDER_NO;

					clsBALCommon.gobjSqlLiteDB.ExecuteNonQuery(strQuery);

					strQuery = "Update cdx_Orders set "
							 + "ORD_BTM_BOOK_TYPE  = 'RL'"
							 + ",Ord_Entry_Date ='" + EscapeSqlText(cdxOrderData.ORD_ENTRY_DATE) + "'"
							 + ",Ord_Order_time = '" + EscapeSqlText(cdxOrderData.ORD_ORDER_TIME) + "'"
							 + ", ORD_STOP_LOSS_FLG = " + cdxOrderData.ORD_STOP_LOSS_FLG
							 + ",ORD_SERIAL_NO = " + (clsBALCommon.gobjclsFunction.ConvertToInt(drEqDataOld["ORD_SERIAL_NO"].ToString()) + 1).ToString()
							 + " Where Ord_Order_no =" + cdxOrderData.ORD_ORDER_NO + ""
							 + " and Ord_serial_no = (select max(Ord_serial_no) from cdx_orders where Ord_order_no=" + cdxOrderData.ORD_ORDER_NO + ")";

					// The max-serial subquery limits this update to the newest currency history
					// row. That row's serial is then raised by one to match the pending row.
					clsBALCommon.gobjSqlLiteDB.ExecuteNonQuery(strQuery);
				}

				else if (TcpOrderData.SEGMENT == "G") //COMMODITIES
				{
					CMD_ORDERS cmdOrderData = new CMD_ORDERS();
					cmdOrderData = TcpOrderData.GetCmdOrdDtl();

					strQuery = "select * from cmd_orders where ord_serial_no = (select max(ord_serial_no) from cmd_orders where ord_order_no = " + cmdOrderData.ORD_ORDER_NO + ") and ord_order_no = " + cmdOrderData.ORD_ORDER_NO + "";

					// The commodity branch repeats the currency steps against pending_cmd_Orders
					// and cmd_orders.
					drEqDataOld = clsBALCommon.gobjSqlLiteDB.ExecuteReader(strQuery).Rows[0];

					//Update CMD Orders
					strQuery = "Update pending_cmd_Orders set "
							 + "ORD_BTM_BOOK_TYPE  = 'RL'"
							 + ",Ord_Entry_Date ='" + EscapeSqlText(cmdOrderData.ORD_ENTRY_DATE) + "'"
							 + ",Ord_Order_time = '" + EscapeSqlText(cmdOrderData.ORD_ORDER_TIME) + "'"
							 + ", ORD_STOP_LOSS_FLG = " + cmdOrderData.ORD_STOP_LOSS_FLG
							 + ",ORD_SERIAL_NO = " + (clsBALCommon.gobjclsFunction.ConvertToInt(drEqDataOld["ORD_SERIAL_NO"].ToString()) + 1).ToString()
							 + " Where Ord_Order_no =" + cmdOrderData.ORD_ORDER_NO.ToString();

					clsBALCommon.gobjSqlLiteDB.ExecuteNonQuery(strQuery);

					strQuery = "Update cmd_Orders set "
							 + "ORD_BTM_BOOK_TYPE  = 'RL'"
							 + ",Ord_Entry_Date ='" + EscapeSqlText(cmdOrderData.ORD_ENTRY_DATE) + "'"
							 + ",Ord_Order_time = '" + EscapeSqlText(cmdOrderData.ORD_ORDER_TIME) + "'"
							 + ", ORD_STOP_LOSS_FLG = " + cmdOrderData.ORD_STOP_LOSS_FLG
							 + ",ORD_SERIAL_NO = " + (clsBALCommon.gobjclsFunction.ConvertToInt(drEqDataOld["ORD_SERIAL_NO"].ToString()) + 1).ToString()
							 + " Where Ord_Order_no =" + cmdOrderData.ORD_ORDER_NO + ""
							 + " and Ord_serial_no = (select max(Ord_serial_no) from cmd_orders where Ord_order_no=" + cmdOrderData.ORD_ORDER_NO + ")";

					// As in the other branches, the newest commodity history row is renumbered
					// rather than copied, so the history keeps one row per earlier serial.
					clsBALCommon.gobjSqlLiteDB.ExecuteNonQuery(strQuery);
				}                

			}
			catch (System.Exception ex)
			{
				clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LOGSERVICE, "DbUpdate:ExchSLTriggerConfResp", "", ex, clsBALCommon.gobjclsFunction.StructureToString(bcOrderMessage), clsConstantsEnums.EnumCriticality.Critical, clsConstantsEnums.EnumRespOutputColor.Red, string.Empty, clsConstantsEnums.EnumRequestType.EXCEPTION);

			}
		}

		/// <summary>
		/// Converts any value to text and doubles each single quote so that it stays inside a
		/// quoted SQL literal. For example, O'Neil becomes O''Neil. Convert.ToString returns an
		/// empty string for a null object, so a null value is written as ''.
		/// </summary>
		private static string EscapeSqlText(object value)
		{
			return Convert.ToString(value).Replace("'", "''");
		}
    }

    
}
