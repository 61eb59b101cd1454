/*
 * Applies exchange responses for trade cancellations, order cancellations and order modifications
 * to the local ORDERS, PENDING_ORDERS and ORDER_INSTRUCTION tables through the shared clsBALCommon
 * database object, then refreshes the order views. The cancel and modify handlers decode the raw
 * bytes into an ORDER structure and call Twiddle on it. When its D2C1Flag is 'Y' they only run a
 * filtered auto refresh and return. Otherwise they convert it to a TCP_ORDER and route by segment
 * code: equity ("E") is handled here, while "D", "F" and "G" go to segment-specific helpers. A
 * completed run ends with an unfiltered UpdateOrsers call followed by one carrying
 * AutoRefreshParameters built from the response, and exceptions are logged rather than propagated
 * except on the trade-cancel retry path.
 */
using System;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using System.Threading;
using System.Data;

namespace RaldeVia.MiraVex
{
	public partial class DbUpdate
	{
		/// <summary>
		/// Marks the latest ORDERS row of a cancelled trade with trade status 'D' and the
		/// response's message code. The while loop wraps the work in one retry: the first exception
		/// with a message waits 500 ms and runs everything again, and the second rethrows to the
		/// caller.
		/// </summary>
		private void TrdCanUpdate(RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure.MS_TRADE_CONF_RESP trdResp)
		{
			// Counts failed attempts so the switch in the catch block can tell the first failure
			// from the second.
			int i = 0;

			while (true)
			{
				string strSql = "";
				try
				{
					// A flagged response leaves the loop at once, with no database write and no
					// refresh.
					if (trdResp.D2C1Flag.ToString() == "Y")
						break;

					double intTrdNum;

					// BSE responses carry the trade number in BseTradeNumber and other exchanges
					// use TradeNumber; either way the value is held as a double and appended
					// straight into the SQL text.
					if(clsBALCommon.gobjclsFunction.getString(trdResp.IntRespHeader.ExcgId).Equals("BSE"))
					{
						intTrdNum = trdResp.BseTradeNumber;
					}
					else
					{
						intTrdNum = trdResp.TradeNumber;
					}

					string strBuySell = "";

					// Only 1 maps to "B"; every other value, including 0, maps to "S".
					if (trdResp.BuyOrSell == 1)
						strBuySell = "B";
					else
						strBuySell = "S";

					short shtTrdTranscode = trdResp.IntRespHeader.MsgCode;
					StringBuilder strBuilder = new StringBuilder();

					strBuilder.Append("UPDATE ORDERS ");
					strBuilder.Append("SET ORD_TRADE_STATUS = 'D',");
					strBuilder.Append("ORD_TRADE_TRANSCODE = ");
					strBuilder.Append(shtTrdTranscode);
					strBuilder.Append(" WHERE   ORD_TRD_EXCH_TRADE_NO = ");
					strBuilder.Append(intTrdNum);
					strBuilder.Append(" AND ORD_ORDER_NO = ");
					strBuilder.Append(trdResp.OrderNumber);
					// The subquery takes the highest ORD_SERIAL_NO among rows with this trade
					// number, exchange and side, so only the most recent version of the row is
					// changed; the outer condition also requires the order number, so no row
					// changes when none matches both.
					strBuilder.Append(" AND     ORD_SERIAL_NO = (SELECT max(ORD_SERIAL_NO) FROM ORDERS");
					strBuilder.Append(" WHERE ORD_TRD_EXCH_TRADE_NO = ");
					strBuilder.Append(intTrdNum);
					strBuilder.Append(" AND     ORD_EXCH_ID = '");
					// Single quotes are doubled so the exchange id can sit inside the SQL string
					// literal.
					strBuilder.Append(clsBALCommon.gobjclsFunction.getString(trdResp.IntRespHeader.ExcgId).Replace("'", "''"));
					strBuilder.Append("' AND ORD_BUY_SELL_IND = '");
					strBuilder.Append(strBuySell);
					strBuilder.Append("')");
					strSql = strBuilder.ToString();

					clsBALCommon.gobjSqlLiteDB.ExecuteNRowsAffected(strSql);
					clsBALCommon.gobjSqlLiteDB.ExecuteNonQuery(strSql);

					// The plain refresh runs first, then the filtered one; isTradesOrConfimation
					// is true here, unlike the false set by the order handlers below.
					UpdateOrsers();

					clsConstantsEnums.AutoRefreshParameters structAutoRefresh = new clsConstantsEnums.AutoRefreshParameters();
					structAutoRefresh.Client = clsBALCommon.gobjclsFunction.getString(trdResp.ClientId);
					structAutoRefresh.Exch = clsBALCommon.gobjclsFunction.getString(trdResp.IntRespHeader.ExcgId);
					structAutoRefresh.isTradesOrConfimation = true;
					structAutoRefresh.ProductType = Convert.ToString(trdResp.ProductID);
					structAutoRefresh.SecurityId = clsBALCommon.gobjclsFunction.getString(trdResp.SecurityId);
					structAutoRefresh.Segment = Convert.ToString(trdResp.IntRespHeader.Segment);

					UpdateOrsers(structAutoRefresh);
				}

				catch (Exception ex)
				{
					clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LOGSERVICE, "DbUpdate:TrdInsert",
					"", ex,
					clsBALCommon.gobjclsFunction.StructureToString(trdResp),
					clsConstantsEnums.EnumCriticality.Critical,
					clsConstantsEnums.EnumRespOutputColor.Red, "", clsConstantsEnums.EnumRequestType.EXCEPTION);

					// Only an exception with a non-empty message reaches the retry logic;
					// otherwise the failure is logged once and the loop ends at the break below.
					if (!string.IsNullOrEmpty(ex.Message))
					{
						clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LOGSERVICE, "DbUpdate:TrdInsert  goto statement",
							 ex.Data.ToString(), ex, clsBALCommon.gobjclsFunction.StructureToString(trdResp),
							 clsConstantsEnums.EnumCriticality.Critical,
							 clsConstantsEnums.EnumRespOutputColor.Red, "", clsConstantsEnums.EnumRequestType.EXCEPTION);

						// On the first failure i is 0, so it becomes 1, the thread sleeps 500 ms
						// and continue rebuilds and reruns the whole statement; on a second
						// failure i is 1 and the exception is rethrown.
						switch (i)
						{
							case 0:
								clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LOGSERVICE, "DbUpdate:TrdInsert", "Running Case - 0");
								i = i + 1;
								Thread.Sleep(500);
								continue;

							case 1:
								clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LOGSERVICE, "DbUpdate:TrdInsert", "Running Case - 1");
								throw ex;

							default:
								clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LOGSERVICE, "DbUpdate:TrdInsert", "Running Case - Default");
								break;
						}
					}
				}
				// Reached after a successful pass or after a failure that is not retried, ending
				// the loop.
				break;
			}
		}

		/// <summary>
		/// Handles an exchange cancel confirmation. The transcode and ordStatus passed in are
		/// written to the final ORDERS record on the non-split equity paths and handed to ProcessOI
		/// for orders linked to an instruction.
		/// </summary>
		private void ExchOrderCancelResp(dbEntry dbDataReceived, clsConstantsEnums.EnumInternalTranscode transcode, string ordStatus)
		{
			string strSql = "";
			object[] arrParams;

			RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure.ORDER ord = new RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure.ORDER();
			// The freshly built ORDER is replaced by the factory result, and Twiddle runs before
			// any field is read.
			ord = RaldeVia.BRAVERELComponentLayer.InterLib.StructureFactory<RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure.ORDER>.GetStructure(dbDataReceived.pbyteReceived);
			ord.Twiddle();

			try
			{
				// This first block only refreshes flagged responses. If it fails, the error is
				// logged and the second block checks the flag again and returns, so a flagged
				// response never reaches the database writes.
				if (ord.D2C1Flag == 'Y')
				{
					clsConstantsEnums.AutoRefreshParameters structAutoRefresh = new clsConstantsEnums.AutoRefreshParameters();
					structAutoRefresh.Client = clsBALCommon.gobjclsFunction.getString(ord.ClientId);
					structAutoRefresh.Exch = clsBALCommon.gobjclsFunction.getString(ord.IntRespHeader.ExcgId);
					structAutoRefresh.isTradesOrConfimation = false;
					structAutoRefresh.ProductType = Convert.ToString(ord.ProductID);
					structAutoRefresh.SecurityId = clsBALCommon.gobjclsFunction.getString(ord.SecurityId);
					structAutoRefresh.Segment = Convert.ToString(ord.IntRespHeader.Segment);

					UpdateOrsers(structAutoRefresh);
					return;
				}
			}
			catch (Exception ex)
			{
				clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LOGSERVICE, "DbUpdate:ExchOrderCancelResp: Auto Refresh"
					+ transcode.ToString() + "(" + ordStatus + ")", "", ex, "",
					clsConstantsEnums.EnumCriticality.Critical,
					clsConstantsEnums.EnumRespOutputColor.Red, "", clsConstantsEnums.EnumRequestType.EXCEPTION);
			}

			try
			{
				if (ord.D2C1Flag == 'Y')
				{
					return;
				}

				// All three start at 0. intRemQtySlice changes only on the BSE path, so other
				// exchanges never take the split branch below.
				double intRemQty = 0, intRemQtySlice = 0, intChkPendOrdQty = 0;
				clsConstantsEnums.EnumInternalTranscode tEnuTranscode;
				string tOrdstatus;

				TCP_ORDER tcpOrd = ConvertTcpDataToOrder(ord);

				if (tcpOrd.SEGMENT == "E")
				{
					DataTable dtOrderDtls = new DataTable();
					EQ_ORDERS eqOrd = tcpOrd.GetEqOrdDtl();

					if (eqOrd.ORD_EXCH_ID == "BSE")
					{
						// For a BSE stop-loss order the whole original quantity counts as
						// remaining; otherwise the reply text up to its first space is read as a
						// number, so a reply starting "150 " gives 150.
						if (eqOrd.ORD_STOP_LOSS_FLG == 1)
						{
							intRemQty = tcpOrd.ORD_QTY_ORIGINAL;
						}
						else
						{
							intRemQty = clsBALCommon.gobjclsFunction.ConvertToDouble(tcpOrd.reply.Substring(0, tcpOrd.reply.IndexOf(" ")));
						}

						// IOC orders take the latest ORDERS row regardless of status, while other
						// orders look only among rows with status 'E' and transcode 2070 for the
						// highest serial.
						if (eqOrd.ORD_IOC_FLG == 1)
						{
							arrParams = new object[] { eqOrd.ORD_ORDER_NO };
							dtOrderDtls = clsBALCommon.gobjSqlLiteDB.ExecuteReader("mstrGetMaxSLOrdDtls", "SELECT * FROM ORDERS WHERE ORD_ORDER_NO = @ORD_ODRER_NO AND ORD_SERIAL_NO = (SELECT MAX(ORD_SERIAL_NO) FROM ORDERS WHERE ORD_ORDER_NO = @ORD_ODRER_NO )", ref arrParams);
						}
						else
						{
							string strQry = "SELECT * FROM ORDERS WHERE ORD_ORDER_NO =" + eqOrd.ORD_ORDER_NO.ToString() + " AND ORD_SERIAL_NO = (SELECT MAX(ORD_SERIAL_NO) FROM ORDERS WHERE ORD_STATUS = 'E' AND ORD_ORDER_NO =" + eqOrd.ORD_ORDER_NO.ToString() + " AND ORD_TRANS_CODE = 2070)";
							dtOrderDtls = clsBALCommon.gobjSqlLiteDB.ExecuteReader(strQry);
						}

						if (dtOrderDtls.Rows.Count != 0)
						{
							// The slice is the stored remaining quantity minus the quantity left
							// by this reply; for example, 500 stored minus 150 left gives 350 (the
							// column comes back as an integer, so it is converted rather than
							// unboxed). With no matching row the slice stays 0, and the BSE split
							// below is skipped.
							intRemQtySlice = clsBALCommon.gobjclsFunction.ConvertToDouble(dtOrderDtls.Rows[0]["ORD_QTY_REMAINING"].ToString()) - intRemQty;
						}
					}

					// The latest PENDING_ORDERS row for the order supplies the pending remaining
					// quantity and the base for the next serial number.
					arrParams = new object[] { eqOrd.ORD_ORDER_NO };

					DataTable dtPendOrder = new DataTable();
					dtPendOrder = clsBALCommon.gobjSqlLiteDB.ExecuteReader("mstrGetMaxSLOrdPendingDtls", "SELECT * FROM PENDING_ORDERS WHERE ORD_ORDER_NO = @ORD_ODRER_NO AND ORD_SERIAL_NO = (SELECT MAX(ORD_SERIAL_NO) FROM PENDING_ORDERS WHERE ORD_ORDER_NO = @ORD_ODRER_NO )", ref arrParams);

					// The BSE split runs only when the stored quantity exceeds what the reply
					// leaves; if 200 is stored and the reply leaves 200, the slice is 0 and the
					// generic branch below runs instead.
					if (eqOrd.ORD_EXCH_ID == "BSE" & intRemQtySlice > 0)
					{
						// Reads the first pending row's remaining quantity, and sets the serial to
						// its serial plus 1.
						intChkPendOrdQty = clsBALCommon.gobjclsFunction.ConvertToDouble(dtPendOrder.Rows[0]["ORD_QTY_REMAINING"].ToString());
						eqOrd.ORD_SERIAL_NO = clsBALCommon.gobjclsFunction.ConvertToInt(dtPendOrder.Rows[0]["ORD_SERIAL_NO"].ToString()) + 1;

						// Non-IOC path: a 2075/'D' cancel row carrying the reply's remaining
						// quantity is written through UpdateExchOrdResp, then a second record goes
						// to pending and ORDERS with a status that depends on how the reply
						// compares with pending.
						if (eqOrd.ORD_IOC_FLG == 0)
						{
							eqOrd.ORD_TRANS_CODE = 2075;
							eqOrd.ORD_STATUS = "D";
							eqOrd.ORD_QTY_ORIGINAL = tcpOrd.ORD_QTY_ORIGINAL;
							eqOrd.ORD_QTY_REMAINING = intRemQty;
							tcpOrd.ORD_QTY_REMAINING = intRemQty;
							eqOrd.ORD_QTY_DISC = tcpOrd.ORD_QTY_DISC;
							eqOrd.ORD_QTY_DISC_REMAINING = tcpOrd.ORD_QTY_DISC_REMAINING;
							eqOrd.ORD_ORDER_PRICE = tcpOrd.ORD_ORDER_PRICE;
							eqOrd.ORD_TRIGGER_PRICE = tcpOrd.ORD_TRIGGER_PRICE;
							eqOrd.ORD_SERIAL_NO = tcpOrd.ORD_SERIAL_NO;
							eqOrd.chkTranscode = clsConstantsEnums.CONST_ORDER_CANCEL_INTERNAL;
							UpdateExchOrdResp(eqOrd, clsConstantsEnums.EnumInternalTranscode.TC_INT_OC_CONFIRMATION_RESP, "D", clsConstantsEnums.EnumInternalTranscode.TC_INT_ORDER_CANCEL_REQ);

							// If the reply leaves 150 and pending also shows 150, the difference
							// is 0 and the order is closed as 'D' with the cancel confirmation; if
							// pending shows 400, it stays 'C' with the entry confirmation.
							if (intRemQty - intChkPendOrdQty == 0)
							{
								tOrdstatus = "D";
								tEnuTranscode = clsConstantsEnums.EnumInternalTranscode.TC_INT_OC_CONFIRMATION_RESP;

							}
							else
							{
								tOrdstatus = "C";
								tEnuTranscode = clsConstantsEnums.EnumInternalTranscode.TC_INT_OE_CONFIRMATION_RESP;
							}

							eqOrd.ORD_TRANS_CODE = (int)tEnuTranscode;
							eqOrd.ORD_STATUS = tOrdstatus;
							eqOrd.ORD_QTY_ORIGINAL = tcpOrd.ORD_QTY_ORIGINAL;
							eqOrd.ORD_QTY_REMAINING = intRemQty;
							eqOrd.ORD_QTY_DISC = tcpOrd.ORD_QTY_DISC;
							eqOrd.ORD_QTY_DISC_REMAINING = tcpOrd.ORD_QTY_DISC_REMAINING;
							eqOrd.ORD_ORDER_PRICE = tcpOrd.ORD_ORDER_PRICE;
							eqOrd.ORD_TRIGGER_PRICE = tcpOrd.ORD_TRIGGER_PRICE;

							// The serial is derived from the pending row again because it was
							// overwritten with tcpOrd's serial for the cancel row above.
							eqOrd.ORD_SERIAL_NO = clsBALCommon.gobjclsFunction.ConvertToInt(dtPendOrder.Rows[0]["ORD_SERIAL_NO"].ToString()) + 1;
							UpdatePendOrdExchResp(eqOrd, tEnuTranscode, tOrdstatus);

							// The same eqOrd state is then inserted as a new ORDERS row.
							strSql = eqOrd.OrderInsert();
							clsBALCommon.gobjSqlLiteDB.ExecuteNonQuery(strSql);
						}
						else
						{
							// IOC path: a 2075/'D' ORDERS row for the slice quantity is inserted
							// first, using the serial set from the pending row.
							eqOrd.ORD_TRANS_CODE = 2075;
							eqOrd.ORD_STATUS = "D";
							eqOrd.ORD_QTY_REMAINING = intRemQtySlice;
							tcpOrd.ORD_QTY_REMAINING = intRemQty;
							eqOrd.ORD_QTY_DISC = intRemQtySlice;
							eqOrd.ORD_QTY_DISC_REMAINING = intRemQtySlice;
							strSql = eqOrd.OrderInsert();
							clsBALCommon.gobjSqlLiteDB.ExecuteNonQuery(strSql);

							// Here the status depends only on whether pending remaining is zero,
							// not on comparing it with the reply.
							if (intChkPendOrdQty == 0)
							{
								tOrdstatus = "D";
								tEnuTranscode = clsConstantsEnums.EnumInternalTranscode.TC_INT_OC_CONFIRMATION_RESP;
							}
							else
							{
								tOrdstatus = "C";
								tEnuTranscode = clsConstantsEnums.EnumInternalTranscode.TC_INT_OE_CONFIRMATION_RESP;
							}
							arrParams = new object[] { eqOrd.ORD_ORDER_NO };
							// dtPendOrder is reused to hold the latest ORDERS row, so the next
							// serial follows the row just inserted.
							dtPendOrder = clsBALCommon.gobjSqlLiteDB.ExecuteReader("mstrGetMaxSLOrdDtls", "SELECT * FROM ORDERS WHERE ORD_ORDER_NO = @ORD_ODRER_NO AND ORD_SERIAL_NO = (SELECT MAX(ORD_SERIAL_NO) FROM ORDERS WHERE ORD_ORDER_NO = @ORD_ODRER_NO )", ref arrParams);

							eqOrd.ORD_SERIAL_NO = clsBALCommon.gobjclsFunction.ConvertToInt(dtPendOrder.Rows[0]["ORD_SERIAL_NO"].ToString()) + 1;
							eqOrd.ORD_QTY_ORIGINAL = tcpOrd.ORD_QTY_ORIGINAL;
							eqOrd.ORD_QTY_REMAINING = intRemQtySlice;
							eqOrd.ORD_QTY_DISC = tcpOrd.ORD_QTY_DISC;
							eqOrd.ORD_QTY_DISC_REMAINING = tcpOrd.ORD_QTY_DISC_REMAINING;
							eqOrd.ORD_ORDER_PRICE = tcpOrd.ORD_ORDER_PRICE;
							eqOrd.ORD_TRIGGER_PRICE = tcpOrd.ORD_TRIGGER_PRICE;
							UpdatePendOrdExchResp(eqOrd, clsConstantsEnums.EnumInternalTranscode.TC_INT_OC_CONFIRMATION_RESP, "D");

							eqOrd.ORD_TRANS_CODE = (int)tEnuTranscode;
							eqOrd.ORD_STATUS = tOrdstatus;

							// The original quantity comes from the ORDERS row read earlier into
							// dtOrderDtls, while the slice fills the remaining and disclosed
							// fields.
							eqOrd.ORD_QTY_ORIGINAL = clsBALCommon.gobjclsFunction.ConvertToDouble(dtOrderDtls.Rows[0]["ORD_QTY_ORIGINAL"].ToString());
							eqOrd.ORD_QTY_REMAINING = intRemQtySlice;
							eqOrd.ORD_QTY_DISC = intRemQtySlice;
							eqOrd.ORD_QTY_DISC_REMAINING = intRemQtySlice;

							strSql = eqOrd.OrderInsert();
							clsBALCommon.gobjSqlLiteDB.ExecuteNonQuery(strSql);
						}
					}
					else
					{
						// Generic equity path, for non-BSE orders or BSE orders without a positive
						// slice. Non-IOC orders first mark pending as 'D' with the cancel
						// confirmation, then write the ORDERS record.
						if (eqOrd.ORD_IOC_FLG == 0)
						{
							eqOrd.ORD_TRANS_CODE = 2075;
							eqOrd.ORD_STATUS = "D";
							eqOrd.ORD_QTY_ORIGINAL = tcpOrd.ORD_QTY_ORIGINAL;
							eqOrd.ORD_QTY_REMAINING = tcpOrd.ORD_QTY_REMAINING;
							eqOrd.ORD_QTY_DISC = tcpOrd.ORD_QTY_DISC;
							eqOrd.ORD_QTY_DISC_REMAINING = tcpOrd.ORD_QTY_DISC_REMAINING;
							eqOrd.ORD_ORDER_PRICE = tcpOrd.ORD_ORDER_PRICE;
							eqOrd.ORD_TRIGGER_PRICE = tcpOrd.ORD_TRIGGER_PRICE;
							eqOrd.ORD_SERIAL_NO = tcpOrd.ORD_SERIAL_NO;
							UpdatePendOrdExchResp(eqOrd, clsConstantsEnums.EnumInternalTranscode.TC_INT_OC_CONFIRMATION_RESP, "D");

							// With ReasonCode 9999 the ORDERS record uses CONST_ORDER_INTERNAL and
							// the NSE order entry request code and keeps tcpOrd's serial;
							// otherwise it uses the cancel codes and a serial taken from pending.
							if (eqOrd.ReasonCode == 9999)
							{

								eqOrd.ORD_TRANS_CODE = (int)transcode;
								eqOrd.ORD_STATUS = ordStatus;
								eqOrd.ORD_QTY_ORIGINAL = tcpOrd.ORD_QTY_ORIGINAL;
								eqOrd.ORD_QTY_REMAINING = tcpOrd.ORD_QTY_REMAINING;
								eqOrd.ORD_QTY_DISC = tcpOrd.ORD_QTY_DISC;
								eqOrd.ORD_QTY_DISC_REMAINING = tcpOrd.ORD_QTY_DISC_REMAINING;
								eqOrd.ORD_ORDER_PRICE = tcpOrd.ORD_ORDER_PRICE;
								eqOrd.ORD_TRIGGER_PRICE = tcpOrd.ORD_TRIGGER_PRICE;
								eqOrd.ORD_SERIAL_NO = tcpOrd.ORD_SERIAL_NO;
								eqOrd.chkTranscode = clsConstantsEnums.CONST_ORDER_INTERNAL;
								UpdateExchOrdResp(eqOrd, transcode, ordStatus, clsConstantsEnums.EnumInternalTranscode.TC_EQU_NSE_ORDER_ENTRY_REQ);
							}
							else
							{

								eqOrd.ORD_TRANS_CODE = (int)transcode;
								eqOrd.ORD_STATUS = ordStatus;
								eqOrd.ORD_QTY_ORIGINAL = tcpOrd.ORD_QTY_ORIGINAL;
								eqOrd.ORD_QTY_REMAINING = tcpOrd.ORD_QTY_REMAINING;
								eqOrd.ORD_QTY_DISC = tcpOrd.ORD_QTY_DISC;
								eqOrd.ORD_QTY_DISC_REMAINING = tcpOrd.ORD_QTY_DISC_REMAINING;
								eqOrd.ORD_ORDER_PRICE = tcpOrd.ORD_ORDER_PRICE;
								eqOrd.ORD_TRIGGER_PRICE = tcpOrd.ORD_TRIGGER_PRICE;
								// If Pending Order doesn't contain any record, keep the Serial No as 1.
								eqOrd.ORD_SERIAL_NO = dtPendOrder.Rows.Count > 0 ? clsBALCommon.gobjclsFunction.ConvertToInt(dtPendOrder.Rows[0]["ORD_SERIAL_NO"].ToString()) + 1 : 1;
								eqOrd.chkTranscode = clsConstantsEnums.CONST_ORDER_CANCEL_INTERNAL;
								UpdateExchOrdResp(eqOrd, transcode, ordStatus, clsConstantsEnums.EnumInternalTranscode.TC_INT_ORDER_CANCEL_REQ);
							}

						}
						else if (eqOrd.ORD_IOC_FLG == 1)
						{
							// IOC orders use tcpOrd's serial plus 1 for both records and write
							// ORDERS through UpdateExchOrdRespForIOC; an ORD_IOC_FLG other than 0
							// or 1 writes neither record here.
							eqOrd.ORD_TRANS_CODE = 2075;
							eqOrd.ORD_STATUS = "D";
							eqOrd.ORD_QTY_ORIGINAL = tcpOrd.ORD_QTY_ORIGINAL;
							eqOrd.ORD_QTY_REMAINING = tcpOrd.ORD_QTY_REMAINING;
							eqOrd.ORD_QTY_DISC = tcpOrd.ORD_QTY_DISC;
							eqOrd.ORD_QTY_DISC_REMAINING = tcpOrd.ORD_QTY_DISC_REMAINING;
							eqOrd.ORD_ORDER_PRICE = tcpOrd.ORD_ORDER_PRICE;
							eqOrd.ORD_TRIGGER_PRICE = tcpOrd.ORD_TRIGGER_PRICE;
							eqOrd.ORD_SERIAL_NO = tcpOrd.ORD_SERIAL_NO + 1;
							UpdatePendOrdExchResp(eqOrd, clsConstantsEnums.EnumInternalTranscode.TC_INT_OC_CONFIRMATION_RESP, "D");

							eqOrd.ORD_TRANS_CODE = (int)transcode;
							eqOrd.ORD_STATUS = ordStatus;
							eqOrd.ORD_QTY_ORIGINAL = tcpOrd.ORD_QTY_ORIGINAL;
							eqOrd.ORD_QTY_REMAINING = tcpOrd.ORD_QTY_REMAINING;
							eqOrd.ORD_QTY_DISC = tcpOrd.ORD_QTY_DISC;
							eqOrd.ORD_QTY_DISC_REMAINING = tcpOrd.ORD_QTY_DISC_REMAINING;
							eqOrd.ORD_ORDER_PRICE = tcpOrd.ORD_ORDER_PRICE;
							eqOrd.ORD_TRIGGER_PRICE = tcpOrd.ORD_TRIGGER_PRICE;
							eqOrd.ORD_SERIAL_NO = tcpOrd.ORD_SERIAL_NO + 1;
							eqOrd.chkTranscode = clsConstantsEnums.CONST_ORDER_CANCEL_INTERNAL;
							UpdateExchOrdRespForIOC(eqOrd, transcode, ordStatus, clsConstantsEnums.EnumInternalTranscode.TC_INT_ORDER_CANCEL_REQ);
						}

						// If the latest pending row still shows 'C', the statement built by
						// UpdExchOrdConfOnMaxSLNo runs with transcode 2075 and status 'D' set on
						// eqOrd.
						if (dtPendOrder.Rows.Count > 0 && dtPendOrder.Rows[0]["ORD_STATUS"].ToString() == "C")
						{
							eqOrd.ORD_TRANS_CODE = 2075;
							eqOrd.ORD_STATUS = "D";
							strSql = eqOrd.UpdExchOrdConfOnMaxSLNo();
							clsBALCommon.gobjSqlLiteDB.ExecuteNonQuery(strSql);
						}
					}

					// History tables are updated only for the equity segment, keyed by the order
					// time.
					clsBALCommon.gobjclsFunction.UpdateHistoryTable("ORDERS", true, 0, eqOrd.ORD_ORDER_TIME);
					clsBALCommon.gobjclsFunction.UpdateHistoryTable("EQUITY_SYSTEM_MESGS", true, 0, eqOrd.ORD_ORDER_TIME);
				}
				else if (tcpOrd.SEGMENT == "D")
				{
					DrvExchOrdCancResp(tcpOrd);
				}
				else if (tcpOrd.SEGMENT == "F")
				{
					CDXExchOrdCancResp(tcpOrd);
				}
				else if (tcpOrd.SEGMENT == "G")
				{
					CmdExchOrdCancResp(tcpOrd);
				}

				// Runs for any segment, but only for orders linked to an internal instruction id.
				if (tcpOrd.ORD_INTERNALREFID != 0)
				{
					ProcessOI(tcpOrd, transcode, ordStatus);
				}

				UpdateOrsers();

				clsConstantsEnums.AutoRefreshParameters structAutoRefreshOut = new clsConstantsEnums.AutoRefreshParameters();
				structAutoRefreshOut.Client = clsBALCommon.gobjclsFunction.getString(ord.ClientId);
				structAutoRefreshOut.Exch = clsBALCommon.gobjclsFunction.getString(ord.IntRespHeader.ExcgId);
				structAutoRefreshOut.isTradesOrConfimation = false;
				structAutoRefreshOut.ProductType = Convert.ToString(ord.ProductID);
				structAutoRefreshOut.SecurityId = clsBALCommon.gobjclsFunction.getString(ord.SecurityId);
				structAutoRefreshOut.Segment = Convert.ToString(ord.IntRespHeader.Segment);

				UpdateOrsers(structAutoRefreshOut);
			}
			catch (Exception ex)
			{
				// The logging call has its own try, so a failure while logging is itself logged
				// instead of escaping at once.
				try
				{
					clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LOGSERVICE, "DbUpdate:ExchOrderCancelResp:" + transcode.ToString() + "(" + ordStatus + ")", "", ex, "",
						clsConstantsEnums.EnumCriticality.Critical,
						clsConstantsEnums.EnumRespOutputColor.Red, "", clsConstantsEnums.EnumRequestType.EXCEPTION);
				}
				catch (Exception exError)
				{
					clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LOGSERVICE, "DbUpdate:ExchOrderCancelResp:" + transcode.ToString() + "(" + ordStatus + ")", "", exError, "",
						clsConstantsEnums.EnumCriticality.Critical,
						clsConstantsEnums.EnumRespOutputColor.Red, "", clsConstantsEnums.EnumRequestType.EXCEPTION);
				}
			}
		}

		/// <summary>
		/// Handles an exchange modify confirmation with the same decode, flag check and refresh
		/// pattern, first logging the decoded structure to LOGTWS. BSE equity work is done in
		/// BseEqExchOrdModConf. NSE equity writes the ORDERS and pending records with the given
		/// transcode and status, and any other exchange id in the equity segment only updates
		/// history.
		/// </summary>
		private void ExchOrderModifyResp(dbEntry dbDataReceived, clsConstantsEnums.EnumInternalTranscode transcode, string ordStatus)
		{
			string strSql;
			string strSelSql;

			RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure.ORDER ord = new RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure.ORDER();
			ord = RaldeVia.BRAVERELComponentLayer.InterLib.StructureFactory<RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure.ORDER>.GetStructure(dbDataReceived.pbyteReceived);
			ord.Twiddle();


			clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LOGTWS, "DbUpdate: ExchOrderModifyResp ", clsBALCommon.gobjclsFunction.StructureToString(ord));
			try
			{
				if (ord.D2C1Flag == 'Y')
				{
					clsConstantsEnums.AutoRefreshParameters structAutoRefresh = new clsConstantsEnums.AutoRefreshParameters();
					structAutoRefresh.Client = clsBALCommon.gobjclsFunction.getString(ord.ClientId);
					structAutoRefresh.Exch = clsBALCommon.gobjclsFunction.getString(ord.IntRespHeader.ExcgId);
					structAutoRefresh.isTradesOrConfimation = false;
					structAutoRefresh.ProductType = Convert.ToString(ord.ProductID);
					structAutoRefresh.SecurityId = clsBALCommon.gobjclsFunction.getString(ord.SecurityId);
					structAutoRefresh.Segment = Convert.ToString(ord.IntRespHeader.Segment);

					UpdateOrsers(structAutoRefresh);
					return;
				}
			}
			catch (Exception ex)
			{
				clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LOGSERVICE, "DbUpdate:ExchOrderModifyResp", "Auto Refresh", ex,
					clsBALCommon.gobjclsFunction.StructureToString(ord),
					clsConstantsEnums.EnumCriticality.Critical,
					clsConstantsEnums.EnumRespOutputColor.Red, "", clsConstantsEnums.EnumRequestType.EXCEPTION);
			}

			try
			{
				if (ord.D2C1Flag == 'Y')
				{
					return;
				}

				TCP_ORDER tcpOrd = ConvertTcpDataToOrder(ord);

				string strExch = tcpOrd.ORD_EXCH_ID;
				DataSet dsOIs;

				if (tcpOrd.SEGMENT == "E")
				{
					EQ_ORDERS eqOrd = tcpOrd.GetEqOrdDtl();

					if (strExch == "BSE")
					{
						BseEqExchOrdModConf(tcpOrd);

						// For orders linked to an instruction, the 'Transit' instruction for the
						// DMA modify request code is set to 'Dealing'; an empty result or a null
						// first cell skips the update.
						if (eqOrd.ORD_INTERNALREFID != 0)
						{
							strSql = eqOrd.GetOIByTcodeNStatus(clsConstantsEnums.EnumInternalTranscode.TC_INT_OI_DMA_MOD_REQ, "Transit");

							DataTable dtOIID = clsBALCommon.gobjSqlLiteDB.ExecuteReader(strSql);

							if (dtOIID != null && dtOIID.Rows.Count != 0 && dtOIID.Rows[0][0] != DBNull.Value)
							{
								strSql = eqOrd.UpdOI(Convert.ToInt16(dtOIID.Rows[0][0]), "Dealing");
								clsBALCommon.gobjSqlLiteDB.ExecuteNRowsAffected(strSql);
							}
						}
					}
					else if (strExch == "NSE")
					{
						// ORDERS is written before PENDING_ORDERS, and the instruction check runs
						// after both.
						eqOrd.ORD_TRANS_CODE = (int)transcode;
						eqOrd.ORD_STATUS = ordStatus;
						eqOrd.chkTranscode = clsConstantsEnums.CONST_ORDER_MODIFY_INTERNAL;
						UpdateExchOrdResp(eqOrd, transcode, ordStatus, clsConstantsEnums.EnumInternalTranscode.TC_INT_ORDER_MODIFY_REQ);
						UpdatePendOrdExchResp(eqOrd, transcode, ordStatus);

						NseEqUpdateOIExchOrdModConf(tcpOrd);

						if (eqOrd.ORD_INTERNALREFID != 0)
						{
							strSql = eqOrd.GetOIByTcodeNStatus(clsConstantsEnums.EnumInternalTranscode.TC_INT_OI_DMA_MOD_REQ, "Transit");

							DataTable dtOIID = clsBALCommon.gobjSqlLiteDB.ExecuteReader(strSql);

							if (dtOIID != null && dtOIID.Rows.Count != 0 && dtOIID.Rows[0][0] != DBNull.Value)
							{
								strSql = eqOrd.UpdOI(Convert.ToInt16(dtOIID.Rows[0][0]), "Dealing");
								clsBALCommon.gobjSqlLiteDB.ExecuteNRowsAffected(strSql);
							}

							//Update Order Instruction Qty Based on Valid Checks
							strSql = eqOrd.GetEqPrevOrdQty();

							DataTable dtOrdQty = clsBALCommon.gobjSqlLiteDB.ExecuteReader(strSql);

							if (dtOrdQty != null && dtOrdQty.Rows.Count != 0 && dtOrdQty.Rows[0][0] != DBNull.Value)
							{
								// The allocated change is the new original quantity minus the
								// previous one: from 100 to 150 gives 50, and from 100 to 80 gives
								// -20.
								double intAllocatedQty = -1 * Convert.ToInt32(dtOrdQty.Rows[0][0]) + eqOrd.ORD_QTY_ORIGINAL;
								// When ORD_Reserved is "7", both the algo outstanding quantity and
								// the basket order's algo instruction are updated; otherwise only
								// UpdNseOutQty runs.
								if (eqOrd.ORD_Reserved == "7")
								{
									strSql = eqOrd.UpdNseOutQtyWithAlgo(intAllocatedQty);
									clsBALCommon.gobjSqlLiteDB.ExecuteNRowsAffected(strSql);
									strSql = "";
									strSql = eqOrd.UpdNseOutQtyAlgoOI(intAllocatedQty, eqOrd.ORD_BOB_BASKET_ORD_NO);
									clsBALCommon.gobjSqlLiteDB.ExecuteNRowsAffected(strSql);
								}
								else
								{
									strSql = eqOrd.UpdNseOutQty(intAllocatedQty);
									clsBALCommon.gobjSqlLiteDB.ExecuteNRowsAffected(strSql);
								}
							}
						}
					}

					clsBALCommon.gobjclsFunction.UpdateHistoryTable("ORDERS", true, 0, tcpOrd.ORD_ORDER_TIME);
					clsBALCommon.gobjclsFunction.UpdateHistoryTable("PENDING_ORDERS", true, 0, tcpOrd.ORD_ORDER_TIME);
				}
				else if (tcpOrd.SEGMENT == "D")
				{
					DrvExchOrdModConf(tcpOrd);
				}
				else if (tcpOrd.SEGMENT == "F")
				{
					CDXExchOrdModConf(tcpOrd);
				}
				else if (tcpOrd.SEGMENT == "G")
				{
					CmdExchOrdModConf(tcpOrd);
				}

				// The instruction query runs for every segment, even when the internal id is 0,
				// and SendOIUpdates receives the first table whenever any is returned.
				strSelSql = selectOI(tcpOrd.ORD_INTERNALREFID);
				dsOIs = new DataSet();
				dsOIs = clsBALCommon.gobjSqlLiteDB.ExecuteQueries(strSelSql);

				if (dsOIs.Tables.Count != 0)
				{
					SendOIUpdates(dsOIs.Tables[0]);
				}

				UpdateOrsers();

				clsConstantsEnums.AutoRefreshParameters structAutoRefreshOut = new clsConstantsEnums.AutoRefreshParameters();
				structAutoRefreshOut.Client = clsBALCommon.gobjclsFunction.getString(ord.ClientId);
				structAutoRefreshOut.Exch = clsBALCommon.gobjclsFunction.getString(ord.IntRespHeader.ExcgId);
				structAutoRefreshOut.isTradesOrConfimation = false;
				structAutoRefreshOut.ProductType = Convert.ToString(ord.ProductID);
				structAutoRefreshOut.SecurityId = clsBALCommon.gobjclsFunction.getString(ord.SecurityId);
				structAutoRefreshOut.Segment = Convert.ToString(ord.IntRespHeader.Segment);

				UpdateOrsers(structAutoRefreshOut);

			}

			catch (Exception ex)
			{
				clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LOGSERVICE, "DbUpdate:ExchOrderModifyResp", "", ex,
					clsBALCommon.gobjclsFunction.StructureToString(ord),
					clsConstantsEnums.EnumCriticality.Critical,
					clsConstantsEnums.EnumRespOutputColor.Red, "", clsConstantsEnums.EnumRequestType.EXCEPTION);
			}
		}

		/// <summary>
		/// Sets the latest 'Transit' ORDER_INSTRUCTION row with transcode -1010 for this
		/// instruction id to 'Dealing' and stores the order's price on it; both values are embedded
		/// as text.
		/// </summary>
		private void UpdOIOnExchOrdModConf(TCP_ORDER tcpOrd)
		{
			string strSql = "UPDATE ORDER_INSTRUCTION " +
						"SET OIB_STATUS = 'Dealing', " +
						" OIB_PRICE = " + tcpOrd.ORD_ORDER_PRICE.ToString() +
						" where OIB_INT_ORDINSTRUCT_ID = " + tcpOrd.ORD_INTERNALREFID.ToString() +
						" and OIB_SL_NO = (select max(OIB_SL_NO) " +
									"from order_instruction where  OIB_INT_ORDINSTRUCT_ID = " + tcpOrd.ORD_INTERNALREFID.ToString() +
									" and OIB_TRANSCODE = " + (-1010).ToString() +
									" AND OIB_STATUS = 'Transit')";

			clsBALCommon.gobjSqlLiteDB.ExecuteNonQuery(strSql);
		}

		/// <summary>
		/// For orders linked to an instruction, reads ORD_QTY_REMAINING from the row whose serial
		/// is one below the highest serial recorded for the order.
		/// </summary>
		private void NseEqUpdateOIExchOrdModConf(TCP_ORDER tcpOrd)
		{
			if (tcpOrd.ORD_INTERNALREFID != 0)
			{
				object[] arrParams = { tcpOrd.ORD_ORDER_NO };

				DataTable dtRemainingOrd = clsBALCommon.gobjSqlLiteDB.ExecuteReader("mstrGetOMQtyRem", "select ORD_QTY_REMAINING from orders where Ord_order_no = @ORD_NUM " +
					"and ord_serial_no = (select max(Ord_serial_no) - 1 from orders where Ord_order_no = @ORD_NUM )", ref arrParams);

				int intOrdRow = dtRemainingOrd.Rows.Count;
			}
		}
	}
}
