/*
 * Builds order-instruction, command-order and algo-order records in the local database from
 * exchange responses and data rows, as part of the DbUpdate class. The DMA path takes a modify or
 * cancel response and reads the latest 'Dealing' ORDER_INSTRUCTION row for the response's internal
 * reference. It then appends a copy of that row with the next serial number, status 'Transit' and
 * a request transcode. InsertCmdOrd copies a row field for field into a parameterised CMD_ORDERS
 * insert, while the algo methods either update ALGO_OIB rows in place for two message codes or
 * append a rejected copy of a child's latest row. The algo SQL is assembled as text, with
 * EscapeSqlText doubling quotes in string values, and InsertDMA alone lets errors from its lookup
 * reach the caller while the other database failures are logged.
 */
using System;
using System.Data;
using System.Windows.Forms;
using RaldeVia.BRAVERELComponentLayer.InteractiveLib;
using InteractiveStructure = RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure;

namespace RaldeVia.MiraVex
{
    public partial class DbUpdate
    {
        /// <summary>
        /// Appends a DMA modify or cancel request row to ORDER_INSTRUCTION, derived from the latest
        /// 'Dealing' row of the instruction named by oeResp.InternalRefID. A response that fails
        /// any of the filters below returns without touching the database. Errors from the lookup
        /// propagate to the caller through the outer catch; only a failed insert is logged and
        /// swallowed.
        /// </summary>
        private void InsertDMA(InteractiveStructure.OE_RESPONSE oeResp)
        {
            try
            {
                // Only responses whose AuctionNum is exactly -1 go on; any other value, including
                // 0, returns at once.
                if (oeResp.AuctionNum != -1)
                    return;

                // The header's message code is read as an internal transcode; both the filter
                // below and the choice of the new row's transcode depend on this one value.
                clsConstantsEnums.EnumInternalTranscode transcode = (clsConstantsEnums.EnumInternalTranscode)oeResp.IntRespHeader.MsgCode;

                // All three conditions must hold: the transcode is the equity modify or cancel
                // response, InternalRefID is non-zero, and HandleInst is the character '2'.
                // Failing any one of them returns before any query is made.
                if (!(transcode == clsConstantsEnums.EnumInternalTranscode.TC_INT_EQU_ORDER_MODIFY_RSP ||
                    transcode == clsConstantsEnums.EnumInternalTranscode.TC_INT_EQU_ORDER_CANCEL_RSP) || oeResp.InternalRefID == 0 || oeResp.HandleInst != '2')
                    return;

                DataTable objSqlListDt = new DataTable();
                object[] objSqlLiteParam;

                // Two values feed the lookup, the instruction id and the status text 'Dealing';
                // @OI_STATUS appears twice in the SQL but has only this one value.
                objSqlLiteParam = new object[2];
                objSqlLiteParam[0] = oeResp.InternalRefID;
                objSqlLiteParam[1] = "Dealing";
                // The subquery finds the highest OIB_SL_NO among this instruction's 'Dealing'
                // rows, so the result holds that latest row, and only Rows[0] is used below. If
                // the instruction has no 'Dealing' row, the table is empty and the method ends
                // without inserting anything.
                objSqlListDt = clsBALCommon.gobjSqlLiteDB.ExecuteReader("mstrGetDealingOI", "select * " +
                        " from    order_instruction OO where OIB_INT_ORDINSTRUCT_ID  = @INT_REF_ID and OIB_STATUS = @OI_STATUS " +
                        " and OIB_SL_NO=(select max(OIB_SL_NO) from ORDER_INSTRUCTION OS where OS.OIB_INT_ORDINSTRUCT_ID = OO.OIB_INT_ORDINSTRUCT_ID " +
                        "    and OS.OIB_STATUS = @OI_STATUS )", ref objSqlLiteParam);

                if (objSqlListDt.Rows.Count > 0)
                {
                    if (objSqlListDt.Rows[0]["OIB_STATUS"].ToString() != "Dealing")
                    {
                        clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LOGSERVICE, "DbUpdate:InsertDMA", "Status is not Dealing");
                        return;
                    }
                    else
                    {
                        // These three values fill the quantity, price and disclosed-quantity
                        // columns of the new row, and the transcode becomes its OIB_TRANSCODE.
                        clsConstantsEnums.EnumInternalTranscode EnumTransCode = clsConstantsEnums.EnumInternalTranscode.TC_INT_ERROR_CODE;
                        int ExecQty = 0;
                        double ExecPrice = 0;
                        int DiscQty = 0;

                        if (transcode == clsConstantsEnums.EnumInternalTranscode.TC_INT_EQU_ORDER_MODIFY_RSP)
                        {
                            // For a modify, the new quantity is the stored OIB_TOT_EXEC_QTY plus
                            // the response's TotalQty, while price and disclosed quantity come
                            // from the response. For example, a stored executed quantity of 300
                            // and a TotalQty of 200 give 500 in OIB_QUANTITY. The stored value is
                            // converted from its string form before the addition.
                            EnumTransCode = clsConstantsEnums.EnumInternalTranscode.TC_INT_OI_DMA_MOD_REQ;
                            ExecQty = clsBALCommon.gobjclsFunction.ConvertToInt(objSqlListDt.Rows[0]["OIB_TOT_EXEC_QTY"].ToString()) + oeResp.TotalQty;
                            ExecPrice = oeResp.Price;
                            DiscQty = oeResp.DiscQty;
                        }
                        else if (transcode == clsConstantsEnums.EnumInternalTranscode.TC_INT_EQU_ORDER_CANCEL_RSP)
                        {
                            // For a cancel, nothing from the response is used for these values:
                            // quantity, price and disclosed quantity are all re-read from the
                            // latest 'Dealing' row. The new row therefore repeats those figures
                            // under the cancel transcode.
                            EnumTransCode = clsConstantsEnums.EnumInternalTranscode.TC_INT_OI_DMA_CAN_REQ;
                            ExecQty = clsBALCommon.gobjclsFunction.ConvertToInt(objSqlListDt.Rows[0]["OIB_TOT_EXEC_QTY"].ToString());
                            ExecPrice = clsBALCommon.gobjclsFunction.ConvertToDouble(objSqlListDt.Rows[0]["OIB_PRICE"].ToString());
                            DiscQty = clsBALCommon.gobjclsFunction.ConvertToInt(objSqlListDt.Rows[0]["OIB_DISC_QTY"].ToString());
                        }
                        else
                        {
                            ExecQty = clsBALCommon.gobjclsFunction.ConvertToInt(objSqlListDt.Rows[0]["OIB_TOT_EXEC_QTY"].ToString());
                            ExecPrice = clsBALCommon.gobjclsFunction.ConvertToDouble(objSqlListDt.Rows[0]["OIB_PRICE"].ToString());
                            DiscQty = clsBALCommon.gobjclsFunction.ConvertToInt(objSqlListDt.Rows[0]["OIB_DISC_QTY"].ToString());
                        }

                        // The 66 values are positional, and each index lines up with the column at
                        // the same position in the insert list below. Adding or moving a column
                        // means changing the array size, the indexes and both SQL lists together.
                        // Most values are copied straight from the latest 'Dealing' row; only the
                        // serial, transcode, status, quantity, price, disclosed quantity and the
                        // final flag are set here.
                        objSqlLiteParam = new object[66];
                        objSqlLiteParam[0] = objSqlListDt.Rows[0]["OIB_INT_ORDINSTRUCT_ID"];
                        // The next serial number is one above the latest 'Dealing' serial for this
                        // instruction, so a stored OIB_SL_NO of 4 gives 5.
                        objSqlLiteParam[1] = clsBALCommon.gobjclsFunction.ConvertToInt(objSqlListDt.Rows[0]["OIB_SL_NO"].ToString()) + 1;
                        objSqlLiteParam[2] = objSqlListDt.Rows[0]["OIB_CLORD_ID"];
                        objSqlLiteParam[3] = objSqlListDt.Rows[0]["OIB_ORIGCLORD_ID"];
                        objSqlLiteParam[4] = objSqlListDt.Rows[0]["OIB_USER_ID"];
                        objSqlLiteParam[5] = objSqlListDt.Rows[0]["OIB_DEALER_ID"];
                        objSqlLiteParam[6] = objSqlListDt.Rows[0]["OIB_CLIENT_ID"];
                        objSqlLiteParam[7] = (int)EnumTransCode;
                        // The new row is written as 'Transit', so a later call for the same
                        // reference still finds the earlier 'Dealing' row as its source rather
                        // than this one.
                        objSqlLiteParam[8] = "Transit";
                        objSqlLiteParam[9] = objSqlListDt.Rows[0]["OIB_EXCHANGE_ID"];
                        objSqlLiteParam[10] = objSqlListDt.Rows[0]["OIB_SECURITY_ID"];
                        objSqlLiteParam[11] = objSqlListDt.Rows[0]["OIB_SYMBOL"];
                        objSqlLiteParam[12] = objSqlListDt.Rows[0]["OIB_INSTRUMENT"];
                        objSqlLiteParam[13] = objSqlListDt.Rows[0]["OIB_EXPDATE"];
                        objSqlLiteParam[14] = objSqlListDt.Rows[0]["OIB_OPTION_TYPE"];
                        objSqlLiteParam[15] = objSqlListDt.Rows[0]["OIB_STRIKE_PRICE"];
                        objSqlLiteParam[16] = objSqlListDt.Rows[0]["OIB_PRODUCT"];
                        objSqlLiteParam[17] = objSqlListDt.Rows[0]["OIB_SIDE"];
                        // The OIB_QUANTITY slot receives the derived quantity, while the stored
                        // OIB_TOT_EXEC_QTY is still copied unchanged at index 43.
                        objSqlLiteParam[18] = ExecQty;
                        objSqlLiteParam[19] = objSqlListDt.Rows[0]["OIB_PREV_EXEC_QTY"];
                        objSqlLiteParam[20] = objSqlListDt.Rows[0]["OIB_NSE_OUT_QTY"];
                        objSqlLiteParam[21] = objSqlListDt.Rows[0]["OIB_BSE_OUT_QTY"];
                        objSqlLiteParam[22] = objSqlListDt.Rows[0]["OIB_ORDER_TYPE"];
                        objSqlLiteParam[23] = ExecPrice;
                        objSqlLiteParam[24] = objSqlListDt.Rows[0]["OIB_CURRENCY"];
                        objSqlLiteParam[25] = objSqlListDt.Rows[0]["OIB_TIMEINFORCE"];
                        objSqlLiteParam[26] = objSqlListDt.Rows[0]["OIB_DEALING_INSTRUCTION"];
                        objSqlLiteParam[27] = objSqlListDt.Rows[0]["OIB_ERROR_CODE"];
                        objSqlLiteParam[28] = objSqlListDt.Rows[0]["OIB_ORDER_RECEIPT_TIME"];
                        objSqlLiteParam[29] = objSqlListDt.Rows[0]["OIB_INT_TRANSACTTIME"];
                        objSqlLiteParam[30] = objSqlListDt.Rows[0]["OIB_TRANSACTTIME"];
                        objSqlLiteParam[31] = objSqlListDt.Rows[0]["OIB_VWAP_TYPE"];
                        objSqlLiteParam[32] = objSqlListDt.Rows[0]["OIB_VWAP_START_DATE"];
                        objSqlLiteParam[33] = objSqlListDt.Rows[0]["OIB_VWAPST"];
                        objSqlLiteParam[34] = objSqlListDt.Rows[0]["OIB_VWAPET"];
                        objSqlLiteParam[35] = objSqlListDt.Rows[0]["OIB_SEQNO"];
                        objSqlLiteParam[36] = objSqlListDt.Rows[0]["OIB_dBseVWAvgPrice"];
                        objSqlLiteParam[37] = objSqlListDt.Rows[0]["OIB_dNseVWAvgPrice"];
                        objSqlLiteParam[38] = objSqlListDt.Rows[0]["OIB_dAllVWAvgPrice"];
                        objSqlLiteParam[39] = objSqlListDt.Rows[0]["OIB_NSEBASE_VOL"];
                        objSqlLiteParam[40] = objSqlListDt.Rows[0]["OIB_BSEBASE_VOL"];
                        objSqlLiteParam[41] = objSqlListDt.Rows[0]["OIB_CARRY_FORWARD"];
                        objSqlLiteParam[42] = objSqlListDt.Rows[0]["OIB_D2"];
                        objSqlLiteParam[43] = objSqlListDt.Rows[0]["OIB_TOT_EXEC_QTY"];
                        objSqlLiteParam[44] = objSqlListDt.Rows[0]["OIB_AVG_PRICE"];
                        objSqlLiteParam[45] = objSqlListDt.Rows[0]["OIB_SOURCE_FLAG"];
                        objSqlLiteParam[46] = objSqlListDt.Rows[0]["OIB_SALESTRADER_ID"];
                        objSqlLiteParam[47] = objSqlListDt.Rows[0]["OIB_DSALESTRADER_ID"];
                        objSqlLiteParam[48] = DiscQty;

                        objSqlLiteParam[49] = objSqlListDt.Rows[0]["OIB_SETTLOR"];
                        objSqlLiteParam[50] = objSqlListDt.Rows[0]["OIB_EXECUTION_TIME"];
                        objSqlLiteParam[51] = objSqlListDt.Rows[0]["OIB_AUTO_FORWARD"];
                        objSqlLiteParam[52] = objSqlListDt.Rows[0]["OIB_NSEBASE_AVG_PRICE"];
                        objSqlLiteParam[53] = objSqlListDt.Rows[0]["OIB_BSEBASE_AVG_PRICE"];

                        objSqlLiteParam[54] = objSqlListDt.Rows[0]["OIB_TRIGGER_PRICE"];
                        objSqlLiteParam[55] = objSqlListDt.Rows[0]["OIB_SERIES_ID"];
                        objSqlLiteParam[56] = objSqlListDt.Rows[0]["OIB_NSE_STOP_VOL"];
                        objSqlLiteParam[57] = objSqlListDt.Rows[0]["OIB_BSE_STOP_VOL"];
                        objSqlLiteParam[58] = objSqlListDt.Rows[0]["OIB_SPREAD_IND"];

                        objSqlLiteParam[59] = objSqlListDt.Rows[0]["OIB_SECURITY_ID1"];
                        objSqlLiteParam[60] = objSqlListDt.Rows[0]["OIB_EXPDATE1"];
                        objSqlLiteParam[61] = objSqlListDt.Rows[0]["OIB_COMB_EXPDATE"];
                        objSqlLiteParam[62] = objSqlListDt.Rows[0]["OIB_TOT_EXEC_QTY1"];
                        objSqlLiteParam[63] = objSqlListDt.Rows[0]["OIB_AVG_PRICE1"];
                        objSqlLiteParam[64] = objSqlListDt.Rows[0]["OIB_AVG_PRICE2"];
                        objSqlLiteParam[65] = "N"; // FIX_ALGO_FLG

                        try
                        {
                            // Insert failures are caught here and logged as critical together with
                            // the response's string form. The caller sees no exception and
                            // receives no indication that the row was not written.
                            clsBALCommon.gobjSqlLiteDB.ExecuteNonQuery("mstrInsertOI", "insert into ORDER_INSTRUCTION ( OIB_INT_ORDINSTRUCT_ID , " +
                            "OIB_SL_NO , OIB_CLORD_ID , OIB_ORIGCLORD_ID  , OIB_USER_ID , OIB_DEALER_ID , OIB_CLIENT_ID , OIB_TRANSCODE , OIB_STATUS ," +
                            "OIB_EXCHANGE_ID , OIB_SECURITY_ID , OIB_SYMBOL , OIB_INSTRUMENT , OIB_EXPDATE , OIB_OPTION_TYPE , OIB_STRIKE_PRICE , OIB_PRODUCT ," +
                            "OIB_SIDE , OIB_QUANTITY , OIB_PREV_EXEC_QTY , OIB_NSE_OUT_QTY , OIB_BSE_OUT_QTY , OIB_ORDER_TYPE , OIB_PRICE , OIB_CURRENCY ," +
                            "OIB_TIMEINFORCE , OIB_DEALING_INSTRUCTION , OIB_ERROR_CODE , OIB_ORDER_RECEIPT_TIME , OIB_INT_TRANSACTTIME , OIB_TRANSACTTIME ," +
                            "OIB_VWAP_TYPE , OIB_VWAP_START_DATE , OIB_VWAPST , OIB_VWAPET , OIB_SEQNO , OIB_dBseVWAvgPrice , OIB_dNseVWAvgPrice , OIB_dAllVWAvgPrice ," +
                            "OIB_NSEBASE_VOL , OIB_BSEBASE_VOL , OIB_CARRY_FORWARD , OIB_D2 , OIB_TOT_EXEC_QTY , OIB_AVG_PRICE , OIB_SOURCE_FLAG , OIB_SALESTRADER_ID ," +
                            "OIB_DSALESTRADER_ID , OIB_DISC_QTY , OIB_SETTLOR , OIB_EXECUTION_TIME , OIB_AUTO_FORWARD , OIB_NSEBASE_AVG_PRICE , OIB_BSEBASE_AVG_PRICE ," +
                            "OIB_TRIGGER_PRICE  , OIB_SERIES_ID , OIB_NSE_STOP_VOL , OIB_BSE_STOP_VOL , OIB_SPREAD_IND , OIB_SECURITY_ID1 , OIB_EXPDATE1 , OIB_COMB_EXPDATE , OIB_TOT_EXEC_QTY1 , OIB_AVG_PRICE1 , OIB_AVG_PRICE2 , OIB_FIX_ALGO_FLG  ) values (  @OIB_INT_ORDINSTRUCT_ID ,  @OIB_SL_NO ,  @OIB_CLORD_ID ," +
                            " @OIB_ORIGCLORD_ID ,  @OIB_USER_ID ,  @OIB_DEALER_ID ,  @OIB_CLIENT_ID ,  @OIB_TRANSCODE ,  @OIB_STATUS ,  @OIB_EXCHANGE_ID ,  @OIB_SECURITY_ID ,  @OIB_SYMBOL ,  @OIB_INSTRUMENT ,  @OIB_EXPDATE ,  @OIB_OPTION_TYPE ," +
                            " @OIB_STRIKE_PRICE ,  @OIB_PRODUCT ,  @OIB_SIDE ,  @OIB_QUANTITY ,  @OIB_PREV_EXEC_QTY ,  @OIB_NSE_OUT_QTY ,  @OIB_BSE_OUT_QTY ,  @OIB_ORDER_TYPE ,  @OIB_PRICE ,  @OIB_CURRENCY ,  @OIB_TIMEINFORCE ," +
                            " @OIB_DEALING_INSTRUCTION ,  @OIB_ERROR_CODE ,  @OIB_ORDER_RECEIPT_TIME ,  @OIB_INT_TRANSACTTIME ,  @OIB_TRANSACTTIME ,  @OIB_VWAP_TYPE ,  @OIB_VWAP_START_DATE ,  @OIB_VWAPST ,  @OIB_VWAPET ," +
                            " @OIB_SEQNO ,  @OIB_dBseVWAvgPrice ,  @OIB_dNseVWAvgPrice ,  @OIB_dAllVWAvgPrice ,  @OIB_NSEBASE_VOL ,  @OIB_BSEBASE_VOL ,  @OIB_CARRY_FORWARD ,  @OIB_D2 ,  @OIB_TOT_EXEC_QTY ,  @OIB_AVG_PRICE ,  @OIB_SOURCE_FLAG ," +
                            " @OIB_SALESTRADER_ID ,  @OIB_DSALESTRADER_ID ,  @OIB_DISC_QTY ,  @OIB_SETTLOR ,  @OIB_EXECUTION_TIME ,  @OIB_AUTO_FORWARD ,  @OIB_NSEBASE_AVG_PRICE ,  @OIB_BSEBASE_AVG_PRICE ,  @OIB_TRIGGER_PRICE  ," +
                            " @OIB_SERIES_ID ,  @OIB_NSE_STOP_VOL ,  @OIB_BSE_STOP_VOL ,  @OIB_SPREAD_IND ,  @OIB_SECURITY_ID1 ,  @OIB_EXPDATE1 ,  @OIB_COMB_EXPDATE , @OIB_TOT_EXEC_QTY1, @OIB_AVG_PRICE1, @OIB_AVG_PRICE2, @OIB_FIX_ALGO_FLG ) ", ref objSqlLiteParam);
                        }
                        catch (Exception ex)
                        {
                            clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LOGSERVICE, "DbUpdate:InsertDMA-InsertOI", "InsertOI Record failed: ", ex, clsBALCommon.gobjclsFunction.StructureToString(oeResp), clsConstantsEnums.EnumCriticality.Critical, clsConstantsEnums.EnumRespOutputColor.Red, "", clsConstantsEnums.EnumRequestType.EXCEPTION);
                        }
                    }
                }
            }
            catch
            {
                // Anything thrown outside the inner insert block reaches the caller through this
                // rethrow, such as a failing lookup or a column missing from the result.
                throw;
            }
        }

        /// <summary>
        /// Inserts one CMD_ORDERS record built from row and reports whether the insert succeeded.
        /// The row must carry every column named below, because reading a missing column throws
        /// from the DataRow indexer before the try block. That case reaches the caller as an
        /// exception rather than as false.
        /// </summary>
        public bool InsertCmdOrd(DataRow row)
        {
            // These 85 positional values each match the column at the same position in the insert
            // list. The SQL column names repeat the row's column names, so the row's schema and
            // CMD_ORDERS must agree field for field. Values are passed as the row's objects
            // without conversion.
            object[] objSqlLiteParam = new object[85];
            objSqlLiteParam[0] = row["ORD_ORDER_NO"];
            objSqlLiteParam[1] = row["ORD_SERIAL_NO"];
            objSqlLiteParam[2] = row["ORD_ORDER_TYPE"];
            objSqlLiteParam[3] = row["ORD_OPEN_CLOSE"];
            objSqlLiteParam[4] = row["ORD_COVER_UNCOVER"];
            objSqlLiteParam[5] = row["ORD_LEG_NO"];
            objSqlLiteParam[6] = row["ORD_SEM_SMST_SECURITY_ID"];
            objSqlLiteParam[7] = row["INSTRUMENT"];
            objSqlLiteParam[8] = row["SYMBOL"];
            objSqlLiteParam[9] = row["EXPIRY_DATE"];
            objSqlLiteParam[10] = row["STRIKE_PRICE"];
            objSqlLiteParam[11] = row["OPTION_TYPE"];
            objSqlLiteParam[12] = row["ORD_BTM_EMM_MKT_TYPE"];
            objSqlLiteParam[13] = row["ORD_BTM_BOOK_TYPE"];
            objSqlLiteParam[14] = row["ORD_EXCH_ID"];
            objSqlLiteParam[15] = row["ORD_EPM_EM_ENTITY_ID"];
            objSqlLiteParam[16] = row["ORD_EXCH_ORDER_NO"];
            objSqlLiteParam[17] = row["ORD_CLIENT_ID"];
            objSqlLiteParam[18] = row["ORD_BUY_SELL_IND"];
            objSqlLiteParam[19] = row["ORD_TRANS_CODE"];
            objSqlLiteParam[20] = row["ORD_STATUS"];
            objSqlLiteParam[21] = row["ORD_ENTRY_DATE"];
            objSqlLiteParam[22] = row["ORD_ORDER_TIME"];
            objSqlLiteParam[23] = row["ORD_QTY_ORIGINAL"];
            objSqlLiteParam[24] = row["ORD_QTY_REMAINING"];
            objSqlLiteParam[25] = row["ORD_QTY_DISC"];
            objSqlLiteParam[26] = row["ORD_QTY_DISC_REMAINING"];
            objSqlLiteParam[27] = row["ORD_QTY_FILLED_TODAY"];
            objSqlLiteParam[28] = row["ORD_ORDER_PRICE"];
            objSqlLiteParam[29] = row["ORD_TRIGGER_PRICE"];
            objSqlLiteParam[30] = row["ORD_SPREAD_PRICE_DIFF"];
            objSqlLiteParam[31] = row["ORD_DISC_QTY_FLG"];
            objSqlLiteParam[32] = row["ORD_GTC_FLG"];
            objSqlLiteParam[33] = row["ORD_DAY_FLG"];
            objSqlLiteParam[34] = row["ORD_IOC_FLG"];
            objSqlLiteParam[35] = row["ORD_MIN_FILL_FLG"];
            objSqlLiteParam[36] = row["ORD_MKT_FLG"];
            objSqlLiteParam[37] = row["ORD_STOP_LOSS_FLG"];
            objSqlLiteParam[38] = row["ORD_MIT_FLG"];
            objSqlLiteParam[39] = row["ORD_AON_FLG"];
            objSqlLiteParam[40] = row["ORD_GOOD_TILL_DAYS"];
            objSqlLiteParam[41] = row["ORD_GOOD_TILL_DATE"];
            objSqlLiteParam[42] = row["ORD_ACC_CODE"];
            objSqlLiteParam[43] = row["ORD_UM_USER_ID"];
            objSqlLiteParam[44] = row["ORD_MIN_FILL_QTY"];
            objSqlLiteParam[45] = row["ORD_SETTLEMENT_DAYS"];
            objSqlLiteParam[46] = row["ORD_COMPETITOR_PERIOD"];
            objSqlLiteParam[47] = row["ORD_SOLICITOR_PERIOD"];
            objSqlLiteParam[48] = row["ORD_PRO_CLIENT"];
            objSqlLiteParam[49] = row["ORD_PARTICIPANT_TYPE"];
            objSqlLiteParam[50] = row["ORD_PARTICIPANT_CODE"];
            objSqlLiteParam[51] = row["ORD_COUNTER_BROKER_CODE"];
            objSqlLiteParam[52] = row["ORD_CUSTODIAN_CODE"];
            objSqlLiteParam[53] = row["ORD_SETTLER"];
            objSqlLiteParam[54] = row["ORD_REMARKS"];
            objSqlLiteParam[55] = row["ORD_ERROR_CODE"];
            objSqlLiteParam[56] = row["ORD_SOURCE_FLG"];
            objSqlLiteParam[57] = row["ORD_GIVE_UP_FLG"];
            objSqlLiteParam[58] = row["ORD_D2C1FLAG"];
            objSqlLiteParam[59] = row["ORD_RETAILFIFLAG"];
            objSqlLiteParam[60] = row["ORD_INTERNALREFID"];
            objSqlLiteParam[61] = row["ORD_PRODUCTID"];
            objSqlLiteParam[62] = row["ORD_ORIGIN"];

            objSqlLiteParam[63] = row["ORD_TRD_EXCH_TRADE_NO"];
            objSqlLiteParam[64] = row["ORD_TRD_SERIAL_NO"];
            objSqlLiteParam[65] = row["ORD_TRD_TRANS_CODE"];
            objSqlLiteParam[66] = row["ORD_TRD_STATUS"];
            objSqlLiteParam[67] = row["ORD_TRD_TRADE_QTY"];
            objSqlLiteParam[68] = row["ORD_TRD_TRADE_PRICE"];
            objSqlLiteParam[69] = row["ORD_TRD_TRADE_TIME"];
            objSqlLiteParam[70] = row["ORD_TRD_LAST_MODIFY_TIME"];
            objSqlLiteParam[71] = row["ORD_TRD_MODIFYING_CLIENT_ID"];
            objSqlLiteParam[72] = row["ORD_TRD_SEQ_NO"];
            objSqlLiteParam[73] = row["ORD_BOB_BASKET_ORD_NO"];
            objSqlLiteParam[74] = row["ORD_BOB_BASKET_TYPE"];
            objSqlLiteParam[75] = row["ORD_CLIENT_SETTLEMENT_TYPE"];
            objSqlLiteParam[76] = row["ORD_Reserved"];
            objSqlLiteParam[77] = row["LAST_UPDT_TIME"];
            objSqlLiteParam[78] = row["ORD_LEG2_PRICE"];
            objSqlLiteParam[79] = row["ORD_TRAIL_PRICE"];
            objSqlLiteParam[80] = row["ORD_TRAIL_AMOUNT"];
            objSqlLiteParam[81] = row["ORD_BOOK_PROFIT"];
            objSqlLiteParam[82] = row["ORD_AT_ORDER_TYPE"];
            objSqlLiteParam[83] = row["ORD_TRL_ORD_REFID"];
            objSqlLiteParam[84] = row["ORD_TRL_AT_MKT_FLAG"];

            try
            {
                // A database error is logged as critical without the row's contents and turned
                // into a false return.
                clsBALCommon.gobjSqlLiteDB.ExecuteNonQuery("mstrInsertCmdOrd", "insert into CMD_ORDERS ( " +
                                "ORD_ORDER_NO , ORD_SERIAL_NO , ORD_ORDER_TYPE , ORD_OPEN_CLOSE , ORD_COVER_UNCOVER , ORD_LEG_NO , ORD_SEM_SMST_SECURITY_ID , INSTRUMENT , SYMBOL " +
                                ",EXPIRY_DATE ,  STRIKE_PRICE , OPTION_TYPE ,  ORD_BTM_EMM_MKT_TYPE ,ORD_BTM_BOOK_TYPE ,ORD_EXCH_ID , ORD_EPM_EM_ENTITY_ID ,ORD_EXCH_ORDER_NO " +
                                ",ORD_CLIENT_ID ,ORD_BUY_SELL_IND ,ORD_TRANS_CODE ,ORD_STATUS ,ORD_ENTRY_DATE ,ORD_ORDER_TIME ,ORD_QTY_ORIGINAL ,ORD_QTY_REMAINING " +
                                ",ORD_QTY_DISC , ORD_QTY_DISC_REMAINING , ORD_QTY_FILLED_TODAY ,ORD_ORDER_PRICE ,ORD_TRIGGER_PRICE ,ORD_SPREAD_PRICE_DIFF ,ORD_DISC_QTY_FLG " +
                                ",ORD_GTC_FLG , ORD_DAY_FLG ,ORD_IOC_FLG ,ORD_MIN_FILL_FLG ,ORD_MKT_FLG ,ORD_STOP_LOSS_FLG ,ORD_MIT_FLG ,ORD_AON_FLG " +
                                ",ORD_GOOD_TILL_DAYS , ORD_GOOD_TILL_DATE ,ORD_ACC_CODE ,ORD_UM_USER_ID ,ORD_MIN_FILL_QTY ,ORD_SETTLEMENT_DAYS ,ORD_COMPETITOR_PERIOD " +
                                ",ORD_SOLICITOR_PERIOD , ORD_PRO_CLIENT ,ORD_PARTICIPANT_TYPE ,ORD_PARTICIPANT_CODE ,ORD_COUNTER_BROKER_CODE ,ORD_CUSTODIAN_CODE " +
                                ",ORD_SETTLER , ORD_REMARKS  ,ORD_ERROR_CODE ,ORD_SOURCE_FLG ,ORD_GIVE_UP_FLG ,ORD_D2C1FLAG ,ORD_RETAILFIFLAG ,ORD_INTERNALREFID " +
                                ",ORD_PRODUCTID , ORD_ORIGIN , ORD_TRD_EXCH_TRADE_NO ,ORD_TRD_SERIAL_NO ,ORD_TRD_TRANS_CODE ,ORD_TRD_STATUS ,ORD_TRD_TRADE_QTY ,ORD_TRD_TRADE_PRICE " +
                                ",ORD_TRD_TRADE_TIME , ORD_TRD_LAST_MODIFY_TIME ,ORD_TRD_MODIFYING_CLIENT_ID ,ORD_TRD_SEQ_NO ,ORD_BOB_BASKET_ORD_NO ,ORD_BOB_BASKET_TYPE ,ORD_CLIENT_SETTLEMENT_TYPE " +
                                ",ORD_Reserved ,LAST_UPDT_TIME  ,ORD_LEG2_PRICE, ORD_TRAIL_PRICE, ORD_TRAIL_AMOUNT, ORD_BOOK_PROFIT, ORD_AT_ORDER_TYPE, ORD_TRL_ORD_REFID, ORD_TRL_AT_MKT_FLAG) values (  @ORD_ORDER_NO ,  @ORD_SERIAL_NO , " +
                                " @ORD_ORDER_TYPE ,  @ORD_OPEN_CLOSE ,  @ORD_COVER_UNCOVER , @ORD_LEG_NO ,  @ORD_SEM_SMST_SECURITY_ID ,  @INSTRUMENT ,  @SYMBOL , " +
                                " @EXPIRY_DATE ,  @STRIKE_PRICE ,  @OPTION_TYPE ,  @ORD_BTM_EMM_MKT_TYPE ,@ORD_BTM_BOOK_TYPE , @ORD_EXCH_ID ,  @ORD_EPM_EM_ENTITY_ID ,@ORD_EXCH_ORDER_NO , " +
                                " @ORD_CLIENT_ID , @ORD_BUY_SELL_IND , @ORD_TRANS_CODE , @ORD_STATUS , @ORD_ENTRY_DATE , @ORD_ORDER_TIME , @ORD_QTY_ORIGINAL , @ORD_QTY_REMAINING , " +
                                " @ORD_QTY_DISC , @ORD_QTY_DISC_REMAINING , @ORD_QTY_FILLED_TODAY , @ORD_ORDER_PRICE , @ORD_TRIGGER_PRICE , @ORD_SPREAD_PRICE_DIFF , @ORD_DISC_QTY_FLG , " +
                                " @ORD_GTC_FLG ,  @ORD_DAY_FLG , @ORD_IOC_FLG , @ORD_MIN_FILL_FLG , @ORD_MKT_FLG , @ORD_STOP_LOSS_FLG , @ORD_MIT_FLG , @ORD_AON_FLG , " +
                                " @ORD_GOOD_TILL_DAYS ,  @ORD_GOOD_TILL_DATE , @ORD_ACC_CODE , @ORD_UM_USER_ID , @ORD_MIN_FILL_QTY , @ORD_SETTLEMENT_DAYS , @ORD_COMPETITOR_PERIOD , " +
                                " @ORD_SOLICITOR_PERIOD ,  @ORD_PRO_CLIENT , @ORD_PARTICIPANT_TYPE , @ORD_PARTICIPANT_CODE , @ORD_COUNTER_BROKER_CODE , @ORD_CUSTODIAN_CODE , " +
                                " @ORD_SETTLER , @ORD_REMARKS  , @ORD_ERROR_CODE , @ORD_SOURCE_FLG , @ORD_GIVE_UP_FLG , @ORD_D2C1FLAG , @ORD_RETAILFIFLAG , @ORD_INTERNALREFID , " +
                                " @ORD_PRODUCTID , @ORD_ORIGIN , @ORD_TRD_EXCH_TRADE_NO ,@ORD_TRD_SERIAL_NO , @ORD_TRD_TRANS_CODE , @ORD_TRD_STATUS , @ORD_TRD_TRADE_QTY , @ORD_TRD_TRADE_PRICE , " +
                                " @ORD_TRD_TRADE_TIME ,  @ORD_TRD_LAST_MODIFY_TIME , @ORD_TRD_MODIFYING_CLIENT_ID , @ORD_TRD_SEQ_NO , @ORD_BOB_BASKET_ORD_NO , @ORD_BOB_BASKET_TYPE , @ORD_CLIENT_SETTLEMENT_TYPE , " +
                                " @ORD_Reserved , @LAST_UPDT_TIME , @ORD_LEG2_PRICE , @ORD_TRAIL_PRICE , @ORD_TRAIL_AMOUNT , @ORD_BOOK_PROFIT , @ORD_AT_ORDER_TYPE , @ORD_TRL_ORD_REFID , @ORD_TRL_AT_MKT_FLAG ) ", ref objSqlLiteParam);
            }
            catch (System.Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LOGSERVICE, "DbUpdate:InsertCmdOrd", "", ex, string.Empty, clsConstantsEnums.EnumCriticality.Critical, clsConstantsEnums.EnumRespOutputColor.Red, "", clsConstantsEnums.EnumRequestType.EXCEPTION);
                return false;
            }
            // Returns true only when the insert succeeded; a failure returns false above.
            return true;
        }

        /// <summary>
        /// Applies an algo order entry response to ALGO_OIB rows in place; only message codes -8081
        /// and -8083 are handled, and any other code does nothing. Numbers and the entry time are
        /// formatted into the SQL text with ToString, so they follow the current culture's formats,
        /// while string fields go through EscapeSqlText. Any exception is logged as critical and
        /// not rethrown.
        /// </summary>
        public void UpdateAlgoOIDatabase(InteractiveStructure.ALGO_ORD_ENTRY_RESP lobjStructAlgoResp)
        {
            try
            {
                short transcode = lobjStructAlgoResp.RespHeader.MsgCode;
                string sqlStr;
                if (transcode == -8081)
                {
                    // Order type and status are read from character fields of the response. A null
                    // status is replaced with an empty string before it is quoted into the SQL.
                    string ordType = clsBALCommon.gobjclsFunction.getString(lobjStructAlgoResp.SubAlgoOrdEntry.cOrdType);
                    string ordStatus = clsBALCommon.gobjclsFunction.getString(lobjStructAlgoResp.SubAlgoOrdEntry.cOrdStatus);
                    if (ordStatus == null)
                        ordStatus = string.Empty;
                    // When cReserved2 reads "Y", the parent record is closed first. Among rows for
                    // this OI number with AO_CHILD_OIB_NUM 9999, the one with the highest serial
                    // is set to status 'C', but only if it is still in status 'E'. This runs
                    // before the child update below.
                    if (clsBALCommon.gobjclsFunction.getString(lobjStructAlgoResp.SubAlgoOrdEntry.cReserved2) == "Y")
                    {
                        sqlStr = "Update ALGO_OIB set AO_TRANSCODE = " + transcode.ToString() + ", AO_STATUS= 'C' , " +
                                            "AO_ORDER_ENTRY_TIME='" + System.DateTime.Now.ToString() + "'  where AO_SERIAL_NUM = " +
                                            "(select max(AO_SERIAL_NUM) from ALGO_OIB where AO_OIB_NUM = " +
                                            lobjStructAlgoResp.SubAlgoOrdEntry.fIntOINum.ToString() +
                                            " and AO_CHILD_OIB_NUM = 9999) and AO_CHILD_OIB_NUM = 9999 and AO_STATUS ='E' and AO_OIB_NUM = " +
                                            lobjStructAlgoResp.SubAlgoOrdEntry.fIntOINum.ToString() + " ";
                        clsBALCommon.gobjclsFunction.ExecuteNonQuery(sqlStr);
                    }
                    // Updates every row of this child that is in status 'E' or 'X', not only the
                    // latest one. Each gets the response's transcode, limit price, order type,
                    // status and total quantity, plus the current time. If the new status is
                    // neither 'E' nor 'X', those rows fall outside later updates of this kind.
                    sqlStr = "Update ALGO_OIB set AO_TRANSCODE = " + transcode.ToString() + ", AO_LMT_PRICE = " +
                            lobjStructAlgoResp.SubAlgoOrdEntry.fLmtPrice.ToString() + ", AO_ORD_TYPE='" + EscapeSqlText(ordType) +
                            "', AO_ORDER_ENTRY_TIME='" + System.DateTime.Now.ToString() + "', AO_STATUS= '" + EscapeSqlText(ordStatus) +
                            "', AO_TOTAL_QTY = " + lobjStructAlgoResp.SubAlgoOrdEntry.dOrdQty.ToString() +
                            " where  AO_STATUS in ('E','X') and AO_CHILD_OIB_NUM = " +
                            lobjStructAlgoResp.SubAlgoOrdEntry.fChildOIBNum.ToString();
                    clsBALCommon.gobjclsFunction.ExecuteNonQuery(sqlStr);
                }
                else if (transcode == -8083)
                {
                    // "order by 1 desc" sorts by AO_SERIAL_NUM descending, so Rows[0] below is the
                    // highest-serial row for this child.
                    sqlStr = "select AO_SERIAL_NUM, AO_OUT_AT_EXCH, AO_TRADED_QTY, AO_AVG_PRICE from ALGO_OIB where AO_CHILD_OIB_NUM = " +
                                lobjStructAlgoResp.SubAlgoOrdEntry.fChildOIBNum.ToString() + " order by 1 desc";
                    // The whole SQL text goes to ExecuteReader, and the result is checked for null
                    // before use.
                    DataTable dtAlgoOIInfo = clsBALCommon.gobjclsFunction.ExecuteReader(sqlStr);
                    // If the reader returns null or the child has no rows, nothing is updated for
                    // this response.
                    if (dtAlgoOIInfo != null && dtAlgoOIInfo.Rows.Count > 0)
                    {
                        // The remaining quantity is the response's order quantity minus the traded
                        // quantity of the highest-serial row, so an order quantity of 1000 with
                        // 350 traded gives 650. The out-at-exchange quantity, traded quantity and
                        // average price are carried over from that same row.
                        int remQty = lobjStructAlgoResp.SubAlgoOrdEntry.dOrdQty - clsBALCommon.gobjclsFunction.ConvertToInt(dtAlgoOIInfo.Rows[0]["AO_TRADED_QTY"].ToString());
                        int outAtExch = clsBALCommon.gobjclsFunction.ConvertToInt(dtAlgoOIInfo.Rows[0]["AO_OUT_AT_EXCH"].ToString());
                        int tradedQty = clsBALCommon.gobjclsFunction.ConvertToInt(dtAlgoOIInfo.Rows[0]["AO_TRADED_QTY"].ToString());
                        double avgPrice = clsBALCommon.gobjclsFunction.ConvertToDouble(dtAlgoOIInfo.Rows[0]["AO_AVG_PRICE"].ToString());
                        string ordType = clsBALCommon.gobjclsFunction.getString(lobjStructAlgoResp.SubAlgoOrdEntry.cOrdType);
                        string ordStatus = clsBALCommon.gobjclsFunction.getString(lobjStructAlgoResp.SubAlgoOrdEntry.cOrdStatus);
                        if (ordStatus == null)
                            ordStatus = string.Empty;
                        // Writes the new values and the carried-over figures onto every 'E' or 'X'
                        // row of the child. All of those rows end up with the latest row's traded
                        // quantity, out-at-exchange quantity and average price.
                        sqlStr = "Update ALGO_OIB set AO_TRANSCODE = " + transcode.ToString() + ", AO_LMT_PRICE = " +
                                    lobjStructAlgoResp.SubAlgoOrdEntry.fLmtPrice.ToString() + ", AO_ORD_TYPE='" + EscapeSqlText(ordType) +
                                    "', AO_ORDER_ENTRY_TIME='" + System.DateTime.Now.ToString() + "', AO_STATUS= '" + EscapeSqlText(ordStatus) +
                                    "', AO_TOTAL_QTY = " + lobjStructAlgoResp.SubAlgoOrdEntry.dOrdQty.ToString() +
                                    ", AO_REM_QTY = " + remQty.ToString() + ", AO_OUT_AT_EXCH = " + outAtExch.ToString() +
                                    ", AO_TRADED_QTY = " + tradedQty.ToString() + ", AO_AVG_PRICE = " + avgPrice.ToString() +
                                    " where  AO_STATUS in ('E','X') and AO_CHILD_OIB_NUM = " +
                                    lobjStructAlgoResp.SubAlgoOrdEntry.fChildOIBNum.ToString();
                        clsBALCommon.gobjclsFunction.ExecuteNonQuery(sqlStr);
                    }
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LOGSERVICE, "DbUpdate", "dbUpdate_UpdateAlgoOIDatabase", ex, string.Empty, clsConstantsEnums.EnumCriticality.Critical, clsConstantsEnums.EnumRespOutputColor.Red, "", clsConstantsEnums.EnumRequestType.EXCEPTION);
            }
        }

        /// <summary>
        /// Doubles each single quote so a value can sit inside a quoted SQL literal, for example
        /// it's becomes it''s. A null value is returned as null, which concatenates into the SQL as
        /// an empty string.
        /// </summary>
        private static string EscapeSqlText(string value)
        {
            return value == null ? value : value.Replace("'", "''");
        }

        /// <summary>
        /// Appends a rejected copy of a child's latest ALGO_OIB row under the given transcode. If
        /// the child has no rows, nothing is written. Errors are logged as critical and not
        /// rethrown.
        /// </summary>
        public void InsertCancelRejectAlgoOIToDatabase(double ChildOINumber, short transcode)
        {
            try
            {
                // ChildOINumber is formatted into the SQL with ToString in both places. The
                // subquery takes the child's highest serial, and the outer filter keeps the match
                // within that child, giving its latest row.
                string sqlStr = "select * from ALGO_OIB where AO_SERIAL_NUM = " +
                                                "(select max(AO_SERIAL_NUM) from ALGO_OIB b where b.AO_CHILD_OIB_NUM = " + ChildOINumber.ToString() +
                                                ") and AO_CHILD_OIB_NUM = " + ChildOINumber.ToString();
                DataTable dtAlgoOrderDetails = clsBALCommon.gobjclsFunction.ExecuteReader(sqlStr);
                if (dtAlgoOrderDetails != null && dtAlgoOrderDetails.Rows.Count > 0)
                {
                    // NewRow gives a detached row with the same columns, and copying ItemArray
                    // fills it with the latest row's values. The source row is left unchanged, and
                    // the new row is never added to dtAlgoOrderDetails.
                    DataRow newRow = dtAlgoOrderDetails.NewRow();
                    newRow.ItemArray = dtAlgoOrderDetails.Rows[0].ItemArray;
                    // The copy takes the next serial, so a latest AO_SERIAL_NUM of 7 gives 8.
                    int serialNumber = clsBALCommon.gobjclsFunction.ConvertToInt(newRow["AO_SERIAL_NUM"].ToString()) + 1;
                    if (serialNumber <= int.MaxValue)
                    {
                        newRow["AO_SERIAL_NUM"] = serialNumber;
                        // Status 'R', the supplied transcode and the current time mark the copy.
                        // Everything else, including quantities and prices, is kept from the
                        // latest row before InsertAlgoOrd receives the finished row.
                        newRow["AO_STATUS"] = "R";
                        newRow["AO_TRANSCODE"] = transcode;
                        newRow["AO_ORDER_ENTRY_TIME"] = DateTime.Now.ToString();
                        InsertAlgoOrd(newRow);
                    }
                    else
                    {
                        throw new ArgumentException("integer overflow\n");
                    }
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LOGSERVICE, "DbUpdate:InsertAlgoOIToDatabase", "", ex, string.Empty, clsConstantsEnums.EnumCriticality.Critical, clsConstantsEnums.EnumRespOutputColor.Red, "", clsConstantsEnums.EnumRequestType.EXCEPTION);
            }
        }
    }
}
