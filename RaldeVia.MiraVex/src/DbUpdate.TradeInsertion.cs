/*
 * Writes one trade confirmation into the local order tables for the segment letter in the response
 * header, then updates order-interface totals and raises order-book refreshes. Each segment branch
 * reads the order's latest or pending row to get a serial number and status, picks a template row,
 * and clones it into a trade row. A partial fill also gets a remaining-order row, and the pending
 * order is then updated or removed. Equity collects its SQL text in one StringBuilder that runs
 * later as a batch, while the other segments execute each statement at once. Orders not yet stored
 * are parked in missedtrade.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure;
using RaldeVia.DrataVex.BcastLib;
using static RaldeVia.MiraVex.clsConstantsEnums;
using System.Reflection;

namespace RaldeVia.MiraVex
{
    public partial class DbUpdate
    {
        #region MS_TRADE_CONF_RESP Details
        /// <summary>
        /// Records one trade confirmation for the segment in the response header ("E", "D", "G" or
        /// "F"). It picks a template row and the next serial number, writes the trade and
        /// remaining-order rows, and maintains the pending order. It then updates order-interface
        /// totals when an internal reference is present and refreshes the order books. Trades whose
        /// order row cannot be found are parked in missedtrade and nothing else is done for them.
        /// </summary>
        private void TrdInsert(MS_TRADE_CONF_RESP trdResp)
        {
            // Holds the SQL text returned by each builder call. It is overwritten by every call,
            // so it only ever reflects the latest statement, and the equity branch copies each one
            // into sbRes before the next call replaces it.
            string RetVal = "";
            try
            {
                //if its cdxspreadorders no need to update since we update it in the notification respones.
                if (trdResp.D2C1Flag.ToString() == "Y")
                {
                    // An early return here skips the row writes, the order-interface totals and
                    // both order-book refreshes, so a spread confirmation leaves no trace from
                    // this method.
                    return;
                }

                // Kept as a double so that either trade-number field can be assigned to it. Only
                // the derivative, commodity and currency rows read this variable. The equity rows
                // write BseTradeNumber or TradeNumber into their own column directly, using the
                // trimmed exchange id.
                double ORD_EXCH_TRADE_NO;

                // BSE carries its own trade number field. Every other exchange uses TradeNumber,
                // and the chosen value is what the derivative, commodity and currency rows store
                // as the exchange trade number.
                if (clsBALCommon.gobjclsFunction.getString(trdResp.IntRespHeader.ExcgId).Equals("BSE"))
                {
                    ORD_EXCH_TRADE_NO = trdResp.BseTradeNumber;
                }
                else
                {
                    ORD_EXCH_TRADE_NO = trdResp.TradeNumber;
                }

                // The message code of the confirmation becomes the transaction code of the trade
                // row. The equity remaining-order row instead gets the fixed code 2073.
                short ORD_TRANS_CODE = trdResp.IntRespHeader.MsgCode;
                // Defaults used for the order-interface branch below. The derivative, commodity
                // and currency branches overwrite them from the template row, but the equity
                // branch keeps "1" and "1L", so equity trades never take the spread path.
                string ORD_LEG_NO = "1";
                string ORD_ORDER_TYPE = "1L";

                // Stays empty for equity. The other branches fill it from the template row and
                // write it into both new rows.
                string ORD_REMARKS = "";
                string ORD_BUY_SELL_IND = "";

                // Any BuyOrSell value other than 1, including 0 or an unexpected code, is recorded
                // as a sell. The "B" or "S" result is stored on eqordobj, so it only reaches the
                // equity path.
                if (trdResp.BuyOrSell == 1)
                {
                    ORD_BUY_SELL_IND = "B";
                }
                else
                {
                    ORD_BUY_SELL_IND = "S";
                }
                // GetBookMktType takes both of these as out parameters. C# requires it to assign
                // them before it returns normally, so these starting values never reach a row.
                string ORD_BTM_BOOK_TYPE = "RL";
                string ORD_BTM_EMM_MKT_TYPE = "NL";

                // Trade time is converted once here and reused as the trade timestamp and as the
                // history-table time stamp.
                string ORD_TRADE_TIME1 = clsBALCommon.gobjclsFunction.Convert_To_Date(trdResp.TradeTime).ToString();
                // This trimmed copy is used for every later exchange comparison, including the
                // "NSE" and "BSE" checks in the order-interface section, and it is stored as
                // ORD_EXCH_ID on each order object.
                string strGetExchId = clsBALCommon.gobjclsFunction.getString(trdResp.IntRespHeader.ExcgId).Trim();
                // Zero remaining quantity means the order is fully filled. That selects the
                // single-row path that removes the pending order instead of the two-row path.
                int ORD_QTY_REMAINING = trdResp.QtyRemaining;
                // "CB" is what the order row gets when the template's counter broker code is
                // blank. A nonblank template value replaces it in each branch that finds a
                // template.
                string ORD_COUNTER_BROKER_CODE = "CB";
                string ORD_CUSTODIAN_CODE = "";
                // Starts at 1 so that an order with no stored serial still gets a usable number.
                // The lookups below replace it whenever a query returns a row.
                int ORD_SERIAL_NO = 1;
                // An empty status never equals "C". When no row is found, the branches therefore
                // always take the max-serial path and then look up the last confirmed row as the
                // template.
                string ORD_STATUS = "";
                // Source "T" and give-up flag are written into rows only by the derivative,
                // commodity and currency branches. Each of those also sets the give-up flag to "P"
                // first, so "0" never reaches a row.
                string ORD_TRD_SRC_IND = "T";
                string ORD_GIVE_UP_FLG = "0";

                // Both values come from the same trade time. Every row this method writes
                // therefore takes the trade time as its entry date and order time, rather than the
                // times of the original order.
                DateTime ORD_ENTRY_DATE_TEMP = clsBALCommon.gobjclsFunction.Convert_To_Date(trdResp.TradeTime);
                DateTime ORD_ORDER_TIME_TEMP = clsBALCommon.gobjclsFunction.Convert_To_Date(trdResp.TradeTime);


                // Overwrites the "RL" and "NL" defaults with values mapped from the exchange and
                // the packet's book type.
                GetBookMktType(strGetExchId, trdResp.BookType, out ORD_BTM_BOOK_TYPE, out ORD_BTM_EMM_MKT_TYPE);
                // Stays empty and is only copied into eqordobj.ORD_EXT_CLIENT_ID for the equity
                // segment.
                string ORD_MODIFY_RMNG_FLAG = "";
                // Order price for the remaining-order row. Each branch sets it from the template,
                // using the trade price for market orders.
                double ORD_MODIFY_OLD_PRICE = 0;
                // Result of ExecuteNRowsAffected. The partial-fill paths of the derivative,
                // commodity and currency branches test it for null to decide whether the pending
                // order must be inserted.
                object Recordeffected = null;
                // Collects SQL statements separated by " ; ". The equity branch adds its row,
                // pending-order and history statements here. The order-interface section adds its
                // own statements and then runs the text as one batch.
                StringBuilder sbRes = new StringBuilder();
                // Stays true unless neither the detail query nor the pending-order query finds the
                // order. Only the equity partially filled path reads it, to choose between
                // updating and inserting the pending order.
                bool pendordFound = true;
                // A segment letter other than "E", "D", "G" or "F" writes no order rows. Control
                // still falls through to the order-interface and refresh sections below.
                if (trdResp.IntRespHeader.Segment.ToString() == "E")
                {
                    // DelPendOrd and UpdateHistory are called without order arguments, so the
                    // identity fields set here on eqordobj are the only order data they receive.
                    // InsertOrdDataRow and the pending-order calls take the row instead.
                    EQ_ORDERS eqordobj = new EQ_ORDERS();
                    eqordobj.ORD_ORDER_NO = trdResp.OrderNumber;
                    eqordobj.LAST_UPDT_TIME = trdResp.IntRespHeader.TimeStamp;
                    eqordobj.ORD_SEM_SMST_SECURITY_ID = clsBALCommon.gobjclsFunction.getString(trdResp.SecurityId).Trim();
                    eqordobj.ORD_BTM_EMM_MKT_TYPE = ORD_BTM_EMM_MKT_TYPE;
                    eqordobj.ORD_BTM_BOOK_TYPE = ORD_BTM_BOOK_TYPE;
                    eqordobj.ORD_EXCH_ID = strGetExchId;
                    eqordobj.ORD_EPM_EM_ENTITY_ID = clsBALCommon.gobjclsFunction.getString(trdResp.EntityId).Trim();
                    // The exchange order number is read from BseExchOrderNum for every exchange,
                    // not only BSE. The same field fills ORD_EXCH_ORDER_NO on each new row.
                    eqordobj.ORD_EXCH_ORDER_NO = clsBALCommon.gobjclsFunction.getString(trdResp.BseExchOrderNum).Trim();
                    eqordobj.ORD_CLIENT_ID = clsBALCommon.gobjclsFunction.getString(trdResp.ClientId).Trim();
                    eqordobj.ORD_BUY_SELL_IND = ORD_BUY_SELL_IND;
                    eqordobj.ORD_ENTRY_DATE = ORD_ENTRY_DATE_TEMP.ToString();
                    eqordobj.ORD_ORDER_TIME = ORD_ORDER_TIME_TEMP.ToString();
                    eqordobj.ORD_UM_USER_ID = trdResp.IntRespHeader.UserIdOrLogPktId.ToString();
                    eqordobj.ORD_SOURCE_FLG = "T";
                    eqordobj.ORD_D2C1FLAG = trdResp.D2C1Flag.ToString();
                    eqordobj.ORD_EXT_CLIENT_ID = ORD_MODIFY_RMNG_FLAG;
                    // Latest order detail first, then the pending order as a fallback. Either one
                    // supplies the current serial number, the status and the trailing or algo
                    // fields that every new row must carry forward.
                    DataTable dtOrigordtTemp = clsQueries.GetMaxOrdDtls(trdResp.OrderNumber, strGetExchId);

                    // The pending-order query is tried only when the detail query returns nothing.
                    // A row from it fills the same serial, status and trailing fields below.
                    if (dtOrigordtTemp.Rows.Count == 0)
                    {
                        dtOrigordtTemp = clsQueries.GetSLNoPendOrd(trdResp.OrderNumber, strGetExchId);

                    }
                    if (dtOrigordtTemp.Rows.Count != 0)
                    {
                        // Serial number and status of the latest known row decide how the next
                        // serial is computed below.
                        ORD_SERIAL_NO = Convert.ToInt16(dtOrigordtTemp.Rows[0]["ORD_SERIAL_NO"].ToString());
                        // The string cast needs ORD_STATUS to hold text, and a DBNull value throws
                        // InvalidCastException. In the same way, the Int16 conversion above throws
                        // OverflowException for a stored serial above 32767. Both exceptions reach
                        // the catch block before anything is written.
                        ORD_STATUS = (string)dtOrigordtTemp.Rows[0]["ORD_STATUS"];
                        // These trailing and algo values are copied to eqordobj so that both new
                        // rows can write them back explicitly, whichever row ends up as the
                        // template below.
                        eqordobj.ORD_LEG2_PRICE = clsBALCommon.gobjclsFunction.ConvertToDouble(dtOrigordtTemp.Rows[0]["ORD_LEG2_PRICE"].ToString());
                        eqordobj.ORD_TRAIL_PRICE = clsBALCommon.gobjclsFunction.ConvertToDouble(dtOrigordtTemp.Rows[0]["ORD_TRAIL_PRICE"].ToString());
                        eqordobj.ORD_TRAIL_AMOUNT = clsBALCommon.gobjclsFunction.ConvertToDouble(dtOrigordtTemp.Rows[0]["ORD_TRAIL_AMOUNT"].ToString());
                        eqordobj.ORD_BOOK_PROFIT = clsBALCommon.gobjclsFunction.ConvertToDouble(dtOrigordtTemp.Rows[0]["ORD_BOOK_PROFIT"].ToString());
                        eqordobj.ORD_AT_ORDER_TYPE = clsBALCommon.gobjclsFunction.ConvertToShort(dtOrigordtTemp.Rows[0]["ORD_AT_ORDER_TYPE"].ToString());
                        eqordobj.ORD_TRL_ORD_REFID = clsBALCommon.gobjclsFunction.ConvertToDouble(dtOrigordtTemp.Rows[0]["ORD_TRL_ORD_REFID"].ToString());
                        // Convert.ToChar needs a string of exactly one character. An empty or
                        // longer value in ORD_TRL_AT_MKT_FLAG throws FormatException.
                        eqordobj.ORD_TRL_AT_MKT_FLAG = Convert.ToChar(dtOrigordtTemp.Rows[0]["ORD_TRL_AT_MKT_FLAG"].ToString());
                    }
                    else
                    {
                        // Orginal order not found ....
                        pendordFound = false;

                    }
                    // When the latest row is already confirmed ("C"), the next serial is simply
                    // that serial plus one, and the same row is the template. Otherwise the
                    // highest stored serial plus one is used, and the last confirmed row becomes
                    // the template. For example, if the latest row is "T" at serial 4 and the
                    // maximum stored serial is 5, the new trade row gets 6.
                    if (ORD_STATUS == "C")
                    {
                        // For example, a latest row at serial 3 with status "C" gives the trade
                        // row 4. On a partial fill the remaining-order row then gets 5.
                        ORD_SERIAL_NO = ORD_SERIAL_NO + 1;

                    }
                    else
                    {
                        // An empty result keeps whatever serial was found above, or 1 if nothing
                        // was found.
                        dtOrigordtTemp = clsQueries.GetSLNoOrd(trdResp.OrderNumber, strGetExchId);
                        if (dtOrigordtTemp.Rows.Count != 0)
                        {
                            // Only the first column of the first row is read as the stored maximum
                            // serial.
                            ORD_SERIAL_NO = clsBALCommon.gobjclsFunction.ConvertToInt(dtOrigordtTemp.Rows[0][0].ToString()) + 1;

                        }
                        // The template is replaced here even when the first lookup found a row.
                        // The new rows then copy their other columns from the last confirmed row,
                        // but the trailing fields already saved on eqordobj come from the latest
                        // row.
                        dtOrigordtTemp = clsQueries.GetLastConfOrdDtls(trdResp.OrderNumber, strGetExchId);

                    }
                    // No template row means the order is not in the local database yet. The trade
                    // is parked and the method returns before any order-interface update or
                    // order-book refresh.
                    if (dtOrigordtTemp.Rows.Count == 0)
                    {
                        string str;
                        if (strGetExchId.Equals("BSE"))
                        {
                            str = "Trade Packet missed for Order No. " + trdResp.OrderNumber.ToString() + " Trade No. " + trdResp.BseTradeNumber.ToString();
                        }
                        else
                        {
                            str = "Trade Packet missed for Order No. " + trdResp.OrderNumber.ToString() + " Trade No. " + trdResp.TradeNumber.ToString();
                        }
                        if (trdResp.InternalRefID != 0)
                        {
                            str = str + " OI no. " + trdResp.InternalRefID.ToString() + " Please Update Orders and Trades";
                        }
                        else
                        {
                            str += " Please Update Orders and Trades";
                        }
                        clsBALCommon.gobjclsFunction.LogInformation(EnumLogFOR.LOGSERVICE, "DbUpdate:: TrdUpdate", "No data found for DBUpdate: TrdUpdate :" + trdResp.OrderNumber.ToString() + " and Exch: " + strGetExchId, null, "",
                          EnumCriticality.Information, EnumRespOutputColor.Blue, "", EnumRequestType.TCP_IP_RESPONSE);
                        // missedtrade is keyed by order number. Each order holds its parked trades
                        // under increasing integer keys: the first trade gets 0 and later ones get
                        // the highest existing key plus one. For example, keys {0, 1} give the
                        // next trade key 2, so arrival order is kept.
                        int index = 0;
                        if (!missedtrade.ContainsKey(trdResp.OrderNumber))
                        {
                            missedtrade.Add(trdResp.OrderNumber, new Dictionary<int, MS_TRADE_CONF_RESP> { });
                            missedtrade[trdResp.OrderNumber].Add(index, trdResp);
                        }
                        else
                        {
                            Dictionary<int, MS_TRADE_CONF_RESP> temp = new Dictionary<int, MS_TRADE_CONF_RESP>();
                            // temp refers to the inner dictionary stored in missedtrade itself, so
                            // adding to it changes the stored entry directly.
                            temp = missedtrade[trdResp.OrderNumber];
                            List<int> lstindex = new List<int>(temp.Keys);
                            lstindex.Sort();
                            foreach (int i in lstindex)
                            {
                                if (i > index)
                                {
                                    index = i;
                                }
                            }
                            temp.Add(index + 1, trdResp);
                            missedtrade[trdResp.OrderNumber] = temp;
                        }
                        // The parked trade writes nothing, so a later pass over missedtrade has to
                        // replay it.
                        return;
                    }
                    else
                    {
                        // A blank counter broker code falls back to "CB", and a blank custodian
                        // code falls back to "C".
                        if (dtOrigordtTemp.Rows[0]["ORD_COUNTER_BROKER_CODE"] == null)
                        {
                            ORD_COUNTER_BROKER_CODE = "CB";
                        }
                        else if (dtOrigordtTemp.Rows[0]["ORD_COUNTER_BROKER_CODE"].ToString().Trim() == "")
                        {
                            ORD_COUNTER_BROKER_CODE = "CB";
                        }
                        else
                        {
                            ORD_COUNTER_BROKER_CODE = dtOrigordtTemp.Rows[0]["ORD_COUNTER_BROKER_CODE"].ToString();
                        }
                        if (dtOrigordtTemp.Rows[0]["ORD_CUSTODIAN_CODE"] == null)
                        {
                            ORD_CUSTODIAN_CODE = "C";
                        }
                        else if (dtOrigordtTemp.Rows[0]["ORD_CUSTODIAN_CODE"].ToString().Trim() == "")
                        {
                            ORD_CUSTODIAN_CODE = "C";
                        }
                        else
                        {
                            ORD_CUSTODIAN_CODE = dtOrigordtTemp.Rows[0]["ORD_CUSTODIAN_CODE"].ToString();
                        }
                        // For a market order (flag "1") the order has no stored price, so the
                        // remaining-order row takes the traded price. Otherwise it keeps the
                        // template's order price.
                        if (dtOrigordtTemp.Rows[0]["ORD_MKT_FLG"].ToString() == "1")
                        {
                            ORD_MODIFY_OLD_PRICE = trdResp.TradePrice;
                        }
                        else
                        {
                            ORD_MODIFY_OLD_PRICE = Convert.ToDouble(dtOrigordtTemp.Rows[0]["ORD_ORDER_PRICE"]);
                        }
                        // Partial fill writes two rows from the same copied template. The first is
                        // the trade row at serial n with status "T" and the trade fields filled
                        // in. The second is the remaining-order row at n+1 with status "C", code
                        // 2073 and the trade fields cleared. Both rows share one DataRow, so each
                        // field set for the trade row must be reset for the second one.
                        if (ORD_QTY_REMAINING != 0)
                        {
                            // NewRow only gives a detached row with the template table's columns.
                            // Nothing is added to dtOrigordtTemp, so the row exists only to be
                            // turned into SQL text.
                            DataRow row = dtOrigordtTemp.NewRow();
                            // ItemArray copies the template's values into a detached row, so the
                            // template in dtOrigordtTemp is never changed.
                            row.ItemArray = (dtOrigordtTemp.Rows[0]).ItemArray;
                            // The trade row takes the serial computed above. For example, with a
                            // computed serial of 6, this row is 6 and the remaining-order row is
                            // 7.
                            row["ORD_SERIAL_NO"] = ORD_SERIAL_NO;
                            row["ORD_TRANS_CODE"] = (int)ORD_TRANS_CODE;
                            row["ORD_STATUS"] = "T";
                            // The trade row already shows the quantity left after this fill, and
                            // so does the remaining-order row.
                            row["ORD_QTY_REMAINING"] = ORD_QTY_REMAINING;
                            row["ORD_EXCH_ORDER_NO"] = clsBALCommon.gobjclsFunction.getString(trdResp.BseExchOrderNum);
                            // Original quantity, order time and entry date come from the packet
                            // and the trade time, not from the template.
                            row["ORD_QTY_ORIGINAL"] = trdResp.OriginalQty;
                            row["ORD_ORDER_TIME"] = ORD_ORDER_TIME_TEMP.ToString();
                            row["ORD_ENTRY_DATE"] = ORD_ENTRY_DATE_TEMP.ToString();
                            row["ORD_QTY_DISC_REMAINING"] = trdResp.DiscQtyRemaining;
                            row["ORD_QTY_FILLED_TODAY"] = trdResp.QtyFilledToday;
                            if (strGetExchId == "BSE")
                            {
                                // This choice matches the one made at the top for
                                // ORD_EXCH_TRADE_NO, but it tests the trimmed exchange id.
                                row["ORD_TRD_EXCH_TRADE_NO"] = trdResp.BseTradeNumber;
                            }
                            else
                            {
                                row["ORD_TRD_EXCH_TRADE_NO"] = trdResp.TradeNumber;
                            }
                            // Quantity and price of this single fill. ORD_QTY_FILLED_TODAY above
                            // carries the running total reported by the exchange.
                            row["ORD_TRADE_QTY"] = trdResp.QtyTraded;
                            row["ORD_TRADE_PRICE"] = trdResp.TradePrice;
                            row["ORD_TRADE_TIME"] = ORD_TRADE_TIME1;
                            row["ORD_TRD_MODIFYING_CLIENT_ID"] = eqordobj.ORD_CLIENT_ID;
                            row["ORD_TRADE_TRANSCODE"] = (int)ORD_TRANS_CODE;
                            // The trade itself is marked "C", while the order row status is "T".
                            // These are two separate status columns.
                            row["ORD_TRADE_STATUS"] = "C";
                            // The trade serial number comes from the packet and is separate from
                            // the order serial in ORD_SERIAL_NO.
                            row["ORD_TRD_SERIAL_NO"] = trdResp.TradeSerialNumber;
                            row["ORD_TRD_LAST_MODIFYING_TIME"] = ORD_TRADE_TIME1;
                            row["LAST_UPDT_TIME"] = trdResp.IntRespHeader.TimeStamp;
                            // The trailing and algo fields come from eqordobj, which was filled
                            // from the latest row, and they override whatever the template row
                            // held.
                            row["ORD_LEG2_PRICE"] = eqordobj.ORD_LEG2_PRICE;
                            row["ORD_TRAIL_PRICE"] = eqordobj.ORD_TRAIL_PRICE;
                            row["ORD_TRAIL_AMOUNT"] = eqordobj.ORD_TRAIL_AMOUNT;
                            row["ORD_BOOK_PROFIT"] = eqordobj.ORD_BOOK_PROFIT;
                            row["ORD_AT_ORDER_TYPE"] = eqordobj.ORD_AT_ORDER_TYPE;
                            row["ORD_TRL_ORD_REFID"] = eqordobj.ORD_TRL_ORD_REFID;
                            row["ORD_TRL_AT_MKT_FLAG"] = eqordobj.ORD_TRL_AT_MKT_FLAG;
                            // Equity statements are only collected in sbRes here. They run as one
                            // batch in the order-interface section or in the final ExecuteNonQuery
                            // at the end.
                            RetVal = eqordobj.InsertOrdDataRow(row);
                            sbRes.Append(RetVal);
                            sbRes.Append(" ; ");

                            // From here the same DataRow is reused for the remaining-order row.
                            // Any column that is not reassigned keeps the trade-row value set
                            // above.
                            row["ORD_SERIAL_NO"] = ORD_SERIAL_NO + 1;
                            row["ORD_TRANS_CODE"] = 2073;
                            row["ORD_STATUS"] = "C";
                            row["ORD_EXCH_ORDER_NO"] = clsBALCommon.gobjclsFunction.getString(trdResp.BseExchOrderNum);
                            row["ORD_QTY_ORIGINAL"] = trdResp.OriginalQty;
                            row["ORD_ORDER_TIME"] = ORD_ORDER_TIME_TEMP.ToString();
                            row["ORD_ENTRY_DATE"] = ORD_ENTRY_DATE_TEMP.ToString();
                            row["ORD_QTY_REMAINING"] = ORD_QTY_REMAINING;
                            row["ORD_QTY_DISC_REMAINING"] = trdResp.DiscQtyRemaining;
                            row["ORD_QTY_FILLED_TODAY"] = trdResp.QtyFilledToday;
                            // The remaining-order row carries the order price chosen above: the
                            // trade price for a market order, otherwise the template's order
                            // price.
                            row["ORD_ORDER_PRICE"] = ORD_MODIFY_OLD_PRICE;
                            // Trade columns are cleared so that the remaining-order row does not
                            // repeat the trade it follows.
                            row["ORD_TRD_EXCH_TRADE_NO"] = 0;
                            row["ORD_TRADE_QTY"] = 0;
                            row["ORD_TRADE_PRICE"] = 0;
                            row["ORD_TRADE_TIME"] = null;
                            row["ORD_TRD_MODIFYING_CLIENT_ID"] = null;
                            row["ORD_TRADE_TRANSCODE"] = 0;
                            row["ORD_TRADE_STATUS"] = null;
                            row["ORD_TRD_SERIAL_NO"] = 0;
                            row["ORD_TRD_LAST_MODIFYING_TIME"] = null;
                            // The remaining-order row stores 0 as its update time, while the trade
                            // row above stores the header timestamp.
                            row["LAST_UPDT_TIME"] = 0;
                            row["ORD_LEG2_PRICE"] = eqordobj.ORD_LEG2_PRICE;
                            row["ORD_TRAIL_PRICE"] = eqordobj.ORD_TRAIL_PRICE;
                            row["ORD_TRAIL_AMOUNT"] = eqordobj.ORD_TRAIL_AMOUNT;
                            row["ORD_BOOK_PROFIT"] = eqordobj.ORD_BOOK_PROFIT;
                            row["ORD_AT_ORDER_TYPE"] = eqordobj.ORD_AT_ORDER_TYPE;
                            row["ORD_TRL_ORD_REFID"] = eqordobj.ORD_TRL_ORD_REFID;
                            row["ORD_TRL_AT_MKT_FLAG"] = eqordobj.ORD_TRL_AT_MKT_FLAG;
                            RetVal = eqordobj.InsertOrdDataRow(row);
                            sbRes.Append(RetVal);
                            sbRes.Append(" ; ");
                            // If the order was found only through the last confirmed row and not
                            // as a pending or detail row, a pending order is created instead of
                            // updated.
                            if (pendordFound)
                                RetVal = eqordobj.UpdPendOrdTrdConf(row);
                            else
                                RetVal = eqordobj.InsertPendOrder(row);
                            sbRes.Append(RetVal);
                            sbRes.Append(" ; ");
                        }
                        else
                        {
                            // Full fill writes only the trade row and removes the pending order.
                            DataRow row = dtOrigordtTemp.NewRow();
                            row.ItemArray = (dtOrigordtTemp.Rows[0]).ItemArray;
                            // A full fill uses only serial n. No n+1 row follows, because the
                            // order leaves the pending table.
                            row["ORD_SERIAL_NO"] = ORD_SERIAL_NO;
                            row["ORD_TRANS_CODE"] = (int)ORD_TRANS_CODE;
                            row["ORD_STATUS"] = "T";
                           
                            row["ORD_EXCH_ORDER_NO"] = clsBALCommon.gobjclsFunction.getString(trdResp.BseExchOrderNum);
                            row["ORD_QTY_ORIGINAL"] = trdResp.OriginalQty;
                            row["ORD_ORDER_TIME"] = ORD_ORDER_TIME_TEMP.ToString();
                            row["ORD_ENTRY_DATE"] = ORD_ENTRY_DATE_TEMP.ToString();
                            // ORD_QTY_REMAINING is 0 on this path, so the trade row records the
                            // order as fully filled.
                            row["ORD_QTY_REMAINING"] = ORD_QTY_REMAINING;
                            row["ORD_QTY_DISC_REMAINING"] = trdResp.DiscQtyRemaining;
                            row["ORD_QTY_FILLED_TODAY"] = trdResp.QtyFilledToday;
                            if (strGetExchId == "BSE")
                            {
                                row["ORD_TRD_EXCH_TRADE_NO"] = trdResp.BseTradeNumber;
                            }
                            else
                            {
                                row["ORD_TRD_EXCH_TRADE_NO"] = trdResp.TradeNumber;
                            }
                            row["ORD_TRADE_QTY"] = trdResp.QtyTraded;
                            row["ORD_TRADE_PRICE"] = trdResp.TradePrice;
                            row["ORD_TRADE_TIME"] = ORD_TRADE_TIME1;
                            row["ORD_TRD_MODIFYING_CLIENT_ID"] = eqordobj.ORD_CLIENT_ID;
                            row["ORD_TRADE_TRANSCODE"] = (int)ORD_TRANS_CODE;
                            row["ORD_TRADE_STATUS"] = "C";
                            row["ORD_TRD_SERIAL_NO"] = trdResp.TradeSerialNumber;
                            row["ORD_TRD_LAST_MODIFYING_TIME"] = ORD_TRADE_TIME1;
                            row["LAST_UPDT_TIME"] = trdResp.IntRespHeader.TimeStamp;
                            row["ORD_LEG2_PRICE"] = eqordobj.ORD_LEG2_PRICE;
                            row["ORD_TRAIL_PRICE"] = eqordobj.ORD_TRAIL_PRICE;
                            row["ORD_TRAIL_AMOUNT"] = eqordobj.ORD_TRAIL_AMOUNT;
                            row["ORD_BOOK_PROFIT"] = eqordobj.ORD_BOOK_PROFIT;
                            row["ORD_AT_ORDER_TYPE"] = eqordobj.ORD_AT_ORDER_TYPE;
                            row["ORD_TRL_ORD_REFID"] = eqordobj.ORD_TRL_ORD_REFID;
                            row["ORD_TRL_AT_MKT_FLAG"] = eqordobj.ORD_TRL_AT_MKT_FLAG;
                            RetVal = eqordobj.InsertOrdDataRow(row);
                            sbRes.Append(RetVal);
                            sbRes.Append(" ; ");
                            // DelPendOrd receives no row. It works from the fields set on eqordobj
                            // at the top of this branch.
                            RetVal = eqordobj.DelPendOrd();
                            sbRes.Append(RetVal);
                            sbRes.Append(" ; ");
                        }
                        // Both history statements are appended after the row and pending-order
                        // statements. They run in the same later batch, in that order, on either
                        // fill path.
                        RetVal = eqordobj.UpdateHistory("ORDERS");
                        sbRes.Append(RetVal);
                        sbRes.Append(" ; ");
                        RetVal = eqordobj.UpdateHistory("EQUITY_SYSTEM_MESGS");
                        sbRes.Append(RetVal);
                        sbRes.Append(" ; ");

                    }
                }
                else if (trdResp.IntRespHeader.Segment.ToString() == "D")
                {
                    // Derivative, commodity and currency branches execute each statement
                    // immediately instead of adding it to sbRes.
                    DRV_ORDERS drvordobj = new DRV_ORDERS();
                    // Only order number, exchange and security are set on drvordobj. The query
                    // builders called below work from these three fields.
                    drvordobj.ORD_ORDER_NO = trdResp.OrderNumber;
                    drvordobj.ORD_EXCH_ID = strGetExchId;
                    drvordobj.ORD_SEM_SMST_SECURITY_ID = clsBALCommon.gobjclsFunction.getString(trdResp.SecurityId).Trim();


                    // Same template and serial rules as the equity branch. The query text is built
                    // by the order object and run against the local database.
                    string strTmp = drvordobj.GetDrvMaxSLNoDtl();
                    // The detail query text is built by drvordobj, and its result table becomes
                    // the first candidate template.
                    DataTable dtOrigordtTemp = clsBALCommon.gobjSqlLiteDB.ExecuteDBReader(strTmp);
                    if (dtOrigordtTemp.Rows.Count == 0)
                    {
                        strTmp = drvordobj.GetDrvPendOrd();
                        dtOrigordtTemp = clsBALCommon.gobjSqlLiteDB.ExecuteDBReader(strTmp);

                    }
                    // The same casts and conversions as in equity apply here. A DBNull status, a
                    // serial above 32767 or a flag that is not one character throws before any row
                    // is written.
                    if (dtOrigordtTemp.Rows.Count != 0)
                    {
                        ORD_SERIAL_NO = Convert.ToInt16(dtOrigordtTemp.Rows[0]["ORD_SERIAL_NO"].ToString());
                        ORD_STATUS = (string)dtOrigordtTemp.Rows[0]["ORD_STATUS"];
                        drvordobj.ORD_LEG2_PRICE = clsBALCommon.gobjclsFunction.ConvertToDouble(dtOrigordtTemp.Rows[0]["ORD_LEG2_PRICE"].ToString());
                        drvordobj.ORD_TRAIL_PRICE = clsBALCommon.gobjclsFunction.ConvertToDouble(dtOrigordtTemp.Rows[0]["ORD_TRAIL_PRICE"].ToString());
                        drvordobj.ORD_TRAIL_AMOUNT = clsBALCommon.gobjclsFunction.ConvertToDouble(dtOrigordtTemp.Rows[0]["ORD_TRAIL_AMOUNT"].ToString());
                        drvordobj.ORD_BOOK_PROFIT = clsBALCommon.gobjclsFunction.ConvertToDouble(dtOrigordtTemp.Rows[0]["ORD_BOOK_PROFIT"].ToString());
                        drvordobj.ORD_AT_ORDER_TYPE = clsBALCommon.gobjclsFunction.ConvertToShort(dtOrigordtTemp.Rows[0]["ORD_AT_ORDER_TYPE"].ToString());
                        drvordobj.ORD_TRL_ORD_REFID = clsBALCommon.gobjclsFunction.ConvertToDouble(dtOrigordtTemp.Rows[0]["ORD_TRL_ORD_REFID"].ToString());
                        drvordobj.ORD_TRL_AT_MKT_FLAG = Convert.ToChar(dtOrigordtTemp.Rows[0]["ORD_TRL_AT_MKT_FLAG"].ToString());

                    }
                    // Same serial rule as equity. For example, a latest confirmed row at 8 gives
                    // the trade row 9.
                    if (ORD_STATUS == "C")
                    {
                        ORD_SERIAL_NO = ORD_SERIAL_NO + 1;
                    }
                    else
                    {

                        strTmp = drvordobj.GetDrvMaxSLNo();
                        dtOrigordtTemp = clsBALCommon.gobjSqlLiteDB.ExecuteDBReader(strTmp);

                        if (dtOrigordtTemp.Rows.Count != 0)
                        {
                            ORD_SERIAL_NO = clsBALCommon.gobjclsFunction.ConvertToInt(dtOrigordtTemp.Rows[0][0].ToString()) + 1;

                        }

                        // As in equity, the last confirmed row replaces the template whenever the
                        // latest row was not "C".
                        strTmp = drvordobj.GetDrvLastConfOrdDtls();
                        dtOrigordtTemp = clsBALCommon.gobjSqlLiteDB.ExecuteDBReader(strTmp);
                    }

                    // Missing Trade Packet
                    if (dtOrigordtTemp.Rows.Count == 0)
                    {
                        string str;
                        if (strGetExchId.Equals("BSE"))
                        {
                            str = "Trade Packet missed for Order No. " + trdResp.OrderNumber.ToString() + "Trade No. " + trdResp.BseTradeNumber.ToString();
                        }
                        else
                        {
                            str = "Trade Packet missed for Order No. " + trdResp.OrderNumber.ToString() + "Trade No. " + trdResp.TradeNumber.ToString();
                        }
                        if (trdResp.InternalRefID != 0)
                        {
                            str = str + " OI no. " + trdResp.InternalRefID.ToString() + " Please Update Orders and Trades";
                        }
                        else
                        {
                            str += " Please Update Orders and Trades";
                        }
                        clsBALCommon.gobjclsFunction.LogInformation(EnumLogFOR.LOGSERVICE, "DbUpdate:: TrdUpdate", "No data found for DBUpdate: TrdUpdate :" + trdResp.OrderNumber.ToString() + " and Exch: " + strGetExchId, null, "",
                          EnumCriticality.Information, EnumRespOutputColor.Blue, "", EnumRequestType.TCP_IP_RESPONSE);
                        // Parked trades use the same key scheme as in equity, so arrival order per
                        // order number is kept across segments.
                        int index = 0;
                        if (!missedtrade.ContainsKey(trdResp.OrderNumber))
                        {
                            missedtrade.Add(trdResp.OrderNumber, new Dictionary<int, MS_TRADE_CONF_RESP> { });
                            missedtrade[trdResp.OrderNumber].Add(index, trdResp);
                        }
                        else
                        {
                            Dictionary<int, MS_TRADE_CONF_RESP> temp = new Dictionary<int, MS_TRADE_CONF_RESP>();
                            temp = missedtrade[trdResp.OrderNumber];
                            List<int> lstindex = new List<int>(temp.Keys);
                            lstindex.Sort();
                            foreach (int i in lstindex)
                            {
                                if (i > index)
                                {
                                    index = i;
                                }
                            }
                            temp.Add(index + 1, trdResp);
                            missedtrade[trdResp.OrderNumber] = temp;
                        }
                        return;
                    }
                    else
                    {
                        // Same "CB" and "C" fallbacks as in equity. Unlike equity, both codes are
                        // written explicitly into the new rows below.
                        if (dtOrigordtTemp.Rows[0]["ORD_COUNTER_BROKER_CODE"] == null)
                        {
                            ORD_COUNTER_BROKER_CODE = "CB";
                        }
                        else if (dtOrigordtTemp.Rows[0]["ORD_COUNTER_BROKER_CODE"].ToString().Trim() == "")
                        {
                            ORD_COUNTER_BROKER_CODE = "CB";
                        }
                        else
                        {
                            ORD_COUNTER_BROKER_CODE = dtOrigordtTemp.Rows[0]["ORD_COUNTER_BROKER_CODE"].ToString();
                        }
                        if (dtOrigordtTemp.Rows[0]["ORD_CUSTODIAN_CODE"] == null)
                        {
                            ORD_CUSTODIAN_CODE = "C";
                        }
                        else if (dtOrigordtTemp.Rows[0]["ORD_CUSTODIAN_CODE"].ToString().Trim() == "")
                        {
                            ORD_CUSTODIAN_CODE = "C";
                        }
                        else
                        {
                            ORD_CUSTODIAN_CODE = dtOrigordtTemp.Rows[0]["ORD_CUSTODIAN_CODE"].ToString();
                        }
                        // Give-up flag "P" and source "T" are stamped on every trade and
                        // remaining-order row in this segment.
                        ORD_TRD_SRC_IND = "T";
                        ORD_GIVE_UP_FLG = "P";
                        // Order type and leg number are taken from the template so that the
                        // order-interface section can tell spread legs apart.
                        ORD_ORDER_TYPE = dtOrigordtTemp.Rows[0]["ORD_ORDER_TYPE"].ToString();
                        // Remarks are taken from the template and written unchanged into both
                        // rows.
                        ORD_REMARKS = dtOrigordtTemp.Rows[0]["ORD_REMARKS"].ToString();
                        ORD_LEG_NO = dtOrigordtTemp.Rows[0]["ORD_LEG_NO"].ToString();

                        if (ORD_REMARKS.Length >= 2)
                        {
                            ORD_REMARKS.Substring(0, 2);
                        }

                        // Same market-order rule as in equity. The chosen price is written only
                        // into the remaining-order row.
                        if (dtOrigordtTemp.Rows[0]["ORD_MKT_FLG"].ToString() == "1")
                        {
                            ORD_MODIFY_OLD_PRICE = trdResp.TradePrice;
                        }
                        else
                        {
                            ORD_MODIFY_OLD_PRICE = Convert.ToDouble(dtOrigordtTemp.Rows[0]["ORD_ORDER_PRICE"]);
                        }
                        if (ORD_QTY_REMAINING != 0)
                        {
                            // The detached template copy is used the same way as in equity: first
                            // as the trade row, then as the remaining-order row.
                            DataRow row = dtOrigordtTemp.NewRow();
                            row.ItemArray = (dtOrigordtTemp.Rows[0]).ItemArray;

                            row["ORD_EXCH_ORDER_NO"] = clsBALCommon.gobjclsFunction.getString(trdResp.BseExchOrderNum);
                            row["ORD_QTY_ORIGINAL"] = trdResp.OriginalQty;
                            row["ORD_ENTRY_DATE"] = ORD_ENTRY_DATE_TEMP.ToString();

                            // Trade row at the computed serial. The serial variable itself is
                            // advanced after this row has been inserted.
                            row["ORD_SERIAL_NO"] = ORD_SERIAL_NO;
                            row["ORD_ORDER_TYPE"] = ORD_ORDER_TYPE;
                            row["ORD_LEG_NO"] = ORD_LEG_NO;
                            // The short message code is stored as the order transaction code. The
                            // remaining-order row later puts back the template's own code.
                            row["ORD_TRANS_CODE"] = ORD_TRANS_CODE;
                            row["ORD_STATUS"] = "T";
                            row["ORD_ORDER_TIME"] = ORD_ORDER_TIME_TEMP.ToString();
                            row["ORD_QTY_REMAINING"] = ORD_QTY_REMAINING;
                            // The trade row stores the disclosed remaining quantity converted
                            // through its string form, while the remaining-order row assigns the
                            // raw value.
                            row["ORD_QTY_DISC_REMAINING"] = clsBALCommon.gobjclsFunction.ConvertToDouble(trdResp.DiscQtyRemaining.ToString());
                            row["ORD_COUNTER_BROKER_CODE"] = ORD_COUNTER_BROKER_CODE;
                            row["ORD_CUSTODIAN_CODE"] = ORD_CUSTODIAN_CODE;
                            row["ORD_REMARKS"] = ORD_REMARKS;
                            row["ORD_SOURCE_FLG"] = ORD_TRD_SRC_IND;
                            row["ORD_GIVE_UP_FLG"] = ORD_GIVE_UP_FLG;
                            row["ORD_D2C1FLAG"] = trdResp.D2C1Flag.ToString();
                            // The internal reference is stored on both rows, which ties them to
                            // the order-interface record updated further down.
                            row["ORD_INTERNALREFID"] = trdResp.InternalRefID;

                            // The basket order number is set to 0 only when the template field
                            // reads as null. Otherwise the copied value stays.
                            if (dtOrigordtTemp.Rows[0]["ORD_BOB_BASKET_ORD_NO"] == null)
                            {
                                row["ORD_BOB_BASKET_ORD_NO"] = 0;
                            }

                            // This is the exchange trade number chosen at the top of the method:
                            // the BSE field for BSE and TradeNumber otherwise.
                            row["ORD_TRD_EXCH_TRADE_NO"] = ORD_EXCH_TRADE_NO;
                            row["ORD_TRD_SERIAL_NO"] = trdResp.TradeSerialNumber;
                            // The trade transaction code repeats the header message code, which is
                            // also the order transaction code of this row.
                            row["ORD_TRD_TRANS_CODE"] = trdResp.IntRespHeader.MsgCode;
                            row["ORD_TRD_STATUS"] = "C";
                            row["ORD_TRD_TRADE_QTY"] = trdResp.QtyTraded;
                            row["ORD_TRD_TRADE_PRICE"] = trdResp.TradePrice;
                            // This converts the same trade time again and gives the same text as
                            // ORD_TRADE_TIME1.
                            row["ORD_TRD_TRADE_TIME"] = clsBALCommon.gobjclsFunction.Convert_To_Date(trdResp.TradeTime).ToString();
                            row["ORD_TRD_LAST_MODIFY_TIME"] = clsBALCommon.gobjclsFunction.Convert_To_Date(trdResp.TradeTime).ToString();
                            row["ORD_TRD_MODIFYING_CLIENT_ID"] = "";
                            row["ORD_BOB_BASKET_TYPE"] = "";
                            // The client settlement type comes from the packet rather than the
                            // template.
                            row["ORD_CLIENT_SETTLEMENT_TYPE"] = trdResp.ClientSettlemenType;
                            row["LAST_UPDT_TIME"] = trdResp.IntRespHeader.TimeStamp;
                            row["ORD_LEG2_PRICE"] = drvordobj.ORD_LEG2_PRICE;
                            row["ORD_TRAIL_PRICE"] = drvordobj.ORD_TRAIL_PRICE;
                            row["ORD_TRAIL_AMOUNT"] = drvordobj.ORD_TRAIL_AMOUNT;
                            row["ORD_BOOK_PROFIT"] = drvordobj.ORD_BOOK_PROFIT;
                            row["ORD_AT_ORDER_TYPE"] = drvordobj.ORD_AT_ORDER_TYPE;
                            row["ORD_TRL_ORD_REFID"] = drvordobj.ORD_TRL_ORD_REFID;
                            row["ORD_TRL_AT_MKT_FLAG"] = drvordobj.ORD_TRL_AT_MKT_FLAG;
                            // The trade row is executed at once, so it is stored before the
                            // remaining-order row is built from the same DataRow.
                            RetVal = drvordobj.InsertDrvOrd(row);
                            clsBALCommon.gobjSqlLiteDB.ExecuteNonQuery(RetVal);
                            // The remaining-order row takes the serial after the trade row.
                            ORD_SERIAL_NO = ORD_SERIAL_NO + 1;

                            row["ORD_EXCH_ORDER_NO"] = clsBALCommon.gobjclsFunction.getString(trdResp.BseExchOrderNum);
                            row["ORD_QTY_ORIGINAL"] = trdResp.OriginalQty;
                            row["ORD_ENTRY_DATE"] = ORD_ENTRY_DATE_TEMP.ToString();

                            row["ORD_ORDER_TIME"] = ORD_ORDER_TIME_TEMP.ToString();
                            // The serial is now n+1. For example, a trade row at 9 gives this row
                            // 10.
                            row["ORD_SERIAL_NO"] = ORD_SERIAL_NO;
                            // The remaining-order row restores the template's own status and
                            // transaction code rather than using "C" and 2073 as in equity.
                            row["ORD_STATUS"] = dtOrigordtTemp.Rows[0]["ORD_STATUS"].ToString();
                            // ConvertToInt turns the template's stored transaction code back into
                            // a number for the remaining-order row.
                            row["ORD_TRANS_CODE"] = clsBALCommon.gobjclsFunction.ConvertToInt(dtOrigordtTemp.Rows[0]["ORD_TRANS_CODE"].ToString());
                            row["ORD_QTY_REMAINING"] = ORD_QTY_REMAINING;
                            // Remaining quantity and disclosed remaining quantity again come from
                            // the packet, so both rows agree on what is left of the order.
                            row["ORD_QTY_DISC_REMAINING"] = trdResp.DiscQtyRemaining;
                            row["ORD_ORDER_PRICE"] = ORD_MODIFY_OLD_PRICE;
                            // The trade columns are cleared, as in equity, so the remaining-order
                            // row carries no trade of its own.
                            row["ORD_TRD_EXCH_TRADE_NO"] = 0;
                            row["ORD_TRD_SERIAL_NO"] = 0;
                            row["ORD_TRD_TRANS_CODE"] = 0;
                            row["ORD_TRD_STATUS"] = null;
                            row["ORD_TRD_TRADE_QTY"] = 0;
                            row["ORD_TRD_TRADE_PRICE"] = 0;
                            row["ORD_TRD_TRADE_TIME"] = null;
                            row["ORD_TRD_LAST_MODIFY_TIME"] = null;
                            row["ORD_TRD_MODIFYING_CLIENT_ID"] = "";
                            // ORD_TRD_SEQ_NO is reset only on the remaining-order row. The trade
                            // row keeps whatever the template held.
                            row["ORD_TRD_SEQ_NO"] = 0;
                            // Unlike the equity remaining-order row, this row keeps the header
                            // timestamp as its update time.
                            row["LAST_UPDT_TIME"] = trdResp.IntRespHeader.TimeStamp;
                            row["ORD_LEG2_PRICE"] = drvordobj.ORD_LEG2_PRICE;
                            row["ORD_TRAIL_PRICE"] = drvordobj.ORD_TRAIL_PRICE;
                            row["ORD_TRAIL_AMOUNT"] = drvordobj.ORD_TRAIL_AMOUNT;
                            row["ORD_BOOK_PROFIT"] = drvordobj.ORD_BOOK_PROFIT;
                            row["ORD_AT_ORDER_TYPE"] = drvordobj.ORD_AT_ORDER_TYPE;
                            row["ORD_TRL_ORD_REFID"] = drvordobj.ORD_TRL_ORD_REFID;
                            row["ORD_TRL_AT_MKT_FLAG"] = drvordobj.ORD_TRL_AT_MKT_FLAG;
                            RetVal = drvordobj.InsertDrvOrd(row);
                            clsBALCommon.gobjSqlLiteDB.ExecuteNonQuery(RetVal);

                            // The pending-order update is built from the remaining-order row, so
                            // the pending order takes serial n+1 and the remaining quantities.
                            RetVal = drvordobj.UpdDrvPendOrdPartTrd(row);
                            // Logs the query text before it runs, and the next log line adds the
                            // affected-row result.
                            clsBALCommon.gobjclsFunction.LogInformationForBenchMark("DbUpdate:UpdDrvPendOrdPartTrd:Query processed :" + RetVal);
                            // A null result from the pending-order update means nothing was
                            // updated, so the pending order is inserted instead. This keeps
                            // exactly one pending row for a partially filled order.
                            Recordeffected = clsBALCommon.gobjSqlLiteDB.ExecuteNRowsAffected(RetVal);
                            clsBALCommon.gobjclsFunction.LogInformationForBenchMark("DbUpdate:UpdDrvPendOrdPartTrd:Query processed :" + RetVal + " Effected row: " + Recordeffected);
                            if (Recordeffected == null)
                            {
                                RetVal = drvordobj.InsertDrvPendOrd(row);
                                clsBALCommon.gobjSqlLiteDB.ExecuteNonQuery(RetVal);
                            }
                        }
                        else
                        {
                            DataRow row = dtOrigordtTemp.NewRow();
                            row.ItemArray = (dtOrigordtTemp.Rows[0]).ItemArray;

                            row["ORD_EXCH_ORDER_NO"] = clsBALCommon.gobjclsFunction.getString(trdResp.BseExchOrderNum);
                            row["ORD_QTY_ORIGINAL"] = trdResp.OriginalQty;
                            row["ORD_ENTRY_DATE"] = ORD_ENTRY_DATE_TEMP.ToString();

                            row["ORD_ORDER_TIME"] = ORD_ORDER_TIME_TEMP.ToString();
                            // On a full fill the trade row at serial n is the only new row.
                            row["ORD_SERIAL_NO"] = ORD_SERIAL_NO;
                            row["ORD_ORDER_TYPE"] = ORD_ORDER_TYPE;
                            row["ORD_LEG_NO"] = ORD_LEG_NO;
                            row["ORD_TRANS_CODE"] = ORD_TRANS_CODE;
                            row["ORD_STATUS"] = "T";
                            row["ORD_ORDER_TIME"] = ORD_ORDER_TIME_TEMP.ToString();
                            row["ORD_QTY_REMAINING"] = ORD_QTY_REMAINING;
                            row["ORD_COUNTER_BROKER_CODE"] = ORD_COUNTER_BROKER_CODE;
                            row["ORD_CUSTODIAN_CODE"] = ORD_CUSTODIAN_CODE;
                            row["ORD_REMARKS"] = ORD_REMARKS;
                            row["ORD_SOURCE_FLG"] = ORD_TRD_SRC_IND;
                            row["ORD_GIVE_UP_FLG"] = ORD_GIVE_UP_FLG;
                            row["ORD_D2C1FLAG"] = trdResp.D2C1Flag.ToString();
                            row["ORD_INTERNALREFID"] = trdResp.InternalRefID;

                            if (dtOrigordtTemp.Rows[0]["ORD_BOB_BASKET_ORD_NO"] == null)
                            {
                                row["ORD_BOB_BASKET_ORD_NO"] = 0;
                            }

                            row["ORD_TRD_EXCH_TRADE_NO"] = ORD_EXCH_TRADE_NO;
                            row["ORD_TRD_SERIAL_NO"] = trdResp.TradeSerialNumber;
                            row["ORD_TRD_TRANS_CODE"] = trdResp.IntRespHeader.MsgCode;
                            row["ORD_TRD_STATUS"] = "C";
                            row["ORD_TRD_TRADE_QTY"] = trdResp.QtyTraded;
                            row["ORD_TRD_TRADE_PRICE"] = trdResp.TradePrice;
                            row["ORD_TRD_TRADE_TIME"] = clsBALCommon.gobjclsFunction.Convert_To_Date(trdResp.TradeTime).ToString();
                            row["ORD_TRD_LAST_MODIFY_TIME"] = clsBALCommon.gobjclsFunction.Convert_To_Date(trdResp.TradeTime).ToString();
                            row["ORD_TRD_MODIFYING_CLIENT_ID"] = "";
                            row["ORD_BOB_BASKET_TYPE"] = "";
                            row["ORD_CLIENT_SETTLEMENT_TYPE"] = trdResp.ClientSettlemenType;
                            row["LAST_UPDT_TIME"] = trdResp.IntRespHeader.TimeStamp;
                            row["ORD_LEG2_PRICE"] = drvordobj.ORD_LEG2_PRICE;
                            row["ORD_TRAIL_PRICE"] = drvordobj.ORD_TRAIL_PRICE;
                            row["ORD_TRAIL_AMOUNT"] = drvordobj.ORD_TRAIL_AMOUNT;
                            row["ORD_BOOK_PROFIT"] = drvordobj.ORD_BOOK_PROFIT;
                            row["ORD_AT_ORDER_TYPE"] = drvordobj.ORD_AT_ORDER_TYPE;
                            row["ORD_TRL_ORD_REFID"] = drvordobj.ORD_TRL_ORD_REFID;
                            row["ORD_TRL_AT_MKT_FLAG"] = drvordobj.ORD_TRL_AT_MKT_FLAG;
                            // The trade row is executed before the pending order is deleted, so
                            // the order's history exists before it leaves the pending table.
                            RetVal = drvordobj.InsertDrvOrd(row);
                            clsBALCommon.gobjSqlLiteDB.ExecuteNonQuery(RetVal);

                            // DelDrvPendOrd gets no row. It works from the order number, exchange
                            // and security set on drvordobj.
                            RetVal = drvordobj.DelDrvPendOrd();
                            Recordeffected = clsBALCommon.gobjSqlLiteDB.ExecuteNRowsAffected(RetVal);
                        }
                    }

                    // History tables are updated after either fill path. A parked trade has
                    // already returned and does not reach this point.
                    clsBALCommon.gobjclsFunction.UpdateHistoryTable("DRV_ORDERS", true, 0, ORD_TRADE_TIME1);
                    clsBALCommon.gobjclsFunction.UpdateHistoryTable("SYSTEM_MESGS", true, 0, ORD_TRADE_TIME1);
                }
                else if (trdResp.IntRespHeader.Segment.ToString() == "G")
                {
                    // Only order number, exchange and security are set on cmdordobj before its
                    // query builders run.
                    CMD_ORDERS cmdordobj = new CMD_ORDERS();


                    cmdordobj.ORD_ORDER_NO = trdResp.OrderNumber;
                    cmdordobj.ORD_EXCH_ID = strGetExchId;
                    cmdordobj.ORD_SEM_SMST_SECURITY_ID = clsBALCommon.gobjclsFunction.getString(trdResp.SecurityId).Trim();

                    // Commodity looks only at the detail query first. When the maximum serial
                    // query is empty, the pending-order serial is used as a fallback.
                    string strTmp = cmdordobj.GetCmdMaxSLNoDtl();
                    DataTable dtOrigordtTemp = clsBALCommon.gobjSqlLiteDB.ExecuteDBReader(strTmp);

                    // This branch has no pending-order fallback at this point. If the detail query
                    // is empty, the status stays empty and the serial comes from the max-serial
                    // path below.
                    if (dtOrigordtTemp.Rows.Count != 0)
                    {
                        ORD_SERIAL_NO = Convert.ToInt16(dtOrigordtTemp.Rows[0]["ORD_SERIAL_NO"].ToString());
                        ORD_STATUS = (string)dtOrigordtTemp.Rows[0]["ORD_STATUS"];
                        cmdordobj.ORD_LEG2_PRICE = clsBALCommon.gobjclsFunction.ConvertToDouble(dtOrigordtTemp.Rows[0]["ORD_LEG2_PRICE"].ToString());
                        cmdordobj.ORD_TRAIL_PRICE = clsBALCommon.gobjclsFunction.ConvertToDouble(dtOrigordtTemp.Rows[0]["ORD_TRAIL_PRICE"].ToString());
                        cmdordobj.ORD_TRAIL_AMOUNT = clsBALCommon.gobjclsFunction.ConvertToDouble(dtOrigordtTemp.Rows[0]["ORD_TRAIL_AMOUNT"].ToString());
                        cmdordobj.ORD_BOOK_PROFIT = clsBALCommon.gobjclsFunction.ConvertToDouble(dtOrigordtTemp.Rows[0]["ORD_BOOK_PROFIT"].ToString());
                        cmdordobj.ORD_AT_ORDER_TYPE = clsBALCommon.gobjclsFunction.ConvertToShort(dtOrigordtTemp.Rows[0]["ORD_AT_ORDER_TYPE"].ToString());
                        cmdordobj.ORD_TRL_ORD_REFID = clsBALCommon.gobjclsFunction.ConvertToDouble(dtOrigordtTemp.Rows[0]["ORD_TRL_ORD_REFID"].ToString());
                        cmdordobj.ORD_TRL_AT_MKT_FLAG = Convert.ToChar(dtOrigordtTemp.Rows[0]["ORD_TRL_AT_MKT_FLAG"].ToString());
                    }
                    // Same rule as the other segments: a confirmed latest row gives the next
                    // serial directly and serves as the template.
                    if (ORD_STATUS == "C")
                    {
                        ORD_SERIAL_NO = ORD_SERIAL_NO + 1;
                    }
                    else
                    {

                        strTmp = cmdordobj.GetCmdMaxSLNo();
                        dtOrigordtTemp = clsBALCommon.gobjSqlLiteDB.ExecuteDBReader(strTmp);
                        if (dtOrigordtTemp.Rows.Count == 0)
                        {
                            dtOrigordtTemp = clsQueries.GetSLNoPendOrd(trdResp.OrderNumber, strGetExchId);
                        }
                        if (dtOrigordtTemp.Rows.Count != 0)
                        {
                            ORD_SERIAL_NO = clsBALCommon.gobjclsFunction.ConvertToInt(dtOrigordtTemp.Rows[0][0].ToString()) + 1;

                        }
                        // The last confirmed row becomes the template here, even when the serial
                        // came from the pending-order fallback.
                        strTmp = cmdordobj.GetCmdLastConfOrdDtls();
                        dtOrigordtTemp = clsBALCommon.gobjSqlLiteDB.ExecuteDBReader(strTmp);
                    }

                    // Missing Trade Packet
                    if (dtOrigordtTemp.Rows.Count == 0)
                    {
                        string str;
                        if (strGetExchId.Equals("BSE"))
                        {
                            str = "Trade Packet missed for Order No. " + trdResp.OrderNumber.ToString() + "Trade No. " + trdResp.BseTradeNumber.ToString();
                        }
                        else
                        {
                            str = "Trade Packet missed for Order No. " + trdResp.OrderNumber.ToString() + "Trade No. " + trdResp.TradeNumber.ToString();
                        }
                        if (trdResp.InternalRefID != 0)
                        {
                            str = str + " OI no. " + trdResp.InternalRefID.ToString() + " Please Update Orders and Trades";
                        }
                        else
                        {
                            str += " Please Update Orders and Trades";
                        }
                        clsBALCommon.gobjclsFunction.LogInformation(EnumLogFOR.LOGSERVICE, "DbUpdate:: TrdUpdate", "No data found for DBUpdate: TrdUpdate :" + trdResp.OrderNumber.ToString() + " and Exch: " + strGetExchId, null, "",
                          EnumCriticality.Information, EnumRespOutputColor.Blue, "", EnumRequestType.TCP_IP_RESPONSE);
                        int index = 0;
                        if (!missedtrade.ContainsKey(trdResp.OrderNumber))
                        {
                            missedtrade.Add(trdResp.OrderNumber, new Dictionary<int, MS_TRADE_CONF_RESP> { });
                            missedtrade[trdResp.OrderNumber].Add(index, trdResp);
                        }
                        else
                        {
                            Dictionary<int, MS_TRADE_CONF_RESP> temp = new Dictionary<int, MS_TRADE_CONF_RESP>();
                            temp = missedtrade[trdResp.OrderNumber];
                            List<int> lstindex = new List<int>(temp.Keys);
                            lstindex.Sort();
                            foreach (int i in lstindex)
                            {
                                if (i > index)
                                {
                                    index = i;
                                }
                            }
                            temp.Add(index + 1, trdResp);
                            missedtrade[trdResp.OrderNumber] = temp;
                        }
                        return;
                    }
                    else
                    {
                        // Same "CB" and "C" fallbacks, written into both new rows as in the
                        // derivative branch.
                        if (dtOrigordtTemp.Rows[0]["ORD_COUNTER_BROKER_CODE"] == null)
                        {
                            ORD_COUNTER_BROKER_CODE = "CB";
                        }
                        else if (dtOrigordtTemp.Rows[0]["ORD_COUNTER_BROKER_CODE"].ToString().Trim() == "")
                        {
                            ORD_COUNTER_BROKER_CODE = "CB";
                        }
                        else
                        {
                            ORD_COUNTER_BROKER_CODE = dtOrigordtTemp.Rows[0]["ORD_COUNTER_BROKER_CODE"].ToString();
                        }
                        if (dtOrigordtTemp.Rows[0]["ORD_CUSTODIAN_CODE"] == null)
                        {
                            ORD_CUSTODIAN_CODE = "C";
                        }
                        else if (dtOrigordtTemp.Rows[0]["ORD_CUSTODIAN_CODE"].ToString().Trim() == "")
                        {
                            ORD_CUSTODIAN_CODE = "C";
                        }
                        else
                        {
                            ORD_CUSTODIAN_CODE = dtOrigordtTemp.Rows[0]["ORD_CUSTODIAN_CODE"].ToString();
                        }
                        ORD_TRD_SRC_IND = "T";
                        ORD_GIVE_UP_FLG = "P";
                        ORD_ORDER_TYPE = dtOrigordtTemp.Rows[0]["ORD_ORDER_TYPE"].ToString();
                        ORD_REMARKS = dtOrigordtTemp.Rows[0]["ORD_REMARKS"].ToString();
                        ORD_LEG_NO = dtOrigordtTemp.Rows[0]["ORD_LEG_NO"].ToString();

                        if (ORD_REMARKS.Length >= 2)
                        {
                            ORD_REMARKS.Substring(0, 2);
                        }

                        // Market orders take the trade price as the remaining-order price, and
                        // other orders keep the template's order price.
                        if (dtOrigordtTemp.Rows[0]["ORD_MKT_FLG"].ToString() == "1")
                        {
                            ORD_MODIFY_OLD_PRICE = trdResp.TradePrice;
                        }
                        else
                        {
                            ORD_MODIFY_OLD_PRICE = Convert.ToDouble(dtOrigordtTemp.Rows[0]["ORD_ORDER_PRICE"]);
                        }
                        // The partial fill writes the trade row at n and the remaining-order row
                        // at n+1, each executed at once, and then updates or inserts the pending
                        // order.
                        if (ORD_QTY_REMAINING != 0)
                        {
                            DataRow row = dtOrigordtTemp.NewRow();
                            row.ItemArray = (dtOrigordtTemp.Rows[0]).ItemArray;

                            row["ORD_EXCH_ORDER_NO"] = clsBALCommon.gobjclsFunction.getString(trdResp.BseExchOrderNum);
                            row["ORD_QTY_ORIGINAL"] = trdResp.OriginalQty;
                            row["ORD_ENTRY_DATE"] = ORD_ENTRY_DATE_TEMP.ToString();

                            row["ORD_SERIAL_NO"] = ORD_SERIAL_NO;
                            row["ORD_ORDER_TYPE"] = ORD_ORDER_TYPE;
                            row["ORD_LEG_NO"] = ORD_LEG_NO;
                            row["ORD_TRANS_CODE"] = ORD_TRANS_CODE;
                            row["ORD_STATUS"] = "T";
                            row["ORD_ORDER_TIME"] = ORD_ORDER_TIME_TEMP.ToString();
                            row["ORD_QTY_REMAINING"] = ORD_QTY_REMAINING;
                            row["ORD_QTY_DISC_REMAINING"] = clsBALCommon.gobjclsFunction.ConvertToDouble(trdResp.DiscQtyRemaining.ToString());
                            row["ORD_COUNTER_BROKER_CODE"] = ORD_COUNTER_BROKER_CODE;
                            row["ORD_CUSTODIAN_CODE"] = ORD_CUSTODIAN_CODE;
                            row["ORD_REMARKS"] = ORD_REMARKS;
                            row["ORD_SOURCE_FLG"] = ORD_TRD_SRC_IND;
                            row["ORD_GIVE_UP_FLG"] = ORD_GIVE_UP_FLG;
                            row["ORD_D2C1FLAG"] = trdResp.D2C1Flag.ToString();
                            row["ORD_INTERNALREFID"] = trdResp.InternalRefID;

                            if (dtOrigordtTemp.Rows[0]["ORD_BOB_BASKET_ORD_NO"] == null)
                            {
                                row["ORD_BOB_BASKET_ORD_NO"] = 0;
                            }

                            row["ORD_TRD_EXCH_TRADE_NO"] = ORD_EXCH_TRADE_NO;
                            row["ORD_TRD_SERIAL_NO"] = trdResp.TradeSerialNumber;
                            row["ORD_TRD_TRANS_CODE"] = trdResp.IntRespHeader.MsgCode;
                            row["ORD_TRD_STATUS"] = "C";
                            row["ORD_TRD_TRADE_QTY"] = trdResp.QtyTraded;
                            row["ORD_TRD_TRADE_PRICE"] = trdResp.TradePrice;
                            row["ORD_TRD_TRADE_TIME"] = clsBALCommon.gobjclsFunction.Convert_To_Date(trdResp.TradeTime).ToString();
                            row["ORD_TRD_LAST_MODIFY_TIME"] = clsBALCommon.gobjclsFunction.Convert_To_Date(trdResp.TradeTime).ToString();
                            row["ORD_TRD_MODIFYING_CLIENT_ID"] = "";
                            row["ORD_BOB_BASKET_TYPE"] = "";
                            row["ORD_CLIENT_SETTLEMENT_TYPE"] = trdResp.ClientSettlemenType;
                            row["LAST_UPDT_TIME"] = trdResp.IntRespHeader.TimeStamp;
                            row["ORD_LEG2_PRICE"] = cmdordobj.ORD_LEG2_PRICE;
                            row["ORD_TRAIL_PRICE"] = cmdordobj.ORD_TRAIL_PRICE;
                            row["ORD_TRAIL_AMOUNT"] = cmdordobj.ORD_TRAIL_AMOUNT;
                            row["ORD_BOOK_PROFIT"] = cmdordobj.ORD_BOOK_PROFIT;
                            row["ORD_AT_ORDER_TYPE"] = cmdordobj.ORD_AT_ORDER_TYPE;
                            row["ORD_TRL_ORD_REFID"] = cmdordobj.ORD_TRL_ORD_REFID;
                            row["ORD_TRL_AT_MKT_FLAG"] = cmdordobj.ORD_TRL_AT_MKT_FLAG;
                            // The commodity trade row is executed before the same DataRow is
                            // reused for the remaining-order row.
                            RetVal = cmdordobj.InsertCmdOrd(row);
                            clsBALCommon.gobjSqlLiteDB.ExecuteNonQuery(RetVal);

                            ORD_SERIAL_NO = ORD_SERIAL_NO + 1;

                            row["ORD_EXCH_ORDER_NO"] = clsBALCommon.gobjclsFunction.getString(trdResp.BseExchOrderNum);
                            row["ORD_QTY_ORIGINAL"] = trdResp.OriginalQty;
                            row["ORD_ENTRY_DATE"] = ORD_ENTRY_DATE_TEMP.ToString();

                            row["ORD_ORDER_TIME"] = ORD_ORDER_TIME_TEMP.ToString();
                            row["ORD_SERIAL_NO"] = ORD_SERIAL_NO;
                            // The remaining-order row takes the template's own status and
                            // transaction code, as in the derivative branch.
                            row["ORD_STATUS"] = dtOrigordtTemp.Rows[0]["ORD_STATUS"].ToString();
                            row["ORD_TRANS_CODE"] = clsBALCommon.gobjclsFunction.ConvertToInt(dtOrigordtTemp.Rows[0]["ORD_TRANS_CODE"].ToString());
                            row["ORD_QTY_REMAINING"] = ORD_QTY_REMAINING;
                            row["ORD_QTY_DISC_REMAINING"] = trdResp.DiscQtyRemaining;
                            row["ORD_ORDER_PRICE"] = ORD_MODIFY_OLD_PRICE;
                            row["ORD_TRD_EXCH_TRADE_NO"] = 0;
                            row["ORD_TRD_SERIAL_NO"] = 0;
                            row["ORD_TRD_TRANS_CODE"] = 0;
                            row["ORD_TRD_STATUS"] = null;
                            row["ORD_TRD_TRADE_QTY"] = 0;
                            row["ORD_TRD_TRADE_PRICE"] = 0;
                            row["ORD_TRD_TRADE_TIME"] = null;
                            row["ORD_TRD_LAST_MODIFY_TIME"] = null;
                            row["ORD_TRD_MODIFYING_CLIENT_ID"] = "";
                            row["ORD_TRD_SEQ_NO"] = 0;
                            row["LAST_UPDT_TIME"] = trdResp.IntRespHeader.TimeStamp;
                            row["ORD_LEG2_PRICE"] = cmdordobj.ORD_LEG2_PRICE;
                            row["ORD_TRAIL_PRICE"] = cmdordobj.ORD_TRAIL_PRICE;
                            row["ORD_TRAIL_AMOUNT"] = cmdordobj.ORD_TRAIL_AMOUNT;
                            row["ORD_BOOK_PROFIT"] = cmdordobj.ORD_BOOK_PROFIT;
                            row["ORD_AT_ORDER_TYPE"] = cmdordobj.ORD_AT_ORDER_TYPE;
                            row["ORD_TRL_ORD_REFID"] = cmdordobj.ORD_TRL_ORD_REFID;
                            row["ORD_TRL_AT_MKT_FLAG"] = cmdordobj.ORD_TRL_AT_MKT_FLAG;
                            RetVal = cmdordobj.InsertCmdOrd(row);
                            clsBALCommon.gobjSqlLiteDB.ExecuteNonQuery(RetVal);
                            // A null affected-row result leads to an insert, so a partially filled
                            // commodity order ends with a pending row either way.
                            RetVal = cmdordobj.UpdCmdPendOrdPartTrd(row);
                            Recordeffected = clsBALCommon.gobjSqlLiteDB.ExecuteNRowsAffected(RetVal);
                            if (Recordeffected == null)
                            {
                                RetVal = cmdordobj.InsertCmdPendOrd(row);
                                clsBALCommon.gobjSqlLiteDB.ExecuteNonQuery(RetVal);
                            }
                        }
                        else
                        {
                            DataRow row = dtOrigordtTemp.NewRow();
                            row.ItemArray = (dtOrigordtTemp.Rows[0]).ItemArray;

                            row["ORD_EXCH_ORDER_NO"] = clsBALCommon.gobjclsFunction.getString(trdResp.BseExchOrderNum);
                            row["ORD_QTY_ORIGINAL"] = trdResp.OriginalQty;
                            row["ORD_ENTRY_DATE"] = ORD_ENTRY_DATE_TEMP.ToString();

                            row["ORD_ORDER_TIME"] = ORD_ORDER_TIME_TEMP.ToString();
                            row["ORD_SERIAL_NO"] = ORD_SERIAL_NO;
                            row["ORD_ORDER_TYPE"] = ORD_ORDER_TYPE;
                            row["ORD_LEG_NO"] = ORD_LEG_NO;
                            row["ORD_TRANS_CODE"] = ORD_TRANS_CODE;
                            row["ORD_STATUS"] = "T";
                            row["ORD_ORDER_TIME"] = ORD_ORDER_TIME_TEMP.ToString();
                            row["ORD_QTY_REMAINING"] = ORD_QTY_REMAINING;
                            row["ORD_COUNTER_BROKER_CODE"] = ORD_COUNTER_BROKER_CODE;
                            row["ORD_CUSTODIAN_CODE"] = ORD_CUSTODIAN_CODE;
                            row["ORD_REMARKS"] = ORD_REMARKS;
                            row["ORD_SOURCE_FLG"] = ORD_TRD_SRC_IND;
                            row["ORD_GIVE_UP_FLG"] = ORD_GIVE_UP_FLG;
                            row["ORD_D2C1FLAG"] = trdResp.D2C1Flag.ToString();
                            row["ORD_INTERNALREFID"] = trdResp.InternalRefID;

                            if (dtOrigordtTemp.Rows[0]["ORD_BOB_BASKET_ORD_NO"] == null)
                            {
                                row["ORD_BOB_BASKET_ORD_NO"] = 0;
                            }

                            row["ORD_TRD_EXCH_TRADE_NO"] = ORD_EXCH_TRADE_NO;
                            row["ORD_TRD_SERIAL_NO"] = trdResp.TradeSerialNumber;
                            row["ORD_TRD_TRANS_CODE"] = trdResp.IntRespHeader.MsgCode;
                            row["ORD_TRD_STATUS"] = "C";
                            row["ORD_TRD_TRADE_QTY"] = trdResp.QtyTraded;
                            row["ORD_TRD_TRADE_PRICE"] = trdResp.TradePrice;
                            row["ORD_TRD_TRADE_TIME"] = clsBALCommon.gobjclsFunction.Convert_To_Date(trdResp.TradeTime).ToString();
                            row["ORD_TRD_LAST_MODIFY_TIME"] = clsBALCommon.gobjclsFunction.Convert_To_Date(trdResp.TradeTime).ToString();
                            row["ORD_TRD_MODIFYING_CLIENT_ID"] = "";
                            row["ORD_BOB_BASKET_TYPE"] = "";
                            row["ORD_CLIENT_SETTLEMENT_TYPE"] = trdResp.ClientSettlemenType;
                            row["LAST_UPDT_TIME"] = trdResp.IntRespHeader.TimeStamp;
                            row["ORD_LEG2_PRICE"] = cmdordobj.ORD_LEG2_PRICE;
                            row["ORD_TRAIL_PRICE"] = cmdordobj.ORD_TRAIL_PRICE;
                            row["ORD_TRAIL_AMOUNT"] = cmdordobj.ORD_TRAIL_AMOUNT;
                            row["ORD_BOOK_PROFIT"] = cmdordobj.ORD_BOOK_PROFIT;
                            row["ORD_AT_ORDER_TYPE"] = cmdordobj.ORD_AT_ORDER_TYPE;
                            row["ORD_TRL_ORD_REFID"] = cmdordobj.ORD_TRL_ORD_REFID;
                            row["ORD_TRL_AT_MKT_FLAG"] = cmdordobj.ORD_TRL_AT_MKT_FLAG;
                            RetVal = cmdordobj.InsertCmdOrd(row);

                            clsBALCommon.gobjSqlLiteDB.ExecuteNonQuery(RetVal);

                            // DelCmdPendOrd removes the pending order using the fields set on
                            // cmdordobj.
                            RetVal = cmdordobj.DelCmdPendOrd();
                            Recordeffected = clsBALCommon.gobjSqlLiteDB.ExecuteNRowsAffected(RetVal);
                        }
                    }

                    // Commodity history is updated with the trade time after either fill path.
                    clsBALCommon.gobjclsFunction.UpdateHistoryTable("CMD_ORDERS", true, 0, ORD_TRADE_TIME1);
                    clsBALCommon.gobjclsFunction.UpdateHistoryTable("SYSTEM_MESGS", true, 0, ORD_TRADE_TIME1);
                }
                else if (trdResp.IntRespHeader.Segment.ToString() == "F")
                {
                    // Only order number, exchange and security are set on cdxordobj before its
                    // query builders run.
                    CDX_ORDERS cdxordobj = new CDX_ORDERS();


                    cdxordobj.ORD_ORDER_NO = trdResp.OrderNumber;
                    cdxordobj.ORD_EXCH_ID = strGetExchId;
                    cdxordobj.ORD_SEM_SMST_SECURITY_ID = clsBALCommon.gobjclsFunction.getString(trdResp.SecurityId).Trim();


                    // Currency uses the same flow as derivatives but does not carry the trailing
                    // or algo fields into its rows.
                    string strTmp = cdxordobj.GetCDXMaxSLNoDtl();
                    DataTable dtOrigordtTemp = clsBALCommon.gobjSqlLiteDB.ExecuteDBReader(strTmp);


                    if (dtOrigordtTemp.Rows.Count == 0)
                    {
                        strTmp = cdxordobj.GetCDXPendOrd();
                        dtOrigordtTemp = clsBALCommon.gobjSqlLiteDB.ExecuteDBReader(strTmp);
                    }
                    // Only serial and status are read here. Currency rows keep whatever trailing
                    // and algo values the template row holds.
                    if (dtOrigordtTemp.Rows.Count != 0)
                    {
                        ORD_SERIAL_NO = Convert.ToInt16(dtOrigordtTemp.Rows[0]["ORD_SERIAL_NO"].ToString());
                        ORD_STATUS = (string)dtOrigordtTemp.Rows[0]["ORD_STATUS"];
                    }
                    // Same serial rule as the other segments. For example, a latest confirmed row
                    // at 2 gives the trade row 3.
                    if (ORD_STATUS == "C")
                    {
                        ORD_SERIAL_NO = ORD_SERIAL_NO + 1;
                    }
                    else
                    {

                        strTmp = cdxordobj.GetCDXMaxSLNo();
                        dtOrigordtTemp = clsBALCommon.gobjSqlLiteDB.ExecuteDBReader(strTmp);
                        if (dtOrigordtTemp.Rows.Count != 0)
                        {
                            ORD_SERIAL_NO = clsBALCommon.gobjclsFunction.ConvertToInt(dtOrigordtTemp.Rows[0][0].ToString()) + 1;

                        }

                        // The last confirmed row becomes the template whenever the latest row was
                        // not "C".
                        strTmp = cdxordobj.GetCDXLastConfOrdDtls();
                        dtOrigordtTemp = clsBALCommon.gobjSqlLiteDB.ExecuteDBReader(strTmp);
                    }

                    // Missing Trade Packet
                    if (dtOrigordtTemp.Rows.Count == 0)
                    {
                        string str;
                        if (strGetExchId.Equals("BSE"))
                        {
                            str = "Trade Packet missed for Order No. " + trdResp.OrderNumber.ToString() + "Trade No. " + trdResp.BseTradeNumber.ToString();
                        }
                        else
                        {
                            str = "Trade Packet missed for Order No. " + trdResp.OrderNumber.ToString() + "Trade No. " + trdResp.TradeNumber.ToString();
                        }
                        if (trdResp.InternalRefID != 0)
                        {
                            str = str + " OI no. " + trdResp.InternalRefID.ToString() + " Please Update Orders and Trades";
                        }
                        else
                        {
                            str += " Please Update Orders and Trades";
                        }
                        clsBALCommon.gobjclsFunction.LogInformation(EnumLogFOR.LOGSERVICE, "DbUpdate:: TrdUpdate", "No data found for DBUpdate: TrdUpdate :" + trdResp.OrderNumber.ToString() + " and Exch: " + strGetExchId, null, "",
                          EnumCriticality.Information, EnumRespOutputColor.Blue, "", EnumRequestType.TCP_IP_RESPONSE);
                        int index = 0;
                        if (!missedtrade.ContainsKey(trdResp.OrderNumber))
                        {
                            missedtrade.Add(trdResp.OrderNumber, new Dictionary<int, MS_TRADE_CONF_RESP> { });
                            missedtrade[trdResp.OrderNumber].Add(index, trdResp);
                        }
                        else
                        {
                            Dictionary<int, MS_TRADE_CONF_RESP> temp = new Dictionary<int, MS_TRADE_CONF_RESP>();
                            temp = missedtrade[trdResp.OrderNumber];
                            List<int> lstindex = new List<int>(temp.Keys);
                            lstindex.Sort();
                            foreach (int i in lstindex)
                            {
                                if (i > index)
                                {
                                    index = i;
                                }
                            }
                            temp.Add(index + 1, trdResp);
                            missedtrade[trdResp.OrderNumber] = temp;
                        }
                        return;
                    }
                    else
                    {
                        // Same "CB" and "C" fallbacks, written into both currency rows.
                        if (dtOrigordtTemp.Rows[0]["ORD_COUNTER_BROKER_CODE"] == null)
                        {
                            ORD_COUNTER_BROKER_CODE = "CB";
                        }
                        else if (dtOrigordtTemp.Rows[0]["ORD_COUNTER_BROKER_CODE"].ToString().Trim() == "")
                        {
                            ORD_COUNTER_BROKER_CODE = "CB";
                        }
                        else
                        {
                            ORD_COUNTER_BROKER_CODE = dtOrigordtTemp.Rows[0]["ORD_COUNTER_BROKER_CODE"].ToString();
                        }
                        if (dtOrigordtTemp.Rows[0]["ORD_CUSTODIAN_CODE"] == null)
                        {
                            ORD_CUSTODIAN_CODE = "C";
                        }
                        else if (dtOrigordtTemp.Rows[0]["ORD_CUSTODIAN_CODE"].ToString().Trim() == "")
                        {
                            ORD_CUSTODIAN_CODE = "C";
                        }
                        else
                        {
                            ORD_CUSTODIAN_CODE = dtOrigordtTemp.Rows[0]["ORD_CUSTODIAN_CODE"].ToString();
                        }
                        ORD_TRD_SRC_IND = "T";
                        ORD_GIVE_UP_FLG = "P";
                        ORD_ORDER_TYPE = dtOrigordtTemp.Rows[0]["ORD_ORDER_TYPE"].ToString();
                        ORD_REMARKS = dtOrigordtTemp.Rows[0]["ORD_REMARKS"].ToString();
                        ORD_LEG_NO = dtOrigordtTemp.Rows[0]["ORD_LEG_NO"].ToString();
                        if (ORD_REMARKS.Length >= 2)
                        {
                            ORD_REMARKS.Substring(0, 2);
                        }

                        if (dtOrigordtTemp.Rows[0]["ORD_MKT_FLG"].ToString() == "1")
                        {
                            ORD_MODIFY_OLD_PRICE = trdResp.TradePrice;
                        }
                        else
                        {
                            ORD_MODIFY_OLD_PRICE = Convert.ToDouble(dtOrigordtTemp.Rows[0]["ORD_ORDER_PRICE"]);
                        }
                        // The partial-fill flow matches the derivative branch but sets no trailing
                        // or algo columns, so those stay as copied from the template.
                        if (ORD_QTY_REMAINING != 0)
                        {
                            DataRow row = dtOrigordtTemp.NewRow();
                            row.ItemArray = (dtOrigordtTemp.Rows[0]).ItemArray;

                            row["ORD_EXCH_ORDER_NO"] = clsBALCommon.gobjclsFunction.getString(trdResp.BseExchOrderNum);
                            row["ORD_QTY_ORIGINAL"] = trdResp.OriginalQty;
                            row["ORD_ENTRY_DATE"] = ORD_ENTRY_DATE_TEMP.ToString();

                            row["ORD_SERIAL_NO"] = ORD_SERIAL_NO;
                            row["ORD_ORDER_TYPE"] = ORD_ORDER_TYPE;
                            row["ORD_LEG_NO"] = ORD_LEG_NO;
                            row["ORD_TRANS_CODE"] = ORD_TRANS_CODE;
                            row["ORD_STATUS"] = "T";
                            row["ORD_ORDER_TIME"] = ORD_ORDER_TIME_TEMP.ToString();
                            row["ORD_QTY_REMAINING"] = ORD_QTY_REMAINING;
                            row["ORD_QTY_DISC_REMAINING"] = clsBALCommon.gobjclsFunction.ConvertToDouble(trdResp.DiscQtyRemaining.ToString());
                            row["ORD_COUNTER_BROKER_CODE"] = ORD_COUNTER_BROKER_CODE;
                            row["ORD_CUSTODIAN_CODE"] = ORD_CUSTODIAN_CODE;
                            row["ORD_REMARKS"] = ORD_REMARKS;
                            row["ORD_SOURCE_FLG"] = ORD_TRD_SRC_IND;
                            row["ORD_GIVE_UP_FLG"] = ORD_GIVE_UP_FLG;
                            row["ORD_D2C1FLAG"] = trdResp.D2C1Flag.ToString();
                            row["ORD_INTERNALREFID"] = trdResp.InternalRefID;

                            if (dtOrigordtTemp.Rows[0]["ORD_BOB_BASKET_ORD_NO"] == null)
                            {
                                row["ORD_BOB_BASKET_ORD_NO"] = 0;
                            }

                            row["ORD_TRD_EXCH_TRADE_NO"] = ORD_EXCH_TRADE_NO;
                            row["ORD_TRD_SERIAL_NO"] = trdResp.TradeSerialNumber;
                            row["ORD_TRD_TRANS_CODE"] = trdResp.IntRespHeader.MsgCode;
                            row["ORD_TRD_STATUS"] = "C";
                            row["ORD_TRD_TRADE_QTY"] = trdResp.QtyTraded;
                            row["ORD_TRD_TRADE_PRICE"] = trdResp.TradePrice;
                            row["ORD_TRD_TRADE_TIME"] = clsBALCommon.gobjclsFunction.Convert_To_Date(trdResp.TradeTime).ToString();
                            row["ORD_TRD_LAST_MODIFY_TIME"] = clsBALCommon.gobjclsFunction.Convert_To_Date(trdResp.TradeTime).ToString();
                            row["ORD_TRD_MODIFYING_CLIENT_ID"] = "";
                            row["ORD_BOB_BASKET_TYPE"] = "";
                            row["ORD_CLIENT_SETTLEMENT_TYPE"] = trdResp.ClientSettlemenType;
                            row["LAST_UPDT_TIME"] = trdResp.IntRespHeader.TimeStamp;

                            // The currency trade row is executed before the same DataRow is reused
                            // for the remaining-order row.
                            RetVal = cdxordobj.InsertCDXOrd(row);
                            clsBALCommon.gobjSqlLiteDB.ExecuteNonQuery(RetVal);

                            ORD_SERIAL_NO = ORD_SERIAL_NO + 1;

                            row["ORD_EXCH_ORDER_NO"] = clsBALCommon.gobjclsFunction.getString(trdResp.BseExchOrderNum);
                            row["ORD_QTY_ORIGINAL"] = trdResp.OriginalQty;
                            row["ORD_ENTRY_DATE"] = ORD_ENTRY_DATE_TEMP.ToString();

                            row["ORD_ORDER_TIME"] = ORD_ORDER_TIME_TEMP.ToString();
                            // Serial n+1 with the template's own status and transaction code.
                            row["ORD_SERIAL_NO"] = ORD_SERIAL_NO;
                            row["ORD_STATUS"] = dtOrigordtTemp.Rows[0]["ORD_STATUS"].ToString();
                            row["ORD_TRANS_CODE"] = clsBALCommon.gobjclsFunction.ConvertToInt(dtOrigordtTemp.Rows[0]["ORD_TRANS_CODE"].ToString());
                            row["ORD_QTY_REMAINING"] = ORD_QTY_REMAINING;
                            row["ORD_QTY_DISC_REMAINING"] = trdResp.DiscQtyRemaining;
                            row["ORD_ORDER_PRICE"] = ORD_MODIFY_OLD_PRICE;
                            row["ORD_TRD_EXCH_TRADE_NO"] = 0;
                            row["ORD_TRD_SERIAL_NO"] = 0;
                            row["ORD_TRD_TRANS_CODE"] = 0;
                            row["ORD_TRD_STATUS"] = null;
                            row["ORD_TRD_TRADE_QTY"] = 0;
                            row["ORD_TRD_TRADE_PRICE"] = 0;
                            row["ORD_TRD_TRADE_TIME"] = null;
                            row["ORD_TRD_LAST_MODIFY_TIME"] = null;
                            row["ORD_TRD_MODIFYING_CLIENT_ID"] = "";
                            row["ORD_TRD_SEQ_NO"] = 0;
                            row["LAST_UPDT_TIME"] = trdResp.IntRespHeader.TimeStamp;
                            RetVal = cdxordobj.InsertCDXOrd(row);
                            clsBALCommon.gobjSqlLiteDB.ExecuteNonQuery(RetVal);
                            // The pending-order update uses the remaining-order row. A null
                            // affected-row result leads to an insert below.
                            RetVal = cdxordobj.UpdcdxPendOrdPartTrd(row);
                            clsBALCommon.gobjclsFunction.LogInformationForBenchMark("DbUpdate:UpdcdxPendOrdPartTrd:Query processed :" + RetVal);
                            Recordeffected = clsBALCommon.gobjSqlLiteDB.ExecuteNRowsAffected(RetVal);
                            clsBALCommon.gobjclsFunction.LogInformationForBenchMark("DbUpdate:UpdcdxPendOrdPartTrd:Query processed :" + RetVal + " Effected row: " + Recordeffected);
                            if (Recordeffected == null)
                            {
                                RetVal = cdxordobj.InsertCDXPendOrd(row);
                                clsBALCommon.gobjSqlLiteDB.ExecuteNonQuery(RetVal);
                            }
                        }
                        else
                        {
                            DataRow row = dtOrigordtTemp.NewRow();
                            row.ItemArray = (dtOrigordtTemp.Rows[0]).ItemArray;

                            row["ORD_EXCH_ORDER_NO"] = clsBALCommon.gobjclsFunction.getString(trdResp.BseExchOrderNum);
                            row["ORD_QTY_ORIGINAL"] = trdResp.OriginalQty;
                            row["ORD_ENTRY_DATE"] = ORD_ENTRY_DATE_TEMP.ToString();

                            row["ORD_ORDER_TIME"] = ORD_ORDER_TIME_TEMP.ToString();
                            row["ORD_SERIAL_NO"] = ORD_SERIAL_NO;
                            row["ORD_ORDER_TYPE"] = ORD_ORDER_TYPE;
                            row["ORD_LEG_NO"] = ORD_LEG_NO;
                            row["ORD_TRANS_CODE"] = ORD_TRANS_CODE;
                            row["ORD_STATUS"] = "T";
                            row["ORD_ORDER_TIME"] = ORD_ORDER_TIME_TEMP.ToString();
                            row["ORD_QTY_REMAINING"] = ORD_QTY_REMAINING;
                            row["ORD_COUNTER_BROKER_CODE"] = ORD_COUNTER_BROKER_CODE;
                            row["ORD_CUSTODIAN_CODE"] = ORD_CUSTODIAN_CODE;
                            row["ORD_REMARKS"] = ORD_REMARKS;
                            row["ORD_SOURCE_FLG"] = ORD_TRD_SRC_IND;
                            row["ORD_GIVE_UP_FLG"] = ORD_GIVE_UP_FLG;
                            row["ORD_D2C1FLAG"] = trdResp.D2C1Flag.ToString();
                            row["ORD_INTERNALREFID"] = trdResp.InternalRefID;

                            if (dtOrigordtTemp.Rows[0]["ORD_BOB_BASKET_ORD_NO"] == null)
                            {
                                row["ORD_BOB_BASKET_ORD_NO"] = 0;
                            }

                            row["ORD_TRD_EXCH_TRADE_NO"] = ORD_EXCH_TRADE_NO;
                            row["ORD_TRD_SERIAL_NO"] = trdResp.TradeSerialNumber;
                            row["ORD_TRD_TRANS_CODE"] = trdResp.IntRespHeader.MsgCode;
                            row["ORD_TRD_STATUS"] = "C";
                            row["ORD_TRD_TRADE_QTY"] = trdResp.QtyTraded;
                            row["ORD_TRD_TRADE_PRICE"] = trdResp.TradePrice;
                            row["ORD_TRD_TRADE_TIME"] = clsBALCommon.gobjclsFunction.Convert_To_Date(trdResp.TradeTime).ToString();
                            row["ORD_TRD_LAST_MODIFY_TIME"] = clsBALCommon.gobjclsFunction.Convert_To_Date(trdResp.TradeTime).ToString();
                            row["ORD_TRD_MODIFYING_CLIENT_ID"] = "";
                            row["ORD_BOB_BASKET_TYPE"] = "";
                            row["ORD_CLIENT_SETTLEMENT_TYPE"] = trdResp.ClientSettlemenType;
                            row["LAST_UPDT_TIME"] = trdResp.IntRespHeader.TimeStamp;

                            RetVal = cdxordobj.InsertCDXOrd(row);

                            clsBALCommon.gobjSqlLiteDB.ExecuteNonQuery(RetVal);

                            // DelCDXPendOrd removes the pending order using the fields set on
                            // cdxordobj.
                            RetVal = cdxordobj.DelCDXPendOrd();
                            Recordeffected = clsBALCommon.gobjSqlLiteDB.ExecuteNRowsAffected(RetVal);

                        }

                    }
                    // Currency history is updated with the trade time after either fill path.
                    clsBALCommon.gobjclsFunction.UpdateHistoryTable("CDX_ORDERS", true, 0, ORD_TRADE_TIME1);
                    clsBALCommon.gobjclsFunction.UpdateHistoryTable("SYSTEM_MESGS", true, 0, ORD_TRADE_TIME1);

                }
                //>Update values in ORDER_INTERFACE

                DataSet dsTemp = new DataSet();
                // Order-interface totals are kept only for orders with an internal reference.
                // Quantity is credited to the NSE or BSE column by exchange. Any other exchange
                // returns here, before the order-book refresh.
                if (trdResp.InternalRefID != 0)
                {
                    // The traded quantity goes to one exchange column and the other gets 0. For
                    // example, an NSE fill of 50 gives (50, 0), and a BSE fill of 50 gives (0,
                    // 50).
                    int iBseTrdQty = 0;
                    int iNseTrdQty = 0;

                    if (strGetExchId == "NSE")
                    {
                        iNseTrdQty = trdResp.QtyTraded;
                        iBseTrdQty = 0;
                    }
                    else if (strGetExchId == "BSE")
                    {
                        iBseTrdQty = trdResp.QtyTraded;
                        iNseTrdQty = 0;
                    }
                    else
                    {
                        // For the equity segment this return also leaves the statements collected
                        // in sbRes unexecuted, because neither batch call below is reached.
                        return;
                    }

                    // Spread orders ("BSP" or "SSP") update per-leg totals. Leg 1 also gets the
                    // exchange split, and leg 2 gets only quantity and price.
                    if (ORD_ORDER_TYPE == "BSP" || ORD_ORDER_TYPE == "SSP")
                    {
                        // Any leg number other than "1" or "2" skips both leg updates but still
                        // reads the spread averages below.
                        if (ORD_LEG_NO == "1")
                        {
                            // Leg 1 passes the NSE and BSE split together with the total quantity
                            // and price.
                            RetVal = UpdTrdInOIForSpreadLeg1(iNseTrdQty, iBseTrdQty, trdResp.QtyTraded, trdResp.TradePrice, trdResp.InternalRefID);
                            sbRes.Append(RetVal);
                            sbRes.Append(" ; ");
                            dsTemp = new DataSet();
                            // Only this statement is executed. sbRes is not run as a batch on the
                            // spread path, which only non-equity segments reach, and they add
                            // nothing to sbRes before it.
                            dsTemp = clsBALCommon.gobjSqlLiteDB.ExecuteQueries(RetVal);
                        }
                        else if (ORD_LEG_NO == "2")
                        {
                            RetVal = UpdTrdInOIForSpreadLeg2(trdResp.QtyTraded, trdResp.TradePrice, trdResp.InternalRefID);
                            sbRes.Append(RetVal);
                            sbRes.Append(" ; ");
                            dsTemp = new DataSet();
                            dsTemp = clsBALCommon.gobjSqlLiteDB.ExecuteQueries(RetVal);
                        }

                        // Reads the spread record after the leg update, so the averages it returns
                        // already include this fill.
                        RetVal = SelectSpreadQuery(trdResp.InternalRefID);
                        DataSet dsTempRec = new DataSet();
                        // The check below reads the first row of the first table, so
                        // SelectSpreadQuery must return at least one row. An empty result throws,
                        // and the exception is rethrown by the catch block.
                        dsTempRec = clsBALCommon.gobjSqlLiteDB.ExecuteQueries(RetVal);
                        // The spread is finalised only after both legs have a nonzero average
                        // price, meaning each leg has traded at least once.
                        if (dsTempRec.Tables[0].Rows[0]["OIB_AVG_PRICE1"].ToString() != "0" && dsTempRec.Tables[0].Rows[0]["OIB_AVG_PRICE2"].ToString() != "0")
                        {
                            // For example, averages "101.5" and "99" run this final update, while
                            // "101.5" and "0" leave the spread waiting for leg 2.
                            RetVal = UpdTrdInOIForSpreadFinal(trdResp.InternalRefID);
                            sbRes.Append(RetVal);
                            sbRes.Append(" ; ");
                            dsTemp = new DataSet();
                            dsTemp = clsBALCommon.gobjSqlLiteDB.ExecuteQueries(RetVal);
                        }
                    }
                    else if (clsBALCommon.gobjclsFunction.getString(trdResp.Reserved) == "7")// 7 is checked to say if it is an algo order. since reserved field is not used in normal orders
                    {
                        // The algo record update runs on its own, before the order-interface
                        // batch, and is not added to sbRes.
                        string RetValAlgo = UpdTrdInAlgoOI(trdResp.QtyTraded, trdResp.TradePrice, trdResp.InternalRefID, trdResp.CounterOrdNum);
                        clsBALCommon.gobjSqlLiteDB.ExecuteNonQuery(RetValAlgo);
                        // This statement is appended to sbRes, so for equity the order-row
                        // statements and the interface totals run in the same ExecuteQueries call.
                        RetVal = UpdTrdInOIWithAlgo(iNseTrdQty, iBseTrdQty, trdResp.QtyTraded, trdResp.TradePrice, trdResp.InternalRefID);
                        sbRes.Append(RetVal);
                        sbRes.Append(" ; ");
                        dsTemp = new DataSet();
                        dsTemp = clsBALCommon.gobjSqlLiteDB.ExecuteQueries( sbRes.ToString());
                    }
                    else
                    {
                        // Runs the interface update together with every equity statement already
                        // collected in sbRes.
                        RetVal = UpdTrdInOI(iNseTrdQty, iBseTrdQty, trdResp.QtyTraded, trdResp.TradePrice, trdResp.InternalRefID);
                        sbRes.Append(RetVal);
                        sbRes.Append(" ; ");
                        dsTemp = new DataSet();
                        // Whatever the batch returns is kept in dsTemp. Its first table is what
                        // SendOIUpdates receives below.
                        dsTemp = clsBALCommon.gobjSqlLiteDB.ExecuteQueries( sbRes.ToString());
                    }

                    // The first result table of the batch is pushed out as order-interface
                    // updates. Algo orders also pass their counter order number.
                    if (dsTemp.Tables.Count != 0)
                    {
                        if (clsBALCommon.gobjclsFunction.getString(trdResp.Reserved) == "7")// 7 is checked to say if it is an algo order. since reserved field is not used in normal orders
                        {
                            // Algo orders pass the counter order number from the packet along with
                            // the result table.
                            SendOIUpdates(dsTemp.Tables[0], trdResp.CounterOrdNum);
                        }
                        else
                        {
                            // Every other order sends only the result table.
                            SendOIUpdates(dsTemp.Tables[0]);
                        }
                    }
                }
                else
                {
                    // Without an internal reference, the collected equity statements still have to
                    // run. For other segments sbRes is empty here.
                    clsBALCommon.gobjSqlLiteDB.ExecuteNonQuery( sbRes.ToString());
                }
                // The general refresh runs first, then the targeted refresh that carries the
                // client, exchange, product, security and segment of this trade.
                UpdateOrsers();
                // The local is declared without new, and its fields are assigned one by one. This
                // only compiles because AutoRefreshParameters is a value type, and every field
                // must be assigned before it is passed, so any field added to it has to be set
                // here.
                clsConstantsEnums.AutoRefreshParameters eventArgs;
                eventArgs.Client = clsBALCommon.gobjclsFunction.getString(trdResp.ClientId);
                eventArgs.Exch = clsBALCommon.gobjclsFunction.getString(trdResp.IntRespHeader.ExcgId);
                // Marks this refresh as coming from a trade or confirmation, not from some other
                // order event.
                eventArgs.isTradesOrConfimation = true;
                // Product and segment are passed as strings converted from the packet values.
                eventArgs.ProductType = Convert.ToString(trdResp.ProductID);
                eventArgs.SecurityId = clsBALCommon.gobjclsFunction.getString(trdResp.SecurityId);
                eventArgs.Segment = Convert.ToString(trdResp.IntRespHeader.Segment);
                // The targeted refresh runs after the general one, with the parameters of this
                // trade.
                UpdateOrsers(eventArgs);
            }
            catch (Exception ex)
            {
                // Rethrowing leaves error handling to the caller. Statements already executed in
                // this call stay applied.
                throw ex;
            }
        }
        #endregion
    }
}
