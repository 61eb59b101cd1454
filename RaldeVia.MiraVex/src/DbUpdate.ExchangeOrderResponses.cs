/*
 * Two handlers of the partial DbUpdate class turn a raw order-response buffer from the exchange
 * link into an ORDER structure and write it into the order tables for its segment: E for equity,
 * D, G and F for the others. ExchOrderResp takes a response plus the transcode and status chosen
 * by its caller. When D2C1Flag is 'Y' it only refreshes and logs. Otherwise it converts the
 * response through ConvertTcpDataToOrder and writes the pending and order rows. For linked
 * instructions it then updates ORDER_INSTRUCTION, replays trade confirmations buffered in the
 * shared missedtrade dictionary for the order, and refreshes the views. ExchMktOrderConfirmation
 * follows the same conversion path for market-order confirmations and picks NSE or BSE helpers by
 * exchange id.
 */
using System;
using DateTime = System.DateTime;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics.CodeAnalysis;

using RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure;
using RaldeVia.BRAVERELComponentLayer.InteractiveLib;
using RaldeVia.BRAVERELComponentLayer.InterLib;
using static RaldeVia.MiraVex.clsConstantsEnums;


namespace RaldeVia.MiraVex
{
    /// <summary>
    /// This class contains the methods and properties to fetch and update the
    /// database with the records received from the TWS section.
    /// </summary>
    public partial class DbUpdate
    {
        #region "ORDER RESPONSE"

        #region "EXCHANGE ORDER RESPONSE"

        #region "ORDER RESPONSE"

        /// <summary>
        /// This function receives the order response from CTCL and sends to 
        /// the appropriate  functions to update the database.
        /// </summary>
        /// <param name="dbDataReceived">dbEntry</param>
        private void ExchOrderResp(dbEntry dbDataReceived, EnumInternalTranscode transcode, string ordStatus)
        {
            // The new instance is replaced straight away by the structure built from the received
            // bytes.
            ORDER orderResponse = new ORDER();

            orderResponse = StructureFactory<ORDER>.GetStructure(dbDataReceived.pbyteReceived);
            // Twiddle is called once, before any field is read; every later field read and the log
            // line depend on it having run first.
            orderResponse.Twiddle();

            // The response is logged with its transcode before any branching, so even responses
            // that fail later leave a trace.
            clsBALCommon.gobjclsFunction.LogInformation(EnumLogFOR.LOGTWS, "DbUpdate: ExchOrderResp :" + transcode.ToString(),
                clsBALCommon.gobjclsFunction.StructureToString(orderResponse));

            try
            {
                // A 'Y' flag means no table is written: only the views for this client, exchange,
                // product, security and segment are refreshed, and then the method returns.
                if (orderResponse.D2C1Flag == 'Y')
                {
                    // The parameters are filled field by field without new. Any field added to
                    // this type must also be set here and in the second block before it is passed
                    // on.
                    AutoRefreshParameters objAutoRefresh;
                    objAutoRefresh.Client = clsBALCommon.gobjclsFunction.getString(orderResponse.ClientId);
                    objAutoRefresh.Exch = clsBALCommon.gobjclsFunction.getString(orderResponse.IntRespHeader.ExcgId);
                    objAutoRefresh.isTradesOrConfimation = false;
                    objAutoRefresh.ProductType = Convert.ToString(orderResponse.ProductID);
                    objAutoRefresh.SecurityId = clsBALCommon.gobjclsFunction.getString(orderResponse.SecurityId);
                    objAutoRefresh.Segment = Convert.ToString(orderResponse.IntRespHeader.Segment);

                    UpdateOrsers(objAutoRefresh);

                    clsBALCommon.gobjclsFunction.LogInformation(EnumLogFOR.LOGTWS, "DbUpdate:ExchOrderResp",
                        "", null, clsBALCommon.gobjclsFunction.StructureToString(orderResponse),
                        EnumCriticality.Critical, EnumRespOutputColor.Red, "", EnumRequestType.EXCEPTION);

                    // This return skips the whole second block, including the instruction updates
                    // and the missed-trade replay.
                    return;
                }
            }
            catch (Exception e)
            {
                // An exception here is logged and swallowed. Control then falls into the second
                // block, which checks the flag again.
                clsBALCommon.gobjclsFunction.LogInformation(EnumLogFOR.LOGSERVICE, "DbUpdate:ExchOrderResp", "Auto Refresh", e, clsBALCommon.gobjclsFunction.StructureToString(orderResponse),
               EnumCriticality.Critical, EnumRespOutputColor.Red, "", EnumRequestType.EXCEPTION);
            }

            #region "NONE D2C1Flag"

            try
            {
                // This repeated check matters when the first block threw before its return.
                // Without it, a 'Y' response would be written to the order tables.
                if (orderResponse.D2C1Flag == 'Y')
                {
                    return;
                }

                TCP_ORDER ordStTCP = new TCP_ORDER();
                // The converted TCP_ORDER is the source for the base row of every segment;
                // response fields are then copied over the converted values.
                ordStTCP = ConvertTcpDataToOrder(orderResponse);

                // Auto readjustment runs only when the user setting is exactly 1 and the trimmed
                // Reserved field is not "R"; any other value of the setting skips it.
                if (clsBALCommon.gobjclsVariable.UserSliceAutoReadjust == 1)
                {
                    if (clsBALCommon.gobjclsFunction.getString(orderResponse.Reserved).Trim() != "R")
                    {
                        clsBALCommon.gobjclsFunction.AutoReAdjustment(orderResponse);
                    }
                }

                // Declared here but filled only near the end of the block, after all database
                // work. If an exception is thrown earlier, the targeted refresh is skipped.
                AutoRefreshParameters objAutoRefresh;

                // Segment is compared through ToString, so the branch holds for one-character
                // segment codes. A code other than E, D, G or F writes no order row but still
                // reaches the instruction update and the refresh.
                if (orderResponse.IntRespHeader.Segment.ToString() == "E")
                {
                    EQ_ORDERS eqOrdDtl = new EQ_ORDERS();


                    // The equity row starts from the converted order and is then overwritten with
                    // the values from this response.
                    eqOrdDtl = ordStTCP.GetEqOrdDtl();
                    eqOrdDtl.LAST_UPDT_TIME = ordStTCP.LAST_UPDT_TIME;
                    eqOrdDtl.ORD_EXCH_ORDER_NO = ordStTCP.ORD_EXCH_ORDER_NO;
                    eqOrdDtl.ORD_TRANS_CODE = (int)transcode;
                    eqOrdDtl.ORD_STATUS = ordStatus;
                    // For equity the entry date is the local time now. The D, G and F branches
                    // take it from the response's LastModifiedTime instead.
                    eqOrdDtl.ORD_ENTRY_DATE = DateTime.Now.ToString();
                    eqOrdDtl.ORD_ORDER_TIME = clsBALCommon.gobjclsFunction.Convert_To_Date(orderResponse.EntryTime).ToString();
                    eqOrdDtl.ORD_QTY_ORIGINAL = orderResponse.TotalQty;
                    eqOrdDtl.ORD_QTY_REMAINING = orderResponse.TotalQtyRemaining;
                    eqOrdDtl.ORD_QTY_DISC = orderResponse.DiscQty;
                    eqOrdDtl.ORD_QTY_DISC_REMAINING = orderResponse.DiscQtyRemaining;
                    // When the market flag is 1, the price is formatted to two decimals and parsed
                    // back. For example, 101.256 becomes "101.26" and then 101.26. Other orders
                    // keep the raw price.
                    if (eqOrdDtl.ORD_MKT_FLG == 1)
                    {
                        eqOrdDtl.ORD_ORDER_PRICE = clsBALCommon.gobjclsFunction.ConvertToDouble(orderResponse.Price.ToString("f2"));
                    }
                    else
                    {
                        eqOrdDtl.ORD_ORDER_PRICE = orderResponse.Price;
                    }
                    eqOrdDtl.ORD_TRIGGER_PRICE = orderResponse.TriggerPrice;
                    eqOrdDtl.ORD_SERIAL_NO = orderResponse.OrdSerialNo;
                    eqOrdDtl.ORD_ORDER_NO = orderResponse.OrderNum;
                    // chkTranscode is set to the internal-order constant on every segment row
                    // before it is handed to the update helpers.
                    eqOrdDtl.chkTranscode = clsConstantsEnums.CONST_ORDER_INTERNAL;

                    // The pending table is updated before the order table. Both get the same row,
                    // transcode and status, plus the fixed order-entry request transcode as the
                    // reference.
                    UpdatePendOrdExchResp(eqOrdDtl, transcode, ordStatus);

                    UpdateExchOrdResp(eqOrdDtl, transcode, ordStatus, EnumInternalTranscode.TC_EQU_NSE_ORDER_ENTRY_REQ);

                    // Both history tables are stamped with the exchange entry time converted to a
                    // date, not with the local time used for ORD_ENTRY_DATE.
                    clsBALCommon.gobjclsFunction.UpdateHistoryTable("ORDERS", true, 0, clsBALCommon.gobjclsFunction.Convert_To_Date(orderResponse.EntryTime).ToString());
                    clsBALCommon.gobjclsFunction.UpdateHistoryTable("EQUITY_SYSTEM_MESGS", true, 0, clsBALCommon.gobjclsFunction.Convert_To_Date(orderResponse.EntryTime).ToString());
                }

                // This is a separate if, not an else-if of the equity branch. Since the segment
                // holds a single value, at most one branch still matches.
                if (orderResponse.IntRespHeader.Segment.ToString() == "D")
                {
                    DRV_ORDERS drvOrdDtl = new DRV_ORDERS();

                    drvOrdDtl = ordStTCP.GetDrvOrdDtl();
                    // Derivative, commodity and currency rows take the exchange order number from
                    // BseExchOrderNum, trimmed. The equity row keeps the value from the converted
                    // order.
                    drvOrdDtl.ORD_EXCH_ORDER_NO = clsBALCommon.gobjclsFunction.getString(orderResponse.BseExchOrderNum).Trim();
                    drvOrdDtl.ORD_TRANS_CODE = (int)transcode;
                    drvOrdDtl.ORD_STATUS = ordStatus;
                    drvOrdDtl.ORD_ENTRY_DATE = clsBALCommon.gobjclsFunction.Convert_To_Date(orderResponse.LastModifiedTime).ToString();
                    drvOrdDtl.ORD_ORDER_TIME = clsBALCommon.gobjclsFunction.Convert_To_Date(orderResponse.EntryTime).ToString();
                    drvOrdDtl.ORD_QTY_ORIGINAL = orderResponse.TotalQty;
                    drvOrdDtl.ORD_QTY_REMAINING = orderResponse.TotalQtyRemaining;
                    // The disclosed-quantity flag comes from the converted order, while the
                    // remaining disclosed quantity comes from the response itself.
                    drvOrdDtl.ORD_DISC_QTY_FLG = ordStTCP.ORD_DISC_QTY_FLG;
                    drvOrdDtl.ORD_QTY_DISC_REMAINING = orderResponse.DiscQtyRemaining;
                    drvOrdDtl.ORD_ORDER_PRICE = orderResponse.Price;
                    drvOrdDtl.ORD_ORDER_NO = orderResponse.OrderNum;
                    drvOrdDtl.chkTranscode = clsConstantsEnums.CONST_ORDER_INTERNAL;
                    drvOrdDtl.ORD_SERIAL_NO = orderResponse.OrdSerialNo;
                    drvOrdDtl.LAST_UPDT_TIME = orderResponse.LastModifiedTime;
                    // The order type is fixed to "1L" for this segment, whatever the converted
                    // order held.
                    drvOrdDtl.ORD_ORDER_TYPE = "1L";
                    UpdDrvPendOrdExchResp(drvOrdDtl, transcode, ordStatus);
                    UpdDrvExchOrdResp(drvOrdDtl, transcode, ordStatus, EnumInternalTranscode.TC_EQU_NSE_ORDER_ENTRY_REQ);

                    // The D, G and F branches each stamp their own order history table and share
                    // the SYSTEM_MESGS history table; equity uses EQUITY_SYSTEM_MESGS.
                    clsBALCommon.gobjclsFunction.UpdateHistoryTable("DRV_ORDERS", true, 0, clsBALCommon.gobjclsFunction.Convert_To_Date(orderResponse.EntryTime).ToString());
                    clsBALCommon.gobjclsFunction.UpdateHistoryTable("SYSTEM_MESGS", true, 0, clsBALCommon.gobjclsFunction.Convert_To_Date(orderResponse.EntryTime).ToString());
                }
                else if (orderResponse.IntRespHeader.Segment.ToString() == "G")
                {
                    // The commodity branch repeats the derivative field mapping on a CMD_ORDERS
                    // row and sends it to the commodity helpers.
                    CMD_ORDERS drvOrdDtl = new CMD_ORDERS();

                    drvOrdDtl = ordStTCP.GetCmdOrdDtl();
                    drvOrdDtl.ORD_EXCH_ORDER_NO = clsBALCommon.gobjclsFunction.getString(orderResponse.BseExchOrderNum).Trim();
                    drvOrdDtl.ORD_TRANS_CODE = (int)transcode;
                    drvOrdDtl.ORD_STATUS = ordStatus;
                    drvOrdDtl.ORD_ENTRY_DATE = clsBALCommon.gobjclsFunction.Convert_To_Date(orderResponse.LastModifiedTime).ToString();
                    drvOrdDtl.ORD_ORDER_TIME = clsBALCommon.gobjclsFunction.Convert_To_Date(orderResponse.EntryTime).ToString();
                    drvOrdDtl.ORD_QTY_ORIGINAL = orderResponse.TotalQty;
                    drvOrdDtl.ORD_QTY_REMAINING = orderResponse.TotalQtyRemaining;
                    drvOrdDtl.ORD_DISC_QTY_FLG = ordStTCP.ORD_DISC_QTY_FLG;
                    drvOrdDtl.ORD_QTY_DISC_REMAINING = orderResponse.DiscQtyRemaining;
                    drvOrdDtl.ORD_ORDER_PRICE = orderResponse.Price;
                    drvOrdDtl.ORD_ORDER_NO = orderResponse.OrderNum;
                    drvOrdDtl.chkTranscode = clsConstantsEnums.CONST_ORDER_INTERNAL;
                    drvOrdDtl.ORD_SERIAL_NO = orderResponse.OrdSerialNo;
                    drvOrdDtl.LAST_UPDT_TIME = orderResponse.LastModifiedTime;
                    drvOrdDtl.ORD_ORDER_TYPE = "1L";
                    UpdCmdPendOrdExchResp(drvOrdDtl, transcode, ordStatus);
                    UpdCmdExchOrdResp(drvOrdDtl, transcode, ordStatus, EnumInternalTranscode.TC_EQU_NSE_ORDER_ENTRY_REQ);

                    clsBALCommon.gobjclsFunction.UpdateHistoryTable("CMD_ORDERS", true, 0, clsBALCommon.gobjclsFunction.Convert_To_Date(orderResponse.EntryTime).ToString());
                    clsBALCommon.gobjclsFunction.UpdateHistoryTable("SYSTEM_MESGS", true, 0, clsBALCommon.gobjclsFunction.Convert_To_Date(orderResponse.EntryTime).ToString());
                }
                else if (orderResponse.IntRespHeader.Segment.ToString() == "F")
                {
                    // The F branch repeats the same mapping on a CDX_ORDERS row and sends it to
                    // the CDX helpers.
                    CDX_ORDERS drvOrdDtl = new CDX_ORDERS();

                    drvOrdDtl = ordStTCP.GetCDXOrdDtl();
                    drvOrdDtl.ORD_EXCH_ORDER_NO = clsBALCommon.gobjclsFunction.getString(orderResponse.BseExchOrderNum).Trim();
                    drvOrdDtl.ORD_TRANS_CODE = (int)transcode;
                    drvOrdDtl.ORD_STATUS = ordStatus;
                    drvOrdDtl.ORD_ENTRY_DATE = clsBALCommon.gobjclsFunction.Convert_To_Date(orderResponse.LastModifiedTime).ToString();
                    drvOrdDtl.ORD_ORDER_TIME = clsBALCommon.gobjclsFunction.Convert_To_Date(orderResponse.EntryTime).ToString();
                    drvOrdDtl.ORD_QTY_ORIGINAL = orderResponse.TotalQty;
                    drvOrdDtl.ORD_QTY_REMAINING = orderResponse.TotalQtyRemaining;
                    drvOrdDtl.ORD_DISC_QTY_FLG = ordStTCP.ORD_DISC_QTY_FLG;
                    drvOrdDtl.ORD_QTY_DISC_REMAINING = orderResponse.DiscQtyRemaining;
                    drvOrdDtl.ORD_ORDER_PRICE = orderResponse.Price;
                    drvOrdDtl.ORD_ORDER_NO = orderResponse.OrderNum;
                    drvOrdDtl.chkTranscode = clsConstantsEnums.CONST_ORDER_INTERNAL;
                    drvOrdDtl.ORD_SERIAL_NO = orderResponse.OrdSerialNo;
                    drvOrdDtl.LAST_UPDT_TIME = orderResponse.LastModifiedTime;
                    drvOrdDtl.ORD_ORDER_TYPE = "1L";

                    UpdCDXPendOrdExchResp(drvOrdDtl, transcode, ordStatus);
                    UpdCDXExchOrdResp(drvOrdDtl, transcode, ordStatus, EnumInternalTranscode.TC_EQU_NSE_ORDER_ENTRY_REQ);

                    clsBALCommon.gobjclsFunction.UpdateHistoryTable("CDX_ORDERS", true, 0, clsBALCommon.gobjclsFunction.Convert_To_Date(orderResponse.EntryTime).ToString());
                    clsBALCommon.gobjclsFunction.UpdateHistoryTable("SYSTEM_MESGS", true, 0, clsBALCommon.gobjclsFunction.Convert_To_Date(orderResponse.EntryTime).ToString());
                }

                // oParam is reused for every statement below. Its values are listed in the order
                // their named parameters first appear in the SQL.
                object[] oParam;
                // A zero InternalRefID means no ORDER_INSTRUCTION row is touched. A nonzero one is
                // updated only for status "C" or "R"; any other status changes nothing here.
                if ((orderResponse.InternalRefID != 0))
                {
                    double nseQtyOut = 0.0;
                    double bseQtyOut = 0.0;
                    string strStatus;
                    if (ordStatus == "C")
                    {


                        // Status "C" moves the instruction to "Dealing". Only the newest serial
                        // number still carrying transcode -1009 is changed, and its transcode is
                        // written back as -1009.
                        strStatus = "Dealing";

                        // @INT_REF_ID appears twice in the statement but is supplied once. The
                        // four values map to status, new transcode, reference id and the transcode
                        // used in the subquery.
                        oParam = new object[] { strStatus, -1009, orderResponse.InternalRefID, -1009 };
                        clsBALCommon.gobjSqlLiteDB.ExecuteNonQuery("mstrUpdateDMAOI", "Update ORDER_INSTRUCTION set oib_status = @OI_STATUS ,  OIB_TRANSCODE = @UPD_OI_TRANSCODE where OIB_INT_ORDINSTRUCT_ID = @INT_REF_ID and OIB_SL_NO = (select max(OIB_SL_NO) from ORDER_INSTRUCTION WHERE OIB_INT_ORDINSTRUCT_ID = @INT_REF_ID  and OIB_TRANSCODE = @OI_TRANSCODE )", ref oParam);



                        // The outstanding quantity is booked to one exchange by the trimmed
                        // exchange id. For example, an NSE order with TotalQty 500 adds 500 to
                        // OIB_NSE_OUT_QTY and 0 to BSE. Any other exchange id adds 0 to both.
                        if (clsBALCommon.gobjclsFunction.getString(orderResponse.IntRespHeader.ExcgId).Trim() == "BSE")
                        {
                            nseQtyOut = 0;
                            bseQtyOut = orderResponse.TotalQty;
                        }
                        else if (clsBALCommon.gobjclsFunction.getString(orderResponse.IntRespHeader.ExcgId).Trim() == "NSE")
                        {
                            nseQtyOut = orderResponse.TotalQty;
                            bseQtyOut = 0;
                        }



                        // A Reserved value of "7" takes the algo path. The quantity is also added
                        // to the ALGO_OIB child row named by BasketOrderNo and to
                        // OIB_ALGO_OUT_AT_EXCH.
                        if (clsBALCommon.gobjclsFunction.getString(orderResponse.Reserved) == "7")
                        {
                            oParam = new object[] { orderResponse.TotalQty, orderResponse.BasketOrderNo };
                            clsBALCommon.gobjSqlLiteDB.ExecuteNonQuery("mstrUpdateAlgoOI", "Update ALGO_OIB set AO_OUT_AT_EXCH = AO_OUT_AT_EXCH + @AO_OUT_AT_EXCH where AO_CHILD_OIB_NUM = @AO_CHILD_OIB_NUM ", ref oParam);

                            // The four values map in order to the NSE quantity, the BSE quantity,
                            // the algo quantity and the instruction id.
                            oParam = new object[] { nseQtyOut, bseQtyOut, orderResponse.TotalQty, orderResponse.InternalRefID };
                            DataSet ds = new DataSet();
                            // The batch first adds the quantities, then reads back the instruction
                            // rows in the listed statuses, newest serial number first. The read
                            // therefore sees the updated totals.
                            ds = clsBALCommon.gobjSqlLiteDB.ExecuteQueries("mstrUpdateOIWithAlgo", "Update ORDER_INSTRUCTION set OIB_NSE_OUT_QTY =  OIB_NSE_OUT_QTY + @OIB_NSE_OUT_QTY , OIB_BSE_OUT_QTY = OIB_BSE_OUT_QTY + @OIB_BSE_OUT_QTY , OIB_ALGO_OUT_AT_EXCH = OIB_ALGO_OUT_AT_EXCH + @OIB_ALGO_OUT_AT_EXCH where OIB_INT_ORDINSTRUCT_ID = @INT_REF_ID ;select OIB_INT_ORDINSTRUCT_ID , OIB_QUANTITY , OIB_PREV_EXEC_QTY , OIB_NSE_OUT_QTY , OIB_BSE_OUT_QTY , OIB_TOT_EXEC_QTY , OIB_AVG_PRICE from ORDER_INSTRUCTION where OIB_INT_ORDINSTRUCT_ID = @INT_REF_ID and (OIB_STATUS= 'Dealing' or OIB_STATUS= 'Reported' or OIB_STATUS= 'Cancelled' or OIB_STATUS= 'DoneForDay' or OIB_STATUS= 'Transit') order by OIB_SL_NO desc", ref oParam);
                            // The table count is checked so that Tables[0] is only read when the
                            // query returned a result set; SendOIUpdates gets the rows read back
                            // by the batch.
                            if (ds.Tables.Count != 0)
                            {
                                SendOIUpdates(ds.Tables[0]);
                            }

                        }
                        else
                        {

                            // The non-algo path updates only the NSE and BSE outstanding
                            // quantities, then reads the same columns and statuses for
                            // SendOIUpdates.
                            oParam = new object[] { nseQtyOut, bseQtyOut, orderResponse.InternalRefID };
                            DataSet ds = new DataSet();
                            ds = clsBALCommon.gobjSqlLiteDB.ExecuteQueries("mstrUpdateOI", "Update ORDER_INSTRUCTION set OIB_NSE_OUT_QTY = OIB_NSE_OUT_QTY + @OIB_NSE_OUT_QTY , OIB_BSE_OUT_QTY = OIB_BSE_OUT_QTY + @OIB_BSE_OUT_QTY where OIB_INT_ORDINSTRUCT_ID = @INT_REF_ID ;select OIB_INT_ORDINSTRUCT_ID , OIB_QUANTITY , OIB_PREV_EXEC_QTY , OIB_NSE_OUT_QTY , OIB_BSE_OUT_QTY , OIB_TOT_EXEC_QTY , OIB_AVG_PRICE from ORDER_INSTRUCTION where OIB_INT_ORDINSTRUCT_ID = @INT_REF_ID and (OIB_STATUS= 'Dealing' or OIB_STATUS= 'Reported' or OIB_STATUS= 'Cancelled' or OIB_STATUS= 'DoneForDay' or OIB_STATUS= 'Transit') order by OIB_SL_NO desc", ref oParam);
                            if (ds.Tables.Count != 0)
                            {
                                SendOIUpdates(ds.Tables[0]);
                            }

                        }


                    }

                    else if (ordStatus == "R")
                    {
                        string strQuery;
                        DataTable DtblReadDB;
                        // The numeric id and transcode are built into the query text as their
                        // ToString forms.
                        strQuery = "select max(OIB_SL_NO) OIB_SL_NO from order_instruction where  OIB_INT_ORDINSTRUCT_ID = " + orderResponse.InternalRefID.ToString() + " and OIB_TRANSCODE = " + (-1009).ToString();
                        DtblReadDB = clsBALCommon.gobjSqlLiteDB.ExecuteReader(strQuery);
                        // The update runs only when the read returned a table with at least one
                        // row. Its serial number is passed as a string in the fourth slot.
                        if ((DtblReadDB != null) && (DtblReadDB.Rows.Count > 0))
                        {
                            strStatus = "Rejected";
                            oParam = new object[] { strStatus, -1166, orderResponse.InternalRefID, DtblReadDB.Rows[0]["OIB_SL_NO"].ToString() };
                            clsBALCommon.gobjSqlLiteDB.ExecuteNonQuery("mstrUpdOIBySLNo", "update ORDER_INSTRUCTION SET OIB_STATUS = @OIB_STATUS ,  OIB_TRANSCODE = @UPD_OI_TRANSCODE  WHERE OIB_INT_ORDINSTRUCT_ID = @INT_REF_ID AND OIB_SL_NO = @OI_SL_NO ", ref oParam);
                        }
                    }



                }
                #region "MISSED TRADE CONFIRMATION"
                // Trade confirmations held in missedtrade under this order number are replayed
                // here, after the order rows above have been written.
                if (missedtrade.ContainsKey(ordStTCP.ORD_ORDER_NO))
                {
                    Dictionary<int, MS_TRADE_CONF_RESP> trade_confmsg = new Dictionary<int, MS_TRADE_CONF_RESP>();
                    trade_confmsg = missedtrade[ordStTCP.ORD_ORDER_NO];
                    // The keys are copied into a separate list and sorted, so confirmations replay
                    // in ascending key order. Entries can then be removed from the dictionary
                    // inside the loop, which would throw if it were enumerated directly.
                    List<int> keylist = new List<int>(trade_confmsg.Keys);
                    keylist.Sort();

                    MS_TRADE_CONF_RESP tradeConfirmation = new MS_TRADE_CONF_RESP();
                    foreach (int i in keylist)
                    {
                        tradeConfirmation = trade_confmsg[i];
                        trade_confmsg.Remove(i);
                        // Each confirmation is inserted first and then passed to TrdCanUpdate, and
                        // this order holds for every key.
                        TrdInsert(tradeConfirmation);
                        TrdCanUpdate(tradeConfirmation);

                    }
                    // The outer entry is removed using the order number carried by the last
                    // replayed confirmation.
                    missedtrade.Remove(tradeConfirmation.OrderNumber);
                }
                #endregion
                // A general refresh runs first, followed by a refresh targeted at this response's
                // client, exchange, product, security and segment.
                UpdateOrsers();

                objAutoRefresh.Client = clsBALCommon.gobjclsFunction.getString(orderResponse.ClientId);
                objAutoRefresh.Exch = clsBALCommon.gobjclsFunction.getString(orderResponse.IntRespHeader.ExcgId);
                objAutoRefresh.isTradesOrConfimation = false;
                objAutoRefresh.ProductType = Convert.ToString(orderResponse.ProductID);
                objAutoRefresh.SecurityId = clsBALCommon.gobjclsFunction.getString(orderResponse.SecurityId);
                objAutoRefresh.Segment = Convert.ToString(orderResponse.IntRespHeader.Segment);

                UpdateOrsers(objAutoRefresh);
                // The processed response is logged with the same tag and criticality as the
                // refresh-only path.
                clsBALCommon.gobjclsFunction.LogInformation(EnumLogFOR.LOGTWS, "DbUpdate:ExchOrderResp",
                    "", null, clsBALCommon.gobjclsFunction.StructureToString(orderResponse),
                    EnumCriticality.Critical, EnumRespOutputColor.Red, "", EnumRequestType.EXCEPTION);
            }
            catch (Exception e)
            {
                // Any exception from conversion, table updates, instruction SQL or replay ends the
                // remaining steps and is only logged, with the response attached.
                clsBALCommon.gobjclsFunction.LogInformation(EnumLogFOR.LOGSERVICE, "DbUpdate:ExchOrderResp", "", e, clsBALCommon.gobjclsFunction.StructureToString(orderResponse),
                EnumCriticality.Critical, EnumRespOutputColor.Red, "", EnumRequestType.EXCEPTION);
            }

            #endregion
        }


        /// <summary>
        /// Handles a market-order confirmation. A 'Y' D2C1Flag returns before the try block, with
        /// no refresh and no log. Other responses are converted like in ExchOrderResp, but status,
        /// transcode, quantities and instruction rows are left alone.
        /// </summary>
        private void ExchMktOrderConfirmation(dbEntry dbDataReceived)
        {
            ORDER orderResponse = new ORDER();

            orderResponse = StructureFactory<ORDER>.GetStructure(dbDataReceived.pbyteReceived);
            orderResponse.Twiddle();

            if (orderResponse.D2C1Flag == 'Y')
                return;
            try
            {
                TCP_ORDER ordStTCP = new TCP_ORDER();
                ordStTCP = ConvertTcpDataToOrder(orderResponse);

                if (orderResponse.IntRespHeader.Segment.ToString() == "E")
                {
                    EQ_ORDERS eqOrdDtl = new EQ_ORDERS();

                    eqOrdDtl = ordStTCP.GetEqOrdDtl();
                    eqOrdDtl.ORD_ORDER_TIME = clsBALCommon.gobjclsFunction.Convert_To_Date(orderResponse.EntryTime).ToString();
                    // The price is stored as its absolute value, so -250.5 is saved as 250.5. The
                    // same rule applies in every segment branch.
                    eqOrdDtl.ORD_ORDER_PRICE = Math.Abs(orderResponse.Price);
                    // Unlike ExchOrderResp, every segment here stamps ORD_ENTRY_DATE with the
                    // local time now.
                    eqOrdDtl.ORD_ENTRY_DATE = DateTime.Now.ToString();
                    eqOrdDtl.ORD_EXCH_ORDER_NO = ordStTCP.ORD_EXCH_ORDER_NO;
                    eqOrdDtl.ORD_ORDER_NO = orderResponse.OrderNum;

                    // ORD_EXCH_ID comes from the converted order. Only "NSE" goes to the NSE
                    // helpers; any other value, including an empty one, goes to the BSE helpers.
                    if (eqOrdDtl.ORD_EXCH_ID == "NSE")
                    {
                        // For NSE the order table is updated before the pending table. This
                        // matches the BSE pair below and is the reverse of the order used in
                        // ExchOrderResp.
                        UpdateExchMktOrdResp(eqOrdDtl);
                        UpdatePendMktOrdExchResp(eqOrdDtl);
                    }
                    else
                    {
                        UpdateExchBSEMktOrdResp(eqOrdDtl);
                        UpdatePendBSEMktOrdExchResp(eqOrdDtl);
                    }

                    clsBALCommon.gobjclsFunction.UpdateHistoryTable("ORDERS", true, 0, clsBALCommon.gobjclsFunction.Convert_To_Date(orderResponse.EntryTime).ToString());
                    clsBALCommon.gobjclsFunction.UpdateHistoryTable("EQUITY_SYSTEM_MESGS", true, 0, clsBALCommon.gobjclsFunction.Convert_To_Date(orderResponse.EntryTime).ToString());
                }

                else if (orderResponse.IntRespHeader.Segment.ToString() == "D")
                {
                    DRV_ORDERS drvOrdDtl = new DRV_ORDERS();

                    drvOrdDtl = ordStTCP.GetDrvOrdDtl();
                    // Derivative confirmations also take the exchange order number from
                    // BseExchOrderNum, trimmed.
                    drvOrdDtl.ORD_EXCH_ORDER_NO = clsBALCommon.gobjclsFunction.getString(orderResponse.BseExchOrderNum).Trim();
                    drvOrdDtl.ORD_ENTRY_DATE = DateTime.Now.ToString();
                    drvOrdDtl.ORD_ORDER_TIME = clsBALCommon.gobjclsFunction.Convert_To_Date(orderResponse.EntryTime).ToString();
                    drvOrdDtl.ORD_ORDER_PRICE = Math.Abs(orderResponse.Price);
                    drvOrdDtl.ORD_ORDER_NO = orderResponse.OrderNum;

                    if (drvOrdDtl.ORD_EXCH_ID == "NSE")
                    {
                        UpdDrvMktExchOrdResp(drvOrdDtl);
                        UpdDrvPendMktOrdExchResp(drvOrdDtl);
                    }
                    else
                    {
                        UpdDrvMktExchBSEOrdResp(drvOrdDtl);
                        UpdDrvPendBSEMktOrdExchResp(drvOrdDtl);
                    }

                    clsBALCommon.gobjclsFunction.UpdateHistoryTable("DRV_ORDERS", true, 0, clsBALCommon.gobjclsFunction.Convert_To_Date(orderResponse.EntryTime).ToString());
                    clsBALCommon.gobjclsFunction.UpdateHistoryTable("SYSTEM_MESGS", true, 0, clsBALCommon.gobjclsFunction.Convert_To_Date(orderResponse.EntryTime).ToString());
                }
                else if (orderResponse.IntRespHeader.Segment.ToString() == "F")
                {
                    CDX_ORDERS drvOrdDtl = new CDX_ORDERS();

                    drvOrdDtl = ordStTCP.GetCDXOrdDtl();
                    drvOrdDtl.ORD_EXCH_ORDER_NO = clsBALCommon.gobjclsFunction.getString(orderResponse.BseExchOrderNum).Trim();
                    drvOrdDtl.ORD_ENTRY_DATE = DateTime.Now.ToString();
                    drvOrdDtl.ORD_ORDER_TIME = clsBALCommon.gobjclsFunction.Convert_To_Date(orderResponse.EntryTime).ToString();
                    drvOrdDtl.ORD_ORDER_PRICE = Math.Abs(orderResponse.Price);
                    drvOrdDtl.ORD_ORDER_NO = orderResponse.OrderNum;

                    // The F branch splits by exchange in the same way, choosing between the CDX
                    // NSE and BSE helpers.
                    if (drvOrdDtl.ORD_EXCH_ID == "NSE")
                    {
                        UpdCdxMktExchOrdResp(drvOrdDtl);
                        UpdCdxPendMktOrdExchResp(drvOrdDtl);
                    }
                    else
                    {
                        UpdCdxMktExchBSEOrdResp(drvOrdDtl);
                        UpdCdxPendBSEMktOrdExchResp(drvOrdDtl);
                    }
                    clsBALCommon.gobjclsFunction.UpdateHistoryTable("CDX_ORDERS", true, 0, clsBALCommon.gobjclsFunction.Convert_To_Date(orderResponse.EntryTime).ToString());
                    clsBALCommon.gobjclsFunction.UpdateHistoryTable("SYSTEM_MESGS", true, 0, clsBALCommon.gobjclsFunction.Convert_To_Date(orderResponse.EntryTime).ToString());
                }

                else if (orderResponse.IntRespHeader.Segment.ToString() == "G")
                {
                    CMD_ORDERS drvOrdDtl = new CMD_ORDERS();

                    drvOrdDtl = ordStTCP.GetCmdOrdDtl();
                    drvOrdDtl.ORD_EXCH_ORDER_NO = clsBALCommon.gobjclsFunction.getString(orderResponse.BseExchOrderNum).Trim();
                    drvOrdDtl.ORD_ENTRY_DATE = DateTime.Now.ToString();
                    drvOrdDtl.ORD_ORDER_TIME = clsBALCommon.gobjclsFunction.Convert_To_Date(orderResponse.EntryTime).ToString();
                    drvOrdDtl.ORD_ORDER_PRICE = Math.Abs(orderResponse.Price);
                    drvOrdDtl.ORD_ORDER_NO = orderResponse.OrderNum;

                    // The commodity branch has no exchange split and always uses the same pair of
                    // helpers.
                    UpdCmdMktExchOrdResp(drvOrdDtl);
                    UpdCmdPendMktOrdExchResp(drvOrdDtl);

                    clsBALCommon.gobjclsFunction.UpdateHistoryTable("CMD_ORDERS", true, 0, clsBALCommon.gobjclsFunction.Convert_To_Date(orderResponse.EntryTime).ToString());
                    clsBALCommon.gobjclsFunction.UpdateHistoryTable("SYSTEM_MESGS", true, 0, clsBALCommon.gobjclsFunction.Convert_To_Date(orderResponse.EntryTime).ToString());
                }
                // Only the general refresh runs here; no targeted refresh parameters are built for
                // confirmations.
                UpdateOrsers();
            }
            catch (Exception e)
            {
                // Failures are logged under the same "DbUpdate:ExchOrderResp" tag as the other
                // handler, so log searches by that tag return entries from both methods.
                clsBALCommon.gobjclsFunction.LogInformation(EnumLogFOR.LOGSERVICE, "DbUpdate:ExchOrderResp", "", e, clsBALCommon.gobjclsFunction.StructureToString(orderResponse),
                EnumCriticality.Critical, EnumRespOutputColor.Red, "", EnumRequestType.EXCEPTION);
            }
        }

        #endregion

        #endregion

        #endregion

    }
}
